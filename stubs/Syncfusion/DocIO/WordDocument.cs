// Stand-in for Syncfusion.DocIO (WordDocument: open, import content, save, page count): hands on
// to DocumentFormat.OpenXml. Documents are read and written as .docx whatever FormatType says,
// since no served package reads the binary .doc form. Only what 005 (ReportEngine,
// ObsaroReportControl) uses.
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Syncfusion.DocIO
{
    public enum FormatType
    {
        Automatic,
        Doc,
        Docx,
        Rtf,
        Txt,
        Html
    }
}

namespace Syncfusion.DocIO.DLS
{
    using Syncfusion.DocIO;

    public enum ImportOptions
    {
        KeepSourceFormatting,
        MergeFormatting,
        KeepTextOnly,
        UseDestinationStyles
    }

    public class BuiltinDocumentProperties
    {
        private readonly WordDocument m_oDocument;

        internal BuiltinDocumentProperties(WordDocument oDocument)
        {
            m_oDocument = oDocument;
        }

        /// <summary>The page count the document's properties record, else one more than its
        /// explicit page breaks.</summary>
        public int PageCount
        {
            get
            {
                WordprocessingDocument oDoc = m_oDocument.Package;
                string sPages = oDoc.ExtendedFilePropertiesPart?.Properties?.Pages?.Text;
                if (int.TryParse(sPages, out int iPages) && iPages > 0)
                    return iPages;
                Body oBody = oDoc.MainDocumentPart.Document.Body;
                return 1 + oBody.Descendants<Break>().Count(b => b.Type != null && b.Type.Value == BreakValues.Page)
                         + oBody.Descendants<ParagraphProperties>().Count(p => p.PageBreakBefore != null)
                         + oBody.Elements<Paragraph>().Count(p => p.ParagraphProperties?.SectionProperties != null);
            }
        }
    }

    public class WordDocument : System.IDisposable
    {
        private readonly MemoryStream m_oStream = new MemoryStream();
        internal WordprocessingDocument Package;

        public WordDocument()
        {
            Package = WordprocessingDocument.Create(m_oStream, WordprocessingDocumentType.Document);
            Package.AddMainDocumentPart().Document = new Document(new Body());
        }

        public WordDocument(string sFileName, FormatType eFormatType)
        {
            using (FileStream oFile = File.OpenRead(sFileName))
                oFile.CopyTo(m_oStream);
            Package = WordprocessingDocument.Open(m_oStream, true);
        }

        public WordDocument(Stream oStream, FormatType eFormatType)
        {
            oStream.CopyTo(m_oStream);
            Package = WordprocessingDocument.Open(m_oStream, true);
        }

        public BuiltinDocumentProperties BuiltinDocumentProperties => new BuiltinDocumentProperties(this);

        public void ImportContent(WordDocument oSource)
        {
            ImportContent(oSource, ImportOptions.UseDestinationStyles);
        }

        /// <summary>Appends the source's body after this one's, with a page break between them;
        /// KeepSourceFormatting also takes the source's styles when this document has none.</summary>
        public void ImportContent(WordDocument oSource, ImportOptions eOptions)
        {
            MainDocumentPart oMain = Package.MainDocumentPart;
            MainDocumentPart oSourceMain = oSource.Package.MainDocumentPart;
            Body oBody = oMain.Document.Body;
            if (eOptions == ImportOptions.KeepSourceFormatting && oMain.StyleDefinitionsPart == null && oSourceMain.StyleDefinitionsPart != null)
                oMain.AddNewPart<StyleDefinitionsPart>().Styles = (DocumentFormat.OpenXml.Wordprocessing.Styles)oSourceMain.StyleDefinitionsPart.Styles.CloneNode(true);
            SectionProperties oLastSection = oBody.Elements<SectionProperties>().LastOrDefault();
            if (oBody.HasChildren && oBody.ChildElements.Any(e => !(e is SectionProperties)))
                oBody.InsertBefore(new Paragraph(new Run(new Break { Type = BreakValues.Page })), oLastSection);
            foreach (OpenXmlElement oElement in oSourceMain.Document.Body.ChildElements)
            {
                if (oElement is SectionProperties)
                {
                    if (oLastSection == null)
                        oBody.AppendChild(oLastSection = (SectionProperties)oElement.CloneNode(true));
                    continue;
                }
                oBody.InsertBefore(oElement.CloneNode(true), oLastSection);
            }
        }

        public void Save(string sFileName)
        {
            Save(sFileName, FormatType.Docx);
        }

        /// <summary>Closing the package writes it into the memory stream, which is then
        /// copied to the file and opened again.</summary>
        public void Save(string sFileName, FormatType eFormatType)
        {
            Package.Dispose();
            File.WriteAllBytes(sFileName, m_oStream.ToArray());
            Package = WordprocessingDocument.Open(m_oStream, true);
        }

        public void Close()
        {
            Package.Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
