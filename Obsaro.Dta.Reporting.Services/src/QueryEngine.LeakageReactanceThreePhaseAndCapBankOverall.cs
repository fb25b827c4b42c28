/*
 * Builds report sections for leakage reactance tests and for capacitor bank overall tests, and
 * adds each section to the report data only when it produces at least one row. For leakage
 * reactance, each three-phase-equivalent test adds three result rows (sub-tests A, B and C) and
 * one details row. Notes and expert system messages are added with those rows. For capacitor
 * banks, the standard, group and neutral test lists of one phase go through a shared builder and
 * are merged into one overall-test list. Every row and dictionary entry is keyed by the Id of the
 * section's Item, which is created before any rows are built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using log4net;
using Obsaro.SFRA6DataModel.util;
using Obsaro.Reporting;

namespace Obsaro.Dta.Reporting.Services
{
    #region namespace declarations
    using Apparatus = Obsaro.IO.EApparatus;
    #endregion

    internal partial class QueryEngine
    {
        #region Leakage Reactance Data
        /// <summary>
        /// Adds one leakage reactance section for the given winding pair. It fetches the
        /// three-phase-equivalent tests, the tap changer nameplates and the leakage reactance
        /// nameplates for that pair, and fills the result, details and note dictionaries under the
        /// new item's Id.
        /// </summary>
        private void AppendItemLeakageReactanceTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool includeNotes, EWindingPairs winding)
        {
            Item l_Item = new Item(parent);

            // Unknown and two-winding apparatus only report the HighToLow pair. Any other pair
            // returns before any data is fetched, and the header carries no winding label.
            if ((dtaModel.ApparatusType == Apparatus.Unknown) || (dtaModel.ApparatusType == Apparatus.TwoWindingTransformer))
            {
                if (winding != EWindingPairs.HighToLow) return;
                l_Item.ItemType = "LeakageReactanceTests";
                l_Item.Header = string.Format(SR.DtaReport_LeakageReactanceTests3PhaseEquiv);
            }
            else
            {
                l_Item.ItemType = "LeakageReactanceTests";
                // Other apparatus types report every pair they are called with. The winding pair's
                // report text is inserted into the header, so each pair gets its own section.
                l_Item.Header = string.Format(SR.DtaReport_LeakageReactanceTests3PhaseEquivBracketedNumber, winding.Report());
            }
            var l_3PhaseEquivLRT = dtaModel.GetLR3PhaseEquivList(dtaSession, winding);
            var nameplateDETList = dtaModel.GetTapChangerNameplateList();
            var l_LRNP = dtaModel.GetLRNameplateList(winding);

            // A null test list leaves the report unchanged, and the item is never added.
            if (l_3PhaseEquivLRT != null)
            {
                // Flattens each test into its three sub-tests, in the order A, B, C. For example,
                // two tests give six rows. The DET/LTC name is resolved per parent test, so all
                // three rows of one test share it.
                var l_LeakageReactanceTestResultItems = (from lrt in l_3PhaseEquivLRT
                                                         from sub in new[] { lrt.LREqTestA, lrt.LREqTestB, lrt.LREqTestC }
                                                         let fields = sub.LRResultsFields
                                                         select new LeakageReactanceTestResultItem(l_Item.Id)
                                                         {
                                                             DetcLtc = dtaModel.GetLR_DETLTC_NameForReports(lrt.LRNameplateId, l_LRNP, winding),
                                                             Phase = fields.PhaseDesignations.Report(),
                                                             Voltage = fields.Voltage.Report(SR.DtaReport_VoltsAbbreviation),
                                                             Current = fields.Current.Report(SR.DtaReport_AmpsAbbreviation),
                                                             Wattage = fields.Watts.Report(SR.DtaReport_WattsAbbreviation),
                                                             PfMeasurement = fields.Pfm.Report(),
                                                             Impedance = fields.Impedance.Resistance(),
                                                             Inductance = fields.Inductance.Report(SR.DtaReport_HenrysAbbreviation),
                                                             Reactance = fields.Reactance.Resistance(),
                                                             Resistence = fields.Resistance.Resistance(),
                                                             ManualRating = sub.TesterRating.Report(),
                                                             FrankRating = sub.ExpertSystemRating.Report()
                                                         }).ToList();
                // The item is only added, and its dictionaries only filled, when at least one
                // result row exists. An empty test list therefore adds nothing, including no
                // expert system messages.
                if (l_LeakageReactanceTestResultItems.Count() > 0)
                {
                    AddItem(data, l_Item);
                    data.LeakageReactanceTestResultItemsDictionary.Add(l_Item.Id, l_LeakageReactanceTestResultItems);

                    // Builds one details row per parent test rather than per sub-test, so Phase is
                    // left blank. The percentage, benchmark and benchmark-delta values come from
                    // the parent test's impedance and reactance fields. The manual rating is taken
                    // from sub-test A only.
                    var l_LRTestResultDetailsItems = (from lrt in l_3PhaseEquivLRT
                                                      select new LeakageReactanceTestResultDetailsItem(l_Item.Id)
                                                      {
                                                          DetcLtc = dtaModel.GetLR_DETLTC_NameForReports(lrt.LRNameplateId, l_LRNP, winding),
                                                          Phase = string.Empty,
                                                          ImpedancePercentage = lrt.LRImpFields.PercentImpedance.Report(),
                                                          ImpedanceBenchmark = lrt.LRImpFields.BmpImpedance.Report(),
                                                          ImpedanceBenchmarkDelta = lrt.LRImpFields.DeltaBmpImpedance.Report(),
                                                          ReactancePercentage = lrt.LRReaFields.PercentReactance.Report(),
                                                          ReactanceBenchmark = lrt.LRReaFields.BmpReactance.Report(),
                                                          ReactanceBenchmarkDelta = lrt.LRReaFields.DeltaBmpReactance.Report(),
                                                          ManualRating = lrt.LREqTestA.TesterRating.Report()
                                                      }).ToList();
                    if (l_LRTestResultDetailsItems.Count > 0)
                    {
                        data.LRTestResultDetailsItemsDictionary.Add(l_Item.Id, l_LRTestResultDetailsItems);
                    }


                    if (includeNotes)
                    {
                        // Collects notes from every sub-test in A, B, C order. Null or empty notes
                        // are dropped, and each remaining note becomes its own NoteItem under the
                        // same label.
                        var l_Notes = (from lrt in l_3PhaseEquivLRT
                                       from sub in new[] { lrt.LREqTestA, lrt.LREqTestB, lrt.LREqTestC }
                                       let lr = lrt
                                       let fields = sub.LRResultsFields
                                       select new { lrt = lr, fields }).Where(
                                           a => !string.IsNullOrEmpty(a.fields.Note)).Select(
                                               a => new NoteItem(l_Item.Id, SR.DtaReport_Note, a.fields.Note)).ToList();

                        // The note dictionary only gets an entry when at least one non-empty note
                        // was found.
                        if (l_Notes.Count > 0)
                        {
                            data.NoteItemsDictionary.Add(l_Item.Id, l_Notes);
                        }
                    }

                    // Expert system messages are appended only after the item has been added,
                    // since this call sits inside the row-count check.
                    AppendExpertSystemMessages(l_3PhaseEquivLRT, l_Item, data);
                }
            }
        }
        #endregion
        /// <summary>
        /// Adds one capacitor bank overall-test section for a single phase. Standard, group and
        /// neutral tests are combined into one row list under a single item.
        /// </summary>
        private static void AppendItemCapBankOverallTestsPerPhase(ReportData oReportData, DataModel oModel,  DtaSession dtaSession, Session parent, EPhaseDesignations ePhase)
        {
            // Casts the nameplate to a capacitor bank nameplate. Any other nameplate type throws
            // an InvalidCastException here.
            var Capacitor = ((CapacitorBankNameplate)oModel.Nameplate).CapBankCapacitor;
            Item l_Item = new Item(parent);
            l_Item.ItemType = "CapacitorBankOverallTests";
            // The header joins the overall-tests label, the phase label and the phase
            // designation's text.
            l_Item.Header = String.Format("{0} - {1} {2}", SR.DtaReport_OverallTests, SR.DtaReport_Phase,ePhase.Get());

            var list = new List<OverallTestItem>();

            var iwcList = new List<IwcItem>();

            var testList = oModel.GetCapacitorBankOverallTestList(dtaSession, ePhase);
            
            if (testList!=null)
            {
                // Standard tests are numbered from 1 and carry an empty grouping label.
                var startingrow=1;
                var l_OverallTestItems = BuildCapacitorBankOverallTestItemList(oModel, l_Item, testList, startingrow, string.Empty);
                list.AddRange(l_OverallTestItems);
            }
            
            var groupTestList = oModel.GetCapacitorBankOverallGroupTestList(dtaSession, ePhase);

            if (groupTestList != null)
            {
                // Group tests restart their numbering at 1, so their measurement numbers can
                // repeat those of the standard tests. Only the grouping label tells the two apart.
                var startingrow = 1;
                var l_OverallTestItems = BuildCapacitorBankOverallTestItemList(oModel, l_Item, groupTestList, startingrow, SR.DtaReport_CapacitorBankOverallTests_GroupTests);
                list.AddRange(l_OverallTestItems);

            }

            
            var neutralTestList = oModel.GetCapacitorBankOverallNeutralTestList(dtaSession, ePhase);

            if (neutralTestList != null)
            {
                // Neutral tests also restart at 1 and get their own grouping label. For example,
                // two standard tests and one neutral test give measurements 1, 2 and 1.
                var startingrow = 1;
                var l_OverallTestItems = BuildCapacitorBankOverallTestItemList(oModel, l_Item, neutralTestList, startingrow, SR.DtaReport_CapacitorBankOverallTests_NeutralTests);
                list.AddRange(l_OverallTestItems);

            }

            // The section is added only when at least one of the three lists produced rows. Null
            // or empty lists for all three leave the report unchanged.
            if (list.Count > 0)
            {
                AddItem(oReportData, l_Item);
                oReportData.OverallTestItemsDictionary.Add(l_Item.Id, list);
            }

            
        }

        /// <summary>
        /// Turns capacitor bank overall tests into report rows, numbering them from iStartingRow
        /// and tagging each with sGrouping. Each row gets its nameplate capacitor description and
        /// the formatted test values.
        /// </summary>
        private static List<OverallTestItem> BuildCapacitorBankOverallTestItemList(DataModel oModel, Item item, List<CapacitorBankOverallTest> testList, int iStartingRow,string sGrouping)
        {
            var Nameplate = (CapacitorBankNameplate)oModel.Nameplate;
            var Capacitor = Nameplate.CapBankCapacitor;
            // The counter is captured by the query and increases as rows are enumerated, so rows
            // are numbered in testList order. For example, iStartingRow 1 with three tests gives
            // 1, 2 and 3.
            var counter = iStartingRow;
            // SingleOrDefault throws when more than one phase capacitor has the test's CapId.
            var l_OverallTestItems = (from test in (from test in testList
                                                    select new { test, testId = counter++ })
                                      select new
                                      {
                                          // Looks up the description of the nameplate capacitor
                                          // the test names by its CapId. It is null when no
                                          // capacitor matches.
                                          test,
                                          name = (from c in Capacitor.PhaseCapacitor
                                                  where c.Id == test.test.CapId
                                                  select c.Description).SingleOrDefault()
                                      }).Select(a =>
                                              new OverallTestItem(item.Id)
                                              {
                                                  Grouping = sGrouping,
                                                  Measurement = a.test.testId.ToString(),
                                                  Connection = a.test.test.GetConfiguration(),
                                                  NameplateCapacitor = a.name,
                                                  Voltage = a.test.test.TestkV.Report(),
                                                  Current = a.test.test.mA.Report(),
                                                  Wattage = a.test.test.Watts.Report(),
                                                  PercentagePfCorrection = a.test.test.PfcAsLossFactorDisplay.Report(),
                                                  PercentagePfMeasured = a.test.test.PfmAsLossFactorDisplay.FormatLossDisplay(),
                                                  PfCap = a.test.test.FormattedCapInd,
                                                  CorrectionFactor = a.test.test.CorrectionFactor.Report(2),
                                                  MaxTestVoltage = a.test.test.RequestedTestkV.Report(3),
                                                  PercentageDeltaC = a.test.test.DeltaCapacitance.Report(2),
                                                  IrManual = a.test.test.TesterRating.Report().Exclude(cUnrated),
                                                  IrAuto = a.test.test.ExpertSystemRating.Report().Exclude(cUnrated),
                                              }).ToList();
            // The list was materialized by ToList, so the counter ran exactly once per test.
            // Enumerating this list again does not renumber the rows.
            return l_OverallTestItems;
        }
    }
}
