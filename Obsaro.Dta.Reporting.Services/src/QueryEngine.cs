/*
 * Turns each report source into report sections. BuildReportData loads a model and session for
 * each source in turn and passes them to AppendData. AppendData adds one apparatus and one session
 * to the shared ReportData, then calls section appenders, each gated by a flag in the report
 * contents. Each appender shown here builds an Item tied to the session and fills row objects from
 * the model's lists for that session. It then stores those rows in a ReportData dictionary keyed
 * by the item's Id. The two expert-message fields are reset from the contents at the start of each
 * source, before any of that source's sections are appended.
 */
using System;
using log4net;
using Obsaro.Reporting.Services;
using Obsaro.Dta.Reporting.Services.ReportTypes;
using SFRA6DataModel = Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace Obsaro.Dta.Reporting.Services
{
    partial class QueryEngine
    {

        #region Private members

        /// <summary>
        /// Copied from Contents.FrankMessages.Include at the start of every AppendData call, so it
        /// always holds the value for the source currently being appended.
        /// </summary>
        private bool m_bIncludeExpertMessages;
        /// <summary>
        /// Copied from Contents.GoodFrankMessages.Include in the same place and at the same time as
        /// the field above.
        /// </summary>
        private bool m_bIncludeAllExpertMessages;

        #endregion

        #region Internal methods 

        /// <summary>
        /// Walks parameters.Sources in order and appends one apparatus/session pair per source.
        /// Cancellation and load failures use break, not continue, so every later source is dropped
        /// while earlier ones stay. For example, with sources A, B and C, where B fails to load,
        /// the result holds only A's sections.
        /// </summary>
        internal ReportData BuildReportData(ReportParameters parameters)
        {

            // Created outside the try block so the partly filled object can still be returned
            // after an exception.
            ReportData data = new ReportData();

            // Any exception thrown while appending ends the build; it is logged, and the caller
            // gets whatever sections were added before the throw.
            try
            {
                foreach (ReportSource source in parameters.Sources)
                {

                    // Checked once per source, before loading; a cancel raised during a source's
                    // appenders takes effect only at the next source.
                    if (ReportProgressDialog.IsCanceled)
                        break;

                    DataModel dtaModel;
                    DtaSession dtaSession;

                    // Both values are out parameters; a null in either is treated as a load
                    // failure below.
                    LoadModelAndSession(source, out dtaModel, out dtaSession);

                    // A failure here ends the whole loop rather than skipping just this source.
                    if (dtaModel == null || dtaSession == null)
                        break;

                    AppendData(data, dtaModel, dtaSession, parameters, source);

                }
                
            }
            catch (Exception ex)
            {
                // Logged under the QueryEngine type; the exception is not rethrown, so callers
                // cannot tell a partial result from a complete one.
                LogManager.GetLogger(typeof(QueryEngine)).Error("Failed to build report data.", ex);
            }


            return data;
        }

        /// <summary>
        /// Fills data with every section the contents ask for, for one source. The apparatus and
        /// session are added first, so each Item created from session belongs to a session already
        /// in data. The Include flags are read on every call.
        /// </summary>
        private void AppendData(ReportData data, DataModel dtaModel, DtaSession dtaSession, ReportParameters parameters, ReportSource currentSource)
        {
            // A direct cast: contents of any other type throw InvalidCastException, which ends the
            // build in BuildReportData's catch.
            DefaultDtaReportContents Contents = (DefaultDtaReportContents)parameters.Contents;
            // Set here on every call, so a value left from an earlier source never carries over.
            m_bIncludeExpertMessages = Contents.FrankMessages.Include;
            m_bIncludeAllExpertMessages = Contents.GoodFrankMessages.Include;

            Data.Apparatus apparatus = new Data.Apparatus();
            apparatus.Title = currentSource.Name;
            Session session = new Session(apparatus);
            // The stored UTC creation date is converted to local time and formatted with the
            // default DateTime.ToString of the current culture.
            session.Title = dtaSession.SessionCreatedDate_UTC.ToLocalTime().ToString();
            data.Apparatuses.Add(apparatus);
            data.Sessions.Add(session);

            if (Contents.MainNameplate.Include)
                AppendItemMainNameplate(data, dtaModel, dtaSession, session);

            // The AllNameplates flag gates three appenders: general and physical here, and bushing
            // additional details further down.
            if (Contents.AllNameplates.Include)
                AppendItemGeneralNameplate(data, dtaModel, dtaSession, session);

            if (Contents.AllNameplates.Include)
                AppendItemPhysicalNameplate(data, dtaModel, dtaSession, session);

            // Session information is the only section added with no flag.
            AppendItemSessionInfo(data, dtaModel, dtaSession, session);

            if (Contents.Notes.Include)
            {
                // Apparatus-level notes come from the model and session notes from the session;
                // each call gets its own localized heading.
                AppendNotes(data, dtaModel, dtaSession, session, dtaModel.ApparatusNote, LocalizedStrings.SR.DtaReport_NameplateNotes);
                AppendNotes(data, dtaModel, dtaSession, session, dtaSession.SessionNote, LocalizedStrings.SR.DtaReport_SessionNotes);
            }

            if (Contents.InstalledAssetNameplate.Include)
            {
                // One flag covers all six installed-asset nameplates; each appender is called
                // whatever the apparatus type.
                AppendItemArresterNameplate(data, dtaModel, dtaSession, session);
                AppendItemCapacitorNameplate(data, dtaModel, dtaSession, session);
                AppendItemBushingNameplate(data, dtaModel, dtaSession, session);
                AppendItemExciterNameplate(data, dtaModel, dtaSession, session);
                AppendItemMotorNameplate(data, dtaModel, dtaSession, session);
                AppendCapBankNameplate(data, dtaModel, dtaSession, session);
            }

            if (Contents.AllNameplates.Include)
            {
                AppendItemBushingAdditionalDetailsNameplate(data, dtaModel, dtaSession, session);
            }

            if (Contents.OverallTests.Include)
            {
                // The LSR_LFM_Details flag is passed to the overall, alternate and supplemental
                // test appenders alike, together with the Notes flag.
                AppendItemOverallTests(data, dtaModel, dtaSession, session, Contents.LSR_LFM_Details.Include, Contents.Notes.Include);
                AppendItemAlternateTests(data, dtaModel, dtaSession, session, Contents.LSR_LFM_Details.Include, Contents.Notes.Include);
                AppendItemSupplementalTests(data, dtaModel, dtaSession, session, Contents.LSR_LFM_Details.Include, Contents.Notes.Include);
            }
                

            // Only the Notes flag is passed here, not the details flag.
            if (Contents.ExternalReferenceTests.Include)
                AppendItemExternalReferenceTests(data, dtaModel, dtaSession, session, Contents.Notes.Include);

            if (Contents.OutageConditions.Include)
            {
                // Cooling detail shares the outage-conditions flag.
                AppendItemOutageConditions(data, dtaModel, dtaSession, session);
                AppendItemCoolingDetail(data, dtaModel, dtaSession, session);
            }
                

            if (Contents.BushingTests.Include)
            {
                // One call per bushing insulation, C1 through C6, each with the same detail and
                // note flags.
                AppendItemBushing(data, dtaModel, dtaSession, session, EBushingInsulation.C1, Contents.LSR_LFM_Details.Include, Contents.Notes.Include);
                AppendItemBushing(data, dtaModel, dtaSession, session, EBushingInsulation.C2, Contents.LSR_LFM_Details.Include, Contents.Notes.Include);
                AppendItemBushing(data, dtaModel, dtaSession, session, EBushingInsulation.C3, Contents.LSR_LFM_Details.Include, Contents.Notes.Include);
                AppendItemBushing(data, dtaModel, dtaSession, session, EBushingInsulation.C4, Contents.LSR_LFM_Details.Include, Contents.Notes.Include);
                AppendItemBushing(data, dtaModel, dtaSession, session, EBushingInsulation.C5, Contents.LSR_LFM_Details.Include, Contents.Notes.Include);
                AppendItemBushing(data, dtaModel, dtaSession, session, EBushingInsulation.C6, Contents.LSR_LFM_Details.Include, Contents.Notes.Include);
            }
                

            if (Contents.HotCollarTests.Include)
                AppendItemBushHotCollar(data, dtaModel, dtaSession, session, Contents.LSR_LFM_Details.Include, Contents.Notes.Include);

            if (Contents.DielectricAbsorptionTests.Include)
                AppendItemDielectricAbsorptionTests(data, dtaModel, dtaSession, session, Contents.Notes.Include);

            if (Contents.ElectricMagneticProbeTests.Include)
                AppendItemElectricMagneticProbeTests(data, dtaModel, dtaSession, session, Contents.Notes.Include);

            if (Contents.CoreGroundTests.Include)
                AppendItemCoreGroundTest(data, dtaModel, dtaSession, session, Contents.Notes.Include);

            if (Contents.InsulationResistenceTests.Include)
                AppendItemInsulationResistence(data, dtaModel, dtaSession, session, Contents.Notes.Include);


            if (Contents.InsulationFluidTests.Include)
                AppendItemInsulationFluidTests(data, dtaModel, dtaSession, session, Contents.LSR_LFM_Details.Include, Contents.Notes.Include);

            if (Contents.HighPotentialTests.Include)
                AppendItemHiPotentialTests(data, dtaModel, dtaSession, session);

            if (Contents.GasTests.Include)
                AppendItemSF6GasTests(data, dtaModel, dtaSession, session);

            if (Contents.ContactResistenceTests.Include)
                AppendItemContactResistence(data, dtaModel, dtaSession, session);

            if (Contents.OilQualityTests.Include)
                AppendItemOilQualityTests(data, dtaModel, dtaSession, session);

            // The DGATests flag gates both the DGA section and the gas-space section that follows.
            if (Contents.DGATests.Include)
                AppendItemDGATests(data, dtaModel, dtaSession, session);

            if (Contents.DGATests.Include)
                AppendItemGasSpaceTests(data, dtaModel, dtaSession, session);

            if (Contents.WaterContentTest.Include)
                AppendItemWaterContentTests(data, dtaModel, dtaSession, session);

            if (Contents.NewWindingResistenceTests.Include)
            {
                // One call each for the high, low and tertiary windings.
                AppendItemNewWindingResistanceTests(data, dtaModel, dtaSession, session, EWinding.High);
                AppendItemNewWindingResistanceTests(data, dtaModel, dtaSession, session, EWinding.Low);
                AppendItemNewWindingResistanceTests(data, dtaModel, dtaSession, session, EWinding.Tertiary);
            }

            // The manual winding-resistance section has its own flag, separate from the new
            // winding-resistance tests above.
            if (Contents.WindingResistenceTests.Include)
                AppendItemManualWindingResistence(data, dtaModel, dtaSession, session, Contents.Notes.Include);

            if (Contents.ConfigurableTests.Include)
                AppendItemConfigurablePowerFactorTests(data, dtaModel, dtaSession, session, Contents.LSR_LFM_Details.Include, Contents.Notes.Include);

            // The LSR_LFM_Details flag arrives in AppendItemCapacitorTests as its includeIWC
            // parameter.
            if (Contents.CapacitorTests.Include)
                AppendItemCapacitorTests(data, dtaModel, dtaSession, session, Contents.LSR_LFM_Details.Include, Contents.Notes.Include);

            if (Contents.SurgeArresterTests.Include)
                AppendItemSurgeArresterTests(data, dtaModel, dtaSession, session, Contents.LSR_LFM_Details.Include, Contents.Notes.Include);

            if (Contents.CurrentTransformerTests.Include)
                AppendItemCurrentTransformerTests(data, dtaModel, dtaSession, session, Contents.Notes.Include);

            // ReferencedTo10kV is passed here and again to the Iex plot appender.
            if (Contents.ExcitingCurrentTests.Include)
                AppendItemExcitingCurrentTests(data, dtaModel, dtaSession, session, Contents.LSR_LFM_Details.Include, Contents.ReferencedTo10kV.Include);

            if (Contents.ObsaroRatioTests.Include)
            {
                // One call per winding pair: high-low, high-tertiary and low-tertiary.
                AppendItemObsaroRatioTests(data, dtaModel, dtaSession, session, Contents.LSR_LFM_Details.Include, Contents.Notes.Include, EWindingPairs.HighToLow);
                AppendItemObsaroRatioTests(data, dtaModel, dtaSession, session, Contents.LSR_LFM_Details.Include, Contents.Notes.Include, EWindingPairs.HighToTertiary);
                AppendItemObsaroRatioTests(data, dtaModel, dtaSession, session, Contents.LSR_LFM_Details.Include, Contents.Notes.Include, EWindingPairs.LowToTertiary);
            }
                

            if (Contents.LeakageReactanceTests.Include)
            {
                // && binds tighter than ||, so this reads as (transformer and single phase) or
                // (miscellaneous and single phase). Any other nameplate type, three-phase
                // nameplates and a null nameplate all take the else branch.
                if (dtaModel.Nameplate is TransformerNameplate && ((TransformerNameplate)dtaModel.Nameplate).Phases == ENumPhases.Single ||
                    dtaModel.Nameplate is MiscellaneousNameplate && ((MiscellaneousNameplate)dtaModel.Nameplate).Phases == ENumPhases.Single)
                {
                    AppendItemLeakageReactanceTestsSinglePhase(data, dtaModel, dtaSession, session, Contents.Notes.Include, EWindingPairs.HighToLow);
                    AppendItemLeakageReactanceTestsSinglePhase(data, dtaModel, dtaSession, session, Contents.Notes.Include, EWindingPairs.HighToTertiary);
                    AppendItemLeakageReactanceTestsSinglePhase(data, dtaModel, dtaSession, session, Contents.Notes.Include, EWindingPairs.LowToTertiary);
                }
                else
                {
                    // The three-phase path appends both the overall leakage-reactance tables and
                    // the per-phase tables, for all three winding pairs.
                    AppendItemLeakageReactanceTests(data, dtaModel, dtaSession, session, Contents.Notes.Include, EWindingPairs.HighToLow);
                    AppendItemLeakageReactanceTests(data, dtaModel, dtaSession, session, Contents.Notes.Include, EWindingPairs.HighToTertiary);
                    AppendItemLeakageReactanceTests(data, dtaModel, dtaSession, session, Contents.Notes.Include, EWindingPairs.LowToTertiary);


                    AppendItemLeakageReactanceTestsPerPhase(data, dtaModel, dtaSession, session, Contents.Notes.Include, EWindingPairs.HighToLow);
                    AppendItemLeakageReactanceTestsPerPhase(data, dtaModel, dtaSession, session, Contents.Notes.Include, EWindingPairs.HighToTertiary);
                    AppendItemLeakageReactanceTestsPerPhase(data, dtaModel, dtaSession, session, Contents.Notes.Include, EWindingPairs.LowToTertiary);
                }
            }
                

            if (Contents.TurnsRatioTests.Include)
            {
                // Turns-ratio tests pass only the Notes flag, not the details flag passed to the
                // ratio tests above.
                AppendItemTurnsRatioTests(data, dtaModel, dtaSession, session, Contents.Notes.Include, EWindingPairs.HighToLow);
                AppendItemTurnsRatioTests(data, dtaModel, dtaSession, session, Contents.Notes.Include, EWindingPairs.HighToTertiary);
                AppendItemTurnsRatioTests(data, dtaModel, dtaSession, session, Contents.Notes.Include, EWindingPairs.LowToTertiary);
            }

            if (Contents.VisualInspection.Include)
                AppendItemVisualInspection(data, dtaModel, dtaSession, session);

            if (Contents.CapBankPlot.Include)
                AppendItemCapBankPlot(data, dtaModel, dtaSession, session);

            // The same ReferencedTo10kV flag used by the exciting-current tests is applied to the
            // plot.
            if (Contents.IexPlot.Include)
                AppendItemIexPlot(data, dtaModel, dtaSession, session, Contents.ReferencedTo10kV.Include);

            if (Contents.RmPlot.Include)
                AppendItemRotatingMachineryOverallPlot(data, dtaModel, dtaSession, session);

            if (Contents.NewWindingResistancePlot.Include)
                AppendItemWindingResistancePlot(data, dtaModel, dtaSession, session);

            if (Contents.CapBankTests.Include)
                AppendCapBankTests(data, dtaModel, dtaSession, session, Contents.Notes.Include);

            if (Contents.LVTTRTests.Include)
                AppendLVTTRTests(data, dtaModel, dtaSession, session, Contents.Notes.Include);

            if (Contents.ConfigurableContactResistanceTests.Include)
                AppendConfigurableContactResistanceTests(data, dtaModel, dtaSession, session, Contents.Notes.Include);

            if (Contents.DFRTests.Include)
            {
                // Setup data is appended before results.
                AppendDFRSetupData(data, dtaModel, dtaSession, session, Contents.Notes.Include);
                AppendDFRResultsData(data, dtaModel, dtaSession, session, Contents.Notes.Include);
            }

            if (Contents.VFPFTests.Include)
            {
                // Results are appended before the plot.
                AppendVFPFResultsData(data, dtaModel, dtaSession, session, Contents.Notes.Include);
                AppendItemVFPFPlot(data, dtaModel, dtaSession, session);
            }  
        }

        /// <summary>
        /// Adds the capacitor test table when the model returns at least one test for the session.
        /// It may also add one IWC entry per test, notes for tests that have one, and expert-system
        /// messages, all keyed by the same item Id. A null or empty list adds nothing.
        /// </summary>
        private void AppendItemCapacitorTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session session,
                                               bool includeIWC, bool includeNotes)
        {
            List<SFRA6DataModel.CapacitorTest> items = dtaModel.GetCapacitorTestList(dtaSession);

            if (items != null && items.Count > 0)
            {
                Item item = new Item(session);
                item.ItemType = "CapacitorTests";
                item.Header = LocalizedStrings.SR.DtaReport_CapacitorTests;

                // Row numbers start at 1 and rise in list order; ToList enumerates the query once,
                // so three tests get "1", "2" and "3".
                int count = 1;

                // Select keeps one row per test; the ID column is always an empty string.
                List<CapacitorTestItem> list =
                    items.Select(test => new { test, n = (count++).ToString() })
                          .Select(a => new CapacitorTestItem(item.Id)
                          {
                              Number = a.n,
                              ID = "",
                              Phase = a.test.Phase.Report(),
                              Voltage = a.test.TestkV.Report(),
                              CorrectionFactor = a.test.CorrectionFactor.Report(2),
                              Current = a.test.mA.Report(),
                              Wattage = a.test.Watts.Report(),
                              PercentagePFMeasured = a.test.PfmAsLossFactorDisplay.FormatLossDisplay(),
                              PercentagePFCorrected = a.test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                              Capacitance = a.test.MeasuredCapacitance.Report(),
                              IRMan = a.test.TesterRating.Report().Exclude(LocalizedStrings.SR.DtaReport_Unrated),
                          })
                          .ToList();

                // The rows and the item are registered only together; the other dictionaries are
                // filled only inside this block.
                if (list.Count > 0)
                {
                    AddItem(data, item);
                    data.CapacitorTestItemsDictionary.Add(item.Id, list);

                    if (includeIWC)
                    {
                        // One IwcItem per test with no filtering, so this list has as many entries
                        // as the rows table.
                        List<IwcItem> iwcItems =
                            items.Select(t => new IwcItem(item.Id, t.IwcData)).ToList();

                        if (iwcItems.Count > 0)
                            data.IwcItemsDictionary.Add(item.Id, iwcItems);
                    }

                    if (includeNotes)
                    {
                        // Only tests with a non-null, non-empty note produce a note; when none do,
                        // no dictionary entry is added for this item.
                        List<NoteItem> noteItems =
                            items.Where(test => !string.IsNullOrEmpty(test.Note))
                                 .Select(test => new NoteItem(item.Id, LocalizedStrings.SR.DtaReport_Note, test.Note)).ToList();

                        if (noteItems.Count > 0)
                            data.NoteItemsDictionary.Add(item.Id, noteItems);
                    }

                    // Expert messages are appended for the same item after the rows, IWC data and
                    // notes.
                    AppendExpertSystemMessages<CapacitorTest>(items, item, data);
                }


            }

        }


        /// <summary>
        /// Adds a checklist section with one row per visual-inspection record. Each record's
        /// Position is used as the key into RMVisualInspectionDictionary.Descriptions. A null or
        /// empty list adds nothing.
        /// </summary>
        private void AppendItemVisualInspection(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session session)
        {
            List<VisualInspection> items = dtaModel.GetVisualInspectionList(dtaSession);

            if (items != null && items.Count > 0)
            {
                Item item = new Item(session);
                item.ItemType = "ChecklistItems";
                item.Header = LocalizedStrings.SR.DtaReport_VisualInspection;

                List<ChecklistItem> list =
                    items.Select(test => new ChecklistItem(item.Id)
                          {
                              Check = test.Checked ? LocalizedStrings.SR.DtaReport_Check : "",
                              Description = RMVisualInspectionDictionary.Descriptions[test.Position],

                          })
                          .ToList();

                if (list.Count > 0)
                {
                    AddItem(data, item);
                    data.ChecklistItemsDictionary.Add(item.Id, list);
 
                }


            }

        }


        /// <summary>
        /// Adds live-tank current transformer tests, with optional notes and expert messages. It
        /// does this only when the model's apparatus type is CurrentTransformer; for any other type
        /// it returns before querying the tests, even when the flag is set.
        /// </summary>
        private void AppendItemCurrentTransformerTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session session,
                                                       bool includeNotes)
        {
            if (dtaModel.ApparatusType != Obsaro.IO.EApparatus.CurrentTransformer)
                return;

            List<LiveTankCTTest> items = dtaModel.GetLiveTankCurrentTransformerTestList(dtaSession);


            if (items != null && items.Count > 0)
            {
                Item item = new Item(session);
                item.ItemType = "CurrentTransformerTest";
                item.Header = LocalizedStrings.SR.DtaReport_CurrentTransformerTests;               

                List<CurrentTransformerTestItem> list =
                    items.Select(test => new CurrentTransformerTestItem(item.Id)
                    {
                        Number = test.LineId,
                        HighVoltageLead = EnergizeHelper.GetHighVoltageLead(test),
                        RedMeasureLead = EnergizeHelper.GetRedMeasureLead(test),
                        Phase = EnergizeHelper.GetPhase(test),
                        Voltage = test.TestkV.Report(3),
                        CorrectionFactor = test.CorrectionFactor.Report(2),
                        Current = test.mA.Report(3),
                        Wattage = test.Watts.Report(3),
                        PercentagePFMeasured = test.PfmAsLossFactorDisplay.FormatLossDisplay(),
                        PercentagePFCorrected = test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                        Capacitance = test.MeasuredCapacitance.Report(3),                        
                        IRMan = test.TesterRating.Report(),
                    })
                          .ToList();

                if (list.Count > 0)
                {
                    AddItem(data, item);
                    data.CurrentTransformerTestItemsDictionary.Add(item.Id, list);

                    if (includeNotes)
                    {
                        // Same note rule as the capacitor tests: empty notes are skipped, and no
                        // entry is added when none remain.
                        List<NoteItem> noteItems =
                            items.Where(test => !string.IsNullOrEmpty(test.Note))
                                 .Select(test => new NoteItem(item.Id, LocalizedStrings.SR.DtaReport_Note, test.Note)).ToList();

                        if (noteItems.Count > 0)
                            data.NoteItemsDictionary.Add(item.Id, noteItems);
                    }

                    AppendExpertSystemMessages<LiveTankCTTest>(items, item, data);
                    
                }


            }

        }

        /// <summary>
        /// Adds the motor nameplate only when the model's nameplate is an RMNameplate. Unlike the
        /// test sections, the item is registered before its rows are built. The list always has
        /// five rows, each holding two label/value pairs, so the table shows ten fields.
        /// </summary>
        private void AppendItemMotorNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session session)
        {
            RMNameplate nameplate = dtaModel.Nameplate as RMNameplate;
            if (nameplate != null)
            {
                Item item = new Item(session);
                item.ItemType = "MainNameplate";
                item.Header = LocalizedStrings.SR.DtaReport_Motor;
                AddItem(data, item);

                Motor motor = nameplate.Motor;

                // Model and Frame are used as they stand, and so is ServiceFactor; the other motor
                // values go through Report().
                List<MainNameplateItem> list = new List<MainNameplateItem>
                {
                    new MainNameplateItem(item.Id, LocalizedStrings.SR.DtaReport_Model, motor.Model, 
                    LocalizedStrings.SR.DtaReport_ServiceFactor, motor.ServiceFactor),

                    new MainNameplateItem(item.Id, LocalizedStrings.SR.DtaReport_Phase, motor.Phase.Report(), 
                    LocalizedStrings.SR.DtaReport_Design, motor.NEMA.Report()),

                    new MainNameplateItem(item.Id, LocalizedStrings.SR.DtaReport_MaxAmbient, motor.MaxAmbient.Report(), 
                    LocalizedStrings.SR.DtaReport_Frame, motor.Frame),

                    new MainNameplateItem(item.Id, LocalizedStrings.SR.DtaReport_TimeRating, motor.TimeRating.Report(), 
                    LocalizedStrings.SR.DtaReport_Code, motor.Code.Report()),

                    new MainNameplateItem(item.Id, LocalizedStrings.SR.DtaReport_NumPoles, motor.NumberPoles.Report(), 
                    LocalizedStrings.SR.DtaReport_Enclosure, motor.Enclosure.Report())
                };

                data.MainNameplateItemsDictionary.Add(item.Id, list);
            }
        }

        #endregion
    }
}
