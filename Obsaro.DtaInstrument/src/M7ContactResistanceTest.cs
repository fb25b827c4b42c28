/*
 * Runs a DC contact resistance test on one M7-series instrument channel and reports progress and
 * the final result through a BackgroundWorker. RunTestEntry prepares the test in a fixed order:
 * lead LEDs, current-source initialisation, DC runtime parameters, relays, start. It then hands
 * control to RunRampTest. RunRampTest polls results until the measured current is within 5% of the
 * requested value or a give-up timer expires. Each poll overwrites the shared m_oTestData and
 * m_oThermalTestData. ContactResistanceResults copies those records into result objects, and
 * CurrentLevelOk checks them. RunTestEntry then stops the test, clears the LEDs and sets the final
 * status from whatever the last poll left behind.
 */
using Obsaro.DtaCommon;
using System;
using System.ComponentModel;
using System.Threading;

namespace Obsaro.DtaInstrument
{
    public class M7ContactResistanceTest : M7100TestBase
    {
        protected static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(M7ContactResistanceTest));
        protected ContactResistanceTestParameters m_oTestSetup;

        /// <summary>
        /// Test-type code sent in the current-source initialisation message to select the contact
        /// resistance test.
        /// </summary>
        private const short CONTACT_RESISTANCE_TEST_TYPE = 8;

        /// <summary>
        /// Phases of the polling loop in RunRampTest, passed through in this order only: settle,
        /// wait for enough averaged samples, then check the current.
        /// </summary>
        private enum CRTestState
        {
            Settling,
            WaitingForSampleDuration,
            TakeMeasurement
        }

        /// <summary>
        /// LED set worked out once in the constructor from the circuit description and strobe
        /// setting. It is turned on before the test and reset after it.
        /// </summary>
        private EM7NewLedSet[] m_oLedSet;
        /// <summary>
        /// Result returned to the caller. Its Status is FAIL if the give-up timer fired or the
        /// final current check fails; otherwise it is FINAL.
        /// </summary>
        public ContactResistanceTestResults m_oFinalResults = new ContactResistanceTestResults();
        /// <summary>
        /// Overwritten on every poll and sent as progress, so listeners see one object whose values
        /// keep changing.
        /// </summary>
        protected ContactResistanceTestResults m_oIntermediateResults = new ContactResistanceTestResults();
        protected ContactResistanceTestResults m_oWarning = new ContactResistanceTestResults();
        protected M4kTestData m_oTestData = new M4kTestData();
        protected M4kThermalData m_oThermalTestData = new M4kThermalData();

        public M7ContactResistanceTest(M7x00Instrument oInst, IChannel oChannel, ContactResistanceTestParameters oCRtp)
        {
            m_oChannel = oChannel;
            m_oTestSetup = oCRtp;
            m_oInstrument = oInst;
            m_oLedSet = RelayUtil.GetLEDSet(m_oTestSetup.CircuitDescription, m_oInstrument.ConfigParams.StrobeEnforced);

            if (oChannel.IsSimulated() == true)
            {
                ((MChannelBase)(object)oChannel).CurrentSimulator = new Simulator("LV R", "");
            }
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread. The runner and event args are stored in base-class
        /// fields so CancelTest and the ramp loop can reach them.
        /// </summary>
        public void RunTestEntry(BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("M7ContactResistanceTest: Start");
            s_oLog.Debug(string.Format("MaxAmps: {0}, M7Circuit: {1}, Frequency: {2}",
                m_oTestSetup.RequestedTestAmps,
                m_oTestSetup.CircuitDescription,
                m_oTestSetup.BaseFrequency));

            m_oRunner = oRunner;
            m_oWorkEventArgs = e;

            // Statuses are reset here, so a FAIL left over from an earlier run on the same object
            // does not carry into this run's final decision.
            m_oFinalResults.Status = TEST_STATUS.FINAL;
            m_oWarning.Status = TEST_STATUS.WARN;
            m_oIntermediateResults.Status = TEST_STATUS.INTERMEDIATE;

            if (m_oRunner.CancellationPending)
            {
                CancelTest();
            }

            //
            // Set The Current-Source and Measurement leads and get ready for the test to start
            //
            m_oInstrument.SetInstrumentCablesActiveState(m_oLedSet);

            if (m_oRunner.CancellationPending)
            {
                CancelTest();
            }

            if (m_oTestSetup.IsLowVoltageTest == true)
            {
                m_oTestSetup.SafetySwitchEnforced = false;   // Ignore the safety switch on Low-Voltage tests
            }

            // Must run before the runtime update and the relay setup, because the instrument first
            // needs the source configuration and test type.
            InitializeTest(m_oTestSetup);                       // Set the Source and Measurement Config and test type
            m_oWarning.Message = EM4kMsg.CRTestInProgress;
            m_oRunner.ReportProgress(0, m_oWarning);

            // The DC parameters are sent only after initialisation and before the relays are set
            // and the test starts.
            M7UpdateTest oUpdt = SetupRuntimeParms();         // Set the DC parameters
            SendM7UpdateTestParametersMessage(oUpdt, m_oRunner);  // Command the M4100 with runtime parameters

            if (m_oRunner.CancellationPending)
            {
                CancelTest();
            }

            SetRelaysOrLeadConfiguration(m_oTestSetup.TestType, m_oTestSetup.CircuitDescription);

            m_oInstrument.StartTest();
            RunRampTest();
            // The stop sequence and LED reset run whether the ramp ended in success or on give-up.
            m_oInstrument.M7StopTestSequence(m_oRunner, m_oTestSetup.TestType, null);

            m_oInstrument.ResetInstrumentCablesActiveState(m_oLedSet);

            // A give-up has already marked the results failed; otherwise this checks the settled
            // measurement.
            if (m_oFinalResults.Status != TEST_STATUS.FAIL && CurrentLevelOk() == true)
            {
                m_oFinalResults.Message = EM4kMsg.CRTestDone;
            }
            else
            {
                // Reached when the give-up timer fired, or when the last polled current is outside
                // the ±5% window.
                m_oFinalResults.Status = TEST_STATUS.FAIL;
                m_oFinalResults.Message = EM4kMsg.DCTest_CurrentNotReached;
            }
        }

        /// <summary>
        /// Polls the channel once per pass. In simulation each pass sleeps 200 ms first. The loop
        /// ends only on a good current reading in TakeMeasurement or when the give-up timer
        /// expires.
        /// </summary>
        private void RunRampTest()
        {
            // The settling time has two uses: the give-up delay and the number of samples the
            // instrument is asked to average.
            int iSettlingTime = (int)m_oInstrument.ConfigParams.SettlingTime; // Settling time (s)

            int iGiveupTime = 20; // Give up Time, 20 s after Settling Time
            iGiveupTime += iSettlingTime;

            // For example, a 10 s settling time gives 10 + 20 = 30 s, so the timer is built with
            // 30000 ms.
            MTimer oGiveUpTimer = new MTimer(iGiveupTime * 1000);

            CRTestState testState = CRTestState.Settling;
            bool bFinished = false;

            s_oLog.Debug(string.Format("Starting CR Ramp Test, Settling Timer: {0} s  Giveup Timer: {1} s", iSettlingTime, iGiveupTime));

            while (bFinished == false)
            {
                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }
                if (m_oChannel.IsSimulated())
                {
                    Thread.Sleep(200);
                }

                // A new request is built on every pass, so each pass reads fresh data from the
                // channel.
                M7RequestResults oResults = new M7RequestResults(m_oTestSetup.TestType);

                if (m_oChannel.IsSimulated())
                {
                    oResults.m_fKVoltRequested = 0.0f;
                }

                // With a 10 s settling time this asks for 10 averaged samples.
                // WaitingForSampleDuration later compares the reported count against the same
                // number.
                oResults.m_iSamplesToAvg = (short)iSettlingTime;
                oResults.m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS;

                oResults.Execute(m_oChannel);

                // Replaces the shared records that ContactResistanceResults and CurrentLevelOk
                // read.
                m_oTestData = oResults.m_oTestData;
                m_oThermalTestData = oResults.m_oThermalData;

                ContactResistanceResults(m_oIntermediateResults);

                bool isRanging = oResults.CheckM7DataState(DATA_STATE.Ranging);
                bool isRamping = oResults.CheckM7DataState(DATA_STATE.Ramping);
                bool isDeterminingDCOffset = oResults.CheckM7DataState(DATA_STATE.DeterminingDCOffset);

                // Ranging and DC-offset determination are shown as RANGING. Ramping alone is shown
                // as INTERMEDIATE. DataState is only updated in the ranging case.
                if (isRanging == true || isDeterminingDCOffset == true)
                {
                    m_oIntermediateResults.Status = TEST_STATUS.RANGING;
                    m_oIntermediateResults.DataState = oResults.m_oTestData.eDataState;
                }
                else
                {
                    m_oIntermediateResults.Status = TEST_STATUS.INTERMEDIATE;
                }
                m_oRunner.ReportProgress(0, m_oIntermediateResults);

                switch (testState)
                {
                    // Moves on only once the instrument reports none of ranging, ramping or
                    // DC-offset determination. The give-up timer is restarted at that point, so
                    // the give-up window counts from the end of settling.
                    case CRTestState.Settling:
                        s_oLog.Debug("CR - Voltage Ranging or Ramping");
                        if (!(isRanging || isRamping || isDeterminingDCOffset))
                        {
                            oGiveUpTimer.RestartTimeOutTimer();
                            s_oLog.Debug("CR - GiveUp Timer Started");
                            testState = CRTestState.WaitingForSampleDuration;
                        }

                        break;
                    // Waits until the instrument reports at least as many averaged samples as the
                    // settling time in seconds.
                    case CRTestState.WaitingForSampleDuration:
                        s_oLog.Debug(string.Format("CR - Waiting for Sampling Duration, {0} seconds.  ValueNow:{1}", iSettlingTime, m_oTestData.iSamplesAveraged));
                        // Wait for the SampleDuration
                        if (m_oTestData.iSamplesAveraged >= iSettlingTime)
                        {
                            testState = CRTestState.TakeMeasurement;
                        }

                        break;
                    case CRTestState.TakeMeasurement:
                        s_oLog.Debug("CR - Taking Measurement");
                        // If the current is out of tolerance, the state stays TakeMeasurement and
                        // the next poll is checked again until the give-up timer expires.
                        if (CurrentLevelOk() == true)
                        {
                            oGiveUpTimer.StopTimeOutTimer();
                            ContactResistanceResults(m_oFinalResults);
                            s_oLog.Debug("CR - Success");
                            bFinished = true;
                        }

                        break;
                }

                // The give-up check runs on every pass that has not finished, in every state.
                if (bFinished == false)
                {
                    if (oGiveUpTimer.TimeOut == true)
                    {
                        bFinished = true;
                        m_oFinalResults.Status = TEST_STATUS.FAIL;
                        s_oLog.Debug("CR - Current Not Achieved");
                    }
                }
            }

            s_oLog.Debug("CR - Stopping ramp test");
        }

        /// <summary>
        /// Copies the latest polled data into the given result. Amps are converted to milliamps, so
        /// 0.25 A becomes 250 mA. Air temperature and humidity are written only when the external
        /// sensor flag is 1; otherwise the target keeps its previous values.
        /// </summary>
        private void ContactResistanceResults(ContactResistanceTestResults oCrtr)
        {
            oCrtr.kVoltsMeasured1 = m_oTestData.fkVoltageMeasured1;
            oCrtr.kVoltsForMeters = m_oTestData.fkVoltageForMeters;
            oCrtr.MilliAmpsMeasured1 = m_oTestData.fAmpsMeasured1 * 1000.0f;
            oCrtr.MilliAmpsForMeters = m_oTestData.fAmpsForMeters * 1000.0f;
            oCrtr.Watts = m_oTestData.fWatts;
            oCrtr.Resistance = m_oTestData.fSeriesRes;
            oCrtr.SamplingDuration = m_oTestData.iSamplesAveraged;
            oCrtr.MaxPeakVoltage = m_oThermalTestData.fOvertempVal;
            oCrtr.MaxPeakCurrent = m_oThermalTestData.fCooldownTemp;

            if (m_oThermalTestData.iExtSensorInserted == 1)
            {
                oCrtr.AirTemp = m_oThermalTestData.fExtTemperature;
                oCrtr.Humidity = m_oThermalTestData.fExtHumidity;
            }
        }

        /// <summary>
        /// Always true on a simulated channel. Otherwise it checks the most recently polled current
        /// against the requested test current.
        /// </summary>
        private bool CurrentLevelOk()
        {
            if (m_oChannel.IsSimulated())
            {
                return true;
            }
            if (CheckCurrentLevel(m_oTestData.fAmpsMeasured1, (float)m_oTestSetup.RequestedTestAmps))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts currents within ±5% of the request, bounds included. For example, 100 A
        /// requested gives a window of 95 A to 105 A, so 94.9 A fails and 105 A passes. A request
        /// of 0 gives a window of exactly 0.
        /// </summary>
        private bool CheckCurrentLevel(float fAmps, float fRequestedAmps)
        {
            const float TOLERANCE = 0.05f;

            float fHigh = fRequestedAmps * (1.0f + TOLERANCE);
            float fLow = fRequestedAmps * (1.0f - TOLERANCE);

            bool bRet = false;
            if ((fAmps >= fLow) && (fAmps <= fHigh))
            {
                bRet = true;
            }

            s_oLog.Debug(
              string.Format("CheckCurrentLevel({0}):  Measured:{1} Target:{2}, High:{3}, Low{4}",
              bRet, fAmps, fRequestedAmps, fHigh, fLow));

            return bRet;
        }

        /// <summary>
        /// Builds and sends the current-source initialisation message. It is virtual, so derived
        /// tests can replace the message contents.
        /// </summary>
        protected virtual void InitializeTest(ContactResistanceTestParameters oTestParameters)
        {
            M7InitializeCurrentSourceTest oInitCurrCfg = new M7InitializeCurrentSourceTest();

            oInitCurrCfg.iVoltageSource = ConfigureSourceAndMeasurement(oTestParameters.CircuitDescription);        // Volt Source and Measurement Conf

            // Whole amps, rounded with Math.Round's default mode: 99.6 becomes 100, and 2.5
            // becomes 2.
            oInitCurrCfg.iTargetCurrent = (short)Math.Round(oTestParameters.RequestedTestAmps, 0);            // in 1A Unit

            // In 0.1 V units, Limited by the DCDeciVoltageLimit
            oInitCurrCfg.iVoltageLimit = (ushort)m_oInstrument.DCDeciVoltageLimit;

            oInitCurrCfg.iCurrentLimit = (short)m_oInstrument.DCCurrentLimit;
            oInitCurrCfg.iTestType = CONTACT_RESISTANCE_TEST_TYPE;
            // Boolean settings are sent as 1 or 0 shorts.
            oInitCurrCfg.iBeeperEnable = (short)(m_oInstrument.ConfigParams.BeeperEnabled == true ? 1 : 0);
            oInitCurrCfg.iStrobeEnforce = (short)(m_oInstrument.ConfigParams.StrobeEnforced == true ? 1 : 0);
            oInitCurrCfg.iSafetySwitchEnforce = (short)(oTestParameters.SafetySwitchEnforced == true ? 1 : 0);
            oInitCurrCfg.iLvInsertEnforce = LowVoltageLeadEnforcement(oTestParameters.CircuitDescription);

            oInitCurrCfg.fExtRefCapacitance = 0.0f;	     // external reference capacitance value
            oInitCurrCfg.fExtRefResistance = 0.0f;	     // external reference resistance value
            oInitCurrCfg.fExtRefPwrFactor = 0.0f;	     // external reference power factor value

            s_oLog.Debug(string.Format("InitializeCurrentSourceTest:  SourceAndMeasurementConfiguration = 0x{0:X4}", oInitCurrCfg.iVoltageSource));
            oInitCurrCfg.Execute(m_oChannel);
        }

        /// <summary>
        /// Builds the DC runtime update message. Phase and test voltage/current are zero because
        /// they are not used for DC.
        /// </summary>
        private M7UpdateTest SetupRuntimeParms()
        {
            M7UpdateTest oUpdt = new M7UpdateTest(true);

            oUpdt.mode_latch1 = 0xFFFF;
            oUpdt.mode_latch2 = 0xFFFF;

            oUpdt.reference_type = (byte)EReferenceType.MAIN_REF_TYPE;

            oUpdt.ac_dc_test = (byte)EM7AcDcFunctions.DC_RESISTANCE;
            oUpdt.enable_volt_correct = 1;

            oUpdt.test_phase = 0;        // Don't care for DC test
            oUpdt.test_voltage_or_current = 0;     // Don't care for DC test

            oUpdt.voltage_or_current_scale = (ushort)m_oInstrument.VoltageOrCurrentScale;
            oUpdt.voltage_or_current_range = (short)m_oInstrument.VoltageOrCurrentRange;

            // A BaseFrequency that converts to 0 selects 50 Hz; any other value selects 60 Hz.
            if ((int)m_oTestSetup.BaseFrequency == 0)
            {
                oUpdt.frequency = 50.0f;
            }
            else
            {
                oUpdt.frequency = 60.0f;
            }

            return oUpdt;
        }
    }
}
