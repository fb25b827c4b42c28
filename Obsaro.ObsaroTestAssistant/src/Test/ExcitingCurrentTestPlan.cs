/*
 * Plans and runs an excitation-current sweep across selected test rows and transformer phases,
 * with an optional tap changer stepped between rows. TestSequencer first stores the phases and the
 * tap-changer id in fields. It then turns each selected row into a tap-changer move, reorders
 * those moves, and passes them to SetUpByPhase or SetUpByTapPosition. Those two methods fill
 * parallel parameter and result arrays with one pass per row and phase. The arrays drive either a
 * manual-entry dialog or an instrument progress dialog. When the dialog returns OK, each processed
 * pass goes through CalculateResults, which writes current, watts, kV and the L or C reading into
 * the row's phase slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.Infrastructure;
using Obsaro.DtaCommon;
using Obsaro.Preferences;
using Obsaro.DtaInstrument;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.Test
{
    public class ExcitingCurrentTestPlan : TapChangerTestPlan
    {
        //Instance data Members
        private int m_iOLTCStartingPosition = -1;
        /// <summary>
        /// Circuit descriptions by phase, read by both setup methods: index 0 is phase A, 1 is B
        /// and 2 is C.
        /// </summary>
        private ECircuitDescription[] m_cECircuitDescriptions;
        /// <summary>
        /// Phases to test, in test order. TestSequencer sets this before either setup method runs,
        /// because both of them read it.
        /// </summary>
        private EPhaseDesignations[] m_cEPhaseDesignations;
        /// <summary>
        /// Tap changer whose position each row reports. When this is Guid.Empty, TestSequencer uses
        /// -1 as every row's starting position.
        /// </summary>
        private Guid m_oLTCId = Guid.Empty;


        #region Constructors

        public ExcitingCurrentTestPlan() { }


        /// <summary>
        /// Constructor
        /// </summary>
        public ExcitingCurrentTestPlan(DataModel dm, int iOLTCStartingPosition,
            ECircuitDescription[] cECircuitDescriptions, TapChangerRefFields oLtcRef)
            : base(dm, oLtcRef)
        {
            m_iOLTCStartingPosition = iOLTCStartingPosition;
            m_cECircuitDescriptions = cECircuitDescriptions;
        }

        #endregion

        /// <summary>
        /// Runs one full sweep and returns true only when the dialog ends with OK. cSelectedRows
        /// and cGridRows are parallel, so entry ii of each names the same row in the test list and
        /// on screen. Both arrays below have one slot per selected row per phase; for example, 4
        /// rows and 3 phases give 12 passes.
        /// </summary>
        public bool TestSequencer(List<int> cSelectedRows, EPhaseDesignations[] cEPhaseDesignations, List<int> cGridRows,
            Guid oLTCId, bool bGroupByPhases)
        {
            // Both fields must be set here, before the setup calls below read them.
            m_cEPhaseDesignations = cEPhaseDesignations;
            m_oLTCId = oLTCId;
            List<ExcitingTest> cExcitingTests = m_oModel.CurrentSessionApparatus.ExcitingTests;
            ExcitationTestParameters[] cEXTestParams = new ExcitationTestParameters[cSelectedRows.Count * cEPhaseDesignations.Length];
            ExcitationTestResults[] cEXTestResults = new ExcitationTestResults[cSelectedRows.Count * cEPhaseDesignations.Length];

            //Set Up LTC Moves
            List<TapChangerMove> cMoves = new List<TapChangerMove>();
            for (int ii = 0; ii < cSelectedRows.Count; ii++)
            {
                int iTestRowIdx = cSelectedRows[ii];
                int iTapStartingPos = -1;
                // With no tap changer chosen, the row's starting position stays -1.
                if (oLTCId != Guid.Empty)
                {
                    TapChangerRefFields oLTCRef = null;
                    oLTCRef = cExcitingTests[iTestRowIdx].TapChangers.Find(oLTCId);
                    if (oLTCRef != null)
                    {
                        iTapStartingPos = oLTCRef.Position;
                    }
                }
                // The last argument is the sweep's starting position minus the row's tap position,
                // for example 5 - 8 = -3. A row with no matching tap changer has position -1, so a
                // start of 5 gives 6.
                TapChangerMove oMove = new TapChangerMove(iTestRowIdx, cGridRows[ii], iTapStartingPos, m_iOLTCStartingPosition - iTapStartingPos);
                cMoves.Add(oMove);
            }

            //Optimize our moves
            cMoves = TapChangerMove.OptimizeTapChangerMoves(cMoves, m_iOLTCStartingPosition);


            // Grouping by phase runs every tap move for one phase before moving to the next phase.
            // Otherwise every phase runs at one tap move before the next move.
            if (bGroupByPhases)
            {
                SetUpByPhase(cEXTestParams, cEXTestResults, cExcitingTests, cMoves);
            }
            else
            {
                SetUpByTapPosition(cEXTestParams, cEXTestResults, cExcitingTests, cMoves);
            }

            // The labels come out in the same order as the parameter array, one label set per
            // pass.
            List<GridRowList> cLabels = SetupDisplayLabels(cEXTestParams, cSelectedRows);


            DialogResult oResult = DialogResult.None;
            int iRowsToRetest = 0;
            if (ConfigurationParams.ManualDataEntry)
            {
                // In manual entry each pass gets the row's stored IwcData for its phase. PmtrL is
                // preset from the L or C already recorded for that phase: -1 for L, 1 for C, and 0
                // for a blank or any other text.
                IwcData[] cIwcData = new IwcData[cEXTestResults.Length];
                for (int iIdx = 0; iIdx < cEXTestParams.Length; iIdx++)
                {
                    ExcitingTest oEx = cExcitingTests[cEXTestParams[iIdx].TestRow];
                    // PhaseNumber is 1-based, so phase 2 reads IwcData[1] and LorC2.
                    int iPhase = cEXTestResults[iIdx].PhaseNumber;

                    cIwcData[iIdx] = oEx.IwcData[iPhase - 1];
                    string sLC = string.Empty;
                    switch (iPhase)
                    {
                        case 1:
                            sLC = oEx.ExcitingFields.LorC1;
                            break;
                        case 2:
                            sLC = oEx.ExcitingFields.LorC2;
                            break;
                        case 3:
                            sLC = oEx.ExcitingFields.LorC3;
                            break;
                        default:
                            break;
                    }
                    switch (sLC)
                    {
                        case "L":
                            cIwcData[iIdx].PmtrL = -1;
                            break;
                        case "C":
                            cIwcData[iIdx].PmtrL = 1;
                            break;
                        default:                              
                            cIwcData[iIdx].PmtrL = 0;
                            break;
                    }
                }

                TestParameters[] cTestParams = cEXTestParams;
                ManualPowerFactorDialog Dlg = new ManualPowerFactorDialog(cTestParams, cEXTestResults, cIwcData, true, true, bGetCapacitance: false, bGetLC: true);
                oResult = Dlg.ShowDialog();
                // After a manual dialog, every pass is handed to the result update rather than a
                // tested count.
                iRowsToRetest = cEXTestResults.Length;
                Dlg.Dispose();
            }
            else 
            {
                MInstrument oInstrument = DTAInstrument.SelectedInstrument;
                // The instrument is given the sweep's starting tap position before the progress
                // dialog runs the passes.
                oInstrument.LTCPosition = this.m_iOLTCStartingPosition;

                ConfigurationParameters oParams = this.ConfigurationParams;
                TestParameters[] cTestParams = cEXTestParams;
                ExcitationTestProgress Dlg = new ExcitationTestProgress(oInstrument, oParams, cTestParams, cEXTestResults,
                                                                        cLabels, m_oModel, oLTCId);
                oResult = Dlg.ShowDialog(DtaDispatcher.DtaMainForm);
                if ( oResult == DialogResult.OK)
                {
                    // Only the first NumberOfRowsTested passes, in pass order, are written back
                    // below.
                    iRowsToRetest = Dlg.NumberOfRowsTested;
                }
                Dlg.Dispose();
                Dlg = null;
            }

            if (oResult == DialogResult.OK)
            {
                //Update DataModel
                for (int ii = 0; ii < iRowsToRetest; ii++ )
                {
                   // Each pass maps back to its source row through TestRow, and to its phase slot
                   // through the result's PhaseNumber.
                   ExcitingTest oEX = cExcitingTests[cEXTestParams[ii].TestRow];
                    this.CalculateResults(oEX, cEXTestResults[ii], cEXTestResults[ii].PhaseNumber);                    
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one pass into its row, and only results whose status is VALID change anything.
        /// iConnectionGroup picks phase slot 1, 2 or 3. Any other value leaves the per-phase fields
        /// untouched, while the steps before the switch still run.
        /// </summary>
        private void CalculateResults(ExcitingTest oSelectedRow, ExcitationTestResults oTestResults, int iConnectionGroup)
        {
            if (oTestResults.Status == TEST_STATUS.VALID)
            {
                //Check Oil temperature
                if (m_bUserAskedForTemperature == false)
                {
                    TemperatureCheck.GetTemperature(oTestResults, this.m_oModel);
                    m_bUserAskedForTemperature = true;
                }
                ExcitingFields oEXFields = oSelectedRow.ExcitingFields;

                UpdateTestUsingTestResults(oEXFields, oTestResults, iConnectionGroup);

                SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oTestResults.DateTested_UTC);

                // The L or C text is worked out before the switch so that the same value goes into
                // whichever phase slot is chosen.
                string sLC = CalculateLC(oTestResults);

                switch (iConnectionGroup)
                {
                    case 1:
                        oEXFields.mA1 = oTestResults.MilliAmpsMeasured1;
                        oEXFields.Watts1 = oTestResults.Watts;
                        oEXFields.LorC1 = sLC;
                        oEXFields.ActualkV1 = oTestResults.kVoltsMeasured1;
                        break;
                    case 2:
                        oEXFields.mA2 = oTestResults.MilliAmpsMeasured1;
                        oEXFields.Watts2 = oTestResults.Watts;
                        oEXFields.LorC2 = sLC;
                        oEXFields.ActualkV2 = oTestResults.kVoltsMeasured1;
                        break;
                    case 3:
                        oEXFields.mA3 = oTestResults.MilliAmpsMeasured1;
                        oEXFields.Watts3 = oTestResults.Watts;
                        oEXFields.LorC3 = sLC;
                        oEXFields.ActualkV3 = oTestResults.kVoltsMeasured1;
                        break;
                    default:
                        break;
                }

                // In nameplate data-entry mode, the row's IwcData for this phase is left as it
                // was.
                if (Dta.SessionPreferences.DataEntryMode != EDataEntryMode.Nameplate)
                {
                    UpdateIwcData(oSelectedRow.IwcData[iConnectionGroup - 1], oTestResults.Test_IwcData);

                }
            }
        }

        /// <summary>
        /// Takes L or C from the sign of the measured capacitance: zero or positive gives C, and
        /// negative gives L (for example, -0.02 gives L). In manual entry an exact zero means no
        /// value was entered, so the result is blank. A NaN capacitance fails both comparisons and
        /// also stays blank.
        /// </summary>
        private string CalculateLC(ExcitationTestResults oTestResults)
        {
            //Check for L or C
            string sLC = string.Empty;
            if (oTestResults.Capacitance >= 0)
            {
                sLC = "C";
            }
            else if (oTestResults.Capacitance < 0)
            {
                sLC = "L";
            }

            if (ConfigurationParams.ManualDataEntry && 
                oTestResults.Capacitance == 0)
            {
                sLC = string.Empty;
            }
            return sLC;
        }

        /// <summary>
        /// Builds one label set per pass, in the same order as cEXTestParams, so entry i describes
        /// pass i. Each set holds the circuit, the test type, the voltage, and then the tap changer
        /// rows of the pass's test row.
        /// </summary>
        private List<GridRowList> SetupDisplayLabels(ExcitationTestParameters[] cEXTestParams, List<int> cSelectedRows)
        {
            List<ExcitingTest> cExcitingTests = m_oModel.CurrentSessionApparatus.ExcitingTests;
            List<GridRowList> cLabels = new List<GridRowList>();
            foreach (ExcitationTestParameters oEXTestParam in cEXTestParams)
            {
                GridRowList oRow = new GridRowList();
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Circuit, Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oEXTestParam.CircuitDescription));
                string tm = Dta7DataModelLib.Localizer.EnumString(typeof(EInstrumentTestMode), oEXTestParam.TestMode);
                // UST and Auto passes show line-sync text with the session's reference frequency
                // instead of the plain mode name.
                if (oEXTestParam.TestMode == EInstrumentTestMode.UST || oEXTestParam.TestMode == EInstrumentTestMode.Auto)
                    tm = String.Format(LocalizedStrings.SR.TestPlanValue_LineFrequencyHz, LocalizedStrings.SR.TestPlanValue_LineSync, Dta.SessionPreferences.CyclesReferenceFrequency);
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_TestType, tm);
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Voltage, FormatkV(oEXTestParam.RequestedTestkV));
                ExcitingTest oSelectedRow = cExcitingTests[oEXTestParam.TestRow];
                SetupTapChangerRowDisplayLabels(oRow, oSelectedRow.TapChangers);
                cLabels.Add(oRow);
            }
            return cLabels;
        }

        /// <summary>
        /// Fills the arrays phase by phase, taking every move in turn within each phase, so the
        /// slot index is phase order times move count plus move order. The caller's move list is
        /// reversed in place after each phase. With moves r1, r2, r3 and phases A, B, the passes
        /// run A r1, A r2, A r3, B r3, B r2, B r1, so phase B starts at the tap where phase A
        /// ended.
        /// </summary>
        private void SetUpByPhase(ExcitationTestParameters[] cEXTestParams, ExcitationTestResults[] cEXTestResults, List<ExcitingTest> cExcitingTests,
            List<TapChangerMove> cTapMoves)
        {
            ELineFrequency eLineFreq = Dta.SessionPreferences.LineFrequency;
            int iIdx = 0;
            foreach (EPhaseDesignations ePhase in m_cEPhaseDesignations)
            {
                foreach (TapChangerMove oMove in cTapMoves)
                {
                    ExcitingTest oTest = cExcitingTests[oMove.TestRowIdx];
                    TapChangerRefFields oLTCRef = oTest.TapChangers.Find(m_oLTCId);
                    int iLTCPosition = -1;
                    string sTapStepPos = string.Empty;
                    ECircuitDescription eCircuitDescripotion;
                    int iPhaseIdx = 0;
                    // Phases A, B and C map to circuit descriptions 0 to 2 and phase numbers 1 to
                    // 3. Any other designation gets circuit TEST and phase number 0.
                    switch (ePhase)
                    {
                        case EPhaseDesignations.PhaseA:
                            eCircuitDescripotion = m_cECircuitDescriptions[0];
                            iPhaseIdx = 1;
                            break;
                        case EPhaseDesignations.PhaseB:
                            eCircuitDescripotion = m_cECircuitDescriptions[1];
                            iPhaseIdx = 2;
                            break;
                        case EPhaseDesignations.PhaseC:
                            eCircuitDescripotion = m_cECircuitDescriptions[2];
                            iPhaseIdx = 3;
                            break;
                        default:
                            eCircuitDescripotion = ECircuitDescription.TEST;
                            break;
                    }
                    // Without a matching tap changer, the pass keeps position -1 and an empty step
                    // text, so no tap suffix is added to its labels.
                    if (oLTCRef != null)
                    {
                        iLTCPosition = oLTCRef.Position;
                        sTapStepPos = oLTCRef.GetTapChangerNameplate(m_oModel).GetStepPosition(oLTCRef.Position, false);
                    }

                    ExcitationTestParameters oEXParams = new ExcitationTestParameters();
                    oEXParams.RequestedTestkV = oTest.ExcitingFields.RequestedTestkV;
                    oEXParams.CircuitDescription = eCircuitDescripotion;
                    oEXParams.LTCPosition = iLTCPosition;
                    // Any line frequency other than 50 Hz maps to the 60 Hz base frequency.
                    oEXParams.BaseFrequency = (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50) ? EBaseFrequency.FREQ_50HZ : EBaseFrequency.FREQ_60HZ;
                    oEXParams.TestLabel = SessionDtaPreferences.Current.GetPhaseText(ePhase);
                    // Excitation Current Test - Tap values must always be in English in the Sweep report
                    oEXParams.TestLabel_FPD = SessionDtaPreferences.Current.GetPhaseText(ePhase);
                    if (sTapStepPos.Length > 0)
                    {
                        oEXParams.TestLabel += string.Format(", {0} {1}", LocalizedStrings.SR.App_Nameplate_Tap, sTapStepPos);
                        // The report label repeats the tap suffix with the culture switched to
                        // English. RestoreCulture must follow straight after, so the rest of the
                        // program goes back to its own culture.
                        BaseTestProgress.SetCultureEnglish();
                        oEXParams.TestLabel_FPD += string.Format(", {0} {1}", LocalizedStrings.SR.App_Nameplate_Tap, sTapStepPos);
                        BaseTestProgress.RestoreCulture();
                    }
                    oEXParams.GridRow = oMove.GridRowNumber;
                    oEXParams.TestRow = oMove.TestRowIdx;
                    // The L1LynxLX and L1E2K configurations test in UST2, and every other
                    // configuration uses Auto.
                    switch (DTAInstrument.InstrumentConfiguration)
                    {
                        case EHVMode.L1LynxLX:
                        case EHVMode.L1E2K:
                            oEXParams.TestMode = EInstrumentTestMode.UST2;
                            break;
                        default:                            
                            oEXParams.TestMode = EInstrumentTestMode.Auto;
                            break;
                    }
                    cEXTestParams[iIdx] = oEXParams;
                    // Each result is created with the pass's phase number (1 to 3, or 0), in the
                    // same slot as its parameters.
                    cEXTestResults[iIdx] = new ExcitationTestResults(iPhaseIdx);
                    iIdx++;
                }
                cTapMoves.Reverse();
            }
        }

        /// <summary>
        /// Fills the arrays one tap move at a time, running every phase at each move before going
        /// to the next. The phases are copied into a local list, so reversing it after each move
        /// leaves m_cEPhaseDesignations unchanged. With phases A, B, C and moves r1, r2, the passes
        /// run r1 A, r1 B, r1 C, r2 C, r2 B, r2 A.
        /// </summary>
        private void SetUpByTapPosition(ExcitationTestParameters[] cEXTestParams, ExcitationTestResults[] cEXTestResults, List<ExcitingTest> cExcitingTests,
            List<TapChangerMove> cTapMoves)
        {
            ELineFrequency eLineFreq = Dta.SessionPreferences.LineFrequency;
            int iIdx = 0;
            List<EPhaseDesignations> cEPhaseDesignation = new List<EPhaseDesignations>();
            foreach (EPhaseDesignations ePhase in m_cEPhaseDesignations)
            {
                cEPhaseDesignation.Add(ePhase);
            }

            foreach (TapChangerMove oMove in cTapMoves)
            {
                ExcitingTest oTest = cExcitingTests[oMove.TestRowIdx];
                // The tap changer and its step text are looked up once per move and shared by all
                // phases at that move.
                TapChangerRefFields oLTCRef = oTest.TapChangers.Find(m_oLTCId);
                int iLTCPosition = -1;
                string sTapStepPos = string.Empty;
                if (oLTCRef != null)
                {
                    iLTCPosition = oLTCRef.Position;
                    sTapStepPos = oLTCRef.GetTapChangerNameplate(m_oModel).GetStepPosition(oLTCRef.Position, false) ;
                }
                foreach (EPhaseDesignations ePhase in cEPhaseDesignation)
                {
                    ECircuitDescription eCircuitDescripotion;
                    int iPhaseIdx = 0;
                    switch (ePhase)
                    {
                        case EPhaseDesignations.PhaseA:
                            eCircuitDescripotion = m_cECircuitDescriptions[0];
                            iPhaseIdx = 1;
                            break;
                        case EPhaseDesignations.PhaseB:
                            eCircuitDescripotion = m_cECircuitDescriptions[1];
                            iPhaseIdx = 2;
                            break;
                        case EPhaseDesignations.PhaseC:
                            eCircuitDescripotion = m_cECircuitDescriptions[2];
                            iPhaseIdx = 3;
                            break;
                        default:
                            eCircuitDescripotion = ECircuitDescription.TEST;
                            break;
                    }

                    ExcitationTestParameters oEXParams = new ExcitationTestParameters();
                    oEXParams.RequestedTestkV = oTest.ExcitingFields.RequestedTestkV;
                    oEXParams.CircuitDescription = eCircuitDescripotion;
                    oEXParams.LTCPosition = iLTCPosition;
                    oEXParams.BaseFrequency = (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50) ? EBaseFrequency.FREQ_50HZ : EBaseFrequency.FREQ_60HZ;
                    oEXParams.TestLabel = SessionDtaPreferences.Current.GetPhaseText(ePhase);
                    // Excitation Current Test - Tap values must always be in English in the Sweep report
                    oEXParams.TestLabel_FPD = SessionDtaPreferences.Current.GetPhaseText(ePhase);
                    // The localized label and the English report label get the same suffix, built
                    // under the same culture switch as in SetUpByPhase.
                    if (sTapStepPos.Length > 0 )
                    {
                        oEXParams.TestLabel += string.Format(", {0} {1}", LocalizedStrings.SR.App_Nameplate_Tap, sTapStepPos);
                        BaseTestProgress.SetCultureEnglish();
                        oEXParams.TestLabel_FPD += string.Format(", {0} {1}", LocalizedStrings.SR.App_Nameplate_Tap, sTapStepPos);
                        BaseTestProgress.RestoreCulture();
                    }
                    oEXParams.GridRow = oMove.GridRowNumber;
                    oEXParams.TestRow = oMove.TestRowIdx;
                    switch (DTAInstrument.InstrumentConfiguration)
                    {
                        case EHVMode.L1LynxLX:
                        case EHVMode.L1E2K:
                            oEXParams.TestMode = EInstrumentTestMode.UST2;
                            break;
                        default:
                            oEXParams.TestMode = EInstrumentTestMode.Auto;
                            break;
                    }
                    cEXTestParams[iIdx] = oEXParams;
                    cEXTestResults[iIdx] = new ExcitationTestResults(iPhaseIdx);
                    iIdx++;
                }
                // Reversing here makes the next move start with the phase the previous move ended
                // on.
                cEPhaseDesignation.Reverse();
            }
        }



    }
}
