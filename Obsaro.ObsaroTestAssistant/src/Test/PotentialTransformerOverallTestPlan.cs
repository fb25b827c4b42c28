/*
 * Runs overall power factor and excitation tests on a potential transformer and corrects the
 * measured power factor for temperature. Both sequencers build one parameter set per selected row
 * from that row's requested kV and circuit, stop if the HV range check fails, and then run either
 * a manual entry dialog or an instrument progress dialog. On an OK close the completed results are
 * written back to the rows. CalculateResults then multiplies every measured power factor in the
 * overall and supplemental lists by a single correction factor. That factor comes from the
 * apparatus internal temperature and a coefficient section chosen by nameplate insulation type and
 * kV, read from a file that is cached once a read succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Overall power factor and excitation test plan for a potential transformer.
    /// </summary>
    public class PotentialTransformerOverallTestPlan : BaseTestPlan
    {
        /// <summary>
        /// Insulation type and nameplate kV are refreshed by GetNameplateValues on each
        /// correction-factor request, and together they choose the coefficient section;
        /// double.MinValue marks an unknown kV.
        /// </summary>
        private EInsulationType m_eInsulationType;
        private double m_dNPkV = double.MinValue;

        /// <summary>
        /// Coefficients read from the file and kept for later calls; this stays null until a read
        /// returns a list.
        /// </summary>
        private List<TestCoefficients> m_cCoefficientsList;


        /// <summary>
        /// <para>
        /// Constructor calling base to do initialization.
        /// </para>
        /// </summary>
        /// <param name="oModel">Serializable data model that keeps and persists all SFRA data.</param>
        public PotentialTransformerOverallTestPlan(DataModel oModel)
        {
            Model = oModel;
        }

        /// <summary>
        /// Test the PF overall test row of a PotentialTransformer.
        /// </summary>
        /// <param name="cSelectedRows">List of the selected TestOverall rows.  This is indexed into to access the correct Test Rows in the Overview Grid.</param>
        /// <param name="cPotentialTransformerOverallTestRows">The TestOverall rows for the Potential Transformer.</param>
        /// <param name="eCircuits">Array of Circuit enums indexed into by the selectedRows list.</param>
        /// <param name="cGridRows">The Rows of the Overview Grid that the Selected Rows are to be displayed on.</param>
        /// <returns>True if the test completed successfully, false if not.</returns>
        public bool TestSequencer_PF(List<int> cSelectedRows, List<PotentialTransformerOverallTest> cPotentialTransformerOverallTestRows,
                                 ECircuitDescription[] eCircuits, List<int> cGridRows)
        {
            PowerFactorTestParameters[] cTestParams = new PowerFactorTestParameters[cSelectedRows.Count];
            PowerFactorTestResults[] cTestResults = SetupPowerFactorTestResults(cSelectedRows.Count);

            int i = 0;
            // n is a row index, so it selects both the test row and its circuit in eCircuits;
            // position i only orders the parameter array.
            foreach (int n in cSelectedRows)
            {
                // Each row is tested in UST mode at its own requested kV, at 60 Hz when the
                // session line frequency is 60 Hz and at 50 Hz otherwise.
                cTestParams[i++] = SetupPowerFactorTestParams(cPotentialTransformerOverallTestRows[n].RequestedTestkV,
                                                              eCircuits[n], EInstrumentTestMode.UST, Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60 ? EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ);
            }

            // A failed HV range check ends the test before any dialog is shown and leaves the rows
            // unchanged.
            if (CheckHVRange(cTestParams) == false)
            {
                return false;
            }

            List<GridRowList> oDisplayLabels = SetupStandardDisplayLabels(cTestParams);
            SetupRowNumbers(cTestParams, cSelectedRows, cGridRows);
            DialogResult eResult = DialogResult.None;
            int iCompletedTests = 0;
            // Manual entry passes each selected row's stored IwcData, in selection order, and
            // counts every row as completed once the dialog closes.
            if (ConfigurationParams.ManualDataEntry)
            {
                IwcData[] cIwcData = new IwcData[cTestResults.Length];
                i = 0;
                foreach (int n in cSelectedRows)
                {
                    cIwcData[i++] = cPotentialTransformerOverallTestRows[n].IwcData;
                }
                TestParameters[] testParams = cTestParams;
                TestResults[] testResults = cTestResults;
                using (ManualPowerFactorDialog frmManual = new ManualPowerFactorDialog(testParams, testResults, cIwcData, true, true, true, false))
                {
                    eResult = frmManual.ShowDialog();
                    iCompletedTests = cTestResults.Length;
                }
            }
            else
            {
                MInstrument selectedInstrument = DTAInstrument.SelectedInstrument;
                ConfigurationParameters configParams = ConfigurationParams;
                PowerFactorTestParameters[] testParams = cTestParams;
                // The instrument run reports how many rows it tested, and only that many results
                // are written back after an OK close.
                using (PowerFactorTestProgress frmProgress = new PowerFactorTestProgress(selectedInstrument, configParams, testParams, cTestResults, oDisplayLabels)
                    {
                        Text = SR.TestProgress_OverallTest
                    })
                {
                    eResult = frmProgress.ShowDialog(DtaDispatcher.DtaMainForm);
                    if (eResult == DialogResult.OK)
                    {
                        iCompletedTests = frmProgress.NumberOfRowsTested;
                    }
                }
            }

            // Any other close leaves the rows and the corrected values unchanged.
            if (eResult != DialogResult.OK)
            {
                return false;
            }

            for (int k = 0; k < iCompletedTests; k++)
            {
                // Results are matched to rows through the TestRow carried by each parameter rather
                // than through the loop position.
                PotentialTransformerOverallTest pTest = cPotentialTransformerOverallTestRows[cTestParams[k].TestRow];
                UpdatePowerFactorResults(pTest, cTestResults[k]);
            }

            // Recalculates the corrected power factor for every overall and supplemental row, not
            // only the rows just tested.
            CalculateResults();
            return true;
        }

        /// <summary>
        /// Test the IEX overall test row of a PotentialTransformer.
        /// </summary>
        /// <param name="cSelectedRows">List of the selected TestOverall rows.  This is indexed into to access the correct Test Rows in the Overview Grid.</param>
        /// <param name="cPotentialTransformerOverallTestRows">The TestOverall rows for the Potential Transformer.</param>
        /// <param name="eCircuits">Array of Circuit enums indexed into by the selectedRows list.</param>
        /// <param name="cGridRows">The Rows of the Overview Grid that the Selected Rows are to be displayed on.</param>
        /// <returns>True if the test completed successfully, false if not.</returns>
        public bool TestSequencer_IEX(List<int> cSelectedRows, List<PotentialTransformerOverallTest> cPotentialTransformerOverallTestRows,
                                      ECircuitDescription[] eCircuits, List<int> cGridRows)
        {
            // Follows the same flow as TestSequencer_PF, but with excitation parameters and with
            // empty result objects created in the same loop.
            ExcitationTestParameters[] cTestParams = new ExcitationTestParameters[cSelectedRows.Count];
            ExcitationTestResults[] cTestResults = new ExcitationTestResults[cSelectedRows.Count];

            int i = 0;
            foreach (int n in cSelectedRows)
            {
                cTestParams[i] = SetupIEXTestParams(cPotentialTransformerOverallTestRows[n].RequestedTestkV,
                                                    eCircuits[n], EInstrumentTestMode.Excitation, Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60 ? EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ);
                cTestResults[i] = new ExcitationTestResults();
                ++i;
            }

            
            if (CheckHVRange(cTestParams) == false)
            {
                return false;
            }

            List<GridRowList> oDisplayLabels = SetupStandardDisplayLabels(cTestParams);
            SetupRowNumbers(cTestParams, cSelectedRows, cGridRows);
            DialogResult eResult = DialogResult.None;
            int iCompletedTests = 0;
            if (ConfigurationParams.ManualDataEntry)
            {
                IwcData[] cIwcData = new IwcData[cTestResults.Length];

                i = 0;
                foreach (int n in cSelectedRows)
                {
                    cIwcData[i++] = cPotentialTransformerOverallTestRows[n].IwcData;
                }
                TestParameters[] testParams = cTestParams;
                TestResults[] testResults = cTestResults;
                using (ManualPowerFactorDialog frmManual = new ManualPowerFactorDialog(testParams, testResults, cIwcData, true, true, true, false))
                {
                    eResult = frmManual.ShowDialog();
                    iCompletedTests = cTestResults.Length;
                }
            }
            else
            {
                MInstrument selectedInstrument = DTAInstrument.SelectedInstrument;
                ConfigurationParameters configParams = ConfigurationParams;
                TestParameters[] testParams = cTestParams;
                using (ExcitationTestProgress frmProgress = new ExcitationTestProgress(selectedInstrument, configParams, testParams, cTestResults, oDisplayLabels, Model, Guid.Empty)
                    {
                        Text = SR.TestProgress_OverallTest
                    })
                {
                    eResult = frmProgress.ShowDialog(DtaDispatcher.DtaMainForm);
                    if (eResult == DialogResult.OK)
                    {
                        iCompletedTests = frmProgress.NumberOfRowsTested;
                    }
                }
            }

            if (eResult != DialogResult.OK)
            {
                return false;
            }

            for (int k = 0; k < iCompletedTests; k++)
            {
                PotentialTransformerOverallTest pTest = cPotentialTransformerOverallTestRows[cTestParams[k].TestRow];
                // Excitation results are written back through the same UpdatePowerFactorResults
                // call as the power factor test.
                UpdatePowerFactorResults(pTest, cTestResults[k]);
            }

            CalculateResults();
            return true;
        }

        /// <summary>
        /// One correction factor, computed once, is applied to both the overall and the
        /// supplemental test lists.
        /// </summary>
        protected override void CalculateResults()
        {
            double dTestTempIF = GetCorrectionFactor();

            CalculateCorrectedPowerFactor(m_oModel.GetPotentialTransformerOverallTestList(), dTestTempIF);
            CalculateCorrectedPowerFactor(m_oModel.GetPotentialTransformerSupplementalTestList(), dTestTempIF);
        }

        /// <summary>
        /// A null list is ignored. Each measured row gets Pfc = Pfm × factor, for example 0.50 ×
        /// 0.90 = 0.45. Rows without a measurement get double.MinValue for both the factor and Pfc.
        /// </summary>
        private void CalculateCorrectedPowerFactor(List<PotentialTransformerOverallTest> cTestList, double dCorrectionFactor)
        {
            if (cTestList == null)
            {
                return;
            }
            foreach (PotentialTransformerOverallTest iPtOverAll in cTestList)
            {
                if (iPtOverAll.Pfm != double.MinValue)
                {
                    iPtOverAll.CorrectionFactor = dCorrectionFactor;
                    iPtOverAll.Pfc = iPtOverAll.Pfm * dCorrectionFactor;
                }
                else
                {
                    iPtOverAll.CorrectionFactor = iPtOverAll.Pfc = double.MinValue;
                }
            }
        }

        /// <summary>
        /// Returns 1.0, meaning no correction, when the internal temperature is unknown or no
        /// coefficients match, and logs the missing-coefficients case. Otherwise
        /// CalculateCorrectionFactor.Run combines the coefficients with the temperature.
        /// </summary>
        protected override double GetCorrectionFactor()
        {
            double d = 1.0;
            TestCoefficients coefficients = null;

            double dTestTempIF = m_oModel.CurrentSessionApparatus.TestConditions.InternalTemperature;

            // Nameplate values must be read before GetTestCoefficients, which chooses its section
            // from them.
            GetNameplateValues();
            if (dTestTempIF != double.MinValue)
            {
                coefficients = GetTestCoefficients();
                if (coefficients != null)
                {
                    d = CalculateCorrectionFactor.Run(coefficients, dTestTempIF);
                }
                else
                {
                    m_oLog.Error("No test coefficients found");
                }
            }
            return d;
        }

        private void GetNameplateValues()
        {
            // The cast throws if the model's nameplate is not a potential transformer nameplate.
            PotentialTransformerNameplate ptNP = (PotentialTransformerNameplate)Model.Nameplate;

            m_eInsulationType = ptNP.InsulationType;
            m_dNPkV = ptNP.kV0;
        }


        /// <summary>
        /// Retrieve the list of coefficients for the Overall test.
        /// </summary>
        private TestCoefficients GetTestCoefficients()
        {
            // Resin tape uses section TR-A. Paper uses TR-H at 220 kV or more and TR-CT below, so
            // 230 kV gives TR-H and 115 kV gives TR-CT. Any other insulation type, or paper with
            // an unknown kV, leaves the section empty and returns null.
            TestCoefficients oTestCoefficients = null;
            String strSectionMatch = string.Empty;
            if (EInsulationType.ResinTape == m_eInsulationType)
            {
                strSectionMatch = "TR-A";
            }
            else if (EInsulationType.Paper == m_eInsulationType)
            {
                if (m_dNPkV != double.MinValue)
                {
                    if (m_dNPkV >= 220.0)
                    {
                        strSectionMatch = "TR-H";
                    }
                    else
                    {
                        strSectionMatch = "TR-CT";
                    }
                }
            }


            if (strSectionMatch.Length > 0)
            {
                // The file is read only while no list is cached, so a read that returned null is
                // tried again on the next call.
                if (m_cCoefficientsList == null)
                {
                    m_cCoefficientsList = ReadTestCoefficients("OverallTestCoefficients.xml");
                }

                if (m_cCoefficientsList != null)
                {
                    oTestCoefficients = FindType(strSectionMatch);
                }
            }

            return oTestCoefficients;
        }


        /// <summary>
        /// Returns the first coefficient set whose Type equals the section name exactly, with case
        /// counted, or null when none does.
        /// </summary>
        private TestCoefficients FindType(String sType)
        {
            TestCoefficients oTestCoefficients = null;
            foreach (TestCoefficients oCoefficient in m_cCoefficientsList)
            {
                if ((oCoefficient.Type.Equals(sType)))
                {
                    oTestCoefficients = oCoefficient;
                    break;
                }
            }

            return oTestCoefficients;
        }

        /// <summary>
        /// Creates the excitation test parameters for an overall test row.
        /// </summary>
        /// <param name="dRequestedTestkV">Test Kv.  This should come from the testrow and not from the DtaSettings.</param>
        /// <param name="eCircuitDescription">Circuit to be tested.</param>
        /// <param name="eLineType">The line type to be set.</param>
        /// <param name="eBaseFrequency">The base frequency to be set.</param>
        private ExcitationTestParameters SetupIEXTestParams(Double dRequestedTestkV, ECircuitDescription eCircuitDescription, EInstrumentTestMode eLineType, EBaseFrequency eBaseFrequency)
        {
            // The requested kV and circuit come from the arguments. The base frequency is taken
            // again from the session line frequency, reversal is off and LTCPosition is -1.
            ExcitationTestParameters oTestParams = new ExcitationTestParameters();
            // Configure for requested overall test
            oTestParams.RequestedTestkV = dRequestedTestkV;
            oTestParams.CircuitDescription = eCircuitDescription;
            oTestParams.LTCPosition = -1;
            oTestParams.BaseFrequency = Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60 ? EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ;
            oTestParams.PerformReversal = false;

            // Single- and three-channel instruments use Intermediate60Hz mode; two-channel and any
            // other configuration use Excitation mode.
            switch (DTAInstrument.InstrumentConfiguration)
            {
                case EHVMode.SingleChannel:
                case EHVMode.ThreeChannel:
                    oTestParams.TestMode = EInstrumentTestMode.Intermediate60Hz;
                    break;
                case EHVMode.TwoChannel:
                default:
                    oTestParams.TestMode = EInstrumentTestMode.Excitation;
                    break;
            }
            return oTestParams;
        }
    }
}
