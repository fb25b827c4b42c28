using System;
using System.ComponentModel;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument.LocalizedStrings;
using log4net;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Runs a list of tap changer tests (one row each) on an M7 instrument: for every row it
    /// initializes the source, sends the runtime parameters, sets the leads and LEDs, starts the
    /// test, ramps and measures, then stops the sequence and reports the row's results.
    /// </summary>
    public class M7TapChangerTest : M7100TestBase
    {
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7TapChangerTest));

        protected TapChangerTestParameters[] m_cTestParameters;
        protected TapChangerTestResults[] m_cTestResults;
        protected EM7NewLedSet[] m_oLedSet;

        /// <summary>
        /// Progress message of the row being tested.
        /// </summary>
        protected TapChangerTestResults oTCTestResults;

        public M7TapChangerTest(M7x00Instrument oInst, IChannel oChannel, TapChangerTestParameters[] cTestParameters, TapChangerTestResults[] cTestResults)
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

        /// <summary>
        /// Every row is started on its own, so the session holds one start per row.
        /// </summary>
        public void StartTestSession()
        {
            m_oInstrument.M7100StartTestSession((short)m_cTestParameters.Length);
        }

        public void RunTestEntry(BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("TapChangerTest: Start");
            m_oRunner = oRunner;
            m_oWorkEventArgs = e;

            for (int i = 0; i < m_cTestParameters.Length; i++)
            {
                TapChangerTestParameters oTestParams = m_cTestParameters[i];
                TapChangerTestResults oTestResults = m_cTestResults[i];

                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }
                SetSafetySwitchEnforced(oTestParams, i == 0);

                m_oInstrument.SetCultureEnglish();
                string sFPDRow = String.Format(SR.FPD_TestingRowX, oTestParams.GridRow);
                string sFPDStatus = String.Format(SR.FPD_PhaseX, oTestParams.TestLabel_FPD);
                m_oInstrument.RestoreCulture();
                UpdateInstrumentFrontPanelDisplay(sFPDRow, sFPDStatus);

                oTCTestResults = new TapChangerTestResults();
                oTCTestResults.Status = TEST_STATUS.WARN;
                oTCTestResults.Message = EM4kMsg.TestStarting;
                oTCTestResults.TestParameterIdx = i;
                m_oMsgSeq.Message = oTCTestResults;
                m_oRunner.ReportProgress(0, m_oMsgSeq);

                InitializeTest(oTestParams);
                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }

                M7UpdateTest oUpdate = SetupRuntimeParms(oTestParams, EPowerFactorTestPhase.NR_NORMAL);
                SendM7UpdateTestParametersMessage(oUpdate, m_oRunner);
                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }

                SetRelaysOrLeadConfiguration(oTestParams.TestType, oTestParams.CircuitDescription);
                m_oLedSet = RelayUtil.GetLEDSet(oTestParams.CircuitDescription, m_oInstrument.ConfigParams.StrobeEnforced);
                m_oInstrument.SetInstrumentCablesActiveState(m_oLedSet);

                m_oInstrument.StartTest();

                InitializeTestIwcData(oTestResults.Test_IwcData);
                oTestResults.LTCPosition = oTestParams.LTCPosition;
                oTestResults.TestParameterIdx = i;

                RampTest(oTestParams, oTestResults);

                m_oInstrument.M7StopTestSequence(m_oRunner, oTestParams.TestType, null);
                m_oInstrument.ResetInstrumentCablesActiveState(m_oLedSet);

                m_oMsgSeq.Message = oTestResults;
                m_oRunner.ReportProgress(0, m_oMsgSeq);
            }
        }

        /// <summary>
        /// Raises the source to the requested level, waits for it to settle and takes the
        /// measurement into oTestResults.
        /// </summary>
        protected virtual void RampTest(TapChangerTestParameters oTestParams, TapChangerTestResults oTestResults)
        {
            NormalRampTest(oTestParams, oTestResults);
        }
    }
}
