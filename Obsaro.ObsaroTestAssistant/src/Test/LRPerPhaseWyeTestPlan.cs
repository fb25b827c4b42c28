/*
 * Plans and runs per-phase wye leakage reactance tests, then turns the measured ohms into percent
 * values that are compared with a benchmark and with the three-phase average. TestSequencer maps
 * each selected row index to the phase A, B or C test row and builds one parameter object and one
 * result object per row. It then shows either a manual-entry dialog or a progress dialog that
 * drives the selected instrument. Only when that dialog returns OK are the tested rows written
 * back and the per-phase record recalculated. The recalculation converts ohms to percent using the
 * nameplate's base MVA and kV, and takes its benchmark from another session's matching phase or,
 * failing that, from the nameplate; double.MinValue marks any value that could not be worked out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.Infrastructure;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.Test
{
  public class LRPerPhaseWyeTestPlan : BaseTestPlan
  {
    /// <summary>
    /// Used together with the nameplate id to find the nameplate, and to list a session's per-phase
    /// records.
    /// </summary>
    private EWindingPairs m_eWindingPair;
    /// <summary>
    /// Passed to the circuit description lookups. When it is Low, the display labels leave out
    /// circuit, test type and voltage. The two-argument constructor leaves it at the enum's default
    /// value.
    /// </summary>
    private EHVMode m_eHVMode;
    public LRPerPhaseWyeTestPlan(DataModel oModel, EWindingPairs eWindingPair)
    {
      Model = oModel;
      this.m_eWindingPair = eWindingPair;
    }

    public LRPerPhaseWyeTestPlan(DataModel oModel, EWindingPairs eWindingPair, EHVMode eHVMode)
       : this(oModel, eWindingPair)
    {
      this.m_eHVMode = eHVMode;
    }

    /// <summary>
    /// Returns true only when the dialog closes with OK. cGridRows is read at the same indexes as
    /// cSelectedRows, so it must have at least as many entries.
    /// </summary>
    public bool TestSequencer(List<int> cSelectedRows, LRPerPhase oLRPerPhase, List<int> cGridRows)
    {
      LeakageReactanceTestParameters[] cPFTestParams = new LeakageReactanceTestParameters[cSelectedRows.Count];
      LeakageReactanceTestResults[] cPFTestResults = new LeakageReactanceTestResults[cSelectedRows.Count];
      List<LRTest> cSelectedTestRows = new List<LRTest>();
      List<ECircuitDescription> cCircuitDescriptions = new List<ECircuitDescription>();
      List<GridRowList> cLabels;
      // Collect the selected test rows and their circuit descriptions
      foreach (int i in cSelectedRows)
      {
        LRTest oTestRow = null;
        // The PerPhaseWye value is kept only if none of the switch cases below matches.
        int cktDescriparor = (int)ECircuitDescription.PerPhaseWye;
        ECircuitDescription circuitDescription = new ECircuitDescription();
        circuitDescription = (ECircuitDescription)cktDescriparor;
        // The row index modulo 3 picks the phase. For example, indexes 0 and 3 give phase A, 4
        // gives phase B and 5 gives phase C.
        switch (i % 3)
        {
          case 0:
            oTestRow = oLRPerPhase.LRTestA;
            circuitDescription = oLRPerPhase.GetLRCircuitDescription(this.m_eHVMode, EPhaseDesignations.PhaseA, Model, m_eWindingPair, false);
            break;
          case 1:
            oTestRow = oLRPerPhase.LRTestB;
            circuitDescription = oLRPerPhase.GetLRCircuitDescription(this.m_eHVMode, EPhaseDesignations.PhaseB, Model, m_eWindingPair, false);
            break;
          case 2:
            oTestRow = oLRPerPhase.LRTestC;
            circuitDescription = oLRPerPhase.GetLRCircuitDescription(this.m_eHVMode, EPhaseDesignations.PhaseC, Model, m_eWindingPair, false);
            break;
        }
        // Both lists stay parallel to cSelectedRows, so index i refers to the same row in every
        // array built below.
        cSelectedTestRows.Add(oTestRow);
        cCircuitDescriptions.Add(circuitDescription);
      }

      // Get all the test parameters in one place
      SetupTestParams(cPFTestParams, oLRPerPhase, cSelectedTestRows, cCircuitDescriptions);

      // Get all the test results in one place to be updated later
      SetupTestResults(cPFTestResults, cSelectedTestRows);

      // Update grid row information
      for (int i = 0; i < cSelectedRows.Count; i++)
      {
        // Set after SetupTestParams because that method creates the parameter objects.
        cPFTestParams[i].TestRow = cSelectedRows[i];
        cPFTestParams[i].GridRow = cGridRows[i];
      }

      // Put everything into the display grid and update the test instrument
      cLabels = this.SetupLeakageReactanceDisplayLabels(cSelectedTestRows, cPFTestParams);

      DialogResult dr = DialogResult.None;
      int numberRowsTested = 0;

      if (ConfigurationParams.ManualDataEntry)
      {
        // Fill in the results data here
        for (int i = 0; i < cSelectedTestRows.Count; i++)
        {
          // Manual entry starts from the values already stored on each row, so the dialog gets
          // those readings instead of empty results.
          cPFTestResults[i].kVoltsMeasured1 = cSelectedTestRows[i].LRResultsFields.Voltage;
          cPFTestResults[i].MilliAmpsMeasured1 = cSelectedTestRows[i].LRResultsFields.Current;
          cPFTestResults[i].Watts = cSelectedTestRows[i].LRResultsFields.Watts;
          cPFTestResults[i].Impedance = cSelectedTestRows[i].LRResultsFields.Impedance;
          cPFTestResults[i].Inductance = cSelectedTestRows[i].LRResultsFields.Inductance;
          cPFTestResults[i].Resistance = cSelectedTestRows[i].LRResultsFields.Resistance;
          cPFTestResults[i].Reactance = cSelectedTestRows[i].LRResultsFields.Reactance;
          cPFTestResults[i].PowerFactor = cSelectedTestRows[i].LRResultsFields.Pfm;
        }

        ManualLReactanceDialog dlg = new ManualLReactanceDialog(cPFTestParams, cPFTestResults, false);
        dr = dlg.ShowDialog();
        // In manual mode every selected row counts as tested.
        numberRowsTested = cPFTestResults.Length;
        dlg.Dispose();
      }
      else
      {
        LeakageReactanceTestProgress dlg = new LeakageReactanceTestProgress(DTAInstrument.SelectedInstrument,
             ConfigurationParams, cPFTestParams, cPFTestResults, cLabels);
        dr = dlg.ShowDialog(DtaDispatcher.DtaMainForm);
        if (dr == DialogResult.OK)
        {
          // The instrument's count is read only on OK. Rows are taken as tested in order, starting
          // from the first.
          numberRowsTested = dlg.NumberOfRowsTested;
        }
        dlg.Dispose();
        dlg = null;
      }
      // On cancel or any other result, nothing is written back and no recalculation runs.
      if (dr != DialogResult.OK)
      {
        return false;
      }

      // Update the results of the test
      for (int i = 0; i < numberRowsTested; i++)
      {
        // Only the leading tested rows are updated. For example, if 3 rows are selected and 2 are
        // tested, the third keeps its old values, although the recalculation below still includes
        // it.
        UpdateLeakageReactanceResults(cSelectedTestRows[i], cPFTestResults[i]);
      }

      // Calculate results
      CalculateResultsAllPhases(oLRPerPhase);
      return true;
    }

    /// <summary>
    /// Builds one label list per test row, aligned by index with cTestParams, for the progress
    /// dialog to display.
    /// </summary>
    private List<GridRowList> SetupLeakageReactanceDisplayLabels(List<LRTest> cLRTest, LeakageReactanceTestParameters[] cTestParams)
    {
      List<GridRowList> cLabels = new List<GridRowList>();

      for (int i = 0; i < cLRTest.Count; i++)
      {
        GridRowList oLabels = new GridRowList();
        LRTest oTestRow = cLRTest[i];
        oLabels.AddRow(SR.TestPlanLReact_TestMode, SR.TestPlanLReact_PerPhaseWye);
        oLabels.AddRow(SR.TestPlanLReact_TestPhase, Dta.SessionPreferences.GetPhaseText(oTestRow.LRResultsFields.PhaseDesignations));
        // In Low mode only the mode and phase rows are shown.
        if (m_eHVMode != EHVMode.Low)
        {
          oLabels.AddRow(SR.TestPlanLabel_Circuit, Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), cTestParams[i].CircuitDescription));
          String strValue = String.Format(SR.TestPlanValue_LineFrequencyHz, SR.TestPlanValue_LineSync,
              Dta.SessionPreferences.CyclesReferenceFrequency);
          oLabels.AddRow(SR.TestPlanLabel_TestType, strValue);
          oLabels.AddRow(SR.TestPlanLabel_Voltage, FormatVolts(cTestParams[i].RequestedTestkV));
        }
        cLabels.Add(oLabels);
      }
      return cLabels;
    }

    /// <summary>
    /// Estimates the ohms to expect from the benchmark percent impedance, using 10 × benchmark ×
    /// kV² / (MVA × 1000). For example, a benchmark of 8 with 138 kV and 50 MVA gives 10 × 8 ×
    /// 19044 / 50000 = 30.47. Returns double.MinValue when there is no nameplate or the
    /// configuration is not listed.
    /// </summary>
    private double CalculateExpectedImpedance(LRPerPhase oLRPerPhase, LRTest oLRTest)
    {
      double dExpectedImpedance = double.MinValue;
      LReactanceNameplate oLRNameplate = m_oModel.FindLReactanceNameplate(oLRPerPhase.LRNameplateId, m_eWindingPair);

      if (oLRNameplate == null)
      {
        return dExpectedImpedance;
      }

      double dMVA = oLRNameplate.LReactanceFields.BaseMVA;
      double d_kV = oLRNameplate.LReactanceFields.BasekV;
      double dVA = dMVA * 1000;
      double d_kV_squared = 0.0;

      // When kV is zero or unset, the square stays 0, so a listed configuration yields an expected
      // impedance of 0 and the default recommendation text.
      if (d_kV != 0.0 && d_kV != double.MinValue)
      {
        d_kV_squared = d_kV * d_kV;
      }

      double dBenchImpedance = 0.0;
      double dBenchReactance = 0.0;
      GetBenchmarkReactanceAndImpedance(oLRPerPhase, oLRTest, ref dBenchReactance, ref dBenchImpedance);

      const double dBase_MVA = 10.0;

      EConfiguration eConfiguration = m_oModel.Configuration;

      // Only wye and autotransformer-with-or-without-tertiary configurations are handled here.
      // Delta, generator and plain AutoTransformer configurations keep double.MinValue, even
      // though CalcPercentLoad accepts them.
      switch (eConfiguration)
      {
        case EConfiguration.TwoWindingWye:
        case EConfiguration.TwoWindingWyeWithTertiaryReactor:
        case EConfiguration.TwoWindingWyeWithTertiaryReactorFrontYOr4:
        case EConfiguration.TwoWindingWyeWithTertiaryReactorRearYOr4:
        case EConfiguration.AutotransformerNoTertiary:
        case EConfiguration.AutotransformerWithTertiary:
          {
            dExpectedImpedance = (dBase_MVA * dBenchImpedance * d_kV_squared) / dVA;
            dExpectedImpedance = Math.Round(dExpectedImpedance, 3);
            break;
          }
        default:
          {
            break;
          }
      }
      return dExpectedImpedance;
    }

    /// <summary>
    /// Chooses a voltage and current suggestion from half-open impedance bands. For example, 30.47
    /// ohms falls in [10, 40) and gives 1 V and 10 mA.
    /// </summary>
    private string RecommendedTestCurrent(double dExpectedImpedance)
    {
      double dRecommendedVolts = 0.0;
      double dRecommendedMilliAmps = 0.0;

      if (dExpectedImpedance >= .001 && dExpectedImpedance < 1.0)
      {
        dRecommendedVolts = 5;
        dRecommendedMilliAmps = 50;
      }
      else if (dExpectedImpedance >= 1.0 && dExpectedImpedance < 10.0)
      {
        dRecommendedVolts = 2;
        dRecommendedMilliAmps = 20;
      }
      else if (dExpectedImpedance >= 10.0 && dExpectedImpedance < 40.0)
      {
        dRecommendedVolts = 1;
        dRecommendedMilliAmps = 10;
      }
      else if (dExpectedImpedance >= 40.0 && dExpectedImpedance < 100.0)
      {
        dRecommendedVolts = .5;
        dRecommendedMilliAmps = 4;
      }
      else if (dExpectedImpedance >= 100 && dExpectedImpedance < 750)
      {
        dRecommendedVolts = .5;
        // Above 100 ohms the current shrinks in inverse proportion to the impedance. For example,
        // 200 ohms gives 2 mA and 400 ohms gives 1 mA.
        dRecommendedMilliAmps = 400 / dExpectedImpedance;
      }
      else
      {
        // Covers anything below 0.001, including 0 and double.MinValue, and anything from 750
        // upward. In those cases the fixed default text is returned instead of numbers.
        return SR.TestPlanLReact_DefaultRecommendedAmps;
      }

      return String.Format(SR.TestPlanLReact_RecommendedAmps, dRecommendedVolts, dRecommendedMilliAmps);

    }

    /// <summary>
    /// Fills one parameter object per selected row at the same index. The circuit description comes
    /// from the parallel list, and the recommendation comes from that row's expected impedance.
    /// </summary>
    private void SetupTestParams(LeakageReactanceTestParameters[] cPFTestParams, LRPerPhase oLRPerPhase,
       List<LRTest> cSelectedTestRows, List<ECircuitDescription> cCircuitDescriptions)
    {
      for (int i = 0; i < cSelectedTestRows.Count; i++)
      {
        LRTest oTestRow = cSelectedTestRows[i];
        LeakageReactanceTestParameters oTestParams = new LeakageReactanceTestParameters(DTAInstrument.InstrumentConfiguration);

        double dExpectedImpedance = CalculateExpectedImpedance(oLRPerPhase, oTestRow);
        string strRecommendedCurrent = RecommendedTestCurrent(dExpectedImpedance);
        oTestParams.RecommendedAmps = strRecommendedCurrent;
        oTestParams.TestPhase = Dta.SessionPreferences.GetPhaseText(oTestRow.LRResultsFields.PhaseDesignations);
        // VoltageOut is divided by 1000, so 10000 becomes a requested 10 kV.
        oTestParams.RequestedTestkV = oTestRow.LRResultsFields.VoltageOut / 1000.0;
        oTestParams.CircuitDescription = cCircuitDescriptions[i];
        // Any line frequency setting other than 50 Hz is sent as 60 Hz.
        oTestParams.BaseFrequency = (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50 ?
             EBaseFrequency.FREQ_50HZ : EBaseFrequency.FREQ_60HZ);
        cPFTestParams[i] = oTestParams;
      }
    }

    /// <summary>
    /// Creates an empty result object per selected row in list order, so results line up with the
    /// parameters by index.
    /// </summary>
    private void SetupTestResults(LeakageReactanceTestResults[] cPFTestResults, List<LRTest> cSelectedTestRows)
    {
      int i = 0;
      //results of the power factor test
      foreach (LRTest oTestRow in cSelectedTestRows)
      {
        LeakageReactanceTestResults oTestResults = new LeakageReactanceTestResults();
        cPFTestResults[i++] = oTestResults;
      }
    }

    /// <summary>
    /// Recalculates every per-phase record of the winding pair in every session, going from the
    /// highest session index down to 0.
    /// </summary>
    public void CalculateResultsAllSessions()
    {
      for (int sessionIndex = Model.DtaSession.Count - 1; sessionIndex >= 0; sessionIndex--)
      {
        DtaSession oSession = Model.DtaSession[sessionIndex];
        List<LRPerPhase> oLRPerPhaseList = Model.GetLRPerPhaseHiList(oSession, m_eWindingPair);
        foreach (LRPerPhase oLRPerPhase in oLRPerPhaseList)
        {
          CalculateResultsAllPhases(oLRPerPhase);
        }
      }
    }
    /// <summary>
    /// Each single-phase call also recomputes the average deviations for all three phases. After
    /// phase C, those deviations therefore reflect all three updated percentages.
    /// </summary>
    public void CalculateResultsAllPhases(LRPerPhase oLRPerPhase)
    {
      CalculateResultsOnePhase(oLRPerPhase, oLRPerPhase.LRTestA);
      CalculateResultsOnePhase(oLRPerPhase, oLRPerPhase.LRTestB);
      CalculateResultsOnePhase(oLRPerPhase, oLRPerPhase.LRTestC);
    }

    /// <summary>
    /// Converts this phase's measured ohms to percent and sets its benchmark and benchmark deltas.
    /// It then redoes the deviation from the average across phases A, B and C, reading the other
    /// two phases' stored percentages.
    /// </summary>
    public void CalculateResultsOnePhase(LRPerPhase oLRPerPhase, LRTest oTestRow)
    {
      // Calculate and update results in opTestRow: % Reactance, % Impedance
      double dPercentReactance = CalcPercentLoad(oLRPerPhase, oTestRow.LRResultsFields.Reactance);
      double dPercentImpedance = CalcPercentLoad(oLRPerPhase, oTestRow.LRResultsFields.Impedance);

      // Get BMP Reactance & Impedance
      double dBenchmarkReactance = 0.0;
      double dBenchmarkImpedance = 0.0;
      GetBenchmarkReactanceAndImpedance(oLRPerPhase, oTestRow, ref dBenchmarkReactance, ref dBenchmarkImpedance);

      // Calculate Delta BMP
      double dDeltaBmpReactance = double.MinValue;
      double dDeltaBmpImpedance = double.MinValue;
      // The change against the benchmark is worked out only when the percent value and a non-zero
      // benchmark exist, and it is expressed as a percent of the benchmark. Example: 10.5 against
      // 10 gives 5.
      if (dPercentReactance != double.MinValue && dBenchmarkReactance != double.MinValue && dBenchmarkReactance != 0)
      {
        // A missing percent value or benchmark, or a zero benchmark, leaves the delta at
        // double.MinValue.
        dDeltaBmpReactance = (dPercentReactance - dBenchmarkReactance) * 100.0 / dBenchmarkReactance;
        dDeltaBmpReactance = Math.Round(dDeltaBmpReactance, 3);
      }
      if (dPercentImpedance != double.MinValue && dBenchmarkImpedance != double.MinValue && dBenchmarkImpedance != 0)
      {
        dDeltaBmpImpedance = (dPercentImpedance - dBenchmarkImpedance) * 100.0 / dBenchmarkImpedance;
        dDeltaBmpImpedance = Math.Round(dDeltaBmpImpedance, 3);
      }

      // Update all the LRTest row values
      oTestRow.LRReactanceFields.PercentReactance = 
          Math.Round(dPercentReactance, 3);
      // Math.Round with digits leaves values as large as double.MinValue unchanged, so the
      // missing-value marker is stored as is.
      oTestRow.LRImpedanceFields.PercentImpedance = 
          Math.Round(dPercentImpedance, 3);
      oTestRow.LRReactanceFields.BmpReactance = 
          Math.Round(dBenchmarkReactance, 3);
      oTestRow.LRImpedanceFields.BmpImpedance = 
          Math.Round(dBenchmarkImpedance, 3);
      oTestRow.LRReactanceFields.DeltaBmpReactance = dDeltaBmpReactance;
      oTestRow.LRImpedanceFields.DeltaBmpImpedance = dDeltaBmpImpedance;
      LRTest[] oLRTest = new LRTest[3];
      oLRTest[0] = oLRPerPhase.LRTestA;
      oLRTest[1] = oLRPerPhase.LRTestB;
      oLRTest[2] = oLRPerPhase.LRTestC;

      // The deviations are cleared first, so if any phase lacks a percent value they read
      // double.MinValue instead of keeping earlier results.
      for (int i = 0; i < 3; i++)
      {
        oLRTest[i].DeltaAvgImp = double.MinValue;
        oLRTest[i].DeltaAvgReac = double.MinValue;
      }

      CalculateDeltaReactance(oLRTest);
      CalculateDeltaImpedance(oLRTest);
    }

    /// <summary>
    /// Sets each phase's absolute deviation from the three-phase mean impedance percent. For
    /// example, 10, 10.5 and 11 give a mean of 10.5 and deviations of 4.762, 0 and 4.762.
    /// </summary>
    private void CalculateDeltaImpedance(LRTest[] cLRTest)
    {
      double dSumOfPercentChanges = 0.0;

      for (int i = 0; i < 3; i++)
      {
        double dPercentChange = cLRTest[i].LRImpedanceFields.PercentImpedance;
        // A single missing or zero phase stops the calculation, leaving all three deviations as
        // reset by the caller.
        if (dPercentChange == double.MinValue || dPercentChange == 0.0)
        {
          return;
        }
        dSumOfPercentChanges += dPercentChange;
      }

      double dAvgOfPercentChanges = dSumOfPercentChanges / 3.0;

      for (int i = 0; i < 3; i++)
      {
        double dDelta = ((cLRTest[i].LRImpedanceFields.PercentImpedance - dAvgOfPercentChanges) / dAvgOfPercentChanges);
        dDelta = dDelta * 100.0;

        // Only the size of the deviation is stored, not whether the phase is above or below the
        // mean.
        if (dDelta < 0.0)
        {
          dDelta = -dDelta;
        }
        cLRTest[i].DeltaAvgImp = Math.Round(dDelta, 3);
      }

    }

    /// <summary>
    /// Same calculation as CalculateDeltaImpedance, applied to the percent reactance values.
    /// </summary>
    private void CalculateDeltaReactance(LRTest[] cLRTest)
    {
      double dSumOfPercentChanges = 0.0;

      for (int i = 0; i < 3; i++)
      {
        double dPercentChange = cLRTest[i].LRReactanceFields.PercentReactance;
        if (dPercentChange == double.MinValue || dPercentChange == 0.0)
        {
          return;
        }
        dSumOfPercentChanges += dPercentChange;
      }

      double dAvgOfPercentChanges = dSumOfPercentChanges / 3.0;

      for (int i = 0; i < 3; i++)
      {
        double dDelta = ((cLRTest[i].LRReactanceFields.PercentReactance - dAvgOfPercentChanges) / dAvgOfPercentChanges);
        dDelta = dDelta * 100.0;

        if (dDelta < 0.0)
        {
          dDelta = -dDelta;
        }
        cLRTest[i].DeltaAvgReac = Math.Round(dDelta, 3);
      }

    }

    // Returns the impedance/reactance of the most recent test of the same
    // high voltage/low voltage/neutral/phase.
    public void GetBenchmarkReactanceAndImpedance(LRPerPhase oLRPerPhaseBeingTested, LRTest oLRTestBeingTested,
         ref double dBenchmarkReactance, ref double dBenchmarkImpedance)
    {
      //Go back 1 session at a time, until the benchmark equipment is found.
      for (int i = Model.DtaSession.Count - 1; i > Model.CurrentDtaSessionIndex; i--)
      {
        // Walks from the highest session index down to, but not including, the current session's
        // index, and stops at the first acceptable match. If the current session is the last one,
        // the loop does not run and the nameplate is used.
        DtaSession oSession = Model.DtaSession[i];
        LRTest oLRTest = null;

        foreach (LRPerPhase oLRPerPhase in Model.GetLRPerPhaseHiList(oSession, m_eWindingPair))
        {
          //Find the LRNamplate Id that matches the LRNameplate Id of the Currently Being Tested
          if (oLRPerPhase.LRNameplateId == oLRPerPhaseBeingTested.LRNameplateId)
          {
            //Find the LRTest that matches the Phase Designation we are currently testing
            if (oLRPerPhase.LRTestA.LRResultsFields.PhaseDesignations == oLRTestBeingTested.LRResultsFields.PhaseDesignations)
            {
              // The phase is matched against test A, then B, then C. A per-phase record with the
              // same nameplate but none of these phases is skipped.
              oLRTest = oLRPerPhase.LRTestA;
            }
            else if (oLRPerPhase.LRTestB.LRResultsFields.PhaseDesignations == oLRTestBeingTested.LRResultsFields.PhaseDesignations)
            {
              oLRTest = oLRPerPhase.LRTestB;
            }
            else if (oLRPerPhase.LRTestC.LRResultsFields.PhaseDesignations == oLRTestBeingTested.LRResultsFields.PhaseDesignations)
            {
              oLRTest = oLRPerPhase.LRTestC;
            }
            else
            {
              //If the Phase Designation is none of the above, skip this entry.
              continue;
            }

            //Make sure Reactance & Impedance are not 0 or invalid values.
            //Make sure the test rating is not outdated, ie reject reading if test rating is 6.
            if (oLRTest.LRReactanceFields.PercentReactance != double.MinValue && oLRTest.LRReactanceFields.PercentReactance != 0.0 &&
                oLRTest.LRImpedanceFields.PercentImpedance != double.MinValue && oLRTest.LRImpedanceFields.PercentImpedance != 0.0 &&
                oLRTest.TesterRating != ETestRatings.Outdated)
            {
              // Both values come from the same earlier test row. Rows with a missing or zero
              // percentage, or rated Outdated, are passed over and the search continues.
              dBenchmarkReactance = oLRTest.LRReactanceFields.PercentReactance;
              dBenchmarkImpedance = oLRTest.LRImpedanceFields.PercentImpedance;
              //We found a Valid BMP, so return!
              return;
            }
          }
        }
      }
      // No previous session of the same type was found, so use the nameplate 
      // data. (A different nameplate might have been used at the last testing 
      // date.) If the nameplate data is missing, then set the numbers to double.MinValue.
      LReactanceNameplate oLRNameplate = Model.FindLReactanceNameplate(oLRPerPhaseBeingTested.LRNameplateId, m_eWindingPair);

      // The nameplate impedance serves as the benchmark for both reactance and impedance.
      if (oLRNameplate != null)
      {
        dBenchmarkReactance = dBenchmarkImpedance = oLRNameplate.LReactanceFields.Impedance;
      }
      else
      {
        // With no nameplate, both benchmarks are marked missing. This makes the caller's benchmark
        // deltas and the expected impedance unavailable.
        dBenchmarkReactance = dBenchmarkImpedance = double.MinValue;
      }
    }

    /// <summary>
    /// Converts an ohm value to percent with |ohms × MVA × 1000 / (kV² × 10)|. For example, 30.47
    /// ohms at 50 MVA and 138 kV gives 1523500 / 190440 ≈ 8.0. Returns double.MinValue for missing
    /// input, a missing nameplate, zero or unset kV, or an unlisted configuration.
    /// </summary>
    private double CalcPercentLoad(LRPerPhase oLRPerPhase, double dSum)
    {
      double dPercent = double.MinValue;
      if (dSum == double.MinValue)
      {
        return dPercent;
      }

      LReactanceNameplate oLRNameplate = Model.FindLReactanceNameplate(oLRPerPhase.LRNameplateId, m_eWindingPair);
      if (oLRNameplate == null)
      {
        return dPercent;
      }
      double dMVA = oLRNameplate.LReactanceFields.BaseMVA;
      double d_kV = oLRNameplate.LReactanceFields.BasekV;

      if (d_kV == 0.0 || d_kV == double.MinValue)
      {
        dPercent = double.MinValue;
      }
      else
      {
        double d_kV_squared = d_kV * d_kV;
        double dVA = dMVA * 1000;

        const double dBase_MVA = 10.0;

        EConfiguration eConfiguration = Model.Configuration;

        // This list is wider than the one in CalculateExpectedImpedance. Delta and generator
        // configurations therefore get percent values but only the default current recommendation.
        switch (eConfiguration)
        {
          case EConfiguration.TwoWindingWye:
          case EConfiguration.TwoWindingWyeWithTertiaryReactor:
          case EConfiguration.TwoWindingWyeWithTertiaryReactorFrontYOr4:
          case EConfiguration.TwoWindingWyeWithTertiaryReactorRearYOr4:
          case EConfiguration.TwoWindingDelta:
          case EConfiguration.TwoWindingDeltaWithTertiaryReactor:
          case EConfiguration.TwoWindingDeltaWithTertiaryReactorFrontYOr4:
          case EConfiguration.TwoWindingDeltaWithTertiaryReactorRearYOr4:
          case EConfiguration.AutoTransformer:
          case EConfiguration.AutotransformerNoTertiary:
          case EConfiguration.AutotransformerWithTertiary:
          case EConfiguration.GeneratorTransformer:
          case EConfiguration.GeneratorTransformerWithTertiaryReactor:
          case EConfiguration.GeneratorTransformerFrontYOr4:
          case EConfiguration.GeneratorTransformerRearYOr4:
            {
              if (d_kV_squared > 0.0)
              {
                dPercent = (dSum * dVA) / (d_kV_squared * dBase_MVA);
              }
              // The sign of the measured value is dropped, so stored percentages are non-negative.
              if (dPercent < 0.0)
              {
                dPercent = -dPercent;
              }
              break;
            }
          default:
            {
              dPercent = double.MinValue;
              break;
            }
        }
      }
      return dPercent;
    }
  }
}
