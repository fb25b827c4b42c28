using System;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Asks where a surge arrester stack action goes: the phase (location) and, where the action
    /// places units, the position in the stack (1 = top). The subclasses name the action; the
    /// caller sets InitialPhase and the comment before ShowDialog and reads Phase and Position
    /// after OK.
    /// </summary>
    public class ArresterStackDialog : Form
    {
        /// <summary>
        /// The most units a phase holds (the stack actions refuse more).
        /// </summary>
        protected const int MAX_STACK_HEIGHT = 4;

        protected DataModel m_oModel;
        protected ComboBox cmbPhase;
        protected NumericUpDown numPosition;
        protected NumericUpDown numStackHeight;
        private Label lblComment;
        private Label lblPosition;
        private Label lblStackHeight;

        public ArresterStackDialog(DataModel oModel)
        {
            m_oModel = oModel;

            Text = LocalizedStrings.SR.AppArrester_ArresterSetupDlg;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 170);

            lblComment = new Label { Location = new Point(10, 10), Size = new Size(340, 36) };
            Label lblPhase = new Label { Text = LocalizedStrings.SR.AppArrester_Phase, Location = new Point(10, 52), AutoSize = true };
            cmbPhase = new ComboBox { Location = new Point(150, 50), Width = 200 };
            foreach (string sLocation in oModel.CurrentSessionArresterLocationsCollection())
            {
                cmbPhase.Items.Add(sLocation);
            }
            lblPosition = new Label { Text = LocalizedStrings.SR.AppArrester_StkOrder, Location = new Point(10, 80), AutoSize = true };
            numPosition = new NumericUpDown { Location = new Point(150, 78), Width = 60, Minimum = 1, Maximum = MAX_STACK_HEIGHT, Value = 1 };
            lblStackHeight = new Label { Text = LocalizedStrings.SR.AppArrester_AddArresterStack, Location = new Point(10, 108), AutoSize = true, Visible = false };
            numStackHeight = new NumericUpDown { Location = new Point(150, 106), Width = 60, Minimum = 1, Maximum = MAX_STACK_HEIGHT, Value = 1, Visible = false };
            Button btnOk = new Button { Text = "OK", Location = new Point(194, 138) };
            btnOk.Click += btnOk_Click;
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, 138) };
            Controls.AddRange(new Control[] { lblComment, lblPhase, cmbPhase, lblPosition, numPosition, lblStackHeight, numStackHeight, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The phase shown when the dialog opens.
        /// </summary>
        public string InitialPhase
        {
            set
            {
                int ixPhase = cmbPhase.FindStringExact(value);
                if (ixPhase >= 0)
                    cmbPhase.SelectedIndex = ixPhase;
                else if (cmbPhase.DropDownStyle == ComboBoxStyle.DropDown)
                    cmbPhase.Text = value;
            }
        }

        /// <summary>
        /// The chosen phase (location).
        /// </summary>
        public string Phase
        {
            get { return cmbPhase.Text.Trim(); }
        }

        /// <summary>
        /// The chosen position in the stack, 1 being the top.
        /// </summary>
        public int Position
        {
            get { return (int)numPosition.Value; }
        }

        /// <summary>
        /// The number of units the phase's stack is to hold.
        /// </summary>
        public int StackHeight
        {
            get { return (int)numStackHeight.Value; }
        }

        public void SetCommentLabel(string sComment)
        {
            lblComment.Text = sComment;
        }

        protected void ShowPosition(bool bShow)
        {
            lblPosition.Visible = numPosition.Visible = bShow;
        }

        protected void ShowStackHeight(bool bShow)
        {
            lblStackHeight.Visible = numStackHeight.Visible = bShow;
        }

        /// <summary>
        /// A phase is required before the dialog closes with OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (Phase.Length == 0)
            {
                MessageBox.Show(this, LocalizedStrings.SR.AppArrester_PhaseDesignatorRequired, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Adds units to a phase: the stack height the phase is to have and the position of the
    /// first added unit.
    /// </summary>
    public class AddArresterStackDialog : ArresterStackDialog
    {
        public AddArresterStackDialog(DataModel oModel)
            : base(oModel)
        {
            Text = LocalizedStrings.SR.AppArrester_AddArresterStack;
            ShowStackHeight(true);
        }
    }

    /// <summary>
    /// Clones a unit (or a stack) to a phase and position.
    /// </summary>
    public class CloneArresterStackDialog : ArresterStackDialog
    {
        public CloneArresterStackDialog(DataModel oModel)
            : base(oModel)
        {
            Text = LocalizedStrings.SR.AppArrester_CloneArrester;
        }
    }

    /// <summary>
    /// Moves (or restores) a unit to a phase and position.
    /// </summary>
    public class MoveArresterStackDialog : ArresterStackDialog
    {
        public MoveArresterStackDialog(DataModel oModel)
            : base(oModel)
        {
            Text = LocalizedStrings.SR.AppArrester_MoveArrester;
        }
    }

    /// <summary>
    /// Picks the phase whose stack gets surge arrester tests: only the phases that hold units.
    /// </summary>
    public class SelectArresterStackTestPanelDialog : ArresterStackDialog
    {
        public SelectArresterStackTestPanelDialog(DataModel oModel)
            : base(oModel)
        {
            cmbPhase.DropDownStyle = ComboBoxStyle.DropDownList;
            if (cmbPhase.Items.Count > 0)
            {
                cmbPhase.SelectedIndex = 0;
            }
            ShowPosition(false);
        }
    }

    /// <summary>
    /// The stack facts the arrester dialogs' callers check.
    /// </summary>
    public static class ArresterStackNameplateDialog
    {
        /// <summary>
        /// The number of units in the current session's stack on the phase.
        /// </summary>
        public static int GetArresterCount(DataModel oModel, string sPhase)
        {
            return oModel.GetArresterStackByPhase(oModel.CurrentDtaSession, sPhase).Count;
        }
    }
}
