/*
 * Builds a small "UI Control Editor" panel, 344 by 144 pixels, holding three check boxes for
 * keyboard, mouse wheel and focus rectangle settings. They are stacked 24 pixels apart at x 40 (y
 * 16, 40, 64) with tab order 0 to 2. Each box carries a PropertyName string naming its setting.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Solvonex.Design.Plugin;

namespace Solvonex.Design
{
    /// <summary>
    /// Hidden from the toolbox and opened by the designer as a form.
    /// </summary>
    [ToolboxItem(false)]
    [DesignerCategory("Form")]
    public class UIControlSwitchLedEditorPlugIn : PlugInStandard
    {
        private Solvonex.Design.Plugin.EditorControls.CheckBox KeyboardEnabledCheckBox;
        private Solvonex.Design.Plugin.EditorControls.CheckBox MouseWheelEnabledCheckBox;
        private Solvonex.Design.Plugin.EditorControls.CheckBox FocusRectangleShowCheckBox;
        private System.ComponentModel.Container components;

        public UIControlSwitchLedEditorPlugIn()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container only when disposing is true; the base class is always
            // disposed afterwards.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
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
            this.MouseWheelEnabledCheckBox = new Solvonex.Design.Plugin.EditorControls.CheckBox();
            this.FocusRectangleShowCheckBox = new Solvonex.Design.Plugin.EditorControls.CheckBox();
            this.SuspendLayout();
            // 
            // KeyboardEnabledCheckBox
            // 
            this.KeyboardEnabledCheckBox.Location = new System.Drawing.Point(40, 16);
            this.KeyboardEnabledCheckBox.Name = "KeyboardEnabledCheckBox";
            this.KeyboardEnabledCheckBox.PropertyName = "KeyboardEnabled";
            this.KeyboardEnabledCheckBox.Size = new System.Drawing.Size(120, 24);
            this.KeyboardEnabledCheckBox.TabIndex = 0;
            this.KeyboardEnabledCheckBox.Text = "Keyboard Enabled";
            // 
            // MouseWheelEnabledCheckBox
            // 
            this.MouseWheelEnabledCheckBox.Location = new System.Drawing.Point(40, 40);
            this.MouseWheelEnabledCheckBox.Name = "MouseWheelEnabledCheckBox";
            this.MouseWheelEnabledCheckBox.PropertyName = "MouseWheelEnabled";
            this.MouseWheelEnabledCheckBox.Size = new System.Drawing.Size(144, 24);
            this.MouseWheelEnabledCheckBox.TabIndex = 1;
            this.MouseWheelEnabledCheckBox.Text = "Mouse Wheel Enabled";
            // 
            // FocusRectangleShowCheckBox
            // 
            this.FocusRectangleShowCheckBox.Location = new System.Drawing.Point(40, 64);
            this.FocusRectangleShowCheckBox.Name = "FocusRectangleShowCheckBox";
            this.FocusRectangleShowCheckBox.PropertyName = "FocusRectangleShow";
            this.FocusRectangleShowCheckBox.Size = new System.Drawing.Size(144, 24);
            this.FocusRectangleShowCheckBox.TabIndex = 2;
            this.FocusRectangleShowCheckBox.Text = "Focus Rectangle Show";
            // 
            // UIControlSwitchLedEditorPlugIn
            // 
            this.Controls.Add(this.FocusRectangleShowCheckBox);
            this.Controls.Add(this.MouseWheelEnabledCheckBox);
            this.Controls.Add(this.KeyboardEnabledCheckBox);
            this.Title = "UI Control Editor";
            this.Name = "UIControlSwitchLedEditorPlugIn";
            this.Size = new System.Drawing.Size(344, 144);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
