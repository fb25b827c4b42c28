/*
 * Holds the labels for current transformer ratio test results. The constructor copies each label
 * from an SR member under the CurrentTransformerObsaroRatioTests prefix, apart from the shared
 * IRAuto and IRMan entries. The potential transformer ratio label sets read most of these same
 * members, so they depend on this set's wording too.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportCurrentTransformerObsaroRatioTestsLabels
    {
        public string TrueCap { get; set; }
        public string Accuracy { get; set; }
        public string WindingID { get; set; }
        public string NPAmps { get; set; }
        public string Tap { get; set; }
        public string KV { get; set; }
        public string Ratio1 { get; set; }
        public string Ratio2 { get; set; }
        public string Ratio3 { get; set; }
        public string MinLim { get; set; }
        public string MaxLim { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }
        /// <summary>
        /// Every property except IRAuto and IRMan takes the member whose suffix equals the property
        /// name. For example, MinLim takes DtaReport_CurrentTransformerObsaroRatioTests_MinLim.
        /// </summary>
        public DtaReportCurrentTransformerObsaroRatioTestsLabels()
        {
            TrueCap = SR.DtaReport_CurrentTransformerObsaroRatioTests_TrueCap;
            Accuracy = SR.DtaReport_CurrentTransformerObsaroRatioTests_Accuracy;
            WindingID = SR.DtaReport_CurrentTransformerObsaroRatioTests_WindingID;
            NPAmps = SR.DtaReport_CurrentTransformerObsaroRatioTests_NPAmps;
            Tap = SR.DtaReport_CurrentTransformerObsaroRatioTests_Tap;
            KV = SR.DtaReport_CurrentTransformerObsaroRatioTests_KV;
            // Ratio1 to Ratio3 are three separate ratio columns, each with its own SR member.
            Ratio1 = SR.DtaReport_CurrentTransformerObsaroRatioTests_Ratio1;
            Ratio2 = SR.DtaReport_CurrentTransformerObsaroRatioTests_Ratio2;
            Ratio3 = SR.DtaReport_CurrentTransformerObsaroRatioTests_Ratio3;
            MinLim = SR.DtaReport_CurrentTransformerObsaroRatioTests_MinLim;
            MaxLim = SR.DtaReport_CurrentTransformerObsaroRatioTests_MaxLim;
            // Shared labels: changing DtaReport_AskFrankLabel or DtaReport_ManualRatingLabel
            // affects every class here that reads them.
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
