/*
 * Builds a list of logarithmically spaced values from a start value to an end value, keeping both
 * ends exact and rounding the points between them. Candidate points come from a grid over whole
 * decades, and any that fall within half a step of either end are dropped.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.ObsaroTestAssistant.util
{
    public class CTKneepointHelper
    {
        /// <summary>
        /// Generates logarithmically spaced points between the start and end values.
        /// </summary>
        /// <param name="dStartValue">First value.</param>
        /// <param name="dEndValue">Last value.</param>
        /// <param name="iInternalPointsPerDecade">Number of internal points in each decade.</param>
        /// <param name="bAscendingOrder">True to return the points in ascending order.</param>
        public static List<double> GeneratePoints(double dStartValue, double dEndValue, int iInternalPointsPerDecade, bool bAscendingOrder)
        {
            List<double> adTemp = new List<double>();

            // Equal ends give a one-element list, so the requested order makes no difference.
            if (dStartValue == dEndValue)
            {
                adTemp.Add(dStartValue);
                return adTemp;
            }

            int start_Decade = (int)Math.Floor(Math.Log10(dStartValue));
            int end_Decade = (int)Math.Ceiling(Math.Log10(dEndValue));

            int internal_PointsPerDecade = iInternalPointsPerDecade + 1;

            double step_log = 1.0 / internal_PointsPerDecade;
            double mid_Step = Math.Pow(10, step_log / 2);

            // Example: 2 internal points per decade give a step of a third of a decade and a
            // mid_Step of about 1.468, so for 1 to 1000 only points above 1.468 and below 681 are
            // kept. If start exceeds end, no internal point passes this window.
            double dStartM = dStartValue * mid_Step;
            double dEndM = dEndValue / mid_Step;

            double actualStep = (Math.Pow(10, step_log) - 1);

            int iExtra_Significate = 2 - (int)Math.Log10(actualStep);

            adTemp.Add(dStartValue);

            for (int i = start_Decade; i < end_Decade; i++)
            {
                for (int j = 0; j < internal_PointsPerDecade; j++)
                {
                    // For 1 to 1000, actualStep is about 1.154, so iExtra_Significate is 2 and the
                    // exponents are 1, 0 and -1 by decade. That rounds 2.154 to 2.2 and 215.4 to
                    // 220, giving 1, 2.2, 4.6, 10, 22, 46, 100, 220, 460, 1000.
                    int exponent = iExtra_Significate - i - 1;
                    double dTemp = Math.Pow(10.0, i + (j * step_log));

                    dTemp = Round(dTemp, exponent);

                    if (dTemp > dStartM && dTemp < dEndM)
                    {
                        adTemp.Add(dTemp);
                    }
                }
            }

            adTemp.Add(dEndValue);

            //check order.
            if (bAscendingOrder == false)
                adTemp.Reverse();
            return adTemp;
        }

        private static double Round(double dValue, int iRound)
        {
            // A negative iRound rounds to tens, hundreds and so on: with -1, 464.2 is scaled to
            // 46.42, rounded to 46 and scaled back to 460.
            if (iRound < 0)
                return Math.Round(dValue * Math.Pow(10, iRound)) * Math.Pow(10, -iRound);
            else
                return Math.Round(dValue, iRound);
        }
    }
}
