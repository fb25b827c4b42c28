/*
 * Implicitly numbered from Units = 0, so inserting a member shifts later values.
 */
namespace Obsaro.Preferences
{
    public enum EPreferenceHint
    {
        Units,
        General,
        Plot,
        AdvancedStyling,
        PreferenceChanged,
        Session
    }
}
