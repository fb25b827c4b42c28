/*
 * One RECORD of the potential transformer limits table: the manufacturer code and type used as the
 * lookup key, the inclusive kV range GetPTLimits tests, and a pair of power factor values. Unlike
 * the other limits tables, the key elements are named Mfr and Type.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel.util
{
    /// <summary>
    /// PotentialTransformerLimitsInfo
    /// </summary>
    public class PotentialTransformerLimitsInfo
    {
        /// <summary>
        /// MfgCode
        /// </summary>
        [XmlElement("Mfr")]
        [DefaultValue("")]
        public String MfgCode // col 1
        {
            get { return m_smfr_code; }
            set { m_smfr_code = value; }
        }

        /// <summary>
        /// AppType
        /// </summary>
        [XmlElement("Type")]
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
        /// PFC_LO
        /// </summary>
        [XmlElement("pfc_lo")]
        [DefaultValue(0)]
        public Double PFC_LO { get; set; }

        /// <summary>
        /// PFC_HI
        /// </summary>
        [XmlElement("pfc_hi")]
        [DefaultValue(0)]
        public Double PFC_HI { get; set; }

        #region Members
        /// <summary>
        /// Start as empty strings, so a record lacking Mfr or Type compares as "" rather than null.
        /// </summary>
        private String m_smfr_code = String.Empty;
        private String m_sapp_type = String.Empty;
        #endregion
    } // End class PotentialTransformerLimitsInfo
} // End namespace Obsaro.SFRA6DataModel.util
