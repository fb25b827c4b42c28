/*
 * Tracks the initial and latest breaker overall-test readings of mA, power factor, Watts and
 * capacitance, along with on/off status and bus attachment. Every number starts at double.MinValue
 * and both status strings start at "NULL". Update handles one test at a time: the first test with
 * an mA reading fills the Init set, and each later one overwrites the Prev set. InitExists and
 * PrevExists check only whether the mA slot of each set has been filled.
 */
namespace Obsaro.SFRA6DataModel.kb
{
    public class BrkrHistoryInfo
    {
        public double WattsInit { get; set; }
        public double WattsPrev { get; set; }
        public double mA_Init { get; set; }
        public double mA_Prev { get; set; }
        public double PfcInit { get; set; }
        public double PfcPrev { get; set; }
        public double CapInit { get; set; }
        public double CapPrev { get; set; }
        public double TLIprev { get; set; }
        public bool HasInitBusAttached { get; set; }
        public bool HasPrevBusAttached { get; set; }
        public string ACInit { get; set; }
        public string ACPrev { get; set; }

        public BrkrHistoryInfo()
        {
            
            this.WattsInit = double.MinValue;
            this.mA_Init = double.MinValue;
            this.PfcInit = double.MinValue;
            this.CapInit = double.MinValue;

            this.WattsPrev = double.MinValue;
            this.mA_Prev = double.MinValue;
            this.PfcPrev = double.MinValue;
            this.CapPrev = double.MinValue;
            this.TLIprev = double.MinValue;
            ACInit = "NULL";
            ACPrev = "NULL";
        }

        public bool InitExists
        {
            get { return this.mA_Init != double.MinValue; }
        }

        public bool PrevExists
        {
            get { return this.mA_Prev != double.MinValue; }
        }

        /// <summary>
        /// Virtual, so a derived type can replace it. A test whose mA is double.MinValue is skipped
        /// entirely, so none of its other values are recorded.
        /// </summary>
        public virtual void Update(BreakerOverallTestBase oTest)
        {
            if (oTest.mA != double.MinValue)
            {
                if (this.mA_Init == double.MinValue)
                {
                    this.mA_Init = oTest.mA;
                    this.PfcInit = oTest.Pfc;
                    this.WattsInit = oTest.Watts;
                    this.CapInit = oTest.MeasuredCapacitance;
                    // Bus attachment is recorded only for an OcbOverallTest. For other test types
                    // the flag keeps its current value, which is false by default.
                    if (oTest as OcbOverallTest != null)
                    {
                        this.HasInitBusAttached = ((OcbOverallTest)oTest).BusLength > 0;
                    }
                    // The status string comes from BreakerHelper and is stored as-is next to the
                    // readings of the same test.
                    ACInit = util.BreakerHelper.AsOnOffStatus(oTest);
                }
                else
                {
                    this.mA_Prev = oTest.mA;
                    this.PfcPrev = oTest.Pfc;
                    this.WattsPrev = oTest.Watts;
                    this.CapPrev = oTest.MeasuredCapacitance;
                    if (oTest as OcbOverallTest != null)
                    {
                        this.HasPrevBusAttached = ((OcbOverallTest)oTest).BusLength > 0;
                    }
                    // TLI is kept only on the previous side and only for a RecloserOverallTest.
                    // There is no initial TLI value.
                    if (oTest as RecloserOverallTest != null)
                    {
                        this.TLIprev = ((RecloserOverallTest)oTest).Tli;
                    }
                    ACPrev = util.BreakerHelper.AsOnOffStatus(oTest);
                }
            }
        }
    }
    
}
