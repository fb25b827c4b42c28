/*
 * Builds a fixed-size modal form that asks before the program ends. The caller sets
 * AlwaysConfirmExit before showing it and reads it back afterwards, together with DialogResult.
 * The buttons set DialogResult, and the OK button is labelled with SR.BtnExit.
 */
using System.Drawing;
using System.Windows.Forms;

using CysaRo.LocalizedStrings;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// Asks before the program ends: OK ends it, Cancel keeps it running. The check box says
    /// whether to ask again next time.
    /// </summary>
    public class ConfirmExitDialog : Form
    {
        private Label lblHeader;
        private Label lblText;
        private CheckBox chkAlwaysConfirm;
        private Button btnOK;
        private Button btnCancel;

        public ConfirmExitDialog()
        {
            InitializeComponent();
            Text = Application.ProductName;
            lblHeader.Text = SR.ConfirmExitForm_HdrTxt;
            lblText.Text = SR.ConfirmExitForm_Txt;
            chkAlwaysConfirm.Text = SR.ConfirmExitForm_AlwaysConfirmExit;
            btnOK.Text = SR.BtnExit;
            btnCancel.Text = SR.BtnCancel;
        }

        /// <summary>
        /// Reads and writes the check box directly. A value set before ShowDialog is what the user
        /// sees, and the user's change is there after the form closes.
        /// </summary>
        public bool AlwaysConfirmExit
        {
            get { return chkAlwaysConfirm.Checked; }
            set { chkAlwaysConfirm.Checked = value; }
        }

        private void InitializeComponent()
        {
            this.lblHeader = new Label();
            this.lblText = new Label();
            this.chkAlwaysConfirm = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblHeader.Font = new Font(this.Font, FontStyle.Bold);
            this.lblHeader.SetBounds(12, 9, 330, 20);
            this.lblText.SetBounds(12, 32, 330, 40);
            this.chkAlwaysConfirm.SetBounds(12, 78, 330, 20);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.SetBounds(186, 106, 75, 23);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.SetBounds(267, 106, 75, 23);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(354, 141);
            this.Controls.AddRange(new Control[] { lblHeader, lblText, chkAlwaysConfirm, btnOK, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ConfirmExitDialog";
            this.ResumeLayout(false);
        }
    }
}
