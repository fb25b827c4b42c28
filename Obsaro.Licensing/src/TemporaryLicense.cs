/*
 * Builds and checks five-character temporary license keys that encode a calendar day together with
 * a packed product definition. The constructor lists every definition the given product and
 * version can have, across all editions and, for ProtectionSuite and SFRA, every add-on
 * combination. Assigning TemporaryLicenseKey normalizes the text and tries each definition against
 * today and the next five days, storing the days remaining and the matched definition.
 * GenerateTemporaryLicenseKey is the issuing side: it encodes the date five days ahead, so an
 * issued key stays matchable for six calendar days, counting down from 5 to 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Obsaro.Licensing
{
    /// <summary>
    /// Represents a temporary (and hopefully single-use) license that a salesperson
    /// can provide to a customer for one-time evaluation of OBSARO software.
    /// </summary>
    public class TemporaryLicense
    {
        /// <summary>
        /// Key length checked by IsValidTemporaryLicenseKeyFormat and used to trim the base-36
        /// code.
        /// </summary>
        public const int s_iTemporaryLicenseKeyLength = 5;
        /// <summary>
        /// Used both as the offset added when generating a key and as the last day offset searched
        /// when evaluating one.
        /// </summary>
        public const int s_iMaximumTemporaryLicenseDays = 5;

        private string m_sTemporaryLicenseKey = string.Empty;
        private int m_iNumDaysRemaining;
        private int m_iTemporaryLicenseProductDefinition;
        /// <summary>
        /// Candidate definitions to match against. The constructor replaces the list, and it is
        /// empty for Product.Unknown, so every key then evaluates to 0 days.
        /// </summary>
        private List<int> m_cProductDefinitions = new List<int>();

        public enum Product
        {
            Unknown = 0,
            DTA = 1000000,
            ProtectionSuite = 2000000,
            P61850Test = 3000000,
            F6MultiAmpConfig = 4000000,
            F6Test = 5000000,
            SFRA = 6000000
        }

        public enum Edition_P61850Test
        {
            Basic = 0,
            Professional
        }

        public enum Edition_SFRA
        {
            Viewer = 0,
            Professional = 1
        }

        public enum Edition_F6MultiAmpConfig
        {
            Professional = 0
        }

        public enum Edition_F6Test
        {
            Professional = 0
        }

        public enum Edition_DTA
        {
            Professional = 0
        }

        public enum Edition_ProtectionSuite
        {
            Administrator = 0,
            Electrician = 1,
            Professional = 2,
            Calibration = 3,
            Developer = 4,
            Inspector = 5,
            FieldTest = 6,
            Supervisor = 7,
            Basic = 8,
            ControlPanel = 9,
            OfficeEdition = 10,
            Advanced = 11,
            Enterprise_Administrator = 50,
            Enterprise_Electrician = 51,
            Enterprise_Professional = 52,
            Enterprise_Calibration = 53,
            Enterprise_Developer = 54,
            Enterprise_Inspector = 55,
            Enterprise_FieldTest = 56,
            Enterprise_Supervisor = 57,
            Enterprise_Basic = 58,
            Enterprise_ControlPanel = 59,
            Enterprise_ObsaroDeveloper = 60,
            Enterprise_Advanced = 61
        }

        /// <summary>
        /// The flags sit in bits 8 to 10, so they can be ORed into an edition number without
        /// touching editions below 256.
        /// </summary>
        public enum ProtectionSuite_Addons
        {
            PowerBase7 = 1 << 8,
            PowerBaseLite = 1 << 9,
            Administrator = 1 << 10
        }

        public enum SFRA_Addons
        {
            ObsaroDatabase = 1 << 8
        }

        /// <summary>
        /// Packs the value as product + edition*10000 + minor*100 + major. For example, SFRA,
        /// version 3.1, edition 1 gives 6000000 + 10000 + 100 + 3 = 6010103. The fields stay apart
        /// only while major and minor are below 100.
        /// </summary>
        public static int ProductDefinition(Product eProduct, int iMajorVersion, int iMinorVersion, int iEdition)
        {
            return ((int)eProduct + ((10000 * iEdition) + (100 * iMinorVersion) + iMajorVersion));
        }

        public static int GetEdition(Product eProduct, int iTemporaryLicenseProductDefinition)
        {
            // Integer division strips the product base and the version digits: 6010103 for SFRA
            // gives 10103/10000 = 1. With the ObsaroDatabase add-on the edition is 1|256 = 257 and
            // the definition is 8570103, and the masking below brings it back to 1.
            int iEdition = (iTemporaryLicenseProductDefinition - (int)eProduct) / 10000;

            if (eProduct == Product.ProtectionSuite)
            {
                int iBitMask = ~GetProductAddOnMask(typeof(ProtectionSuite_Addons));
                iEdition &= iBitMask;
            }

            if (eProduct == Product.SFRA)
            {
                int iBitMask = ~GetProductAddOnMask(typeof(SFRA_Addons));
                iEdition &= iBitMask;
            }

            return iEdition;
        }

        public static int GetProductAddOns(Type eProductAddOnType, int iTemporaryLicenseProductDefinition)
        {
            // Get the BitMask for the Add-ons
            int iBitMask = GetProductAddOnMask(eProductAddOnType);
            
            // Mask off
            return (iTemporaryLicenseProductDefinition & iBitMask);
        }

        // Get the Mask for a given Add-on "Enum" type.
        public static int GetProductAddOnMask(Type eProductAddOnType)
        {
            // ORs every value of the flags enum. For ProtectionSuite_Addons this is 256|512|1024 =
            // 1792.
            int nMask = 0;

            // Go thru all Add-on flag enums.
            foreach (int nFlagValue in Enum.GetValues(eProductAddOnType))
            {
                nMask |= nFlagValue;
            }

            return nMask;
        }

        public TemporaryLicense(Product eProduct, int iMajorVersion, int iMinorVersion)
        {
            m_cProductDefinitions = GetTemporaryKeyProductCodeDefinitions(eProduct, iMajorVersion, iMinorVersion);
        }
        public string TemporaryLicenseKey
        {
            get { return m_sTemporaryLicenseKey; }
            set
            {
                // Keys are trimmed and upper-cased with the invariant culture before matching, so
                // " ab1cd " is stored as "AB1CD". Every assignment re-runs the search and
                // overwrites NumDaysRemaining and TemporaryLicenseProductDefinition. A null value
                // throws on Trim.
                m_sTemporaryLicenseKey = value.Trim().ToUpper(CultureInfo.InvariantCulture);
                NumDaysRemaining = EvaluateTemporaryLicenseKey();
            }
        }

        public int NumDaysRemaining
        {
            get { return m_iNumDaysRemaining; }
            set { m_iNumDaysRemaining = value; }
        }

        public int TemporaryLicenseProductDefinition
        {
            get { return m_iTemporaryLicenseProductDefinition; }
            set { m_iTemporaryLicenseProductDefinition = value; }
        }

        public bool IsValidTemporaryLicenseKeyFormat()
        {
            // An unset key is empty and fails here. Only ASCII digits and upper-case letters pass,
            // and the setter's upper-casing turns ASCII lower-case input into these.
            if (TemporaryLicenseKey.Length != s_iTemporaryLicenseKeyLength)
            {
                return false;
            }

            for (int i = 0; i < s_iTemporaryLicenseKeyLength; i++)
            {
                if (TemporaryLicenseKey[i] >= '0' && TemporaryLicenseKey[i] <= '9')
                {
                    continue;
                }
                if (TemporaryLicenseKey[i] >= 'A' && TemporaryLicenseKey[i] <= 'Z')
                {
                    continue;
                }
                return false;
            }
            return true;
        }

        private int EvaluateTemporaryLicenseKey()
        {
            // Reset first so that a failed search leaves 0. This tells a non-match apart from a
            // match on the last valid day, since both return 0 days.
            TemporaryLicenseProductDefinition = 0;
            foreach (int iProductDefinition in m_cProductDefinitions)
            {
                // The time of day is dropped, so the comparison works on whole calendar days taken
                // from Util.SystemTime.
                DateTime oDate = new DateTime(Util.SystemTime.Now.Year, Util.SystemTime.Now.Month, Util.SystemTime.Now.Day);

                for (int i = 0; i <= s_iMaximumTemporaryLicenseDays; ++i)
                {
                    if (CreateTemporaryLicenseKeyCode(oDate, iProductDefinition).Equals(TemporaryLicenseKey))
                    {
                        TemporaryLicenseProductDefinition = iProductDefinition;
                        // The returned offset is the number of days remaining. A key generated
                        // today matches at offset 5, and the same key five days later matches at
                        // offset 0. The first matching definition wins.
                        return (i);
                    }
                    oDate = oDate.AddDays(1.0);
                }
            }
            return (0);
        }

        public static string GenerateTemporaryLicenseKey(DateTime oMonDayYear, int iProductDefinition)
        {
            // Shifting the encoded date forward by the maximum is what makes the evaluator's
            // offset count down as days pass.
            oMonDayYear = oMonDayYear.AddDays(s_iMaximumTemporaryLicenseDays);
            return CreateTemporaryLicenseKeyCode(oMonDayYear, iProductDefinition);
        }

        private static string CreateTemporaryLicenseKeyCode(DateTime oDateTime, int iProductDefinition)
        {
            string sTemporaryLicenseKey = string.Empty;

            long l100000 = 60466176;
            long l97 = 97;
            // The day number is truncated to whole days, dropping the .5 a midnight date gives. It
            // is then added to the product definition and multiplied by 97.
            long lCode = ((long)ToJulianDate(oDateTime) + iProductDefinition) * l97;
            // The decimal digits are reversed and parsed again, so trailing zeros vanish: 12300
            // becomes 321.
            long lTemp = long.Parse((new string((Enumerable.Reverse(lCode.ToString().ToCharArray())).ToArray())));
            long lLeftOver = 0;
            Math.DivRem(lTemp, l100000, out lLeftOver);
            lLeftOver = lLeftOver + 1679616;
            sTemporaryLicenseKey = ConvertToBase36(lLeftOver);
            // A result one character longer than the key length loses its first character, keeping
            // the low-order base-36 digits.
            if (sTemporaryLicenseKey.Length == s_iTemporaryLicenseKeyLength + 1)
            {
                sTemporaryLicenseKey = sTemporaryLicenseKey.Substring(1);
            }
            return (sTemporaryLicenseKey);
        }

        private static string ConvertToBase36(long lDividend)
        {
            const int iBase = 36;
            StringBuilder oStringBuilder = new StringBuilder();
            List<char> cCharacters = new List<char>();
            long lQuotient;
            // Repeated division by 36 yields digits from least significant upwards, so they are
            // reversed afterwards. For example, 71 gives remainders 35 ("Z") and then 1, producing
            // "1Z". A value of 0 or less produces an empty string.
            for (; lDividend > 0; lDividend = lQuotient)
            {
                lQuotient = lDividend / iBase;
                long lRemainder = lDividend - lQuotient * iBase;
                char cCharacter = (char)((lRemainder < 10) ? ('0' + lRemainder) : ('A' + (lRemainder - 10)));
                cCharacters.Add(cCharacter);
            }
            cCharacters.Reverse();
            foreach (char cCharacter in cCharacters)
            {
                oStringBuilder.Append(cCharacter);
            }

            // Ambiguous characters that we almost never want to result in a key.
            oStringBuilder = oStringBuilder.Replace('0', '8');
            // After both replacements a generated key never contains "0" or "O", and values that
            // differ only in those digits give the same key.
            oStringBuilder = oStringBuilder.Replace('O', 'N');

            return (oStringBuilder.ToString());
        }

        public static double ToJulianDate(DateTime date)
        {
            // Converts the OLE Automation day count to a Julian date by a fixed offset, so dates
            // at midnight give values ending in .5.
            return (date.ToOADate() + 2415018.5);
        }

        public static List<int> GetTemporaryKeyProductCodeDefinitions(Product eProduct, int iMajorVersion, int iMinorVersion)
        {
            List<int> cProductDefinitions = new List<int>();
            Type eEditionsType = null;

            // Each product maps to its edition enum. Unknown, or any other value, returns an empty
            // list.
            switch (eProduct)
            {
                case Product.DTA:
                    eEditionsType = typeof(Edition_DTA);
                    break;
                case Product.F6MultiAmpConfig:
                    eEditionsType = typeof(Edition_F6MultiAmpConfig);
                    break;
                case Product.F6Test:
                    eEditionsType = typeof(Edition_F6Test);
                    break;
                case Product.P61850Test:
                    eEditionsType = typeof(Edition_P61850Test);
                    break;
                case Product.ProtectionSuite:
                    eEditionsType = typeof(Edition_ProtectionSuite);
                    break;
                case Product.SFRA:
                    eEditionsType = typeof(Edition_SFRA);
                    break;
                default:
                    return cProductDefinitions;
            }

            foreach (int iEdition in Enum.GetValues(eEditionsType))
            {
                if (eProduct == Product.ProtectionSuite)
                {
                    // Number of Addons
                    int nAddOns = Enum.GetValues(typeof(ProtectionSuite_Addons)).Length;

                    // Number of Addon Bit Combinations (a power of 2).
                    int nCombinations = (int)Math.Pow(2, nAddOns);

                    // Get MASK value for the lowest Addon.
                    int nLowestAddonFlag = ((int[])Enum.GetValues(typeof(ProtectionSuite_Addons)))[0];

                    for (int i = 0; i < nCombinations; i++)
                    {
                        // OR this BIT pattern with the edition.
                        int nCombinedEdition = iEdition | (i * nLowestAddonFlag);

                        // Get Temporary License Key Code with these add-ons.
                        int iProductDefinition = ProductDefinition(eProduct, iMajorVersion, iMinorVersion,  nCombinedEdition);

                        // Add it to our list.
                        cProductDefinitions.Add(iProductDefinition);
                    }
                }
                // SFRA Case
                else if (eProduct == Product.SFRA)
                {
                    // Number of Addons
                    int nAddOns = Enum.GetValues(typeof(SFRA_Addons)).Length;

                    // Number of Addon Bit Combinations (a power of 2).
                    int nCombinations = (int)Math.Pow(2, nAddOns);

                    // Get MASK value for the lowest Addon.
                    int nLowestAddonFlag = ((int[])Enum.GetValues(typeof(SFRA_Addons)))[0];

                    // SFRA has a single add-on, so each edition gives two definitions: one without
                    // ObsaroDatabase and one with it (edition | 256).
                    for (int i = 0; i < nCombinations; i++)
                    {
                        // OR this BIT pattern with the edition.
                        int nCombinedEdition = iEdition | (i * nLowestAddonFlag);

                        // Get Temporary License Key Code with these add-ons.
                        int iProductDefinition = ProductDefinition(eProduct, iMajorVersion, iMinorVersion, nCombinedEdition);

                        // Add it to our list.
                        cProductDefinitions.Add(iProductDefinition);
                    }
                }
                else
                {
                    // Products without add-ons get one definition per edition. Each of their
                    // edition enums has a single Professional value except P61850Test, which has
                    // two.
                    int iProductDefinition = ProductDefinition(eProduct, iMajorVersion, iMinorVersion, iEdition);
                    cProductDefinitions.Add(iProductDefinition);
                }
            }

            return cProductDefinitions;
        }
    }
}
