/*
 * Runs a single-phase leakage reactance test, then works out percent reactance, percent impedance
 * and how far each deviates from a benchmark. TestSequencer builds parameters and empty results
 * for the selected rows, using the nameplate expected impedance to choose a recommended current
 * band. It then either shows a manual entry dialog prefilled from stored results or runs the
 * instrument through a progress dialog. Completed results are written back to the row, and
 * CalculateResults converts them to percentages on the nameplate base MVA and kV. Benchmarks come
 * from the highest-indexed session above the current one that holds valid values for the same
 * nameplate and phase, and fall back to the nameplate impedance; double.MinValue marks a missing
 * or failed value throughout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// <para>
    /// Leakage Reactance test plans for testing a single phase (i.e. <see cref="Obsaro.SFRA6DataModel.LRSinglePhase"/> objects).
    /// </para>
    /// </summary>
    public class LRSinglePhaseTestPlan : BaseTestPlan
    {
        /// <summary>
        /// Winding pair used for every nameplate lookup and to filter each session's single-phase
        /// lists.
        /// </summary>
        private EWindingPairs m_eWindingPair;
        /// <summary>
        /// HV mode passed to the circuit description lookup. In any mode except TwoChannel it also
        /// adds circuit, test type and voltage lines to the display labels. With the two-argument
        /// constructor it keeps its default value.
        /// </summary>
        private EHVMode m_eHVMode;

        /// <summary>
        /// <para>
        /// Constructor calling base to do initialization.
        /// </para>
        /// </summary>
        /// <param name="oModel">Serializable data model that keeps and persists all SFRA data.</param>
        /// <param name="eWindingPair"><see cref="EWindingPairs"/> enum value corresponding to either primary winding and secondary winding.</param>
        public LRSinglePhaseTestPlan(DataModel oModel, EWindingPairs eWindingPair)
        {
            Model = oModel;
            m_eWindingPair = eWindingPair;
        }
        /// <summary>
        /// Behaves like the two-argument constructor and also fixes the HV mode used for circuit
        /// lookup and display labels.
        /// </summary>
        public LRSinglePhaseTestPlan(DataModel oModel, EWindingPairs eWindingPair, EHVMode eHVMode) : this(oModel, eWindingPair)
        {
            this.m_eHVMode = eHVMode;
        }

        /// <summary>
        /// <para>
        /// Performs the Leakage Reactance test.
        /// </para>
        /// </summary>
        /// <param name="cSelectedRows">Row positions containing actively selected LRPP nameplate names in the Overview panel. That is the LRPP rows being tested.</param>
        /// <param name="oLRSinglePhase">Currently selected LRSinglePhase.</param>
        /// <param name="cGridRows">List of rows selected on the Overview panel.</param>
        /// <returns>
        ///     <c>true</c> if test was successful; <c>false</c> if failed.
        /// </returns>
        public bool TestSequencer(List<int> cSelectedRows,
                                  LRSinglePhase oLRSinglePhase,
                                  List<int> cGridRows)
        {
            // evaluates Expected k factor for each LRTest in a given LRSinglePhase based on Recommended Test Amps Table in instruction manual
            LeakageReactanceTestParameters[] cTestParams = new LeakageReactanceTestParameters[cSelectedRows.Count];
            // The parameter and result arrays run parallel to cSelectedRows and to the test list
            // built below, with one entry per selected row.
            LeakageReactanceTestResults[] cTestResults = new LeakageReactanceTestResults[cSelectedRows.Count];
            List<LRTest> cSelectedTestRows = new List<LRTest>();
            List<ECircuitDescription> cCircuitDescriptions = new List<ECircuitDescription>();
            // Each selected row adds the single-phase's LRTestA together with its phase A circuit
            // description; the loop variable itself is not read here.
            foreach (int n in cSelectedRows)
            {
                LRTest oLRTest = oLRSinglePhase.LRTestA;
                ECircuitDescription eCircuitDescription = oLRSinglePhase.GetLRCircuitDescription(this.m_eHVMode, EPhaseDesignations.PhaseA, Model, this.m_eWindingPair, false);
                cSelectedTestRows.Add(oLRTest);
                cCircuitDescriptions.Add(eCircuitDescription);
            }
            // SetupTestParams computes the recommended current and requested kV for each entry.
            // SetupTestResults then fills the result array with empty objects for the dialogs to
            // write into.
            SetupTestParams(cTestParams, oLRSinglePhase, cSelectedTestRows, cCircuitDescriptions);
            SetupTestResults(cTestResults, cSelectedTestRows);
            
            // Tags each parameter with its selected row and grid row by position, so cGridRows
            // must hold at least as many entries as cSelectedRows.
            for (int n = 0; n < cSelectedRows.Count; n++)
            {
                cTestParams[n].TestRow = cSelectedRows[n];
                cTestParams[n].GridRow = cGridRows[n];
            }

            List<GridRowList> oDisplayLabels = SetupLeakageReactanceDisplayLabels(cSelectedTestRows, cTestParams);

            DialogResult eResult = DialogResult.None;
            int iCompletedTests = 0;

            // For manual entry the results are prefilled from the values already stored on the
            // row, so the dialog shows them for editing, and every row counts as completed once
            // the dialog closes.
            if (ConfigurationParams.ManualDataEntry)
            {
                for (int i = 0; i < cSelectedTestRows.Count; i++)
                {
                    cTestResults[i].kVoltsMeasured1 = cSelectedTestRows[i].LRResultsFields.Voltage;
                    cTestResults[i].MilliAmpsMeasured1 = cSelectedTestRows[i].LRResultsFields.Current;
                    cTestResults[i].Watts = cSelectedTestRows[i].LRResultsFields.Watts;
                    cTestResults[i].Impedance = cSelectedTestRows[i].LRResultsFields.Impedance;
                    cTestResults[i].Inductance = cSelectedTestRows[i].LRResultsFields.Inductance;
                    cTestResults[i].Resistance = cSelectedTestRows[i].LRResultsFields.Resistance;
                    cTestResults[i].Reactance = cSelectedTestRows[i].LRResultsFields.Reactance;
                    cTestResults[i].PowerFactor = cSelectedTestRows[i].LRResultsFields.Pfm;
                }
                ManualLReactanceDialog frmManual = new ManualLReactanceDialog(cTestParams, cTestResults, false);
                eResult = frmManual.ShowDialog();
                // The count is set before the dialog result is checked; if the dialog is not
                // closed with OK the method returns false below and nothing is written back.
                iCompletedTests = cTestResults.Length;
                frmManual.Dispose();
            }
            else
            {
                // For an instrument run, only an OK close takes the number of rows the progress
                // form reports as tested, which can be fewer than were selected.
                MInstrument selectedInstrument = DTAInstrument.SelectedInstrument;
                ConfigurationParameters configParams = ConfigurationParams;
                TestParameters[] testParams = cTestParams;
                using (LeakageReactanceTestProgress frmProgress = new LeakageReactanceTestProgress(selectedInstrument, configParams, testParams, cTestResults, oDisplayLabels))
                {
                    eResult = frmProgress.ShowDialog(DtaDispatcher.DtaMainForm);
                    if (eResult == DialogResult.OK)
                    {
                        iCompletedTests = frmProgress.NumberOfRowsTested;
                    }
                }
            }

            // Any close other than OK leaves the stored row untouched and reports failure.
            if (eResult != DialogResult.OK)
            {
                return false;
            }

            // Only the first iCompletedTests results are copied back, in the same order as the
            // test list.
            for (int i = 0; i < iCompletedTests; i++)
            {
                UpdateLeakageReactanceResults(cSelectedTestRows[i], cTestResults[i]);
            }

            // Recomputes percentages and benchmark deltas from the measurements just written.
            CalculateResults(oLRSinglePhase, oLRSinglePhase.LRTestA);
            return true;
        }

        /// <summary>
        /// Builds one label list per test for the progress dialog. Mode and phase are always shown;
        /// circuit, line-synchronised frequency and requested voltage are added when the HV mode is
        /// not TwoChannel. cTestParams must be parallel to cLRTest.
        /// </summary>
        private List<GridRowList> SetupLeakageReactanceDisplayLabels(List<LRTest> cLRTest,
                                                                     LeakageReactanceTestParameters[] cTestParams)
        {
            List<GridRowList> cDisplayLabels = new List<GridRowList>();
            for (int i = 0; i < cLRTest.Count; i++)
            {
                GridRowList oGridRowList = new GridRowList();
                LRTest oLRTest = cLRTest[i];
                oGridRowList.AddRow(SR.TestPlanLReact_TestMode, SR.TestPlanLReact_SinglePhase);
                oGridRowList.AddRow(SR.TestPlanLReact_TestPhase, Dta.SessionPreferences.GetPhaseText(oLRTest.LRResultsFields.PhaseDesignations));
                if(this.m_eHVMode != EHVMode.TwoChannel)
                {
                    oGridRowList.AddRow(SR.TestPlanLabel_Circuit, Dta7DataModelLib.Localizer.EnumString(typeof (ECircuitDescription), cTestParams[i].CircuitDescription));
                    string time = string.Format(SR.TestPlanValue_LineFrequencyHz, SR.TestPlanValue_LineSync, Dta.SessionPreferences.CyclesReferenceFrequency);
                    oGridRowList.AddRow(SR.TestPlanLabel_TestType, time);
                    oGridRowList.AddRow(SR.TestPlanLabel_Voltage, FormatVolts(cTestParams[i].RequestedTestkV));
                }
                cDisplayLabels.Add(oGridRowList);
            }
            return cDisplayLabels;
        }

        /// <summary>
        /// Derives the expected impedance from the benchmark percent impedance, the inverse of
        /// CalcPercentLoad: 10 × percent × kV² / (1000 × MVA), rounded to three places. For
        /// example, a 10 % benchmark on a 13.8 kV, 50 MVA nameplate gives 10 × 10 × 190.44 / 50000
        /// = 0.381. The local named IMPEDANCE_IF_ERROR holds the result and stays double.MinValue
        /// when the nameplate is missing or the configuration is not one of the six listed below.
        /// </summary>
        private double CalculateExpectedImpedance(LRSinglePhase oLRSinglePhase, LRTest oLRTest)
        {
            double IMPEDANCE_IF_ERROR = double.MinValue;

            LReactanceNameplate oLReactanceNP = m_oModel.FindLReactanceNameplate(oLRSinglePhase.LRNameplateId, m_eWindingPair);
            if (null == oLReactanceNP)
            {
                return IMPEDANCE_IF_ERROR;
            }

            double dZBaseMVA = oLReactanceNP.LReactanceFields.BaseMVA;
            double dZBasekV = oLReactanceNP.LReactanceFields.BasekV;

            double dConversionFactor = 1000.0*dZBaseMVA;
            // A base kV of zero or double.MinValue leaves the square at 0. The expected impedance
            // then falls outside every band, and the default recommended-current text is used.
            double dSquareKV = 0;
            if ((dZBasekV != 0.0) && (dZBasekV != double.MinValue))
            {
                dSquareKV = dZBasekV * dZBasekV;
            }

            double dBmpReactance = 0.0;
            double dBmpImpedance = 0.0;
            GetBenchmarkReactanceAndImpedance(oLRSinglePhase, oLRTest, ref dBmpReactance, ref dBmpImpedance);

            const double TEN_KV = 10.0;
            EConfiguration eConfig = m_oModel.Configuration;

            // Only these six configurations yield an expected impedance. CalcPercentLoad checks
            // the same set, so the two lists have to stay in step.
            if (EConfiguration.AutoTransformer == eConfig ||
                 EConfiguration.AutotransformerWithTertiary == eConfig ||
                 eConfig == EConfiguration.AutoTransformerWithTertiaryAndQBoosterConfiguration ||
                 eConfig == EConfiguration._2WindingTransformerQBooster ||
                   EConfiguration.AutoTransformerQBooster == eConfig ||
                EConfiguration.AutoTransformerWithQBooster == eConfig )
            {
                IMPEDANCE_IF_ERROR = (TEN_KV * dBmpImpedance * dSquareKV) / dConversionFactor;
                IMPEDANCE_IF_ERROR = System.Math.Round(IMPEDANCE_IF_ERROR, 3);
            }

            return IMPEDANCE_IF_ERROR;
        }

        /// <summary>
        /// Maps the expected impedance to a recommended current range through fixed bands; for
        /// example, 0.381 falls in [0.001, 1) and yields 5 to 50. Values below 0.001, at or above
        /// 750, NaN, or the double.MinValue error value return the default text instead.
        /// </summary>
        private String RecommendedTestCurrent(double dExpectedImpedance)
        {
            //performs recommended amp calc based on Instruction Manual table.
            double dMinAmps = 0.0;
            double dMaxAmps = 0.0;
            if ((dExpectedImpedance >= 0.001)&&(dExpectedImpedance < 1.0))
            {
                dMinAmps = 5.0;
                dMaxAmps = 50.0;
            }
            else if ((dExpectedImpedance >= 1.0)&&(dExpectedImpedance < 10.0))
            {
                dMinAmps = 2.0;
                dMaxAmps = 20.0;
            }
            else if ((dExpectedImpedance >= 10.0) && (dExpectedImpedance < 40.0))
            {
                dMinAmps = 1.0;
                dMaxAmps = 10.0;
            }
            else if ((dExpectedImpedance >= 40.0) && (dExpectedImpedance < 100.0))
            {
                dMinAmps = 0.5;
                dMaxAmps = 4.0;
            }
            else if ((dExpectedImpedance >= 100.0) && (dExpectedImpedance < 750.0))
            {
                dMinAmps = 0.5;
                // In the top band the upper limit shrinks as impedance grows: 200 gives 400 / 200
                // = 2.0. It stays above the 0.5 lower limit right up to the band edge at 750,
                // where it is about 0.533.
                dMaxAmps = 400.0 / dExpectedImpedance;
            }
            else
            {
                return SR.TestPlanLReact_DefaultRecommendedAmps;
            }

            return string.Format(SR.TestPlanLReact_RecommendedAmps, dMinAmps, dMaxAmps);
        }

        private void SetupTestParams(LeakageReactanceTestParameters[] cPFTestParams,
                                     LRSinglePhase oLRSinglePhase,
                                     List<LRTest> cSelectedTestRows,
                                     List<ECircuitDescription> cCircuitDescriptions)
        {
            // i indexes the output array and cCircuitDescriptions in step with the list, so both
            // must be at least as long as cSelectedTestRows.
            int i = 0;
            foreach (LRTest oLRTest in cSelectedTestRows)
            {
                LeakageReactanceTestParameters oTestParams = new LeakageReactanceTestParameters(DTAInstrument.InstrumentConfiguration);
                double dExpectedImpedance = CalculateExpectedImpedance(oLRSinglePhase, oLRTest);
                string strRecommendedAmps = RecommendedTestCurrent(dExpectedImpedance);
                oTestParams.RecommendedAmps = strRecommendedAmps;
                oTestParams.TestPhase = Dta.SessionPreferences.GetPhaseText(oLRTest.LRResultsFields.PhaseDesignations);

                // VoltageOut is divided by 1000 to give the requested kV; for example, 10000
                // becomes 10.
                oTestParams.RequestedTestkV = oLRTest.LRResultsFields.VoltageOut / 1000;
                oTestParams.CircuitDescription = cCircuitDescriptions[i];
                // Any line frequency other than 60 Hz is sent as 50 Hz.
                oTestParams.BaseFrequency = Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60 ? EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ;
                cPFTestParams[i] = oTestParams;
                i++;
            }
        }

        /// <summary>
        /// Puts a new, empty result object in each slot that matches an entry of the test list.
        /// </summary>
        private void SetupTestResults(LeakageReactanceTestResults[] cPFTestResults, List<LRTest> cSelectedTestRows)
        {
            int i = 0;
            foreach (LRTest oLRTest in cSelectedTestRows)
            {
                LeakageReactanceTestResults oTestResults = new LeakageReactanceTestResults();
                cPFTestResults[i++] = oTestResults;
            }
        }

        /// <summary>
        /// <para>
        /// Performs calculations for TestRow in each LRPerPhase object of each DtaSession, for LRPerPhase objects within a session
        /// matching this winding pair.
        /// </para>
        /// </summary>
        public void CalculateResultsAllSessions()
        {
            // Sessions are walked from the highest index down to 0. Each CalculateResults call
            // still takes its benchmark from sessions above CurrentDtaSessionIndex, not from
            // sessions above the one being recalculated.
            int cntSessions = m_oModel.DtaSession.Count;

            // from last session to current session.
            for (int i = cntSessions - 1; i >= 0; i--)
            {
                DtaSession oSession = m_oModel.DtaSession[i];

                List<LRSinglePhase> cFilteredLRPerPhase = m_oModel.GetLRSinglePhaseList(oSession, m_eWindingPair);

                foreach (LRSinglePhase oLRPerPhase in cFilteredLRPerPhase)
                {
                    CalculateResults(oLRPerPhase, oLRPerPhase.LRTestA);
                }
            }
        }

        /// <summary>
        /// Converts the stored reactance and impedance to percent, looks up the benchmarks and
        /// stores all six values on the row. A delta stays double.MinValue when either the
        /// percentage or the benchmark is missing, or when the benchmark is zero, which also keeps
        /// the division from dividing by zero.
        /// </summary>
        private void CalculateResults(LRSinglePhase oLRSinglePhase, LRTest oTestRow)
        {
            double dPercentReactance = CalcPercentLoad(oLRSinglePhase, oTestRow.LRResultsFields.Reactance);
            double dPercentImpedance = CalcPercentLoad(oLRSinglePhase, oTestRow.LRResultsFields.Impedance);

            double dBenchReactance = 0.0;
            double dBenchImpedance = 0.0;
            GetBenchmarkReactanceAndImpedance(oLRSinglePhase, oTestRow, ref dBenchReactance, ref dBenchImpedance);

            double dDeltaBenchReactance = double.MinValue;
            double dDeltaBenchImpedance = double.MinValue;

            if (dPercentReactance != double.MinValue && dBenchReactance != double.MinValue && dBenchReactance != 0)
            {
                // The delta is the percent deviation from the benchmark. For example, a measured
                // 10.5 % against a benchmark of 10 % gives +5.000.
                dDeltaBenchReactance = System.Math.Round(100.0 * (dPercentReactance - dBenchReactance) / dBenchReactance, 3);
            }

            if (dPercentImpedance != double.MinValue && dBenchImpedance != double.MinValue && dBenchImpedance != 0)
            {
                dDeltaBenchImpedance = System.Math.Round(100.0 * (dPercentImpedance - dBenchImpedance) / dBenchImpedance, 3);
            }

            //set values into row
            oTestRow.LRReactanceFields.PercentReactance = System.Math.Round(dPercentReactance, 3);
            // Math.Round returns values as large as double.MinValue unchanged, so error markers
            // are stored as they are.
            oTestRow.LRImpedanceFields.PercentImpedance = System.Math.Round(dPercentImpedance, 3);

            oTestRow.LRReactanceFields.BmpReactance = System.Math.Round(dBenchReactance, 3);
            oTestRow.LRImpedanceFields.BmpImpedance = System.Math.Round(dBenchImpedance, 3);

            oTestRow.LRReactanceFields.DeltaBmpReactance = dDeltaBenchReactance;
            oTestRow.LRImpedanceFields.DeltaBmpImpedance = dDeltaBenchImpedance;
        }

        /// <summary>
        /// Searches sessions from the highest index down to just above CurrentDtaSessionIndex for a
        /// single-phase entry with the same nameplate id and phase designation. It takes the first
        /// one whose percent reactance and impedance are both set and non-zero and whose rating is
        /// not MTMView. A matching entry that fails those checks does not end the search.
        /// </summary>
        private void GetBenchmarkReactanceAndImpedance(LRSinglePhase oLRPerPhaseBeingTested, LRTest oLRTestBeingTested, ref double dBenchmarkReactance, ref double dBenchmarkImpedance)
        {
            int cntSessions = m_oModel.DtaSession.Count;

            // from last session to current session.
            for (int i = cntSessions - 1; i > m_oModel.CurrentDtaSessionIndex; i--)
            {
                DtaSession oSession = m_oModel.DtaSession[i];

                LRTest oLRTest = null;

                List<LRSinglePhase> cFilteredLRPerPhase = m_oModel.GetLRSinglePhaseList(oSession, m_eWindingPair);

                foreach (LRSinglePhase oLRPerPhase in cFilteredLRPerPhase)
                {
                    if ((oLRPerPhase.LRNameplateId == oLRPerPhaseBeingTested.LRNameplateId) &&
                        (oLRPerPhase.LRTestA.LRResultsFields.PhaseDesignations == oLRTestBeingTested.LRResultsFields.PhaseDesignations))
                    {
                        oLRTest = oLRPerPhase.LRTestA;

                        if (oLRTest.LRReactanceFields.PercentReactance != double.MinValue &&
                            oLRTest.LRReactanceFields.PercentReactance != 0.0 &&
                            oLRTest.LRImpedanceFields.PercentImpedance != double.MinValue &&
                            oLRTest.LRImpedanceFields.PercentImpedance != 0.0 &&
                            oLRTest.TesterRating != ETestRatings.MTMView)
                        {
                            dBenchmarkReactance = oLRTest.LRReactanceFields.PercentReactance;
                            dBenchmarkImpedance = oLRTest.LRImpedanceFields.PercentImpedance;
                            return;
                        }
                    }
                }
            }

            // failed to find benchmark in any session. Use current session (from nameplate) then.
            LReactanceNameplate oLRPerPhaseNP = m_oModel.FindLReactanceNameplate(oLRPerPhaseBeingTested.LRNameplateId, m_eWindingPair);
            // With no earlier result, the nameplate impedance serves as the benchmark for both
            // reactance and impedance.
            if (oLRPerPhaseNP != null)
            {
                dBenchmarkReactance = dBenchmarkImpedance = oLRPerPhaseNP.LReactanceFields.Impedance;
                return;
            }

            // OK, nothing at all. Return error. 
            dBenchmarkReactance = dBenchmarkImpedance = double.MinValue;
        }

        /// <summary>
        /// Converts a measured reactance or impedance to percent on the nameplate base: value ×
        /// 1000 × MVA / (kV² × 10). For example, 0.381 on 13.8 kV and 50 MVA gives 0.381 × 50000 /
        /// 1904.4 ≈ 10.0. Returns double.MinValue when the input is already double.MinValue, the
        /// nameplate is missing, base kV is zero or double.MinValue, or the configuration is not
        /// one of the listed six.
        /// </summary>
        private double CalcPercentLoad(LRSinglePhase oLRSinglePhase, double dSum)
        {
            double PERCENT_LOAD_IF_ERROR = double.MinValue;

            if (dSum == double.MinValue)
            {
                return PERCENT_LOAD_IF_ERROR;
            }

            LReactanceNameplate oLReactanceNP = m_oModel.FindLReactanceNameplate(oLRSinglePhase.LRNameplateId, m_eWindingPair);
            if (null == oLReactanceNP)
            {
                return PERCENT_LOAD_IF_ERROR;
            }

            double dZBaseMVA = oLReactanceNP.LReactanceFields.BaseMVA;   // MVA value found in nameplate.
            double dZBasekV = oLReactanceNP.LReactanceFields.BasekV;      // For Dual - Winding it is the low voltage.

            if ((0.0 == dZBasekV) || (double.MinValue == dZBasekV))
            {
                PERCENT_LOAD_IF_ERROR = double.MinValue;
            }
            else
            {
                double dSquareKV = dZBasekV * dZBasekV;

                double dConversionFactor = 1000.0 * dZBaseMVA;    // To convert to right units.

                const double TEN_KV = 10.0;
                EConfiguration eConfig = m_oModel.Configuration;

                if (EConfiguration.AutoTransformer == eConfig ||
                     EConfiguration.AutotransformerWithTertiary == eConfig ||
                     eConfig == EConfiguration.AutoTransformerWithTertiaryAndQBoosterConfiguration ||
                     eConfig == EConfiguration._2WindingTransformerQBooster ||
                       EConfiguration.AutoTransformerQBooster == eConfig ||
                    EConfiguration.AutoTransformerWithQBooster == eConfig )
                {
                    if (dSquareKV > 0)
                    {
                        PERCENT_LOAD_IF_ERROR = dSum * dConversionFactor / (dSquareKV * TEN_KV);
                    }

                    // Negative results are made positive, so the stored percentage is a magnitude.
                    if (PERCENT_LOAD_IF_ERROR < 0)
                    {
                        PERCENT_LOAD_IF_ERROR *= -1.0;
                    }
                }
                else
                {
                    PERCENT_LOAD_IF_ERROR = double.MinValue;
                }
            }

            return PERCENT_LOAD_IF_ERROR;
        }

    }
}
