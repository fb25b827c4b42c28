/*
 * Holds column labels for capacitor bank overall test results. Most labels are copied from SR
 * members in the constructor. The measured and corrected power-factor headings are the exception:
 * they come from DtaReportProvider.LossFactorDisplay, so those two follow that method's output
 * rather than a fixed SR entry.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportCapacitorBankOverallTests
    {
        public string Num { get; set; }
        public string Nameplate { get; set; }
        public string CorrFctr { get; set; }
        public string MaxVolt { get; set; }
        public string TestkV { get; set; }
        public string mA { get; set; }
        public string Watts { get; set; }
        public string PFMeas { get; set; }
        public string PFCorr { get; set; }
        public string CapInd { get; set; }
        public string DeltaCap { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }
        public string Phase { get; set; }
        public string Connection { get; set; }

        public DtaReportCapacitorBankOverallTests()
        {
            Num = SR.DtaReport_CapacitorBankOverallTests_Num;
            Nameplate = SR.DtaReport_CapacitorBankOverallTests_Nameplate;
            CorrFctr = SR.DtaReport_CapacitorBankOverallTests_CorrFctr;
            MaxVolt = SR.DtaReport_CapacitorBankOverallTests_MaxVolt;
            TestkV = SR.DtaReport_CapacitorBankOverallTests_TestkV;
            mA = SR.DtaReport_CapacitorBankOverallTests_mA;
            Watts = SR.DtaReport_CapacitorBankOverallTests_Watts;
            // The argument "MEAS" or "CORR" selects which loss-factor heading text is returned.
            // Other label classes here make the same calls, so a change to that method alters all
            // of them together.
            PFMeas = DtaReportProvider.LossFactorDisplay("MEAS");
            PFCorr = DtaReportProvider.LossFactorDisplay("CORR");
            CapInd = SR.DtaReport_CapacitorBankOverallTests_CapInd;
            DeltaCap = SR.DtaReport_CapacitorBankOverallTests_DeltaCap;
            // IRAuto and IRMan read the shared members DtaReport_AskFrankLabel and
            // DtaReport_ManualRatingLabel, which most other label classes here also use. Editing
            // those strings changes every table that shows them.
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
            Phase = SR.DtaReport_CapacitorBankOverallTests_Phase;
            // Connection is read from the _Config member, because there is no _Connection suffix
            // for this property.
            Connection = SR.DtaReport_CapacitorBankOverallTests_Config;
        }
    }
}
