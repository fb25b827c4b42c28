/*
 * Lets the user log on through the file handler's web services helper, pick one of its download
 * databases and list that database's files in the list view built by the base class. Logging on,
 * logging off and picking a database all go through the helper. ShowConnection then redraws the
 * status, the button and the database choice, and RefreshList reloads the rows. With no helper or
 * no connection the list stays empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CysaRo.LocalizedStrings;
using Obsaro.IO;
using Obsaro.UI.Shared;

namespace Obsaro.UI.LeafPanels
{
    /// <summary>
    /// The web tab of the Files tab: the files of the selected database of the file handler's
    /// web service, after the user has connected with the URLs of the preferences.
    /// </summary>
    public class WebServiceFileBrowser : FileLeafPanelBase, IWebFileBrowser
    {
        private readonly WebServicesHelper m_oHelper;
        private Panel m_pnlConnect;
        private Label m_lblStatus;
        private TextBox m_txtUser;
        private TextBox m_txtPassword;
        private Button m_btnConnect;
        private ComboBox m_cmbDatabase;
        private Panel m_pnlList;

        public WebServiceFileBrowser(IFileHandler oFileHost)
        {
            m_oFileHandler = oFileHost;
            // This may be null; the browser then stays disconnected and its list empty.
            m_oHelper = oFileHost.FileBrowserInfo.WebServicesHelper;
            m_aoTypeInfo = oFileHost.FileBrowserInfo.FileTypesInfo;
            InitializeComponent();
            // This runs after InitializeComponent because the list goes into m_pnlList.
            BasicBuildListView(m_pnlList, oFileHost.FileBrowserInfo.WebServiceBrowserColumnInfo, EFileList.WebService, true);
            ShowConnection();
        }

        /// <summary>
        /// Lists again the files of the selected database, from the cache when eCacheUsage allows.
        /// </summary>
        public void RefreshList(WebServicesHelper.FileDescriptorCache eCacheUsage)
        {
            m_oListView.Clear();
            if (m_oHelper != null && m_oHelper.IsConnected)
            {
                m_aoDescriptor = m_oHelper.GetAllDownloadFiles(eCacheUsage).ToArray();
                // The descriptors are kept in m_aoDescriptor as well as shown in the list.
                m_oListView.AddItems(string.Empty, m_aoDescriptor, true);
            }
            else
            {
                m_aoDescriptor = new IFileDescriptor[0];
            }
            // The list was just rebuilt with nothing selected, so the selection handler runs once
            // against the new rows.
            fileListView_SelectedIndexChanged(this, EventArgs.Empty);
        }

        internal override void ScanFiles()
        {
            RefreshList(WebServicesHelper.FileDescriptorCache.UseIfAvailable);
        }

        private void ShowConnection()
        {
            bool bConnected = m_oHelper != null && m_oHelper.IsConnected;
            m_lblStatus.Text = bConnected ? SR.DtaWeb_ConnectedAs(m_oHelper.ConnectedUserName) : SR.DtaWeb_NotConnected;
            m_btnConnect.Text = bConnected ? SR.DtaWeb_Logoff : SR.DtaWeb_Connect;
            m_cmbDatabase.Items.Clear();
            if (bConnected && m_oHelper.DownloadDbInfos != null)
            {
                m_cmbDatabase.Items.AddRange(m_oHelper.DownloadDbInfos);
                // Setting SelectedItem from code does not raise SelectionChangeCommitted, so this
                // causes no second refresh.
                m_cmbDatabase.SelectedItem = m_oHelper.SelectedDownloadDB;
            }
        }

        private void btnConnect_Click(object oSender, EventArgs e)
        {
            if (m_oHelper == null)
                return;
            if (m_oHelper.IsConnected)
            {
                m_oHelper.Disconnect();
            }
            else
            {
                byte[] abEncryptedPW = null;
                string sError;
                // The wait cursor shows only around the blocking Connect call.
                Cursor = Cursors.WaitCursor;
                bool bOK = m_oHelper.Connect(TabPanelBase.SessionPreferences.WebServiceURL, TabPanelBase.SessionPreferences.WebAuthenticationURL,
                    m_txtUser.Text, m_txtPassword.Text, TabPanelBase.SessionPreferences.WebAuthentCompany, m_oFileHandler.FileBrowserInfo.EnableWindowsLogin, ref abEncryptedPW, out sError);
                Cursor = Cursors.Default;
                if (!bOK)
                    MessageBox.Show(this, sError, SR.DtaWeb_NotConnected, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // A selection from before a log off is none of the new list's databases.
                else if (Array.IndexOf(m_oHelper.DownloadDbInfos, m_oHelper.SelectedDownloadDB) < 0 && m_oHelper.DownloadDbInfos.Length > 0)
                    m_oHelper.SelectedDownloadDB = m_oHelper.DownloadDbInfos[0];
            }
            ShowConnection();
            // Logging on or off always reloads from the service without the cache; after a log off
            // the list ends empty.
            RefreshList(WebServicesHelper.FileDescriptorCache.DontUseCache);
        }

        private void cmbDatabase_SelectionChangeCommitted(object oSender, EventArgs e)
        {
            m_oHelper.SelectedDownloadDB = m_cmbDatabase.SelectedItem;
            // Switching database may reuse cached descriptors.
            RefreshList(WebServicesHelper.FileDescriptorCache.UseIfAvailable);
        }

        /// <summary>
        /// The user name is prefilled from the session preferences and the password never is. The
        /// Fill panel is added before the Top panel, so the Top panel docks first and the list
        /// takes only the space that is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_pnlConnect = new Panel();
            this.m_lblStatus = new Label();
            this.m_txtUser = new TextBox();
            this.m_txtPassword = new TextBox();
            this.m_btnConnect = new Button();
            this.m_cmbDatabase = new ComboBox();
            this.m_pnlList = new Panel();
            this.SuspendLayout();
            this.m_txtUser.SetBounds(3, 4, 140, 21);
            this.m_txtUser.Text = TabPanelBase.SessionPreferences != null ? TabPanelBase.SessionPreferences.WebServiceUsername : string.Empty;
            this.m_txtPassword.SetBounds(149, 4, 140, 21);
            this.m_txtPassword.UseSystemPasswordChar = true;
            this.m_btnConnect.SetBounds(295, 3, 90, 23);
            this.m_btnConnect.Click += new EventHandler(btnConnect_Click);
            this.m_cmbDatabase.SetBounds(391, 4, 200, 21);
            this.m_cmbDatabase.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cmbDatabase.SelectionChangeCommitted += new EventHandler(cmbDatabase_SelectionChangeCommitted);
            this.m_lblStatus.SetBounds(597, 6, 300, 20);
            this.m_pnlConnect.Controls.AddRange(new Control[] { m_txtUser, m_txtPassword, m_btnConnect, m_cmbDatabase, m_lblStatus });
            this.m_pnlConnect.Dock = DockStyle.Top;
            this.m_pnlConnect.Height = 30;
            this.m_pnlList.Dock = DockStyle.Fill;
            this.Controls.Add(this.m_pnlList);
            this.Controls.Add(this.m_pnlConnect);
            this.Name = "WebServiceFileBrowser";
            this.ResumeLayout(false);
        }
    }
}
