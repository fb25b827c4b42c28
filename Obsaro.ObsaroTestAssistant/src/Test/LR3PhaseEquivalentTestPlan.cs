/*
 * Runs a three-phase equivalent leakage reactance test for one winding pair and turns the three
 * per-phase measurements into a percent reactance and a percent impedance, each compared with a
 * benchmark. TestSequencer maps each selected grid row to the phase A, B or C test record. It
 * builds parameter and empty result arrays in the same order, shows either a manual entry dialog
 * or the instrument progress dialog, and on OK copies finished results back into the records
 * before calling CalculateResults. CalculateResults sums the three phases, scales the sums through
 * CalcPercentLoad with the nameplate's base MVA and kV, and compares them with the value from
 * GetBenchmarkReactanceAndImpedance. The winding pair and HV mode fields are fixed at construction
 * and steer the nameplate lookups, session queries, circuit descriptions and displayed rows.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Obsaro.Infrastructure;
using Obsaro.DtaCommon;
using BelreLio;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Handles the 3 Phase Equivalent Leakage Reactance test plan.
    /// </summary>
    public class LR3PhaseEquivalentTestPlan : BaseTestPlan
    {
        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        public LR3PhaseEquivalentTestPlan(DataModel oModel, EWindingPairs eWindingPair)
        {
            Model = oModel;
            m_eWindingPair = eWindingPair;
        }

        /// <summary>
        /// The HV mode controls which display rows are shown and which circuit description is
        /// chosen. The other constructor leaves it Undefined.
        /// </summary>
        public LR3PhaseEquivalentTestPlan(DataModel oModel, EWindingPairs eWindingPair, EHVMode eHVMode) : this(oModel, eWindingPair)
        {
            m_eHVMode = eHVMode;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Test Sequence for test 
        /// </summary>
        /// <param name="cSelectedRows"></param>
        /// <param name="oLR3PhaseEquiv"></param>
        /// <param name="cGridRows"></param>
        /// <returns></returns>
        public bool TestSequencer(List<int> cSelectedRows, LR3PhaseEquiv oLR3PhaseEquiv, List<int> cGridRows)
        {
            #region Declarations
            // Both arrays are sized by the selection count and are filled by position in
            // SetupTestParams and SetupTestResults, so index ndx in every list and array below
            // refers to the same selected row.
            LeakageReactanceTestParameters[] cTestParameters = new LeakageReactanceTestParameters[cSelectedRows.Count];
            LeakageReactanceTestResults[] cTestResults = new LeakageReactanceTestResults[cSelectedRows.Count];
            List<GridRowList> cGridMessages;
            List<LREqTest> cLREqTest = new List<LREqTest>();
            List<ECircuitDescription> cCircuitDescriptions = new List<ECircuitDescription>();
            DialogResult dialogResult;
            int ndxTestResults;
            #endregion

            foreach (int indexRow in cSelectedRows)
            {
                LREqTest oLREqTest = null;
                ECircuitDescription eCircuitDescription = ECircuitDescription.Unspecified;
                // Rows come in groups of three and the remainder picks the phase: row 4 gives 4 %
                // 3 = 1 and phase B, and row 6 gives phase A. The circuit description is resolved
                // for that phase with the current HV mode and winding pair.
                switch (indexRow % 3)
                {
                case 0:
                    {
                        oLREqTest = oLR3PhaseEquiv.LREqTestA;
                        eCircuitDescription = oLR3PhaseEquiv.GetLR3PhaseEquivCircuitDescription(m_eHVMode, EPhaseDesignations.PhaseA, Model, m_eWindingPair);
                        break;
                    }
                case 1:
                    {
                        oLREqTest = oLR3PhaseEquiv.LREqTestB;
                        eCircuitDescription = oLR3PhaseEquiv.GetLR3PhaseEquivCircuitDescription(m_eHVMode, EPhaseDesignations.PhaseB, Model, m_eWindingPair);
                        break;
                    }
                case 2:
                    {
                        oLREqTest = oLR3PhaseEquiv.LREqTestC;
                        eCircuitDescription = oLR3PhaseEquiv.GetLR3PhaseEquivCircuitDescription(m_eHVMode, EPhaseDesignations.PhaseC, Model, m_eWindingPair);
                        break;
                    }
                }
                // Both lists get exactly one entry per selected row, which keeps them aligned with
                // cSelectedRows.
                cLREqTest.Add(oLREqTest);
                cCircuitDescriptions.Add(eCircuitDescription);
            }

            //
            // set up the test parameters for each of the selected measurements
            //
            SetupTestParams(cTestParameters, oLR3PhaseEquiv, cLREqTest, cCircuitDescriptions);

            //
            // set up the test results for each of the selected measurements
            //
            SetupTestResults(cTestResults, cLREqTest);

            //
            // Set up the display data on the leakage reactance test progress form
            //
            for (int ndx = 0; ndx < cSelectedRows.Count; ndx++)
            {
                //
                // set row number on grid from which test data was taken
                //
                cTestParameters[ndx].TestRow = cSelectedRows[ndx];
                // cGridRows is read at the same index, so it must hold at least as many entries as
                // cSelectedRows or an ArgumentOutOfRangeException is thrown.
                cTestParameters[ndx].GridRow = cGridRows[ndx];
            }
            // Labels are built after SetupTestParams because they read CircuitDescription and
            // RequestedTestkV from the parameter array.
            cGridMessages = SetupLeakageReactanceDisplayLabels(cLREqTest, cTestParameters);

            //
            // Open up the Leakage Reactance Test Progress Form in either manual mode or 
            // perform the test sequence.
            //
            dialogResult = DialogResult.None;

            #region Test Progress Handling
            // ndxTestResults limits how many leading result entries are written back after the
            // dialog closes.
            ndxTestResults = 0;
            if (ConfigurationParams.ManualDataEntry)
            {
                // Manual entry starts from the values already stored on each record, so the dialog
                // receives the previously saved results.
                for (int ndx = 0; ndx < cLREqTest.Count; ndx++)
                {
                    cTestResults[ndx].kVoltsMeasured1 = cLREqTest[ndx].LRResultsFields.Voltage;
                    cTestResults[ndx].MilliAmpsMeasured1 = cLREqTest[ndx].LRResultsFields.Current;
                    cTestResults[ndx].Watts = cLREqTest[ndx].LRResultsFields.Watts;
                    cTestResults[ndx].Impedance = cLREqTest[ndx].LRResultsFields.Impedance;
                    cTestResults[ndx].Inductance = cLREqTest[ndx].LRResultsFields.Inductance;
                    cTestResults[ndx].Resistance = cLREqTest[ndx].LRResultsFields.Resistance;
                    cTestResults[ndx].Reactance = cLREqTest[ndx].LRResultsFields.Reactance;
                    cTestResults[ndx].PowerFactor = cLREqTest[ndx].LRResultsFields.Pfm;
                }
                ManualLReactanceDialog oManualDialog = new ManualLReactanceDialog(cTestParameters, cTestResults, true);
                dialogResult = oManualDialog.ShowDialog();
                // Manual entry counts every row as tested, while the instrument path uses the
                // number of rows that the progress form reports.
                ndxTestResults = cTestResults.Length;
                oManualDialog.Dispose();
            }
            else
            {
                // The instrument path runs against the currently selected instrument, and the
                // progress form is shown with the main window as its owner.
                MInstrument oInstrument = DTAInstrument.SelectedInstrument;
                ConfigurationParameters cConfigurationParameters = ConfigurationParams;
                LeakageReactanceTestProgress manualDialog;
                // These locals refer to the same arrays under base-class types, so anything the
                // progress form stores in them is visible through cTestResults.
                TestParameters[] cTestParameters1 = cTestParameters;
                TestParameters[] cTestParams = cTestParameters1;
                TestResults[] cTestResults1 = cTestResults;
                manualDialog = new LeakageReactanceTestProgress(oInstrument, cConfigurationParameters, cTestParams, cTestResults1, cGridMessages);
                dialogResult = manualDialog.ShowDialog(DtaDispatcher.DtaMainForm);
                if (dialogResult == DialogResult.OK)
                {
                    // Only the first NumberOfRowsTested results are copied back later. Rows beyond
                    // that count keep their stored values.
                    ndxTestResults = manualDialog.NumberOfRowsTested;
                }
                manualDialog.Dispose();
                manualDialog = null;
            }
            #endregion

            //
            // if the user pressed OK, update the test results.  Calculate the "Do not apply" flags & overall results
            //
            if (dialogResult != DialogResult.OK)
                return false;
            // Reached only on OK. The first ndxTestResults records are updated in selection order,
            // and then the plan's percentages and deltas are recomputed, even when some rows did
            // not finish as DONE.
            for (int ndx = 0; ndx < ndxTestResults; ndx++)
            {
                UpdateTestRow(cLREqTest[ndx], cTestResults[ndx]);
            }
            CalculateResults(oLR3PhaseEquiv);
            return true;
        }

        /// <summary>
        /// Builds one label list per selected test, in the same order as cTestParams. Test mode and
        /// phase rows are always present, and the circuit, line-frequency test type and requested
        /// voltage rows appear only when the HV mode is not Neutral.
        /// </summary>
        private List<GridRowList> SetupLeakageReactanceDisplayLabels(List<LREqTest> cLREqTest, LeakageReactanceTestParameters[] cTestParams)
        {
            List<GridRowList> cGridMessages = new List<GridRowList>();
            for (int ndx = 0; ndx < cLREqTest.Count; ndx++)
            {
                GridRowList cGridRowList = new GridRowList();
                LREqTest oTest = cLREqTest[ndx];

                cGridRowList.AddRow(SR.TestPlanLReact_TestMode, SR.TestPlanLReact_3PhaseEquivalent);
                cGridRowList.AddRow(SR.TestPlanLReact_TestPhase, Dta.SessionPreferences.GetPhaseText(oTest.LRResultsFields.PhaseDesignations));

                if (m_eHVMode != EHVMode.Neutral)
                {
                    cGridRowList.AddRow(SR.TestPlanLabel_Circuit, Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), cTestParams[ndx].CircuitDescription));
                }

                if (m_eHVMode != EHVMode.Neutral)
                {
                    string sLineFrequency = string.Format(SR.TestPlanValue_LineFrequencyHz, SR.TestPlanValue_LineSync, Dta.SessionPreferences.CyclesReferenceFrequency);
                    cGridRowList.AddRow(SR.TestPlanLabel_TestType, sLineFrequency);
                    cGridRowList.AddRow(SR.TestPlanLabel_Voltage, FormatVolts(cTestParams[ndx].RequestedTestkV));
                }
                cGridMessages.Add(cGridRowList);
            }
            return cGridMessages;
        }

        /// <summary>
        /// Estimates the expected impedance as 20 × benchmark impedance × kV² / kVA from the
        /// nameplate base values. For example, a benchmark of 10 at 138 kV and 50 MVA gives 20 × 10
        /// × 19044 / 50000 = 76.176. A missing nameplate, or a configuration outside the listed
        /// cases, returns double.MinValue.
        /// </summary>
        private double CalculateExpectedImpedance(LR3PhaseEquiv oLR3PhaseEquiv)
        {
            double dExpectedImpedance = double.MinValue;

            LReactanceNameplate oLReactanceNameplate = m_oModel.FindLReactanceNameplate(oLR3PhaseEquiv.LRNameplateId, m_eWindingPair);
            if (oLReactanceNameplate == null)
                return dExpectedImpedance;

            double dMVA = oLReactanceNameplate.LReactanceFields.BaseMVA;
            double dkVBase = oLReactanceNameplate.LReactanceFields.BasekV;

            double dkVA = dMVA * 1000.0;

            // An unset base kV leaves the square at zero, which makes the estimate 0 and sends
            // RecommendedTestCurrent to its default text.
            double dBasekVSqrd = 0.0;
            if ((dkVBase != 0.0) && (dkVBase != double.MinValue))
                dBasekVSqrd = dkVBase * dkVBase;

            double dBenchmarkReactance = 0.0;
            double dBenchmarkImpedance = 0.0;
            GetBenchmarkReactanceAndImpedance(oLR3PhaseEquiv, ref dBenchmarkReactance, ref dBenchmarkImpedance);

            // This factor is 20, while CalcPercentLoad uses 60 in its formula.
            double dReferenceHertz = 20.0;

            switch (m_oModel.Configuration)
            {
            case EConfiguration.nY:
            case EConfiguration.nA:
            case EConfiguration.Wye:
            case EConfiguration.A:
            case EConfiguration.Za:
            case EConfiguration.ZIG_ZAG:
                dExpectedImpedance = dReferenceHertz * dBenchmarkImpedance * dBasekVSqrd / dkVA;
                dExpectedImpedance = Math.Round(dExpectedImpedance, 3);
                break;
            }
            return dExpectedImpedance;
        }

        /// <summary>
        /// Maps the expected impedance to a current range by band, with each lower bound inclusive
        /// and each upper bound exclusive. For example, 76.176 falls in the 40 to 100 band and
        /// gives 0.5 to 4.0. Values below 0.001 (which includes 0 and double.MinValue) and values
        /// of 750 or more return the default text.
        /// </summary>
        private string RecommendedTestCurrent(double dExpectedImpedance)
        {
            double minAmps = 0;
            double maxAmps = 0;

            if ((dExpectedImpedance >= 0.001) && (dExpectedImpedance < 1.0))
            {
                minAmps = 5.0;
                maxAmps = 50.0;
            }
            else if ((dExpectedImpedance >= 1.0) && (dExpectedImpedance < 10.0))
            {
                minAmps = 2.0;
                maxAmps = 20.0;
            }
            else if ((dExpectedImpedance >= 10.0) && (dExpectedImpedance < 40.0))
            {
                minAmps = 1.0;
                maxAmps = 10.0;
            }
            else if ((dExpectedImpedance >= 40.0) && (dExpectedImpedance < 100.0))
            {
                minAmps = 0.50;
                maxAmps = 4.0;
            }
            else if ((dExpectedImpedance >= 100.0) && (dExpectedImpedance < 750.0))
            {
                minAmps = 0.50;
                // The upper limit falls as impedance rises: 200 gives 400 / 200 = 2.0, and near
                // the 750 edge it drops to about 0.53.
                maxAmps = 400.0 / dExpectedImpedance;
            }
            else
                return SR.TestPlanLReact_DefaultRecommendedAmps;

            return String.Format(SR.TestPlanLReact_RecommendedAmps, minAmps, maxAmps);
        }

        /// <summary>
        /// Creates one parameter object per selected test at the matching index of cPFTestParams,
        /// which must be at least as long as the list. The expected impedance and recommended
        /// current are computed once and shared by all rows, because both depend only on the plan
        /// and not on the phase.
        /// </summary>
        private void SetupTestParams(LeakageReactanceTestParameters[] cPFTestParams, LR3PhaseEquiv oLR3PhaseEquiv, List<LREqTest> cSelectedTestRows,
            List<ECircuitDescription> cCircuitDescriptions)
        {
            double dExpectedImpedance = CalculateExpectedImpedance(oLR3PhaseEquiv);
            string sRecommendedTestCurrent = RecommendedTestCurrent(dExpectedImpedance);
            for (int ndx = 0; ndx < cSelectedTestRows.Count; ndx++)
            {
                LREqTest oTest = cSelectedTestRows[ndx];
                LeakageReactanceTestParameters cTestParams = new LeakageReactanceTestParameters(DTAInstrument.InstrumentConfiguration);
                cTestParams.RecommendedAmps = sRecommendedTestCurrent;
                cTestParams.TestPhase = Dta.SessionPreferences.GetPhaseText(oTest.LRResultsFields.PhaseDesignations);
                // For example, a VoltageOut of 10000 becomes a RequestedTestkV of 10.
                cTestParams.RequestedTestkV = oTest.LRResultsFields.VoltageOut / 1000.0;  // convert to kV
                cTestParams.CircuitDescription = cCircuitDescriptions[ndx];
                // A 50 Hz line maps to FREQ_50HZ. Every other line frequency maps to FREQ_60HZ.
                cTestParams.BaseFrequency = Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50 ? EBaseFrequency.FREQ_50HZ : EBaseFrequency.FREQ_60HZ;
                cPFTestParams[ndx] = cTestParams;
            }
        }


        /// <summary>
        /// Places a new, empty result object at the index of each selected test, so the dialogs
        /// have an entry to fill for every row.
        /// </summary>
        private void SetupTestResults(LeakageReactanceTestResults[] cPFTestResults, List<LREqTest> cSelectedTestRows)
        {
            int ndx = 0;
            foreach (LREqTest oTest in cSelectedTestRows)
            {
                LeakageReactanceTestResults cReactanceTestResults = new LeakageReactanceTestResults();
                cPFTestResults[ndx++] = cReactanceTestResults;
            }
        }

        /// <summary>
        /// Copies one result back into its record only when the status is DONE. Any other status
        /// leaves the record untouched.
        /// </summary>
        private void UpdateTestRow(LREqTest oSelectedRow, LeakageReactanceTestResults oTestResults)
        {
            //
            // Perform updates for an error or done result
            //
            if (oTestResults.Status == TEST_STATUS.DONE)
            {
                //
                // Calculate power factor, just in case there is no result from FRA
                //
                double dPF = double.MinValue;
                // kV × mA equals volt-amperes, so this gives power factor in percent: 0.5 kV at 20
                // mA is 10 VA, and 2 W gives 20. A zero or negative reading leaves the value at
                // double.MinValue, which Math.Round returns unchanged.
                if ((oTestResults.MilliAmpsMeasured1 > 0.0) && (oTestResults.kVoltsMeasured1 > 0.0))
                    dPF = 100.0 * oTestResults.Watts / (oTestResults.kVoltsMeasured1 * oTestResults.MilliAmpsMeasured1);

                //
                // Update the row...
                //
                oSelectedRow.LRResultsFields.Voltage = Math.Round(oTestResults.kVoltsMeasured1 * 1000.0, 3);
                // Stored voltage is kV × 1000 and stored current is mA / 1000, so 0.5 kV becomes
                // 500 and 20 mA becomes 0.02.
                oSelectedRow.LRResultsFields.Current = Math.Round(oTestResults.MilliAmpsMeasured1 / 1000.0, 3);
                oSelectedRow.LRResultsFields.Watts = Math.Round(oTestResults.Watts, 3);
                //Impedane, Inductance, and Resistance are shared with Power Factor Test ... so mimic this code
                oSelectedRow.LRResultsFields.Impedance = Math.Round(oTestResults.Impedance, 3);
                oSelectedRow.LRResultsFields.Inductance = Math.Round(oTestResults.Inductance, 3);
                oSelectedRow.LRResultsFields.Resistance = Math.Round(oTestResults.Resistance, 3);
                oSelectedRow.LRResultsFields.Reactance = Math.Round(oTestResults.Reactance, 3);
                // Pfm always takes the locally computed value and ignores the PowerFactor held in
                // the result object.
                oSelectedRow.LRResultsFields.Pfm = Math.Round(dPF, 3);

                //
                // Copy fields that both PowerFactorResults are LeakageReactance Results, using Reflection, that 
                // way they always stay in sync.
                //
                UpdateTestUsingTestResults(oSelectedRow.LRResultsFields, oTestResults);
                // The session end date and the instrument details are taken from this result's
                // test time.
                SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oTestResults.DateTested_UTC);
            }
        }

        /// <summary>
        /// Recalculates every plan for this winding pair in every session, from the highest session
        /// index down to 0, so higher-index sessions are done before lower ones. Benchmarks are
        /// still looked up relative to CurrentDtaSessionIndex, not the session being processed.
        /// </summary>
        public void CalculateResultsAllSessions()
        {
            for (int ndxSession = m_oModel.DtaSession.Count - 1; ndxSession >= 0; ndxSession--)
            {
                DtaSession oSession = m_oModel.DtaSession[ndxSession];
                foreach (LR3PhaseEquiv oDeviceTest in m_oModel.GetLR3PhaseEquivList(oSession, m_eWindingPair))
                    CalculateResults(oDeviceTest);
            }
        }

        /// <summary>
        /// The benchmark values are stored even when the test is incomplete, so they are set before
        /// all three phases have been measured.
        /// </summary>
        public void CalculateResults(LR3PhaseEquiv oLR3PhaseEquiv)
        {
            //
            // Calculate and store the final results in the LRRea and LRImp table to provide
            // for fast reporting.
            //
            double dBenchmarkReactance = 0, dBenchmarkImpedance = 0;
            GetBenchmarkReactanceAndImpedance(oLR3PhaseEquiv, ref dBenchmarkReactance, ref dBenchmarkImpedance);
            oLR3PhaseEquiv.LRReaFields.BmpReactance = Math.Round(dBenchmarkReactance, 3);
            oLR3PhaseEquiv.LRImpFields.BmpImpedance = Math.Round(dBenchmarkImpedance, 3);

            //
            // If any row is missing its test results, do not finalize the tests
            //
            if (oLR3PhaseEquiv.LREqTestA.LRResultsFields.Voltage <= 0)
                return;
            if (oLR3PhaseEquiv.LREqTestB.LRResultsFields.Voltage <= 0)
                return;
            if (oLR3PhaseEquiv.LREqTestC.LRResultsFields.Voltage <= 0)
                return;

            //
            // If the we got here, we are ready to calculate a final result from the three rows of the 
            // LR3PhaseEquivTest.  Sum the reactance & impedance values for rows A,B,C for a future 
            // percent load calculation.
            //
            double dSumReactance = 0.0;
            double dSumImpedance = 0.0;
            dSumReactance += oLR3PhaseEquiv.LREqTestA.LRResultsFields.Reactance;
            dSumReactance += oLR3PhaseEquiv.LREqTestB.LRResultsFields.Reactance;
            dSumReactance += oLR3PhaseEquiv.LREqTestC.LRResultsFields.Reactance;


            dSumImpedance += oLR3PhaseEquiv.LREqTestA.LRResultsFields.Impedance;
            dSumImpedance += oLR3PhaseEquiv.LREqTestB.LRResultsFields.Impedance;
            dSumImpedance += oLR3PhaseEquiv.LREqTestC.LRResultsFields.Impedance;

            // For example, a summed impedance of 100 with 50 MVA at 138 kV gives 100 × 50000 /
            // (19044 × 60), which is about 4.376 percent.
            double dPercentReactance = CalcPercentLoad(dSumReactance, oLR3PhaseEquiv);
            double dPercentImpedance = CalcPercentLoad(dSumImpedance, oLR3PhaseEquiv);

            // The stored percentages are rounded, but the deltas below are computed from the
            // unrounded values.
            oLR3PhaseEquiv.LRReaFields.PercentReactance = Math.Round(dPercentReactance, 3);
            oLR3PhaseEquiv.LRImpFields.PercentImpedance = Math.Round(dPercentImpedance, 3);

            if (dPercentReactance != double.MinValue && dBenchmarkReactance != double.MinValue && dBenchmarkReactance != 0)
            {
                // The delta is the percent change from the benchmark: 10.5 against a benchmark of
                // 10 gives 100 × 0.5 / 10 = 5. A missing percentage, or a zero or missing
                // benchmark, stores double.MinValue instead.
                oLR3PhaseEquiv.LRReaFields.DeltaBmpReactance = Math.Round(100 * (dPercentReactance - dBenchmarkReactance) / dBenchmarkReactance, 3);
            }
            else
                oLR3PhaseEquiv.LRReaFields.DeltaBmpReactance = double.MinValue;

            if (dPercentImpedance != double.MinValue && dBenchmarkImpedance != double.MinValue && dBenchmarkImpedance != 0)
            {
                oLR3PhaseEquiv.LRImpFields.DeltaBmpImpedance = Math.Round(100 * (dPercentImpedance - dBenchmarkImpedance) / dBenchmarkImpedance, 3);

            }
            else
                oLR3PhaseEquiv.LRImpFields.DeltaBmpImpedance = double.MinValue;
        }

        /// <summary>
        /// Searches sessions from the highest index down to, but not including,
        /// CurrentDtaSessionIndex, so the current session and lower indices are never used. The
        /// first plan found with the same nameplate id, nonzero set percentages and a specified
        /// phase A tester rating supplies both values. Otherwise both take the nameplate impedance,
        /// and with no nameplate both become double.MinValue.
        /// </summary>
        private void GetBenchmarkReactanceAndImpedance(LR3PhaseEquiv oLR3PhaseEquiv, ref double dBenchmarkReactance, ref double dBenchmarkImpedance)
        {
            //
            // If there is no prior session with 'good data' then the only way the benchmark is less than zero is when
            // the next higher up nameplate is used, then the nameplate benchmark data is used.
            //
            for (int ndxSession = m_oModel.DtaSession.Count - 1; ndxSession > m_oModel.CurrentDtaSessionIndex; ndxSession--)
            {
                DtaSession oSession = m_oModel.DtaSession[ndxSession];
                foreach (LR3PhaseEquiv oLR3PhaseEquivBenchmark in m_oModel.GetLR3PhaseEquivList(oSession, m_eWindingPair))
                {
                    if ((oLR3PhaseEquivBenchmark.LRNameplateId == oLR3PhaseEquiv.LRNameplateId) &&
                        (oLR3PhaseEquivBenchmark.LRReaFields.PercentReactance != double.MinValue) &&
                        (oLR3PhaseEquivBenchmark.LRReaFields.PercentReactance != 0.0) &&
                        (oLR3PhaseEquivBenchmark.LRImpFields.PercentImpedance != double.MinValue) &&
                        (oLR3PhaseEquivBenchmark.LRImpFields.PercentImpedance != 0.0) &&
                        (oLR3PhaseEquivBenchmark.LREqTestA.TesterRating != ETestRatings.Unspecified))
                    {
                        dBenchmarkReactance = oLR3PhaseEquivBenchmark.LRReaFields.PercentReactance;
                        dBenchmarkImpedance = oLR3PhaseEquivBenchmark.LRImpFields.PercentImpedance;
                        return;
                    }
                }
            }

            LReactanceNameplate oLReactanceNameplate = m_oModel.FindLReactanceNameplate(oLR3PhaseEquiv.LRNameplateId, m_eWindingPair);
            if (oLReactanceNameplate != null)
            {
                // The nameplate holds a single impedance value, so on this path the reactance and
                // impedance benchmarks are equal.
                dBenchmarkReactance = dBenchmarkImpedance = oLReactanceNameplate.LReactanceFields.Impedance;
                return;
            }
            dBenchmarkReactance = dBenchmarkImpedance = double.MinValue;
        }

        /// <summary>
        /// Calculate Percent Impedance or Percent Reactance using summed values from the 3 rows of the test, MVA, and
        /// kV from the selected line from Lookup Nameplate Name.  The formula for percent impedance is:
        /// 
        ///                                    SUM(R,X,Z)A,B,C
        ///  Percent R, X or Z =  ---------------------------------------------
        ///                        60 * KVa (of nameplate) kV  / MVA (of nameplate) MVa
        ///                        
        /// 
        /// 
        /// </summary>
        /// <param name="oLR3PhaseEquiv"></param>
        /// <returns></returns>
        private double CalcPercentLoad(double dSum, LR3PhaseEquiv oLR3PhaseEquiv)
        {
            // Returns double.MinValue when the sum is double.MinValue, the nameplate is missing,
            // base kV is 0 or unset, or the configuration is not listed below. Otherwise the
            // result is sum × kVA / (kV² × 60).
            double dPercentImpedance = double.MinValue;
            if (dSum == double.MinValue)
                return dPercentImpedance;

            //
            // Use the LRBase object to get the LReactanceNameplate object that we 
            // check to get the MVA & kV values from.
            //
            LReactanceNameplate oLReactanceNameplate = m_oModel.FindLReactanceNameplate(oLR3PhaseEquiv.LRNameplateId, m_eWindingPair);
            if (oLReactanceNameplate == null)
                return dPercentImpedance;

            double dMVA = oLReactanceNameplate.LReactanceFields.BaseMVA;
            double dkVBase = oLReactanceNameplate.LReactanceFields.BasekV;
            if ((dkVBase == 0.0) || (dkVBase == double.MinValue))
                dPercentImpedance = double.MinValue;
            else
            {
                double dBasekVSqrd = dkVBase * dkVBase;
                double dkVA = dMVA * 1000.0;
                double dReferenceHertz = 60.0;

                switch (m_oModel.Configuration)
                {
                case EConfiguration.nY:
                case EConfiguration.nA:
                case EConfiguration.Wye:
                case EConfiguration.A:
                case EConfiguration.AutoTransformer:
                case EConfiguration.YnYn:
                case EConfiguration.YnD:
                case EConfiguration.DYn:
                case EConfiguration.Y_D:
                case EConfiguration.D_Y:
                case EConfiguration.Y_Y:
                case EConfiguration.D_D:
                case EConfiguration.YnY:
                case EConfiguration.DZn:
                case EConfiguration.YZn:
                case EConfiguration.Za:
                case EConfiguration.ZIG_ZAG:
                {
                    if (dBasekVSqrd > 0.0)
                        dPercentImpedance = dSum * dkVA / (dBasekVSqrd * dReferenceHertz);

                    // The sign is dropped, so a negative sum still gives a positive percentage.
                    // This happens only inside the listed configurations, so double.MinValue
                    // survives for the others.
                    if (dPercentImpedance < 0.0)
                        dPercentImpedance = -dPercentImpedance;
                    break;
                }
                }
            }
            return dPercentImpedance;
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Winding pair passed to every nameplate lookup, session query and circuit description in
        /// this plan.
        /// </summary>
        EWindingPairs m_eWindingPair = EWindingPairs.Undefined;

        /// <summary>
        /// Neutral hides the circuit, test type and voltage rows, and the mode is also passed when
        /// resolving each phase's circuit description. Unless the three-argument constructor is
        /// used, it stays Unspecified.
        /// </summary>
        EHVMode m_eHVMode = EHVMode.Unspecified;

        #endregion
    }
}
