/*
 * Lays out a warning icon, a message label and an optional check box, then adds one, two or three
 * buttons to a right-to-left flow panel docked along the bottom. The short constructor forwards to
 * the full one with no custom texts, so every button and the check box fall back to their standard
 * captions. Each button carries a DialogResult, so ShowDialog returns OK, Yes, No or Cancel, and
 * the caller reads the check box afterwards.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// A warning with a "don't show this again" check box. The buttons are OK, or Yes/No, or
    /// Yes/No/Cancel (their texts may be given; an empty text keeps the standard one).
    /// </summary>
    public class WarningWithDontAskAgainDialog : Form
    {
        private CheckBox chkDontAskAgain;

        public WarningWithDontAskAgainDialog(string sMessage, bool bShowDontAskAgain, bool bYesNo)
            : this(sMessage, bShowDontAskAgain, bYesNo, false, null, null, null, null)
        {
        }

        public WarningWithDontAskAgainDialog(string sMessage, bool bShowDontAskAgain, bool bYesNo, bool bYesNoCancel,
                                             string sYesText, string sNoText, string sCancelText, string sDontAskAgainText)
        {
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(440, 170);

            Label lblIcon = new Label { Image = SystemIcons.Warning.ToBitmap(), Location = new Point(10, 10), Size = new Size(36, 36) };
            Label lblMessage = new Label { Text = sMessage, Location = new Point(56, 10), Size = new Size(374, 96) };
            chkDontAskAgain = new CheckBox
            {
                Text = string.IsNullOrEmpty(sDontAskAgainText) ? "Don't show this again" : sDontAskAgainText,
                Location = new Point(56, 110), AutoSize = true, Visible = bShowDontAskAgain
            };
            Controls.AddRange(new Control[] { lblIcon, lblMessage, chkDontAskAgain });

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, Height = 34 };
            // Yes/No/Cancel wins when both flags are set. The panel flows right to left, so the
            // first button added sits at the right edge and these show as Yes, No, Cancel from
            // left to right.
            if (bYesNoCancel)
            {
                CancelButton = AddButton(pnlButtons, sCancelText, "Cancel", DialogResult.Cancel);
                AddButton(pnlButtons, sNoText, "No", DialogResult.No);
                AcceptButton = AddButton(pnlButtons, sYesText, "Yes", DialogResult.Yes);
            }
            else if (bYesNo)
            {
                CancelButton = AddButton(pnlButtons, sNoText, "No", DialogResult.No);
                AcceptButton = AddButton(pnlButtons, sYesText, "Yes", DialogResult.Yes);
            }
            else
            {
                // With a single button, both Enter and Esc press OK. Its caption comes from
                // sYesText, since there is no separate OK text.
                AcceptButton = CancelButton = AddButton(pnlButtons, sYesText, "OK", DialogResult.OK);
            }
            Controls.Add(pnlButtons);
        }

        private static Button AddButton(FlowLayoutPanel pnlButtons, string sText, string sDefaultText, DialogResult eResult)
        {
            Button btn = new Button { Text = string.IsNullOrEmpty(sText) ? sDefaultText : sText, DialogResult = eResult, AutoSize = true };
            pnlButtons.Controls.Add(btn);
            return btn;
        }

        /// <summary>
        /// True when "don't show this again" was ticked.
        /// </summary>
        public bool DontDisplayWarningAgainCheckbox
        {
            // This can be read even when the box was hidden. A hidden box cannot be clicked, so it
            // then stays unchecked.
            get { return chkDontAskAgain.Checked; }
        }
    }
}
