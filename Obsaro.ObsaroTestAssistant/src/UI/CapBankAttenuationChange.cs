using System.Drawing;
using System.Windows.Forms;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Asks what becomes of a capacitor bank's results when its current attenuation is changed:
    /// OK deletes them, Ignore keeps them, Cancel keeps the old attenuation.
    /// </summary>
    public class CapBankAttenuationChange : Form
    {
        /// <summary>
        /// The question about changing the attenuation to sNewAttenuation (its display text).
        /// </summary>
        public CapBankAttenuationChange(string sNewAttenuation)
        {
            Text = SR.CapBankAttenuationChange_Title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            Label lblMessage = new Label();
            lblMessage.Text = SR.CapBankAttenuationChange_Message(sNewAttenuation);
            lblMessage.Location = new Point(12, 12);
            lblMessage.Size = new Size(360, 60);

            AddButton(SR.CapBankAttenuationChange_DeleteResults, DialogResult.OK, 12);
            Button btnKeep = AddButton(SR.CapBankAttenuationChange_KeepResults, DialogResult.Ignore, 132);
            Button btnCancel = AddButton(SR.CapBankAttenuationChange_Cancel, DialogResult.Cancel, 252);

            Controls.Add(lblMessage);
            AcceptButton = btnKeep;
            CancelButton = btnCancel;
            ClientSize = new Size(384, 120);
        }

        private Button AddButton(string sText, DialogResult eResult, int iLeft)
        {
            Button oButton = new Button();
            oButton.Text = sText;
            oButton.DialogResult = eResult;
            oButton.Location = new Point(iLeft, 84);
            oButton.Size = new Size(110, 26);
            Controls.Add(oButton);
            return oButton;
        }
    }
}
