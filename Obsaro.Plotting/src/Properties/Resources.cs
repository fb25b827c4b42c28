/*
 * Lazily creates one ResourceManager for the resource base name
 * Obsaro.Plotting.Properties.Resources in this assembly, then reads the CloseIcon bitmap through
 * it.
 */
namespace Obsaro.Plotting.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images of the plotting part, read from its Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager s_oResourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (s_oResourceMan == null)
                {
                    s_oResourceMan = new ResourceManager("Obsaro.Plotting.Properties.Resources", typeof(Resources).Assembly);
                }
                return s_oResourceMan;
            }
        }

        internal static Bitmap CloseIcon
        {
            // GetObject returns null for a missing name, and casting null to Bitmap gives null
            // rather than an exception.
            get { return (Bitmap)ResourceManager.GetObject("CloseIcon"); }
        }
    }
}
