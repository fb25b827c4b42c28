/*
 * Records the first and latest CAT overall-test readings of Watts, mA, capacitance and corrected
 * power factor, with HasInit and HasPrev showing which sets are filled. The constructor only
 * stores the requested test kV and sets every reading to double.MinValue. Readings arrive through
 * UpdateHistory: the first usable test fills Init, and each later one overwrites Prev.
 */
namespace Obsaro.SFRA6DataModel.kb
{
    public class CatHistoryInfo
    {
        public bool HasPrev { get; set; }
        public bool HasInit { get; set; }
        public double WattsPrev { get; set; }
        public double WattsInit { get; set; }
        public double mAPrev { get; set; }
        public double mAInit { get; set; }
        public double CapPrev { get; set; }
        public double CapInit { get; set; }
        public double PfcPrev { get; set; }
        public double PfcInit { get; set; }
        public double TestKv { get; set; }

        public CatHistoryInfo(CATOverallTest oTest)
        {
            this.WattsPrev = double.MinValue;
            this.WattsInit = double.MinValue;
            this.mAPrev = double.MinValue;
            this.mAInit = double.MinValue;
            this.CapPrev = double.MinValue;
            this.CapInit = double.MinValue;
            this.PfcPrev = double.MinValue;
            this.PfcInit = double.MinValue;
            // The constructing test's readings are not recorded here. Pass it to UpdateHistory to
            // record them.
            this.TestKv = oTest.RequestedTestkV;
        }
        public void UpdateHistory(CATOverallTest oTest)
        {
            // A test without an mA reading is skipped, even if its other values are set.
            if (oTest.mA != double.MinValue)
            {
                // The branch is chosen by HasInit rather than by a stored value, so the first
                // accepted test always goes to Init.
                if (this.HasInit)
                {
                    this.mAPrev = oTest.mA;
                    this.WattsPrev = oTest.Watts;
                    this.CapPrev = oTest.MeasuredCapacitance;
                    this.PfcPrev = oTest.Pfc;
                    HasPrev = true;
                }
                else
                {
                    this.mAInit = oTest.mA;
                    this.WattsInit = oTest.Watts;
                    this.CapInit = oTest.MeasuredCapacitance;
                    this.PfcInit = oTest.Pfc;
                    this.HasInit = true;
                }
            }
        }
    }
}
