// Part of the report renderers' stand-ins (Microsoft.Reporting.WinForms LocalReport and
// Syncfusion ReportWriter): writes a report's lines, one a line, as a PDF (PDFsharp), a Word
// document (DocumentFormat.OpenXml), an Excel workbook (ClosedXML) or a page image (EMF, the
// text as glyph outlines).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    internal static class PlainDocumentWriter
    {
        internal const int LinesPerPage = 60;

        /// <summary>One page a 60 lines, in the standard Helvetica font (nothing embedded), its
        /// WinAnsi encoding: letters past Latin-1 are written as '?'.</summary>
        internal static void WritePdf(Stream oStream, IList<string> cLines)
        {
            using (var oDocument = new PdfSharp.Pdf.PdfDocument())
            {
                var oFont = new PdfSharp.Pdf.PdfDictionary(oDocument);
                oFont.Elements["/Type"] = new PdfSharp.Pdf.PdfName("/Font");
                oFont.Elements["/Subtype"] = new PdfSharp.Pdf.PdfName("/Type1");
                oFont.Elements["/BaseFont"] = new PdfSharp.Pdf.PdfName("/Helvetica");
                oFont.Elements["/Encoding"] = new PdfSharp.Pdf.PdfName("/WinAnsiEncoding");
                oDocument.Internals.AddObject(oFont);
                for (int iFirst = 0; iFirst == 0 || iFirst < cLines.Count; iFirst += LinesPerPage)
                {
                    var oPage = oDocument.AddPage();
                    var oFonts = new PdfSharp.Pdf.PdfDictionary(oDocument);
                    oFonts.Elements["/F1"] = oFont.Reference;
                    oPage.Resources.Elements["/Font"] = oFonts;
                    var oText = new StringBuilder("BT /F1 10 Tf 12 TL 50 800 Td\n");
                    foreach (string s in cLines.Skip(iFirst).Take(LinesPerPage))
                        oText.Append("(" + new string(s.Select(c => c < 128 || (c > 159 && c < 256) ? c : '?').ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
                    oText.Append("ET");
                    var oContent = oPage.Contents.AppendContent();
                    byte[] aText = Encoding.GetEncoding(28591).GetBytes(oText.ToString());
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

        /// <summary>A letter-size EMF page (850 x 1100 units, each a tenth finer in the records)
        /// holding each line's glyph outlines as polygons filled black, their counters (figures
        /// turning the other way) white: records that Mono's graphics library plays too (it plays no
        /// text records, and fills each polygon of a set on its own). A glyph past the right margin
        /// is left out.</summary>
        internal static void WritePageImage(Stream oStream, IEnumerable<string> cLines)
        {
            const int iFine = 10;
            var cRecords = new List<byte[]>();
            int iTop = 40;
            foreach (string sLine in cLines)
            {
                using (var oPath = new GraphicsPath())
                {
                    oPath.AddString(sLine, FontFamily.GenericSansSerif, (int)FontStyle.Regular, 13 * iFine, new PointF(40 * iFine, iTop * iFine), StringFormat.GenericTypographic);
                    oPath.Flatten();
                    var cFigures = (oPath.PointCount == 0 ? new List<PointF[]>() : Figures(oPath.PathPoints, oPath.PathTypes, 810 * iFine)).Select(a => (a, dArea: Area(a))).ToList();
                    // The largest figure is an outline; the figures turning the other way are counters.
                    bool bOutlineSign = cFigures.Count > 0 && cFigures.OrderByDescending(f => Math.Abs(f.dArea)).First().dArea > 0;
                    foreach (int iColour in new[] { 0, 0xFFFFFF })
                    {
                        List<PointF[]> cFill = cFigures.Where(f => (f.dArea > 0 == bOutlineSign) == (iColour == 0)).Select(f => f.a).ToList();
                        // Brush 1 made solid (LOGBRUSH: style, colour, hatch) in the colour, selected, and
                        // deleted after the fill.
                        if (cFill.Count > 0)
                            cRecords.AddRange(new[] { Record(39, w => { w.Write(1); w.Write(0); w.Write(iColour); w.Write(0); }), Record(37, w => w.Write(1)), PolygonsRecord(cFill), Record(40, w => w.Write(1)) });
                    }
                }
                iTop += 17;
            }
            byte[] aEof = Record(14, w => { w.Write(0); w.Write(16); w.Write(20); });
            int iBytes = 88 + cRecords.Sum(r => r.Length) + aEof.Length;
            byte[] aHeader = Record(1, w =>
            {
                WriteRect(w, 0, 0, 850 * iFine, 1100 * iFine);
                WriteRect(w, 0, 0, 21590, 27940);
                w.Write(0x464D4520);
                w.Write(0x10000);
                w.Write(iBytes);
                w.Write(cRecords.Count + 2);
                w.Write((short)2);
                w.Write((short)0);
                w.Write(0);
                w.Write(0);
                w.Write(0);
                w.Write(850 * iFine);
                w.Write(1100 * iFine);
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

        /// <summary>The path's figures of three points or more that end left of iRight.</summary>
        private static List<PointF[]> Figures(PointF[] aoPoints, byte[] aTypes, int iRight)
        {
            var cFigures = new List<PointF[]>();
            for (int i = 0, iStart = 0; i < aoPoints.Length; i++)
            {
                if (i + 1 < aoPoints.Length && (aTypes[i + 1] & (byte)PathPointType.PathTypeMask) != (byte)PathPointType.Start)
                    continue;
                PointF[] aoFigure = aoPoints.Skip(iStart).Take(i + 1 - iStart).ToArray();
                if (aoFigure.Length > 2 && aoFigure.All(p => p.X < iRight))
                    cFigures.Add(aoFigure);
                iStart = i + 1;
            }
            return cFigures;
        }

        /// <summary>The signed area (shoelace): its sign tells which way the figure turns.</summary>
        private static double Area(PointF[] aoFigure) =>
            aoFigure.Select((p, i) => (double)p.X * aoFigure[(i + 1) % aoFigure.Length].Y - (double)aoFigure[(i + 1) % aoFigure.Length].X * p.Y).Sum() / 2;

        /// <summary>An EMR_POLYPOLYGON16 of the figures.</summary>
        private static byte[] PolygonsRecord(List<PointF[]> cFigures)
        {
            List<PointF> cPoints = cFigures.SelectMany(a => a).ToList();
            return Record(91, w =>
            {
                WriteRect(w, (int)cPoints.Min(p => p.X), (int)cPoints.Min(p => p.Y), (int)Math.Ceiling(cPoints.Max(p => p.X)), (int)Math.Ceiling(cPoints.Max(p => p.Y)));
                w.Write(cFigures.Count);
                w.Write(cPoints.Count);
                foreach (PointF[] aoFigure in cFigures)
                    w.Write(aoFigure.Length);
                foreach (PointF p in cPoints)
                {
                    w.Write((short)Math.Round(p.X));
                    w.Write((short)Math.Round(p.Y));
                }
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
