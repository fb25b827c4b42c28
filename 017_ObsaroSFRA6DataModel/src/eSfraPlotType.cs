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
        RatioMag
    }
}
