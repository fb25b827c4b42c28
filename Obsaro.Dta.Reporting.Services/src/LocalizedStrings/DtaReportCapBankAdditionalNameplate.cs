namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportCapBankAdditionalNameplate
    {
        public string CapNameplate { get; set; }
        public string PhaseCapacitor { get; set; }
        public string NeutralCapacitor { get; set; }
        public string Manufacturer { get; set; }
        public string Voltage { get; set; }
        /// <summary>
        /// Kvar and PercentPf keep the exact suffixes of their SR members, so a search for either
        /// name finds both the property and its source.
        /// </summary>
        public string Kvar { get; set; }
        public string Capacitance { get; set; }
        public string PercentPf { get; set; }

        /// <summary>
        /// Assigns all eight properties once. Each instance keeps these strings until a caller sets
        /// a property.
        /// </summary>
        public DtaReportCapBankAdditionalNameplate()
        {
            CapNameplate = SR.DtaReport_CapacitorBankAddlNameplate_CapNameplate;
            PhaseCapacitor = SR.DtaReport_CapacitorBankAddlNameplate_PhaseCapacitor;
            NeutralCapacitor = SR.DtaReport_CapacitorBankAddlNameplate_NeutralCapacitor;
            Manufacturer = SR.DtaReport_CapacitorBankAddlNameplate_Manufacturer;
            Voltage = SR.DtaReport_CapacitorBankAddlNameplate_Voltage;
            Kvar = SR.DtaReport_CapacitorBankAddlNameplate_Kvar;
            Capacitance = SR.DtaReport_CapacitorBankAddlNameplate_Capacitance;
            PercentPf = SR.DtaReport_CapacitorBankAddlNameplate_PercentPf;
        }
    }
}
