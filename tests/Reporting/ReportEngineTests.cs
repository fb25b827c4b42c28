/*
 * Drives the report engine end to end with test builders and a test report type, then opens the
 * written PDF, Excel or Word file and searches its text. SourcesBuilder hands the engine's
 * implementation a "Rows" set built from the sources, plus a handler that answers sub-reports.
 * LocalReportBuilder only fills a LocalReport. Parameters joins a TestReportType, an output kind
 * and a file into one ReportParameters. PdfText pulls the raw page text that these tests and the
 * SFRA report tests search.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;
using Obsaro.Reporting.Services;
using Obsaro.Reporting.Services.Builders;
using Obsaro.Reporting.Services.Data;
using PdfSharp.Pdf.IO;
using Xunit;

namespace SFRA.Tests.Reporting
{
    /// <summary>005's engine: a report type's builder fills the engine's report, which is written to the asked file.</summary>
    public class ReportEngineTests
    {
        public class Row
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>Like 002's builders: one data set of the sources and the style's parameters, built through m_impl.</summary>
        private class SourcesBuilder : ReportBuilder
        {
            public override void Build(ReportDataBase oData, ReportParameters oParameters)
            {
                m_impl.ReportParameters = oParameters;
                m_impl.ReportPath = oParameters.Type.GetReportFilename();
                // Ids count from 1 in source order, so sources "first" and "second" give rows (1,
                // "first") and (2, "second").
                m_impl.AddDataSource("Rows", oParameters.Sources.Select((s, i) => new Row { Id = i + 1, Name = s.Name }).ToList());
                // The handler runs for each sub-report being processed and answers it with a
                // one-row "Detail" set whose Id is that sub-report's ItemId parameter, or 0 when
                // the parameter is missing; row 2 thus gets "detail of 2".
                m_impl.ReportImplProcessing += (s, e) =>
                {
                    int iId = m_impl.GetParameterAsId(e.ImplArgs, "ItemId", 0);
                    m_impl.AddDataSourceItem(e.ImplArgs, "Detail", new List<Row> { new Row { Id = iId, Name = "detail of " + iId } });
                };
                m_impl.SetParameters(ConvertToRdlcReportParameters(CreateRdlcReportParameters(oParameters)));
                m_impl.Build(oParameters.ReportOutput, ((ReportOutputToFile)oParameters.Output).Filename);
            }
        }

        /// <summary>A builder that fills only a LocalReport, so the engine renders it itself.</summary>
        private class LocalReportBuilder : ReportBuilder
        {
            /// <summary>
            /// Only this overload is overridden, so the engine renders on its own LocalReport; the
            /// single row (7, "local row") is what the Word check looks for.
            /// </summary>
            public override void Build(Microsoft.Reporting.WinForms.LocalReport oLocalReport, ReportDataBase oData, ReportParameters oParameters)
            {
                base.Build(oLocalReport, oData, oParameters);
                oLocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Rows", new List<Row> { new Row { Id = 7, Name = "local row" } }));
            }
        }

        private class TestReportType : ReportType
        {
            /// <summary>
            /// NewBuilder is called on every GetBuilder, so each report run gets a fresh builder.
            /// </summary>
            public System.Func<ReportBuilder> NewBuilder;
            /// <summary>
            /// Definition stays null unless a test sets it; only the sub-report test points it at a
            /// written .rdlc file.
            /// </summary>
            public string Definition;
            /// <summary>
            /// Batch is -1 unless a test sets it; the batch test sets 1, so its two sources render
            /// in two batches.
            /// </summary>
            public int Batch = -1;

            public override ReportBuilder GetBuilder() => NewBuilder();
            public override string GetReportFilename() => Definition;
            public override ReportContents GetContents() => new ReportContents();
            public override int BatchSize => Batch;
        }

        private static ReportParameters Parameters(EReportOutput eOutput, ReportOutputToFile oOutput, string sFile, System.Func<ReportBuilder> fBuilder, params string[] asSources)
        {
            var oParms = new ReportParameters { Type = new TestReportType { NewBuilder = fBuilder }, ReportOutput = eOutput, Output = oOutput };
            oOutput.Filename = sFile;
            oParms.Style.TitleText = "Transformer T1";
            foreach (string s in asSources)
                oParms.Sources.Add(new ReportFileSource { Name = s, Filename = s + ".sfrx" });
            return oParms;
        }

        internal static string PdfText(string sFile)
        {
            var oText = new StringBuilder();
            // Import mode opens the file read-only. Each page's content streams are taken with
            // their filters undone and decoded with code page 28591 (ISO-8859-1), one char per
            // byte, so letters such as ü and ± come out unchanged and drawn strings like "Name:
            // ..." can be searched.
            using (var oDocument = PdfReader.Open(sFile, PdfDocumentOpenMode.Import))
                foreach (var oPage in oDocument.Pages)
                    for (int i = 0; i < oPage.Contents.Elements.Count; i++)
                        oText.Append(Encoding.GetEncoding(28591).GetString(oPage.Contents.Elements.GetDictionary(i).Stream.UnfilteredValue));
            return oText.ToString();
        }

        /// <summary>
        /// Returns a random name in the temp folder with the given extension; nothing in this class
        /// deletes these files.
        /// </summary>
        private static string Temp(string sExtension) => Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + sExtension);

        [Fact]
        public void DoReport_WritesTheBuiltDataAndStyleToPdfAndExcel()
        {
            string sPdf = Temp(".pdf"), sXlsx = Temp(".xlsx");
            ReportEngine.DoReport(null, Parameters(EReportOutput.Pdf, new ReportOutputToPdf(), sPdf, () => new SourcesBuilder(), "HV-LV open"));
            // 011's Excel button passes XmlSpreadsheet.
            ReportEngine.DoReport(null, Parameters(EReportOutput.XmlSpreadsheet, new ReportOutputToExcel(), sXlsx, () => new SourcesBuilder(), "HV-LV open"));

            string sText = PdfText(sPdf);
            // The style's title shows up as the text "TitleText = Transformer T1".
            Assert.Contains("TitleText = Transformer T1", sText);
            Assert.Contains("Name: HV-LV open", sText);
            using (var oBook = new XLWorkbook(sXlsx))
            {
                var cCells = oBook.Worksheet(1).CellsUsed().Select(c => c.GetString()).ToList();
                Assert.Contains("TitleText = Transformer T1", cCells);
                // The title must fill a cell exactly, while the source name only has to appear
                // inside one.
                Assert.Contains(cCells, s => s.Contains("Name: HV-LV open"));
            }
        }

        [Fact]
        public void DoReport_PdfKeepsLatinLetters()
        {
            string sPdf = Temp(".pdf");
            ReportEngine.DoReport(null, Parameters(EReportOutput.Pdf, new ReportOutputToPdf(), sPdf, () => new SourcesBuilder(), "Umspannwerk Süd, 110 kV ±5 %"));

            Assert.Contains("Name: Umspannwerk Süd, 110 kV ±5 %", PdfText(sPdf));
        }

        [Fact]
        public void DoReport_BatchesSubreportsAndLocalReportFallback()
        {
            // Two sources in batches of one: two renders merged into the one PDF, the batch file gone.
            string sPdf = Temp(".pdf");
            ReportParameters oParms = Parameters(EReportOutput.Pdf, new ReportOutputToPdf(), sPdf, () => new SourcesBuilder(), "first", "second");
            ((TestReportType)oParms.Type).Batch = 1;
            ReportEngine.DoReport(null, oParms);
            using (var oDocument = PdfReader.Open(sPdf, PdfDocumentOpenMode.Import))
                Assert.Equal(2, oDocument.PageCount);
            string sText = PdfText(sPdf);
            Assert.Contains("Name: first", sText);
            Assert.Contains("Name: second", sText);
            Assert.False(File.Exists(sPdf + ".batch"));

            // A sub-report of each row gets its data from the builder's handler, keyed by the row's id.
            string sDefinition = Temp(".rdlc");
            // The definition puts the "Rows" set in a table and gives each row a "Detail"
            // sub-report whose ItemId parameter is that row's Id, so rows 1 and 2 reach the
            // builder's handler as ItemId 1 and 2.
            File.WriteAllText(sDefinition, "<Report><Body><ReportItems><Tablix><DataSetName>Rows</DataSetName><ReportItems>" +
                "<Subreport><ReportName>Detail</ReportName><Parameters><Parameter Name=\"ItemId\"><Value>=Fields!Id.Value</Value></Parameter></Parameters></Subreport>" +
                "</ReportItems></Tablix></ReportItems></Body></Report>");
            string sSubPdf = Temp(".pdf");
            oParms = Parameters(EReportOutput.Pdf, new ReportOutputToPdf(), sSubPdf, () => new SourcesBuilder(), "first", "second");
            ((TestReportType)oParms.Type).Definition = sDefinition;
            ReportEngine.DoReport(null, oParms);
            sText = PdfText(sSubPdf);
            Assert.Contains("Name: detail of 1", sText);
            Assert.Contains("Name: detail of 2", sText);

            // A builder without its own Build is rendered on the engine's LocalReport.
            string sDocx = Temp(".docx");
            // No sources are passed, so the Word output holds only the one row that
            // LocalReportBuilder adds.
            ReportEngine.DoReport(null, Parameters(EReportOutput.Word, new ReportOutputToWord(), sDocx, () => new LocalReportBuilder()));
            using (var oWord = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(sDocx, false))
                Assert.Contains("Name: local row", oWord.MainDocumentPart.Document.Body.InnerText);
        }
    }
}
