using System;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.Preferences;

namespace Obsaro.ObsaroTestAssistant.UI
{
    partial class GeneralPreferencesPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpStart = new System.Windows.Forms.GroupBox();
            this.chkShowFunctionSelectorOnStartup = new System.Windows.Forms.CheckBox();
            this.chkShowLangDlg = new System.Windows.Forms.CheckBox();
            this.grpExit = new System.Windows.Forms.GroupBox();
            this.chkShowFunctionSelectorOnExit = new System.Windows.Forms.CheckBox();
            this.chkAlwaysConfirmExit = new System.Windows.Forms.CheckBox();
            this.grpLanguage = new System.Windows.Forms.GroupBox();
            this.lblLanguageFootnote = new System.Windows.Forms.Label();
            this.btnSelectLanguage = new Obsaro.UI.Shared.HintPanelButton(this.components);
            this.grpLogging = new System.Windows.Forms.GroupBox();
            this.chkCommunicationLogging = new System.Windows.Forms.CheckBox();
            this.lblLoggingFootnote = new System.Windows.Forms.Label();
            this.grpDefaultNotesFontSize = new System.Windows.Forms.GroupBox();
            this.lbl_FontSize = new System.Windows.Forms.Label();
            this.spinner_FontSize = new System.Windows.Forms.NumericUpDown();
            this.grpStart.SuspendLayout();
            this.grpExit.SuspendLayout();
            this.grpLanguage.SuspendLayout();
            this.grpLogging.SuspendLayout();
            this.grpDefaultNotesFontSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinner_FontSize)).BeginInit();
            this.SuspendLayout();
            // 
            // grpStart
            // 
            this.grpStart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpStart.Controls.Add(this.chkShowFunctionSelectorOnStartup);
            this.grpStart.Controls.Add(this.chkShowLangDlg);
            this.grpStart.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpStart.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpStart.Location = new System.Drawing.Point(14, 16);
            this.grpStart.Name = "grpStart";
            this.grpStart.Size = new System.Drawing.Size(435, 100);
            this.grpStart.TabIndex = 3;
            this.grpStart.TabStop = false;
            this.grpStart.Text = "$When application starts";
            // 
            // chkShowFunctionSelectorOnStartup
            // 
            this.chkShowFunctionSelectorOnStartup.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowFunctionSelectorOnStartup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkShowFunctionSelectorOnStartup.Location = new System.Drawing.Point(29, 33);
            this.chkShowFunctionSelectorOnStartup.Name = "chkShowFunctionSelectorOnStartup";
            this.chkShowFunctionSelectorOnStartup.Size = new System.Drawing.Size(296, 32);
            this.chkShowFunctionSelectorOnStartup.TabIndex = 13;
            this.chkShowFunctionSelectorOnStartup.Text = "$Show Function Selector";
            // 
            // chkShowLangDlg
            // 
            this.chkShowLangDlg.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowLangDlg.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkShowLangDlg.Location = new System.Drawing.Point(29, 59);
            this.chkShowLangDlg.Name = "chkShowLangDlg";
            this.chkShowLangDlg.Size = new System.Drawing.Size(389, 35);
            this.chkShowLangDlg.TabIndex = 12;
            this.chkShowLangDlg.Text = " $Show Language Selector at Startup";
            // 
            // grpExit
            // 
            this.grpExit.Controls.Add(this.chkShowFunctionSelectorOnExit);
            this.grpExit.Controls.Add(this.chkAlwaysConfirmExit);
            this.grpExit.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpExit.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpExit.Location = new System.Drawing.Point(14, 124);
            this.grpExit.Name = "grpExit";
            this.grpExit.Size = new System.Drawing.Size(435, 101);
            this.grpExit.TabIndex = 13;
            this.grpExit.TabStop = false;
            this.grpExit.Text = "$When last window closes";
            // 
            // chkShowFunctionSelectorOnExit
            // 
            this.chkShowFunctionSelectorOnExit.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowFunctionSelectorOnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkShowFunctionSelectorOnExit.Location = new System.Drawing.Point(29, 32);
            this.chkShowFunctionSelectorOnExit.Name = "chkShowFunctionSelectorOnExit";
            this.chkShowFunctionSelectorOnExit.Size = new System.Drawing.Size(296, 32);
            this.chkShowFunctionSelectorOnExit.TabIndex = 14;
            this.chkShowFunctionSelectorOnExit.Text = "$Show Function Selector";
            // 
            // chkAlwaysConfirmExit
            // 
            this.chkAlwaysConfirmExit.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAlwaysConfirmExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkAlwaysConfirmExit.Location = new System.Drawing.Point(29, 61);
            this.chkAlwaysConfirmExit.Name = "chkAlwaysConfirmExit";
            this.chkAlwaysConfirmExit.Size = new System.Drawing.Size(296, 32);
            this.chkAlwaysConfirmExit.TabIndex = 12;
            this.chkAlwaysConfirmExit.Text = "$Always Confirm Exit";
            // 
            // grpLanguage
            // 
            this.grpLanguage.Controls.Add(this.lblLanguageFootnote);
            this.grpLanguage.Controls.Add(this.btnSelectLanguage);
            this.grpLanguage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpLanguage.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpLanguage.Location = new System.Drawing.Point(14, 293);
            this.grpLanguage.Name = "grpLanguage";
            this.grpLanguage.Size = new System.Drawing.Size(435, 99);
            this.grpLanguage.TabIndex = 15;
            this.grpLanguage.TabStop = false;
            this.grpLanguage.Text = "$Language";
            // 
            // lblLanguageFootnote
            // 
            this.lblLanguageFootnote.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLanguageFootnote.ForeColor = System.Drawing.Color.DarkRed;
            this.lblLanguageFootnote.Location = new System.Drawing.Point(6, 67);
            this.lblLanguageFootnote.Name = "lblLanguageFootnote";
            this.lblLanguageFootnote.Size = new System.Drawing.Size(396, 24);
            this.lblLanguageFootnote.TabIndex = 15;
            this.lblLanguageFootnote.Text = "*You must restart T-Obsaro for language change to take effect.";
            this.lblLanguageFootnote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSelectLanguage
            // 
            this.btnSelectLanguage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnSelectLanguage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectLanguage.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectLanguage.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnSelectLanguage.Location = new System.Drawing.Point(100, 32);
            this.btnSelectLanguage.Name = "btnSelectLanguage";
            this.btnSelectLanguage.Size = new System.Drawing.Size(216, 30);
            this.btnSelectLanguage.TabIndex = 14;
            this.btnSelectLanguage.Text = "$Select Langage*";
            this.btnSelectLanguage.UseVisualStyleBackColor = true;
            // 
            // grpLogging
            // 
            this.grpLogging.Controls.Add(this.chkCommunicationLogging);
            this.grpLogging.Controls.Add(this.lblLoggingFootnote);
            this.grpLogging.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpLogging.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpLogging.Location = new System.Drawing.Point(14, 400);
            this.grpLogging.Name = "grpLogging";
            this.grpLogging.Size = new System.Drawing.Size(435, 89);
            this.grpLogging.TabIndex = 16;
            this.grpLogging.TabStop = false;
            this.grpLogging.Text = "$Logging*";
            // 
            // chkCommunicationLogging
            // 
            this.chkCommunicationLogging.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCommunicationLogging.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkCommunicationLogging.Location = new System.Drawing.Point(14, 23);
            this.chkCommunicationLogging.Name = "chkCommunicationLogging";
            this.chkCommunicationLogging.Size = new System.Drawing.Size(389, 31);
            this.chkCommunicationLogging.TabIndex = 16;
            this.chkCommunicationLogging.Text = " $Communication and Diagnostic Logging";
            // 
            // lblLoggingFootnote
            // 
            this.lblLoggingFootnote.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggingFootnote.ForeColor = System.Drawing.Color.DarkRed;
            this.lblLoggingFootnote.Location = new System.Drawing.Point(11, 56);
            this.lblLoggingFootnote.Name = "lblLoggingFootnote";
            this.lblLoggingFootnote.Size = new System.Drawing.Size(396, 29);
            this.lblLoggingFootnote.TabIndex = 15;
            this.lblLoggingFootnote.Text = "*When DTA restarts, logging will be turned off.";
            this.lblLoggingFootnote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpDefaultNotesFontSize
            // 
            this.grpDefaultNotesFontSize.Controls.Add(this.lbl_FontSize);
            this.grpDefaultNotesFontSize.Controls.Add(this.spinner_FontSize);
            this.grpDefaultNotesFontSize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDefaultNotesFontSize.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpDefaultNotesFontSize.Location = new System.Drawing.Point(14, 233);
            this.grpDefaultNotesFontSize.Name = "grpDefaultNotesFontSize";
            this.grpDefaultNotesFontSize.Size = new System.Drawing.Size(435, 52);
            this.grpDefaultNotesFontSize.TabIndex = 19;
            this.grpDefaultNotesFontSize.TabStop = false;
            this.grpDefaultNotesFontSize.Text = "$Default Notes Font Size";
            // 
            // lbl_FontSize
            // 
            this.lbl_FontSize.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_FontSize.ForeColor = System.Drawing.Color.DarkBlue;
            this.lbl_FontSize.Location = new System.Drawing.Point(102, 19);
            this.lbl_FontSize.Name = "lbl_FontSize";
            this.lbl_FontSize.Size = new System.Drawing.Size(142, 29);
            this.lbl_FontSize.TabIndex = 16;
            this.lbl_FontSize.Text = "$Font Size";
            this.lbl_FontSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spinner_FontSize
            // 
            this.spinner_FontSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spinner_FontSize.ForeColor = System.Drawing.Color.DarkBlue;
            this.spinner_FontSize.Location = new System.Drawing.Point(255, 23);
            this.spinner_FontSize.Maximum = new decimal(new int[] {
            72,
            0,
            0,
            0});
            this.spinner_FontSize.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.spinner_FontSize.Name = "spinner_FontSize";
            this.spinner_FontSize.Size = new System.Drawing.Size(57, 22);
            this.spinner_FontSize.TabIndex = 0;
            this.spinner_FontSize.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.spinner_FontSize.ValueChanged += new System.EventHandler(this.spinner_FontSize_ValueChanged);
            // 
            // GeneralPreferencesPanel
            // 
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.grpDefaultNotesFontSize);
            this.Controls.Add(this.grpExit);
            this.Controls.Add(this.grpLogging);
            this.Controls.Add(this.grpLanguage);
            this.Controls.Add(this.grpStart);
            this.Name = "GeneralPreferencesPanel";
            this.Size = new System.Drawing.Size(468, 500);
            this.Leave += new System.EventHandler(this.ExitBehaviorPanel_Leave);
            this.grpStart.ResumeLayout(false);
            this.grpExit.ResumeLayout(false);
            this.grpLanguage.ResumeLayout(false);
            this.grpLogging.ResumeLayout(false);
            this.grpDefaultNotesFontSize.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinner_FontSize)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox grpStart;
        private GroupBox grpExit;
        private CheckBox chkAlwaysConfirmExit;
        private GroupBox grpLanguage;
        private Label lblLanguageFootnote;
        private Obsaro.UI.Shared.HintPanelButton btnSelectLanguage;
        private bool m_bRegistryUpdateRequired;
        private CheckBox chkShowLangDlg;
        private GroupBox grpLogging;
        private CheckBox chkCommunicationLogging;
        private Label lblLoggingFootnote;
        private CheckBox chkShowFunctionSelectorOnStartup;
        private CheckBox chkShowFunctionSelectorOnExit;
        private GroupBox grpDefaultNotesFontSize;
        private Label lbl_FontSize;
        private NumericUpDown spinner_FontSize;
    }
}
