/*
 * Reads one legacy tap changer record from XML attributes and turns it into a TapChanger that
 * points at a tap changer nameplate on a transformer or regulator nameplate. XmlSerializer fills
 * the string-backed properties, and ConvertOldTapChanger is then called with the nameplate the
 * record belongs to. It searches that nameplate's TapChangerNameplateList for an entry whose
 * Description equals the mapped legacy description, and a match only has its blank fields filled
 * from this record. With no match, a new TapChangerNameplate is built and appended, but only if
 * the description is recognised and the matching obsaro_data flag is set. The result carries line
 * id, positions and the chosen nameplate's Id, or is null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldTapChangerNameplate
    {
        /// <summary>
        /// Converts the old TapChanger object into the new.  Also finds the appropriate place to add it.
        /// </summary>
        public TapChanger ConvertOldTapChanger(Nameplate oNP)
        {
            // The TapChanger holds the per-record values (line id, found and left positions),
            // while the nameplate list holds the equipment data; this object is replaced by null
            // when nothing can be linked.
            TapChanger oTC = new TapChanger();
            oTC.LineId = m_sLineId;
            oTC.PositionFound = m_sPositionFound;
            oTC.PositionLeft = m_sPositionLeft;
            // Starts as an empty list, so for a nameplate of any other type the search below finds
            // nothing and control moves on to the creation path.
            List<TapChangerNameplate> oTCList = new List<TapChangerNameplate>();

            // This is an exact type comparison, so a subclass of one of these types is not
            // recognised. oNP must not be null, because GetType is called on it first.
            if (oNP.GetType() == typeof(AutoTransformerNameplate) || oNP.GetType() == typeof(TwoWindingNameplate) || oNP.GetType() == typeof(ThreeWindingNameplate) || oNP.GetType() == typeof(DryTypeNameplate))
            {
                oTCList = ((TransformerNameplate)oNP).TapChangerNameplateList;
            }
            else if (oNP.GetType() == typeof(VoltageRegulatorNameplate))
            {
                oTCList = ((VoltageRegulatorNameplate)oNP).TapChangerNameplateList;
            }
            foreach (TapChangerNameplate oNewTC in oTCList)
            {
                // Compares the stored enum with the mapped legacy string. The first match returns,
                // so any later entry with the same Description is never touched.
                if (oNewTC.Description == MapTapChangerDescription(this.m_sDescription))
                {
                    // Merge rule: an existing value is kept, and a legacy value is copied only
                    // when the target is null, empty or whitespace and the legacy value is not.
                    if (string.IsNullOrWhiteSpace(oNewTC.Type) && !string.IsNullOrWhiteSpace(m_sType))
                    {
                        oNewTC.Type = this.m_sType;
                    }
                    if (string.IsNullOrWhiteSpace(oNewTC.Manufacturer) && !string.IsNullOrWhiteSpace(m_sManufacturer))
                    {
                        oNewTC.Manufacturer = this.m_sManufacturer;
                    }
                    // Both int.MinValue and 0 count as unset. For example, if Steps is 0 and
                    // m_sSteps is "33", Steps becomes 33; if m_sSteps is "abc", TryParse fails and
                    // Steps stays 0.
                    if (oNewTC.Steps == int.MinValue || oNewTC.Steps == 0)
                    {
                        if (!string.IsNullOrWhiteSpace(m_sSteps))
                        {
                            int iVal = int.MinValue;
                            // NumberStyles.Any with the invariant culture accepts surrounding
                            // whitespace, a sign and comma group separators, so "1,024" parses as
                            // 1024.
                            if (int.TryParse(this.m_sSteps, NumberStyles.Any, CultureInfo.InvariantCulture, out iVal))
                            {
                                oNewTC.Steps = iVal;
                            }
                        }
                    }
                    if (oNewTC.Boost == int.MinValue || oNewTC.Boost == 0)
                    {
                        if (!string.IsNullOrWhiteSpace(m_sBoost))
                        {
                            int iVal = int.MinValue;
                            if (int.TryParse(this.m_sBoost, NumberStyles.Any, CultureInfo.InvariantCulture, out iVal))
                            {
                                oNewTC.Boost = iVal;
                            }
                        }
                    }
                    if (oNewTC.Buck == int.MinValue || oNewTC.Buck == 0)
                    {
                        if (!string.IsNullOrWhiteSpace(m_sBuck))
                        {
                            int iVal = int.MinValue;
                            if (int.TryParse(this.m_sBuck, NumberStyles.Any, CultureInfo.InvariantCulture, out iVal))
                            {
                                oNewTC.Buck = iVal;
                            }
                        }
                    }
                    // The double follows the same unset rule, and the legacy volume is copied only
                    // if it is itself neither double.MinValue nor 0.
                    if (oNewTC.OilVolume == double.MinValue || oNewTC.OilVolume == 0)
                    {
                        if (this.m_dOilVolume != double.MinValue && this.m_dOilVolume != 0)
                        {
                            oNewTC.OilVolume = this.m_dOilVolume;
                        }
                    }

                    // Only the Id is linked here; the matched nameplate keeps its place in the
                    // list and nothing is appended.
                    oTC.Id = oNewTC.Id;
                    return oTC;
                }
            }

            ETapDescription eDescription;
            eDescription = this.MapTapChangerDescription(this.m_sDescription);
            // An unrecognised description, including an empty one, produces null and adds nothing.
            if (eDescription != ETapDescription.Undefined)
            {
                bool bCreate = false;
                // Creation is gated per kind by obsaro_data flags: a DETC record needs
                // bHasDETCTapChanger, and an on-line record needs bHasLTCTapChanger. Otherwise
                // null is returned.
                if (eDescription == ETapDescription.DETC && obsaro_data.bHasDETCTapChanger)
                {
                    bCreate = true;
                }
                if (eDescription == ETapDescription.OnLine && obsaro_data.bHasLTCTapChanger)
                {
                    bCreate = true;
                }

                if (bCreate)
                {
                    TapChangerNameplate oNewTC;
                    ETapDescription eNewDescription;
                    eNewDescription = this.MapTapChangerDescription(this.m_sDescription);

                    // DetermineType maps DETC to ETapChangerType.DETC and OnLine to
                    // ETapChangerType.LTC.
                    oNewTC = new TapChangerNameplate(DetermineType(eNewDescription));
                    oNewTC.LineId = this.m_sLineId;
                    oNewTC.Type = this.m_sType;
                    oNewTC.Description = eNewDescription;
                    oNewTC.Manufacturer = this.m_sManufacturer;
                    // Assigned without the unset check, so a volume that was never read arrives as
                    // double.MinValue.
                    oNewTC.OilVolume = this.m_dOilVolume;

                    // Each failed TryParse, including one on an empty string, leaves its property
                    // as constructed. iValue is shared by the three calls and is only read after a
                    // successful parse.
                    int iValue = int.MinValue;
                    if (int.TryParse(this.m_sSteps, NumberStyles.Any, CultureInfo.InvariantCulture, out iValue))
                    {
                        oNewTC.Steps = iValue;
                    }
                    if (int.TryParse(this.m_sBoost, NumberStyles.Any, CultureInfo.InvariantCulture, out iValue))
                    {
                        oNewTC.Boost = iValue;
                    }
                    if (int.TryParse(this.m_sBuck, NumberStyles.Any, CultureInfo.InvariantCulture, out iValue))
                    {
                        oNewTC.Buck = iValue;
                    }

                    // Sets NamingPreference from the nameplate's TapChangerType: DETCNumeric for
                    // DETC and LTC16Alpha for LTC.
                    this.MapNamingPreference(oNewTC);

                    // Appended to the list taken from oNP, and the returned TapChanger is tied to
                    // the new entry through its Id.
                    oTCList.Add(oNewTC);
                    oTC.Id = oNewTC.Id;
                }
                else
                {
                    oTC = null;
                }
            }
            else
            {
                oTC = null;
            }
            return oTC;
        }

        /// <summary>
        /// Helper method to determine the tapchanger type
        /// </summary>
        private ETapChangerType DetermineType(ETapDescription eDescription)
        {
            // Undefined in gives Undefined out. Any defined description other than DETC is treated
            // as a load tap changer.
            if (eDescription != ETapDescription.Undefined)
            {
                if (eDescription == ETapDescription.DETC)
                {
                    return ETapChangerType.DETC;
                }
                return ETapChangerType.LTC;
            }
            return ETapChangerType.Undefined;
        }

        /// <summary>
        /// Maps the old tap changer description, which was a string, into the enumeration.
        /// </summary>
        private ETapDescription MapTapChangerDescription(string Description)
        {
            // An exact, case-sensitive match on the two legacy strings; any other text, including
            // null or different spacing, maps to Undefined.
            if ("De-Energized Tap Changer" == Description)
            {
                return ETapDescription.DETC;               
            }
            else if ("On-Load Tap Changer" == Description)
            {
                return ETapDescription.OnLine;                
            }
            return ETapDescription.Undefined;
        }

        /// <summary>
        /// Maps the naming preference based upon the tap changer type
        /// </summary>
        private void MapNamingPreference(TapChangerNameplate oTCNP)
        {
            // Any other type, such as Undefined, leaves NamingPreference as it was.
            if (oTCNP.TapChangerType == ETapChangerType.DETC)
            {
                oTCNP.NamingPreference = ETapNamingPreference.DETCNumeric;
            }
            else if (oTCNP.TapChangerType == ETapChangerType.LTC)
            {
                oTCNP.NamingPreference = ETapNamingPreference.LTC16Alpha;
            }
        }

        /// <summary>
        /// These are backing fields set by XmlSerializer through the properties below. The strings
        /// start empty, so a missing attribute counts as blank in the merge checks.
        /// </summary>
        private System.String m_sBoost = string.Empty;
        private System.String m_sBuck = string.Empty;
        private System.String m_sDescription = string.Empty;
        private System.String m_sLineId = string.Empty;
        private System.String m_sManufacturer = string.Empty;
        private System.String m_sPositionFound = string.Empty;
        private System.String m_sPositionLeft = string.Empty;
        private System.String m_sSteps = string.Empty;
        private System.String m_sType = string.Empty;
        /// <summary>
        /// double.MinValue marks a volume that was never read, and ConvertOldTapChanger treats it,
        /// like 0, as unset.
        /// </summary>
        private double m_dOilVolume = double.MinValue;

        [XmlAttribute("line_id")]
        public String LineId
        {
            get { return this.m_sLineId; }
            set { this.m_sLineId = value; }
        }

        [XmlAttribute("description")]
        public String Description
        {
            get { return this.m_sDescription; }
            set { this.m_sDescription = value; }
        }

        [XmlAttribute("mfr")]
        public String Manufacturer
        {
            get { return this.m_sManufacturer; }
            set { this.m_sManufacturer = value; }
        }

        [XmlAttribute("type")]
        public String Type
        {
            get { return this.m_sType; }
            set { this.m_sType = value; }
        }

        [XmlAttribute("steps")]
        public String Steps
        {
            get { return this.m_sSteps; }
            set { this.m_sSteps = value; }
        }

        [XmlAttribute("boost")]
        public String Boost
        {
            get { return this.m_sBoost; }
            set { this.m_sBoost = value; }
        }

        [XmlAttribute("buck")]
        public String Buck
        {
            get { return this.m_sBuck; }
            set { this.m_sBuck = value; }
        }

        [XmlAttribute("psn_found")]
        public String PositionFound
        {
            get { return this.m_sPositionFound; }
            set { this.m_sPositionFound = value; }
        }

        [XmlAttribute("psn_left")]
        public String PositionLeft
        {
            get { return this.m_sPositionLeft; }
            set { this.m_sPositionLeft = value; }
        }

        [XmlAttribute("oil_vol")]
        public String OilVolume
        {
            // Convert.ToString formats with the current culture, and the setter parses through
            // obsaro_data.ConvertToDouble.
            get { return Convert.ToString(this.m_dOilVolume); }
            set { this.m_dOilVolume = obsaro_data.ConvertToDouble(value); }
        }
    }
}
