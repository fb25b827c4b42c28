/*
 * Runs a sequence of demagnetization rows on an M7100 instrument from a background worker, one row
 * per matching entry in the parameter and result arrays. For each row, an optional
 * winding-resistance pass first drives a DC current through the core (RunCoreSaturationProcess and
 * WRRampTest), and then an AC voltage demag pass runs (RunDemagProcess and DemagRampTest). Each
 * pass follows the same order: report a starting message, initialize the source, send runtime
 * parameters, set relays and cable LEDs, start, poll results until a small state machine finishes,
 * report, and stop. Samples pass from the polling loop to WindingResistanceResults through shared
 * fields, and cancellation is checked between steps.
 */
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument.LocalizedStrings;
using System;
using System.ComponentModel;
using System.Threading;
using log4net;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Demagnetization tests for M7100.
	/// </summary>
	public class M7DemagnetizationTest : M7100TestBase
	{
		private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7DemagnetizationTest));

		/// <summary>
		/// Parallel arrays indexed by row: result entry i receives the outcome of parameter entry
		/// i, so the results array must be at least as long as the parameters array.
		/// </summary>
		protected DemagnetizationTestParameters[] m_cTestParameters;
		protected DemagnetizationTestResults[] m_cTestResults;

		/// <summary>
		/// Latest sample from the winding-resistance poll loop. WRRampTest overwrites these fields
		/// on each pass and WindingResistanceResults reads them, so they always hold the most
		/// recent request.
		/// </summary>
		private M4kTestData m_oTestData = new M4kTestData();
		private M4kThermalData m_oThermalTestData = new M4kThermalData();

		/// <summary>
		/// LED set chosen for the current row's circuit, kept so RunDemagProcess can reset the same
		/// cable state after its pass.
		/// </summary>
		private EM7NewLedSet[] m_oLedSet;

		public M7DemagnetizationTest(M7x00Instrument oInst, IChannel oChannel,
									 DemagnetizationTestParameters[] cTestParameters,
									 DemagnetizationTestResults[] cTestResults)
		{
			// Stores the instrument, channel and both arrays by reference without validation, so
			// later changes to array entries are seen by the run.
			m_oInstrument = oInst;
			m_oChannel = oChannel;
			m_cTestParameters = cTestParameters;
			m_cTestResults = cTestResults;
		}

		/// <summary>
		/// Main Test Entry point
		/// this method steps through the Demag records in the grid.
		/// Some are demag only records, some contain Winding Resistance first.
		/// </summary>
		public void RunTestEntry(BackgroundWorker oRunner, DoWorkEventArgs e)
		{
			s_oLog.Info("Demagnetization: Start");
			m_oRunner = oRunner;
			m_oWorkEventArgs = e;

			// A cancellation already requested is handed to CancelTest before any row starts; the
			// same check recurs between hardware steps throughout.
			if (m_oRunner.CancellationPending)
			{
				CancelTest();
			}

			for (int i = 0; i < m_cTestParameters.Length; ++i)
			{
				DemagnetizationTestParameters oTestParams = m_cTestParameters[i];
				DemagnetizationTestResults oTestResults = m_cTestResults[i];

				// Low-voltage rows drop the safety-switch requirement even for the
				// winding-resistance pass, because InitializeWRTest copies this flag into the
				// instrument setup.
				if (oTestParams.IsLowVoltageTest)
				{
					oTestParams.SafetySwitchEnforced = false;
				}

				// When SkipWRDuringDemag is set, the status checked below is whatever the result
				// object already held, since nothing in this loop resets it first.
				if (!oTestParams.SkipWRDuringDemag)
				{
					// run core saturation/demag prep-- Winding Resistance with Demag "turned on"
					RunCoreSaturationProcess(i, oTestParams, oTestResults);
				}

				// A timeout returns from the whole entry point, so later rows do not run and the
				// completed front-panel message below is not shown.
				if (oTestResults.Status == TEST_STATUS.FINAL_DC_TIMEOUT)
				{
					s_oLog.Info("Demagnetization: WR process timed out.");
					return; // don't run Demagnetization if Winding Resistance times out
				}
				else
				{
					s_oLog.Info("Demagnetization: WR process completed.");
				}

				// The demag pass always starts with the safety switch not enforced, whatever the
				// row's earlier setting.
				oTestParams.SafetySwitchEnforced = false;
				RunDemagProcess(i, oTestParams, oTestResults);
			}

			s_oLog.Info("Demagnetization: process completed.");

			// The front-panel text is resolved while the English culture is active, and
			// RestoreCulture must follow so the caller's culture is put back.
			m_oInstrument.SetCultureEnglish();
			UpdateInstrumentFrontPanelDisplay(SR.FPD_Demagnetization, SR.FPD_Completed);
			m_oInstrument.RestoreCulture();
		}

		/// <summary>
		/// Start a new test session (before the tests are run).
		/// </summary>
		public void StartTestSession()
		{
			// Total number of steps (row of data) to run in the test session.
			Int16 iNumSteps = (Int16)m_cTestParameters.Length;
			// Should take into account the WR part of the Demag Row, which doubles this Steps total
			if (!m_cTestParameters[0].SkipWRDuringDemag)
			{
				// Only the first row's flag is consulted, so every row is counted as if it matched
				// the first: three rows with WR enabled give 6 steps. Indexing the first row
				// requires at least one parameter row.
				iNumSteps *= 2;
			}

			m_oInstrument.M7100StartTestSession(iNumSteps);
		}

		/// <summary>
		/// Run the core saturation process at the higher current level
		/// </summary>
		private void RunCoreSaturationProcess(int nIdxRow, DemagnetizationTestParameters oTestParams, DemagnetizationTestResults oTestResults)
		{

			// In simulation, a winding-resistance simulator is installed on the channel, so the
			// polling loop receives simulated data for this pass.
			if (m_oChannel.IsSimulated())
			{
				((MChannelBase)m_oChannel).CurrentSimulator = new Simulator("WindingResistance", "");
			}

			string strFPDRow = String.Empty;
			string strFPDStatus = String.Empty;

			if (m_oRunner.CancellationPending)
			{
				CancelTest();
			}

			// pretest set leads
			s_oLog.Info("TC Test Loop: Move tap changer");

			// Tells the form which row is starting; TestParameterIdx ties the message to entry
			// nIdxRow.
			oMessageResults = new TapChangerTestResults();
			oMessageResults.Status = TEST_STATUS.WARN;
			oMessageResults.Message = EM4kMsg.TestStarting;
			oMessageResults.TestParameterIdx = nIdxRow;
			m_oMsgSeq.Message = oMessageResults;
			m_oRunner.ReportProgress(0, m_oMsgSeq);

			// pre-test Sequence
			s_oLog.Info("TC Test Loop: Starting test");
			// The current source must be initialized before runtime parameters are sent and before
			// StartTest.
			InitializeWRTest(oTestParams);

			m_fKVolt = 0F;
			M7UpdateTest oUpdate = SetupWRRuntimeParms(oTestParams, EPowerFactorTestPhase.NR_NORMAL);
			SendM7UpdateTestParametersMessage(oUpdate, m_oRunner);
			if (m_oRunner.CancellationPending)
			{
				CancelTest();
			}

			// Relays are set after the parameters are sent and before StartTest, and the cable
			// LEDs are then set for the same circuit.
			SetRelaysOrLeadConfiguration(oTestParams.TestType, oTestParams.CircuitDescription);

			m_oInstrument.StartTest();
			m_oLedSet = RelayUtil.GetLEDSet(oTestParams.CircuitDescription, m_oInstrument.ConfigParams.StrobeEnforced);
			m_oInstrument.SetInstrumentCablesActiveState(m_oLedSet);

			if (m_oRunner.CancellationPending)
			{
				CancelTest();
			}

			// Update FPD1
			s_oLog.Info("TC Test Loop: Update FPD1");
			m_oInstrument.SetCultureEnglish();
			strFPDRow = String.Format(SR.FPD_TestingRowX, oTestParams.GridRow);
			strFPDStatus = String.Format(SR.FPD_PhaseX, oTestParams.TestLabel_FPD);
			m_oInstrument.RestoreCulture();
			UpdateInstrumentFrontPanelDisplay(strFPDRow, strFPDStatus);

			oMessageResults = new TapChangerTestResults();
			oMessageResults.Status = TEST_STATUS.WARN;
			oMessageResults.Message = EM4kMsg.DemagInProgress;
			m_oMsgSeq.Message = oMessageResults;
			m_oRunner.ReportProgress(0, m_oMsgSeq);

			if (m_oRunner.CancellationPending)
			{
				CancelTest();
			}

			// RUN THIS TEST!
			WRRampTest(oTestParams, oTestResults);

			// Test Status handling
			TEST_STATUS s = oTestResults.Status;

			// since Demag doesn't have a normal "FINAL" Status like all the other tests, check the Wr Test result Status and then replace it here
			if ((s == TEST_STATUS.FINAL_DC_TIMEOUT))
			{
				oTestResults.Message = EM4kMsg.DemagTimeout;
			}
			else
			{
				// Have to report something
				oTestResults.Message = EM4kMsg.DFRTestDone;
				// use a special intermediate status to prevent the form from updating just this row
				oTestResults.Status = TEST_STATUS.DEMAG_CORE_PREPPED;
			}
			// The timeout message or the core-prepped status goes out through the message sequence
			// rather than directly as a row result.
			m_oMsgSeq.Message = oTestResults;
			m_oRunner.ReportProgress(0, m_oMsgSeq);

			s_oLog.Info("Demagnetization: WR Stop test");
			// The sequence stops after reporting, so the demag pass that follows begins from a
			// stopped instrument; the cable LED state set above is left in place.
			m_oInstrument.M7StopTestSequence(m_oRunner, oTestParams.TestType);
		}

		private void WRRampTest(TapChangerTestParameters oTestParams, TapChangerTestResults oTestResults)
		{
			// The configured settling time is reused as the number of samples each request
			// averages over.
			int nSettlingTime = (int)m_oInstrument.ConfigParams.SettlingTime;

			int nGiveUpTime = m_oInstrument.ConfigParams.DCTestTimeout;
			// DCTestTimeout is treated as minutes: a value of 5 gives 5 × 60 × 1000 = 300000 ms.
			MTimer oGiveUpTimer = new MTimer(nGiveUpTime * 60 * 1000);

			WRTestState eWRTestState = WRTestState.Settling;
			bool bUpdateComplete = false;

			s_oLog.Debug(String.Format("Starting WR Ramp Test, Settling Timer: {0} s  Giveup Timer: {1} s", nSettlingTime, nGiveUpTime));

			// Each pass fetches one result set, reports it as progress, and then advances the
			// three-stage state machine by at most one step. The loop ends on a measurement or a
			// timeout.
			while (!bUpdateComplete)
			{
				if (m_oRunner.CancellationPending)
				{
					CancelTest();
				}
				if (m_oChannel.IsSimulated())
				{
					System.Threading.Thread.Sleep(200); // Pretend it takes some time
				}

				M7RequestResults oRequestResults = new M7RequestResults(oTestParams.TestType);
				if (m_oChannel.IsSimulated())
				{
					// In simulation, the requested voltage on the request is zero for this DC
					// pass.
					oRequestResults.m_fKVoltRequested = 0;
				}

				oRequestResults.m_iSamplesToAvg = (short)nSettlingTime;

				oRequestResults.m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS;
				oRequestResults.Execute(m_oChannel);

				m_oTestData = oRequestResults.m_oTestData;
				m_oThermalTestData = oRequestResults.m_oThermalData;

				// Fills the progress object from the fields assigned just above, so it must come
				// after those two assignments.
				WindingResistanceResults(oResults);

				bool bIsRanging = oRequestResults.CheckM7DataState(DATA_STATE.Ranging);
				bool bIsRamping = oRequestResults.CheckM7DataState(DATA_STATE.Ramping);
				bool bIsDCOffsetting = oRequestResults.CheckM7DataState(DATA_STATE.DeterminingDCOffset);

				bool bIsValidData = (m_oTestData.eDataState == DATA_STATE.Valid);

				oResults.DataState = oRequestResults.m_oTestData.eDataState;
				// Ranging and DC-offset determination are both shown to the form as RANGING;
				// ramping alone is reported as INTERMEDIATE.
				if (bIsRanging || bIsDCOffsetting)
				{
					oResults.Status = TEST_STATUS.RANGING;
				}
				else
				{
					oResults.Status = TEST_STATUS.INTERMEDIATE;
				}

				m_oRunner.ReportProgress(0, oResults);

				switch (eWRTestState)
				{
					// Settling ends on the first sample that is neither ranging, ramping nor
					// determining the DC offset.
					case WRTestState.Settling:
						s_oLog.Debug("WR - Voltage Ranging or Ramping");
						// Are we ranging yet
						if (!(bIsRanging || bIsRamping || bIsDCOffsetting))
						{
							// Go to next state
							eWRTestState = WRTestState.WaitingForValidData;
						}
						break;

					case WRTestState.WaitingForValidData:
						s_oLog.Debug("WR - Waiting for Valid Data");
						// The give-up timer restarts when the first valid sample arrives. The
						// measurement is taken on the next pass, from that pass's sample.
						if (bIsValidData)
						{
							oGiveUpTimer.RestartTimeOutTimer();
							s_oLog.Debug("WR - GiveUp Timer Started");
							// Go to next state
							eWRTestState = WRTestState.TakeMeasurement;
						}
						break;

					case WRTestState.TakeMeasurement:
						s_oLog.Debug("WR - Taking Measurement");
						// The values copied here come from the sample fetched one poll after valid
						// data was first seen, and that sample's state is not checked again.
						oGiveUpTimer.StopTimeOutTimer();
						WindingResistanceResults(oTestResults);
						oTestResults.Status = TEST_STATUS.FINAL;
						s_oLog.Debug("WR - Success");

						// No more states
						bUpdateComplete = true;
						break;
				}

				if (!bUpdateComplete)
				{
					// Fault handling
					if (oGiveUpTimer.TimeOut)
					{
						// We didnt get the results we needed in time
						bUpdateComplete = true;	// aborting test
						s_oLog.Debug("WR - Timed out");
						oTestResults.Status = TEST_STATUS.FINAL_DC_TIMEOUT;
					}
				}// if (!bUpdateComplete)
			}//while (!bUpdateComplete)

			s_oLog.Debug("WR - Stopping ramp test");
		}

		/// <summary>
		/// Pass off state to alternatives
		/// </summary>
		private void RunDemagProcess(int nIdxRow, DemagnetizationTestParameters oTestParams, DemagnetizationTestResults oTestResults)
		{
			// In simulation, a demag simulator replaces the winding-resistance one installed by
			// the previous pass.
			if (m_oChannel.IsSimulated())
			{
				((MChannelBase)m_oChannel).CurrentSimulator = new Simulator("Demag", "");
			}

			string strFPDRow = String.Empty;
			string strFPDStatus = String.Empty;
			oMessageResults = new TapChangerTestResults();

			oMessageResults.Status = TEST_STATUS.WARN;
			oMessageResults.Message = EM4kMsg.TestStarting;
			oMessageResults.TestParameterIdx = nIdxRow;
			m_oMsgSeq.Message = oMessageResults;
			m_oRunner.ReportProgress(0, m_oMsgSeq);   //starting

			// Update FPD1
			s_oLog.Info("Demagnetization: Update FPD1");
			m_oInstrument.SetCultureEnglish();
			strFPDRow = String.Format(SR.FPD_TestingRowX, oTestParams.GridRow);
			strFPDStatus = String.Format(SR.FPD_PhaseX, oTestParams.TestLabel_FPD);
			m_oInstrument.RestoreCulture();
			UpdateInstrumentFrontPanelDisplay(strFPDRow, strFPDStatus);

			if (m_oRunner.CancellationPending)
			{
				CancelTest();
			}

			s_oLog.Info("Demagnetization: Starting test");
			// Follows the same order as the winding-resistance pass, but initializes a voltage
			// source in AC mode and sets relays for ETest.DEMAG instead of the row's test type.
			InitializeDemagTest(oTestParams);
			M7UpdateTest oUpdate = SetupDemagRuntimeParms(oTestParams);
			SendM7UpdateTestParametersMessage(oUpdate, m_oRunner);
			if (m_oRunner.CancellationPending)
			{
				CancelTest();
			}

			SetRelaysOrLeadConfiguration(ETest.DEMAG, oTestParams.CircuitDescription);

			m_oInstrument.StartTest();
			m_oLedSet = RelayUtil.GetLEDSet(oTestParams.CircuitDescription, m_oInstrument.ConfigParams.StrobeEnforced);
			m_oInstrument.SetInstrumentCablesActiveState(m_oLedSet);

			if (m_oRunner.CancellationPending)
			{
				CancelTest();
			}

			oMessageResults = new TapChangerTestResults();
			oMessageResults.Status = TEST_STATUS.WARN;
			oMessageResults.Message = EM4kMsg.DemagInProgress;
			m_oMsgSeq.Message = oMessageResults;
			m_oRunner.ReportProgress(0, m_oMsgSeq);

			if (m_oRunner.CancellationPending)
			{
				CancelTest();
			}

			s_oLog.Info("Demagnetization: Update Set LEDs");

			// RUN THIS TEST!
			DemagRampTest(oTestParams, oTestResults);

			// A FAIL status is reported as voltage not reached; any other status receives the done
			// message.
			if (oTestResults.Status == TEST_STATUS.FAIL)
			{
				oTestResults.Message = EM4kMsg.DFRTestVoltageNotReached;
			}
			else
			{
				oTestResults.Message = EM4kMsg.DFRTestDone;
			}
			// The row result is reported directly instead of through the message sequence used by
			// the core-prep pass.
			m_oRunner.ReportProgress(0, oTestResults);

			s_oLog.Debug("Demagnetization test completed");

			// Update FPD2
			s_oLog.Info("Demagnetization: Update FPD2");
			m_oInstrument.SetCultureEnglish();
			strFPDRow = String.Format(SR.FPD_RowX_PhaseY, oTestParams.GridRow, oTestParams.TestLabel_FPD);
			strFPDStatus = SR.FPD_Done;
			m_oInstrument.RestoreCulture();
			UpdateInstrumentFrontPanelDisplay(strFPDRow, strFPDStatus);

			s_oLog.Info("Demagnetization: Stop test");
			// The stop uses the row's own test type, even though the relays were set for DEMAG.
			m_oInstrument.M7StopTestSequence(m_oRunner, oTestParams.TestType);

			//reset leads before next test
			m_oInstrument.ResetInstrumentCablesActiveState(m_oLedSet);
		}

		/// <summary>
		/// Perform the demag test
		/// </summary>
		protected void DemagRampTest(TapChangerTestParameters oTestParam, TapChangerTestResults oTestResults)
		{
			// There is a single state: the loop exits on the first sample whose data state is
			// Valid, and no give-up timer applies.
			TestState testState = TestState.NonValidData;
			bool bUpdateComplete = false;

			int nSettlingTime = (int)m_oInstrument.ConfigParams.SettlingTime;

			// Reset so that a status left by the winding-resistance pass does not carry into this
			// pass.
			oTestResults.Status = TEST_STATUS.UNDEFINED;

			M4kTestData testData = null;
			M4kThermalData thermalData = null;

			s_oLog.Debug("Starting Demag Test");

			// The simulator restarts only when one is installed, so its demag data begins from the
			// start for each row.
			if (m_oChannel.IsSimulated() && (((MChannelBase)m_oChannel).CurrentSimulator != null))
			{
				((MChannelBase)m_oChannel).CurrentSimulator.Restart();     //Demag Sim
			}

			M7RequestResults oRequestResults = null;

			while (!bUpdateComplete)
			{
				if (m_oRunner.CancellationPending)
				{
					CancelTest();
				}
				if (m_oChannel.IsSimulated())
				{
					System.Threading.Thread.Sleep(200); // Pretend it takes some time
				}

				oRequestResults = new M7RequestResults(oTestParam.TestType);
				if (m_oChannel.IsSimulated())
				{
					// In simulation, the row's requested kV is put on the request; a live request
					// keeps the value set by its constructor.
					oRequestResults.m_fKVoltRequested = (float)oTestParam.RequestedTestkV;
				}

				oRequestResults.m_iSamplesToAvg = (short)nSettlingTime;

				// The output filter depends on the row's resonator setting, whereas the
				// winding-resistance pass always uses FIR_SLOW_RESULTS.
				oRequestResults.m_eFilterTypeOut = SetFilterType(oTestParam.UseResonatorFilter);
				oRequestResults.Execute(m_oChannel);

				#region State Testing

				testData = oRequestResults.m_oTestData;
				thermalData = oRequestResults.m_oThermalData;

				bool bIsRanging = oRequestResults.CheckM7DataState(DATA_STATE.Ranging);
				bool bIsRamping = oRequestResults.CheckM7DataState(DATA_STATE.Ramping);
				bool bIsRampingDown = oRequestResults.CheckM7DataState(DATA_STATE.RampdownInProgress);
				bool bIsValidData = (testData.eDataState == DATA_STATE.Valid);

				s_oLog.Debug(String.Format("Demag - Measurement Status: {0}{1}{2}{3}", bIsRanging ? "Ranging, " : "",
					bIsRamping ? "Ramping, " : "",
					bIsRampingDown ? "RampDown, " : "",
					bIsValidData ? "Valid " : ""));

				IntermediateResults(testData, thermalData);
				ExtendedResults(oResults, testData, thermalData);

				// Only ranging overrides the status that the two result helpers set on the
				// progress object.
				if (bIsRanging)
				{
					oResults.Status = TEST_STATUS.RANGING;
				}
				m_oRunner.ReportProgress(0, oResults);

				switch (testState)
				{
					case TestState.NonValidData:
						s_oLog.Debug("Demag - NonValidData");
						// Are Results Valid
						if (bIsValidData)
						{
							// Update complete
							bUpdateComplete = true;
						}
						break;
				}

				#endregion State Testing
			}

			// The final values come from the last polled sample, the one that ended the loop. The
			// frequency cast below requires the passed objects to be demagnetization types.
			oTestResults.kVoltsMeasured1 = testData.fkVoltageMeasured1;
			oTestResults.kVoltsMeasured2 = testData.fkVoltageMeasured2;
			oTestResults.kVoltsForMeters = testData.fkVoltageForMeters;
			((DemagnetizationTestResults)oTestResults).Frequency = ((DemagnetizationTestParameters)oTestParam).Frequency;
			oTestResults.Status = TEST_STATUS.FINAL;
			oTestResults.Message = EM4kMsg.PFtestDone;
		}
		/// <summary>
		/// Configures the instrument as a current source for the DC pass; it must run before the
		/// runtime update and StartTest.
		/// </summary>
		private void InitializeWRTest(DemagnetizationTestParameters oWRParams)
		{
			M7InitializeCurrentSourceTest initializeWrtTest = new M7InitializeCurrentSourceTest();

			initializeWrtTest.iVoltageSource = ConfigureSourceAndMeasurement(oWRParams.CircuitDescription);

			// Math.Round with zero digits rounds halves to even, so 12.5 A becomes 12 and 12.6 A
			// becomes 13.
			initializeWrtTest.iTargetCurrent = (Int16)Math.Round(oWRParams.RequestedTestAmps, 0);
			// The limit is sent in tenths of a volt: 2.5 kV × 1000 × 10 = 25000.
			initializeWrtTest.iVoltageLimit = (UInt16)(oWRParams.DCVoltageLimit_In_kV * 1000.0 * 10.0);
			initializeWrtTest.iCurrentLimit = (Int16)(m_oInstrument.DCCurrentLimit);
			// The mode is fixed to demag winding resistance rather than taken from the row.
			initializeWrtTest.iTestType = (Int16)(EInstrumentTestMode.DEMAG_WINDING_RESISTANCE);

			initializeWrtTest.iBeeperEnable = (Int16)(m_oInstrument.ConfigParams.BeeperEnabled ? 1 : 0);
			initializeWrtTest.iStrobeEnforce = (Int16)(m_oInstrument.ConfigParams.StrobeEnforced ? 1 : 0);
			initializeWrtTest.iSafetySwitchEnforce = (Int16)(oWRParams.SafetySwitchEnforced ? 1 : 0);
			initializeWrtTest.iLvInsertEnforce = LowVoltageLeadEnforcement(oWRParams.CircuitDescription);

			initializeWrtTest.fExtRefCapacitance = 0f;
			initializeWrtTest.fExtRefResistance = 0f;
			initializeWrtTest.fExtRefPwrFactor = 0f;

			s_oLog.Debug(String.Format("InitializeCurrentSourceTest:  SourceAndMeasurementConfiguration = 0x{0:X4}", initializeWrtTest.iVoltageSource));
			initializeWrtTest.Execute(m_oChannel);
		}

		// SetupWRRuntimeParms
		// Setup runtime parameters for the Winding Resistance portion of Demagnetization test
		private M7UpdateTest SetupWRRuntimeParms(PowerFactorTestParameters oTestParams, EPowerFactorTestPhase ePhase)
		{
			M7UpdateTest oUpdate = new M7UpdateTest(true);
			oUpdate.mode_latch1 = 0xffff;
			oUpdate.mode_latch2 = 0xffff;
			oUpdate.reference_type = 0;
			// DC mode with no voltage target; only the frequency depends on the row.
			oUpdate.ac_dc_test = (Int16)EM7AcDcFunctions.DC;
			oUpdate.enable_volt_correct = 1;
			oUpdate.test_phase = (byte)EPowerFactorTestPhase.NR_NORMAL;
			oUpdate.test_voltage_or_current = 0;
			oUpdate.voltage_or_current_scale = (UInt16)m_oInstrument.VoltageOrCurrentScale;
			oUpdate.voltage_or_current_range = (Int16)m_oInstrument.VoltageOrCurrentRange;

			// A BaseFrequency of 0 selects 50 Hz, and any other value selects 60 Hz.
			if ((int)oTestParams.BaseFrequency == 0)
			{
				oUpdate.frequency = (float)50.0;
			}
			else
			{
				oUpdate.frequency = (float)60.0;
			}

			return oUpdate;
		}

		/// <summary>
		/// Configures the voltage source for the AC demag pass; it must run before the runtime
		/// update and StartTest.
		/// </summary>
		private void InitializeDemagTest(DemagnetizationTestParameters oTestParameters)
		{
			M7InitializeVoltageSourceTest initializeDemagTest = null;

			initializeDemagTest = new M7InitializeVoltageSourceTest();
			initializeDemagTest.iTestType = (Int16)oTestParameters.TestMode;

			// Source routing comes from Msg3CircuitDescription, while the low-voltage lead
			// enforcement below uses CircuitDescription.
			initializeDemagTest.iVoltageSource = ConfigureSourceAndMeasurement(oTestParameters.Msg3CircuitDescription);

			// The target in volts is rounded half to even, so 0.25 kV gives 250. The voltage limit
			// equals the target and the current limit is zero.
			initializeDemagTest.iTargetVoltage = (Int16)Math.Round(oTestParameters.RequestedTestkV * 1000, 0);
			initializeDemagTest.iVoltageLimit = initializeDemagTest.iTargetVoltage;
			initializeDemagTest.iCurrentLimit = 0;

			initializeDemagTest.iBeeperEnable = (Int16)(m_oInstrument.ConfigParams.BeeperEnabled ? 1 : 0);
			initializeDemagTest.iStrobeEnforce = (Int16)(m_oInstrument.ConfigParams.StrobeEnforced ? 1 : 0);
			initializeDemagTest.iSafetySwitchEnforce = (Int16)(oTestParameters.SafetySwitchEnforced ? 1 : 0);
			initializeDemagTest.iLvInsertEnforce = LowVoltageLeadEnforcement(oTestParameters.CircuitDescription);

			initializeDemagTest.fExtRefCapacitance = 0f;
			initializeDemagTest.fExtRefResistance = 0f;
			initializeDemagTest.fExtRefPwrFactor = 0f;

			s_oLog.Debug(String.Format("InitializeTest:  SourceAndMeasurementConfiguration = 0x{0:X4}", initializeDemagTest.iVoltageSource));
			initializeDemagTest.Execute(m_oChannel);
		}

		// SetupDemagRuntimeParms
		// Setup Demag Test Runtime Parms
		private M7UpdateTest SetupDemagRuntimeParms(DemagnetizationTestParameters oTestParams)
		{
			M7UpdateTest oUpdate = new M7UpdateTest(false);
			oUpdate.mode_latch1 = 0xffff;
			oUpdate.mode_latch2 = 0xffff;
			oUpdate.reference_type = 0;
			oUpdate.ac_dc_test = (Int16)EM7AcDcFunctions.AC;
			oUpdate.enable_volt_correct = 1;
			oUpdate.test_phase = (byte)EPowerFactorTestPhase.NR_NORMAL;
			// The target is truncated here, not rounded: 0.2509 kV gives 250.9, which is sent as
			// 250.
			oUpdate.test_voltage_or_current = (Int16)(oTestParams.RequestedTestkV * 1000.0);
			oUpdate.voltage_or_current_scale = (UInt16)m_oInstrument.VoltageOrCurrentScale;
			oUpdate.voltage_or_current_range = (Int16)m_oInstrument.VoltageOrCurrentRange;
			// The frequency is taken from the row directly, unlike the fixed 50 or 60 Hz of the
			// winding-resistance pass.
			float fFreq = (float)oTestParams.Frequency;
			oUpdate.frequency = fFreq;

			return oUpdate;
		}

		/// <summary>
		/// Copies the shared sample fields into a result object and converts amps to milliamps, so
		/// 0.012 A becomes 12 mA. The two peak fields are filled from the thermal data's
		/// over-temperature and cool-down values.
		/// </summary>
		private void WindingResistanceResults(TapChangerTestResults oWrtr)
		{
			oWrtr.kVoltsMeasured1 = m_oTestData.fkVoltageMeasured1;
			oWrtr.kVoltsMeasured2 = m_oTestData.fkVoltageMeasured2;
			oWrtr.kVoltsForMeters = m_oTestData.fkVoltageForMeters;
			oWrtr.MilliAmpsMeasured1 = m_oTestData.fAmpsMeasured1 * 1000;
			oWrtr.MilliAmpsMeasured2 = m_oTestData.fAmpsMeasured2 * 1000;
			oWrtr.MilliAmpsForMeters = m_oTestData.fAmpsForMeters * 1000;
			oWrtr.Watts = m_oTestData.fWatts;
			oWrtr.Resistance = m_oTestData.fSeriesRes;
			oWrtr.MaxPeakVoltage = m_oThermalTestData.fOvertempVal;
			oWrtr.MaxPeakCurrent = m_oThermalTestData.fCooldownTemp;
		}

		private bool CurrentLevelOk(float fAmps, float fRequestedAmps)
		{
			// In simulation, the level check is bypassed and success is reported.
			if (m_oChannel.IsSimulated())
			{
				return true;
			}
			//if within 5% of requested amps (or simulated), allow us to proceed (do nothing)
			if (CheckCurrentLevel(fAmps, fRequestedAmps))
			{
				return true;
			}

			return false;
		}

		private bool CheckCurrentLevel(float fAmps, float fRequestedAmps)
		{
			// An inclusive ±5% window: a 10 A request accepts readings from 9.5 A through 10.5 A,
			// and the outcome is logged either way.
			float fHigh = fRequestedAmps * 1.05f;
			float fLow = fRequestedAmps * 0.95f;
			bool bRetVal = false;

			if (fAmps >= fLow && fAmps <= fHigh)
			{
				bRetVal = true;
			}

			s_oLog.Debug(String.Format("CheckCurrentLevel({0}):  Measured:{1} Target:{2}, High:{3}, Low{4}",
										bRetVal, fAmps, fRequestedAmps, fHigh, fLow));
			return bRetVal;
		}

		/// <summary>
		/// Demag polling has a single stage, waiting for valid data.
		/// </summary>
		private enum TestState
		{
			NonValidData
		};

		/// <summary>
		/// Stages of the winding-resistance poll, in the order they are passed through.
		/// </summary>
		private enum WRTestState
		{
			Settling,
			WaitingForValidData,
			TakeMeasurement
		};
	}
}
