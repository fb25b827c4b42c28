/*
 * Builds the per-phase leakage reactance section of a report for one winding pair. It chooses a
 * header from the apparatus type, fetches the per-phase test groups, and flattens each group's A,
 * B and C tests into result rows, detail rows and optional note rows. All of these rows are keyed
 * by the Id of one new item. The item, its rows and the expert system messages reach the report
 * data only when at least one result row exists.
 */
using System.Linq;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.util;
using Obsaro.IO;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services
{
    internal partial class QueryEngine
    {
        // Leakage Reactance Tests per Phase
        private void AppendItemLeakageReactanceTestsPerPhase(ReportData data, DataModel dtaModel, Obsaro.SFRA6DataModel.DtaSession dtaSession, Session parent, bool includeNotes, EWindingPairs winding)
        {
            // The item's Id is the key under which the results, details and notes below are
            // stored.
            Item item = new Item(parent);
            List<LRPerPhase> lrtPerPhaseList;
            switch (dtaModel.ApparatusType)
            {
                case EApparatus.TwoWindingTransformer:
                case EApparatus.AUTOTRANSFORMER://Auto and power transformers only have primary windings.
                    // For two-winding transformers and autotransformers, only the HighToLow pair
                    // produces a section; any other pair returns before any test data is fetched.
                    if (winding != EWindingPairs.HighToLow)
                    {                        
                        return;
                    }
                    item.ItemType = "LeakageReactanceTests";
                    item.Header = string.Format(SR.DtaReport_LeakageReactanceTestsPerPhase);
                    break;
                case EApparatus.Reactor:
                // Reactor and every other apparatus type put the winding pair into the header
                // through winding.Report().
                default:
                    item.ItemType = "LeakageReactanceTests";
                    item.Header = string.Format(SR.DtaReport_LeakageReactanceTestsPerPhaseBracketedNumber, winding.Report());
                    break;
            }
            lrtPerPhaseList = dtaModel.GetLRPerPhaseHiList(dtaSession, winding);
            dtaModel.GetTapChangerNameplateList();
            // This nameplate list is passed into each row's DetcLtc name lookup, together with the
            // row's own LRNameplateId.
            var llrNP = dtaModel.GetLRNameplateList(winding);

            // A null list ends the method with nothing added to data.
            if (lrtPerPhaseList == null)
            {
                return;
            }                

            // Each per-phase entry yields three rows, in the order A, B, C, and each row keeps its
            // parent so its nameplate Id stays reachable. For example, two entries give six result
            // rows.
            var lrtResultItems = lrtPerPhaseList.SelectMany(lrt => new LRTest[] { lrt.LRTestA, lrt.LRTestB, lrt.LRTestC }, (lrt, sub) => new { lrt, sub })
               .Select(a => new { a, fields = a.sub.LRResultsFields })
               .Select(a => new LeakageReactanceTestResultItem(item.Id)
               {
                   DetcLtc = dtaModel.GetLR_DETLTC_NameForReports(a.a.lrt.LRNameplateId, llrNP, winding),
                   Phase = a.fields.PhaseDesignations.Report(),
                   Voltage = a.fields.Voltage.Report(SR.DtaReport_VoltsAbbreviation),
                   Current = a.fields.Current.Report(SR.DtaReport_AmpsAbbreviation),
                   Wattage = a.fields.Watts.Report(SR.DtaReport_WattsAbbreviation),
                   PfMeasurement = a.fields.Pfm.Report(),
                   Impedance = a.fields.Impedance.Resistance(),
                   Inductance = a.fields.Inductance.Report(SR.DtaReport_HenrysAbbreviation),
                   Reactance = a.fields.Reactance.Resistance(),
                   Resistence = a.fields.Resistance.Resistance(),
                   ManualRating = a.a.sub.TesterRating.Report(),
                   FrankRating = a.a.sub.ExpertSystemRating.Report(),
               })
               .ToList();
            // Because every entry yields three rows, the count is zero only for an empty list. In
            // that case no item, rows or messages are added.
            if (lrtResultItems.Count() > 0)
            {
                AddItem(data, item);
                data.LeakageReactanceTestResultItemsDictionary.Add(item.Id, lrtResultItems);
                // Detail rows are built from the same flattening, so they match the result rows
                // one to one and in the same order. They take their percentages and benchmark
                // deltas from the impedance and reactance field groups.
                var lrtResultDetailsItems = lrtPerPhaseList.SelectMany(lrt => new LRTest[] { lrt.LRTestA, lrt.LRTestB, lrt.LRTestC }, (lrt, sub) => new { lrt, sub })
                        .Select(a => new { a, impFields = a.sub.LRImpedanceFields })
                        .Select(a => new { a, reaFields = a.a.sub.LRReactanceFields })
                        .Select(a => new LeakageReactanceTestResultDetailsItem(item.Id)
                        {
                            DetcLtc = dtaModel.GetLR_DETLTC_NameForReports(a.a.a.lrt.LRNameplateId, llrNP, winding),
                            Phase = a.a.a.sub.LRResultsFields.PhaseDesignations.Report(),
                            ImpedancePercentage = a.a.impFields.PercentImpedance.Report(),
                            ImpedanceBenchmark = a.a.impFields.BmpImpedance.Report(),
                            ImpedanceBenchmarkDelta = a.a.impFields.DeltaBmpImpedance.Report(),
                            ReactancePercentage = a.reaFields.PercentReactance.Report(),
                            ReactanceBenchmark = a.reaFields.BmpReactance.Report(),
                            ReactanceBenchmarkDelta = a.reaFields.DeltaBmpReactance.Report(),
                            ReactanceDeltaAverage = a.a.a.sub.DeltaAvgReac.Report(3),
                            ManualRating = a.a.a.sub.TesterRating.Report(),
                        })
                        .ToList();

                // The details are stored under the same Id as the result rows added just above.
                if (lrtResultDetailsItems.Count > 0)
                {
                    data.LRTestResultDetailsItemsDictionary.Add(item.Id, lrtResultDetailsItems);
                }

                // Notes
                if (includeNotes)
                {
                    // Only phases whose Note is non-empty produce a note row, and the dictionary
                    // entry is added only when at least one such row exists.
                    var noteItems = lrtPerPhaseList
                        .SelectMany(lrt => new LRTest[] { lrt.LRTestA, lrt.LRTestB, lrt.LRTestC }, (lrt, sub) => new { lrt, sub })
                        .Select(a => new { a, fields = a.sub.LRResultsFields })
                        .Where(a => !string.IsNullOrEmpty(a.fields.Note))
                        .Select(a => new NoteItem(item.Id, SR.DtaReport_Note, a.fields.Note)).ToList();
                    if (noteItems.Count() > 0)
                    {
                        data.NoteItemsDictionary.Add(item.Id, noteItems);
                    }
                }

                // Messages are appended only after the item and its rows have been stored.
                AppendExpertSystemMessages(lrtPerPhaseList, item, data);
            }
        }
    }
}
