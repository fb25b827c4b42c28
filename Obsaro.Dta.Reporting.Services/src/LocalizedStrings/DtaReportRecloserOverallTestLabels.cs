/*
 * Gathers fourteen labels for a recloser overall test table, set once when an instance is made.
 * Most of its keys use a DtaReport_Recloser prefix rather than a group name, and none of its
 * values is computed. PF is read from SR, not from DtaReportProvider.LossFactorDisplay as the
 * PFCorr labels of the other overall test classes are.
 */
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportRecloserOverallTestLabels
    {
        public string Breaker { get; set; }
        public string HVLead { get; set; }
        public string RedLead { get; set; }

        public string Phase { get; set; }
        public string Bushing { get; set; }
        public string TestKV { get; set; }
        public string CorrFactor { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }
        public string PF { get; set; }
        public string TLI { get; set; }
        public string Capacitance { get; set; }
        public string FrankRating { get; set; }
        public string ManualRating { get; set; }

        public DtaReportRecloserOverallTestLabels()
        {
            Breaker = SR.DtaReport_RecloserBreaker;
            HVLead = SR.DtaReport_RecloserHVLead;
            RedLead = SR.DtaReport_RecloserRedLead;
            Phase = SR.DtaReport_RecloserPhase;
            // Bushing reads the general DtaReport_Bushing key, so its text is not specific to
            // reclosers.
            Bushing = SR.DtaReport_Bushing;
            TestKV = SR.DtaReport_RecloserTestKV;
            CorrFactor = SR.DtaReport_RecloserCorrFactor;
            MA = SR.DtaReport_RecloserMA;
            Watts = SR.DtaReport_RecloserWatts;
            PF = SR.DtaReport_RecloserPF;
            TLI = SR.DtaReport_RecloserTLI;
            Capacitance = SR.DtaReport_RecloserCapacitance;
            // FrankRating and ManualRating read the same shared keys that other classes expose as
            // IRAuto and IRMan; only the property names differ.
            FrankRating = SR.DtaReport_AskFrankLabel;
            ManualRating = SR.DtaReport_ManualRatingLabel;
        }
    }
}
