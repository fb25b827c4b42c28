/*
 * Encodes an Image in the given format as a byte array by saving it to a memory stream, rewinding
 * to the start and copying the stream's contents out.
 */
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;

namespace Obsaro.Dta.Reporting.Services.Extensions
{
    internal static class ImageExtensions
    {
        internal static byte[] ToByteArray(this Image image, ImageFormat format)
        {
            byte[] imageByteArray;
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, format);
                imageByteArray = new byte[stream.Length];
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(imageByteArray, 0, (int)stream.Length);
            }
            return imageByteArray;
        }
    }
}
