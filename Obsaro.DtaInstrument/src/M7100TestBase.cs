/*
 * Runs M7-series measurements over m_oChannel as polled state machines. Each pass executes an
 * M7RequestResults, passes it through AdjustResults unless the data is ranging, and publishes it
 * through the shared field d. The state then waits for ranging and ramping to clear, then for a
 * sample count or a timer, then checks the voltage and stores the reading. Automatic ramps end on
 * success or a give-up timer; manual ones read step, stop and measure requests from m_oInstrument
 * under InstrumentLock. Two-phase runs fill normal and reverse slots that CombineResults merges.
 * Lower helpers build runtime updates and the lead, source and enforcement bit masks.
 */
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument.LocalizedStrings;
using log4net;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Contains common code for doing M7 tests (such as DF/PF).
    /// </summary>
    public abstract class M7100TestBase : MInstrumentTestBase
    {
        #region Fields
        /// <summary>
        /// One logger shared by all instances. The Debug calls below log each loop pass and state
        /// transition; Info is used only for the front panel message in
        /// UpdateInstrumentFrontPanelDisplay.
        /// </summary>
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7100TestBase));

        /// <summary>
        /// Off-frequency pair read by InterferenceSuppressionFrequency when the base is FREQ_60HZ
        /// and the configured range is not FREQ_10PCT. The entry is picked by (int)ePhase, so the
        /// array must hold one value per phase value in use, two here, sitting 3 Hz either side of
        /// 60.
        /// </summary>
        private float[] s_fOffFreq60 = new float[] { 63.0f, 57.0f };
        /// <summary>
        /// 50 Hz off-frequency pair, 2.5 Hz either side of 50. It is used for any base frequency
        /// other than FREQ_60HZ when the range is not FREQ_10PCT.
        /// </summary>
        private float[] s_fOffFreq50 = new float[] { 52.5f, 47.5f };

        //M7100 wide frequency settings
        private float[] s_fWideFreq60 = new float[] { 66.0f, 54.0f };
        /// <summary>
        /// Wide pair for a base other than FREQ_60HZ with the FREQ_10PCT range: 55 and 45 are 50
        /// plus and minus 10 percent, just as the 60 Hz wide pair above is 66 and 54.
        /// </summary>
        private float[] s_fWideFreq50 = new float[] { 55.0f, 45.0f };

        /// <summary>
        /// Running voltage in kV for both manual tests. Each accepted operator step adds to it, it
        /// is clamped to 0 through the requested kV, and it is sent as the runtime update voltage.
        /// Neither manual method resets it on entry, so it starts from whatever value it already
        /// holds.
        /// </summary>
        public float m_fKVolt;
        /// <summary>
        /// Last non-negative kV given to the SetupRuntimeParms overload that takes fKVolts. A
        /// negative fKVolts resends this value, which is how the manual interference test keeps the
        /// operator's voltage when it switches phase.
        /// </summary>
        private float m_fLastKVolt;

        /// <summary>
        /// M7 series instrument object.
        /// </summary>
        protected M7x00Instrument m_oInstrument;

        /// <summary>
        /// This is the message queue for sending user messages back during the test.
        /// </summary>
        protected MessageSequencer m_oMsgSeq = new MessageSequencer();

        /// <summary>
        /// Progress object refilled on every loop pass by IntermediateResults or by the manual
        /// loops, then reported through m_oRunner.ReportProgress. The same instance is sent each
        /// time, with its Status set to INTERMEDIATE or RANGING just before reporting.
        /// </summary>
        protected TapChangerTestResults d = new TapChangerTestResults();
        /// <summary>
        /// Operator message holder. The loops replace it with a new object, set Status WARN and a
        /// Message, assign it to m_oMsgSeq.Message and report m_oMsgSeq, so messages travel
        /// separately from the measurement progress in d.
        /// </summary>
        protected TapChangerTestResults f = new TapChangerTestResults();

        /// <summary>
        /// Progress message and intermediate results of the row being tested.
        /// </summary>
        protected TapChangerTestResults oMessageResults;
        protected TapChangerTestResults oResults = new TapChangerTestResults();

        #endregion

        #region Private Collections and Enum
        /// <summary>
        /// States of NormalTestState are taken strictly in order. The loop waits for ranging,
        /// ramping and out-of-zone to clear, then for the sample count to grow by the settling
        /// time, then accepts a reading once the voltage passes VoltageLevelOk.
        /// </summary>
        private enum NormalTestState
        {
            Settling,
            /// <summary>
            /// Entered when all three data-state flags are false. It holds until iSamplesAveraged
            /// reaches the target fixed on entry.
            /// </summary>
            WaitingForSampleDuration,
            TakeMeasurement
        }

        /// <summary>
        /// Automatic two-phase states for InterferenceSuppressionRampTest. The three Normal states
        /// repeat as Reverse states after the normal reading is saved, and the Reverse states are
        /// reached only when PerformReversal is set.
        /// </summary>
        private enum IntSuppressTestState
        {
            NormalSettling,
            NormalWaitingForSampleDuration,
            NormalTakeMeasurement,
            ReverseSettling,
            ReverseWaitingForSampleDuration,
            ReverseTakeMeasurement
        }

        /// <summary>
        /// States of ManualNormalRampTest. Unlike the automatic ramp, an operator voltage step
        /// sends the loop back to VoltageAdjust from any state. TakeMeasurement is left only by
        /// such a step or by the stop button.
        /// </summary>
        private enum ManualNormalTestState
        {
            /// <summary>
            /// Entry state. The loop stays here while the running voltage is 0, so nothing settles
            /// until the operator raises it.
            /// </summary>
            VoltageAdjust,
            Settling,
            WaitingForSampleDuration,
            TakeMeasurement,
        }
        /// <summary>
        /// States of ManualInterferenceSuppressionRampTest, with the same shape as the manual
        /// normal states. Here TakeMeasurement waits for a PerformMeasurement request, stores the
        /// reading for the current phase, flips the phase and returns to Settling.
        /// </summary>
        private enum ManualIntSuppressTestState
        {
            VoltageAdjust,
            Settling,
            WaitingForSampleDuration,
            TakeMeasurement,
        }
        #endregion Private Collections and Enum

        #region Protected Methods
        /// <summary>
        /// Called by tc test command to base.
        /// </summary>
        /// <param name="oTestParam">Test parameter object for current measurement.</param>
        /// <param name="oTestResults">Test results object for current measurement.</param>
        protected void NormalRampTest(TapChangerTestParameters oTestParam,
                                      TapChangerTestResults oTestResults)
        {
            // Each call starts from Settling, whatever state an earlier call ended in.
            M7100TestBase.NormalTestState eM4kState = NormalTestState.Settling;
            bool bFinished = false;
            // Truncated to int and reused twice: as the samples-to-average request and as the
            // extra sample count awaited in WaitingForSampleDuration. Any fraction in the setting
            // is dropped.
            int iSettlingTimer = (int)m_oInstrument.ConfigParams.SettlingTime;
            // The give-up time covers the settling time plus 20 s.
            int iGiveUpTimer = 20 + iSettlingTimer;
            // UNDEFINED survives only if an exception, such as the one CancelTest throws, leaves
            // the method first. Otherwise FinalResults overwrites it with FINAL or FAIL.
            oTestResults.Status = TEST_STATUS.UNDEFINED;
            // Stays null until the first pass assigns it. The loop body always runs at least once
            // and assigns both readings before any state reads them, so FinalResults only ever
            // sees a real reading.
            M4kTestData testData = null;
            M4kThermalData ThermalData = null;
            // Constructed with the give-up seconds times 1000; for example, 10 s of settling gives
            // 30000. It is restarted only when Settling completes and stopped once a reading
            // passes the voltage check.
            MTimer tmrTimeOut = new MTimer(iGiveUpTimer * 1000); //number of seconds waiting for settling


            s_oLog.Debug(string.Format("Starting TC Ramp Test, Settling Timer: {0} sec  Giveup Timer: {1} sec", iSettlingTimer, iGiveUpTimer));

            // On a simulated channel, the current simulator (when there is one) is restarted
            // before the first request of the ramp.
            if (m_oChannel.IsSimulated())
            {
                if (((MChannelBase)m_oChannel).CurrentSimulator != null)
                    ((MChannelBase)m_oChannel).CurrentSimulator.Restart();
            }

            // Absolute sample count to wait for. On leaving Settling it is set to the count
            // reported at that moment plus the settling time.
            int iTargetSampleDurationSeconds = 0;
            while (!bFinished)
            {
                // Checked before every request. CancelTest throws, so a pending cancellation
                // leaves the loop with no final results written.
                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }

                // A new request object is built per pass for the parameter's test type; after
                // Execute, its m_oTestData and m_oThermalData carry this pass's readings.
                M7RequestResults oReqResults = new M7RequestResults(oTestParam.TestType);
                if (m_oChannel.IsSimulated())
                {
                    // Only a simulated channel receives the requested kV with each request.
                    oReqResults.m_fKVoltRequested = (float)oTestParam.RequestedTestkV;  //For simulated instrument
                }

                // Samples-to-average is the settling time narrowed to short. The filter follows
                // UseResonatorFilter through the overridable SetFilterType.
                oReqResults.m_iSamplesToAvg = (short)iSettlingTimer;
                oReqResults.m_eFilterTypeOut = SetFilterType(oTestParam.UseResonatorFilter);
                oReqResults.Execute(m_oChannel);

                DATA_STATE eDataState = oReqResults.m_oTestData.eDataState;
                testData = oReqResults.m_oTestData;
                ThermalData = oReqResults.m_oThermalData;

                // Each flag is true while CheckM7DataState reports Ranging, Ramping or
                // OutsideTargetZone respectively, despite the word Complete in two of the names.
                // Settling advances only once all three are false.
                bool bRangingComplete = oReqResults.CheckM7DataState(DATA_STATE.Ranging);
                bool bRampingComplete = oReqResults.CheckM7DataState(DATA_STATE.Ramping);

                bool bOutsideTargetZone = oReqResults.CheckM7DataState(DATA_STATE.OutsideTargetZone);

                // While ranging, the raw values are kept. Otherwise AdjustResults zeroes them when
                // the meter voltage is 0, and when ReferenceTo10kV is set it scales amps and watts
                // to 10 kV before they are reported.
                if (!bRangingComplete)
                { 
                    AdjustResults(oReqResults, oTestParam.ReferenceTo10kV);
                }
               
                // IntermediateResults refills d and marks it INTERMEDIATE, so the RANGING override
                // below must come after this call or it would be overwritten.
                IntermediateResults(testData, ThermalData);

                //this is a special rule for TC test,
                //tell the ObsaroLab.TapChanger test to extending the timeout timer when RANGING DATA shows up
                if (bRangingComplete)
                    d.Status = TEST_STATUS.RANGING;
              
                // Sent on every pass in every state, so the caller sees live values throughout
                // settling and the sample wait.
                m_oRunner.ReportProgress(0, d);


                s_oLog.Debug(string.Format("TC - Measurement Status: {0}{1}{2}", bRangingComplete ? "Ranging, " : "",
                                                                          bRampingComplete ? "Ramping, " : "",
                                                                          bOutsideTargetZone ? "OutsideTargetZone, " : ""));
                // Only one state step runs per pass. Each transition therefore waits at least one
                // more request round trip before the next state acts on fresh data.
                switch (eM4kState)
                {
                    case M7100TestBase.NormalTestState.Settling:
                        //Wait until ranging and ramping complete, then start timer
                        s_oLog.Debug("TC - Voltage Ranging or Ramping");
                        if (!(bRangingComplete || bRampingComplete || bOutsideTargetZone))
                        {
                            //both complete
                            tmrTimeOut.RestartTimeOutTimer();
                            s_oLog.Debug("TC - GiveUp Timer Started");
                            eM4kState = NormalTestState.WaitingForSampleDuration;
                            // Example: if the instrument reports 4 samples averaged when the flags
                            // clear and the settling time is 10, the wait ends once it reports 14
                            // or more.
                            iTargetSampleDurationSeconds = testData.iSamplesAveraged + iSettlingTimer;
                        }
                        break;
                    case M7100TestBase.NormalTestState.WaitingForSampleDuration:
                        //Wait until settling time for measurement has elapsed
                        s_oLog.Debug(string.Format("TC - Waiting for user specified sampling duration, {0} seconds.  Sample Duration Target: {1}, ValueNow:{2}", iSettlingTimer, iTargetSampleDurationSeconds, testData.iSamplesAveraged));

                        // The comparison is against the absolute target, so a count that jumps
                        // past it still ends the wait.
                        if (testData.iSamplesAveraged >= iTargetSampleDurationSeconds)
                        {
                            eM4kState = NormalTestState.TakeMeasurement;
                        }
                        break;

                    case M7100TestBase.NormalTestState.TakeMeasurement:
                        s_oLog.Debug("TC - Taking Measurement");
                        // A reading outside the ±5% window leaves the state unchanged, so the next
                        // pass re-reads and re-checks until the give-up timer ends the loop. A
                        // simulated channel always passes.
                        if (VoltageLevelOk(testData.fkVoltageMeasured1, (float)oTestParam.RequestedTestkV))
                        {
                            tmrTimeOut.StopTimeOutTimer();
                            // Stores this reading as the normal-phase entry of
                            // oTestResults.Test_IwcData, using the configured capacitance model.
                            SaveIWCResults(EPowerFactorTestPhase.NR_NORMAL, oTestResults.Test_IwcData, testData, m_oInstrument.ConfigParams.CapacitanceModel);
                            s_oLog.Debug("TC - Success");
                            bFinished = true;
                        }
                        break;
                }
                // Checked after the state step in every state. Once the give-up time passes, the
                // loop ends with whatever testData holds, and FinalResults reports FAIL unless
                // that reading meets the voltage check.
                if (tmrTimeOut.TimeOut)
                {
                    bFinished = true;
                }
            }

            // Passes the requested kV, so the final check compares the last reading with the
            // request.
            FinalResults(oTestResults, testData, ThermalData, oTestParam.RequestedTestkV);

        }

        /// <summary>
        /// Operator-driven single-phase test. The loop polls the front panel step and stop flags,
        /// applies steps to m_fKVolt within 0 through RequestedTestkV, and sends each new voltage
        /// as a runtime update. It then waits for ranging and ramping to clear and for the settling
        /// timer, and prompts the operator. Stop pressed in TakeMeasurement takes and saves one
        /// last reading; stop in any other state cancels the test by exception.
        /// </summary>
        protected void ManualNormalRampTest(PowerFactorTestParameters oTestParam,
                                      PowerFactorTestResults oTestResults)
        {
            m_oInstrument.SuppressReverseButton = true;//this is to hide the REVERSE button, it is not necessary for PF test, but it is for DF test.
            // Created empty so FinalResults has objects to read. Only the final reading taken in
            // TakeMeasurement replaces them.
            M4kTestData testData = new M4kTestData();
            M4kThermalData ThermalData = new M4kThermalData();
            string strPhaseName = string.Empty;
            // Starts at 0. With m_fKVolt also 0, no update is sent until a positive step arrives;
            // a non-zero m_fKVolt already held is sent on the first pass.
            float fKVoltLastAdjust = 0f;
            bool bFinished = false;
            ManualNormalTestState eM4kState = ManualNormalTestState.VoltageAdjust;

            float fTargetKVolts = (float)oTestParam.RequestedTestkV;
            // Both start true so Settling cannot pass before a real reading at the bottom of the
            // loop has cleared them.
            bool bRanging = true;
            bool bSettling = true;

            M7RequestResults rr = new M7RequestResults(oTestParam.TestType);
            // Here the timer measures the settling wait itself (SettlingTime times 1000), not a
            // give-up time. It is restarted each time Settling completes.
            MTimer tmrTimeOut = new MTimer((int)(m_oInstrument.ConfigParams.SettlingTime * 1000)); //number of seconds waiting for settling

            while (!bFinished)
            {
                strPhaseName = "NR_Normal";

                //Front panel OOVS_Stop button pressed?
                if (m_oInstrument.StopManualVoltageTest)
                {
                    // Stop in any state other than TakeMeasurement cancels by exception. In
                    // TakeMeasurement it sets bFinished, so the switch below takes and saves the
                    // final reading.
                    if (eM4kState != ManualNormalTestState.TakeMeasurement)
                    {
                        CancelTest();
                    }
                    else //if TakeMeasurement has requested, it means the custom test has requested a measurement and it is pending without further measurement in the while loop
                    {
                        bFinished = true;
                    }
                }

                if (m_oChannel.IsSimulated())
                {
                    //Slow down loop if simulating
                    System.Threading.Thread.Sleep(200);
                }

                s_oLog.Debug(string.Format("TestData.KVolts: {0}", testData.fkVoltageMeasured1));

                //Check for KVolt adjust by operator
                float fKVoltAdjust = 0f;
                // The step is read and reset under InstrumentLock, so a step written by another
                // thread between the read and the reset is not lost. ManualVoltageStep is divided
                // by 1000; for example, 500 becomes 0.5 kV.
                lock (m_oInstrument.InstrumentLock)
                {
                    fKVoltAdjust = Convert.ToSingle(m_oInstrument.ManualVoltageStep) / 1000f;
                    m_oInstrument.ManualVoltageStep = 0;
                }

                if (fKVoltAdjust != 0f)
                {
                    s_oLog.Debug("Instrument Code: voltage adjust received");
                    //Only adjust if the voltage can still move in the requested direction
                    if ((fKVoltAdjust > 0) && (m_fKVolt < fTargetKVolts) ||
                        (fKVoltAdjust < 0) && (m_fKVolt > 0.0f))
                    {
                        // A step is honoured only if the voltage can still move that way. With a
                        // 10 kV target, +0.5 at 10 kV or -0.5 at 0 kV is dropped to 0, and the
                        // current state is kept.
                        eM4kState = ManualNormalTestState.VoltageAdjust;
                    }
                    else
                    {
                        fKVoltAdjust = 0f;
                    }
                }
               
                switch (eM4kState)
                {
                    case ManualNormalTestState.VoltageAdjust:
                        s_oLog.Debug(strPhaseName + ": voltage adjusted");
                        // Example: with a 10 kV target, running 9.8 kV plus a +0.5 step gives
                        // 10.3, clamped to 10. A -0.5 step from 0.2 gives -0.3, clamped to 0.
                        m_fKVolt += fKVoltAdjust;

                        //Check voltage limits
                        if (m_fKVolt < 0f)
                        {
                            m_fKVolt = 0f;
                        }
                        else if (m_fKVolt >= fTargetKVolts)
                        {
                            m_fKVolt = fTargetKVolts;
                        }

                        // Only a changed voltage is sent, so a step absorbed by clamping, or a
                        // repeat pass in this state, sends nothing and shows no new message.
                        if (m_fKVolt != fKVoltLastAdjust)
                        {
                            // Uses the fKVolts overload, which also records the value as
                            // m_fLastKVolt. The update is then sent with acknowledge-in-progress
                            // waiting.
                            M7UpdateTest ur = SetupRuntimeParms(m_fKVolt, oTestParam, EPowerFactorTestPhase.NR_NORMAL);
                            SendM7UpdateTestParametersMessage(ur, m_oRunner);
                            fKVoltLastAdjust = m_fKVolt;
                            f = new TapChangerTestResults();
                            f.Status = TEST_STATUS.WARN;
                            f.Message = EM4kMsg.ManualPFNormalRaiseVoltageFiltering;
                            m_oMsgSeq.Message = f;
                            m_oRunner.ReportProgress(0, m_oMsgSeq);
                        }
                        // At 0 kV the state stays VoltageAdjust; later passes add a zero step and
                        // send nothing until the operator raises the voltage.
                        if (m_fKVolt > 0)
                        {
                            eM4kState = ManualNormalTestState.Settling;
                        }
                        break;

                    case ManualNormalTestState.Settling:
                        s_oLog.Debug(string.Format("{0} : Voltage Ranging:{1} Settling:{2}", strPhaseName, bRanging ? "T" : "F", bSettling ? "T" : "F"));

                        // Needs a reading with neither flag set and a positive voltage. Restarting
                        // the timer here means every return to Settling starts the full settling
                        // wait over.
                        if (!(bRanging || bSettling) && (m_fKVolt > 0f))
                        {
                            eM4kState = ManualNormalTestState.WaitingForSampleDuration;
                            tmrTimeOut.RestartTimeOutTimer();
                        }
                        break;

                    case ManualNormalTestState.WaitingForSampleDuration:
                        s_oLog.Debug(string.Format("{0}:  voltage level check, get results", strPhaseName));
                        // Any new ranging or ramping reading drops back to Settling, which forces
                        // a fresh timer restart once the flags clear again.
                        if (bRanging || bSettling)//data is not ready, we need to wait
                        {
                            eM4kState = ManualNormalTestState.Settling;//exam the data state again
                        }
                        else if (tmrTimeOut.TimeOut)
                        {
                            // Once settled for the full time, the state moves to TakeMeasurement.
                            // The operator is told either that the maximum voltage is reached or
                            // to raise it, based on the ±5% check of the last reading (always
                            // passing when simulated).
                            eM4kState = ManualNormalTestState.TakeMeasurement;
                            if (!bFinished)
                            {
                                f = new TapChangerTestResults();
                                f.Status = TEST_STATUS.WARN;
                                if (VoltageLevelOk(rr.m_oTestData.fkVoltageMeasured1, fTargetKVolts))
                                {
                                    f.Message = EM4kMsg.ManualPFNormalMaxTestVoltage;
                                }
                                else
                                {
                                    f.Message = EM4kMsg.ManualPFNormalRaiseVoltage;
                                }
                            }
                            m_oMsgSeq.Message = f;
                            m_oRunner.ReportProgress(0, m_oMsgSeq);

                        }
                        break;

                    case ManualNormalTestState.TakeMeasurement:
                        s_oLog.Debug(strPhaseName + ":  take measurement");
                        // Only the stop button makes bFinished true here. The reading taken now,
                        // not the last progress reading, is the one saved and later passed to
                        // FinalResults.
                        if (bFinished)
                        {
                            rr = NormalGetResults(oTestParam, m_fKVolt);
                            testData = rr.m_oTestData;
                            ThermalData = rr.m_oThermalData;
                            SaveIWCResults(EPowerFactorTestPhase.NR_NORMAL, oTestResults.Test_IwcData, testData, m_oInstrument.ConfigParams.CapacitanceModel);
                        }
                        break;
                }

                // Skipped on the final pass, because the final reading has already been taken in
                // TakeMeasurement.
                if (!bFinished)
                {
                    // This reading drives the next pass. Its ranging and ramping flags feed
                    // Settling and WaitingForSampleDuration, and its values are published through
                    // d.
                    rr = NormalGetResults(oTestParam, m_fKVolt);

                    DATA_STATE eDataState = rr.m_oTestData.eDataState;
                    bRanging = rr.CheckM7DataState(DATA_STATE.Ranging);
                    // bSettling tracks the Ramping state.
                    bSettling = rr.CheckM7DataState(DATA_STATE.Ramping);

                    d.kVoltsMeasured1 = rr.m_oTestData.fkVoltageMeasured1;
                    d.kVoltsMeasured2 = rr.m_oTestData.fkVoltageMeasured2;
                    d.kVoltsForMeters = rr.m_oTestData.fkVoltageForMeters;
                    d.MilliAmpsMeasured1 = rr.m_oTestData.fAmpsMeasured1 * 1000f;
                    d.MilliAmpsMeasured2 = rr.m_oTestData.fAmpsMeasured2 * 1000f;
                    d.MilliAmpsForMeters = rr.m_oTestData.fAmpsForMeters * 1000f;
                    // Power factor, watts, capacitance and inductance are shown only for Valid
                    // data; other states show zeros, while voltages and currents still pass
                    // through.
                    if (rr.m_oTestData.eDataState == DATA_STATE.Valid)
                    {
                        d.PowerFactor = rr.m_oTestData.fPowerFactor;
                        d.Watts = rr.m_oTestData.fWatts;
                        // Capacitance and inductance each follow their own configured series or
                        // parallel model, independently of each other.
                        if (m_oInstrument.ConfigParams.CapacitanceModel == ECalculation.SERIES_MODEL)
                        {
                            d.Capacitance = rr.m_oTestData.fSeriesCap;
                        }
                        else
                        {
                            d.Capacitance = rr.m_oTestData.fParallelCap;
                        }
                        if (m_oInstrument.ConfigParams.InductanceModel == ECalculation.SERIES_MODEL)
                        {
                            d.Inductance = rr.m_oTestData.fSeriesInd;
                        }
                        else
                        {
                            d.Inductance = rr.m_oTestData.fParallelInd;
                        }
                    }
                    else
                    {
                        d.PowerFactor = 0;
                        d.Watts = 0;
                        d.Capacitance = 0;
                        d.Inductance = 0;
                    }
                    // Currents go from amps to milliamps. MaxPeakVoltage and MaxPeakCurrent take
                    // fOvertempVal and fCooldownTemp, the same mapping that IntermediateResults
                    // and FinalResults use.
                    d.InputMilliAmps = rr.m_oThermalData.fAmpInputCurrent * 1000f;
                    d.OutputMilliAmps = rr.m_oThermalData.fXfmrCurrent * 1000f;
                    d.MaxPeakVoltage = rr.m_oThermalData.fOvertempVal;
                    d.MaxPeakCurrent = rr.m_oThermalData.fCooldownTemp;

                    // Ranging data is reported as RANGING; everything else goes out as
                    // INTERMEDIATE.
                    if (bRanging)
                    {
                        d.Status = TEST_STATUS.RANGING;
                    }
                    else
                    {
                        d.Status = TEST_STATUS.INTERMEDIATE;
                    }
                    m_oRunner.ReportProgress(0, d);
                }
            }

            // Passes m_fKVolt rather than the requested kV, so the final check compares the
            // reading with the voltage the operator actually set.
            FinalResults(oTestResults, testData, ThermalData, m_fKVolt);
        }

        /// <summary>
        /// Performs a normal pf/df measurement.
        /// </summary>
        /// <param name="oTestParam">Test parameters from user.</param>
        /// <param name="fKVolts">Requested voltage for the simulated instrument.</param>
        /// <returns>One pf/df normal measurement results.</returns>
        private M7RequestResults NormalGetResults(PowerFactorTestParameters oTestParam, float fKVolts)
        {
            // Builds and executes one results request using the same samples-to-average and filter
            // rules as the automatic loop. It adjusts the results unless ranging and hands the
            // object to the caller as its latest reading.
            M7RequestResults oReqResults = new M7RequestResults(oTestParam.TestType);

            if (m_oChannel.IsSimulated())
            {
                oReqResults.m_fKVoltRequested = fKVolts;
            }
            oReqResults.m_iSamplesToAvg = (short)m_oInstrument.ConfigParams.SettlingTime;
            oReqResults.m_eFilterTypeOut = SetFilterType(oTestParam.UseResonatorFilter);
            oReqResults.Execute(m_oChannel);

            if (!oReqResults.CheckM7DataState(DATA_STATE.Ranging))
            {
                AdjustResults(oReqResults, oTestParam.ReferenceTo10kV);
            }
            return oReqResults;
        }

        /// <summary>
        /// Automatic two-phase run. The normal phase follows the same settle, sample-wait and
        /// voltage-check steps as NormalRampTest. If PerformReversal is set, it then shows an
        /// operator message, switches the instrument to the reverse phase and repeats those steps.
        /// One give-up timer serves both phases and is restarted as each phase's settling
        /// completes.
        /// </summary>
        protected void InterferenceSuppressionRampTest(PowerFactorTestParameters oTestParam,
                                      PowerFactorTestResults oTestResults)
        {
            IntSuppressTestState eM4kState = IntSuppressTestState.NormalSettling;
            EPowerFactorTestPhase ePhase = EPowerFactorTestPhase.NR_NORMAL;
            float fTargetKVolts = (float)oTestParam.RequestedTestkV;
            bool bFinished = false;
            int iSettlingTimer = (int)m_oInstrument.ConfigParams.SettlingTime;
            // The give-up time covers the settling time plus 20 s. For example, a settling time of
            // 10 gives 30 s. The automatic ramp test uses the same rule.
            int iGiveUpTimer = 20 + iSettlingTimer;

            oTestResults.Status = TEST_STATUS.UNDEFINED;
            // Two slots indexed by (int)ePhase. Each pass overwrites the current phase's slot with
            // the latest reading. Both start as empty objects, so a give-up during the normal
            // phase leaves an empty reverse slot for FinalResults to combine.
            M4kTestData[] testData = new M4kTestData[2];
            M4kThermalData[] ThermalData = new M4kThermalData[2];

            testData[0] = new M4kTestData();
            testData[1] = new M4kTestData();
            ThermalData[0] = new M4kThermalData();
            ThermalData[1] = new M4kThermalData();
            MTimer tmrTimeOut = new MTimer(iGiveUpTimer * 1000); //number of seconds waiting for settling


            s_oLog.Debug(string.Format("Starting PF Ramp Test, Settling Timer: {0} m  Giveup Timer: {1} m", iSettlingTimer, iGiveUpTimer));

            if (m_oChannel.IsSimulated())
            {
                if (((MChannelBase)m_oChannel).CurrentSimulator != null)
                    ((MChannelBase)m_oChannel).CurrentSimulator.Restart();
            }

            int iTargetSampleDurationSeconds = 0;
            while (!bFinished)
            {
                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }

                // When simulating, the 200 ms pause happens only while the simulator script is in
                // the RequestResults state.
                if (m_oChannel.IsSimulated())
                {
                    if (ProtocolBase.m_eSimScriptState == ProtocolBase.SimScriptState.RequestResults)
                    {
                        //Slow down loop if simulating
                        System.Threading.Thread.Sleep(200);
                    }
                }

                M7RequestResults oReqResults = new M7RequestResults(oTestParam.TestType);
                if (m_oChannel.IsSimulated())
                {
                    // Simulated requests always carry the target kV, in both phases.
                    oReqResults.m_fKVoltRequested = fTargetKVolts;  //For simulated instrument
                }

                oReqResults.m_iSamplesToAvg = (short)iSettlingTimer;
                oReqResults.m_eFilterTypeOut = SetFilterType(oTestParam.UseResonatorFilter);
                oReqResults.Execute(m_oChannel);

                DATA_STATE eDataState = oReqResults.m_oTestData.eDataState;

                bool bRangingComplete = oReqResults.CheckM7DataState(DATA_STATE.Ranging);
                bool bRampingComplete = oReqResults.CheckM7DataState(DATA_STATE.Ramping);
                bool bOutsideTargetZone = oReqResults.CheckM7DataState(DATA_STATE.OutsideTargetZone);

                if (!bRangingComplete)
                {
                    AdjustResults(oReqResults, oTestParam.ReferenceTo10kV);
                }

                // Stored before IntermediateResults, so the log line and the state checks below
                // read this pass's data for the current phase.
                testData[(int)ePhase] = oReqResults.m_oTestData;
                ThermalData[(int)ePhase] = oReqResults.m_oThermalData;

                s_oLog.Debug(string.Format("TestData[{1}]KVolts: {0}", testData[(int)ePhase].fkVoltageMeasured1, (int)ePhase));

                IntermediateResults(oReqResults.m_oTestData, oReqResults.m_oThermalData);

                //this is a special rule for PF test,
                //tell the ObsaroLab.PF test to extending the timeout timer when RANGING DATA shows up
                if (bRangingComplete)
                    d.Status = TEST_STATUS.RANGING;

                m_oRunner.ReportProgress(0, d);

                switch (eM4kState)
                {
                    case M7100TestBase.IntSuppressTestState.NormalSettling:
                        s_oLog.Debug("NormalSettling");
                        //Wait until ranging and ramping complete, then start timer
                        if (!(bRangingComplete || bRampingComplete || bOutsideTargetZone))
                        {
                            //both complete
                            eM4kState = IntSuppressTestState.NormalWaitingForSampleDuration;
                            tmrTimeOut.RestartTimeOutTimer();
                            iTargetSampleDurationSeconds = testData[(int)ePhase].iSamplesAveraged + iSettlingTimer;
                        }
                        break;
                    case M7100TestBase.IntSuppressTestState.NormalWaitingForSampleDuration:
                        s_oLog.Debug(string.Format("NormalWaitingForSampleDuration, {0} seconds.  ValueNow:{1}", iSettlingTimer, testData[(int)ePhase].iSamplesAveraged - iTargetSampleDurationSeconds));
                        if (testData[(int)ePhase].iSamplesAveraged >= iTargetSampleDurationSeconds)
                        {
                            eM4kState = IntSuppressTestState.NormalTakeMeasurement;
                        }
                        break;
                    case M7100TestBase.IntSuppressTestState.NormalTakeMeasurement:
                        s_oLog.Debug("NormalTakeMeasurement");
                        // As in the single-phase ramp, an out-of-window reading keeps this state
                        // so it is re-checked on the next pass.
                        if (VoltageLevelOk(testData[(int)ePhase].fkVoltageMeasured1, (float)oTestParam.RequestedTestkV))
                        {
                            tmrTimeOut.StopTimeOutTimer();
                            SaveIWCResults(EPowerFactorTestPhase.NR_NORMAL, oTestResults.Test_IwcData, testData[(int)ePhase], m_oInstrument.ConfigParams.CapacitanceModel);
                            if (!oTestParam.PerformReversal)
                            {
                                //if PerformReversal is not true, then we only test the NORMAL mode,
                                //then copy the Normal result to the testDta[1], then CombineResults is the same as we only have Normal mode
                                testData[(int)EPowerFactorTestPhase.NR_REVERSE] = testData[(int)EPowerFactorTestPhase.NR_NORMAL];
                                ThermalData[(int)EPowerFactorTestPhase.NR_REVERSE] = ThermalData[(int)EPowerFactorTestPhase.NR_NORMAL];

                                bFinished = true;
                            }
                            else
                            {
                                //Normal data is collected, switch to the reverse phase.
                                f = new TapChangerTestResults();
                                f.Status = TEST_STATUS.WARN;
                                // Double-frequency mode gets the frequency-change message and
                                // single-frequency mode the reverse message. Any other mode leaves
                                // Message unset on the new object.
                                if (oTestParam.TestMode == EInstrumentTestMode.ITM_DOUBLE_FREQUENCY)
                                {
                                    f.Message = EM4kMsg.PFlowFreqAutoRamp;
                                }
                                else if (oTestParam.TestMode == EInstrumentTestMode.ITM_SINGLE_FREQUENCY)
                                {
                                    //send operator message regarding change of test frequency
                                    f.Message = EM4kMsg.PFreverseAutoRamp;
                                }
                                m_oMsgSeq.Message = f;
                                m_oRunner.ReportProgress(0, m_oMsgSeq);

                                // The phase changes before SetupRuntimeParms so the update carries
                                // the reverse phase and, in double-frequency mode, the reverse
                                // frequency from InterferenceSuppressionFrequency.
                                ePhase = EPowerFactorTestPhase.NR_REVERSE;
                                M7UpdateTest ur = SetupRuntimeParms(oTestParam, ePhase);
                                SendM7UpdateTestParametersMessage(ur, m_oRunner);
                                // The simulator is restarted again for the reverse phase, as at
                                // the start of the test.
                                if (m_oChannel.IsSimulated())
                                {
                                    if (((MChannelBase)m_oChannel).CurrentSimulator != null)
                                        ((MChannelBase)m_oChannel).CurrentSimulator.Restart();
                                }
                                // The give-up timer stays stopped from the normal save until
                                // ReverseSettling completes and restarts it.
                                eM4kState = IntSuppressTestState.ReverseSettling;
                            }

                        }
                        break;
                    case M7100TestBase.IntSuppressTestState.ReverseSettling:
                        s_oLog.Debug("ReverseSettling");
                        if (!(bRangingComplete || bRampingComplete || bOutsideTargetZone))
                        {
                            //both complete
                            eM4kState = IntSuppressTestState.ReverseWaitingForSampleDuration;
                            tmrTimeOut.RestartTimeOutTimer();
                            iTargetSampleDurationSeconds = testData[(int)ePhase].iSamplesAveraged + iSettlingTimer;
                        }
                        break;
                    case M7100TestBase.IntSuppressTestState.ReverseWaitingForSampleDuration:
                        s_oLog.Debug(string.Format("ReverseWaitingForSampleDuration, {0} seconds.  ValueNow:{1}", iSettlingTimer, testData[(int)ePhase].iSamplesAveraged - iTargetSampleDurationSeconds));
                        if (testData[(int)ePhase].iSamplesAveraged >= iTargetSampleDurationSeconds)
                        {
                            eM4kState = IntSuppressTestState.ReverseTakeMeasurement;
                        }
                        break;
                    case M7100TestBase.IntSuppressTestState.ReverseTakeMeasurement:
                        s_oLog.Debug("ReverseTakeMeasurement");
                        if (VoltageLevelOk(testData[(int)ePhase].fkVoltageMeasured1, (float)oTestParam.RequestedTestkV))
                        {
                            tmrTimeOut.StopTimeOutTimer();
                            // Saved as the reverse-phase IWC entry. The loop then ends and
                            // FinalResults combines both slots.
                            SaveIWCResults(EPowerFactorTestPhase.NR_REVERSE, oTestResults.Test_IwcData, testData[(int)ePhase], m_oInstrument.ConfigParams.CapacitanceModel);
                            bFinished = true;
                        }
                        break;
                }
                // A give-up in either phase ends the loop. In the reverse phase, the reverse slot
                // then holds the latest reading, which was never voltage-checked, and
                // CombineResults merges it like any other.
                if (tmrTimeOut.TimeOut)
                {
                    bFinished = true;
                }
            }

            // The array overload combines both slots and checks the combined kVoltsMeasured1
            // against the request.
            FinalResults(oTestResults, testData, ThermalData, oTestParam.RequestedTestkV);

        }

        /// <summary>
        /// Operator-driven two-phase test. Steps and settling work as in ManualNormalRampTest, but
        /// each operator measurement request stores a reading for the current phase, flips to the
        /// other phase at the last set voltage, and settles again. Normal and reverse can therefore
        /// be measured in turn and re-measured. Stop ends the loop without cancelling; afterwards,
        /// a run with no normal reading is cancelled, and one with only a normal reading reuses it
        /// as the reverse reading.
        /// </summary>
        protected void ManualInterferenceSuppressionRampTest(PowerFactorTestParameters oTestParam,
                                      PowerFactorTestResults oTestResults)
        {
            // The reverse button is shown only when the parameters ask for reversal.
            m_oInstrument.SuppressReverseButton = !oTestParam.PerformReversal;

            M4kTestData[] testData = new M4kTestData[2];
            M4kThermalData[] ThermalData = new M4kThermalData[2];
            testData[0] = new M4kTestData();
            testData[1] = new M4kTestData();
            ThermalData[0] = new M4kThermalData();
            ThermalData[1] = new M4kThermalData();

            /////
            //
            //There are seven key variables being used for this Manual Interference 
            //Suppression Ramp Test.
            //
            //First varible is bNormalData. Raised when Normal data set has been
            // altered successfully.
            //
            //Another varible is bReverseData. Raised when Reverse data set 
            //altered successfully.
            //
            //Another varible is strPhaseName. It contains "NR_Normal" and "NR_Reverse"
            // based on data phase.
            //
            //Another varible is fKVoltLastAdjust. Used to contain voltage.
            //
            //Another varible is bFinished. End of measurement sign.
            //
            //Another varible is eM4kState. It's an enum for
            // all states Normal phase follows.
            //
            //Another variable is ePhase. It's an enum for
            // both Normal and Reverse phase.
            //
            //
            /////


            bool bNormalData = false;
            // Set once a reverse-phase reading is stored. Together with bNormalData, it decides at
            // the end whether to cancel, copy the normal reading, or combine two real readings.
            bool bReverseData = false;
            
            string strPhaseName = string.Empty;
            float fKVoltLastAdjust = 0f;
            bool bFinished = false;
            ManualIntSuppressTestState eM4kState = ManualIntSuppressTestState.VoltageAdjust;
            EPowerFactorTestPhase ePhase = EPowerFactorTestPhase.NR_NORMAL;

            float fTargetKVolts = (float)oTestParam.RequestedTestkV;
            bool bRanging = true;
            bool bSettling = true;

            M7RequestResults rr = new M7RequestResults(oTestParam.TestType);
            MTimer tmrTimeOut = new MTimer((int)(m_oInstrument.ConfigParams.SettlingTime * 1000)); //number of seconds waiting for settling
            // Both are handed to every GetResults call. The latch goes by reference, so every call
            // sees the same local.
            DATA_STATE ePreviousDataState = DATA_STATE.Undefined;
            bool bResonatorFilterLatched = false;
            while (!bFinished)
            {
                // Recomputed each pass because TakeMeasurement flips ePhase.
                strPhaseName = (ePhase == EPowerFactorTestPhase.NR_NORMAL) ? "NR_Normal" : "NR_Reverse";

                //Front panel OOVS_Stop button pressed?
                if (m_oInstrument.StopManualVoltageTest)
                {
                    // Unlike in the manual normal test, stop never cancels here. It only ends the
                    // loop, and the checks after the loop decide between cancelling and combining
                    // results.
                    bFinished = true;
                }

                if (m_oChannel.IsSimulated())
                {
                    //Slow down loop if simulating
                    System.Threading.Thread.Sleep(200);
                }

                // The log always shows slot 0, whatever the current phase.
                s_oLog.Debug(string.Format("TestData[0]KVolts: {0}", testData[0].fkVoltageMeasured1));

                //Check for KVolt adjust by operator
                float fKVoltAdjust = 0f;
                // Same locked read-and-reset as the manual normal test; the step is divided by
                // 1000, so 250 becomes 0.25 kV.
                lock (m_oInstrument.InstrumentLock)
                {
                    fKVoltAdjust = Convert.ToSingle(m_oInstrument.ManualVoltageStep) / 1000f;
                    m_oInstrument.ManualVoltageStep = 0;
                }

                if (fKVoltAdjust != 0f)
                {
                    s_oLog.Debug("Instrument Code: voltage adjust received");
                    //Only adjust if the voltage can still move in the requested direction
                    if ((fKVoltAdjust > 0) && (m_fKVolt < fTargetKVolts) ||
                        (fKVoltAdjust < 0) && (m_fKVolt > 0.0f))
                    {
                        eM4kState = ManualIntSuppressTestState.VoltageAdjust;
                    }
                    else
                    {
                        fKVoltAdjust = 0f;
                    }
                }

               
                switch (eM4kState)
                {
                    case ManualIntSuppressTestState.VoltageAdjust:
                        s_oLog.Debug(strPhaseName + ": voltage adjusted");
                        m_fKVolt += fKVoltAdjust;

                        //Check voltage limits
                        if (m_fKVolt < 0f)
                        {
                            m_fKVolt = 0f;
                        }
                        else if (m_fKVolt >= fTargetKVolts)
                        {
                            m_fKVolt = fTargetKVolts;
                        }

                        if (m_fKVolt != fKVoltLastAdjust)
                        {
                            // Sent with the current phase, so a step taken during the reverse
                            // phase keeps the reverse settings.
                            M7UpdateTest ur = SetupRuntimeParms(m_fKVolt, oTestParam, ePhase);
                            SendM7UpdateTestParametersMessage(ur, m_oRunner);
                            fKVoltLastAdjust = m_fKVolt;
                            f = new TapChangerTestResults();
                            f.Status = TEST_STATUS.WARN;
                            // The message depends on both phase and mode: double-frequency mode
                            // uses the high- and low-frequency texts, and every other mode uses
                            // the normal and reverse texts.
                            switch (ePhase)
                            {
                                case EPowerFactorTestPhase.NR_NORMAL:
                                    if (oTestParam.TestMode == EInstrumentTestMode.ITM_DOUBLE_FREQUENCY)
                                    {
                                        f.Message = EM4kMsg.ManualPFHighFreqRaiseVoltageFiltering;
                                    }
                                    else
                                    {
                                        f.Message = EM4kMsg.ManualPFNormalRaiseVoltageFiltering;
                                    }
                                    break;
                                case EPowerFactorTestPhase.NR_REVERSE:
                                    if (oTestParam.TestMode == EInstrumentTestMode.ITM_DOUBLE_FREQUENCY)
                                    {
                                        f.Message = EM4kMsg.ManualPFLowFreqRaiseVoltageFiltering;
                                    }
                                    else
                                    {
                                        f.Message = EM4kMsg.ManualPFReverseRaiseVoltageFiltering;
                                    }
                                    break;
                            }
                            m_oMsgSeq.Message = f;
                            m_oRunner.ReportProgress(0, m_oMsgSeq);
                        }
                        if (m_fKVolt > 0)
                        {
                            eM4kState = ManualIntSuppressTestState.Settling;
                        }
                        break;

                    case ManualIntSuppressTestState.Settling:
                        s_oLog.Debug(string.Format("{0} : Voltage Ranging:{1} Settling:{2}", strPhaseName, bRanging ? "T" : "F", bSettling ? "T" : "F"));

                        // Needs fresh data with neither flag set and a positive voltage;
                        // restarting the timer here makes each return to Settling wait the full
                        // settling time again.
                        if (!(bRanging || bSettling) && (m_fKVolt > 0f))
                        {
                            eM4kState = ManualIntSuppressTestState.WaitingForSampleDuration;
                            tmrTimeOut.RestartTimeOutTimer();
                        }
                        break;

                    case ManualIntSuppressTestState.WaitingForSampleDuration:
                        s_oLog.Debug(string.Format("{0}:  voltage level check, get results", strPhaseName));
                        if (bRanging || bSettling)//data is not ready, we need to wait
                        {
                            eM4kState = ManualIntSuppressTestState.Settling;//exam the data state again
                        }
                        else if (tmrTimeOut.TimeOut)
                        {
                            eM4kState = ManualIntSuppressTestState.TakeMeasurement;
                            if (!bFinished)
                            {
                                f = new TapChangerTestResults();
                                f.Status = TEST_STATUS.WARN;
                                // The 0.001 kV allowance lets a reading just under the target
                                // count as reached: target 10 with a reading of 9.9995 gives
                                // 10.0005, which is at least 10. Unlike VoltageLevelOk's ±5%
                                // window, this check only accepts readings at or near and above
                                // the target, and it has no simulation override.
                                bool bVoltageLevelOk = rr.m_oTestData.fkVoltageMeasured1 + 0.001 >= fTargetKVolts;
                                if (ePhase == EPowerFactorTestPhase.NR_NORMAL)
                                {
                                    // Custom mode gets the same messages as single frequency; any
                                    // other mode leaves Message unset before it is reported.
                                    if (oTestParam.TestMode == EInstrumentTestMode.ITM_DOUBLE_FREQUENCY)
                                    {
                                        if (bVoltageLevelOk)
                                        {
                                            f.Message = EM4kMsg.ManualPFHighFreqMaxTestVoltage;
                                        }
                                        else
                                        {
                                            f.Message = EM4kMsg.ManualPFHighFreqRaiseVoltage;
                                        }
                                    }
                                    else if (oTestParam.TestMode == EInstrumentTestMode.ITM_SINGLE_FREQUENCY || oTestParam.TestMode == EInstrumentTestMode.ITM_CUSTOM) //Single frequency
                                    {
                                        if (bVoltageLevelOk)
                                        {
                                            f.Message = EM4kMsg.ManualPFNormalMaxTestVoltage;
                                        }
                                        else
                                        {
                                            f.Message = EM4kMsg.ManualPFNormalRaiseVoltage;
                                        }
                                    }
                                }
                                else if (ePhase == EPowerFactorTestPhase.NR_REVERSE)
                                {
                                    if (oTestParam.TestMode == EInstrumentTestMode.ITM_DOUBLE_FREQUENCY)
                                    {
                                        if (bVoltageLevelOk)
                                        {
                                            f.Message = EM4kMsg.ManualPFLowFreqMaxTestVoltage;
                                        }
                                        else
                                        {
                                            f.Message = EM4kMsg.ManualPFLowFreqRaiseVoltage;
                                        }
                                    }
                                    else if (oTestParam.TestMode == EInstrumentTestMode.ITM_SINGLE_FREQUENCY || oTestParam.TestMode == EInstrumentTestMode.ITM_CUSTOM) //Single frequency
                                    {
                                        if (bVoltageLevelOk)
                                        {
                                            f.Message = EM4kMsg.ManualPFReverseMaxTestVoltage;
                                        }
                                        else
                                        {
                                            f.Message = EM4kMsg.ManualPFReverseRaiseVoltage;
                                        }
                                    }
                                }
                            }
                            m_oMsgSeq.Message = f;
                            m_oRunner.ReportProgress(0, m_oMsgSeq);
                        }
                        break;
                    case ManualIntSuppressTestState.TakeMeasurement:
                        s_oLog.Debug(strPhaseName + ":  take measurement");
                        bool bPerformMeasurement = false;
                        // The measurement request flag is read and cleared under the lock, so one
                        // button press yields one reading even though this state is passed many
                        // times.
                        lock (m_oInstrument.InstrumentLock)
                        {
                            bPerformMeasurement = m_oInstrument.PerformMeasurement;
                            m_oInstrument.PerformMeasurement = false;
                        }
                        if (bPerformMeasurement || bFinished)
                        {
                            // A stop while waiting in this state also takes a reading, so the
                            // pending phase is measured before the loop ends.
                            rr = GetResults(oTestParam, m_fKVolt, bFinished, ePreviousDataState, ref bResonatorFilterLatched);

                            ePreviousDataState = rr.m_oTestData.eDataState;
                            bool bVoltageLevelOk = rr.m_oTestData.fkVoltageMeasured1 + 0.001 >= fTargetKVolts;
                            f = new TapChangerTestResults();
                            f.Status = TEST_STATUS.WARN;
                            if (ePhase == EPowerFactorTestPhase.NR_NORMAL)
                            {
                                // The new reading replaces any earlier one for this phase, so
                                // repeated requests keep only the latest reading per phase.
                                testData[(int)EPowerFactorTestPhase.NR_NORMAL] = rr.m_oTestData;
                                ThermalData[(int)EPowerFactorTestPhase.NR_NORMAL] = rr.m_oThermalData;
                                SaveIWCResults(EPowerFactorTestPhase.NR_NORMAL, oTestResults.Test_IwcData, testData[(int)EPowerFactorTestPhase.NR_NORMAL], m_oInstrument.ConfigParams.CapacitanceModel);
                                bNormalData = true;
                                // Flipping the phase here means the next settle and request apply
                                // to the other phase.
                                ePhase = EPowerFactorTestPhase.NR_REVERSE;
                                if (bVoltageLevelOk)
                                {
                                    if (oTestParam.TestMode == EInstrumentTestMode.ITM_DOUBLE_FREQUENCY)
                                    {
                                        f.Message = EM4kMsg.ManualPFLowFreqMaxTestVoltageFiltering;
                                    }
                                    else
                                    {
                                        f.Message = EM4kMsg.ManualPFReverseMaxTestVoltageFiltering;
                                    }
                                }
                                else
                                {
                                    if (oTestParam.TestMode == EInstrumentTestMode.ITM_DOUBLE_FREQUENCY)
                                    {
                                        f.Message = EM4kMsg.ManualPFLowFreqRaiseVoltageFiltering;
                                    }
                                    else
                                    {
                                        f.Message = EM4kMsg.ManualPFReverseRaiseVoltageFiltering;
                                    }
                                }
                            }
                            else if (ePhase == EPowerFactorTestPhase.NR_REVERSE)
                            {
                                testData[(int)EPowerFactorTestPhase.NR_REVERSE] = rr.m_oTestData;
                                ThermalData[(int)EPowerFactorTestPhase.NR_REVERSE] = rr.m_oThermalData;
                                SaveIWCResults(EPowerFactorTestPhase.NR_REVERSE, oTestResults.Test_IwcData, testData[(int)EPowerFactorTestPhase.NR_REVERSE], m_oInstrument.ConfigParams.CapacitanceModel);
                                bReverseData = true;
                                ePhase = EPowerFactorTestPhase.NR_NORMAL;
                                if (bVoltageLevelOk)
                                {
                                    if (oTestParam.TestMode == EInstrumentTestMode.ITM_DOUBLE_FREQUENCY)
                                    {
                                        f.Message = EM4kMsg.ManualPFLowFreqMaxTestVoltageFiltering;
                                    }
                                    else
                                    {
                                        f.Message = EM4kMsg.ManualPFNormalMaxTestVoltageFiltering;
                                    }
                                }
                                else
                                {
                                    if (oTestParam.TestMode == EInstrumentTestMode.ITM_DOUBLE_FREQUENCY)
                                    {
                                        f.Message = EM4kMsg.ManualPFHighFreqRaiseVoltageFiltering;
                                    }
                                    else
                                    {
                                        f.Message = EM4kMsg.ManualPFReverseRaiseVoltageFiltering;
                                    }
                                }
                            }

                            // Passing -1 makes SetupRuntimeParms reuse m_fLastKVolt, so the new
                            // phase starts at the voltage the operator last set.
                            M7UpdateTest ur = SetupRuntimeParms(-1, oTestParam, ePhase);
                            SendM7UpdateTestParametersMessage(ur, m_oRunner);
                            m_oMsgSeq.Message = f;
                            m_oRunner.ReportProgress(0, m_oMsgSeq);

                            // Back to Settling, where the flags must clear and the settling timer
                            // must run out again before the next prompt.
                            eM4kState = ManualIntSuppressTestState.Settling;
                        }
                        break;
                }

                if (!bFinished)
                {
                    // Same per-pass reading as in the manual normal test. Its ranging and ramping
                    // flags gate Settling, and its values fill d for the progress report.
                    rr = GetResults(oTestParam, m_fKVolt, bFinished, ePreviousDataState, ref bResonatorFilterLatched);

                    ePreviousDataState = rr.m_oTestData.eDataState;
                    //this is a special rule for PF(only for PF, not include DF) test,
                    //tell the ObsaroLab.PF test to extending the timeout timer when any of the following parameters occurs
                    bRanging = rr.CheckM7DataState(DATA_STATE.Ranging);
                    bSettling = rr.CheckM7DataState(DATA_STATE.Ramping);

                    d.kVoltsMeasured1 = rr.m_oTestData.fkVoltageMeasured1;
                    d.kVoltsMeasured2 = rr.m_oTestData.fkVoltageMeasured2;
                    d.kVoltsForMeters = rr.m_oTestData.fkVoltageForMeters;
                    d.MilliAmpsMeasured1 = rr.m_oTestData.fAmpsMeasured1 * 1000f;
                    d.MilliAmpsMeasured2 = rr.m_oTestData.fAmpsMeasured2 * 1000f;
                    d.MilliAmpsForMeters = rr.m_oTestData.fAmpsForMeters * 1000f;
                    if (rr.m_oTestData.eDataState == DATA_STATE.Valid)
                    {
                        d.PowerFactor = rr.m_oTestData.fPowerFactor;
                        d.Watts = rr.m_oTestData.fWatts;
                        if (m_oInstrument.ConfigParams.CapacitanceModel == ECalculation.SERIES_MODEL)
                        {
                            d.Capacitance = rr.m_oTestData.fSeriesCap;
                        }
                        else
                        {
                            d.Capacitance = rr.m_oTestData.fParallelCap;
                        }
                        if (m_oInstrument.ConfigParams.InductanceModel == ECalculation.SERIES_MODEL)
                        {
                            d.Inductance = rr.m_oTestData.fSeriesInd;
                        }
                        else
                        {
                            d.Inductance = rr.m_oTestData.fParallelInd;
                        }
                    }
                    else
                    {
                        d.PowerFactor = 0;
                        d.Watts = 0;
                        d.Capacitance = 0;
                        d.Inductance = 0;
                    }
                    d.InputMilliAmps = rr.m_oThermalData.fAmpInputCurrent * 1000f;
                    d.OutputMilliAmps = rr.m_oThermalData.fXfmrCurrent * 1000f;
                    d.MaxPeakVoltage = rr.m_oThermalData.fOvertempVal;
                    d.MaxPeakCurrent = rr.m_oThermalData.fCooldownTemp;

                    if (bRanging)
                    {
                        d.Status = TEST_STATUS.RANGING;
                    }
                    else
                    {
                        d.Status = TEST_STATUS.INTERMEDIATE;
                    }
                    m_oRunner.ReportProgress(0, d);
                }
            }

            // With no normal reading there is nothing to report, so the test is cancelled by
            // exception. With a normal reading but no reverse one, the normal slot is copied over
            // so CombineResults merges two populated slots.
            if (!bNormalData)
            {
                CancelTest();
            }
            else if (!bReverseData)
            {
                testData[(int)EPowerFactorTestPhase.NR_REVERSE] = testData[(int)EPowerFactorTestPhase.NR_NORMAL];
                ThermalData[(int)EPowerFactorTestPhase.NR_REVERSE] = ThermalData[(int)EPowerFactorTestPhase.NR_NORMAL];
            }
            // Unlike the automatic paths, this one ends FINAL without a voltage check on the
            // combined result.
            CombineResults(m_oInstrument.ConfigParams,oTestResults, testData, ThermalData);

            oTestResults.Status = TEST_STATUS.FINAL;

            oTestResults.Message = EM4kMsg.PFtestDone;
        }

        
        /// <summary>
        /// Performs a normal pf/df measurement.
        /// </summary>
        /// <param name="oTestParam">Test parameters from user.</param>
        /// <param name="fKVolts">Requested voltage for the simulated instrument.</param>
        /// <returns>One pf/df normal measurement results.</returns>
        private M7RequestResults GetResults(PowerFactorTestParameters oTestParam, float fKVolts, bool bTestStopped, DATA_STATE eCurrentDataState, ref bool bResonatorFilterLatched)
        {
            // Same request as NormalGetResults: samples-to-average from the settling time, the
            // filter from UseResonatorFilter, the requested kV only in simulation, and
            // AdjustResults skipped while ranging.
            M7RequestResults oReqResults = new M7RequestResults(oTestParam.TestType);

            if (m_oChannel.IsSimulated())
            {
                oReqResults.m_fKVoltRequested = fKVolts;
            }
            oReqResults.m_iSamplesToAvg = (short)m_oInstrument.ConfigParams.SettlingTime;
            oReqResults.m_eFilterTypeOut = SetFilterType(oTestParam.UseResonatorFilter);
            oReqResults.Execute(m_oChannel);

            if (!oReqResults.CheckM7DataState(DATA_STATE.Ranging))
            {
                AdjustResults(oReqResults, oTestParam.ReferenceTo10kV);
            }
            return oReqResults;
        }
        /// <summary>
        /// Virtual so a derived class can choose its own filter. As written here, true selects
        /// RESONATOR and false selects FIR_SLOW_RESULTS.
        /// </summary>
        protected virtual EFilter SetFilterType(bool bUseResonatorFilter)
        {
            bool bCompare = true;
            if (bUseResonatorFilter == bCompare)
            {
                return EFilter.RESONATOR;
            }
            else
            {
                return EFilter.FIR_SLOW_RESULTS;
            }
        }
        /// <summary>
        /// Initialize instrument to generate test voltage.  How much voltage is determined
        /// in the gather results phase, or by the TC user with the voltage adjust button.
        /// </summary>
        /// <param name="oTestParameters">Test parameters.</param>
        protected virtual void InitializeTest(PowerFactorTestParameters oTestParameters)
        {
            M7InitializeVoltageSourceTest oReqInit = null;
            oReqInit = new M7InitializeVoltageSourceTest();
            // The source and measurement bits come from ConfigureSourceAndMeasurement, which
            // re-labels one cable's state for some circuit groups before building the mask.
            oReqInit.iVoltageSource = ConfigureSourceAndMeasurement(oTestParameters.CircuitDescription);
            // Converts the requested kV to volts and rounds: 10 kV gives 10000 and 2.5004 kV gives
            // 2500. A short holds at most 32767, which is 32.767 kV.
            oReqInit.iTargetVoltage = (short)(Math.Round(oTestParameters.RequestedTestkV * 1000, 0));
            // The voltage limit equals the target, and the current limit is left at 0.
            oReqInit.iVoltageLimit = oReqInit.iTargetVoltage;
            oReqInit.iCurrentLimit = 0;

            // A resonator tuning test sends the instrument's ResonatorTuningTestType; every other
            // test sends its TestMode value as the test type.
            if (oTestParameters.IsResonatorTuningTest)
            {
                oReqInit.iTestType = (short)m_oInstrument.ResonatorTuningTestType;
            }
            else
            {
                oReqInit.iTestType = (short)oTestParameters.TestMode;
            }

            // Each on/off setting goes out as 1 or 0 in a short. Beeper and strobe come from the
            // instrument configuration; the safety switch comes from the parameters as
            // SetSafetySwitchEnforced left them.
            oReqInit.iBeeperEnable = (short)(m_oInstrument.ConfigParams.BeeperEnabled ? 1 : 0);
            oReqInit.iStrobeEnforce = (short)(m_oInstrument.ConfigParams.StrobeEnforced ? 1 : 0);
            oReqInit.iSafetySwitchEnforce = (short)(oTestParameters.SafetySwitchEnforced ? 1 : 0);
            oReqInit.iLvInsertEnforce = LowVoltageLeadEnforcement(oTestParameters.CircuitDescription);
            // All three external reference values are sent as 0.
            oReqInit.fExtRefCapacitance = 0.0f;
            oReqInit.fExtRefResistance = 0.0f;
            oReqInit.fExtRefPwrFactor = 0.0f;

            // The configuration is logged as four hex digits so its individual bits can be read
            // from the log.
            s_oLog.Debug(String.Format("InitializeTest:  Volts = {0}  SourceAndMeasurementConfiguration = 0x{1:X4}", oReqInit.iTargetVoltage, oReqInit.iVoltageSource));

            oReqInit.Execute(m_oChannel);
        }

        /// <summary>
        /// Translates front panel lead connections to low voltage insert enforcement bits,
        /// to be sent to the instrument.
        /// </summary>
        /// <param name="eCircuit">Configured circuit.</param>
        /// <returns>Lead combination to be sent to instrument for one test.</returns>
        protected short LowVoltageLeadEnforcement(ECircuitDescription eCircuit)
        {
            // GetLEDSet lists the lead pairs for the circuit. Each recognised pair ORs in its own
            // bit and any other value adds nothing, so order and duplicates don't change the
            // result.
            EM7NewLedSet[] leadSet = RelayUtil.GetLEDSet(eCircuit, false);

            // An empty set gives 0. Example: RED_WHITE and WHITE_BLACK together give 0x0010 |
            // 0x0004 = 0x0014.
            short iLvInsertEnforce = 0;
            foreach (EM7NewLedSet lead in leadSet)
            {
                switch ((int)lead)
                {
                    case (int)EM7NewLedSet.RED_WHITE:
                        iLvInsertEnforce |= 0x0010;
                        break;
                    case (int)EM7NewLedSet.YELLOW_BLACK_FACTORY:
                        iLvInsertEnforce |= 0x0002;
                        break;
                    case (int)EM7NewLedSet.WHITE_BLACK:
                        iLvInsertEnforce |= 0x0004;
                        break;
                    case (int)EM7NewLedSet.YELLOW_BLACK:
                        iLvInsertEnforce |= 0x0008;
                        break;

                }
            }
            return iLvInsertEnforce;
        }

        /// <summary>
        /// Send runtime parameters to instrument.  This must be done every time at
        /// the beginning of the measurement phase since it is possible a previous state
        /// did a runtime update and changed the frequency.  At the very least,
        /// the frequency parameter must be updated at the beginning of every phase,
        /// because the frequency will be set to base frequency.
        /// </summary>
        protected virtual M7UpdateTest SetupRuntimeParms(PowerFactorTestParameters oTestParams, EPowerFactorTestPhase ePhase)
        {
            // Phase and frequency come from InitializeRuntimeParameters. The voltage is the
            // requested kV in volts, rounded; for example, 7.75 kV gives 7750.
            M7UpdateTest oReqUpdParms = InitializeRuntimeParameters(oTestParams, ePhase);
            oReqUpdParms.test_voltage_or_current = (short)(Math.Round(oTestParams.RequestedTestkV * 1000, 0));

            return oReqUpdParms;

        }

        /// <param name="fKVolts">If this is not negative, it is a voltage set
        /// by the user using the voltage adjust step button; otherwise the last
        /// voltage set is used.</param>
        protected M7UpdateTest SetupRuntimeParms(
            float fKVolts,
            PowerFactorTestParameters oTestParams, EPowerFactorTestPhase ePhase)

        {
            M7UpdateTest oReqUpdParms = InitializeRuntimeParameters(oTestParams, ePhase);

            float fSetVolts;
            // A negative value means reuse: the stored kV is resent without changing m_fLastKVolt.
            // Zero or a positive value is stored for later reuse.
            if (fKVolts < 0)
            {
                fSetVolts = m_fLastKVolt * 1000.0f;
            }
            else
            {
                m_fLastKVolt = fKVolts;
                fSetVolts = fKVolts * 1000.0f;
            }
            // Converted by a cast, which drops the fraction instead of rounding. For example,
            // 7.9996 kV times 1000 is about 7999.6 and becomes 7999, where the other overload
            // would send 8000.
            oReqUpdParms.test_voltage_or_current = (short)fSetVolts;

            return oReqUpdParms;
        }


        private M7UpdateTest InitializeRuntimeParameters(PowerFactorTestParameters oTestParams, EPowerFactorTestPhase ePhase)
        {
            // Holds the fields common to every runtime update; callers fill in the voltage
            // afterwards.
            M7UpdateTest oReqUpdParms = new M7UpdateTest(false);
            oReqUpdParms.mode_latch1 = 0xFFFF;
            oReqUpdParms.mode_latch2 = 0xFFFF;
            oReqUpdParms.reference_type = 0;
            oReqUpdParms.ac_dc_test = 0;
            oReqUpdParms.enable_volt_correct = 1;
            // Scale and range are taken from the instrument as they currently stand, not from the
            // test parameters.
            oReqUpdParms.voltage_or_current_scale = (ushort)m_oInstrument.VoltageOrCurrentScale;
            oReqUpdParms.voltage_or_current_range = (short)m_oInstrument.VoltageOrCurrentRange;

            // Only the listed modes send ePhase as the test phase. Every other mode, double
            // frequency included, sends 0 and varies the frequency below instead.
            switch (oTestParams.TestMode)
            {
                case EInstrumentTestMode.ITM_AUTOMATIC_INCREASE:
                case EInstrumentTestMode.ITM_SINGLE_FREQUENCY:
                case EInstrumentTestMode.ITM_RESONATOR_TUNING:
                case EInstrumentTestMode.ITM_RESONATOR_TUNING_AUTO:
                case EInstrumentTestMode.ITM_CUSTOM:
                    oReqUpdParms.test_phase = (short)ePhase;
                    break;
                default:
                    oReqUpdParms.test_phase = 0;
                    break;
            }
            // The base frequency value indexes s_fOnFreq. Double-frequency mode replaces that with
            // the per-phase frequency from InterferenceSuppressionFrequency; for example, 60 Hz
            // with the 10 percent range gives 66 or 54.
            float fFrequency = s_fOnFreq[(int)oTestParams.BaseFrequency];
            if (oTestParams.TestMode == EInstrumentTestMode.ITM_DOUBLE_FREQUENCY)
            {
                fFrequency = InterferenceSuppressionFrequency(m_oInstrument.ConfigParams, oTestParams.BaseFrequency, ePhase);
            }
            oReqUpdParms.frequency = fFrequency;

            return oReqUpdParms;
        }

        /// <summary>
        /// This method is used to send the intermediate test results to the node for
        /// display, and later for final results processing and DataManager save.
        /// </summary>
        /// <param name="oTestData">measurement results from lower level instrument API</param>
        /// <param name="oThermalData">thermal info</param>
        protected virtual void IntermediateResults(M4kTestData oTestData, M4kThermalData oThermalData)
        {
            // Status and message on the shared d are reset on every call, which is why callers set
            // RANGING only after calling this.
            d.Status = TEST_STATUS.INTERMEDIATE;
            d.Message = EM4kMsg.NoMessage;
            d.kVoltsMeasured1 = oTestData.fkVoltageMeasured1;
            d.kVoltsMeasured2 = oTestData.fkVoltageMeasured2;
            d.kVoltsForMeters = oTestData.fkVoltageForMeters;
            d.Resistance = oTestData.fSeriesRes;  // OLS M7 used only the series resistance...

            // Voltages and resistance are always copied. Power factor, watts, capacitance and
            // inductance are copied only for Valid data and are zeroed otherwise.
            if (oTestData.eDataState == DATA_STATE.Valid)
            {
                d.PowerFactor = oTestData.fPowerFactor;
                d.Watts = oTestData.fWatts;
                if (m_oInstrument.ConfigParams.CapacitanceModel == ECalculation.SERIES_MODEL)
                {
                    d.Capacitance = oTestData.fSeriesCap;
                }
                else
                {
                    d.Capacitance = oTestData.fParallelCap;
                }
                if (m_oInstrument.ConfigParams.InductanceModel == ECalculation.SERIES_MODEL)
                {
                    d.Inductance = oTestData.fSeriesInd;
                }
                else
                {
                    d.Inductance = oTestData.fParallelInd;
                }
            }
            else
            {
                d.PowerFactor = 0;
                d.Watts = 0;
                d.Capacitance = 0;
                d.Inductance = 0;
            }
            // The sample count is narrowed to UInt16 for SettlingTime.
            d.SettlingTime = (UInt16)oTestData.iSamplesAveraged;
            d.MaxPeakVoltage = oThermalData.fOvertempVal;
            d.MaxPeakCurrent = oThermalData.fCooldownTemp;


        }

        /// <summary>
        /// Utility function, puts assignment of extended results in one place.
        /// </summary>
        /// <param name="oTestResults">Results object.</param>
        /// <param name="oTestData">M4k results object.</param>
        protected void ExtendedResults(PowerFactorTestResults oTestResults, M4kTestData oTestData, M4kThermalData oThermalData)
        {
            // Currents are stored in milliamps; for example, 0.0025 A becomes 2.5 mA. They are set
            // whatever the data state, while watts, capacitance and inductance are zeroed unless
            // the data is Valid.
            oTestResults.MilliAmpsMeasured1 = 1000f * oTestData.fAmpsMeasured1;
            oTestResults.MilliAmpsMeasured2 = 1000f * oTestData.fAmpsMeasured2;
            oTestResults.MilliAmpsForMeters = 1000f * oTestData.fAmpsForMeters;
            oTestResults.InputMilliAmps = 1000f * oThermalData.fAmpInputCurrent;
            oTestResults.OutputMilliAmps = 1000f * oThermalData.fXfmrCurrent;
            if (oTestData.eDataState == DATA_STATE.Valid)
            {
                oTestResults.Watts = oTestData.fWatts;
                if (m_oInstrument.ConfigParams.CapacitanceModel == ECalculation.SERIES_MODEL)
                {
                    oTestResults.Capacitance = oTestData.fSeriesCap;
                }
                else
                {
                    oTestResults.Capacitance = oTestData.fParallelCap;
                }
                if (m_oInstrument.ConfigParams.InductanceModel == ECalculation.SERIES_MODEL)
                {
                    oTestResults.Inductance = oTestData.fSeriesInd;
                }
                else
                {
                    oTestResults.Inductance = oTestData.fParallelInd;
                }
            }
            else
            {
                oTestResults.Watts = 0;
                oTestResults.Capacitance = 0;
                oTestResults.Inductance = 0;
            }
        }

        protected virtual void FinalResults(PowerFactorTestResults oTestResults,
                                    M4kTestData oTestData, M4kThermalData oThermalData, double dRequestedTestkV)
        {
            // ExtendedResults fills currents and the state-dependent values first, and the rest
            // are copied as read. Unlike IntermediateResults, power factor is copied here even
            // when the data is not Valid.
            ExtendedResults(oTestResults, oTestData, oThermalData);
            oTestResults.kVoltsMeasured1 = oTestData.fkVoltageMeasured1;
            oTestResults.kVoltsMeasured2 = oTestData.fkVoltageMeasured2;
            oTestResults.kVoltsForMeters = oTestData.fkVoltageForMeters;
            oTestResults.PowerFactor = oTestData.fPowerFactor;
            oTestResults.SettlingTime = (ushort)oTestData.iSamplesAveraged;
            oTestResults.MaxPeakVoltage = oThermalData.fOvertempVal;
            oTestResults.MaxPeakCurrent = oThermalData.fCooldownTemp;
            // Air temperature and humidity are written only when the external sensor flag is
            // exactly 1; otherwise the result keeps whatever values it already had.
            if (oThermalData.iExtSensorInserted == 1)
            {
                oTestResults.AirTemp = oThermalData.fExtTemperature;
                oTestResults.Humidity = oThermalData.fExtHumidity;
            }
            // A simulated channel always passes. Otherwise a reading outside ±5% of the request,
            // such as 9.4 kV against 10 kV, gives FAIL with the not-reached message.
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
        #endregion

        /// <summary>
        /// Determine the correct test frequency based on InterferenceSuppressionType,
        /// and in combination with the ePhase value, can return normal or reverse
        /// frequency.
        /// </summary>
        /// <param name="oConfig">Instrument configuration settings.</param>
        /// <param name="BaseFrequency">Either 50 or 60 Hz, whichever is the default.</param>
        /// <param name="ePhase">Normal or reverse phase.</param>
        /// <returns>Test frequency to be used.</returns>
        protected override float InterferenceSuppressionFrequency(ConfigurationParameters oConfig, EBaseFrequency BaseFrequency, EPowerFactorTestPhase ePhase)
        {
            // Starts at 0, but every branch below assigns a table value.
            float fFreq = 0.0f;

            // Any base other than FREQ_60HZ uses the 50 Hz tables. FREQ_10PCT picks the wide pair
            // and any other range picks the off pair, and (int)ePhase indexes the pair, so a phase
            // value outside 0 or 1 throws IndexOutOfRangeException. Example: 60 Hz with a non-wide
            // range gives 63.0 or 57.0.
            if (BaseFrequency == EBaseFrequency.FREQ_60HZ)
            {
                if (oConfig.FrequencyRange == EFrequencyPCT.FREQ_10PCT)
                {
                    fFreq = s_fWideFreq60[(int)ePhase];
                }
                else
                {
                    fFreq = s_fOffFreq60[(int)ePhase];
                }
            }
            else
            {
                if (oConfig.FrequencyRange == EFrequencyPCT.FREQ_10PCT)
                {
                    fFreq = s_fWideFreq50[(int)ePhase];
                }
                else
                {
                    fFreq = s_fOffFreq50[(int)ePhase];
                }
            }

            return fFreq;
        }

        private void FinalResults(PowerFactorTestResults oTestResults,
                                    M4kTestData[] oTestData, M4kThermalData[] oThermalTestData, double dRequestedTestkV)
        {
            // Combines both slots first, then takes the settling time and peak values from slot 0
            // only.
            CombineResults(m_oInstrument.ConfigParams, oTestResults, oTestData, oThermalTestData);
            oTestResults.SettlingTime = (ushort)oTestData[0].iSamplesAveraged;
            oTestResults.MaxPeakVoltage = oThermalTestData[0].fOvertempVal;
            oTestResults.MaxPeakCurrent = oThermalTestData[0].fCooldownTemp;

            // The check uses the combined kVoltsMeasured1 produced by CombineResults, not either
            // single reading.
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

        /// <summary>
        /// The configured safety-switch setting applies to the first high-voltage row of a run
        /// only; every other row is sent with it cleared.
        /// </summary>
        protected void SetSafetySwitchEnforced(PowerFactorTestParameters oTestParams, bool bFirstRow)
        {
            // Example: with the configuration enforcing it, the first row of a high-voltage run
            // sends true, while a later row or any low-voltage row sends false.
            oTestParams.SafetySwitchEnforced = bFirstRow && !oTestParams.IsLowVoltageTest && m_oInstrument.ConfigParams.SafetySwitchEnforced;
        }

        /// <summary>
        /// Shows the cancellation on the instrument front panel and aborts the test.
        /// </summary>
        protected void CancelTest()
        {
            s_oLog.Debug("Test cancelled by user");
            // The culture is switched to English around the panel update and restored before the
            // throw, so the caller's culture is back in place when the exception leaves.
            m_oInstrument.SetCultureEnglish();
            UpdateInstrumentFrontPanelDisplay(SR.FPD_TestCancelled, SR.FPD_ByUser);
            m_oInstrument.RestoreCulture();
            // Cancel is set on m_oWorkEventArgs before the throw. The CancelException then unwinds
            // whichever test loop called this, so no code after the call runs.
            m_oWorkEventArgs.Cancel = true;
            throw new CancelException();
        }

        /// <summary>
        /// Shows the tap changer move failure on the instrument front panel and aborts the test.
        /// </summary>
        protected void TapChangerMoveFailure()
        {
            s_oLog.Debug("Tap changer move failure in M7100");
            // Uses the same English-culture panel pattern as CancelTest, but Cancel is not set;
            // the TapChangerMoveException alone ends the test.
            m_oInstrument.SetCultureEnglish();
            UpdateInstrumentFrontPanelDisplay(SR.FPD_TapChanger, SR.FPD_MoveFailure);
            m_oInstrument.RestoreCulture();
            throw new TapChangerMoveException();
        }

        /// <summary>
        /// Clears the results when no voltage is measured, and optionally scales
        /// current and watts to a 10 kV reference.
        /// </summary>
        /// <param name="rr">Measurement results to adjust.</param>
        /// <param name="bDisplayTo10KV">True to reference the results to 10 kV.</param>
        protected virtual void AdjustResults(M7RequestResults rr, bool bDisplayTo10KV)
        {
            // An exact 0 meter voltage zeroes the measured voltage and current, watts, power
            // factor, tangent delta, every capacitance, inductance and resistance value, the
            // specimen peaks and the input current. fkVoltageMeasured2, fAmpsMeasured2 and
            // fAmpsForMeters are left untouched.
            if (rr.m_oTestData.fkVoltageForMeters == 0f)
            {
                s_oLog.Debug("AdjustResults:  KVoltMeas = 0");
                rr.m_oTestData.fkVoltageMeasured1 = 0f;
                rr.m_oTestData.fAmpsMeasured1 = 0f;
                rr.m_oTestData.fWatts = 0f;
                rr.m_oTestData.fPowerFactor = 0f;
                rr.m_oTestData.fTangentDelta = 0f;
                rr.m_oTestData.fSeriesCap = 0f;
                rr.m_oTestData.fParallelCap = 0f;
                rr.m_oTestData.fSeriesInd = 0f;
                rr.m_oTestData.fParallelInd = 0f;
                rr.m_oTestData.fSeriesRes = 0f;
                rr.m_oTestData.fParallelRes = 0f;
                rr.m_oTestData.fSpecimenPeak = 0f;
                rr.m_oTestData.fSpecimenPeakMin = 0f;
                rr.m_oTestData.fSpecimenPeakMax = 0f;
                rr.m_oThermalData.fAmpInputCurrent = 0f;
            }

            if (bDisplayTo10KV)
            {
                float fAmps = rr.m_oTestData.fAmpsMeasured1;
                float fWatts = rr.m_oTestData.fWatts;
                // Skipped when the measured voltage is 0, which also covers results just zeroed
                // above, so no division by zero occurs.
                if (rr.m_oTestData.fkVoltageMeasured1 != 0f)
                {
                    // Current scales linearly and watts scale with the square: a reading at 5 kV
                    // with 2 mA and 0.1 W becomes 4 mA and 0.4 W at 10 kV.
                    float fScale = 10f / rr.m_oTestData.fkVoltageMeasured1;
                    rr.m_oTestData.fAmpsMeasured1 = fScale * fAmps;
                    rr.m_oTestData.fWatts = fScale * fScale * fWatts;
                }
            }
        }

        protected void CombineResults(ConfigurationParameters oConfig,
                                    PowerFactorTestResults oTestResults,
                                    M4kTestData[] oTestData, M4kThermalData[] oThermalTestData)
        {
            s_oLog.Debug("CombineResults");

            // Each quantity pairs slot 0 with slot 1 through CalcResult. Currents are converted to
            // milliamps after combining.
            oTestResults.MilliAmpsForMeters = 1000.0f * CalcResult(oTestData[0].fAmpsForMeters, oTestData[1].fAmpsForMeters);
            oTestResults.MilliAmpsMeasured1 = 1000.0f * CalcResult(oTestData[0].fAmpsMeasured1, oTestData[1].fAmpsMeasured1);
            oTestResults.InputMilliAmps = 1000.0f * CalcResult(oThermalTestData[0].fAmpInputCurrent, oThermalTestData[1].fAmpInputCurrent);
            oTestResults.OutputMilliAmps = 1000.0f * CalcResult(oThermalTestData[0].fXfmrCurrent, oThermalTestData[1].fXfmrCurrent);
            oTestResults.Watts = CalcResult(oTestData[0].fWatts, oTestData[1].fWatts);

            oTestResults.kVoltsMeasured1 = CalcResult(oTestData[0].fkVoltageMeasured1, oTestData[1].fkVoltageMeasured1);
            oTestResults.kVoltsForMeters = CalcResult(oTestData[0].fkVoltageForMeters, oTestData[1].fkVoltageForMeters);
            oTestResults.kVoltsMeasured2 = CalcResult(oTestData[0].fkVoltageMeasured2, oTestData[1].fkVoltageMeasured2);
            oTestResults.PowerFactor = CalcResult(oTestData[0].fPowerFactor, oTestData[1].fPowerFactor);

            // Capacitance and inductance each use the series or parallel pair chosen by their own
            // configured model.
            if (oConfig.CapacitanceModel == ECalculation.SERIES_MODEL)
            {
                oTestResults.Capacitance = CalcResult(oTestData[0].fSeriesCap, oTestData[1].fSeriesCap);
            }
            else
            {
                oTestResults.Capacitance = CalcResult(oTestData[0].fParallelCap, oTestData[1].fParallelCap);
            }

            if (oConfig.InductanceModel == ECalculation.SERIES_MODEL)
            {
                oTestResults.Inductance = CalcResult(oTestData[0].fSeriesInd, oTestData[1].fSeriesInd);
            }
            else
            {
                oTestResults.Inductance = CalcResult(oTestData[0].fParallelInd, oTestData[1].fParallelInd);
            }

            //get the thermal data from the reverse phase data if it is available
            if (oThermalTestData[1].iExtSensorInserted == 1)
            {
                // Only slot 1's sensor data is used. When its flag is not 1, the result keeps its
                // previous air temperature and humidity.
                oTestResults.AirTemp = oThermalTestData[1].fExtTemperature;
                oTestResults.Humidity = oThermalTestData[1].fExtHumidity;
            }
        }
        
        /// <summary>
        /// Checks if the measured voltage is within +/- 5% of the target voltage.
        /// </summary>
        /// <param name="fKVolts">Measured voltage.</param>
        /// <param name="fMaxVal">Target voltage.</param>
        /// <returns>True if measured voltage is within target.</returns>
        protected bool CheckVoltageLevel(float fKVolts, float fMaxVal)
        {
            float fUpperLimit;
            float fLowerLimit;

            //In DTA, largest change would be 9kV to 10kV, 5% change so used 5% as change to calculate the low limit, this may not be very accurate always.
            //In ObsaroLab, the Instrument sends back 7.75000 when requested value is 8 or 7.97500. The IWC data tells us fMaxVal is 7.75 that is 3% diff.
            //So widen the tolerance level to 5 percent.

            if (fMaxVal > 0.1f)
            {
                fUpperLimit = (fMaxVal * 1.05f); //Upper Limit = Requested Value = 12 volts * 1.05  = 12.6(5% change) 
                fLowerLimit = (fMaxVal * 0.95f); //Lower Limit = Requested Value = 8 volts * 0.95 = 7.6(5% change)
            }
            else
            {
                fUpperLimit = (fMaxVal * 1.05f);
                fLowerLimit = (fMaxVal * 0.95f);
            }

            bool bRetVal = false;
            // Both limits are inclusive, so a 10 kV target accepts 9.5 through 10.5. A target of 0
            // accepts only exactly 0, and a negative target never passes because its lower limit
            // lies above its upper one.
            if ((fKVolts >= fLowerLimit) &&
                (fKVolts <= fUpperLimit))
            {
                bRetVal = true;
            }
            s_oLog.Debug(string.Format("CheckVoltageLevel({0}):  Measured:{1} Target:{2}, High:{3}, Low{4}",
                    bRetVal, fKVolts, fMaxVal, fUpperLimit, fLowerLimit));

            return bRetVal;
        }
        /// <summary>
        /// This method should only be called while inside a test
        /// </summary>
        /// <param name="fMeasuredVoltage">How much voltage did we actually get?</param>
        /// <param name="fRequestedVoltage">How much did we want?</param>
        /// <returns>True if levels are a match.</returns>
        protected bool VoltageLevelOk(float fMeasuredVoltage, float fRequestedVoltage)
        {
            //override for instrument simulator
            if (m_oChannel.IsSimulated())
                return true;
            else if (CheckVoltageLevel(fMeasuredVoltage, fRequestedVoltage))
            {
                // Reached only for a real channel whose reading lies inside the ±5% window of
                // CheckVoltageLevel.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends a M7UpdateTest message, then checks for AckInProgress exception.
        /// If present, handles the exception by going into a wait for the command to complete.
        /// </summary>
        /// <param name="ut">Message sending data to instrument.</param>
        /// <param name="oRunner">"This" reference, set in test initialization (base class).</param>
        protected void SendM7UpdateTestParametersMessage(M7UpdateTest ut, BackgroundWorker oRunner)
        {
            try
            {
                // Only AckInProgressException is handled. The wait that follows can itself throw
                // for cancel or skip, and any other exception from Execute reaches the caller.
                ut.Execute(m_oChannel);
            }
            catch (AckInProgressException)
            {
                //Wait for the instrument to complete the operation
                WaitForCommandToComplete(oRunner);
            }
        }

        /// <summary>
        /// Waits until the instrument reports the pending command as complete,
        /// reporting the elapsed time to the user meanwhile.
        /// </summary>
        /// <param name="oRunner"></param>
        private void WaitForCommandToComplete(BackgroundWorker oRunner)
        {
            // One TestResults object is reused for every progress report from this wait.
            TestResults oTR = new TestResults();

            bool bAckInProgressMessageShown = false;
            M7CheckAckInProgress oReqCheckAckInProgress = new M7CheckAckInProgress();

            DateTime dt, startTime;
            // The elapsed-time message repeats at most every 5 seconds, while polls happen about
            // once a second.
            int iNormalWaitSeconds = 5;

            // dt starts at the start time, so the first failed poll reports at once. Its elapsed
            // time is then under a second, all parts are zero, and the message parameter goes out
            // empty.
            dt = startTime = DateTime.Now;
            while (true)
            {
                // Cancellation throws from CancelTest, and a skip request throws
                // SkipFrequencyButtonPressException; both leave without waiting for the command.
                if (oRunner.CancellationPending)
                {
                    CancelTest();
                    break;
                }

                //Added for Skip Button
                if (m_oInstrument.SkipFrequency)
                {
                    s_oLog.Debug("SkipFrequency request while in Ack-In-Progress state");
                    throw new SkipFrequencyButtonPressException();
                }

                oReqCheckAckInProgress.Execute(m_oChannel);

                // A Valid state ends the wait. The completion message is sent only if the
                // please-be-patient message was shown, so a quick acknowledgement stays silent.
                if (oReqCheckAckInProgress.CheckM7DataState(DATA_STATE.Valid))
                {
                    if (bAckInProgressMessageShown)
                    {
                        oTR.Status = TEST_STATUS.WARN;
                        oTR.Message = EM4kMsg.AckInProgressCompleted;
                        oTR.MsgParameter = string.Empty;
                        oRunner.ReportProgress(0, oTR);
                    }
                    break;
                }
                else
                {
                    //We have nothing back so show message
                    if (DateTime.Now >= dt)
                    {
                        // The next due time advances from the previous one, not from now, which
                        // keeps the messages on a 5-second grid: 0, 5 and 10 seconds after the
                        // start.
                        dt = dt.AddSeconds(iNormalWaitSeconds);
                        TimeSpan dsNow = DateTime.Now - startTime;

                        string sHrs = string.Empty;
                        string sMin = string.Empty;
                        string sSec = string.Empty;
                        // Zero parts are left out and the singular word is used for 1, so 65
                        // seconds reads as 1 minute 5 seconds. Only the Hours component of the
                        // TimeSpan is used, so whole days are not shown.
                        if (dsNow.Hours > 0)
                        {
                            sHrs = string.Format("{0} {1}", dsNow.Hours, dsNow.Hours == 1 ? SR.AckInProgress_Hour : SR.AckInProgress_Hours);
                        }
                        if (dsNow.Minutes > 0)
                        {
                            sMin = string.Format("{0} {1}", dsNow.Minutes, dsNow.Minutes == 1 ? SR.AckInProgress_Minute : SR.AckInProgress_Minutes);
                        }
                        if (dsNow.Seconds > 0)
                        {
                            sSec = string.Format("{0} {1}", dsNow.Seconds, dsNow.Seconds == 1 ? SR.AckInProgress_Second : SR.AckInProgress_Seconds);
                        }
                        string sElapsedTime = string.Empty;
                        if ((dsNow.Hours + dsNow.Minutes + dsNow.Seconds) > 0)
                        {
                            sElapsedTime = string.Format("{0}: {1} {2} {3}", SR.AckInProgress_ElapsedTime, sHrs, sMin, sSec);
                        }
                        oTR.Status = TEST_STATUS.WARN;
                        oTR.Message = EM4kMsg.PleaseBePatientAckInProgress;
                        oTR.MsgParameter = sElapsedTime;
                        oRunner.ReportProgress(0, oTR);

                        bAckInProgressMessageShown = true;
                    }
                    // Polls about once a second until the instrument answers, cancellation is
                    // requested or a skip is pressed.
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// Configure the leads for the desired circuit.
        /// </summary>
        /// <param name="eTestType">Test type to configure.</param>
        /// <param name="eCircuitDescription">Circuit type to configure.</param>
        protected void SetRelaysOrLeadConfiguration(ETest eTestType, ECircuitDescription eCircuitDescription)
        {
            // Only the circuit is passed on to SetLeadConfiguration.
            SetLeadConfiguration(eCircuitDescription);
        }

        private void SetLeadConfiguration(ECircuitDescription eCircuitDescription)
        {
            s_oLog.Debug(string.Format("SetLeadConfiguration: {0}", eCircuitDescription));
            // The circuit's cable-to-state map decides which of the five masks each cable's bit
            // joins.
            CircuitDescription oCab = new CircuitDescription(eCircuitDescription);

            UInt16 uMeasLeadState = 0;
            UInt16 uMeasSenseLeadState = 0;
            UInt16 uHVhighLeadState = 0;
            UInt16 uHVlowLeadState = 0;
            UInt16 uGUARDLeadState = 0;       //Always zero, no guard lead

            //Iterate over all cables, setting LED state based on desired state, cable and test.
            foreach (KeyValuePair<ECables10, ECableStates> kvp in oCab.CableStateDictionary)
            {
                // Each state routes the cable into one mask. H3_HV_MODE_STATE and any state not
                // listed add nothing, and several cables can share a mask, each adding its own
                // bit.
                switch (kvp.Value)
                {
                    case ECableStates.H1_HV_MODE_STATE:
                    case ECableStates.H2_HV_MODE_STATE:
                        uHVhighLeadState = ConfigureLead(uHVhighLeadState, kvp.Key);
                        break;

                    case ECableStates.X1_NOT_MINUS_MEASURE_STATE:
                    case ECableStates.X2_PLUS_MEASURE_STATE:
                    case ECableStates.X1_OR_X2_MEASURE_STATE:
                    case ECableStates.Y1_TO_X2_4W_MODE_STATE:
                        uMeasLeadState = ConfigureLead(uMeasLeadState, kvp.Key);
                        break;

                    case ECableStates.GROUND_STATE:
                    case ECableStates.Y1_OR_Y2_MEASURE_STATE:
                    case ECableStates.Y1_AND_Y2_MEASURE_STATE:
                    case ECableStates.H4_HV_MODE_STATE:
                        uMeasSenseLeadState = ConfigureLead(uMeasSenseLeadState, kvp.Key);
                        break;

                    case ECableStates.REVERSE_GROUND_MODE_STATE:
                        uHVlowLeadState = ConfigureLead(uHVlowLeadState, kvp.Key);
                        break;

                    case ECableStates.H3_HV_MODE_STATE:
                        break;
                }
            }
            //Send message
            M7LeadConfiguration oReq = new M7LeadConfiguration(uMeasLeadState, uMeasSenseLeadState, uHVhighLeadState, uHVlowLeadState, uGUARDLeadState);
            // The message carries the five masks, with the guard mask always 0.
            oReq.Execute(m_oChannel);
            // The thread then sleeps one second before returning, so every caller pays that delay
            // after the lead message.
            System.Threading.Thread.Sleep(1000);
        }

        private UInt16 ConfigureLead(UInt16 uLeadState, ECables10 eCable)
        {
            // Each cable ORs in one bit: H1_YELLOW_BLUE through H4_WHITE use bits 0 to 3, Y1_BLACK
            // and Y2_YLW bits 4 and 5, X1_RED_FACTORY and X2_RED bits 6 and 7, GND bit 10 and
            // GROUND_SCREEN bit 11. An unlisted cable returns the mask unchanged. Example:
            // Y1_BLACK added to 0x0400 gives 0x0410.
            switch (eCable)
            {
                case ECables10.GND:
                    uLeadState |= (0x0001 << 10);
                    break;
                case ECables10.GROUND_SCREEN:
                    uLeadState |= (0x0001 << 11);
                    break;
                case ECables10.Y1_BLACK:
                    uLeadState |= (0x0001 << 4);
                    break;
                case ECables10.Y2_YLW:
                    uLeadState |= (0x0001 << 5);
                    break;
                case ECables10.X1_RED_FACTORY:
                    uLeadState |= (0x0001 << 6);
                    break;
                case ECables10.X2_RED:
                    uLeadState |= (0x0001 << 7);
                    break;
                case ECables10.H1_YELLOW_BLUE:
                    uLeadState |= (0x0001 << 0);
                    break;
                case ECables10.H2_BLUE:
                    uLeadState |= (0x0001 << 1);
                    break;
                case ECables10.H3_WHITE_BLUE:
                    uLeadState |= (0x0001 << 2);
                    break;
                case ECables10.H4_WHITE:
                    uLeadState |= (0x0001 << 3);
                    break;
            }
            return uLeadState;
        }

        protected bool UpdateInstrumentFrontPanelDisplay(string sLine1, string sLine2)
        {
            // Logged at Info level before sending. The result is whatever M7FrontPanelDisplay
            // returns, and CancelTest and TapChangerMoveFailure ignore it.
            s_oLog.Info(string.Format("Start - Front Panel Display (Message 1E), Line1:{0}  Line2:{1}", sLine1, sLine2));
            return m_oInstrument.M7FrontPanelDisplay(sLine1, sLine2);
        }

        /// <summary>
        /// Based on eCircuit, returns the source and measurement cable combination.
        /// </summary>
        /// <param name="eCircuit">Circuit to determine cable combination for.</param>
        /// <returns>Cable combination for test.</returns>
        protected short ConfigureSourceAndMeasurement(ECircuitDescription eCircuit)
        {
            // Works on a new CircuitDescription. The switch re-labels one cable for each listed
            // circuit group: Y1_OR_Y2_MEASURE_STATE for the GST groups and H4_HV_MODE_STATE for
            // the numbered circuits. Circuits not listed keep their default states.
            CircuitDescription cd = new CircuitDescription(eCircuit);
            switch (eCircuit)
            {
                case ECircuitDescription.GST_SUP_LOW_Y1HV:
                case ECircuitDescription.GST_TIP_LOW_Y1HV:
                case ECircuitDescription.GST_EXCITATION_Y1HV:
                case ECircuitDescription.GST_TG_Y1:
                    cd.CableStateDictionary[ECables10.Y1_BLACK] = ECableStates.Y1_OR_Y2_MEASURE_STATE;
                    break;
                case ECircuitDescription.GST_SUP_LOW_Y2HV:
                case ECircuitDescription.GST_TIP_LOW_Y2HV:
                case ECircuitDescription.GST_EXCITATION_Y2HV:
                case ECircuitDescription.GST_TG_Y2:
                    cd.CableStateDictionary[ECables10.Y2_YLW] = ECableStates.Y1_OR_Y2_MEASURE_STATE;
                    break;
                case ECircuitDescription.GST_SUP_LOW_GNDHV:
                case ECircuitDescription.GST_TIP_LOW_GNDHV:
                case ECircuitDescription.GST_EXCITATION_1SIDEGND:
                case ECircuitDescription.GST_TG_GND:
                    cd.CableStateDictionary[ECables10.X1_RED_FACTORY] = ECableStates.Y1_OR_Y2_MEASURE_STATE;
                    break;
                case ECircuitDescription.GST_SUP_LOW_X1HV:
                case ECircuitDescription.GST_TIP_LOW_X1HV:
                case ECircuitDescription.GST_EXCITATION_X1HV:
                case ECircuitDescription.GST_SUP_LOW_X2HV:
                case ECircuitDescription.GST_TIP_LOW_X2HV:
                case ECircuitDescription.GST_EXCITATION_X2HV:
                    cd.CableStateDictionary[ECables10.X2_RED] = ECableStates.Y1_OR_Y2_MEASURE_STATE;
                    break;
                case ECircuitDescription.CIRCUIT_213:
                case ECircuitDescription.CIRCUIT_215:
                case ECircuitDescription.CIRCUIT_225:
                case ECircuitDescription.CIRCUIT_227:
                    cd.CableStateDictionary[ECables10.Y1_BLACK] = ECableStates.H4_HV_MODE_STATE;
                    break;
                case ECircuitDescription.CIRCUIT_211:
                case ECircuitDescription.CIRCUIT_216:
                case ECircuitDescription.CIRCUIT_223:
                case ECircuitDescription.CIRCUIT_228:
                    cd.CableStateDictionary[ECables10.Y2_YLW] = ECableStates.H4_HV_MODE_STATE;
                    break;
                case ECircuitDescription.CIRCUIT_212:
                case ECircuitDescription.CIRCUIT_214:
                case ECircuitDescription.CIRCUIT_224:
                case ECircuitDescription.CIRCUIT_226:
                    cd.CableStateDictionary[ECables10.X1_RED_FACTORY] = ECableStates.H4_HV_MODE_STATE;
                    break;
                case ECircuitDescription.CIRCUIT_217:
                case ECircuitDescription.CIRCUIT_218:
                case ECircuitDescription.CIRCUIT_219:
                case ECircuitDescription.CIRCUIT_220:
                case ECircuitDescription.CIRCUIT_221:
                case ECircuitDescription.CIRCUIT_222:
                    cd.CableStateDictionary[ECables10.X2_RED] = ECableStates.H4_HV_MODE_STATE;
                    break;
            }

            // Every cable's state ORs in its bits, so the result is the union over all cables.
            // Example: one cable in X1_OR_X2_MEASURE_STATE and one in GROUND_STATE give 0x0003 |
            // 0x0100 | 0x2000 = 0x2103.
            short iSourceAndMeasurementConfiguration = 0x0000;
            foreach (KeyValuePair<ECables10, ECableStates> kvp in cd.CableStateDictionary)
            {
                ECableStates st = kvp.Value;
                switch (st)
                {
                    // In X1_NOT_MINUS_MEASURE_STATE and X2_PLUS_MEASURE_STATE the cable matters.
                    // GND or GROUND_SCREEN add only 0x0200 or 0x0300, while Y1_BLACK, Y2_YLW and
                    // X1_RED_FACTORY also add 0x0002; any other cable in these states adds
                    // nothing.
                    case ECableStates.X1_NOT_MINUS_MEASURE_STATE:
                        switch (kvp.Key)
                        {
                            case ECables10.GND:
                            case ECables10.GROUND_SCREEN:
                                iSourceAndMeasurementConfiguration |= 0x0000;
                                iSourceAndMeasurementConfiguration |= 0x0200;
                                break;
                            case ECables10.Y1_BLACK:
                            case ECables10.Y2_YLW:
                            case ECables10.X1_RED_FACTORY:
                                iSourceAndMeasurementConfiguration |= 0x0002;
                                iSourceAndMeasurementConfiguration |= 0x0200;
                                break;
                        }
                        break;

                    case ECableStates.X2_PLUS_MEASURE_STATE:
                        switch (kvp.Key)
                        {
                            case ECables10.GND:
                            case ECables10.GROUND_SCREEN:
                                iSourceAndMeasurementConfiguration |= 0x0000;
                                iSourceAndMeasurementConfiguration |= 0x0300;
                                break;
                            case ECables10.Y1_BLACK:
                            case ECables10.Y2_YLW:
                            case ECables10.X1_RED_FACTORY:
                                iSourceAndMeasurementConfiguration |= 0x0002;
                                iSourceAndMeasurementConfiguration |= 0x0300;
                                break;
                        }
                        break;

                    case ECableStates.X1_OR_X2_MEASURE_STATE:
                        iSourceAndMeasurementConfiguration |= 0x0003;
                        iSourceAndMeasurementConfiguration |= 0x0100;
                        break;

                    case ECableStates.Y1_TO_X2_4W_MODE_STATE:
                        iSourceAndMeasurementConfiguration |= 0x0003;
                        iSourceAndMeasurementConfiguration |= 0x1000;
                        break;

                    case ECableStates.GROUND_STATE:
                        iSourceAndMeasurementConfiguration |= 0x2000;
                        break;

                    case ECableStates.Y1_OR_Y2_MEASURE_STATE:
                        iSourceAndMeasurementConfiguration |= 0x0300;
                        break;

                    case ECableStates.H4_HV_MODE_STATE:
                        iSourceAndMeasurementConfiguration |= 0x1000;
                        break;

                    case ECableStates.H3_HV_MODE_STATE:
                        iSourceAndMeasurementConfiguration |= 0x4000;
                        break;

                    // H1_HV_MODE_STATE and H2_HV_MODE_STATE add no bits, and neither does any
                    // state not listed.
                    case ECableStates.H1_HV_MODE_STATE:
                    case ECableStates.H2_HV_MODE_STATE:
                        break;
                }
            }

            // InitializeTest logs this value as four hex digits and sends it as iVoltageSource.
            return iSourceAndMeasurementConfiguration;
        }
    }
}
