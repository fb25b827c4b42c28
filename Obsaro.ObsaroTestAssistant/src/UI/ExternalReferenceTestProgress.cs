/*
 * Drives the progress window for external-reference tests. It sets up three dials (kV, capacitance
 * or inductance, and a loss-factor dial), starts the background worker on Run, and turns each
 * worker report into meter, grid and message updates. Reports that carry a TestResults object
 * update the display and count finished units through NumberOfRowsTested. Reports without one only
 * advance the progress bar and the row label. NumberOfRowsTested is zeroed by the Run click and
 * indexes m_cTestParams, so the next-unit label and the per-unit messages follow its value.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;

using Syncfusion.Windows.Forms.Grid;

using BelreLio;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.SFRA6DataModel;
using Obsaro.DtaCommon;

namespace Obsaro.ObsaroTestAssistant.UI
{
	public class ExternalReferenceTestProgress : BaseTestProgress
	{
		#region Constructors
		public ExternalReferenceTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams, TestParameters[] cTestParams, TestResults[] cTestResults, List<GridRowList> cDisplayList)
			: base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
		{}
		#endregion


		#region Methods

		#region overrides
		/// <summary>
		/// Builds the three meters. The voltmeter's full scale is GetVoltageMax rounded up to a
		/// whole kV, so a highest request of 7.2 kV gives an 8 kV scale.
		/// </summary>
		protected override void ConfigureMeters()
		{
			double dScaleMax = GetVoltageMax();
			dScaleMax = Math.Ceiling(dScaleMax);
			m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter", TestProgressMeter.ScaleUse.VoltRMS, dScaleMax);

			m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "CapacitanceMeter", TestProgressMeter.ScaleUse.Capacitance);
			m_oRightMeter = new TestProgressMeter(RightMeter, "PowerFactor", TestProgressMeter.ScaleUse.PF);
		}

		/// <summary>
		/// Returns the largest MaxKVolts among the parameter sets, e.g. 2.5 and 7.2 give 7.2. It
		/// returns 10 when there are no sets or none is above zero. The foreach casts every entry
		/// to ExternalReferenceTestParameters, so any other type throws InvalidCastException.
		/// </summary>
		protected override double GetVoltageMax()
		{
			double dVoltageMax = 0.0;
			double dVoltage = 0;
			foreach (ExternalReferenceTestParameters oTestParams in m_cTestParams)
			{
				dVoltage = oTestParams.MaxKVolts;
				if (dVoltage > dVoltageMax)
					dVoltageMax = dVoltage;
			}
			if (dVoltageMax == 0.0)
				dVoltageMax = 10;
			return dVoltageMax;
		}

		protected override void InitializeLiterals()
		{
			base.InitializeLiterals();

			// Test types other than the two handled keep the title set by base.InitializeLiterals.
			switch (m_eTestType)
			{
				case DtaCommon.ETest.EXTREF:
					Text = SR.TestProgress_ExternalReferenceUSTTest;
					break;
				case DtaCommon.ETest.EXTREF_GST:
					Text = SR.TestProgress_ExternalReferenceGSTTest;
					break;
				default:
					break;
			} // end switch


			string sRightMeterCaption = string.Empty;
			string sRightMeterUnits = string.Empty;

			// The right dial's caption follows the session's loss-factor choice. Q is shown
			// without units, and any other choice leaves both caption and units empty.
			switch (Dta.SessionPreferences.LossFactorDisplay)
			{
				case ELossFactorDisplay.PF:
					sRightMeterUnits = SR.TestProgress_PFUnits;
					sRightMeterCaption = SR.TestProgress_PercentPowerFactor;
					break;
				case ELossFactorDisplay.DF:
					sRightMeterUnits = SR.TestProgress_PFUnits;
					sRightMeterCaption = SR.TestProgress_PercentDissipationFactor;
					break;
				case ELossFactorDisplay.TD:
					sRightMeterUnits = SR.TestProgress_PFUnits;
					sRightMeterCaption = SR.TestProgress_TanDelta;
					break;
				case ELossFactorDisplay.Q:
					sRightMeterUnits = string.Empty;
					sRightMeterCaption = SR.TestProgress_Q;
					break;
				default:
					break;
			}// end switch

			MiddleMeterLabelCtrl.Text = string.Format(SR.TestProgress_CapacitanceMeterTitle, SR.TestProgress_PicoFarads);
			MiddleMeterUnitsLabelCtrl.Text = SR.TestProgress_PicoFarads;
			LeftMeterLabelCtrl.Text = SR.TestProgress_VoltMeterCaption_kV;
			LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_kV;
			RightMeterLabelCtrl.Text = sRightMeterCaption;
			RightMeterUnitsLabelCtrl.Text = sRightMeterUnits;
		}

		/// <summary>
		/// Starts a run only from NoResults or HaveResults. It zeroes the unit count, shows the
		/// first grid row list, asks for the first set's knob voltage and launches the worker. A
		/// Pausing state leaves everything unchanged.
		/// </summary>
		protected override void btnRunContinue_Click(object sender, EventArgs e)
		{
			RowBeingTestedLabelCtrl.Visible = true;
			switch (TestRunState)
			{
				case eTestRunState.NoResults:
				case eTestRunState.HaveResults:
					TestRunStarting();
					TestStatusLabelCtrl.Text = string.Empty;
					NumberOfRowsTested = 0;
					// Reset to -1 here and again whenever the middle dial is rebuilt as a
					// capacitance meter.
					m_iCapacitanceScaleFactor = -1;

					// With auto start, the progress bar and the running percentage keep their
					// earlier values. NumberOfRowsTested is already zero either way.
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

					// NumberOfRowsTested is 0 here, so this reads the first parameter set and
					// needs at least one.
					UserInstructionsLabelCtrl.Text = SR.TestProgress_TurnVoltageKnob(
						((ExternalReferenceTestParameters)m_cTestParams[NumberOfRowsTested]).MaxKVolts);
					RowBeingTestedLabelCtrl.Text = ((ExternalReferenceTestParameters)m_cTestParams[NumberOfRowsTested]).TestLabel;
					SetButtonsState(eTestRunState.Running);

					BackgroundWorkerThread.RunWorkerAsync();
					break;

				case eTestRunState.Pausing:
					break;
			}  // end switch
		}

		/// <summary>
		/// A non-null UserState is treated as a TestResults. A null UserState means a plain
		/// percentage step.
		/// </summary>
		protected override void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			string sProgressMessage;
			double dRefPeakPercentage;

			if (null != e.UserState)
			{
				TestResults oTestResults = (TestResults)e.UserState;
				s_oLog.Debug("ProgressChanged(oTestResults): Status=" + oTestResults.Status + " Message=" + oTestResults.Message);

				// The instrument's TestStarting flag makes the first report of a test clear the
				// meters, the grid and the voltage buttons. Clearing the flag afterwards stops
				// later reports from resetting again.
				if (m_oInstrument.TestStarting)
				{
					ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
					ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
					ResetMeter(m_oRightMeter, RightMeterTextCtrl);
					ResetTestResultsGrid();
					InitializeManualRampVoltageControlButtons();
					m_oInstrument.TestStarting = false;
				}


				if (oTestResults.Status == TEST_STATUS.TEST_IN_PROGRESS ||
					oTestResults.Status == TEST_STATUS.TEST_COMPLETED)
				{
					m_oLeftMeter.DisplayValue(oTestResults.kVoltsForMeters);
					LeftMeterTextCtrl.Text = string.Format("{0:0.000}", oTestResults.kVoltsForMeters);

					// A negative capacitance swaps the middle dial for an inductance meter with a
					// full scale of 1.0. A non-negative one swaps back to a capacitance meter and
					// rescales. Each swap happens only when the meter name differs, so repeated
					// reports reuse the same meter.
					if (oTestResults.Capacitance < 0)
					{
						if (m_oMiddleMeter.MeterName != "InductanceMeter")
						{
							m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "InductanceMeter", 1.0);
							MiddleMeterLabelCtrl.Text = SR.TestProgress_InductanceHenrys;
							MiddleMeterUnitsLabelCtrl.Text = SR.TestProgress_InductanceUnits;
						}
						m_oMiddleMeter.DisplayValue(oTestResults.Inductance);
						MiddleMeterTextCtrl.Text = string.Format("{0:0.000}", oTestResults.Inductance);
					}
					else
					{
						if (m_oMiddleMeter.MeterName != "CapacitanceMeter")
						{
							m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "CapacitanceMeter",
								TestProgressMeter.ScaleUse.Capacitance);
							m_iCapacitanceScaleFactor = -1;
						}

						double dCapacitance = oTestResults.Capacitance;
						double dDisplayValue = ScaleCapacitanceDisplayValue(dCapacitance, m_oMiddleMeter, MiddleMeterLabelCtrl, MiddleMeterUnitsLabelCtrl);
						m_oMiddleMeter.DisplayValue(dDisplayValue);
						MiddleMeterTextCtrl.Text = string.Format("{0:0.000}", dDisplayValue);
					}

					double dPowerFactor = 0;
					// Power factor is only taken while current is above zero; otherwise 0 is
					// converted.
					if (oTestResults.MilliAmpsForMeters > 0)
					{
						dPowerFactor = oTestResults.PowerFactor;
					}

					double dDissipationFactor = PowerFactorTestBase.ConvertPfPercent(dPowerFactor);
					// A double.MinValue result from ConvertPfPercent is shown as 0.
					if (dDissipationFactor == double.MinValue)
					{
						dDissipationFactor = 0.0;
					}
					m_oRightMeter.DisplayValue(dDissipationFactor);
					RightMeterTextCtrl.Text = string.Format("{0:0.000}", dDissipationFactor);
					UpdateTestResultsGrid(oTestResults);

					// Stable data moves the buttons to RunningUntilTakeMeasurementEvent only from
					// Running.
					if (oTestResults.DataStable &&
						TestRunState != eTestRunState.WaitingForTakeMeasurementResults)
					{
						if (TestRunState == eTestRunState.Running)
						{
							SetButtonsState(eTestRunState.RunningUntilTakeMeasurementEvent);
						}
					}
				}

				sProgressMessage = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message), oTestResults.MsgParameter);

				switch (oTestResults.Message)
				{
					case EM4kMsg.EM4kMsg_NoMsgToDisplay:
					case EM4kMsg.EM4kMsg_InProgress:
						// Casts to ExternalReferenceTestResults. ReferencePeak is turned into a
						// percent, e.g. 0.85 gives 85. Above 80, and only in
						// RunningUntilTakeMeasurementEvent, the warning replaces the message.
						dRefPeakPercentage = ((ExternalReferenceTestResults)oTestResults).ReferencePeak * 100;
						if (m_eTestRunState == eTestRunState.RunningUntilTakeMeasurementEvent)
						{
							if (dRefPeakPercentage > 80)
							{
								sProgressMessage = SR.TestProgress_DoNotExceedRefChannelCurrent;
							}
						}

						break;

					case EM4kMsg.EM4kMsg_USTTestComplete:          //0x1E8,         "UST Test Complete!"
						// Each completion advances NumberOfRowsTested. With three sets,
						// completions one and two name the finished unit and ask for the probe on
						// the next one, and the third reports that all tests are done. A single
						// set shows the single-test message.
						int iTestsRun = m_cTestParams.Length;
						NumberOfRowsTested++;
						if (iTestsRun == 1 || NumberOfRowsTested == iTestsRun)
						{
							if (iTestsRun == 1)
							{
								sProgressMessage = SR.EM4kMsg_PFtestDone;
							}
							else
							{
								sProgressMessage = SR.TestProgress_AllTestsCompleted;
							}
							UserInstructionsLabelCtrl.Text = SR.TestProgress_TurnVoltageKnobToZero;
						}
						else
						{
							// The entries are cast to ExternalReferenceTestParameters here, so this
							// branch relies on the run holding entries of that type.
							sProgressMessage = SR.TestProgress_CapBank_TestCompletedForUnit(((ExternalReferenceTestParameters)m_cTestParams[NumberOfRowsTested - 1]).TestLabel);
							UserInstructionsLabelCtrl.Text = SR.TestProgress_CapBank_AttachProbe(((ExternalReferenceTestParameters)m_cTestParams[NumberOfRowsTested]).TestLabel,
									SR.TestProgress_ContinueTest);
						} // end if
						break;
					default:
						break;
				}

				SetProgressMessage(sProgressMessage);

				// Finished, faulted or user-stopped tests drop all three dials to zero but leave
				// their text boxes as they are.
				if (oTestResults.Status == TEST_STATUS.TEST_COMPLETED ||
					oTestResults.Status == TEST_STATUS.TEST_TERMINATED_BY_FAULT ||
					oTestResults.Status == TEST_STATUS.TEST_TERMINATED_BY_USER)
				{
					if (null != m_oMiddleMeter)
					{
						m_oMiddleMeter.DisplayValue(0.0);
					}
					if (null != m_oLeftMeter)
					{
						m_oLeftMeter.DisplayValue(0.0);
					}
					if (null != m_oRightMeter)
					{
						m_oRightMeter.DisplayValue(0.0);
					}
				}

				if (TestRunState == eTestRunState.Pausing)
				{
					SetButtonsState(eTestRunState.Pausing);
				}
			}
			else
			{
				// Adds the step to the running percentage, capped at 100; e.g. 95 plus 10 shows
				// 100.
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

				// Labels the unit after NumberOfRowsTested. The label is hidden when pausing or
				// when no unit is left.
				int iNextRow = NumberOfRowsTested + 1;
				if (iNextRow < m_cTestParams.Length)
				{
					RowBeingTestedLabelCtrl.Text = SR.TestProgress_CapBank_TestingUnit(((ExternalReferenceTestParameters)m_cTestParams[iNextRow]).TestLabel);
				}
				if (TestRunState == eTestRunState.Pausing || iNextRow >= m_cTestParams.Length)
				{
					RowBeingTestedLabelCtrl.Visible = false;
				}
				RefreshGrid();
			}
		}

		/// <summary>
		/// Hides header row 0 and column 0. Row 1 holds the title, rows 2 and 3 of column 1 hold
		/// captions, and column 2 holds the values that UpdateTestResultsGrid writes.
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

			Grid2.RowCount = 3;

			Grid2.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.MedTypewriterBoldCenter,
				GridRangeInfo.Cells(2, 1, 3, 1));

			Grid2.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.TypewriterLeft,
				GridRangeInfo.Cells(2, 2, 3, 2));

			Grid2[2, 1].Text = SR.TestProgress_CurrentMilliamps;
			Grid2[3, 1].Text = SR.TestProgress_LossWatts;

			Grid2.EndUpdate(false);
		}

		/// <summary>
		/// Writes milliamps and watts with three decimals into the value cells laid out by
		/// InitializeGrid2.
		/// </summary>
		protected override void UpdateTestResultsGrid(TestResults oTestResults)
		{
			Grid2[2, 2].Text = oTestResults.MilliAmpsForMeters.ToString("0.000");
			Grid2[3, 2].Text = oTestResults.Watts.ToString("0.000");
		}
		#endregion
		#endregion

	}
}
