/*
 * Base for rated results: holds the expert-system and tester ratings, an expert-system message and
 * the UTC test date. The date is serialized only through a string property in a fixed invariant
 * format. BasicCopy copies all four values only when results are included; otherwise the target
 * keeps its own values.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public abstract class RatedBase
    {
        // Member variables
        private ETestRatings m_eExpSysRating = ETestRatings.Unrated;
        private ETestRatings m_eTesterRating = ETestRatings.Unrated;
        /// <summary>
        /// Defaults to DateTime.MinValue, which XML_DateTestedString_UTC writes as "0001-01-01
        /// 00:00:00".
        /// </summary>
        private DateTime m_oDateTested = DateTime.MinValue;

        // Properties
        [XmlIgnore]
        public DateTime DateTested_UTC
        {
            get
            {
                return m_oDateTested;
            }

            set
            {
                m_oDateTested = value;
            }
        }

        [XmlAttribute("date-tested-utc")]
        public string XML_DateTestedString_UTC
        {
            get
            {
                // Whole seconds only, with no zone: a time of 14:05:07.8 is written as 14:05:07,
                // so fractional seconds do not survive a save and load.
                return m_oDateTested.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }

            set
            {
                // Read with the invariant culture; text saved before under another culture's time
                // separator is read with the current culture, and text neither can read throws.
                m_oDateTested = ConversionUtil.ParseXmlDate(value);
            }
        }

        [XmlAttribute("rating-expert-system")]
        public ETestRatings ExpertSystemRating
        {
            get
            {
                return m_eExpSysRating;
            }

            set
            {
                m_eExpSysRating = value;
            }
        }

        [XmlAttribute("rating-tester")]
        public ETestRatings TesterRating
        {
            get
            {
                return m_eTesterRating;
            }

            set
            {
                m_eTesterRating = value;
            }
        }

        [XmlAttribute("message-expert-system")]
        public string ExpertSystemMessage { get; set; }

        /// <summary>
        /// Uses field assignments, so no setter logic runs on the copy.
        /// </summary>
        protected void BasicCopy(RatedBase oNewTest, DataModel oModel, bool bIncludeResults)
        {
            if (bIncludeResults)
            {
                oNewTest.m_eExpSysRating = this.m_eExpSysRating;
                oNewTest.m_eTesterRating = this.m_eTesterRating;
                oNewTest.m_oDateTested = this.m_oDateTested;
                oNewTest.ExpertSystemMessage = this.ExpertSystemMessage;
            }
        }
    }
}
