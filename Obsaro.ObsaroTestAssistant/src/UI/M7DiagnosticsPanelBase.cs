/*
 * Runs M7100 diagnostic or performance-verification test sequences on a BackgroundWorker and shows
 * their progress and results. F2 or the Run button leads to RunButton_Clicked, which checks that
 * no other diagnostic is running and that an M7x00 is selected, builds a fresh results object with
 * a time-stamped log path, opens the log file and starts the worker. The derived DoWork reports
 * through ReportProgress, and ProgressChanged turns each reported TestState into status text,
 * progress-bar moves or new grid rows. RunWorkerCompleted writes the final message, flags the
 * instrument for a power cycle and closes the log stream. DiagnosticsInProgress, m_oResults and
 * the instrument's RebootRequired flag together decide which buttons SetButtonsState enables.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using BelreLio;
using Obsaro.DtaInstrument;
using log4net;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Shared base for the M7100 diagnostics and performance-verification screens. Derived panels
    /// supply the test names, the status text and the background work. This class owns the grids,
    /// the log file and the power-cycle lock-out.
    /// </summary>
    public class M7DiagnosticsPanelBase : DtaInstrumentDiagnosticsPanelBase
    {
        /// <summary>
        /// Replaced by a fresh object on every run. This first instance only gives the log viewer
        /// and the handlers something to read before any run.
        /// </summary>
        protected M7DiagnosticsResults m_oResults = new M7DiagnosticsResults();
        /// <summary>
        /// Set once by the constructor from the diagnostic type. It starts each log file name, is
        /// passed to the log viewer, and prefixes the debug log lines written in ProgressChanged.
        /// </summary>
        private string m_sLogFilenamePrefix = string.Empty;
        /// <summary>
        /// Title handed to the log viewer dialog, taken from localized strings for the chosen type.
        /// </summary>
        private string m_sLogFileBrowserTitle = string.Empty;
        /// <summary>
        /// One logger shared by every panel instance; ProgressChanged writes each reported
        /// TestState to it at debug level.
        /// </summary>
        protected static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7DiagnosticsPanelBase));

        // Grid constants
        protected const int RBANR = 1;
        /// <summary>
        /// idGrid rows: RBANR is the title row, which the designer covers across both columns.
        /// Serial number and firmware version follow it, with the label in CLABELS and the value in
        /// CVALUES.
        /// </summary>
        protected const int RSERIALNUM = 2;
        protected const int RFIRMWARE_VERSION = 3;

        /// <summary>
        /// Grid rows are 1-based because row 0 is hidden. Row 1 is a title spanning both columns,
        /// row 2 holds the column headers, and results start at row 3.
        /// </summary>
        protected const int RHDR = 2;
        /// <summary>
        /// Equals RHDR + 1. RefreshGrid counts the shown results as RowCount - RHDR, so the two
        /// constants must stay one apart.
        /// </summary>
        protected const int RFIRSTDATA = 3;
        /// <summary>
        /// Column 0 of every grid is hidden by InitializeGrid, so the visible columns start at 1.
        /// </summary>
        protected const int CTESTNAME = 1;
        protected const int CRESULTS = 2;

        /// <summary>
        /// progressGrid has a single visible row. UpdateStatusLine writes all status text into this
        /// row at column CLABELS.
        /// </summary>
        protected const int RTESTPROGRESS = 1;

        /// <summary>
        /// Shared by idGrid (label and value) and progressGrid (status text in CLABELS).
        /// </summary>
        protected const int CLABELS = 1;
        protected const int CVALUES = 2;

        /// <summary>
        /// Stays false until a RunningDiags report arrives with a positive current and last test
        /// number. RunButton_Clicked and RunWorkerCompleted both reset it.
        /// </summary>
        private bool m_oProgressBarInitialized;

        /// <summary>
        /// All of these controls are created and wired in InitializeComponent, which must run
        /// before anything touches them.
        /// </summary>
        protected BoundGrid diagResultsGrid;
        protected BackgroundWorker backgroundWorker;
        protected BoundGrid idGrid;
        protected BoundGrid progressGrid;
        protected Button btnStopTest;
        protected ProgressBar progressBar;
        protected Label lblPowerCycleRequired;

        /// <summary>
        /// Set at the start of RunButton_Clicked. It is cleared on each early return there and in
        /// RunWorkerCompleted.
        /// </summary>
        private bool m_bDiagnosticsInProgress;
        /// <summary>
        /// The setter only stores the value. Callers follow it with SetButtonsState so the buttons
        /// match.
        /// </summary>
        public bool DiagnosticsInProgress
        {
            get { return m_bDiagnosticsInProgress; }
            set { m_bDiagnosticsInProgress = value; }
        }

        /// <summary>
        /// With Undefined, the log file prefix and the viewer title stay empty.
        /// </summary>
        public enum M7DiagnosticType
        {
            Undefined = 0,
            Diagnostics = 1,
            PerformanceVerification = 2
        }

        M7DiagnosticType m_eDiagnosticType;

        protected Button btn_ViewLogFiles;

        /// <summary>
        /// Declares this panel as usable only with an M7100 instrument.
        /// </summary>
        public override ERequiredInstrument RequiredInstrument => ERequiredInstrument.M7100_Only;

        public M7DiagnosticsPanelBase(M7DiagnosticType eM7DiagnosticType)
        {
            m_eDiagnosticType = eM7DiagnosticType;
            switch (eM7DiagnosticType)
            {
                case M7DiagnosticType.Diagnostics:
                    // The prefixes are fixed, not localized, so file names stay the same whatever
                    // the UI language. The same prefix is handed to the log viewer.
                    m_sLogFilenamePrefix = "M7100 Diagnostics";
                    m_sLogFileBrowserTitle = SR.M7Diagnostics_M7Diagnostic;
                    break;
                case M7DiagnosticType.PerformanceVerification:
                    m_sLogFilenamePrefix = "M7100 Performance Verification";
                    m_sLogFileBrowserTitle = SR.M7Diagnostics_M7PerformanceVerification;
                    break;
            }


            // The control settings below act on objects that this call creates, so it has to come
            // first.
            InitializeComponent();

            Dock = DockStyle.Fill;
            // The designer sets Marquee. The bar stays hidden until InitializeProgressBar switches
            // it to Blocks.
            progressBar.Style = ProgressBarStyle.Continuous;
            progressBar.Visible = false;
            // Shown at construction. SetButtonsState, called on load and on activation, decides
            // its final visibility.
            btn_ViewLogFiles.Visible = true;
            lblPowerCycleRequired.Visible = false;

            // ReportProgress and CancelAsync throw InvalidOperationException unless these are
            // enabled.
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;

        }

        /// <summary>
        /// The hidden rows, frozen headers and localized labels are set before base.OnLoad runs.
        /// The buttons are set last, from the current instrument and run state.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitializeGrid();
            InitializeLiterals();
            base.OnLoad(e);
            SetButtonsState();
        }

         /// <summary>
         /// Stacks the power-cycle label, idGrid, diagResultsGrid, progressGrid and the progress
         /// bar top to bottom with 5 px gaps. For example, with idGrid at top 3 and the label 51 px
         /// tall, the label spans 3–54 and idGrid moves to 59.
         /// </summary>
         protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            // The label takes idGrid's old top before the grids are pushed down below it. Swapping
            // these lines would overlap the label and idGrid.
            DoNewLayoutThreeGrids(idGrid, diagResultsGrid, progressGrid);
            lblPowerCycleRequired.Top = idGrid.Top;
            lblPowerCycleRequired.Left = progressGrid.Left;
            idGrid.Top = lblPowerCycleRequired.Bottom + 5;
            diagResultsGrid.Top = idGrid.Bottom + 5;
            progressGrid.Top = diagResultsGrid.Bottom + 5;
            progressBar.Top = progressGrid.Bottom + 5;
            progressBar.Left = progressGrid.Left;
            btnStopTest.Top = idGrid.Top;
            // Sits 20 px right of whichever of the two upper grids is wider.
            btnStopTest.Left = Math.Max(idGrid.Right, diagResultsGrid.Right) + 20;
            btn_ViewLogFiles.Left = btnStopTest.Left;
            btn_ViewLogFiles.Top = diagResultsGrid.Top;
        }

        /// <summary>
        /// The selected instrument or its reboot flag may have changed while the panel was
        /// inactive, so the button states are worked out again.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();

            SetButtonsState();
        }

        /// <summary>
        /// Hides row 0 and column 0 in all three grids. BeginUpdate/EndUpdate wrap each grid's
        /// changes into one batch.
        /// </summary>
        private void InitializeGrid()
        {

            diagResultsGrid.BeginUpdate();
            diagResultsGrid.HideRows[0] = diagResultsGrid.HideCols[0] = true;
            // Keeps the title row and the column-header row in place while results are added
            // below.
            diagResultsGrid.Rows.FrozenCount = RHDR;
            diagResultsGrid.EndUpdate(false);

            idGrid.BeginUpdate();
            idGrid.HideRows[0] = idGrid.HideCols[0] = true;
            idGrid.EndUpdate(false);

            progressGrid.BeginUpdate();
            progressGrid.HideRows[0] = progressGrid.HideCols[0] = true;
            progressGrid.EndUpdate(false);
        }

        /// <summary>
        /// Virtual so derived panels can change the labels. It writes localized text over the
        /// designer text for the title, labels, header cells and both buttons.
        /// </summary>
        protected virtual void InitializeLiterals()
        {
            idGrid[RBANR, CLABELS].Text = SR.Diagnostic_InstrumentIdentification;
            idGrid[RSERIALNUM, CLABELS].Text = SR.M7Diagnostics_M7100SerialNumber;
            idGrid[RFIRMWARE_VERSION, CLABELS].Text = SR.M7Diagnostics_M7100FirmwareVersion;

            diagResultsGrid[RHDR, CTESTNAME].Text = SR.Diagnostic_TestName;
            diagResultsGrid[RHDR, CRESULTS].Text = SR.Diagnostic_PassFail;

            // Gives the status row the gray base style before any status text is written.
            progressGrid.SetBaseStyle(EGridBaseStyle.Gray, GridRangeInfo.Row(RTESTPROGRESS));
            btnStopTest.Text = SR.TestProgress_StopTest;
            btn_ViewLogFiles.Text = SR.M7Diagnostics_ViewLogFiles;
        }

        /// <summary>
        /// Goes through the same path as a click. The handler ignores the null sender and
        /// arguments.
        /// </summary>
        public override void F2RunTest()
        {
            RunButton_Clicked(null, null);
        }

        protected override void RunButton_Clicked(object oSender, EventArgs e)
        {
            // F2 can re-enter while a run is active. This returns quietly instead of starting a
            // second run.
            if (backgroundWorker.IsBusy)
            {
                return;
            }

            // Set before the checks so Run stays disabled while a message box is open. Every early
            // return below must clear it and call SetButtonsState again.
            DiagnosticsInProgress = true;

            // Run is disabled and Stop is shown at once, before any message box can appear.
            SetButtonsState();

            // Only one diagnostic (of any kind) is supported at a time
            if (MInstrumentPanel.InstrumentDiagnosticInProgress)
            {
                MessageBox.Show(this, SR.Diagnostic_AnotherDiagnosticInProgress, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                DiagnosticsInProgress = false;
                SetButtonsState();
                return;
            }

            // A null selection and a selection of any other instrument type are both refused
            // below.
            MInstrument oSelectedInstrument = Obsaro.ObsaroTestAssistant.Test.DTAInstrument.SelectedInstrument;
            if (oSelectedInstrument == null || !(oSelectedInstrument is M7x00Instrument))
            {
                // The reason appears both in the status line and in a modal error box.
                UpdateStatusLine(SR.TestProgress_NoInstrumentConnected);
                MessageBox.Show(SR.TestProgress_NoInstrumentConnected, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DiagnosticsInProgress = false;
                SetButtonsState();
                return;
            }

            // Make a new object
            m_oResults = CreateResultsObject((M7x00Instrument)oSelectedInstrument);
            if (m_oResults == null)
            {
                DiagnosticsInProgress = false;
                SetButtonsState();
                return;
            }

            // Create the log file
            try
            {
                // CreateNew throws if the file already exists. Names only resolve to the second,
                // so a second run on the same serial number within that second fails here and no
                // run starts.
                FileStream oFileStream = new FileStream(m_oResults.LogFilePath, FileMode.CreateNew);
                // Save the stream in the output object:
                m_oResults.LogFileStream = oFileStream;
            }
            catch
            {
                // Any exception from opening the file ends here, including a duplicate name or a
                // folder that cannot be written. The status line names the path that failed.
                UpdateStatusLine(string.Format(SR.M7Diagnostics_UnableToCreateLogFile, m_oResults.LogFilePath));
                DiagnosticsInProgress = false;
                SetButtonsState();
                return;
            }

            // Status, results, grid and label are reset in this order before the worker starts, so
            // the first progress report begins from a clean screen.
            UpdateStatusLine(SR.Diagnostic_DiagnosticInProgress(SR.TestAdmin_M7100));
            ResetResults();
            // Also refreshes the identification rows. TestResults was just cleared, so results
            // rows left from the previous run are removed.
            RefreshGrid();
            lblPowerCycleRequired.Visible = false;

            diagResultsGrid.RowCount = 2; // Two header rows - get rid of any left behind from previous runs

            // Cleared so the first usable RunningDiags report sizes the bar to the new run's test
            // count.
            m_oProgressBarInitialized = false;
            // Returns at once. IsBusy stays true until RunWorkerCompleted has run, which is what
            // the re-entry check at the top relies on.
            backgroundWorker.RunWorkerAsync();

        }

        #region Results Object
        /// <summary>
        /// Makes the logs folder if it is missing, then builds a unique-to-the-second file name.
        /// For example, at 09:05:07 the name ends in ".090507.txt" after the zero-padded date. The
        /// result is a new results object holding that full path.
        /// </summary>
        private M7DiagnosticsResults CreateResultsObject(M7x00Instrument oM7100Instrument)
        {
            // Read from the session preferences on every run, so a changed folder takes effect on
            // the next run.
            string sLogsFolder = Dta.SessionPreferences.LogsFolder;
            if (!Directory.Exists(sLogsFolder))
            {
                try
                {
                    Directory.CreateDirectory(sLogsFolder);
                }
                catch (Exception)
                {
                    UpdateStatusLine(string.Format(SR.M7Diagnostics_UnableToCreateLogFileFolder, sLogsFolder));
                    // A null result tells the caller to abort. The status line already explains
                    // why.
                    return null;
                }
            }

            // Create a filename+path

            DateTime oNow = DateTime.Now;
            // Date fields are zero-padded, for example year 4 becomes 0004 and month 3 becomes 03.
            // An empty serial number is replaced by the localized unknown-serial text.
            string LogFileName = string.Format(@"{0} [SN={1}] {2:0000}-{3:00}-{4:00}.{5:00}{6:00}{7:00}.txt",
                                                m_sLogFilenamePrefix,
                                                oM7100Instrument.SerialNumber.Length > 0 ? oM7100Instrument.SerialNumber : SR.M7Diagnostics_UnknownInstrumentSerialNumber, 
                                                oNow.Year, oNow.Month, oNow.Day,
                                                oNow.Hour, oNow.Minute, oNow.Second);

            // The returned object carries only the path. RunButton_Clicked opens the stream and
            // stores it afterwards.
            return new M7DiagnosticsResults(Path.Combine(sLogsFolder, LogFileName));
        }
        #endregion


        /// <summary>
        /// Stop is enabled only while a run is in progress, so F4 does nothing when the panel is
        /// idle.
        /// </summary>
        public override void F4Key()
        {
            if (btnStopTest.Enabled)
            {
                btnStopTest_Click(null, null);
            }
        }
        protected void btnStopTest_Click(object sender, EventArgs e)
        {
            // This only sets CancellationPending. The derived DoWork must poll it, and the run
            // still ends through RunWorkerCompleted.
            backgroundWorker.CancelAsync();
            UpdateStatusLine(SR.ThermalDiag_StoppingTest);
        }

        #region Tests
        /// <summary>
        /// Puts the message, counters, sequence number, result list and state of the current
        /// results object back to their starting values. ProgressChanged and RunWorkerCompleted
        /// then read only this run's values.
        /// </summary>
        private void ResetResults()
        {
            m_oResults.Message = 0;
            m_oResults.MsgParameter = string.Empty;
            m_oResults.CurrentTestNumber = 0;
            m_oResults.LastTestNumber = 0;
            m_oResults.SequenceNumber = 0;
            m_oResults.TestResults.Clear();
            m_oResults.TestState = M7DiagnosticsResults.M7DiagnosticTestState.NotStarted;
        }

        /// <summary>
        /// The identification values are rewritten on every call. The grid is then resized to match
        /// the result list, and every result row is written again.
        /// </summary>
        private void RefreshGrid()
        {
            M7x00Instrument oInstrument = (M7x00Instrument)Obsaro.ObsaroTestAssistant.Test.DTAInstrument.SelectedInstrument;
            string sSerialNumber = string.Empty;
            string sFirmwareVersion = string.Empty;
            if (oInstrument != null)
            {
                sSerialNumber = oInstrument.SerialNumber;
                sFirmwareVersion = oInstrument.FirmwareRevision;
            }
            idGrid[RSERIALNUM, CVALUES].Text = sSerialNumber;
            idGrid[RFIRMWARE_VERSION, CVALUES].Text = sFirmwareVersion;

            // Example: RowCount 4 means 2 results are shown. With 5 results in the list, 3 rows
            // are added, giving RowCount 7, and rows 3–7 are written.
            int iCurrentTestCount = diagResultsGrid.RowCount - RHDR;
            int iTestResultsCount = m_oResults.TestResults.Count;
            // With no new results the rows and layout are left as they are. The identification
            // values above are still rewritten.
            if (iTestResultsCount == iCurrentTestCount)
            {
                return;
            }

            // Negative when the list is shorter than the grid, as right after ResetResults. The
            // grid then shrinks back to the header rows.
            int iRowsToAdd = iTestResultsCount - iCurrentTestCount;
            diagResultsGrid.RowCount += iRowsToAdd;
            // Starts at RFIRSTDATA. Every result row is rewritten on each call, but only the
            // difference in count is added to the grid.
            int iRow = RFIRSTDATA;
            foreach (M7DiagnosticsResults.M7TestResults oTestResults in m_oResults.TestResults)
            {
                diagResultsGrid.SetBaseStyle(EGridBaseStyle.Gray, GridRangeInfo.Row(iRow));
                diagResultsGrid[iRow, CTESTNAME].Text = GetDiagnosticTestName(oTestResults.TestID); // GetDiagnosticTestName will be overridden for M7Diagnostics and M7PerformanceVerification
                // A passing result keeps the pass text. Only failures choose between the two
                // failure texts below.
                string sResults = SR.M7Diagnostics_Pass;
                if (!oTestResults.PassFail)
                {
                    // Status "S" gets its own failure text. Any other failing status shows the
                    // generic failure text.
                    if (oTestResults.TestStatus == "S")
                    {
                        sResults = SR.M7Diagnostics_FailSafetySwitchesNotEngaged;
                    }
                    else
                    {
                        sResults = SR.M7Diagnostics_Fail;
                    }
                }
                diagResultsGrid[iRow, CRESULTS].Text = sResults;
                ++iRow;

            }

            // Runs OnLayout again so the controls stacked below the results grid are placed
            // against its new row count.
            PerformLayout();
        }

        /// <summary>
        /// The base returns an empty name. Derived panels map each test ID to its display name.
        /// </summary>
        protected virtual string GetDiagnosticTestName( int iTestID)
        {
            return string.Empty;
        }

        /// <summary>
        /// Runs on the worker thread. Derived panels must pass state to the UI only through
        /// ReportProgress, never by touching controls.
        /// </summary>
        protected virtual void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        /// <summary>
        /// Receives the 1-based test number. The base returns an empty status line.
        /// </summary>
        protected virtual string GetRunningDiagsStatusLine(int iTestNumberInProgress)
        {
            return string.Empty;
        }

        /// <summary>
        /// Raised on the UI thread. UserState is either the results object itself or a
        /// MessageSequencer wrapping it. Any other type makes the cast throw.
        /// </summary>
        protected void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A report made without a user state has nothing to show.
            if (e.UserState == null)
            {
                return;
            }

            M7DiagnosticsResults oResults = null;
            if (e.UserState is MessageSequencer)
            {
                oResults = (M7DiagnosticsResults)((MessageSequencer)e.UserState).Message;
            
            }
            else
            {
                oResults = (M7DiagnosticsResults)e.UserState;
            }

            // Every report is logged at debug level before the switch, including states the switch
            // does not handle.
            s_oLog.Debug(string.Format("{0} - TestState:{1}", m_sLogFilenamePrefix, oResults.TestState.ToString()));

            switch (oResults.TestState)
            {
                case M7DiagnosticsResults.M7DiagnosticTestState.Starting:
                    UpdateStatusLine(SR.M7Diagnostics_StartingTests);
                    break;

                case M7DiagnosticsResults.M7DiagnosticTestState.RunningDiags:
                    int iTestNumberInProgress = oResults.CurrentTestNumber + 1; // Bring the test number to a base of 1 (for display purposes)
                    string sTestNameInProgress = GetRunningDiagsStatusLine(iTestNumberInProgress);
                    UpdateStatusLine(sTestNameInProgress);

                    // The report that first initializes the bar leaves it at 0. Later reports move
                    // it. Out-of-range test numbers are ignored once the bar is set up.
                    if (m_oProgressBarInitialized == true && (oResults.CurrentTestNumber >= progressBar.Minimum && oResults.CurrentTestNumber <= progressBar.Maximum))
                    {
                        progressBar.Value = oResults.CurrentTestNumber;
                    }
                    else
                    {
                        // Example: with LastTestNumber 12, a first report for test 0 is skipped.
                        // The report for test 1 sets the bar to 0–12 at value 0, and the report
                        // for test 2 moves it to 2.
                        if (oResults.CurrentTestNumber > 0 && oResults.LastTestNumber > 0)
                        {
                            InitializeProgressBar(0, oResults.LastTestNumber);
                        }
                    }
                    break;

                case M7DiagnosticsResults.M7DiagnosticTestState.RunningDiagsComplete:
                    UpdateStatusLine(SR.M7Diagnostics_TestsCompleted);
                    // The bar is hidden once the tests are done. It stays hidden through the
                    // log-file states that follow.
                    progressBar.Visible = false;
                    // After the tests finish, the remaining log retrieval can no longer be
                    // stopped.
                    btnStopTest.Visible = btnStopTest.Enabled = false;
                    break;

                case M7DiagnosticsResults.M7DiagnosticTestState.TestCompleted:
                    // Only this state adds rows to the results grid. Derived work must report it
                    // after appending to TestResults.
                    RefreshGrid();
                    break;

                case M7DiagnosticsResults.M7DiagnosticTestState.GettingLogFile:
                    UpdateStatusLine(SR.M7Diagnostics_RetrievingLogFile);
                    break;

                case M7DiagnosticsResults.M7DiagnosticTestState.LogFileRetrieved:
                    UpdateStatusLine(SR.M7Diagnostics_LogFileRetrievedAndSaved);
                    break;
            }
        }

        protected void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Statuses without a case below leave the status line as it was.
            string sMsg = string.Empty;
            // The outcome comes from the status the worker left on m_oResults, not from the event
            // arguments.
            switch (m_oResults.Status)
            {
                case TEST_STATUS.COMPLETED:
                    if (m_oResults.Message != EM4kMsg.NONE)
                    {
                        // The localized enum text is used as a format string, and MsgParameter
                        // fills its first placeholder.
                        sMsg = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), m_oResults.Message), m_oResults.MsgParameter);
                    }
                    else
                    {
                        if (m_oResults.UserStoppedTest == false )
                        {
                            sMsg = SR.Diagnostic_DiagnosticCompleted(SR.TestAdmin_M7100);
                        }
                        else
                        {
                            // Shows how far the run got, as the current test number against the
                            // last test number.
                            sMsg = string.Format(SR.M7Diagnostics_DiagnosticsStoppedByUser, m_oResults.CurrentTestNumber, m_oResults.LastTestNumber);
                        }
                    }
                    UpdateStatusLine(sMsg);
                    break;

                case TEST_STATUS.FAILED:
                case TEST_STATUS.TERMINATED:
                    // Failed and terminated runs share one message: the same enum text, wrapped in
                    // the localized failure sentence.
                    sMsg = SR.Diagnostic_DiagnosticFailed(string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), m_oResults.Message), m_oResults.MsgParameter));
                    UpdateStatusLine(sMsg);
                    break;

                case TEST_STATUS.CANCELED:
                    // A canceled status clears the status line. A user stop that ends as COMPLETED
                    // takes the stopped-by-user branch above instead.
                    UpdateStatusLine(string.Empty);
                    break;

                default:
                    break;
            }

            // Every ended run, whatever its status, flags the instrument for a power cycle.
            // SetButtonsState then keeps Run disabled until the flag is cleared.
            progressBar.Visible = false;
            m_oProgressBarInitialized = false;
            lblPowerCycleRequired.ForeColor = System.Drawing.Color.Red;
            lblPowerCycleRequired.Text = SR.M7Diagnostics_M7100MustBePowerCycled;
            lblPowerCycleRequired.Visible = true;
            M7x00Instrument oM7100Instrument = Obsaro.ObsaroTestAssistant.Test.DTAInstrument.SelectedInstrument as M7x00Instrument;
            if (oM7100Instrument != null)
            {
                // Both flags are set on the instrument object itself, so they outlive this panel's
                // own state.
                oM7100Instrument.RebootRequired = true;
                oM7100Instrument.RebootMessageDisplayed = true;
            }

            // M7 Diagnostics Log File
            m_oResults.LogFileStream.Close();
            // RunButton_Clicked starts the worker only after this stream was created, so it is set
            // here.
            m_oResults.LogFileStream.Dispose();
            // Cleared so the ended run no longer holds a closed stream.
            m_oResults.LogFileStream = null;

            // Run stays disabled after this call because RebootRequired was just set above.
            DiagnosticsInProgress = false;
            SetButtonsState();
        }

        /// <summary>
        /// Called from UI-thread handlers only. It reapplies the gray style and then replaces the
        /// single status cell's text.
        /// </summary>
        private void UpdateStatusLine(string sMsg)
        {
            progressGrid.SetBaseStyle(EGridBaseStyle.Gray, GridRangeInfo.Row(RTESTPROGRESS));
            progressGrid[RTESTPROGRESS, CLABELS].Text = sMsg;
        }

        /// <summary>
        /// Maximum is set before Value, so a value of 0 is always within 0..Maximum. The Blocks
        /// style replaces the Continuous style set in the constructor.
        /// </summary>
        private void InitializeProgressBar(int iCurrentValue, int iMaximumValue)
        {
            // Initialize the progress bar
            progressBar.Maximum = iMaximumValue;
            progressBar.Minimum = 0;
            progressBar.Value = iCurrentValue;
            progressBar.Visible = true;
            progressBar.Style = ProgressBarStyle.Blocks;
            m_oProgressBarInitialized = true;
        }

        #endregion

        /// <summary>
        /// Runs on both show and hide, and does nothing unless the selected instrument is an M7x00.
        /// </summary>
        protected void M7DiagnosticsPanel_VisibleChanged(object sender, EventArgs e)
        {
            MInstrument oSelectedInstrument = Obsaro.ObsaroTestAssistant.Test.DTAInstrument.SelectedInstrument;
            if (oSelectedInstrument != null && oSelectedInstrument is M7x00Instrument)
            {
                // The flag lives on the instrument, so the warning reappears when the user returns
                // to either panel.
                if (((M7x00Instrument)oSelectedInstrument).RebootRequired == true)
                {
                    lblPowerCycleRequired.ForeColor = System.Drawing.Color.Red;
                    lblPowerCycleRequired.Text = SR.M7Diagnostics_M7100MustBePowerCycled;
                    lblPowerCycleRequired.Visible = true;
                }
                else
                {
                    // When no power cycle is pending, the performance-verification panel reuses
                    // the label as a banner. It passes 2 and 30 to the localized banner text.
                    if (this is M7PerformanceVerificationPanel)
                    {
                        lblPowerCycleRequired.Text = SR.M7Diagnostics_These_N_TestsTake_X_MinutesBanner(2, 30);
                        lblPowerCycleRequired.Visible = true;
                    }
                    else
                    {
                        lblPowerCycleRequired.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Before the first run this passes the path of the initial, empty results object. After a
        /// run it passes that run's log path.
        /// </summary>
        protected void btn_ViewLogFiles_Click(object sender, EventArgs e)
        {
            M7DiagnosticsLogFileViewerDialog oDialog = new M7DiagnosticsLogFileViewerDialog(m_sLogFileBrowserTitle, m_oResults.LogFilePath, m_sLogFilenamePrefix);
            oDialog.ShowDialog(this);
            // ShowDialog does not dispose the form when it closes, so it is disposed here.
            oDialog.Dispose();
        }

        #region Using the RunDiagnostics button as a way of rebooting the M7100
        /// <summary>
        /// Run is enabled only when idle, when the instrument is an M7x00, and when no power cycle
        /// is pending. The log viewer shows only when idle, and Stop shows only during a run.
        /// </summary>
        private void SetButtonsState()
        {
            bool bEnableLogFileViewer = true;
            bool bEnableRunButton = true;
            bool bEnableStopButton = false;
            bool bRebootRequired = false;

            // Are we an M7100?
            MInstrument oSelectedInstrument = Obsaro.ObsaroTestAssistant.Test.DTAInstrument.SelectedInstrument;
            // Uses the capability flag rather than a type test, and treats a null selection as not
            // an M7.
            bool bIsM7 = oSelectedInstrument != null && oSelectedInstrument.Capabilities.IsM7x00;
            if (bIsM7)
            {
                // The cast relies on every instrument reporting IsM7x00 being an M7x00Instrument.
                bRebootRequired = ((M7x00Instrument)(oSelectedInstrument)).RebootRequired;
            }

            // Any one of the three conditions disables Run. Stop and the log viewer depend only on
            // DiagnosticsInProgress.
            if (DiagnosticsInProgress || bRebootRequired || !bIsM7)
            {
                bEnableRunButton = false;
            }

            bEnableLogFileViewer = DiagnosticsInProgress ? false : true;
            bEnableStopButton = DiagnosticsInProgress ? true : false;
            btn_ViewLogFiles.Visible = btn_ViewLogFiles.Enabled = bEnableLogFileViewer;
            btnStopTest.Visible = btnStopTest.Enabled = bEnableStopButton;
            // Run belongs to the base class, so it is enabled through the base method instead of
            // being set here.
            SetRunButtonEnabled(bEnableRunButton);
        }
        #endregion

        #region Generated code
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose skips it. The child controls are
        /// disposed by base.Dispose through the Controls collection.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three grids, the buttons, the bar and the label, and wires the worker, click
        /// and VisibleChanged handlers that carry the run flow. InitializeLiterals later replaces
        /// several of the texts set here.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.diagResultsGrid = new Obsaro.UI.Grid.BoundGrid();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.idGrid = new Obsaro.UI.Grid.BoundGrid();
            this.progressGrid = new Obsaro.UI.Grid.BoundGrid();
            this.btnStopTest = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblPowerCycleRequired = new System.Windows.Forms.Label();
            this.btn_ViewLogFiles = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.diagResultsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // diagResultsGrid
            // 
            this.diagResultsGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.diagResultsGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SetCurrentCell;
            this.diagResultsGrid.ColCount = 2;
            this.diagResultsGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 282),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 231)});
            this.diagResultsGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            GridRangeInfo.Cells(1, 1, 1, 2)});
            this.diagResultsGrid.DefaultColWidth = 100;
            this.diagResultsGrid.DefaultRowHeight = 23;
            this.diagResultsGrid.ForceGridToExactSize = false;
            this.diagResultsGrid.ForceVerticalFitToParent = false;
            this.diagResultsGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.diagResultsGrid.HighlightFrozenLine = false;
            this.diagResultsGrid.HMargin = 10;
            this.diagResultsGrid.HorizontalThumbTrack = true;
            this.diagResultsGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.diagResultsGrid.HScrollPixel = true;
            this.diagResultsGrid.Location = new System.Drawing.Point(122, 122);
            this.diagResultsGrid.MaxRows = -1;
            this.diagResultsGrid.Name = "diagResultsGrid";
            this.diagResultsGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle1.StyleInfo.Text = "$M7100 Diagnostics";
            gridRangeStyle2.Range = GridRangeInfo.Row(2);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = GridRangeInfo.Cell(2, 1);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle3.StyleInfo.Text = "$Test Name";
            gridRangeStyle4.Range = GridRangeInfo.Cell(2, 2);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.StyleInfo.Text = "$Results";
            this.diagResultsGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4});
            this.diagResultsGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.FixedRowSize;
            this.diagResultsGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.diagResultsGrid.RowCount = 2;
            this.diagResultsGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.diagResultsGrid.Size = new System.Drawing.Size(443, 74);
            this.diagResultsGrid.SizingParent = this;
            this.diagResultsGrid.SmartSizeBox = false;
            this.diagResultsGrid.TabIndex = 0;
            this.diagResultsGrid.ThemesEnabled = true;
            this.diagResultsGrid.UseNewLayoutApproach = false;
            this.diagResultsGrid.UseRightToLeftCompatibleTextBox = true;
            this.diagResultsGrid.VerticalThumbTrack = true;
            this.diagResultsGrid.VMargin = 10;
            this.diagResultsGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.diagResultsGrid.VScrollPixel = true;
            this.diagResultsGrid.WatermarkString = null;
            this.diagResultsGrid.WrapByColumns = false;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // idGrid
            // 
            this.idGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.idGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SetCurrentCell;
            this.idGrid.ColCount = 2;
            this.idGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 274),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 103)});
            this.idGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            GridRangeInfo.Cells(1, 1, 1, 2)});
            this.idGrid.DefaultColWidth = 100;
            this.idGrid.DefaultRowHeight = 23;
            this.idGrid.ForceGridToExactSize = false;
            this.idGrid.ForceVerticalFitToParent = false;
            this.idGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.idGrid.HighlightFrozenLine = false;
            this.idGrid.HMargin = 10;
            this.idGrid.HorizontalThumbTrack = true;
            this.idGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.idGrid.HScrollPixel = true;
            this.idGrid.Location = new System.Drawing.Point(136, 3);
            this.idGrid.MaxRows = -1;
            this.idGrid.Name = "idGrid";
            this.idGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle5.Range = GridRangeInfo.Cell(1, 1);
            gridRangeStyle5.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle5.StyleInfo.Text = "$Instrument Identification";
            gridRangeStyle6.Range = GridRangeInfo.Cell(2, 1);
            gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle6.StyleInfo.Text = "$Serial Number";
            gridRangeStyle7.Range = GridRangeInfo.Cells(2, 2, 3, 2);
            gridRangeStyle7.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle8.Range = GridRangeInfo.Cell(3, 1);
            gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle8.StyleInfo.Text = "$Instrument Firmware Version";
            this.idGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8});
            this.idGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.FixedRowSize;
            this.idGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.idGrid.RowCount = 3;
            this.idGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.idGrid.Size = new System.Drawing.Size(416, 95);
            this.idGrid.SizingParent = this;
            this.idGrid.SmartSizeBox = false;
            this.idGrid.TabIndex = 1;
            this.idGrid.ThemesEnabled = true;
            this.idGrid.UseNewLayoutApproach = false;
            this.idGrid.UseRightToLeftCompatibleTextBox = true;
            this.idGrid.VerticalThumbTrack = true;
            this.idGrid.VMargin = 10;
            this.idGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.idGrid.VScrollPixel = true;
            this.idGrid.WatermarkString = null;
            this.idGrid.WrapByColumns = false;
            // 
            // progressGrid
            // 
            this.progressGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.progressGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SetCurrentCell;
            this.progressGrid.ColCount = 1;
            this.progressGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 832)});
            this.progressGrid.DefaultColWidth = 100;
            this.progressGrid.DefaultRowHeight = 23;
            this.progressGrid.ForceGridToExactSize = false;
            this.progressGrid.ForceVerticalFitToParent = false;
            this.progressGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.progressGrid.HighlightFrozenLine = false;
            this.progressGrid.HMargin = 10;
            this.progressGrid.HorizontalThumbTrack = true;
            this.progressGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.progressGrid.HScrollPixel = true;
            this.progressGrid.Location = new System.Drawing.Point(122, 233);
            this.progressGrid.MaxRows = -1;
            this.progressGrid.Name = "progressGrid";
            this.progressGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle9.Range = GridRangeInfo.Col(1);
            gridRangeStyle9.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle9.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle9.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle9.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle10.Range = GridRangeInfo.Cell(1, 1);
            gridRangeStyle10.StyleInfo.Font.Bold = true;
            gridRangeStyle10.StyleInfo.Font.Size = 10F;
            gridRangeStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle10.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle10.StyleInfo.Text = "$Test Status";
            gridRangeStyle10.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
            this.progressGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle9,
            gridRangeStyle10});
            this.progressGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.FixedRowSize;
            this.progressGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.progressGrid.RowCount = 1;
            this.progressGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 47)});
            this.progressGrid.Size = new System.Drawing.Size(673, 46);
            this.progressGrid.SizingParent = this;
            this.progressGrid.SmartSizeBox = false;
            this.progressGrid.TabIndex = 2;
            this.progressGrid.ThemesEnabled = true;
            this.progressGrid.UseNewLayoutApproach = false;
            this.progressGrid.UseRightToLeftCompatibleTextBox = true;
            this.progressGrid.VerticalThumbTrack = true;
            this.progressGrid.VMargin = 10;
            this.progressGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.progressGrid.VScrollPixel = true;
            this.progressGrid.WatermarkString = null;
            this.progressGrid.WrapByColumns = false;
            // 
            // btnStopTest
            // 
            this.btnStopTest.AutoSize = true;
            this.btnStopTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnStopTest.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.btnStopTest.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnStopTest.Location = new System.Drawing.Point(710, 26);
            this.btnStopTest.Name = "btnStopTest";
            this.btnStopTest.Size = new System.Drawing.Size(135, 29);
            this.btnStopTest.TabIndex = 4;
            this.btnStopTest.Text = "$Stop Test";
            this.btnStopTest.UseVisualStyleBackColor = false;
            this.btnStopTest.Click += new System.EventHandler(this.btnStopTest_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(92, 327);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(688, 20);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 5;
            // 
            // lblPowerCycleRequired
            // 
            this.lblPowerCycleRequired.BackColor = System.Drawing.Color.AliceBlue;
            this.lblPowerCycleRequired.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPowerCycleRequired.ForeColor = System.Drawing.Color.Red;
            this.lblPowerCycleRequired.Location = new System.Drawing.Point(96, 377);
            this.lblPowerCycleRequired.Name = "lblPowerCycleRequired";
            this.lblPowerCycleRequired.Size = new System.Drawing.Size(699, 51);
            this.lblPowerCycleRequired.TabIndex = 6;
            this.lblPowerCycleRequired.Text = "The M7100 must be power-cycled before doing any further testing.";
            // 
            // btn_ViewLogFiles
            // 
            this.btn_ViewLogFiles.AutoSize = true;
            this.btn_ViewLogFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btn_ViewLogFiles.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.btn_ViewLogFiles.ForeColor = System.Drawing.Color.DarkBlue;
            this.btn_ViewLogFiles.Location = new System.Drawing.Point(710, 135);
            this.btn_ViewLogFiles.Name = "btn_ViewLogFiles";
            this.btn_ViewLogFiles.Size = new System.Drawing.Size(135, 29);
            this.btn_ViewLogFiles.TabIndex = 8;
            this.btn_ViewLogFiles.Text = "$Log File Viewer";
            this.btn_ViewLogFiles.UseVisualStyleBackColor = false;
            this.btn_ViewLogFiles.Click += new System.EventHandler(this.btn_ViewLogFiles_Click);
            // 
            // M7DiagnosticsPanelBase
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.btn_ViewLogFiles);
            this.Controls.Add(this.lblPowerCycleRequired);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnStopTest);
            this.Controls.Add(this.progressGrid);
            this.Controls.Add(this.idGrid);
            this.Controls.Add(this.diagResultsGrid);
            this.Name = "M7DiagnosticsPanelBase";
            this.Size = new System.Drawing.Size(936, 470);
            this.VisibleChanged += new System.EventHandler(this.M7DiagnosticsPanel_VisibleChanged);
            this.Controls.SetChildIndex(this.diagResultsGrid, 0);
            this.Controls.SetChildIndex(this.idGrid, 0);
            this.Controls.SetChildIndex(this.progressGrid, 0);
            this.Controls.SetChildIndex(this.btnStopTest, 0);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.lblPowerCycleRequired, 0);
            this.Controls.SetChildIndex(this.btn_ViewLogFiles, 0);
            ((System.ComponentModel.ISupportInitialize)(this.diagResultsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
