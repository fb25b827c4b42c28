/*
 * Lets the user step through the entries of a drop-down list with previous and next buttons,
 * keeping an "n of m" label and the buttons' enabled state in step with the selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Steps through the dates of a panel's test sessions: the dates in a list, Previous and Next
    /// beside it and "n of m" under it, all in a group whose caption the panel sets.
    /// </summary>
    public class DateBrowser2 : UserControl
    {
        public GroupBox grpBrowDates;
        public ComboBox cbDates;
        public Button buttonPrevious;
        public Button buttonNext;
        public Label lblNofM;
        public Label label1;

        public DateBrowser2()
        {
            InitializeComponent();
            cbDates.SelectedIndexChanged += new EventHandler(cbDates_SelectedIndexChanged);
            buttonPrevious.Click += delegate { Step(-1); };
            buttonNext.Click += delegate { Step(1); };
        }

        /// <summary>
        /// A step past either end is ignored, so the list does not wrap; a valid step changes
        /// SelectedIndex, which raises the handler below.
        /// </summary>
        private void Step(int iStep)
        {
            int ix = cbDates.SelectedIndex + iStep;
            if (ix >= 0 && ix < cbDates.Items.Count)
                cbDates.SelectedIndex = ix;
        }

        /// <summary>
        /// With no selection the index is -1, so the label is given 0 and the count, and both
        /// buttons are disabled.
        /// </summary>
        private void cbDates_SelectedIndexChanged(object oSender, EventArgs e)
        {
            int ix = cbDates.SelectedIndex;
            lblNofM.Text = CysaRo.LocalizedStrings.SR.SimpNofMNavigator_Detail(ix + 1, cbDates.Items.Count);
            buttonPrevious.Enabled = ix > 0;
            buttonNext.Enabled = ix >= 0 && ix < cbDates.Items.Count - 1;
        }

        private void InitializeComponent()
        {
            this.grpBrowDates = new GroupBox();
            this.cbDates = new ComboBox();
            this.buttonPrevious = new Button();
            this.buttonNext = new Button();
            this.lblNofM = new Label();
            this.label1 = new Label();
            this.grpBrowDates.SuspendLayout();
            this.SuspendLayout();
            this.label1.SetBounds(6, 18, 40, 20);
            this.cbDates.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDates.SetBounds(48, 16, 170, 21);
            this.buttonPrevious.Text = "<";
            this.buttonPrevious.SetBounds(222, 15, 28, 23);
            this.buttonNext.Text = ">";
            this.buttonNext.SetBounds(252, 15, 28, 23);
            this.lblNofM.SetBounds(284, 18, 60, 20);
            this.grpBrowDates.Controls.AddRange(new Control[] { label1, cbDates, buttonPrevious, buttonNext, lblNofM });
            this.grpBrowDates.Dock = DockStyle.Fill;
            this.Controls.Add(this.grpBrowDates);
            this.Name = "DateBrowser2";
            this.Size = new Size(350, 46);
            this.grpBrowDates.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
