/*
 * Holds the nameplate data of a current transformer as an XML-serialized subclass of Nameplate,
 * and takes part in validating and merging two data models. Scalar ratings are XML attributes,
 * while taps, current ratios and the ratio terminal are child elements owned by the nameplate.
 * Merging has two steps. MergeCriteriaCheck compares the values that must agree and collects a
 * message for each mismatch. MergeNameplate then folds the other model's descriptive values into
 * this one through the base Merge helper. InitializeCTNameplate seeds a new nameplate with two
 * default ratios and two named taps.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    public class CurrentTransformerNameplate : Nameplate
    {
        private String m_sType = String.Empty;
        private String m_sStyle = String.Empty;
        /// <summary>
        /// double.MinValue marks a rating as not entered; because it equals the DefaultValue
        /// attribute on the property, the serializer leaves the attribute out until a real value is
        /// set, and an absent attribute reads back as the same marker.
        /// </summary>
        private double m_dWeight = double.MinValue;
        private double m_dkV = double.MinValue;
        private double m_dAmps = double.MinValue;
        private double m_dBIL = double.MinValue;
        private double m_dOilVol = double.MinValue;
        private double m_dImpedance = double.MinValue;
        private double m_dSecOhms = double.MinValue;
        private bool m_bHasTaps;
        /// <summary>
        /// The collections are created here so a new or deserialized nameplate starts with empty
        /// lists rather than null, unless a setter later replaces them.
        /// </summary>
        private List<CTTap> m_cCTaps = new List<CTTap>();
        private List<CurrentRatio> m_cCurrentRatio = new List<CurrentRatio>();
        private CurrentRatioTerminal m_oCurrentRatioTerminal = new CurrentRatioTerminal();
        EWeightUnits m_eWeightUnits;
        EOilVolUnits m_eOilVolUnits;
        EInsulationType m_eInsulationType;

        [XmlAttribute("type")]
        public String Type
        {
            get
            {
                return m_sType;
            }
            set
            {
                m_sType = value;
            }
        }

        /// <summary>
        /// Not serialized; it reads and writes the same m_sType through ValueSubstitution. A stored
        /// "OTHER" therefore reads as the localized not-in-list label, and writing that label
        /// stores "OTHER" again.
        /// </summary>
        [XmlIgnore]
        public String TypeForDisplay
        {
            get
            {
                return ValueSubstitution.GetType(m_sType);
            }
            set
            {
                m_sType = ValueSubstitution.SetType(value);
            }
        }

        [XmlAttribute("weight")]
        [DefaultValue(double.MinValue)]
        public double Weight
        {
            get
            {
                return m_dWeight;
            }
            set
            {
                m_dWeight = value;
            }
        }

        /// <summary>
        /// Enum attributes carry no DefaultValue, so the serializer always writes them, even when
        /// they were never set.
        /// </summary>
        [XmlAttribute("weight-units")]
        public EWeightUnits WeightUnits
        {
            get
            {
                return m_eWeightUnits;
            }
            set
            {
                m_eWeightUnits = value;
            }
        }

        [XmlAttribute("kV")]
        [DefaultValue(double.MinValue)]
        public double kV
        {
            get
            {
                return m_dkV;
            }
            set
            {
                m_dkV = value;
            }
        }

        [XmlAttribute("amps")]
        [DefaultValue(double.MinValue)]
        public double Amps
        {
            get
            {
                return m_dAmps;
            }
            set
            {
                m_dAmps = value;
            }
        }

        [XmlAttribute("BIL")]
        [DefaultValue(double.MinValue)]
        public double BIL
        {
            get
            {
                return m_dBIL;
            }
            set
            {
                m_dBIL = value;
            }
        }

        [XmlAttribute("insulation-type")]
        public EInsulationType InsulationType
        {
            get
            {
                return m_eInsulationType;
            }
            set
            {
                m_eInsulationType = value;
            }
        }

        [XmlAttribute("oil-volume")]
        [DefaultValue(double.MinValue)]
        public double OilVolume
        {
            get
            {
                return m_dOilVol;
            }
            set
            {
                m_dOilVol = value;
            }
        }

        [XmlAttribute("oil-volume-units")]
        public EOilVolUnits OilVolumeUnits
        {
            get
            {
                return m_eOilVolUnits;
            }
            set
            {
                m_eOilVolUnits = value;
            }
        }

        [XmlAttribute("style")]
        public String Style
        {
            get
            {
                return m_sStyle;
            }
            set
            {
                m_sStyle = value;
            }
        }

        [XmlAttribute("impedance")]
        [DefaultValue(double.MinValue)]
        public double Impedance
        {
            get
            {
                return m_dImpedance;
            }
            set
            {
                m_dImpedance = value;
            }
        }

        [XmlAttribute("secondary-resistance-ohms")]
        [DefaultValue(double.MinValue)]
        public double SecondaryOhms
        {
            get
            {
                return m_dSecOhms;
            }
            set
            {
                m_dSecOhms = value;
            }
        }

        /// <summary>
        /// false is both the field default and the declared default, so has-taps appears in the XML
        /// only when it is true.
        /// </summary>
        [XmlAttribute("has-taps")]
        [DefaultValue(false)]
        public bool HasTaps
        {
            get
            {
                return m_bHasTaps;
            }
            set
            {
                m_bHasTaps = value;
            }
        }

        [XmlArray("ct-taps-nameplates")]
        [XmlArrayItem("ct-taps-nameplate")]
        public List<CTTap> CTTaps
        {
            get
            {
                return m_cCTaps;
            }
            set
            {
                m_cCTaps = value;
            }
        }

        [XmlArray("current-ratio-nameplates")]
        [XmlArrayItem("current-ratio-nameplate")]
        public List<CurrentRatio> CurrentRatios
        {
            get
            {
                return m_cCurrentRatio;
            }
            set
            {
                m_cCurrentRatio = value;
            }
        }

        [XmlElement("current-ratio-terminal")]
        public CurrentRatioTerminal CurrentRatiosTerminal
        {
            get
            {
                return m_oCurrentRatioTerminal;
            }
            set
            {
                m_oCurrentRatioTerminal = value;
            }
        }

        /// <summary>
        /// Starts from the base class's list of problems and adds NoType when Type is null, empty
        /// or only whitespace; since Type starts as an empty string, a new nameplate reports NoType
        /// until a type is set.
        /// </summary>
        public override List<ENameplateExceptions> CheckValidNameplate(DataModel oModel)
        {
            List<ENameplateExceptions> cTmpEx = base.CheckValidNameplate(oModel);

            if (string.IsNullOrWhiteSpace(Type))
            {
                cTmpEx.Add(ENameplateExceptions.NoType);
            }

            return cTmpEx;
        }
        public void InitializeCTNameplate()
        {
            for (int i = 0; i < 2; i++)
            {
                // One ratio and one tap are added on each pass, so after the loop both lists have
                // grown by two.
                CurrentRatios.Add(new CurrentRatio());
                CTTaps.Add(new CTTap());

                switch (i)
                {
                    // The indexes 0 and 1 are absolute, so the default names land on the newly
                    // added taps only when CTTaps was empty before the call.
                    case 0: CTTaps[0].Tap = SR.AppCTTapAndRatio_DefaultTap1Name;
                        break;
                    case 1: CTTaps[1].Tap = SR.AppCTTapAndRatio_DefaultTap2Name;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns false if any required value differs; every check still runs after a failure, so
        /// cMergeAnalysis ends up listing each mismatch, not just the first.
        /// </summary>
        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            bool bRetVal = true;

            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis)) bRetVal = false;

            // The cast throws InvalidCastException if the other model holds a different nameplate
            // type, so both models must carry current transformer nameplates.
            CurrentTransformerNameplate oNP = (CurrentTransformerNameplate)oModel2.Nameplate;
            // Doubles are compared exactly, so 100 and 100.0000001 differ, while two unset values
            // both hold double.MinValue and count as equal.
            if (Amps != oNP.Amps)
            {
                cMergeAnalysis.Add(String.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_Amps));
                bRetVal = false;
            }
            if (kV != oNP.kV)
            {
                cMergeAnalysis.Add(String.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_kV));
                bRetVal = false;
            }
            if (Impedance != oNP.Impedance)
            {
                cMergeAnalysis.Add(String.Format(SR.Merge_NameplateValuesDontMatch, SR.Merge_Impedance));
                bRetVal = false;
            }
            if (InsulationType != oNP.InsulationType)
            {
                cMergeAnalysis.Add(String.Format(SR.Merge_NameplateValuesDontMatch, SR.Merge_InsulationType));
                bRetVal = false;
            }
            if (HasTaps != oNP.HasTaps)
            {
                cMergeAnalysis.Add(SR.Merge_CT_HasTaps);
                bRetVal = false;
            }
            // Taps, terminal and ratios are compared by static helpers on their own types, each
            // adding its own messages to the shared list.
            if (!CTTap.MergeCriteriaCheck(CTTaps, oNP.CTTaps, cMergeAnalysis)) bRetVal = false;
            if (!CurrentRatioTerminal.MergeCriteriaCheck(CurrentRatiosTerminal, oNP.CurrentRatiosTerminal, cMergeAnalysis)) bRetVal = false;
            if (!CurrentRatio.MergeCriteriaCheck(CurrentRatios, oNP.CurrentRatios, cMergeAnalysis)) bRetVal = false;

            return bRetVal;
        }

        /// <summary>
        /// Amps, kV, Impedance, InsulationType, HasTaps and the tap and ratio collections are not
        /// touched here; MergeCriteriaCheck requires those to be equal, and calling this without a
        /// passing check leaves them as they are on this side.
        /// </summary>
        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            base.MergeNameplate(oModel2, cGuidFixup);

            CurrentTransformerNameplate oNP2 = (CurrentTransformerNameplate)oModel2.Nameplate;
            Type = Merge(Type, oNP2.Type);
            Weight = Merge(Weight, oNP2.Weight);
            WeightUnits = Merge(WeightUnits, oNP2.WeightUnits);
            BIL = Merge(BIL, oNP2.BIL);
            OilVolume = Merge(OilVolume, oNP2.OilVolume);
            OilVolumeUnits = Merge(OilVolumeUnits, oNP2.OilVolumeUnits);
            Style = Merge(Style, oNP2.Style);
            SecondaryOhms = Merge(SecondaryOhms, oNP2.SecondaryOhms);
        }
    }
}
