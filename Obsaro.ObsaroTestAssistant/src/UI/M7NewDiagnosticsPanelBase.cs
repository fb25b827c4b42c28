/*
 * Runs an M7x00 instrument's diagnostic test sequence from a panel, shows each test's result in a
 * grid and writes a log file for the run. When the panel is activated or a run starts, the test
 * list is filled through the virtual GetM7100DiagnosticInfo, localized, split into a safety-switch
 * section and a no-safety-switch section, and the cables its tests need are ORed into one bitmask.
 * A run checks the instrument, lights and verifies those cables, opens a new log file, asks for
 * the safety switches and then starts backgroundWorker. An overriding DoWork reports
 * M7DiagnosticsResults, which the ProgressChanged handler turns into status lines, progress-bar
 * moves and grid results. RunWorkerCompleted closes the log, clears the cable LEDs and marks the
 * instrument as needing a reboot, while a second BackgroundWorker flashes the safety-switch label
 * during the run.
 */
using log4net;
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using log4net.Core;
using System.Threading;
using Obsaro.DtaInstrument;
using Obsaro.DtaCommon;
using BelreLio;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;


namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Base panel for the M7x00 diagnostics pages; the test list, the worker's DoWork, the literals
    /// and the log-file prefix and title fields are left for an overriding class to fill in.
    /// </summary>
    public class M7NewDiagnosticsPanelBase : DtaInstrumentDiagnosticsPanelBase
    {
        #region Construction

        /// <summary>
        /// Sets up the designer controls, hides the progress bar and the power-cycle label until a
        /// run needs them, and enables progress reports and cancellation on backgroundWorker, which
        /// both the ProgressChanged handler and the Stop button depend on.
        /// </summary>
        public M7NewDiagnosticsPanelBase()
        {
            InitializeComponent();

            Dock = DockStyle.Fill;

            // The designer sets Marquee; Continuous is used until InitializeProgressBar switches
            // to Blocks on the first usable progress report.
            progressBar.Style = ProgressBarStyle.Continuous;
            progressBar.Visible = false;

            btn_ViewLogFiles.Visible = true;

            lblPowerCycleRequired.Visible = false;
            
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Grid styling runs before the literals are written, and both run before base.OnLoad, so
        /// the grids already carry their text when the base class finishes loading.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitializeGrid();
            InitializeLiterals();
            base.OnLoad(e);
        }

        /// <summary>
        /// The base layout runs first so the grids and the panel have their final sizes before
        /// DoLayout places the other controls relative to them.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoLayout();
        }

        /// <summary>
        /// Positions are derived from the grids rather than fixed: the progress bar and the
        /// power-cycle label share the spot just below progressGrid, and only one of them is shown
        /// at a time (the bar while tests run, the label afterwards).
        /// </summary>
        private void DoLayout()
        {
            DoNewLayoutGrid_Label_GridInPanel_Grid(idGrid, lblSafetySwitchStatus, resultsPanel, diagResultsGrid, progressGrid);
            
            progressBar.Top = progressGrid.Bottom;
            progressBar.Left = progressGrid.Left;
            lblPowerCycleRequired.Top = progressBar.Top;
            lblPowerCycleRequired.Left = progressBar.Left;
            btnStopTest.Top = idGrid.Top;
            btnStopTest.Left = idGrid.Right + 20;
            btn_ViewLogFiles.Left = resultsPanel.Right + 20;
            btn_ViewLogFiles.Top = resultsPanel.Top;
        }

        /// <summary>
        /// Rebuilds the test list only when the selected instrument's serial number or firmware
        /// differs from the cached pair, or when no list has been built yet; other instruments are
        /// ignored apart from the base handling.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();

            MInstrument oBaseInstrument = Test.DTAInstrument.SelectedInstrument;

            if (( oBaseInstrument != null) && (oBaseInstrument is M7x00Instrument ))
            {
                M7x00Instrument oM7100Instrument = (M7x00Instrument)oBaseInstrument;
                if ((oM7100Instrument.SerialNumber != m_sM7100SerialNumber) ||
                    (oM7100Instrument.FirmwareRevision != m_sFirmwareRevision) ||
                    (m_oDiagnosticInfoList.Count == 0))
                {
                    // These cached values are what later activations compare against, so storing
                    // them here keeps the list from being rebuilt on every activation.
                    m_sM7100SerialNumber = oBaseInstrument.SerialNumber;
                    m_sFirmwareRevision = oBaseInstrument.FirmwareRevision;

                    CreateDiagnosticTestList();
                }

                SetButtonsState();
            }
        }

        #region Setup the Grid
        /// <summary>
        /// Fills the test list and then derives everything else from it: the status line, the
        /// required-cable bitmask, the LED set to light, and the grid rows. Returns true only when
        /// at least one test was found; RunButton_Clicked aborts the run on false.
        /// </summary>
        private bool CreateDiagnosticTestList()
        {
            GetM7100DiagnosticInfo();
            LocalizeTestNames();

            // An empty list leaves a warning on the status line; a later activation or run retries
            // because the empty list fails the cache check.
            if ( m_oDiagnosticInfoList.Count == 0)
            {
                UpdateStatusLine(LocalizedStrings.SR.Diagnostic_M7DidNotProvideListOfDiagnostics);
            }
            else
            {
                UpdateStatusLine(string.Empty);
            }

            // The bitmask is computed after the list is final, since RequiredCablesInserted and
            // the run's messages compare the connected cables against it.
            m_usRequiredCables = DetermineRequiredCables();
            m_oCableConnectionLEDs = RelayUtil.GetLEDSet(m_usRequiredCables);

            BuildGrid();
            RefreshGrid();
            return (m_oDiagnosticInfoList.Count > 0);
        }

        /// <summary>
        /// Lights the LEDs for the cables the tests expect while holding the instrument lock. On a
        /// NAK it returns false with a readable message and the NAK's error code so the caller can
        /// treat particular codes apart; any other exception propagates after the unlock.
        /// </summary>
        private bool SetupCableConnectionLEDs(M7x00Instrument oInstrument, out string sNAKMessage, out int iNAKCode)
        {
            //
            //  Diagnostic and Performance Verification tests both activate cable LEDs before starting
            //  to indicate to the customer what cables are expected to be connected.
            //
            bool bSucceeded = false;
            sNAKMessage = string.Empty;
            iNAKCode = 0;

            try
            {
                Test.DTAInstrument.LockInstrument();
                oInstrument.InitializeInstrumentCableLEDs(m_oCableConnectionLEDs);
                bSucceeded = true;
            }
            catch (NakException oNex)
            {
                sNAKMessage = string.Format("{0}.\n\n{1}",
                    LocalizedStrings.SR.Diagnostic_UnableToInitializeTestCableLEDs, ProcessNAKException(oNex));
                iNAKCode = oNex.Error;
                s_oLog.Debug(sNAKMessage);
            }
            finally
            {
                // The unlock sits in finally so the instrument is released whether or not
                // InitializeInstrumentCableLEDs threw.
                Test.DTAInstrument.UnlockInstrument();
            }


            return bSucceeded;
        }

        /// <summary>
        /// Builds the user-facing NAK text from the error code and, when the message is a defined
        /// EM4kMsg value, its localized name; an undefined value leaves the name empty.
        /// </summary>
        private string ProcessNAKException(NakException ex)
        {
            EM4kMsg eNAKMsg = EM4kMsg.Success;
            string sMsgName = string.Empty;

            // key information about exception
            eNAKMsg = ex.Msg;

            // try to convert the error number into a literal exception message
            if (Enum.IsDefined(typeof(EM4kMsg), eNAKMsg))
            {
                sMsgName = DtaLib.Localizer.EnumString(typeof(EM4kMsg), eNAKMsg);
            }

            // The code is shown as four upper-case hex digits, e.g. an Error of 255 becomes
            // "0x00FF".
            string sErrorCode = string.Format("0x{0:X4}", ex.Error);
            return string.Format(LocalizedStrings.SR.COMSG_NAK_ERROR_FMT, sErrorCode, sMsgName);
        }

        /// <summary>
        /// Row 0 and column 0 (the grid's own headers) are hidden in all three grids, so visible
        /// rows and columns start at 1, matching the R and C constants.
        /// </summary>
        private void InitializeGrid()
        {
            diagResultsGrid.BeginUpdate();
            diagResultsGrid.HideRows[0] = diagResultsGrid.HideCols[0] = true;
            // Rows 1 through RHDR stay frozen while scrolling; after BuildGrid these are row 1 and
            // the first section's spacer, label and column-header rows.
            diagResultsGrid.Rows.FrozenCount = RHDR;

            // This instructs the grid to update its size (if needed) after it has been set
            // by the parent.
            diagResultsGrid.UseNewLayoutApproach = true;
            diagResultsGrid.ForceGridToExactSize = true;

            diagResultsGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            diagResultsGrid.Dock = DockStyle.Fill;

            diagResultsGrid.EndUpdate(false);

            // Customize instrument identification grid
            idGrid.BeginUpdate();
            idGrid.HideRows[0] = idGrid.HideCols[0] = true;
            idGrid.EndUpdate(false);

            // Customize progress grid
            progressGrid.BeginUpdate();
            progressGrid.HideRows[0] = progressGrid.HideCols[0] = true;
            progressGrid.EndUpdate(false);
        }

        /// <summary>
        /// Writes the static captions into the grids and buttons; virtual so an overriding panel
        /// can supply other text. The diagnostics grid headers written here are overwritten once
        /// BuildGrid lays out the sections.
        /// </summary>
        protected virtual void InitializeLiterals()
        {
            idGrid[RBANR, CLABELS].Text = LocalizedStrings.SR.Diagnostic_InstrumentIdentification;
            idGrid[RSERIALNUM, CLABELS].Text = LocalizedStrings.SR.M7Diagnostics_M7100SerialNumber;
            idGrid[RFIRMWARE_VERSION, CLABELS].Text = LocalizedStrings.SR.M7Diagnostics_M7100FirmwareVersion;

            lblSafetySwitchStatus.Text = string.Empty;

            diagResultsGrid[RHDRSAFETYSWITCH, CLABELS].Text = LocalizedStrings.SR.Diagnostic_SafetySwitchesAndOrTestLeadsRequired;
            diagResultsGrid[RHDR, CTESTNAME].Text = LocalizedStrings.SR.Diagnostic_TestName;
            diagResultsGrid[RHDR, CTIMEESTIMATE].Text = LocalizedStrings.SR.Diagnostic_TimeEstimate;
            diagResultsGrid[RHDR, CRESULTS].Text = LocalizedStrings.SR.Diagnostic_PassFail;

            // The status row gets its base style here so that UpdateStatusLine can later change
            // only its colour and text.
            progressGrid.SetBaseStyle(EGridBaseStyle.Left, GridRangeInfo.Row(RTESTPROGRESS));

            btnStopTest.Text = LocalizedStrings.SR.TestProgress_StopTest;
            btn_ViewLogFiles.Text = LocalizedStrings.SR.M7Diagnostics_ViewLogFiles;

            // Red is reset here and again wherever the label is shown, because the
            // performance-verification banner reuses the same label.
            lblPowerCycleRequired.ForeColor = Color.Red;
        }

        /// <summary>
        /// Forwards to the Run handler with no sender or event data, so both paths go through the
        /// same checks.
        /// </summary>
        public override void F2RunTest()
        {
            RunButton_Clicked(null, null);

        }

        /// <summary>
        /// Starts a diagnostic run after a fixed series of checks; every check that fails clears
        /// DiagnosticsInProgress and refreshes the buttons before returning, so the Run button
        /// comes back. The run itself happens in backgroundWorker, started only as the last step.
        /// </summary>
        protected override void RunButton_Clicked(object oSender, EventArgs e)
        {
            // NAK code treated apart in both cable checks: for it only an instruction goes to the
            // status line and no error box is shown.
            const int iNAKGroundLeadNotDetected = 771;

            // A second click while the worker is still running is ignored rather than starting an
            // overlapping run.
            if (backgroundWorker.IsBusy)
            {
                return;
            }

            // The flag is set before the checks so the buttons are disabled while message boxes
            // are open.
            DiagnosticsInProgress = true;
            SetButtonsState();

            // Another diagnostic panel's run, flagged through MInstrumentPanel, blocks this one.
            if (MInstrumentPanel.InstrumentDiagnosticInProgress)
            {
                MessageBox.Show(this, LocalizedStrings.SR.Diagnostic_AnotherDiagnosticInProgress, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                DiagnosticsInProgress = false;
                SetButtonsState();
                return;
            }

            MInstrument oBaseInstrument = Test.DTAInstrument.SelectedInstrument;

            if ((oBaseInstrument == null) || (oBaseInstrument is M7x00Instrument == false))
            {
                UpdateStatusLine(LocalizedStrings.SR.TestProgress_NoInstrumentConnected);
                MessageBox.Show(LocalizedStrings.SR.TestProgress_NoInstrumentConnected, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);


                DiagnosticsInProgress = false;
                SetButtonsState();
                return;
            }
            M7x00Instrument oM7100Instrument = (M7x00Instrument)oBaseInstrument;

            //
            //  Need to check this every time, because instrument could have changed.
            //
            if ((oM7100Instrument.SerialNumber != m_sM7100SerialNumber) ||
                (oM7100Instrument.FirmwareRevision != m_sFirmwareRevision) ||
                (m_oDiagnosticInfoList.Count == 0))
            {
                // The list is rebuilt when the instrument may have changed; a run with no tests
                // stops here, leaving the warning CreateDiagnosticTestList put on the status line.
                if (CreateDiagnosticTestList() == false)
                {
                    DiagnosticsInProgress = false;
                    SetButtonsState();
                    return;
                }
            }

            string sNAKMessage = string.Empty;
            int iNAKCode = 0;
            string sStatusMessage = string.Empty;

            // The cable LEDs must be lit before RequiredCablesInserted reads the panel so the user
            // can see which cables are expected.
            if (SetupCableConnectionLEDs(oM7100Instrument, out sNAKMessage, out iNAKCode) == false)
            {
                sStatusMessage = string.Empty;

                if (iNAKCode == iNAKGroundLeadNotDetected)
                {
                    sStatusMessage += LocalizedStrings.SR.Diagnostic_InsertGroundCableTryAgain;
                }
                else
                {
                    sStatusMessage =  LocalizedStrings.SR.Diagnostic_UnableToInitializeTestCableLEDs;
                }

                UpdateStatusLine(sStatusMessage, true);
                if (iNAKCode != iNAKGroundLeadNotDetected)
                {
                    MessageBox.Show(sNAKMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                DiagnosticsInProgress = false;
                SetButtonsState();
                return;
            }

            ushort usMissingCables = 0;
            ushort usExtraCables = 0;
            // A false result has two causes: a NAK while reading the cable status (iNAKCode set)
            // or a cable mismatch (iNAKCode still 0), and the two are reported differently below.
            if (RequiredCablesInserted(oM7100Instrument, out usMissingCables, out usExtraCables, out sNAKMessage, out iNAKCode) == false)
            {
                if (iNAKCode != 0)
                {
                    sStatusMessage = string.Empty;

                    if (iNAKCode == iNAKGroundLeadNotDetected)
                    {
                        sStatusMessage += LocalizedStrings.SR.Diagnostic_InsertGroundCableTryAgain;
                    }
                    else
                    {
                        sStatusMessage = LocalizedStrings.SR.Diagnostic_UnableToDetermineIfTestLeadsWereInserted;
                    }

                    UpdateStatusLine(sStatusMessage, true);
                    if (iNAKCode != iNAKGroundLeadNotDetected)
                    {
                        MessageBox.Show(sNAKMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    } 
                }
                else
                {
                    // The mismatch message always names the full required set and then adds a
                    // bullet for missing cables and one for extra cables when either is non-empty.
                    string sRequiredCablesNames = string.Empty;
                    string sMissingCablesNames = string.Empty;

                    sRequiredCablesNames = CreateCableMessage( m_usRequiredCables);
                    sMissingCablesNames = string.Format("{0} {1}.", LocalizedStrings.SR.M7Diagnostics_CannotStartUntilAllLeadsRemovedExceptThese, sRequiredCablesNames);
                    
                    string sInsertTheseCables = CreateCableMessage( usMissingCables);
                    string sRemoveTheseCables = CreateCableMessage( usExtraCables);
                    if (sInsertTheseCables.Length > 0)
                    {
                        sMissingCablesNames += string.Format("\n‣ {0} {1}.", LocalizedStrings.SR.M7Diagnostics_InsertTheseCables, sInsertTheseCables);
                    }
                    if (sRemoveTheseCables.Length > 0)
                    {
                        sMissingCablesNames += string.Format("\n‣ {0} {1}.", LocalizedStrings.SR.M7Diagnostics_RemoveTheseCables, sRemoveTheseCables);
                    }

                    UpdateStatusLine(sMissingCablesNames, true);
                }

                DiagnosticsInProgress = false;
                SetButtonsState();
                return;
            }
            UpdateStatusLine(string.Empty);

            // A null result means the logs folder could not be created; CreateResultsObject has
            // already reported that.
            m_oResults = CreateResultsObject( oM7100Instrument);
            if (m_oResults == null)
            {
                DiagnosticsInProgress = false;
                SetButtonsState();
                return;
            }

            try
            {
                // CreateNew throws when the file already exists, e.g. a second run on the same
                // instrument within the same second produces the same file name; the run then
                // stops with a status message.
                m_oResults.LogFileStream = new FileStream(m_oResults.LogFilePath, FileMode.CreateNew);
            }
            catch
            {
                UpdateStatusLine(string.Format(LocalizedStrings.SR.M7Diagnostics_UnableToCreateLogFile, m_oResults.LogFilePath));
                DiagnosticsInProgress = false;
                SetButtonsState();
                return;
            }

            // The flashing prompt starts before the modal message box so it is visible while the
            // box waits; cancelling the box stops the flasher, whose completion handler then
            // clears the label.
            int iTestsRequiringSafetySwitches = TestsRequiringSafetySwitches();
            if ( iTestsRequiringSafetySwitches > 0)
            {
                Start_FlashTestStatusLabel(LocalizedStrings.SR.Diagnostic_DepressTheSafetySwitches);
                
                //
                //  Display message box to notify user that s/he must depress
                //  the safety switches.
                //
                sStatusMessage = LocalizedStrings.SR.Diagnostic_TheFirstDiagnosticRequiresSafetySwitches;
                // One test gets the singular wording; more than one gets the count, e.g. 3 tests
                // requiring the switches gives the "first 3 diagnostics" text.
                if (iTestsRequiringSafetySwitches > 1)
                {
                    sStatusMessage = string.Format(LocalizedStrings.SR.Diagnostic_TheFirstNDiagnosticsRequireSafetySwitches, iTestsRequiringSafetySwitches);
                }
                sStatusMessage += "\n\n " + LocalizedStrings.SR.Diagnostic_DepressTheSafetySwitchesThenPressOK;
                DialogResult eDlgResult = MessageBox.Show(sStatusMessage, CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (eDlgResult == DialogResult.Cancel)
                {
                    m_oBackgroundSafetySwitchMsgFlasher.CancelAsync();

                    DiagnosticsInProgress = false;
                    SetButtonsState();
                    return;
                }
            }

            UpdateStatusLine(LocalizedStrings.SR.Diagnostic_DiagnosticInProgress(oBaseInstrument.Capabilities.IsM7100 ? LocalizedStrings.SR.TestAdmin_M7100 : LocalizedStrings.SR.TestAdmin_M7200));

            // Results and the grid are cleared only after all checks pass, so a refused run leaves
            // the previous run's results on screen.
            ResetResults();
            RefreshGrid();

            lblPowerCycleRequired.Visible = false;
            // Cleared so that the first TestInProgress report of this run sizes the progress bar
            // again.
            m_oProgressBarInitialized = false;


            // A NAK here is only logged; the run still starts.
            try
            {
                oM7100Instrument.SetInstrumentCablesActiveState(m_oCableConnectionLEDs);
            }
            catch (NakException oNex1)
            {
                string sNAKMsg1 = string.Format("{0}\n\n{1}", "Unable to SetInstrumentCablesActiveState().", ProcessNAKException(oNex1));
                s_oLog.Debug(sNAKMsg1);
            }

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Ensures the logs folder exists and builds the log path; returns null, with the status
        /// line already set, when the folder cannot be created.
        /// </summary>
        private M7DiagnosticsResults CreateResultsObject( M7x00Instrument oM7100Instrument)
        {
            string sLogsFolder = Dta.SessionPreferences.LogsFolder;
            if (Directory.Exists(sLogsFolder) == false)
            {
                try
                {
                    Directory.CreateDirectory(sLogsFolder);
                }
                catch (Exception)
                {
                    UpdateStatusLine(string.Format(LocalizedStrings.SR.M7Diagnostics_UnableToCreateLogFileFolder, sLogsFolder));
                    return null;
                }
            }

            DateTime dtNow = DateTime.Now;
            // The name is the prefix, the serial number (or a localized placeholder when it is
            // empty), then year-month-day and hhmmss from local time, e.g. 09:05:03 gives
            // ".090503.txt" at the end.
            string sLogName = string.Format("{0} [SN={1}] {2:0000}-{3:00}-{4:00}.{5:00}{6:00}{7:00}.txt",
                m_sLogFilenamePrefix,
                (oM7100Instrument.SerialNumber.Length > 0) ? oM7100Instrument.SerialNumber : LocalizedStrings.SR.M7Diagnostics_UnknownInstrumentSerialNumber,
                dtNow.Year, dtNow.Month, dtNow.Day,
                dtNow.Hour, dtNow.Minute, dtNow.Second);

            string sLogPath = Path.Combine(sLogsFolder, sLogName);


            return new M7DiagnosticsResults(sLogPath);
        }
        #endregion

        /// <summary>
        /// Stops the run only when the Stop button is enabled, so the key does nothing outside a
        /// run.
        /// </summary>
        public override void F4Key()
        {
            if (btnStopTest.Enabled == true)
            {
                btnStopTest_Click(null, null);
            }
        }
        /// <summary>
        /// Only requests cancellation on backgroundWorker; the work stops when the DoWork code
        /// observes it, and the panel is reset by RunWorkerCompleted, not here.
        /// </summary>
        protected void btnStopTest_Click(object sender, EventArgs e)
        {
            backgroundWorker.CancelAsync();
            UpdateStatusLine(LocalizedStrings.SR.ThermalDiag_StoppingTest);
        }

        /// <summary>
        /// Returns the shared results object and every test's status to their starting values so
        /// that progress and results from the previous run cannot appear in this one.
        /// </summary>
        private void ResetResults()
        {
            m_oResults.Message = EM4kMsg.Success;
            m_oResults.MsgParameter = string.Empty;
            m_oResults.CurrentTestNumber = 0;
            m_oResults.LastTestNumber = 0;
            m_oResults.SequenceNumber = 0;
            m_oResults.TestResults.Clear();

            m_oResults.TestState = M7DiagnosticsResults.M7DiagnosticTestState.Undefined;

            foreach (M7DiagnosticInfo oInfo in m_oDiagnosticInfoList)
            {
                oInfo.M7DiagTestStatus = M7DiagTestStatus.NotRun;
            }
        }

        /// <summary>
        /// Maps results to tests by position: the n-th result updates the n-th entry of
        /// m_oDiagnosticInfoList, so both must be in the same order. Extra results beyond the list
        /// are dropped.
        /// </summary>
        private void UpdateDiagnosticInfoTestStatus()
        {
            int iIndex = 0;
            foreach (M7DiagnosticsResults.M7TestResults oResult in m_oResults.TestResults)
            {
                if (iIndex >= m_oDiagnosticInfoList.Count)
                {
                    break;
                }

                M7DiagTestStatus eStatus = M7DiagTestStatus.NotRun;
                // Pass takes priority; otherwise a TestStatus of "S" is shown as safety switches
                // not engaged, and anything else is a failure.
                if (oResult.PassFail == true)
                {
                    eStatus = M7DiagTestStatus.Pass;
                }
                else if (oResult.TestStatus == "S")
                {
                    eStatus = M7DiagTestStatus.SafetySwitchesNotEngaged;
                }
                else
                {
                    eStatus = M7DiagTestStatus.Fail;
                }
                m_oDiagnosticInfoList[iIndex].M7DiagTestStatus = eStatus;
                iIndex++;
            }
        }

        /// <summary>
        /// Writes the instrument identity and each test's result text into the cell at that test's
        /// GridRowNum, so BuildGrid must have assigned the rows first. A NotRun status writes an
        /// empty string, which clears the cell.
        /// </summary>
        private void RefreshGrid()
        {
            M7x00Instrument oM7100Instrument = (M7x00Instrument)Test.DTAInstrument.SelectedInstrument;

            string sSerialNumber = string.Empty;
            string sFirmwareRevision = string.Empty;
            if (oM7100Instrument != null)
            {
                sSerialNumber = oM7100Instrument.SerialNumber;
                sFirmwareRevision = oM7100Instrument.FirmwareRevision;
            }
            idGrid[RSERIALNUM, CVALUES].Text = sSerialNumber;
            idGrid[RFIRMWARE_VERSION, CVALUES].Text = sFirmwareRevision;

            foreach (M7DiagnosticInfo oInfo in m_oDiagnosticInfoList)
            {
                string sStatus = string.Empty;
                switch (oInfo.M7DiagTestStatus)
                {
                    case M7DiagTestStatus.Pass:
                        sStatus = LocalizedStrings.SR.M7Diagnostics_Pass;
                        break;
                    case M7DiagTestStatus.SafetySwitchesNotEngaged:
                        sStatus = LocalizedStrings.SR.M7Diagnostics_FailSafetySwitchesNotEngaged;
                        break;
                    case M7DiagTestStatus.Fail:
                        sStatus = LocalizedStrings.SR.M7Diagnostics_Fail;
                        break;
                    default:
                        break;    // not run
                }

                diagResultsGrid[oInfo.GridRowNum, CRESULTS].Text = sStatus;
            }
        }

        /// <summary>
        /// Replaces each test's name with the localized EnumString for its ID when the ID is a
        /// defined EM7100NewDiagnosticTest value. A result that parses as an integer is ignored, so
        /// the existing TestName stays.
        /// </summary>
        protected void LocalizeTestNames()
        {
            foreach (M7DiagnosticInfo oInfo in m_oDiagnosticInfoList)
            {
                if (Enum.IsDefined( typeof( EM7100NewDiagnosticTest), oInfo.ID) == true)
                {
                   string sTestName = DtaLib.Localizer.EnumString(typeof(EM7100NewDiagnosticTest), oInfo.ID);
                   int iTestNameAsIndex = -1;
                   if (Int32.TryParse(sTestName, out iTestNameAsIndex) == false)
                   {
                       oInfo.TestName = sTestName;
                   }
               }
            }

        }
        /// <summary>
        /// Base version only empties the list; an override is expected to refill
        /// m_oDiagnosticInfoList, and CreateDiagnosticTestList calls it first.
        /// </summary>
        protected virtual void GetM7100DiagnosticInfo()
        {
            m_oDiagnosticInfoList.Clear();
        }
        /// <summary>
        /// Empty here; an override supplies the work, reporting M7DiagnosticsResults through
        /// ReportProgress and running on a pool thread, so it must not touch controls directly.
        /// </summary>
        protected virtual void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        /// <summary>
        /// Takes a 1-based test number and returns the in-progress text for that test, or an empty
        /// string when the number is outside the list, e.g. 0 or Count + 1.
        /// </summary>
        private string GetRunningDiagsStatusLine( int iTestNumberInProgress)
        {
            string sStatusMessage = string.Empty;

            int iTestIndex = iTestNumberInProgress - 1;
            if ((iTestIndex >= 0) && (iTestIndex < m_oDiagnosticInfoList.Count))
            {
                sStatusMessage = LocalizedStrings.SR.M7Diagnostics_TestInProgress(m_oDiagnosticInfoList[iTestIndex].TestName);
            }

            return sStatusMessage;
        }
        /// <summary>
        /// Handles each progress report on the UI thread. The user state is either
        /// M7DiagnosticsResults or a MessageSequencer whose Message holds one; any other type fails
        /// the cast.
        /// </summary>
        protected void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressChanged handler runs on the main thread
            if (e.UserState == null)
            {
                return;
            }
            M7DiagnosticsResults oM7DiagResults = null;
            if (e.UserState is MessageSequencer)
            {
                oM7DiagResults = (M7DiagnosticsResults) ((MessageSequencer)e.UserState).Message;
            }
            else
            {
                oM7DiagResults = (M7DiagnosticsResults)e.UserState;
            }

            s_oLog.Debug(string.Format("{0} - TestState:{1}", m_sLogFilenamePrefix, oM7DiagResults.TestState.ToString()));

            switch (oM7DiagResults.TestState)
            {
                case M7DiagnosticsResults.M7DiagnosticTestState.Begin:
                    UpdateStatusLine(LocalizedStrings.SR.M7Diagnostics_StartingTests);
                    break;
                case M7DiagnosticsResults.M7DiagnosticTestState.TestInProgress:
                    // CurrentTestNumber is 0-based, so adding 1 gives the number used for status
                    // text and list lookups.
                    int iTestNumberInProgress = oM7DiagResults.CurrentTestNumber + 1;
                    string sStatusMessage = GetRunningDiagsStatusLine(iTestNumberInProgress);
                    UpdateStatusLine(sStatusMessage);
                    // The first report with a positive LastTestNumber only sets up the bar (range
                    // 0..LastTestNumber, value 0); later reports move it, e.g. with LastTestNumber
                    // 10 a report of test 3 sets the value to 3.
                    if ((m_oProgressBarInitialized) &&
                        (oM7DiagResults.CurrentTestNumber >= progressBar.Minimum) &&
                        (oM7DiagResults.CurrentTestNumber <= progressBar.Maximum))
                    {
                        progressBar.Value = oM7DiagResults.CurrentTestNumber;
                    }
                    else if ( (oM7DiagResults.CurrentTestNumber >= 0) && (oM7DiagResults.LastTestNumber > 0))
                    {
                        // OK to initialize progress bar
                        InitializeProgressBar( 0, oM7DiagResults.LastTestNumber);
                    }

                    // grab the safety switch status from the current test
                    bool bSafetySwitchRequired = false;
                    // When the current test needs no safety switches, the flashing label turns
                    // blue and tells the user the switches may be released; otherwise it keeps
                    // flashing the red instruction.
                    if (iTestNumberInProgress <= m_oDiagnosticInfoList.Count)
                    {
                        M7DiagnosticInfo currentTest = m_oDiagnosticInfoList[iTestNumberInProgress-1];
                        bSafetySwitchRequired = currentTest.SafetySwitchRequired;
                    }

                    // if the test does not need the safety switches, don't flash the lable :this confuses the user
                    if (!bSafetySwitchRequired)
                    {
                        m_oSafetySwitchLabelFlashColor = Color.Blue;
                        lblSafetySwitchStatus.Text = LocalizedStrings.SR.Diagnostic_SafetySwitchesMayBeReleased;
                    }
                    break;
                // Hides the Stop button as soon as the tests report done, before
                // RunWorkerCompleted restores the full button state.
                case M7DiagnosticsResults.M7DiagnosticTestState.Done:
                    UpdateStatusLine(LocalizedStrings.SR.M7Diagnostics_TestsCompleted);
                    progressBar.Visible = false;
                    btnStopTest.Visible = btnStopTest.Enabled = false;
                    break;
                // Results retrieved during a run are applied by position and shown right away.
                case M7DiagnosticsResults.M7DiagnosticTestState.AvailableTestResultsRetrieved:
                    UpdateDiagnosticInfoTestStatus();
                    RefreshGrid();
                    break;
                case M7DiagnosticsResults.M7DiagnosticTestState.LogFileInProgress:
                    UpdateStatusLine(LocalizedStrings.SR.M7Diagnostics_RetrievingLogFile);
                    break;
                case M7DiagnosticsResults.M7DiagnosticTestState.LogFileRetrieved:
                    UpdateStatusLine(LocalizedStrings.SR.M7Diagnostics_LogFileRetrievedAndSaved);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs on the UI thread after the worker ends, however it ended. It reports the outcome,
        /// replaces the progress bar with the power-cycle notice, marks the instrument as requiring
        /// a reboot, closes the log file and clears the cable LEDs.
        /// </summary>
        protected void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //  Stop background task that flashes the safety switch on and off.
            if((m_oBackgroundSafetySwitchMsgFlasher != null) && (m_oBackgroundSafetySwitchMsgFlasher.CancellationPending == false))
            {
                m_oBackgroundSafetySwitchMsgFlasher.CancelAsync();
            }
            
            string sStatusMessage = string.Empty;
            // A completed sequence reports, in order of precedence, an instrument message, normal
            // completion, or how far the user got before stopping, e.g. "3 of 10".
            switch (m_oResults.Status)
            {
                case TEST_STATUS.SEQUENCE_COMPLETE:
                    if (m_oResults.Message != EM4kMsg.Success)
                    {
                        sStatusMessage = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), m_oResults.Message), m_oResults.MsgParameter);
                    }
                    else if (m_oResults.UserStoppedTest == false)
                    {
                        sStatusMessage = LocalizedStrings.SR.Diagnostic_DiagnosticCompleted(LocalizedStrings.SR.TestAdmin_M7100);
                    }
                    else
                    {
                        sStatusMessage = string.Format(LocalizedStrings.SR.M7Diagnostics_DiagnosticsStoppedByUser,
                            m_oResults.CurrentTestNumber, m_oResults.LastTestNumber);
                    }
                    UpdateStatusLine(sStatusMessage);

                    break;
                case TEST_STATUS.SEQUENCE_ERROR:
                case TEST_STATUS.SEQUENCE_TEST_FAILED:
                    sStatusMessage = LocalizedStrings.SR.Diagnostic_DiagnosticFailed(
                        string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), m_oResults.Message), m_oResults.MsgParameter));
                    UpdateStatusLine(sStatusMessage);
                    break;
                // An aborted sequence leaves the status line blank.
                case TEST_STATUS.SEQUENCE_ABORT:
                    UpdateStatusLine(string.Empty);
                    break;
                case TEST_STATUS.SEQUENCE_IN_PROGRESS:
                default:
                    break;
            }

            progressBar.Visible = false;
            m_oProgressBarInitialized = false;
            lblPowerCycleRequired.ForeColor = Color.Red;
            lblPowerCycleRequired.Text = LocalizedStrings.SR.M7Diagnostics_M7100MustBePowerCycled;
            lblPowerCycleRequired.Visible = true;

            M7x00Instrument oM7100Instrument = Test.DTAInstrument.SelectedInstrument as M7x00Instrument;
            if (oM7100Instrument != null)
            {
                // With RebootRequired set, SetButtonsState below leaves the Run button disabled.
                oM7100Instrument.RebootRequired = true;
                oM7100Instrument.RebootMessageDisplayed = true;
            }

            // The stream was opened in RunButton_Clicked before the worker started; it is set to
            // null so the closed stream is not reused.
            m_oResults.LogFileStream.Close();
            m_oResults.LogFileStream.Dispose();
            m_oResults.LogFileStream = null;

            MInstrument oInstrument = Test.DTAInstrument.SelectedInstrument;
            if ((oInstrument != null) && (oInstrument is M7x00Instrument))
            {
                M7x00Instrument oM7100Instrument1 = (M7x00Instrument)oInstrument;

                // A NAK here is logged and ignored so the panel still returns to its idle state.
                try
                {
                    //
                    //  Need tp turn off cable LEDs so that Relays page reflects current instrument state.
                    //
                    oM7100Instrument1.ClearAllInstrumentCableLEDs();
                }
                catch (NakException oNex)
                {
                    string sNAKMsg = string.Format("{0}\n\n{1}", "Unable to ClearAllInstrumentCableLEDs().", ProcessNAKException(oNex));
                    s_oLog.Debug(sNAKMsg);
                }
            }

            DiagnosticsInProgress = false;
            SetButtonsState();
        }

        /// <summary>
        /// Colours and sets the single status cell; the base style is reapplied before the text so
        /// the alignment stays left.
        /// </summary>
        private void UpdateStatusLine(string sMsg, bool bRedText = false)
        {
            progressGrid[RTESTPROGRESS, CTESTNAME].TextColor = bRedText ? Color.Red : Color.DarkBlue;
            progressGrid.SetBaseStyle(EGridBaseStyle.Left, GridRangeInfo.Row(RTESTPROGRESS));
            progressGrid[RTESTPROGRESS, CTESTNAME].Text = sMsg;
        }

        /// <summary>
        /// Switches the bar from Continuous to Blocks and records that the range is set, which is
        /// what the ProgressChanged handler checks before moving the bar.
        /// </summary>
        private void InitializeProgressBar( int iCurrentValue, int iMaximumValue)
        {
            progressBar.Maximum = iMaximumValue;
            progressBar.Minimum = 0;
            progressBar.Value = iCurrentValue;
            progressBar.Visible = true;
            progressBar.Style = ProgressBarStyle.Blocks;

            m_oProgressBarInitialized = true;
        }

        /// <summary>
        /// Picks what the shared label shows whenever visibility changes: the power-cycle notice
        /// when the instrument needs a reboot, a test-count and total-minutes banner on the
        /// performance-verification panel, and nothing otherwise.
        /// </summary>
        protected void M7DiagnosticsPanel_VisibleChanged(object sender, EventArgs e)
        {
            MInstrument oBaseInstrument = Test.DTAInstrument.SelectedInstrument;

            if ((oBaseInstrument == null) || (oBaseInstrument is M7x00Instrument == false))
            {
                return;
            }

            if (((M7x00Instrument)oBaseInstrument).RebootRequired == true)
            {
                lblPowerCycleRequired.ForeColor = Color.Red;
                lblPowerCycleRequired.Text = LocalizedStrings.SR.M7Diagnostics_M7100MustBePowerCycled;
                lblPowerCycleRequired.Visible = true;
            }
            else if (this is M7NewPerformanceVerificationPanel)
            {
                int iTestCount = m_oDiagnosticInfoList.Count;
                // The minutes come from TimeEstimateForAllTestsInMinutes, which truncates, so the
                // banner can be shorter than the sum of the per-test estimates.
                int iTimeEstimateInMinutes = TimeEstimateForAllTestsInMinutes();
                lblPowerCycleRequired.Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.M7Diagnostics_These_N_TestsTake_X_MinutesBanner(iTestCount, iTimeEstimateInMinutes);
                lblPowerCycleRequired.Visible = true;

            }
            else
            {
                lblPowerCycleRequired.Visible = false;
            }
        }

        /// <summary>
        /// Opens the viewer modally on the current results' log path and disposes it once closed.
        /// </summary>
        protected void btn_ViewLogFiles_Click(object sender, EventArgs e)
        {
            M7DiagnosticsLogFileViewerDialog oLogFileViewerDialog = new M7DiagnosticsLogFileViewerDialog(m_sLogFileBrowserTitle, m_oResults.LogFilePath, m_sLogFilenamePrefix);
            oLogFileViewerDialog.ShowDialog(this);
            oLogFileViewerDialog.Dispose();
        }

        /// <summary>
        /// Run is enabled only when no run is in progress, an M7x00 is selected and it needs no
        /// reboot. View Log Files is shown outside a run and Stop only during one.
        /// </summary>
        private void SetButtonsState()
        {
            bool bRunTestVisible = true;
            bool bRunTestEnabled = true;
            bool bStopTestVisible = false;
            bool bRebootRequired = false;

            bool bIsM7 = (Test.DTAInstrument.SelectedInstrument != null) && Test.DTAInstrument.SelectedInstrument.Capabilities.IsM7x00;
            if (bIsM7)
            {
                bRebootRequired = ((M7x00Instrument)Test.DTAInstrument.SelectedInstrument).RebootRequired;
            }
            if ((this.DiagnosticsInProgress == true) || (bRebootRequired == true) || (bIsM7 == false))
            {
                bRunTestEnabled = false;
            }

            bRunTestVisible = !this.DiagnosticsInProgress;
            bStopTestVisible = this.DiagnosticsInProgress;

            btn_ViewLogFiles.Visible = btn_ViewLogFiles.Enabled = bRunTestVisible;
            btnStopTest.Visible = btnStopTest.Enabled = bStopTestVisible;

            SetRunButtonEnabled( bRunTestEnabled);
        }

        /// <summary>
        /// ORs every test's required-cable bits into one mask, e.g. tests needing 0x0003 and 0x0006
        /// give 0x0007; an empty list gives 0.
        /// </summary>
        private ushort DetermineRequiredCables()
        {
            ushort usCable = 0;

            // logically or in the required cables for all active diagnostics
            foreach (M7DiagnosticInfo itemInfo in m_oDiagnosticInfoList)
            {
                usCable |= itemInfo.RequiredCables;
            }

            return usCable;
        }

        /// <summary>
        /// The count is taken over the whole list and drives the singular or plural wording of the
        /// safety-switch prompt.
        /// </summary>
        private int TestsRequiringSafetySwitches()
        {
            int iTestsRequiringSafetySwitches = 0;
            foreach (M7DiagnosticInfo itemInfo in m_oDiagnosticInfoList)
            {
                if (itemInfo.SafetySwitchRequired)
                {
                    iTestsRequiringSafetySwitches++;
                }
            }

            return iTestsRequiringSafetySwitches;
        }

        /// <summary>
        /// Sums the per-test seconds and truncates to whole minutes, e.g. 170 seconds gives 2.
        /// </summary>
        protected int TimeEstimateForAllTestsInMinutes()
        {
            int iTimeEstimateInSeconds = 0;
            foreach (M7DiagnosticInfo itemInfo in m_oDiagnosticInfoList)
            {
                iTimeEstimateInSeconds += itemInfo.TimeEstimateInSeconds;
            }

            return iTimeEstimateInSeconds / 60;
        }

        /// <summary>
        /// Compares the panel's connected-cable bitmask with m_usRequiredCables and returns true
        /// only on an exact match, so extra cables fail the check as well as missing ones. A
        /// simulated instrument always passes; a NAK returns false with iNAKCode set.
        /// </summary>
        private bool RequiredCablesInserted(M7x00Instrument oInstrument, out ushort usMissingCables, out ushort usExtraCables, out string sNAKMessage, out int iNAKCode)
        {
            usMissingCables = 0;
            usExtraCables = 0;
            sNAKMessage = string.Empty;
            iNAKCode = 0;

            if (oInstrument.IsSimulated == true)
            {
                return true;
            }

            ushort usConnectedCables = 0;

            try
            {
                oInstrument.GetPanelCableStatus(out usConnectedCables);
            }
            catch (NakException nak)
            {
                sNAKMessage = string.Format("{0}\n\n{1}", LocalizedStrings.SR.Diagnostic_UnableToDetermineIfTestLeadsWereInserted, ProcessNAKException(nak));
                iNAKCode = nak.Error;
                s_oLog.Debug(sNAKMessage);
                return false;
            }

            // Worked example: required 0b0110 and connected 0b0011 give correct 0b0010, missing
            // (0b0010 ^ 0b0110) = 0b0100, and extra (0b0111 ^ 0b0110) = 0b0001.
            ushort usCorrectCables = (ushort)(m_usRequiredCables & usConnectedCables);

            // & binds tighter than ^, so this is (required & correct) ^ required, which leaves the
            // required bits that are not connected.
            usMissingCables = (ushort)(m_usRequiredCables & usCorrectCables ^ m_usRequiredCables);
            usExtraCables = (ushort)((m_usRequiredCables | usConnectedCables) ^ m_usRequiredCables);
            return (usConnectedCables == m_usRequiredCables);
        }

        /// <summary>
        /// Turns a cable bitmask into a comma-separated list of localized cable names; Strobe_Main
        /// and Strobe_Aux share one "strobe cable" entry, e.g. a set of A, Strobe_Main, Strobe_Aux,
        /// B gives "A, strobe cable, B". An empty mask gives an empty string.
        /// </summary>
        private string CreateCableMessage(ushort usCables)
        {
            string sCableMessage = string.Empty;

            EM7NewLedSet[] aeLedSets = RelayUtil.GetLEDSet(usCables);
            string sAccum = string.Empty;
            bool bHaveStrobeCable = false;
            foreach (EM7NewLedSet eLedSet in aeLedSets)
            {
                string sLEDString = string.Empty;
                if ((eLedSet == EM7NewLedSet.Strobe_Main)||(eLedSet == EM7NewLedSet.Strobe_Aux))
                {
                    // we only need to convey a strobe cable
                    if (!bHaveStrobeCable)
                    {
                        sLEDString = LocalizedStrings.SR.StrobeCable;
                        bHaveStrobeCable = true;
                    }
                }
                else
                {
                    sLEDString = DtaLib.Localizer.EnumString(typeof(EM7NewLedSet), eLedSet);
                }

                // A skipped second strobe entry leaves sLEDString empty, and the length check
                // keeps it from adding an empty item between commas.
                if (sLEDString.Length > 0 && sAccum.Length > 0)
                {
                    sAccum += ", ";
                }
                sAccum += sLEDString;
            }
            sCableMessage = sAccum;

            return sCableMessage;
        }

        /// <summary>
        /// Builds the same cable list as CreateCableMessage, puts it into the remove-test-leads
        /// text and shows it in red on the status line.
        /// </summary>
        private void InformUserOfExtraCables(ushort usExtraCables)
        {
            string sMessage = string.Empty;

            EM7NewLedSet[] aeLedSets = RelayUtil.GetLEDSet(usExtraCables);
            string sAccum = string.Empty;
            bool bHaveStrobeCable = false;
            foreach (EM7NewLedSet eLedSet in aeLedSets)
            {
                string sLEDString = string.Empty;
                if ((eLedSet == EM7NewLedSet.Strobe_Main) || (eLedSet == EM7NewLedSet.Strobe_Aux))
                {
                    // we only need to convey a strobe cable
                    if (!bHaveStrobeCable)
                    {
                        sLEDString = LocalizedStrings.SR.StrobeCable;
                        bHaveStrobeCable = true;
                    }
                }
                else
                {
                    sLEDString = DtaLib.Localizer.EnumString(typeof(EM7NewLedSet), eLedSet);
                }

                if (sLEDString.Length > 0 && sAccum.Length > 0)
                {
                    sAccum += ", ";
                }
                sAccum += sLEDString;
            }
            sMessage = string.Format(LocalizedStrings.SR.Diagnostic_RemoveTestLeads_x_BeforeStartingDiagnostics, sAccum);

            UpdateStatusLine(sMessage, true);
        }
        /// <summary>
        /// Counts the tests in each group and rebuilds the grid below row 1, safety-switch tests
        /// first and then the rest; a group with no tests gets no section.
        /// </summary>
        private void BuildGrid()
        {
            int iConstQuestionRowCount = 0;
            int iMeasureQuestionRowCount = 0;
            foreach (M7DiagnosticInfo oInfo in m_oDiagnosticInfoList)
            {
                if (oInfo.SafetySwitchRequired)
                {
                    iConstQuestionRowCount++;
                }
                else
                {
                    iMeasureQuestionRowCount++;
                }
            }

            // Dropping to one row discards every section from the previous build before the new
            // ones are added.
            diagResultsGrid.RowCount = 1;

            PopulateGrid(true, iConstQuestionRowCount);
            PopulateGrid(false, iMeasureQuestionRowCount);
        }

        /// <summary>
        /// Adds one section: a 5-pixel spacer row, a label row spanning the three columns, a
        /// column-header row, then one row per test in the group. E.g. from RowCount 1 with 2
        /// tests, rows 2 to 6 are added and the tests land on rows 5 and 6; a following group of 3
        /// then uses rows 7 to 12.
        /// </summary>
        private void PopulateGrid(bool bSafetySwitchRequired, int iNumTestRowsNeeded)
        {
            if (iNumTestRowsNeeded == 0)
            {
                return;
            }

            // Let us add some rows and populate them
            int iditionalRows = 3 + iNumTestRowsNeeded;
            // The new section starts on the row just after the current last row.
            int lastRow = diagResultsGrid.RowCount + 1;
            diagResultsGrid.RowCount += iditionalRows;

            // Add a small height row between this set and the previous one. First compute it.
            diagResultsGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Row(lastRow));
            diagResultsGrid.SetRowHeight(lastRow, lastRow, 5);

            // In this position, the row label
            lastRow++;
            diagResultsGrid.CoveredRanges.Add(GridRangeInfo.Cells(lastRow, CTESTNAME, lastRow, CRESULTS));
            diagResultsGrid.SetBaseStyle(EGridBaseStyle.ColumnHeader, GridRangeInfo.Cells(lastRow, CTESTNAME, lastRow, CRESULTS));

            diagResultsGrid[lastRow, CTESTNAME].HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            diagResultsGrid[lastRow, CTESTNAME].Text = bSafetySwitchRequired ?
                LocalizedStrings.SR.Diagnostic_SafetySwitchesAndOrTestLeadsRequired : LocalizedStrings.SR.Diagnostic_NoSafetySwitchesOrTestLeadsRequired;

            // In this row, the header: Test Name, Time Estimate, Results
            lastRow++;
            diagResultsGrid.SetBaseStyle(EGridBaseStyle.RowHeader2, GridRangeInfo.Row(lastRow));
            diagResultsGrid[lastRow, CTESTNAME].Text = LocalizedStrings.SR.Diagnostic_TestName;
            diagResultsGrid[lastRow, CTIMEESTIMATE].Text = LocalizedStrings.SR.Diagnostic_TimeEstimate;
            diagResultsGrid[lastRow, CRESULTS].Text = LocalizedStrings.SR.Diagnostic_PassFail;

            // In the rest of the rows, the answers
            lastRow++;
            foreach (M7DiagnosticInfo oInfo in m_oDiagnosticInfoList)
            {
                if (oInfo.SafetySwitchRequired == bSafetySwitchRequired)
                {
                    diagResultsGrid[lastRow, CTESTNAME].Text = oInfo.TestName;
                    diagResultsGrid[lastRow, CTIMEESTIMATE].Text = FormatTimeEstimate(oInfo.TimeEstimateInSeconds);

                    // The row is stored on the test so RefreshGrid and UpdateGrid can find its
                    // result cell later.
                    oInfo.GridRowNum = lastRow;
                    lastRow++;
                }
            }
            // The section changes the grid's height, so the dependent controls are placed again.
            DoLayout();
        }

        /// <summary>
        /// Formats seconds as minutes:seconds with two-digit seconds, e.g. 125 gives "2:05".
        /// </summary>
        private string FormatTimeEstimate(int iTimeEstimateInSeconds)
        {
            int iMinutes = iTimeEstimateInSeconds / 60;
            int iSeconds = iTimeEstimateInSeconds % 60;

            return string.Format("{0}:{1:00}", iMinutes, iSeconds);
        }

        /// <summary>
        /// Writes result text only for tests that have run; a SafetySwitchesNotEngaged status
        /// writes an empty string here.
        /// </summary>
        private void UpdateGrid()
        {
            foreach (M7DiagnosticInfo oInfo in m_oDiagnosticInfoList)
            {
                if (oInfo.M7DiagTestStatus != M7DiagTestStatus.NotRun)
                {
                    string sResult = string.Empty;
                    if (oInfo.M7DiagTestStatus == M7DiagTestStatus.Pass)
                    {
                        sResult = LocalizedStrings.SR.M7Diagnostics_Pass;
                    }
                    else if (oInfo.M7DiagTestStatus == M7DiagTestStatus.Fail)
                    {
                        sResult = LocalizedStrings.SR.M7Diagnostics_Fail;
                    }

                    diagResultsGrid[oInfo.GridRowNum, CRESULTS].Text = sResult;
                }
            }
        }

        /// <summary>
        /// First and later on/off intervals, in milliseconds, for the safety-switch label flasher.
        /// </summary>
        const int FirstDelay = 1000;
        const int SecondDelay = 500;
        
        //  Used to flash the label (test status) containing instructions telling the user
        //  that s/he must depress all safety switches. This background task spins and sends
        //  a report to update the UI so the label can be flashed at the requested rate.
        void Start_FlashTestStatusLabel( string sMessage)
        {
            // Text and colour are set even when a flasher is already running, so a second call
            // only changes what is shown and does not start another worker.
            m_oSafetySwitchLabelFlashColor = lblSafetySwitchStatus.ForeColor = Color.Red;
            lblSafetySwitchStatus.Text = sMessage;

            if (m_oBackgroundSafetySwitchMsgFlasher != null)
            {
                return;
            }

            m_oBackgroundSafetySwitchMsgFlasher = new BackgroundWorker();
            m_oBackgroundSafetySwitchMsgFlasher.WorkerReportsProgress = true;
            m_oBackgroundSafetySwitchMsgFlasher.WorkerSupportsCancellation = true;
            m_oBackgroundSafetySwitchMsgFlasher.ProgressChanged += new ProgressChangedEventHandler(FlashTestStatusLabel_ProgressChanged);
            m_oBackgroundSafetySwitchMsgFlasher.RunWorkerCompleted += new RunWorkerCompletedEventHandler(FlashTestStatusLabel_Completed);
            m_oBackgroundSafetySwitchMsgFlasher.DoWork += new DoWorkEventHandler(FlashTestStatusLabel_DoWork);
            m_oBackgroundSafetySwitchMsgFlasher.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a pool thread and only reports alternating 1 and 0 values; the first interval
        /// lasts FirstDelay and every later one SecondDelay. Cancellation is checked once per
        /// interval, so stopping can take up to one interval.
        /// </summary>
        void FlashTestStatusLabel_DoWork(object sender, DoWorkEventArgs e)
        {
            bool bFlashOn = true;
            int iDelay = FirstDelay;

            while (!m_oBackgroundSafetySwitchMsgFlasher.CancellationPending)
            {
                try
                {
                    m_oBackgroundSafetySwitchMsgFlasher.ReportProgress(bFlashOn ? 1 : 0);
                    Thread.Sleep(iDelay);
                    if (iDelay == FirstDelay)
                    {
                        iDelay = SecondDelay;
                    }

                    bFlashOn = !bFlashOn;
                }
                catch { }
            }
        }

        /// <summary>
        /// Reports arriving after cancellation is requested are dropped so the label is not redrawn
        /// once stopping has begun.
        /// </summary>
        void FlashTestStatusLabel_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressChanged handler runs on the main thread
            if (m_oBackgroundSafetySwitchMsgFlasher.CancellationPending)
            {
                return;
            }

            // A value of 1 shows the current flash colour and 0 paints the text in the panel's
            // background colour, which makes it vanish.
            lblSafetySwitchStatus.ForeColor = (e.ProgressPercentage == 1) ? m_oSafetySwitchLabelFlashColor : Color.FromArgb(227, 235, 242);  // this is the panels' bkg color
        }

        /// <summary>
        /// Clearing the field lets the next Start_FlashTestStatusLabel create a new worker.
        /// </summary>
        void FlashTestStatusLabel_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            lblSafetySwitchStatus.Text = string.Empty;
            m_oBackgroundSafetySwitchMsgFlasher = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle16 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle17 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle18 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.diagResultsGrid = new Obsaro.UI.Grid.BoundGrid();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.idGrid = new Obsaro.UI.Grid.BoundGrid();
            this.progressGrid = new Obsaro.UI.Grid.BoundGrid();
            this.btnStopTest = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblPowerCycleRequired = new System.Windows.Forms.Label();
            this.btn_ViewLogFiles = new System.Windows.Forms.Button();
            this.resultsPanel = new System.Windows.Forms.Panel();
            this.lblSafetySwitchStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.diagResultsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressGrid)).BeginInit();
            this.resultsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // diagResultsGrid
            // 
            this.diagResultsGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.diagResultsGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.Default;
            this.diagResultsGrid.ColCount = 3;
            this.diagResultsGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 282),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 231)});
            this.diagResultsGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 3, 3)});
            this.diagResultsGrid.DefaultColWidth = 100;
            this.diagResultsGrid.DefaultRowHeight = 23;
            this.diagResultsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagResultsGrid.ForceGridToExactSize = true;
            this.diagResultsGrid.ForceVerticalFitToParent = false;
            this.diagResultsGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.diagResultsGrid.HighlightFrozenLine = false;
            this.diagResultsGrid.HMargin = 10;
            this.diagResultsGrid.HorizontalThumbTrack = true;
            this.diagResultsGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.diagResultsGrid.HScrollPixel = true;
            this.diagResultsGrid.Location = new System.Drawing.Point(0, 0);
            this.diagResultsGrid.MaxRows = -1;
            this.diagResultsGrid.Name = "diagResultsGrid";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle6.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle6.StyleInfo.Text = "$M7100 Diagnostics";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            gridRangeStyle7.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle8.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle8.StyleInfo.Text = "$Safety Switches Required";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 3, 3);
            gridRangeStyle9.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(4);
            gridRangeStyle10.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle11.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle11.StyleInfo.Text = "$Test Name";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.StyleInfo.Text = "$Time Estimate";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.Text = "$Results";
            this.diagResultsGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8,
            gridRangeStyle9,
            gridRangeStyle10,
            gridRangeStyle11,
            gridRangeStyle12,
            gridRangeStyle13});
            this.diagResultsGrid.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IncreaseRowHeight | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSiblingsSameSize) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AutoFitRow) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeCellsAlign)));
            this.diagResultsGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.diagResultsGrid.RowCount = 4;
            this.diagResultsGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 5)});
            this.diagResultsGrid.Size = new System.Drawing.Size(557, 339);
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
            this.idGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.idGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.Default;
            this.idGrid.ColCount = 2;
            this.idGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 274),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 103)});
            this.idGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 2)});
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
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle14.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle14.StyleInfo.Text = "$Instrument Identification";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle15.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle15.StyleInfo.Text = "$Serial Number";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2);
            gridRangeStyle16.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle17.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle17.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle17.StyleInfo.Text = "$Instrument Firmware Version";
            this.idGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle14,
            gridRangeStyle15,
            gridRangeStyle16,
            gridRangeStyle17});
            this.idGrid.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IncreaseRowHeight | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSiblingsSameSize) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AutoFitRow) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeCellsAlign)));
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
            this.progressGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.progressGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.Default;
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
            this.progressGrid.Location = new System.Drawing.Point(122, 345);
            this.progressGrid.MaxRows = -1;
            this.progressGrid.Name = "progressGrid";
            this.progressGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle18.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle18.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle18.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle18.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle19.StyleInfo.Font.Bold = true;
            gridRangeStyle19.StyleInfo.Font.Size = 10F;
            gridRangeStyle19.StyleInfo.HorizontalAlignment = default(Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment);
            gridRangeStyle19.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle19.StyleInfo.Text = "$Test Status";
            gridRangeStyle19.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
            this.progressGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle18,
            gridRangeStyle19});
            this.progressGrid.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IncreaseRowHeight | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSiblingsSameSize) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AutoFitRow) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeCellsAlign)));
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
            this.btnStopTest.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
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
            this.progressBar.Location = new System.Drawing.Point(92, 439);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(688, 20);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 5;
            // 
            // lblPowerCycleRequired
            // 
            this.lblPowerCycleRequired.BackColor = System.Drawing.Color.AliceBlue;
            this.lblPowerCycleRequired.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPowerCycleRequired.ForeColor = System.Drawing.Color.Red;
            this.lblPowerCycleRequired.Location = new System.Drawing.Point(57, 486);
            this.lblPowerCycleRequired.Name = "lblPowerCycleRequired";
            this.lblPowerCycleRequired.Size = new System.Drawing.Size(738, 102);
            this.lblPowerCycleRequired.TabIndex = 6;
            this.lblPowerCycleRequired.Text = "The M7100 must be power-cycled before doing any further testing.";
            // 
            // btn_ViewLogFiles
            // 
            this.btn_ViewLogFiles.AutoSize = true;
            this.btn_ViewLogFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btn_ViewLogFiles.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btn_ViewLogFiles.ForeColor = System.Drawing.Color.DarkBlue;
            this.btn_ViewLogFiles.Location = new System.Drawing.Point(710, 135);
            this.btn_ViewLogFiles.Name = "btn_ViewLogFiles";
            this.btn_ViewLogFiles.Size = new System.Drawing.Size(135, 29);
            this.btn_ViewLogFiles.TabIndex = 8;
            this.btn_ViewLogFiles.Text = "$Log File Viewer";
            this.btn_ViewLogFiles.UseVisualStyleBackColor = false;
            this.btn_ViewLogFiles.Click += new System.EventHandler(this.btn_ViewLogFiles_Click);
            // 
            // resultsPanel
            // 
            this.resultsPanel.Controls.Add(this.diagResultsGrid);
            this.resultsPanel.Location = new System.Drawing.Point(136, 120);
            this.resultsPanel.Name = "resultsPanel";
            this.resultsPanel.Size = new System.Drawing.Size(557, 339);
            this.resultsPanel.TabIndex = 9;
            // 
            // lblSafetySwitchStatus
            // 
            this.lblSafetySwitchStatus.BackColor = System.Drawing.Color.AliceBlue;
            this.lblSafetySwitchStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSafetySwitchStatus.ForeColor = System.Drawing.Color.Red;
            this.lblSafetySwitchStatus.Location = new System.Drawing.Point(55, 93);
            this.lblSafetySwitchStatus.Name = "lblSafetySwitchStatus";
            this.lblSafetySwitchStatus.Size = new System.Drawing.Size(699, 24);
            this.lblSafetySwitchStatus.TabIndex = 10;
            this.lblSafetySwitchStatus.Text = "$Depress the safety switches.";
            // 
            // M7NewDiagnosticsPanelBase
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.lblSafetySwitchStatus);
            this.Controls.Add(this.resultsPanel);
            this.Controls.Add(this.btn_ViewLogFiles);
            this.Controls.Add(this.lblPowerCycleRequired);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnStopTest);
            this.Controls.Add(this.progressGrid);
            this.Controls.Add(this.idGrid);
            this.Name = "M7NewDiagnosticsPanelBase";
            this.Size = new System.Drawing.Size(975, 609);
            this.VisibleChanged += new System.EventHandler(this.M7DiagnosticsPanel_VisibleChanged);
            this.Controls.SetChildIndex(this.idGrid, 0);
            this.Controls.SetChildIndex(this.progressGrid, 0);
            this.Controls.SetChildIndex(this.btnStopTest, 0);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.lblPowerCycleRequired, 0);
            this.Controls.SetChildIndex(this.btn_ViewLogFiles, 0);
            this.Controls.SetChildIndex(this.resultsPanel, 0);
            this.Controls.SetChildIndex(this.lblSafetySwitchStatus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.diagResultsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressGrid)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion

        #region private definitions

        /// <summary>
        /// Row indices in idGrid; visible rows start at 1 because row 0 is hidden.
        /// </summary>
        protected const int RBANR = 1;
        protected const int RSERIALNUM = 2;
        protected const int RFIRMWARE_VERSION = 3;

        protected const int CLABELS = 1;
        protected const int CVALUES = 2;

        /// <summary>
        /// Row indices in diagResultsGrid; RHDR also sets how many rows are frozen.
        /// </summary>
        protected const int RFIRSTHIDDENROW = 2;
        protected const int RHDRSAFETYSWITCH = 3;
        protected const int RHDR = 4;
        protected const int RFIRSTDATA = 5;

        /// <summary>
        /// Column indices shared by diagResultsGrid and progressGrid.
        /// </summary>
        protected const int CTESTNAME = 1;
        protected const int CTIMEESTIMATE = 2;
        protected const int CRESULTS = 3;

        protected const int RTESTPROGRESS = 1;

        /// <summary>
        /// Matches the three rows PopulateGrid adds ahead of each section's test rows: spacer,
        /// label and column header.
        /// </summary>
        protected const int NumSectionHeaderRows = 3;

        static protected readonly ILog s_oLog = LogManager.GetLogger(typeof(M7NewDiagnosticsPanelBase));

        protected Obsaro.UI.Grid.BoundGrid diagResultsGrid;
        protected BackgroundWorker backgroundWorker;
        protected Obsaro.UI.Grid.BoundGrid idGrid;
        protected Obsaro.UI.Grid.BoundGrid progressGrid;
        protected Button btnStopTest;
        protected ProgressBar progressBar;
        protected Label lblPowerCycleRequired;

        /// <summary>
        /// Set by InitializeProgressBar and cleared at the start and end of each run; until it is
        /// set, progress reports size the bar instead of moving it.
        /// </summary>
        bool m_oProgressBarInitialized;
        bool m_bDiagnosticsInProgress;
        /// <summary>
        /// Bitmask of cables the current test list needs, from DetermineRequiredCables;
        /// RequiredCablesInserted compares the panel's bitmask against it.
        /// </summary>
        ushort m_usRequiredCables;
        EM7NewLedSet[] m_oCableConnectionLEDs;
        protected M7NewDiagnosticType m_eDiagnosticType;
        protected Button btn_ViewLogFiles;
        /// <summary>
        /// Shared with the worker during a run; replaced by CreateResultsObject for every run, and
        /// holds the log path the viewer opens.
        /// </summary>
        protected M7DiagnosticsResults m_oResults = new M7DiagnosticsResults();
        protected string m_sLogFilenamePrefix = string.Empty;
        protected string m_sLogFileBrowserTitle = string.Empty;
        /// <summary>
        /// Order matters: positions map to 1-based test numbers in progress reports and to result
        /// positions in UpdateDiagnosticInfoTestStatus.
        /// </summary>
        protected List<M7DiagnosticInfo> m_oDiagnosticInfoList = new List<M7DiagnosticInfo>();
        /// <summary>
        /// Serial number and firmware of the instrument the current list was built for; compared on
        /// activation and on each run.
        /// </summary>
        protected string m_sM7100SerialNumber = string.Empty;
        protected string m_sFirmwareRevision = string.Empty;
        /// <summary>
        /// Non-null while a flasher worker exists; FlashTestStatusLabel_Completed sets it back to
        /// null.
        /// </summary>
        protected BackgroundWorker m_oBackgroundSafetySwitchMsgFlasher = null;
        protected Color m_oSafetySwitchLabelFlashColor = Color.Red;
        private IContainer components;
        private Panel resultsPanel;
        protected Label lblSafetySwitchStatus;
        public enum M7NewDiagnosticType { Undefined, Diagnostics, PerformanceVerification };

        /// <summary>
        /// IDs of the M7100 diagnostic and performance verification tests, as M7DiagnosticInfo
        /// takes them; the simulated instrument's test lists use them.
        /// </summary>
        protected static class M7DiagnosticID
        {
            public const int LVSOutput = 1;
            public const int All_OK = 2;
            public const int InternalEth = 3;
            public const int SDCardMatch = 4;
            public const int MeasureBoardVoltage = 5;
            public const int LineDock = 6;
            public const int CableConnect = 7;
            public const int GroundCont = 8;
            public const int I2CScan = 9;
            public const int PFCStatus = 10;
            public const int RefModVal = 11;
            public const int MeasModVal = 12;
            public const int SrcModVal = 13;
        }

        #endregion

        #region public interface
        public override ERequiredInstrument RequiredInstrument
        {
            get
            {
                return ERequiredInstrument.M7100_Only;
            }
        }

        /// <summary>
        /// Set at the start of a run and cleared on every early exit and in RunWorkerCompleted;
        /// SetButtonsState reads it to choose which buttons to show.
        /// </summary>
        public bool DiagnosticsInProgress
        {
            get
            {
                return m_bDiagnosticsInProgress;
            }
            set
            {
                m_bDiagnosticsInProgress = value;
            }
        }
        #endregion


    }
}
