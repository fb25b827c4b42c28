/*
 * Holds fifteen caption strings filled in the constructor. Twelve come from SR properties prefixed
 * DtaReport_ExcitingCurrentTests_, and three come from SR properties shared with other label
 * classes.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportExcitingCurrentTestsLabels
    {
        public string DetcLtc { get; set; }
        public string TestKV { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string X { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }
        public string Manufacturer { get; set; }
        public string Type { get; set; }
        public string Steps { get; set; }
        public string Boost { get; set; }
        public string Buck { get; set; }
        public string PositionFound { get; set; }
        public string PositionLeft { get; set; }
        public string OilVolume { get; set; }

        public DtaReportExcitingCurrentTestsLabels()
        {
            // DetcLtc reads SR.DtaReport_DETCLTC, which the ratio-test labels also use. The
            // leakage-reactance labels read SR.DtaReport_TapChangerHeading for their DETCLTC
            // member instead.
            DetcLtc = SR.DtaReport_DETCLTC;
            TestKV = SR.DtaReport_ExcitingCurrentTests_TestKV;
            MA = SR.DtaReport_ExcitingCurrentTests_MA;
            Watts = SR.DtaReport_ExcitingCurrentTests_Watts;
            X = SR.DtaReport_ExcitingCurrentTests_X;
            // IRAuto and IRMan take the shared SR.DtaReport_AskFrankLabel and
            // SR.DtaReport_ManualRatingLabel, so their text matches the same columns in the other
            // label classes.
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
            Manufacturer = SR.DtaReport_ExcitingCurrentTests_Manufacturer;
            Type = SR.DtaReport_ExcitingCurrentTests_Type;
            Steps = SR.DtaReport_ExcitingCurrentTests_Steps;
            Boost = SR.DtaReport_ExcitingCurrentTests_Boost;
            Buck = SR.DtaReport_ExcitingCurrentTests_Buck;
            PositionFound = SR.DtaReport_ExcitingCurrentTests_PositionFound;
            PositionLeft = SR.DtaReport_ExcitingCurrentTests_PositionLeft;
            OilVolume = SR.DtaReport_ExcitingCurrentTests_OilVolume;
        }
    }
}
