/*
 * Exposes each localized string of the quick help viewer as a static property that looks up its
 * resource by key through the nested Keys_SR. Keys_SR keeps one ResourceManager over this
 * assembly's SR.srt resources and one shared culture, so setting SR.Culture changes the language
 * of every later lookup.
 */
#pragma warning disable 1591

namespace Obsaro.DtaQuickHelpViewer.LocalizedStrings {
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    
    
    /// <summary>
    /// Gives typed access to the localized strings of the quick help viewer.
    /// </summary>
    public class SR {
        
        public static System.Globalization.CultureInfo Culture {
            get {
                return Keys_SR.Culture;
            }
            set {
                Keys_SR.Culture = value;
            }
        }

        public static string QuickHelp_NavigationLabel_Of {
            get {
                return Keys_SR.GetString(Keys_SR.QuickHelp_NavigationLabel_Of);
            }
        }

        public static string QuickHelp_NavigationLabel_Slide {
            get {
                return Keys_SR.GetString(Keys_SR.QuickHelp_NavigationLabel_Slide);
            }
        }
        
        internal class Keys_SR {
            
            /// <summary>
            /// Each key constant is the resource entry's name, which matches the property name in
            /// SR.
            /// </summary>
            public const string QuickHelp_NavigationLabel_Of = "QuickHelp_NavigationLabel_Of";
            
            public const string QuickHelp_NavigationLabel_Slide = "QuickHelp_NavigationLabel_Slide";
            
            public static System.Globalization.CultureInfo Culture {
                get {
                    return _culture;
                }
                set {
                    _culture = value;
                }
            }
            
            public static ResourceManager resourceManager = new ResourceManager("Obsaro.DtaQuickHelpViewer.LocalizedStrings.SR.srt", typeof(SR).Assembly);
            
            /// <summary>
            /// While null, ResourceManager picks the current thread's UI culture for each lookup.
            /// </summary>
            private static System.Globalization.CultureInfo _culture = null;
            
            public static string GetString(string key) {
                // A key missing from the resources returns null instead of throwing.
                return resourceManager.GetString(key, _culture);
            }
        }
    }
}
#pragma warning restore 1591
