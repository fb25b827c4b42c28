/*
 * Keeps the first and latest RM overall-test readings. mA, measured power factor, Watts and
 * capacitance form one group keyed on mA, and tip-up is a separate value. Update fills the Init
 * side of each while its key is still double.MinValue, and overwrites the Prev side on every later
 * test.
 */
namespace Obsaro.SFRA6DataModel.kb
{
    public class RMHistoryInfo
    {
        public double mA_Init { get; set; }
        public double mA_Prev { get; set; }
        public double WattsInit { get; set; }
        public double WattsPrev { get; set; }
        public double PfmInit { get; set; }
        public double PfmPrev { get; set; }
        public double CapInit { get; set; }
        public double CapPrev { get; set; }
        public double TipupInit { get; set; }
        public double TipupPrev { get; set; }
        
        public RMHistoryInfo ()
        {            
            this.mA_Init = double.MinValue;
            this.WattsInit = double.MinValue;
            this.PfmInit = double.MinValue;
            this.CapInit = double.MinValue;
            this.TipupInit = double.MinValue;

            this.mA_Prev = double.MinValue;
            this.WattsPrev = double.MinValue;
            this.PfmPrev = double.MinValue;
            this.CapPrev = double.MinValue;
            this.TipupPrev = double.MinValue;
        }

        /// <summary>
        /// Virtual, so a derived type can replace it. A test with neither mA nor tip-up changes
        /// nothing.
        /// </summary>
        public virtual void Update(RMOverallTestRow oTest)
        {
            if (oTest.mA != double.MinValue)
            {
                if (this.mA_Init == double.MinValue)
                {
                    this.mA_Init = oTest.mA;
                    this.PfmInit = oTest.Pfm;
                    this.WattsInit = oTest.Watts;
                    this.CapInit = oTest.MeasuredCapacitance;
                }
                else
                {
                    this.mA_Prev = oTest.mA;
                    this.PfmPrev = oTest.Pfm;
                    this.WattsPrev = oTest.Watts;
                    this.CapPrev = oTest.MeasuredCapacitance;
                }
            }

            // Tip-up is tracked separately from mA. A test without mA can still supply a tip-up,
            // and the initial tip-up may come from a different test than the initial mA.
            if (oTest.Tipup != double.MinValue)
            {
                if (this.TipupInit == double.MinValue)
                {
                    this.TipupInit = oTest.Tipup;
                }
                else
                {
                    this.TipupPrev = oTest.Tipup;
                }
            }
        }
    }
    
}
