/*
 * Runs a sequence of power-factor test rows on an M7 instrument from a background worker.
 * StartTestSession counts the instrument phases the rows need and opens the session, then
 * RunTestEntry walks m_cTestParameters in order and fills the entry of m_cTestResults at the same
 * index. Consecutive rows sharing a circuit description, and a voltage where StopOnVoltageChange
 * is set, run as one instrument test that is initialised once and stopped once. Status messages,
 * progress and per-row results go back through the worker's ReportProgress, with cancellation
 * checked between steps. AdjustResults zeroes or rescales measured data.
 */
using System;
using System.ComponentModel;
using BelreLio;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument.LocalizedStrings;
using log4net;

namespace Obsaro.DtaInstrument
{
	public class M7PowerFactorNewTest : M7100TestBase
	{
	    /// <summary>
	    /// Read in parallel with m_cTestResults by index, so the results array needs at least as
	    /// many entries; StartTestSession reads element 0, so it must not be empty.
	    /// </summary>
	    protected PowerFactorTestParameters[] m_cTestParameters;          // input to test routine
	    public PowerFactorTestResults[] m_cTestResults;            // output from test routine
	    /// <summary>
	    /// Advanced only after a row finishes without stopping the sequence, so after a stop it
	    /// still points at the row that stopped it.
	    /// </summary>
	    protected int m_nTestIdx;                                  // Index into m_cTestParameters
        /// <summary>
        /// Kept from a group's initialisation until that group ends, so the same LED set that was
        /// activated is the one reset.
        /// </summary>
        protected EM7NewLedSet[] m_oLedSet;
        protected TapChangerTestResults m_oTestStatus;                     // test status message sent to the UI

        protected static readonly ILog s_oLog = log4net.LogManager.GetLogger(typeof(M7PowerFactorTest));

        #region Constructors

        public M7PowerFactorNewTest(M7x00Instrument oInst,
            IChannel oChannel,
            PowerFactorTestParameters[] cTestParameters,
            PowerFactorTestResults[] cTestResults)
                : base()
        {
            m_oChannel = oChannel;
            m_cTestParameters = cTestParameters;
            m_cTestResults = cTestResults;
            m_oInstrument = oInst;
            // The cast requires a simulated channel to be an MChannelBase; each new test object
            // gets a fresh simulator.
            if(oChannel.IsSimulated())
            {
                ((MChannelBase)oChannel).CurrentSimulator = new Simulator("", "");
            }
        }

        #endregion Constructors
        /// <summary>
        /// Counts groups the same way RunTestEntry ends them and passes that count as the phase
        /// total. Example: rows with circuits A, A, B at 2, 10, 10 kV, row 0 stopping on voltage
        /// change: row 1 changes voltage after a stopping row (phase 2), row 2 changes circuit
        /// (phase 3).
        /// </summary>
        public void StartTestSession()
        {
            ECircuitDescription prevECircuitDescription = m_cTestParameters[0].CircuitDescription;
            double prevRow = (double)m_cTestParameters[0].RequestedTestkV;
            short test_phase = 1;

            for (int idx = 1; idx < m_cTestParameters.Length; idx++)
            {
                // && binds tighter than ||, so a new phase starts on any circuit change, or on a
                // voltage change only when the preceding row has StopOnVoltageChange set.
                if (prevECircuitDescription != m_cTestParameters[idx].CircuitDescription ||
                    prevRow != m_cTestParameters[idx].RequestedTestkV && m_cTestParameters[idx - 1].StopOnVoltageChange)
                {
                    test_phase++;
                    prevECircuitDescription = m_cTestParameters[idx].CircuitDescription;
                    // The comparison values move only when a phase starts, so each row is compared
                    // with the first row of its current phase.
                    prevRow = m_cTestParameters[idx].RequestedTestkV;
                }
            }

            m_oInstrument.M7100StartTestSession(test_phase);
        }
        /// <summary>
        /// Runs until every row is done, a row ends with a non-FINAL status, or cancellation throws
        /// out of CancelTest. Instrument set-up happens only while bInitializeTest is true, that
        /// is, on the first row and on the first row after each group is stopped.
        /// </summary>
        public void RunTestEntry(
            BackgroundWorker oRunner,
            DoWorkEventArgs e)
        {
            s_oLog.Info("PFTest: Start");
            /* LOCALS */
            PowerFactorTestParameters oActiveTestParams = null;
            string sFrontPanelDisplayLine1 = string.Empty;
            string sFrontPanelDisplayLine2 = string.Empty;
            bool bEndTest = false;
            bool bInitializeTest = true;
            bool bStopTestSequence = false;

            m_oRunner = oRunner;
            m_oWorkEventArgs = e;
            m_nTestIdx = 0;

            while (m_nTestIdx < m_cTestParameters.Length)
            {
                oActiveTestParams = m_cTestParameters[m_nTestIdx];

                // Safety switch setting from the configuration applies to the first test only
                if (m_nTestIdx == 0)
                {
                    oActiveTestParams.SafetySwitchEnforced = this.m_oInstrument.ConfigParams.SafetySwitchEnforced;
                }
                else
                {
                    oActiveTestParams.SafetySwitchEnforced = false;
                }

                sFrontPanelDisplayLine1 = string.Format(SR.FPD_TestingRowX, oActiveTestParams.GridRow);
                UpdateInstrumentFrontPanelDisplay(sFrontPanelDisplayLine1, string.Empty);

                // CancelTest throws, so each of these checks leaves the method at once rather than
                // finishing the row.
                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }
                //Setup Voltage Ramp Parameters
                this.m_oInstrument.StopManualVoltageTest = false;
                this.m_oInstrument.ManualVoltageStep = 0;
                // Truncating cast; for example 10.5 kV gives a target of 10500 V.
                this.m_oInstrument.ManualVoltageTarget = (int)(oActiveTestParams.RequestedTestkV * 1000.0);    //Convert kV to Volts
                this.m_oInstrument.ManualVoltageRequestToFW = 0;
                
                //Send Test Status message
                m_oTestStatus = new TapChangerTestResults();
                // In manual mode the message depends only on whether the mode is high-frequency;
                // in auto mode a test mode other than INTF_HF or INTF_NORM leaves Message at its
                // default.
                m_oTestStatus.Status = TEST_STATUS.WARN;
                if (this.m_oInstrument.ConfigParams.RampingMode == EVoltageRampingMode.MANUAL)
                {
                    if (oActiveTestParams.TestMode == EInstrumentTestMode.INTF_HF)
                    {
                        m_oTestStatus.Message = EM4kMsg.ManualPFHighFreqRaiseVoltageFiltering;
                    }
                    else
                    {
                        m_oTestStatus.Message = EM4kMsg.ManualPFNormalRaiseVoltageFiltering;
                    }
                }
                else if (oActiveTestParams.TestMode == EInstrumentTestMode.INTF_HF)
                {
                    m_oTestStatus.Message = EM4kMsg.PFhighFreqAutoRamp;
                }
                else if (oActiveTestParams.TestMode == EInstrumentTestMode.INTF_NORM)
                {
                    m_oTestStatus.Message = EM4kMsg.PFnormAutoRamp;
                }

                // TestStarting is set before the status message is reported.
                m_oInstrument.TestStarting = true;
                m_oMsgSeq.Message = m_oTestStatus;
                m_oRunner.ReportProgress(0, m_oMsgSeq);

                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }

                // Highest requested voltage across the whole sequence, not only the current group.
                double dVoltageMax = GetVoltageMax();
                PowerFactorTestResults oActiveTestResults;
                // When rows do not stop on voltage change, the instrument is initialised with a
                // copy carrying only these fields and the sequence's highest voltage, so one
                // initialisation covers every voltage the group may step to.
                if (bInitializeTest == true)
                {
                    if (oActiveTestParams.StopOnVoltageChange == true)
                    {
                        InitializeTest(oActiveTestParams);
                    }
                    else
                    {
                        PowerFactorTestParameters oTmpTestParams = new PowerFactorTestParameters();
                        oTmpTestParams.RequestedTestkV = dVoltageMax;
                        oTmpTestParams.CircuitDescription = oActiveTestParams.CircuitDescription;
                        oTmpTestParams.IsResonatorTuningTest = oActiveTestParams.IsResonatorTuningTest;
                        oTmpTestParams.TestMode = oActiveTestParams.TestMode;
                        oTmpTestParams.SafetySwitchEnforced = oActiveTestParams.SafetySwitchEnforced;
                        InitializeTest(oTmpTestParams);
                    }

                    if (m_oRunner.CancellationPending)
                    {
                        CancelTest();
                    }
                    m_fKVolt = 0.0f;
                    // Need to set timer before relay clunk because relays affect measurements
                    if (this.m_oInstrument.ConfigParams.RampingMode == EVoltageRampingMode.MANUAL)
                    {
                        // Runtime parameters at 0 kV go out here only in manual mode or when rows
                        // do not stop on voltage change; auto mode rows that stop on voltage
                        // change get their first setpoint below.
                        M7UpdateTest oTestParams = SetupRuntimeParms(0.0f, oActiveTestParams, EPowerFactorTestPhase.NR_NORMAL);
                        SendM7UpdateTestParametersMessage(oTestParams, m_oRunner);
                    }
                    else if (!oActiveTestParams.StopOnVoltageChange)
                    {
                        M7UpdateTest oTestParams = SetupRuntimeParms(0.0f, oActiveTestParams, EPowerFactorTestPhase.NR_NORMAL);
                        SendM7UpdateTestParametersMessage(oTestParams, m_oRunner);
                    }

                    if (m_oRunner.CancellationPending)
                    {
                        CancelTest();
                    }
                    // Relays or leads are set for the circuit, then the matching LED set activates
                    // the cables, and only then is the test started.
                    SetRelaysOrLeadConfiguration(oActiveTestParams.TestType, oActiveTestParams.CircuitDescription);
                    m_oLedSet = RelayUtil.GetLEDSet(oActiveTestParams.CircuitDescription, this.m_oInstrument.ConfigParams.StrobeEnforced);
                    this.m_oInstrument.SetInstrumentCablesActiveState(this.m_oLedSet);
                 
                    if (m_oRunner.CancellationPending)
                    {
                        CancelTest();
                    }

                    this.m_oInstrument.StartTest();
                    bInitializeTest = false;
                }
               
                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }

                // Initialize test results of the active iteration of this.m_cTestParameters for live data samples
                oActiveTestResults = m_cTestResults[m_nTestIdx];
                // Live sample data is reset for every row, including rows that continue an already
                // running group.
                InitializeTestIwcData(oActiveTestResults.Test_IwcData);

                // Resonator tuning rows always use the manual normal ramp, whatever the configured
                // ramping mode.
                if (oActiveTestParams.IsResonatorTuningTest == true)
                {
                    ManualNormalRampTest(oActiveTestParams, oActiveTestResults);
                }
                else if (this.m_oInstrument.ConfigParams.RampingMode == EVoltageRampingMode.MANUAL)
                {
                    ManualInterferenceSuppressionRampTest(oActiveTestParams, oActiveTestResults);
                }
                else
                {
                //setup up and execute interference suppression test
                    M7UpdateTest oAdditionalTestParams = SetupRuntimeParms((float)oActiveTestParams.RequestedTestkV, oActiveTestParams, EPowerFactorTestPhase.NR_NORMAL);
                    SendM7UpdateTestParametersMessage(oAdditionalTestParams, m_oRunner);
                    InterferenceSuppressionRampTest(oActiveTestParams, oActiveTestResults);
                }

                // Test failures and user ends cause the while loop to end
                if (oActiveTestResults.Status != TEST_STATUS.FINAL)
                {
                    bStopTestSequence = true;
                }

                // Determine if to stop TestSequence because we're at the end of the tests, or the 
                //   tests have ended before the end or
                //   if circuit description change or
                //   if voltage changes and the test stops on voltage change
                if ((m_nTestIdx + 1) == m_cTestParameters.Length || bStopTestSequence)
                {
                    bEndTest = true;
                }
                else
                {
                    PowerFactorTestParameters oNextTest = m_cTestParameters[m_nTestIdx + 1];

                    // A circuit change always ends the group; a voltage change ends it only when
                    // this row stops on voltage change.
                    if( oActiveTestParams.CircuitDescription != oNextTest.CircuitDescription )
                    {
                        bEndTest = true;
                    }
                    if (oActiveTestParams.RequestedTestkV != oNextTest.RequestedTestkV)
                    {
                        if (oActiveTestParams.StopOnVoltageChange == true)
                        {
                            bEndTest = true;
                        }
                        else if (this.m_oInstrument.ConfigParams.RampingMode == EVoltageRampingMode.MANUAL)
                        {
                            // Manual mode sends the next row's voltage now and keeps the
                            // instrument test running into that row.
                            M7UpdateTest oTestParams = SetupRuntimeParms((float)oNextTest.RequestedTestkV, oNextTest, EPowerFactorTestPhase.NR_NORMAL);
                            SendM7UpdateTestParametersMessage(oTestParams, m_oRunner);
                        }
                    }
                }
               
                if (bEndTest)
                {
                    // Stopping the group re-arms initialisation so the next row sets relays,
                    // cables and the starting voltage again.
                    m_oInstrument.M7StopTestSequence(m_oRunner, oActiveTestParams.TestType, null);
                    bInitializeTest = true;
                    bEndTest = false;

                    ResetInstrumentCablesActiveState(this.m_oLedSet);
                }

                // Notify main thread that an iteration of the test is complete
                if (oActiveTestResults.Status == TEST_STATUS.FINAL)
                {
                    // Integer division: with 3 rows each FINAL row reports 33.
                    m_oRunner.ReportProgress(100 / m_cTestParameters.Length);
                    m_oRunner.ReportProgress(0, oActiveTestResults);
                }

                sFrontPanelDisplayLine1 = string.Format(SR.FPD_TestingRowX, oActiveTestParams.GridRow); 
                sFrontPanelDisplayLine2 = SR.FPD_Completed;
                UpdateInstrumentFrontPanelDisplay(sFrontPanelDisplayLine1, sFrontPanelDisplayLine2);
                // If the test gets cancelled
                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }

                // Leaves m_nTestIdx at the stopping row, and the display below shows the stopped
                // message.
                if (bStopTestSequence == true)
                {
                    break;
                }

                m_nTestIdx++;
            }

            // Display done or stopped
            if (!bStopTestSequence)
            {
                UpdateInstrumentFrontPanelDisplay(SR.FPD_Testing, SR.FPD_Completed);
            }
            else
            {
                UpdateInstrumentFrontPanelDisplay(SR.FPD_TestingStopped, SR.FPD_VoltageNotAchieved);
            }

        }
        
        protected override void IntermediateResults(M4kTestData oTestData, M4kThermalData oThermalData)
        {
            base.IntermediateResults(oTestData, oThermalData);
            ExtendedResults(d, oTestData, oThermalData);
        }
        private void SetInstrumentCablesActiveState(EM7NewLedSet[] oLedSet)
        {
            this.m_oInstrument.SetInstrumentCablesActiveState(oLedSet);
        }
        private void ResetInstrumentCablesActiveState(EM7NewLedSet[] oLedSet)
        {
            this.m_oInstrument.ResetInstrumentCablesActiveState(oLedSet);
        }
        /// <summary>
        /// When the meter voltage reads zero, every measured value is cleared before any scaling.
        /// </summary>
        protected override void AdjustResults(M7RequestResults rr, bool bDisplayTo10KV)
        {
            if (rr.m_oTestData.fkVoltageForMeters == 0.0f)
            {
                s_oLog.Debug("AdjustResults:  KVoltMeas = 0");
                rr.m_oTestData.fkVoltageMeasured1 = 0.0f;
                rr.m_oTestData.fkVoltageMeasured2 = 0.0f;
                rr.m_oTestData.fAmpsMeasured1 = 0.0f;
                rr.m_oTestData.fAmpsMeasured2 = 0.0f;
                rr.m_oTestData.fAmpsForMeters = 0.0f;
                rr.m_oTestData.fWatts = 0.0f;
                rr.m_oTestData.fPowerFactor = 0.0f;
                rr.m_oTestData.fTangentDelta = 0.0f;
                rr.m_oTestData.fSeriesCap = 0.0f;
                rr.m_oTestData.fParallelCap = 0.0f;
                rr.m_oTestData.fSeriesInd = 0.0f;
                rr.m_oTestData.fParallelInd = 0.0f;
                rr.m_oTestData.fSeriesRes = 0.0f;
                rr.m_oTestData.fSeriesInd = 0.0f;
                rr.m_oTestData.fParallelRes = 0.0f;
                rr.m_oTestData.fParallelInd = 0.0f;
                rr.m_oTestData.fSpecimenPeak = 0.0f;
                rr.m_oTestData.fSpecimenPeakMin = 0.0f;
                rr.m_oTestData.fSpecimenPeakMax = 0.0f;
                rr.m_oThermalData.fAmpInputCurrent = 0.0f;
            }

            // Scales to a 10 kV reference: current linearly, watts by the square. Example: 2 kV
            // measured gives a ratio of 5, so 1 mA becomes 5 mA and 0.1 W becomes 2.5 W; a zero
            // voltage skips scaling.
            if (bDisplayTo10KV)
            {
                float fCurrentInUnits = rr.m_oTestData.fAmpsMeasured1;
                float fRealPower = rr.m_oTestData.fWatts;
                if (rr.m_oTestData.fkVoltageMeasured1 != 0.0f)
		        {
			        float fRatio = 10.0f / rr.m_oTestData.fkVoltageMeasured1;
			        rr.m_oTestData.fAmpsMeasured1 = fRatio * fCurrentInUnits;
			        rr.m_oTestData.fWatts = fRatio * fRatio * fRealPower;
		        }

            }
        }
        /// <summary>
        /// Starts at 0, so it returns 0 when no row requests a positive voltage.
        /// </summary>
        private double GetVoltageMax()
        {

            double dVoltageMax = 0;

            foreach (PowerFactorTestParameters testParams in m_cTestParameters)
            {
                if (testParams.RequestedTestkV > dVoltageMax)
                {
                    dVoltageMax = testParams.RequestedTestkV;
                }
            }

            return dVoltageMax;
        }

    }
}
