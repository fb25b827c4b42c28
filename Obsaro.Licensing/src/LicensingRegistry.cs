using System;
using System.Globalization;
using Microsoft.Win32;

namespace Obsaro.Licensing.Infrastructure
{
    /// <summary>
    /// The licensing values kept for one product in the current user's registry
    /// (HKCU\Software\Obsaro\Licensing\&lt;product&gt;): the activation key, the temporary licence
    /// key, the date of the last expiration reminder and the last registration form. Values are
    /// read when constructed and written by SaveLicensingRegistrySettings.
    /// </summary>
    public class LicensingRegistry
    {
        private const string REGISTRY_ROOT = @"Software\Obsaro\Licensing";

        private readonly string m_sKeyPath;

        public LicensingRegistry(string sValidationKey, string sProductName)
        {
            m_sKeyPath = REGISTRY_ROOT + @"\" + (string.IsNullOrEmpty(sProductName) ? "Default" : sProductName);
            ActivationKey = string.Empty;
            TemporaryKey = string.Empty;
            RegistrationXml = string.Empty;
            LastNotification = DateTime.MinValue;

            using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(m_sKeyPath))
            {
                if (oKey != null)
                {
                    ActivationKey = (string)oKey.GetValue("ActivationKey", string.Empty);
                    TemporaryKey = (string)oKey.GetValue("TemporaryKey", string.Empty);
                    RegistrationXml = (string)oKey.GetValue("RegistrationXml", string.Empty);
                    long lTicks;
                    if (long.TryParse((string)oKey.GetValue("LastNotification", string.Empty), NumberStyles.Integer, CultureInfo.InvariantCulture, out lTicks))
                    {
                        LastNotification = new DateTime(lTicks);
                    }
                }
            }
        }

        public string ActivationKey { get; set; }

        public string TemporaryKey { get; set; }

        public DateTime LastNotification { get; set; }

        public string RegistrationXml { get; set; }

        public void SaveLicensingRegistrySettings()
        {
            using (RegistryKey oKey = Registry.CurrentUser.CreateSubKey(m_sKeyPath))
            {
                oKey.SetValue("ActivationKey", ActivationKey ?? string.Empty);
                oKey.SetValue("TemporaryKey", TemporaryKey ?? string.Empty);
                oKey.SetValue("RegistrationXml", RegistrationXml ?? string.Empty);
                oKey.SetValue("LastNotification", LastNotification.Ticks.ToString(CultureInfo.InvariantCulture));
            }
        }
    }
}
