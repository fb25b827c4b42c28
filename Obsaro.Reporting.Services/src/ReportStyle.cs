/*
 * Holds the look of a report: header, footer and title text, whether the header and footer appear
 * on the first page, four font sizes, the logo and the margins. AsReportParameters turns these
 * into named parameters for the report definition. It does so lazily, and it also repairs an empty
 * title or an incomplete logo while it enumerates. The nested LogoInformation points to the
 * default logo until a caller replaces it.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Obsaro.Reporting.Services.Extensions;

namespace Obsaro.Reporting.Services
{
	/// <summary></summary>
	[System.Serializable]
	public class ReportStyle
	{
		/// <summary>The variance in font size for already defined report writers to use</summary>
		public enum FontSize
		{
			/// <summary></summary>
			Small,
			/// <summary></summary>
			Medium,
			/// <summary></summary>
			Large,
		}

		/// <summary>The text of the page footer.</summary>
		public string FooterText { get; set; }
		/// <summary>The text of the page header.</summary>
		public string HeaderText { get; set; }
		/// <summary>The title of the report.</summary>
		public string TitleText { get; set; }
		/// <summary>Whether the page header is printed on the first page.</summary>
		public bool PrintHeaderOnFirstPage { get; set; }
		/// <summary>Whether the page footer is printed on the first page.</summary>
		public bool PrintFooterOnFirstPage { get; set; }

		/// <summary>The regular font size of the text of a report; in points</summary>
		public int RegularFontSize { get; set; }
		/// <summary>The font size of all section titles, headings; in points</summary>
		public int SectionHeadingFontSize { get; set; }
		/// <summary>The font size within the page header of the report; in points</summary>
		public int HeaderFontSize { get; set; }
		/// <summary>The font size within the page footer of the report; in points</summary>
		public int FooterFontSize { get; set; }

		/// <summary>
		/// Set the Report Font size to easily adjust the report.  
		/// No need to individually set multiple or all font sizes. 
		/// </summary>
		public void SetFontSize(FontSize size)
		{
			// Sizes are set as a group in the order regular, section heading, page header, page
			// footer.
			switch (size)
			{
				case FontSize.Small: //8,10,8,8
					RegularFontSize = 8;
					SectionHeadingFontSize = 10;
					HeaderFontSize = 8;
					FooterFontSize = 8;
					break;
				case FontSize.Medium: //9,11,9,9
					RegularFontSize = 9;
					SectionHeadingFontSize = 11;
					HeaderFontSize = 9;
					FooterFontSize = 9;
					break;
				// Large, and any other value, gets the largest set.
				default: //10,13,10,10
					RegularFontSize = 10;
					SectionHeadingFontSize = 13;
					HeaderFontSize = 10;
					FooterFontSize = 10;
					break;
			}
		}

		/// <summary></summary>
		public LogoInformation Logo { get; set; }

		/// <summary>
		/// Gets and Sets the report margins. 
		/// StandardMargins are .5inch left/right, .2inch top and .1inch bottom
		/// </summary>
		public Margins ReportMargins { get; set; } = ReportHelper.StandardMargins;

		/// <summary>
		/// New styles use the small sizes and the default logo, and show the footer but not the
		/// header on the first page.
		/// </summary>
		internal ReportStyle()
		{
			SetFontSize(FontSize.Small);
			Logo = GetDefaultLogoInformation();
			PrintFooterOnFirstPage = true;
			PrintHeaderOnFirstPage = false;
		}

		/// <summary>Collects the style information into a list of report parameters for report building.</summary>
		/// <returns>A collection of ReportParameters</returns>
		public IEnumerable<ReportParameter> AsReportParameters()
		{
			// The body runs only while a caller enumerates the result; a null text simply omits
			// its parameter.
			if (FooterText != null)
				yield return "FooterText".ConstructParameter(FooterText);
			if (HeaderText != null)
				yield return "HeaderText".ConstructParameter(HeaderText);
			
			if (TitleText != null)
			{
				// An empty title is replaced with "[Title]" and stored back into TitleText, so the
				// change outlives this enumeration.
				if (TitleText == string.Empty)
					TitleText = "[Title]";
				yield return "TitleText".ConstructParameter(TitleText);
			}

			// Sizes are passed as point strings, e.g. 8 gives "8pt".
			yield return "RegularFontSizeInPoints".ConstructParameter(RegularFontSize + "pt");
			// Section headings feed "HeaderFontSizeInPoints", while the page header uses
			// "PageHeaderFontSizeInPoints".
			yield return "HeaderFontSizeInPoints".ConstructParameter(SectionHeadingFontSize + "pt");
			yield return "PageHeaderFontSizeInPoints".ConstructParameter(HeaderFontSize + "pt");
			yield return "PageFooterFontSizeInPoints".ConstructParameter(FooterFontSize + "pt");
			// Logo must not be null here; if either its path or its MIME type is empty, both are
			// replaced by the default.
			if (string.IsNullOrEmpty(Logo.Filename) || string.IsNullOrEmpty(Logo.MIMEType))
				Logo = GetDefaultLogoInformation();
			yield return "LogoMIMEType".ConstructParameter(Logo.MIMEType);
			yield return "LogoFilename".ConstructParameter(Logo.Filename);
		}

		/// <summary></summary>
		[System.Serializable]
		public class LogoInformation
		{
			internal LogoInformation()
			{
				// Defaults to the GIF under the startup folder given by IOHelper.
				Filename = IOHelper.GetFilenameDefaultLogo();
				MIMEType = "image/gif";
			}

			/// <summary></summary>
			public string Filename { get; set; }
			/// <summary></summary>
			public string MIMEType { get; set; }
		}

		/// <summary></summary>
		public LogoInformation GetDefaultLogoInformation()
		{
			// Returns a new instance on each call, so callers never share a LogoInformation
			// object.
			return new LogoInformation();

		}
	}
}
