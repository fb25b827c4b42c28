/*
 * Supplies ten caption strings, all set once in the constructor. Eight come from SR properties
 * prefixed DtaReport_DryTypeTransformerOverall_, and two are drawn from elsewhere.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportDryTypeTransformerOverallTestsLabels
    {
        public string Num { get; set; }
        public string Insulation { get; set; }
        public string TestKV { get; set; }
        public string mA { get; set; }
        public string Watts { get; set; }
        public string PF { get; set; }
        public string CapPF { get; set; }
        public string Tipup { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }

        public DtaReportDryTypeTransformerOverallTestsLabels()
        {
            Num = SR.DtaReport_DryTypeTransformerOverall_Num;
            Insulation = SR.DtaReport_DryTypeTransformerOverall_Insulation;
            TestKV = SR.DtaReport_DryTypeTransformerOverall_TestKV;
            mA = SR.DtaReport_DryTypeTransformerOverall_mA;
            Watts = SR.DtaReport_DryTypeTransformerOverall_Watts;
            // PF is not an SR lookup: it takes whatever DtaReportProvider.LossFactorDisplay
            // returns for the argument "MEAS", so changing that method changes this caption too.
            PF = DtaReportProvider.LossFactorDisplay("MEAS");
            CapPF = SR.DtaReport_DryTypeTransformerOverall_CapPF;
            Tipup = SR.DtaReport_DryTypeTransformerOverall_Tipup;
            // IRAuto reads the shared SR.DtaReport_AskFrankLabel rather than a table-specific
            // property. IRMan below does not use the shared SR.DtaReport_ManualRatingLabel that
            // most other label classes here use; it has its own DryTypeTransformerOverall entry.
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_DryTypeTransformerOverall_IRMan;
        }
    }
}
