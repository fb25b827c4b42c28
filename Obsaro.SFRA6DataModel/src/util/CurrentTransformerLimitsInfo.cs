/*
 * One RECORD of the current transformer limits table. The manufacturer code and type are the
 * lookup key, and four pairs of low and high doubles are read from the kv_, overall_, c1_ and c2_
 * elements.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel.util
{
    /// <summary>
    /// CurrentTransformerLimitsInfo
    /// </summary>
    public class CurrentTransformerLimitsInfo
    {
        /// <summary>
        /// MfgCode
        /// </summary>
        [XmlElement("mfr_code")]
        [DefaultValue("")]
        public String MfgCode // col 1
        {
            // This and AppType are what GetCTLimits and GetCurrentTransformerTypes compare. The
            // other properties are only carried along.
            get { return m_smfr_code; }
            set { m_smfr_code = value; }
        }

        /// <summary>
        /// AppType
        /// </summary>
        [XmlElement("app_type")]
        [DefaultValue("")]
        public String AppType // col 2
        {
            get { return m_sapp_type; }
            set { m_sapp_type = value; }
        }

        /// <summary>
        /// KV_LO
        /// </summary>
        [XmlElement("kv_lo")]
        [DefaultValue(0)]
        public Double KV_LO { get; set; }

        /// <summary>
        /// KV_HI
        /// </summary>
        [XmlElement("kv_hi")]
        [DefaultValue(0)]
        public Double KV_HI { get; set; }

        /// <summary>
        /// OVRALL_LO
        /// </summary>
        [XmlElement("overall_lo")]
        [DefaultValue(0)]
        public Double OVRALL_LO { get; set; }

        /// <summary>
        /// OVRALL_HI
        /// </summary>
        [XmlElement("overall_hi")]
        [DefaultValue(0)]
        public Double OVRALL_HI { get; set; }

        /// <summary>
        /// c1_LO
        /// </summary>
        [XmlElement("c1_lo")]
        [DefaultValue(0)]
        public Double c1_LO { get; set; }

        /// <summary>
        /// c1_HI
        /// </summary>
        [XmlElement("c1_hi")]
        [DefaultValue(0)]
        public Double c1_HI { get; set; }

        /// <summary>
        /// c2_LO
        /// </summary>
        [XmlElement("c2_lo")]
        [DefaultValue(0)]
        public Double c2_LO { get; set; }

        /// <summary>
        /// c2_HI
        /// </summary>
        [XmlElement("c2_hi")]
        [DefaultValue(0)]
        public Double c2_HI { get; set; }

        #region Members
        /// <summary>
        /// Start as empty strings, so a record without these elements compares as "" rather than
        /// null.
        /// </summary>
        private String m_smfr_code = String.Empty;
        private String m_sapp_type = String.Empty;
        #endregion
    } // End class CurrentTransformerLimitsInfo
} // End namespace Obsaro.SFRA6DataModel.util
