/*
 * Keys identifying individual plot preference settings; Undefined is 0, so an uninitialized field
 * or default value reads as no specific item.
 */
namespace Obsaro.Plotting.Preferences
{
    public enum EPreferenceItemPlot
    {
        Undefined,
        PlotBackColor,
        PlotGridColor,

        PlotColorScheme,

        TraceColor,

        PlotLineThickness,
        PlotMarkerSize,
        ShowPlotGridlines,

        YOriginDrawPolicy,
        ForceYAxisZero,

        UseCommonVoltageScaling,
        UseCommonCurrentScaling,

        NumberOfCursors,
        CursorReadoutYPrecision
    }
}
