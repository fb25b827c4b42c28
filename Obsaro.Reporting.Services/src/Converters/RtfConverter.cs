using System.Windows.Forms;

namespace Obsaro.Reporting.Services.Converters
{
	/// <summary>Turns the rich text of notes into the plain text a report shows.</summary>
	public static class RtfConverter
	{
		/// <summary>The text of the rich text; text that is not rich text is given back as it is.</summary>
		public static string GetTextFromRTF(string sRtf)
		{
			if (string.IsNullOrEmpty(sRtf) || !sRtf.TrimStart().StartsWith("{\\rtf"))
				return sRtf;
			using (RichTextBox oRtf = new RichTextBox())
			{
				oRtf.Rtf = sRtf;
				return oRtf.Text;
			}
		}
	}
}
