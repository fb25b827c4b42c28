/*
 * Lays out a fixed 280 by 136 editor page with one drop-down list and three check boxes. Each of
 * them is given a PropertyName string, set apart from its Name, that names the setting it edits.
 * All creation and wiring happens in InitializeComponent, which the constructor runs once.
 */
namespace Solvonex.Design
{
  using Solvonex.Design.Plugin;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Editor plug-in for the user interface settings of a switch panel.
	/// </summary>
	[DesignerCategory("Form"),
    ToolboxItem(false)]
  public class UIControlSwitchPanelEditorPlugIn : PlugInStandard
	{
    private Solvonex.Design.Plugin.EditorControls.CheckBox KeyboardEnabledCheckBox;
    private Solvonex.Design.Plugin.EditorControls.ComboBox MouseControlStyleComboBox;
    /// <summary>
    /// A focus label whose FocusControl is the mouse control style combo box it sits beside.
    /// </summary>
    private Solvonex.Design.Plugin.EditorControls.FocusLabel label2;
    private Solvonex.Design.Plugin.EditorControls.CheckBox MouseWheelEnabledCheckBox;
    private Solvonex.Design.Plugin.EditorControls.CheckBox FocusRectangleShowCheckBox;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		public UIControlSwitchPanelEditorPlugIn()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Dispose.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, not on the finalizer
			// path.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether disposing is true or false.
			base.Dispose(disposing);
		}

    /// <summary>
    /// Initialize components.
    /// </summary>
    private void InitializeComponent()
    {
      this.KeyboardEnabledCheckBox = new Solvonex.Design.Plugin.EditorControls.CheckBox();
      this.MouseControlStyleComboBox = new Solvonex.Design.Plugin.EditorControls.ComboBox();
      this.label2 = new Solvonex.Design.Plugin.EditorControls.FocusLabel();
      this.MouseWheelEnabledCheckBox = new Solvonex.Design.Plugin.EditorControls.CheckBox();
      this.FocusRectangleShowCheckBox = new Solvonex.Design.Plugin.EditorControls.CheckBox();
      this.SuspendLayout();
      // 
      // KeyboardEnabledCheckBox
      // 
      this.KeyboardEnabledCheckBox.Location = new System.Drawing.Point(120, 56);
      this.KeyboardEnabledCheckBox.Name = "KeyboardEnabledCheckBox";
      this.KeyboardEnabledCheckBox.PropertyName = "KeyboardEnabled";
      this.KeyboardEnabledCheckBox.Size = new System.Drawing.Size(120, 24);
      this.KeyboardEnabledCheckBox.TabIndex = 1;
      this.KeyboardEnabledCheckBox.Text = "Keyboard Enabled";
      // 
      // MouseControlStyleComboBox
      // 
      this.MouseControlStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.MouseControlStyleComboBox.Location = new System.Drawing.Point(120, 16);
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
      this.label2.Location = new System.Drawing.Point(14, 18);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(106, 15);
      this.label2.Text = "Mouse Control Style";
      this.label2.LoadingEnd();
      // 
      // MouseWheelEnabledCheckBox
      // 
      this.MouseWheelEnabledCheckBox.Location = new System.Drawing.Point(120, 80);
      this.MouseWheelEnabledCheckBox.Name = "MouseWheelEnabledCheckBox";
      this.MouseWheelEnabledCheckBox.PropertyName = "MouseWheelEnabled";
      this.MouseWheelEnabledCheckBox.Size = new System.Drawing.Size(144, 24);
      this.MouseWheelEnabledCheckBox.TabIndex = 2;
      this.MouseWheelEnabledCheckBox.Text = "Mouse Wheel Enabled";
      // 
      // FocusRectangleShowCheckBox
      // 
      this.FocusRectangleShowCheckBox.Location = new System.Drawing.Point(120, 104);
      this.FocusRectangleShowCheckBox.Name = "FocusRectangleShowCheckBox";
      this.FocusRectangleShowCheckBox.PropertyName = "FocusRectangleShow";
      this.FocusRectangleShowCheckBox.Size = new System.Drawing.Size(144, 24);
      this.FocusRectangleShowCheckBox.TabIndex = 3;
      this.FocusRectangleShowCheckBox.Text = "Focus Rectangle Show";
      // 
      // UIControlSwitchPanelEditorPlugIn
      // 
      this.Controls.Add(this.FocusRectangleShowCheckBox);
      this.Controls.Add(this.MouseWheelEnabledCheckBox);
      this.Controls.Add(this.MouseControlStyleComboBox);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.KeyboardEnabledCheckBox);
      this.Name = "UIControlSwitchPanelEditorPlugIn";
      this.Size = new System.Drawing.Size(280, 136);
      this.Title = "UI Control Editor";
      this.ResumeLayout(false);

    }
  }
}
