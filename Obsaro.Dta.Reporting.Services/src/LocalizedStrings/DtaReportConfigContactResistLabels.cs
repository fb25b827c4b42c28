/*
 * Holds the labels for a contact-resistance configuration table. The constructor copies each label
 * from an SR member. Several of these members are general DtaReport_ entries shared with other
 * label sets rather than entries under the ConfigContactResist prefix.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportConfigContactResistLabels
    {
        public string Label { get; set; }
        public string Breaker { get; set; }
        public string LV1 { get; set; }
        public string LV2 { get; set; }
        public string LV3 { get; set; }
        public string LVN { get; set; }
        public string Phase { get; set; }
        public string Amps { get; set; }
        public string BusLen { get; set; }
        public string InsNum { get; set; }
        public string Volts { get; set; }
        public string Resistance { get; set; }
        public string Energize { get; set; }
        public string Measure { get; set; }
        public string IRMan { get; set; }

        public DtaReportConfigContactResistLabels()
        {
            Label = SR.DtaReport_ConfigContactResist_Label;
            Breaker = SR.DtaReport_ConfigContactResist_Breaker;
            // LV1 through LVN and Phase read general DtaReport_ members. The DFR setup labels read
            // the same LV members, so a change to those strings shows up in both tables.
            LV1 = SR.DtaReport_LV1;
            LV2 = SR.DtaReport_LV2;
            LV3 = SR.DtaReport_LV3;
            LVN = SR.DtaReport_LVN;
            Phase = SR.DtaReport_Phase;
            // Amps, Volts and Resistance read the _I, _V and _R members, and BusLen and InsNum
            // read _BusLength and _Insulators. Property names therefore do not match member
            // suffixes here.
            Amps = SR.DtaReport_ConfigContactResist_I;
            BusLen = SR.DtaReport_ConfigContactResist_BusLength;
            InsNum = SR.DtaReport_ConfigContactResist_Insulators;
            Volts = SR.DtaReport_ConfigContactResist_V;
            Resistance = SR.DtaReport_ConfigContactResist_R;
            Energize = SR.DtaReport_ConfigContactResist_Energize;
            Measure = SR.DtaReport_ConfigContactResist_Measure;
            // Only the manual rating label is set; this class has no IRAuto property.
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
}
}
