/*
 * Turns images into bytes in a chosen format for storage. It also renders a plot's metafile as an
 * enlarged bitmap through a high-quality resize.
 */
using Solvonex.Instrumentation.Plotting;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Obsaro.Util
{
	public class ImageHelper
	{
		/// <summary>
		/// Converts the image to a byte array
		/// Useful for storing the image in the database
		/// Format uses standard image formats (gif, jpeg, png)
		/// </summary>
		public static byte[] ToByteArray(Image image, ImageFormat format)
		{
			byte[] result;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				image.Save(memoryStream, format);
				result = new byte[memoryStream.Length];
				// Save leaves the stream position at the end, so the stream is rewound before it
				// is read.
				memoryStream.Seek(0L, SeekOrigin.Begin);
				memoryStream.Read(result, 0, (int)memoryStream.Length);
			}
			return result;
		}

		/// <summary>
		/// By default the plot is rendered three times larger, so a 200x100 metafile becomes a
		/// 600x300 bitmap. A multiplier of zero or less returns the metafile as it is, and a
		/// missing metafile gives null.
		/// </summary>
		public static Image GetPlotImageForReport(Plot oPlotControl, int iMultiplierX = 3)
		{
			Image image = oPlotControl.GetMetaFile();
			if (image != null)
			{
				if (iMultiplierX > 0)
				{
					// The metafile is disposed after resizing, and only the new bitmap is
					// returned.
					using (image)
					{
						return ResizeImage(image, image.Width * iMultiplierX, image.Height * iMultiplierX);
					}
				}
				return image;
			}
			return null;
		}

		public static Bitmap ResizeImage(Image image, int width, int height)
		{
			Rectangle destRect = new Rectangle(0, 0, width, height);
			Bitmap bitmap = new Bitmap(width, height);
			bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.CompositingMode = CompositingMode.SourceCopy;
				graphics.CompositingQuality = CompositingQuality.HighQuality;
				graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
				graphics.SmoothingMode = SmoothingMode.HighQuality;
				graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
				using ImageAttributes imageAttr = new ImageAttributes();
				// TileFlipXY mirrors the source at its edges, so the border pixels are not blended
				// with empty space during interpolation.
				imageAttr.SetWrapMode(WrapMode.TileFlipXY);
				graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttr);
			}
			return bitmap;
		}

		/// <summary>
		/// Returns the first encoder whose MIME type matches exactly, or null if none does.
		/// </summary>
		private static ImageCodecInfo GetEncoderInfo(string mimeType)
		{
			int ixEncoder;
			ImageCodecInfo[] imageEncoders = ImageCodecInfo.GetImageEncoders();
			for (ixEncoder = 0; ixEncoder < imageEncoders.Length; ixEncoder++)
			{
				if (imageEncoders[ixEncoder].MimeType == mimeType)
				{
					return imageEncoders[ixEncoder];
				}
			}
			return null;
		}
	}
}
