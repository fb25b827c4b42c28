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
    // names the callers of 002 use
        H = High, X = Low, Y = Tertiary
      }
}
