namespace Obsaro.ObsaroTestAssistant.Properties
{
    /// <summary>
    /// The images the forms take from the project's resources: each is embedded as
    /// Obsaro.ObsaroTestAssistant.Properties.Resources.&lt;name&gt;.png and read anew on every use.
    /// </summary>
    internal class Resources
    {
        internal static System.Drawing.Bitmap btnNextImg
        {
            get
            {
                return GetBitmap("btnNextImg");
            }
        }

        internal static System.Drawing.Bitmap btnPrevImg
        {
            get
            {
                return GetBitmap("btnPrevImg");
            }
        }

        internal static System.Drawing.Bitmap info_icon48
        {
            get
            {
                return GetBitmap("info_icon48");
            }
        }

        private static System.Drawing.Bitmap GetBitmap(string sName)
        {
            return new System.Drawing.Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Obsaro.ObsaroTestAssistant.Properties.Resources." + sName + ".png"));
        }
    }
}
