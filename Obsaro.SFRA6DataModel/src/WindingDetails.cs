/*
 * Describes one transformer winding (its role, connection type and subtype, IEC vector and
 * terminal rotation) and derives from it the values other code needs: flags for subtype groups, a
 * bushing count, a help designator, an IEC vector group enum and a vector group label such as "YN"
 * or "d11". The lookup dictionaries turn types and subtypes into letters and neutral markers, and
 * IECVectorGroup and WindingLabel build their text from them. WindingLabel depends on
 * VectorDifference to turn the high and low vector values into a clock-style offset. The static
 * MergeCriteriaCheck and Merge compare and combine two instances when data models are merged; an
 * instance whose five fields are all Undefined counts as empty and never conflicts.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using BelreLio;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Contains winding details as supplied from extended nameplate info
    /// </summary>
    public class WindingDetails
    {
        /// <summary>
        /// High, Low, Tertiary, Quaternary 
        /// </summary>
        private EWinding m_eWinding = EWinding.Undefined;

        /// <summary>
        /// Delta, Wye, ZigZag, etc.
        /// </summary>
        private EWindingType m_eWindingType = EWindingType.Undefined;

        /// <summary>
        /// For IEC vector groups, once the Type+Subtype combination is determined, the 
        /// ending string in the vector group is the same.  So there is no need for an 
        /// IEC_VectorTye.  There is an enumerated type that combines the WindingType and 
        /// WindingSubType enums as well as the IECVector property.
        /// </summary>
        private EWindingSubType m_eWindingSubType = EWindingSubType.Undefined;

        /// <summary>
        /// Clockwise or counter-clockwise
        /// </summary>
        private ETerminalRotation m_eTerminalRotation = ETerminalRotation.Undefined;

        /// <summary>
        /// Winding tested
        /// </summary>
        [XmlAttribute("Winding")]
        [DefaultValue(EWinding.Undefined)]
        public EWinding Winding
        {
            get { return m_eWinding; }
            set { m_eWinding = value; }
        }

        /// <summary>
        /// Winding type, delta, wye, zig-zag, etc.
        /// </summary>
        [XmlAttribute("WindingType")]
        [DefaultValue(EWindingType.Undefined)]
        public EWindingType WindingType
        {
            get { return m_eWindingType; }
            set { m_eWindingType = value; }
        }

        /// <summary>
        /// Subtype of the winding
        /// </summary>
        [XmlAttribute("WindingSubType")]
        [DefaultValue(EWindingSubType.Undefined)]
        public EWindingSubType WindingSubType
        {
            get { return m_eWindingSubType; }
            set { m_eWindingSubType = value; }
        }

        /// <summary>
        /// Its integer value is used as a number: VectorDifference counts steps between two of
        /// these, and IECVectorGroup writes it into the group name.
        /// </summary>
        private EIECVector m_eIECVector = EIECVector.Undefined;

        /// <summary>
        /// 0 to 12 for vector group (30 deg increments)
        /// </summary>
        [XmlAttribute("IECVector")]
        [DefaultValue(EIECVector.Undefined)]
        public EIECVector IECVector
        {
            get { return m_eIECVector; }
            set { m_eIECVector = value; }
        }

        /// <summary>
        /// Clockwise or counter-clockwise
        /// </summary>
        [XmlAttribute("TerminalRotation")]
        [DefaultValue(ETerminalRotation.Undefined)]
        public ETerminalRotation TerminalRotation
        {
            get { return m_eTerminalRotation; }
            set { m_eTerminalRotation = value; }
        }

        /// <summary>
        /// Maps winding type to the letter used in IECVectorGroup; there is no entry for ScottTee,
        /// so that type gives Undefined there.
        /// </summary>
        private Dictionary<EWindingType, string> IEC_WindingDefs = new Dictionary<EWindingType, string>()
        {
            { EWindingType.Undefined, "" },
            { EWindingType.Single, "1PH" },
            { EWindingType.Delta, "D" },
            { EWindingType.Wye, "Y" },
            { EWindingType.ZigZag, "Z" },
            { EWindingType.ZigZagLeft, "Z" },
            { EWindingType.ZigZagRight, "Z" },
            { EWindingType.DeltaAutotransformer, "D" },
            { EWindingType.WyeAutotransformer, "Y" },
            { EWindingType.SingleAutotransformer, "1PH" }
        };

        /// <summary>
        /// Gives the letters WindingLabel starts from, keyed by subtype; WindingLabel then sets
        /// their case by winding role, and one subtype takes its text from the localized string
        /// resources instead of a literal.
        /// </summary>
        private Dictionary<EWindingSubType, string> IEC_WindingDefsNew = new Dictionary<EWindingSubType, string>()
        {
            { EWindingSubType.Undefined, "" },
            { EWindingSubType.Single_Standard, "I" },
            { EWindingSubType.Delta_Standard, "D" },
            { EWindingSubType.Delta_InaccessibleInternallyGrounded, "D(N)" },
            { EWindingSubType.Delta_OneCornerAccessible, SR.EWindingSubTypeAbbreviation_Delta_InaccessibleInternallyGrounded },
            { EWindingSubType.Delta_Separable, "III" },
            { EWindingSubType.Wye_AccessibleNeutral, "YN" },
            { EWindingSubType.Wye_InaccessibleNeutral, "Y" },
            { EWindingSubType.Wye_InternallyGroundedNeutral, "Y" },
            { EWindingSubType.Wye_Separable, "III" },
            { EWindingSubType.ZigZagLeft_AccessibleNeutral, "ZN" },
            { EWindingSubType.ZigZagLeft_InaccessibleNeutral, "Z" },
            { EWindingSubType.ZigZagLeft_InternallyGroundedNeutral, "Z" },
            { EWindingSubType.ZigZagLeft_Separable, "III" },
            { EWindingSubType.ZigZagRight_AccessibleNeutral, "ZN" },
            { EWindingSubType.ZigZagRight_InaccessibleNeutral, "Z" },
            { EWindingSubType.ZigZagRight_InternallyGroundedNeutral, "Z" },
            { EWindingSubType.ZigZagRight_Separable, "III" },
            { EWindingSubType.Delta_AutotransformerLVLeft, "D" },
            { EWindingSubType.Delta_AutotransformerLVRight, "D" },
            { EWindingSubType.Wye_Autotransformer, "YN" },
            { EWindingSubType.Single_Autotransformer, "I" }
        };

        /// <summary>
        /// Neutral marker added after the winding letter in IECVectorGroup: only the wye and zigzag
        /// subtypes with an accessible neutral, plus Wye_Autotransformer, add "n"; every other
        /// listed subtype adds nothing.
        /// </summary>
        private Dictionary<EWindingSubType, string> IEC_NeutralDefs = new Dictionary<EWindingSubType, string>()
        {
            { EWindingSubType.Undefined, "" },
            { EWindingSubType.Single_Standard, "" },
            { EWindingSubType.Delta_Standard, "" },
            { EWindingSubType.Delta_InaccessibleInternallyGrounded, "" },
            { EWindingSubType.Delta_OneCornerAccessible, "" },
            { EWindingSubType.Delta_Separable, "" },
            { EWindingSubType.Wye_AccessibleNeutral, "n" },
            { EWindingSubType.Wye_InaccessibleNeutral, "" },
            { EWindingSubType.Wye_InternallyGroundedNeutral, "" },
            { EWindingSubType.Wye_Separable, "" },
            { EWindingSubType.ZigZagLeft_AccessibleNeutral, "n" },
            { EWindingSubType.ZigZagLeft_InaccessibleNeutral, "" },
            { EWindingSubType.ZigZagLeft_InternallyGroundedNeutral, "" },
            { EWindingSubType.ZigZagLeft_Separable, "" },
            { EWindingSubType.ZigZagRight_AccessibleNeutral, "n" },
            { EWindingSubType.ZigZagRight_InaccessibleNeutral, "" },
            { EWindingSubType.ZigZagRight_InternallyGroundedNeutral, "" },
            { EWindingSubType.ZigZagRight_Separable, "" },
            { EWindingSubType.Delta_AutotransformerLVLeft, "" },
            { EWindingSubType.Delta_AutotransformerLVRight, "" },
            { EWindingSubType.Wye_Autotransformer, "n" },
            { EWindingSubType.Single_Autotransformer, "" }
        };

        #region Constructors
        /// <summary>
        /// Public parameterless constructor, which XmlSerializer needs to create instances while
        /// reading a file.
        /// </summary>
        public WindingDetails()
        {
        }

        /// <summary>
        /// Constructor for the given winding
        /// </summary>
        public WindingDetails(EWinding eWinding)
        {
            Winding = eWinding;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns if the subtype is separable
        /// </summary>
        public bool IsSeparable()
        {  
            // Only the four separable subtypes return true; every other subtype, Undefined
            // included, gives false.
            switch (WindingSubType)
            {
                case EWindingSubType.Delta_Separable:
                case EWindingSubType.Wye_Separable:
                case EWindingSubType.ZigZagLeft_Separable:
                case EWindingSubType.ZigZagRight_Separable:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns if the subtype are internally grounded
        /// </summary>
        public bool IsGrounded()
        {
            // Includes Delta_InaccessibleInternallyGrounded, which IsInternallyGroundedNeutral
            // leaves out, since that method covers only wye and zigzag.
            switch (WindingSubType)
            {
                case EWindingSubType.Delta_InaccessibleInternallyGrounded:
                case EWindingSubType.Wye_InternallyGroundedNeutral:
                case EWindingSubType.ZigZagLeft_InternallyGroundedNeutral:
                case EWindingSubType.ZigZagRight_InternallyGroundedNeutral:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns if the subtype is wye or zigzag
        /// </summary>
        public bool IsAccessibleNeutralWyeOrZigZag()
        {
            // Also returns true for the wye and zigzag separable subtypes, so HelpDesignator
            // treats a separable wye as "Y"; delta subtypes always give false.
            switch (WindingSubType)
            {
                case EWindingSubType.Wye_AccessibleNeutral:
                case EWindingSubType.Wye_Separable:
                case EWindingSubType.ZigZagLeft_AccessibleNeutral:        
                case EWindingSubType.ZigZagLeft_Separable:
                case EWindingSubType.ZigZagRight_AccessibleNeutral:       
                case EWindingSubType.ZigZagRight_Separable:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns if the subtype is inaccessible wye or zigzag
        /// </summary>
        public bool IsInaccessibleNeutralWyeOrZigZag()
        {
            // Internally grounded neutrals are not counted as inaccessible here, so HelpDesignator
            // gives them an empty designator.
            switch (WindingSubType)
            {
                case EWindingSubType.Wye_InaccessibleNeutral:
                case EWindingSubType.ZigZagLeft_InaccessibleNeutral:
                case EWindingSubType.ZigZagRight_InaccessibleNeutral:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns if the subtype is wye or zigzag and internally grounded
        /// </summary>
        public bool IsInternallyGroundedNeutral()
        {
            // The three wye and zigzag internally grounded subtypes; the delta internally grounded
            // subtype returns false.
            switch (WindingSubType)
            {
                case EWindingSubType.Wye_InternallyGroundedNeutral:
                case EWindingSubType.ZigZagLeft_InternallyGroundedNeutral:
                case EWindingSubType.ZigZagRight_InternallyGroundedNeutral:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Counts forward steps, wrapping from 11 to 0, from the first vector's integer value to
        /// the second's. With values 11 and 1: 11 becomes 0 after one step and 1 after two, so the
        /// result is 2; equal values give 0.
        /// </summary>
        public int VectorDifference(EIECVector eHVWinding_IECVector, EIECVector eLVWinding_IECVector)
        {
            int iDiff = 0;

            // If either vector is Undefined the difference stays 0, so WindingLabel adds no vector
            // number in that case.
            if ((eHVWinding_IECVector != EIECVector.Undefined) && (eLVWinding_IECVector != EIECVector.Undefined))
            {
                int iHVIndex = (int)eHVWinding_IECVector;
                while (iHVIndex != (int)eLVWinding_IECVector)
                {
                    iDiff++;
                    iHVIndex++;
                    if (iHVIndex == 12)
                        iHVIndex = 0;
                }
            }

            return iDiff;
        }

        /// <summary>
        /// Returns the winding designator symbol for the winding type
        /// </summary>
        public string HelpDesignator()
        {
            // Picks the designator from WindingType and, for wye and zigzag, also from the
            // subtype; ScottTee gives "T".
            switch (WindingType)
            {
                case EWindingType.Delta:
                case EWindingType.DeltaAutotransformer:
                    return "D";

                // A wye prefixes "ia" when the neutral is inaccessible, gives "Y" for accessible
                // or separable subtypes, and gives an empty string for internally grounded or
                // mismatched subtypes.
                case EWindingType.Wye:
                    if (IsInaccessibleNeutralWyeOrZigZag())
                        return "iaY";

                    if (IsAccessibleNeutralWyeOrZigZag())
                        return "Y";

                    return string.Empty;

                case EWindingType.ZigZag:
                case EWindingType.ZigZagLeft:
                case EWindingType.ZigZagRight:
                    if (IsInaccessibleNeutralWyeOrZigZag())
                        return "iaZ";

                    if (IsAccessibleNeutralWyeOrZigZag())
                        return "Z";


                    return string.Empty;

                case EWindingType.WyeAutotransformer:
                    return "Y";

                case EWindingType.ScottTee:
                    return "T";

                case EWindingType.Single:
                case EWindingType.SingleAutotransformer:
                    return "1PH";

                case EWindingType.Undefined:
                    return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Return the appropriate bushing count for a given WindingSubType
        /// </summary>
        public int GetBushingCount()
        {
            // Counts depend only on the subtype: 2 for single, 3 for three-terminal delta, wye and
            // zigzag, 1 for a delta with one corner accessible, 6 for separable windings and 4 for
            // accessible neutrals.
            switch (WindingSubType)
            {
                case EWindingSubType.Single_Standard:
                    return 2;

                case EWindingSubType.Delta_Standard:
                case EWindingSubType.Wye_InaccessibleNeutral:
                case EWindingSubType.Wye_InternallyGroundedNeutral:
                case EWindingSubType.ZigZagLeft_InaccessibleNeutral:
                case EWindingSubType.ZigZagLeft_InternallyGroundedNeutral:
                case EWindingSubType.ZigZagRight_InaccessibleNeutral:
                case EWindingSubType.ZigZagRight_InternallyGroundedNeutral:
                    return 3;

                case EWindingSubType.Delta_OneCornerAccessible:
                    return 1;

                case EWindingSubType.Delta_Separable:
                case EWindingSubType.Wye_Separable:
                case EWindingSubType.ZigZagLeft_Separable:
                case EWindingSubType.ZigZagRight_Separable:
                    return 6;

                case EWindingSubType.Wye_AccessibleNeutral:
                case EWindingSubType.ZigZagLeft_AccessibleNeutral:
                case EWindingSubType.ZigZagRight_AccessibleNeutral:
                    return 4;
            } // switch etested subtype

            // Subtypes not listed, such as Undefined, the autotransformer subtypes and
            // Delta_InaccessibleInternallyGrounded, give 0.
            return 0;
        }

        /// <summary>
        /// eWinding only names the winding in the message; the comparison itself uses the two
        /// instances' own Winding fields.
        /// </summary>
        public static bool MergeCriteriaCheck(EWinding eWinding, WindingDetails oMasterWD, WindingDetails oSlaveWD, List<string> cMergeAnalysis)
        {
            bool bOK = true;

            // A side with all five fields Undefined counts as having no data, so it matches
            // anything and no message is added.
            if (oMasterWD.Winding == EWinding.Undefined && oMasterWD.WindingType == EWindingType.Undefined && oMasterWD.WindingSubType == EWindingSubType.Undefined && oMasterWD.IECVector == EIECVector.Undefined && oMasterWD.TerminalRotation == ETerminalRotation.Undefined)
                return bOK; 

            if (oSlaveWD.Winding == EWinding.Undefined && oSlaveWD.WindingType == EWindingType.Undefined && oSlaveWD.WindingSubType == EWindingSubType.Undefined && oSlaveWD.IECVector == EIECVector.Undefined && oSlaveWD.TerminalRotation == ETerminalRotation.Undefined)
                return bOK;

            // A difference in any one of the five fields fails the check, and a single message is
            // added for the whole winding.
            if (oMasterWD.Winding != oSlaveWD.Winding || oMasterWD.WindingType != oSlaveWD.WindingType || oMasterWD.WindingSubType != oSlaveWD.WindingSubType || oMasterWD.IECVector != oSlaveWD.IECVector || oMasterWD.TerminalRotation != oSlaveWD.TerminalRotation)
            {
                // The winding name is turned into display text through Localizer.EnumString before
                // it goes into the localized message.
                cMergeAnalysis.Add(string.Format(SR.Merge_WindingDetailsDontMatch, Dta7DataModelLib.Localizer.EnumString(typeof(EWinding), eWinding)));
                bOK = false;
            }

            return bOK;
        }

        /// <summary>
        /// Writes into oMasterWD; each field goes through Nameplate.Merge, which decides from the
        /// master and slave values which one is kept.
        /// </summary>
        public static void Merge(WindingDetails oMasterWD, WindingDetails oSlaveWD)
        {
            oMasterWD.Winding = Nameplate.Merge(oMasterWD.Winding, oSlaveWD.Winding);
            oMasterWD.WindingType = Nameplate.Merge(oMasterWD.WindingType, oSlaveWD.WindingType);
            oMasterWD.WindingSubType = Nameplate.Merge(oMasterWD.WindingSubType, oSlaveWD.WindingSubType);
            oMasterWD.IECVector = Nameplate.Merge(oMasterWD.IECVector, oSlaveWD.IECVector);
            oMasterWD.TerminalRotation = Nameplate.Merge(oMasterWD.TerminalRotation, oSlaveWD.TerminalRotation);
        }
        #endregion

        /// <summary>
        /// Builds an enum member name from rotation, type letter, neutral marker and vector number,
        /// then parses it. For example Clockwise, Wye, Wye_AccessibleNeutral and a vector with
        /// integer value 0 give "CW_Yn0".
        /// </summary>
        public EIECVectorGroup IECVectorGroup()
        {
            if (TerminalRotation == ETerminalRotation.Undefined)
                return EIECVectorGroup.Undefined;

            // Types missing from IEC_WindingDefs, such as ScottTee, and subtypes missing from
            // IEC_NeutralDefs give Undefined instead of throwing on the indexers below.
            if (!IEC_WindingDefs.ContainsKey(WindingType) || !IEC_NeutralDefs.ContainsKey(WindingSubType))
                return EIECVectorGroup.Undefined;

            // Any defined rotation other than Clockwise is written as "CC".
            string sRotation = TerminalRotation == ETerminalRotation.Clockwise ? "CW" : "CC";

            string sText = string.Format("{0}_{1}{2}{3}", sRotation, IEC_WindingDefs[WindingType], IEC_NeutralDefs[WindingSubType], (int)IECVector);

            EIECVectorGroup eIECVectorGroup = EIECVectorGroup.Undefined;

            // Enum.TryParse without ignoreCase needs an exact, case-sensitive member name; the
            // return value is ignored, so the result is whatever TryParse leaves in
            // eIECVectorGroup.
            Enum.TryParse(sText, out eIECVectorGroup);

            return eIECVectorGroup;
        }

        /// <summary>
        /// Needs the winding, type, vector and rotation all set; if any is Undefined the label is
        /// empty. The HV vector is used only to work out the phase offset for low and tertiary
        /// windings.
        /// </summary>
        public string WindingLabel(EIECVector eHV_IECVector)
        {
            if (Winding == EWinding.Undefined || WindingType == EWindingType.Undefined || IECVector == EIECVector.Undefined || TerminalRotation == ETerminalRotation.Undefined)
                return string.Empty;

            string sIECVector = string.Empty;

            // Only low and tertiary windings get a number, the step count from the HV vector. With
            // HV value 0 and this winding's value 11 the offset is 11, so a Delta_Standard low
            // winding becomes "d11"; an offset of 0 adds nothing.
            if (Winding == EWinding.Low || Winding == EWinding.Tertiary)
            {
                int iVectorDifference = VectorDifference(eHV_IECVector, IECVector);
                if (iVectorDifference != 0)
                    sIECVector = iVectorDifference.ToString();
            }

            // Reads the subtype letters with the indexer, so the subtype must be a key in
            // IEC_WindingDefsNew.
            string sWinding = IEC_WindingDefsNew[WindingSubType];

            // A tertiary delta that is inaccessible and internally grounded is shown as "+d" with
            // no vector number.
            if (Winding == EWinding.Tertiary && WindingSubType == EWindingSubType.Delta_InaccessibleInternallyGrounded)
            {
                sWinding = "+d";
                sIECVector = string.Empty;
            }

            string sLabel = string.Format("{0}{1}", sWinding, sIECVector);

            // Case marks the role: the high winding is upper case ("YN"), every other winding
            // lower case ("yn").
            if (Winding == EWinding.High)
                sLabel = sLabel.ToUpper();
            else
                sLabel = sLabel.ToLower();

            // Added after the case change, so autotransformer subtypes always end in lower-case
            // "a0", e.g. "YNa0" for a high Wye_Autotransformer winding.
            if (WindingSubType == EWindingSubType.Single_Autotransformer || WindingSubType == EWindingSubType.Delta_AutotransformerLVLeft || WindingSubType == EWindingSubType.Delta_AutotransformerLVRight || WindingSubType == EWindingSubType.Wye_Autotransformer)
                sLabel += "a0";

            return sLabel;
        }

        public string QA_Info()
        {
            // Passes the winding's own vector as the HV vector, so a low or tertiary winding gets
            // an offset of 0 and its Symbol shows no vector number.
            return string.Format("Winding=\"{0}\", WindingType=\"{1}\", WindingSubType=\"{2}\", IECVector=\"{3}\", TerminalRotation=\"{4}\", Symbol=\"{5}\"", Dta7DataModelLib.Localizer.EnumString(typeof(EWinding), Winding), Dta7DataModelLib.Localizer.EnumString(typeof(EWindingType), WindingType), Dta7DataModelLib.Localizer.EnumString(typeof(EWindingSubType), WindingSubType), IECVector.ToString(), TerminalRotation.ToString(), WindingLabel(IECVector));
        }
    } // class WindingDetails
}
