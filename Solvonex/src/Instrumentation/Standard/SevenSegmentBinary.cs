/*
 * Draws a long integer as binary digits across DigitCount seven-segment cells, or fills every cell
 * with '<' or '>' when the value needs more bits than there are cells. The number lives in a
 * ValueLong sub-object built in CreateObjects. Its Changing and Changed events are raised again as
 * ValueBeforeChange and ValueChanged, with this control as the sender. Changes to DigitCount,
 * DigitSpacing or the segment Size call DoAutoSize, which sizes the control for DigitCount cells.
 * DoPaint draws the outline, splits the width into equal cells, formats the value with
 * TextFormatInteger and draws one character per cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Interfaces;
using Solvonex.Types;

using Solvonex.Design;

namespace Solvonex.Instrumentation.Standard
{
  /// <summary>
  /// Shows a whole number in binary, one bit per seven-segment cell.
  /// </summary>
  [ToolboxBitmap(typeof(Solvonex.ToolboxBitmaps.Access), "SevenSegmentBinary.bmp")]
  [Designer(typeof(SevenSegmentBinaryDesigner))]
  [DefaultEvent("ValueChanged")]
  [Description("SevenSegmentBinary")]
  [LicenseProvider(typeof(SolvonexLicenseProviderStd))]
  [DesignerCategory("code")]  
  public class SevenSegmentBinary : SevenSegmentBase
  {
    /// <summary>
    /// Created once in CreateObjects. The Value setter and ValueDataBind write into this instance
    /// and never replace it.
    /// </summary>
    Solvonex.Classes.ValueLong m_Value;

    [Category("Solvonex")]
    [RefreshProperties(RefreshProperties.All)]
    [Description("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public ValueLong Value
    {
      get { return m_Value; }
      // Copies into the existing ValueLong so that the handlers attached in CreateObjects are
      // kept.
      set { m_Value.AsLong = value.AsLong; }
    }   

    [Category("Solvonex")]
    [Description("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public long ValueDataBind
    {
      // A plain long view of Value, hidden from designer serialization so the number is not stored
      // a second time beside Value.
      get { return m_Value.AsLong; }
      set { m_Value.AsLong = value; }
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
    [Description("")]
    public Solvonex.Types.LeadingStyle DigitLeadingStyle
    {
      get { return m_DigitLeadingStyle; }
      set
      {
        // The default is recorded before the comparison, so it is updated even when the style does
        // not change.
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
    [Description("")]
    public int DigitCount
    {
      get { return m_DigitCount; }
      set
      {
        PropertyUpdateDefault("DigitCount", value);
        // Throws only outside loading. During loading the value is clamped to 1.
        if (value < 1 && !Loading)
        {
          ThrowStreamingSafeException("DigitCount value must be 1 or greater.");
        }

        // Reached only while loading, because outside loading a value below 1 has already thrown.
        // A count of 0 or less becomes 1.
        if (value < 1) value = 1;

        if (DigitCount != value)
        {
          m_DigitCount = value;
          DoPropertyChange(this, "DigitCount");
        }
      }
    }

    protected override string GetPlugInTitle() { return "Seven Segment Binary"; }
    protected override string GetPlugInClassName() { return "Solvonex.Design.SevenSegmentBinaryEditorPlugIn"; }

    [Category("Solvonex")]
    public event ValueLongEventHandler ValueChanged;

    [Category("Solvonex")]
    public event ValueLongEventHandler ValueBeforeChange;

    /// <summary>
    /// The license is validated first, so when the check throws, DoCreate never runs.
    /// </summary>
    public SevenSegmentBinary()
      : base()
    {
      m_License = LicenseManager.Validate(typeof(SevenSegmentBinary), this);
       
      DoCreate();
    }

    ~SevenSegmentBinary()
    {
      Dispose();
    }

    protected override void CreateObjects()
    {
      base.CreateObjects();
      m_Value = new ValueLong();
      // Registers the value as a sub-object of the control, in the same way SevenSegmentCharacter
      // registers its Segment and Outline.
      AddSubClass(Value);
      m_Value.Changing += new ValueLongEventHandler(OnValueBeforeChange);
      m_Value.Changed += new ValueLongEventHandler(OnValueChanged);
    }

    protected override void SetDefaults()
    {
      base.SetDefaults();
      // Six cells match the default width of 108. With spacing 2, each cell is 16 pixels wide.
      DigitCount = 6;
      DigitLeadingStyle = LeadingStyle.Space;
      Outline.Thickness = 3;
      Outline.Color = Color.Black;
    }

    protected override Size GetDefaultSize()
    {
      return new Size(108, 31);
    }

    protected override Size CalculateAutoSize(int innerWidth, int innerHeight)
    {
      Size rSize = Segment.GetRequiredSize(Segment7Character.Space);
      // There is no sign cell here. The width is (character width + spacing + 1) * DigitCount -
      // spacing.
      return new Size((rSize.Width + DigitSpacing + 1) * DigitCount - DigitSpacing, rSize.Height + 1);
    }

    /// <summary>
    /// Binary has no sign cell, so only the cell count, the gap and the segment size affect the
    /// auto-size.
    /// </summary>
    protected override void PropertyChangedHook(object sender, string propertyName)
    {
      if (sender == this && propertyName == "DigitCount") DoAutoSize();
      if (sender == this && propertyName == "DigitSpacing") DoAutoSize();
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

    /// <summary>
    /// Raised again with this control as the sender instead of the ValueLong, so handlers see the
    /// display control.
    /// </summary>
    private void OnValueChanged(object sender, ValueLongEventArgs e)
    {
      if (ValueChanged != null) ValueChanged(this, e);
    }

    private void OnValueBeforeChange(object sender, ValueLongEventArgs e)
    {
      if (ValueBeforeChange != null) ValueBeforeChange(this, e);
    }
    
    protected override void DoPaint(PaintArgs p)
    {
      // Anti-aliasing is set before any drawing, so both the outline and the segments are
      // smoothed.
      p.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      Outline.Draw(p, p.DrawRectangle);
      string s;

      // The absolute value is measured in base 2. A value with more bits than there are cells
      // fills every cell with '<' or '>'.
      bool TooBig = Convert2.ToString(Math.Abs(Value.AsLong), 2).Length > DigitCount;

      // For example, width 108, spacing 2 and 6 cells give (108-10)/6 = 16 per cell and a leftMargin
      // offset of 1.
      int digitWidth = (p.Width - (DigitSpacing * (DigitCount - 1))) / DigitCount;
      int leftMargin = (p.Width - (DigitCount * (digitWidth + DigitSpacing)) + DigitSpacing) / 2;

      // The indexing below expects s to be at least DigitCount characters long whenever TooBig is
      // false.
      s = TextFormatInteger.ToString(Value.AsLong, TextFormatIntegerStyle.Binary, DigitCount, DigitLeadingStyle);

      // A copy of the draw rectangle is used, so moving it cell by cell leaves p.DrawRectangle
      // unchanged.
      iRectangle DigitRect = new iRectangle(p.DrawRectangle);
      DigitRect.Left = p.Left + leftMargin;
      DigitRect.Width = digitWidth;

      // Each pass draws one cell and then moves right by one cell width plus one gap. For example,
      // with 16-pixel cells and a gap of 2, the cells start 18 pixels apart.
      for (int i = 0; i < DigitCount; i++)
      {
        if (TooBig)
        { 
          // The sign of the raw value, not of the measured absolute value, chooses between '<' and
          // '>'.
          if (Value.AsLong < 0)
            Segment.Draw(p, DigitRect, Segment.ConvertChar('<'));
          else
            Segment.Draw(p, DigitRect, Segment.ConvertChar('>'));
        }
        else
          Segment.Draw(p, DigitRect, Segment.ConvertChar(s[i]));
        DigitRect.OffsetX(digitWidth + DigitSpacing);
      }
    }
  }
}
