// Stand-in for the Solvonex instrumentation/plot library (outside code, not served by any
// registry): the gauge parts (hub, outline, color sections, pointers, angular scale range and
// display, tick and text settings, values) that 016's GaugeAngular and its callers use. Written
// from those callers; drawing hands on to GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using Solvonex.Delegates;
using Solvonex.Interfaces;
using Solvonex.Types;

namespace Solvonex.Classes
{
    public class Hub : SubClassBase
    {
        private int m_Size;
        private bool m_Visible;

        public int Size
        {
            get { return m_Size; }
            set { PropertyUpdateDefault("Size", value); if (m_Size != value) { m_Size = value; DoPropertyChange(this, "Size"); } }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { PropertyUpdateDefault("Visible", value); if (m_Visible != value) { m_Visible = value; DoPropertyChange(this, "Visible"); } }
        }
    }

    public class Outline : SubClassBase
    {
        private int m_Thickness;

        public int Thickness
        {
            get { return m_Thickness; }
            set { PropertyUpdateDefault("Thickness", value); if (m_Thickness != value) { m_Thickness = value; DoPropertyChange(this, "Thickness"); } }
        }

        /// <summary>Draws the outline along the inside of the rectangle.</summary>
        public void Draw(PaintArgs p, Rectangle r)
        {
            for (int i = 0; i < m_Thickness; i++)
            {
                var rr = new Rectangle(r.Left + i, r.Top + i, r.Width - 1 - 2 * i, r.Height - 1 - 2 * i);
                if (rr.Width <= 0 || rr.Height <= 0) break;
                p.Graphics.DrawRectangle(p.Graphics.Pen(Color), rr);
            }
        }
    }

    /// <summary>A colored range of values (Start..Stop) drawn along a scale.</summary>
    public class ColorSection : SubClassBase
    {
        private double m_Start;
        private double m_Stop;
        private bool m_Visible = true;

        public double Start
        {
            get { return m_Start; }
            set { PropertyUpdateDefault("Start", value); if (m_Start != value) { m_Start = value; DoPropertyChange(this, "Start"); } }
        }

        public double Stop
        {
            get { return m_Stop; }
            set { PropertyUpdateDefault("Stop", value); if (m_Stop != value) { m_Stop = value; DoPropertyChange(this, "Stop"); } }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { PropertyUpdateDefault("Visible", value); if (m_Visible != value) { m_Visible = value; DoPropertyChange(this, "Visible"); } }
        }
    }

    public class ColorSectionCollection : CollectionBase
    {
        public ColorSectionCollection(IComponentBase componentBase) : base(componentBase) { }

        public ColorSection this[int index]
        {
            get { return List[index] as ColorSection; }
            set { List[index] = value; }
        }

        public int Add(ColorSection value) { return List.Add(value); }
        public void Remove(ColorSection value) { List.Remove(value); }
    }

    public class ValueDoubleEventArgs : EventArgs
    {
        public ValueDoubleEventArgs(double valueOld, double valueNew) { ValueOld = valueOld; ValueNew = valueNew; }
        public double ValueOld { get; private set; }
        public double ValueNew { get; private set; }
    }

    public class ValueLongEventArgs : EventArgs
    {
        public ValueLongEventArgs(long valueOld, long valueNew) { ValueOld = valueOld; ValueNew = valueNew; }
        public long ValueOld { get; private set; }
        public long ValueNew { get; private set; }
    }

    /// <summary>A double value that announces its changes (Changing before, Changed after).</summary>
    public class ValueDouble : SubClassBase
    {
        private double m_Value;

        public event ValueDoubleEventHandler Changing;
        public event ValueDoubleEventHandler Changed;

        public ValueDouble() { DoCreate(); }

        protected override void SetDefaults() { AsDouble = 0.0; }

        public double AsDouble
        {
            get { return m_Value; }
            set
            {
                PropertyUpdateDefault("AsDouble", value);
                if (m_Value == value) return;
                var e = new ValueDoubleEventArgs(m_Value, value);
                if (Changing != null) Changing(this, e);
                m_Value = value;
                DoPropertyChange(this, "AsDouble");
                if (Changed != null) Changed(this, e);
            }
        }

        public static implicit operator ValueDouble(double value)
        {
            var v = new ValueDouble();
            v.AsDouble = value;
            return v;
        }
    }

    /// <summary>A long value that announces its changes (Changing before, Changed after).</summary>
    public class ValueLong : SubClassBase
    {
        private long m_Value;

        public event ValueLongEventHandler Changing;
        public event ValueLongEventHandler Changed;

        public ValueLong() { DoCreate(); }

        protected override void SetDefaults() { AsLong = 0; }

        public long AsLong
        {
            get { return m_Value; }
            set
            {
                PropertyUpdateDefault("AsLong", value);
                if (m_Value == value) return;
                var e = new ValueLongEventArgs(m_Value, value);
                if (Changing != null) Changing(this, e);
                m_Value = value;
                DoPropertyChange(this, "AsLong");
                if (Changed != null) Changed(this, e);
            }
        }
    }

    /// <summary>A needle of an angular gauge pointing at its value.</summary>
    public class PointerGaugeAngular : SubClassBase, IPointerGaugeAngular
    {
        private const int NeedleWidth = 4;
        private readonly ValueDouble m_Value = new ValueDouble();

        public PointerGaugeAngular()
        {
            m_Value.Changed += (s, e) => DoPropertyChange(this, "Value");
            DoCreate();
        }

        protected override void SetDefaults() { Color = Color.Red; }

        /// <summary>The value shown; assigning copies the number into this pointer's value.</summary>
        public ValueDouble Value
        {
            get { return m_Value; }
            set { m_Value.AsDouble = value == null ? 0.0 : value.AsDouble; }
        }

        void IPointerGaugeAngular.Draw(PaintArgs p, IScaleDisplayAngular display, IScaleRangeAngular range)
        {
            var sd = display as ScaleDisplayAngular;
            double v = sd != null ? sd.ValueClamped(m_Value.AsDouble) : m_Value.AsDouble;
            double a = Math2.Radians(range.ValueToAngle(v));
            var c = display.CenterPoint;
            float len = display.Radius;
            var tip = new PointF((float)(c.X + Math.Cos(a) * len), (float)(c.Y + Math.Sin(a) * len));
            var nx = (float)(-Math.Sin(a) * NeedleWidth / 2.0);
            var ny = (float)(Math.Cos(a) * NeedleWidth / 2.0);
            var pts = new[] { new PointF(c.X + nx, c.Y + ny), tip, new PointF(c.X - nx, c.Y - ny) };
            p.Graphics.Native.FillPolygon(p.Graphics.Brush(Color), pts);
        }
    }

    /// <summary>A pointer of a linear gauge (a triangle beside its scale).</summary>
    public class PointerGaugeLinear : SubClassBase
    {
        private const int PointerSize = 8;
        private bool m_Visible = true;

        public PointerGaugeLinear() { DoCreate(); }

        public bool Visible { get { return m_Visible; } set { m_Visible = value; DoPropertyChange(this, "Visible"); } }

        /// <summary>How far the pointer reaches over the scale's ticks.</summary>
        public int GetScaleOverlap(ScaleDisplay display) { return Math.Max(0, PointerSize - display.TickMajor.Length / 2); }
    }

    /// <summary>The value range of an angular scale and the angles it covers.</summary>
    public class ScaleRangeAngular : SubClassBase, IScaleRangeAngular
    {
        private double m_AngleMin;
        private double m_AngleSpan;
        private double m_Min;
        private double m_Span = 100;
        private bool m_Reverse;

        public double AngleMin { get { return m_AngleMin; } set { PropertyUpdateDefault("AngleMin", value); if (m_AngleMin != value) { m_AngleMin = value; DoPropertyChange(this, "AngleMin"); } } }
        public double AngleSpan { get { return m_AngleSpan; } set { PropertyUpdateDefault("AngleSpan", value); if (m_AngleSpan != value) { m_AngleSpan = value; DoPropertyChange(this, "AngleSpan"); } } }
        public double Min { get { return m_Min; } set { PropertyUpdateDefault("Min", value); if (m_Min != value) { m_Min = value; DoPropertyChange(this, "Min"); } } }
        public double Span { get { return m_Span; } set { PropertyUpdateDefault("Span", value); if (m_Span != value) { m_Span = value; DoPropertyChange(this, "Span"); } } }
        public bool Reverse { get { return m_Reverse; } set { PropertyUpdateDefault("Reverse", value); if (m_Reverse != value) { m_Reverse = value; DoPropertyChange(this, "Reverse"); } } }
        public double Max { get { return m_Min + m_Span; } }

        public void SetMinMax(double min, double max)
        {
            Min = Math.Min(min, max);
            Span = Math.Abs(max - min);
        }

        /// <summary>The angle (degrees, clockwise from 3 o'clock) of a value.</summary>
        public double ValueToAngle(double value)
        {
            double f = m_Span == 0 ? 0 : (value - m_Min) / m_Span;
            if (m_Reverse) f = 1 - f;
            return m_AngleMin + f * m_AngleSpan;
        }
    }

    /// <summary>Text formatting of scale values.</summary>
    public class TextFormatDouble : SubClassBase
    {
        private int m_Precision = 3;
        private PrecisionStyle m_PrecisionStyle;
        private TextFormatDoubleStyle m_Style;
        private string m_UnitsText = "";

        public int Precision { get { return m_Precision; } set { PropertyUpdateDefault("Precision", value); if (m_Precision != value) { m_Precision = value; DoPropertyChange(this, "Precision"); } } }
        public PrecisionStyle PrecisionStyle { get { return m_PrecisionStyle; } set { PropertyUpdateDefault("PrecisionStyle", value); if (m_PrecisionStyle != value) { m_PrecisionStyle = value; DoPropertyChange(this, "PrecisionStyle"); } } }
        public TextFormatDoubleStyle Style { get { return m_Style; } set { PropertyUpdateDefault("Style", value); if (m_Style != value) { m_Style = value; DoPropertyChange(this, "Style"); } } }
        public string UnitsText { get { return m_UnitsText; } set { m_UnitsText = value ?? ""; DoPropertyChange(this, "UnitsText"); } }
        public string DateTimeFormat { get; set; }

        /// <summary>The text of a value: significant digits or fixed decimals, per the precision style.</summary>
        public string Format(double value)
        {
            string s;
            int n = Math.Max(0, m_Precision);
            if (m_Style == TextFormatDoubleStyle.Engineering)
                s = value.ToString("0." + new string('#', Math.Max(1, n)) + "E+0", CultureInfo.CurrentCulture);
            else
            {
                switch (m_PrecisionStyle)
                {
                    case PrecisionStyle.Precision:
                    case PrecisionStyle.SigDigits:
                    case PrecisionStyle.Precise:
                    case PrecisionStyle.MinMax:
                        if (value == Math.Floor(value) && Math.Abs(value) < 1e7) s = value.ToString("0", CultureInfo.CurrentCulture);
                        else s = n == 0 ? value.ToString("G", CultureInfo.CurrentCulture) : value.ToString("G" + n, CultureInfo.CurrentCulture);
                        break;
                    default:
                        s = value.ToString("F" + n, CultureInfo.CurrentCulture);
                        break;
                }
            }
            return m_UnitsText.Length > 0 ? s + " " + m_UnitsText : s;
        }
    }

    /// <summary>Settings of the minor ticks.</summary>
    public class ScaleTickBase : SubClassBase
    {
        private int m_Length;
        private int m_Thickness = 1;
        private AlignmentStyle m_Alignment;

        public int Length { get { return m_Length; } set { PropertyUpdateDefault("Length", value); if (m_Length != value) { m_Length = value; DoPropertyChange(this, "Length"); } } }
        public int Thickness { get { return m_Thickness; } set { PropertyUpdateDefault("Thickness", value); if (m_Thickness != value) { m_Thickness = value; DoPropertyChange(this, "Thickness"); } } }
        public AlignmentStyle Alignment { get { return m_Alignment; } set { PropertyUpdateDefault("Alignment", value); if (m_Alignment != value) { m_Alignment = value; DoPropertyChange(this, "Alignment"); } } }
    }

    public class ScaleTickMinor : ScaleTickBase { }

    /// <summary>Ticks that carry text.</summary>
    public class ScaleTickLabeled : ScaleTickBase
    {
        private Font m_Font;
        private Color m_ForeColor;
        private bool m_TextVisible = true;
        private int m_TextMargin;

        public Font Font { get { return m_Font ?? (ControlBase != null ? ControlBase.Font : System.Windows.Forms.Control.DefaultFont); } set { m_Font = value; DoPropertyChange(this, "Font"); } }
        public Color ForeColor { get { return m_ForeColor.IsEmpty ? (ControlBase != null ? ControlBase.ForeColor : Color.Black) : m_ForeColor; } set { m_ForeColor = value; DoPropertyChange(this, "ForeColor"); } }
        public bool TextVisible { get { return m_TextVisible; } set { m_TextVisible = value; DoPropertyChange(this, "TextVisible"); } }
        public int TextMargin { get { return m_TextMargin; } set { m_TextMargin = value; DoPropertyChange(this, "TextMargin"); } }
    }

    public class ScaleTickMid : ScaleTickLabeled
    {
        public double Value { get; set; }
    }

    public class ScaleTickMajor : ScaleTickLabeled
    {
        /// <summary>Fixed text of a major tick placed by the caller (empty: the formatted value).</summary>
        public string Text { get; set; }
        public double Value { get; set; }
    }

    public class ScaleGeneratorAuto : SubClassBase
    {
        public double DesiredIncrement { get; set; }
        public double MinTextSpacing { get; set; } = 1.0;
        public int MinorCount { get; set; } = 4;
        public bool MidIncluded { get; set; }
        /// <summary>The scale's min and max always carry a major tick.</summary>
        public bool FixedMinMaxMajors { get; set; }
    }

    public class ScaleGeneratorFixed : SubClassBase
    {
        public int MajorCount { get; set; } = 6;
        public int MinorCount { get; set; } = 4;
        public bool MidIncluded { get; set; }
    }

    /// <summary>Major and minor tick values of a scale.</summary>
    internal sealed class ScaleTicks
    {
        public readonly List<double> Majors = new List<double>();
        public readonly List<double> Minors = new List<double>();
        public readonly List<double> Mids = new List<double>();

        /// <summary>
        /// Auto: a 1-2-5 increment giving at most maxMajors majors; Fixed: majorCount evenly spaced
        /// majors; Log: the decades of the range. Minors split each major step into minorCount+1.
        /// Auto majors are counted from the reference value.
        /// </summary>
        public static ScaleTicks Generate(double min, double max, bool log, bool auto, int maxMajors, int majorCount, int minorCount, double desiredIncrement, bool midIncluded, double reference)
        {
            var t = new ScaleTicks();
            if (double.IsNaN(min) || double.IsNaN(max) || double.IsInfinity(min) || double.IsInfinity(max) || max <= min) return t;
            if (log && min > 0)
            {
                int d0 = (int)Math.Floor(Math.Log10(min)), d1 = (int)Math.Ceiling(Math.Log10(max));
                for (int d = d0; d <= d1 && d - d0 < 400; d++)
                {
                    double v = Math.Pow(10, d);
                    if (v >= min * (1 - 1e-9) && v <= max * (1 + 1e-9)) t.Majors.Add(v);
                    for (int k = 2; k < 10; k++)
                    {
                        double m = v * k;
                        if (m >= min && m <= max) t.Minors.Add(m);
                    }
                }
                return t;
            }
            double step;
            double first;
            if (auto)
            {
                step = desiredIncrement > 0 ? desiredIncrement : NiceStep((max - min) / Math.Max(1, maxMajors));
                first = reference + Math.Ceiling((min - reference) / step - 1e-9) * step;
            }
            else
            {
                int n = Math.Max(2, majorCount);
                step = (max - min) / (n - 1);
                first = min;
            }
            if (step <= 0) return t;
            int count = 0;
            for (double v = first; v <= max + step * 1e-9 && count < 1000; v = first + (++count) * step)
            {
                t.Majors.Add(Math.Abs(v) < step * 1e-9 ? 0.0 : v);
            }
            if (minorCount > 0)
            {
                double ms = step / (minorCount + 1);
                for (double v = first - step; v <= max; v += step)
                    for (int k = 1; k <= minorCount; k++)
                    {
                        double m = v + k * ms;
                        if (m < min || m > max) continue;
                        if (midIncluded && (minorCount + 1) % 2 == 0 && k == (minorCount + 1) / 2) t.Mids.Add(m);
                        else t.Minors.Add(m);
                    }
            }
            return t;
        }

        private static double NiceStep(double raw)
        {
            if (raw <= 0) return 1;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / mag;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * mag;
        }
    }

    /// <summary>How a scale is shown: generator, ticks and text formatting.</summary>
    public class ScaleDisplay : SubClassBase
    {
        private readonly ScaleGeneratorAuto m_GeneratorAuto = new ScaleGeneratorAuto();
        private readonly ScaleGeneratorFixed m_GeneratorFixed = new ScaleGeneratorFixed();
        private readonly TextFormatDouble m_TextFormatting = new TextFormatDouble();
        private readonly ScaleTickMajor m_TickMajor = new ScaleTickMajor();
        private readonly ScaleTickMid m_TickMid = new ScaleTickMid();
        private readonly ScaleTickMinor m_TickMinor = new ScaleTickMinor();
        private ScaleGeneratorStyle m_GeneratorStyle;
        private bool m_Visible = true;

        public ScaleDisplay()
        {
            m_TickMajor.Length = 7;
            m_TickMid.Length = 5;
            m_TickMinor.Length = 3;
            foreach (var s in new SubClassBase[] { m_GeneratorAuto, m_GeneratorFixed, m_TextFormatting, m_TickMajor, m_TickMid, m_TickMinor })
                s.Changed += (o, n) => DoPropertyChange(o, n);
        }

        public ScaleGeneratorAuto GeneratorAuto { get { return m_GeneratorAuto; } }
        public ScaleGeneratorFixed GeneratorFixed { get { return m_GeneratorFixed; } }
        /// <summary>The text formatting; assigning copies the given settings into this display's.</summary>
        public TextFormatDouble TextFormatting
        {
            get { return m_TextFormatting; }
            set
            {
                if (value == null || value == m_TextFormatting) return;
                m_TextFormatting.Precision = value.Precision;
                m_TextFormatting.PrecisionStyle = value.PrecisionStyle;
                m_TextFormatting.Style = value.Style;
                m_TextFormatting.UnitsText = value.UnitsText;
                m_TextFormatting.DateTimeFormat = value.DateTimeFormat;
            }
        }
        public ScaleTickMajor TickMajor { get { return m_TickMajor; } }
        public ScaleTickMid TickMid { get { return m_TickMid; } }
        public ScaleTickMinor TickMinor { get { return m_TickMinor; } }

        public ScaleGeneratorStyle GeneratorStyle
        {
            get { return m_GeneratorStyle; }
            set { PropertyUpdateDefault("GeneratorStyle", value); if (m_GeneratorStyle != value) { m_GeneratorStyle = value; DoPropertyChange(this, "GeneratorStyle"); } }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { PropertyUpdateDefault("Visible", value); if (m_Visible != value) { m_Visible = value; DoPropertyChange(this, "Visible"); } }
        }

        /// <summary>Pixels between the scale's line and its ticks.</summary>
        public int Margin { get; set; }
        /// <summary>Ticks are counted from this value (in place of zero) when enabled.</summary>
        public bool StartRefEnabled { get; set; }
        public double StartRefValue { get; set; }
        /// <summary>Least room kept for tick texts, in characters.</summary>
        public double TextWidthMinValue { get; set; }
        public bool TextWidthMinAuto { get; set; }

        internal bool IsAuto { get { return m_GeneratorStyle == ScaleGeneratorStyle.Auto; } }

        internal ScaleTicks MakeTicks(double min, double max, bool log, int maxMajors)
        {
            bool auto = IsAuto;
            var t = ScaleTicks.Generate(min, max, log, auto, maxMajors, m_GeneratorFixed.MajorCount,
                auto ? m_GeneratorAuto.MinorCount : m_GeneratorFixed.MinorCount, m_GeneratorAuto.DesiredIncrement,
                auto ? m_GeneratorAuto.MidIncluded : m_GeneratorFixed.MidIncluded, StartRefEnabled ? StartRefValue : 0.0);
            if (auto && m_GeneratorAuto.FixedMinMaxMajors && max > min)
            {
                if (t.Majors.Count == 0 || t.Majors[0] != min) t.Majors.Insert(0, min);
                if (t.Majors[t.Majors.Count - 1] != max) t.Majors.Add(max);
            }
            return t;
        }
    }

    /// <summary>The scale of an angular gauge: ticks and labels around an arc.</summary>
    public class ScaleDisplayAngular : ScaleDisplay, IScaleDisplayAngular
    {
        private Point m_CenterPoint;
        private int m_Radius;
        private int m_HubRadius;
        private ScaleRangeAngular m_Range;
        private Size m_RequiredSize;
        private ScaleTicks m_Ticks = new ScaleTicks();
        private int m_TextSize;

        public ScaleDisplayAngular() { }

        public StringAlignmentAngular TextAlignment { get; set; }
        public bool LineInnerVisible { get; set; }
        public bool LineOuterVisible { get; set; }

        Point IScaleDisplayAngular.CenterPoint { get { return m_CenterPoint; } set { m_CenterPoint = value; } }
        int IScaleDisplayAngular.Radius { get { return m_Radius; } set { m_Radius = value; } }
        int IScaleDisplayAngular.HubRadius { get { return m_HubRadius; } set { m_HubRadius = value; } }
        ScaleRangeAngular IScaleDisplayAngular.Range { get { return m_Range; } set { m_Range = value; } }
        Size IScaleDisplayAngular.RequiredSize { get { return m_RequiredSize; } }

        /// <summary>The value limited to the scale's range.</summary>
        public double ValueClamped(double value)
        {
            if (m_Range == null) return value;
            return Math.Max(m_Range.Min, Math.Min(m_Range.Max, value));
        }

        private int TickReach { get { return Math.Max(TickMajor.Length, Math.Max(TickMid.Length, TickMinor.Length)); } }

        void IScaleDisplayAngular.Generate(PaintArgs p)
        {
            if (m_Range == null) return;
            var g = p.Graphics;
            string sMin = TextFormatting.Format(m_Range.Min), sMax = TextFormatting.Format(m_Range.Max);
            var t1 = g.MeasureString(sMin, TickMajor.Font);
            var t2 = g.MeasureString(sMax, TickMajor.Font);
            m_TextSize = Math.Max(Math.Max(t1.Width, t2.Width), Math.Max(t1.Height, t2.Height));
            double arc = Math2.Radians(Math.Abs(m_Range.AngleSpan)) * (m_Radius + Margin);
            double per = Math.Max(1, m_TextSize * (1 + GeneratorAuto.MinTextSpacing));
            m_Ticks = MakeTicks(m_Range.Min, m_Range.Max, false, Math.Max(1, (int)(arc / per)));
            int reach = m_Radius + Margin + TickReach + (TickMajor.TextVisible ? TickMajor.TextMargin + m_TextSize : 0);
            m_RequiredSize = new Size(2 * reach + 2, 2 * reach + 2);
        }

        void IScaleDisplayAngular.Draw(PaintArgs p)
        {
            if (!Visible || m_Range == null) return;
            var g = p.Graphics.Native;
            int r0 = m_Radius + Margin;
            DrawTicks(p, m_Ticks.Minors, TickMinor, r0);
            DrawTicks(p, m_Ticks.Mids, TickMid, r0);
            DrawTicks(p, m_Ticks.Majors, TickMajor, r0);
            if (LineInnerVisible || LineOuterVisible)
            {
                float a0 = (float)m_Range.ValueToAngle(m_Range.Min), a1 = (float)m_Range.ValueToAngle(m_Range.Max);
                int rr = LineOuterVisible ? r0 + TickMajor.Length : r0;
                if (rr > 0) g.DrawArc(p.Graphics.Pen(TickMajor.Color), m_CenterPoint.X - rr, m_CenterPoint.Y - rr, 2 * rr, 2 * rr, Math.Min(a0, a1), Math.Abs(a1 - a0));
            }
            if (!TickMajor.TextVisible) return;
            foreach (var v in m_Ticks.Majors)
            {
                string s = TextFormatting.Format(v);
                var sz = p.Graphics.MeasureString(s, TickMajor.Font);
                double a = Math2.Radians(m_Range.ValueToAngle(v));
                double rt = r0 + TickMajor.Length + TickMajor.TextMargin + Math.Max(sz.Width, sz.Height) / 2.0;
                float x = (float)(m_CenterPoint.X + Math.Cos(a) * rt - sz.Width / 2.0);
                float y = (float)(m_CenterPoint.Y + Math.Sin(a) * rt - sz.Height / 2.0);
                g.DrawString(s, TickMajor.Font, p.Graphics.Brush(TickMajor.ForeColor), x, y, StringFormat.GenericTypographic);
            }
        }

        private void DrawTicks(PaintArgs p, List<double> values, ScaleTickBase tick, int r0)
        {
            if (tick.Length <= 0 || tick.Thickness <= 0) return;
            using (var pen = new Pen(tick.Color.IsEmpty ? Color.Black : tick.Color, tick.Thickness))
                foreach (var v in values)
                {
                    double a = Math2.Radians(m_Range.ValueToAngle(v));
                    int ri = tick.Alignment == AlignmentStyle.Inside ? r0 : r0 + TickMajor.Length - tick.Length;
                    if (tick is ScaleTickMajor) ri = r0;
                    int ro = ri + tick.Length;
                    p.Graphics.Native.DrawLine(pen, (float)(m_CenterPoint.X + Math.Cos(a) * ri), (float)(m_CenterPoint.Y + Math.Sin(a) * ri),
                        (float)(m_CenterPoint.X + Math.Cos(a) * ro), (float)(m_CenterPoint.Y + Math.Sin(a) * ro));
                }
        }
    }
}
