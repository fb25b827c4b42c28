/*
 * Runs capacitor bank overall tests for one phase and turns the readings into derived values in
 * the data model. TestSequencer picks the M-7xxx or M-4100 path. Each path builds one parameter
 * object and one empty result object per requested row, numbers the rows, shows a progress or
 * manual-entry dialog, then copies back only the rows tested and calls CalculateResults. That pass
 * walks the phase, group and neutral test lists for the stored phase and fills corrected power
 * factor and capacitance deviation. A whole-phase group test also yields balancing currents and
 * current imbalance. double.MinValue marks a missing value throughout.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Obsaro.SFRA6DataModel;
using Obsaro.DtaInstrument;
using Obsaro.Reporting.Services;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.DtaCommon;
using Obsaro.Dta.Reporting.Services;

namespace Obsaro.ObsaroTestAssistant.Test
{
    class CapBankOverallTestPlan : BaseTestPlan
    {
        /// <summary>
        /// Phase whose tests CalculateResults updates; tests of other phases in the same model
        /// lists are left untouched.
        /// </summary>
        private EPhaseDesignations m_ePhaseDesignation;

        public CapBankOverallTestPlan(DataModel oModel, EPhaseDesignations ePhaseDesignation)
            : base()
        {
            Model = oModel;
            this.m_ePhaseDesignation = ePhaseDesignation;
        }

        /// <summary>
        /// Runs the test sequencer.  It uses the M-7xxx sequencer when the instrument selected is an M7 model.
        /// Otherwise, it uses the M-4100 sequencer.  If the user is manually entering the data,
        /// the M-4100 path is used no matter what instrument is selected.
        /// </summary>
        public bool TestSequencer(List<CapBankOverallTestExchange> cTestRows, ECurrentAttenuation eCurrentAttenuation)
        {
            // Manual entry goes to the M-4100 path even on an M7x00 instrument, because only that
            // path offers ManualExtReferenceDialog for typed-in readings.
            if (DTAInstrument.SelectedInstrument.Capabilities.IsM7x00 && !ConfigurationParams.ManualDataEntry)
            {
                return TestSequencerM7(cTestRows);
            }
            else
            {
                return TestSequencerM4(cTestRows, eCurrentAttenuation);
            }
        }

        /// <summary>
        /// Set up the M-7xxx test parameters
        /// </summary>
        public bool TestSequencerM7(List<CapBankOverallTestExchange> cTestRows)
        {
            // Parameters and results are parallel arrays, one entry per row of cTestRows; the loop
            // after the dialog pairs cResults[r] with cM7TestParams[r].
            CapBankOverallM7TestParameters[] cM7TestParams = 
                new CapBankOverallM7TestParameters[cTestRows.Count];
            TapChangerTestResults[] cResults = SetupM7TestResults(cTestRows.Count);

            // Only the first circuit description returned is used, so every row gets the same
            // circuit whatever its overall test type.
            ECircuitDescription[] ePFCircuitDescriptions =
                ((CapacitorBank)m_oModel.CurrentSessionApparatus).GetOverallCircuitDescriptions(DTAInstrument.InstrumentConfiguration);

            int iPFParam = 0;
            // The frequency passed is the session line frequency: a 50 Hz line gives FREQ_50HZ,
            // anything else gives FREQ_60HZ.
            EBaseFrequency oFrequency = (Dta.SessionPreferences.LineFrequency == Infrastructure.ELineFrequency.Hertz50)
                ? EBaseFrequency.FREQ_50HZ : EBaseFrequency.FREQ_60HZ;

            for (int r = 0; r < cTestRows.Count; r++)
            {
                // iPFParam advances in step with r, so parameter r is built from row r and
                // receives r as its row argument.
                cM7TestParams[iPFParam++] =
                    new CapBankOverallM7TestParameters(UnitLabel(cTestRows[r].CapBankOverallTest),
                        cTestRows[r].CapBankOverallTestType,
                        ePFCircuitDescriptions[0], cTestRows[r].CapBankOverallTest.RequestedTestkV,
                        r, oFrequency);
            }

            // Set up the labels
            List<GridRowList> cTestLabels = SetupCapBankDisplayLabels(cM7TestParams);

            TestParameters[] cTestParams = cM7TestParams;
            // TestRow is what the result loop uses to find the row each result belongs to, so this
            // must run before the dialog opens and before that loop.
            SetupPFRowNumbers(cTestParams, cTestRows);

            DTAInstrument.SelectedInstrument.LTCPosition = 0; // ensures that we don't have LTC at tap -1

            // Open the TestProgress dialog, which shows a TestProgress form
            CapBankM7TestProgress oTestProgressDlg = new CapBankM7TestProgress(DTAInstrument.SelectedInstrument,
                ConfigurationParams, cM7TestParams, cResults, cTestLabels, Model);
            // Blocks until the dialog closes; NumberOfRowsTested is read only on OK and before
            // Dispose, and the dialog is disposed on every outcome.
            DialogResult eDResult = oTestProgressDlg.ShowDialog(DtaDispatcher.DtaMainForm);
            
            int iRowsTested = 0;
            if (eDResult == DialogResult.OK)
            {
                iRowsTested = oTestProgressDlg.NumberOfRowsTested;
            }
            oTestProgressDlg.Dispose();
            oTestProgressDlg = null;
            // A cancelled run leaves the model unchanged: no results are copied and
            // CalculateResults is not run.
            if (eDResult != DialogResult.OK)
            {
                return false;
            }

            // Only the first iRowsTested entries are copied, so a run stopped part way stores the
            // finished rows and leaves the rest as they were in the model.
            for (int r = 0; r < iRowsTested; r++)
            {
                int iTestRow = cM7TestParams[r].TestRow;
                var oOverallTest = cTestRows[iTestRow].CapBankOverallTest;
                 UpdateCapBankResults(oOverallTest, cResults[r]);
            }
                
            // Recomputes derived values for every test of this phase, not just the rows run here.
            CalculateResults();

            return true; // Everything was successful

        }

        /// <summary>
        /// Set up the M-4100 test parameters
        /// </summary>
        public bool TestSequencerM4(List<CapBankOverallTestExchange> cTestRows, ECurrentAttenuation eCurrentAttenuation)
        {
            CapBankOverallM4TestParameters[] cM4TestParams = 
                new CapBankOverallM4TestParameters[cTestRows.Count];
            ExternalReferenceTestResults[] cResults = SetupExternalReferenceTestResults(cTestRows.Count);


            // Set up the PF test parameters
            ECircuitDescription[] ePFCircuitDescriptions =
                ((CapacitorBank)m_oModel.CurrentSessionApparatus).GetOverallCircuitDescriptions(DTAInstrument.InstrumentConfiguration);

            // Maps the attenuation choice to a multiplier passed with each row; a value outside
            // the four cases keeps the default of 1.
            int iAttenuation = 1;
            switch (eCurrentAttenuation)
            {
                case ECurrentAttenuation.x1:
                    iAttenuation = 1;
                    break;
                case ECurrentAttenuation.x10:
                    iAttenuation = 10;
                    break;
                case ECurrentAttenuation.x100:
                    iAttenuation = 100;
                    break;
                case ECurrentAttenuation.x1000:
                    iAttenuation = 1000;
                    break;
            }

            int iPFParam = 0;
            for (int r = 0; r < cTestRows.Count; r++)
            {
                // The external resistance comes from the session preferences and is the same for
                // every row; as on the M7 path, only the first circuit description is used.
                cM4TestParams[iPFParam++] =
                    new CapBankOverallM4TestParameters(UnitLabel(cTestRows[r].CapBankOverallTest),
                        cTestRows[r].CapBankOverallTestType,
                       ePFCircuitDescriptions[0], cTestRows[r].CapBankOverallTest.RequestedTestkV,
                        0, 0, Dta.SessionPreferences.ExternalResistance, iAttenuation, 1);
            }

            // Set up the labels
            List<GridRowList> cTestLabels = SetupCapBankDisplayLabels(cM4TestParams);

            TestParameters[] cTestParams = cM4TestParams;
            SetupPFRowNumbers(cTestParams, cTestRows);

            DialogResult eDResult = DialogResult.None;
            int iRowsTested = 0;
            // Run the test
            if (ConfigurationParams.ManualDataEntry)
            {
                // Set up the IWC data
                CorrectedPowerFactorTestBase[] cIwcTestParams = new CorrectedPowerFactorTestBase[cResults.Length];
                // The manual dialog receives each row's CapacitorBankOverallTest as a
                // CorrectedPowerFactorTestBase, in the same order as cM4TestParams.
                int i = 0;
                foreach (var oOverallTest in cTestRows)
                {
                    cIwcTestParams[i++] = oOverallTest.CapBankOverallTest;
                }

                // Open the manual data dialog
                using (ManualExtReferenceDialog oMPFDlg = new ManualExtReferenceDialog(cM4TestParams,  cResults, cIwcTestParams))
                {
                    eDResult = oMPFDlg.ShowDialog();
                    // With manual entry, every row counts as tested once the dialog returns; the
                    // OK check below still decides whether anything is kept.
                    iRowsTested = cM4TestParams.Length;
                }
            }
            else
            {
                // Open the auto data dialog
                CapBankM4TestProgress oTestProgressDlg = new CapBankM4TestProgress(DTAInstrument.SelectedInstrument,
                    ConfigurationParams, cM4TestParams, cResults, cTestLabels);
                eDResult = oTestProgressDlg.ShowDialog(DtaDispatcher.DtaMainForm);
                if (eDResult == DialogResult.OK)
                {
                    iRowsTested = oTestProgressDlg.NumberOfRowsTested;
                }
                oTestProgressDlg.Dispose();
                oTestProgressDlg = null;
            }

            // Update the model only if the user didn't cancel the test
            if (eDResult != DialogResult.OK)
            {
                return false;
            }

            // Same copy-back as the M7 path: result r goes to the row named by
            // cM4TestParams[r].TestRow.
            for (int r = 0; r < iRowsTested; r++)
            {
                int iTestRow = cM4TestParams[r].TestRow;
                var oOverallTest = cTestRows[iTestRow].CapBankOverallTest;
                UpdateCapBankResults(oOverallTest, cResults[r]);
            }

            // Do some math
            CalculateResults();

            return true; // Everything was successful
        }

        /// <summary>
        /// Create the M-7xxx test results array
        /// </summary>
        private TapChangerTestResults[] SetupM7TestResults(int iCount)
        {
            // Every slot is pre-created and tagged CapacitanceBushingTap so the dialog has an
            // object for each row; slots past the rows tested are never read.
            TapChangerTestResults[] cResults = new TapChangerTestResults[iCount];

            for (int i = 0; i < iCount; i++)
            {
                TapChangerTestResults oTestResults = new TapChangerTestResults();
                oTestResults.TestType = ETest.CapacitanceBushingTap;
                cResults[i] = oTestResults;
            }

            return cResults;
        }

        /// <summary>
        /// Create the M-4100 External Reference test results array
        /// </summary>
        private ExternalReferenceTestResults[] SetupExternalReferenceTestResults(int iCount)
        {
            ExternalReferenceTestResults[] cResults = new ExternalReferenceTestResults[iCount];

            for (int i = 0; i < iCount; i++)
            {
                ExternalReferenceTestResults oTestResults = new ExternalReferenceTestResults();
                cResults[i] = oTestResults;
            }

            return cResults;
        }

        /// <summary>
        /// Determines the label to display for each Capacitor Bank Overall Test
        /// </summary>
        private string UnitLabel(CapacitorBankOverallTest oTest)
        {
            // Builds "phase-section-group-unit", with the localized "All" text for any number left
            // at int.MinValue; for example, section 2 with group and unit unset gives
            // "<phase>-2-All-All".
            string sLabel = Dta.SessionPreferences.GetPhaseText(oTest.Connections.PhaseDesignation) + "-";
            if (oTest.Connections.SectionNumber == int.MinValue)
            {
                sLabel += Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.CapBankOverall_All;
            }
            else
            {
                sLabel += oTest.Connections.SectionNumber.ToString();
            }
            sLabel += "-";
            if (oTest.Connections.GroupNumber == int.MinValue)
            {
                sLabel += Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.CapBankOverall_All;
            }
            else
            {
                sLabel += oTest.Connections.GroupNumber.ToString();
            }
            sLabel += "-";

            if (oTest.Connections.UnitNumber == int.MinValue)
            {
                sLabel += Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.CapBankOverall_All;
            }
            else
            {
                sLabel += oTest.Connections.UnitNumber.ToString();
            }
            return sLabel;
        }



        /// <summary>
        /// Sets the row numbers for the detailed test limits dialog
        /// </summary>
        private void SetupPFRowNumbers(TestParameters[] cPFTestParams, List<CapBankOverallTestExchange> cTestRows)
        {
            // Requires cTestRows to have at least as many entries as cPFTestParams. TestRow is the
            // list index used to match results back to rows, and GridRow is the row number the
            // user sees.
            int iRow = 0;
            foreach (TestParameters oPFTestParams in cPFTestParams)
            {
                oPFTestParams.TestRow = iRow;  // Index to unified row list
                oPFTestParams.GridRow = cTestRows[iRow].GridRowDisplayNumber;  // Grid row to display
                iRow++;
            }
        }

        /// <summary>
        /// Creates the display labels for the test progress dialog
        /// </summary>
        private List<GridRowList> SetupCapBankDisplayLabels(CapBankOverallM7TestParameters[] cPFTestParams)
        {
            List<GridRowList> oLabels = new List<GridRowList>();
            foreach (CapBankOverallM7TestParameters oTestData in cPFTestParams)
            {
                GridRowList oList = new GridRowList();


                // The test type shown is the localized name of each row's instrument test mode;
                // the M-4100 overload below shows a fixed line-sync external-source label instead.
                string sTestMode = Obsaro.SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(EInstrumentTestMode), oTestData.TestMode);
                oList.AddRow(LocalizedStrings.SR.TestPlanLabel_Circuit,
                    Obsaro.SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oTestData.CircuitDescription));
                oList.AddRow(LocalizedStrings.SR.TestPlanLabel_TestType, sTestMode);
                oList.AddRow(LocalizedStrings.SR.TestPlanLabel_MaxVoltage,
                    String.Format(LocalizedStrings.SR.TestPlanValue_MaxVoltagekV, oTestData.RequestedTestkV));
                oLabels.Add(oList);

            }
            return oLabels;
        }
        /// <summary>
        /// Creates the display labels for the test progress dialog
        /// </summary>
        private List<GridRowList> SetupCapBankDisplayLabels(CapBankOverallM4TestParameters[] cPFTestParams)
        {
            List<GridRowList> oLabels = new List<GridRowList>();
            foreach (CapBankOverallM4TestParameters oTestData in cPFTestParams)
            {
                GridRowList oList = new GridRowList();

                oList.AddRow(LocalizedStrings.SR.TestPlanLabel_Circuit,
                    Obsaro.SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oTestData.CircuitDescription));
                oList.AddRow(LocalizedStrings.SR.TestPlanLabel_TestType, LocalizedStrings.SR.TestPlan_LineSyncExternalSource);
                oList.AddRow(LocalizedStrings.SR.TestPlanLabel_MaxVoltage,
                    String.Format(LocalizedStrings.SR.TestPlanValue_MaxVoltagekV, oTestData.MaxKVolts));
                oLabels.Add(oList);

            }
            return oLabels;
        }

        /// <summary>
        /// Calculates overall results for the capacitor bank tests
        /// </summary>
        protected override void CalculateResults()
        {
            // Runs the same pass over the three lists; the group-list pass is also where balancing
            // currents are recalculated.
            CalculateResults(m_oModel.GetCapacitorBankOverallTestList(), m_ePhaseDesignation,
                ECapBankOverallTestType.Phase);
            CalculateResults(m_oModel.GetCapacitorBankOverallGroupTestList(), m_ePhaseDesignation,
                ECapBankOverallTestType.Group);
            CalculateResults(m_oModel.GetCapacitorBankOverallNeutralTestList(), m_ePhaseDesignation,
                ECapBankOverallTestType.NeutralToGround);
        }

        private void CalculateResults(List<CapacitorBankOverallTest> cTestList,
            EPhaseDesignations ePhaseDesignation, ECapBankOverallTestType eCapBankOverallTestType)
        {
            // A list the model has not created yet is skipped rather than treated as an error.
            if (cTestList == null)
            {
                return;
            }
            CapacitorBankNameplate oNameplate = (CapacitorBankNameplate)m_oModel.Nameplate;
            foreach (CapacitorBankOverallTest oTest in cTestList)
            {
                if (oTest.Connections.PhaseDesignation == ePhaseDesignation)
                {
                    // Pfc = Pfm × CorrectionFactor, so 0.50 × 0.90 gives 0.45; if either input is
                    // missing, Pfc is set to missing so an older value does not remain.
                    if (oTest.Pfm != double.MinValue && oTest.CorrectionFactor != double.MinValue)
                    {
                        oTest.Pfc = oTest.Pfm * oTest.CorrectionFactor;
                    }
                    else
                    {
                        oTest.Pfc = double.MinValue;
                    }
                    
                    oTest.DeltaCapacitance = ComputeDeltaCapacitance(oTest, eCapBankOverallTestType, oNameplate);
                    // Only a group test covering the whole phase, with section, group and unit all
                    // unset, triggers the balancing-current pass. That pass rereads every phase
                    // from the group list, so it runs once per such test found.
                    if (eCapBankOverallTestType == ECapBankOverallTestType.Group &&
                        oTest.Connections.SectionNumber == int.MinValue &&
                        oTest.Connections.GroupNumber == int.MinValue &&
                        oTest.Connections.UnitNumber == int.MinValue)
                    {
                        CalculateBalancingCurrents(oNameplate);
                    }
                }
            }
        }

        /// <summary>
        /// Computes the percent deviation of the measured capacitance from the nameplate capacitance
        /// </summary>
        private double ComputeDeltaCapacitance(CapacitorBankOverallTest oOverallTest,
            ECapBankOverallTestType eCapBankOverallTestType, CapacitorBankNameplate oNameplate)
        {
            CapBankCapacitorFields oCapacitor = null;
            // Phase and group tests look up the phase capacitor by CapId, and neutral-to-ground
            // tests look up the neutral capacitor; any other type leaves oCapacitor null and the
            // result missing.
            switch (eCapBankOverallTestType)
            {
                case ECapBankOverallTestType.Phase:
                case ECapBankOverallTestType.Group:
                    oCapacitor = CapBankCapacitorFields.GetCapacitorNameplate(oNameplate.CapBankCapacitor.PhaseCapacitor, oOverallTest.CapId);
                    break;
                case ECapBankOverallTestType.NeutralToGround:
                    oCapacitor = CapBankCapacitorFields.GetCapacitorNameplate(oNameplate.CapBankCapacitor.NeutralCapacitor, oOverallTest.CapId);
                    break;
            }

            double dNameplateCapacitance = double.MinValue;
            if (oCapacitor != null)
            {
                dNameplateCapacitance = oCapacitor.Capacitance;
            }

            double dDeltaCapacitance = double.MinValue;
            if (oOverallTest.MeasuredCapacitance != double.MinValue && dNameplateCapacitance != double.MinValue)
            {
                // Percent deviation from nameplate: a measured 10200 against a nameplate 10000
                // gives 100 × 200 / 10000 = 2.0.
                dDeltaCapacitance = 100.0 * ((oOverallTest.MeasuredCapacitance - dNameplateCapacitance) / dNameplateCapacitance);
            }
            return dDeltaCapacitance;
        }

        /// <summary>
        /// Fills the per-phase balancing currents and the current imbalance in the model's
        /// balancing-current record. Each phase uses its whole-phase group test. A phase with no
        /// such test, or one missing a value, keeps whatever the record already held.
        /// </summary>
        public void CalculateBalancingCurrents(CapacitorBankNameplate oNameplate)
        {
            List<CapacitorBankOverallTest> cTestList = m_oModel.GetCapacitorBankOverallGroupTestList();
            if (cTestList == null || cTestList.Count == 0)
            {
                return;
            }
            EPhaseDesignations eStartPhase = EPhaseDesignations.PhaseA;
            EPhaseDesignations eEndPhase = EPhaseDesignations.PhaseC;

            // Three-phase banks cover A through C and single-phase banks only A; an undefined
            // phase count writes nothing.
            switch (oNameplate.Phases)
            {
                case ENumPhases.Three:
                    break;
                case ENumPhases.Single:
                    eEndPhase = EPhaseDesignations.PhaseA;
                    break;
                case ENumPhases.Undefined:
                    return;
                default:
                    break;
            }

            double dFrequency = Dta.SessionPreferences.CyclesReferenceFrequency;
            if (oNameplate.kV == double.MinValue)
            {
                return;
            }
            // Line-to-neutral voltage in volts from the line kV; for example, 13.8 kV gives 13800
            // / √3 ≈ 7967 V.
            double dPhaseInputKV = oNameplate.kV * 1000.0 / Math.Sqrt(3.0);


            // Angular frequency 2πf from the session reference frequency; 60 Hz gives about 377.
            double dOmegaC = 2.0 * Math.PI * dFrequency;

            double dK = (dPhaseInputKV)* dOmegaC;
            var oBalancingCurrents = m_oModel.GetCapacitorBankBalancingCurrents();
            // Steps the enum by increment, so it visits every enum value numbered between the
            // start and end phase.
            for (EPhaseDesignations ePhase = eStartPhase; ePhase <= eEndPhase; ePhase++)
            {
                int iTestIdx = m_oModel.GetCapBankOverallTestIdx(cTestList, ePhase, int.MinValue, int.MinValue, int.MinValue);
                if (iTestIdx != int.MinValue)
                {
                    CapacitorBankOverallTest oOverallTest = cTestList[iTestIdx];
                    // The test's mA and TestkV must be present as well, although only
                    // MeasuredCapacitance enters the formula below.
                    if (oOverallTest.mA != double.MinValue && oOverallTest.TestkV != double.MinValue &&
                        oOverallTest.MeasuredCapacitance != double.MinValue)
                    {
                        double dBalancingCurrent = double.MinValue;
                        // Current = V·ω·C with the capacitance scaled by 1e-12; for example, 7967
                        // V × 377 × (10000 × 1e-12) ≈ 0.030.
                        dBalancingCurrent = dK * (oOverallTest.MeasuredCapacitance * .000000000001);
                        switch (ePhase)
                        {
                            case EPhaseDesignations.PhaseA:
                                oBalancingCurrents.PhaseA_BalancingCurrent = dBalancingCurrent;
                                break;
                            case EPhaseDesignations.PhaseB:
                                oBalancingCurrents.PhaseB_BalancingCurrent = dBalancingCurrent;
                                break;
                            case EPhaseDesignations.PhaseC:
                                oBalancingCurrents.PhaseC_BalancingCurrent = dBalancingCurrent;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // With a single phase there is nothing to balance against, so DeltaI is Phase A's
            // current and PctDeltaI is fixed at 100.
            if (oNameplate.Phases == ENumPhases.Single)
            {
                oBalancingCurrents.DeltaI = oBalancingCurrents.PhaseA_BalancingCurrent;
                oBalancingCurrents.PctDeltaI = 100.0; // By definition
                return;
            }
            // The imbalance needs all three currents plus nameplate MVAR and kV; if any is
            // missing, DeltaI and PctDeltaI keep their earlier values.
            if (oBalancingCurrents.PhaseA_BalancingCurrent == double.MinValue ||
                oBalancingCurrents.PhaseB_BalancingCurrent == double.MinValue ||
                oBalancingCurrents.PhaseC_BalancingCurrent == double.MinValue ||
                oNameplate.MVAR == double.MinValue ||
                oNameplate.kV == double.MinValue)
            {
                return;
            }
            // Compute Delta I
            double dIA = oBalancingCurrents.PhaseA_BalancingCurrent; // assumed ref. at 0 degrees
            double dIB = oBalancingCurrents.PhaseB_BalancingCurrent;  // assumed ref. at 120 degrees
            double dIC = oBalancingCurrents.PhaseC_BalancingCurrent; // assumed ref. at 240 degrees
            // Phase A lies on the x axis, B at +120° and C at −120° (the same as 240°), and DeltaI
            // is the magnitude of their vector sum. Equal currents cancel to 0; IA = IB = 1 with
            // IC = 0 gives x = 0.5 and y ≈ 0.866, so the magnitude is 1.
            double dIBx = dIB * Math.Cos(2.0 * Math.PI / 3.0);
            double dICx = dIC * Math.Cos(-2.0 * Math.PI / 3.0);
            double dIBy = dIB * Math.Sin(2.0 * Math.PI / 3.0);
            double dICy = dIC * Math.Sin(-2.0 * Math.PI / 3.0);
            oBalancingCurrents.DeltaI = Math.Sqrt(Math.Pow(dIA + dIBx + dICx, 2.0) + Math.Pow(dIBy + dICy, 2.0));

            // Rated per-phase current is per-phase VAR over phase voltage. 3 MVAR at 13.8 kV gives
            // 1,000,000 / 7967 ≈ 125.5, so a DeltaI of 1 gives a PctDeltaI of about 0.80.
            double dRatedCurrent = (oNameplate.MVAR * 1000000.0 / 3.0) /
                ((oNameplate.kV * 1000) / Math.Sqrt(3.0)); // MVAR includes all 3 phases
            oBalancingCurrents.PctDeltaI = 100.0 * (oBalancingCurrents.DeltaI / dRatedCurrent);
        }
    }
}
