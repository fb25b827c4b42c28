/*
 * Holds the column labels for coupling capacitor overall tests. Most labels come from SR members
 * under the CouplingCapacitorOverallTests prefix. The measured power-factor heading instead comes
 * from DtaReportProvider.LossFactorDisplay.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportCouplingCapacitorOverallTestsLabels
    {
        public string Measure { get; set; }
        public string Insulation { get; set; }
        public string Porc { get; set; }
        public string TestKV { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string PFMeas { get; set; }
        public string CapPF { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportCouplingCapacitorOverallTestsLabels()
        {
            Measure = SR.DtaReport_CouplingCapacitorOverallTests_Measure;
            Insulation = SR.DtaReport_CouplingCapacitorOverallTests_Insulation;
            Porc = SR.DtaReport_CouplingCapacitorOverallTests_Porc;
            TestKV = SR.DtaReport_CouplingCapacitorOverallTests_TestKV;
            MA = SR.DtaReport_CouplingCapacitorOverallTests_MA;
            Watts = SR.DtaReport_CouplingCapacitorOverallTests_Watts;
            // Only the "MEAS" heading is requested. This set has no corrected power-factor column,
            // unlike the capacitor bank and current transformer overall labels.
            PFMeas = DtaReportProvider.LossFactorDisplay("MEAS"); 
            CapPF = SR.DtaReport_CouplingCapacitorOverallTests_CapPF;
            // These two labels read members shared across many label classes here, so edits to
            // them are not local to this table.
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
