/*
 * Supplies twenty-one caption strings, all assigned in the constructor. Seventeen come from SR
 * properties prefixed DtaReport_LeakageReactanceTests_ and named like the member. DETCLTC, IRAuto,
 * IRMan and Ratings read SR properties without that prefix, three of which other label classes
 * here also read.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportLeakageReactanceTestsLabels
    {
        public string Impedance { get; set; }
        public string Reactance { get; set; }
        public string DETCLTC { get; set; }
        public string Phase { get; set; }
        public string Imped { get; set; }
        public string Benchmark { get; set; }
        public string DeltaBench { get; set; }
        public string Reac { get; set; }
        public string TestResults { get; set; }
        public string Voltage { get; set; }
        public string Current { get; set; }
        public string Watts { get; set; }
        public string PFMeas { get; set; }
        public string Ind { get; set; }
        public string ResOhms { get; set; }
        public string ImpOhms { get; set; }
        public string ReacOhms { get; set; }
        public string ReacDeltaAvg { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }
        public string Ratings { get; set; }

        /// <summary>
        /// Assignments copy the strings current at construction, so a later change in SR does not
        /// reach an existing instance. The public setters let callers overwrite any caption.
        /// </summary>
        public DtaReportLeakageReactanceTestsLabels()
        {
            Impedance = SR.DtaReport_LeakageReactanceTests_Impedance;
            Reactance = SR.DtaReport_LeakageReactanceTests_Reactance;
            // DETCLTC takes SR.DtaReport_TapChangerHeading, not the SR.DtaReport_DETCLTC that the
            // exciting-current and ratio labels use, so the two headings can differ.
            DETCLTC = SR.DtaReport_TapChangerHeading;
            Phase = SR.DtaReport_LeakageReactanceTests_Phase;
            // Imped and Reac are separate captions from Impedance and Reactance, each with its own
            // SR entry, so editing one pair leaves the other unchanged.
            Imped = SR.DtaReport_LeakageReactanceTests_Imped;
            Benchmark = SR.DtaReport_LeakageReactanceTests_Benchmark;
            DeltaBench = SR.DtaReport_LeakageReactanceTests_DeltaBench;
            Reac = SR.DtaReport_LeakageReactanceTests_Reac;
            TestResults = SR.DtaReport_LeakageReactanceTests_TestResults;
            Voltage = SR.DtaReport_LeakageReactanceTests_Voltage;
            Current = SR.DtaReport_LeakageReactanceTests_Current;
            Watts = SR.DtaReport_LeakageReactanceTests_Watts;
            PFMeas = SR.DtaReport_LeakageReactanceTests_PFMeas;
            Ind = SR.DtaReport_LeakageReactanceTests_Ind;
            ResOhms = SR.DtaReport_LeakageReactanceTests_ResOhms;
            ImpOhms = SR.DtaReport_LeakageReactanceTests_ImpOhms;
            ReacOhms = SR.DtaReport_LeakageReactanceTests_ReacOhms;
            ReacDeltaAvg = SR.DtaReport_LeakageReactanceTests_ReacDeltaAvg;
            // IRAuto and IRMan share SR.DtaReport_AskFrankLabel and SR.DtaReport_ManualRatingLabel
            // with the other label classes. Ratings reads SR.DtaReport_Ratings, which no other
            // class here uses.
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
            Ratings = SR.DtaReport_Ratings;
        }
    }
}
