/*
 * Runs SEVMS and DFR tests from a progress dialog built on BaseTestProgress. A Run click checks
 * constraints and may drop a leading 55 Hz initializing entry from the parameter, result and
 * grid-row lists. It then resets the progress state, shows the first grid row, marks the results
 * expired and starts the background worker. The worker locks the instrument around RunTest. Each
 * progress report comes back to the UI thread, where the result message drives meters, the
 * progress bar, status text and button state. The accumulated percentage is shared by the click
 * and progress handlers, and virtual hooks let subclasses supply meter updates and status text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.DtaInstrument;
using System.Threading;
using System.ComponentModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Summary description for SEVMSTestProgress.
    /// </summary>
    public class SEVMSTestProgress : BaseTestProgress
    {
        #region Protected members ...

        /// <summary>
        /// Set to 1024 at the start of every background run.
        /// </summary>
        protected int m_iVLFCycleCompletionCount;
        /// <summary>
        /// Accumulated progress-bar percentage, kept at or below 100. DFR row results and raw
        /// worker reports both add to it, and only a manual start resets it to zero.
        /// </summary>
        protected double m_dProgressPercentage;

        #endregion

        #region Public methods ...

        public SEVMSTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams,
                                  TestParameters[] cTestParams, TestResults[] cTestResults,
                                  List<GridRowList> cDisplayList) :
            base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {
            // This test type never offers a reverse run order, so the checkbox is hidden from
            // construction on.
            RunInReverseOrderChkBoxCtrl.Visible = false;
        }

        #endregion

        #region Protected methods ...

        /// <summary>
        /// Builds the rows-selected label from the distinct grid rows, in order of first
        /// appearance. Rows count as sequential when each new distinct row differs by exactly 1
        /// from the one before, in either direction. For example, 3,4,5 gives "rows 3 to 5" and
        /// 5,4,3 gives "5 to 3", while 1,3 gives the list "1, 3". With no parameters the list
        /// branch runs with an empty string.
        /// </summary>
        protected override void InitializeTestRowLabelAndCheckbox()
        {
            RunInReverseOrderChkBoxCtrl.Enabled = RunInReverseOrderChkBoxCtrl.Visible = false;

            List<int> aRows = new List<int>();
            bool bSequential = true;

            for (int i = 0; i < m_cTestParams.Length; i++)
            {
                int iRow = m_cTestParams[i].GridRow;
                if (!aRows.Contains(iRow))
                {
                    aRows.Add(iRow);

                    // The check needs two distinct rows, and once it fails it is not tested again.
                    if (bSequential && (aRows.Count > 1))
                    {
                        int iRows = aRows.Count - 1;
                        int iPreviousRow = iRows - 1;

                        // Math.Abs lets a descending run such as 7,6,5 also count as sequential.
                        int iDifference = Math.Abs(aRows[iRows] - aRows[iPreviousRow]);
                        if (iDifference != 1)
                        {
                            bSequential = false;
                        }
                    }
                }
            }

            if (aRows.Count == 1)
            {
                RowsSelectedLabelCtrl.Text = string.Format(SR.TestProgress_RowX_Selected, aRows[0]);
            }
            else if (bSequential && (aRows.Count > 1))
            {
                // Uses the first and last distinct rows, not the smallest and largest.
                RowsSelectedLabelCtrl.Text = string.Format(SR.TestProgress_RowsXtoY_Selected, aRows[0], aRows[aRows.Count - 1]);
            }
            else
            {
                string sRows = string.Empty;
                for (int i = 0; i < aRows.Count; i++)
                {
                    sRows += aRows[i].ToString();
                    if (i < aRows.Count - 1)
                    {
                        sRows += ", ";
                    }
                }
                RowsSelectedLabelCtrl.Text = string.Format(SR.TestProgress_Rows_Selected, sRows);
            }
        }

        /// <summary>
        /// Starts a run only from the NoResults or HaveResults state, and makes the row label
        /// visible on every click.
        /// </summary>
        protected override void btnRunContinue_Click(object sender, EventArgs e)
        {
            RowBeingTestedLabelCtrl.Visible = true;

            // A run can start only from the NoResults or HaveResults state. Clicks in any other state
            // only reveal the row label.
            if (TestRunState == eTestRunState.NoResults || TestRunState == eTestRunState.HaveResults)
            {
                // Check 3.x or higher development constraints 
                if (GetM7DevelopmentConstraints(m_eTestType) == false)
                {
                    // A failed constraint check leaves the state and buttons unchanged, and no run
                    // starts.
                    return;
                }

                // If this is a DFR test and DFR_VLF_Insert55HzTest is false then need to remove 
                // 55 Hz and set the other variables to force measurement after ramp test.
                if ((this is DFRTestProgress) && ((M7x00Instrument)m_oInstrument).DFR_VLF_Insert55HzTest == false)
                {
                    DFRTestParameters[] cTestParams = null;
                    DFRTestResults[] cTestResults = null;

                    // Only the first parameter is checked. It is removed only when it is both an
                    // initializing entry and exactly 55 Hz.
                    var oTestParams = (DFRTestParameters)m_cTestParams[0];

                    if (oTestParams.InitializingInstrument && (oTestParams.Frequency == 55.0f))
                    {
                        // The new arrays are one shorter, so 5 entries become 4 and entry i moves
                        // to slot i-1.
                        cTestParams = new DFRTestParameters[m_cTestParams.Length - 1];
                        cTestResults = new DFRTestResults[m_cTestParams.Length - 1];

                        for (int i = 1; i < m_cTestParams.Length; i++)
                        {
                            // Copy test params and results.
                            cTestParams[i - 1] = (DFRTestParameters)m_cTestParams[i];
                            // Results are moved by reference, and each one's
                            // SEVMSTestParametersIdx is then set to its new position so it still
                            // points at its own parameter.
                            cTestResults[i - 1] = (DFRTestResults)m_cTestResults[i];

                            // Fix indices.
                            cTestResults[i - 1].SEVMSTestParametersIdx = i - 1;
                        }

                        // Update arrays that will be used for the testing.
                        m_cTestParams = cTestParams;
                        // The arrays are replaced before RunWorkerAsync, so the worker tests the
                        // shortened set. Removing the first grid-row list keeps that list aligned
                        // with the parameters.
                        m_cTestResults = cTestResults;

                        // Update reference to list containing the grid row containing frequency 
                        // that will no longer be tested.  This was created in 
                        // UpdateTestParameterArrays().
                        m_cAllGridRowLists.RemoveAt(0);
                    }
                }

                // Base start-up runs before the counters below are reset.
                TestRunStarting();

                TestStatusLabelCtrl.Text = string.Empty;
                NumberOfRowsTested = 0;
                m_iCapacitanceScaleFactor = -1;

                // An automatic start keeps the bar and percentage where they were. Only a manual
                // start zeroes them.
                if (m_bAutoStart == false)
                {
                    ProgressBarCtrl.Value = NumberOfRowsTested = 0;
                    m_dProgressPercentage = 0;
                }

                // The first grid row is shown before the worker starts. The guard skips this when
                // the list is null or empty.
                m_iCurrentGridRow = 0;
                if ((m_cAllGridRowLists != null) && (m_iCurrentGridRow < m_cAllGridRowLists.Count))
                {
                    GridRowList oGridRowList = m_cAllGridRowLists[m_iCurrentGridRow];
                    DisplayOneTest(oGridRowList);
                }

                foreach (TestResults oTestResults in m_cTestResults)
                {
                    // Every result carries the expired status until the worker reports a new one
                    // for it.
                    oTestResults.Status = TEST_STATUS.TESTING_RESULTS_EXPIRED;
                }

                SetButtonsState(eTestRunState.Running);
                // BackgroundWorker throws InvalidOperationException if it is already busy, so the
                // button state is set to Running first.
                BackgroundWorkerThread.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It copies the dialog's UI culture so localized text built
        /// during the test matches the UI.
        /// </summary>
        protected override void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker oWorker = (BackgroundWorker)sender;
            Thread.CurrentThread.CurrentUICulture = m_oCurrentCulture;

            // Defaults to false so that only a true return from RunTest leads to the final 100%
            // report.
            e.Result = false;

            // The partial-results flag and the measurement flag are cleared before every run.
            m_bAcceptPartialResultsEvent = false;
            m_oInstrument.PerformMeasurement = false;
            m_iVLFCycleCompletionCount = 1024;
            InitializeTestResultsStatus(m_cTestResults);
            try
            {
                // The lock is released in finally, so the instrument is unlocked even when RunTest
                // throws.
                ObsaroTestAssistant.Test.DTAInstrument.LockInstrument();

                e.Result = m_oInstrument.RunTest(m_oConfigParams, m_cTestParams, m_cTestResults, oWorker, e);
            }
            finally
            {
                ObsaroTestAssistant.Test.DTAInstrument.UnlockInstrument();
            }

            if (m_bAcceptPartialResultsEvent == true)
            {
                // If the partial-results flag became true during RunTest, the dialog result is set
                // to OK.
                DialogResult = DialogResult.OK;
            }

            if ((bool)e.Result)
            {
                // With no user state, the progress handler adds this 100 to the running
                // percentage, so the bar always ends at 100.
                oWorker.ReportProgress(100);
            }
        }

        /// <summary>
        /// Empty here. It is called for every results report except those with the TESTING_ERROR
        /// status.
        /// </summary>
        protected virtual void UpdateMeters(SEVMSTestResults oTestResults)
        {
        }

        /// <summary>
        /// Handles two kinds of report. One carries a TestResults, directly or inside a
        /// MessageSequencer. The other has null state and carries a raw percentage to add.
        /// </summary>
        protected override void backgroundWorker_ProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                // This fresh instance is used only for TestResults types that are neither DFR nor
                // SEVMS. Those two types are used by reference, so later changes act on the
                // sender's own object.
                SEVMSTestResults oTestResults = new SEVMSTestResults();     // Making a copy of the test results...
                TestResults oSendMessageTestResults = null;

                if (e.UserState is MessageSequencer)
                {
                    oSendMessageTestResults = ((MessageSequencer)e.UserState).Message;
                }
                else
                {
                    oSendMessageTestResults = (TestResults)e.UserState;
                }

                if (oSendMessageTestResults is DFRTestResults)
                {
                    oTestResults = (DFRTestResults)oSendMessageTestResults;
                }
                else if (oSendMessageTestResults is SEVMSTestResults)
                {
                    oTestResults = (SEVMSTestResults)oSendMessageTestResults;
                }
                else if (oSendMessageTestResults != null)
                {
                    // Other result types are copied field by field into the fresh
                    // SEVMSTestResults.
                    oTestResults.Copy(oSendMessageTestResults);
                }

                // Log
                s_oLog.Debug(string.Format("SEVMS ProgressChanged(oTestResults): "
                                            + "Type:{0}, Status:{1}, Message:{2}",
                                            oSendMessageTestResults.GetType().Name,
                                            oTestResults.Status,
                                            oTestResults.Message));

                // The first report after a test starts resets the three meters and the grid.
                // Clearing the flag makes this happen once per start.
                if (m_oInstrument.TestStarting == true)
                {
                    ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
                    ResetMeter(m_oRightMeter, RightMeterTextCtrl);
                    ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
                    ResetTestResultsGrid();
                    m_oInstrument.TestStarting = false;
                }

                if (oTestResults.Status != TEST_STATUS.TESTING_ERROR)
                {
                    UpdateMeters(oTestResults);
                }

                // Save test status string.
                string sTestStatusText = string.Empty;
                // The default status text is the localized message format. The breakdown message
                // fills it with the localized safing-error text, and every other message uses
                // MsgParameter.
                if (oTestResults.Message == EM4kMsg.VSBreakdown_TestDoneMeasuredValue)
                {
                    sTestStatusText = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message), DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.MsgSafingError));
                }
                else
                {
                    sTestStatusText = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message), oTestResults.MsgParameter);
                }


                UpdateDeveloperButtons();

                switch (oTestResults.Message)
                {
                    case EM4kMsg.SafingInstrumentAwaitingDischarged:
                        // The current label is saved here and restored when
                        // SafeInstrumentCompleted arrives.
                        m_sSaveTestStatusLabel = TestStatusLabelCtrl.Text;
                        DisableAndHideAllButtons();
                        EnableDeveloperButtons();
                        break;
                    // Developer buttons.  Clear any warnings, parking voltages, user interface elements, etc.
                    case EM4kMsg.SafeInstrumentCompleted:
                        sTestStatusText = m_sSaveTestStatusLabel;
                        DisableDeveloperButtons();
                        SetButtonsState(TestRunState);
                        break;
                    case EM4kMsg.SafingInstrumentOSCMeasurementStop:
                    case EM4kMsg.SafeInstrumentFailed:
                        // Once stored, this message replaces the status text on this report and
                        // every later one, because nothing in this handler clears it.
                        m_eSafeInstrumentFailedMsg = oTestResults.Message;
                        DisableDeveloperButtons();
                        SetButtonsState(TestRunState);
                        break;
                    #region SEVMS messages ...
                    case EM4kMsg.SECAL_DFRTestStarting:
                        // The grid is refreshed at the results' parameter index before the start
                        // text is built.
                        RefreshGrid(oTestResults.SEVMSTestParametersIdx);
                        sTestStatusText = SetMsgDFRTestStarting(oTestResults);
                        break;
                    case EM4kMsg.SECAL_DFRTestRetryRmsVolt:
                        sTestStatusText = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message), oTestResults.RetryAttempt);
                        break;
                    case EM4kMsg.VLF_TestDoneVoltageNotReached:
                        // A row where the voltage was not reached counts as tested but does not
                        // move the progress bar.
                        NumberOfRowsTested++;
                        sTestStatusText = SetMsgDFRTestVoltageNotReached(oTestResults);
                        break;
                    case EM4kMsg.VLF_TestDoneVoltageNotReached_Retrying:
                        sTestStatusText = SetMsgDFRTestVoltageNotReached_Retrying(oTestResults);
                        break;
                    case EM4kMsg.DFR_Okay:
                    case EM4kMsg.DFR_Warning:
                    case EM4kMsg.DFR_Caution:
                        NumberOfRowsTested++;
                        // Each DFR row result adds 100 divided by the parameter count. With 3
                        // parameters the sum goes 33.33, 66.67, 100, and the bar shows the
                        // truncated 33, 66 and 100.
                        double dNewValue = m_dProgressPercentage + (100.0 / m_cTestParams.Length);
                        if (dNewValue > 100.0)
                        {
                            m_dProgressPercentage = 100.0;
                        }
                        else
                        {
                            m_dProgressPercentage = dNewValue;
                        }
                        ProgressBarCtrl.Value = (int)m_dProgressPercentage;
                        sTestStatusText = SetMsgDFRTestDone(oTestResults);
                        break;
                    #endregion SEVMS messages...
                    case EM4kMsg.NONE:
                    case EM4kMsg.TestInProgress:
                        // Keeps the label text already shown.
                        sTestStatusText = TestStatusLabelCtrl.Text;
                        break;
                }

                // A stored safing failure overrides whatever text the switch chose.
                if (m_eSafeInstrumentFailedMsg != EM4kMsg.NONE)
                {
                    sTestStatusText = DtaLib.Localizer.EnumString(typeof(EM4kMsg), m_eSafeInstrumentFailedMsg);
                }

                SetProgressMessage(sTestStatusText);

                // Test ending
                if ((oTestResults.Status == TEST_STATUS.TESTING_SUCCEEDED) ||
                    (oTestResults.Status == TEST_STATUS.TESTING_SUCCEEDED_USER_ALERTED) ||
                    (oTestResults.Status == TEST_STATUS.TESTING_HW_STOP_INDICATION) ||
                    (oTestResults.Status == TEST_STATUS.TESTING_ABORTED) ||
                    (oTestResults.Status == TEST_STATUS.TESTING_SW_STOP_ACQUISITION) ||
                    (oTestResults.Status == TEST_STATUS.TESTING_SAFELY_ABORTED) ||
                    (oTestResults.Message == EM4kMsg.SafeInstrumentCompleted))
                {
                    // Any final status, or a completed safing, clears all three meters and hides
                    // the secondary bar and the user instructions.
                    ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
                    ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
                    ResetMeter(m_oRightMeter, RightMeterTextCtrl);
                    ProgressBar2Ctrl.Visible = false;
                    UserInstructionsLabelCtrl.Visible = false;
                }
            }
            else
            {
                // The accumulated value is truncated before the increment is added, so fractions
                // are lost. For example, 66.67 plus 10 gives 76.
                int iNewProgress = (int)m_dProgressPercentage + e.ProgressPercentage;

                if (iNewProgress > 100)
                {
                    m_dProgressPercentage = 100;
                }
                else
                {
                    m_dProgressPercentage = iNewProgress;
                }

                ProgressBarCtrl.Value = (int)m_dProgressPercentage;

                // This is here to hide the row being tested label.
                if (NumberOfRowsTested >= m_cTestParams.Length)
                {
                    // The row label is hidden only on a raw progress report that comes once every
                    // row has been counted, such as the final 100 from the worker.
                    RowBeingTestedLabelCtrl.Visible = false;
                }
            }
        }

        /// <summary>
        /// For subclasses to override.
        /// </summary>
        protected virtual string SetMsgDFRTestStarting(SEVMSTestResults oTestResults)
        {
            // Whatever these hooks return becomes the status text. The empty default blanks the
            // label for that message unless a safing failure overrides it.
            return string.Empty;
        }

        /// <summary>
        /// For subclasses to override.
        /// </summary>
        protected virtual string SetMsgDFRTestVoltageNotReached(SEVMSTestResults oTestResults)
        {
            // Returning empty leaves the label blank when a row ends without reaching its voltage.
            return string.Empty;
        }

        /// <summary>
        /// For subclasses to override.
        /// </summary>
        protected virtual string SetMsgDFRTestVoltageNotReached_Retrying(SEVMSTestResults oTestResults)
        {
            // Returning empty blanks the label while the retry is under way.
            return string.Empty;
        }

        /// <summary>
        /// For subclasses to override.
        /// </summary>
        protected virtual string SetMsgDFRTestDone(SEVMSTestResults oTestResults)
        {
            // Called after the row count and progress bar have already advanced for this DFR
            // result.
            return string.Empty;
        }

        /// <summary>
        /// Empty here, so it has no effect unless a subclass overrides it.
        /// </summary>
        protected virtual void UpdateTestResultsGrid(TestResults oTestResults, bool bShowElectricalValues)
        {
        }

        #endregion
    }
}
