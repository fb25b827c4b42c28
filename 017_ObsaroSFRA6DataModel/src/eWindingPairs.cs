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
        // names the callers of 017 use
        AuxiliaryWinding,
        HV,
        HV2LV,
        HV2TV,
        HV_to_LV_AT,
        HighMedium,
        Horizontal,
        Invalid,
        LV,
        LV2TV,
        NA,
        Nominal,
        P,
        PriSec,
        Ratio12_LtcOnly,
        Ratio13_LtcDet,
        Ratio23_DetOnly,
        TapChanger,
        WindingHV_WindingLV,
        WindingLV_WindingLVR,
        WindingPair1,
        WindingTV_WindingLV,
        XT,
        HL = HighToLow,
        HT = HighToTertiary,
        HV_to_TV = HighToTertiary,
        HX = HighToLow,
        HY = HighToTertiary,
        H_to_L = HighToLow,
        HighLow = HighToLow,
        LT = LowToTertiary,
        LV_to_TV = LowToTertiary,
        None = Undefined,
        PrimaryToSecondary = HighToLow,
        PrimaryToTertiary = HighToTertiary,
        SecondaryToTertiary = LowToTertiary,
        UnDefinedPair = Undefined,
        Unspecified = Undefined,
        XY = LowToTertiary
      }
}
