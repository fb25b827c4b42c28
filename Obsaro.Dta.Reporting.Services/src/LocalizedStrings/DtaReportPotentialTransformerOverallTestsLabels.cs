/*
 * Carries thirteen labels for a potential transformer overall tests table, set once by the
 * constructor. Unlike DtaReportMiscellaneousOverallTestsLabels, which reads PFMeas from SR, both
 * PFMeas and PFCorr here are produced by DtaReportProvider.LossFactorDisplay, with "MEAS" and
 * "CORR" respectively. Nine others come from the DtaReport_PotentialTransformerOverallTests group,
 * and the last two come from shared keys.
 */
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportPotentialTransformerOverallTestsLabels
    {
        public string High { get; set; }
        public string Ground { get; set; }
        public string Low { get; set; }
        public string TestKV { get; set; }
        public string CorrFr { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string PFMeas { get; set; }
        public string PFCorr { get; set; }
        public string CapPF { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }
        public string Insulation { get; set; }
        public DtaReportPotentialTransformerOverallTestsLabels()
        {
            // Insulation is assigned first although it is declared last. The assignments are
            // independent of one another, so their order does not affect the result.
            Insulation = SR.DtaReport_PotentialTransformerOverallTests_InsulationSystem;
            High = SR.DtaReport_PotentialTransformerOverallTests_High;
            Ground = SR.DtaReport_PotentialTransformerOverallTests_Ground;
            Low = SR.DtaReport_PotentialTransformerOverallTests_Low;
            TestKV = SR.DtaReport_PotentialTransformerOverallTests_TestKV;
            CorrFr = SR.DtaReport_PotentialTransformerOverallTests_CorrFr;
            MA = SR.DtaReport_PotentialTransformerOverallTests_MA;
            Watts = SR.DtaReport_PotentialTransformerOverallTests_Watts;
            PFMeas = DtaReportProvider.LossFactorDisplay("MEAS");
            PFCorr = DtaReportProvider.LossFactorDisplay("CORR");
            CapPF = SR.DtaReport_PotentialTransformerOverallTests_CapPF;
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
