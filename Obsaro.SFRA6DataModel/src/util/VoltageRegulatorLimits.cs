/*
 * Loads the voltage regulator limits table from 15lims.xml once, in the static constructor, into a
 * shared instance whose List the serializer fills from RECORD elements. GetVoltageRegulatorLimits
 * returns the first record whose manufacturer code and type match without regard to case, or null.
 * GetVoltageRegulatorTypes lists a manufacturer's types, sorted and without duplicates, together
 * with the two localized entries. If deserialization returned null, both act as if the table were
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
    /// This class is used to serialize the 15lims.xml file.
    /// </summary>
    [XmlRoot("TABLE")]
    public class VoltageRegulatorLimits
    {
        #region Members
        /// <summary>
        /// Starts empty so an instance with no RECORD elements still has a list.
        /// </summary>
        private List<VoltageRegulatorLimitsInfo> m_cLimits = new List<VoltageRegulatorLimitsInfo>();
        /// <summary>
        /// Set once by the static constructor on first use of a static member. It is null if
        /// deserialization returned null.
        /// </summary>
        static VoltageRegulatorLimits s_oThis = null;
        #endregion

        #region Construction
        static VoltageRegulatorLimits()
        {
            XMLModelSerializer<VoltageRegulatorLimits> serializer =
                new XMLModelSerializer<VoltageRegulatorLimits>();
            s_oThis = serializer.Deserialize(
                          System.IO.Path.Combine(
                              DataModel.CommonDataFolder, "15lims.xml"));
        }
        #endregion

        #region Properties
        /// <summary>
        /// This way the list can be mapped to, rather than read from the
        /// list of constructors.
        /// </summary>
        [XmlElement("RECORD", typeof(VoltageRegulatorLimitsInfo))]
        public List<VoltageRegulatorLimitsInfo> List
        {
            get { return m_cLimits; }
            set { m_cLimits = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// GetVoltageRegulatorLimits
        /// </summary>
        /// <param name="sMfgCode"></param>
        /// <param name="sType"></param>
        /// <returns></returns>
        public static VoltageRegulatorLimitsInfo GetVoltageRegulatorLimits(
            String sMfgCode, String sType)
        {
            if (s_oThis != null)
            {
                foreach (VoltageRegulatorLimitsInfo oLimits in s_oThis.List)
                {
                    // The first record in file order that matches wins. A null argument never
                    // matches.
                    if (oLimits.MfgCode.Equals(sMfgCode, StringComparison.CurrentCultureIgnoreCase) &&
                        oLimits.AppType.Equals(sType, StringComparison.CurrentCultureIgnoreCase))
                        return oLimits;
                }
            }
            return null;
        }

        /// <summary>
        /// GetVoltageRegulatorTypes
        /// </summary>
        /// <param name="sMfgCode"></param>
        /// <returns></returns>
        public static System.Collections.Specialized.StringCollection GetVoltageRegulatorTypes(String sMfgCode)
        {
            System.Collections.Specialized.StringCollection oTypes = new System.Collections.Specialized.StringCollection();
            oTypes.Add(SR.LimitsFiles_OTHER_NotInList);
            oTypes.Add(SR.LimitsFiles_NONE_NotOnNameplate);
            if (s_oThis != null)
            {
                foreach (VoltageRegulatorLimitsInfo oLimitsInfo in s_oThis.List)
                {
                    // The manufacturer match is ordinal and case-sensitive. A record whose raw
                    // type is already listed is skipped before any mapping is done.
                    if (oLimitsInfo.MfgCode == sMfgCode && !oTypes.Contains(oLimitsInfo.AppType))
                    {
                        String sType = oLimitsInfo.AppType;
                        if (sType.Equals("OTHER", StringComparison.InvariantCultureIgnoreCase))
                            sType = SR.LimitsFiles_OTHER_NotInList;
                        else if (sType.Equals("NONE", StringComparison.InvariantCultureIgnoreCase))
                            sType = SR.LimitsFiles_NONE_NotOnNameplate;

                        // This check is still needed because a raw "OTHER" or "NONE" turns into a
                        // localized entry that is already present.
                        if (!oTypes.Contains(sType)) oTypes.Add(sType);
                    }
                }                
            }
            // Sorts in place through an ArrayList wrapper, mixing the localized entries in with
            // the rest.
            System.Collections.ArrayList.Adapter(oTypes).Sort();
            return oTypes;
        }
        #endregion
    } // End class VoltageRegulatorLimits
} //End namespace Obsaro.SFRA6DataModel.util
