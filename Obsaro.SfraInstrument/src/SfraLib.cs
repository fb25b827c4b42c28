using Obsaro.SfraInstrument.LocalizedStrings;

namespace Obsaro.SfraInstrument
{
    ///<summary>
    /// Provides a method to return a string from the resource file.  Used by the ListControlLocalizer
    /// to update textual information in a list control
    /// </summary> 
    public class SfraLib : BelreLio.ILocalizedStringProvider
    {
        /// <summary>
        /// The localizer is built once per process, around a new provider instance.
        /// </summary>
        static Obsaro.Util.ListControlLocalizer s_oLocalizer = new Obsaro.Util.ListControlLocalizer(new SfraLib());
        public static Obsaro.Util.ListControlLocalizer Localizer => s_oLocalizer;

        /// <summary>
        /// Gets localized string for given key.
        /// </summary>
        /// <param name="sKey">String key.</param>
        /// <returns>Returns localized string for given key.</returns>
        public string GetString(string sKey)
        {
            return SR.Keys_SR.GetString(sKey);
        }
    }
}
