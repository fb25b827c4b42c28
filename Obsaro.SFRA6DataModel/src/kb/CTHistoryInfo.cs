/*
 * Holds history for four current transformer overall tests: initial capacitance and power factor
 * for all four, plus the latest mA and power factor with a hit count for tests 3 and 4.
 * UpdateInitial fills each empty initial slot from the matching test. UpdatePrev records tests 3
 * and 4 only once their initial capacitance exists, so UpdateInitial must run first for those
 * tests to count. Throughout, double.MinValue means no value.
 */
namespace Obsaro.SFRA6DataModel.kb
{
    public class CTHistoryInfo
    {
        public double capl1_Init { get; set; }
        public double capl2_Init { get; set; }
        public double capl3_Init { get; set; }
        public double capl4_Init { get; set; }
        public double pfl1_init { get; set; }
        public double pfl2_init { get; set; }
        public double pfl3_init { get; set; }
        public double pfl4_init { get; set; }
        public double mAl3_prev { get; set; }
        public double mAl4_prev { get; set; }
        public double pfl3_prev { get; set; }
        public double pfl4_prev { get; set; }
        /// <summary>
        /// Count how many times UpdatePrev has recorded test 3 and test 4. PrevExists reads these
        /// counts.
        /// </summary>
        public int test3_prev_cnt { get; set; }
        public int test4_prev_cnt { get; set; }

        public CTHistoryInfo()
        {
            
            capl1_Init = double.MinValue;
            capl2_Init = double.MinValue;
            capl3_Init = double.MinValue;
            capl4_Init = double.MinValue;
            pfl1_init = double.MinValue;
            pfl2_init = double.MinValue;
            pfl3_init = double.MinValue;
            pfl4_init = double.MinValue;
            mAl3_prev = double.MinValue;
            mAl4_prev = double.MinValue;
            pfl3_prev = double.MinValue;
            pfl4_prev = double.MinValue;
            this.test3_prev_cnt = 0;
            this.test4_prev_cnt = 0;
        }

        /// <summary>
        /// True once any of the eight initial values has been filled. Capacitance and power factor
        /// are filled together, so in practice this follows the capacitances.
        /// </summary>
        public bool AnyInitExists
        {
            get { return 
                    this.capl1_Init != double.MinValue || 
                    this.capl2_Init != double.MinValue ||
                    this.capl3_Init != double.MinValue || 
                    this.capl4_Init != double.MinValue || 
                    this.pfl1_init != double.MinValue || 
                    this.pfl2_init != double.MinValue || 
                    this.pfl3_init != double.MinValue || 
                    this.pfl4_init != double.MinValue;
            }
        }

        /// <summary>
        /// Requires two UpdatePrev hits on each of tests 3 and 4. Example: if the test set that
        /// filled the initial values is also passed to UpdatePrev, both counts become 1 and this
        /// stays false. One more set with both mA readings raises them to 2 and 2, and it turns
        /// true.
        /// </summary>
        public bool PrevExists
        {
            get 
            {
                return 
                    (this.test3_prev_cnt >= 2 &&
                    this.test4_prev_cnt >= 2);
            }
        }


        /// <summary>
        /// Each slot is written at most once, only while its capacitance is still double.MinValue.
        /// The power factor is copied with it even if the power factor itself is the marker.
        /// </summary>
        public void UpdateInitial(CurrentTransformerOverallTest oTest1, CurrentTransformerOverallTest oTest2, CurrentTransformerOverallTest oTest3, CurrentTransformerOverallTest oTest4)
        {
            if (oTest1.MeasuredCapacitance != double.MinValue && this.capl1_Init == double.MinValue)
            {
                this.capl1_Init = oTest1.MeasuredCapacitance;
                this.pfl1_init = oTest1.Pfc;
            }
            if (oTest2.MeasuredCapacitance != double.MinValue && this.capl2_Init == double.MinValue)
            {
                this.capl2_Init = oTest2.MeasuredCapacitance;
                this.pfl2_init = oTest2.Pfc;
            }
            if (oTest3.MeasuredCapacitance != double.MinValue && this.capl3_Init == double.MinValue)
            {
                this.capl3_Init = oTest3.MeasuredCapacitance;
                this.pfl3_init = oTest3.Pfc;
            }
            if (oTest4.MeasuredCapacitance != double.MinValue && this.capl4_Init == double.MinValue)
            {
                this.capl4_Init = oTest4.MeasuredCapacitance;
                this.pfl4_init = oTest4.Pfc;
            }
        }
        
        /// <summary>
        /// The check is on mA, not capacitance. The values are overwritten on each qualifying call,
        /// so they hold the latest recorded test while the counters keep growing.
        /// </summary>
        public void UpdatePrev(CurrentTransformerOverallTest oTest3, CurrentTransformerOverallTest oTest4)
        {
            if (oTest3.mA != double.MinValue && this.capl3_Init != double.MinValue)
            {
                this.mAl3_prev = oTest3.mA;
                this.pfl3_prev = oTest3.Pfc;
                this.test3_prev_cnt++;
            }
            if (oTest4.mA != double.MinValue && this.capl4_Init != double.MinValue)
            {
                this.mAl4_prev = oTest4.mA;
                this.pfl4_prev = oTest4.Pfc;
                this.test4_prev_cnt++;
            }
        }
    }
}
