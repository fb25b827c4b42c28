using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.IO.Compression;
using System.Text;
using log4net;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;
using Obsaro.DtaInstrument;
using Obsaro.SfraInstrument;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using SharedSR = CysaRo.LocalizedStrings.SR;

namespace Obsaro.ObsaroTestAssistant.UI
{

    /// <summary>
    /// RequiredInstrument returns AnyInstrumentType, so the instrument family checks happen in this
    /// class instead: per row in UpdateFirmwareGrid, for Run in SetRunAndBrowseButtonsState, and
    /// before an install in InstrumentSetup and ValidateFirmwareSelections.
    /// </summary>
    public class SfraUpdateFirmwarePanel : DtaInstrumentDiagnosticsPanelBase
    {

        #region Private variables

        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(SfraUpdateFirmwarePanel));

        /// <summary>
        /// Set when at least one listed file is ticked. UpdateFirmwareGrid and
        /// firmwareGrid_CheckBoxClick recompute it from the rows, and Run can only be enabled while
        /// it is true.
        /// </summary>
        private bool m_bFileSelected;
        /// <summary>
        /// True from the Run click until the worker's finally block, or until Run is abandoned;
        /// while it is set, the grid and Run stay disabled.
        /// </summary>
        private bool m_bFirmwareInstallInProgress = false;

        // Indexes into thisGrid (UI Grid)
        protected const int RBANR = 1;
        /// <summary>
        /// Rows of idGrid: row 1 (RBANR) is the banner that covers both columns, and rows 2 and 3
        /// hold the serial number and firmware version in column CVALUES.
        /// </summary>
        protected const int RSERIALNUM = 2;
        protected const int RFIRMWARE_VERSION = 3;

        //Grid column positions
        protected const int CLABELS = 1;
        /// <summary>
        /// Column 1 of idGrid holds the row labels, and column 2 holds the values written by
        /// UpdateIDGrid.
        /// </summary>
        protected const int CVALUES = 2;

        // Firmware Grid Row Header 1 - blue bar across all 
        protected const int RHDR1 = 2;

        // Firmware Grid Row Header 2 - column names that describe the rows of versions to appear below
        protected const int RHDR2 = 4;

        //Firmware Grid Version Info starts at this row
        protected const int RFIRSTDATA = 5;

        // Firmware Grid Column Headers
        protected const int CHDRS = 1;
        /// <summary>
        /// Row RHDR1 holds the folder label in CFOLDER, the folder path in the covered cell
        /// spanning columns 2 and 3, and the Browse push button in column 4.
        /// </summary>
        protected const int CFOLDER = 1;

        //Firmware Grid Column Data
        protected const int CINSTALL = 1;
        /// <summary>
        /// Columns of each data row: checkbox, file type label and version text. UpdateFirmwareGrid
        /// merges the version cell with column 4 through a covered range.
        /// </summary>
        protected const int CFIRMWARE_TYPE = 2;
        protected const int CFIRMWARE_VERSION = 3;
        protected const int CBROWSEBTN = 4;

        /// <summary>
        /// One entry per firmware file found. FirmwareFilesFound rebuilds it and sorts it highest
        /// version first, and an entry's index plus RFIRSTDATA is its grid row.
        /// </summary>
        private List<FirmwareFile> m_cFirmwareFiles = new List<FirmwareFile>();
        /// <summary>
        /// Folder currently listed. It stays empty until a folder with recognisable firmware is
        /// loaded, and once set it also prefills the Browse dialog.
        /// </summary>
        private string m_sFirmwareFolder = string.Empty;

        /// <summary>
        /// SetupFirmwareParameters fills it with one entry per file to send, in list order. An
        /// M4100 row adds two entries (kernel and ramdisk) and an amplifier row adds one.
        /// </summary>
        private FirmwareParameters[] m_cParameters; // max 3
        /// <summary>
        /// Allocated alongside m_cParameters. DoWork copies its element into m_oResults, then
        /// replaces that with the value returned by the upgrade call.
        /// </summary>
        private FirmwareResults[] m_cResults;       // max 3
        /// <summary>
        /// Parameters of the file being sent. DoWork sets it before each upgrade, and
        /// backgroundWorker_ProgressChanged reads it to name the firmware part in status messages.
        /// </summary>
        private FirmwareParameters m_oParameters;
        /// <summary>
        /// Result of the most recent upgrade call. RunWorkerCompleted treats null as a failure and
        /// otherwise reports from its oComResult.
        /// </summary>
        private FirmwareResults m_oResults;
        /// <summary>
        /// Loop bound for DoWork; RunButton_Clicked also uses it to pick the M4100 time estimate.
        /// </summary>
        private int m_iParamCount;              // number of parameters required (number of files to load)
        /// <summary>
        /// Last percentage shown, clamped to 100 before it reaches progressBar.
        /// </summary>
        private int m_iProgressPercentage;

        /// <summary>
        /// Name prefixes looked for inside the zip archives. They are matched against each entry
        /// name after ToUpper, so they must stay upper case.
        /// </summary>
        private string m_sM7x00ManifestFilenameRoot = "M7100-MANIFEST-";
        private readonly string m_sM5500ManifestFilenameRoot = "M5500-MANIFEST-";
        /// <summary>
        /// Family of the listed or ticked firmware. SetRunAndBrowseButtonsState enables Run only
        /// when it matches the selected instrument type.
        /// </summary>
        private EFirmwareType m_eSelectedFirmwareType = EFirmwareType.None;

        private IContainer components;
        /// <summary>
        /// firmwareGrid is docked inside firmwareGridPanel, so DoLayout positions the panel rather
        /// than the grid itself.
        /// </summary>
        private BoundGrid firmwareGrid;
        private BackgroundWorker backgroundWorker;
        private BoundGrid idGrid;
        private TextBox statusTextBox;
        private ProgressBar progressBar;
        private Panel firmwareGridPanel;

        public bool FileSelected
        {
            set { m_bFileSelected = value; }
            get { return m_bFileSelected; }
        }

        /// <summary>
        /// Also written from the worker thread, in the finally block of backgroundWorker_DoWork.
        /// </summary>
        public bool FirmwareInstallInProgress
        {
            set { m_bFirmwareInstallInProgress = value; }
            get { return m_bFirmwareInstallInProgress; }
        }

        public override ERequiredInstrument RequiredInstrument
        {
            get { return ERequiredInstrument.AnyInstrumentType; }
        }

        #endregion Private variables

        #region Constructor & destructor

        /// <summary>
        /// The order matters: InitializeComponent creates the grids that InitializeGrid configures,
        /// and InitializeLiterals then replaces the designer's placeholder texts with localized
        /// strings.
        /// </summary>
        public SfraUpdateFirmwarePanel()
        {
            InitializeComponent();

            InitializeGrid();
            InitializeLiterals();
            firmwareGrid.Properties.BackgroundColor = statusTextBox.BackColor = BackColor = StylePreferences.DefaultPanelBackColor;
            progressBar.Visible = false;
            // ReportProgress throws unless WorkerReportsProgress is true, and DoWork calls it for
            // both the bar and the status messages; cancellation is not offered.
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = false;
            // Lets the grid and its panel grow when the vertical scrollbar appears or disappears;
            // see VerticalScrollBarChanged.
            firmwareGrid.ScrollbarsVisibleChanged += new EventHandler(VerticalScrollBarChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Constructor & destructor

        #region Event Handling Methods

        /// <summary>
        /// Adds the system scrollbar width to the grid's exact width so the scrollbar has room
        /// beside the columns. The panel keeps its height, while the grid takes its exact height.
        /// </summary>
        private void VerticalScrollBarChanged(object sender, EventArgs e)
        {
            firmwareGridPanel.Size = new Size(firmwareGrid.ExactWidth + SystemInformation.VerticalScrollBarWidth, firmwareGridPanel.Height);
            firmwareGrid.Size = new Size(firmwareGrid.ExactWidth + SystemInformation.VerticalScrollBarWidth, firmwareGrid.ExactHeight);
        }

        /// <summary>
        /// Reuses the folder saved in session preferences only when FirmwareFilesFound recognises
        /// firmware there. That call also fills m_cFirmwareFiles, so the first UpdateFirmwareGrid
        /// already shows the rows.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (FirmwareFilesFound(Dta.SessionPreferences.FirmwareFolder))
            {
                m_sFirmwareFolder = Dta.SessionPreferences.FirmwareFolder;
            }

            UpdateStatusLine(string.Empty);
            // Passing true makes UpdateFirmwareGrid write a hint to the status line: click Browse
            // when the list is empty, otherwise tick a checkbox.
            UpdateFirmwareGrid(true);

            // Hooks the resize of both the grid and the parent, so DoLayout runs again whenever
            // either one changes size.
            firmwareGrid.SizingParent = this.Parent;
            firmwareGrid.SizeChanged += new EventHandler(control_SizeChanged);
            Parent.SizeChanged += new EventHandler(control_SizeChanged);

            // CheckBoxClick is hooked after the first UpdateFirmwareGrid has set up the checkbox
            // cells.
            firmwareGrid.CheckBoxClick += new GridCellClickEventHandler(firmwareGrid_CheckBoxClick);
            // The Run hint button is captioned as the install action.
            SetHintButtonText(EButtonHint.Run, SR.UpdateFirmwareDiag_InstallFirmware);

            // DoLayout runs after the base load so it uses the sizes in effect at that point.
            base.OnLoad(e);
            DoLayout();
        }

        /// <summary>
        /// Each activation re-reads the selected instrument. UpdateFirmwareGrid(false) re-evaluates
        /// which rows are allowed and clears ticks on rows that no longer are, without changing the
        /// status line.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();

            UpdateIDGrid();
            UpdateFirmwareGrid(false);
            SetRunAndBrowseButtonsState();
        }

        //Respond to windows events* that result in the container resizing. 
        // *-in this case for instance, the event can be triggered by the status bar appearing instrument is connected)
        private void control_SizeChanged(object sender, EventArgs e)
        {
            DoLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoLayout();
        }

        /// <summary>
        /// Layout (center grids, if possible with some whitespace between them)
        /// </summary>
        private void DoLayout()
        {
            SuspendLayout();

            // Total height of the stacked controls with their gaps: 5 above idGrid, 5 after it, 20
            // before the status box, 5 before the progress bar. With the designer heights 141,
            // 301, 37 and 20 this gives 534.
            int exactHeight = 5 + idGrid.ExactHeight + 5 + firmwareGridPanel.Height + 20 + statusTextBox.Height + 5 + progressBar.Height;
            int grdTop = 5;

            // Spare height is halved and added as top margin, capped at 45 pixels. For example,
            // client height 634 leaves 100 spare, half is 50, so grdTop becomes 5 + 45 = 50.
            if (exactHeight < ClientRectangle.Height)
                grdTop += Math.Min(45, (ClientRectangle.Height - exactHeight) / 2);

            idGrid.Top = grdTop;
            // Each control is placed directly under the one above, so changing a height only needs
            // the sum above to be kept in step.
            firmwareGridPanel.Top = 5 + idGrid.Bottom;
            statusTextBox.Top = 20 + firmwareGridPanel.Bottom;
            progressBar.Top = statusTextBox.Bottom;

            // w is never narrower than the widest control, and each control's left edge is 5 plus
            // half the spare width. For example, w = 928 and the progress bar's width of 857 give
            // 5 + 35 = 40.
            int w = Math.Max(ClientRectangle.Width, idGrid.Width);
            w = Math.Max(w, firmwareGridPanel.Width);
            w = Math.Max(w, statusTextBox.Width);
            w = Math.Max(w, progressBar.Width);
            idGrid.Left = 5 + Math.Max(0, (w - idGrid.Width) / 2);
            firmwareGridPanel.Left = 5 + Math.Max(0, (w - firmwareGridPanel.Width) / 2);
            statusTextBox.Left = 5 + Math.Max(0, (w - statusTextBox.Width) / 2);
            progressBar.Left = 5 + Math.Max(0, (w - progressBar.Width) / 2);

            // idGrid has three fixed rows, so its scrollbars are turned off after every layout.
            idGrid.VScroll = idGrid.HScroll = false;

            ResumeLayout();
        }
        #endregion Event Handling Methods

        #region Initialize

        private void InitializeGrid()
        {
            firmwareGrid.BeginUpdate();

            // Row 0 and column 0 are the grid's own headers. Hiding them makes row 1 and column 1
            // the first visible cells, which is why every index constant starts at 1.
            firmwareGrid.HideRows[0] = firmwareGrid.HideCols[0] = true;

            firmwareGrid.Rows.FrozenCount = 4; // 4 rows at the top of the Firmware Grid that are ALWAYS FROZEN and do not scroll
            // These settings override the designer's UseNewLayoutApproach = false and
            // VScrollBehavior = Disabled. Exact sizing lets VerticalScrollBarChanged and DoLayout
            // rely on ExactWidth and ExactHeight.
            firmwareGrid.UseNewLayoutApproach = true;
            firmwareGrid.ForceGridToExactSize = true;
            firmwareGrid.VScrollBehavior = GridScrollbarMode.Automatic;
            firmwareGrid.Dock = DockStyle.Fill;

            firmwareGrid.EndUpdate(false);

            //----------------------------

            idGrid.BeginUpdate();

            idGrid.HideRows[0] = idGrid.HideCols[0] = true;

            idGrid.EndUpdate(false);

        }

        /// <summary>
        /// Initializes the literals.
        /// </summary>
        private void InitializeLiterals()
        {

            // idgrid
            //--------------
            idGrid[RBANR, CLABELS].Text = SR.Diagnostic_InstrumentIdentification;
            // Overwrites the designer's "$" placeholder texts with localized resource strings.
            idGrid[RSERIALNUM, CLABELS].Text = SR.UpdateFirmwareDiag_SerialNumber;
            idGrid[RFIRMWARE_VERSION, CLABELS].Text = SR.UpdateFirmwareDiag_FirmwareVersion;

            // firmwaregrid
            //--------------

            firmwareGrid[1, 1].Text = SR.UpdateFirmwareDiag_FirmwareVersionsAvail;   // Version no. hdr.
            firmwareGrid[RHDR1, CFOLDER].Text = SR.UpdateFirmwareDiag_Folder;
            // This is the Browse cell at row RHDR1, column CBROWSEBTN, which
            // firmwareGrid_BrowseButtonClick tests for as row 2, column 4.
            firmwareGrid[RHDR1, CBROWSEBTN].Description = SR.UpdateFirmwareDiag_Browse;

            firmwareGrid[RHDR2, CINSTALL].Text = SR.UpdateFirmwareDiag_Install;
            firmwareGrid[RHDR2, CFIRMWARE_TYPE].Text = SR.UpdateFirmwareDiag_FirmwareType;
            firmwareGrid[RHDR2, CFIRMWARE_VERSION].Text = SR.UpdateFirmwareDiag_FirmwareVersion;

        }

        #endregion Initialize

        #region RunButton_Clicked methods and supporting methods
        /// <summary>
        /// Forwards to RunButton_Clicked, which reads neither argument, so null is passed for both.
        /// </summary>
        public override void F2RunTest()
        {
            RunButton_Clicked(null, null);
        }

        protected override void RunButton_Clicked(Object oSender, EventArgs e)
        {

            // A second click while the worker still runs is ignored, because RunWorkerAsync throws
            // on a busy worker.
            if (backgroundWorker.IsBusy)  //Just to avoid any conflict
                return;

            // The in-progress flag is raised before any dialog, so the grid and Run stay disabled
            // while the checks and confirmations below are shown. Every path that does not start
            // the worker clears it again.
            FirmwareInstallInProgress = true;
            SetRunAndBrowseButtonsState();

            // Another diagnostic is using the instrument; the install is abandoned rather than
            // queued.
            if (MInstrumentPanel.InstrumentDiagnosticInProgress)
            {
                MessageBox.Show(this, SR.Diagnostic_AnotherDiagnosticInProgress, SharedSR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                FirmwareInstallInProgress = false;
                SetRunAndBrowseButtonsState();
                return;
            }

            // Both values stay 0 for instrument types not listed in the switch below. They are
            // only used to fill in the confirmation text.
            int startScanWaitTime = 0, startScanRetries = 0;

            UpdateStatusLine(string.Empty);
            bool bFirmwareInstallMayBegin = false;

            // InstrumentSetup and ValidateFirmwareSelections each show their own message on
            // failure, so a false result here only needs to fall through to the reset at the end.
            if (InstrumentSetup())
            {
                UpdateIDGrid();

                if (ValidateFirmwareSelections())
                {

                    // New arrays are made on each run. SetupFirmwareParameters fills them and
                    // returns how many entries it used.
                    m_cParameters = new FirmwareParameters[3];
                    m_cResults = new FirmwareResults[3];
                    m_iParamCount = SetupFirmwareParameters();

                    // The two numbers go into the estimate message. For M4100 they depend on the
                    // entry count; for example, ticking only the amplifier row gives one entry, so
                    // 3 and 5.
                    switch (Test.DTAInstrument.SelectedInstrumentType)
                    {
                        case ETestSetType.M4100:
                            switch (m_iParamCount)
                            {
                                case 1: // amplifier only
                                    {
                                        startScanWaitTime = 3;
                                        startScanRetries = 5;
                                        break;
                                    }
                                case 2:  // both kernel AND amplifier
                                    {
                                        startScanWaitTime = 20;
                                        startScanRetries = 25;
                                        //Earlier timeout (start_scan attempts) was 5,22. 
                                        //Have been observing timeouts in this test against M4100 for up to 30 seconds. 
                                        //  This comes from performance tests and tests actually requested by CS.
                                        break;
                                    }
                                case 3:  // kernel, ramdisk AND amplifier
                                    {
                                        startScanWaitTime = 25;
                                        startScanRetries = 30;
                                    }
                                    break;
                            }
                            break;

                        case ETestSetType.M7100:
                        case ETestSetType.M7400:
                        case ETestSetType.M7800Monarch20:
                        case ETestSetType.M7800Monarch40:
                            startScanWaitTime = 35;
                            startScanRetries = 45;
                            //Earlier values: were 18,23. 
                            //Now using 35,45. See similar comments for M4100 above.
                            break;

                        case ETestSetType.M5500:
                            startScanWaitTime = 10;    // Approx 25s normal total. 25s for sleep, begin update, beginburning, then ftp file
                            startScanRetries = 14;
                            break;
                    }

                    // No is the default button, so pressing Enter does not start the update.
                    if (MessageBox.Show(SR.UpdateFirmwareDiag_WarningDoNotInterruptUpdate + "\n\n" + String.Format(SR.UpdateFirmwareDiag_FirmwareUpdateTimeEstimate, startScanWaitTime, startScanRetries) + "\n\n" + SR.UpdateFirmwareDiag_DoYouWishToContinue, SR.UpdateFirmwareDiag_UpdateFirmware, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        bFirmwareInstallMayBegin = true;
                    }
                }
            }

            // If any step above declined or failed, the in-progress flag is cleared and the
            // buttons are re-enabled; otherwise DoWork's finally block clears it.
            if (bFirmwareInstallMayBegin)
            {
                progressBar.Visible = true;
                progressBar.Value = 0;
                backgroundWorker.RunWorkerAsync();
            }
            else
            {
                FirmwareInstallInProgress = false;
                SetRunAndBrowseButtonsState();
            }
        }

        /// <summary>
        /// Walks m_cFirmwareFiles in list order and writes one FirmwareParameters entry per file to
        /// send, returning how many were written. An M4100 row writes the kernel entry, advances
        /// the index and then writes the ramdisk entry, so with both M4100 and amplifier rows
        /// ticked the count is 3. M4100 and amplifier paths are built from the folder plus resource
        /// file names; M7100 and M5500 rows use the full zip path recorded during the folder scan.
        /// </summary>
        private int SetupFirmwareParameters()
        {
            int iFileNo = 0;

            foreach (FirmwareFile oFirmwareFile in m_cFirmwareFiles)
            {
                if (oFirmwareFile.m_bInstall == true)
                {
                    FirmwareParameters oParams = new FirmwareParameters();
                    m_cParameters[iFileNo] = oParams;

                    switch (oFirmwareFile.m_eFirmwareType)
                    {
                        // For M4100's
                        case FirmwareFile.EFirmwareType.M4100Firmware:
                            {
                                //order of upgrade is important!

                                //on hart there can only be one of these
                                oParams.FirmwareType = EFirmware.FIRMWARE_KERNEL;
                                oParams.FilePathAndName = new FileInfo(m_sFirmwareFolder + "\\" + SR.UpdateFirmwareDiag_KernalFilename);

                                //increment the file count
                                iFileNo++;

                                oParams = new FirmwareParameters();
                                m_cParameters[iFileNo] = oParams;

                                // ramdisk
                                oParams.FirmwareType = EFirmware.FIRMWARE_RAMDISK;
                                oParams.FilePathAndName = new FileInfo(m_sFirmwareFolder + "\\" + SR.UpdateFirmwareDiag_RamDiskFilename);
                            }
                            break;

                        // For M4100 Amplifiers
                        case FirmwareFile.EFirmwareType.AmplifierFirmware:
                            {
                                //order of upgrade is important!

                                //amplifier must be last
                                oParams.FirmwareType = EFirmware.FIRMWARE_AMP;
                                oParams.FilePathAndName = new FileInfo(m_sFirmwareFolder + "\\" + SR.UpdateFirmwareDiag_AmplifierFilename);
                            }
                            break;

                        case FirmwareFile.EFirmwareType.M7100Firmware:
                            {
                                oParams.FirmwareType = EFirmware.FIRMWARE_M7X00;
                                oParams.FilePathAndName = new FileInfo(oFirmwareFile.m_sM7x00FirmwareFilename);
                            }
                            break;

                        case FirmwareFile.EFirmwareType.M5500Firmware:
                            {
                                oParams.FirmwareType = EFirmware.FIRMWARE_MSFR5500;
                                oParams.FilePathAndName = new FileInfo(oFirmwareFile.m_sM7x00FirmwareFilename);
                            }
                            break;
                    }
                    // Moves past the entry just written; for an M4100 row this is the second
                    // increment.
                    iFileNo++;
                }
            }

            return iFileNo;
        }

        /// <summary>
        /// Returns true only when at least one ticked row passes the checks. It first rejects
        /// unsupported instruments, old M4100 firmware on a 9600-baud serial link, and M5500 units
        /// on Bluetooth. Then, for each ticked row whose file version is equal to or older than the
        /// installed one, it asks the user to confirm. Declining clears that row's tick and
        /// triggers a grid refresh.
        /// </summary>
        private bool ValidateFirmwareSelections()
        {
            M4100Instrument oM4100Instrument = null;
            M7x00Instrument oM7X00Instrument = null;
            M5500Instrument oM5500Instrument = null;
            if (Test.DTAInstrument.SelectedInstrument is M4100Instrument)
            {
                oM4100Instrument = (M4100Instrument)Test.DTAInstrument.SelectedInstrument;
            }
            else if (Test.DTAInstrument.SelectedInstrument is M7x00Instrument)
            {
                oM7X00Instrument = (M7x00Instrument)Test.DTAInstrument.SelectedInstrument;
            }
            else if (Test.DTAInstrument.SelectedInstrument is M5500Instrument)
            {
                oM5500Instrument = (M5500Instrument)Test.DTAInstrument.SelectedInstrument;
            }
            else
            {
                // unsupported channel and/or instrument type.
                return false;
            }

            //M4100: if instrument has serial ch, and the baud is 9600, make sure fw version >= v3.04544
            if (oM4100Instrument != null && oM4100Instrument.Channel is MChannelSerial && ((MChannelSerial)oM4100Instrument.Channel).BaudRate == 9600)
            {
                // Versions are packed as major * 100000 + minor. Firmware 3 with minor revision
                // 4544 gives 304544 and passes; 3 with 4543 gives 304543 and is refused.
                if ((oM4100Instrument.FirmwareMajorRevision * 100000) + oM4100Instrument.FirmwareMinorRevision < 304544)
                {
                    MessageBox.Show(String.Format(SR.UpdateFirmwareDiag_InstalledVersionCannotUpdate, oM4100Instrument.FirmwareRevision), SharedSR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            // The null-conditional makes this false for any instrument that is not an M5500.
            if (oM5500Instrument?.Channel is SfraInstrument.MChannelBluetooth)
            {
                MessageBox.Show(SR.UpdateFirmwareDiag_M5500CannotUpdateOverBluetooth, SharedSR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            int iInstallCount = 0;
            bool bResetfirmwaregrid = false;
            foreach (FirmwareFile oFirmwareFile in m_cFirmwareFiles)
            {
                if (oFirmwareFile.m_bInstall == true)
                {
                    // Components an instrument does not supply stay 0. M4100 and amplifier
                    // firmware use only major and build, matching the two-part versions read by
                    // DetermineVersion.
                    int iMajorVersion = 0;
                    int iMinorVersion = 0;
                    int iBugFixNumber = 0;
                    int iBuildNumber = 0;

                    string sVersionString = string.Empty;

                    switch (oFirmwareFile.m_eFirmwareType)
                    {
                        case FirmwareFile.EFirmwareType.M4100Firmware:
                            if (oM4100Instrument != null)
                            {
                                iMajorVersion = oM4100Instrument.FirmwareMajorRevision;
                                iBuildNumber = oM4100Instrument.FirmwareMinorRevision;
                                sVersionString = String.Format(SR.UpdateFirmwareDiag_InstalledFirmwareMatchesDiskVersion, oM4100Instrument.FirmwareRevision);
                            }
                            break;

                        case FirmwareFile.EFirmwareType.AmplifierFirmware:
                            if (oM4100Instrument != null)
                            {
                                iMajorVersion = oM4100Instrument.AmpFirmwareMajorRevision;
                                iBuildNumber = oM4100Instrument.AmpFirmwareBuildNumber;
                                sVersionString = String.Format(SR.UpdateFirmwareDiag_InstalledAmpVersionMatchesDiskVersion, oM4100Instrument.AmpVersion);
                            }
                            break;

                        case FirmwareFile.EFirmwareType.M7100Firmware:
                            if (oM7X00Instrument != null)
                            {
                                iMajorVersion = oM7X00Instrument.FirmwareMajorRevision;
                                iMinorVersion = oM7X00Instrument.FirmwareMinorRevision;
                                iBugFixNumber = oM7X00Instrument.FirmwareBugFixNumber;
                                iBuildNumber = oM7X00Instrument.FirmwareBuildNumber;
                                sVersionString = String.Format(SR.UpdateFirmwareDiag_InstalledFirmwareMatchesDiskVersion, oM7X00Instrument.FirmwareRevision);
                            }
                            break;

                        case FirmwareFile.EFirmwareType.M5500Firmware:
                            if (oM5500Instrument != null)
                            {
                                iMajorVersion = oM5500Instrument.FirmwareMajorRevision;
                                iMinorVersion = oM5500Instrument.FirmwareMinorRevision;
                                iBugFixNumber = oM5500Instrument.FirmwareBugFixNumber;
                                iBuildNumber = oM5500Instrument.FirmwareBuildNumber;
                                sVersionString = String.Format(SR.UpdateFirmwareDiag_InstalledFirmwareMatchesDiskVersion, oM5500Instrument.FirmwareRevision);
                            }
                            break;
                    }

                    // System.Version compares one component at a time. For example, installed
                    // 3.0.0.4544 against file 3.0.0.4600 counts as newer and needs no
                    // confirmation.
                    System.Version oInstalledVersion = new System.Version(iMajorVersion, iMinorVersion, iBugFixNumber, iBuildNumber);
                    System.Version oSelectedVersion = new System.Version(oFirmwareFile.m_iMajorVersion, oFirmwareFile.m_iMinorVersion, oFirmwareFile.m_iBugFixNumber, oFirmwareFile.m_iBuildNumber);
                    string sConfirmationMessage = string.Empty;
                    // A newer file leaves the message empty and is counted without asking.
                    if (oSelectedVersion.CompareTo(oInstalledVersion) == 0)
                    {
                        //same version
                        sConfirmationMessage = sVersionString;
                    }
                    else if (oSelectedVersion.CompareTo(oInstalledVersion) < 0)
                    {
                        //old version
                        sConfirmationMessage = SR.UpdateFirmwareDiag_OlderFirmware;
                    }

                    if (sConfirmationMessage.Length > 0)
                    {
                        sConfirmationMessage += "\n\n";
                        sConfirmationMessage += SR.UpdateFirmwareDiag_DoYouWishToContinueWithUpdate;
                        // Choosing No clears the tick. The grid is refreshed once after the loop
                        // rather than for each row.
                        if (MessageBox.Show(sConfirmationMessage, SharedSR.Information, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            //don't update
                            oFirmwareFile.m_bInstall = false;
                            bResetfirmwaregrid = true;
                        }
                        else
                        {
                            iInstallCount++;
                        }
                    }
                    else
                    {
                        iInstallCount++;
                    }

                    // The new and installed amplifier versions are both packed as major * 1000 +
                    // build. For example, major 1 build 26 gives 1026 and passes, while major 1
                    // build 25 gives 1025 and the row is unticked with an error.
                    if (oFirmwareFile.m_bInstall && oFirmwareFile.m_eFirmwareType == FirmwareFile.EFirmwareType.AmplifierFirmware)
                    {
                        //if installing new amplifier firmware, make sure it is >= 5.1 and the current installed amp fimrware is at least 5.1
                        int iNewAmplifierVersion = (oFirmwareFile.m_iMajorVersion * 1000) + oFirmwareFile.m_iBuildNumber;    //make integer from version for easy comparison
                        int iInstalledAmplifierVersion = (oM4100Instrument.AmpFirmwareMajorRevision * 1000) + oM4100Instrument.AmpFirmwareBuildNumber;
                        if ((iNewAmplifierVersion < 1026) || (iInstalledAmplifierVersion < 1026))
                        {
                            MessageBox.Show(SR.UpdateFirmwareDiag_UpdateToAmpFirmwareNotAllowed, SharedSR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            oFirmwareFile.m_bInstall = false;
                            bResetfirmwaregrid = true;
                            iInstallCount--;
                        }
                        else
                        {
                            iInstallCount++;
                        }
                    }
                }
            }

            //Restore default firmware grid format: Remove X mark (cancel install) from column 1 and restore highlightning on column 2
            if (bResetfirmwaregrid)
            {
                // UpdateFirmwareGrid(false) redraws the cleared checkboxes and recomputes
                // FileSelected without changing the status line.
                UpdateFirmwareGrid(false);
            }

            if (!(iInstallCount > 0))
            {
                return false;
            }

            return true;
        }

        #endregion RunButton_Clicked methods and supporting methods

        #region Other Methods

        /// <summary>
        /// Run is enabled only when all of these hold: no install is in progress, no M7x00 reboot
        /// is pending, a file is ticked, and m_eSelectedFirmwareType matches the instrument type.
        /// The M7 types need M7100 firmware, M5500 needs M5500, and any other defined type needs
        /// M4100. The grid, which holds the Browse button, is disabled only during an install or
        /// while a reboot is pending.
        /// </summary>
        private void SetRunAndBrowseButtonsState()
        {
            bool bEnabled = true;
            bool bValidInstrumentForSelectedInstrumentType = true;
            bool bResetRequired = false;

            ETestSetType eSelectedInstrumentType = Obsaro.ObsaroTestAssistant.Test.DTAInstrument.SelectedInstrumentType;

            if ((Obsaro.ObsaroTestAssistant.Test.DTAInstrument.SelectedInstrument is M7x00Instrument))
            {
                // RunWorkerCompleted sets RebootRequired after a successful M7x00 transfer. While
                // it is true, Run and the grid stay disabled.
                bResetRequired = ((M7x00Instrument)Obsaro.ObsaroTestAssistant.Test.DTAInstrument.SelectedInstrument).RebootRequired;
            }

            if (FirmwareInstallInProgress || bResetRequired || !FileSelected)
            {
                bValidInstrumentForSelectedInstrumentType = false;
            }
            else
            {
                switch (eSelectedInstrumentType)
                {
                    case ETestSetType.M7100:
                    case ETestSetType.M7400:
                    case ETestSetType.M7800Monarch20:
                    case ETestSetType.M7800Monarch40:
                        if (m_eSelectedFirmwareType != EFirmwareType.M7100)
                            bValidInstrumentForSelectedInstrumentType = false;
                        break;
                    case ETestSetType.M5500:
                        if (m_eSelectedFirmwareType != EFirmwareType.M5500)
                            bValidInstrumentForSelectedInstrumentType = false;
                        break;
                    case ETestSetType.Undefined:
                        bValidInstrumentForSelectedInstrumentType = false;
                        break;
                    // The default branch covers M4100 and every other defined type, so all of them
                    // expect the M4100 family.
                    default:
                        if (m_eSelectedFirmwareType != EFirmwareType.M4100)
                            bValidInstrumentForSelectedInstrumentType = false;
                        break;
                }
            }

            if (FirmwareInstallInProgress || bResetRequired)
            {
                bEnabled = false;
            }

            firmwareGrid.Enabled = bEnabled;

            SetRunButtonEnabled(bValidInstrumentForSelectedInstrumentType);
        }

        /// <summary>
        /// Returns false with a message when nothing is connected, or when the instrument is none
        /// of the three supported classes. The no-instrument case also writes its message to the
        /// status line.
        /// </summary>
        private bool InstrumentSetup()
        {

            if (Obsaro.ObsaroTestAssistant.Test.DTAInstrument.SelectedInstrument == null)
            {
                UpdateStatusLine(SR.TestProgress_NoInstrumentConnected);
                MessageBox.Show(SR.TestProgress_NoInstrumentConnected, SharedSR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (!(Test.DTAInstrument.SelectedInstrument is M4100Instrument) &&
                !(Test.DTAInstrument.SelectedInstrument is M7x00Instrument)
                && !(Test.DTAInstrument.SelectedInstrument is M5500Instrument))
            {
                MessageBox.Show(SR.UpdateFirmwareDiag_FirmwareCannotBeUpdated, SharedSR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Updates the ID grid.
        /// </summary>
        private void UpdateIDGrid()
        {
            // When no instrument is selected, the previous values are left in place.
            MInstrument oInstrument = Test.DTAInstrument.SelectedInstrument;
            if (oInstrument != null)
            {
                idGrid[RSERIALNUM, CVALUES].Text = oInstrument.SerialNumber;
                idGrid[RFIRMWARE_VERSION, CVALUES].Text = oInstrument.FirmwareRevision;
            }
        }

        /// <summary>
        /// Updates the firmware grid and clears the firmware file selected flag
        /// </summary>
        /// <param name="bGiveUserDirection">if set to <c>true</c> [b give user direction].</param>
        private void UpdateFirmwareGrid(bool bGiveUserDirection)
        {
            // Redraws every data row from m_cFirmwareFiles. Rows whose family does not fit the
            // selected instrument are disabled and their ticks cleared, then FileSelected is
            // recomputed from the ticks that remain. m_eSelectedFirmwareType is overwritten by
            // each row, so after the loop it holds the family of the last listed file;
            // firmwareGrid_CheckBoxClick later replaces it with the family of the first ticked
            // file.
            firmwareGrid.BeginUpdate();

            // Update firmware folder
            // -------------------
            firmwareGrid[RHDR1, CVALUES].Text = m_sFirmwareFolder;
            // Four header rows plus one row per file. With two files, RowCount is 6 and the files
            // fill rows 5 and 6.
            firmwareGrid.RowCount = 4 + m_cFirmwareFiles.Count;

            // Update firmware file info
            // -------------------
            int iRow = RFIRSTDATA;
            bool bAllowed = true;
            FileSelected = false;

            string sFirmwareType = string.Empty;
            string sFirmwareVersion = string.Empty;

            m_eSelectedFirmwareType = EFirmwareType.None;

            foreach (FirmwareFile oFirmwareFile in m_cFirmwareFiles)
            {
                firmwareGrid.SetBaseStyle(iRow, CINSTALL, EGridBaseStyle.Checkbox);  // This must be set before setting column one to blank (will overwrite the next statement)
                firmwareGrid.CoveredRanges.Add(GridRangeInfo.Cells(iRow, CFIRMWARE_VERSION, iRow, CFIRMWARE_VERSION + 1)); // Covers column 3 and column 4 as one cell
                firmwareGrid.SetBaseStyle(EGridBaseStyle.Label, GridRangeInfo.Cells(iRow, CFIRMWARE_TYPE, iRow, CFIRMWARE_VERSION)); // Set column 2 and 3 back to normal, they can accept version info

                // Per-row values are reset, so a file type not handled by the switch shows blank
                // text and stays allowed.
                sFirmwareType = string.Empty;
                sFirmwareVersion = string.Empty;
                bAllowed = true;

                switch (oFirmwareFile.m_eFirmwareType)
                {
                    case FirmwareFile.EFirmwareType.M4100Firmware:
                        sFirmwareType = SR.UpdateFirmwareDiag_M4100Firmware;
                        // M4100 and amplifier versions have only two parts; for example, major 3
                        // and build 4544 show as 3.4544.
                        sFirmwareVersion = oFirmwareFile.m_iMajorVersion + "." + oFirmwareFile.m_iBuildNumber;

                        m_eSelectedFirmwareType = EFirmwareType.M4100;
                        // M4100 and amplifier rows are allowed on any connected instrument that is
                        // not an M7x00. The M7100 and M5500 rows below require exactly their own
                        // instrument class.
                        if ((Test.DTAInstrument.SelectedInstrument == null) || (Test.DTAInstrument.SelectedInstrument is M7x00Instrument))
                        {
                            bAllowed = false;
                        };
                        break;
                    case FirmwareFile.EFirmwareType.AmplifierFirmware:
                        sFirmwareType = SR.UpdateFirmwareDiag_M4100AmplifierFirmware;
                        sFirmwareVersion = oFirmwareFile.m_iMajorVersion + "." + oFirmwareFile.m_iBuildNumber;

                        m_eSelectedFirmwareType = EFirmwareType.M4100;
                        if ((Test.DTAInstrument.SelectedInstrument == null) || (Test.DTAInstrument.SelectedInstrument is M7x00Instrument))
                        {
                            bAllowed = false;
                        }
                        break;
                    case FirmwareFile.EFirmwareType.M7100Firmware:
                        sFirmwareType = SR.UpdateFirmwareDiag_M7x00Firmware;
                        sFirmwareVersion = oFirmwareFile.m_iMajorVersion + "." + oFirmwareFile.m_iMinorVersion + "." + oFirmwareFile.m_iBugFixNumber + "." + oFirmwareFile.m_iBuildNumber;

                        m_eSelectedFirmwareType = EFirmwareType.M7100;
                        if ((Test.DTAInstrument.SelectedInstrument == null) || !(Test.DTAInstrument.SelectedInstrument is M7x00Instrument))
                        {
                            bAllowed = false;
                        }
                        break;
                    case FirmwareFile.EFirmwareType.M5500Firmware:
                        sFirmwareType = SR.UpdateFirmwareDiag_M5500Firmware;
                        sFirmwareVersion = oFirmwareFile.m_iMajorVersion + "." + oFirmwareFile.m_iMinorVersion + "." + oFirmwareFile.m_iBugFixNumber + "." + oFirmwareFile.m_iBuildNumber;
                        m_eSelectedFirmwareType = EFirmwareType.M5500;
                        if ((Test.DTAInstrument.SelectedInstrument == null) || !(Test.DTAInstrument.SelectedInstrument is M5500Instrument))
                        {
                            bAllowed = false;
                        }
                        break;
                }
                firmwareGrid[iRow, CFIRMWARE_TYPE].Text = sFirmwareType;                // firmware type
                firmwareGrid[iRow, CFIRMWARE_VERSION].Text = sFirmwareVersion;          // firmware version e.g. 3.030400

                if (bAllowed)
                {
                    firmwareGrid[iRow, CINSTALL].Enabled = true;
                }
                else
                {
                    firmwareGrid[iRow, CINSTALL].Enabled = false;
                    // Clearing the tick on a disabled row stops a file chosen for another
                    // instrument from being installed after the instrument changes.
                    oFirmwareFile.m_bInstall = false;
                }

                firmwareGrid[iRow, CINSTALL].CellValue = oFirmwareFile.m_bInstall;   // only displayed if cell is enabled

                ++iRow;
                FileSelected |= oFirmwareFile.m_bInstall;
            }

            firmwareGrid.EndUpdate();

            if (bGiveUserDirection)
            {
                // If iRow still equals RFIRSTDATA, the loop added no rows, so the user is told to
                // browse.
                if (iRow == RFIRSTDATA)
                {
                    UpdateStatusLine(SR.UpdateFirmwareDiag_ClickBrowseButton);
                }
                else
                {
                    bool bM7 = false;
                    //check to see if M7 is involved
                    if (Obsaro.ObsaroTestAssistant.Test.DTAInstrument.SelectedInstrument != null)
                    {
                        if (Obsaro.ObsaroTestAssistant.Test.DTAInstrument.SelectedInstrument.Capabilities.IsM7x00)
                        {
                            bM7 = true;
                        }
                    }
                    else
                    {
                        // With no connected instrument, the new-session default type decides
                        // between the M7 hint and the general one; only M7100 and M7400 select the
                        // M7 hint.
                        ETestSetType eNewSessionTestSetType = Dta.SessionPreferences.NewSessionDefaultInstrumentType;
                        switch (eNewSessionTestSetType)
                        {
                            case ETestSetType.M7100:
                            case ETestSetType.M7400:
                                bM7 = true;
                                break;
                        }
                    }
                    UpdateStatusLine(bM7 ? SR.UpdateFirmwareDiag_ClickCheckboxBesideM7Firmware : SR.UpdateFirmwareDiag_ClickCheckboxBesideFirmware);
                }
            }

            //update run and browse state
            SetRunAndBrowseButtonsState();
        }

        /// <summary>
        /// Handles the DoWork event of the backgroundWorker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DoWorkEventArgs" /> instance containing the event data.</param>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. It locks the instrument, flags a diagnostic as in
            // progress, and sends each entry of m_cParameters in order through the instrument
            // class's upgrade method. The finally block clears both flags and unlocks even when a
            // transfer throws; the exception then reaches RunWorkerCompleted as e.Error.
            try
            {
                MInstrument.LockInstrument();

                SfraInstrumentPanel.InstrumentDiagnosticInProgress = true;

                BackgroundWorker oWorker = sender as BackgroundWorker;

                // The loop index also chooses which m_oParameters ProgressChanged reads, so status
                // messages name the file currently being sent.
                for (int iFirmwareIndex = 0; iFirmwareIndex < m_iParamCount; iFirmwareIndex++)
                {
                    // run firmware upgrade
                    m_oParameters = m_cParameters[iFirmwareIndex];
                    m_oResults = m_cResults[iFirmwareIndex];

                    if (Test.DTAInstrument.SelectedInstrument is M4100Instrument oM4100Instrument)
                    {
                        m_oResults = oM4100Instrument.RunM4100FirmwareUpgrade(m_oParameters, oWorker, e);
                        // A failed file ends the run, so its result is the one reported.
                        if (m_oResults.oComResult.Status != TEST_STATUS.FINAL)
                            break;

                        // A restart follows the ramdisk entry and the amplifier entry. The kernel
                        // entry is sent without one, so its ramdisk follows straight after.
                        if (m_oParameters.FirmwareType == EFirmware.FIRMWARE_RAMDISK ||
                           m_oParameters.FirmwareType == EFirmware.FIRMWARE_AMP)
                        {
                            // Give access to user that the M4x00 is booting only on the last file.

                            // force screen update when we start sleeping below
                            FirmwareResults oResult1 = new FirmwareResults();
                            oResult1.Booting = true;
                            oResult1.oComResult.Status = TEST_STATUS.TEST_INPROG;
                            // Because it carries a UserState, ProgressChanged shows the restart
                            // message instead of moving the bar.
                            backgroundWorker.ReportProgress(0, oResult1);

                            oM4100Instrument.RunM4100RestartFirmware();

                            // Do not allow user to use M4x00 until he is finished with the reboot.
                            // be pessimistic and assume that it could take 60 seconds for reboot
                            for (int timer = 1; timer <= 100; timer++)
                            {
                                // report/record progress in percent but don't update the screen
                                backgroundWorker.ReportProgress(timer);

                                // 100 steps of 600 ms add up to 60 seconds, reported as 1 to 100
                                // percent on the bar.
                                System.Threading.Thread.Sleep(600);
                            }
                        }
                    }
                    else if (Test.DTAInstrument.SelectedInstrument is M5500Instrument)
                    {
                        M5500Instrument oM5500Instrument = Test.DTAInstrument.SelectedInstrument as M5500Instrument;
                        m_oResults = oM5500Instrument.RunFirmwareUpgrade(m_oParameters, oWorker, e);
                        // No artificial delay in here to sleep windows for M5500, 
                        //     because we need the windows updates to show until tested complete.
                    }
                    else if (Test.DTAInstrument.SelectedInstrument is M7x00Instrument oM7X00Instrument)
                    {
                        m_oResults = oM7X00Instrument.RunFirmwareUpgrade(m_oParameters, oWorker, e);
                        // No artificial delay in here to sleep windows for M7x00, 
                        //     because we need the windows updates to show until tested on both windows 7 and 10
                    }
                }
            }
            finally
            {
                // Cleared on the worker thread; RunWorkerCompleted then calls
                // SetRunAndBrowseButtonsState to re-enable the controls.
                SfraInstrumentPanel.InstrumentDiagnosticInProgress = false;
                FirmwareInstallInProgress = false;
                MInstrument.UnlockInstrument();
            }
        }

        /// <summary>
        /// Handles the ProgressChanged event of the backgroundWorker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ProgressChangedEventArgs" /> instance containing the event data.</param>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // don't use .ProgressPercentage to determine if the thread is still alive because it needs to change to notify us.
            if (e.UserState != null)
            {
                // Two kinds of report arrive. With a FirmwareResults as UserState the status line
                // is updated; without one, the percentage moves the bar. Results with any status
                // other than passed, warn, in progress or ready are ignored here, and the final
                // outcome is reported from m_oResults in RunWorkerCompleted.
                FirmwareResults oResult = (FirmwareResults)e.UserState;

                // Only expect to see informational progress events (010's transfers send their
                // upload-start notice as WARN)
                if (oResult.oComResult.Status != TEST_STATUS.TEST_PASSED &&
                    oResult.oComResult.Status != TEST_STATUS.WARN &&
                    oResult.oComResult.Status != TEST_STATUS.TEST_INPROG &&
                         oResult.oComResult.Status != TEST_STATUS.TEST_READY)
                {
                    return;
                }

                string sProgressStatus = string.Empty;

                // The firmware type comes from m_oParameters, which DoWork sets before each file,
                // not from the report itself.
                switch (m_oParameters.FirmwareType)
                {
                    case EFirmware.FIRMWARE_KERNEL:
                        sProgressStatus = SR.UpdateFirmwareDiag_FWType_Kernel;
                        break;
                    case EFirmware.FIRMWARE_RAMDISK:
                        sProgressStatus = SR.UpdateFirmwareDiag_FWType_RAMDisk;
                        break;
                    case EFirmware.FIRMWARE_AMP:
                        sProgressStatus = SR.UpdateFirmwareDiag_FWType_Amplifier;
                        break;
                    case EFirmware.FIRMWARE_M7X00:
                        sProgressStatus = SR.UpdateFirmwareDiag_FWType_M7100;
                        break;
                    case EFirmware.FIRMWARE_MSFR5500:
                        sProgressStatus = SR.UpdateFirmwareDiag_FWType_M5500;
                        break;
                }

                string sMessage = string.Empty;

                // Upload start, burn-in and booting are checked in that order; the first flag that
                // is set picks the message.
                if (oResult.UploadStart)
                {
                    // M7x00 and M5500 uploads get their own fixed messages; other instruments name
                    // the firmware part being sent.
                    if (Test.DTAInstrument.SelectedInstrument.Capabilities.IsM7x00)
                    {
                        sMessage = SR.UpdateFirmwareDiag_UploadingM7x00Firmware;
                    }
                    else if (Test.DTAInstrument.SelectedInstrument.Capabilities.IsM5500)
                    {
                        sMessage = SR.UpdateFirmwareDiag_UploadingM5500Firmware;
                    }
                    else
                    {
                        sMessage = String.Format(SR.UpdateFirmwareDiag_UpdateTheFirmware, sProgressStatus);
                    }

                    UpdateStatusLine(sMessage);
                }
                else if (oResult.BurninStart)
                {
                    // Burn-in states other than the three below leave the status line unchanged.
                    switch (oResult.BurninState)
                    {
                        case EFirmwareBurninState.CLOSEFILE_BEGIN:
                            sMessage = String.Format(SR.UpdateFirmwareDiag_ClosingFirmwareFile, sProgressStatus);
                            UpdateStatusLine(sMessage);
                            break;

                        case EFirmwareBurninState.CLOSEFILE_RETRY:
                            sMessage = String.Format(SR.UpdateFirmwareDiag_RetryingClose, sProgressStatus);
                            UpdateStatusLine(sMessage);
                            break;

                        case EFirmwareBurninState.DONE:
                            sMessage = String.Format(SR.UpdateFirmwareDiag_FirmwareHasBeenUpdated, sProgressStatus);
                            UpdateStatusLine(sMessage);
                            break;
                    }
                }
                else if (oResult.Booting)
                {
                    UpdateStatusLine(SR.UpdateFirmwareDiag_RestartingFirmware);
                }
            }
            else
            {
                // report the progress
                m_iProgressPercentage = e.ProgressPercentage;

                // Prevent the percentage from going over 100%
                if (m_iProgressPercentage > 100)
                {
                    m_iProgressPercentage = 100;
                }

                // The bar's default Maximum is 100, and setting Value above Maximum throws, so the
                // clamp above keeps this assignment in range.
                progressBar.Value = m_iProgressPercentage;
            }
        }

        /// <summary>
        /// Handles the RunWorkerCompleted event of the backgroundWorker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RunWorkerCompletedEventArgs" /> instance containing the event data.</param>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork finishes. An exception in DoWork, or no result at all, ends with
            // the failure message, a hidden bar and refreshed buttons, and the reboot prompts are
            // skipped. Otherwise the status of the last file's result decides the message. A
            // successful M7x00 or M5500 transfer also brings the update tab forward and asks for a
            // power cycle.
            if (e.Error != null || m_oResults == null)
            {
                if (e.Error != null)
                {
                    s_oLog.Error("Firmware update failed.", e.Error);
                }
                // When there is no exception, the failure text gets an empty detail.
                UpdateStatusLine(SR.UpdateFirmwareDiag_UpdateFailed(e.Error != null ? e.Error.Message : string.Empty));
                progressBar.Visible = false;
                SetRunAndBrowseButtonsState();
                return;
            }

            ComResult oComResult = m_oResults.oComResult;
            string sFirmwareTransferResults = string.Empty;
            var oSelectedInstrument = Test.DTAInstrument.SelectedInstrument;

            switch (oComResult.Status)
            {
                // 010's firmware transfers end in FINAL or FAIL.
                case TEST_STATUS.TEST_PASSED:
                case TEST_STATUS.FINAL:
                    {
                        if (oComResult.Message != EM4kMsg.None)
                        {
                            // A specific message from the instrument takes precedence; its
                            // localized text is a format string filled in with MsgParameter.
                            sFirmwareTransferResults = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oComResult.Message), oComResult.MsgParameter);
                        }
                        else if (oSelectedInstrument is M7x00Instrument)
                        {
                            sFirmwareTransferResults = SR.UpdateFirmwareDiag_M7x00UploadCompleted;
                        }
                        else
                        {
                            sFirmwareTransferResults = SR.UpdateFirmwareDiag_FirmwareUpdateComplete;
                        }

                        // Finish
                        progressBar.Value = 100;
                        UpdateStatusLine(sFirmwareTransferResults);

                        // The ID grid is refreshed only if the instrument can be reached again, so
                        // it then shows the newly installed version.
                        if (oSelectedInstrument != null)
                        {
                            // update to the new versions if we can connect
                            if (oSelectedInstrument.CanConnect())
                            {
                                UpdateIDGrid();
                            }
                        }
                        break;
                    }

                case TEST_STATUS.TEST_FAILED:
                case TEST_STATUS.TEST_ERROR:
                case TEST_STATUS.FAIL:
                    {
                        sFirmwareTransferResults = SR.UpdateFirmwareDiag_UpdateFailed(String.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oComResult.Message), oComResult.MsgParameter));
                        UpdateStatusLine(sFirmwareTransferResults);
                        break;
                    }

                case TEST_STATUS.TEST_CANCELED:
                    {
                        UpdateStatusLine(string.Empty);
                        break;
                    }

                // An in-progress status leaves the status line as the last progress report set it.
                case TEST_STATUS.TEST_INPROG:
                    {
                        break;
                    }
            }

            progressBar.Visible = false;

            // Marking the M7x00 as needing a reboot makes SetRunAndBrowseButtonsState below
            // disable Run and the grid.
            if (oSelectedInstrument is M7x00Instrument && (oComResult.Status == TEST_STATUS.TEST_PASSED || oComResult.Status == TEST_STATUS.FINAL))
            {
                // Brings this panel's tab to the front before the message box appears.
                DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Instrument, EDtaInstrumentTabs.UpdateFirmware, true);
                MessageBox.Show(SR.UpdateFirmwareDiag_M7x00PowerCycle, SR.UpdateFirmwareDiag_Installing, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ((M7x00Instrument)oSelectedInstrument).RebootRequired = true;
                ((M7x00Instrument)oSelectedInstrument).RebootMessageDisplayed = true;
            }

            // M5500 only gets the power-cycle message; no reboot flag is set, so the buttons are
            // not locked by it.
            if (oSelectedInstrument is M5500Instrument && (oComResult.Status == TEST_STATUS.TEST_PASSED || oComResult.Status == TEST_STATUS.FINAL))
            {
                DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Instrument, EDtaInstrumentTabs.UpdateFirmware, true);
                MessageBox.Show(SR.UpdateFirmwareDiag_M5500PowerCycle, SR.UpdateFirmwareDiag_Installing, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            //update run button and browse button state
            SetRunAndBrowseButtonsState();
        }

        private void UpdateStatusLine(string sMsg)
        {
            statusTextBox.Text = sMsg;
        }

        /// <summary>
        /// Converts the clicked row to a list index (row minus RFIRSTDATA, so row 5 is index 0). It
        /// toggles that file's tick if the cell is enabled and forces it off if not. On M7x00 and
        /// M5500 instruments, ticking one file of that family unticks every other file of the same
        /// family, so at most one such file goes out per run. It then recomputes FileSelected, sets
        /// the status hint and takes m_eSelectedFirmwareType from the first ticked file before
        /// refreshing the buttons.
        /// </summary>
        private void firmwareGrid_CheckBoxClick(object sender, GridCellClickEventArgs e)
        {
            int iFileIndex = e.RowIndex - RFIRSTDATA;

            if (firmwareGrid[e.RowIndex, CINSTALL].Enabled)
            {
                m_cFirmwareFiles[iFileIndex].m_bInstall = !m_cFirmwareFiles[iFileIndex].m_bInstall;
            }
            else
            {
                m_cFirmwareFiles[iFileIndex].m_bInstall = false;
            }

            if (Test.DTAInstrument.SelectedInstrument != null && Test.DTAInstrument.SelectedInstrument.Capabilities.IsM7x00)
            {//Can only install 1 M7100 Firmware at a time, because it re-boots the unit          
                int iIndex = 0;
                foreach (FirmwareFile oFirmwareFile in m_cFirmwareFiles)
                {
                    if (oFirmwareFile.m_eFirmwareType == FirmwareFile.EFirmwareType.M7100Firmware)
                    {
                        // The clicked row is skipped by index, so its own new tick is kept.
                        if (iFileIndex != iIndex && oFirmwareFile.m_bInstall)
                        {
                            oFirmwareFile.m_bInstall = false;
                            // The grid cell is cleared directly because UpdateFirmwareGrid is not
                            // called here.
                            firmwareGrid[RFIRSTDATA + iIndex, CINSTALL].CellValue = false;
                        }
                    }
                    iIndex++;
                }
            }

            if (Test.DTAInstrument.SelectedInstrument != null && Test.DTAInstrument.SelectedInstrument.Capabilities.IsM5500)
            {//Can only install 1 M5500 Firmware at a time, because it re-boots the unit          
                int iIndex = 0;
                foreach (FirmwareFile oFirmwareFile in m_cFirmwareFiles)
                {
                    if (oFirmwareFile.m_eFirmwareType == FirmwareFile.EFirmwareType.M5500Firmware)
                    {
                        if (iFileIndex != iIndex && oFirmwareFile.m_bInstall)
                        {
                            oFirmwareFile.m_bInstall = false;
                            firmwareGrid[RFIRSTDATA + iIndex, CINSTALL].CellValue = false;
                        }
                    }
                    iIndex++;
                }
            }

            FileSelected = false;

            foreach (FirmwareFile oFirmwareFile in m_cFirmwareFiles)
            {
                FileSelected |= oFirmwareFile.m_bInstall;
            }

            if (FileSelected)
            {
                UpdateStatusLine(SR.UpdateFirmwareDiag_ClickOnInstallFirmwareToUpdate);
            }
            else
            {
                UpdateStatusLine((Test.DTAInstrument.SelectedInstrument != null && Test.DTAInstrument.SelectedInstrument.Capabilities.IsM7x00) ?
                    SR.UpdateFirmwareDiag_ClickCheckboxBesideM7Firmware : SR.UpdateFirmwareDiag_ClickCheckboxBesideFirmware);
            }

            // When nothing is ticked the family keeps its previous value, but FileSelected is then
            // false, which disables Run anyway. Amplifier files map to M4100 here.
            FirmwareFile oSelectedFirmwareFile = m_cFirmwareFiles.FirstOrDefault(x => x.m_bInstall);
            if (oSelectedFirmwareFile != null)
            {
                // For example, if an M7100 file is ticked and a kernel file is listed first but
                // unticked, the family becomes M7100, since only ticked files are considered.
                m_eSelectedFirmwareType = (oSelectedFirmwareFile.m_eFirmwareType == FirmwareFile.EFirmwareType.M4100Firmware ||
                    oSelectedFirmwareFile.m_eFirmwareType == FirmwareFile.EFirmwareType.AmplifierFirmware) ? EFirmwareType.M4100 :
                    (oSelectedFirmwareFile.m_eFirmwareType == FirmwareFile.EFirmwareType.M5500Firmware) ? EFirmwareType.M5500 :
                    (oSelectedFirmwareFile.m_eFirmwareType == FirmwareFile.EFirmwareType.M7100Firmware) ? EFirmwareType.M7100 : EFirmwareType.None;
            }

            SetRunAndBrowseButtonsState();
        }

        /// <summary>
        ///  This callback recieves the push button click messages of the firmware grid.
        ///  It is the main place we go to when the user clicks BROWSE.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="GridCellPushButtonClickEventArgs" /> instance containing the event data.</param>
        private void firmwareGrid_BrowseButtonClick(object sender, GridCellPushButtonClickEventArgs e)
        {
            // Only the push button in the folder row's last column opens the dialog; clicks on
            // other push buttons do nothing. The user picks a file, and the folder containing it
            // becomes the firmware folder only if FirmwareFilesFound recognises firmware there. In
            // that case the folder is saved to session preferences and the registry, and the grid
            // is rebuilt with a status hint.
            if (e.RowIndex == 2 && e.ColIndex == 4) // firmwareGrid row 2, column 4, the Browse button
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.ShowHelp = false;
                dlg.Title = SR.UpdateFirmwareDiag_SelectFirmwareFolder;
                dlg.Multiselect = false;

                // The filter and title follow the selected instrument type; every type other than
                // M4100 and M5500 gets the M7x00 zip filter.
                if (Test.DTAInstrument.SelectedInstrumentType == ETestSetType.M4100) // M4100 is the only instrument with so many files in different folders
                {
                    // .IMG is the file extension used by Linux (also used by Mac's, we hear)
                    dlg.Filter = (SR.UpdateFirmwareDiag_M4100FirmwareFiles + " (*.img)|*.img|" + SR.UpdateFirmwareDiag_AllFiles + " (*.*)|*.*");
                    dlg.Title = SR.UpdateFirmwareDiag_M4100Firmware;
                }
                else if (Test.DTAInstrument.SelectedInstrumentType == ETestSetType.M5500)
                {
                    dlg.Filter = (SR.UpdateFirmwareDiag_M5500FirmwareFiles + " (*.zip)|*.zip|" + SR.UpdateFirmwareDiag_AllFiles + " (*.*)|*.*");
                    dlg.Title = SR.UpdateFirmwareDiag_M5500Firmware;
                }
                else    // M7100 as the option for the default firmware path.
                {
                    dlg.Filter = (SR.UpdateFirmwareDiag_M7x00FirmwareFiles + " (*.zip)|*.zip|" + SR.UpdateFirmwareDiag_AllFiles + " (*.*)|*.*");
                    dlg.Title = SR.UpdateFirmwareDiag_M7x00Firmware;
                }

                // The dialog opens in the current folder, or at the root of drive C when no folder
                // is loaded yet.
                if (m_sFirmwareFolder != string.Empty)
                {
                    dlg.InitialDirectory = m_sFirmwareFolder;
                }
                else
                {
                    dlg.InitialDirectory = @"C:\";
                }

                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string sFolder = Path.GetDirectoryName(dlg.FileName);
                    dlg.Dispose();
                    dlg = null;

                    // FirmwareFilesFound replaces m_cFirmwareFiles only when it finds something,
                    // so a folder without firmware leaves the current list and folder as they
                    // were.
                    if (FirmwareFilesFound(sFolder))
                    {
                        Dta.SessionPreferences.FirmwareFolder = m_sFirmwareFolder = sFolder;
                        Dta.SessionPreferences.SaveAllRegistrySettings(true);
                        UpdateFirmwareGrid(true);
                    }
                    else
                    {
                        MessageBox.Show(SR.UpdateFirmwareDiag_NoFirmwareFilesFound, SharedSR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a folder holds any recognisable firmware and, if so, rebuilds
        /// m_cFirmwareFiles from it. M4100 firmware needs the kernel, ramdisk and kernel version
        /// files together, and the amplifier needs its image and its version file. M7100 and M5500
        /// each need at least one zip whose manifest yields a version. The return value is decided
        /// before the version files are parsed, so a folder whose only firmware has an unreadable
        /// version file returns true with an empty list.
        /// </summary>
        private bool FirmwareFilesFound(string sFirmwareFolder)
        {
            bool bM4100Exists = false;
            bool bAmplifierExists = false;

            // Test for existence of M4100 firmware files
            //--------------------------------------------
            bool bKernelExists = File.Exists(sFirmwareFolder + "\\" + SR.UpdateFirmwareDiag_KernalFilename);
            bool bRamDiskExists = File.Exists(sFirmwareFolder + "\\" + SR.UpdateFirmwareDiag_RamDiskFilename);
            bool bKernelVersionExists = File.Exists(sFirmwareFolder + "\\" + SR.UpdateFirmwareDiag_KernalVersionFilename);

            bool bAmplifierExists2 = File.Exists(sFirmwareFolder + "\\" + SR.UpdateFirmwareDiag_AmplifierFilename);
            bool bAmplifierVersionExists = File.Exists(sFirmwareFolder + "\\" + SR.UpdateFirmwareDiag_AmplifierVersionFilename);

            bool bM7x00Exists = CheckForM7100Firmware(sFirmwareFolder);

            bool bM5500Exists = CheckForM5500Firmware(sFirmwareFolder);

            if (bKernelExists && bRamDiskExists && bKernelVersionExists)
            {
                bM4100Exists = true;
            }

            if (bAmplifierExists2 && bAmplifierVersionExists)
            {
                bAmplifierExists = true;
            }

            // The list is cleared only inside this branch, so the previous list survives when the
            // folder has nothing usable.
            if (bM4100Exists || bAmplifierExists || bM7x00Exists || bM5500Exists)
            {
                m_cFirmwareFiles.Clear();
                FirmwareFile oFirmwarefile = null;

                // Determine M4100 Firmware version (comes from the kernel version file contents)
                int iKernelMajorVersion = 0;
                int iKernelBuildNumber = 0;
                if (bM4100Exists)
                {
                    // The M4100 row takes its version from the kernel version file, not from the
                    // image files.
                    bM4100Exists = DetermineVersion(sFirmwareFolder, SR.UpdateFirmwareDiag_KernalVersionFilename, out iKernelMajorVersion, out iKernelBuildNumber);

                    // If can determine version, create new Firmware File object
                    if (bM4100Exists)
                    {
                        oFirmwarefile = new FirmwareFile(FirmwareFile.EFirmwareType.M4100Firmware, iKernelMajorVersion, iKernelBuildNumber);
                        m_cFirmwareFiles.Add(oFirmwarefile);
                    }
                }

                // Determine Amplifier Firmware version. Comes from the amplifier version file
                int iAmplifierMajorVersion = 0;
                int iAmplifierBuildNumber = 0;
                if (bAmplifierExists)
                {
                    bAmplifierExists = DetermineVersion(sFirmwareFolder, SR.UpdateFirmwareDiag_AmplifierVersionFilename, out iAmplifierMajorVersion, out iAmplifierBuildNumber);

                    // If can determine version, create new Firmware File object
                    if (bAmplifierExists)
                    {
                        oFirmwarefile = new FirmwareFile(FirmwareFile.EFirmwareType.AmplifierFirmware, iAmplifierMajorVersion, iAmplifierBuildNumber);
                        m_cFirmwareFiles.Add(oFirmwarefile);
                    }
                }

                if (bM7x00Exists)
                {
                    // The folder is scanned for zips a second time here, this time adding each
                    // valid archive to the list.
                    GetM7100Firmware(sFirmwareFolder);
                }

                if (bM5500Exists)
                {
                    GetM5500Firmware(sFirmwareFolder);
                }

                // Sort and make the highest version first
                m_cFirmwareFiles.Sort();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines from a file the version string.
        /// </summary>
        /// <param name="iMajorVersion">The kernel major version.</param>
        /// <param name="iBuildNumber">The build number.</param>
        /// <returns>true if valid version retrieved</returns>
        private bool DetermineVersion(string sFolder, string sFilename, out int iMajorVersion, out int iBuildNumber)
        {
            // Reads the first line of a version file and splits it into major and build. Major is
            // the text before the first period; build is the text after the second period if there
            // is one, otherwise after the first. For example, 3.0.4544 gives 3 and 4544, and 5.26
            // gives 5 and 26. Both out values stay 0 unless every step succeeds.
            int iSafeMajorVersion = 0;
            int iSafeBuildNumber = 0;

            iMajorVersion = iBuildNumber = 0;

            try
            {
                // the version file is 11 bytes long but I've observed real ones as 12bytes. 
                //  This stream/read will not stop until c/r l/ff which is chr 10 and not diplayed in the text file.
                StreamReader oSr = new StreamReader(sFolder + "\\" + sFilename);
                // ReadLine returns null on an empty file; the Trim call below then throws, and the
                // catch turns that into false.
                string sVersion = oSr.ReadLine();
                oSr.Close();

                // trim up the version string
                sVersion = sVersion.Trim();

                int iPosPeriod = sVersion.IndexOf('.');

                // A missing period (-1) or one at the very start (0) leaves no major part, so the
                // text is rejected.
                if (iPosPeriod < 1)
                {
                    return false;
                }

                string sMajor = sVersion.Substring(0, iPosPeriod);
                string sBuild;

                int i2ndPeriod = sVersion.IndexOf('.', iPosPeriod + 1);

                // Text between the first and second period is skipped; in 3.0.4544 the 0 is
                // dropped.
                if (i2ndPeriod > iPosPeriod)
                {
                    sBuild = sVersion.Substring(i2ndPeriod + 1);
                }
                else
                {
                    sBuild = sVersion.Substring(iPosPeriod + 1);
                }

                if (!int.TryParse(sMajor, out iSafeMajorVersion))
                {
                    return false;
                }

                if (!int.TryParse(sBuild, out iSafeBuildNumber))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            // The outputs are assigned only here, after both parses succeed.
            iMajorVersion = iSafeMajorVersion;
            iBuildNumber = iSafeBuildNumber;

            return true;
        }
        #region M5500Firmware

        /// <summary>
        /// Scan only: runs the same search as GetM5500Firmware without adding anything to the list.
        /// </summary>
        private bool CheckForM5500Firmware(string sFolder)
        {
            return GetM5500Firmware(sFolder, false);
        }

        /// <summary>
        /// Get M5500 firmware 
        /// </summary>
        /// <param name="sFolder">Root folder for files</param>
        /// <param name="bAddFoundFilesToList">Optionally, add all these firmware files to the list</param>
        /// <returns></returns>
        private bool GetM5500Firmware(string sFolder, bool bAddFoundFilesToList = true)
        {
            // Searches the folder itself, not its subfolders, for M5*.zip files and counts those
            // whose manifest yields a version. It can also add each one as an M5500 list entry
            // with its full path. An exception from the search is logged at debug level, and the
            // count reached so far decides the result.
            int iMatchCount = 0;
            try
            {
                string[] asFilesToTest = Directory.GetFiles(sFolder, "M5*.zip");
                int iMajorVersion, iMinorVersion, iBugFixNumber, iBuildNumber;

                foreach (string sFilePath in asFilesToTest)
                {
                    // Reset for each file so that a failed parse of one archive leaves no numbers
                    // from the previous one.
                    iMajorVersion = iMinorVersion = iBugFixNumber = iBuildNumber = 0;

                    if (IsValidM5500FirmwareZipFile(sFilePath, ref iMajorVersion, ref iMinorVersion, ref iBugFixNumber, ref iBuildNumber))
                    {
                        ++iMatchCount;

                        if (bAddFoundFilesToList)
                        {
                            m_cFirmwareFiles.Add(new FirmwareFile(FirmwareFile.EFirmwareType.M5500Firmware, iMajorVersion, iMinorVersion, iBugFixNumber, iBuildNumber, sFilePath));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                s_oLog.Debug(String.Format("Unable to examine the folder {0} looking for M5500 firmware files.  Exception:{1}", sFolder, ex.Message));
            }

            return iMatchCount > 0;
        }

        /// <summary>
        /// Determine if the file is a valid M5500 firmware zip file
        /// </summary>
        /// <param name="sFilePath">Full path to the zip file</param>
        /// <returns>true if the file is a valid zip file</returns>
        private bool IsValidM5500FirmwareZipFile(string sFilePath, ref int iMajorVersion, ref int iMinorVersion, ref int iBugFixNumber, ref int iBuildNumber)
        {
            // Accepts a zip that contains an entry whose upper-cased name includes the M5500
            // manifest prefix. That entry's text needs a header line with a VERSION column and a
            // second line with a three- or four-part number in that column. Three parts read as
            // major.minor.build with bug fix 0, four as major.minor.bugfix.build; for example,
            // 2.1.7 gives 2, 1, 0 and 7. An entry that throws is logged and the next entry is
            // tried; any other parse failure returns false at once.
            try
            {
                //we are only gathering the version from the M#-MANIFEST file.  This will tell us if it is a valid M5500 firmware file
                ZipStorer zip = ZipStorer.Open(sFilePath, FileAccess.Read);
                List<ZipStorer.ZipFileEntry> dir = zip.ReadCentralDir();

                foreach (ZipStorer.ZipFileEntry entry in dir)
                {
                    if (entry.FilenameInZip.ToUpper().IndexOf(m_sM5500ManifestFilenameRoot) >= 0)
                    {
                        MemoryStream oMs = new MemoryStream((int)entry.FileSize);
                        try
                        {
                            if (zip.ExtractFile(entry, oMs))
                            {
                                // GetBuffer can be longer than the data written, so only Length
                                // bytes are decoded. Carriage returns are removed so both Windows
                                // and Unix line endings split on \n.
                                string[] asLines = Encoding.UTF8.GetString(oMs.GetBuffer(), 0, (int)oMs.Length).ToUpper().Replace("\r", string.Empty).Split('\n');   // Changed to "Linux" format
                                if (asLines.Length < 2) return false;

                                // The first line names the columns; VERSION is found by name, so
                                // it can be in any position.
                                string[] asColHdrs = asLines[0].Split(',');
                                if (asColHdrs.Length == 0) return false;
                                int iVersionPos = -1;
                                for (int i = 0; i < asColHdrs.Length; i++)
                                {
                                    if (asColHdrs[i].ToUpper().Equals("VERSION"))
                                    {
                                        iVersionPos = i;
                                        break;
                                    }
                                }
                                if (iVersionPos < 0) return false;

                                string[] asValues = asLines[1].Split(',');
                                // A value line with fewer columns than the header throws here; the
                                // inner catch logs it and moves on to the next entry.
                                string sVersion = asValues[iVersionPos].Trim();
                                if (sVersion.Length == 0) return false;

                                string[] sVersionComponents = sVersion.Split('.');
                                // Versions with two parts, or five or more, are rejected.
                                if (sVersionComponents.Length < 3 || sVersionComponents.Length > 4) return false;

                                if (!int.TryParse(sVersionComponents[0], out iMajorVersion)) return false;

                                if (!int.TryParse(sVersionComponents[1], out iMinorVersion)) return false;

                                if (sVersionComponents.Length == 3)
                                {
                                    if (!int.TryParse(sVersionComponents[2], out iBuildNumber)) return false;
                                    iBugFixNumber = 0;
                                }
                                else
                                {
                                    if (!int.TryParse(sVersionComponents[2], out iBugFixNumber)) return false;
                                    if (!int.TryParse(sVersionComponents[3], out iBuildNumber)) return false;
                                }

                                return true;
                            }
                        }
                        catch (Exception ex)
                        {
                            s_oLog.Debug(String.Format("Unable to extract M5500 firmware manifest file {0}.  Error:{1}", sFilePath, ex.Message));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                s_oLog.Debug(String.Format("Unable to examine M5500 firmware candidate file {0}.  Error:{1}", sFilePath, ex.Message));
            }
            return false;
        }

        #endregion M5500Firmware

        #region M7100Firmware

        /// <summary>
        /// Scan only: runs the same search as GetM7100Firmware without adding anything to the list.
        /// </summary>
        private bool CheckForM7100Firmware(string sFolder)
        {
            return GetM7100Firmware(sFolder, false);
        }

        /// <summary>
        /// Get M7100 firmware 
        /// </summary>
        /// <param name="sFolder">Root folder for files</param>
        /// <param name="bAddFoundFilesToList">Optionally, add all these firmware files to the list</param>
        /// <returns></returns>
        private bool GetM7100Firmware(string sFolder, bool bAddFoundFilesToList = true)
        {
            // Same flow as GetM5500Firmware, but for M7*.zip archives and M7100 list entries.
            int iMatchCount = 0;
            try
            {
                string[] asFilesToTest = Directory.GetFiles(sFolder, "M7*.zip");
                int iMajorVersion, iMinorVersion, iBugFixNumber, iBuildNumber;

                foreach (string sFilePath in asFilesToTest)
                {
                    iMajorVersion = iMinorVersion = iBugFixNumber = iBuildNumber = 0;

                    if (IsValidM7100FirmwareZipFile(sFilePath, ref iMajorVersion, ref iMinorVersion, ref iBugFixNumber, ref iBuildNumber))
                    {
                        ++iMatchCount;

                        if (bAddFoundFilesToList)
                        {
                            m_cFirmwareFiles.Add(new FirmwareFile(FirmwareFile.EFirmwareType.M7100Firmware, iMajorVersion, iMinorVersion, iBugFixNumber, iBuildNumber, sFilePath));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                s_oLog.Debug(String.Format("Unable to examine the folder {0} looking for M7100 firmware files.  Exception:{1}", sFolder, ex.Message));
            }

            return iMatchCount > 0;
        }

        /// <summary>
        /// Determine if the file is a valid M7100 firmware zip file
        /// </summary>
        /// <param name="sFilePath">Full path to the zip file</param>
        /// <returns>true if the file is a valid zip file</returns>
        private bool IsValidM7100FirmwareZipFile(string sFilePath, ref int iMajorVersion, ref int iMinorVersion, ref int iBugFixNumber, ref int iBuildNumber)
        {
            try
            {
                //we are only gathering the version from the M7-MANIFEST file.  This will tell us if it is a valid M7100 firmware file
                ZipStorer zip = ZipStorer.Open(sFilePath, FileAccess.Read);
                List<ZipStorer.ZipFileEntry> dir = zip.ReadCentralDir();

                foreach (ZipStorer.ZipFileEntry entry in dir)
                {
                    if (entry.FilenameInZip.ToUpper().IndexOf(m_sM7x00ManifestFilenameRoot) >= 0)
                    {
                        MemoryStream oMs = new MemoryStream((int)entry.FileSize);
                        try
                        {
                            if (zip.ExtractFile(entry, oMs))
                            {
                                string[] asLines = Encoding.UTF8.GetString(oMs.GetBuffer(), 0, (int)oMs.Length).ToUpper().Replace("\r", string.Empty).Split('\n');   // Changed to "Linux" format
                                if (asLines.Length < 2) return false;

                                string[] asColHdrs = asLines[0].Split(',');
                                if (asColHdrs.Length == 0) return false;
                                int iVersionPos = -1;
                                for (int i = 0; i < asColHdrs.Length; i++)
                                {
                                    if (asColHdrs[i].ToUpper().Equals("VERSION"))
                                    {
                                        iVersionPos = i;
                                        break;
                                    }
                                }
                                if (iVersionPos < 0) return false;

                                string[] asValues = asLines[1].Split(',');
                                string sVersion = asValues[iVersionPos].Trim();
                                if (sVersion.Length == 0) return false;

                                string[] sVersionComponents = sVersion.Split('.');
                                if (sVersionComponents.Length < 3 || sVersionComponents.Length > 4) return false;

                                if (!int.TryParse(sVersionComponents[0], out iMajorVersion)) return false;

                                if (!int.TryParse(sVersionComponents[1], out iMinorVersion)) return false;

                                if (sVersionComponents.Length == 3)
                                {
                                    if (!int.TryParse(sVersionComponents[2], out iBuildNumber)) return false;
                                    iBugFixNumber = 0;
                                }
                                else
                                {
                                    if (!int.TryParse(sVersionComponents[2], out iBugFixNumber)) return false;
                                    if (!int.TryParse(sVersionComponents[3], out iBuildNumber)) return false;
                                }

                                return true;
                            }
                        }
                        catch (Exception ex)
                        {
                            s_oLog.Debug(String.Format("Unable to extract M7100 firmware manifest file {0}.  Error:{1}", sFilePath, ex.Message));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                s_oLog.Debug(String.Format("Unable to examine M7100 firmware candidate file {0}.  Error:{1}", sFilePath, ex.Message));
            }
            return false;
        }

        #endregion M7100Firmware
        #endregion Other Methods

        #region Component Designer generated code

        /// <summary>
        /// Designer layout. firmwareGrid has four columns, and covered ranges merge the banner
        /// across row 1, the folder path across columns 2 and 3 of row 2, and the version header
        /// across columns 3 and 4 of row 4. Row 3 is 4 pixels high. The "$" texts are placeholders
        /// that InitializeLiterals overwrites, and the three worker events are wired to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            GridRangeStyle gridRangeStyle1 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle2 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle3 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle4 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle5 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle6 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle7 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle8 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle9 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle10 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle11 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle12 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle13 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle14 = new GridRangeStyle();
            firmwareGrid = new BoundGrid();
            backgroundWorker = new BackgroundWorker();
            idGrid = new BoundGrid();
            statusTextBox = new TextBox();
            progressBar = new ProgressBar();
            firmwareGridPanel = new Panel();
            ((ISupportInitialize)firmwareGrid).BeginInit();
            ((ISupportInitialize)idGrid).BeginInit();
            firmwareGridPanel.SuspendLayout();
            SuspendLayout();
            // 
            // firmwareGrid
            // 
            firmwareGrid.ActivateCurrentCellBehavior = GridCellActivateAction.ClickOnCell | GridCellActivateAction.PositionCaret;
            firmwareGrid.BackColor = Color.AliceBlue;
            firmwareGrid.BackgroundImageLayout = ImageLayout.None;
            firmwareGrid.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.PreventCurrentCellMove;
            firmwareGrid.ColCount = 4;
            firmwareGrid.ColWidthEntries.AddRange(new GridColWidth[] {
                new GridColWidth(0, 35),
                new GridColWidth(1, 112),
                new GridColWidth(2, 290),
                new GridColWidth(3, 241),
                new GridColWidth(4, 84)});
            firmwareGrid.CoveredRanges.AddRange(new GridRangeInfo[] {
                GridRangeInfo.Cells(4, 3, 4, 4),
                GridRangeInfo.Cells(1, 1, 1, 4),
                GridRangeInfo.Cells(2, 2, 2, 3)});
            firmwareGrid.DefaultColWidth = 100;
            firmwareGrid.DefaultRowHeight = 23;
            firmwareGrid.Dock = DockStyle.Fill;
            firmwareGrid.ForceGridToExactSize = true;
            firmwareGrid.ForceVerticalFitToParent = false;
            firmwareGrid.ForeColor = SystemColors.ControlText;
            firmwareGrid.HighlightFrozenLine = false;
            firmwareGrid.HMargin = 10;
            firmwareGrid.HorizontalThumbTrack = true;
            firmwareGrid.HScrollBehavior = GridScrollbarMode.Disabled;
            firmwareGrid.HScrollPixel = true;
            firmwareGrid.Location = new Point(0, 0);
            firmwareGrid.MaxRows = -1;
            firmwareGrid.Name = "firmwareGrid";
            firmwareGrid.Properties.BackgroundColor = Color.Transparent;
            gridRangeStyle1.Range = GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle1.StyleInfo.CellType = "Static";
            gridRangeStyle1.StyleInfo.Text = "$Firmware Version(s) available";
            gridRangeStyle2.Range = GridRangeInfo.Cell(2, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle2.StyleInfo.Text = "$Folder";
            gridRangeStyle3.Range = GridRangeInfo.Cell(2, 2);
            gridRangeStyle3.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle3.StyleInfo.Description = "";
            gridRangeStyle3.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle3.StyleInfo.Text = "C:\\Firmware";
            gridRangeStyle4.Range = GridRangeInfo.Cell(2, 3);
            gridRangeStyle4.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle4.StyleInfo.Description = "";
            gridRangeStyle5.Range = GridRangeInfo.Cell(2, 4);
            gridRangeStyle5.StyleInfo.CellType = "PushButton";
            gridRangeStyle5.StyleInfo.Text = "$Browse...";
            gridRangeStyle6.Range = GridRangeInfo.Rows(3, 4);
            gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle7.Range = GridRangeInfo.Cell(4, 1);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle7.StyleInfo.Text = "$Install?";
            gridRangeStyle8.Range = GridRangeInfo.Cell(4, 2);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Firmware Type";
            gridRangeStyle9.Range = GridRangeInfo.Cell(4, 3);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Version";
            gridRangeStyle10.Range = GridRangeInfo.Cell(4, 4);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.Text = "";
            firmwareGrid.RangeStyles.AddRange(new GridRangeStyle[] {
                gridRangeStyle1,
                gridRangeStyle2,
                gridRangeStyle3,
                gridRangeStyle4,
                gridRangeStyle5,
                gridRangeStyle6,
                gridRangeStyle7,
                gridRangeStyle8,
                gridRangeStyle9,
                gridRangeStyle10});
            firmwareGrid.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.OutlineBounds | GridResizeCellsBehavior.IgnoreHeaders | GridResizeCellsBehavior.AllowDragOutside;
            firmwareGrid.RightToLeft = RightToLeft.No;
            firmwareGrid.RowCount = 13;
            firmwareGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
                new GridRowHeight(0, 21),
                new GridRowHeight(3, 4)});
            firmwareGrid.Size = new Size(766, 301);
            firmwareGrid.SizingParent = this;
            firmwareGrid.SmartSizeBox = false;
            firmwareGrid.TabIndex = 0;
            firmwareGrid.ThemeName = "SystemTheme";
            firmwareGrid.ThemesEnabled = true;
            firmwareGrid.UseNewLayoutApproach = false;
            firmwareGrid.UseRightToLeftCompatibleTextBox = true;
            firmwareGrid.VerticalThumbTrack = true;
            firmwareGrid.VMargin = 10;
            firmwareGrid.VScrollBehavior = GridScrollbarMode.Disabled;
            firmwareGrid.VScrollPixel = true;
            firmwareGrid.WatermarkString = null;
            firmwareGrid.WrapByColumns = false;
            firmwareGrid.PushButtonClick += new GridCellPushButtonClickEventHandler(firmwareGrid_BrowseButtonClick);
            // 
            // backgroundWorker
            // 
            backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // 
            // idGrid
            // 
            idGrid.ActivateCurrentCellBehavior = GridCellActivateAction.ClickOnCell | GridCellActivateAction.PositionCaret;
            idGrid.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.PreventCurrentCellMove;
            idGrid.ColCount = 2;
            idGrid.ColWidthEntries.AddRange(new GridColWidth[] {
                new GridColWidth(0, 35),
                new GridColWidth(1, 327),
                new GridColWidth(2, 125)});
            idGrid.CoveredRanges.AddRange(new GridRangeInfo[] {
                GridRangeInfo.Cells(1, 1, 1, 2)});
            idGrid.DefaultColWidth = 100;
            idGrid.DefaultRowHeight = 23;
            idGrid.ForceGridToExactSize = false;
            idGrid.ForceVerticalFitToParent = false;
            idGrid.ForeColor = SystemColors.ControlText;
            idGrid.HighlightFrozenLine = false;
            idGrid.HMargin = 10;
            idGrid.HorizontalThumbTrack = true;
            idGrid.HScrollBehavior = GridScrollbarMode.Disabled;
            idGrid.HScrollPixel = true;
            idGrid.Location = new Point(205, 3);
            idGrid.MaxRows = -1;
            idGrid.Name = "idGrid";
            idGrid.Properties.BackgroundColor = Color.WhiteSmoke;
            gridRangeStyle11.Range = GridRangeInfo.Cell(1, 1);
            gridRangeStyle11.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle11.StyleInfo.CellType = "Static";
            gridRangeStyle11.StyleInfo.Text = "$Instrument Identification";
            gridRangeStyle12.Range = GridRangeInfo.Cell(2, 1);
            gridRangeStyle12.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle12.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
            gridRangeStyle12.StyleInfo.Text = "$Serial Number";
            gridRangeStyle13.Range = GridRangeInfo.Cells(2, 2, 3, 2);
            gridRangeStyle13.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle14.Range = GridRangeInfo.Cell(3, 1);
            gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle14.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
            gridRangeStyle14.StyleInfo.Text = "$Instrument Firmware Version";
            idGrid.RangeStyles.AddRange(new GridRangeStyle[] {
                gridRangeStyle11,
                gridRangeStyle12,
                gridRangeStyle13,
                gridRangeStyle14});
            idGrid.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.OutlineBounds | GridResizeCellsBehavior.IgnoreHeaders | GridResizeCellsBehavior.AllowDragOutside;
            idGrid.RightToLeft = RightToLeft.No;
            idGrid.RowCount = 3;
            idGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
                new GridRowHeight(0, 21)});
            idGrid.Size = new Size(513, 141);
            idGrid.SizingParent = this;
            idGrid.SmartSizeBox = false;
            idGrid.TabIndex = 1;
            idGrid.ThemeName = "SystemTheme";
            idGrid.ThemesEnabled = true;
            idGrid.UseNewLayoutApproach = false;
            idGrid.UseRightToLeftCompatibleTextBox = true;
            idGrid.VerticalThumbTrack = true;
            idGrid.VMargin = 10;
            idGrid.VScrollBehavior = GridScrollbarMode.Disabled;
            idGrid.VScrollPixel = true;
            idGrid.WatermarkString = null;
            idGrid.WrapByColumns = false;
            // 
            // statusTextBox
            // 
            statusTextBox.BackColor = Color.AliceBlue;
            statusTextBox.BorderStyle = BorderStyle.None;
            statusTextBox.Font = new Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            statusTextBox.ForeColor = Color.DarkBlue;
            statusTextBox.Location = new Point(22, 452);
            statusTextBox.Multiline = true;
            statusTextBox.Name = "statusTextBox";
            statusTextBox.ReadOnly = true;
            statusTextBox.RightToLeft = RightToLeft.No;
            statusTextBox.Size = new Size(857, 37);
            statusTextBox.TabIndex = 5;
            statusTextBox.Text = "$Status";
            // 
            // progressBar
            // 
            progressBar.BackColor = Color.LightBlue;
            progressBar.ForeColor = Color.DarkBlue;
            progressBar.Location = new Point(22, 495);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(857, 20);
            progressBar.TabIndex = 6;
            // 
            // firmwareGridPanel
            // 
            firmwareGridPanel.BackColor = Color.Transparent;
            firmwareGridPanel.Controls.Add(firmwareGrid);
            firmwareGridPanel.Location = new Point(68, 136);
            firmwareGridPanel.Name = "firmwareGridPanel";
            firmwareGridPanel.Size = new Size(766, 301);
            firmwareGridPanel.TabIndex = 8;
            // 
            // SfraUpdateFirmwarePanel
            // 
            AutoScroll = true;
            Controls.Add(firmwareGridPanel);
            Controls.Add(progressBar);
            Controls.Add(statusTextBox);
            Controls.Add(idGrid);
            Name = "SfraUpdateFirmwarePanel";
            Size = new Size(928, 543);
            ((ISupportInitialize)firmwareGrid).EndInit();
            ((ISupportInitialize)idGrid).EndInit();
            firmwareGridPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Component Designer generated code

        /// <summary>
        /// One row of the firmware list: its kind, the parsed version parts, whether the user
        /// ticked it, and, for zip-based M7100 and M5500 entries, the full archive path. Sorting
        /// uses CompareTo, which orders by major, minor, bug fix and build in descending order, so
        /// the highest version comes first whatever the kind.
        /// </summary>
        private class FirmwareFile : IComparable<FirmwareFile>
        {
            /// <summary>
            /// The kind of a single file, distinct from the panel-level EFirmwareType that names an
            /// instrument family; amplifier files map to the M4100 family.
            /// </summary>
            public enum EFirmwareType
            {
                Undefined = 0,
                M4100Firmware = 1,
                AmplifierFirmware = 2,
                M7100Firmware = 3,
                M5500Firmware = 4
            }

            public EFirmwareType m_eFirmwareType;
            /// <summary>
            /// The user's tick. UpdateFirmwareGrid clears it on rows not allowed for the current
            /// instrument, and ValidateFirmwareSelections clears it when the user declines.
            /// </summary>
            public bool m_bInstall;
            public int m_iMajorVersion;
            public int m_iBuildNumber;
            public int m_iMinorVersion;
            public int m_iBugFixNumber;
            /// <summary>
            /// Full zip path for M7100 and M5500 entries, handed to the upgrade as the file to
            /// send. It is empty for M4100 and amplifier entries, whose paths are built from the
            /// folder.
            /// </summary>
            public string m_sM7x00FirmwareFilename = string.Empty;

            /// <summary>
            /// Two-part constructor for M4100 and amplifier files. Minor and bug fix stay 0, so
            /// CompareTo can still compare these files with four-part versions.
            /// </summary>
            public FirmwareFile(EFirmwareType eType, int iMajorVersion, int iBuildNumber)
            {
                m_eFirmwareType = eType;
                m_iMajorVersion = iMajorVersion;
                m_iBuildNumber = iBuildNumber;
            }

            /// <summary>
            /// Chains to the two-part constructor, then sets all four version parts and the path.
            /// </summary>
            public FirmwareFile(EFirmwareType eType, int iMajorVersion, int iMinorVersion, int iBugFixNumber, int iBuildNumber, string sFilename) :
                this(eType, iMajorVersion, iBuildNumber)
            {
                m_sM7x00FirmwareFilename = sFilename;
                m_iMajorVersion = iMajorVersion;
                m_iMinorVersion = iMinorVersion;
                m_iBugFixNumber = iBugFixNumber;
                m_iBuildNumber = iBuildNumber;
            }

            public int CompareTo(FirmwareFile oOtherFWFile)
            {
                if (m_iMajorVersion < oOtherFWFile.m_iMajorVersion)
                {
                    return 1;
                }
                if (m_iMajorVersion > oOtherFWFile.m_iMajorVersion)
                {
                    return -1;
                }
                if (m_iMinorVersion < oOtherFWFile.m_iMinorVersion)
                {
                    return 1;
                }
                if (m_iMinorVersion > oOtherFWFile.m_iMinorVersion)
                {
                    return -1;
                }
                if (m_iBugFixNumber < oOtherFWFile.m_iBugFixNumber)
                {
                    return 1;
                }
                if (m_iBugFixNumber > oOtherFWFile.m_iBugFixNumber)
                {
                    return -1;
                }
                if (m_iBuildNumber < oOtherFWFile.m_iBuildNumber)
                {
                    return 1;
                }
                if (m_iBuildNumber > oOtherFWFile.m_iBuildNumber)
                {
                    return -1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Instrument family of the listed or ticked firmware, compared with the selected
        /// instrument type in SetRunAndBrowseButtonsState; None means no file.
        /// </summary>
        private enum EFirmwareType
        {
            None = 0,
            M4100 = 1,
            M7100 = 2,
            M5500 = 3,
        }

    }
}
