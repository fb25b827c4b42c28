/*
 * Lets the user pick a folder of instrument firmware, lists the firmware found there, and installs
 * the checked entries on the selected instrument. A folder scan (FirmwareFilesFound) rebuilds
 * m_cFirmwareFiles, and UpdateFirmwareGrid shows that list as checkbox rows in the same order.
 * Checkbox clicks flip each entry's m_bInstall and recompute FileSelected. Pressing Run checks the
 * instrument, compares the checked versions with what is installed, turns the surviving entries
 * into FirmwareParameters, and starts the BackgroundWorker. DoWork runs those steps in order while
 * the instrument is locked, ProgressChanged turns reports into status text and bar movement, and
 * RunWorkerCompleted reports the last step's result. FirmwareInstallInProgress and the M7x00
 * RebootRequired flag gate the grid and Run button through SetRunAndBrowseButtonsState.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaInstrument;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using log4net;
using Syncfusion.Windows.Forms.Grid;
using BelreLio;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Instrument diagnostics page for firmware updates. It is offered for any instrument type, but
    /// InstrumentSetup only lets an M4100Instrument or an M7x00Instrument go further. Its state
    /// lives in the fields below and is shared by the UI thread and the worker thread that performs
    /// the install.
    /// </summary>
    public class UpdateFirmwarePanel : DtaInstrumentDiagnosticsPanelBase
    {
        #region Variables
        /// <summary>
        /// Used only for debug messages written while zip files in the chosen folder are examined.
        /// </summary>
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(UpdateFirmwarePanel));
        #region private
        #region Layout Constants
        // Identification Grid Layout
        protected const Int32 RBANR = 1;
        /// <summary>
        /// These rows index idGrid. InitializeGrid hides row and column 0, so data starts at 1.
        /// RBANR (1) is also the title row of firmwareGrid.
        /// </summary>
        protected const Int32 RSERIALNUM = 2;
        protected const Int32 RFIRMWARE_VERSION = 3;
        protected const Int32 RAMPLIFIER_VERSION = 4;
        protected const Int32 CLABELS = 1;
        protected const Int32 CVALUES = 2;
        // Firmware Grid Layout
        protected const Int32 RHDR1 = 2;
        /// <summary>
        /// firmwareGrid rows. RHDR1 holds the folder path in column CVALUES and the browse button
        /// in column CBROWSEBTN. RHDR2 holds the column headers. File rows start at RFIRSTDATA, so
        /// list entry i is shown in grid row i + 5.
        /// </summary>
        protected const Int32 RHDR2 = 4;
        protected const Int32 RFIRSTDATA = 5;
        protected const Int32 CHDRS = 1;
        /// <summary>
        /// CHDRS, CFOLDER and CINSTALL all name column 1. The meaning depends on the row: title,
        /// folder label, or install checkbox.
        /// </summary>
        protected const Int32 CFOLDER = 1;
        protected const Int32 CINSTALL = 1;
        protected const Int32 CFIRMWARE_TYPE = 2;
        protected const Int32 CFIRMWARE_VERSION = 3;
        protected const Int32 CBROWSEBTN = 4;
        #endregion
        //Downloading Firmware Variables
        private Boolean m_bFileSelected = false;							// Is a firmware file selected?
        /// <summary>
        /// Set true by RunButton_Clicked before any checks run. It is cleared either on that
        /// method's abort paths or in the finally block of DoWork on the worker thread.
        /// </summary>
        private Boolean m_bFirmwareInstallInProgress = false;				// Is a firmware installation in progress?  Used to block actions during an upgrade.
        /// <summary>
        /// Sorted newest version first after each successful scan. Its order is the order of the
        /// grid rows, and the checkbox handler relies on this to map a clicked row back to an
        /// entry.
        /// </summary>
        private List<FirmwareFile> m_cFirmwareFiles = new List<FirmwareFile>();	// The collection of firmware files found in the specified folder.
        /// <summary>
        /// Set only when a scan of a folder found firmware. While it is empty, the browse dialog
        /// opens at C:\ and the folder cell stays blank.
        /// </summary>
        private String m_sFirmwareFolder = String.Empty;					// The folder where the firmware files were found.
        /// <summary>
        /// Reallocated with three slots on each Run. SetupFirmwareParameters fills it from index 0,
        /// and DoWork uses only the first m_iParamCount slots.
        /// </summary>
        private FirmwareParameters[] m_cParameters;	/* Verification Parameters of Current Device.*/
        /// <summary>
        /// Allocated alongside m_cParameters. DoWork copies slot i into m_oResults before the
        /// upgrade call returns its own result into that field.
        /// </summary>
        private FirmwareResults[] m_cResults;
        /// <summary>
        /// Written by DoWork on the worker thread before each step. ProgressChanged reads it to
        /// name the firmware part the current report belongs to.
        /// </summary>
        private FirmwareParameters m_oParameters;			// The current firmware parameters
        /// <summary>
        /// Result of the most recent step, read by RunWorkerCompleted. Null there means no step
        /// ran.
        /// </summary>
        private FirmwareResults m_oResults;				// The current firmware results
        /// <summary>
        /// Number of FirmwareParameters prepared for the current run; it is the loop bound in
        /// DoWork.
        /// </summary>
        private Int32 m_iParamCount = 0;
        /// <summary>
        /// Last plain percentage reported, clamped to 100 before it is shown.
        /// </summary>
        private Int32 m_iProgressPercentage = 0;
        /// <summary>
        /// Recomputed by UpdateFirmwareGrid. Each row overwrites it, so after the loop it holds the
        /// family of the last listed file. Run is enabled only when this matches the instrument
        /// family.
        /// </summary>
        EFirmwareType m_eSelectedFirmwareType = EFirmwareType.None; // What is the firmware type in the selected file?
        /// <summary>
        /// Kept in upper case because zip entry names are upper-cased before IndexOf. An entry
        /// whose name contains this text anywhere counts as the manifest.
        /// </summary>
        private String m_sM7x00ManifestFilenameRoot = "M7100-MANIFEST-";
        #endregion
        #endregion
        #region Properties
        // Is a firmware file selected?
        public Boolean FileSelected
        {
            get
            {
                return m_bFileSelected;
            }
            set
            {
                m_bFileSelected = value;
            }
        } //FileSelected
        // Is a firmware installation in progress?  Used to block actions during an upgrade.
        public Boolean FirmwareInstallInProgress
        {
            get
            {
                return m_bFirmwareInstallInProgress;
            }
            set
            {
                // Also written from the worker thread in DoWork's finally block. The buttons only
                // change when SetRunAndBrowseButtonsState is called afterwards on the UI thread.
                m_bFirmwareInstallInProgress = value;
            }
        } //FirmwareInstallInProgress
        #endregion
        /// <summary>
        /// Shows the page whatever instrument is chosen; unsupported instruments are refused only
        /// when Run is pressed.
        /// </summary>
        public override ERequiredInstrument RequiredInstrument => ERequiredInstrument.AnyInstrumentType;

        #region Constructors
        // This panel is used to display the current instrument diagnostics and their status.
        public UpdateFirmwarePanel()
            : base()
        {
            // Must run first: it creates the grids, text box, progress bar and worker that every
            // following line uses.
            InitializeComponent();
            //
            // Setup grid drawing objects and set initial values.
            //
            InitializeGrid();
            // Replaces the $-prefixed placeholder texts set in InitializeComponent with localized
            // strings.
            InitializeLiterals();
            //
            // Setup grids and startup variables.
            //
            firmwareGrid.Properties.BackgroundColor = statusTextBox.BackColor = BackColor = StylePreferences.DefaultPanelBackColor;
            progressBar.Visible = false;

            // Progress reporting carries two things: plain percentages, and FirmwareResults
            // objects passed as UserState. Cancellation is off, so once the worker starts there is
            // no way to stop it from this panel.
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = false;

            // Keeps the panel wide enough for the grid plus a scrollbar whenever the scrollbar
            // appears or disappears.
            firmwareGrid.ScrollbarsVisibleChanged += new EventHandler(VerticalScrollBarChanged);
        }

        void VerticalScrollBarChanged(object sender, EventArgs e)
        {
            // Panel and grid are both widened by one scrollbar width beyond the grid's exact
            // width, so a vertical scrollbar does not cover the last column. The grid height
            // follows ExactHeight.
            firmwareGridPanel.Size = new System.Drawing.Size(firmwareGrid.ExactWidth + SystemInformation.VerticalScrollBarWidth, firmwareGridPanel.Height);
            firmwareGrid.Size = new System.Drawing.Size(firmwareGrid.ExactWidth + SystemInformation.VerticalScrollBarWidth, firmwareGrid.ExactHeight);
        } //VerticalScrollBarChanged
        //
        // Form load event
        // 
        protected override void OnLoad(EventArgs e)
        {
            //
            // Check to see if the firmware folder is pointing to a valid file.
            //
            if (FirmwareFilesFound(Dta.SessionPreferences.FirmwareFolder))
                m_sFirmwareFolder = Dta.SessionPreferences.FirmwareFolder;
            // FirmwareFilesFound, called just above, also fills m_cFirmwareFiles as a side effect.
            // The grid filled below therefore shows the saved folder's files only when that scan
            // succeeded.
            UpdateStatusLine(String.Empty); // Update status line for first time
            // Passing true makes UpdateFirmwareGrid also write guidance to the status line. It
            // shows a browse prompt when no rows exist and a checkbox prompt otherwise.
            UpdateFirmwareGrid(true); // Fill cells

            firmwareGrid.SizingParent = Parent;	// This must be set so that grid columns will not get re-adjusted.
            firmwareGrid.SizeChanged += new EventHandler(control_SizeChanged);
            // Parent is used directly here, so the panel must already be placed in a container by
            // the time it loads.
            Parent.SizeChanged += new EventHandler(control_SizeChanged);

            // The checkbox handler is hooked here. The browse button handler is hooked in
            // InitializeComponent.
            firmwareGrid.CheckBoxClick += new GridCellClickEventHandler(firmwareGrid_CheckBoxClick);
            SetHintButtonText(EButtonHint.Run, SR.UpdateFirmwareDiag_InstallFirmware);

            base.OnLoad(e);
            // Layout runs after base.OnLoad so positions are computed from the final control
            // sizes.
            DoLayout();
        } //FileFileFirmware_Load
        //
        // Activate events
        //
        public override void OnActivated()
        {
            base.OnActivated();

            UpdateIDGrid();
            // The page is refreshed every time it is shown, because the selected instrument may
            // have changed. Passing false leaves the status line unchanged.
            UpdateFirmwareGrid(false);
            SetRunAndBrowseButtonsState();
        }
        //
        // Form resize event
        //
        private void control_SizeChanged(object sender, EventArgs e)
        {
            DoLayout();
        } //UpdateFirmwarePanel_SizeChanged
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Each layout pass re-centers the controls through DoLayout.
            DoLayout();
        }

        //
        // Centers the ID grid on the user interface
        //
        private void DoLayout()
        {
            // Stacks idGrid, the firmware grid panel, the status box and the progress bar
            // vertically with fixed gaps, then centers each one horizontally.
            SuspendLayout();
            // spread components out evenly
            Int32 uiAvailableHeight = 5 + idGrid.ExactHeight + 5 + firmwareGridPanel.Height + 20 + statusTextBox.Height + 5 + progressBar.Height;
            // move down some more if there is extra space below
            Int32 uiTopOffset = 5;
            // uiAvailableHeight is the height the stack needs. If the client area is taller,
            // everything moves down by half the spare space, capped at 45. Example: need 520 and
            // client 560 gives a top of 5 + 20 = 25; client 700 gives 5 + 45 = 50.
            if (uiAvailableHeight < ClientRectangle.Height)
            {
                uiTopOffset += Math.Min((Int32)(45F), (ClientRectangle.Height - uiAvailableHeight) / 2);
            }
            idGrid.Top = uiTopOffset;
            // These gaps (5 below idGrid, 20 below the panel) match the sum used in the height
            // computation above.
            firmwareGridPanel.Top = 5 + idGrid.Bottom;
            statusTextBox.Top = 20 + firmwareGridPanel.Bottom;
            progressBar.Top = statusTextBox.Bottom;
            // The centering width is the widest of the client area and the four controls. When the
            // window is narrower than a control, that control sits at x = 5 instead of a negative
            // position; Max(0, …) below guards the same case.
            Int32 iGridWidth = Math.Max(ClientRectangle.Width, idGrid.Width);
            iGridWidth = Math.Max(iGridWidth, firmwareGridPanel.Width);
            iGridWidth = Math.Max(iGridWidth, statusTextBox.Width);
            iGridWidth = Math.Max(iGridWidth, progressBar.Width);
            idGrid.Left = 5 + Math.Max(0, (iGridWidth - idGrid.Width) / 2);
            firmwareGridPanel.Left = 5 + Math.Max(0, (iGridWidth - firmwareGridPanel.Width) / 2);
            statusTextBox.Left = 5 + Math.Max(0, (iGridWidth - statusTextBox.Width) / 2);
            progressBar.Left = 5 + Math.Max(0, (iGridWidth - progressBar.Width) / 2);
            // idGrid is laid out at full size and never scrolls.
            idGrid.VScroll = idGrid.HScroll = false;

            ResumeLayout();
        } //DoLayout
        #endregion
        #region Support Functions
        //
        // Initialize grid
        //
        private void InitializeGrid()
        {
            // On both grids row 0 and column 0 are hidden, so visible indices start at 1 and match
            // the layout constants.
            firmwareGrid.BeginUpdate();
            firmwareGrid.HideRows[0] = firmwareGrid.HideCols[0] = true;
            // Freezes the leading header rows so that only the file rows scroll.
            firmwareGrid.Rows.FrozenCount = 4;
            firmwareGrid.UseNewLayoutApproach = true;
            firmwareGrid.ForceGridToExactSize = true;
            // Replaces the Disabled setting from InitializeComponent, so a vertical scrollbar can
            // appear when the file rows overflow.
            firmwareGrid.VScrollBehavior = GridScrollbarMode.Automatic;
            firmwareGrid.Dock = DockStyle.Fill;
            firmwareGrid.EndUpdate(false);

            idGrid.BeginUpdate();
            idGrid.HideRows[0] = idGrid.HideCols[0] = true;
            idGrid.EndUpdate(false);
        }
        //
        // Initialize grid literals
        //
        private void InitializeLiterals()
        {
            // The placeholder labels in idGrid are replaced here; the value column is written
            // later by UpdateIDGrid.
            idGrid[RBANR, CLABELS].Text = SR.Diagnostic_InstrumentIdentification;
            idGrid[RSERIALNUM, CLABELS].Text = SR.UpdateFirmwareDiag_SerialNumber;
            idGrid[RFIRMWARE_VERSION, CLABELS].Text = SR.UpdateFirmwareDiag_FirmwareVersion;
            idGrid[RAMPLIFIER_VERSION, CLABELS].Text = SR.Diagnostic_M4100AmplifierVersion;

            // Here RBANR (1) is the firmwareGrid title row, which InitializeComponent covers
            // across columns 1–4.
            firmwareGrid[RBANR, CHDRS].Text = SR.UpdateFirmwareDiag_FirmwareVersionsOnDisk;

            firmwareGrid[RHDR1, CFOLDER].Text = SR.UpdateFirmwareDiag_Folder;
            // For the push-button cell, the localized caption goes into Description.
            firmwareGrid[RHDR1, CBROWSEBTN].Description = SR.UpdateFirmwareDiag_Browse;

            firmwareGrid[RHDR2, CINSTALL].Text = SR.UpdateFirmwareDiag_Install;
            firmwareGrid[RHDR2, CFIRMWARE_TYPE].Text = SR.UpdateFirmwareDiag_FirmwareType;
            firmwareGrid[RHDR2, CFIRMWARE_VERSION].Text = SR.UpdateFirmwareDiag_FirmwareVersion;
        }
        #endregion
        #region Overrides
        /// <summary>
        /// The F2 key path into the same handler as the Run button. The null arguments are never
        /// read there.
        /// </summary>
        public override void F2RunTest()
        {
            RunButton_Clicked(null, null);
        }
        //
        // Setup test/diagnostic
        //
        protected override void RunButton_Clicked(object oSender, EventArgs e)
        {
            if (backgroundWorker.IsBusy)
            {
                // if the background worker is running then the test is in progress and we shouldn't attempt to run it again.
                return;
            }

            // Set before any checks so the controls are disabled while the dialogs below are open.
            // Every path that does not start the worker resets it.
            FirmwareInstallInProgress = true;
            SetRunAndBrowseButtonsState();
            // check if another diagnostic is in progress
            if (MInstrumentPanel.InstrumentDiagnosticInProgress)
            {
                MessageBox.Show(this, SR.Diagnostic_AnotherDiagnosticInProgress, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                FirmwareInstallInProgress = false;
                SetRunAndBrowseButtonsState();
                return;
            }
            UpdateStatusLine(String.Empty);
            Boolean bDoUpdate = false;
            // InstrumentSetup shows its own message. A false result falls through to the reset at
            // the end of this method.
            if (InstrumentSetup())
            {
                //
                // Update grid
                //
                UpdateIDGrid();
                // ValidateFirmwareSelections may uncheck entries after asking the user. The
                // parameters are therefore built afterwards from whatever is still checked.
                if (ValidateFirmwareSelections())
                {
                    //
                    // Install New Firmware
                    //
                    m_cParameters = new FirmwareParameters[3];  // Allow for the presence of a kernel, ramdisk, and amplifier
                    m_cResults = new FirmwareResults[3];
                    // An M4100 firmware entry uses two slots (kernel, then RAM disk) and an
                    // amplifier entry uses one, so three slots hold both together.
                    m_iParamCount = SetupFirmwareParameters();

                    Int32 iMinDownloadTime = 0;
                    Int32 iMaxDownloadTime = 0;
                    // These are just rough estimates
                    switch (Test.DTAInstrument.SelectedInstrumentType)
                    {
                        case ETestSetType.M470:
                            // For the M470 the estimate grows with the number of steps. One step
                            // gives 3–5, two give 20–25, and three give 25–30. Any other count
                            // leaves both values at 0.
                            switch (m_iParamCount)
                            {
                                case 1:
                                    iMinDownloadTime = 3;
                                    iMaxDownloadTime = 5;
                                    break;
                                case 2:
                                    iMinDownloadTime = 20;
                                    iMaxDownloadTime = 25;
                                    break;
                                case 3:
                                    iMinDownloadTime = 25;
                                    iMaxDownloadTime = 30;
                                    break;
                            }
                            break;
                        // All four M7x00 variants use one fixed range whatever the step count.
                        // Other instrument types keep 0–0.
                        case ETestSetType.M7100:
                        case ETestSetType.M7100wSFRA:
                        case ETestSetType.M7100WT:
                        case ETestSetType.M7100XR:
                            iMinDownloadTime = 35;
                            iMaxDownloadTime = 45;
                            break;
                    }
                    // The default button is No (Button2), so pressing Enter declines the update.
                    if (MessageBox.Show(SR.UpdateFirmwareDiag_WarningDoNotInterruptUpdate + "\n\n" + String.Format(SR.UpdateFirmwareDiag_FirmwareUpdateTimeEstimate, iMinDownloadTime, iMaxDownloadTime) + "\n\n" + SR.UpdateFirmwareDiag_DoYouWishToContinue, SR.UpdateFirmwareDiag_UpdateFirmware, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        bDoUpdate = true;
                    }
                }//if ( ValidateFirmwareSelections() )
            }//if ( InstrumentSetup() )
            if (bDoUpdate)
            {
                // The bar is shown and reset only when the worker really starts. RunWorkerAsync
                // returns at once, and the rest of the run happens in the worker event handlers.
                progressBar.Visible = true;
                progressBar.Value = 0;
                backgroundWorker.RunWorkerAsync();
            }
            else
            {
                FirmwareInstallInProgress = false;
                SetRunAndBrowseButtonsState();
            }

        } //buttonRun_Clicked
        #endregion
        #region Firmware File Selection
        /// <summary>
        /// Turns each checked FirmwareFile, in list order, into one or more FirmwareParameters in
        /// m_cParameters and returns how many it wrote. Kernel, RAM disk and amplifier paths are
        /// the folder plus fixed localized file names; M7x00 entries carry their own zip path.
        /// Example: M4100 firmware checked alone fills slot 0 with the kernel and slot 1 with the
        /// RAM disk, and the method returns 2.
        /// </summary>
        private Int32 SetupFirmwareParameters()
        {
            Int32 iParameterCount = 0;
            foreach (FirmwareFile oFirmwareFile in m_cFirmwareFiles)
            {
                if (oFirmwareFile.m_bInstall)
                {
                    FirmwareParameters oParameters = new FirmwareParameters();
                    m_cParameters[iParameterCount] = oParameters;
                    switch (oFirmwareFile.m_eFirmwareType)
                    {
                        case ObsaroTestAssistant.UI.UpdateFirmwarePanel.FirmwareFile.EFirmwareType.M4100Firmware:
                            oParameters.FirmwareType = EFirmware.Kernel;
                            oParameters.FilePathAndName = new System.IO.FileInfo(m_sFirmwareFolder + @"\" + SR.UpdateFirmwareDiag_KernalFilename);
                            // This increment counts the kernel. The shared increment after the
                            // switch then counts the RAM disk written into the next slot.
                            ++iParameterCount;

                            oParameters = new FirmwareParameters();
                            m_cParameters[iParameterCount] = oParameters;
                            oParameters.FirmwareType = EFirmware.RamDisk;
                            oParameters.FilePathAndName = new System.IO.FileInfo(m_sFirmwareFolder + @"\" + SR.UpdateFirmwareDiag_RamDiskFilename);
                            break;
                        case ObsaroTestAssistant.UI.UpdateFirmwarePanel.FirmwareFile.EFirmwareType.AmplifierFirmware:
                            oParameters.FirmwareType = EFirmware.Amplifier;
                            oParameters.FilePathAndName = new System.IO.FileInfo(m_sFirmwareFolder + @"\" + SR.UpdateFirmwareDiag_AmplifierFilename);
                            break;
                        case ObsaroTestAssistant.UI.UpdateFirmwarePanel.FirmwareFile.EFirmwareType.M7100Firmware:
                            // The install file is the zip found during the scan, not a fixed name
                            // in the folder.
                            oParameters.FirmwareType = EFirmware.M7x00;
                            oParameters.FilePathAndName = new System.IO.FileInfo(oFirmwareFile.m_sM7x00FirmwareFilename);
                            break;
                    }
                    ++iParameterCount;
                }
            }

            return iParameterCount;
        } //SetupFirmwareParameters
        //
        // Validate firmware selection to see if they are compatible.
        //
        private Boolean ValidateFirmwareSelections()
        {
            // Compares each checked entry with the version installed on the instrument. It asks
            // the user about same or older versions and returns true only if at least one entry is
            // still cleared to install. Entries the user declines, and blocked amplifier entries,
            // are unchecked as a side effect.
            M4100Instrument oSelectedM4100 = null;
            M7x00Instrument oSelectedM7100 = null;
            //
            // Make sure that we are using only one type of firmware.  If we have multiple
            // selections try to help the customer.
            //
            if (Test.DTAInstrument.SelectedInstrument is M4100Instrument)
                oSelectedM4100 = (M4100Instrument)Test.DTAInstrument.SelectedInstrument;
            else if (Test.DTAInstrument.SelectedInstrument is M7x00Instrument)
                oSelectedM7100 = (M7x00Instrument)Test.DTAInstrument.SelectedInstrument;
            else
                return false;

            // The installed M4100 revision is folded into one number, major * 100000 + minor, and
            // checked only on a serial channel at 9600 baud. Example: 3 and 4543 give 304543,
            // which is below 304544 and stops the whole update; 3 and 4544 passes.
            if (oSelectedM4100 != null)
            {
                if ((oSelectedM4100.Channel is MChannelSerial) && (((MChannelSerial)oSelectedM4100.Channel).BaudRate == 9600) &&
                    (((oSelectedM4100.FirmwareMajorRevision * 100000) + oSelectedM4100.FirmwareMinorRevision) < 304544))
                {
                    MessageBox.Show(String.Format(SR.UpdateFirmwareDiag_InstalledVersionCannotUpdate, oSelectedM4100.FirmwareRevision), CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }//if ( oCurrentInstrument.IsM4100( ) )

            // Counts entries cleared to install. A checked amplifier entry adds 2 when it passes
            // both checks. When blocked, it takes back the 1 it gained, so it contributes 0.
            Int32 iAnOkToContinueCount = 0;
            bool bVersionNotAllowedWarningShown = false;
            foreach (FirmwareFile oFirmwareFile in m_cFirmwareFiles)
            {
                if (oFirmwareFile.m_bInstall)
                {
                    // Installed fields default to 0. An entry whose family does not match the
                    // instrument is therefore compared against 0.0.0.0.
                    Int32 iInstalledMajorVersion = 0;
                    Int32 iInstalledMinorVersion = 0;
                    Int32 iInstalledBugFixNumber = 0;
                    Int32 iInstalledBuildNumber = 0;
                    String sSameVersionMessage = String.Empty;
                    switch (oFirmwareFile.m_eFirmwareType)
                    {
                        case ObsaroTestAssistant.UI.UpdateFirmwarePanel.FirmwareFile.EFirmwareType.M4100Firmware:
                            if (oSelectedM4100 != null)
                            {
                                // M4100 versions have only a major and a build number. Minor and
                                // bug-fix stay 0 on both sides, because the three-argument
                                // FirmwareFile constructor leaves them at 0 too.
                                iInstalledMajorVersion = oSelectedM4100.FirmwareMajorRevision;
                                iInstalledBuildNumber = oSelectedM4100.FirmwareMinorRevision;
                                sSameVersionMessage = String.Format(SR.UpdateFirmwareDiag_InstalledFirmwareMatchesDiskVersion, oSelectedM4100.FirmwareRevision);
                            }
                            break;
                        case ObsaroTestAssistant.UI.UpdateFirmwarePanel.FirmwareFile.EFirmwareType.AmplifierFirmware:
                            if (oSelectedM4100 != null)
                            {
                                iInstalledMajorVersion = oSelectedM4100.AmpFirmwareMajorRevision;
                                iInstalledBuildNumber = oSelectedM4100.AmpFirmwareBuildNumber;
                                sSameVersionMessage = String.Format(SR.UpdateFirmwareDiag_InstalledAmpVersionMatchesDiskVersion, oSelectedM4100.AmpVersion);
                            }
                            break;
                        case ObsaroTestAssistant.UI.UpdateFirmwarePanel.FirmwareFile.EFirmwareType.M7100Firmware:
                            if (oSelectedM7100 != null)
                            {
                                iInstalledMajorVersion = oSelectedM7100.FirmwareMajorRevision;
                                iInstalledMinorVersion = oSelectedM7100.FirmwareMinorRevision;
                                iInstalledBugFixNumber = oSelectedM7100.FirmwareBugFixNumber;
                                iInstalledBuildNumber = oSelectedM7100.FirmwareBuildNumber;
                                sSameVersionMessage = String.Format(SR.UpdateFirmwareDiag_InstalledFirmwareMatchesDiskVersion, oSelectedM7100.FirmwareRevision);
                            }
                            break;
                    }
                    Version oOriginalVersion = new Version(iInstalledMajorVersion, iInstalledMinorVersion, iInstalledBugFixNumber, iInstalledBuildNumber);
                    Version oFirmwareToInstallVersion = new Version(oFirmwareFile.m_iMajorVersion, oFirmwareFile.m_iMinorVersion, oFirmwareFile.m_iBugFixNumber, oFirmwareFile.m_iBuildNumber);

                    //
                    // Check versions.  If not the same check to see if we should continue.
                    //
                    String sMessage = String.Empty;
                    if (oFirmwareToInstallVersion.CompareTo(oOriginalVersion) == 0)
                    {
                        sMessage = sSameVersionMessage;
                    }
                    else if (oFirmwareToInstallVersion.CompareTo(oOriginalVersion) < 0)
                    {
                        sMessage = SR.UpdateFirmwareDiag_OlderFirmware;
                    }
                    // An empty message means the disk version is newer, which counts as cleared
                    // without asking.
                    if (sMessage.Length > 0)
                    {
                        sMessage += "\n\n";
                        sMessage += SR.UpdateFirmwareDiag_DoYouWishToContinueWithUpdate;
                        // Only an explicit No unchecks the entry; Yes counts it as cleared.
                        if (MessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            oFirmwareFile.m_bInstall = false;
                            bVersionNotAllowedWarningShown = true;
                        }
                        else
                        {
                            ++iAnOkToContinueCount;
                        }
                    }
                    else
                    {
                        ++iAnOkToContinueCount;
                    }
                    // Amplifier entries pass a second gate. Both the installed and disk versions
                    // are folded into major * 1000 + build, and either one below 1026 forbids the
                    // update. Example: disk 1.30 gives 1030 and passes; installed 1.20 gives 1020
                    // and blocks.
                    if (oFirmwareFile.m_bInstall && (oFirmwareFile.m_eFirmwareType == ObsaroTestAssistant.UI.UpdateFirmwarePanel.FirmwareFile.EFirmwareType.AmplifierFirmware))
                    {
                        Int32 iExistingAmplifierFirmwareVersion = oSelectedM4100.AmpFirmwareMajorRevision * 1000 + oSelectedM4100.AmpFirmwareBuildNumber;
                        Int32 iNewAmplifierFirmwareVersion = oFirmwareFile.m_iMajorVersion * 1000 + oFirmwareFile.m_iBuildNumber;
                        if ((iNewAmplifierFirmwareVersion < 1026) || (iExistingAmplifierFirmwareVersion < 1026))
                        {
                            MessageBox.Show(SR.UpdateFirmwareDiag_UpdateToAmpFirmwareNotAllowed, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            oFirmwareFile.m_bInstall = false;
                            bVersionNotAllowedWarningShown = true;
                            --iAnOkToContinueCount;
                        }
                        else
                        {
                            ++iAnOkToContinueCount;
                        }
                    }
                }//if ( oFirmwareFile.m_bInstall )
            }
            // Refreshes the grid so unchecked entries show as cleared. Passing false leaves the
            // status line alone.
            if (bVersionNotAllowedWarningShown)
            {
                UpdateFirmwareGrid(false);
            }

            // Zero or fewer cleared entries means nothing will be installed.
            if (iAnOkToContinueCount <= 0)
                return false;

            //
            // Firmware can be loaded
            //
            return true;
        }

        #endregion

        #region Updating User Interface
        //
        // Update the run and browse buttons
        //
        private void SetRunAndBrowseButtonsState()
        {
            // Run needs all of these: no install in progress, no pending M7x00 reboot, at least
            // one checked file, a known instrument type, and a last-listed firmware family that
            // matches that type.
            Boolean bEnableBrowseButton = true;
            Boolean bEnableRunButton = true;
            Boolean bRebootSet = false;

            if (Test.DTAInstrument.SelectedInstrument is M7x00Instrument)
            {
                bRebootSet = ((M7x00Instrument)Test.DTAInstrument.SelectedInstrument).RebootRequired;
            }
            //
            // Run button Setup
            //
            if (FirmwareInstallInProgress || bRebootSet || (!FileSelected))
            {
                bEnableRunButton = false;
            }

            // None disables Run. The four M7100 types require M7100 firmware, and every other type
            // requires M4100 firmware.
            switch (Test.DTAInstrument.SelectedInstrumentType)
            {
                case ETestSetType.None:
                    bEnableRunButton = false;
                    break;
                case ETestSetType.M7100:
                case ETestSetType.M7100wSFRA:
                case ETestSetType.M7100WT:
                case ETestSetType.M7100XR:
                    if (m_eSelectedFirmwareType != EFirmwareType.M7100)
                        bEnableRunButton = false;
                    break;
                default:
                    if (m_eSelectedFirmwareType != EFirmwareType.M4100)
                        bEnableRunButton = false;
                    break;
            }

            // The browse button lives inside firmwareGrid, so the whole grid, checkboxes included,
            // is disabled while installing or while a reboot is pending.
            if (FirmwareInstallInProgress || bRebootSet)
            {
                bEnableBrowseButton = false;
            }

            //
            // Enable or disable the browse and run buttons.
            //
            firmwareGrid.Enabled = bEnableBrowseButton;
            SetRunButtonEnabled(bEnableRunButton);
        } //UpdateRunAndBrowseButtonsState
        // 
        // Setup the instrument
        // 
        private Boolean InstrumentSetup()
        {
            // Only M4100Instrument and M7x00Instrument may proceed. With no instrument the message
            // goes to both the status line and a box; other types get only a box.
            if (Test.DTAInstrument.SelectedInstrument == null)
            {
                UpdateStatusLine(SR.TestProgress_NoInstrumentConnected);
                MessageBox.Show(SR.TestProgress_NoInstrumentConnected, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if ((!(Test.DTAInstrument.SelectedInstrument is M4100Instrument)) && (!(Test.DTAInstrument.SelectedInstrument is M7x00Instrument)))
            {
                MessageBox.Show(SR.UpdateFirmwareDiag_FirmwareCannotBeUpdated, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        } //InstrumetnSetup
        //
        // Updates the identification grid.
        //
        private void UpdateIDGrid()
        {
            // With no instrument selected, the grid keeps whatever values it showed before.
            MInstrument oCurrentInstrument = Test.DTAInstrument.SelectedInstrument;

            if (oCurrentInstrument != null)
            {
                idGrid[RSERIALNUM, CVALUES].Text = oCurrentInstrument.SerialNumber;
                idGrid[RFIRMWARE_VERSION, CVALUES].Text = oCurrentInstrument.FirmwareRevision;

                // The amplifier row is shown only for an M4100Instrument and hidden for every
                // other type.
                if (oCurrentInstrument is M4100Instrument)
                {
                    idGrid.HideRows[RAMPLIFIER_VERSION] = false;
                    idGrid[RAMPLIFIER_VERSION, CVALUES].Text = ((M4100Instrument)oCurrentInstrument).AmpVersion;
                }
                else
                {
                    idGrid.HideRows[RAMPLIFIER_VERSION] = true;
                }
            }//if ( oCurrentInstrument != null )
        }
        //
        // Update the firmware grid to display the folder and firmware
        // information we have found.
        //
        private void UpdateFirmwareGrid(Boolean bGiveUserDirection)
        {
            // Rebuilds the file rows from m_cFirmwareFiles and derives FileSelected and
            // m_eSelectedFirmwareType from them. Rows whose firmware does not suit the selected
            // instrument are disabled and unchecked.
            firmwareGrid.BeginUpdate();
            //
            // Update the folder name
            //
            firmwareGrid[RHDR1, CVALUES].Text = m_sFirmwareFolder;
            //
            // Update the firmware version information.
            //
            firmwareGrid.RowCount = RFIRSTDATA - 1 + m_cFirmwareFiles.Count;
            // RowCount was set to RFIRSTDATA - 1 plus the file count, so the last file lands on
            // the last grid row. Example: three files give RowCount 7 and rows 5–7.
            Int32 iRow = RFIRSTDATA;
            Boolean bEnabled = true;
            // Rebuilt below as the OR of every row's m_bInstall, taken after any forced unchecks.
            FileSelected = false;
            m_eSelectedFirmwareType = EFirmwareType.None;
            foreach (FirmwareFile oFirmwareFile in m_cFirmwareFiles)
            {
                // Per row: column 1 gets the Invisible base style, the version text is covered
                // across columns 3–4, and columns 2–3 are read-only.
                firmwareGrid.SetBaseStyle(iRow, CHDRS, EGridBaseStyle.Invisible);
                firmwareGrid.CoveredRanges.Add(GridRangeInfo.Cells(iRow, CFIRMWARE_VERSION, iRow, (CBROWSEBTN)));
                firmwareGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(iRow, CFIRMWARE_VERSION - 1, iRow, CFIRMWARE_VERSION));
                String sFirmwareType = String.Empty;
                String sVersion = String.Empty;
                bEnabled = true;
                switch (oFirmwareFile.m_eFirmwareType)
                {
                    case ObsaroTestAssistant.UI.UpdateFirmwarePanel.FirmwareFile.EFirmwareType.M4100Firmware:
                        sFirmwareType = SR.UpdateFirmwareDiag_M4100Firmware;
                        // M4100 and amplifier versions display as major.build; for example, major
                        // 3 and build 12 show as 3.12.
                        sVersion = String.Format("{0}.{1}", oFirmwareFile.m_iMajorVersion, oFirmwareFile.m_iBuildNumber);
                        m_eSelectedFirmwareType = EFirmwareType.M4100;
                        // M4100 and amplifier rows are disabled when there is no instrument or
                        // when it is an M7x00. M7100 rows are disabled unless the instrument is an
                        // M7x00.
                        if ((Test.DTAInstrument.SelectedInstrument == null) || (Test.DTAInstrument.SelectedInstrument is M7x00Instrument))
                        {
                            bEnabled = false;
                        }
                        break;
                    case ObsaroTestAssistant.UI.UpdateFirmwarePanel.FirmwareFile.EFirmwareType.AmplifierFirmware:
                        sFirmwareType = SR.UpdateFirmwareDiag_M4100AmplifierFirmware;
                        sVersion = String.Format("{0}.{1}", oFirmwareFile.m_iMajorVersion, oFirmwareFile.m_iBuildNumber);
                        m_eSelectedFirmwareType = EFirmwareType.M4100;
                        if ((Test.DTAInstrument.SelectedInstrument == null) || (Test.DTAInstrument.SelectedInstrument is M7x00Instrument))
                        {
                            bEnabled = false;
                        }
                        break;
                    case ObsaroTestAssistant.UI.UpdateFirmwarePanel.FirmwareFile.EFirmwareType.M7100Firmware:
                        sFirmwareType = SR.UpdateFirmwareDiag_M7x00Firmware;
                        sVersion = String.Format("{0}.{1}.{2}.{3}", oFirmwareFile.m_iMajorVersion, oFirmwareFile.m_iMinorVersion, oFirmwareFile.m_iBugFixNumber, oFirmwareFile.m_iBuildNumber);
                        m_eSelectedFirmwareType = EFirmwareType.M7100;
                        if ((Test.DTAInstrument.SelectedInstrument == null) || (!(Test.DTAInstrument.SelectedInstrument is M7x00Instrument)))
                        {
                            bEnabled = false;
                        }
                        break;
                }
                firmwareGrid[iRow, CFIRMWARE_TYPE].Text = sFirmwareType;
                firmwareGrid[iRow, CFIRMWARE_VERSION].Text = sVersion;

                firmwareGrid[iRow, CINSTALL].Enabled = bEnabled;
                // A disabled row is also unchecked in the list, so an unusable file never reaches
                // installation.
                if (!bEnabled)
                    oFirmwareFile.m_bInstall = false;
                firmwareGrid[iRow, CINSTALL].CellValue = oFirmwareFile.m_bInstall;
                ++iRow;

                FileSelected |= oFirmwareFile.m_bInstall;
            }
            firmwareGrid.EndUpdate();
            //
            // If needed, give the user further instructions.
            //
            if (bGiveUserDirection)
            {
                // iRow still equal to RFIRSTDATA means no file rows were added.
                if (iRow == RFIRSTDATA)
                {
                    UpdateStatusLine(SR.UpdateFirmwareDiag_ClickBrowseButton);
                }
                else
                {
                    Boolean bM7x00Found = false;
                    if (Test.DTAInstrument.SelectedInstrument != null)
                    {
                        bM7x00Found = (Test.DTAInstrument.SelectedInstrument).Capabilities.IsM7x00;
                    }
                    else //See if a M71 or M72 was the firmware type we checked for at startup.
                    {
                        // With no instrument selected, the default instrument type from
                        // preferences picks the prompt. Only M7100 and M7100wSFRA choose the M7x00
                        // wording.
                        switch (Dta.SessionPreferences.NewSessionDefaultInstrumentType)
                        {
                            case ETestSetType.M7100:
                            case ETestSetType.M7100wSFRA:
                                bM7x00Found = true;
                                break;
                        }
                    }

                    UpdateStatusLine(bM7x00Found ? SR.UpdateFirmwareDiag_ClickCheckboxBesideM7Firmware : SR.UpdateFirmwareDiag_ClickCheckboxBesideFirmware);
                }
            }
            //
            // Enable or disable the browse and run buttons
            //
            SetRunAndBrowseButtonsState();
        } //UpdateFirmwareGrid
        #endregion

        #region BackgroundWorker Processes

        //
        // Perform the firmware upgrade
        //
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. It locks the instrument, marks a diagnostic as running,
            // and runs each prepared step in order. The finally block clears both flags and
            // unlocks even if a step throws; that exception then reaches RunWorkerCompleted as
            // e.Error.
            try
            {
                // Lock Instrument
                Test.DTAInstrument.LockInstrument();

                // RunButton_Clicked checks this shared flag, so a second run is refused while this
                // one is active.
                MInstrumentPanel.InstrumentDiagnosticInProgress = true;

                BackgroundWorker worker = (BackgroundWorker)sender;
                // Cleared so that RunWorkerCompleted can tell when no step produced a result.
                m_oResults = null;
                //
                // Now perform the firmware download
                //
                for (Int32 i = 0; i < m_iParamCount; i++)
                {
                    // Set before the step starts, because ProgressChanged reads m_oParameters to
                    // name the current part.
                    m_oParameters = m_cParameters[i];
                    m_oResults = m_cResults[i];

                    if (Test.DTAInstrument.SelectedInstrument is M4100Instrument)
                    {
                        M4100Instrument oCurrentInstrument = (M4100Instrument)Test.DTAInstrument.SelectedInstrument;
                        // m_oResults is overwritten on each step. A step that does not end in
                        // FINAL (010's FAIL or NAK) ends the run, so RunWorkerCompleted sees that
                        // failure, or else the result of the last step.
                        m_oResults = oCurrentInstrument.RunM4100FirmwareUpgrade(m_oParameters, worker, e);
                        if (m_oResults.oComResult.Status != TEST_STATUS.FINAL)
                            break;
                        // The M4100 is restarted only after a RAM disk or amplifier image. A
                        // kernel step goes straight to the next step, so kernel plus RAM disk
                        // gives one restart.
                        if ((m_oParameters.FirmwareType == EFirmware.RamDisk) || (m_oParameters.FirmwareType == EFirmware.Amplifier))
                        {
                            FirmwareResults bootingResult = new FirmwareResults();

                            // Reporting back that the firmware image has finished uploading and is about to reboot
                            bootingResult.Booting = true;
                            bootingResult.oComResult.Status = TEST_STATUS.INSTRUMENT_BOOTING;
                            // A FirmwareResults with Booting set is passed as UserState so
                            // ProgressChanged shows the restarting text. The 0 percent is ignored,
                            // because a non-null UserState takes the other branch.
                            backgroundWorker.ReportProgress(0, bootingResult);

                            oCurrentInstrument.RunM4100RestartFirmware();
                            // A fixed wait of 100 ticks at 600 ms each, 60 s in all, reporting 1
                            // to 100 so the bar fills while the instrument restarts.
                            for (Int32 iCounter = 1; iCounter <= 100; ++iCounter)
                            {
                                backgroundWorker.ReportProgress(iCounter);
                                Thread.Sleep(600);
                            }
                        }//if ( ( m_oParameters.FirmwareType == EFirmware.RamDisk ) || ( m_oParameters.FirmwareType == EFirmware.Amplifier ) )
                    }//if ( Test.DTAInstrument.SelectedInstrument is M4100Instrument )
                    else
                    {
                        // Any instrument that is not an M4100Instrument is cast to M7x00Instrument
                        // here. This branch has no FINAL check, so every prepared step runs.
                        M7x00Instrument oCurrentInstrument = (M7x00Instrument)Test.DTAInstrument.SelectedInstrument;
                        m_oResults = oCurrentInstrument.RunFirmwareUpgrade(m_oParameters, worker, e);
                    }
                }//for ( Int32 i = 0; i < m_iParamCount; i++ )
            }
            finally
            {
                // unlock instrument
                MInstrumentPanel.InstrumentDiagnosticInProgress = false;
                // Cleared on the worker thread; the buttons are refreshed later in
                // RunWorkerCompleted on the UI thread.
                FirmwareInstallInProgress = false;
                Test.DTAInstrument.UnlockInstrument();
            }
        } //bgFirmware_DoWork

        // background progress updater
        // the int is the new progress value
        // display that progress value
        //
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //
            // First handle the special situations
            //
            if (e.UserState != null)
            {
                // UserState always carries a FirmwareResults here. Statuses other than in-process,
                // completed or booting are ignored and left to RunWorkerCompleted.
                FirmwareResults oFirmwareResults = (FirmwareResults)e.UserState;
                if ((oFirmwareResults.oComResult.Status != TEST_STATUS.TEST_IN_PROCESS) &&
                    (oFirmwareResults.oComResult.Status != TEST_STATUS.TEST_COMPLETED) &&
                    (oFirmwareResults.oComResult.Status != TEST_STATUS.INSTRUMENT_BOOTING))
                {
                    return;
                }

                String sFWType = String.Empty;
                // Names the part from m_oParameters, which holds the step DoWork is currently
                // running.
                switch (m_oParameters.FirmwareType)
                {
                    case EFirmware.Kernel:
                        sFWType = SR.UpdateFirmwareDiag_FWType_Kernel;
                        break;
                    case EFirmware.RamDisk:
                        sFWType = SR.UpdateFirmwareDiag_FWType_RAMDisk;
                        break;
                    case EFirmware.Amplifier:
                        sFWType = SR.UpdateFirmwareDiag_FWType_Amplifier;
                        break;
                    case EFirmware.M7x00:
                        sFWType = SR.UpdateFirmwareDiag_FWType_M7100;
                        break;
                }

                String sMessage = String.Empty;
                // The flags are checked in the order UploadStart, BurninStart, Booting. The first
                // one that is set decides the message and returns.
                if (oFirmwareResults.UploadStart)
                {
                    if (Test.DTAInstrument.SelectedInstrument.Capabilities.IsM7x00)
                    {
                        sMessage = SR.UpdateFirmwareDiag_UploadingM7x00Firmware;
                    }
                    else
                    {
                        sMessage = String.Format(SR.UpdateFirmwareDiag_UpdateTheFirmware, sFWType);
                    }
                    UpdateStatusLine(sMessage);
                    return;//Early return
                }
                if (oFirmwareResults.BurninStart)
                {
                    // Only the close, retry and complete burn-in states change the status line.
                    switch (oFirmwareResults.BurninState)
                    {
                        case EFirmwareBurninState.CloseFile:
                            sMessage = String.Format(SR.UpdateFirmwareDiag_ClosingFirmwareFile, sFWType);
                            UpdateStatusLine(sMessage);
                            break;
                        case EFirmwareBurninState.Retry:
                            sMessage = String.Format(SR.UpdateFirmwareDiag_RetryingClose, sFWType);
                            UpdateStatusLine(sMessage);
                            break;
                        case EFirmwareBurninState.Complete:
                            sMessage = String.Format(SR.UpdateFirmwareDiag_FirmwareHasBeenUpdated, sFWType);
                            UpdateStatusLine(sMessage);
                            break;
                        default:
                            break;//One of the intermediate states, don't show the status line here.
                    }
                    return;//Early return
                }
                if (oFirmwareResults.Booting)
                {
                    UpdateStatusLine(SR.UpdateFirmwareDiag_RestartingFirmware);
                    return;//Early return
                }
            }//if ( e.UserState != null )
            else
            {
                //
                // Handle the regular progress update situations
                //
                m_iProgressPercentage = e.ProgressPercentage;

                // Clamped because ProgressBar.Value throws when set above Maximum, which defaults
                // to 100.
                if (m_iProgressPercentage > 100)
                {
                    m_iProgressPercentage = 100;
                }
                progressBar.Value = m_iProgressPercentage;
            }
        } //bgFirmware_ProgressChanged

        // background complete
        private void backgroundWorker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork ends. An exception from DoWork shows the failure
            // text; a missing result just clears the status line. Both cases hide the bar and
            // refresh the buttons.
            if ((e.Error != null) || (m_oResults == null))
            {
                UpdateStatusLine((e.Error != null) ? SR.UpdateFirmwareDiag_UpdateFailed(e.Error.Message) : String.Empty);
                progressBar.Visible = false;
                SetRunAndBrowseButtonsState();
                return;
            }
            ComResult oComResult = m_oResults.oComResult;
            String sMessage = String.Empty;
            MInstrument oInstrument = Test.DTAInstrument.SelectedInstrument;
            // The status of the last step decides the message. Completed shows the instrument's
            // own message if one is set, otherwise an M7x00 or M4100 completion text. The four
            // failure statuses show a failure built from the message enum. Cancelled clears the
            // line, and booting or any other status leaves it unchanged.
            switch (oComResult.Status)
            {
                case TEST_STATUS.TEST_COMPLETED:
                    if (oComResult.Message != EM4kMsg.None)
                    {
                        sMessage = String.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oComResult.Message), oComResult.MsgParameter);
                    }
                    else if (oInstrument is M7x00Instrument)
                    {
                        sMessage = SR.UpdateFirmwareDiag_M7x00UploadCompleted;
                    }
                    else
                    {
                        sMessage = SR.UpdateFirmwareDiag_FirmwareUpdateComplete;
                    }
                    progressBar.Value = 100;
                    UpdateStatusLine(sMessage);
                    
                    // The ID grid is refreshed only when the instrument can be reached, so the
                    // newly installed version shows.
                    if (oInstrument != null && oInstrument.CanConnect())
                    {
                        UpdateIDGrid();
                    }
                    break;
                case TEST_STATUS.INSTRUMENT_STOPPED:
                case TEST_STATUS.INSTRUMENT_RESPONDING:
                case TEST_STATUS.FAIL:
                case TEST_STATUS.NAK:
                    sMessage = SR.UpdateFirmwareDiag_UpdateFailed(String.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oComResult.Message), oComResult.MsgParameter));
                    UpdateStatusLine(sMessage);
                    break;
                case TEST_STATUS.TEST_CANCELLED:
                    UpdateStatusLine(String.Empty);
                    break;
                case TEST_STATUS.INSTRUMENT_BOOTING:
                default:
                    break;
            }
            progressBar.Visible = false;
            // After a completed M7x00 upload, the panel is brought to the front, the user is told
            // to power cycle, and RebootRequired is set. That flag keeps the grid and Run button
            // disabled through SetRunAndBrowseButtonsState.
            if ((oInstrument is M7x00Instrument) && (oComResult.Status == TEST_STATUS.TEST_COMPLETED))
            {
                this.DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Instrument, EDtaInstrumentTabs.UpdateFirmware, true);
                MessageBox.Show(SR.UpdateFirmwareDiag_M7x00PowerCycle, SR.UpdateFirmwareDiag_Installing, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ((M7x00Instrument)oInstrument).RebootRequired = true;
                ((M7x00Instrument)oInstrument).RebootMessageDisplayed = true;
            }
            SetRunAndBrowseButtonsState();
        } //bgFirmware_RunWorkerCompleted
        #endregion

        #region Local Update User Interface Functions
        //
        // Update the status line with the given text.
        //
        private void UpdateStatusLine(String sMsg)
        {
            statusTextBox.Text = sMsg;
        } //UpdateStatusLine
        #endregion
        #region Event Handlers
        // Event handler to deal with the firmware selections to be installed.
        private void firmwareGrid_CheckBoxClick(object sender, GridCellClickEventArgs e)
        {
            // Maps the grid row to a list index; row 5 is entry 0. This relies on the row order
            // set by UpdateFirmwareGrid.
            Int32 iCurrentFileIndex = e.RowIndex - RFIRSTDATA;
            // An enabled row toggles its entry, while a click on a disabled row forces that entry
            // unchecked.
            if (firmwareGrid[e.RowIndex, CINSTALL].Enabled)
            {
                m_cFirmwareFiles[iCurrentFileIndex].m_bInstall = !m_cFirmwareFiles[iCurrentFileIndex].m_bInstall;
            }
            else
            {
                m_cFirmwareFiles[iCurrentFileIndex].m_bInstall = false;
            }
            //
            // Limit selection to one M7100 firmware download at a time.
            //
            if ((Test.DTAInstrument.SelectedInstrument != null) && Test.DTAInstrument.SelectedInstrument.Capabilities.IsM7x00)
            {
                // For the M7100, limit the selection to only one firmware file type to install.
                Int32 iCurrentRow = RFIRSTDATA;
                // For an M7x00 instrument, every other checked M7100 entry is unchecked, so at
                // most one zip is selected. Rows of other kinds are untouched. Example: checking
                // row 6 clears a checked M7100 entry in row 5.
                foreach (FirmwareFile oCurrentFile in m_cFirmwareFiles)
                {
                    if (oCurrentFile.m_eFirmwareType == FirmwareFile.EFirmwareType.M7100Firmware)
                    {
                        if (iCurrentFileIndex != (iCurrentRow - RFIRSTDATA))
                        {
                            if (oCurrentFile.m_bInstall)	// If currently installing, set to false for this firmware
                            {
                                oCurrentFile.m_bInstall = false;
                                firmwareGrid[iCurrentRow, CINSTALL].CellValue = false;
                            }
                        }
                    }
                    ++iCurrentRow;
                }
            }
            // Recomputed over all entries, because the click above may have unchecked several of
            // them.
            FileSelected = false;
            foreach (FirmwareFile oCurrentFile in m_cFirmwareFiles)
            {
                FileSelected |= oCurrentFile.m_bInstall;
            }

            if (FileSelected)
                UpdateStatusLine(SR.UpdateFirmwareDiag_ClickOnInstallFirmwareToUpdate);
            else
                UpdateStatusLine(((Test.DTAInstrument.SelectedInstrument != null) && Test.DTAInstrument.SelectedInstrument.Capabilities.IsM7x00) ? SR.UpdateFirmwareDiag_ClickCheckboxBesideM7Firmware : SR.UpdateFirmwareDiag_ClickCheckboxBesideFirmware);
            //
            // Enable or disable the browse and run buttons
            //
            SetRunAndBrowseButtonsState();
        }//firmwareGrid_CheckBoxClick

        // Event handler to deal with the browse button.
        private void firmwareGrid_BrowseButtonClick(object sender, GridCellPushButtonClickEventArgs e)
        {
            // PushButtonClick fires for any push-button cell; only the browse button in the folder
            // row is handled.
            if ((e.RowIndex == RHDR1) && (e.ColIndex == CBROWSEBTN))
            {
                OpenFileDialog oFileDialog = new OpenFileDialog();
                oFileDialog.ShowHelp = false;
                oFileDialog.Title = SR.UpdateFirmwareDiag_SelectFirmwareFolder;
                oFileDialog.Multiselect = false;
                // M470 gets an .img filter. Every other type, None included, gets a .zip filter.
                if (Test.DTAInstrument.SelectedInstrumentType == ETestSetType.M470)	// This is needed to support the SFRA instruments
                {
                    oFileDialog.Filter = String.Format("{0} (*.img)|*.img|{1} (*.*)|*.*", SR.UpdateFirmwareDiag_M4100FirmwareFiles, SR.UpdateFirmwareDiag_AllFiles);
                    oFileDialog.Title = SR.UpdateFirmwareDiag_M4100Firmware;
                }
                else
                {
                    oFileDialog.Filter = String.Format("{0} (*.zip)|*.zip|{1} (*.*)|*.*", SR.UpdateFirmwareDiag_M7x00FirmwareFiles, SR.UpdateFirmwareDiag_AllFiles);
                    oFileDialog.Title = SR.UpdateFirmwareDiag_M7x00Firmware;
                }
                if (m_sFirmwareFolder != String.Empty)
                    oFileDialog.InitialDirectory = m_sFirmwareFolder;
                else
                    oFileDialog.InitialDirectory = "C:\\";
                if (oFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Only the folder of the picked file is used. FirmwareFilesFound then scans
                    // the whole folder, so picking any file in it has the same effect.
                    String sFolder = Path.GetDirectoryName(oFileDialog.FileName);
                    oFileDialog.Dispose();
                    oFileDialog = null;
                    // On success the folder is stored in preferences and saved. On failure the
                    // previous folder and list stay, because FirmwareFilesFound clears the list
                    // only after finding something.
                    if (FirmwareFilesFound(sFolder))
                    {
                        Dta.SessionPreferences.FirmwareFolder = m_sFirmwareFolder = sFolder;
                        Dta.SessionPreferences.SaveAllRegistrySettings(true);
                        UpdateFirmwareGrid(true);
                    }
                    else
                    {
                        MessageBox.Show(SR.UpdateFirmwareDiag_NoFirmwareFilesFound, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }//if ( ( e.RowIndex == RHDR1 ) && ( e.ColIndex == CBROWSEBTN ) )
        } //firmwareGrid_BrowseButtonClick
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //
        // Find the firmware files and set sort order.
        //
        private Boolean FirmwareFilesFound(String sFirmwareFolder)
        {
            // Detects three kinds of firmware. M4100 firmware needs kernel, RAM disk and
            // kernel-version files; amplifier firmware needs the image and its version file; M7100
            // firmware needs a zip with a valid manifest. If any kind is found, the list is
            // rebuilt, sorted and true returned, even if a version read then drops an entry.
            Boolean bM4100FirmwareFilesFound = false;
            Boolean bAmplifierFirmwareFilesFound = false;
            //
            // M4100/470 Firmware
            //
            Boolean bKernalExists = File.Exists(sFirmwareFolder + @"\" + SR.UpdateFirmwareDiag_KernalFilename);
            Boolean bRamDiskExists = File.Exists(sFirmwareFolder + @"\" + SR.UpdateFirmwareDiag_RamDiskFilename);
            Boolean bKernalVersionExists = File.Exists(sFirmwareFolder + @"\" + SR.UpdateFirmwareDiag_KernalVersionFilename);
            if (bKernalExists && bRamDiskExists && bKernalVersionExists)
            {
                bM4100FirmwareFilesFound = true;
            }
            //
            // M4100/470 Firmware 
            //
            Boolean bAmplifierExists = File.Exists(sFirmwareFolder + @"\" + SR.UpdateFirmwareDiag_AmplifierFilename);
            Boolean bAmplifierVersionExists = File.Exists(sFirmwareFolder + @"\" + SR.UpdateFirmwareDiag_AmplifierVersionFilename);
            if (bAmplifierExists && bAmplifierVersionExists)
            {
                bAmplifierFirmwareFilesFound = true;
            }
            //
            // M7100 firmware
            //
            Boolean bM7x00FirmwareFilesFound = CheckForM7100Firmware(sFirmwareFolder);
            // Nothing is cleared unless at least one kind was found, so a failed scan leaves the
            // current list as it was.
            if (bM4100FirmwareFilesFound || bAmplifierFirmwareFilesFound || bM7x00FirmwareFilesFound)
            {
                m_cFirmwareFiles.Clear();
                FirmwareFile oFirmwareFile = null;
                Int32 iMajorVersion = 0;
                Int32 iBuildNumber = 0;
                if (bM4100FirmwareFilesFound)
                {
                    if (!DetermineVersion(sFirmwareFolder, SR.UpdateFirmwareDiag_KernalVersionFilename, out iMajorVersion, out iBuildNumber))
                    {
                        bM4100FirmwareFilesFound = false;
                    }
                    else
                    {
                        oFirmwareFile = new FirmwareFile(FirmwareFile.EFirmwareType.M4100Firmware, iMajorVersion, iBuildNumber);
                        m_cFirmwareFiles.Add(oFirmwareFile);
                    }
                }
                if (bAmplifierFirmwareFilesFound)
                {
                    if (!DetermineVersion(sFirmwareFolder, SR.UpdateFirmwareDiag_AmplifierVersionFilename, out iMajorVersion, out iBuildNumber))
                    {
                        bAmplifierFirmwareFilesFound = false;
                    }
                    else
                    {
                        oFirmwareFile = new FirmwareFile(FirmwareFile.EFirmwareType.AmplifierFirmware, iMajorVersion, iBuildNumber);
                        m_cFirmwareFiles.Add(oFirmwareFile);
                    }
                }
                if (bM7x00FirmwareFilesFound)
                {
                    // Second pass over the zips, this time adding entries to the list.
                    GetM7100Firmware(sFirmwareFolder);//Adds to the list as it needs to.
                }

                // Sorted with FirmwareFile.CompareTo, newest first, across all kinds of firmware.
                m_cFirmwareFiles.Sort();
                return true;
            }
            return false;
        } //FirmwareFilesFound
        // 
        // Determine a version number from the firmware files
        // 
        private Boolean DetermineVersion(String sFolder, String sFilename, out Int32 iMajorVersion, out Int32 iBuildNumber)
        {
            Int32 iVersionMajor = 0;
            Int32 iVersionMinor = 0;
            //
            // Initialize stuff
            //
            iMajorVersion = iBuildNumber = 0;
            //
            // Find the version numbers
            //
            try
            {
                StreamReader oVersionReader = new StreamReader(sFolder + @"\" + sFilename);
                String sFullVersion = oVersionReader.ReadLine();
                oVersionReader.Close();
                sFullVersion = sFullVersion.Trim();
                Int32 iFirstPeriodLocation = sFullVersion.IndexOf('.');
                // A period at index 0, or no period at all (-1), rejects the file.
                if (iFirstPeriodLocation < 1)
                {
                    return false;
                }
                String sMajorVersion = sFullVersion.Substring(0, iFirstPeriodLocation);
                String sMinorBuildNumber;
                Int32 iNextPeriodLocation = sFullVersion.IndexOf('.', iFirstPeriodLocation + 1);
                if (iNextPeriodLocation > iFirstPeriodLocation)
                {
                    sMinorBuildNumber = sFullVersion.Substring(iNextPeriodLocation + 1);
                }
                else
                {
                    sMinorBuildNumber = sFullVersion.Substring(iFirstPeriodLocation + 1);
                }
                if (!Int32.TryParse(sMajorVersion, out iVersionMajor))
                    return false;
                if (!Int32.TryParse(sMinorBuildNumber, out iVersionMinor))
                    return false;
            }
            catch (Exception)
            {
                // A missing or unreadable file lands here. So does an empty file, where ReadLine
                // returns null and Trim throws.
                return false;
            }
            // Outputs are assigned only on success; on failure they keep the zeros set at the
            // start.
            iMajorVersion = iVersionMajor;
            iBuildNumber = iVersionMinor;
            return true;
        } //DetermineVersion

        //
        // Check for M7100 firmware.
        //
        private Boolean CheckForM7100Firmware(String sFolder)
        {
            // The same scan without adding to the list, so detection does not change
            // m_cFirmwareFiles.
            return GetM7100Firmware(sFolder, false);
        }//CheckForM7100Firmware
        //
        // Gather M7100 firmware files
        //
        private Boolean GetM7100Firmware(String sFolder, Boolean bAddFoundFilesToList = true)
        {
            // Only *.zip files directly in the folder are checked. Each one that passes counts
            // once and adds one M7100 entry when bAddFoundFilesToList is set. A missing folder or
            // an access error is logged and counts as nothing found.
            Int32 iNumberOfFirmwareFilesFound = 0;
            try
            {
                //
                // Get all of the firmware manifest files and check to see if they are really 
                // manifest files and get the version number found in those manifest files.
                // The actual firmware install zip files will also have to be checked above
                // and beyond this check.
                //
                String[] cZipFiles = Directory.GetFiles(sFolder, "*.zip");
                foreach (String sZipFilename in cZipFiles)
                {
                    Int32 iMajorVersion = 0;
                    Int32 iMinorVersion = 0;
                    Int32 iBugFixNumber = 0;
                    Int32 iBuildNumber = 0;

                    if (IsValidM7100FirmwareZipFile(sZipFilename, ref iMajorVersion, ref iMinorVersion, ref iBugFixNumber, ref iBuildNumber))
                    {
                        ++iNumberOfFirmwareFilesFound;
                        if (bAddFoundFilesToList)
                        {
                            m_cFirmwareFiles.Add(new FirmwareFile(FirmwareFile.EFirmwareType.M7100Firmware, iMajorVersion, iMinorVersion, iBugFixNumber, iBuildNumber, sZipFilename));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                s_oLog.Debug(String.Format("Unable to examine the folder {0} looking for M7100 firmware files.  Exception:{1}", sFolder, e.Message));
            }
            return iNumberOfFirmwareFilesFound > 0;
        } //GetM7100Firmware

        //
        // This function looks into the M7100 manifest file and pulls out the version data
        // so that we can determine if we want to install the found firmware.
        //
        private Boolean IsValidM7100FirmwareZipFile(String sFilePath, ref Int32 iMajorVersion, ref Int32 iMinorVersion, ref Int32 iBugFixNumber, ref Int32 iBuildNumber)
        {
            try
            {
                ZipStorer oZipFile = ZipStorer.Open(sFilePath, FileAccess.Read);
                foreach (var oCurrentEntry in oZipFile.ReadCentralDir())
                {
                    if (oCurrentEntry.FilenameInZip.ToUpper().IndexOf(m_sM7x00ManifestFilenameRoot) >= 0)
                    {
                        // Sized from the entry's size. Reading GetBuffer only up to Length below
                        // keeps just the bytes written.
                        MemoryStream oMemoryStream = new MemoryStream((Int32)oCurrentEntry.FileSize);
                        try
                        {
                            if (oZipFile.ExtractFile(oCurrentEntry, oMemoryStream))
                            {
                                // Upper-casing and stripping CR make files with CRLF and LF line
                                // endings split the same way.
                                String[] sAllLines = Encoding.UTF8.GetString(oMemoryStream.GetBuffer(), 0, (Int32)oMemoryStream.Length).ToUpper().Replace("\r", String.Empty).Split('\n');
                                if (sAllLines.Length < 2)
                                {
                                    return false;
                                }
                                String[] sHeaders = sAllLines[0].Split(',');
                                if (sHeaders.Length == 0)
                                {
                                    return false;
                                }
                                Int32 iVersionColumnNumber = -1;
                                for (Int32 iColumn = 0; iColumn < sHeaders.Length; ++iColumn)
                                {
                                    if (sHeaders[iColumn].ToUpper().Equals("VERSION"))
                                    {
                                        iVersionColumnNumber = iColumn;
                                        break;
                                    }
                                }
                                if (iVersionColumnNumber < 0)
                                {
                                    return false;
                                }
                                // Only the first data row is read. If it has fewer columns than
                                // the header, the index throws; the inner handler logs it and the
                                // scan moves on to the next entry.
                                sHeaders = sAllLines[1].Split(',');
                                String sM7100FirmwareVersion = sHeaders[iVersionColumnNumber].Trim();
                                if (sM7100FirmwareVersion.Length == 0)
                                {
                                    return false;
                                }
                                //
                                // Firmware version should be a.b.c.d
                                //
                                String[] sVersionNumbers = sM7100FirmwareVersion.Split('.');
                                // Only three or four dot-separated parts are accepted.
                                if ((sVersionNumbers.Length < 3) || (sVersionNumbers.Length > 4))
                                {
                                    return false;
                                }
                                if (!Int32.TryParse(sVersionNumbers[0], out iMajorVersion))
                                {
                                    return false;
                                }
                                if (!Int32.TryParse(sVersionNumbers[1], out iMinorVersion))
                                {
                                    return false;
                                }
                                if (sVersionNumbers.Length == 3)
                                {
                                    if (!Int32.TryParse(sVersionNumbers[2], out iBuildNumber))
                                    {
                                        return false;
                                    }
                                    iBugFixNumber = 0;
                                }
                                else
                                {
                                    if (!Int32.TryParse(sVersionNumbers[2], out iBugFixNumber))
                                    {
                                        return false;
                                    }
                                    if (!Int32.TryParse(sVersionNumbers[3], out iBuildNumber))
                                    {
                                        return false;
                                    }
                                }
                                return true;
                            }
                        }
                        catch (Exception e)
                        {
                            s_oLog.Debug(String.Format("Unable to extract M7100 firmware manifest file {0}.  Error:{1}", sFilePath, e.Message));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                s_oLog.Debug(String.Format("Unable to examine M7100 firmware candidate file {0}.  Error:{1}", sFilePath, e.Message));
            }
            return false;
        } // IsValidM7100FirmwareZipFile

        #region Component Designer generated code
        private IContainer components;
        private BoundGrid firmwareGrid;
        private BackgroundWorker backgroundWorker;
        private BoundGrid idGrid;
        private TextBox statusTextBox;
        private ProgressBar progressBar;
        private Panel firmwareGridPanel;

        /// <summary>
        /// Creates the grids, text box, progress bar, panel and worker, sets their placeholder
        /// texts and styles, and wires the browse button and worker events. In firmwareGrid,
        /// covered ranges join row 1 columns 1–4 for the title, row 2 columns 2–3 for the folder
        /// path, and row 4 columns 3–4 for the version header. Row 3 is a thin spacer.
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
            GridRangeStyle gridRangeStyle15 = new GridRangeStyle();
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
            firmwareGrid.ActivateCurrentCellBehavior = (GridCellActivateAction)10;
            firmwareGrid.BackColor = Color.AliceBlue;
            firmwareGrid.BackgroundImageLayout = ImageLayout.None;
            firmwareGrid.ClickedOnDisabledCellBehavior = (GridClickedOnDisabledCellBehavior)2;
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
            gridRangeStyle1.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle1.StyleInfo.Text = "$Firmware Version(s) on Disk";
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
            firmwareGrid.ResizeColsBehavior = (GridResizeCellsBehavior)118;
            firmwareGrid.RightToLeft = RightToLeft.No;
            firmwareGrid.RowCount = 13;
            firmwareGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
                new GridRowHeight(0, 21),
                new GridRowHeight(3, 4)});
            firmwareGrid.Size = new System.Drawing.Size(766, 301);
            firmwareGrid.SizingParent = this;
            firmwareGrid.SmartSizeBox = false;
            firmwareGrid.TabIndex = 0;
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
            idGrid.ActivateCurrentCellBehavior = (GridCellActivateAction)10;
            idGrid.ClickedOnDisabledCellBehavior = (GridClickedOnDisabledCellBehavior)2;
            idGrid.ColCount = 2;
            idGrid.ColWidthEntries.AddRange(new GridColWidth[] {
                new GridColWidth(0, 35),
                new GridColWidth(1, 327),
                new GridColWidth(2, 103)});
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
            idGrid.Location = new Point(136, 3);
            idGrid.MaxRows = -1;
            idGrid.Name = "idGrid";
            idGrid.Properties.BackgroundColor = Color.AliceBlue;
            gridRangeStyle11.Range = GridRangeInfo.Cell(1, 1);
            gridRangeStyle11.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle11.StyleInfo.Text = "$Instrument Identification";
            gridRangeStyle12.Range = GridRangeInfo.Cell(2, 1);
            gridRangeStyle12.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle12.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
            gridRangeStyle12.StyleInfo.Text = "$Serial Number";
            gridRangeStyle13.Range = GridRangeInfo.Cells(2, 2, 4, 2);
            gridRangeStyle13.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle14.Range = GridRangeInfo.Cell(3, 1);
            gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle14.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
            gridRangeStyle14.StyleInfo.Text = "$Instrument Firmware Version";
            gridRangeStyle15.Range = GridRangeInfo.Cell(4, 1);
            gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle15.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
            gridRangeStyle15.StyleInfo.Text = "$Instrument Amplifier Version";
            idGrid.RangeStyles.AddRange(new GridRangeStyle[] {
                gridRangeStyle11,
                gridRangeStyle12,
                gridRangeStyle13,
                gridRangeStyle14,
                gridRangeStyle15});
            idGrid.ResizeColsBehavior = (GridResizeCellsBehavior)118;
            idGrid.RightToLeft = RightToLeft.No;
            idGrid.RowCount = 4;
            idGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
                new GridRowHeight(0, 21)});
            idGrid.Size = new System.Drawing.Size(475, 141);
            idGrid.SizingParent = this;
            idGrid.SmartSizeBox = false;
            idGrid.TabIndex = 1;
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
            statusTextBox.Font = new System.Drawing.Font("Tahoma", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            statusTextBox.ForeColor = Color.DarkBlue;
            statusTextBox.Location = new Point(110, 447);
            statusTextBox.Multiline = true;
            statusTextBox.Name = "statusTextBox";
            statusTextBox.ReadOnly = true;
            statusTextBox.RightToLeft = RightToLeft.No;
            statusTextBox.Size = new System.Drawing.Size(833, 37);
            statusTextBox.TabIndex = 5;
            statusTextBox.Text = "$Status";
            //
            // progressBar
            //
            progressBar.BackColor = Color.LightBlue;
            progressBar.ForeColor = Color.DarkBlue;
            progressBar.Location = new Point(87, 495);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(857, 20);
            progressBar.TabIndex = 6;
            //
            // firmwareGridPanel
            //
            firmwareGridPanel.BackColor = Color.Transparent;
            firmwareGridPanel.Controls.Add(firmwareGrid);
            firmwareGridPanel.Location = new Point(87, 136);
            firmwareGridPanel.Name = "firmwareGridPanel";
            firmwareGridPanel.Size = new System.Drawing.Size(766, 301);
            firmwareGridPanel.TabIndex = 8;
            //
            // UpdateFirmwarePanel
            //
            AutoScroll = true;
            Controls.Add(firmwareGridPanel);
            Controls.Add(progressBar);
            Controls.Add(statusTextBox);
            Controls.Add(idGrid);
            Name = "UpdateFirmwarePanel";
            Size = new System.Drawing.Size(944, 543);
            Controls.SetChildIndex(idGrid, 0);
            Controls.SetChildIndex(statusTextBox, 0);
            Controls.SetChildIndex(progressBar, 0);
            Controls.SetChildIndex(firmwareGridPanel, 0);
            ((ISupportInitialize)firmwareGrid).EndInit();
            ((ISupportInitialize)idGrid).EndInit();
            firmwareGridPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Internal Classes

        //
        // This class holds the firmware files found and sorts them based
        // on firmware version installed.
        //
        private class FirmwareFile : IComparable<FirmwareFile>
        {
            /// <summary>
            /// Kind of one listed file. Amplifier firmware belongs to the M4100 family in the
            /// panel-level EFirmwareType.
            /// </summary>
            public enum EFirmwareType
            {
                Undefined = 0,
                M4100Firmware = 1,
                AmplifierFirmware = 2,
                M7100Firmware = 3
            }
            /// <summary>
            /// Set by the checkbox handler. Cleared by validation, by the single-M7100 rule, or for
            /// disabled rows. Read when the install steps are built.
            /// </summary>
            public Boolean m_bInstall = false;
            public EFirmwareType m_eFirmwareType;
            public Int32 m_iMajorVersion = 0;
            public Int32 m_iMinorVersion = 0;
            public Int32 m_iBugFixNumber = 0;
            public Int32 m_iBuildNumber = 0;
            /// <summary>
            /// Path of the zip; set only for M7100 entries and used directly as the install file.
            /// </summary>
            public String m_sM7x00FirmwareFilename = String.Empty;
            //
            // Constructors
            //
            public FirmwareFile(EFirmwareType eType, Int32 iMajorVersion, Int32 iBuildNumber)
            {
                m_eFirmwareType = eType;
                m_iMajorVersion = iMajorVersion;
                m_iBuildNumber = iBuildNumber;
            }
            /// <summary>
            /// Constructor for M7100 zips. After chaining, it assigns all four version parts and
            /// the path.
            /// </summary>
            public FirmwareFile(EFirmwareType eType, Int32 iMajorVersion, Int32 iMinorVersion, Int32 iBugFixNumber, Int32 iBuildNumber, String sFilename) : this(eType, iMajorVersion, iBuildNumber)
            {
                m_sM7x00FirmwareFilename = sFilename;
                m_iMajorVersion = iMajorVersion;
                m_iMinorVersion = iMinorVersion;
                m_iBugFixNumber = iBugFixNumber;
                m_iBuildNumber = iBuildNumber;
            }
            //
            // This function is used to sort the firmware files in decreasing order
            // based on version numbers.
            //
            public Int32 CompareTo(FirmwareFile oOtherFWFile)
            {
                if (this.m_iMajorVersion < oOtherFWFile.m_iMajorVersion)
                {
                    return 1;
                }
                else if (this.m_iMajorVersion > oOtherFWFile.m_iMajorVersion)
                {
                    return -1;
                }
                else if (this.m_iMinorVersion < oOtherFWFile.m_iMinorVersion)
                {
                    return 1;
                }
                else if (this.m_iMinorVersion > oOtherFWFile.m_iMinorVersion)
                {
                    return -1;
                }
                else if (this.m_iBugFixNumber < oOtherFWFile.m_iBugFixNumber)
                { 
                    return 1; 
                }
                else if (this.m_iBugFixNumber > oOtherFWFile.m_iBugFixNumber)
                {
                    return -1;
                }
                else if (this.m_iBuildNumber < oOtherFWFile.m_iBuildNumber)
                {
                    return 1;
                }
                else if (this.m_iBuildNumber > oOtherFWFile.m_iBuildNumber)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }//CompareTo
        }//class FirmwareFile
        /// <summary>
        /// Panel-level family of the listed firmware, separate from FirmwareFile.EFirmwareType.
        /// M4100 covers both M4100 and amplifier files.
        /// </summary>
        private enum EFirmwareType
        {
            None = 0,
            M4100 = 1,
            M7100 = 2
        }//class EFirmwareType
        #endregion//Internal Classes
    }
}
