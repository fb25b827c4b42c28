using System.Collections.Generic;
using Obsaro.SfraCommon.Lib;
using Obsaro.SFRA6DataModel;
using static Obsaro.SFRA6DataModel.model.OldSFRAModel.SfraData;

namespace Obsaro.SfraCommon.Util
{
    public class LeakageAnalysisHelper
    {
        /// <summary>
        /// This function takes a set of traces, extracts the magnitude and frequency arrays, packs them into an array and sends to 
        /// the leakage analysis engine to compute leakage windows between trace points.
        /// </summary>
        /// <param name="traces">The set of traces to analyze</param>
        /// <returns>A leakage list and OOR list for points</returns>
        public static LeakageChannelResults PerformLeakageAnalysis(List<SFRATestResult> traces)
        {
            var mags = new List<(double[], SFRATestResult)>();
            var freqs = new List<(double[], SFRATestResult)>();

            // Each tuple keeps its source result, so leakage output can be traced back to the test
            // it came from. The collection is fetched twice per trace.
            traces.ForEach(trace =>
            {
                mags.Add(( //Extract mag
                    trace.GetSFRACollectionFromInstrumentData(trace.InstrumentResults)
                         .NormalData.Magnitude, trace));

                freqs.Add(( //Extract freq
                    trace.GetSFRACollectionFromInstrumentData(trace.InstrumentResults)
                         .Frequency, trace));
            });

            return new LeakageAnalysisEngine(mags, freqs).ComputeLeakageWindow();
        }



        public static LeakageChannelResults PerformLeakageAnalysis(List<SFRATestResult> traces, double minFrequency,
                                                                                               double maxFrequency)
        {
            var mags = new List<(double[], SFRATestResult)>();
            var freqs = new List<(double[], SFRATestResult)>();

            traces.ForEach(trace =>
            {
                mags.Add(( //Extract mag
                    trace.GetSFRACollectionFromInstrumentData(trace.InstrumentResults)
                         .NormalData.Magnitude, trace));

                freqs.Add(( //Extract freq
                    trace.GetSFRACollectionFromInstrumentData(trace.InstrumentResults)
                         .Frequency, trace));
            });

            // The minimum and maximum frequencies restrict the midpoint computation. The unbounded
            // overload computes leakage windows instead.
            return new LeakageAnalysisEngine(mags, freqs).ComputeLeakageMidpoints(minFrequency, maxFrequency);
        }


    }
}
