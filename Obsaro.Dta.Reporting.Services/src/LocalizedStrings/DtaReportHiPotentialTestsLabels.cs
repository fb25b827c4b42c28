/*
 * Holds five caption strings, each set in the constructor from the SR property named
 * DtaReport_HiPotentialTests_ plus the member name. The text is captured at construction, and the
 * public setters let callers replace it.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportHiPotentialTestsLabels
    {
        public string Info { get; set; }
        public string Specimen { get; set; }
        public string PassFail { get; set; }
        public string AC { get; set; }
        public string DC { get; set; }

        public DtaReportHiPotentialTestsLabels()
        {
            Info = SR.DtaReport_HiPotentialTests_Info;
            Specimen = SR.DtaReport_HiPotentialTests_Specimen;
            PassFail = SR.DtaReport_HiPotentialTests_PassFail;
            AC = SR.DtaReport_HiPotentialTests_AC;
            DC = SR.DtaReport_HiPotentialTests_DC;
        }
    }
}
