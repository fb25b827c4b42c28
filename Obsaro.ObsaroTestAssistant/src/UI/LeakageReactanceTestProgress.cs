/*
 * Drives the progress window for leakage-reactance tests, with a volts meter, an amps meter, a
 * scaled resistance meter and a reactance/impedance table. The Run click checks constraints,
 * resets row counting and starts the background worker. Each report, whether a plain TestResults
 * or one wrapped in a MessageSequencer, then updates meters, grid, buttons and the status message.
 * Once a safing or over-voltage failure is stored in m_eSafeInstrumentFailedMsg, it replaces the
 * message on every report for as long as it differs from EM4kMsg_NoMsgToDisplay.
 */
using System;
using System.Collections.Generic;

using Syncfusion.Windows.Forms.Grid;

using BelreLio;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using Obsaro.DtaCommon;

namespace Obsaro.ObsaroTestAssistant.UI
{
	public class LeakageReactanceTestProgress : BaseTestProgress
	{
		#region Constructors
		public LeakageReactanceTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams, TestParameters[] cTestParams, TestResults[] cTestResults, List<GridRowList> cDisplayList)
			: base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
		{}
		#endregion

		#region Methods

		#region Overrides
		/// <summary>
		/// The voltmeter scale comes from GetVoltageMax, which is already in volts. The amps meter
		/// has a fixed scale of 10. The resistance meter is handed the right-hand label, text and
		/// units controls.
		/// </summary>
		protected override void ConfigureMeters()
		{
			double dScaleMax = GetVoltageMax();

			m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter", TestProgressMeter.ScaleUse.VoltRMS, dScaleMax);
			m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "AmpMeter", 10.0);
			m_oRightMeter = new ScaledResistanceMeter(RightMeter, RightMeterLabelCtrl, RightMeterTextCtrl, RightMeterUnitsLabelCtrl, false);
		}

		/// <summary>
		/// Returns volts, not kV. It takes the largest RequestedTestkV, or 0.4 when none is above
		/// zero, and multiplies by 1000; e.g. 0.2 and 0.35 give 350, and the fixed 0.28 gives 280.
		/// </summary>
		protected override double GetVoltageMax()
		{
			double dVoltageMax = 0.0;
			double dVoltage = 0;
			// In the EHVMode.FOUR configuration the scale is fixed at 0.28 kV whatever the rows
			// request.
			if (DTAInstrument.InstrumentConfiguration == DtaCommon.EHVMode.FOUR)
			{
				dVoltageMax = 0.28;
			}
			else
			{
				foreach (TestParameters oTestParams in m_cTestParams)
				{
					dVoltage = ((LeakageReactanceTestParameters)oTestParams).RequestedTestkV;
					if (dVoltage > dVoltageMax)
						dVoltageMax = dVoltage;
				}
				if (dVoltageMax == 0.0)
					dVoltageMax = 0.4;
			}
			return (dVoltageMax * 1000);
		}

		protected override void InitializeLiterals()
		{
			base.InitializeLiterals();

			Text = SR.TestProgress_LeakageReactanceTest;

			// On M7x00 instruments the instructions are hidden. Otherwise the label shows the
			// first set's RecommendedAmps, so at least one parameter set is needed.
			if (m_oInstrument.Capabilities.IsM7x00)
			{
				UserInstructionsLabelCtrl.Visible = false;
			}
			else
			{
				UserInstructionsLabelCtrl.Visible = true;
				UserInstructionsLabelCtrl.Text = ((LeakageReactanceTestParameters)m_cTestParams[0]).RecommendedAmps;
			}
			LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_V;
			LeftMeterLabelCtrl.Text = SR.TestProgress_VoltMeterCaption_Volts;
			MiddleMeterUnitsLabelCtrl.Text = SR.TestProgress_Amps;
			MiddleMeterLabelCtrl.Text = SR.TestProgress_CurrentAmps;
			RightMeterLabelCtrl.Text = SR.TestProgress_ResistanceMeterConfigurable(Obsaro.SFRA6DataModel.LocalizedStrings.SR.EOhmUnits_Ohms_SYM);
			RightMeterUnitsLabelCtrl.Text = SR.TestProgress_ResistanceUnits;
		}

		/// <summary>
		/// A failed GetM7DevelopmentConstraints check returns before any state changes. Pausing
		/// switches the buttons back to Running without starting the worker again.
		/// </summary>
		protected override void btnRunContinue_Click(object sender, EventArgs e)
		{
			RowBeingTestedLabelCtrl.Visible = true;
			switch (TestRunState)
			{
				case eTestRunState.NoResults:
				case eTestRunState.HaveResults:
					if (false == GetM7DevelopmentConstraints(m_eTestType))
					{
						return;
					}

					TestRunStarting();
					TestStatusLabelCtrl.Text = string.Empty;
					NumberOfRowsTested = 0;
					m_iCapacitanceScaleFactor = -1;

					if (false == m_bAutoStart)
					{
						ProgressBarCtrl.Value = m_iProgressPercentage = NumberOfRowsTested = 0;
					}

					m_iCurrentGridRow = 0;
					if (null != m_cAllGridRowLists)
					{
						if (m_iCurrentGridRow < m_cAllGridRowLists.Count)
						{
							GridRowList cGridRowList = m_cAllGridRowLists[m_iCurrentGridRow];
							DisplayOneTest(cGridRowList);
						}
					}

					// Shows the grid row of the first parameter set, which must exist.
					RowBeingTestedLabelCtrl.Text = string.Format(SR.TestProgress_TestingRowN, m_cTestParams[NumberOfRowsTested].GridRow);
					SetButtonsState(eTestRunState.Running);
					BackgroundWorkerThread.RunWorkerAsync();
					break;

				case eTestRunState.Pausing:
					SetButtonsState(eTestRunState.Running);
					break;

				default:
					break;
			} // end switch
		}

		/// <summary>
		/// A MessageSequencer in UserState is unwrapped to its Message, and any other non-null
		/// value is cast to TestResults. A null UserState is a plain percentage step.
		/// </summary>
		protected override void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			if (null != e.UserState)
			{
				TestResults oTestResults = null;
				if (e.UserState is MessageSequencer)
				{
					oTestResults = ((MessageSequencer)e.UserState).Message;
				}
				else
				{
					oTestResults = (TestResults)e.UserState;
				}

				s_oLog.Debug("LR ProgressChanged(oTestResults): Status=" + oTestResults.Status + " Message=" + oTestResults.Message);

				if (m_oInstrument.TestStarting)
				{
					ResetMeter(m_oRightMeter, RightMeterTextCtrl);
					ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
					ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
					ResetTestResultsGrid();
					m_oInstrument.TestStarting = false;
				}

				// The ranging text shows only while the test is initializing; any other status
				// clears it.
				if (oTestResults.Status == TEST_STATUS.TEST_INITIALIZING)
				{
					MiscellaneousLabelCtrl.Text = SR.TestProgress_Ranging;
				}
				else
				{
					MiscellaneousLabelCtrl.Text = string.Empty;
				}

				// Voltage is shown even while initializing, converted from kV to volts.
				if (oTestResults.Status == TEST_STATUS.TEST_IN_PROGRESS ||
					oTestResults.Status == TEST_STATUS.TEST_COMPLETED ||
					oTestResults.Status == TEST_STATUS.TEST_IN_CONTINUOUS_MODE ||
					oTestResults.Status == TEST_STATUS.TEST_INITIALIZING)
				{
					m_oLeftMeter.DisplayValue(oTestResults.kVoltsForMeters * 1000);
					LeftMeterTextCtrl.Text = string.Format("{0:0.000}", oTestResults.kVoltsForMeters * 1000);
				}

				if (oTestResults.Status == TEST_STATUS.TEST_IN_PROGRESS ||
					oTestResults.Status == TEST_STATUS.TEST_COMPLETED ||
					oTestResults.Status == TEST_STATUS.TEST_IN_CONTINUOUS_MODE)
				{
					// Milliamps divided by 1000 gives amps, e.g. 2500 mA shows 2.500.
					m_oMiddleMeter.DisplayValue(oTestResults.MilliAmpsForMeters / 1000);
					MiddleMeterTextCtrl.Text = string.Format("{0:0.000}", oTestResults.MilliAmpsForMeters / 1000);

					((ScaledResistanceMeter)m_oRightMeter).UpdateScaledResistance(oTestResults.Resistance);

					// Only M4100 instruments move the buttons to RunningUntilTakeMeasurementEvent
					// on stable data, and only from Running.
					if (m_oInstrument.Capabilities.IsM4100)
					{
						if (oTestResults.DataStable &&
							TestRunState != eTestRunState.WaitingForTakeMeasurementResults)
						{
							if (TestRunState == eTestRunState.Running)
							{
								SetButtonsState(eTestRunState.RunningUntilTakeMeasurementEvent);
							}
						}
					}
				}

				// The grid is not updated in continuous mode or while initializing.
				if (oTestResults.Status == TEST_STATUS.TEST_IN_PROGRESS ||
			oTestResults.Status == TEST_STATUS.TEST_COMPLETED)
				{
					UpdateTestResultsGrid(oTestResults);
				}

				string sProgressMessage = string.Empty;

				// A safing error fills its placeholder with the localized text of MsgSafingError
				// instead of MsgParameter.
				if (oTestResults.Message == EM4kMsg.EM4kMsg_SafingError)
				{
					sProgressMessage = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message),
						DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.MsgSafingError));
				}
				else
				{
					sProgressMessage = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message), oTestResults.MsgParameter);
				}

				// Developer buttons are refreshed on every report, before the message-specific
				// button handling below.
				UpdateDeveloperButtons();
				switch (oTestResults.Message)
				{
					case EM4kMsg.EM4kMsg_UnexpectedCableState:
						DisableAndHideAllButtons();
						EnableDeveloperButtons();
						break;

					case EM4kMsg.EM4kMsg_NoCurrentDetected:                             //0x211   "No Current Detected"
						DisableDeveloperButtons();
						SetButtonsState(TestRunState);
						break;

					case EM4kMsg.LR_SafingError:                            //0x212  "Safing error ({0})."
					case EM4kMsg.EM4kMsg_OutputVoltageExceededLimit:        //0x215,    "Test terminated \nbecause output voltage exceeded the limit for a current test.")
						// The stored failure overrides sProgressMessage below on this report and
						// on later ones.
						m_eSafeInstrumentFailedMsg = oTestResults.Message;
						DisableDeveloperButtons();
						SetButtonsState(TestRunState);
						break;

					case EM4kMsg.LR_EM4kMsg_ImpedanceCheckComplete:         //0x1BA,         "Impedance check complete."
						// With three sets, completions one and two show the finished grid row,
						// found at index NumberOfRowsTested - 1. The third completion, or the only
						// one for a single set, shows the instrument's own completion text.
						int iTestsRun = m_cTestParams.Length;
						NumberOfRowsTested++;
						if (iTestsRun > 1 && NumberOfRowsTested < iTestsRun)
						{
							int iGridRow = m_cTestParams[NumberOfRowsTested - 1].GridRow;
							sProgressMessage = string.Format(SR.TestProgress_TestCompletedForRowX, iGridRow);
						}
						else
						{
							sProgressMessage = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message), oTestResults.MsgParameter);
						}
						break;

					case EM4kMsg.EM4kMsg_NoMsgToDisplay:
					case EM4kMsg.EM4kMsg_InProgress:                //0x03       "In Progress"
						// Reuses the status label's current text as the message.
						sProgressMessage = TestStatusLabelCtrl.Text;
						break;

					default:
						break;
				}

				if (m_eSafeInstrumentFailedMsg != EM4kMsg.EM4kMsg_NoMsgToDisplay)
				{
					sProgressMessage = DtaLib.Localizer.EnumString(typeof(EM4kMsg), m_eSafeInstrumentFailedMsg);
				}

				SetProgressMessage(sProgressMessage);

				// At the end of a test, the meters and their text boxes are reset through
				// ResetMeter rather than just set to zero.
				if (oTestResults.Status == TEST_STATUS.TEST_COMPLETED ||
					oTestResults.Status == TEST_STATUS.TEST_TERMINATED_BY_FAULT ||
					oTestResults.Status == TEST_STATUS.TEST_TERMINATED_BY_USER)
				{
					ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
					ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
					ResetMeter(m_oRightMeter, RightMeterTextCtrl);
				}
			}
			else
			{
				// Same capped accumulation as in the external-reference window; e.g. 95 plus 10
				// shows 100.
				int iPercentage = m_iProgressPercentage + e.ProgressPercentage;
				if (iPercentage > 100)
				{
					m_iProgressPercentage = 100;
				}
				else
				{
					m_iProgressPercentage = iPercentage;
				}
				ProgressBarCtrl.Value = m_iProgressPercentage;

				int iNextRow = NumberOfRowsTested + 1;
				if (iNextRow < m_cTestParams.Length)
				{
					RowBeingTestedLabelCtrl.Text = string.Format(SR.TestProgress_TestingRowN, m_cTestParams[iNextRow].GridRow);
				}
				if (TestRunState == eTestRunState.Pausing || iNextRow >= m_cTestParams.Length)
				{
					RowBeingTestedLabelCtrl.Visible = false;
				}
				RefreshGrid();
			}
		}

		/// <summary>
		/// Four rows with row 2 hidden, which leaves reactance in row 3 and impedance in row 4 of
		/// the value column.
		/// </summary>
		protected override void InitializeGrid2()
		{
			Grid2.BeginUpdate();
			Grid2.HideRows[0] = true;
			Grid2.HideCols[0] = true;

			Grid2.ColStyles[1].HorizontalAlignment = GridHorizontalAlignment.Center;
			Grid2.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Left;

			Grid2.ForceGridToExactSize = true;

			Grid2[1, 1].Text = SR.TestProgress_TestResults;

			Grid2.RowCount = 4;

			Grid2.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.MedTypewriterBoldCenter,
				GridRangeInfo.Cells(2, 1, 4, 1));

			Grid2.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.TypewriterLeft,
				GridRangeInfo.Cells(2, 2, 4, 2));

			Grid2.HideRows[2] = true;
			Grid2[3, 1].Text = SR.TestProgress_Reactance;
			Grid2[4, 1].Text = SR.TestProgress_Impedance;

			Grid2.EndUpdate(false);
		}

		/// <summary>
		/// Any TestResults that is not a LeakageReactanceTestResults throws InvalidCastException
		/// here.
		/// </summary>
		protected override void UpdateTestResultsGrid(TestResults oTestResults)
		{
			LeakageReactanceTestResults oLRTestResults = (LeakageReactanceTestResults)oTestResults;
			Grid2[3, 2].Text = oLRTestResults.Reactance.ToString("0.000");
			Grid2[4, 2].Text = oLRTestResults.Impedance.ToString("0.000");
		}
		#endregion
		#endregion
	}
}
