/*
 * Renders a report through the ReportViewer LocalReport. AddDataSource attaches data sources
 * directly to the LocalReport, SetParameters collects converted parameters, and Build applies
 * sandbox permissions, title, path, parameters and the subreport handler before calling
 * RenderOutput. Preview and printer output go through ReportPrintDocument. Excel, PDF and Word are
 * rendered into a single file stream, which the render callback opens at the batch-specific name
 * kept in m_sFile. Errors inside Build's try are shown to the user rather than rethrown, and Clear
 * then disposes the LocalReport, so each instance serves one Build.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;

// Third party control
using Microsoft.Reporting.WinForms;
using System.Globalization;
using Obsaro.Reporting.Services.Extensions;


namespace Obsaro.Reporting.Services
{
    public class SsrsReportImpl : ReportImpl
    {
        /// <summary>
        /// Holds the file opened by the render callback until RenderToFile closes it; outside a
        /// render it is null.
        /// </summary>
        private FileStream m_oStream;
        private LocalReport m_oLocalReport = new LocalReport();
        private List<ReportParameter> m_cParameters = new List<ReportParameter>();
        /// <summary>
        /// This is the target path for the next output stream, set by RenderToFile before Render
        /// calls back.
        /// </summary>
        private String m_sFile = String.Empty;
        /// <summary>
        /// One wrapper is reused for every subreport, so a subscriber that keeps the object sees
        /// its ImplArgs replaced by later subreports.
        /// </summary>
        private ReportImplProcessingEventArgs m_ImplArgs = new ReportImplProcessingEventArgs(null);

        public SsrsReportImpl()
        {
        }

        /// <summary>
        /// The sandbox app domain is released before the LocalReport is disposed. Both fields end
        /// up null, so AddDataSource, SetParameters and Build need a new instance afterwards.
        /// </summary>
        protected override void Clear()
        {
            if (m_cParameters != null)
            {
                m_cParameters.Clear();
                m_cParameters = null;
            }

            if (m_oLocalReport != null)
            {
                m_oLocalReport.SubreportProcessing -= new SubreportProcessingEventHandler(SubreportProcessing);
                m_oLocalReport.DataSources.Clear();
                m_oLocalReport.ReleaseSandboxAppDomain();
                m_oLocalReport.Dispose();
                m_oLocalReport = null;
            }
        }

        public override void AddDataSource(String name, object dataSource)
        {
            m_oLocalReport.DataSources.Add(new ReportDataSource(name, dataSource));
        }

        public override void SetParameters(IEnumerable<RdlcReportParameter> rdlcParameters)
        {
            foreach (RdlcReportParameter rdlcParameter in rdlcParameters)
            {
                // Each RDLC parameter becomes a ReportViewer parameter with all of its values. The
                // trace reads Values[0], so every parameter needs at least one value.
                m_cParameters.Add(ListReportParameterExtension.ConstructParameter(rdlcParameter.Name, rdlcParameter.Values));
                System.Diagnostics.Trace.WriteLine("ReportParameter: " + rdlcParameter.Name + "," + rdlcParameter.Values[0]);
            }
        }

        /// <summary>
        /// Builds the specified report file into an Output.
        /// </summary>
        /// <param name="eOutput">Output specification.</param>
        /// <param name="sFilename">The Filename for the output if Word, Excel or PDF</param>
        public override void Build(EReportOutput eOutput, String sFilename)
        {
            //Set permision
            m_oLocalReport.SetBasePermissionsForSandboxAppDomain(new PermissionSet(PermissionState.Unrestricted));

            m_oLocalReport.DisplayName = ReportParameters.Style.TitleText;
            m_oLocalReport.EnableExternalImages = true;

            try
            {
                // The cancel check sits inside the try, so the finally block still runs Clear on
                // cancel.
                if (ReportProgressDialog.IsCanceled)
                {
                    return;
                }

                m_oLocalReport.ReportPath = ReportPath;
                m_oLocalReport.SetParameters(m_cParameters);

                // The handler is attached after the parameters are set and before rendering, so it
                // sees subreports during RenderOutput; Clear removes it.
                m_oLocalReport.SubreportProcessing += new SubreportProcessingEventHandler(SubreportProcessing);

                RenderOutput(sFilename);

            }
            catch (Exception ex)
            {
                // Unlike the Syncfusion build, the exception is not rethrown. Its message and any
                // inner message are shown through TellPrintError, and the caller sees a normal
                // return.
                TraceHelper.Error("SsrsReportImpl.Build", "An exception was thrown: {0}", ex);
                StringBuilder oMessageBuilder = new StringBuilder();
                oMessageBuilder.AppendLine(ex.Message);
                if (ex.InnerException != null)
                {
                    oMessageBuilder.AppendLine(ex.InnerException.Message);
                }
                ReportHelper.TellPrintError(oMessageBuilder.ToString());
            }
            finally
            {
                Clear();
            }

        }

        public void SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // The shared wrapper is overwritten with the current arguments before the event is
            // raised.
            m_ImplArgs.ImplArgs = e;
            OnReportImplProcessing(m_ImplArgs);
        }

        /// <summary>
        /// oImplArgs must be the ReportViewer SubreportProcessingEventArgs raised through
        /// SubreportProcessing, or the cast throws InvalidCastException.
        /// </summary>
        public override void AddDataSourceItem(object oImplArgs, string sName, object oDatasource
)
        {
 	        ((SubreportProcessingEventArgs)oImplArgs).DataSources.Add(new ReportDataSource(sName, oDatasource));
        }

        public override int GetParameterAsId(object oImplArgs, string param, int index)
        {
            // A missing or blank value yields -1, and int.Parse throws FormatException on
            // non-numeric text.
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
            SubreportProcessingEventArgs arg = (SubreportProcessingEventArgs)oImplArgs;
            // An empty string comes back when there are no parameters, when the name is not found,
            // or when the index is past the values.
            string sValue = string.Empty;
            if (arg.Parameters != null && arg.Parameters.Count > 0)
            {
                // Find the parameter supplied
                ReportParameterInfo p = arg.Parameters[param];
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
            return ((SubreportProcessingEventArgs)oImplArgs).ReportPath;
        }

        public override IList<string> GetDataSourceNames(object oImplArgs)
        {
            return ((SubreportProcessingEventArgs)oImplArgs).DataSourceNames;
        }

        #region Private Methods

        /// <summary>
        /// Renders os.specific output.
        /// </summary>
        /// <param name="sFilename"></param>
        private void RenderOutput(string sFilename)
        {
            // This second cancel check covers a cancel made after Build's check; returning here
            // still lets Build's finally run Clear.
            if (ReportProgressDialog.IsCanceled)
            {
                return;
            }

            var bLaunchDocumentOnCompletion = ReportParameters.LaunchDocumentOnCompletion;
            var bMultipleBatchReport = ReportParameters.Type.IsMore;

            switch (ReportParameters.ReportOutput)
            {
                case EReportOutput.Preview:
                    // ReportPrintDocument wraps the LocalReport and the style. After the preview
                    // closes, its page count is added to PageOffset.
                    using (var printDoc = new ReportPrintDocument(m_oLocalReport, ReportParameters.Style))
                    {
                        // To ensure that we use the title from an output file under ArchDesk, we must reset it before printing.
                        m_oLocalReport.DisplayName = ReportParameters.Style.TitleText;
                        printDoc.Preview(ReportParameters.Style.TitleText, ReportParameters.OwnerForm);
                        ReportParameters.PageOffset += printDoc.PageCount;
                    }
                    break;

                case EReportOutput.Printer:
                    using (var printDoc = new ReportPrintDocument(m_oLocalReport, ReportParameters.Style))
                    {
                        try
                        {
                            // Print errors are shown to the user and not rethrown, and PageOffset
                            // still grows by PageCount.
                            printDoc.Print();
                        }
                        catch (Exception ex)
                        {
                            ReportHelper.TellPrintError(ex.Message);
                        }
                        ReportParameters.PageOffset += printDoc.PageCount;
                    }
                    break;

                case EReportOutput.Excel:
                    // These are ReportViewer render format names: EXCELOPENXML produces xlsx, PDF
                    // produces pdf, and WORDOPENXML produces docx.
                    RenderToFile(m_oLocalReport, ReportParameters, sFilename, "EXCELOPENXML");
                    break;

                case EReportOutput.Pdf:
                    RenderToFile(m_oLocalReport, ReportParameters, sFilename, "PDF");
                    break;

                case EReportOutput.Word:
                    RenderToFile(m_oLocalReport, ReportParameters, sFilename, "WORDOPENXML");
                    break;
                default:
                    // Html and any other kind throw here, and Build catches the exception and
                    // reports it through TellPrintError.
                    throw new NotSupportedException("Output of type " + ReportParameters.ReportOutput.ToString() + " is not supported.");
            }
        }

        /// <summary>
        /// Renders os.specific output to file.
        /// </summary>
        /// <param name="oLocalReport"></param>
        /// <param name="parameters"></param>
        /// <param name="sFilename"></param>
        /// <param name="renderType"></param>
        /// <returns></returns>
        private bool RenderToFile(LocalReport oLocalReport, ReportParameters parameters, string sFilename, string renderType)
        {
            // Margins come from the report style and feed the device info. The result is true only
            // when Render and the stream close both succeed.
            Margins oMargins = parameters.Style.ReportMargins;
            bool bRendered = false;

            try
            {
                // m_sFile must be set before Render, because the stream callback reads it to open
                // the output file.
                m_sFile = GetBatchFileName(parameters, sFilename);

                Warning[] oWarnings;
                // Render calls LocalReportCreateStreamCallback to obtain its output stream; the
                // returned warnings are not inspected.
                oLocalReport.Render(renderType, CreateStandardDeviceInfo(oMargins), LocalReportCreateStreamCallback, out oWarnings);
                // m_oStream is closed and cleared here on success, and in the catch on failure.
                m_oStream.Close();
                m_oStream = null;
                bRendered = true;
            }
            catch (Exception)
            {
                // On failure, the stream is closed if it was opened, a generic message box is
                // shown and false is returned. The exception does not reach Build, and a partial
                // file may remain at m_sFile.
                if (m_oStream != null)
                {
                    m_oStream.Close();
                    m_oStream = null;
                }
                System.Windows.Forms.MessageBox.Show("Error generating file.");
                bRendered = false;
            }

            return bRendered;
        }

        /// <summary>
        /// Callback delegate for saving data steam without writing directly into file.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="extension"></param>
        /// <param name="encoding"></param>
        /// <param name="mimeType"></param>
        /// <param name="willSeek"></param>
        /// <returns></returns>
        private Stream LocalReportCreateStreamCallback(string name, string extension, Encoding encoding,
           string mimeType, bool willSeek)
        {
            // A second stream request within one render throws, so only formats that write a
            // single stream fit. m_oStream returns to null after each render, so the next render
            // can open a file again.
            if (m_oStream != null)
            {
                throw new Exception("Unexpected request for stream.");
            }
            // FileMode.Create truncates an existing file of the same name.
            m_oStream = new FileStream(m_sFile, FileMode.Create, FileAccess.ReadWrite);
            return m_oStream;
        }

        /// <summary>
        /// Creates the device information.
        /// </summary>
        /// <param name="pageMargins"></param>
        /// <returns></returns>
        public static string CreateStandardDeviceInfo(Margins pageMargins)
        {
            // Sensible defaults.
            int height = 11 * 100;  // 11 inches at 100
            // These fallbacks are US Letter in hundredths of an inch: 850 wide and 1100 high.
            int width = 85 * 10;   // 8.5 inches at 100
            try
            {
                // PaperSize reports the default printer's paper size in hundredths of an inch. If
                // reading it throws, for example with no printer installed, the Letter defaults
                // remain.
                PageSettings pageSettings = new PageSettings();
                PaperSize paper = pageSettings.PaperSize;
                height = paper.Height;
                width = paper.Width;
            }
            catch (Exception)
            {

            }

            // InvariantCulture keeps "." as the decimal separator, so 8.5 is written as "8.5in"
            // and not "8,5in" under a comma-decimal culture. Margins are converted the same way,
            // so a top margin of 100 becomes "1in".
            return string.Format(CultureInfo.InvariantCulture,
            "<DeviceInfo>" +
              "<OutputFormat>emf</OutputFormat>" +
              "<StartPage>0</StartPage>" + // Summary Page
              "<EndPage>0</EndPage>" +
              "<MarginTop>{0}</MarginTop>" +
              "<MarginLeft>{1}</MarginLeft>" +
              "<MarginRight>{2}</MarginRight>" +
              "<MarginBottom>{3}</MarginBottom>" +
              "<PageHeight>{4}</PageHeight>" +
              "<PageWidth>{5}</PageWidth>" +
            "</DeviceInfo>",
            ToInches(pageMargins.Top).ToString(CultureInfo.InvariantCulture),
            ToInches(pageMargins.Left).ToString(CultureInfo.InvariantCulture),
            ToInches(pageMargins.Right).ToString(CultureInfo.InvariantCulture),
            ToInches(pageMargins.Bottom).ToString(CultureInfo.InvariantCulture),
            ToInches(height).ToString(CultureInfo.InvariantCulture),
            ToInches(width).ToString(CultureInfo.InvariantCulture));
        }

        private static string ToInches(int hundrethsOfInch)
        {
            // Dividing by 100.0 keeps the fraction: 850 becomes 8.5 and then "8.5in", where
            // integer division would give 8.
            return (hundrethsOfInch / 100.0).ToString(CultureInfo.InvariantCulture) + "in";
        }
        #endregion
    }
}
