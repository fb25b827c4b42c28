/*
 * Collects eleven label strings for a miscellaneous overall tests table, all set once in the
 * constructor and open to later replacement through the public setters. Most come from the
 * DtaReport_MiscellaneousOverallTests group of SR, but several are taken from outside that group,
 * so editing those entries changes other tables too.
 */
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportMiscellaneousOverallTestsLabels
    {
        public string TestMode { get; set; }
        public string Connection { get; set; }
        public string TestKV { get; set; }
        public string MA { get; set; }
        public string Watts { get; set; }        
        public string PFCorr { get; set; }
        public string CorrFctr { get; set; }
        public string CapPF { get; set; }
        public string IRMan { get; set; }
        public string IRAuto { get; set; }
        public string PFMeas { get; set; }
        public DtaReportMiscellaneousOverallTestsLabels()
        {
            TestMode = SR.DtaReport_MiscellaneousOverallTests_TestMode;
            Connection = SR.DtaReport_MiscellaneousOverallTests_Connection;
            TestKV = SR.DtaReport_MiscellaneousOverallTests_TestKV;
            MA = SR.DtaReport_MiscellaneousOverallTests_MA;
            Watts = SR.DtaReport_MiscellaneousOverallTests_Watts;            
            // Built by DtaReportProvider.LossFactorDisplay from the "CORR" argument rather than
            // read from SR, the same call the other overall test label classes make.
            PFCorr = DtaReportProvider.LossFactorDisplay("CORR");
            CorrFctr = SR.DtaReport_MiscellaneousOverallTests_CorrFctr;
            CapPF = SR.DtaReport_CapBankBalancing_CapInd;
            // IRAuto and IRMan take report-wide keys rather than ones from this group. The oil
            // circuit breaker, overall and potential transformer classes read the same two keys,
            // and the recloser class reads them as well.
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
            PFMeas = SR.DtaReport_MiscellaneousOverallTests_PFMeas;
        }
    }
}
