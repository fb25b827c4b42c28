/*
 * Describes an object whose shown colour can be custom or default, with an event that passes the
 * source and the new colour.
 */
using System.Drawing;

namespace Obsaro.Interfaces
{
    public delegate void ColorChangedEventHandler(IColorizable oSource, Color oNewColor);

    public interface IColorizable
    {
        #region Interface

        bool UseCustomColor { get; set; }
        Color CustomColor { get; set; }
        Color DefaultColor { get; set; }
        Color DisplayColor { get; }

        event ColorChangedEventHandler DisplayColorChanged;

        #endregion
    }
}
