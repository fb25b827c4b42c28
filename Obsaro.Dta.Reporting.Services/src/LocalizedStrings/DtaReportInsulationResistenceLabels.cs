/*
 * Holds eight caption strings, each copied once in the constructor from an SR property prefixed
 * DtaReport_InsulationResistence_.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportInsulationResistenceLabels
    {
        public string Serial { get; set; }
        public string Manufacturer { get; set; }
        public string Connections { get; set; }
        public string Volts { get; set; }
        public string T1Mohms { get; set; }
        public string T2Mohms { get; set; }
        public string PI { get; set; }
        public string CoreGndTest { get; set; }

        public DtaReportInsulationResistenceLabels()
        {
            Serial = SR.DtaReport_InsulationResistence_Serial;
            Manufacturer = SR.DtaReport_InsulationResistence_Manufacturer;
            Connections = SR.DtaReport_InsulationResistence_Connections;
            Volts = SR.DtaReport_InsulationResistence_Volts;
            T1Mohms = SR.DtaReport_InsulationResistence_T1Mohms;
            T2Mohms = SR.DtaReport_InsulationResistence_T2Mohms;
            PI = SR.DtaReport_InsulationResistence_PI;
            // CoreGndTest is the one member whose SR source does not share its name: it reads
            // DtaReport_InsulationResistence_CoreGnd, so a search by member name will not find it.
            CoreGndTest = SR.DtaReport_InsulationResistence_CoreGnd;
        }
    }
}
