using System;
using LogicNP.CryptoLicensing;

using Obsaro.Licensing.Util;

namespace Obsaro.Licensing
{
    /// <summary>
    /// The product's licence: a CryptoLicense with its storage mode and validation key, the
    /// licence service it activates against, and the Obsaro expiration rules.
    /// </summary>
    public class ObsaroCryptoLicense : CryptoLicense
    {
        public ObsaroCryptoLicense(LicenseStorageMode eStorageMode, string sValidationKey)
            : base(eStorageMode, sValidationKey)
        {
        }

        /// <summary>
        /// The licence web service that serials are activated and deactivated against.
        /// </summary>
        public string LicenseServiceURL { get; set; }

        /// <summary>
        /// The licence service's settings file (names the product and its version).
        /// </summary>
        public string LicenseServiceSettingsFilePath { get; set; }

        /// <summary>
        /// The date the licence expires (DateTime.MaxValue when it has none).
        /// </summary>
        public DateTime ObsaroExpirationDate()
        {
            return DateExpires;
        }

        /// <summary>
        /// True once an expiring licence has passed its expiration date while it still runs.
        /// </summary>
        public bool IsInGracePeriod
        {
            get { return HasDateExpires && SystemTime.Now.Date > ObsaroExpirationDate().Date; }
        }

        /// <summary>
        /// The value of one field of the licence's user data, held as "name=value" entries joined
        /// by sSeparator; empty when the field is absent.
        /// </summary>
        public string GetUserDataFieldValue(string sFieldName, string sSeparator)
        {
            foreach (string sEntry in UserData.Split(new string[] { sSeparator }, StringSplitOptions.RemoveEmptyEntries))
            {
                int iEquals = sEntry.IndexOf('=');
                if (iEquals > 0 && sEntry.Substring(0, iEquals).Trim().Equals(sFieldName, StringComparison.OrdinalIgnoreCase))
                {
                    return sEntry.Substring(iEquals + 1).Trim();
                }
            }
            return string.Empty;
        }
    }
}
