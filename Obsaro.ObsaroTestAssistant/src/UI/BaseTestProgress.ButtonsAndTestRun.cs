/*
 * Drives the test-progress form: it sets which buttons are shown and enabled for each test-run
 * state, runs the test rows one after another on a background worker, and turns the final row
 * statuses into status text and button states once the worker ends. DoWork holds the instrument
 * lock for the whole row loop, calls RunTest for each row, and talks to the UI thread only through
 * ReportProgress and the shared TestRunState field, which it polls while a pause is in force.
 * RunWorkerCompleted then reads m_cTestResults and m_eSafeInstrumentFailedMsg to choose between
 * the cancelled, failed and have-results paths. The manual voltage buttons step a requested
 * voltage that stays between zero and the row's target, under the instrument lock. Instrument
 * front-panel text is always formatted in en-US by switching the shared resource culture around
 * each format call.
 */
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;
using Obsaro.DtaInstrument;
using Solvonex.Instrumentation;
using System.Threading;
using Obsaro.DtaCommon;
using BelreLio;
using CysaRo;
using System.Media;
using System.Diagnostics;
using System.ComponentModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class BaseTestProgress : Form
    {
        #region UI Event Methods

        /// <summary>
        /// Closing by Cancel only needs a confirmation once at least one row has been tested. On
        /// Yes the dialog result is Cancel and the cable monitor is stopped. On No the result is
        /// reset to None, which keeps the modal form open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (ConfirmButtonAction(LocalizedStrings.SR.TestProgress_ConfirmDiscardResults))
            {
                DialogResult = DialogResult.Cancel;
                StopCableMonitor();
            }
            else
            {
                // Form will stay open
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Does nothing here, so the skip-frequency button has an effect only in a form that
        /// overrides this handler.
        /// </summary>
        protected virtual void btnSkipFrequency_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The arrow buttons move the manual voltage by the configured slow step, and the page
        /// buttons below move it by the fast step. The sign gives the direction, and
        /// AdjustManualVoltage clamps the size.
        /// </summary>
        protected virtual void btnUpArrow_Click(object sender, EventArgs e)
        {
            AdjustManualVoltage(m_oConfigParams.SlowVoltageStep);
        }

        protected virtual void btnDownArrow_Click(object sender, EventArgs e)
        {
            AdjustManualVoltage(-m_oConfigParams.SlowVoltageStep);
        }

        protected virtual void btnPageUp_Click(object sender, EventArgs e)
        {
            AdjustManualVoltage(m_oConfigParams.FastVoltageStep);
        }

        protected virtual void btnPageDown_Click(object sender, EventArgs e)
        {
            AdjustManualVoltage(-m_oConfigParams.FastVoltageStep);
        }

        /// <summary>
        /// Moves ManualVoltageRequestToFW by the given amount but keeps it within
        /// 0..ManualVoltageTarget. For example, with request 900, target 1000 and step +250, the
        /// step is cut to +100 and the request becomes 1000. The next up press is cut to 0, which
        /// beeps and disables the up buttons. ManualVoltageStep grows by the same clamped amount.
        /// </summary>
        protected virtual void AdjustManualVoltage(Int32 iVoltageAdjustment)
        {
            // Ignores the press and beeps when the user is not ramping the voltage by hand.
            if (!m_bUserIsControllingVoltage)
            {
                SystemSounds.Beep.Play();
                return;
            }

            // Reads and writes of the manual voltage fields happen under the instrument's lock, so
            // code taking the same lock never sees the request and step half-updated.
            lock (m_oInstrument.InstrumentLock)
            {
                // With request 100 and step -250 the step becomes -100, so the request lands
                // exactly on 0. With request already 0 the step becomes 0, which beeps.
                if (iVoltageAdjustment < 0)
                {
                    if (m_oInstrument.ManualVoltageRequestToFW == 0)
                        iVoltageAdjustment = 0;
                    else if (m_oInstrument.ManualVoltageRequestToFW + iVoltageAdjustment < 0)
                        iVoltageAdjustment = -m_oInstrument.ManualVoltageRequestToFW;
                }
                else if (iVoltageAdjustment > 0)
                {
                    if (m_oInstrument.ManualVoltageRequestToFW == m_oInstrument.ManualVoltageTarget)
                        iVoltageAdjustment = 0;
                    else if (m_oInstrument.ManualVoltageRequestToFW + iVoltageAdjustment > m_oInstrument.ManualVoltageTarget)
                        iVoltageAdjustment = m_oInstrument.ManualVoltageTarget - m_oInstrument.ManualVoltageRequestToFW;
                }

                // A step clamped to zero changes nothing and only beeps, so hitting either limit
                // is audible.
                if (iVoltageAdjustment != 0)
                {
                    m_oInstrument.ManualVoltageStep += iVoltageAdjustment;
                    m_oInstrument.ManualVoltageRequestToFW += iVoltageAdjustment;
                }
                else
                {
                    SystemSounds.Beep.Play();
                }

                // Button enablement is recomputed after every press. Up and page-up are enabled
                // only below the target, and down and page-down only above zero.
                UpArrowBtnCtrl.Enabled = PageUpBtnCtrl.Enabled = (m_oInstrument.ManualVoltageRequestToFW < m_oInstrument.ManualVoltageTarget);
                DownArrowBtnCtrl.Enabled = PageDownBtnCtrl.Enabled = (m_oInstrument.ManualVoltageRequestToFW > 0);
            }
        }

        /// <summary>
        /// Shows the four voltage buttons only in manual voltage mode and enables them by the same
        /// limits as AdjustManualVoltage. At the start of a row the request is 0, so the down
        /// buttons begin disabled.
        /// </summary>
        protected virtual void InitializeManualRampVoltageControlButtons()
        {
            if (m_bUserIsControllingVoltage)
            {
                ConfigureButton(UpArrowBtnCtrl, true);
                ConfigureButton(DownArrowBtnCtrl, true);
                ConfigureButton(PageUpBtnCtrl, true);
                ConfigureButton(PageDownBtnCtrl, true);

                DownArrowBtnCtrl.Enabled = PageDownBtnCtrl.Enabled = (m_oInstrument.ManualVoltageRequestToFW > 0);
                UpArrowBtnCtrl.Enabled = PageUpBtnCtrl.Enabled = (m_oInstrument.ManualVoltageRequestToFW < m_oInstrument.ManualVoltageTarget);
            }
        }

        /// <summary>
        /// Passes false for all four voltage buttons whatever the current mode is.
        /// </summary>
        protected virtual void HideManualRampVoltageControlButtons()
        {
            ConfigureButton(UpArrowBtnCtrl, false);
            ConfigureButton(DownArrowBtnCtrl, false);
            ConfigureButton(PageUpBtnCtrl, false);
            ConfigureButton(PageDownBtnCtrl, false);
        }

        #endregion UI Event Methods

        #region [ Methods ]

        /// <summary>
        /// Returns true without asking when no rows have been tested yet. Otherwise it shows a
        /// Yes/No warning with No as the default button and returns true only for Yes, logging how
        /// many results are being discarded.
        /// </summary>
        protected bool ConfirmButtonAction(String sConfirmationQuestion)
        {
            DialogResult dialogResult = DialogResult.Yes;
            if (NumberOfRowsTested > 0)   
            {
                dialogResult = MessageBox.Show(null, sConfirmationQuestion, CysaRo.LocalizedStrings.SR.Warning,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2, MessageBoxOptions.DefaultDesktopOnly);
                if (dialogResult == DialogResult.Yes)
                {
                    s_oLog.Debug(String.Format("User discarded {0} test results.", NumberOfRowsTested));
                }
            }
            return dialogResult == DialogResult.Yes;
        }

        /// <summary>
        /// Turns off every action button, the manual voltage buttons and the reverse-order check
        /// box, for example while the form is busy.
        /// </summary>
        protected void DisableAndHideAllButtons()
        {
            ConfigureButton(btnRunContinueTest, false);
            ConfigureButton(btnStopTest, false);
            ConfigureButton(btnPerformMeasurement, false);
            ConfigureButton(btnAcceptResults, false);
            ConfigureButton(btnCancelDiscardResults, false);
            ConfigureButton(btnSkipFrequency, false);
            HideManualRampVoltageControlButtons();
            chkboxRunInReverseOrder.Enabled = false;
        }

        /// <summary>
        /// Records the new state in TestRunState, then sets every button for that state. The accept
        /// and stop texts are reset first, so a relabel from an earlier state (partial results,
        /// capture results) does not carry over into a state that does not set them again.
        /// </summary>
        protected virtual void SetButtonsState(eTestRunState eState)
        {
            TestRunState = eState;

            btnAcceptResults.Text = LocalizedStrings.SR.TestProgress_AcceptResults;
            btnStopTest.Text = LocalizedStrings.SR.TestProgress_StopTest;

            switch (eState)
            {
                case eTestRunState.NoResults:

                    ConfigureButton(btnStopTest, false);
                    ConfigureButton(btnPerformMeasurement, false);

                    // With an empty result array this stays false. Otherwise it is true only when
                    // row 0 finished OK, and then the accept-partial and discard choices are
                    // offered instead of Run.
                    bool isTestStatusWarnings = false;

                    if( m_cTestResults.Length > 0 )
                        isTestStatusWarnings = (m_cTestResults[0].Status == TEST_STATUS.OK);
  
                    if (isTestStatusWarnings)
                    {
                        btnAcceptResults.Text = LocalizedStrings.SR.TestProgress_AcceptPartialResults;
                        btnCancelDiscardResults.Text = LocalizedStrings.SR.TestProgress_DiscardResults;

                        ConfigureButton(btnAcceptResults, true);
                        ConfigureButton(btnRunContinueTest, false);
                    }
                    else
                    {
                        // A non-empty RunBtnCtrl_Run overrides the default Run label.
                        btnRunContinueTest.Text = String.IsNullOrEmpty(RunBtnCtrl_Run) ?
                                                  LocalizedStrings.SR.TestProgress_RunTest : RunBtnCtrl_Run;
                        btnCancelDiscardResults.Text = LocalizedStrings.SR.TestProgress_Cancel;

                        ConfigureButton(btnRunContinueTest, true);
                        ConfigureButton(btnAcceptResults, false);
                        // The Run button is made visible but left disabled at this point;
                        // something outside this method has to enable it before a new run.
                        btnRunContinueTest.Enabled = false;
                    }
                    ConfigureButton(btnCancelDiscardResults, true);
                    chkboxRunInReverseOrder.Enabled = true;
                    // TestRunStopping is called for both end-of-run states (NoResults here, and
                    // HaveResults below, including the calibration reset path).
                    TestRunStopping();
                    break;
                
                // While running, only Stop is available and any NAK message from an earlier
                // failure is hidden.
                case eTestRunState.Running:

                    ConfigureButton(btnRunContinueTest, false);
                    ConfigureButton(btnStopTest, true);
                    ConfigureButton(btnPerformMeasurement, false);
                    ConfigureButton(btnAcceptResults, false);
                    ConfigureButton(btnCancelDiscardResults, false);
                    chkboxRunInReverseOrder.Enabled = false;
                    lblNakMessage.Visible = false;
                    break;

                // Same as Running, except that the perform-measurement button is also offered.
                case eTestRunState.RunningUntilTakeMeasurementEvent:

                    ConfigureButton(btnRunContinueTest, false);
                    ConfigureButton(btnStopTest, true);
                    ConfigureButton(btnPerformMeasurement, true);
                    ConfigureButton(btnAcceptResults, false);
                    ConfigureButton(btnCancelDiscardResults, false);
                    chkboxRunInReverseOrder.Enabled = false;
                    lblNakMessage.Visible = false;
                    break;
                
                // The four event states share one button layout. Only the perform-measurement
                // label changes, naming the event the user will trigger.
                case eTestRunState.RunningUntilLowFrequencyEvent:
                case eTestRunState.RunningUntilHighFrequencyEvent:
                case eTestRunState.RunningUntilReverseEvent:
                case eTestRunState.RunningUntilNormalEvent:
                    {
                        if (eState == eTestRunState.RunningUntilLowFrequencyEvent)
                        {
                            btnPerformMeasurement.Text = LocalizedStrings.SR.TestProgress_LowFrequency;
                        }
                        else if (eState == eTestRunState.RunningUntilHighFrequencyEvent)
                        {
                            btnPerformMeasurement.Text = LocalizedStrings.SR.TestProgress_HighFrequency;
                        }
                        else if (eState == eTestRunState.RunningUntilReverseEvent)
                        {
                            btnPerformMeasurement.Text = LocalizedStrings.SR.TestProgress_Reverse;
                        }
                        else if(eState == eTestRunState.RunningUntilNormalEvent)
                        {
                            btnPerformMeasurement.Text = LocalizedStrings.SR.TestProgress_Normal;
                        }
                        
                        // In manual voltage mode the Stop button is relabeled to capture results.
                        // Its default text is restored at the next SetButtonsState call.
                        if (m_bUserIsControllingVoltage)
                        {
                            btnStopTest.Text = LocalizedStrings.SR.TestProgress_CaptureResults;
                        }
                        ConfigureButton(btnRunContinueTest, false);
                        ConfigureButton(btnStopTest, true);
                        ConfigureButton(btnPerformMeasurement, true);
                        ConfigureButton(btnAcceptResults, false);
                        ConfigureButton(btnCancelDiscardResults, false);
                        chkboxRunInReverseOrder.Enabled = false;
                        lblNakMessage.Visible = false;
                    }
                    break;

                case eTestRunState.RunningUntilCaptureResults:

                    if (m_bUserIsControllingVoltage)
                    {
                        btnStopTest.Text = LocalizedStrings.SR.TestProgress_CaptureResults;
                    }
                    ConfigureButton(btnRunContinueTest, false);
                    ConfigureButton(btnStopTest, true);
                    ConfigureButton(btnPerformMeasurement, false);
                    ConfigureButton(btnAcceptResults, false);
                    ConfigureButton(btnCancelDiscardResults, false);
                    chkboxRunInReverseOrder.Enabled = false;
                    lblNakMessage.Visible = false;
                    break;

                // The worker loop polls TestRunState once a second while it is Pausing. The Run
                // button becomes Continue (or RunBtnCtrl_Continue when set), and Stop stays
                // available.
                case eTestRunState.Pausing:

                    btnRunContinueTest.Text = String.IsNullOrEmpty(RunBtnCtrl_Continue) ?
                                              LocalizedStrings.SR.TestProgress_ContinueTest : RunBtnCtrl_Continue;
                    ConfigureButton(btnRunContinueTest, true);
                    ConfigureButton(btnStopTest, true);
                    ConfigureButton(btnPerformMeasurement, false);
                    ConfigureButton(btnAcceptResults, false);
                    ConfigureButton(btnCancelDiscardResults, false);
                    chkboxRunInReverseOrder.Enabled = false;
                    break;

                // While waiting for a measurement result, Stop is the only enabled button.
                case eTestRunState.WaitingForTakeMeasurementResults:

                    ConfigureButton(btnRunContinueTest, false);
                    ConfigureButton(btnStopTest, true);
                    ConfigureButton(btnPerformMeasurement, false);
                    ConfigureButton(btnAcceptResults, false);
                    ConfigureButton(btnCancelDiscardResults, false);
                    chkboxRunInReverseOrder.Enabled = false;
                    break;

                case eTestRunState.HaveResults:
                    #region HaveResults
                    // A tap-changer calibration whose first parameter set is a Reset closes the
                    // form with OK right away. The buttons are left as they are.
                    if ((m_eTestType == ETest.TransformerTapChangerCalibration) &&
                            ((CalibrationTestParameters)m_cTestParams[0]).CalibrationType == ECalibration.Reset)
                    {
                        // Very simple case, don't care about anything else.  This is a Clear/Reset, not a test
                        this.DialogResult = DialogResult.OK;
                        TestRunStopping();
                        // Leave button states alone, we're closing anyway
                    }
                    else
                    {
                        // The Run label is refreshed even though the button is hidden, so it reads
                        // correctly if a later state shows it.
                        btnRunContinueTest.Text = String.IsNullOrEmpty(RunBtnCtrl_Run) ?
                                                  LocalizedStrings.SR.TestProgress_RunTest : RunBtnCtrl_Run;

                        ConfigureButton(btnRunContinueTest, false);
                        ConfigureButton(btnStopTest, false);
                        ConfigureButton(btnPerformMeasurement, false);
                        ConfigureButton(btnAcceptResults, true);
                        btnCancelDiscardResults.Text = LocalizedStrings.SR.TestProgress_DiscardResults;
                        ConfigureButton(btnCancelDiscardResults, true);
                        chkboxRunInReverseOrder.Enabled = false;
                        TestRunStopping();
                    }
                    #endregion HaveResults
                    break;

                // While aborting, every action button and the reverse-order box are turned off, so
                // nothing can be pressed until the next state arrives.
                case eTestRunState.AbortingTest:

                    ConfigureButton(btnRunContinueTest, false);
                    ConfigureButton(btnStopTest, false);
                    ConfigureButton(btnPerformMeasurement, false);
                    ConfigureButton(btnAcceptResults, false);
                    ConfigureButton(btnCancelDiscardResults, false);
                    chkboxRunInReverseOrder.Enabled = false;
                    break;

                // Hides only the Stop button and then rewrites TestRunState to Running, so
                // TestRunState never keeps this value. The other buttons keep their previous
                // configuration.
                case eTestRunState.ManualRampingCaptureResults:

                    this.btnStopTest.Visible = false;
                    TestRunState = eTestRunState.Running;
                    break;
            }
        }

        /// <summary>
        /// Passes the same flag for both settings of the shared helper.
        /// </summary>
        protected void ConfigureButton(Button oBtn, bool bEnabledState)
        {
            DtaLeafPanelBase.ConfigureButton(oBtn, bEnabledState, bEnabledState);
        }

        #endregion [ Methods ]

        #region [ Test Control]

        /// <summary>
        /// Runs on the worker thread. Each row's parameters and results are used in index order,
        /// and the instrument stays locked for the whole loop until the finally block. The loop
        /// stops early on a failed row, on a NAK while setting the cable LEDs, or when partial
        /// results are accepted. e.Result ends up holding the last row's RunTest outcome, or false
        /// if no row ran.
        /// </summary>
        protected virtual void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread's UI culture is set to the stored culture so that localized
            // strings fetched on this thread match the form's language.
            BackgroundWorker worker = (BackgroundWorker)sender;
            //This worker thread is started up newly each time, so need to set it to match the main/other one.
            System.Threading.Thread.CurrentThread.CurrentUICulture = m_oCurrentCulture;

            e.Result = false;
            // Every status is reset to Result before the run, so statuses left from an earlier run
            // cannot be read as this run's outcome.
            InitializeTestResultsStatus(m_cTestResults);

            // M7x00 instruments get each row numbered within the sequence before testing starts.
            if (m_oInstrument is M7x00Instrument)
            {
                SetupForMsg36_Msg37(m_cTestParams);
            }

            try
            {
                Test.DTAInstrument.LockInstrument();
                string sInstrumentLine1 = string.Empty;
                string sInstrumentLine2 = string.Empty;
                for (int i = 0; i < m_cTestParams.Length; i++)
                {
                    TestParameters cTestParams = m_cTestParams[i];
                    TestResults cTestResults = m_cTestResults[i];

                    m_oInstrument.PerformMeasurement = false;
                    m_bAcceptPartialResultsEvent = false;
                    m_oInstrument.TestStarting = true;
                    //Only the very first test enforces the safety switch setting
                    if (i == 0)
                    {
                        cTestParams.SafetySwitchEnforced = m_oConfigParams.SafetySwitchEnforced;
                    }
                    else
                    {
                        cTestParams.SafetySwitchEnforced = false;
                    }

                    m_oInstrument.StopManualVoltageTest = false;
                    m_oInstrument.ManualVoltageStep = 0;
                    // The target converts kV to whole volts, and the cast truncates:
                    // RequestedTestkV 2.5 gives 2500, and 1.0009 gives 1000. The request and step
                    // are reset to 0, so each row starts its manual ramp from zero.
                    m_oInstrument.ManualVoltageTarget = (Int32)(cTestParams.RequestedTestkV * 1000.0);
                    m_oInstrument.ManualVoltageRequestToFW = 0;

                    // The hook runs before each row except the first. In this class it returns at
                    // once.
                    if (i > 0)
                    {
                        SleepBetweenTestRows();
                    }

                    //Update the instrumaent front panel
                    SetCultureEnglish();
                    sInstrumentLine1 = string.Format(LocalizedStrings.SR.TestProgress_TestingRowN, cTestParams.GridRow);
                    RestoreCulture();
                    BaseTestProgress.UpdateInstrumentFrontPanelDisplay(m_oInstrument, sInstrumentLine1, string.Empty);

                    // RunTest receives the worker and its event arguments. Its boolean return is
                    // cast back from e.Result below.
                    e.Result = m_oInstrument.RunTest(m_oConfigParams, cTestParams, cTestResults, worker, e);

                    Thread.Sleep(200); //An extra 200ms just to make sure all messages are sent.

                    // A safety failure reported during the row forces a pause. The wait loop below
                    // then holds the worker until the state changes.
                    if (m_eSafeInstrumentFailedMsg != EM4kMsg.None)
                    {
                        TestRunState = eTestRunState.Pausing;
                    }

                    if ((bool)e.Result && (m_cTestResults[i].Status == TEST_STATUS.OK))
                    {
                        SetCultureEnglish();
                        sInstrumentLine1 = string.Format(LocalizedStrings.SR.TestProgress_RowN, cTestParams.GridRow);
                        sInstrumentLine2 = LocalizedStrings.SR.TestProgress_Done;
                        RestoreCulture();

                        //Update the instrumaent front panel
                        BaseTestProgress.UpdateInstrumentFrontPanelDisplay(m_oInstrument, sInstrumentLine1, sInstrumentLine2);

                        //This feature is for manual multi-frequency testing
                        if ((m_cTestParams[i].PauseBetweenTests) && (i < (m_cTestParams.Length - 1)))
                        {
                            TestRunState = eTestRunState.Pausing;
                        }

                        // Reports a per-row share computed by integer division, so three rows give
                        // 33. The second call passes the row's results as user state with a
                        // percentage of 0.
                        worker.ReportProgress(100 / m_cTestParams.Length);
                        worker.ReportProgress(0, cTestResults);

                        // Blocks the worker, checking each second, until some other code changes
                        // TestRunState away from Pausing.
                        while (TestRunState == eTestRunState.Pausing)
                        {
                            Thread.Sleep(1000);
                        }

                        // A warning trip may have just finished the test,
                        // so clear the safety failure message before going on.
                        m_eSafeInstrumentFailedMsg = EM4kMsg.None;

                        // When partial results were accepted during this row, the remaining rows
                        // are skipped.
                        if (m_bAcceptPartialResultsEvent)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // A row that failed, or whose RunTest returned false, ends the loop. The
                        // cable LEDs are first set up for all rows so the cables show their
                        // connection state.
                        try
                        {
                            // From now on, the green LED's on the cables will tell them if they're good.
                            CableConnectionLEDs = BaseTestProgress.SetupCableConnectionLEDs(m_oInstrument, m_cTestParams, m_oConfigParams.StrobeEnforced);
                            break;
                        }
                        catch (NakException)
                        {
                            //if above fails leave NAK message alone and send stop test
                            try
                            {
                                // If setting the LEDs returned a NAK, a StopTest command is sent
                                // on the instrument channel. Any error from it is ignored, and the
                                // NAK text is kept.
                                new StopTest().Execute(m_oInstrument.Channel);
                            }
                            catch { }
                            break;
                        }
                    }
                }

                // The completed message goes to the front panel after the loop ends by any break
                // or by finishing, before the lock is released.
                SetCultureEnglish();
                BaseTestProgress.UpdateInstrumentFrontPanelDisplay(m_oInstrument, LocalizedStrings.SR.TestProgress_Testing, LocalizedStrings.SR.TestProgress_Completed);
                RestoreCulture();

            }
            finally
            {
                Test.DTAInstrument.UnlockInstrument();
            }

            // Accepting partial results requests cancellation of the worker and closes the form
            // with OK.
            if (m_bAcceptPartialResultsEvent)
            {
                backgroundWorker.CancelAsync();
                this.DialogResult = DialogResult.OK;
            }

            // Full progress is reported only when the last RunTest call succeeded.
            if ((bool)e.Result)
            {
                worker.ReportProgress(100);
            }

        }


        /// <summary>
        /// Numbers the rows from 1, and each row also gets the total count. With 3 rows the pairs
        /// are 1/3, 2/3 and 3/3. The count comes from m_cTestParams, which is the array DoWork
        /// passes in.
        /// </summary>
        protected void SetupForMsg36_Msg37(TestParameters[] cTestParameters)
        {
            Int32 iNumTests = m_cTestParams.Length;
            for (int i = 0; i < iNumTests; ++i)
            {
                cTestParameters[i].TestSequenceNumber = i + 1;
                cTestParameters[i].NumTestsInSequence = iNumTests;
            }
        }

        /// <summary>
        /// Sets every status back to the default that a new result starts with.
        /// </summary>
        protected void InitializeTestResultsStatus(TestResults[] cTestResults)
        {
            for (int i = 0; i < cTestResults.Length; ++i)
            {
                //Result is what unset test result defaults to when created.
                cTestResults[i].Status = TEST_STATUS.Result;
            }
        }

        /// <summary>
        /// Empty here, so the ReportProgress calls in DoWork have no effect unless a subclass
        /// overrides this handler.
        /// </summary>
        protected virtual void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
             
        }

        /// <summary>
        /// Runs after the worker ends. A cancellation without any FailWarning row resets the meters
        /// and shows the cancelled text. Otherwise the rows are scanned in order, and the first one
        /// that is in progress, has warnings or has failed decides the outcome and ends the
        /// handler. Only when no row stops the scan do the buttons switch to HaveResults.
        /// </summary>
        protected virtual void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ProgressBar2Ctrl.Visible = false;
            UserInstructionsLabelCtrl.Visible = false;
            bool isFail = false;
            // Every row is checked, so a single FailWarning anywhere makes a cancelled run go
            // through the failure reporting below.
            for (Int32 iIndex = 0; iIndex < m_cTestResults.Length; ++iIndex)
            {
                if (m_cTestResults[iIndex].Status == TEST_STATUS.FailWarning)
                {
                    //this is a special fail due to an over-current or over-voltage issue and requires different processing
                    isFail = true;
                }
            }
            if (e.Cancelled && !isFail)
            {
                this.lblTestStatus.Text = LocalizedStrings.SR.TestProgress_TestCancelledByUser;
                m_iProgressPercentage = progressBar.Value = 0;
                SetButtonsState(eTestRunState.NoResults);
                ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
                ResetMeter(m_oRightMeter, RightMeterTextCtrl);
                ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
                
                // A stored safety failure message replaces the cancelled text and is then cleared,
                // so it is shown only once.
                if (m_eSafeInstrumentFailedMsg != EM4kMsg.None)
                {
                    this.lblTestStatus.Text = DtaLib.Localizer.EnumString(typeof(EM4kMsg), m_eSafeInstrumentFailedMsg);
                    m_eSafeInstrumentFailedMsg = EM4kMsg.None;
                }
            }
            else // it has completed, possibly with an error
            {
                string sTestProgress = string.Empty;
                for (Int32 i = 0; i < m_cTestParams.Length; i++)
                {
                    // Statuses not listed in this switch, such as the default Result of rows never
                    // reached, are skipped.
                    TEST_STATUS curStatus = m_cTestResults[i].Status;
                    switch (curStatus)
                    {
                        case TEST_STATUS.OK:
                            {
                                s_oLog.Debug("RunWorkerCompleted(FINAL)");

                                // OK rows get a UTC test timestamp only on a real instrument;
                                // simulated runs leave it unset.
                                if(!m_oInstrument.IsSimulated)
                                {
                                    m_cTestResults[i].DateTested_UTC = DateTime.UtcNow;
                                }
                                
                                break;
                            }
                        // An in-progress row means the run did not finish, so the form returns to
                        // NoResults.
                        case TEST_STATUS.InProgress:
                            {
                                SetButtonsState(eTestRunState.NoResults);
                                return;
                            }
                        case TEST_STATUS.Warnings:
                            {
                                // A Warnings row ends the handler after logging, without changing
                                // buttons or status text.
                                s_oLog.Debug("RunWorkerCompleted(WARN)");

                                return;
                            }
                        case (TEST_STATUS.Fail):
                        case (TEST_STATUS.FailWarning):
                            {
                                ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
                                ResetMeter(m_oRightMeter, RightMeterTextCtrl);
                                ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
                                // Gives text such as "2 of 5" for the second of five rows, and
                                // both failure messages embed it.
                                sTestProgress = string.Format("{0}{1}{2}", (i + 1), " of ", m_cTestParams.Length);
                                //Look for NAK_MCODEs to provide detailed messaging
                                EM4kMsg testresult = m_cTestResults[i].Message;
                                // Failures whose enum names begin with NAK_MCODE_ get the detailed
                                // NAK label and the short failure text. Every other failure
                                // formats its localized enum text with the row's message
                                // parameter.
                                if (testresult.ToString().StartsWith("NAK_MCODE_"))
                                {

                                    lblNakMessage.Visible = true;
                                    lblNakMessage.Text = M7NakMsgGenerator(testresult);
                                    this.lblTestStatus.Text = string.Format(LocalizedStrings.SR.TestProgress_TestFailed_NoDetail, sTestProgress);
                                    s_oLog.Debug("RunWorkerCompleted (FAIL, NAK), NAKMessage: " + lblNakMessage.Text);
                                }
                                else
                                {
                                    this.lblTestStatus.Text = string.Format(LocalizedStrings.SR.TestProgress_TestFailed, sTestProgress, String.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), testresult), m_cTestResults[i].MsgParameter));
                                    s_oLog.Debug("RunWorkerCompleted (FAIL, NAK), message:" + this.lblTestStatus.Text);
                                }
                                SetButtonsState(eTestRunState.NoResults);
                                // After SetButtonsState, a stored safety failure message replaces
                                // the failure text and is cleared.
                                if (m_eSafeInstrumentFailedMsg != EM4kMsg.None)
                                {
                                    this.lblTestStatus.Text = DtaLib.Localizer.EnumString(typeof(EM4kMsg), m_eSafeInstrumentFailedMsg);
                                    m_eSafeInstrumentFailedMsg = EM4kMsg.None;
                                }
                                return;
                            }
                        //other types can be ignored
                    }
                }
                // A safety message stored during an otherwise successful run is shown and cleared
                // before the buttons move to HaveResults.
                if (m_eSafeInstrumentFailedMsg != EM4kMsg.None)
                {
                    this.lblTestStatus.Text = DtaLib.Localizer.EnumString(typeof(EM4kMsg), m_eSafeInstrumentFailedMsg);
                    m_eSafeInstrumentFailedMsg = EM4kMsg.None;
                }
                SetButtonsState(eTestRunState.HaveResults);
                // Any simulation script error text is shown to the user in a message box after the
                // results are ready.
                if (m_oInstrument.SimScriptErrMsg != string.Empty)
                {
                    MessageBox.Show(m_oInstrument.SimScriptErrMsg, "Simulation Script Error");
                }
            }
        }

        /// <summary>
        /// A per-row delay hook that does nothing here, so rows run back to back unless a subclass
        /// overrides it.
        /// </summary>
        protected virtual void SleepBetweenTestRows()
        {
            return;
        }

        /// <summary>
        /// This is used to configure 1 of 2 things on a 4/5/6k instrument
        ///     1) Sets up the custom LED table and outputs an instrument.
        ///     2) Sets up the cable LEDs to a state that will show what the user picked.
        /// </summary>
        public static EM7NewLedSet[] SetupCableConnectionLEDs(MInstrument oInstrument, TestParameters[] cTestParams, Boolean bStrobeEnforced)
        {
            //---Custom LED table is used in this case.
            if (!oInstrument.HasCableLEDs())
                return null;

            // Instruments without cable LEDs return null right after the check above. Otherwise
            // one circuit description per row is collected, in row order.
            List<ECircuitDescription> cCircuitsList = new List<ECircuitDescription>();

            foreach (TestParameters cTestParam in cTestParams)
                cCircuitsList.Add(cTestParam.CircuitDescription);

            // The LED set is built from the circuits and the strobe setting, and it is also the
            // return value.
            EM7NewLedSet[] cLedSet = RelayUtil.GetLEDSet(cCircuitsList, bStrobeEnforced);//Led set describes what LEDs should be lit for the user
            try
            {
                // The LED table is sent under the instrument lock. The lock is released in
                // finally, whether the send succeeds or throws.
                Test.DTAInstrument.LockInstrument();
                oInstrument.InitializeInstrumentCableLEDs(cLedSet);
            }
            catch (NakException cNakEx)
            {
                // A NAK is rethrown as a new NakException carrying the same error, message and
                // supplement, with false as its last argument. DoWork catches it and sends
                // StopTest.
                throw new NakException(cNakEx.Error, cNakEx.Msg, cNakEx.Supplement, false);
            }
            finally
            {
                Test.DTAInstrument.UnlockInstrument();
            }
            return cLedSet;
        }

        /// <summary>
        /// Sets the shared resource culture for every later lookup until RestoreCulture is called,
        /// so the two must be paired around each format.
        /// </summary>
        internal static void SetCultureEnglish()
        {
            // Always to this as English, no matter what culture the user is using
            Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.Culture = System.Globalization.CultureInfo.GetCultureInfo("en-US"); 
        }

        /// <summary>
        /// A null culture makes the generated resource class fall back to the thread's current UI
        /// culture.
        /// </summary>
        internal static void RestoreCulture()
        {
            // Go back to local culture :)
            Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.Culture = null;
        }

        /// <summary>
        /// Returns true when the instrument has no front panel. Otherwise it returns whatever the
        /// display call reports.
        /// </summary>
        public static Boolean UpdateInstrumentFrontPanelDisplay(MInstrument oInstrument, string sLine1, string sLine2)
        {
            Boolean isGood = true;                
            if (oInstrument.HasFrontPanelDisplay())
                isGood = oInstrument.M7FrontPanelDisplay(sLine1, sLine2); //safe check here because of possibility sLine1 or sLine2 is null
            return isGood;
        }


        /// <summary>
        /// Returns true for non-M7x00 instruments or when the develop popup preference is off.
        /// Otherwise it shows a dialog filled with the instrument's current limits and returns
        /// false if the user cancels. On OK it writes the edited values back to the instrument, and
        /// for low-frequency generation it also writes the frequency back.
        /// </summary>
        protected bool GetM7DevelopmentConstraints(ETest eTestType)
        {
            if (!(m_oInstrument is M7x00Instrument))
            { return true; }

            if (Dta.SessionPreferences.InstrumentDevelopPopup)
            {
                // The frequency stays 0 unless the first row is a low-frequency generation test,
                // whose frequency seeds the dialog.
                Double dbFreq = 0;
                if (m_cTestParams[0].TestType == ETest.LowFrequencyGeneration)
                    dbFreq = (m_cTestParams[0] as DemagnetizationTestParameters).Frequency;
                InstrumentDevelopDialog oDevelopDialog = new InstrumentDevelopDialog(
                        eTestType,
                        ((M7x00Instrument)m_oInstrument).VoltageOrCurrentScale,
                        ((M7x00Instrument)m_oInstrument).VoltageOrCurrentRange,
                        ((M7x00Instrument)m_oInstrument).DCCurrentLimit,
                        ((M7x00Instrument)m_oInstrument).DCDeciVoltageLimit,
                        ((M7x00Instrument)m_oInstrument).Channel.GetReadTimeOut(),
                        ((M7x00Instrument)m_oInstrument).MaxMessage6sPerSecond,
                        dbFreq,
                        ((M7x00Instrument)m_oInstrument).DFR_VLF_Insert55HzTest);
                if (oDevelopDialog.ShowDialog(this.TopLevelControl) == DialogResult.Cancel)
                { return false;}
                ((M7x00Instrument)m_oInstrument).VoltageOrCurrentScale = oDevelopDialog.VoltageOrCurrentScale;
                ((M7x00Instrument)m_oInstrument).VoltageOrCurrentRange = oDevelopDialog.VoltageOrCurrentRange;
                ((M7x00Instrument)m_oInstrument).DCCurrentLimit = oDevelopDialog.DCCurrentLimit;
                ((M7x00Instrument)m_oInstrument).DCDeciVoltageLimit = oDevelopDialog.DCDeciVoltageLimit;
                ((M7x00Instrument)m_oInstrument).MaxMessage6sPerSecond = oDevelopDialog.MaximumMsg6sPerSecond;
                ((M7x00Instrument)m_oInstrument).DFR_VLF_Insert55HzTest = oDevelopDialog.DFR_VLF_Insert55HzTest;
                m_oInstrument.SetChannelReadTimeOut(oDevelopDialog.ReadTimeOut);
                //apply the chosen frequency to all tests in the suite
                if (m_cTestParams[0].TestType == ETest.LowFrequencyGeneration)
                {
                    for (int i = 0; i < m_cTestParams.Length; i++)
                    { (m_cTestParams[i] as DemagnetizationTestParameters).Frequency = oDevelopDialog.Frequency;}
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the the current data state to see if the test state is found in what we are looking
        /// </summary>
        protected bool CheckDataState(DATA_STATE eTestState, DATA_STATE eDataValue)
        {
            // True only when every flag in eTestState is also set in eDataValue. For example,
            // required A|B against value A|B|C gives true, and against A alone gives false. An
            // empty required set always gives true.
            return ((eDataValue & eTestState) == eTestState);
                      
        }
        
        #region Cable Monitor

        /// <summary>
        /// The monitor gets the row parameters, the strobe setting and the form controls it updates
        /// before it starts polling the instrument.
        /// </summary>
        protected virtual void StartCableMonitor()
        {
            //set the starting parameters and start to monitor the cables
            m_oCableMonitor.TestParameters = m_cTestParams;
            m_oCableMonitor.StrobeEnforced = m_oConfigParams.StrobeEnforced;
            m_oCableMonitor.RunButton = RunBtnCtrl;
            m_oCableMonitor.LTCCheckBox = AutoLTCMovementChkBoxCtrl;
            m_oCableMonitor.LabelCheckCable = LabelCheckCable;
            m_oCableMonitor.LabelNakMessage = lblNakMessage;
            m_oCableMonitor.LabelTestStatus = lblTestStatus;
            m_oCableMonitor.StartCableMonitor(m_oInstrument);
        }

        /// <summary>
        /// Acts only when the monitor exists and has started. It stops the monitor and then clears
        /// the cable LEDs under the instrument lock. Afterwards the field is null, so further calls
        /// do nothing.
        /// </summary>
        protected virtual void StopCableMonitor()
        {
            if(m_oInstrument != null && m_oCableMonitor != null)
            {
                if (m_oCableMonitor.IsCableMonitorStarted)
                {
                    try
                    {
                        m_oCableMonitor.StopCableMonitor();
                        Test.DTAInstrument.LockInstrument();
                        if (m_oInstrument.HasCableLEDs())
                        {
                            ((M7x00Instrument)m_oInstrument).ClearAllInstrumentCableLEDs();
                        }
                    }
                    finally
                    {
                        Test.DTAInstrument.UnlockInstrument();
                    }
                    m_oCableMonitor = null;
                }
            }
        }
        #endregion

        #region [ Declarations ]

        public delegate void SetControlValueCallback(Control oControl, string propName, object propValue);

        /// <summary>
        /// Sets a control property from any thread. Calls made off the UI thread re-enter through
        /// Invoke on the control's thread. Disposed controls are ignored, and any exception is
        /// swallowed, so a wrong name or value type fails silently.
        /// </summary>
        public static void SetControlPropertyValue(Control oControl, string propName, object propValue)
        {
            if (oControl.IsDisposed)
                return;

            try
            {
                if (oControl.InvokeRequired)
                {
                    SetControlValueCallback SetCtrlPropertyValue = new SetControlValueCallback(SetControlPropertyValue);
                    oControl.Invoke(SetCtrlPropertyValue, new object[] { oControl, propName, propValue });
                }
                else
                {
                    // Every public property is checked and every case-insensitive match is set, so
                    // "visible" sets Visible.
                    System.Reflection.PropertyInfo[] propInfo = oControl.GetType().GetProperties();
                    foreach (System.Reflection.PropertyInfo property in propInfo)
                    {
                        if (property.Name.ToUpper() == propName.ToUpper())
                        {
                            property.SetValue(oControl, propValue, null);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
        #endregion
    }
}
