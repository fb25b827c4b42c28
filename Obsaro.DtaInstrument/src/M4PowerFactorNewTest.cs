/*
 * Runs a list of power factor measurements one after another and reports each row's results as
 * soon as that row finishes.
 */
using System.ComponentModel;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Power factor tests of several rows on an M4100, one measurement per row.
    /// </summary>
    public class M4PowerFactorNewTest : M4PowerFactorTest
    {
        protected PowerFactorTestParameters[] m_cTestParameters;
        public PowerFactorTestResults[] m_cTestResults;

        /// <summary>
        /// The base is built from the first row, so cTestParameters must hold at least one entry;
        /// cTestResults needs at least as many entries as there are parameters, since both arrays
        /// are indexed together.
        /// </summary>
        public M4PowerFactorNewTest(M4100Instrument oInst, IChannel oChannel,
            PowerFactorTestParameters[] cTestParameters, PowerFactorTestResults[] cTestResults)
            : base(oInst, oChannel, cTestParameters[0])
        {
            m_cTestParameters = cTestParameters;
            m_cTestResults = cTestResults;
        }

        public void RunTestEntry(BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            m_oRunner = oRunner;
            m_oWorkEventArgs = e;

            for (int i = 0; i < m_cTestParameters.Length; i++)
            {
                ReportTestStarting(i);

                RunPowerFactorTest(m_cTestParameters[i], m_cTestResults[i]);

                // The same m_oMsgSeq object is reused, with its Message replaced by each row's
                // results before reporting.
                m_oMsgSeq.Message = m_cTestResults[i];
                m_oRunner.ReportProgress(0, m_oMsgSeq);
            }
        }
    }
}
