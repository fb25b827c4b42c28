using System;
using System.ComponentModel;
using System.Threading;
using System.Linq;
using Obsaro.DtaCommon;
using log4net;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// This class manages running a DFR test over a list of frequencies.  It also handles
	/// retries, skipped frequencies and rejects when the voltage is not achieved or the
	/// RMS current is out of range.
	/// The basic flow for this test is:
	///		(1) Loop through frequencies from given list
	///			(a)	Setup the test parameters (initialize the instrument for a new test level)
	///			(b) Run the ramp test, requesting results until a measurement is taken
	///			(c) On exit, behavior depends on the outcome:
	///				1. Results - move to the next frequency
	///				2. Voltage not achieved - retry once if desired, otherwise skip the frequency
	///				3. RMS current out of range - stop the test
	///				4. NAK - handled according to the DFR error handling mode
	/// </summary>
	public class DFRTest : M7100TestBase
	{
		static readonly ILog s_oLog = LogManager.GetLogger(typeof(DFRTest));

		protected DFRTestParameters[] m_cDFRTestParameters;
		public DFRTestResults[] m_cDFRTestResults;

		protected int m_nTestIdx;

		protected EM7NewLedSet[] m_oLedSet;

		protected M4kTestData m_oTestData = new M4kTestData();

		protected M4kThermalData m_oThermalData;

		// When retrying after a NAK, keep track of the retry count
		// so we can limit the retries.  When retrying is done, clear
		// this counter and allow future retries.
		private const Int32 s_iMaxNAKRetries = 3;

		/// <summary>
		/// Outcome of one RunRampTest call. Undefined is returned only if the loop ends without
		/// reaching a measurement state, and then RunTestEntry neither advances nor stops for that
		/// frequency.
		/// </summary>
		private enum EDfrRampTestStatus
		{
			Undefined = 0,
			HaveResults = 1,
			VoltageNotAchieved = 2,
			RMSCurrentOutOfSpec = 3,
		}

		/// <summary>
		/// Non-VLF runs go Settling, then WaitingForSampleDuration, then TakeMeasurement.
		/// Low-frequency runs go from Settling to either the full-cycle wait or the partial-cycle
		/// wait followed by GetVLFPartialCycleRMSValues.
		/// </summary>
		private enum DFRTestState
		{
			Settling = 0,
			WaitingForSampleDuration,
			TakeMeasurement,

			WaitingForVLFFullCycleCompletion,
			WaitingForVLFPartialCycleCompletion,
			GetVLFPartialCycleRMSValues
		}

		public DFRTest(M7x00Instrument oInst, IChannel oChannel, DFRTestParameters[] cTestParameters, DFRTestResults[] cTestResults)
		{
			m_oInstrument = oInst;
			m_oChannel = oChannel;

			m_cDFRTestParameters = cTestParameters;
			m_cDFRTestResults = cTestResults;
		}

		/// <summary>
		/// Walks m_cDFRTestParameters from m_nTestIdx until every entry is done or a stop condition
		/// sets bDone. Each pass either advances m_nTestIdx or repeats the same index as a retry,
		/// so the loop only ends through advancing, bDone, or an exception thrown out of here.
		/// </summary>
		public void RunTestEntry(BackgroundWorker oRunner, DoWorkEventArgs e)
		{
			s_oLog.Info("DFRTest: Start");

			m_oRunner = oRunner;
			m_oWorkEventArgs = e;

			String sFirstLineText = string.Empty;
			String sSecondLineText = string.Empty;
			bool bIsFirstTest = true;
			bool bDone = false;
			bool bRampTestRms = false;
			bool bRampTestRmsFail = false;
			bool bRejectOnFreqShift = false;
			bool bVoltageNotAchieved = false;
			// Passing -FRQSWEEP_DEENERGIZE on the command line (in any case) stops the sequence
			// after every frequency. This forces a full reinitialize before the next one.
			bool bCommandLineOverride = Environment.CommandLine.ToUpper().Contains("-FRQSWEEP_DEENERGIZE");

			s_oLog.Debug(string.Format("bCommandLineOverride:{0}, CommandLine:{1}", bCommandLineOverride, Environment.CommandLine.ToUpper()));

			Int32 iNakRetryCount = 0;
			Int32 iStateMachineVarCount = 0;
			Boolean bRetryingAfterNak = false;
			Boolean bResetForNextFreq = false;

			DFRTestParameters oTestParams = null;


			while (!bDone && m_nTestIdx < m_cDFRTestParameters.Length)
			{
				if (m_oRunner.CancellationPending)
				{
					CancelTest();
				}

				oTestParams = m_cDFRTestParameters[m_nTestIdx];

				DFRTestResults oInitialTestResults = new DFRTestResults();
				MessageSequencer oMessage = new MessageSequencer();

				oInitialTestResults.InitializingInstrument = oTestParams.InitializingInstrument;
				oInitialTestResults.SEVMSTestParametersIdx = m_nTestIdx;
				oInitialTestResults.RequestedFrequency = oTestParams.Frequency;

				// Only the first entry of a high-voltage list takes the configured safety-switch
				// setting. Every later entry, and every low-voltage entry, is sent with it
				// cleared.
				if (!oTestParams.IsLowVoltageTest && m_nTestIdx == 0)
				{
					// Backup the flag, since we only want to enforce the safety switch protocol
					// once per session.  Once the protocol is enforced, we don't really need to
					// hold up the operator to enforce the protocol for EVERY frequency.
					// Not for low voltage test - this test uses an OMICRON power supply which doesn't require this
					// and results in higher readings when ENF is true.
					oTestParams.SafetySwitchEnforced = m_oInstrument.ConfigParams.SafetySwitchEnforced;
				}
				else
				{
					oTestParams.SafetySwitchEnforced = false;
				}

				// The simulator is rebuilt for every frequency from "kV;Hz". For example, 10 kV at
				// 60 Hz gives "10;60".
				if (m_oChannel.IsSimulated() && m_cDFRTestParameters.Length > 0)
				{
					// We need to prime the Simulator with the current frequency in this list.
					String sSimulatorParams = string.Empty;
					sSimulatorParams += oTestParams.RequestedTestkV.ToString();
					sSimulatorParams += @";";
					sSimulatorParams += oTestParams.Frequency.ToString();
					
					((MChannelBase)m_oChannel).CurrentSimulator = new Simulator("DFR", sSimulatorParams);
				}

				try
				{
					// Front-panel text is formatted under the English culture and the caller's
					// culture is restored afterwards. Keep this pair around any new formatting.
					m_oInstrument.SetCultureEnglish();
					if (oTestParams.InitializingInstrument)
					{
						sFirstLineText = LocalizedStrings.SR.FPD_Initializing;
					}
					else
					{
						sFirstLineText = String.Format(LocalizedStrings.SR.FPD_TestingRowX, oTestParams.GridRow);
					}
					sSecondLineText = String.Format(LocalizedStrings.SR.FPD_XHz, oTestParams.Frequency);
					m_oInstrument.RestoreCulture();
					UpdateInstrumentFrontPanelDisplay(sFirstLineText, sSecondLineText);

					DFRTestResults oTestResults = new DFRTestResults();
					MessageSequencer oMessageSequencer = new MessageSequencer();

					// Both counters at zero means a first attempt at this frequency. Otherwise the
					// GUI is told this is a retry, and the voltage retry count takes precedence
					// over the NAK count.
					if (iNakRetryCount == 0 && iStateMachineVarCount == 0)
					{
						oTestResults.Status = TEST_STATUS.WARN;
						oTestResults.Message = EM4kMsg.DFRTestStarting;
					}
					else
					{
						oTestResults.Status = TEST_STATUS.DFR_RETRY_FREQUENCY;
						oTestResults.Message = EM4kMsg.DFRTestRetryFrequency;
						// Send the DFR retry counter to the GUI, which will display the
						// number of retries to the user.
						if (iStateMachineVarCount > 0)
						{
							// This is a voltage not achieved retry.
							oTestResults.RetryAttempt = iStateMachineVarCount;
						}
						else
						{
							oTestResults.RetryAttempt = iNakRetryCount;
						}
					}
					oTestResults.InitializingInstrument = oTestParams.InitializingInstrument;
					oTestResults.SEVMSTestParametersIdx = m_nTestIdx;
					oTestResults.RequestedFrequency = oTestParams.Frequency;

					oMessageSequencer.Message = oTestResults;

					m_oRunner.ReportProgress(0, oMessageSequencer);

					if (m_oRunner.CancellationPending)
					{
						CancelTest();
					}

					// Full setup (initialize, runtime parameters, relays, LEDs, start) runs only
					// when the instrument has just been stopped or has never started. Between
					// frequencies within one running sequence, only the runtime parameters are
					// resent.
					if (bIsFirstTest)
					{
						InitializeTest(oTestParams);
						if (m_oRunner.CancellationPending)
						{
							CancelTest();
						}

						M7UpdateTest oUpdPkt = SetupRuntimeParms(oTestParams);
						SendM7UpdateTestParametersMessage(oUpdPkt, m_oRunner);
						if (m_oRunner.CancellationPending)
						{
							CancelTest();
						}

						// Establish lead configuration
						SetRelaysOrLeadConfiguration(oTestParams.TestType, oTestParams.CircuitDescription);

						m_oLedSet = RelayUtil.GetLEDSet(oTestParams.CircuitDescription, m_oInstrument.ConfigParams.StrobeEnforced);
						m_oInstrument.SetInstrumentCablesActiveState(m_oLedSet);

						if (m_oRunner.CancellationPending)
						{
							CancelTest();
						}
						m_oInstrument.StartTest();

						bIsFirstTest = false;
					}
					else if (bResetForNextFreq)
					{
						// A NAK left pending in the instrument is cleared before the new
						// parameters are sent.
						if (bRetryingAfterNak)
						{
							// We need to clear the NAK in the Instrument
							M7ClearNAK oNAK = new M7ClearNAK();
							oNAK.Execute(m_oChannel);
							bRetryingAfterNak = false;
						}

						M7UpdateTest oUpdPkt = SetupRuntimeParms(oTestParams);
						SendM7UpdateTestParametersMessage(oUpdPkt, m_oRunner);

						bResetForNextFreq = false;
					}

					if (m_oRunner.CancellationPending)
					{
						CancelTest();
					}

					// The caller-owned result slot at m_nTestIdx is filled in place.
					// m_cDFRTestResults must be at least as long as m_cDFRTestParameters.
					DFRTestResults oResults = m_cDFRTestResults[m_nTestIdx];
					EDfrRampTestStatus enRampTestStatus = RunRampTest(oTestParams, oResults);

					bRampTestRmsFail = (enRampTestStatus == EDfrRampTestStatus.RMSCurrentOutOfSpec);
					bRampTestRms = (enRampTestStatus == EDfrRampTestStatus.HaveResults);
					bVoltageNotAchieved = (enRampTestStatus == EDfrRampTestStatus.VoltageNotAchieved);
					if (bVoltageNotAchieved)
					{
						if (oTestParams.RetryFrequencyIfVoltageNotAchieved)
						{
							// Only one retry is allowed per frequency. The counter is reset only
							// when a frequency finishes, is skipped or is rejected.
							if (iStateMachineVarCount == 0)
							{
								// Perform one retry here; if the voltage is still not achieved
								// the frequency is skipped.
								iStateMachineVarCount++;
								bResetForNextFreq = true;
								// continue skips the stop-sequence block below, so the retry
								// reuses the running sequence and only resends the parameters.
								continue;
							}
							else
							{
								 bRejectOnFreqShift = true;
							}
						}
						else
						{
							bRejectOnFreqShift = true;
						}
					}

					// This is true for the final entry whatever its outcome, so a voltage skip at
					// the last index also ends the loop.
					bool bIsLastTestAtLastFreq = (m_nTestIdx + 1) == m_cDFRTestParameters.Length;

					// Stopping here resets the LEDs and forces a full reinitialize. A command-line
					// override stop still continues with the next frequency, because only the RMS
					// failure and the last-index cases set bDone.
					if(bRampTestRmsFail || bCommandLineOverride || bIsLastTestAtLastFreq)
					{
						m_oInstrument.M7StopTestSequence(m_oRunner, oTestParams.TestType,null);

						// This variable is used to track whether it is the first frequency (or first test).
						// Setting it to true here results in sending the Initialization to the instrument.
						// This is needed because the instrument must be reinitialized whenever a new
						// test level is started.
						bIsFirstTest = true;

						if (bRampTestRmsFail || bIsLastTestAtLastFreq)
						{
							// There are two cases:  1) RMS Error and 2) Last Test at Last Frequency
							// When we get an RMS Error we bounce back to the GUI and get out of here.

							bDone = true;
						}

						m_oInstrument.ResetInstrumentCablesActiveState(m_oLedSet);
					}


					if (bRampTestRms)
					{
						m_oInstrument.SetCultureEnglish();
						sFirstLineText = String.Format(LocalizedStrings.SR.FPD_XHz, oTestParams.Frequency);
						sSecondLineText = LocalizedStrings.SR.FPD_Completed;
						m_oInstrument.RestoreCulture();
						UpdateInstrumentFrontPanelDisplay(sFirstLineText, sSecondLineText);
						// If we get a valid measurement we want to hide all problems with the frequency.
						// (We do so by clearing the locally scoped counters.)
						iNakRetryCount = iStateMachineVarCount = 0;

						// Move to the next test; the runtime parameters are resent
						// for the next frequency.
						m_nTestIdx++;
						bResetForNextFreq = true;
					}
					else if (bRejectOnFreqShift)
					{
						// We have failed to reach a voltage threshold, so we should move to the next
						// test without retrying.
						m_cDFRTestResults[m_nTestIdx].Status = TEST_STATUS.DFR_SKIP_FREQUENCY;
						m_nTestIdx++;
						oInitialTestResults.Message = EM4kMsg.DFRTestVoltageNotAchievedSkipFrequency;
						oInitialTestResults.Status = TEST_STATUS.DFR_SKIP_FREQUENCY;
						oMessage.Message = oInitialTestResults;
						m_oRunner.ReportProgress(0, oMessage);

						iNakRetryCount = iStateMachineVarCount = 0;
						bRejectOnFreqShift = false;

						bResetForNextFreq = true;
					}
					else if (bRampTestRmsFail)
					{
						m_cDFRTestResults[m_nTestIdx].Status = TEST_STATUS.FINAL;
						oInitialTestResults.Message = EM4kMsg.DFRTestRMSCurrentOutOfRange;
						oInitialTestResults.Status = TEST_STATUS.FINAL;
						bDone = true;
					}
				}
				catch (NakException e1)
				{
					EDFRErrorHandlingMode enDfrErrorHandling = m_oInstrument.ConfigParams.DFRErrorHandlingMode;
					// An initializing entry at 55 Hz is always retried on a NAK, whatever mode is
					// configured.
					if (m_cDFRTestParameters[m_nTestIdx].InitializingInstrument && m_cDFRTestParameters[m_nTestIdx].Frequency == 55f)
					{
						// We want to treat this as a retry
						enDfrErrorHandling = EDFRErrorHandlingMode.RetryFrequency;
					}

					// A NAK during initialization or one that cannot be retried ends the test;
					// otherwise it is treated the way the instrument is configured to treat them.
					if (bIsFirstTest)
					{
						throw e1;
					}
					else if(!e1.CanBeRetried)
					{
						throw e1;
					}
					else
					{
						s_oLog.Debug(string.Format("Retriable NAK received, ErrorHandlingMode:{0}, NakRetryCount:{1}", enDfrErrorHandling, iNakRetryCount));

						switch (enDfrErrorHandling)
						{
							case EDFRErrorHandlingMode.EndTest:
								// Kick back to the UI, where we will post an error message
								throw e1;
							case EDFRErrorHandlingMode.SkipFrequency:
								// An error has occurred.  Mark the result so it is
								// not saved.  Count the result in the visualized
								// indicator of what is going on. Bounce back to the
								// GUI so it can update the status/pass-fail
								// indicator.
								m_cDFRTestResults[m_nTestIdx].Status = TEST_STATUS.DFR_SKIP_FREQUENCY;
								m_nTestIdx++;
								oInitialTestResults.Message = EM4kMsg.DFRTestSkipFrequency;
								oInitialTestResults.Status = TEST_STATUS.DFR_SKIP_FREQUENCY;
								oMessage.Message = oInitialTestResults;
								m_oRunner.ReportProgress(0, oMessage);

								bRetryingAfterNak = bResetForNextFreq = true;
								break;
							case EDFRErrorHandlingMode.RetryFrequency:
								// The counter goes 1, 2, 3 across retries. The NAK after the third
								// retry skips the frequency, so there are at most four attempts in
								// all.
								if (iNakRetryCount == 0)
								{
									// Set this flag so the software ignores the NAK and resends
									// the request message over again
									iNakRetryCount = 1;
								}
								else if (iNakRetryCount < s_iMaxNAKRetries)
								{
									iNakRetryCount++;
								}
								else
								{
									// An error has occurred.  Mark the result so it is
									// not saved.  Count the result in the visualized
									// indicator of what is going on.
									m_cDFRTestResults[m_nTestIdx].Status = TEST_STATUS.DFR_SKIP_FREQUENCY;
									m_nTestIdx++;
									oInitialTestResults.Message = EM4kMsg.DFRTestSkipFrequency;
									oInitialTestResults.Status = TEST_STATUS.DFR_SKIP_FREQUENCY;
									oMessage.Message = oInitialTestResults;
									m_oRunner.ReportProgress(0, oMessage);
									iNakRetryCount = 0;
								}
								// A skip here clears iNakRetryCount, so the next frequency gets
								// its own full set of retries.
								bRetryingAfterNak = bResetForNextFreq = true;
								break;
							default:
								break;
						}// End of switch
					}
				}
				catch (SkipFrequencyButtonPressException)
				{
					s_oLog.Debug(string.Format("SkipFrequencyButtonPressException, TestIdx:{0}", m_nTestIdx));

					m_cDFRTestResults[m_nTestIdx].Status = TEST_STATUS.DFR_USER_SKIPPED_FREQUENCY;
					m_nTestIdx++;
					oInitialTestResults.Message = EM4kMsg.DFRTestUserSkippedFrequency;
					oInitialTestResults.Status = TEST_STATUS.DFR_USER_SKIPPED_FREQUENCY;
					oMessage.Message = oInitialTestResults;
					m_oRunner.ReportProgress(0, oMessage);

					bResetForNextFreq = true;

					// Reset the NAK counter before skipping ahead
					iNakRetryCount = 0;

					// Clear the "lazy" flag that's used to trigger a skip on the next data request
					lock (m_oInstrument.InstrumentLock)
					{
						m_oInstrument.SkipFrequency = false;
					}
				}
			}// End of while loop

			// This should catch the cases where the user cancels the test.
			if (!bIsFirstTest)
			{
				m_oInstrument.M7StopTestSequence(m_oRunner, oTestParams.TestType, null);
				bIsFirstTest = true;
				m_oInstrument.ResetInstrumentCablesActiveState(m_oLedSet);
			}
			m_oInstrument.SetCultureEnglish();
			if (bRampTestRms)
			{
				UpdateInstrumentFrontPanelDisplay(LocalizedStrings.SR.FPD_Testing, LocalizedStrings.SR.FPD_Completed);
			}
			else if (bVoltageNotAchieved)
			{
				UpdateInstrumentFrontPanelDisplay(LocalizedStrings.SR.FPD_TestingStopped, LocalizedStrings.SR.FPD_VoltageNotAchieved);
			}
			else if (bRampTestRmsFail)
			{
				UpdateInstrumentFrontPanelDisplay(LocalizedStrings.SR.FPD_TestingStopped, LocalizedStrings.SR.FPD_CurrentRMSRangeError);
			}

			m_oInstrument.RestoreCulture();
		}


		/// <summary>
		/// Counts runs of consecutive entries that share both circuit and kV. For example, the
		/// circuits and kV values A/10, A/10, B/10, A/10 give 3 sessions. This assumes the array
		/// holds at least one entry.
		/// </summary>
		public void StartTestSession()
		{
			ECircuitDescription circuit = m_cDFRTestParameters[0].CircuitDescription;
			double requestedkV = m_cDFRTestParameters[0].RequestedTestkV;
			// There is always at least 1 test.
			short sessionCount = 1;

			for (int i=1; i<m_cDFRTestParameters.Length; i++)
			{
				if (circuit != m_cDFRTestParameters[i].CircuitDescription || requestedkV != m_cDFRTestParameters[i].RequestedTestkV)
				{
					sessionCount++;
					circuit = m_cDFRTestParameters[i].CircuitDescription;
					requestedkV = m_cDFRTestParameters[i].RequestedTestkV;
				}
			}
			m_oInstrument.M7100StartTestSession(sessionCount);
		}


		/// <summary>
		/// Polls the instrument for results until the state machine reaches a verdict. Every sample
		/// is reported as intermediate progress, the final values are copied into oTestResults and
		/// reported, and the verdict is returned.
		/// </summary>
		private EDfrRampTestStatus RunRampTest(DFRTestParameters oTestParam, DFRTestResults oTestResults)
		{
			DFRTestState enDFRTestState = DFRTestState.Settling;

			EDfrRampTestStatus enDfrRampTestStatus = EDfrRampTestStatus.Undefined;

			Boolean bDone = false;
			// Low-frequency means 1 Hz or below and not an initialization step. Fast mode also
			// needs the low-frequency dissipation-factor mode and a target below 1024 full cycles.
			Boolean bIsLowFreqTest = !oTestParam.InitializingInstrument
				&& (oTestParam.Frequency <= 1.0f);
			Boolean bIsLowFreqFastTest = bIsLowFreqTest
				&& (oTestParam.TestMode == EInstrumentTestMode.LowFreqDissipationFactorRatio)
				&& oTestParam.VLFSettlingTimeCounter < 1024;
			Int32 iSettlingTimeSeconds = oTestParam.SettlingTimeSeconds;
			Int32 iExtSensorInserted = 0;
			Int32 iSettlingCounterLimit = oTestParam.VLFSettlingTimeCounter;
			Int32 iSettleVltgCounter = -1;
			double dStartingAirTemperature = -1;
			double dStartingHumidity = -1;
			Boolean bIsStartingTemperatureAndHumidity = true;

			// The simulator skips the settling state for low frequency and starts the countdown at
			// the cycle target.
			if (m_oChannel.IsSimulated())
			{
				if (bIsLowFreqTest)
				{
					// In simulation, wait for the full cycle count and simulate the
					// sub-cycle samples until the counter limit is reached.
					enDFRTestState = DFRTestState.WaitingForVLFFullCycleCompletion;
					iSettleVltgCounter = iSettlingCounterLimit;
				}
			}

			String sCounterMessage = String.Empty;
			if (bIsLowFreqTest)
			{
				sCounterMessage = String.Format("VLF Cycle Count Target: {0}", oTestParam.VLFSettlingTimeCounter);
			}
			else
			{
				sCounterMessage = String.Format("Non-VLF Settling Time: {0} secs", oTestParam.SettlingTimeSeconds);
			}
			s_oLog.Debug(String.Format("Starting DFR Ramp Test, {0}", sCounterMessage));

			DateTime oTestStartTime = DateTime.UtcNow;

			while (!bDone)
			{
				DFRTestResults oIntermediateResults = new DFRTestResults();
				MessageSequencer oMessageSequencer = new MessageSequencer();

				oIntermediateResults.InitializingInstrument = oTestParam.InitializingInstrument;
				oIntermediateResults.SEVMSTestParametersIdx = m_nTestIdx;
				oIntermediateResults.RequestedFrequency = oTestParam.Frequency;
				oIntermediateResults.ModeLatch2Setting = oTestResults.ModeLatch2Setting;

				if (m_oRunner.CancellationPending)
				{
					CancelTest();
				}

				// A front-panel skip turns into an exception so that RunTestEntry can record the
				// user skip.
				if(m_oInstrument.SkipFrequency)
				{
					throw new SkipFrequencyButtonPressException();
				}

				if (m_oChannel.IsSimulated())
				{
					// Increase the simulated rate at which M7ResultsRequest requests are sent
					// so that the simulated values change rapidly to save time
					System.Threading.Thread.Sleep(200);
				}
				M7RequestResults oReq = new M7RequestResults(oTestParam.TestType);
				if (m_oChannel.IsSimulated())
				{
					oReq.m_fKVoltRequested = (float)oTestParam.RequestedTestkV;
					if (iSettleVltgCounter > 0)
					{
						oReq.m_bSimulateSubCycleSamples = true;
					}
				}
				// The settling seconds are sent as the averaging count, and this is narrowed to
				// Int16.
				oReq.m_iSamplesToAvg = (Int16)oTestParam.SettlingTimeSeconds;

				// Only the partial-cycle verdict request asks for V and I RMS values. All other
				// requests ask for slow filtered results.
				if (enDFRTestState == DFRTestState.GetVLFPartialCycleRMSValues)
				{
					oReq.m_eFilterTypeOut = EFilter.DFR_GET_V_AND_I_RMS_VALUES;
				}
				else
				{
					oReq.m_eFilterTypeOut = EFilter.FIR_SLOW_RESULTS;
				}
				oReq.Execute(m_oChannel);

				if (m_oChannel.IsSimulated())
				{
					if (oTestParam.InitializingInstrument && oTestParam.Frequency == 0f)
					{
						// 0 Hz has no real meaning, so a fixed simulated frequency is used
						oReq.m_oTestData.fFrequencyMeas = 336.3746f;
					}
					else
					{
						oReq.m_oTestData.fFrequencyMeas = oTestParam.Frequency;
					}
				}
				m_oTestData = oReq.m_oTestData;
				m_oThermalData = oReq.m_oThermalData;

				bool bStateRanging = oReq.CheckM7DataState(DATA_STATE.Ranging);
				bool bStateRamping = oReq.CheckM7DataState(DATA_STATE.Ramping);
				bool bStateSubCyclesCallwhile = oReq.CheckM7DataState(DATA_STATE.SubcycleResults);
				bool bStateOutsideTargetZone = oReq.CheckM7DataState(DATA_STATE.OutsideTargetZone);
				bool bStateValid = oReq.CheckM7DataState(DATA_STATE.Valid);

				if (bStateRanging)
				{
					oIntermediateResults.Status = TEST_STATUS.RANGING;
				}
				else if (!bStateRamping && bIsLowFreqTest)
				{
					oIntermediateResults.Status = TEST_STATUS.SUBCYCLE_RESULTS;

					if (m_oChannel.IsSimulated())
					{
						// Don't just send a hardcoded value, or we will overrun the 1K accumulator and put the simulation
						// into an infinite loop whenever we have less than 1K full cycles worth of data in a sub-cycle.
						m_oTestData.iSamplesAveraged = oReq.m_oTestData.iSamplesAveraged = (Int16)(iSettlingCounterLimit - iSettleVltgCounter);

						if (iSettleVltgCounter > 0)
						{
							iSettleVltgCounter -= 32;
						}
					}
				}
				else
				{
					oIntermediateResults.Status = TEST_STATUS.INTERMEDIATE;
				}

				oIntermediateResults.kVoltsMeasured1 = m_oTestData.fkVoltageMeasured1;
				oIntermediateResults.kVoltsForMeters = m_oTestData.fkVoltageForMeters;
				oIntermediateResults.MilliAmpsMeasured1 = m_oTestData.fAmpsMeasured1 * 1000f;
				oIntermediateResults.MilliAmpsForMeters = m_oTestData.fAmpsForMeters * 1000f;
				oIntermediateResults.PowerFactor = m_oTestData.fPowerFactor;
				oIntermediateResults.Watts = m_oTestData.fWatts;
				oIntermediateResults.Capacitance = m_oTestData.fParallelCap;
				if (m_oInstrument.ConfigParams.InductanceModel == ECalculation.SERIES_MODEL)
				{
					oIntermediateResults.Inductance = m_oTestData.fSeriesInd;
				}
				else
				{
					oIntermediateResults.Inductance = m_oTestData.fParallelInd;
				}
				oIntermediateResults.ActualFrequency = m_oTestData.fFrequencyMeas;
				oIntermediateResults.RequestedFrequency = oTestParam.Frequency;
				oIntermediateResults.SubCycleCompletion = (UInt16)m_oTestData.iSamplesAveraged;
				oIntermediateResults.InitializingInstrument = oTestParam.InitializingInstrument;
				oIntermediateResults.SEVMSTestParametersIdx = oTestResults.SEVMSTestParametersIdx;
				// Peak voltage and current are taken from the thermal overtemp and cooldown fields
				// as they stand.
				oIntermediateResults.MaxPeakVoltage = m_oThermalData.fOvertempVal;
				oIntermediateResults.MaxPeakCurrent = m_oThermalData.fCooldownTemp;
				oIntermediateResults.VoltageR2 = m_oTestData.fVoltageR2;
				oIntermediateResults.CurrentR2 = m_oThermalData.fCurrentR2;
				oIntermediateResults.ParticalCycleVLFInprogress = bIsLowFreqFastTest;

				iExtSensorInserted = m_oThermalData.iExtSensorInserted;
				if (iExtSensorInserted == 1)
				{
					oIntermediateResults.AirTemp = m_oThermalData.fExtTemperature;
					oIntermediateResults.Humidity = m_oThermalData.fExtHumidity;
					// The first reading with the external sensor present becomes the starting air
					// temperature and humidity. The values stay -1 if no sensor is ever seen.
					if (bIsStartingTemperatureAndHumidity)
					{
						dStartingAirTemperature = oIntermediateResults.AirTemp;
						dStartingHumidity = oIntermediateResults.Humidity;
						bIsStartingTemperatureAndHumidity = false;
					}
				}

				oIntermediateResults.Message = EM4kMsg.NoMessage;

				oMessageSequencer.Message = oIntermediateResults;
				m_oRunner.ReportProgress(0, oMessageSequencer);

				s_oLog.Debug(String.Format("DFR - Measurement Status: {0}{1}{2}{3}",
					bStateRanging ? "Ranging, " : "",
					bStateRamping ? "Ramping, " : "",
					bStateOutsideTargetZone ? "OutsideTargetZone, " : "",
					bStateSubCyclesCallwhile ? "SubcycleResults" : ""
					));

				switch (enDFRTestState)
				{
					case DFRTestState.Settling:
						s_oLog.Debug("DFR - Voltage Ranging or Ramping");
						if (bStateValid)
						{
							if (bIsLowFreqFastTest)
							{
								enDFRTestState = DFRTestState.WaitingForVLFPartialCycleCompletion;
							}
							else if (bIsLowFreqTest)
							{
								enDFRTestState = DFRTestState.WaitingForVLFFullCycleCompletion;
							}
							else
							{
								enDFRTestState = DFRTestState.WaitingForSampleDuration;
							}
						}
						break;

					case DFRTestState.WaitingForVLFFullCycleCompletion:
						s_oLog.Debug(String.Format("DFR - Waiting For VLF Full Cycle Count {0} to reach {1}", m_oTestData.iSamplesAveraged, iSettlingCounterLimit));
						// iSamplesAveraged is read as a cycle count here, and as seconds in the
						// non-VLF path.
						if (m_oTestData.iSamplesAveraged >= iSettlingCounterLimit)
						{
							s_oLog.Debug("DFR - Taking VLF Measurement");
							if (VoltageLevelOk(m_oTestData.fkVoltageMeasured1, (float)oTestParam.RequestedTestkV))
							{
								if (IsRMSCurrentInRange(m_oTestData, m_oThermalData))
								{
									s_oLog.Debug("DFR VLF Full Cycle Count - Success");
									enDfrRampTestStatus = EDfrRampTestStatus.HaveResults;
								}
								else
								{
									s_oLog.Debug("DFR VLF Full Cycle Count - RMS Current Out of Range");
									enDfrRampTestStatus = EDfrRampTestStatus.RMSCurrentOutOfSpec;
								}
							}
							else
							{
								enDfrRampTestStatus = EDfrRampTestStatus.VoltageNotAchieved;
							}
							bDone = true;
						}
						break;

					case DFRTestState.WaitingForVLFPartialCycleCompletion:
						s_oLog.Debug(String.Format("DFR - Waiting For VLF Partial Cycle Count {0} to reach {1}", m_oTestData.iSamplesAveraged, iSettlingCounterLimit));
						if (m_oTestData.iSamplesAveraged >= iSettlingCounterLimit)
						{
							enDFRTestState = DFRTestState.GetVLFPartialCycleRMSValues;
						}
						break;

					case DFRTestState.GetVLFPartialCycleRMSValues:
						s_oLog.Debug(String.Format("DFR - Checking Partial Cycle Voltage.  Measured:{0}  Requested:{1}",
							m_oTestData.fkVoltageMeasured1, (float)oTestParam.RequestedTestkV));
						if (VoltageLevelOk(m_oTestData.fkVoltageMeasured1, (float)oTestParam.RequestedTestkV))
						{
							if (IsRMSCurrentInRange(m_oTestData, m_oThermalData))
							{
								s_oLog.Debug("DFR VLF Partial Cycle Count - Success");
								enDfrRampTestStatus = EDfrRampTestStatus.HaveResults;
							}
							else
							{
								s_oLog.Debug("DFR VLF Partial Cycle Count - RMS Current Out of Range");
								enDfrRampTestStatus = EDfrRampTestStatus.RMSCurrentOutOfSpec;
							}
							bDone = true;
						}
						else if (oTestParam.ContinueForFullCycleIfVoltageNotAchieved)
						{
							s_oLog.Debug("Fast DFR - Voltage Check Failed ... Continuing for Full Cycle");
							DFRTestResults oTestResultsRetry = new DFRTestResults();
							MessageSequencer oMessageSequencerRetry = new MessageSequencer();

							oTestResultsRetry.InitializingInstrument = oTestParam.InitializingInstrument;
							oTestResultsRetry.SEVMSTestParametersIdx = m_nTestIdx;
							oTestResultsRetry.RequestedFrequency = oTestParam.Frequency;
							oTestResultsRetry.Status = TEST_STATUS.SUBCYCLE_CONTINUE_FOR_FULL_CYCLE;
							oTestResultsRetry.Message = EM4kMsg.DFRTestVoltageNotReached_ContinuingForFullCycle;
							oMessageSequencerRetry.Message = oTestResultsRetry;

							m_oRunner.ReportProgress(0, oMessageSequencerRetry);
							// Wait for the full cycle count instead.
							iSettlingCounterLimit = 1024;

							bIsLowFreqFastTest = false;
							enDFRTestState = DFRTestState.WaitingForVLFFullCycleCompletion;
						}
						else
						{
							enDfrRampTestStatus = EDfrRampTestStatus.VoltageNotAchieved;
							bDone = true;
						}
						break;

					case DFRTestState.WaitingForSampleDuration:
						s_oLog.Debug(String.Format("DFR - Waiting for Sampling Duration Seconds {0} to reach {1}", m_oTestData.iSamplesAveraged, iSettlingTimeSeconds));
						if (m_oTestData.iSamplesAveraged >= iSettlingTimeSeconds)
						{
							enDFRTestState = DFRTestState.TakeMeasurement;
						}
						break;

					case DFRTestState.TakeMeasurement:
						//Take valid measurement
						s_oLog.Debug("DFR - Taking Measurement");
						if (VoltageLevelOk(m_oTestData.fkVoltageMeasured1, (float)oTestParam.RequestedTestkV))
						{
							if (IsRMSCurrentInRange(m_oTestData, m_oThermalData))
							{
								s_oLog.Debug("DFR - Success");
								enDfrRampTestStatus = EDfrRampTestStatus.HaveResults;
							}
							else
							{
								s_oLog.Debug("DFR - RMS Current Out of Range");
								enDfrRampTestStatus = EDfrRampTestStatus.RMSCurrentOutOfSpec;
							}
						}
						else
						{
							enDfrRampTestStatus = EDfrRampTestStatus.VoltageNotAchieved;
						}
						bDone = true;
						break;

					default:
						break;
				}

			}//while
			/* ********	FINAL TEST RESULTS	******** */
			oTestResults.kVoltsMeasured1 = m_oTestData.fkVoltageMeasured1;
			oTestResults.kVoltsForMeters = m_oTestData.fkVoltageForMeters;
			oTestResults.MilliAmpsMeasured1 = m_oTestData.fAmpsMeasured1 * 1000f;
			oTestResults.MilliAmpsForMeters = m_oTestData.fAmpsForMeters * 1000f;
			oTestResults.PowerFactor = m_oTestData.fPowerFactor;
			oTestResults.Watts = m_oTestData.fWatts;
			oTestResults.ActualFrequency = m_oTestData.fFrequencyMeas;
			oTestResults.kVoltsMeasured2 = m_oTestData.fkVoltageMeasured2;
			oTestResults.RequestedFrequency = oTestParam.Frequency;
			oTestResults.SubCycleCompletion = (UInt16)m_oTestData.iSamplesAveraged;
			oTestResults.InitializingInstrument = oTestParam.InitializingInstrument;
			oTestResults.MaxPeakVoltage = m_oThermalData.fOvertempVal;
			oTestResults.MaxPeakCurrent = m_oThermalData.fCooldownTemp;
			oTestResults.VoltageR2 = m_oTestData.fVoltageR2;
			oTestResults.CurrentR2 = m_oThermalData.fCurrentR2;
			oTestResults.ParticalCycleVLFInprogress = bIsLowFreqFastTest;
			oTestResults.SEVMSTestParametersIdx = m_nTestIdx;
			oTestResults.StartTestTimeStampUTC = oTestStartTime;
			oTestResults.EndTestTimeStampUTC = DateTime.UtcNow;
			oTestResults.Capacitance = m_oTestData.fParallelCap;
			if (m_oInstrument.ConfigParams.InductanceModel == ECalculation.SERIES_MODEL)
			{
				oTestResults.Inductance = m_oTestData.fSeriesInd;
			}
			else
			{
				oTestResults.Inductance = m_oTestData.fParallelInd;
			}

			if (iExtSensorInserted == 1)
			{
				oTestResults.InitialAirTemperature = dStartingAirTemperature;
				oTestResults.InitialHumidity = dStartingHumidity;
				oTestResults.FinalAirTemperature = m_oThermalData.fExtTemperature;
				oTestResults.FinalHumidity = m_oThermalData.fExtHumidity;
				oTestResults.AirTemp = m_oThermalData.fExtTemperature;
				oTestResults.Humidity = m_oThermalData.fExtHumidity;
			}

			// VoltageNotAchieved leaves Status and Message at their defaults in the final report.
			if ((enDfrRampTestStatus == EDfrRampTestStatus.HaveResults)
				|| (enDfrRampTestStatus == EDfrRampTestStatus.RMSCurrentOutOfSpec))
			{
				oTestResults.Status = TEST_STATUS.FINAL;

				if (enDfrRampTestStatus == EDfrRampTestStatus.HaveResults)
				{
					oTestResults.Message = EM4kMsg.DFRTestDone;
				}
				else if (enDfrRampTestStatus == EDfrRampTestStatus.RMSCurrentOutOfSpec)
				{
					oTestResults.Message = EM4kMsg.DFRTestRMSCurrentOutOfRange;
					s_oLog.Debug("DFR - RMS Current out of Range");
				}
			}

			MessageSequencer oFinalMessageSequencer = new MessageSequencer();
			oFinalMessageSequencer.Message = oTestResults;
			m_oRunner.ReportProgress(0, oFinalMessageSequencer);

			s_oLog.Debug("DFR - Stopping ramp test");

			return enDfrRampTestStatus;
		}


		/// <summary>
		/// Builds the parameter packet for one frequency. The kV value is sent in volts and
		/// truncated to Int16, so 12.5 kV becomes 12500, and values above 32.767 kV overflow.
		/// </summary>
		protected M7UpdateTest SetupRuntimeParms(SEVMSTestParameters oTestParams)
		{
			M7UpdateTest oUpdPkt = new M7UpdateTest(false);
			oUpdPkt.mode_latch1 = 0xffff;

			// This assumes the caller always passes a DFRTestParameters. Any other type makes
			// oDfrTestParams null.
			DFRTestParameters oDfrTestParams = oTestParams as DFRTestParameters;
			oUpdPkt.mode_latch2 = (ushort)oDfrTestParams.ModeLatch2Setting;

			oUpdPkt.reference_type = (Int16)0;
			oUpdPkt.ac_dc_test = 0;
			oUpdPkt.enable_volt_correct = 1;

			// The reference signal is kVolts (Normal).
			oUpdPkt.test_phase = 0x00;
			oUpdPkt.test_voltage_or_current = (Int16)(oTestParams.RequestedTestkV * 1000.0);
			oUpdPkt.voltage_or_current_scale = (UInt16)m_oInstrument.VoltageOrCurrentScale;
			oUpdPkt.voltage_or_current_range = (Int16)m_oInstrument.VoltageOrCurrentRange;
			oUpdPkt.frequency = oDfrTestParams.Frequency;


			return oUpdPkt;
		}


		/// <summary>
		/// Returns false when the peak current (RMS × √2) is below 1% of channel 2 full scale. For
		/// example, 0.5 mA RMS gives about 0.707 mA peak, which fails against a 100 mA range
		/// because the limit is 1 mA.
		/// </summary>
		private Boolean IsRMSCurrentInRange(M4kTestData oTestData, M4kThermalData oThermalData)
		{
			double dPeakCurrent = oTestData.fAmpsMeasured1 * (double)Math.Sqrt(2.0f);
			double dLimitOnePercentScale = oThermalData.Chnl2MeasurementRangeFullScale / 100f;
			Boolean bCurrentBelowOnePercentOfRange = dPeakCurrent < dLimitOnePercentScale;

			s_oLog.Debug(String.Format("IsRMSCurrentInRange:{0}, Peak:{1}, 1% of Scale:{2}", !bCurrentBelowOnePercentOfRange, dPeakCurrent, dLimitOnePercentScale));

			// Detect RMS Out of Range Status
			// The current is out of range if the channel #2 peak current is below 1% of
			// the full scale of the selected range
			if (bCurrentBelowOnePercentOfRange)
			{
				return false;
			}

			return true;
		}
	}
}
