/*
 * Runs a DC winding resistance measurement as a variant of the tap changer test. It overrides
 * three steps of M7TapChangerTest: current-source initialisation, the DC runtime parameters and
 * the polling ramp loop. RampTest polls the channel and first waits for settling, then for valid
 * or maximum-achievable-current data. It then holds until the instrument's PerformMeasurement flag
 * is set and copies the last reading into the caller's result. Each poll overwrites the shared
 * m_oTestData and m_oThermalTestData, which WindingResistanceResults maps into result objects. If
 * the give-up timer expires first, the result is marked FINAL_DC_TIMEOUT instead of FINAL.
 */
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
    public class WindingResistanceTest : M7TapChangerTest
    {
        protected static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(WindingResistanceTest));
        protected WindingResistanceTestResults m_oIntermediateResults = new WindingResistanceTestResults();
        protected M4kTestData m_oTestData = new M4kTestData();
        protected M4kThermalData m_oThermalTestData = new M4kThermalData();

        /// <summary>
        /// Test-type code sent in the current-source initialisation message to select the winding
        /// resistance test.
        /// </summary>
        private const short WINDING_RESISTANCE_TEST_TYPE = 9;

        /// <summary>
        /// Phases of RampTest, passed through in this order only.
        /// </summary>
        private enum WRTestState
        {
            Settling,
            WaitingForValidData,
            TakeMeasurement
        }

        public WindingResistanceTest(M7x00Instrument oInst, IChannel oChannel, TapChangerTestParameters[] cTestParameters, TapChangerTestResults[] cTestResults)
            : base(oInst, oChannel, cTestParameters, cTestResults)
        {
        }

        /// <summary>
        /// The parameters arrive typed as the base PowerFactorTestParameters but are cast to
        /// WindingResistanceTestParameters. The caller must therefore pass that subtype, or the
        /// cast throws InvalidCastException.
        /// </summary>
        protected override void InitializeTest(PowerFactorTestParameters oTestParameters)
        {
            WindingResistanceTestParameters oParams = (WindingResistanceTestParameters)(object)oTestParameters;

            M7InitializeCurrentSourceTest oInitCurrCfg = new M7InitializeCurrentSourceTest();

            oInitCurrCfg.iVoltageSource = ConfigureSourceAndMeasurement(oTestParameters.CircuitDescription);        // Volt Source and Measurement Conf

            // Whole amps, rounded with Math.Round's default mode, so 2.5 becomes 2.
            oInitCurrCfg.iTargetCurrent = (short)System.Math.Round(oParams.RequestedTestAmps, 0);                   // in 1A Unit

            // kV times 10000 gives 0.1 V units, so 2.5 kV becomes 25000. A ushort holds up to
            // 65535, which is 6.5535 kV.
            oInitCurrCfg.iVoltageLimit = (ushort)(oParams.DCVoltageLimit_In_kV * 1000d * 10d);                      // In 0.1 V units

            oInitCurrCfg.iCurrentLimit = (short)m_oInstrument.DCCurrentLimit;

            oInitCurrCfg.iTestType = WINDING_RESISTANCE_TEST_TYPE;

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
        /// Same DC runtime message as the contact resistance test. The frequency is 50 Hz when
        /// BaseFrequency converts to 0 and 60 Hz otherwise.
        /// </summary>
        protected override M7UpdateTest SetupRuntimeParms(PowerFactorTestParameters oTestParams, EPowerFactorTestPhase ePhase)
        {
            M7UpdateTest oUpdt = new M7UpdateTest(true);

            oUpdt.mode_latch1 = 0xFFFF;
            oUpdt.mode_latch2 = 0xFFFF;

            oUpdt.reference_type = (byte)EReferenceType.MAIN_REF_TYPE;

            oUpdt.ac_dc_test = (byte)EM7AcDcFunctions.DC_RESISTANCE;
            oUpdt.enable_volt_correct = 1;

            oUpdt.test_phase = 0;		// Don't care for DC test

            oUpdt.test_voltage_or_current = 0;		// Don't care for DC test

            oUpdt.voltage_or_current_scale = (ushort)m_oInstrument.VoltageOrCurrentScale;
            oUpdt.voltage_or_current_range = (short)m_oInstrument.VoltageOrCurrentRange;

            if ((int)oTestParams.BaseFrequency == 0)
            {
                oUpdt.frequency = 50.0f;
            }
            else
            {
                oUpdt.frequency = 60.0f;
            }

            return oUpdt;
        }

        /// <summary>
        /// Polls until PerformMeasurement is set or the give-up timer expires. The timer only
        /// counts from the moment valid data is first seen, not from the start of the ramp.
        /// </summary>
        protected override void RampTest(TapChangerTestParameters oTestParams, TapChangerTestResults oTestResults)
        {
            int iSettlingTime = (int)m_oInstrument.ConfigParams.SettlingTime; // Settling time (s)
            // Configured in minutes. A value of 5 gives 5 × 60 × 1000 = 300000 ms.
            int iGiveupTime = m_oInstrument.ConfigParams.DCTestTimeout; // Timeout in minutes

            MTimer oGiveUpTimer = new MTimer(iGiveupTime * 60 * 1000);

            WRTestState testState = WRTestState.Settling;
            bool bFinished = false;

            s_oLog.Debug(string.Format("Starting WR Ramp Test, Settling Timer: {0} s  Giveup Timer: {1} s", iSettlingTime, iGiveupTime));

            while (bFinished == false)
            {
                if (m_oRunner.CancellationPending)
                {
                    CancelTest();
                }
                if (m_oChannel.IsSimulated())
                {
                    System.Threading.Thread.Sleep(200);
                }

                M7RequestResults oResults = new M7RequestResults(oTestParams.TestType);

                if (m_oChannel.IsSimulated())
                {
                    oResults.m_fKVoltRequested = 0.0f;
                }

                // The settling time in seconds is used as the number of samples to average.
                oResults.m_iSamplesToAvg = (short)iSettlingTime;
                oResults.m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS;

                oResults.Execute(m_oChannel);

                m_oTestData = oResults.m_oTestData;
                m_oThermalTestData = oResults.m_oThermalData;

                WindingResistanceResults(m_oIntermediateResults);

                bool isRanging = oResults.CheckM7DataState(DATA_STATE.Ranging);
                bool isRamping = oResults.CheckM7DataState(DATA_STATE.Ramping);
                bool isDeterminingDCOffset = oResults.CheckM7DataState(DATA_STATE.DeterminingDCOffset);
                bool isMaxAchievableCurrent = oResults.CheckM7DataState(DATA_STATE.MaxAchievableCurrent);

                // Maximum achievable current counts as usable data, so the test can still complete
                // when the requested current cannot be reached.
                bool isDataValid = m_oTestData.eDataState == DATA_STATE.Valid ||
                  isMaxAchievableCurrent;

                // Unlike the contact resistance loop, the data state is published on every poll,
                // not only while ranging.
                m_oIntermediateResults.DataState = oResults.m_oTestData.eDataState;

                if (isRanging == true || isDeterminingDCOffset == true)
                {
                    m_oIntermediateResults.Status = TEST_STATUS.RANGING;
                }
                else
                {
                    m_oIntermediateResults.Status = TEST_STATUS.INTERMEDIATE;
                }

                // Set before the switch below. On the poll that enters TakeMeasurement it is still
                // false, and it becomes true from the next poll on.
                m_oIntermediateResults.DataStable = testState == WRTestState.TakeMeasurement;
                // The maximum-achievable-current message is shown only after the measurement phase
                // is reached and while the instrument is not ranging or finding the DC offset.
                if (isMaxAchievableCurrent == true && isRanging == false && isDeterminingDCOffset == false &&
                  testState == WRTestState.TakeMeasurement)
                {
                    m_oIntermediateResults.Message = EM4kMsg.WRMaxAchievableCurrent;
                }
                else
                {
                    m_oIntermediateResults.Message = EM4kMsg.WRTestInProgress;
                }

                m_oRunner.ReportProgress(0, m_oIntermediateResults);

                switch (testState)
                {
                    // Leaves settling once ranging, ramping and DC-offset determination have all
                    // stopped. No timer is restarted here.
                    case WRTestState.Settling:
                        s_oLog.Debug("WR - Voltage Ranging or Ramping");
                        if (!(isRanging || isRamping || isDeterminingDCOffset))
                        {
                            testState = WRTestState.WaitingForValidData;
                        }
                        break;
                    // The give-up timer is restarted when data first becomes valid or reaches
                    // maximum achievable current.
                    case WRTestState.WaitingForValidData:
                        s_oLog.Debug("WR - Waiting for Valid Data");
                        if (isDataValid)
                        {
                            oGiveUpTimer.RestartTimeOutTimer();
                            s_oLog.Debug("WR - GiveUp Timer Started");
                            testState = WRTestState.TakeMeasurement;
                        }
                        break;
                    // Completion depends on the instrument's PerformMeasurement flag, not on a
                    // current tolerance check. The loop keeps polling and publishing until that
                    // flag is true.
                    case WRTestState.TakeMeasurement:
                        s_oLog.Debug("WR - Taking Measurement");
                        if (m_oInstrument.PerformMeasurement == true)
                        {
                            oGiveUpTimer.StopTimeOutTimer();
                            // The caller's result must be a WindingResistanceTestResults for this
                            // cast to succeed.
                            WindingResistanceResults((WindingResistanceTestResults)(object)oTestResults);

                            oTestResults.Status = TEST_STATUS.FINAL;
                            s_oLog.Debug("WR - Success");
                            bFinished = true;
                        }

                        break;
                }

                if (bFinished == false)
                {
                    if (oGiveUpTimer.TimeOut)
                    {
                        bFinished = true;
                        s_oLog.Debug("WR - Timed out");

                        // A timeout still ends the ramp normally, but with a distinct final
                        // status. Fields copied by WindingResistanceResults are not updated in
                        // this case.
                        oTestResults.Status = TEST_STATUS.FINAL_DC_TIMEOUT;
                    }
                }
            }

            // Clears the progress message so the shared intermediate object does not keep the
            // in-progress or maximum-current text after the ramp.
            m_oIntermediateResults.Message = EM4kMsg.NoMessage;
            s_oLog.Debug("WR - Stopping ramp test");
        }

        /// <summary>
        /// Same mapping as the contact resistance test: amps are multiplied by 1000 into milliamps.
        /// Air temperature and humidity are copied only when the external sensor flag is 1.
        /// </summary>
        protected void WindingResistanceResults(WindingResistanceTestResults oWrtr)
        {
            oWrtr.kVoltsMeasured1 = m_oTestData.fkVoltageMeasured1;
            oWrtr.kVoltsForMeters = m_oTestData.fkVoltageForMeters;
            oWrtr.MilliAmpsMeasured1 = m_oTestData.fAmpsMeasured1 * 1000.0f;
            oWrtr.MilliAmpsForMeters = m_oTestData.fAmpsForMeters * 1000.0f;
            oWrtr.Watts = m_oTestData.fWatts;
            oWrtr.Resistance = m_oTestData.fSeriesRes;
            oWrtr.SamplingDuration = m_oTestData.iSamplesAveraged;
            oWrtr.MaxPeakVoltage = m_oThermalTestData.fOvertempVal;
            oWrtr.MaxPeakCurrent = m_oThermalTestData.fCooldownTemp;
            if (m_oThermalTestData.iExtSensorInserted == 1)
            {
                oWrtr.AirTemp = m_oThermalTestData.fExtTemperature;
                oWrtr.Humidity = m_oThermalTestData.fExtHumidity;
            }
        }

        /// <summary>
        /// Always true on a simulated channel. Otherwise it applies the ±5% window in
        /// CheckCurrentLevel to the values passed in.
        /// </summary>
        protected bool CurrentLevelOk(float fAmps, float fRequestedAmps)
        {
            if (m_oChannel.IsSimulated())
            {
                return true;
            }
            if (CheckCurrentLevel(fAmps, fRequestedAmps))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The bounds are inclusive. For example, a 50 A request gives 47.5 A to 52.5 A.
        /// </summary>
        private bool CheckCurrentLevel(float fAmps, float fRequestedAmps)
        {
            const float TOLERANCE = 0.05f;

            float fHigh = fRequestedAmps * (1.0f + TOLERANCE);
            float fLow = fRequestedAmps * (1.0f - TOLERANCE);

            bool bRet = false;
            if ((fAmps >= fLow) && (fAmps <= fHigh)) bRet = true;

            s_oLog.Debug(
              string.Format("CheckCurrentLevel({0}):  Measured:{1} Target:{2}, High:{3}, Low{4}",
              bRet, fAmps, fRequestedAmps, fHigh, fLow));

            return bRet;
        }
    }
}
