using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Lets the user choose between an autosaved recovery file and the file they selected.
    /// </summary>
    public class FileRecoveryDialog : System.Windows.Forms.Form
    {
        #region Private Data Members

        /// <summary>
        /// The last write timestamp of the autosave file.
        /// </summary>
        private DateTime m_oAutoSaveLastWriteTime;

        /// <summary>
        /// The last write timestamp of the user selected file.
        /// </summary>
        private DateTime m_oUserSelectedFileLastWriteTime;

        /// <summary>
        /// Whether the user selected to recover the file.
        /// </summary>
        private bool                        m_bRecoverFileSelected;

        /// <summary>
        /// Whether the user selected to not recover the file.
        /// </summary>
        private bool                        m_bUserFileSelected;

        /// <summary>
        /// Used for the designer.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Used to display an exclamation icon.
        /// </summary>
        private PictureBox pictureBox;

        /// <summary>
        /// A textbox for the explanation.
        /// </summary>
        private TextBox txtExplanation;

        /// <summary>
        /// Button representing that the user wishes to use the recovery file.
        /// </summary>
        private Button btnUseRecoveredFile;

        /// <summary>
        /// Button representing that the user does not wish to use the recovery file.
        /// </summary>
        private Button btnDontUseRecoveredFile;

        #endregion

        #region Public Interface

        /// <summary>
        /// True only after the recovered-file button is clicked; false by default.
        /// </summary>
        public bool RecoveryFileSelected
        {
            get { return m_bRecoverFileSelected; }
            set { m_bRecoverFileSelected = value; }
        }

        /// <summary>
        /// Both buttons set this opposite to RecoveryFileSelected. Both stay false if neither
        /// button was clicked.
        /// </summary>
        public bool UserFileSelected
        {
            get { return m_bUserFileSelected; }
            set { m_bUserFileSelected = value; }
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="oAutoSaveLastWriteTime">The last write timestamp of the autosaved file.</param>
        /// <param name="oUserSelectedFileLastWriteTime">The last write timestamp of the user selected file.</param>
        public FileRecoveryDialog(DateTime oAutoSaveLastWriteTime, DateTime oUserSelectedFileLastWriteTime)
        {
            m_oAutoSaveLastWriteTime = oAutoSaveLastWriteTime;
            m_oUserSelectedFileLastWriteTime = oUserSelectedFileLastWriteTime;
            InitializeComponent();
            pictureBox.Image = SystemIcons.Exclamation.ToBitmap();
            // Must follow InitializeComponent, since it writes into controls created there and
            // replaces their "$" placeholder texts. It also reads the timestamps stored above.
            InitializeLiterals();
        }

        #endregion

        #region Private Implementation

        /// <summary>
        /// Initializes the literals of the file recovery dialog.
        /// </summary>
        private void InitializeLiterals()
        {
            StringBuilder oExplanationBuilder = new StringBuilder();

            // This must be lined up with InitializeComponent's TextBox width.
            const int iMaxLength = 95;

            oExplanationBuilder.Append(BreakLine(
                                            iMaxLength,
                                            LocalizedStrings.SR.FileRecoveryDlg_MsgLine1));
            // A multiline TextBox only breaks lines on CRLF, so "\r\n" is used rather than "\n".
            // The doubled pair leaves a blank line between paragraphs.
            oExplanationBuilder.Append("\r\n\r\n");

            oExplanationBuilder.Append(BreakLine(
                                            iMaxLength,
                                            LocalizedStrings.SR.FileRecoveryDlg_MsgLine2));
            oExplanationBuilder.Append("\r\n\r\n");

            oExplanationBuilder.Append(BreakLine(
                                            iMaxLength,
                                            LocalizedStrings.SR.FileRecoveryDlg_MsgLine3));

            // The timestamp sits on its own line, indented by a tab, under the sentence that
            // introduces it.
            oExplanationBuilder.Append("\r\n\t");
            // ToLongDateString and ToLongTimeString follow the current culture. The joiner format
            // gets the date as argument 0 and the time as argument 1.
            oExplanationBuilder.Append(string.Format(
                                            LocalizedStrings.SR.FileRecoveryDlg_DateTimeJoiner,
                                                m_oAutoSaveLastWriteTime.ToLongDateString(),
                                                m_oAutoSaveLastWriteTime.ToLongTimeString()));

            oExplanationBuilder.Append("\r\n\r\n");

            oExplanationBuilder.Append(BreakLine(
                                            iMaxLength,
                                            LocalizedStrings.SR.FileRecoveryDlg_MsgLine4));

            oExplanationBuilder.Append("\r\n\t");
            oExplanationBuilder.Append(string.Format(
                                            LocalizedStrings.SR.FileRecoveryDlg_DateTimeJoiner,
                                                m_oUserSelectedFileLastWriteTime.ToLongDateString(),
                                                m_oUserSelectedFileLastWriteTime.ToLongTimeString()));

            txtExplanation.Text = oExplanationBuilder.ToString();
            txtExplanation.SelectionStart = 0;

            btnUseRecoveredFile.Text = LocalizedStrings.SR.FileRecoveryDlg_UseRecoveredFile;
            btnDontUseRecoveredFile.Text = LocalizedStrings.SR.FileRecoveryDlg_DontUseRecoveredFile;

            Text = LocalizedStrings.SR.FileRecoveryDlg_Title;
        }

        /// <summary>
        /// Given a maximum length for a line, breaks the input string at spaces.
        /// </summary>
        /// <param name="iMaxLength">The maximum number of characters allowed in a string.</param>
        /// <param name="sString">The string to format.</param>
        /// <returns>A new string formatted to the max length provided.</returns>
        private string BreakLine(int iMaxLength, string sString)
        {
            // Strings that already fit are returned unchanged, without trimming. sString must not
            // be null, since Length is read first.
            if (sString.Length <= iMaxLength)
            {
                return sString;
            }

            // Worked example with a limit of 5: "aaa bbb" becomes "aaa " and "bbb" joined by CRLF.
            // The walk-back found the space at index 3.
            int iStringPos = 0;
            int iEndPos;
            StringBuilder oLinesBuilder = new StringBuilder();

            while (iStringPos < sString.Length)
            {
                // Trim leading spaces
                while ((iStringPos < sString.Length) &&
                        (sString[iStringPos] == ' '))
                {
                    iStringPos++;
                }

                int iStart = iStringPos;

                iEndPos = iStringPos + iMaxLength;
                if (iEndPos >= sString.Length)
                {
                    // For the last piece, clamp to the final character so Substring stays inside
                    // the string.
                    iEndPos = sString.Length - 1;
                }
                else
                {
                    // Move iEndPos back to the last space at or before the column
                    const char cNonBreakingSpace = (char)160;
                    // Both a regular space and a non-breaking space (char 160) count as break
                    // points here, while the leading trim skips only regular spaces. If neither
                    // occurs after iStart, the scan stops at iStart.
                    while ((iEndPos > iStart) &&
                           (sString[iEndPos] != cNonBreakingSpace) &&
                           (sString[iEndPos] != ' '))
                    {
                        iEndPos--;
                    }
                    if (iEndPos == iStart)
                    {
                        // No break point in the run, so cut it at the column.
                        iEndPos = iStart + iMaxLength - 1;
                    }
                }

                if (oLinesBuilder.Length > 0)
                {
                    oLinesBuilder.Append("\r\n");
                }
                // The range includes iEndPos, so the break space stays at the end of the piece.
                // With iMaxLength 95, a piece can therefore be 96 characters.
                oLinesBuilder.Append(sString.Substring(iStart, iEndPos - iStart + 1));

                // Resume just past the break character; the trim loop then skips any further
                // spaces.
                iStringPos = (iEndPos + 1);
            }

            return oLinesBuilder.ToString();
        }

        /// <summary>
        /// Event handler for the button that uses the recovered file.
        /// </summary>
        /// <param name="sender">The control generating the event.</param>
        /// <param name="e">Called event arguments.</param>
        private void btnUseRecoveredFile_Click(object sender, EventArgs e)
        {
            UserFileSelected = false;
            RecoveryFileSelected = true;
            // Setting DialogResult closes a dialog shown with ShowDialog, which returns OK for
            // either button. Callers tell the choices apart only by the two flags.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Event handler for the button that keeps the user selected file.
        /// </summary>
        /// <param name="sender">The control generating the event.</param>
        /// <param name="e">Called event arguments.</param>
        private void btnDontUseRecoveredFile_Click(object sender, EventArgs e)
        {
            UserFileSelected = true;
            RecoveryFileSelected = false;
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FileRecoveryDialog));
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.txtExplanation = new System.Windows.Forms.TextBox();
            this.btnUseRecoveredFile = new System.Windows.Forms.Button();
            this.btnDontUseRecoveredFile = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(30, 30);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(32, 32);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // txtExplanation
            // 
            this.txtExplanation.BackColor = System.Drawing.Color.AliceBlue;
            this.txtExplanation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtExplanation.CausesValidation = false;
            this.txtExplanation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExplanation.ForeColor = System.Drawing.Color.DarkBlue;
            this.txtExplanation.Location = new System.Drawing.Point(86, 30);
            this.txtExplanation.Multiline = true;
            this.txtExplanation.Name = "txtExplanation";
            this.txtExplanation.ReadOnly = true;
            this.txtExplanation.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtExplanation.Size = new System.Drawing.Size(579, 213);
            this.txtExplanation.TabIndex = 6;
            this.txtExplanation.Text = resources.GetString("txtExplanation.Text");
            // 
            // btnUseRecoveredFile
            // 
            this.btnUseRecoveredFile.BackColor = System.Drawing.SystemColors.Control;
            this.btnUseRecoveredFile.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUseRecoveredFile.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnUseRecoveredFile.Location = new System.Drawing.Point(107, 264);
            this.btnUseRecoveredFile.Name = "btnUseRecoveredFile";
            this.btnUseRecoveredFile.Size = new System.Drawing.Size(237, 42);
            this.btnUseRecoveredFile.TabIndex = 9;
            this.btnUseRecoveredFile.Text = "$Use Recovered File";
            this.btnUseRecoveredFile.UseVisualStyleBackColor = false;
            this.btnUseRecoveredFile.Click += new System.EventHandler(this.btnUseRecoveredFile_Click);
            // 
            // btnDontUseRecoveredFile
            // 
            this.btnDontUseRecoveredFile.BackColor = System.Drawing.SystemColors.Control;
            this.btnDontUseRecoveredFile.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDontUseRecoveredFile.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnDontUseRecoveredFile.Location = new System.Drawing.Point(403, 264);
            this.btnDontUseRecoveredFile.Name = "btnDontUseRecoveredFile";
            this.btnDontUseRecoveredFile.Size = new System.Drawing.Size(237, 42);
            this.btnDontUseRecoveredFile.TabIndex = 10;
            this.btnDontUseRecoveredFile.Text = "$Don\'t Use Recovered File";
            this.btnDontUseRecoveredFile.UseVisualStyleBackColor = false;
            this.btnDontUseRecoveredFile.Click += new System.EventHandler(this.btnDontUseRecoveredFile_Click);
            // 
            // FileRecoveryDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(714, 323);
            this.ControlBox = false;
            this.Controls.Add(this.btnDontUseRecoveredFile);
            this.Controls.Add(this.btnUseRecoveredFile);
            this.Controls.Add(this.txtExplanation);
            this.Controls.Add(this.pictureBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileRecoveryDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "$File Recovery Dialog";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
