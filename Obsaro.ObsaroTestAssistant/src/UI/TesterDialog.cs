using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Asks who is testing (when the preferences ask for the tester's name), for a new file or a
    /// new test session; Tester is the name typed.
    /// </summary>
    public class TesterDialog : Form
    {
        public enum EFileOrSession { File, Session }

        private TextBox txtTester;

        public TesterDialog(EFileOrSession eFileOrSession)
        {
            Text = LocalizedStrings.SR.TestAdmin_Tester;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 90);

            Label lblTester = new Label { Text = LocalizedStrings.SR.TestAdmin_Tester, Location = new Point(10, 12), AutoSize = true };
            txtTester = new TextBox { Location = new Point(10, 32), Width = 300 };
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(154, 60) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 60) };
            Controls.AddRange(new Control[] { lblTester, txtTester, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// For a new test session (bNewSession) or a new file.
        /// </summary>
        public TesterDialog(bool bNewSession)
            : this(bNewSession ? EFileOrSession.Session : EFileOrSession.File)
        {
        }

        public string Tester
        {
            get { return txtTester.Text.Trim(); }
        }
    }
}
