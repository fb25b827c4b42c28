// Stand-in for Syncfusion.ReportWriter and Syncfusion.Windows.Reports (used by 005 SFReportImpl).
// A report renderer is not rebuilt: Save writes the report's path, parameters and data sets, one
// line each, and those of each sub-report (SubreportProcessing gives their data), into the asked
// format (PDF through PDFsharp, Word through DocumentFormat.OpenXml, Excel through ClosedXML, HTML
// as text), so the calling code can run on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Syncfusion.Windows.Reports;

namespace Syncfusion.Windows.Reports
{
    public class ReportDataSource
    {
        public ReportDataSource(string sName, object oValue)
        {
            Name = sName;
            Value = oValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : List<ReportDataSource>
    {
    }

    public class ReportParameter
    {
        public string Name { get; set; }
        public List<string> Values { get; set; } = new List<string>();
    }

    public class ReportParameterCollection : List<ReportParameter>
    {
        public ReportParameter this[string sName] => this.FirstOrDefault(p => p.Name == sName);
    }

    public class SubreportProcessingEventArgs : EventArgs
    {
        public string ReportPath { get; set; }
        public IList<string> DataSourceNames { get; set; } = new List<string>();
        public ReportDataSourceCollection DataSources { get; set; } = new ReportDataSourceCollection();
        public ReportParameterCollection Parameters { get; set; } = new ReportParameterCollection();
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);
}

namespace Syncfusion.ReportWriter
{
    public enum ProcessingMode { Local, Remote }
    public enum WriterFormat { PDF, Word, Excel, HTML }
    public enum WordLayoutOptions { Fixed, Flow }
    public enum WordFormatType { Doc, Docx, Html, Txt }
    public enum ExcelLayoutOptions { FIXED_FORMAT_LAYOUT, AUTO }
    public enum ExcelVersion { Excel97to2003, Excel2007, Excel2010, Excel2013, Excel2016 }

    public class HTMLOptions
    {
        public bool HidePageSeparator { get; set; }
    }

    public class ParagraphSpacing
    {
        public float Top { get; set; }
        public float Bottom { get; set; }
    }

    public class WordOptions
    {
        public WordLayoutOptions LayoutOption { get; set; }
        public ParagraphSpacing ParagraphSpacing { get; set; }
        public WordFormatType FormatType { get; set; } = WordFormatType.Docx;
    }

    public class PdfImageProcessOptions
    {
        public bool UseFileStreamProcess { get; set; }
    }

    public class PDFOptions
    {
        public Syncfusion.Pdf.PdfConformanceLevel PdfConformanceLevel { get; set; }
        public PdfImageProcessOptions ImageProcessOption { get; set; }
    }

    public class ExcelOptions
    {
        public ExcelLayoutOptions LayoutOption { get; set; }
        public ExcelVersion ExcelSaveType { get; set; } = ExcelVersion.Excel2007;
    }

    public class ReportWriter
    {
        public class ReportErrorEventArgs : EventArgs
        {
            public ReportErrorEventArgs(IEnumerable<string> cErrors)
            {
                Error = cErrors.ToList();
            }

            public IList<string> Error { get; }
        }

        public delegate void ReportErrorHandler(object sender, ReportErrorEventArgs e);

        public event ReportErrorHandler ReportError;
        public event SubreportProcessingEventHandler SubreportProcessing;

        private readonly List<ReportParameter> m_cParameters = new List<ReportParameter>();

        /// <summary>
        /// This stub never reads ReportProcessingMode and always renders from ReportPath with the
        /// given data sources. Syncfusion's ReportWriter, set to Remote, loads and processes the
        /// report on a report server instead.
        /// </summary>
        public ProcessingMode ReportProcessingMode { get; set; }
        public ReportDataSourceCollection DataSources { get; set; } = new ReportDataSourceCollection();
        public string ReportPath { get; set; }
        /// <summary>
        /// Save never reads HTMLOptions, WordOptions, PDFOptions or ExcelOptions, so none of these
        /// settings alter the file: PDF conformance level, Word format type or layout, Excel
        /// version or layout, and the HTML page separator. Syncfusion's ReportWriter applies each
        /// of them to the document it renders.
        /// </summary>
        public HTMLOptions HTMLOptions { get; set; }
        public WordOptions WordOptions { get; set; }
        public PDFOptions PDFOptions { get; set; }
        public ExcelOptions ExcelOptions { get; set; }

        public void SetParameters(IEnumerable<ReportParameter> cParameters)
        {
            foreach (ReportParameter p in cParameters)
            {
                m_cParameters.RemoveAll(o => o.Name == p.Name);
                m_cParameters.Add(p);
            }
        }

        /// <summary>The lines as the LocalReport stand-in writes them: the rows' fields, and the
        /// sub-reports of the definition, whose data SubreportProcessing gives.</summary>
        private List<string> Lines()
        {
            var oReport = new Microsoft.Reporting.WinForms.LocalReport { DisplayName = "Report: " + ReportPath, ReportPath = ReportPath };
            oReport.SetParameters(m_cParameters.Select(p => new Microsoft.Reporting.WinForms.ReportParameter(p.Name, p.Values.ToArray())));
            foreach (ReportDataSource oSource in DataSources ?? new ReportDataSourceCollection())
                oReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(oSource.Name, oSource.Value));
            oReport.SubreportProcessing += (s, e) =>
            {
                var oArgs = new SubreportProcessingEventArgs { ReportPath = e.ReportPath, DataSourceNames = e.DataSourceNames };
                oArgs.Parameters.AddRange(e.Parameters.Select(p => new ReportParameter { Name = p.Name, Values = p.Values.ToList() }));
                SubreportProcessing?.Invoke(this, oArgs);
                foreach (ReportDataSource oSource in oArgs.DataSources)
                    e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(oSource.Name, oSource.Value));
            };
            return oReport.ContentLines();
        }

        public void Save(string sFileName, WriterFormat eFormat)
        {
            List<string> cLines = Lines();
            try
            {
                switch (eFormat)
                {
                    case WriterFormat.PDF: SavePdf(sFileName, cLines); break;
                    case WriterFormat.Word: SaveWord(sFileName, cLines); break;
                    case WriterFormat.Excel: SaveExcel(sFileName, cLines); break;
                    default:
                        File.WriteAllText(sFileName, "<html><body>" + string.Concat(cLines.Select(s => "<p>" + WebUtility.HtmlEncode(s) + "</p>")) + "</body></html>");
                        break;
                }
            }
            catch (Exception oE)
            {
                if (ReportError == null)
                    throw;
                ReportError(this, new ReportErrorEventArgs(new[] { oE.Message }));
            }
        }

        private static void SavePdf(string sFileName, List<string> cLines)
        {
            using (FileStream oStream = File.Create(sFileName))
                Microsoft.Reporting.WinForms.PlainDocumentWriter.WritePdf(oStream, cLines);
        }

        private static void SaveWord(string sFileName, List<string> cLines)
        {
            using (FileStream oStream = File.Create(sFileName))
                Microsoft.Reporting.WinForms.PlainDocumentWriter.WriteWord(oStream, cLines);
        }

        private static void SaveExcel(string sFileName, List<string> cLines)
        {
            using (FileStream oStream = File.Create(sFileName))
                Microsoft.Reporting.WinForms.PlainDocumentWriter.WriteExcel(oStream, cLines);
        }
    }
}
