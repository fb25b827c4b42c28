using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;

using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.XlsIO;
using Syncfusion.Pdf.Parsing;

using Microsoft.Reporting.WinForms;

using Obsaro.Util;
using Obsaro.Reporting.Services.Extensions;
using Obsaro.Reporting.Services.Builders;
using Obsaro.Reporting.Services.Data;
using CysaRo.LocalizedStrings;

namespace Obsaro.Reporting.Services
{
    public class ReportEngine
    {
        public static string REPORT_CONTEXT_FLAG = " -REPORT ";  // If caller has provided a context, this flag precedes that context
        public static string BATCH_CONTEXT_FLAG = " -BATCH ";    // When running in isolation, this flag precedes the batch id
        public static string PARMS_ARG_TAG = " -PARAMS ";        // Where we can find the serialized parameters to the report.
        public static string DATA_ARG_TAG = " -DATA ";           // Where we can find the file containg serialized data, if any
        public static string PRODUCT_SCE = " -SCE ";             // Running PSReporter in context of SCE
        public static string LOCALE_TAG = " -LOCALE ";           // The current locale identifier to format the dates.


        string m_sFile;
        FileStream m_oStream;
        FormatType m_eDocumentFormatType;

        public static bool IsSyncFusionEngineEnabled()
        {
            // The value is read from the per-user application data registry key, and only the text
            // "SyncFusion" (in any case) turns the engine on; a missing or empty value leaves it
            // off.
            var res = Application.UserAppDataRegistry.GetValue("ReportingEngine") as string;
            return !String.IsNullOrEmpty(res) && res.Equals("SyncFusion", StringComparison.InvariantCultureIgnoreCase);
        }
        
        /// <summary>
        /// Entry point for all report generation.  This is a static method that will create an instance of this
        /// class within the static (no such implicit object).  Callers must provide a communications settings object
        /// that will ultimately specify the information needed.
        /// </summary>
        /// <param name="oData">Specifies a subclass of data.  If this parameter is NULL, report engine will query
        /// the communication settings object for an appropriate data subclass, if available.</param>
        /// <param name="oParameters">The communications settings object.</param>
        public static void DoReport(ReportDataBase oData, ReportParameters oParameters)
        {
            ReportEngine oEngine = new ReportEngine();
            if (oParameters.Type.IsBatchedReport)
            {
                oParameters.BatchIndex = 0;

                // Each pass prepares and renders one batch and then merges it into the output
                // file. The loop ends when the report type clears IsMore, or returns early if the
                // user cancels.
                do
                {
                    if (ReportProgressDialog.IsCanceled)
                        return;

                    // PrepareNextBatch hands back a clone for this batch. When running in a
                    // subprocess, though, the original parameters are serialized, and the child
                    // gets the batch index separately on its command line.
                    ReportParameters oClone = oParameters.Type.PrepareNextBatch(oParameters);
                    if (ReportHelper.RunBatchInSubprocess)
                        LaunchSubProcessAndWait(oParameters);
                    else
                        oEngine.RunReport(oClone);

                    // Cancellation is checked again after rendering, so a batch the user abandoned
                    // is not merged into the output.
                    if (ReportProgressDialog.IsCanceled)
                    {
                        return;
                    }

                    // A report that fits in one batch (index 0 and nothing more) is already
                    // complete in the output file, so it skips merging. Word batches stay as
                    // separate files, one per batch, and are never merged here.
                    if (oParameters.BatchIndex > 0 || oParameters.Type.IsMore)
                        switch (oParameters.ReportOutput)
                        {
                            case EReportOutput.Excel: oEngine.AppendChunkToExcel(oParameters); break;
                            case EReportOutput.Pdf: oEngine.AppendChunkToPdf(oParameters); break;
                            case EReportOutput.Word: break;
                        }

                    // This runs after the merge step because GetBatchFileName reads BatchIndex to
                    // find the current batch's temporary file.
                    ++oParameters.BatchIndex;

                } while (oParameters.Type.IsMore);
            }
            else
            {
                // In the event the writer uses this property, make sure it's always false
                // as we're not batching.
                oParameters.Type.IsMore = false;

                oEngine.RunReport(oData, oParameters);
            }

            var eOutput = oParameters.ReportOutput;
            if (oParameters.LaunchDocumentOnCompletion &&
                (eOutput == EReportOutput.Excel || eOutput == EReportOutput.Pdf || eOutput == EReportOutput.Word))
            {
                // This assumes Output is a ReportOutputToFile; any other output type throws an
                // InvalidCastException here.
                var sFile = oEngine.GetOutputFileName(oParameters);

                // The file is opened with its associated application only if it exists, so a
                // render that failed or was canceled launches nothing.
                if (File.Exists(sFile)) Process.Start(sFile);
            }
        }

        /// <summary>
        /// A negative index produces a "*" wildcard, for example to match every batch file.
        /// Otherwise the number is one-based: index 0 with "r.doc" gives "r_&lt;part&gt;_1.doc".
        /// </summary>
        public static string GetWordBatchFilename(string sFilename, int ixBatch)
        {
            var strBatch = ixBatch < 0 ? "*" : (ixBatch + 1).ToString();
            // Replace swaps every occurrence of ".doc", including one in the middle of a path or
            // in ".docx". For ".docx" the batch part lands before the "x".
            return sFilename.Replace(".doc", String.Format("_{0}_{1}.doc",
                SR.Report_BatchFileNamePart, strBatch));
        }

        /// <summary>
        /// Builds and renders the report file with the builder of the report type.  If the builder
        /// cannot handle the request, the Microsoft report viewer is used instead.
        /// </summary>
        /// <param name="oParameters">the report parameters that determine what this method will execute.</param>
        public void RunReport(ReportParameters oParameters)
        {
            RunReport(null, oParameters);
        }

        public void RunReport(ReportDataBase oReportData, ReportParameters oParameters)
        {
            var oBuilder = oParameters.Type.GetBuilder();

            try
            {
                // A builder that cannot handle the requested output throws NotImplementedException
                // from Build or Render, which sends rendering to the LocalReport path. Any other
                // exception propagates to the caller.
                oBuilder.Build(oReportData, oParameters);
                string strFilename = String.Empty;

                // For preview and print output there is no filename, so the builder receives an
                // empty string.
                if (oParameters.Output is ReportOutputToFile)
                    strFilename = ((ReportOutputToFile)oParameters.Output).Filename;

                oBuilder.Render(oParameters.ReportOutput, strFilename);
            }
            catch (NotImplementedException)
            {
                // If the report builders have not been constructed to handle the request, we fall back to the
                // less wieldy LocalReport from SSRS

                RenderSsrsOutput(oBuilder, oReportData, oParameters);
            }
        }

        private void RenderSsrsOutput(ReportBuilder oBuilder, ReportDataBase oReportData, ReportParameters oParameters)
        {
            using (var oLocalReport = new LocalReport())
            {
                oLocalReport.DisplayName = oParameters.Style.TitleText;

                try
                {
                    // Any exception from building or rendering is traced and swallowed, so the
                    // caller never sees an SSRS failure.
                    oBuilder.Build(oLocalReport, oReportData, oParameters);

                    if (ReportProgressDialog.IsCanceled)
                        return;

                    RenderOutput(oLocalReport, oParameters);

                    // The cleanup below runs only on success. After an exception, only the using
                    // block's Dispose runs.
                    oLocalReport.DataSources.Clear();
                    oLocalReport.ReleaseSandboxAppDomain();

                    if (oBuilder.SubreportEventHandler != null)
                        oLocalReport.SubreportProcessing -= oBuilder.SubreportEventHandler;
                }
                catch (Exception ex)
                {
                    TraceHelper.Error("InitializeReport", "An exception was thrown: {0}", ex);
                }
            }
        }

        /// <summary>
        /// Used after the report is built and the tags are replaced with data.  This method will
        /// invoke the print document class.
        /// </summary>
        /// <param name="oLocalReport">Output from the Microsoft Report Viewer</param>
        private void RenderOutput(LocalReport oLocalReport, ReportParameters oParameters)
        {
            if (ReportProgressDialog.IsCanceled)
                return;

            switch (oParameters.ReportOutput)
            {
                case EReportOutput.Preview:
                    // Preview and print add the rendered page count to PageOffset, so the next
                    // batch can continue the page numbering.
                    using (var oPrintDocument = new ReportPrintDocument(oLocalReport, oParameters.Style))
                    {
                        oLocalReport.DisplayName = oParameters.Style.TitleText;
                        oPrintDocument.Preview(oParameters.Style.TitleText, oParameters.OwnerForm);
                        oParameters.PageOffset += oPrintDocument.PageCount;
                    }
                    break;

                case EReportOutput.Printer:
                    using (var oPrintDocument = new ReportPrintDocument(oLocalReport, oParameters.Style))
                    {
                        try
                        {
                            oPrintDocument.Print();
                        }
                        catch (Exception ex)
                        {
                            ReportHelper.TellPrintError(ex.Message);
                        }
                        // The page count is added even when printing fails, because the print
                        // error has already been reported to the user.
                        oParameters.PageOffset += oPrintDocument.PageCount;
                    }
                    break;

                case EReportOutput.Excel: RenderToFile(oLocalReport, oParameters, "EXCELOPENXML"); break;
                case EReportOutput.Pdf: RenderToFile(oLocalReport, oParameters, "PDF"); break;
                case EReportOutput.Word: RenderToFile(oLocalReport, oParameters, "WORDOPENXML"); break;

                default: throw new NotSupportedException("Output of type " + oParameters.ReportOutput.ToString() + " is not supported.");
            }
        }

        private string GetOutputFileName(ReportParameters oParameters)
        {
            // This throws an InvalidCastException if the output is not a ReportOutputToFile.
            return ((ReportOutputToFile)oParameters.Output).Filename;
        }

        /// <summary>
        /// Determines the name of the file our local report will place its output in.  When
        /// batching or appending to a previous report, this method has extra responsibility of
        /// updating the filename so the application can work properly when finished.
        /// </summary>
        /// <param name="oParameters">Provides necessarty parameters to determine the filename.</param>
        /// <returns>Filename that the local report should use when generating pdf file.</returns>
        private string GetBatchFileName(ReportParameters oParameters)
        {
            var sFilename = GetOutputFileName(oParameters);

            // In the case of word files, there is no way to launch the app (due to licensing
            // constraints.  So, to help with the user's experience, we'd like to create a seperate
            // file per batch, so the user doesn't have to wait until the whole report is done

            if (oParameters.ReportOutput == EReportOutput.Word && oParameters.BatchCount > 1)
                return GetWordBatchFilename(sFilename, oParameters.BatchIndex);
            else
                // If this is not the first file, give it a temporary extension so that it is
                // merged into the output file afterwards.
                if (oParameters.BatchIndex != 0)
                    sFilename += ".batch";

            return sFilename;
        }


        /// <summary>
        /// Renders the output file given the destination file.  This method is used for generating multiple types
        /// of report output, including excel, pdf and word.
        /// </summary>
        /// <param name="oLocalReport">Data structure populated with pertitent information to render the report accurately.</param>
        /// <param name="parameters">Contains destination file so the local report engine can be facilitated to create anything needed.</param>
        /// <param name="renderType">The report type, which will be "EXCELOPENXML", "PDF" or "WORDOPENXML"</param>
        private void RenderToFile(LocalReport oLocalReport, ReportParameters parameters, string renderType)
        {
            try
            {
                // The stream callback reads m_sFile, so this field must be set before Render is
                // called.
                m_sFile = GetBatchFileName(parameters);

                Warning[] warnings;
                // Render calls LocalReportCreateStreamCallback to obtain its output stream. The
                // stream is closed afterwards so the append step can reopen the file.
                oLocalReport.Render(renderType, ReportHelper.CreateStandardDeviceInfo(parameters.Style.ReportMargins), LocalReportCreateStreamCallback, out warnings);

                m_oStream.Close();
                m_oStream.Dispose();
                m_oStream = null;
            }
            catch (Exception)
            {
                if (m_oStream != null)
                {
                    m_oStream.Dispose();
                    m_oStream = null;
                }
                // Render failures are shown as a generic message box and are not passed back to
                // the caller.
                MessageBox.Show("Error generating file.");
            }
        }

        private Stream LocalReportCreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek)
        {
            // Only one output stream per render is allowed. A second request, such as one for
            // extra stream parts, fails the render.
            if (m_oStream != null)
                throw new Exception("Unexpected request for stream.");
            
            // FileMode.Create overwrites any existing file of the same name.
            m_oStream = new FileStream(m_sFile, FileMode.Create, FileAccess.ReadWrite);
            return m_oStream;
        }

        /// <summary>
        /// Method will append a temporary pdf file to an existing one.  After the append is over, the temporary
        /// file is deleted and outer container can view the result.  This method has no effect if the batch
        /// being processed is the first one - i.e. where batch index = 0.
        /// </summary>
        /// <param name="oParameters">Provides a reference to the local output - e.g. a pdf file.</param>
        private void AppendChunkToPdf(ReportParameters oParameters)
        {
            try
            {
                var strSource = GetBatchFileName(oParameters);
                var strDest = GetOutputFileName(oParameters);

                // On the first batch nothing is appended; the destination is opened only to read
                // its page count.
                using (var oDest = new PdfLoadedDocument(strDest))
                {
                    if (oParameters.BatchIndex > 0)
                        using (var oSource = new PdfLoadedDocument(strSource))
                        {
                            // Append the document.
                            oDest.Append(oSource);

                            // Close the source document.
                            oSource.Close(true);

                            // Save and close the destination document.
                            oDest.Save(strDest);
                        }

                    // After the merge, PageOffset is set to the total page count of the combined
                    // file rather than incremented.
                    oParameters.PageOffset = oDest.Pages.Count;

                    // Close the destination document.
                    oDest.Close(true);
                }

                // The temporary batch file is removed only after a successful append. If merging
                // fails, the exception is swallowed and the ".batch" file stays on disk.
                if (oParameters.BatchIndex > 0)
                    File.Delete(strSource);
            }
            catch (Exception) 
            {
                // No place to warn someone about this minor error
            }
        }

        /// <summary>
        /// The source is always read as FormatType.Doc, and the result is saved in
        /// m_eDocumentFormatType, which this class never assigns.
        /// </summary>
        private void AppendChunkToWord(ReportParameters oParameters)
        {
            try
            {
                var strSource = GetBatchFileName(oParameters);
                var strDest = GetOutputFileName(oParameters);

                var oNewDoc = new WordDocument();
                var oSourceDoc = new WordDocument(strSource, FormatType.Doc);

                if (oParameters.BatchIndex > 0)
                {
                    var oExistingDoc = new WordDocument(strDest, m_eDocumentFormatType);

                    oNewDoc.ImportContent(oExistingDoc, ImportOptions.KeepSourceFormatting);
                }


                oNewDoc.ImportContent(oSourceDoc, ImportOptions.KeepSourceFormatting);
                // The batch file is deleted before saving, so if the save fails, that batch's
                // content is lost.
                File.Delete(strSource);

                oNewDoc.Save(strDest, m_eDocumentFormatType);

                oParameters.PageOffset = oNewDoc.BuiltinDocumentProperties.PageCount;

            }
            catch (Exception)
            {
                // No place to warn someone about this minor error
            }
        }

        private void AppendChunkToExcel(ReportParameters oParameters)
        {
            try
            {
                // Batch 0 is the destination file itself, so there is nothing to append.
                if (oParameters.BatchIndex > 0)
                {
                    var strSource = GetBatchFileName(oParameters);
                    using (ExcelEngine excelEngine = new ExcelEngine())
                    {

                        IApplication application = excelEngine.Excel;
                        var strDest = GetOutputFileName(oParameters);
                        IWorkbook oDest = application.Workbooks.Open(strDest, ExcelOpenType.Automatic);
                        IWorkbook oSource = application.Workbooks.Open(strSource, ExcelOpenType.Automatic);

                        // Every worksheet from the batch is copied to the end of the destination
                        // workbook, in order.
                        oDest.Worksheets.AddCopy(oSource.Worksheets);
                        oDest.SaveAs(strDest);

                        oDest.Close();
                        oSource.Close();
                    }

                    File.Delete(strSource);
                }
            }
            catch (Exception) 
            {
                // No place to warn someone about this minor error
            }
        }

        /// <summary>
        /// Starts another instance of the reporter to execute a report batch and waits for it to finish.
        /// </summary>
        /// <param name="oParams">Report parameters serialized in processes</param>
        private static void LaunchSubProcessAndWait(ReportParameters oParams)
        {
            // The temporary file holds the serialized parameters for the child process. If
            // serialization fails, this batch is silently skipped.
            var sFilename = Path.GetTempFileName();

            if (oParams.Serialize(sFilename))
            {
                var psi = new System.Diagnostics.ProcessStartInfo();

                string sLocation = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @"PSReporter.Exe");
                StringBuilder sbArgs = new StringBuilder();

                // The SCE flag is passed through only when the current process was itself started
                // with it.
                if (Environment.CommandLine.IndexOf(PRODUCT_SCE, StringComparison.OrdinalIgnoreCase) >= 0)
                    sbArgs.Append(PRODUCT_SCE);
                
                // The batch id on the command line is one-based (BatchIndex + 1). Each tag already
                // carries its own leading and trailing spaces.
                sbArgs.Append(BATCH_CONTEXT_FLAG + (oParams.BatchIndex + 1) + 
                    PARMS_ARG_TAG + sFilename);

                psi.FileName = sLocation;
                psi.Arguments = sbArgs.ToString();
                
                using (var proc = new Process())
                {
                    proc.StartInfo = psi;
                    proc.Start();
                    // The progress listener is attached before blocking, so the dialog stays
                    // connected to the child while this thread waits.
                    ReportProgressDialog.BeginHeadlessListener(proc);
                    proc.WaitForExit();                    
                }
            }
        }
    }
}
