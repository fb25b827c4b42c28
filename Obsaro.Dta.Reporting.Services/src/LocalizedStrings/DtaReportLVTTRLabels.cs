/*
 * Holds the column labels for an LVTTR ratio report. Labels come from LVTTRReport_ SR members in
 * the constructor, except DetcLtc and the two shared rating labels.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportLVTTRLabels
    {
        public string DetcLtc { get; set; }
        public string Hv { get; set; }
        public string Lv { get; set; }
        public string Ratio { get; set; }
        public string TestV { get; set; }
        public string Phase { get; set; }
        public string Delta { get; set; }
        public string Angle { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportLVTTRLabels()
        {
            // DetcLtc reads the general DtaReport_DETCLTC member rather than one under the
            // LVTTRReport prefix. Other code reading that member will show the same text.
            DetcLtc = SR.DtaReport_DETCLTC;
            Hv = SR.DtaReport_LVTTRReport_Hv;
            Lv = SR.DtaReport_LVTTRReport_Lv;
            Ratio = SR.DtaReport_LVTTRReport_Ratio;
            TestV = SR.DtaReport_LVTTRReport_TestV;
            Phase = SR.DtaReport_LVTTRReport_Phase;
            Delta = SR.DtaReport_LVTTRReport_Delta;
            Angle = SR.DtaReport_LVTTRReport_Angle;
            // Shared labels; edits to these members affect many tables.
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
