using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.util
{
    /// <summary>
    /// Provides access to helper images.
    /// </summary>
    public class DtaHelpImagesHelper
    {	
        /// <summary>
        /// Created once by the static constructor, so the instance exists before any member is
        /// used.
        /// </summary>
        private static DtaHelpImagesHelper s_oThisInstance;//Reference to this class's new instance.

        private DtaHelpImagesHelper()
        {
        }

        static DtaHelpImagesHelper()
		{
            s_oThisInstance = new DtaHelpImagesHelper();
		}

        /// <summary>
        /// Gets a bitmap.
        /// </summary>
        /// <param name="sName">Image file name.</param>
        /// <returns>Bitmap for the image file.</returns>
        private Bitmap GetBitmap(string sName)
        {
            //Get the executing assembly.
            Assembly oAssembly = typeof(DtaHelpImagesHelper).Assembly;

            return new Bitmap(oAssembly.GetManifestResourceStream(sName));
        }
    } //End of class
} //End of namespace
