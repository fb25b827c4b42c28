/*
 * Lets the user pick test results from trace files in a folder and add copies of them to the model
 * being analysed. FillTreeview lists the files with recognised extensions and, when it has more
 * than one session, adds a node for the open model itself. It then passes the paths to the
 * background worker. BgWorker_DoWork parses each file by extension into a DataModel and reports
 * it, and BgWorker_ProgressChanged builds that file's asset node on the UI thread through
 * InstallModelNodeInTree. Every node built is recorded in m_cLeafNodes and m_cResultNodeList,
 * which the filter, select-all/none and expand/collapse handlers walk. On OK, each checked result
 * that is not already in the current session is copied, flagged as foreign and put in
 * SelectedResults for the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant.IO;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;
using static Obsaro.SFRA6DataModel.model.FRAXModel.FraxDataModel;
using Obsaro.SFRA6DataModel.model.OldSFRAModel;
using Obsaro.SFRA6DataModel.model.OldSFRAModel.Readers;
using Obsaro.SFRA6DataModel.model.OldXFRAModel;
using Obsaro.SFRA6DataModel.model.Omicron.OmicronCSV;
using static Obsaro.SFRA6DataModel.model.Omicron.OmicronFra;
using static Obsaro.SFRA6DataModel.model.Vanguard.JSON.VanguardTest;
using Obsaro.SFRA6DataModel.model.Vanguard.XML;
using CysaRo;
using Obsaro.UI.Shared;
using Obsaro.Util;
using log4net;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using TreeNodeAdv = Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdv;

namespace Obsaro.ObsaroTestAssistant.UI {
    /// <summary>
    /// The form's OK button has DialogResult OK, so the caller reads SelectedResults after the
    /// dialog closes with that result.
    /// </summary>
    public class AddForeignTraceDialog: Form {
        #region Instance Variables
        /// <summary>
        /// Filled only by btnOK_Click with copies of checked results. CallSetControlsState reads
        /// its count when it re-enables OK, so after a load OK stays disabled until a tree click or
        /// Select All/None sets it from the checked nodes.
        /// </summary>
        public List<SFRATestResult> SelectedResults { get; set; } = new List<SFRATestResult>();
        /// <summary>
        /// Reset and given new text each time SetFilterButtonImage runs, so the button never
        /// carries two tooltips.
        /// </summary>
        private readonly ToolTip m_oFilterButtonToolTip =new ToolTip();
        /// <summary>
        /// One empty sub-item shared as filler in the unused columns of every test node and result
        /// node.
        /// </summary>
        private readonly TreeNodeAdvSubItem m_oPlaceHolder = new TreeNodeAdvSubItem();
       
        /// <summary>
        /// The model the traces are added to. Its CurrentDtaSession is left out of the tree and is
        /// the target of the duplicate check in btnOK_Click.
        /// </summary>
        private SFRADataModel m_oSFRADataModel { get; set; }
        /// <summary>
        /// True until the first FillTreeview, which reads the folder from the head of the MRU list
        /// instead of from the combo's selected item.
        /// </summary>
        private bool m_bFirstAccess = true;

        /// <summary>
        /// Built with the given key and the value 10. Values[0] is read as the default folder in
        /// several places, so InitializeDialog seeds the list when it is empty.
        /// </summary>
        MRUList FoldersMRU = new MRUList("ForeignTracesFolders", 10);

        // m_cResultNodeList is a list of all test result nodes.
        // Used to support the ability to add (check) all or none result nodes - SelAll or SelNone.
        private List<TreeNodeAdv> m_cResultNodeList = new List<TreeNodeAdv>();

        // m_cLeafNodes is a dictionary whose keys are the asset nodes and values are a list of all child nodes of the asset node
        // Asset node > Session nodes > Test nodes > Result Nodes
        // Used to support the ability to find asset nodes that have test nodes and/or Result nodes that match the filter.
        private readonly Dictionary<TreeNodeAdv, List<TreeNodeAdv>> m_cLeafNodes = new Dictionary<TreeNodeAdv, List<TreeNodeAdv>>();

        /// <summary>
        /// Indices into tree1.Columns, in designer order: file name, colour swatch, apparatus type,
        /// ID, test date.
        /// </summary>
        public const Int32 CFILNAME          = 0;
        public const Int32 CSWATCH           = 1;
        public const Int32 CAPPTYPE          = 2;
        public const Int32 CID               = 3;
        public const Int32 CTESTDATE         = 4;

        /// <summary>
        /// Set by the up-folder and browse handlers to the folder they move to.
        /// </summary>
        private string m_sCurrentFolder;
        /// <summary>
        /// Set by FillTreeview and cleared in BgWorker_RunWorkerCompleted. While it is true,
        /// Tree1_AfterSelect does not expand the selected node.
        /// </summary>
        private bool m_bIsFillingTree = false ;
        /// <summary>
        /// Raised around the browse dialog's repopulation of the combo, so
        /// CmbFolder_SelectedIndexChanged skips its reload and only the explicit FillTreeview runs.
        /// </summary>
        private bool m_bIgnoreComboEvent = false;
        /// <summary>
        /// Captured from the constructing thread, which is the UI thread for a form.
        /// </summary>
        private readonly SynchronizationContext uiContext;
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run first because InitializeDialog reads the controls and calls
        /// FillTreeview. The background load can therefore already be running when
        /// InitializeLiterals sets the texts.
        /// </summary>
        public AddForeignTraceDialog(SFRADataModel oModel) {
            this.InitializeComponent();

            this.uiContext = SynchronizationContext.Current;
            this.m_oSFRADataModel = oModel;

            this.InitializeDialog();
            this.InitializeLiterals();

            // Set form background to look like all the other forms.
            this.BackColor = StylePreferences.DefaultPanelBackColor;
            // OK stays off until a result node is checked.
            this.btnOK.Enabled = false;
        }
        #endregion

        #region Filter
        private void PopupContainer_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e) {
        }

        /// <summary>
        /// Toggles the filter text box. Hiding it clears the text and reloads the whole folder
        /// through the refresh handler; showing it clears any leftover text and gives it focus.
        /// </summary>
        private void btnFilter_Click(object sender, EventArgs e) {
            // Show/Hide Filter.
            this.txtFilter.Visible = !this.txtFilter.Visible;

            // if not visible, clear data and refill tree with all data;
            if (!this.txtFilter.Visible) {
                // Setting Text raises txtFilter_TextChanged, so FilterTree runs once with empty
                // text before the reload.
                this.txtFilter.Text = string.Empty;
                this.lnkRefresh_LinkClicked(null, null);
            }

            // Set filter button image.
            this.SetFilterButtonImage(this.txtFilter.Visible ? GeneralImagesHelper.EFilterImage.DefinedNotSelected : GeneralImagesHelper.EFilterImage.NotDefined);

            // Set Focus in filter text box.
            if (this.txtFilter.Visible) {
                // The assignment is skipped on empty text, so TextChanged is not raised when
                // nothing would change.
                if (this.txtFilter.Text.Length != 0) {
                    this.txtFilter.Text = string.Empty;
                }

                this.txtFilter.Focus();
            }
        }
        #endregion

        #region SFRA Specific Stuff
        /// <summary>
        /// Reads an older CSV export through SFRACSVReader.ImportCsv. The header, format and
        /// trace-type flags it returns are discarded, and only the data array is kept; the caller
        /// treats null as "skip this file".
        /// </summary>
        private Obsaro.SFRA6DataModel.model.OldSFRAModel.SfraData[] ReadOldSFRAModelCSV(string sSelectedFilePath) {

            bool bIsAVFraCSVFormat;
            bool bHeaderMatched;
            // Passed by ref, so it must be initialised; it starts false.
            bool bIsTraceType = false;
            string sCSVHeader;

            SfraData[] cOldData = SFRACSVReader.ImportCsv(
                sSelectedFilePath,
                out bHeaderMatched,
                out sCSVHeader,
                ref bIsTraceType,
                out bIsAVFraCSVFormat,
                out bool _
            );

            return cOldData;
        }

        #region DoWork
        /// <summary>
        /// This Task will be ran on a different thread, and the ReportProgress function will be sent to the uithread to be ran
        /// there. 
        /// </summary>
        private void BgWorker_DoWork(object sender, DoWorkEventArgs e) {

            // The argument is the string[] that FillTreeview passes to RunWorkerAsync.
            BackgroundWorker worker = sender as BackgroundWorker;
            string[] cPaths = ( string[] ) e.Argument;
            TraceTaskProgress oProgress = null;
            int iSessionCount = 0; // This value is used in case a file has multiple sessions, for the Location in the Omicron PTM
          
            // Cancellation is checked before the loop, before each file and before each report. A
            // CancelAsync from a folder change or dialog close therefore stops the run at the next
            // file boundary.
            if (worker.CancellationPending) {
                e.Cancel = true;
                return;
            }

            // Iterates over a copy of the path array.
            foreach ( string sSelectedFilePath in new List<string>(cPaths) ) {
               
              if (worker.CancellationPending) {
                    e.Cancel = true;
                    return;
               
              }
                // Reset for each file, so an unrecognised or unreadable file produces no report.
                oProgress = null;
                // Any exception while reading one file is printed and that file is skipped; the
                // loop goes on to the next path.
                try {

                    // The extension is lowercased before the switch, so all case labels are
                    // lowercase; e.g. "Run1.VFRATest" reaches the ".vfratest" branch.
                    var sFileExtension = Path.GetExtension(sSelectedFilePath).ToLower();
                    switch (sFileExtension) {

                case ".sfra":
                            // Look for Old SFRA Format
                    SfraData oSFRA = SfraData.Deserialize(sSelectedFilePath, true);
                            if (oSFRA == null) {
                                break;
                            }
                            if (e.Cancel) {
                                return;
                            }
                            // read the file name and location
                            oSFRA.Filename = Path.GetFileName(sSelectedFilePath);
                            oSFRA.FilePath = Path.GetFullPath(sSelectedFilePath);
                             // Converted as a two-winding transformer with session number
                             // iSessionCount+1, one past the count of files already reported; e.g.
                             // after 2 reported files this file's session gets 3.
                             SFRADataModel oModelSFRA = SFRADataModel.ConvertSFRAObjectFactory(new List<SfraData> {oSFRA}, Obsaro.IO.EApparatus.TwoWindingTransformer, true, iSessionCount+1);
                            DataModel oDataModelOldSFRA =  oModelSFRA;
                            
                            if (oDataModelOldSFRA != null) {
                         oProgress = new TraceTaskProgress(sSelectedFilePath, oDataModelOldSFRA);
                            } else {
                                // A null conversion here ends the whole worker run with return,
                                // not just this file, and RunWorkerCompleted then runs as a normal
                                // completion.
                                return;
                            }

                           
                            break;
                case ".csv":
                            // Look for Old CSV Format
                    SfraData[] cOldData = ReadOldSFRAModelCSV(sSelectedFilePath);

                            if (cOldData == null) {
                                break;
                            }
                    SFRADataModel oSFRADataModelOldSFRACSV = SFRADataModel.ConvertSFRAObjectFactory(new List<SfraData>(cOldData), Obsaro.IO.EApparatus.TwoWindingTransformer, true, 0);
                            DataModel oDataModelOldSFRACSV = oSFRADataModelOldSFRACSV;

                            if (oDataModelOldSFRACSV != null) {
                                oProgress = new TraceTaskProgress(sSelectedFilePath, oDataModelOldSFRACSV);
                            }

                           
                            break;
                case ".sfrx":
                    // Try to read as a regular SFRX file

                    SFRADataModel oSFRADataModel = SFRADataModel.DeserializeFull(sSelectedFilePath);

                    if ( oSFRADataModel != null ) {
                                oProgress = new TraceTaskProgress(sSelectedFilePath, oSFRADataModel);
                            }

                            break;

                case ".xml":
                    // Try to read as a Vanguard XML file

                    Obsaro.SFRA6DataModel.model.Vanguard.XML.Readers.VanguardXMLReader oModelReaderXML = new Obsaro.SFRA6DataModel.model.Vanguard.XML.Readers.VanguardXMLReader(sSelectedFilePath);
                    // Read returns a general model, and the "as" cast gives null when the file is
                    // not this model type, which skips the file.
                    VanguardXMLModel oVanguardXMLModel = oModelReaderXML.Read(string.Empty) as VanguardXMLModel;

                    if ( oVanguardXMLModel != null ) {
                                oProgress = new TraceTaskProgress(sSelectedFilePath, SFRADataModel.ConvertVanguardXMLToSFRA(oVanguardXMLModel, Obsaro.IO.EApparatus.TwoWindingTransformer));
                            }

                            break;

                case ".xfra":
                    // Read as an XFRA file
                    Obsaro.SFRA6DataModel.model.OldXFRAModel.Reader.XFRAReader oModelReaderXFRA = new Obsaro.SFRA6DataModel.model.OldXFRAModel.Reader.XFRAReader(sSelectedFilePath);
                    XFRAModel oModelXFRA = oModelReaderXFRA.Read(string.Empty) as XFRAModel;

                    if ( oModelXFRA != null ) {
                                // Converted with session number iSessionCount+1, the same rule as
                                // the .sfra branch.
                                oProgress = new TraceTaskProgress(sSelectedFilePath, SFRADataModel.ConvertXFRAToSFRAObjectFactory(new List<XFRAModel> {oModelXFRA}, Obsaro.IO.EApparatus.TwoWindingTransformer, iSessionCount + 1));
                            }

                            break;
                case ".tfra":
                            // Read a custom TFRA format
                        
                            using ( System.IO.Compression.ZipStorer zs = System.IO.Compression.ZipStorer.Open(sSelectedFilePath, FileAccess.Read) ) {
                                List<System.IO.Compression.ZipStorer.ZipFileEntry> dir = zs.ReadCentralDir();

                                foreach ( System.IO.Compression.ZipStorer.ZipFileEntry entry in dir ) {
                                    if ( Path.GetFileName(entry.FilenameInZip).Contains(".fra") ) {
                                        // Extract file in temp directory
                                        string strFile = Path.GetTempPath() + Path.GetRandomFileName();
                                        zs.ExtractFile(entry, strFile);
                                        zs.Close();
                                        
                                        // Read the file
                           
                                        Obsaro.SFRA6DataModel.model.Omicron.Readers.OmicronFraReader oModelReaderTFRA = new Obsaro.SFRA6DataModel.model.Omicron.Readers.OmicronFraReader(strFile);
                                        OmicronFRAXMLModel oModelTFRA = oModelReaderTFRA.Read(string.Empty) as OmicronFRAXMLModel;

                                        if ( oModelTFRA != null ) {
                                            // The progress still records the archive's path, not
                                            // the temp file's, so the tree shows the .tfra name.
                                            oProgress = new TraceTaskProgress(sSelectedFilePath, SFRADataModel.ConvertOmicronFraToSFRAObjectFactory(oModelTFRA, Obsaro.IO.EApparatus.TwoWindingTransformer));
                                        }

                                    }
                                }
                                zs.Close();
                            }
                            break;

                case ".fra":
                            // Read through the reader for this format and converted as a
                            // two-winding transformer; a failed cast leaves oProgress null.
                            Obsaro.SFRA6DataModel.model.Omicron.Readers.OmicronFraReader oModelReader = new Obsaro.SFRA6DataModel.model.Omicron.Readers.OmicronFraReader(sSelectedFilePath);
                            OmicronFRAXMLModel oModel = oModelReader.Read(string.Empty) as OmicronFRAXMLModel;

                    if ( oModel != null ) {
                                oProgress = new TraceTaskProgress(sSelectedFilePath, SFRADataModel.ConvertOmicronFraToSFRAObjectFactory(oModel, Obsaro.IO.EApparatus.TwoWindingTransformer));
                            }
                            break;

                        // Both extensions share one reader.
                        case ".frax":
                        case ".frx":
                Obsaro.SFRA6DataModel.model.FRAXModel.Reader.FraxReader oModelReaderFRAX = new Obsaro.SFRA6DataModel.model.FRAXModel.Reader.FraxReader(sSelectedFilePath);
                Frameworx oModelFRAX = oModelReaderFRAX.Read(string.Empty) as Frameworx;

                    if ( oModelFRAX != null ) {
                                oProgress = new TraceTaskProgress(sSelectedFilePath, SFRADataModel.ConvertMeggerFraxSFRAObjectFactory(oModelFRAX, Obsaro.IO.EApparatus.TwoWindingTransformer));
                            }
                            break;

                // This reader is called through its dedicated read method instead of
                // Read(string.Empty).
                case ".ptm":
                Obsaro.SFRA6DataModel.model.Omicron.OmicronCSV.Reader.OmicronPTMCSVReader oModelReaderPTMCSV = new Obsaro.SFRA6DataModel.model.Omicron.OmicronCSV.Reader.OmicronPTMCSVReader(sSelectedFilePath);
                OmicronPTMCSV oModelPTMCSV = oModelReaderPTMCSV.ReadOmicronPTMCSVModel();

                    if ( oModelPTMCSV != null ) {
                                oProgress = new TraceTaskProgress(sSelectedFilePath, SFRADataModel.ConvertOmicronCSVToSFRAObjectFactory(oModelPTMCSV, Obsaro.IO.EApparatus.TwoWindingTransformer));
                            }
                            break;

                case ".vfratest":
                            // JSON test file; a null or wrong-typed result from Read skips the
                            // file.
                            Obsaro.SFRA6DataModel.model.Vanguard.JSON.Readers.VanguardJSONReader oModelReaderVFA = new Obsaro.SFRA6DataModel.model.Vanguard.JSON.Readers.VanguardJSONReader(sSelectedFilePath);
                            VanguardJSONModel oModelVFA = oModelReaderVFA.Read(string.Empty) as VanguardJSONModel;

                    if ( oModelVFA != null ) {
                                oProgress = new TraceTaskProgress(sSelectedFilePath, SFRADataModel.ConvertVanguardJSONToSFRA(oModelVFA, Obsaro.IO.EApparatus.TwoWindingTransformer));
                            }
                            break;
                    }

                } catch (Exception ex ) {
                    // Failures are only printed to the console, and the user sees nothing for that
                    // file.
                    Console.WriteLine(ex.StackTrace);
                }

                // Files that produced nothing are not counted, so iSessionCount counts only the
                // files reported.
                if (oProgress == null) {
                    continue;
                }
                
                iSessionCount++;
                  if (worker.CancellationPending) {
                    e.Cancel = true;
                       return;
                  }
                // The percent argument carries the running count of reported files;
                // BgWorker_ProgressChanged ignores it and steps the bar itself.
                bgWorker1.ReportProgress(iSessionCount, oProgress);
            }
        }
        #endregion

        #region ProgressChanged
        /// <summary>
        /// Runs on the UI thread once for each parsed file. It steps the progress bar and appends
        /// that file's asset node at the end of the root list.
        /// </summary>
        private void BgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {

            if (e.UserState != null && e.UserState is TraceTaskProgress) {
                try {

                // FillTreeview sets Value to 1 and Maximum to the file count plus 1, so one step
                // per reported file stays within range. An overflow would throw and be caught
                // below, and that node would be lost.
                this.progressBar1.Value ++;
                this.progressBar1.Refresh();
                    TraceTaskProgress oTaskProgress = e.UserState as TraceTaskProgress;

                    // InstallModelNodeInTree also registers the new nodes in m_cLeafNodes and
                    // m_cResultNodeList, so the filter and Select All see them.
                    this.tree1.Nodes.Add(this.InstallModelNodeInTree(oTaskProgress.Model, oTaskProgress.FilePath));
                } catch (Exception ex) {
                    Console.WriteLine(ex.StackTrace);
                }


            }
        }
        #endregion

        #region RunCompleted - (this is being run on the UI Thread)

        /// <summary>
        /// This is being run on the UI Thread, where it can safely modify UI elements.
        /// </summary>
        private void BgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Finishing touches run only when the run was neither cancelled nor failed.
            if (!e.Cancelled && e.Error == null) {

                RefreshNodeCount();
                this.tree1.CollapseAll();
                this.tree1.Refresh();

                this.progressBar1.Hide();
                this.Cursor = Cursors.Default;

                if (this.txtFilter.Visible) {
                 // Re-applies an active filter to the nodes that were just added.
                 this.FilterTree();
                }
                
                if ( this.tree1.Nodes.Count > 0 ) {
                    // The first root is the current-apparatus node when FillTreeview added it;
                    // otherwise it is the first file reported.
                    this.tree1.Nodes[0].Expand();
               
                }
                this.tree1.Refresh();
                // Forces a full collection and waits for finalizers once the loaded parser objects
                // are no longer referenced.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            // Cleared on every outcome, so a later AfterSelect can expand nodes again.
            m_bIsFillingTree = false;

            if ( !e.Cancelled ) {
                // Pairs with the BeginUpdate in FillTreeview and re-enables the controls it
                // disabled. Both steps are skipped after a cancellation.
                this.tree1.EndUpdate();
                this.CallSetControlsState(true);
            }
        }
        #endregion

        #endregion

        #region Event Handlers

        #region Main Button Setup
        /// <summary>
        /// Moves to the parent of the folder shown in the combo and puts it at the head of the MRU
        /// list.
        /// </summary>
        private void btnUpFolder_Click(object sender, EventArgs e) {
            // Navigate up to parent folder.

            try {
                string sParentFolder = System.IO.Path.GetDirectoryName(this.cmbFolder.Text);
                // For a root folder GetDirectoryName returns null; the exception from reading
                // Length is caught below and nothing changes.
                if ( sParentFolder.Length > 0 && System.IO.Directory.Exists(sParentFolder) ) {
                    // Add Folder to MRU List
                    m_sCurrentFolder = sParentFolder;
                    this.FoldersMRU.AddValue(sParentFolder);

                    // re-populate the combobox
                    this.PopulateMRUCombo();

                    // The combo shows the path compacted by PathShortener into a 40-character
                    // buffer.
                    cmbFolder.Text = PathShortener(this.m_sCurrentFolder, 40);
                }
            } catch ( Exception ex ) {
                Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Unless it is suppressed, cancels any running load, shows the shortened selection and
        /// reloads through the refresh handler. The flag is reset after every event, so it
        /// suppresses exactly one.
        /// </summary>
        private void CmbFolder_SelectedIndexChanged(object sender, System.EventArgs e) {
            if ( !this.m_bIgnoreComboEvent ) {
                // Cancel background download.
                bgWorker1.CancelAsync();

                this.cmbFolder.Text = PathShortener(this.cmbFolder.SelectedText, 40);
              
                lnkRefresh_LinkClicked(null, null);
                // The tooltip keeps the selected text for the full path.
                toolTip1.SetToolTip(this.cmbFolder, this.cmbFolder.SelectedText);
            }
            this.m_bIgnoreComboEvent = false;
        }

        /// <summary>
        /// The folder dialog opens at the head of the MRU list. A chosen folder that exists is
        /// added to the list, and FillTreeview then loads the combo's selected item, which
        /// PopulateMRUCombo sets to the first listed folder.
        /// </summary>
        private void BtnBrowseFolders_Click(object sender, EventArgs e) {
            FolderSelectDialog oDlg = new FolderSelectDialog();

            oDlg.InitialDirectory = this.FoldersMRU.Values[0];
            oDlg.Title = SR.PrefsConfig_SelectFolder;
            if ( oDlg.ShowDialog() ) {
                // Suppresses the reload that the combo repopulation could trigger, so FillTreeview
                // runs only once.
                this.m_bIgnoreComboEvent = true;
                string sFolder = oDlg.FileName.Trim();

                if ( sFolder.Length > 0 && System.IO.Directory.Exists(sFolder) ) {
                    m_sCurrentFolder = sFolder;
                    this.FoldersMRU.AddValue(sFolder);

                    // re-populate the combobox
                    PopulateMRUCombo();

                    this.FillTreeview();
                }
                 this.m_bIgnoreComboEvent = false;

            }
        }
        #endregion

        #region Tree Event Setup
        private void Tree1_Click(object sender, EventArgs e) {
            TreeNodeAdv oItem = this.tree1.SelectedNode;

            if ( oItem != null && oItem.ShowCheckBox ) {
                // check if the click was on the checkbox
                MouseEventArgs oEvent = e as MouseEventArgs;
                if ( oEvent != null ) {
                    // A zero-size rectangle at the click point works as a point hit-test against
                    // the node and checkbox bounds.
                    Rectangle oLocation = new Rectangle(oEvent.X, oEvent.Y, 0, 0);

                    if ( oItem.Bounds.IntersectsWith(oLocation) ) {
                        // Just toggle the check box when mouse click occurs outside the checkbox.
                        // Leave checkbox alone if the mouse clicked on the checkbox itself.
                        // This is to prevent double toggling of the checkbox.
                        if ( !oItem.CheckBox.Bounds.IntersectsWith(oLocation) ) {
                            oItem.Checked = !oItem.Checked;
                        }
                    }
                }
            }

            // Runs on every click, so the count and the OK state also follow direct clicks on
            // checkboxes.
            this.RefreshNodeCount();
            this.btnOK.Enabled = tree1.CheckedNodes.Count > 0;
        }

        // Expand selected node next time Select occurs.
        private void Tree1_AfterSelect(object sender, EventArgs e) {
            // Skipped while a load is running, so selection changes during filling do not expand
            // nodes.
            if ( !m_bIsFillingTree && tree1.SelectedNode != null ) {
                tree1.SelectedNode.ExpandAll();
            }
        }


        #endregion

        /// <summary>
        /// Checks every recorded result node, including those hidden by the filter and those under
        /// the current-apparatus node.
        /// </summary>
        private void lnkSelAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            this.m_cResultNodeList.ForEach(result => result.Checked = true);
            this.RefreshNodeCount();
            this.btnOK.Enabled = tree1.CheckedNodes.Count > 0;
        }

        private void lnkSelNone_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            this.m_cResultNodeList.ForEach(result => result.Checked = false);
            this.RefreshNodeCount();
            this.btnOK.Enabled = tree1.CheckedNodes.Count > 0;
        }

        /// <summary>
        /// Clears the roots and refills from the folder; FillTreeview clears the tree and both node
        /// registries again itself.
        /// </summary>
        private void lnkRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            
                this.tree1.Nodes.Clear();
                this.FillTreeview();
        }

        /// <summary>
        /// Cancels the running load and reloads with the new subfolder setting.
        /// </summary>
        private void chkSubfolders_CheckStateChanged(object sender, EventArgs e) {
            try {
                bgWorker1.CancelAsync();
                this.FillTreeview();
            } catch ( Exception ex ) {
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// The button's DialogResult is Cancel, so the form closes after this. Clearing the checked
        /// nodes leaves nothing checked behind.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e) {
            bgWorker1.CancelAsync();

            // Clear checked nodes.
            this.tree1.CheckedNodes.Clear();
        }


        /// <summary>
        /// Stops the worker when the form closes by any route.
        /// </summary>
        private void This_FormClosed(object sender, FormClosedEventArgs e) { 
            bgWorker1.CancelAsync();

        }

        /// <summary>
        /// Makes every registered node visible, then re-applies the text filter.
        /// </summary>
        private void chkTestFilter_CheckedChanged(object sender, EventArgs e) {
            foreach ( var node in this.m_cLeafNodes ) {
                node.Value.ForEach(child => child.Visible = true);
            }
            this.FilterTree();
        }
        #endregion

        #region Node Expansion
        /// <summary>
        /// Only non-current asset nodes are registered in the dictionary, so the current-apparatus
        /// node is left as it is.
        /// </summary>
        private void lnkExpandAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // iterate through the dictonary, and expand all the assetnodes, which will expand the rest

            foreach ( var node in m_cLeafNodes ) {
                node.Key.ExpandAll();
            }
            tree1.Refresh();
        }

        private void lnkCollapseAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            foreach ( var node in m_cLeafNodes ) {
                node.Key.CollapseAll();
            }
            tree1.Refresh();
        }
        #endregion

        #region Filter Button
        /// <summary>
        /// Every keystroke re-filters the tree. Focus is returned to the box because FilterTree's
        /// tree updates run in between.
        /// </summary>
        private void txtFilter_TextChanged(object sender, EventArgs e) {
            this.FilterTree();
            this.txtFilter.Focus();
        }
        #endregion

        #region Private Methods

        #region Init

        /// <summary>
        /// Order matters. The MRU list is seeded before the combo is filled and Values[0] is read,
        /// and the events are hooked before FillTreeview so the worker's handlers are attached
        /// before RunWorkerAsync.
        /// </summary>
        private void InitializeDialog() {
            // Hide Filter.
            this.txtFilter.Visible = false;

            // Set filter button image
            this.SetFilterButtonImage(GeneralImagesHelper.EFilterImage.NotDefined);

            // With an empty list, Values[0] would throw, so the default personal data folder is
            // added first.
            if ( this.FoldersMRU.Values.Length == 0 ) {
                this.FoldersMRU.AddValue(FileHelper.DefaultPersonalDataFolder);
            }

            // set Folder Name.
            this.PopulateMRUCombo();

            // Hook events.
            this.HookEvents();
            // Shows the full MRU head path until the combo handlers shorten it.
            this.cmbFolder.Text = this.FoldersMRU.Values[0];
            toolTip1.SetToolTip(this.cmbFolder, this.FoldersMRU.Values[0]);
            this.FillTreeview();
        }

        /// <summary>
        /// Called once from InitializeDialog; a second call would attach every handler twice. The
        /// OK click is attached in InitializeComponent instead.
        /// </summary>
        private void HookEvents() {
            // Hook Events here.
            this.lnkExpandAll.LinkClicked += this.lnkExpandAll_LinkClicked;
            this.lnkCollapseAll.LinkClicked += this.lnkCollapseAll_LinkClicked;
            this.lnkSelNone.LinkClicked += this.lnkSelNone_LinkClicked;
            this.lnkSelAll.LinkClicked += this.lnkSelAll_LinkClicked;
            this.lnkRefresh.LinkClicked += this.lnkRefresh_LinkClicked;
            this.chkTestFilter.CheckedChanged += this.chkTestFilter_CheckedChanged;
            this.chkSubfolders.CheckStateChanged += this.chkSubfolders_CheckStateChanged;
            this.txtFilter.TextChanged += this.txtFilter_TextChanged;
            this.btnFilter.Click += this.btnFilter_Click;
            this.btnUpFolder.Click += this.btnUpFolder_Click;
            this.btnBrowseFolders.Click += this.BtnBrowseFolders_Click;
            this.btnCancel.Click += this.BtnCancel_Click;
            this.cmbFolder.SelectedIndexChanged += this.CmbFolder_SelectedIndexChanged;
            this.bgWorker1.DoWork += this.BgWorker_DoWork;
            this.bgWorker1.ProgressChanged += this.BgWorker_ProgressChanged;
            this.bgWorker1.RunWorkerCompleted += this.BgWorker_RunWorkerCompleted;
            this.tree1.Click += this.Tree1_Click;
            this.tree1.AfterSelect += this.Tree1_AfterSelect;
            this.FormClosed += this.This_FormClosed;
        }

        private void InitializeLiterals() {
            this.Text = SR.SFRA_RetrieveTraces; //"Retrieve Traces";
            this.lblLookIn.Text = CysaRo.LocalizedStrings.SR.BrowserLookInFolder; // "Look in:";
            this.chkSubfolders.Text = CysaRo.LocalizedStrings.SR.BrowserIncludeSubFolders; // "Include subfolders";
            this.lnkSessions.Text = SR.SFRA_GetTraceDlg_ShowLatestSessions; //"Show latest sessions";
            this.lnkSelNone.Text = CysaRo.LocalizedStrings.SR.ReportDetails_SelectNone;
            this.lnkSelAll.Text = CysaRo.LocalizedStrings.SR.FileBrowserMenu_SelectAll;
            this.lnkRefresh.Text = CysaRo.LocalizedStrings.SR.BrowserRefresh;
            this.lnkExpandAll.Text = SR.SFRA_GetTraceDlg_ExpandALL; //"Expand All";
            this.lnkCollapseAll.Text = SR.SFRA_GetTraceDlg_CollapseALL; //"Collapse All";
            // Starts with a count of zero.
            this.lblSelected.Text = SR.SFRA_SelectedCount(0); // $"Selected: {0}"; ;
            this.btnOK.Text = CysaRo.LocalizedStrings.SR.BtnOK; // "OK";
            this.btnCancel.Text = CysaRo.LocalizedStrings.SR.BtnCancel; // "Cancel";
            this.chkTestFilter.Text = SR.SFRA_GetTraceDlg_FIlterTests; //"&Filter Tests";

            // Tree Column Header text
            this.tree1.Columns[CFILNAME].Text = SR.SFRA_Filename;//FILNAME;
            this.tree1.Columns[CID].Text      = SR.SFRA_ANALYSIS_Asset_ID; //ID;
            this.tree1.Columns[CTESTDATE].Text = SR.SFRA_Testplan_TestDate; //TESTDATE;
        }
        #endregion

        /// <summary>
        /// This just sets the button image depending on filter status.
        /// </summary>
        /// <param name="eFilterImage"></param>
        private void SetFilterButtonImage(GeneralImagesHelper.EFilterImage eFilterImage) {
            // The enum value is used as an index into the shared filter image list.
            this.btnFilter.Image = GeneralImagesHelper.FiltersImageList.Images[ (int) eFilterImage];


            // Set tool tip.
            this.m_oFilterButtonToolTip.RemoveAll();
            var sFilterTooltip = eFilterImage == GeneralImagesHelper.EFilterImage.NotDefined ? CysaRo.LocalizedStrings.SR.ColFilterDsgn_DefineFilter : CysaRo.LocalizedStrings.SR.ColFilterDsgn_Clear;
            this.m_oFilterButtonToolTip.SetToolTip(this.btnFilter, sFilterTooltip);
        }

        /// <summary>
        /// Install model in the tree.
        /// </summary>
        /// <param name="oModel"></param>
        /// <param name="sFileName"></param>
        /// <param name="bIsCurrentModel">Default not current model, only set to true by FillTreeview when the current model needs to be installed into the tree</param>
        /// <returns></returns>
        private TreeNodeAdv InstallModelNodeInTree(DataModel oModel, string sFileName, bool bIsCurrentModel = false) {
            DataModel oTaskModel = oModel;
            TreeNodeAdv oFileNode = new TreeNodeAdv();
            TreeNodeAdvSubItem oType = new TreeNodeAdvSubItem(){Alignment = StringAlignment.Center};
            TreeNodeAdvSubItem oId = new TreeNodeAdvSubItem(){Alignment = StringAlignment.Center};
            TreeNodeAdvSubItem oTestDate = new TreeNodeAdvSubItem(){Alignment = StringAlignment.Center};
            var oStandardTestPlan = new TreeNodeAdvSubItem(){Alignment = StringAlignment.Center};
            oTestDate.Text = "";

            try {
                oFileNode.Text         = Path.GetFileName(sFileName);
                oFileNode.HelpText     = sFileName;
                oFileNode.NodeStyle.TextColor = Color.Navy;
                if (bIsCurrentModel) {
                    oFileNode.NodeStyle.Font = new Font(oFileNode.NodeStyle.Font, FontStyle.Bold | FontStyle.Italic);
                    oFileNode.NodeStyle.Background = new BrushInfo(new BrushInfo(Color.LightYellow));
                } else {
                    oFileNode.NodeStyle.Font  = new Font(oFileNode.NodeStyle.Font, FontStyle.Bold);
                }
                // The apparatus type is shown as the localised enum string selected by the
                // "AppCode" key.
                oType.Text = CysaRo.CysaRo.Localizer.EnumString(typeof(Obsaro.IO.EApparatus), oTaskModel.ApparatusType, "AppCode");

                // Shows "*" when SpecialId is blank, and otherwise the trimmed serial number.
                oId.Text = string.IsNullOrWhiteSpace(oTaskModel.Nameplate.SpecialId) ? "*" : oTaskModel.Nameplate.SerialNumber.Trim();

                // Five sub-items: the same empty date item fills the first, fourth and fifth
                // slots, with type and ID in the second and third.
                oFileNode.SubItems.AddRange(new TreeNodeAdvSubItem[] {oTestDate, oType, oId, oTestDate, oTestDate});

                if (!bIsCurrentModel) {
                    // The asset node is the first entry of its own leaf list, so FilterTree also
                    // tests the file name.
                    this.m_cLeafNodes.Add(oFileNode, new List<TreeNodeAdv>() {oFileNode});
                }
              
                // Begin populating the model in the tree
                int Scount = 1; // Number of sessions
                int TCcount = 1; // Number of Custom Tests
                int TScount = 1; // Number of Standard Tests
              
                // Sessions are sorted by UTC creation date, and the shown session numbers follow
                // that order.
                oTaskModel.DtaSession.OrderBy(s => s.SessionCreatedDate_UTC ).ToList().ForEach(session => {
                    
                    // Don't show current session
                    if ( session == this.m_oSFRADataModel.CurrentDtaSession ) {
                        Scount++;
                        TCcount = 1;
                        TScount = 1;
                        return;
                    }
                    // Session Node
                    TreeNodeAdv SessionNode = new TreeNodeAdv();
                    oFileNode.Nodes.Add(SessionNode);

                    if (!bIsCurrentModel) {
                        this.m_cLeafNodes[oFileNode].Add(SessionNode);
                    }

                    // Iterate thru the customtests and add each test result to the node.
                    session.Apparatus.SFRACustomTestList.ForEach(SFRACustomTest => {
                       TreeNodeAdv TestNode = this.PopulateTestResultsinLeaves(session, SFRACustomTest, oTaskModel, oFileNode, SessionNode, ref Scount, ref TCcount, SR.SFRA_Testplan_Custom, Path.GetFileName(sFileName), bIsCurrentModel);
                       TCcount++;
                    });

                    // Iterate thru the standardtests and add each test result to the node.
                    session.Apparatus.SFRAStandardTestList?.ForEach(SFRAStandardTest => {
                        TreeNodeAdv TestNode = this.PopulateTestResultsinLeaves(session, SFRAStandardTest, oTaskModel, oFileNode, SessionNode, ref Scount, ref TScount, SR.SFRA_Testplan_Standard, Path.GetFileName(sFileName), bIsCurrentModel);
                       TScount++;
                    });

                    // Done with this session, increment counter and reset TC/TS counters
                    Scount++;
                    TCcount = 1;
                    TScount = 1;
                });

            } catch ( Exception ex ) {
                System.Console.WriteLine(ex.StackTrace);
                // On an exception the partly built node is still returned and added to the tree.
                return oFileNode;
            }

            return oFileNode;
        }

        #region ExpandNodes
        /// <summary>
        /// Populate treeview with traces from the folder.
        /// </summary>
        private void FillTreeview() {
            // Asks any previous run to stop; the wait further down lets it finish before a new run
            // starts.
            bgWorker1.CancelAsync();

            // Set this as filling tree, so during the AfterSelect Event the expansion doesn't impact the filling of nodes.
            this.m_bIsFillingTree = true;
            this.tree1.Nodes.Clear();
            this.m_cLeafNodes.Clear();
            this.m_cResultNodeList.Clear();
            this.tree1.Refresh();

            
            // Get valid extensions.
            string sFileExtensions = ".sfra$|.csv$|.sfrx$|.xml$|.xfra$|.tfra$|.fra$|.frax$|.ptm$|.vfraTest$";

            string[] cLoadFileList;
            // The first call reads the MRU head, because the combo handlers have not run yet;
            // later calls read the combo's selected item.
            string sFolder = this.m_bFirstAccess ? this.FoldersMRU.Values[0] : ((string)this.cmbFolder.SelectedItem).Trim();
            this.m_bFirstAccess = false;

            // Add folder to MRU list
            this.FoldersMRU.AddValue(sFolder);


                // Get list of file paths.
                try {
                // Subfolders are included when the checkbox is ticked. Errors such as a missing or
                // inaccessible folder are printed, and the method returns with the tree empty.
                cLoadFileList = Directory.EnumerateFiles(sFolder, "*.*", this.chkSubfolders.Checked ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly).Where(s => Regex.IsMatch(s, sFileExtensions)).ToArray();
                } catch ( Exception ex ) {
                    System.Console.WriteLine(ex.ToString());
                    return;
                }

            // Exclude current file.
            cLoadFileList = cLoadFileList.ToList().Where(s => ( s.Replace("\\", "") != DtaDispatcher.CurrentOpenFile.Replace("\\", "") )).Select(s => s).ToArray();


            if (cLoadFileList.Length != 0) {

                this.progressBar1.Value = 1;
                // E.g. with 12 files the bar runs from 1 to 13, one step per file reported.
                this.progressBar1.Maximum = cLoadFileList.Length + 1; // Set the minimum to 2 to account for Current Asset node added.

                if (cLoadFileList.Length > 10) { // If loading more than 10 files, show a progress bar becasue it will take a while to import
                    this.progressBar1.Show();
                this.progressBar1.Refresh();
                    this.Cursor = Cursors.WaitCursor;
                }

                try {
                 

                    // This ensures that the current backgroundworker exits before running one again
                    while ( bgWorker1.IsBusy) {
                        Thread.Sleep(250);
                        Application.DoEvents();
                    }
                        // Controls are disabled and tree painting is suspended until
                        // BgWorker_RunWorkerCompleted re-enables them and calls EndUpdate.
                        this.CallSetControlsState(false);
                        this.tree1.BeginUpdate();
                        // The open model is listed only with more than one session. With a single
                        // session its node would have no children, because the current session is
                        // skipped.
                        if (m_oSFRADataModel.DtaSession.Count > 1) {
                        this.tree1.Nodes.Add(this.InstallModelNodeInTree(m_oSFRADataModel, SR.SFRA_GetTraceDlg_ThisApparatus, true));
                        }
                        // Exceptions from starting the run are swallowed without a message.
                        this.bgWorker1.RunWorkerAsync(cLoadFileList);
                } catch ( Exception ) {
                }

            } else { //In case the loaded folder is empty add the current unit
                // No matching files: only the current-apparatus node is built, synchronously, and
                // no worker run starts.
                if (m_oSFRADataModel.DtaSession.Count > 1)
                { 
                    this.tree1.Nodes.Add(this.InstallModelNodeInTree(m_oSFRADataModel, SR.SFRA_GetTraceDlg_ThisApparatus, true));
                }
            }
        }
        #endregion

        #region SetControlsState
        /// <summary>
        /// Turns the folder, filter, selection and navigation controls on or off together around a
        /// background load. OK is enabled only when SelectedResults is non-empty.
        /// </summary>
        private void CallSetControlsState(bool bEnabled) {
            // Enable/Disable controls.
            this.lnkExpandAll.Enabled = bEnabled;
            this.lnkCollapseAll.Enabled = bEnabled;
            this.lnkSessions.Enabled = bEnabled;
            this.lnkSelNone.Enabled = bEnabled;
            this.lnkSelAll.Enabled = bEnabled;
            this.lnkRefresh.Enabled = bEnabled;
           this.btnFilter.Enabled = bEnabled;
            this.txtFilter.Enabled = bEnabled;
            this.btnOK.Enabled = bEnabled && this.SelectedResults.Count > 0;
            this.chkSubfolders.Enabled = bEnabled;
            this.btnUpFolder.Enabled = bEnabled;
            this.cmbFolder.Enabled = bEnabled;
            this.btnBrowseFolders.Enabled = bEnabled;
        }
        #endregion

        #region Filter Tree Logic

        // Utility method for filtering the tree.
        private void FilterTree() {
            // Get filter text.
            string sFilterText = this.txtFilter.Text.Trim();

            // No filter text: show all nodes.
            if ( sFilterText.Length == 0 ) {
                // Empty filter: every registered node becomes visible again.
                foreach ( var branch in m_cLeafNodes ) {
                    foreach ( var child in branch.Value ) {
                        child.TreeView = this.tree1;
                        child.Visible = true;
                    }
                }
                this.tree1.Refresh();
                return;
            }

            this.tree1.BeginUpdate();
            foreach ( var branch in m_cLeafNodes ) {
                var childnodes = branch.Value; //all child nodes of the asset
                var assetNode = branch.Key; // asset node

                assetNode.TreeView = this.tree1;
                // The asset node is the first entry of its own list, so this default is overridden
                // when any node in the group matches.
                assetNode.Visible = false; // Hide by default.

                // filter to show all the children of an asset node that contains the searchphrase 
                foreach ( var child in childnodes ) {
                    if ( child.Text.Contains(sFilterText, StringComparison.CurrentCultureIgnoreCase) ) { //The Searchphrase is anywhere in the filename
                        foreach ( var siblings in childnodes ) {
                            siblings.TreeView = this.tree1;
                            siblings.Visible = true;
                        }

                        // The first match settles the group, so the remaining children are not
                        // tested.
                        break;
                    } else { // the search phrase doesnt include the asset name
                        foreach ( var siblings in childnodes ) {
                            siblings.TreeView = this.tree1;
                            siblings.Visible = false;
                        }
                    }
                }
            }
            this.tree1.EndUpdate();

            // Refresh the tree.
            this.tree1.Refresh();
        }

        #endregion

        /// <summary>
        /// Lists only MRU folders that still exist, selects the first and shows it shortened.
        /// Setting SelectedIndex can raise CmbFolder_SelectedIndexChanged.
        /// </summary>
        private void PopulateMRUCombo() {
            this.cmbFolder.Items.Clear();

            for ( int i = 0; i < FoldersMRU.Values.Length; i++ ) {
                if ( Directory.Exists(FoldersMRU.Values[i]) ) {
                    this.cmbFolder.Items.Add(FoldersMRU.Values[i]);
                }
            }

            if ( this.cmbFolder.Items.Count > 0 ) {
                this.cmbFolder.SelectedIndex = 0;
                this.cmbFolder.Text = PathShortener(( string ) this.cmbFolder.SelectedItem, 40);
            }
        }

        /// <summary>
        /// Calls the shell's PathCompactPathEx to fit the path into a buffer of the given size,
        /// with the middle replaced by an ellipsis. The StringBuilder gets one extra character of
        /// capacity.
        /// </summary>
        private static string PathShortener(string path, int length) {
            StringBuilder sb = new StringBuilder(length + 1);
            PathCompactPathEx(sb, path, length, 0);
            return sb.ToString();
        }




        /// <summary>
        /// Windows shell API; CharSet.Auto selects the wide-character entry point on current
        /// Windows.
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Auto)]
        static extern bool PathCompactPathEx([Out] StringBuilder pszOut, string szPath, int cchMax, int dwFlags);

        private void RefreshNodeCount() {
            // Counts every checked node, and only result nodes show checkboxes.
            this.lblSelected.Text = SR.SFRA_SelectedCount(this.tree1.CheckedNodes == null ? 0 : this.tree1.CheckedNodes.Count);
        }

        /// <summary>
        /// Adds one test node under the session node and one checkable result node per result. It
        /// tags each result node with its SFRATestResult, fills missing metadata and registers the
        /// nodes. The session node's text is rewritten on every call with the same value, and both
        /// ref counters are only read here.
        /// </summary>
        private TreeNodeAdv PopulateTestResultsinLeaves(DtaSession oSession, SFRATestBase oSFRACustomTest, DataModel oModel, TreeNodeAdv oAssetName, TreeNodeAdv oSessionNode, ref Int32 iSessioncount, ref int iTestCount, string sTestIdentifier, string sFileName = "", bool bIsCurrentModel = false) {

            TreeNodeAdv oTestNode   = new TreeNodeAdv();
            TreeNodeAdv oResultNode = new TreeNodeAdv();
            int iResultCount = 1;
            String sConvertedSource = "";
            // Adds a ">> version" suffix to the session text when the model records which version
            // created it.
            if (oModel.CreatedByVersion != null) {
               sConvertedSource = ">> " + oModel.CreatedByVersion;
            }

            oSessionNode.Text = SR.SFRA_ANALYSIS_Session + " " + iSessioncount.ToString() + ". " + SR.SFRA_ANALYSIS_Format + ": " + oSession.Apparatus.AdminData.SessionOrigin.ToString() + " " + sConvertedSource;
            oTestNode = new TreeNodeAdv();



            // Fillers for the four sub-item columns, so the test row shows nothing beside its
            // name.
            oTestNode.SubItems.AddRange(new[] { m_oPlaceHolder, m_oPlaceHolder, m_oPlaceHolder, m_oPlaceHolder });

            // E.g. the prefix passed in, then " #: 2::" and the test's own identifier, for the
            // second test of that kind in the session.
            oTestNode.Text = sTestIdentifier + " " + SR.SFRA_ANALYSIS_Test + " #: " + iTestCount.ToString() + "::" + oSFRACustomTest.TestIdentifier;
            oSessionNode.Nodes.Add(oTestNode);
            if (!bIsCurrentModel) {
                this.m_cLeafNodes[oAssetName].Add(oTestNode);
            }
            // Install results.
            oSFRACustomTest.SFRATestResults.ForEach(oSFRATestResult => {
                var oTestDate = new TreeNodeAdvSubItem() { Alignment = StringAlignment.Center };
                // The date is stored in UTC and shown in local time in the result's date format.
                oTestDate.HelpText = oSFRATestResult.DateTested_UTC.ToLocalTime().ToString(SFRATestResult.DATE_TIME_FORMAT);
                oTestDate.Text = oSFRATestResult.DateTested_UTC.ToLocalTime().ToString(SFRATestResult.DATE_TIME_FORMAT);
                oResultNode = new TreeNodeAdv();
                oResultNode.ShowCheckBox = true;
                var oSwatch = new TreeNodeAdvSubItem() { Alignment = StringAlignment.Center };
                oSwatch.Background = new BrushInfo(oSFRATestResult.CustomColor);

                // The order matches the columns after the name: swatch, type and ID fillers, then
                // test date.
                oResultNode.SubItems.AddRange(new[] { oSwatch, m_oPlaceHolder, m_oPlaceHolder, oTestDate });
                oResultNode.Text = SR.SFRA_ANALYSIS_Result + " #: " + iResultCount++;

                // Changes the loaded result itself. A blank imported file name gets the source
                // file's name, and a MinValue session time gets the session's creation date.
                if (oSFRATestResult.TestReference.MetaData.ImportedFileName.Trim() == string.Empty) {
                    oSFRATestResult.TestReference.MetaData.ImportedFileName = sFileName;
                }

                if (oSFRATestResult.TestReference.MetaData.SessionDateTime_UTC.Equals(DateTime.MinValue)) {
                    oSFRATestResult.TestReference.MetaData.SessionDateTime_UTC = oSession.SessionCreatedDate_UTC;
                }

                // Location and serial number are always overwritten from the session and the
                // model's nameplate.
                oSFRATestResult.TestReference.MetaData.Location = oSession.Location;
                oSFRATestResult.TestReference.MetaData.SerialNumber = oModel.Nameplate.SerialNumber;

                // btnOK_Click reads the Tag; asset, session and test nodes have none and are
                // skipped there.
                oResultNode.Tag = oSFRATestResult;
                oTestNode.Nodes.Add(oResultNode);
                if (!bIsCurrentModel) {
                    this.m_cLeafNodes[oAssetName].Add(oResultNode);
                }
                // Registered whether or not the model is the current one, so Select All/None also
                // reach the open model's other sessions.
                this.m_cResultNodeList.Add(oResultNode);
            });

            return oTestNode;
        }
        #endregion

        #region UI Event Handlers
        /// <summary>
        /// Builds SelectedResults from the checked result nodes; the dialog then closes because the
        /// button's DialogResult is OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            // Check the count of the current model, then the other sessions to add all traces chosen

            foreach (TreeNodeAdv _checkedTrace in this.tree1.CheckedNodes ) {
                var oResult = _checkedTrace.Tag as SFRATestResult;
                if ( oResult == null ) {
                    continue;
                }

                DtaSession oSession = this.m_oSFRADataModel.CurrentDtaSession;
                
                // Make sure we dont add any traces already in the analysis
                if (oSession.Apparatus.SFRACustomTestList.SelectMany(s => s.SFRATestResults).Where(s => s == oResult).Take(1).Count() == 1) {
                    continue; // ignore any test result already in the analysis
                }

                if (oSession.Apparatus.SFRAStandardTestList.SelectMany(s => s.SFRATestResults).Where(s => s == oResult).Take(1).Count() == 1) {
                    continue; // ignore any test result already in the analysis
                }
                
                // BaseCopy fills a new result bound to the dialog's model, and that copy, flagged
                // as foreign, is what the caller receives.
                SFRATestResult oTRCopy = new SFRATestResult();
                oResult.BaseCopy(oTRCopy, oResult.TestReference, m_oSFRADataModel, true);
                oTRCopy.IsForeignTrace = true;
                this.SelectedResults.Add(oTRCopy);
            }

            // Stops any load that is still running as the dialog closes.
            this.bgWorker1.CancelAsync();
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container, which owns the tooltip, flow layout and
        /// button helpers.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ( disposing && ( this.components != null ) ) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        private System.ComponentModel.IContainer components;
        private MultiColumnTreeView tree1;
        private System.Windows.Forms.Panel pnlLinks;
        private System.Windows.Forms.LinkLabel lnkSessions;
        private System.Windows.Forms.LinkLabel lnkSelAll;
        private System.Windows.Forms.LinkLabel lnkSelNone;
        private Syncfusion.Windows.Forms.Tools.FlowLayout flowLayoutLinks;
        private System.Windows.Forms.GroupBox grpLookin;
        private System.Windows.Forms.Label lblLookIn;
        private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkSubfolders;
        private System.Windows.Forms.Panel pnlRefresh;
        private System.Windows.Forms.LinkLabel lnkRefresh;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Button btnFilter;
        private System.Windows.Forms.Button btnUpFolder;
        private HintPanelButton btnOK;
        private HintPanelButton btnCancel;
        private BackgroundWorker bgWorker1;
        private CheckBox chkTestFilter;
        private LinkLabel lnkExpandAll;
        private LinkLabel lnkCollapseAll;
        private ToolTip toolTip1;
        private Button btnBrowseFolders;
        private ComboBoxAdv cmbFolder;
        private Label lblSelected;
        private ProgressBar progressBar1;

        /// <summary>
        /// Designer layout. The order of the column AddRange call defines the C* column indices
        /// used above.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvSubItemStyleInfo treeNodeAdvSubItemStyleInfo1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvSubItemStyleInfo();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdvStyleInfo treeColumnAdvStyleInfo1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdvStyleInfo();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv2 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv3 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv4 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv treeColumnAdv5 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv();
            Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeViewVisualStyle multiColumnTreeViewVisualStyle1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeViewVisualStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddForeignTraceDialog));
            this.tree1 = new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeView();
            this.pnlLinks = new System.Windows.Forms.Panel();
            this.lnkExpandAll = new System.Windows.Forms.LinkLabel();
            this.lnkCollapseAll = new System.Windows.Forms.LinkLabel();
            this.lnkSessions = new System.Windows.Forms.LinkLabel();
            this.lnkSelNone = new System.Windows.Forms.LinkLabel();
            this.lnkSelAll = new System.Windows.Forms.LinkLabel();
            this.flowLayoutLinks = new Syncfusion.Windows.Forms.Tools.FlowLayout(this.components);
            this.grpLookin = new System.Windows.Forms.GroupBox();
            this.cmbFolder = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
            this.btnBrowseFolders = new System.Windows.Forms.Button();
            this.chkTestFilter = new System.Windows.Forms.CheckBox();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.btnFilter = new System.Windows.Forms.Button();
            this.btnUpFolder = new System.Windows.Forms.Button();
            this.lblLookIn = new System.Windows.Forms.Label();
            this.chkSubfolders = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.pnlRefresh = new System.Windows.Forms.Panel();
            this.lblSelected = new System.Windows.Forms.Label();
            this.lnkRefresh = new System.Windows.Forms.LinkLabel();
            this.btnOK = new Obsaro.UI.Shared.HintPanelButton(this.components);
            this.btnCancel = new Obsaro.UI.Shared.HintPanelButton(this.components);
            this.bgWorker1 = new System.ComponentModel.BackgroundWorker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.tree1)).BeginInit();
            this.pnlLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutLinks)).BeginInit();
            this.grpLookin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubfolders)).BeginInit();
            this.pnlRefresh.SuspendLayout();
            this.SuspendLayout();
            // 
            // tree1
            // 
            this.tree1.AutoAdjustMultiLineHeight = true;
            treeNodeAdvStyleInfo1.CheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            treeNodeAdvStyleInfo1.DisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            treeNodeAdvStyleInfo1.DisabledOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            treeNodeAdvStyleInfo1.HoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            treeNodeAdvStyleInfo1.HoverOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(249)))));
            treeNodeAdvStyleInfo1.IntermediateCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            treeNodeAdvStyleInfo1.IntermediateDisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            treeNodeAdvStyleInfo1.IntermediateHoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            treeNodeAdvStyleInfo1.OptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            treeNodeAdvStyleInfo1.SelectedOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tree1.BaseStylePairs.AddRange(new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair[] {
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard", treeNodeAdvStyleInfo1),
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - SubItem", treeNodeAdvSubItemStyleInfo1),
            new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair("Standard - Column", treeColumnAdvStyleInfo1)});
            this.tree1.BeforeTouchSize = new System.Drawing.Size(816, 412);
            this.tree1.Border3DStyle = System.Windows.Forms.Border3DStyle.Etched;
            treeColumnAdv1.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv1.Highlighted = false;
            treeColumnAdv1.Text = "$Filename";
            treeColumnAdv1.Width = 475;
            treeColumnAdv2.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv2.Highlighted = false;
            treeColumnAdv2.Width = 25;
            treeColumnAdv3.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv3.Highlighted = false;
            treeColumnAdv3.Text = "$Type";
            treeColumnAdv3.Width = 50;
            treeColumnAdv4.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv4.Highlighted = false;
            treeColumnAdv4.Text = @"$ID";
            treeColumnAdv4.Width = 85;
            treeColumnAdv5.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv5.Highlighted = false;
            treeColumnAdv5.Text = @"$Test Date";
            treeColumnAdv5.Width = 150;
            this.tree1.Columns.AddRange(new Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeColumnAdv[] {
            treeColumnAdv1,
            treeColumnAdv2,
            treeColumnAdv3,
            treeColumnAdv4,
            treeColumnAdv5});
            this.tree1.ColumnsHeaderBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.tree1.FullRowSelect = true;
            this.tree1.GutterSpace = 5;
            // 
            // tree1.HelpTextControl
            // 
            this.tree1.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tree1.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.tree1.HelpTextControl.Name = "m_helpText";
            this.tree1.HelpTextControl.Size = new System.Drawing.Size(49, 15);
            this.tree1.HelpTextControl.TabIndex = 0;
            this.tree1.HelpTextControl.Text = "help text";
            this.tree1.Location = new System.Drawing.Point(76, 86);
            this.tree1.Name = "tree1";
            this.tree1.Size = new System.Drawing.Size(816, 412);
            this.tree1.TabIndex = 0;
            this.tree1.Text = "multiColumnTreeView1";
            multiColumnTreeViewVisualStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.CheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.DisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.DisabledOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.HoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.HoverOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(249)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.IntermediateCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.IntermediateDisabledCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.IntermediateHoverCheckColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.OptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.SelectedOptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.tree1.ThemeStyle = multiColumnTreeViewVisualStyle1;
            // 
            // tree1.ToolTipControl
            // 
            this.tree1.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.tree1.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tree1.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.tree1.ToolTipControl.Name = "m_toolTip";
            this.tree1.ToolTipControl.Size = new System.Drawing.Size(41, 15);
            this.tree1.ToolTipControl.TabIndex = 1;
            this.tree1.ToolTipControl.Text = "toolTip";
            // 
            // pnlLinks
            // 
            this.pnlLinks.Controls.Add(this.lnkExpandAll);
            this.pnlLinks.Controls.Add(this.lnkCollapseAll);
            this.pnlLinks.Controls.Add(this.lnkSessions);
            this.pnlLinks.Controls.Add(this.lnkSelNone);
            this.pnlLinks.Controls.Add(this.lnkSelAll);
            this.pnlLinks.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlLinks.Location = new System.Drawing.Point(76, 501);
            this.pnlLinks.Name = "pnlLinks";
            this.pnlLinks.Size = new System.Drawing.Size(643, 35);
            this.pnlLinks.TabIndex = 4;
            // 
            // lnkExpandAll
            // 
            this.lnkExpandAll.AutoSize = true;
            this.lnkExpandAll.Location = new System.Drawing.Point(10, 7);
            this.lnkExpandAll.Name = "lnkExpandAll";
            this.lnkExpandAll.Size = new System.Drawing.Size(74, 16);
            this.lnkExpandAll.TabIndex = 9;
            this.lnkExpandAll.TabStop = true;
            this.lnkExpandAll.Text = "$Expand All";
            // 
            // lnkCollapseAll
            // 
            this.lnkCollapseAll.AutoSize = true;
            this.lnkCollapseAll.Location = new System.Drawing.Point(94, 7);
            this.lnkCollapseAll.Name = "lnkCollapseAll";
            this.lnkCollapseAll.Size = new System.Drawing.Size(80, 16);
            this.lnkCollapseAll.TabIndex = 8;
            this.lnkCollapseAll.TabStop = true;
            this.lnkCollapseAll.Text = "$Collpase all";
            // 
            // lnkSessions
            // 
            this.lnkSessions.AutoSize = true;
            this.lnkSessions.Location = new System.Drawing.Point(184, 7);
            this.lnkSessions.Name = "lnkSessions";
            this.lnkSessions.Size = new System.Drawing.Size(161, 16);
            this.lnkSessions.TabIndex = 7;
            this.lnkSessions.TabStop = true;
            this.lnkSessions.Text = "$Show latest sessions only";
            // 
            // lnkSelNone
            // 
            this.lnkSelNone.AutoSize = true;
            this.lnkSelNone.Location = new System.Drawing.Point(355, 7);
            this.lnkSelNone.Name = "lnkSelNone";
            this.lnkSelNone.Size = new System.Drawing.Size(82, 16);
            this.lnkSelNone.TabIndex = 6;
            this.lnkSelNone.TabStop = true;
            this.lnkSelNone.Text = "$Select none";
            // 
            // lnkSelAll
            // 
            this.lnkSelAll.AutoSize = true;
            this.lnkSelAll.Location = new System.Drawing.Point(447, 7);
            this.lnkSelAll.Name = "lnkSelAll";
            this.lnkSelAll.Size = new System.Drawing.Size(67, 16);
            this.lnkSelAll.TabIndex = 5;
            this.lnkSelAll.TabStop = true;
            this.lnkSelAll.Text = "$Select all";
            // 
            // flowLayoutLinks
            // 
            this.flowLayoutLinks.Alignment = Syncfusion.Windows.Forms.Tools.FlowAlignment.Near;
            // 
            // 
            // 
            this.flowLayoutLinks.ContainerControl = this.pnlLinks;
            this.flowLayoutLinks.HGap = 10;
            this.flowLayoutLinks.HorzNearMargin = 10;
            this.flowLayoutLinks.TopMargin = 7;
            // 
            // grpLookin
            // 
            this.grpLookin.Controls.Add(this.cmbFolder);
            this.grpLookin.Controls.Add(this.btnBrowseFolders);
            this.grpLookin.Controls.Add(this.chkTestFilter);
            this.grpLookin.Controls.Add(this.txtFilter);
            this.grpLookin.Controls.Add(this.btnFilter);
            this.grpLookin.Controls.Add(this.btnUpFolder);
            this.grpLookin.Controls.Add(this.lblLookIn);
            this.grpLookin.Controls.Add(this.chkSubfolders);
            this.grpLookin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpLookin.ForeColor = System.Drawing.Color.Blue;
            this.grpLookin.Location = new System.Drawing.Point(4, 8);
            this.grpLookin.Name = "grpLookin";
            this.grpLookin.Size = new System.Drawing.Size(960, 56);
            this.grpLookin.TabIndex = 5;
            this.grpLookin.TabStop = false;
            // 
            // cmbFolder
            // 
            this.cmbFolder.BeforeTouchSize = new System.Drawing.Size(360, 24);
            this.cmbFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFolder.DropDownWidth = 600;
            this.cmbFolder.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFolder.Location = new System.Drawing.Point(139, 15);
            this.cmbFolder.MaxDropDownItems = 12;
            this.cmbFolder.Name = "cmbFolder";
            this.cmbFolder.Size = new System.Drawing.Size(360, 24);
            this.cmbFolder.TabIndex = 13;
            // 
            // btnBrowseFolders
            // 
            this.btnBrowseFolders.Location = new System.Drawing.Point(505, 15);
            this.btnBrowseFolders.Name = "btnBrowseFolders";
            this.btnBrowseFolders.Size = new System.Drawing.Size(30, 23);
            this.btnBrowseFolders.TabIndex = 12;
            this.btnBrowseFolders.Text = "...";
            this.btnBrowseFolders.UseVisualStyleBackColor = true;
            // 
            // chkTestFilter
            // 
            this.chkTestFilter.AutoSize = true;
            this.chkTestFilter.Location = new System.Drawing.Point(760, 34);
            this.chkTestFilter.Name = "chkTestFilter";
            this.chkTestFilter.Size = new System.Drawing.Size(94, 20);
            this.chkTestFilter.TabIndex = 11;
            this.chkTestFilter.Text = "$FilterTests";
            this.chkTestFilter.UseVisualStyleBackColor = true;
            this.chkTestFilter.Visible = false;
            // 
            // txtFilter
            // 
            this.txtFilter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilter.Location = new System.Drawing.Point(760, 11);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(186, 22);
            this.txtFilter.TabIndex = 7;
            // 
            // btnFilter
            // 
            this.btnFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnFilter.Location = new System.Drawing.Point(722, 15);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(32, 32);
            this.btnFilter.TabIndex = 6;
            this.btnFilter.UseVisualStyleBackColor = true;
            // 
            // btnUpFolder
            // 
            this.btnUpFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUpFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnUpFolder.Image")));
            this.btnUpFolder.Location = new System.Drawing.Point(111, 15);
            this.btnUpFolder.Name = "btnUpFolder";
            this.btnUpFolder.Size = new System.Drawing.Size(22, 22);
            this.btnUpFolder.TabIndex = 5;
            this.btnUpFolder.UseVisualStyleBackColor = true;
            // 
            // lblLookIn
            // 
            this.lblLookIn.Font = new System.Drawing.Font("Arial", 8.930233F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLookIn.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblLookIn.Location = new System.Drawing.Point(0, 2);
            this.lblLookIn.Name = "lblLookIn";
            this.lblLookIn.Size = new System.Drawing.Size(105, 46);
            this.lblLookIn.TabIndex = 0;
            this.lblLookIn.Text = "$Look in folder:";
            this.lblLookIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkSubfolders
            // 
            this.chkSubfolders.BeforeTouchSize = new System.Drawing.Size(156, 46);
            this.chkSubfolders.Font = new System.Drawing.Font("Arial", 8.930233F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSubfolders.ForeColor = System.Drawing.Color.DarkBlue;
            this.chkSubfolders.Location = new System.Drawing.Point(543, 3);
            this.chkSubfolders.MetroColor = System.Drawing.Color.Empty;
            this.chkSubfolders.Name = "chkSubfolders";
            this.chkSubfolders.Size = new System.Drawing.Size(156, 46);
            this.chkSubfolders.StretchImage = false;
            this.chkSubfolders.TabIndex = 2;
            this.chkSubfolders.Text = "$Include subfolders";
            this.chkSubfolders.ThemesEnabled = false;
            // 
            // pnlRefresh
            // 
            this.pnlRefresh.Controls.Add(this.lblSelected);
            this.pnlRefresh.Location = new System.Drawing.Point(725, 501);
            this.pnlRefresh.Name = "pnlRefresh";
            this.pnlRefresh.Size = new System.Drawing.Size(167, 35);
            this.pnlRefresh.TabIndex = 7;
            // 
            // lblSelected
            // 
            this.lblSelected.Location = new System.Drawing.Point(39, 5);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(121, 24);
            this.lblSelected.TabIndex = 0;
            this.lblSelected.Text = "$Selected {0}";
            this.lblSelected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lnkRefresh
            // 
            this.lnkRefresh.AutoSize = true;
            this.lnkRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkRefresh.Location = new System.Drawing.Point(835, 68);
            this.lnkRefresh.Name = "lnkRefresh";
            this.lnkRefresh.Size = new System.Drawing.Size(57, 15);
            this.lnkRefresh.TabIndex = 7;
            this.lnkRefresh.TabStop = true;
            this.lnkRefresh.Text = "$Refresh";
            this.lnkRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(212, 228, 250);
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnOK.Location = new System.Drawing.Point(660, 557);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "$Ok";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(212, 228, 250);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCancel.Location = new System.Drawing.Point(792, 557);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "$Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // bgWorker1
            // 
            this.bgWorker1.WorkerReportsProgress = true;
            this.bgWorker1.WorkerSupportsCancellation = true;
            // 
            // progressBar1
            // 
            this.progressBar1.ForeColor = System.Drawing.Color.Lime;
            this.progressBar1.Location = new System.Drawing.Point(76, 567);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(178, 8);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 13;
            this.progressBar1.Value = 1;
            this.progressBar1.Visible = false;
            // 
            // AddForeignTraceDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(969, 597);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lnkRefresh);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlRefresh);
            this.Controls.Add(this.grpLookin);
            this.Controls.Add(this.pnlLinks);
            this.Controls.Add(this.tree1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddForeignTraceDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "$AddFileToAnaylsisDialog";
            ((System.ComponentModel.ISupportInitialize)(this.tree1)).EndInit();
            this.pnlLinks.ResumeLayout(false);
            this.pnlLinks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutLinks)).EndInit();
            this.grpLookin.ResumeLayout(false);
            this.grpLookin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubfolders)).EndInit();
            this.pnlRefresh.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Properties

        /// <summary>
        /// Carries one parsed file's path and converted model from the worker thread to
        /// BgWorker_ProgressChanged through ReportProgress's user state.
        /// </summary>
        public class TraceTaskProgress {
            private string m_sFilePath = string.Empty;
            private DataModel m_oModel;

            public TraceTaskProgress(string sPath, DataModel oModel) {
                this.FilePath = sPath;
                this.Model = oModel;
            }

            public string FilePath { get => this.m_sFilePath; set => this.m_sFilePath = value; }
            public DataModel Model { get => this.m_oModel; set => this.m_oModel = value; }
            public TreeNodeAdv TreeNode { get; set; }
        }
        #endregion
    }
}
