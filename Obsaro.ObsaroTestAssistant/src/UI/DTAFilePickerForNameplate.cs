/*
 * Lists the .dtax files in a folder whose deserialized model matches a given apparatus type and
 * lets the user pick one. The constructor remembers the folder and calls PopulateListView, which
 * lists the files and hands them to the background worker. DoWork deserializes each file off the
 * UI thread and reports matches as TestProgress objects. ProgressChanged turns each match into a
 * row in a buffer, and RunWorkerCompleted moves the buffer into the list in one pass. OK reopens
 * the chosen file, stores it in SelectedDTAFile and closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using BelreLio;
using CysaRo;
using Obsaro.UI.Shared;
using Obsaro.SFRA6DataModel;
using Obsaro.Preferences;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class DTAFilePickerForNameplate : System.Windows.Forms.Form
    {
        #region public members
        public DataModel SelectedDTAFile { get; set; }
        #endregion

        #region private members
        /// <summary>
        /// Static, so the last folder chosen with Browse carries over to later instances of this
        /// dialog.
        /// </summary>
        private static string m_sCurrentFolder = string.Empty;
        /// <summary>
        /// Rows built during a scan wait here until RunWorkerCompleted adds them to the list and
        /// clears the buffer.
        /// </summary>
        private List<ListViewItem> m_cListViewItems = new List<ListViewItem>();
        #endregion private members
        private Obsaro.IO.EApparatus m_eApparatusType;

        public DTAFilePickerForNameplate(string sInitialFolder, Obsaro.IO.EApparatus eApparatusType)
        {
            m_eApparatusType = eApparatusType;

            // The caller's folder is used only while no folder is remembered, so after the first
            // use sInitialFolder has no effect.
            if (m_sCurrentFolder.Length == 0)
            {
                m_sCurrentFolder = sInitialFolder.Trim();
            }
            
            InitializeComponent();
            InitializeLiterals();

            //tell the form to use the same color scheme as the active theme
            BackColor = StylePreferences.DefaultPanelBackColor;
            // The progress panel stays hidden until a scan starts, and OK stays disabled until a
            // row is selected.
            processingFilePanel.Visible = false;
            btnOK.Enabled = false;

            txtCurrentFolder.Text = m_sCurrentFolder;
            lblApparatusTypeValue.Text = CysaRo.CysaRo.Localizer.EnumString(typeof (Obsaro.IO.EApparatus), eApparatusType);

            listView1.DoubleClick += ListView1_DoubleClick;

            // Called last because PopulateListView reads the folder from txtCurrentFolder, which
            // is filled just above.
            PopulateListView();
        }

        private void ListView1_DoubleClick(object sender, EventArgs e)
        {
            btnOK_Click(sender, e);
        }

        private void InitializeLiterals()
        {
            // Column indexes follow the order of the designer's AddRange call.
            listView1.Columns[0].Text = CysaRo.LocalizedStrings.SR.Main_FileList_File;
            listView1.Columns[1].Text = CysaRo.LocalizedStrings.SR.Main_FileList_Location;
            listView1.Columns[2].Text = LocalizedStrings.SR.FileBrowser_SerialNumber;
            listView1.Columns[3].Text = CysaRo.LocalizedStrings.SR.Main_FileList_Special;
            listView1.Columns[4].Text = LocalizedStrings.SR.FileBrowser_CCT;
            listView1.Columns[5].Text = LocalizedStrings.SR.FileBrowser_Tests;
            listView1.Columns[6].Text = LocalizedStrings.SR.FileBrowser_TestDate;
            listView1.Columns[7].Text = LocalizedStrings.SR.FileBrowser_Modified;

            btnOK.Text = CysaRo.LocalizedStrings.SR.BtnOK;
            btnCancel.Text = CysaRo.LocalizedStrings.SR.BtnCancel;
            lblCurrentFolder.Text = CysaRo.LocalizedStrings.SR.BrowserCurrentFolder(string.Empty);
            btnBrowseFolder.Text = LocalizedStrings.SR.UpdateFirmwareDiag_Browse;
            lblProcessingFiles.Text = LocalizedStrings.SR.SFRA_ProcessingFiles;
            lblApparatusType.Text = LocalizedStrings.SR.SFRA_ApparatusType + ":";
            Text = LocalizedStrings.SR.SFRA_SelectDTAFile;
        }

        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            FolderSelectDialog dlg = new FolderSelectDialog(); 
            dlg.InitialDirectory = txtCurrentFolder.Text;
            dlg.Title = LocalizedStrings.SR.PrefsConfig_SelectFolder;
            if (dlg.ShowDialog() == true)
            {
                string sNewFolder = dlg.FileName.Trim();
                // A cancelled dialog, a blank name or a folder that does not exist leaves the
                // current folder and list unchanged.
                if (sNewFolder.Length > 0 && Directory.Exists(sNewFolder))
                {
                    m_sCurrentFolder = sNewFolder;
                    txtCurrentFolder.Text = sNewFolder;
                    PopulateListView();
                }
            }
        }

        private void PopulateListView()
        {
            listView1.Items.Clear();

            string[] saFiles;
            try
            {
                // If the folder cannot be listed, the method returns with an empty list, the
                // progress panel hidden and Browse enabled.
                saFiles = Directory.GetFiles(txtCurrentFolder.Text, "*.dtax");
            } catch (Exception exc) {
                Console.WriteLine(exc.ToString());
                return;
            }

            backgroundWorker1.WorkerReportsProgress = true;
            progressBar1.Value = 0;
            // The bar's maximum is the file count because the worker reports a running count of
            // files rather than a percentage: with 40 files, the value is 10 after the tenth file.
            progressBar1.Maximum = saFiles.Length;
            processingFilePanel.Visible = true;
            // Browse stays disabled until RunWorkerCompleted, so no second scan can start while
            // the worker is busy.
            btnBrowseFolder.Enabled = false;

            // Paired with the ResumeLayout call in RunWorkerCompleted.
            listView1.SuspendLayout();

            backgroundWorker1.RunWorkerAsync(saFiles);
        }

        /// <summary>
        /// Carries a matching file's path and model from the worker thread to ProgressChanged as
        /// the UserState.
        /// </summary>
        private class TestProgress
        {
            public TestProgress(string sPath, DataModel oModel)
            {
                FilePath = sPath;
                Model = oModel;
            }

            public string FilePath { get; set; } = String.Empty;
            public DataModel Model { get; set; }
        }

        protected void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] saAllFiles = (string[])e.Argument;
            int i = 0;
            foreach (string sPath in saAllFiles)
            {
                DataModel oModel = DataModel.Deserialize(sPath);
                // The count goes up for every file, matched or not, so skipped files still move
                // the bar.
                i++;

                // A file that fails to deserialize (null) is treated the same as one for another
                // apparatus type: it reports progress but gets no row.
                if (oModel != null && oModel.ApparatusType == m_eApparatusType)
                {
                    TestProgress oProgress = new TestProgress(sPath, oModel);
                    backgroundWorker1.ReportProgress(i, oProgress);
                }
                else
                {
                    backgroundWorker1.ReportProgress(i);
                }
            }
        }

        protected void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null && e.UserState is TestProgress)
            {
                TestProgress oProgress = (TestProgress)e.UserState;

                ListViewItem oItem = new ListViewItem(Path.GetFileName(oProgress.FilePath));
                // Location, CCT designation and test date come from the first session, so the
                // model needs at least one session.
                oItem.SubItems.Add(oProgress.Model.DtaSession[0].Location);
                oItem.SubItems.Add(oProgress.Model.Nameplate.SerialNumber);
                oItem.SubItems.Add(oProgress.Model.Nameplate.SpecialId);
                oItem.SubItems.Add(oProgress.Model.DtaSession[0].CCTDesignation);
                oItem.SubItems.Add(oProgress.Model.DtaSession.Count.ToString());
                oItem.SubItems.Add(oProgress.Model.DtaSession[0].SessionCreatedDate_UTC.ToString());

                FileInfo oFileInfo = new FileInfo(oProgress.FilePath);
                // The Modified column shows the file's last write time, not a value from the
                // model.
                oItem.SubItems.Add(oFileInfo.LastWriteTime.ToLocalTime().ToString());

                m_cListViewItems.Add(oItem);
            }
            
            progressBar1.Value = e.ProgressPercentage;
        }

        protected void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            processingFilePanel.Visible = false;
            // Rows reach the list only after every file has been processed.
            foreach (ListViewItem oItem in m_cListViewItems)
            {
                listView1.Items.Add(oItem);
            }

            listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            listView1.ResumeLayout();

            m_cListViewItems.Clear();
            btnBrowseFolder.Enabled = true;
        }

        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            btnOK.Enabled = listView1.SelectedItems.Count > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Also reached by a double-click, which can happen with no row selected.
            if (listView1.SelectedItems.Count == 0)
            {
                btnOK.Enabled = false;
                return;
            }

            // The item's text is the file name from the first column, so it is joined again with
            // the current folder.
            string sFilePath = Path.Combine(txtCurrentFolder.Text, listView1.SelectedItems[0].Text);
            
            // The file is opened again through the dispatcher rather than reusing the model built
            // during the scan.
            SFRA6DataModel.DataModel oDataModel = DtaDispatcher.DtaMainForm.DtaDispatcher.OpenDtaFile(sFilePath);
            if (oDataModel != null)
            {
                this.SelectedDTAFile = oDataModel;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // DialogResult.None keeps the dialog open when the file cannot be opened.
                this.DialogResult = DialogResult.None;
            }
        }
   }
}
