namespace Obsaro.Dta.Reporting.Services.LocalizedStrings {
    public partial class SR
    {
        internal partial class Keys_SR
        {
            public static System.Globalization.CultureInfo Culture
            {
                get
                {
                    return _culture;
                }

                set
                {
                    _culture = value;
                }
            }

            public static string GetString(string key)
            {
                return resourceManager.GetString(key, _culture);
            }

            public static string GetString(string key, params object[] args)
            {
                return string.Format(resourceManager.GetString(key, _culture), args);
            }


            public static System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.srt", typeof(SR).Assembly);
            private static System.Globalization.CultureInfo _culture = null;
        }
    }
}
