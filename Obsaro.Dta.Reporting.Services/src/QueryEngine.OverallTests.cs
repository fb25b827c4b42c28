/*
 * Builds the overall-test part of a report for one test session, choosing for each apparatus type
 * which source rows, columns and headings appear. Most branches turn the session's rows into
 * OverallTestItem objects tagged with the Id of a new Dta.Item. They call AddItem only when at
 * least one row results, and then store the rows under that Id in the dictionaries of ReportData,
 * along with the IWC and note lists when requested. Each branch ends by passing its source rows to
 * AppendExpertSystemMessages. Some apparatus types are handed to helper methods or to separate
 * query classes, and dry-type transformers and air magnetic breakers can add two items. Only one
 * switch branch runs per call, and ReportData is where all of its output lands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;

namespace Obsaro.Dta.Reporting.Services
{
    using Dta = Obsaro.Dta.Reporting.Services.Data;

    internal partial class QueryEngine
    {
        #region OverallTest
        /// <summary>
        /// Adds the overall-test item or items for the apparatus type given by
        /// dtaModel.ApparatusType under parent. includeIwc and includeNotes decide whether IWC rows
        /// and notes are stored beside the test rows. Nothing is added for StationBattery, for
        /// types without a case, or when a branch's source list is null or yields no rows. A branch
        /// that builds rows stores each list only once per item, under that item's Id.
        /// </summary>
        private void AppendItemOverallTests(Dta.ReportData data, SFRA6DataModel.DataModel dtaModel, SFRA6DataModel.DtaSession dtaSession,
                    Dta.Session parent, bool includeIwc, bool includeNotes)
        {
            // Display names for transformer rows whose numeric LineId is 27 or more. They are
            // handed out by position: the first such row gets the first name, the second row gets
            // the second name, and so on. A row's position counts even if the row is later dropped
            // by the mA filter.
            string[] csUnattachedBushings = new string[] { SR.DtaReport_OverallTests_CHMinusBush, SR.DtaReport_OverallTests_CLMinusBush, SR.DtaReport_OverallTests_CTMinusBush };
            // Every OverallTestItem, IwcItem and NoteItem below is built with item.Id before
            // AddItem runs. The item gets its Id when it is created, not when it is added, and it
            // is simply dropped when a branch finds no rows.
            Dta.Item item = new Dta.Item(parent); // new item to put OverAllTest into
            // These defaults stand for the branches that do not overwrite them: CapacitiveVT,
            // CapacitorGradedBushing, the transformer and regulator branches, LiveTankBreaker and
            // the first DCB or air magnetic breaker item. The CT, dry-type, recloser, oil, vacuum
            // and spare bushing branches replace ItemType, and the dry-type branch also replaces
            // Header.
            item.ItemType = Dta.Item.ItemTypeNames.cOverallTests;
            item.Header = SR.DtaReport_OverallTests;
            // These two lists are shared by all switch cases and are reassigned inside each branch
            // before they are used. Their values outside a branch carry no meaning.
            List<Dta.IwcItem> iwcList = null;
            List<Dta.NoteItem> noteList = null;

            switch (dtaModel.ApparatusType)
            {
                case EApparatus.CurrentTransformer:
                    // The CT rows come from the model for this session rather than from
                    // dtaSession.Apparatus. Unlike most other branches, this list is not filtered
                    // on mA, so every row becomes a report row.
                    List<CurrentTransformerOverallTest> ctList = dtaModel.GetCurrentTransformerOverallTestList(dtaSession);

                    if (ctList != null)
                    {
                        // ItemType is set as soon as the list is non-null, even if the list is
                        // empty. In that case the item is never added, so the change has no
                        // effect.
                        item.ItemType = Dta.Item.ItemTypeNames.cCurrentTransformerOverallTests;

                        // count is captured by the lambda below. Object initializers run in
                        // written order, so LowVoltageRed reads count first, and HighVoltageHook
                        // reads the same value before the postfix ++ advances it. For example, the
                        // first row passes 0 to both helpers and the second row passes 1 to both.
                        // The counter only works because ToList runs the projection once, in list
                        // order.
                        int count = 0;
                        var testlist = ctList.Select((test) => { Dta.OverallTestItem testItem = new Dta.OverallTestItem(item.Id)
                        {
                            TestMode = test.CircuitDescription.Report(),
                            LowVoltageRed = EnergizeHelper.GetLowVoltageRed(test, count),
                            HighVoltageHook = EnergizeHelper.GetHighVoltageHook(test, count++),
                            Voltage = test.TestkV.Report(),
                            CorrectionFactor = test.CorrectionFactor.Report(),
                            Current = test.mA.Report(),
                            Wattage = test.Watts.Report(),
                            PercentagePfMeasured = test.PfmAsLossFactorDisplay.FormatLossDisplay(),
                            PercentagePfCorrection = test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                            PfCap = test.MeasuredCapacitance.Report(),
                            IrAuto = test.ExpertSystemRating.Report().Exclude(cUnrated),
                            IrManual = test.TesterRating.Report().Exclude(cUnrated)
                        };
                            return testItem;
                        }).ToList();

                        // An item is added only when it has rows, so the report never shows an
                        // empty CT overall-test heading.
                        if (testlist.Count() > 0)
                        {
                            AddItem(data, item);
                            data.OverallTestItemsDictionary.Add(item.Id, testlist);

                            if (includeIwc)
                            {
                                // One IWC entry is made per source row, so the IWC list lines up
                                // with the report rows.
                                iwcList = ctList.Select((test) => new Dta.IwcItem(item.Id, test.IwcData)).ToList();
                                if (iwcList.Count() > 0)
                                {
                                    data.IwcItemsDictionary.Add(item.Id, iwcList);
                                }
                            }

                            if (includeNotes)
                            {
                                // Rows with a null or empty Note are skipped. Every note carries
                                // the same SR.DtaReport_Note label, and the dictionary entry is
                                // made only if at least one note survives.
                                noteList = ctList.Where((test) => !string.IsNullOrEmpty(test.Note)).Select((test) => new Dta.NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();
                                if (noteList.Count > 0)
                                {
                                    data.NoteItemsDictionary.Add(item.Id, noteList);
                                }
                            }
                            // This runs only after the item and its dictionaries have been filled,
                            // and it receives the whole source list rather than the projected
                            // rows.
                            AppendExpertSystemMessages(ctList, item, data);
                        }
                    }
                    break;

                case EApparatus.PotentialTransformer:
                    // The PT rows and a starting bushing index of 0 are passed to a separate
                    // method, which decides for itself whether to add the item.
                    List<PotentialTransformerOverallTest> pt = dtaModel.GetPotentialTransformerOverallTestList(dtaSession);
                    int idxPtBushing = 0;

                    AppendItemPotentialTransformerOverallTests(data, item, dtaModel, pt, includeIwc, includeNotes, idxPtBushing);
                    break;
                case EApparatus.CapacitiveVT:
                    // The CapacitiveVT rows are read straight from the session's apparatus and not
                    // through the data model.
                    List<OverallTest> overallTests = dtaSession.Apparatus.OverallTests;
                    if (overallTests != null)
                    {
                        // Rows whose mA equals double.MinValue are left out of the table.
                        // Measurement is the LineId converted with ToString, and Insulation and
                        // the ratings use Exclude to blank out the cUndefined and cUnrated values.
                        var testlist = overallTests.Where((test) => test.mA != double.MinValue).Select((test) => new Dta.OverallTestItem(item.Id)
                        {
                            Measurement = test.LineId.ToString(),
                            Insulation = test.Insulation.Report().Exclude(cUndefined),
                            Voltage = test.TestkV.Report(),
                            Current = test.mA.Report(),
                            Wattage = test.Watts.Report(),
                            PercentagePfCorrection = test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                            CorrectionFactor = test.CorrectionFactor.Report(),
                            PfCap = test.MeasuredCapacitance.Report(),
                            IrAuto = test.ExpertSystemRating.Report().Exclude(cUnrated),
                            IrManual = test.TesterRating.Report().Exclude(cUnrated)
                        }).ToList();
                        if (testlist.Count() > 0) // do not show item if there are no overall tests
                        {
                            AddItem(data, item);

                            data.OverallTestItemsDictionary.Add(item.Id, testlist);

                            if (includeIwc)
                            {
                                // The IWC list is built from every row, including those the mA
                                // filter dropped from the table. Its length can therefore be
                                // greater than the number of report rows.
                                iwcList = overallTests.Select((test) => new Dta.IwcItem(item.Id, test.IwcData)).ToList();
                                if (iwcList.Count() > 0)
                                {
                                    data.IwcItemsDictionary.Add(item.Id, iwcList);
                                }
                            }

                            if (includeNotes)
                            {
                                // Notes also come from all rows, whether or not a row passed the
                                // mA filter.
                                noteList = overallTests.Where((test) => !string.IsNullOrEmpty(test.Note)).Select((test) => new Dta.NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();
                                if (noteList.Count > 0)
                                {
                                    data.NoteItemsDictionary.Add(item.Id, noteList);
                                }
                            }
                            AppendExpertSystemMessages(overallTests, item, data);
                        }
                    }
                    break;

                case EApparatus.CapacitorGradedBushing:
                    // The bushing branch does the same work as the CapacitiveVT branch on the
                    // session's apparatus rows, except that LineId is used as the Measurement
                    // without conversion.
                    List<OverallTest> bushingOverallTests = dtaSession.Apparatus.OverallTests;
                    if (bushingOverallTests != null)
                    {
                        // Only rows whose mA is not double.MinValue become report rows. This
                        // branch has no PercentagePfMeasured column.
                        var testlist = bushingOverallTests.Where((test) => test.mA != double.MinValue).Select((test) => new Dta.OverallTestItem(item.Id) { //only include overall test data

                            Measurement = test.LineId,
                            Insulation = test.Insulation.Report().Exclude(cUndefined),
                            Voltage = test.TestkV.Report(),
                            Current = test.mA.Report(),
                            Wattage = test.Watts.Report(),
                            PercentagePfCorrection = test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                            CorrectionFactor = test.CorrectionFactor.Report(),
                            PfCap = test.MeasuredCapacitance.Report(),
                            IrAuto = test.ExpertSystemRating.Report().Exclude(cUnrated),
                            IrManual = test.TesterRating.Report().Exclude(cUnrated)  
                        }).ToList();

                        if (testlist.Count() > 0) // do not show item if there are no overall tests
                        {
                            AddItem(data, item);

                            data.OverallTestItemsDictionary.Add(item.Id, testlist);

                            if (includeIwc)
                            {
                                // As in the CapacitiveVT branch, the IWC entries cover every row,
                                // so a row hidden by the mA filter still contributes IWC data.
                                iwcList = bushingOverallTests.Select((test) => new Dta.IwcItem(item.Id, test.IwcData)).ToList();
                                if (iwcList.Count() > 0)
                                {
                                    data.IwcItemsDictionary.Add(item.Id, iwcList);
                                }
                            }

                            if (includeNotes)
                            {
                                noteList = bushingOverallTests.Where((test) => !string.IsNullOrEmpty(test.Note)).Select((test) => new Dta.NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();
                                if (noteList.Count > 0)
                                {
                                    data.NoteItemsDictionary.Add(item.Id, noteList);
                                }
                            }
                            AppendExpertSystemMessages(bushingOverallTests, item, data);
                        }
                    }
                    break;

                case EApparatus.DryTypeTransformer:
                    // The cast below requires the session apparatus to be a DryTypeTransformer,
                    // otherwise an InvalidCastException is thrown. The active rows depend on the
                    // nameplate passed in.
                    item.ItemType = Dta.Item.ItemTypeNames.cDryTypeTransformerOverallTests;
                    List<DryTypeOverallTest> overallRows = ((DryTypeTransformer)dtaSession.Apparatus).ActiveDryTypeOverallTestRows(dtaModel.Nameplate);
                    if (overallRows != null)
                    {
                        // The header is changed only when rows exist. If overallRows is null, the
                        // item is never added, so its header is not shown.
                        item.Header = SR.DtaReport_OverallTests2K;
                        // id is captured and increased once per row as ToList runs, which numbers
                        // the rows from 1. For example, three rows get the Measurement values "1",
                        // "2" and "3". There is no mA filter here, and these rows have no IrAuto
                        // column.
                        int id = 1;
                        var testlist = overallRows.Select((test) => new { test, rowId = id++ }).Select((a) =>
                            new Dta.OverallTestItem(item.Id)
                            {
                                Measurement = a.rowId.ToString(),
                                Voltage = a.test.TestkV.Report(),
                                Current = a.test.mA.Report(),
                                Wattage = a.test.Watts.Report(),
                                PercentagePfCorrection = a.test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                                PercentagePfMeasured = a.test.PfmAsLossFactorDisplay.FormatLossDisplay(),
                                CorrectionFactor = a.test.CorrectionFactor.Report(),
                                PfCap = a.test.MeasuredCapacitance.Report(),
                                Insulation = a.test.Insulation.Report().Exclude(cUndefined),
                                IrManual = a.test.TesterRating.Report().Exclude(cUnrated),
                            }).ToList();

                        if (testlist.Count() > 0) // do not show item if there are no overall tests
                        {
                            AddItem(data, item);

                            data.OverallTestItemsDictionary.Add(item.Id, testlist);

                            if (includeIwc)
                            {
                                iwcList = overallRows.Select((test) => new Dta.IwcItem(item.Id, test.IwcData)).ToList();
                                if (iwcList.Count() > 0)
                                {
                                    data.IwcItemsDictionary.Add(item.Id, iwcList);
                                }
                            }

                            if (includeNotes)
                            {
                                noteList = overallRows.Where((test) => !string.IsNullOrEmpty(test.Note)).Select((test) => new Dta.NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();
                                if (noteList.Count > 0)
                                {
                                    data.NoteItemsDictionary.Add(item.Id, noteList);
                                }
                            }
                            AppendExpertSystemMessages(overallRows, item, data);
                        }
                    }

                    // Only the local variable now points to a new item. The first item, if it was
                    // added, keeps its entries in the dictionaries under its own Id. The tip-up
                    // item is always built, whether or not the first list had rows.
                    item = new Dta.Item(parent); //reset to create new item

                    item.Header = SR.DtaReport_OverallTestsLG;
                    item.ItemType = Dta.Item.ItemTypeNames.cDryTypeTransformerOverallTests;
                    // The tip-up rows come from the same apparatus and nameplate but from a
                    // separate row set, and they get their own heading.
                    List<DryTypeOverallTest> tipUpRows = ((DryTypeTransformer)dtaSession.Apparatus).ActiveDryTypeTipUpTestRows(dtaModel.Nameplate);
                    if (tipUpRows != null)
                    {
                        int id = 1;
                        // This is a new counter, so tip-up rows are numbered from 1 again. These
                        // rows add a TipUp column and include IrAuto, which the first dry-type
                        // list leaves out.
                        var testlist = tipUpRows.Select((test) => new { test, rowId = id++ }).Select((a) =>
                            new Dta.OverallTestItem(item.Id)
                            {
                                Measurement = a.rowId.ToString(),
                                Insulation = a.test.Insulation.Report().Exclude(cUndefined),
                                Voltage = a.test.TestkV.Report(),
                                Current = a.test.mA.Report(),
                                Wattage = a.test.Watts.Report(),
                                PercentagePfCorrection = a.test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                                PercentagePfMeasured = a.test.PfmAsLossFactorDisplay.FormatLossDisplay(),
                                CorrectionFactor = a.test.CorrectionFactor.Report(),
                                PfCap = a.test.MeasuredCapacitance.Report(),
                                TipUp = a.test.TipUp.Report(),
                                IrAuto = a.test.ExpertSystemRating.Report().Exclude(cUnrated),
                                IrManual = a.test.TesterRating.Report().Exclude(cUnrated),
                            }).ToList();

                        if (testlist.Count() > 0) // do not show item if there are no overall tests
                        {
                            AddItem(data, item);

                            data.OverallTestItemsDictionary.Add(item.Id, testlist);

                            if (includeIwc)
                            {
                                iwcList = tipUpRows.Select((test) => new Dta.IwcItem(item.Id, test.IwcData)).ToList();
                                if (iwcList.Count() > 0)
                                {
                                    data.IwcItemsDictionary.Add(item.Id, iwcList);
                                }
                            }

                            if (includeNotes)
                            {
                                noteList = tipUpRows.Where((test) => !string.IsNullOrEmpty(test.Note)).Select((test) => new Dta.NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();
                                if (noteList.Count > 0)
                                {
                                    data.NoteItemsDictionary.Add(item.Id, noteList);
                                }
                            }
                            AppendExpertSystemMessages(tipUpRows, item, data);
                        }
                    }

                    break;

                case EApparatus.TwoWindingTransformer:
                    // The cast requires the apparatus to be a TwoWindingTransformer.
                    List<OverallTest> ot = ((TwoWindingTransformer)dtaSession.Apparatus).ActiveOverallTestRows(dtaModel.Nameplate); // gets rows depending on selected tap

                    if (ot != null)
                    {
                        // A single out variable is shared by the Select that parses LineId and the
                        // Where that tests it. This works only because LINQ streams each row
                        // through Select and then Where before the next row is read. An operator
                        // that buffers, such as OrderBy, placed between them would make Where see
                        // the last parsed value instead.
                        int UST_LST_id = 0;
                        // The mA filter runs first, then LineId must parse as an int below 27. For
                        // example, "5" is kept, "27" is left for the bushing list below, and a
                        // non-numeric id is dropped from both lists.
                        var testlist = ot.Where((test) => test.mA != double.MinValue).Select((test) => new { test, validId = int.TryParse(test.LineId, out UST_LST_id) })
                            .Where((a) => a.validId && UST_LST_id < 27).Select((a) => new Dta.OverallTestItem(item.Id) { //only include overall test data

                            Measurement = a.test.LineId,
                            Voltage = a.test.TestkV.Report(),
                            Current = a.test.mA.Report(),
                            Wattage = a.test.Watts.Report(),
                            PercentagePfCorrection = a.test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                            CorrectionFactor = a.test.CorrectionFactor.Report(),
                            PfCap = a.test.MeasuredCapacitance.Report(),
                            Insulation = a.test.Insulation.Report().Exclude(cUndefined),
                            IrAuto = a.test.ExpertSystemRating.Report().Exclude(cUnrated),
                            IrManual = a.test.TesterRating.Report().Exclude(cUnrated)
                        }).ToList();

                        // The name index advances when a row passes the LineId test, before the mA
                        // filter. For example, if rows 27, 28 and 29 exist and row 28 has
                        // double.MinValue as its mA, rows 27 and 29 still get the first and third
                        // names.
                        int idxUnattachedBushing = 0;
                        // These rows have no Voltage or IrAuto column. Their Measurement is a name
                        // taken from csUnattachedBushings instead of the LineId.
                        var bushTestlist = ot.Select((test) => new { test, validId = int.TryParse(test.LineId, out UST_LST_id) })
                            .Where((a) => a.validId && UST_LST_id >= 27).Select((a) => new { a.test, name = csUnattachedBushings[idxUnattachedBushing++] })
                            .Where((a) => a.test.mA != double.MinValue).Select((a) => new Dta.OverallTestItem(item.Id) {

                            Measurement = a.name,
                            Current = a.test.mA.Report(),
                            Wattage = a.test.Watts.Report(),
                            PercentagePfCorrection = a.test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                            CorrectionFactor = a.test.CorrectionFactor.Report(),
                            PfCap = a.test.MeasuredCapacitance.Report(),
                            Insulation = a.test.Insulation.Report().Exclude(cUndefined),
                            IrManual = a.test.TesterRating.Report().Exclude(cUnrated)
                        }).ToList();

                        // Either list alone is enough to add the item. The two lists go to
                        // different dictionaries, and the bushing rows are stored in
                        // CalcOverallTestItemsDictionary under the same item Id.
                        if (testlist.Count() + bushTestlist.Count() > 0) // do not show item if there are no overall tests
                        {
                            AddItem(data, item);

                            if (testlist.Count() > 0)
                            {
                                data.OverallTestItemsDictionary.Add(item.Id, testlist);
                            }
                            if (bushTestlist.Count() > 0)
                            {
                                data.CalcOverallTestItemsDictionary.Add(item.Id, bushTestlist);
                            }

                            if (includeIwc)
                            {
                                // The IWC entries need only a numeric LineId and an mA that is not
                                // double.MinValue. Unlike the table, they include the rows
                                // numbered 27 and above.
                                iwcList = ot.Select((test) => new { test, validId = int.TryParse(test.LineId, out UST_LST_id) })
                                        .Where((a) => a.validId && a.test.mA != double.MinValue)
                                        .Select((a) => new Dta.IwcItem(item.Id, a.test.IwcData)).ToList();
                                if (iwcList.Count() > 0)
                                {
                                    data.IwcItemsDictionary.Add(item.Id, iwcList);
                                }
                            }

                            if (includeNotes)
                            {
                                // Notes are taken from every row with a numeric LineId, whatever
                                // its mA and whether it falls below or above 27.
                                noteList = ot.Select((test) => new { test, validId = int.TryParse(test.LineId, out UST_LST_id) })
                                        .Where((a) => a.validId && !string.IsNullOrEmpty(a.test.Note))
                                        .Select((a) => new Dta.NoteItem(item.Id, SR.DtaReport_Note, a.test.Note)).ToList();
                                if (noteList.Count() > 0)
                                {
                                    data.NoteItemsDictionary.Add(item.Id, noteList);
                                }
                            }
                            // All active rows are passed on, including those with non-numeric ids
                            // and those dropped by the mA filter.
                            AppendExpertSystemMessages(ot, item, data);
                        }
                    }
                    break;

                case EApparatus.ThreeWindingTransformer:
                    // This repeats the two-winding logic for a ThreeWindingTransformer. The shared
                    // out variable carries the same requirement that each row stream through
                    // Select and Where in turn.
                    List<OverallTest> twt = ((ThreeWindingTransformer)dtaSession.Apparatus).ActiveOverallTestRows(dtaModel.Nameplate); // gets rows depending on selected tap
                    if (twt != null)
                    {
                        int UST_LST_TST_id = 0;
                        var testlist = twt.Where((test) => test.mA != double.MinValue).Select((test) => new { test, validId = int.TryParse(test.LineId, out UST_LST_TST_id) })
                            .Where((a) => a.validId && UST_LST_TST_id < 27).Select((a) => new Dta.OverallTestItem(item.Id) { //only include overall test data
                            Measurement = a.test.LineId,
                            Voltage = a.test.TestkV.Report(),
                            Current = a.test.mA.Report(),
                            Wattage = a.test.Watts.Report(),
                            PercentagePfCorrection = a.test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                            CorrectionFactor = a.test.CorrectionFactor.Report(),
                            PfCap = a.test.MeasuredCapacitance.Report(),
                            Insulation = a.test.Insulation.Report().Exclude(cUndefined),
                            IrAuto = a.test.ExpertSystemRating.Report().Exclude(cUnrated),
                            IrManual = a.test.TesterRating.Report().Exclude(cUnrated)
                        }).ToList();

                        int idxUnattachedBushing = 0;

                        // Bushing names are handed out in the same positional way as above, with
                        // the index advancing before the mA filter.
                        var bushTestlist = twt.Select((test) => new { test, validId = int.TryParse(test.LineId, out UST_LST_TST_id) })
                            .Where((a) => a.validId && UST_LST_TST_id >= 27).Select((a) => new { a.test, name = csUnattachedBushings[idxUnattachedBushing++] })
                            .Where((a) => a.test.mA != double.MinValue).Select((a) => new Dta.OverallTestItem(item.Id) {
                            Measurement = a.name,
                            Current = a.test.mA.Report(),
                            Wattage = a.test.Watts.Report(),
                            PercentagePfCorrection = a.test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                            CorrectionFactor = a.test.CorrectionFactor.Report(),
                            PfCap = a.test.MeasuredCapacitance.Report(),
                            Insulation = a.test.Insulation.Report().Exclude(cUndefined),
                            IrManual = a.test.TesterRating.Report().Exclude(cUnrated)
                        }).ToList();

                        // The item is shown if either the main rows or the bushing rows exist.
                        // Each list is stored only when it has rows.
                        if ((testlist.Count() + bushTestlist.Count()) > 0) // do not show item if there are no overall tests
                        {
                            AddItem(data, item);

                            if (testlist.Count() > 0)
                            {
                                data.OverallTestItemsDictionary.Add(item.Id, testlist);
                            }
                            if (bushTestlist.Count() > 0)
                            {
                                data.CalcOverallTestItemsDictionary.Add(item.Id, bushTestlist);
                            }

                            if (includeIwc)
                            {
                                // The IWC filter here skips the 27 bound, so it also covers
                                // bushing rows that have a valid mA.
                                iwcList = twt.Select((test) => new { test, validId = int.TryParse(test.LineId, out UST_LST_TST_id) })
                                        .Where((a) => a.validId && a.test.mA != double.MinValue)
                                        .Select((a) => new Dta.IwcItem(item.Id, a.test.IwcData)).ToList();
                                if (iwcList.Count() > 0)
                                {
                                    data.IwcItemsDictionary.Add(item.Id, iwcList);
                                }
                            }

                            if (includeNotes)
                            {
                                // As in the two-winding branch, every numeric LineId is considered
                                // for notes.
                                noteList = twt.Select((test) => new { test, validId = int.TryParse(test.LineId, out UST_LST_TST_id) })
                                        .Where((a) => a.validId && !string.IsNullOrEmpty(a.test.Note))
                                        .Select((a) => new Dta.NoteItem(item.Id, SR.DtaReport_Note, a.test.Note)).ToList();
                                if (noteList.Count() > 0)
                                {
                                    data.NoteItemsDictionary.Add(item.Id, noteList);
                                }
                            }
                            AppendExpertSystemMessages(twt, item, data);
                        }
                    }
                    break;

                case EApparatus.VoltageRegulator:
                case EApparatus.Reactor:
                    // Voltage regulators and reactors fall through to the same code and read the
                    // session's apparatus rows directly.
                    List<OverallTest> channels = dtaSession.Apparatus.OverallTests;
                    if (channels != null)
                    {
                        int lineId = 0;
                        // lineId is shared between the Select and Where lambdas, in the same
                        // streaming way as in the transformer branches. No mA filter is applied to
                        // the table, and only numeric ids below 27 appear.
                        var testlist = channels.Select((test) => new { test, validId = int.TryParse(test.LineId, out lineId) })
                            .Where((a) => a.validId && lineId < 27).Select((a) => new Dta.OverallTestItem(item.Id) { //only include overall test data

                            Measurement = a.test.LineId,
                            Voltage = a.test.TestkV.Report(),
                            Current = a.test.mA.Report(),
                            Wattage = a.test.Watts.Report(),
                            PercentagePfCorrection = a.test.PfcAsLossFactorDisplay.FormatLossDisplay(),                            
                            CorrectionFactor = a.test.CorrectionFactor.Report(),
                            PfCap = a.test.MeasuredCapacitance.Report(),
                            Insulation = a.test.Insulation.Report().Exclude(cUndefined),                           
                            IrAuto = a.test.ExpertSystemRating.Report().Exclude(cUnrated),
                            IrManual = a.test.TesterRating.Report().Exclude(cUnrated)
                        }).ToList();

                        if (testlist.Count() > 0) // do not show item if there are no overall tests
                        {
                            AddItem(data, item);

                            data.OverallTestItemsDictionary.Add(item.Id, testlist);

                            if (includeIwc)
                            {
                                // The IWC list also requires the mA to differ from
                                // double.MinValue, so it can hold fewer rows than the table built
                                // above.
                                iwcList = channels.Select((test) => new { test, validId = int.TryParse(test.LineId, out lineId) })
                                        .Where((a) => a.validId && lineId < 27 && a.test.mA != double.MinValue)
                                        .Select((a) => new Dta.IwcItem(item.Id, a.test.IwcData)).ToList();
                                if (iwcList.Count() > 0)
                                {
                                    data.IwcItemsDictionary.Add(item.Id, iwcList);
                                }
                            }

                            if (includeNotes)
                            {
                                // Notes keep the same id rules as the table but ignore mA.
                                noteList = channels.Select((test) => new { test, validId = int.TryParse(test.LineId, out lineId) })
                                        .Where((a) => a.validId && lineId < 27 && !string.IsNullOrEmpty(a.test.Note))
                                        .Select((a) => new Dta.NoteItem(item.Id, SR.DtaReport_Note, a.test.Note)).ToList();
                                if (noteList.Count() > 0)
                                {
                                    data.NoteItemsDictionary.Add(item.Id, noteList);
                                }
                            }
                            AppendExpertSystemMessages(channels, item, data);
                        }
                    }
                    break;                
                case EApparatus.LiveTankBreaker:
                    List<BreakerOverallTestBase> bot = dtaSession.Breaker.BaseOverallTests;

                    if (bot != null)
                    {
                        // The cast requires the nameplate to be a LiveTankBreakerNameplate. The
                        // layout number chooses which connection map the apparatus returns.
                        int layout = ((LiveTankBreakerNameplate)dtaModel.Nameplate).LiveTankLayout.LayoutNumber;
                        // This dictionary maps each row number to a list of strings, and the first
                        // string of each list becomes the row's Insulation text. A key must exist
                        // for every row position used below, or the dictionary lookup throws a
                        // KeyNotFoundException.
                        Dictionary<int, List<string>> oConnections = ((LiveTankBreaker)dtaModel.CurrentSessionApparatus).OverallConnections(layout, EHVMode.ThreeTerminal);
                        // iLineId counts rows by position and does not use their LineId. For
                        // example, the third test reads oConnections[3][0], whatever its LineId
                        // says. No mA filter applies here, so every test advances the counter.
                        int iLineId = 1;

                        var testlist = bot.Select((test) => new Dta.OverallTestItem(item.Id)
                        {
                            Measurement = test.LineId,
                            Insulation = oConnections[iLineId++][0],
                            Voltage = test.TestkV.Report(),
                            Current = test.mA.Report(),
                            Wattage = test.Watts.Report(),
                            PercentagePfCorrection = test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                            CorrectionFactor = test.CorrectionFactor.Report(),
                            PfCap = test.MeasuredCapacitance.Report(),
                            IrAuto = test.ExpertSystemRating.Report().Exclude(cUnrated),
                            IrManual = test.TesterRating.Report().Exclude(cUnrated),
                        }).ToList();

                        if (testlist.Count() > 0)
                        {
                            AddItem(data, item);

                            data.OverallTestItemsDictionary.Add(item.Id, testlist);

                            if (includeIwc)
                            {
                                // One IWC entry is made per breaker test, which matches the table
                                // row for row.
                                iwcList = bot.Select((test) => new Dta.IwcItem(item.Id, test.IwcData)).ToList();
                                if (iwcList.Count() > 0)
                                {
                                    data.IwcItemsDictionary.Add(item.Id, iwcList);
                                }
                            }

                            if (includeNotes)
                            {
                                noteList = bot.Where((test) => !string.IsNullOrEmpty(test.Note)).Select((test) => new Dta.NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();
                                if (noteList.Count > 0)
                                {
                                    data.NoteItemsDictionary.Add(item.Id, noteList);
                                }
                            }
                            AppendExpertSystemMessages(bot, item, data);
                        }
                    }
                    break;
                case EApparatus.DCB:
                    // DCB rows are handed to the shared breaker method with the default item
                    // created above.
                    AppendItemBreakerOverallTests(data, item, dtaSession.Breaker.BaseOverallTests, includeIwc, includeNotes);
                    break;
                case EApparatus.AirMagneticBreaker:
                    AppendItemBreakerOverallTests(data, item, dtaSession.Breaker.BaseOverallTests, includeIwc, includeNotes);
                    // The first call used the original item. This new item holds the second set of
                    // tests under its own Id and heading, and it keeps the default ItemType.
                    item = new Dta.Item(parent); //reset to create new item
                    item.ItemType = Dta.Item.ItemTypeNames.cOverallTests;
                    item.Header = SR.DtaReport_OverallNoArcChutesTests;
                    // The cast requires the breaker to be an AirMagneticBreaker. Its
                    // BaseOverallInvestigateTests set is shown as a separate table.
                    AppendItemBreakerOverallTests(data, item, ((AirMagneticBreaker)dtaSession.Breaker).BaseOverallInvestigateTests, includeIwc, includeNotes);
                    break;
                case EApparatus.Recloser:
                    // This ItemType is set before the null check and has no effect if the item is
                    // never added.
                    item.ItemType = Dta.Item.ItemTypeNames.cRecloserOverallTests;
                    var testList = dtaSession.Breaker.BaseOverallTests;
                    if (testList != null)
                    {
                        // Each row is cast to RecloserOverallTest, and the first ToList forces all
                        // casts to run before any parsing. int.Parse then throws if a LineId is
                        // not numeric. The parsed id, not the row's position, is passed to the
                        // helper methods that produce the breaker, lead, phase and bushing
                        // columns. Rows with double.MinValue as their mA are dropped after
                        // parsing.
                        var testlist = testList
                            .Select((test) => (RecloserOverallTest)test).ToList()
                            .Select((test) => new { test, index = int.Parse(test.LineId) })
                            .Where((a) => a.test.mA != double.MinValue)
                            .Select((a) => new Dta.OverallTestItem(item.Id)
                            {
                                Breaker = RecloserOverallTestExtensions.GetBreaker(a.test, a.index),
                                HighVoltageHook = RecloserOverallTestExtensions.GetHighVoltageLead(a.test, a.index),
                                LowVoltageRed = RecloserOverallTestExtensions.GetRedMeasureLead(a.test, a.index),
                                Phase = RecloserOverallTestExtensions.GetPhase(a.test, a.index),
                                Bushing = a.test.GetBushingDesignation(dtaSession),
                                Voltage = a.test.TestkV.Report(),
                                CorrectionFactor = a.test.CorrectionFactor.Report(),
                                Measurement = a.test.LineId,
                                Current = a.test.mA.Report(),
                                Wattage = a.test.Watts.Report(),
                                PercentagePfMeasured = a.test.PfmAsLossFactorDisplay.FormatLossDisplay(),
                                PercentagePfCorrection = a.test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                                PfCap = a.test.MeasuredCapacitance.Report(3),
                                Tli = a.test.Tli.Report(),
                                IrAuto = a.test.ExpertSystemRating.Report().Exclude(cUnrated),
                                IrManual = a.test.TesterRating.Report().Exclude(cUnrated)
                            }).ToList();

                        if (testlist.Count() > 0)
                        {
                            AddItem(data, item);

                            data.OverallTestItemsDictionary.Add(item.Id, testlist);

                            if (includeIwc)
                            {
                                // The IWC and note lists use the uncast rows, and the IWC list
                                // also includes rows removed by the mA filter.
                                iwcList = testList.Select((test) => new Dta.IwcItem(item.Id, test.IwcData)).ToList();
                                if (iwcList.Count() > 0)
                                {
                                    data.IwcItemsDictionary.Add(item.Id, iwcList);
                                }
                            }

                            if (includeNotes)
                            {
                                noteList = testList.Where((test) => !string.IsNullOrEmpty(test.Note)).Select((test) => new Dta.NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();
                                if (noteList.Count > 0)
                                {
                                    data.NoteItemsDictionary.Add(item.Id, noteList);
                                }
                            }
                            AppendExpertSystemMessages(testList, item, data);
                        }
                    }
                    break;
                case EApparatus.OilCircuitBreaker:
                    // Oil breaker rows get their own ItemType. This tests variable is declared in
                    // this case but lives in the scope of the whole switch, and the VacuumBreaker
                    // case reuses it.
                    item.ItemType = Dta.Item.ItemTypeNames.cOilCircuitBreakerOverallTests;
                    List<BreakerOverallTestBase> tests = dtaSession.Breaker.BaseOverallTests;
                    if (tests != null)
                    {
                        // Every row must be an OcbOverallTest with a numeric LineId, otherwise the
                        // cast or int.Parse throws. The parsed id drives the Energize and Phase
                        // columns. There is no mA filter, so all rows are listed.
                        var testlist = tests.Select((test) => (OcbOverallTest)test).ToList()
                            .Select((test) => new { test, index = int.Parse(test.LineId) })
                            .Select((a) => new Dta.OverallTestItem(item.Id)
                            {
                                Measurement = a.test.LineId,
                                Voltage = a.test.TestkV.Report(),
                                Current = a.test.mA.Report(),
                                Wattage = a.test.Watts.Report(),
                                PercentagePfCorrection = a.test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                                CorrectionFactor = a.test.CorrectionFactor.Report(),
                                PfCap = a.test.MeasuredCapacitance.Report(),
                                IrAuto = a.test.ExpertSystemRating.Report().Exclude(cUnrated),
                                IrManual = a.test.TesterRating.Report().Exclude(cUnrated),
                                InsulationNumber = a.test.InsulatorCount.Report(),
                                BusFt = a.test.BusLength.Report(),
                                Tli = a.test.Tli.Report(),            
                                Energize = EnergizeHelper.Get(a.index),
                                Phase = OilCircuitOverallTestExtensions.GetPhase(a.test, a.index),
                                Bushing = BushingHelper.Get(a.test, dtaSession)
                            }).ToList();

                        if (testlist.Count() > 0)
                        {
                            AddItem(data, item);

                            data.OverallTestItemsDictionary.Add(item.Id, testlist);

                            if (includeIwc)
                            {
                                iwcList = tests.Select((test) => new Dta.IwcItem(item.Id, test.IwcData)).ToList();
                                if (iwcList.Count() > 0)
                                {
                                    data.IwcItemsDictionary.Add(item.Id, iwcList);
                                }
                            }

                            if (includeNotes)
                            {
                                noteList = tests.Where((test) => !string.IsNullOrEmpty(test.Note)).Select((test) => new Dta.NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();
                                if (noteList.Count > 0)
                                {
                                    data.NoteItemsDictionary.Add(item.Id, noteList);
                                }
                            }
                            AppendExpertSystemMessages(tests, item, data);
                        }
                    }
                    break;
                case EApparatus.VacuumBreaker:
                    item.ItemType = Dta.Item.ItemTypeNames.cVacuumBreakerOverallTests;
                    // This assigns the variable declared in the OilCircuitBreaker case instead of
                    // declaring a new one. Moving or deleting that declaration would break this
                    // line.
                    tests = dtaSession.Breaker.BaseOverallTests;
                    if (tests != null)
                    {
                        // The as operator quietly skips rows that are not
                        // VacuumBreakerOverallTest, so mixed lists are reduced to vacuum rows
                        // only.
                        var vacuumTestList = tests.Select((test) => new { test, votOverallTest = test as VacuumBreakerOverallTest })
                            .Where((a) => a.votOverallTest != null)
                            .Select((a) => a.votOverallTest).ToList();

                        // Each row's index is its position in vacuumTestList, found with IndexOf
                        // before the mA filter runs. A row that is dropped still holds its place:
                        // if the second of three rows is filtered out, the third row still passes
                        // 2 to PhaseHelper.Get.
                        var testlist = vacuumTestList
                            .Select((test) => new { test, index = vacuumTestList.IndexOf(test) })
                            .Where((a) => a.test.mA != double.MinValue)
                            .Select((a) => new Dta.OverallTestItem(item.Id)
                            {
                                Voltage = a.test.TestkV.Report(),
                                Current = a.test.mA.Report(),
                                Wattage = a.test.Watts.Report(),
                                PercentagePfCorrection = a.test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                                CorrectionFactor = a.test.CorrectionFactor.Report(),
                                PfCap = a.test.MeasuredCapacitance.Report(),
                                IrAuto = a.test.ExpertSystemRating.Report().Exclude(cUnrated),
                                IrManual = a.test.TesterRating.Report().Exclude(cUnrated),
                                TestMode = a.test.TestCircuitDescription.Report(),
                                Phase = PhaseHelper.Get(a.index, dtaModel, true),
                                Bushing = BushingHelper.Get(a.test, dtaSession)
                            }).ToList();

                        if (testlist.Count() > 0)
                        {
                            AddItem(data, item);

                            data.OverallTestItemsDictionary.Add(item.Id, testlist);

                            if (includeIwc)
                            {
                                // IWC entries and notes come from the unfiltered tests list, so
                                // rows skipped by the as filter still contribute.
                                iwcList = tests.Select((test) => new Dta.IwcItem(item.Id, test.IwcData)).ToList();
                                if (iwcList.Count() > 0)
                                {
                                    data.IwcItemsDictionary.Add(item.Id, iwcList);
                                }
                            }

                            if (includeNotes)
                            {
                                noteList = tests.Where((test) => !string.IsNullOrEmpty(test.Note)).Select((test) => new Dta.NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();
                                if (noteList.Count > 0)
                                {
                                    data.NoteItemsDictionary.Add(item.Id, noteList);
                                }
                            }
                            AppendExpertSystemMessages(tests, item, data);
                        }
                    }
                    break;
                case EApparatus.SF6DeadTankBreaker:
                    // The SF6 dead tank query builds its own items from the same data, model,
                    // session and parent. The item created at the top of this method is not used.
                    QuerySF6DeadTankBreaker deadTankQuery = new QuerySF6DeadTankBreaker(data, dtaModel, dtaSession, parent);
                    deadTankQuery.QueryOverallTests(includeIwc, includeNotes);
                    break;
                case EApparatus.CablesAndTerminations:
                    // Cables and terminations also use a dedicated query object. This call
                    // receives both flags, so that object decides whether to store IWC data and
                    // notes.
                    QueryCablesAndTerminations cablesQuery = new QueryCablesAndTerminations(data, dtaModel, dtaSession, parent);
                    cablesQuery.QueryOverallTests(includeIwc, includeNotes);
                    break;
                case EApparatus.CapacitorBank:
                    // Every value of EPhaseDesignations except Undefined gets one call, in the
                    // order Enum.GetValues returns them. The include flags are not passed on to
                    // these calls.
                    foreach (var ePhase in (EPhaseDesignations[])Enum.GetValues(typeof(EPhaseDesignations)))
                    {
                        if (ePhase != EPhaseDesignations.Undefined)
                        {
                            AppendItemCapBankOverallTestsPerPhase(data, dtaModel, dtaSession, parent, ePhase);
                        }
                    }
                    break;
                case EApparatus.CouplingCapacitor:
                    // The CC rows and a starting bushing index of 0 are handed to a separate
                    // method, along with the default item.
                    List<CouplingCapacitorOverallTest> ccList = dtaModel.GetCouplingCapacitorOverallTestList(dtaSession);
                    int idxCCBushing = 0;

                    AppendItemCouplingCapacitorOverallTests(data, item, ccList, includeIwc, includeNotes, idxCCBushing);
                    break;
                case EApparatus.SpareBushing:
                    // Spare bushing rows come from the model. Their Measurement is the insulation
                    // text, and a SkirtNumber column is added.
                    List<SpareBushingOverallTest> spareBushingTestList = dtaModel.GetSpareBushingOverallTestList(dtaSession);

                    item.ItemType = Dta.Item.ItemTypeNames.cSpareBushingOverallTests;

                    if (spareBushingTestList != null)
                    {
                        // There is no mA filter, so every spare bushing test becomes a report row.
                        var testlist = spareBushingTestList.Select((test) => new Dta.OverallTestItem(item.Id)
                        {
                            Measurement = test.Insulation.Report(),
                            TestMode = test.CircuitDescription.Report(),
                            SkirtNumber = test.SkirtNumber,
                            Voltage = test.TestkV.Report(),
                            Current = test.mA.Report(),
                            Wattage = test.Watts.Report(),
                            CorrectionFactor = test.CorrectionFactor.Report(),
                            PercentagePfCorrection = test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                            PercentagePfMeasured = test.PfmAsLossFactorDisplay.FormatLossDisplay(),
                            PfCap = test.MeasuredCapacitance.Report(),
                            IrAuto = test.ExpertSystemRating.Report().Exclude(cUnrated),
                            IrManual = test.TesterRating.Report().Exclude(cUnrated),
                        }).ToList();

                        if (testlist.Count() > 0) // do not show item if there are no overall tests
                        {
                            AddItem(data, item);

                            data.OverallTestItemsDictionary.Add(item.Id, testlist);

                            if (includeIwc)
                            {
                                iwcList = spareBushingTestList.Select((test) => new Dta.IwcItem(item.Id, test.IwcData)).ToList();

                                if (iwcList.Count() > 0)
                                {
                                    data.IwcItemsDictionary.Add(item.Id, iwcList);
                                }
                            }

                            if (includeNotes)
                            {
                                noteList = spareBushingTestList.Where((test) => !string.IsNullOrEmpty(test.Note)).Select((test) => new Dta.NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();

                                if (noteList.Count > 0)
                                {
                                    data.NoteItemsDictionary.Add(item.Id, noteList);
                                }
                            }
                            AppendExpertSystemMessages(spareBushingTestList, item, data);
                        }
                    }
                    break;
                case EApparatus.StationBattery:
                    // Station batteries add no overall-test item.
                    break;
                case EApparatus.RotatingMachinery:
                    // Rotating machinery is handled by its own query object, which builds items
                    // under parent on its own.
                    QueryRotatingMachinery query = new QueryRotatingMachinery(data, dtaModel, dtaSession, parent);
                    query.QueryOverallTests(includeIwc, includeNotes);
                    break;
                // Apparatus types without a case add nothing here.
                default:
                    break;
            }
        }
        #endregion OverallTest
    }

}
