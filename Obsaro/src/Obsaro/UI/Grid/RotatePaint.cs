using System.Drawing;
using System.Drawing.Drawing2D;

namespace Obsaro.UI.Grid
{
    /// <summary>
    /// Draws text turned by an angle about the middle of a rectangle, such as a grid's watermark.
    /// </summary>
    public static class RotatePaint
    {
        /// <summary>
        /// fAngle is in degrees, clockwise; -35 slants the text upwards to the right.
        /// </summary>
        public static void DrawRotatedString(Graphics g, string sText, Font oFont, Brush oBrush, Rectangle oRect, StringFormat oFormat, float fAngle)
        {
            GraphicsState oState = g.Save();
            g.TranslateTransform(oRect.Left + oRect.Width / 2f, oRect.Top + oRect.Height / 2f);
            g.RotateTransform(fAngle);
            SizeF oSize = g.MeasureString(sText, oFont, PointF.Empty, oFormat);
            g.DrawString(sText, oFont, oBrush, -oSize.Width / 2f, -oSize.Height / 2f, oFormat);
            g.Restore(oState);
        }
    }
}
