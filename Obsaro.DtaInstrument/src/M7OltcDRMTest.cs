/*
 * Drives an on-load tap changer dynamic resistance measurement on an M7 instrument, reusing the
 * winding resistance test flow it derives from. InitializeTest sends a DC current-source
 * initialize command, and SetupRuntimeParms builds the DC runtime update settings. RampTest runs a
 * polling state machine that waits for the current to settle, records one winding resistance
 * reading at the starting tap, and then steps the tap changer one position at a time toward the
 * ending tap. After each move it waits for stable data, pulls the paged voltage and current
 * samples through GetOltcDRMResults and stores them per tap. A single give-up timer and progress
 * reports through the inherited m_oMsgSeq track every stage.
 */
using System;
using System.Threading;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument.LocalizedStrings;
using log4net;
using Math = System.Math;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Overrides only initialization, runtime setup and the ramp loop; the result records it fills
    /// are the OltcDRMTestResults handed in by the base flow.
    /// </summary>
    public class M7OltcDRMTest : WindingResistanceTest
    {
        #region Private Members

        protected static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7OltcDRMTest));

        /// <summary>
        /// States of the RampTest loop in the order a normal run visits them; after the first tap
        /// move the loop cycles MoveTap, WaitingForTCData, GatherOltcDRMResults and SendResultsToUI
        /// and never returns to the first three states.
        /// </summary>
        private enum OltcDRMTestState
        {
            Settling,
            WaitingForValidData,
            TakeWRMeasurement,
            MoveTap,
            WaitingForTCData,
            GatherOltcDRMResults,
            SendResultsToUI,
            TestsCompleted
        }

        #endregion Private Members

        /// <summary>
        /// Adds no state of its own; instrument, channel and the parameter and result arrays all go
        /// straight to WindingResistanceTest.
        /// </summary>
        public M7OltcDRMTest(M7x00Instrument oInst, IChannel oChannel, OltcDRMTestParameters[] cTestParameters, OltcDRMTestResults[] cTestResults)
            : base(oInst, oChannel, cTestParameters, cTestResults)
        {
        }

        #region WindingResistanceTest Overrides

        /// <summary>
        /// Casts the generic parameters to OltcDRMTestParameters, so any other parameter type
        /// throws InvalidCastException here.
        /// </summary>
        protected override void InitializeTest(PowerFactorTestParameters oTestParameters)
        {
            OltcDRMTestParameters oOltcDRMTestParams = (OltcDRMTestParameters) oTestParameters;

            // Send Initialize Command to M7 for Winding Resistance
            M7InitializeCurrentSourceTest oInitializeCmd = new M7InitializeCurrentSourceTest();

            // The circuit description picks the source and measurement routing; the resulting word
            // is logged below as four hex digits.
            oInitializeCmd.iVoltageSource = ConfigureSourceAndMeasurement(oTestParameters.CircuitDescription);

            // Math.Round with no mode rounds halves to even, so 2.5 A is sent as 2 and 3.5 A as 4.
            oInitializeCmd.iTargetCurrent = (short) Math.Round(oOltcDRMTestParams.RequestedTestAmps, 0);
            // Converts kV to volts and then to tenths of a volt, so a 0.5 kV limit is sent as
            // 5000.
            oInitializeCmd.iVoltageLimit = (ushort) (oOltcDRMTestParams.DCVoltageLimit_In_kV * 1e3 * 10);
            oInitializeCmd.iCurrentLimit = (short) m_oInstrument.DCCurrentLimit;
            // Tags the command as an OLTC dynamic resistance run rather than a plain winding
            // resistance test.
            oInitializeCmd.iTestType = (short)EInstrumentTestMode.OLTC_DRM;
            // Each boolean setting is sent as a short of 1 or 0.
            oInitializeCmd.iBeeperEnable = m_oInstrument.ConfigParams.BeeperEnabled ? (short) 1 : (short) 0;
            oInitializeCmd.iStrobeEnforce = m_oInstrument.ConfigParams.StrobeEnforced ? (short) 1 : (short) 0;
            oInitializeCmd.iSafetySwitchEnforce = oTestParameters.SafetySwitchEnforced ? (short) 1 : (short) 0;
            oInitializeCmd.iLvInsertEnforce = LowVoltageLeadEnforcement(oTestParameters.CircuitDescription);

            // All three external reference values are sent as zero.
            oInitializeCmd.fExtRefCapacitance = 0f;
            oInitializeCmd.fExtRefResistance = 0f;
            oInitializeCmd.fExtRefPwrFactor = 0f;

            s_oLog.Debug(
                $"InitializeCurrentSourceTest:  SourceAndMeasurementConfiguration = 0x{oInitializeCmd.iVoltageSource:X4}");

            // Sends the command on the channel held by the base class; no reply is checked here.
            oInitializeCmd.Execute(m_oChannel);
        }

        /// <summary>
        /// The phase argument is not used, because test_phase is fixed at 0 for this test.
        /// </summary>
        protected override M7UpdateTest SetupRuntimeParms(PowerFactorTestParameters oPFTestParams,
            EPowerFactorTestPhase ePhase)
        {
            OltcDRMTestParameters oOltcDRMTestParams = (OltcDRMTestParameters) oPFTestParams;
            
            // mode_latch1 is fixed at 65535 while mode_latch2 carries the SettlingBound parameter;
            // the sampling rate goes out in the frequency field, and scale and range are the
            // instrument's current settings.
            M7UpdateTest oCapTest = new M7UpdateTest(true)
            {
                mode_latch1 = 65535,
                mode_latch2 = (ushort) oOltcDRMTestParams.SettlingBound,
                reference_type = 0, // this parameter is unknown, but 0 works
                ac_dc_test = (Int16)EM7AcDcFunctions.DC, // this must be 1 (DC) when doing OltcDRM
                enable_volt_correct = 1,
                test_phase = 0, // Phase NA for OLTCDRM
                test_voltage_or_current = 0, // 0 means test current, 1 means test voltage; OLTCDRM always uses 0
                voltage_or_current_scale = (ushort) m_oInstrument.VoltageOrCurrentScale,
                voltage_or_current_range = (short) m_oInstrument.VoltageOrCurrentRange,
                frequency = oOltcDRMTestParams.SamplingRate
            };

            return oCapTest;
        }

        /// <summary>
        /// Each loop pass checks cancellation, polls a reading in some states, reports progress,
        /// advances the state, then checks the give-up timer. Every state repeats until its exit
        /// condition holds or the timer fires, and the loop ends with FINAL, FAIL or TIMEOUT status
        /// written into the cast results.
        /// </summary>
        protected override void RampTest(TapChangerTestParameters oTCTestParams, TapChangerTestResults oTCTestResults)
        {
            OltcDRMTestParameters oOltcDRMTestParams = (OltcDRMTestParameters) oTCTestParams;
            OltcDRMTestResults oOltcDRMTestResults = (OltcDRMTestResults) oTCTestResults;

            int iSettlingTimeInSeconds = (int) m_oInstrument.ConfigParams.SettlingTime;
            int iTestTimeoutInMinutes = m_oInstrument.ConfigParams.DCTestTimeout;
            // The give-up timer starts at the DC test timeout converted from minutes to
            // milliseconds, for example 5 minutes gives 300000; Settling never restarts it, so
            // settling must finish within this time.
            MTimer tTimer = new MTimer(iTestTimeoutInMinutes * 60 * 1000);

            // MaxToAllowDuringTapMove will be set to the maximum we think the tap
            // movement could be.
            //
            // The variable "pulse_duration" can be 0..7, and that will impact how long
            // the motor pulse will left for taps.  The M7 reports back in milliseconds, and
            // the timer takes milliseconds as well, so the result is based on
            // pow(2.0, pulse_duration) with an added overhead factor of 1.09.
            //
            // Next, in the general case, there's also a delay after movement that the
            // firmware honors.  That is used as well.

            double dMotorPulseTimeInSeconds = 1.09 * Math.Pow(2.0, m_oInstrument.PulseDuration);
            // Allowance for one tap move in milliseconds: the firmware delay converted from
            // seconds, the truncated pulse term, and a fixed 30 seconds. With DelayAfterMovement 2
            // and PulseDuration 3, the pulse term is 1.09 * 8 = 8.72, truncated to 8, so the total
            // is 32 * MILLI_PER_SECOND + 8.
            int iMaxToAllowDuringTapMove = m_oInstrument.DelayAfterMovement * GeneralConstants.MILLI_PER_SECOND +
                                           (int) dMotorPulseTimeInSeconds +
                                           (int) (30.0 * GeneralConstants.MILLI_PER_SECOND);

            // Start the state of the test in Settling.
            OltcDRMTestState eTestState = OltcDRMTestState.Settling;

            s_oLog.Debug($"Starting OLTC Ramp Test, Settling Timer: {iSettlingTimeInSeconds} s  Giveup Timer: {iTestTimeoutInMinutes} s");

            // The position the loop believes the tap is at; it is advanced before each move
            // request, so during a move it already holds the target.
            int iCurrentTapPosition = oOltcDRMTestParams.StartingTapPosition;
            // Direction of travel: start 5 and end 2 gives -1, visiting 4, 3 and 2. Equal start
            // and end also gives -1, but the run then completes right after the resistance reading
            // because the position already matches the end.
            int iTapStep = oOltcDRMTestParams.EndingTapPosition > oOltcDRMTestParams.StartingTapPosition ? 1 : -1;
            // Used only as the sample count at which a simulated run stops collecting results.
            int iSamplingRate = (int) oOltcDRMTestParams.SamplingRate;
            bool bTestIsDone = false;
            while (!(bTestIsDone))
            {
                // Check for Test Abort
                if (m_oRunner.CancellationPending)
                {
                    // Cancellation is checked at the top of every pass and again inside
                    // OltcDRM_MoveTapChanger.
                    CancelTest();
                }

                // Simulated channels answer at once, so each pass is slowed by 200 ms.
                if (m_oChannel.IsSimulated())
                {
                    Thread.Sleep(200);
                }

                // These flags are reset each pass and stay false in the states that skip the
                // reading, so stability is judged only from a reading taken in the same pass.
                bool bRanging = false;
                bool bVoltageChanging = false;
                bool bDCOffsetting = false;
                bool bIsMaxed = false;
                bool bDataStable = false;

                // Initialize our TapChangerTestResults structure
                OltcDRMTestResults oProgressResults = new OltcDRMTestResults();
                // A fresh progress record is built on every pass, carrying the phase and the last
                // known tap position from the running results.
                oProgressResults.PhaseNumber = oOltcDRMTestResults.PhaseNumber;
                oProgressResults.PhaseTested = oOltcDRMTestResults.PhaseTested;
                oProgressResults.LTCPosition = oOltcDRMTestResults.LTCPosition;
                oProgressResults.Status = TEST_STATUS.INTERMEDIATE;
                oProgressResults.Message = EM4kMsg.NoMessage;

                EM4kMsg eMsg = EM4kMsg.NoMessage;
                // MoveTap, GatherOltcDRMResults, SendResultsToUI and TestsCompleted only pick a
                // progress message; the other states fall to default, which polls the instrument.
                switch (eTestState)
                {
                    case OltcDRMTestState.MoveTap:
                        // Shows the position about to be reached, since iCurrentTapPosition is
                        // advanced only later in the MoveTap handling.
                        oProgressResults.MsgParameter = (iCurrentTapPosition + iTapStep).ToString();
                        eMsg = EM4kMsg.OltcDRMMovingTapChangerToPositionX;
                        break;
                    case OltcDRMTestState.GatherOltcDRMResults:
                        eMsg = EM4kMsg.OltcDRMWaitingForDataAcquisition;
                        break;
                    case OltcDRMTestState.SendResultsToUI:
                        eMsg = EM4kMsg.OltcDRMDataAcquired;
                        break;
                    case OltcDRMTestState.TestsCompleted:
                        eMsg = EM4kMsg.NoMessage;
                        break;
                    default:
                        M7RequestResults oGetReading = new M7RequestResults(oOltcDRMTestParams.TestType);

                        // If we are using simulated instruments, go ahead and simulate a zero
                        // voltage (lower power) when settling.  The simulated instrument returns a ramping
                        // value otherwise, and the code thinks it is still ramping the volatage just 
                        // because we were able to apply 50 mA with that much power of something.
                        // Additionally, the unsimulated M7 apparently also did the right thing (the 
                        // request actual voltage is != 0 when Ranging, Ramping, and DetermingDCOffset,
                        // but 0 when backing off).
                        if (m_oChannel.IsSimulated())
                        {
                            oGetReading.m_fKVoltRequested = 0;
                        }
                        // Averages as many samples as the settling time has seconds, for example
                        // 10 samples for a 10 s setting, using the slow FIR result filter.
                        oGetReading.m_iSamplesToAvg = (short) iSettlingTimeInSeconds;
                        oGetReading.m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS;

                        oGetReading.Execute(m_oChannel);

                        // Save the test data and thermal test data before we do anything else.
                        m_oTestData = oGetReading.m_oTestData;
                        m_oThermalTestData = oGetReading.m_oThermalData;

                        // Receives the progress record that TakeWRMeasurement later reads
                        // Resistance, kVoltsMeasured1 and MilliAmpsMeasured1 from.
                        WindingResistanceResults(oProgressResults);

                        bRanging = oGetReading.CheckM7DataState(DATA_STATE.Ranging);
                        bVoltageChanging = oGetReading.CheckM7DataState(DATA_STATE.Ramping);
                        bDCOffsetting = oGetReading.CheckM7DataState(DATA_STATE.DeterminingDCOffset);
                        bIsMaxed = oGetReading.CheckM7DataState(DATA_STATE.MaxAchievableCurrent);
                        // Data counts as stable when the state is Valid or the instrument reports
                        // its maximum achievable current, so a load that cannot reach the
                        // requested amps still lets the test proceed.
                        bDataStable = m_oTestData.eDataState == DATA_STATE.Valid || bIsMaxed;

                        // Pass along dataState and dataStable to allow the UE to update properly.  By design, the
                        // data state readings are done "after the fact".  The voltage and amperage readings are in the M7
                        // that is reporting the results back.
                        oProgressResults.DataState = oGetReading.m_oTestData.eDataState;

                        // The message follows the state this pass started in; any transition made
                        // below takes effect on the next pass.
                        switch (eTestState)
                        {
                            case OltcDRMTestState.Settling:
                            case OltcDRMTestState.WaitingForValidData:
                                eMsg = EM4kMsg.OltcDRMWaitingForCurrentToStabilize;
                                break;
                            case OltcDRMTestState.TakeWRMeasurement:
                                eMsg = EM4kMsg.WRMaxAchievableCurrent;
                                break;
                            case OltcDRMTestState.WaitingForTCData:
                                eMsg = EM4kMsg.OltcDRMWaitingForDataAcquisition;
                                break;
                        }

                        // Ranging and DC offset detection show as RANGING; ramping alone leaves
                        // the status INTERMEDIATE.
                        if (bRanging || bDCOffsetting)
                        {
                            oProgressResults.Status = TEST_STATUS.RANGING;
                        }

                        // Only a pass spent in TakeWRMeasurement marks the data as stable for the
                        // display.
                        oProgressResults.DataStable = eTestState == OltcDRMTestState.TakeWRMeasurement;
                        break;
                }

                oProgressResults.Message = eMsg;
                
                // send the message to initialize the progress window
                m_oMsgSeq.Message = oProgressResults;
                // One progress report goes out on every pass, before the state changes.
                m_oRunner.ReportProgress(0, m_oMsgSeq);

                switch (eTestState)
                {
                    case OltcDRMTestState.Settling:
                        s_oLog.Debug("OltcDRM - Voltage Ranging or Ramping");
                        // Leaves Settling once the instrument is no longer ranging, ramping or
                        // finding its DC offset; restarting the timer gives the wait for valid
                        // data a full timeout.
                        if (!(bRanging || bVoltageChanging || bDCOffsetting))
                        {
                            tTimer.RestartTimeOutTimer();
                            s_oLog.Debug("WR - GiveUp Timer Started");
                            eTestState = OltcDRMTestState.WaitingForValidData;
                        }

                        break;
                    case OltcDRMTestState.WaitingForValidData:
                        s_oLog.Debug("OltcDRM - Waiting for Valid WR Data");
                        if (bDataStable)
                        {
                            eTestState = OltcDRMTestState.TakeWRMeasurement;
                            // The timer is restarted on the pass that moves on.
                            tTimer.RestartTimeOutTimer();
                        }

                        break;

                    case OltcDRMTestState.TakeWRMeasurement:
                        s_oLog.Debug("OltcDRM - Taking WR Measurement");
                        // The reading is taken only when the instrument's PerformMeasurement flag
                        // is set; otherwise this state repeats, polling each pass, until the flag
                        // is set or the timer fires.
                        if (m_oInstrument.PerformMeasurement)
                        {
                            // This is the run's only resistance reading, taken at the starting
                            // tap; milliamps are stored as amps, so 250 mA becomes 0.25.
                            oOltcDRMTestResults.MeasuredResistance = oProgressResults.Resistance;
                            oOltcDRMTestResults.TestkV = oProgressResults.kVoltsMeasured1;
                            oOltcDRMTestResults.ActualAmps = oProgressResults.MilliAmpsMeasured1 / 1000.0;

                            // If the start is already the ending tap, the run finishes without
                            // moving the tap changer.
                            eTestState = iCurrentTapPosition == oOltcDRMTestParams.EndingTapPosition ? OltcDRMTestState.TestsCompleted : OltcDRMTestState.MoveTap;

                            // Use the max time to allow tap movement, to insure the timeout doesn't occur in the
                            // middle of a tap movement 
                            tTimer.ChangeTimeOutTime(iMaxToAllowDuringTapMove);
                        }

                        break;

                    case OltcDRMTestState.MoveTap:
                        s_oLog.Debug("OltcDRM - Moving Tap Changer");
                        if (m_oChannel.IsSimulated())
                        {
                            Thread.Sleep(GeneralConstants.MILLI_PER_SECOND * 2);
                        }

                        // this sets oTCTestResults
                        iCurrentTapPosition += iTapStep;
                        // The position is advanced first, so after a failed move
                        // iCurrentTapPosition holds the unreached target. The test then ends with
                        // FAIL and the move error; the break only leaves the switch, and
                        // bTestIsDone ends the loop.
                        if (!OltcDRM_MoveTapChanger(iCurrentTapPosition))
                        {
                            oOltcDRMTestResults.Status = TEST_STATUS.FAIL;
                            oOltcDRMTestResults.Message = EM4kMsg.ETCMoveOLTCError;
                            bTestIsDone = true;
                            break;
                        }

                        eTestState = OltcDRMTestState.WaitingForTCData;

                        // Each successful move starts a fresh timeout for the wait for post-move
                        // data.
                        tTimer.RestartTimeOutTimer();
                        break;

                    case OltcDRMTestState.WaitingForTCData:
                        s_oLog.Debug("OltcDRM - Waiting for TC Data");
                        if (m_oChannel.IsSimulated())
                        {
                            Thread.Sleep(GeneralConstants.MILLI_PER_SECOND * 2);
                        }

                        // Waits for a stable reading after the move before fetching the recorded
                        // samples.
                        if (bDataStable)
                        {
                            tTimer.RestartTimeOutTimer();
                            eTestState = OltcDRMTestState.GatherOltcDRMResults;
                        }

                        break;

                    case OltcDRMTestState.GatherOltcDRMResults:
                        s_oLog.Debug("OltcDRM - Gathering TC Data");
                        if (m_oChannel.IsSimulated())
                        {
                            Thread.Sleep(GeneralConstants.MILLI_PER_SECOND * 2);
                        }

                        // On success the timer is stopped before SendResultsToUI; if not one page
                        // of samples came back, the run ends with FAIL.
                        if (GetOltcDRMResults(oOltcDRMTestResults, iCurrentTapPosition, iSamplingRate))
                        {
                            tTimer.StopTimeOutTimer();
                            eTestState = OltcDRMTestState.SendResultsToUI;
                        }
                        else
                        {
                            oOltcDRMTestResults.Status = TEST_STATUS.FAIL;
                            oOltcDRMTestResults.Message = EM4kMsg.OltcDRMNoResultsFromM7;
                            bTestIsDone = true;
                        }

                        break;

                    case OltcDRMTestState.SendResultsToUI:
                        s_oLog.Debug("OltcDRM - Sending TC Data to UI");
                        if (m_oChannel.IsSimulated())
                        {
                            Thread.Sleep(GeneralConstants.MILLI_PER_SECOND * 2);
                        }

                        // Goes straight to the next move, so later taps collect only sampled volts
                        // and amps, not another resistance reading.
                        eTestState = iCurrentTapPosition == oOltcDRMTestParams.EndingTapPosition ? OltcDRMTestState.TestsCompleted : OltcDRMTestState.MoveTap;
                        break;

                    case OltcDRMTestState.TestsCompleted:
                        s_oLog.Debug("OltcDRM - Tests Completed");
                        // OLTCDRM_FINAL marks a normal end; the other exits set FAIL or
                        // OLTCDRM_TIMEOUT.
                        oOltcDRMTestResults.Status = TEST_STATUS.OLTCDRM_FINAL;
                        bTestIsDone = true;
                        break;
                }

                // The timer is checked only if this pass did not already end the test, so a final
                // or failed status is never overwritten by a timeout.
                if (!bTestIsDone)
                {
                    // we timed out waiting for response from PM 
                    if (tTimer.TimeOut)
                    {
                        s_oLog.Debug("OltcDRM - Timed out");
                        eMsg = EM4kMsg.NoMessage;
                        // States with no case here, such as Settling, MoveTap and SendResultsToUI,
                        // time out with NoMessage but still get the timeout status.
                        switch (eTestState)
                        {
                            case OltcDRMTestState.WaitingForValidData:
                                eMsg = EM4kMsg.OltcDRMDataDidNotStabilize;
                                break;
                            case OltcDRMTestState.TakeWRMeasurement:
                                eMsg = EM4kMsg.DCTest_Timeout;
                                break;
                            case OltcDRMTestState.WaitingForTCData:
                                eMsg = EM4kMsg.OltcDRMTimedOutWaitingForResults;
                                break;
                            case OltcDRMTestState.GatherOltcDRMResults:
                                eMsg = EM4kMsg.OltcDRMTimedOutReceivingResults;
                                break;
                        }

                        oOltcDRMTestResults.Status = TEST_STATUS.OLTCDRM_TIMEOUT;
                        oOltcDRMTestResults.Message = eMsg;
                        bTestIsDone = true;
                    }
                }
            }

            s_oLog.Debug("OltcDRM - Stopping ramp test");
        }

        /// <summary>
        /// Requests pages 0, 1, 2 and so on until a page reports zero results. All pages go into a
        /// single new per-tap entry, created on the first non-empty page. Pages of 100, 100 and 0
        /// add one entry with 200 measurements and return true; an empty first page adds nothing
        /// and returns false.
        /// </summary>
        private bool GetOltcDRMResults(OltcDRMTestResults oOltcDRMTestResults, int iCurrentTapPosition, int iSamplingRate)
        {
            int iGetResultsCounter = 0;
            int iResultsCounter = 0;
            while (true)
            {
                M7RequestOltcDRMResults oOltcDRMResults = new M7RequestOltcDRMResults(iGetResultsCounter);

                oOltcDRMResults.Execute(m_oChannel);

                if (oOltcDRMResults.NumberOfResults == 0)
                {
                    break;
                }

                OltcDRMTestTapChangerResults oOltcTestTapChangerResults;
                if (iGetResultsCounter == 0)
                {
                    oOltcTestTapChangerResults = new OltcDRMTestTapChangerResults {TapPosition = iCurrentTapPosition};
                    oOltcDRMTestResults.TapChangerResults.Add(oOltcTestTapChangerResults);
                }
                else
                {
                    int iLastTapChangerResultIndex = oOltcDRMTestResults.TapChangerResults.Count - 1;
                    oOltcTestTapChangerResults = oOltcDRMTestResults.TapChangerResults[iLastTapChangerResultIndex];
                }

                for (int iLoop = 0; iLoop < oOltcDRMResults.NumberOfResults; iLoop++)
                {
                    OltcDRMTestMeasurement oOltcTestMeasurement = new OltcDRMTestMeasurement();
                    // Column 0 of each payload row holds volts and column 1 holds amps.
                    oOltcTestMeasurement.MeasuredVolts = oOltcDRMResults.OltcDRMPayload[iLoop, 0];
                    oOltcTestMeasurement.MeasuredAmps = oOltcDRMResults.OltcDRMPayload[iLoop, 1];
                    oOltcTestTapChangerResults.Measurements.Add(oOltcTestMeasurement);
                    // The count runs across pages, so a simulated run with a sampling rate of 150
                    // and pages of 100 returns partway through the second page.
                    iResultsCounter++;

                    // If we're using Simulated instruments we will stop collecting results when 
                    // we have as many as were requested
                    if (m_oInstrument.IsSimulated && iResultsCounter == iSamplingRate)
                    {
                        return true;                     
                    }
                }

                iGetResultsCounter++;
            }

            // iGetResultsCounter counts only non-empty pages, so false means the very first
            // request returned nothing.
            if (iGetResultsCounter <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Moves the tap changer from the instrument's recorded position to iNextPosition, updates
        /// the front panel, and reports progress twice, once with the target and once with the
        /// outcome. Returns false when the instrument rejects the move.
        /// </summary>
        private bool OltcDRM_MoveTapChanger(int iNextPosition)
        {
            string sDirection = string.Empty;
            string sTapsMsg = string.Empty;

            // The step count is relative to the instrument's LTCPosition, not the loop's counter,
            // so from position 3 a target of 6 sends 3 steps.
            int iSteps = iNextPosition - m_oInstrument.LTCPosition;

            // Front panel strings are looked up in English, and the previous culture is restored
            // before the display is updated.
            m_oInstrument.SetCultureEnglish();
            // A negative step count shows the Up text; a positive or zero count shows the Down
            // text.
            sDirection = iSteps < 0 ? SR.FPD_TapChangerUp : SR.FPD_TapChangerDown;
            sTapsMsg = string.Format(SR.FPD_XPositions, Math.Abs(1));

            m_oInstrument.RestoreCulture();
            UpdateInstrumentFrontPanelDisplay(sDirection, sTapsMsg);

            if (m_oRunner.CancellationPending)
            {
                CancelTest();
            }

            // set up a temp record for the intermediate results
            oTCTestResults = new TapChangerTestResults
            {
                Status = TEST_STATUS.WARN,
                Message = EM4kMsg.ETCMovingOLTCDRM,
                LTCPosition = iNextPosition
            };

            // send the message to update the progress window
            m_oMsgSeq.Message = oTCTestResults;
            // This first report carries the target position with the moving message; the outcome
            // record built next then replaces it in oTCTestResults.
            m_oRunner.ReportProgress(0, m_oMsgSeq);

            // the real data to return; set up the information we know before the
            // test is executed
            oTCTestResults = new TapChangerTestResults
            {
                Status = TEST_STATUS.WARN,
                LTCPosition = m_oInstrument.LTCPosition,
            };

            // attach the results to the progress message
            m_oMsgSeq.Message = oTCTestResults;

            // execute the tap change command
            if (!m_oInstrument.M7MoveLoadTapChanger((short) iSteps))
            {
                // fill out the error information
                oTCTestResults.Message = EM4kMsg.ETCMoveOLTCError;
                // The outcome record was attached to m_oMsgSeq before the move, so this report
                // carries the message just set. Its LTCPosition is the position read before the
                // move.
                m_oRunner.ReportProgress(0, m_oMsgSeq);
                return false;
            }

            // On success the same attached record gets the end message, which the next report
            // carries.
            oTCTestResults.Message = EM4kMsg.ETCMoveOLTCDRMEnd;

            // send back the results to update the display
            m_oRunner.ReportProgress(0, m_oMsgSeq);
            return true;
        }

        #endregion WindingResistanceTest Overrides
    }
}
