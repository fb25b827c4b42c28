/*
 * Flag bits for border sides that can be combined, for example Top | Bottom = 5.
 */
using System;

namespace Obsaro.UI.Grid
{
    [Flags]
    public enum EBorderPosition
    {
        Top = 1,
        Left = 2,
        Bottom = 4,
        Right = 8
    }
}
