// Stand-in for Microsoft.Reporting.WinForms (the Report Viewer's LocalReport, ReportViewer and
// their parameter, data source and event types), used by 002 and 005. A report renderer is not
// rebuilt: Render reads the report definition only for its sub-reports (raising
// SubreportProcessing for each, once per row of the data set around it when a parameter reads a
// field) and writes the report's name, parameters and the rows of every data set, one line each,
// into the asked format: PDF through PDFsharp, Excel through ClosedXML, Word through
// DocumentFormat.OpenXml, IMAGE as one page image (EMF) a stream.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public sealed class ReportParameter
    {
        public ReportParameter() { }

        public ReportParameter(string name) { Name = name; }

        public ReportParameter(string name, string value) : this(name, value, true) { }

        public ReportParameter(string name, string[] values) : this(name, values, true) { }

        public ReportParameter(string name, string value, bool visible)
        {
            Name = name;
            Values.Add(value);
            Visible = visible;
        }

        public ReportParameter(string name, string[] values, bool visible)
        {
            Name = name;
            Values.AddRange(values);
            Visible = visible;
        }

        public string Name { get; set; }
        public StringCollection Values { get; } = new StringCollection();
        public bool Visible { get; set; } = true;
    }

    public sealed class ReportParameterInfo
    {
        internal ReportParameterInfo(string sName, IList<string> cValues)
        {
            Name = sName;
            Values = cValues;
        }

        public string Name { get; }
        public IList<string> Values { get; }
    }

    public sealed class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> cList) : base(cList) { }

        public ReportParameterInfo this[string name] => this.FirstOrDefault(p => p.Name == name);
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource() { }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        public ReportDataSource this[string name] => this.FirstOrDefault(s => s.Name == name);
    }

    public enum Severity { Warning, Error }

    public sealed class Warning
    {
        internal Warning(string sMessage) { Message = sMessage; }

        public string Code => "rsStandIn";
        public string Message { get; }
        public Severity Severity => Severity.Warning;
    }

    public class SubreportProcessingEventArgs : EventArgs
    {
        internal SubreportProcessingEventArgs(string sReportPath, ReportParameterInfoCollection cParameters, IList<string> cDataSourceNames)
        {
            ReportPath = sReportPath;
            Parameters = cParameters;
            DataSourceNames = cDataSourceNames;
        }

        public string ReportPath { get; }
        public ReportParameterInfoCollection Parameters { get; }
        public IList<string> DataSourceNames { get; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class ReportErrorEventArgs : EventArgs
    {
        public ReportErrorEventArgs(Exception e) { Exception = e; }

        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    public class RenderingCompleteEventArgs : EventArgs
    {
        public RenderingCompleteEventArgs(Exception e) { Exception = e; }

        public Exception Exception { get; }
    }

    public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);

    public class ReportExportEventArgs : CancelEventArgs
    {
        public ReportExportEventArgs(string sExtension) { Extension = sExtension; }

        public string Extension { get; }
        public string DeviceInfo { get; set; }
    }

    public delegate void ExportEventHandler(object sender, ReportExportEventArgs e);

    public class LocalReport : IDisposable
    {
        private readonly List<ReportParameter> m_cParameters = new List<ReportParameter>();

        public event SubreportProcessingEventHandler SubreportProcessing;

        public string DisplayName { get; set; }
        public string ReportPath { get; set; }
        public bool EnableExternalImages { get; set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                m_cParameters.RemoveAll(o => o.Name == p.Name);
                m_cParameters.Add(p);
            }
        }

        public void SetParameters(ReportParameter parameter) => SetParameters(new[] { parameter });

        /// <summary>
        /// Empty body, so the permission set is ignored. The Report Viewer's LocalReport applies it
        /// to the sandbox app domain in which report expressions run.
        /// </summary>
        public void SetBasePermissionsForSandboxAppDomain(PermissionSet permissions) { }

        /// <summary>
        /// Does nothing here, whereas the library's method releases that sandbox app domain.
        /// </summary>
        public void ReleaseSandboxAppDomain() { }

        public void Dispose() { }

        public byte[] Render(string format) => Render(format, null);

        public byte[] Render(string format, string deviceInfo)
        {
            using (var oStream = new MemoryStream())
            {
                Render(format, deviceInfo, (n, e, enc, m, s) => oStream, out Warning[] aoWarnings);
                return oStream.ToArray();
            }
        }

        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            // Unlike the library, which fails when no report definition has been set, this renders
            // even with ReportPath null. In that case LocalPath gives null, and the output is
            // named "Report".
            List<string> cLines = ContentLines();
            string sName = string.IsNullOrEmpty(DisplayName) ? Path.GetFileNameWithoutExtension(LocalPath(ReportPath) ?? "Report") : DisplayName;
            switch ((format ?? string.Empty).ToUpperInvariant())
            {
                case "PDF":
                    PlainDocumentWriter.WritePdf(createStream(sName, "pdf", null, "application/pdf", false), cLines);
                    break;
                case "EXCELOPENXML":
                case "EXCEL":
                    PlainDocumentWriter.WriteExcel(createStream(sName, "xlsx", null, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", false), cLines);
                    break;
                case "WORDOPENXML":
                case "WORD":
                    PlainDocumentWriter.WriteWord(createStream(sName, "docx", null, "application/vnd.openxmlformats-officedocument.wordprocessingml.document", false), cLines);
                    break;
                case "IMAGE":
                    for (int iFirst = 0; iFirst == 0 || iFirst < cLines.Count; iFirst += PlainDocumentWriter.LinesPerPage)
                        PlainDocumentWriter.WritePageImage(createStream(sName + "_" + (iFirst / PlainDocumentWriter.LinesPerPage + 1), "emf", null, "image/emf", true),
                            cLines.Skip(iFirst).Take(PlainDocumentWriter.LinesPerPage));
                    break;
                default:
                    throw new NotSupportedException("Rendering format " + format + " is not supported.");
            }
            // Always an empty array, so callers never receive the warnings that the library
            // reports while rendering.
            warnings = new Warning[0];
        }

        internal List<string> ContentLines()
        {
            var cLines = new List<string> { string.IsNullOrEmpty(DisplayName) ? "Report " + ReportPath : DisplayName };
            foreach (ReportParameter p in m_cParameters)
                cLines.Add(p.Name + " = " + string.Join(", ", p.Values.Cast<string>()));
            AddDataSets(cLines, DataSources, string.Empty);
            AddSubreports(cLines, LocalPath(ReportPath), DataSources, string.Empty, 0);
            return cLines;
        }

        private static string LocalPath(string sPath) => sPath?.Replace('\\', Path.DirectorySeparatorChar);

        private static void AddDataSets(List<string> cLines, IEnumerable<ReportDataSource> cSources, string sIndent)
        {
            foreach (ReportDataSource oSource in cSources)
            {
                cLines.Add(sIndent + "Data set " + oSource.Name);
                foreach (object oRow in Rows(oSource.Value))
                    cLines.Add(sIndent + "  " + RowText(oRow));
            }
        }

        private static IEnumerable<object> Rows(object oValue)
        {
            if (oValue is DataTable oTable)
                return oTable.Rows.Cast<object>();
            if (oValue is IEnumerable cRows && !(oValue is string))
                return cRows.Cast<object>();
            return oValue == null ? Enumerable.Empty<object>() : new[] { oValue };
        }

        private static string RowText(object oRow)
        {
            if (oRow is DataRow oDataRow)
                return string.Join("; ", oDataRow.ItemArray);
            if (oRow == null || oRow is string || oRow.GetType().IsPrimitive)
                return Convert.ToString(oRow);
            return string.Join("; ", oRow.GetType().GetProperties()
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .Select(p => p.Name + ": " + FieldText(p.GetValue(oRow))));
        }

        private static string FieldText(object oValue)
        {
            if (oValue is byte[] || oValue is Image)
                return "[image]";
            return Convert.ToString(oValue);
        }

        /// <summary>Raises SubreportProcessing for each sub-report the definition holds and writes its data sets.</summary>
        private void AddSubreports(List<string> cLines, string sReportFile, IEnumerable<ReportDataSource> cSources, string sIndent, int iDepth)
        {
            if (SubreportProcessing == null || iDepth > 8 || string.IsNullOrEmpty(sReportFile) || !File.Exists(sReportFile))
                return;
            XDocument oDefinition = XDocument.Load(sReportFile);
            foreach (XElement oSubreport in oDefinition.Descendants().Where(e => e.Name.LocalName == "Subreport"))
            {
                string sName = Child(oSubreport, "ReportName")?.Value;
                if (string.IsNullOrEmpty(sName))
                    continue;
                string sSubFile = Path.Combine(Path.GetDirectoryName(sReportFile), sName + ".rdlc");
                List<string> cSetNames = File.Exists(sSubFile)
                    ? XDocument.Load(sSubFile).Descendants().Where(e => e.Name.LocalName == "DataSet")
                        .Select(e => (string)e.Attribute("Name")).Where(s => s != null).ToList()
                    : new List<string>();
                var cParameters = (Child(oSubreport, "Parameters")?.Elements() ?? Enumerable.Empty<XElement>())
                    .Select(e => new { Name = (string)e.Attribute("Name"), Value = Child(e, "Value")?.Value ?? string.Empty }).ToList();

                // A parameter read from a field is given once for each row of the data set around the sub-report.
                string sDataSet = oSubreport.Ancestors().Select(e => Child(e, "DataSetName")?.Value).FirstOrDefault(s => s != null);
                IEnumerable<object> cRows = cParameters.Any(p => p.Value.StartsWith("=Fields!"))
                    ? Rows(cSources.FirstOrDefault(s => s.Name == sDataSet)?.Value)
                    : new object[] { null };
                foreach (object oRow in cRows)
                {
                    var oArgs = new SubreportProcessingEventArgs(sName, new ReportParameterInfoCollection(cParameters
                        .Select(p => new ReportParameterInfo(p.Name, new List<string> { Evaluate(p.Value, oRow) })).ToList()), cSetNames);
                    SubreportProcessing(this, oArgs);
                    cLines.Add(sIndent + "Subreport " + sName + " " + string.Join(", ", oArgs.Parameters.Select(p => p.Name + " = " + p.Values[0])));
                    AddDataSets(cLines, oArgs.DataSources, sIndent + "  ");
                    // A report that is its own sub-report (one item of it) is not opened again inside itself.
                    if (sSubFile != sReportFile)
                        AddSubreports(cLines, sSubFile, oArgs.DataSources, sIndent + "  ", iDepth + 1);
                }
            }
        }

        private static XElement Child(XElement oParent, string sLocalName) => oParent.Elements().FirstOrDefault(e => e.Name.LocalName == sLocalName);

        /// <summary>A literal value, or "=Fields!Name.Value" read from the row.</summary>
        private string Evaluate(string sExpression, object oRow)
        {
            if (sExpression.StartsWith("=Parameters!") && sExpression.EndsWith(".Value"))
            {
                string sParameter = sExpression.Substring(12, sExpression.Length - 18);
                return m_cParameters.FirstOrDefault(p => p.Name == sParameter)?.Values.Cast<string>().FirstOrDefault() ?? string.Empty;
            }
            if (!sExpression.StartsWith("=Fields!") || !sExpression.EndsWith(".Value"))
                return sExpression;
            string sField = sExpression.Substring(8, sExpression.Length - 14);
            if (oRow is DataRow oDataRow)
                return Convert.ToString(oDataRow[sField]);
            return Convert.ToString(oRow?.GetType().GetProperty(sField)?.GetValue(oRow));
        }
    }

    /// <summary>Shows the report's lines in a text box; prints them through a PrintDocument.</summary>
    public class ReportViewer : UserControl
    {
        private readonly TextBox m_oText = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = false };
        private PageSettings m_oPageSettings = new PageSettings();

        public event RenderingCompleteEventHandler RenderingComplete;
        /// <summary>
        /// This control never raises ReportExport. The library's viewer raises it when the user
        /// exports from its toolbar.
        /// </summary>
        public event ExportEventHandler ReportExport;

        public ReportViewer()
        {
            Controls.Add(m_oText);
        }

        public LocalReport LocalReport { get; } = new LocalReport();
        /// <summary>
        /// These viewer settings are only stored and nothing here reads them. The library's viewer
        /// shows or hides its toolbar items and document map according to them.
        /// </summary>
        public bool DocumentMapCollapsed { get; set; }
        public bool ShowBackButton { get; set; }
        public bool ShowDocumentMapButton { get; set; }
        public bool ShowFindControls { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowZoomControl { get; set; }
        public int WaitControlDisplayAfter { get; set; }

        public void SetPageSettings(PageSettings pageSettings) { m_oPageSettings = pageSettings; }

        public void Clear() { m_oText.Clear(); }

        public void RefreshReport()
        {
            Exception oError = null;
            try
            {
                // The lines are built on the calling thread, so RenderingComplete is raised before
                // RefreshReport returns. The library's viewer processes the report in the
                // background and raises the event later.
                m_oText.Lines = LocalReport.ContentLines().ToArray();
            }
            catch (Exception x)
            {
                oError = x;
            }
            RenderingComplete?.Invoke(this, new RenderingCompleteEventArgs(oError));
        }

        public DialogResult PrintDialog()
        {
            string[] asLines = m_oText.Lines;
            using (var oDocument = new PrintDocument { DefaultPageSettings = m_oPageSettings })
            using (var oDialog = new PrintDialog { Document = oDocument })
            {
                int iLine = 0;
                oDocument.PrintPage += (s, e) =>
                {
                    float fY = e.MarginBounds.Top;
                    while (iLine < asLines.Length && fY < e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(asLines[iLine++], Font, Brushes.Black, e.MarginBounds.Left, fY);
                        fY += Font.GetHeight(e.Graphics);
                    }
                    e.HasMorePages = iLine < asLines.Length;
                };
                DialogResult eResult = oDialog.ShowDialog(this);
                if (eResult == DialogResult.OK)
                    oDocument.Print();
                return eResult;
            }
        }
    }
}
