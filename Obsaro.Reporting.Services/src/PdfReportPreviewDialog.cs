/*
 * Shows a PDF report in a viewer that fills the form, with a Print button above it; Preview loads
 * the document, and the button prints it through a print dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.PdfViewer;

namespace Obsaro.Reporting.Services
{
	/// <summary>Shows a rendered PDF report (the Syncfusion engine's preview) with a Print button.</summary>
	internal class PdfReportPreviewDialog : Form
	{
		private readonly PdfViewerControl m_oViewer = new PdfViewerControl { Dock = DockStyle.Fill };

		public PdfReportPreviewDialog(string sTitle)
		{
			Text = sTitle;
			ClientSize = new Size(700, 850);
			StartPosition = FormStartPosition.CenterParent;
			var oPrint = new Button { Text = CysaRo.LocalizedStrings.SR.Reports_Print, AutoSize = true, Dock = DockStyle.Top };
			// Prints only when the dialog returns OK; AllowSomePages lets the user pick a page
			// range.
			oPrint.Click += (s, e) =>
			{
				using (var oDialog = new PrintDialog { Document = m_oViewer.PrintDocument, AllowSomePages = true })
				{
					if (oDialog.ShowDialog(this) == DialogResult.OK)
						oDialog.Document.Print();
				}
			};
			// The control added last is docked first, so the button takes the top edge and the
			// viewer fills the rest.
			Controls.Add(m_oViewer);
			Controls.Add(oPrint);
		}

		public int PageCount
		{
			get { return m_oViewer.PageCount; }
		}

		/// <summary>Loads the PDF, given as a stream or a file name.</summary>
		public void Preview(object oPdfStreamOrFilename)
		{
			// Any argument that is not a Stream is cast to string.
			if (oPdfStreamOrFilename is Stream)
				m_oViewer.Load((Stream)oPdfStreamOrFilename);
			else
				m_oViewer.Load((string)oPdfStreamOrFilename);
		}
	}
}
