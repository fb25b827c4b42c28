using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.Infrastructure;

namespace Obsaro.DtaCommon
{
    /// <summary>
    /// Builds the frequency point lists for frequency-response sweeps. Start and end values must be
    /// positive, because every generator takes Math.Log10 of them.
    /// </summary>
    public class DfrFrequencyHelper
    {
        /// <summary>
        /// Returns user points clipped to the highest and lowest frequency, or generated points
        /// when no user points are given. Null and empty user arrays are treated the same.
        /// </summary>
        public static List <double> GetDfrFrequencies(
            double dHighestFrequency, 
            double dLowestFrequency,
            double dDefaultHighestFrequency,
            double dDefaultLowestFrequency,
            ELineFrequency eLineFrequency,
            double[]cUserFrequencies)
        {
            List<double> cFrequencies = new List<double>();
            if ((null == cUserFrequencies) || (0 == cUserFrequencies.Length))
            {
                // no user specified frequency points. genreate the range.
               
                // use defaults and line frequency for everything
                cFrequencies = CreateGeneratedFrequencyPoints(
                    dHighestFrequency,
                    dLowestFrequency,
                    dDefaultHighestFrequency,
                    dDefaultLowestFrequency,
                    eLineFrequency);
            }
            else 
            {
                // user specified.
                foreach (double dFrequency in cUserFrequencies)
                {
                    // Both limits are inclusive, and duplicate user values are kept.
                    if (dFrequency <= dHighestFrequency && dFrequency >= dLowestFrequency)
                        cFrequencies.Add(dFrequency);
                }
                // Frequencies need to be sorted in descending order.
                if (cFrequencies.Count > 1)
                {
                    // This only reverses the list and never sorts it. An ascending input becomes
                    // descending, but an unordered input stays unordered.
                    if (cFrequencies[0] < cFrequencies[(cFrequencies.Count-1)])
                        cFrequencies.Reverse();
                }

            }
            return cFrequencies;
        }

        /// <summary>
        /// This static version is used to generate DfrFrequencyPoints.
        /// Default operation is to ask for start and stop, where start is lower than stop
        /// </summary>
        public static List<double> GeneratePoints(double dStartValue, 
                                                double dEndValue, 
                                                double dSystemFrequency, 
                                                int iInternalPointsPerDecade, 
                                                double dProtectionBand,
                                                bool bAscendingOrder)
        {
            List<double> cDfrPoints = new List<double>();
            // Equal limits yield a single point and skip the decade arithmetic.
            if (dStartValue == dEndValue)
            {
                cDfrPoints.Add(dStartValue);
                return cDfrPoints;
            }


            // Calculate exact beginning and end decades we will work with
            // ex. from 0.1 to 2500 is -1 and 3... therefore we will iterate between 0.1 and 1000
            int iStartDecade = (int)Math.Floor(Math.Log10(dStartValue));
            // Example: 0.0001 to 1000 gives decades -4 and 3, so the loop runs i = -4..2.
            int iEndDecade = (int)Math.Ceiling(Math.Log10(dEndValue));

            // x is the number of points in the range 10^xy to 10^xz
            int iNumPoints = iInternalPointsPerDecade + 1;

            // Therefore the log of the next decade will be...
            double dPowerOfTen = 1.0 / iNumPoints;
            // Set while consecutive generated points fall inside the protection band. The band
            // edges are emitted at the first point after it. If the band runs to the last
            // generated point, the edges are never added.
            bool bSystemFrequencyFound = false;
            int iRoundSystemFrequency = 0;



            double dDfrPoint; // point to add to the list
            // We will place halfway between the specified points to round off the range
            // ex. for default range of 2 = 300 becomes 282
            // We do this by multiplying by 10^(x+(x-1))
            // to get to decade x+1 and back to decade x
            double dHalfNumPoints = Math.Pow(10, dPowerOfTen / 2);
            double dRoundedStartValue = dStartValue * dHalfNumPoints;
            // Generated points must lie strictly between start*1.468 and end/1.468. This keeps
            // them away from the explicit end points. Example: for end 1000 the cutoff is about
            // 681, so the generated 1000 is not added twice.
            double dRoundedEndValue = dEndValue / dHalfNumPoints;

            // we will round off the generated points to have few non zero digits..
            int iRoundLoc = 2 - (int)Math.Log10(Math.Pow(10.0, dPowerOfTen) - 1);

            // the first point must be the low band cuttoff, we will add the higest later.

            cDfrPoints.Add(dStartValue);

            // These are our "decades"
            for (int i = iStartDecade; i < iEndDecade; i++)
            {
                // include special points
                if (2 == iInternalPointsPerDecade)
                {
                    // For 50 or 60 Hz with 2 points per decade, decade 1 (10 to 100) is replaced
                    // by fixed points. This skips the whole band check there. Each point is added
                    // only when it lies strictly inside the range.
                    if ((50 == dSystemFrequency) || (60 == dSystemFrequency))
                    {
                        if (1 == i)
                        {
                            // first decade between 10 and 100
                            if ((dStartValue < 10) && (dEndValue > 10))
                                cDfrPoints.Add(10.0);

                            if ((dStartValue < 20) && (dEndValue > 20))
                                cDfrPoints.Add(20.0);

                            if ((dStartValue < 40) && (dEndValue > 40))
                                cDfrPoints.Add(40.0);

                            // 60 Hz is used on a 50 Hz system and 70 Hz on a 60 Hz system.
                            double dModulationFrequency = (dSystemFrequency == 50) ? 60 : 70;
                            if ((dStartValue < dModulationFrequency) && (dEndValue > dModulationFrequency))
                                cDfrPoints.Add(dModulationFrequency);

                            continue;
                        }
                    }
                }


                //  These are our "iNumPoints" sub-decades
                for (int j = 0; j < iNumPoints; j++)
                {
                    int iPlaceToRoundTo = iRoundLoc - i - 1;
                    // Example: for i = 2 the points 100, 215.4 and 464.2 round to 100, 220 and
                    // 460. The 460 is then replaced by 470 further below.
                    dDfrPoint = Math.Pow(10, (i + j * dPowerOfTen));
                    dDfrPoint = Round(dDfrPoint, iPlaceToRoundTo); 

                    // find 'system frequency' keep going in opposite direction around the system frequency.
                    // use true system frequency only


                    if (Math.Abs((dDfrPoint - dSystemFrequency) / dSystemFrequency) < dProtectionBand)
                    {
                        bSystemFrequencyFound = true;
                        iRoundSystemFrequency = iPlaceToRoundTo;
                    }
                    else
                    {
                        if (bSystemFrequencyFound)
                        {
                            bSystemFrequencyFound = false;
                            // The band edges use the rounding of the last excluded point.
                            // Math.Round rounds half to even, so at 25 Hz with rounding place 0
                            // the edges are 12 and 38.
                            cDfrPoints.Add(Round(dSystemFrequency * (1.0 - dProtectionBand), iRoundSystemFrequency));
                            cDfrPoints.Add(Round(dSystemFrequency * (1.0 + dProtectionBand), iRoundSystemFrequency));
                        }

                        // We don't want to round off non essential values too much since we have a spec
                        if (dDfrPoint > dRoundedStartValue && dDfrPoint < dRoundedEndValue)
                        {
                            // The special value of 460 is replaced with 470.
                            if (460 == dDfrPoint)
                                dDfrPoint = 470;

                            cDfrPoints.Add(dDfrPoint);
                        }
                    }
                }
            }
            // the final point...
            cDfrPoints.Add(dEndValue);
            // The list is neither deduplicated nor sorted. Reversal only flips the ascending build
            // order.
            if (!bAscendingOrder)
                cDfrPoints.Reverse();


            return cDfrPoints;
        }





        /// <summary>
        /// This static version is used to generate DfrFrequencyPoints.
        /// Default operation is to ask for start and stop, where start is lower than stop
        /// </summary>
        public static List<double> CreateGeneratedFrequencyPoints(double dStartFrequency,
                                                            double dStopFrequency,
                                                            double dDefaultStartFrequency,
                                                            double dDefaultStopFrequency,
                                                            ELineFrequency eLineFrequency)
        {
            double dLineFrequency = 0;

            // Line frequencies other than the three listed leave 0 here.
            switch(eLineFrequency)
            {
                case ELineFrequency.Hertz60:
                    dLineFrequency = 60.0;
                    break;

                case ELineFrequency.Hertz50:
                    dLineFrequency = 50.0;
                    break;

                case ELineFrequency.Hertz25:
                    dLineFrequency = 25.0;
                    break;
            }

            // this method assumes start numbers are less than end numbers
            // but existing clients call this, and expect it to work
            // so even though it's not the proper behavior, we'll support it for now.
            bool bAscending = true;
            // A reversed range is swapped into ascending order, and the caller gets a descending
            // list back.
            if (dStopFrequency < dStartFrequency)
            {
                double dTemp = dStartFrequency;
                dStartFrequency = dStopFrequency;
                dStopFrequency = dTemp;

                bAscending = false;
            }

            // Generate the table, we will calculate all of them locally
            // and only return the requested range.
            List<double> cDfrPoints = GeneratePoints(
                dDefaultStopFrequency,
                dDefaultStartFrequency,
                dLineFrequency,
                2,
                .5,
                bAscending);

            // If the requested range is the same as the generated one, we
            // can just return it.  Otherwise we must do some paring.

            if (dStartFrequency == dDefaultStopFrequency
                && dStopFrequency == dDefaultStartFrequency)
                return cDfrPoints;

            // Now we must build a new list with the subset of values that
            // are being asked for

            List<double> cDfrRange = new List<double>();

            foreach (double dPoint in cDfrPoints)
            {
                // Inclusive filter that keeps the table order, ascending or descending.
                if (dPoint >= dStartFrequency && dPoint <= dStopFrequency)
                    cDfrRange.Add(dPoint);
            }

            return cDfrRange;
        }



        



        /// <summary>
        /// Same generator, but without a protection band. For 2 points per decade with a non-null
        /// array, decade 1 holds only the given modulation frequencies that lie strictly inside the
        /// range. Their order is kept as given.
        /// </summary>
        public static List<double> GeneratePoints(double dStartValue, 
                                                double dEndValue, 
                                                int iInternalPointsPerDecade,
                                                double[] dOperatingModulationFreq,
                                                bool bAscendingOrder)
        {
            List<double> cDfrPoints = new List<double>();
            if (dStartValue == dEndValue)
            {
                cDfrPoints.Add(dStartValue);
                return cDfrPoints;
            }


            // Calculate exact beginning and end decades we will work with
            // ex. from 0.1 to 2500 is -1 and 3... therefore we will iterate between 0.1 and 1000
            int iStartDecade = (int)Math.Floor(Math.Log10(dStartValue));
            // Example: 0.0001 to 1000 gives decades -4 and 3.
            int iEndDecade = (int)Math.Ceiling(Math.Log10(dEndValue));

            // x is the number of points in the range 10^xy to 10^xz
            int iNumPoints = iInternalPointsPerDecade + 1;

            // Therefore the log of the next decade will be...
            double dPowerOfTen = 1.0 / iNumPoints;

            double dDfrPoint; // point to add to the list
            // We will place halfway between the specified points to round off the range
            // ex. for default range of 2 = 300 becomes 282
            // We do this by multiplying by 10^(x+(x-1))
            // to get to decade x+1 and back to decade x
            double dHalfNumPoints = Math.Pow(10, dPowerOfTen / 2);
            double dRoundedStartValue = dStartValue * dHalfNumPoints;
            double dRoundedEndValue = dEndValue / dHalfNumPoints;

            // we will round off the generated points to have few non zero digits..
            int iRoundLoc = 2 - (int)Math.Log10(Math.Pow(10.0, dPowerOfTen) - 1);

            // the first point must be the low band cuttoff, we will add the higest later.
            cDfrPoints.Add(dStartValue);

            // These are our "decades"
            for (int i = iStartDecade; i < iEndDecade; i++)
            {
                // include special points
                if ((2 == iInternalPointsPerDecade) && (null != dOperatingModulationFreq) && (1 == i))
                {
                    // first decade between 10 and 100
                    foreach (double dFreq in dOperatingModulationFreq)
                    {
                        if ((dStartValue < dFreq ) && (dEndValue > dFreq))
                            cDfrPoints.Add(dFreq);
                    }
                }
                else
                {
                    //  These are our "iNumPoints" sub-decades
                    for (int j = 0; j < iNumPoints; j++)
                    {
                        int iPlaceToRoundTo = iRoundLoc - i - 1;
                        dDfrPoint = Math.Pow(10, (i + j * dPowerOfTen));
                        // Example: 215.44 at i = 2 rounds to -1 places, giving 220.
                        dDfrPoint = Round(dDfrPoint, iPlaceToRoundTo);

                        // We don't want to round off non essential values too much since we have a spec
                        if (dDfrPoint > dRoundedStartValue && dDfrPoint < dRoundedEndValue)
                        {
                            // The special value of 460 is replaced with 470.
                            if (460 == dDfrPoint)
                                dDfrPoint = 470;

                            cDfrPoints.Add(dDfrPoint);
                        }
                    }
                }
                
            }
            // the final point...
            cDfrPoints.Add(dEndValue);

            // The list is built ascending, apart from the order of the modulation frequencies.
            if (!bAscendingOrder)
            {
                cDfrPoints.Reverse();
            }
            return cDfrPoints;
        }


        /// <summary>
        /// A negative place rounds to tens, hundreds and so on. Example: Round(215.44, -1) gives 22
        /// * 10 = 220. A zero or positive place rounds to decimals, half to even.
        /// </summary>
        private static double Round(double dValue, int iRound)
        {

            if (iRound < 0)
                return (Math.Round(dValue * Math.Pow(10, iRound)) * Math.Pow(10, -iRound));
            else
                return Math.Round(dValue, iRound);

        }

        //-----------------------------------------------------------//

    }
}
