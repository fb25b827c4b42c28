/*
 * Keeps the first and latest capacitance, corrected power factor and mA from any
 * CorrectedPowerFactorTestBase test. Update sends a test to Init while HasInit is false and to
 * Prev after that, overwriting Prev on each later test.
 */
namespace Obsaro.SFRA6DataModel.kb
{
    public class KbHistoryInfo
    {
        public double CapInit { get; set; }
        public double CapPrev { get; set; }
        public double PfcInit { get; set; }
        public double PfcPrev { get; set; }
        public double mA_Init { get; set; }
        public double mA_Prev { get; set; }
        public bool HasInit { get; set; }
        public bool HasPrev { get; set; }

        public KbHistoryInfo()
        {
            this.CapInit = double.MinValue;
            this.CapPrev = double.MinValue;
            this.PfcInit = double.MinValue;
            this.PfcPrev = double.MinValue;
            this.mA_Init = double.MinValue;
            this.mA_Prev = double.MinValue;
        }
        public void Update(CorrectedPowerFactorTestBase oTest)
        {
            
            // Acceptance depends on Pfc rather than mA. A test with a power factor but no mA
            // reading is still recorded, and its mA is copied as double.MinValue.
            if (oTest.Pfc != double.MinValue)
            {
                if (this.HasInit)
                {
                    this.CapPrev = oTest.MeasuredCapacitance;
                    this.PfcPrev = oTest.Pfc;
                    this.mA_Prev = oTest.mA;
                    this.HasPrev = true;
                }
                else
                {
                    this.CapInit = oTest.MeasuredCapacitance;
                    this.PfcInit = oTest.Pfc;
                    this.mA_Init = oTest.mA;
                    this.HasInit = true;
                }
            }

        }
    }
}
