/*
 * Provides fourteen caption strings, all assigned in the constructor from SR. Thirteen use
 * properties named DtaReport_ElectricMagneticProbeTests_ plus the member name, and IRMan uses a
 * shared one.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportElectricMagneticProbeTestsLabels
    {
        public string KV { get; set; }
        public string Units { get; set; }
        public string Probe { get; set; }
        public string Procedure { get; set; }
        public string Soak { get; set; }
        public string Serial { get; set; }
        public string Model { get; set; }
        public string Manufacturer { get; set; }
        public string Slot { get; set; }
        public string Meter { get; set; }
        public string Multi { get; set; }
        public string Result { get; set; }
        public string StdDev { get; set; }
        public string IRMan { get; set; }

        /// <summary>
        /// Each assignment copies the string current at construction, so an instance does not
        /// follow later changes to SR. The public setters let callers replace any caption.
        /// </summary>
        public DtaReportElectricMagneticProbeTestsLabels()
        {
            KV = SR.DtaReport_ElectricMagneticProbeTests_KV;
            Units = SR.DtaReport_ElectricMagneticProbeTests_Units;
            Probe = SR.DtaReport_ElectricMagneticProbeTests_Probe;
            Procedure = SR.DtaReport_ElectricMagneticProbeTests_Procedure;
            Soak = SR.DtaReport_ElectricMagneticProbeTests_Soak;
            Serial = SR.DtaReport_ElectricMagneticProbeTests_Serial;
            Model = SR.DtaReport_ElectricMagneticProbeTests_Model;
            Manufacturer = SR.DtaReport_ElectricMagneticProbeTests_Manufacturer; 
            Slot = SR.DtaReport_ElectricMagneticProbeTests_Slot;
            Meter = SR.DtaReport_ElectricMagneticProbeTests_Meter;
            Multi = SR.DtaReport_ElectricMagneticProbeTests_Multi;
            Result = SR.DtaReport_ElectricMagneticProbeTests_Result;
            StdDev = SR.DtaReport_ElectricMagneticProbeTests_StdDev;
            // IRMan takes SR.DtaReport_ManualRatingLabel, the same property four other label
            // classes here use, so editing that text changes all of them. This class has no IRAuto
            // member to pair with it.
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
