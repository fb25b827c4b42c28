/*
 * Keeps the first and latest coupling capacitor overall-test readings: mA, test kV, capacitance,
 * corrected and measured power factor, and Watts. All values start at double.MinValue.
 * UpdateHistory sends a test with an mA reading to the Init set while HasInit is false and to the
 * Prev set after that. Once Init is filled, Prev therefore holds the most recently accepted test.
 */
namespace Obsaro.SFRA6DataModel.kb
{
    public class CcVtHistoryInfo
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
        public double PfmPrev { get; set; }
        public double PfmInit { get; set; }
        public double KvPrev { get; set; }
        public double KvInit { get; set; }
        
        public CcVtHistoryInfo()
        {
            this.WattsPrev = double.MinValue;
            this.WattsInit = double.MinValue;
            this.mAPrev = double.MinValue;
            this.mAInit = double.MinValue;
            this.CapPrev = double.MinValue;
            this.CapInit = double.MinValue;
            this.PfcPrev = double.MinValue;
            this.PfcInit = double.MinValue;
            this.PfmPrev = double.MinValue;
            this.PfmInit = double.MinValue;
            this.KvPrev = double.MinValue;
            this.KvInit = double.MinValue;
        }
        /// <summary>
        /// HasInit chooses the branch, not the stored mA, so setting HasInit from outside changes
        /// where the next test is recorded.
        /// </summary>
        public void UpdateHistory(CouplingCapacitorOverallTest oTest)
        {
            if (oTest.mA != double.MinValue)
            {
                if (this.HasInit)
                {
                    this.mAPrev = oTest.mA;
                    // Test kV and the other values are copied without checking them for the
                    // double.MinValue marker; only mA is checked.
                    this.KvPrev = oTest.TestkV;
                    this.CapPrev = oTest.MeasuredCapacitance;
                    this.PfcPrev = oTest.Pfc;
                    this.PfmPrev = oTest.Pfm;
                    this.WattsPrev = oTest.Watts;
                    this.HasPrev = true;
                }
                else
                {
                    this.mAInit = oTest.mA;
                    this.KvInit = oTest.TestkV;
                    this.CapInit = oTest.MeasuredCapacitance;
                    this.PfcInit = oTest.Pfc;
                    this.PfmInit = oTest.Pfm;
                    this.WattsInit = oTest.Watts;
                    this.HasInit = true;
                }
            }
        }
    }
}
