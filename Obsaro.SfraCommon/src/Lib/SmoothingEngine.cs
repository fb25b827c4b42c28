/*
 * Smooths the first magnitude trace against its frequencies while the engine is constructed,
 * leaving the result in SmoothedTrace. Construction walks the samples from last to first: each
 * start index up to Count - 11 gets an 11-sample fit whose centre value replaces the sample five
 * places on, and each end's five samples come from one 5-sample fit. CommonRoutines picks the
 * polynomial order from the window's centre frequency. Samples no fit reaches keep their cloned
 * values.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.SfraCommon.Lib
{
    class SmoothingEngine
    {
        /// <summary>
        /// Interior window length; its fit writes the sample five places past the window start.
        /// </summary>
        private const int SMOOTH_COUNT = 11;
        /// <summary>
        /// Offset from an interior window's start to its centre, and also the length of each edge
        /// fit.
        /// </summary>
        private const int SMOOTH_EDGE_COUNT = 5;
        private int m_SamplePointCount;
        public double[] Trace1 { get; set; }
        public double[] Trace2 { get; set; }
        public double[] Trace3 { get; set; }
        public double[] SlopePilotTrace { get; set; }
        public List<double[]> LeakageTraceGroup { get; set; }
        public bool CurveSettingError { get; set; }
        public double[] Frequencies1 { get; set; }
        public double[] SmoothedTrace { get; set; }

        public int SamplePointCount { get { return m_SamplePointCount; } }


        /// <summary>
        /// When trace and frequency lengths differ nothing is stored: the sample count stays 0, no
        /// smoothing runs and SmoothedTrace stays null.
        /// </summary>
        public SmoothingEngine(double[] trace, double[] frequency)
        {
            if (trace.Length == frequency.Length)
            {
                Trace1 = trace;
                Frequencies1 = frequency;
                m_SamplePointCount = frequency.Length;
                // A trace shorter than the edge fits keeps its points as they are.
                SmoothedTrace = (double[])trace.Clone();
            }
            BeginSmoothingProcedure();
        }

        public SmoothingEngine(double[] trace1, double[] trace2, double[] trace3, double[] frequency)
        {
            // As with one trace, only Trace1 is smoothed; Trace2 and Trace3 are kept as given.
            if (trace1.Length == frequency.Length && trace2.Length == frequency.Length && trace3.Length == frequency.Length)
            {
                Trace1 = trace1;
                Trace2 = trace2;
                Trace3 = trace3;
                Frequencies1 = frequency;
                m_SamplePointCount = frequency.Length;
                SmoothedTrace = (double[])trace1.Clone();
            }
            BeginSmoothingProcedure();
        }

        #region Private Methods



        /// <summary>
        /// Divides every frequency by the scaling factor for the centre frequency and fits at the
        /// order chosen for it; the element at the centre position of the fit result becomes the
        /// smoothed value.
        /// </summary>
        private double SmoothPoint(double[] freqs, double[] Yvals)
        {
            int ixCentre = Yvals.Length / 2;
            double dFrequency = freqs[ixCentre];
            int iPolynomialOrder = CommonRoutines.GetPolynomialOrder(dFrequency, false);

            double dfScaling = CommonRoutines.GetScalingFactor(dFrequency);

            double[] scaledFrequencies = new double[Yvals.Length];
            for (int i = 0; i < Yvals.Length; i++)
            {
                scaledFrequencies[i] = freqs[i] / dfScaling;
            }

            double[] Coeffecients = CommonRoutines.PolynomialFit(scaledFrequencies, Yvals, iPolynomialOrder, EPolynomialFitAlgorithm.Svd, false);

            return Coeffecients[ixCentre];

        }
        /// <summary>
        /// Edge fits use unscaled frequencies and the QR method, and the first five elements of the
        /// result are written into the trace.
        /// </summary>
        private double[] SmoothEdges(double[] freqs, double[] Yvals)
        {
            double[] Coeffecients;

            int iPolynomialOrder = CommonRoutines.GetPolynomialOrder(freqs[Yvals.Length / 2], false);

            Coeffecients = CommonRoutines.PolynomialFit(freqs, Yvals, iPolynomialOrder, EPolynomialFitAlgorithm.QR, false);

            return Coeffecients;
        }


        /// <summary>
        /// For 20 samples: index 15 fits the right edge, writing 15 to 19; 9 down to 1 fit windows
        /// centred on 14 down to 6; 0 fits the window centred on 5 and then the left edge, writing
        /// 0 to 4.
        /// </summary>
        private void BeginSmoothingProcedure()
        {
            for (int i = m_SamplePointCount - 1; i >= 0; i--)
            {
                PreprocessResult(i);
            }
        }

        /// <summary>
        /// Callers keep ixData at or below Count - 11 so the 11 copied samples stay in range.
        /// </summary>
        private int PreprocessData(int ixData)
        {
            double[] tfMag = new double[SMOOTH_COUNT];
            double[] tfFreq = new double[SMOOTH_COUNT];

            Array.Copy(Trace1, ixData, tfMag, 0, SMOOTH_COUNT);
            Array.Copy(Frequencies1, ixData, tfFreq, 0, SMOOTH_COUNT);

            int ixCentre = ixData + SMOOTH_EDGE_COUNT;
            SmoothedTrace[ixCentre] = SmoothPoint(tfFreq, tfMag);
            return ixCentre;
        }

        /// <summary>
        /// Indexes between the two limits, and any above the right-edge start, are skipped because
        /// another fit already covers them.
        /// </summary>
        private int PreprocessResult(int ixData)
        {
            int lastSmoothLeft = m_SamplePointCount - SMOOTH_COUNT;
            int lastSmoothRight = m_SamplePointCount - SMOOTH_EDGE_COUNT;
            if (ixData > lastSmoothRight)
            {
                return -1;
            }
            else if (ixData == lastSmoothRight)
            {
                //right edge calc
                return PreprocessEdgeData(ixData);
            }

            else if (ixData == 0)
            {
                //left edge calc along with smoothPoint (a trace shorter than one window has only its edge fits)
                if (lastSmoothLeft >= 0)
                    PreprocessData(0);
                // For 6 to 9 samples the edge windows overlap and, since index 0 runs last, the
                // left edge wins; with 8 samples the right edge writes 3 to 7 and the left then
                // rewrites 3 and 4. Under 5 samples no branch runs.
                return PreprocessEdgeData(0);
            }

            else if (ixData <= lastSmoothLeft)
            {
                return PreprocessData(ixData);
            }
            else
                return -1;
        }

        /// <summary>
        /// Copies five samples from ixData, so callers pass only 0 or Count - 5.
        /// </summary>
        private int PreprocessEdgeData(int ixData)
        {
            double[] tfMag = new double[SMOOTH_EDGE_COUNT];
            double[] tfFreq = new double[SMOOTH_EDGE_COUNT];

            Array.Copy(Trace1, ixData, tfMag, 0, SMOOTH_EDGE_COUNT);
            Array.Copy(Frequencies1, ixData, tfFreq, 0, SMOOTH_EDGE_COUNT);

            double[] edges = SmoothEdges(tfFreq, tfMag);

            for (int i = 0; i < SMOOTH_EDGE_COUNT; i++)
            {
                int ixTarget = ixData + i;
                SmoothedTrace[ixTarget] = edges[i];
            }
            return ixData;
        }

        #endregion 

    }
}
