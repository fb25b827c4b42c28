/*
 * Opens test files of many formats into one shared static model, merges and clones files, saves,
 * backs up and autosaves that model, and uploads or downloads it through web helpers, on behalf of
 * the main test window and its file browsers. The new-plan, open and merge paths each install
 * their result in the static s_oModel and CurrentOpenFile pair, then call
 * OpenTestFileCommonUISetup to rebuild the outer tab panels. Saves flow through BasicSaveModel,
 * BasicSaveAsMerge or BasicSaveClone into SerializeDataModel, which forces SFRA models onto the
 * SFRA6 extension. AutoMerge and HandleFileListChanged work as a pair: the browser reports a file
 * list, candidate groups are built, and SilentRefreshRequested stops the refresh a merge causes
 * from starting another scan. Merge and clone replace the shared model for a while and write back
 * a snapshot of model, path, title and dirty flag at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.DtaCommon;
using BelreLio;
using Obsaro.IO;
using Obsaro.UI;
using Obsaro.UI.LeafPanels;
using Obsaro.UI.Shared;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.model.FRAXModel;
using Obsaro.SFRA6DataModel.model.FRAXModel.Reader;
using IECFraFile = Obsaro.SFRA6DataModel.model.IECFraModel.IECFraModel.IECFraFile;
using Obsaro.SFRA6DataModel.model.IECFraModel.Reader;
using Obsaro.SFRA6DataModel.model.OldSFRAModel;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.Readers;
using Obsaro.SFRA6DataModel.model.OldXFRAModel.Reader;
using Obsaro.SFRA6DataModel.model.OldXFRAModel;
using Obsaro.SFRA6DataModel.model.Omicron.OmicronCSV;
using Obsaro.SFRA6DataModel.model.Omicron.OmicronCSV.Reader;
using static Obsaro.SFRA6DataModel.model.Omicron.OmicronFra;
using Obsaro.SFRA6DataModel.model.Omicron.Readers;
using Obsaro.SFRA6DataModel.model.Vanguard.JSON.Readers;
using static Obsaro.SFRA6DataModel.model.Vanguard.JSON.VanguardTest;
using Obsaro.SFRA6DataModel.model.Vanguard.XML;
using Obsaro.SFRA6DataModel.model.Vanguard.XML.Readers;
using Obsaro.Util;

namespace Obsaro.ObsaroTestAssistant.UI
{
    using EquipmentModels = Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels;
    /// <summary>
    /// The model, main form and tab selector are static, so every dispatcher instance works on the
    /// same open test; the instance fields hold browser configuration, naming counters and progress
    /// UI.
    /// </summary>
    public class DtaDispatcher : DispatcherBase, ITestProgressHandler, IMergeFileHandler, IFileHandler, IReportFileHandler, IFileListChangedHandler, ICopyMoveFileHandler, ICloneFileHandler, IWebServicesFileHandler, IDTAWebUploadHandler
    {
        /// <summary>
        /// EventHandler-shaped signature matching OperationComplete.
        /// </summary>
        protected delegate void OperationCompleteDelegate(object sender, EventArgs e);

        /// <summary>
        /// NotifyTestProgress casts itself to this type to re-post the call onto the UI thread with
        /// BeginInvoke.
        /// </summary>
        protected delegate void NotifyTestProgressDelegate(DataModel oTest, TestProgressInfo oInfo);

        /// <summary>
        /// FullPath returns this only while a model is loaded.
        /// </summary>
        protected string m_sFullPath = string.Empty;

        /// <summary>
        /// The single open test; null means nothing is open (see IsEmpty), and AutoMerge and
        /// HandleCloneFile swap it out temporarily before writing their snapshot back.
        /// </summary>
        protected static DataModel s_oModel;

        /// <summary>
        /// Set by the constructor; static members such as SelectOuterTab reach the main form
        /// through this field.
        /// </summary>
        protected static DtaMainForm s_oDtaMainForm;

        /// <summary>
        /// Replaced by InitializeNavigators whenever a model is put on screen, so it stays null
        /// until the first open or new plan and SelectTest cannot be used before then.
        /// </summary>
        protected static TabSelection s_oTabSelector = null;

        /// <summary>
        /// Both browser configurations point at this one scanner; the constructor replaces the
        /// initial instance before handing it out.
        /// </summary>
        protected DtaFileScanner m_oFileScanner = new DtaFileScanner();

        /// <summary>
        /// Web helper of the first browser, also used for SFRA downloads, uploads, connection
        /// checks and database selection.
        /// </summary>
        protected SFRADtaWebHelper m_oDtaWebHelper = new SFRADtaWebHelper();

        /// <summary>
        /// Second web helper, constructed with false, serving the second browser and
        /// OpenDtaWeb_DTA_File, which downloads a test as one XML string.
        /// </summary>
        protected DtaDtaWebHelper m_oDtaWebHelper2 = new DtaDtaWebHelper(false);

        /// <summary>
        /// Configuration of the first browser: SFRA, legacy SFRA and third-party frequency-response
        /// files, with web upload, merge, report and e-mail actions on.
        /// </summary>
        protected FileBrowserInfo m_oFileBrowserInfo;

        /// <summary>
        /// Configuration of the second browser: DTA, legacy DTA and clipboard files, with its web
        /// tab and every context action off.
        /// </summary>
        protected FileBrowserInfo m_oFileBrowserInfo2;

        /// <summary>
        /// Copy of the FilenameBasis preference taken at construction; BuildFilename and
        /// ValidateFilenameComponents read the live preference instead of this field.
        /// </summary>
        protected EFilenameBasis m_oCurrentFilenameBasis;

        /// <summary>
        /// Cleared by the first HandleFileListChanged call.
        /// </summary>
        protected bool m_bIs1stFileList = true;

        /// <summary>
        /// Number for default file names; ConstructName moves it past numbers whose files exist and
        /// once more after handing a name out, so it only grows during the dispatcher's lifetime.
        /// </summary>
        protected int m_iDefaultFileNameNumber = 1;

        /// <summary>
        /// Localized base used by ConstructName when the filename basis yields an empty qualifier.
        /// </summary>
        protected string m_sDefaultFileName = String.Empty;

        /// <summary>
        /// Apparatus suffix such as "_X2"; ConstructName overwrites it from GetApparatusExtension
        /// before each use, so the initial value only matters before the first name is built.
        /// </summary>
        protected string m_sApparatusExtension = "_X2";

        /// <summary>
        /// Full path of the open file; empty for a new plan, for a merge result not yet saved, or
        /// after closing, and an empty path makes BasicSaveModel go through Save As.
        /// </summary>
        protected static string s_sCurrentOpenFile = string.Empty;

        /// <summary>
        /// Filled by CheckForCommandLineFilename and read by OpenCommandLineFile.
        /// </summary>
        private static string s_sCommandLineFilename = string.Empty;

        /// <summary>
        /// One-shot flag set before a file-list refresh this class triggers itself; the next
        /// HandleFileListChanged clears it and skips the merge-candidate scan once.
        /// </summary>
        protected bool m_bSilentRefreshRequested = false;

        /// <summary>
        /// Built in the constructor for the main form and exposed through KbReadoutsForm.
        /// </summary>
        private KbReadouts m_oKbReadouts;

        /// <summary>
        /// Backing field of the static SessionPreferences property, which
        /// SelectDtaWebUploadDatabase passes to the upload dialog.
        /// </summary>
        private static SessionDtaPreferences s_oSessionPrefs;

        /// <summary>
        /// Created by CreateProgressDialog when null and set back to null by HideProgressDialog.
        /// </summary>
        private BrowserProgress m_oProgress;

        /// <summary>
        /// Keeps ShowProgressDialog from showing twice; HideProgressDialog resets it.
        /// </summary>
        private bool m_bIsProgressShowing = false;

        /// <summary>
        /// Bounds of the first open form, captured to center the progress dialog over it.
        /// </summary>
        private Rectangle m_oParentScreenBounds;

        /// <summary>
        /// GetCurrentMethod inside a field initializer resolves to this class, so subclasses log
        /// under this class's logger.
        /// </summary>
        protected log4net.ILog m_oLog = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public string FileBrowserCurrentFolder { get; set; } = string.Empty;

        /// <summary>
        /// Configures both browsers, stores the main form in the static field and caches the
        /// filename basis; because the form is static, constructing another dispatcher repoints
        /// DtaMainForm for all of them.
        /// </summary>
        public DtaDispatcher(DtaMainForm oMainForm)
            : base(oMainForm)
        {
            m_oFileScanner = new DtaFileScanner();
            m_oFileScanner.ProgressThreshold = 8;

            // Each browser gets its own web helper; the two flags are FileBrowserInfo constructor
            // options.
            m_oFileBrowserInfo = new FileBrowserInfo(true, false, m_oDtaWebHelper);
            m_oFileBrowserInfo2 = new FileBrowserInfo(true, false, m_oDtaWebHelper2);

            // Reset to defaults.
            m_oFileBrowserInfo.CanUseUploadWebService = true;
            m_oFileBrowserInfo.ShowlWebServiceTab = true;
            m_oFileBrowserInfo.WebUploadBtnText = CysaRo.LocalizedStrings.SR.SaveWeb;
            m_oFileBrowserInfo.EnableBrowserContextMenu = true;
            m_oFileBrowserInfo.CanEMail = true;
            m_oFileBrowserInfo.CanOverlay = false;
            m_oFileBrowserInfo.CanMerge = true;
            m_oFileBrowserInfo.CanUploadToDTAWeb = true;
            m_oFileBrowserInfo.CanReport = true;
            m_oFileBrowserInfo.CanMultiFileOpen = false;

            // Set to specified values.
            m_oFileBrowserInfo.MRUColumnInfo = DtaFileDescriptor.ColumnInfo;
            m_oFileBrowserInfo.WebServiceBrowserColumnInfo = DtaDTAWebFileDescriptor.AllColumns;
            m_oFileBrowserInfo.DefaultFileType = (int)(EFileType.DTA6);
            m_oFileBrowserInfo.IsExclusiveTypes = false;
            // One scanner serves both browsers, so a scan started from either fills the same
            // DtaFileScanner state.
            m_oFileBrowserInfo.FileScanner = m_oFileScanner;

            // Reset to defaults.
            m_oFileBrowserInfo.CanUseUploadWebService = true;

            m_oFileBrowserInfo2.ShowlWebServiceTab = false;
            m_oFileBrowserInfo2.WebUploadBtnText = CysaRo.LocalizedStrings.SR.SaveWeb;
            m_oFileBrowserInfo2.EnableBrowserContextMenu = false;
            m_oFileBrowserInfo2.CanEMail = false;
            m_oFileBrowserInfo2.CanOverlay = false;
            m_oFileBrowserInfo2.CanMerge = false;
            m_oFileBrowserInfo2.CanUploadToDTAWeb = false;
            m_oFileBrowserInfo2.CanReport = false;
            m_oFileBrowserInfo2.CanMultiFileOpen = false;

            // Set to specified values.
            m_oFileBrowserInfo2.MRUColumnInfo = DtaFileDescriptor.ColumnInfo;
            m_oFileBrowserInfo2.WebServiceBrowserColumnInfo = DtaDTAWebFileDescriptor.AllColumns;
            m_oFileBrowserInfo2.DefaultFileType = (int)(EFileType.DTA6);
            m_oFileBrowserInfo2.IsExclusiveTypes = false;
            m_oFileBrowserInfo2.FileScanner = m_oFileScanner;

            // Only the first browser uses the tree view with the newer filter.
            m_oFileBrowserInfo.UseTreeBrowserWithNewFilter = true;

            // The third-party extensions are grouped under the IEC type for the browser, but
            // OpenFiles picks a reader by extension, not by this grouping; legacy SFRA also lists
            // .csv, which OpenFiles tries as two different CSV layouts.
            m_oFileBrowserInfo.FileTypesInfo = new FileTypeInfo[] { new FileTypeInfo((int)EFileType.SFRA6,
                                                                                   LocalizedStrings.SR.FileType_SFRA6,
                                                                                   new string[] { "*" + DataModel.SFRA6FileExtension },
                                                                                   DtaFileDescriptor.ColumnInfo,
                                                                                   null, Dta.DefaultDataFolder),
                                                                new FileTypeInfo((int)EFileType.LegacySFRA,
                                                                                   LocalizedStrings.SR.FileType_SFRALegacy,
                                                                                   new string[] { "*" + DataModel.SFRALegacyExtension, "*.csv" },
                                                                                   DtaFileDescriptor.ColumnInfo,
                                                                                   null, Dta.DefaultDataFolder),
                                                                new FileTypeInfo((int)EFileType.IEC,
                                                                                    LocalizedStrings.SR.FileType_Competitor,
                                                                                    new string[] { "*.xml", "*.xfra", "*.tfra", "*.fra",
                                                                                                "*.frax", "*.ptm", "*.vfraTest", "*.dbefra"},
                                                                                    DtaFileDescriptor.ColumnInfo,
                                                                                    null, Dta.DefaultDataFolder)
															   };

            // Patterns are built from DataModel extension constants, so changing a constant
            // changes what this browser lists.
            m_oFileBrowserInfo2.FileTypesInfo = new FileTypeInfo[] { new FileTypeInfo((int)EFileType.DTA6,
                                                                                   LocalizedStrings.SR.FileType_Dta6,
                                                                                   new string[] { "*" + DataModel.DtaFileExtension},
                                                                                   DtaFileDescriptor.ColumnInfo,
                                                                                   null, Dta.DefaultDataFolder),
                                                               new FileTypeInfo((int)EFileType.LegacyDTA5,
                                                                                   LocalizedStrings.SR.FileType_DtaLegacy,
                                                                                   new string[] { "*" + DataModel.DtaLegacyExtension },
                                                                                   DtaFileDescriptor.ColumnInfo,
                                                                                   null, Dta.DefaultDataFolder),
															   new FileTypeInfo((int)EFileType.ClipBoard,
                                                                                   LocalizedStrings.SR.FileType_Clipboard,
                                                                                   new string[] { "*" + DataModel.ClipboardExtension },
                                                                                   DtaFileDescriptor.ColumnInfo,
                                                                                   null, Dta.DefaultDataFolder)
															  };

            // Localized base name that ConstructName numbers for default file names.
            m_sDefaultFileName = LocalizedStrings.SR.FileBrowser_DefaultFileName;

            // Set instance static field
            s_oDtaMainForm = oMainForm;

            // Save the setting that can be changed in preferences
            m_oCurrentFilenameBasis = Dta.SessionPreferences.FilenameBasis;

            // Kelvin bridge readouts 
            m_oKbReadouts = new KbReadouts(oMainForm);
        }

        #region Operator IDispatcher Properties

        /// <summary>
        /// Static, so the path travels with the static model across instances; the open and save
        /// paths keep it equal to the model's FilePath after a successful load or save.
        /// </summary>
        public static string CurrentOpenFile
        {
            get
            {
                return s_sCurrentOpenFile;
            }

            set
            {
                s_sCurrentOpenFile = value;
            }
        }

        /// <summary>
        /// Null until InitializeNavigators has run for an opened file or a new plan.
        /// </summary>
        public static TabSelection TabSelector
        {
            get
            {
                return s_oTabSelector;
            }
        }

        public override string Edition
        {
            get
            {
                return AttributesHelper.EditionShortText;
            }
        }

        /// <summary>
        /// Static view of the shared model; null when nothing is open.
        /// </summary>
        public static DataModel Model
        {
            get
            {
                return s_oModel;
            }
        }

        public static DtaMainForm DtaMainForm
        {
            get
            {
                return s_oDtaMainForm;
            }
        }

        public bool IsEmpty
        {
            get
            {
                return s_oModel == null;
            }
        }

        /// <summary>
        /// Returns null rather than the stored path when no model is open.
        /// </summary>
        public string FullPath
        {
            get
            {
                if (s_oModel != null)
                {
                    return m_sFullPath;
                }

                return null;
            }
        }

        /// <summary>
        /// The setter lets the main form swap in another configuration for the first browser.
        /// </summary>
        public FileBrowserInfo FileBrowserInfo
        {
            get
            {
                return m_oFileBrowserInfo;
            }

            set
            {
                m_oFileBrowserInfo = value;
            }
        }

        public FileBrowserInfo FileBrowserInfo2
        {
            get
            {
                return m_oFileBrowserInfo2;
            }
        }

        /// <summary>
        /// Reads and writes only the cached copy; the filename builders read
        /// Dta.SessionPreferences.FilenameBasis directly.
        /// </summary>
        public EFilenameBasis CurrentFileNameBasis
        {
            get
            {
                return m_oCurrentFilenameBasis;
            }

            set
            {
                m_oCurrentFilenameBasis = value;
            }
        }

        /// <summary>
        /// Consumed and cleared by the next HandleFileListChanged that gets past the earlier
        /// checks.
        /// </summary>
        public bool SilentRefreshRequested
        {
            get
            {
                return m_bSilentRefreshRequested;
            }

            set
            {
                m_bSilentRefreshRequested = value;
            }
        }

        /// <summary>
        /// Cleared at the start of every HandleFileListChanged call.
        /// </summary>
        public bool SilentRefreshAfterMassUpdate { get; set; }

        /// <summary>
        /// Set from the auto-merge summary dialog's checkbox; HandleFileListChanged clears it on
        /// any list change the user did not start with Refresh, i.e. on a folder change.
        /// </summary>
        public bool DontAskToAutoMergeUntilFolderChange { get; set; }
        #endregion

        #region IDispatcher Methods & Event Handlers

        /// <summary>
        /// Starts a new test plan: settles unsaved changes, optionally asks who tested, lets the
        /// user pick an apparatus type or a DTA file to clone from, then replaces the shared model
        /// and rebuilds the panels. Cancel in any dialog leaves the current model in place, because
        /// s_oModel is only replaced after the last dialog.
        /// </summary>
        public void HandleNewWindowMenuItemClick(object oSender)
        {
            // CheckSave returns No when nothing is open or nothing changed, so the flow goes on
            // without a prompt.
            DialogResult eResult = CheckSave();
            if (eResult == DialogResult.Cancel) //User cancelled operation.
            {
                return;
            }

            // SaveTestPlan also refuses when the nameplate check fails; either way a false result
            // aborts and the unsaved model stays open.
            if (eResult == DialogResult.Yes) //User saved modifications.
            {
                //Problems saving file?
                if (!SaveTestPlan(false))
                {
                    return;
                }
            }

            // Kept as Miscellaneous when the apparatus dialog returns neither OK nor Cancel.
            EApparatus eNewPlanApparatus = EApparatus.Miscellaneous; // Nameplate panel will setup this default

            // if full DTA then let the user decide from the nameplates dialog
            bool isDtaBasic = Dta.DtaBuildType == EBuildType.Basic; // if not basic, this is DTA6 full version            

            EApparatus eApparatusType = EApparatus.Miscellaneous;
            // Full builds preselect the open model's apparatus, or Unknown when nothing is open;
            // basic builds keep Miscellaneous.
            if (!isDtaBasic)
            {
                eApparatusType = (s_oModel != null) ? s_oModel.ApparatusType : EApparatus.Unknown;
            }

            var sTester = string.Empty;

            // The tester is asked before the apparatus dialog, so Cancel here aborts before any
            // model is created.
            if (Dta.SessionPreferences.AskTestedBy) // ask them before showing the apparatus panel
            {
                using (TesterDialog TesterDlg = new TesterDialog(TesterDialog.EFileOrSession.File))
                {
                    TesterDlg.BackColor = Preferences.StylePreferences.DefaultPanelBackColor;
                    if (TesterDlg.ShowDialog(base.MainForm) == DialogResult.Cancel) // user cancelled operation.
                        return;

                    // Stays empty when the preference is off; written into the new model's admin
                    // data further down.
                    sTester = TesterDlg.Tester;
                }
            }            

            DataModel clonedDTAFileModel = null; // only set when user selects a DTA file
            using (NewApparatus frm = new NewApparatus(eApparatusType, isDtaBasic))
            {
                frm.BackColor = Preferences.StylePreferences.DefaultPanelBackColor;
                DialogResult res = frm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    eNewPlanApparatus = frm.SelectedApparatusType;
                    clonedDTAFileModel = frm.CloneFromDTAFile; // model may be null
                }

                if (res == DialogResult.Cancel) // user cancelled operation.
                    return;
            }            

            // The new model is an SFRA model whatever apparatus is chosen; it replaces the shared
            // model before any cloning, so the old model is gone from here on.
            s_oModel = SFRADataModel.NewSFRAModel(eNewPlanApparatus); 

            // IF we have a DTA file then we clone it.

            if (clonedDTAFileModel != null)
            {
                // Cloning takes nameplate, tap changers and site fields from the chosen DTA file;
                // no session test data is carried over.
                s_oModel.Nameplate = clonedDTAFileModel.Nameplate;
                // Bushing and arrester nameplate lists are dropped from the new model's nameplate.
                s_oModel.Nameplate.BushingNameplateList = null;
                s_oModel.Nameplate.ArresterNameplateList = null;

                // copy TC nameplates from DTA
                if (clonedDTAFileModel.CanSupportDETC() || clonedDTAFileModel.CanSupportLTC())
                {
                    // Reached only when the source passes CanSupportDETC or CanSupportLTC; the
                    // switch picks the nameplate class to cast to when copying tap changer
                    // nameplates.
                    switch (clonedDTAFileModel.ApparatusType)
                    {
                        case EApparatus.VoltageRegulator:
                            VoltageRegulatorNameplate oVoltRegNp = (VoltageRegulatorNameplate)clonedDTAFileModel.Nameplate;
                            ((VoltageRegulatorNameplate)s_oModel.Nameplate).TapChangerNameplates = oVoltRegNp.TapChangerNameplates;
                            break;
                        case EApparatus.Miscellaneous:
                            MiscellaneousNameplate oMiscellaneousNp = (MiscellaneousNameplate)clonedDTAFileModel.Nameplate;
                            ((MiscellaneousNameplate)s_oModel.Nameplate).TapChangerNameplates = oMiscellaneousNp.TapChangerNameplates;
                            break;
  
                        #region Two-and-a-half Winding Transformers
                        // Other apparatus copy tap changer nameplates only when the source
                        // nameplate is a TransformerNameplate, and the three leakage reactance
                        // nameplates are cleared on the new model.
                        default:
                            if (clonedDTAFileModel.Nameplate is TransformerNameplate) // 2W, 3W, 2.5W
                            {
                                TransformerNameplate np = (TransformerNameplate)clonedDTAFileModel.Nameplate;
                                ((TransformerNameplate)s_oModel.Nameplate).TapChangerNameplates = np.TapChangerNameplates;

                                // Not supported in DS 2.0
                                ((TransformerNameplate)s_oModel.Nameplate).LReactanceHLNameplate = null;
                                ((TransformerNameplate)s_oModel.Nameplate).LReactanceHTNameplate = null;
                                ((TransformerNameplate)s_oModel.Nameplate).LReactanceLTNameplate = null;
                            }
                            #endregion
                            break;
                    }

                    // The session's tap changer list is taken from the same source as the
                    // nameplates.
                    s_oModel.CurrentDtaSession.Apparatus.TapChangers = clonedDTAFileModel.CurrentDtaSession.Apparatus.TapChangers;
                }

                // Company, division, location and CCT designation carry over; CCT designation is
                // one of the fields BuildFilename can use for the file name.
                s_oModel.CurrentDtaSession.Company = clonedDTAFileModel.CurrentDtaSession.Company;
                s_oModel.CurrentDtaSession.Division = clonedDTAFileModel.CurrentDtaSession.Division;
                s_oModel.CurrentDtaSession.Location = clonedDTAFileModel.CurrentDtaSession.Location;
                s_oModel.CurrentDtaSession.CCTDesignation = clonedDTAFileModel.CurrentDtaSession.CCTDesignation;

                clonedDTAFileModel = null;
            }           

            // Set whether or not a file was cloned; empty when the tester was not asked.
            s_oModel.CurrentSessionApparatus.AdminData.Tester = sTester;// Search for the word "Tester" this is inserted in the "Test Note" field when cloning from dta file.

            // An empty path marks the plan as never saved, so its first save goes through Save As.
            CurrentOpenFile = string.Empty;

            DtaMainForm.AdjustMainFormTitle(LocalizedStrings.SR.FileBrowser_NewPlanTitle);
            // Rebuilds the panels and leaves the new plan not marked as modified.
            OpenTestFileCommonUISetup();

            base.MainForm.SelectOuterTabPageBySelector(EDtaMainTabs.Nameplate);
        }

        /// <summary>
        /// Shared tail of the new-plan, open and merge paths: puts fresh outer panels on the main
        /// form for the current static model, enables the tabs, broadcasts the change and clears
        /// the dirty flag.
        /// </summary>
        private void OpenTestFileCommonUISetup()
        {
            // Updates the session navigator from the current model and replaces the static tab
            // selector.
            InitializeNavigators();

            // Resets the wait cursor callers set while reading files.
            Cursor.Current = Cursors.Default;

            // Bind the outer panels of the user interface to the appropriate concrete classes
            DtaMainForm.ReplaceOuterTabPanel(new ApparatusPanel(), EDtaMainTabs.Nameplate, LocalizedStrings.SR.MainTab_Nameplate);
            DtaMainForm.ReplaceOuterTabPanel(new TestPlanPanel(), EDtaMainTabs.TestPlan, LocalizedStrings.SR.MainTab_TestPlan);
            DtaMainForm.ReplaceOuterTabPanel(new ResultsPanel(), EDtaMainTabs.Results, LocalizedStrings.SR.MainTab_TestSumry);
            DtaMainForm.ReplaceOuterTabPanel(new ReportPanel(), EDtaMainTabs.Report, LocalizedStrings.SR.MainTab_Reports);
            DtaMainForm.ReplaceOuterTabPanel(new SFRAResultsPanel(), EDtaMainTabs.SFRAResults, LocalizedStrings.SR.TestTab_SFRA_Results);

            DtaMainForm.SetOuterTabEnabled(EDtaMainTabs.Nameplate, true);
            DtaMainForm.SetOuterTabEnabled(EDtaMainTabs.TestPlan, true);
            DtaMainForm.SetOuterTabEnabled(EDtaMainTabs.Results, true);
            DtaMainForm.SetOuterTabEnabled(EDtaMainTabs.Report, true);
            DtaMainForm.SetOuterTabEnabled(EDtaMainTabs.SFRAResults, true);
            // The resonator tuning tab under the instrument tab is enabled as well.
            DtaMainForm.SetInnerTabEnabled(EDtaMainTabs.Instrument, EDtaInstrumentTabs.ResonatorTuning, true);

            // NotifyModelChanged sets ModelNeedsSave to true, so the reset to false must come
            // after it or every freshly opened file would look modified.
            this.NotifyModelChanged(true);
            this.ModelNeedsSave = false;
        }

        /// <summary>
        /// Called for every model put on screen, so any earlier TabSelection is replaced by one
        /// bound to the current main form.
        /// </summary>
        private void InitializeNavigators()
        {
            InitializeSessionNavigator();

            // SelectTest relies on this instance.
            s_oTabSelector = new TabSelection(s_oDtaMainForm);
        }

        #endregion

        #region IFileHandler

        /// <summary>
        /// Interface entry used by the browser and OpenFile; the descriptor list is ignored and a
        /// switch to the results tab is requested.
        /// </summary>
        public void OpenFiles(IFileDescriptor[] aoFiles, EFileOpenType eType, List<IFileDescriptor> FileDescriptors)
        {
            OpenFiles(aoFiles, eType, true);
        }

        /// <summary>
        /// The Report outer panel is cast and used without a null check, so it must already be on
        /// the form; the selected files become its report list and its details tab is selected.
        /// </summary>
        public void ReportFiles(IFileDescriptor[] aoFiles)
        {
            base.MainForm.Cursor = Cursors.WaitCursor;
            ReportPanel oPanel = (ReportPanel)(base.MainForm.FindOuterTabPanelBySelector(EDtaMainTabs.Report));
            oPanel.SetReportFileList(aoFiles);
            base.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Report, EDtaReportTabs.Details, true);
            base.MainForm.SetOuterTabEnabled(EDtaMainTabs.Report, true);
            base.MainForm.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Does nothing for this dispatcher.
        /// </summary>
        public void EnqueueFiles(IFileDescriptor[] aoFiles)
        {
        }
        #endregion

        #region IMergeFileHandler
        /// <summary>
        /// Compares every pair of selected files and allows a merge only if all have the SFRA6
        /// extension, none is a clipboard type, and all share apparatus type and trimmed serial
        /// number. With zero or one file no pair is checked and the result is true. Example: A.sfrx
        /// and B.sfrx with serials "123 " and "123" pass; adding C.sfra fails on the pair (A, C).
        /// </summary>
        public bool CanMerge(IFileDescriptor[] aoFiles)
        {
            // first ensure each file is an SFRA V6.0 file
            for (int iIndex1 = 0; iIndex1 < aoFiles.Length; iIndex1++)
            {
                for (int iIndex2 = iIndex1 + 1; iIndex2 < aoFiles.Length; iIndex2++)
                {
                    // Each descriptor is cast to DtaFileDescriptor, so another descriptor type
                    // throws here.
                    DtaFileDescriptor dtaFileDescriptor1 = (DtaFileDescriptor)aoFiles[iIndex1];
                    DtaFileDescriptor dtaFileDescriptor2 = (DtaFileDescriptor)aoFiles[iIndex2];
                    if (!Path.GetExtension(dtaFileDescriptor1.FullPath).Equals(DataModel.SFRA6FileExtension, StringComparison.InvariantCultureIgnoreCase) ||
                        !Path.GetExtension(dtaFileDescriptor2.FullPath).Equals(DataModel.SFRA6FileExtension, StringComparison.InvariantCultureIgnoreCase)
                        )
                    {
                        return false;
                    }
                    if (dtaFileDescriptor1.FileType == (int)EFileType.ClipBoard || dtaFileDescriptor2.FileType == (int)EFileType.ClipBoard)
                    {
                        return false;
                    }
                    if (dtaFileDescriptor1.ApparatusType != dtaFileDescriptor2.ApparatusType)
                    {
                        return false;
                    }
                    if (dtaFileDescriptor1.SerialNumber.Trim() != dtaFileDescriptor2.SerialNumber.Trim())
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Receives groups of two or more look-alike files, shows a summary, then per group
        /// optionally lets the user choose members, closes the open file if it is one of them,
        /// merges, saves to a new file and moves the candidates aside. The open model, path, title
        /// and dirty flag are snapshotted first and written back at the end; when the user asked to
        /// open a merge result, the snapshot is switched to that result.
        /// </summary>
        private void AutoMerge(Dictionary<string, List<DtaFileDescriptor>> cMergeCollections)
        {
            string sMessage = string.Empty;
            // ECounts values are compared as ints: no groups returns at once, one group and
            // several groups get different summary texts.
            switch (cMergeCollections.Count)
            {
                case (int)(ECounts.None):
                    return;

                case (int)(ECounts.One):
                    sMessage = LocalizedStrings.SR.Merge_OneMergeGroup;
                    break;

                default:
                    sMessage = LocalizedStrings.SR.Merge_MultipleMergeGroups(cMergeCollections.Count);
                    break;
            }

            bool bRetry = false;
            bool bCancelAll = false;
            using (AutoMergeSummaryDialog dialog = new AutoMergeSummaryDialog(sMessage))
            {
                DialogResult eResult = dialog.ShowDialog(base.MainForm);
                switch (eResult)
                {
                    // Retry in the summary means review each group in the picker, OK merges every
                    // group as found, and any other result cancels everything.
                    case DialogResult.Retry:
                        bRetry = true;
                        break;

                    case DialogResult.OK:
                        bRetry = false;
                        break;

                    default:
                        bCancelAll = true;
                        break;
                }

                // Stored even when the dialog is cancelled, so the checkbox mutes later prompts
                // until the folder changes.
                this.DontAskToAutoMergeUntilFolderChange = dialog.DontShowDialogUntilFolderChanges;
            }

            if (bCancelAll == true)
            {
                return;
            }

            bool bDoSilentRefresh = false;
            bool bOpenMergedFile = false;
            int iMergeGroupCntr = 1;
            // Snapshot of the shared state; each group's merge replaces s_oModel and
            // CurrentOpenFile, and the loop's end writes these back.
            DataModel oSaveModel = s_oModel;
            string sSaveCurrentOpenFile = CurrentOpenFile;
            string sSaveFormText = DtaMainForm.Text;
            bool bSaveNeedsSave = base.ModelNeedsSave;
            foreach (KeyValuePair<string, List<DtaFileDescriptor>> merge in cMergeCollections)
            {
                IFileDescriptor[] aoFiles = new IFileDescriptor[merge.Value.Count];
                for (int iIndex = 0; iIndex < merge.Value.Count; iIndex++)
                {
                    aoFiles[iIndex] = merge.Value[iIndex];
                }

                // Get user's selection of files to merge.
                if (bRetry == true)
                {
                    // The group counter advances only when the picker is shown, i.e. after Retry.
                    using (MergePickerDialog oDialog = new MergePickerDialog(aoFiles, iMergeGroupCntr++, cMergeCollections.Count))
                    {
                        switch (oDialog.ShowDialog(base.MainForm))
                        {
                            case DialogResult.Cancel:
                                bCancelAll = true;
                                break;

                            // Ignore leaves this group out; the null makes the check below move to
                            // the next group.
                            case DialogResult.Ignore:
                                aoFiles = null; // Not going to merge these.
                                break;

                            case DialogResult.OK:
                                {
                                    // The array is rebuilt only when fewer files were ticked:
                                    // picking entries 0 and 2 of [A, B, C] gives [A, C]; ticking
                                    // none gives an empty array and the group is skipped.
                                    int iSelected = oDialog.NumCandidatesSelected();
                                    if (iSelected != aoFiles.Length)
                                    {
                                        IFileDescriptor[] aoSelected = new IFileDescriptor[iSelected];
                                        int iCntr = 0;
                                        for (int iIndex = 0; iIndex < aoFiles.Length; iIndex++)
                                        {
                                            if (oDialog.IsCandidateSelected(iIndex) == true)
                                            {
                                                aoSelected[iCntr++] = aoFiles[iIndex];
                                            }
                                        }

                                        aoFiles = aoSelected;
                                    }
                                }
                                break;
                        }
                    }
                }

                // Cancel in the picker stops all remaining groups, but the snapshot is still
                // written back after the loop.
                if (bCancelAll == true)
                {
                    break;
                }

                //Should we attempt the merge?
                if (aoFiles == null || aoFiles.Length == 0)
                {
                    continue;
                }

                bool bCloseCurrentFile = false;
                bool bSaveChangesToCurrentFile = false;
                // Asks about the open file only when it is in this group, and Cancel there stops
                // all groups; bOpenMergedFile is only changed when that dialog is confirmed and
                // otherwise keeps its value from earlier groups.
                CurrentOpenFileIsCandidateCheck(aoFiles, ref bCancelAll, ref bCloseCurrentFile, ref bSaveChangesToCurrentFile, ref bOpenMergedFile);
                if (bCancelAll == true)
                {
                    break;
                }

                // The open model is saved only if the user ticked save and it has changes; it is
                // then dropped before merging its file.
                if (bCloseCurrentFile == true)
                {
                    // No need to put up CheckSave() dialog, since we already confirmed the
                    // user intent on the CloseMergeCandidateDialog!
                    if (bSaveChangesToCurrentFile == true && base.ModelNeedsSave == true)
                    {
                        BasicSaveModel(false);
                    }

                    s_oModel = null;
                    base.ModelNeedsSave = false;
                    DtaMainForm.AdjustMainFormTitle(string.Empty);
                    // Unless the merge result is to be opened, the closed file is removed from the
                    // snapshot too, so the write-back does not bring it back.
                    if (bOpenMergedFile == false)
                    {
                        oSaveModel = null;
                        sSaveCurrentOpenFile = string.Empty;
                        sSaveFormText = string.Empty;
                        bSaveNeedsSave = false;
                    }
                }

                // Null means a candidate was not .sfrx or the merge checks failed; the group is
                // then skipped, with any file closed above staying closed.
                DataModel oMergedModel = MergeFilesEngine(aoFiles);
                if (oMergedModel != null) // Success!
                {
                    s_oModel = oMergedModel;
                    // Stays empty if BasicSaveAsMerge is cancelled; on success that method sets it
                    // to the chosen file.
                    CurrentOpenFile = string.Empty;
                    // BasicSaveAsMerge retitles the form to the new file; the earlier title is put
                    // back after a successful save.
                    string sTitleBeforeSave = DtaMainForm.Text;

                    if (BasicSaveAsMerge(oMergedModel) == true)
                    {
                        if (bOpenMergedFile == true)
                        {
                            // The snapshot now points at the merged file, so the write-back after
                            // the loop makes it the open model.
                            oSaveModel = oMergedModel;
                            sSaveCurrentOpenFile = CurrentOpenFile;
                            sSaveFormText = DtaMainForm.Text;
                            bSaveNeedsSave = false;
                        }

                        DtaMainForm.Text = sTitleBeforeSave;
                        // Any candidate moved aside asks for a silent refresh; the OR keeps a true
                        // from an earlier group.
                        bDoSilentRefresh = DeleteOrPreserveMergeCandidates(aoFiles) || bDoSilentRefresh;

                    }
                    else if (bOpenMergedFile == true)
                    {
                        // A cancelled or failed save of the result withdraws the request to open
                        // it.
                        bOpenMergedFile = false;
                    }
                }
            }

            // Writes the snapshot back; if the open file was closed and no result is kept, these
            // are null and empty and the branch below resets the form.
            s_oModel = oSaveModel;
            CurrentOpenFile = sSaveCurrentOpenFile;
            DtaMainForm.Text = sSaveFormText;
            base.ModelNeedsSave = bSaveNeedsSave;
            // With a result to open the panels are rebuilt for it; with no model left the form
            // returns to start-up with the file browser tab selected.
            if (bOpenMergedFile == true)
            {
                OpenTestFileCommonUISetup();
            }
            else if (s_oModel == null)
            {
                DtaMainForm.ReInitializeToStartupCondition();
                DtaMainForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Files, EFilePanelTab.Browser);
            }

            // SilentRefreshRequested makes the HandleFileListChanged caused by this refresh skip
            // its scan, so the refresh cannot start another AutoMerge.
            if (bDoSilentRefresh == true)
            {
                this.SilentRefreshRequested = true;
                DtaMainForm.RefreshFileList();
            }
        }

        /// <summary>
        /// Merges files the user selected explicitly. If the open file is among them the user
        /// decides about saving and opening the result; if not, an open file is closed after the
        /// usual save prompt. The result is saved to a new file and the candidates moved aside; it
        /// is then opened if the save succeeded and opening was not declined, otherwise the model
        /// is dropped and the form reset.
        /// </summary>
        public void MergeFiles(IFileDescriptor[] aoFiles)
        {
            bool bCurrentOpenFileIsCandidate = false;
            bool bCloseCurrentFile = false;
            bool bSaveChangesToCurrentFile = false;
            bool bCancelAll = false;
            bool bOpenMergedFile = true;
            bCurrentOpenFileIsCandidate = CurrentOpenFileIsCandidateCheck(aoFiles, ref bCancelAll, ref bCloseCurrentFile, ref bSaveChangesToCurrentFile, ref bOpenMergedFile);
            if (bCancelAll == true)
            {
                return; // bailing...
            }

            // The open file is not a candidate: the usual save prompt runs and the file is closed
            // whatever the answer, apart from Cancel.
            if (bCurrentOpenFileIsCandidate == false && string.IsNullOrWhiteSpace(CurrentOpenFile) == false)
            {
                // Candidate files do not include CurrentOpenFile, so we don't know...
                // Ask the users to save their changes, if any, first.
                DialogResult eResult = this.CheckSave();
                if (eResult == DialogResult.Cancel) // User cancelled operation.
                {
                    return;
                }
                else if (eResult == DialogResult.Yes) //User saved modifications.
                {
                    // BasicSaveModel is called directly, so SaveTestPlan's nameplate check does
                    // not run here.
                    BasicSaveModel(false);
                }

                // Close it.
                s_oModel = null;
                CurrentOpenFile = string.Empty;
                base.ModelNeedsSave = false;
                this.SilentRefreshRequested = true;
            }
            else if (bCloseCurrentFile == true)
            {
                if (bSaveChangesToCurrentFile == true && base.ModelNeedsSave == true)
                {
                    // No need to put up CheckSave() dialog, since we already confirmed the
                    // user intent on the CloseMergeCandidateDialog!

                    IFileDescriptor descriptor = GetFileDescriptor(aoFiles, CurrentOpenFile);
                    // Saving a legacy file switches CurrentOpenFile to an SFRA6 path, so the
                    // descriptor found just above is repointed afterwards and MergeFilesEngine
                    // reads the saved file instead of the old one.
                    this.BasicSaveModel(false);
                    if (string.IsNullOrWhiteSpace(CurrentOpenFile) == false && descriptor.FullPath != CurrentOpenFile)
                    {
                        descriptor.FullPath = CurrentOpenFile;
                    }
                }

                s_oModel = null;
                CurrentOpenFile = string.Empty;
                base.ModelNeedsSave = false;
                this.SilentRefreshRequested = true;
                DtaMainForm.AdjustMainFormTitle(string.Empty);
            }

            // On failure the form is reset only if no model is left open.
            DataModel oMergedModel = MergeFilesEngine(aoFiles);
            if (oMergedModel == null)
            {
                if (s_oModel == null)
                {
                    DtaMainForm.ReInitializeToStartupCondition();
                }

                return;
            }

            // The result becomes the shared model before saving because ConstructName and
            // GetApparatusExtension, used by BasicSaveAsMerge, read the static model's nameplate
            // and apparatus type.
            s_oModel = oMergedModel;

            if (this.BasicSaveAsMerge(oMergedModel) == true)
            {
                // The file list is refreshed only when some candidate was moved aside.
                if (DeleteOrPreserveMergeCandidates(aoFiles) == true)
                {
                    this.SilentRefreshRequested = true;
                    DtaMainForm.RefreshFileList();
                }
            }
            else
            {
                bOpenMergedFile = false;
            }

            if (bOpenMergedFile == true)
            {
                OpenTestFileCommonUISetup();

                // After opening, the SFRA results tab inside the test plan tab is selected.
                base.MainForm.SelectOuterTabPageBySelector(EDtaMainTabs.TestPlan);
                base.MainForm.SelectInnerTabPanelBySelectors(EDtaMainTabs.TestPlan, EDtaTestPlanTabs.SFRAResults);
                return;
            }

            // If we get here, then the save was unsuccessful.
            s_oModel = null;
            CurrentOpenFile = string.Empty;
            DtaMainForm.ReInitializeToStartupCondition();
        }

        /// <summary>
        /// Drops the model without a save prompt; the navigator is updated with the now-null model
        /// before the form is reset.
        /// </summary>
        public void CloseCurrentFile()
        {
            s_oModel = null;
            CurrentOpenFile = string.Empty;
            InitializeSessionNavigator();
            DtaMainForm.ReInitializeToStartupCondition();
        }

        //Takes files to be merged.  Returns true if CurrentOpenFile is a candidate.
        public bool CurrentOpenFileIsCandidateCheck(IFileDescriptor[] aoFiles, ref bool bCancelMerge, ref bool bCloseCurrentFile, ref bool bSaveChanges, ref bool bOpenResults)
        {
            // Returns true when a model is open and its CurrentOpenFile equals a candidate's
            // FullPath exactly (case-sensitive). The two close flags and the cancel flag are reset
            // at entry, but bOpenResults keeps the caller's value unless the dialog is confirmed.
            // No dialog appears when nothing is open or the open file is not a candidate.
            bool bResult = false;

            bCloseCurrentFile = false;
            bSaveChanges = false;
            bCancelMerge = false;

            if (s_oModel != null)
            {
                IFileDescriptor oCurrentOpenFile = GetFileDescriptor(aoFiles, CurrentOpenFile);
                if (oCurrentOpenFile != null)
                {
                    bResult = true;

                    using (CloseMergeCandidateDialog oDialog = new CloseMergeCandidateDialog(Path.GetFileName(oCurrentOpenFile.FullPath), base.ModelNeedsSave))
                    {
                        if (oDialog.ShowDialog(base.MainForm) == DialogResult.Cancel) // User cancelled operation.
                        {
                            bCancelMerge = true;
                        }
                        else // Merging the currently open file.
                        {
                            bCloseCurrentFile = true;
                            bSaveChanges = oDialog.IsSaveChangesChecked();
                            bOpenResults = oDialog.IsOpenResultsChecked();
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// First descriptor whose FullPath equals the name exactly, or null; the comparison is
        /// case-sensitive, so paths differing only in case do not match.
        /// </summary>
        protected IFileDescriptor GetFileDescriptor(IFileDescriptor[] aoFiles, string sFilename)
        {
            foreach (IFileDescriptor descriptor in aoFiles)
            {
                if (descriptor.FullPath == sFilename)
                {
                    return descriptor;
                }
            }

            return null;
        }

        /// <summary>
        /// Loads each candidate and merges them, returning the model held by the first entry of the
        /// merge list. Any file without the .sfrx extension ends the call with null and no dialog.
        /// A file that fails to load is left out rather than failing the merge, so the merge can
        /// run on fewer files than selected.
        /// </summary>
        private DataModel MergeFilesEngine(IFileDescriptor[] aoFiles)
        {
            Merge oMerge = new Merge();
            MergeCandidate oCandidate = null; // null here is notification of merge failure!

            for (int iIndex = 0; iIndex < aoFiles.Length; iIndex++)
            {
                oCandidate = new MergeCandidate();
                oCandidate.FullPath = aoFiles[iIndex].FullPath;

                // Lower-cased so that upper-case extensions still reach the case label.
                string sExtension = Path.GetExtension(oCandidate.FullPath).ToLower();
                switch (sExtension)
                {
                    // OpenSFRAFile shows its own read error and yields null when a file cannot be
                    // read.
                    case ".sfrx": oCandidate.Model = OpenSFRAFile(oCandidate.FullPath); break;
                    default:
                        return null; // no need to show the failure dialog!
                }

                // Only candidates whose model loaded are handed to the merge.
                if (oCandidate != null && oCandidate.Model != null)
                {
                    oMerge.InsertMergeCandidate(oCandidate);
                }
            }

            // Because of the short-circuit ||, PerformMerge runs only after CriteriaCheck passes;
            // both add to this one message list, which the dialog shows on failure.
            List<string> cErrorMessages = new List<string>();

            // Do the operation...
            if (oMerge.CriteriaCheck(cErrorMessages) == false || oMerge.PerformMerge(cErrorMessages) == false)
            {
                // Created outside a using block and disposed explicitly once the modal dialog
                // closes.
                MergeExceptionDialog Dialog = new MergeExceptionDialog(cErrorMessages);
                Dialog.ShowDialog(DtaMainForm);
                Dialog.Dispose();

                return null; // Failure!
            }

            return oMerge.MergeCandidateList[0].Model; // Success!
        }

        /// <summary>
        /// For each candidate other than the open file, renames it by appending "~" (deleting an
        /// earlier "~" copy first) and removes its autosaves. Example: C:\T\A.sfrx becomes
        /// C:\T\A.sfrx~. Returns true when any candidate reached the autosave cleanup, even if its
        /// rename failed and was only logged; callers use that to request a silent refresh.
        /// </summary>
        private bool DeleteOrPreserveMergeCandidates(IFileDescriptor[] aoFiles)
        {
            bool bDoSilentRefresh = false;
            // The foreach casts each descriptor to DtaFileDescriptor, so other descriptor types
            // throw.
            foreach (DtaFileDescriptor oDescriptor in aoFiles)
            {
                // CurrentOpenFile is the merge output at this point, so a result saved over one of
                // the candidates is not renamed away.
                if (oDescriptor.FullPath == CurrentOpenFile)
                {
                    continue; //Do not muck with...
                }

                bool bPerformMoveToTemp = true;
                try
                {
                    if (bPerformMoveToTemp == true)
                    {
                        //Move the candidate file to a temporary name so that it can no-longer appear
                        //in the Browser, but can be retrieved manually if necessary.
                        if (File.Exists(oDescriptor.FullPath) == true)
                        {
                            string sMergeCandidateTempFile = oDescriptor.FullPath + "~";
                            try
                            {
                                // An older "~" copy is deleted first because File.Move throws when
                                // the target already exists.
                                if (File.Exists(sMergeCandidateTempFile) == true)
                                {
                                    File.Delete(sMergeCandidateTempFile);
                                }

                                File.Move(oDescriptor.FullPath, sMergeCandidateTempFile);
                            }
                            catch (Exception oException)
                            {
                                // Rename errors are only logged; the file's autosaves are still
                                // cleaned and a refresh still requested.
                                m_oLog.Debug(string.Format("DtaDispatcher could not rename {0} to {1}.  Error: {2}", oDescriptor.FullPath, sMergeCandidateTempFile, oException.Message));
                            }
                        }
                    }
                    else
                    {
                        //Delete merge candidate...
                        Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(oDescriptor.FullPath, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                    }

                    // The empty second argument means no autosave of this candidate is spared.
                    CleanupAutosaveFolder(oDescriptor.FullPath, string.Empty);
                    //Performed filesytem operation; need to signal a start-up refresh.
                    bDoSilentRefresh = true;
                }
                catch (Exception oException)
                {
                    // Any other failure is shown for this file and the loop goes on; that file
                    // then does not set the refresh flag.
                    MessageBox.Show(base.MainForm, CysaRo.LocalizedStrings.SR.FileBrowserMenu_DeleteFailed(oException.Message), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return bDoSilentRefresh;
        }

        #endregion

        #region IReportFileHandler Method
        /// <summary>
        /// Needs at least one file, and every file's descriptor FileType must be SFRA6; the
        /// extension is not checked.
        /// </summary>
        public bool CanReport(IFileDescriptor[] aoFiles)
        {
            if (aoFiles == null || aoFiles.Length == 0)
            {
                return false;
            }

            // first ensure each file is a V6.0 file
            for (int iIndex = 0; iIndex < aoFiles.Length; iIndex++)
            {
                if (aoFiles[iIndex].FileType != (int)EFileType.SFRA6)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region IFileListChangedHandler Methods

        /// <summary>
        /// Scans a freshly listed folder for auto-merge candidates. It returns early when the
        /// preference is off, when prompts are muted for this folder, or once after a refresh this
        /// class asked for. Otherwise it groups .sfrx files by apparatus, serial number and special
        /// ID, drops groups of one, and offers the rest to AutoMerge.
        /// </summary>
        public void HandleFileListChanged(IFileDescriptor[] aoTopFolderFiles, IFileDescriptor[] aoSubfolderFiles, object oTag)
        {
            m_bIs1stFileList = false;
            this.SilentRefreshAfterMassUpdate = false;
            if (Dta.SessionPreferences.ShowMergeCandidates == false)
            {
                return;
            }

            // A list change not started with the Refresh button is treated as a folder change and
            // lifts the mute.
            if (DtaMainForm.SFRA_TreeFileBrowser.UserClickedRefresh == false)
            {
                this.DontAskToAutoMergeUntilFolderChange = false;
            }

            if (this.DontAskToAutoMergeUntilFolderChange == true)
            {
                return;
            }

            // Consumes the one-shot flag, so refreshes caused by merges and clones do not start a
            // new auto-merge prompt.
            if (this.SilentRefreshRequested == true) // This was merge triggered...
            {
                this.SilentRefreshRequested = false;
                return;
            }

            Dictionary<string, List<DtaFileDescriptor>> cMergeCollections = new Dictionary<string, List<DtaFileDescriptor>>();

            // Top-folder and subfolder files share one dictionary, so a subfolder file can join a
            // group with a top-folder file.
            ProcessFileList(aoTopFolderFiles, cMergeCollections);
            ProcessFileList(aoSubfolderFiles, cMergeCollections);

            // Keys are collected first because removing entries from a dictionary while
            // enumerating it throws.
            List<string> cKeysToRemove = new List<string>();
            foreach (KeyValuePair<string, List<DtaFileDescriptor>> dict in cMergeCollections)
            {
                if (dict.Value.Count == 1)
                {
                    cKeysToRemove.Add(dict.Key);
                }
            }

            foreach (string s in cKeysToRemove)
            {
                cMergeCollections.Remove(s);
            }

            if (cMergeCollections.Count > 0)
            {
                AutoMerge(cMergeCollections);
            }
        }

        /// <summary>
        /// Adds each file with a known apparatus type and an .sfrx extension (any case) to the list
        /// for its key, creating the list on first sight.
        /// </summary>
        private void ProcessFileList(IFileDescriptor[] aoFolderFiles, Dictionary<string, List<DtaFileDescriptor>> cMergeCollections)
        {
            // The foreach casts every descriptor to DtaFileDescriptor, so the browser must list
            // only that type.
            foreach (DtaFileDescriptor oDescriptor in aoFolderFiles)
            {
                if (oDescriptor.ApparatusType != EApparatus.Unknown &&
                    Path.GetExtension(oDescriptor.FullPath).Equals(".sfrx", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Example: TwoWindingTransformer with serial " 123 " and special ID "A" gives
                    // "TwoWindingTransformer\t123\tA"; the tabs keep serial "12" with ID "3A"
                    // apart from serial "123" with ID "A".
                    string sKey = oDescriptor.ApparatusType.ToString() + "\t" + oDescriptor.SerialNumber.Trim() + "\t" + oDescriptor.SpecialID.Trim();
                    if (cMergeCollections.ContainsKey(sKey) == true)
                    {
                        cMergeCollections[sKey].Add(oDescriptor);
                    }
                    else
                    {
                        List<DtaFileDescriptor> cMeredCollection = new List<DtaFileDescriptor>();
                        cMeredCollection.Add(oDescriptor);
                        cMergeCollections.Add(sKey, cMeredCollection);
                    }
                }
            }
        }

        #endregion

        #region ICopyMoveFileHandler Method

        /// <summary>
        /// Returns false without touching any file.
        /// </summary>
        public bool HandleMoveCopy(IFileDescriptor[] aoSourceFiles, string sDestinationPath, object oTag)
        {
            return false;
        }

        #endregion

        #region ICloneFileHandler Method

        /// <summary>
        /// Makes a clone of each selected file: loads it, keeps only site fields and the bushing,
        /// arrester, capacitor and tap changer lists in one fresh session, tags serial number and
        /// special ID, clears the apparatus note, and saves it through a Save As dialog. The open
        /// model, path, dirty flag and title are snapshotted and written back afterwards, so the
        /// open file is unaffected. Extensions with no case in the switch produce no clone.
        /// </summary>
        public void HandleCloneFile(IFileDescriptor[] aoSourceFiles)
        {
            if (aoSourceFiles == null)
            {
                return;
            }

            DataModel oSaveModel = s_oModel;
            string sSaveCurrentOpenFile = CurrentOpenFile;
            string sSaveFormText = DtaMainForm.Text;
            bool bSaveNeedsSave = base.ModelNeedsSave;

            List<string> cAssociatedFiles = new List<string>();

            // Get user's selection of files to clone
            foreach (IFileDescriptor fileDescriptor in aoSourceFiles)
            {
                string sFilename = fileDescriptor.FullPath;
                string sExtension = Path.GetExtension(sFilename);

                // The associated list holds just this file, so the legacy SFRA and XFRA readers
                // convert this file alone and not its siblings.
                cAssociatedFiles.Clear();
                cAssociatedFiles.Add(sFilename);


                // Load the model
                s_oModel = null;
                // Same readers as OpenFiles, but there is no case for .dtax, .m4k or .dbefra and
                // no autosave recovery.
                switch (sExtension.ToLower())
                {
                    case ".sfra":
                        {
                            s_oModel = OpenOldSFRAFile(sFilename, true, cAssociatedFiles); break;
                        }
                    case ".sfrx": s_oModel = OpenSFRAFile(sFilename); break;
                    case ".fra": s_oModel = OpenOmicronFRAFile(sFilename, false); break;
                    case ".frax": s_oModel = OpenMeggerFRAXXMLFile(sFilename, false); break;
                    case ".vfratest": s_oModel = OpenVanguardJSONFile(sFilename); break;
                    case ".csv": 
                        s_oModel= OpenCSVFileTypes(sFilename);
                        // A file that is not a standard SFRA CSV is retried with the PTM-style CSV
                        // reader.
                        if (s_oModel == null) // Try another type of CSV File.
                        {
                            s_oModel =  OpenOmicronPTACSVFile(sFilename, false);
                        }
                        break;
                    case ".ptm": s_oModel = OpenOmicronPTACSVFile(sFilename, false); break;
                    case ".tfra": s_oModel = OpenOmicronTFRAFRAArchive(sFilename); break;
                    case ".xfra": s_oModel = OpenOldXFRAFile(sFilename, false, cAssociatedFiles); break;
                    case ".xml":
                        // XML is tried with the vendor XML reader first and, when that yields
                        // null, as IEC XML.
                        s_oModel = OpenVanguardXML(sFilename);
                        if (s_oModel == null)
                        {
                            s_oModel = OpenIECXMLFiles(sFilename, false, cAssociatedFiles);
                        }
                        break;
                }

                if (s_oModel != null)
                {
                    // We are not going to overwrite any existing file, so,
                    // after reading the file needed for "cloning", blank everything else out.
                    string sCompany = s_oModel.CurrentDtaSession.Company;
                    string sDivision = s_oModel.CurrentDtaSession.Division;
                    string sLocation = s_oModel.CurrentDtaSession.Location;
                    string sDesignation = s_oModel.CurrentDtaSession.CCTDesignation;

                    List<Bushing> oBushings = s_oModel.CurrentDtaSession.Apparatus.Bushings;
                    List<Arrester> oArresters = s_oModel.CurrentDtaSession.Apparatus.Arresters;
                    List<Capacitor> oCapacitors = s_oModel.CurrentDtaSession.Apparatus.CapacitorList;
                    List<TapChanger> oTapChangers = s_oModel.CurrentDtaSession.Apparatus.TapChangers;

                    // Every session and its test results are discarded; the saved site fields and
                    // lists go into one new session for the same apparatus type.
                    s_oModel.DtaSession.Clear();
                    s_oModel.DtaSession.Add(new DtaSession(s_oModel.ApparatusType));

                    s_oModel.CurrentDtaSession.Company = sCompany;
                    s_oModel.CurrentDtaSession.Division = sDivision;
                    s_oModel.CurrentDtaSession.Location = sLocation;
                    s_oModel.CurrentDtaSession.CCTDesignation = sDesignation;

                    s_oModel.CurrentDtaSession.Apparatus.Bushings = oBushings;
                    s_oModel.CurrentDtaSession.Apparatus.Arresters = oArresters;
                    s_oModel.CurrentDtaSession.Apparatus.CapacitorList = oCapacitors;
                    s_oModel.CurrentDtaSession.Apparatus.TapChangers = oTapChangers;

                    //Setup the clone with clone marker and erase the Serial Number and Special ID
                    string sCloneMarker = "[" + LocalizedStrings.SR.AppBushing_BtnClone + "]";
                    // Example: serial "123" becomes "123 [x]", where x is the localized clone
                    // button text; an empty serial becomes just "[x]". The special ID gets the
                    // same treatment.
                    if (s_oModel.Nameplate.SerialNumber.Length > 0)
                    {
                        s_oModel.Nameplate.SerialNumber += " ";
                    }
                    
                    s_oModel.Nameplate.SerialNumber += sCloneMarker;
                    if (s_oModel.Nameplate.SpecialId.Length > 0)
                    {
                        s_oModel.Nameplate.SpecialId += " ";
                    }
                    s_oModel.Nameplate.SpecialId += sCloneMarker;
                    s_oModel.ApparatusNote = string.Empty;

                    // Save it off...
                    SilentRefreshRequested = true;
                    // SilentRefreshRequested is set first so the file-list refresh BasicSaveClone
                    // triggers does not start a merge scan; the suggested name comes from the
                    // tagged nameplate, and a cancelled or failed save moves on to the next file.
                    BasicSaveClone();
                }
            }

            // s_oModel held each loaded clone in turn, so the snapshot must be written back even
            // when the last file failed to load.
            s_oModel = oSaveModel;
            CurrentOpenFile = sSaveCurrentOpenFile;
            base.ModelNeedsSave = bSaveNeedsSave;
            DtaMainForm.Text = sSaveFormText;
            // Set again after the write-back, so the next list change is also treated as silent.
            SilentRefreshRequested = true;
        }

        /// <summary>
        /// Returns null; this dispatcher keeps one open file in the static fields instead of a
        /// list.
        /// </summary>
        public List<string> CurrentOpenFiles
        {
            get { return null;}
        }

        #endregion

        #region Command Line File Open

        // this method is for "file association" SFRA file opening
        public void OpenSFRALegacyFileFromCommandLine(IFileDescriptor oDescriptor)
        {
            // Passes true for the command-line flag, so OpenFiles reads the file with itself as
            // the only associated file and skips autosave recovery and the sibling lookup used for
            // browser opens.
            OpenFiles(new IFileDescriptor[] { oDescriptor }, EFileOpenType.UseDefault, true, true);
        }
        #endregion Command Line File Open

        #region IOperations Methods

        public void OpenFiles(IFileDescriptor[] aoFileDescriptors, EFileOpenType eType, bool bChangeTab)
        {
            OpenFiles(aoFileDescriptors, eType, bChangeTab, false); // this is a general open, not from the command line
        }

        /// <summary>
        /// Opens the first descriptor only. After the save prompt it picks a loader by source (web
        /// database, command-line legacy file, or local file by extension), then installs the model
        /// as the shared model under the path the user chose. Files with the same hash in the same
        /// folder are passed as associated files to the multi-file legacy, XFRA and IEC readers.
        /// When loading yields null nothing on screen changes and the previous model stays open.
        /// </summary>
        private void OpenFiles(IFileDescriptor[] aoFileDescriptors, EFileOpenType eType, bool bChangeTab, bool bIsLegacySFRAFileFromCmdLine = false)
        {
            DialogResult eResult = this.CheckSave();
            if (eResult == DialogResult.Cancel) // User cancelled operation.
            {
                return;
            }
            else if (eResult == DialogResult.Yes) //User saved modifications.
            {
                //Problems saving file?
                if (SaveTestPlan(false) == false)
                {
                    return;
                }
            }

            // Only the first descriptor supplies path and extension; an empty array throws here.
            string sTargetFullPath = aoFileDescriptors[0].FullPath;
            string sExtension = Path.GetExtension(sTargetFullPath);

            Cursor.Current = Cursors.WaitCursor;

            DataModel oModel = null;

            // Web descriptors skip the extension switch; BasicOpenWebDbFiles downloads all of them
            // but only the first model is used.
            if (aoFileDescriptors[0] is DtaDTAWebFileDescriptor)
            {
                oModel = BasicOpenWebDbFiles(aoFileDescriptors);
            }
            else if (bIsLegacySFRAFileFromCmdLine) // If this is called from command line SFRA file open
            {
                List<string> cAssociatedFile = new List<string>();
                cAssociatedFile.Add(sTargetFullPath);
                oModel = OpenOldSFRAFile(sTargetFullPath, true, cAssociatedFile);
            }
            else
            {
                string autoSaveFileFullPath = string.Empty;
                string sOpenFullPath = sTargetFullPath;

                // When a newer autosave exists and the user picks it, the autosave is read
                // instead; autosaves are named with the SFRA6 extension, hence the forced
                // extension.
                if (this.UseAutoSavedFile(sTargetFullPath, ref autoSaveFileFullPath) == true)
                {
                    sOpenFullPath = autoSaveFileFullPath;
                    // This is necessary when considering whether to open a legacy file...
                    sExtension = DataModel.SFRA6FileExtension;
                }

                // A descriptor from the recent-files list is opened on its own; otherwise every
                // scanned descriptor with the same FileHash in the same directory joins the set.
                bool bFromDtaRecentFilesMRU = (aoFileDescriptors[0] is DtaFileDescriptor && ((DtaFileDescriptor)aoFileDescriptors[0]).IsMru == true);
                List<DtaFileDescriptor> oFileSet = new List<DtaFileDescriptor>();
                if (bFromDtaRecentFilesMRU == true)
                {
                    oFileSet.Add(aoFileDescriptors[0] as DtaFileDescriptor);
                }
                else
                {
                    // Casts the first descriptor to DtaFileDescriptor, so a non-recent descriptor
                    // must be of that type.
                    oFileSet.AddRange(DtaFileScanner.CurrentDTAFileDescriptors.Where(s => s.FileHash == ((DtaFileDescriptor)aoFileDescriptors[0]).FileHash && Path.GetDirectoryName(s.FullPath) == Path.GetDirectoryName(aoFileDescriptors[0].FullPath)).ToList());
                }

                List<string> cAssociatedFiles = new List<string>();
                // An extension with no case leaves oModel null, so nothing opens.
                switch (sExtension.ToLower())
                {
                    case ".sfra":
                        {
                            // Distinct removes repeated paths from the set before the legacy
                            // reader parses them.
                            cAssociatedFiles.AddRange(oFileSet.Select(s => s.FullPath).Distinct().ToList());
                            oModel = OpenOldSFRAFile(sOpenFullPath, true, cAssociatedFiles); break;
                        }
                    case ".sfrx": oModel = OpenSFRAFile(sOpenFullPath); break;
                    case ".fra": oModel = OpenOmicronFRAFile(sOpenFullPath, false); break;
                    case ".frax": oModel = OpenMeggerFRAXXMLFile(sOpenFullPath, false); break;
                    case ".dtax": oModel = OpenDtaFile(sOpenFullPath); break;
                    case ".vfratest": oModel = OpenVanguardJSONFile(sOpenFullPath); break;
					case ".m4k": oModel = OpenM4kFile(sTargetFullPath); break;
                    case ".csv":
                        oModel = OpenCSVFileTypes(sTargetFullPath);
                        if (oModel == null) // Try another type of CSV File.
                        {
                            oModel = OpenOmicronPTACSVFile(sTargetFullPath, false);
                        }
                        break;
                    case ".ptm": oModel = OpenOmicronPTACSVFile(sTargetFullPath, false); break;
                    case ".tfra": oModel = OpenOmicronTFRAFRAArchive(sTargetFullPath); break;
                    case ".dbefra": oModel = OpenOmicronDBFera(sTargetFullPath); break;
                    case ".xfra":
                        cAssociatedFiles.AddRange(oFileSet.Select(s => s.FullPath).Distinct().ToList());
                        oModel = OpenOldXFRAFile(sTargetFullPath, false, cAssociatedFiles); break;
                    case ".xml":
                        oModel = OpenVanguardXML(sTargetFullPath);
                        if (oModel == null)
                        {
                            // Only members categorized as IEC XML are passed as associated files.
                            cAssociatedFiles.AddRange(oFileSet.Where(s => s.FileCategory == EFileType.IECXML).Select(s => s.FullPath).ToList());
                            oModel = OpenIECXMLFiles(sTargetFullPath, false, cAssociatedFiles);
                        }
                        break;
                }
            }

            Cursor.Current = Cursors.Default;

            if (oModel != null)
            {
                // The previous model is replaced only here, after a successful load.
                s_oModel = oModel;
                // CurrentOpenFile and the model's FilePath keep the path the user chose even when an
                // autosave was loaded (or a model built from an imported file), so the next save goes
                // to the user's file and the report tree shows it.
                oModel.FilePath = CurrentOpenFile = sTargetFullPath;
                DtaMainForm.AdjustMainFormTitle(Path.GetFileName(sTargetFullPath));
                // The MRU receives the descriptor the user chose, even when an autosave was read.
                DtaMainForm.UpdateMRU(aoFileDescriptors[0]);
                OpenTestFileCommonUISetup();

                if (bChangeTab == true)
                {
                    // The browser's interface entry passes true, so files opened from it land on
                    // the SFRA results tab.
                    base.MainForm.SelectOuterTabPageBySelector(EDtaMainTabs.SFRAResults);
                }
            }
        }
        
        /// <summary>
        /// Loads the default bushing designations for the model's apparatus type from the common
        /// data folder and applies DataModelUpdater with them; the legacy, M4k, DTA and web loaders
        /// call this after a successful load.
        /// </summary>
        public static void PerformModelCorrections(DataModel m_oModel)
        {
            BushingDesignations oActiveDesignations = DtaLeafPanelBase.GetDefaultBushingDesignations(m_oModel.ApparatusType, DataModel.CommonDataFolder);
            DataModelUpdater oUpdater = new DataModelUpdater(m_oModel); 
            oUpdater.ApplyUpdates(oActiveDesignations.Designations);
        }

        /// <summary>
        /// Rejects the batch if any DtaFileDescriptor lacks the SFRA6 extension; other descriptor
        /// types pass unchecked, and an empty array returns true.
        /// </summary>
        public bool CanUploadToDTAWeb(IFileDescriptor[] aoFiles)
        {
            // first ensure each file is a V6.0 file
            for (int iIndex = 0; iIndex < aoFiles.Length; iIndex++)
            {
                if (aoFiles[iIndex] is DtaFileDescriptor &&
                    !Path.GetExtension(((DtaFileDescriptor)aoFiles[iIndex]).FullPath).Equals(DataModel.SFRA6FileExtension, StringComparison.InvariantCultureIgnoreCase))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Uploads each selected .sfrx file: asks for a target database (once, if the user chose to
        /// reuse it), reads the file, checks its nameplate and uploads it, collecting successes and
        /// failures in one results dialog shown at the end. Files with other extensions load
        /// nothing and get no entry. Cancelling the database choice returns at once, before the
        /// results dialog.
        /// </summary>
        public void UploadFilesToWebService(IFileDescriptor[] aoFileDescriptor)
        {
            Cursor.Current = Cursors.WaitCursor;

            bool bReuseSameDB = false;
            WebServiceUploadResultsDlg oResultsDlg = new WebServiceUploadResultsDlg();

            for (int iIndex = 0; iIndex < aoFileDescriptor.Length; iIndex++)
            {
                // bReuseSameDB is set by the database dialog; once true the prompt is skipped for
                // the remaining files.
                if (bReuseSameDB == false) // If a db is available don't ask this, save upload time.
                {
                    if (SelectDtaWebUploadDatabase(aoFileDescriptor.Length > 1, ref bReuseSameDB) == false)
                    {
                        return;
                    }
                }

                string sTargetFullPath = aoFileDescriptor[iIndex].FullPath;
                string sExtension = Path.GetExtension(sTargetFullPath);
                Cursor.Current = Cursors.WaitCursor;

                DataModel oModel = null;
                // Load the model
                try
                {
                    switch (sExtension.ToLower())
                    {
                        case ".sfrx": oModel = OpenSFRAFile(sTargetFullPath); break;
                    }
                }
                catch (Exception)
                {
                    // OpenSFRAFile catches its own read errors, so this handler covers anything
                    // else thrown while loading.
                    MessageBox.Show(base.MainForm, "$Unable to Read File: " + sTargetFullPath, CysaRo.LocalizedStrings.SR.Error);
                }

                if (oModel != null)
                {
                    // CheckValidNameplate returns an empty list, so every loaded file goes on to
                    // the upload branch.
                    List<string> cErrMsg = CheckValidNameplate(oModel);
                    if (cErrMsg.Count > 0)
                    {
                        // Nameplate failures are listed by file name, upload results by full path.
                        oResultsDlg.AddFailure(Path.GetFileName(sTargetFullPath), cErrMsg);
                    }
                    else if (BasicSaveToDtaWeb(oModel, sTargetFullPath, ref cErrMsg) == true)
                    {
                        oResultsDlg.AddSuccess(sTargetFullPath, cErrMsg);
                    }
                    else
                    {
                        oResultsDlg.AddFailure(sTargetFullPath, cErrMsg);
                    }
                }
            }

            if (aoFileDescriptor.Length > 0)
            {
                oResultsDlg.ShowDialog(base.MainForm);
            }

            // Reloads the web browser tab without its cache so the new uploads are listed.
            RefreshDTAWebFileBrowser();
            Cursor.Current = Cursors.Default;
        }

        public void DownloadFilesFromWebService(IFileDescriptor[] aoFiles)
        {
            // not yet implemented
        }

        /// <summary>
        /// Writes a model to a uniquely named temporary file and returns that path, or an empty
        /// string when serialization failed. Example: a temp name tmpAB12.tmp becomes tmpAB12.tmp
        /// plus the SFRA6 extension for an SFRA model.
        /// </summary>
        public string SaveModelToTemp(DataModel oModel)
        {
            Cursor.Current = Cursors.WaitCursor;

            // GetTempFileName creates a zero-byte file. It is moved to the name SerializeDataModel
            // writes (.sfrx for an SFRA model, else .dtax) so that name is reserved before
            // serialization writes to it.
            string sTempPath = Path.GetTempFileName();
            string sTargetFullPath = sTempPath + (oModel is SFRADataModel ? DataModel.SFRA6FileExtension : DataModel.DtaFileExtension);
            if (File.Exists(sTargetFullPath) == true)
            {
                // A leftover file with the target name is removed because File.Move throws when
                // the target exists.
                File.Delete(sTargetFullPath);
            }
            File.Move(sTempPath, sTargetFullPath);

            string retVal = string.Empty;
            if (SerializeDataModel(oModel, sTargetFullPath) == true)
            {
                retVal = sTargetFullPath;
            }

            Cursor.Current = Cursors.Default;

            return retVal;
        }

        /// <summary>
        /// Every model notification also marks the model modified; OpenTestFileCommonUISetup resets
        /// the flag after its own notification.
        /// </summary>
        public override void NotifyModelChanged(bool bRefresh)
        {
            base.NotifyModelChanged(bRefresh);
            base.ModelNeedsSave = true;
        }

        public static void SelectOuterTab(EDtaMainTabs oTab)
        {
            s_oDtaMainForm.SelectOuterTabPageBySelector(oTab);
        }

        public void NewFile(int iType)
        {
            // not yet implemented, we have Handle menu for this and no calls to this method
        }

        /// <summary>
        /// Wraps one descriptor and goes through the interface entry, which asks for the results
        /// tab.
        /// </summary>
        public void OpenFile(IFileDescriptor oFile, EFileOpenType eType, List<IFileDescriptor> FileDescriptors = null)
        {
            OpenFiles(new IFileDescriptor[] { oFile }, eType, FileDescriptors);
        }

        /// <summary>
        /// Normal save: stops with false when the nameplate check fails (showing the errors),
        /// otherwise saves to the open file, or asks for a name when bForceSaveAs is set or the
        /// file is new or legacy.
        /// </summary>
        public bool SaveTestPlan(bool bForceSaveAs)
        {
            if ((IsValidNameplate(s_oModel, true)) == false)
            {
                return false;
            }

           return BasicSaveModel(bForceSaveAs);
        }

        /// <summary>
        /// Uploads the shared model, shows any messages one per line under a success or failure
        /// title, and refreshes the web browser only after a successful upload.
        /// </summary>
        public bool SaveTestPlanToDtaWeb()
        {
            List<string> cErrMsg = new List<string>();
            bool bSucess = SaveTestPlanToDtaWeb(s_oModel, false, ref cErrMsg);
            if (cErrMsg.Count > 0)
            {
                string sData = String.Empty;
                foreach (string sLine in cErrMsg)
                {
                    sData += String.Format("{0}\n", sLine);
                }
                MessageBox.Show(base.MainForm, sData, (bSucess == true) ? CysaRo.LocalizedStrings.SR.DtaWeb_Upload_Title_OK : CysaRo.LocalizedStrings.SR.DtaWeb_Upload_Title_Fail, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (bSucess)
            {
                RefreshDTAWebFileBrowser();
            }

            return bSucess;
        }

        /// <summary>
        /// Checks the nameplate, lets the user pick a database, uploads under the open file's name,
        /// and on success removes autosaves named after what the filename basis builds. With
        /// bReuseSelectedDB true and a database already chosen, no dialog appears.
        /// </summary>
        public bool SaveTestPlanToDtaWeb(DataModel oModel, bool bReuseSelectedDB, ref List<string> cList)
        {
            if (IsValidNameplate(oModel, true) == false)
            {
                return false;
            }

            if (SelectDtaWebUploadDatabase(false, ref bReuseSelectedDB) == false)
            {
                return false;
            }

            base.MainForm.Cursor = Cursors.WaitCursor;
            bool bUploaded = BasicSaveToDtaWeb(oModel, CurrentOpenFile, ref cList);
            if (bUploaded == true)
            {
                string newFilename = string.Empty;
                // An unsaved plan autosaves under BuildFilename plus the apparatus suffix (see
                // AutoSaveModel), so that name is rebuilt here; silent validation means an
                // incomplete nameplate just skips the cleanup.
                if (BuildFilename(ref newFilename, true) == true)
                {
                    newFilename += GetApparatusExtension();
                    CleanupAutosaveFolder(newFilename, string.Empty);
                }
            }
            base.MainForm.Cursor = Cursors.Default;

            return bUploaded;
        }

        /// <summary>
        /// Parses the chosen XFRA file to make sure it reads, asks for the apparatus type, then
        /// parses every associated file and converts the list built so far after each one. Returns
        /// null when the first parse fails, the picker is not confirmed, or the associated list is
        /// empty.
        /// </summary>
        internal DataModel OpenOldXFRAFile(string sFilePath, bool bString, List<string> AssociatedFiles)
        {
            SFRADataModel oSFRAModel = null;
            List<SfraData> oSfraDatas = new List<SfraData>();

            //Deserialize the file from xml to XFRAModel format.
            XFRAModel XFRAModelDataModel = new XFRAReader(sFilePath).Read("") as XFRAModel;
            if (XFRAModelDataModel == null)
            {
                return null;
            }

            //Prompt user for apparatus type.
            EApparatus SelectedApparatusType = EApparatus.Unknown;
            using (SFRADTAApparatusPicker pickerDialog = new SFRADTAApparatusPicker())
            {
                // The picker's inputs are static properties, so they are reset here to keep values
                // from an earlier picker out of this one.
                SFRADTAApparatusPicker.SFRAApparatusType = EquipmentModels.TransformerType.UNKNOWN;
                if (pickerDialog.ShowDialog() == DialogResult.OK)
                {
                    SelectedApparatusType = SFRADTAApparatusPicker.SelectedApparatus;

                    //Additional setup for certain fields.
                    List<XFRAModel> xFRAModels = new List<XFRAModel>();
                    AssociatedFiles.ForEach(xfra =>
                    {

                        //Deserialize the file from xml to XFRAModel format.
                        XFRAModel XFRAModelAdditionalDataModel = new XFRAReader(xfra).Read("") as XFRAModel;
                        if (XFRAModelAdditionalDataModel != null)
                        {
                            xFRAModels.Add(XFRAModelAdditionalDataModel);
                        }

                        //Convert the set of XFRA deserialized objects to SFRA object model.
                        oSFRAModel =
                            SFRADataModel.ConvertXFRAToSFRAObjectFactory(xFRAModels, SelectedApparatusType, (int)TestPlanType.SFRA);

                    });

                }
            }
                return oSFRAModel;
        }

        /// <summary>
        /// Parses a JSON test file, asks for the apparatus type and converts the result; null when
        /// parsing fails or the picker is not confirmed.
        /// </summary>
        internal SFRADataModel OpenVanguardJSONFile(string sFilePath)
        {
            SFRADataModel oSFRAModel = null;
            List<SfraData> oSfraDatas = new List<SfraData>();            

            // Deserialize the file from xml to VanguardJSON format.
            VanguardJSONModel vanguardJSONDataModel = new VanguardJSONReader(sFilePath).Read("") as VanguardJSONModel;
            if (vanguardJSONDataModel == null)
            {
                return null;
            }

            // Prompt user for apparatus type.
            EApparatus selectedApparatusType = EApparatus.Unknown;
            using (SFRADTAApparatusPicker pickerDialog = new SFRADTAApparatusPicker())
            {
                SFRADTAApparatusPicker.SFRAApparatusType = EquipmentModels.TransformerType.UNKNOWN;
                if (pickerDialog.ShowDialog() == DialogResult.OK)
                {
                    selectedApparatusType = SFRADTAApparatusPicker.SelectedApparatus;
                    // convert model to SFRA
                    oSFRAModel = SFRADataModel.ConvertVanguardJSONToSFRA(vanguardJSONDataModel, selectedApparatusType);
                }
            }
            
            return oSFRAModel;
        }


		/// <summary>
		/// Treats the file as a zip archive and, for each entry whose name contains ".tfra",
		/// extracts it to a random temporary name and reads it as a TFRA archive, which is itself a
		/// zip; the first entry that yields a model is returned, null if none does.
		/// </summary>
		private DataModel OpenOmicronDBFera(string sFilePath,bool filemanager=false)
        {
            using (ZipStorer oZip = ZipStorer.Open(sFilePath, FileAccess.Read))
            {
                List<ZipStorer.ZipFileEntry> cFiles = oZip.ReadCentralDir();

                foreach (ZipStorer.ZipFileEntry oFile in cFiles)
                {
                    if (Path.GetFileName(oFile.FilenameInZip).Contains(".tfra") == true)
                    {
                        string Filename = System.IO.Path.GetTempPath() + Path.GetRandomFileName();
                        oZip.ExtractFile(oFile, Filename);
                        // sFilePath now names the extracted copy; the outer archive stays open
                        // through oZip until the using block ends.
                        sFilePath = Filename;
                        DataModel oModel = OpenOmicronTFRAFRAArchive(sFilePath, filemanager);
                        if (oModel != null)
                        {
                            return oModel;
                        }
                    }
                }

            }

            return null;
        }
       
        /// <summary>
        /// Opens a zip archive and, for each entry whose name contains ".fra" (so ".frax" names
        /// match too), extracts it and scans it line by line; the first entry with a
        /// "&lt;Traces&gt;" line is parsed as an FRA XML file and its model returned at once, even
        /// if that model is null. Entries without that line are passed over.
        /// </summary>
        internal DataModel OpenOmicronTFRAFRAArchive(string sFilePath, bool filemanager=false)
        {
            using (ZipStorer oZip = ZipStorer.Open(sFilePath, FileAccess.Read))
            {
                List<ZipStorer.ZipFileEntry> cFiles = oZip.ReadCentralDir();

                foreach (ZipStorer.ZipFileEntry oFile in cFiles)
                {
                    if (Path.GetFileName(oFile.FilenameInZip).Contains(".fra") == true)
                    {
                        string Filename = System.IO.Path.GetTempPath() + Path.GetRandomFileName();
                        oZip.ExtractFile(oFile, Filename);

                        var fileStream = new FileStream(Filename, FileMode.Open, FileAccess.Read);
                        // UTF-8 with byte-order-mark detection and a 128-byte buffer; the scan
                        // stops at the marker or at end of file.
                        var streamReader = new StreamReader(fileStream, Encoding.UTF8, true, 128);
                        string rowline = "";
                        while ((rowline = streamReader.ReadLine()) != null)
                        {
                            if (rowline.Contains("<Traces>"))
                            {
                                DataModel oModel = OpenOmicronFRAFile(Filename, false);
                                oZip.Close();
                                return oModel;
                            }
                        }
                        
                    }
                }
                oZip.Close();
                
            }

            return null;
        }

        /// <summary>
        /// Parses a PTM-style CSV with its own reader, asks for the apparatus type and converts;
        /// null when parsing fails or the picker is not confirmed. Used for .ptm files and as the
        /// second try for .csv files.
        /// </summary>
        internal DataModel OpenOmicronPTACSVFile(string sFilePath, bool bStringisFilePath)
		{
			DataModel oSFRAModel = null;
			List<SfraData> oSfraDatas = new List<SfraData>();

			//Deserialize the file from csv to omicronCSVModel format.
			OmicronPTMCSV omicronPTAModel = new OmicronPTMCSVReader(sFilePath).ReadOmicronPTMCSVModel();
			if (omicronPTAModel == null)
			{
				return null;
			}

			//Prompt user for apparatus type.
			EApparatus selectedApparatusType = EApparatus.Unknown;
			using (SFRADTAApparatusPicker pickerDialog = new SFRADTAApparatusPicker())
			{
				SFRADTAApparatusPicker.SFRAApparatusType = EquipmentModels.TransformerType.UNKNOWN;
				if (pickerDialog.ShowDialog() == DialogResult.OK)
				{
					selectedApparatusType = SFRADTAApparatusPicker.SelectedApparatus;

					//Convert the set of omicron CSV deserialized objects to SFRA object model.
					oSFRAModel =
						SFRADataModel.ConvertOmicronCSVToSFRAObjectFactory(omicronPTAModel, selectedApparatusType);
				}
			}

			return oSFRAModel;
		}

        /// <summary>
        /// Parses an FRA XML file, asks for the apparatus type with the composite option off, and
        /// converts; null on a parse failure or when the picker is not confirmed.
        /// </summary>
        internal DataModel OpenOmicronFRAFile(string sFilePath, bool bStringisFilePath)
		{
			DataModel oSFRAModel = null;
			List<SfraData> oSfraDatas = new List<SfraData>();

			//Deserialize the file from xml to omicronModel format.
			OmicronFRAXMLModel omicronModel = new OmicronFraReader(sFilePath).Read("") as OmicronFRAXMLModel;
			if (omicronModel == null)
			{
				return null;
			}

			//Prompt user for apparatus type.
			EApparatus selectedApparatusType = EApparatus.Unknown;
			using (SFRADTAApparatusPicker pickerDialog = new SFRADTAApparatusPicker())
			{
				SFRADTAApparatusPicker.SFRAApparatusType = EquipmentModels.TransformerType.UNKNOWN;
                SFRADTAApparatusPicker.CompositeFileType = false;

                if (pickerDialog.ShowDialog() == DialogResult.OK)
				{
					selectedApparatusType = SFRADTAApparatusPicker.SelectedApparatus;

					//Convert the set of Omicron deserialized objects to SFRA object model.
					oSFRAModel =
						SFRADataModel.ConvertOmicronFraToSFRAObjectFactory(omicronModel, selectedApparatusType);
				}
			}

			return oSFRAModel;
		}

		/// <summary>
		/// Parses the chosen IEC XML file to make sure it reads, then after the apparatus choice
		/// parses every associated file and converts them together, leaving out any that fail. The
		/// chosen file takes part in the conversion only if it is in AssociatedFiles.
		/// </summary>
		internal DataModel OpenIECXMLFiles(string sFilePath, bool bString, List<string> AssociatedFiles)
        {
            
            SFRADataModel oSFRAModel = null;
            List<SfraData> oSfraDatas = new List<SfraData>();

            
            //Deserialize the file from xml to IECFraFile format.
            IECFraFile IECModel = new IECFraReader(sFilePath).Read("") as IECFraFile;
            if (IECModel == null)
            {
                return null;
            }

            //Prompt user for apparatus type.
            EApparatus SelectedApparatusType = EApparatus.Unknown;
            using (SFRADTAApparatusPicker pickerDialog = new SFRADTAApparatusPicker())
            {
                SFRADTAApparatusPicker.SFRAApparatusType = EquipmentModels.TransformerType.UNKNOWN;
                if (pickerDialog.ShowDialog() == DialogResult.OK)
                {
                    SelectedApparatusType = SFRADTAApparatusPicker.SelectedApparatus;

                    //Additional setup for certain fields.
                    List<IECFraFile> oIECModels = new List<IECFraFile>();
                    AssociatedFiles.ForEach(sXmlfile =>
                    {

                        //Deserialize the file from xml to IECFraFile.
                        IECFraFile IECModelAdditionalDataModel = new IECFraReader(sXmlfile).Read("") as IECFraFile;
                        if (IECModelAdditionalDataModel != null)
                        {
                            oIECModels.Add(IECModelAdditionalDataModel);
                        }
                        
                    });

                    //Convert the set of IEC deserialized objects to SFRA object model.
                    oSFRAModel =
                        SFRADataModel.ConvertIECXMLToSFRAObjectFactory(oIECModels, SelectedApparatusType, (int)TestPlanType.SFRA);
                }
            }
            return oSFRAModel;
        }

        /// <summary>
        /// Returns null when the file is not in this XML layout, which makes OpenFiles and
        /// HandleCloneFile try the IEC reader; a cancelled picker also returns null and so leads to
        /// that retry as well.
        /// </summary>
        private DataModel OpenVanguardXML(string sFilePath)
        {
            DataModel oSFRAModel = null;
            List<SfraData> oSfraDatas = new List<SfraData>();

            //Deserialize the file from xml to Vanguard XML format.
            VanguardXMLModel VanguardModel = new VanguardXMLReader(sFilePath).Read("") as VanguardXMLModel;
            if (VanguardModel == null)
            {
                return null;
            }

            //Prompt user for apparatus type.
            EApparatus SelectedApparatusType = EApparatus.Unknown;
            using (SFRADTAApparatusPicker pickerDialog = new SFRADTAApparatusPicker())
            {
                SFRADTAApparatusPicker.SFRAApparatusType = EquipmentModels.TransformerType.UNKNOWN;
                if (pickerDialog.ShowDialog() == DialogResult.OK)
                {
                    SelectedApparatusType = SFRADTAApparatusPicker.SelectedApparatus;

                    //Convert the Vanguard deserialized object to SFRA object model.
                    oSFRAModel =
                        SFRADataModel.ConvertVanguardXMLToSFRA(VanguardModel, SelectedApparatusType);
                }
            }
            return oSFRAModel;
        }



        /// <summary>
        /// Reads a standard SFRA CSV; an unreadable or empty file returns null so callers try the
        /// PTM-style reader. The apparatus type is derived from the first record when possible and
        /// no picker is shown; otherwise the picker is preset to that record's transformer type,
        /// and cancelling it also returns null.
        /// </summary>
        private DataModel OpenCSVFileTypes(string sFilePath)
        {
            bool isStaticTips;
            string sFileType;
            bool bDoubleQuoteCommentRemoved = false;
            bool bMissingCommentRowAdjusted = false;
            bool bCsvRowsAdjusted = false;
            // A null result from ImportCsv becomes an empty list, so both cases take the null
            // return below.
            List<SfraData> oRecords = (SFRACSVReader.ImportCsv(sFilePath, out isStaticTips, out sFileType, ref bDoubleQuoteCommentRemoved, out bMissingCommentRowAdjusted, out bCsvRowsAdjusted) ?? new SfraData[0]).ToList();
            if (oRecords.Count == 0)
            {
                return null;
            }

            // A DTax from Standard CSV
            SFRADataModel oSFRAModel = null;

            //Prompt user for apparatus type if it is empty
            if (oRecords[0] != null)
            {
                EApparatus SelectedApparatusType = SFRADataModel.DetermineApparatusTypeFromLegacy(oRecords[0]);

                if (SelectedApparatusType != EApparatus.Unknown)
                {
                    // UseWaitCursor plus DoEvents lets the wait cursor paint before the conversion
                    // blocks the UI thread.
                    Application.UseWaitCursor = true;
                    Application.DoEvents();
                    oSFRAModel =
                        SFRADataModel.ConvertSFRAObjectFactory(oRecords, SelectedApparatusType, false, (int)TestPlanType.SFRA);
                    Application.UseWaitCursor = false;
                }
                else
                {
                    using (SFRADTAApparatusPicker pickerDialog = new SFRADTAApparatusPicker())
                    {
                        SFRADTAApparatusPicker.SFRAApparatusType = oRecords[0].Transformer.TransformerType;
                        SFRADTAApparatusPicker.CompositeFileType = false;

                        pickerDialog.StartPosition = FormStartPosition.CenterParent;
                        if (pickerDialog.ShowDialog() == DialogResult.OK)
                        {
                            EApparatus SelectedApparatus = SFRADTAApparatusPicker.SelectedApparatus;
                            Application.UseWaitCursor = true;
                            Application.DoEvents();
                            SFRADataModel oResultModel =
                                SFRADataModel.ConvertSFRAObjectFactory(oRecords, SelectedApparatus, false, (int)TestPlanType.SFRA);
                            if (oResultModel != null)
                                return oResultModel;
                        }
                    }
                }              
            }

            return oSFRAModel;
        }

        internal DataModel OpenMeggerFRAXXMLFile(string sFilePath, bool bStringisFilePath)
        {
            DataModel oSFRAModel = null;
            List<SfraData> oSfraDatas = new List<SfraData>();

            //Deserialize the file from xml to Fraxmodel format.
            FraxDataModel.Frameworx FraxModel = new FraxReader(sFilePath).Read("") as FraxDataModel.Frameworx;
            if (FraxModel == null)
            {
                return null;
            }

            //Prompt user for apparatus type.
            EApparatus SelectedApparatusType = EApparatus.Unknown;
            using (SFRADTAApparatusPicker pickerDialog = new SFRADTAApparatusPicker())
            {
                SFRADTAApparatusPicker.SFRAApparatusType = EquipmentModels.TransformerType.UNKNOWN;
                SFRADTAApparatusPicker.CompositeFileType = false;

                if (pickerDialog.ShowDialog() == DialogResult.OK)
                {
                    SelectedApparatusType = SFRADTAApparatusPicker.SelectedApparatus;

                    //Convert the set of Megger deserialized objects to SFRA object model.
                    oSFRAModel =
                        SFRADataModel.ConvertMeggerFraxSFRAObjectFactory(FraxModel, SelectedApparatusType);
                }
            }

            return oSFRAModel;
        }
        
        /// <summary>
        /// Converts legacy SFRA XML files: all associated files are parsed first, then the chosen
        /// file is parsed again to learn its apparatus type. A known type converts every parsed
        /// associated record together; Unknown hands over to DisplayApparatusDialog. A chosen file
        /// that does not parse returns null.
        /// </summary>
        internal SFRADataModel OpenOldSFRAFile(string sFilePath, bool bStringisFilePath, List<string> oAssociatedFiles)
        {
            SFRADataModel oSFRAModel = null;

            List<SfraData> oSfraDatas = new List<SfraData>();
            ConvertToSFRA5Objects(oAssociatedFiles, oSfraDatas);
  
            //Deserialize the file from xml to SFRA5 format.
            SfraData oSfraDataModel = SfraData.Deserialize(sFilePath, true);
            if (oSfraDataModel != null)
            {
                // Try to find out the apparatus type from legacy
                EApparatus SelectedApparatusType = SFRADataModel.DetermineApparatusTypeFromLegacy(oSfraDataModel);

                if (SelectedApparatusType != EApparatus.Unknown)
                {
                    Application.UseWaitCursor = true;
                    Application.DoEvents();
                    oSFRAModel =
                        SFRADataModel.ConvertSFRAObjectFactory(oSfraDatas, SelectedApparatusType, false, (int)TestPlanType.SFRA);
                    Application.UseWaitCursor = false;
                }
                else
                {
                    return DisplayApparatusDialog(oAssociatedFiles, oSfraDataModel);
                }
            }

            return oSFRAModel;
        }

        /// <summary>
        /// Shows the picker in composite mode; its FetchAllFiles choice decides between re-parsing
        /// every associated file and converting only the chosen record. Cancel returns null.
        /// </summary>
        private SFRADataModel DisplayApparatusDialog(List<string> oAssociatedFiles, SfraData oSfraDataModel)
        {
            List<SfraData> oSfraDatas = new List<SfraData>();

            EApparatus eApparatusType = EApparatus.Unknown;
            
            SFRADataModel oSFRAModel = null;
            using (SFRADTAApparatusPicker pickerDialog = new SFRADTAApparatusPicker())
            {
                SFRADTAApparatusPicker.CompositeFileType = true;
                pickerDialog.StartPosition = FormStartPosition.CenterParent;

                if (pickerDialog.ShowDialog() == DialogResult.OK)
                {
                    eApparatusType = SFRADTAApparatusPicker.SelectedApparatus;

                    if (SFRADTAApparatusPicker.FetchAllFiles == true)
                    {
                        ConvertToSFRA5Objects(oAssociatedFiles, oSfraDatas);
                    }
                    else
                    {
                        oSfraDatas.Add(oSfraDataModel);
                    }

                    Application.UseWaitCursor = true;
                    Application.DoEvents();
                    oSFRAModel =
                        SFRADataModel.ConvertSFRAObjectFactory(oSfraDatas, eApparatusType, false, (int)TestPlanType.SFRA);
                    Application.UseWaitCursor = false;
                }
            }

            return oSFRAModel;
        }

        /// <summary>
        /// Appends every associated file that parses, in list order; files that fail to parse are
        /// dropped without a message.
        /// </summary>
        private static void ConvertToSFRA5Objects(List<string> oAssociatedFiles, List<SfraData> oSfraDatas)
        {
            oAssociatedFiles.ForEach(s =>
            {
                //Deserialize the files from xml to SFRA5 format.
                SfraData oTemp = SfraData.Deserialize(s, true);
                // Add this deserialized legacy file!
                if (oTemp != null)
                {
                    oSfraDatas.Add(oTemp);
                }
            });

            // now all the SFRA5 files are in sfradatas
        }

        /// <summary>
        /// Reads a version-5 DTA document from a path or, for web downloads, from a string,
        /// choosing an apparatus-specific deserializer by the nameplate's apparatus type and
        /// converting to the current model. A Cascade processing instruction is kept as external
        /// info. Any failure, including an apparatus type with no case, shows a read error naming
        /// the file or the web source and yields null. A loaded model may be converted to dry type,
        /// gets both version strings set and is corrected.
        /// </summary>
        internal DataModel OpenOldDtaFile(string sString, bool bStringIsFilePath)
        {
            DataModel oModel = null;
            obsaro_data oDtaModel = null;
            RM_obsaro_data oRMModel = null;
            Breaker_obsaro_data oBreakerModel = null;

            // Resets this static ConversionUtil value to 1 before each legacy conversion.
            ConversionUtil.iLastHotCollarDesignation = 1;

            try
            {
                string sCascade = string.Empty;
                bool bIsCascade = false;
                if (bStringIsFilePath)
                {
                    m_oLog.Debug(string.Format("OpenOldDtaFile: {0}", sString));
                    // The generic class is read first to learn the apparatus type; rotating
                    // machinery and the breaker-like types are read again with their own classes
                    // below.
                    oDtaModel = obsaro_data.Deserialize(sString);
                    // From a file only the first ten lines are searched for the Cascade
                    // instruction; from a string the whole text is searched.
                    bIsCascade = GetCascadePropertyFromFile(sString, ref sCascade);
                }
                else
                {
                    oDtaModel = obsaro_data.DeserializeFromString(sString);
                    bIsCascade = GetCascadePropertyFromString(sString, ref sCascade);
                }

                if (oDtaModel == null)
                {
                    throw new Exception("Unknown file type.");
                }

                switch (ConversionUtil.StringToEApparatus(oDtaModel.Nameplate.Apparatus_Type))
                {
                    case EApparatus.RotatingMachinery:
                        if (bStringIsFilePath)
                        {
                            oRMModel = RM_obsaro_data.Deserialize(sString);
                        }
                        else
                        {
                            oRMModel = RM_obsaro_data.DeserializeFromString(sString);
                        }

                        oModel = oRMModel.ConvertObject(Dta.CommonDataFolder);
                        break;

                    case EApparatus.OilCircuitBreaker:
                    case EApparatus.SF6DeadTankBreaker:
                    case EApparatus.AirMagneticBreaker:
                    case EApparatus.Bushing:
                    case EApparatus.VacuumBreaker:
                    case EApparatus.Reactor:
                    case EApparatus.LiveTankBreaker:
                        if (bStringIsFilePath)
                        {
                            oBreakerModel = Breaker_obsaro_data.Deserialize(sString);
                        }
                        else
                        {
                            oBreakerModel = Breaker_obsaro_data.DeserializeFromString(sString);
                        }

                        oModel = oBreakerModel.ConvertObject(Dta.CommonDataFolder);
                        break;

                    case EApparatus.Autotransformer:
                    case EApparatus.AutotransformerWithoutTertiary:
                    case EApparatus.AutotransformerWithTertiary:
                    case EApparatus.TwoWindingTransformer:
                    case EApparatus.ThreeWindingTransformer:
                    case EApparatus.DryTypeTransformer:

                        oModel = oDtaModel.ConvertObject(Dta.CommonDataFolder);

                        //Update arrived model to updated leg and tap structure post deserialization.
                        if (oModel != null)
                        {
                            TransformerNameplatePanel_2X3XAT.RecalculateTurnsRatioTests(oModel);
                        }
                        break;


                    case EApparatus.VoltageRegulator:
                    case EApparatus.CablesAndPotHeads:
                    case EApparatus.CablesAndTerminations:
                    case EApparatus.PotentialTransformer:
                    case EApparatus.CouplingCapacitorPotentialDevice:
                    case EApparatus.CouplingCapacitor:
                    case EApparatus.CurrentTransformer:
                    case EApparatus.SurgeArrester:
                    case EApparatus.SpareBushing:
                    case EApparatus.Capacitor:
                    case EApparatus.Miscellaneous:
                        oModel = oDtaModel.ConvertObject(Dta.CommonDataFolder);
                        break;

                    default:
                        throw new Exception("Unknown file type.");
                }

                // Both operands are plain bools, so & gives the same result as &&; the text found
                // becomes an ExternalInfo named "Cascade".
                if ((oModel != null) & bIsCascade)
                {
                    ExternalInfo oCascadeMetaData = new ExternalInfo("Cascade", sCascade);
                    oModel.ExternalInfo.Add(oCascadeMetaData);
                }
            }
            catch (Exception)
            {
                if (bStringIsFilePath)
                {
                    MessageBox.Show(base.MainForm,
                        Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.Main_RdErr(sString),
                        CysaRo.LocalizedStrings.SR.Error);
                }
                else
                {
                    MessageBox.Show(base.MainForm,
                        Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.Main_RdErr("$from DtaWeb"),
                        CysaRo.LocalizedStrings.SR.Error);
                }
            }

            // ConvertToDryType changes only air-cooled two-winding transformers; when the result
            // is dry type, ChangeApparatusExtension rewrites "_X2" to "_XD" in CurrentOpenFile.
            if (oModel != null && Dta.SessionPreferences.ConvertToDryType)
            {
                oModel = ConvertToDryType(oModel);
                if ((oModel.ApparatusType == EApparatus.DryTypeTransformer))
                {
                    ChangeApparatusExtension();
                }
            }

            // Finish conversion of legacy file to the new versioning mechanism.
            if (oModel != null)
            {
                oModel.ModifiedByVersion = oModel.CreatedByVersion = "5.0.0.0";
                DtaDispatcher.PerformModelCorrections(oModel);
            }

            return oModel;
        }

        /// <summary>
        /// Reads at most ten lines and stops early at end of file; any I/O error is swallowed and
        /// reported as not found.
        /// </summary>
        private bool GetCascadePropertyFromFile(string sFilePath, ref string sProperty)
        {
            try
            {
                //Load the first few lines of the file
                using (StreamReader stream = File.OpenText(sFilePath))
                {
                    for (int i = 0; i < 10; i++)
                    {
                        string line = stream.ReadLine();
                        if (line == null)
                        {
                            return false;
                        }

                        if (GetCascadePropertyFromString(line, ref sProperty))
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Takes the text between "&lt;?Cascade " (matched case-insensitively) and the next
        /// "?&gt;". Example: "&lt;?Cascade ABC?&gt;" gives "ABC"; a missing start or closing
        /// "?&gt;" returns false and leaves sProperty unchanged.
        /// </summary>
        private bool GetCascadePropertyFromString(string sString, ref string sProperty)
        {
            string sLookingFor = "<?Cascade ";
            int iPos = sString.IndexOf(sLookingFor, StringComparison.InvariantCultureIgnoreCase);
            if (iPos < 0)
            {
                return false;
            }
            iPos += sLookingFor.Length;
            int iEnd = sString.IndexOf("?>", iPos);
            if (iEnd < 0)
            {
                return false;
            }

            sProperty = sString.Substring(iPos, iEnd - iPos);
            return true;
        }

        /// <summary>
        /// True when the upper-cased file name contains the suffix followed by ".XML", by one digit
        /// in parentheses and ".XML", or by letters or underscores and ".XML", checked from the
        /// suffix's first occurrence. Example: suffix "_X2" matches "T1_X2.XML", "T1_X2(3).XML" and
        /// "T1_X2_FAULT.XML" but not "T1_X2.SFRX". The suffix is used as given against the
        /// upper-cased name, so it must be upper case to match.
        /// </summary>
        private bool IsType(string sFilepath, string sApparatusSuffix)
        {
            // Check if file is another apparatus type that should not be opened in this application
            string sFilename = Path.GetFileName(sFilepath).ToUpper();
            bool bResult = false;

            if (sFilename.Contains(sApparatusSuffix) == true)
            {
                int iPos = sFilename.IndexOf(sApparatusSuffix);
                string sSuffixToEnd = sFilename.Substring(iPos);

                StringBuilder sbPattern = new StringBuilder();
                sbPattern.Append(sApparatusSuffix).Append("\\.").Append("XML");
                sbPattern.Append(@"|").Append(sApparatusSuffix).Append(@"\(\d\)").Append(@"\.").Append("XML");
                sbPattern.Append(@"|").Append(sApparatusSuffix).Append(@"[_A-Z]*").Append(@"\.").Append("XML"); // this last condition exists for faults

                Regex oRegex = new Regex(sbPattern.ToString());
                if (oRegex.IsMatch(sSuffixToEnd))
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Reads a current-format DTA file; a file whose version pair fails IsValidVersion is
        /// logged and rejected with null and no message, while read errors do show a message. A
        /// loaded model may be converted to dry type and always goes through
        /// PerformModelCorrections.
        /// </summary>
        internal DataModel OpenDtaFile(string sFilePath)
        {
            DataModel oModel = null;

            try
            {
                m_oLog.Debug(string.Format("OpenDtaFile: {0}", sFilePath));

                oModel = DataModel.Deserialize(sFilePath);
                if (oModel == null)
                {
                    return null;
                }

                // Show an appropriate error message if file has bad data?
                if (!VersionStringHelpers.IsValidVersion(oModel.CreatedByVersion, oModel.ModifiedByVersion))
                {
                    m_oLog.Debug(string.Format("Incompatible File:{0}  CreatedByVersion:{1} ModifiedByVersion:{2}", sFilePath, oModel.CreatedByVersion, oModel.ModifiedByVersion));
                    return null;
                }

                if (Dta.SessionPreferences.ConvertToDryType)
                {
                    oModel = ConvertToDryType(oModel);
                    if ((oModel.ApparatusType == EApparatus.DryTypeTransformer))
                    {
                        ChangeApparatusExtension();
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(base.MainForm,
                    Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.Main_RdErr(sFilePath),
                    CysaRo.LocalizedStrings.SR.Error);
            }

            if (oModel != null)
            {
                DtaDispatcher.PerformModelCorrections(oModel);
            }

            return oModel;
        }

        /// <summary>
        /// Reads an SFRA6 file; read errors show a message and give null.
        /// </summary>
        internal SFRADataModel OpenSFRAFile(string sFilePath)
        {
            SFRADataModel oSFRAModel = null;

            try
            {
                m_oLog.Debug(string.Format("OpenSFRAFile: {0}", sFilePath));
                oSFRAModel = SFRADataModel.Deserialize(sFilePath);

                if (oSFRAModel == null)
                {
                    return null;
                }

                // Restores the model's internal back references before anything else uses it.
                oSFRAModel.AssignBackReferences();

                VersionStringHelpers.IsValidVersion(oSFRAModel.CreatedByVersion, oSFRAModel.ModifiedByVersion);

                if (Dta.SessionPreferences.ConvertToDryType)
                {
                    oSFRAModel = ConvertToDryType(oSFRAModel) as SFRADataModel;
                    if ((oSFRAModel.ApparatusType == EApparatus.DryTypeTransformer))
                    {
                        ChangeApparatusExtension();
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(base.MainForm,
                    Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.Main_RdErr(sFilePath),
                    CysaRo.LocalizedStrings.SR.Error);
            }

            return oSFRAModel;
        }

        internal DataModel OpenM4kFile(string sFilePath)
        {
            DataModel oModel = null;

            ConversionUtil.iLastHotCollarDesignation = 1;

            m_oLog.Debug(string.Format("OpenM4kFile: {0}", sFilePath));

            try
            {
                switch (DetermineM4kFileType(sFilePath))
                {
                    case M4kFileType.Clipboard:
                        obsaroM4k oData1 = obsaroM4k.Deserialize(sFilePath);
                        if (oData1 == null)
                        {
                            throw new Exception("Unknown file type.");
                        }

                        oModel = oData1.ConvertObject(Dta.CommonDataFolder);

                        break;

                    case M4kFileType.ExternalReference:
                        obsaroM4kExt oData2 = obsaroM4kExt.Deserialize(sFilePath);
                        if (oData2 == null)
                        {
                            throw new Exception("Unknown file type.");
                        }
                        oModel = oData2.ConvertObject(Dta.CommonDataFolder);
                        break;

                    case M4kFileType.LeakageReactance:
                        obsaroM4kLrt oData3 = obsaroM4kLrt.Deserialize(sFilePath);
                        if (oData3 == null)
                        {
                            throw new Exception("Unknown file type.");
                        }
                        oModel = oData3.ConvertObject(Dta.CommonDataFolder);
                        break;

                    case M4kFileType.Undefined:
                        MessageBox.Show(base.MainForm,
                            Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.Main_UnknownFileType(sFilePath),
                            CysaRo.LocalizedStrings.SR.Error);
                        break;
                }

                // Finish conversion of legacy file to the new versioning mechanism.
                if (oModel != null)
                {
                    oModel.CreatedByVersion = oModel.ModifiedByVersion = "4.0.0.0";
                    DtaDispatcher.PerformModelCorrections(oModel);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(base.MainForm,
                    Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.Main_RdErr(sFilePath),
                    CysaRo.LocalizedStrings.SR.Error);
            }
            return oModel;
        }

        /// <summary>
        /// Header kinds DetermineM4kFileType can report; Undefined means no marker was found in the
        /// lines it reads.
        /// </summary>
        public enum M4kFileType
        {
            Undefined,
            Clipboard,
            ExternalReference,
            LeakageReactance
        }

        /// <summary>
        /// Reads at most six lines, and the first line containing one of the three marker comments
        /// decides the type; a marker further down, or end of file first, gives Undefined.
        /// File.OpenText throws for a missing file, and OpenM4kFile catches that as a read error.
        /// </summary>
        public static M4kFileType DetermineM4kFileType(string sFilePath)
        {
            // we intend only to load the first few lines of the file

            using (StreamReader stream = File.OpenText(sFilePath))
            {
                for (int i = 0; i < 6; i++)
                {
                    string line = stream.ReadLine();
                    if (line == null)
                    {
                        return M4kFileType.Undefined;
                    }

                    if (line.Contains("--Obsaro M4000 Data XML document (clipboard)--"))
                    {
                        return M4kFileType.Clipboard;
                    }
                    else if (line.Contains("--Obsaro M4000 Data XML document (external reference)--"))
                    {
                        return M4kFileType.ExternalReference;
                    }
                    else if (line.Contains("--Obsaro M4000 Data XML document (leakage reactance)--"))
                    {
                        return M4kFileType.LeakageReactance;
                    }
                }
            }

            return M4kFileType.Undefined;
        }


        /// <summary>
        /// True only when an autosave of this file exists, its last write time is later than the
        /// file's, and the user picks it in the recovery dialog. Example: file written at 10:00 and
        /// autosave at 10:05 brings up the dialog; an autosave from 09:55 is ignored and the
        /// original opens.
        /// </summary>
        private bool UseAutoSavedFile(string sUserSelectedFileFullPath, ref string sAutoSavedFileFullPath)
        {
            // Look for the Autosaved version of the user selected file
            // If it exists:
            // - if it is newer than the user selected file
            // - then open the autosaved file if the user so chooses
            // - otherwise open the user selected file.

            DateTime oAutoSavedFileWriteTime;
            oAutoSavedFileWriteTime = default(DateTime);

            bool bUseAutoSavedFile = false;

            sAutoSavedFileFullPath = string.Empty;
            if (this.AutosavedFileExists(sUserSelectedFileFullPath, ref sAutoSavedFileFullPath, ref oAutoSavedFileWriteTime) == true)
            {
                DateTime oOpenFileWriteTime = Directory.GetLastWriteTime(sUserSelectedFileFullPath);

                if (oAutoSavedFileWriteTime > oOpenFileWriteTime)
                {
                    FileRecoveryDialog oRecoveryDialog = new FileRecoveryDialog(oAutoSavedFileWriteTime, oOpenFileWriteTime);
                    oRecoveryDialog.ShowDialog();
                    if (oRecoveryDialog.RecoveryFileSelected == false)
                    {
                        sAutoSavedFileFullPath = String.Empty;
                    }
                    else
                    {
                        bUseAutoSavedFile = true;
                    }
                    oRecoveryDialog.Close();
                    oRecoveryDialog.Dispose();

                }
            }

            return bUseAutoSavedFile;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Writes the shared model to disk. New files and files whose extension is not SFRA6 go
        /// through Save As, legacy names switched to SFRA6 first; SFRA6 files with XML_Version
        /// below 600 save in place. For both of those cases the user is asked about backing up the
        /// originals, and Cancel or a failed backup aborts. Any abort puts CurrentOpenFile back; a
        /// successful write cleans autosaves and updates path, title, MRU and dirty flag.
        /// </summary>
        private bool BasicSaveModel(bool bSaveAs) // This only writes to file, it does not do DTAWeb.
        {
            string sLastCurrentOpenFile = CurrentOpenFile;

            bool bBackupAnyways = false;
            bool bIsLegacyFile = false;

            if (CurrentOpenFile.Length == 0)
            {
                bSaveAs = true;
            }
            else if (Path.GetExtension(CurrentOpenFile).ToLower().Equals(DataModel.SFRA6FileExtension) == false)
            {
                bIsLegacyFile = true;

                // Example: C:\D\T1.sfra is suggested as C:\D\T1.sfrx in the Save As dialog.
                CurrentOpenFile = Path.ChangeExtension(CurrentOpenFile, DataModel.SFRA6FileExtension);
                bSaveAs = true;
            }
            else if (s_oModel.XML_Version < 600)
            {
                bBackupAnyways = true;
            }

            if (bSaveAs == true)
            {
                string sTargetFolder = GetTargetFolder();
                // A named file keeps its name in the dialog; a new plan gets one from
                // ConstructName, and an empty result (fields missing, message already shown)
                // aborts.
                string sFileName = (CurrentOpenFile.Length > 0) ? Path.GetFileName(CurrentOpenFile) : ConstructName(sTargetFolder);
                if (sFileName.Length == 0)
                {
                    return false;
                }

                // An empty result means the dialog was cancelled, so the earlier path is put back.
                CurrentOpenFile = GetSaveAsFullPath(sTargetFolder, sFileName);
                
                if (CurrentOpenFile.Length == 0)
                {
                    CurrentOpenFile = sLastCurrentOpenFile;
                    return false;
                }
            }

            bool bDoBackup = false;
            string sBackupFileSuffix = string.Empty;
            if (bIsLegacyFile || bBackupAnyways) // Restricted (Legacy) files, or older file versions.
            {
                int iMajorVersion = 0, iMinorVersion = 0, iBuildVersion = 0, iRevision = 0;

                if (s_oModel.ModifiedByVersion != null && s_oModel.ModifiedByVersion.Length > 0)
                {                    
                    VersionStringHelpers.VersionParser(s_oModel.ModifiedByVersion, ref iMajorVersion, ref iMinorVersion, ref iBuildVersion, ref iRevision);
                    string sVersion = string.Format("{0}.{1}", iMajorVersion, iMinorVersion);
                    sBackupFileSuffix = string.Format("_v{0}~", sVersion);
				}
                else
                {
                    sBackupFileSuffix = "~";
                }

                // The same variables are refilled with the running application's version for the
                // question text.
                VersionStringHelpers.VersionParser(AttributesHelper.VersionString, ref iMajorVersion, ref iMinorVersion, ref iBuildVersion, ref iRevision);
                string sNewVersion = string.Format("{0}.{1}", iMajorVersion, iMinorVersion);
                string sQuestion = string.Format ("{0}\n\n{1}", LocalizedStrings.SR.SFRA_YourFileHasBeenConverted (sNewVersion), LocalizedStrings.SR.SFRA_DoYouWantToBackupOriginalFile);
                // No saves without a backup; Cancel and a failed backup both put the path back and
                // abort.
                switch (ConfirmBackupDialog.Show(base.MainForm, sQuestion))
                {
                    case DialogResult.No:
                        break;

                    case DialogResult.Cancel:
                        CurrentOpenFile = sLastCurrentOpenFile;
                        return false;

                    case DialogResult.Yes:
                        if (BackupSFRAFiles(sBackupFileSuffix, sLastCurrentOpenFile) == false)
                        {
                            CurrentOpenFile = sLastCurrentOpenFile;
                            return false;
                        }
                        bDoBackup = true;
                        break;
                }
            }

            // SerializeDataModel shows its own error message on failure.
            bool bSaved = SerializeDataModel(s_oModel, CurrentOpenFile);
            if (bSaved == false)
            {
                CurrentOpenFile = sLastCurrentOpenFile;
                return false;
            }

            // The originals are deleted only when backups were made and the save went to another
            // path, e.g. T1.sfra saved as T1.sfrx.
            if (bDoBackup && CurrentOpenFile.Equals(sLastCurrentOpenFile, StringComparison.InvariantCultureIgnoreCase) == false)
            {
                DeleteOriginalLegacyFiles();
            }

            // Autosaves of both the earlier and the new name are removed, since either could be
            // the autosave root.
            CleanupAutosaveFolder(sLastCurrentOpenFile);
            CleanupAutosaveFolder(CurrentOpenFile);
            s_oModel.FilePath = CurrentOpenFile;
            DtaMainForm.AdjustMainFormTitle(CurrentOpenFile);
            DtaFileDescriptor oDescriptor = new DtaFileDescriptor();
            oDescriptor.FullPath = CurrentOpenFile;
            oDescriptor.UpdateFromModel(s_oModel);
            ((DtaMainForm)(base.MainForm)).UpdateMRU(oDescriptor);
            base.ModelNeedsSave = false;

            // Only a Save As can add a file to the folder, so only then is the file list
            // refreshed.
            if (bSaveAs == true)
            {
                DtaMainForm.RefreshFileList();
            }

            return bSaved;
        }

        /// <summary>
        /// Maps the legacy DTA extension to "5" and the clipboard extension to "M4k"; any other
        /// extension, including a different case, gives false and an empty version.
        /// </summary>
        private bool IsLegacyFile(string sFileExtension, out string sLegacyVersion)
        {
            bool bResult = false;
            sLegacyVersion = string.Empty;

            if (sFileExtension == DataModel.DtaLegacyExtension)
            {
                bResult = true;
				sLegacyVersion = "5";
            }
            else if (sFileExtension == DataModel.ClipboardExtension)
            {
                bResult = true;
                sLegacyVersion = "M4k";
            }

            return bResult;
        }

        /// <summary>
        /// Always builds a fresh name from the clone's nameplate and asks with a Save As dialog;
        /// unlike BasicSaveModel it leaves CurrentOpenFile, the MRU and the dirty flag alone, and
        /// refreshes the list after a successful write.
        /// </summary>
        private bool BasicSaveClone()
        {
            string sTargetFolder = GetTargetFolder();

            string sFileName = ConstructName(sTargetFolder);
            if (sFileName.Length == 0)
            {
                return false;
            }

            string sCloneTargetFullPath = GetSaveAsFullPath(sTargetFolder, sFileName);
            if (sCloneTargetFullPath.Length == 0)
            {
                return false;
            }

            bool bSaved = SerializeDataModel(s_oModel, sCloneTargetFullPath);
            if (bSaved == true)
            {
                DtaMainForm.RefreshFileList();
            }

            return bSaved;
        }

        /// <summary>
        /// Repeats the save dialog until there is an answer: empty on a cancelled dialog or Cancel
        /// in the replace prompt, the path after deleting the existing file on Yes, and another
        /// dialog round on No. The filter follows the type of the shared Model.
        /// </summary>
        private string GetSaveAsFullPath(string sTargetFolder, string sFilename)
        {
            string sTargetFullPath = string.Empty;

            while (true)
            {
                using (SaveFileDialog oDialog = new SaveFileDialog())
                {

                    if (Model is SFRADataModel)
                    {
                        oDialog.Filter = LocalizedStrings.SR.GeneralMsg_SFRAFilesFilter;
                        oDialog.DefaultExt = DataModel.SFRA6FileExtension;
                    }
                    else
                    {
                        oDialog.Filter = LocalizedStrings.SR.GeneralMsg_DtaFilesFilter;
                        oDialog.DefaultExt = DataModel.DtaFileExtension;
                    }

                    oDialog.SupportMultiDottedExtensions = false;
                    oDialog.ValidateNames = true;
                    oDialog.AddExtension = true;
                    oDialog.FileName = sFilename;
                    oDialog.InitialDirectory = sTargetFolder;
                    oDialog.RestoreDirectory = false;
                    // The dialog's own overwrite prompt is off because the replace question is
                    // asked below.
                    oDialog.OverwritePrompt = false;

                    if (oDialog.ShowDialog() != DialogResult.OK)
                    {
                        return string.Empty; // User changed their mind...
                    }

                    sTargetFullPath = oDialog.FileName;
                }

                if (File.Exists(sTargetFullPath))
                {
                    string sMsg = LocalizedStrings.SR.GeneralMsg_FileExistsReplace(sTargetFullPath);
                    DialogResult Result = MessageBox.Show(base.MainForm, sMsg, CysaRo.LocalizedStrings.SR.SaveAs, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (Result == DialogResult.Cancel) // Cancel Save As...
                    {
                        break;
                    }
                    if (Result == DialogResult.Yes) // User says, Overwrite file.
                    {
                        File.Delete(sTargetFullPath);
                        return sTargetFullPath;
                    }

                    continue; // User says, chose new filename...
                }

                return sTargetFullPath;
            }

            return string.Empty;
        }

        /// <summary>
        /// Writes the model and reports success only when Serialize returned true and the file
        /// exists afterwards; otherwise it logs and shows a try-another-folder message. SFRA models
        /// are forced to the SFRA6 extension, e.g. "T1.dtax" is written as "T1.sfrx"; the caller's
        /// path variable is not changed.
        /// </summary>
        private bool SerializeDataModel(DataModel oModel, string sFullPath)
        {
            // if it is an SFRA model and the filename doesn't have the right extension, give it the right one.
            if (oModel is SFRADataModel && string.Compare(Path.GetExtension(sFullPath), DataModel.SFRA6FileExtension, StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                sFullPath = Path.ChangeExtension(sFullPath, DataModel.SFRA6FileExtension);
            }

            bool bResult = oModel.Serialize(sFullPath);
            bool bFileExists = File.Exists(sFullPath);

            if (bResult == true && bFileExists == true)
            {
                m_oLog.Debug(string.Format("File saved, {0}", sFullPath));
                // For transformers the LR record counts of every session are logged; each
                // session's apparatus is cast to Transformer.
                if (oModel.CurrentSessionApparatus is Transformer)
                {
                    foreach (DtaSession oSession in oModel.DtaSession)
                    {
                        Transformer oTranformer = (Transformer)(oSession.Apparatus);
                        m_oLog.Debug(string.Format("LR record counts, session:{0}. PerPhaseHi:{1}, PerPhaseLo:{2}, SinglePhase:{3}, 3PhaseEquiv:{4}", oSession.SessionCreatedDate_UTC, oTranformer.LRPerPhaseHi.Count, oTranformer.LRPerPhaseLo.Count, oTranformer.LRSinglePhase.Count, oTranformer.LR3PhaseEquiv.Count));
                    }
                }
                return true;            
            }

            m_oLog.Debug(string.Format("Save failed for file, {0}.  Serialize rc = {1}  File.Exists = {2}", sFullPath, bResult, bFileExists));
            MessageBox.Show(LocalizedStrings.SR.Dispatcher_SaveFailedTryAnotherFolder(sFullPath), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Asks where to store a merge result, starting in the browser's current folder with a name
        /// built from the shared model, and writes it. No in the replace prompt reopens the dialog;
        /// Cancel in either returns false. The chosen path becomes CurrentOpenFile, the model's
        /// path and the title before the write; on success the MRU is updated and the dirty flag
        /// cleared.
        /// </summary>
        private bool BasicSaveAsMerge(DataModel oMergedModel)
        {
            //Ask for (new) file to save to...
            string sTargetFolder = DtaMainForm.CurrentFolder;
            bool bSaveAs = true;
            // With bSaveAs true CheckFolderExists skips its missing-folder prompt and returns
            // true.
            if (CheckFolderExists(bSaveAs, sTargetFolder) == false)
            {
                return false;
            }

            // ConstructName reads the static Model, which callers set to the merged model
            // beforehand.
            string sFileName = ConstructName(sTargetFolder);
            if (string.IsNullOrWhiteSpace(sFileName))
            {
                return false;
            }

            bool bShowDialog = true;
            do
            {
                using (SaveFileDialog oDialog = new SaveFileDialog())
                {
                    oDialog.Filter = LocalizedStrings.SR.GeneralMsg_SFRAFilesFilter;
                    oDialog.DefaultExt = DataModel.SFRA6FileExtension;
                    oDialog.SupportMultiDottedExtensions = false;
                    oDialog.ValidateNames = true;
                    oDialog.AddExtension = true;
                    oDialog.FileName = sFileName;
                    oDialog.InitialDirectory = sTargetFolder;
                    oDialog.RestoreDirectory = false;
                    oDialog.OverwritePrompt = false;

                    if (oDialog.ShowDialog() != DialogResult.OK)
                    {
                        return false; // User changed their mind...
                    }

                    if (File.Exists(oDialog.FileName))
                    {
                        string sMessage = LocalizedStrings.SR.GeneralMsg_FileExistsReplace(oDialog.FileName);
                        DialogResult eResult = MessageBox.Show(base.MainForm, sMessage, CysaRo.LocalizedStrings.SR.SaveAs, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (eResult == DialogResult.Cancel) // Cancel Save As...
                        {
                            return false;
                        }
                        if (eResult == DialogResult.No) // User says, chose new filename...
                        {
                            // continue inside a do-while jumps to the condition, which is still
                            // true, so the dialog opens again.
                            continue;
                        }

                        File.Delete(oDialog.FileName);
                    }

                    sFileName = oDialog.FileName;
                    bShowDialog = false;
                }
            }
            while (bShowDialog == true);

            // Set before the write, so a failed write leaves the new path and title in place and
            // returns false.
            oMergedModel.FilePath = CurrentOpenFile = sFileName;
            DtaMainForm.AdjustMainFormTitle(sFileName);

            //Write file to disk...
            if (SerializeDataModel(oMergedModel, sFileName) == false)
            {
                return false;
            }
            DtaFileDescriptor oDescriptor = new DtaFileDescriptor();
            oDescriptor.FullPath = sFileName;
            oDescriptor.UpdateFromModel(oMergedModel);
            ((DtaMainForm)(base.MainForm)).UpdateMRU(oDescriptor);
            base.ModelNeedsSave = false;

            return true;
        }

        /// <summary>
        /// Copies the file over any existing copy at the target; errors are shown with the target
        /// path and give false.
        /// </summary>
        private bool BasicCreateBackup(string sOldFullPath, string sNewFullPath)
        {
            try
            {
                File.Copy(sOldFullPath, sNewFullPath, true);
                return true;
            }
            catch (Exception oException)
            {
                MessageBox.Show(base.MainForm, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.Dispatcher_BackupFailed(sNewFullPath, oException.Message), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        /// <summary>
        /// Copies each file the model was converted from to its name plus the suffix, using the
        /// given path when the list is empty. Example: A.sfra and B.sfra with "_v5.0~" give
        /// A.sfra_v5.0~ and B.sfra_v5.0~. On the first copy error it shows a message, copies the
        /// backups already made back over their originals and returns false.
        /// </summary>
        private bool BackupSFRAFiles(string sBackupFileSuffix, string sBackupFileFullPath)
        {
            // s_oModel must be an SFRADataModel here, or the cast throws.
            List<string> cOldFilePaths = ((SFRADataModel)s_oModel).LoadedFileNamesForConversion();
            if (cOldFilePaths.Count == 0)
            {
                cOldFilePaths.Add(sBackupFileFullPath);
            }

            int iCntr = 0;
            bool bSuccess = true;
            string sNewFullPath = string.Empty;
            string sErrorMsg = string.Empty;
            for (iCntr = 0; iCntr < cOldFilePaths.Count; iCntr++)
            {
                sNewFullPath = string.Format("{0}{1}", cOldFilePaths[iCntr], sBackupFileSuffix);

                try
                {
                    File.Copy(cOldFilePaths[iCntr], sNewFullPath, true);
                }
                catch (Exception oException)
                {
                    bSuccess = false;
                    sErrorMsg = oException.Message;
                    break;
                }
            }

            if (bSuccess == false)
            {
                MessageBox.Show(base.MainForm, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.Dispatcher_BackupFailed(sNewFullPath, sErrorMsg), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Undo the backups already made...
                for (int iUndoCntr = 0; iUndoCntr < iCntr; iUndoCntr++)
                {
                    sNewFullPath = string.Format("{0}{1}", cOldFilePaths[iUndoCntr], sBackupFileSuffix);
                    try
                    {
                        File.Copy(sNewFullPath, cOldFilePaths[iUndoCntr], true);
                    }
                    catch (Exception)
                    {
                    }
                }

                return false;
            }

            ((SFRADataModel)s_oModel).LoadedFileNamesForConversion();

            return true;
        }

        /// <summary>
        /// Deletes every file the model was converted from and ignores failures; BasicSaveModel
        /// calls it only after backups were made and the save went to another path.
        /// </summary>
        private void DeleteOriginalLegacyFiles()
        {
            List<string> cOldFilePaths = ((SFRADataModel)s_oModel).LoadedFileNamesForConversion();
            foreach (string sOldFilePath in cOldFilePaths)
            {
                try
                {
                    File.Delete(sOldFilePath);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Deletes autosaves named "AutoSave_&lt;name&gt;_&lt;time&gt;.sfrx" (not those of "&lt;name&gt;_AT"),
        /// except the file given as the second argument, which may be the autosave just written.
        /// Returns the number deleted. Errors are swallowed so cleanup never blocks a save.
        /// </summary>
        private int CleanupAutosaveFolder(string sCurrentDTAXFilePath, string sDontDeleteThisFullFilePath = "") // I added this because this method is also called before the auto save is complete
        {

            // Returns 0 without touching the disk when autosave is off, the path is empty, the
            // folder is missing, or the path has no file name. Example: "C:\D\T1.sfrx" searches
            // the autosave folder for AutoSave_T1_????-??-??_??????_??? plus the SFRA6 extension.
            if (Dta.SessionPreferences.AutoSaveTest == false || sCurrentDTAXFilePath.Length == 0)
            {
                return 0;
            }

            string sFolder = Dta.SessionPreferences.AutoSaveFolder;
            int iCount = 0;

            try
            {
                if (Directory.Exists(sFolder) == false) // Bail if auto save folder does not exist.
                {
                    return 0;
                }

                string sAutoSavefilenameRoot = CreateAutosaveFilenameRoot(sCurrentDTAXFilePath);
                if (sAutoSavefilenameRoot.Length == 0)
                {
                    return 0;
                }

                IEnumerable<string> oFullFileNames = Directory.EnumerateFiles(sFolder, AutosaveSearchPattern(sAutoSavefilenameRoot));
                foreach (string sFile in oFullFileNames)
                {
                    try
                    {
                        if (sFile.Equals(sDontDeleteThisFullFilePath, StringComparison.InvariantCultureIgnoreCase) == false) // don't delete the file you just autosaved, duh.
                        {
                            File.Delete(sFile);
                            iCount++;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            return iCount;
        }

        /// <summary>
        /// Writes a time-stamped copy of the shared model into the autosave folder, named after the
        /// open file or, for an unsaved plan, after the filename basis plus apparatus suffix, then
        /// removes older autosaves of the open file (none when the plan is unsaved). A failed write
        /// offers a retry dialog whose path the user may edit; any answer other than Retry gives
        /// false.
        /// </summary>
        private bool AutoSaveModel()
        {
            //Is the auto save directory available?
            string sAutoSaveFolderpath = this.GetAutoSaveFolderPath();
            // Null means the user cancelled the missing-folder prompt.
            if (sAutoSaveFolderpath == null)
            {
                return false;
            }

            //Do we have a filename basis for the test?
            string sTestFilename = CurrentOpenFile;
            // Example: an unsaved plan with serial "123" on a two-winding transformer and basis
            // SerialNum gives "123_X2", so the autosave root is "AutoSave_123_X2".
            if (sTestFilename.Length == 0)
            {
                //This is a new test, not yet saved so construct default filename.
                if (BuildFilename(ref sTestFilename, true) == true)
                {
                    //Adding extension for "virtual" saving sake only...
                    sTestFilename += GetApparatusExtension();
                }
                else
                {
                    return false;
                }
            }

            string Prefix = CreateAutosaveFilenameRoot(sTestFilename);
            if (Prefix.Length == 0)
            {
                return false;
            }

            // The timestamp format yyyy-MM-dd_HHmmss_fff sorts by name in time order.
            // AutosavedFileExists relies on that to pick the newest file.
            // The file's name is kept as it is (not cleaned of periods), so T1.5 and T15 autosave apart.
            string sAutoFileName = string.Format ("{0}_{1}{2}", Prefix, DateTime.Now.ToString ("yyyy-MM-dd_HHmmss_fff"), DataModel.SFRA6FileExtension);
            // Example: T1.sfrx saved at 14:03:07.042 gives AutoSave_T1_YYYY-MM-DD_140307_042 plus
            // the SFRA6 extension, with YYYY-MM-DD being that day.
            string sFullFilepath = Path.Combine(sAutoSaveFolderpath, sAutoFileName);

            // we shouldn't step on other auto save files, so keep re-trying until it works or the user gives up
            while (true)
            {
                // save the data model
                if (SerializeDataModel(s_oModel, sFullFilepath) == true)
                {
                    CleanupAutosaveFolder(CurrentOpenFile, sFullFilepath);
                    return true;
                }

                RetryDialog oDlg = new RetryDialog();
                oDlg.Message = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.AutoSave_SaveProblemRetry;
                oDlg.FilePath = sFullFilepath;

                if (System.Windows.Forms.DialogResult.Retry != oDlg.ShowDialog(base.MainForm))
                {
                    return false;
                }

                // The retry writes to whatever path the dialog holds now.
                sFullFilepath = oDlg.FilePath;

                // if the file still exists then we will prompt again
            }
        }

        /// <summary>
        /// Prefixes the file name without extension; an empty name gives an empty root, which
        /// callers treat as nothing to autosave or clean. Example: "C:\D\T1.5.sfrx" gives
        /// "AutoSave_T1.5".
        /// </summary>
        private string CreateAutosaveFilenameRoot(string sCurrentDTAXFilePath)
        {
            string Prefix = Path.GetFileNameWithoutExtension(sCurrentDTAXFilePath);
            if (Prefix.Length > 0)
            {
                Prefix = string.Format("AutoSave_{0}", Prefix);
            }

            return Prefix;
        }

        /// <summary>
        /// The search pattern of a root's autosaves, named as AutoSaveModel names them (its time
        /// stamp yyyy-MM-dd_HHmmss_fff), so the autosaves of "&lt;name&gt;_AT" are not among them.
        /// </summary>
        private static string AutosaveSearchPattern(string sAutoSaveFileRoot)
        {
            return sAutoSaveFileRoot + "_????-??-??_??????_???" + DataModel.SFRA6FileExtension;
        }

        /// <summary>
        /// Finds the newest autosave of a file by sorting the matching names and taking the last,
        /// returning its path and last write time. Returns false when autosave is off, the folder
        /// is missing or nothing matches; errors clear the path and return false.
        /// </summary>
        public bool AutosavedFileExists(string sFilePath, ref string sAutoSavedFileFullPath, ref DateTime oLastWriteTime)
        {
            if (Dta.SessionPreferences.AutoSaveTest == false)
            {
                return false;
            }

            string sFolder = Dta.SessionPreferences.AutoSaveFolder;

            try
            {
                if (Directory.Exists(sFolder) == false) //  Bail if Autosave Folder does not exist
                {
                    return false;
                }

                string sAutoSaveFileRoot = CreateAutosaveFilenameRoot(sFilePath);

                List<string> cFullFileNameList = new List<string>(Directory.EnumerateFiles(sFolder, AutosaveSearchPattern(sAutoSaveFileRoot)));
                int NumAutosavedFiles = cFullFileNameList.Count;

                if (NumAutosavedFiles > 0)
                {
                    cFullFileNameList.Sort();
                    sAutoSavedFileFullPath = cFullFileNameList[NumAutosavedFiles - 1];
                    oLastWriteTime = Directory.GetLastWriteTime(sAutoSavedFileFullPath);
                    return true;
                }
            }
            catch (Exception)
            {
                sAutoSavedFileFullPath = string.Empty;
            }

            return false;
        }

        /// <summary>
        /// Returns the autosave folder, asking when it is missing: Yes tries to create it (falling
        /// back to the personal default folder when that fails), No uses the default, Cancel gives
        /// null. Any non-null result after the prompt is written to preferences and the registry
        /// and raises a model change, which marks the model modified. Errors are swallowed and the
        /// path as it stood is returned.
        /// </summary>
        public string GetAutoSaveFolderPath()
        {
            string sPath = Dta.SessionPreferences.AutoSaveFolder;

            try
            {
                if (Directory.Exists(sPath) == true) //  Path already there ...
                {
                    return sPath;
                }

                string sMessage = string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.AutoSave_FolderDoesNotExist_CreateIt, sPath);
                DialogResult eResult = MessageBox.Show(base.MainForm, sMessage, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.AutoSave_WarningDialog, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                //User chooses to save in Default folder ...
                if (eResult == DialogResult.No)
                {
                    string sMsg2 = string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.AutoSave_FileWillBeSavedIn, FileHelper.DefaultPersonalAutosaveFolder);
                    MessageBox.Show(base.MainForm, sMsg2, CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.OK);
                    sPath = FileHelper.DefaultPersonalAutosaveFolder;
                }
                else if (eResult == DialogResult.Cancel)
                {
                    sPath = null; //  this is how the calling function knows to do nothing
                }

                // path doesn't exist ... create it ...
                else if (CreateAutosaveFolder(sPath) == false)
                {
                    sPath = FileHelper.DefaultPersonalAutosaveFolder;
                }

                // Save to Registry if there is a user path change ...
                if (sPath != null)
                {
                    Dta.SessionPreferences.AutoSaveFolder = sPath;
                    Dta.SessionPreferences.SaveAllRegistrySettings(true);
                    NotifyModelChanged(true);
                }
            }
            catch
            {
            }

            return sPath;
        }

        /// <summary>
        /// On failure the message names both the folder and the default folder used instead.
        /// </summary>
        private bool CreateAutosaveFolder(string sPath)
        {
            try
            {
                Directory.CreateDirectory(sPath);
                return true;
            }
            catch (Exception)
            {
                string sMessage = string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.AutoSave_CannotCreateFolder, sPath, FileHelper.DefaultPersonalAutosaveFolder);
                MessageBox.Show(base.MainForm, sMessage, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.AutoSave_WarningDialog, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Checks only when not saving as: a missing folder prompts to create it, No or Cancel
        /// warns that nothing will be saved, and creation errors are shown and logged. With bSaveAs
        /// true it returns true without checking.
        /// </summary>
        private bool CheckFolderExists(bool bSaveAs, string sTargetFolder)
        {
            bool Result = true;

            //Working folder doesn't exist, could be removable drive or something...
            if (bSaveAs == false && Directory.Exists(sTargetFolder) == false)
            {
                DialogResult Option = MessageBox.Show(string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.CheckFolder_NotThere, sTargetFolder), CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                if (Option == DialogResult.Cancel || Option == DialogResult.No)
                {
                    MessageBox.Show(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.CheckFolder_NoSave, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Result = false;
                }
                else
                {
                    try
                    {
                        Directory.CreateDirectory(sTargetFolder);
                    }
                    catch (Exception oException)
                    {
                        MessageBox.Show(string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.CheckFolder_Error, sTargetFolder), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Result = false;
                        m_oLog.Error("Creating Folder:  " + sTargetFolder + " " + oException.Message);
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Folder of the open file, or the browser's current folder for a plan not yet saved.
        /// </summary>
        private string GetTargetFolder()
        {
            string sTargetFolder = string.Empty;
            if (CurrentOpenFile.Length == 0)
            {
                sTargetFolder = DtaMainForm.CurrentFolder;
            }
            else
            {
                sTargetFolder = Path.GetDirectoryName(CurrentOpenFile);
            }

            return sTargetFolder;
        }

        /// <summary>
        /// A freshly built name for Save As or a never-saved plan, otherwise the open file's name.
        /// </summary>
        private string GetFileName(string sTargetFolder, bool bSaveAs)
        {
            string sFileName = string.Empty;
            if (bSaveAs == true)
            {
                sFileName = ConstructName(sTargetFolder);
            }
            else if (string.IsNullOrWhiteSpace(CurrentOpenFile) == true)
            {
                sFileName = ConstructName(sTargetFolder);
            }
            else
            {
                sFileName = System.IO.Path.GetFileName(CurrentOpenFile);
            }

            return sFileName;
        }

        /// <summary>
        /// Builds a suggested name from the filename basis, apparatus suffix and SFRA6 extension,
        /// adding an instance number when taken. Example: if "123_X2.sfrx" exists the next try is
        /// "123_X2(1).sfrx", then "123_X2(2).sfrx". When the fields the basis needs are missing,
        /// the validation message shows and an empty string is returned.
        /// </summary>
        private string ConstructName(string sTargetFolder)
        {
            StringBuilder oFilename = new StringBuilder();

            // save the apparatus type for checking later
            string sQualifierWithoutAppendedInt = string.Empty;
            m_sApparatusExtension = GetApparatusExtension();

            if (BuildFilename(ref sQualifierWithoutAppendedInt, false) == true)
            {
                // for the default file name, calculate a unique suffix
                // for all users, id suffix would make sense
                if (sQualifierWithoutAppendedInt.Length == 0)
                {
                    // Reached when the basis yields an empty qualifier; the counter is moved past
                    // numbers whose files exist and once more after use.
                    while (File.Exists(sTargetFolder + "\\" + m_sDefaultFileName + m_iDefaultFileNameNumber + m_sApparatusExtension + DataModel.SFRA6FileExtension))
                    {
                        m_iDefaultFileNameNumber++;
                    }

                    oFilename.Append(m_sDefaultFileName).Append("_");
                    oFilename.Append(m_iDefaultFileNameNumber).Append("_");
                    oFilename.Append(m_sApparatusExtension).Append(DataModel.DtaFileExtension); 
                    m_iDefaultFileNameNumber++;
                    return oFilename.ToString();
                }

                // add
                oFilename.Append(sQualifierWithoutAppendedInt);
                oFilename.Append(m_sApparatusExtension);
                oFilename.Append(DataModel.SFRA6FileExtension);

                // if the file exists
                int iInstanceCounter = 1;
                string sTempFilename = oFilename.ToString();
                // Matches a single-digit instance marker such as "(1)" anywhere in the name.
                Regex rgx = new Regex(@"\(\d\)");
                bool bModified = false;
                while (File.Exists(sTargetFolder + "\\" + sTempFilename))
                {
                    bModified = true;

                    // if the "(\d)" part of the filename already exists
                    // note: at the moment (3/25/2013), this case is only hit for legacy file names
                    // note: the below code is mostly a duplicate of the below block
                    // therefore, if the app is ever changed to provide an default filename incrementer for a sfra6 file, this block should be removed and the separate blocks should be combined
                    if (rgx.IsMatch(sTempFilename))
                    {
                        string sOldInstanceName = BuildFilenameInstance(iInstanceCounter);
                        sTempFilename.IndexOf(sOldInstanceName);
                        iInstanceCounter++;
                        string sNewInstanceName = BuildFilenameInstance(iInstanceCounter);
                        sTempFilename = sTempFilename.Replace(sOldInstanceName, sNewInstanceName);
                    }
                    // if the "(\d)" part of the filename doesn't exist
                    else
                    {
                        // The first period belongs to the extension, because CleanedUpFilename
                        // removes periods from the name parts and the suffix has none.
                        int iIndexToInsert = sTempFilename.IndexOf(".");
                        string sInstanceName = BuildFilenameInstance(iInstanceCounter);
                        sTempFilename = sTempFilename.Insert(iIndexToInsert, sInstanceName);
                    }
                }

                // only use the temp name if it's changed, otherwise return the original
                if (bModified)
                {
                    oFilename = new StringBuilder(sTempFilename);
                }
            }

            return oFilename.ToString();
        }

        private string BuildFilenameInstance(int iInstanceNumber)
        {
            string sFileName = string.Empty;
            sFileName = "(" + iInstanceNumber + ")";
            return sFileName;
        }

        /// <summary>
        /// Checks the fields the basis needs (silently or with a message) and, if present, joins
        /// the cleaned parts with "_"; sFName is left unchanged when validation fails.
        /// </summary>
        private bool BuildFilename(ref string sFName, bool bSilentValidation)
        {
            bool bResult = true;

            if (!ValidateFilenameComponents(bSilentValidation))
            {
                bResult = false;
            }
            else
            {
                StringBuilder strFName = new StringBuilder();

                // Example with serial "123", special ID "B1" and CCT "L2": SerialNum_CCTDesignation gives
                // "123_L2", SpecialID_SerialNum gives "B1_123". Each part is cleaned first.
                switch (Dta.SessionPreferences.FilenameBasis)
                {
                    case EFilenameBasis.SerialNum:
                        strFName.Append(CleanedUpFilename(Model.Nameplate.SerialNumber));
                        break;

                    case EFilenameBasis.SerialNum_CCTDesignation:
                        strFName.Append(CleanedUpFilename(Model.Nameplate.SerialNumber)).Append("_");
                        strFName.Append(CleanedUpFilename(Model.CurrentDtaSession.CCTDesignation));
                        break;

                    case EFilenameBasis.SerialNum_SpecialID:
                        strFName.Append(CleanedUpFilename(Model.Nameplate.SerialNumber)).Append("_");
                        strFName.Append(CleanedUpFilename(Model.Nameplate.SpecialId));
                        break;

                    case EFilenameBasis.SpecialID_SerialNum:
                        strFName.Append(CleanedUpFilename(Model.Nameplate.SpecialId)).Append("_");
                        strFName.Append(CleanedUpFilename(Model.Nameplate.SerialNumber));
                        break;

                    case EFilenameBasis.SpecialID:
                        strFName.Append(CleanedUpFilename(Model.Nameplate.SpecialId));
                        break;

                    case EFilenameBasis.SpecialID_CCTDesignation:
                        strFName.Append(CleanedUpFilename(Model.Nameplate.SpecialId)).Append("_");
                        strFName.Append(CleanedUpFilename(Model.CurrentDtaSession.CCTDesignation));
                        break;
                }

                sFName = strFName.ToString();
            }

            return bResult;
        }

        /// <summary>
        /// False without a message when no model is open; otherwise false when a field the basis
        /// needs is empty, with a warning unless bSilentValidation is set. The emptiness test is on
        /// the raw field, before cleaning.
        /// </summary>
        private bool ValidateFilenameComponents(bool bSilentValidation)
        {
            if (Model == null)
            {
                return false;
            }

            bool bResult = true;
            bool bSerialNumberPopulated = Model.Nameplate.SerialNumber.Length != 0;
            bool bSpecialIdPopulated = Model.Nameplate.SpecialId.Length != 0;
            bool bCCTDesignationPopulated = Model.CurrentDtaSession.CCTDesignation.Length != 0;
            switch (Dta.SessionPreferences.FilenameBasis)
            {
                case EFilenameBasis.SerialNum:
                    if (!bSerialNumberPopulated)
                    {
                        if (!bSilentValidation)
                            MessageBox.Show(string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_NeedFieldToSave, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_SerialNumber), CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bResult = false;
                    }
                    break;

                case EFilenameBasis.SerialNum_CCTDesignation:
                    if (!bSerialNumberPopulated || !bCCTDesignationPopulated)
                    {
                        if (!bSilentValidation)
                            MessageBox.Show(string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_NeedBothFieldsToSave, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_SerialNumber, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_CCTDesignation), CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bResult = false;
                    }
                    break;

                case EFilenameBasis.SerialNum_SpecialID:
                case EFilenameBasis.SpecialID_SerialNum:
                    if (!bSerialNumberPopulated || !bSpecialIdPopulated)
                    {
                        if (!bSilentValidation)
                            MessageBox.Show(string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_NeedBothFieldsToSave, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_SerialNumber, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_SpecialId), CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bResult = false;
                    }
                    break;

                case EFilenameBasis.SpecialID:
                    if (!bSpecialIdPopulated)
                    {
                        if (!bSilentValidation)
                            MessageBox.Show(string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_NeedFieldToSave, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_SpecialId), CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bResult = false;
                    }
                    break;

                case EFilenameBasis.SpecialID_CCTDesignation:
                    if (!bSpecialIdPopulated || !bCCTDesignationPopulated)
                    {
                        if (!bSilentValidation)
                            MessageBox.Show(string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_NeedBothFieldsToSave, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_SpecialId, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_CCTDesignation), CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bResult = false;
                    }
                    break;
            }

            return bResult;
        }

        /// <summary>
        /// Removes periods and colons, turns spaces, slashes, tabs and other reserved characters
        /// into dashes, then turns any remaining invalid path character into a dash too. Example:
        /// "A.1 B/C" becomes "A1-B-C".
        /// </summary>
        private string CleanedUpFilename(string sRaw)
        {
            sRaw = sRaw.Replace(@".", ""); // replace decimals and periods with empty string
            sRaw = sRaw.Replace(@":", ""); // replace colons with empty string
            sRaw = sRaw.Replace(' ', '-'); // replace spaces with dash           
            sRaw = sRaw.Replace('/', '-'); // replace single slash with dash
            sRaw = sRaw.Replace('\\', '-'); // replace backslashes with dash
            sRaw = sRaw.Replace('\t', '-'); // replace tabs with dash
            sRaw = sRaw.Replace('*', '-'); // replace stars with dash
            sRaw = sRaw.Replace('?', '-'); // replace question marks with dash
            sRaw = sRaw.Replace('"', '-'); // replace quotation marks with dash
            sRaw = sRaw.Replace('<', '-'); // replace less-than with dash
            sRaw = sRaw.Replace('>', '-'); // replace greater-than with dash
            sRaw = sRaw.Replace('|', '-'); // replace pipe with dash

            int iLastInvalidPathentChar;
            // Each pass replaces every occurrence of the last invalid character found, so the loop
            // ends once none remain.
            while ((iLastInvalidPathentChar = sRaw.LastIndexOfAny(Path.GetInvalidPathChars())) >= 0)
            {
                sRaw = sRaw.Replace(sRaw[iLastInvalidPathentChar], '-');
            }

            return sRaw;
        }

        /// <summary>
        /// Gives "_" plus a two-letter apparatus code, e.g. "_X2" for a two-winding transformer;
        /// apparatus types without a case give just "_". Needs an open model.
        /// </summary>
        private string GetApparatusExtension()
        {
            StringBuilder oApparatusExtension = new StringBuilder("_");
            switch (s_oModel.ApparatusType)
            {
                case EApparatus.Bushing:
                    oApparatusExtension.Append("BL"); //"Bushing";
                    break;
                case EApparatus.AirMagneticBreaker:
                    oApparatusExtension.Append("BA"); //"Bushing";
                    break;
                case EApparatus.Autotransformer:
                    oApparatusExtension.Append("XA");  //"Autotransformer";
                    break;
                case EApparatus.AutotransformerWithoutTertiary:
                    oApparatusExtension.Append("AT"); //"Transformer";
                    break;

                case EApparatus.Capacitor:
                    oApparatusExtension.Append("CP");  //"Capacitor";
                    break;

                case EApparatus.CurrentTransformer:
                    oApparatusExtension.Append("CC"); //"Transformer";
                    break;

                case EApparatus.CouplingCapacitorPotentialDevice:
                    oApparatusExtension.Append("CT"); //"Transformer";
                    break;

                case EApparatus.SF6DeadTankBreaker:
                    oApparatusExtension.Append("BX"); //"BreakerXFMR";
                    break;

                case EApparatus.Miscellaneous:
                    oApparatusExtension.Append("MS"); //"Miscellaneous";
                    break;

                case EApparatus.OilCircuitBreaker:
                    oApparatusExtension.Append("BO"); //BreakerOilFilled";
                    break;

                case EApparatus.PotentialTransformer:
                    oApparatusExtension.Append("PT");  //"Transformer";
                    break;

                case EApparatus.CablesAndPotHeads:
                    oApparatusExtension.Append("RT");  //"Resistor";
                    break;

                case EApparatus.Reactor:
                    oApparatusExtension.Append("RC");  //"Reactor";
                    break;

                case EApparatus.RotatingMachinery:
                    oApparatusExtension.Append("RM");  //"Reactor";
                    break;

                case EApparatus.LiveTankBreaker:
                    oApparatusExtension.Append("BS");  //"Breaker";
                    break;

                case EApparatus.SpareBushing:
                    oApparatusExtension.Append("SB");  //"Surge_Arrester";
                    break;

                case EApparatus.SurgeArrester:
                    oApparatusExtension.Append("SA");  //"Surge_Arrester";
                    break;

                case EApparatus.ThreeWindingTransformer:
                    oApparatusExtension.Append("X3");  //"3W_Transformer";
                    break;

                case EApparatus.TwoWindingTransformer: 
                    oApparatusExtension.Append("X2");  //"Transformer";
                    break;

                case EApparatus.VacuumBreaker:
                    oApparatusExtension.Append("BV"); //BreakerVacuum";
                    break;

                case EApparatus.VoltageRegulator:
                    oApparatusExtension.Append("VR");  //"Transformer";
                    break;

                case EApparatus.CapacitorBank:
                    oApparatusExtension.Append("CB");  //"Transformer";
                    break;
                case EApparatus.DryTypeTransformer:
                    oApparatusExtension.Append("XD"); //"Transformer";
                    break;
            }

            return oApparatusExtension.ToString();
        }

        private DtaMainForm GetTargetForm(bool bIsReplace)
        {
            return null;
        }

        /// <summary>
        /// When another main form already has this file, brings it to the front and returns true so
        /// the caller can stop.
        /// </summary>
        private bool CheckReuseAlreadyOpen(IFileDescriptor oFile)
        {
            DtaMainForm oForm = Dta.SingletonInstance.FindExistingDtaMainForm(oFile);
            if (oForm != null)
            {
                oForm.BringToFront();
                return true; // use the other window to load the file, bail
            }

            return false;
        }

        /// <summary>
        /// Asks Yes/No/Cancel only when a model is open with unsaved changes, and returns No
        /// otherwise, which callers treat as nothing to save; Yes does not save, the caller must.
        /// </summary>
        public DialogResult CheckSave()
        {
            if (s_oModel != null && base.ModelNeedsSave)
            {
                return MessageBox.Show(base.MainForm, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_ConfirmNewPlanSaveMsg,  Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.GeneralMsg_SaveTestPlanTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }

            return DialogResult.No;
        }

        /// <summary>
        /// Does nothing when the web service tab is not a WebServiceFileBrowser; otherwise reloads
        /// it without the cached descriptors.
        /// </summary>
        private void RefreshDTAWebFileBrowser()
        {
            WebServiceFileBrowser oBrowser = base.MainForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Files, EFilePanelTab.WebService) as WebServiceFileBrowser;
            if (oBrowser != null)
            {
                oBrowser.RefreshList(WebServicesHelper.FileDescriptorCache.DontUseCache);
            }
        }

        /// <summary>
        /// Downloads every descriptor and keeps the first model that loaded; null when none did.
        /// </summary>
        private DataModel BasicOpenWebDbFiles(IFileDescriptor[] aoFileDescriptor)
        {
            List<DataModel> models = BasicDeserializeDtaWebFiles(aoFileDescriptor);
            if (models.Count >= 1)
            {
                return models[0];
            }

            return null;
        }

        /// <summary>
        /// When the web helper is not connected, warns, switches to the web tab and returns an
        /// empty list. Otherwise downloads in order, skipping null results and stopping at the
        /// first exception with the models loaded so far.
        /// </summary>
        public List<DataModel> BasicDeserializeDtaWebFiles(IFileDescriptor[] aoFileDescriptor)
        {
            List<DataModel> oModels = new List<DataModel>();

            if (m_oDtaWebHelper.IsConnected == false)
            {
                MessageBox.Show(base.MainForm, CysaRo.LocalizedStrings.SR.DtaWeb_NotConnected, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                base.MainForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Files, EFilePanelTab.WebService, true);
                return oModels;
            }

            for (int iIndex = 0; iIndex < aoFileDescriptor.Length; iIndex++)
            {
                try
                {
                    DataModel oModel = OpenDtaWebFile(aoFileDescriptor[iIndex]);
                    if (oModel != null)
                    {
                        oModels.Add(oModel);
                    }
                }
                catch (Exception oException)
                {
                    MessageBox.Show(base.MainForm, CysaRo.LocalizedStrings.SR.DtaWeb_DownloadError(aoFileDescriptor[iIndex].FullPath), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    base.MainForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Files, EFilePanelTab.WebService, true);
                    System.Console.WriteLine("DtaDispatcher.BasicOpenWebDbFiles\n" + oException.Message);
                    Cursor.Current = Cursors.Default;
                    break;
                }
            }

            return oModels;
        }

        /// <summary>
        /// Downloads a test by database and test ID and builds a model by the descriptor's version:
        /// SFRA5 downloads may hold several tests, each parsed as a legacy record and all converted
        /// with the descriptor's apparatus type; SFRA6 uses only the first download. Other versions
        /// give null. Errors show a download message and select the web tab.
        /// </summary>
        public DataModel OpenDtaWebFile(IFileDescriptor oFileDescriptor)
        {
            // Load the model
            DataModel oDataModel = null;
            DtaDTAWebFileDescriptor oDtaDescriptor = (DtaDTAWebFileDescriptor)oFileDescriptor;

            Application.UseWaitCursor = true;
            try
            {
                Obsaro.ObsaroTestAssistant.IO.TestDownload[] aoTestDownload = m_oDtaWebHelper.DownloadXml(oDtaDescriptor.DatabaseID, oDtaDescriptor.TestID);

                XmlDeclaration oDeclaration = null;
                m_oLog.Debug(string.Format("OpenDtaWebFile: DtaWebFileVerions:{0} ApparatusType:{1} SerialNumber:{2} SpecialID:{3} CCT:{4}", oDtaDescriptor.DtaWebFileVersion, oDtaDescriptor.ApparatusType, oDtaDescriptor.SerialNumber, oDtaDescriptor.SpecialID, oDtaDescriptor.CCT));
                switch (oDtaDescriptor.DtaWebFileVersion)
                {
                    case EFileVersion.SFRA5:
                        List<SfraData> cRecords = new List<SfraData>();
                        foreach (Obsaro.ObsaroTestAssistant.IO.TestDownload oTest in aoTestDownload)
                        {
                            XmlDocument oDocument = new XmlDocument();
                            // ImportNode is needed because the downloaded element belongs to
                            // another XmlDocument, and the UTF-8 declaration makes InnerXml a
                            // complete document string.
                            oDeclaration = oDocument.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.HeaderName, null);
                            oDocument.AppendChild(oDeclaration);
                            oDocument.AppendChild(oDocument.ImportNode(oTest.TestXML, true));
                            SfraData oRecord = SfraData.DeserializeFromString(oDocument.InnerXml, oTest.FileName);
                            if (oRecord != null)
                            {
                                cRecords.Add(oRecord);
                            }
                        }

                        if (cRecords.Count > 0)
                        {
                            oDataModel =
                                SFRADataModel.ConvertSFRAObjectFactory(cRecords, oDtaDescriptor.ApparatusType, false, (int)TestPlanType.SFRA);
                        }
                        break;

                    case EFileVersion.SFRA6:
                        if (aoTestDownload.Length > 0)
                        {
                            XmlDocument oDocument = new XmlDocument();
                            oDeclaration = oDocument.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.HeaderName, null);
                            oDocument.AppendChild(oDeclaration);
                            oDocument.AppendChild(oDocument.ImportNode(aoTestDownload[0].TestXML, true));
                            oDataModel = SFRADataModel.DeserializeFromString(oDocument.InnerXml);
                        }
                        break;
                }
            }
            catch (Exception oException)
            {
                MessageBox.Show(base.MainForm, CysaRo.LocalizedStrings.SR.DtaWeb_DownloadError(oFileDescriptor.FullPath), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                base.MainForm.FindInnerTabPanelBySelectors(ECysaRoMainTabs.Files, EFilePanelTab.WebService, true);
                System.Console.WriteLine("DtaDispatcher.OpenDtaWebFile\n" + oException.Message);
                Cursor.Current = Cursors.Default;
            }

            Application.UseWaitCursor = false;

            return oDataModel;
        }

        public DataModel OpenDtaWeb_DTA_File(IFileDescriptor oFileDescriptor)
        {
            // Load the model
            DataModel oDataModel = null;
            DtaDTAWebFileDescriptor oDtaDescriptor = (DtaDTAWebFileDescriptor)oFileDescriptor;

            Application.UseWaitCursor = true;
            try
            {
                string sString = m_oDtaWebHelper2.DownloadXml(oDtaDescriptor.DatabaseID, oDtaDescriptor.TestID);
                m_oLog.Debug(string.Format("OpenDtaWeb_DTA_File: DtaWebFileVerions:{0} ApparatusType:{1} SerialNumber:{2} SpecialID:{3} CCT:{4}", oDtaDescriptor.DtaWebFileVersion, oDtaDescriptor.ApparatusType, oDtaDescriptor.SerialNumber, oDtaDescriptor.SpecialID, oDtaDescriptor.CCT));
                switch (oDtaDescriptor.DtaWebFileVersion)
                {
                    case EFileVersion.DTA5:
                        oDataModel = OpenOldDtaFile(sString, false);
                        break;
                    case EFileVersion.DTA6:
                    case EFileVersion.DTA6Reserved:
                    case EFileVersion.PreProductionDTA6:
                    case EFileVersion.Future:
                        oDataModel = DataModel.DeserializeFromString(sString);

                        if (oDataModel != null)
                        {
                            if (oDtaDescriptor.DtaWebFileVersion == EFileVersion.DTA6)
                            {
                                // upload/download occurred before the two-field version notation
                                // normally, we would consider this an invalid version because a blank version is interpreted as 5.2.9.m-for-milestone
                                // in this case, we need to remove that restriction from this method, so we will bypass version checking and conversion and manually set the version fields
                                if (string.IsNullOrWhiteSpace(oDataModel.ModifiedByVersion))
                                {
                                    oDataModel.CreatedByVersion = oDataModel.ModifiedByVersion = "6.0.0.0";
                                }
                                else if (!VersionStringHelpers.IsValidVersion(oDataModel.CreatedByVersion, oDataModel.ModifiedByVersion))
                                {
                                    string sTestInfo = string.Format("{0}, {1}, {2}, {3}, {4}", oDtaDescriptor.Location, oDtaDescriptor.ApparatusType, oDtaDescriptor.SerialNumber, oDtaDescriptor.SpecialID, oDtaDescriptor.CCT);
                                    System.Windows.Forms.MessageBox.Show(sTestInfo, CysaRo.LocalizedStrings.SR.BrowserFileInvalid,
                                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    m_oLog.Debug(string.Format("Incompatible DTAWeb File:{0}  CreatedByVersion:{1} ModifiedByVersion:{2}", sTestInfo, oDataModel.CreatedByVersion, oDataModel.ModifiedByVersion));
                                    return null;
                                }
                            }

                            DtaDispatcher.PerformModelCorrections(oDataModel);
                        }

                        break;
                }
            }
            catch (Exception oException)
            {
                MessageBox.Show(base.MainForm, CysaRo.LocalizedStrings.SR.DtaWeb_DownloadError(oFileDescriptor.FullPath), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                System.Console.WriteLine("DtaDispatcher.OpenDtaWeb_DTA_File\n" + oException.Message);
                Cursor.Current = Cursors.Default;
            }

            Application.UseWaitCursor = false;

            return oDataModel;
        }

        /// <summary>
        /// Uploads an SFRA model as serialized XML under a file name. With no name it builds one
        /// from the filename basis (showing a message when fields are missing) plus the SFRA6
        /// extension; a name with another extension is switched to it, e.g. "C:\D\T1.sfra" uploads
        /// as "T1.sfrx". Each line of the service's info text becomes a localized message; an
        /// exception adds an error message and gives false.
        /// </summary>
        public bool BasicSaveToDtaWeb(DataModel oDataModel, string sFile, ref List<string> cMsg)
        {
            bool bSuccess = false;
            // cMsg starts as a new list, so nothing the caller put in it survives.
            cMsg = new List<string>();

            // Only SFRADataModel instances can be uploaded; another model type throws on this
            // cast.
            SFRADataModel oSFRADataModel = (SFRADataModel)oDataModel;

            // build a default filename, if no filename is passed in, if one was passed in, store it in the web server
            if (sFile == null || sFile.Trim().Length == 0)
            {
                // if the filename basis is not valid, the default web name can be generated from the saveAs name, after the save succeeds
                if (!BuildFilename(ref sFile, false))
                {
                    return false;
                }
                sFile += DataModel.SFRA6FileExtension;
            }
            else if (!Path.GetExtension(sFile).Equals(DataModel.SFRA6FileExtension, StringComparison.InvariantCultureIgnoreCase))
            {
                sFile = Path.ChangeExtension(sFile, DataModel.SFRA6FileExtension);
            }

            // serialize it
            string sSerializedString = SFRADataModel.SerializeToString(oSFRADataModel);

            try
            {
                WebServiceUploadInfo oInfo = m_oDtaWebHelper.UploadXml(sSerializedString, Path.GetFileName(sFile));
                bSuccess = !oInfo.HasError;
                foreach (string s in oInfo.InfoText.Split('\n'))
                {
                    cMsg.Add(CysaRo.LocalizedStrings.SR.DtaWeb_UploadDetails(s));
                }
            }
            catch (Exception oException)
            {
                cMsg.Add(CysaRo.LocalizedStrings.SR.DtaWeb_UploadError(sFile));
                string sMessage = "DTADispatcher.BasicSaveToDtaWeb\n" + oException.Message;
                System.Console.WriteLine(sMessage);
                m_oLog.Debug(sMessage);
            }

            return bSuccess;
        }

        /// <summary>
        /// Shows the database dialog when none is chosen yet, or when reuse is off and more than
        /// one database is available; otherwise returns true without a dialog. On OK the dialog's
        /// reuse choice is written back to the caller.
        /// </summary>
        private bool SelectDtaWebUploadDatabase(bool bShowRepeatOption, ref bool bReuseSameDB)
        {
            if (m_oDtaWebHelper.HasUploadDB == false ||
                (bReuseSameDB == false && m_oDtaWebHelper.UploadDbInfos.Length > 1))
            {
                WebServiceUploadDialog oDialog = new WebServiceUploadDialog(m_oDtaWebHelper, SessionPreferences, bShowRepeatOption);
                DialogResult eResult = oDialog.ShowDialog(base.MainForm);
                base.MainForm.Refresh();

                if (eResult == DialogResult.OK)
                {
                    bReuseSameDB = oDialog.IsReuseSameDB;
                }

                oDialog.Dispose();
                return (eResult == DialogResult.OK);
            }

            return true;
        }

        #endregion IOperations Methods

        #region ITestProgress methods

        protected void OperationComplete(object sender, EventArgs e)
        {
            //Do Nothing INTENTIONALLY!
            return;
        }

        /// <summary>
        /// Shows the localized status name followed by " ..." in the main form's progress area.
        /// </summary>
        protected void NotifyTestStatus(ETestStatus eStatus)
        {
            string status = string.Format("{0} ...", DtaLib.Localizer.EnumString(typeof(ETestStatus), eStatus));

            m_oMainForm.SetProgress(status);
        }

        public void StopTest(DataModel oModel)
        {
        }

        public void RunImmediate(ERunImmediate eType)
        {
        }

        /// <summary>
        /// Re-posts itself with BeginInvoke when called off the UI thread and returns at once.
        /// Setup, perform and status-text updates only change the progress text; complete, fail and
        /// warning also hide the progress panel and broadcast a model change. A value with no case
        /// skips the text but still hides the panel and broadcasts.
        /// </summary>
        public void NotifyTestProgress(DataModel oTest, TestProgressInfo oInfo)
        {
            if (m_oMainForm.InvokeRequired)
            {
                m_oMainForm.BeginInvoke((NotifyTestProgressDelegate)this.NotifyTestProgress, new object[] { oTest, oInfo });
                return;
            }

            string sTestProgress = Dta7DataModelLib.Localizer.EnumString(typeof(ETestProgress), oInfo.Progress);

            switch (oInfo.Progress)
            {
                case ETestProgress.SetupTest:
                    m_oMainForm.SetProgress(sTestProgress);
                    return;

                case ETestProgress.PerformTest:
                    m_oMainForm.SetProgress(sTestProgress);
                    return;

                case ETestProgress.StatusText:
                    m_oMainForm.SetProgress(oInfo.StatusText);
                    return;

                case ETestProgress.TestComplete:
                    m_oMainForm.SetProgress(sTestProgress);
                    break;

                case ETestProgress.TestFail:
                    m_oMainForm.SetProgress(sTestProgress);
                    break;

                case ETestProgress.TestWarning:
                    m_oMainForm.SetProgress(sTestProgress);
                    break;

            }

            m_oMainForm.HideProgressPanel();

            NotifyModelChanged(true);
        }

        /// <summary>
        /// Marks the model changed, then autosaves if enabled; returns whether an autosave was
        /// written.
        /// </summary>
        public bool TestCompleted()
        {
            NotifyModelChanged(true);
            return AutoSave();
        }

        /// <summary>
        /// False when the autosave preference is off.
        /// </summary>
        public bool AutoSave()
        {
            if (Dta.SessionPreferences.AutoSaveTest == false)
            {
                return false;
            }

            return AutoSaveModel();
        }

        /// <summary>
        /// DoEvents processes pending window messages so the refreshed panels paint before
        /// returning.
        /// </summary>
        public void NotifyTestProgress(DataModel oModel)
        {
            NotifyModelChanged(true);
            Application.DoEvents();
        }

        /// <summary>
        /// Uses the static tab selector, which exists only after a file was opened or a plan
        /// created.
        /// </summary>
        public void SelectTest(ETestNames eTarget, bool bChangeTab)
        {
            s_oTabSelector.ReplacePanel(eTarget);            
            base.MainForm.SetInnerTabEnabled(EDtaMainTabs.TestPlan, EDtaTestPlanTabs.TestDetail, true);

            s_oTabSelector.SelectTab(eTarget);

            NotifyModelResync(true); // this should alleviate apparatus panel problems with lock to and reactors locking to TD
        }

        public void SelectSession(int iSessionIndex, bool bChangeTab)
        {
            // The instrument setup and the resync below read the current session, so the index has
            // to change before them.
            s_oModel.CurrentDtaSessionIndex = iSessionIndex; // Must be done first!
            DTAInstrument.SetSessionInstrument(Model);

            NotifyModelResync(true);
        }

        public void InitializeSessionNavigator()
        {
            DtaMainForm.SessionNavigator.Update(this, s_oModel);
        }

        /// <summary>
        /// Turns a two-winding transformer cooled by open or encapsulated air into a dry-type model
        /// of the same class (SFRA or plain): the nameplate fields are copied, and each session is
        /// rebuilt with its transformer data, manual test, LR lists and overall tests. Any other
        /// apparatus or coolant returns the input model itself.
        /// </summary>
        public DataModel ConvertToDryType(DataModel oModel)
        {
            DataModel oNewModel = null;

            // Pre-Production testing for DT...            
            if (!oModel.ApparatusType.Equals(EApparatus.TwoWindingTransformer))
                return oModel;

            else
            {

                // convert
                TwoWindingNameplate oTwoWindingNameplate = ((TwoWindingNameplate)oModel.Nameplate);
                ECoolants eCoolants = oTwoWindingNameplate.Coolant;
                if (eCoolants.Equals(ECoolants.AirOpen) || eCoolants.Equals(ECoolants.AirEncapsulated))
                {
                    // create a new model by apparatus type, that will insure we get the right version
                    oNewModel = (oModel is SFRADataModel) ? new SFRADataModel(EApparatus.DryTypeTransformer) : new DataModel(EApparatus.DryTypeTransformer);

                    // nameplate
                    CopyNameplate((DryTypeNameplate)oNewModel.Nameplate, oTwoWindingNameplate);

                    // each session
                    foreach (DtaSession oOld2XSession in oModel.DtaSession)
                    {
                        // create a new session
                        DtaSession oDTSession = new DtaSession(EApparatus.DryTypeTransformer);
                        CopySession(oDTSession, oOld2XSession);

                        Transformer oTransformerOld = (Transformer)(oOld2XSession.Apparatus);
                        Transformer oTransformerNew = (Transformer)(oDTSession.Apparatus);
                        // CopyTransformer fills the new transformer from the old; the dry-type
                        // specific lists below are then copied or converted separately.
                        oTransformerOld.CopyTransformer(oTransformerNew, oModel, true);

                        DryTypeTransformer oDryTypeTransformer = (DryTypeTransformer)oDTSession.Apparatus;
                        TwoWindingTransformer o2XTransformer = (TwoWindingTransformer)oOld2XSession.Apparatus;
                        oDryTypeTransformer.ManualTest = o2XTransformer.ManualTest.Copy(oModel, true);

                        oDryTypeTransformer.LR3PhaseEquiv = DataModel.CopyApparatusList<LR3PhaseEquiv>(o2XTransformer.LR3PhaseEquiv, oModel, true);
                        oDryTypeTransformer.LRPerPhaseHi = DataModel.CopyApparatusList<LRPerPhase>(o2XTransformer.LRPerPhaseHi, oModel, true);
                        oDryTypeTransformer.LRPerPhaseLo = DataModel.CopyApparatusList<LRPerPhase>(o2XTransformer.LRPerPhaseLo, oModel, true);
                        oDryTypeTransformer.LRSinglePhase = DataModel.CopyApparatusList<LRSinglePhase>(o2XTransformer.LRSinglePhase, oModel, true);
                        oDryTypeTransformer.DryTypeTipUpTest = ConvertOverallTest(o2XTransformer.OverallTests);
                        // Called after the tip-up tests are set so the overall test list is built
                        // from them.
                        oDryTypeTransformer.BuildOverallTestList();

                        // add the newly created session to the new model
                        oNewModel.DtaSession.Add(oDTSession);
                    }
                }
                else
                    return oModel;
            }
            
          return oNewModel;
        }

        /// <summary>
        /// Copies site fields, session note, UTC offset and the created, first and last test dates
        /// in both their plain and XML_ forms.
        /// </summary>
        private void CopySession(DtaSession oDTSession, DtaSession o2XSession)
        {
            oDTSession.Company = o2XSession.Company;
            oDTSession.Division = o2XSession.Division;
            oDTSession.Location = o2XSession.Location;
            oDTSession.UTCOffsetMinutes = o2XSession.UTCOffsetMinutes;
            oDTSession.CCTDesignation = o2XSession.CCTDesignation;
            oDTSession.SessionNote = o2XSession.SessionNote;
            oDTSession.SessionCreatedDate_UTC = o2XSession.SessionCreatedDate_UTC;
            oDTSession.XML_SessionCreatedDate_UTC = o2XSession.XML_SessionCreatedDate_UTC;
            oDTSession.FirstTestDate_UTC = o2XSession.FirstTestDate_UTC;
            oDTSession.XML_FirstTestDate_UTC = o2XSession.XML_FirstTestDate_UTC;
            oDTSession.LastTestDate_UTC = o2XSession.LastTestDate_UTC;
            oDTSession.XML_LastTestDate_UTC = o2XSession.XML_LastTestDate_UTC;
        }

        /// <summary>
        /// Assigns the root and transformer nameplate fields one by one from the two-winding
        /// nameplate, including the winding images and list properties.
        /// </summary>
        private void CopyNameplate(DryTypeNameplate oDTNp, TwoWindingNameplate o2XNp)
        {
            // Nameplate (root)
            oDTNp.YearOfMfg = o2XNp.YearOfMfg;
            oDTNp.Apparatus_Type = o2XNp.Apparatus_Type;
            oDTNp.Mfr = o2XNp.Mfr;
            oDTNp.MfgLocation = o2XNp.MfgLocation;
            oDTNp.SerialNumber = o2XNp.SerialNumber;
            oDTNp.SpecialId = o2XNp.SpecialId;

            // XFMR nameplate
            oDTNp.BushingNameplateList = o2XNp.BushingNameplateList;
            oDTNp.ArresterNameplateList = o2XNp.ArresterNameplateList;
            oDTNp.Configuration = o2XNp.Configuration;
            oDTNp.Coolant = o2XNp.Coolant;
            oDTNp.TankType = o2XNp.TankType;
            oDTNp.WeightUnits = o2XNp.WeightUnits;
            oDTNp.Phases = o2XNp.Phases;
            oDTNp.VolumeUnits = o2XNp.VolumeUnits;
            oDTNp.VaUnits = o2XNp.VaUnits;
            oDTNp.HVWinding = o2XNp.HVWinding;
            oDTNp.LVWinding = o2XNp.LVWinding; // we are copying the tertiary winding here too, its required
            oDTNp.TertiaryWinding = o2XNp.TertiaryWinding;
            oDTNp.PhaseConfiguration = o2XNp.PhaseConfiguration;
            oDTNp.HVWindingImage = o2XNp.HVWindingImage;
            oDTNp.LVWindingImage = o2XNp.LVWindingImage;
            oDTNp.TVWindingImage = o2XNp.TVWindingImage;
            oDTNp.ImagesInitialized = o2XNp.ImagesInitialized;
            oDTNp.OilVolume = o2XNp.OilVolume;
            oDTNp.Va0 = o2XNp.Va0;
            oDTNp.Va1 = o2XNp.Va1;
            oDTNp.Va2 = o2XNp.Va2;
            oDTNp.Va3 = o2XNp.Va3;
            oDTNp.BIL = o2XNp.BIL;
            oDTNp.Weight = o2XNp.Weight;
            oDTNp.LReactanceHLNameplate = o2XNp.LReactanceHLNameplate;
            oDTNp.TapChangerNameplateList = o2XNp.TapChangerNameplateList;
            oDTNp.KV0 = o2XNp.KV0; // dry has only two ZV fields, all others are under the manual test condition
            oDTNp.KV1 = o2XNp.KV1;
        }

        /// <summary>
        /// Maps each overall test to a dry-type overall test field by field, keeping order; an
        /// empty list gives an empty list.
        /// </summary>
        private List<DryTypeOverallTest> ConvertOverallTest(List<OverallTest> cOverallTestList)
        {
            List<DryTypeOverallTest> cConvertedOverallTest = new List<DryTypeOverallTest>();

            foreach (var overallTest in cOverallTestList)
            {
                DryTypeOverallTest dryTypeOverallTest = new DryTypeOverallTest();

                // Overall Test
                dryTypeOverallTest.LineId = overallTest.LineId;
                dryTypeOverallTest.Pfm = overallTest.Pfm;
                dryTypeOverallTest.TestkV = overallTest.TestkV;
                dryTypeOverallTest.mA = overallTest.mA;
                dryTypeOverallTest.Watts = overallTest.Watts;
                dryTypeOverallTest.TanDelta = overallTest.TanDelta;
                dryTypeOverallTest.Qmeas = overallTest.Qmeas;
                dryTypeOverallTest.MeasuredCapacitance = overallTest.MeasuredCapacitance;

                cConvertedOverallTest.Add(dryTypeOverallTest);
            }
            return cConvertedOverallTest;
        }

        /// <summary>
        /// Replaces every "_X2" in the open path with "_XD", e.g. "C:\D\123_X2.sfrx" becomes
        /// "C:\D\123_XD.sfrx"; the match is case-sensitive and covers folder names too.
        /// </summary>
        private void ChangeApparatusExtension()
        {
            CurrentOpenFile = CurrentOpenFile.Replace("_X2", "_XD");
        }
        #endregion

        #region Handle Validation

        /// <summary>
        /// True when CheckValidNameplate finds no errors; otherwise shows them when asked and
        /// returns false.
        /// </summary>
        public bool IsValidNameplate(DataModel oModel, bool bShowReport)
        {
            List<string> cErrorStrings = new List<string>();
            cErrorStrings = CheckValidNameplate(oModel);

            if (cErrorStrings.Count > 0)
            {
                if (bShowReport == true)
                {
                    ReportNameplateErrors(LocalizedStrings.SR.InvalidModelSave, cErrorStrings);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns an empty list, so every nameplate passes.
        /// </summary>
        private List<string> CheckValidNameplate(DataModel oModel)
        {
            return new List<string>();
        }

        /// <summary>
        /// Each error is appended with a trailing newline straight after the seed text.
        /// </summary>
        private void ReportNameplateErrors(string sSeedText, List<string> cErrorStrings)
        {
            string sMessage = sSeedText;
            foreach (string sString in cErrorStrings)
            {
                sMessage += string.Format("{0}\n", sString);
            }

            MessageBox.Show(base.MainForm, sMessage, LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion

        #region Private Methods - Progress

        /// <summary>
        /// Creates the progress dialog once, hosted on the first open form and centered over it.
        /// Example: parent at (100, 50) sized 800x600 and a 300x100 dialog give (350, 300); X is
        /// clamped at 0, Y is not.
        /// </summary>
        private void CreateProgressDialog()
        {
            if (m_oProgress == null)
            {
                m_oProgress = new BrowserProgress();

                m_oProgress.StopButton.Click += new EventHandler(stopButton_Click);
                m_oProgress.HostControl = Application.OpenForms[0];
                m_oParentScreenBounds = Application.OpenForms[0].Bounds;

                // center over parent form
                Size oDialogSize = m_oProgress.Size;
                Rectangle oDialogBounds = m_oParentScreenBounds;
                oDialogBounds.X = Math.Max(0, m_oParentScreenBounds.Left + (m_oParentScreenBounds.Width - oDialogSize.Width) / 2);
                oDialogBounds.Y = m_oParentScreenBounds.Top + (m_oParentScreenBounds.Height - oDialogSize.Height) / 2;
                m_oProgress.Location = oDialogBounds.Location;
            }
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// m_oProgress is used without a null check, so CreateProgressDialog must have run first.
        /// </summary>
        private void ShowProgressDialog()
        {
            if (m_bIsProgressShowing == true)
            {
                return;
            }

            m_oProgress.ShowHide(true);
            m_bIsProgressShowing = true;
        }

        /// <summary>
        /// The dialog is discarded, so the next CreateProgressDialog builds a new one.
        /// </summary>
        public void HideProgressDialog()
        {
            if (m_oProgress != null)
            {
                m_oProgress.ShowHide(false);
                m_oProgress = null;
            }
            m_bIsProgressShowing = false;
        }
        #endregion Private Methods - Progress

        #region KbReadoutsAccess
        public KbReadouts KbReadoutsForm
        {
            get
            {
                return m_oKbReadouts;
            }
        }
        #endregion

        #region SessionPreferences
        /// <summary>
        /// The preference settings from the main test window, cached here for routines deep in the system
        /// that have no easy access to this level. The actual persistence is handled in the Preferences class.
        /// </summary>
        public static SessionDtaPreferences SessionPreferences
        {
            get
            {
                return s_oSessionPrefs;
            }

            set
            {
                s_oSessionPrefs = value;
            }
        }
        #endregion SessionPreferences

        #region Command Line File Open

        /// <summary>
        /// Looks only at the first argument after the executable; it is kept when its lower-cased
        /// extension equals the SFRA6 or legacy SFRA constant, and any further arguments are
        /// ignored.
        /// </summary>
        public static bool CheckForCommandLineFilename()
        {
            string[] cArgs = System.Environment.GetCommandLineArgs();
            if (cArgs.Length == 1) // If there is no second argument this is enough
            {
                //Do Nothing And Get Out
                return false;
            }

            string sExtension = Path.GetExtension(cArgs[1]).ToLower();
            if (sExtension != DataModel.SFRA6FileExtension && sExtension != DataModel.SFRALegacyExtension) // Is the single argument valid
            {
                return false;
            }

            s_sCommandLineFilename = cArgs[1];
            return true;
        }


        /// <summary>
        /// Builds a descriptor for the stored command-line file, reads it, and opens it when valid:
        /// legacy SFRA goes through the command-line legacy path, SFRA6 through OpenFile. An empty
        /// stored name, another extension or a failed read ends without opening.
        /// </summary>
        public void OpenCommandLineFile()
        {
            //Ignore if argument is not set...
            if (s_sCommandLineFilename.Length == 0)
            {
                return;
            }

            //Build file descriptor...
            EFileType eType;
            string sExtension = Path.GetExtension(s_sCommandLineFilename).ToLower();
            if (sExtension == DataModel.SFRA6FileExtension)
                eType = EFileType.SFRA6;
            else if (sExtension == DataModel.SFRALegacyExtension)
                eType = EFileType.LegacySFRA;
            else
                return;

            DtaFileDescriptor oDescriptor = new DtaFileDescriptor();
            oDescriptor.FullPath = s_sCommandLineFilename;
            oDescriptor.FileType = (int)eType;
            if (oDescriptor.ReadModel() == false)
            {
                return;
            }

            if (oDescriptor.IsValid == true)
            {
                if (eType == EFileType.LegacySFRA)
                {
                    OpenSFRALegacyFileFromCommandLine(oDescriptor);
                    return;
                }

                OpenFile(oDescriptor, EFileOpenType.UseDefault);
            }
        }
        #endregion Command Line File Open
    }
}
