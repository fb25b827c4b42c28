/*
 * Holds seven labels, each copied in the constructor from the SR member of the
 * DtaReport_RotatingMachineryHiPotentialTests group with the same suffix. No key is shared and no
 * value is computed, so PF here is plain resource text rather than a LossFactorDisplay result, and
 * there is no manual rating label.
 */
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportRotatingMachineryHiPotentialTestsLabels
    {
        public string Info { get; set; }
        public string Energize { get; set; }
        public string Ground { get; set; }
        public string TestKV { get; set; }
        public string Minutes { get; set; }
        public string UAmps { get; set; }
        public string PF { get; set; }
        public DtaReportRotatingMachineryHiPotentialTestsLabels()
        {
            Info = SR.DtaReport_RotatingMachineryHiPotentialTests_Info;
            Energize = SR.DtaReport_RotatingMachineryHiPotentialTests_Energize;
            Ground = SR.DtaReport_RotatingMachineryHiPotentialTests_Ground;
            TestKV = SR.DtaReport_RotatingMachineryHiPotentialTests_TestKV;
            Minutes = SR.DtaReport_RotatingMachineryHiPotentialTests_Minutes;
            UAmps = SR.DtaReport_RotatingMachineryHiPotentialTests_UAmps;
            PF = SR.DtaReport_RotatingMachineryHiPotentialTests_PF;
        }
    }
}
