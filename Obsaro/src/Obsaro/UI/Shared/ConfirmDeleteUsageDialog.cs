/*
 * Builds a fixed-size modal confirmation form whose read-only, scrolling text box shows the usage
 * text passed to the constructor. The caller reads DialogResult, which the OK and Cancel buttons
 * set and which Enter and Escape also trigger.
 */
using System.Drawing;
using System.Windows.Forms;

using CysaRo.LocalizedStrings;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// Asks whether an item that is still in use may be deleted; the usage text says where it is
    /// used. OK deletes, Cancel keeps it.
    /// </summary>
    public class ConfirmDeleteUsageDialog : Form
    {
        private Label lblText;
        private TextBox txtUsage;
        private Button btnOK;
        private Button btnCancel;

        public ConfirmDeleteUsageDialog(string sUsage)
        {
            InitializeComponent();
            Text = SR.ConfirmUsageCaption;
            lblText.Text = SR.ConfirmUsageText;
            txtUsage.Text = sUsage;
            btnOK.Text = SR.BtnOK;
            btnCancel.Text = SR.BtnCancel;
        }

        private void InitializeComponent()
        {
            this.lblText = new Label();
            this.txtUsage = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblText.Location = new Point(12, 9);
            this.lblText.Size = new Size(360, 36);
            this.txtUsage.Location = new Point(12, 48);
            this.txtUsage.Size = new Size(360, 110);
            this.txtUsage.Multiline = true;
            this.txtUsage.ReadOnly = true;
            this.txtUsage.ScrollBars = ScrollBars.Vertical;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(216, 168);
            this.btnOK.Size = new Size(75, 23);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(297, 168);
            this.btnCancel.Size = new Size(75, 23);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 201);
            this.Controls.AddRange(new Control[] { this.lblText, this.txtUsage, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "ConfirmDeleteUsageDialog";
            this.ResumeLayout(false);
        }
    }
}
