/*
 * Shows the progress of a capacitor bank overall test that runs one unit per entry in
 * m_cTestParams, with a kV meter, a capacitance meter and a loss-factor meter. The Run click
 * resets the counters, shows the first unit and starts the background worker. The worker's reports
 * come back through backgroundWorker_ProgressChanged in two kinds: reports that carry a
 * TestResults update the meters, grid and status text, and bare percentage reports advance the
 * progress bar and the "testing unit" label. NumberOfRowsTested is the shared cursor between these
 * handlers: Run resets it, each ContinueNextTest message advances it, and both use it to index
 * m_cTestParams.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.Test;

using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class CapBankM4TestProgress : BaseTestProgress
    {
        /// <summary>
        /// Adds no setup of its own; the meters are built in ConfigureMeters, which this
        /// constructor does not call.
        /// </summary>
        public CapBankM4TestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams, TestParameters[] cTestParams, TestResults[] cTestResults, List<GridRowList> cDisplayList)
            : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {
        }

        #region Overriden Methods

        protected override void ConfigureMeters()
        {
            double dVoltMax = GetVoltageMax();
            // The voltage full scale is the highest test voltage rounded up, e.g. a maximum of
            // 12.3 kV gives a 13 kV scale.
            dVoltMax = Math.Ceiling(dVoltMax);

            m_oLeftMeter = new TestProgressMeter(LeftMeter, @"VoltMeter", TestProgressMeter.ScaleUse.VoltRMS, dVoltMax);
            m_oMiddleMeter = new TestProgressMeter(MiddleMeter, @"CapacitanceMeter", TestProgressMeter.ScaleUse.Capacitance);
            m_oRightMeter = new TestProgressMeter(RightMeter, @"PowerFactor", TestProgressMeter.ScaleUse.PF);
        }

        /// <summary>
        /// Every entry is cast to CapBankOverallM4TestParameters, so an entry of another type
        /// throws InvalidCastException here.
        /// </summary>
        protected override double GetVoltageMax()
        {
            // Find the max Kvolts amongst the tests given
            double dKVoltsMax = 0;
            // The running maximum starts at 0, so zero or negative MaxKVolts values never replace
            // it.
            double dKVoltsCurr = 0;
            foreach (TestParameters oParam in m_cTestParams)
            {
                dKVoltsCurr = ((CapBankOverallM4TestParameters)oParam).MaxKVolts;
                if (dKVoltsCurr > dKVoltsMax)
                {
                    dKVoltsMax = dKVoltsCurr;
                }
            }

            // Set not-passed-in values to a default
            if (dKVoltsMax == 0)
            {
                // Reached when the array is empty or no entry has a positive MaxKVolts; e.g.
                // values 8, 12 and 10 return 12, while all zeros return 10.
                dKVoltsMax = 10;
            }

            return dKVoltsMax;
        }

        protected override void InitializeLiterals()
        {
            base.InitializeLiterals();
            this.Text = SR.TestProgress_OverallTest;
            // Prompts for the first unit's probe, so m_cTestParams must hold at least one entry.
            TestStatusLabelCtrl.Text = SR.TestProgress_CapBank_AttachProbe(((CapBankOverallM4TestParameters)m_cTestParams[0]).TestLabel, SR.TestProgress_RunTest);


            string sLossFactorMeasurementUnitsText = String.Empty;
            string sLossFactorMeasurementTypeText = String.Empty;

            // PF, DF and tan delta share the same units text, Q shows no units, and any other
            // preference leaves both meter captions empty.
            switch (Dta.SessionPreferences.LossFactorDisplay)
            {
                case ELossFactorDisplay.PF:
                    sLossFactorMeasurementUnitsText = SR.TestProgress_PFUnits;
                    sLossFactorMeasurementTypeText = SR.TestProgress_PercentPowerFactor;
                    break;
                case ELossFactorDisplay.DF:
                    sLossFactorMeasurementUnitsText = SR.TestProgress_PFUnits;
                    sLossFactorMeasurementTypeText = SR.TestProgress_PercentDissipationFactor;
                    break;
                case ELossFactorDisplay.TD:
                    sLossFactorMeasurementUnitsText = SR.TestProgress_PFUnits;
                    sLossFactorMeasurementTypeText = SR.TestProgress_TanDelta;
                    break;
                case ELossFactorDisplay.Q:
                    sLossFactorMeasurementUnitsText = String.Empty;
                    sLossFactorMeasurementTypeText = SR.TestProgress_Q;
                    break;
            }

            // The capacitance captions start in picofarads; ScaleCapacitanceDisplayValue is later
            // given these same label controls along with each reading.
            MiddleMeterLabelCtrl.Text = String.Format(SR.TestProgress_CapacitanceMeterTitle, SR.TestProgress_PicoFarads);
            MiddleMeterUnitsLabelCtrl.Text = SR.TestProgress_PicoFarads;

            LeftMeterLabelCtrl.Text = SR.TestProgress_VoltMeterCaption_kV;
            LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_kV;
            RightMeterLabelCtrl.Text = sLossFactorMeasurementTypeText;
            RightMeterUnitsLabelCtrl.Text = sLossFactorMeasurementUnitsText;
        }
        
        /// <summary>
        /// Handles the Click event of the btnRunContinue control for this subclass.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void btnRunContinue_Click(object sender, EventArgs e)
        {
            // Shown on both paths below; the percentage branch of the progress handler hides it
            // again once the run pauses or no units remain.
            RowBeingTestedLabelCtrl.Visible = true;
            switch (TestRunState)
            {
                case eTestRunState.Pausing:
                    // By the time the run is paused, ContinueNextTest has already advanced
                    // NumberOfRowsTested, so it indexes the next unit. The same entry is cast to
                    // both CapBankOverallM4TestParameters and ExternalReferenceTestParameters, so
                    // each entry must be of a type that satisfies both casts.
                    TestStatusLabelCtrl.Text = SR.TestProgress_CapBank_TestingUnit(((CapBankOverallM4TestParameters)m_cTestParams[NumberOfRowsTested]).TestLabel);
                    UserInstructionsLabelCtrl.Text = SR.TestProgress_TurnVoltageKnob(((ExternalReferenceTestParameters)m_cTestParams[NumberOfRowsTested]).MaxKVolts);

                    // Indicate to the background worker thread that the test run should continue
                    SetButtonsState(eTestRunState.Running);
                    break;

                case eTestRunState.NoResults:
                case eTestRunState.HaveResults:

                    // The user just clicked on "Run". Something is supposed to be hooked up, start by reinitializing actual vs. expected indicators
                    TestRunStarting();

                    // Start the test!
                    TestStatusLabelCtrl.Text = String.Empty;
                    NumberOfRowsTested = 0;
                    m_iCapacitanceScaleFactor = -1;    // Reset the scale indicator for the meters
                    // During an auto-start run the progress bar and accumulated percentage keep
                    // their values, while the row counter above is still reset.
                    if (!m_bAutoStart)
                    {
                        ProgressBarCtrl.Value = NumberOfRowsTested = m_iProgressPercentage = 0;
                    }

                    // Initialize the tested values display
                    m_iCurrentGridRow = 0;
                    if (m_cAllGridRowLists != null && m_iCurrentGridRow < m_cAllGridRowLists.Count)
                    {
                        GridRowList oRowList = m_cAllGridRowLists[m_iCurrentGridRow];
                        DisplayOneTest(oRowList);
                    }

                    // NumberOfRowsTested was just set to 0, so both labels describe the first
                    // unit.
                    UserInstructionsLabelCtrl.Text = SR.TestProgress_TurnVoltageKnob(((ExternalReferenceTestParameters)m_cTestParams[NumberOfRowsTested]).MaxKVolts);
                    RowBeingTestedLabelCtrl.Text = SR.TestProgress_CapBank_TestingUnit(((CapBankOverallM4TestParameters)m_cTestParams[NumberOfRowsTested]).TestLabel);

                    // Update the state and appearance of the user interface buttons
                    SetButtonsState(eTestRunState.Running);

                    // Start up the other thread
                    BackgroundWorkerThread.RunWorkerAsync();
                    break;
            }
        }

        #endregion

        #region Background Worker Thread Handlers

        /// <summary>
        /// Handles the ProgressChanged event of the m_oBackgroundWorker_ control for this subclass.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ProgressChangedEventArgs"/> instance containing the event data.</param>
        protected override void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // A report with a TestResults as UserState carries live readings; a report without one
            // carries only a percentage step.
            if (e.UserState != null)
            {
                TestResults oTestResults = (TestResults)e.UserState;

                s_oLog.DebugFormat("{0}: Status={1} Message={2}", "ProgressChanged(oTestResults)", oTestResults.Status, oTestResults.Message);

                // The instrument's TestStarting flag marks the first report of a test. Clearing it
                // here limits the meter and grid reset to that report, so later readings in the
                // same test are not wiped.
                if (m_oInstrument.TestStarting)
                {
                    ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
                    ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
                    ResetMeter(m_oRightMeter, RightMeterTextCtrl);

                    ResetTestResultsGrid();
                    InitializeManualRampVoltageControlButtons();

                    m_oInstrument.TestStarting = false;
                }

                // Values
                if (oTestResults.Status == TEST_STATUS.Running || oTestResults.Status == TEST_STATUS.Complete)
                {
                    // Voltage
                    m_oLeftMeter.DisplayValue(oTestResults.kVoltsForMeters);
                    LeftMeterTextCtrl.Text = String.Format("{0:0.000}", oTestResults.kVoltsForMeters);

                    // Capacitance
                    double dCapacitanceDisplayValue = oTestResults.Capacitance;
                    // The raw capacitance is scaled for the meter and captions before display, and
                    // the scaled value, not the raw one, goes into the text box.
                    double dMeterValue = ScaleCapacitanceDisplayValue(dCapacitanceDisplayValue, m_oMiddleMeter,
                                                                        MiddleMeterLabelCtrl, MiddleMeterUnitsLabelCtrl);
                    m_oMiddleMeter.DisplayValue(dMeterValue);
                    MiddleMeterTextCtrl.Text = String.Format("{0:0.000}", dMeterValue);

                    double dMilliAmpsForMeters = oTestResults.MilliAmpsForMeters;
                    double dPowerFactor = 0;

                    // With no positive current there is no meaningful loss reading, so the power
                    // factor stays 0.
                    if (dMilliAmpsForMeters > 0)
                    {
                        dPowerFactor = oTestResults.PowerFactor;
                    }

                    double dPowerFactorPercent = PowerFactorTestBase.ConvertPfPercent(dPowerFactor);
                    // ConvertPfPercent can return double.MinValue; that value is shown as 0
                    // instead of being passed to the meter.
                    if (dPowerFactorPercent == double.MinValue)
                    {
                        dPowerFactorPercent = 0;
                    }

                    m_oRightMeter.DisplayValue(dPowerFactorPercent);
                    RightMeterTextCtrl.Text = String.Format("{0:0.000}", dPowerFactorPercent);

                    UpdateTestResultsGrid(oTestResults);

                    if (oTestResults.DataStable)
                    {
                        // We got data, so if we're not currently waiting for results, then perform the take measurement event.
                        if (TestRunState != eTestRunState.WaitingForTakeMeasurementResults)
                        {
                            // Only the first stable reading while Running moves the state on.
                            // After that the state is no longer Running, so repeated stable
                            // readings do not raise the event again.
                            if (TestRunState == eTestRunState.Running)
                            {
                                // We only pop this event once on first result rather than for each result, since data can be stable for several, and we don't care about repeat events
                                SetButtonsState(eTestRunState.RunningUntilTakeMeasurementEvent);
                            }
                        }
                    }
                }

                // Precompute the message in case we're going to decide later that it should be replaced.
                string sTestStatus = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message), oTestResults.MsgParameter);
                switch (oTestResults.Message)
                {
                    case EM4kMsg.None:
                    case EM4kMsg.Running:
                        // Both messages are assumed to come with ExternalReferenceTestResults, so
                        // other result types throw InvalidCastException here.
                        ExternalReferenceTestResults oExternalTestResults = (ExternalReferenceTestResults)oTestResults;
                        double dPercentRef = oExternalTestResults.ReferencePeak * 100;
                        // ReferencePeak is taken as a fraction of full scale, e.g. 0.85 becomes 85
                        // percent. The warning replaces the status only above 80 percent and only
                        // while waiting for the take-measurement event; otherwise the localized
                        // message text stays.
                        if (m_eTestRunState == eTestRunState.RunningUntilTakeMeasurementEvent && dPercentRef > 80)
                        {
                            sTestStatus = SR.TestProgress_DoNotExceedRefChannelCurrent;
                        }
                        break;

                    // Each ContinueNextTest message advances the unit cursor by one. With three
                    // tests, the first message moves it to 1, reports unit 0 complete and asks for
                    // the probe on unit 1; the third moves it to 3 and reports all tests
                    // completed.
                    case EM4kMsg.ContinueNextTest:
                        int iTestsToRun = m_cTestParams.Length;
                        NumberOfRowsTested++;
                        if (iTestsToRun == 1 || NumberOfRowsTested == iTestsToRun)
                        {
                            // A single-test run shows the plain test-done message instead of the
                            // all-tests text; either way the operator is told to turn the voltage
                            // back to zero.
                            if (iTestsToRun == 1)
                            {
                                sTestStatus = SR.EM4kMsg_PFtestDone;
                            }
                            else
                            {
                                sTestStatus = SR.TestProgress_AllTestsCompleted;
                            }
                            UserInstructionsLabelCtrl.Text = SR.TestProgress_TurnVoltageKnobToZero;
                        }
                        else
                        {
                            // NumberOfRowsTested - 1 is the unit just finished and
                            // NumberOfRowsTested is the next one, which is valid because this
                            // branch runs only while the counter is below the test count.
                            sTestStatus = SR.TestProgress_CapBank_TestCompletedForUnit(((CapBankOverallM4TestParameters)m_cTestParams[NumberOfRowsTested - 1]).TestLabel);
                            UserInstructionsLabelCtrl.Text = SR.TestProgress_CapBank_AttachProbe(((CapBankOverallM4TestParameters)m_cTestParams[NumberOfRowsTested]).TestLabel, SR.TestProgress_ContinueTest);
                        }
                        break;
                        
                    default:
                        break;
                }

                SetProgressMessage(sTestStatus);

                // Terminal statuses drop the meter needles to zero, while the text boxes keep the
                // last readings.
                switch (oTestResults.Status)
                {
                    case TEST_STATUS.Complete:
                    case TEST_STATUS.Interrupted:
                    case TEST_STATUS.ParamError:
                        // Also clear the meters
                        if (m_oMiddleMeter != null)
                        {
                            m_oMiddleMeter.DisplayValue(0);
                        }
                        if (m_oLeftMeter != null)
                        {
                            m_oLeftMeter.DisplayValue(0);
                        }
                        if (m_oRightMeter != null)
                        {
                            m_oRightMeter.DisplayValue(0);
                        }
                        break;
                }

                // The worker thread can only set the state to Pausing; the buttons are brought in
                // line here on the UI thread.
                if (TestRunState == eTestRunState.Pausing)
                {
                    SetButtonsState(eTestRunState.Pausing);
                }
            }
            else
            {
                // User cares about the status of the test run

                int iPercentage = m_iProgressPercentage + e.ProgressPercentage;
                // Percentage steps add up across reports, and the total is capped at 100 so the
                // progress bar value stays in range.
                if (iPercentage > 100)
                {
                    m_iProgressPercentage = 100;
                }
                else
                {
                    m_iProgressPercentage = iPercentage;
                }
                ProgressBarCtrl.Value = m_iProgressPercentage;

                // Looks one unit past the cursor; e.g. with three tests and the cursor at 0 the
                // label names index 1, while at 2 the index would be 3, so no label is set and the
                // label is hidden below.
                int iRowInTest = NumberOfRowsTested + 1;     // Move to next
                if (iRowInTest < m_cTestParams.Length)
                {
                    RowBeingTestedLabelCtrl.Text = SR.TestProgress_CapBank_TestingUnit(((CapBankOverallM4TestParameters)m_cTestParams[iRowInTest]).TestLabel);
                }

                if (TestRunState == eTestRunState.Pausing || iRowInTest >= m_cTestParams.Length)
                {
                    RowBeingTestedLabelCtrl.Visible = false;
                }

                RefreshGrid();
            }
        }
        #endregion

        #region UI Update Methods

        /// <summary>
        /// Row 0 and column 0 are hidden, row 1 holds the title, and rows 2 and 3 pair a caption in
        /// column 1 with a value cell in column 2. UpdateTestResultsGrid writes to those value
        /// cells, so RowCount must stay at 3.
        /// </summary>
        protected override void InitializeGrid2()
        {
            Grid2.BeginUpdate();
            Grid2.HideRows[0] = true;
            Grid2.HideCols[0] = true;
            Grid2.ColStyles[1].HorizontalAlignment = GridHorizontalAlignment.Center;
            Grid2.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Left;
            Grid2.ForceGridToExactSize = true;

            Grid2[1, 1].Text = LocalizedStrings.SR.TestProgress_TestResults;
            Grid2.RowCount = 3;

            Grid2.SetBaseStyle(EGridBaseStyle.Caption, GridRangeInfo.Cells(2, 1, 3, 1));
            Grid2.SetBaseStyle(EGridBaseStyle.Edit, GridRangeInfo.Cells(2, 2, 3, 2));

            Grid2[2, 1].Text = LocalizedStrings.SR.TestProgress_CurrentMilliamps;
            Grid2[3, 1].Text = LocalizedStrings.SR.TestProgress_LossWatts;

            Grid2.EndUpdate(false);
        }

        protected override void UpdateTestResultsGrid(TestResults oTestResults)
        {
            // Writes the unscaled milliamps and watts with three decimals; unlike the meters,
            // these cells get no unit scaling.
            Grid2[2, 2].Text = oTestResults.MilliAmpsForMeters.ToString(@"0.000");
            Grid2[3, 2].Text = oTestResults.Watts.ToString(@"0.000");
        }

        #endregion
    }
}
