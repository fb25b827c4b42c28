/*
 * Builds the report sections for a rotating-machinery apparatus from the current data model and
 * session. Most Query methods read one kind of data, create a header Item, register it with
 * AddItem, and store the rows in a dictionary on Data keyed by that header's Id; optional IWC and
 * note rows are stored in their own dictionaries under the same Id. The outage and water-cooling
 * sections reuse the "MainNameplate" item type, so they render as rows of label/value pairs in two
 * columns. Sections whose source data is null or empty add nothing, not even the header.
 */
namespace Obsaro.Dta.Reporting.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Obsaro.Dta.Reporting.Services.Data;
    using Obsaro.Dta.Reporting.Services.Extensions;
    using Obsaro.Dta.Reporting.Services.LocalizedStrings;
    using Obsaro.SFRA6DataModel;

    /// <summary>
    /// Supplies the rotating-machinery report queries on top of QueryBase, which supplies
    /// CurrentModel, CurrentSession, ReportSession, Data, AddItem, cUnrated and the generic
    /// hot-collar and oil-quality queries.
    /// </summary>
    public class QueryRotatingMachinery : QueryBase
    {
        /// <summary>
        /// Uses an "as" cast, so this is null when the model's nameplate is not an RMNameplate;
        /// QueryMainNameplate checks for that null before reading any field.
        /// </summary>
        public RMNameplate Nameplate
        {
            get
            {
                return this.CurrentModel.Nameplate as RMNameplate;
            }
        }

        /// <summary>
        /// Passes all four arguments to QueryBase unchanged; this constructor adds no state of its
        /// own.
        /// </summary>
        public QueryRotatingMachinery(Data.ReportData data, DataModel model, DtaSession session, Obsaro.Dta.Reporting.Services.Data.Session reportSession)
            : base(data, model, session, reportSession)
        { }

        /// <summary>
        /// Produces the overall-test table, with optional IWC and note rows attached to the same
        /// header Id. Nothing is added when the model holds neither a rotor row nor other overall
        /// tests.
        /// </summary>
        public void QueryOverallTests(bool includeIwc, bool includeNotes)
        {
            // Initialize runs before any overall test is read from the model.
            this.CurrentModel.Initialize();

            var rmtList = new List<RMOverallTestRow>();
            // The rotor row, when present, is added first, so it is the row that receives number 1
            // below.
            var rotor = this.CurrentModel.GetRMOverallTest(this.CurrentSession).RotorTestRow;
            if (rotor != null) rmtList.Add(rotor);
            rmtList.AddRange(this.CurrentModel.GetRMOverallTestList(this.CurrentSession));

            if (rmtList.Count > 0)
            {
                var overallTestItem = new Item(ReportSession)
                {
                    ItemType = "RotatingMachineryOverallTests",
                    Header = SR.DtaReport_OverallTests,
                };

                // The counter is captured by the first Select and advances as the query is
                // enumerated. The single ToList pass therefore yields numbers 1..n: for a rotor
                // row plus two other tests the rows read "1", "2", "3".
                var count = 1;
                // Only row 1 asks GetInsulationLabel for its first-row form (true); every later
                // row passes false. If there is no rotor row, the first ordinary test is row 1 and
                // gets that form.
                var items = rmtList.Select(test => new { rowId = count++, test })
                .Select(a => new { a, insulationLabel = a.test.GetInsulationLabel(a.rowId == 1) })
                .Select(a => new { a, ustLabel = a.a.rowId == 1 ? "" : a.a.test.GetUSTLabel(false) })
                .Select(a => new OverallTestItem(overallTestItem.Id)
                {
                    Number = a.a.a.rowId.ToString(),
                    Voltage = a.a.a.test.TestkV.Report(3),
                    ACWatts = a.a.a.test.ACWatts.Report(3),
                    Current = a.a.a.test.mA.Report(3),
                    Wattage = a.a.a.test.Watts.Report(3),
                    RIV = a.a.a.test.RIV.Report(2),
                    Units = a.a.a.test.Units.Report(),

                    TipUp = a.a.a.test.Tipup.Report(3),
                    PercentagePfMeasured = a.a.a.test.PfmAsLossFactorDisplay.FormatLossDisplay(),
                    PfCap = a.a.a.test.MeasuredCapacitance.Report(1),

                    IrManual = a.a.a.test.TesterRating.Report().Exclude(cUnrated),
                    IrAuto = a.a.a.test.ExpertSystemRating.Report().Exclude(cUnrated),
                    Insulation = a.a.insulationLabel,
                }).ToList();

                // The header is registered only here, just before the rows are stored under its
                // Id, so a header is never added without rows.
                if (items.Count() > 0)
                {
                    // Add to reporting objects
                    this.AddItem(overallTestItem);
                    // Numeric columns use the precision passed to Report (three decimals for most,
                    // two for RIV, one for capacitance). Both ratings have the cUnrated value
                    // removed through Exclude.
                    this.Data.OverallTestItemsDictionary.Add(overallTestItem.Id, items);

                    // IWC
                    if (includeIwc)
                    {
                        // One IwcItem is built per test row, in the same rotor-first order as the
                        // table rows.
                        var iwcItems = rmtList.Select(test => new IwcItem(overallTestItem.Id, test.IwcData)).ToList();
                        if (iwcItems.Count() > 0) this.Data.IwcItemsDictionary.Add(overallTestItem.Id, iwcItems);
                    }

                    // Notes
                    if (includeNotes)
                    {
                        // Only rows with a non-empty Note produce a NoteItem, and the dictionary
                        // entry is skipped entirely when no row has one.
                        var notes = rmtList.Where(test => !String.IsNullOrEmpty(test.Note)).Select(test => new NoteItem(overallTestItem.Id, SR.DtaReport_Note, test.Note)).ToList();
                        if (notes.Count > 0)
                            this.Data.NoteItemsDictionary.Add(overallTestItem.Id, notes);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the nameplate section as a list of rows. Each row holds a left label and value
        /// and a right label and value. Nothing is added when the model's nameplate is not an
        /// RMNameplate.
        /// </summary>
        public void QueryMainNameplate()
        {
            // Company, location and division come from the session, not the nameplate, and fill
            // the left column of the first three rows.
            var company = this.CurrentSession.Company;
            var location = this.CurrentSession.Location;
            var division = this.CurrentSession.Division;
            var cct = this.CurrentSession.CCTDesignation;
            var n = this.Nameplate;
            if (n != null)
            {
                // The header is registered before the rows are built; the rows are stored under
                // its Id at the end.
                var item = new Item(ReportSession)
                {
                    ItemType = "MainNameplate",
                    Header = SR.DtaReport_MainNameplate_HeaderRMNameplate,
                };
                this.AddItem(item);

                // Rows are grouped as identity, stator ratings, the paired kVA/amps ratings, and
                // rotor data. Rows made only of empty strings act as blank spacers between groups.
                // Where a units field exists, it is reported first and passed into the value's
                // Report call so the unit text is printed with the value.
                var mainNameplateItems = new List<MainNameplateItem>
                {
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Company, company, SR.DtaReport_MainNameplate_SerialNumber, n.SerialNumber),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Location, location, SR.DtaReport_MainNameplate_SpecialID, n.SpecialId),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Division, division, SR.DtaReport_MainNameplate_SemiConCoating, n.StatorCoating.Report()),

                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Manufacturer, n.Mfr, SR.DtaReport_MainNameplate_VoltGradingApplied, n.StatorGrading.Report()),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_YearManufactured, n.YearOfMfg.Report(false), SR.DtaReport_MainNameplate_GlobalVPI, n.GlobalVPI.Report()),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_YearsInService, n.YearInService.Report(), SR.DtaReport_MainNameplate_ResonatorSerialNumber, n.ResonatorSerialNumber),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_YearRewound, n.YearRewound.Report(), SR.DtaReport_MainNameplate_HpkW, n.HPKw.Report(n.HPKwUnits.Report())),

                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_StatorKV, n.StatorKv.Report(), SR.DtaReport_MainNameplate_ApparatusType, n.Type.Report()),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Frequency, n.FrequencyHz.Report(), SR.DtaReport_MainNameplate_Cooling, n.Cooling.Report()),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Machine, n.MachineType.Report(), SR.DtaReport_MainNameplate_StatorName, n.StatorName),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_InsulationType, n.StatorType.Report(), SR.DtaReport_MainNameplate_CCTDesignation, this.CurrentSession.CCTDesignation),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Configuration, n.Configuration.Report(),  string.Empty, string.Empty),

                    new MainNameplateItem(item.Id, string.Empty, string.Empty, string.Empty, string.Empty),

                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_kVa1, n.Kva1.Report(), SR.DtaReport_MainNameplate_H2Pressure, n.H2Pressure1.Report(n.H2Units1.Report()) ),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_kVa2, n.Kva2.Report(), SR.DtaReport_MainNameplate_H2Pressure, n.H2Pressure2.Report(n.H2Units2.Report()) ),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_StatorAmps1, n.StatorAmps1.Report(), SR.DtaReport_MainNameplate_PowerFactor, n.NPPowerFactor.Report() ),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_StatorAmps2, n.StatorAmps2.Report(), string.Empty, string.Empty ),

                    new MainNameplateItem(item.Id, string.Empty, string.Empty, string.Empty, string.Empty),

                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_ApparatusType, n.Rotor.Type.Report(), SR.DtaReport_MainNameplate_Amps, n.Rotor.Amps.Report()),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Volts, n.Rotor.Volts.Report(), SR.DtaReport_MainNameplate_Speed, n.Rotor.RPMs.Report()),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Poles, n.Rotor.Poles.Report(), string.Empty, string.Empty ),

                };
                // The list is stored in one call after it is fully built, so the row order above
                // is the order the section shows.
                this.Data.MainNameplateItemsDictionary.Add(item.Id, mainNameplateItems);
            }
        }

        /// <summary>
        /// Uses the base class's generic hot-collar query with the same flags.
        /// </summary>
        public void QueryHotCollarTests(bool includeIwc, bool includeNotes)
        {
            this.QueryGenericHotCollarTests(includeIwc, includeNotes);
        }

        /// <summary>
        /// Produces the insulation-resistance table. The rotor row, when present, comes first,
        /// followed by the test's other rows; nothing is added when the model has no such test.
        /// </summary>
        public void QueryInsulationResistence(bool includeNotes)
        {
            var irt = this.CurrentModel.GetInsulationResistanceTest(this.CurrentSession);
            if (irt != null)
            {
                var list = new List<InsulationResistanceTestRow>();
                var rotor = irt.RotorTestRow;
                if (rotor != null)
                {
                    list.Add(rotor);
                }
                list.AddRange(irt.TestRows);

                // All rows share the test instrument's manufacturer and serial number and the same
                // Winding energize label.
                var insulationResistanceTestItem = new Item(ReportSession)
                {
                    ItemType = "RotatingMachineryInsulationResistence",
                    Header = SR.DtaReport_InsulationResistance,
                };
                // Object-initializer assignments run in written order, so Ground reads the counter
                // before LineId increments it. With a rotor row plus two rows, LineId reads "0",
                // "1", "2" and only the first row shows Shaft as ground.
                var count = 0;
                var items = list.Select(row => new RotatingMachineryInsulationResistenceItem(insulationResistanceTestItem.Id)
                {
                    Manufacturer = irt.TestInstrument.Mfr,
                    SerialNumber = irt.TestInstrument.SerialNumber,
                    Energize = SR.DtaReport_Winding,
                    Ground = count == 0 ? SR.DtaReport_Shaft : string.Empty,
                    LineId = count++.ToString(),
                    TestKv = row.TestkV.Report(3),
                    Meg = row.Meg.Report(2),
                    Meg20C = row.Meg20C.Report(2),
                    CorrectionFactor = row.CorrectionFactor.Report(2),
                    IrManual = row.TesterRating.Report(),
                }).ToList();
                // Checked so that a test with no rows adds neither a header nor empty dictionary
                // entries.
                if (items.Count() > 0)
                {
                    // Add to reporting objects
                    this.AddItem(insulationResistanceTestItem);
                    this.Data.RMInsulationResistenceItemsDictionary.Add(insulationResistanceTestItem.Id, items);

                    // Notes
                    if (includeNotes)
                    {
                        // Notes are taken from the same rotor-first list, so they follow the
                        // table's row order.
                        var notes = list.Where(test => !String.IsNullOrEmpty(test.Note)).Select(test => new NoteItem(insulationResistanceTestItem.Id, SR.DtaReport_Note, test.Note)).ToList();
                        if (notes.Count > 0)
                            this.Data.NoteItemsDictionary.Add(insulationResistanceTestItem.Id, notes);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the base class's generic oil-quality query.
        /// </summary>
        public void QueryOilQualityTests()
        {
            this.QueryGenericOilQualityTests();
        }

        /// <summary>
        /// Produces the dielectric-absorption table. It runs only when the session's apparatus is
        /// RotatingMachinery and the model holds such a test.
        /// </summary>
        public void QueryDielectricAbsorptionTests(bool includeNotes)
        {
            var ra = this.CurrentSession.Apparatus as RotatingMachinery;
            if (ra != null)
            {
                // Initialize runs before the test is read from the model, as in QueryOverallTests.
                this.CurrentModel.Initialize();

                var pia = this.CurrentModel.GetDielectricAbsorptionTest(this.CurrentSession);
                if (pia != null)
                {
                    var dielectricAbsorptionTestItem = new Item(ReportSession)
                    {
                        ItemType = "DielectricAbsorptionTests",
                        Header = SR.DtaReport_DielectricAbsorptionTests,
                    };

                    // One counter is shared by both lists, so combined rows continue the rotor
                    // numbering: two rotor rows and three combined rows are numbered 1, 2 and then
                    // 3, 4, 5.
                    var count = 1;

                    // RotorRow only
                    var rowsOnly = pia.RotorTestRows.Select(test => new { test, energizeLabel = test.GetEnergizeLabel(true) })
                        .Select(a => new { a, groundLabel = a.test.GetGndLabel(true) })
                        .Select(a => new { a, ustLabel = a.a.test.GetUSTLabel(true) })
                        .Select(a => new DielectricAbsorptionTestItem(dielectricAbsorptionTestItem.Id)
                        {
                            Number = count++.ToString(),
                            Energize = a.a.a.test.Energize,
                            Ground = a.a.a.test.Ground,
                            Guard = a.a.a.test.Guard,
                            Voltage = a.a.a.test.TestkV.Report(3),
                            Time = a.a.a.test.Time + a.a.a.test.TimeUnits.Report(),
                            Current = a.a.a.test.uAmps.Report(3),
                            Meg = a.a.a.test.Meg.Report(3),
                            Meg20C = a.a.a.test.Meg20C.Report(3),
                            CorrectionFactor = a.a.a.test.CorrectionFactor.Report(3),
                            PI = a.a.a.test.PI.Report(2),
                            IrManual = a.a.a.test.TesterRating.Report().Exclude(cUnrated),
                            EnergizeLabel = a.a.a.energizeLabel,
                            GroundLabel = a.a.groundLabel,
                            USTLabel = a.ustLabel,
                        }).ToList();
                    // Combined
                    var combined = pia.TestRows.Select(test => new { test, energizeLabel = test.GetEnergizeLabel(false) })
                        .Select(a => new { a, groundLabel = a.test.GetGndLabel(false) })
                        .Select(a => new { a, ustLabel = a.a.test.GetUSTLabel(false) })
                        .Select(a => new DielectricAbsorptionTestItem(dielectricAbsorptionTestItem.Id)
                        {
                            Number = count++.ToString(),
                            Energize = a.a.a.test.Energize,
                            Ground = a.a.a.test.Ground,
                            Guard = a.a.a.test.Guard,
                            Voltage = a.a.a.test.TestkV.Report(),
                            Time = a.a.a.test.Time + a.a.a.test.TimeUnits.Report(),
                            Current = a.a.a.test.uAmps.Report(),
                            Meg = a.a.a.test.Meg.Report(),
                            Meg20C = a.a.a.test.Meg20C.Report(),
                            CorrectionFactor = a.a.a.test.CorrectionFactor.Report(),
                            PI = a.a.a.test.PI.Report(),
                            IrManual = a.a.a.test.TesterRating.Report().Exclude(cUnrated),
                            EnergizeLabel = a.a.a.energizeLabel,
                            GroundLabel = a.a.groundLabel,
                            USTLabel = a.ustLabel,
                        }).ToList();


                    // Rotor rows are placed ahead of combined rows, matching the numbering order.
                    var items = rowsOnly.ToList();
                    items.AddRange(combined);
                    if (items.Count() > 0)
                    {
                        // Add to reporting objects
                        this.AddItem(dielectricAbsorptionTestItem);
                        this.Data.DielectricAbsorptionTestItemsDictionary.Add(dielectricAbsorptionTestItem.Id, items);

                        // Notes
                        if (includeNotes)
                        {
                            // Rotor-row notes come first, then combined-row notes, each filtered
                            // to non-empty Note values.
                            var notes = pia.RotorTestRows.Where(test => !String.IsNullOrEmpty(test.Note)).Select(test => new NoteItem(dielectricAbsorptionTestItem.Id, SR.DtaReport_Note, test.Note)).ToList();
                            var combinedNotes = pia.TestRows.Where(test => !String.IsNullOrEmpty(test.Note)).Select(test => new NoteItem(dielectricAbsorptionTestItem.Id, SR.DtaReport_Note, test.Note)).ToList();
                            notes.AddRange(combinedNotes);

                            if (notes.Count > 0)
                                this.Data.NoteItemsDictionary.Add(dielectricAbsorptionTestItem.Id, notes);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renders outage conditions through the "MainNameplate" layout as four label/value rows.
        /// It does this only when the apparatus is RotatingMachinery and has outage data.
        /// </summary>
        public void QueryOutageConditions()
        {
            var r = this.CurrentSession.Apparatus as RotatingMachinery;
            if(r!=null)
            {
                var outage = r.OutageConditions;
                if (outage != null)
                {
                    var item = new Item(ReportSession)
                    {
                        ItemType = "MainNameplate",
                        Header = SR.DtaReport_OutageConditions,
                        Note = null
                    };
                    this.AddItem(item);

                    var mainNameplateItems = new List<MainNameplateItem>
                    {
                        new MainNameplateItem(item.Id, SR.DtaReport_OutOfService, outage.OutageDate_UTC.ToLocalTime().Report(DateTimeExtensions.Format.DateTime), string.Empty, string.Empty ),
                        new MainNameplateItem(item.Id, SR.DtaReport_Rotor, outage.RotorState.Report(), SR.DtaReport_WindingTemp, outage.WindingTemp.Report()),
                        new MainNameplateItem(item.Id, SR.DtaReport_Atmosphere, outage.Atmosphere.Report(), SR.DtaReport_Pressure, outage.Pressure.Report()),
                        new MainNameplateItem(item.Id, SR.DtaReport_Duty, outage.Duty.Report(), SR.DtaReport_ConditionOutage, outage.Conditions.Report()),
                    };
                    this.Data.MainNameplateItemsDictionary.Add(item.Id, mainNameplateItems);
                }
            }
        }

        /// <summary>
        /// Renders water-cooling details through the "MainNameplate" layout. It does this only when
        /// the apparatus is RotatingMachinery and has cooling data.
        /// </summary>
        public void QueryCoolingDetail()
        {
            var r = this.CurrentSession.Apparatus as RotatingMachinery;
            if (r != null)
            {
                var waterCooling = r.CoolingDetail;
                if (waterCooling != null)
                {
                    var item = new Item(ReportSession)
                    {
                        ItemType = "MainNameplate",
                        Header = SR.DtaReport_WaterCooling,
                        Note = null
                    };
                    this.AddItem(item);

                   
                    var mainNameplateItems = new List<MainNameplateItem>
                    {
                        new MainNameplateItem(item.Id, SR.DtaReport_FlowRate, waterCooling.FlowRate.Report(2,waterCooling.FlowUnits.Report()), string.Empty, string.Empty),
                        new MainNameplateItem(item.Id, SR.DtaReport_InletTemp, waterCooling.InletTemp.Report(2,"C"), SR.DtaReport_InletConductivity, waterCooling.InletConductivity.Report(2,waterCooling.InletConductivityUnits.Report())),
                        new MainNameplateItem(item.Id, SR.DtaReport_OutletTemp, waterCooling.OutletTemp.Report(2,"C"), SR.DtaReport_OutletConductivity, waterCooling.OutletConductivity.Report(2,waterCooling.OutletConductivityUnits.Report())),
                    };
                    this.Data.MainNameplateItemsDictionary.Add(item.Id, mainNameplateItems);

                }
            }
        }
    }
}
