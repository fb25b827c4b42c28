/*
 * Pulls the magnitude and frequency arrays out of test results and hands them to RatioTestEngine,
 * either as a set of traces or as a single magnitude array.
 */
using Obsaro.SfraCommon.Lib;
using static Obsaro.SFRA6DataModel.model.OldSFRAModel.SfraData;
using System.Collections.Generic;

using Obsaro.SFRA6DataModel;

namespace Obsaro.SfraCommon.Util
{
    internal class RatioHelper
    {

        /// <summary>
        /// Compute Ratio for a group of diagnoistics. 
        /// </summary>
        /// <param name="oTraces"></param>
        /// <returns></returns>
        public static List<(double[], double[])> PerformRatioComputation(List<SFRATestResult> oTraces)
        {
            List<double[]> mags = new List<double[]>();
            List<double[]> freqs = new List<double[]>();

            //Extract all the magnitudes and frequencies for each trace
            oTraces.ForEach(trace =>
            {
                // Each trace's collection is fetched twice, once for each array, so the nth
                // entries of mags and freqs always come from the same trace.
                mags.Add(trace.GetSFRACollectionFromInstrumentData(trace.InstrumentResults).NormalData.Magnitude);
                freqs.Add(trace.GetSFRACollectionFromInstrumentData(trace.InstrumentResults).Frequency);

            });

            return new RatioTestEngine(mags, freqs).ComputeRatioSet();

        }

        /// <summary>
        /// This builds the engine from magnitudes alone, with no frequency array.
        /// </summary>
        public static double[] ComputeMagnitudeRatio(double[] adfMagnitude)
        {
            return new RatioTestEngine(adfMagnitude).ComputeRatio();
        }
    }
}
