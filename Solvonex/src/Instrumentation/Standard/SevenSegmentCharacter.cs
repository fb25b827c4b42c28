/*
 * Shows a single seven-segment character inside an outline. The Segment and Outline sub-objects
 * are created once and registered with AddSubClass, and SetDefaults sets their colors and sizes.
 * The auto size is the space Segment needs for the current character, recalculated whenever the
 * character, segment separation or segment size changes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Drawing.Design;

using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Interfaces;
using Solvonex.Types;

using Solvonex.Design;

namespace Solvonex.Instrumentation.Standard
{
  [ToolboxBitmap(typeof(Solvonex.ToolboxBitmaps.Access), "SevenSegmentCharacter.bmp")]
  [Designer(typeof(SevenSegmentCharacterDesigner))]
  [DefaultEvent("Click")]
  [Description("SevenSegmentCharacter")]
  [LicenseProvider(typeof(SolvonexLicenseProviderStd))]
  [DesignerCategory("code")]  
  public class SevenSegmentCharacter : ControlBase
  {
    Solvonex.Classes.Segment7 m_Segment;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Category("Solvonex")]
    [Description("Seven Segment properties")]
    public Segment7 Segment
    {
      get { return m_Segment; }
    }

    private bool ShouldSerializeSegment()
    {
      return Segment.ShouldSerialize();
    }

    private void ResetSegment()
    {
      Segment.ResetToDefault();
    }

    Solvonex.Types.Segment7Character m_Value;

    private bool ShouldSerializeValue()
    {
      return PropertyShouldSerialize("Value");
    }

    private void ResetValue()
    {
      PropertyReset("Value");
    }

    [RefreshProperties(RefreshProperties.All)]
    [Category("Solvonex")]
    [Description("Specifies the seven segment character to display.")]
    public Segment7Character Value
    {
      get { return m_Value; }
      set
      {
        PropertyUpdateDefault("Value", value);
        // Equal values are skipped, so no change is reported and no auto-size is triggered.
        if (Value != value)
        {
          m_Value = value;
          DoPropertyChange(this, "Value");
        }
      }
    }

    Outline m_Outline;

    private bool ShouldSerializeOutline()
    {
      return Outline.ShouldSerialize();
    }

    private void ResetOutline()
    {
      Outline.ResetToDefault();
    }

    [Category("Solvonex")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Description("Outline properties")]
    public Outline Outline
    {
      get { return m_Outline; }
    }

    protected override string GetPlugInTitle() { return "Seven Segment Character"; }
    protected override string GetPlugInClassName() { return "Solvonex.Design.SevenSegmentCharacterEditorPlugIn"; }

    public SevenSegmentCharacter()
      : base()
    {
      m_License = LicenseManager.Validate(typeof(SevenSegmentCharacter), this);
       
      DoCreate();
    }

    ~SevenSegmentCharacter()
    {
      Dispose();
    }

    protected override void CreateObjects()
    {
      // Segment and Outline are created here and only read through their get-only properties
      // afterwards, so SetDefaults and painting rely on this having run.
      m_Segment = new Segment7();
      AddSubClass(Segment);

      m_Outline = new Outline();
      AddSubClass(Outline);
    }

    protected override void SetDefaults()
    {
      base.SetDefaults();
      Value = Segment7Character.Space;
      Border.Style = BorderStyleControl.FixedSingle;
      Border.ThicknessDesired = 3;
      Outline.Thickness = 3;
      Outline.Color = Color.Black;
      Segment.ColorOffAuto = true;
      Segment.ColorOn = Color.Lime;
      // Off segments get a color derived from the lime on-color; ColorOffAuto is also set just
      // above.
      Segment.ColorOff = Solvonex.Classes.iColors.ToOffColor(Color.Lime);
      Segment.Size = 1;
      Segment.Separation = 1;
      Segment.ShowOffSegments = true;
    }

    protected override Size GetDefaultSize()
    {
      return new Size(22, 30);
    }

    protected override int SpecialOffset
    {
      // Reports the outline thickness as this control's special offset to the base class.
      get { return Outline.Thickness; }
    }

    protected override Size CalculateAutoSize(int innerWidth, int innerHeight)
    {
      // The size depends on the character being shown, which is why a change to Value resizes the
      // control.
      Size rSize = Segment.GetRequiredSize(Value);
      return new Size(rSize.Width, rSize.Height);
    }

    protected override void PropertyChangedHook(object sender, string propertyName)
    {
      if (sender == this && propertyName == "Value") DoAutoSize();
      if (sender == Segment && propertyName == "Separation") DoAutoSize();
      if (sender == Segment && propertyName == "Size") DoAutoSize();

      base.PropertyChangedHook(sender, propertyName);
    }

    protected override void DoPaint(PaintArgs p)
    {
      p.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      iRectangle r = new iRectangle(p.DrawRectangle);
      // The outline is drawn first so the segments are painted over it, both within the same draw
      // rectangle.
      Outline.Draw(p, p.DrawRectangle);
      Segment.Draw(p, r, Value);
    }
  }
}
