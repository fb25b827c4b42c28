/*
 * Builds the same layout as the rotary editor for a slider switch. A mouse control style drop-down
 * and three check boxes take tab order 0 to 3, and a StepSize group box at x 288 holds arrow, page
 * and wheel edit boxes. Each editing control names its setting through a PropertyName string
 * rather than its Name.
 */
namespace Solvonex.Design
{
  using Solvonex.Design.Plugin;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Editor plug-in for the user interface settings of a slider switch.
	/// </summary>
	[DesignerCategory("Form"),
    ToolboxItem(false)]
  public class UIControlSwitchSliderEditorPlugIn : PlugInStandard
	{
    private Solvonex.Design.Plugin.EditorControls.CheckBox KeyboardEnabledCheckBox;
    private Solvonex.Design.Plugin.EditorControls.FocusLabel label2;
    private Solvonex.Design.Plugin.EditorControls.ComboBox MouseControlStyleComboBox;
    private Solvonex.Design.Plugin.EditorControls.CheckBox MouseWheelEnabledCheckBox;
    private Solvonex.Design.Plugin.EditorControls.CheckBox FocusRectangleShowCheckBox;
    /// <summary>
    /// Group box for the three step size edit boxes; its own TabIndex is 7, after the controls on
    /// the left.
    /// </summary>
    private System.Windows.Forms.GroupBox groupBox5;
    private Solvonex.Design.Plugin.EditorControls.FocusLabel focusLabel2;
    private Solvonex.Design.Plugin.EditorControls.EditBox StepSizeWheelTextBox;
    private Solvonex.Design.Plugin.EditorControls.FocusLabel focusLabel1;
    private Solvonex.Design.Plugin.EditorControls.EditBox StepSizePageTextBox;
    private Solvonex.Design.Plugin.EditorControls.FocusLabel label12;
    private Solvonex.Design.Plugin.EditorControls.EditBox StepSizeArrowTextBox;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public UIControlSwitchSliderEditorPlugIn()
		{
			// All controls exist only after InitializeComponent returns; the constructor does
			// nothing else.
			InitializeComponent();
		}

		/// <summary>
		/// Dispose.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true; base.Dispose always
			// runs afterwards.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

    /// <summary>
    /// Initialize components.
    /// </summary>
    private void InitializeComponent()
    {
      this.KeyboardEnabledCheckBox = new Solvonex.Design.Plugin.EditorControls.CheckBox();
      this.label2 = new Solvonex.Design.Plugin.EditorControls.FocusLabel();
      this.MouseControlStyleComboBox = new Solvonex.Design.Plugin.EditorControls.ComboBox();
      this.MouseWheelEnabledCheckBox = new Solvonex.Design.Plugin.EditorControls.CheckBox();
      this.FocusRectangleShowCheckBox = new Solvonex.Design.Plugin.EditorControls.CheckBox();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.focusLabel2 = new Solvonex.Design.Plugin.EditorControls.FocusLabel();
      this.StepSizeWheelTextBox = new Solvonex.Design.Plugin.EditorControls.EditBox();
      this.focusLabel1 = new Solvonex.Design.Plugin.EditorControls.FocusLabel();
      this.StepSizePageTextBox = new Solvonex.Design.Plugin.EditorControls.EditBox();
      this.label12 = new Solvonex.Design.Plugin.EditorControls.FocusLabel();
      this.StepSizeArrowTextBox = new Solvonex.Design.Plugin.EditorControls.EditBox();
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
      this.groupBox5.Location = new System.Drawing.Point(288, 8);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(136, 120);
      this.groupBox5.TabIndex = 7;
      this.groupBox5.TabStop = false;
      this.groupBox5.Text = "StepSize";
      // 
      // focusLabel2
      // 
      this.focusLabel2.LoadingBegin();
      this.focusLabel2.FocusControl = this.StepSizeWheelTextBox;
      this.focusLabel2.Location = new System.Drawing.Point(26, 82);
      this.focusLabel2.Name = "focusLabel2";
      this.focusLabel2.Size = new System.Drawing.Size(38, 15);
      this.focusLabel2.Text = "Wheel";
      this.focusLabel2.LoadingEnd();
      // 
      // StepSizeWheelTextBox
      // 
      this.StepSizeWheelTextBox.LoadingBegin();
      this.StepSizeWheelTextBox.Location = new System.Drawing.Point(64, 80);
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
      this.focusLabel1.Location = new System.Drawing.Point(32, 58);
      this.focusLabel1.Name = "focusLabel1";
      this.focusLabel1.Size = new System.Drawing.Size(32, 15);
      this.focusLabel1.Text = "Page";
      this.focusLabel1.LoadingEnd();
      // 
      // StepSizePageTextBox
      // 
      this.StepSizePageTextBox.LoadingBegin();
      this.StepSizePageTextBox.Location = new System.Drawing.Point(64, 56);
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
      this.label12.Location = new System.Drawing.Point(29, 34);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(35, 15);
      this.label12.Text = "Arrow";
      this.label12.LoadingEnd();
      // 
      // StepSizeArrowTextBox
      // 
      this.StepSizeArrowTextBox.LoadingBegin();
      this.StepSizeArrowTextBox.Location = new System.Drawing.Point(64, 32);
      this.StepSizeArrowTextBox.Name = "StepSizeArrowTextBox";
      this.StepSizeArrowTextBox.PropertyName = "StepSizeArrow";
      this.StepSizeArrowTextBox.Size = new System.Drawing.Size(40, 20);
      this.StepSizeArrowTextBox.TabIndex = 1;
      this.StepSizeArrowTextBox.LoadingEnd();
      // 
      // UIControlSwitchSliderEditorPlugIn
      // 
      this.Controls.Add(this.groupBox5);
      this.Controls.Add(this.FocusRectangleShowCheckBox);
      this.Controls.Add(this.MouseWheelEnabledCheckBox);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.MouseControlStyleComboBox);
      this.Controls.Add(this.KeyboardEnabledCheckBox);
      this.Name = "UIControlSwitchSliderEditorPlugIn";
      this.Size = new System.Drawing.Size(448, 152);
      this.Title = "UI Control Editor";
      this.groupBox5.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
