/*
 * Builds the report section for single-phase leakage reactance tests of one winding pair. It
 * creates the section item, picks its header from the apparatus type, then turns each test's A
 * subtest into a result row, a details row and, if notes are requested, a note. The item is
 * registered only when at least one result row exists. All rows, notes and expert system messages
 * are attached through the item's Id.
 */
using System;
using System.Linq;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.util;
using Obsaro.IO;
using static Obsaro.Dta.Reporting.Services.QueryEngine;

namespace Obsaro.Dta.Reporting.Services
{
  partial class QueryEngine
  {
    /// <summary>
    /// Appends all single phase leakage reactance tests
    /// </summary>
    /// <param name="data"></param>
    /// <param name="dtaModel"></param>
    /// <param name="dtaSession"></param>
    /// <param name="parent"></param>
    /// <param name="includeNotes"></param>
    private void AppendItemLeakageReactanceTestsSinglePhase(ReportData data, DataModel dtaModel, DtaSession dtaSession
      , Session parent, bool includeNotes, EWindingPairs winding)
    {
      // The item is created before any results are known and only registered with the report at
      // the AddItem call, so a winding pair without results leaves no section behind.
      var item = new Item(parent);

      var apparatusType = dtaModel.ApparatusType;
      switch (apparatusType)
      {
        case EApparatus.TwoWindingTransformer:
          // For two-winding transformers only the HighToLow pair produces a section; any other
          // pair returns before any test data is read.
          if (winding != EWindingPairs.HighToLow) {
            return;
          }
          item.ItemType = "LeakageReactanceTests";
          // A two-winding transformer has just this one pair, so the header carries no
          // winding-pair text.
          item.Header = string.Format(LocalizedStrings.SR.DtaReport_LeakageReactanceTestsSinglePhase);
          break;
        default:
          item.ItemType = "LeakageReactanceTests";
          // Every other apparatus type can report several pairs, so the pair's report text is
          // formatted into the header.
          item.Header = string.Format(LocalizedStrings.SR.DtaReport_LeakageReactanceTestsSinglePhaseFmt, winding.Report());
          break;
      }

      //get the leakage reactance tests single-phase
      var leakageReactanceSinglePhaseTests = dtaModel.GetLRSinglePhaseList(dtaSession, winding);

      //get tapChangerNameplateList
      dtaModel.GetTapChangerNameplateList();

      // This nameplate list is passed to each row so the DETC/LTC name can be resolved from the
      // test's LRNameplateId.
      var llrNP = dtaModel.GetLRNameplateList(winding);

      // A null list produces no section; an empty list gives zero result rows and is skipped by
      // the count check below.
      if (leakageReactanceSinglePhaseTests != null)
      {
        //add LeakageReactaceTestResultItems
        var leakageReactanceTestResultItems = leakageReactanceSinglePhaseTests.SelectMany(lrt => new[] { lrt.LRTestA }
          , (lrt, sub) => new { lrt, sub })
          .Select(a => new { a, fields = a.sub.LRResultsFields })
          .Select(a => new LeakageReactanceTestResultItem(item.Id)
          {
            DetcLtc = dtaModel.GetLR_DETLTC_NameForReports(a.a.lrt.LRNameplateId, llrNP, winding),
            Phase = a.fields.PhaseDesignations.Report(),
            Voltage = a.fields.Voltage.Report(LocalizedStrings.SR.DtaReport_VoltsAbbreviation),
            Current = a.fields.Current.Report(LocalizedStrings.SR.DtaReport_AmpsAbbreviation),
            Wattage = a.fields.Watts.Report(LocalizedStrings.SR.DtaReport_WattsAbbreviation),
            PfMeasurement = a.fields.Pfm.Report(),
            Impedance = ScaledTestResults.Resistance(a.fields.Impedance),
            Inductance = a.fields.Inductance.Report(LocalizedStrings.SR.DtaReport_HenrysAbbreviation),
            Reactance = ScaledTestResults.Resistance(a.fields.Reactance),
            Resistence = ScaledTestResults.Resistance(a.fields.Resistance),
            ManualRating = a.a.sub.TesterRating.Report(),
            FrankRating = a.a.sub.ExpertSystemRating.Report(),
          }).ToList();

        // Each test yields exactly one row, from its LRTestA only, because SelectMany expands it
        // into a single-element array; for example, three tests give three rows.
        if (leakageReactanceTestResultItems.Count() > 0)
        {
          // Registration happens only here, after rows exist, and every dictionary entry below is
          // keyed by the same item.Id.
          AddItem(data, item);
          data.LeakageReactanceTestResultItemsDictionary.Add(item.Id, leakageReactanceTestResultItems);
          // LeakageReactaceTestDetailsResultItems
          var leakageReactanceTestResultDetailsItems = leakageReactanceSinglePhaseTests.SelectMany(lrt => new[] { lrt.LRTestA }, (lrt, sub) => new { lrt, sub })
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
            }).ToList();

          // Details rows use the same per-test projection as the result rows, so they line up with
          // them one to one in test order.
          if (leakageReactanceTestResultDetailsItems.Count > 0)
          {
            data.LRTestResultDetailsItemsDictionary.Add(item.Id, leakageReactanceTestResultDetailsItems);
          }

          // Notes are gathered only when requested, and only from tests with a non-empty note; for
          // example, three tests with one note give one NoteItem.
          if (includeNotes)
          {
            //create note items
            var noteItems = leakageReactanceSinglePhaseTests.SelectMany(lrt => new[] { lrt.LRTestA }, (lrt, sub) => new { lrt, sub })
              .Select(a => new { a, fields = a.sub.LRResultsFields })
              .Where(a => !string.IsNullOrEmpty(a.fields.Note))
              .Select(a => new NoteItem(item.Id, LocalizedStrings.SR.DtaReport_Note, a.fields.Note))
              .ToList();

            // No note entry is added for the item when no test has a note.
            if (noteItems.Count > 0)
            {
              data.NoteItemsDictionary.Add(item.Id, noteItems);
            }
          }

          // Expert system messages for the same tests are attached to this item, and only once the
          // item has been registered.
          this.AppendExpertSystemMessages(leakageReactanceSinglePhaseTests, item, data);
        }
      }
    }

  }
}
