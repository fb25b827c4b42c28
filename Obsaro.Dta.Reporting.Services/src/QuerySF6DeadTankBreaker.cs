/*
 * Turns the current session's SF6 dead-tank breaker data into report sections: overall tests, the
 * main nameplate and insulation resistance, with hot-collar and contact-resistance sections passed
 * on to shared QueryBase routines. Each query method builds an Item for its section and stores its
 * row list in a Data dictionary under that item's Id, which is what ties the rows to their
 * section. The overall-test and insulation methods add their section only when it has at least one
 * row, while the nameplate section is added whenever an SF6 nameplate is present. The methods
 * share no state beyond what CurrentSession and CurrentModel supply, and none relies on another
 * having run first.
 */
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using static Obsaro.Reporting.Services.ReportEngine;
using Obsaro.SFRA6DataModel;
using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;

namespace Obsaro.Dta.Reporting.Services
{
    public class QuerySF6DeadTankBreaker : QueryBase
    {
        /// <summary>
        /// Uses "as", so this is null when the model's nameplate is some other nameplate type, and
        /// QueryMainNameplate then adds nothing.
        /// </summary>
        public SF6BreakerNameplate Nameplate => CurrentModel.Nameplate as SF6BreakerNameplate;

        /// <summary>
        /// Passes all four arguments unchanged to QueryBase; the class keeps no fields of its own.
        /// </summary>
        public QuerySF6DeadTankBreaker(Data.ReportData data, DataModel model, DtaSession session, Session reportSession) : base(data, model, session, reportSession)
        {
        }

        /// <summary>
        /// Builds one overall-test row per test in BaseOverallTests and, on request, matching IWC
        /// and note lists under the same Id; a null test list yields no section.
        /// </summary>
        public void QueryOverallTests(bool includeIwc, bool includeNotes)
        {
            var overallTests = CurrentSession.Breaker.BaseOverallTests;

            if (overallTests != null)
            {
                var item = new Item(ReportSession)
                {
                    ItemType = "SF6DeadTankBreakerOverallTests",
                    Header = SR.DtaReport_OverallTests
                };

                // The hard cast throws InvalidCastException if any overall test is not an
                // SF6OverallTest, and the list is also what the IndexOf lookup below searches.
                var testList = overallTests.Select(test => (SF6OverallTest)test).ToList();

                ((SF6Breaker)CurrentSession.Apparatus).Initialize();

                // Each test is paired with its position from testList.IndexOf, which the label
                // helpers receive; for example, the third test gets index 2 for its breaker, HV
                // lead, red lead and phase labels.
                var results = testList.Select(test => new
                    {
                        test = test,
                        index = testList.IndexOf(test)
                    }).Select(a => new OverallTestItem(item.Id)
                    {
                        Measurement = a.test.LineId,
                        Voltage = a.test.TestkV.Report(),
                        Current = a.test.mA.Report(),
                        Wattage = a.test.Watts.Report(),
                        PercentagePfMeasured = (a.test.PfmAsLossFactorDisplay).FormatLossDisplay(),
                        PercentagePfCorrection = (a.test.PfcAsLossFactorDisplay).FormatLossDisplay(),
                        CorrectionFactor = a.test.CorrectionFactor.Report(2),
                        PfCap = a.test.MeasuredCapacitance.Report(),
                        IrAuto = a.test.ExpertSystemRating.Report().Exclude(cUnrated),
                        IrManual = a.test.TesterRating.Report().Exclude(cUnrated),
                        InsulationNumber = a.test.InsulatorCount.Report(),
                        BusFt = a.test.BusLength.Report(),
                        Connection = a.test.Connection,
                        Bushing = a.test.Get(CurrentSession),
                        BreakerLabel = a.test.GetBreakerLabel(a.index),
                        HVLabel = a.test.GetHVLeadLabel(a.index),
                        RedLeadLabel = a.test.GetRedLeadLabel(a.index),
                        Phase =  a.test.GetPhaseLabel(a.index)
                    }).ToList();

                // An empty test list produces no section, and in that case no IWC or note lists
                // are stored either.
                if (results.Count > 0)
                {
                    AddItem(item);
                    Data.OverallTestItemsDictionary.Add(item.Id, results);

                    if (includeIwc)
                    {
                        // Built from the uncast overallTests, so there is one IWC entry per test,
                        // in the same order as the result rows.
                        var iwcItems = overallTests.Select(test => new IwcItem(item.Id, test.IwcData)).ToList();

                        if (iwcItems.Count > 0)
                        {
                            Data.IwcItemsDictionary.Add(item.Id, iwcItems);
                        }
                    }

                    if (includeNotes)
                    {
                        // Tests whose Note is null or empty are skipped, so this list can be
                        // shorter than the result rows; every entry shares the same header text.
                        var noteItems = overallTests.Where(test => !string.IsNullOrEmpty(test.Note)).Select(
                            test => new NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();

                        if (noteItems.Count > 0)
                        {
                            Data.NoteItemsDictionary.Add(item.Id, noteItems);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Emits one fixed eleven-row nameplate table that mixes session fields such as company and
        /// circuit designation with values from the SF6 nameplate.
        /// </summary>
        public void QueryMainNameplate()
        {
            var company = CurrentSession.Company;
            var location = CurrentSession.Location;
            var division = CurrentSession.Division;
            var circuitDesignation = CurrentSession.CCTDesignation;
            var breakerItem = Nameplate;

            if (breakerItem != null)
            {
                var item = new Item(ReportSession)
                {
                    ItemType = "MainNameplate",
                    Header = SR.DtaReport_MainNameplate_HeaderSF6BreakerNameplate
                };

                // The section is added before any row check because the row list below is never
                // empty.
                AddItem(item);

                var breakerKv = breakerItem.kV.Report();
                var weight = breakerItem.TotalWeight.Report(breakerItem.TotalWeightUnits.Report());
                var bil = breakerItem.BIL.Report(SR.DtaReport_kV);
                var sf6Volume = breakerItem.SF6Volume.Report(breakerItem.VolumeUnits.Report());
                // Phases "A", "B" and "C" give "A,B,C"; a null phase is interpolated as empty, so
                // the commas stay.
                var phaseName = $"{breakerItem.Phase1},{breakerItem.Phase2},{breakerItem.Phase3}";

                // Each row carries two label/value pairs, and the Counters pair always gets an
                // empty value.
                var items = new List<MainNameplateItem>()
                {
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Company,
                        company, SR.DtaReport_MainNameplate_SerialNumber, breakerItem.SerialNumber),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Location,
                        location, SR.DtaReport_MainNameplate_SpecialID, breakerItem.SpecialId),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Division,
                        division, SR.DtaReport_MainNameplate_CircuitDesignation,
                        circuitDesignation),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_Manufacturer,
                        breakerItem.Mfr, SR.DtaReport_MainNameplate_ApparatusType, breakerItem.Type),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_YearManufactured,
                        breakerItem.YearOfMfg.Report(),
                        SR.DtaReport_MainNameplate_Class, breakerItem.Apparatus_Type),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_MfrLocation,
                        breakerItem.MfgLocation,
                        SR.DtaReport_MainNameplate_MechanismType,
                        breakerItem.MechanismType),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_SF6Volume,
                        sf6Volume,
                        SR.DtaReport_MainNameplate_NumberOfTanks,
                        breakerItem.Tanks.Report()),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_TotalWeight,
                        weight,
                        SR.DtaReport_MainNameplate_InterruptingRating,
                        breakerItem.InterruptingRating),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_PhaseNames,
                        phaseName,
                        SR.DtaReport_MainNameplate_BIL, bil),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_ControlVolts,
                        breakerItem.CtrlVolts.Report(),
                        SR.DtaReport_MainNameplate_Counters, string.Empty),
                    new MainNameplateItem(item.Id, SR.DtaReport_MainNameplate_kv,
                        breakerKv,
                        SR.DtaReport_MainNameplate_Amps, breakerItem.Amps.Report()),
                };

                Data.MainNameplateItemsDictionary.Add(item.Id, items);

            }
        }

        /// <summary>
        /// Passes both flags straight to the shared hot-collar query in QueryBase.
        /// </summary>
        public void QueryHotCollarTests(bool includeIwc, bool includeNotes)
        {
            QueryGenericHotCollarTests(includeIwc, includeNotes);
        }

        /// <summary>
        /// Emits up to six open-breaker rows from the first IR fields, then up to three
        /// closed-breaker rows from the last IR fields of the same list.
        /// </summary>
        public void QueryInsulationResistence(bool includeNotes)
        {
            // The conditional access means a non-Breaker apparatus or a missing insulation test
            // leaves the method without a section.
            var irt2 = (CurrentSession.Apparatus as Breaker)?.InsulationTest;

            if (irt2 != null)
            {
                // Number of leading IR fields reported as open-breaker tests.
                var BushingBefore = 6;

                var item = new Item(ReportSession)
                {
                    ItemType = "BreakerInsulationResistence",
                    Header = SR.DtaReport_InsulationResistance
                };

                var count = 0;

                var irmItems = new List<InsulationResistenceItem>();

                // The projection is lazy, so count++ runs as AddRange enumerates and Take stops it
                // after six fields; the lambda reads count after the increment, so the first field
                // passes 0 to Get while the lambda would see 1.
                irmItems.AddRange(irt2.IRFields.Select(field => new InsulationResistenceItem(item.Id)
                    {
                        Manufacturer = irt2.Manufacturer,
                        SerialNumber = irt2.SerialNumber,
                        TestType = SR.DtaReport_OpenBreakerTests,
                        Specimen = count++.Get(CurrentSession, (x => count > BushingBefore?string.Format(SR.DtaReport_PoleBracedNumber, count - BushingBefore) :  string.Format(SR.DtaReport_BushingBracedNumber, count))),
                        Resistence = field.MegOhms.Report(2),
                        Voltage = field.Volts.Report(2),
                        ResistenceT1 = field.T1.Report(2),
                        ResistenceT2 = field.T2.Report(2),
                        PI = field.Pi.Report(2),
                        IrManual = field.TesterRating.Report().Exclude(cUnrated)
                    }
                ).Take(BushingBefore));

                // With N fields, count starts at 3 − N, and counting one per field from there
                // reaches 0, 1 and 2 on the last three; for example, N = 9 starts at −6.
                count = 0 - (irt2.IRFields.Count - 3);

                // Skip(N − 3) followed by Take(3) keeps the last three fields; with fewer than
                // three fields the skip count is zero or negative, so every field is kept. These
                // rows leave Manufacturer and SerialNumber unset.
                var irmItems2 = irt2.IRFields.Select(field => new InsulationResistenceItem(item.Id)
                        {
                            TestType = SR.DtaReport_ClosedBreakerTests,
                            Specimen = Extensions.PhaseHelper.Get(count++, CurrentModel),
                            Resistence = field.MegOhms.Report(2),
                            Voltage = field.Volts.Report(2),
                            ResistenceT1 = field.T1.Report(2),
                            ResistenceT2 = field.T2.Report(2),
                            PI = field.Pi.Report(2),
                            IrManual = field.TesterRating.Report().Exclude(cUnrated)
                        }
                    ).Skip(irt2.IRFields.Count - 3)
                    .Take(3);

                irmItems.AddRange(irmItems2);

                // The section and its rows are stored only when at least one IR field produced a
                // row.
                if (irmItems.Count() > 0)
                {
                    AddItem(item);
                    Data.InsulationResistenceItemsDictionary.Add(item.Id, irmItems);
                }
            }
        }

        /// <summary>
        /// Delegates to the shared breaker contact-resistance query in QueryBase.
        /// </summary>
        public void QueryContactResistanceTest()
        {
            QueryBreakerContactResistanceTest();
        }
    }
}
