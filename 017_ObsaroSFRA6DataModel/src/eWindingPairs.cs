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
        // names the callers of 011 use
        HV,
        AuxiliaryWinding,
        Horizontal,
        TapChanger,
        Nominal,
        WindingLV_WindingLVR,
      }
}
