using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.Dta.Reporting.Services.Extensions;

namespace Obsaro.Dta.Reporting.Services
{
    /// <summary>
    /// Query engine for retrieving SFRA data from the DTA model.
    /// </summary>
    internal partial class SfraQueryEngine
    {
        #region Private Fields

        private static log4net.ILog _log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Private Fields

        #region Private Methods

        /// <summary>
        /// Builds a SfraPlotDescriptor representing a single SFRA chart.
        /// </summary>
        /// <param name="dtaSession">The session associated with target plot.</param>
        /// <param name="sTestIdentifier">Provides additional information about plot.</param>
        /// <param name="bIsForeign">Indicates the target plot is a foreign SFRA trace.</param>
        /// <param name="ePlotType">Provides the type of SFRA chart.</param>
        /// <returns>A descriptor of a SFRA chart.</returns>
        private static SFRA6DataModel.SfraPlotDescriptor BuildSeparateDescriptor(SFRA6DataModel.DtaSession dtaSession, string sTestIdentifier, bool bIsForeign, SFRA6DataModel.ESfraPlotType ePlotType)
        {
            var oDescriptor = new SFRA6DataModel.SfraPlotDescriptor();
            {
                oDescriptor.SfraPlotType = ePlotType;
            };

            // Both dates are stored in UTC and shown in local time, giving a header such as
            // "created - last tested".
            string sCreatedDate = dtaSession.SessionCreatedDate_UTC.ToLocalTime().Report(Extensions.DateTimeExtensions.Format.DateTime);
            string sTestDate = dtaSession.LastTestDate_UTC.ToLocalTime().Report(Extensions.DateTimeExtensions.Format.DateTime);
            string sTestDescription = string.Format("{0} - {1}", sCreatedDate, sTestDate);

            var sHeader = string.Empty;
            // A foreign trace gets only the comparison heading, without session dates.
            if (bIsForeign)
            {
                sHeader = LocalizedStrings.SR.DtaReport_PlotItem_Comparison;
            }
            else
            {
                sHeader = string.Format("{0} - {1}", LocalizedStrings.SR.DtaReport_PlotItem_Title, LocalizedStrings.SR.DtaReport_PlotItem_Session(sTestDescription));
            }
            oDescriptor.Header = sHeader;

            // With no test identifier the label is just the plot type name; otherwise the
            // identifier is appended after " - ".
            if (string.IsNullOrEmpty(sTestIdentifier))
            {
                oDescriptor.Label = SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(SFRA6DataModel.ESfraPlotType), ePlotType);
            }
            else
            {
                oDescriptor.Label = string.Format("{0} - {1}", SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(SFRA6DataModel.ESfraPlotType), ePlotType), sTestIdentifier);
            }

            return oDescriptor;
        }

        private static SFRA6DataModel.SfraPlotDescriptor BuildAnalyticalPlotDescriptor(SFRA6DataModel.ESfraPlotType ePlotType)
        {
            return new SFRA6DataModel.SfraPlotDescriptor() { SfraPlotType = ePlotType, Header = LocalizedStrings.SR.DtaReport_PlotItem_Analytical };
        }

        private static SFRA6DataModel.SfraPlotDescriptor BuildLeakageChannelPlotDescriptor(SFRA6DataModel.ESfraPlotType ePlotType)
        {
            return new SFRA6DataModel.SfraPlotDescriptor() { SfraPlotType = ePlotType, Header = LocalizedStrings.SR.DtaReport_PlotItem_LeakageChannel };
        }

        /// <summary>
        /// Appends a SFRA chart with its results to the report.
        /// </summary>
        /// <param name="data">The cumulative report data source.</param>
        /// <param name="dtaModel">The DTA model.</param>
        /// <param name="dtaSession">The session associated with the SFRA chart.</param>
        /// <param name="parent">The parent session of the SFRA results being appended.</param>
        /// <param name="coImages">The rendered SFRA chart image to be appended.</param>
        /// <param name="Results">The collection of test results to be reported.</param>
        /// <param name="oDescr">The descriptor of target SFRA chart.</param>
        private void AppendItemSfraPlotAndResults(Data.ReportData data, SFRA6DataModel.DataModel dtaModel, SFRA6DataModel.DtaSession dtaSession, Data.Session parent, List<System.Drawing.Image> coImages, List<SFRA6DataModel.SFRATestResult> Results, SFRA6DataModel.SfraPlotDescriptor oDescr)
        {
            // Once the progress dialog is cancelled nothing is added, so the report may be
            // partially built.
            if (Obsaro.Reporting.Services.ReportProgressDialog.IsCanceled)
            {
                return;
            }

            var dtaItem = new Data.Item(parent);
            {
                dtaItem.ItemType = "Plot";
                dtaItem.Header = oDescr.Header;
                dtaItem.Note = null;
            };
            // The item must be registered before its plots and results, which are keyed by the
            // same Id.
            AddItem(data, dtaItem);

            // When no image was rendered the item still gets its results, only without a plot
            // entry.
            if (coImages.Count > 0)
            {
                var reportPlots = new List<Data.PlotItem>();
                try
                {
                    var dtaPlotItem = new Data.PlotItem(dtaItem.Id);
                    {
                        dtaPlotItem.PlotType = "Sfra Plot";
                        dtaPlotItem.Name = oDescr.Label;
                        // Only the first image is used; any further images in the list are ignored
                        // here.
                        dtaPlotItem.SetPlot(coImages[0]);
                    }
                    reportPlots.Add(dtaPlotItem);
                    // If this Add throws, for example on a duplicate Id, the plot is dropped but
                    // the results below are still appended.
                    data.PlotItemsDictionary.Add(dtaItem.Id, reportPlots);
                }
                catch
                {
                    // do nothing - just don't report the plot if there is a problem
                }
            }
            AppendItemSFRAResults(data, Results, dtaItem, false);
        }

        /// <summary>
        /// Appends two SFRA charts that compare SFRA to the foreign trace it was compared to,
        /// followed by the SFRA results.
        /// </summary>
        /// <param name="data">The cumulative report data source.</param>
        /// <param name="dtaModel">The DTA model.</param>
        /// <param name="dtaSession">The session with all data to be reported.</param>
        /// <param name="parent">The parent session of the SFRA results being appended.</param>
        /// <param name="Results">The collection of test results to be reported.</param>
        /// <param name="oDescr">The descriptor of target SFRA chart.</param>
        private void AppendItemSfraComparisonPlotAndResults(Data.ReportData data, SFRA6DataModel.DataModel dtaModel, SFRA6DataModel.DtaSession dtaSession, Data.Session parent, List<SFRA6DataModel.SFRATestResult> Results, SFRA6DataModel.SfraPlotDescriptor oDescr)
        {
            if (Obsaro.Reporting.Services.ReportProgressDialog.IsCanceled)
            {
                return;
            }

            var dtaItem = new Data.Item(parent);
            {
                dtaItem.ItemType = "Plot";
                dtaItem.Header = oDescr.Header;
                dtaItem.Note = null;
            };
            AddItem(data, dtaItem);

            var reportPlots = new List<Data.PlotItem>();
            try
            {
                SFRA6DataModel.ESfraPlotType ePlotType = SFRA6DataModel.ESfraPlotType.Simple;
                // The simple plot comes first and the comparison plot second; the report shows the
                // plots in this list order.
                var imagesSimplePlot = dtaModel.GetSfraResultPlots(dtaSession, ePlotType, Results, true, false, true, false);
                if (imagesSimplePlot != null && imagesSimplePlot.Count > 0)
                {
                    var dtaPlotItem = new Data.PlotItem(dtaItem.Id);
                    {
                        dtaPlotItem.PlotType = "Sfra Plot";
                        dtaPlotItem.Name = SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(SFRA6DataModel.ESfraPlotType), ePlotType); ;
                        dtaPlotItem.SetPlot(imagesSimplePlot[0]);
                    }
                    reportPlots.Add(dtaPlotItem);

                    // SetPlot runs before the images are disposed, so the plot item must not rely
                    // on the source image staying alive after this call.
                    DisposeOf(imagesSimplePlot);
                }

                ePlotType = SFRA6DataModel.ESfraPlotType.Comparison;
                var imagesComparePlot = dtaModel.GetSfraResultPlots(dtaSession, ePlotType, Results, true, false, false, false);
                if (imagesComparePlot != null && imagesComparePlot.Count > 0)
                {
                    var dtaPlotItem = new Data.PlotItem(dtaItem.Id);
                    {
                        dtaPlotItem.PlotType = "Sfra Plot";
                        dtaPlotItem.Name = SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(SFRA6DataModel.ESfraPlotType), ePlotType);
                        dtaPlotItem.SetPlot(imagesComparePlot[0]);
                    }

                    reportPlots.Add(dtaPlotItem);

                    DisposeOf(imagesComparePlot);
                }
            }
            catch
            {
                // do nothing - just don't report the plot if there is a problem
            }
            // The list is added even if both renders failed or returned nothing, giving the item
            // an empty plot list rather than no entry.
            data.PlotItemsDictionary.Add(dtaItem.Id, reportPlots);
            AppendItemSFRAResults(data, Results, dtaItem, false);
        }

        /// <summary>
        /// Appends a leakage channel SFRA chart compare SFRA to the foreign trace it was compared to.
        /// </summary>
        /// <param name="data">The cumulative report data source.</param>
        /// <param name="dataModel">The DTA model.</param>
        /// <param name="dtaSession">The session with all data to be reported.</param>
        /// <param name="parent">The parent session of the SFRA results being appended.</param>
        /// <param name="analysisResults">The collection of test results to be reported.</param>
        /// <param name="oDescr">The descriptor of target SFRA chart.</param>
        private void AppendItemSfraLeakageChannelPlotAndResults(Data.ReportData data, SFRA6DataModel.DataModel dataModel, SFRA6DataModel.DtaSession dtaSession, Data.Session parent, List<SFRA6DataModel.SFRATestResult> analysisResults, SFRA6DataModel.SfraPlotDescriptor oDescr)
        {
            if (Obsaro.Reporting.Services.ReportProgressDialog.IsCanceled)
            {
                return;
            }

            var dtaItem = new Data.Item(parent);
            {
                dtaItem.ItemType = "Plot";
                dtaItem.Header = oDescr.Header;
                dtaItem.Note = null;
            };
            AddItem(data, dtaItem);

            // this plot gets one plot for user specified channels
            var reportPlots = new List<Data.PlotItem>();
            try
            {
                // Both calls ask for the same plot type with the same flags; only the first result
                // is turned into a plot item and disposed.
                var analysisChannelPlots = dataModel.GetSfraResultPlots(dtaSession, SFRA6DataModel.ESfraPlotType.Simple, analysisResults, true, false, false, true);
                var allTracesLeChannelPlot = dataModel.GetSfraResultPlots(dtaSession, SFRA6DataModel.ESfraPlotType.Simple, analysisResults, true, false, false, true);

                // only show channel plot for user selected leakage channels.
                if (analysisChannelPlots != null && analysisChannelPlots.Count > 0)
                {
                    // create a plot item that shows the traces being used for leakage analysis
                    var dtaPlotItem = new Data.PlotItem(dtaItem.Id);
                    {
                        dtaPlotItem.PlotType = "Sfra Plot";
                        dtaPlotItem.Name = SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(SFRA6DataModel.ESfraPlotType), SFRA6DataModel.ESfraPlotType.Simple); ;
                        dtaPlotItem.SetPlot(analysisChannelPlots[0]);
                    }
                    reportPlots.Add(dtaPlotItem);

                    DisposeOf(analysisChannelPlots);
                }

                // The plot list is stored even when empty, so the item Id always has an entry
                // unless an exception is thrown before this point.
                data.PlotItemsDictionary.Add(dtaItem.Id, reportPlots);

                // only show results for the selected channels
                AppendItemSFRAResults(data, analysisResults, dtaItem, true);
            }
            catch
            {
                // do nothing - just don't report the plot if there is a problem
            }
        }

        /// <summary>
        /// Appends SFRA results to the report.
        /// </summary>
        /// <param name="data">The cumulative report data source.</param>
        /// <param name="Results">The collection of test results to be reported.</param>
        /// <param name="item">The item to which the results are appended.</param>
        private void AppendItemSFRAResults(Data.ReportData data, List<SFRA6DataModel.SFRATestResult> Results, Data.Item item, bool bReportBaseline = false)
        {
            // Each test result becomes one trace row tied to this item's Id. Compare rows fill
            // Filename and Session only for foreign traces; other rows leave them empty, so they
            // get no file reference below. A named colour is written by name, any other colour as
            // "#rrggbb" from its red, green and blue bytes, e.g. R=255, G=128, B=0 gives
            // "#ff8000". The baseline flag is reported only when the caller asks for it, otherwise
            // always false.
            var sfraTraceItemsTestResults = Results.Select(test => new { test, testRef = test.TestReference }).Select(a => { return new Data.SfraTraceItem(item.Id) { Asset = string.IsNullOrWhiteSpace(a.testRef.MetaData.AssetIdentifier) ? string.Empty : a.testRef.MetaData.AssetIdentifier, TestPlan = a.test.IsForeignTrace ? LocalizedStrings.SR.DtaReport_TraceItem_Compare : (a.testRef is SFRA6DataModel.SFRAStandardTest) ? LocalizedStrings.SR.DtaReport_TraceItem_Standard : LocalizedStrings.SR.DtaReport_TraceItem_Custom, TestIdentifier = a.testRef.TestIdentifier, HVWinding = a.test.HVWindingTCRefsDescription, LVWinding = a.test.LVWindingTCRefsDescription, RedLead = a.testRef.RedLead, BlackLead = a.testRef.BlackLead, Shorted = a.testRef.Shorted, Grounded = a.testRef.Grounded, PlotColor = a.test.TraceColor.IsNamedColor ? a.test.TraceColor.Name : string.Format("#{0:x2}{1:x2}{2:x2}", a.test.TraceColor.R, a.test.TraceColor.G, a.test.TraceColor.B), IsBaseline = bReportBaseline ? a.test.IsLeakageAnaylsisBaseline : false, TestDate = a.test.DateTested_UTC.ToLocalTime().Report(Extensions.DateTimeExtensions.Format.DateTime), FileRef = string.Empty, Filename = a.test.IsForeignTrace ? a.testRef.MetaData.ImportedFileName : string.Empty, Session = a.test.IsForeignTrace ? a.testRef.MetaData.SessionDateTime_UTC.ToLocalTime().Report(Extensions.DateTimeExtensions.Format.DateTime) : string.Empty };  }).ToList();

            if (sfraTraceItemsTestResults.Count() > 0)
            {
                var report = new List<Data.SfraResultsFileItem>();  // files

                var fileDescriptors = new List<string>();
                foreach (Data.SfraTraceItem traceItem in sfraTraceItemsTestResults)
                {
                    // Filename and session text together identify an imported file. Two traces
                    // from the same file and session share one reference; the same file with a
                    // different session gets its own reference.
                    string fileDescriptor = traceItem.Filename + traceItem.Session;

                    // An empty descriptor means a trace that was not imported, so it gets no file
                    // reference and no row in the file list.
                    if (!string.IsNullOrEmpty(fileDescriptor))
                    {
                        // References are 1-based positions in the order each file is first met.
                        // With traces from files A, B, A the references are 1, 2, 1.
                        int fileRef = fileDescriptors.IndexOf(fileDescriptor);
                        if (fileRef != -1)
                        {
                            // fileRef is the index into the list of fileDescriptors (list not included with results)
                            // it is used as the value of the File column in the trace item table.
                            traceItem.FileRef = (fileRef + 1).ToString();
                        }
                        else
                        {
                            // the file reference is the number of descriptors already in the list after the new descriptor is added
                            fileDescriptors.Add(fileDescriptor);
                            // The descriptor was just appended, so the count equals its 1-based
                            // position, matching the (index + 1) rule used for repeats.
                            traceItem.FileRef = fileDescriptors.Count.ToString();

                            // after adding the file to the list of the unique file descriptors the file can be appended to the file list report
                            var filesItem = new Data.SfraResultsFileItem(item.Id);
                            {
                                filesItem.FileRef = traceItem.FileRef; filesItem.Filename = traceItem.Filename; filesItem.Session = traceItem.Session;
                                filesItem.Asset = traceItem.Asset;
                            };

                            report.Add(filesItem);
                        }
                    }
                }
                // The file list entry is added only when at least one imported file was found, so
                // lookups for this item Id can miss when every trace is local.
                if (report.Count > 0)
                {
                    data.SFRAResultsFileItemsDictionary.Add(item.Id, report);
                }

                // Dictionary.Add throws on a duplicate key, so each item Id may receive trace
                // results only once.
                data.SFRAResultsTestItemsDictionary.Add(item.Id, sfraTraceItemsTestResults);
            }
        }

        //////////////////////////////////////////////////////////////////////////
        // IDisposable Helpers
        //////////////////////////////////////////////////////////////////////////

        public SfraQueryEngine()
        {
        }

        private static void DisposeOf<T>(List<T> coDisposables)
        {
            if (coDisposables != null && coDisposables.Count > 0)
            {
                foreach (var item in coDisposables)
                {
                    object disposable = item;
                    // Only images are disposed; any other element type is left alone, even if it
                    // is disposable.
                    if (disposable is System.IDisposable && disposable is System.Drawing.Image)
                        ((System.Drawing.Image)disposable).Dispose();
                }
                // The list is emptied so the disposed images cannot be reused through it; the
                // array overload cannot do this.
                coDisposables.Clear();
            }
        }

        private static void DisposeOf<T>(T[] coDisposables)
        {
            if (coDisposables != null && coDisposables.Length > 0)
            {
                foreach (var item in coDisposables)
                {
                    object disposable = item;
                    if (disposable is System.IDisposable && disposable is System.Drawing.Image)
                        ((System.Drawing.Image)disposable).Dispose();
                }
            }
        }

        /// <summary>
        /// Loads the DTA file or pre-loaded DTA model and identifies the DTA report session.
        /// </summary>
        /// <param name="source">Contains information about the DTA model.</param>
        /// <param name="model">The DTA model.</param>
        /// <param name="session">The session identified in the source criteria.</param>
        private static void LoadModelAndSession(Obsaro.Reporting.Services.ReportSource source, out SFRA6DataModel.DataModel model, out SFRA6DataModel.DtaSession session)
        {
            model = null;
            session = null;

            // A model already loaded in memory is used directly along with its referenced session.
            var modelSource = source as Obsaro.Reporting.Services.ReportObjectSource<SFRA6DataModel.DataModel, SFRA6DataModel.DtaSession>;
            if (modelSource != null)
            {
                model = modelSource.Source;
                session = modelSource.Reference;
            }
            else
            {
                // Any source that is not an object source is treated as an indexed file source.
                // When the file does not exist, both outputs stay null and no exception is thrown.
                var fileSource = source as Obsaro.Reporting.Services.ReportIndexedFileSource;
                var fi = new System.IO.FileInfo(fileSource.Filename);
                if (fi.Exists)
                {
                    model = SFRA6DataModel.SFRADataModel.DeserializeFull(fileSource.Filename);
                    if (model == null) { throw new ArgumentException("File is not a valid DTA model."); }
                    // The index must be below the session count; a larger one throws instead of
                    // returning a null session.
                    if (fileSource.Index < model.DtaSession.Count())
                    {
                        session = model.DtaSession[fileSource.Index];
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException("Invalid session index in source criteria.");
                    }
                }
            }
        }

        private static void AddItem(Data.ReportData data, Data.Item item)
        {
            data.Items.Add(item);
            // The item is added to both the ordered list and the lookup; a duplicate Id throws
            // after the list was already changed, leaving the two out of step.
            data.ItemsDictionary.Add(item.Id, item);
        }
        #endregion Private Methods
    }
}
