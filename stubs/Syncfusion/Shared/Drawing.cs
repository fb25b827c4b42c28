// Stand-in for Syncfusion's shared drawing types (Syncfusion.Drawing: BrushInfo, GradientStyle,
// ActiveXSnapshot, IconPaint), which no registry serves.
// Written from the project's callers; painting hands on to GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Syncfusion.Drawing
{
    /// <summary>
    /// This stub has only the four linear directions. Syncfusion's GradientStyle also offers path
    /// gradients such as PathRectangle and PathEllipse, which BrushInfo.Fill here could not draw.
    /// </summary>
    public enum GradientStyle
    {
        None,
        Horizontal,
        Vertical,
        ForwardDiagonal,
        BackwardDiagonal
    }

    /// <summary>A fill: one colour, or a two-colour gradient.</summary>
    [Serializable]
    public sealed class BrushInfo
    {
        public BrushInfo() : this(Color.Empty) { }

        public BrushInfo(Color color)
        {
            GradientStyle = GradientStyle.None;
            BackColor = color;
            ForeColor = color;
        }

        public BrushInfo(BrushInfo other) : this(other.GradientStyle, other.ForeColor, other.BackColor) { }

        public BrushInfo(GradientStyle style, Color foreColor, Color backColor)
        {
            GradientStyle = style;
            ForeColor = foreColor;
            BackColor = backColor;
        }

        public GradientStyle GradientStyle { get; }
        public Color ForeColor { get; }
        public Color BackColor { get; }
        public bool IsEmpty { get { return BackColor.IsEmpty && ForeColor.IsEmpty; } }

        /// <summary>Fills r with this brush.</summary>
        public void Fill(Graphics g, Rectangle r)
        {
            if (IsEmpty || r.Width <= 0 || r.Height <= 0)
                return;
            if (GradientStyle == GradientStyle.None)
            {
                using (SolidBrush b = new SolidBrush(BackColor))
                    g.FillRectangle(b, r);
                return;
            }
            LinearGradientMode mode = GradientStyle == GradientStyle.Horizontal ? LinearGradientMode.Horizontal
                : GradientStyle == GradientStyle.Vertical ? LinearGradientMode.Vertical
                : GradientStyle == GradientStyle.ForwardDiagonal ? LinearGradientMode.ForwardDiagonal
                : LinearGradientMode.BackwardDiagonal;
            using (LinearGradientBrush b = new LinearGradientBrush(r, ForeColor, BackColor, mode))
                g.FillRectangle(b, r);
        }

        public override bool Equals(object obj)
        {
            return obj is BrushInfo o && o.GradientStyle == GradientStyle && o.ForeColor == ForeColor && o.BackColor == BackColor;
        }

        public override int GetHashCode() { return BackColor.GetHashCode() ^ ForeColor.GetHashCode() ^ (int)GradientStyle; }
    }

    public static class ActiveXSnapshot
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        private static readonly MethodInfo s_oWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>Hands a left button press and release at pt (client coordinates) to the control's window procedure.</summary>
        public static void FakeLeftMouseClick(Control target, Point pt)
        {
            IntPtr lParam = (IntPtr)((pt.Y << 16) | (pt.X & 0xFFFF));
            s_oWndProc.Invoke(target, new object[] { Message.Create(target.Handle, WM_LBUTTONDOWN, (IntPtr)1, lParam) });
            s_oWndProc.Invoke(target, new object[] { Message.Create(target.Handle, WM_LBUTTONUP, IntPtr.Zero, lParam) });
        }
    }

    /// <summary>Paints bitmaps kept as manifest resources (prefix + name) of an assembly.</summary>
    public class IconPaint
    {
        private readonly string m_sPrefix;
        private readonly Assembly m_oAssembly;
        private readonly Dictionary<string, Bitmap> m_cBitmaps = new Dictionary<string, Bitmap>();

        public IconPaint(string sPrefix, Assembly oAssembly)
        {
            m_sPrefix = sPrefix;
            m_oAssembly = oAssembly;
        }

        /// <summary>Draws the named bitmap centred in bounds, moved by offset, with transparentColor left out.</summary>
        public void PaintIcon(Graphics g, Rectangle bounds, Point offset, string sName, Color transparentColor)
        {
            Bitmap bmp;
            if (!m_cBitmaps.TryGetValue(sName, out bmp))
            {
                Stream s = m_oAssembly.GetManifestResourceStream(m_sPrefix + sName);
                if (s != null)
                {
                    bmp = new Bitmap(s);
                    bmp.MakeTransparent(transparentColor);
                }
                m_cBitmaps[sName] = bmp;
            }
            if (bmp == null)
                return;
            int x = bounds.Left + (bounds.Width - bmp.Width) / 2 + offset.X;
            int y = bounds.Top + (bounds.Height - bmp.Height) / 2 + offset.Y;
            g.DrawImage(bmp, new Rectangle(x, y, bmp.Width, bmp.Height));
        }
    }
}
