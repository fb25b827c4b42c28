/*
 * One RECORD of the voltage regulator limits table. It holds the manufacturer code and type used
 * as the lookup key, three more strings read from design_1, design_2 and ll, and two pairs of low
 * and high doubles from the kv_ and pf_ elements. Strings start empty, and doubles are 0 when
 * their element is missing.
 */
using System;
using System.Xml.Serialization;

using System.ComponentModel;

namespace Obsaro.SFRA6DataModel.util
{
    /// <summary>
    /// VoltageRegulatorLimitsInfo
    /// </summary>
    public class VoltageRegulatorLimitsInfo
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
        /// Design1
        /// </summary>
        [XmlElement("design_1")]
        [DefaultValue("")]
        public String Design1
        {
            // Design1, Design2 and LL are not read by the lookups in VoltageRegulatorLimits; only
            // MfgCode and AppType are.
            get { return m_sDesign1; }
            set { m_sDesign1 = value; }
        }

        /// <summary>
        /// Design2
        /// </summary>
        [XmlElement("design_2")]
        [DefaultValue("")]
        public String Design2 // col 5
        {
            get { return m_sDesign2; }
            set { m_sDesign2 = value; }
        }

        /// <summary>
        /// LL
        /// </summary>
        [XmlElement("ll")]
        [DefaultValue("")]
        public String LL    // col 6
        {
            get { return m_sLL; }
            set { m_sLL = value; }
        }

        /// <summary>
        /// kVLo
        /// </summary>
        [XmlElement("kv_lo")]
        [DefaultValue(0)]
        public Double kVLo { get; set; }

        /// <summary>
        /// kVHi
        /// </summary>
        [XmlElement("kv_hi")]
        [DefaultValue(0)]
        public Double kVHi { get; set; }

        /// <summary>
        /// PfLo
        /// </summary>
        [XmlElement("pf_lo")]
        [DefaultValue(0)]
        public Double PfLo { get; set; }

        /// <summary>
        /// PfHi
        /// </summary>
        [XmlElement("pf_hi")]
        [DefaultValue(0)]
        public Double PfHi { get; set; }

        #region Members
        /// <summary>
        /// Every string backing field starts as String.Empty, so a record missing any of these
        /// elements returns "" rather than null.
        /// </summary>
        private String m_smfr_code = String.Empty;
        private String m_sapp_type = String.Empty;
        private String m_sDesign1 = String.Empty;
        private String m_sDesign2 = String.Empty;
        private String m_sLL = String.Empty;
        #endregion
    } // End VoltageRegulatorLimitsInfo
} //End namespace Obsaro.SFRA6DataModel.util
