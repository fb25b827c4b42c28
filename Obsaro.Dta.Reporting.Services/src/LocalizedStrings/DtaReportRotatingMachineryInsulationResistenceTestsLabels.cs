/*
 * Holds seven labels for a rotating machinery insulation resistance tests table, set once by the
 * constructor from SR. Six come from the DtaReport_RotatingMachineryInsulationResistance group.
 * IRMan uses the report-wide manual rating key, and unlike the overall test classes there is no
 * IRAuto counterpart.
 */
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportRotatingMachineryInsulationResistenceTestsLabels
    {
        public string Energize { get; set; }
        public string Ground { get; set; }
        public string TestKV { get; set; }
        public string Meg { get; set; }
        public string Meg20C { get; set; }
        public string CorrFactor { get; set; }
        public string IRMan { get; set; }
        public DtaReportRotatingMachineryInsulationResistenceTestsLabels()
        {
            Energize = SR.DtaReport_RotatingMachineryInsulationResistance_Energize;
            Ground = SR.DtaReport_RotatingMachineryInsulationResistance_Ground;
            TestKV = SR.DtaReport_RotatingMachineryInsulationResistance_TestKV;
            Meg = SR.DtaReport_RotatingMachineryInsulationResistance_Meg;
            Meg20C = SR.DtaReport_RotatingMachineryInsulationResistance_Meg20C;
            CorrFactor = SR.DtaReport_RotatingMachineryInsulationResistance_CorrFactor;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
