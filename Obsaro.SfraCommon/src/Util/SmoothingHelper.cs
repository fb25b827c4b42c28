/*
 * Runs traces through SmoothingEngine, which receives the values to smooth first and the
 * frequencies second, and returns its SmoothedTrace. The two array overloads take their arguments
 * in opposite orders but both reorder them into that constructor order. The list overload splits
 * InstrumentResult records into frequency and magnitude arrays, smooths the magnitudes only, and
 * rebuilds the records.
 */
using Obsaro.SfraCommon.Lib;
using Obsaro.SFRA6DataModel;
using System.Collections.Generic;
using System.Linq;

namespace Obsaro.SfraCommon.Util
{
    public class SmoothingHelper
    {
        public enum ESfraPlotType
        {
            Impedance = 0,
            Magnitude = 1,
            Phase = 2,
            Diff = 3
        }

        public static double[] SmoothData(double[] t1, double[] f1, ESfraPlotType eSfraPlotType = ESfraPlotType.Magnitude)
        {
            SmoothingEngine oSmoothingEngine = new SmoothingEngine(t1, f1);
            return oSmoothingEngine.SmoothedTrace;
        }

        /// <summary>
        /// The method will smooth only the traces passed in as the requestedToSmooth parameters. This is useful
        /// for situations when rendering impedance data where the raw and uncorrected traces are not usually smoothed.
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="requestedToSmooth"></param>
        /// <returns></returns>
        public static double[] SmoothRawData(double[] frequency, double[] requestedToSmooth)
        {
            // The frequency parameter comes first here but is passed second, because the engine
            // takes the trace first.
            double[] adfSmoothedData = new SmoothingEngine(requestedToSmooth, frequency).SmoothedTrace;
            return adfSmoothedData;
        }

        public static List<InstrumentResult> SmoothData(List<InstrumentResult> cRawData, ESfraPlotType eSfraPlotType)
        {
            InstrumentResult[] acOutputData = new InstrumentResult[cRawData.Count];
            double[] adfMagnitudes = new double[cRawData.Count];
            double[] adfFrequencies = new double[cRawData.Count];

            for (int i = 0; i < cRawData.Count; i++)
            {
                adfFrequencies[i] = cRawData[i].Frequency;
                adfMagnitudes[i] = cRawData[i].Magnitude;
            }

            double[] adfSmoothedData = new SmoothingEngine(adfMagnitudes, adfFrequencies).SmoothedTrace;

            // Each rebuilt result gets its list position as its index, keeps the original
            // frequency and phase, and takes the smoothed magnitude, so phase data is never
            // smoothed.
            for (int i = 0; i < acOutputData.Length; i++)
            {
                acOutputData[i] =
                    new InstrumentResult(i, adfFrequencies[i], adfSmoothedData[i], cRawData[i].Phase);
            }

            return acOutputData.ToList();
        }

    }
}
