/*
 * Exercises frequency-response analysis helpers on synthetic traces: per-band correlation
 * coefficients, point-by-point difference traces classed against dB limits, roll-off (leakage)
 * analysis, and smoothing. Two local helpers build log-spaced frequency grids and wrap a magnitude
 * function into an SFRATestResult. A resonant response function produces traces whose outcome is
 * known in advance. Where the work is done by an engine type that the tests name only by a string,
 * reflection creates it and reads or calls its member directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.SFRA6DataModel;
using Obsaro.SfraCommon.Lib;
using Obsaro.SfraCommon.Util;
using Xunit;

namespace SFRA.Tests.SfraCommon
{
    public class SfraAnalysisTests
    {
        /// <summary>
        /// Point i sits at dLow·(dHigh/dLow)^(i/(iPoints−1)), so both ends are included and the
        /// ratio between neighbours is constant. For 20 Hz to 2 MHz with 600 points, each step
        /// multiplies by 10^(5/599). At least two points are needed, because one point makes the
        /// exponent 0/0 = NaN.
        /// </summary>
        private static double[] LogFrequencies(double dLow, double dHigh, int iPoints)
        {
            return Enumerable.Range(0, iPoints).Select(i => dLow * Math.Pow(dHigh / dLow, i / (double)(iPoints - 1))).ToArray();
        }

        private static SFRATestResult Trace(double[] adFrequencies, Func<double, double> fMagnitude)
        {
            var oResult = new SFRATestResult { InstrumentResults = new InstrumentResultCollection() };
            for (int i = 0; i < adFrequencies.Length; i++)
            {
                // Each sample's index follows its array position, so a reversed frequency array
                // also gives reversed indices; the last constructor argument is left at 0.
                oResult.InstrumentResults.InstrumentResults.Add(new InstrumentResult(i, adFrequencies[i], fMagnitude(adFrequencies[i]), 0));
            }
            return oResult;
        }

        // A falling response with resonances, and the same one with its resonances moved.
        private static double Response(double f, double dShift)
        {
            // The first term falls about 20 dB per decade above 1 kHz (−6.02 dB at 1 kHz). The
            // sine adds ±10 dB with three cycles per decade of frequency, and dShift moves those
            // peaks sideways without changing their shape.
            return -20 * Math.Log10(1 + f / 1000) + 10 * Math.Sin(2 * Math.PI * 3 * Math.Log10(f) + dShift);
        }

        [Fact]
        public void IdenticalTracesCorrelateAtOneInEveryBandAndAShiftedOneLower()
        {
            double[] adF = LogFrequencies(20, 2000000, 600);
            // Six band edges give five bands, which is why five coefficients are expected.
            var cBands = new List<double> { 100, 1000, 10000, 100000, 500000, 1000000 };
            var cLimits = new List<double> { 0.95, 0.9 };

            List<double> cSame = CorrelationHelpers.ComputeCorrelationCoefficients(
                new List<SFRATestResult> { Trace(adF, f => Response(f, 0)), Trace(adF, f => Response(f, 0)) }, cBands, cLimits);
            List<double> cShifted = CorrelationHelpers.ComputeCorrelationCoefficients(
                new List<SFRATestResult> { Trace(adF, f => Response(f, 0)), Trace(adF, f => Response(f, 1.2)) }, cBands, cLimits);

            Assert.Equal(5, cSame.Count);
            // Equal to 1 within nine decimal places, so identical inputs must correlate exactly,
            // up to rounding.
            Assert.All(cSame, c => Assert.Equal(1.0, c, 9));
            // The same trace stored from the highest frequency down, as some files hold it, too.
            Assert.All(CorrelationHelpers.ComputeCorrelationCoefficients(new List<SFRATestResult> {
                Trace(Enumerable.Reverse(adF).ToArray(), f => Response(f, 0)), Trace(adF, f => Response(f, 0)) }, cBands, cLimits), c => Assert.Equal(1.0, c, 9));
            Assert.Equal(5, cShifted.Count);
            // A 1.2 rad shift of the resonances must pull every band below 0.99.
            Assert.All(cShifted, c => Assert.InRange(c, -1.0, 0.99));
        }

        [Fact]
        public void OneResponseOnTwoFrequencyGridsCorrelatesAtOneInEveryBand()
        {
            // The 600-point and 451-point grids cover the same span but their samples do not line
            // up, so the tolerance is four decimals rather than nine.
            double[] adF1 = LogFrequencies(20, 2000000, 600), adF2 = LogFrequencies(20, 2000000, 451);
            List<double> cCoeffs = CorrelationHelpers.ComputeCorrelationCoefficients(
                new List<SFRATestResult> { Trace(adF1, f => Response(f, 0)), Trace(adF2, f => Response(f, 0)) },
                new List<double> { 100, 1000, 10000, 100000, 500000, 1000000 }, new List<double> { 0.95, 0.9 });

            Assert.Equal(5, cCoeffs.Count);
            Assert.All(cCoeffs, c => Assert.Equal(1.0, c, 4));
        }

        [Fact]
        public void DifferenceTraceIsTheSecondMinusTheFirstClassedByTheDecibelLimits()
        {
            double[] adF = LogFrequencies(20, 2000000, 50);
            var oReference = Trace(adF, f => Response(f, 0));

            // The limits are read as a marginal bound of 2 dB and an out-of-range bound of 5 dB:
            // +3 dB falls between them and is marginal, and −6 dB is beyond 5 dB and out of range.
            // The sign is kept, so each point is second minus first.
            CorrelationHelpers.DifferentialPoint[] aMarginal = CorrelationHelpers.GetDifferentialTrace(
                new List<SFRATestResult> { oReference, Trace(adF, f => Response(f, 0) + 3) }, new List<double> { 2, 5 });
            CorrelationHelpers.DifferentialPoint[] aOut = CorrelationHelpers.GetDifferentialTrace(
                new List<SFRATestResult> { oReference, Trace(adF, f => Response(f, 0) - 6) }, new List<double> { 2, 5 });

            Assert.Equal(adF.Length, aMarginal.Length);
            Assert.All(aMarginal, p => { Assert.Equal(3, p.DifferentialYCoordinate, 6); Assert.Equal(ETraceDelta.Marginal, p.PointDifferential); });
            Assert.Equal(adF, aMarginal.Select(p => p.DifferentialFrequencyValue));
            Assert.All(aOut, p => { Assert.Equal(-6, p.DifferentialYCoordinate, 6); Assert.Equal(ETraceDelta.OutOfRange, p.PointDifferential); });

            // An out-of-range limit raised above the default 5 dB holds the 6 dB difference as marginal.
            Assert.All(CorrelationHelpers.GetDifferentialTrace(new List<SFRATestResult> { oReference, Trace(adF, f => Response(f, 0) - 6) }, new List<double> { 2, 8 }),
                p => Assert.Equal(ETraceDelta.Marginal, p.PointDifferential));
        }

        [Fact]
        public void BandsAndDifferenceRangesTakeOnlyTheFrequenciesInThem()
        {
            double[] adF = LogFrequencies(20, 20000, 200), adT1 = adF.Select(f => Response(f, 0)).ToArray(), adT2 = adT1.Select(d => d + 1).ToArray();
            // This overload takes raw frequency and magnitude arrays. The second trace is the
            // first plus a constant 1 dB, which leaves the coefficient at one.
            List<double> cCoeffs = CorrelationHelpers.ComputeCorrelationCoefficients(adF, adT1, adF, adT2);

            // The bands from 100 kHz up lie wholly above a sweep that ends at 20 kHz, so they have no points.
            Assert.Equal(1.0, cCoeffs[2], 9);
            Assert.True(double.IsNaN(cCoeffs[3]) && double.IsNaN(cCoeffs[4]));

            // CorrelationEngine is fetched from the helper's assembly by its full name and built
            // from two frequency/trace pairs, so its range method can be called directly.
            object oEngine = Activator.CreateInstance(typeof(CorrelationHelpers).Assembly.GetType("Obsaro.SfraCommon.Util.CorrelationEngine"), adF, adT1, adF, adT2);
            Func<double, double, CorrelationHelpers.DifferentialPoint[]> fDiff = (dMin, dMax) =>
                (CorrelationHelpers.DifferentialPoint[])oEngine.GetType().GetMethod("ComputeEnhancedTraceDiff").Invoke(oEngine, new object[] { dMin, dMax });
            // Both range ends are inclusive, so samples at exactly 100 Hz or 1000 Hz would be
            // included.
            Assert.Equal(adF.Where(f => f >= 100 && f <= 1000), fDiff(100, 1000).Select(p => p.DifferentialFrequencyValue));
            // The sweep stops at 20 kHz, so a 30–50 kHz range has no samples.
            Assert.Empty(fDiff(30000, 50000));
        }

        [Fact]
        public void LeakageAnalysisFindsTheRollOffAndTheSpreadOfThePhasesAtItsMidpoint()
        {
            double[] adF = LogFrequencies(20, 20000, 200);
            // −20·log10(f) is a straight −20 dB/decade line, which is the slope the analysis is
            // expected to report.
            var oHigh = Trace(adF, f => -20 * Math.Log10(f));
            var oMiddle = Trace(adF, f => -20 * Math.Log10(f) - 0.5);
            var oLow = Trace(adF, f => -20 * Math.Log10(f) - 1.0);

            // The traces are passed middle first, so the max and min must be picked by value at
            // the midpoint, not by list position; high minus low there gives a 1.0 dB spread.
            LeakageChannelResults oResults = LeakageAnalysisHelper.PerformLeakageAnalysis(new List<SFRATestResult> { oMiddle, oHigh, oLow });

            Assert.True(oResults.AlgorithmSuccess);
            Assert.Equal(EAlgorthimResultReason.SUCCESS, oResults.EAlgorthimResultReason);
            Assert.Equal(-20, oResults.SlopeNeighborhood);
            Assert.InRange(oResults.SampleMidpointFrequency, oResults.StartFrequency, oResults.StopFrequency);
            // The midpoint is snapped to the sample nearest it (here the one below it).
            Assert.Equal(adF.OrderBy(f => Math.Abs(f - oResults.ActualMidpointFrequency)).First(), oResults.SampleMidpointFrequency);
            Assert.Equal(1.0, oResults.CriticalSampleDifference, 6);
            Assert.Same(oHigh, oResults.TestResultMaxAtSample);
            Assert.Same(oLow, oResults.TestResultMinAtSample);

            // Flat traces have no straight roll-off to measure at.
            LeakageChannelResults oFlat = LeakageAnalysisHelper.PerformLeakageAnalysis(
                new List<SFRATestResult> { Trace(adF, f => -3), Trace(adF, f => -4) });
            Assert.False(oFlat.AlgorithmSuccess);
            Assert.Equal(EAlgorthimResultReason.FAIL_ACCEPTABLE_LINEAR_SLOPE_NOT_FOUND, oFlat.EAlgorthimResultReason);
        }

        [Fact]
        public void SmoothingTakesTheNoiseOffATrace()
        {
            double[] adF = LogFrequencies(20, 2000000, 300);
            // The engine fits low orders at low frequencies, where a real trace is smooth.
            double[] adClean = adF.Select(f => -20 * Math.Log10(1 + f / 1000)).ToArray();
            // Alternating ±0.5 dB makes the noise's RMS exactly 0.5, so smoothing must leave less
            // than 0.25.
            double[] adNoisy = adClean.Select((d, i) => d + (i % 2 == 0 ? 0.5 : -0.5)).ToArray();

            double[] adSmoothed = SmoothingHelper.SmoothRawData(adF, adNoisy);

            Assert.Equal(adF.Length, adSmoothed.Length);
            double dNoise = Math.Sqrt(adNoisy.Zip(adClean, (n, c) => (n - c) * (n - c)).Average());
            double dLeft = Math.Sqrt(adSmoothed.Zip(adClean, (s, c) => (s - c) * (s - c)).Average());
            Assert.True(dLeft < dNoise / 2, "left " + dLeft + " of noise " + dNoise);

            // The engine given three traces smooths the first one alike.
            object oEngine = Activator.CreateInstance(typeof(SmoothingHelper).Assembly.GetType("Obsaro.SfraCommon.Lib.SmoothingEngine"), adNoisy, adClean, adClean, adF);
            Assert.Equal(adSmoothed, (double[])oEngine.GetType().GetProperty("SmoothedTrace").GetValue(oEngine));
        }
    }
}
