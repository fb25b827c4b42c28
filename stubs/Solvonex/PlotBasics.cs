// Stand-in for the Solvonex instrumentation/plot library (outside code, not served by any
// registry): the plot objects' common base, pens, brushes, fills, markers and the plot
// collections. Written from the project's callers; drawing hands on to GDI+.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Solvonex.Delegates;
using Solvonex.Instrumentation.Plotting;
using Solvonex.Interfaces;
using Solvonex.Types;

namespace Solvonex.Classes
{
    /// <summary>The base of everything a plot holds: name, title, visibility, layer and bounds.</summary>
    public abstract class PlotObject : IUIInput
    {
        private string m_Name = "";
        private string m_TitleText = "";
        private bool m_Visible = true;
        private bool m_Enabled = true;
        private int m_Layer = 50;
        private Color m_Color = Color.Black;

        public event PropertyChangeEventHandler PropertyChanged;

        /// <summary>The plot that holds this object (null until added).</summary>
        public Plot Plot { get; internal set; }

        public string Name { get { return m_Name; } set { m_Name = value ?? ""; DoPropertyChange("Name"); } }
        public virtual string TitleText { get { return m_TitleText; } set { m_TitleText = value ?? ""; DoPropertyChange("TitleText"); } }
        public bool Visible { get { return m_Visible; } set { if (m_Visible != value) { m_Visible = value; DoPropertyChange("Visible"); } } }
        public bool Enabled { get { return m_Enabled; } set { m_Enabled = value; DoPropertyChange("Enabled"); } }
        public int Layer { get { return m_Layer; } set { m_Layer = value; DoPropertyChange("Layer"); } }
        public virtual Color Color { get { return m_Color; } set { m_Color = value; DoPropertyChange("Color"); } }
        public bool UserCanEdit { get; set; } = true;
        public bool ContextMenuEnabled { get; set; } = true;
        public bool CanFocus { get; set; } = true;

        /// <summary>Where the object was last drawn, in the plot's pixels.</summary>
        public Rectangle BoundsClip { get; internal set; }

        public void Focus()
        {
            if (Plot != null) { Plot.FocusedObject = this; Plot.Focus(); }
        }

        protected void DoPropertyChange(string name)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
            if (Plot != null) Plot.ObjectChanged();
        }

        /// <summary>Draws the object on the plot.</summary>
        protected virtual void Draw(PaintArgs p) { }

        internal void DrawObject(PaintArgs p) { Draw(p); }

        /// <summary>Whether the mouse event falls on this object.</summary>
        public bool HitTest(MouseEventArgs e) { return HitTestPoint(e.X, e.Y); }

        internal virtual bool HitTestPoint(int x, int y) { return Visible && BoundsClip.Contains(x, y); }
    }

    /// <summary>A line style: color, thickness, dash style and visibility.</summary>
    public class PlotPen
    {
        public Color Color { get; set; } = Color.Black;
        public double Thickness { get; set; } = 1;
        public PlotPenStyle Style { get; set; }
        public bool Visible { get; set; } = true;

        internal bool IsDrawn { get { return Visible && Style != PlotPenStyle.None && Thickness >= 0; } }

        internal Pen MakePen(Color fallback)
        {
            var pen = new Pen(Color.IsEmpty ? fallback : Color, (float)Math.Max(1.0, Thickness));
            if (Style == PlotPenStyle.Dash || Style == PlotPenStyle.dash) pen.DashStyle = DashStyle.Dash;
            return pen;
        }
    }

    /// <summary>A fill style: a solid color, hatch or gradient.</summary>
    public class PlotBrush
    {
        public Color SolidColor { get; set; } = Color.White;
        public bool Visible { get; set; } = true;
        public PlotBrushStyle Style { get; set; }
        public Color GradientStartColor { get; set; } = Color.White;
        public Color GradientStopColor { get; set; } = Color.Empty;

        internal Brush MakeBrush(Rectangle r)
        {
            switch (Style)
            {
                case PlotBrushStyle.BackwardDiagonal: return new HatchBrush(HatchStyle.BackwardDiagonal, SolidColor, Color.Transparent);
                case PlotBrushStyle.Gradient_Left2Right: return new LinearGradientBrush(r, GradientStartColor, GradientStopColor.IsEmpty ? SolidColor : GradientStopColor, LinearGradientMode.Horizontal);
                case PlotBrushStyle.VerticalGradient: return new LinearGradientBrush(r, GradientStartColor, GradientStopColor.IsEmpty ? SolidColor : GradientStopColor, LinearGradientMode.Vertical);
                default: return new SolidBrush(SolidColor);
            }
        }

        internal void Fill(Graphics g, Rectangle r)
        {
            if (!Visible || Style == PlotBrushStyle.None || r.Width <= 0 || r.Height <= 0) return;
            using (var b = MakeBrush(r)) g.FillRectangle(b, r);
        }
    }

    /// <summary>A brush and the pen around it.</summary>
    public class PlotFill
    {
        private readonly PlotBrush m_Brush = new PlotBrush();
        private readonly PlotPen m_Pen = new PlotPen { Visible = false };

        public PlotBrush Brush { get { return m_Brush; } }
        public PlotPen Pen { get { return m_Pen; } }

        /// <summary>Whether the fill paints anything.</summary>
        public bool Visible { get { return m_Brush.Visible || m_Pen.Visible; } set { m_Brush.Visible = m_Pen.Visible = value; } }

        internal void Draw(Graphics g, Rectangle r)
        {
            m_Brush.Fill(g, r);
            if (m_Pen.IsDrawn && r.Width > 0 && r.Height > 0)
                using (var pen = m_Pen.MakePen(Color.Black)) g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
        }
    }

    /// <summary>The symbol drawn at data points.</summary>
    public class PlotMarker
    {
        private readonly PlotFill m_Fill = new PlotFill();

        public PlotMarkerStyle Style { get; set; }
        public int Size { get; set; } = 3;
        public bool Visible { get; set; }
        public PlotFill Fill { get { return m_Fill; } }

        /// <summary>Draws the marker centred on the point, in the given color (or its fill's).</summary>
        internal void Draw(Graphics g, float x, float y, Color color)
        {
            int size = Size;
            var st = Style;
            string name = st.ToString();
            if (name.StartsWith("MarkerSmall")) size = Math.Max(1, size / 2);
            if (st == PlotMarkerStyle.MarkerSmallEmpty) return;
            float s = Math.Max(1, size);
            bool hollow = name.EndsWith("Hollow");
            Color fillColor = m_Fill.Brush.Visible && m_Fill.Brush.SolidColor != Color.White ? m_Fill.Brush.SolidColor : color;
            Color lineColor = m_Fill.Pen.Visible && !m_Fill.Pen.Color.IsEmpty ? m_Fill.Pen.Color : color;
            using (var pen = new Pen(lineColor))
            using (var brush = new SolidBrush(fillColor))
            {
                PointF[] poly = null;
                switch (st)
                {
                    case PlotMarkerStyle.Circle:
                    case PlotMarkerStyle.Ellipse:
                    case PlotMarkerStyle.MarkerCircle:
                    case PlotMarkerStyle.MarkerSmallCircle:
                    case PlotMarkerStyle.MarkerSmallCircleHollow:
                        if (!hollow) g.FillEllipse(brush, x - s, y - s, 2 * s, 2 * s);
                        g.DrawEllipse(pen, x - s, y - s, 2 * s, 2 * s);
                        return;
                    case PlotMarkerStyle.Cross:
                    case PlotMarkerStyle.MakerPlus:
                        g.DrawLine(pen, x - s, y, x + s, y);
                        g.DrawLine(pen, x, y - s, x, y + s);
                        return;
                    case PlotMarkerStyle.XCross:
                    case PlotMarkerStyle.MakerCross:
                    case PlotMarkerStyle.CrissCross:
                        g.DrawLine(pen, x - s, y - s, x + s, y + s);
                        g.DrawLine(pen, x - s, y + s, x + s, y - s);
                        return;
                    case PlotMarkerStyle.MakerStar:
                    case PlotMarkerStyle.MarkerSmallLines:
                        g.DrawLine(pen, x - s, y, x + s, y);
                        g.DrawLine(pen, x, y - s, x, y + s);
                        g.DrawLine(pen, x - s, y - s, x + s, y + s);
                        g.DrawLine(pen, x - s, y + s, x + s, y - s);
                        return;
                    case PlotMarkerStyle.Diamond:
                        poly = new[] { new PointF(x, y - s), new PointF(x + s, y), new PointF(x, y + s), new PointF(x - s, y) };
                        break;
                    case PlotMarkerStyle.Triangle:
                    case PlotMarkerStyle.UpTriangle:
                    case PlotMarkerStyle.MarkerTriangle:
                    case PlotMarkerStyle.MarkerSmallTriangle:
                    case PlotMarkerStyle.MarkerSmallTriangleHollow:
                        poly = new[] { new PointF(x, y - s), new PointF(x + s, y + s), new PointF(x - s, y + s) };
                        break;
                    case PlotMarkerStyle.DownTriangle:
                    case PlotMarkerStyle.TriangleDown:
                        poly = new[] { new PointF(x - s, y - s), new PointF(x + s, y - s), new PointF(x, y + s) };
                        break;
                    case PlotMarkerStyle.LeftTriangle:
                    case PlotMarkerStyle.TriangleLeft:
                    case PlotMarkerStyle.LeftArrow:
                        poly = new[] { new PointF(x - s, y), new PointF(x + s, y - s), new PointF(x + s, y + s) };
                        break;
                    case PlotMarkerStyle.RightTriangle:
                    case PlotMarkerStyle.TriangleRight:
                    case PlotMarkerStyle.RightArrow:
                        poly = new[] { new PointF(x + s, y), new PointF(x - s, y - s), new PointF(x - s, y + s) };
                        break;
                    default:
                        if (!hollow) g.FillRectangle(brush, x - s, y - s, 2 * s, 2 * s);
                        g.DrawRectangle(pen, x - s, y - s, 2 * s, 2 * s);
                        return;
                }
                if (!hollow) g.FillPolygon(brush, poly);
                g.DrawPolygon(pen, poly);
            }
        }
    }

    /// <summary>A list of plot objects that tells when objects are added or removed.</summary>
    public class PlotCollection<T> : IEnumerable<T>, IEnumerable where T : PlotObject
    {
        private readonly List<T> m_Items = new List<T>();
        private readonly Plot m_Plot;

        public event AddRemoveObjectEventHandler ObjectAdded;
        public event AddRemoveObjectEventHandler ObjectRemoved;

        public PlotCollection(Plot plot) { m_Plot = plot; }

        public int Count { get { return m_Items.Count; } }

        public T this[int index] { get { return m_Items[index]; } }

        /// <summary>The object of that name, or null.</summary>
        public T this[string name]
        {
            get { foreach (var o in m_Items) if (string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase)) return o; return null; }
        }

        public int Add(T item)
        {
            if (item == null) return -1;
            m_Items.Add(item);
            item.Plot = m_Plot;
            if (ObjectAdded != null) ObjectAdded(this, new ObjectEventArgs(item));
            m_Plot.ObjectChanged();
            return m_Items.Count - 1;
        }

        public void Remove(T item)
        {
            int ix = m_Items.IndexOf(item);
            if (ix >= 0) RemoveAt(ix);
        }

        public void RemoveAt(int index)
        {
            var item = m_Items[index];
            m_Items.RemoveAt(index);
            if (item.Plot == m_Plot) item.Plot = null;
            if (ObjectRemoved != null) ObjectRemoved(this, new ObjectEventArgs(item));
            m_Plot.ObjectChanged();
        }

        public void Clear()
        {
            while (m_Items.Count > 0) RemoveAt(m_Items.Count - 1);
        }

        public bool Contains(T item) { return m_Items.Contains(item); }
        public int IndexOf(T item) { return m_Items.IndexOf(item); }

        public IEnumerator<T> GetEnumerator() { return m_Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_Items.GetEnumerator(); }
    }

    public class PlotLimitBaseCollection : PlotCollection<PlotLimitBase>
    {
        public PlotLimitBaseCollection(Plot plot) : base(plot) { }
    }

    public class PlotChannelBaseCollection : PlotCollection<PlotChannelBase>
    {
        public PlotChannelBaseCollection(Plot plot) : base(plot) { }

        /// <summary>The XY trace channels among the plot's channels, in order.</summary>
        public List<PlotChannelTraceXY> TraceXY
        {
            get
            {
                var list = new List<PlotChannelTraceXY>();
                foreach (var c in this) if (c is PlotChannelTraceXY) list.Add((PlotChannelTraceXY)c);
                return list;
            }
        }
    }

    public class PlotDataCursorBaseCollection : PlotCollection<PlotDataCursorBase>
    {
        public PlotDataCursorBaseCollection(Plot plot) : base(plot) { }

        /// <summary>The channel cursors among the plot's cursors, in order.</summary>
        public List<PlotDataCursorChannel> Channel
        {
            get
            {
                var list = new List<PlotDataCursorChannel>();
                foreach (var c in this) if (c is PlotDataCursorChannel) list.Add((PlotDataCursorChannel)c);
                return list;
            }
        }
    }
}
