/*
 * Provides ten labels for a general overall tests table, filled once when the object is built.
 * Seven come from the DtaReport_OverallTests group. PFCorr and the IRAuto and IRMan pair do not.
 */
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportOverallTestsLabels
    {
        public string UnattachedBushingCalc { get; set; }
        public string Insulation { get; set; }
        public string TestKV { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string PFCorr { get; set; }
        public string CorrFctr { get; set; }
        public string CapPF { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }
        public DtaReportOverallTestsLabels()
        {
            UnattachedBushingCalc = SR.DtaReport_OverallTests_UnattachedBushingCalc;
            Insulation = SR.DtaReport_OverallTests_Insulation;
            TestKV = SR.DtaReport_OverallTests_TestKV;
            MA = SR.DtaReport_OverallTests_MA;
            Watts = SR.DtaReport_OverallTests_Watts;
            // Computed by DtaReportProvider.LossFactorDisplay("CORR"), as in the other overall
            // test label classes, so a change to that method alters this heading too.
            PFCorr = DtaReportProvider.LossFactorDisplay("CORR");
            CorrFctr = SR.DtaReport_OverallTests_CorrFctr;
            CapPF = SR.DtaReport_OverallTests_CapPF;
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
