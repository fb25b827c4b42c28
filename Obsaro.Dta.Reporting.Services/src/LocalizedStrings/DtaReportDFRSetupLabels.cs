/*
 * Holds the labels for a DFR test setup table, covering energize and measure lead names plus the
 * test parameters. The constructor copies every label from an SR member. The lead names come from
 * general DtaReport_LV and M members, and the parameter labels from DFR_ members that the DFR
 * results labels also read.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportDFRSetupLabels
    {
        public string Energize { get; set; }
        public string Measure { get; set; }
        public string EnergizeLV1 { get; set; }
        public string EnergizeLV2 { get; set; }
        public string EnergizeLV3 { get; set; }
        public string MeasureLV1 { get; set; }
        public string MeasureLV2 { get; set; }
        public string MeasureLV3 { get; set; }
        public string MeasureLVN { get; set; }
        public string MeasureM1 { get; set; }
        public string MeasureM2 { get; set; }
        public string MeasureM3 { get; set; }
        public string MeasureMG { get; set; }
        public string InsulationSys { get; set; }
        public string StartFreq { get; set; }
        public string StopFreq { get; set; }
        public string Volts { get; set; }
        public string Temperature { get; set; }
        public string Capacitance { get; set; }
        public string Complete { get; set; }

        public DtaReportDFRSetupLabels()
        {
            Energize = SR.DtaReport_DFRSetup_Energize;
            Measure = SR.DtaReport_DFRSetup_Measure;
            // The energize and measure columns read the same LV1 to LV3 members. EnergizeLV1 and
            // MeasureLV1 therefore always start with identical text.
            EnergizeLV1 = SR.DtaReport_LV1;
            EnergizeLV2 = SR.DtaReport_LV2;
            EnergizeLV3 = SR.DtaReport_LV3;
            MeasureLV1 = SR.DtaReport_LV1;
            MeasureLV2 = SR.DtaReport_LV2;
            MeasureLV3 = SR.DtaReport_LV3;
            MeasureLVN = SR.DtaReport_LVN;
            // Only the measure side has M1 to M3, MG and LVN labels; the energize side stops at
            // LV3.
            MeasureM1 = SR.DtaReport_M1;
            MeasureM2 = SR.DtaReport_M2;
            MeasureM3 = SR.DtaReport_M3;
            MeasureMG = SR.DtaReport_MG;
            // Shared with the DFR results labels, so a change to these members appears in both
            // tables.
            InsulationSys = SR.DtaReport_DFR_InsulationSystem;
            StartFreq = SR.DtaReport_DFR_StartFreq;
            StopFreq = SR.DtaReport_DFR_StopFreq;
            Volts = SR.DtaReport_DFR_Volts;
            Temperature = SR.DtaReport_DFR_Temp;
            Capacitance = SR.DtaReport_DFR_Capacitance;
            // Complete is read from the _TestCompleted member, not one named _Complete.
            Complete = SR.DtaReport_DFRSetup_TestCompleted;
        }
    }
}
