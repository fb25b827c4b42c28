/*
 * Plans and runs ratio measurements between the HV and LV windings across tap-changer positions
 * and phases, then writes the readings back into the rows and derives ratios, limits and
 * deviations. TestSequencer builds one TapChangerMove per selected row, lets
 * TapChangerMove.OptimizeTapChangerMoves reorder them from the starting position, then fills
 * parallel parameter and result arrays either phase by phase or tap by tap. Those arrays go to a
 * progress dialog that drives the selected instrument. On OK, each tested entry is copied back
 * through UpdateTestRow, and RecalculateResults rebuilds the derived values. The two arrays share
 * an index, so result i always belongs to parameter i and its TestRow.
 */
using System;
using System.Collections.Generic;
using Obsaro.DtaCommon;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using System.Windows.Forms;
namespace Obsaro.ObsaroTestAssistant.Test
{
   public class LV_TTRatioTestPlan : TapChangerTestPlan
   {
      #region Private Variables
      /// <summary>
      /// Used only for the frequency label: a 60 Hz base frequency is shown as this value cast to
      /// int (55), any other as 65.
      /// </summary>
      protected const float LVTTR_FREQUENCY = 55.0f;

      /// <summary>
      /// Set by TestSequencer and read by CalculateResults; it stays null until a sequence runs, so
      /// RecalculateResults returns early before then.
      /// </summary>
      List<LV_TTRatioTest> m_cLV_TTRatioTest;

      EWindingLine m_eHVWindingLine;
      EWindingLine m_eLVWindingLine;
      /// <summary>
      /// Phases to test. Only the LTC constructor sets it, and TestSequencer sizes both arrays from
      /// its length, so it must be non-null before TestSequencer runs.
      /// </summary>
      EPhaseDesignations[] m_cEPhaseDesignations;
      /// <summary>
      /// Guid.Empty means no tap changer is tracked, and TestSequencer then passes position -1 for
      /// every row.
      /// </summary>
      Guid m_oLtcId = Guid.Empty;

      int m_iOLTCStartingPosition;

      ETTRRatioType m_eTTRRatioType;

      /// <summary>
      /// Accuracy text from the HighToLow ratio windings. RecalculateResults compares it with two
      /// localized strings to choose the tolerance. It stays empty when those windings or their
      /// fields are missing.
      /// </summary>
      string m_sAccuracy = string.Empty;
      #endregion

      #region Constructors

      // test plan used for Tap type of screen
      public LV_TTRatioTestPlan(DataModel oModel,
         EWindingLine eHVWinding, EWindingLine eLVWinding, TapChangerRefFields oLtcRef, ETTRRatioType eTTRRatioType)
         : base(oModel, oLtcRef)
      {
         ObsaroRatioCapWindings oObsaroRatioWindings = oModel.GetObsaroRatioWindings(EWindingPairs.HighToLow);
         if (oObsaroRatioWindings != null && oObsaroRatioWindings.DRCapWindingFields != null)
         {
            m_sAccuracy = oObsaroRatioWindings.DRCapWindingFields.Accuracy;
         }

         m_eHVWindingLine = eHVWinding;
         m_eLVWindingLine = eLVWinding;


         m_eTTRRatioType = eTTRRatioType;
      }

      // test plan used for LTC type of screen
      public LV_TTRatioTestPlan(DataModel oModel, Guid oLtcId, int iOLTCStartingPosition,
         EPhaseDesignations[] cEPhaseDesignations, EWindingLine eHVWinding, EWindingLine eLVWinding, TapChangerRefFields oLtcRef, ETTRRatioType eTTRRatioType)
         : this(oModel, eHVWinding, eLVWinding, oLtcRef, eTTRRatioType)
      {
         // Runs after the shorter constructor, so the accuracy and winding settings are already in
         // place.
         m_oLtcId = oLtcId;
         m_iOLTCStartingPosition = iOLTCStartingPosition;
         m_cEPhaseDesignations = cEPhaseDesignations;

         m_eTTRRatioType = eTTRRatioType;
      }
      #endregion

      #region public methods

      public bool TestSequencer(List<int> cSelectedRows, List<LV_TTRatioTest> cLV_TTRatioTest, List<int> iGridRow, List<int> cGridRows, bool bGroupByPhases)
      {
         m_cLV_TTRatioTest = cLV_TTRatioTest;
         // Each selected row gets one entry per phase. For example, 4 rows and 3 phases give 12
         // parameter slots and 12 result slots.
         LVTTRTestResults[] cLVTTRTestResults = new LVTTRTestResults[cSelectedRows.Count * m_cEPhaseDesignations.Length];
         LVTTRTestParameters[] cLVTTRTestParams = new LVTTRTestParameters[cSelectedRows.Count * m_cEPhaseDesignations.Length];

         // First convert the Selected Rows that are the Gui selected rows into Rows that are sorted according to optimized Tap setting
         List<TapChangerMove> cTapMoves = new List<TapChangerMove>();
         for (int i = 0; i < cSelectedRows.Count; i++)
         {
            int iTestRow = cSelectedRows[i];

            // LTC
            // form, create lv ttr tests for the number of rows (which represents # tap positions)
            // need position at beginning of test to uses to optimize.
            int iPosition = -1; // -1 is invalid position; null equivalent
            if ((m_oLtcId != System.Guid.Empty))
            {
               TapChangerRefFields oFromLtc = null;
               // find the ltc at specified test row
               oFromLtc = cLV_TTRatioTest[iTestRow].LV_TTRatioFields.TapChangers.Find(m_oLtcId);
               if (oFromLtc != null)
               {
                  iPosition = oFromLtc.Position;
               }
            }
            // The last argument is the starting position minus this row's position: a start of 5
            // and a row position of 8 give -3. With no LTC the row position is -1, so the value is
            // the start plus one.
            TapChangerMove oTapMove = new TapChangerMove(iTestRow, cGridRows[i], iPosition, m_iOLTCStartingPosition - iPosition);
            cTapMoves.Add(oTapMove);
         }

         // Reordering the LVTTRTestParams and the LVTTRResults will accomplish the planning for the LTC Testing and will result in the minimum number of Tap Changes possible
         cTapMoves = TapChangerMove.OptimizeTapChangerMoves(cTapMoves, m_iOLTCStartingPosition);

         // Phase grouping runs every tap for one phase before moving to the next phase; otherwise
         // every phase runs at one tap before the next tap.
         if (bGroupByPhases)
         {
            SetUpByPhase(cLVTTRTestParams, cLVTTRTestResults, cLV_TTRatioTest, cTapMoves);
         }
         else
         {
            SetUpByTapPosition(cLVTTRTestParams, cLVTTRTestResults, cLV_TTRatioTest, cTapMoves);
         }

         // Setup the Standard Display Labels
         List<GridRowList> cGridInfo = SetupLVTTRStandardDisplayLabels(cLVTTRTestParams, m_cLV_TTRatioTest);

         // do the test
         DialogResult oDialogResult = DialogResult.None;
         int numRows = 0;

         // Manual data entry has no dialog here, so oDialogResult stays None and the method
         // returns false without changing any row.
         if (!ConfigurationParams.ManualDataEntry)
         {
            MInstrument oInstrument = Test.DTAInstrument.SelectedInstrument;
            if (oInstrument != null)
            {
               // The instrument gets the same starting LTC position that the tap moves were
               // optimized from.
               oInstrument.LTCPosition = m_iOLTCStartingPosition;
            }

            BaseTestProgress oTestProgress = new LVTTRTestProgress(oInstrument, ConfigurationParams, cLVTTRTestParams, cLVTTRTestResults,
               cGridInfo, m_oModel, m_oLtcId);
            oDialogResult = oTestProgress.ShowDialog(DtaDispatcher.DtaMainForm);
            if (oDialogResult == DialogResult.OK)
            {
               // Only OK keeps a row count. NumberOfRowsTested can be below the array length, and
               // entries past it are never applied.
               numRows = oTestProgress.NumberOfRowsTested;
            }
            oTestProgress.Dispose();
            oTestProgress = null;
         }

         // if the test was aborted, don't update the results
         if (oDialogResult != DialogResult.OK)
         {
            return false;
         }

         // update the test rows with the results
         for (int i = 0; i < numRows; i++)
         {
            // TestRow maps the run order back to the caller's list, because the arrays are in
            // optimized order rather than selection order.
            LV_TTRatioTest oSelectedTestRow = m_cLV_TTRatioTest[cLVTTRTestParams[i].TestRow];
            UpdateTestRow(oSelectedTestRow, cLVTTRTestResults[i]);
         }

         CalculateResults();

         return true;
      }

      #endregion

      #region protected methods

      /// <summary>
      /// Copies one phase's readings into its row only when the status is GOOD, so failed or
      /// untested entries leave earlier values in place.
      /// </summary>
      void UpdateTestRow(LV_TTRatioTest oSelectedRow, LVTTRTestResults oTestResults)
      {
         // if this if the valid results, update the test row
         if (oTestResults.Status == TEST_STATUS.GOOD)
         {
            // The temperature prompt happens once per plan instance, at the first good result.
            if (!m_bUserAskedForTemperature)
            {
               TemperatureCheck.GetTemperature(oTestResults, m_oModel);
               m_bUserAskedForTemperature = true;
            }

            LV_TTRatioFields oFields = oSelectedRow.LV_TTRatioFields;
            // PhaseNumber was set when the result was created in SetUpByPhase or
            // SetUpByTapPosition. A 0 from an unmatched phase matches no case, so only the shared
            // fields below are updated.
            switch (oTestResults.PhaseNumber)
            {
               case 1:
                  oFields.HVMeasuredkV1 = oTestResults.kVoltsMeasured1;
                  oFields.LVMeasuredkV1 = oTestResults.kVoltsMeasured2;
                  oFields.PF1 = oTestResults.PowerFactor;
                  // Power factor is in percent, and the angle is its arccos in degrees: 100 gives
                  // 0 degrees and 50 gives 60 degrees.
                  oFields.Angle1 = Math.Acos(oTestResults.PowerFactor / 100) * (180 / Math.PI);
                  break;
               case 2:
                  oFields.HVMeasuredkV2 = oTestResults.kVoltsMeasured1;
                  oFields.LVMeasuredkV2 = oTestResults.kVoltsMeasured2;
                  oFields.PF2 = oTestResults.PowerFactor;
                  oFields.Angle2 = Math.Acos(oTestResults.PowerFactor / 100) * (180 / Math.PI);
                  break;
               case 3:
                  oFields.HVMeasuredkV3 = oTestResults.kVoltsMeasured1;
                  oFields.LVMeasuredkV3 = oTestResults.kVoltsMeasured2;
                  oFields.PF3 = oTestResults.PowerFactor;
                  oFields.Angle3 = Math.Acos(oTestResults.PowerFactor / 100) * (180 / Math.PI);
                  break;
            }

            base.UpdateTestUsingTestResults(oFields, oTestResults);
            SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oFields.DateTested_UTC);
         }
      }

      protected override void CalculateResults()
      {
         RecalculateResults(m_cLV_TTRatioTest);
      }

      /// <summary>
      /// Each row's benchmark, limits, ratios and deviations are rebuilt from its stored voltages,
      /// so this can run any number of times on the same list.
      /// </summary>
      public void RecalculateResults(List<LV_TTRatioTest> cTestList)
      {
         if (cTestList == null)
         {
            return;
         }

         foreach (LV_TTRatioTest oTest in cTestList)
         {
            LV_TTRatioFields oFields = oTest.LV_TTRatioFields;

            // check for user override of benchmark. 
            oFields.BenchmarkRatio = CalculateBenchmarkRatio(
               oFields.HVWindingVolts, oFields.LVWindingVolts,
               m_eHVWindingLine, m_eLVWindingLine,
               m_eTTRRatioType,
               oFields.BenchmarkRatio);

            // The default tolerance is 0.5 percent; the two accuracy strings select 0.3 or 1.2
            // percent instead.
            double dTolerance = 0.005;
            if (m_sAccuracy.Equals(SR.TestPlanDR_AccuracyZeroPointThree))
            {
               dTolerance = 0.003;
            }
            else if (m_sAccuracy.Equals(SR.TestPlanDR_AccuracyOnePointTwo))
            {
               dTolerance = 0.012;
            }
            // double.MinValue marks a missing benchmark and carries through to both limits. A
            // benchmark of 10 with a tolerance of 0.005 gives limits of 9.95 and 10.05.
            if (oFields.BenchmarkRatio != double.MinValue)
            {
               // For LTC TTR tests, the CES8 does not have temperature compensation, Winding temps are not taken, 
               // so limits are straight up + or - tolerance
               oFields.MinLimit = oFields.BenchmarkRatio * (1.0 - dTolerance);
               oFields.MaxLimit = oFields.BenchmarkRatio * (1.0 + dTolerance);
            }
            else
            {
               oFields.MinLimit = double.MinValue;
               oFields.MaxLimit = double.MinValue;
            }

            // A phase without both voltages gets double.MinValue as its ratio.
            oFields.Ratio1 = CalculateRatio(oFields.HVMeasuredkV1, oFields.LVMeasuredkV1);
            oFields.Ratio2 = CalculateRatio(oFields.HVMeasuredkV2, oFields.LVMeasuredkV2);
            oFields.Ratio3 = CalculateRatio(oFields.HVMeasuredkV3, oFields.LVMeasuredkV3);

            oFields.Deviation1 = ConversionUtil.CalculateRatioDeviation(oFields.BenchmarkRatio, oFields.Ratio1);
            oFields.Deviation2 = ConversionUtil.CalculateRatioDeviation(oFields.BenchmarkRatio, oFields.Ratio2);
            oFields.Deviation3 = ConversionUtil.CalculateRatioDeviation(oFields.BenchmarkRatio, oFields.Ratio3);
         }
      }

      #endregion

      #region private methods

      /// <summary>
      /// Divides HV by LV: 13.8 and 0.48 give 28.75. A missing voltage or an LV value of zero
      /// returns the double.MinValue sentinel instead of dividing.
      /// </summary>
      double CalculateRatio(double dVoltage1, double dVoltage2)
      {
         if ((dVoltage1 == double.MinValue) || (dVoltage2 == double.MinValue) ||
            (dVoltage2 == 0.0))
         {
            return double.MinValue;
         }

         return dVoltage1 / dVoltage2;
      }


      /// <summary>
      /// Builds one label list per parameter entry, in the same order as the parameter array, so
      /// the progress dialog can show circuit, frequency, voltage and tap details for each step.
      /// The LVTTR parameter array is passed in directly as the PowerFactorTestParameters array.
      /// </summary>
      List<GridRowList> SetupLVTTRStandardDisplayLabels(PowerFactorTestParameters[] cPFTestParams, List<LV_TTRatioTest> cLV_TTRatioTest)
      {
         List<GridRowList> cStandardDisplayInfo = new List<GridRowList>();

         foreach (PowerFactorTestParameters testParams in cPFTestParams)
         {
            GridRowList oGridInfo = new GridRowList();

            oGridInfo.AddRow(SR.TestPlanLabel_Circuit, Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), testParams.CircuitDescription));

            string sTestFreq = string.Format(SR.TestProgress_FormattedHertz, testParams.BaseFrequency == EBaseFrequency.FREQ_60HZ ? (int)LVTTR_FREQUENCY : 65);
            oGridInfo.AddRow(SR.TestPlanLabel_Frequency, sTestFreq);
            oGridInfo.AddRow(SR.TestPlanLabel_Voltage, FormatVolts(testParams.RequestedTestkV));

            LV_TTRatioTest oLV_TTRatioTest = cLV_TTRatioTest[testParams.TestRow];
            SetupTapChangerRowDisplayLabels(oGridInfo, oLV_TTRatioTest.LV_TTRatioFields.TapChangers);

            cStandardDisplayInfo.Add(oGridInfo);
         }

         return cStandardDisplayInfo;
      }
      /// <summary>
      /// The outer loop runs over phases and the inner loop over the optimized tap moves. Reversing
      /// the list after each phase makes the order snake: taps 1, 2, 3 for A, then 3, 2, 1 for B,
      /// then 1, 2, 3 for C. The caller's list is reversed in place.
      /// </summary>
      private void SetUpByPhase(LVTTRTestParameters[] cLVTTRTestParams, LVTTRTestResults[] cLVTTRTestResults, List<LV_TTRatioTest> cLV_TTRatioTest, List<TapChangerMove> cTapMoves)
      {
         // Any line frequency other than 60 Hz is treated as 50 Hz.
         EBaseFrequency eBaseFrequency = Dta.SessionPreferences.LineFrequency == Obsaro.Infrastructure.ELineFrequency.Hertz60 ? EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ;

         int j = 0;
         // Declared outside the loops, so a row whose tap changer is not found reuses the position
         // and nameplate text of the last row where it was found.
         int iLtcPosition = -1;
         string sTapNameplate = string.Empty;
         foreach (EPhaseDesignations ePhase in m_cEPhaseDesignations)
         {
            foreach (TapChangerMove tapMove in cTapMoves)
            {
               LV_TTRatioFields oFields = cLV_TTRatioTest[tapMove.TestRowIdx].LV_TTRatioFields;

               ECircuitDescription eCircuitDescription;
               int iPhaseNumber = 0;
               switch (ePhase)
               {
                  case EPhaseDesignations.PhaseA:
                     eCircuitDescription = oFields.CircuitDescription1;
                     iPhaseNumber = 1;
                     break;
                  case EPhaseDesignations.PhaseB:
                     eCircuitDescription = oFields.CircuitDescription2;
                     iPhaseNumber = 2;
                     break;
                  case EPhaseDesignations.PhaseC:
                     eCircuitDescription = oFields.CircuitDescription3;
                     iPhaseNumber = 3;
                     break;
                  default:
                     eCircuitDescription = (ECircuitDescription)310;
                     break;
               }

               TapChangerRefFields oFromTapChangerRef = oFields.TapChangers.Find(m_oLtcId);
               if (oFromTapChangerRef != null)
               {
                  iLtcPosition = oFromTapChangerRef.Position;
                  sTapNameplate = oFromTapChangerRef.GetTapChangerNameplate(m_oModel).GetStepPosition(oFromTapChangerRef.Position, false);
               }

               string sPhase = SessionDtaPreferences.Current.GetPhaseText(ePhase);

               // Appends the tap label and step text to the phase text when a nameplate step is
               // known.
               if (sTapNameplate.Length > 0)
               {
                  sPhase += string.Format(", {0} {1}", SR.App_Nameplate_Tap, sTapNameplate);
               }

               // create the lvttr test for each phase
               cLVTTRTestParams[j] = new LVTTRTestParameters(oFields.RequestedTestkV,
                  eCircuitDescription,
                  EInstrumentTestMode.UXT005, // Adaptive Ratio test mode is required for LVTTR test
                  eBaseFrequency,
                  sPhase,
                   iLtcPosition);

               cLVTTRTestParams[j].PerformReversal = false;
               // GridRow and TestRow tie this entry to its display row and to its index in
               // cLV_TTRatioTest, which is used when results are written back.
               cLVTTRTestParams[j].GridRow = tapMove.GridRowNumber;
               cLVTTRTestParams[j].TestRow = tapMove.TestRowIdx;
               // The result is tagged with its phase number up front, so UpdateTestRow knows which
               // set of fields to fill.
               cLVTTRTestResults[j] = new LVTTRTestResults(iPhaseNumber);
               j++;
            }

            // Reverse the TapMoves for every new Phase - this optimizes the testing so that we can sweep up and down the taps with minimum d
            cTapMoves.Reverse();
         }
      }

      /// <summary>
      /// The outer loop runs over tap moves and the inner loop over phases. The phase order flips
      /// after each tap: A, B, C at the first tap and C, B, A at the next.
      /// </summary>
      private void SetUpByTapPosition(LVTTRTestParameters[] cLVTTRTestParams, LVTTRTestResults[] cLVTTRTestResults, List<LV_TTRatioTest> cLV_TTRatioTest, List<TapChangerMove> cTapMoves)
      {
         EBaseFrequency eBaseFrequency = Dta.SessionPreferences.LineFrequency == Obsaro.Infrastructure.ELineFrequency.Hertz60 ? EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ;

         int j = 0;
         int iLtcPosition = -1;
         string sTapNameplate = string.Empty;

         // Copied into a local list so the reversal after each tap leaves m_cEPhaseDesignations
         // untouched.
         List<EPhaseDesignations> phases = new List<EPhaseDesignations>();
         foreach (var phase in this.m_cEPhaseDesignations)
         {
            phases.Add(phase);
         }


         foreach (TapChangerMove tapMove in cTapMoves)
         {
            LV_TTRatioFields oFields = cLV_TTRatioTest[tapMove.TestRowIdx].LV_TTRatioFields;
            // Looked up once per tap, since every phase at that tap shares the same position and
            // nameplate text.
            TapChangerRefFields oFromTapChangerRef = oFields.TapChangers.Find(m_oLtcId);
            if (oFromTapChangerRef != null)
            {
               iLtcPosition = oFromTapChangerRef.Position;
               sTapNameplate = oFromTapChangerRef.GetTapChangerNameplate(m_oModel).GetStepPosition(oFromTapChangerRef.Position, false);
            }

            foreach (EPhaseDesignations ePhase in phases)
            {
               ECircuitDescription eCircuitDescription;
               int iPhaseNumber = 0;
               switch (ePhase)
               {
                  case EPhaseDesignations.PhaseA:
                     eCircuitDescription = oFields.CircuitDescription1;
                     iPhaseNumber = 1;
                     break;
                  case EPhaseDesignations.PhaseB:
                     eCircuitDescription = oFields.CircuitDescription2;
                     iPhaseNumber = 2;
                     break;
                  case EPhaseDesignations.PhaseC:
                     eCircuitDescription = oFields.CircuitDescription3;
                     iPhaseNumber = 3;
                     break;
                  default:
                     eCircuitDescription = (ECircuitDescription)310;
                     break;
               }

               string sPhase = SessionDtaPreferences.Current.GetPhaseText(ePhase);

               if (sTapNameplate.Length > 0)
               {
                  sPhase += string.Format(", {0} {1}", SR.App_Nameplate_Tap, sTapNameplate);
               }

               // create the lvttr test for each phase
               cLVTTRTestParams[j] = new LVTTRTestParameters(oFields.RequestedTestkV,
                  eCircuitDescription,
                  EInstrumentTestMode.UXT005, // Adaptive Ratio test mode is required for LVTTR test
                  eBaseFrequency,
                  sPhase,
                   iLtcPosition);

               cLVTTRTestParams[j].PerformReversal = false;
               cLVTTRTestParams[j].GridRow = tapMove.GridRowNumber;
               cLVTTRTestParams[j].TestRow = tapMove.TestRowIdx;
               cLVTTRTestResults[j] = new LVTTRTestResults(iPhaseNumber);
               j++;
            }

            phases.Reverse();
         }
      }
      #endregion
   }
}
