/*
 * Defines the shared contract for report back ends: callers add data sources and parameters, set
 * ReportParameters and ReportPath, then call Build. During subreport processing a back end raises
 * ReportImplProcessing carrying its native event arguments. A subscriber passes that same object
 * back into AddDataSourceItem, GetReportPath, GetDataSourceNames and the parameter getters, and
 * each implementation casts it to its own event type.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Security.Permissions;

using Microsoft.Reporting.WinForms;
using Syncfusion.ReportWriter;

namespace Obsaro.Reporting.Services
{
    /// <summary>
    /// Event arguments to be received in ReportImplProcessing event.
    /// </summary>
    public class ReportImplProcessingEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the back end's native subreport event arguments; it is a writable field, and
        /// SsrsReportImpl overwrites it on one reused instance for each subreport.
        /// </summary>
        public Object ImplArgs;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="args">Native ReportViewer specific parameters.</param>
        public ReportImplProcessingEventArgs(object args)
        {
            this.ImplArgs = args;
        }
    }

    /// <summary>
    /// Report Implementation class.
    /// </summary>
    public abstract class ReportImpl
    {
        public event ReportImplProcessingHandler ReportImplProcessing;

        protected virtual void OnReportImplProcessing(ReportImplProcessingEventArgs e)
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // invocation list, even if a subscriber detaches between them.
            ReportImplProcessingHandler handler = ReportImplProcessing;
            handler?.Invoke(this, e);
        }

        public ReportParameters ReportParameters { get; set; }

        public string ReportPath { get; set; }

        public abstract void AddDataSource(string name, object dataSource);
        public abstract void SetParameters(IEnumerable<RdlcReportParameter> rdlcParameters);
        public abstract void Build(EReportOutput eOutput, string sFilename);

        protected string GetBatchFileName(ReportParameters oParameters, string sFileName)
        {
            // Word output split into more than one batch gets a numbered file per batch. Any other
            // output keeps its name and gains a ".batch" suffix for every batch except index 0, so
            // "out.pdf" with BatchIndex 2 becomes "out.pdf.batch".
            if (oParameters.ReportOutput == EReportOutput.Word && oParameters.BatchCount > 1)
            {
                return GetWordBatchFilename(sFileName, oParameters.BatchIndex);
            }
            else
            {
                if (oParameters.BatchIndex != 0)
                    sFileName = sFileName + ".batch";
                return sFileName;
            }
        }

        protected static string GetWordBatchFilename(String sFilename, int ixBatch)
        {
            // The index is zero-based but the name is one-based, and a negative index yields "*".
            // For example, "rep.doc" with index 0 becomes "rep_Report_BatchFileNamePart_1.doc",
            // and because every ".doc" is replaced, "rep.docx" becomes
            // "rep_Report_BatchFileNamePart_1.docx".
            var sBatchNo = ixBatch < 0 ? "*" : (ixBatch + 1).ToString();
            return sFilename.Replace(".doc", string.Format("_{0}_{1}.doc",
                "Report_BatchFileNamePart", sBatchNo));
        }

        public abstract void AddDataSourceItem(object oImplArgs, string sName, object oValue);

        public abstract string GetReportPath(object oImplArgs);

        public abstract IList<string> GetDataSourceNames(object oImplArgs);

        public abstract int GetParameterAsId(object oImplArgs, string param, int index);
        public abstract string GetParameterAsString(object oImplArgs, string param, int index);

        protected abstract void Clear();
    }
}
