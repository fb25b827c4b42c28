/*
 * Builds a slider editor panel titled "UI Control Editor", 528 by 160 pixels. A mouse control
 * style list and check boxes for keyboard, mouse wheel and focus rectangle sit on the left, and a
 * "StepSize" group on the right holds a style list plus arrow, page and wheel edit boxes. Each
 * editing control carries a PropertyName string, and each FocusLabel is linked to its neighbouring
 * control through FocusControl.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Solvonex.Design.Plugin;

namespace Solvonex.Design
{
    /// <summary>
    /// Hidden from the toolbox; the Form category lets the designer open the class as a form.
    /// </summary>
    [ToolboxItem(false)]
    [DesignerCategory("Form")]
    public class UIControlSliderEditorPlugIn : PlugInStandard
    {
        private Solvonex.Design.Plugin.EditorControls.CheckBox KeyboardEnabledCheckBox;
        private Solvonex.Design.Plugin.EditorControls.FocusLabel label2;
        /// <summary>
        /// Drop-down list only, limited to 20 visible items at a time, and first in tab order.
        /// </summary>
        private Solvonex.Design.Plugin.EditorControls.ComboBox MouseControlStyleComboBox;
        private Solvonex.Design.Plugin.EditorControls.CheckBox MouseWheelEnabledCheckBox;
        private Solvonex.Design.Plugin.EditorControls.CheckBox FocusRectangleShowCheckBox;
        /// <summary>
        /// Tab index 4 places this group right after the focus rectangle check box (3); inside it,
        /// the style list comes first.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox5;
        private Solvonex.Design.Plugin.EditorControls.FocusLabel label12;
        private Solvonex.Design.Plugin.EditorControls.FocusLabel label10;
        private Solvonex.Design.Plugin.EditorControls.ComboBox StepSizeStyleComboBox;
        private Solvonex.Design.Plugin.EditorControls.EditBox StepSizeArrowTextBox;
        private Solvonex.Design.Plugin.EditorControls.FocusLabel focusLabel1;
        private Solvonex.Design.Plugin.EditorControls.EditBox StepSizePageTextBox;
        private Solvonex.Design.Plugin.EditorControls.FocusLabel focusLabel2;
        private Solvonex.Design.Plugin.EditorControls.EditBox StepSizeWheelTextBox;
        private System.ComponentModel.Container components;

        public UIControlSliderEditorPlugIn()
        {
            // The layout is built here and nothing is created later, so the field set is complete
            // after construction.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs after the container check, whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.KeyboardEnabledCheckBox = new Solvonex.Design.Plugin.EditorControls.CheckBox();
            this.MouseControlStyleComboBox = new Solvonex.Design.Plugin.EditorControls.ComboBox();
            this.label2 = new Solvonex.Design.Plugin.EditorControls.FocusLabel();
            this.MouseWheelEnabledCheckBox = new Solvonex.Design.Plugin.EditorControls.CheckBox();
            this.FocusRectangleShowCheckBox = new Solvonex.Design.Plugin.EditorControls.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.focusLabel2 = new Solvonex.Design.Plugin.EditorControls.FocusLabel();
            this.StepSizeWheelTextBox = new Solvonex.Design.Plugin.EditorControls.EditBox();
            this.focusLabel1 = new Solvonex.Design.Plugin.EditorControls.FocusLabel();
            this.StepSizePageTextBox = new Solvonex.Design.Plugin.EditorControls.EditBox();
            this.label12 = new Solvonex.Design.Plugin.EditorControls.FocusLabel();
            this.StepSizeArrowTextBox = new Solvonex.Design.Plugin.EditorControls.EditBox();
            this.StepSizeStyleComboBox = new Solvonex.Design.Plugin.EditorControls.ComboBox();
            this.label10 = new Solvonex.Design.Plugin.EditorControls.FocusLabel();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // KeyboardEnabledCheckBox
            // 
            this.KeyboardEnabledCheckBox.Location = new System.Drawing.Point(112, 48);
            this.KeyboardEnabledCheckBox.Name = "KeyboardEnabledCheckBox";
            this.KeyboardEnabledCheckBox.PropertyName = "KeyboardEnabled";
            this.KeyboardEnabledCheckBox.Size = new System.Drawing.Size(120, 24);
            this.KeyboardEnabledCheckBox.TabIndex = 1;
            this.KeyboardEnabledCheckBox.Text = "Keyboard Enabled";
            // 
            // MouseControlStyleComboBox
            // 
            this.MouseControlStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MouseControlStyleComboBox.Location = new System.Drawing.Point(112, 16);
            this.MouseControlStyleComboBox.MaxDropDownItems = 20;
            this.MouseControlStyleComboBox.Name = "MouseControlStyleComboBox";
            this.MouseControlStyleComboBox.PropertyName = "MouseControlStyle";
            this.MouseControlStyleComboBox.Size = new System.Drawing.Size(144, 21);
            this.MouseControlStyleComboBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.LoadingBegin();
            this.label2.FocusControl = this.MouseControlStyleComboBox;
            this.label2.Location = new System.Drawing.Point(6, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 15);
            this.label2.Text = "Mouse Control Style";
            this.label2.LoadingEnd();
            // 
            // MouseWheelEnabledCheckBox
            // 
            this.MouseWheelEnabledCheckBox.Location = new System.Drawing.Point(112, 72);
            this.MouseWheelEnabledCheckBox.Name = "MouseWheelEnabledCheckBox";
            this.MouseWheelEnabledCheckBox.PropertyName = "MouseWheelEnabled";
            this.MouseWheelEnabledCheckBox.Size = new System.Drawing.Size(144, 24);
            this.MouseWheelEnabledCheckBox.TabIndex = 2;
            this.MouseWheelEnabledCheckBox.Text = "Mouse Wheel Enabled";
            // 
            // FocusRectangleShowCheckBox
            // 
            this.FocusRectangleShowCheckBox.Location = new System.Drawing.Point(112, 96);
            this.FocusRectangleShowCheckBox.Name = "FocusRectangleShowCheckBox";
            this.FocusRectangleShowCheckBox.PropertyName = "FocusRectangleShow";
            this.FocusRectangleShowCheckBox.Size = new System.Drawing.Size(144, 24);
            this.FocusRectangleShowCheckBox.TabIndex = 3;
            this.FocusRectangleShowCheckBox.Text = "Focus Rectangle Show";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.focusLabel2);
            this.groupBox5.Controls.Add(this.StepSizeWheelTextBox);
            this.groupBox5.Controls.Add(this.focusLabel1);
            this.groupBox5.Controls.Add(this.StepSizePageTextBox);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.StepSizeArrowTextBox);
            this.groupBox5.Controls.Add(this.StepSizeStyleComboBox);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Location = new System.Drawing.Point(288, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(208, 136);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "StepSize";
            // 
            // focusLabel2
            // 
            this.focusLabel2.LoadingBegin();
            this.focusLabel2.FocusControl = this.StepSizeWheelTextBox;
            this.focusLabel2.Location = new System.Drawing.Point(26, 106);
            this.focusLabel2.Name = "focusLabel2";
            this.focusLabel2.Size = new System.Drawing.Size(38, 15);
            this.focusLabel2.Text = "Wheel";
            this.focusLabel2.LoadingEnd();
            // 
            // StepSizeWheelTextBox
            // 
            this.StepSizeWheelTextBox.LoadingBegin();
            this.StepSizeWheelTextBox.Location = new System.Drawing.Point(64, 104);
            this.StepSizeWheelTextBox.Name = "StepSizeWheelTextBox";
            this.StepSizeWheelTextBox.PropertyName = "StepSizeWheel";
            this.StepSizeWheelTextBox.Size = new System.Drawing.Size(40, 20);
            this.StepSizeWheelTextBox.TabIndex = 3;
            this.StepSizeWheelTextBox.LoadingEnd();
            // 
            // focusLabel1
            // 
            this.focusLabel1.LoadingBegin();
            this.focusLabel1.FocusControl = this.StepSizePageTextBox;
            this.focusLabel1.Location = new System.Drawing.Point(32, 82);
            this.focusLabel1.Name = "focusLabel1";
            this.focusLabel1.Size = new System.Drawing.Size(32, 15);
            this.focusLabel1.Text = "Page";
            this.focusLabel1.LoadingEnd();
            // 
            // StepSizePageTextBox
            // 
            this.StepSizePageTextBox.LoadingBegin();
            this.StepSizePageTextBox.Location = new System.Drawing.Point(64, 80);
            this.StepSizePageTextBox.Name = "StepSizePageTextBox";
            this.StepSizePageTextBox.PropertyName = "StepSizePage";
            this.StepSizePageTextBox.Size = new System.Drawing.Size(40, 20);
            this.StepSizePageTextBox.TabIndex = 2;
            this.StepSizePageTextBox.LoadingEnd();
            // 
            // label12
            // 
            this.label12.LoadingBegin();
            this.label12.FocusControl = this.StepSizeArrowTextBox;
            this.label12.Location = new System.Drawing.Point(29, 58);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 15);
            this.label12.Text = "Arrow";
            this.label12.LoadingEnd();
            // 
            // StepSizeArrowTextBox
            // 
            this.StepSizeArrowTextBox.LoadingBegin();
            this.StepSizeArrowTextBox.Location = new System.Drawing.Point(64, 56);
            this.StepSizeArrowTextBox.Name = "StepSizeArrowTextBox";
            this.StepSizeArrowTextBox.PropertyName = "StepSizeArrow";
            this.StepSizeArrowTextBox.Size = new System.Drawing.Size(40, 20);
            this.StepSizeArrowTextBox.TabIndex = 1;
            this.StepSizeArrowTextBox.LoadingEnd();
            // 
            // StepSizeStyleComboBox
            // 
            this.StepSizeStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StepSizeStyleComboBox.Location = new System.Drawing.Point(64, 24);
            this.StepSizeStyleComboBox.Name = "StepSizeStyleComboBox";
            this.StepSizeStyleComboBox.PropertyName = "StepSizeStyle";
            this.StepSizeStyleComboBox.Size = new System.Drawing.Size(121, 21);
            this.StepSizeStyleComboBox.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.LoadingBegin();
            this.label10.FocusControl = this.StepSizeStyleComboBox;
            this.label10.Location = new System.Drawing.Point(33, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 15);
            this.label10.Text = "Style";
            this.label10.LoadingEnd();
            // 
            // UIControlSliderEditorPlugIn
            // 
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.FocusRectangleShowCheckBox);
            this.Controls.Add(this.MouseWheelEnabledCheckBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.MouseControlStyleComboBox);
            this.Controls.Add(this.KeyboardEnabledCheckBox);
            this.Title = "UI Control Editor";
            this.Name = "UIControlSliderEditorPlugIn";
            this.Size = new System.Drawing.Size(528, 160);
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
