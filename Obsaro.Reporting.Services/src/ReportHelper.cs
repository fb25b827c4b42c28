/*
 * Drives every way a report is produced: in-process through a modal report or progress dialog, or
 * in a separate reporter process that reads parameter and data files. Each entry point copies the
 * report's time units into the shared CurrentReportTimeUnits field. It then replaces oParms.Output
 * with a fresh target object built from the requested EReportOutput. For file targets it asks the
 * user for a file name through GetFilenameIfNeeded, and it renders nothing when that returns
 * false. The external path writes its files into a new temporary directory and deletes them and
 * the directory once the reporter exits.
 */
using System;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Obsaro.Util;
using Obsaro.Reporting.Services.Data;
using Obsaro.Reporting.Services.UI;
using CysaRo.LocalizedStrings;
using Obsaro.Infrastructure;
using Obsaro.UI.Shared;


namespace Obsaro.Reporting.Services
{
	/// <summary></summary>
	public static class ReportHelper
	{
		#region Variables

		/// <summary>
		/// Margins counts in hundredths of an inch, so 50 is half an inch;
		/// ReportStyle.ReportMargins defaults to this very instance, so changing its properties
		/// changes every style that kept the default.
		/// </summary>
		public static Margins StandardMargins = new Margins(50, 50, 20, 10);

		/// <summary>
		/// Same top and bottom as StandardMargins, but 25 (a quarter inch) on the left and right.
		/// </summary>
		public static Margins BriefSummaryMargins = new Margins(25, 25, 20, 10);

		#endregion

		#region Constant
		/// <summary>
		/// Overwritten from ReportParameters.ReportTimeUnits by every render entry point before any
		/// dialog opens; the last call wins.
		/// </summary>
		public static EDisplayUnitsTime CurrentReportTimeUnits;
		#endregion

		/// <summary></summary>
		public static bool RunReportInSubprocess { get; set; }
		/// <summary></summary>
		public static bool RunBatchInSubprocess { get; set; }



		#region ReportViewer2010

		/// <summary></summary>
		/// <param name="eOutput"></param>
		/// <param name="oParms"></param>
		/// <param name="oOwner"></param>
		[Obsolete("use: RenderReport", true)]
		public static void BasicRenderReport(EReportOutput eOutput, ReportParameters oParms, Form oOwner)
		{
		}

		/// <summary></summary>
		public static void RenderReport(EReportOutput eOutput, ReportParameters oParms, Form oOwner)
		{
			CurrentReportTimeUnits = oParms.ReportTimeUnits;
			// A fresh target object replaces any earlier Output, so a file name set on a previous
			// target is dropped here and set again by the prompt below.
			oParms.Output = GetOutput(eOutput);
			// False when the user cancels the save dialog or an existing file can't be deleted;
			// the report dialog is then never shown.
			if (GetFilenameIfNeeded(eOutput, oParms, oOwner))
			{
				SimpleReportDialog dlgReport = new SimpleReportDialog(oParms, eOutput);
				if (eOutput == EReportOutput.Preview)
				{
					dlgReport.WindowState = FormWindowState.Maximized;
				}
				dlgReport.Owner = oOwner;
				dlgReport.Icon = oOwner.Icon;
				// The wait cursor stays on the owner while the modal dialog runs and is restored
				// only after it closes.
				oOwner.Cursor = Cursors.WaitCursor;
				dlgReport.ShowDialog(oOwner);
				oOwner.Cursor = Cursors.Default;
				dlgReport.Dispose();
			}
		}

		/// <summary></summary>
		/// <param name="oParms"></param>
		/// <param name="oOwner"></param>
		/// <param name="bAutoTimeProgress"></param>
		[Obsolete("use: RenderReportAdv", true)]
		public static void BasicRenderReportExternal(ReportParameters oParms, Form oOwner, bool bAutoTimeProgress)
		{
		}

		#endregion

		/// <summary></summary>
		/// <param name="oParms"></param>
		/// <param name="oOwner"></param>
		public static void RenderReportAdv(ReportParameters oParms, Form oOwner)
		{
			EReportOutput eOutput = oParms.ReportOutput;
			oParms.Output = GetOutput(eOutput);
			// A null literal can't convert to EReportOutput, so this call binds to the private
			// overload and passes no prepared data.
			if (GetFilenameIfNeeded(eOutput, oParms, oOwner))
				RenderReport(null, oParms, oOwner);		// oDataSource = null
		}

		/// <summary></summary>
		public static void RenderAsExternalReport(ReportDataBase oData, ReportParameters oParms, Form oOwner)
		{
			// Unlike RenderReportAdv, this neither rebuilds Output nor prompts for a file, so a
			// file target must already carry its Filename.
			RenderReport(oData, oParms, oOwner);
		}

		private static void RenderReport(ReportDataBase oData, ReportParameters oParms, Form oOwner)
		{
			CurrentReportTimeUnits = oParms.ReportTimeUnits;
			EReportOutput eOutput = oParms.ReportOutput;
			string sMsg;
			if (eOutput == EReportOutput.Printer)
			{
				sMsg = SR.Reports_WritingToPrinter;
			}
			else if (eOutput == EReportOutput.Preview)
			{
				sMsg = SR.Reports_WritingPreview;
			}
			else
			{
				// Any output other than printer or preview must be a ReportOutputToFile; another
				// target type makes this cast throw.
				ReportOutputToFile oFile = (ReportOutputToFile)oParms.Output;
				sMsg = SR.Reports_WritingTo(oFile.Filename);
			}

			oOwner.Cursor = Cursors.WaitCursor;
			// Stored on the parameters so code that receives only oParms can reach the owner form.
			oParms.OwnerForm = oOwner;
			using (ReportProgressDialog dlg = new ReportProgressDialog(sMsg, oData, oParms))
			{
				if (!(oOwner is MainFormBase))
				{
					// A dialog wider or taller than the owner is centred on the screen; otherwise
					// it is centred over the owner, e.g. owner Left 100, Width 800 and dialog
					// Width 400 give Left 300.
					if (oOwner.Width < dlg.Width || oOwner.ClientRectangle.Height < dlg.Height)
					{
						dlg.StartPosition = FormStartPosition.CenterScreen;
					}
					else
					{
						dlg.StartPosition = FormStartPosition.Manual;
						dlg.Left = oOwner.Left + (oOwner.Width - dlg.Width) / 2;
						dlg.Top = oOwner.Top + oOwner.ClientRectangle.Top + (oOwner.ClientRectangle.Height - dlg.Height) / 2;
					}
				}

				// A dialog that hid itself for a preview ends without closing, and under Mono only its
				// closing enables again the forms its ShowDialog disabled: they are enabled here.
				List<Form> cEnabled = Application.OpenForms.Cast<Form>().Where(oForm => oForm.Enabled).ToList();
				dlg.ShowDialog(oOwner);
				cEnabled.ForEach(oForm => oForm.Enabled = true);
			}
			oOwner.Cursor = Cursors.Default;
		}

		/// <summary></summary>
		/// <param name="sExternalReporter"></param>
		/// <param name="oParms"></param>
		/// <param name="oOwner"></param>
		public static void LaunchReporterAndWait(string sExternalReporter, ReportParameters oParms, Form oOwner)
		{
			// Empty until the builder fills them, so the finally block can tell which files exist.
			string sParamFile = string.Empty;
			string sDataFile = string.Empty;

			try
			{
				// A cancelled file prompt returns false with both names still empty, so the
				// finally block deletes nothing.
				if (!PrepareForExternalReportProcess(oParms, oOwner, out sParamFile, out sDataFile))
					return;

				// Returning here still runs the finally block, which removes whichever file was
				// created.
				if (sParamFile.Length == 0 || sDataFile.Length == 0)
					return;

				string sReporter = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), sExternalReporter);
				StringBuilder sbArgs = new StringBuilder();

				// The product tag is forwarded only when this process's own command line contains
				// it, ignoring case.
				if (Environment.CommandLine.IndexOf(ReportEngine.PRODUCT_SCE, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					sbArgs.Append(ReportEngine.PRODUCT_SCE);
				}

				sbArgs.Append(ReportEngine.REPORT_CONTEXT_FLAG + ReportEngine.PARMS_ARG_TAG + sParamFile + ReportEngine.DATA_ARG_TAG + sDataFile);
				// The UI culture name, e.g. "en-US", gives the reporter the same locale as this
				// process.
				sbArgs.Append(ReportEngine.LOCALE_TAG + Thread.CurrentThread.CurrentUICulture.Name);

				ProcessStartInfo oPsi = new ProcessStartInfo(sReporter, sbArgs.ToString());
				using (Process oProcess = new Process())
				{
					oProcess.StartInfo = oPsi;
					oProcess.Start();
					// Blocks the calling thread until the reporter exits, so the files are still
					// present while it reads them.
					oProcess.WaitForExit();
				}
			}
			catch (Exception x)
			{
				// Any failure in preparing, launching or waiting is shown to the user instead of
				// propagating; the finally block still runs.
				TellPrintError(x.Message);
				return;
			}
			finally
			{
				// The directory comes from the parameter file's path, or from the data file's path
				// if there is none; the files are deleted first because a non-recursive
				// Directory.Delete needs an empty folder.
				string sTempDir = !string.IsNullOrWhiteSpace(sParamFile)
					? Path.GetDirectoryName(sParamFile)
					: !string.IsNullOrWhiteSpace(sDataFile) ? Path.GetDirectoryName(sDataFile) : string.Empty;
				if (!string.IsNullOrWhiteSpace(sDataFile))
					File.Delete(sDataFile);
				if (!string.IsNullOrWhiteSpace(sParamFile))
					File.Delete(sParamFile);
				if (!string.IsNullOrEmpty(sTempDir))
					Directory.Delete(sTempDir);
			}
		}

		private static bool PrepareForExternalReportProcess(ReportParameters oParms,
			Form oOwner, out string sParamFile, out string sDataFile)
		{
			sParamFile = string.Empty;
			sDataFile = string.Empty;
			CurrentReportTimeUnits = oParms.ReportTimeUnits;
			EReportOutput eAction = oParms.ReportOutput;
			oParms.Output = GetOutput(eAction);
			if (!GetFilenameIfNeeded(eAction, oParms, oOwner))
				return false;

			// A new uniquely named folder for each run; the builder writes both files there and
			// returns their paths through the out parameters.
			string sOutDir = GetTemporaryDirectory();
			oParms.Type.GetBuilder().PrepareForExternalReportProcess(oParms, sOutDir, out sParamFile, out sDataFile);
			return true;
		}

		private static bool GetFilenameIfNeeded(EReportOutput eAction, ReportParameters oParms, IWin32Window oOwner)
		{
			// Printer and screen targets need no name and always return true.
			if (oParms.Output is ReportOutputToFile)
			{
				string sFilename = GetFilename(eAction, oParms, oOwner);
				if (String.IsNullOrEmpty(sFilename))
					return false;

				((ReportOutputToFile)oParms.Output).Filename = sFilename;
			}
			return true;
		}

		/// <summary>Asks the user for the file name of the output document.</summary>
		private static string GetFilename(EReportOutput eAction, ReportParameters oParms, IWin32Window oOwner)
		{
			DialogResult eResult = DialogResult.None;
			bool bIsWord = eAction == EReportOutput.Word;
			// The default file name is the report title with line breaks turned into spaces, e.g.
			// "Line one\nLine two" becomes "Line one Line two" before it is made valid.
			string sDocName = FileHelper.MakeValidFileName(oParms.Style.TitleText.Replace('\n', ' '));
			string sTitle = string.Empty;
			// Only the four file kinds get a dialog title; any other value leaves it empty.
			switch (eAction)
			{
				case EReportOutput.Excel:
					sTitle = SR.Report_XlsFileDlgTitle;
					break;
				case EReportOutput.Pdf:
					sTitle = SR.Report_PdfFileDlgTitle;
					break;
				case EReportOutput.Word:
					sTitle = SR.Report_WordFileDlgTitle;
					break;
				case EReportOutput.Html:
					sTitle = SR.Report_HtmlFileDlgTitle;
					break;
			}
			using (SaveFileDialog dlg = new SaveFileDialog
				{
					Filter = ((ReportOutputToFile)oParms.Output).Filter,
					Title = sTitle,
					RestoreDirectory = false,
					CheckPathExists = true,
					ValidateNames = true,
					OverwritePrompt = true,
					AddExtension = true,
					FileName = sDocName
				})
			{
				eResult = dlg.ShowDialog(oOwner);
				sDocName = dlg.FileName;
			}

			if (eResult == DialogResult.OK)
			{
				// The batch count is set here because a Word report with several batches is
				// written to several numbered files.
				oParms.Type.EnsureBatchCount(oParms);
				if (bIsWord && oParms.BatchCount > 1)
				{
					// The numbered files of an earlier multi-batch run are removed instead of the
					// single chosen file.
					CheckDeletePreviousWordBatchFiles(sDocName);
				}
				else if (File.Exists(sDocName))
				{
					// The user has already accepted the overwrite, so the old file is removed now;
					// if that fails, a warning is shown and null cancels the report.
					try
					{
						File.Delete(sDocName);
					}
					catch (Exception x)
					{
						MessageBox.Show(oOwner, SR.Report_FailedDelete(x.Message),
							SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return null;
					}
				}
				return sDocName;
			}
			return null;
		}



		// convert the enum value into a ReportOutput object
		private static ReportOutput GetOutput(EReportOutput eType)
		{
			// Preview, and any other unlisted value, falls through to the on-screen target.
			switch (eType)
			{
				case EReportOutput.Printer:
					return new ReportOutputToPrinter();
				case EReportOutput.Excel:
					return new ReportOutputToExcel();
				case EReportOutput.Pdf:
					return new ReportOutputToPdf();
				case EReportOutput.Word:
					return new ReportOutputToWord();
				case EReportOutput.Html:
					return new ReportOutputToHtml();
				default:
					return new ReportOutputToScreen();
			}

		}

		private static void CheckDeletePreviousWordBatchFiles(string sPath)
		{
			// The name ReportEngine builds for index -1 is used as a search pattern, and only the
			// chosen file's folder is searched.
			string sPattern = ReportEngine.GetWordBatchFilename(Path.GetFileName(sPath), -1);
			string[] sFiles = Directory.GetFiles(Path.GetDirectoryName(sPath), sPattern);
			foreach (string sFile in sFiles)
			{
				// A failed deletion is ignored so that one locked file doesn't stop the others
				// from being removed.
				try
				{
					File.Delete(sFile);
				}
				catch
				{
					// fuggetaboudit
				}

			}
		}

		/// <summary>
		/// Uses the shared StandardMargins instance.
		/// </summary>
		public static String CreateStandardDeviceInfo()
		{
			return SsrsReportImpl.CreateStandardDeviceInfo(StandardMargins);
		}

		public static String CreateStandardDeviceInfo(Margins reportMargins)
		{
			return SsrsReportImpl.CreateStandardDeviceInfo(reportMargins);
		}

		/// <summary></summary>
		/// <param name="sErrorMsg"></param>
		public static void TellPrintError(string sErrorMsg)
		{
			MessageBox.Show(Form.ActiveForm, SR.Report_PrintFailed(sErrorMsg), SR.Information,
				MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private static string ToInches(int hundrethsOfInch)
		{
			// Converts hundredths of an inch to a length string, e.g. 150 gives "1.5in"; the
			// invariant culture keeps the dot as the decimal separator.
			return (hundrethsOfInch / 100.0).ToString(CultureInfo.InvariantCulture) + "in";
		}

		/// <summary>Creates a new, uniquely named directory in the temporary folder.</summary>
		public static string GetTemporaryDirectory()
		{
			// A random name keeps runs from colliding; the caller owns the directory and must
			// delete it, as LaunchReporterAndWait does.
			string sDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(sDir);
			return sDir;
		}


	}
}
