/*
 * Finds a band on a reference magnitude trace where the fitted slope stays near one of the targets
 * -20 to -14, then compares a group of traces at the band's middle. ComputeLeakageWindow fits
 * magnitude against log10 frequency over 11-sample windows, stores the slopes in a map and picks
 * the band; ComputeLeakageMidpoints takes band edges from the caller. Both pass the band to
 * ComputeMidpoints, which snaps its midpoint to a reference sample, interpolates every trace
 * there, correlates the highest and lowest traces and builds a LeakageChannelResults. Edge slopes
 * are read from whatever map the latest ComputeLeakageWindow run left, and are 0 when it left
 * none.
 */
using Obsaro.SFRA6DataModel;
using Obsaro.SfraCommon.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obsaro.SfraCommon.Lib
{
    internal class LeakageAnalysisEngine
    {
        protected static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(LeakageAnalysisEngine));
        #region Members

        private double m_SamplePointCount;
        /// <summary>
        /// A first correlation coefficient below this marks the band as failed in ComputeMidpoints.
        /// </summary>
        private const double m_dfCorrelationThreshold = 0.7;
        /// <summary>
        /// Half-width of the accepted range around each target slope: target -17 accepts fitted
        /// slopes from -17.9 to -16.1 inclusive.
        /// </summary>
        private const double m_dfSingleSlopeTolerance = 0.9;
        /// <summary>
        /// Largest change allowed between any two consecutive slopes in the six-entry linearity
        /// test.
        /// </summary>
        private const double m_dfGroupSlopeTolerance = 1.8;
        /// <summary>
        /// Target slope whose neighbourhood produced the band, or 0 after a failed scan; it is
        /// reported as SlopeNeighborhood, and ComputeLeakageMidpoints does not reset it.
        /// </summary>
        private int m_iSlopeRange;
        /// <summary>
        /// Fit window length; being odd, it centres on a sample with (11 - 1) / 2 = 5 samples on
        /// either side.
        /// </summary>
        private const int m_iSlopeWindowOdd = 11;
        private bool m_TracesDontOverlap;
        /// <summary>
        /// Frequency the slope scan is anchored near; the scan backs off by half a window, so it
        /// begins at the first reference sample at or above 95.
        /// </summary>
        private const int m_iStartAtFrequency = 100;
        /// <summary>
        /// Targets are tried as integers from -20 up to -14, so the steepest target with any
        /// accepted slope wins.
        /// </summary>
        private const int m_iSlopeLow = -20;
        private const int m_iSlopeHigh = -14;
        /// <summary>
        /// Fit result for each window, keyed by the reference frequency at the window centre;
        /// Dictionary.Add throws if reference frequencies repeat.
        /// </summary>
        private readonly Dictionary<double, double[]> m_oFirstDerivativeSlopeDict = new Dictionary<double, double[]>();
        private readonly Dictionary<double, double[]> SlopeDict2 = new Dictionary<double, double[]>();
        /// <summary>
        /// Callers set SUCCESS before ComputeMidpoints, which only ever overwrites it with a
        /// failure reason.
        /// </summary>
        private EAlgorthimResultReason m_eAlgorthimResultReason = EAlgorthimResultReason.UNDEFINED;
        /// <summary>
        /// (frequency, slope) pairs copied from the fit dictionary after a successful scan;
        /// ReturnClosestSlope reads only this list.
        /// </summary>
        private readonly List<(double, double)> m_oEngineFrequencySlopeMap = new List<(double, double)>();

        #endregion Members

        #region Properties

        /// <summary>
        /// Both public compute methods return null while this is true.
        /// </summary>
        private bool CurveSettingError { get; set; }
        /// <summary>
        /// The first frequency and magnitude arrays from the constructor's lists; slope fitting and
        /// midpoint snapping use only this reference pair.
        /// </summary>
        public double[] MasterReferenceFrequency { get; set; }
        public double[] MasterReferenceMagTrace { get; set; }

        public List<double[]> CorrectedLeakageTraceGroup { get; set; } = new List<double[]>();

        /// <summary>
        /// Parallel to LeakageTraceGroupFrequency: entry i's magnitudes are interpolated against
        /// entry i's frequencies, so that list needs at least as many entries.
        /// </summary>
        public List<(double[], SFRATestResult)> LeakageTraceGroup { get; set; }

        public List<(double[], SFRATestResult)> LeakageTraceGroupFrequency { get; set; }

        public bool TracesDontOverlap { get { return m_TracesDontOverlap; } }
        #endregion Properties


        #region Constructor

        /// <summary>
        /// Both lists must hold at least one entry, since the first of each becomes the reference;
        /// the list indexer throws otherwise.
        /// </summary>
        public LeakageAnalysisEngine(List<(double[], SFRATestResult)> oLeakageTraceGroup, List<(double[], SFRATestResult)> oFrequencies)
        {
            MasterReferenceFrequency = oFrequencies[0].Item1;
            MasterReferenceMagTrace = oLeakageTraceGroup[0].Item1;
            LeakageTraceGroup = oLeakageTraceGroup;
            LeakageTraceGroupFrequency = oFrequencies;
            m_SamplePointCount = MasterReferenceFrequency.Length;
        }

        #endregion Constructor

        #region Public Methods


        /// <summary>
        /// Uses the caller's start and stop as a two-point band with placeholder slopes of 0; with
        /// only two points, ComputeMidpoints takes its widened-window correlation path.
        /// </summary>
        public LeakageChannelResults ComputeLeakageMidpoints(double dfstart, double dfstop)
        {
            if (CurveSettingError) return null;

            var scanWindow = new List<(double, double)>
            {
                (dfstart, 0),
                (dfstop, 0),
            };
            m_eAlgorthimResultReason = EAlgorthimResultReason.SUCCESS;
            return ComputeMidpoints(scanWindow, false);
        }

        public LeakageChannelResults ComputeLeakageWindow()
        {
            // Cleared first so a null or failed run leaves no slopes from an earlier call for
            // ReturnClosestSlope.
            m_oEngineFrequencySlopeMap.Clear();
            if (CurveSettingError)
            {
                return null;
            }

            int searchStart = m_iStartAtFrequency;

            int iSlopeWindow = (m_iSlopeWindowOdd - 1) / 2;
            double[] slopeMag = new double[m_iSlopeWindowOdd];
            double[] tfFreq = new double[m_iSlopeWindowOdd];
            searchStart = searchStart - iSlopeWindow;
            m_oFirstDerivativeSlopeDict.Clear();
            int iterationStart = findStartingFrequency(searchStart);

            // The clamp keeps the window's first sample, i - 5, at index 0 or above, including
            // when findStartingFrequency finds nothing and returns 0.
            if (iterationStart < iSlopeWindow)
            {
                iterationStart = iSlopeWindow;
            }

            // Stopping before Length - 5 keeps the last window sample, i + 5, inside the arrays.
            for (int i = iterationStart; i < MasterReferenceFrequency.Length - iSlopeWindow; i++)
            {
                Array.Copy(MasterReferenceMagTrace, i - iSlopeWindow, slopeMag, 0, m_iSlopeWindowOdd);
                Array.Copy(MasterReferenceFrequency, i - iSlopeWindow, tfFreq, 0, m_iSlopeWindowOdd);

                for (int j = 0; j < tfFreq.Length; j++)
                {
                    // Dividing by Math.Log10(10.0), which is 1, leaves the base-10 logarithm
                    // unchanged, so the fit gives magnitude change per decade of frequency.
                    tfFreq[j] = Math.Log10(tfFreq[j]) / Math.Log10(10.0);
                }

                // A first-order fit over the 11 points; element 1 of the result is what the rest
                // of the engine reads as the slope.
                double[] fd = CommonRoutines.PolynomialFit(tfFreq, slopeMag, 1, EPolynomialFitAlgorithm.QR, true);
                m_oFirstDerivativeSlopeDict.Add(MasterReferenceFrequency[i], fd);
            }

            // Flattens the dictionary into parallel frequency and slope arrays in its enumeration
            // order, so the band scan can look ahead by index.
            double[] slopeY = new double[m_oFirstDerivativeSlopeDict.Count];
            double[] slopeX = new double[m_oFirstDerivativeSlopeDict.Count];
            int iSlopeIndex = 0;
            foreach (KeyValuePair<double, double[]> d in m_oFirstDerivativeSlopeDict)
            {
                slopeX[iSlopeIndex] = d.Key;
                slopeY[iSlopeIndex++] = d.Value[1];
            }

            List<(double, double)> oDesiredBand = new List<(double, double)>();

            // Each target restarts the band from empty; the outer loop stops at the first target
            // that yields any point.
            for (int i = m_iSlopeLow; i <= m_iSlopeHigh; i++)
            {
                oDesiredBand.Clear();
                double dPreviousFrequency = 0;
                for (int j = 0; j < slopeY.Length; j++)
                {
                    // A point joins the band only if its slope is near the target and it starts a
                    // steady negative run of six slopes.
                    if (IsInSlopeHood(slopeY[j], i) && PassLinearRolloffTest(j, slopeY))
                    {
                        if (oDesiredBand.Count > 0)
                        {
                            // A gap of more than 1000 since the previous accepted frequency ends
                            // this target's band, keeping the points already collected; accepted
                            // 2000 and 2500 followed by a match at 3600 stops the band at 2500.
                            if (slopeX[j] - dPreviousFrequency > 1000)
                            {
                                break;
                            }
                        }


                        oDesiredBand.Add((slopeX[j], slopeY[j]));
                        dPreviousFrequency = slopeX[j];
                    }
                }

                if (oDesiredBand.Count > 0)
                {
                    m_iSlopeRange = i;
                    break;
                }
            }

            // No target from -20 to -14 produced a point, so the result carries only the failure
            // reason and the midpoint work is skipped.
            if (oDesiredBand.Count == 0)
            {
                m_iSlopeRange = 0;
                m_eAlgorthimResultReason = EAlgorthimResultReason.FAIL_ACCEPTABLE_LINEAR_SLOPE_NOT_FOUND;
                return new LeakageChannelResults
                {
                    EAlgorthimResultReason = m_eAlgorthimResultReason,
                    AlgorithmSuccess = false
                };
            }
            // The slope map is filled only on success, after the band is known.
            m_eAlgorthimResultReason = EAlgorthimResultReason.SUCCESS;
            foreach (KeyValuePair<double, double[]> d in m_oFirstDerivativeSlopeDict)
            {
                m_oEngineFrequencySlopeMap.Add((d.Key, d.Value[1]));
            }

            return ComputeMidpoints(oDesiredBand, true);
        }



        /// <summary>
        /// Needs a non-empty band, since First and Last throw otherwise, and uses its first and
        /// last frequencies as the edges in whichever order they arrive.
        /// </summary>
        public LeakageChannelResults ComputeMidpoints(List<(double, double)> oDesiredBand, bool bAlgoComputed)
        {


            bool correlationFactorSuccess = true;
            double dfLftMrgn = oDesiredBand.Select(s => s.Item1).First();
            double dfRtMrgn = oDesiredBand.Select(s => s.Item1).Last();

            if (dfLftMrgn > dfRtMrgn)
            {
                double dfTmp = dfRtMrgn;
                dfRtMrgn = dfLftMrgn;
                dfLftMrgn = dfTmp;
            }
            // The midpoint is the plain average of the edges, e.g. 1000 and 3000 give 2000, before
            // it is snapped to a reference sample.
            double dfMidpoint = (dfLftMrgn + dfRtMrgn) / 2.0;

            var oSnappedMidpoint = snapMidpointToSample(dfMidpoint);
            var iMidpointIndex = oSnappedMidpoint.Item1;
            var dfMidpointSampleFrequency = oSnappedMidpoint.Item2;

            //add each trace consisting of evaluated sample point magnitude, the frequency (x) and the magnitude trace(y)
            List<(int, double, double[], double, SFRATestResult)> EvaluatedPoints = new List<(int, double, double[], double, SFRATestResult)>();

            // Per trace: its index, its magnitude interpolated at the snapped sample frequency,
            // its magnitude array, its magnitude interpolated at the exact midpoint, and its test
            // result.
            for (int i = 0; i < LeakageTraceGroup.Count(); i++)
            {
                EvaluatedPoints.Add(
                (i,
                CommonRoutines.InterpolatePoint(dfMidpointSampleFrequency, LeakageTraceGroup[i].Item1,
                        LeakageTraceGroupFrequency[i].Item1),
                 LeakageTraceGroup[i].Item1,
                 CommonRoutines.InterpolatePoint(dfMidpoint, LeakageTraceGroup[i].Item1, LeakageTraceGroupFrequency[i].Item1),
                 LeakageTraceGroup[i].Item2));
            }
            //max magnitude of all the traces at the sample frequency
            var oMaxAtSample = EvaluatedPoints.Where(s => s.Item2 == EvaluatedPoints.Max(k => k.Item2)).Select(s => (s.Item1, s.Item2, s.Item3, s.Item5)).First();
            // On ties First picks the lowest trace index; the same holds for the minimum and for
            // both interpolated extremes below.
            int iWinningTraceIndex_MaxAmplitude_Sample = oMaxAtSample.Item1;
            double dfInterpolatedMagAtSample_MaxAmplitude = oMaxAtSample.Item2;
            double[] tdWinningTrace_MaxAmplitude = oMaxAtSample.Item3;
            SFRATestResult oTestResult_MaxAmplitude_AtSample = oMaxAtSample.Item4;


            //min magitude of all the traces at the sample frquency
            var oMinAtSample = EvaluatedPoints.Where(s => s.Item2 == EvaluatedPoints.Min(k => k.Item2)).Select(s => (s.Item1, s.Item2, s.Item3, s.Item5)).First();
            int iWinningTraceIndex_MinAmplitude_Sample = oMinAtSample.Item1;
            double dfInterpolatedMagAtSample_MinAmplitude = oMinAtSample.Item2;
            double[] tdWinningTrace_MinAmplitude = oMinAtSample.Item3;
            SFRATestResult oTestResult_MinAmplitude_AtSample = oMinAtSample.Item4;

            //max magnitude of the interpolated points
            var oMaxInterpolated = EvaluatedPoints.Where(s => s.Item4 == EvaluatedPoints.Max(k => k.Item4)).Select(s => (s.Item1, s.Item4, s.Item3, s.Item5)).First();
            double dfInterpolatedMagAtSample_MaxAmplitudeInterpolated = oMaxInterpolated.Item2;


            //min magnitude of the interpolated points
            var oMinInterpolated = EvaluatedPoints.Where(s => s.Item4 == EvaluatedPoints.Min(k => k.Item4)).Select(s => (s.Item1, s.Item4, s.Item3, s.Item5)).First();
            double dfInterpolatedMagAtSample_MinAmplitudeInterpolated = oMinInterpolated.Item2;

            // Bands of more than five points are correlated over exactly their own edges; shorter
            // ones, such as the two-point band from ComputeLeakageMidpoints, over the edges
            // widened by 10 on each side.
            if (oDesiredBand.Count > 5)
            {
                double[] resultsCorrelationCoefficients = new CorrelationEngine(LeakageTraceGroupFrequency[iWinningTraceIndex_MinAmplitude_Sample].Item1, tdWinningTrace_MinAmplitude, LeakageTraceGroupFrequency[iWinningTraceIndex_MaxAmplitude_Sample].Item1, tdWinningTrace_MaxAmplitude).
                                    ComputeCorrelationCoefficients(true, dfLftMrgn, dfRtMrgn).ToArray();

                // Only the first coefficient is compared; the pair correlated is the lowest and
                // highest trace at the snapped sample.
                if (resultsCorrelationCoefficients[0] < m_dfCorrelationThreshold)
                {
                    m_eAlgorthimResultReason = EAlgorthimResultReason.FAIL_CORRELATION_ERROR_MALFORMED_DATA;
                    correlationFactorSuccess = false;
                }
            }
            else if (new CorrelationEngine(LeakageTraceGroupFrequency[iWinningTraceIndex_MinAmplitude_Sample].Item1, tdWinningTrace_MinAmplitude, LeakageTraceGroupFrequency[iWinningTraceIndex_MaxAmplitude_Sample].Item1, tdWinningTrace_MaxAmplitude).
                    ComputeCorrelationCoefficients(true, dfLftMrgn - 10, dfRtMrgn + 10)[0] < m_dfCorrelationThreshold)
            {
                m_eAlgorthimResultReason = EAlgorthimResultReason.FAIL_CORRELATION_ERROR_MALFORMED_DATA_SMALL_WINDOW;
                correlationFactorSuccess = false;
            }

            // Spread between the highest and lowest trace, once at the snapped sample and once at
            // the exact midpoint.
            double dfTraceMagnitudeDifference_AtSample = Math.Abs(dfInterpolatedMagAtSample_MaxAmplitude - dfInterpolatedMagAtSample_MinAmplitude);
            double dfTraceMagnitudeDifference_Interpolated = Math.Abs(dfInterpolatedMagAtSample_MaxAmplitudeInterpolated - dfInterpolatedMagAtSample_MinAmplitudeInterpolated);

            // Checked last, so this reason replaces a correlation failure when both occur.
            // Example: band 120 to 125 with reference samples at 100 and 130 gives midpoint 122.5,
            // which snaps to 130 and fails.
            if (dfMidpointSampleFrequency > dfRtMrgn || dfMidpointSampleFrequency < dfLftMrgn)
            {
                m_eAlgorthimResultReason = EAlgorthimResultReason.FAIL_SAMPLE_POINT_OUTSIDE_WINDOW;
                correlationFactorSuccess = false;
            }

            // The left cursor is inhibited when the band starts below 98, the right one when the
            // slope at the band's stop is below -23, which an empty map, giving 0, never triggers.
            return new LeakageChannelResults
            {
                AlgorithmSuccess = correlationFactorSuccess,
                InhibitLeftCursor = dfLftMrgn < 98 ? true : false,
                InhibitRightCursor = ReturnClosestSlope(dfRtMrgn) < -23 ? true : false,
                EAlgorthimResultReason = m_eAlgorthimResultReason,
                SlopeNeighborhood = m_iSlopeRange,
                ActualMidpointFrequency = dfMidpoint,
                SampleMidpointFrequency = dfMidpointSampleFrequency,
                SampleMidpointIndex = iMidpointIndex,
                StartFrequency = dfLftMrgn,
                StopFrequency = dfRtMrgn,
                CriticalSampleDifference = dfTraceMagnitudeDifference_AtSample,
                CriticalInterpolatedDifference = dfTraceMagnitudeDifference_Interpolated,
                StartFrequencySlope = ReturnClosestSlope(dfLftMrgn),
                StopFrequencySlope = ReturnClosestSlope(dfRtMrgn),
                TestResultMaxAtSample = oTestResult_MaxAmplitude_AtSample,
                TestResultMinAtSample = oTestResult_MinAmplitude_AtSample
            };
        }




        /// <summary>
        /// Looks up the slope at a frequency by linear interpolation between neighbouring entries
        /// of this engine's map. It returns 0 when the frequency is outside the map or the map has
        /// fewer than two entries.
        /// </summary>
        private double ReturnClosestSlope(double dfFrequency)
        {
            double dfResult = 0;

            var oFrequencySlopeMap = m_oEngineFrequencySlopeMap;
            for (int i = 0; i < oFrequencySlopeMap.Count - 1; i++)
            {
                if (dfFrequency == oFrequencySlopeMap[i].Item2)
                {
                    dfResult = oFrequencySlopeMap[i].Item1;
                    break;
                }
                else if (dfFrequency <= oFrequencySlopeMap[i + 1].Item1 && dfFrequency >= oFrequencySlopeMap[i].Item1)
                {
                    // K values are the bracketing frequencies and T values their slopes; the first
                    // bracketing pair in map order is used.
                    double K2 = oFrequencySlopeMap[i + 1].Item1;
                    double K1 = oFrequencySlopeMap[i].Item1;
                    double T2 = oFrequencySlopeMap[i + 1].Item2;
                    double T1 = oFrequencySlopeMap[i].Item2;
                    // For entries (100, -18) and (110, -20), a frequency of 105 gives -19.
                    dfResult = CommonRoutines.InterpolatePoint(T2, T1, K2, K1, dfFrequency);
                    break;
                }
            }

            return dfResult;
        }


        /// <summary>
        /// Returns the first reference index whose frequency is within 1e-7 of the argument; with
        /// no match it returns 0, the same as a match at the first sample.
        /// </summary>
        private int findFrequencyIndexInBaseArray(double dfFrequency)
        {
            for (int i = 0; i < MasterReferenceFrequency.Length; i++)
            {
                if (Math.Abs(dfFrequency - MasterReferenceFrequency[i]) < 0.0000001)
                {
                    return i;
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns the index and frequency of the reference sample nearest the given frequency,
        /// choosing between the sample before it and the first sample at or above it. The array
        /// must be in ascending order.
        /// </summary>
        private (int, double) snapMidpointToSample(double dfFrequency)
        {
            double dfFrequencyDifference_Before = 0;
            double dfFrequencyDifference_After = 0;
            int index = 0;
            for (int i = 0; i < MasterReferenceFrequency.Length; i++)
            {
                if (MasterReferenceFrequency[i] >= dfFrequency)
                {
                    // Returning here stops the index - 1 lookup from running before the start.
                    if (i == 0)
                    {
                        return (i, MasterReferenceFrequency[i]);
                    }

                    dfFrequencyDifference_After = Math.Abs(dfFrequency - MasterReferenceFrequency[i]);
                    index = i - 1;
                    dfFrequencyDifference_Before = Math.Abs(dfFrequency - MasterReferenceFrequency[i - 1]);
                    break;
                }
            }
            // Ties go to the upper sample: with samples at 100 and 110, a frequency of 105 is 5
            // from each and snaps to 110.
            if (dfFrequencyDifference_Before < dfFrequencyDifference_After)
            {
                return (index, MasterReferenceFrequency[index]);
            }
            return (index + 1, MasterReferenceFrequency[index + 1]);
        }

        /// <summary>
        /// Returns the first reference index at or above the given frequency, or 0 when every
        /// sample is below it.
        /// </summary>
        private int findStartingFrequency(int iStartAtFrequency = m_iStartAtFrequency)
        {
            for (int i = 0; i < MasterReferenceFrequency.Length; i++)
            {
                if (MasterReferenceFrequency[i] >= iStartAtFrequency)
                {
                    return i;
                }
            }
            return 0;
        }

        private bool IsInSlopeHood(double dfSlopeToTest, double dfSlopeToTestAgainst = 20.0)
        {
            double dfLowerBoundary = dfSlopeToTestAgainst - m_dfSingleSlopeTolerance;
            double dfUpperBoundary = dfSlopeToTestAgainst + m_dfSingleSlopeTolerance;

            if (dfSlopeToTest >= dfLowerBoundary && dfSlopeToTest <= dfUpperBoundary)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Looks at the six slopes from iStart on: the first five must be negative and every step
        /// between neighbours at most 1.8. Any of the last five indexes fails the length check, so
        /// bands never include the last five slope entries.
        /// </summary>
        private bool PassLinearRolloffTest(int iStart, double[] adfCurveSlopeTable)
        {
            if (iStart + 5 > adfCurveSlopeTable.Length - 1) return false;

            double dfaSlope = Math.Abs(adfCurveSlopeTable[iStart] - adfCurveSlopeTable[iStart + 1]);
            double dfbSlope = Math.Abs(adfCurveSlopeTable[iStart + 1] - adfCurveSlopeTable[iStart + 2]);
            double dfcSlope = Math.Abs(adfCurveSlopeTable[iStart + 2] - adfCurveSlopeTable[iStart + 3]);
            double dfdSlope = Math.Abs(adfCurveSlopeTable[iStart + 3] - adfCurveSlopeTable[iStart + 4]);
            double dfeSlope = Math.Abs(adfCurveSlopeTable[iStart + 4] - adfCurveSlopeTable[iStart + 5]);

            List<double> oLinearityCheck = new List<double>() { dfaSlope, dfbSlope, dfcSlope, dfdSlope, dfeSlope };

            // The sign test covers five entries; the sixth slope enters only through the last
            // difference.
            if (!(adfCurveSlopeTable[iStart] < 0 &&
                adfCurveSlopeTable[iStart + 1] < 0 &&
                adfCurveSlopeTable[iStart + 2] < 0 &&
                adfCurveSlopeTable[iStart + 3] < 0 &&
                adfCurveSlopeTable[iStart + 4] < 0))
            {
                return false;
            }

            if (oLinearityCheck.Max() > m_dfGroupSlopeTolerance)
            {
                return false;
            }

            return true;
        }

        #endregion Private Methods


    }
}
