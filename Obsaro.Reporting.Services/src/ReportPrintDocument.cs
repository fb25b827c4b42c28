/*
 * Turns a local report into printable pages and serves them to both preview and printing. On
 * construction, the whole report is rendered once in "IMAGE" format: the render callback opens one
 * stream per page in the page collection and closes the page before it. Preview shows those pages
 * in a dialog on the owner's UI thread. Its Print button runs the standard PrintDocument cycle,
 * where each OnPrintPage call draws the next stored page as a metafile. The page collection is
 * owned here and disposed with the document.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Obsaro.Reporting.Services.Data;
using Microsoft.Reporting.WinForms;

namespace Obsaro.Reporting.Services
{
	/// <summary></summary>
	internal class ReportPrintDocument : PrintDocument
	{
		/// <summary>
		/// Matches Preview so the call can be re-dispatched through Control.Invoke.
		/// </summary>
		private delegate void PreviewDelegate(string sTitle, Form oOwnerForm);

		private readonly ReportPageCollection m_cPages = new ReportPageCollection();
		/// <summary>
		/// Position of the next page to print; reset at the start of every print job so that
		/// printing again starts from the first page.
		/// </summary>
		private int m_ixCurrentPage;

		public int PageCount
		{
			get { return m_cPages.PageCount; }
		}

		/// <summary></summary>
		/// <param name="oLocalReport">LocalReport from <see cref="ReportViewer"/>.<see cref="ReportViewer.LocalReport"/>.</param>
		/// <param name="style"></param>
		public ReportPrintDocument(LocalReport oLocalReport, ReportStyle style)
		{
			// Every page is rendered up front, so PageCount is final as soon as the constructor
			// returns.
			RenderAllLocalReportPages(oLocalReport, style.ReportMargins);
		}

		/// <summary></summary>
		/// <param name="sTitle"></param>
		/// <param name="oOwnerForm"></param>
		public void Preview(string sTitle, Form oOwnerForm)
		{
			// Invoke blocks until the preview dialog on the owner's thread is closed.
			if (oOwnerForm.InvokeRequired)
			{
				// Forwards preview to a thread to the main thread
				oOwnerForm.Invoke(new PreviewDelegate(Preview), new Object[] {sTitle, oOwnerForm});
			}
			else
			{
				// Progress events bracket the time the preview dialog is open.
				ReportProgressDialog.ReportProgress(EReportProgress.StartPreview);
				using (ReportPreviewDialog oDlg = new ReportPreviewDialog(sTitle, m_cPages))
				{
					// Subscribed only while the dialog exists and removed before it is disposed.
					oDlg.ButtonPrint.Click += PreviewDlgPrint_Click;
					oDlg.ShowDialog(oOwnerForm);
					ReportProgressDialog.ReportProgress(EReportProgress.EndPreview);
					oDlg.ButtonPrint.Click -= PreviewDlgPrint_Click;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The base is disposed first, then the page streams this document owns.
			base.Dispose(disposing);
			if (disposing)
				m_cPages.Dispose();
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint(e);
			m_ixCurrentPage = 0;
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			using (Stream oPage = m_cPages.GetPage(m_ixCurrentPage))
			{
				// The stream is rewound because the metafile is read from its current position.
				oPage.Position = 0;
				using (Metafile oMetafile = new Metafile(oPage))
				{
					// The graphics origin sits at the printer's hard margin, so subtracting it
					// places the page at the paper's corner; e.g. HardMarginX 25 gives Left -25.
					Rectangle oPageRect = new Rectangle(e.PageBounds.Left - (int)e.PageSettings.HardMarginX,
						e.PageBounds.Top - (int)e.PageSettings.HardMarginY, e.PageBounds.Width, e.PageBounds.Height);
					e.Graphics.FillRectangle(Brushes.White, oPageRect);
					e.Graphics.DrawImage(oMetafile, oPageRect);
					m_ixCurrentPage++;
					// Printing stops after the last stored page; with 3 pages, the third call sets
					// the index to 3 and HasMorePages to false.
					e.HasMorePages = m_ixCurrentPage < PageCount;
				}
			}
		}

		private void RenderAllLocalReportPages(LocalReport localReport, Margins reportMargins)
		{
			Warning[] oWarnings;
			localReport.Render("IMAGE", ReportHelper.CreateStandardDeviceInfo(reportMargins),
				LocalReportCreateStreamCallback, out oWarnings);
			// The callback closes only the page before the one it opens, so the last page is
			// closed here once rendering ends.
			if (m_cPages.PageCount > 0)
				m_cPages.Close(m_cPages.PageCount - 1);
		}

		/// <summary></summary>
		/// <param name="name"></param>
		/// <param name="extension"></param>
		/// <param name="encoding"></param>
		/// <param name="mimeType"></param>
		/// <param name="willSeek"></param>
		private Stream LocalReportCreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek)
		{
			// Before a new page stream is handed out, the previous page is closed.
			if (m_cPages.PageCount > 0)
				m_cPages.Close(m_cPages.PageCount - 1);
			return m_cPages.Add();
		}

		private void PreviewDlgPrint_Click(object oSender, EventArgs e)
		{
			try
			{
				Print();
			}
			catch (Exception x)
			{
				ReportHelper.TellPrintError(x.Message);
			}
		}
	}
}
