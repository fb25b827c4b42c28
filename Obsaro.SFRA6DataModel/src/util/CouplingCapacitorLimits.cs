/*
 * Loads the coupling capacitor limits table from 41lims.xml in the common data folder once, in the
 * static constructor, and answers lookups against it. One instance is both the XML root the
 * serializer fills through List and the shared store the static methods read through s_oThis.
 * GetCouplingCapacitorLimits returns the first record whose manufacturer code and type match
 * without regard to case, or null. GetCouplingCapacitorTypes builds a sorted, duplicate-free type
 * list for a manufacturer that always includes the two localized entries. If deserialization
 * yields null, both methods act as if the table were empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.Util;
using System.ComponentModel;
using System.Collections.Specialized;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel.util
{
    /// <summary>
    /// This class is used to serialize the 41lims.xml file.
    /// </summary>
    [XmlRoot("TABLE")]
    public class CouplingCapacitorLimits
    {
        #region Members
        /// <summary>
        /// The list starts empty, not null, so a table with no RECORD elements can still be
        /// enumerated.
        /// </summary>
        private List<CouplingCapacitorLimitsInfo> m_cLimits = new List<CouplingCapacitorLimitsInfo>();
        /// <summary>
        /// Holds the loaded table. The static constructor runs before the first access to any
        /// static member, so the file is read on first use and not re-read afterwards.
        /// </summary>
        static CouplingCapacitorLimits s_oThis = null;
        #endregion

        #region Construction
        static CouplingCapacitorLimits()
        {
            XMLModelSerializer<CouplingCapacitorLimits> serializer =
                new XMLModelSerializer<CouplingCapacitorLimits>();
            s_oThis = serializer.Deserialize(
                          System.IO.Path.Combine(
                              DataModel.CommonDataFolder, "41lims.xml"));
        }
        #endregion

        #region Properties
        /// <summary>
        /// This way the list can be mapped to, rather than read from the
        /// list of constructors.
        /// </summary>
        [XmlElement("RECORD", typeof(CouplingCapacitorLimitsInfo))]
        public List<CouplingCapacitorLimitsInfo> List
        {
            get { return m_cLimits; }
            set { m_cLimits = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// GetCouplingCapacitorLimits
        /// </summary>
        /// <param name="sMfgCode"></param>
        /// <param name="sAppType"></param>
        /// <returns></returns>
        public static CouplingCapacitorLimitsInfo GetCouplingCapacitorLimits(
            String sMfgCode, String sAppType)
        {
            if (s_oThis != null)
            {
                foreach (CouplingCapacitorLimitsInfo oLimitsInfo in
                    s_oThis.List)
                {

                    // Records are checked in file order and the first match wins. A null argument
                    // never matches.
                    if (oLimitsInfo.MfgCode.Equals(sMfgCode,
                        StringComparison.CurrentCultureIgnoreCase) &&
                        oLimitsInfo.AppType.Equals(sAppType,
                            StringComparison.CurrentCultureIgnoreCase))
                        return oLimitsInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// GetCouplingCapacitorTypes
        /// </summary>
        /// <param name="sMfgCode"></param>
        /// <returns></returns>
        [Browsable(false)]
        public static StringCollection GetCouplingCapacitorTypes(String sMfgCode)
        {
            StringCollection oTypes = new StringCollection();

            // These two entries are always present. Raw "OTHER" and "NONE" types, in any case, are
            // mapped onto them below, so they are not listed twice.
            oTypes.Add(SR.LimitsFiles_OTHER_NotInList);
            oTypes.Add(SR.LimitsFiles_NONE_NotOnNameplate);

            if (s_oThis != null)
            {
                foreach (CouplingCapacitorLimitsInfo oLimitsInfo in s_oThis.List)
                {
                    if (oLimitsInfo.MfgCode.Equals(sMfgCode,StringComparison.CurrentCultureIgnoreCase))
                    {
                        String sType = oLimitsInfo.AppType;
                        if (sType.Equals("OTHER", StringComparison.InvariantCultureIgnoreCase))
                            sType = SR.LimitsFiles_OTHER_NotInList;
                        else if (sType.Equals("NONE", StringComparison.InvariantCultureIgnoreCase))
                            sType = SR.LimitsFiles_NONE_NotOnNameplate;

                        // Drops duplicates, both repeated types and mapped entries already added.
                        if (!oTypes.Contains(sType)) oTypes.Add(sType);
                    }
                }
            }
            // ArrayList.Adapter wraps the collection so it can be sorted in place. The default
            // comparer sorts the two localized entries in with the rest rather than leaving them
            // first.
            System.Collections.ArrayList.Adapter(oTypes).Sort();
            return oTypes;
        }
        #endregion
    } // End class CouplingCapacitorLimits
} //End namespace Obsaro.SFRA6DataModel.util
