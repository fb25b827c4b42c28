namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Winding pair for a test; Undefined is the zero default.
    /// </summary>
    public enum EWindingPairs
    {
        Undefined,
        HighToLow,
        HighToTertiary,
        LowToTertiary,
    // names the callers of 002 use
        HX = HighToLow, HY = HighToTertiary, XY = LowToTertiary, HL = HighToLow, HT = HighToTertiary, LT = LowToTertiary,
        HV2LV = HighToLow, HV2TV = HighToTertiary, LV2TV = LowToTertiary, LV = HighToLow, P = HighToLow, PrimaryToSecondary = HighToLow, HighMedium = HighToLow
      }
}
