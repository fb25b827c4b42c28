// Stand-in for the Solvonex instrumentation/plot library (outside code, not served by any
// registry): the design-time parts 016 names: the editor page base (PlugInStandard), its editor
// controls (on the WinForms controls) and the control designers (on ControlDesigner).
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Solvonex.Design.Plugin
{
    /// <summary>An editor page of a component's properties.</summary>
    public class PlugInStandard : UserControl
    {
        public string Title { get; set; }
    }
}

namespace Solvonex.Design.Plugin.EditorControls
{
    /// <summary>A check box bound by name to a boolean property of the edited object.</summary>
    public class CheckBox : System.Windows.Forms.CheckBox
    {
        public string PropertyName { get; set; }
    }

    /// <summary>A combo box bound by name to an enumeration property of the edited object.</summary>
    public class ComboBox : System.Windows.Forms.ComboBox
    {
        public string PropertyName { get; set; }
    }

    /// <summary>A text box bound by name to a property of the edited object.</summary>
    public class EditBox : TextBox
    {
        public string PropertyName { get; set; }
        public void LoadingBegin() { SuspendLayout(); }
        public void LoadingEnd() { ResumeLayout(false); }
    }

    /// <summary>A label that passes the focus to its control when clicked.</summary>
    public class FocusLabel : Label
    {
        public Control FocusControl { get; set; }
        public void LoadingBegin() { SuspendLayout(); }
        public void LoadingEnd() { ResumeLayout(false); }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            if (FocusControl != null) FocusControl.Focus();
        }
    }
}

namespace Solvonex.Design
{
    public class GaugeAngularDesigner : ControlDesigner { }
    public class SevenSegmentAnalogDesigner : ControlDesigner { }
    public class SevenSegmentBinaryDesigner : ControlDesigner { }
    public class SevenSegmentCharacterDesigner : ControlDesigner { }
}
