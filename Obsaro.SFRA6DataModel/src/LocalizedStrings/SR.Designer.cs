namespace Obsaro.SFRA6DataModel.LocalizedStrings {
    public partial class SR {
        internal partial class Keys_SR {
            public static System.Globalization.CultureInfo Culture { get { return _culture; } set { _culture = value; } }

            public static string GetString(string key) {
                return resourceManager.GetString(key, _culture);
            }

            public static string GetString(string key, object[] args) {
                return string.Format( resourceManager.GetString(key, _culture), args);
            }

            public static System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("Obsaro.SFRA6DataModel.LocalizedStrings.SR.srt", typeof(SR).Assembly);
            private static System.Globalization.CultureInfo _culture = null;
        }
    }
}
