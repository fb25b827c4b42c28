/*
 * Builds the winding-resistance sections of a report for one test session and stores their rows in
 * ReportData dictionaries keyed by the section item's Id. The manual path branches on apparatus
 * type. Rotating machinery yields a rotor row plus one row per test row. Other apparatus yield one
 * row per field set of each manual test, plus a nameplate block, notes and expert system messages.
 * The new-test path works out a phase count from the nameplate and emits one row per phase for
 * each M7 test of a given winding, then a nameplate block. In every path the item is registered
 * through AddItem only once at least one row exists, and each dictionary entry reuses that item's
 * Id.
 */
using BelreLio;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.SFRA6DataModel.util;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obsaro.Dta.Reporting.Services {
  internal partial class QueryEngine {

    /// <summary>
    /// Adds the manual winding resistance section. When the test data is absent (null test or null
    /// list), the item is built but never added, so the report gets no section.
    /// </summary>
    private void AppendItemManualWindingResistence(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, bool includeNotes) {
      Item item = new Item(parent);
      // Placeholder type. Each branch overwrites it before the item can be added, so this value
      // only survives on items that are discarded.
      item.ItemType = "WindingResistence";
      item.Header = LocalizedStrings.SR.DtaReport_ManualWindingResistance;
      EApparatus appType = dtaModel.ApparatusType;
      if (appType == EApparatus.RotatingMachinery) {
        // A null result leaves the section out entirely for rotating machinery.
        RMWindingResistanceTest rmWindingResistanceTest = dtaModel.GetRMWindingResistanceTest(dtaSession);
        if (rmWindingResistanceTest != null) {
          item.ItemType = "RotatingMachineryWindingResistence";
          List<WindingResistenceItem> rrmcwList = new List<WindingResistenceItem>();
          // The rotor row always comes first, ahead of the numbered test rows. Its Phase takes the
          // same value as its Connection.
          WindingResistenceItem rotor = new WindingResistenceItem(item.Id) {
            Connection = rmWindingResistanceTest.RotorTestRow.Connection,
            Phase = rmWindingResistanceTest.RotorTestRow.Connection,
            Resistence = rmWindingResistanceTest.RotorTestRow.mOhms.Report(3),
            Resistence25C = rmWindingResistanceTest.RotorTestRow.mOhms25C.Report(3),
            CorrectionFactor = rmWindingResistanceTest.RotorTestRow.CorrectionFactor.Report(2),
            Temperature = rmWindingResistanceTest.RotorTestRow.Temperature.Report(1),
            IrManual = rmWindingResistanceTest.RotorTestRow.TesterRating.Report().Exclude(cUnrated),
            IrAuto = rmWindingResistanceTest.RotorTestRow.ExpertSystemRating.Report().Exclude(cUnrated),
            Manufacturer = rmWindingResistanceTest.TestInstrument.Mfr,
            Model = rmWindingResistanceTest.TestInstrument.Model,
            SerialNumber = rmWindingResistanceTest.TestInstrument.SerialNumber,
            Conductor = rmWindingResistanceTest.Conductor.Report(),
          };
          rrmcwList.Add(rotor);

          // Labels handed out by row position: row 0 is "A", row 5 is "C'". Any seventh or later
          // row gets an empty phase.
          string[] phases = new[] { "A", "B", "C", "A'", "B'", "C'" };
          int row = 0;
          // The row counter is captured and incremented inside the first Select, so indices follow
          // enumeration order. ToList enumerates once, which keeps them 0..n-1. The index is
          // appended to Connection: a row with Connection "T" at index 2 becomes "T2" with phase
          // "C".
          var crmcwList = rmWindingResistanceTest.TestRows.Select(test => new { test, index = row++ }).Select(a => new WindingResistenceItem(item.Id) {
            Connection = a.test.Connection + a.index,
            Phase = a.index < phases.Length ? phases[a.index] : String.Empty,
            Resistence = a.test.mOhms.Report(3),
            Resistence25C = a.test.mOhms25C.Report(3),
            CorrectionFactor = a.test.CorrectionFactor.Report(2),
            Temperature = a.test.Temperature.Report(1),
            IrManual = a.test.TesterRating.Report().Exclude(cUnrated),
            IrAuto = a.test.ExpertSystemRating.Report().Exclude(cUnrated),
            Manufacturer = rmWindingResistanceTest.TestInstrument.Mfr,
            Model = rmWindingResistanceTest.TestInstrument.Model,
            SerialNumber = rmWindingResistanceTest.TestInstrument.SerialNumber,
            Conductor = rmWindingResistanceTest.Conductor.Report()
          }).ToList();
          rrmcwList.AddRange(crmcwList);

          if (rrmcwList.Count() > 0) {
            AddItem(data, item);
            data.WindingResistenceItemsDictionary.Add(item.Id, rrmcwList);

            if (includeNotes) {
              List<NoteItem> noteList = new List<NoteItem>();
              // Notes keep row order: the rotor note first, then test row notes. Empty or null
              // notes are skipped, and the dictionary gets no entry when no note remains.
              if (!String.IsNullOrEmpty(rmWindingResistanceTest.RotorTestRow.Note)) {
                noteList.Add(new NoteItem(item.Id, LocalizedStrings.SR.DtaReport_Note, rmWindingResistanceTest.RotorTestRow.Note));
              }
              var crmwrNoteList = rmWindingResistanceTest.TestRows.Where(test => !String.IsNullOrEmpty(test.Note)).Select(test => new NoteItem(item.Id, LocalizedStrings.SR.DtaReport_Note, test.Note)).ToList();
              noteList.AddRange(crmwrNoteList);
              if (noteList.Count > 0) {
                data.NoteItemsDictionary.Add(item.Id, noteList);
              }
            }
          }
        }
      }
      else {
        // A null list means no manual tests were recorded, and nothing is added.
        var list = dtaSession.Apparatus.ManualWindingResistanceTests;
        if (list != null) {
          item.ItemType = "DefaultResistenceWindingTests";
          System.Collections.Specialized.StringCollection phaseDesignations = new System.Collections.Specialized.StringCollection();
          string[] phases = new string[] { "A", "B", "C" };
          phaseDesignations.AddRange(phases);
          List<DefaultWindingResistenceItem> cRowList = new List<DefaultWindingResistenceItem>();
          foreach (ManualWindingResistanceTest test in list) {
            ManualWindingResistanceTestBundle wrBundle = test.WindingResistanceBundle;
            // Each field set becomes one row. The calculated, corrected, correction factor and
            // deviation values come from the bundle, so every row of the same test repeats them.
            foreach (ManualWindingResistanceFields fields in wrBundle.WindingResistanceFields) {
              var resistanceRow = new DefaultWindingResistenceItem(item.Id) {
                DetcLtc = dtaModel.BuildCombinedDETC_LTCLabel(test.TapChangers),
                HVResistence = fields.Resistance1.Report(),
                LVResistence = fields.Resistance2.Report(),
                Phase = fields.PhaseDesignations.Get(),
                HVUnits = fields.Units1.Report(),
                LVUnits = fields.Units2.Report(),
                HVCalculatedResistence = wrBundle.CalculatedResistance1.Report(),
                LVCalculatedResistence = wrBundle.CalculatedResistance2.Report(),
                HVCorrectedResistence = wrBundle.CorrectedResistance1.Report(),
                LVCorrectedResistence = wrBundle.CorrectedResistance2.Report(),
                HVCorrectionFactor = wrBundle.CorrFactor1.Report(),
                LVCorrectionFactor = wrBundle.CorrFactor2.Report(),
                HVPercentageDeviation = wrBundle.PercentDeviation1.Report(),
                LVPercentageDeviation = wrBundle.PercentDeviation2.Report(),
              };
              var apparatusType = dtaModel.ApparatusType;
              // The third-winding columns are filled only for voltage regulators and tap changers.
              // For other apparatus those properties are left unset on the row.
              if (apparatusType == EApparatus.VoltageRegulator ||apparatusType ==  EApparatus.TapChanger) {
                resistanceRow.TVResistence = fields.Resistance3.Report();
                resistanceRow.TVUnits = fields.Units3.Report();
                resistanceRow.TVCalculatedResistence = wrBundle.CalculatedResistance3.Report();
                resistanceRow.TVCorrectedResistence = wrBundle.CorrectedResistance3.Report();
                resistanceRow.TVCorrectionFactor = wrBundle.CorrFactor3.Report();
                resistanceRow.TVPercentageDeviation = wrBundle.PercentDeviation3.Report();
              }
              cRowList.Add(resistanceRow);
            }
          }
          // The item is added before its nameplate and rows, and all three share item.Id.
          if (cRowList.Count() > 0) {
            AddItem(data, item);
            AppendItemWindingResistanceNameplateItem(data, dtaModel, dtaSession, item);
            data.DefaultWindingResistenceItemsDictionary.Add(item.Id, cRowList);

            if (includeNotes) {
              // Flattens the field sets of all tests in order, keeping only non-empty notes. This
              // matches the order the rows were produced.
              var noteList = list.SelectMany(test => test.WindingResistanceBundle.WindingResistanceFields,
                                             (test, f) => new { test, f }).Where(a => !String.IsNullOrEmpty(a.f.Note))
                                                                          .Select(a => new NoteItem(item.Id, LocalizedStrings.SR.DtaReport_Note, a.f.Note)).ToList();
              if (noteList.Count > 0) {
                data.NoteItemsDictionary.Add(item.Id, noteList);
              }
            }

            // Expert system messages are attached only when the section itself was added.
            this.AppendExpertSystemMessages<ManualWindingResistanceTest>(list, item, data);
          }
        }
      }
    }

    /// <summary>
    /// Fills a one-element nameplate list for a manual winding resistance item. The explicit cast
    /// throws InvalidCastException if the model's nameplate is not a TransformerNameplate. It is
    /// called only from the non-rotating-machinery path, after the item has been added.
    /// </summary>
    private void AppendItemWindingResistanceNameplateItem(ReportData data, DataModel dtaModel, DtaSession dtaSession, Item item) {
      var wDetail = dtaSession.Apparatus.WindingResistanceWindingDetail;
      var nameplate = (TransformerNameplate)dtaModel.Nameplate;
      List<WindingResistanceNameplateItem> wrnItemList = new List<WindingResistanceNameplateItem>();
      WindingResistanceNameplateItem wrnItem = new WindingResistanceNameplateItem(item.Id);
      wrnItemList.Add(wrnItem);
      wrnItem.Manufacturer = wDetail.Manufacturer;
      wrnItem.SerialNumber = wDetail.SerialNumber;
      // The configuration enum is turned into display text through the localizer rather than
      // ToString.
      wrnItem.Configuration = Dta7DataModelLib.Localizer.EnumString(typeof(EConfiguration), nameplate.Configuration);
      wrnItem.WindingTemp = wDetail.WindingTemp.ToTemperature();
      wrnItem.TempRise = wDetail.TemperatureRise.ToTemperature();
      // Factory resistance is reported to three decimals. The temperatures go through
      // ToTemperature.
      wrnItem.FactoryResistance = wDetail.FactoryResistance.Report(3);
      wrnItem.FactoryTemp = wDetail.FactoryTemperature.ToTemperature();
      data.WindingResistanceNameplateItemsDictionary.Add(item.Id, wrnItemList);
    }

    /// <summary>
    /// Adds the section for the M7 winding resistance tests of one winding. The number of rows per
    /// test equals the phase count worked out from the nameplate.
    /// </summary>
    private void AppendItemNewWindingResistanceTests(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent, EWinding eWinding) {
      Item item = new Item(parent);
      item.ItemType = "NewWindingResistence";
      item.Header = LocalizedStrings.SR.DtaReport_WindingResistance;
      // Stays Undefined for apparatus types not listed below and for rotating machinery with
      // configuration None. That gives a phase count of 0, so no rows are built and the item is
      // not added.
      ENumPhases phases = ENumPhases.Undefined;
      EApparatus appType = dtaModel.ApparatusType;
      switch (appType) {
        case EApparatus.TwoWindingTransformer:
        case EApparatus.ThreeWindingTransformer:
        case EApparatus.TapChanger:
        case EApparatus.DISTRIBUTION_TRANSFORMER:
        case EApparatus.etShuntReactor:
        case EApparatus.VoltageRegulator:
          phases = ((TransformerNameplate)dtaModel.Nameplate).Phases;
          break;
        case EApparatus.Capacitor:
          // Capacitors read their phase count through a VoltageRegulatorNameplate cast. The cast
          // throws if the nameplate is of another type.
          phases = ((VoltageRegulatorNameplate)dtaModel.Nameplate).Phases;
          break;
        case EApparatus.RotatingMachinery:
          var SFRA6DataModelNameplate = dtaModel.Nameplate;
          var config = ((RMNameplate)SFRA6DataModelNameplate).Configuration;
          switch (config) {
            case DtaCommon.ERMConfiguration.None:
              break;

            case DtaCommon.ERMConfiguration.SinglePhase:
              phases = ENumPhases.Single;
              break;

            // Any rotating machinery configuration other than None or SinglePhase is treated as
            // three-phase.
            default:  //thrend3phase and quandrend3phase are the same, for now; 
              phases = ENumPhases.Three;
              break;
          }
          break;
      }
      // Turns the phase enum into a loop bound: Single gives 1, Three gives 2 more, and any other
      // value gives 0.
      int phaseCount = 0;
      switch (phases) {
        case Obsaro.SFRA6DataModel.ENumPhases.Single:
          phaseCount = 1;
          break;
        case Obsaro.SFRA6DataModel.ENumPhases.Three:
          phaseCount = 3;
          break;
      }

      // A null test list skips the section. An empty list yields no rows, so the section is also
      // left out.
      var m7a = dtaModel.GetM7WindingResistanceTestList(dtaSession, eWinding);

      if (m7a != null) {
        List<NewWindingResistanceItem> cRowList = new List<NewWindingResistanceItem>();
        foreach (M7WindingResistanceTest m7 in m7a) {
          // Index 0, 1 and 2 select phase A, B or C together with the matching numbered fields. A
          // single-phase unit therefore reports only phase A, using ActualAmps1,
          // CalculatedResistance1, CorrectedResistance1 and PercentDeviation1.
          for (int i = 0; i < phaseCount; i++) {
            NewWindingResistanceItem oRow = new NewWindingResistanceItem(item.Id);
            EPhaseDesignations ePhaseDesignation = EPhaseDesignations.Undefined;
            // These initial values are replaced in every case, since i never exceeds 2.
            double actualCurrent = Double.MinValue;
            double calcResistance = Double.MinValue;
            double corrResistance = Double.MinValue;
            double pctDev = Double.MinValue;
            switch (i) {
              case 0:
                ePhaseDesignation = EPhaseDesignations.PhaseA;
                actualCurrent = m7.WindingResistanceFields.ActualAmps1;
                calcResistance = m7.WindingResistanceFields.CalculatedResistance1;
                corrResistance = m7.WindingResistanceFields.CorrectedResistance1;
                pctDev = m7.WindingResistanceFields.PercentDeviation1;
                break;
              case 1:
                ePhaseDesignation = EPhaseDesignations.PhaseB;
                actualCurrent = m7.WindingResistanceFields.ActualAmps2;
                calcResistance = m7.WindingResistanceFields.CalculatedResistance2;
                corrResistance = m7.WindingResistanceFields.CorrectedResistance2;
                pctDev = m7.WindingResistanceFields.PercentDeviation2;
                break;
              case 2:
                ePhaseDesignation = EPhaseDesignations.PhaseC;
                actualCurrent = m7.WindingResistanceFields.ActualAmps3;
                calcResistance = m7.WindingResistanceFields.CalculatedResistance3;
                corrResistance = m7.WindingResistanceFields.CorrectedResistance3;
                pctDev = m7.WindingResistanceFields.PercentDeviation3;
                break;
            }
            // Winding, plot marker, requested current and tap label are the same for every phase
            // row of one test. Only the phase-specific values differ.
            oRow.Winding = Dta7DataModelLib.Localizer.EnumString(typeof(EWinding), eWinding);
            // The Plot column shows a filled circle when the test is marked for plotting and a
            // blank otherwise.
            oRow.Plot = m7.IncludeInPlot ? "\u25CF" : " ";
            oRow.RequestedCurrent = m7.RequestedTestAmps.Report();
            oRow.DetcLtc = dtaModel.BuildCombinedDETC_LTCLabel(m7.TapChangers);
            oRow.PhaseName = ePhaseDesignation.Get();
            oRow.MeasuredCurrent = actualCurrent.Report();
            // Resistances are formatted through ScaledTestResults.Resistance instead of Report,
            // unlike the current and deviation columns.
            oRow.MeasuredResistance = ScaledTestResults.Resistance(calcResistance);
            oRow.CorrectedResistance = ScaledTestResults.Resistance(corrResistance);
            oRow.PercentageDeviation = pctDev.Report();
            cRowList.Add(oRow);
          }
        }

        // The item and its nameplate are added only when at least one row exists, and both are
        // keyed by item.Id.
        if (cRowList.Count() > 0) {
          AddItem(data, item);
          AppendItemNewWindingResistanceNameplateItem(data, dtaModel, dtaSession, item);
          data.NewWindingResistanceItemsDictionary.Add(item.Id, cRowList);
        }
      }
    }

    /// <summary>
    /// Fills a one-element nameplate list from the model's winding properties. It gives the winding
    /// material as localized enum text and the temperature rise through ToTemperature.
    /// </summary>
    private void AppendItemNewWindingResistanceNameplateItem(ReportData data, DataModel dtaModel, DtaSession dtaSession, Item item) {
      List<NewWindingResistanceNameplateItem> wrnItemList = new List<NewWindingResistanceNameplateItem>();
      NewWindingResistanceNameplateItem wrnItem = new NewWindingResistanceNameplateItem(item.Id);
      wrnItemList.Add(wrnItem);
      EConductor conductor = dtaModel.Nameplate.WindingProperties.WindingMaterial;
      wrnItem.WindingMaterial = Dta7DataModelLib.Localizer.EnumString(typeof(EConductor), conductor);
      wrnItem.TemperatureRise = dtaModel.Nameplate.WindingProperties.TemperatureRise.ToTemperature();
      data.NewWindingResistanceNameplateItemsDictionary.Add(item.Id, wrnItemList);
    }
  }
}
