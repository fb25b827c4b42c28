/*
 * Holds thirteen settable caption strings, each filled when the object is built from the SR
 * property named DtaReport_DGATests_ plus the member name, so every caption has its own SR entry.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportDGATests
    {
        public string Location { get; set; }
        public string OilTemp { get; set; }
        public string H2 { get; set; }
        public string O2 { get; set; }
        public string N2 { get; set; }
        public string CH4 { get; set; }
        public string CO { get; set; }
        public string C2H6 { get; set; }
        public string CO2 { get; set; }
        public string C2H4 { get; set; }
        public string TotalGas { get; set; }
        public string CombinedGas { get; set; }
        public string TSG { get; set; }

        /// <summary>
        /// The strings are read once here. String assignment copies a reference to an immutable
        /// value, so a later change in what SR returns does not reach an existing instance; build a
        /// new one to pick it up. The setters are public, so any caller can overwrite a caption
        /// afterwards.
        /// </summary>
        public DtaReportDGATests()
        {
            Location = SR.DtaReport_DGATests_Location;
            OilTemp = SR.DtaReport_DGATests_OilTemp;
            H2 = SR.DtaReport_DGATests_H2;
            O2 = SR.DtaReport_DGATests_O2;
            N2 = SR.DtaReport_DGATests_N2;
            CH4 = SR.DtaReport_DGATests_CH4;
            CO = SR.DtaReport_DGATests_CO;
            C2H6 = SR.DtaReport_DGATests_C2H6;
            CO2 = SR.DtaReport_DGATests_CO2;
            C2H4 = SR.DtaReport_DGATests_C2H4;
            TotalGas = SR.DtaReport_DGATests_TotalGas;
            CombinedGas = SR.DtaReport_DGATests_CombinedGas;
            TSG = SR.DtaReport_DGATests_TSG;
        }
    }
}
