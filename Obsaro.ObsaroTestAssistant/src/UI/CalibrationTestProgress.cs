using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.Test;

using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Progress dialog for a calibration check; the left meter shows kV, the middle one current and
    /// the right one loss in watts, and results go to two fixed grids.
    /// </summary>
    public class CalibrationTestProgress : BaseTestProgress
    {
        public CalibrationTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams, TestParameters[] cTestParams, TestResults[] cTestResults, List<GridRowList> cDisplayList)
            : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {
            // The meters are built here, after the base constructor has run, so the meter fields
            // are set once the dialog exists.
            ConfigureMeters();
        }

        #region Overridable Methods

        /// <summary>
        /// The voltmeter scale is twice the rounded-up voltage maximum. With GetVoltageMax
        /// returning 1, this gives a 0 to 2 scale.
        /// </summary>
        protected override void ConfigureMeters()
        {
            double dVoltMax = GetVoltageMax();
            // Rounding up before doubling keeps the scale a whole number of kV. For example, 1.2
            // becomes 2, and the scale becomes 4.
            dVoltMax = Math.Ceiling(dVoltMax);
            dVoltMax *= 2;

            m_oLeftMeter = new TestProgressMeter(LeftMeter, 0, dVoltMax, @"VoltMeter");
            m_oMiddleMeter = new TestProgressMeter(MiddleMeter, @"AmpsMeter", TestProgressMeter.ScaleUse.Amp);
            m_oRightMeter = new TestProgressMeter(RightMeter, @"WattsMeter", 100);

            // M4100 instruments need their own current ranges on the ammeter. Other instruments
            // keep the default Amp scale.
            if (m_oInstrument is M4100Instrument)
            {
                m_oMiddleMeter.SetM4100AmpRanges();
            }
        }

        /// <summary>
        /// The calibration test uses a fixed voltage maximum and does not read the test parameters.
        /// ConfigureMeters doubles this value.
        /// </summary>
        protected override double GetVoltageMax()
        {
            return 1;
        }

        /// <summary>
        /// Row-selection labels are hidden because a calibration run has no user-selected rows. The
        /// dialog title depends on the first parameter set only.
        /// </summary>
        protected override void InitializeLiterals()
        {
            base.InitializeLiterals();
            RowsSelectedLabelCtrl.Visible = RowBeingTestedLabelCtrl.Visible = false;
            // An auto-started run always uses the field recalibration title, whatever the
            // calibration type of the first parameter set.
            if (((CalibrationTestParameters)m_cTestParams[0]).CalibrationType == ECalibration.FieldReCalibration || m_bAutoStart)
            {
                this.Text = SR.TestProgress_FieldRecalibrationDiagnostic;
            }
            else
            {
                this.Text = SR.TestProgress_CalibrationVerificationDiagnostic;
            }

            LeftMeterLabelCtrl.Text = SR.TestProgress_VoltMeterCaption_kV;
            LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_kV;

            MiddleMeterLabelCtrl.Text = SR.TestProgress_CurrentMilliamps;
            MiddleMeterUnitsLabelCtrl.Text = SR.TestProgress_MilliAmps;

            RightMeterLabelCtrl.Text = SR.TestProgress_LossWatts;
            RightMeterUnitsLabelCtrl.Text = SR.TestProgress_Watts;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the Click event of the btnRunContinue control for this subclass.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected override void btnRunContinue_Click(object sender, EventArgs e)
        {
            // A click in any other state, such as while running, does nothing here.
            switch (TestRunState)
            {
                case eTestRunState.Pausing:
                    // Indicate to the background worker thread that the test run should continue
                    SetButtonsState(eTestRunState.Running);
                    break;

                case eTestRunState.NoResults:
                case eTestRunState.HaveResults:

                    // The user just clicked on "Run". Something is supposed to be hooked up, start by reinitializing actual vs. expected indicators
                    TestRunStarting();

                    // Start the test!
                    TestStatusLabelCtrl.Text = String.Empty;
                    // Rows tested resets even on auto-start. The progress bar and percentage keep
                    // their values on auto-start, so progress carries over between runs.
                    NumberOfRowsTested = 0;
                    // A value of -1 forces the next scaled reading to pick its unit again, instead
                    // of reusing the previous run's scale.
                    m_iCapacitanceScaleFactor = -1;    // Reset the scale indicator for the meters
                    if (!m_bAutoStart)
                    {
                        ProgressBarCtrl.Value = NumberOfRowsTested = m_iProgressPercentage = 0;
                    }

                    // Initialize the tested values display
                    m_iCurrentGridRow = 0;
                    // An empty or null display list is allowed. The grid then just stays
                    // unpopulated.
                    if (m_cAllGridRowLists != null && m_iCurrentGridRow < m_cAllGridRowLists.Count)
                    {
                        GridRowList oRowList = m_cAllGridRowLists[m_iCurrentGridRow];
                        DisplayOneTest(oRowList);
                    }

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
        /// Runs each parameter set in order on the worker thread. Each step reports a share of
        /// progress, and the thread blocks in place while the user has paused.
        /// </summary>
        protected override void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            BackgroundWorker oWorker = (BackgroundWorker)sender;

            // BackgroundThread is a brand new thread that hasn't been tasked with anything, so it's got the wrong culture
            System.Threading.Thread.CurrentThread.CurrentUICulture = m_oCurrentCulture;

            // Partial results are turned off before the loop, so events from an earlier run cannot
            // leak into this one.
            m_oInstrument.PerformMeasurement = false;
            m_bAcceptPartialResultsEvent = false;

            // Beginning of looping through the tests and saving the results
            e.Result = false;   // Set this in case control reaches the end with no Results yet

            // Result statuses are reset before any test starts. The completion check below reads
            // the status of each result.
            InitializeTestResultsStatus(m_cTestResults);

            for (int iIndex = 0; iIndex < m_cTestParams.Length; iIndex++)
            {
                TestParameters oTestParameters = m_cTestParams[iIndex];
                TestResults oTestResults = m_cTestResults[iIndex];

                // This flag makes the next ProgressChanged reset the meters and grid, and then
                // clear the flag on the UI thread.
                m_oInstrument.TestStarting = true;

                // The configured safety-switch setting applies to the first test only. Later tests
                // in the same run never enforce it.
                if (iIndex == 0)
                {
                    oTestParameters.SafetySwitchEnforced = m_oConfigParams.SafetySwitchEnforced;
                }
                else
                {
                    oTestParameters.SafetySwitchEnforced = false;
                }

                m_oInstrument.StopManualVoltageTest = false;   // Reset before each test
                m_oInstrument.ManualVoltageStep = 0;

                // No delay comes before the first test. Every later test waits first.
                if (iIndex > 0)
                {
                    // Wait a "humanizing" delay between tests.
                    SleepBetweenTestRows();
                }
                // Run the test
                e.Result = m_oInstrument.RunTest(m_oConfigParams, oTestParameters, oTestResults, oWorker, e);

                // check for Paused
                if ((bool)e.Result && m_cTestResults[iIndex].Status == TEST_STATUS.Complete)
                {
                    // Pausing is skipped after the last test, so the run can finish without
                    // waiting for the user.
                    if (m_cTestParams[iIndex].PauseBetweenTests && iIndex < m_cTestParams.Length - 1)
                    {
                        TestRunState = eTestRunState.Pausing;
                    }
                    // Integer division gives each test an equal share. For example, with 3 tests
                    // each report adds 33, and the final report of 100 is clamped to fill the bar.
                    oWorker.ReportProgress(100 / m_cTestParams.Length);
                    // The results object goes out as UserState, which sends the report down the
                    // results branch of ProgressChanged instead of the percentage branch.
                    oWorker.ReportProgress(0, oTestResults);   // for user to see report complete state
                    // The worker polls once a second until the Continue click sets the state back
                    // to Running.
                    while (TestRunState == eTestRunState.Pausing)
                    {
                        System.Threading.Thread.Sleep(1000);  // wait for the user to resume
                    }
                }               
            }

            // Only the result of the last test decides whether the bar is filled. An earlier
            // failure does not stop the loop.
            if ((bool)e.Result)
            {
                oWorker.ReportProgress(100);                
            }
        }

        /// <summary>
        /// Handles the ProgressChanged event of the m_oBackgroundWorker_ control for this subclass.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ProgressChangedEventArgs"/> instance containing the event data.</param>
        protected override void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                TestResults oTestResults = (TestResults)e.UserState;

                // Results reports carry meter values and messages. Reports with no user state only
                // advance the progress bar.
                s_oLog.DebugFormat("{0}: Status={1} Message={2}", "ProgressChanged(oTestResults)", oTestResults.Status, oTestResults.Message);

                if (m_oInstrument.TestStarting)
                {
                    ResetMeter(m_oRightMeter, RightMeterTextCtrl);
                    ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
                    ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);

                    ResetTestResultsGrid();
                    InitializeManualRampVoltageControlButtons();

                    m_oInstrument.TestStarting = false;
                }

                // Values
                if (oTestResults.Status == TEST_STATUS.Running || oTestResults.Status == TEST_STATUS.Complete)
                {
                    // Wattage
                    m_oRightMeter.DisplayValue(oTestResults.Watts);
                    RightMeterTextCtrl.Text = String.Format("{0:0.000}",
                                                         oTestResults.Watts);

                    // Voltage
                    m_oLeftMeter.DisplayValue(oTestResults.kVoltsForMeters);
                    LeftMeterTextCtrl.Text = String.Format("{0:0.000}",
                                                         oTestResults.kVoltsForMeters);

                    // Current
                    double dCurrentMeterAmpsValue = oTestResults.MilliAmpsForMeters * 1e+9;
                    double dCurrentMeterDisplayValue = ScaleCurrentMeterDisplayValue(dCurrentMeterAmpsValue, m_oMiddleMeter,
                                                                    MiddleMeterLabelCtrl, MiddleMeterUnitsLabelCtrl);

                    m_oMiddleMeter.DisplayValue(dCurrentMeterDisplayValue);
                    MiddleMeterTextCtrl.Text = String.Format("{0:0.000}", dCurrentMeterDisplayValue);

                    UpdateTestResultsGrid(oTestResults);

                    if (oTestResults.DataStable)
                    {
                        // We got data, so if we're not currently waiting for results, then perform the take measurement event.
                        if (TestRunState != eTestRunState.WaitingForTakeMeasurementResults)
                        {
                            // Only a transition from Running raises the take-measurement state.
                            // Repeated stable readings while already in that state are ignored.
                            if (TestRunState == eTestRunState.Running)
                            {
                                // We only pop this event once on first result rather than for each result, since data can be stable for several, and we don't care about repeat events
                                SetButtonsState(eTestRunState.RunningUntilTakeMeasurementEvent);
                            }
                        }
                    }
                }

                // Precompute the message in case we're going to decide later that it should be blank.
                string sTestStatus = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message), oTestResults.MsgParameter);
                // None and Running keep whatever status text is already showing, so routine ticks
                // do not overwrite a meaningful message.
                switch (oTestResults.Message)
                {
                    case EM4kMsg.None:              // Notice that instrument starts saying None before resetting to TestStarting.
                    case EM4kMsg.Running:           // Somewhat redundant with above, but that only happens on the first tick of the test, so once we get here it's safe to ignore this ZOH.
                        sTestStatus = TestStatusLabelCtrl.Text;
                        break;
                    default:
                        // Message is other than one that should be ignored.
                        break;
                }

                SetProgressMessage(sTestStatus);

                // Meters drop to zero when a test ends in any way. The numeric text boxes keep the
                // last readings.
                switch (oTestResults.Status)
                {
                    case TEST_STATUS.Complete:
                    case TEST_STATUS.Interrupted:
                    case TEST_STATUS.ParamError:
                        // Also clear the meters
                        if (m_oRightMeter != null)
                        {
                            m_oRightMeter.DisplayValue(0);
                        }
                        if (m_oLeftMeter != null)
                        {
                            m_oLeftMeter.DisplayValue(0);
                        }
                        if (m_oMiddleMeter != null)
                        {
                            m_oMiddleMeter.DisplayValue(0);
                        }
                        break;
                }

                // The worker sets Pausing itself. The buttons are updated here because this
                // handler runs on the UI thread.
                if (TestRunState == eTestRunState.Pausing)
                {
                    SetButtonsState(eTestRunState.Pausing);
                }
            }
            else
            {
                // User cares about the status of the test run

                int iPercentage = m_iProgressPercentage + e.ProgressPercentage;
                // The sum is capped at 100 because the per-test shares plus the final 100 report
                // would otherwise overflow the bar.
                if (iPercentage > 100)
                {
                    m_iProgressPercentage = 100;
                }
                else
                {
                    m_iProgressPercentage = iPercentage;
                }
                ProgressBarCtrl.Value = m_iProgressPercentage;

                RefreshGrid();
            }
        }
        #endregion

        #region UI Update Methods

        /// <summary>
        /// The second grid has a caption row and two result rows, resistance and the power-factor
        /// label. The header row and column are hidden.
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

            Grid2[2, 1].Text = LocalizedStrings.SR.TestProgress_ResistanceOhms;
            Grid2[3, 1].Text = GetPowerFactorLabel();

            Grid2.EndUpdate(false);
        }

        /// <summary>
        /// The cast assumes every result in this dialog is a CalibrationTestResults. Any other type
        /// throws here.
        /// </summary>
        protected override void UpdateTestResultsGrid(TestResults oTestResults)
        {
            CalibrationTestResults oCalibration = (CalibrationTestResults)oTestResults;

            Grid1[2, 2].Text = DtaLib.Localizer.EnumString(typeof(ECurrentRange), oCalibration.CurrentRange);
            Grid1[3, 2].Text = oCalibration.VoltageMax.ToString(@"0.000");
            Grid1[4, 2].Text = oCalibration.ReferenceResistance.ToString(@"0.000");
            Grid1[5, 2].Text = ConvertModeLatch(oCalibration.ModeLatch2);

            Grid2[2, 2].Text = oCalibration.ParallelRes.ToString(@"0.000");
            Grid2[3, 2].Text = oCalibration.SinTheta.ToString(@"0.000");
        }

        /// <summary>
        /// Maps the mode latch to a fixed English label. Unlisted values show "None".
        /// </summary>
        private string ConvertModeLatch(EModeLatch2 eModeLatch2)
        {
            switch (eModeLatch2)
            {
                case EModeLatch2.None: return @"None";
                case EModeLatch2.M400GroundedSpecimenRedBlue: return @"GST Ground Red Blue";
                case EModeLatch2.M400GuardedSpecimenRedBlue: return @"GST Guard Red Blue";
                case EModeLatch2.M400GuardedSpecimenRed: return @"GST Guard Red";
                case EModeLatch2.M400GuardedSpecimenBlue: return @"GST Guard Blue";
                case EModeLatch2.M400UnGroundedSpecimenRedBlue: return @"UST Red Blue";
                case EModeLatch2.M400UnGroundedSpecimenRed: return @"UST Red";
                case EModeLatch2.M400UnGroundedSpecimenBlue: return @"UST Blue";
                case EModeLatch2.ExternalUnGroundedSpecimenBlue: return @"External UST Blue";
                case EModeLatch2.ExternalGroundedSpecimenGuardBlue: return @"External GST Guard Blue";
                case EModeLatch2.ExternalGST_with_CT: return @"External GST with CT";
                case EModeLatch2.ExternalGroundedSpecimenGroundBlueAndBlue: return @"External GST Ground Blue";
                default:
                    return @"None";
            }
        }

        #endregion

    }
}
