/*
 * Adds insulation-resistance, core-ground and hot-collar sections for one session to the report
 * data. Cable, rotating-machinery and SF6 X18 breaker apparatus are handed to their own query
 * classes. For other apparatus, each method creates an Item under the parent session and turns the
 * session's test records into row objects. It calls AddItem and stores the rows in the matching
 * ReportData dictionary, keyed by the item's Id, only when at least one row or value came out.
 * Insulation resistance prefers the apparatus's manual test and otherwise falls back to a
 * breaker's insulation test, which is split into open-breaker bushing rows and closed-breaker
 * phase rows.
 */
#region Using Directives

using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using System;
using System.Linq;

#endregion Using Directives

namespace Obsaro.Dta.Reporting.Services
{
    internal partial class QueryEngine
    {
        #region Methods

        /// <summary>
        /// Chooses one source of insulation-resistance rows: a type-specific query for cables and
        /// rotating machinery, otherwise the apparatus's manual test if present, otherwise the
        /// insulation test of a Breaker apparatus.
        /// </summary>
        private void AppendItemInsulationResistence(
            ReportData data,
            DataModel dtaModel,
            DtaSession dtaSession,
            Session parent,
            bool includeNotes
        )
        {
            if (dtaModel.ApparatusType == EApparatus.Cable)
            {
                var query = new QueryCablesAndTerminations(data, dtaModel, dtaSession, parent);
                query.QueryInsulationResistence(includeNotes);
            }
            else if (dtaModel.ApparatusType == EApparatus.RotatingMachinery)
            {
                var query = new QueryRotatingMachinery(data, dtaModel, dtaSession, parent);
                query.QueryInsulationResistence(includeNotes);
            }
            else
            {
                // The item is built before any rows exist; it only reaches the report through
                // AddItem once rows are found, so an unused item is simply dropped.
                var item = new Item(parent);

                var manual = dtaSession.Apparatus.ManualTest;

                if (manual != null)
                {
                    var field = manual;
                    var rows = manual.ManualConnection;

                    item.ItemType = "InsulationResistence";
                    item.Header = $"{SR.DtaReport_InsulationResistance}";


                    // Rows whose Fields are null are skipped. The manual test's instrument make,
                    // serial number and core-ground volts and ohms are copied onto every row, so
                    // they repeat on each connection line.
                    var items = rows
                        .Where(row => row.Fields != null)
                        .Select(row => new InsulationResistenceItem(item.Id)
                        {
                            Manufacturer = field.InsulationResistanceMfg,
                            SerialNumber = field.InsulationResistanceSerialNum,
                            Connections = row.Fields.Connection.Report(),
                            Voltage = row.Fields.InsulationResistanceVolts.Report(2),
                            ResistenceT1 = row.Fields.InsulationResistanceT1.Report(2),
                            ResistenceT2 = row.Fields.InsulationResistanceT2.Report(2),
                            PI = row.Fields.InsulationResistancePi.Report(2),
                            CoreGndTestVolts = field.CgVolts.Report(3),
                            CoreGndTestOhms = field.CgmOhms.Report(3),
                        }
                        )
                        .ToList();

                    // With no usable rows, neither the item nor an empty row list is registered.
                    if (items.Count() > 0)
                    {
                        AddItem(data, item);
                        data.InsulationResistenceItemsDictionary.Add(item.Id, items);
                    }
                }
                else
                {
                    // The as-cast gives null for any apparatus that is not a Breaker, so ir is
                    // null and no section is added.
                    var breaker = dtaSession.Apparatus as Breaker;
                    var ir = breaker?.InsulationTest;

                    if (ir != null)
                    {
                        // Limits how many insulation fields become open-breaker bushing rows; the
                        // switch below sets it to nine or six and picks the item type.
                        int bushings = 6;

                        switch (dtaModel.ApparatusType)
                        {
                            // These two breaker types get nine open-breaker rows and the
                            // air-breaker layout.
                            case EApparatus.Breaker:
                            case EApparatus.CircuitBreakerX17:
                                bushings = 9;
                                item.ItemType = "AirBreakerInsulationResistence";
                                break;

                            // These two dead-tank types keep six rows but share the air-breaker
                            // layout.
                            case EApparatus.SF6DeadTankBreaker:
                            case EApparatus.CircuitBreakerSF6X18:
                                bushings = 6;
                                item.ItemType = "AirBreakerInsulationResistence";
                                break;

                            // Any other breaker type gets six rows and the plain breaker layout.
                            default:
                                bushings = 6;
                                item.ItemType = "BreakerInsulationResistence";
                                break;
                        }

                        item.Header = $"{SR.DtaReport_InsulationResistance}";

                        // Shared counter read by both queries. The open-breaker query hands 0, 1,
                        // 2 and so on to BushingHelper.Get until Take reaches the bushing count.
                        // It is then reset to 3 minus the field count for the closed-breaker rows,
                        // which keep only the last three fields. With 12 fields the start is -9,
                        // so after the nine skipped fields are counted the kept ones get 0, 1 and
                        // 2 for PhaseHelper.Get. With 2 fields Skip removes nothing and the phases
                        // start at 1.
                        int rowIndex = 0;

                        // open tank
                        var results = ir.IRFields
                            .Select(field => new InsulationResistenceItem(item.Id)
                            {
                                Manufacturer = ir.Manufacturer,
                                SerialNumber = ir.SerialNumber,
                                HeaderVoltage = ir.Volts.Report(2),
                                TestType = SR.DtaReport_OpenBreakerTests,
                                Specimen = BushingHelper.Get(rowIndex++, dtaSession, (index) =>
                                {
                                    // Runs after rowIndex++ has advanced rowIndex, so rowIndex is
                                    // one higher than the index passed in: the first six rows read
                                    // Bushing 1..6 and later rows Pole 1, 2, 3 (rowIndex = 7 gives
                                    // Pole 1).
                                    return rowIndex <= 6
                                    ? string.Format(SR.DtaReport_BushingBracedNumber, rowIndex)
                                    : string.Format(SR.DtaReport_PoleBracedNumber, rowIndex - 6);
                                }),
                                Resistence = field.MegOhms.Report(2),
                                Voltage = field.Volts.Report(2),
                                ResistenceT1 = field.T1.Report(2),
                                ResistenceT2 = field.T2.Report(2),
                                PI = field.Pi.Report(2),
                                IrManual = field.TesterRating.Report().Exclude(cUnrated),
                            })
                            .Take(bushings)
                            .ToList();

                        // closed tank
                        rowIndex = 0 - ir.IRFields.Count + 3;

                        // Select runs for every field before Skip drops them, so rowIndex++ still
                        // advances for the skipped ones; moving Skip ahead of Select would shift
                        // the phase numbering.
                        var ctqueries = ir.IRFields
                            .Select(field => new InsulationResistenceItem(item.Id)
                            {
                                TestType = SR.DtaReport_ClosedBreakerTests,
                                Specimen = PhaseHelper.Get(rowIndex++, dtaModel),
                                Resistence = field.MegOhms.Report(2),
                                Voltage = field.Volts.Report(2),
                                ResistenceT1 = field.T1.Report(2),
                                ResistenceT2 = field.T2.Report(2),
                                PI = field.Pi.Report(2),
                                IrManual = field.TesterRating.Report().Exclude(cUnrated),
                            })
                            .Skip(ir.IRFields.Count - 3)
                            .Take(3)
                            .ToList();

                        // Closed-breaker rows follow the open-breaker rows. Only the open rows
                        // carry manufacturer, serial number and header voltage. When there are
                        // fewer fields than the bushing count plus three, the same field appears
                        // in both lists.
                        results.AddRange(ctqueries);

                        // This is empty only when IRFields has no elements, in which case nothing
                        // is added.
                        if (results.Count > 0)
                        {
                            AddItem(data, item);
                            data.InsulationResistenceItemsDictionary.Add(item.Id, results);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a single core-ground row, taken from the manual test of a two-winding transformer;
        /// other apparatus types add nothing.
        /// </summary>
        private static void AppendItemCoreGroundTest(
            ReportData data,
            DataModel dtaModel,
            DtaSession dtaSession,
            Session parent,
            bool includeNotes)
        {
            // The as-cast yields null for every other apparatus type, which skips the section.
            var twt = dtaSession.Apparatus as TwoWindingTransformer;

            if (twt != null)
            {
                var manual = twt.ManualTest;

                if (manual != null)
                {
                    var item = new Item(parent);
                    item.ItemType = "CoreGroundTest";
                    item.Header = $"{SR.DtaReport_CoreGroundTest}";

                    // Each reading is formatted with its unit label (volts, megohms) through the
                    // Report overload that takes a string.
                    var queryResults = new CoreGroundTestItem(item.Id)
                    {
                        Voltage = manual.CgVolts.Report($"{SR.DtaReport_MainNameplate_Volts}"),
                        Resistence = manual.CgmOhms.Report($"{SR.DtaReport_Mohms}")
                    };

                    // The item is registered when at least one of the two formatted values is
                    // non-empty; if both are empty, nothing is added.
                    if (!string.IsNullOrEmpty(queryResults.Voltage) || !string.IsNullOrEmpty(queryResults.Resistence))
                    {
                        AddItem(data, item);
                        data.CoreGroundTestItemsDictionary.Add(item.Id, queryResults);
                    }
                }
            }
        }

        /// <summary>
        /// Adds hot-collar rows for bushings, using a query class for cables and SF6 X18 breakers.
        /// It can also add IWC data, notes and expert-system messages under the same item Id.
        /// </summary>
        private void AppendItemBushHotCollar(
            ReportData data,
            DataModel dtaModel,
            DtaSession dtaSession,
            Session parent,
            bool includeIwc,
            bool includeNotes
        )
        {
            if (dtaModel.ApparatusType == EApparatus.Cable)
            {
                var query = new QueryCablesAndTerminations(data, dtaModel, dtaSession, parent);
                query.QueryHotCollarTests(includeIwc, includeNotes);
            }
            else if (dtaModel.ApparatusType == EApparatus.CircuitBreakerSF6X18)
            {
                var query = new QuerySF6DeadTankBreaker(data, dtaModel, dtaSession, parent);
                query.QueryHotCollarTests(includeIwc, includeNotes);
            }
            else
            {
                //
                // For spare bushes, there may not be an ApparatusId to link the HotCollarTests.
                // The serial number was copied to the nameplate to link them together.
                //
                string sSerialNumber = null;

                // For a spare bushing the nameplate must be a SpareBushingNameplate, since the
                // direct cast throws otherwise; its serial number becomes the fallback for tests
                // that match no bushing.
                if (dtaModel.ApparatusType == EApparatus.Bushing)
                {
                    var nameplate = (SpareBushingNameplate)dtaModel.Nameplate;
                    sSerialNumber = nameplate.SerialNumber;
                }

                // Without hot-collar tests no item is created at all.
                var hotCollarTests = dtaSession.Apparatus.HotCollarTests;

                if (hotCollarTests != null)
                {
                    var item = new Item(parent);
                    item.ItemType = "BushHotCollarTests";
                    item.Header = $"{SR.DtaReport_HotCollarTests}";

                    // Each test is matched to the first bushing with the same Id. When none
                    // matches, the row takes the nameplate serial number (null unless the
                    // apparatus is a Bushing) and no designation.
                    var bushings = dtaSession.Apparatus.Bushings;

                    // A null list is replaced by an empty one so the lookup still runs and every
                    // row falls back to the nameplate serial.
                    if (bushings == null)
                    {
                        bushings = new System.Collections.Generic.List<Bushing>();
                    }

                    //
                    // Link our bushings with the hot collar test via the bushing id. 
                    //
                    // Some spare bushes do not link properly!
                    //
                    var results = hotCollarTests
                        .Select(hcTest => new
                        {
                            hcTest,
                            oBushing = bushings.Where(b => b.Id == hcTest.BushingId).FirstOrDefault(),
                        })
                        .Select(a => new BushHotCollarTestItem(item.Id)
                        {
                            SerialNumber = a.oBushing != null ? a.oBushing.SerialNumber : sSerialNumber,
                            Designation = a.oBushing != null ? a.oBushing.Designation : null,
                            TestMode = a.hcTest.CircuitDescription.Report(),
                            SkirtNumber = a.hcTest.SkirtNumber,
                            Voltage = a.hcTest.TestkV.Report(),
                            Current = a.hcTest.mA.Report(),
                            Wattage = a.hcTest.Watts.Report(),
                            LegacyVoltage = a.hcTest.LegacyGST_TestkV.Report(),
                            LegacyCurrent = a.hcTest.LegacyGST_mA.Report(),
                            LegacyWattage = a.hcTest.LegacyGST_Watts.Report(),
                            IrAuto = a.hcTest.ExpertSystemRating.Report().Exclude(cUnrated),
                            IrManual = a.hcTest.TesterRating.Report().Exclude(cUnrated),
                        })
                        .ToList();

                    // Rows are produced one per test, so this holds exactly when the test list is
                    // non-empty.
                    if (results.Count() > 0)
                    {
                        AddItem(data, item);
                        data.BushHotCollarTestItemsDictionary.Add(item.Id, results);

                        // One IwcItem is built per test, so this list has the same length as the
                        // hot-collar rows.
                        if (includeIwc)
                        {
                            var queryResults = hotCollarTests
                                .Select(test => new IwcItem(item.Id, test.IwcData))
                                .ToList();

                            if (queryResults.Count > 0)
                            {
                                data.IwcItemsDictionary.Add(item.Id, queryResults);
                            }
                        }

                        // Only tests whose Note is non-empty contribute a note; if none do, no
                        // note entry is stored for the item.
                        if (includeNotes)
                        {
                            var queryResults = hotCollarTests
                                .Where(test => !string.IsNullOrEmpty(test.Note))
                                .Select(test => new NoteItem(item.Id, $"{SR.DtaReport_Note}", test.Note))
                                .ToList();

                            if (queryResults.Count > 0)
                            {
                                data.NoteItemsDictionary.Add(item.Id, queryResults);
                            }
                        }

                        // Expert-system messages for the tests are attached to the same item,
                        // after its rows, IWC data and notes.
                        AppendExpertSystemMessages<HotCollarTest>(hotCollarTests, item, data);
                    }
                }
            }
        }

        #endregion Methods
    }
}
