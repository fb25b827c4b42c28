// Stand-in for Syncfusion.Pdf (PdfDocument, PdfLoadedDocument: load, append, save, page count):
// hands on to PDFsharp. Only what 005 (ReportEngine, ObsaroReportControl, SFReportImpl) uses.
using System;
using System.IO;
using SharpDocument = PdfSharp.Pdf.PdfDocument;
using PdfReader = PdfSharp.Pdf.IO.PdfReader;
using PdfDocumentOpenMode = PdfSharp.Pdf.IO.PdfDocumentOpenMode;

namespace Syncfusion.Pdf
{
    public enum PdfConformanceLevel
    {
        None,
        Pdf_A1B,
        Pdf_X1A2001,
        Pdf_A1A,
        Pdf_A2B,
        Pdf_A3B
    }

    public class PdfPageCollection
    {
        private readonly SharpDocument m_oDocument;

        internal PdfPageCollection(SharpDocument oDocument)
        {
            m_oDocument = oDocument;
        }

        public int Count => m_oDocument.PageCount;
    }

    public abstract class PdfDocumentBase : IDisposable
    {
        internal SharpDocument Document;

        public PdfPageCollection Pages => new PdfPageCollection(Document);

        /// <summary>Adds every page of the source at the end.</summary>
        public void Append(Parsing.PdfLoadedDocument oSource)
        {
            SharpDocument oImport = oSource.OpenForImport();
            foreach (var oPage in oImport.Pages)
                Document.AddPage(oPage);
        }

        /// <summary>PDFsharp freezes a saved document, so it is read back from what was saved
        /// to stay open for more pages.</summary>
        public void Save(string sFileName)
        {
            using (FileStream oFile = File.Create(sFileName))
                Save(oFile);
        }

        public void Save(Stream oStream)
        {
            var oSaved = new MemoryStream();
            Document.Save(oSaved, false);
            oSaved.WriteTo(oStream);
            oSaved.Position = 0;
            Document = PdfReader.Open(oSaved, PdfDocumentOpenMode.Modify);
        }

        public void Close(bool bCompletely)
        {
            Document.Close();
        }

        public void Dispose()
        {
            Document.Dispose();
        }
    }

    public class PdfDocument : PdfDocumentBase
    {
        public PdfDocument()
        {
            Document = new SharpDocument();
        }
    }
}

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedDocument : PdfDocumentBase
    {
        private readonly byte[] m_abData;

        /// <summary>The file is read at once, so it may be saved over later.</summary>
        public PdfLoadedDocument(string sFileName) : this(File.ReadAllBytes(sFileName))
        {
        }

        public PdfLoadedDocument(byte[] abData)
        {
            m_abData = abData;
            Document = PdfReader.Open(new MemoryStream(abData), PdfDocumentOpenMode.Modify);
        }

        public PdfLoadedDocument(Stream oStream)
        {
            var oCopy = new MemoryStream();
            oStream.CopyTo(oCopy);
            m_abData = oCopy.ToArray();
            Document = PdfReader.Open(new MemoryStream(m_abData), PdfDocumentOpenMode.Modify);
        }

        /// <summary>Pages are copied only from a document read for import.</summary>
        internal PdfSharp.Pdf.PdfDocument OpenForImport()
        {
            return PdfReader.Open(new MemoryStream(m_abData), PdfDocumentOpenMode.Import);
        }
    }
}
