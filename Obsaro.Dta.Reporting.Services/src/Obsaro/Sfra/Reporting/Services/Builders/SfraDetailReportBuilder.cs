/*
 * Runs the SFRA detail report through the shared base pipeline and feeds data to each subreport as
 * the report engine renders it. Build passes SubreportProcessing to BuildReport as the
 * per-subreport callback. The callback reads the subreport's ItemId, looks up that item's rows in
 * the ReportData dictionaries held in m_oReportData, and binds one list for each data source name
 * the subreport declares. It depends on BuildReport having set m_impl and m_oReportData before
 * m_impl.Build starts, because both are cleared once the build returns.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;
using Obsaro.Reporting.Services.Builders;
using Obsaro.Reporting.Services.Data;

namespace Obsaro.Sfra.Reporting.Services.Builders
{
    public class SfraDetailReportBuilder : SfraReportBaseBuilder
    {
        /// <summary>
        /// The cast throws InvalidCastException for any other ReportDataBase subtype. A null
        /// argument passes through the cast as null, and BuildReport then queries the data itself.
        /// </summary>
        public override void Build(ReportDataBase oReportData, ReportParameters oReportParams)
        {
            BuildReport(SubreportProcessing, oReportParams, (ReportData) oReportData);
        }

        /// <summary>
        /// Style parameters come first and application parameters follow; BuildReport converts this
        /// combined list and applies it to the report implementation.
        /// </summary>
        protected override List<ReportParameter> CreateRdlcReportParameters(ReportParameters parameters)
        {
            var rDlcReportParameters = new List<ReportParameter>();
            rDlcReportParameters.AddRange(parameters.Style.AsReportParameters());

            rDlcReportParameters.AddRange(AppParameters(parameters));
            return rDlcReportParameters;
        }

        /// <summary>
        /// Returns an empty list. The cast still requires parameters.Contents to be an
        /// SfraReportContents or null; any other type throws InvalidCastException.
        /// </summary>
        private List<ReportParameter> AppParameters(ReportParameters parameters)
        {
            var rDlcReportParameters = new List<ReportParameter>();

            var param = (ReportTypes.SfraReportContents) parameters.Contents;

            return rDlcReportParameters;
        }

        #region Report Generation and Support Code

        /// <summary>
        /// implEventArgs.ImplArgs is passed back unchanged to every m_impl call, so the report
        /// path, the ItemId parameter, the data source names and the bound lists all refer to the
        /// same subreport.
        /// </summary>
        private void SubreportProcessing(object sender, ReportImplProcessingEventArgs implEventArgs)
        {
            object implArgs = implEventArgs.ImplArgs;

            string sReportPath = m_impl.GetReportPath(implArgs);

            IEnumerable oReportItems = null;
            var oLeafIEnumerable = new ArrayList();

            // This id is the key into every per-item dictionary used below.
            var iItemID = m_impl.GetParameterAsId(implArgs, "ItemId", 0);

            // Progress is reported only when the id moves into a new block of ten, because integer
            // division maps 40 through 49 to 4. Ids 41 then 47 raise one report and a following 52
            // raises another. Since m_iPrevFileID starts at -1, the first subreport with an id of
            // 0 or more always reports.
            if (iItemID / 10 != m_iPrevFileID)
            {
                ReportProgressDialog.ReportProgress(EReportProgress.ReportGenerationInProgress);
                m_iPrevFileID = iItemID / 10;
            }


            // This check comes after the progress update, so progress still advances even when no
            // data can be bound. Without data, the subreport receives no data sources at all.
            if (m_oReportData == null)
            {
                return;
            }

            // One list is bound per declared data source name. Names with no case below get an
            // empty list, unless the dsDataItem case has already returned.
            foreach (var sSource in m_impl.GetDataSourceNames(implArgs))
            {
                switch (sSource)
                {
                    case SfraReportBaseBuilder.dsDataItem:
                        // An unknown item ends the whole handler, not just this case. Data source
                        // names later in the sequence then get no binding.
                        if (!m_oReportData.ItemsDictionary.ContainsKey(iItemID))
                        {
                            return;
                        }

                        // Wrapping the item in a one-element list means the subreport's item
                        // source holds only this item. BuildReport binds the full
                        // m_oReportData.Items to the main report under the same name.
                        var singleItem = new ArrayList();
                        singleItem.Add(m_oReportData.ItemsDictionary[iItemID]);
                        m_impl.AddDataSourceItem(implArgs, SfraReportBaseBuilder.dsDataItem, singleItem);


                        break;

                    case SfraReportBaseBuilder.dsMainNameplateItem:

                        // Every keyed source follows this pattern: the item's entry if its id is a
                        // key, otherwise the shared empty oLeafIEnumerable. An item with no notes,
                        // for example, renders its notes subreport with zero rows.
                        oReportItems = m_oReportData.MainNameplateItemsDictionary.ContainsKey(iItemID)
                            ? m_oReportData.MainNameplateItemsDictionary[iItemID]
                            : oLeafIEnumerable;
                        m_impl.AddDataSourceItem(implArgs, sSource, oReportItems);
                        break;
                    case SfraReportBaseBuilder.dsSessionInfoItem:
                        oReportItems = m_oReportData.SessionInfoItemsDictionary.ContainsKey(iItemID)
                            ? m_oReportData.SessionInfoItemsDictionary[iItemID]
                            : oLeafIEnumerable;
                        m_impl.AddDataSourceItem(implArgs, sSource, oReportItems);
                        break;

                    case SfraReportBaseBuilder.dsNoteItem:
                        oReportItems = m_oReportData.NoteItemsDictionary.ContainsKey(iItemID)
                            ? m_oReportData.NoteItemsDictionary[iItemID]
                            : oLeafIEnumerable;
                        m_impl.AddDataSourceItem(implArgs, sSource, oReportItems);
                        break;

                    case SfraReportBaseBuilder.dsPlotItem:
                        oReportItems = m_oReportData.PlotItemsDictionary.ContainsKey(iItemID)
                            ? m_oReportData.PlotItemsDictionary[iItemID]
                            : oLeafIEnumerable;
                        m_impl.AddDataSourceItem(implArgs, sSource, oReportItems);
                        break;

                    case SfraReportBaseBuilder.dsTapChangerItem:
                        oReportItems = m_oReportData.TapChangerNameplateItemsDictionary.ContainsKey(iItemID)
                            ? m_oReportData.TapChangerNameplateItemsDictionary[iItemID]
                            : oLeafIEnumerable;
                        m_impl.AddDataSourceItem(implArgs, sSource, oReportItems);
                        break;

                    case SfraReportBaseBuilder.dsSFRATraceItem:
                        oReportItems = m_oReportData.SFRAResultsTestItemsDictionary.ContainsKey(iItemID)
                            ? m_oReportData.SFRAResultsTestItemsDictionary[iItemID]
                            : oLeafIEnumerable;
                        m_impl.AddDataSourceItem(implArgs, sSource, oReportItems);
                        break;

                    case SfraReportBaseBuilder.dsSFRAResultsFileItem:
                        oReportItems = m_oReportData.SFRAResultsFileItemsDictionary.ContainsKey(iItemID)
                            ? m_oReportData.SFRAResultsFileItemsDictionary[iItemID]
                            : oLeafIEnumerable;
                        m_impl.AddDataSourceItem(implArgs, sSource, oReportItems);
                        break;

                    // The summary is not keyed by item id, so every subreport that asks for it
                    // gets the same data.
                    case SfraReportBaseBuilder.dsSfraSummaryData:
                        oReportItems = m_oReportData.TopLevelSummary;
                        m_impl.AddDataSourceItem(implArgs, sSource, oReportItems);
                        break;
                    case SfraReportBaseBuilder.dsSFRACorrelationValues:
                        oReportItems = m_oReportData.SFRACorrelationValuesItemsDictionary.ContainsKey(iItemID)
                            ? m_oReportData.SFRACorrelationValuesItemsDictionary[iItemID]
                            : oLeafIEnumerable;
                        m_impl.AddDataSourceItem(implArgs, sSource, oReportItems);
                        break;
                    case SfraReportBaseBuilder.dsSFRALeakageAnalysisValues:
                        oReportItems = m_oReportData.SFRALeakageAnalysisItemsDictionary.ContainsKey(iItemID)
                            ? m_oReportData.SFRALeakageAnalysisItemsDictionary[iItemID]
                            : oLeafIEnumerable;
                        m_impl.AddDataSourceItem(implArgs, sSource, oReportItems);
                        break;

                    #region Labels

                    case SfraReportBaseBuilder.dsLabelResources:
                        // Labels here are selected by the subreport's own path. BuildReport
                        // instead selects the main report's labels by the RDLC file name without
                        // its extension.
                        var oLabelResources = LabelFactory.GetLabels(sReportPath);
                        m_impl.AddDataSourceItem(implArgs, SfraReportBaseBuilder.dsLabelResources, oLabelResources);
                        break;

                    #endregion Labels

                    default:
                        oReportItems = oLeafIEnumerable;
                        m_impl.AddDataSourceItem(implArgs, sSource, oReportItems);
                        break;
                }
            }
        }

        #endregion Report Generation and Support Code
    }
}
