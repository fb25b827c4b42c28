/*
 * Exposes three read-only, application-scoped settings, each read by name from the settings store
 * and cast to its type. When the config has no entry, the DefaultSettingValue applies.
 */
namespace Obsaro.ObsaroTestAssistant.Properties
{
    /// <summary>
    /// The program's application settings: their values come from the applicationSettings section
    /// of the exe's config (App.config), else from the defaults written here.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that reads from several threads are
        /// serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Application scope gives these properties no setter, so a value changes only through the
        /// config file. The string default "False" is converted to bool.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Force_Dta_Logging
        {
            get
            {
                return ((bool)(this["Force_Dta_Logging"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SimulationScript
        {
            get
            {
                return ((string)(this["SimulationScript"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Enabled")]
        public string AutoInstrumentSelection
        {
            get
            {
                return ((string)(this["AutoInstrumentSelection"]));
            }
        }
    }
}
