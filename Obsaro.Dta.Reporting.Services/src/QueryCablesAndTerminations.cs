/*
 * Builds the report sections for a cables-and-terminations apparatus from the current session and
 * data model. Each public query creates an Item with a type and a localized header, turns source
 * records into row objects, and registers the Item with AddItem. It then stores the rows in a
 * ReportData dictionary keyed by the Item's Id, and any IWC or note rows use that same Id so they
 * can be looked up together. Most queries register the Item only when at least one row was built,
 * while the main nameplate is registered whenever a nameplate exists. Hot collar and oil quality
 * tests are handed to generic routines.
 */
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obsaro.Dta.Reporting.Services
{
    public class QueryCablesAndTerminations : QueryBase
    {
        /// <summary>
        /// Uses an "as" cast, so this is null when the model's nameplate is not a CATNameplate;
        /// QueryMainNameplate relies on that null to skip its section.
        /// </summary>
        public CATNameplate Nameplate => CurrentModel.Nameplate as CATNameplate;

        public QueryCablesAndTerminations(ReportData data, DataModel model, DtaSession session, Session reportSession)
            : base(data, model, session, reportSession)
        { }

        #region Queries

        /// <summary>
        /// IWC and note rows are stored only after the main rows have been stored, and they go
        /// under the same item Id.
        /// </summary>
        public void QueryOverallTests(bool includeIwc, bool includeNotes)
        {
            // Called on every run of this query, before any rows are built.
            CablesAndTerminationsConnectionExtensions.Initialize();

            // The direct cast throws InvalidCastException when the apparatus is not
            // CablesAndTerminations; a null test list skips the whole section.
            List<CATOverallTest> overalltest = ((CablesAndTerminations)CurrentSession.Apparatus).OverallTest;
            if (overalltest != null)
            {
                Item item = new Item(ReportSession);
                item.ItemType = "OverallTests";
                item.Header = SR.DtaReport_OverallTests;

                // Each test becomes one row. Measurement joins the three phase labels with " | ",
                // so labels A, B and C give "A | B | C". Both ratings are passed through Exclude
                // with cUnrated.
                var items = overalltest.Select(test => new OverallTestItem(item.Id)
                {
                    Measurement = $"{test.GetPhaseALabel()} | {test.GetPhaseBLabel()} | {test.GetPhaseCLabel()}",
                    Insulation = test.GetInsulationLabel(),
                    Voltage = test.TestkV.Report(),
                    Current = test.mA.Report(),
                    Wattage = test.Watts.Report(),
                    PercentagePfCorrection = test.PfcAsLossFactorDisplay.FormatLossDisplay(),
                    CorrectionFactor = test.CorrectionFactor.Report(),
                    PfCap = test.MeasuredCapacitance.Report(),
                    IrAuto = test.ExpertSystemRating.Report().Exclude(cUnrated),
                    IrManual = test.TesterRating.Report().Exclude(cUnrated),
                    HVLabel = test.GetPhaseALabel(),
                    GndLabel = test.GetPhaseBLabel(),
                    LVLabel = test.GetPhaseCLabel(),
                }).ToList();
                // An empty test list gives no rows, so neither the Item nor any dictionary entry
                // is added.
                if (items.Count() > 0)
                {
                    AddItem(item);
                    // Dictionary.Add throws ArgumentException if this Id is already a key, so each
                    // Item's Id must be new to the dictionary.
                    Data.OverallTestItemsDictionary.Add(item.Id, items);
                    if (includeIwc)
                    {
                        // Builds one IWC row per test, in the same order as the measurement rows.
                        var iwcItem = overalltest.Select(test => new IwcItem(item.Id, test.IwcData)).ToList();
                        if (iwcItem.Count() > 0)
                        {
                            Data.IwcItemsDictionary.Add(item.Id, iwcItem);
                        }
                    }
                    if (includeNotes)
                    {
                        // Only tests with a non-empty Note give a note row; if every Note is null
                        // or empty, nothing is stored.
                        var noteItems = overalltest.Where(test => !string.IsNullOrEmpty(test.Note)).Select(test => new NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();
                        if (noteItems.Count > 0)
                        {
                            Data.NoteItemsDictionary.Add(item.Id, noteItems);
                        }
                    }
                }
            }
        }

        public void QueryMainNameplate()
        {
            // Session values are read before the nameplate check, and each one fills the left-hand
            // value of a row below.
            var company = CurrentSession.Company;
            var location = CurrentSession.Location;
            var division = CurrentSession.Division;
            var designation = CurrentSession.CCTDesignation;

            var nameplate = Nameplate;
            if (nameplate != null)
            {
                Item item = new Item(ReportSession);
                item.ItemType = "MainNameplate";
                item.Header = SR.DtaReport_MainNameplate_HeaderCATNameplate;
                // Registered before the rows are built, so the section appears whenever a
                // CATNameplate exists.
                AddItem(item);

                var kv = nameplate.KV.Report();
                var weight = nameplate.Weight.Report();
                var bil = nameplate.BIL.Report(SR.DtaReport_kV);

                // Ten rows, each holding two label/value pairs; for example, the first row pairs
                // the company with the serial number. Thickness and length carry their own unit
                // text, and the tip-up range row leaves its left value empty while holding kV on
                // the right.
                var items = new List<MainNameplateItem>()
                        {
                            new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, nameplate.SerialNumber),
                            new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, nameplate.SpecialId),
                            new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_CircuitDesignation, designation),
                            new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Manufacturer, nameplate.Mfr, SR.DtaReport_MainNameplate_Configuration, nameplate.Config.Report()),
                            new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_YearManufactured, nameplate.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_Installation, nameplate.Installation.Report()),
                            new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_MfrLocation, nameplate.MfgLocation, SR.DtaReport_MainNameplate_Weight, weight),
                            new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_MfgTradeName, nameplate.MfgTradeName, SR.DtaReport_MainNameplate_InsulationType, nameplate.Insulation),
                            new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Thickness, nameplate.Thickness.Report(nameplate.ThicknessUnits.Report()), SR.DtaReport_MainNameplate_ConductorSize, nameplate.ConductorSize),
                            new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Length, nameplate.Length.Report(nameplate.LengthUnits.Report()), SR.DtaReport_MainNameplate_BIL, bil),
                            new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_TipUpRange, string.Empty, SR.DtaReport_MainNameplate_kv, kv),
                        };

                Data.MainNameplateItemsDictionary.Add(item.Id, items);
            }
        }

        public void QueryTerminationNameplate()
        {
            // The apparatus bushings are used as the terminations.
            var terminationNameplate = CurrentSession.Apparatus.Bushings;
            if (terminationNameplate != null)
            {
                Item item = new Item(ReportSession);
                item.ItemType = "BushingNameplate";
                item.Header = SR.DtaReport_TerminationNameplate;

                // Pairs each bushing with the nameplate found by its Id, builds a row from the
                // bushing's designation and serial number plus the nameplate fields, then sorts
                // the rows by Design.
                var items = terminationNameplate
                .Select(bushing => new { bushing, nameplate = CurrentModel.GetNameplateBushing(bushing.Id) })
                .Select(a => new BushingNameplateItem(item.Id, a.bushing.Designation, a.bushing.SerialNumber, a.nameplate.Mfr, a.nameplate.Type, a.nameplate.C1pF.Report(),
                    a.nameplate.C1Cap.Report(), a.nameplate.C2pF.Report(), a.nameplate.C2Cap.Report(), a.nameplate.kV.Report(), a.nameplate.Amps.Report(), a.nameplate.YearOfMfg.Report(false)))
                .OrderBy(bni => bni.Design).ToList();
                // With no bushings, nothing is registered.
                if (items.Count() > 0)
                {
                    AddItem(item);
                    Data.BushingNameplateItemsDictionary.Add(item.Id, items);
                }
            }
        }

        /// <summary>
        /// Delegates to the shared hot collar routine with the same IWC and note flags.
        /// </summary>
        public void QueryHotCollarTests(bool includeIwc, bool includeNotes)
        {
            QueryGenericHotCollarTests(includeIwc, includeNotes);
        }

        /// <summary>
        /// Returns before creating an Item when the apparatus has no manual test.
        /// </summary>
        public void QueryInsulationResistence(bool includeNotes)
        {
            var manualtest = CurrentSession.Apparatus.ManualTest;
            if (manualtest is null)
            {
                return;
            }

            List<ManualConnection> mc = manualtest.ManualConnection;

            Item item = new Item(ReportSession);
            item.ItemType = "InsulationResistence";
            item.Header = SR.DtaReport_InsulationResistance;

            // Connections with null Fields are skipped. The manufacturer, serial number and
            // core-ground values come from the manual test, so they repeat on every row, while the
            // other values come from each connection. The per-connection values are reported with
            // 2 and the core-ground values with 3.
            List<InsulationResistenceItem> items = mc.Where(row => row.Fields != null).Select(row => new InsulationResistenceItem(item.Id)
            {
                Manufacturer = manualtest.InsulationResistanceMfg,
                SerialNumber = manualtest.InsulationResistanceSerialNum,
                Connections = row.Fields.Connection.Report(),
                Voltage = row.Fields.InsulationResistanceVolts.Report(2),
                ResistenceT1 = row.Fields.InsulationResistanceT1.Report(2),
                ResistenceT2 = row.Fields.InsulationResistanceT2.Report(2),
                PI = row.Fields.InsulationResistancePi.Report(2),
                CoreGndTestVolts = manualtest.CgVolts.Report(3),
                CoreGndTestOhms = manualtest.CgmOhms.Report(3)
            }).ToList();

            // The Item is added only if at least one connection had Fields.
            if (items.Count() > 0)
            {
                AddItem(item);
                Data.InsulationResistenceItemsDictionary.Add(item.Id, items);
            }
        }

        /// <summary>
        /// Delegates to the shared oil quality routine.
        /// </summary>
        public void QueryOilQualityTests()
        {
            QueryGenericOilQualityTests();
        }

        #endregion
    }
}
