// Part of the report renderers' stand-ins (Microsoft.Reporting.WinForms LocalReport and
// Syncfusion ReportWriter): writes a report's lines, one a line, as a PDF (PDFsharp), a Word
// document (DocumentFormat.OpenXml), an Excel workbook (ClosedXML) or a page image (EMF).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    internal static class PlainDocumentWriter
    {
        internal const int LinesPerPage = 60;

        /// <summary>One page a 60 lines, in the standard Helvetica font (nothing embedded).</summary>
        internal static void WritePdf(Stream oStream, IList<string> cLines)
        {
            using (var oDocument = new PdfSharp.Pdf.PdfDocument())
            {
                var oFont = new PdfSharp.Pdf.PdfDictionary(oDocument);
                oFont.Elements["/Type"] = new PdfSharp.Pdf.PdfName("/Font");
                oFont.Elements["/Subtype"] = new PdfSharp.Pdf.PdfName("/Type1");
                oFont.Elements["/BaseFont"] = new PdfSharp.Pdf.PdfName("/Helvetica");
                oDocument.Internals.AddObject(oFont);
                for (int iFirst = 0; iFirst == 0 || iFirst < cLines.Count; iFirst += LinesPerPage)
                {
                    var oPage = oDocument.AddPage();
                    var oFonts = new PdfSharp.Pdf.PdfDictionary(oDocument);
                    oFonts.Elements["/F1"] = oFont.Reference;
                    oPage.Resources.Elements["/Font"] = oFonts;
                    var oText = new StringBuilder("BT /F1 10 Tf 12 TL 50 800 Td\n");
                    foreach (string s in cLines.Skip(iFirst).Take(LinesPerPage))
                        oText.Append("(" + new string(s.Select(c => c < 128 ? c : '?').ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
                    oText.Append("ET");
                    var oContent = oPage.Contents.AppendContent();
                    byte[] aText = Encoding.ASCII.GetBytes(oText.ToString());
                    if (oContent.Stream == null)
                        oContent.CreateStream(aText);
                    else
                        oContent.Stream.Value = aText;
                }
                oDocument.Save(oStream, false);
            }
        }

        internal static void WriteWord(Stream oStream, IList<string> cLines)
        {
            using (var oDocument = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Create(oStream, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                var oBody = new DocumentFormat.OpenXml.Wordprocessing.Body(cLines.Select(s =>
                    new DocumentFormat.OpenXml.Wordprocessing.Paragraph(new DocumentFormat.OpenXml.Wordprocessing.Run(new DocumentFormat.OpenXml.Wordprocessing.Text(s)))));
                oDocument.AddMainDocumentPart().Document = new DocumentFormat.OpenXml.Wordprocessing.Document(oBody);
            }
        }

        internal static void WriteExcel(Stream oStream, IList<string> cLines)
        {
            using (var oBook = new ClosedXML.Excel.XLWorkbook())
            {
                var oSheet = oBook.AddWorksheet("Report");
                for (int i = 0; i < cLines.Count; i++)
                    oSheet.Cell(i + 1, 1).Value = cLines[i];
                oBook.SaveAs(oStream);
            }
        }

        /// <summary>A letter-size EMF page (850 x 1100 units) holding one text record a line.</summary>
        internal static void WritePageImage(Stream oStream, IEnumerable<string> cLines)
        {
            var cRecords = new List<byte[]>();
            int iTop = 40;
            foreach (string sLine in cLines)
            {
                cRecords.Add(TextRecord(sLine, 40, iTop));
                iTop += 17;
            }
            byte[] aEof = Record(14, w => { w.Write(0); w.Write(16); w.Write(20); });
            int iBytes = 88 + cRecords.Sum(r => r.Length) + aEof.Length;
            byte[] aHeader = Record(1, w =>
            {
                WriteRect(w, 0, 0, 850, 1100);
                WriteRect(w, 0, 0, 21590, 27940);
                w.Write(0x464D4520);
                w.Write(0x10000);
                w.Write(iBytes);
                w.Write(cRecords.Count + 2);
                w.Write((short)1);
                w.Write((short)0);
                w.Write(0);
                w.Write(0);
                w.Write(0);
                w.Write(850);
                w.Write(1100);
                w.Write(216);
                w.Write(279);
            });
            var oWriter = new BinaryWriter(oStream);
            oWriter.Write(aHeader);
            foreach (byte[] aRecord in cRecords)
                oWriter.Write(aRecord);
            oWriter.Write(aEof);
            oWriter.Flush();
        }

        private static byte[] TextRecord(string sLine, int iLeft, int iTop)
        {
            byte[] aText = Encoding.Unicode.GetBytes(sLine);
            int iPadded = (aText.Length + 3) / 4 * 4;
            return Record(84, w =>
            {
                WriteRect(w, iLeft, iTop, 810, iTop + 16);
                w.Write(1);
                w.Write(1f);
                w.Write(1f);
                w.Write(iLeft);
                w.Write(iTop);
                w.Write(sLine.Length);
                w.Write(76);
                w.Write(0);
                WriteRect(w, iLeft, iTop, 810, iTop + 16);
                w.Write(76 + iPadded);
                w.Write(aText);
                w.Write(new byte[iPadded - aText.Length]);
                foreach (char c in sLine)
                    w.Write(7);
            });
        }

        private static void WriteRect(BinaryWriter w, int iLeft, int iTop, int iRight, int iBottom)
        {
            w.Write(iLeft);
            w.Write(iTop);
            w.Write(iRight);
            w.Write(iBottom);
        }

        private static byte[] Record(int iType, Action<BinaryWriter> fBody)
        {
            using (var oBody = new MemoryStream())
            {
                using (var w = new BinaryWriter(oBody, Encoding.Unicode, true))
                    fBody(w);
                using (var oRecord = new MemoryStream())
                using (var w = new BinaryWriter(oRecord))
                {
                    w.Write(iType);
                    w.Write((int)oBody.Length + 8);
                    w.Write(oBody.ToArray());
                    return oRecord.ToArray();
                }
            }
        }
    }
}
