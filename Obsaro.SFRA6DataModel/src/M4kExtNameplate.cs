/*
 * Holds the nameplate element of an external-reference file as XmlSerializer fills it: two integer
 * attributes, a set of string elements, and nested administration and test-condition objects.
 * ConvertObject builds a MiscellaneousNameplate whose apparatus type is fixed to "miscellaneous",
 * and copies manufacturer, serial number, special id and equipment into it. Every field starts
 * with a default, so an element missing from the file leaves that default in place and never a
 * null from this class.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Nameplate of an external-reference file. Company and location are read by the file root for
    /// the session, not stored on the nameplate.
    /// </summary>
    public class M4kExtNameplate
    {
        #region Private Attributes

        /// <summary>
        /// Empty-string defaults mean an absent element reads as "" rather than null, so
        /// ConvertObject copies "" into the nameplate.
        /// </summary>
        private string m_sCompany = string.Empty;
        private string m_sLocation = string.Empty;
        private string m_sEquipment = string.Empty;
        private string m_sSerialNumber = string.Empty;
        private string m_sManufacturer = string.Empty;
        private string m_sSpecialId = string.Empty;
        private string m_sCircuitDesignation = string.Empty;

        /// <summary>
        /// lossFactor and lossUnits are read from the file but are not used by ConvertObject.
        /// </summary>
        private int m_iLossFactor = 0;
        private int m_iLossUnits = 0;
        private string m_sSheetNote = string.Empty;
        /// <summary>
        /// Created up front so ConvertObject has an instance to call on when the file has no
        /// administration or testConditions element.
        /// </summary>
        private M4kAdministration m_oM4kAdministration = new M4kAdministration();
        private M4kExtAndLrTestConditions m_oM4kTestConditions = new M4kExtAndLrTestConditions();
        #endregion Private Attributes

        #region Public Methods
        /// <summary>
        /// Circuit designation, sheet note, company, location and both loss values are not copied
        /// into the result.
        /// </summary>
        public MiscellaneousNameplate ConvertObject()
        {
            MiscellaneousNameplate oMiscellaneousNameplate = new MiscellaneousNameplate();
            // These results are discarded; the root converts administration and conditions
            // separately for the apparatus.
            AdminData oAdminData = M4kAdministration.ConvertObject();
            // The getter for M4kExtAndLRTestConditions returns m_oM4kTestConditions, so this
            // converts the weather block read from testConditions.
            TestConditions oTestConditions = M4kExtAndLRTestConditions.ConvertObject();
            oMiscellaneousNameplate.Apparatus_Type = "miscellaneous";
            // Text is copied as read; an empty manufacturer element gives an empty Mfr.
            oMiscellaneousNameplate.Mfr = m_sManufacturer;
            oMiscellaneousNameplate.SerialNumber = m_sSerialNumber;
            oMiscellaneousNameplate.SpecialId = m_sSpecialId;
            oMiscellaneousNameplate.EquipmentType = m_sEquipment;
            return oMiscellaneousNameplate;
        }
        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// These are attributes on the nameplate element, not child elements; non-integer text
        /// there makes deserialization of the file fail.
        /// </summary>
        [XmlAttribute("lossFactor")]
        public int LossFactor { get { return m_iLossFactor; } set { m_iLossFactor = value; } }
        [XmlAttribute("lossUnits")]
        public int LossUnits { get { return m_iLossUnits; } set { m_iLossUnits = value; } }

        [XmlElement("company")]
        public string Company { get { return m_sCompany; } set { m_sCompany = value; } }
        [XmlElement("location")]
        public string Location { get { return m_sLocation; } set { m_sLocation = value; } }
        [XmlElement("equipment")]
        public string Equipment { get { return m_sEquipment; } set { m_sEquipment = value; } }
        [XmlElement("serialNumber")]
        public string SerialNumber { get { return m_sSerialNumber; } set { m_sSerialNumber = value; } }
        [XmlElement("manufacturer")]
        public string Manufacturer { get { return m_sManufacturer; } set { m_sManufacturer = value; } }
        [XmlElement("specialId")]
        public string SpecialId { get { return m_sSpecialId; } set { m_sSpecialId = value; } }
        [XmlElement("circuitDesignation")]
        public string CircuitDesignation { get { return m_sCircuitDesignation; } set { m_sCircuitDesignation = value; } }
        [XmlElement("sheetNote")]
        public string SheetNote { get { return m_sSheetNote; } set { m_sSheetNote = value; } }

        /// <summary>
        /// The setter replaces the default instance with the one XmlSerializer builds from the
        /// child element.
        /// </summary>
        [XmlElement("administration")]
        public M4kAdministration M4kAdministration { get { return m_oM4kAdministration; } set { m_oM4kAdministration = value; } }
        [XmlElement("testConditions")]
        public M4kExtAndLrTestConditions M4kExtAndLRTestConditions { get { return m_oM4kTestConditions; } set { m_oM4kTestConditions = value; } }

        #endregion Public Properties
    }
}
