using Obsaro.Infrastructure;
using Obsaro.Preferences;

namespace Obsaro.UI.Shared
{
    /// <summary>
    /// Fully qualified, so the type resolves to Obsaro.Preferences even though
    /// Obsaro.Infrastructure is also imported.
    /// </summary>
    public delegate void PreferencesChangedEventHandler(object sender, Obsaro.Preferences.PreferencesChangedEventArgs e);
}
