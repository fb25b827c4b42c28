using System.Drawing;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Tells the user that the selected instrument's firmware does not suit this program (older
    /// or newer than the versions it supports) or that the instrument failed its power-on self
    /// test, with the firmware and program versions.
    /// </summary>
    public class FirmwareIssuesDialog : Form
    {
        public FirmwareIssuesDialog(DTAInstrument.FirmwareStatus eStatus, string sFirmwareVersion, string sProgramVersion)
        {
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(400, 130);
            Label lblStatus = new Label { Text = eStatus.ToString(), Location = new Point(10, 10), AutoSize = true };
            Label lblVersions = new Label
            {
                Text = string.Format("{0}: {1}\n{2}: {3}", SR.TestAdmin_FirmwareVersion, sFirmwareVersion, Application.ProductName, sProgramVersion),
                Location = new Point(10, 40), Size = new Size(380, 50),
                Visible = eStatus != DTAInstrument.FirmwareStatus.POST_FAILURE
            };
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(315, 98) };
            Controls.AddRange(new Control[] { lblStatus, lblVersions, btnOk });
            AcceptButton = CancelButton = btnOk;
        }
    }
}
