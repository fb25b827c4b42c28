using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Autotransformer test object nameplate data
    /// </summary>
    public class AutoTransformerNameplate : TransformerNameplate
    {

        /// <summary>Gets or sets the Nominal HV rating for the Transformer Nameplate.</summary>
        [XmlAttribute("kV-0")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public override double KV0
        {
            // Double.MinValue doubles as the "not entered" marker; because it equals the
            // DefaultValue attribute, an unset rating is left out of the XML attribute list.
            get { return m_dKV0; }
            // Rounding to two decimals on every set, XML load included, is what lets the merge
            // check compare ratings with != instead of a tolerance; for example 13.8049 is stored
            // as 13.8 and then matches 13.8.
            set { m_dKV0 = RoundedDouble(value, 2); }
        }

        /// <summary>Gets or sets the Nominal LV rating for the Transformer Nameplate.</summary>
        [XmlAttribute("kV-1")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public override double KV1
        {
            get { return m_dKV1; }
            set { m_dKV1 = RoundedDouble(value, 2); }
        }

        /// <summary>Gets or sets the Nominal TV rating for the Transformer Nameplate.</summary>
        [XmlAttribute("kV-2")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public override double KV2
        {
            get { return m_dKV2; }
            set { m_dKV2 = RoundedDouble(value, 2); }
        }

        /// <summary>Gets or sets the HT leakage reactance nameplates.</summary>
        [XmlArray("leakage-reactance-HT-nameplates")]
        [XmlArrayItem("leakage-reactance-HT-nameplate")]
        public override List<LReactanceNameplate> LReactanceHTNameplate
        {
            get { return m_cLRHTNameplate; }
            set { m_cLRHTNameplate = value; }
        }

        /// <summary>Gets or sets the LT leakage reactance nameplates.</summary>
        [XmlArray("leakage-reactance-LT-nameplates")]
        [XmlArrayItem("leakage-reactance-LT-nameplate")]
        public override List<LReactanceNameplate> LReactanceLTNameplate
        {
            get { return m_cLRLTNameplate; }
            set { m_cLRLTNameplate = value; }
        }

        /// <summary> Gets or Sets a reference to the PhysicalLayout</summary>
        [XmlElement("physical-layout")]
        public override PhysicalLayout PhysicalLayout
        {
            get { return m_oPhysicalLayout; }
            set { m_oPhysicalLayout = value; }
        }

        /// <summary>
        /// Checks whether the nameplate of the other model can be merged with this one
        /// </summary>
        /// <param name="oModel2">The model2.</param>
        /// <param name="cMergeAnalysis">The merge analysis.</param>
        /// <returns></returns>
        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            bool bResult = true;

            // The base result is recorded and the checks go on, so every mismatch is added to
            // cMergeAnalysis rather than only the first one.
            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
                bResult = false;

            // The direct cast assumes the other model holds an autotransformer nameplate; any
            // other nameplate type throws InvalidCastException.
            AutoTransformerNameplate oNameplate2 = (AutoTransformerNameplate)oModel2.Nameplate;
            // Two unset ratings are both Double.MinValue and count as equal, while one set against
            // one unset counts as a mismatch.
            if (KV0 != oNameplate2.KV0 || KV1 != oNameplate2.KV1 || KV2 != oNameplate2.KV2)
            {
                cMergeAnalysis.Add(String.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_Rated_kV));
                bResult = false;
            }

            // The leakage reactance lists are compared only when the other model's apparatus is a
            // plain transformer, the same condition MergeNameplate uses to merge them.
            if (oModel2.ApparatusType == EApparatus.TwoWindingTransformer)
            {
                // Each side's tap changer list goes in with its reactance list, so the reactance
                // entries are checked against their own tap positions.
                if (!LReactanceNameplate.MergeCriteriaCheck(LReactanceHTNameplate,
                        oNameplate2.LReactanceHTNameplate, TapChangerNameplateList,
                        oNameplate2.TapChangerNameplateList, cMergeAnalysis))
                    bResult = false;

                if (!LReactanceNameplate.MergeCriteriaCheck(LReactanceLTNameplate,
                        oNameplate2.LReactanceLTNameplate, TapChangerNameplateList,
                        oNameplate2.TapChangerNameplateList, cMergeAnalysis))
                    bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Performs the merge with the GUID
        /// </summary>
        /// <param name="oModel2">The model2.</param>
        /// <param name="cGuidFixup">The c unique identifier fixup.</param>
        /// <returns></returns>
        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            // The base merge runs before the reactance lists are merged and adds to the same
            // cGuidFixup list.
            base.MergeNameplate(oModel2, cGuidFixup);
            AutoTransformerNameplate oNameplate2 = (AutoTransformerNameplate)oModel2.Nameplate;

            // The condition here must match the one in MergeCriteriaCheck; otherwise lists that
            // were never checked would be merged.
            if (oModel2.ApparatusType == EApparatus.TwoWindingTransformer)
            {
                LReactanceNameplate.Merge(LReactanceHTNameplate, oNameplate2.LReactanceHTNameplate,
                    TapChangerNameplateList, oNameplate2.TapChangerNameplateList, cGuidFixup);

                LReactanceNameplate.Merge(LReactanceLTNameplate, oNameplate2.LReactanceLTNameplate,
                    TapChangerNameplateList, oNameplate2.TapChangerNameplateList, cGuidFixup);
            }
        }

        /// <summary>
        /// Set the winding configuration
        /// </summary>
        /// <param name="eApparatusType">Type of the apparatus.</param>
        /// <param name="eConfiguration">The e configuration.</param>
        public override void SetWindingConfiguration(EApparatus eApparatusType, EConfiguration eConfiguration)
        {
            ConfigureWindingDetails(HVWindingDetails, TransformerNameplate.GetHVConfiguration(eConfiguration));
            ConfigureWindingDetails(LVWindingDetails, TransformerNameplate.GetLVConfiguration(eConfiguration));

            // Only the autotransformer with tertiary keeps a tertiary winding; for the other
            // type the tertiary is set to Undefined and its details stay unchanged.
            if (eApparatusType == EApparatus.AutotransformerWithTertiary)
                ConfigureWindingDetails(TVWindingDetails, TransformerNameplate.GetTVConfiguration(eConfiguration));
            else
                TertiaryWinding = EWindingConfiguration.Undefined;
        }

        /// <summary>
        /// Converts a generic winding type into the autotransformer form for HV and LV, and into
        /// the standard form for the tertiary.
        /// </summary>
        public override void ConfigureWindingDetails(WindingDetails oWindingDetails, EWindingType eNewWindingType)
        {
            // When the type does not change, the existing subtype, terminal rotation and IEC
            // vector are kept, so calling this again does not clear what the user entered.
            if (oWindingDetails.WindingType != eNewWindingType)
            {
                EWindingType eType = eNewWindingType;
                EWindingSubType eSubType = EWindingSubType.Undefined;
                ETerminalRotation eTerminalRotation = ETerminalRotation.Undefined;

                switch (oWindingDetails.Winding)
                {
                    case EWinding.High:
                    case EWinding.Low:
                        // A delta HV or LV winding gets the autotransformer type but no subtype;
                        // the subtype stays Undefined.
                        if (eNewWindingType == EWindingType.Delta)
                            eType = EWindingType.DeltaAutotransformer;
                        else if (eNewWindingType == EWindingType.Wye)
                        {
                            eType = EWindingType.WyeAutotransformer;
                            eSubType = EWindingSubType.Wye_Autotransformer;
                        }
                        else if (eNewWindingType == EWindingType.Single)
                        {
                            eType = EWindingType.SingleAutotransformer;
                            eSubType = EWindingSubType.Single_Autotransformer;
                        }
                        break;
                    // The tertiary is not part of the shared autotransformer winding, so it gets
                    // the ordinary winding types and their standard subtypes.
                    case EWinding.Tertiary:
                        if (eNewWindingType == EWindingType.Delta)
                        {
                            eType = EWindingType.Delta;
                            eSubType = EWindingSubType.Delta_Standard;
                        }
                        else if (eNewWindingType == EWindingType.Wye)
                        {
                            eType = EWindingType.Wye;
                            eSubType = EWindingSubType.Wye_AccessibleNeutral;
                        }
                        else if (eNewWindingType == EWindingType.Single)
                        {
                            eType = EWindingType.Single;
                            eSubType = EWindingSubType.Single_Standard;
                        }

                        break;
                }

                // Any type not listed, or a winding value the switch does not handle, is stored
                // unchanged with the subtype Undefined.
                oWindingDetails.WindingType = eType;
                oWindingDetails.WindingSubType = eSubType;
                // A change of type always resets the rotation and vector, because values chosen
                // for the old type may not fit the new one.
                oWindingDetails.TerminalRotation = eTerminalRotation;
                oWindingDetails.IECVector = EIECVector.Undefined;
            }
        }

        #region ATTRIBUTES

        /// <summary>
        /// Nominal KV0 rating of Transformer Nameplate
        /// </summary>
        private double m_dKV0 = Double.MinValue;


        /// <summary>
        /// Nominal KV1 rating of Transformer Nameplate
        /// </summary>
        private double m_dKV1 = Double.MinValue;

        /// <summary>
        /// Nominal KV2 rating of Transformer Nameplate
        /// </summary>
        private double m_dKV2 = Double.MinValue;

        /// <summary>Collection of HT leakage reactance nameplates.</summary>
        private List<LReactanceNameplate> m_cLRHTNameplate = new List<LReactanceNameplate>();

        /// <summary>Collection of LT leakage reactance nameplates.</summary>
        private List<LReactanceNameplate> m_cLRLTNameplate = new List<LReactanceNameplate>();

        // Winding Details and Wiring Diagram
        private PhysicalLayout m_oPhysicalLayout = new PhysicalLayout();

        #endregion // ATTRIBUTES
    }
}
