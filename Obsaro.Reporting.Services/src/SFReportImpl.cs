/*
 * Renders a report through the Syncfusion ReportWriter. AddDataSource and SetParameters collect
 * data sources and converted parameters in fields, and Build creates a writer, hands it those
 * collections, the report path and two event handlers, then calls RenderOutput. RenderOutput picks
 * the writer format and options from ReportParameters.ReportOutput and saves file outputs under a
 * batch-specific name; preview and printing go through a temporary PDF shown in a viewer.
 * Subreport requests are forwarded as ReportImplProcessing events, and subscribers work on the
 * forwarded Syncfusion arguments through the getter methods and AddDataSourceItem. Once past its
 * cancel check, Build ends in Clear, which nulls the parameter list and ReportParameters, so each
 * instance serves one Build.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;

// Third party control
using Syncfusion.ReportWriter;
using Syncfusion.Windows.Forms.PdfViewer;
using Obsaro.Reporting.Services.Extensions;

namespace Obsaro.Reporting.Services
{
    public class SFReportImpl : ReportImpl
    {
        private ReportWriter m_oReportWriter;
        private List<Syncfusion.Windows.Reports.ReportParameter> m_cParameters = new List<Syncfusion.Windows.Reports.ReportParameter>();
        private Syncfusion.Windows.Reports.ReportDataSourceCollection m_oDatasources = new Syncfusion.Windows.Reports.ReportDataSourceCollection();

        public SFReportImpl()
        {
        }

        /// <summary>
        /// Both handlers are detached before the writer is dropped. Because the parameter list and
        /// ReportParameters end up null, SetParameters, Build and RenderOutput need a new instance
        /// after this runs.
        /// </summary>
        protected override void Clear()
        {
            if (m_cParameters != null)
            {
                m_cParameters.Clear();
                m_cParameters = null;
            }

            if (ReportParameters != null)
            {
                ReportParameters = null;
            }

            if (m_oReportWriter != null)
            {
                m_oReportWriter.ReportError -= new ReportWriter.ReportErrorHandler(reportWriter_ErrorHandler);
                m_oReportWriter.SubreportProcessing -= new Syncfusion.Windows.Reports.SubreportProcessingEventHandler(SubreportProcessing);
                m_oReportWriter.DataSources.Clear();
                m_oReportWriter.DataSources = null;
                m_oReportWriter = null;
            }
        }

        public override void AddDataSource(String name, object dataSource)
        {
            m_oDatasources.Add(new Syncfusion.Windows.Reports.ReportDataSource(name, dataSource));
        }

        public override void SetParameters(IEnumerable<RdlcReportParameter> rdlcParameters)
        {
            foreach (RdlcReportParameter rdlcParameter in rdlcParameters)
            {
                // Each RDLC parameter becomes a Syncfusion parameter carrying all of its values.
                // The trace line reads Values[0], so every parameter needs at least one value.
                m_cParameters.Add(ListSFReportParameterExtension.ConstructParameter(rdlcParameter.Name, rdlcParameter.Values));
                Trace.WriteLine("ReportParameter: " + rdlcParameter.Name + "," + rdlcParameter.Values[0]);
            }
        }

        /// <summary>
        /// Builds the specified report file into an Output.
        /// </summary>
        /// <param name="eOutput">Output specification.</param>
        /// <param name="sFilename">The Filename for the output if Word, Excel or PDF</param>
        public override void Build(EReportOutput eOutput, String sFilename)
        {
            // A cancel from the progress dialog returns before the try, so Clear does not run and
            // the collected data sources and parameters stay in place.
            if (ReportProgressDialog.IsCanceled)
{
                return;
            }

            try
            {
                // Each Build creates a new writer set to local processing, so the definition at
                // ReportPath is rendered with the data sources supplied through AddDataSource.
                m_oReportWriter = new ReportWriter();
                m_oReportWriter.ReportProcessingMode = ProcessingMode.Local;

                m_oReportWriter.DataSources = m_oDatasources;

                // The handlers are attached before SetParameters and RenderOutput, so subreports
                // met while rendering raise SubreportProcessing. Clear detaches them again.
                m_oReportWriter.ReportError += new ReportWriter.ReportErrorHandler(reportWriter_ErrorHandler);
                m_oReportWriter.SubreportProcessing += new Syncfusion.Windows.Reports.SubreportProcessingEventHandler(SubreportProcessing); ;

                m_oReportWriter.ReportPath = ReportPath;
                m_oReportWriter.SetParameters(m_cParameters);

                // RenderOutput takes the output kind from ReportParameters.ReportOutput; the
                // eOutput argument is not read on this path.
                RenderOutput(sFilename);
            }
            catch (Exception ex)
            {
                // Exceptions are traced here and passed on to the caller.
                TraceHelper.Error("SFReportImpl.Build", "An exception was thrown: {0}", ex);
                // A bare throw keeps the original stack trace, and the finally block still runs
                // Clear.
                throw;
            }
            finally
            {
                Clear();
            }
        }

        delegate void PreviewDelegate(Object oPdfStreamOrFilename, String sTitle, Form oOwnerForm);

        private void PreviewPdfDocument(Object oPdfStreamOrFilename, String sTitle, Form oOwnerForm)
        {
            // When called off the UI thread, the method re-enters itself on the owner form's
            // thread through Invoke and returns, so the modal dialog is shown on that thread. The
            // title comes from ReportParameters.Style.TitleText, not sTitle.
            if (oOwnerForm.InvokeRequired)
            {
                oOwnerForm.Invoke(new PreviewDelegate(PreviewPdfDocument), oPdfStreamOrFilename, sTitle, oOwnerForm);
                return;
            }

            ReportProgressDialog.ReportProgress(EReportProgress.StartPreview);

            try
            {
                using (PdfReportPreviewDialog oPreview = new PdfReportPreviewDialog(this.ReportParameters.Style.TitleText))
                {
                    oPreview.Preview(oPdfStreamOrFilename);
                    oPreview.ShowDialog();
                    // PageOffset accumulates page counts across calls that share this
                    // ReportParameters; for example, an offset of 5 and a 12-page document give
                    // 17.
                    this.ReportParameters.PageOffset += oPreview.PageCount;
                }
            }
            catch (Exception ex)
            {
                // Errors from loading or showing the preview are reported to the user and not
                // rethrown, so EndPreview is still reported afterwards.
                ReportHelper.TellPrintError(ex.Message);
            }

            ReportProgressDialog.ReportProgress(EReportProgress.EndPreview);
        }

        private void PrintPdfDocument(Object oPdfStreamOrFilename, String sTitle, Form oOwnerForm)
        {
            // This uses the same thread marshalling as the preview. There is no catch here, so an
            // exception reaches Build, which traces and rethrows it, and EndPreview is then not
            // reported.
            if (oOwnerForm.InvokeRequired)
            {
                oOwnerForm.Invoke(new PreviewDelegate(PrintPdfDocument), oPdfStreamOrFilename, sTitle, oOwnerForm);
                return;
            }

            ReportProgressDialog.ReportProgress(EReportProgress.StartPreview);

            using (PdfViewerControl oViewerControl = new PdfViewerControl())
            {
                // The viewer accepts either a Stream or a path string; any other object leaves it
                // with nothing loaded.
                if (oPdfStreamOrFilename is Stream)
                {
                    oViewerControl.Load(oPdfStreamOrFilename as Stream);
                }
                else if (oPdfStreamOrFilename is String)
                {
                    oViewerControl.Load(oPdfStreamOrFilename as string);
                }
                oViewerControl.Visible = false;
                oViewerControl.Show();
                using (PrintDialog oPrintDialog = new PrintDialog())
                {
                    oPrintDialog.AllowPrintToFile = true;
                    oPrintDialog.AllowSomePages = true;

                    oPrintDialog.Document = oViewerControl.PrintDocument;
                    // The default range covers the whole document, from page 1 to PageCount, while
                    // AllowSomePages lets the user narrow it in the dialog.
                    oPrintDialog.PrinterSettings.FromPage = 1;
                    oPrintDialog.PrinterSettings.ToPage = oViewerControl.PageCount;

                    if (oPrintDialog.ShowDialog() == DialogResult.OK)
                    {
                        oPrintDialog.Document.Print();
                    }
                }
                // The page count is added whether the user printed or cancelled the dialog.
                this.ReportParameters.PageOffset += oViewerControl.PageCount;
            }

            ReportProgressDialog.ReportProgress(EReportProgress.EndPreview);
        }

        /// <summary>
        /// Event handler for handling report subreprocessing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SubreportProcessing(object sender, Syncfusion.Windows.Reports.SubreportProcessingEventArgs e)
        {
            // A new wrapper is created per subreport around the Syncfusion arguments, which is the
            // object type the getter methods cast to.
            OnReportImplProcessing(new ReportImplProcessingEventArgs(e));
        }

        /// <summary>
        /// Event handler for reporting errors when exporting.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void reportWriter_ErrorHandler(object sender, ReportWriter.ReportErrorEventArgs e)
        {
            foreach (String sError in e.Error)
            {
            }
        }

        public override void AddDataSourceItem(object oImplArgs, string sName, object oValue)
        {
            (((Syncfusion.Windows.Reports.SubreportProcessingEventArgs)oImplArgs).DataSources).Add(new Syncfusion.Windows.Reports.ReportDataSource(sName, oValue));
        }

        public override int GetParameterAsId(object oImplArgs, string param, int index)
        {
            // A missing or blank value yields -1, and "42" yields 42. int.Parse throws
            // FormatException on non-numeric text such as "abc".
            int id = -1;
            String sID = GetParameterAsString(oImplArgs, param, index);
            if (!String.IsNullOrWhiteSpace(sID))
            {
                id = int.Parse(sID);
            }

            return id;
        }

        public override string GetParameterAsString(object oImplArgs, string param, int index)
        {
            Syncfusion.Windows.Reports.SubreportProcessingEventArgs arg = (Syncfusion.Windows.Reports.SubreportProcessingEventArgs)oImplArgs;
            // An empty string comes back when there are no parameters, when the name is not found,
            // or when the index is past the values, such as index 2 on a two-value parameter.
            string sValue = string.Empty;
            if (arg.Parameters != null && arg.Parameters.Count > 0)
            {
                // Find the parameter supplied
                var p = arg.Parameters[param];
                if (p != null)
                {
                    // Retrieve the value supplied
                    if (p.Values.Count > index)
                    {
                        sValue = p.Values[index];
                    }
                }
            }

            return sValue;
        }

        public override string GetReportPath(object oImplArgs)
        {
            return ((Syncfusion.Windows.Reports.SubreportProcessingEventArgs)oImplArgs).ReportPath;
        }

        public override IList<string> GetDataSourceNames(object oImplArgs)
        {
            return ((Syncfusion.Windows.Reports.SubreportProcessingEventArgs)oImplArgs).DataSourceNames;
        }

        #region Private Methods

        /// <summary>
        /// Renders os.specific output.
        /// </summary>
        /// <param name="sFilename"></param>
        private void RenderOutput(string sFilename)
        {
            // Word is the starting format, so an output kind not listed in the switch falls
            // through and is saved as Word without Word options.
            WriterFormat format = WriterFormat.Word;

            switch (ReportParameters.ReportOutput)
            {
                case EReportOutput.Html:
                    format = WriterFormat.HTML;
                    m_oReportWriter.HTMLOptions = new HTMLOptions();
                    // HTML output is written without page separators.
                    m_oReportWriter.HTMLOptions.HidePageSeparator = true;
                    break;

                case EReportOutput.Word:
                    format = WriterFormat.Word;
                    m_oReportWriter.WordOptions = new WordOptions();
                    // Word output uses a fixed layout and docx format, with paragraph spacing of 1
                    // above and 3 below.
                    m_oReportWriter.WordOptions.LayoutOption = WordLayoutOptions.Fixed;
                    m_oReportWriter.WordOptions.ParagraphSpacing = new ParagraphSpacing { Top = 1f, Bottom = 3f };
                    m_oReportWriter.WordOptions.FormatType = WordFormatType.Docx;
                    break;

                case EReportOutput.Pdf:
                    m_oReportWriter.PDFOptions = new PDFOptions();
                    // PDF output sets no conformance level and processes images through file
                    // streams.
                    m_oReportWriter.PDFOptions.PdfConformanceLevel = Syncfusion.Pdf.PdfConformanceLevel.None;
                    m_oReportWriter.PDFOptions.ImageProcessOption = new PdfImageProcessOptions();
                    m_oReportWriter.PDFOptions.ImageProcessOption.UseFileStreamProcess = true;
                    format = WriterFormat.PDF;
                    break;

                case EReportOutput.Excel:
                    format = WriterFormat.Excel;
                    m_oReportWriter.ExcelOptions = new ExcelOptions();
                    // Excel output uses a fixed-format layout in the Excel 2007 file type.
                    m_oReportWriter.ExcelOptions.LayoutOption = ExcelLayoutOptions.FIXED_FORMAT_LAYOUT;
                    m_oReportWriter.ExcelOptions.ExcelSaveType = ExcelVersion.Excel2007;
                    break;

                case EReportOutput.Preview:
                case EReportOutput.Printer:
                    m_oReportWriter.PDFOptions = new PDFOptions();
                    m_oReportWriter.PDFOptions.PdfConformanceLevel = Syncfusion.Pdf.PdfConformanceLevel.None;
                    m_oReportWriter.PDFOptions.ImageProcessOption = new PdfImageProcessOptions();
                    m_oReportWriter.PDFOptions.ImageProcessOption.UseFileStreamProcess = true;
                    format = WriterFormat.PDF;

                    // GetTempFileName creates an empty file with a unique name, and Save then
                    // writes the PDF there; the caller's sFilename is not used for these two
                    // outputs.
                    sFilename = Path.GetTempFileName();
                    m_oReportWriter.Save(sFilename, format);

                    // The same temporary PDF goes either to the preview dialog or to the print
                    // dialog.
                    if (ReportParameters.ReportOutput == EReportOutput.Preview)
                    {
                        PreviewPdfDocument(sFilename, ReportParameters.Style.TitleText, ReportParameters.OwnerForm);
                    }
                    else
                    {
                        PrintPdfDocument(sFilename, ReportParameters.Style.TitleText, ReportParameters.OwnerForm);
                    }

                    // To be safe in using a temporary file
                    try { File.Delete(sFilename); } catch (Exception) { }
                    // Deletion errors are swallowed, so a locked temporary file does not abort the
                    // build, although it may stay in the temp folder.
                    break;
            }

            // For Printer output, we don't use the System printer.
            // Instead, we create a PDF file which is handed to the pdf viewer using the generic print dialog.
            if (ReportParameters.ReportOutput != EReportOutput.Preview &&
                ReportParameters.ReportOutput != EReportOutput.Printer)
            {
                // build up the outputfile name
                var sOutputFile = GetBatchFileName(ReportParameters, sFilename);
                // Preview and Printer were saved in the switch. Every other output is saved once
                // here under the name from GetBatchFileName; for example, Word batch index 0 of 3
                // gets the "_1.doc" numbered name.
                m_oReportWriter.Save(sOutputFile, format);
            }
        }
        #endregion
    }
}
