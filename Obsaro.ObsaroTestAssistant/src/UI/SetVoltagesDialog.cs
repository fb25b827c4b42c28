/*
 * A modal dialog that lets the user apply a typed voltage to one grid row, to all rows, or to
 * chosen row groups, and writes the result into the caller's TestBase objects. The constructor
 * keeps the caller's lists, fills the captions from localized strings, shrinks the form to fit the
 * number of groups, and makes the single-row option the starting choice. The radio-button and
 * check-box handlers enable the matching text boxes and record which option is checked. The Leave
 * handler of each voltage box checks its entry against the min/max range. SetOKButtonState runs
 * after each of these events, so OK is enabled only when the chosen option holds valid voltages.
 * OK maps 1-based row numbers through the row-to-test cross-reference, sets RequestedTestkV and
 * closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class SetVoltagesDialog : Form
    {
        /// <summary>
        /// The count of designed check box and text box pairs. DoLayout and InitializeLiterals
        /// index both control arrays up to this value, so it must match the six pairs.
        /// </summary>
        public const int MAXROWGROUPS = 6;

        /// <summary>
        /// A 1-based, inclusive range of grid rows that shares one voltage.
        /// </summary>
        public class RowGroup
        {
            private int m_iFirstRowNum = 0;
            private int m_iLastRowNum = 0;

            public int FirstRowNum
            {
                set
                {
                    m_iFirstRowNum = value;
                }
                get
                {
                    return m_iFirstRowNum;
                }
            }

            public int LastRowNum
            {
                set
                {
                    m_iLastRowNum = value;
                }
                get
                {
                    return m_iLastRowNum;
                }
            }

            /// <summary>
            /// No check is made on the range. If FirstRowNum is greater than LastRowNum, the OK
            /// loop writes no rows for this group.
            /// </summary>
            public RowGroup(int iFirstRowNum, int iLastRowNum)
            {
                this.FirstRowNum = iFirstRowNum;
                this.LastRowNum = iLastRowNum;
            }
        }

        #region Private Data

        private int m_iSelectedRow;                 // the row of the data grid (cell) that was just right-clicked
        private double m_dNewVoltageInKV;           // the new voltage the user typed into that cell
        private double m_dOldVoltageInKV;           // the old voltage that was pre-existing in that cell before the user attempted to change it
        /// <summary>
        /// This empty list is replaced by the caller's list in the constructor.
        /// </summary>
        private List<TestBase> m_cTestList = new List<TestBase>();
        /// <summary>
        /// Entry i holds the m_cTestList index of grid row i+1. Its Count sets how many rows All
        /// Rows updates.
        /// </summary>
        private List<int> m_cRowToTestIdxXRef = new List<int>();
        /// <summary>
        /// Group i pairs with check box i and text box i, so the order of this list fixes which
        /// controls show which range.
        /// </summary>
        private List<RowGroup> m_cGroups = new List<RowGroup>();
        /// <summary>
        /// Together with m_dMaxVoltateInKV, these are inclusive bounds for ValidVoltage, so a value
        /// equal to either bound is accepted.
        /// </summary>
        private double m_dMinVoltageInKV;
        private double m_dMaxVoltateInKV;
        private bool m_bInitializing;

        /// <summary>
        /// Holds the Name of the radio button whose CheckedChanged last reported it checked, or
        /// empty when the sender was unchecked. btn_OK_Click chooses its branch from it.
        /// </summary>
        private string m_sSelectedRadioButton = string.Empty;

        private CheckBox[] m_oGroupCheckBoxControls;         // a list of up to 6 check box controls
        private TextBox[] m_oGroupTextBoxControls;           // a list of up to 6 text box controls
        
        #endregion

        #region Constructor

        /// <summary>
        /// iSelectedRow is 1-based, because OK reads m_cRowToTestIdxXRef[iSelectedRow - 1].
        /// </summary>
        public SetVoltagesDialog(int iSelectedRow, double dNewVoltageInKV, double dOldVoltageInKV, List<TestBase> cTestList, List<int> cRowToTestIdxXRef, List<RowGroup> cGroups, double dMinVoltageInKV, double dMaxVoltageInKV)
        {
            // While this is set, the Leave handler ignores the focus changes caused by building
            // the dialog.
            m_bInitializing = true;
            // This must come first so the designer controls exist before they are placed in the
            // arrays and relabelled.
            InitializeComponent();

            m_iSelectedRow = iSelectedRow;
            m_dNewVoltageInKV = dNewVoltageInKV;
            m_dOldVoltageInKV = dOldVoltageInKV;
            // These are the caller's lists, not copies, so OK writes RequestedTestkV straight into
            // the caller's TestBase objects.
            m_cTestList = cTestList;
            m_cRowToTestIdxXRef = cRowToTestIdxXRef;
            m_cGroups = cGroups;
            m_dMinVoltageInKV = dMinVoltageInKV;
            m_dMaxVoltateInKV = dMaxVoltageInKV;

            // Put 'em into arrays so I can iterate
            m_oGroupCheckBoxControls = new[] {cbGroup1, cbGroup2, cbGroup3, cbGroup4, cbGroup5, cbGroup6};
            m_oGroupTextBoxControls = new[] { txtGroup1Voltage, txtGroup2Voltage, txtGroup3Voltage, txtGroup4Voltage, txtGroup5Voltage, txtGroup6Voltage };

            // Both calls index the arrays built above, so the arrays must be filled before either
            // call runs.
            InitializeLiterals();
            DoLayout();

            // normal disposition of dialog on launch
            rbThisRowOnly.Checked = true;               
            // Setting Checked to true just above raises radioButton_CheckedChanged, which stores
            // rbThisRowOnly's Name in m_sSelectedRadioButton. Without that value, OK would write
            // nothing.
            txtRowXVoltage.Enabled = true;
            // All six pairs are cleared and disabled, hidden ones included. Only choosing Selected
            // Groups enables the check boxes again.
            for (int i = 0; i < m_oGroupCheckBoxControls.Length; i++)
            {
                m_oGroupCheckBoxControls[i].Checked = false;
                m_oGroupCheckBoxControls[i].Enabled = false;
                m_oGroupTextBoxControls[i].Enabled = false;
            }
            // This replaces the designer placeholder voltages with the value the user typed.
            txtRowXVoltage.Text = txtAllRowsVoltage.Text = m_dNewVoltageInKV.ToString();
            // The All Rows box stays disabled until its radio button is checked.
            txtAllRowsVoltage.Enabled = false;

            btn_Cancel.Enabled = true;
            rbThisRowOnly.Focus();              // put cursor on the radio button so the voltage-box LeavingCell event doesn't fire as soon as we show the dialog 
            // This runs before m_bInitializing is cleared, so the starting OK state reflects the
            // new voltage in the row box.
            SetOKButtonState();
            m_bInitializing = false;
        }

        /// <summary>
        /// Hides the group rows that are not needed and shrinks the group box, then moves the
        /// buttons and the form edge up to keep their designer gaps.
        /// </summary>
        private void DoLayout()
        {
            // More than MAXROWGROUPS groups sets Cancel and leaves the layout as designed. Exactly
            // MAXROWGROUPS groups also keeps the designer layout, because nothing is hidden.
            if (this.m_cGroups.Count > MAXROWGROUPS)
                this.DialogResult = DialogResult.Cancel;

            if (this.m_cGroups.Count < MAXROWGROUPS)
            {
                // The per-group step is the taller of the first check box and text box, plus the
                // pitch between the first two rows. With the designer sizes that is 27 + (192 -
                // 156) = 63.
                int iGroupCheckBoxHeight = Math.Max(this.cbGroup1.Height, this.txtGroup1Voltage.Height);
                int iGroupCheckBoxSpacing = cbGroup2.Top - cbGroup1.Top;
                
                // These gaps are measured from the designer positions before anything is moved, so
                // the buttons and the form edge keep their original distances after the group box
                // shrinks.
                int iHeightBelow6thItem = this.groupBox1.Top + this.groupBox1.Height - (this.m_oGroupCheckBoxControls[MAXROWGROUPS - 1].Top + this.m_oGroupCheckBoxControls[MAXROWGROUPS - 1].Height);
                int iOKButtonGroupboxSpacing = this.btn_OK.Top - this.groupBox1.Bottom;
                int iAfterOKButtonHeight = this.Height - this.btn_OK.Bottom;

                int iGroupBoxHeight = 0;

                // Pairs from index Count up to 5 are hidden. For example, two groups hide pairs 3
                // to 6.
                for (int i = this.m_cGroups.Count; i < MAXROWGROUPS; i++)
                {
                    this.m_oGroupCheckBoxControls[i].Hide();
                    this.m_oGroupTextBoxControls[i].Hide();
                }

                // With no groups the Selected Groups option is hidden and the box ends just below
                // the All Rows line.
                if (this.m_cGroups.Count == 0)
                {
                    this.rbSelectedGroups.Visible = false;

                    // With no groups, the box bottom sits one designer bottom gap below the All
                    // Rows button.
                    this.groupBox1.Height = this.rbAllRows.Bottom + iHeightBelow6thItem;
                }
                else
                {
                    for (int i = 0; i < this.m_cGroups.Count; i++)
                        iGroupBoxHeight += iGroupCheckBoxHeight + iGroupCheckBoxSpacing;

                    // With the designer values and two groups, the height is 22 + 2 × 63 + the gap
                    // below the sixth row.
                    this.groupBox1.Height = this.groupBox1.Top + iGroupBoxHeight + iHeightBelow6thItem;
                }

                // The buttons follow the new box bottom at the measured gap, and the form height
                // follows the buttons.
                this.btn_OK.Top = this.btn_Cancel.Top = this.groupBox1.Bottom + iOKButtonGroupboxSpacing;
                this.Height = this.btn_OK.Bottom + iAfterOKButtonHeight;

            }
        }

        /// <summary>
        /// Sets the localized captions and labels each visible group with its row range. Every
        /// group text box starts with the newly typed voltage.
        /// </summary>
        private void InitializeLiterals()
        {
            this.groupBox1.Text = LocalizedStrings.SR.SetVoltagesDialog_SelectRowsAndSetVoltages;

            // The row number is shown exactly as passed, so the 1-based value appears to the user.
            this.rbThisRowOnly.Text = string.Format(LocalizedStrings.SR.SetVoltagesDialog_RowNOnly, m_iSelectedRow);
            this.rbAllRows.Text = LocalizedStrings.SR.SetVoltagesDialog_AllRows;
            this.rbSelectedGroups.Text = LocalizedStrings.SR.SetVoltagesDialog_SelectedGroups;

            // i runs in step with the control arrays, so at most MAXROWGROUPS groups can be
            // passed; a seventh would index past the six controls.
            int i = 0;
            foreach (RowGroup cGroup in this.m_cGroups)
            {
                string sGroupCheckBoxName = string.Empty;

                // A group whose first and last rows match is labelled as a single row.
                if (cGroup.FirstRowNum == cGroup.LastRowNum)
                    sGroupCheckBoxName = string.Format(LocalizedStrings.SR.SetVoltagesDialog_RowN, cGroup.FirstRowNum);
                else
                    sGroupCheckBoxName = string.Format(LocalizedStrings.SR.SetVoltagesDialog_RowsNtoM, cGroup.FirstRowNum, cGroup.LastRowNum);

                m_oGroupCheckBoxControls[i].Text = sGroupCheckBoxName;
                m_oGroupTextBoxControls[i].Text = m_dNewVoltageInKV.ToString();

                i++;
            }

            this.btn_OK.Text = CysaRo.LocalizedStrings.SR.BtnOK;
            this.btn_Cancel.Text = CysaRo.LocalizedStrings.SR.BtnCancel;
            this.Text = LocalizedStrings.SR.SetVoltagesDialog_Title;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Branches on the option recorded in m_sSelectedRadioButton. If none is recorded, no test
        /// is changed, but the dialog still returns OK.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            int iRowIndex = -1;

            if (this.m_sSelectedRadioButton == rbThisRowOnly.Name)
            {
                // m_iSelectedRow is 1-based: row 3 maps through m_cRowToTestIdxXRef[2] to its
                // index in m_cTestList.
                iRowIndex = m_cRowToTestIdxXRef[this.m_iSelectedRow - 1];
                // The text is read again at click time, so the value written is whatever the box
                // holds now.
                m_cTestList[iRowIndex].RequestedTestkV = Convert.ToDouble(this.txtRowXVoltage.Text);
            }
            else if (this.m_sSelectedRadioButton == rbAllRows.Name)
            {
                double dVoltage = Convert.ToDouble(this.txtAllRowsVoltage.Text);
                // Every cross-reference entry is written, which covers each grid row in the
                // caller's list.
                for (int i = 0; i < m_cRowToTestIdxXRef.Count; i++)
                {
                    iRowIndex = m_cRowToTestIdxXRef[i];
                    m_cTestList[iRowIndex].RequestedTestkV = dVoltage;
                }
            }
            else if (this.m_sSelectedRadioButton == rbSelectedGroups.Name)
            {
                // The clicked row is found the same way as in the single-row branch.
                iRowIndex = m_cRowToTestIdxXRef[this.m_iSelectedRow - 1];
                // Writing the old value back first means the clicked row keeps its old voltage
                // unless a checked group covers it, in which case the loop below overwrites it
                // with that group's voltage.
                m_cTestList[iRowIndex].RequestedTestkV = m_dOldVoltageInKV; // temporarily restore the original voltage to that row
                
                // Only ticked boxes index m_cGroups. Boxes past m_cGroups.Count are hidden and
                // left unticked, so i stays inside the group list. Where groups overlap, the later
                // group's voltage wins.
                for (int i = 0; i < m_oGroupCheckBoxControls.Length; i++)
                {
                    if (m_oGroupCheckBoxControls[i].Checked)
                    {
                        for (int j = m_cGroups[i].FirstRowNum; j <= m_cGroups[i].LastRowNum; j++)
                        {
                            // Group row numbers are 1-based and inclusive, so a group of rows 5 to
                            // 7 writes through cross-reference entries 4, 5 and 6.
                            iRowIndex = m_cRowToTestIdxXRef[j-1];
                            m_cTestList[iRowIndex].RequestedTestkV = Convert.ToDouble(m_oGroupTextBoxControls[i].Text);
                        }
                    }
                }
            }

            // Setting DialogResult on a modal form closes it and returns this value to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// No test is changed on this path.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Shared by the three radio buttons. It enables only the text boxes that belong to the
        /// sender.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton oSender = (RadioButton)sender;
            if (oSender.Name == this.rbThisRowOnly.Name)
                this.txtRowXVoltage.Enabled = rbThisRowOnly.Checked;

            else if (oSender.Name == this.rbAllRows.Name)
                this.txtAllRowsVoltage.Enabled = rbAllRows.Checked;

            else if (oSender.Name == this.rbSelectedGroups.Name)
            {
                // Leaving Selected Groups disables every check box but keeps the ticks. Text boxes
                // are switched only for ticked boxes, which keeps unticked ones disabled.
                for (int i = 0; i < m_oGroupCheckBoxControls.Length; i++)
                {
                    m_oGroupCheckBoxControls[i].Enabled = rbSelectedGroups.Checked;
                    
                    if (m_oGroupCheckBoxControls[i].Checked)
                        m_oGroupTextBoxControls[i].Enabled = rbSelectedGroups.Checked && m_oGroupCheckBoxControls[i].Checked; ;
                }
            }

            // This handler fires both for the button losing the check and for the one gaining it.
            if (oSender.Checked) 
                this.m_sSelectedRadioButton = oSender.Name;
            else
                this.m_sSelectedRadioButton = string.Empty;

            // SetOKButtonState reads the radio buttons' Checked values directly, not
            // m_sSelectedRadioButton.
            this.SetOKButtonState();
        }

        /// <summary>
        /// Shared by the six group check boxes. These can only be toggled while Selected Groups is
        /// chosen, because they are otherwise disabled.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // All six boxes are recomputed, because the handler does not know which check box
            // changed.
            for (int i = 0; i < m_oGroupCheckBoxControls.Length; i++)
                m_oGroupTextBoxControls[i].Enabled = m_oGroupCheckBoxControls[i].Checked;

            SetOKButtonState();
        }

        /// <summary>
        /// Counts ticked boxes across all six, hidden ones included.
        /// </summary>
        private int NumGroupCheckBoxesChecked()
        {
            int iNum = 0;
            for (int i = 0; i < m_oGroupCheckBoxControls.Length; i++)
            {
                if (m_oGroupCheckBoxControls[i].Checked)
                    iNum++;
            }

            return iNum;
        }

        //      User typed a new value into a text box. Do a simple validity check on it
        private void txtRowXVoltage_LeavingCell(object sender, EventArgs e)
        {
            // Set only during the constructor, where focus changes would otherwise run validation
            // on controls that are still being set up.
            if (m_bInitializing)
                return;

            // This handler is shared by all seven voltage boxes.
            TextBox TB = (TextBox)sender;       // the text box that the user just typed into

            // Remove leading and trailing spaces
            TB.Text = TB.Text.Trim();

            bool bInputIsValid = false;

            // An empty box raises no message. ValidVoltage rejects empty text, so SetOKButtonState
            // still disables OK.
            if (TB.Text.Length > 0)              // if user didn't leave it empty
            {
                // Unparsable text and out-of-range numbers both produce the same range message.
                if (double.TryParse(TB.Text, out double dTestVoltageInKV) == false ||
                    ValidVoltage(TB.Text) == false)
                {
                    string sErrMsg = string.Format(LocalizedStrings.SR.SetVoltagesDialog_TheVoltageMustBeInTheRangeXtoY, m_dMinVoltageInKV, m_dMaxVoltateInKV);
                    MessageBox.Show(this, sErrMsg, LocalizedStrings.SR.SetVoltagesDialog_InvalidVoltage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    bInputIsValid = true;

                // Focus goes back to the box with the bad entry so the user corrects it before
                // moving on.
                if (bInputIsValid == false)
                    TB.Focus();                 // put the focus back into the cell that has the bad data
            }

            // Runs on every exit from a box, valid or not, so OK tracks the current text.
            SetOKButtonState();
        }

        #region Supporting Functions

        /// <summary>
        /// Only the option whose radio button is checked is tested. With no option checked, OK
        /// stays disabled.
        /// </summary>
        private void SetOKButtonState()
        {
            bool bEnableOKButton = false;

            if (this.rbThisRowOnly.Checked && ValidVoltage(txtRowXVoltage.Text))
            {
                bEnableOKButton = true;
            }
            else if (this.rbAllRows.Checked && ValidVoltage(txtAllRowsVoltage.Text))
            {
                bEnableOKButton = true;
            }
            else if (this.rbSelectedGroups.Checked)
            {
                // Hidden group controls are skipped. Every visible, ticked group must hold a
                // valid voltage, and at least one must be ticked, to enable OK.
                for (int i = 0; i < m_oGroupCheckBoxControls.Length; i++)
                {
                    var oCB = m_oGroupCheckBoxControls[i];
                    // Example: groups 1 and 2 are ticked, box 1 holds a valid value and box 2
                    // holds "abc". The flag goes true, then false, and the loop breaks, so OK is
                    // disabled. With no box ticked, the flag never becomes true.
                    if (oCB.Visible && oCB.Checked)
                        if (ValidVoltage(m_oGroupTextBoxControls[i].Text))
                        {
                            bEnableOKButton = true;
                        }
                        else
                        {
                            bEnableOKButton = false;
                            break;
                        }
                }
            }

            btn_OK.Enabled = bEnableOKButton;
        }

        /// <summary>
        /// The bounds are inclusive. With a range of 1 to 12, "12" passes, "12.5" fails, and empty
        /// text fails to parse.
        /// </summary>
        private bool ValidVoltage(string sVoltage)
        {
            if (double.TryParse(sVoltage, out double dTestVoltageInKV) == false ||
                    dTestVoltageInKV < m_dMinVoltageInKV || dTestVoltageInKV > m_dMaxVoltateInKV)
                return false;
            else
                return true;
        }
        
        #endregion

        #endregion

        #region Methods overridden by the Design Window

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only on an explicit Dispose call. The finalizer path skips managed
            // components.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbThisRowOnly = new System.Windows.Forms.RadioButton();
            this.rbAllRows = new System.Windows.Forms.RadioButton();
            this.rbSelectedGroups = new System.Windows.Forms.RadioButton();
            this.cbGroup1 = new System.Windows.Forms.CheckBox();
            this.cbGroup2 = new System.Windows.Forms.CheckBox();
            this.cbGroup3 = new System.Windows.Forms.CheckBox();
            this.txtGroup1Voltage = new System.Windows.Forms.TextBox();
            this.txtGroup2Voltage = new System.Windows.Forms.TextBox();
            this.txtGroup3Voltage = new System.Windows.Forms.TextBox();
            this.txtAllRowsVoltage = new System.Windows.Forms.TextBox();
            this.txtRowXVoltage = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbGroup4 = new System.Windows.Forms.CheckBox();
            this.cbGroup5 = new System.Windows.Forms.CheckBox();
            this.txtGroup6Voltage = new System.Windows.Forms.TextBox();
            this.cbGroup6 = new System.Windows.Forms.CheckBox();
            this.txtGroup5Voltage = new System.Windows.Forms.TextBox();
            this.txtGroup4Voltage = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbThisRowOnly
            // 
            this.rbThisRowOnly.AutoSize = true;
            this.rbThisRowOnly.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbThisRowOnly.Location = new System.Drawing.Point(30, 37);
            this.rbThisRowOnly.Name = "rbThisRowOnly";
            this.rbThisRowOnly.Size = new System.Drawing.Size(123, 20);
            this.rbThisRowOnly.TabIndex = 0;
            this.rbThisRowOnly.TabStop = true;
            this.rbThisRowOnly.Text = "$Row<x> Only";
            this.rbThisRowOnly.UseVisualStyleBackColor = true;
            this.rbThisRowOnly.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbAllRows
            // 
            this.rbAllRows.AutoSize = true;
            this.rbAllRows.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAllRows.Location = new System.Drawing.Point(30, 84);
            this.rbAllRows.Name = "rbAllRows";
            this.rbAllRows.Size = new System.Drawing.Size(89, 20);
            this.rbAllRows.TabIndex = 2;
            this.rbAllRows.TabStop = true;
            this.rbAllRows.Text = "$All Rows";
            this.rbAllRows.UseVisualStyleBackColor = true;
            this.rbAllRows.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // rbSelectedGroups
            // 
            this.rbSelectedGroups.AutoSize = true;
            this.rbSelectedGroups.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSelectedGroups.Location = new System.Drawing.Point(30, 131);
            this.rbSelectedGroups.Name = "rbSelectedGroups";
            this.rbSelectedGroups.Size = new System.Drawing.Size(139, 20);
            this.rbSelectedGroups.TabIndex = 4;
            this.rbSelectedGroups.TabStop = true;
            this.rbSelectedGroups.Text = "$Selected Groups";
            this.rbSelectedGroups.UseVisualStyleBackColor = true;
            this.rbSelectedGroups.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // cbGroup1
            // 
            this.cbGroup1.AutoSize = true;
            this.cbGroup1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGroup1.Location = new System.Drawing.Point(67, 156);
            this.cbGroup1.Name = "cbGroup1";
            this.cbGroup1.Size = new System.Drawing.Size(104, 20);
            this.cbGroup1.TabIndex = 5;
            this.cbGroup1.Text = "$Rows 1 - 3";
            this.cbGroup1.UseVisualStyleBackColor = true;
            this.cbGroup1.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbGroup2
            // 
            this.cbGroup2.AutoSize = true;
            this.cbGroup2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGroup2.Location = new System.Drawing.Point(67, 192);
            this.cbGroup2.Name = "cbGroup2";
            this.cbGroup2.Size = new System.Drawing.Size(104, 20);
            this.cbGroup2.TabIndex = 7;
            this.cbGroup2.Text = "$Rows 5 - 7";
            this.cbGroup2.UseVisualStyleBackColor = true;
            this.cbGroup2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbGroup3
            // 
            this.cbGroup3.AutoSize = true;
            this.cbGroup3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGroup3.Location = new System.Drawing.Point(67, 228);
            this.cbGroup3.Name = "cbGroup3";
            this.cbGroup3.Size = new System.Drawing.Size(112, 20);
            this.cbGroup3.TabIndex = 9;
            this.cbGroup3.Text = "$Rows 9 - 11";
            this.cbGroup3.UseVisualStyleBackColor = true;
            this.cbGroup3.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // txtGroup1Voltage
            // 
            this.txtGroup1Voltage.Location = new System.Drawing.Point(194, 151);
            this.txtGroup1Voltage.Name = "txtGroup1Voltage";
            this.txtGroup1Voltage.Size = new System.Drawing.Size(79, 27);
            this.txtGroup1Voltage.TabIndex = 6;
            this.txtGroup1Voltage.Text = "4";
            this.txtGroup1Voltage.Leave += new System.EventHandler(this.txtRowXVoltage_LeavingCell);
            // 
            // txtGroup2Voltage
            // 
            this.txtGroup2Voltage.Location = new System.Drawing.Point(194, 187);
            this.txtGroup2Voltage.Name = "txtGroup2Voltage";
            this.txtGroup2Voltage.Size = new System.Drawing.Size(79, 27);
            this.txtGroup2Voltage.TabIndex = 8;
            this.txtGroup2Voltage.Text = "4";
            this.txtGroup2Voltage.Leave += new System.EventHandler(this.txtRowXVoltage_LeavingCell);
            // 
            // txtGroup3Voltage
            // 
            this.txtGroup3Voltage.Location = new System.Drawing.Point(194, 223);
            this.txtGroup3Voltage.Name = "txtGroup3Voltage";
            this.txtGroup3Voltage.Size = new System.Drawing.Size(79, 27);
            this.txtGroup3Voltage.TabIndex = 10;
            this.txtGroup3Voltage.Text = "4";
            this.txtGroup3Voltage.Leave += new System.EventHandler(this.txtRowXVoltage_LeavingCell);
            // 
            // txtAllRowsVoltage
            // 
            this.txtAllRowsVoltage.Location = new System.Drawing.Point(194, 84);
            this.txtAllRowsVoltage.Name = "txtAllRowsVoltage";
            this.txtAllRowsVoltage.Size = new System.Drawing.Size(79, 27);
            this.txtAllRowsVoltage.TabIndex = 3;
            this.txtAllRowsVoltage.Text = "4";
            this.txtAllRowsVoltage.Leave += new System.EventHandler(this.txtRowXVoltage_LeavingCell);
            // 
            // txtRowXVoltage
            // 
            this.txtRowXVoltage.Location = new System.Drawing.Point(194, 37);
            this.txtRowXVoltage.Name = "txtRowXVoltage";
            this.txtRowXVoltage.Size = new System.Drawing.Size(79, 27);
            this.txtRowXVoltage.TabIndex = 1;
            this.txtRowXVoltage.Text = "11.576";
            this.txtRowXVoltage.Leave += new System.EventHandler(this.txtRowXVoltage_LeavingCell);
            // 
            // btn_OK
            // 
            this.btn_OK.BackColor = System.Drawing.Color.AliceBlue;
            this.btn_OK.Enabled = false;
            this.btn_OK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OK.ForeColor = System.Drawing.Color.DarkBlue;
            this.btn_OK.Location = new System.Drawing.Point(113, 429);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(89, 37);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "$OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cancel.ForeColor = System.Drawing.Color.DarkBlue;
            this.btn_Cancel.Location = new System.Drawing.Point(245, 429);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(89, 37);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "$Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.BackColor = System.Drawing.Color.Linen;
            this.groupBox1.Controls.Add(this.cbGroup4);
            this.groupBox1.Controls.Add(this.cbGroup5);
            this.groupBox1.Controls.Add(this.txtGroup6Voltage);
            this.groupBox1.Controls.Add(this.cbGroup6);
            this.groupBox1.Controls.Add(this.txtGroup5Voltage);
            this.groupBox1.Controls.Add(this.txtGroup4Voltage);
            this.groupBox1.Controls.Add(this.rbThisRowOnly);
            this.groupBox1.Controls.Add(this.rbAllRows);
            this.groupBox1.Controls.Add(this.rbSelectedGroups);
            this.groupBox1.Controls.Add(this.txtRowXVoltage);
            this.groupBox1.Controls.Add(this.cbGroup1);
            this.groupBox1.Controls.Add(this.txtAllRowsVoltage);
            this.groupBox1.Controls.Add(this.cbGroup2);
            this.groupBox1.Controls.Add(this.txtGroup3Voltage);
            this.groupBox1.Controls.Add(this.cbGroup3);
            this.groupBox1.Controls.Add(this.txtGroup2Voltage);
            this.groupBox1.Controls.Add(this.txtGroup1Voltage);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.DarkBlue;
            this.groupBox1.Location = new System.Drawing.Point(31, 22);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(408, 384);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "$Select row(s) and set voltage(s)";
            // 
            // cbGroup4
            // 
            this.cbGroup4.AutoSize = true;
            this.cbGroup4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGroup4.Location = new System.Drawing.Point(67, 264);
            this.cbGroup4.Name = "cbGroup4";
            this.cbGroup4.Size = new System.Drawing.Size(120, 20);
            this.cbGroup4.TabIndex = 11;
            this.cbGroup4.Text = "$Rows 13 - 15";
            this.cbGroup4.UseVisualStyleBackColor = true;
            this.cbGroup4.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // cbGroup5
            // 
            this.cbGroup5.AutoSize = true;
            this.cbGroup5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGroup5.Location = new System.Drawing.Point(67, 300);
            this.cbGroup5.Name = "cbGroup5";
            this.cbGroup5.Size = new System.Drawing.Size(120, 20);
            this.cbGroup5.TabIndex = 13;
            this.cbGroup5.Text = "$Rows 17 - 19";
            this.cbGroup5.UseVisualStyleBackColor = true;
            this.cbGroup5.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // txtGroup6Voltage
            // 
            this.txtGroup6Voltage.Location = new System.Drawing.Point(194, 331);
            this.txtGroup6Voltage.Name = "txtGroup6Voltage";
            this.txtGroup6Voltage.Size = new System.Drawing.Size(79, 27);
            this.txtGroup6Voltage.TabIndex = 16;
            this.txtGroup6Voltage.Text = "4";
            this.txtGroup6Voltage.Leave += new System.EventHandler(this.txtRowXVoltage_LeavingCell);
            // 
            // cbGroup6
            // 
            this.cbGroup6.AutoSize = true;
            this.cbGroup6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbGroup6.Location = new System.Drawing.Point(67, 336);
            this.cbGroup6.Name = "cbGroup6";
            this.cbGroup6.Size = new System.Drawing.Size(120, 20);
            this.cbGroup6.TabIndex = 15;
            this.cbGroup6.Text = "$Rows 21 - 23";
            this.cbGroup6.UseVisualStyleBackColor = true;
            this.cbGroup6.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // txtGroup5Voltage
            // 
            this.txtGroup5Voltage.Location = new System.Drawing.Point(194, 295);
            this.txtGroup5Voltage.Name = "txtGroup5Voltage";
            this.txtGroup5Voltage.Size = new System.Drawing.Size(79, 27);
            this.txtGroup5Voltage.TabIndex = 14;
            this.txtGroup5Voltage.Text = "4";
            this.txtGroup5Voltage.Leave += new System.EventHandler(this.txtRowXVoltage_LeavingCell);
            // 
            // txtGroup4Voltage
            // 
            this.txtGroup4Voltage.Location = new System.Drawing.Point(194, 259);
            this.txtGroup4Voltage.Name = "txtGroup4Voltage";
            this.txtGroup4Voltage.Size = new System.Drawing.Size(79, 27);
            this.txtGroup4Voltage.TabIndex = 12;
            this.txtGroup4Voltage.Text = "4";
            this.txtGroup4Voltage.Leave += new System.EventHandler(this.txtRowXVoltage_LeavingCell);
            // 
            // SetVoltagesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(472, 485);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.ForeColor = System.Drawing.Color.DarkBlue;
            this.Name = "SetVoltagesDialog";
            this.Text = "$Set Voltages Dialog";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion

        #region Preexisting Private Data

        /// <summary>
        /// Holds the designer components container. Dispose checks it for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These designer controls are created in InitializeComponent. The cbGroup and txtGroup
        /// pairs are also reached by index through the two control arrays.
        /// </summary>
        private System.Windows.Forms.RadioButton rbThisRowOnly;
        private System.Windows.Forms.RadioButton rbAllRows;
        private System.Windows.Forms.RadioButton rbSelectedGroups;
        private System.Windows.Forms.CheckBox cbGroup1;
        private System.Windows.Forms.CheckBox cbGroup2;
        private System.Windows.Forms.CheckBox cbGroup3;
        private System.Windows.Forms.TextBox txtGroup1Voltage;
        private System.Windows.Forms.TextBox txtGroup2Voltage;
        private System.Windows.Forms.TextBox txtGroup3Voltage;
        private System.Windows.Forms.TextBox txtAllRowsVoltage;
        private System.Windows.Forms.TextBox txtRowXVoltage;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbGroup4;
        private System.Windows.Forms.CheckBox cbGroup5;
        private System.Windows.Forms.TextBox txtGroup6Voltage;
        private System.Windows.Forms.CheckBox cbGroup6;
        private System.Windows.Forms.TextBox txtGroup5Voltage;
        private System.Windows.Forms.TextBox txtGroup4Voltage;

        #endregion

    }
}
