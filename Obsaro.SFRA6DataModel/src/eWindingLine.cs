namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Undefined is last here, so LineToLine, not Undefined, is the zero default.
    /// </summary>
    public enum EWindingLine
    {
        LineToLine,
        LineToNeutral,
        Undefined,
        // names the callers of 011 use
        lineSide,
        W2
      }
}
