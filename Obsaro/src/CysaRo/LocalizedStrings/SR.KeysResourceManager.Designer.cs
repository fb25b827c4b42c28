namespace CysaRo.LocalizedStrings
{
    using System;
    
    
    public partial class SR
    {
        
        internal partial class Keys_SR
        {
            
            public static global::System.Resources.ResourceManager resourceManager = new global::System.Resources.ResourceManager("CysaRo.LocalizedStrings.SR.srt", typeof(SR).Assembly);

            private static global::System.Globalization.CultureInfo _culture = null;

            public static global::System.Globalization.CultureInfo Culture
            {
                get { return _culture; }
                set { _culture = value; }
            }

            public static string GetString(string key) 
			{
				return resourceManager.GetString(key, _culture);
			}

			public static string GetString(string key, object[] args) 
			{
				return String.Format(resourceManager.GetString(key, _culture), args);
			}
		}
	}
}
