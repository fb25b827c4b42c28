/*
 * Builds a fixed-size modal form in code with a label, one text box, and OK and Cancel buttons.
 * The window title and the label share one localized string, and the typed counter is exposed as
 * trimmed text.
 */
using System.Drawing;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Asks for the resonator's counter reading after a tuning; OK records it.
    /// </summary>
    public class ResonatorCounterDialog : Form
    {
        private TextBox txtCounter;

        public ResonatorCounterDialog()
        {
            Text = SR.ResonatorTuning_ResonatorCounter;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 90);
            Label lblCounter = new Label { Text = SR.ResonatorTuning_ResonatorCounter, Location = new Point(10, 12), AutoSize = true };
            txtCounter = new TextBox { Location = new Point(10, 32), Width = 300 };
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(154, 60) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 60) };
            Controls.AddRange(new Control[] { lblCounter, txtCounter, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        public string ResonatorCounter
        {
            // This property does not check DialogResult, so it returns the trimmed text even after
            // Cancel. Callers must test the ShowDialog result before using the value.
            get { return txtCounter.Text.Trim(); }
        }
    }
}
