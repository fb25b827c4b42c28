using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Asks whether a capacitor chosen on one test row goes to all the rows of its kind: Yes
    /// changes them all, No only the row; DontAskAgain stops the question for the panel.
    /// </summary>
    public class ChangeCapacitorsDialog : Form
    {
        private CheckBox chkDontAskAgain;

        public ChangeCapacitorsDialog(string sTitle, string sMessage)
        {
            Text = sTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(400, 140);
            Label lblMessage = new Label { Text = sMessage, Location = new Point(10, 10), Size = new Size(380, 60) };
            chkDontAskAgain = new CheckBox { Text = "Don't ask again", Location = new Point(10, 76), AutoSize = true };
            Button btnYes = new Button { Text = "Yes", DialogResult = DialogResult.Yes, Location = new Point(234, 106) };
            Button btnNo = new Button { Text = "No", DialogResult = DialogResult.No, Location = new Point(315, 106) };
            Controls.AddRange(new Control[] { lblMessage, chkDontAskAgain, btnYes, btnNo });
            AcceptButton = btnYes;
            CancelButton = btnNo;
        }

        public bool DontAskAgain
        {
            get { return chkDontAskAgain.Checked; }
        }
    }
}
