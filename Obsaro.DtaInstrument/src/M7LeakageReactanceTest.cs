/*
 * Runs a leakage reactance test on an M7 instrument from a background worker and reports
 * intermediate and final results through it. RunTestEntry fixes the order: it activates the cable
 * LEDs, initializes the test, sends run-time parameters, sets the relays and starts the test.
 * RunRampTest then polls results until the voltage has settled at the requested level, or until a
 * give-up timer expires. After that, RunTestEntry stops the test, resets the LEDs and sets the
 * final outcome. CalculateLRResults turns the latest polled data into a results object, and
 * VoltageLevelOk checks that same data. A cancellation request is checked between steps and ends
 * the run through CancelTest.
 */
using log4net;
using System;
using System.ComponentModel;
using System.Threading;
using System.Linq;
using Obsaro.DtaCommon;
using System.Diagnostics;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Leakage Reactance Test
    /// </summary>
    public class M7LeakageReactanceTest : M7100TestBase
    {
        // create log stream                                                               
        protected static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7LeakageReactanceTest));
        
        /// <summary>
        /// Setup supplied by the caller; RunTestEntry writes to it (SafetySwitchEnforced) before
        /// initializing the test.
        /// </summary>
        protected LeakageReactanceTestParameters m_oTestSetup;
        /// <summary>
        /// Holds the outcome; its Status starts as FINAL in RunTestEntry and becomes FAIL when the
        /// give-up timer expires or the final voltage check fails.
        /// </summary>
        public LeakageReactanceTestResults m_oFinalResults = new LeakageReactanceTestResults();
        protected LeakageReactanceTestResults m_oIntermediateResults = new LeakageReactanceTestResults();
        protected LeakageReactanceTestResults m_oWarning = new LeakageReactanceTestResults();
        /// <summary>
        /// Replaced on every poll in RunRampTest; CalculateLRResults and VoltageLevelOk both read
        /// whatever the last poll stored here.
        /// </summary>
        protected M4kTestData m_oTestData = new M4kTestData();
        protected M4kThermalData m_oThermalTestData = new M4kThermalData();
        /// <summary>
        /// Chosen once from the circuit description and strobe setting, so the same LED set that is
        /// activated at the start is reset at the end.
        /// </summary>
        private EM7NewLedSet[] m_oLedSet;

        /// <summary>
        /// This indicates the state of the test
        /// </summary>
        private enum LRTestState
        {
            /// <summary>
            /// Waiting for a poll that reports neither ranging nor ramping.
            /// </summary>
            Settling,
            SubCycleResults,
            /// <summary>
            /// Quiet readings seen; waiting for the settling timer to expire.
            /// </summary>
            SettlingTimerRunning,
            /// <summary>
            /// Settled; accept the reading once the voltage level passes the check.
            /// </summary>
            TakeMeasurement
        }

        public M7LeakageReactanceTest(M7x00Instrument oInst, IChannel oChannel, LeakageReactanceTestParameters oPftp)
        {
            m_oChannel = oChannel;
            m_oTestSetup = oPftp;
            m_oInstrument = oInst;
            m_oLedSet = RelayUtil.GetLEDSet(m_oTestSetup.CircuitDescription, m_oInstrument.ConfigParams.StrobeEnforced);
        }

        /// <summary>
        /// Do all the work on a background thread
        /// </summary>
        /// <param name="oRunner">High level worker used to report progress</param>
        /// <param name="e">Used to set cancel flags</param>
        public void RunTestEntry(BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            //
            // Init class level
            //
            s_oLog.Info("M7LeakageReactanceTest: Start");
            s_oLog.Debug(String.Format("MaxKv: {0}, M7Circuit: {1}", m_oTestSetup.RequestedTestkV, m_oTestSetup.CircuitDescription));
            s_oLog.Debug(String.Format("Frequency: {0}, Settling: {1}", m_oTestSetup.BaseFrequency, m_oInstrument.ConfigParams.SettlingTime));

            m_oRunner = oRunner;
            m_oWorkEventArgs = e;

            // Each results object is given its status once here; later code only overwrites the
            // final and intermediate ones.
            m_oFinalResults.Status = TEST_STATUS.FINAL;
            m_oWarning.Status = TEST_STATUS.WARN;
            m_oIntermediateResults.Status = TEST_STATUS.INTERMEDIATE;

            if (m_oRunner.CancellationPending)
            {
                CancelTest();
            }

            //
            // Setup relays
            // 
            m_oInstrument.SetInstrumentCablesActiveState(m_oLedSet);

            if (m_oRunner.CancellationPending)
            {
                CancelTest();
            }

            // Safety switch enforcement is cleared before InitializeTest receives the setup, so a
            // low-voltage test runs without it.
            if (m_oTestSetup.IsLowVoltageTest)
            {
                m_oTestSetup.SafetySwitchEnforced = false;
            }

            InitializeTest(m_oTestSetup);

            m_oWarning.Message = EM4kMsg.LRinProgress;
            m_oRunner.ReportProgress(0, m_oWarning);

            // Run-time parameters are sent before the relays are set and the test is started.
            M7UpdateTest oRunTimeParms = SetupRuntimeParms();
            SendM7UpdateTestParametersMessage(oRunTimeParms, m_oRunner);
            if (m_oRunner.CancellationPending)
            {
                CancelTest();
            }

            SetRelaysOrLeadConfiguration(m_oTestSetup.TestType, m_oTestSetup.CircuitDescription);
            m_oInstrument.StartTest();

            RunRampTest();
            m_oInstrument.M7StopTestSequence(m_oRunner, m_oTestSetup.TestType);
            m_oInstrument.ResetInstrumentCablesActiveState(m_oLedSet);

            // A give-up has already marked the results failed; otherwise this checks the settled
            // measurement.
            if (m_oFinalResults.Status != TEST_STATUS.FAIL && VoltageLevelOk())
            {
                m_oFinalResults.Message = EM4kMsg.LRtestDone;
            }
            else
            {
                // Covers both a give-up inside RunRampTest and a settled reading that fails the
                // voltage check; both get the same message.
                m_oFinalResults.Status = TEST_STATUS.FAIL;
                m_oFinalResults.Message = EM4kMsg.DFRTestVoltageNotReached;
            }
        }

        /// <summary>
        /// Runs the test on a background thread
        /// </summary>
        private void RunRampTest()
        {
            // The fractional part of the configured settling seconds is dropped. The give-up
            // window is 20 s longer, e.g. 10 s settling gives a 30 s give-up; MTimer takes
            // milliseconds, hence the factor of 1000.
            int iSettlingTime = (int)m_oInstrument.ConfigParams.SettlingTime;
            int iGiveUpTime = 20 + iSettlingTime;
            MTimer oSettlingTimer = new MTimer(iSettlingTime * 1000);
            MTimer oGiveUpTimer = new MTimer(iGiveUpTime * 1000);
            s_oLog.Debug(String.Format("Starting LR Ramp Test, Settling Timer: {0} s  Giveup Timer: {1} s", iSettlingTime, iGiveUpTime));
            LRTestState eTestState = LRTestState.Settling;
            bool bDone = false;

            while (!bDone)
            {
                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }
                
                // Run requests
                if (m_oChannel.IsSimulated() && m_oInstrument.SimScript == null)
                {
                    // Paces the loop only for simulation without a script; with a script, polls
                    // run back to back.
                    System.Threading.Thread.Sleep(200); //for M7 simulations , having this sleep causes skipping the reading results from simScript
                }

                M7RequestResults oRequestResults = new M7RequestResults(m_oTestSetup.TestType);

                // For simulation
                if (m_oChannel.IsSimulated())
                {
                    // On a simulated channel the requested kV is passed along with the request.
                    oRequestResults.m_fKVoltRequested = (float)m_oTestSetup.RequestedTestkV;
                }

                // The averaging count equals the settling time in seconds, e.g. 10.
                oRequestResults.m_iSamplesToAvg = (short)iSettlingTime;
                oRequestResults.m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS;
                oRequestResults.Execute(m_oChannel);
                m_oTestData = oRequestResults.m_oTestData;

                // For simulation
                if (m_oChannel.IsSimulated() && m_oInstrument.SimScript == null)
                {
                    // Synthetic readings near 3.1 A, 61 W, 0.6 H and 6.3 ohm with up to 10% random
                    // spread. Power factor is watts*10/(kV*1000), e.g. 61 W at 10 kV gives 0.061.
                    Random random = new Random();
                    m_oTestData.iSamplesAveraged = 80;
                    m_oTestData.fkVoltageForMeters = (float)m_oTestSetup.RequestedTestkV;
                    m_oTestData.fkVoltageMeasured1 = (float)m_oTestSetup.RequestedTestkV;
                    m_oTestData.fAmpsForMeters = m_oTestData.fAmpsMeasured1 = 3.1f * (1.0f + 0.1f * (float)random.NextDouble());
                    m_oTestData.fWatts = 61f * (1.0f + 0.1f * (float)random.NextDouble());
                    m_oTestData.fPowerFactor = m_oTestData.fWatts * 10f / (m_oTestData.fkVoltageMeasured1 * 1000);
                    m_oTestData.fParallelCap = -1f;
                    m_oTestData.fSeriesCap = -1f;
                    m_oTestData.fParallelInd = 0.6f * (1f + 0.1f * (float)random.NextDouble()); ;
                    m_oTestData.fSeriesInd = 0.6f * (1.0f + 0.1f * (float)random.NextDouble());
                    m_oTestData.fParallelRes = 6.3f * (1.0f + 0.1f * (float)random.NextDouble());
                    m_oTestData.fSeriesRes = 6.3f * (1.0f + 0.1f * (float)random.NextDouble());

                    // Any other base frequency leaves the measured frequency as the request
                    // returned it.
                    if (m_oTestSetup.BaseFrequency == EBaseFrequency.FREQ_60HZ)
                    {
                        m_oTestData.fFrequencyMeas = 60f;
                    }
                    else if (m_oTestSetup.BaseFrequency == EBaseFrequency.FREQ_50HZ)
                    {
                        m_oTestData.fFrequencyMeas = 50f;
                    }
                }
                
                // Intermediate results are computed and reported on every poll, whatever the
                // state.
                CalculateLRResults(m_oIntermediateResults);
                bool bRanging = oRequestResults.CheckM7DataState(DATA_STATE.Ranging);
                bool bRamping = oRequestResults.CheckM7DataState(DATA_STATE.Ramping);

                // Ranging takes precedence for the reported status; ramping alone still reports
                // INTERMEDIATE.
                if (bRanging)
                {
                    m_oIntermediateResults.Status = TEST_STATUS.RANGING;
                }
                else
                {
                    m_oIntermediateResults.Status = TEST_STATUS.INTERMEDIATE;
                }

                m_oRunner.ReportProgress(0, m_oIntermediateResults);
                   
                switch (eTestState)
                {
                    // Wait for settling
                    case LRTestState.Settling:
                        s_oLog.Debug("LR - Voltage Ranging or Ramping");

                        // The settling timer restarts on each entry to this state. The give-up
                        // timer starts only on the first quiet poll and is not restarted when the
                        // state falls back, so the extra 20 s counts from that first quiet
                        // reading.
                        if (!bRanging && !bRamping)
                        {
                            oSettlingTimer.RestartTimeOutTimer();
                            s_oLog.Debug("LR - Settling Timer Started");
                            
                            if (!oGiveUpTimer.IsTimerRunning())
                            {
                                oGiveUpTimer.RestartTimeOutTimer();
                                s_oLog.Debug("LR - GiveUp Timer Started");
                            }

                            eTestState = LRTestState.SettlingTimerRunning;
                        }
                        break;

                    // Wait for settling timer to expire
                    case LRTestState.SettlingTimerRunning:
                        s_oLog.Debug("LR - Settling Timer Running");

                        if (bRanging | bRamping)
                        {
                            s_oLog.Debug(String.Format("LR - Stopping Settling Timer, Ranging:{0} Ramping:{1}", bRanging.ToString(), bRamping.ToString()));
                            oSettlingTimer.StopTimeOutTimer();
                            eTestState = LRTestState.Settling;
                        }
                        else if (oSettlingTimer.TimeOut || (ProtocolBase.m_eSimScriptEvent == ProtocolBase.SimScriptEvent.Discharge))
                        {
                            eTestState = LRTestState.TakeMeasurement;
                        }
                        break;

                    case LRTestState.TakeMeasurement:
                        s_oLog.Debug("LR - Taking Measurement");

                        // Renewed ranging or ramping sends the test back to wait for settling
                        // again. If the voltage check fails, the state stays here and retries on
                        // the next poll until the give-up timer expires.
                        if (bRanging | bRamping)
                        {
                            s_oLog.Debug(String.Format("LR - Measurement Cancelled, Ranging:{0} Ramping:{1}", bRanging.ToString(), bRamping.ToString()));
                            eTestState = LRTestState.Settling;
                        }
                        else if (VoltageLevelOk())
                        {
                            oGiveUpTimer.StopTimeOutTimer();
                            // The final results come from the same polled data as this poll's
                            // intermediate results.
                            CalculateLRResults(m_oFinalResults);

                            // Save external sensor data if any
                            if(oRequestResults.m_oThermalData.iExtSensorInserted == 1)
                            {
                                m_oFinalResults.AirTemp = oRequestResults.m_oThermalData.fExtTemperature;
                                m_oFinalResults.Humidity = oRequestResults.m_oThermalData.fExtHumidity;
                            }

                            s_oLog.Debug("LR - Success");
                            bDone = true;
                        }
                        break;
                    default:
                        break;
                }

                if (!bDone)
                {
                    // The give-up check runs after the state machine, so a measurement accepted on
                    // the same poll still counts as success.
                    if (oGiveUpTimer.TimeOut)
                    {
                        bDone = true;
                        m_oFinalResults.Status = TEST_STATUS.FAIL;
                        s_oLog.Debug("LR - Voltage Not Achieved");
                    } 
                }
            }

            s_oLog.Debug("LR - Stopping ramp test");
            return;
        }
       
 
        /// <summary>
        /// Calculate the LR results
        /// </summary>
        private void CalculateLRResults(LeakageReactanceTestResults oLrtr)
        {
            oLrtr.kVoltsMeasured1 = m_oTestData.fkVoltageMeasured1;
            oLrtr.kVoltsMeasured2 = m_oTestData.fkVoltageMeasured2;
            oLrtr.kVoltsForMeters = m_oTestData.fkVoltageForMeters;
            // Amps are converted to milliamps, e.g. 3.1 A becomes 3100 mA.
            oLrtr.MilliAmpsMeasured1 = m_oTestData.fAmpsMeasured1 * 1000f;
            oLrtr.MilliAmpsMeasured2 = m_oTestData.fAmpsMeasured2 * 1000f;
            oLrtr.MilliAmpsForMeters = m_oTestData.fAmpsForMeters * 1000f;
            oLrtr.Watts = m_oTestData.fWatts;
            oLrtr.PowerFactor = m_oTestData.fPowerFactor;
            // Capacitance is always set to -1 here, whatever the measured data holds.
            oLrtr.Capacitance = -1.0f;
            oLrtr.Resistance = m_oTestData.fSeriesRes;

            // The configured inductance model only chooses the reported inductance; the reactance
            // below always uses series inductance.
            if (m_oInstrument.ConfigParams.InductanceModel == ECalculation.SERIES_MODEL)
            {
                oLrtr.Inductance = m_oTestData.fSeriesInd;
            }
            else
            {
                oLrtr.Inductance = m_oTestData.fParallelInd;
            }

            oLrtr.Frequency = m_oTestData.fFrequencyMeas;
            float fFrequency = m_oTestData.fFrequencyMeas;
            // Reactance is normalized to 50 Hz, or to 60 Hz when the measured frequency is above
            // 55 Hz. Because (base)*2*pi*f*L/f reduces to base*2*pi*L, a 0.6 H series inductance
            // at 60 Hz gives about 226.2 ohm, and at 50 Hz about 188.5 ohm.
            float fOffset = (fFrequency > 55.0f) ? 10.0f : 0.0f;
            float fReactance = 0;
            float fImpedance = 0;
            float OMEGA = 2.0f * (float)Math.PI * fFrequency;
            float fXltHorseShoe = OMEGA * m_oTestData.fSeriesInd;

            // A zero measured frequency leaves the reactance at 0, so the impedance becomes the
            // magnitude of the series resistance.
            if (fFrequency != 0)
            {
                fReactance = (50.0f + fOffset) * fXltHorseShoe / fFrequency;
            }

            oLrtr.Reactance = fReactance;
            // Impedance is the magnitude of series resistance and reactance, e.g. R 6.3 and X
            // 226.2 give about 226.3 ohm.
            fImpedance = (float)Math.Sqrt((fReactance * fReactance + (m_oTestData.fSeriesRes * (m_oTestData.fSeriesRes))));
            oLrtr.Impedance = fImpedance;
        }

        /// <summary>
        /// Check whether requested voltage is reached or not.
        /// </summary>
        /// <returns></returns>
        private bool VoltageLevelOk()
        {
            // For simulation
            if (m_oChannel.IsSimulated())
            {
                // A simulated channel always passes the voltage check.
                return true;
            }

            // Compares the channel-1 measured kV against the requested kV.
            if (CheckVoltageLevel(m_oTestData.fkVoltageMeasured1, (float)m_oTestSetup.RequestedTestkV))
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Setup test specific parameters for run-time update
        /// </summary>
        private M7UpdateTest SetupRuntimeParms()
        {
            M7UpdateTest oRunTimeParms = new M7UpdateTest(false);
            oRunTimeParms.mode_latch1 = 0xFFFF;
            oRunTimeParms.mode_latch2 = 0xFFFF;
            oRunTimeParms.reference_type = (int)EReference.CURRENT;
            oRunTimeParms.ac_dc_test = (int)EM7AcDcFunctions.AC;
            oRunTimeParms.enable_volt_correct = (int)Enable_Volt_Correct.ENABLE;
            oRunTimeParms.test_phase = 0;
            // Requested kV is converted to volts and truncated to short, e.g. 12.5 kV becomes
            // 12500.
            oRunTimeParms.test_voltage_or_current = (short)(m_oTestSetup.RequestedTestkV * 1000);
            oRunTimeParms.voltage_or_current_scale = (ushort)(m_oInstrument.VoltageOrCurrentScale);
            oRunTimeParms.voltage_or_current_range = (short)m_oInstrument.VoltageOrCurrentRange;
            // Only a 50 Hz base frequency sends 50; every other setting sends 60.
            if (m_oTestSetup.BaseFrequency == EBaseFrequency.FREQ_50HZ)
            {
                oRunTimeParms.frequency = 50.0f;
            }
            else
            {
                oRunTimeParms.frequency = 60.0f;
            }

            return oRunTimeParms;
        }
    }
}
