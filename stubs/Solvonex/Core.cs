// Stand-in for the Solvonex instrumentation/plot library (outside code, not served by any
// registry): the component bases (ControlBase, SubClassBase, UIControl, CollectionBase), paint
// arguments and the small helpers that the project's Solvonex files and callers use. Written
// from those callers; drawing hands on to GDI+.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Solvonex.Interfaces;
using Solvonex.Types;

namespace Solvonex.Classes
{
    /// <summary>Records defaults of named properties, so they can be reset and left out of serialization.</summary>
    internal sealed class PropertyDefaults
    {
        private readonly Dictionary<string, object> m_Defaults = new Dictionary<string, object>();
        public bool Recording;

        public void Update(string name, object value)
        {
            if (Recording) m_Defaults[name] = value;
        }

        public bool ShouldSerialize(object owner, string name)
        {
            object d;
            if (!m_Defaults.TryGetValue(name, out d)) return true;
            return !Equals(Property(owner, name).GetValue(owner, null), d);
        }

        public void Reset(object owner, string name)
        {
            object d;
            if (m_Defaults.TryGetValue(name, out d)) Property(owner, name).SetValue(owner, d, null);
        }

        public bool AnyChanged(object owner)
        {
            foreach (var name in m_Defaults.Keys) if (ShouldSerialize(owner, name)) return true;
            return false;
        }

        public void ResetAll(object owner)
        {
            foreach (var name in new List<string>(m_Defaults.Keys)) Reset(owner, name);
        }

        private static PropertyInfo Property(object owner, string name)
        {
            return owner.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }
    }

    /// <summary>A sub-object of a control (hub, outline, scale...): keeps its properties and reports changes to its owner.</summary>
    public abstract class SubClassBase
    {
        private readonly PropertyDefaults m_Defaults = new PropertyDefaults();
        private ControlBase m_ControlBase;
        private Color m_Color;
        private Color m_BackColor;
        internal event Action<object, string> Changed;

        protected virtual string GetPlugInTitle() { return GetType().Name; }
        protected virtual string GetPlugInClassName() { return ""; }

        /// <summary>The control that owns this object, once added to it.</summary>
        [Browsable(false)]
        public ControlBase ControlBase
        {
            get { return m_ControlBase; }
            internal set { m_ControlBase = value; }
        }

        protected bool GettingDefault { get { return m_Defaults.Recording; } }

        internal void SetRecordingDefaults(bool recording) { m_Defaults.Recording = recording; }

        protected void DoCreate()
        {
            CreateObjects();
            m_Defaults.Recording = true;
            SetDefaults();
            m_Defaults.Recording = false;
        }

        protected virtual void CreateObjects() { }
        protected virtual void SetDefaults() { }

        public Color Color
        {
            get { return m_Color; }
            set { PropertyUpdateDefault("Color", value); if (m_Color != value) { m_Color = value; DoPropertyChange(this, "Color"); } }
        }

        public Color BackColor
        {
            get { return m_BackColor.IsEmpty && m_ControlBase != null ? m_ControlBase.BackColor : m_BackColor; }
            set { PropertyUpdateDefault("BackColor", value); if (m_BackColor != value) { m_BackColor = value; DoPropertyChange(this, "BackColor"); } }
        }

        protected void PropertyUpdateDefault(string name, object value) { m_Defaults.Update(name, value); }
        protected bool PropertyShouldSerialize(string name) { return m_Defaults.ShouldSerialize(this, name); }
        protected void PropertyReset(string name) { m_Defaults.Reset(this, name); }

        public bool ShouldSerialize() { return m_Defaults.AnyChanged(this); }
        public void ResetToDefault() { m_Defaults.ResetAll(this); }

        protected void DoPropertyChange(object sender, string propertyName)
        {
            if (Changed != null) Changed(sender, propertyName);
            if (m_ControlBase != null) m_ControlBase.DoPropertyChange(sender, propertyName);
        }
    }

    /// <summary>The user-interface settings object of knobs, sliders and switches.</summary>
    public abstract class UIControl : SubClassBase
    {
        private bool m_KeyboardEnabled;
        private bool m_MouseWheelEnabled;
        private bool m_FocusRectangleShow;

        protected override void SetDefaults()
        {
            KeyboardEnabled = true;
            MouseWheelEnabled = true;
            FocusRectangleShow = true;
        }

        public bool KeyboardEnabled
        {
            get { return m_KeyboardEnabled; }
            set { PropertyUpdateDefault("KeyboardEnabled", value); if (m_KeyboardEnabled != value) { m_KeyboardEnabled = value; DoPropertyChange(this, "KeyboardEnabled"); } }
        }

        public bool MouseWheelEnabled
        {
            get { return m_MouseWheelEnabled; }
            set { PropertyUpdateDefault("MouseWheelEnabled", value); if (m_MouseWheelEnabled != value) { m_MouseWheelEnabled = value; DoPropertyChange(this, "MouseWheelEnabled"); } }
        }

        public bool FocusRectangleShow
        {
            get { return m_FocusRectangleShow; }
            set { PropertyUpdateDefault("FocusRectangleShow", value); if (m_FocusRectangleShow != value) { m_FocusRectangleShow = value; DoPropertyChange(this, "FocusRectangleShow"); } }
        }
    }

    /// <summary>A list of a control's objects that tells its owner when objects come and go.</summary>
    public abstract class CollectionBase : System.Collections.CollectionBase
    {
        private readonly IComponentBase m_ComponentBase;

        public event Delegates.AddRemoveObjectEventHandler ObjectAdded;
        public event Delegates.AddRemoveObjectEventHandler ObjectRemoved;

        protected CollectionBase(IComponentBase componentBase)
        {
            m_ComponentBase = componentBase;
        }

        protected virtual string GetPlugInTitle() { return "Collection"; }
        protected virtual string GetPlugInClassName() { return ""; }

        public virtual void Reset() { Clear(); }

        protected override void OnInsertComplete(int index, object value)
        {
            if (value is SubClassBase && m_ComponentBase is ControlBase) ((SubClassBase)value).ControlBase = (ControlBase)m_ComponentBase;
            if (ObjectAdded != null) ObjectAdded(this, new ObjectEventArgs(value));
            Changed();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            if (ObjectRemoved != null) ObjectRemoved(this, new ObjectEventArgs(value));
            Changed();
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            OnRemoveComplete(index, oldValue);
            OnInsertComplete(index, newValue);
        }

        protected override void OnClear()
        {
            foreach (object o in InnerList)
                if (ObjectRemoved != null) ObjectRemoved(this, new ObjectEventArgs(o));
        }

        protected override void OnClearComplete() { Changed(); }

        private void Changed()
        {
            if (m_ComponentBase != null) m_ComponentBase.DoPropertyChange(this, "Items");
        }
    }

    /// <summary>The base of the instrument controls: sub-objects, defaults, auto-size, border and painting.</summary>
    public abstract class ControlBase : Control, IComponentBase
    {
        protected License m_License;
        private readonly PropertyDefaults m_Defaults = new PropertyDefaults();
        private readonly List<SubClassBase> m_SubClasses = new List<SubClassBase>();
        private Border m_Border;
        private int m_LoadingCount;
        private bool m_Created;
        private bool m_InAutoSize;

        protected ControlBase()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        protected virtual string GetPlugInTitle() { return GetType().Name; }
        protected virtual string GetPlugInClassName() { return ""; }

        [Browsable(false)]
        public bool Loading { get { return m_LoadingCount > 0 || !m_Created; } }

        public void LoadingBegin() { m_LoadingCount++; }

        public void LoadingEnd()
        {
            if (m_LoadingCount > 0) m_LoadingCount--;
            if (m_LoadingCount == 0) { DoAutoSize(); Invalidate(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Border Border { get { return m_Border; } }

        /// <summary>Extra pixels kept free inside the border (e.g. an outline).</summary>
        protected virtual int SpecialOffset { get { return 0; } }

        /// <summary>The client area less border and special offset.</summary>
        protected Rectangle InnerRectangle
        {
            get
            {
                int d = (m_Border == null ? 0 : m_Border.Thickness) + SpecialOffset;
                var r = ClientRectangle;
                r.Inflate(-d, -d);
                if (m_Border != null) r = Rectangle.FromLTRB(r.Left, r.Top + m_Border.MarginTop, r.Right - m_Border.MarginRight, r.Bottom);
                if (r.Width < 0) r.Width = 0;
                if (r.Height < 0) r.Height = 0;
                return r;
            }
        }

        protected void DoCreate()
        {
            m_Border = new Border();
            AddSubClass(m_Border);
            CreateObjects();
            m_Defaults.Recording = true;
            foreach (var s in m_SubClasses) s.SetRecordingDefaults(true);
            SetDefaults();
            SetComponentDefaults();
            foreach (var s in m_SubClasses) s.SetRecordingDefaults(false);
            m_Defaults.Recording = false;
            Size = GetDefaultSize();
            m_Created = true;
        }

        protected virtual void CreateObjects() { }
        protected virtual void SetComponentDefaults() { }

        protected virtual void SetDefaults()
        {
            Border.Style = BorderStyleControl.None;
            Border.ThicknessDesired = 0;
            Border.Color = SystemColors.ControlDark;
        }

        protected virtual Size GetDefaultSize() { return new Size(100, 100); }
        protected virtual Size CalculateAutoSize(int innerWidth, int innerHeight) { return Size.Empty; }
        protected virtual void ManualSizeFixup(int innerWidth, int innerHeight) { }
        protected virtual void DoPaint(PaintArgs p) { }

        protected void AddSubClass(SubClassBase subClass)
        {
            subClass.ControlBase = this;
            m_SubClasses.Add(subClass);
        }

        protected void PropertyUpdateDefault(string name, object value) { m_Defaults.Update(name, value); }
        protected bool PropertyShouldSerialize(string name) { return m_Defaults.ShouldSerialize(this, name); }
        protected void PropertyReset(string name) { m_Defaults.Reset(this, name); }

        /// <summary>A property of the control or of one of its sub-objects changed.</summary>
        public void DoPropertyChange(object sender, string propertyName)
        {
            if (!m_Created) return;
            PropertyChangedHook(sender, propertyName);
            Invalidate();
        }

        protected virtual void PropertyChangedHook(object sender, string propertyName) { }

        /// <summary>Fits the control to its content (AutoSize) or its content to the control.</summary>
        protected void DoAutoSize()
        {
            if (Loading || m_InAutoSize) return;
            m_InAutoSize = true;
            try
            {
                var inner = InnerRectangle;
                if (AutoSize)
                {
                    var s = CalculateAutoSize(inner.Width, inner.Height);
                    if (!s.IsEmpty) Size = new Size(s.Width + Width - inner.Width, s.Height + Height - inner.Height);
                }
                else
                {
                    ManualSizeFixup(inner.Width, inner.Height);
                }
            }
            finally { m_InAutoSize = false; }
            Invalidate();
        }

        protected void ThrowStreamingSafeException(string message)
        {
            if (!Loading) throw new ArgumentException(message);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (m_Created && !AutoSize) DoAutoSize();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            DoPropertyChange(this, "Font");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_Created) return;
            using (var p = new PaintArgs(e.Graphics, InnerRectangle, BackColor))
            {
                DoPaint(p);
                if (m_Border != null) m_Border.Draw(p.Graphics, ClientRectangle);
            }
        }
    }

    /// <summary>The control's border: style, color and thickness.</summary>
    public class Border : SubClassBase
    {
        private BorderStyleControl m_Style;
        private int m_ThicknessDesired;
        private int m_Margin;

        public BorderStyleControl Style
        {
            get { return m_Style; }
            set { PropertyUpdateDefault("Style", value); if (m_Style != value) { m_Style = value; DoPropertyChange(this, "Style"); } }
        }

        public int ThicknessDesired
        {
            get { return m_ThicknessDesired; }
            set { PropertyUpdateDefault("ThicknessDesired", value); if (m_ThicknessDesired != value) { m_ThicknessDesired = value; DoPropertyChange(this, "ThicknessDesired"); } }
        }

        /// <summary>Extra space on the top and right sides (negative: the content reaches over the border).</summary>
        public int MarginTop { get; set; }
        public int MarginRight { get; set; }

        /// <summary>Space kept inside the border line.</summary>
        public int Margin
        {
            get { return m_Margin; }
            set { PropertyUpdateDefault("Margin", value); if (m_Margin != value) { m_Margin = value; DoPropertyChange(this, "Margin"); } }
        }

        /// <summary>The pixels the border takes on each side.</summary>
        public int Thickness
        {
            get
            {
                switch (m_Style)
                {
                    case BorderStyleControl.None: return m_Margin;
                    case BorderStyleControl.Block3D: return Math.Max(2, m_ThicknessDesired) + m_Margin;
                    default: return Math.Max(1, m_ThicknessDesired) + m_Margin;
                }
            }
        }

        internal void Draw(PaintGraphics g, Rectangle r)
        {
            if (m_Style == BorderStyleControl.None) return;
            int t = Thickness - m_Margin;
            var c = Color.IsEmpty ? SystemColors.ControlDark : Color;
            for (int i = 0; i < t; i++)
            {
                var rr = new Rectangle(r.Left + i, r.Top + i, r.Width - 1 - 2 * i, r.Height - 1 - 2 * i);
                if (rr.Width <= 0 || rr.Height <= 0) break;
                if (m_Style == BorderStyleControl.Block3D)
                {
                    g.Native.DrawLine(g.Pen(ControlPaint.Dark(c)), rr.Left, rr.Top, rr.Right, rr.Top);
                    g.Native.DrawLine(g.Pen(ControlPaint.Dark(c)), rr.Left, rr.Top, rr.Left, rr.Bottom);
                    g.Native.DrawLine(g.Pen(ControlPaint.Light(c)), rr.Right, rr.Top, rr.Right, rr.Bottom);
                    g.Native.DrawLine(g.Pen(ControlPaint.Light(c)), rr.Left, rr.Bottom, rr.Right, rr.Bottom);
                }
                else g.Native.DrawRectangle(g.Pen(c), rr);
            }
        }
    }

    /// <summary>What a paint routine gets: the graphics to draw on and the rectangle to draw in.</summary>
    public class PaintArgs : IDisposable
    {
        private readonly PaintGraphics m_Graphics;
        private readonly Rectangle m_DrawRectangle;
        private readonly Color m_BackColor;

        public PaintArgs(Graphics graphics, Rectangle drawRectangle, Color backColor)
        {
            m_Graphics = new PaintGraphics(graphics);
            m_DrawRectangle = drawRectangle;
            m_BackColor = backColor;
        }

        public PaintGraphics Graphics { get { return m_Graphics; } }
        public Rectangle DrawRectangle { get { return m_DrawRectangle; } }
        public Rectangle PenRectangle { get { return new Rectangle(Left, Top, Width - 1, Height - 1); } }
        public Color BackColor { get { return m_BackColor; } }
        public int Left { get { return m_DrawRectangle.Left; } }
        public int Top { get { return m_DrawRectangle.Top; } }
        public int Right { get { return m_DrawRectangle.Right; } }
        public int Bottom { get { return m_DrawRectangle.Bottom; } }
        public int Width { get { return m_DrawRectangle.Width; } }
        public int Height { get { return m_DrawRectangle.Height; } }
        public int CenterX { get { return Left + Width / 2; } }
        public int CenterY { get { return Top + Height / 2; } }
        public Point CenterPoint { get { return new Point(CenterX, CenterY); } }

        public void Dispose() { m_Graphics.ReleaseTools(); }
    }

    /// <summary>GDI+ graphics with cached pens and brushes and the drawing helpers of the instruments.</summary>
    public class PaintGraphics
    {
        private readonly Graphics m_Graphics;
        private readonly Dictionary<Color, SolidBrush> m_Brushes = new Dictionary<Color, SolidBrush>();
        private readonly Dictionary<Color, Pen> m_Pens = new Dictionary<Color, Pen>();

        public PaintGraphics(Graphics graphics) { m_Graphics = graphics; }

        /// <summary>The GDI+ graphics drawn on.</summary>
        public Graphics Native { get { return m_Graphics; } }

        public SmoothingMode SmoothingMode { get { return m_Graphics.SmoothingMode; } set { m_Graphics.SmoothingMode = value; } }
        public TextRenderingHint TextRenderingHint { get { return m_Graphics.TextRenderingHint; } set { m_Graphics.TextRenderingHint = value; } }

        public Brush Brush(Color color)
        {
            SolidBrush b;
            if (!m_Brushes.TryGetValue(color, out b)) m_Brushes[color] = b = new SolidBrush(color);
            return b;
        }

        public Pen Pen(Color color)
        {
            Pen p;
            if (!m_Pens.TryGetValue(color, out p)) m_Pens[color] = p = new Pen(color);
            return p;
        }

        internal void ReleaseTools()
        {
            foreach (var b in m_Brushes.Values) b.Dispose();
            foreach (var p in m_Pens.Values) p.Dispose();
            m_Brushes.Clear();
            m_Pens.Clear();
        }

        public void FillRectangle(Brush brush, int x, int y, int width, int height) { m_Graphics.FillRectangle(brush, x, y, width, height); }
        public void FillRectangle(Brush brush, Rectangle r) { m_Graphics.FillRectangle(brush, r); }
        public void DrawRectangle(Pen pen, Rectangle r) { m_Graphics.DrawRectangle(pen, r); }
        public void FillPolygon(Brush brush, Point[] points) { m_Graphics.FillPolygon(brush, points); }

        public void FillCircle(Point center, float radius, Color color)
        {
            m_Graphics.FillEllipse(Brush(color), center.X - radius, center.Y - radius, 2 * radius, 2 * radius);
        }

        /// <summary>Size of one "0" in the font: the unit of margins.</summary>
        public Size MeasureString(Font font)
        {
            return MeasureString("0", font);
        }

        public Size MeasureString(string text, Font font)
        {
            if (string.IsNullOrEmpty(text) || font == null) return Size.Empty;
            var s = m_Graphics.MeasureString(text, font, PointF.Empty, StringFormat.GenericTypographic);
            return new Size((int)Math.Ceiling(s.Width), (int)Math.Ceiling(s.Height));
        }

        public void DrawString(string text, Font font, Brush brush, Rectangle r, DrawStringFormat format)
        {
            if (string.IsNullOrEmpty(text) || font == null) return;
            m_Graphics.DrawString(text, font, brush, r, format.Format);
        }

        /// <summary>
        /// Fills the ring sector from angle1 to angle2 (degrees, clockwise from 3 o'clock) between
        /// radius and radius + width. Distance shades the sector from light (inside) to the color.
        /// </summary>
        public void DrawGradientArc(Color color, float angle1, float angle2, Point center, int radius, int width, AngularColorSectionDrawStyle style)
        {
            if (width <= 0) return;
            float start = Math.Min(angle1, angle2), sweep = Math.Abs(angle2 - angle1);
            if (sweep <= 0) return;
            int outer = radius + width;
            using (var path = new GraphicsPath())
            {
                path.AddArc(center.X - outer, center.Y - outer, 2 * outer, 2 * outer, start, sweep);
                if (radius > 0) path.AddArc(center.X - radius, center.Y - radius, 2 * radius, 2 * radius, start + sweep, -sweep);
                else path.AddLine(center, center);
                path.CloseFigure();
                if (style == AngularColorSectionDrawStyle.Distance)
                {
                    using (var b = new PathGradientBrush(path))
                    {
                        b.CenterPoint = center;
                        b.CenterColor = ControlPaint.LightLight(color);
                        b.SurroundColors = new[] { color };
                        m_Graphics.FillPath(b, path);
                    }
                }
                else m_Graphics.FillPath(Brush(color), path);
            }
        }
    }

    /// <summary>A string format the instruments draw text with.</summary>
    public class DrawStringFormat
    {
        private readonly StringFormat m_Format;

        private DrawStringFormat(StringFormat format) { m_Format = format; }

        public static DrawStringFormat GenericTypographic
        {
            get { return new DrawStringFormat((StringFormat)StringFormat.GenericTypographic.Clone()); }
        }

        public StringFormatFlags FormatFlags { get { return m_Format.FormatFlags; } set { m_Format.FormatFlags = value; } }

        internal StringFormat Format { get { return m_Format; } }
    }

    /// <summary>A rectangle that can be moved and resized in place.</summary>
    public class iRectangle
    {
        public iRectangle(Rectangle r) { Left = r.Left; Top = r.Top; Width = r.Width; Height = r.Height; }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int Right { get { return Left + Width; } }
        public int Bottom { get { return Top + Height; } }

        public void OffsetX(int dx) { Left += dx; }

        public Rectangle Rectangle { get { return new Rectangle(Left, Top, Width, Height); } }
    }

    public static class iColors
    {
        /// <summary>The dim color of an unlit segment: the color at a quarter of its brightness.</summary>
        public static Color ToOffColor(Color color)
        {
            return Color.FromArgb(color.A, color.R / 4, color.G / 4, color.B / 4);
        }
    }

    public static class Math2
    {
        public static double Radians(double degrees) { return degrees * Math.PI / 180.0; }
    }

    public static class Convert2
    {
        public static string ToString(double value) { return value.ToString(CultureInfo.InvariantCulture); }
        public static string ToString(int value) { return value.ToString(CultureInfo.InvariantCulture); }
        public static string ToString(long value, int toBase) { return Convert.ToString(value, toBase); }
    }

    public class ObjectEventArgs : EventArgs
    {
        public ObjectEventArgs(object o) { Object = o; }
        public object Object { get; private set; }
    }

    public class PropertyChangedEventArgs : EventArgs
    {
        public PropertyChangedEventArgs(string name) { Name = name; }
        public string Name { get; private set; }
    }
}

namespace Solvonex.ImageBox
{
    public static class GPFunctions
    {
        /// <summary>Two fonts are equal when both are null or they have the same family, size and style.</summary>
        public static bool Equals(Font a, Font b)
        {
            if (a == null || b == null) return a == b;
            return a.Equals(b);
        }
    }
}

namespace Solvonex.ToolboxBitmaps
{
    /// <summary>Anchor type of the toolbox bitmaps (design time only).</summary>
    public class Access { }
}

namespace Solvonex
{
    /// <summary>
    /// The library's licence check. Without a licence key (none is made) it refuses, as the
    /// vendor's would: LicenseManager.Validate throws LicenseException for the licensed controls.
    /// </summary>
    public class SolvonexLicenseProviderStd : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return null;
        }
    }
}
