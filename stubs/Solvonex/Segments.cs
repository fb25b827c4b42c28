// Stand-in for the Solvonex instrumentation/plot library (outside code, not served by any
// registry): the seven-segment parts (Segment7, SevenSegmentBase, TextFormatInteger) and
// ModeComboBoxItem that 016's files use. Written from those callers; drawing hands on to GDI+.
using System;
using System.Drawing;
using Solvonex.Types;

namespace Solvonex.Classes
{
    /// <summary>How one seven-segment character is drawn: colors, segment size and separation.</summary>
    public class Segment7 : SubClassBase
    {
        private Color m_ColorOn;
        private Color m_ColorOff;
        private bool m_ColorOffAuto;
        private int m_Size;
        private int m_Separation;
        private bool m_ShowOffSegments;

        public Color ColorOn { get { return m_ColorOn; } set { PropertyUpdateDefault("ColorOn", value); if (m_ColorOn != value) { m_ColorOn = value; DoPropertyChange(this, "ColorOn"); } } }
        public Color ColorOff { get { return m_ColorOffAuto ? iColors.ToOffColor(m_ColorOn) : m_ColorOff; } set { PropertyUpdateDefault("ColorOff", value); if (m_ColorOff != value) { m_ColorOff = value; DoPropertyChange(this, "ColorOff"); } } }
        public bool ColorOffAuto { get { return m_ColorOffAuto; } set { PropertyUpdateDefault("ColorOffAuto", value); if (m_ColorOffAuto != value) { m_ColorOffAuto = value; DoPropertyChange(this, "ColorOffAuto"); } } }
        public int Size { get { return m_Size; } set { PropertyUpdateDefault("Size", value); if (m_Size != value) { m_Size = value; DoPropertyChange(this, "Size"); } } }
        public int Separation { get { return m_Separation; } set { PropertyUpdateDefault("Separation", value); if (m_Separation != value) { m_Separation = value; DoPropertyChange(this, "Separation"); } } }
        public bool ShowOffSegments { get { return m_ShowOffSegments; } set { PropertyUpdateDefault("ShowOffSegments", value); if (m_ShowOffSegments != value) { m_ShowOffSegments = value; DoPropertyChange(this, "ShowOffSegments"); } } }

        private int Thickness { get { return 2 * Math.Max(0, m_Size) + 1; } }
        private int Length { get { return 4 * Thickness; } }

        public Segment7Character ConvertChar(char c)
        {
            switch (char.ToUpperInvariant(c))
            {
                case '0': return Segment7Character.Zero;
                case '1': return Segment7Character.One;
                case '2': return Segment7Character.Two;
                case '3': return Segment7Character.Three;
                case '4': return Segment7Character.Four;
                case '5': return Segment7Character.Five;
                case '6': return Segment7Character.Six;
                case '7': return Segment7Character.Seven;
                case '8': return Segment7Character.Eight;
                case '9': return Segment7Character.Nine;
                case 'A': return Segment7Character.A;
                case 'B': return Segment7Character.B;
                case 'C': return Segment7Character.C;
                case 'D': return Segment7Character.D;
                case 'E': return Segment7Character.E;
                case 'F': return Segment7Character.F;
                case '-': return Segment7Character.Minus;
                case '+': return Segment7Character.Plus;
                case '.': return Segment7Character.Point;
                case '<': return Segment7Character.Less;
                case '>': return Segment7Character.Greater;
                default: return Segment7Character.Space;
            }
        }

        public Size GetRequiredSize(Segment7Character c)
        {
            int t = Thickness;
            if (c == Segment7Character.Point) return new Size(t + 2, 2 * Length + 3 * t + 2 * m_Separation);
            return new Size(Length + 2 * t + 2 * m_Separation, 2 * Length + 3 * t + 2 * m_Separation);
        }

        // Segment bits: a (top), b (top right), c (bottom right), d (bottom), e (bottom left), f (top left), g (middle).
        private static int Mask(Segment7Character c)
        {
            switch (c)
            {
                case Segment7Character.Zero: return 0x3F;
                case Segment7Character.One: return 0x06;
                case Segment7Character.Two: return 0x5B;
                case Segment7Character.Three: return 0x4F;
                case Segment7Character.Four: return 0x66;
                case Segment7Character.Five: return 0x6D;
                case Segment7Character.Six: return 0x7D;
                case Segment7Character.Seven: return 0x07;
                case Segment7Character.Eight: return 0x7F;
                case Segment7Character.Nine: return 0x6F;
                case Segment7Character.A: return 0x77;
                case Segment7Character.B: return 0x7C;
                case Segment7Character.C: return 0x39;
                case Segment7Character.D: return 0x5E;
                case Segment7Character.E: return 0x79;
                case Segment7Character.F: return 0x71;
                case Segment7Character.Minus: return 0x40;
                case Segment7Character.Plus: return 0x46;
                case Segment7Character.Less: return 0x58;
                case Segment7Character.Greater: return 0x4C;
                default: return 0;
            }
        }

        /// <summary>Draws the character scaled into the rectangle.</summary>
        public void Draw(PaintArgs p, iRectangle r, Segment7Character c)
        {
            var g = p.Graphics;
            var req = GetRequiredSize(Segment7Character.Eight);
            float sx = r.Width / (float)Math.Max(1, req.Width), sy = r.Height / (float)Math.Max(1, req.Height);
            float t = Thickness * Math.Min(sx, sy), x0 = r.Left + m_Separation * sx, y0 = r.Top + m_Separation * sy;
            float w = r.Width - 2 * m_Separation * sx, h = r.Height - 2 * m_Separation * sy;
            if (c == Segment7Character.Point)
            {
                g.Native.FillRectangle(g.Brush(ColorOn), r.Left, r.Top + r.Height - t - 1, Math.Max(1, r.Width), t);
                return;
            }
            int mask = Mask(c);
            float hm = (h - t) / 2;
            var segs = new[]
            {
                new RectangleF(x0 + t, y0, w - 2 * t, t),
                new RectangleF(x0 + w - t, y0 + t, t, hm - t),
                new RectangleF(x0 + w - t, y0 + hm + t, t, hm - t),
                new RectangleF(x0 + t, y0 + h - t, w - 2 * t, t),
                new RectangleF(x0, y0 + hm + t, t, hm - t),
                new RectangleF(x0, y0 + t, t, hm - t),
                new RectangleF(x0 + t, y0 + hm, w - 2 * t, t),
            };
            for (int i = 0; i < 7; i++)
            {
                bool on = (mask & (1 << i)) != 0;
                if (!on && !m_ShowOffSegments) continue;
                if (segs[i].Width > 0 && segs[i].Height > 0)
                    g.Native.FillRectangle(g.Brush(on ? ColorOn : ColorOff), segs[i]);
            }
        }
    }

    /// <summary>The base of the seven-segment displays: segment style, outline and digit spacing.</summary>
    public abstract class SevenSegmentBase : ControlBase
    {
        private Segment7 m_Segment;
        private Outline m_Outline;
        private int m_DigitSpacing;

        public Segment7 Segment { get { return m_Segment; } }
        public Outline Outline { get { return m_Outline; } }

        public int DigitSpacing
        {
            get { return m_DigitSpacing; }
            set { PropertyUpdateDefault("DigitSpacing", value); if (m_DigitSpacing != value) { m_DigitSpacing = value; DoPropertyChange(this, "DigitSpacing"); } }
        }

        protected override int SpecialOffset { get { return m_Outline == null ? 0 : m_Outline.Thickness; } }

        protected override void CreateObjects()
        {
            m_Segment = new Segment7();
            AddSubClass(m_Segment);
            m_Outline = new Outline();
            AddSubClass(m_Outline);
        }

        protected override void SetDefaults()
        {
            base.SetDefaults();
            DigitSpacing = 2;
        }

        protected override void PropertyChangedHook(object sender, string propertyName)
        {
            if (sender == m_Outline && propertyName == "Thickness") DoAutoSize();
        }
    }

    public static class TextFormatInteger
    {
        /// <summary>The value in the style's base, padded to digits with spaces or zeros.</summary>
        public static string ToString(long value, TextFormatIntegerStyle style, int digits, LeadingStyle leading)
        {
            int b = style == TextFormatIntegerStyle.Binary ? 2 : 10;
            string s = Convert.ToString(value, b).ToUpperInvariant();
            return s.PadLeft(digits, leading == LeadingStyle.Zero ? '0' : ' ');
        }
    }

    /// <summary>An item of a mode combo box: the value it stands for.</summary>
    public class ModeComboBoxItem
    {
        public double Value { get; set; }
    }
}
