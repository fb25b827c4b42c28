/*
 * Holds the two core-ground test labels, Voltage and Resistence, each copied from a matching SR
 * member when constructed.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportCoreGroundTestLabels
    {
        public string Voltage { get; set; }
        public string Resistence { get; set; }

        public DtaReportCoreGroundTestLabels()
        {
            Voltage = SR.DtaReport_CoreGroundTest_Voltage;
            Resistence = SR.DtaReport_CoreGroundTest_Resistence;
        }
    }
}
