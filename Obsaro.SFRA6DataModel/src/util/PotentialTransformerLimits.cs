/*
 * Loads the potential transformer limits table from 31lims.xml once, in the static constructor,
 * into a shared instance that the serializer fills through List. GetPTLimits returns the first
 * record that matches the manufacturer code and type without regard to case and whose kV range
 * contains the rated kV. GetPotentialTransformerTypes lists a manufacturer's types, sorted and
 * without duplicates, with the two localized entries. A null table makes both act as if it were
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.Util;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel.util
{
    /// <summary>
    /// This class is used to serialize the 31lims.xml file.
    /// </summary>
    [XmlRoot("TABLE")]
    public class PotentialTransformerLimits
    {
        #region Members
        /// <summary>
        /// Starts empty so a table without RECORD elements still yields a list.
        /// </summary>
        private List<PotentialTransformerLimitsInfo> m_cLimits = new List<PotentialTransformerLimitsInfo>();
        /// <summary>
        /// Set once by the static constructor on first use of a static member. It stays null if
        /// deserialization returned null.
        /// </summary>
        static PotentialTransformerLimits s_oThis = null;
        #endregion

        #region Construction
        static PotentialTransformerLimits()
        {
            XMLModelSerializer<PotentialTransformerLimits> serializer = new XMLModelSerializer<PotentialTransformerLimits>();
            s_oThis = serializer.Deserialize(System.IO.Path.Combine(DataModel.CommonDataFolder, "31lims.xml"));
        }
        #endregion

        #region Properties
        /// <summary>
        /// This way the list can be mapped to, rather than read from the
        /// list of constructors.
        /// </summary>
        [XmlElement("RECORD", typeof(PotentialTransformerLimitsInfo))]
        public List<PotentialTransformerLimitsInfo> List
        {
            get { return m_cLimits; }
            set { m_cLimits = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// GetPTLimits
        /// </summary>
        /// <param name="sMfgCode"></param>
        /// <param name="sType"></param>
        /// <param name="dRatedkV0"></param>
        /// <returns></returns>
        public static PotentialTransformerLimitsInfo GetPTLimits(String sMfgCode, String sType, Double dRatedkV0)
        {
            // Double.MinValue as the rated kV returns null at once, without scanning.
            if (s_oThis != null && dRatedkV0 != Double.MinValue)
            {
                foreach (PotentialTransformerLimitsInfo oLimitsInfo in s_oThis.List)
                {
                    // The range check is inclusive at both ends. For example, a record with KV_LO
                    // 10 and KV_HI 15 matches 10, 12.5 and 15 but not 15.1. The first match in
                    // file order wins.
                    if (oLimitsInfo.MfgCode.Equals(sMfgCode, StringComparison.CurrentCultureIgnoreCase) &&
                        oLimitsInfo.AppType.Equals(sType, StringComparison.CurrentCultureIgnoreCase) &&
                        dRatedkV0 >= oLimitsInfo.KV_LO && dRatedkV0 <= oLimitsInfo.KV_HI)
                        return oLimitsInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// GetPotentialTransformerTypes
        /// </summary>
        /// <param name="sMfgCode"></param>
        /// <returns></returns>
        public static System.Collections.Specialized.StringCollection GetPotentialTransformerTypes(String sMfgCode)
        {
            System.Collections.Specialized.StringCollection oTypes = new System.Collections.Specialized.StringCollection();
            oTypes.Add(SR.LimitsFiles_OTHER_NotInList);
            oTypes.Add(SR.LimitsFiles_NONE_NotOnNameplate);
            if (s_oThis != null)
            {
                foreach (PotentialTransformerLimitsInfo oLimitsInfo in s_oThis.List)
                {
                    String sType = oLimitsInfo.AppType;
                    // The manufacturer is compared with ==, so the match is case-sensitive here,
                    // unlike in GetPTLimits.
                    if (oLimitsInfo.MfgCode == sMfgCode)
                    {
                        if (sType.Equals("OTHER", StringComparison.InvariantCultureIgnoreCase))
                            sType = SR.LimitsFiles_OTHER_NotInList;
                        else if (sType.Equals("NONE", StringComparison.InvariantCultureIgnoreCase))
                            sType = SR.LimitsFiles_NONE_NotOnNameplate;

                        // Skips a type that is already listed, including a mapped "OTHER" or
                        // "NONE".
                        if (!oTypes.Contains(sType)) oTypes.Add(sType);
                    }
                }
            }
            // Sorts in place through an ArrayList wrapper, so the localized entries are placed in
            // order with the rest.
            System.Collections.ArrayList.Adapter(oTypes).Sort();
            return oTypes;
        }
        #endregion
    } // End class PotentialTransformerLimits
} //End namespace Obsaro.SFRA6DataModel.util
