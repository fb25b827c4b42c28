/*
 * Holds the labels for current transformer turns-ratio test results. The constructor copies each
 * label from an SR member under the CurrentTransformerTurnsRatioTests prefix, apart from the
 * shared IRAuto and IRMan entries. The potential transformer turns-ratio labels borrow several of
 * these members, so wording changes here reach that table as well.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportCurrentTransformerTurnsRatioTestsLabels
    {
        public string Manufacturer { get; set; }
        public string SerialNumber { get; set; }
        public string Accuracy { get; set; }
        public string WindingID { get; set; }
        public string NPAmps { get; set; }
        public string Tap { get; set; }
        public string Cal { get; set; }
        public string Ratio1 { get; set; }
        public string Ratio2 { get; set; }
        public string Ratio3 { get; set; }
        public string MinLim { get; set; }
        public string MaxLim { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }
        /// <summary>
        /// Each property except the last two takes the member whose suffix matches its name. For
        /// example, Cal takes DtaReport_CurrentTransformerTurnsRatioTests_Cal.
        /// </summary>
        public DtaReportCurrentTransformerTurnsRatioTestsLabels()
        {
            Manufacturer = SR.DtaReport_CurrentTransformerTurnsRatioTests_Manufacturer;
            SerialNumber = SR.DtaReport_CurrentTransformerTurnsRatioTests_SerialNumber;
            Accuracy = SR.DtaReport_CurrentTransformerTurnsRatioTests_Accuracy;
            WindingID = SR.DtaReport_CurrentTransformerTurnsRatioTests_WindingID;
            NPAmps = SR.DtaReport_CurrentTransformerTurnsRatioTests_NPAmps;
            Tap = SR.DtaReport_CurrentTransformerTurnsRatioTests_Tap;
            Cal = SR.DtaReport_CurrentTransformerTurnsRatioTests_Cal;
            // Three ratio columns are labelled here, whereas the potential transformer turns-ratio
            // set labels only Ratio1.
            Ratio1 = SR.DtaReport_CurrentTransformerTurnsRatioTests_Ratio1;
            Ratio2 = SR.DtaReport_CurrentTransformerTurnsRatioTests_Ratio2;
            Ratio3 = SR.DtaReport_CurrentTransformerTurnsRatioTests_Ratio3;
            MinLim = SR.DtaReport_CurrentTransformerTurnsRatioTests_MinLim;
            MaxLim = SR.DtaReport_CurrentTransformerTurnsRatioTests_MaxLim;
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
