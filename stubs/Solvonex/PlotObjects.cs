// Stand-in for the Solvonex instrumentation/plot library (outside code, not served by any
// registry): the data view, labels, legends, annotations, limits and data cursors of the plot.
// Written from the project's callers; drawing hands on to GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using Solvonex.Delegates;
using Solvonex.Types;

namespace Solvonex.Classes
{
    /// <summary>The area where the channels are drawn; starts the zoom box.</summary>
    public class PlotDataView : PlotLayoutDockable
    {
        private readonly PlotFill m_FillInside = new PlotFill();
        private readonly PlotFill m_FillOutside = new PlotFill();

        public event PlotDataViewZoomBoxEventHandler BeforeZoomBox;

        public PlotDataView() { Name = "Data-View"; m_FillOutside.Brush.Visible = false; }

        public PlotFill FillInside { get { return m_FillInside; } }
        public PlotFill FillOutside { get { return m_FillOutside; } }
        public bool AxesControlEnabled { get; set; } = true;
        public PlotDataViewAxesControlStyle AxesControlKeyboardStyle { get; set; }
        public PlotDataViewAxesControlStyle AxesControlMouseStyle { get; set; }
        public PlotDataViewAxesControlStyle AxesControlWheelStyle { get; set; }

        /// <summary>Raises BeforeZoomBox; true when a handler cancelled the plot's own zoom.</summary>
        internal bool DoBeforeZoomBox(Rectangle r)
        {
            var e = new PlotDataViewZoomBoxEventArgs(r);
            if (BeforeZoomBox != null) BeforeZoomBox(this, e);
            return e.Cancel;
        }
    }

    /// <summary>A text docked beside the data view.</summary>
    public abstract class PlotLabelBase : PlotLayoutFill
    {
        private readonly PlotTextLayout m_TextLayout = new PlotTextLayout();
        private Font m_Font;
        private string m_Text = "";
        private string[] m_TextLines;

        protected PlotLabelBase() { DockSide = AlignmentQuadSide.Top; Fill.Visible = false; }

        public string Text { get { return m_Text; } set { m_Text = value ?? ""; m_TextLines = null; DoPropertyChange("Text"); } }
        public string[] TextLines { get { return m_TextLines ?? m_Text.Split('\n'); } set { m_TextLines = value; m_Text = value == null ? "" : string.Join("\n", value); DoPropertyChange("Text"); } }
        public Font Font { get { return m_Font ?? (Plot != null ? Plot.Font : System.Windows.Forms.Control.DefaultFont); } set { m_Font = value; DoPropertyChange("Font"); } }
        public Color ForeColor { get; set; } = Color.Empty;
        public PlotAutoRotation TextRotation { get; set; }
        public PlotTextLayout TextLayout { get { return m_TextLayout; } }
        public double MarginOuter { get; set; }

        private bool Rotated
        {
            get
            {
                var r = TextRotation;
                if (r == PlotAutoRotation.Rotate0 || r == PlotAutoRotation.Horizontal) return false;
                if (r == PlotAutoRotation.Left90 || r == PlotAutoRotation.Rotated270 || r == PlotAutoRotation.VerticalZeroAndUp || r == PlotAutoRotation.VerticalDown90) return true;
                return IsVertical;
            }
        }

        internal override int MeasureThickness(Graphics g)
        {
            if (!Visible || m_Text.Length == 0) return 0;
            var sz = g.MeasureString(m_Text, Font);
            return (int)Math.Ceiling(Rotated ? sz.Height : (IsVertical ? sz.Width : sz.Height)) + 4 + DockMargin;
        }

        protected override void Draw(PaintArgs p)
        {
            if (!Visible || m_Text.Length == 0) return;
            var g = p.Graphics.Native;
            var b = BoundsClip;
            Fill.Draw(g, b);
            using (var brush = new SolidBrush(ForeColor.IsEmpty ? (Plot != null ? Plot.ForeColor : Color.Black) : ForeColor))
            using (var sf = new StringFormat { Alignment = TextLayout.AlignmentHorizontal.Style, LineAlignment = StringAlignment.Center })
            {
                if (!Rotated) { g.DrawString(m_Text, Font, brush, b, sf); return; }
                var state = g.Save();
                bool down = TextRotation == PlotAutoRotation.VerticalDown90;
                g.TranslateTransform(down ? b.Right : b.Left, down ? b.Top : b.Bottom);
                g.RotateTransform(down ? 90 : -90);
                g.DrawString(m_Text, Font, brush, new RectangleF(0, 0, b.Height, b.Width), sf);
                g.Restore(state);
            }
        }
    }

    public class PlotLabelBasic : PlotLabelBase { }

    /// <summary>A list of the plot's channels (title and trace color) docked beside the data view.</summary>
    public abstract class PlotLegendBase : PlotLayoutFill
    {
        private Font m_Font;

        protected PlotLegendBase() { DockSide = AlignmentQuadSide.Right; }

        public Font Font { get { return m_Font ?? (Plot != null ? Plot.Font : System.Windows.Forms.Control.DefaultFont); } set { m_Font = value; DoPropertyChange("Font"); } }

        /// <summary>The channels listed: visible, shown in legends, naming this legend or none.</summary>
        internal List<PlotChannelBase> Items()
        {
            var list = new List<PlotChannelBase>();
            if (Plot == null) return list;
            foreach (PlotChannelBase c in Plot.Channels)
                if (c.Visible && c.VisibleInLegend && (c.LegendName.Length == 0 || c.LegendName == Name || Plot.Legends.Count == 1))
                    list.Add(c);
            return list;
        }

        internal override int MeasureThickness(Graphics g)
        {
            if (!Visible) return 0;
            var items = Items();
            if (items.Count == 0) return 0;
            float w = 0;
            foreach (var c in items) w = Math.Max(w, g.MeasureString(c.TitleText, Font).Width);
            return IsVertical ? (int)Math.Ceiling(w) + 30 + DockMargin : (int)Math.Ceiling(g.MeasureString("Ag", Font).Height) + 6 + DockMargin;
        }

        protected override void Draw(PaintArgs p)
        {
            if (!Visible) return;
            var items = Items();
            if (items.Count == 0) return;
            var g = p.Graphics.Native;
            var b = BoundsClip;
            Fill.Draw(g, b);
            float lineH = g.MeasureString("Ag", Font).Height + 2;
            float x = b.Left + 4, y = b.Top + 4;
            using (var brush = new SolidBrush(Plot != null ? Plot.ForeColor : Color.Black))
                foreach (var c in items)
                {
                    using (var pen = new Pen(c.LegendColor, 2)) g.DrawLine(pen, x, y + lineH / 2, x + 18, y + lineH / 2);
                    g.DrawString(c.TitleText, Font, brush, x + 22, y);
                    if (IsVertical) y += lineH;
                    else x += 30 + g.MeasureString(c.TitleText, Font).Width;
                }
        }
    }

    public class PlotLegendBasic : PlotLegendBase { }

    /// <summary>How an annotation or limit is clipped: to the data view, or free around it.</summary>
    internal static class PlotClipping
    {
        public static Rectangle Rectangle(PlotXYAxisReferenceBase o, PlotClippingStyle style)
        {
            var r = o.AxesRectangle;
            if (style == PlotClippingStyle.OutsideTop) { r.Y -= 20; r.Height += 20; }
            if (style == PlotClippingStyle.percentWithPen) r.Inflate(2, 2);
            return r;
        }
    }

    /// <summary>An annotation placed at x,y in axis values.</summary>
    public abstract class PlotAnnotationBase : PlotXYAxisReferenceBase
    {
        private double m_X;
        private double m_Y;

        protected PlotAnnotationBase() { Layer = 60; }

        public double X { get { return m_X; } set { m_X = value; DoPropertyChange("X"); } }
        public double Y { get { return m_Y; } set { m_Y = value; DoPropertyChange("Y"); } }
        public PlotClippingStyle ClippingStyle { get; set; }
        public double Width { get; set; } = 10;
        public double Height { get; set; } = 10;
        /// <summary>How X/Y/Width/Height are given (None: axis values).</summary>
        public PlotUnitType UnitTypeAll { get; set; }

        internal float PixelX(double v) { return XAxis == null ? 0 : (float)XAxis.ValueToPixelsF(v); }
        internal float PixelY(double v) { return YAxis == null ? 0 : (float)YAxis.ValueToPixelsF(v); }
    }

    /// <summary>A text at x,y.</summary>
    public class PlotAnnotationText : PlotAnnotationBase
    {
        private Font m_Font;

        public string Text { get; set; } = "";
        public Font Font { get { return m_Font ?? (Plot != null ? Plot.Font : System.Windows.Forms.Control.DefaultFont); } set { m_Font = value; DoPropertyChange("Font"); } }
        public Color ForeColor { get; set; } = Color.Black;
        /// <summary>Keep Width/Height as given in place of the size of the text.</summary>
        public bool FixedSize { get; set; }

        protected override void Draw(PaintArgs p)
        {
            if (!Visible || string.IsNullOrEmpty(Text) || XAxis == null || YAxis == null) return;
            var g = p.Graphics.Native;
            var sz = g.MeasureString(Text, Font);
            float x = PixelX(X) - sz.Width / 2, y = PixelY(Y) - sz.Height / 2;
            BoundsClip = new Rectangle((int)x, (int)y, (int)Math.Ceiling(sz.Width), (int)Math.Ceiling(sz.Height));
            var state = g.Save();
            g.SetClip(PlotClipping.Rectangle(this, ClippingStyle));
            using (var brush = new SolidBrush(ForeColor)) g.DrawString(Text, Font, brush, x, y);
            g.Restore(state);
        }
    }

    /// <summary>A line from (Point1X, Point1Y) to (Point2X, Point2Y).</summary>
    public class PlotAnnotationLine : PlotAnnotationBase
    {
        private readonly PlotPen m_Line = new PlotPen();

        public double Point1X { get; set; }
        public double Point1Y { get; set; }
        public double Point2X { get; set; }
        public double Point2Y { get; set; }
        public PlotPen Line { get { return m_Line; } }

        protected override void Draw(PaintArgs p)
        {
            if (!Visible || XAxis == null || YAxis == null || !m_Line.IsDrawn) return;
            var g = p.Graphics.Native;
            var state = g.Save();
            g.SetClip(PlotClipping.Rectangle(this, ClippingStyle));
            using (var pen = m_Line.MakePen(Color))
                g.DrawLine(pen, PixelX(Point1X), PixelY(Point1Y), PixelX(Point2X), PixelY(Point2Y));
            g.Restore(state);
        }
    }

    /// <summary>An arc of an ellipse centred at x,y with Width/Height in axis values; angles in degrees, counter-clockwise.</summary>
    public class PlotAnnotationArc : PlotAnnotationBase
    {
        private readonly PlotPen m_Line = new PlotPen();

        public double StartAngle { get; set; }
        public double SweepAngle { get; set; } = 90;
        public PlotPen Line { get { return m_Line; } }

        protected override void Draw(PaintArgs p)
        {
            if (!Visible || XAxis == null || YAxis == null) return;
            float x1 = PixelX(X - Width / 2), x2 = PixelX(X + Width / 2), y1 = PixelY(Y + Height / 2), y2 = PixelY(Y - Height / 2);
            var r = RectangleF.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
            if (r.Width <= 0 || r.Height <= 0) return;
            var g = p.Graphics.Native;
            var state = g.Save();
            g.SetClip(PlotClipping.Rectangle(this, ClippingStyle));
            using (var pen = m_Line.MakePen(Color))
                g.DrawArc(pen, r.X, r.Y, r.Width, r.Height, (float)-StartAngle, (float)-SweepAngle);
            g.Restore(state);
        }
    }

    /// <summary>A limit drawn across the data view; the user may drag it when UserCanMove.</summary>
    public abstract class PlotLimitBase : PlotXYAxisReferenceBase
    {
        protected PlotLimitBase() { Layer = 70; }

        public PlotClippingStyle ClippingStyle { get; set; }
        /// <summary>Pixels on each side of the limit where the mouse catches it.</summary>
        public int HitRegionSize { get; set; } = 3;
        public bool UserCanMove { get; set; }

        /// <summary>The pixel the limit is dragged by (its reference edge).</summary>
        internal abstract double ReferencePixel { get; }
        /// <summary>Moves the reference to the pixel the mouse is dragged to.</summary>
        internal abstract void MoveTo(int x, int y);

        internal override bool HitTestPoint(int x, int y)
        {
            if (!Visible || XAxis == null || YAxis == null) return false;
            var r = AxesRectangle;
            r.Inflate(HitRegionSize, HitRegionSize);
            return r.Contains(x, y) && Math.Abs((this is PlotLimitLineY ? y : x) - ReferencePixel) <= HitRegionSize;
        }
    }

    /// <summary>A vertical line at XReference.</summary>
    public class PlotLimitLineX : PlotLimitBase
    {
        private readonly PlotPen m_Line = new PlotPen();
        private double m_XReference;

        public PlotPen Line { get { return m_Line; } }
        public double XReference { get { return m_XReference; } set { if (m_XReference != value) { m_XReference = value; DoPropertyChange("XReference"); } } }

        internal override double ReferencePixel { get { return XAxis == null ? double.NaN : XAxis.ValueToPixelsF(m_XReference); } }
        internal override void MoveTo(int x, int y) { if (XAxis != null) XReference = XAxis.PixelsToValue(x); }

        public override Color Color { get { return m_Line.Color; } set { m_Line.Color = value; DoPropertyChange("Color"); } }

        protected override void Draw(PaintArgs p)
        {
            var r = AxesRectangle;
            if (!Visible || r.IsEmpty || !m_Line.IsDrawn) return;
            float x = (float)ReferencePixel;
            if (double.IsNaN(x) || x < r.Left - 1 || x > r.Right + 1) return;
            BoundsClip = new Rectangle((int)x - HitRegionSize, r.Top, 2 * HitRegionSize, r.Height);
            using (var pen = m_Line.MakePen(Color.Black)) p.Graphics.Native.DrawLine(pen, x, r.Top, x, r.Bottom);
        }
    }

    /// <summary>A horizontal line at YReference.</summary>
    public class PlotLimitLineY : PlotLimitBase
    {
        private readonly PlotPen m_Line = new PlotPen();
        private double m_YReference;

        public PlotPen Line { get { return m_Line; } }
        public double YReference { get { return m_YReference; } set { if (m_YReference != value) { m_YReference = value; DoPropertyChange("YReference"); } } }

        internal override double ReferencePixel { get { return YAxis == null ? double.NaN : YAxis.ValueToPixelsF(m_YReference); } }
        internal override void MoveTo(int x, int y) { if (YAxis != null) YReference = YAxis.PixelsToValue(y); }

        public override Color Color { get { return m_Line.Color; } set { m_Line.Color = value; DoPropertyChange("Color"); } }

        protected override void Draw(PaintArgs p)
        {
            var r = AxesRectangle;
            if (!Visible || r.IsEmpty || !m_Line.IsDrawn) return;
            float y = (float)ReferencePixel;
            if (double.IsNaN(y) || y < r.Top - 1 || y > r.Bottom + 1) return;
            BoundsClip = new Rectangle(r.Left, (int)y - HitRegionSize, r.Width, 2 * HitRegionSize);
            using (var pen = m_Line.MakePen(Color.Black)) p.Graphics.Native.DrawLine(pen, r.Left, y, r.Right, y);
        }
    }

    /// <summary>A band between XStart and XStop; dragged by its XStart edge.</summary>
    public class PlotLimitBandX : PlotLimitBase
    {
        private readonly PlotFill m_Fill = new PlotFill();
        private double m_XStart;
        private double m_XStop;

        public PlotFill Fill { get { return m_Fill; } }
        public double XStart { get { return m_XStart; } set { if (m_XStart != value) { m_XStart = value; DoPropertyChange("XStart"); } } }
        public double XStop { get { return m_XStop; } set { if (m_XStop != value) { m_XStop = value; DoPropertyChange("XStop"); } } }

        internal override double ReferencePixel { get { return XAxis == null ? double.NaN : XAxis.ValueToPixelsF(m_XStart); } }
        internal override void MoveTo(int x, int y) { if (XAxis != null) XStart = XAxis.PixelsToValue(x); }

        protected override void Draw(PaintArgs p)
        {
            var r = AxesRectangle;
            if (!Visible || r.IsEmpty || XAxis == null) return;
            float x1 = (float)XAxis.ValueToPixelsF(m_XStart), x2 = (float)XAxis.ValueToPixelsF(m_XStop);
            float left = Math.Max(r.Left, Math.Min(x1, x2)), right = Math.Min(r.Right, Math.Max(x1, x2));
            BoundsClip = Rectangle.Round(RectangleF.FromLTRB(left, r.Top, right, r.Bottom));
            if (right <= left) return;
            var g = p.Graphics.Native;
            if (m_Fill.Brush.Visible && m_Fill.Brush.Style != PlotBrushStyle.None)
                using (var b = new SolidBrush(Color)) g.FillRectangle(b, left, r.Top, right - left, r.Height);
            if (m_Fill.Pen.IsDrawn)
                using (var pen = m_Fill.Pen.MakePen(Color))
                {
                    if (x1 >= r.Left && x1 <= r.Right) g.DrawLine(pen, x1, r.Top, x1, r.Bottom);
                    if (x2 >= r.Left && x2 <= r.Right) g.DrawLine(pen, x2, r.Top, x2, r.Bottom);
                }
        }
    }

    /// <summary>The hint box of a data cursor.</summary>
    public class PlotDataCursorHint
    {
        private readonly PlotFill m_Fill = new PlotFill();

        public PlotDataCursorHint() { m_Fill.Brush.SolidColor = Color.LightYellow; m_Fill.Pen.Visible = true; }

        public PlotFill Fill { get { return m_Fill; } }
        public bool HideOnRelease { get; set; }
        public Font Font { get; set; }
    }

    /// <summary>A data cursor: one or two pointers across the data view with a hint of the values there.</summary>
    public abstract class PlotDataCursorBase : PlotObject
    {
        private readonly PlotDataCursorHint m_Hint = new PlotDataCursorHint();
        private double m_Pointer1Position = 0.5;
        private double m_Pointer2Position = 0.5;

        public event PlotDataCursorCustomizeHintTextEventHandler CustomizeHintText;

        protected PlotDataCursorBase() { Layer = 90; Color = Color.Black; }

        public PlotDataCursorHint Hint { get { return m_Hint; } }
        public bool MasterControl { get; set; }
        /// <summary>Position of the first pointer, 0..1 across the data view.</summary>
        public double Pointer1Position { get { return m_Pointer1Position; } set { m_Pointer1Position = value; DoPropertyChange("Pointer1Position"); } }
        /// <summary>Position of the second pointer, 0..1 across the data view.</summary>
        public double Pointer2Position { get { return m_Pointer2Position; } set { m_Pointer2Position = value; DoPropertyChange("Pointer2Position"); } }

        internal string HintText(string text)
        {
            var e = new PlotDataCursorCustomizeHintTextEventArgs(text);
            if (CustomizeHintText != null) CustomizeHintText(this, e);
            return e.Text;
        }

        internal void DrawHint(Graphics g, string text, float x, float y, Rectangle within)
        {
            if (string.IsNullOrEmpty(text)) return;
            var font = m_Hint.Font ?? (Plot != null ? Plot.Font : System.Windows.Forms.Control.DefaultFont);
            var sz = g.MeasureString(text, font);
            float hx = Math.Min(x + 4, within.Right - sz.Width - 2), hy = Math.Max(within.Top + 2, y - sz.Height - 4);
            var r = Rectangle.Round(new RectangleF(hx, hy, sz.Width + 2, sz.Height + 2));
            m_Hint.Fill.Draw(g, r);
            using (var brush = new SolidBrush(Color)) g.DrawString(text, font, brush, hx + 1, hy + 1);
        }

        internal static string Format(double v) { return double.IsNaN(v) ? "-" : v.ToString("G5", CultureInfo.CurrentCulture); }
    }

    /// <summary>A cursor on one channel: a vertical pointer and the channel's value there.</summary>
    public class PlotDataCursorChannel : PlotDataCursorBase
    {
        public string ChannelName { get; set; } = "";
        public string YAxisName { get; set; } = "";

        internal PlotChannelBase Channel { get { return Plot == null ? null : Plot.Channels[ChannelName]; } }

        protected override void Draw(PaintArgs p)
        {
            var c = Channel;
            if (!Visible || c == null || c.XAxis == null) return;
            var r = c.AxesRectangle;
            var g = p.Graphics.Native;
            float x = (float)(r.Left + Pointer1Position * r.Width);
            BoundsClip = new Rectangle((int)x - 3, r.Top, 6, r.Height);
            using (var pen = new Pen(Color)) g.DrawLine(pen, x, r.Top, x, r.Bottom);
            double xv = c.XAxis.PixelsToValue((int)Math.Round(x));
            double yv = c.ValueAt(xv);
            if (!double.IsNaN(yv) && c.YAxis != null)
            {
                float y = (float)c.YAxis.ValueToPixelsF(yv);
                g.DrawEllipse(Pens.Black, x - 3, y - 3, 6, 6);
                DrawHint(g, HintText(Format(xv) + ", " + Format(yv)), x, y, r);
            }
        }
    }

    /// <summary>A crosshair cursor on an x and a y axis showing the values under it.</summary>
    public class PlotDataCursorXY : PlotDataCursorBase
    {
        public string XAxisName { get; set; } = "";
        public string YAxisName { get; set; } = "";

        protected override void Draw(PaintArgs p)
        {
            if (!Visible || Plot == null) return;
            var xa = Plot.XAxes[XAxisName] ?? (Plot.XAxes.Count > 0 ? Plot.XAxes[0] : null);
            var ya = Plot.YAxes[YAxisName] ?? (Plot.YAxes.Count > 0 ? Plot.YAxes[0] : null);
            if (xa == null || ya == null) return;
            var r = new Rectangle(xa.PixelStart, ya.PixelStart, xa.PixelLength, ya.PixelLength);
            var g = p.Graphics.Native;
            float x = (float)(r.Left + Pointer1Position * r.Width), y = (float)(r.Bottom - Pointer2Position * r.Height);
            BoundsClip = r;
            using (var pen = new Pen(Color))
            {
                g.DrawLine(pen, x, r.Top, x, r.Bottom);
                g.DrawLine(pen, r.Left, y, r.Right, y);
            }
            DrawHint(g, HintText(Format(xa.PixelsToValue((int)x)) + ", " + Format(ya.PixelsToValue((int)y))), x, y, r);
        }
    }
}
