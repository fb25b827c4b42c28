using System;
using System.Collections.Generic;

using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.UI;
using WinForms = System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// The class that will control the test plan for a Demagnetization family of tests, 
    /// It is instantiated by a user interface class that determines which circuits were selected, 
    /// if the measurements are to be high voltage winding, etc
    /// 
    /// After the information is setup it is passed to the test progress dialog that performs the test sequence
    /// 
    /// At the end of the test sequence, each result set is saved into the model
    /// </summary>
    public class DemagnetizationTestPlan : BaseTestPlan
    {
        #region Constructors

        /// <summary>
        /// Constructor with initialization
        /// </summary>
        /// <param name="oModel"></param>
        public DemagnetizationTestPlan(DataModel oModel,
                                       ECircuitDescription[] cECircuitDescriptions,
                                       ECircuitDescription[] cEWRCircuitDescriptions,
                                       EWinding eWinding,
                                       int iRowsPerGroup)
        {
            Model = oModel;
            m_cECircuitDescriptions = cECircuitDescriptions;
            m_cEWRCircuitDescriptions = cEWRCircuitDescriptions;
            m_eWinding = eWinding;
            m_iRowsPerGroup = iRowsPerGroup;
        }

        #endregion

        #region Members

        ECircuitDescription[] m_cECircuitDescriptions;
        ECircuitDescription[] m_cEWRCircuitDescriptions;
        private EWinding m_eWinding;
        private int m_iRowsPerGroup;

        #endregion

        #region Operations

        /// <summary>
        /// The first step in the preparation of information to be sent to the instrument is calculating
        /// the test values required for the requested tests.
        /// 
        /// With the arrays calculated, the progress dialog is then called with the array to perform the test
        /// </summary>
        /// <param name="cSelectedRows"></param>
        /// <param name="cEPhaseDesignations"></param>
        /// <param name="cGridRows"></param>
        public bool TestSequencer(List<int> cSelectedRows,
                                  EPhaseDesignations[] cEPhaseDesignations,
                                  List<int> cGridRows)
        {
            // The result loop below indexes this list by each parameter's TestRow, so the list
            // must cover every group index that SetupDemagTestParams derives from the selected
            // rows.
            List<DemagTestSet> oDemagTestSets = m_oModel.CurrentSessionApparatus.DemagTests.DemagTestSetList;

            // Both lists are sorted in place so that position i in each refers to the same
            // selection; the caller's lists are changed by this.
            cSelectedRows.Sort();
            cGridRows.Sort();

            // Fill the appropriate number of structures based on the number of tests of each source value type.
            // 
            DemagnetizationTestParameters[] oMSG3DemagTestParams = SetupDemagTestParams(cSelectedRows, cGridRows, cEPhaseDesignations);
            // Parameters and results are built in the same phase-major, row-minor order, so index
            // i in one array pairs with index i in the other.
            DemagnetizationTestResults[] oMSG3DemagTestResults = SetupDemagTestResults(cSelectedRows, cEPhaseDesignations);
            int iRowsTested = 0;           

            // In manual data entry mode nothing is sent to the instrument and the model is left
            // untouched, yet the method still reports success.
            if (!ConfigurationParams.ManualDataEntry)
            {
                MInstrument oInstrument = DTAInstrument.SelectedInstrument;

                List<GridRowList> cDisplayLabels = SetupDemagDisplayLabels( oMSG3DemagTestParams, cSelectedRows);
                DemagnetizationTestProgress oTestProgressForm = new DemagnetizationTestProgress(
                    oInstrument, ConfigurationParams,
                    oMSG3DemagTestParams, oMSG3DemagTestResults,
                    cDisplayLabels, m_oModel);

                WinForms.DialogResult ePossibleResult = oTestProgressForm.ShowDialog(DtaDispatcher.DtaMainForm);

                // grab the results back, which are probably less than what was requested
                if (ePossibleResult == WinForms.DialogResult.OK)
                {
                    // Only the first NumberOfRowsTested entries are read back; if the dialog
                    // closes without OK the count stays zero and no results are stored.
                    iRowsTested = oTestProgressForm.NumberOfRowsTested; 
                }

                // Free up the memory of the form
                oTestProgressForm.Dispose();
                oTestProgressForm = null;

                // A phase is marked complete only when its own status is completed and the whole
                // dialog also ended with OK.
                bool bFormResult = ePossibleResult == WinForms.DialogResult.OK ? true : false;
                // Now extract the results 

                for (int i = 0; i < iRowsTested; i++)
                {
                    int iRowIndex = oMSG3DemagTestParams[i].TestRow;
                    // PhaseNumber is 1-based, so phase 1 writes to TestsCompleted[0].
                    int iPhaseNumberIndex = oMSG3DemagTestResults[i].PhaseNumber - 1;
                    DemagTestResult oDemagTest = oDemagTestSets[iRowIndex].DemagTest;
                    oDemagTest.Frequency = oMSG3DemagTestResults[i].Frequency;

                    if (oMSG3DemagTestResults[i].Status == TEST_STATUS.TEST_COMPLETED)
                    {
                        oDemagTest.TestsCompleted[iPhaseNumberIndex] = bFormResult;
                        oDemagTest.DateTested_UTC = DateTime.UtcNow;
                        SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oDemagTest.DateTested_UTC);
                    }
                    else if (oMSG3DemagTestResults[i].Status != TEST_STATUS.TEST_NOT_RUN)
                    {
                        oDemagTest.TestsCompleted[iPhaseNumberIndex] = false;
                    }
                }

                return bFormResult;
            }

            return true;
        }

        /// <summary>
        /// Set up structure of type DemagnetizationTestParameters, calculating the target frequency
        /// from the nameplate voltage and the instrument's maximum DC voltage
        /// </summary>
        /// <param name="cSelectedRows"></param>
        /// <returns></returns>
        private DemagnetizationTestParameters[] SetupDemagTestParams(List<int> cSelectedRows, List<int> cGridRows, EPhaseDesignations[] cEPhaseDesignations)
        {
            List<DemagTestSet> oDemagTestSets = m_oModel.CurrentSessionApparatus.DemagTests.DemagTestSetList;
            // There is one entry per phase per selected row; for example, 3 phases and 2 rows give
            // 6 entries ordered A1, A2, B1, B2, C1, C2.
            DemagnetizationTestParameters[] DemagTestParams = new DemagnetizationTestParameters[cSelectedRows.Count * cEPhaseDesignations.Length];
            // Set up the Demagnetization test parameters array in the selected test row indexing order, preserving Grid row relationship
            int iParameterIndex = 0;
            
            double FrequencyHz = 0;
            // This stays at 60 Hz when the line frequency preference is neither 50 Hz nor 60 Hz.
            double ReferenceFrequencyInHZ = 60;

            switch(Dta.SessionPreferences.LineFrequency)
            {
                case ELineFrequency.Hertz60:
                    ReferenceFrequencyInHZ = 60.0;
                    break;

                case ELineFrequency.Hertz50:
                    ReferenceFrequencyInHZ = 50.0;
                    break;

                default:
                    break; // Do nothing 
            }

            // 115 kV is used only when the nameplate is none of the three known types; then no
            // line correction is applied either.
            double dKV = 115.0;
            EWindingLine eLine = EWindingLine.Undefined;
            EWindingType eWindingType = EWindingType.Undefined;
            if (m_oModel.Nameplate is ReactorNameplate)
            {
                ReactorNameplate oNameplate = m_oModel.Nameplate as ReactorNameplate;
                dKV = oNameplate.KV;
            }
            else if (m_oModel.Nameplate is VoltageRegulatorNameplate)
            {
                VoltageRegulatorNameplate oNameplate = m_oModel.Nameplate as VoltageRegulatorNameplate;
                dKV = oNameplate.KV;
                eWindingType = EWindingType.VoltageRegulator;
                // Assume that all we know is that the winding is set for Line-to-Neutral
                eLine = EWindingLine.LineToNeutral;
            }
            else if (m_oModel.Nameplate is TransformerNameplate)
            {
                TransformerNameplate oNameplate = m_oModel.Nameplate as TransformerNameplate;
                dKV = oNameplate.KV0;
                eLine = oNameplate.HVWindingLine;
                eWindingType = oNameplate.HVWindingDetails.WindingType;
            }

            // If line data is specified then calculate voltage (kV)
            if (eLine != EWindingLine.Undefined && eWindingType != EWindingType.Undefined)
            {
                double dCorrection = 1.0;
                switch (eWindingType)
                {
                    case EWindingType.Delta:
                        {
                            switch (eLine)
                            {
                                case EWindingLine.LineToNeutral:
                                    // Phase-to-neutral voltage is 70%
                                    dCorrection = 0.7;
                                    break;

                                case EWindingLine.LineToLine:
                                    // Line-to-line voltage is 121%
                                    dCorrection = 1.211;
                                    break;
                            }
                        }
                        break;

                    case EWindingType.VoltageRegulator:
                    case EWindingType.Wye:
                    case EWindingType.Zigzag_AutoSingle:
                    case EWindingType.Zigzag_AutoMulti:
                        {
                            switch (eLine)
                            {
                                case EWindingLine.LineToNeutral:
                                    // Square root of three per discussions on 7/31/2017
                                    dCorrection = 1.0 / System.Math.Sqrt(3.0);
                                    break;

                                case EWindingLine.LineToLine:
                                    dCorrection = 1.0;
                                    break;
                            }
                        }
                        break;

                    default:
                        break; // Do nothing
                }

                // For example, a wye winding given line-to-neutral at 115 kV becomes 115 / 1.732,
                // about 66.4 kV.
                dKV *= dCorrection;
            }

            // Convert Volts to kV
            double dDCMaxVoltage = DTAInstrument.MaximumDC_LV_Volts / 1000.0;

            // Scale the reference frequency by the ratio of the maximum DC voltage to the winding voltage
            FrequencyHz = ReferenceFrequencyInHZ * (dDCMaxVoltage / dKV);

            foreach(EPhaseDesignations ePhase in cEPhaseDesignations)
            {
                // The phase enum is treated as 1-based, so its value minus one indexes both
                // circuit description arrays, which must hold at least that many entries.
                int iIndex = (int)ePhase - 1;
                ECircuitDescription eEWRCircuitDescription = m_cEWRCircuitDescriptions[iIndex];
                ECircuitDescription eECircuitDescription = m_cECircuitDescriptions[iIndex];

                for (int i = 0; i < cSelectedRows.Count; i++)
                {        
                    var iIndex1 = cSelectedRows[i];
                    // Several grid rows share one demag test set; integer division maps a selected
                    // row to its group, for example row 7 with 3 rows per group gives set 2.
                    int iDemagIndex = iIndex1 / m_iRowsPerGroup;
                    // This relies on cGridRows having at least as many entries as cSelectedRows
                    // after both are sorted.
                    int iGridRowIndex = cGridRows[i];
                    DemagTestResult oDemag1Test = oDemagTestSets[iDemagIndex].DemagTest;

                    // 50 Hz maps to FREQ_50HZ; every other line frequency maps to FREQ_60HZ.
                    var eBaseFrequency = (Dta.SessionPreferences.LineFrequency == Obsaro.Infrastructure.ELineFrequency.Hertz50) ? Obsaro.DtaInstrument.EBaseFrequency.FREQ_50HZ : Obsaro.DtaInstrument.EBaseFrequency.FREQ_60HZ;
                    DemagnetizationTestParameters DemagTestParam = new DemagnetizationTestParameters(
                                                oDemag1Test.RequestedACVoltage,
                                                oDemag1Test.RequestedDCCurrent,
                                                oDemag1Test.DCVoltageLimit,
                                                eEWRCircuitDescription,
                                                eECircuitDescription,
                                                FrequencyHz,
                                                eBaseFrequency,// Just use the preference value
                                                Dta.SessionPreferences.SkipWRDuringDemag);                    

                    // -1 marks the tap position as not applicable for demagnetization.
                    DemagTestParam.LTCPosition = -1;
                    DemagTestParam.TestLabel = SessionDtaPreferences.Current.GetPhaseText(ePhase);
                    // TestRow holds the group index, not the selected row, because the result loop
                    // uses it to index the demag test set list.
                    DemagTestParam.TestRow = iDemagIndex;
                    DemagTestParam.GridRow = iGridRowIndex;

                    DemagTestParams[iParameterIndex++] = DemagTestParam;
                }
            }

            return DemagTestParams;
        }

        /// <summary>
        /// Similar to the SetupDemagTestParams method, creates one result structure per phase and selected row
        /// </summary>
        /// <param name="cSelectedRows"></param>
        /// <returns></returns>
        private DemagnetizationTestResults[] SetupDemagTestResults(List<int> cSelectedRows, EPhaseDesignations[] cEPhaseDesignations)
        {
            DemagnetizationTestResults[] DemagTestResults = new DemagnetizationTestResults[cSelectedRows.Count * cEPhaseDesignations.Length];
            // Set up the Demagnetization test Results array in the selected test row indexing order, preserving Grid row relationship
            int iResultsIndex = 0;

            foreach (EPhaseDesignations ePhase in cEPhaseDesignations)
            {
                foreach (int iIndex in cSelectedRows)
                {
                    // Each result carries only its 1-based phase number; the selected row value
                    // itself is not used, only the number of rows.
                    DemagnetizationTestResults DemagTestResult = new DemagnetizationTestResults((int)ePhase);

                    DemagTestResults[iResultsIndex++] = DemagTestResult;

                } //  foreach (int iIndex in cSelectedRows)
            }

            return DemagTestResults;
        }

        /// <summary>
        /// Set up the grid rows for the progress dialog based on the fields available in the winding resistance class
        /// </summary>
        /// <param name="cWRTestParams"></param>
        /// <param name="cSelectedRows"></param>
        /// <returns></returns>
        private List<GridRowList> SetupWRDisplayLabels(WindingResistanceTestParameters[] cWRTestParams, List<int> cSelectedRows)
        {
            // The returned list is not used here.
            m_oModel.GetM7WindingResistanceTestList(m_oModel.CurrentDtaSession, m_eWinding);

            List<GridRowList> cGridRows = new List<GridRowList>();

            foreach (var oParamater in cWRTestParams)
            {
                GridRowList oRow = new GridRowList();
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Circuit,
                    SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oParamater.CircuitDescription));

                string sfreq = string.Format(LocalizedStrings.SR.TestPlanValue_Frequency, Dta.SessionPreferences.CyclesReferenceFrequency);
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Frequency, sfreq);
                            
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Current, 
                    string.Format(LocalizedStrings.SR.TestPlanValue_Amps,
                                  oParamater.RequestedTestAmps));

                cGridRows.Add(oRow);
            }

            return cGridRows;
        }

        /// <summary>
        /// Set up the grid rows for the progress dialog based on the fields available in the demagnetization class
        /// </summary>
        /// <param name="cDemagTestParams"></param>
        /// <param name="cSelectedRows"></param>
        /// <returns></returns>
        private List<GridRowList> SetupDemagDisplayLabels(DemagnetizationTestParameters[] cDemagTestParams, List<int> cSelectedRows)
        {
            m_oModel.GetM7WindingResistanceTestList(m_oModel.CurrentDtaSession, m_eWinding);

            List<GridRowList> cGridRows = new List<GridRowList>();

            foreach (var oParamater in cDemagTestParams)
            {
                GridRowList oRow = new GridRowList();
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Circuit,
                    SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oParamater.Msg3CircuitDescription));
                string sfreq = string.Format(LocalizedStrings.SR.TestPlanValue_Frequency, Dta.SessionPreferences.CyclesReferenceFrequency);
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Frequency, sfreq);
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_ACVoltage, 
                            FormatVolts(oParamater.RequestedTestkV));
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_DCVoltage, 
                            FormatVolts(oParamater.DCVoltageLimit_In_kV));

                // The target frequency is shown as a bare number with three decimals.
                string sfreqdemag = string.Format("{0: 0.000}", oParamater.Frequency);

                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_TargetFrequency, sfreqdemag);

                cGridRows.Add(oRow);
            }

            return cGridRows;
        }
        #endregion
    }
}
