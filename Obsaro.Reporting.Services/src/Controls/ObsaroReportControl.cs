/*
 * A WinForms user control that hosts a ReportViewer, builds a report through a builder obtained
 * from the report type, and sends the result to the viewer, the print dialog, or an Excel, PDF or
 * Word file. InitializeReport is the entry point and does its work only on its first call. It runs
 * either one report or a loop of batches, and each run builds into the viewer's LocalReport and
 * then renders. Batched file output collects into one in-memory document held in fields across
 * runs, and that document is saved when the final batch arrives. A failed run is logged and
 * reported in a message box, and the parent form is closed unless the output is a preview.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Obsaro.Reporting.Services.Builders;
using CysaRo.LocalizedStrings;
using Microsoft.Reporting.WinForms;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.Pdf.Parsing;
using Syncfusion.XlsIO;

namespace Obsaro.Reporting.Services.Controls
{
    /// <summary>
    /// A custom control that wraps a ReportViewer, which allows Obsaro.Reporting.Services to
    /// access the sub-reports's events and properties. For instance, to get the report parameters,
    /// etc.
    /// </summary>
    public class ObsaroReportControl : UserControl
    {
        /// <summary>
        /// Parameters from the first InitializeReport call; the export handler reads their style
        /// for margins and falls back to standard margins while this is null.
        /// </summary>
        private ReportParameters m_oParameters;
        /// <summary>
        /// Builder taken from the report type; it fills the LocalReport on every run, and Cleanup
        /// detaches its subreport handler after each batch.
        /// </summary>
        private Obsaro.Reporting.Services.Builders.ReportBuilder m_oBuilder;
        /// <summary>
        /// Set on the first InitializeReport call so that later calls return at once.
        /// </summary>
        private bool m_bIsInitialized;
        
        // Working variables to facilitate coproration of batched output
        private Syncfusion.Pdf.PdfDocument m_oActivePdfDocument;
        /// <summary>
        /// Word document being built up across batches: the first batch becomes the document, later
        /// batches are imported into it, and the field is reset to null after saving.
        /// </summary>
        private WordDocument m_oActiveWordDoc;
        /// <summary>
        /// Created on the first Excel batch and kept afterwards, including after the workbook is
        /// saved.
        /// </summary>
        private ExcelEngine m_oExcelEngine;
        /// <summary>
        /// Workbook opened from the first Excel batch; the worksheets of later batches are copied
        /// in, and the field is reset to null after SaveAs so the next batched run starts afresh.
        /// </summary>
        private IWorkbook m_oExcelWorkbook;

        public ObsaroReportControl()
        {
            InitializeComponent();
            // Hooking export here means exports started from the viewer's own toolbar also get the
            // report's margins in their device info.
            this.reportViewer.ReportExport += reportViewer_ReportExport;
        }

        public void InitializeReport(ReportParameters oParameters, EReportOutput eReportOutput)
        {
            if (this.m_bIsInitialized)
            {
                return;
            }

            this.m_bIsInitialized = true;

            this.m_oParameters = oParameters;

            // For printer or file output the status label is shown over the viewer and names the
            // target: the file name when Output is a ReportOutputToFile, otherwise a printer
            // message.
            if (eReportOutput != EReportOutput.Preview)
            {
                this.lblStatus.Visible = true;

                ReportOutput oResult = oParameters.Output;
                this.lblStatus.Text = (oResult is ReportOutputToFile) ? CysaRo.LocalizedStrings.SR.Reports_WritingTo(((ReportOutputToFile)oResult).Filename) : CysaRo.LocalizedStrings.SR.Reports_WritingToPrinter;
            } // End if in printer mode
            else
            {
                this.BackColor = Color.White;
            }

            // Repaints now so the label or white background is visible before the long build and
            // render steps run on this thread.
            this.Refresh();

            // Get the builder responsible for doing the work to initialize the report
            m_oBuilder = oParameters.Type.GetBuilder();

            // BatchIndex restarts at zero, and each pass prepares the next batch, runs it, then
            // advances the index. IsMore is read after PrepareNextBatch has run, so it tells
            // RenderOutput whether this batch is the last. For example, IsMore of true, true,
            // false gives three runs, and the file is saved on the third. A failed run returns
            // false and ends the loop early.
            if (oParameters.Type.IsBatchedReport)
            {
                // Ensure page offset starts at zero for a new report
                oParameters.BatchIndex = 0;
                bool bBatchDone;
                do
                {
                    ReportParameters oBatchedParameters = oParameters.Type.PrepareNextBatch(oParameters);
                    bBatchDone = RunReport(oBatchedParameters, eReportOutput, oParameters.Type.IsMore);
                    oParameters.BatchIndex++;
                } while (oParameters.Type.IsMore && bBatchDone);
            }
            else
            {
                RunReport(oParameters, eReportOutput, false);
            }
        }

        /// <summary>
        /// Returns true when build and render succeed and false after any exception, which stops a
        /// batched loop.
        /// </summary>
        private bool RunReport(ReportParameters parameters, EReportOutput eReportOutput, bool bIsMore)
        {
            try
            {
                // Build the report
                m_oBuilder.Build(reportViewer.LocalReport, parameters);

                // Render the report and write to output
                RenderOutput(parameters, eReportOutput, bIsMore);
                return true;
            }
            catch (Exception ex)
            {
                TraceHelper.Error("InitializeReport", "An exception was thrown: {0}", ex);
                MessageBox.Show("Error generating file.");
                if (eReportOutput != EReportOutput.Preview && this.ParentForm != null)
                {
                    this.ParentForm.Close();
                }
                return false;
            }
        }

        /// <summary>
        /// Preview and Printer render into the viewer. File formats either render directly or, when
        /// batched, append to the shared document and break early while more batches remain. The
        /// parent form is therefore closed only after the final batch has been saved. Any other
        /// output throws NotSupportedException, which RunReport catches.
        /// </summary>
        private void RenderOutput(ReportParameters parameters, EReportOutput eReportOutput, bool bIsMore)
        {
            switch (eReportOutput)
            {
                case EReportOutput.Preview:
                    RenderToViewer();
                    break;
                case EReportOutput.Printer:
                    // This is a bit of a hack but it prevents the dialog window from freezing the app when printing is complete
                    reportViewer.RenderingComplete += reportViewer_RenderingComplete;
                    RenderToViewer();
                    break;
                case EReportOutput.Excel:
                    if (parameters.Type.IsBatchedReport)
                    {
                        AppendBatchToExcel(parameters, bIsMore);
                        if (bIsMore)
                        {
                            break;
                        }
                    }
                    else
                    {
                        RenderToFile(parameters, "EXCELOPENXML");
                    }
                    // RenderToFile catches its own errors, so the form closes here even when
                    // writing the file failed.
                    this.ParentForm.Close();
                    break;
                case EReportOutput.Pdf:
                    if (parameters.Type.IsBatchedReport)
                    {
                        AppendBatchToPdf(parameters, bIsMore);
                        if (bIsMore)
                        {
                            break;
                        }
                    }
                    else
                    {
                        RenderToFile(parameters, "PDF");
                    }
                    this.ParentForm.Close();
                    break;
                case EReportOutput.Word:
                    if (parameters.Type.IsBatchedReport)
                    {
                        AppendBatchToWord(parameters, bIsMore);
                        if (bIsMore)
                        {
                            break;
                        }
                    }
                    else
                    {
                        RenderToFile(parameters, "WORDOPENXML");
                    }
                    this.ParentForm.Close();
                    break;
                default:
                    throw new NotSupportedException("Output of type " + eReportOutput.ToString() + " is not supported.");
            }
        }

        /// <summary>
        /// Uses standard margins; RefreshReport renders the report into the viewer, and for
        /// printing the RenderingComplete handler then continues the work.
        /// </summary>
        private void RenderToViewer()
        {
            PageSettings oPageSettings = new PageSettings();
            oPageSettings.Margins = ReportHelper.StandardMargins;
            reportViewer.SetPageSettings(oPageSettings);

            this.reportViewer.RefreshReport();
        }

        /// <summary>
        /// Renders the whole report to bytes in the given format, with the style's margins in the
        /// device info, and overwrites the target file (FileMode.Create truncates it). Exceptions
        /// are shown but not rethrown, so RunReport still reports success.
        /// </summary>
        private void RenderToFile(ReportParameters parameters, string renderType)
        {
            try
            {
                reportViewer.SetPageSettings(new PageSettings());
                byte[] bytes = reportViewer.LocalReport.Render(
                        renderType, ReportHelper.CreateStandardDeviceInfo(parameters.Style.ReportMargins));
                using (FileStream fs = new FileStream(
                            (parameters.Output as ReportOutputToFile).Filename, 
                            FileMode.Create)
                   )
                {
                    fs.Write(bytes, 0, bytes.Length);
                }

            }
            catch (Exception)
            {
                MessageBox.Show("Error generating file.");
            }
        }

        /// <summary>
        /// Each batch is rendered to PDF bytes, loaded, and appended to the accumulating document.
        /// </summary>
        private void AppendBatchToPdf(ReportParameters parameters, bool bIsMore)
        {
            reportViewer.Clear();
            reportViewer.SetPageSettings(new PageSettings());
            byte[] bytes = reportViewer.LocalReport.Render(
                    "PDF", ReportHelper.CreateStandardDeviceInfo(parameters.Style.ReportMargins));
            if (m_oActivePdfDocument == null)
            {
                m_oActivePdfDocument = new Syncfusion.Pdf.PdfDocument();
            }

            m_oActivePdfDocument.Append(new Syncfusion.Pdf.Parsing.PdfLoadedDocument(bytes));

            // Update offset to take into account added pages
            parameters.PageOffset = m_oActivePdfDocument.Pages.Count;

            // The report is cleaned up before saving so that the next batch's Build starts with no
            // data sources and without the subreport handler.
            this.Cleanup(reportViewer.LocalReport);

            // If there are no more batched report pages to be added to the report, save the file
            if (bIsMore == false)
            {
                // The last batch writes everything to the output file and clears the field, so a
                // later batched run starts a new document.
                ReportOutputToFile oFile = parameters.Output as ReportOutputToFile;
                m_oActivePdfDocument.Save(oFile.Filename);
                m_oActivePdfDocument = null;
            }
        }

        private void AppendBatchToWord(ReportParameters parameters, bool bIsMore)
        {
            reportViewer.Clear();

            // Unlike the PDF path, this render passes no device info, so Word batches do not get
            // the style's margins.
            MemoryStream oMS = new MemoryStream(reportViewer.LocalReport.Render("WORDOPENXML"));

            if (m_oActiveWordDoc == null)
            {
                m_oActiveWordDoc = new WordDocument(oMS, FormatType.Docx);
            }
            else
            {
                m_oActiveWordDoc.ImportContent(new WordDocument(oMS, FormatType.Docx));
            }

            // Update offset to take into account added pages
            parameters.PageOffset = m_oActiveWordDoc.BuiltinDocumentProperties.PageCount;

            this.Cleanup(reportViewer.LocalReport);

            // If there are no more batched report pages to be added to the report, save the file
            if (bIsMore == false)
            {
                ReportOutputToFile oFile = parameters.Output as ReportOutputToFile;
                m_oActiveWordDoc.Save(oFile.Filename);
                m_oActiveWordDoc = null;
            }
        }

        /// <summary>
        /// Unlike PDF and Word, this path leaves PageOffset unchanged between batches.
        /// </summary>
        private void AppendBatchToExcel(ReportParameters parameters, bool bIsMore)
        {
            reportViewer.Clear();

            if (m_oExcelEngine == null)
            {
                m_oExcelEngine = new ExcelEngine();
            }

            // Create and initialize the Workbook instance
            IApplication oXlsApplication = m_oExcelEngine.Excel;

            // Create and initialize the input stream object
            var oMS = new MemoryStream(reportViewer.LocalReport.Render("EXCELOPENXML"));

            if (m_oExcelWorkbook == null)
            {
                m_oExcelWorkbook = oXlsApplication.Workbooks.Open(oMS, ExcelOpenType.Automatic);
            }
            else
            {
                // append new worksheet to entire workbook
                m_oExcelWorkbook.Worksheets.AddCopy(oXlsApplication.Workbooks.Open(oMS, ExcelOpenType.Automatic).Worksheets);
            }

            this.Cleanup(reportViewer.LocalReport);

            // If there are no more batched report pages to be added to the report, save the file
            if (bIsMore == false)
            {
                ReportOutputToFile oFile = parameters.Output as ReportOutputToFile;
                m_oExcelWorkbook.SaveAs(oFile.Filename);
                m_oExcelWorkbook = null;
            }
        }

        void reportViewer_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            // Unsubscribing first means one print run triggers this handler only once, even though
            // RenderOutput subscribes again on each Printer run.
            this.reportViewer.RenderingComplete -= reportViewer_RenderingComplete;

            // On a rendering error nothing further happens, and the form stays open.
            if (e.Exception == null)
            {
                // Launch the dialog
                if (this.reportViewer != null)
                {
                    this.reportViewer.PrintDialog();
                }

                if (this.ParentForm != null)
                {
                    this.ParentForm.Close();
                }
            }
        }

        /// <summary>
        /// Supplies device info with the report style's margins when they are available, otherwise
        /// the standard margins.
        /// </summary>
        private void reportViewer_ReportExport(object sender, ReportExportEventArgs e)
        {
            Margins oMargins = (m_oParameters != null && m_oParameters.Style != null) ? m_oParameters.Style.ReportMargins : ReportHelper.StandardMargins;
            e.DeviceInfo = ReportHelper.CreateStandardDeviceInfo(oMargins);
        }

        /// <summary>
        /// Clears the data sources, releases the sandbox app domain, and detaches the builder's
        /// subreport handler, so the LocalReport is left empty between batches.
        /// </summary>
        private void Cleanup(LocalReport oLocalReport)
        {
            oLocalReport.DataSources.Clear();
            oLocalReport.ReleaseSandboxAppDomain();

            if (m_oBuilder.SubreportEventHandler != null)
            {
                oLocalReport.SubreportProcessing -= m_oBuilder.SubreportEventHandler;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportViewer = new ReportViewer();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.BackColor = System.Drawing.Color.AliceBlue;
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.DocumentMapCollapsed = true;
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.reportViewer.ShowBackButton = false;
            this.reportViewer.ShowDocumentMapButton = false;
            this.reportViewer.ShowFindControls = false;
            this.reportViewer.ShowRefreshButton = false;
            this.reportViewer.ShowZoomControl = false;
            this.reportViewer.Size = new System.Drawing.Size(750, 300);
            this.reportViewer.TabIndex = 1;
            this.reportViewer.WaitControlDisplayAfter = 100;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(225)))));
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 10.69307F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.DarkRed;
            this.lblStatus.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblStatus.Location = new System.Drawing.Point(107, 73);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(537, 166);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "$Writing report to:";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.Visible = false;
            // 
            // ObsaroReportControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.reportViewer);
            this.Name = "ObsaroReportControl";
            this.Size = new System.Drawing.Size(750, 300);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The label is added to Controls before the viewer, which puts it in front so the status
        /// message covers the docked viewer.
        /// </summary>
        private ReportViewer reportViewer;
        private System.Windows.Forms.Label lblStatus;

        #endregion

        #region Private fields
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
