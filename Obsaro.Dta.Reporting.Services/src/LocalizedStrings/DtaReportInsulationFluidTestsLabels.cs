/*
 * Supplies nine caption strings, all set in the constructor. Six come from SR properties prefixed
 * DtaReport_InsulationFluidTests_, two from shared SR labels, and one from a method call.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportInsulationFluidTestsLabels
    {
        public string SampleLocation { get; set; }
        public string DegC { get; set; }
        public string TestKV { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string PFCorr { get; set; }
        public string CorrFctr { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportInsulationFluidTestsLabels()
        {
            SampleLocation = SR.DtaReport_InsulationFluidTests_SampleLocation;
            DegC = SR.DtaReport_InsulationFluidTests_DegC;
            TestKV = SR.DtaReport_InsulationFluidTests_TestKV;
            MA = SR.DtaReport_InsulationFluidTests_MA;
            Watts = SR.DtaReport_InsulationFluidTests_Watts;
            // PFCorr is built by DtaReportProvider.LossFactorDisplay with the argument "CORR", not
            // read from SR, so its text follows that method. The dry-type labels call the same
            // method with "MEAS".
            PFCorr = DtaReportProvider.LossFactorDisplay("CORR");
            CorrFctr = SR.DtaReport_InsulationFluidTests_CorrFctr;
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
