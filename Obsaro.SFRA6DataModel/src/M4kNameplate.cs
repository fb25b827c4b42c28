/*
 * Holds the nameplate of an overall test file and implements Convertible<Nameplate> through two
 * ConvertObject overloads. The overload taking sExeFolder builds a MiscellaneousNameplate with
 * apparatus type "miscellaneous" and copies manufacturer, serial number, special id and equipment
 * into it. Its test conditions are an M4kTestConditions, not the weather block used by the
 * external-reference and leakage-reactance nameplates. The parameterless overload copies nothing
 * from the file.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Nameplate of an overall test file. Only the folder overload produces a usable nameplate.
    /// </summary>
    public class M4kNameplate : Convertible<Nameplate>
    {
        #region Private Attributes

        /// <summary>
        /// Empty-string defaults mean an element missing from the file reads as "" and is copied
        /// into the result as "".
        /// </summary>
        private string m_sCompany = string.Empty;
        private string m_sLocation = string.Empty;
        private string m_sEquipment = string.Empty;
        private string m_sSerialNumber = string.Empty;
        private string m_sManufacturer = string.Empty;
        private string m_sSpecialId = string.Empty;
        private string m_sCircuitDesignation = string.Empty;
        private string m_sSheetNote = string.Empty;
        private M4kAdministration m_oM4kAdministration = new M4kAdministration();
        /// <summary>
        /// A different test-conditions type from the other two nameplates, bound to the same
        /// testConditions element name.
        /// </summary>
        private M4kTestConditions m_oM4kTestConditions = new M4kTestConditions();

        #endregion Private Attributes

        #region Public Properties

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

        [XmlElement("administration")]
        public M4kAdministration M4kAdministration { get { return m_oM4kAdministration; } set { m_oM4kAdministration = value; } }
        [XmlElement("testConditions")]
        public M4kTestConditions M4kTestConditions { get { return m_oM4kTestConditions; } set { m_oM4kTestConditions = value; } }

        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// The body never reads sExeFolder; it only selects this overload. Company, location,
        /// circuit designation and sheet note are left out of the result.
        /// </summary>
        public override Nameplate ConvertObject(string sExeFolder)
        {
            MiscellaneousNameplate oMiscellaneousNameplate = new MiscellaneousNameplate();
            // Both results are unused here; the root converts the same objects again for the
            // apparatus.
            AdminData oAdminData = M4kAdministration.ConvertObject();
            TestConditions oTestConditions = M4kTestConditions.ConvertObject();
            oMiscellaneousNameplate.Apparatus_Type = "miscellaneous";
            oMiscellaneousNameplate.Mfr = m_sManufacturer;
            oMiscellaneousNameplate.SerialNumber = m_sSerialNumber;
            oMiscellaneousNameplate.SpecialId = m_sSpecialId;
            oMiscellaneousNameplate.EquipmentType = m_sEquipment;
            return oMiscellaneousNameplate;
        }
        /// <summary>
        /// Returns a bare Nameplate, not a MiscellaneousNameplate, so the cast in obsaroM4k would
        /// fail if it called this overload.
        /// </summary>
        public override Nameplate ConvertObject()
        {
            // Every property of the returned object keeps its Nameplate default, since nothing
            // from this instance is copied.
            return new Nameplate();
        }
        #endregion Public Methods
    }
}
