/*
 * Loads the insulation-type limits table from 81lims.xml once, on first use of the class, and
 * answers two kinds of query against it. GetInsulationLimits finds the record for a manufacturer
 * code and insulation type. GetInsulationTypes builds a sorted list of one manufacturer's
 * insulation types to offer as choices, with the table's OTHER and NONE values replaced by
 * localized text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using Obsaro.Util;
using SR = Obsaro.SFRA6DataModel.LocalizedStrings.SR;

namespace Obsaro.SFRA6DataModel.util
{
    [XmlRoot("TABLE")]
    public class InsulationTypeLimits
    {
        static InsulationTypeLimits s_oThis = null;

        [XmlElement("RECORD", typeof(InsulationTypeLimitsInfo))]
        public List<InsulationTypeLimitsInfo> List
        {
            get { return m_cLimits; }
            set { m_cLimits = value; }
        }
        /// <summary>
        /// Starts as an empty list, so a freshly constructed instance never exposes a null List
        /// unless one is assigned.
        /// </summary>
        List<InsulationTypeLimitsInfo> m_cLimits = new List<InsulationTypeLimitsInfo>();

        static InsulationTypeLimits()
        {
            s_oThis = new XMLModelSerializer<InsulationTypeLimits>().Deserialize(Path.Combine(DataModel.CommonDataFolder, "81lims.xml"));
        }

        /// <summary>
        /// Scans the records in file order and returns the first whose code and type both match,
        /// ignoring case under the current culture. It returns null when nothing matches or when no
        /// table was loaded; a null argument matches no record.
        /// </summary>
        public static InsulationTypeLimitsInfo GetInsulationLimits(string sMfgCode, string sInsulationType)
        {
            if (s_oThis != null)
            {
                foreach (InsulationTypeLimitsInfo info in s_oThis.List)
                {
                    if (info.MfgCode.Equals(sMfgCode, System.StringComparison.CurrentCultureIgnoreCase) &&
                        info.InsulationType.Equals(sInsulationType, System.StringComparison.CurrentCultureIgnoreCase))
                        return info;
                }
            }
            return null;
        }

        public static System.Collections.Specialized.StringCollection GetInsulationTypes(string sMfgCode)
        {
            System.Collections.Specialized.StringCollection sc = new System.Collections.Specialized.StringCollection();
            // The two localized entries are added first, so they are present even when the
            // manufacturer has no records.
            sc.Add(SR.LimitsFiles_OTHER_NotInList);
            sc.Add(SR.LimitsFiles_NONE_NotOnNameplate);

            if (s_oThis != null)
            {
                foreach (InsulationTypeLimitsInfo infoTemp in s_oThis.List)
                {
                    // The manufacturer is compared here under the invariant culture, while
                    // GetInsulationLimits uses the current culture.
                    if (infoTemp.MfgCode.Equals(sMfgCode, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        string sType = infoTemp.InsulationType;
                        // OTHER and NONE map to the same texts already added, so the Contains
                        // check drops them as duplicates. The results are display texts: passing
                        // one back to GetInsulationLimits won't match a record stored as OTHER or
                        // NONE.
                        if (sType.Equals("OTHER", System.StringComparison.InvariantCultureIgnoreCase))
                            sType = SR.LimitsFiles_OTHER_NotInList;
                        else if (sType.Equals("NONE", System.StringComparison.InvariantCultureIgnoreCase))
                            sType = SR.LimitsFiles_NONE_NotOnNameplate;

                        // StringCollection.Contains compares case-sensitively, so types differing
                        // only in case, such as Oil and OIL, both appear.
                        if (!sc.Contains(sType))
                            sc.Add(sType);
                    }
                }
            }

            // Sorts the collection in place through an ArrayList wrapper using the default
            // culture-aware comparer, so the two localized entries land wherever they sort, not
            // necessarily first. Example: records RESIN and other for a code give the two
            // localized texts plus RESIN, in sorted order.
            System.Collections.ArrayList.Adapter(sc).Sort();

            return sc;
        }
    }

    public class InsulationTypeLimitsInfo
    {
        string m_smfr_code = string.Empty;
        string m_sins_type = string.Empty;

        [XmlElement("mfr_code")]
        [DefaultValue("")]
        public string MfgCode
        {
            get { return m_smfr_code; }
            set { m_smfr_code = value; }
        }

        [XmlElement("ins_type")]
        [DefaultValue("")]
        public string InsulationType
        {
            get { return m_sins_type; }
            set { m_sins_type = value; }
        }

        [XmlElement("pf_lo")]
        [DefaultValue(0)]
        public Double PF_LO { get; set; }

        [XmlElement("pf_hi")]
        [DefaultValue(0)]
        public Double PF_HI { get; set; }

        [XmlElement("tip_lo")]
        [DefaultValue(0)]
        public Double TIP_LO { get; set; }

        [XmlElement("tip_hi")]
        [DefaultValue(0)]
        public Double TIP_HI { get; set; }
    }
}
