/*
 * Shows a message and an editable path. The caller sets Message and FilePath, shows the form, and
 * on Retry reads FilePath back. The browse button opens a save dialog started from the current
 * path and writes the choice back through FilePath, so the tooltip follows it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CysaRo.LocalizedStrings;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// Tells that a file could not be written and offers to try again, under the same or another
    /// name: Retry hands back the (possibly changed) FilePath, Cancel gives up.
    /// </summary>
    public class RetryDialog : Form
    {
        private Label lblMessage;
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnRetry;
        private Button btnCancel;
        private ToolTip toolTip1;

        public RetryDialog()
        {
            InitializeComponent();
            Text = Application.ProductName;
            btnRetry.Text = SR.BtnRetry;
            btnCancel.Text = SR.BtnCancel;
            toolTip1.SetToolTip(btnBrowse, SR.RetryDialog_BrowseFile_TT);
        }

        public string Message
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        public string FilePath
        {
            get { return txtFile.Text; }
            set
            {
                txtFile.Text = value;
                // Renews the text box tooltip on each set, so it names the current path. Typing in
                // the box changes the text without passing through this setter.
                toolTip1.SetToolTip(txtFile, SR.RetryDialog_File_TT(value));
            }
        }

        private void btnBrowse_Click(object oSender, EventArgs e)
        {
            using (SaveFileDialog oDlg = new SaveFileDialog())
            {
                oDlg.FileName = Path.GetFileName(FilePath);
                oDlg.InitialDirectory = Path.GetDirectoryName(FilePath);
                // Cancelling the save dialog leaves FilePath unchanged.
                if (oDlg.ShowDialog(this) == DialogResult.OK)
                    FilePath = oDlg.FileName;
            }
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.btnRetry = new Button();
            this.btnCancel = new Button();
            this.toolTip1 = new ToolTip();
            this.SuspendLayout();
            this.lblMessage.SetBounds(12, 9, 420, 48);
            this.txtFile.SetBounds(12, 62, 384, 21);
            this.btnBrowse.Text = "...";
            this.btnBrowse.SetBounds(402, 61, 30, 23);
            this.btnBrowse.Click += new EventHandler(btnBrowse_Click);
            this.btnRetry.DialogResult = DialogResult.Retry;
            this.btnRetry.SetBounds(276, 96, 75, 23);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.SetBounds(357, 96, 75, 23);
            this.AcceptButton = this.btnRetry;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(444, 131);
            this.Controls.AddRange(new Control[] { lblMessage, txtFile, btnBrowse, btnRetry, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "RetryDialog";
            this.ResumeLayout(false);
        }
    }
}
