using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;

using BelreLio;
using Obsaro.IO;
using Obsaro.Preferences;
using Obsaro.UI.Shared;
using Obsaro.Util;
using CysaRo;
using LocalizedStrings = Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.IO;
using CysaRo.LocalizedStrings;
using Obsaro.UI;
using Obsaro.UI.LeafPanels;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class DTAWebFilePickerForNameplate : Form
    {
        #region Constructor

        public DTAWebFilePickerForNameplate(IFileHandler oFileHandler, EApparatus eApparatusType)
        {
            m_eApparatusType = eApparatusType;

            this.InitializeComponent();
            this.InitializeLiterals();
            this.BackColor = StylePreferences.DefaultPanelBackColor;

            m_oFileHandler = oFileHandler;
            // Swap in the DTA browse info for as long as this dialog is open. FormClosing puts the
            // saved SFRA instance back, so this field must keep that instance until then.
            m_oSFRAsFileBrowserInfo = ((DtaDispatcher)oFileHandler).FileBrowserInfo;                                    // SFRA's reference to the File browse info class <<< Need to restore this in FormClosed.
            ((DtaDispatcher)oFileHandler).FileBrowserInfo = ((DtaDispatcher)oFileHandler).FileBrowserInfo2;             // DTA's reference to the File browse info class <<< No need to restore it because it is in all cases defined in the code and never changes.
            // Runs after the swap, so the helper, login flags and list columns below all come from
            // the DTA browse info, not the SFRA one.
            m_oHelper = (DtaDtaWebHelper)oFileHandler.FileBrowserInfo.WebServicesHelper;

            m_bLoginOnActivated = oFileHandler.FileBrowserInfo.AutoWebLoginOnActivate;
            m_bShowWindowsLogin = oFileHandler.FileBrowserInfo.EnableWindowsLogin;

        	BasicBuildListView(this, oFileHandler.FileBrowserInfo.WebServiceBrowserColumnInfo, EFileList.WebService, true);
			borderLayout.SetPosition((Control)m_oListView, Syncfusion.Windows.Forms.Tools.BorderPosition.Center);
			lblApparatusTypeValue.Text = CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), eApparatusType);

            // InitializeLiterals ran while m_oHelper still held the field-initializer instance, so
            // the not-connected text is read again from the helper just taken from the browse
            // info.
            lblNotConnected.Text = m_oHelper.NotConnectedText;
            lblUserName.Text = string.Empty;

            // Disable the OK button until the user selects a file from the list
            btnOK.Enabled = false;

            btnDatabase.ImageList = GeneralImagesHelper.WebServiceConnectedList;
            lblLogoff.Click += new EventHandler(lblLogoff_Click);
            btnDatabase.Click += new EventHandler(btnDatabase_Click);
            lblRefresh.Click += new EventHandler(lblRefresh_Click);
            treeDatabases.AfterSelect += new EventHandler(treeDatabases_AfterSelect);

            // Check connectivity every 60 seconds (chosen arbitrarily, but so is the original connect timeout) in the background so the user isn't surprised
            m_oCheckConnectionTimer = new System.Windows.Forms.Timer(this.components);
            m_oCheckConnectionTimer.Interval = 60000;
            m_oCheckConnectionTimer.Tick    += new EventHandler(timer_Tick);
            m_oCheckConnectionTimer.Start();

            DoLayout();
        }

        #endregion // Constructor

        #region Public Members

        private object DbInfo { get; set; }

        /// <summary>
        /// Set only when the chosen file opened; the caller reads it after an OK result.
        /// </summary>
        public DataModel SelectedDTAWebFile { get; set; }

        #endregion

        #region Protected Members

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            Application.DoEvents();
            UpdateConnectionStatusCues();

            // The tree loads only once per login. Logoff clears the nodes and nulls
            // DownloadDbInfos, so later activations do nothing until a new login fills them again.
            if ((m_oHelper.IsConnected) && (treeDatabases.Nodes.Count == 0) && (m_oHelper.DownloadDbInfos != null))
            {
                // Stops treeDatabases_AfterSelect from reloading cached files while the tree
                // fills. The list is then loaded once, from the server, by the next call.
                m_bRefreshing = true;
                m_oHelper.FillDatabaseTree(treeDatabases, true);
                RefreshWebDbFilesList(WebServicesHelper.FileDescriptorCache.DontUseCache);
                m_bRefreshing = false;
            }
        }


        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            DoLayout();
        }

        #endregion

        #region Private Functions

        private void DoLayout()
        {
            // Bring up that this database is not connected message, but hiding it under the combo dropdown
            lblNotConnected.Left = cmbDatabases.Left - 2;
            lblNotConnected.Width = cmbDatabases.Width + 5;
            // Centres the taller label on the combo's band inside the group box. With the designer
            // sizes, (48 - 25) / 2 = 11.
            lblNotConnected.Top = (lblNotConnected.Height - cmbDatabases.Height) / 2;
            lblNotConnected.BringToFront();

            lblLogoff.Left = btnDatabase.Right + 10;
            lblRefresh.Left = lblLogoff.Right + 10;

            // Layout passes can run before BasicBuildListView has created the list.
            if (m_oListView != null)
            {
                Control oControl = (Control)m_oListView;
                oControl.Top = grpTop.Bottom + 10;
                oControl.Left = grpTop.Left;
                // Fills the space between the group box and the buttons. With the designer layout,
                // the top is 43 + 81 + 10 = 134 and the height is 550 - 134 - 10 = 406.
                oControl.Size = new Size(grpTop.Width, btnOK.Top - oControl.Top - 10);
            }
        }

        #endregion // Private Functions

        #region Event Handlers

        private void lblLogoff_Click(object sender, EventArgs e)
        {
            // Disconnect comes first so the cues below show the logged-off state. Nulling the DB
            // infos keeps OnActivated from refilling the tree.
            m_oHelper.Disconnect();
            treeDatabases.Nodes.Clear();
            UpdateConnectionStatusCues();
            m_oListView.List.Items.Clear();
            m_oHelper.UploadDbInfos = null;
            m_oHelper.DownloadDbInfos = null;
            Refresh();                       // Make sure we are forcing the current thread to clean some cached information we see lurking in the combo box causing confusions.
        }


        private void btnDatabase_Click(object sender, EventArgs e)
        {
            WebServiceLoginDialog dlg = new WebServiceLoginDialog(m_oHelper, Dta.SessionPreferences, true, false, true);
            ShowConnectingCue();
            // Forces the connecting cue to paint before the login dialog opens.
            Refresh();
            DialogResult eResult = dlg.ShowDialog(this.TopLevelControl);

            // Selections are saved whatever the login dialog returns.
            m_oHelper.SaveSelections();
            UpdateConnectionStatusCues();
            Refresh();

            if (eResult == DialogResult.OK)
            {
                m_oHelper.FillDatabaseTree(treeDatabases, true);
                RefreshWebDbFilesList(WebServicesHelper.FileDescriptorCache.DontUseCache);
                m_bRefreshing = false;
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            dlg.Dispose();
        }


        private void UpdateConnectionStatusCues()
        {
            bool bConnected = m_oHelper.IsConnected;
            btnDatabase.ImageIndex = bConnected ? 0 : 1;    // 0==connected (green), 1==not connected (red).
            lblNotConnected.Text = m_oHelper.NotConnectedText;
            lblNotConnected.Visible = !bConnected;

            lblUserName.Text = SR.DtaWeb_ConnectedAs(m_oHelper.ConnectedUserName);
            lblUserName.Visible = bConnected;
            lblLogoff.Visible = bConnected;
        }


        private void ShowConnectingCue()
        {
            lblNotConnected.Text = SR.DtaWeb_Connecting;
            lblNotConnected.Visible = true;
            lblNotConnected.Refresh();
        }


        #endregion // Event Handlers

        #region Overrides


        private void InitializeLiterals()
        {
            btnOK.Text = SR.BtnOK;
            btnCancel.Text = SR.BtnCancel;

            lblApparatusType.Text = LocalizedStrings.SR.SFRA_ApparatusType + ":";
            lblNotConnected.Text = m_oHelper.NotConnectedText;

            Text = LocalizedStrings.SR.SFRA_SelectDTAFile;
            lblRefresh.Text = SR.BrowserRefresh;
            lblDatabase.Text = SR.DtaWebConnect_Database;
            lblLogoff.Text = SR.DtaWeb_Logoff;
            toolTip1.RemoveAll();
            toolTip1.SetToolTip(btnDatabase, SR.DtaWebUploadDB_BtnConnect);
        }


        #endregion // Overrides

        #region Event Handlers

        private void lblRefresh_Click(Object sender, EventArgs e)      // "Refr"esh label handler
        {
            RefreshWebDbFilesList(WebServicesHelper.FileDescriptorCache.DontUseCache);
        }


        /// <summary>
        /// The name of the database (combo box text) has changed (The Database is associated with the whole user session) so the WebServicesHelper object has recorded/gathered the
        /// info from the user. All we have to do here is update our Combo Box text indicator and repopulate the files that are located within the newly selected Database.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeDatabases_AfterSelect(object sender, EventArgs e)
        {
            if (treeDatabases.SelectedNode == null)
            	return;

            cmbDatabases.PopupContainer.HidePopup(Syncfusion.Windows.Forms.PopupCloseType.Done);
            cmbDatabases.Text = treeDatabases.SelectedNode.Text;
            // Recorded before the refresh check, so the helper follows the selection even while
            // the tree is being filled.
            m_oHelper.SelectedDownloadDB = treeDatabases.SelectedNode.Tag;
            if (m_bRefreshing)
                return;

            // Switching databases reuses cached descriptors. Only Refresh, login and first
            // activation fetch again from the server.
            RefreshWebDbFilesList(WebServicesHelper.FileDescriptorCache.UseIfAvailable);
            m_oListView.List.Focus();
        }


        void btnOK_Click(object sender, EventArgs e)
        {
            // Double-click also reaches this handler, and there the selection may not be exactly
            // one valid file. In that case OK is disabled and nothing is opened.
            if (!m_oListView.ValidSelectedCountExactly1)
            {
                btnOK.Enabled = false;
                return;
            }

            IFileDescriptor[] aoList = m_oListView.ValidSelectedFileDescriptors;
            DataModel dataModel = ((DtaDispatcher)m_oFileHandler).OpenDtaWeb_DTA_File(aoList[0]);
            if (dataModel != null)
            {
                SelectedDTAWebFile = dataModel;		// So that TheRightForm can have access to the open SFRA file after DialogResult is True in the caller.
                // Setting DialogResult on a modal form closes it.
                DialogResult = DialogResult.OK;     // So that the dialog parent can Get to the open SFRA file we loaded in dataModel (above)
            }
            else
                DialogResult = DialogResult.None;
        }


        private void timer_Tick(object sender, EventArgs e)
        {
            // Only the cues are updated. A dropped connection is shown but not re-established.
            UpdateConnectionStatusCues();
        }

        private void TryConnect()
        {
            SessionDtaPreferences oPrefs = Dta.SessionPreferences;

            // Auto-connect needs a stored user name and password; without either, nothing happens.
            if (String.IsNullOrEmpty(oPrefs.WebServiceUsername) ||
                oPrefs.WebEncryptedPW.Length < 1)
                return;

            ShowConnectingCue();
            Cursor = Cursors.WaitCursor;
            btnDatabase.Enabled = false;
            m_oListView.List.UseWaitCursor= true;

            string sErrMsg;
            byte[] abEncryptedPW = oPrefs.WebEncryptedPW;
            if (m_oHelper.Connect(oPrefs.WebServiceURL, oPrefs.WebAuthenticationURL, oPrefs.WebServiceUsername, null, oPrefs.WebAuthentCompany, oPrefs.WebWindowsLogin, ref abEncryptedPW, out sErrMsg))
            {
                // The helper may hand back different password bytes through the ref argument, and
                // they are stored back in the preferences.
                oPrefs.WebEncryptedPW = abEncryptedPW;

                m_bRefreshing = true;
                if (m_oHelper.FillDatabaseTree(treeDatabases, true))
                {
                    DbInfo = m_oHelper.SelectedDownloadDB;
                    RefreshWebDbFilesList(WebServicesHelper.FileDescriptorCache.DontUseCache);
                }
                m_bRefreshing = false;
            }

            m_oListView.List.UseWaitCursor = false;
            Cursor = Cursors.Default;
            btnDatabase.Enabled = true;
        }


        private void RefreshWebDbFilesList(WebServicesHelper.FileDescriptorCache eCacheUsage)
        {
            Cursor = Cursors.WaitCursor;

            List<IFileDescriptor> oList = null;

            // Defers repainting until EndUpdate, so the clear and the refill show as one change.
            m_oListView.List.BeginUpdate();
            m_oListView.List.Items.Clear();

            // This causes the helper download file list to be filled (if necessary) or refreshed.
            oList = m_oHelper.GetAllDownloadFiles(eCacheUsage);

            List<ListViewItem> aoItems = new List<ListViewItem>();
            EApparatus eAppType = m_eApparatusType;

            // We don't need the files directly from the web, but this refreshes the download list helper object
            if (oList != null)
            {
                // Each entry is cast to DtaDTAWebFileDescriptor, so an entry of another type
                // throws. Only files of this dialog's apparatus type are listed, and a null list
                // leaves the view empty.
                foreach (DtaDTAWebFileDescriptor oDesc in oList)
                {
                    if (oDesc.ApparatusType == eAppType)
                        aoItems.Add(oDesc.MakeListViewItem(false));
                }
            }
            m_oListView.List.Items.AddRange(aoItems.ToArray());
            m_oListView.List.SelectedIndices.Clear();       // No default selection - the user must explicitly select a file.

            m_oListView.List.EndUpdate();

            Cursor = Cursors.Default;
        }


        protected void BasicBuildListView(Control oListViewParent, FileListColumnInfo[] aoColumns, EFileList eFileList, bool bIgnoreDeleteKey)
        {
            Dock = DockStyle.Fill;
            toolTip1.RemoveAll();
            int iFilterIndex = 0;
            m_oListView = new FileBrowserListView(eFileList, m_oFileHandler, fileListView_SelectedIndexChanged, aoColumns, iFilterIndex, bIgnoreDeleteKey, true, false, true);
            oListViewParent.Controls.Add(m_oListView as Control);
            m_oListView.List.DoubleClick += new EventHandler(lvFiles_DoubleClick);
        }


    	#endregion


        #region Internal Members

        private void lvFiles_DoubleClick(object sender, EventArgs e)
        {
            btnOK_Click(null, null);
        }


        #endregion // Internal Members

        #region Protected Methods

        protected virtual void fileListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // OK is usable only while exactly one valid file is selected.
            btnOK.Enabled = m_oListView.ValidSelectedCountExactly1;
        }

        #endregion // Protected Methods

        #region Fields - Main
        private bool m_bLoginOnActivated;
        private bool m_bShowWindowsLogin;
        private DtaDtaWebHelper m_oHelper = new DtaDtaWebHelper(false);
        private bool m_bRefreshing;

        private EApparatus m_eApparatusType;
        protected IFileListView m_oListView;
        protected IFileHandler m_oFileHandler;
        private FileBrowserInfo m_oSFRAsFileBrowserInfo;
        private Timer m_oCheckConnectionTimer;

        #endregion // Fields


        /// <summary>
        /// Fires for OK, Cancel and any other close, so the SFRA browse info is restored however
        /// the dialog ends.
        /// </summary>
        private void DTAWebFilePickerForNameplate_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Restore the SFRA file browse info we saved before defining DTA's one:

            ((DtaDispatcher)m_oFileHandler).FileBrowserInfo = m_oSFRAsFileBrowserInfo;
        }
    }
}
