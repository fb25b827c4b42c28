/*
 * Builds a fixed-size modal form in code with a description box, a file-name box, a browse button,
 * and OK and Cancel buttons. The constructor flag, kept in m_bSave, chooses between saving and
 * opening. The browse handler uses that flag to show a save or an open dialog limited to .rps
 * files, and the description box is disabled when opening.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Names the file that report content settings are saved to (with a description of them), or
    /// picks the settings file to restore. FileName stays empty when the dialog is cancelled.
    /// </summary>
    public class ReportSettingsDialog : Form
    {
        private const string FILE_FILTER = "Report settings (*.rps)|*.rps";

        private bool m_bSave;
        private TextBox txtDescription;
        private TextBox txtFileName;

        public ReportSettingsDialog(bool bSave)
        {
            m_bSave = bSave;
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 100);

            // Enabled follows bSave, so nothing can be typed here when restoring, and Description
            // then returns the box's initial empty text even after OK.
            txtDescription = new TextBox { Location = new Point(10, 10), Width = 400, Enabled = bSave };
            txtFileName = new TextBox { Location = new Point(10, 40), Width = 360 };
            Button btnBrowse = new Button { Text = "...", Location = new Point(375, 39), Width = 35 };
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(254, 70) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(335, 70) };
            Controls.AddRange(new Control[] { txtDescription, txtFileName, btnBrowse, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public string Description
        {
            get { return (DialogResult == DialogResult.OK) ? txtDescription.Text : string.Empty; }
        }

        public string FileName
        {
            // Unlike Description, this is trimmed, so spaces around a typed path are dropped. A
            // name made only of spaces comes back empty even after OK.
            get { return (DialogResult == DialogResult.OK) ? txtFileName.Text.Trim() : string.Empty; }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FileDialog oDialog = m_bSave ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
            {
                oDialog.Filter = FILE_FILTER;
                // The start folder is set only when something has been typed. For a bare name such
                // as report.rps, Path.GetDirectoryName returns an empty string and the file dialog
                // opens in its own default folder.
                if (txtFileName.Text.Length > 0)
                {
                    oDialog.InitialDirectory = Path.GetDirectoryName(txtFileName.Text);
                }
                if (oDialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFileName.Text = oDialog.FileName;
                }
            }
        }
    }
}
