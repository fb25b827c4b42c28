/*
 * Drives M4100 measurements as polling loops: each pass may read a cancel or operator flag,
 * requests one averaged reading through M4RequestResults, corrects it with AdjustResults, reports
 * it to m_oRunner, and advances a private state enum that ramps, settles, waits out the settling
 * timer and records the result. Voltage and test phase reach the instrument only through
 * SendRuntimeParms, which also sets m_iSamplesToAvg for later reading requests. Shared fields
 * carry the commanded kV, the last sent kV, the retry count and the watts offset between calls.
 * CalcWattsAdjustment must run before AdjustResults for its offset to apply, and SetIChannelScale
 * before ResetIChannelScale.
 */
using System;
using log4net;
using Obsaro.DtaCommon;
using Exception = System.Exception;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// This class only reads m_oInstrument, so it must be set before any test method runs. None of
    /// the test methods here reset m_fKVolt, so each ramp starts from whatever voltage the previous
    /// test left.
    /// </summary>
    public abstract class M4100TestBase : MInstrumentTestBase
    {
        #region TC Test
        /// <summary>
        /// Run TC normal test.
        /// </summary>
        protected void NormalRampTest(TapChangerTestParameters oTestParam, TapChangerTestResults oTestResults)
        {
            // Ramping raises the command one step per pass. Settling waits for the instrument to
            // stop ranging and ramping. WaitingForSampleDuration holds that quiet state for the
            // settling time before the result is saved.
            var state = TCTestState.Ramping;
            var done = false;

            // SettlingTime is read as seconds, because the timer gets it times 1000 ms.
            // AutoVoltageStep is divided by 1000 into kV, so a value of 500 gives a 0.5 kV step
            // per loop pass.
            int iSettlingDuration = (int)m_oInstrument.ConfigParams.SettlingTime;
            float fVoltageStep = m_oInstrument.ConfigParams.AutoVoltageStep / 1000.0f;

            // Status starts UNDEFINED and is set to FINAL or FAIL only by FinalResults after the
            // loop. A cancel leaves by exception and leaves it UNDEFINED.
            oTestResults.Status = TEST_STATUS.UNDEFINED;
            // These hold the most recent reading. After the loop they feed FinalResults, so the
            // stored result is the reading taken on the pass that saw the timer expire.
            M4kTestData oTestData = null;
            M4kThermalData oThermalTestData = null;

            s_oLog.Debug(string.Format("Starting TC Ramp Test, Settling Timer: {0} sec ", iSettlingDuration));
            // A simulated channel without an attached simulator still waits the full SettlingTime.
            // Only with a simulator present does the wait shrink to one second.
            var oTimerMax = m_oChannel.IsSimulated() && m_oChannel.CurrentSimulator != null
                ? new MTimer(1000)
                : new MTimer(iSettlingDuration*1000); // for simulation, using 1000 ms instead

            // The simulator is restarted once before the loop here, and again in
            // InterferenceSuppressionRampTest when the phase switches.
            if (m_oChannel.IsSimulated() && m_oChannel.CurrentSimulator != null)
            {
                m_oChannel.CurrentSimulator.Restart();
            }

            while (!done)
            {
                // Checked at the top of every pass. CancelTest throws, so nothing after it in this
                // method runs and no final results are written.
                if (m_oRunner.CancellationPending)
                    CancelTest();

                // The 200 ms pause paces only simulated passes. Passes on real hardware are not
                // delayed here.
                if (m_oChannel.IsSimulated())
                {
                    System.Threading.Thread.Sleep(200);
                }

                // A new request is built every pass. Its sample count comes from m_iSamplesToAvg,
                // which is 0 until SendRuntimeParms has run once on this object.
                var oResults = new M4RequestResults(oTestParam.TestType);
                if (m_oChannel.IsSimulated())
                {
                    /* At first the request value in response was always 0.03 which causes issues. */
                    oResults.m_fKVoltRequested = (float)oTestParam.RequestedTestkV;
                }

                oResults.m_iSamplesToAvg = (short)m_iSamplesToAvg;
                // The automatic loops use FIR_SLOW_RESULTS on every pass. Only NormalGetResults
                // switches to FIR_48_HZ, and only for resonator tuning.
                oResults.m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS;
                oResults.Execute(m_oChannel);

                oTestData = oResults.m_oTestData;
                oThermalTestData = oResults.m_oThermalData;

                // Both flags come from the same reading and drive the state transitions below.
                // Ranging also decides whether the reading is corrected and how it is labelled.
                var bRanging = oResults.CheckDataState(DATA_STATE.Ranging);
                var bRamping = oResults.CheckDataState(DATA_STATE.Ramping);

                // A ranging reading is reported raw: no zero-voltage clearing, watts offset, low
                // limits or 10 kV scaling is applied.
                if (!bRanging)
                {
                    AdjustResults(oResults, true, oTestParam.ReferenceTo10kV);
                }
                // b is refilled from the reading on each pass and sent as progress.
                // IntermediateResults marks it INTERMEDIATE, so it is changed to RANGING only when
                // the instrument reports ranging.
                IntermediateResults(b, oTestData, oThermalTestData);
                // The power factor shown is recomputed from watts and amps. This replaces the
                // instrument value that IntermediateResults copied.
                b.PowerFactor = CalculateM4100PowerFactor(oTestData.fWatts, oTestData.fAmpsMeasured1);
                if (bRanging)
                {
                    b.Status = TEST_STATUS.RANGING;
                }
                m_oRunner.ReportProgress(0, b);

                s_oLog.Debug(string.Format("TC - Measurement Status: {0}{1}", bRanging ? "Ranging, " : "", bRamping ? "Ramping, " : ""));

                switch (state)
                {
                    case TCTestState.Ramping:
                        // Example with a 10 kV target and a 0.5 kV step. From 9.8 the command
                        // rises to 10.3, an overshoot of 0.3, which is less than a step, so it is
                        // clamped to 10 and Settling begins. Starting at 12 from an earlier test,
                        // no step is added; the overshoot is removed one step per pass (11.5,
                        // 11.0, 10.5, 10.0), and the next pass clamps and settles.
                        if (m_fKVolt < (float)oTestParam.RequestedTestkV)
                        {
                            m_fKVolt += fVoltageStep;
                        }
                        if (m_fKVolt >= (float)oTestParam.RequestedTestkV)
                        {
                            if (m_fKVolt - (float)oTestParam.RequestedTestkV >= fVoltageStep)
                            {
                                m_fKVolt -= fVoltageStep;
                            }
                            else
                            {
                                m_fKVolt = (float)oTestParam.RequestedTestkV;
                                state = TCTestState.Settling;
                            }
                        }
                        s_oLog.Debug(string.Format("TC - Voltage Ramping: Normal {0} KVolts", m_fKVolt));
                        // The command is re-sent on every Ramping pass, including the pass that
                        // clamps to the target. The retry counter is cleared so voltage
                        // corrections start fresh after settling.
                        SendRuntimeParms(oTestParam, m_fKVolt, false, EPowerFactorTestPhase.NR_NORMAL);
                        m_iVoltLevelTry = 0;
                        break;

                    case TCTestState.Settling:
                        s_oLog.Debug("TC - Voltage Settling");
                        // The settling timer starts only on the first pass where the instrument is
                        // neither ranging nor ramping. The wait therefore measures quiet time, not
                        // time since the target was sent.
                        if (!bRanging && !bRamping)
                        {
                            oTimerMax.RestartTimeOutTimer();
                            state = TCTestState.WaitingForSampleDuration;
                        }
                        break;

                    case TCTestState.WaitingForSampleDuration:
                        s_oLog.Debug(string.Format("TC - Waiting for Sampling Duration, {0} seconds.  ValueNow:{1}", iSettlingDuration, oTestData.iSamplesAveraged));
                        // Losing the quiet state drops back to Settling, and the timer restarts
                        // when it returns. The full settling time must therefore pass without
                        // interruption.
                        if (bRanging || bRamping)
                        {
                            state = TCTestState.Settling;
                            s_oLog.Debug("TC - lost settling/ranging");
                            continue;
                        }

                        // Because && stops early on a good level, the counter is post-incremented
                        // only when the level is off. Values 0 to 3 pass, so at most four
                        // correction resets are sent, reported as tries 1 to 4. After that a bad
                        // level no longer blocks, and the timer decides.
                        if (!VoltageLevelOk(oTestData.fkVoltageMeasured1, (float)oTestParam.RequestedTestkV) && m_iVoltLevelTry++ <= 3)
                        {
                            s_oLog.Debug("TC - Reset Voltage Correction");
                            // A negative kV makes SendRuntimeParms resend the last commanded
                            // voltage. The true flag sets enable_volt_correct to 3, and settling
                            // then starts over.
                            SendRuntimeParms(oTestParam, -1.0f, true, EPowerFactorTestPhase.NR_NORMAL);
                            state = TCTestState.Settling;

                            c = new TapChangerTestResults();
                            c.Status = TEST_STATUS.WARN;
                            c.Message = EM4kMsg.PFadjustingVoltage;
                            c.MsgParameter = string.Format("{0}, {1:F3}", m_iVoltLevelTry, oTestData.fkVoltageMeasured1);
                            m_oMsgSeq.Message = c;
                            m_oRunner.ReportProgress(0, m_oMsgSeq);
                            continue;
                        }

                        // Success depends only on the timer. A level still outside tolerance is
                        // caught afterwards by FinalResults, which marks the test FAIL.
                        if (oTimerMax.TimeOut)
                        {
                            SaveIWCResults(EPowerFactorTestPhase.NR_NORMAL, oTestResults.Test_IwcData, oTestData, m_oInstrument.ConfigParams.CapacitanceModel);
                            s_oLog.Debug("TC - Success");
                            done = true;
                        }

                        break;
                }
            }

            // FinalResults sets status and message from the last reading. The power factor it
            // copied is then replaced by the recomputed one.
            FinalResults(oTestResults, oTestData, oThermalTestData, oTestParam.RequestedTestkV);
            oTestResults.PowerFactor = CalculateM4100PowerFactor(oTestData.fWatts, oTestData.fAmpsMeasured1);
        }
        #endregion

        #region PF Tests

        /// <summary>
        /// Run manual normal-only power factor test.
        /// 
        /// Keep ramping up the voltages, up to a certain point - or until the stop messages.
        /// </summary>
        protected void ManualNormalRampTest(PowerFactorTestParameters oTestParam, PowerFactorTestResults oTestResults)
        {
            // Only the normal phase is measured here, and the reverse button stays suppressed for
            // the whole test.
            m_oInstrument.SuppressReverseButton = true;

            var oTestData = new M4kTestData();
            var oThermalTestData = new M4kThermalData();
            var sStatus = string.Empty;
            // fOldKVolt remembers the last voltage sent, so VoltageAdjust commands the instrument
            // only when the clamped value really changes.
            var fOldKVolt = 0f;
            var finished = false;
            var state = ManualNormalTestState.VoltageAdjust;
            var fMaxTestVoltage = (float)oTestParam.RequestedTestkV;
            // Both flags start true, so the first Settling pass cannot advance before a reading
            // has been taken at the end of the loop. After that they hold the previous pass's
            // reading.
            var bRanging = true;
            var bRamping = true;
            var oResults = new M4RequestResults(oTestParam.TestType);
            // Unlike the automatic tests, the full SettlingTime is used even when a simulator is
            // attached.
            var oTimerMax = new MTimer((int)(m_oInstrument.ConfigParams.SettlingTime * 1000.0));
            m_iVoltLevelTry = 0;
            while (!finished)
            {
                sStatus = "NR_Normal";
                // A stop is honoured only in TakeMeasurement, where it ends the loop and triggers
                // the final reading. In any other state it cancels the test by exception, so no
                // result is stored.
                if (m_oInstrument.StopManualVoltageTest)
                {
                    if (state != ManualNormalTestState.TakeMeasurement)
                        CancelTest();
                    else
                        finished = true;
                }

                if (m_oChannel.IsSimulated())
                {
                    System.Threading.Thread.Sleep(200);
                }

                s_oLog.Debug(string.Format("TestData.KVolts: {0}", oTestData.fkVoltageMeasured1));
                float fStep = 0;
                // The step is read and cleared under InstrumentLock, so each operator step is
                // applied once. The value is divided by 1000 into kV, so 100 moves the command by
                // 0.1 kV.
                lock (m_oInstrument.InstrumentLock)
                {
                    fStep = Convert.ToSingle(m_oInstrument.ManualVoltageStep) / 1000.0f;
                    m_oInstrument.ManualVoltageStep = 0;
                }

                // A step is accepted only when it can move the voltage: up while below the
                // maximum, or down while above zero. An accepted step forces VoltageAdjust from
                // any state, which abandons a settling wait or a pending measurement. A refused
                // step is discarded.
                if (fStep != 0.0)
                {
                    if ((fStep > 0.0 && m_fKVolt < fMaxTestVoltage) || (fStep < 0.0 && m_fKVolt > 0.0))
                    {
                        state = ManualNormalTestState.VoltageAdjust;
                    }
                    else
                    {
                        fStep = 0;
                    }
                }

                switch (state)
                {
                    case ManualNormalTestState.VoltageAdjust:
                        s_oLog.Debug(sStatus + ": voltage adjusted");

                        // raise / lower voltage
                        m_fKVolt += fStep;
                        // The sum is clamped to 0..fMaxTestVoltage. With a 10 kV maximum, a +0.5
                        // step at 9.9 kV gives 10.4, which is cut back to 10.
                        if (m_fKVolt < 0.0)
                        {
                            m_fKVolt = 0f;
                        }
                        else if (m_fKVolt >= (double) fMaxTestVoltage)
                        {
                            m_fKVolt = fMaxTestVoltage;
                        }

                        // Only a real change is sent, together with the operator prompt. A zero
                        // step in VoltageAdjust sends nothing.
                        if (m_fKVolt != fOldKVolt)
                        {
                            SendRuntimeParms(oTestParam, m_fKVolt, false, EPowerFactorTestPhase.NR_NORMAL);
                            fOldKVolt = m_fKVolt;

                            c = new TapChangerTestResults();
                            c.Status = TEST_STATUS.WARN;
                            c.Message = EM4kMsg.ManualPFNormalRaiseVoltageFiltering;
                            m_oMsgSeq.Message = c;
                            m_oRunner.ReportProgress(0, m_oMsgSeq);
                        }

                        // At 0 kV the state stays in VoltageAdjust, and readings are labelled
                        // RANGING until the operator raises the voltage.
                        if (m_fKVolt > 0)
                        {
                            state = ManualNormalTestState.Settling;
                        }
                        break;

                    case ManualNormalTestState.Settling:
                        s_oLog.Debug(string.Format("{0} : Voltage Ranging:{1} Settling:{2}", sStatus, bRanging ? "T" : "F", bRamping ? "T" : "F"));
                        // The m_fKVolt > 0 condition keeps a zero-voltage command from starting
                        // the settling timer.
                        if (!bRanging && !bRamping && m_fKVolt > 0)
                        {
                            state = ManualNormalTestState.WaitingForSampleDuration;
                            oTimerMax.RestartTimeOutTimer();
                        }
                        break;

                    case ManualNormalTestState.WaitingForSampleDuration:
                        s_oLog.Debug(sStatus + ":  voltage level check, get results");
                        // A reading that returns to ranging or ramping restarts settling. continue
                        // jumps to the next pass, so no reading is taken or reported on this one.
                        if (bRanging || bRamping)
                        {
                            state = ManualNormalTestState.Settling;
                            continue;
                        }

                        // When the timer expires, the state moves to TakeMeasurement and the
                        // operator is told that either the maximum is reached or the voltage may
                        // be raised. The loop then idles there until a stop or a new step.
                        if (oTimerMax.TimeOut)
                        {
                            state = ManualNormalTestState.TakeMeasurement;

                            if (!finished)
                            {
                                c = new TapChangerTestResults();
                                c.Status = TEST_STATUS.WARN;
                                // The check uses the reading from the previous pass. Above 0.1 kV
                                // VoltageLevelOk allows ±1%, so 9.92 kV against a 10 kV maximum
                                // counts as reached.
                                var bPFmaxTestVoltage = VoltageLevelOk(oResults.m_oTestData.fkVoltageMeasured1, fMaxTestVoltage);
                                c.Message = bPFmaxTestVoltage ? EM4kMsg.ManualPFNormalMaxTestVoltage : EM4kMsg.ManualPFNormalRaiseVoltage;
                            }

                            m_oMsgSeq.Message = c;
                            m_oRunner.ReportProgress(0, m_oMsgSeq);
                        }

                        break;

                    case ManualNormalTestState.TakeMeasurement:
                        // The kept result is taken only once the operator stops the test in this
                        // state. It is a fresh reading rather than the last progress reading.
                        if (finished)
                        {
                            oResults = NormalGetResults(oTestParam, m_fKVolt, finished);
                            oTestData = oResults.m_oTestData;
                            oThermalTestData = oResults.m_oThermalData;
                            SaveIWCResults(EPowerFactorTestPhase.NR_NORMAL, oTestResults.Test_IwcData, oTestData, m_oInstrument.ConfigParams.CapacitanceModel);
                        }
                            
                        break;
                }

                // While running, every pass ends with a fresh reading that feeds the next pass's
                // state checks and the progress display. After a stop, no further reading is taken
                // here.
                if (!finished)
                {
                    oResults = NormalGetResults(oTestParam, m_fKVolt, finished);

                    bRanging = oResults.CheckDataState(DATA_STATE.Ranging);
                    bRamping = oResults.CheckDataState(DATA_STATE.Ramping);

                    b.kVoltsMeasured1 = oResults.m_oTestData.fkVoltageMeasured1;
                    b.kVoltsForMeters = oResults.m_oTestData.fkVoltageForMeters;
                    b.MilliAmpsMeasured1 = oResults.m_oTestData.fAmpsMeasured1 * 1000.0f;
                    // A single current channel is reported, so Measured2 and ForMeters repeat
                    // Measured1 in milliamps.
                    b.MilliAmpsMeasured2 = b.MilliAmpsForMeters = b.MilliAmpsMeasured1;
                    b.Watts = oResults.m_oTestData.fWatts;
                    b.PowerFactor = CalculateM4100PowerFactor(oResults.m_oTestData.fWatts, oResults.m_oTestData.fAmpsMeasured1);
                    b.InputMilliAmps = oResults.m_oThermalData.fAmpInputCurrent * 1000.0f;
                    b.OutputMilliAmps = oResults.m_oThermalData.fXfmrCurrent * 1000.0f;
                    b.Capacitance = m_oInstrument.ConfigParams.CapacitanceModel == ECalculation.SERIES_MODEL ? oResults.m_oTestData.fSeriesCap : oResults.m_oTestData.fParallelCap;
                    b.Inductance = m_oInstrument.ConfigParams.InductanceModel == ECalculation.SERIES_MODEL ? oResults.m_oTestData.fSeriesInd : oResults.m_oTestData.fParallelInd;

                    // A reading is shown as RANGING while the instrument ranges or while the
                    // command is still being adjusted.
                    if (bRanging || state == ManualNormalTestState.VoltageAdjust)
                        b.Status = TEST_STATUS.RANGING;
                    else
                        b.Status = TEST_STATUS.INTERMEDIATE;
                    m_oRunner.ReportProgress(0, b);
                }
            }

            // The final reading is judged against the voltage last commanded, not the configured
            // maximum. A test stopped at 5 kV of a 10 kV maximum can therefore still end FINAL.
            FinalResults(oTestResults, oTestData, oThermalTestData, m_fKVolt);
            oTestData.fPowerFactor = CalculateM4100PowerFactor(oTestData.fWatts, oTestData.fAmpsMeasured1);
        }

        /// <summary>
        /// Get results of running normal test.
        /// </summary>
        private M4RequestResults NormalGetResults(PowerFactorTestParameters oTestParams, float fKVolts, bool bTestStopped)
        {
            // Takes one reading and always applies AdjustResults, even while ranging, unlike the
            // automatic loops. In simulation the request carries the commanded voltage.
            var oResults = new M4RequestResults(oTestParams.TestType);
            if (m_oChannel.IsSimulated())
            {
                oResults.m_fKVoltRequested = fKVolts;
            }

            oResults.m_iSamplesToAvg = (short)m_iSamplesToAvg;

            // Resonator tuning tests read through FIR_48_HZ. All other tests use FIR_SLOW_RESULTS,
            // as GetResults does.
            oResults.m_eFilterTypeOut = oTestParams.IsResonatorTuningTest ? EFilter.FIR_48_HZ : EFilter.FIR_SLOW_RESULTS;

            oResults.Execute(m_oChannel);
            AdjustResults(oResults, true, oTestParams.ReferenceTo10kV);

            return oResults;
        }

        /// <summary>
        /// Run Interference phase 1 Test PF test.
        /// </summary>
        protected void InterferenceSuppressionRampTest(PowerFactorTestParameters oTestParam, PowerFactorTestResults oTestResults)
        {
            // Runs the normal phase through ramp, settle and wait. When the normal wait times out,
            // the test either finishes or, with PerformReversal set, switches the instrument to
            // the reverse phase and repeats settling and waiting there.
            var state = PFTestState.NormalRamping;
            var testPhase = EPowerFactorTestPhase.NR_NORMAL;
            var done = false;

            int iSettlingDuration = (int)m_oInstrument.ConfigParams.SettlingTime;
            float fVoltageStep = m_oInstrument.ConfigParams.AutoVoltageStep / 1000.0f;

            oTestResults.Status = TEST_STATUS.UNDEFINED;
            // Slots are indexed by the integer value of the test phase, so each pass overwrites
            // the current phase's slot. The arrays end holding the last reading of each phase.
            // Both slots start as empty readings, so the combination never meets null.
            var oTestData = new M4kTestData[2];
            var oThermalTestData = new M4kThermalData[2];
            oTestData[0] = new M4kTestData();
            oTestData[1] = new M4kTestData();
            oThermalTestData[0] = new M4kThermalData();
            oThermalTestData[1] = new M4kThermalData();

            s_oLog.Debug(string.Format("Starting TC Ramp Test, Settling Timer: {0} sec ", iSettlingDuration));
            var oTimerMax = m_oChannel.IsSimulated() && m_oChannel.CurrentSimulator != null
                ? new MTimer(1000)
                : new MTimer(iSettlingDuration * 1000); // for simulation, use 1000 ms

            if (m_oChannel.IsSimulated() && m_oChannel.CurrentSimulator != null)
            {
                m_oChannel.CurrentSimulator.Restart();
            }

            while (!done)
            {
                if (m_oRunner.CancellationPending)
                    CancelTest();

                if (m_oChannel.IsSimulated())
                {
                    System.Threading.Thread.Sleep(200);
                }

                var oResults = new M4RequestResults(oTestParam.TestType);
                if (m_oChannel.IsSimulated())
                {
                    /* At first the request value in response was always 0.03 which causes issues. */
                    oResults.m_fKVoltRequested = (float)oTestParam.RequestedTestkV;;
                }
                oResults.m_iSamplesToAvg = (short)m_iSamplesToAvg;
                oResults.m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS;
                oResults.Execute(m_oChannel);

                var bRanging = oResults.CheckDataState(DATA_STATE.Ranging);
                var bRamping = oResults.CheckDataState(DATA_STATE.Ramping);

                if (!bRanging)
                {
                    AdjustResults(oResults, true, oTestParam.ReferenceTo10kV);
                }

                oTestData[(int)testPhase] = oResults.m_oTestData;
                oThermalTestData[(int)testPhase] = oResults.m_oThermalData;

                // Progress shows only the current phase's slot, refreshed on this pass.
                IntermediateResults(b, oTestData[(int)testPhase], oThermalTestData[(int)testPhase]);
                b.PowerFactor = CalculateM4100PowerFactor(oTestData[(int)testPhase].fWatts, oTestData[(int)testPhase].fAmpsMeasured1);

                if (bRanging)
                {
                    b.Status = TEST_STATUS.RANGING;
                }
                m_oRunner.ReportProgress(0, b);

                s_oLog.Debug(string.Format("TC - Measurement Status: {0}{1}", bRanging ? "Ranging, " : "", bRamping ? "Ramping, " : ""));

                switch (state)
                {
                    case PFTestState.NormalRamping:
                        // Here the command simply stops at the target. Any overshoot, including a
                        // start above the target left by an earlier test, is clamped in one pass
                        // rather than stepped down.
                        if (m_fKVolt < (float)oTestParam.RequestedTestkV)
                        {
                            m_fKVolt += fVoltageStep;
                        }
                        if (m_fKVolt >= (float)oTestParam.RequestedTestkV)
                        {
                            m_fKVolt = (float)oTestParam.RequestedTestkV;
                            state = PFTestState.NormalSettling;
                        }
                        s_oLog.Debug(string.Format("TC - Voltage Ramping: Normal {0} KVolts", m_fKVolt));

                        SendRuntimeParms(oTestParam, m_fKVolt, false, EPowerFactorTestPhase.NR_NORMAL);
                        m_iVoltLevelTry = 0;
                        break;

                    case PFTestState.NormalSettling:
                        s_oLog.Debug("TC - Voltage Settling");
                        if (!bRanging && !bRamping)
                        {
                            oTimerMax.RestartTimeOutTimer();
                            state = PFTestState.NormalWaitingForSampleDuration;
                        }
                        break;

                    case PFTestState.NormalWaitingForSampleDuration:
                        s_oLog.Debug(string.Format("TC - Waiting for Sampling Duration, {0} seconds.", iSettlingDuration));
                        if (bRanging || bRamping)
                        {
                            state = PFTestState.NormalSettling;
                            s_oLog.Debug("TC - lost settling/ranging");
                        }
                        else
                        {
                            // A good level falls through to the timer check. A bad level with
                            // tries left sends a correction reset and breaks out of the switch.
                            // Once four resets are spent, a bad level also falls through, so the
                            // timer alone ends the phase.
                            if (VoltageLevelOk(oTestData[(int)testPhase].fkVoltageMeasured1, (float)oTestParam.RequestedTestkV))
                            {

                            }
                            else if (m_iVoltLevelTry++ <= 3)
                            {
                                s_oLog.Debug("TC - Reset Voltage Correction");
                                SendRuntimeParms(oTestParam, -1.0f, true, EPowerFactorTestPhase.NR_NORMAL);
                                state = PFTestState.NormalSettling;

                                c = new TapChangerTestResults();
                                c.Status = TEST_STATUS.WARN;
                                c.Message = EM4kMsg.PFadjustingVoltage;
                                // The reported try is the post-incremented count (1 to 4),
                                // followed by the slot 0 voltage to three decimals.
                                c.MsgParameter = string.Format("{0}, {1:F3}", m_iVoltLevelTry, oTestData[0].fkVoltageMeasured1);
                                m_oMsgSeq.Message = c;
                                m_oRunner.ReportProgress(0, m_oMsgSeq);
                                break;
                            }

                            if (oTimerMax.TimeOut)
                            {
                                SaveIWCResults(EPowerFactorTestPhase.NR_NORMAL, oTestResults.Test_IwcData, oTestData[(int)testPhase], m_oInstrument.ConfigParams.CapacitanceModel);
                                // Without a reversal, the normal reading is copied into the
                                // reverse slots, so the combination after the loop is built from
                                // one reading in both slots.
                                if (!oTestParam.PerformReversal)
                                {
                                    oTestData[1] = oTestData[0];
                                    oThermalTestData[1] = oThermalTestData[0];

                                    s_oLog.Debug("TC - Success");
                                    done = true;
                                }
                                else
                                {
                                    c = new TapChangerTestResults();
                                    c.Status = TEST_STATUS.WARN;
                                    // Only LOW_FREQ and NORMAL modes set a prompt. Any other mode
                                    // sends c with the message a new TapChangerTestResults starts
                                    // with.
                                    if (oTestParam.TestMode == EInstrumentTestMode.LOW_FREQ)
                                    {
                                        c.Message = EM4kMsg.PFhighFreqAutoRamp;
                                    }
                                    else if (oTestParam.TestMode == EInstrumentTestMode.NORMAL)
                                    {
                                        c.Message = EM4kMsg.PFreverseAutoRamp;
                                    }
                                    m_oMsgSeq.Message = c;
                                    m_oRunner.ReportProgress(0, m_oMsgSeq);

                                    // The phase changes before the resend, so the next reading
                                    // lands in the reverse slot. -1 kV makes SendRuntimeParms
                                    // reuse the last commanded voltage with the reverse test_phase
                                    // and, in LOW_FREQ mode, the reverse entry of the
                                    // interference-suppression table.
                                    testPhase = EPowerFactorTestPhase.NR_REVERSE;
                                    SendRuntimeParms(oTestParam, -1.0f, false, testPhase);

                                    if (m_oChannel.IsSimulated() && m_oChannel.CurrentSimulator != null)
                                    {
                                        m_oChannel.CurrentSimulator.Restart();
                                    }

                                    state = PFTestState.ReverseRamping;
                                }
                            }
                        }
                        break;

                    case PFTestState.ReverseRamping:
                        // Hardware must report NR_REVERSE in the current slot's eNormRevStatus
                        // before settling starts. A simulated channel moves on at once.
                        s_oLog.Debug("TC - Reverse waiting for instrument");
                        // small pause waiting for instrument
                        if (m_oChannel.IsSimulated())
                        {
                            state = PFTestState.ReverseSettling;
                        }
                        else if (oTestData[(int)testPhase].eNormRevStatus == EPowerFactorTestPhase.NR_REVERSE)
                        {
                            state = PFTestState.ReverseSettling;
                        }
                        // The retry count is cleared while waiting, so the reverse phase gets its
                        // own allowance.
                        m_iVoltLevelTry = 0;
                        break;

                    case PFTestState.ReverseSettling:
                        s_oLog.Debug("TC - Reverse voltage settling");
                        if (!bRanging && !bRamping)
                        {
                            state = PFTestState.ReverseWaitingForSampleDuration;
                            oTimerMax.RestartTimeOutTimer();
                        }
                        break;

                    case PFTestState.ReverseWaitingForSampleDuration:
                        s_oLog.Debug(string.Format("TC - Reverse Waiting for Sampling Duration, {0} seconds.", iSettlingDuration));
                        if (bRanging || bRamping)
                        {
                            state = PFTestState.ReverseSettling;
                            s_oLog.Debug("TC - lost settling/ranging");
                        }
                        else
                        {
                            // In the reverse phase, a bad level with tries left only ends the
                            // pass. No correction is sent and the state stays, so the four-try
                            // allowance just delays the timer check by up to four passes while the
                            // timer keeps running.
                            if (VoltageLevelOk(oTestData[(int)testPhase].fkVoltageMeasured1, (float)oTestParam.RequestedTestkV))
                            {

                            }
                            else if (m_iVoltLevelTry++ <= 3)
                            {
                                break;
                            }

                            if (oTimerMax.TimeOut)
                            {
                                SaveIWCResults(EPowerFactorTestPhase.NR_REVERSE, oTestResults.Test_IwcData, oTestData[(int)testPhase], m_oInstrument.ConfigParams.CapacitanceModel);
                                s_oLog.Debug("TC - Success");
                                done = true;
                            }
                        }
                        break;
                }
            }

            // The array overload combines both slots and judges the combined measured kV against
            // the requested voltage.
            FinalResults(oTestResults, oTestData, oThermalTestData, oTestParam.RequestedTestkV);
            // The reported power factor combines the normal and the second-phase values.
            oTestResults.PowerFactor = CalcResult(CalculateM4100PowerFactor(oTestData[0].fWatts, oTestData[0].fAmpsMeasured1),
                CalculateM4100PowerFactor(oTestData[1].fWatts, oTestData[1].fAmpsMeasured1));
        }

        /// <summary>
        /// Run Interference phase 1 manual Test.
        /// </summary>
        protected void ManualInterferenceSuppressionRampTest(PowerFactorTestParameters oTestParam, PowerFactorTestResults oTestResults)
        {
            // The reverse button is offered only when the parameters ask for a reversal.
            m_oInstrument.SuppressReverseButton = !oTestParam.PerformReversal;

            var oTestData = new M4kTestData[2];
            var oThermalTestData = new M4kThermalData[2];
            oTestData[0] = new M4kTestData();
            oTestData[1] = new M4kTestData();
            oThermalTestData[0] = new M4kThermalData();
            oThermalTestData[1] = new M4kThermalData();

            // These record whether each phase has been measured at least once. After the loop they
            // decide whether to cancel or to duplicate the normal reading.
            var bNormalDone = false;
            var bReverseDone = false;

            var sStatus = string.Empty;
            var fOldKVolt = 0f;
            var finished = false;
            var state = PFManTestState.VoltageAdjust;
            var testPhase = EPowerFactorTestPhase.NR_NORMAL;
            var fMaxTestVoltage = (float)oTestParam.RequestedTestkV;
            var bRanging = true;
            var bRamping = true;
            var oResults = new M4RequestResults(oTestParam.TestType);
            var oTimerMax = new MTimer((int)(m_oInstrument.ConfigParams.SettlingTime * 1000.0));
            m_iVoltLevelTry = 0;
            while (!finished)
            {
                sStatus = (testPhase == EPowerFactorTestPhase.NR_NORMAL) ? "NR_Normal" : "NR_Reverse";
                // Unlike ManualNormalRampTest, a stop never cancels inside this loop. It only ends
                // the loop, after one last measurement if the state is TakeMeasurement.
                if (m_oInstrument.StopManualVoltageTest)
                {
                    finished = true;
                }

                if (m_oChannel.IsSimulated())
                {
                    System.Threading.Thread.Sleep(200);
                }

                s_oLog.Debug(string.Format("TestData[0]KVolts: {0}", oTestData[0].fkVoltageMeasured1));


                float fStep = 0;
                lock (m_oInstrument.InstrumentLock)
                {
                    // The step is consumed under the lock as in ManualNormalRampTest and clamped
                    // to 0..fMaxTestVoltage in either phase.
                    fStep = Convert.ToSingle(m_oInstrument.ManualVoltageStep) / 1000.0f;
                    m_oInstrument.ManualVoltageStep = 0;
                }

                if (fStep != 0.0)
                {
                    if ((fStep > 0.0 && m_fKVolt < fMaxTestVoltage) || (fStep < 0.0 && m_fKVolt > 0.0))
                    {
                        state = PFManTestState.VoltageAdjust;
                    }
                    else
                    {
                        fStep = 0;
                    }
                }

                switch (state)
                {
                    case PFManTestState.VoltageAdjust:
                        s_oLog.Debug(sStatus + ": voltage adjusted");

                        // raise / lower voltage
                        m_fKVolt += fStep;
                        if (m_fKVolt < 0.0)
                        {
                            m_fKVolt = 0f;
                        }
                        else if (m_fKVolt >= (double) fMaxTestVoltage)
                        {
                            m_fKVolt = fMaxTestVoltage;
                        }

                        if (m_fKVolt != fOldKVolt)
                        {
                            SendRuntimeParms(oTestParam, m_fKVolt, false, testPhase);
                            fOldKVolt = m_fKVolt;

                            c = new TapChangerTestResults();
                            c.Status = TEST_STATUS.WARN;
                            // In LOW_FREQ mode the two phases are presented as low and high
                            // frequency. Otherwise they are presented as normal and reverse.
                            switch (testPhase)
                            {
                                case EPowerFactorTestPhase.NR_NORMAL:
                                    c.Message = oTestParam.TestMode == EInstrumentTestMode.LOW_FREQ ? EM4kMsg.ManualPFLowFreqRaiseVoltageFiltering : EM4kMsg.ManualPFNormalRaiseVoltageFiltering;
                                    break;
                                case EPowerFactorTestPhase.NR_REVERSE:
                                    c.Message = oTestParam.TestMode == EInstrumentTestMode.LOW_FREQ ? EM4kMsg.ManualPFHighFreqRaiseVoltageFiltering : EM4kMsg.ManualPFReverseRaiseVoltageFiltering;
                                    break;
                            }
                            m_oMsgSeq.Message = c;
                            m_oRunner.ReportProgress(0, m_oMsgSeq);
                        }

                        if (m_fKVolt > 0)
                        {
                            state = PFManTestState.Settling;
                        }
                        break;

                    case PFManTestState.Settling:
                        s_oLog.Debug(string.Format("{0} : Voltage Ranging:{1} Settling:{2}", sStatus, bRanging ? "T" : "F", bRamping ? "T" : "F"));
                        if (!bRanging && !bRamping && m_fKVolt > 0)
                        {
                            state = PFManTestState.WaitingForSampleDuration;
                            oTimerMax.RestartTimeOutTimer();
                        }
                        break;

                    case PFManTestState.WaitingForSampleDuration:

                        s_oLog.Debug(sStatus + ":  voltage level check, get results");
                        if (bRanging || bRamping)
                        {
                            state = PFManTestState.Settling;
                            continue;
                        }

                        if (oTimerMax.TimeOut)
                        {
                            state = PFManTestState.TakeMeasurement;

                            if (!finished)
                            {
                                c = new TapChangerTestResults();
                                c.Status = TEST_STATUS.WARN;
                                // The maximum counts as reached when the previous reading is no
                                // more than 0.001 kV below it. For example, 9.9995 kV against a 10
                                // kV maximum passes, and 9.998 does not.
                                var bPFmaxTestVoltage = oResults.m_oTestData.fkVoltageMeasured1 + 0.001 >= fMaxTestVoltage;
                                if (testPhase == EPowerFactorTestPhase.NR_NORMAL)
                                {
                                    if (oTestParam.TestMode == EInstrumentTestMode.LOW_FREQ)
                                    {
                                        c.Message = bPFmaxTestVoltage ? EM4kMsg.ManualPFLowFreqMaxTestVoltage : EM4kMsg.ManualPFLowFreqRaiseVoltage;
                                    }
                                    else if (oTestParam.TestMode == EInstrumentTestMode.NORMAL)
                                    {
                                        c.Message = bPFmaxTestVoltage ? EM4kMsg.ManualPFNormalMaxTestVoltage : EM4kMsg.ManualPFNormalRaiseVoltage;
                                    }
                                }
                                else if (testPhase == EPowerFactorTestPhase.NR_REVERSE)
                                {
                                    if (oTestParam.TestMode == EInstrumentTestMode.LOW_FREQ)
                                    {
                                        c.Message = bPFmaxTestVoltage ? EM4kMsg.ManualPFHighFreqMaxTestVoltage : EM4kMsg.ManualPFHighFreqRaiseVoltage;
                                    }
                                    else if (oTestParam.TestMode == EInstrumentTestMode.NORMAL)
                                    {
                                        c.Message = bPFmaxTestVoltage ? EM4kMsg.ManualPFReverseMaxTestVoltage : EM4kMsg.ManualPFReverseRaiseVoltage;
                                    }
                                }
                            }

                            m_oMsgSeq.Message = c;
                            m_oRunner.ReportProgress(0, m_oMsgSeq);
                        }
                        break;

                    case PFManTestState.TakeMeasurement:
                        bool bPerform;
                        // PerformMeasurement is a one-shot request, read and cleared under
                        // InstrumentLock. The state waits in TakeMeasurement until it is set or
                        // the test is stopped.
                        lock (m_oInstrument.InstrumentLock)
                        {
                            bPerform = m_oInstrument.PerformMeasurement;
                            m_oInstrument.PerformMeasurement = false;
                        }

                        if (bPerform || finished)
                        {
                            // The reading goes into the current phase's slot and its IWC data is
                            // saved. The phase then flips, so measurements alternate normal,
                            // reverse, normal, and a repeated measurement overwrites the earlier
                            // one of that phase.
                            oResults = GetResults(oTestParam, m_fKVolt, finished);
                            var bPFmaxTestVoltage = oResults.m_oTestData.fkVoltageMeasured1 + 0.001 >= fMaxTestVoltage;
                            c = new TapChangerTestResults();
                            c.Status = TEST_STATUS.WARN;

                            if (testPhase == EPowerFactorTestPhase.NR_NORMAL)
                            {
                                oTestData[0] = oResults.m_oTestData;
                                oThermalTestData[0] = oResults.m_oThermalData;
                                SaveIWCResults(EPowerFactorTestPhase.NR_NORMAL, oTestResults.Test_IwcData, oTestData[0], m_oInstrument.ConfigParams.CapacitanceModel);

                                bNormalDone = true;
                                testPhase = EPowerFactorTestPhase.NR_REVERSE;
                                // The prompt names the phase now active, with the max-voltage or
                                // raise-voltage variant chosen by the reading just taken.
                                if (bPFmaxTestVoltage)
                                {
                                    if (oTestParam.TestMode == EInstrumentTestMode.LOW_FREQ)
                                    {
                                        c.Message = EM4kMsg.ManualPFHighFreqMaxTestVoltageFiltering;
                                    }
                                    else
                                    {
                                        c.Message = EM4kMsg.ManualPFReverseMaxTestVoltageFiltering;
                                    }
                                }
                                else
                                {
                                    c.Message = oTestParam.TestMode == EInstrumentTestMode.LOW_FREQ ? EM4kMsg.ManualPFHighFreqRaiseVoltageFiltering : EM4kMsg.ManualPFReverseRaiseVoltageFiltering;
                                }
                            }
                            else if (testPhase == EPowerFactorTestPhase.NR_REVERSE)
                            {
                                oTestData[1] = oResults.m_oTestData;
                                oThermalTestData[1] = oResults.m_oThermalData;
                                SaveIWCResults(EPowerFactorTestPhase.NR_REVERSE, oTestResults.Test_IwcData, oTestData[1], m_oInstrument.ConfigParams.CapacitanceModel);

                                bReverseDone = true;
                                testPhase = EPowerFactorTestPhase.NR_NORMAL;
                                if (bPFmaxTestVoltage)
                                {
                                    if (oTestParam.TestMode == EInstrumentTestMode.LOW_FREQ)
                                    {
                                        c.Message = EM4kMsg.ManualPFLowFreqMaxTestVoltageFiltering;
                                    }
                                    else
                                    {
                                        c.Message = EM4kMsg.ManualPFNormalMaxTestVoltageFiltering;
                                    }
                                }
                                else
                                {
                                    c.Message = oTestParam.TestMode == EInstrumentTestMode.LOW_FREQ ? EM4kMsg.ManualPFLowFreqRaiseVoltageFiltering : EM4kMsg.ManualPFNormalRaiseVoltageFiltering;
                                }
                            }

                            // The flipped phase is sent with -1 kV, so the last commanded voltage
                            // is kept while the phase changes. The state returns to Settling to
                            // wait for the new phase.
                            SendRuntimeParms(oTestParam, -1f, false, testPhase);
                            m_oMsgSeq.Message = c;
                            m_oRunner.ReportProgress(0, m_oMsgSeq);

                            state = PFManTestState.Settling;
                        }
                        break;
                }

                if (!finished)
                {
                    oResults = GetResults(oTestParam, m_fKVolt, finished);

                    bRanging = oResults.CheckDataState(DATA_STATE.Ranging);
                    bRamping = oResults.CheckDataState(DATA_STATE.Ramping);

                    b.kVoltsMeasured1 = oResults.m_oTestData.fkVoltageMeasured1;
                    b.kVoltsForMeters = oResults.m_oTestData.fkVoltageForMeters;
                    b.MilliAmpsMeasured1 = oResults.m_oTestData.fAmpsMeasured1 * 1000.0f;
                    // Unlike the normal-only manual test, the second and meter currents come from
                    // their own fields.
                    b.MilliAmpsMeasured2 = oResults.m_oTestData.fAmpsMeasured2 * 1000.0f;
                    b.MilliAmpsForMeters = oResults.m_oTestData.fAmpsForMeters * 1000.0f;
                    b.Watts = oResults.m_oTestData.fWatts;
                    b.PowerFactor = CalculateM4100PowerFactor(oResults.m_oTestData.fWatts, oResults.m_oTestData.fAmpsMeasured1);
                    b.InputMilliAmps = oResults.m_oThermalData.fAmpInputCurrent * 1000.0f;
                    b.OutputMilliAmps = oResults.m_oThermalData.fXfmrCurrent * 1000.0f;
                    b.Capacitance = m_oInstrument.ConfigParams.CapacitanceModel == ECalculation.SERIES_MODEL ? oResults.m_oTestData.fSeriesCap : oResults.m_oTestData.fParallelCap;
                    b.Inductance = m_oInstrument.ConfigParams.InductanceModel == ECalculation.SERIES_MODEL ? oResults.m_oTestData.fSeriesInd : oResults.m_oTestData.fParallelInd;

                    if (bRanging || state == PFManTestState.VoltageAdjust)
                        b.Status = TEST_STATUS.RANGING;
                    else
                        b.Status = TEST_STATUS.INTERMEDIATE;
                    m_oRunner.ReportProgress(0, b);
                }
            }

            // With no normal measurement, the test is cancelled by exception. With a normal but no
            // reverse measurement, the normal reading fills both slots before they are combined.
            if (!bNormalDone)
                CancelTest();
            else if (!bReverseDone)
            {
                oTestData[1] = oTestData[0];
                oThermalTestData[1] = oThermalTestData[0];
            }

            // CombineResults restores each slot's watts sign from its power factor before merging.
            CombineResults(m_oInstrument.ConfigParams, oTestResults, oTestData, oThermalTestData);
            // The reported power factor combines the normal and reverse-phase values.
            oTestResults.PowerFactor = CalcResult(CalculateM4100PowerFactor(oTestData[0].fWatts, oTestData[0].fAmpsMeasured1),
                CalculateM4100PowerFactor(oTestData[1].fWatts, oTestData[1].fAmpsMeasured1));
            // Status is set FINAL here without the voltage-level check that FinalResults applies.
            oTestResults.Status = TEST_STATUS.FINAL;
            oTestResults.Message = EM4kMsg.PFtestDone;
        }

        /// <summary>
        /// Get results of power factor test.
        /// </summary>
        private M4RequestResults GetResults(PowerFactorTestParameters oTestParams, float fKVolts, bool bTestStopped)
        {
            // Same as NormalGetResults, except that the filter is always FIR_SLOW_RESULTS.
            var oResults = new M4RequestResults(oTestParams.TestType);
            if (m_oChannel.IsSimulated())
            {
                oResults.m_fKVoltRequested = fKVolts;
            }

            oResults.m_iSamplesToAvg = (short)m_iSamplesToAvg;
            oResults.m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS;

            oResults.Execute(m_oChannel);
            AdjustResults(oResults, true, oTestParams.ReferenceTo10kV);

            return oResults;
        }

        /// <summary>
        /// If the voltage level is OK - per check criteria of the regular tests..
        /// </summary>
        protected bool VoltageLevelOk(float fKVoltCalc, float fKVoltRequest)
        {
            // In simulation every level passes, so the correction branches never run and
            // FinalResults always ends FINAL.
            if (m_oChannel.IsSimulated())
                return true;

            return CheckVoltageLevel(fKVoltCalc, fKVoltRequest);
        }
        #endregion

        #region M4X100 routines
        /// <summary>
        /// Initialize instrument.
        /// </summary>
        protected void InitializeTest(PowerFactorTestParameters oTestParameters)
        {
            // Sends the test setup. The maximum is in volts and rounded, so 10.0 kV becomes 10000.
            // The test type is 0 for NORMAL and 1 for any other mode, and each enforce or enable
            // flag becomes 0 or 1.
            var oCmd = new M4InitializeTest();
            oCmd.iMaxVolts = (short)Math.Round(oTestParameters.RequestedTestkV * 1000);
            oCmd.iTestType = (short)(oTestParameters.TestMode == EInstrumentTestMode.NORMAL ? 0 : 1);
            oCmd.iVoltageSource = 0;
            oCmd.iBeeperEnable = (short)(m_oInstrument.ConfigParams.BeeperEnabled ? 1 : 0);
            oCmd.iStrobeEnforce = (short)(m_oInstrument.ConfigParams.StrobeEnforced ? 1 : 0);
            oCmd.iSafetySwitchEnforce = (short)(oTestParameters.SafetySwitchEnforced ? 1 : 0);
            oCmd.iLvInsertEnforce = (short)(m_oInstrument.ConfigParams.InsertEnforced ? 1 : 0);
            oCmd.iXfmrMaxTempTime = 65535;
            oCmd.fXfmrTemp = EM4kCmd.fINIT_XFMR_TEMP;
            oCmd.fExtRefCapacitance = EM4kCmd.fSTD_EXT_REF_CAPACITANCE;
            oCmd.fExtRefResistance = EM4kCmd.fSTD_EXT_REF_RESISTANCE;
            oCmd.fExtRefPwrFactor = EM4kCmd.fSTD_EXT_REF_PWR_FACTOR;

            oCmd.Execute(m_oChannel);
        }

        /// <summary>
        /// Send M4 runtime parameters.
        /// </summary>
        protected void SendRuntimeParms(PowerFactorTestParameters oTestParams, float fKVolts, bool bResetExciteCorrection, EPowerFactorTestPhase ePhase)
        {
            // Builds a fresh update command on every call, carrying circuit latches, phase,
            // frequency, samples to average and the test voltage in volts.
            var oCmd = new M4UpdateTest();
            // GetModeLatch2 throws for any circuit description it does not map, so such a circuit
            // fails on the first voltage command.
            oCmd.mode_latch1 = GetModeLatch1(oTestParams.CircuitDescription);
            oCmd.mode_latch2 = GetModeLatch2(oTestParams.CircuitDescription);
            oCmd.reference_type = 0;
            oCmd.ac_dc_test = 0;               // test cycles to override instrument user settings
            oCmd.enable_volt_correct = 1;         // M4 internal voltage correction
            if (bResetExciteCorrection)
            {
                oCmd.enable_volt_correct = 3;   // reset Excite voltage correction - which is run with M4 voltage correction together
            }
            oCmd.voltage_or_current_scale = 0;    // using volts scale

            oCmd.test_phase = (short)ePhase;

            // The base frequency indexes s_fOnFreq. That on-frequency sets the sample count even
            // when LOW_FREQ later replaces the frequency that is sent.
            var fM4OnFreq = s_fOnFreq[(int)oTestParams.BaseFrequency];

            // calculate number of periods to sample before updating results for the measurement with the latched frequency
            var _fFinalSampleRate = (float)m_oInstrument.ConfigParams.SettlingTime / (1.0f / (256.0f * fM4OnFreq) * 1280.0f);
            // The divisor equals 5/fM4OnFreq seconds, so the value is SettlingTime × fM4OnFreq /
            // 5; for example, 10 s at 60 Hz gives 120. The cast drops any fraction before the
            // clamp below.
            oCmd.samples_to_avg = (ushort)_fFinalSampleRate;

            if (oTestParams.TestMode == EInstrumentTestMode.LOW_FREQ)
            {
                fM4OnFreq = InterferenceSuppressionFrequency(m_oInstrument.ConfigParams, oTestParams.BaseFrequency, ePhase);
            }
            oCmd.frequency = fM4OnFreq;
            // Clamped to 1..255 and kept in m_iSamplesToAvg, which every later reading request
            // copies.
            if (oCmd.samples_to_avg < 1)
                oCmd.samples_to_avg = 1;
            else if (oCmd.samples_to_avg > 255)
                oCmd.samples_to_avg = 255;
            m_iSamplesToAvg = oCmd.samples_to_avg;

            // A negative kV means resend the last voltage, so m_fLastKVolt is reused and left
            // unchanged. Zero or any positive value becomes the new last voltage. Either way the
            // value is sent in volts, so 10 kV goes out as 10000.
            if (fKVolts < 0.0f)
            {
                _fFinalSampleRate = m_fLastKVolt * 1000.0f;
            }
            else
            {
                m_fLastKVolt = fKVolts;
                _fFinalSampleRate = fKVolts * 1000.0f;
            }

            oCmd.test_voltage_or_current = (short)_fFinalSampleRate;
            oCmd.voltage_or_current_range = 0;   // range 0 auto

            oCmd.Execute(m_oChannel);
        }

        /// <summary>
        /// CreateLatch1 values.
        /// </summary>
        private ushort GetModeLatch1(ECircuitDescription cd)
        {
            // Latch 1 is zero for every circuit description.
            return 0;
        }

        /// <summary>
        /// CreateLatch2 values.
        /// </summary>
        private ushort GetModeLatch2(ECircuitDescription cd)
        {
            // Seven circuit descriptions map to latch-2 modes. Any other value throws, so ML2_NONE
            // is never returned.
            EModeLatch2 eMode = EModeLatch2.ML2_NONE;
            switch (cd)
            {
                case ECircuitDescription.CIRC_GND_RB:
                    eMode = EModeLatch2.ML2_GST_GND_RED_BLUE;
                    break;
                case ECircuitDescription.CIRC_GAR_RB:
                    eMode = EModeLatch2.ML2_GST_GAR_RED_BLUE;
                    break;
                case ECircuitDescription.CIRC_GAR_R:
                    eMode = EModeLatch2.ML2_GST_GAR_RED;
                    break;
                case ECircuitDescription.CIRC_GAR_B:
                    eMode = EModeLatch2.ML2_GST_GAR_BLUE;
                    break;
                case ECircuitDescription.CIRC_UST_RB:
                    eMode = EModeLatch2.ML2_UST_RED_BLUE;
                    break;
                case ECircuitDescription.CIRC_UST_R:
                    eMode = EModeLatch2.ML2_UST_RED;
                    break;
                case ECircuitDescription.CIRC_UST_B:
                    eMode = EModeLatch2.ML2_UST_BLUE;
                    break;
                default: throw new Exception("Circuit Description Unknown");
            }

            return (ushort)eMode;
        }
        #endregion

        #region M4 Module Globals
        /// <summary>
        /// Selects the frequency for a LOW_FREQ phase. FREQ_60HZ uses the 60 Hz tables and every
        /// other base uses the 50 Hz ones. FREQ_10PCT picks the wide table, and the phase's integer
        /// value indexes the two entries, so it must be 0 or 1.
        /// </summary>
        protected override float InterferenceSuppressionFrequency(ConfigurationParameters oConfig, EBaseFrequency BaseFrequency, EPowerFactorTestPhase ePhase)
        {
            float fM4OnFreq = 0;
            if (BaseFrequency == EBaseFrequency.FREQ_60HZ)
            {
                if (oConfig.FrequencyRange == EFrequencyPCT.FREQ_10PCT)
                {
                    fM4OnFreq = s_fWideFreq60[(int)ePhase];
                }
                else
                {
                    fM4OnFreq = s_fOffFreq60[(int)ePhase];
                }
            }
            else
            {
                if (oConfig.FrequencyRange == EFrequencyPCT.FREQ_10PCT)
                {
                    fM4OnFreq = s_fWideFreq50[(int)ePhase];
                }
                else
                {
                    fM4OnFreq = s_fOffFreq50[(int)ePhase];
                }
            }
            return fM4OnFreq;
        }
        /// <summary>
        /// Each pair sits symmetrically around its base frequency: ±5% here and in the 50 Hz pair
        /// below, ±10% in the wide tables.
        /// </summary>
        private float[] s_fOffFreq60 = new float[2] { 57.0f, 63.0f };
        private float[] s_fOffFreq50 = new float[2] { 47.5f, 52.5f };
        private float[] s_fWideFreq60 = new float[2] { 54.0f, 66.0f };
        private float[] s_fWideFreq50 = new float[2] { 45.0f, 55.0f };
        #endregion

        #region Test Measurements
        /// <summary>
        /// Update intermediary test results.
        /// </summary>
        protected void IntermediateResults(PowerFactorTestResults oTestResults, M4kTestData oTestData, M4kThermalData oThermalData)
        {
            // Fills every displayed field from one reading, converting currents to milliamps and
            // choosing series or parallel capacitance and inductance by configuration. Callers
            // override Status and PowerFactor afterwards where needed.
            oTestResults.Status = TEST_STATUS.INTERMEDIATE;
            oTestResults.Message = EM4kMsg.NoMessage;
            oTestResults.kVoltsMeasured1 = oTestData.fkVoltageMeasured1;
            oTestResults.kVoltsForMeters = oTestData.fkVoltageForMeters;
            oTestResults.MilliAmpsMeasured1 = oTestData.fAmpsMeasured1 * 1000.0f;
            oTestResults.MilliAmpsForMeters = oTestData.fAmpsForMeters * 1000.0f;
            oTestResults.Watts = oTestData.fWatts;
            oTestResults.PowerFactor = oTestData.fPowerFactor;
            oTestResults.InputMilliAmps = 1000.0f * oThermalData.fAmpInputCurrent;
            oTestResults.OutputMilliAmps = 1000.0f * oThermalData.fXfmrCurrent;
            oTestResults.Capacitance = m_oInstrument.ConfigParams.CapacitanceModel == ECalculation.SERIES_MODEL ? oTestData.fSeriesCap : oTestData.fParallelCap;
            oTestResults.Inductance = m_oInstrument.ConfigParams.InductanceModel == ECalculation.SERIES_MODEL ? oTestData.fSeriesInd : oTestData.fParallelInd;
        }

        /// <summary>
        /// Calculate final results.
        /// </summary>
        private void FinalResults(PowerFactorTestResults oTestResults, M4kTestData oTestData, M4kThermalData oThermalData, double dRequestedTestkV)
        {
            IntermediateResults(oTestResults, oTestData, oThermalData);
            // The single-channel overload also sets the second current, which IntermediateResults
            // leaves alone.
            oTestResults.MilliAmpsMeasured2 = oTestData.fAmpsMeasured2 * 1000.0f;
            // AdjustResults leaves watts as a magnitude with the sign in the power factor. A
            // negative power factor therefore turns positive watts negative again, so PF −0.3 with
            // 0.02 W reports −0.02 W. This changes the reading object itself.
            if (oTestData.fPowerFactor < 0.0f && oTestData.fWatts > 0.0f)
            {
                oTestData.fWatts = -oTestData.fWatts;
            }
            oTestResults.Watts = oTestData.fWatts;
            // Air temperature and humidity are set only when the thermal data reports the external
            // sensor as 1. Otherwise the result keeps its previous values.
            if (oThermalData.iExtSensorInserted == 1)
            {
                oTestResults.AirTemp = oThermalData.fExtTemperature;
                oTestResults.Humidity = oThermalData.fExtHumidity;
            }

            // FINAL or FAIL depends only on whether the measured kV lies inside
            // CheckVoltageLevel's window around the requested value.
            if (VoltageLevelOk(oTestData.fkVoltageMeasured1, (float)dRequestedTestkV))
            {
                oTestResults.Status = TEST_STATUS.FINAL;
                oTestResults.Message = EM4kMsg.PFtestDone;
            }
            else
            {
                oTestResults.Status = TEST_STATUS.FAIL;
                oTestResults.Message = EM4kMsg.PFvoltNotReached;

                s_oLog.Debug("TC - Voltage Not Achieved");
            }
        }

        /// <summary>
        /// Calculate final results.
        /// </summary>
        private void FinalResults(PowerFactorTestResults oTestResults, M4kTestData[] oTestData, M4kThermalData[] oThermalTestData, double dRequestedTestkV)
        {
            CombineResults(m_oInstrument.ConfigParams, oTestResults, oTestData, oThermalTestData);
            // SettlingTime takes the normal slot's count of averaged samples, cast to ushort.
            oTestResults.SettlingTime = (ushort)oTestData[0].iSamplesAveraged;

            // The check uses the combined kV from CombineResults rather than either phase alone.
            if (VoltageLevelOk((float)oTestResults.kVoltsMeasured1, (float)dRequestedTestkV))
            {
                oTestResults.Status = TEST_STATUS.FINAL;
                oTestResults.Message = EM4kMsg.PFtestDone;
            }
            else
            {
                oTestResults.Status = TEST_STATUS.FAIL;
                oTestResults.Message = EM4kMsg.PFvoltNotReached;

                s_oLog.Debug("Voltage Not Achieved");
            }
        }
        #endregion

        #region Test Control
        /// <summary>
        /// Start test.
        /// </summary>
        protected void StartTest()
        {
            // Sends the start command, then blocks the calling thread for 2 s before returning.
            s_oLog.Debug("Send Start message to instrument");
            StartTest oCmd = new StartTest();
            oCmd.Execute(m_oChannel);

            // Wait for the instrument to be ready the next instructions after starting
            System.Threading.Thread.Sleep(2000);
        }

        /// <summary>
        /// Tells the form that the test of the given row starts.
        /// </summary>
        protected void ReportTestStarting(int iTestParameterIdx)
        {
            // A new result object carries the TestStarting message and the parameter row index
            // through the message sequencer.
            c = new TapChangerTestResults();
            c.Status = TEST_STATUS.WARN;
            c.Message = EM4kMsg.TestStarting;
            c.TestParameterIdx = iTestParameterIdx;
            m_oMsgSeq.Message = c;
            m_oRunner.ReportProgress(0, m_oMsgSeq);
        }

        /// <summary>
        /// Stp test.
        /// </summary>
        protected void StopTest()
        {
            s_oLog.Debug("Stopping test");
            StopTest oCmd = new StopTest();
            oCmd.Execute(m_oChannel);
        }

        /// <summary>
        /// Stop test when it is canceled: flag the cancellation and throw CancelException.
        /// The function never returns and upper level test/exception handling routines catch the exception and handles it.
        /// </summary>
        protected void CancelTest()
        {
            // The worker arguments are marked cancelled before the throw, so the handler sees both
            // the flag and the CancelException.
            m_oWorkEventArgs.Cancel = true;
            throw new CancelException();
        }
        #endregion

        #region Watts Adjustment Routines
        /// <summary>
        /// Calculates watts adjustment based on the Obsaro factory calibration
        /// </summary>
        /// <param name="oTestSetup"></param>
        protected void CalcWattsAdjustment(PowerFactorTestParameters oTestSetup)
        {
            // Only FACTORY_AUTO and FULL_UST_CALIBRATION tests compute an adjustment. Other tests
            // keep whatever m_fWattsAdjustment already holds, including a value from an earlier
            // test.
            if ((oTestSetup.TestType == ETest.FACTORY_AUTO) ||
                (oTestSetup.TestType == ETest.FULL_UST_CALIBRATION))
            {
                CalcWattsAdjustment(oTestSetup.CircuitDescription, (float)oTestSetup.RequestedTestkV);
            }

            return;
        }

        /// <summary>
        /// Calculates watts adjustment based on the Obsaro factory calibration
        /// </summary>
        protected void CalcWattsAdjustment(ECircuitDescription eCircDesc, float fKVolts)
        {
            // Reads two shorts, logged as calibration revision and status word. The adjustment is
            // available only when the revision is at least 1011 and bit 11 (mask 2048) of the
            // status word is set.
            var oGetCalRev = new ReadShort(0, 0, 164);
            oGetCalRev.Execute(m_oChannel);
            var iExtraCalRev = (short)oGetCalRev.iValue;

            var oGetWordStatus = new ReadShort(0, 0, 173);
            oGetWordStatus.Execute(m_oChannel);
            var iSecondaryCalWord = oGetWordStatus.iValue;
            int bit = 1;
            var iAdjustmentAvailable = iSecondaryCalWord & (bit << 11);

            var sl = string.Format("WattsAdjust;  Field cal rev: {0}, Cal status word: {1}", iExtraCalRev, iSecondaryCalWord);
            s_oLog.Debug(sl);

            // Returning early here, or at the circuit check below, leaves m_fWattsAdjustment
            // unchanged rather than zeroing it.
            if ((iExtraCalRev < 1011) || (iAdjustmentAvailable == 0)) // not available
            {
                return;
            }

            // Only circuit descriptions ordered at or before CIRC_GAR_B get the adjustment. This
            // depends on the enum order of ECircuitDescription.
            if (eCircDesc > ECircuitDescription.CIRC_GAR_B)
            {
                return;
            }

            var oGetAdjust = new ReadFloat(0, 0, 232);
            oGetAdjust.Execute(m_oChannel);
            var fCoeff = oGetAdjust.fValue;

            // The instrument coefficient is scaled by the square of kV/10. At 10 kV the adjustment
            // equals the coefficient, at 5 kV it is a quarter, and at 20 kV it is four times.
            var fVolts = fKVolts / 10.0f;
            var fVarh = fVolts * fVolts;
            m_fWattsAdjustment = fVarh * fCoeff;
            s_oLog.Debug(string.Format("Watts Adjustment: {0}", m_fWattsAdjustment));
        }

        /// <summary>
        /// Updates results to take into account factory adjustments and use correct floating point layout
        /// </summary>
        protected virtual void AdjustResults(M4RequestResults rr, bool bAdjustWatts, bool bDisplayTo10KV)
        {
            // A zero meter voltage is treated as no output. The reading's voltage, current, power,
            // power factor, impedance and peak values and the input current are cleared, while
            // fkVoltageForMeters, the other currents and the other thermal values stay as read.
            if (rr.m_oTestData.fkVoltageForMeters == 0.0f)
            {
                s_oLog.Debug("AdjustResults:  KVoltMeas = 0");
                rr.m_oTestData.fkVoltageMeasured1 = 0.0f;
                rr.m_oTestData.fAmpsMeasured1 = 0.0f;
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

            // Watts take the power factor's sign, the offset is subtracted, and the power factor
            // is recomputed. For example, 0.5 W at negative PF with a 0.1 W offset gives −0.6 W.
            // At 10 kV and 3 mA the PF becomes 100 × −0.6 / 30 = −2.0, and the watts are stored as
            // 0.6.
            if (bAdjustWatts)
            {
                s_oLog.Debug($"AdjustResults:  Watts Adjustment = {m_fWattsAdjustment}");

                var fRawWatts = rr.m_oTestData.fWatts;
                if (rr.m_oTestData.fPowerFactor < 0.0f)
                    fRawWatts *= -1.0f;

                fRawWatts -= m_fWattsAdjustment;
                rr.m_oTestData.fWatts = fRawWatts;
                // With zero voltage or current, the power factor is pinned to ±99.99 by the sign
                // of the corrected watts. A reading cleared above ends at +99.99 when the offset
                // is zero or negative. With no offset and nonzero inputs, the instrument's power
                // factor is kept.
                if ((rr.m_oTestData.fkVoltageMeasured1 == 0.0f) || (rr.m_oTestData.fAmpsMeasured1 == 0.0f))
                {
                    if (fRawWatts >= 0.0f)
                        rr.m_oTestData.fPowerFactor = 99.99f;
                    else
                        rr.m_oTestData.fPowerFactor = -99.99f;
                }
                else if (m_fWattsAdjustment != 0.0f)
                    rr.m_oTestData.fPowerFactor = 100.0f * (fRawWatts / (rr.m_oTestData.fkVoltageMeasured1 * 1000.0f * rr.m_oTestData.fAmpsMeasured1));

                // Watts leave as a magnitude. FinalResults and CombineResults put the sign back
                // from the power factor.
                if (rr.m_oTestData.fWatts < 0.0f)
                    rr.m_oTestData.fWatts *= -1.0f;
            }

            /* Low limits (based on EDP) */
            s_oLog.Debug("AdjustResults: Amps, Watts, PF  low limits");
            // Currents below 0.1 microamps and powers below 10 microwatts in magnitude are set to
            // zero.
            float fAbsAmps = rr.m_oTestData.fAmpsMeasured1;
            if (fAbsAmps < 0.0f)
                fAbsAmps *= -1.0f;
            if (fAbsAmps < 0.1e-6f)
                rr.m_oTestData.fAmpsMeasured1 = 0.0f;

            float fAbsWatts = rr.m_oTestData.fWatts;
            if (fAbsWatts < 0.0f)
                fAbsWatts *= -1.0f;
            if (fAbsWatts < 0.1e-4f)
                rr.m_oTestData.fWatts = 0.0f;

            /* Display 10 kV conversion */
            if (bDisplayTo10KV)
            {
                // The 10 kV display scales current linearly and watts by the square of 10 over the
                // measured kV. A 5 kV reading of 2 mA and 0.1 W becomes 4 mA and 0.4 W. The
                // voltage itself is unchanged, and zero voltage skips the scaling.
                fAbsAmps = rr.m_oTestData.fAmpsMeasured1;
                fAbsWatts = rr.m_oTestData.fWatts;
                if (rr.m_oTestData.fkVoltageMeasured1 != 0.0f)
                {
                    var fFactor = 10.0f / rr.m_oTestData.fkVoltageMeasured1;
                    rr.m_oTestData.fAmpsMeasured1 = fFactor * fAbsAmps;
                    rr.m_oTestData.fWatts = fFactor * fFactor * fAbsWatts;
                }
            }
        }

        /// <summary>
        /// Combine results.
        /// </summary>
        protected void CombineResults(ConfigurationParameters oConfig, PowerFactorTestResults oTestResults, M4kTestData[] oTestData, M4kThermalData[] oThermalTestData)
        {
            s_oLog.Debug("CombineResults");

            // Each quantity is merged from the two slots by CalcResult. The merged current is also
            // copied to the meter and second-current fields.
            oTestResults.MilliAmpsMeasured1 = 1000.0f * CalcResult(oTestData[0].fAmpsMeasured1, oTestData[1].fAmpsMeasured1);
            oTestResults.MilliAmpsForMeters = oTestResults.MilliAmpsMeasured2 = oTestResults.MilliAmpsMeasured1;
            oTestResults.InputMilliAmps = 1000.0f * CalcResult(oThermalTestData[0].fAmpInputCurrent, oThermalTestData[1].fAmpInputCurrent);
            oTestResults.OutputMilliAmps = 1000.0f * CalcResult(oThermalTestData[0].fXfmrCurrent, oThermalTestData[1].fXfmrCurrent);

            // Watts signs are restored from each slot's power factor before merging, which changes
            // the slot readings themselves.
            if (oTestData[0].fPowerFactor < 0.0f && oTestData[0].fWatts > 0.0f)
            {
                oTestData[0].fWatts = -oTestData[0].fWatts;
            }
            if (oTestData[1].fPowerFactor < 0.0f && oTestData[1].fWatts > 0.0f)
            {
                oTestData[1].fWatts = -oTestData[1].fWatts;
            }
            oTestResults.Watts = CalcResult(oTestData[0].fWatts, oTestData[1].fWatts);

            oTestResults.kVoltsMeasured1 = CalcResult(oTestData[0].fkVoltageMeasured1, oTestData[1].fkVoltageMeasured1);
            oTestResults.kVoltsForMeters = CalcResult(oTestData[0].fkVoltageForMeters, oTestData[1].fkVoltageForMeters);
            oTestResults.PowerFactor = CalcResult(oTestData[0].fPowerFactor, oTestData[1].fPowerFactor);
            oTestResults.Capacitance = oConfig.CapacitanceModel == ECalculation.SERIES_MODEL
                ? CalcResult(oTestData[0].fSeriesCap, oTestData[1].fSeriesCap)
                : CalcResult(oTestData[0].fParallelCap, oTestData[1].fParallelCap);
            oTestResults.Inductance = oConfig.InductanceModel == ECalculation.SERIES_MODEL
                ? CalcResult(oTestData[0].fSeriesInd, oTestData[1].fSeriesInd)
                : CalcResult(oTestData[0].fParallelInd, oTestData[1].fParallelInd);

            // Ambient values come from slot 1 only. That slot holds the normal reading when no
            // reversal was done.
            if (oThermalTestData[1].iExtSensorInserted == 1)
            {
                oTestResults.AirTemp = oThermalTestData[1].fExtTemperature;
                oTestResults.Humidity = oThermalTestData[1].fExtHumidity;
            }
        }
        #endregion

        #region Shunt Test
        /// <summary>
        /// Set shunt scale.
        /// </summary>
        /// <param name="fCurrentAtten">The shunt current attenuation.</param>
        protected void SetIChannelScale(float fCurrentAtten)
        {
            s_oLog.Info("Setting IChannel Scale");

            // fVoltsError stays 0, so the phase coefficients go back unchanged while only the
            // gains are scaled by the attenuation.
            float fVoltsError = 0.0f;
            var aGain = new float[10];
            var aPhase = new float[10];

            // On real hardware the status short at address 0 must equal the expected value, or the
            // change is refused with IChannelException. A simulated channel continues regardless.
            ReadShort oGetStatus = new ReadShort(0, 0, 0);
            oGetStatus.Execute(m_oChannel);
            if (oGetStatus.iValue != 23055)
            {
                if (!m_oChannel.IsSimulated())
                {
                    throw new IChannelException(EM4kMsg.LRsetCurrentError);
                }
            }

            // Ten gain floats are read at 88, 92, … 124 and ten phase floats at 90, 94, … 126. The
            // originals are kept for ResetIChannelScale.
            for (int i = 0; i < 10; ++i)
            {
                var iOffset = 88 + i * 4;
                var oValue = new ReadFloat(0, 0, (short)iOffset);
                oValue.Execute(m_oChannel);
                m_fGainCoeffs[i] = oValue.fValue;
                aGain[i] = oValue.fValue * fCurrentAtten;
            }

            for (int i = 0; i < 10; ++i)
            {
                var iOffset = 90 + i * 4;
                var oValue = new ReadFloat(0, 0, (short)iOffset);
                oValue.Execute(m_oChannel);
                m_fPhaseCoeffs[i] = oValue.fValue;
                aPhase[i] = oValue.fValue + fVoltsError;
            }

            // The scaled gains and phases are written with UpdateSysCal, then EnableSysCal(0, 0)
            // is sent, and m_bSetIChannel records the change.
            UpdateSysCal updateSysValue = new UpdateSysCal(1, 1.0f, aGain, aPhase);
            updateSysValue.Execute(m_oChannel);

            var oSysCal = new EnableSysCal(0, 0);
            oSysCal.Execute(m_oChannel);

            m_bSetIChannel = true;
        }

        /// <summary>
        /// Reset shunt scale.
        /// </summary>
        protected void ResetIChannelScale()
        {
            s_oLog.Info("Resetting IChannel Scale");

            // This is the same status check as in SetIChannelScale, with the reset error message.
            ReadShort oGetStatus = new ReadShort(0, 0, 0);
            oGetStatus.Execute(m_oChannel);
            if (oGetStatus.iValue != 23055)
            {
                if (!m_oChannel.IsSimulated())
                {
                    throw new IChannelException(EM4kMsg.LRresetCurrentError);
                }
            }

            // Writes back the coefficients saved by SetIChannelScale, so that call must come
            // first; until then the arrays hold only their initial zeros. EnableSysCal(0, 1)
            // follows.
            UpdateSysCal updateSysVal = new UpdateSysCal(1, 1.0f, m_fGainCoeffs, m_fPhaseCoeffs);
            updateSysVal.Execute(m_oChannel);

            var oSysCal = new EnableSysCal(0, 1);
            oSysCal.Execute(m_oChannel);

            m_bSetIChannel = false;
        }
        #endregion

        #region Common Code
        /// <summary>
        /// Check voltage level.
        /// </summary>
        protected bool CheckVoltageLevel(float fKVolts, float fMaxVal)
        {
            // error less than 5% is OK
            const float fErrorPCThigh = 1.05f;
            const float fErrorPCTlow = 0.95f;

            // if max value greater than 0.1, then error should be at most 1%
            var fPCThigh = fMaxVal * fErrorPCThigh;
            var fPCTlow = fMaxVal * fErrorPCTlow;
            if (fMaxVal > 0.1f)
            {
                fPCThigh = fMaxVal * 1.01f;
                fPCTlow = fMaxVal * 0.99f;
            }

            // Bounds are inclusive: a 10 kV target passes 9.9 through 10.1, and a 0.1 kV target
            // passes 0.095 through 0.105. A zero target passes only exactly zero, and a negative
            // target puts low above high, so nothing passes.
            var bOk = false;
            if (fKVolts >= fPCTlow && fKVolts <= fPCThigh)
            {
                bOk = true;
            }

            s_oLog.Debug($"CheckVoltageLevel({bOk}):  Measured:{fKVolts} Target:{fMaxVal}, High:{fPCThigh}, Low{fPCTlow}");
            return bOk;
        }

        /// <summary>
        /// Calculate M4100 power factor.
        /// </summary>
        protected float CalculateM4100PowerFactor(float fWatts, float fAmperes)
        {
            // Returns watts × 10 / milliamps, which equals 100 × W / (10 kV × A), the percentage
            // power factor referred to 10 kV. For example, 0.2 W at 2 mA gives 1.0. Zero or
            // negative current returns 0.
            float fPF = 0;

            // convert amperes to mamperes
            var fMamperes = fAmperes * 1000.0f;
            
            if (fMamperes > 0)
            {
                fPF = fWatts * 10.0f / fMamperes;
            }

            return fPF;
        }
        #endregion

        #region Constructor and Fields
        /// <summary>
        /// Set only by SendRuntimeParms, within 1..255, and copied into every reading request. It
        /// is 0 before the first voltage command.
        /// </summary>
        private ushort m_iSamplesToAvg;
        /// <summary>
        /// Counts voltage-correction attempts in the waiting states. It is reset by the ramping
        /// states and at the start of the manual tests.
        /// </summary>
        private int m_iVoltLevelTry;
        /// <summary>
        /// Commanded test voltage in kV, shared by all the loops and carried over between tests.
        /// </summary>
        protected float m_fKVolt;
        /// <summary>
        /// Last non-negative kV given to SendRuntimeParms, resent whenever a negative kV is passed.
        /// </summary>
        private float m_fLastKVolt;
        /// <summary>
        /// Supplies configuration, operator flags and InstrumentLock to every test method.
        /// </summary>
        protected M4100Instrument m_oInstrument;
        /// <summary>
        /// Watts offset computed by CalcWattsAdjustment and subtracted in AdjustResults. It stays 0
        /// until an adjustment is first computed.
        /// </summary>
        protected float m_fWattsAdjustment;

        /// <summary>
        /// Reused for every progress report, so a field not refreshed on a pass keeps its earlier
        /// value.
        /// </summary>
        protected TapChangerTestResults b = new TapChangerTestResults();
        /// <summary>
        /// Replaced with a new object for each operator message before being handed to m_oMsgSeq.
        /// </summary>
        protected TapChangerTestResults c = new TapChangerTestResults();

        /// <summary>
        /// Its Message is replaced before each ReportProgress call that sends it.
        /// </summary>
        protected MessageSequencer m_oMsgSeq = new MessageSequencer();

        protected M4100TestBase()
        {
        }

        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M4100TestBase));

        /// <summary>
        /// Ten coefficients each, filled by SetIChannelScale and written back by
        /// ResetIChannelScale.
        /// </summary>
        protected float[] m_fGainCoeffs = new float[10];
        protected float[] m_fPhaseCoeffs = new float[10];
        #endregion

        #region Test State Enums
        /// <summary>
        /// States of InterferenceSuppressionRampTest. The reverse states are entered only when
        /// PerformReversal is set.
        /// </summary>
        private enum PFTestState
        {
            NormalRamping,
            NormalSettling,
            NormalWaitingForSampleDuration,
            ReverseRamping,
            ReverseSettling,
            ReverseWaitingForSampleDuration
        }

        /// <summary>
        /// States of NormalRampTest, which can fall back from waiting to Settling.
        /// </summary>
        private enum TCTestState
        {
            Ramping,
            Settling,
            WaitingForSampleDuration
        }

        /// <summary>
        /// States of ManualNormalRampTest. TakeMeasurement waits for the operator's stop.
        /// </summary>
        private enum ManualNormalTestState
        {
            VoltageAdjust,
            Settling,
            WaitingForSampleDuration,
            TakeMeasurement
        }

        /// <summary>
        /// States of ManualInterferenceSuppressionRampTest. TakeMeasurement waits for a measure
        /// request or a stop.
        /// </summary>
        private enum PFManTestState
        {
            VoltageAdjust,
            Settling,
            WaitingForSampleDuration,
            TakeMeasurement
        }
        #endregion

        #region Polarity Test

        #region Polarity Test Variables

        /// <summary>
        /// True between SetIChannelScale and ResetIChannelScale.
        /// </summary>
        protected bool m_bSetIChannel = false;
        #endregion
        #endregion // Polarity

    }
}
