/*
 * Declares the int-backed enums used across the program for comparison results, entry status,
 * delimiters, per-quantity display units, fault phases, line frequency, pass/fail ratings, phase
 * naming and wiring modes. Every member has an explicit value, so casts to and from int depend on
 * those numbers, not on declaration order. Renumbering a member changes what any stored or passed
 * integer decodes to. Unless noted below, the first member of each enum is 0, which is the value
 * an unset field holds.
 */
using System;

using CysaRo.LocalizedStrings;

namespace Obsaro.Infrastructure
{
    /// <summary>
    /// Newer is -1 and Older is 1, so 0 is Equal and the sign of a result gives the direction.
    /// </summary>
    public enum ECompare
    {
        Newer = -1,
        Equal = 0,
        Older = 1
    }

    public enum EDataEntryStatus : int
    {
        Incomplete = 0,
        AutoComplete = 1,
        AllComplete = 2
    }

    public enum EDelimiter : int
    {
        Comma = 0,
        Space = 1,
        Tab = 2,
        Semicolon = 3,
        EqualSign = 4
    }

    public enum EDisplayUnitsAngularVelocity : int
    {
        DegreesPerSecond = 0,
        RadiansPerSecond = 1
    }

    public enum EDisplayUnitsCapacitance : int
    {
        PicoFarads = 0
    }

    public enum EDisplayUnitsCurrent : int
    {
        Amps = 0,
        KiloAmps = 1
    }

    public enum EDisplayUnitsLength : int
    {
        Millimeters = 0,
        Feet = 1,
        Inches = 2,
        Meters = 3
    }

    public enum EDisplayUnitsLinearVelocity : int
    {
        MetersPerSecond = 0,
        MillimetersPerSecond = 1,
        FeetPerSecond = 2,
        InchesPerSecond = 3
    }

    public enum EDisplayUnitsPower : int
    {
        Watts = 0,
        PercentNominal = 1
    }

    public enum EDisplayUnitsResistance : int
    {
        Ohms = 0
    }

    public enum EDisplayUnitsRotation : int
    {
        Degrees = 0,
        Radians = 1
    }

    public enum EDisplayUnitsTemperature : int
    {
        Celsius = 0,
        Fahrenheit = 1,
        Kelvin = 2,
        // names the callers of 011 use: Temp_Max bounds the display units (the preference
        // combo leaves it out); NA and EnterDisplayUnits name no unit of their own, and the
        // temperature binding converts them as Celsius.
        Temp_Max = 3,
        NA = 4,
        EnterDisplayUnits = 5
    }

    public enum EDisplayUnitsTime : int
    {
        Milliseconds = 0,
        Cycles = 1,
        Seconds = 2,
        Samples = 3
    }

    public enum EDisplayUnitsVoltage : int
    {
        Volts = 0,
        KiloVolts = 1
    }

    /// <summary>
    /// This is not a [Flags] enum: values run 1 to 11 in sequence, so OR-ing two members gives
    /// another member. For example, AN | BN is 1 | 2 = 3, which is CN.
    /// </summary>
    public enum EFaultPhases : int
    {
        None = 0,
        AN = 1,
        BN = 2,
        CN = 3,
        AB = 4,
        BC = 5,
        CA = 6,
        ABC = 7,
        ABN = 8,
        BCN = 9,
        CAN = 10,
        ABCN = 11
    }

    public enum ELegacyMotionUnits : int
    {
        English = 0,
        Metric = 1,
        Degrees = 2
    }

    /// <summary>
    /// Hertz60 is 0, so an unset value reads as 60 Hz. Unknown (-1) and LINE50_AND_60_HZ (4) are
    /// declared after Custom, out of value order.
    /// </summary>
    public enum ELineFrequency : int
    {
        Hertz60 = 0,
        Hertz50 = 1,
        Hertz25 = 2,
        Custom = 3,
        // names the callers of 017 use
        Unknown = -1,
        // names the callers of 011 use: any line frequency but 50 or 60 Hz, as the instrument
        // takes it
        LINE50_AND_60_HZ = 4,
    }

    /// <summary>
    /// Undefined is -1, which leaves the default 0 as Unrated. Numeric order does not track
    /// outcome: NotRun (3) falls between Warning (2) and Fail (4).
    /// </summary>
    public enum EPassFail : int
    {
        Undefined = -1,
        Unrated = 0,
        Pass = 1,
        Warning = 2,
        NotRun = 3,
        Fail = 4,
        NA = 5
    }

    public enum EPhase : int
    {
        Undefined = 0,
        A = 1,
        B = 2,
        C = 3,
        N = 4
    }

    public enum EPhaseNaming : int
    {
        ABC = 0,
        RST = 1,
        P048 = 2,
        P123 = 3,
        RYB = 4,
        RWB = 5,
        Unused = 6
    }

    public enum PelmeTraSecMode : int
    {
        Secondary = 0,
        Primary = 1
    }

    public enum ERotation : int
    {
        Normal = 0,
        Reverse = 1
    }

    /// <summary>
    /// Numbered differently from EDisplayUnitsTime: Seconds is 0 here but 2 there, and Milliseconds
    /// is 1 here but 0 there. A direct cast between the two therefore lands on a different unit.
    /// </summary>
    public enum ETimeBindingUnits : int
    {
        Seconds = 0,
        Milliseconds = 1,
        Cycles = 2,
        Microseconds = 3
    }

    public enum ETimestampFormat : int
    {
        DateOnly = 0,
        DateTimeMinutes = 1,
        DateTimeSeconds = 2
    }

    public enum ETransducer : int
    {
        Linear = 0,
        Rotary = 1
    }

    public enum ETravel : int
    {
        Linear = 0,
        Angular = 1
    }

    public enum EUnitsType : int
    {
        Time = 0,
        Length = 1,
        Rotation = 2,
        AngularVelocity = 3,
        LinearVelocity = 4,
        Current = 5,
        Voltage = 6,
        Capacitance = 7,
        Resistance = 8,
        Power = 9,
        VoltsperHertz = 10
    }

    public enum EVTConnect : int
    {
        Wye = 0,
        Delta = 1,
        OpenDelta = 2
    }

    public enum EVectorMode : int
    {
        Polar = 0,
        Cartesian = 1
    }

    public enum EVoltOrientation : int
    {
        LineNeutral = 0,
        LineLine = 1
    }
}
