/*
 * Holds the administration block as XmlSerializer reads it, one string property per element, and
 * turns it into the data model's AdminData through ConvertObject. Every field starts as an empty
 * string, so an element missing from the file leaves empty text rather than null.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Administration block shared by all three file kinds.
    /// </summary>
    public class M4kAdministration
    {
        #region Private Attributes

        private string m_sTestedBy = string.Empty;
        private string m_sCheckedBy = string.Empty;
        private string m_sControllerNumber = string.Empty;
        private string m_sInstrumentNumber = string.Empty;
        private string m_sSheetNumber = string.Empty;
        #endregion Private Attributes

        #region Public Methods
        /// <summary>
        /// Only tester, checker and sheet number are carried over; the controller and instrument
        /// numbers are read but dropped.
        /// </summary>
        public AdminData ConvertObject()
        {
            // Each call builds a fresh AdminData from the current values. The sheet number is read
            // through its field, which holds the same text as the SheetNumber property.
            return new AdminData
            {
                Tester = TestedBy,
                CheckedBy = CheckedBy,
                SheetNumber = m_sSheetNumber
            };
        }
        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// Element names are matched exactly, case included. An element spelled any other way is
        /// skipped by the serializer, and the property keeps its empty default.
        /// </summary>
        [XmlElement("checkedBy")]
        public string CheckedBy { get { return m_sCheckedBy; } set { m_sCheckedBy = value; } }
        [XmlElement("testedBy")]
        public string TestedBy { get { return m_sTestedBy; } set { m_sTestedBy = value; } }
        [XmlElement("controllerNumber")]
        public string ControllerNumber { get { return m_sControllerNumber; } set { m_sControllerNumber = value; } }
        [XmlElement("instrumentNumber")]
        public string InstrumentNumber { get { return m_sInstrumentNumber; } set { m_sInstrumentNumber = value; } }
        [XmlElement("sheetNumber")]
        public string SheetNumber { get { return m_sSheetNumber; } set { m_sSheetNumber = value; } }

        #endregion Public Properties
    }
}
