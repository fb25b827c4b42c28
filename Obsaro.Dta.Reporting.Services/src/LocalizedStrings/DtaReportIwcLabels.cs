/*
 * Holds a single caption, IWC, copied once in the constructor from SR.DtaReport_Iwc_IWC.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportIwcLabels
    {
        public string IWC { get; set; }
        public DtaReportIwcLabels()
        {
            this.IWC = SR.DtaReport_Iwc_IWC;
        }
    }
}
