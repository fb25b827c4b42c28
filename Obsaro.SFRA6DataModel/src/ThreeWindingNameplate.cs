using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Three winding transformer test object nameplate data
    /// </summary>
    public class ThreeWindingNameplate : TransformerNameplate
    {
        /// <summary>Gets or sets the Nominal HV rating for the Transformer Nameplate.</summary>
        [XmlAttribute("kV-0")]
        [System.ComponentModel.DefaultValue(Double.MinValue)]
        public override double KV0
        {
            // Rounding to two decimals on every set, load included, keeps the merge check's exact
            // != comparison from failing on noise such as 66.0000001 against 66.
            get { return m_dKV0; }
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
            // The tertiary rating is always part of the merge check for this type, unlike on the
            // autotransformer.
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

        /// <summary>
        /// Checks whether the nameplate of the other model can be merged with this one
        /// </summary>
        /// <param name="oModel2">The model2.</param>
        /// <param name="cMergeAnalysis">The merge analysis.</param>
        /// <returns></returns>
        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            bool bResult = true;

            // The base result is recorded and checking goes on, so all mismatches are reported
            // together.
            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
                bResult = false;

            // The cast requires the other model to have a three-winding nameplate; any other
            // nameplate type throws InvalidCastException.
            ThreeWindingNameplate oNameplate2 = (ThreeWindingNameplate)oModel2.Nameplate;
            // Unset ratings are all Double.MinValue and compare as equal; a rating set on only one
            // side blocks the merge.
            if (KV0 != oNameplate2.KV0 || KV1 != oNameplate2.KV1 || KV2 != oNameplate2.KV2)
            {
                cMergeAnalysis.Add(String.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_Rated_kV));
                bResult = false;
            }

            // Unlike the autotransformer, both reactance lists are always checked here, whatever
            // the apparatus type.
            if (!LReactanceNameplate.MergeCriteriaCheck(LReactanceHTNameplate,
                    oNameplate2.LReactanceHTNameplate, TapChangerNameplateList,
                    oNameplate2.TapChangerNameplateList, cMergeAnalysis))
                bResult = false;

            if (!LReactanceNameplate.MergeCriteriaCheck(LReactanceLTNameplate,
                    oNameplate2.LReactanceLTNameplate, TapChangerNameplateList,
                    oNameplate2.TapChangerNameplateList, cMergeAnalysis))
                bResult = false;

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
            // The base merge runs first and fills the same cGuidFixup list the reactance merges
            // add to.
            base.MergeNameplate(oModel2, cGuidFixup);

            ThreeWindingNameplate oNameplate2 = (ThreeWindingNameplate)oModel2.Nameplate;

            // Each reactance list is merged with both tap changer lists so the entries stay tied
            // to their tap positions.
            LReactanceNameplate.Merge(LReactanceHTNameplate, oNameplate2.LReactanceHTNameplate,
                TapChangerNameplateList, oNameplate2.TapChangerNameplateList, cGuidFixup);

            LReactanceNameplate.Merge(LReactanceLTNameplate, oNameplate2.LReactanceLTNameplate,
                TapChangerNameplateList, oNameplate2.TapChangerNameplateList, cGuidFixup);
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
            // All three windings are always configured here; the apparatus type is never used.
            ConfigureWindingDetails(TVWindingDetails, TransformerNameplate.GetTVConfiguration(eConfiguration));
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

        #endregion // ATTRIBUTES
    }
}
