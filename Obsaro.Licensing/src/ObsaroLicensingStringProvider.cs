/*
 * Supplies localized text for licensing list controls: one static ListControlLocalizer wraps an
 * instance of this provider, and GetString looks keys up in LocalizedStrings.SR.Keys_SR.
 */
using System.Text;
using Obsaro.Licensing.Util;
using Obsaro.Util;
using BelreLio;

namespace Obsaro.Licensing
{
    public class ObsaroLicensingStringProvider:ILocalizedStringProvider
    {
        private static ListControlLocalizer s_oLocalizer = new ListControlLocalizer(new ObsaroLicensingStringProvider());
        public static ListControlLocalizer Localizer { get { return s_oLocalizer; } }
        public string GetString(string sKey)
        {
            return LocalizedStrings.SR.Keys_SR.GetString(sKey);
        }
    }
}
