/*
 * Bit flags naming which parts of a plot to rebuild. Each member owns one distinct bit, so hints
 * combine with bitwise OR, for example Data | XScaling = 0x3.
 */
using System;

using Obsaro.Plotting.LocalizedStrings;

namespace Obsaro.Plotting.Model
{
    [Flags]
    public enum ERebuildHints
    {
        /// <summary>
        /// Zero means nothing to rebuild; HasFlag(Empty) is true for every value.
        /// </summary>
        Empty = 0x00000000,
        Data = 0x00000001,
        XScaling = 0x00000002,
        YScaling = 0x00000004,
        YVoltageScaling = 0x00000008,
        YCurrentScaling = 0x00000010,
        GridLines = 0x00000020,
        LineThickness = 0x00000040,
        BGColor = 0x00000080,
        Legend = 0x00000100,
        YOrigins = 0x00000200,
        YZero = 0x00000400,
        TimeUnits = 0x00000800,
        ReferenceFrequency = 0x00001000,
        UnitsLength = 0x00002000,
        UnitsVelocity = 0x00004000,
        UnitsRotation = 0x00008000,
        UnitsAngularVelocity = 0x00010000,
        // Lines redraws grid lines and trace thickness; Layout re-fits both axes.
        Lines = 0x00020000,
        Layout = 0x00040000,

        /// <summary>
        /// Uses bit 19 (0x00080000); a new flag would take the next free bit, 0x00100000.
        /// </summary>
        PlotMarkerSize = 0x00080000
    }
}
