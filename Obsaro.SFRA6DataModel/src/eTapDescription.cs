namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Tap description; Undefined is the zero default.
    /// </summary>
    public enum ETapDescription
    {
        Undefined,
        DETC,
        NL,
        OnLine,
        OnLoad,
        // names the callers of 011 use
        NEUTRAL
      }
}
