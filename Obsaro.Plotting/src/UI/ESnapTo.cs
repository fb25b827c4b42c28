/*
 * Snap targets for cursors; ZeroCrossing is 0, the default value.
 */
using Obsaro.Plotting.LocalizedStrings;

namespace Obsaro.Plotting.UI
{
    public enum ESnapTo
    {
        ZeroCrossing,
        Threshold,
        Transition,

        StateBoundary,
        Min,
        Max
    }
}
