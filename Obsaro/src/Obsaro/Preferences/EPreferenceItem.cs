/*
 * Each item has an explicit value from Undefined = 0 to PreferencesChanged = 15, so an unset item
 * reads as Undefined and members can be reordered without renumbering.
 */
namespace Obsaro.Preferences
{
    public enum EPreferenceItem
    {
        Undefined = 0,
        ReferenceFrequency = 1,
        PhaseNaming = 2,
        TimeUnits = 3,
        LengthUnits = 4,
        VelocityUnits = 5,
        AngVelocityUnits = 6,
        RotationUnits = 7,
        VectorMode = 8,
        TemperatureUnits = 9,
        PriSec = 10,
        NominalVoltage = 11,
        NominalVoltageOrientation = 12,
        NominalCurrent = 13,
        ComplianceInit = 14,
        PreferencesChanged = 15,
    }
}
