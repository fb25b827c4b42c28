/*
 * One RECORD of the coupling capacitor limits table. The manufacturer code and type are the lookup
 * key, and three power factor values are read from c1_pf_1 to c1_pf_3.
 */
using System;
using System.Xml.Serialization;

using System.ComponentModel;

namespace Obsaro.SFRA6DataModel.util
{
    /// <summary>
    /// CouplingCapacitorLimitsInfo
    /// </summary>
    public class CouplingCapacitorLimitsInfo
    {
        /// <summary>
        /// MfgCode
        /// </summary>
        [XmlElement("mfr_code")]
        [DefaultValue("")]
        public String MfgCode // col 1
        {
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
        /// C1Pf1
        /// </summary>
        [XmlElement("c1_pf_1")]
        [DefaultValue(0)]
        public Double C1Pf1 { get; set; }

        /// <summary>
        /// C1Pf2
        /// </summary>
        [XmlElement("c1_pf_2")]
        [DefaultValue(0)]
        public Double C1Pf2 { get; set; }

        /// <summary>
        /// C1Pf3
        /// </summary>
        [XmlElement("c1_pf_3")]
        [DefaultValue(0)]
        public Double C1Pf3 { get; set; }

        #region Members
        /// <summary>
        /// Start as empty strings, so a record without mfr_code or app_type compares as "" in
        /// lookups rather than null.
        /// </summary>
        private String m_smfr_code = String.Empty;
        private String m_sapp_type = String.Empty;
        #endregion
    } // End CouplingCapacitorLimitsInfo
} // End namespace Obsaro.SFRA6DataModel.util
