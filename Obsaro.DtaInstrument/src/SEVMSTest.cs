using System;
using System.ComponentModel;
using System.Threading;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument.LocalizedStrings;
using log4net;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Runs a list of single-point measurements (one frequency or voltage each) on an M7
    /// instrument. Consecutive rows on the same circuit and voltage share one running sequence, in
    /// which only the runtime parameters are resent; a change of circuit or voltage, or the last
    /// row, stops the sequence.
    /// </summary>
    public abstract class SEVMSTest : M7100TestBase
    {
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(SEVMSTest));

        protected SEVMSTestParameters[] m_cSEVMSTestParameters;
        protected SEVMSTestResults[] m_cSEVMSTestResults;

        /// <summary>
        /// Progress message sent before each row is measured.
        /// </summary>
        protected SEVMSTestResults m_oSEVMSWarning;
        protected EM7NewLedSet[] m_oLedSet;

        /// <summary>
        /// One session start per run of rows that share circuit and voltage.
        /// </summary>
        public void StartTestSession()
        {
            short iSessionCount = 1;
            for (int i = 1; i < m_cSEVMSTestParameters.Length; i++)
            {
                if (IsNewSequence(i))
                {
                    iSessionCount++;
                }
            }
            m_oInstrument.M7100StartTestSession(iSessionCount);
        }

        public void RunTestEntry(BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("SEVMSTest: Start");
            m_oRunner = oRunner;
            m_oWorkEventArgs = e;

            bool bSequenceRunning = false;
            for (int i = 0; i < m_cSEVMSTestParameters.Length; i++)
            {
                SEVMSTestParameters oTestParams = m_cSEVMSTestParameters[i];
                SEVMSTestResults oTestResults = m_cSEVMSTestResults[i];

                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }
                SetSafetySwitchEnforced(oTestParams, i == 0);

                m_oInstrument.SetCultureEnglish();
                string sFPDRow = oTestParams.InitializingInstrument ? SR.FPD_Initializing : String.Format(SR.FPD_TestingRowX, oTestParams.GridRow);
                m_oInstrument.RestoreCulture();
                UpdateInstrumentFrontPanelDisplay(sFPDRow, string.Empty);

                m_oSEVMSWarning.Status = TEST_STATUS.WARN;
                m_oSEVMSWarning.Message = EM4kMsg.TestStarting;
                m_oSEVMSWarning.InitializingInstrument = oTestParams.InitializingInstrument;
                m_oSEVMSWarning.SEVMSTestParametersIdx = i;
                m_oMsgSeq.Message = m_oSEVMSWarning;
                m_oRunner.ReportProgress(0, m_oMsgSeq);

                if (!bSequenceRunning)
                {
                    InitializeTest(oTestParams);
                    if (m_oRunner.CancellationPending)
                    {
                        CancelTest();
                    }
                    SendM7UpdateTestParametersMessage(SetupRuntimeParms(oTestParams), m_oRunner);
                    if (m_oRunner.CancellationPending)
                    {
                        CancelTest();
                    }

                    SetRelaysOrLeadConfiguration(oTestParams.TestType, oTestParams.CircuitDescription);
                    m_oLedSet = RelayUtil.GetLEDSet(oTestParams.CircuitDescription, m_oInstrument.ConfigParams.StrobeEnforced);
                    m_oInstrument.SetInstrumentCablesActiveState(m_oLedSet);
                    m_oInstrument.StartTest();
                    bSequenceRunning = true;
                }
                else
                {
                    SendM7UpdateTestParametersMessage(SetupRuntimeParms(oTestParams), m_oRunner);
                }

                oTestResults.InitializingInstrument = oTestParams.InitializingInstrument;
                oTestResults.SEVMSTestParametersIdx = i;
                RunRampTest(oTestParams, oTestResults);

                if (i + 1 == m_cSEVMSTestParameters.Length || IsNewSequence(i + 1))
                {
                    m_oInstrument.M7StopTestSequence(m_oRunner, oTestParams.TestType, null);
                    m_oInstrument.ResetInstrumentCablesActiveState(m_oLedSet);
                    bSequenceRunning = false;
                }
            }
        }

        /// <summary>
        /// True when row i cannot continue the sequence of row i-1.
        /// </summary>
        private bool IsNewSequence(int i)
        {
            return m_cSEVMSTestParameters[i].CircuitDescription != m_cSEVMSTestParameters[i - 1].CircuitDescription ||
                   m_cSEVMSTestParameters[i].RequestedTestkV != m_cSEVMSTestParameters[i - 1].RequestedTestkV;
        }

        protected virtual M7UpdateTest SetupRuntimeParms(SEVMSTestParameters oTestParams)
        {
            return SetupRuntimeParms(oTestParams, EPowerFactorTestPhase.NR_NORMAL);
        }

        /// <summary>
        /// Waits for the source to settle and for the configured number of averaged samples, then
        /// takes the reading into oTestResults; a give-up timer of 20 s plus the settling time ends
        /// the wait either way.
        /// </summary>
        protected virtual void RunRampTest(SEVMSTestParameters oTestParams, SEVMSTestResults oTestResults)
        {
            int nSamplesToAvg = (int)m_oInstrument.ConfigParams.SettlingTime;
            MTimer oTimeOutTimer = new MTimer((20 + nSamplesToAvg) * 1000);
            bool bSettled = false;
            bool bDone = false;
            M7RequestResults oRequestResults = null;

            oTimeOutTimer.StartTimeOutTimer();
            while (!bDone)
            {
                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }

                if (m_oChannel.IsSimulated())
                {
                    Thread.Sleep(200);
                }

                oRequestResults = new M7RequestResults(oTestParams.TestType);
                if (m_oChannel.IsSimulated())
                {
                    oRequestResults.m_fKVoltRequested = (float)oTestParams.RequestedTestkV;
                }
                oRequestResults.m_iSamplesToAvg = (short)nSamplesToAvg;
                oRequestResults.m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS;
                oRequestResults.Execute(m_oChannel);

                bool bRanging = oRequestResults.CheckM7DataState(DATA_STATE.Ranging);
                bool bBusy = bRanging || oRequestResults.CheckM7DataState(DATA_STATE.Ramping) ||
                             oRequestResults.CheckM7DataState(DATA_STATE.OutsideTargetZone);

                // The row's own results carry the readings while the test runs, so the progress
                // form gets results of the type it shows.
                ReadingResults(oTestResults, oRequestResults.m_oTestData, oRequestResults.m_oThermalData);
                oTestResults.Status = bRanging ? TEST_STATUS.RANGING : TEST_STATUS.INTERMEDIATE;
                m_oRunner.ReportProgress(0, oTestResults);

                if (!bSettled)
                {
                    if (!bBusy)
                    {
                        bSettled = true;
                        oTimeOutTimer.RestartTimeOutTimer();
                    }
                }
                else if (oRequestResults.m_oTestData.iSamplesAveraged >= nSamplesToAvg &&
                         VoltageLevelOk(oRequestResults.m_oTestData.fkVoltageMeasured1, (float)oTestParams.RequestedTestkV))
                {
                    oTimeOutTimer.StopTimeOutTimer();
                    bDone = true;
                }

                if (oTimeOutTimer.TimeOut)
                {
                    bDone = true;
                }
            }
            oTimeOutTimer.StopTimeOutTimer();

            FinalResults(oTestResults, oRequestResults.m_oTestData, oRequestResults.m_oThermalData, oTestParams.RequestedTestkV);
            m_oRunner.ReportProgress(0, oTestResults);
        }

        /// <summary>
        /// Copies one reading into the results: voltages, currents, power factor and the values
        /// that depend on the capacitance and inductance models.
        /// </summary>
        protected virtual void ReadingResults(SEVMSTestResults oTestResults, M4kTestData oTestData, M4kThermalData oThermalData)
        {
            ExtendedResults(oTestResults, oTestData, oThermalData);
            oTestResults.kVoltsMeasured1 = oTestData.fkVoltageMeasured1;
            oTestResults.kVoltsMeasured2 = oTestData.fkVoltageMeasured2;
            oTestResults.kVoltsForMeters = oTestData.fkVoltageForMeters;
            oTestResults.PowerFactor = oTestData.eDataState == DATA_STATE.Valid ? oTestData.fPowerFactor : 0;
            oTestResults.Message = EM4kMsg.NoMessage;
        }
    }
}
