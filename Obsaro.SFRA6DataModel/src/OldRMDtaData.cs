/*
 * Top-level object for a legacy session: XmlSerializer fills the session attributes and the nested
 * rotating_machinery element, and ConvertObject turns the whole tree into a DtaSession. Conversion
 * builds the session and converts the nested machinery into its Apparatus. It derives the creation
 * date from the separate date and time strings and copies that date to the first and last test
 * dates. Finally it fills the UTC offset and time zone from the same strings.
 */
using System.Xml.Serialization;
using Obsaro.DtaCommon;


namespace Obsaro.SFRA6DataModel
{
    public class OldRMDtaData : Convertible<DtaSession>
    {
        [XmlAttribute("test_date")]
        public string TestDate { get { return m_sTestDate; } set { m_sTestDate = value; } }
        [XmlAttribute("test_time")]
        public string TestTime { get { return m_sTestTime; } set { m_sTestTime = value; } }
        [XmlAttribute("location")]
        public string Location { get { return m_sLocation; } set { m_sLocation = value; } }
        [XmlAttribute("division")]
        public string Division { get { return m_sDivision; } set { m_sDivision = value; } }
        [XmlAttribute("company")]
        public string Company { get { return m_sCompany; } set { m_sCompany = value; } }
        [XmlAttribute("cct_designation")]
        public string CCTDesignation { get { return m_sCCTDesignation; } set { m_sCCTDesignation = value; } }
        [XmlAttribute("note")]
        public string Note { get { return m_sNote; } set { m_sNote = value; } }
        [XmlElement("rotating_machinery")]
        public OldRotatingMachinery RotatingMachinery { get { return m_oRotatingMachinery; } set { m_oRotatingMachinery = value; } }

        private string m_sTestDate = string.Empty;
        private string m_sTestTime = string.Empty;
        private string m_sLocation = string.Empty;
        private string m_sDivision = string.Empty;
        private string m_sCompany = string.Empty;
        private string m_sCCTDesignation = string.Empty;
        private string m_sNote = string.Empty;
        /// <summary>
        /// Created up front so conversion can call into it even when the XML has no
        /// rotating_machinery element.
        /// </summary>
        private OldRotatingMachinery m_oRotatingMachinery = new OldRotatingMachinery();

        /// <summary>
        /// The session is constructed with RM_obsaro_data.ApparatusType, so that must be set before
        /// conversion.
        /// </summary>
        public override DtaSession ConvertObject()
        {
            DtaSession oConverted = new DtaSession(RM_obsaro_data.ApparatusType) {
                Location = m_sLocation,
                Division = m_sDivision,
                Company = m_sCompany,
                CCTDesignation = m_sCCTDesignation,
                SessionNote = m_sNote,
                Apparatus = m_oRotatingMachinery.ConvertObject(),
                SessionCreatedDate_UTC = ConvertDateStrings_To_DateTime_UTC(m_sTestDate, m_sTestTime),
            };

            // These copies must follow the initializer, because SessionCreatedDate_UTC holds the
            // converted date only once the object initializer has run. A session rebuilt from one
            // legacy record therefore gets created, first and last dates that all match.
            oConverted.FirstTestDate_UTC = oConverted.SessionCreatedDate_UTC;
            oConverted.LastTestDate_UTC = oConverted.SessionCreatedDate_UTC;

            // The session's own time zone is passed by ref as the starting value, and whatever the
            // offset conversion leaves in it is stored back. It therefore stays unchanged if the
            // conversion does not replace it.
            string sTimeZone = oConverted.CurrentTimeZone;
            oConverted.UTCOffsetMinutes = ConvertDateString_To_UTCOffsetMinutes(m_sTestDate, m_sTestTime, ref sTimeZone);
            oConverted.CurrentTimeZone = sTimeZone;

            return oConverted;
        }

        /// <summary>
        /// Returns a session from the parameterless constructor, independent of the stored
        /// attributes and the folder argument.
        /// </summary>
        public override DtaSession ConvertObject(string sExeFolder)
        {
            return new DtaSession();
        }
    }
}
