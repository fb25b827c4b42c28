/*
 * Holds the labels for VFPF result tables. The constructor reads VFPF_ members for the sweep
 * settings and VFPFResults_ members for the per-point columns. The power-factor heading comes from
 * DtaReportProvider.LossFactorDisplay.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportVFPFResultsLabels
    {
        public string InsulationSys { get; set; }
        public string StartFreq { get; set; }
        public string StopFreq { get; set; }
        public string Frequency { get; set; }
        public string Voltage { get; set; }
        public string Amps { get; set; }
        public string Watts { get; set; }
        public string PowerFactor { get; set; }
        public string Capacitance { get; set; }

        public DtaReportVFPFResultsLabels()
        {
            // These three setting labels use the VFPF_ prefix, while the column labels below use
            // VFPFResults_.
            InsulationSys = SR.DtaReport_VFPF_InsulationSystem;
            StartFreq = SR.DtaReport_VFPF_StartFreq;
            StopFreq = SR.DtaReport_VFPF_StopFreq;
            Frequency = SR.DtaReport_VFPFResults_Frequency;
            Voltage = SR.DtaReport_VFPFResults_Volts;
            Amps = SR.DtaReport_VFPFResults_Amps;
            // The "MEAS" call gives the same measured loss-factor heading used by the other label
            // classes here.
            PowerFactor = DtaReportProvider.LossFactorDisplay("MEAS");
            Capacitance = SR.DtaReport_VFPFResults_Capacitance;
        }
    }
}
