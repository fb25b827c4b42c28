/*
 * Paints a button as a rounded rectangle: after normal drawing, each paint clips the control's
 * Region to a radius-5 outline covering its full size, then traces that outline anti-aliased with
 * a 1.75-pixel pen in the button's own back color.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Obsaro.UI.Shared
{
    public class HintPanelRoundedButton : Button
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Padding oPadding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            int borderRadius = 5;
            Rectangle rec = new Rectangle(0, 0, Width, Height);

            using (GraphicsPath pth = StyledTabControlAdv.RoundedRect(new Rectangle(rec.X + oPadding.Left,
                rec.Y + oPadding.Top,
                rec.Width - (oPadding.Left + oPadding.Right), rec.Height - (oPadding.Top + oPadding.Bottom)), borderRadius))
            {
                // Region is reassigned on every paint, so a resized button takes its new Width and
                // Height the next time it paints.
                Region = new Region(pth);

                using (Pen pen = new Pen(this.BackColor, 1.75f))
                {
                    pen.Alignment = PenAlignment.Center;

                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                    e.Graphics.DrawPath(pen, pth);
                }
            }
        }
    }
}
