using System.ComponentModel;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Runs a list of tap changer tests (one row each) on an M4100: every row is initialized,
    /// started, ramped to its voltage and measured, then the instrument is stopped.
    /// </summary>
    public class M4TapChangerTest : M4100TestBase
    {
        protected TapChangerTestParameters[] m_cTestParameters;
        protected TapChangerTestResults[] m_cTestResults;

        public M4TapChangerTest(M4100Instrument oInst, IChannel oChannel, TapChangerTestParameters[] cTestParameters, TapChangerTestResults[] cTestResults)
        {
            m_oInstrument = oInst;
            m_oChannel = oChannel;
            m_cTestParameters = cTestParameters;
            m_cTestResults = cTestResults;
            if (oChannel.IsSimulated())
            {
                ((MChannelBase)oChannel).CurrentSimulator = new Simulator("", "");
            }
        }

        public void RunTestEntry(BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            m_oRunner = oRunner;
            m_oWorkEventArgs = e;

            for (int i = 0; i < m_cTestParameters.Length; i++)
            {
                TapChangerTestParameters oTestParams = m_cTestParameters[i];
                TapChangerTestResults oTestResults = m_cTestResults[i];

                ReportTestStarting(i);

                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }

                InitializeTestIwcData(oTestResults.Test_IwcData);
                InitializeTest(oTestParams);
                // The ramp raises the voltage from 0 kV step by step.
                SendRuntimeParms(oTestParams, 0.0f, false, EPowerFactorTestPhase.NR_NORMAL);
                StartTest();
                NormalRampTest(oTestParams, oTestResults);
                StopTest();

                oTestResults.LTCPosition = oTestParams.LTCPosition;
                oTestResults.TestParameterIdx = i;
                m_oMsgSeq.Message = oTestResults;
                m_oRunner.ReportProgress(0, m_oMsgSeq);
            }
        }
    }
}
