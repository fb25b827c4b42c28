/*
 * Holds the initial capacitance and corrected power factor for the first two tests of each of
 * three groups of live tank CT tests, with double.MinValue marking an empty slot. UpdateInitial
 * reads the groups four tests apart, using positions 0, 1, 4, 5, 8 and 9. The list must therefore
 * hold at least ten tests.
 */
using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel.kb
{
    public class LiveTankCTHistoryInfo
    {
        public double[] capl1_Init { get; set; }
        public double[] capl2_Init { get; set; }
        public double[] pfl1_init { get; set; }
        public double[] pfl2_init { get; set; }

        public LiveTankCTHistoryInfo()
        {
            capl1_Init = new double[3];
            capl2_Init = new double[3];
            pfl1_init = new double[3];
            pfl2_init = new double[3];


            for (int i = 0; i < 3; i++)
            {
                capl1_Init[i] = double.MinValue;
                capl2_Init[i] = double.MinValue;
                pfl1_init[i] = double.MinValue;
                pfl2_init[i] = double.MinValue;
            }
        }

        public void UpdateInitial(List<LiveTankCTTest> cTests)
        {
            for (int i = 0; i < 3; i++)
            {
                int iidx = 4 * i;
                LiveTankCTTest oT1 = cTests[iidx];
                LiveTankCTTest oT2 = cTests[1 + iidx];

                // A value is overwritten whenever its test has one, so repeated calls keep the
                // last non-empty value rather than the first. Capacitance and power factor are
                // checked separately.
                if (oT1.MeasuredCapacitance != double.MinValue)
                {
                    capl1_Init[i] = oT1.MeasuredCapacitance;
                }
                if (oT2.MeasuredCapacitance != double.MinValue)
                {
                    capl2_Init[i] = oT2.MeasuredCapacitance;
                }
                if (oT1.Pfc != double.MinValue)
                {
                    pfl1_init[i] = oT1.Pfc;
                }
                if (oT2.Pfc != double.MinValue)
                {
                    pfl2_init[i] = oT2.Pfc;
                }
            }
        }
    }
}
