using System.Text;

using static Obsaro.SFRA6DataModel.LocalizedStrings.SR;
using Obsaro.Util;
using Obsaro.IO;
using BelreLio;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This represents the containing project name space for localization purposes.
    /// </summary>
    public class Dta7DataModelLib : ILocalizedStringProvider  
    {
        /// <summary>
        /// Volts in one kilovolt: a kV value times this gives volts.
        /// </summary>
        public const double KV_TO_V = 1000.0;

        /// <summary>
        /// Created once per process and shared by every caller; the localizer reads its strings
        /// through a fresh instance of this class acting as the provider.
        /// </summary>
        private static ListControlLocalizer s_oLocalizer = new ListControlLocalizer(new Dta7DataModelLib());
        /// <summary>
        /// Property Localizer for access outside application
        /// </summary>
        /// <returns>Localizer</returns>
        public static ListControlLocalizer Localizer {
            get { return s_oLocalizer; }
        }

        /// <summary>
        /// Get the localized string associated with the given key from this application.
        /// </summary>
        /// <param name="sKey">the key</param>
        /// <returns>Return localized string.</returns>
        public string GetString(string sKey)
        {
            // Every key lookup is forwarded to the generated resource class, so the available keys
            // are exactly those it defines.
            return Keys_SR.GetString(sKey);
        }
    }
}
