/*
 * Holds the licence controls and passes button actions to virtual methods that do nothing in this
 * class, so a subclass supplies the licensing. Each activation calls FillForm, which lets
 * FillFormParams set the texts and then enables Apply from the new-key box. Apply, Paste and Load
 * fill or use NewLicenseText, and Deactivate refreshes the form only when OnDeactivateLicense
 * reports success.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CysaRo.LocalizedStrings;

namespace Obsaro.UI.LeafPanels
{
    /// <summary>
    /// The licence tab of the Help tab: shows the current licence and its expiry, and takes a new
    /// licence key (typed, pasted or loaded from a file). The application fills in the texts
    /// (FillFormParams) and applies or deactivates the licence (OnApplyLicense,
    /// OnDeactivateLicense) with its own licensing.
    /// </summary>
    public class LicensePanel : LeafPanelBase
    {
        private Label m_lblInfo;
        private Label m_lblCurrent;
        private TextBox m_txtCurrent;
        private Label m_lblExpiration;
        private Label m_lblUrl;
        private Label m_lblNew;
        private TextBox m_txtNew;
        private Button m_btnApply;
        private Button m_btnPaste;
        private Button m_btnLoad;
        private Button m_btnDeactivate;
        private bool m_bCanDeactivate;

        public LicensePanel()
        {
            InitializeComponent();
        }

        #region Texts
        public string CurrentLicenseText
        {
            get { return m_txtCurrent.Text; }
            set { m_txtCurrent.Text = value; }
        }

        public string NewLicenseText
        {
            // The value is trimmed on read, so a key made only of spaces counts as empty and keeps
            // Apply disabled.
            get { return m_txtNew.Text.Trim(); }
            set { m_txtNew.Text = value; }
        }

        public string ExpirationText
        {
            set { m_lblExpiration.Text = value; }
        }

        public string WebServiceUrl
        {
            set { m_lblUrl.Text = value; }
        }

        /// <summary>
        /// Shows the Deactivate button.
        /// </summary>
        public bool CanDeactivate
        {
            get { return m_bCanDeactivate; }
            // One assignment sets both the flag and the button's visibility; the button starts
            // hidden.
            set { m_bCanDeactivate = m_btnDeactivate.Visible = value; }
        }
        #endregion

        #region Overridables
        /// <summary>
        /// Sets the texts from the application's licence.
        /// </summary>
        protected virtual void FillFormParams()
        {
        }

        /// <summary>
        /// Applies NewLicenseText.
        /// </summary>
        protected virtual void OnApplyLicense()
        {
        }

        /// <summary>
        /// Deactivates the licence on this machine; true when done.
        /// </summary>
        protected virtual bool OnDeactivateLicense()
        {
            // The base version reports failure, so btnDeactivate_Click never refills the form
            // unless a subclass overrides this.
            return false;
        }
        #endregion

        /// <summary>
        /// Shows the application's licence again.
        /// </summary>
        public void FillForm()
        {
            FillFormParams();
            // Apply is checked again after FillFormParams, which may have set NewLicenseText.
            m_btnApply.Enabled = NewLicenseText.Length > 0;
        }

        public override void OnActivated()
        {
            base.OnActivated();
            FillForm();
        }

        #region Events
        private void txtNew_TextChanged(object oSender, EventArgs e)
        {
            m_btnApply.Enabled = NewLicenseText.Length > 0;
        }

        private void btnApply_Click(object oSender, EventArgs e)
        {
            OnApplyLicense();
        }

        private void btnPaste_Click(object oSender, EventArgs e)
        {
            // Clipboard content that is not text leaves the box as it was.
            if (Clipboard.ContainsText())
                NewLicenseText = Clipboard.GetText();
        }

        private void btnLoad_Click(object oSender, EventArgs e)
        {
            using (OpenFileDialog oDlg = new OpenFileDialog())
            {
                oDlg.Title = SR.License_DialogBanner;
                oDlg.Filter = SR.License_DialogFilter;
                // The whole file becomes the key text, and setting it raises TextChanged, which
                // updates Apply.
                if (oDlg.ShowDialog(this) == DialogResult.OK)
                    NewLicenseText = File.ReadAllText(oDlg.FileName);
            }
        }

        private void btnDeactivate_Click(object oSender, EventArgs e)
        {
            if (OnDeactivateLicense())
                FillForm();
        }
        #endregion

        private void InitializeComponent()
        {
            this.m_lblInfo = new Label();
            this.m_lblCurrent = new Label();
            this.m_txtCurrent = new TextBox();
            this.m_lblExpiration = new Label();
            this.m_lblUrl = new Label();
            this.m_lblNew = new Label();
            this.m_txtNew = new TextBox();
            this.m_btnApply = new Button();
            this.m_btnPaste = new Button();
            this.m_btnLoad = new Button();
            this.m_btnDeactivate = new Button();
            this.SuspendLayout();
            this.m_lblInfo.Text = SR.License_LicenseInfo;
            this.m_lblInfo.SetBounds(20, 15, 600, 20);
            this.m_lblCurrent.Text = SR.License_CurrentLicense;
            this.m_lblCurrent.SetBounds(20, 45, 150, 20);
            this.m_txtCurrent.ReadOnly = true;
            this.m_txtCurrent.SetBounds(175, 43, 450, 21);
            this.m_lblExpiration.SetBounds(175, 68, 450, 20);
            this.m_lblUrl.SetBounds(175, 90, 450, 20);
            this.m_lblNew.Text = SR.License_NewLicense;
            this.m_lblNew.SetBounds(20, 125, 150, 20);
            this.m_txtNew.SetBounds(175, 123, 450, 21);
            this.m_txtNew.TextChanged += new EventHandler(txtNew_TextChanged);
            this.m_btnApply.Text = SR.License_Apply;
            this.m_btnApply.Enabled = false;
            this.m_btnApply.SetBounds(175, 152, 105, 25);
            this.m_btnApply.Click += new EventHandler(btnApply_Click);
            this.m_btnPaste.Text = SR.License_Paste;
            this.m_btnPaste.SetBounds(286, 152, 105, 25);
            this.m_btnPaste.Click += new EventHandler(btnPaste_Click);
            this.m_btnLoad.Text = SR.License_LoadFromFile;
            this.m_btnLoad.SetBounds(397, 152, 105, 25);
            this.m_btnLoad.Click += new EventHandler(btnLoad_Click);
            this.m_btnDeactivate.Text = SR.License_Deactivate;
            this.m_btnDeactivate.Visible = false;
            this.m_btnDeactivate.SetBounds(520, 152, 105, 25);
            this.m_btnDeactivate.Click += new EventHandler(btnDeactivate_Click);
            this.Controls.AddRange(new Control[] { m_lblInfo, m_lblCurrent, m_txtCurrent, m_lblExpiration, m_lblUrl,
                m_lblNew, m_txtNew, m_btnApply, m_btnPaste, m_btnLoad, m_btnDeactivate });
            this.Name = "LicensePanel";
            this.Size = new Size(660, 200);
            this.ResumeLayout(false);
        }
    }
}
