/*
 * Builds report data from a list of sources. For each source it loads a data model and a session,
 * adds an apparatus and session entry, and then appends the nameplate, notes, administration,
 * summary, plot and analysis sections. Cancellation through the progress dialog is checked before
 * each source and again before the test-result sections. Any exception is logged, and whatever was
 * gathered up to that point is returned.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.Reporting.Services;
using Obsaro.SFRA6DataModel;
using Obsaro.Sfra.Reporting.Services.ReportTypes;
using Obsaro.Dta.Reporting.Services.Data;
using LSR = Obsaro.Dta.Reporting.Services.LocalizedStrings.SR;
using log4net;

#endregion

namespace Obsaro.Dta.Reporting.Services
{
    internal partial class SfraQueryEngine
    {
        #region Internal methods

        #region BuildReportData

        /// <summary>
        /// The result is never null; on an exception or a cancel it holds only the sources handled
        /// so far.
        /// </summary>
        internal ReportData BuildReportData(ReportParameters parameters)
        {
            var reportData = new ReportData();

            try
            {
                foreach (ReportSource oSource in parameters.Sources)
                {
                    if (ReportProgressDialog.IsCanceled)
                    {
                        break;
                    }
                    DataModel dtaModel;
                    DtaSession dtaSession;
                    LoadModelAndSession(oSource, out dtaModel, out dtaSession);
                    // A source that fails to load ends the whole loop, so no later source is added
                    // either.
                    if (dtaModel == null || dtaSession == null)
                    {
                        break;
                    }
                    AppendData(reportData, dtaModel, dtaSession, parameters, oSource);
                }
            }
            catch (Exception ex)
            {
                _log.Error("Failed to build report data.", ex);
            }
            return reportData;
        }
        #endregion BuildReportData

        #endregion

        #region Private methods

        #region AppendData

        private void AppendData(ReportData data, DataModel dtaModel, DtaSession dtaSession, ReportParameters parameters, ReportSource oSource)
        {
            // The cast expects SfraReportContents; any other contents type throws here, and
            // BuildReportData catches and logs it.
            var contents = ((SfraReportContents)parameters.Contents);
            var apparatus = new Data.Apparatus
            {
                Title = oSource.Name
            };

            // The session title is the UTC creation time converted to local time and formatted
            // with the default ToString.
            var session = new Session(apparatus) { Title = dtaSession.SessionCreatedDate_UTC.ToLocalTime().ToString() };

            // Both entries are added before any section, so they stay in the result even if a
            // cancel comes later.
            data.Apparatuses.Add(apparatus);
            data.Sessions.Add(session);

            if (contents.MainNameplate.Include)
            {
                AppendItemMainNameplate(data, dtaModel, dtaSession, session);
                AppendItemTapChangerNameplate(data, dtaModel, dtaSession, session);
            }
            if (contents.AllNameplates.Include)
            {
                AppendItemGeneralNameplate(data, dtaModel, dtaSession, session);
                AppendItemPhysicalNameplate(data, dtaModel, dtaSession, session);
            }
            if (contents.ApparatusNotes.Include)
            {
                AppendNotes(data, dtaModel, session, dtaModel.ApparatusNote, LSR.DtaReport_NameplateNotes);
            }
            if (contents.Administration.Include)
            {
                AppendItemSessionInfo(data, dtaModel, dtaSession, session);
                AppendItemSFRAConditionsInfo(data, dtaModel, dtaSession, session);
            }
            if (contents.SessionNotes.Include)
            {
                AppendNotes(data, dtaModel, session, dtaSession.SessionNote, LSR.DtaReport_SessionNotes);
            }
            if (contents.InstalledAssetNameplate.Include)
            {
                AppendItemArresterNameplate(data, dtaModel, dtaSession, session);
                AppendItemCapacitorNameplate(data, dtaModel, dtaSession, session);
                AppendItemBushingNameplate(data, dtaModel, dtaSession, session);
                AppendItemExciterNameplate(data, dtaModel, dtaSession, session);
                AppendItemMotorNameplate(data, dtaModel, dtaSession, session);
                AppendCapBankNameplate(data, dtaModel, dtaSession, session);
            }
            // AllNameplates is checked twice, so bushing additional details come after the
            // installed-asset nameplates rather than with the general ones.
            if (contents.AllNameplates.Include)
            {
                AppendItemBushingAdditionalDetailsNameplate(data, dtaModel, dtaSession, session);
            }
            // On cancel, the nameplate and note sections already appended are kept, and every
            // test-result section is skipped.
            if (ReportProgressDialog.IsCanceled)
            {
                return;
            }

            ReportSelection selection = parameters.Selection;
            // Selected items are matched to this source by name only.
            var selectedTests = selection
                .Where(item => item.Source.Name == oSource.Name)
                .Select(item => item.TestId)
                .ToList();
            // A trace is kept only if its TestResultId is among the selected ids and it is
            // visible; with ids {5,7}, where trace 7 is hidden, only trace 5 remains.
            List<SFRATestResult> foundtestInSession = (dtaModel as SFRADataModel).GetAllTraceInfo(dtaSession).Where(t =>
                selectedTests.Any(a => a == t.TestResultId && t.TraceVisible)).ToList();
            // Foreign traces are filtered by visibility alone, while analysis and leakage traces
            // are passed on unfiltered.
            var foundForeign = dtaSession.SFRAForeignTraces.Where(t => t.TraceVisible).ToList();
            var foundAnalysis = dtaSession.SFRAAnalysisTraces;
            var foundLeakage = dtaSession.SFRALeakageChannelTraces;

            if (contents.TestSummary.Include)
            {
                AppendToplevelSummary(data, dtaModel, dtaSession, foundtestInSession);
            }

            // These three sections get the contents object instead of being gated by a flag here.
            AppendSfraResultPlots(data, dtaModel, dtaSession, session, contents, foundtestInSession, foundForeign);

            AppendItemDataAnalysis(data, dtaModel, dtaSession, session, contents, foundAnalysis);
            AppendItemLeakageAnalysis(data, dtaModel, dtaSession, session, contents, foundLeakage);
        }
        #endregion AppendData

        #region Append

        /// <summary>
        /// Each helper builds its own QueryBase tied to the same report data and parent session.
        /// </summary>
        private static void AppendItemSessionInfo(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            var engine = new QueryBase(data, dtaModel, dtaSession, parent);
            engine.QuerySessionInfo();
        }

        private static void AppendItemSFRAConditionsInfo(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            var engine = new QueryBase(data, dtaModel, dtaSession, parent);
            engine.QuerySFRAConditionsInfo();
        }

        #endregion Append

        #endregion Private methods
    }
}
