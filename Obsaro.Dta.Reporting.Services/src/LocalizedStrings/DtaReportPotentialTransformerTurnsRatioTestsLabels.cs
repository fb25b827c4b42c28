/*
 * Holds the labels for potential transformer turns-ratio test results, taken entirely from SR
 * members shared with other label sets. Manufacturer, SerialNumber, Accuracy and Cal read current
 * transformer turns-ratio members. WindingID, Tap, Ratio1, MinLim and MaxLim read current
 * transformer ratio members, and NPVolt reads DtaReport_ObsaroRatioTests_NPVolt.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportPotentialTransformerTurnsRatioTestsLabels
    {
        public string Manufacturer { get; set; }
        public string SerialNumber { get; set; }
        public string Accuracy { get; set; }
        public string WindingID { get; set; }
        public string NPVolt { get; set; }
        public string Tap { get; set; }
        public string Cal { get; set; }
        public string Ratio1 { get; set; }
        public string MinLim { get; set; }
        public string MaxLim { get; set; }
        public string IRAuto { get; set; }
        public string IRMan { get; set; }
        public DtaReportPotentialTransformerTurnsRatioTestsLabels()
        {
            // These four come from the current transformer turns-ratio set, so their text always
            // matches that table's.
            Manufacturer = SR.DtaReport_CurrentTransformerTurnsRatioTests_Manufacturer;
            SerialNumber = SR.DtaReport_CurrentTransformerTurnsRatioTests_SerialNumber;
            Accuracy = SR.DtaReport_CurrentTransformerTurnsRatioTests_Accuracy;
            WindingID = SR.DtaReport_CurrentTransformerObsaroRatioTests_WindingID;
            NPVolt = SR.DtaReport_ObsaroRatioTests_NPVolt;
            Tap = SR.DtaReport_CurrentTransformerObsaroRatioTests_Tap;
            Cal = SR.DtaReport_CurrentTransformerTurnsRatioTests_Cal;
            // Only one ratio column is labelled here, unlike the three in the current transformer
            // sets.
            Ratio1 = SR.DtaReport_CurrentTransformerObsaroRatioTests_Ratio1;
            MinLim = SR.DtaReport_CurrentTransformerObsaroRatioTests_MinLim;
            MaxLim = SR.DtaReport_CurrentTransformerObsaroRatioTests_MaxLim;
            IRAuto = SR.DtaReport_AskFrankLabel;
            IRMan = SR.DtaReport_ManualRatingLabel;
        }
    }
}
