/*
 * Builds the SF6 gas, high-potential, contact-resistance, capacitor-nameplate and configurable
 * power-factor sections of a report. Each method reads test data from the session's apparatus or
 * from the data model and creates an Item under the parent session. Every field is mapped into a
 * row object built with that item's Id. Only when at least one row results does the method call
 * AddItem and store the rows in the matching ReportData dictionary under item.Id. Counters
 * captured by the lambdas are advanced inside Select, so row labels follow the order in which
 * ToList evaluates the projection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.Reporting.Services;
using Obsaro.SFRA6DataModel;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.IO;

namespace Obsaro.Dta.Reporting.Services
{
    internal partial class QueryEngine
    {
        /// <summary>
        /// Adds a gas-test section only when the session's apparatus is a Breaker whose GasTest is
        /// set; any other apparatus adds nothing.
        /// </summary>
        private void AppendItemSF6GasTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            // The "as" cast yields null for a non-breaker apparatus, and the following conditional
            // turns that into a null gas test, which ends the method.
            Breaker breaker = dtaSession.Apparatus as Breaker;
            BreakerGasTest breakerGasTest = breaker != null ? breaker.GasTest : null;
            if (breakerGasTest != null)
            {
                var item = new Item(parent)
                {
                    ItemType = "SF6GasTests",
                    Header = SR.DtaReport_SF6GasTests
                };
                // Phase index for each gas field; the first field gets PhaseHelper.Get(0, ...),
                // the next 1, and so on, because ToList runs the projection once, in order.
                int i = 0;
                var items = breakerGasTest.GasFields.Select(field => new SF6GasTestItem(item.Id)
                {
                    Phase = PhaseHelper.Get(i++, dtaModel),
                    Pressure = field.Pressure.Report(),
                    Moisture = field.Moisture.Report(),
                    DewPoint = field.DewPoint.Report(SR.DtaReport_CelsiusAbbreviation)
                }).ToList();
                // An empty GasFields list leaves the item unadded and stores no rows, so no empty
                // section is produced.
                if (items.Count() > 0)
                {
                    AddItem(data, item);
                    // Dictionary.Add throws on a key that is already present, so each item Id may
                    // be stored only once in this dictionary.
                    data.SF6GasTestItemsDictionary.Add(item.Id, items);
                }
            }
        }

        /// <summary>
        /// Uses the breaker's HighPotTest when it has fields; otherwise it falls back to the
        /// rotating-machinery high-pot test taken from the data model.
        /// </summary>
        private void AppendItemHiPotentialTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {            
            // The item is created before the branch so that both paths fill in the same object; it
            // is added to the report only if a path produces rows.
            var item = new Item(parent);
            Breaker breaker = dtaSession.Apparatus as Breaker;
            BreakerHighPotentialTest hpt = breaker != null ? breaker.HighPotTest : null;
            if (hpt != null && hpt.HPFields.Count() > 0)
            {
                // The first six HPFields become open-breaker rows, and the next three become
                // closed-breaker rows.
                const int LimitPhaseNumber = 6;

                // Breaker and the listed DTA breaker types get the breaker layout; any other
                // apparatus type gets the generic high-pot layout.
                switch (dtaModel.ApparatusType)
                {
                    case EApparatus.Breaker:
                        item.ItemType = "BreakerHiPotentialTests";
                        break;
                    case EApparatus.DTA_BREAKER_SETTINGS:
                    case EApparatus.DTA_BREAKER_MOTOR:
                    case EApparatus.DTA_BREAKER_MANUAL_MULTI:                        
                    case EApparatus.DTA_BREAKER_TRIP_CONTROL_CIRCUIT:
                    case EApparatus.SF6DeadTankBreaker:                    
                        item.ItemType = "BreakerHiPotentialTests";
                        break;
                    default:
                        item.ItemType = "HiPotentialTests";
                        break;
                }

                item.Header = SR.DtaReport_HiPotentialTests_Title;
                // Counter for specimen labels in the open-breaker query; bushing++ passes the old
                // value to BushingHelper.Get, so the fallback lambda, if called, already sees the
                // incremented count. For example, field 0 passes index 0 and its fallback yields
                // Bushing(1).
                int bushing = 0;

                // TestInformation takes volts, current and minutes when hpt.MicroAmps holds
                // double.MinValue, or only volts for a closing control circuit; otherwise it takes
                // microamps, current and minutes. Take stops the lazy projection after six fields,
                // so at most six open rows are built.
                List<HiPotentialTestItem> items = hpt.HPFields.
                    Select
                    (
                        field => new HiPotentialTestItem(item.Id)
                        {
                            Manufacturer = hpt.Manufacturer,
                            SerialNumber = hpt.SerialNumber,
                            Voltage = hpt.Volts.Report(2),
                            TestType = SR.DtaReport_HiPotentialTests_Open,
                            Specimen = BushingHelper.Get
                            (
                                bushing++, dtaSession,
                                x =>    bushing > LimitPhaseNumber ? 
                                        SR.DtaReport_HiPotentialTests_Pole(bushing - LimitPhaseNumber) :
                                        SR.DtaReport_HiPotentialTests_Bushing(bushing)
                            ),
                            PassFail = field.PassFail.Report(),
                            AC = field.AC.Report(),
                            DC = field.DC.Report(),
                            TestInformation = hpt.MicroAmps == double.MinValue ? 
                                (dtaModel.ApparatusType == EApparatus.DTA_BREAKER_CLOSING_CONTROL_CIRCUIT ? 
                                SR.DtaReport_HiPotentialTests_V(hpt.Volts.Report()) :
                                SR.DtaReport_HiPotentialTests_Vct(hpt.Volts.Report(), hpt.Current.Report(), hpt.Minutes.Report())) :
                                SR.DtaReport_HiPotentialTests_I(hpt.MicroAmps.Report(), hpt.Current.Report(), hpt.Minutes.Report()),
                            Resistence = field.MicroAmps.Report(),
                            IrManual = field.TesterRating.Report().Exclude(cUnrated)
                        }
                    ).
                    Take(LimitPhaseNumber).
                    ToList();
                
                // Fields seven to nine (Skip 6, Take 3) become closed-breaker rows labelled by
                // PhaseHelper. The counter starts six below zero, matching the six leading fields
                // already labelled by the open-breaker query.
                bushing = 0 - LimitPhaseNumber;
                List<HiPotentialTestItem> itemsRG = hpt.HPFields.
                    Select
                    (
                        field => new HiPotentialTestItem(item.Id)
                        {
                            Manufacturer = hpt.Manufacturer,
                            SerialNumber = hpt.SerialNumber,
                            Voltage = hpt.Volts.Report(2),
                            TestType = SR.DtaReport_HiPotentialTests_Closed,
                            Specimen = PhaseHelper.Get(bushing++, dtaModel),
                            PassFail = field.PassFail.Report(),
                            AC = field.AC.Report(),
                            DC = field.DC.Report(),
                            TestInformation = hpt.MicroAmps == double.MinValue ? 
                                (dtaModel.ApparatusType == EApparatus.DTA_BREAKER_CLOSING_CONTROL_CIRCUIT ? 
                                SR.DtaReport_HiPotentialTests_V(hpt.Volts.Report()) :
                                SR.DtaReport_HiPotentialTests_Vct(hpt.Volts.Report(), hpt.Current.Report(), hpt.Minutes.Report())) :
                                SR.DtaReport_HiPotentialTests_I(hpt.MicroAmps.Report(), hpt.Current.Report(), hpt.Minutes.Report()),
                            Resistence = field.MicroAmps.Report(),
                            IrManual = field.TesterRating.Report().Exclude(cUnrated)
                    }
                    ).
                    Skip(LimitPhaseNumber).
                    Take(3).
                    ToList();

                // Open rows come first, then closed rows, giving at most nine rows in total.
                items.AddRange(itemsRG);
                if (items.Count() > 0)
                {
                    AddItem(data, item);
                    data.HiPotentialTestItemsDictionary.Add(item.Id, items);
                    return;
                }
            }
            else
            {
                // Any exception from GetHighPotentialTest is swallowed and treated as "no test",
                // so the section is simply omitted.
                HighPotTest rhpt = null;
                try
                {
                    rhpt = dtaModel.GetHighPotentialTest(dtaSession);
                }
                catch
                {
                    // Do nothing
                }
                if (rhpt != null)
                {
                    // InitConnectionLabels returns arrays keyed by row index, where element 0 is
                    // the energized connection and element 1 the grounded one.
                    HighPotLabels l = new HighPotLabels();

                    Dictionary<int, String[]> oConnections = new Dictionary<int, String[]>();
                    oConnections = l.InitConnectionLabels();
                    item.ItemType = "RotatingMachineryHiPotentialTests";
                    item.Header = SR.DtaReport_HiPotentialTests_Title;
                    // Row index into the connection labels. It is incremented only when Ground is
                    // read, so Energize and Ground on one row use the same entry. A row index with
                    // no key in the dictionary makes the indexer throw KeyNotFoundException.
                    int iRow = 0;
                    List<HiPotentialTestItem> items = rhpt.TestRows.
                    Select
                    (
                        field => new HiPotentialTestItem(item.Id)
                        {
                            TestInformation = rhpt.Type,
                            PassFail = field.PassFail,
                            Energize = oConnections[iRow][0],
                            Ground = oConnections[iRow++][1],
                            Minutes = field.Minutes.Report(),
                            Current = field.uAmps.Report(),
                            Voltage = field.TestkV.Report()
                        }
                    ).
                    ToList();
                    if (items.Count() > 0)
                    {
                        AddItem(data, item);
                        data.HiPotentialTestItemsDictionary.Add(item.Id, items);
                    }
                }
            }            
        }

        /// <summary>
        /// SF6 dead-tank breakers are handed to QuerySF6DeadTankBreaker and the method returns at
        /// once; all other apparatus types use the generic breaker contact-resistance table below.
        /// </summary>
        private void AppendItemContactResistence(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            if (dtaModel.ApparatusType == EApparatus.SF6DeadTankBreaker)
            {
                QuerySF6DeadTankBreaker handler = new QuerySF6DeadTankBreaker(data, dtaModel, dtaSession, parent);
                handler.QueryContactResistanceTest();
                return;
            }
            // The header is always set, but ItemType is set, and the item added, only when the
            // breaker has a contact-resistance test.
            var item = new Item(parent)
            {
                Header = SR.DtaReport_ManualContactResistance
            };
            Breaker breaker = dtaSession.Apparatus as Breaker;
            BreakerContactResistanceTest bcrt = breaker != null ? breaker.ContactResistanceTest : null;
            if (bcrt != null)
            {
                int i = 0;
                
                // By default specimens are labelled by phase, starting at index 0.
                GetDescription getPhase = (x) => PhaseHelper.Get(x, dtaModel);
                
                switch (dtaModel.ApparatusType)
                {
                    // A plain Breaker numbers its rows from 1 using the pole format, so the first
                    // row is formatted with 1, the second with 2.
                    case EApparatus.Breaker:                        
                        i = 1;
                        getPhase = (x) => string.Format(SR.DtaReport_PoleBracedNumber, x);
                        item.ItemType = "BreakerContactResistence";
                        break;
                    case EApparatus.DTA_BREAKER_SETTINGS:                        
                    case EApparatus.DTA_BREAKER_MOTOR:                        
                    case EApparatus.DTA_BREAKER_MANUAL_MULTI:                        
                    case EApparatus.DTA_BREAKER_CLOSING_CONTROL_CIRCUIT:                        
                    case EApparatus.DTA_BREAKER_TRIP_CONTROL_CIRCUIT:
                    case EApparatus.SF6DeadTankBreaker:                        
                    case EApparatus.DTA_DEADTANK_R0CURVE:                    
                        item.ItemType = "BreakerContactResistence";
                        break;
                    default:
                        item.ItemType = "ContactResistence";
                        break;
                }

                // Every row is a closed-breaker test. Amps fills both TestInformation (with the
                // unit label) and Voltage, while T1, T2 and PI stay empty. getPhase(i++) gives
                // rows consecutive labels in field order.
                List<ContactResistenceItem> items = bcrt.CRFields.Select
                (
                    row => new ContactResistenceItem(item.Id)
                    {
                        Manufacturer = bcrt.Manufacturer,
                        SerialNumber = bcrt.SerialNumber,
                        TestType = SR.DtaReport_ClosedBreakerTests,
                        Connections = row.TesterRating.Report(),
                        TestInformation = bcrt.Amps.Report(SR.DtaReport_MainNameplate_Amps),
                        Voltage = bcrt.Amps.Report(),
                        ResistenceT1 = string.Empty,
                        ResistenceT2 = string.Empty,
                        PI = string.Empty,
                        Specimen = getPhase(i++),
                        Resistence = row.MicroOhms.Report(),
                        IrManual = row.TesterRating.Report().Exclude(cUnrated)
                    }
                ).
                ToList();
                
                if (items.Count() > 0)
                {
                    AddItem(data, item);
                    data.ContactResistenceItemsDictionary.Add(item.Id, items);
                }
            }
        }

        /// <summary>
        /// Lists capacitor nameplates only when the model's nameplate is a BreakerNameplate with a
        /// non-empty CapacitorNameplateList.
        /// </summary>
        private void AppendItemCapacitorNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            var item = new Item(parent);
            item.ItemType = "CapacitorNameplateItems";
            item.Header = SR.DtaReport_CapacitorNameplate;
            BreakerNameplate breakerNameplate = dtaModel.Nameplate as BreakerNameplate;
            if (breakerNameplate != null)
            {
                List<CapacitorNameplate> capacitorNameplates = breakerNameplate.CapacitorNameplateList;
                if (capacitorNameplates != null && capacitorNameplates.Count() > 0)
                {
                    // Each nameplate is matched to a capacitor in the session by Id. When no match
                    // is found, CapId is an empty string; otherwise it is the capacitor's
                    // designation. The nested anonymous types carry the nameplate as a.a.cni.
                    var items = capacitorNameplates.
                        Select( cni => new { cni, oCap = dtaModel.FindCapacitorInSessionByID( dtaSession, cni.Id ) } ).
                        Select( a => new { a, sDesignation = a.oCap == null ? string.Empty : a.oCap.Designation } ).
                        Select
                        (
                            a => new CapacitorNameplateItem(item.Id)
                            {
                                CapId = a.sDesignation,
                                SerialNumber = a.a.cni.SerialNumber,
                                Manufacturer = a.a.cni.Mfr,
                                CapacitorType = a.a.cni.Type.Report(),
                                PercentagePf = a.a.cni.NPPfct.Report(),
                                CapPf = a.a.cni.NPCap.Report(),
                                Class = a.a.cni.ClassName,
                                Style = a.a.cni.Style,
                                Drawing = a.a.cni.Drawing,
                                CalatogNumber = a.a.cni.CatalogNumber,
                            }
                        ).
                        ToList();                    
                    // Always true once the list was non-empty, since Select keeps one row per
                    // nameplate.
                    if (items.Count() > 0)
                    {
                        AddItem(data, item);
                        data.CapacitorNameplateItemsDictionary.Add(item.Id, items);
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds overall-test rows from configurable power-factor tests. Optionally attaches Iwc
        /// data and notes, then runs the expert-system messages, all under the same item Id.
        /// </summary>
        private void AppendItemConfigurablePowerFactorTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool includeIwc, bool includeNotes)
        {
            List<ConfigurablePowerFactorTest> tests = dtaModel.GetConfigurablePowerFactorTestList(dtaSession);
            var item = new Item(parent)
            {
                ItemType = "MiscellaneousOverallTests",
                Header = SR.DtaReport_ConfigurablePowerFactorTest_Title
            };
            if (tests != null)
            {
                // Tests whose mA equals double.MinValue are left out of the measurement rows.
                var items = tests.Where(test => !test.mA.Equals(double.MinValue)).Select(test => new OverallTestItem(item.Id)
                {
                    Measurement = test.Description,
                    TestMode = test.M4100CircuitDescription.Report(),
                    Voltage = test.TestkV.Report(),
                    Current = test.mA.Report(),
                    Wattage = test.Watts.Report(),
                    PercentagePfMeasured = test.PfmAsLossFactorDisplay.Report(),
                    PfCap = test.FormattedCapInd,
                    IrManual = test.TesterRating.Report().Exclude(cUnrated),
                    Connection = test.LineConfiguration.Report()
                }).ToList();
                
                // Iwc data, notes and expert-system messages are attached only when at least one
                // measured row exists.
                if (items.Count() > 0)
                {
                    AddItem(data, item);
                    data.OverallTestItemsDictionary.Add(item.Id, items);
                    if (includeIwc)
                    {
                        // Iwc items are built from every test, including those filtered out above
                        // for mA, so their count can differ from the row count.
                        var iwcItems = tests.Select(test => new IwcItem(item.Id, test.IwcData)).ToList();
                        if (iwcItems.Count > 0)
                        {
                            data.IwcItemsDictionary.Add(item.Id, iwcItems);
                        }
                    }
                    if (includeNotes)
                    {
                        // Only tests with a non-empty Note produce a note row, each under the same
                        // section label.
                        var noteItems = tests.Where(test => !string.IsNullOrEmpty(test.Note)).
                            Select(test => new NoteItem(item.Id, SR.DtaReport_Note, test.Note)).ToList();
                        if (noteItems.Count > 0)
                        {
                            data.NoteItemsDictionary.Add(item.Id, noteItems);
                        }
                    }
                    // Runs after the item is added and receives the full test list, not only the
                    // filtered rows.
                    AppendExpertSystemMessages(tests, item, data);
                }
            }
        }
    }
}
