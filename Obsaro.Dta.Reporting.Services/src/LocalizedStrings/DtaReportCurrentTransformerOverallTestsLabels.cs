/*
 * Holds the column labels for current transformer overall test results. The constructor copies
 * most labels from SR members under the CurrentTransformerOverallTests prefix. Both power-factor
 * headings come from DtaReportProvider.LossFactorDisplay instead.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportCurrentTransformerOverallTestsLabels
    {
        public string High { get; set; }
        public string Low { get; set; }
        public string TestKV { get; set; }
        public string CorrFactor { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string PFMeas { get; set; }
        public string PFCorr { get; set; }
        public string CapPF { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }
        public DtaReportCurrentTransformerOverallTestsLabels()
        {
            High = SR.DtaReport_CurrentTransformerOverallTests_High;
            Low = SR.DtaReport_CurrentTransformerOverallTests_Low;
            TestKV = SR.DtaReport_CurrentTransformerOverallTests_TestKV;
            CorrFactor = SR.DtaReport_CurrentTransformerOverallTests_CorrFactor;
            MA = SR.DtaReport_CurrentTransformerOverallTests_MA;
            Watts = SR.DtaReport_CurrentTransformerOverallTests_Watts;
            // PFMeas and PFCorr use the same two calls as the capacitor bank overall labels, so
            // both tables always show the same loss-factor headings.
            PFMeas = DtaReportProvider.LossFactorDisplay("MEAS");
            PFCorr = DtaReportProvider.LossFactorDisplay("CORR");
            CapPF = SR.DtaReport_CurrentTransformerOverallTests_CapPF;
            // Shared members again; editing them changes these labels in every table that uses
            // them.
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
