/*
 * Three plot color schemes; Default is 0, the enum's default value.
 */
using Obsaro.Plotting.LocalizedStrings;

namespace Obsaro.Plotting.Model
{
    public enum EPlotColorScheme
    {
        Default,
        Custom,
        Black
    }
}
