/*
 * Turns stored overall insulation test results for potential transformers, coupling capacitors and
 * breakers, and the bushing nameplates of a session, into report rows attached to an Item. Each
 * Append method maps its tests to OverallTestItem rows, and only when at least one row results
 * does it register the item through AddItem and store the rows under item.Id in the ReportData
 * dictionaries. Optional IWC and note rows and the expert system messages are added under the same
 * id afterwards. The caller owns the item and sets its parent; these methods set its ItemType,
 * except the breaker one.
 */
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.Reporting;
using Obsaro.SFRA6DataModel;
using log4net;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Obsaro.Dta.Reporting.Services
{
	internal partial class QueryEngine
    {
        /// <summary>
        /// Labels each test row with an insulation name picked from a table that depends on the
        /// nameplate's number of secondaries, starting at position count, and then fills the shared
        /// report dictionaries for item.
        /// </summary>
        private void AppendItemPotentialTransformerOverallTests(Obsaro.Dta.Reporting.Services.Data.ReportData data,
            Obsaro.Dta.Reporting.Services.Data.Item item,
            Obsaro.SFRA6DataModel.DataModel dtaModel,
            System.Collections.Generic.List<Obsaro.SFRA6DataModel.PotentialTransformerOverallTest> testList,
            bool includeIwc,
            bool includeNotes,
            int count)
        {
            // A null or empty list leaves both item and data untouched.
            if (((testList == null) || (testList.Count == 0)))
            {
                return;
            }
            string[] csInsSystem = null;
            // The cast requires the model's nameplate to be a PotentialTransformerNameplate; any
            // other nameplate type throws InvalidCastException here.
            Obsaro.SFRA6DataModel.ENumSecondaries nSecondaries = ((Obsaro.SFRA6DataModel.PotentialTransformerNameplate)dtaModel.Nameplate).NumSecondaries;
            // The tables hold 9 entries for one secondary and 11 for two, IT or three. A value
            // with no case leaves csInsSystem null.
            switch (nSecondaries)
            {
                case Obsaro.SFRA6DataModel.ENumSecondaries.One:
                    {
                        csInsSystem = new string[] {
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H1H2HX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H1H2HX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H112HX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H212HX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_IEX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_IEX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_HX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H1,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H2};
                    }
                    break;
                // IT shares the two-secondary table, so it gets the same labels as Two.
                case Obsaro.SFRA6DataModel.ENumSecondaries.IT:
                case Obsaro.SFRA6DataModel.ENumSecondaries.Two:
                    {
                        csInsSystem = new string[] {
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H1H2HXHY,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H1H2HXHY,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H1HXHY,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H2HYHX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_IEX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_IEX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_HX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_HY,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H1,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H2,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H2};
                    }
                    break;
                case Obsaro.SFRA6DataModel.ENumSecondaries.Three:
                    {
                        csInsSystem = new string[] {
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H1H2HXHYHZ,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H1H2HXHYHZ,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H112HXHYHZ,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H212HZHYHX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_IEX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_IEX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_HX,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_HY,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_HZ,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H1,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_PTOverall_H2};
                    }
                    break;
            }
            // Copied into a local so the lambda below can advance it. The caller's count is a
            // value parameter and does not change. count plus the number of tests must stay within
            // the chosen table's length, or indexing throws.
            int ixInsSys = count;
            item.ItemType = "PotentialTransformerOverallTests";
            // The lambda runs during ToList, in list order, so each test takes the next label. For
            // example, with one secondary and count = 2, the first test gets H112HX (index 2) and
            // the second gets H212HX (index 3).
            System.Collections.Generic.List<Obsaro.Dta.Reporting.Services.Data.OverallTestItem> overallTests = testList
                .Select((test) => new Obsaro.Dta.Reporting.Services.Data.OverallTestItem(item.Id)
                {
                    Insulation = csInsSystem[ixInsSys++],
                    Voltage = test.TestkV.Report(),
                    CorrectionFactor = test.CorrectionFactor.Report(),
                    Current = test.mA.Report(),
                    Wattage = test.Watts.Report(),
                    PercentagePfMeasured = test.PfmAsLossFactorDisplay.FormatLossDisplay(),
                    PercentagePfCorrection = test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                    PfCap = test.MeasuredCapacitance.Report(),
                    IrAuto = test.ExpertSystemRating.Report().Exclude(cUnrated),
                    IrManual = test.TesterRating.Report().Exclude(cUnrated)
                })
                .ToList();
            // Nothing filters the tests in this method, so after the empty check above this branch
            // is reached with one row per test.
            if (overallTests.Count() > 0)
            {
                // AddItem runs before the rows are stored under item.Id, so the item is known to
                // data before any of its dependent rows.
                AddItem(data, item);
                data.OverallTestItemsDictionary.Add(item.Id, overallTests);
                if (includeIwc)
                {
                    // One IWC row per test, wrapping its IwcData as it stands.
                    System.Collections.Generic.List<Obsaro.Dta.Reporting.Services.Data.IwcItem> iwcItems = testList
                        .Select((test) => new Obsaro.Dta.Reporting.Services.Data.IwcItem(item.Id, test.IwcData)).ToList();
                    if (iwcItems.Count() > 0)
                    {
                        data.IwcItemsDictionary.Add(item.Id, iwcItems);
                    }
                }
                if (includeNotes)
                {
                    // Tests with a null or empty Note produce no note row. When every note is
                    // empty, no entry is added for item.Id.
                    System.Collections.Generic.List<Obsaro.Dta.Reporting.Services.Data.NoteItem> noteItems = testList
                        .Where((test) => !string.IsNullOrEmpty(test.Note))
                        .Select((test) => new Obsaro.Dta.Reporting.Services.Data.NoteItem(item.Id,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_Note, test.Note)).ToList();
                    if (noteItems.Count > 0)
                    {
                        data.NoteItemsDictionary.Add(item.Id, noteItems);
                    }
                }
                // Expert system messages are gathered from the full test list, and only once the
                // item has been added.
                this.AppendExpertSystemMessages<PotentialTransformerOverallTest>(testList, item, data);
            }
        }
        /// <summary>
        /// Works like the transformer method, but takes the insulation label from each test and
        /// numbers porcelain units with count. Tests whose mA equals double.MinValue are left out
        /// of the overall rows.
        /// </summary>
        private void AppendItemCouplingCapacitorOverallTests(Obsaro.Dta.Reporting.Services.Data.ReportData data,
            Obsaro.Dta.Reporting.Services.Data.Item item,
            System.Collections.Generic.List<Obsaro.SFRA6DataModel.CouplingCapacitorOverallTest> testList,
            bool includeIwc,
            bool includeNotes,
            int count)
        {
            if (((testList == null) || (testList.Count == 0)))
            {
                return;
            }
            item.ItemType = "CouplingCapacitorOverallTests";
            // count++ is evaluated only for tests that pass the filter, so numbering has no gaps.
            // If tests have mA values 1.2, double.MinValue and 3.4 and count starts at 0,
            // GetPorceleinUnits receives 0 and then 1.
            System.Collections.Generic.List<Obsaro.Dta.Reporting.Services.Data.OverallTestItem> overallTests = testList
                .Where((test) => test.mA != double.MinValue).Select((test) => new Obsaro.Dta.Reporting.Services.Data.OverallTestItem(item.Id)
                {
                    Insulation = test.Insulation.Report().Exclude(cUndefined),
                    PorceleinUnits = Extensions.EnergizeHelper.GetPorceleinUnits(test, count++),
                    Voltage = test.TestkV.Report(),
                    Current = test.mA.Report(),
                    Wattage = test.Watts.Report(),
                    PercentagePfCorrection = test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                    PercentagePfMeasured = test.PfmAsLossFactorDisplay.FormatLossDisplay(),
                    PfCap = test.MeasuredCapacitance.Report(),
                    IrAuto = test.ExpertSystemRating.Report().Exclude(cUnrated),
                    IrManual = test.TesterRating.Report().Exclude(cUnrated)
                })
                .ToList();
            // Unlike the transformer case, this can be false: if every test carries the
            // double.MinValue current, no item, IWC rows, notes or messages are added.
            if (overallTests.Count() > 0)
            {
                AddItem(data, item);
                data.OverallTestItemsDictionary.Add(item.Id, overallTests);
                if (includeIwc)
                {
                    // IWC rows, note rows and expert messages use the whole testList, so tests
                    // skipped by the mA filter still contribute here.
                    System.Collections.Generic.List<Obsaro.Dta.Reporting.Services.Data.IwcItem> iwcItems = testList
                        .Select((test) => new Obsaro.Dta.Reporting.Services.Data.IwcItem(item.Id, test.IwcData)).ToList();
                    if (iwcItems.Count() > 0)
                    {
                        data.IwcItemsDictionary.Add(item.Id, iwcItems);
                    }
                }
                if (includeNotes)
                {
                    System.Collections.Generic.List<Obsaro.Dta.Reporting.Services.Data.NoteItem> noteItems = testList
                        .Where((test) => !string.IsNullOrEmpty(test.Note))
                        .Select((test) => new Obsaro.Dta.Reporting.Services.Data.NoteItem(item.Id,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_Note, test.Note)).ToList();
                    if (noteItems.Count > 0)
                    {
                        data.NoteItemsDictionary.Add(item.Id, noteItems);
                    }
                }
                this.AppendExpertSystemMessages<CouplingCapacitorOverallTest>(testList, item, data);
            }
        }
        /// <summary>
        /// Unlike the two methods above, this one does not set item.ItemType, so its value comes
        /// from the caller. Each row is keyed by the test's LineId as its Measurement, and no
        /// measured power factor column is filled.
        /// </summary>
        private void AppendItemBreakerOverallTests(Obsaro.Dta.Reporting.Services.Data.ReportData data,
            Obsaro.Dta.Reporting.Services.Data.Item item,
            System.Collections.Generic.List<Obsaro.SFRA6DataModel.BreakerOverallTestBase> testList,
            bool includeIwc,
            bool includeNotes)
        {
            if (((testList == null) || (testList.Count == 0)))
            {
                return;
            }
            // Rows keep the order of testList, and no test is filtered out.
            System.Collections.Generic.List<Obsaro.Dta.Reporting.Services.Data.OverallTestItem> overallTests = testList
                .Select((test) => new Obsaro.Dta.Reporting.Services.Data.OverallTestItem(item.Id)
                {
                    Measurement = test.LineId,
                    Voltage = test.TestkV.Report(),
                    Current = test.mA.Report(),
                    Wattage = test.Watts.Report(),
                    PercentagePfCorrection = test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                    CorrectionFactor = test.CorrectionFactor.Report(),
                    PfCap = test.MeasuredCapacitance.Report(),
                    IrAuto = test.ExpertSystemRating.Report().Exclude(cUnrated),
                    IrManual = test.TesterRating.Report().Exclude(cUnrated)
                })
                .ToList();
            // With a non-empty testList this always holds, since every test yields a row.
            if (overallTests.Count() > 0)
            {
                AddItem(data, item);
                data.OverallTestItemsDictionary.Add(item.Id, overallTests);
                if (includeIwc)
                {
                    System.Collections.Generic.List<Obsaro.Dta.Reporting.Services.Data.IwcItem> iwcItems = testList
                        .Select((test) => new Obsaro.Dta.Reporting.Services.Data.IwcItem(item.Id, test.IwcData)).ToList();
                    if (iwcItems.Count() > 0)
                    {
                        data.IwcItemsDictionary.Add(item.Id, iwcItems);
                    }
                }
                if (includeNotes)
                {
                    System.Collections.Generic.List<Obsaro.Dta.Reporting.Services.Data.NoteItem> noteItems = testList
                        .Where((test) => !string.IsNullOrEmpty(test.Note))
                        .Select((test) => new Obsaro.Dta.Reporting.Services.Data.NoteItem(item.Id,
                        Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_Note, test.Note)).ToList();
                    if (noteItems.Count > 0)
                    {
                        data.NoteItemsDictionary.Add(item.Id, noteItems);
                    }
                }
                // The generic argument is the base type, so tests of any derived breaker type
                // share one message pass.
                this.AppendExpertSystemMessages<BreakerOverallTestBase>(testList, item, data);
            }
        }

        /// <summary>
        /// Static, unlike the test methods, because it only needs data, the model, the session and
        /// the parent Session. It builds a new Item instead of receiving one.
        /// </summary>
        private static void AppendItemBushingNameplate(Obsaro.Dta.Reporting.Services.Data.ReportData data,
            Obsaro.SFRA6DataModel.DataModel dtaModel,
            Obsaro.SFRA6DataModel.DtaSession dtaSession,
            Obsaro.Dta.Reporting.Services.Data.Session parent)
        {
            // Cables and terminations report a termination nameplate instead of bushings. Control
            // passes to QueryCablesAndTerminations and returns, so no bushing item is created for
            // this apparatus type.
            if (dtaModel.ApparatusType == Obsaro.IO.EApparatus.CablesAndTerminations)
            {
                QueryCablesAndTerminations qb = new QueryCablesAndTerminations(data, dtaModel, dtaSession, parent);
                qb.QueryTerminationNameplate();
                return;
            }
            // A null bushing list adds nothing. An empty list builds an item but never adds it,
            // because the count check below fails.
            System.Collections.Generic.List<Obsaro.SFRA6DataModel.Bushing> bushings = dtaSession.Apparatus.Bushings;
            if (bushings != null)
            {
                Obsaro.Dta.Reporting.Services.Data.Item item = new Obsaro.Dta.Reporting.Services.Data.Item(parent);
                item.ItemType = "BushingNameplate";
                item.Header = Obsaro.Dta.Reporting.Services.LocalizedStrings.SR.DtaReport_BushingNameplate;
                // Each bushing is paired with the model's nameplate for its Id, and bushings
                // without a nameplate are dropped. The rows are sorted by designation, so report
                // order does not depend on the order bushings are stored in the session.
                System.Collections.Generic.List<Obsaro.Dta.Reporting.Services.Data.BushingNameplateItem> bushingNameplateItems = bushings
                    .Select((bushing) => new { bushing, nameplate = dtaModel.GetNameplateBushing(bushing.Id) })
                    .Where((a) => a.nameplate != null)
                    .Select((a) => new Obsaro.Dta.Reporting.Services.Data.BushingNameplateItem(item.Id, a.bushing.Designation,
                    a.bushing.SerialNumber, a.nameplate.Mfr, a.nameplate.Type,
                    a.nameplate.C1pF.Report(), a.nameplate.C1Cap.Report(), a.nameplate.C2pF.Report(), a.nameplate.C2Cap.Report(),
                    a.nameplate.kV.Report(), a.nameplate.Amps.Report(), a.nameplate.YearOfMfg.Report(false)))
                    .OrderBy((bni) => bni.Design)
                    .ToList();
                // The item is registered only when at least one bushing had a nameplate. Otherwise
                // the header built above is discarded.
                if (bushingNameplateItems.Count() > 0)
                {
                    AddItem(data, item);
                    data.BushingNameplateItemsDictionary.Add(item.Id, bushingNameplateItems);
                }
            }
        }
    }
}
