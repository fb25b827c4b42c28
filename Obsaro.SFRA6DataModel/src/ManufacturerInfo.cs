using System;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// A class encapsulating the options for manufacturers of a Test Object
    /// </summary>
    public class ManufacturerInfo
    {
        /// <summary>
        /// Get or set the short manufacturer name
        /// </summary>
        [System.Xml.Serialization.XmlElement("Short")]
        public string ShortName
        {
            get
            {
                return m_sShortName;
            }
            set
            {
                m_sShortName = value;
            }
        }

        /// <summary>
        /// Get or set the long manufacturer name
        /// "(Specified in Note)" gets converted to "Other (Specified in Note)"
        /// </summary>
        [System.Xml.Serialization.XmlElement ("Long")]
        public string LongName
        {
            get
            {
                return m_sLongName;
            }
            set
            {
                // value.Equals throws NullReferenceException on null, so a null long name is
                // rejected here rather than stored; the comparison ignores case, so "(specified in
                // note)" is also converted.
                if (value.Equals(SpecifiedInNote, StringComparison.InvariantCultureIgnoreCase))
                    m_sLongName = Other_SpecifiedinNote;
                else
                    m_sLongName = value;
            }
        }

        /// <summary>
        /// The combined display name
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string DisplayName
        {
            get
            {
                // Two spaces separate the names; with both empty the result is just those two
                // spaces.
                return m_sShortName + "  " + m_sLongName;
            }
        }

        /// <summary>
        /// The constructor
        /// </summary>
        public ManufacturerInfo()
        {
        }

        #region Data Members

        private string SpecifiedInNote = "(Specified in Note)";

        /// <summary>
        /// Both names start empty, so DisplayName never contains "null" text before the setters
        /// run.
        /// </summary>
        private string m_sShortName = string.Empty;
        private string m_sLongName = string.Empty;
        /// <summary>
        /// Public, static and not readonly, so any code can change the label that later assignments
        /// of the note marker receive.
        /// </summary>
        public static string Other_SpecifiedinNote = "Other (Specified in Note)";

        #endregion
    }
}
