/*
 * Loads rotating machinery limits from 60lims.xml once, on first use of the class, and looks up
 * the record for a manufacturer code and a stator insulation type. Records store the insulation
 * type as text, so the lookup converts each record's text to ERMInsulationType through
 * OldNPHelpers.ConvertRMStatorType and then compares enum values. Each record also holds
 * descriptive text (machine type, trade name, ATM) and numeric low/high limit pairs, including two
 * parallel test groups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using Obsaro.Util;

namespace Obsaro.SFRA6DataModel.util
{
    [XmlRoot("TABLE")]
    public class RotatingMachineryLimits
    {
        static RotatingMachineryLimits s_oThis = null;

        [XmlElement("RECORD", typeof(RotatingMachineryInfo))]
        public List<RotatingMachineryInfo> List
        {
            get { return m_cLimits; }
            set { m_cLimits = value; }
        }
        /// <summary>
        /// Starts as an empty list, so a freshly constructed instance never exposes a null List
        /// unless one is assigned.
        /// </summary>
        List<RotatingMachineryInfo> m_cLimits = new List<RotatingMachineryInfo>();

        /// <summary>
        /// Runs once, before the first static use of the class; if it leaves s_oThis null,
        /// GetRotatingMachineryLimits returns null for every query.
        /// </summary>
        static RotatingMachineryLimits()
        {
            s_oThis = new XMLModelSerializer<RotatingMachineryLimits>().Deserialize(Path.Combine(DataModel.CommonDataFolder, "60lims.xml"));
        }

        /// <summary>
        /// Returns the first record in file order whose code matches, ignoring case under the
        /// current culture, and whose converted type equals eInsulationType. It returns null when
        /// nothing matches; a null sMfgCode matches no record.
        /// </summary>
        public static RotatingMachineryInfo GetRotatingMachineryLimits(string sMfgCode, ERMInsulationType eInsulationType)
        {
            if (s_oThis != null)
            {
                foreach (RotatingMachineryInfo info in s_oThis.List)
                {
                    // The conversion runs for every record on every call, before the code check.
                    // If several text values convert to the same enum value, the earliest matching
                    // record wins.
                    ERMInsulationType eTemp = OldNPHelpers.ConvertRMStatorType(info.InsulationType);

                    if (info.MfgCode.Equals(sMfgCode, System.StringComparison.CurrentCultureIgnoreCase) &&
                            eTemp == eInsulationType)
                        return info;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// One RECORD row. String fields start empty, so a missing text element reads as an empty
    /// string, while missing numeric elements stay at 0.0.
    /// </summary>
    public class RotatingMachineryInfo
    {
        string m_smfr_code = string.Empty;
        string m_smach_type = string.Empty;
        string m_sins_type = string.Empty;
        string m_strade_name = string.Empty;
        string m_satm = string.Empty;

        [XmlElement("mfr_code")]
        [DefaultValue("")]
        public string MfgCode
        {
            get { return m_smfr_code; }
            set { m_smfr_code = value; }
        }

        [XmlElement("mach_type")]
        [DefaultValue("")]
        public string MachineType
        {
            get { return m_smach_type; }
            set { m_smach_type = value; }
        }

        [XmlElement("ins_type")]
        [DefaultValue("")]
        public string InsulationType
        {
            get { return m_sins_type; }
            set { m_sins_type = value; }
        }

        /// <summary>
        /// Filled from the trade_type element, not one named after the property.
        /// </summary>
        [XmlElement("trade_type")]
        [DefaultValue("")]
        public string TradeName
        {
            get { return m_strade_name; }
            set { m_strade_name = value; }
        }

        [XmlElement("atm")]
        [DefaultValue("")]
        public string ATM
        {
            get { return m_satm; }
            set { m_satm = value; }
        }

        [XmlElement("kv_lo")]
        [DefaultValue(0)]
        public Double KV_LO { get; set; }

        [XmlElement("kv_hi")]
        [DefaultValue(0)]
        public Double KV_HI { get; set; }

        [XmlElement("yr_hi")]
        [DefaultValue(0)]
        public Double YR_HI { get; set; }

        [XmlElement("yr_lo")]
        [DefaultValue(0)]
        public Double YR_LO { get; set; }

        /// <summary>
        /// KV_TEST1 heads the group of PFG and PFI pairs ending in 1; KV_TEST2 below heads the
        /// parallel group ending in 2.
        /// </summary>
        [XmlElement("kv_test1")]
        [DefaultValue(0)]
        public Double KV_TEST1 { get; set; }

        [XmlElement("pfg_lo1")]
        [DefaultValue(0)]
        public Double PFG_LO1 { get; set; }

        [XmlElement("pfg_hi1")]
        [DefaultValue(0)]
        public Double PFG_HI1 { get; set; }

        [XmlElement("pfi_lo1")]
        [DefaultValue(0)]
        public Double PFI_LO1 { get; set; }

        [XmlElement("pfi_hi1")]
        [DefaultValue(0)]
        public Double PFI_HI1 { get; set; }

        [XmlElement("kv_test2")]
        [DefaultValue(0)]
        public Double KV_TEST2 { get; set; }

        [XmlElement("pfg_lo2")]
        [DefaultValue(0)]
        public Double PFG_LO2 { get; set; }

        [XmlElement("pfg_hi2")]
        [DefaultValue(0)]
        public Double PFG_HI2 { get; set; }

        [XmlElement("pfi_lo2")]
        [DefaultValue(0)]
        public Double PFI_LO2 { get; set; }

        [XmlElement("pfi_hi2")]
        [DefaultValue(0)]
        public Double PFI_HI2 { get; set; }

        [XmlElement("pftu_lo")]
        [DefaultValue(0)]
        public Double PFTU_LO { get; set; }

        [XmlElement("pftu_hi")]
        [DefaultValue(0)]
        public Double PFTU_HI { get; set; }

        [XmlElement("driv_lo")]
        [DefaultValue(0)]
        public Double DRIV_LO { get; set; }

        [XmlElement("driv_hi")]
        [DefaultValue(0)]
        public Double DRIV_HI { get; set; }

        /// <summary>
        /// RP is the only single value in this numeric block; the other numeric members come in
        /// LO/HI pairs.
        /// </summary>
        [XmlElement("rp")]
        [DefaultValue(0)]
        public Double RP { get; set; }

        [XmlElement("dir1_lo")]
        [DefaultValue(0)]
        public Double DIR1_LO { get; set; }

        [XmlElement("dir1_hi")]
        [DefaultValue(0)]
        public Double DIR1_HI { get; set; }

        [XmlElement("dir10_lo")]
        [DefaultValue(0)]
        public Double DIR10_LO { get; set; }

        [XmlElement("dir10_hi")]
        [DefaultValue(0)]
        public Double DIR10_HI { get; set; }

        [XmlElement("pi_lo")]
        [DefaultValue(0)]
        public Double PI_LO { get; set; }

        [XmlElement("pi_hi")]
        [DefaultValue(0)]
        public Double PI_HI { get; set; }
    }
}
