/*
 * A Windows Forms panel collects report header text, footer text, a logo image path and two
 * first-page skip flags, and copies them into a ReportParameters style when the caller runs
 * ApplyReportSyling. The child controls hold all of its state, and the public properties read and
 * write them directly. The logo path is shared with TabPanelBase.SessionPreferences: OnLoad reads
 * it back, and the browse button, text-box validation and ApplyReportSyling write it. The
 * constructor must build the controls and set their localized captions before it sizes the panel
 * from their layout.
 */
namespace Obsaro.Reporting.Services
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Windows.Forms;
    using CysaRo.LocalizedStrings;
    using Obsaro.UI.Shared;
    using Obsaro.Util;

    /// <summary>
    /// Holds one group box plus a footnote label placed outside it, so the control's height can be
    /// taken from the footnote's bottom edge.
    /// </summary>
    public class ReportStylingControl : UserControl
    {
        #region Private Members

        private System.ComponentModel.IContainer components;
        private GroupBox grpStyling;
        /// <summary>
        /// Lists the accepted image extensions; InitializeLiterals does not touch it, so it keeps
        /// its designer text in every language.
        /// </summary>
        private Label lblMime;
        private CheckBox chkSkipPg1Footer;
        private Button btnBrowseIcon;
        private Label lblIconFile;
        private TextBox txtIconFile;
        private CheckBox chkSkipPg1Header;
        private Label lblFooter;
        private TextBox txtFooter;
        private Label lblHeader;
        private TextBox txtHeader;
        private Label lblFootnote;
        private Label lblDefaultsTo;
        #endregion

        #region Public Properties

        /// <summary>
        /// These checkboxes are hidden in the designer, so these properties are the only way to set
        /// them.
        /// </summary>
        public bool SkipPg1Header
        {
            get { return chkSkipPg1Header.Checked; }
            set { chkSkipPg1Header.Checked = value; }
        }

        /// <summary>
        /// Setting this true makes ApplyReportSyling set PrintFooterOnFirstPage to false.
        /// </summary>
        public bool SkipPg1Footer
        {
            get { return chkSkipPg1Footer.Checked; }
            set { chkSkipPg1Footer.Checked = value; }
        }

        public string Header
        {
            get { return txtHeader.Text; }
            set { txtHeader.Text = value; }
        }

        public string Footer
        {
            get { return txtFooter.Text; }
            set { txtFooter.Text = value; }
        }

        /// <summary>
        /// Returns the raw text as typed; the logo check and MIME lookup happen only in
        /// ApplyReportSyling.
        /// </summary>
        public string IconFile
        {
            get { return txtIconFile.Text; }
            set { txtIconFile.Text = value; }
        }

        #endregion

        #region Constructor

        public ReportStylingControl()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent because the controls must exist; it replaces the "$"
            // placeholder texts with localized strings.
            this.InitializeLiterals();

            // Mirrors the group box's left offset on the right, so with the designer layout (Left
            // 0, Right 575) the width is 575.
            this.Width = grpStyling.Left + grpStyling.Right;
            // With the designer layout the footnote's top of 298 plus its height of 13 gives a
            // bottom of 311, so the height becomes 316.
            this.Height = lblFootnote.Bottom + 5;
            // The handlers are attached here because InitializeComponent wires no events.
            btnBrowseIcon.Click += new EventHandler(this.btnBrowseIcon_Click);
            txtIconFile.Validated += new EventHandler(this.txtIconFile_Validated);
        }
        #endregion

        #region Overridden Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // When the preferences object is null, the logo box keeps whatever text it had before
            // load.
            if (TabPanelBase.SessionPreferences != null)
            {
                // Only the logo path is restored when the control loads, not the header or footer.
                this.txtIconFile.Text = TabPanelBase.SessionPreferences.ReportLogoPath;
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Copies the panel's choices into oParams and stores them in the session preferences.
        /// Returns false only when the user cancels the bad-logo warning; fields set before that
        /// point stay changed and nothing is saved to the preferences.
        /// </summary>
        public bool ApplyReportSyling(ReportParameters oParams)
        {
            // Blank header or footer text leaves the value already in oParams untouched instead of
            // clearing it.
            if (!string.IsNullOrEmpty(this.txtHeader.Text))
            {
                oParams.Style.HeaderText = this.txtHeader.Text;
            }

            if (!string.IsNullOrEmpty(this.txtFooter.Text))
            {
                oParams.Style.FooterText = this.txtFooter.Text;
            }

            // A blank or whitespace-only path selects the default logo, with no file name and the
            // "image/gif" type.
            if (string.IsNullOrWhiteSpace(this.txtIconFile.Text))
            {
                oParams.Style.Logo.Filename = string.Empty;
                oParams.Style.Logo.MIMEType = "image/gif";
            }
            else
            {
                // When the check fails, Filename and MIMEType keep the values oParams already had
                // until the warning branch resets them or the method returns.
                bool bIsLogo = GeneralImagesHelper.IsValidLogoFile(this.txtIconFile.Text);
                if (bIsLogo == true)
                {
                    oParams.Style.Logo.Filename = this.txtIconFile.Text;
                    // GetMimeType receives the extension with its dot, so "C:\logo.png" passes
                    // ".png".
                    oParams.Style.Logo.MIMEType =
                        GeneralImagesHelper.GetMimeType(
                        Path.GetExtension(this.txtIconFile.Text));
                }

                // A file that passes the validity check but whose extension maps to no MIME type
                // also gets the warning.
                if (bIsLogo == false ||
                    string.IsNullOrEmpty(this.txtIconFile.Text) ||
                    string.IsNullOrEmpty(oParams.Style.Logo.MIMEType))
                {
                    // The top-level form owns the message box, so it is modal over that form. Only
                    // OK continues; Cancel or closing the box returns false.
                    if (MessageBox.Show(
                        this.TopLevelControl,
                        SR.Report_BadLogo, SR.Warning,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                    {
                        // Returning here also skips the first-page flags and the preference save
                        // below.
                        return false;
                    }

                    // Choosing OK drops the logo and falls back to the default.
                    oParams.Style.Logo.Filename = string.Empty;
                    oParams.Style.Logo.MIMEType = "image/gif";
                }
            }

            // The checkboxes mean "skip", so their values are inverted here.
            oParams.Style.PrintHeaderOnFirstPage = !this.chkSkipPg1Header.Checked;
            // For example, a checked header box gives PrintHeaderOnFirstPage false.
            oParams.Style.PrintFooterOnFirstPage = !this.chkSkipPg1Footer.Checked;

            // Stores the typed path even when the logo fell back to the default, so the same path
            // comes back next time.
            if (TabPanelBase.SessionPreferences != null)
            {
                TabPanelBase.SessionPreferences.ReportLogoPath = this.txtIconFile.Text;
                // Blank header and footer text is saved as blank here, unlike in oParams, where
                // blank text leaves the old value in place.
                TabPanelBase.SessionPreferences.ReportHeader = this.txtHeader.Text;
                TabPanelBase.SessionPreferences.ReportFooter = this.txtFooter.Text;
            }

            return true;
        }
        #endregion        

        #region Private Methods

        /// <summary>
        /// Sets the captions from the SR resource class; lblMime and the browse button keep their
        /// designer text.
        /// </summary>
        private void InitializeLiterals()
        {
            this.grpStyling.Text = SR.Report_StylingGrpTitle;
            this.lblHeader.Text = SR.Report_Header;
            this.lblFooter.Text = SR.Report_Footer;
            this.chkSkipPg1Header.Text = SR.Report_SkipPg1Header;
            this.chkSkipPg1Footer.Text = SR.Report_SkipPg1Footer;
            this.lblIconFile.Text = SR.Report_IconFile;
            this.lblFootnote.Text = SR.Report_Footnote;
            this.lblDefaultsTo.Text = SR.Report_DefaultToLogo;
        }

        private void btnBrowseIcon_Click(object sender, EventArgs e)
        {
            // A new dialog is made for each click and disposed after it closes, whatever the user
            // chose.
            OpenFileDialog oOpenFileDialog = new OpenFileDialog();
            oOpenFileDialog.CheckFileExists = true;
            oOpenFileDialog.CheckPathExists = true;
            oOpenFileDialog.AutoUpgradeEnabled = true;
            // Puts the process's current directory back after the dialog closes, so browsing does
            // not change it.
            oOpenFileDialog.RestoreDirectory = true;
            oOpenFileDialog.Multiselect = false;
            oOpenFileDialog.InitialDirectory = FileHelper.DefaultPersonalFolder;
            oOpenFileDialog.Filter = SR.IconfileFilter;
            // FilterIndex counts from 1, so this selects the first entry in SR.IconfileFilter.
            oOpenFileDialog.FilterIndex = 1;

            // Cancel leaves both the text box and the stored preference unchanged.
            if (DialogResult.OK == oOpenFileDialog.ShowDialog(this.TopLevelControl))
            {
                // Saved right away because the Validated handler runs only when the text box loses
                // focus.
                TabPanelBase.SessionPreferences.ReportLogoPath = this.txtIconFile.Text = oOpenFileDialog.FileName;
            }
            oOpenFileDialog.Dispose();
        }

        private void txtIconFile_Validated(object sender, EventArgs e)
        {
            // Runs once the text box loses focus and passes validation. It stores the path as
            // typed, with no logo check.
            TabPanelBase.SessionPreferences.ReportLogoPath = this.txtIconFile.Text;
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose also disposes the child controls in Controls.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpStyling = new System.Windows.Forms.GroupBox();
            this.lblDefaultsTo = new System.Windows.Forms.Label();
            this.lblMime = new System.Windows.Forms.Label();
            this.chkSkipPg1Footer = new System.Windows.Forms.CheckBox();
            this.btnBrowseIcon = new System.Windows.Forms.Button();
            this.lblIconFile = new System.Windows.Forms.Label();
            this.txtIconFile = new System.Windows.Forms.TextBox();
            this.chkSkipPg1Header = new System.Windows.Forms.CheckBox();
            this.lblFooter = new System.Windows.Forms.Label();
            this.txtFooter = new System.Windows.Forms.TextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.lblFootnote = new System.Windows.Forms.Label();
            this.grpStyling.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStyling
            // 
            this.grpStyling.BackColor = System.Drawing.Color.Transparent;
            this.grpStyling.Controls.Add(this.lblDefaultsTo);
            this.grpStyling.Controls.Add(this.lblMime);
            this.grpStyling.Controls.Add(this.chkSkipPg1Footer);
            this.grpStyling.Controls.Add(this.btnBrowseIcon);
            this.grpStyling.Controls.Add(this.lblIconFile);
            this.grpStyling.Controls.Add(this.txtIconFile);
            this.grpStyling.Controls.Add(this.chkSkipPg1Header);
            this.grpStyling.Controls.Add(this.lblFooter);
            this.grpStyling.Controls.Add(this.txtFooter);
            this.grpStyling.Controls.Add(this.lblHeader);
            this.grpStyling.Controls.Add(this.txtHeader);
            this.grpStyling.Location = new System.Drawing.Point(0, 0);
            this.grpStyling.Name = "grpStyling";
            this.grpStyling.Size = new System.Drawing.Size(575, 293);
            this.grpStyling.TabIndex = 1;
            this.grpStyling.TabStop = false;
            this.grpStyling.Text = "$Styling";
            // 
            // lblDefaultsTo
            // 
            this.lblDefaultsTo.Font = new System.Drawing.Font("Tahoma", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultsTo.Location = new System.Drawing.Point(169, 219);
            this.lblDefaultsTo.Name = "lblDefaultsTo";
            this.lblDefaultsTo.Size = new System.Drawing.Size(321, 19);
            this.lblDefaultsTo.TabIndex = 12;
            this.lblDefaultsTo.Text = "(Defaults to Obsaro logo)";
            // 
            // lblMime
            // 
            this.lblMime.Font = new System.Drawing.Font("Tahoma", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMime.Location = new System.Drawing.Point(169, 200);
            this.lblMime.Name = "lblMime";
            this.lblMime.Size = new System.Drawing.Size(321, 19);
            this.lblMime.TabIndex = 11;
            this.lblMime.Text = "(*.gif, *.bmp, *.jpeg, *.png)";
            // 
            // chkSkipPg1Footer
            // 
            this.chkSkipPg1Footer.AutoSize = true;
            this.chkSkipPg1Footer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.chkSkipPg1Footer.Location = new System.Drawing.Point(163, 134);
            this.chkSkipPg1Footer.Name = "chkSkipPg1Footer";
            this.chkSkipPg1Footer.Size = new System.Drawing.Size(190, 17);
            this.chkSkipPg1Footer.TabIndex = 7;
            this.chkSkipPg1Footer.Text = "$Skip footer on first page (invisible)";
            this.chkSkipPg1Footer.UseVisualStyleBackColor = true;
            this.chkSkipPg1Footer.Visible = false;
            // 
            // btnBrowseIcon
            // 
            this.btnBrowseIcon.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseIcon.Location = new System.Drawing.Point(511, 172);
            this.btnBrowseIcon.Name = "btnBrowseIcon";
            this.btnBrowseIcon.Size = new System.Drawing.Size(30, 25);
            this.btnBrowseIcon.TabIndex = 10;
            this.btnBrowseIcon.Text = "•••";
            this.btnBrowseIcon.UseVisualStyleBackColor = true;
            // 
            // lblIconFile
            // 
            this.lblIconFile.Location = new System.Drawing.Point(24, 175);
            this.lblIconFile.Name = "lblIconFile";
            this.lblIconFile.Size = new System.Drawing.Size(131, 19);
            this.lblIconFile.TabIndex = 8;
            this.lblIconFile.Text = "$Icon file";
            this.lblIconFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIconFile
            // 
            this.txtIconFile.Location = new System.Drawing.Point(161, 174);
            this.txtIconFile.Name = "txtIconFile";
            this.txtIconFile.Size = new System.Drawing.Size(344, 20);
            this.txtIconFile.TabIndex = 9;
            // 
            // chkSkipPg1Header
            // 
            this.chkSkipPg1Header.AutoSize = true;
            this.chkSkipPg1Header.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.chkSkipPg1Header.Location = new System.Drawing.Point(163, 104);
            this.chkSkipPg1Header.Name = "chkSkipPg1Header";
            this.chkSkipPg1Header.Size = new System.Drawing.Size(199, 17);
            this.chkSkipPg1Header.TabIndex = 6;
            this.chkSkipPg1Header.Text = "$Skip header on first page (invisible) ";
            this.chkSkipPg1Header.UseVisualStyleBackColor = true;
            this.chkSkipPg1Header.Visible = false;
            // 
            // lblFooter
            // 
            this.lblFooter.Location = new System.Drawing.Point(24, 71);
            this.lblFooter.Name = "lblFooter";
            this.lblFooter.Size = new System.Drawing.Size(131, 19);
            this.lblFooter.TabIndex = 4;
            this.lblFooter.Text = "$Footer";
            this.lblFooter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFooter
            // 
            this.txtFooter.Location = new System.Drawing.Point(161, 70);
            this.txtFooter.Name = "txtFooter";
            this.txtFooter.Size = new System.Drawing.Size(380, 20);
            this.txtFooter.TabIndex = 5;
            // 
            // lblHeader
            // 
            this.lblHeader.Location = new System.Drawing.Point(24, 37);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(131, 19);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "$Header";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHeader
            // 
            this.txtHeader.Location = new System.Drawing.Point(161, 36);
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(380, 20);
            this.txtHeader.TabIndex = 3;
            // 
            // lblFootnote
            // 
            this.lblFootnote.AutoSize = true;
            this.lblFootnote.ForeColor = System.Drawing.Color.Blue;
            this.lblFootnote.Location = new System.Drawing.Point(16, 298);
            this.lblFootnote.Name = "lblFootnote";
            this.lblFootnote.Size = new System.Drawing.Size(158, 13);
            this.lblFootnote.TabIndex = 40;
            this.lblFootnote.Text = "$* Leave blank for default value";
            // 
            // ReportStylingControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblFootnote);
            this.Controls.Add(this.grpStyling);
            this.Name = "ReportStylingControl";
            this.Size = new System.Drawing.Size(582, 321);
            this.grpStyling.ResumeLayout(false);
            this.grpStyling.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
