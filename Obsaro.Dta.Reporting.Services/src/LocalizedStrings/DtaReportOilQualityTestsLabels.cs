/*
 * Holds ten column labels for an oil quality tests table. The constructor reads each one from the
 * SR member of the DtaReport_OilQualityTests group with the same suffix. No label here is shared
 * with other classes or computed, so every text can be changed through that group alone. The
 * public setters still let a caller override a label after construction.
 */
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public class DtaReportOilQualityTestsLabels
    {
        public string Color { get; set; }
        public string SpGravity { get; set; }
        public string ASTMD1816 { get; set; }
        public string ASTMD877 { get; set; }
        public string PF25C { get; set; }
        public string PF100C { get; set; }
        public string WaterContent { get; set; }
        public string Neutral { get; set; }
        public string IFT { get; set; }
        public string PP10ml { get; set; }
        public DtaReportOilQualityTestsLabels()
        {
            Color = SR.DtaReport_OilQualityTests_Color;
            SpGravity = SR.DtaReport_OilQualityTests_SpGravity;
            ASTMD1816 = SR.DtaReport_OilQualityTests_ASTMD1816;
            ASTMD877 = SR.DtaReport_OilQualityTests_ASTMD877;
            PF25C = SR.DtaReport_OilQualityTests_PF25C;
            PF100C = SR.DtaReport_OilQualityTests_PF100C;
            WaterContent = SR.DtaReport_OilQualityTests_WaterContent;
            Neutral = SR.DtaReport_OilQualityTests_Neutral;
            IFT = SR.DtaReport_OilQualityTests_IFT;
            PP10ml = SR.DtaReport_OilQualityTests_PP10ml;
        }
    }
}
