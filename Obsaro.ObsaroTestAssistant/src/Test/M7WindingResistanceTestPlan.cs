/*
 * Plans and runs a sequence of winding resistance measurements for one winding, then
 * temperature-corrects the stored results and compares them with earlier sessions. TestSequencer
 * turns the selected grid rows into tap changer moves and orders them through
 * TapChangerMove.OptimizeTapChangerMoves. It then expands them into one parameter and result slot
 * per move and phase, either phase by phase (SetUpByPhase) or tap position by tap position
 * (SetUpByTapPosition). SetupDisplayLabels builds matching label lists, and the progress dialog
 * fills the results. The measured values are written back into the model before CalculateResults
 * applies the correction factor and percent deviation to every test of the winding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Summary description for M7WindingResistanceTestPlan.
    /// </summary>
    public class M7WindingResistanceTestPlan : TapChangerTestPlan
    {
        #region Fields	...

        /// <summary>
        /// Circuit descriptions indexed by phase: entry 0 is used for PhaseA, 1 for PhaseB and 2
        /// for PhaseC when building test parameters.
        /// </summary>
        private ECircuitDescription[] m_cECircuitDescriptions = null;
        /// <summary>
        /// Winding material taken from the nameplate; it selects the temperature constant in
        /// CalculateResults, and Undefined forces a correction factor of 1.0.
        /// </summary>
        private EConductor m_eConductor;
        private EWinding m_eWinding;
        /// <summary>
        /// Nameplate temperature rise; the reference temperature is 20 plus this value, and
        /// double.MinValue marks it as unset, which also forces a correction factor of 1.0.
        /// </summary>
        private double m_dFactoryTempRise;
        /// <summary>
        /// Phases to test, stored by TestSequencer before the SetUp methods read it; their order
        /// sets the order of the test slots.
        /// </summary>
        private EPhaseDesignations[] m_cEPhaseDesignations;
        /// <summary>
        /// Tap position the tap changer is at before the sequence starts; used to compute each
        /// move's step offset and pushed to the instrument as its LTCPosition.
        /// </summary>
        private int m_iOLTCStartingPosition = -1;
        private Guid m_oTCId = Guid.Empty;
        /// <summary>
        /// Tap changer whose position is read from each test row's TapChangers; set on each
        /// TestSequencer call, and Guid.Empty means no position is looked up.
        /// </summary>
        private Guid m_oLTCId = Guid.Empty;

        /// <summary>
        /// Conductor temperature constants, added to both the reference and the test temperature in
        /// the correction ratio.
        /// </summary>
        protected const double COPPER = 234.5;
        protected const double ALUMINUM = 225.0;

        #endregion //	Fields

        #region Constructor	...

        /// <summary>
        /// Material and temperature rise are copied from the nameplate here, so CalculateResults on
        /// this instance does not see later nameplate changes.
        /// </summary>
        public M7WindingResistanceTestPlan(DataModel oModel, int iOLTCStartingPosition, ECircuitDescription[] cECircuitDescriptions, EWinding eWinding, TapChangerRefFields oLtcRef) : base(oModel, oLtcRef)
        {            
            m_oTCId = oLtcRef == null ? Guid.Empty : oLtcRef.TCId;
            m_iOLTCStartingPosition = iOLTCStartingPosition;
            m_cECircuitDescriptions = cECircuitDescriptions;
            m_eConductor = oModel.Nameplate.WindingProperties.WindingMaterial;
            m_eWinding = eWinding;
            m_dFactoryTempRise = oModel.Nameplate.WindingProperties.TemperatureRise;
        }

        #endregion //	Constructor

        #region Properties	...
        /// <summary>
        /// Fixed bounds exposed to callers: 4 to 35 for test amps and 25 to 175 for the DC voltage
        /// limit.
        /// </summary>
        public static double Minimum_Amps { get { return 4.0; } }
        public static double Maximum_Amps { get { return 35.0; } }

        public static double Minimum_DCVoltageLimit { get { return 25.0; } }
        public static double Maximum_DCVoltageLimit { get { return 175.0; } }
        #endregion //	Properties


        /// <summary>
        /// Returns true only when the progress dialog closes with OK. Cancelling returns false and
        /// writes nothing to the model, as does running with ManualDataEntry set, where no dialog
        /// runs and the result stays None. cSelectedRows and cGridRows are read as parallel lists,
        /// so cGridRows needs at least as many entries as cSelectedRows.
        /// </summary>
        public bool TestSequencer(List<int> cSelectedRows, EPhaseDesignations[] cEPhaseDesignations, List<int> cGridRows, Guid oLTCId, bool bGroupByPhases)
        {
            m_cEPhaseDesignations = cEPhaseDesignations;
            m_oLTCId = oLTCId;
            List<M7WindingResistanceTest> cWindingResistanceTests = m_oModel.GetM7WindingResistanceTestList(m_eWinding);
            // Both arrays hold one slot per selected row and phase; for example, 4 rows and 3
            // phases give 12 slots, which the SetUp methods fill in test order.
            WindingResistanceTestParameters[] cWRTestParams = new WindingResistanceTestParameters[cSelectedRows.Count * cEPhaseDesignations.Length];
            WindingResistanceTestResults[] cWRTestResults = new WindingResistanceTestResults[cSelectedRows.Count * cEPhaseDesignations.Length];
            List<TapChangerMove> cTapMoves = new List<TapChangerMove>();

            for (int i = 0; i < cSelectedRows.Count; i++)
            {
                int iRowToTest = cSelectedRows[i];
                // Stays -1 when no tap changer id is given or the row has no entry for it.
                int iTapChangerMovePosition = -1;

                if (oLTCId != Guid.Empty)
                {
                    TapChangerRefFields oOLTCRef = cWindingResistanceTests[iRowToTest].TapChangers.Find(oLTCId);
                    if (oOLTCRef != null)
                        iTapChangerMovePosition = oOLTCRef.Position;
                }

                // The last argument is the step distance from the starting position: a start of 9
                // and a row position of 5 give 4. When no position is found, it becomes start + 1.
                TapChangerMove tcm = new TapChangerMove(iRowToTest, cGridRows[i], iTapChangerMovePosition, m_iOLTCStartingPosition - iTapChangerMovePosition);
                cTapMoves.Add(tcm);
            }

            // The SetUp methods follow the order returned here, so this call decides the sequence
            // the instrument runs.
            cTapMoves = TapChangerMove.OptimizeTapChangerMoves(cTapMoves, m_iOLTCStartingPosition);

            if (bGroupByPhases)
                SetUpByPhase(cWRTestParams, cWRTestResults, cWindingResistanceTests, cTapMoves);
            else
                SetUpByTapPosition(cWRTestParams, cWRTestResults, cWindingResistanceTests, cTapMoves);

                // Built after the SetUp call because it reads each slot's circuit description,
                // amps and TestRow from cWRTestParams.
                List<GridRowList> cDisplayLabels = SetupDisplayLabels(cWRTestParams, cSelectedRows);
            DialogResult dlgResult = DialogResult.None;

            int actualRowsTested = 0;
            if (!ConfigurationParams.ManualDataEntry)
            {
                MInstrument oMDUT = DTAInstrument.SelectedInstrument;
                // The instrument is given the starting tap position before the dialog runs the
                // sequence.
                oMDUT.LTCPosition = m_iOLTCStartingPosition;
                ConfigurationParameters oConfigParams = ConfigurationParams;

                WindingResistanceTestProgress frmProgress = new WindingResistanceTestProgress(oMDUT, oConfigParams, cWRTestParams, cWRTestResults, cDisplayLabels, m_oModel, oLTCId);
                dlgResult = frmProgress.ShowDialog(DtaDispatcher.DtaMainForm);
                // The tested count is taken only on OK; it bounds how many slots are copied back
                // below.
                if (dlgResult == DialogResult.OK)
                    actualRowsTested = frmProgress.NumberOfRowsTested;
                frmProgress.Dispose();
                frmProgress = null;
            }

            // did the user cancel without doing the saved data?
            if (dlgResult != DialogResult.OK)
                return false;

            // Results are stored in test order, and each slot's TestRow maps it back to its model
            // test, so only the first actualRowsTested slots are written.
            for (int i = 0; i < actualRowsTested; i++)
            {
                M7WindingResistanceTest oWindingResistance = cWindingResistanceTests[cWRTestParams[i].TestRow];
                UpdateWindingResistanceResults(oWindingResistance, cWRTestResults[i]);
            }
                
            // Recomputes corrected values for every test of the winding that has a calculated
            // resistance, not only the rows just measured.
            CalculateResults();
            return true;
        }

        /// <summary>
        /// Applies one temperature correction factor to each phase's calculated resistance and,
        /// where an earlier value exists, the percent deviation from it. For copper, a temperature
        /// rise of 65 and a test temperature of 25 give (85 + 234.5) / (25 + 234.5) = 319.5 / 259.5
        /// ≈ 1.231, so a measured 0.500 becomes about 0.616.
        /// </summary>
        protected override void CalculateResults()
        {
            List<M7WindingResistanceTest> cWindingResistanceTests = m_oModel.GetM7WindingResistanceTestList(m_eWinding);

            // With no test list for the winding, nothing is changed.
            if (cWindingResistanceTests == null)
                return;

            double dCorrectionFactor = 0.0;
            double dFactoryTemp = 20.0 + m_dFactoryTempRise;
            double dTestTemp = m_oModel.CurrentSessionApparatus.TestConditions.InternalTemperature;
            double dConst = 0.0;
            double dInitialResistance = 0.0;

            switch (m_eConductor)
            {
                case EConductor.Copper:
                    dConst = COPPER;
                    break;
                case EConductor.Aluminum:
                    dConst = ALUMINUM;
                    break;
            }

            // double.MinValue marks an unset value; if the temperature rise, conductor or test
            // temperature is missing, the factor is 1.0 and the corrected value equals the
            // calculated one.
            if (m_dFactoryTempRise!=double.MinValue && m_eConductor!= EConductor.Undefined && dTestTemp!=double.MinValue)
                dCorrectionFactor = (dFactoryTemp + dConst) / (dTestTemp + dConst);
            else
                dCorrectionFactor = 1.0;

            foreach (M7WindingResistanceTest oWRTest in cWindingResistanceTests)
            {
                //
                // phase 1
                if(oWRTest.WindingResistanceFields.CalculatedResistance1 != double.MinValue)
                {
                    // A phase is processed only when its calculated resistance is set; the factor
                    // is stored alongside the corrected value.
                    oWRTest.WindingResistanceFields.CorrectedResistance1 = dCorrectionFactor * oWRTest.WindingResistanceFields.CalculatedResistance1;
                    oWRTest.WindingResistanceFields.CorrFactor1 = dCorrectionFactor;

                    // dInitialResistance is shared across phases but only read when the lookup
                    // returns true, so a value left from another phase is never used. Without a
                    // match, PercentDeviation keeps its earlier value.
                    if (GetInitialResistanceForPhase(oWRTest.TapChangers, EPhaseDesignations.PhaseA, ref dInitialResistance))
                        oWRTest.WindingResistanceFields.PercentDeviation1 = CalculateDeviation(oWRTest.WindingResistanceFields.CorrectedResistance1, dInitialResistance);
                }

                //
                // phase 2
                if (oWRTest.WindingResistanceFields.CalculatedResistance2 != double.MinValue)
                {
                    oWRTest.WindingResistanceFields.CorrectedResistance2 = dCorrectionFactor * oWRTest.WindingResistanceFields.CalculatedResistance2;
                    oWRTest.WindingResistanceFields.CorrFactor2 = dCorrectionFactor;

                    if (GetInitialResistanceForPhase(oWRTest.TapChangers, EPhaseDesignations.PhaseB, ref dInitialResistance))
                        oWRTest.WindingResistanceFields.PercentDeviation2 = CalculateDeviation(oWRTest.WindingResistanceFields.CorrectedResistance2, dInitialResistance);
                }
                //
                // phase 3
                if (oWRTest.WindingResistanceFields.CalculatedResistance3 != double.MinValue)
                {
                    oWRTest.WindingResistanceFields.CorrectedResistance3 = dCorrectionFactor * oWRTest.WindingResistanceFields.CalculatedResistance3;
                    oWRTest.WindingResistanceFields.CorrFactor3 = dCorrectionFactor;

                    if (GetInitialResistanceForPhase(oWRTest.TapChangers, EPhaseDesignations.PhaseC, ref dInitialResistance))
                        oWRTest.WindingResistanceFields.PercentDeviation3 = CalculateDeviation(oWRTest.WindingResistanceFields.CorrectedResistance3, dInitialResistance);
                }
            }
        }

        /// <summary>
        /// Searches sessions with an index above CurrentDtaSessionIndex, starting from the last
        /// one, for a test whose tap changer references equal oTCRefs and whose corrected
        /// resistance for ePhase is set and non-zero. The first match wins and stops both loops;
        /// dResistance is left untouched when the method returns false.
        /// </summary>
        private bool GetInitialResistanceForPhase(TapChangerReferences oTCRefs, EPhaseDesignations ePhase, ref double dResistance)
        {
            bool bFound = false;

            // The !bFound condition ends the search after a match, and the current session and
            // those before it are never visited.
            for (int i = m_oModel.DtaSession.Count - 1; i > m_oModel.CurrentDtaSessionIndex && !bFound; i--)
            {
                List<M7WindingResistanceTest> cPrevResistanceTests = m_oModel.GetM7WindingResistanceTestList(m_oModel.DtaSession[i], m_eWinding);

                foreach (M7WindingResistanceTest oWRTest in cPrevResistanceTests)
                {
                    // Rows are matched through TapChangerReferences.Equals rather than by row
                    // index.
                    if (oTCRefs.Equals(oWRTest.TapChangers))
                    {
                        // Zero is skipped as well as the unset marker, which also keeps
                        // CalculateDeviation from dividing by zero.
                        if ((ePhase == EPhaseDesignations.PhaseA) && (oWRTest.WindingResistanceFields.CorrectedResistance1 != double.MinValue) && (oWRTest.WindingResistanceFields.CorrectedResistance1 != 0.0))
                        {
                            dResistance = oWRTest.WindingResistanceFields.CorrectedResistance1;
                            bFound = true;
                            break;
                        }

                        if ((ePhase == EPhaseDesignations.PhaseB) && (oWRTest.WindingResistanceFields.CorrectedResistance2 != double.MinValue) && (oWRTest.WindingResistanceFields.CorrectedResistance2 != 0.0))
                        {
                            dResistance = oWRTest.WindingResistanceFields.CorrectedResistance2;
                            bFound = true;
                            break;
                        }

                        if ((ePhase == EPhaseDesignations.PhaseC) && (oWRTest.WindingResistanceFields.CorrectedResistance3 != double.MinValue) && (oWRTest.WindingResistanceFields.CorrectedResistance3 != 0.0))
                        {
                            dResistance = oWRTest.WindingResistanceFields.CorrectedResistance3;
                            bFound = true;
                            break;
                        }
                    }
                }
            }

            return bFound;
        }

        /// <summary>
        /// Percent change from the historical value: 1.02 against 1.00 gives 2.0. Either input
        /// unset yields double.MinValue.
        /// </summary>
        private double CalculateDeviation(double dCurrentResistance, double dHistoryResistance)
        {
            if ((dCurrentResistance == double.MinValue) || (dHistoryResistance == double.MinValue))
                return double.MinValue;
            return 100.0 * (dCurrentResistance - dHistoryResistance) / dHistoryResistance;
        }

        /// <summary>
        /// Produces one label list per parameter slot in the same order, so index i of the result
        /// describes slot i: circuit, requested amps, then the tap changer rows of the slot's test.
        /// Tests are looked up in the current session's list by each slot's TestRow.
        /// </summary>
        private List<GridRowList> SetupDisplayLabels(WindingResistanceTestParameters[] cWRTestParams, List<int> cSelectedRows)
        {
            List<M7WindingResistanceTest> cWindingResistanceTests = m_oModel.GetM7WindingResistanceTestList(m_oModel.CurrentDtaSession, m_eWinding);
            List<GridRowList> cDisplayLabels = new List<GridRowList>();

            foreach(WindingResistanceTestParameters oWRParams in cWRTestParams)
            {
                GridRowList displayLabels = new GridRowList();
                displayLabels.AddRow(LocalizedStrings.SR.TestPlanLabel_Circuit, Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oWRParams.CircuitDescription));
                displayLabels.AddRow(LocalizedStrings.SR.TestPlanLabel_Current, string.Format(LocalizedStrings.SR.TestPlanValue_Amps, oWRParams.RequestedTestAmps));                

                M7WindingResistanceTest oWindingResistance = cWindingResistanceTests[oWRParams.TestRow];
                SetupTapChangerRowDisplayLabels(displayLabels, oWindingResistance.TapChangers);

                cDisplayLabels.Add(displayLabels);
            }

            return cDisplayLabels;
        }

        /// <summary>
        /// Fills slots phase by phase, running all moves for one phase before the next and
        /// reversing the move list after each phase. With moves at taps 3, 5, 7 and phases A and B,
        /// the order is A3, A5, A7, B7, B5, B3, so each phase starts at the tap where the previous
        /// one ended.
        /// </summary>
        private void SetUpByPhase(WindingResistanceTestParameters[] cWRTestParams, WindingResistanceTestResults[] cWRTestResults, List<M7WindingResistanceTest> cWindingResistanceTests, List<TapChangerMove> cTapMoves)
        {
            // A 50 Hz line frequency preference maps to 50 Hz; any other value maps to 60 Hz.
            EBaseFrequency eBaseFreq = Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50 ? EBaseFrequency.FREQ_50HZ : EBaseFrequency.FREQ_60HZ;
            int i = 0;

            foreach (EPhaseDesignations ePhase in m_cEPhaseDesignations)
            {
                foreach (TapChangerMove move in cTapMoves)
                {
                    M7WindingResistanceTest oWindingResistance = cWindingResistanceTests[move.TestRowIdx];
                    TapChangerRefFields oTapChangerRef = oWindingResistance.TapChangers.Find(m_oLTCId);
                    int iLTCPosition = -1;
                    string strLTCPosition = string.Empty;
                    ECircuitDescription eCD;
                    // Stays 0 for any phase outside A to C, whose circuit is then NotApplicable.
                    int iResultsPhase = 0;
                    switch (ePhase)
                    {
                        case EPhaseDesignations.PhaseA:
                            eCD = m_cECircuitDescriptions[0];
                            iResultsPhase = (int)EPhaseDesignations.PhaseA;
                            break;

                        case EPhaseDesignations.PhaseB:
                            eCD = m_cECircuitDescriptions[1];
                            iResultsPhase = (int)EPhaseDesignations.PhaseB;
                            break;

                        case EPhaseDesignations.PhaseC:
                            eCD = m_cECircuitDescriptions[2];
                            iResultsPhase = (int)EPhaseDesignations.PhaseC;
                            break;

                        default:
                            eCD = ECircuitDescription.NotApplicable;
                            break;
                    }

                    // Without a matching tap changer entry, the slot gets position -1 and no tap
                    // text in its labels.
                    if (oTapChangerRef != null)
                    {
                        iLTCPosition = oTapChangerRef.Position;
                        strLTCPosition = oTapChangerRef.GetTapChangerNameplate(m_oModel).GetStepPosition(oTapChangerRef.Position, false);
                    }

                    WindingResistanceTestParameters param = new WindingResistanceTestParameters(oWindingResistance.RequestedTestAmps, oWindingResistance.DCVoltageLimit, eCD, eBaseFreq);
                    param.LTCPosition = iLTCPosition;
                    param.TestLabel = SessionDtaPreferences.Current.GetPhaseText(ePhase);
                    param.TestLabel_FPD = SessionDtaPreferences.Current.GetPhaseText(ePhase);

                    if (strLTCPosition.Length > 0)
                    {
                        param.TestLabel += string.Format(", {0} {1}", SR.App_Nameplate_Tap, strLTCPosition);
                        // The second label is formatted between SetCultureEnglish and
                        // RestoreCulture, and the two calls must stay paired around it.
                        BaseTestProgress.SetCultureEnglish();
                        param.TestLabel_FPD += string.Format(", {0} {1}", SR.App_Nameplate_Tap, strLTCPosition);
                        BaseTestProgress.RestoreCulture();
                    }
                    
                    param.GridRow = move.GridRowNumber;
                    param.TestRow = move.TestRowIdx;
                    cWRTestParams[i] = param;
                    cWRTestResults[i] = new WindingResistanceTestResults(iResultsPhase);
                    i++;
                }

                // Reverses the caller's list in place, so after an odd number of phases the
                // caller's cTapMoves ends up reversed.
                cTapMoves.Reverse();
            }
        }

        /// <summary>
        /// Fills slots tap position by tap position, running every phase at one move before the
        /// next and reversing the phase order after each move. With moves at taps 3 and 5 and
        /// phases A, B, C, the order is 3A, 3B, 3C, 5C, 5B, 5A, so the slots on either side of a
        /// move share a phase.
        /// </summary>
        private void SetUpByTapPosition(WindingResistanceTestParameters[] cWRTestParams, WindingResistanceTestResults[] cWRTestResults, List<M7WindingResistanceTest> cWindingResistanceTests, List<TapChangerMove> cTapMoves)
        {
            EBaseFrequency eBaseFreq = Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50 ? EBaseFrequency.FREQ_50HZ : EBaseFrequency.FREQ_60HZ;
            int i = 0;

            // A separate list, so reversing it leaves m_cEPhaseDesignations in its original order.
            List<EPhaseDesignations> ePhasesReverse = new List<EPhaseDesignations>();
            foreach(EPhaseDesignations oPhase in m_cEPhaseDesignations)
                ePhasesReverse.Add(oPhase);

            foreach (var move in cTapMoves)
            {
                M7WindingResistanceTest oWindingResistance = cWindingResistanceTests[move.TestRowIdx];
                TapChangerRefFields oTapChangerRef = oWindingResistance.TapChangers.Find(m_oLTCId);
                int iLTCPosition = -1;
                string strLTCPosition = string.Empty;

                if (oTapChangerRef != null)
                {
                    iLTCPosition = oTapChangerRef.Position;
                    strLTCPosition = oTapChangerRef.GetTapChangerNameplate(m_oModel).GetStepPosition(oTapChangerRef.Position, false);
                }


                foreach (EPhaseDesignations ePhase in ePhasesReverse)
                {
                    ECircuitDescription eCD;
                    int iResultsPhase = 0;
                    switch(ePhase)
                    {
                        case EPhaseDesignations.PhaseA:
                            eCD = m_cECircuitDescriptions[0];
                            iResultsPhase = (int)EPhaseDesignations.PhaseA;
                            break;

                        case EPhaseDesignations.PhaseB:
                            eCD = m_cECircuitDescriptions[1];
                            iResultsPhase = (int)EPhaseDesignations.PhaseB;
                            break;

                        case EPhaseDesignations.PhaseC:
                            eCD = m_cECircuitDescriptions[2];
                            iResultsPhase = (int)EPhaseDesignations.PhaseC;
                            break;

                        default:
                            eCD = ECircuitDescription.NotApplicable;
                            break;
                    }

                    WindingResistanceTestParameters param = new WindingResistanceTestParameters(oWindingResistance.RequestedTestAmps, oWindingResistance.DCVoltageLimit, eCD, eBaseFreq);
                    param.LTCPosition = iLTCPosition;
                    param.TestLabel = SessionDtaPreferences.Current.GetPhaseText(ePhase);
                    param.TestLabel_FPD = SessionDtaPreferences.Current.GetPhaseText(ePhase);

                    if (strLTCPosition.Length > 0)
                    {
                        param.TestLabel += string.Format(", {0} {1}", SR.App_Nameplate_Tap, strLTCPosition);
                        BaseTestProgress.SetCultureEnglish();
                        param.TestLabel_FPD += string.Format(", {0} {1}", SR.App_Nameplate_Tap, strLTCPosition);
                        BaseTestProgress.RestoreCulture();
                    }

                    param.GridRow = move.GridRowNumber;
                    param.TestRow = move.TestRowIdx;

                    cWRTestParams[i] = param;
                    cWRTestResults[i] = new WindingResistanceTestResults(iResultsPhase);
                    i++;
                }

                ePhasesReverse.Reverse();
            }
        }

    }
}
