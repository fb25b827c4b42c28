/*
 * Three-way Y-origin drawing policy; Never is 0, so default values select it.
 */
using Obsaro.Plotting.LocalizedStrings;

namespace Obsaro.Plotting.Model
{
    public enum EDrawYOrigin
    {
        Never,
        Always,
        WhenSpan
    }
}
