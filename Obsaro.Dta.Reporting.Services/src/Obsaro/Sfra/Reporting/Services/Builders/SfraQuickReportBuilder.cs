using Obsaro.Dta.Reporting.Services;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Reporting.Services;
using Obsaro.Reporting.Services.Builders;
using Obsaro.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Microsoft.Reporting.WinForms;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Obsaro.Sfra.Reporting.Services.Builders
{
    /// <summary>
    /// Quick report builder for SFRA results. Each subreport request is answered from the
    /// item-keyed dictionaries in m_oReportData.
    /// </summary>
    public class SfraQuickReportBuilder : SfraReportBaseBuilder
    {
        /// <summary>
        /// Implementation for building the SFRA report.
        /// </summary>
        /// <param name="oReportData"></param>
        /// <param name="oReportParams"></param>
        public override void Build(ReportDataBase oReportData, ReportParameters oReportParams)
        {
            // The cast assumes the caller always passes ReportData. Any other ReportDataBase
            // throws InvalidCastException here.
            BuildReport(SubreportProcessing, oReportParams, (ReportData)oReportData);
        }

        #region Report parameter construction
        /// <summary>
        /// Create the report parameters from the DLL parameters.
        /// This is different from the DTA parameters because
        /// we need to build a shorter parameter list to avoid
        /// hitting the limit.
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        protected override List<ReportParameter> CreateRdlcReportParameters(ReportParameters parameters)
        {
            // Style parameters come first and the application parameters follow.
            List<ReportParameter> arp = new List<ReportParameter>();

            // Add style parameters
            arp.AddRange(parameters.Style.AsReportParameters());

            // Get the remaining SFRA DLL parameters
            arp.AddRange(AppParameters(parameters));

            return arp;
        }

        private List<ReportParameter> AppParameters(ReportParameters parameters)
        {
            List<ReportParameter> applicationParams = new List<ReportParameter>();
            // The cast throws if Contents is not SfraReportContents, even though no parameter is
            // added from it yet.
            var contents = (Sfra.Reporting.Services.ReportTypes.SfraReportContents)parameters.Contents;
            // Returns an empty list, so the report gets only the style parameters.
            return applicationParams;
        }

        /// <summary>
        /// Sets the sub report data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="implEventArgs"></param>
        private void SubreportProcessing(object sender, ReportImplProcessingEventArgs implEventArgs)
        {
            object arguments = implEventArgs.ImplArgs;
            // The data sources all start with the same report path.
            // Capture this and build the report path pieces.
            string reportPath = m_impl.GetReportPath(arguments);
            IEnumerable collection = null;
            ArrayList empties = new ArrayList();

            // Defaults to 0 when the subreport has no ItemId parameter.
            int itemId = m_impl.GetParameterAsId(arguments, "ItemId", 0);
            // Item ids are grouped in blocks of ten. Integer division sends ids 20 to 29 to group
            // 2, so progress is reported once per group, not once per item.
            if (itemId / 10 != m_iPrevFileID)
            {
                ReportProgressDialog.ReportProgress(EReportProgress.Filter);
                m_iPrevFileID = itemId / 10;
            }

            //If the artificial nulls limit is hit, m_oReportData will be null
            //We need to avoid reaching in and doing data set updates at this
            //point, because only the report header will use the m_oReportData
            //subreport as the report is short-circuited to return nulls.
            if (m_oReportData == null)
            {
                // Returns without adding any data source, so the subreport gets no data.
                return;
            }

            // There might be multiple data sources in the
            // data source name list. Loop to find each, and at the end
            // set the data source name as a parameter so the subreport can pull
            // out the data.
            foreach (string dataSourceName in m_impl.GetDataSourceNames(arguments))
            {
                switch (dataSourceName)
                {
                    case dsDataItem:
                        // If the id is not in the dictionary, the method returns without setting
                        // this or any later data source in the list.
                        if (!m_oReportData.ItemsDictionary.ContainsKey(itemId))
                        {
                            // The graphs may keep going back and
                            // trying to find something even if
                            // the range parameters are invalid
                            return;
                        }

                        // A single item is being requested - create a temporary list
                        var singleton = new ArrayList();
                        // The data source expects an IEnumerable, so the single item is wrapped in
                        // a one-element list.
                        singleton.Add(m_oReportData.ItemsDictionary[itemId]);
                        m_impl.AddDataSourceItem(arguments, dsDataItem, singleton);
                        break;

                    case dsMainNameplateItem:
                        // A missing id gets the shared empty list, so the subreport still receives
                        // a data source instead of none.
                        collection = m_oReportData.MainNameplateItemsDictionary.ContainsKey(itemId) ?
                            m_oReportData.MainNameplateItemsDictionary[itemId] : empties;
                        m_impl.AddDataSourceItem(arguments, dataSourceName, collection);
                        break;

                    case dsSessionInfoItem:
                        collection = m_oReportData.SessionInfoItemsDictionary.ContainsKey(itemId) ?
                            m_oReportData.SessionInfoItemsDictionary[itemId] : empties;
                        m_impl.AddDataSourceItem(arguments, dataSourceName, collection);
                        break;

                    case dsNoteItem:
                        collection = m_oReportData.NoteItemsDictionary.ContainsKey(itemId) ?
                            m_oReportData.NoteItemsDictionary[itemId] : empties;
                        m_impl.AddDataSourceItem(arguments, dataSourceName, collection);
                        break;

                    case dsPlotItem:
                        collection = m_oReportData.PlotItemsDictionary.ContainsKey(itemId) ?
                            m_oReportData.PlotItemsDictionary[itemId] : empties;
                        m_impl.AddDataSourceItem(arguments, dataSourceName, collection);
                        break;

                    case dsLabelResources:
                        // Labels are looked up by the report path, so each report can get its own
                        // label set.
                        m_impl.AddDataSourceItem(arguments, dataSourceName, LabelFactory.GetLabels(reportPath));
                        break;

                    default:
                        // Unknown data source names get an empty collection so the subreport can
                        // still bind.
                        collection = empties;
                        m_impl.AddDataSourceItem(arguments, dataSourceName, collection);
                        break;
                }
            }
        }
        #endregion
    }
}
