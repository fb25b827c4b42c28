using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Per-phase leakage reactance test plan for one winding pair. Missing values are carried as
    /// double.MinValue throughout, and every calculation checks for it before use.
    /// </summary>
    public class LRPerPhaseDeltaTestPlan : BaseTestPlan
    {

        private EWindingPairs m_eWindingPair;
        private EHVMode m_eHVMode;

        public LRPerPhaseDeltaTestPlan(DataModel oModel, EWindingPairs eWindingPair)            
        {
            Model = oModel;
            m_eWindingPair = eWindingPair;
        }

        public LRPerPhaseDeltaTestPlan(DataModel oModel, EWindingPairs eWindingPair, EHVMode eHVMode)
            : this(oModel, eWindingPair)
        {            
            // The two-argument constructor leaves m_eHVMode at its enum default.
            m_eHVMode = eHVMode;

        }


        /// <summary>
        /// Sets up the test parameters and results for each selected row, runs the tests (or lets the
        /// user enter them manually) and stores the results
        /// </summary>
        /// <param name="cSelectedRows"></param>
        /// <param name="oLRPerPhase"></param>
        /// <returns></returns>
        public bool TestSequencer(List<int> cSelectedRows, LRPerPhase oLRPerPhase, List<int> cGridRows)
        {
            // Index i refers to the same selected row in both arrays and in both lists built
            // below.
            LeakageReactanceTestParameters[] cPFTestParams = new LeakageReactanceTestParameters[cSelectedRows.Count];
            LeakageReactanceTestResults[] cPFTestResults = new LeakageReactanceTestResults[cSelectedRows.Count];
            List<LRTest> cSelectedTestRows = new List<LRTest>();
            List<ECircuitDescription> cCircuitDescriptions = new List<ECircuitDescription>();
            LRTest oTestRow;

            //This loop determines what row corresponds to each selected line
            foreach (int iRow in cSelectedRows)
            {
                oTestRow = null;
                ECircuitDescription eCircuitDescription = ECircuitDescription.Ignore;

                // Rows are laid out in groups of three phases, so the row index modulo 3 picks the
                // phase. Rows 0, 3 and 6 are A, rows 1, 4 and 7 are B, and so on. Row 4 gives 4 %
                // 3 = 1, which is phase B.
                switch (iRow % 3)
                {
                    case 0: oTestRow = oLRPerPhase.LRTestA;
                        eCircuitDescription = oLRPerPhase.GetLRCircuitDescription(m_eHVMode, EPhaseDesignations.PhaseA, Model, m_eWindingPair, false);
                        break;

                    case 1: oTestRow = oLRPerPhase.LRTestB;
                        eCircuitDescription = oLRPerPhase.GetLRCircuitDescription(m_eHVMode, EPhaseDesignations.PhaseB, Model, m_eWindingPair, false);
                        break;

                    case 2: oTestRow = oLRPerPhase.LRTestC;
                        eCircuitDescription = oLRPerPhase.GetLRCircuitDescription(m_eHVMode, EPhaseDesignations.PhaseC, Model, m_eWindingPair, false);
                        break;
                }
                cSelectedTestRows.Add(oTestRow);
                cCircuitDescriptions.Add(eCircuitDescription);
            }

            SetupTestParams(cPFTestParams, oLRPerPhase, cSelectedTestRows, cCircuitDescriptions);
            SetupTestResults(cPFTestResults, cSelectedTestRows);

            for (int i = 0; i < cSelectedRows.Count; i++)
            {
                // TestRow and GridRow are set after SetupTestParams, because that method creates
                // the parameter objects. cGridRows must have at least as many entries as
                // cSelectedRows.
                cPFTestParams[i].TestRow = cSelectedRows[i];
                cPFTestParams[i].GridRow = cGridRows[i];
            }

            List<GridRowList> cDisplayLabels= SetupLeakageReactanceDisplayLabels(cSelectedTestRows, cPFTestParams);

            DialogResult eDialogResult = DialogResult.None;
            int iTestRowsCompleted = 0;

            if (ConfigurationParams.ManualDataEntry)
            {
                for (int i = 0; i < cSelectedTestRows.Count; i++)
                {
                    // The dialog is pre-filled with the stored results, so manual entry edits the
                    // existing values rather than starting blank.
                    cPFTestResults[i].kVoltsMeasured1 = cSelectedTestRows[i].LRResultsFields.Voltage;
                    cPFTestResults[i].MilliAmpsMeasured1 = cSelectedTestRows[i].LRResultsFields.Current;
                    cPFTestResults[i].Watts = cSelectedTestRows[i].LRResultsFields.Watts;
                    cPFTestResults[i].Impedance = cSelectedTestRows[i].LRResultsFields.Impedance;
                    cPFTestResults[i].Inductance = cSelectedTestRows[i].LRResultsFields.Inductance;
                    cPFTestResults[i].Resistance = cSelectedTestRows[i].LRResultsFields.Resistance;
                    cPFTestResults[i].Reactance = cSelectedTestRows[i].LRResultsFields.Reactance;
                    cPFTestResults[i].PowerFactor = cSelectedTestRows[i].LRResultsFields.Pfm;
                }
                ManualLReactanceDialog oManualLReactanceDialog = new ManualLReactanceDialog(cPFTestParams, cPFTestResults, false);
                eDialogResult = oManualLReactanceDialog.ShowDialog();
                // Manual entry treats every row as completed once the dialog closes.
                iTestRowsCompleted = cPFTestResults.Length;
                oManualLReactanceDialog.Dispose();

            }
            else
            {
                MInstrument oInstrument = DTAInstrument.SelectedInstrument;
                ConfigurationParameters oConfig = ConfigurationParams;

                // The dialog runs the instrument tests and fills cPFTestResults in place. It is
                // disposed on every path.
                using (var progressDialog = new LeakageReactanceTestProgress(oInstrument, oConfig, cPFTestParams, cPFTestResults, cDisplayLabels))
                {
                    eDialogResult = progressDialog.ShowDialog(
                        UI.DtaDispatcher.DtaMainForm
                    );

                    if (eDialogResult == DialogResult.OK)
                    {
                        iTestRowsCompleted = progressDialog.NumberOfRowsTested;
                    }
                }
            }

            // On cancel or failure, nothing is written back and nothing is recalculated.
            if (eDialogResult != DialogResult.OK)
            {
                return false;
            }


            // Only the first iTestRowsCompleted rows are stored. An instrument run may test fewer
            // rows than were selected, and untested rows keep their earlier values.
            for (int i = 0; i < iTestRowsCompleted; i++)
            {
                UpdateLeakageReactanceResults( cSelectedTestRows[i], cPFTestResults[i]);
            }
            // All three phases are recomputed, not just the tested rows, because each phase's
            // deviation from the average depends on the other two.
            CalculateResultsAllPhases(oLRPerPhase);

            return true;
        }


        /// <summary>
        /// For A-B, B-C, or C-A (as selected by the inspector), fill out:
        ///   1- Circuit Description (W-S, etc) - Depeding on the circuit configuration (and the
        ///      test mode), this field may not be displayed
        ///   2- Frequency - 'Line sync'
        ///   3- Voltage - Pushed down from the top (gets propogated down to each LReact test page). 
        ///      This field may not be displayed if the circuit configuration doesn't support it
        /// </summary>
        /// <returns></returns>
        private List<GridRowList> SetupLeakageReactanceDisplayLabels(List<LRTest> cLRTest, LeakageReactanceTestParameters[] cTestParams)
        {
            List<GridRowList> cLRReactanceDisplayList = new List<GridRowList>();


            for (int i = 0; i < cLRTest.Count; i++)
            {
                GridRowList cLRReactanceDisplayPair = new GridRowList();

                LRTest oLRTest = cLRTest[i];
                cLRReactanceDisplayPair.AddRow(SR.TestPlanLReact_TestMode, SR.TestPlanLReact_PerPhaseDelta);
                cLRReactanceDisplayPair.AddRow(SR.TestPlanLReact_TestPhase, Dta.SessionPreferences.GetPhaseText(oLRTest.LRResultsFields.PhaseDesignations));
               
                // In HVO mode only the mode and phase rows are shown. The circuit, frequency and
                // voltage rows are omitted.
                if (m_eHVMode != EHVMode.HVO)
                {
                    cLRReactanceDisplayPair.AddRow(SR.TestPlanLabel_Circuit, SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), cTestParams[i].CircuitDescription));
                    string strFrequency = string.Format(SR.TestPlanValue_LineFrequencyHz, SR.TestPlanValue_LineSync, Dta.SessionPreferences.CyclesReferenceFrequency);
                    cLRReactanceDisplayPair.AddRow(SR.TestPlanLabel_TestType, strFrequency);
                    cLRReactanceDisplayPair.AddRow(SR.TestPlanLabel_Voltage, FormatVolts(cTestParams[i].RequestedTestkV));
                }
                
                cLRReactanceDisplayList.Add(cLRReactanceDisplayPair);
            }
            return cLRReactanceDisplayList;
        }


        /// <summary>
        /// BMP stands for "Best Mutual Practices", and refers to the benchmark
        /// against which results are compared. This method attempts to calculate 
        /// expected impedances; however, it will 
        ///   1- Only work for single designation configurations
        ///   2- Will not work if the applicable nameplate and/or machine ratings are not
        ///      filled out
        /// In the case where the expected impedance cannot be calculated, double.MinValue 
        /// is returned
        /// </summary>
        /// <param name="oLRPerPhase"></param>
        /// <param name="oLRTest"></param>
        /// <returns></returns>
        private double CalculateExpectedImpedance(LRPerPhase oLRPerPhase, LRTest oLRTest)
        {
            double dExpectedImpedance = double.MinValue;

            // BMP attempts need a Leackage Reactance Nameplate to be meaningful
            LReactanceNameplate oLRNameplate = m_oModel.FindLReactanceNameplate(oLRPerPhase.LRNameplateId, m_eWindingPair);
            if (oLRNameplate == null)
            {
                return dExpectedImpedance;
            }

            double dMVARating = oLRNameplate.LReactanceFields.BaseMVA;
            double dDTAVoltage = oLRNameplate.LReactanceFields.BasekV;
            double dVARating = dMVARating * 1000d;

            //dBmp = best mutual practices
            double dBmpVoltageSquared = 0d;
            // A BasekV of zero or double.MinValue leaves the square at 0 rather than squaring a
            // sentinel.
            if ((dDTAVoltage != 0d)
               && (dDTAVoltage != double.MinValue))
            {
                dBmpVoltageSquared = dDTAVoltage * dDTAVoltage;
            }

            double dBmpImpedance = 0d;
            double dBmpReactance = 0d;
            GetBenchmarkReactanceAndImpedance(oLRPerPhase, oLRTest, ref dBmpReactance, ref dBmpImpedance);
            // The multiplier is 20 only for SingleSingleWinding and 30 otherwise. Configurations
            // outside the list below keep double.MinValue.
            double dMultiplier = 30d;

            //Single designation configurations have a different formulat to calculate BMP
            if ((m_oModel.Configuration == EConfiguration.SingleSingleWinding)
               || (m_oModel.Configuration == EConfiguration.SineDoubleWinding)
               || (m_oModel.Configuration == EConfiguration.NeutralGrounding)
               || (m_oModel.Configuration == EConfiguration.AutoTransformer)
               || (m_oModel.Configuration == EConfiguration.SingleShuntReactor)
               || (m_oModel.Configuration == EConfiguration.SingleGroundingBank))
            {
                if (m_oModel.Configuration == EConfiguration.SingleSingleWinding)
                {
                    dMultiplier = 20;
                }
                // This inverts the percent formula in CalcPercentLoad to estimate ohms from the
                // benchmark percent. With a benchmark of 6.667, kV² 100, VA rating 10000 and
                // multiplier 30, this is 30 * 6.667 * 100 / 10000 = 2.0. A zero kV² makes this 0,
                // which RecommendedTestCurrent maps to the default text.
                dExpectedImpedance = dMultiplier * dBmpImpedance * dBmpVoltageSquared / dVARating;
                dExpectedImpedance = Math.Round(dExpectedImpedance, 3);
            }

            return dExpectedImpedance;
        }


        /// <summary>
        /// This method will always return some non-empty string. 
        /// It really is the 'default' recommended test current that is included in the
        /// Leakage Reactance test display.
        /// </summary>
        /// <param name="dExpectedImpedance"></param>
        /// <returns></returns>
        private string RecommendedTestCurrent(double dExpectedImpedance)
        {

            double dRecommendedLowerCurrentLimit = 0d;
            double dLREffect = 0d;


            // The bands are half-open, [low, high). Anything below 0.001 (including 0 and the
            // double.MinValue sentinel) or at 750 and above falls through to the default text.
            if ((dExpectedImpedance >= 0.001) && (dExpectedImpedance < 1))
            {
                dRecommendedLowerCurrentLimit = 5;
                dLREffect = 50;
            }
            else if ((dExpectedImpedance >= 1) && (dExpectedImpedance < 10))
            {
                dRecommendedLowerCurrentLimit = 2;
                dLREffect = 20;
            }
            else if ((dExpectedImpedance >= 10) && (dExpectedImpedance < 40))
            {
                dRecommendedLowerCurrentLimit = 1;
                dLREffect = 10;
            }
            else if ((dExpectedImpedance >= 40) && (dExpectedImpedance < 100))
            {
                dRecommendedLowerCurrentLimit = 0.5;
                dLREffect = 4;
            }
            else if ((dExpectedImpedance >= 100) && (dExpectedImpedance < 750))
            {
                dRecommendedLowerCurrentLimit = 0.5;
                // In this band the effect scales inversely with impedance. For example, 200 ohms
                // gives 400 / 200 = 2.
                dLREffect = (400 / dExpectedImpedance);
            }
            else
            {
                return SR.TestPlanLReact_DefaultRecommendedAmps;
            }

            string strRecommended = string.Format(SR.TestPlanLReact_RecommendedAmps,
                dRecommendedLowerCurrentLimit,
                dLREffect);

            return strRecommended;

        }


        /// <param name="cPFTestParams"></param>
        /// <param name="cCircuitDescriptions"></param>
        /// <param name="cSelectedTestRows"></param>
        private void SetupTestParams(LeakageReactanceTestParameters[] cPFTestParams, LRPerPhase oLRPerPhase, List<LRTest> cSelectedTestRows, List<ECircuitDescription> cCircuitDescriptions)
        {
            for (int i = 0; i < cSelectedTestRows.Count; i++)
            {
                LRTest oLRTest = cSelectedTestRows[i];
                LeakageReactanceTestParameters oRow = new LeakageReactanceTestParameters(DTAInstrument.InstrumentConfiguration);

                // Each row gets its own estimate, because the benchmark search matches on that
                // row's phase designation.
                double dExpectedImped = CalculateExpectedImpedance(oLRPerPhase, oLRTest);

                string strRecommendedTestCurrent = RecommendedTestCurrent(dExpectedImped);
                oRow.RecommendedAmps = strRecommendedTestCurrent;

                oRow.TestPhase = Dta.SessionPreferences.GetPhaseText(oLRTest.LRResultsFields.PhaseDesignations);

                oRow.RequestedTestkV = oLRTest.LRResultsFields.VoltageOut / 1000d; //600 Volts (ie: what the user entered) / 1000 = .6 kV ( Dta7 expects units in kV)
                oRow.CircuitDescription = cCircuitDescriptions[i];
                oRow.BaseFrequency = Dta.SessionPreferences.LineFrequency == Infrastructure.ELineFrequency.Hertz60 ?
                    EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ;

                cPFTestParams[i] = oRow;

            }

        }

        /// <summary>
        /// Creates the LeakageRectancTestResult object to hold the test response
        /// </summary>
        /// <param name="cPFTestResults"></param>
        /// <param name="cSelectedTestRows"></param>
        private void SetupTestResults(LeakageReactanceTestResults[] cPFTestResults, List<LRTest> cSelectedTestRows)
        {
            int i = 0;
            foreach (LRTest row in cSelectedTestRows)
            {
                LeakageReactanceTestResults oRow = new LeakageReactanceTestResults();
                cPFTestResults[i++] = oRow;

            }
        }


        /// <summary>
        /// Recomputes the percent load for the listed rows of all sessions and any
        /// setup-time information
        /// </summary>
        public void CalculateResultsAllSessions()
        {
            // Sessions are visited from last to first. Each per-phase entry is recomputed
            // independently.
            for (int idxDtaSession = (m_oModel.DtaSession.Count - 1); idxDtaSession >= 0; idxDtaSession--)
            {
                DtaSession oDtaSession = m_oModel.DtaSession[idxDtaSession];
                foreach (LRPerPhase oLRPerPhase in m_oModel.GetLRPerPhaseHiList(oDtaSession, m_eWindingPair))
                {
                    CalculateResultsAllPhases(oLRPerPhase);
                }            
            }
        }

        /// <summary>
        /// Recomputes the percent load for the listed rows of this session and any
        /// setup-time information
        /// </summary>
        /// <param name="oLRPerPhase"></param>
        public void CalculateResultsAllPhases(LRPerPhase oLRPerPhase)
        {
            CalculateResultsOnePhase(oLRPerPhase, oLRPerPhase.LRTestA);
            CalculateResultsOnePhase(oLRPerPhase, oLRPerPhase.LRTestB);
            CalculateResultsOnePhase(oLRPerPhase, oLRPerPhase.LRTestC);
        }


        /// <summary>
        /// Calculates all of the * kV Percent Reactance columns, the *Bmp Reactance columns (calc'd internally)
        /// per phase
        /// </summary>
        /// <param name="oLRTestRow"></param>
        public void CalculateResultsOnePhase(LRPerPhase oLRPerPhase, LRTest oTestRow)
        {
            double dPercentReactance = CalcPercentLoad(oLRPerPhase, oTestRow.LRResultsFields.Reactance);
            double dPercentImpedance = CalcPercentLoad(oLRPerPhase, oTestRow.LRResultsFields.Impedance);

            double dBmpReactance = 0d;
            double dBmpImpedance = 0d;
            GetBenchmarkReactanceAndImpedance(oLRPerPhase, oTestRow, ref dBmpReactance, ref dBmpImpedance);
            double dDeltaBmpReactance = double.MinValue;
            double dDeltaBmpImpedance = double.MinValue;

            if (dPercentReactance != double.MinValue && dBmpReactance != double.MinValue && dBmpReactance != 0)
            {
                // Percent deviation from the benchmark. A measured 10.5 against a benchmark of 10
                // gives 100 * 0.5 / 10 = 5.0. The result stays double.MinValue when the percent
                // could not be computed or the benchmark is missing or zero.
                dDeltaBmpReactance = Math.Round(100.0 * (dPercentReactance - dBmpReactance) / dBmpReactance, 3);
            }
            if (dPercentImpedance != double.MinValue && dBmpImpedance != double.MinValue && dBmpImpedance != 0)
            {
                dDeltaBmpImpedance = Math.Round(100.0 * (dPercentImpedance - dBmpImpedance) / dBmpImpedance, 3);
            }

            // Rounding to 3 places leaves the double.MinValue sentinel unchanged, so "not
            // computed" survives storage.
            oTestRow.LRReactanceFields.PercentReactance = Math.Round(dPercentReactance, 3);
            oTestRow.LRImpedanceFields.PercentImpedance = Math.Round(dPercentImpedance, 3);
            oTestRow.LRReactanceFields.BmpReactance = Math.Round(dBmpReactance, 3);
            oTestRow.LRImpedanceFields.BmpImpedance = Math.Round(dBmpImpedance, 3);
            oTestRow.LRReactanceFields.DeltaBmpReactance = dDeltaBmpReactance;
            oTestRow.LRImpedanceFields.DeltaBmpImpedance = dDeltaBmpImpedance;

            // The deviations of all three phases are cleared before they are recomputed. If any
            // phase lacks a value, the calculators return early and all three stay
            // double.MinValue, so no stale deviation remains.
            LRTest[] cLRTest = new LRTest[3];
            cLRTest[0] = oLRPerPhase.LRTestA;
            cLRTest[1] = oLRPerPhase.LRTestB;
            cLRTest[2] = oLRPerPhase.LRTestC;
            for (int i = 0; i < 3; ++i)
            {
                cLRTest[i].DeltaAvgImp = double.MinValue;
                cLRTest[i].DeltaAvgReac = double.MinValue;
            }

            CalculateDeltaReactance(cLRTest);
            CalculateDeltaImpedance(cLRTest);
        }

        //! Calc % Delta average impedances for the set of 3 per-phase LR tests - which is passed in
        private void CalculateDeltaImpedance( LRTest[] cLRTest)
        {
            //! Calc the average of the phase measurements
            double sum = 0;
            double ave;

            for (int i = 0; i < 3; ++i)
            {
                double p_imp = cLRTest[i].LRImpedanceFields.PercentImpedance;
                // An untested (double.MinValue) or zero phase aborts the whole set. A deviation
                // from the average is only meaningful with all three phases present.
                if (p_imp == double.MinValue || p_imp == 0)
                {
                    return;
                }
                sum += p_imp;
            }
            ave = sum / 3;

            //! Calc the % delta from average for each phase measurement
            for (int i = 0; i < 3; ++i)
            {
                // Absolute percent distance from the three-phase mean. Values 9, 10 and 11 average
                // to 10 and give 10, 0 and 10.
                double delta_ave = (cLRTest[i].LRImpedanceFields.PercentImpedance - ave) / ave;
                delta_ave *= 100;
                if (delta_ave < 0)
                {
                    delta_ave = -delta_ave;
                }

                cLRTest[i].DeltaAvgImp = Math.Round(delta_ave, 3);
            }
        }

        //! Calc % Delta average reactances for the set of 3 per-phase LR tests - which is passed in
        private void CalculateDeltaReactance(LRTest[] cLRTest)
        {
            //! Calc the average of the phase measurements
            double sum = 0;
            double ave;

            for (int i = 0; i < 3; ++i)
            {
                double p_rea = cLRTest[i].LRReactanceFields.PercentReactance;
                // Same rule as for impedance: any missing or zero phase leaves all three reactance
                // deviations unset.
                if (p_rea == double.MinValue || p_rea == 0)
                {
                    return;
                }
                sum += p_rea;
            }
            ave = sum / 3;


            //! Calc the % delta from average for each phase measurement
            for (int i = 0; i < 3; ++i)
            {
                // Absolute percent distance from the mean. Values 9, 10 and 11 give 10, 0 and 10.
                double delta_ave = (cLRTest[i].LRReactanceFields.PercentReactance - ave) / ave;
                delta_ave *= 100;
                if (delta_ave < 0)
                {
                    delta_ave = -delta_ave;
                }

                cLRTest[i].DeltaAvgReac = Math.Round( delta_ave, 3);
            }
        }

        /// <summary>
        /// BMP stands for "Best Mutual Practices", and refers to the benchmark
        /// against which results are compared. This method searches the
        /// winding leakage reactance nameplate for a previous test session (if one exists) - for
        /// the per-phase leakage reactance results.
        /// If none are found, BMF is taken from the WLR Nameplate impedance
        /// </summary>
        /// <param name="oLRPerPhase"></param>
        public void GetBenchmarkReactanceAndImpedance(LRPerPhase oLRPerPhaseBeingTested, 
            LRTest oLRTestBeingTested,
            ref double dBenchmarkReactance,
            ref double dBenchmarkImpedance)
        {
            //Sweep thru each session checking for a valid reactance/impedance to compare to
            //      The purpose of this loop is to find the impedance of a 'like machine'.
            //      Current is testable just the way the machine was built (20 Amps, etc), but the
            //      impedance of the test rows may be 0%. This is a problem, because delta calculations
            //      are based on these 'benchmark' reactances/impedances.
            //      Starting at the latest session and working backwards, just try and find a previous, tested
            //      reactance/impedance
            for (int idxDtaSession = (m_oModel.DtaSession.Count - 1); idxDtaSession > m_oModel.CurrentDtaSessionIndex; idxDtaSession--)
            {
                DtaSession oDtaSession = m_oModel.DtaSession[idxDtaSession];
                LRTest oLRTest = null;
                foreach (LRPerPhase oLRPerPhase in m_oModel.GetLRPerPhaseHiList(oDtaSession, m_eWindingPair))
                {
                    // we found the same name plate - great comparing between alike winding leakages
                    if (oLRPerPhase.LRNameplateId == oLRPerPhaseBeingTested.LRNameplateId)
                    {
                        //Although more than one result exists, to do this as robustly as we can, allow
                        //for the possibility that not all required leak react tests were performed in a previous session
                        if (oLRPerPhase.LRTestA.LRResultsFields.PhaseDesignations == oLRTestBeingTested.LRResultsFields.PhaseDesignations)
                        {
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
                            // The nameplate matched but no phase matched, so the search moves on
                            // to the next per-phase entry.
                            continue;
                        }


                        // A previous result counts as a benchmark only if both percents are set
                        // and non-zero, and the row was rated as tested.
                        if ((oLRTest.LRReactanceFields.PercentReactance != double.MinValue)
                            && (oLRTest.LRReactanceFields.PercentReactance != 0)
                            && oLRTest.LRImpedanceFields.PercentImpedance != double.MinValue && oLRTest.LRImpedanceFields.PercentImpedance != 0
                            && oLRTest.TesterRating != ETestRatings.NotTested)
                        {
                            dBenchmarkReactance = oLRTest.LRReactanceFields.PercentReactance;
                            dBenchmarkImpedance = oLRTest.LRImpedanceFields.PercentImpedance;
                            return;
                        }
                    }
                }
            }

            //There were no previous sessions successfully, tested like designated leak reactance results. Try to find the 
            //matching nameplate and use the appropriate benchmark reactance and impedances
            LReactanceNameplate oLRNameplate = m_oModel.FindLReactanceNameplate(oLRPerPhaseBeingTested.LRNameplateId, m_eWindingPair);
            if (oLRNameplate != null)
            {
                // With no usable earlier result, the nameplate impedance serves as the benchmark
                // for both reactance and impedance.
                dBenchmarkReactance = dBenchmarkImpedance = oLRNameplate.LReactanceFields.Impedance;
                return;
            }

            //Couldn't find a benchmark reactance or impedance - it's somehow possible that all winding leak react
            //nameplates may have been deleted, so this case is not entirely uncommon
            dBenchmarkReactance = dBenchmarkImpedance = double.MinValue;
        }

        private double CalcPercentLoad(LRPerPhase oLRPerPhase, double dSum)
        {
            // Any missing input returns the double.MinValue sentinel instead of throwing.
            double dLoad = double.MinValue;
            if (dSum == double.MinValue)
            {
                return dLoad;
            }

            LReactanceNameplate oLRNameplate = m_oModel.FindLReactanceNameplate(oLRPerPhase.LRNameplateId, m_eWindingPair);
            if (oLRNameplate == null)
            {
                return dLoad;
            }

            double dMVARating = oLRNameplate.LReactanceFields.BaseMVA;
            double dDTAVoltage = oLRNameplate.LReactanceFields.BasekV;
            // A zero or unset BasekV would divide by zero, so the percent is marked as not
            // computable.
            if ((dDTAVoltage == 0)
               || (dDTAVoltage == double.MinValue))
            {
                dLoad = double.MinValue;
            }
            else
            {
                double dDTAVoltageSquared = dDTAVoltage * dDTAVoltage;
                double dVARating = dMVARating * 1000d;

                // This multiplier list is not the same as the one in CalculateExpectedImpedance.
                // Check both methods together before changing either.
                double dMultiplier = 30d;

                //Single designation configurations have a different formulat to calculate BMP
                if ((m_oModel.Configuration == EConfiguration.SingleSingleWinding)
                   || (m_oModel.Configuration == EConfiguration.SingleReactor)
                   || (m_oModel.Configuration == EConfiguration.SingleRegulator)
                   || (m_oModel.Configuration == EConfiguration.SingleShuntReactor))
                {
                    dMultiplier = 20;
                }

                switch (m_oModel.Configuration)
                {
                    case EConfiguration.SingleSingleWinding:
                    case EConfiguration.SineDoubleWinding:
                    case EConfiguration.NeutralGrounding:
                    case EConfiguration.AutoTransformer:
                    case EConfiguration.AutoTransformerTertiary:
                    case EConfiguration.SingleReactor:
                    case EConfiguration.SingleRegulator:
                    case EConfiguration.D_D:
                    case EConfiguration.D_Y:
                    case EConfiguration.Y_D:
                    case EConfiguration.Y_Y:
                    case EConfiguration.ThreePhaseAuto:
                    case EConfiguration.ThreePhaseAutoTertiary:
                    case EConfiguration.ThreePhaseReactor:
                    case EConfiguration.ThreePhaseRegulator:
                    case EConfiguration.SingleShuntReactor:
                    case EConfiguration.SingleGroundingBank:
                        if (dDTAVoltageSquared > 0)
                        {
                            // Converts a measured ohm value to percent on the nameplate base: ohms
                            // * (MVA * 1000) / (kV² * multiplier). With 2 ohms, BaseMVA 10, BasekV
                            // 10 and multiplier 30, this is 2 * 10000 / (100 * 30) = 6.667.
                            dLoad = dSum * dVARating / (dDTAVoltageSquared * dMultiplier);
                        }                    
                        // Reports the magnitude, so negative measured values still give a positive
                        // percent.
                        if (dLoad < 0)
                        {
                            dLoad = -dLoad;
                        }
                        break;

                    // Any configuration not listed yields double.MinValue, which marks the percent
                    // as not computable.
                    default:
                        dLoad = double.MinValue;
                        break;
                }
            }
            return dLoad;
        }

            
    }
}
