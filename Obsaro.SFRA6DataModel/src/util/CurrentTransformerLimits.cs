/*
 * Loads the current transformer limits table from 35lims.xml once, in the static constructor, into
 * a single shared instance whose List the serializer fills from RECORD elements. GetCTLimits
 * returns the first record whose manufacturer code and type match without regard to case, or null.
 * GetCurrentTransformerTypes lists a manufacturer's types, sorted and without duplicates, together
 * with the two localized entries. A null table makes both act as if it were empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.Util;
using System.ComponentModel;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel.util
{
    /// <summary>
    /// This class is used to serialize the 35lims.xml file.
    /// </summary>
    [XmlRoot("TABLE")]
    public class CurrentTransformerLimits
    {
        #region Members
        /// <summary>
        /// Shared table loaded by the static constructor on the first use of any static member. It
        /// is null if deserialization returned null.
        /// </summary>
        static CurrentTransformerLimits s_oThis = null;
        /// <summary>
        /// Starts empty so an instance with no RECORD elements still has a list.
        /// </summary>
        private List<CurrentTransformerLimitsInfo> m_cLimits = new List<CurrentTransformerLimitsInfo>();
        #endregion


        #region Construction
        static CurrentTransformerLimits()
        {
            XMLModelSerializer<CurrentTransformerLimits> serializer =
                new XMLModelSerializer<CurrentTransformerLimits>();
            s_oThis = serializer.Deserialize(
                          System.IO.Path.Combine(
                              DataModel.CommonDataFolder, "35lims.xml"));
        }
        #endregion

        #region Properties
        /// <summary>
        /// This way the list can be mapped to, rather than read from the
        /// list of constructors.
        /// </summary>
        [XmlElement("RECORD", typeof(CurrentTransformerLimitsInfo))]
        public List<CurrentTransformerLimitsInfo> List
        {
            get { return m_cLimits; }
            set { m_cLimits = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// GetCTLimits
        /// </summary>
        /// <param name="sMfgCode"></param>
        /// <param name="sType"></param>
        /// <returns></returns>
        [Browsable(false)]
        public static CurrentTransformerLimitsInfo GetCTLimits(String sMfgCode, String sType)
        {
            if (s_oThis != null)
            {
                foreach (CurrentTransformerLimitsInfo oLimits in s_oThis.List)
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
        /// GetCurrentTransformerTypes
        /// </summary>
        /// <param name="sMfgCode"></param>
        /// <returns></returns>
        public static System.Collections.Specialized.StringCollection GetCurrentTransformerTypes(String sMfgCode)
        {
            System.Collections.Specialized.StringCollection oTypes = new System.Collections.Specialized.StringCollection();
            // The two localized entries head the list before sorting and absorb the raw "OTHER"
            // and "NONE" types below.
            oTypes.Add(SR.LimitsFiles_OTHER_NotInList);
            oTypes.Add(SR.LimitsFiles_NONE_NotOnNameplate);
            if (s_oThis != null)
            {
                foreach (CurrentTransformerLimitsInfo oLimitsInfo in s_oThis.List)
                {
                    // This is an ordinal, case-sensitive comparison, unlike GetCTLimits. So "abc"
                    // finds limits in "ABC" records but lists no types for them.
                    if (oLimitsInfo.MfgCode == sMfgCode)
                    {
                        String sType = oLimitsInfo.AppType;
                        if (sType.Equals("OTHER", StringComparison.InvariantCultureIgnoreCase))
                            sType = SR.LimitsFiles_OTHER_NotInList;
                        else if (sType.Equals("NONE", StringComparison.InvariantCultureIgnoreCase))
                            sType = SR.LimitsFiles_NONE_NotOnNameplate;

                        // Skips a type already present, including a mapped entry.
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

    } // End class CurrentTransformerLimits
} // End namespace Obsaro.SFRA6DataModel.util
