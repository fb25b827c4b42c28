/*
 * Holds one process-wide CryptoLicense loaded from a file and caches what the rest of the program
 * shows about it: a feature bitmask, expiration text and days left. Load must run first. It stores
 * the validation key and path that the License setter and LicenseValid reuse, and the setter calls
 * Load again after saving so the cached values follow the new code. All state is static, so each
 * Load replaces everything an earlier one set.
 */
using System;
using System.Windows.Forms;
using System.Management;
using log4net;
using LogicNP.CryptoLicensing;
using System.Security.AccessControl;
using System.IO;

namespace Obsaro.Licensing
{
    public class OldLicensing
    {
        /// <summary>
        /// Internal max for number of features we'll support in this client.
        /// </summary>
        private const int MAX_FEATURES = 10;
        /// <summary>
        /// Set only by Load. The License getter returns an empty string until then, and the setter
        /// needs it to be non-null.
        /// </summary>
        private static CryptoLicense m_oLicense = null;
        /// <summary>
        /// Remembered from the last Load. LicenseValid checks codes against this key, which is
        /// empty before any Load.
        /// </summary>
        private static string m_sValidationKey = String.Empty;
        private static string m_sLicensePath = String.Empty;

        public static int Features { get; private set; }

        public static string ExpirationText { get; private set; }

        public static int DaysLeft { get; private set; }

        public static string EditionShortText { get; set; }

        public static string EditionLongText { get; set; }

        private OldLicensing()
        {
        }

        /// <summary>
        /// Gets or sets the license.
        /// </summary>
        /// <value>The license.</value>
        public static string License
        {
            get
            {
                string sReturnValue = "";

                if (m_oLicense != null)
                {
                    sReturnValue = m_oLicense.LicenseCode;
                }

                return sReturnValue;
            }

            set
            {
                // The new code is checked with the cached validation key first. An invalid code
                // throws ArgumentException and leaves the saved license unchanged.
                if (LicenseValid(value))
                {
                    m_oLicense.LicenseCode = value;
                    m_oLicense.Save();
                    // Reloading rebuilds the CryptoLicense from the saved file and refreshes
                    // Features, ExpirationText and DaysLeft.
                    Load(m_sValidationKey, m_sLicensePath);
                }
                else
                {
                    throw new ArgumentException("", value);
                }
            }
        }

        
		/// <summary>
		/// This function loads and verifies the license. It then caches the verification
		/// results to the properties above. This can be called repeatedly without
		/// any adverse effects.
		/// </summary>
		/// <param name="sValidationKey">Validation key.</param>
        /// <param name="sLicensePath">License path.</param>
		/// <returns>true=success, false=failure</returns>
		public static bool Load(string sValidationKey, string sLicensePath)
        {
            // Cache new values.
            m_sValidationKey = sValidationKey;
            m_sLicensePath = sLicensePath;

            // Clear cached values.
            Features = 0;
            ExpirationText = string.Empty;
            DaysLeft = 0;

            m_oLicense = new CryptoLicense(LicenseStorageMode.ToFile, sLicensePath, sValidationKey);


            if (File.Exists(sLicensePath))
            {
                m_oLicense.Load();
            }

            bool bValid = m_oLicense.Status == LicenseStatus.Valid;

            if (!bValid)
            {
                // This is a second attempt with FileStoragePath cleared. The path is put back
                // afterwards so a later Save in the License setter still writes to sLicensePath.
                m_oLicense.FileStoragePath = null;
                m_oLicense.Load();
                m_oLicense.FileStoragePath = sLicensePath;
                bValid = (m_oLicense.Status == LicenseStatus.Valid);
            }

            // Returns early only when nothing is valid and no file exists. An invalid file falls
            // through, so ExpirationText gets the invalid-license text and false is returned at
            // the end.
            if (!bValid && !File.Exists(sLicensePath))
            {
                return false;
            }

            // Get max. valid feature.
            if (bValid)
            {
                // Feature i sets bit i-1, so a license with features 1 and 3 gives Features = 1 +
                // 4 = 5. Features above MAX_FEATURES are never recorded.
                for (int i = 1; i <= MAX_FEATURES; i++)
                {
                    // Can we access this feature?
                    if (m_oLicense.IsFeaturePresentEx(i))
                    {
                        // Yes, we're licensed here. Set it.
                        Features |= (1 << (i - 1));
                    }
                }
            }

            // Get expiration date.
            DateTime dtExpiration = m_oLicense.DateExpires;
            short nDaysLeft = m_oLicense.RemainingUsageDays;
            // DateTime.MinValue and MaxValue both mean no expiration date, and a
            // RemainingUsageDays of Int16.MaxValue means no usage period.
            bool isExpirationDate = dtExpiration < DateTime.MaxValue && dtExpiration > DateTime.MinValue;
            bool isEvaluationPeriod = nDaysLeft < Int16.MaxValue;

            // Is this license valid?
            if (!bValid)
            {
                // Invalid expiration.
                ExpirationText = LocalizedStrings.SR.InvalidLicense;
                DaysLeft = 0;
            }
            // Does this license have an expiration date?
            else if (isExpirationDate)
            {
                ExpirationText = LocalizedStrings.SR.Expires(dtExpiration.ToString(Obsaro.Util.DateHelper.GetDateFormat(Obsaro.Infrastructure.ETimestampFormat.DateOnly)));
                TimeSpan diff = dtExpiration - DateTime.Now.Date;
                // Counts whole days from today's date to the expiry, e.g. an expiry on the 20th
                // seen on the 15th gives 5. An expiry that has already passed gives a negative
                // count.
                DaysLeft = (int)diff.TotalDays;
            }
            // Is it a "UsagePeriod" license?
            else if (isEvaluationPeriod)
            {
                ExpirationText = LocalizedStrings.SR.Evaluation(nDaysLeft);
                DaysLeft = nDaysLeft;
            }
            // No option - we have a perpetual license.
            else
            {
                ExpirationText = string.Empty;
                // Int32.MaxValue marks a perpetual license for callers of DaysLeft.
                DaysLeft = Int32.MaxValue;
            }

            //If the license is valid, return true, if something is wrong with the license return false
            return m_oLicense.Status == LicenseStatus.Valid;
        }

        /// <summary>
        /// Checks to see if a specific license is valid.
        /// </summary>
        /// <param name="sLicense">The license to check.</param>
        /// <returns></returns>
        public static bool LicenseValid(string sLicense)
        {
            // Any exception while parsing the code with the cached key is swallowed and reported
            // as invalid.
            try
            {
                CryptoLicense license = new CryptoLicense(sLicense, m_sValidationKey);
                return (license != null
                    && license.Status == LicenseStatus.Valid);
            }
            catch (Exception)
            {

            }

            return false;
        }
    }
}
