/*
 * Holds the column labels for diagnostic test results. Most labels are copied from SR members
 * under the DiagnosticTests prefix. The corrected power-factor heading instead comes from
 * DtaReportProvider.LossFactorDisplay.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportDiagnosticTestsLabels
    {
        public string SpecimenAndConnection { get; set; }
        public string TestMode { get; set; }
        public string TestKV { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string PFCorr { get; set; }
        public string CorrFctr { get; set; }
        public string CapPF { get; set; }
        public string IRMan { get; set; }
        public DtaReportDiagnosticTestsLabels()
        {
            SpecimenAndConnection = SR.DtaReport_DiagnosticTests_SpecimenAndConnection;
            TestMode = SR.DtaReport_DiagnosticTests_TestMode;
            TestKV = SR.DtaReport_DiagnosticTests_TestKV;
            MA = SR.DtaReport_DiagnosticTests_MA;
            Watts = SR.DtaReport_DiagnosticTests_Watts;
            // Only the corrected heading is requested; this set has no measured power-factor
            // column.
            PFCorr = DtaReportProvider.LossFactorDisplay("CORR");
            CorrFctr = SR.DtaReport_DiagnosticTests_CorrFctr;
            CapPF = SR.DtaReport_DiagnosticTests_CapPF;
            // IRMan reads the shared manual rating member; there is no IRAuto label here.
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
