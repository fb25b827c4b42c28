/*
 * Draws a number as a row of seven-segment cells: an optional sign cell, then DigitCount digit
 * cells, with the decimal point squeezed into the gap between two cells instead of taking a cell
 * of its own. Value wraps a ValueDouble whose Changing and Changed events are passed on as
 * ValueBeforeChange and ValueChanged, with the control as sender. Each display property setter
 * records its default, then stores and reports the value only if it differs. PropertyChangedHook
 * turns changes to cell count, spacing or segment size into an auto-size, and DoPaint formats,
 * pads and draws the value one character per cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Interfaces;
using Solvonex.Types;

using Solvonex.Design;

namespace Solvonex.Instrumentation.Standard
{
  [ToolboxBitmap(typeof(Solvonex.ToolboxBitmaps.Access), "SevenSegmentAnalog.bmp")]
  [Designer(typeof(SevenSegmentAnalogDesigner))]
  [DefaultEvent("ValueChanged")]
  [Description("SevenSegmentAnalog")]
  [LicenseProvider(typeof(SolvonexLicenseProviderStd))]
  [DesignerCategory("code")]  
  public class SevenSegmentAnalog : SevenSegmentBase
  {
    /// <summary>
    /// Assigned only in CreateObjects; the Value setter copies into this object, so the event
    /// handlers attached there stay attached.
    /// </summary>
    Solvonex.Classes.ValueDouble m_Value;

    [Category("Solvonex")]
    [RefreshProperties(RefreshProperties.All)]
    [Description("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public ValueDouble Value
    {
      get { return m_Value; }
      // Copies the number rather than replacing the object, which keeps the Changing and Changed
      // subscriptions; a null argument throws on value.AsDouble.
      set { m_Value.AsDouble = value.AsDouble; }
    }   

    /// <summary>
    /// Raw double view of the same ValueDouble for data binding, hidden from designer serialization
    /// so the designer does not write the value through both properties.
    /// </summary>
    [Category("Solvonex")]
    [Description("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public double ValueDataBind
    {
      get { return m_Value.AsDouble; }
      set { m_Value.AsDouble = value; }
    }   

    Solvonex.Types.LeadingStyle m_DigitLeadingStyle;

    private bool ShouldSerializeDigitLeadingStyle()
    {
      return PropertyShouldSerialize("DigitLeadingStyle");
    }

    private void ResetDigitLeadingStyle()
    {
      PropertyReset("DigitLeadingStyle");
    }

    [Category("Solvonex")]
    [RefreshProperties(RefreshProperties.All)]
    [Description("Specifies the style of the leading digit character. The leading character can be a space or zero.")]
    public Solvonex.Types.LeadingStyle DigitLeadingStyle
    {
      get { return m_DigitLeadingStyle; }
      set
      {
        // PropertyUpdateDefault runs before the equality check, so it sees every assignment, even
        // one that leaves the value unchanged.
        PropertyUpdateDefault("DigitLeadingStyle", value);
        if (DigitLeadingStyle != value)
        {
          m_DigitLeadingStyle = value;
          DoPropertyChange(this, "DigitLeadingStyle");
        }
      }
    }

    int m_DigitCount;

    private bool ShouldSerializeDigitCount()
    {
      return PropertyShouldSerialize("DigitCount");
    }

    private void ResetDigitCount()
    {
      PropertyReset("DigitCount");
    }

    [RefreshProperties(RefreshProperties.All)]
    [Category("Solvonex")]
    [Description("Specifies the number of digits to display.")]
    public int DigitCount
    {
      get { return m_DigitCount; }
      set
      {
        PropertyUpdateDefault("DigitCount", value);
        // Outside loading a count below 1 throws; while Loading it is raised to 1 instead, so bad
        // streamed data cannot stop the load. PropertyUpdateDefault has already seen the unclamped
        // value.
        if (value < 1 && !Loading)
        {
          ThrowStreamingSafeException("DigitCount value must be 1 or greater.");
        }

        if (value < 1) value = 1;

        if (DigitCount != value)
        {
          m_DigitCount = value;
          DoPropertyChange(this, "DigitCount");
        }
      }
    }

    bool m_ShowSign;

    private bool ShouldSerializeShowSign()
    {
      return PropertyShouldSerialize("ShowSign");
    }

    private void ResetShowSign()
    {
      PropertyReset("ShowSign");
    }

    [RefreshProperties(RefreshProperties.All)]
    [Category("Solvonex")]
    [Description("Specifies if the value's positive or negative sign will be shown.")]
    public bool ShowSign
    {
      get { return m_ShowSign; }
      set
      {
        PropertyUpdateDefault("ShowSign", value);
        if (ShowSign != value)
        {
          m_ShowSign = value;
          DoPropertyChange(this, "ShowSign");
        }
      }
    }

    int m_Precision;

    private bool ShouldSerializePrecision()
    {
      return PropertyShouldSerialize("Precision");
    }

    private void ResetPrecision()
    {
      PropertyReset("Precision");
    }

    [RefreshProperties(RefreshProperties.All)]
    [Category("Solvonex")]
    [Description("")]
    public int Precision
    {
      get { return m_Precision; }
      set
      {
        PropertyUpdateDefault("Precision", value);
        // Precision is the number of digits after the point, and each one takes a digit cell.
        // Negative values throw unless Loading, where they become 0.
        if (value < 0 && !Loading)
        {
          ThrowStreamingSafeException("Precsion value must be positive.");
        }

        if (value < 0) value = 0;

        if (Precision != value)
        {
          m_Precision = value;
          DoPropertyChange(this, "Precision");
        }
      }
    }

    protected override string GetPlugInTitle() { return "Seven Segment Analog"; }
    protected override string GetPlugInClassName() { return "Solvonex.Design.SevenSegmentAnalogEditorPlugIn"; }

    [Category("Solvonex")]
    public event ValueDoubleEventHandler ValueChanged;

    [Category("Solvonex")]
    public event ValueDoubleEventHandler ValueBeforeChange;

    public SevenSegmentAnalog()
      : base()
    {
      m_License = LicenseManager.Validate(typeof(SevenSegmentAnalog), this);
       
      DoCreate();
    }

    ~SevenSegmentAnalog()
    {
      Dispose();
    }

    protected override void CreateObjects()
    {
      // The base objects are created first; SetDefaults below uses Segment and Outline, which this
      // method does not create itself.
      base.CreateObjects();
      m_Value = new ValueDouble();
      AddSubClass(Value);
      m_Value.Changing += new ValueDoubleEventHandler(OnValueBeforeChange);
      m_Value.Changed += new ValueDoubleEventHandler(OnValueChanged);
    }

    protected override void SetDefaults()
    {
      base.SetDefaults();
      // With these defaults, 12.3 shows as a '+' cell followed by "  123", with the point drawn
      // between the 2 and the 3.
      DigitCount = 5;
      DigitLeadingStyle = LeadingStyle.Space;
      ShowSign = true;
      Precision = 1;
      Outline.Thickness = 3;
      Outline.Color = Color.Black;
      Segment.ColorOffAuto = true;
      Segment.ColorOn = Color.Lime;
      Segment.ColorOff = Solvonex.Classes.iColors.ToOffColor(Color.Lime);
      Segment.Size = 1;
      Segment.Separation = 1;
      Segment.ShowOffSegments = true;
    }

    protected override Size GetDefaultSize()
    {
      return new Size(108, 31);
    }

    protected override Size CalculateAutoSize(int innerWidth, int innerHeight)
    {
      int cellCount;

      // The sign cell is counted only when ShowSign is set, matching the cells DoPaint draws.
      if (ShowSign)
        cellCount = DigitCount + 1;
      else
        cellCount = DigitCount;

      Size rSize = Segment.GetRequiredSize(Segment7Character.Space);
      // Each cell is one character width plus spacing plus 1, with the trailing spacing dropped.
      // For example, a width of 16, spacing of 2 and 6 cells give 19*6-2 = 112.
      return new Size((rSize.Width + DigitSpacing + 1) * cellCount - DigitSpacing, rSize.Height + 1);
    }

    protected override void PropertyChangedHook(object sender, string propertyName)
    {
      // Only properties that change the cell count or cell size resize the control; other changes
      // just go on to the base hook.
      if (sender == this && propertyName == "DigitCount") DoAutoSize();
      if (sender == this && propertyName == "DigitSpacing") DoAutoSize();
      if (sender == this && propertyName == "ShowSign") DoAutoSize();
      if (sender == Segment && propertyName == "Size") DoAutoSize();

      base.PropertyChangedHook(sender, propertyName);
    }

    private bool ShouldSerializeValue()
    {
      return Value.ShouldSerialize();
    }

    private void ResetValue()
    {
      Value.ResetToDefault();
    }

    private void OnValueChanged(object sender, ValueDoubleEventArgs e)
    {
      // Passes the ValueDouble's event arguments on unchanged, but with this control as sender.
      if (ValueChanged != null) ValueChanged(this, e);
    }

    private void OnValueBeforeChange(object sender, ValueDoubleEventArgs e)
    {
      if (ValueBeforeChange != null) ValueBeforeChange(this, e);
    }
    
    protected override void DoPaint(PaintArgs p)
    {
      p.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      Outline.Draw(p, p.DrawRectangle);
      string s;
      string ps;
      int digitWidth;
      iRectangle DigitRect;
      int cellCount;
      bool TooBig;

      if (ShowSign)
        cellCount = DigitCount + 1;
      else
        cellCount = DigitCount;

      TooBig = Convert2.ToString(Math.Abs(Value.AsDouble)).Length > DigitCount;

      // Divides the width that is left after the gaps evenly among the cells. Any remainder is
      // split on both sides by leftMargin. For example, width 108, spacing 2 and 6 cells give (108-10)/6
      // = 16 per cell, and leftMargin = (108-108+2)/2 = 1.
      digitWidth = (p.Width - (DigitSpacing * (cellCount - 1))) / cellCount;
      int leftMargin = (p.Width - (cellCount * (digitWidth + DigitSpacing)) + DigitSpacing) / 2;

      ps = Convert2.ToString(m_Precision);

      // Formats the absolute value with the invariant culture and Precision decimals, then removes
      // the point so each digit fills one cell. For example, -3.14 with Precision 1 becomes "3.1"
      // and then "31".
      s = String.Format(CultureInfo.InvariantCulture, "{0:f" + ps + "}", Math.Abs(Value.AsDouble));
      s = s.Replace(".", "");

      // Left-pads to DigitCount with spaces or zeros, so "31" with 5 digits becomes "   31" or
      // "00031".
      while (s.Length < DigitCount)
      {
        if (DigitLeadingStyle == LeadingStyle.Space)
          s = ' ' + s;
        else
          s = '0' + s;
      }

      // Decides overflow on the padded, point-free string, so fractional digits count too: 12345.6
      // with Precision 1 gives "123456", which is longer than 5.
      TooBig = s.Length > DigitCount;

      // Keeps the draw rectangle's top and height, but starts at the first cell position and
      // narrows to one cell.
      DigitRect = new iRectangle(p.DrawRectangle);
      DigitRect.Left = p.Left + leftMargin;
      DigitRect.Width = digitWidth;

      if (ShowSign)
      {
        // Zero and positive values get '+'.
        if (Value.AsDouble < 0)
          Segment.Draw(p, DigitRect, Segment.ConvertChar('-'));
        else
          Segment.Draw(p, DigitRect, Segment.ConvertChar('+'));

        DigitRect.OffsetX(digitWidth + DigitSpacing);
      }

      for (int i = 0; i < DigitCount; i++)
      {
        // On overflow every digit cell shows '<' for a negative value or '>' otherwise, and no
        // point is drawn.
        if (TooBig)
        { 
          if (Value.AsDouble < 0)
            Segment.Draw(p, DigitRect, Segment.ConvertChar('<'));
          else
            Segment.Draw(p, DigitRect, Segment.ConvertChar('>'));
        }
        else
          Segment.Draw(p, DigitRect, Segment.ConvertChar(s[i]));
        DigitRect.OffsetX(digitWidth + DigitSpacing);
      }

      if (Precision > 0 && !TooBig)
      {
        // After the loop the rectangle is one cell past the last digit. Stepping back Precision
        // cells lands on the first fractional digit. The extra shift of half the dot width plus
        // half the spacing centres the dot on the gap before that digit.
        DigitRect.Width = Segment.GetRequiredSize(Segment.ConvertChar('.')).Width - 1;
        DigitRect.OffsetX(-(digitWidth + DigitSpacing) * Precision);
        DigitRect.OffsetX(-(DigitRect.Width / 2 + DigitSpacing / 2));
        Segment.Draw(p, DigitRect, Segment.ConvertChar('.'));
      }
    }
  }
}
