/*
 * Builds, on first use, one shared ImageList of 18x18 rating icons loaded from bitmaps embedded in
 * this assembly. The first read of KbRatingsImageList calls BuildKbRatingsList, and every later
 * read returns the same cached list. The builder is static, so it uses the private instance made
 * by the static constructor to reach GetBitmap.
 */
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;
using System.Reflection;


namespace Obsaro.ObsaroTestAssistant.util
{
    public class DtaImagesHelper
    {
        private static ImageList s_oKbRatingsImages;

        public static ImageList KbRatingsImageList
        {
            get
            {
                // The list is built only once and then kept in the static field.
                if (s_oKbRatingsImages == null)
                {
                    BuildKbRatingsList();
                }
                return s_oKbRatingsImages;
            }
        }
                

        private static DtaImagesHelper s_oThisInstance;
        /// <summary>
        /// This runs before any static member is used, so s_oThisInstance already exists when
        /// BuildKbRatingsList calls GetBitmap.
        /// </summary>
        static DtaImagesHelper()
        {
            s_oThisInstance = new DtaImagesHelper();
        }

        private DtaImagesHelper(){}


        private static void BuildKbRatingsList()
        {


            s_oKbRatingsImages = new ImageList();
            s_oKbRatingsImages.ImageSize = new System.Drawing.Size(18, 18);
            
            
            // Each index from zero up to the number of ETestRatings names is cast to the enum, so
            // an image's index in the list equals the rating's numeric value.
            int iNumRatings = System.Enum.GetNames(typeof(ETestRatings)).Length;
            for (int i=0;i<iNumRatings;i++)
            {
                // For example, a rating named X loads the resource
                // "Obsaro.ObsaroTestAssistant.image.KbX.bmp".
                string sResourceName = string.Format("Obsaro.ObsaroTestAssistant.image.Kb{0}.bmp", ((ETestRatings)i).ToString()); ;
                System.Drawing.Bitmap bmpRating = s_oThisInstance.GetBitmap(sResourceName);
                // White pixels become transparent before the image is added.
                bmpRating.MakeTransparent(System.Drawing.Color.White);
                s_oKbRatingsImages.Images.Add(bmpRating);
            }
            s_oKbRatingsImages.TransparentColor = System.Drawing.Color.Transparent;
        }

        private System.Drawing.Bitmap GetBitmap(string sName)
        {
            // An unknown resource name gives a null stream, and the Bitmap constructor then
            // throws.
            return new System.Drawing.Bitmap(GetType().Assembly.GetManifestResourceStream(sName));
        }
        
    }
}
