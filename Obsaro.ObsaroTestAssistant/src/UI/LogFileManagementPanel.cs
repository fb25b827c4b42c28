/*
 * Gathers local log files and, when a network-connected instrument is selected, the instrument's
 * own log archive into an outgoing folder, lists that folder in a grid for deleting, and uploads
 * selected files through an external command-line tool. Getting logs runs on a BackgroundWorker:
 * the instrument step (verify, poll, download over HTTP) runs first when chosen, its completion
 * handler starts the local zip step, and whichever step finishes last refreshes the grid and
 * re-enables the controls. Sending runs the tool twice in sequence, first a connection check and
 * then, if its output shows a login, the upload of the quoted file paths. Both runs write into one
 * shared output buffer that processCompletedOrCanceled and SendLogFilesCompleted parse, and a
 * successful upload renames each reported file with a trailing "~" so the grid shows it as sent.
 * m_oGetLogsWorker doubles as the busy flag that keeps the panel from losing focus or reloading
 * during a harvest.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Web;
using System.Net;
using System.IO.Compression;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Tools;

using log4net;

using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaInstrument;
using Obsaro.Util;
using Obsaro.Preferences;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Collects application and instrument logs into the outgoing folder as named archives, lists
    /// them for purging, and uploads the selected ones through an external tool whose console
    /// output drives progress and marks files as sent.
    /// </summary>
    public class LogFileManagementPanel : DtaLeafPanelBase
    {
        /// <summary>
        /// Besides diagnostic output, GetDTALogPath walks this logger's repository to find the
        /// folder of the first file appender, which becomes the root for all harvested and outgoing
        /// files.
        /// </summary>
        static readonly ILog s_oLog = LogManager.GetLogger(typeof(LogFileManagementPanel));

        #region Member Variables
        /// <summary>
        /// Appended to a file's name after the upload tool reports it done; because the grid is
        /// rebuilt from a directory listing, this suffix is the only record of sent state.
        /// </summary>
        static string LOGFILE_ARCHIVE_FLAG = "~";
        /// <summary>
        /// Subfolder of GetDTALogPath that HarvestDtaLogs and M7100DownloadFile write into,
        /// RefreshOutgoingFiles lists, and ProcessSuccessfulSendLogs renames in; all four combine
        /// it with the same root, so changing it moves every step together.
        /// </summary>
        static string OUTGOING_FOLDER = "outgoing";
        /// <summary>
        /// Folder name under the user profile that GetDTALogPath falls back to when no log4net file
        /// appender can be found.
        /// </summary>
        static string DOBLELOGS_FOLDER = "ObsaroLogs";

        /// <summary>
        /// Wildcard passed to GetFiles on the log folder; it only narrows the listing, and
        /// IncludeThisDtaLogFile decides which matches are actually archived.
        /// </summary>
        static string DTALOG_FILTER = "Dta*.*";
        /// <summary>
        /// Prefix of rollover copies of the main log; the rest of the name must parse as an
        /// integer, e.g. "Dta.log.12" qualifies.
        /// </summary>
        static string DTA_ROLLOVERFILEFILTER = "Dta.log.";
        /// <summary>
        /// Prefixes matched with StartsWith in the personal logs folder, so their case must match
        /// exactly, unlike the fixed names below.
        /// </summary>
        static string DTA_M7DIAGNOSTIC_FILEPREFIX = "M7100 Diagnostics [SN=";
        static string DTA_M7PERFORMANCEVERIFICATION_FILEPREFIX = "M7100 Performance Verification [SN=";
        /// <summary>
        /// Fixed names taken from the personal logs folder, compared without regard to case by
        /// IsSpecialM4100LogFile.
        /// </summary>
        static string[] M4100_SPECIALLOGFILES = new string[] { "CALVER.LOG", "CURRCALV.LOG", "CURRFCAL.LOG", "FIELDCAL.LOG" };
        /// <summary>
        /// Exact base log names compared without regard to case; rollover copies of the first one
        /// are matched separately by prefix.
        /// </summary>
        static string[] DtaLogFilenames = new string[] {
            "Dta.log",
            "Dta.relays.log",
            "Dta_NAK.log"
        };

        /// <summary>
        /// Replaced on every tool run by ExecuteSendLogFileAsync; the event handlers read the
        /// sender's Arguments to tell the connection check from the upload.
        /// </summary>
        private ProcessCaller processCaller;

        /// <summary>
        /// Non-null while a harvest step runs: OnActivated, Validating and OnDeactivating read it
        /// as the busy flag, and HarvestDtaLogs and HarvestM7100Logs report progress through it, so
        /// it must be set before those run.
        /// </summary>
        private BackgroundWorker m_oGetLogsWorker = null; //Since the DTA app is single instance not using static members for now
        private IContainer components;
        private GroupBox grpGetLogFiles;
        private GroupBox grpSendLogFiles;
        private Button btnGetLogFiles;
        private Label lblCompanyName;
        private TextBox txtCompanyName;
        private Button btnSendLogFiles;
        /// <summary>
        /// Switches between a waiting gradient for the instrument step and a kilobyte-scaled
        /// gradient for the local zip step.
        /// </summary>
        private ProgressBarAdv progbarGetLogFiles;

        private Button btnCancel;
        /// <summary>
        /// Waiting gradient during the connection check, then a 0 to 100 percentage bar during the
        /// upload.
        /// </summary>
        private ProgressBarAdv progbarSendLogFiles;
        private GroupBox grpConnectedInstrument;
        private RadioButton rbM7100Recent;
        private RadioButton rbM7100All;
        private Label lblGetFileStatus;
        private Button btnPurge;
        private Label lblSendFileStatus;
        private RadioButton rbM7100None;
        private DataGridView dgvSendLogFiles;
        private GroupBox grpDTALogs;
        private RadioButton rbDTANone;
        private RadioButton rbDTARecent;
        private RadioButton rbDTAAll;
        private RadioButton rbM7100Nak;
        /// <summary>
        /// Holds the external tool's combined output for the current run. It is parsed both for the
        /// login check and for the per-file results.
        /// </summary>
        private StringBuilder m_sbM7100SendLogOutput = new StringBuilder();
        #endregion

        /// <summary>
        /// Grid row for one file in the outgoing folder. Its public property names become the grid
        /// column names used in InitializePanel.
        /// </summary>
        public class UploadFileInfo
        {
            #region Member Variables
            /// <summary>
            /// Protected, so the grid does not turn it into a column; the public properties below
            /// read through it.
            /// </summary>
            protected FileInfo FileInfo { get; set; }
            #endregion

            #region Public Properties
            public string Filename { get { return DisplayFilename(); } }
            /// <summary>
            /// Raw size in bytes; PredictWorkingTime_SendLogs sums this value.
            /// </summary>
            public  long Length { get { return FileInfo.Length; }}
            public string DirectoryName { get { return FileInfo.DirectoryName; }}
            public DateTime CreateTime { get { return FileInfo.CreationTime; }}
            /// <summary>
            /// A name ending in "~" marks a file already sent. DisplayFilename removes every "~",
            /// e.g. "a.zip~" shows as "a.zip".
            /// </summary>
            public bool Sent { get { return (FileInfo.Name.EndsWith(LOGFILE_ARCHIVE_FLAG)); } }
            /// <summary>
            /// The file's real path, including any "~" suffix; purge deletes it and the upload
            /// passes it to the tool.
            /// </summary>
            public string FullName { get { return FileInfo.FullName; } }
            #endregion

            #region Constructors
            public UploadFileInfo(FileInfo fi)
            {
                this.FileInfo = fi;
            }
            #endregion

            #region Private Methods
            protected string DisplayFilename()
            {
                return FileInfo.Name.Replace(LOGFILE_ARCHIVE_FLAG, "");
            }
            #endregion
        }

        /// <summary>
        /// Carried as ReportProgress UserState. Type selects which status label and bar receive it.
        /// </summary>
        public class ProgressEvent
        {
            /// <summary>
            /// Failed on a GetLog event also raises a message box in BGWorker_ProgressChanged;
            /// Success serves as the return value of CheckSendLogForErrors.
            /// </summary>
            public enum EStatus
            {
                Failed,
                Success,
                InProgress
            }
            /// <summary>
            /// Selects which status label and progress bar BGWorker_ProgressChanged updates.
            /// </summary>
            public enum EventType
            {
                GetLog,
                SendLog
            }

            public string Message { get; set; }
            public EventType Type { get; set; }
            public EStatus Status { get; set; }

            /// <summary>
            /// Leaves every property at its default: Type is GetLog and Status is Failed, because
            /// those are the first members of their enums, and Message is null.
            /// </summary>
            protected ProgressEvent()
            {
            }

            /// <summary>
            /// Marks the event as InProgress, the status used for ordinary status-text updates.
            /// </summary>
            public ProgressEvent(EventType eType, string sMessage)
                : this(eType, EStatus.InProgress, sMessage)
            {
            }

            public ProgressEvent(EventType eType, EStatus eStatus, string sMessage)
            {
                this.Type = eType;
                this.Status = eStatus;
                this.Message = sMessage;
            }
        }

        /// <summary>
        /// Chooses which control group DisableControls and EnableControls touch; All also covers
        /// the company field.
        /// </summary>
        private enum EControlType
        {
            All,
            GetLog,
            SendLog
        }

        public LogFileManagementPanel()
            : base()
        {
            // Order matters: the controls must exist before InitializeLabels sets their text, and
            // InitializePanel binds the grid and then calls EnableControls, which reads the radio
            // buttons and the selection.
            InitializeComponent();
            InitializeLabels();
            InitializePanel();
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with localized strings; both radio groups
        /// reuse the same None, Recent and All texts.
        /// </summary>
        private void InitializeLabels()
        {
            grpGetLogFiles.Text = SR.LoggingPanel_GetLogFiles;
            grpConnectedInstrument.Text = SR.LoggingPanel_InstrumentNotConnected;
            rbM7100None.Text = SR.LoggingPanel_LogType_None;
            rbM7100Recent.Text = SR.LoggingPanel_LogType_Recent;
            rbM7100Nak.Text = SR.LoggingPanel_LogType_Nak;
            rbM7100All.Text = SR.LoggingPanel_LogType_All;
            grpDTALogs.Text = SR.LoggingPanel_SFRAFiles;
            rbDTANone.Text = SR.LoggingPanel_LogType_None;
            rbDTARecent.Text = SR.LoggingPanel_LogType_Recent;
            rbDTAAll.Text = SR.LoggingPanel_LogType_All;
            btnGetLogFiles.Text = SR.LoggingPanel_BtnGetLogs;
            grpSendLogFiles.Text = SR.LoggingPanel_SendLogFiles;
            lblCompanyName.Text = SR.LoggingPanel_Company;
            btnPurge.Text = SR.LoggingPanel_BtnPurgeLogs;
            btnSendLogFiles.Text = SR.LoggingPanel_BtnSendLogs;
            btnCancel.Text = SR.LoggingPanel_BtnCancel;

            // The designer placeholders are cleared so no status shows until a run reports one.
            lblGetFileStatus.Text = string.Empty;
            lblSendFileStatus.Text = string.Empty;
        }

        private void InitializePanel()
        {
            grpConnectedInstrument.Visible = false;
            // Every radio button in both groups shares one handler, which only recomputes the Get
            // button.
            rbM7100None.CheckedChanged += new System.EventHandler(rb_CheckedChanged);
            rbM7100Recent.CheckedChanged += new EventHandler(rb_CheckedChanged);
            rbM7100Nak.CheckedChanged += new EventHandler(rb_CheckedChanged);
            rbM7100All.CheckedChanged += new EventHandler(rb_CheckedChanged);
            rbDTANone.CheckedChanged += new System.EventHandler(rb_CheckedChanged);
            rbDTARecent.CheckedChanged += new EventHandler(rb_CheckedChanged);
            rbDTAAll.CheckedChanged += new EventHandler(rb_CheckedChanged);
            // Recolouring follows every change of Enabled, so code that enables or disables a
            // button gets the right colour without calling SetButtonStyle itself.
            btnGetLogFiles.EnabledChanged += new EventHandler(btn_EnabledChanged);
            btnPurge.EnabledChanged += new EventHandler(btn_EnabledChanged);
            btnSendLogFiles.EnabledChanged += new EventHandler(btn_EnabledChanged);
            Validating += new CancelEventHandler(LogFileManagementPanel_Validating);
            btnGetLogFiles.Click += new EventHandler(btnGetLogFiles_Click);
            btnPurge.Click += new EventHandler(btnPurge_Click);
            // The Purge and Send buttons follow the selection through this handler.
            dgvSendLogFiles.SelectionChanged += new EventHandler(dgvSendLogFiles_SelectedIndexChanged);
            btnSendLogFiles.Click += new EventHandler(btnSendLogFiles_Click);

            // Binding an empty list first makes the grid generate columns from UploadFileInfo's
            // public properties. The column setup below indexes them by property name.
            dgvSendLogFiles.DataSource = new List<UploadFileInfo>();
            // Send starts disabled; the selection handler and EnableControls turn it on once
            // suitable rows are selected.
            btnSendLogFiles.Enabled = false;

            // Initialize controls
            progbarGetLogFiles.Visible = false;
            // The bars stay hidden until a Get or Send click shows them, and the completion paths
            // hide them again.
            progbarSendLogFiles.Visible = false;
            btnCancel.Visible = false;

            // FullName is bound so rows can reach the file on disk, but it is hidden from view.
            foreach (string sColName in new string[] { "FullName" } )
            {
                // The column indexer returns null for an unknown name, so a renamed property does
                // not throw here; the lines below index directly and would throw on a null column.
                DataGridViewColumn oCol = dgvSendLogFiles.Columns[sColName];
                if (oCol != null) oCol.Visible = false;
            }

            // Filename takes the spare width; the other sized columns fit their visible cells, and
            // DirectoryName keeps the grid's default.
            dgvSendLogFiles.Columns["Filename"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvSendLogFiles.Columns["Length"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dgvSendLogFiles.Columns["CreateTime"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dgvSendLogFiles.Columns["Sent"].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dgvSendLogFiles.Columns["Filename"].HeaderText = SR.LoggingPanel_GridHeader_Filename;
            dgvSendLogFiles.Columns["Length"].HeaderText = SR.LoggingPanel_GridHeader_Length;
            dgvSendLogFiles.Columns["DirectoryName"].HeaderText = SR.LoggingPanel_GridHeader_Directory;
            dgvSendLogFiles.Columns["CreateTime"].HeaderText = SR.LoggingPanel_GridHeader_CreateTime;
            dgvSendLogFiles.Columns["Sent"].HeaderText = SR.LoggingPanel_GridHeader_Sent;

            // At construction nothing is selected, so Purge and Send come out disabled and Get
            // depends on the radio defaults and the instrument.
            EnableControls();
        }

        /// <summary>
        /// All also locks the company field. GetLog and SendLog lock only their own group.
        /// </summary>
        private void DisableControls(EControlType eType = EControlType.All)
        {
            if (eType == EControlType.All)
            {
                // Only All locks the company field; HarvestDtaLogs and M7100DownloadFile read it
                // while a harvest runs.
                txtCompanyName.Enabled = false;
            }

            if (eType == EControlType.All || eType == EControlType.GetLog)
            {
                // Disabling the group box also disables the instrument radio buttons inside it.
                grpConnectedInstrument.Enabled = false;
                btnGetLogFiles.Enabled = false;
            }

            if (eType == EControlType.All || eType == EControlType.SendLog)
            {
                // The grid is disabled too, so the selection, which GetSendLogFiles reads later,
                // cannot change during a run.
                dgvSendLogFiles.Enabled = false;
                btnPurge.Enabled = false;
                btnSendLogFiles.Enabled = false;
            }
        }

        /// <summary>
        /// Buttons are recomputed from the current state rather than simply enabled.
        /// </summary>
        private void EnableControls(EControlType eType = EControlType.All)
        {
            if (eType == EControlType.All)
            {
                txtCompanyName.Enabled = true;
            }

            if (eType == EControlType.All || eType == EControlType.GetLog)
            {
                // The instrument group is enabled only when CanGetM7100LogFiles holds, so its
                // choices cannot be changed for an unreachable instrument.
                grpConnectedInstrument.Enabled = CanGetM7100LogFiles();
                btnGetLogFiles.Enabled = CanEnableGetLogFilesButton();
            }
            if (eType == EControlType.All || eType == EControlType.SendLog)
            {
                // The grid is re-enabled unconditionally, while Purge and Send depend on the
                // current selection.
                dgvSendLogFiles.Enabled = true;
                btnPurge.Enabled = CanEnablePurgeButton();
                btnSendLogFiles.Enabled = CanEnableSendButton();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
        }

        public override void OnActivated()
        {
            // While a harvest runs, the controls stay disabled and the list is not reloaded
            // underneath it.
            if (m_oGetLogsWorker != null)
                return;

            // The company field is prefilled only when the model changes, so user edits survive
            // switching away and back.
            if (m_oModel == null || m_oModel != DtaDispatcher.Model)
            {
                // Stores the dispatcher's model so the next activation can tell whether it
                // changed.
                m_oModel = DtaDispatcher.Model;
                if (m_oModel != null)
                {
                    // A null model leaves the company text as it is.
                    txtCompanyName.Text = m_oModel.CurrentDtaSession.Company;
                }
            }

            // Only the get group is recomputed here, since the instrument's reachability can
            // differ from the last activation.
            this.EnableControls(EControlType.GetLog);

            // The list is reloaded from disk on every activation, so files added, removed or
            // renamed elsewhere appear.
            RefreshOutgoingFiles();

            // Any other instrument type, or no selection, gives null and the not-connected
            // caption.
            M7x00Instrument oM7 = DTAInstrument.SelectedInstrument as M7x00Instrument;
            // The group caption shows one of three states: no connectable instrument, a
            // non-network channel (the logs are fetched over HTTP, so Ethernet is required), or
            // connected with its IP address.
            if (oM7 == null || !oM7.CanConnect())
            {
                grpConnectedInstrument.Text = SR.LoggingPanel_InstrumentNotConnected;
            }
            else
            {
                MChannelNetwork oChan = oM7.Channel as MChannelNetwork;
                if (oChan == null)
                {
                    grpConnectedInstrument.Text = SR.LoggingPanel_InstrumentEthernetRequired;
                }
                else
                {
                    // The caption carries the channel's IP address, the same address the harvest
                    // later requests logs from.
                    grpConnectedInstrument.Text = SR.LoggingPanel_InstrumentConnected(oChan.IPAddress.ToString());
                }
            }
        }

        void LogFileManagementPanel_Validating(object sender, CancelEventArgs e)
        {
            // Focus may not leave the panel while a harvest worker exists.
            e.Cancel = (m_oGetLogsWorker != null);
        }

        public override bool OnDeactivating()
        {
            // Returns true only while a harvest worker exists.
            return m_oGetLogsWorker != null;
        }

        private void grid1_SizeChanged(object sender, EventArgs e)
        {
        }

        private bool CanEnableGetLogFilesButton()
        {
            // Enabled if instrument logs are reachable and not set to None, or if DTA logs are not
            // set to None.
            return (((CanGetM7100LogFiles() && !rbM7100None.Checked)) || !rbDTANone.Checked);
        }

        private bool CanGetM7100LogFiles()
        {
            // Returns false for no selection, an instrument of another type, one that cannot
            // connect, or a non-network channel.
            M7x00Instrument oM7 = DTAInstrument.SelectedInstrument as M7x00Instrument;
            if (oM7 == null || !oM7.CanConnect())
            {
                return false;
            }

            // Only network channels qualify, because the instrument logs are fetched by HTTP from
            // the channel's IP address.
            if ((oM7.Channel is MChannelNetwork) && oM7.CanConnect())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hooked only on the three command buttons, so the cast yields the sender button.
        /// </summary>
        private void btn_EnabledChanged(object oSender, EventArgs e)
        {
            SetButtonStyle(oSender as Button);
        }

        private void rb_CheckedChanged(object oSender, EventArgs e)
        {
            // A change in either radio group can make the Get button valid or invalid, so it is
            // recomputed each time.
            this.btnGetLogFiles.Enabled = this.CanEnableGetLogFilesButton();
        }

        private void dgvSendLogFiles_SelectedIndexChanged(object oSender, EventArgs e)
        {
            DataGridView oDGV = oSender as DataGridView;

            // Both buttons follow the selection; Send also checks the Sent state of each selected
            // row.
            this.btnPurge.Enabled = this.CanEnablePurgeButton();
            this.btnSendLogFiles.Enabled = this.CanEnableSendButton();
        }

        private bool CanEnablePurgeButton()
        {
            // Any non-empty selection can be purged, whether or not its files were sent.
            return (dgvSendLogFiles.SelectedRows.Count > 0);
        }

        private bool CanEnableSendButton()
        {
            // Sending requires a non-empty selection with no row already marked as sent.
            bool bResult = (dgvSendLogFiles.SelectedRows.Count > 0);

            // The cast assumes each row is bound to an UploadFileInfo, which holds because
            // RefreshOutgoingFiles binds only those.
            for (int i = 0; i < dgvSendLogFiles.SelectedRows.Count; i++)
            {
                if (((UploadFileInfo)dgvSendLogFiles.SelectedRows[i].DataBoundItem).Sent)
                {
                    bResult = false;
                    break;
                }
            }
            return bResult;
        }
        
        private void SetButtonStyle(Button oBtn)
        {
            // The back colour comes from StylePreferences, chosen by the button's current Enabled
            // state.
            oBtn.BackColor = oBtn.Enabled ? StylePreferences.CommandBtnEnabledBGColor : StylePreferences.DisabledButtonBackColor;
        }

        private void btnGetLogFiles_Click(object sender, EventArgs e)
        {
            // The company name is required because it goes into every archive name.
            if (string.IsNullOrWhiteSpace(txtCompanyName.Text.Trim()))
            {
                MessageBox.Show(SR.LoggingPanel_CompanyNameRequired, SR.LoggingPanel_CollectingDTAFilesError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            // Wait cursor, disabled controls and the visible bar stay until the last harvest
            // step's completion handler restores them.
            this.UseWaitCursor = true;
            this.DisableControls(EControlType.All);
            progbarGetLogFiles.Visible = true;
            this.SetupGetLogFiles();

        }

        /// <summary>
        /// SetupGetLogFiles
        /// </summary>
        private void SetupGetLogFiles()
        {
            // The instrument step runs first when it is reachable and selected. Otherwise the DTA
            // step runs directly.
            if (CanGetM7100LogFiles() & !rbM7100None.Checked)
            {
                SetupGetM7100Logfiles();
            }
            else
            {
                // Reached when the instrument is unreachable or set to None;
                // CanEnableGetLogFilesButton then needed DTA logs to be set to something other
                // than None.
                SetupGetDtaLogfiles();
            }
        }

        #region Instrument Logfiles Section
        private void SetupGetM7100Logfiles()
        {
            // The instrument step has no measurable size, so a waiting gradient is shown. The
            // maximum of 6 is never reached by -1 reports.
            progbarGetLogFiles.Maximum = 6;
            // Reset for each run because the DTA step leaves the bar in gradient mode with a
            // kilobyte maximum.
            progbarGetLogFiles.Value = 0;
            progbarGetLogFiles.WaitingGradientEnabled = true;
            progbarGetLogFiles.ProgressStyle = ProgressBarStyles.WaitingGradient;
            // Both completion handlers clear the field, so this builds a new worker for each run
            // and attaches its handlers once.
            if (m_oGetLogsWorker == null)
            {
                m_oGetLogsWorker = new BackgroundWorker();
                // Cancellation is off: once started, the instrument step runs until
                // HarvestM7100Logs returns.
                m_oGetLogsWorker.WorkerSupportsCancellation = false;
                m_oGetLogsWorker.WorkerReportsProgress = true;
                m_oGetLogsWorker.DoWork += new DoWorkEventHandler(BGWorker_DoGetM7100LogFilesWork);
                m_oGetLogsWorker.ProgressChanged += new ProgressChangedEventHandler(BGWorker_ProgressChanged);
                m_oGetLogsWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BGWorker_GetM7100LogFilesRunWorkerCompleted);
            }

            // Returns at once; DoWork runs on a thread-pool thread and the completion handler runs
            // back on the UI thread.
            m_oGetLogsWorker.RunWorkerAsync();
        }
        private void BGWorker_DoGetM7100LogFilesWork(object sender, DoWorkEventArgs e)
        {
            // Reachability is checked again on the worker thread; if it no longer holds, no
            // instrument logs are fetched and the completion handler still moves on.
            if (CanGetM7100LogFiles())
            {
                M7x00Instrument oM7 = DTAInstrument.SelectedInstrument as M7x00Instrument;
                System.Net.IPAddress oAddr = null;
                if (oM7 != null)
                {
                    oAddr = (oM7.Channel as MChannelNetwork).IPAddress;
                }
                // The boolean result is discarded; failures reach the user only through the Failed
                // progress events, and the completion handler chains to the DTA step either way.
                HarvestM7100Logs(oAddr);
            }
        }
        private void BGWorker_GetM7100LogFilesRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cleared before chaining so SetupGetDtaLogfiles and the busy checks in OnActivated,
            // Validating and OnDeactivating see no running worker. The DTA step then creates its
            // own worker.
            m_oGetLogsWorker = null;

            // Instrument logs are fetched first. The DTA harvest, if selected, is started from
            // here, so the two steps never run at the same time. Controls are re-enabled only
            // after the last step.
            if (rbDTARecent.Checked || rbDTAAll.Checked)
            {
                this.SetupGetDtaLogfiles();
            }
            else
            {
                // No DTA step follows, so this handler performs the final refresh and restore.
                this.RefreshOutgoingFiles();
                this.UseWaitCursor = false;
                progbarGetLogFiles.Visible = false;
                this.EnableControls(EControlType.All);
            }
            // Cleared in both branches; SetupGetDtaLogfiles sets no text, so the next GetLog event
            // fills it.
            lblGetFileStatus.Text = string.Empty;
        }
        #endregion Instrument Logfile Section


        #region DTA Logfiles Section
        /// <summary>
        /// A new worker is created every time, sized by the predicted kilobytes to harvest.
        /// </summary>
        private void SetupGetDtaLogfiles()
        {
            // May be 0 when the selected files total less than 1 KB, e.g. two files of 400 bytes
            // give 800/1024 = 0.
            progbarGetLogFiles.Maximum = this.PredictWorkingTime_GetLogs();
            progbarGetLogFiles.Value = 0;
            progbarGetLogFiles.WaitingGradientEnabled = false;
            progbarGetLogFiles.ProgressStyle = ProgressBarStyles.Gradient;
            // Always replaced; on the chained path the instrument completion handler has already
            // cleared the previous worker.
            m_oGetLogsWorker = new BackgroundWorker();
            m_oGetLogsWorker.WorkerSupportsCancellation = true;
            m_oGetLogsWorker.WorkerReportsProgress = true;
            m_oGetLogsWorker.DoWork += new DoWorkEventHandler(BGWorker_DoGetDtaLogFilesWork);
            m_oGetLogsWorker.ProgressChanged += new ProgressChangedEventHandler(BGWorker_ProgressChanged);
            m_oGetLogsWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BGWorker_GetDtaLogFilesRunWorkerCompleted);

            m_oGetLogsWorker.RunWorkerAsync();
        }

        private void BGWorker_DoGetDtaLogFilesWork(object sender, DoWorkEventArgs e)
        {
            // With DTA set to None, the worker ends without creating an archive.
            if (rbDTAAll.Checked || rbDTARecent.Checked)
            {
                // The result is discarded; an error is shown by HarvestDtaLogs itself.
                HarvestDtaLogs();
            }
        }

        private void BGWorker_GetDtaLogFilesRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cleared first, so the busy checks stop blocking as soon as the final step ends.
            m_oGetLogsWorker = null;
            this.RefreshOutgoingFiles();
            this.UseWaitCursor = false;
            this.EnableControls(EControlType.All);
            progbarGetLogFiles.Visible = false;
            lblGetFileStatus.Text = string.Empty;
        }
        #endregion DTA Logfiles Section

        /// <summary>
        /// A percentage of -1 updates only the text. A Failed get-log event also shows a message
        /// box. Send events update the label only while in progress.
        /// </summary>
        private void BGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is ProgressEvent)
            {
                // Events with any other UserState are ignored.
                ProgressEvent oEvent = e.UserState as ProgressEvent;

                if (oEvent.Type == ProgressEvent.EventType.GetLog)
                {
                    // The label shows the message for every status, including Failed, before any
                    // message box.
                    lblGetFileStatus.Text = oEvent.Message;
                    if (e.ProgressPercentage != -1)
                    {
                        // For the DTA step the value is the running kilobyte total from
                        // HarvestDtaLogs, measured against the maximum from
                        // PredictWorkingTime_GetLogs.
                        progbarGetLogFiles.Value = e.ProgressPercentage;
                    }
                    if (oEvent.Status == ProgressEvent.EStatus.Failed)
                    {
                        // The message box blocks this handler until it is dismissed.
                        MessageBox.Show(oEvent.Message, SR.LoggingPanel_CollectingFilesErrorCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                else if (oEvent.Type == ProgressEvent.EventType.SendLog)
                {
                    if (e.ProgressPercentage != -1)
                    {
                        // Percentages from the tool's output, or 100 when a file reports done,
                        // measured against the maximum of 100 set before the upload.
                        progbarSendLogFiles.Value = e.ProgressPercentage;
                    }
                    if (oEvent.Status == ProgressEvent.EStatus.InProgress)
                    {
                        lblSendFileStatus.Text = oEvent.Message;
                    }
                }
            }
        }

        /// <summary>
        /// SendLogFilesAsync
        /// </summary>
        private void SendLogFilesAsync()
        {
            // Taken from the current grid selection; the grid has been disabled since the Send
            // click, so it is the selection the user made.
            List<UploadFileInfo> colFiles = GetSendLogFiles();

            // Switches the bar from the connection check's waiting gradient to a 0 to 100 scale
            // for the tool's percentages.
            progbarSendLogFiles.Maximum = 100;
            progbarSendLogFiles.Value = 0;
            progbarSendLogFiles.WaitingGradientEnabled = false;
            progbarSendLogFiles.ProgressStyle = ProgressBarStyles.Gradient;

           StringBuilder oSB = new StringBuilder();
            foreach (UploadFileInfo oFile in colFiles)
            {
                // A space goes between entries but not before the first.
                if (oSB.Length > 0)
                {
                    oSB.Append(" ");
                }
                oSB.Append("\"" + oFile.FullName + "\"");
            }

            // With nothing selected, or if launching the tool threw, no process events will
            // arrive. Completion is therefore run directly here, which restores the controls.
            bool bCompleted = false;
            try
            {
                if (oSB.Length > 0)
                {
                    // Arguments are "/s" followed by quoted, space-separated full paths, e.g. /s
                    // "C:\x\a.zip" "C:\x\b.zip". The quotes keep paths with spaces intact.
                    string sArgs = string.Format("/s {0}", oSB.ToString());

                    // Only starts the tool; completion comes back through
                    // processCompletedOrCanceled, which calls SendLogFilesCompleted.
                    ExecuteSendLogFileAsync(sArgs);
                }
                else
                    bCompleted = true;
            }
            catch (Exception)
            {
                // ExecuteSendLogFileAsync has already shown the exception before rethrowing it.
                bCompleted = true;
            }

            // If we had exceptions, force the SendLogfilesCompleted
            if (bCompleted)
                this.SendLogFilesCompleted();
        }      

        /// <summary>
        /// Reached after the upload run ends, or directly from SendLogFilesAsync when no upload was
        /// started.
        /// </summary>
        private void SendLogFilesCompleted()
        {
            // When no send process ran, the buffer still holds the connection check's output,
            // since only ExecuteSendLogFileAsync clears it, and that output is what gets checked
            // here.
            string sOutput = m_sbM7100SendLogOutput.ToString();

            // Files are renamed as sent only when no error text was found. The list is refreshed
            // afterwards so the "~" renames show as greyed rows.
            if (this.CheckSendLogForErrors(sOutput) == ProgressEvent.EStatus.Success)
            {
                // We successfully sent files, let's do some post processing
                this.ProcessSuccessfulSendLogs(sOutput);
            }

            // Runs whether or not errors were found, returning the panel to its idle state.
            this.UseWaitCursor = false;
            this.EnableControls(EControlType.All);
            progbarSendLogFiles.Visible = false;
            lblSendFileStatus.Text = string.Empty;
            this.RefreshOutgoingFiles();
        }

        /// <summary>
        /// Called only after CheckSendLogForErrors found no error text in the same output.
        /// </summary>
        private void ProcessSuccessfulSendLogs(string stdout)
        {
            // The raw output is logged at debug level before parsing.
            s_oLog.DebugFormat("ProcessSuccessfulSendLogs({0})", stdout);

            bool bContinue = true;

            while (bContinue)
            {
                // Walks the upload tool's output one "Sending ... [name] ... done." segment at a
                // time. For example, "Sending [a.zip] ... done. Sending [b.zip] ... done." renames
                // a.zip and b.zip. Output with no "Sending" ends the walk.
                if (stdout.Contains(" done."))
                {
                    string sFilename = string.Empty;

                    // Strip off head of output
                    int nSendingStart = stdout.IndexOf("Sending");
                    // Output with " done." but no "Sending" ends processing here.
                    if (nSendingStart < 0)
                        return;
                    // Drops everything before the current segment, so the bracket search below
                    // finds this segment's file name.
                    stdout = stdout.Substring(nSendingStart);

                    int nStart = stdout.IndexOf('[');
                    int nEnd = -1;
                    if (nStart != -1)
                    {
                        // The closing bracket is searched after the opening one, so a stray ']'
                        // earlier in the text is skipped.
                        nEnd = stdout.IndexOf(']', nStart + 1);
                    }
                    // Empty brackets "[]" and unmatched brackets rename nothing, but the walk
                    // still moves on to the next " done.".
                    if (nStart != -1 && nEnd != -1 && nEnd - nStart - 1 > 0)
                    {
                        sFilename = stdout.Substring(nStart + 1, nEnd - nStart - 1);
                        // Rename file, since it was sent
                        string sFullFilename = Path.Combine(Path.Combine(this.GetDTALogPath(), OUTGOING_FOLDER), sFilename);
                        // The trailing "~" is what marks a file as sent. UploadFileInfo.Sent and
                        // CanEnableSendButton rely on it, e.g. "a.zip" becomes "a.zip~".
                        string sNewFilename = sFullFilename + LOGFILE_ARCHIVE_FLAG;
                        try
                        {
                            // If the move fails, for example because the file is gone or a flagged
                            // copy already exists, the error is ignored and the file keeps its
                            // unsent name.
                            File.Move(sFullFilename, sNewFilename);
                        }
                        catch (Exception) { }
                    }

                    // Strip off successful file transfer string
                    nStart = stdout.IndexOf(" done.");
                    // Reached when the only " done." came before the last "Sending", e.g. "x done.
                    // Sending [a.zip]": a.zip has just been renamed and the walk ends.
                    if (nStart == -1)
                    {
                        bContinue = false;
                        break; // Done
                    }
                    // Skips past the current " done." by one character, so the next
                    // IndexOf("Sending") finds the following segment rather than the same one.
                    stdout = stdout.Substring(nStart + 1);
                }
                else
                {
                    bContinue = false;
                    break; // Done
                }
            }
        }

        private ProgressEvent.EStatus CheckSendLogForErrors(string stdout)
        {
            ProgressEvent.EStatus eResult = ProgressEvent.EStatus.Success;

            string sErrMsg = string.Empty;
            string sErrCaption = string.Empty;
            int nStart = -1;
            int nEnd = -1;
            // Only the first matching error is reported. The import error shows the bracketed file
            // name alone. The generic "Error [" form also shows the text after the closing
            // bracket. Output with neither pattern counts as success.
            if (stdout.Contains("Error: unable to import the file ["))
            {
                // Found a common error message
                int nErrStart = stdout.IndexOf("Error: unable to import the file [");
                // Drops everything before the error text, so the first '[' and ']' below belong to
                // it.
                stdout = stdout.Remove(0, nErrStart);
                string sFilename = string.Empty;
                nStart = stdout.IndexOf('[');
                // E.g. "Error: unable to import the file [a.zip] ..." gives a.zip as the whole
                // message.
                nEnd = stdout.IndexOf(']');
                if (nStart != -1 && nEnd != -1)
                {
                    sFilename = stdout.Substring(nStart + 1, nEnd - nStart - 1);
                    eResult = ProgressEvent.EStatus.Failed;
                    sErrCaption = SR.LoggingPanel_SendingFilesErrorCaption;
                    sErrMsg = sFilename;
                }
            }
            else if (stdout.Contains("Error ["))
            {
                // Found a common error message
                int nErrStart = stdout.IndexOf("Error [");
                stdout = stdout.Remove(0, nErrStart);
                string sFilename = string.Empty;
                nStart = stdout.IndexOf('[');
                nEnd = stdout.IndexOf(']');
                if (nStart != -1 && nEnd != -1)
                {
                    sFilename = stdout.Substring(nStart + 1, nEnd - nStart - 1);
                    string sErrRemain = string.Empty;
                    // Everything after the closing bracket is passed along, e.g. "Error [a.zip]
                    // timed out" gives a.zip and " timed out"; a bracket at the very end gives an
                    // empty remainder.
                    if (stdout.Length > nEnd + 1)
                    {
                        sErrRemain = stdout.Substring(nEnd + 1);
                    }
                    sErrMsg = SR.LoggingPanel_SendM7LogFilesErrMsg(sFilename, sErrRemain);
                    eResult = ProgressEvent.EStatus.Failed;
                    sErrCaption = SR.LoggingPanel_SendingFilesErrorCaption;
                }
            }
            if (eResult == ProgressEvent.EStatus.Failed)
            {
                // The message is shown here, so callers only act on the returned status.
                MessageBox.Show(sErrMsg, sErrCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            return eResult;
        }

        /// <summary>
        /// "/c" runs the tool's connection check. The upload itself is started from
        /// processCompletedOrCanceled only after a login line is seen.
        /// </summary>
        private void CheckObsaroConnectionAsync()
        {
            lblSendFileStatus.Text = SR.LoggingPanel_VerifyObsaroConnection;

            // The bar animates as a waiting gradient while the check runs; SendLogFilesAsync
            // switches it back to a 0 to 100 scale.
            progbarSendLogFiles.Maximum = 6;
            progbarSendLogFiles.Value = 0;
            progbarSendLogFiles.WaitingGradientEnabled = true;
            progbarSendLogFiles.ProgressStyle = ProgressBarStyles.WaitingGradient;

            // processCompletedOrCanceled recognises the check only by Arguments equal to exactly
            // this string.
            string sArgs = "/c";
            ExecuteSendLogFileAsync(sArgs);
        }

        private void CheckObsaroConnectionCompleted(bool bConnected)
        {
            // Cleared in both outcomes; on success SendLogFilesAsync starts next and the tool's
            // progress lines refill it.
            lblSendFileStatus.Text = String.Empty;
            if (bConnected == false)
            {
                // Failure restores the panel before the message box, so the controls are usable
                // once it is dismissed.
                this.UseWaitCursor = false;
                progbarSendLogFiles.Visible = false;
                lblSendFileStatus.Text = String.Empty;
                this.EnableControls(EControlType.All);
                MessageBox.Show(SR.LoggingPanel_VerifyObsaroConnectionFailed, SR.LoggingPanel_SendingFilesErrorCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Shared by the connection check and the upload; only the arguments differ.
        /// </summary>
        private void ExecuteSendLogFileAsync(string sArgs)
        {
            // The buffer is cleared for every tool run, so the send's output never includes the
            // connection check's output.
            m_sbM7100SendLogOutput.Clear();
            // The tool is expected in a fixed subfolder of the application root.
            string sFilename = Path.Combine(Dta.ApplicationRootFolder, "M7100 LogFile Support", "M7SendLog.exe");
            try
            {
                // A new caller per run, given this control; its Arguments stay readable in the
                // handlers.
                processCaller = new ProcessCaller(this);
                processCaller.FileName = sFilename;
                processCaller.Arguments = sArgs;
                // Standard error and standard output feed the same buffer and the same progress
                // parsing.
                processCaller.StdErrReceived += new DataReceivedHandler(writeStreamInfo);
                processCaller.StdOutReceived += new DataReceivedHandler(writeStreamInfo);
                // Cancellation is handled exactly like completion, so a cancelled check or upload
                // goes through the same parsing.
                processCaller.Completed += new EventHandler(processCompletedOrCanceled);
                processCaller.Cancelled += new EventHandler(processCompletedOrCanceled);

                processCaller.Start();
            }
            catch (Exception ex)
            {
                // The caption names the tool path that failed to start.
                MessageBox.Show(ex.Message, SR.LoggingPanel_ExecuteFailed(sFilename), System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
                // The exception is shown and then rethrown, so SendLogFilesAsync and
                // btnSendLogFiles_Click can take their failure paths.
                throw ex;
            }
        }

        /// <summary>
        /// Handles chunks from both output streams of every tool run.
        /// </summary>
        private void writeStreamInfo(object sender, DataReceivedEventArgs e)
        {
            // Every chunk goes to the trace listeners before filtering.
            Trace.WriteLine(e.Text);

            // Append the current text to our outpu
            if (!m_sbM7100SendLogOutput.ToString().Contains(e.Text))
            {
                // Text already contained anywhere in the buffer is not appended again, e.g. a
                // second identical "[12345] 42%" line is stored once; text that happens to occur
                // inside earlier output is dropped too.
                m_sbM7100SendLogOutput.Append(e.Text);
            }

            // The sender is the caller whose Arguments decide below whether this is the upload
            // run.
            ProcessCaller oProcCaller = (sender as ProcessCaller);
            // Progress is parsed only for the send run. The connection check ("/c") only fills the
            // buffer, which processCompletedOrCanceled inspects afterwards.
            if (!oProcCaller.Arguments.Contains("/c") && oProcCaller.Arguments.Contains("/s"))
            {
                // A " done." line means one file finished. It sets the bar to 100 and shows the
                // bracketed file name.
                if (e.Text.LastIndexOf(" done.") != -1)
                {
                    string sFilename = string.Empty;

                    int nStart = e.Text.IndexOf('[');
                    int nEnd = e.Text.IndexOf(']');
                    if (nStart != -1 && nEnd != -1)
                    {
                        // E.g. "Sending [a.zip] ... done." shows a.zip as the status text with the
                        // bar at 100.
                        sFilename = e.Text.Substring(nStart + 1, nEnd - nStart - 1);
                        ProgressEvent oEvent = new ProgressEvent(ProgressEvent.EventType.SendLog, ProgressEvent.EStatus.InProgress, sFilename);
                        // Called directly with a null sender, which BGWorker_ProgressChanged never
                        // reads.
                        BGWorker_ProgressChanged(null, new ProgressChangedEventArgs(100, oEvent));
                    }

                    // A done line is not parsed for a percentage.
                    return;
                }
                //We can't see how much has greated until you are done.
                string sBytecount = string.Empty;
                string sPercent = string.Empty;

                // A transfer line looks like "[bytecount] NN%". For example, "[12345] 42%" gives
                // the byte text "12345" and progress 42. Lines without both brackets and a '%' are
                // ignored.
                int nStart2 = e.Text.IndexOf('[');
                int nEnd2 = e.Text.IndexOf(']');
                if (nStart2 != -1 && nEnd2 != -1)
                {
                    sBytecount = e.Text.Substring(nStart2 + 1, nEnd2 - nStart2 - 1);
                    // Everything after the closing bracket, trimmed, e.g. " 42%" becomes "42%" and
                    // then "42" below.
                    sPercent = e.Text.Remove(0, nEnd2 + 1).Trim();
                    nStart2 = sPercent.IndexOf('%');
                    if (nStart2 != -1)
                    {
                        sPercent = sPercent.Substring(0, nStart2);
                        double dBytesSent = 0;
                        // A non-numeric percentage leaves the bar and label unchanged.
                        if (double.TryParse(sPercent, out dBytesSent))
                        {
                            string sMessage = SR.LoggingPanel_ObsaroTransfer(sBytecount);

                            ProgressEvent oEvent = new ProgressEvent(ProgressEvent.EventType.SendLog, sMessage);
                            // The parsed value is truncated to an int, e.g. 42.9 becomes 42.
                            BGWorker_ProgressChanged(null, new ProgressChangedEventArgs((int)(dBytesSent), oEvent));
                        }
                    }
                }
            }
        }

        private void processCompletedOrCanceled(object sender, EventArgs e)
        {
            ProcessCaller oProcCaller = (sender as ProcessCaller);
            // The connection check is recognised by its arguments being exactly "/c". Any argument
            // string containing "/s" is treated as a finished send.
            if (oProcCaller.Arguments.Equals("/c"))
            {
                // Stays false unless some output segment carries a non-empty key.
                bool bConnected = false;
                // The output is split on ']' so each piece ends just before a closing bracket. "x
                // logged in with key [abc]" becomes "x logged in with key [abc". Splitting that on
                // '[' leaves "abc", and any non-empty key counts as connected.
                string[] saLines = m_sbM7100SendLogOutput.ToString().Split( new char[] {']'} );
                foreach( string sLine in saLines)
                {
                    if (sLine.Contains(" logged in with key ["))
                    {
                        // saLogin[1] is the text between the first '[' and the next one or the
                        // segment end; a segment ending right after "[" gives an empty key and is
                        // not a login.
                        string[] saLogin = sLine.Split(new char[] { '[' });
                        if (saLogin.Length > 1 && saLogin[1].Length > 0)
                        {
                            bConnected = true;
                            break;
                        }
                    }
                }
                // On failure this resets the panel and shows the message. On success the controls
                // stay disabled, because the send starts next.
                this.CheckObsaroConnectionCompleted(bConnected);
                if (bConnected)
                {
                    // Send Files to Obsaro
                    this.SendLogFilesAsync();
                }
            }
            else if (oProcCaller.Arguments.Contains("/s"))
            {
                // Any run whose arguments contain "/s" ends here, which restores the panel and
                // renames the files the tool reported as done.
                this.SendLogFilesCompleted();
            }
        }

        #region Private Methods

        private void btnPurge_Click(object sender, EventArgs e)
        {
            // prompt user
            if (MessageBox.Show(SR.LoggingPanel_RemoveFilesMsg(this.dgvSendLogFiles.SelectedRows.Count), SR.LoggingPanel_RemoveFilesPurgingCaption, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Each selected file is deleted separately. A failure is shown and the loop
                // continues, then the list is reloaded from disk.
                foreach (DataGridViewRow oRow in this.dgvSendLogFiles.SelectedRows)
                {
                    // Rows are bound to UploadFileInfo, so FullName gives the file on disk,
                    // including any "~" suffix.
                    UploadFileInfo oInfo = oRow.DataBoundItem as UploadFileInfo;
                    try
                    {
                        // File.Delete does not throw when the file is already gone, so a file
                        // removed elsewhere is not reported as a failure.
                        System.IO.File.Delete(oInfo.FullName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, SR.LoggingPanel_PurgingFailed(oInfo.FullName), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                // Reloading from disk drops deleted files and keeps any whose deletion failed.
                this.RefreshOutgoingFiles();
            }
        }

        private void btnSendLogFiles_Click(object sender, EventArgs e)
        {
            // Locks everything, including the grid, so the selection stays fixed while the
            // connection check and upload run.
            this.DisableControls(EControlType.All);
            progbarSendLogFiles.Visible = true;
            // CheckObsaroConnectionAsync then overrides this maximum with its own waiting-gradient
            // setup.
            progbarSendLogFiles.Maximum = 100;
            progbarSendLogFiles.Value = 0;

            this.UseWaitCursor = true;

            // Only a failure to start the check lands in this catch; later outcomes return through
            // processCompletedOrCanceled.
            try
            {
                this.CheckObsaroConnectionAsync();
            }
            catch (Exception )
            {
                this.UseWaitCursor = false;
                progbarSendLogFiles.Visible = false;
                lblSendFileStatus.Text = String.Empty;
                this.EnableControls(EControlType.All);
            }
        }

        private int PredictWorkingTime_GetLogs()
        {
            // Uses the same folders and the same filters as HarvestDtaLogs, so the maximum matches
            // the steps it reports, apart from rounding.
            DirectoryInfo di = new DirectoryInfo(GetDTALogPath());
            long nTotalSize = 0;
            if (di.Exists)
            {
                FileInfo[] colHarvestFiles = di.GetFiles(DTALOG_FILTER);
                foreach (FileInfo fi in colHarvestFiles)
                {
                    if (IncludeThisDtaLogFile(fi))
                    {
                        nTotalSize += fi.Length;
                    }
                }
            }

            // Every file in the personal logs folder is considered, and
            // IncludeThisDtaDiagnosticFile picks the ones to count.
            di = new DirectoryInfo(FileHelper.DefaultPersonalLogsFolder);
            if (di.Exists)
            {
                FileInfo[] colHarvestFiles = di.GetFiles();
                foreach (FileInfo fi in colHarvestFiles)
                {
                    if (IncludeThisDtaDiagnosticFile(fi))
                    {
                        nTotalSize += fi.Length;
                    }
                }
            }

            // The bar maximum is in whole kilobytes, and HarvestDtaLogs advances it by each file's
            // size / 1024. For example, files of 3000 and 500 bytes give a maximum of 3500/1024 =
            // 3, but the steps are 2 and 0.
            return (int)(nTotalSize / (1024));
        }

        private bool IncludeThisDtaLogFile(FileInfo fi)
        {
            string sFilename = fi.Name;
            // Today's date at local midnight; with Recent, a file qualifies only if written at or
            // after it.
            DateTime oNow = DateTime.Now.Date;
            // Rollover files count only when the text after "Dta.log." is an integer. "Dta.log.3"
            // is included. "Dta.log.old" falls through to the fixed-name check and is excluded.
            if (sFilename.StartsWith(DTA_ROLLOVERFILEFILTER))
            {
                // E.g. "Dta.log.12" leaves "12"; the prefix match is case-sensitive, so
                // "dta.log.12" is not treated as a rollover and then matches no fixed name either.
                string sRolloverExtension = sFilename.Substring(DTA_ROLLOVERFILEFILTER.Length);
                int nRolloverFile = -1;
                if (int.TryParse(sRolloverExtension, out nRolloverFile))
                {
                    if (rbDTARecent.Checked)
                    {
                        // "Recent" means last written at or after local midnight today.
                        if (fi.LastWriteTime >= oNow)
                            return true;
                        else
                            return false;
                    }
                    return true;
                }
            }
            // Fixed names match without regard to case, e.g. "DTA.LOG" counts as "Dta.log".
            foreach (string sLogFile in DtaLogFilenames)
            {
                if (sFilename.Equals(sLogFile, StringComparison.InvariantCultureIgnoreCase))
                {
                    if (rbDTARecent.Checked)
                    {
                        if (fi.LastWriteTime >= oNow)
                            return true;
                        else
                            return false;
                    }
                    return true;
                }
            }
            return false;
        }

        private bool IncludeThisDtaDiagnosticFile(FileInfo fi)
        {
            string sFilename = fi.Name;
            // Local midnight today, the reference for both the Recent test and the 30-day window.
            DateTime oNow = DateTime.Now.Date;

            // Diagnostic, performance-verification and the fixed instrument log names are taken
            // from the personal logs folder. All other files there are ignored.
            if (sFilename.StartsWith(DTA_M7DIAGNOSTIC_FILEPREFIX) || sFilename.StartsWith(DTA_M7PERFORMANCEVERIFICATION_FILEPREFIX) || IsSpecialM4100LogFile(sFilename))
            {
                // Recent overrides the 30-day window: only files written since local midnight
                // today qualify.
                if (rbDTARecent.Checked)
                {
                    if (fi.LastWriteTime >= oNow)
                        return true;
                    else
                        return false;
                }
                else
                {
                    // Even without Recent, diagnostic files are limited to whole days since
                    // today's midnight of 30 or fewer. For example, a file written 30 days and 5
                    // hours earlier gives Days = 30 and is included.
                    if ((oNow - fi.LastWriteTime).Days <= 30)
                        return true;
                    else
                        return false;
                }
            }

            return false;
        }

        private bool IsSpecialM4100LogFile(string sFilename)
        {
            // Linear case-insensitive match against the fixed list.
            foreach (string sSpecial in M4100_SPECIALLOGFILES)
            {
                if (sFilename.Equals(sSpecial, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        private List<UploadFileInfo> GetSendLogFiles()
        {
            List<UploadFileInfo> colFiles = new List<UploadFileInfo>();
            // Rows come in the order of the SelectedRows collection, which then fixes the order of
            // paths passed to the tool.
            foreach (DataGridViewRow oRow in this.dgvSendLogFiles.SelectedRows)
            {
                UploadFileInfo oInfo = oRow.DataBoundItem as UploadFileInfo;
                colFiles.Add(oInfo);
            }
            return colFiles;
        }

        private int PredictWorkingTime_SendLogs()
        {
            // Sums the selected files' byte lengths and returns whole kilobytes, e.g. 1536 and
            // 1536 bytes give 3072/1024 = 3.
            long nTotalSize = 0;
            List<UploadFileInfo> colFiles = GetSendLogFiles();
            foreach (UploadFileInfo oFile in colFiles)
            {
                nTotalSize += oFile.Length;
            }
            return (int)(nTotalSize / 1024);
        }

        /// <summary>
        /// Runs on the worker thread and returns true only when the archive was written without an
        /// exception.
        /// </summary>
        private bool HarvestDtaLogs()
        {
            bool bRet = false;
            try
            {
                // The company text is passed through MakeValidFileName because it becomes part of
                // the archive name.
                String sCompany = FileHelper.MakeValidFileName(txtCompanyName.Text.Trim());
                // The same root that RefreshOutgoingFiles lists, so the new archive shows up after
                // the refresh.
                String sDtaLogPath = GetDTALogPath();
                string sFolder = Path.Combine(sDtaLogPath, OUTGOING_FOLDER);
                // The outgoing folder is created on demand if absent.
                if (!Directory.Exists(sFolder))
                {
                    Directory.CreateDirectory(sFolder);
                }
                
                string sFilename;
                // The instrument serial is added to the name when an instrument is selected. The
                // timestamp has minute resolution, e.g.
                // dtalog_<company>_<serial>_yyyyMMdd_HHmm.zip.
                if (DTAInstrument.SelectedInstrument == null)
                    sFilename = string.Format("dtalog_{0}_{1}.zip", sCompany, DateTime.Now.ToString("yyyyMMdd_HHmm"));
                else
                    sFilename = string.Format("dtalog_{0}_{1}_{2}.zip", sCompany, DTAInstrument.SelectedInstrument.SerialNumber, DateTime.Now.ToString("yyyyMMdd_HHmm"));

                // Stored as the archive comment: company, a colon, and the current local time in
                // the default format.
                string sComment = string.Format("{0}:{1}", sCompany, DateTime.Now.ToString());
                
                // Two harvests in the same minute with the same company and serial produce the
                // same name.
                string sZipName = Path.Combine(sFolder, sFilename);

                DirectoryInfo di = new DirectoryInfo(sDtaLogPath);
                // The using block closes the archive once both folders have been added; an
                // exception inside still disposes it before the catch below runs.
                using (ZipStorer oZip = ZipStorer.Create(sZipName, sComment))
                {
                    int nWorked = 0;
                    // A missing log folder is not an error. The archive may then hold only
                    // diagnostic files, or no entries at all.
                    if (di.Exists)
                    {
                        // Each file passes through IncludeThisDtaLogFile, so the Recent choice is
                        // read again at harvest time.
                        FileInfo[] colHarvestFiles = di.GetFiles(DTALOG_FILTER);
                        foreach (FileInfo fi in colHarvestFiles)
                        {
                            if (IncludeThisDtaLogFile(fi))
                            {
                                // Have to use readWrite access since Log4net is writing to this file as well!
                                using (FileStream fs = fi.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    // Entries are stored flat under the bare file name, with the
                                    // file's last-write time and an empty entry comment.
                                    oZip.AddStream(ZipStorer.Compression.Deflate, fi.Name, fs, fi.LastWriteTime, "");
                                    fs.Close();
                                }
                                // Running total in kilobytes, in the same unit as the maximum from
                                // PredictWorkingTime_GetLogs.
                                nWorked += (int)(fi.Length / (1024));
                                ProgressEvent oEvent = new ProgressEvent(ProgressEvent.EventType.GetLog, fi.FullName);
                                // ReportProgress marshals to BGWorker_ProgressChanged on the UI
                                // thread, where the full path becomes the status text.
                                m_oGetLogsWorker.ReportProgress(nWorked, oEvent);
                            }
                        }
                    }

                    // The second source folder, filtered by IncludeThisDtaDiagnosticFile.
                    di = new DirectoryInfo(FileHelper.DefaultPersonalLogsFolder);

                    // Pickup ObsaroLog files as well
                    if (di.Exists)
                    {
                        FileInfo[] colHarvestFiles = di.GetFiles();
                        foreach (FileInfo fi in colHarvestFiles)
                        {
                            if (IncludeThisDtaDiagnosticFile(fi))
                            {
                                // Have to use readWrite access since Log4net is writing to this file as well!
                                using (FileStream fs = fi.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                                {
                                    oZip.AddStream(ZipStorer.Compression.Deflate, fi.Name, fs, fi.LastWriteTime, "");
                                    fs.Close();
                                }
                                nWorked += (int)(fi.Length / (1024));
                                ProgressEvent oEvent = new ProgressEvent(ProgressEvent.EventType.GetLog, fi.FullName);
                                m_oGetLogsWorker.ReportProgress(nWorked, oEvent);
                            }
                        }
                    }
                }
                // Any exception skips this line and is shown in a message box, so the method
                // returns false.
                bRet = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, SR.LoggingPanel_CollectingDTAFilesError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            return bRet;
        }

        /// <summary>
        /// Runs on the worker thread and reports every stage through GetLog events. A false return
        /// means a Failed event was already reported.
        /// </summary>
        private bool HarvestM7100Logs(IPAddress ipAddr)
        {
            try
            {
                // The instrument stays locked for the whole verify, poll and download exchange.
                // The finally block unlocks it on every exit, including the early returns and
                // exceptions.
                DTAInstrument.LockInstrument();

                // A null address makes ToString throw here, which the catch below reports as a
                // Failed event with the exception's message.
                ProgressEvent oEvent = new ProgressEvent(ProgressEvent.EventType.GetLog, SR.LoggingPanel_VerifyingConnection(ipAddr.ToString()));
                // -1 tells BGWorker_ProgressChanged to update only the status text and leave the
                // bar value alone. The instrument steps have no byte-based progress, so the bar
                // runs in waiting-gradient mode.
                m_oGetLogsWorker.ReportProgress(-1, oEvent);
                // Network errors from the verify request propagate to the catch below rather than
                // returning false.
                if (!VerifyM7100LogConnection(ipAddr))
                {
                    oEvent = new ProgressEvent(ProgressEvent.EventType.GetLog, ProgressEvent.EStatus.Failed, SR.LoggingPanel_M7100FailedToConnect(ipAddr.ToString()));
                    m_oGetLogsWorker.ReportProgress(-1, oEvent);
                    return false;
                }

                // Filled by each poll; after the loop they hold the values from the last reply.
                long nLogSize = 0;
                string sMd5 = string.Empty;
                bool bComplete = false;

                oEvent = new ProgressEvent(ProgressEvent.EventType.GetLog, SR.LoggingPanel_InitiatingLogfileTransfer(ipAddr.ToString()));
                m_oGetLogsWorker.ReportProgress(-1, oEvent);

                // Each poll is a new HTTP request. The loop runs while the instrument reports
                // ready and not finished. It exits either when the transfer is complete (bComplete
                // true) or when the reply no longer echoes the query (bComplete false), and the
                // check after the loop tells these two apart.
                while (PollM7100LogTransfer(ipAddr, out nLogSize, out sMd5, out bComplete)) 
                { 
                    // The status shows the size in whole kilobytes as soon as the instrument
                    // reports one, e.g. 204800 bytes shows as 200.
                    if (nLogSize > 0)
                    {
                        long nkBSize = nLogSize / 1024;
                        oEvent = new ProgressEvent(ProgressEvent.EventType.GetLog, SR.LoggingPanel_InitiatingLogfileTransferWithLength(ipAddr.ToString(), nkBSize));
                        m_oGetLogsWorker.ReportProgress(-1, oEvent);
                    }
                }
                if (bComplete)
                {
                    long nkBSize = nLogSize / 1024;

                    // Logs the address, size in kilobytes and checksum text to the trace
                    // listeners.
                    Trace.WriteLine(string.Format("Downloading logfile from {0} logsize {1} checksum {2}.", ipAddr, nkBSize, sMd5));

                    oEvent = new ProgressEvent(ProgressEvent.EventType.GetLog, SR.LoggingPanel_InitiatingLogfileTransferComplete(nkBSize));
                    m_oGetLogsWorker.ReportProgress(-1, oEvent);
                    // Returns the intended path whether or not the file landed there; the
                    // existence check below decides.
                    string sFullFilename = M7100DownloadFile(ipAddr);
                    // The downloaded archive is the proof of success. If the file is absent, the
                    // step is reported as failed and false is returned.
                    if (!System.IO.File.Exists(sFullFilename))
                    {
                        oEvent = new ProgressEvent(ProgressEvent.EventType.GetLog, ProgressEvent.EStatus.Failed, SR.LoggingPanel_M7100DownloadFailed(ipAddr.ToString()));
                        m_oGetLogsWorker.ReportProgress(-1, oEvent);
                        return false;
                    }
                }
                else
                {
                    // Reached when a poll reply stops echoing the query before the transfer
                    // completes.
                    oEvent = new ProgressEvent(ProgressEvent.EventType.GetLog, ProgressEvent.EStatus.Failed, SR.LoggingPanel_InitiatingLogfileTransferFailed(ipAddr.ToString()));
                    m_oGetLogsWorker.ReportProgress(-1, oEvent);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any stage, including the HTTP requests and the download, end
                // here with their message as the Failed text.
                ProgressEvent oEvent = new ProgressEvent(ProgressEvent.EventType.GetLog, ProgressEvent.EStatus.Failed, ex.Message);
                m_oGetLogsWorker.ReportProgress(-1, oEvent);
                return false;
            }
            finally
            {
                DTAInstrument.UnlockInstrument();
            }

            return true;
        }

        private bool VerifyM7100LogConnection(IPAddress ipAddr)
        {
            // Maps the radio choice to the request: Recent gives getrecent, Nak gives getnak, and
            // anything else (All, or None if reached) gives getall.
            string sURLSub = string.Format("logchoice={0}", this.rbM7100Recent.Checked ? "getrecent" : this.rbM7100Nak.Checked ? "getnak" : "getall");
            // E.g. with Recent selected the request is getlog.sh?logchoice=getrecent on the
            // instrument's address.
            string sURL = string.Format("http://{0}/cgi-bin/getlog.sh?{1}", ipAddr, sURLSub);

            bool bResult = false;
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(sURL);
                req.Proxy = null; //PROXY issue in enterprise environments
                req.Method = "GET";
                req.UserAgent = "Dta log retrieval";
                // KeepAlive is off, so each request uses its own connection.
                req.KeepAlive = false;
                int nLineNumber = 0;

                using (StreamReader sr = new StreamReader(req.GetResponse().GetResponseStream(), true))
                {
                    while (!sr.EndOfStream)
                    {
                        string sLine = sr.ReadLine();
                        ++nLineNumber;
                        // Only the second line of the reply counts. The connection is accepted
                        // when that line contains the same "logchoice=..." text that was sent. Any
                        // other content, or a reply under two lines, gives false. Network errors
                        // propagate to the caller.
                        if (nLineNumber == 2)
                        {
                            if (sLine.Contains(sURLSub))
                                bResult = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrown to HarvestM7100Logs, which turns it into a Failed event.
                throw ex;
            }
            return bResult;
        }

        /// <summary>
        /// One poll: reads the instrument's reply lines into the out values and returns true while
        /// the transfer is accepted but not finished.
        /// </summary>
        private bool PollM7100LogTransfer(IPAddress ipAddr, out long logSize, out string Md5, out bool bComplete)
        {
            bool bReady = false;
            logSize = 0;
            Md5 = string.Empty;
            bComplete = false;

            string sURLSub = string.Format("logchoice={0}", this.rbM7100Recent.Checked ? "pollfast" : this.rbM7100Nak.Checked ? "pollfast" : "pollslow");
            string sURL = string.Format("http://{0}/cgi-bin/getlog.sh?{1}", ipAddr, sURLSub);

            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(sURL);
                req.Proxy = null; //PROXY issue in enterprise environments
                req.Method = "GET";
                int nLineNumber = 0;

                using (StreamReader sr = new StreamReader(req.GetResponse().GetResponseStream(), true))
                {
                    bool bFinished = false;
                    while (!sr.EndOfStream)
                    {
                        string sLine = sr.ReadLine();
                        ++nLineNumber;
                        switch (nLineNumber)
                        {
                            case 2:
                                if (sLine.Contains(sURLSub))
                                    bReady = true;
                                break;
                            case 3:
                                long nSize = 0;
                                if (long.TryParse(sLine, out nSize))
                                {
                                    logSize = nSize;
                                }
                                break;
                            case 4:
                                int nFinished = 0;
                                if (int.TryParse(sLine, out nFinished))
                                {
                                    bFinished = (nFinished == 1);
                                }
                                break;
                            case 5:
                                Md5 = sLine;
                                if (bFinished)
                                {
                                    bComplete = true;
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // A finished transfer is reported as not ready, so the caller's polling loop stops.
            // Only bComplete then carries the success.
            if (bComplete)
                bReady = false;

            return bReady;
        }

        /// <summary>
        /// Downloads the instrument archive into the outgoing folder, then asks the instrument to
        /// clean up, and returns the path it wrote to.
        /// </summary>
        private string M7100DownloadFile(IPAddress ipAddr)
        {
            // Same outgoing folder as HarvestDtaLogs, so the grid lists the instrument archive
            // alongside the local ones.
            string sDestFolder = Path.Combine(GetDTALogPath(), OUTGOING_FOLDER);
            string sCompany = FileHelper.MakeValidFileName(txtCompanyName.Text.Trim());
            if (!Directory.Exists(sDestFolder))
            {
                Directory.CreateDirectory(sDestFolder);
            }
            // Named m7log_<company>_<serial>_yyyyMMdd_HHmm.tgz; the selected instrument is
            // dereferenced here and must still be set.
            string sLogFile = string.Format("m7log_{0}_{1}_{2}.tgz", sCompany, DTAInstrument.SelectedInstrument.SerialNumber, DateTime.Now.ToString("yyyyMMdd_HHmm"));

            string sFile = Path.Combine(sDestFolder, sLogFile);

            // The archive comes from a different endpoint from the one used for verify and poll.
            string sURL = string.Format("http://{0}/cgi-bin/getlogtar.tbz", ipAddr);

            System.Net.WebClient oWebClient = new System.Net.WebClient();
            // DownloadFile throws on a failed transfer. HarvestM7100Logs catches that and reports
            // it as a Failed event.
            oWebClient.DownloadFile(sURL, sFile);

            //All the info is in the file now, tell the instrument to cleanup any references
            sURL = string.Format("http://{0}/cgi-bin/getlog.sh?logchoice=cleanup", ipAddr);

            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(sURL);
                req.Proxy = null; //PROXY issue in enterprise environments
                req.Method = "GET";
                // The cleanup reply is neither read nor checked, and any error is ignored, so a
                // failed cleanup still returns the downloaded path.
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
            }
            catch (Exception)
            {
            }

            return sFile;
        }

        /// <summary>
        /// Finds the root folder for all log work: the directory of the log4net file appender, else
        /// a folder under the user profile, else an empty string.
        /// </summary>
        private string GetDTALogPath()
        {
            // Uses the first logger in the repository and scans its parent's appenders; any
            // exception on that path, such as no loggers existing, falls through to the fallback.
            try
            {
                // Getting the Log4D4 log path
                foreach (log4net.Appender.IAppender oIApp in ((log4net.Repository.Hierarchy.Logger)s_oLog.Logger.Repository.GetCurrentLoggers()[0]).Parent.Appenders)
                {
                    if (oIApp is log4net.Appender.FileAppender)
                    {
                        // The directory of the first FileAppender found, even if other file
                        // appenders follow.
                        return Path.GetDirectoryName((oIApp as log4net.Appender.FileAppender).File);
                    }
                }
            }
            catch
            {

            }

            try
            {
                // Fallback: the DOBLELOGS_FOLDER name under the user profile, whether or not it
                // exists.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), DOBLELOGS_FOLDER);
            }
            catch
            {

            }
            // Reached only if both attempts throw; callers then combine folder names onto an empty
            // root, which gives a path relative to the current directory.
            return string.Empty;
        }

        /// <summary>
        /// Rebuilds the grid from the outgoing folder and greys the rows of sent files.
        /// </summary>
        private void RefreshOutgoingFiles()
        {
            List<UploadFileInfo> colFiles = new List<UploadFileInfo>();
            // Purge stays off until the selection-changed handler sees at least one selected row.
            btnPurge.Enabled = false;

            string sDtaLogPath = System.IO.Path.Combine(GetDTALogPath(), OUTGOING_FOLDER);
            // A missing folder binds an empty list, which clears the grid.
            if (Directory.Exists(sDtaLogPath))
            {
                DirectoryInfo di = new DirectoryInfo(sDtaLogPath);
                // Every file is listed, not only archives this panel created.
                FileInfo[] colHarvestFiles = di.GetFiles();
                foreach (FileInfo fi in colHarvestFiles)
                {
                    colFiles.Add(new UploadFileInfo(fi));
                }
            }
            // Rebinding rebuilds all rows. Sent files (trailing "~") are then greyed, with their
            // Sent cell centred.
            dgvSendLogFiles.DataSource = colFiles;
            // Runs after binding, because the rows only exist once DataSource is set.
            for (int i = 0; i < dgvSendLogFiles.RowCount; i++)
            {
                if (((UploadFileInfo)dgvSendLogFiles.Rows[i].DataBoundItem).Sent)
                {
                    // InheritedStyle returns the effective style for the row. Gray is set on it
                    // before it is assigned back as the row's own style.
                    DataGridViewCellStyle oStyle = dgvSendLogFiles.Rows[i].InheritedStyle;
                    // Gray marks sent files; CanEnableSendButton separately blocks sending them
                    // again.
                    oStyle.ForeColor = Color.Gray;
                    dgvSendLogFiles.Rows[i].DefaultCellStyle = oStyle;
                    // Only the Sent cell of sent rows is centred; other cells keep the grid's
                    // MiddleLeft default.
                    dgvSendLogFiles.Rows[i].Cells["Sent"].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
        }
        #endregion Private Methods

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpGetLogFiles = new System.Windows.Forms.GroupBox();
            this.grpDTALogs = new System.Windows.Forms.GroupBox();
            this.rbDTANone = new System.Windows.Forms.RadioButton();
            this.rbDTARecent = new System.Windows.Forms.RadioButton();
            this.rbDTAAll = new System.Windows.Forms.RadioButton();
            this.lblGetFileStatus = new System.Windows.Forms.Label();
            this.grpConnectedInstrument = new System.Windows.Forms.GroupBox();
            this.rbM7100Nak = new System.Windows.Forms.RadioButton();
            this.rbM7100None = new System.Windows.Forms.RadioButton();
            this.rbM7100Recent = new System.Windows.Forms.RadioButton();
            this.rbM7100All = new System.Windows.Forms.RadioButton();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.btnGetLogFiles = new System.Windows.Forms.Button();
            this.progbarGetLogFiles = new Syncfusion.Windows.Forms.Tools.ProgressBarAdv();
            this.grpSendLogFiles = new System.Windows.Forms.GroupBox();
            this.dgvSendLogFiles = new System.Windows.Forms.DataGridView();
            this.lblSendFileStatus = new System.Windows.Forms.Label();
            this.btnPurge = new System.Windows.Forms.Button();
            this.progbarSendLogFiles = new Syncfusion.Windows.Forms.Tools.ProgressBarAdv();
            this.btnSendLogFiles = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpGetLogFiles.SuspendLayout();
            this.grpDTALogs.SuspendLayout();
            this.grpConnectedInstrument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progbarGetLogFiles)).BeginInit();
            this.grpSendLogFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSendLogFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progbarSendLogFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // grpGetLogFiles
            // 
            this.grpGetLogFiles.Controls.Add(this.grpDTALogs);
            this.grpGetLogFiles.Controls.Add(this.lblGetFileStatus);
            this.grpGetLogFiles.Controls.Add(this.grpConnectedInstrument);
            this.grpGetLogFiles.Controls.Add(this.txtCompanyName);
            this.grpGetLogFiles.Controls.Add(this.lblCompanyName);
            this.grpGetLogFiles.Controls.Add(this.btnGetLogFiles);
            this.grpGetLogFiles.Controls.Add(this.progbarGetLogFiles);
            this.grpGetLogFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpGetLogFiles.ForeColor = System.Drawing.Color.Navy;
            this.grpGetLogFiles.Location = new System.Drawing.Point(12, 16);
            this.grpGetLogFiles.Name = "grpGetLogFiles";
            this.grpGetLogFiles.Size = new System.Drawing.Size(799, 246);
            this.grpGetLogFiles.TabIndex = 0;
            this.grpGetLogFiles.TabStop = false;
            this.grpGetLogFiles.Text = "$Get Log Files";
            // 
            // grpDTALogs
            // 
            this.grpDTALogs.Controls.Add(this.rbDTANone);
            this.grpDTALogs.Controls.Add(this.rbDTARecent);
            this.grpDTALogs.Controls.Add(this.rbDTAAll);
            this.grpDTALogs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDTALogs.ForeColor = System.Drawing.Color.Navy;
            this.grpDTALogs.Location = new System.Drawing.Point(328, 71);
            this.grpDTALogs.Name = "grpDTALogs";
            this.grpDTALogs.Size = new System.Drawing.Size(299, 111);
            this.grpDTALogs.TabIndex = 9;
            this.grpDTALogs.TabStop = false;
            this.grpDTALogs.Text = "$DTA Logs";
            // 
            // rbDTANone
            // 
            this.rbDTANone.AutoSize = true;
            this.rbDTANone.Checked = true;
            this.rbDTANone.Location = new System.Drawing.Point(16, 20);
            this.rbDTANone.Name = "rbDTANone";
            this.rbDTANone.Size = new System.Drawing.Size(57, 17);
            this.rbDTANone.TabIndex = 7;
            this.rbDTANone.TabStop = true;
            this.rbDTANone.Text = "$None";
            this.rbDTANone.UseVisualStyleBackColor = true;
            // 
            // rbDTARecent
            // 
            this.rbDTARecent.AutoSize = true;
            this.rbDTARecent.Location = new System.Drawing.Point(16, 42);
            this.rbDTARecent.Name = "rbDTARecent";
            this.rbDTARecent.Size = new System.Drawing.Size(111, 17);
            this.rbDTARecent.TabIndex = 5;
            this.rbDTARecent.Text = "$Recent Log Files";
            this.rbDTARecent.UseVisualStyleBackColor = true;
            // 
            // rbDTAAll
            // 
            this.rbDTAAll.AutoSize = true;
            this.rbDTAAll.Location = new System.Drawing.Point(16, 64);
            this.rbDTAAll.Name = "rbDTAAll";
            this.rbDTAAll.Size = new System.Drawing.Size(87, 17);
            this.rbDTAAll.TabIndex = 6;
            this.rbDTAAll.Text = "$All Log Files";
            this.rbDTAAll.UseVisualStyleBackColor = true;
            // 
            // lblGetFileStatus
            // 
            this.lblGetFileStatus.Location = new System.Drawing.Point(7, 186);
            this.lblGetFileStatus.Name = "lblGetFileStatus";
            this.lblGetFileStatus.Size = new System.Drawing.Size(786, 23);
            this.lblGetFileStatus.TabIndex = 8;
            this.lblGetFileStatus.Text = "{harvest file status}";
            this.lblGetFileStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // grpConnectedInstrument
            // 
            this.grpConnectedInstrument.Controls.Add(this.rbM7100Nak);
            this.grpConnectedInstrument.Controls.Add(this.rbM7100None);
            this.grpConnectedInstrument.Controls.Add(this.rbM7100Recent);
            this.grpConnectedInstrument.Controls.Add(this.rbM7100All);
            this.grpConnectedInstrument.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpConnectedInstrument.ForeColor = System.Drawing.Color.Navy;
            this.grpConnectedInstrument.Location = new System.Drawing.Point(26, 71);
            this.grpConnectedInstrument.Name = "grpConnectedInstrument";
            this.grpConnectedInstrument.Size = new System.Drawing.Size(292, 111);
            this.grpConnectedInstrument.TabIndex = 7;
            this.grpConnectedInstrument.TabStop = false;
            this.grpConnectedInstrument.Text = "$Instrument Logs (ip address)";
            // 
            // rbM7100Nak
            // 
            this.rbM7100Nak.AutoSize = true;
            this.rbM7100Nak.Location = new System.Drawing.Point(16, 64);
            this.rbM7100Nak.Name = "rbM7100Nak";
            this.rbM7100Nak.Size = new System.Drawing.Size(111, 17);
            this.rbM7100Nak.TabIndex = 8;
            this.rbM7100Nak.Text = "$Recent Log Files";
            this.rbM7100Nak.UseVisualStyleBackColor = true;
            // 
            // rbM7100None
            // 
            this.rbM7100None.AutoSize = true;
            this.rbM7100None.Checked = true;
            this.rbM7100None.Location = new System.Drawing.Point(16, 20);
            this.rbM7100None.Name = "rbM7100None";
            this.rbM7100None.Size = new System.Drawing.Size(57, 17);
            this.rbM7100None.TabIndex = 7;
            this.rbM7100None.TabStop = true;
            this.rbM7100None.Text = "$None";
            this.rbM7100None.UseVisualStyleBackColor = true;
            // 
            // rbM7100Recent
            // 
            this.rbM7100Recent.AutoSize = true;
            this.rbM7100Recent.Location = new System.Drawing.Point(16, 42);
            this.rbM7100Recent.Name = "rbM7100Recent";
            this.rbM7100Recent.Size = new System.Drawing.Size(111, 17);
            this.rbM7100Recent.TabIndex = 5;
            this.rbM7100Recent.Text = "$Recent Log Files";
            this.rbM7100Recent.UseVisualStyleBackColor = true;
            // 
            // rbM7100All
            // 
            this.rbM7100All.AutoSize = true;
            this.rbM7100All.Location = new System.Drawing.Point(16, 86);
            this.rbM7100All.Name = "rbM7100All";
            this.rbM7100All.Size = new System.Drawing.Size(87, 17);
            this.rbM7100All.TabIndex = 6;
            this.rbM7100All.Text = "$All Log Files";
            this.rbM7100All.UseVisualStyleBackColor = true;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(287, 26);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(353, 20);
            this.txtCompanyName.TabIndex = 0;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.ForeColor = System.Drawing.Color.Navy;
            this.lblCompanyName.Location = new System.Drawing.Point(26, 25);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(255, 23);
            this.lblCompanyName.TabIndex = 1;
            this.lblCompanyName.Text = "$Enter or edit Company Name";
            this.lblCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnGetLogFiles
            // 
            this.btnGetLogFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnGetLogFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetLogFiles.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnGetLogFiles.Location = new System.Drawing.Point(633, 106);
            this.btnGetLogFiles.Name = "btnGetLogFiles";
            this.btnGetLogFiles.Size = new System.Drawing.Size(150, 32);
            this.btnGetLogFiles.TabIndex = 4;
            this.btnGetLogFiles.Text = "$Get Log files";
            this.btnGetLogFiles.UseVisualStyleBackColor = false;
            // 
            // progbarGetLogFiles
            // 
            this.progbarGetLogFiles.BackGradientEndColor = System.Drawing.Color.White;
            this.progbarGetLogFiles.BackGradientStartColor = System.Drawing.Color.LightGray;
            this.progbarGetLogFiles.BackgroundStyle = Syncfusion.Windows.Forms.Tools.ProgressBarBackgroundStyles.Gradient;
            this.progbarGetLogFiles.BackMultipleColors = new System.Drawing.Color[0];
            this.progbarGetLogFiles.BackSegments = false;
            this.progbarGetLogFiles.BackTubeEndColor = System.Drawing.Color.White;
            this.progbarGetLogFiles.BackTubeStartColor = System.Drawing.Color.LightGray;
            this.progbarGetLogFiles.Border3DStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.progbarGetLogFiles.BorderColor = System.Drawing.Color.Black;
            this.progbarGetLogFiles.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.progbarGetLogFiles.CustomText = null;
            this.progbarGetLogFiles.CustomWaitingRender = false;
            this.progbarGetLogFiles.FontColor = System.Drawing.Color.White;
            this.progbarGetLogFiles.ForegroundImage = null;
            this.progbarGetLogFiles.ForeSegments = false;
            this.progbarGetLogFiles.GradientEndColor = System.Drawing.Color.Green;
            this.progbarGetLogFiles.GradientStartColor = System.Drawing.Color.Chartreuse;
            this.progbarGetLogFiles.Location = new System.Drawing.Point(6, 213);
            this.progbarGetLogFiles.MultipleColors = new System.Drawing.Color[] {
        System.Drawing.Color.Green,
        System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))))};
            this.progbarGetLogFiles.Name = "progbarGetLogFiles";
            this.progbarGetLogFiles.ProgressStyle = Syncfusion.Windows.Forms.Tools.ProgressBarStyles.WaitingGradient;
            this.progbarGetLogFiles.SegmentWidth = 12;
            this.progbarGetLogFiles.Size = new System.Drawing.Size(787, 23);
            this.progbarGetLogFiles.Step = 3;
            this.progbarGetLogFiles.TabIndex = 3;
            this.progbarGetLogFiles.TextStyle = Syncfusion.Windows.Forms.Tools.ProgressBarTextStyles.Percentage;
            this.progbarGetLogFiles.ThemesEnabled = false;
            this.progbarGetLogFiles.TubeEndColor = System.Drawing.Color.Black;
            this.progbarGetLogFiles.TubeStartColor = System.Drawing.Color.Red;
            this.progbarGetLogFiles.Value = 1;
            this.progbarGetLogFiles.WaitingGradientInterval = 1;
            this.progbarGetLogFiles.WaitingGradientWidth = 50;
            // 
            // grpSendLogFiles
            // 
            this.grpSendLogFiles.Controls.Add(this.dgvSendLogFiles);
            this.grpSendLogFiles.Controls.Add(this.lblSendFileStatus);
            this.grpSendLogFiles.Controls.Add(this.btnPurge);
            this.grpSendLogFiles.Controls.Add(this.progbarSendLogFiles);
            this.grpSendLogFiles.Controls.Add(this.btnSendLogFiles);
            this.grpSendLogFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSendLogFiles.ForeColor = System.Drawing.Color.Navy;
            this.grpSendLogFiles.Location = new System.Drawing.Point(12, 280);
            this.grpSendLogFiles.Name = "grpSendLogFiles";
            this.grpSendLogFiles.Size = new System.Drawing.Size(799, 268);
            this.grpSendLogFiles.TabIndex = 1;
            this.grpSendLogFiles.TabStop = false;
            this.grpSendLogFiles.Text = "$Send Log Files";
            // 
            // dgvSendLogFiles
            // 
            this.dgvSendLogFiles.AllowUserToAddRows = false;
            this.dgvSendLogFiles.AllowUserToDeleteRows = false;
            this.dgvSendLogFiles.BackgroundColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSendLogFiles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSendLogFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSendLogFiles.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSendLogFiles.Location = new System.Drawing.Point(7, 31);
            this.dgvSendLogFiles.Name = "dgvSendLogFiles";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSendLogFiles.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSendLogFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSendLogFiles.Size = new System.Drawing.Size(620, 178);
            this.dgvSendLogFiles.TabIndex = 10;
            // 
            // lblSendFileStatus
            // 
            this.lblSendFileStatus.Location = new System.Drawing.Point(10, 214);
            this.lblSendFileStatus.Name = "lblSendFileStatus";
            this.lblSendFileStatus.Size = new System.Drawing.Size(783, 23);
            this.lblSendFileStatus.TabIndex = 9;
            this.lblSendFileStatus.Text = "{send file status}";
            this.lblSendFileStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnPurge
            // 
            this.btnPurge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnPurge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPurge.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnPurge.Location = new System.Drawing.Point(643, 65);
            this.btnPurge.Name = "btnPurge";
            this.btnPurge.Size = new System.Drawing.Size(138, 32);
            this.btnPurge.TabIndex = 6;
            this.btnPurge.Text = "$Purge Log files";
            this.btnPurge.UseVisualStyleBackColor = false;
            // 
            // progbarSendLogFiles
            // 
            this.progbarSendLogFiles.BackGradientEndColor = System.Drawing.Color.White;
            this.progbarSendLogFiles.BackGradientStartColor = System.Drawing.Color.LightGray;
            this.progbarSendLogFiles.BackMultipleColors = new System.Drawing.Color[0];
            this.progbarSendLogFiles.BackSegments = false;
            this.progbarSendLogFiles.BackTubeEndColor = System.Drawing.Color.White;
            this.progbarSendLogFiles.BackTubeStartColor = System.Drawing.Color.LightGray;
            this.progbarSendLogFiles.Border3DStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.progbarSendLogFiles.BorderColor = System.Drawing.Color.Black;
            this.progbarSendLogFiles.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.progbarSendLogFiles.CustomText = null;
            this.progbarSendLogFiles.CustomWaitingRender = false;
            this.progbarSendLogFiles.FontColor = System.Drawing.Color.White;
            this.progbarSendLogFiles.ForegroundImage = null;
            this.progbarSendLogFiles.ForeSegments = false;
            this.progbarSendLogFiles.GradientEndColor = System.Drawing.Color.Green;
            this.progbarSendLogFiles.GradientStartColor = System.Drawing.Color.Chartreuse;
            this.progbarSendLogFiles.Location = new System.Drawing.Point(7, 240);
            this.progbarSendLogFiles.MultipleColors = new System.Drawing.Color[0];
            this.progbarSendLogFiles.Name = "progbarSendLogFiles";
            this.progbarSendLogFiles.ProgressStyle = Syncfusion.Windows.Forms.Tools.ProgressBarStyles.Gradient;
            this.progbarSendLogFiles.SegmentWidth = 12;
            this.progbarSendLogFiles.Size = new System.Drawing.Size(786, 23);
            this.progbarSendLogFiles.Step = 3;
            this.progbarSendLogFiles.TabIndex = 5;
            this.progbarSendLogFiles.TextStyle = Syncfusion.Windows.Forms.Tools.ProgressBarTextStyles.Percentage;
            this.progbarSendLogFiles.ThemesEnabled = false;
            this.progbarSendLogFiles.TubeEndColor = System.Drawing.Color.Black;
            this.progbarSendLogFiles.TubeStartColor = System.Drawing.Color.Red;
            this.progbarSendLogFiles.Value = 1;
            this.progbarSendLogFiles.WaitingGradientInterval = 1;
            this.progbarSendLogFiles.WaitingGradientWidth = 50;
            // 
            // btnSendLogFiles
            // 
            this.btnSendLogFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnSendLogFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendLogFiles.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnSendLogFiles.Location = new System.Drawing.Point(643, 141);
            this.btnSendLogFiles.Name = "btnSendLogFiles";
            this.btnSendLogFiles.Size = new System.Drawing.Size(138, 32);
            this.btnSendLogFiles.TabIndex = 2;
            this.btnSendLogFiles.Text = "$Send to Obsaro";
            this.btnSendLogFiles.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCancel.Location = new System.Drawing.Point(685, 570);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "$Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // LogFileManagementPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpSendLogFiles);
            this.Controls.Add(this.grpGetLogFiles);
            this.Name = "LogFileManagementPanel";
            this.Size = new System.Drawing.Size(877, 657);
            this.Controls.SetChildIndex(this.grpGetLogFiles, 0);
            this.Controls.SetChildIndex(this.grpSendLogFiles, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.grpGetLogFiles.ResumeLayout(false);
            this.grpGetLogFiles.PerformLayout();
            this.grpDTALogs.ResumeLayout(false);
            this.grpDTALogs.PerformLayout();
            this.grpConnectedInstrument.ResumeLayout(false);
            this.grpConnectedInstrument.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progbarGetLogFiles)).EndInit();
            this.grpSendLogFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSendLogFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progbarSendLogFiles)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}
