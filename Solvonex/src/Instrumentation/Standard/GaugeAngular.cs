using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Design;
using Solvonex.Interfaces;
using Solvonex.Types;

namespace Solvonex.Instrumentation.Standard
{
    /// <summary>
    /// A GDI+ gauge for visualizing a value on an angular scale.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The GaugeAngular control lets you display a value on a circular gauge with an angular scale. Color sections
    /// can be used to visualize value ranges like low,normal,high.
    /// </para>
    /// <para>
    /// The scale of the control can be generated in two different styles, auto and fixed. With the auto style the
    /// scale generation algorithm will automatically generate a suitable scale depending on the size and the scale
    /// range interval of the gauge.
    /// </para>
    /// <para>
    /// The appearance of the control can alternately be defined manually with the fixed style. Using this style allows
    /// you to customize all major and minor ticks on the scale as well as the text label values displayed at major ticks.
    /// This includes text formatting parameters.
    /// </para>
    /// </remarks>

    [Designer(typeof(GaugeAngularDesigner))]
#if !COMPACT_FRAMEWORK
    [DesignerCategory("code")]
#endif
    [DefaultEvent("ValueChanged")]
    [LicenseProvider(typeof(SolvonexLicenseProviderStd))]
    [Description("GaugeAngular"), ToolboxBitmap(typeof(ToolboxBitmaps.Access), "GaugeAngular.bmp")]
    public class GaugeAngular : ControlBase
    {
        private ColorSectionCollection m_ColorSections;

        /// <summary>
        /// Pointer collection.
        /// </summary>
        private PointerGaugeAngularCollection m_Pointers;

        /// <summary>
        /// Hub style.
        /// </summary>
        private Hub m_Hub;

        private int m_OffsetX;
        private int m_OffsetY;

        private ScaleRangeAngular m_ScaleRange;
        private IScaleRangeAngular I_Range;

        private ScaleDisplayAngular m_ScaleDisplay;
        private IScaleDisplayAngular I_Display;

        private AngularColorSectionDrawStyle m_ColorSectionDrawStyle;

        protected override string GetPlugInTitle()
        {
            return "Gauge Angular";
        }

        protected override string GetPlugInClassName()
        {
            return "Solvonex.Design.GaugeAngularEditorPlugIn";
        }

        [Category("Solvonex")]
        public event ValueDoubleEventHandler ValueChanged;

        [Category("Solvonex")]
        public event ValueDoubleEventHandler ValueBeforeChange;



        public GaugeAngular()
            : base()
        {
            m_License = LicenseManager.Validate(typeof(GaugeAngular), this);

            DoCreate();
        }

        ~GaugeAngular()
        {
            Dispose();
        }

		protected override void CreateObjects()
		{
            m_ColorSections = new ColorSectionCollection(this);
            m_Pointers = new PointerGaugeAngularCollection(this);
            m_Hub = new Hub();

            AddSubClass(Hub);

            m_ScaleRange = new ScaleRangeAngular();

            AddSubClass(ScaleRange);

            I_Range = ScaleRange;

            m_ScaleDisplay = new ScaleDisplayAngular();

            AddSubClass(ScaleDisplay);

            I_Display = ScaleDisplay;

            I_Display.Range = m_ScaleRange;

            m_Pointers.ObjectAdded   += new AddRemoveObjectEventHandler(m_Pointers_ObjectAdded);
            m_Pointers.ObjectRemoved += new AddRemoveObjectEventHandler(m_Pointers_ObjectRemoved);
        }

        protected override void SetComponentDefaults()
        {
            ColorSections.Reset();

            Pointers.Reset();
        }

        protected override void SetDefaults()
        {
            base.SetDefaults();

            InnerRadius = 74;
            ColorSectionDrawStyle = AngularColorSectionDrawStyle.Distance;
            OffsetX = 0;
            OffsetY = 0;

            Hub.Color   = Color.Black;
            Hub.Size    = 7;
            Hub.Visible = true;

            // Range.
            ScaleRange.AngleMin  = 180.0;
            ScaleRange.AngleSpan = 90.0;

            ScaleRange.Span    =  100.0;
            ScaleRange.Min     =  0.0;
            ScaleRange.Reverse = false;

            ScaleDisplay.GeneratorAuto.DesiredIncrement     = 0.0;
            ScaleDisplay.GeneratorAuto.MinTextSpacing       = 1.0;
            ScaleDisplay.GeneratorAuto.MinorCount           = 4;
            ScaleDisplay.GeneratorAuto.MidIncluded          = false;

            ScaleDisplay.GeneratorFixed.MinorCount          = 4;
            ScaleDisplay.GeneratorFixed.MidIncluded         = false;
            ScaleDisplay.GeneratorFixed.MajorCount          = 6;

            ScaleDisplay.GeneratorStyle                     = ScaleGeneratorStyle.Auto;
            ScaleDisplay.StartRefValue                      = 0.0;
            ScaleDisplay.StartRefEnabled                    = false;
            ScaleDisplay.TextAlignment                      = StringAlignmentAngular.Outside;
            ScaleDisplay.Margin                             = 0;

            ScaleDisplay.TextWidthMinValue                  = 0.0;
            ScaleDisplay.TextWidthMinAuto                   = false;
            ScaleDisplay.LineInnerVisible                   = false;
            ScaleDisplay.LineOuterVisible                   = false;
            ScaleDisplay.Visible                            = true;

            ScaleDisplay.TextFormatting.Precision           = 1;
            ScaleDisplay.TextFormatting.PrecisionStyle      = PrecisionStyle.Precision;
            ScaleDisplay.TextFormatting.UnitsText           = "";
            ScaleDisplay.TextFormatting.Style               = TextFormatDoubleStyle.Double;
            ScaleDisplay.TextFormatting.DateTimeFormat      = "hh:mm:ss";

            // Tick.
            ScaleDisplay.TickMinor.Alignment                = AlignmentStyle.Inside;
            ScaleDisplay.TickMinor.Length                   = 3;
            ScaleDisplay.TickMinor.Color                    = Color.Black;
            ScaleDisplay.TickMinor.Thickness                = 1;
            ScaleDisplay.TickMid.Length                     = 5;
            ScaleDisplay.TickMid.Font                       = null;
            ScaleDisplay.TickMid.ForeColor                  = Color.Empty;
            ScaleDisplay.TickMid.TextVisible                = true;
            ScaleDisplay.TickMid.TextMargin                 = 2;
            ScaleDisplay.TickMid.Alignment                  = AlignmentStyle.Outside;
            ScaleDisplay.TickMid.Color                      = Color.Black;
            ScaleDisplay.TickMid.Thickness                  = 1;
            ScaleDisplay.TickMajor.Length                   = 12;
            ScaleDisplay.TickMajor.Font                     = null;
            ScaleDisplay.TickMajor.ForeColor                = Color.Empty;
            ScaleDisplay.TickMajor.TextVisible              = true;
            ScaleDisplay.TickMajor.TextMargin               = 0;
            ScaleDisplay.TickMajor.Color                    = Color.Black;
            ScaleDisplay.TickMajor.Thickness                = 1;
        }

        protected override System.Drawing.Size GetDefaultSize()
        {
            return new System.Drawing.Size(128, 128);
        }

        [Description("")]
        [Category("Solvonex")]
        [RefreshProperties(RefreshProperties.All)]
        public int OffsetX
        {
            get
            {
                return m_OffsetX;
            }
            set
            {
                PropertyUpdateDefault("OffsetX", value);

                if (OffsetX != value)
                {
                    m_OffsetX = value;

                    DoPropertyChange(this, "OffsetX");
                }
            }
        }

        private bool ShouldSerializeOffsetX()
        {
            return PropertyShouldSerialize("OffsetX");
        }

        private void ResetOffsetX()
        {
            PropertyReset("OffsetX");
        }

        [Description("")]
        [Category("Solvonex")]
        [RefreshProperties(RefreshProperties.All)]
        public int OffsetY
        {
            get
            {
                return m_OffsetY;
            }
            set
            {
                PropertyUpdateDefault("OffsetY", value);

                if (OffsetY != value)
                {
                    m_OffsetY = value;

                    DoPropertyChange(this, "OffsetY");
                }
            }
        }

        private bool ShouldSerializeOffsetY()
        {
            return PropertyShouldSerialize("OffsetY");
        }

        private void ResetOffsetY()
        {
            PropertyReset("OffsetY");
        }

        protected override Size CalculateAutoSize(int innerWidth, int innerHeight)
        {
            if (Loading)
            {
                return Size.Empty;
            }

            var g  = this.CreateGraphics();
            var pa = new PaintArgs(g, InnerRectangle, Color.Empty); 

            I_Display.CenterPoint = new Point(innerWidth / 2, innerHeight / 2);
            I_Display.Radius      = InnerRadius;
            I_Display.HubRadius   = Hub.Size;

            I_Display.Generate(pa);

            g.Dispose();

            // Get what we need.
            var rt = I_Display.RequiredSize;

            // Always circular.
            if (rt.Width > rt.Height)
            {
                return new Size(rt.Width, rt.Width);
            }

            return new Size(rt.Height,rt.Height);
        }

        protected override void ManualSizeFixup(int innerWidth, int innerHeight)
        {
            if (!IsHandleCreated)
            {
                return;
            }

            var g  = this.CreateGraphics();
            var pa = new PaintArgs(g, InnerRectangle, Color.Empty);

            I_Display.CenterPoint = new Point(innerWidth / 2, innerHeight / 2);
            I_Display.Radius      = InnerRadius;

            I_Display.Generate(pa);

            // Get what we need.
            var rt = I_Display.RequiredSize;

            int fittingRadius = 0;

            for (int i = 0; i < innerWidth; i++)
            {
                I_Display.CenterPoint = new Point(innerWidth / 2, innerHeight / 2);
                I_Display.Radius      = fittingRadius;

                I_Display.Generate(pa);

                rt = I_Display.RequiredSize;

                if (rt.Width >= innerWidth || rt.Height >= innerHeight)
                {
                    break;
                }
                fittingRadius = i;
            }

            InnerRadius = fittingRadius;

            g.Dispose();

            base.ManualSizeFixup(innerWidth, innerHeight);
        }

        protected override void PropertyChangedHook(object sender, string propertyName)
        {
            // If we must autosize, call DoAutoSize().
            if (sender == ScaleDisplay)
            {
                DoAutoSize();
            }
            if (sender == ScaleDisplay.GeneratorAuto)
            {
                DoAutoSize();
            }
            if (sender == ScaleDisplay.GeneratorFixed)
            {
                DoAutoSize();
            }
            if (sender == ScaleDisplay.TickMid)
            {
                DoAutoSize();
            }
            if (sender == ScaleDisplay.TickMajor)
            {
                DoAutoSize();
            }
            if (sender == ScaleDisplay.TickMinor)
            {
                DoAutoSize();
            }
            if (sender == ScaleDisplay.TextFormatting)
            {
                DoAutoSize();
            }
            if (sender == ScaleRange)
            {
                DoAutoSize();
            }
            if (sender == Hub)
            {
                DoAutoSize();
            }
            if (sender == this && propertyName == "InnerRadius")
            {
                DoAutoSize();
            }
            if (sender == this && propertyName == "Font")
            {
                DoAutoSize();
            }

            base.PropertyChangedHook(sender, propertyName);
        }

        private bool ShouldSerializePointers()
        {
            return !(Pointers.Count == 0);
        }

        private void ResetPointers()
        {
            Pointers.Reset();
        }

        [Description("")]
        [Category("Solvonex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PointerGaugeAngularCollection Pointers
        {
            get
            {
                return m_Pointers;
            }
        }

        private bool ShouldSerializeColorSections()
        {
            return true;
        }

        private void ResetColorSections()
        {
            ColorSections.Reset();
        }

        [Description("")]
        [Category("Solvonex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ColorSectionCollection ColorSections
        {
            get
            {
                return m_ColorSections;
            }
        }

        private bool ShouldSerializeValue()
        {
            return Value != null && Value.ShouldSerialize();
        }

        private void ResetValue()
        {
            if (Value != null)
            {
                Value.ResetToDefault();
            }
        }

        [Description("")]
        [Category("Solvonex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [RefreshProperties(RefreshProperties.All)]
        public ValueDouble Value
        {
            get
            {
                if (Pointers.Count > 0)
                {
                    return Pointers[0].Value;
                }

                // Return null.
                return null;
            }
            set
            {
                if (Pointers.Count > 0)
                {
                    Pointers[0].Value = value;
                }
            }
        }

        [Description("")]
        [Category("Solvonex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ValueDataBind
        {
            get
            {
                if (Value != null)
                {
                    return Value.AsDouble;
                }
                
                return 0.0;
            }
            set
            {
                if (Value != null)
                {
                    Value.AsDouble = value;
                }
            }
        }

        private bool ShouldSerializeHub()
        {
            return Hub.ShouldSerialize();
        }

        private void ResetHub()
        {
            Hub.ResetToDefault();
        }

        [Description("")]
        [Category("Solvonex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Hub Hub
        {
            get
            {
                return m_Hub;
            }
        }

        private bool ShouldSerializeScaleRange()
        {
            return ScaleRange.ShouldSerialize();
        }

        private void ResetScaleRange()
        {
            ScaleRange.ResetToDefault();
        }

        [Description("")]
        [Category("Solvonex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ScaleRangeAngular ScaleRange
        {
            get
            {
                return m_ScaleRange;
            }
        }

        private bool ShouldSerializeScaleDisplay()
        {
            return ScaleDisplay.ShouldSerialize();
        }

        private void ResetScaleDisplay()
        {
            ScaleDisplay.ResetToDefault();
        }

        [Description("")]
        [Category("Solvonex")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ScaleDisplayAngular ScaleDisplay
        {
            get
            {
                return m_ScaleDisplay;
            }
        }

        private bool ShouldSerializeInnerRadius()
        {
            return PropertyShouldSerialize("InnerRadius");
        }

        private void ResetInnerRadius()
        {
            PropertyReset("InnerRadius");
        }

        [Description("")]
        [Category("Solvonex")]
        [RefreshProperties(RefreshProperties.All)]
        public int InnerRadius
        {
            get
            {
                return I_Display.Radius;
            }
            set
            {
                PropertyUpdateDefault("InnerRadius", value);

                if (I_Display.Radius != value)
                {
                    I_Display.Radius =  value;

                    DoAutoSize();

                    DoPropertyChange(this, "InnerRadius");
                }
            }
        }

        private bool ShouldSerializeColorSectionDrawStyle()
        {
            return PropertyShouldSerialize("ColorSectionDrawStyle");
        }

        private void ResetColorSectionDrawStyle()
        {
            PropertyReset("ColorSectionDrawStyle");
        }

        [Description("")]
        [Category("Solvonex")]
        [RefreshProperties(RefreshProperties.All)]
        public AngularColorSectionDrawStyle ColorSectionDrawStyle
        {
            get
            {
                return m_ColorSectionDrawStyle;
            }
            set
            {
                PropertyUpdateDefault("ColorSectionDrawStyle", value);

                if (ColorSectionDrawStyle != value)
                {
                    m_ColorSectionDrawStyle = value;

                    DoPropertyChange(this, "ColorSectionDrawStyle");
                }
            }
        }

        private void m_Pointers_ObjectAdded(object sender, ObjectEventArgs e)
        {
            (e.Object as PointerGaugeAngular).Value.Changing += new ValueDoubleEventHandler(OnValueBeforeChange);
            (e.Object as PointerGaugeAngular).Value.Changed += new ValueDoubleEventHandler(OnValueChanged);
        }

        private void m_Pointers_ObjectRemoved(object sender, ObjectEventArgs e)
        {
            (e.Object as PointerGaugeAngular).Value.Changing -= new ValueDoubleEventHandler(OnValueBeforeChange);
            (e.Object as PointerGaugeAngular).Value.Changed -= new ValueDoubleEventHandler(OnValueChanged);
        }

        private void OnValueChanged(object sender, ValueDoubleEventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void OnValueBeforeChange(object sender, ValueDoubleEventArgs e)
        {
            if (ValueBeforeChange != null)
            {
                ValueBeforeChange(this, e);
            }
        }

        protected override void DoPaint(PaintArgs p)
        {
            p.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            p.Graphics.FillRectangle(p.Graphics.Brush(BackColor), 0, 0, Width, Height);

            p.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            if (ScaleDisplay.TextAlignment == StringAlignmentAngular.ClooseToRadialReverse || ScaleDisplay.TextAlignment == StringAlignmentAngular.ClooseToRadial)
            {
                p.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            }

            I_Display.CenterPoint = new Point(p.CenterPoint.X,p.CenterPoint.Y);
            I_Display.Radius      = InnerRadius;
            I_Display.HubRadius   = Hub.Size;

            I_Display.Generate(p);

            I_Display.CenterPoint = new Point(I_Display.CenterPoint.X + OffsetX, I_Display.CenterPoint.Y + OffsetY);

            // Draw the colors.
            double startAngle;
            double stopAngle;
            double stopValue;
            double startValue;

            foreach (ColorSection cs in ColorSections)
            {
                if (cs.Visible)
                {
                    startValue = ScaleDisplay.ValueClamped(cs.Start);
                    stopValue = ScaleDisplay.ValueClamped(cs.Stop);

                    if (startValue != stopValue)
                    {
                        startAngle = I_Range.ValueToAngle(startValue);
                        stopAngle = I_Range.ValueToAngle(stopValue);

                        p.Graphics.DrawGradientArc(cs.Color, (float)startAngle, (float)stopAngle, I_Display.CenterPoint, InnerRadius + ScaleDisplay.Margin, ScaleDisplay.TickMajor.Length, ColorSectionDrawStyle);
                    }
                }
            }

            // Draws the scale.
            I_Display.Draw(p);

            // Draw pointer.
            foreach (IPointerGaugeAngular item in Pointers)
            {
                item.Draw(p,I_Display,I_Range);
            }

            if (Hub.Visible)
            {
                p.Graphics.FillCircle(I_Display.CenterPoint, (float)I_Display.HubRadius, Hub.Color);
            }
        }
    }
}
