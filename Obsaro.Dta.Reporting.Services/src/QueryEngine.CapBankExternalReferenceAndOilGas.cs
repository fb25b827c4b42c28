/*
 * Builds report sections for capacitor bank tests, exciter and capacitor bank nameplates, external
 * reference tests, water content, gas space and dissolved gas analysis. Each method reads its
 * source data from the DataModel or from the session's Apparatus and creates an Item under the
 * parent Session. It registers the Item with AddItem and stores formatted rows in a ReportData
 * dictionary keyed by that Item's Id. Sections whose source is missing or empty register nothing.
 * Numeric values are turned into strings through the Report extension, which some calls give a
 * precision argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;

namespace Obsaro.Dta.Reporting.Services
{
    /// <summary>
    /// Class QueryEngine implemented
    /// </summary>
    internal partial class QueryEngine
    {
        #region Private Methods

        #region Capacitor Bank Tests

        /// <summary>
        /// Builds the capacitor bank section from two independent sources: the balancing currents
        /// (one row) and the overall group tests (one row per phase-A test, filled in by
        /// GatherPhaseData). If neither source has data, the Item is never registered.
        /// </summary>
        private static void AppendCapBankTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool bIncludeNotes)
        {
            // Any exception thrown while building is caught and discarded, so entries already put
            // into data before the throw stay there.
            try
            {
                //
                // Balancing Currents
                //
                var oBICList = new List<CapacitorBankBalancingCurrentsItem>();
                // The Item is created up front so both blocks below can share one Id and one
                // registration.
                var oItem = new Item(parent)
                    {
                        ItemType = "Capacitor Bank Tests",
                        Header = SR.CapBankTests
                    };

                CapacitorBankBalancingCurrents oBalCurent = dtaModel.GetCapacitorBankBalancingCurrents(dtaSession);
                // The item is registered here when balancing currents exist; otherwise the
                // balancing analysis below registers it before using its Id.
                if (oBalCurent != null)
                {
                    AddItem(data, oItem);
                    var caBI = new CapacitorBankBalancingCurrentsItem(oItem.Id);
                    caBI.PhaseA = oBalCurent.PhaseA_BalancingCurrent.Report(5);
                    caBI.PhaseB = oBalCurent.PhaseB_BalancingCurrent.Report(5);
                    caBI.PhaseC = oBalCurent.PhaseC_BalancingCurrent.Report(5);
                    caBI.DeltaCurrent = oBalCurent.DeltaI.Report(5);
                    caBI.PCentDeltaCurrent = oBalCurent.PctDeltaI.Report(5);

                    oBICList.Add(caBI);
                    // The single balancing-currents row is stored as a one-element list under the
                    // Item's Id.
                    data.CapacitorBankBalancingCurrentsItemsDictionary.Add(oItem.Id, oBICList);
                }
                //
                // Balancing Analysis
                //
                var capacitorBankBatteryList = dtaModel.GetCapacitorBankOverallGroupTestList(dtaSession);
                // A null or empty overall test list skips both the balancing analysis and the
                // group analysis notes.
                if (capacitorBankBatteryList != null && capacitorBankBatteryList.Count > 0)
                {
                    if (oBalCurent == null)
                    {
                        AddItem(data, oItem);
                    }
                    #region CapacitorBankBalancingAnalysisItem
                    var oAlist = new List<CapacitorBankBalancingAnalysisItem>();
                    // Create Items for the balancing analysis list
                    GatherPhaseData(oItem, oAlist, EPhaseDesignations.PhaseA, capacitorBankBatteryList);
                    GatherPhaseData(oItem, oAlist, EPhaseDesignations.PhaseB, capacitorBankBatteryList);
                    GatherPhaseData(oItem, oAlist, EPhaseDesignations.PhaseC, capacitorBankBatteryList);

                    data.CapacitorBankBalancingAnalysisItemsDictionary.Add(oItem.Id, oAlist);
                    #endregion CapacitorBankBalancingAnalysisItem

                    #region CapacitorBankGroupAnalysisItem
                    //
                    // Add the notes for Balanceness Details report
                    //
                    if (bIncludeNotes)
                    {
                        // The notes come from the group analysis rating list, not from the overall
                        // test list, but they are only gathered when the overall list is
                        // non-empty. Tests with a null or empty Note are dropped.
                        var cbGroupAnalysisNoteItems =
                            dtaModel.GetCapacitorBankGroupAnalysisRatingList(dtaSession)
                                .Where(test => !string.IsNullOrEmpty(test.Note))
                                .Select(test => new NoteItem(oItem.Id, LocalizedStrings.SR.DtaReport_Note, test.Note))
                                .ToList();

                        if (cbGroupAnalysisNoteItems.Count > 0)
                        {
                            // The note list is stored only when at least one note exists, so no
                            // empty note list is added.
                            data.NoteItemsDictionary.Add(oItem.Id, cbGroupAnalysisNoteItems);
                        }
                    }
                    #endregion
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills the shared balancing analysis rows for one phase from the overall tests of that
        /// phase, taken in list order. In the phase A pass, each A test appends a new row numbered
        /// 1, 2, 3 and so on. In the B and C passes, the k-th test of that phase writes into row k.
        /// For example, with tests [A1, B1, A2, B2], the A pass creates rows 1 and 2, and the B
        /// pass then writes B1 to row 1 and B2 to row 2.
        /// </summary>
        private static void GatherPhaseData(Item oItem, List<CapacitorBankBalancingAnalysisItem> oAList, EPhaseDesignations ePhase, List<CapacitorBankOverallTest> oTestList)
        {
            // In the B and C passes, i is the index of the next row to fill. In the A pass it is
            // incremented but never read.
            var i = 0;
            CapacitorBankBalancingAnalysisItem oBAItem;
            // oTestList must be non-empty; AppendCapBankTests only calls this with a non-empty
            // list.
            var currentSection = oTestList[0].Connections.SectionNumber;
            foreach (CapacitorBankOverallTest test in oTestList)
            {
                if (test.Connections.PhaseDesignation != ePhase)
                {
                    continue;
                }

                if (ePhase == EPhaseDesignations.PhaseA)
                {
                    // The new row's Number is the list count after the add, which makes it
                    // 1-based.
                    oAList.Add(new CapacitorBankBalancingAnalysisItem(oItem.Id));
                    oBAItem = oAList[oAList.Count - 1];
                    oBAItem.Number = (oAList.Count).ToString();

                    i++;
                }
                else
                {
                    // Precondition: a phase must not have more tests than phase A, or this index
                    // runs past the end of the list.
                    oBAItem = oAList[i];
                }

                if (currentSection != test.Connections.SectionNumber)
                {
                    currentSection = test.Connections.SectionNumber;
                }

                string All = SR.All;

                // Section, Unit, Group and both ratings are shared across phases and are rewritten
                // on every pass, so a row keeps the values from the last phase that wrote to it
                // (C, if present). A blank value is shown as the localized "All".
                oBAItem.Section = test.Connections.SectionNumber.Report();
                if (string.IsNullOrWhiteSpace(oBAItem.Section)) { oBAItem.Section = All; }

                oBAItem.Unit = test.Connections.UnitNumber.Report();
                if (string.IsNullOrWhiteSpace(oBAItem.Unit)) { oBAItem.Unit = All; }

                oBAItem.Group = test.Connections.GroupNumber.Report();
                if (string.IsNullOrWhiteSpace(oBAItem.Group)) { oBAItem.Group = All; }

                //
                // The word Unrated is removed from the Dissipation Factor and Nameplate ratings combined test result in the Balanceness Details report
                // per client request; a Front End fix was not feasible cause the client reports will need similar updates and to not interfere with other places that the string "Unrated" is being used.
                //
                oBAItem.IrManual = test.TesterRating.Report().Exclude(cUnrated);
                oBAItem.IrAuto = test.ExpertSystemRating.Report().Exclude(cUnrated);

                // The API that returns the delta Capacitance does not handle the ENTITY_AS_ZERO_FACTOR properly so re-implemented here with the same logic
                string sClientDeltaCapacitance = test.DeltaCapacitance == double.MinValue ? "*" : string.Format("{0:0.00}", test.DeltaCapacitance);

                // Only the capacitance and delta columns are split per phase; each phase writes
                // into its own A, B or C column.
                switch (test.Connections.PhaseDesignation)
                {
                    case EPhaseDesignations.PhaseA:
                        oBAItem.CapIndA = test.FormattedCapInd;
                        oBAItem.PCentDeltaCurrentA = sClientDeltaCapacitance;
                        break;
                    case EPhaseDesignations.PhaseB:
                        oBAItem.CapIndB = test.FormattedCapInd;
                        oBAItem.PCentDeltaCurrentB = sClientDeltaCapacitance;
                        break;
                    case EPhaseDesignations.PhaseC:
                        oBAItem.CapIndC = test.FormattedCapInd;
                        oBAItem.PCentDeltaCurrentC = sClientDeltaCapacitance;
                        break;
                }

                i++;
            }
        }
        #endregion

        /// <summary>
        /// Adds an exciter nameplate section only when the model's nameplate is an RMNameplate; any
        /// other nameplate type adds nothing.
        /// </summary>
        private void AppendItemExciterNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            var API_Nameplate = dtaModel.Nameplate as RMNameplate;

            if (API_Nameplate != null)
            {
                var item = new Item(parent)
                {
                    ItemType = "MainNameplate",
                    Header = SR.DtaReport_Exciter
                };

                AddItem(data, item);

                var exciter = API_Nameplate.Exciter;
                // Each row holds two label/value pairs, giving five rows and nine fields. The last
                // row's second pair is left empty to keep the two-column layout.
                var mainNameplateItems = new List<MainNameplateItem>() 
                                                    { new MainNameplateItem(item.Id, SR.DtaReport_Manufacturer, exciter.Mfr, SR.DtaReport_kW, exciter.Kw.Report(1)),
                                                    new MainNameplateItem(item.Id, SR.DtaReport_SerialNumber, exciter.SerialNumber, SR.DtaReport_Drawing, exciter.DrawingNum),
                                                    new MainNameplateItem(item.Id, SR.DtaReport_Design, exciter.Design.Report(), SR.DtaReport_Speedrpm, exciter.RPMs.Report()),
                                                    new MainNameplateItem(item.Id, SR.DtaReport_Volts, exciter.OutVolts.Report(1), SR.DtaReport_Type, exciter.Type.Report()),
                                                    new MainNameplateItem(item.Id, SR.DtaReport_Amps, exciter.OutAmps.Report(1), string.Empty, string.Empty)};

                data.MainNameplateItemsDictionary.Add(item.Id, mainNameplateItems);
            }
        }

        /// <summary>
        /// Adds a capacitor bank nameplate section only when the model's nameplate is a
        /// CapacitorBankNameplate. Unlike the other sections, its Item gets no Header.
        /// </summary>
        private void AppendCapBankNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            var API_Nameplate = dtaModel.Nameplate as CapacitorBankNameplate;

            if (API_Nameplate != null)
            {
                var item = new Item(parent)
                    {
                        ItemType = "CapacitorBankAdditionalNameplate"
                    };

                AddItem(data, item);

                CapBankCapacitor c = API_Nameplate.CapBankCapacitor;
                var cbItems = new List<CapacitorBankAdditionalNameplateItem>();
                // Phase capacitors are listed before neutral capacitors in one list. SetType
                // carries the localized label that tells the two kinds apart.
                foreach (CapBankCapacitorFields field in c.PhaseCapacitor)
                {
                    CapacitorBankAdditionalNameplateItem cbItem = new CapacitorBankAdditionalNameplateItem(item.Id);
                    cbItem.SetType = LocalizedStrings.SR.DtaReport_CapacitorBankAddlNameplate_PhaseCapacitor;
                    FillCapBankItemHelper(cbItem, field);
                    cbItems.Add(cbItem);
                }

                foreach (CapBankCapacitorFields field in c.NeutralCapacitor)
                {
                    CapacitorBankAdditionalNameplateItem cbItem = new CapacitorBankAdditionalNameplateItem(item.Id);
                    cbItem.SetType = LocalizedStrings.SR.DtaReport_CapacitorBankAddlNameplate_NeutralCapacitor;
                    FillCapBankItemHelper(cbItem, field);
                    cbItems.Add(cbItem);
                }

                // The Item is already registered, so if both capacitor collections are empty the
                // section is stored with an empty list.
                data.CapacitorBankAdditionalNameplateDictionary.Add(item.Id, cbItems);
            }
        }

        /// <summary>
        /// Copies one capacitor's fields into a nameplate row. Voltage and kVAR use a Report
        /// precision of 1, while capacitance and percent PF use 3.
        /// </summary>
        private void FillCapBankItemHelper(CapacitorBankAdditionalNameplateItem cbItem, CapBankCapacitorFields oFields)
        {
            cbItem.Description = oFields.Description;
            cbItem.Manufacturer = oFields.Mfg;
            cbItem.Voltage = oFields.Voltage.Report(1);
            cbItem.KVar = oFields.kVAR.Report(1);
            cbItem.Capacitance = oFields.CapacitanceInMicroFarads.Report(3);
            cbItem.PercentPf = oFields.PercentPF.Report(3);
        }

        /// <summary>
        /// Builds the external reference section by flattening every result of every test row into
        /// one list. A mask drops some results, and the Item is registered only when at least one
        /// result survives.
        /// </summary>
        private void AppendItemExternalReferenceTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool includeNotes)
        {
            var api_Test = dtaModel.GetExternalReferenceTest(dtaSession);

            if (api_Test != null && api_Test.ExtRefTestBase != null && api_Test.ExtRefTestBase.Count > 0)
            {
                var item = new Item(parent)
                {
                    ItemType = "ExternalReferenceTest",
                    Header = SR.DtaReport_ExternalReferenceTest
                };
                var rows = api_Test.ExtRefTestBase;
                // count is captured by the projection and incremented once per kept result. ToList
                // enumerates the query once, so RowNumber runs 1, 2, 3 in output order.
                var count = 1;


                // First, validate the data
                var bUSTRows = new bool[] { true, true, false, false, true, false };
                // The masks are indexed by each result's position within its row. GroundStatus
                // rows use bUSTRows and keep positions 0, 1 and 4; every other mode uses bGSTRows
                // and keeps all six. For example, a GroundStatus row with six results produces
                // RowNumbers 1 to 3 with ResultIndex 0, 1 and 4. A position of six or more would
                // run past either mask.
                var bGSTRows = new bool[] { true, true, true, true, true, true };

                // Fields from the parent row (reference type, resistance, PF, max kV, attenuation,
                // mode) are repeated on each of its results, while the measured values come from
                // the individual result.
                var ExternalReferenceItems =
                    rows.SelectMany(row => row.ExtRefTestResults, (row, result) => new { row = row, result = result }).Select(a => new { entry = a, resultId = a.row.ExtRefTestResults.IndexOf(a.result) }).
                        Where(a => (a.entry.row.TestMode == ECircuitDescription.GroundStatus ? bUSTRows[a.resultId] : bGSTRows[a.resultId])).
                        Select(a => new ExternalReferenceItem(item.Id)
                        {
                            RowNumber = (count++).ToString(),
                            ResultIndex = a.resultId.ToString(),
                            TestId = a.entry.row.TestId,
                            ReferenceType = a.entry.row.ExtReferenceType.Report(),
                            Resistance = a.entry.row.FormattedReferenceValue, // Formatting is handled in the model
                            ResistanceUnits = SR.DtaReport_Ohms,
                            PercentagePF = a.entry.row.ReferencePowerFactor.Report(3),
                            MaxVoltage = a.entry.row.MaxTestkV.Report(3),
                            CurrentAttentuation = a.entry.row.CurrentAttenuation.Report(),
                            TestMode = a.entry.row.TestMode.Report(),
                            CorrectionFactor = a.entry.result.CorrectionFactor.Report(2),
                            TestType = a.entry.result.ExtRefTestType.Report(),
                            Voltage = a.entry.result.TestkV.Report(3),
                            Current = a.entry.result.mA.Report(3),
                            Wattage = a.entry.result.Watts.Report(3),
                            MeasuredPF = a.entry.result.Pfm.Report(3),
                            CorrectedPF = a.entry.result.Pfc.Report(3),
                            CapInd = a.entry.result.MeasuredCapacitance.Report(2),
                            Note = a.entry.result.Note
                        }).ToList();

                // add rows to the data container and the report xmlDoc
                if (ExternalReferenceItems.Count() > 0)
                {
                    // Registration waits until the filtered list is known to be non-empty, so a
                    // test whose results are all masked out adds nothing.
                    AddItem(data, item);
                    data.ExternalReferenceItemsDictionary.Add(item.Id, ExternalReferenceItems);

                    #region Add Notes

                    // Notes are taken from the already filtered rows, so notes on masked-out
                    // results are not reported.
                    if (includeNotes)
                    {
                        var notes =
                            ExternalReferenceItems
                                .Where(test => !string.IsNullOrEmpty(test.Note))
                                .Select(test => new NoteItem(item.Id, LocalizedStrings.SR.DtaReport_Note, test.Note))
                                .ToList();

                        if (notes.Count > 0)
                        {
                            data.NoteItemsDictionary.Add(item.Id, notes);
                        }
                    }
                    #endregion

                    // Receives the same filtered rows and Item that were just stored in data.
                    AppendExpertSystemMessages<ExternalReferenceItem>(ExternalReferenceItems, item, data);
                }
            }
        }

        /// <summary>
        /// Reads the water content test from the session's Apparatus rather than from the
        /// DataModel. The section appears only when the sample description reports as non-empty.
        /// </summary>
        private void AppendItemWaterContentTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            WaterContentTest api_Test = dtaSession.Apparatus.WaterContentTest;

            if (api_Test != null && !string.IsNullOrEmpty(api_Test.Description.Report()))
            {
                var item = new Item(parent)
                {
                    ItemType = "WaterContentTest",
                    Header = SR.DtaReport_WaterContentTest
                };

                AddItem(data, item);

                // A single row is stored directly under the Item's Id, not as a list. The top oil
                // temperature goes through ToTemperature instead of Report.
                var itemTest = new WaterContentTestItem(item.Id) { PercentageRelativeSaturation = api_Test.RelSaturation.Report(2), SampleLocation = api_Test.Description.Report(), TopOilTemperature = api_Test.TopOilTemp.ToTemperature(), WaterPPM = api_Test.H20PPm.Report(2) };

                data.WaterContentTestItemsDictionary.Add(item.Id, itemTest);
            }
        }

        /// <summary>
        /// Adds a single gas space row when the model returns a gas space test.
        /// </summary>
        private void AppendItemGasSpaceTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            var api_Test = dtaModel.GetGasSpaceTest(dtaSession);

            if (api_Test != null)
            {
                // double.MinValue marks a missing reading, so the section appears when at least
                // one of the combustible gas and O2 values is present.
                if (api_Test.GasCg != double.MinValue || api_Test.GasO2 != double.MinValue)
                {
                    var item = new Item(parent)
                    {
                        ItemType = "GasSpaceTest",
                        Header = SR.DtaReport_GasSpaceTest
                    };

                    AddItem(data, item);

                    var gasSpaceItem = new GasSpaceItem(item.Id, api_Test.GasCg.Report(2), api_Test.GasO2.Report(2));

                    data.GasSpaceItemsDictionary.Add(item.Id, gasSpaceItem);
                }
            }
        }

        /// <summary>
        /// Adds one dissolved gas row per sample taken from the session's Apparatus.
        /// </summary>
        private void AppendItemDGATests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
        {
            List<DissolvedGas> dissolvedGasList = dtaSession.Apparatus.DissolvedGas;
            if (dissolvedGasList != null && dissolvedGasList.Count > 0)
            {
                // Samples whose description reports as empty are dropped. If none remain, no Item
                // is registered.
                var describedGasList = dissolvedGasList.Where(d => !string.IsNullOrEmpty(d.Description.Report())).ToList();
                if (describedGasList.Count > 0)
                {
                    var item = new Item(parent)
                    {
                        ItemType = "DGATests",
                        Header = SR.DtaReport_DissolvedGasAnalysis
                    };

                    AddItem(data, item);

                    var dgaTestItems = new List<DGATestItem>();
                    // Every gas value uses Report with no precision argument, unlike the other
                    // sections here.
                    foreach (DissolvedGas sample in describedGasList)
                    {
                        var testItem = new DGATestItem(item.Id);

                        testItem.SampleLocation = sample.Description.Report();
                        testItem.TopOilTemperature = sample.TopOilTemp.Report();
                        testItem.H2 = sample.H2.Report();
                        testItem.O2 = sample.O2.Report();
                        testItem.N2 = sample.N2.Report();
                        testItem.CH4 = sample.Ch4.Report();
                        testItem.CO = sample.Co.Report();
                        testItem.C2H6 = sample.C2H6.Report();
                        testItem.CO2 = sample.Co2.Report();
                        testItem.C2H4 = sample.C2H4.Report();
                        testItem.C2H2 = sample.C2H2.Report();
                        testItem.TotalGas = sample.TotalGas.Report();
                        testItem.CombinedGas = sample.CombinedGas.Report();
                        testItem.EstimatedTSG = sample.EstTCGPercent.Report();

                        dgaTestItems.Add(testItem);
                    }

                    data.DGATestItemsDictionary.Add(item.Id, dgaTestItems);
                }
            }
        }
        #endregion
    }//End QueryEngine Class
}
