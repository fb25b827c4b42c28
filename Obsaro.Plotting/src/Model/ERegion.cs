/*
 * Plot region kinds with implicit values from 0 (Analog) to 13 (Bar); inserting a member renumbers
 * every member after it.
 */
using Obsaro.Plotting.LocalizedStrings;

namespace Obsaro.Plotting.Model
{
    public enum ERegion
    {
        Analog,
        AnalogXY,
        Digital,
        DigitalThickThin,
        Dual,
        State,
        LinearMotion,
        LinearVelocity,
        AngularMotion,
        AngularVelocity,
        Virtual,
        AnalogXYScatter,
        DigitalXY,
        Bar
    }
}
