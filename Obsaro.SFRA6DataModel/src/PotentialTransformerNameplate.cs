/*
 * Holds the nameplate data of a potential transformer, serialized as XML attributes, and
 * implements its part of validating and merging two data models. Besides the usual physical data,
 * it records four kV values, a VA rating, and the phase count, winding connection and number of
 * secondaries. MergeCriteriaCheck lists every rated or configuration value that differs between
 * the two models. MergeNameplate then combines the remaining descriptive values through the base
 * Merge helper. HelpConfigToString turns the winding connection into a short label.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
    public class PotentialTransformerNameplate : Nameplate
    {
        private String m_sType = String.Empty;
        private String m_sStyle = String.Empty;
        /// <summary>
        /// Each double starts at double.MinValue, the same value named in its DefaultValue
        /// attribute, so unentered values stay out of the XML and an absent attribute reads back as
        /// double.MinValue.
        /// </summary>
        private double m_dWeight = double.MinValue;
        private double m_dkV0 = double.MinValue;
        private double m_dkV1 = double.MinValue;
        private double m_dkV2 = double.MinValue;
        private double m_dkV3 = double.MinValue;
        private double m_dVa0= double.MinValue;
        private double m_dBIL = double.MinValue;
        private double m_dOilVol = double.MinValue;
        private double m_dImpedance = double.MinValue;
        /// <summary>
        /// These start at the values named in the DefaultValue attributes of Phases and
        /// NumSecondaries, so they are written to XML only after they change.
        /// </summary>
        private ENumPhases m_eNumPhases= ENumPhases.Single;
        private ENumSecondaries m_eNumSecondaries=ENumSecondaries.Two;
        
        private EWeightUnits m_eWeightUnits;
        private EOilVolUnits m_eOilVolUnits;
        private EInsulationType m_eInsulationType;
        private EWindingLine m_eWindingLine;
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
        /// Unserialized view of m_sType that shows the stored OTHER and NONE codes as localized
        /// labels and turns those labels back into codes on write; any other text passes through
        /// unchanged.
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
        /// No DefaultValue is declared for this and the other two physical enums, so the serializer
        /// always writes them.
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

        [XmlAttribute("kV0")]
        [DefaultValue(double.MinValue)]
        public double kV0
        {
            get
            {
                return m_dkV0;
            }
            set
            {
                m_dkV0 = value;
            }
        }

        [XmlAttribute("kV1")]
        [DefaultValue(double.MinValue)]
        public double kV1
        {
            get
            {
                return m_dkV1;
            }
            set
            {
                m_dkV1 = value;
            }
        }

        [XmlAttribute("kV2")]
        [DefaultValue(double.MinValue)]
        public double kV2
        {
            get
            {
                return m_dkV2;
            }
            set
            {
                m_dkV2 = value;
            }
        }

        [XmlAttribute("kV3")]
        [DefaultValue(double.MinValue)]
        public double kV3
        {
            get
            {
                return m_dkV3;
            }
            set
            {
                m_dkV3 = value;
            }
        }

        [XmlAttribute("Va0")]
        [DefaultValue(double.MinValue)]
        public double Va0
        {
            get
            {
                return m_dVa0;
            }
            set
            {
                m_dVa0 = value;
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

        [XmlAttribute("phases")]
        [DefaultValue(ENumPhases.Single)]
        public ENumPhases Phases
        {
            get { return m_eNumPhases; }
            set { m_eNumPhases = value; }
        }
        [XmlAttribute("WindingLine")]
        [DefaultValue(EWindingLine.LineToLine)]
        public EWindingLine WindingLine
        {
            get { return m_eWindingLine; }
            set { m_eWindingLine = value; }
        }

        [XmlAttribute("NumSecondaries")]
        [DefaultValue(ENumSecondaries.Two)]
        public ENumSecondaries NumSecondaries
        {
            get { return m_eNumSecondaries; }
            set { m_eNumSecondaries = value; }
        }

        /// <summary>
        /// Keeps checking after a failure so the caller sees every difference; the cast throws
        /// InvalidCastException unless the other model holds a PotentialTransformerNameplate.
        /// </summary>
        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            bool bRetVal = true;

            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis)) bRetVal = false;

            PotentialTransformerNameplate oNP2 = (PotentialTransformerNameplate)oModel2.Nameplate;
            // The four kV values form one group with one message, so a difference in kV3 alone is
            // reported as a kV mismatch; comparisons are exact, and two unset values are equal
            // because both hold double.MinValue.
            if (kV0 != oNP2.kV0 || kV1 != oNP2.kV1 || kV2 != oNP2.kV2 || kV3 != oNP2.kV3)
            {
                cMergeAnalysis.Add(String.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_kV));
                bRetVal = false;
            }
            if (Va0 != oNP2.Va0)
            {
                cMergeAnalysis.Add(String.Format(SR.Merge_NameplateValuesDontMatch, SR.Merge_VA));
                bRetVal = false;
            }
            if (Impedance != oNP2.Impedance)
            {
                cMergeAnalysis.Add(String.Format(SR.Merge_NameplateValuesDontMatch, SR.Merge_Impedance));
                bRetVal = false;
            }
            if (InsulationType != oNP2.InsulationType)
            {
                cMergeAnalysis.Add(String.Format(SR.Merge_NameplateValuesDontMatch, SR.Merge_InsulationType));
                bRetVal = false;
            }
            // Phases, WindingLine and NumSecondaries are enum settings, so any differing member
            // fails the check.
            if (Phases != oNP2.Phases)
            {
                cMergeAnalysis.Add(String.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_NumPhases));
                bRetVal = false;
            }
            if (WindingLine != oNP2.WindingLine)
            {
                cMergeAnalysis.Add(String.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_NumPhases));
                bRetVal = false;
            }
            if (NumSecondaries != oNP2.NumSecondaries)
            {
                cMergeAnalysis.Add(String.Format(SR.Merge_NameplateValuesDontMatch, SR.Merge_NumSecondaries));
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Only descriptive values are combined; kV, VA, impedance, insulation, phase, winding and
        /// secondary settings keep this side's values, since MergeCriteriaCheck requires them to
        /// match.
        /// </summary>
        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            base.MergeNameplate(oModel2, cGuidFixup);

            PotentialTransformerNameplate oNP2 = (PotentialTransformerNameplate)oModel2.Nameplate;
            Type = Merge(Type, oNP2.Type);
            Weight = Merge(Weight, oNP2.Weight);
            WeightUnits = Merge(WeightUnits, oNP2.WeightUnits);
            BIL = Merge(BIL, oNP2.BIL);
            OilVolume = Merge(OilVolume, oNP2.OilVolume);
            OilVolumeUnits = Merge(OilVolumeUnits, oNP2.OilVolumeUnits);
            Style = Merge(Style, oNP2.Style);
        }

        /// <summary>
        /// LineToLine gives "L-L" and LineToNeutral gives "L-G"; any other WindingLine value yields
        /// an empty string.
        /// </summary>
        public override String HelpConfigToString()
        {
            String strRetVal = "";
            switch (WindingLine)
            {
                case EWindingLine.LineToLine:
                    strRetVal = "L-L";
                    break;
                case EWindingLine.LineToNeutral:
                    strRetVal = "L-G";
                    break;
                default:
                    break;
            }
            return strRetVal;
        }
    }
}
