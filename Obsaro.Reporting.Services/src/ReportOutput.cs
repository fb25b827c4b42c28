/*
 * Marker types that tell the renderer where a report goes. The screen and printer targets carry no
 * data. File targets carry the output file name and the filter string used by the save dialog.
 * Each concrete file class starts with a null name and fixes its own filter. ReportHelper creates
 * these objects and sets Filename after the user picks a file.
 */
namespace Obsaro.Reporting.Services
{
	/// <summary>Abstract class which defines the report output target.</summary>
	public abstract class ReportOutput
	{
		#region construction
		/// <summary></summary>
		protected ReportOutput()
		{
		}
		#endregion
	}

	/// <summary>The report should be rendered to the user via an onscreen report preview.</summary>
	public class ReportOutputToScreen : ReportOutput
	{
		#region construction
		/// <summary></summary>
		public ReportOutputToScreen()
		{
		}
		#endregion
	}

	/// <summary>The report should be rendered to the user via the default printer.</summary>
	public class ReportOutputToPrinter : ReportOutput
	{
		#region construction
		/// <summary></summary>
		public ReportOutputToPrinter()
		{
		}
		#endregion
	}

	/// <summary>Extends ReportOutput to define the report should be output to a file.</summary>
	public abstract class ReportOutputToFile : ReportOutput
	{
		/// <summary></summary>
		public ReportOutputToFile(string filename, string filter)
		{
			// Filename may be null until the save dialog supplies it; the filter never changes
			// after construction.
			Filename = filename;
			Filter = filter;
		}

		/// <summary></summary>
		public string Filter { get; set; }
		/// <summary></summary>
		public string Filename { get; set; }
	}

	/// <summary>Extends ReportOutputToFile to define the report should be output as an Excel file.</summary>
	public class ReportOutputToExcel : ReportOutputToFile
	{
		#region construction

		/// <summary>
		/// Starts with no file name; GetFilenameIfNeeded fills it in later.
		/// </summary>
		public ReportOutputToExcel() : this(null)
		{
		}

		/// <summary>
		/// The filter uses the SaveFileDialog form "description | pattern", which limits the dialog
		/// to .xlsx files and lets AddExtension append that extension.
		/// </summary>
		public ReportOutputToExcel(string filename)
			: base(filename, "Excel Files (*.xlsx) | *.xlsx")
		{
		}
		#endregion
	}

	/// <summary>Extends ReportOutputToFile to define the report should be output as an Pdf file.</summary>
	public class ReportOutputToPdf : ReportOutputToFile
	{
		#region construction

		public ReportOutputToPdf() : this(null)
		{
		}

		public ReportOutputToPdf(string filename)
			: base(filename, "PDF Files (*.pdf) | *.pdf")
		{
		}
		#endregion
	}

	/// <summary>Extends ReportOutputToFile to define the report should be output as an Word file.</summary>
	public class ReportOutputToWord : ReportOutputToFile
	{
		#region construction

		public ReportOutputToWord() : this(null)
		{
		}

		public ReportOutputToWord(string filename)
			: base(filename, "Word Files (*.docx) | *.docx")
		{
		}
		#endregion
	}

	/// <summary>Extends ReportOutputToFile to define the report should be output as an Html file.</summary>
	public class ReportOutputToHtml : ReportOutputToFile
	{
		#region construction

		public ReportOutputToHtml() : this(null)
		{
		}

		public ReportOutputToHtml(string filename)
			: base(filename, "Html Files (*.html) | *.html")
		{
		}
		#endregion
	}
}
