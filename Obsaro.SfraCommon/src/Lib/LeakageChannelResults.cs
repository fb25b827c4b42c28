/*
 * Carries one run of the leakage engine back to its caller: band edges and their slopes, the exact
 * and snapped midpoints, the magnitude spreads between traces there, the test results of the
 * highest and lowest traces, and a success flag with its reason. The two cursor-inhibit flags can
 * be set only inside this assembly.
 */
using Obsaro.SFRA6DataModel;

namespace Obsaro.SfraCommon.Lib
{
    public class LeakageChannelResults
    {
        public bool InhibitLeftCursor { get; internal set; }
        public bool InhibitRightCursor { get; internal set; }
        public int SlopeNeighborhood { get; set; }
        public EAlgorthimResultReason EAlgorthimResultReason { get; set; }
        public bool AlgorithmSuccess { get; set; }
        public double StartFrequency { get; set; }
        public double StopFrequency { get; set; }
        public double ActualMidpointFrequency { get; set; }
        public double SampleMidpointFrequency { get; set; }
        public int SampleMidpointIndex { get; set; }
        public double StartFrequencySlope { get; set; }
        public double StopFrequencySlope { get; set; }
        public double CriticalSampleDifference { get; set; }
        public double CriticalInterpolatedDifference { get; set; }
        public SFRATestResult TestResultMaxAtSample { get; set; }
        public SFRATestResult TestResultMinAtSample { get; set; }
        public SFRATestResult TestResultMinInterpolated { get; set; }
        public SFRATestResult TestResultMinInterpolatd { get; set; }
    }

    /// <summary>
    /// When several checks in ComputeMidpoints fail, the last reason set is the one reported.
    /// </summary>
    public enum EAlgorthimResultReason
    {
        SUCCESS,
        SUCCESS_CURVES_DIFFER_IN_BANDWIDTH_AND_OR_SAMPLES,
        FAIL_ACCEPTABLE_LINEAR_SLOPE_NOT_FOUND,
        FAIL_CORRELATION_ERROR_MALFORMED_DATA,
        FAIL_CORRELATION_ERROR_MALFORMED_DATA_SMALL_WINDOW,
        FAIL_SAMPLE_POINT_OUTSIDE_WINDOW,
        UNDEFINED
    }
}
