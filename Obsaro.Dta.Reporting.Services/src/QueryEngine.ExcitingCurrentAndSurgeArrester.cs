/*
 * Builds the exciting-current and surge-arrester sections of a DTA report. Each section is a new
 * Item under the parent session, and its rows are stored in ReportData dictionaries keyed by that
 * item's Id. The exciting-current path branches on whether the data model supports tap changers:
 * without them, each row is labelled by winding and tap; with them, a tap-changer table comes
 * first and each row gets a combined DETC/LTC label. Optional IWC rows, notes and expert-system
 * messages are attached under the same Id. Each section is registered with AddItem only when its
 * source data yields rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.SFRA6DataModel;

namespace Obsaro.Dta.Reporting.Services
{
    partial class QueryEngine
    {
        #region ExcitingCurrentTests
        /// <summary>
        /// ReferencedTo10kV selects which current and wattage fields feed every row: mA and Watts
        /// when true, the Actual variants when false. includeIwc controls whether IWC rows are
        /// collected as well.
        /// </summary>
        private void AppendItemExcitingCurrentTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool includeIwc, bool ReferencedTo10kV)
        {
            // The item is created before any data is checked, so its Id can key all of the
            // dictionaries below. It only reaches the report through AddItem, once tests are
            // found.
            var item = new Item(parent);
            item.ItemType = "ExcitingCurrentTests";
            item.Header = SR.DtaReport_ExcitingCurrentTests;

            // Models without tap-changer support use the plain winding/tap label, and no
            // tap-changer table is built for them.
            if (!dtaModel.CanSupportTapChangers())
            {
                // Any exception in this block is swallowed. If it is raised after AddItem, the
                // header stays in the report and some or all of its dictionaries are left
                // unfilled.
                try
                {
                    var excitingCurrentTests = dtaSession.Apparatus.ExcitingTests;
                    if (excitingCurrentTests != null && excitingCurrentTests.Count() > 0)
                    {
                        // AddItem runs before the rows are built, so the section header is present
                        // even if the projection below throws.
                        AddItem(data, item);
                        // The inner query pairs each test with the result of
                        // GetExcitingConnections, called with the same session each time, so the
                        // connection labels do not depend on the test. The query is deferred, and
                        // any failure in it surfaces at ToList.
                        var excitingCurrentTestDetailItems = (from a in (from ect in excitingCurrentTests select new { ect, ecs = dtaModel.GetExcitingConnections(dtaSession) })
                                                              select new ExcitingCurrentTestDetailItem(item.Id)
                                                              {
                                                                  // The label comes from the test's own winding id and
                                                                  // tap fields, not from the tap-changer list used in
                                                                  // the other branch.
                                                                  DetcLtc = BuildWindingIdAndTapLabel(a.ect.ExcitingFields.WindingId, a.ect.ExcitingFields.WindingTap),
                                                                  Voltage = a.ect.ExcitingFields.RequestedTestkV.Report(),
                                                                  Connections1 = a.ecs.Connection1 + " " + a.ecs.Connection2,
                                                                  Current1 = ReferencedTo10kV ? a.ect.ExcitingFields.mA1.Report() : a.ect.ExcitingFields.ActualmA1.Report(),
                                                                  Wattage1 = ReferencedTo10kV ? a.ect.ExcitingFields.Watts1.Report() : a.ect.ExcitingFields.ActualWatts1.Report(),
                                                                  X1 = a.ect.ExcitingFields.LorC1,
                                                                  Connections2 = a.ecs.Connection3 + " " + a.ecs.Connection4,
                                                                  Current2 = ReferencedTo10kV ? a.ect.ExcitingFields.mA2.Report() : a.ect.ExcitingFields.ActualmA2.Report(),
                                                                  Wattage2 = ReferencedTo10kV ? a.ect.ExcitingFields.Watts2.Report() : a.ect.ExcitingFields.ActualWatts2.Report(),
                                                                  X2 = a.ect.ExcitingFields.LorC2,
                                                                  Connections3 = a.ecs.Connection5 + " " + a.ecs.Connection6,
                                                                  Current3 = ReferencedTo10kV ? a.ect.ExcitingFields.mA3.Report() : a.ect.ExcitingFields.ActualmA3.Report(),
                                                                  Wattage3 = ReferencedTo10kV ? a.ect.ExcitingFields.Watts3.Report() : a.ect.ExcitingFields.ActualWatts3.Report(),
                                                                  X3 = a.ect.ExcitingFields.LorC3,
                                                                  IrAuto = a.ect.ExcitingFields.ExpertSystemRating.Report().Exclude(cUnrated),
                                                                  IrManual = a.ect.ExcitingFields.TesterRating.Report().Exclude(cUnrated)
                                                              }).ToList();
                        // Dictionary.Add throws if item.Id is already a key, and the catch below
                        // would then hide that.
                        data.ExcitingCurrentTestDetailItemsDictionary.Add(item.Id, excitingCurrentTestDetailItems);

                        if (includeIwc)
                        {
                            // Each test's IwcData collection is flattened, so one test with three
                            // IWC entries gives three IwcItem rows, all under the same item Id.
                            var iwcItems = (from ect in excitingCurrentTests
                                            from i in ect.IwcData
                                            select new IwcItem(item.Id, i)).ToList();
                            // IWC rows are registered only when at least one test carried IWC
                            // data.
                            if (iwcItems.Count > 0)
                            {
                                data.IwcItemsDictionary.Add(item.Id, iwcItems);
                            }
                        }
                    }
                }
                catch { }
            }
            else
            {
                try
                {
                    // This is the same source as in the other branch, but here it also feeds the
                    // tap-changer table.
                    List<ExcitingTest> ExcitingTestList = dtaSession.Apparatus.ExcitingTests;
                    if (ExcitingTestList != null && ExcitingTestList.Count() > 0)
                    {
                        // We will now iterate through the list of tests performed and if any of the tests had an associated tap
                        // then add the taps to the report.

                        AddItem(data, item);
                        // Only the DETC and LTC lists retrieved here shape the tap-changer table.
                        var detcList = dtaModel.GetDETCList();
                        dtaModel.GetLTCByWinding(EWinding.High);
                        var ltcList = dtaModel.GetLTCList();


                        // DETC rows come first in this list, followed by LTC rows.
                        List<ExcitingCurrentTestItem> items = new List<ExcitingCurrentTestItem>();
                        if (detcList.Count > 0)
                        {
                            // Every DETC is crossed with every test, and a pair is kept only when
                            // that test's TapChangers finds the DETC's Id. A DETC found in three
                            // tests therefore yields three rows. With 2 DETCs and 4 tests, where
                            // the first DETC appears in all four and the second in none, 4 rows
                            // result.
                            items.AddRange((from a in (from detc in detcList
                                                       from ect in ExcitingTestList
                                                       select new { detc, ect })
                                            where a.ect.TapChangers.Find(a.detc.Id) != null
                                            select new ExcitingCurrentTestItem(item.Id)
                                            {
                                                Description = a.detc.Description.ToString(),
                                                Manufacturer = a.detc.Manufacturer,
                                                Type = a.detc.Type,
                                                Steps = (a.detc.StepsUp + a.detc.StepsDown + 1).Report(),
                                                BoostPercentage = a.detc.Boost.Report(),
                                                BuckPercentage = a.detc.Buck.Report(),
                                                PositionFound = a.ect.TapChangers.Find(a.detc.Id).Position.Add(1).Report(),
                                                PositionLeft = a.ect.TapChangers.Find(a.detc.Id).Position.Add(1).Report(),
                                                OilVolume = a.detc.OilVolume.Report()
                                            }).ToList());
                        }
                        if (ltcList.Count > 0)
                        {
                            // Each LTC gives exactly one row, whether or not any test references
                            // it. Its found and left positions are blank because no test lookup is
                            // made.
                            items.AddRange((from ltc in ltcList
                                            select new ExcitingCurrentTestItem(item.Id)
                                            {
                                                Description = ltc.Description.ToString(),
                                                Manufacturer = ltc.Manufacturer,
                                                Type = ltc.Type,
                                                Steps = (ltc.StepsUp + ltc.StepsDown + 1).Report(),
                                                BoostPercentage = ltc.Boost.Report(),
                                                BuckPercentage = ltc.Buck.Report(),
                                                PositionFound = string.Empty,
                                                PositionLeft = string.Empty,
                                                OilVolume = ltc.OilVolume.Report()
                                            }).ToList());
                        }
                        // The tap-changer table is registered only if some DETC matched a test or
                        // some LTC exists.
                        if (items.Count() > 0)
                        {
                            data.ExcitingCurrentTestItemsDictionary.Add(item.Id, items);
                        }

                        // The detail rows mirror the plain branch except for the label. There is
                        // one row per test, and the test list was checked to be non-empty above.
                        var excitingCurrentTestDetailItems = (from a in (from ect in ExcitingTestList select new { ect, ecs = dtaModel.GetExcitingConnections(dtaSession) })
                                                              select new ExcitingCurrentTestDetailItem(item.Id)
                                                              {
                                                                  // The label is built by the data model from the tap
                                                                  // changers recorded on this test.
                                                                  DetcLtc = dtaModel.BuildCombinedDETC_LTCLabel(a.ect.TapChangers),
                                                                  Voltage = a.ect.ExcitingFields.RequestedTestkV.Report(),
                                                                  Connections1 = a.ecs.Connection1 + " " + a.ecs.Connection2,
                                                                  Current1 = ReferencedTo10kV ? a.ect.ExcitingFields.mA1.Report() : a.ect.ExcitingFields.ActualmA1.Report(),
                                                                  Wattage1 = ReferencedTo10kV ? a.ect.ExcitingFields.Watts1.Report() : a.ect.ExcitingFields.ActualWatts1.Report(),
                                                                  X1 = a.ect.ExcitingFields.LorC1,
                                                                  Connections2 = a.ecs.Connection3 + " " + a.ecs.Connection4,
                                                                  Current2 = ReferencedTo10kV ? a.ect.ExcitingFields.mA2.Report() : a.ect.ExcitingFields.ActualmA2.Report(),
                                                                  Wattage2 = ReferencedTo10kV ? a.ect.ExcitingFields.Watts2.Report() : a.ect.ExcitingFields.ActualWatts2.Report(),
                                                                  X2 = a.ect.ExcitingFields.LorC2,
                                                                  Connections3 = a.ecs.Connection5 + " " + a.ecs.Connection6,
                                                                  Current3 = ReferencedTo10kV ? a.ect.ExcitingFields.mA3.Report() : a.ect.ExcitingFields.ActualmA3.Report(),
                                                                  Wattage3 = ReferencedTo10kV ? a.ect.ExcitingFields.Watts3.Report() : a.ect.ExcitingFields.ActualWatts3.Report(),
                                                                  X3 = a.ect.ExcitingFields.LorC3,
                                                                  IrAuto = a.ect.ExcitingFields.ExpertSystemRating.Report().Exclude(cUnrated),
                                                                  IrManual = a.ect.ExcitingFields.TesterRating.Report().Exclude(cUnrated)
                                                              }).ToList();
                        // Detail rows are always registered here, even when the tap-changer table
                        // above was not.
                        data.ExcitingCurrentTestDetailItemsDictionary.Add(item.Id, excitingCurrentTestDetailItems);

                        if (includeIwc)
                        {
                            var iwcItems = (from ect in ExcitingTestList
                                            from i in ect.IwcData
                                            select new IwcItem(item.Id, i)).ToList();
                            if (iwcItems.Count > 0)
                            {
                                data.IwcItemsDictionary.Add(item.Id, iwcItems);
                            }
                        }

                    }
                }
                catch { }
            }

        }

        /// <summary>
        /// Joins the winding id and tap with " / ". The separator appears only when both parts are
        /// present, and whitespace-only parts are dropped. For example, ("H", "5") gives "H / 5",
        /// ("", "5") gives "5", ("H", " ") gives "H", and both empty give "".
        /// </summary>
        private string BuildWindingIdAndTapLabel(string sWindingId, string sTap)
        {

            StringBuilder sb = new StringBuilder();

            sb.Append(!string.IsNullOrWhiteSpace(sWindingId) ? sWindingId : "");

            // sb.Length stands in for whether a winding id was appended, so the separator is never
            // placed at the start.
            if ((sb.Length > 0) && !string.IsNullOrWhiteSpace(sTap))
            {
                sb.Append(" / ");
            }

            sb.Append(!string.IsNullOrWhiteSpace(sTap) ? sTap : "");

            return sb.ToString();

        }
        #endregion

        #region SurgeArresterTests
        /// <summary>
        /// Unlike the exciting-current path, this section has no try/catch, so exceptions propagate
        /// to the caller. It reads both tests and arresters from the apparatus and joins them by
        /// arrester Id.
        /// </summary>
        private void AppendItemSurgeArresterTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool includeIwc, bool includeNotes)
        {
            var SATestList = dtaSession.Apparatus.SurgeArresterTests;
            var ArrList = dtaSession.Apparatus.Arresters;
            // Both lists must be non-null. Empty lists pass this check but produce no rows, and
            // the later count check then skips the section.
            if (SATestList != null && ArrList != null)
            {
                var item = new Item(parent);
                item.ItemType = "SurgeArresterTests";
                item.Header = SR.DtaReport_SurgeArresterTests;

                // This inner join crosses every test with every arrester and keeps pairs whose Ids
                // match. A test whose ArresterId matches no arrester produces no row, and an Id
                // shared by two arresters produces two rows for that test.
                var surgeArresterTestItems = (from a in (from SATest in SATestList
                                                         from arr in ArrList
                                                         select new { SATest, arr })
                                              where a.arr.Id == a.SATest.ArresterId
                                              select new SurgeArresterTestItem(item.Id)
                                              {
                                                  // Location comes from the arrester, and all other
                                                  // columns come from the test.
                                                  Location = a.arr.Location,
                                                  TestMode = a.SATest.M4CircuitDescription.Report(),
                                                  Current = a.SATest.mA.Report(),
                                                  Voltage = a.SATest.TestkV.Report(),
                                                  Wattage = a.SATest.Watts.Report(),
                                                  IrAuto = a.SATest.ExpertSystemRating.Report().Exclude(cUnrated),
                                                  IrManual = a.SATest.TesterRating.Report().Exclude(cUnrated)
                                              }).ToList();

                // The section is added to the report only if the join matched at least one pair.
                if (surgeArresterTestItems.Count() > 0)
                {
                    AddItem(data, item);
                    data.SurgeArresterTestItemsDictionary.Add(item.Id, surgeArresterTestItems);

                    if (includeIwc)
                    {
                        // There is one IwcItem per test, built from that test's whole IwcData
                        // rather than flattened. Tests dropped by the join still contribute rows
                        // here.
                        var iwcItems = (from test in SATestList
                                        select new IwcItem(item.Id, test.IwcData)).ToList();
                        // As the list has one entry per test, this count is non-zero whenever
                        // SATestList is non-empty.
                        if (iwcItems.Count > 0)
                        {
                            data.IwcItemsDictionary.Add(item.Id, iwcItems);
                        }
                    }

                    if (includeNotes)
                    {
                        // Only tests with a non-empty note give a NoteItem, and each one uses the
                        // shared localized note caption.
                        var noteItems = (from test in SATestList
                                         where !String.IsNullOrEmpty(test.Note)
                                         select new NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();
                        if (noteItems.Count > 0)
                        {
                            data.NoteItemsDictionary.Add(item.Id, noteItems);
                        }
                    }

                    // Expert-system messages are appended last, for the full test list, and only
                    // once the item is already in the report.
                    AppendExpertSystemMessages<SurgeArresterTest>(SATestList, item, data);
                }
            }
        }
        #endregion
    }
}
