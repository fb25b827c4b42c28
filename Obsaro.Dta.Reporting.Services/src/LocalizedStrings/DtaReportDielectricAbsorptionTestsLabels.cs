/*
 * Holds the column labels for dielectric absorption test results. Each label other than IRMan is
 * copied in the constructor from the SR member under the DielectricAbsorptionTests prefix with the
 * same suffix.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportDielectricAbsorptionTestsLabels
    {
        public string Number { get; set; }
        public string Energize { get; set; }
        public string Ground { get; set; }
        public string UST { get; set; }
        public string Guard { get; set; }
        public string TestKV { get; set; }
        public string Time { get; set; }
        public string UAmps { get; set; }
        public string Meg { get; set; }
        public string Meg20C { get; set; }
        public string CorrFactor { get; set; }
        public string PI { get; set; }
        public string IRMan { get; set; }
        public DtaReportDielectricAbsorptionTestsLabels()
        {
            // Number through Guard are the lead and connection columns. TestKV through PI are the
            // reading columns, each with its own member.
            Number = SR.DtaReport_DielectricAbsorptionTests_Number;
            Energize = SR.DtaReport_DielectricAbsorptionTests_Energize;
            Ground = SR.DtaReport_DielectricAbsorptionTests_Ground;
            UST = SR.DtaReport_DielectricAbsorptionTests_UST;
            Guard = SR.DtaReport_DielectricAbsorptionTests_Guard;
            TestKV = SR.DtaReport_DielectricAbsorptionTests_TestKV;
            Time = SR.DtaReport_DielectricAbsorptionTests_Time;
            UAmps = SR.DtaReport_DielectricAbsorptionTests_UAmps;
            // Meg and Meg20C are separate labels from separate members. The table can therefore
            // head a raw reading and a 20C value side by side, with CorrFactor labelled beside
            // them.
            Meg = SR.DtaReport_DielectricAbsorptionTests_Meg;
            Meg20C = SR.DtaReport_DielectricAbsorptionTests_Meg20C;
            CorrFactor = SR.DtaReport_DielectricAbsorptionTests_CorrFactor;
            PI = SR.DtaReport_DielectricAbsorptionTests_PI;
            // Shared manual rating label; this class has no IRAuto property.
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
