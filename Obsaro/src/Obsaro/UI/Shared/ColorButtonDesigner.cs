using System.Collections;
using System.Windows.Forms.Design;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// Designer of ColorButton: the button paints its own states, so the designer hides the
    /// inherited BackgroundImage properties that it never draws.
    /// </summary>
    public class ColorButtonDesigner : ControlDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            properties.Remove("BackgroundImage");
            properties.Remove("BackgroundImageLayout");
            base.PostFilterProperties(properties);
        }
    }
}
