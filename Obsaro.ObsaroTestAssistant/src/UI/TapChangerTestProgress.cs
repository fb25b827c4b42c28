using System;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	///	UI to handle TTR, CapacitorBank tests
	/// </summary>
	public abstract class TapChangerTestProgress : BaseTestProgress
	{
		/// <summary>
		/// data model from ActiveX
		/// </summary>
		protected Obsaro.SFRA6DataModel.DataModel m_oModel;

		/// <summary>
		/// update the meters with the latest test results
		/// </summary>
		protected abstract void UpdateMeters(TapChangerTestResults oTestResults);

		/// <summary>
		/// GUID of the tap changer being tested
		/// </summary>
		protected System.Guid m_oTCId = System.Guid.Empty;

		/// <summary>
		/// ctor
		/// </summary>
		public TapChangerTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams,
			TestParameters[] cTestParams, TestResults[] cTestResults, List<GridRowList> cDisplayList, DataModel oModel, System.Guid oTCId)
			: base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
		{
			this.m_oModel = oModel;
			this.m_oTCId = oTCId;

			// In manual ramping mode the user controls when voltage reaches desired level for these tests.
			m_bUserIsControllingVoltage = m_oConfigParams.RampingMode == EVoltageRampingMode.Manual &&
			                              (cTestParams[0].TestType == ETest.ObsaroTTR ||
			                               cTestParams[0].TestType == ETest.ExcitationCurrent);

			RunInReverseOrderChkBoxCtrl.Visible = false;

			// The LTC checkbox is shown on M7x00 instruments that aren't capacitor bank tests, and
			// only when the instrument can move the tap changer. It starts unchecked and disabled.
			// Every other case hides it.
			if (m_oInstrument != null && m_oInstrument.Capabilities.IsM7x00 && !(this is CapBankM7TestProgress))
			{
				AutoLTCMovementChkBoxCtrl.Enabled = false;
				AutoLTCMovementChkBoxCtrl.Checked = false;
				AutoLTCMovementChkBoxCtrl.Visible = m_oInstrument.HasTapChangerMovementCapability();
			}
			else
			{
				AutoLTCMovementChkBoxCtrl.Checked = false;
				AutoLTCMovementChkBoxCtrl.Visible = false;
			}
		} // End TapChangerTestProgress()

		/// <summary>
		/// initialize the label of what rows are being tested
		/// </summary>
		protected override void InitializeTestRowLabelAndCheckbox()
		{
			RunInReverseOrderChkBoxCtrl.Enabled = RunInReverseOrderChkBoxCtrl.Visible = false;

			if (this is CapBankM7TestProgress)
			{
				// No LTC movement for Capacitor Bank, and this is belt-and-suspenders, because panel is hidden on Capacitor Bank
				UserInstructionsLabelCtrl.Text = "";
			}
			else
			{
				// Initialize LTC position label...
				UpdateCurrentTapChangerPosition(m_oInstrument.LTCPosition);
			}

			// Each unique grid row is kept in order of first appearance. The test is continuous
			// only if each new row differs by exactly 1 from the previous one, in either
			// direction. For example, 3,4,5 or 5,4,3 is continuous; 3,5 is not.
			List<int> cGridRowList = new List<int>();
			bool bContinuousSequence = true;
			for (int x = 0; x < m_cTestParams.Length; x++)
			{
				int iGridRow = m_cTestParams[x].GridRow;
				if (!cGridRowList.Contains(iGridRow))
				{
					cGridRowList.Add(iGridRow);

					// Test if the row numbers are in a continuous sequence. 
					if (bContinuousSequence && cGridRowList.Count > 1)
					{
						int iLatest = cGridRowList.Count - 1;
						int iLatestMinusOne = iLatest - 1;
						if (System.Math.Abs(cGridRowList[iLatest] - cGridRowList[iLatestMinusOne]) != 1)
						{
							bContinuousSequence = false;
						}
					} // End if the row numbers are in a continuous sequence
				} // End if List does not contain this grid row
			} // End find all the unique rows

			// If m_cTestParams is empty, the list is empty and the else branch formats an empty
			// row string.
			if (cGridRowList.Count == 1)
			{
				RowsSelectedLabelCtrl.Text = string.Format(SR.TestProgress_RowX_Selected, cGridRowList[0]);
			}
			else if (bContinuousSequence && (cGridRowList.Count > 1))
			{
				// All rows from A to B were selected
				RowsSelectedLabelCtrl.Text = string.Format(SR.TestProgress_RowsXtoY_Selected,
					cGridRowList[0], cGridRowList[cGridRowList.Count - 1]);
			}
			else
			{
				string sRow = string.Empty;
				for (int x = 0; x < cGridRowList.Count; x++)
				{
					sRow += cGridRowList[x].ToString();
					if (x < cGridRowList.Count - 1)
					{
						sRow += ", ";
					}
				}
				RowsSelectedLabelCtrl.Text = string.Format(SR.TestProgress_Rows_Selected, sRow);
			}
		} // End InitializeTestRowLabel()

		/// <summary>
		/// user pressed the Run/Continue button
		/// </summary>
		protected override void btnRunContinue_Click(System.Object sender, System.EventArgs e)
		{
			RowBeingTestedLabelCtrl.Visible = true;
			switch (TestRunState)
			{
				case eTestRunState.NoResults:
				case eTestRunState.HaveResults:
					if (GetM7DevelopmentConstraints(m_eTestType))
					{
						TestRunStarting();

						TestStatusLabelCtrl.Text = string.Empty;

						// The count goes up by one each time a row completes or is cancelled in
						// ProgressChanged. It must start at zero for a new run, or the row labels
						// would index the wrong test parameters.
						NumberOfRowsTested = 0; // meter each row as its complete.

						m_iCapacitanceScaleFactor = -1; // Reset to Undefined for each test run.

						if (!m_bAutoStart)
						{
							// During auto-start the bar and percentage keep their values. Only a
							// manual start clears them to zero.
							ProgressBarCtrl.Value = m_iProgressPercentage = NumberOfRowsTested = 0;
						}

						m_iCurrentGridRow = 0;
						if (m_cAllGridRowLists != null && m_iCurrentGridRow < m_cAllGridRowLists.Count)
						{
							GridRowList oGridRowList = m_cAllGridRowLists[m_iCurrentGridRow];
							DisplayOneTest(oGridRowList);
						}

						SetButtonsState(eTestRunState.Running);

						BackgroundWorkerThread.RunWorkerAsync();
					} // End if developer constraints allow test
					break;

				case eTestRunState.Pausing:
					UserInstructionsLabelCtrl.Text = string.Empty;
					// Moving to WaitingForRequestComplete is what lets the instrument go on after
					// a manual tap move. If the instrument isn't waiting for the request to start,
					// Continue only restores the buttons.
					if (m_oInstrument.TapChangerState == ETapChangerState.WaitingForRequestToStart)
					{
						TestStatusLabelCtrl.Text = m_sSaveTestStatusLabel;
						m_oInstrument.TapChangerState = ETapChangerState.WaitingForRequestComplete;
					}
					SetButtonsState(eTestRunState.Running);

					InitializeManualRampVoltageControlButtons();
					break;
			} // End switch (m_bTestRunState)
		} // End btnRunContinue_Click()

		/// <summary>
		/// user pressed Accept button while test is running - hack to accept partial results
		/// </summary>
		protected override void btnAcceptResults_Click(System.Object sender, System.EventArgs e)
		{
			s_oLog.Debug(string.Format("User accepted {0} test results.", NumberOfRowsTested));
			// Partial acceptance only applies while paused and with the button showing the
			// partial-results caption. In every other case the button simply closes the dialog
			// with OK.
			if (AcceptResultsBtnCtrl.Text == SR.TestProgress_AcceptPartialResults &&
			    TestRunState == eTestRunState.Pausing)
			{
				BackgroundWorkerThread.CancelAsync();
				// CancelAsync comes first, then the flag is set and the state goes back to
				// Running. DoWork checks the flag after RunTest returns and closes the dialog with
				// OK, keeping the rows already measured.
				m_bAcceptPartialResultsEvent = true;
				TestRunState = eTestRunState.Running;
			}
			else
			{
				this.DialogResult = DialogResult.OK;
			}
		} // End btnAcceptResults_Click

		/// <summary>
		/// run the background thread that communicates with the instrument
		/// </summary>
		protected override void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker oWorker = (BackgroundWorker)sender;

			// The worker thread takes the dialog's culture so localized strings built during the
			// run match the UI.
			System.Threading.Thread.CurrentThread.CurrentUICulture = m_oCurrentCulture;

			// Value will be retrieve by the Complete handler. Mark it as
			// false here because just because we execute this handler, it
			// doesn't mean the test was successful.
			e.Result = false;
			// The flag is cleared here, on the worker thread, before the run. It can then only be
			// set by Accept Partial Results while this run is active.
			m_bAcceptPartialResultsEvent = false;

			m_oInstrument.TestStarting = true;
			m_oInstrument.PerformMeasurement = false;
			InitializeTestResultsStatus(m_cTestResults);
			// The instrument target is in whole volts. For example, 2.5 kV gives 2500, and any
			// fraction is cut off.
			m_oInstrument.ManualVoltageTarget = (int)(m_cTestParams[0].RequestedTestkV * 1000.0);

			try
			{
				// The instrument lock is released in finally so a throwing RunTest can't leave the
				// instrument locked for the next run.
				DTAInstrument.LockInstrument();
				e.Result = m_oInstrument.RunTest(m_oConfigParams, m_cTestParams, m_cTestResults,
					oWorker, e);
			}
			finally
			{
				DTAInstrument.UnlockInstrument();
			}

			if (m_bAcceptPartialResultsEvent)
			{
				this.DialogResult = DialogResult.OK;
			}

			// e.Result stays false when RunTest throws, because the finally block only unlocks the
			// instrument and the exception carries on. So the 100% report is only sent after a run
			// that returned true.
			if ((bool)e.Result)
			{
				oWorker.ReportProgress(100);
			}
		} // End backgroundWorker1_DoWork()

		/// <summary>
		/// process the test results from instrument
		/// </summary>
		protected override void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (e.UserState != null) // Make sure there are results
			{
				// Each entry in the cUpdateList contains the test results for one set of test parameters
				// Each set of test parameters is for a row on the Sweep Frequency Response Analyzer form.
				TapChangerTestResults oTestResults = new TapChangerTestResults();
				TestResults oResultSource = null;
				if (e.UserState is MessageSequencer)
				{
					oResultSource = (e.UserState as MessageSequencer).Message;
				}
				else
				{
					oResultSource = (TestResults)e.UserState;
				}

				if (oResultSource is TapChangerTestResults)
				{
					oTestResults = (TapChangerTestResults)oResultSource;
				}
				else if (oResultSource != null)
				{
					oTestResults.Copy(oResultSource);
				}

				s_oLog.Debug("ProgressChanged(oTestResults): Status=" + oTestResults.Status.ToString()
				                                                      + " Message=" + oTestResults.Message);

				// TestStarting is set in DoWork before RunTest. The first report of a run clears
				// the meters and grid once, then drops the flag so later reports only update them.
				if (m_oInstrument.TestStarting)
				{
					ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
					ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
					ResetMeter(m_oRightMeter, RightMeterTextCtrl);

					ResetTestResultsGrid();
					m_oInstrument.TestStarting = false;
				}

				UpdateMeters(oTestResults);

				string sMessage = string.Empty;
				if (oTestResults.Message == EM4kMsg.IDS_SAFETY_INTERLOCK_FAILURE)
				{
					sMessage = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message),
						DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.MsgSafingError));
				}
				else // Format other unsafe messages: LOOP, INTERLOCK, COMM
				{
					sMessage = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message),
						oTestResults.MsgParameter);
				}

				// This overrides the formatted tap-change text. A capacitor bank needs the probe
				// moved, not a tap changer.
				if ((oTestResults.Message == EM4kMsg.IDS_WAITING_FOR_TAP_CHANGE_OPERATOR && (this is CapBankM7TestProgress)))
				{
					sMessage = SR.TestProgress_CapBank_MoveProbe;
				}

				int iSteps = 0;

				UpdateDeveloperButtons();
				switch (oTestResults.Message)
				{
					case EM4kMsg.IDS_DEVELOPER_DIAGNOSTIC_MODE_ENTERED:
						m_sSaveTestStatusLabel = TestStatusLabelCtrl.Text;
						DisableAndHideAllButtons();
						EnableDeveloperButtons();
						break;

					case EM4kMsg.IDS_DEVELOPER_DIAGNOSTIC_MODE_EXITED:
						sMessage = m_sSaveTestStatusLabel;
						DisableDeveloperButtons();
						SetButtonsState(TestRunState);
						break;

					case EM4kMsg.IDS_ALL_SAFE_INTERLOCK_FAILURE:
					case EM4kMsg.IDS_UNSAFE_INSTRUMENT_INTERLOCK_FAILURE:
						m_eSafeInstrumentFailedMsg = oTestResults.Message;

						DisableDeveloperButtons();
						SetButtonsState(TestRunState);
						break;

					case EM4kMsg.IDS_TEST_CONTINUING_NEXT_PHASE:
						ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
						ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
						ResetMeter(m_oRightMeter, RightMeterTextCtrl);

						ResetTestResultsGrid();

						if (m_bUserIsControllingVoltage)
						{
							InitializeManualRampVoltageControlButtons();
						}

						if (NumberOfRowsTested < m_cTestParams.Length)
						{
							RowBeingTestedLabelCtrl.Visible = true;
							if (m_cTestParams[NumberOfRowsTested].TestLabel.Length > 0)
							{
								RowBeingTestedLabelCtrl.Text = string.Format(SR.TestProgress_LVTTRTestRowXPhaseY,
									m_cTestParams[NumberOfRowsTested].GridRow,
									m_cTestParams[NumberOfRowsTested].TestLabel);
							}
							else
							{
								RowBeingTestedLabelCtrl.Text = string.Format(SR.TestProgress_TestingRowN,
									m_cTestParams[NumberOfRowsTested].GridRow);
							}
						} // End if there are more rows to test
						else
						{
							RowBeingTestedLabelCtrl.Visible = false;
						} // End if all rows have been tested

						RefreshGrid(oTestResults.TestParameterIdx);
						break;

					case EM4kMsg.IDS_TEST_CANCELED_BY_USER:
						iSteps = m_cTestParams.Length;
						// A cancelled row still counts as done, so the next phase label and the
						// index below (NumberOfRowsTested - 1) point at the row that didn't reach
						// its voltage.
						NumberOfRowsTested++;
						sMessage =
							string.Format(SR.TestProgress_LVTTRVoltageNotReached,
								m_cTestParams[NumberOfRowsTested - 1].GridRow,
								m_cTestParams[NumberOfRowsTested - 1].TestLabel);
						break;

					case EM4kMsg.IDS_COMPLETE:
						iSteps = m_cTestParams.Length;
						NumberOfRowsTested++;
						RefreshProgressBar(m_cTestParams.Length);

						// The per-row "completed" message is shown only when more rows remain. For
						// a single test or the last row, the message for the whole test type is
						// shown instead.
						if (iSteps > 1 && NumberOfRowsTested < iSteps)
						{
							if (m_cTestParams[NumberOfRowsTested - 1].TestLabel.Length > 0)
							{
								sMessage = string.Format(SR.TestProgress_LVTTRTestCompletedRowPhase,
									m_cTestParams[NumberOfRowsTested - 1].GridRow,
									m_cTestParams[NumberOfRowsTested - 1].TestLabel);
							}
							else
							{
								sMessage = string.Format(SR.TestProgress_TestCompletedForRowX,
									m_cTestParams[NumberOfRowsTested - 1].GridRow);
							}
						}
						else
						{
							// Any test type not listed here keeps the message formatted from the
							// instrument's EM4kMsg.
							switch (oTestResults.TestType)
							{
								case ETest.LowVoltageTTR:
									sMessage = SR.TestProgress_LVTTRTestDone;
									break;
								case ETest.ExcitationCurrent:
									sMessage = SR.TestProgress_ExcitationTestDone;
									break;
								case ETest.ObsaroTTR:
									sMessage = SR.TestProgress_ObsaroTTRTestDone;
									break;
								case ETest.CapacitorBankGrounded:
									sMessage = SR.TestProgress_CapBankTestDone;
									break;
								case ETest.WindingResistanceM1:
								case ETest.WindingResistanceFlyback:
								case ETest.WindingResistanceAutomatic:
									sMessage = SR.TestProgress_WRTestDone;
									break;
							} // End switch (oTestResults.TestType)
						}

						break;

					case EM4kMsg.IDS_TEST_NONE:
					case EM4kMsg.IDS_M4K_ERR_COMM_FAILED:
						sMessage = TestStatusLabelCtrl.Text;
						break;

					case EM4kMsg.IDS_WAITING_FOR_TAP_CHANGE_OPERATOR:
						m_sSaveTestStatusLabel = TestStatusLabelCtrl.Text;
						// A true return means the operator must move the tap changer by hand. The
						// override prompt replaces the instrument message; the dialog is already
						// in the Pausing state.
						if (RequestTapChangerMovement(oTestResults))
						{
							sMessage =
								string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg),
										EM4kMsg.IDS_WAITING_FOR_TAP_CHANGE_OPERATOR_OVERRRIDE),
									string.Empty);
						}
						break;

					case EM4kMsg.IDS_WAITING_FOR_TAP_CHANGE_OPERATOR_OVERRRIDE:
						MovingTapChanger(oTestResults);
						break;

					case EM4kMsg.IDS_FIND_TAP_POSITION:
						MovingTapChanger(oTestResults);
						// After a position search, the status that was saved when the tap change
						// was requested is shown again.
						sMessage = m_sSaveTestStatusLabel;
						break;

					case EM4kMsg.IDS_WAITING_FOR_TAP_CHANGE_OPERATOR_FAILED:
						TapChangerMoveFailure(oTestResults);
						break;

					case EM4kMsg.m_iWaitingForLowFrequencyEvent:
					case EM4kMsg.m_iWaitingForLowFrequencyEventM4100:
						SetButtonsState(eTestRunState.RunningUntilLowFrequencyEvent);
						break;
					case EM4kMsg.m_iWaitingForHighFrequencyEvent:
					case EM4kMsg.m_iWaitingForHighFrequencyEventM4100:
						SetButtonsState(eTestRunState.RunningUntilHighFrequencyEvent);
						break;
					case EM4kMsg.m_i_89_IDS_TEST_COMPLETE:
					case EM4kMsg.m_iIDS_FM_PERFORM_MEASUREMENT:
					case EM4kMsg.m_i_125_IDS_TRANSIENT_MODE:
					case EM4kMsg.m_iIDS_FM_EXECUTE_NEXT_FREQUENCY_STEP:
						SetButtonsState(eTestRunState.Running);
						break;

					case EM4kMsg.m_iweWaitingForResistanceDataStable_M2100:
					case EM4kMsg.m_iweWaitingForResistanceDataStable_M4100:
						if (m_oInstrument.SuppressReverseButton)
						{
							SetButtonsState(eTestRunState.RunningUntilCaptureResults);
						}
						else
						{
							SetButtonsState(eTestRunState.RunningUntilReverseEvent);
						}
						break;
					case EM4kMsg.m_iweWaitingForVoltageStableDataStable_M2100:
					case EM4kMsg.m_iweWaitingForVoltageStableDataStable_M4100:
						SetButtonsState(eTestRunState.RunningUntilNormalEvent);
						break;

					case EM4kMsg.m_i_85_IDS_TEST_COMPLETE:
					case EM4kMsg.m_i_86_IDS_TRANSIENT_MODE:
					case EM4kMsg.m_i_10_IDS_OBSARO_SWEEP_COMPLETED:
					case EM4kMsg.m_i_11_IDS_TEST_CONTINUING_NEXT_PHASE:
						SetButtonsState(eTestRunState.Running);
						break;
				} // End switch: m_oInstrument.TestMessageId

				// Once an interlock failure is recorded, its text replaces every later status
				// message in this handler.
				if (m_eSafeInstrumentFailedMsg != EM4kMsg.IDS_TEST_NONE)
				{
					sMessage =
						DtaLib.Localizer.EnumString(typeof(Obsaro.DtaInstrument.EM4kMsg), m_eSafeInstrumentFailedMsg);
				}

				SetProgressMessage(sMessage);

				// Reset if re-testing after an error
				if (oTestResults.Status == TEST_STATUS.ERROR ||
				    oTestResults.Status == TEST_STATUS.PAUSED ||
				    oTestResults.Status == TEST_STATUS.STOPPED ||
				    oTestResults.Status == TEST_STATUS.USER_CANCELED ||
				    oTestResults.Message == EM4kMsg.IDS_DEVELOPER_DIAGNOSTIC_MODE_EXITED)
				{
					ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
					ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
					ResetMeter(m_oRightMeter, RightMeterTextCtrl);
				}

				if (oTestResults.TestType == ETest.WindingResistanceM1)
				{
					switch (oTestResults.Status)
					{
						case TEST_STATUS.OK:
							// The Running check already rules out
							// WaitingForTakeMeasurementResults; the middle condition is redundant.
							// Take Measurement is offered only when stable data first arrives
							// while Running.
							if (oTestResults.DataStable && // Data is Stable
							    TestRunState != eTestRunState.WaitingForTakeMeasurementResults && // Previous state is not waiting for Take measurement
							    TestRunState == eTestRunState.Running) // Previous state is Running
							{
								SetButtonsState(eTestRunState.RunningUntilTakeMeasurementEvent);
							}
							break;
						case TEST_STATUS.ERROR:
							SetButtonsState(eTestRunState.Running);
							break;
					}
				}

				// The steps above may have changed the buttons; this puts back the Pausing layout
				// while a tap move is waiting.
				if (TestRunState == eTestRunState.Pausing)
				{
					SetButtonsState(eTestRunState.Pausing);
				}
			} // End if UserState has a record.
			else
			{
				// Worker finished doing all the work.
				s_oLog.Debug("ProgressChanged(oTestResults): DoWork() has completed.");
				// A null UserState is the final report, sent from DoWork after a successful run.
				// Setting 100 first makes RefreshProgressBar clamp, so the bar ends full.
				m_iProgressPercentage = 100;
				RefreshProgressBar(m_cTestParams.Length);

				RowBeingTestedLabelCtrl.Visible = false;
			} // End if UserState is null, the BackgroundWorker is complete
		} // End backgroundWorker1_ProgressChanged

		/// <summary>
		/// background worker has finished; refresh the tap changer position
		/// </summary>
		protected override void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			base.backgroundWorker_RunWorkerCompleted(sender, e);

			if (this is CapBankM7TestProgress)
			{
				// No LTC movement for Capacitor Bank, and this is belt-and-suspenders, because panel is hidden on Capacitor Bank
				UserInstructionsLabelCtrl.Text = "";
			}
			else
			{
				// Update LTC position label
				UpdateCurrentTapChangerPosition(m_oInstrument.LTCPosition);
			}
		} // End RunWorkerCompleted()

		/// <summary>
		/// update the progress bar itself
		/// </summary>
		protected void RefreshProgressBar(int iSteps)
		{
			// Integer step per row: 3 rows add 33 each, so after all three the bar shows 99, not
			// 100. The value is capped at 100, which keeps the ProgressBar inside its range.
			// iSteps of zero would throw DivideByZeroException.
			int iPercentage = m_iProgressPercentage + (100 / iSteps);
			if (iPercentage > 100)
			{
				m_iProgressPercentage = 100;
			}
			else
			{
				m_iProgressPercentage = iPercentage;
			}

			ProgressBarCtrl.Value = m_iProgressPercentage;
		} // End RefreshProgressBar()

		/// <summary>
		/// user is asked to move the tap changer via the progress dialog
		/// </summary>
		protected virtual bool RequestTapChangerMovement(TapChangerTestResults oResults)
		{
			bool bOperatorIntercept = AutoLTCMovementChkBoxCtrl.Checked;

			// Check to see if this system permits operator intercept
			// If the instrument doesn't have movement capabilities, the instrument allows
			// the operator to manually move the tap changer and press a button when the 
			// UI advises that the tap changer can be moved
			bool bPermitOperatorIntercept = false;
			// Operator intercept is used when the instrument can't move the tap changer, or when
			// automatic movement is unchecked.
			if (!m_oInstrument.HasTapChangerMovementCapability() || !bOperatorIntercept)
			{
				bPermitOperatorIntercept = true;
			}

			if (bPermitOperatorIntercept)
			{
				// Always display the block of text that says where to move the tap changer to
				UpdateMoveTapChangerPosition(oResults.LTCPosition);
				m_oInstrument.TapChangerState = ETapChangerState.WaitingForRequestToStart;
			}

			if (bPermitOperatorIntercept)
			{
				SetButtonsState(eTestRunState.Pausing);
			}
			else
			{
				// Automatic movement: the instrument moves the tap changer itself, and no pause or
				// prompt is shown.
				m_oInstrument.TapChangerState = ETapChangerState.Moving;
			}

			return bPermitOperatorIntercept;
		} // End RequestTapChangerMovement()

		/// <summary>
		/// tap changer is moving
		/// </summary>
		protected void MovingTapChanger(TapChangerTestResults oResults)
		{
			UpdateCurrentTapChangerPosition(oResults.LTCPosition);
		} // End MovingTapChanger()

		/// <summary>
		/// tap changer move failed
		/// </summary>
		protected void TapChangerMoveFailure(TapChangerTestResults oResults)
		{
			// A negative position means there is no target to report, so the label is left
			// unchanged.
			if (oResults.LTCPosition >= 0)
			{
				TapChangerNameplate oTC = m_oModel.FindTapChanger(m_oTCId);
				if (oTC != null)
				{
					string sPosition = oTC.GetStepPosition(oResults.LTCPosition, false);
					if (!string.IsNullOrWhiteSpace(sPosition))
					{
						UserInstructionsLabelCtrl.Text = SR.TestProgress_MoveTapChangerFailure(sPosition);
					}
				} // End if Tap Changer was found
			} // End if Tap Position to set
		} // End TapChangerMoveFailure()

		/// <summary>
		/// display the current tap changer position in the form
		/// </summary>
		protected void UpdateCurrentTapChangerPosition(int iCurrentPos)
		{
			// -1 means the position is unknown; the label keeps its last text.
			if (m_oModel.CanSupportLTC() && iCurrentPos != -1)
			{
				TapChangerNameplate oTC = m_oModel.FindTapChanger(m_oTCId);
				if (oTC != null)
				{
					string sPosition = oTC.GetStepPosition(iCurrentPos, false);
					UserInstructionsLabelCtrl.Visible = true;
					UserInstructionsLabelCtrl.Text = SR.TestProgress_CurrentTapPosition(sPosition);
				} // End if Tap Changer was found
			} // End if Tap Position to set
		} // End UpdateCurrentTapChangerPosition()

		/// <summary>
		/// convert the desired tap changer position from an index into a user-friendly string then display it in the form.
		/// </summary>
		protected void UpdateMoveTapChangerPosition(int iNewPos)
		{
			if (m_oModel.CanSupportLTC() && iNewPos != -1)
			{
				TapChangerNameplate oTC = m_oModel.FindTapChanger(m_oTCId);
				if (oTC != null)
				{
					string sPosition = oTC.GetStepPosition(iNewPos, false);

					UserInstructionsLabelCtrl.Visible = true;
					if (this is CapBankM7TestProgress)
					{
						// No LTC movement for Capacitor Bank, and this is belt-and-suspenders, because panel is hidden on Capacitor Bank
						UserInstructionsLabelCtrl.Text = "";
					}
					else
					{
						UserInstructionsLabelCtrl.Text =
							SR.TestProgress_MoveTapPosition(sPosition, SR.TestProgress_ContinueTest);
					}
				} // End if Tap Changer was found
			} // End if Tap Position to set
		} // End UpdateMoveTapChangerPosition()
	} // End class TapChangerTestProgress
} // End namespace Obsaro.ObsaroTestAssistant
