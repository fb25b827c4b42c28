using System;
using System.Collections.Generic;

namespace Obsaro.SfraCommon.Lib
{
    /// <summary>
    /// Application uses a Log(ratio) comparison between 2 or more traces.  
    /// The ratio for each channel is therefore calculated via taking the inverse log of Trace1/Trace2.  
    /// The inverse log of division of traces is the same as taking the ratio of the traces.  
    /// Therefore this class provides a common method to compute an inverse log of a trace, 
    /// so the calling app can perform the desired division operation 
    /// before providing this class with the new, modified data.  
    /// 
    /// The only process performed at this step of evaluation is the ratio of two traces. 
    /// We do NOT want any smoothing.  
    /// 
    /// We have allowed for an arbitrary number of channel based ratio comparisons, 
    /// so that only the number of ratio comparisons that the app requires and/or desires can be performed.
    /// 
    /// This does not perform any algorithm eval. It simply returns the ratio between traces to the caller.
    /// </summary>
    class RatioTestEngine
    {
        #region Members

        private List<(double[], double[])> m_tdRatioSet;
        private List<(double[], double[])> m_tdFrequencyPair;
        public List<(double[], double[])> m_tdRationResultPair;
        private int PairCount;

        #endregion Members

        #region Properties
        public bool Success { get; set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Every trace in the list is queued, so each trace is converted.
        /// </summary>
        public RatioTestEngine(List<double[]> oLeakageTraceGroup, List<double[]> oFrequencies)
        {
            m_tdRatioSet = new List<(double[], double[])>();
            m_tdFrequencyPair = new List<(double[], double[])>();
            m_tdRationResultPair = new List<(double[], double[])>();
            PairCount = oLeakageTraceGroup.Count;

            for (int i = 0; i < oLeakageTraceGroup.Count; i++)
            {
                m_tdRatioSet.Add((oLeakageTraceGroup[i], oFrequencies[i]));
            }

        }

        //To ensure functionality is preserved I added this overloaded function, 
        //though the engine isn't actually receiving a frequency parameter
        public RatioTestEngine(double[] adfMagnitude)
        {
            m_tdRatioSet = new List<(double[], double[])>();
            m_tdRatioSet.Add((adfMagnitude, null));
        }


        #endregion Constructor

        #region Public Methods


        //when the engine is instantiated with the overloaded constructor and no desired frequency band to evaluate is provided. 
        public double[] ComputeRatio()
        {
            return ComputeInverseLogRatio(m_tdRatioSet[0].Item1);
        }
        /// <summary>
        /// Each call adds to the same result list, so calling it twice doubles the entries. Each
        /// pair holds the frequencies first and the linear ratio second.
        /// </summary>
        public List<(double[], double[])> ComputeRatioSet()
        {

            for (int i = 0; i < m_tdRatioSet.Count; i++)
            {
                var result = ComputeInverseLogRatio(m_tdRatioSet[i].Item1);
                m_tdRationResultPair.Add((m_tdRatioSet[i].Item2, result));
            }
            return m_tdRationResultPair;
        }

        /// <summary>
        /// Converts dB values to amplitude ratios with 10^(dB/20). For example, -20 dB gives 0.1
        /// and 6 dB gives about 2.
        /// </summary>
        public double[] ComputeInverseLogRatio(double[] adfTraceToInvert)
        {
            double[] adfTraceInverselog = new double[adfTraceToInvert.Length];

            for (int i = 0; i < adfTraceToInvert.Length; i++)
            {
                double exponent = adfTraceToInvert[i] / 20.0;
                double result = Math.Pow(10, exponent);
                adfTraceInverselog[i] = result;
            }

            return adfTraceInverselog;
        }

        #endregion Public Methods

    }
}
