/*
 * Lists the files of the selected types in one folder and keeps the list in step with the folder
 * box, Browse dialog, Refresh button and subfolder check box. Each path ends in ScanFiles, which
 * checks the folder, gathers the selected types and starts the scanner with the panel as both
 * listener and parent control. The scanner answers later through DataListChanged, which rebuilds
 * the list view and, for a completed scan, hands a handler the files split into top-folder and
 * subfolder groups. m_bIsScannerStarted is set when a scan starts and cleared when its results
 * arrive.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Microsoft.Win32;
using Syncfusion.Windows.Forms.Tools;

using CysaRo.LocalizedStrings;
using Obsaro.IO;

namespace Obsaro.UI.LeafPanels
{
    /// <summary>
    /// The Browse tab of the Files tab: the files of the program's types in one folder (and its
    /// subfolders when asked), found by the file handler's scanner. The folder and the
    /// include-subfolders choice are kept in the registry, per type when folders are kept by type.
    /// </summary>
    public class FileBrowser : FileLeafPanelBase, IFileScannerListener
    {
        protected BorderLayout m_oLayout;
        protected Panel m_pnlFolder;
        protected Panel m_pnlList;
        protected Label m_lblFolder;
        protected TextBox m_txtFolder;
        protected Button m_btnBrowse;
        protected Button m_btnRefresh;
        protected CheckBox m_chkSubfolders;
        protected Label m_lblBadFolder;
        /// <summary>
        /// Shares its bounds with m_lblBadFolder; ScanFiles hides it before each scan and
        /// DataListChanged shows it only for an empty result, so the two warnings never overlap.
        /// </summary>
        protected Label m_lblNoFilesFound;
        protected GroupBox m_grpExclusive;
        protected GroupBox m_grpInclusive;
        /// <summary>
        /// Sized to MAX_TYPE_COUNT and filled by BuildSelectors, so these arrays hold one selector
        /// and two labels per type row.
        /// </summary>
        protected RadioButton[] m_arbExclusive = new RadioButton[MAX_TYPE_COUNT];
        protected CheckBox[] m_achkInclusive = new CheckBox[MAX_TYPE_COUNT];
        protected Label[] m_alblExcType = new Label[MAX_TYPE_COUNT];
        protected Label[] m_alblExcExtension = new Label[MAX_TYPE_COUNT];
        protected Label[] m_alblIncType = new Label[MAX_TYPE_COUNT];
        protected Label[] m_alblIncExtension = new Label[MAX_TYPE_COUNT];

        private string m_sCurrentFolder = string.Empty;

        public FileBrowser(IFileHandler oFileHost)
        {
            InitializeComponent();
            m_oFileBrowserScanner = oFileHost.FileBrowserInfo.FileScanner;
            SetupTypeSelectors(oFileHost, m_grpExclusive, m_arbExclusive, m_alblExcType, m_alblExcExtension,
                m_grpInclusive, m_achkInclusive, m_alblIncType, m_alblIncExtension, m_oLayout);
            SetupFolderWarnings(m_lblBadFolder, m_lblNoFilesFound);
            BasicBuildListView(m_pnlList, m_aoTypeInfo[m_ixCurrentType].ColumnsInfo, EFileList.Files, false);
            // A missing value reads as 0, so the box starts unchecked. The handler is attached
            // only after this, so loading the saved state neither writes the registry nor starts a
            // scan.
            m_chkSubfolders.Checked = 1 == (int)Application.UserAppDataRegistry.GetValue(INCLUDE_SUBFOLDER_KEY, 0);
            m_chkSubfolders.CheckedChanged += new EventHandler(chkSubfolders_CheckedChanged);
            // SetFolder rather than CurrentFolder, so building the panel writes nothing back and
            // starts no scan.
            SetFolder(ReadFolder(m_ixCurrentType));
            // The first scan runs when the panel is first shown.
            m_bNeedsFileScan = true;
        }

        #region Properties
        /// <summary>
        /// The folder whose files are listed; setting it stores it and lists its files.
        /// </summary>
        public string CurrentFolder
        {
            get { return m_sCurrentFolder; }
            set
            {
                // Order matters: the field and text box change first, the folder is stored under
                // the current type, then the scan reads the new folder.
                SetFolder(value);
                WriteFolder(m_ixCurrentType, value);
                ScanFiles();
            }
        }

        public bool IncludeSubfolders
        {
            get { return m_chkSubfolders.Checked; }
        }

        /// <summary>
        /// True while the list is being refreshed because the user clicked Refresh.
        /// </summary>
        public bool UserClickedRefresh { get; private set; }

        /// <summary>
        /// The files found by the last scan.
        /// </summary>
        public IFileDescriptor[] FileDescriptors
        {
            get { return m_aoDescriptor; }
        }
        #endregion

        #region Scanning
        protected override void SetStartingFolders(int iType)
        {
            // Reads the stored folder of the newly chosen type but, through SetFolder, does not
            // write it back.
            SetFolder(ReadFolder(iType));
            ScanFiles();
        }

        internal override void ScanFiles()
        {
            string[] asFolders = FoldersToScan();
            bool bGoodFolder = asFolders.Length > 0;
            m_lblBadFolder.Visible = !bGoodFolder;
            m_lblNoFilesFound.Visible = false;
            // With no usable folder the list is emptied here and no scan starts, so
            // DataListChanged is not called; the selection handler still runs so dependent
            // controls see the empty list.
            if (!bGoodFolder)
            {
                m_aoDescriptor = new IFileDescriptor[0];
                m_oListView.Clear();
                fileListView_SelectedIndexChanged(this, EventArgs.Empty);
                return;
            }
            List<FileTypeInfo> cTypes = new List<FileTypeInfo>();
            // Bounded by both counts because selectors exist only for MAX_TYPE_COUNT rows; with
            // five types and a limit of three, only indices 0 to 2 can be chosen.
            for (int i = 0; i < m_aoTypeInfo.Length && i < MAX_TYPE_COUNT; i++)
            {
                if (IsTypeSelected(i))
                    cTypes.Add(m_aoTypeInfo[i]);
            }
            m_bIsScannerStarted = true;
            // A scanner such as DefaultFileScanner centres its progress dialog on this control and
            // uses it to deliver DataListChanged on the UI thread. An empty type list yields an
            // empty result and the no-files warning.
            m_oFileBrowserScanner.BeginScanFiles(this, asFolders, IncludeSubfolders, cTypes, this);
        }

        /// <summary>
        /// The existing folders to list; none when the current folder is missing.
        /// </summary>
        protected virtual string[] FoldersToScan()
        {
            // Directory.Exists is false for a path naming a file or an unreachable folder, which
            // also leads to the bad-folder warning.
            return (!string.IsNullOrEmpty(m_sCurrentFolder) && Directory.Exists(m_sCurrentFolder))
                ? new string[] { m_sCurrentFolder } : new string[0];
        }

        public virtual void DataListChanged(IFileDescriptor[] aoEntries, bool bWasInterrupted)
        {
            m_bIsScannerStarted = false;
            m_aoDescriptor = aoEntries;
            // Selections are saved before the items are replaced and restored afterwards so a
            // rescan keeps what the user had picked.
            m_oListView.SaveSelections();
            m_oListView.AddItems(m_sCurrentFolder, aoEntries, true);
            m_oListView.RestoreSelections();
            m_lblNoFilesFound.Visible = aoEntries.Length == 0;
            fileListView_SelectedIndexChanged(this, EventArgs.Empty);

            IFileListChangedHandler oHandler = m_oFileHandler as IFileListChangedHandler;
            // A scan stopped by the user still fills the list, but its partial result is not
            // passed to the handler.
            if (oHandler != null && !bWasInterrupted)
            {
                List<IFileDescriptor> cTop = new List<IFileDescriptor>();
                List<IFileDescriptor> cSub = new List<IFileDescriptor>();
                foreach (IFileDescriptor oFile in aoEntries)
                {
                    string sFolder = Path.GetDirectoryName(oFile.FullPath);
                    // The trailing separator is trimmed to match GetDirectoryName: with current
                    // folder C:\Data\, C:\Data\a.x goes to the top list and C:\Data\Sub\b.x to the
                    // subfolder list.
                    if (string.Equals(sFolder, m_sCurrentFolder.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
                        cTop.Add(oFile);
                    else
                        cSub.Add(oFile);
                }
                oHandler.HandleFileListChanged(cTop.ToArray(), cSub.ToArray(), this);
            }
            // Cleared even after an interrupted scan, so the flag covers only the one result that
            // follows a Refresh click.
            UserClickedRefresh = false;
        }
        #endregion

        #region Folder in the registry
        private RegistryKey FolderKey(int iType)
        {
            RegistryKey oKey = Application.UserAppDataRegistry;
            string sSubKey = m_aoTypeInfo[iType].RegistrySubKey;
            // Without per-type folders, or when a type has no sub key, all types share the value
            // in the root key. CreateSubKey opens the key or creates it.
            if (m_bRetainUniqueFoldersByType && sSubKey != null)
                oKey = oKey.CreateSubKey(sSubKey);
            return oKey;
        }

        /// <summary>
        /// The stored folder of the type, else the type's default folder.
        /// </summary>
        protected string ReadFolder(int iType)
        {
            string sFolder = FolderKey(iType).GetValue(FOLDER_KEY) as string;
            // An empty stored value falls back to the type's default, and a missing default gives
            // an empty string, which ScanFiles treats as a bad folder.
            return string.IsNullOrEmpty(sFolder) ? (m_aoTypeInfo[iType].DefaultFolder ?? string.Empty) : sFolder;
        }

        protected void WriteFolder(int iType, string sFolder)
        {
            // Null is stored as empty so a later read falls back to the default folder.
            FolderKey(iType).SetValue(FOLDER_KEY, sFolder ?? string.Empty);
        }

        protected virtual void SetFolder(string sFolder)
        {
            m_sCurrentFolder = sFolder ?? string.Empty;
            m_txtFolder.Text = m_sCurrentFolder;
        }
        #endregion

        #region Events
        private void btnBrowse_Click(object oSender, EventArgs e)
        {
            using (FolderBrowserDialog oDlg = new FolderBrowserDialog())
            {
                oDlg.Description = SR.BrowserSelectFolder;
                oDlg.SelectedPath = m_sCurrentFolder;
                if (oDlg.ShowDialog(this) == DialogResult.OK)
                    CurrentFolder = oDlg.SelectedPath;
            }
        }

        private void txtFolder_KeyDown(object oSender, KeyEventArgs e)
        {
            // Only Enter commits the typed path; other keys just edit the text without scanning.
            if (e.KeyCode == Keys.Enter)
                CurrentFolder = m_txtFolder.Text;
        }

        private void btnRefresh_Click(object oSender, EventArgs e)
        {
            UserClickedRefresh = true;
            ScanFiles();
        }

        private void chkSubfolders_CheckedChanged(object oSender, EventArgs e)
        {
            // Stored once in the root key, not per type, unlike the folder.
            Application.UserAppDataRegistry.SetValue(INCLUDE_SUBFOLDER_KEY, m_chkSubfolders.Checked ? 1 : 0);
            ScanFiles();
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.m_oLayout = new BorderLayout();
            this.m_pnlFolder = new Panel();
            this.m_pnlList = new Panel();
            this.m_lblFolder = new Label();
            this.m_txtFolder = new TextBox();
            this.m_btnBrowse = new Button();
            this.m_btnRefresh = new Button();
            this.m_chkSubfolders = new CheckBox();
            this.m_lblBadFolder = new Label();
            this.m_lblNoFilesFound = new Label();
            this.m_grpExclusive = new GroupBox();
            this.m_grpInclusive = new GroupBox();
            this.SuspendLayout();
            // 
            // folder bar
            // 
            this.m_lblFolder.Text = SR.BrowserLookInFolder;
            this.m_lblFolder.SetBounds(3, 6, 90, 20);
            this.m_txtFolder.SetBounds(96, 4, 420, 21);
            this.m_txtFolder.KeyDown += new KeyEventHandler(txtFolder_KeyDown);
            this.m_btnBrowse.Text = "...";
            this.m_btnBrowse.SetBounds(520, 3, 30, 23);
            this.m_btnBrowse.Click += new EventHandler(btnBrowse_Click);
            this.m_btnRefresh.Text = SR.BrowserRefresh;
            this.m_btnRefresh.SetBounds(556, 3, 80, 23);
            this.m_btnRefresh.Click += new EventHandler(btnRefresh_Click);
            this.m_chkSubfolders.Text = SR.BrowserIncludeSubFolders;
            this.m_chkSubfolders.SetBounds(642, 5, 180, 20);
            this.m_pnlFolder.Height = 30;
            this.m_pnlFolder.Controls.AddRange(new Control[] { m_lblFolder, m_txtFolder, m_btnBrowse, m_btnRefresh, m_chkSubfolders });
            // 
            // list and its warnings
            // 
            this.m_lblBadFolder.Text = SR.BrowserUnrecognizedFolder;
            this.m_lblBadFolder.SetBounds(20, 20, 400, 20);
            this.m_lblNoFilesFound.Text = SR.BrowserNoFilesFound;
            this.m_lblNoFilesFound.SetBounds(20, 20, 400, 20);
            this.m_pnlList.Controls.Add(this.m_lblBadFolder);
            this.m_pnlList.Controls.Add(this.m_lblNoFilesFound);
            // 
            // type selectors
            // 
            BuildSelectors(this.m_grpExclusive, SR.BrowserShowThisType, m_arbExclusive, m_alblExcType, m_alblExcExtension);
            BuildSelectors(this.m_grpInclusive, SR.BrowserShowTheseTypes, m_achkInclusive, m_alblIncType, m_alblIncExtension);
            // 
            // FileBrowser
            // 
            this.Controls.Add(this.m_pnlList);
            this.Controls.Add(this.m_pnlFolder);
            this.Controls.Add(this.m_grpExclusive);
            this.Controls.Add(this.m_grpInclusive);
            this.m_oLayout.ContainerControl = this;
            this.m_oLayout.SetPosition(this.m_pnlFolder, BorderPosition.North);
            this.m_oLayout.SetPosition(this.m_pnlList, BorderPosition.Center);
            this.m_oLayout.SetPosition(this.m_grpInclusive, BorderPosition.South);
            this.Name = "FileBrowser";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The new() constraint lets one builder make radio buttons for the exclusive group and
        /// check boxes for the inclusive one.
        /// </summary>
        private static void BuildSelectors<T>(GroupBox oGroup, string sTitle, T[] aoSelectors, Label[] alblType, Label[] alblExtension)
            where T : ButtonBase, new()
        {
            oGroup.Text = sTitle;
            oGroup.Height = 95;
            for (int i = 0; i < MAX_TYPE_COUNT; i++)
            {
                aoSelectors[i] = new T();
                // Row i sits at y 18 + 24 * i, so the third row (i = 2) is at 66; the labels sit 2
                // pixels lower so their text lines up with the selector.
                aoSelectors[i].SetBounds(10, 18 + 24 * i, 20, 20);
                alblType[i] = new Label();
                alblType[i].SetBounds(32, 20 + 24 * i, 220, 20);
                alblExtension[i] = new Label();
                alblExtension[i].SetBounds(256, 20 + 24 * i, 200, 20);
                oGroup.Controls.Add(aoSelectors[i]);
                oGroup.Controls.Add(alblType[i]);
                oGroup.Controls.Add(alblExtension[i]);
            }
        }
        #endregion
    }
}
