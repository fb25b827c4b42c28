/*
 * Supplies thirteen header strings for an oil circuit breaker overall tests table, set once by the
 * constructor. Ten come from the DtaReport_OilCircuitBreakerOverallTests group. PFCorr is produced
 * by DtaReportProvider.LossFactorDisplay. IRAuto and IRMan use report-wide keys shared with the
 * other overall test label classes.
 */
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportOilCircuitBreakerOverallTestsLabels
    {
        public string Energize { get; set; }
        public string BusFt { get; set; }
        public string Ins { get; set; }
        public string Ph { get; set; }
        public string TestKV { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string PFCorr { get; set; }
        public string CorrFctr { get; set; }
        public string CapPF { get; set; }
        public string TLI { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }
        public DtaReportOilCircuitBreakerOverallTestsLabels()
        {
            Energize = SR.DtaReport_OilCircuitBreakerOverallTests_Energize;
            BusFt = SR.DtaReport_OilCircuitBreakerOverallTests_BusFt;
            Ins = SR.DtaReport_OilCircuitBreakerOverallTests_Ins;
            Ph = SR.DtaReport_OilCircuitBreakerOverallTests_Ph;
            TestKV = SR.DtaReport_OilCircuitBreakerOverallTests_TestKV;
            MA = SR.DtaReport_OilCircuitBreakerOverallTests_MA;
            Watts = SR.DtaReport_OilCircuitBreakerOverallTests_Watts;
            // This is not a resource lookup: the text is whatever LossFactorDisplay returns for
            // "CORR", so it follows that method rather than this group's entries.
            PFCorr = DtaReportProvider.LossFactorDisplay("CORR");
            CorrFctr = SR.DtaReport_OilCircuitBreakerOverallTests_CorrFctr;
            CapPF = SR.DtaReport_OilCircuitBreakerOverallTests_CapPF;
            TLI = SR.DtaReport_OilCircuitBreakerOverallTests_TLI;
            // These two keys are shared, so their text matches FrankRating and ManualRating in
            // DtaReportRecloserOverallTestLabels.
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
