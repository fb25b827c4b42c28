using Obsaro.SfraCommon.Lib;
using Obsaro.SFRA6DataModel;
using static Obsaro.SFRA6DataModel.model.OldSFRAModel.SfraData;
using System.Collections.Generic;

namespace Obsaro.SfraCommon.Util
{
    public class CorrelationHelpers
    {
        /// <summary>
        /// Computes all the conventional correlation coefficient points (100hz,1Khz,10Khz,100Khz,500kHz,1Mhz) for two traces
        /// </summary>
        /// <param name="traces">The traces to correlate</param>
        /// <param name="bands">The band stops for correlation coefficient computation</param>
        /// <param name="limits">The marginal and notcorrelated limits for correlation coefficient computation</param>
        /// <returns>A maximum of 5 correlation coefficients based on band stop length</returns>
        public static List<double> ComputeCorrelationCoefficients(List<SFRATestResult> traces, List<double> bands, List<double> limits = null)
        {

            if (limits == null)
            {
                // This order is marginal first, then out of range. It matches the engine's default
                // limits.
                limits = new List<double>() { 0.95, 0.9 };
            }

            //Fixed trace values
            SFRARawDataCollection SFRACollection1 = traces[0].GetSFRACollectionFromInstrumentData(traces[0].InstrumentResults);
            SFRARawDataCollection SFRACollection2 = traces[1].GetSFRACollectionFromInstrumentData(traces[1].InstrumentResults);
            (double, double, double, double, double, double) bandstops = (bands[0], bands[1], bands[2], bands[3], bands[4], bands[5]);

            //Create an instance of the Correlation Engine
            CorrelationEngine engn = new CorrelationEngine(SFRACollection1.Frequency,
                                                                    SFRACollection1.NormalData.Magnitude,
                                                                    SFRACollection2.Frequency,
                                                                    SFRACollection2.NormalData.Magnitude)
            {
                //Configure the bands
                BandStops = bandstops,

                //Settings correlation limit ranges in case we found one of the limited ranges to be either too low or high for analysis
                MarginalCorrLimit = limits[0],
                OutOfRangeCorrLimit = limits[1]
            };

            //Compute and return the correlation coefficients
            return engn.ComputeCorrelationCoefficients(false, 0, 0);
        }


        /// <summary>
        /// Computes all the conventional correlation coefficient points (100hz,1Khz,10Khz,100Khz,500kHz,1Mhz) for two traces
        /// </summary>
        /// <param name="f1">The frequency array of trace 1</param>
        /// <param name="t1">The magnitude array of trace 1</param>
        /// <param name="f2">The frequency array of trace 2</param>
        /// <param name="t2">The magnitude array of trace 2</param>
        /// <returns>A maximum of 5 correlation coefficients based on band stop length</returns>
        public static List<double> ComputeCorrelationCoefficients(double[] f1, double[] t1, double[] f2, double[] t2)
        {
            //Create an instance of the Correlation Engine
            CorrelationEngine engn = new CorrelationEngine(f1,t1,f2,t2);

            //Compute and return the correlation coefficients
            return engn.ComputeCorrelationCoefficients(false, 0, 0);
        }


        /// <summary>
        /// This uses the default bands and limits of a new engine.
        /// </summary>
        public static List<double> ComputeCorrelationCoefficients(SFRATestResult c1, SFRATestResult c2)
        {

            //Fixed trace values
            SFRARawDataCollection SFRACollection1 = c1.GetSFRACollectionFromInstrumentData(c1.InstrumentResults);
            SFRARawDataCollection SFRACollection2 = c2.GetSFRACollectionFromInstrumentData(c2.InstrumentResults);


            //Create an instance of the Correlation Engine
            CorrelationEngine engn = new CorrelationEngine(SFRACollection1.Frequency,
                                                                    SFRACollection1.NormalData.Magnitude,
                                                                    SFRACollection2.Frequency,
                                                                    SFRACollection2.NormalData.Magnitude);

            //Compute and return the correlation coefficients
            return engn.ComputeCorrelationCoefficients(false, 0, 0);
        }


        /// <summary>
        /// This is a differential computation that iterates over two traces and computes the difference
        /// of supplied traces. Primarily used by client code to colorize computation and display results in a
        /// differential fashion, if two traces of different frequencies need to be differentially
        /// compared use the other computediff function so it can take interpolation into account
        /// </summary>
        /// <param name="traces">List of traces to compare, these can be just two for the sake of this computation</param>
        /// <param name="limits">The marginal and not correlated limits for the computation</param>
        /// <returns></returns>
        public static CorrelationHelpers.DifferentialPoint[] GetDifferentialTrace(List<SFRATestResult> traces, List<double> limits)
        {
            //Fixed trace values
            SFRARawDataCollection SFRACollection1 = traces[0].GetSFRACollectionFromInstrumentData(traces[0].InstrumentResults);
            SFRARawDataCollection SFRACollection2 = traces[1].GetSFRACollectionFromInstrumentData(traces[1].InstrumentResults);


            //Create an instance of the Correlation Engine
            CorrelationEngine engn = new CorrelationEngine(SFRACollection1.Frequency,
                                                                    SFRACollection1.NormalData.Magnitude,
                                                                    SFRACollection2.Frequency,
                                                                    SFRACollection2.NormalData.Magnitude)
            {
                MarginalDBLimit = limits[0],
                OutOfRangeDBLimit = limits[1]
            };


            // Returns null when the traces' frequency ranges cannot be aligned.
            return engn.ComputeEnhancedTraceDiff(0, 0);
        }

        public static CorrelationHelpers.DifferentialPoint[] EnhancedDifferentialTrace(double[] f1, double[] t1, double[] f2, double[] t2)
        {
            //Create an instance of the Correlation Engine
            CorrelationEngine engn = new CorrelationEngine(f1, t1, f2, t2);

            return engn.ComputeEnhancedTraceDiff(0, 0);
        }

        public class DifferentialPoint
        {
            public double DifferentialFrequencyValue { get; set; }
            public ETraceDelta PointDifferential { get; set; }
            /// <summary>
            /// Signed difference in trace units, trace 2 minus trace 1.
            /// </summary>
            public double DifferentialYCoordinate { get; set; }
        }

    }
}
