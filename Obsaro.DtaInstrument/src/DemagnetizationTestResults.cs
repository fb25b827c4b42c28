/*
 * Holds demagnetization results on top of the tap changer result set: phase number, frequency and
 * sampling duration. Copy takes the base values first, then these three, and logs them at debug
 * level.
 */
using BelreLio;
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// This class provides fields for holding results from Demagnetization test
    /// </summary>
    public class DemagnetizationTestResults : TapChangerTestResults 
    {
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(DemagnetizationTestResults));

        private int m_iPhase;
        public int PhaseNumber
        {
            get { return m_iPhase; }
            set { m_iPhase = value; }
        }

        private double m_dFrequency;
        public double Frequency
        {
            get { return m_dFrequency; }
            set { m_dFrequency = value; }
        }

        private short m_iSamplingDuration;
        public short SamplingDuration
        {
            get { return m_iSamplingDuration; }
            set { m_iSamplingDuration = value; }
        }



        public DemagnetizationTestResults()
        {
            base.TestType = ETest.DEMAGNETIZATION;
        }

        /// <summary>
        /// Chains to this() so the test type is set before the phase number.
        /// </summary>
        public DemagnetizationTestResults(int iPhaseNumber)
            : this()
        {
            PhaseNumber = iPhaseNumber;
        }


        /// <summary>
        /// Hides the base Copy, so a call made through a base-typed reference copies only the base
        /// values and logs nothing. The log line shows this object's values after copying.
        /// </summary>
        new public void Copy(DemagnetizationTestResults oDemagTR)
        {
            base.Copy(oDemagTR);

            this.PhaseNumber = oDemagTR.PhaseNumber;
            this.Frequency = oDemagTR.Frequency;
            this.SamplingDuration = oDemagTR.SamplingDuration;

            s_oLog.Debug(string.Format("PhaseNumber: {0}  Frequency: {1}  SamplingDuration: {2}", this.PhaseNumber, this.Frequency, this.SamplingDuration));
           
        }
    }
}
