/*
 * Holds two caption strings, Combined and O2, each copied once in the constructor from its
 * like-named DtaReport_GasSpaceTests_ property on SR.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportGasSpaceTests
    {
        public string Combined { get; set; }
        public string O2 { get; set; }

        public DtaReportGasSpaceTests()
        {
            Combined = SR.DtaReport_GasSpaceTests_Combined;
            O2 = SR.DtaReport_GasSpaceTests_O2;
        }
    }
}
