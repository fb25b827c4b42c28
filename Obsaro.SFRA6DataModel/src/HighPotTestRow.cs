/*
 * Holds one row of a test as XML attributes. Two strings name the connections and are kept by
 * every copy, while three doubles plus the pass-fail text and the note count as results. Unset
 * doubles hold double.MinValue, which matches their DefaultValue, so XmlSerializer omits them.
 * Unlike the rating-based rows, this class has no base class, so Copy sets every field itself.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
	public class HighPotTestRow : ICopyApparatus<HighPotTestRow>
	{
        /// <summary>
        /// Energize and Ground are copied whether or not results are included, so a copy made
        /// without results still describes which connections the row tests.
        /// </summary>
        private string m_sEnergize = string.Empty;
        [XmlAttribute("eng")]
        public string Energize
        {
            get
            {
                return m_sEnergize;
            }
            set
            {
                m_sEnergize = value;
            }
        }

        private string m_sGround = string.Empty;
        [XmlAttribute("gnd")]
        public string Ground
        {
            get
            {
                return m_sGround;
            }
            set
            {
                m_sGround = value;
            }
        }

        /// <summary>
        /// double.MinValue marks an untaken reading and keeps the attribute out of the XML until a
        /// value is set.
        /// </summary>
        private double m_dTestkV = double.MinValue;
        [XmlAttribute("test-kV")]
        [DefaultValue(double.MinValue)]
        public double TestkV
        {
            get
            {
                return m_dTestkV;
            }
            set
            {
                m_dTestkV = value;
            }
        }

        private double m_duAmps = double.MinValue;
        [XmlAttribute("uAmps")]
        [DefaultValue(double.MinValue)]
        public double uAmps
        {
            get
            {
                return m_duAmps;
            }
            set
            {
                m_duAmps = value;
            }
        }

        private double m_dMinutes = double.MinValue;
        [XmlAttribute("minutes")]
        [DefaultValue(double.MinValue)]
        public double Minutes
        {
            get
            {
                return m_dMinutes;
            }
            set
            {
                m_dMinutes = value;
            }
        }

        /// <summary>
        /// PassFail is free text with no DefaultValue, so an empty string is still written as an
        /// empty attribute. Nothing here checks its contents.
        /// </summary>
        private string m_sPassFail = string.Empty;
        [XmlAttribute("pass-fail")]
        public string PassFail
        {
            get
            {
                return m_sPassFail;
            }
            set
            {
                m_sPassFail = value;
            }
        }

        private string m_sNote = string.Empty;
        [XmlAttribute("note")]
        public string Note
        {
            get
            {
                return m_sNote;
            }
            set
            {
                m_sNote = value;
            }
        }

        #region ICopyApparatus<HighPotTestRow> Members

        /// <summary>
        /// Example: copying a row whose readings are filled in, with bIncludeResults false, gives a
        /// clone with the same Energize and Ground. TestkV, uAmps and Minutes are back at
        /// double.MinValue, and PassFail and Note are empty.
        /// </summary>
        public HighPotTestRow Copy(DataModel oModel, bool bIncludeResults)
        {
            HighPotTestRow oClone = new HighPotTestRow();

            oClone.Energize = this.Energize;
            oClone.Ground = this.Ground;
            // Note is grouped with the results here, so it is dropped along with them.
            if (bIncludeResults == true)
            {
                oClone.TestkV = this.TestkV;
                oClone.Minutes = this.Minutes;
                oClone.Note = this.Note;
                oClone.PassFail = this.PassFail;
                oClone.uAmps = this.uAmps;
            }
            return oClone;
        }

        #endregion
    }
}
