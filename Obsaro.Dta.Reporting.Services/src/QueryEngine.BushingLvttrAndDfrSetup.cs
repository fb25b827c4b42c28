/*
 * Builds report rows for bushing tests, supplemental potential transformer and coupling capacitor
 * tests, low-voltage turns-ratio tests, configurable contact resistance tests and DFR setup tests.
 * Each method reads tests from the session or data model and creates an Item under the parent
 * session. It turns numeric fields into display strings with the Report extensions and stores the
 * rows in a ReportData dictionary keyed by the item's Id, so the viewer can find a section's rows
 * from its item. Where a method uses both, AddItem comes before the dictionary entry. The bushing,
 * turns-ratio and contact resistance methods then pass their tests to AppendExpertSystemMessages
 * for the same item.
 */
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obsaro.Dta.Reporting.Services
{
    /// <summary>
    /// A class containing code to query the session database.
    /// </summary>
    internal partial class QueryEngine
    {
        #region Private Methods

        /// <summary>
        /// Creates bushing results information based on given data model, session, and insulation type.
        /// The item list is the built-in results list from selected bushing tests of given type
        /// An IWC item is also added here for the selected insulation type.
        /// </summary>
        /// <param name="data">Results to set some new Dictionaries within that hold item lists keyed by their parent item id.</param>
        /// <param name="dtaModel">Contains bushings and tests to sift through.</param>
        /// <param name="dtaSession">Reference to the current session</param>
        /// <param name="parent">Session that holds the parent item of this bushing test result.</param>
        /// <param name="eInsulation">Which bushing insulation system (upper or lower) to build items for.</param>
        /// <param name="includeIwc">Some dta reports (summary) don't include IWC based on user prefs.</param>
        /// <param name="includeNotes">Some dta reports (summary) don't include Notes based on user prefs.</param>
        void AppendItemBushing(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, EBushingInsulation eInsulation, bool includeIwc, bool includeNotes)
        {
            // The item is created first so its Id can serve as the parent id of every bushing, IWC
            // and note row built below and as the key of each dictionary entry.
            Item item = new Item(parent) { ItemType = "Bushing" };
            item.Header = LocalizedStrings.SR.DtaReport_BushingTest(Dta7DataModelLib.Localizer.EnumString(typeof(EBushingInsulation), eInsulation));
            
            // These lists gather rows across every bushing group in the loop and are written to
            // the report only after all groups have been read.
            List<BushingItem> ListBushingItems = new List<BushingItem>();
            List<IwcItem> ListIwcItems = new List<IwcItem>();
            List<NoteItem> ListNoteItems = new List<NoteItem>();
            // Collects every test of the requested insulation in every group, even tests that make
            // no bushing row because of a missing nameplate or an mA of double.MinValue, so expert
            // messages can cover them.
            List<BushingTestItem> bushingTestsForExpertSystem = new List<BushingTestItem>();

            var bushTestGroupsList = dtaSession.Apparatus.M7BushingTests;
            // A null group list returns before anything is written to data, so this insulation
            // gets no item, no rows and no expert messages.
            if (bushTestGroupsList == null)
                return;
            foreach(var oM7BushingGroup in bushTestGroupsList)
            {
                var bushTestList = oM7BushingGroup.BushingTestItems;
                // The apparatus bushing list is the same for every group; each group picks its own
                // bushing out of it through BushingId.
                var bushingList = dtaSession.Apparatus.Bushings;
                if (bushTestList != null && bushingList != null)
                {
                    // Build a unified bushing test collection (incorporates multiple bushing sessions)
                    // only for this insulation type.
                    foreach(BushingTestItem bt in bushTestList)
                        if (bt.Insulation == eInsulation)
                            bushingTestsForExpertSystem.Add(bt);

                    // Cross-reference the bushings/tests for nameplate and test info
                    var bushingItems = bushTestList
                        .SelectMany(bt => bushingList, (bt, b) => new { bt, b })
                        .Select(a => new { a, biNameplate = dtaModel.GetNameplateBushing(a.b.Id)})
                        .Where(a => a.biNameplate != null && a.a.bt.Insulation == eInsulation && a.a.b.Id == oM7BushingGroup.BushingId && a.a.bt.mA != double.MinValue)
                        .Select(a => new BushingItem(item.Id)
                        {
                            BushingDesignation = a.a.b.Designation,
                            SerialNumber = a.a.b.SerialNumber,
                            NpCap = eInsulation == EBushingInsulation.Upper ? a.biNameplate.C1Cap.Report() : eInsulation == EBushingInsulation.Lower ? a.biNameplate.C2Cap.Report() : string.Empty,
                            NpPercentagePf = eInsulation == EBushingInsulation.Upper ? a.biNameplate.C1pF.Report() : eInsulation == EBushingInsulation.Lower ? a.biNameplate.C2pF.Report() : string.Empty,
                            Voltage = a.a.bt.TestkV.Report(),
                            Current = a.a.bt.mA.Report(),           // This should be always mA, it should be converted at time of entry.
                            Wattage = a.a.bt.Watts.Report(),
                            PercentagePfCorrection = a.a.bt.PfcAsLossFactorDisplay.FormatLossDisplay(),
                            CorrectionFactor = eInsulation == EBushingInsulation.Upper || eInsulation == EBushingInsulation.Lower ? a.a.bt.CorrectionFactor.Report() : string.Empty,
                            PfCap = a.a.bt.MeasuredCapacitance.Report(),
                            IrAuto = a.a.bt.ExpertSystemRating.Report().Exclude(cUnrated),
                            IrManual = a.a.bt.TesterRating.Report().Exclude(cUnrated)
                        })
                        .ToList();
                    // bushingItems comes from a cross join of the group's tests with every
                    // apparatus bushing, kept only where the bushing Id equals the group's
                    // BushingId, a nameplate exists, the insulation matches and mA is not
                    // double.MinValue. Upper reads the C1 nameplate values, Lower reads C2, and
                    // any other insulation gives empty strings. Example: 3 tests against 4
                    // bushings form 12 pairs, and at most 3 survive because only one bushing Id
                    // matches.
                    ListBushingItems.AddRange(bushingItems);
                    // IWC and note rows are collected only for groups that produced at least one
                    // bushing row.
                    if (bushingItems.Count() > 0)
                    {
                        // To avoid filling up the UI with garbage, skip if no winding bushings
                        // involved in this particular bushing session (insulation type within the session).
                        if (includeIwc)
                        {
                            // This join checks only insulation and bushing Id, not nameplate or
                            // mA. One IwcItem is made per matching test, so a test dropped from
                            // the bushing rows can still add an IWC row.
                            ListIwcItems.AddRange(
                                bushTestList
                                .SelectMany(bt => bushingList, (bt, b) => new {bt, b})
                                .Where(a => a.bt.Insulation == eInsulation && a.b.Id == oM7BushingGroup.BushingId)
                                .Select(a => new IwcItem(item.Id, a.bt.IwcData))
                                .ToList());
                        }

                        if (includeNotes)
                        {
                            // Notes are filtered by insulation and a non-empty note only, so every
                            // such test in the group adds one note row.
                            ListNoteItems.AddRange(
                                bushTestList
                                .Where(test => !string.IsNullOrEmpty(test.Note) && test.Insulation == eInsulation)
                                .Select(test => new NoteItem(item.Id, LocalizedStrings.SR.DtaReport_Note, test.Note))
                                .ToList());
                        }
                    }
                }
            }

            #region Add data to final table
            // The tests can contain some that are not included here.  They don't belong to the appropriate insulation type, or
            // current session list of bushings.  For example during bushing session configuration, if the session is deleted.
            if (ListBushingItems.Count > 0)
            {
                // Only the bushing rows are sorted by designation. IWC and note rows keep the
                // order of groups and tests.
                ListBushingItems = ListBushingItems.OrderBy(bi => bi.BushingDesignation).ToList();

                // Finally, set the final results to be used by the viewer.  Either an item or
                // the dictionary entry for this item.
                AddItem(data, item);
                // Dictionary.Add throws on a repeated key, so each item Id may be used once per
                // dictionary.
                data.BushingItemsDictionary.Add(item.Id, ListBushingItems);
            }
            // The IWC and note entries are keyed by item.Id whether or not AddItem ran above.
            if (ListIwcItems.Count() > 0)
            {
                data.IwcItemsDictionary.Add(item.Id, ListIwcItems);
            }
            if (ListNoteItems.Count > 0)
            {
                data.NoteItemsDictionary.Add(item.Id, ListNoteItems);
            }
            // Runs every time the group list is non-null, even when the collected test list is
            // empty and no rows were added.
            AppendExpertSystemMessages(bushingTestsForExpertSystem, item, data);
            #endregion
        }


        /// <summary>
        /// Adds supplemental test rows only for potential transformers and coupling capacitors. Any
        /// other apparatus type matches no case and adds nothing.
        /// </summary>
        void AppendItemSupplementalTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool includeIwc, bool includeNotes)
        {
            Item suppItem = new Item(parent) { Header = LocalizedStrings.SR.DtaReport_SupplementalTests };
            switch (dtaModel.ApparatusType)
            {
                case EApparatus.PotentialTransformer:
                    List<PotentialTransformerOverallTest> lOverall1 = dtaModel.GetPotentialTransformerSupplementalTestList(dtaSession);
                    // The allowed row count depends on the nameplate's number of secondaries, and
                    // only that many tests are kept, in list order. Example: with a count of 3 and
                    // 5 tests, the first 3 are kept.
                    int nTransformerSupplementalRows = PotentialTransformer.GetSupplementalRowCount(((PotentialTransformerNameplate)dtaModel.Nameplate).NumSecondaries);
                    List<PotentialTransformerOverallTest> lOverall = new List<PotentialTransformerOverallTest>();
                    int i = 0;
                    foreach(PotentialTransformerOverallTest o in lOverall1)
                    {
                        // The post-increment compares the old value of i, so tests at positions 0
                        // through nTransformerSupplementalRows - 1 are added.
                        if (i++ < nTransformerSupplementalRows)
                            lOverall.Add(o);
                    }
                    // The column count is passed through to the shared overall-test builder, which
                    // lays out the table.
                    int nSuppColumns = 6;
                    AppendItemPotentialTransformerOverallTests(data, suppItem, dtaModel, lOverall, includeIwc, includeNotes, nSuppColumns);
                    break;

                case EApparatus.CouplingCapacitor:
                    List<CouplingCapacitorOverallTest> lCCOverall = dtaModel.GetCouplingCapacitorOverallSupplementalTest(dtaSession);
                    // Only the coupling capacitor path sets ItemType here; the potential
                    // transformer item goes on without one.
                    suppItem.ItemType = "CouplingCapacitorOverallTests";
                    int nSuppCCColumns = 5;
                    AppendItemCouplingCapacitorOverallTests(data, suppItem, lCCOverall, includeIwc, includeNotes, nSuppCCColumns);
                    break;
            }
        }


        /// <summary>
        /// Reads only the HighToLow winding pair and adds one row for each test and each phase
        /// designation other than Undefined.
        /// </summary>
        void AppendLVTTRTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool bIncludeNotes)
        {
            List<LV_TTRatioTest> lTR = dtaModel.GetLVTTRatioTestList(dtaSession, EWindingPairs.HighToLow);
            if(lTR != null && lTR.Count > 0)
            {
                Item item = new Item(parent) { Header = LocalizedStrings.SR.DtaReport_LVTTRTests, ItemType = "LV TTR Tests" };
                // The item is added as soon as at least one test exists, before any rows are
                // built.
                AddItem(data, item);

                // i numbers tests, not rows, so all phase rows of one test share a number: two
                // tests give rows numbered 1 for each phase of the first test, then 2 for each
                // phase of the second.
                int i = 1;
                List<LVTTRTestItem> listTTR = new List<LVTTRTestItem>();
                foreach(LV_TTRatioTest test in lTR)
                {
                    // Enum.GetValues returns the values in order of their underlying numbers, and
                    // that order sets the phase order of the rows.
                    foreach(EPhaseDesignations ePd in Enum.GetValues(typeof(EPhaseDesignations)))
                    {
                        if (ePd == EPhaseDesignations.Undefined)
                            continue;

                        LVTTRTestItem o = new LVTTRTestItem(item.Id);
                        o.Number = i.ToString();
                        o.DetcLtc = dtaModel.BuildCombinedDETC_LTCLabel(test.LV_TTRatioFields.TapChangers);
                        // Winding volts are divided by 1000 to show kV, for example 13800 becomes
                        // 13.8. A double.MinValue is passed to Report unscaled so it stays
                        // unchanged.
                        o.HV = test.LV_TTRatioFields.HVWindingVolts != double.MinValue ? (test.LV_TTRatioFields.HVWindingVolts / 1000d).Report(3) : test.LV_TTRatioFields.HVWindingVolts.Report(3);
                        o.LV = test.LV_TTRatioFields.LVWindingVolts != double.MinValue ? (test.LV_TTRatioFields.LVWindingVolts / 1000d).Report(3) : test.LV_TTRatioFields.LVWindingVolts.Report(3);
                        o.Ratio = test.LV_TTRatioFields.BenchmarkRatio.Report(3);
                        // Multiplying the requested kV by 1000 shows the test voltage in volts,
                        // for example 0.08 gives 80.
                        o.TestV = (test.LV_TTRatioFields.RequestedTestkV * 1000d).Report(3);
                        o.Phase = Dta7DataModelLib.Localizer.EnumString(typeof(EPhaseDesignations), ePd);
                        // PhaseA reads the fields ending in 1, PhaseB those ending in 2, and any
                        // other non-Undefined phase falls through to those ending in 3. The same
                        // choice is made for deviation and angle.
                        o.ResultsRatio = (ePd == EPhaseDesignations.PhaseB ? test.LV_TTRatioFields.Ratio2.Report(3) : (ePd == EPhaseDesignations.PhaseA ? test.LV_TTRatioFields.Ratio1.Report(3) : test.LV_TTRatioFields.Ratio3.Report(3)));
                        o.ResultsDelta = (ePd == EPhaseDesignations.PhaseB ? test.LV_TTRatioFields.Deviation2.Report(3) : (ePd == EPhaseDesignations.PhaseA ? test.LV_TTRatioFields.Deviation1.Report(3) : test.LV_TTRatioFields.Deviation3.Report(3)));
                        o.ResultsAngle = (ePd == EPhaseDesignations.PhaseB ? test.LV_TTRatioFields.Angle2.Report(1) : (ePd == EPhaseDesignations.PhaseA ? test.LV_TTRatioFields.Angle1.Report(1) : test.LV_TTRatioFields.Angle3.Report(1)));
                        o.IrAuto = test.LV_TTRatioFields.ExpertSystemRating.Report().Exclude(cUnrated);
                        o.IrManual = test.LV_TTRatioFields.TesterRating.Report().Exclude(cUnrated);
                        listTTR.Add(o);
                    }
                    i++;
                }

                // Set the final results to be consumed by the viewer.
                data.LVTTRTestItemsDictionary.Add(item.Id, listTTR);

                // Expert messages are built from the full test list, in the same order as the
                // rows.
                AppendExpertSystemMessages(lTR, item, data);
            }
        }
        /// <summary>
        /// Builds contact resistance rows with breaker-specific or generic columns. The item is
        /// added only if at least one test has a TestkV other than double.MinValue.
        /// </summary>
        void AppendConfigurableContactResistanceTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool bIncludeNotes)
        {
            List<ContactResistanceTest> lCR = dtaModel.GetConfigurableContactResistanceTests(dtaSession);
            if(lCR != null && lCR.Count > 0)
            {
                // Whether the current apparatus is a Breaker selects the header, the ItemType and
                // which columns are filled.
                bool bBreaker = dtaModel.CurrentSessionApparatus is Breaker;
                Item item = new Item(parent) { Header = bBreaker ? LocalizedStrings.SR.DtaReport_ContactResistance : LocalizedStrings.SR.DtaReport_ConfigContactResistance,
                                               ItemType = bBreaker ? "NewBreakerContactResistTests" : "ConfigContactResistTests"};
                List<ConfigurableContactResistanceItem> listCR = new List<ConfigurableContactResistanceItem>();
                // i is incremented only when a row is made, so skipped tests leave no gap in the
                // numbering.
                int i = 1;
                foreach(ContactResistanceTest crt in lCR)
                {
                    if(crt.TestkV != double.MinValue)
                    {
                        ConfigurableContactResistanceItem ri = new ConfigurableContactResistanceItem(item.Id);
                        ri.Number = string.Format("{0}", i++);
                        ri.Label = crt.Specimen;
                        ri.RequestedAmps = crt.RequestedTestAmps.Report(1);
                        // TestkV is multiplied by 1000 to show volts, and mA is divided by 1000 to
                        // show amps with six decimals, for example 250 mA gives 0.25.
                        ri.TestkV = (crt.TestkV * 1000d).Report(3);
                        ri.mA = (crt.mA / 1000).Report(6);
                        ri.Resistance = ScaledTestResults.Resistance(crt.Resistance);
                        ri.IrManual = crt.TesterRating.Report().Exclude(cUnrated);
                        if(bBreaker)
                        {
                            ri.BusLength = crt.BusLength.Report(3);
                            ri.Phase = SessionDtaPreferences.Current.GetPhaseText(crt.Phase);
                            ri.Insulations = crt.NumberOfInsulators.Report();
                            // For breakers, the EnergizeLV1 and MeasureLVN columns hold the
                            // contact names instead of check marks.
                            ri.EnergizeLV1 = crt.Contact1;
                            ri.MeasureLVN = crt.Contact2;
                        }
                        else
                        {
                            // Two marker strings stand for checked and unchecked; the DFR setup
                            // rows use the same pair.
                            string cChecked = string.Format("{0}", 'þ');
                            string cUnchecked = string.Format("{0}", '¨');
                            ri.EnergizeLV1 = crt.ELV1 ? cChecked : cUnchecked;
                            ri.EnergizeLV2 = crt.ELV2 ? cChecked : cUnchecked;
                            ri.EnergizeLV3 = crt.ELV3 ? cChecked : cUnchecked;
                            ri.MeasureLV1 = crt.MLV1 ? cChecked : cUnchecked;
                            ri.MeasureLV2 = crt.MLV2 ? cChecked : cUnchecked;
                            ri.MeasureLV3 = crt.MLV3 ? cChecked : cUnchecked;
                            ri.MeasureLVN = crt.MLVN ? cChecked : cUnchecked;
                        }
                        listCR.Add(ri);
                    }
                }
                if(listCR.Count > 0)
                {
                    AddItem(data, item);
                    data.ConfigurableContactResistanceItemsDictionary.Add(item.Id, listCR);
                    // Expert messages are built from every test in lCR, including those skipped
                    // for a TestkV of double.MinValue.
                    AppendExpertSystemMessages(lCR, item, data);
                }
            }
        }
        /// <summary>
        /// Pull out DFR Setup Tests for report
        /// </summary>
        void AppendDFRSetupData(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool bIncludeNotes)
        {
            // Builds one row per completed DFR test. No expert messages are appended for this
            // section.
            List<DfrTestBase> lDFRSetup = dtaModel.GetDfrTestListOverallBase(dtaSession);
            if(lDFRSetup != null && lDFRSetup.Count > 0)
            {
                Item item = new Item(parent) { Header = LocalizedStrings.SR.DtaReport_DFRSetup, ItemType = "DFRSetupTests"};
                List<DFRSetupTestItem> listDfrOverall = new List<DFRSetupTestItem>();
                string cChecked = string.Format("{0}", 'þ');
                string cUnchecked = string.Format("{0}", '¨');
                int i = 1;
                foreach(DfrTestBase dtb in lDFRSetup)
                {
                    // Incomplete tests still use up a number, so numbers keep each test's position
                    // in the list: if test 1 is incomplete and test 2 complete, the only row is
                    // numbered 2.
                    if(!dtb.TestCompleted)
                    {
                        i++;
                        continue;
                    }
                    DFRSetupTestItem r = new DFRSetupTestItem(item.Id);
                    r.Number = string.Format("{0}", i++);
                    r.EnergizeLV1 = dtb.M7_ELV1 ? cChecked : cUnchecked;
                    r.EnergizeLV2 = dtb.M7_ELV2 ? cChecked : cUnchecked;
                    r.EnergizeLV3 = dtb.M7_ELV3 ? cChecked : cUnchecked;
                    r.MeasureLV1 = dtb.M7_MLV1 ? cChecked : cUnchecked;
                    r.MeasureLV2 = dtb.M7_MLV2 ? cChecked : cUnchecked;
                    r.MeasureLV3 = dtb.M7_MLV3 ? cChecked : cUnchecked;
                    r.MeasureLVN = dtb.M7_MLVN ? cChecked : cUnchecked;
                    r.MeasureM1 = dtb.M7_MM1 ? cChecked : cUnchecked;
                    r.MeasureM2 = dtb.M7_MM2 ? cChecked : cUnchecked;
                    r.MeasureM3 = dtb.M7_MM3 ? cChecked : cUnchecked;
                    r.MeasureMG = dtb.M7_MMG ? cChecked : cUnchecked;
                    r.InsSystem = dtb.Insulation;
                    r.StartFreq = dtb.StartFrequency.Report(4);
                    r.StopFreq = dtb.StopFrequency.Report(4);
                    // Requested kV times 1000 shows volts with two decimals, for example 0.5 gives
                    // 500.
                    r.Volts = (dtb.RequestedTestkV * 1000d).Report(2);
                    r.Temperature = dtb.Temperature.Report(1);
                    // Capacitance is shown only when the known geometric capacitance is in use;
                    // otherwise the cell is empty.
                    r.Capacitance = dtb.UseKnownGeometricCapacitance ? dtb.GeometricalCapacitance.Report(1) : string.Empty;
                    // Incomplete tests were skipped above, so this cell always gets the checked
                    // marker.
                    r.TestComplete = dtb.TestCompleted ? cChecked : cUnchecked;
                    listDfrOverall.Add(r);
                }
                // An item is added only if at least one test was completed, so a list of only
                // incomplete tests adds nothing.
                if(listDfrOverall.Count > 0)
                {
                    AddItem(data, item);
                    data.DFRSetupTesttemsDictionary.Add(item.Id, listDfrOverall);
                }
            }
        }
        #endregion
    }
}
