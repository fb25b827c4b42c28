namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Plot quantity for SFRA result drawing; Impedance is the zero default.
    /// </summary>
    public enum ESfraPlotType
    {
        Impedance,
        Magnitude,
        Phase,
        Diff,
        RatioMag,
        // names the callers of 017 use
        Comparison,
        DifferenceDecibels,
        Ratio,
        Scatter,
        Simple
    }
}
