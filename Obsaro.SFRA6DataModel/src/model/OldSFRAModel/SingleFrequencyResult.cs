/*
 * Holds one measured point of a frequency sweep (index, frequency, magnitude, ratio magnitude,
 * phase and an error message), set only through its constructors and exposed as read-only
 * properties.
 */
using System;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel
{
    public class SingleFrequencyResult
    {
        private int m_ixResult;
        private double m_dfFrequency;
        private double m_dfMagnitude;
        private double m_dfRatioMag;
        private double m_dfPhase;
        private String m_sErrMsg;

        public Int32 Index
        {
            get { return m_ixResult; }
        }
        public Double Frequency
        {
            get { return m_dfFrequency; }
        }
        public Double Magnitude
        {
            get { return m_dfMagnitude; }
        }
        public Double RatioMag
        {
            get { return m_dfRatioMag; }
        }
        public Double Phase
        {
            get { return m_dfPhase; }
        }
        public String ErrMsg
        {
            get { return m_sErrMsg; }
        }

        /// <summary>
        /// Chains to the five-argument constructor with an empty error message, so ErrMsg is empty
        /// rather than null on this path; RatioMag is not assigned here and keeps its default of
        /// zero.
        /// </summary>
        public SingleFrequencyResult(int ixResult,
            Double dfFrequency, Double dfMagnitude, Double dfPhase)
            :this(ixResult, dfFrequency, dfMagnitude, dfPhase,
                string.Empty)
        {
        }

        public SingleFrequencyResult(int ixResult,
            Double dfFrequency, Double dfMagnitude, Double dfPhase,
            string sErrMsg)
        {
            m_ixResult = ixResult;
            m_dfFrequency = dfFrequency;
            m_dfMagnitude = dfMagnitude;
            m_dfPhase = dfPhase;
            m_sErrMsg = sErrMsg;
        }

        /// <summary>
        /// Builds a record for a failed point, where only the index and message carry data and
        /// every numeric value, including RatioMag, is zero.
        /// </summary>
        public SingleFrequencyResult(int ixResult, string sErrMsg)
        {
            m_ixResult = ixResult;
            m_sErrMsg = sErrMsg;
            m_dfPhase = 0.00d;
            m_dfFrequency = 0.00d;
            m_dfMagnitude = 0.00d;
            m_dfRatioMag = 0.00d;
        }
    }
}
