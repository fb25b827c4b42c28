/*
 * Each ImageList property builds its list on first read from embedded PNG resources and keeps it
 * in a static field, so every panel shares one instance. The enum-based lists take their resource
 * names from the enum member names, ordered by value, so an enum value is also the image's index.
 * The class also tests whether a file loads as an image and maps image extensions to MIME types.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Obsaro.Util
{
    /// <summary>
    /// Image lists shared by the program's panels, built once from the images embedded as
    /// "Obsaro.Util.Images.&lt;name&gt;.png", and checks of image files.
    /// </summary>
    public static class GeneralImagesHelper
    {
        /// <summary>
        /// Indexes into IkkaCheckmarkImageList.
        /// </summary>
        public enum EIkkaCheckmarkImage
        {
            /// <summary>
            /// Enum.GetNames lists members by value, and the image index is the position in that
            /// list, so values must run from 0 without gaps. Each member needs a matching
            /// IkkaCheckmark_&lt;name&gt; resource.
            /// </summary>
            Checkmark_No = 0,
            Checkmark_Yes = 1,
            Checkmark_Yes_Partial = 2,
            Checkmark_Yellow = 3,
            Success = 4,
            Error = 5,
            Warning = 6,
            Discovery = 7
        }

        /// <summary>
        /// Indexes into FiltersImageList.
        /// </summary>
        public enum EFilterImage
        {
            /// <summary>
            /// The same rule applies with Filter_ resources; for example, DefinedNotSelected loads
            /// Filter_DefinedNotSelected at index 1.
            /// </summary>
            NotDefined = 0,
            DefinedNotSelected = 1
        }

        /// <summary>
        /// Each field stays null until its property is first read, then keeps the list for the rest
        /// of the run.
        /// </summary>
        private static ImageList s_oIkkaCheckmarkImageList;
        private static ImageList s_oFiltersImageList;
        private static ImageList s_oSmallArrowsImageList;
        private static ImageList s_oPassFailImageList;
        private static ImageList s_oWebServiceConnectedList;

        public static ImageList IkkaCheckmarkImageList =>
            s_oIkkaCheckmarkImageList ?? (s_oIkkaCheckmarkImageList = MakeList(Array.ConvertAll(Enum.GetNames(typeof(EIkkaCheckmarkImage)), s => "IkkaCheckmark_" + s)));

        public static ImageList FiltersImageList =>
            s_oFiltersImageList ?? (s_oFiltersImageList = MakeList(Array.ConvertAll(Enum.GetNames(typeof(EFilterImage)), s => "Filter_" + s)));

        /// <summary>
        /// 0 collapsed (right arrow), 1 expanded (down arrow).
        /// </summary>
        public static ImageList SmallArrowsImageList =>
            s_oSmallArrowsImageList ?? (s_oSmallArrowsImageList = MakeList("SmallArrowRight", "SmallArrowDown"));

        public static ImageList PassFailImageList =>
            s_oPassFailImageList ?? (s_oPassFailImageList = MakeList("Pass", "Fail"));

        /// <summary>
        /// 0 connected, 1 not connected.
        /// </summary>
        public static ImageList WebServiceConnectedList =>
            s_oWebServiceConnectedList ?? (s_oWebServiceConnectedList = MakeList("WebServiceConnected", "WebServiceNotConnected"));

        private static ImageList MakeList(params string[] asNames)
        {
            // All images are added at 16x16 with 32-bit colour, so alpha is kept. Each image is
            // reachable by its name as key as well as by index.
            ImageList oList = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
            foreach (string sName in asNames)
            {
                // A missing resource gives a null stream, and the Bitmap constructor then throws.
                using (Stream oStream = typeof(GeneralImagesHelper).Assembly.GetManifestResourceStream("Obsaro.Util.Images." + sName + ".png"))
                {
                    oList.Images.Add(sName, new Bitmap(oStream));
                }
            }
            return oList;
        }

        /// <summary>
        /// True when the file exists and holds an image.
        /// </summary>
        public static bool IsValidLogoFile(string sFilePath)
        {
            try
            {
                // Disposing the image releases the file, which Image.FromFile keeps open while the
                // image lives.
                using (Image oImage = Image.FromFile(sFilePath))
                {
                    return oImage.Width > 0 && oImage.Height > 0;
                }
            }
            catch (Exception)
            {
                // Any failure, such as a missing file or non-image content, counts as invalid
                // instead of reaching the caller.
                return false;
            }
        }

        /// <summary>
        /// The MIME type of an image file extension (".png", "jpg"...); null for others.
        /// </summary>
        public static string GetMimeType(string sExtension)
        {
            // Null counts as empty, and leading dots and letter case are ignored, so ".PNG" and
            // "png" both give "image/png".
            switch ((sExtension ?? string.Empty).TrimStart('.').ToLowerInvariant())
            {
                case "gif": return "image/gif";
                case "jpg":
                case "jpeg": return "image/jpeg";
                case "png": return "image/png";
                case "bmp": return "image/bmp";
                case "tif":
                case "tiff": return "image/tiff";
                default: return null;
            }
        }
    }
}
