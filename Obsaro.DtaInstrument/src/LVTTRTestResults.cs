using Obsaro.DtaCommon;
using log4net;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// For LV Tap Change Tests, we need to use the specific results
    /// </summary>
    public class LVTTRTestResults : TapChangerTestResults
    {
        /// <summary>
        /// Phase defaults to 0 until set through the property or the constructor.
        /// </summary>
        private int m_iPhase = 0;
        /// <summary>
        /// PH1, PH2 or PH3
        /// </summary>
        public int PhaseNumber
        {
            get
            {
                return m_iPhase;
            }

            set
            {
                m_iPhase = value;
            }
        }

        public LVTTRTestResults()
        {
            TestType = ETest.LVTTR;
        }

        public LVTTRTestResults(int iPhaseNumber)
        {
            TestType = ETest.LVTTR;
            m_iPhase = iPhaseNumber;
        }

        /// <summary>
        /// Copies the instance
        /// </summary>
        /// <param name="oLVTTRtr"></param>
        public void Copy(LVTTRTestResults oLVTTRtr)
        {
            base.Copy(oLVTTRtr);
            m_iPhase = oLVTTRtr.PhaseNumber;
        }
    }
}
