/*
 * Holds fourteen caption strings filled in the constructor. Eleven come from SR properties
 * prefixed DtaReport_ObsaroRatioTests_ and named like the member, and three come from SR
 * properties shared with other label classes.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportObsaroRatioTestsLabels
    {
        public string TrueCap { get; set; }
        public string HVWinding { get; set; }
        public string LVWinding { get; set; }
        public string Connections { get; set; }
        public string DetcLtc { get; set; }
        public string NPVolt { get; set; }
        public string Cal { get; set; }
        public string Ratio1 { get; set; }
        public string Ratio2 { get; set; }
        public string Ratio3 { get; set; }
        public string MinLim { get; set; }
        public string MaxLim { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportObsaroRatioTestsLabels()
        {
            TrueCap = SR.DtaReport_ObsaroRatioTests_TrueCap;
            HVWinding = SR.DtaReport_ObsaroRatioTests_HVWinding;
            LVWinding = SR.DtaReport_ObsaroRatioTests_LVWinding;
            Connections = SR.DtaReport_ObsaroRatioTests_Connections;
            // DetcLtc reads SR.DtaReport_DETCLTC, the same property the exciting-current labels
            // use, so both tables show one heading.
            DetcLtc = SR.DtaReport_DETCLTC;
            NPVolt = SR.DtaReport_ObsaroRatioTests_NPVolt;
            Cal = SR.DtaReport_ObsaroRatioTests_Cal;
            // Ratio1 to Ratio3 each have their own SR entry, so the three captions can be worded
            // separately.
            Ratio1 = SR.DtaReport_ObsaroRatioTests_Ratio1;
            Ratio2 = SR.DtaReport_ObsaroRatioTests_Ratio2;
            Ratio3 = SR.DtaReport_ObsaroRatioTests_Ratio3;
            MinLim = SR.DtaReport_ObsaroRatioTests_MinLim;
            MaxLim = SR.DtaReport_ObsaroRatioTests_MaxLim;
            // IRAuto and IRMan use the shared SR.DtaReport_AskFrankLabel and
            // SR.DtaReport_ManualRatingLabel, so changing either SR text also changes the matching
            // caption in every other label class that reads it.
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
