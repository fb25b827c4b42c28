// Stand-in for the Solvonex instrumentation/plot library (outside code, not served by any
// registry): plot channels (trace, XY trace, differential, digital, bar) that keep their data
// points and draw them against their axes. Written from the project's callers; drawing hands on
// to GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Solvonex.Classes
{
    /// <summary>A plot object that refers to an x and a y axis by name.</summary>
    public abstract class PlotXYAxisReferenceBase : PlotObject
    {
        private string m_XAxisName = "";
        private string m_YAxisName = "";

        public string XAxisName { get { return m_XAxisName; } set { m_XAxisName = value ?? ""; DoPropertyChange("XAxisName"); } }
        public string YAxisName { get { return m_YAxisName; } set { m_YAxisName = value ?? ""; DoPropertyChange("YAxisName"); } }

        /// <summary>The x axis of that name, or the plot's first x axis.</summary>
        public PlotXAxis XAxis
        {
            get
            {
                if (Plot == null || Plot.XAxes.Count == 0) return null;
                return Plot.XAxes[m_XAxisName] ?? Plot.XAxes[0];
            }
        }

        /// <summary>The y axis of that name, or the plot's first y axis.</summary>
        public PlotYAxis YAxis
        {
            get
            {
                if (Plot == null || Plot.YAxes.Count == 0) return null;
                return Plot.YAxes[m_YAxisName] ?? Plot.YAxes[0];
            }
        }

        /// <summary>The rectangle where this object's axes meet (x axis extent by y axis band).</summary>
        internal Rectangle AxesRectangle
        {
            get
            {
                var x = XAxis;
                var y = YAxis;
                if (x == null || y == null) return Rectangle.Empty;
                return new Rectangle(x.PixelStart, y.PixelStart, x.PixelLength, y.PixelLength);
            }
        }
    }

    /// <summary>One data point of a channel.</summary>
    public class PlotDataPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
        /// <summary>A gap: the trace is broken here.</summary>
        public bool Null { get; set; }
        /// <summary>A sample without a value: not drawn, the trace is not broken.</summary>
        public bool Empty { get; set; }
        /// <summary>The marker of this point, drawn when the channel draws custom point attributes.</summary>
        public PlotMarker Marker { get; set; }
    }

    /// <summary>The data points of a channel (can be shared between channels).</summary>
    public class PlotDataCollection
    {
        private readonly List<PlotDataPoint> m_Points = new List<PlotDataPoint>();

        public int Count { get { return m_Points.Count; } }
        public PlotDataPoint this[int index] { get { return m_Points[index]; } }
        public int Capacity { get { return m_Points.Capacity; } set { if (value >= m_Points.Count) m_Points.Capacity = value; } }

        internal List<PlotDataPoint> Points { get { return m_Points; } }

        public void Clear() { m_Points.Clear(); }
    }

    /// <summary>A channel: data points drawn against an x and a y axis, listed in a legend.</summary>
    public abstract class PlotChannelBase : PlotXYAxisReferenceBase
    {
        private PlotDataCollection m_Data = new PlotDataCollection();

        protected PlotChannelBase() { Layer = 50; Color = Color.Red; }

        public string LegendName { get; set; } = "";
        public bool VisibleInLegend { get; set; } = true;
        public bool SendXAxisTrackingData { get; set; } = true;
        public bool SendYAxisTrackingData { get; set; } = true;

        public PlotDataCollection DataCollection { get { return m_Data; } }
        public int Count { get { return m_Data.Count; } }
        public int Capacity { get { return m_Data.Capacity; } set { m_Data.Capacity = value; } }
        public PlotDataPoint this[int index] { get { return m_Data[index]; } }

        /// <summary>Draws the data of another channel's collection from now on.</summary>
        public void ShareDataCollection(PlotDataCollection data) { m_Data = data ?? new PlotDataCollection(); DoPropertyChange("DataCollection"); }

        public int AddXY(double x, double y) { return Add(new PlotDataPoint { X = x, Y = y }); }
        public int AddNull(double x) { return Add(new PlotDataPoint { X = x, Null = true }); }
        public int AddEmpty(double x) { return Add(new PlotDataPoint { X = x, Empty = true }); }

        private int Add(PlotDataPoint p)
        {
            m_Data.Points.Add(p);
            if (Plot != null) Plot.DataAdded();
            return m_Data.Count - 1;
        }

        public void Clear()
        {
            m_Data.Clear();
            DoPropertyChange("Data");
        }

        /// <summary>The y value of the channel at x (linear between the neighbouring points); NaN where it has none.</summary>
        internal double ValueAt(double x)
        {
            var pts = m_Data.Points;
            PlotDataPoint prev = null;
            foreach (var p in pts)
            {
                if (p.Null || p.Empty) { prev = null; continue; }
                if (p.X == x) return p.Y;
                if (prev != null && ((prev.X < x && x < p.X) || (p.X < x && x < prev.X)))
                    return prev.Y + (p.Y - prev.Y) * (x - prev.X) / (p.X - prev.X);
                prev = p;
            }
            return double.NaN;
        }

        /// <summary>The pixel points of the data: runs of connected points (a Null breaks a run).</summary>
        internal List<List<PointF>> PixelRuns()
        {
            var runs = new List<List<PointF>>();
            var x = XAxis;
            var y = YAxis;
            if (x == null || y == null) return runs;
            List<PointF> run = null;
            foreach (var p in m_Data.Points)
            {
                if (p.Null) { run = null; continue; }
                if (p.Empty || double.IsNaN(p.Y) || double.IsInfinity(p.Y) || double.IsNaN(p.X)) continue;
                if ((x.ScaleRange.IsLog && p.X <= 0) || (y.ScaleRange.IsLog && p.Y <= 0)) continue;
                if (run == null) { run = new List<PointF>(); runs.Add(run); }
                run.Add(new PointF((float)Clamp(x.ValueToPixelsF(p.X)), (float)Clamp(y.ValueToPixelsF(p.Y))));
            }
            return runs;
        }

        private static double Clamp(double v) { return Math.Max(-100000, Math.Min(100000, v)); }

        protected override void Draw(PaintArgs p)
        {
            var clip = AxesRectangle;
            BoundsClip = clip;
            if (!Visible || clip.Width <= 0 || clip.Height <= 0) return;
            var g = p.Graphics.Native;
            var state = g.Save();
            g.SetClip(clip);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawData(g, PixelRuns());
            g.Restore(state);
        }

        /// <summary>Draws the pixel runs of the data.</summary>
        internal abstract void DrawData(Graphics g, List<List<PointF>> runs);

        /// <summary>The pen of the legend's line for this channel.</summary>
        internal virtual Color LegendColor { get { return Color; } }
    }

    /// <summary>A channel drawn as a line through its points, with markers.</summary>
    public abstract class PlotChannelLineBase : PlotChannelBase
    {
        private readonly PlotPen m_Trace = new PlotPen { Color = Color.Empty };
        private readonly PlotMarker m_Markers = new PlotMarker();
        private readonly PlotFill m_Fill = new PlotFill { Visible = false };

        public PlotPen Trace { get { return m_Trace; } }
        public PlotMarker Markers { get { return m_Markers; } }
        public PlotFill Fill { get { return m_Fill; } }
        /// <summary>Markers are left out when more points than this are in view (0: no limit).</summary>
        public int MarkersTurnOffLimit { get; set; }

        internal override Color LegendColor { get { return m_Trace.Color.IsEmpty ? Color : m_Trace.Color; } }

        /// <summary>Whether a point's own marker is drawn in place of the channel's.</summary>
        internal virtual bool CustomPointMarkers { get { return false; } }

        internal virtual PointF[] Shape(List<PointF> run) { return run.ToArray(); }

        internal override void DrawData(Graphics g, List<List<PointF>> runs)
        {
            var color = LegendColor;
            if (m_Trace.IsDrawn)
                using (var pen = m_Trace.MakePen(color))
                    foreach (var run in runs)
                    {
                        var pts = Shape(run);
                        if (pts.Length > 1) g.DrawLines(pen, pts);
                        else if (pts.Length == 1 && !m_Markers.Visible) g.FillRectangle(Brushes.Black, pts[0].X, pts[0].Y, 1, 1);
                    }
            int n = 0;
            foreach (var run in runs) n += run.Count;
            bool custom = CustomPointMarkers;
            if (!custom && (!m_Markers.Visible || (MarkersTurnOffLimit > 0 && n > MarkersTurnOffLimit))) return;
            var x = XAxis;
            var y = YAxis;
            foreach (var pt in DataCollection.Points)
            {
                if (pt.Null || pt.Empty) continue;
                var marker = custom && pt.Marker != null ? pt.Marker : m_Markers;
                if (!marker.Visible) continue;
                marker.Draw(g, (float)x.ValueToPixelsF(pt.X), (float)y.ValueToPixelsF(pt.Y), color);
            }
        }
    }

    public class PlotChannelTrace : PlotChannelLineBase
    {
        public event EventHandler Click;

        internal void DoClick() { if (Click != null) Click(this, EventArgs.Empty); }
    }

    public class PlotChannelTraceXY : PlotChannelLineBase
    {
        /// <summary>Draw each point with its own marker (PlotDataPoint.Marker).</summary>
        public bool DrawCustomDataPointAttributes { get; set; }

        /// <summary>The marker used for points that have none of their own.</summary>
        public PlotMarker Marker { get { return Markers; } }

        internal override bool CustomPointMarkers { get { return DrawCustomDataPointAttributes; } }
    }

    /// <summary>A channel whose trace steps from point to point (level, then edge).</summary>
    public class PlotChannelDifferential : PlotChannelLineBase
    {
        internal override PointF[] Shape(List<PointF> run) { return Steps(run); }

        internal static PointF[] Steps(List<PointF> run)
        {
            var pts = new List<PointF>();
            for (int i = 0; i < run.Count; i++)
            {
                if (i > 0) pts.Add(new PointF(run[i].X, run[i - 1].Y));
                pts.Add(run[i]);
            }
            return pts.ToArray();
        }
    }

    /// <summary>A digital (two-level) channel: a stepped trace.</summary>
    public class PlotChannelDigital : PlotChannelLineBase
    {
        internal override PointF[] Shape(List<PointF> run) { return PlotChannelDifferential.Steps(run); }
    }

    /// <summary>A channel drawn as bars from the y axis' zero (or bottom) to each point.</summary>
    public class PlotChannelBar : PlotChannelBase
    {
        private readonly PlotFill m_Fill = new PlotFill();

        public PlotFill Fill { get { return m_Fill; } }
        /// <summary>Width of a bar in x-axis units.</summary>
        public double Width { get; set; } = 1;

        internal override void DrawData(Graphics g, List<List<PointF>> runs)
        {
            var x = XAxis;
            var y = YAxis;
            double baseValue = y.Min <= 0 && y.Max >= 0 ? 0 : y.Min;
            float y0 = (float)y.ValueToPixelsF(baseValue);
            using (var brush = new SolidBrush(Color))
                foreach (var pt in DataCollection.Points)
                {
                    if (pt.Null || pt.Empty) continue;
                    float x1 = (float)x.ValueToPixelsF(pt.X - Width / 2), x2 = (float)x.ValueToPixelsF(pt.X + Width / 2);
                    float y1 = (float)y.ValueToPixelsF(pt.Y);
                    var r = RectangleF.FromLTRB(Math.Min(x1, x2), Math.Min(y0, y1), Math.Max(x1, x2), Math.Max(y0, y1));
                    if (m_Fill.Brush.Visible) g.FillRectangle(brush, r);
                    if (m_Fill.Pen.IsDrawn) using (var pen = m_Fill.Pen.MakePen(Color)) g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                }
        }
    }
}
