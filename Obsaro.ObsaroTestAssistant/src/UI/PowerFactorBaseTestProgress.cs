/*
 * Runs the power-factor test progress form by handling the Run/Continue button and the background
 * worker's progress reports. Starting a run resets the grid, labels and row counters for the first
 * parameter set, then starts the background worker, which reports back through the
 * progress-changed handler. A report carries either a results object, possibly wrapped in a
 * MessageSequencer, or a bare percentage increment. Results set up the meters while the instrument
 * flags a starting test, go to the subclass's UpdateMeters, choose button states and status text
 * from the instrument message, and count completed rows. Percentages advance the progress bar and
 * the row label. NumberOfRowsTested, m_iCurrentGridRow and m_iProgressPercentage are shared
 * between both handlers.
 */
using Syncfusion.Windows.Forms.Grid;
using Obsaro.UI.Grid;
using System;
using System.ComponentModel;
using BelreLio;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Syncfusion.Windows.Forms.Tools;
using System.Windows.Forms;
using log4net;
using GridRow = Obsaro.ObsaroTestAssistant.Test.GridRow;
using GridRowList = Obsaro.ObsaroTestAssistant.Test.GridRowList;
using SR = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;
using TEST_STATUS = Obsaro.DtaInstrument.TEST_STATUS;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public abstract class PowerFactorBaseTestProgress : BaseTestProgress
    {
        /// <summary>
        /// When true and the instrument is an M7x00Instrument, starting a run writes the
        /// instrument's resonator tuning test type into the test-type row of the first grid list.
        /// </summary>
        public bool m_bIsResonatorTest;

        protected PowerFactorBaseTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams, PowerFactorTestParameters[] cTestParams, PowerFactorTestResults[] cTestResults, System.Collections.Generic.List<GridRowList> cDisplayList)
            : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {
        }

        /// <summary>
        /// Subclasses show each results report on their meters; the progress handler calls this for
        /// every results object, after it has set the ranging label.
        /// </summary>
        protected abstract void UpdateMeters(PowerFactorTestResults oTestResults);
        /// <summary>
        /// Returns the largest RequestedTestkV across all parameter sets, e.g. requests of 2, 10
        /// and 12 kV give 12; every entry must be a PowerFactorTestParameters or the cast throws.
        /// </summary>
        protected override double GetVoltageMax()
        {
            double dVoltMax = 0.0;
            double dReq = 0.0;

            foreach (TestParameters timv in m_cTestParams)
            {
                dReq = ((PowerFactorTestParameters)timv).RequestedTestkV;
                if (dReq > dVoltMax)
                {
                    dVoltMax = dReq;
                }
            }
            if (dVoltMax == 0)
            {
                // Should never get here but since GetXXXMax is sometimes
                // called when meters aren't actually configured, 
                // do this as a sanity check
                dVoltMax = 10;
            }
            return dVoltMax;
        }

        /// <summary>
        /// The title is replaced only while it still starts with '$', so a title already set is
        /// kept; the arrow-button captions show the configured slow and fast voltage steps only
        /// when the user controls the voltage.
        /// </summary>
        protected override void InitializeLiterals()
        {
            base.InitializeLiterals();

            //set the title on the grid, which can't return a localized sting through the designer……
            if (Text.StartsWith("$"))
            {
                this.Text = SR.TestProgress_PowerFactorTest;
            }
            if (m_bUserIsControllingVoltage)
            {
                UpArrowBtnCtrl.Text = SR.TestProgress_UpArrowPlus(m_oConfigParams.SlowVoltageStep.ToString());
                DownArrowBtnCtrl.Text = SR.TestProgress_DownArrowMinus(m_oConfigParams.SlowVoltageStep.ToString());
                PageUpBtnCtrl.Text = SR.TestProgress_PageUpPlus(m_oConfigParams.FastVoltageStep.ToString());
                PageDownBtnCtrl.Text = SR.TestProgress_PageDownMinus(m_oConfigParams.FastVoltageStep.ToString());
            }
        }

        /// <summary>
        /// From NoResults or HaveResults this starts a new run from the first parameter set; from
        /// Pausing it only restores the running button state without restarting the worker, and
        /// other states just show the row label.
        /// </summary>
        protected override void btnRunContinue_Click(object sender, EventArgs e)
        {
            RowBeingTestedLabelCtrl.Visible = true;
            switch (TestRunState)
            {
                case eTestRunState.NoResults:
                case eTestRunState.HaveResults:
                    // A failed constraint check abandons the run before any counters or labels are
                    // reset.
                    if (!GetM7DevelopmentConstraints(m_eTestType))
                        return;
                    TestRunStarting();

                    string strTestInstrumentType;
                    if (m_bIsResonatorTest && m_oInstrument is M7x00Instrument)
                    {
                        M7x00Instrument oM7Instrument = (M7x00Instrument)m_oInstrument;

                        //firstly update the TestType in the TestPlan to indicate if
                        //testing Primary or Secondary resonator
                        foreach (GridRow r in m_cAllGridRowLists[0].DisplayList)
                        {
                            if (r.Label == SR.TestPlanLabel_TestType)
                            {
                                EInstrumentTestMode eMode = oM7Instrument.ResonatorTuningTestType;
                                // Writes the localized name of the tuning mode into every row
                                // labelled as the test type.
                                r.Value = Obsaro.SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(EInstrumentTestMode), eMode);
                            }
                        }
                    }

                    RefreshGrid();
                    TestStatusLabelCtrl.Text = string.Empty;
                    // Row counters restart at zero, but the progress bar and percentage are
                    // cleared only when not auto-starting, so an auto-started run keeps adding to
                    // the existing percentage.
                    NumberOfRowsTested = 0;
                    m_iCapacitanceScaleFactor = -1;
                    if (m_bAutoStart == false)
                        ProgressBarCtrl.Value = m_iProgressPercentage = NumberOfRowsTested = 0;
                    m_iCurrentGridRow = 0;
                    if (m_cAllGridRowLists != null)
                    {
                        if (m_iCurrentGridRow < m_cAllGridRowLists.Count)
                        {
                            GridRowList aCurrList = m_cAllGridRowLists[m_iCurrentGridRow];
                            DisplayOneTest(aCurrList);
                        }
                    }

                    strTestInstrumentType = string.Empty;
                    // NumberOfRowsTested is zero here, so the label names the first parameter
                    // set's grid row, with its test label after a comma when that label is
                    // non-empty; at least one parameter set must exist or the index throws.
                    strTestInstrumentType = String.Format(SR.TestProgress_TestingRowN, m_cTestParams[NumberOfRowsTested].GridRow);
                    if (m_cTestParams[NumberOfRowsTested].TestLabel.Length > 0)
                    {
                        strTestInstrumentType = String.Format("{0}, {1}", strTestInstrumentType, m_cTestParams[NumberOfRowsTested].TestLabel);
                    }
                    RowBeingTestedLabelCtrl.Text = strTestInstrumentType;
                    SetButtonsState(eTestRunState.Running);
                    // The buttons are switched to Running before the worker starts;
                    // BackgroundWorker.RunWorkerAsync throws if the worker is still busy.
                    BackgroundWorkerThread.RunWorkerAsync();
                    break;
                case eTestRunState.Pausing:
                    SetButtonsState(eTestRunState.Running);
                    break;
            }
        }

        /// <summary>
        /// A non-null UserState is a results report, and a null one is a percentage increment for
        /// the progress bar.
        /// </summary>
        protected override void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string strMessage;

            if ((e.UserState != null))
            {
                PowerFactorTestResults oTestResults = new PowerFactorTestResults();
                TestResults oTestResultsBase = null;

                // A MessageSequencer carries its results in Message; any other non-null state is
                // cast to TestResults and throws if it is not one.
                if ((e.UserState is MessageSequencer))
                {
                    oTestResultsBase = ((MessageSequencer)e.UserState).Message;
                }
                else
                {
                    oTestResultsBase = (TestResults)e.UserState;
                }

                // Power-factor results are used as they are, other results are copied into the
                // fresh PowerFactorTestResults, and a null Message leaves that fresh default
                // object to be shown.
                if (oTestResultsBase is PowerFactorTestResults)
                {
                    oTestResults = (PowerFactorTestResults)oTestResultsBase;
                }
                else if (oTestResultsBase != null)
                {
                    oTestResults.Copy(oTestResultsBase);
                }

                s_oLog.Debug("ProgressChanged(oTestResults): Status=" + oTestResults.Status.ToString() + " Message=" + oTestResults.Message);

                // While the instrument flags a starting test, the meters are set up once: the left
                // meter scales to this row's requested kV when StopOnVoltageChange is set,
                // otherwise to the ceiling of the largest requested kV over all rows (11.5 becomes
                // 12). Clearing TestStarting keeps later reports from resetting the meters again.
                if (m_oInstrument.TestStarting)
                {
                    double dVoltMax;

                    dVoltMax = ((PowerFactorTestParameters)m_cTestParams[m_iCurrentGridRow]).RequestedTestkV;
                    if (!((PowerFactorTestParameters)m_cTestParams[m_iCurrentGridRow]).StopOnVoltageChange)
                    {
                        dVoltMax = Math.Ceiling(GetVoltageMax());
                    }
                    ResetMeter(m_oLeftMeter, LeftMeterTextCtrl, dVoltMax);
                    ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
                    ResetMeter(m_oRightMeter, RightMeterTextCtrl);
                    ResetTestResultsGrid();
                    InitializeManualRampVoltageControlButtons();
                    m_oInstrument.TestStarting = false;
                }

                if (oTestResults.Status == TEST_STATUS.E_TEST_RANGING)
                    MiscellaneousLabelCtrl.Text = SR.TestProgress_Ranging;
                else
                    MiscellaneousLabelCtrl.Text = string.Empty;

                UpdateMeters(oTestResults);

                strMessage = string.Empty;
                // A safing failure fills its message format with the localized safing error; every
                // other message gets MsgParameter as its format argument.
                if (oTestResults.Message == EM4kMsg.STATUS_SAFING_FAILED)
                    strMessage = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message), DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.MsgSafingError));
                else
                    strMessage = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oTestResults.Message), oTestResults.MsgParameter);

                UpdateDeveloperButtons();
                // Maps the instrument message to button states and status text; messages not
                // listed leave the buttons as they are.
                switch (oTestResults.Message)
                {
                    case EM4kMsg.STATUS_TEST_PAUSED:
                        DisableAndHideAllButtons();
                        EnableDeveloperButtons();
                        break;
                    case EM4kMsg.STATUS_TEST_RESUMED:
                        DisableDeveloperButtons();
                        SetButtonsState(TestRunState);
                        break;
                    case EM4kMsg.STATUS_SAFE_INSTRUMENT_FAILED:
                    case EM4kMsg.STATUS_SAFING_OVERRIDDEN:
                        // Stored so that, while it differs from EVENT_NONE, this message replaces
                        // the progress text on this and later reports.
                        m_eSafeInstrumentFailedMsg = oTestResults.Message;
                        DisableDeveloperButtons();
                        SetButtonsState(TestRunState);
                        break;
                    case EM4kMsg.MSG_TEST_COMPLETED:
                        bool bHaveMoreTestsToRun = false;
                        int iTotalTestCnt = m_cTestParams.Length;
                        // Each completed test advances NumberOfRowsTested. With three parameter
                        // sets, the first completion gives a count of 1, so the status names the
                        // grid rows of sets 0 and 1 as finished and next; the last completion
                        // shows the formatted message.
                        NumberOfRowsTested++;
                        if (iTotalTestCnt > 1 && NumberOfRowsTested < iTotalTestCnt)
                        {
                            bHaveMoreTestsToRun = true;
                            int iTestCompletedRow = m_cTestParams[NumberOfRowsTested - 1].GridRow;
                            int iTestToContinueRow = m_cTestParams[NumberOfRowsTested].GridRow;
                            TestStatusLabelCtrl.Text = String.Format(SR.TestProgress_TestCompletedForRowX_Continue, iTestCompletedRow, SR.TestProgress_ContinueTest, iTestToContinueRow);
                        }
                        else
                        {
                            TestStatusLabelCtrl.Text = strMessage;
                        }
                        break;
                    case EM4kMsg.EVENT_NONE:
                    case EM4kMsg.MSG_MESSAGES_IGNORED:
                        // No-event messages keep the current status text rather than the formatted
                        // message.
                        strMessage = TestStatusLabelCtrl.Text;
                        break;
                    case EM4kMsg.EVENT_FREQUENCY_LOW:
                    case EM4kMsg.STATUS_RUNNING_UNTIL_EVENT_FREQUENCY_LOW:
                        SetButtonsState(eTestRunState.RunningUntilLowFrequencyEvent);
                        break;
                    case EM4kMsg.EVENT_FREQUENCY_HIGH:
                    case EM4kMsg.STATUS_RUNNING_UNTIL_EVENT_FREQUENCY_HIGH:
                        SetButtonsState(eTestRunState.RunningUntilHighFrequencyEvent);
                        break;
                    case EM4kMsg.STATUS_RUNNING_UNTIL_CONDITION_CHANGE:
                    case EM4kMsg.EVENT_REACTANCE_ZERO:
                    case EM4kMsg.EVENT_RESISTANCE_ZERO:
                    case EM4kMsg.STATUS_RUNNING_UNTIL_RELEASED:
                        SetButtonsState(eTestRunState.Running);
                        break;
                    case EM4kMsg.EVENT_PHASE_REVERSED:
                    case EM4kMsg.STATUS_RUNNING_UNTIL_EVENT_PHASE_REVERSED:
                        // SuppressReverseButton selects the capture-results button set in place of
                        // the reverse one.
                        if (m_oInstrument.SuppressReverseButton)
                            SetButtonsState(eTestRunState.RunningUntilCaptureResults);
                        else
                            SetButtonsState(eTestRunState.RunningUntilReverseEvent);
                        break;
                    case EM4kMsg.EVENT_PHASE_NORMALIZED:
                    case EM4kMsg.STATUS_RUNNING_UNTIL_EVENT_PHASE_NORMALIZED:
                        SetButtonsState(eTestRunState.RunningUntilNormalEvent);
                        break;
                    case EM4kMsg.EVENT_VOLTAGE_HIGH:
                    case EM4kMsg.EVENT_VOLTAGE_LOW:
                    case EM4kMsg.STATUS_RUNNING_UNTIL_EVENT_VOLTAGE_HIGH:
                    case EM4kMsg.STATUS_RUNNING_UNTIL_EVENT_VOLTAGE_LOW:
                        SetButtonsState(eTestRunState.Running);
                        break;
                }

                if (m_eSafeInstrumentFailedMsg != EM4kMsg.EVENT_NONE)
                {
                    strMessage = DtaLib.Localizer.EnumString(typeof(EM4kMsg), m_eSafeInstrumentFailedMsg);
                }

                SetProgressMessage(strMessage);

                switch (oTestResults.Status)
                {
                    case TEST_STATUS.E_TEST_COMPLETED_WITH_RESULTS:
                    case TEST_STATUS.E_TEST_COMPLETED_NO_RESULTS:
                    case TEST_STATUS.E_TEST_COMPLETED_WITH_ERROR:
                        // On completion the meters are cleared, unless the test completed with
                        // results for a valid row whose StopOnVoltageChange is false; then the
                        // last readings stay. The row bound is checked first, so an out-of-range
                        // row never reaches the array access.
                        if (!((m_iCurrentGridRow < m_cTestParams.Length && oTestResults.Status == TEST_STATUS.E_TEST_COMPLETED_WITH_RESULTS) && !((PowerFactorTestParameters)m_cTestParams[m_iCurrentGridRow]).StopOnVoltageChange))
                        {
                            ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
                            ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
                            ResetMeter(m_oRightMeter, RightMeterTextCtrl);
                        }
                        break;
                }

                if (TestRunState == eTestRunState.Pausing)
                    SetButtonsState(eTestRunState.Pausing);   // Want to get through the above switch before pausing.
            }
            else
            {
                //progress percentage

                int iProgressPercentage = m_iProgressPercentage + e.ProgressPercentage;

                // Percentages arrive as increments added to the running total and are capped at
                // 100, e.g. 95 plus 10 shows 100.
                if (iProgressPercentage > 100)
                {
                    m_iProgressPercentage = 100;
                }
                else
                {
                    m_iProgressPercentage = iProgressPercentage;
                }

                ProgressBarCtrl.Value = m_iProgressPercentage;

                // The label names the parameter set at NumberOfRowsTested + 1, e.g. with three
                // sets and none counted yet it shows set 1.
                int iNextRow = NumberOfRowsTested + 1;
                if (iNextRow < m_cTestParams.Length)
                {
                    string strTestInstrumentType = string.Empty;
                    strTestInstrumentType = String.Format(SR.TestProgress_TestingRowN, m_cTestParams[iNextRow].GridRow);
                    if (m_cTestParams[iNextRow].TestLabel.Length > 0)
                    {
                        strTestInstrumentType = String.Format("{0}, {1}", strTestInstrumentType, m_cTestParams[iNextRow].TestLabel);
                    }
                    RowBeingTestedLabelCtrl.Text = strTestInstrumentType;
                }

                // The row label is hidden while pausing or when no later parameter set exists.
                if ((TestRunState == eTestRunState.Pausing) || (iNextRow >= m_cTestParams.Length))
                    RowBeingTestedLabelCtrl.Visible = false;


                RefreshGrid();
            }
        }
    

    }
}
