/*
 * Keeps the first and latest capacitance and corrected power factor for the two bushing tests of
 * an M7 test group, taking the first as C1 and the second as C2. Each Update call checks both
 * tests independently. A test with a power factor and a rating other than Ignore fills its Init
 * pair the first time and overwrites its Prev pair on each later call. The Has flags record which
 * pairs hold data.
 */
namespace Obsaro.SFRA6DataModel.kb
{
    public class KbM7BushingHistoryInfo
    {
        public double C1CapInit { get; set; }
        public double C1CapPrev { get; set; }
        public double C2CapInit { get; set; }
        public double C2CapPrev { get; set; }
        public double C1PfcInit { get; set; }
        public double C1PfcPrev { get; set; }
        public double C2PfcInit { get; set; }
        public double C2PfcPrev { get; set; }
        public bool HasC1Init { get; set; }
        public bool HasC1Prev { get; set; }
        public bool HasC2Init { get; set; }
        public bool HasC2Prev { get; set; }
        
        public KbM7BushingHistoryInfo()
        {
            this.C1CapInit = double.MinValue;
            this.C1CapPrev = double.MinValue;
            this.C2CapInit = double.MinValue;
            this.C2CapPrev = double.MinValue;
            this.C1PfcInit = double.MinValue;
            this.C1PfcPrev = double.MinValue;
            this.C2PfcInit = double.MinValue;
            this.C2PfcPrev = double.MinValue;
        }
        public void Update(M7BushingTestGroup oTestGroup)
        {
            // BushingTestItems must hold at least two entries; index 0 is C1 and index 1 is C2.
            CorrectedPowerFactorTestBase oBushingTest1 = oTestGroup.BushingTestItems[0];
            CorrectedPowerFactorTestBase oBushingTest2 = oTestGroup.BushingTestItems[1];

            // A test rated Ignore is skipped even with a valid power factor, so it never becomes
            // the initial or latest reading.
            if (oBushingTest1.Pfc != double.MinValue && oBushingTest1.TesterRating != ETestRatings.Ignore)
            {
                if (this.HasC1Init)
                {
                    this.C1CapPrev = oBushingTest1.MeasuredCapacitance;
                    this.C1PfcPrev = oBushingTest1.Pfc;
                    this.HasC1Prev = true;
                }
                else
                {
                    this.C1CapInit = oBushingTest1.MeasuredCapacitance;
                    this.C1PfcInit = oBushingTest1.Pfc;
                    this.HasC1Init = true;
                }
            }

            // C2 is handled on its own, so a group can add a C1 reading while C2 stays empty, or
            // the reverse.
            if (oBushingTest2.Pfc != double.MinValue && oBushingTest2.TesterRating != ETestRatings.Ignore)
            {
                if (this.HasC2Init)
                {
                    this.C2CapPrev = oBushingTest2.MeasuredCapacitance;
                    this.C2PfcPrev = oBushingTest2.Pfc;
                    this.HasC2Prev = true;
                }
                else
                {
                    this.C2CapInit = oBushingTest2.MeasuredCapacitance;
                    this.C2PfcInit = oBushingTest2.Pfc;
                    this.HasC2Init = true;
                }
            }
        }
    }
}
