namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Time unit; Undefined is the zero default.
    /// </summary>
    public enum ETimeUnits
    {
        Undefined,
        Min,
        Sec,
        // names the callers of 017 use
        MINUTES = Min,
        SECONDS = Sec,
        UNKNOWN = Undefined
      }
}
