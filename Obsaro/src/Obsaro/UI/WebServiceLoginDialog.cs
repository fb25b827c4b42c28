/*
 * Builds a fixed dialog in code, captioned with the web service URL, with user, password and
 * company fields. All fields except the password are prefilled from SessionPreferences. Clicking
 * OK calls WebServicesHelper.Connect with both preference URLs and the typed values. On failure it
 * shows the error and cancels the close, so the form stays open for another try. On success it may
 * select the first download and upload databases the helper reports, and may write user and
 * company back to the preferences and save them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.IO;
using Obsaro.Preferences;

namespace Obsaro.UI
{
    /// <summary>
    /// Signs the web-service helper in with the URLs of the preferences and the user, password and
    /// company typed here. OK closes only once connected; the first download and/or upload database
    /// is then selected when none is, and with bRememberUser the user and company go back to the
    /// preferences.
    /// </summary>
    public class WebServiceLoginDialog : Form
    {
        private WebServicesHelper m_oHelper;
        private SessionPreferences m_oPreferences;
        /// <summary>
        /// These flags are fixed at construction and decide what OK does after a successful
        /// connect.
        /// </summary>
        private bool m_bSelectDownloadDB;
        private bool m_bSelectUploadDB;
        private bool m_bRememberUser;
        private TextBox m_txtUser;
        private TextBox m_txtPassword;
        private TextBox m_txtCompany;

        public WebServiceLoginDialog(WebServicesHelper oHelper, SessionPreferences oPreferences, bool bSelectDownloadDB, bool bSelectUploadDB, bool bRememberUser)
        {
            m_oHelper = oHelper;
            m_oPreferences = oPreferences;
            m_bSelectDownloadDB = bSelectDownloadDB;
            m_bSelectUploadDB = bSelectUploadDB;
            m_bRememberUser = bRememberUser;

            Text = oPreferences.WebServiceURL;
            ClientSize = new Size(360, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            // Fields stand 30 pixels apart, at tops 10, 40 and 70. The password field always
            // starts empty and masks its text.
            m_txtUser = AddField("User", 10, oPreferences.WebServiceUsername);
            m_txtPassword = AddField("Password", 40, string.Empty);
            m_txtPassword.UseSystemPasswordChar = true;
            m_txtCompany = AddField("Company", 70, oPreferences.WebAuthentCompany);

            Button btnOK = new Button();
            btnOK.SetBounds(190, 112, 75, 26);
            btnOK.Text = CysaRo.LocalizedStrings.SR.BtnOK;
            // Clicking sets the form's DialogResult to OK before the Click handler runs, so the
            // handler can still keep the form open by resetting it to None.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.SetBounds(275, 112, 75, 26);
            btnCancel.Text = CysaRo.LocalizedStrings.SR.BtnCancel;
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Places the label 3 pixels below the text box's top so it lines up with the text, then
        /// returns the box for later reading.
        /// </summary>
        private TextBox AddField(string sLabel, int iTop, string sValue)
        {
            Label oLabel = new Label();
            oLabel.SetBounds(10, iTop + 3, 90, 20);
            oLabel.Text = sLabel;
            TextBox oText = new TextBox();
            oText.SetBounds(100, iTop, 250, 22);
            oText.Text = sValue;
            Controls.Add(oLabel);
            Controls.Add(oText);
            return oText;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Starts as null and goes to Connect by ref; this dialog does not read it back.
            byte[] abEncryptedPW = null;
            string sError;
            // Connect runs synchronously on the UI thread, so the wait cursor shows while it
            // works.
            Cursor = Cursors.WaitCursor;
            bool bOK = m_oHelper.Connect(m_oPreferences.WebServiceURL, m_oPreferences.WebAuthenticationURL, m_txtUser.Text,
                m_txtPassword.Text, m_txtCompany.Text, false, ref abEncryptedPW, out sError);
            Cursor = Cursors.Default;
            if (!bOK)
            {
                MessageBox.Show(this, sError, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Resetting to None cancels the close that btnOK's DialogResult would cause, and
                // the typed values stay for another try.
                DialogResult = DialogResult.None;
                return;
            }

            // Only fills an empty selection, so an earlier choice survives a new login. For
            // example, with bSelectDownloadDB set, no current selection and three download
            // databases, the first one is taken; with none reported, nothing changes.
            if (m_bSelectDownloadDB && m_oHelper.SelectedDownloadDB == null && m_oHelper.DownloadDbInfos != null && m_oHelper.DownloadDbInfos.Length > 0)
                m_oHelper.SelectedDownloadDB = m_oHelper.DownloadDbInfos[0];
            if (m_bSelectUploadDB && m_oHelper.SelectedUploadDB == null && m_oHelper.UploadDbInfos != null && m_oHelper.UploadDbInfos.Length > 0)
                m_oHelper.SelectedUploadDB = m_oHelper.UploadDbInfos[0];
            // The password is never stored; only user and company are saved.
            if (m_bRememberUser)
            {
                m_oPreferences.WebServiceUsername = m_txtUser.Text;
                m_oPreferences.WebAuthentCompany = m_txtCompany.Text;
                m_oPreferences.SaveDtaWebPreferences();
            }
        }
    }
}
