namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Which winding; Undefined is the zero default.
    /// </summary>
    public enum EWinding
    {
        Undefined,
        High,
        Low,
        Tertiary,
        // names the callers of 017 use
        W1,
        W2,
        W3,
        H = High,
        HV = High,
        HighVoltageWinding = High,
        LV = Low,
        LowVoltageWinding = Low,
        None = Undefined,
        Null = Undefined,
        Primary = High,
        Secondary = Low,
        TV = Tertiary,
        TertiaryWinding = Tertiary,
        X = Low,
        Y = Tertiary
      }
}
