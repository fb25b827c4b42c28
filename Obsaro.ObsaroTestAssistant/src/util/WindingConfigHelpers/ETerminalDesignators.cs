namespace Obsaro.ObsaroTestAssistant.util.WindingConfigHelpers
{
    /// <summary>
    /// Terminal designators for 2- and 3-winding transformers.
    /// </summary>
    public enum ETerminalDesignators 
    {
        /// <summary>
        /// Zero is the default of an unassigned field, so an unset designator reads as Undefined;
        /// the explicit values keep stored numbers fixed if members are reordered.
        /// </summary>
        Undefined = 0,
        CW_0 = 1,
        CW_12 = 2,
        CC_21 = 3,
        CW_123 = 4,
        CW_312 = 5,
        CW_231 = 6,
        CC_132 = 7,
        CC_213 = 8,
        CC_321 = 9
    };
}
