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
        DifferenceDecibels,
        Ratio,
        Scatter,
        // the report's analysis plots: the comparison plot is the dB difference (scatter) plot,
        // the simple plot the magnitude plot the band cursors are drawn on
        Comparison = Scatter,
        Simple = Magnitude
    }
}
