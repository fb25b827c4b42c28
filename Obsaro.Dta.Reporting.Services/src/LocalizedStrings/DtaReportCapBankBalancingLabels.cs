/*
 * Gathers seventeen label strings from the DtaReport_CapBankBalancing group of SR into one object,
 * so a report can bind to plain properties instead of reading SR members one by one. The
 * constructor fills every property once, when the object is created, and does nothing else. The
 * setters are public, so a caller may replace any text afterwards. A later change in what SR
 * returns does not reach an instance that has already been built.
 */
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportCapBankBalancingLabels
    {
        public string Balancing { get; set; }
        public string BalancingCurrents { get; set; }

        public string PhaseA { get; set; }
        public string PhasdB { get; set; }
        public string PhaseC { get; set; }
        public string DeltaI { get; set; }
        public string PCentDeltaI { get; set; }
        public string OverallAnalysis { get; set; }
        public string CapacitorId { get; set; }
        public string Ratings { get; set; }
        public string Num { get; set; }
        public string Section { get; set; }
        public string Group { get; set; }
        public string Unit { get; set; }
        public string CapInd { get; set; }
        public string PCentDC { get; set; }
        public string Manual { get; set; }
        /// <summary>
        /// Each property takes the SR member with the same suffix, except CapacitorId, which reads
        /// the CapacitorIdentification member. No value is computed or checked, so whatever SR
        /// holds, null included, is stored as is.
        /// </summary>
        public DtaReportCapBankBalancingLabels()
        {
            Balancing = SR.DtaReport_CapBankBalancing_Balancing;
            BalancingCurrents = SR.DtaReport_CapBankBalancing_BalancingCurrents;

            PhaseA = SR.DtaReport_CapBankBalancing_PhaseA;
            PhasdB = SR.DtaReport_CapBankBalancing_PhasdB;
            PhaseC = SR.DtaReport_CapBankBalancing_PhaseC;
            DeltaI = SR.DtaReport_CapBankBalancing_DeltaI;
            PCentDeltaI = SR.DtaReport_CapBankBalancing_PCentDeltaI;
            OverallAnalysis = SR.DtaReport_CapBankBalancing_OverallAnalysis;
            CapacitorId = SR.DtaReport_CapBankBalancing_CapacitorIdentification;
            Ratings = SR.DtaReport_CapBankBalancing_Ratings;
            Num = SR.DtaReport_CapBankBalancing_Num;
            Section = SR.DtaReport_CapBankBalancing_Section;
            Group = SR.DtaReport_CapBankBalancing_Group;
            Unit = SR.DtaReport_CapBankBalancing_Unit;
            CapInd = SR.DtaReport_CapBankBalancing_CapInd;
            PCentDC = SR.DtaReport_CapBankBalancing_PCentDC;
            Manual = SR.DtaReport_CapBankBalancing_Manual;

        }
    }
}
