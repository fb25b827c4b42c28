using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI.Controls
{
    /// <summary>
    /// Exposes the check box and radio button of a combined control.
    /// </summary>
    internal interface ICheckboxRadialControl
    {
        /// <summary>
        /// Methods rather than properties, so each call returns the control held by the
        /// implementing combined control.
        /// </summary>
        CheckBox CheckboxControl();
        RadioButton RadialControl();
    }
}
