// Stand-in for Syncfusion.Windows.Forms.PdfViewer (PdfViewerControl), used by 005 SFReportImpl to
// print a rendered PDF. A PDF renderer is not rebuilt: the control reads the document's page count
// (PDFsharp) and gives a print document that prints one page per PDF page, each naming its page.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using PdfReader = PdfSharp.Pdf.IO.PdfReader;
using PdfDocumentOpenMode = PdfSharp.Pdf.IO.PdfDocumentOpenMode;

namespace Syncfusion.Windows.Forms.PdfViewer
{
    public class PdfViewerControl : UserControl
    {
        private string m_sName = string.Empty;

        public int PageCount { get; private set; }

        public void Load(string sFileName)
        {
            m_sName = Path.GetFileName(sFileName);
            using (FileStream oStream = File.OpenRead(sFileName))
                Load(oStream);
        }

        public void Load(Stream oStream)
        {
            using (var oDocument = PdfReader.Open(oStream, PdfDocumentOpenMode.InformationOnly))
                PageCount = oDocument.PageCount;
        }

        public PrintDocument PrintDocument
        {
            get
            {
                var oPrint = new PrintDocument { DocumentName = m_sName };
                int iPage = 0;
                oPrint.BeginPrint += (s, e) => iPage = oPrint.PrinterSettings.PrintRange == PrintRange.SomePages ? oPrint.PrinterSettings.FromPage - 1 : 0;
                oPrint.PrintPage += (s, e) =>
                {
                    e.Graphics.DrawString(m_sName + " " + (++iPage) + "/" + PageCount, Font, Brushes.Black, e.MarginBounds.Location);
                    int iLast = oPrint.PrinterSettings.PrintRange == PrintRange.SomePages ? Math.Min(oPrint.PrinterSettings.ToPage, PageCount) : PageCount;
                    e.HasMorePages = iPage < iLast;
                };
                return oPrint;
            }
        }
    }
}
