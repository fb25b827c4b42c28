// Stand-in for the Solvonex instrumentation/plot library (outside code, not served by any
// registry): the dockable layout objects, the scale range, the linear scale display and the
// plot axes (value/pixel mapping, ticks, grid lines, title). Written from the project's callers;
// drawing hands on to GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Solvonex.Delegates;
using Solvonex.Types;

namespace Solvonex.Classes
{
    /// <summary>An object docked on one side of the data view, in a ring given by its dock order.</summary>
    public abstract class PlotLayoutDockable : PlotObject
    {
        /// <summary>
        /// Maps axis values to pixels and draws axes with GDI+. A ScaleRange holds Min and Span,
        /// clamps them to optional limits and turns a value into a 0..1 fraction, counted in
        /// decades when it is logarithmic and both ends are positive. The axis turns that fraction
        /// into a pixel using the start and length that SetPixels sets, flipping it for Backwards
        /// displays and for y axes, where higher values sit at smaller pixels. Ticks come from the
        /// tick list or from the generator, with their count set by how many tick texts fit.
        /// MeasureThickness, DrawGridLines and Draw all use these ticks.
        /// </summary>
        private double m_DockPercentStart;
        private double m_DockPercentStop = 1.0;

        public AlignmentQuadSide DockSide { get; set; }
        public int DockOrder { get; set; }
        public int DockMargin { get; set; }
        public PlotDockStyleAll DockStyle { get; set; }
        public PlotDockStartStopStyleDockableAxis DockStartStyle { get; set; }
        public PlotDockStartStopStyleDockableAxis DockStopStyle { get; set; }
        public bool DockForceStacking { get; set; }
        public double DockStackingEndsMargin { get; set; }

        /// <summary>Where along the data view the object starts (0 = left or bottom).</summary>
        public double DockPercentStart { get { return m_DockPercentStart; } set { m_DockPercentStart = value; DoPropertyChange("DockPercentStart"); } }
        /// <summary>Where along the data view the object stops (1 = right or top).</summary>
        public double DockPercentStop { get { return m_DockPercentStop; } set { m_DockPercentStop = value; DoPropertyChange("DockPercentStop"); } }

        internal bool IsVertical { get { return DockSide == AlignmentQuadSide.Left || DockSide == AlignmentQuadSide.Right; } }

        /// <summary>The pixels the object needs across its side.</summary>
        internal virtual int MeasureThickness(Graphics g) { return 0; }
    }

    /// <summary>A dockable object tied to a data view.</summary>
    public abstract class PlotLayoutDockableDataView : PlotLayoutDockable
    {
        public string DockDataViewName { get; set; } = "";
    }

    /// <summary>A dockable object with a background fill.</summary>
    public abstract class PlotLayoutFill : PlotLayoutDockableDataView
    {
        private readonly PlotFill m_Fill = new PlotFill();
        public PlotFill Fill { get { return m_Fill; } }
    }

    /// <summary>The value range of an axis: Min and Span, linear or logarithmic.</summary>
    public class ScaleRange
    {
        private double m_Min;
        private double m_Span = 10;
        private ScaleType m_ScaleType;

        public event PropertyChangeEventHandler PropertyChanged;

        public double Min
        {
            get { return m_Min; }
            set
            {
                if (LimitMinLowerEnabled && value < LimitMinLowerValue) value = LimitMinLowerValue;
                if (m_Min != value) { m_Min = value; Changed("Min"); }
            }
        }

        public double Span
        {
            get { return m_Span; }
            set
            {
                if (LimitMaxUpperEnabled && m_Min + value > LimitMaxUpperValue) value = LimitMaxUpperValue - m_Min;
                if (m_Span != value) { m_Span = value; Changed("Span"); }
            }
        }
        public double Max { get { return m_Min + m_Span; } }
        /// <summary>When enabled, Min is kept at or above LimitMinLowerValue.</summary>
        public bool LimitMinLowerEnabled { get; set; }
        public double LimitMinLowerValue { get; set; }
        /// <summary>When enabled, Max is kept at or below LimitMaxUpperValue.</summary>
        public bool LimitMaxUpperEnabled { get; set; }
        public double LimitMaxUpperValue { get; set; }
        public ScaleType ScaleType { get { return m_ScaleType; } set { if (m_ScaleType != value) { m_ScaleType = value; Changed("ScaleType"); } } }

        internal bool IsLog { get { return m_ScaleType == ScaleType.Log10 || m_ScaleType == ScaleType.Logarithmic; } }

        internal Action Owner;

        private void Changed(string name)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
            if (Owner != null) Owner();
        }

        /// <summary>0..1 along the range (logarithmic ranges compare decades).</summary>
        public double ValueToPercent(double value)
        {
            if (IsLog && m_Min > 0 && Max > 0)
            {
                double l0 = Math.Log10(m_Min), l1 = Math.Log10(Max);
                return l1 == l0 ? 0 : (Math.Log10(Math.Max(value, double.Epsilon)) - l0) / (l1 - l0);
            }
            return m_Span == 0 ? 0 : (value - m_Min) / m_Span;
        }

        /// <summary>The Min of this range moved by a part of its span (decades on a logarithmic range), from startMin.</summary>
        internal double ShiftedMin(double startMin, double percent)
        {
            if (IsLog && startMin > 0 && Max > 0)
                return Math.Pow(10, Math.Log10(startMin) + percent * (Math.Log10(Max) - Math.Log10(m_Min)));
            return startMin + percent * m_Span;
        }

        public double PercentToValue(double percent)
        {
            if (IsLog && m_Min > 0 && Max > 0)
            {
                double l0 = Math.Log10(m_Min), l1 = Math.Log10(Max);
                return Math.Pow(10, l0 + percent * (l1 - l0));
            }
            return m_Min + percent * m_Span;
        }
    }

    /// <summary>The scale display of an axis: ticks from the generator, or from a tick list.</summary>
    public class ScaleDisplayLinear : ScaleDisplay
    {
        private readonly List<ScaleTickMajor> m_TickList = new List<ScaleTickMajor>();

        private readonly List<ScaleTickMid> m_MidList = new List<ScaleTickMid>();

        public List<ScaleTickMajor> TickList { get { return m_TickList; } }
        public TextRotation TextRotation { get; set; }
        /// <summary>Backwards: the values run against the axis' usual direction.</summary>
        public SideDirection Direction { get; set; }
        public StringAlignment TextAlignment { get; set; }

        internal List<ScaleTickMid> MidList { get { return m_MidList; } }

        /// <summary>Adds a mid tick at a value, drawn besides the generated ticks.</summary>
        public ScaleTickMid AddTickMid(double value, bool textVisible)
        {
            var t = new ScaleTickMid { Value = value, TextVisible = textVisible, Length = TickMid.Length };
            m_MidList.Add(t);
            return t;
        }

        /// <summary>Adds a major tick at a value to the tick list (used with ScaleGeneratorStyle.TickList).</summary>
        public ScaleTickMajor AddTickMajor(double value, bool textVisible)
        {
            var t = new ScaleTickMajor { Value = value, TextVisible = textVisible, Length = TickMajor.Length, Font = TickMajor.Font };
            m_TickList.Add(t);
            return t;
        }
    }

    /// <summary>One kind of grid line of an axis.</summary>
    public class PlotGridLine : PlotPen
    {
        /// <summary>Grid lines without a color of their own take the plot's default grid color.</summary>
        public PlotGridLine() { Color = Color.Empty; }
    }

    /// <summary>The grid lines an axis draws across the data view.</summary>
    public class PlotGridLines
    {
        private readonly PlotGridLine m_Major = new PlotGridLine { Visible = true };
        private readonly PlotGridLine m_Mid = new PlotGridLine { Visible = false };
        private readonly PlotGridLine m_Minor = new PlotGridLine { Visible = false, Style = PlotPenStyle.Dash };

        public bool Visible { get; set; } = true;
        public bool ShowOnTop { get; set; }
        public PlotGridLine Major { get { return m_Major; } }
        public PlotGridLine Mid { get { return m_Mid; } }
        public PlotGridLine Minor { get { return m_Minor; } }
    }

    /// <summary>Automatic scaling of an axis to the data of its channels.</summary>
    public class PlotAxisTracking
    {
        private readonly PlotAxis m_Axis;

        internal PlotAxisTracking(PlotAxis axis) { m_Axis = axis; }

        public bool Enabled { get; set; }
        public PlotTrackingAlignFirstStyle AlignFirstStyle { get; set; }

        /// <summary>Sets the axis range to the range of the data its channels hold.</summary>
        public void ZoomToFitInView()
        {
            if (m_Axis.Plot == null) return;
            double min = double.MaxValue, max = double.MinValue;
            foreach (PlotChannelBase c in m_Axis.Plot.Channels)
            {
                if (!c.Visible) continue;
                bool isX = m_Axis is PlotXAxis;
                if ((isX ? c.XAxis : (PlotAxis)c.YAxis) != m_Axis) continue;
                foreach (var pt in c.DataCollection.Points)
                {
                    if (pt.Null || pt.Empty) continue;
                    double v = isX ? pt.X : pt.Y;
                    if (double.IsNaN(v) || double.IsInfinity(v)) continue;
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            }
            if (min > max) return;
            if (max == min) { min -= 0.5; max += 0.5; }
            m_Axis.Min = min;
            m_Axis.Span = max - min;
        }
    }

    /// <summary>The alignment of a title's text.</summary>
    public class PlotTextAlignment
    {
        public StringAlignment Style { get; set; } = StringAlignment.Center;
        public double Margin { get; set; }
    }

    /// <summary>How a label's text is laid out.</summary>
    public class PlotTextLayout
    {
        private readonly PlotTextAlignment m_Horizontal = new PlotTextAlignment();
        private readonly PlotTextAlignment m_Vertical = new PlotTextAlignment();

        public PlotTextAlignment AlignmentHorizontal { get { return m_Horizontal; } }
        public PlotTextAlignment AlignmentVertical { get { return m_Vertical; } }
        public bool LineLimit { get; set; }
        public bool Trimming { get; set; }
        public bool WordWrap { get; set; }
    }

    /// <summary>The title of an axis.</summary>
    public class PlotAxisTitle
    {
        private readonly PlotTextLayout m_TextLayout = new PlotTextLayout();
        private Font m_Font;

        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public Font Font { get { return m_Font ?? new Font("Tahoma", 8f); } set { m_Font = value; } }
        public Color ForeColor { get; set; } = Color.Empty;
        public PlotAutoRotation TextRotation { get; set; }
        public double MarginOuter { get; set; }
        public double MarginSpacing { get; set; }
        public PlotTextLayout TextLayout { get { return m_TextLayout; } }
    }

    /// <summary>An axis: its range, the pixels it maps to, its ticks, grid lines and title.</summary>
    public abstract class PlotAxis : PlotLayoutDockableDataView
    {
        private readonly ScaleRange m_ScaleRange = new ScaleRange();
        private readonly ScaleDisplayLinear m_ScaleDisplay = new ScaleDisplayLinear();
        private readonly PlotGridLines m_GridLines = new PlotGridLines();
        private readonly PlotAxisTitle m_Title = new PlotAxisTitle();
        private readonly PlotAxisTracking m_Tracking;
        private int m_PixelStart;
        private int m_PixelLength = 1;

        protected PlotAxis()
        {
            m_Tracking = new PlotAxisTracking(this);
            m_ScaleRange.Owner = () => DoPropertyChange("ScaleRange");
            m_ScaleDisplay.Changed += (s, n) => DoPropertyChange("ScaleDisplay");
            m_ScaleDisplay.TickMajor.Length = 7;
            m_ScaleDisplay.TickMinor.Length = 3;
            m_ScaleDisplay.TextFormatting.Precision = 3;
        }

        public ScaleRange ScaleRange { get { return m_ScaleRange; } }
        public ScaleDisplayLinear ScaleDisplay { get { return m_ScaleDisplay; } }
        public PlotGridLines GridLines { get { return m_GridLines; } }
        public PlotAxisTitle Title { get { return m_Title; } }
        public PlotAxisTracking Tracking { get { return m_Tracking; } }

        /// <summary>An axis' title text is the text of its Title.</summary>
        public override string TitleText { get { return m_Title.Text; } set { m_Title.Text = value ?? ""; DoPropertyChange("TitleText"); } }

        public double Min { get { return m_ScaleRange.Min; } set { m_ScaleRange.Min = value; } }
        public double Span { get { return m_ScaleRange.Span; } set { m_ScaleRange.Span = value; } }
        public double Max { get { return m_ScaleRange.Max; } }
        public ScaleType ScaleType { get { return m_ScaleRange.ScaleType; } set { m_ScaleRange.ScaleType = value; } }

        public bool ControlKeyToggleEnabled { get; set; } = true;
        public bool MasterUI { get; set; }
        public bool MasterUISlave { get; set; }

        /// <summary>Pixel of the range's start and the pixels the range covers (set by the layout).</summary>
        internal void SetPixels(int start, int length) { m_PixelStart = start; m_PixelLength = Math.Max(1, length); }
        internal int PixelStart { get { return m_PixelStart; } }
        internal int PixelLength { get { return m_PixelLength; } }

        /// <summary>Whether pixels grow with the value (x) or against it (y, drawn upwards).</summary>
        internal abstract bool Upwards { get; }

        public double ValueToPercent(double value) { return m_ScaleRange.ValueToPercent(value); }
        public double PercentToValue(double percent) { return m_ScaleRange.PercentToValue(percent); }
        public double PercentSpanToValue(double percent) { return percent * Span; }
        public double PercentToSpanPixels(double percent) { return percent * m_PixelLength; }

        public double PixelsToPercent(int pixels)
        {
            double f = (pixels - m_PixelStart) / (double)m_PixelLength;
            return Upwards ? 1 - f : f;
        }

        private bool Backwards { get { return m_ScaleDisplay.Direction == SideDirection.Backwards; } }

        internal double ValueToPixelsF(double value)
        {
            double f = ValueToPercent(value);
            if (Backwards) f = 1 - f;
            return Upwards ? m_PixelStart + m_PixelLength - f * m_PixelLength : m_PixelStart + f * m_PixelLength;
        }

        public int ValueToPixels(double value)
        {
            double px = ValueToPixelsF(value);
            if (double.IsNaN(px)) return 0;
            return (int)Math.Round(Math.Max(int.MinValue / 4, Math.Min(int.MaxValue / 4, px)));
        }

        public double PixelsToValue(int pixels)
        {
            double f = PixelsToPercent(pixels);
            return PercentToValue(Backwards ? 1 - f : f);
        }

        /// <summary>The major, mid and minor tick values of the current range.</summary>
        internal ScaleTicks Ticks(Graphics g)
        {
            if (m_ScaleDisplay.GeneratorStyle == ScaleGeneratorStyle.TickList)
            {
                var t = new ScaleTicks();
                foreach (var tick in m_ScaleDisplay.TickList) t.Majors.Add(tick.Value);
                foreach (var tick in m_ScaleDisplay.MidList) t.Mids.Add(tick.Value);
                return t;
            }
            var font = m_ScaleDisplay.TickMajor.Font;
            var sz = g.MeasureString(m_ScaleDisplay.TextFormatting.Format(Max), font);
            double per = (Upwards ? sz.Height : sz.Width) * (1 + Math.Max(0.2, m_ScaleDisplay.GeneratorAuto.MinTextSpacing));
            var ticks = m_ScaleDisplay.MakeTicks(Min, Max, m_ScaleRange.IsLog, Math.Max(1, (int)(m_PixelLength / Math.Max(1, per))));
            foreach (var tick in m_ScaleDisplay.MidList) if (tick.Value >= Min && tick.Value <= Max) ticks.Mids.Add(tick.Value);
            return ticks;
        }

        internal string TickText(double value)
        {
            if (m_ScaleDisplay.GeneratorStyle == ScaleGeneratorStyle.TickList)
                foreach (var t in m_ScaleDisplay.TickList)
                    if (t.Value == value) return t.TextVisible ? (t.Text ?? m_ScaleDisplay.TextFormatting.Format(value)) : "";
            return m_ScaleDisplay.TextFormatting.Format(value);
        }

        internal int TitleThickness(Graphics g)
        {
            if (!m_Title.Visible || string.IsNullOrEmpty(m_Title.Text)) return 0;
            return (int)Math.Ceiling(g.MeasureString("Ag", m_Title.Font).Height) + 2;
        }

        internal override int MeasureThickness(Graphics g)
        {
            if (!Visible) return 0;
            int t = Math.Max(0, m_ScaleDisplay.TickMajor.Length) + 2 + TitleThickness(g) + DockMargin + m_ScaleDisplay.Margin;
            if (!m_ScaleDisplay.TickMajor.TextVisible) return t;
            var font = m_ScaleDisplay.TickMajor.Font;
            if (Upwards)
            {
                float w = (float)(m_ScaleDisplay.TextWidthMinValue * g.MeasureString("0", font).Width);
                foreach (var v in Ticks(g).Majors) w = Math.Max(w, g.MeasureString(TickText(v), font).Width);
                return t + (int)Math.Ceiling(w) + 2;
            }
            return t + (int)Math.Ceiling(g.MeasureString("0", font).Height) + 2;
        }

        /// <summary>Grid lines across the data view at the axis ticks.</summary>
        internal void DrawGridLines(Graphics g, Rectangle view, Color defaultColor)
        {
            if (!Visible || !m_GridLines.Visible) return;
            var ticks = Ticks(g);
            DrawGrid(g, view, ticks.Minors, m_GridLines.Minor, defaultColor);
            DrawGrid(g, view, ticks.Mids, m_GridLines.Mid, defaultColor);
            DrawGrid(g, view, ticks.Majors, m_GridLines.Major, defaultColor);
        }

        private void DrawGrid(Graphics g, Rectangle view, List<double> values, PlotPen pen, Color defaultColor)
        {
            if (!pen.IsDrawn) return;
            using (var p = pen.MakePen(defaultColor))
                foreach (var v in values)
                {
                    float px = (float)ValueToPixelsF(v);
                    if (Upwards) { if (px >= view.Top && px <= view.Bottom) g.DrawLine(p, view.Left, px, view.Right, px); }
                    else if (px >= view.Left && px <= view.Right) g.DrawLine(p, px, view.Top, px, view.Bottom);
                }
        }

        /// <summary>Draws the axis line, ticks, tick texts and title in its bounds.</summary>
        protected override void Draw(PaintArgs p)
        {
            if (!Visible) return;
            var g = p.Graphics.Native;
            var b = BoundsClip;
            var sd = m_ScaleDisplay;
            var ticks = Ticks(g);
            var color = Color;
            bool near = DockSide == AlignmentQuadSide.Left || DockSide == AlignmentQuadSide.Top;
            using (var pen = new Pen(color))
            using (var brush = new SolidBrush(sd.TickMajor.ForeColor.IsEmpty ? color : sd.TickMajor.ForeColor))
            {
                int gap = DockMargin + sd.Margin;
                int edge = Upwards ? (near ? b.Right - 1 - gap : b.Left + gap) : (near ? b.Bottom - 1 - gap : b.Top + gap);
                int dir = near ? -1 : 1;
                if (Upwards) g.DrawLine(pen, edge, m_PixelStart, edge, m_PixelStart + m_PixelLength);
                else g.DrawLine(pen, m_PixelStart, edge, m_PixelStart + m_PixelLength, edge);
                DrawTicks(g, pen, ticks.Minors, sd.TickMinor, edge, dir);
                DrawTicks(g, pen, ticks.Mids, sd.TickMid, edge, dir);
                DrawTicks(g, pen, ticks.Majors, sd.TickMajor, edge, dir);
                int textEdge = edge + dir * (Math.Max(0, sd.TickMajor.Length) + 2);
                float extent = 0;
                if (sd.TickMajor.TextVisible)
                {
                    var font = sd.TickMajor.Font;
                    foreach (var v in ticks.Majors)
                    {
                        string s = TickText(v);
                        var sz = g.MeasureString(s, font);
                        float px = (float)ValueToPixelsF(v);
                        float x, y;
                        if (Upwards) { x = near ? textEdge - sz.Width : textEdge; y = px - sz.Height / 2; extent = Math.Max(extent, sz.Width); }
                        else { x = px - sz.Width / 2; y = near ? textEdge - sz.Height : textEdge; extent = Math.Max(extent, sz.Height); }
                        g.DrawString(s, font, brush, x, y);
                    }
                }
                if (TitleThickness(g) > 0)
                {
                    int titleEdge = textEdge + dir * ((int)extent + 2);
                    DrawTitle(g, titleEdge, near);
                }
            }
        }

        private void DrawTicks(Graphics g, Pen pen, List<double> values, ScaleTickBase tick, int edge, int dir)
        {
            if (tick.Length <= 0 || tick.Thickness <= 0) return;
            foreach (var v in values)
            {
                float px = (float)ValueToPixelsF(v);
                if (px < m_PixelStart - 1 || px > m_PixelStart + m_PixelLength + 1) continue;
                if (Upwards) g.DrawLine(pen, edge, px, edge + dir * tick.Length, px);
                else g.DrawLine(pen, px, edge, px, edge + dir * tick.Length);
            }
        }

        private void DrawTitle(Graphics g, int edge, bool near)
        {
            var font = m_Title.Font;
            var sz = g.MeasureString(m_Title.Text, font);
            var color = m_Title.ForeColor.IsEmpty ? Color : m_Title.ForeColor;
            using (var brush = new SolidBrush(color))
            {
                float mid = m_PixelStart + m_PixelLength / 2f;
                if (Upwards)
                {
                    var state = g.Save();
                    float x = near ? edge - sz.Height : edge;
                    g.TranslateTransform(x, mid + sz.Width / 2);
                    g.RotateTransform(-90);
                    g.DrawString(m_Title.Text, font, brush, 0, 0);
                    g.Restore(state);
                }
                else g.DrawString(m_Title.Text, font, brush, mid - sz.Width / 2, near ? edge - sz.Height : edge);
            }
        }
    }

    public class PlotXAxis : PlotAxis
    {
        public PlotXAxis() { DockSide = AlignmentQuadSide.Bottom; Name = "X-Axis"; }
        internal override bool Upwards { get { return false; } }
    }

    public class PlotYAxis : PlotAxis
    {
        public PlotYAxis() { DockSide = AlignmentQuadSide.Left; Name = "Y-Axis"; }
        internal override bool Upwards { get { return true; } }
    }
}
