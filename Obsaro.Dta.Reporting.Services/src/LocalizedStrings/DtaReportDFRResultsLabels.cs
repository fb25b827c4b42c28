/*
 * Holds the labels for DFR result tables. Setup-style fields (insulation system, frequencies,
 * volts, temperature, capacitance, cap result) read DFR_ members that the DFR setup labels also
 * use. Per-point columns read separate DFRResults_ members.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportDFRResultsLabels
    {
        public string InsulationSys { get; set; }
        public string StartFreq { get; set; }
        public string StopFreq { get; set; }
        public string Volts { get; set; }
        public string Temperature { get; set; }
        public string Capacitance { get; set; }
        public string PowerFactor { get; set; }
        public string Frequency { get; set; }
        public string Amps { get; set; }
        public string Voltage { get; set; }
        public string Watts { get; set; }
        public string CapResult { get; set; }

        public DtaReportDFRResultsLabels()
        {
            // These DFR_ members are shared with the DFR setup label class, so the setup and
            // results tables show identical text for these fields.
            InsulationSys = SR.DtaReport_DFR_InsulationSystem;
            StartFreq = SR.DtaReport_DFR_StartFreq;
            StopFreq = SR.DtaReport_DFR_StopFreq;
            Volts = SR.DtaReport_DFR_Volts;
            Temperature = SR.DtaReport_DFR_Temp;
            Capacitance = SR.DtaReport_DFR_Capacitance;
            // Volts and Voltage are different labels: Volts reads DFR_Volts, while Voltage reads
            // DFRResults_Volts. Editing one member leaves the other label unchanged.
            PowerFactor = SR.DtaReport_DFRResults_PowerFactor;
            Frequency = SR.DtaReport_DFRResults_Frequency;
            Amps = SR.DtaReport_DFRResults_Amps;
            Voltage = SR.DtaReport_DFRResults_Volts;
            Watts = SR.DtaReport_DFRResults_Watts;
            CapResult = SR.DtaReport_DFR_CapResult;
        }
    }
}
