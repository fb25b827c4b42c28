/*
 * Runs overall power-factor tests for current transformer rows and applies a temperature
 * correction to the results. TestSequencer builds grounded-specimen parameters at the session line
 * frequency with circuits supplied by the caller, checks the HV range, gets results from the
 * manual-entry or instrument progress dialog, copies completed slots back to their rows and then
 * calls CalculateResults. CalculateResults gets one correction factor and applies it to every
 * overall test of the session's current transformer. The factor depends on the internal
 * temperature and on a coefficient set chosen from the nameplate insulation type and kV.
 * GetNameplateValues fills the two nameplate fields that GetTestCoefficients reads, so it must run
 * first, and the coefficient list is loaded once and kept.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BelreLio;
using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaCommon;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Test plan for current transformer overall rows, with temperature correction chosen by the
    /// nameplate insulation type and kV.
    /// </summary>
    public class CurrentTransformerOverallTestPlan : BaseTestPlan
    {
        #region Member Variables

        /// <summary>
        /// Starts as double.MinValue, which GetTestCoefficients treats as no nameplate kV;
        /// GetNameplateValues overwrites it with the nameplate kV.
        /// </summary>
        private double m_dNPkV = double.MinValue;
        /// <summary>
        /// Holds the enum default until GetNameplateValues runs; only Rubber and Porcelain lead to
        /// a coefficient type.
        /// </summary>
        private EInsulationType m_eInsulationType;

        /// <summary>
        /// Null until a read of the coefficient file returns a list; after that FindType reuses it
        /// for every lookup on this plan instance.
        /// </summary>
        private List<ObsaroTestAssistant.util.TestCoefficients> m_cCoefficientsList;

        #endregion

        #region Constructor

        public CurrentTransformerOverallTestPlan(DataModel oModel)
        {
            Model = oModel;
        }

        #endregion

        /// <summary>
        /// cECircuitDescription is indexed by row index, not by slot, so it must be at least one
        /// longer than the highest selected index; cGridRows is paired with cSelectedRows by
        /// position. Returns false on an HV range failure or a dialog result other than OK. Returns
        /// true once the tested rows are updated and corrections are recomputed.
        /// </summary>
        public bool TestSequencer(List<int> cSelectedRows, List<CurrentTransformerOverallTest> cCurrentTransformerOverallTestRows, 
                                ECircuitDescription[] cECircuitDescription, List<int> cGridRows)
        {
            PowerFactorTestParameters[] cPFTestParams = new PowerFactorTestParameters[cSelectedRows.Count];
            PowerFactorTestResults[] cPFTestResults = SetupPowerFactorTestResults(cSelectedRows.Count);
            int iArray = 0;
            foreach (int iRow in cSelectedRows)
            {
                EBaseFrequency eBaseFrequency = (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60) ? (EBaseFrequency.FREQ_60HZ) : (EBaseFrequency.FREQ_50HZ);
                cPFTestParams[iArray++] = SetupPowerFactorTestParams(cCurrentTransformerOverallTestRows[iRow].RequestedTestkV, cECircuitDescription[iRow], EInstrumentTestMode.GroundedSpecimen, eBaseFrequency);
            }

            if (!CheckHVRange(cPFTestParams))
            {
                return false;
            }

            List<GridRowList> cDisplayLabels = SetupStandardDisplayLabels(cPFTestParams);
            SetupRowNumbers(cPFTestParams, cSelectedRows, cGridRows);

            DialogResult oDialogResult = DialogResult.None;
            int iNumberTested = 0;

            if (ConfigurationParams.ManualDataEntry == true)
            {
                IwcData[] cIwcData = new IwcData[cPFTestResults.Length];
                iArray = 0;
                foreach (int iRow in cSelectedRows)
                {
                    cIwcData[iArray++] = cCurrentTransformerOverallTestRows[iRow].IwcData;
                }
                TestParameters[] cTestParams = cPFTestParams;
                using (ManualPowerFactorDialog manualDialog = new ManualPowerFactorDialog(cTestParams, cPFTestResults, cIwcData, true, true, true))
                {
                    oDialogResult = manualDialog.ShowDialog();
                    // Manual entry counts every slot as tested, whereas the instrument path uses
                    // NumberOfRowsTested.
                    iNumberTested = cPFTestResults.Length;
                }
            }
            else
            {
                using (PowerFactorTestProgress oPFTestProgress = new PowerFactorTestProgress(DTAInstrument.SelectedInstrument, ConfigurationParams, cPFTestParams, cPFTestResults, cDisplayLabels))
                {
                    oPFTestProgress.Text = SR.TestProgress_OverallTest;
                    oDialogResult = oPFTestProgress.ShowDialog(DtaDispatcher.DtaMainForm);
                    if (oDialogResult == DialogResult.OK)
                    {
                        iNumberTested = oPFTestProgress.NumberOfRowsTested;
                    }
                }
            }

            if (oDialogResult != DialogResult.OK)
            {
                return false;
            }

            // Only the first iNumberTested slots are copied, and TestRow maps each one back to its
            // index in the passed row list.
            for (int iResult = 0; iResult < iNumberTested; iResult++)
            {
                CurrentTransformerOverallTest oTestRow = cCurrentTransformerOverallTestRows[cPFTestParams[iResult].TestRow];
                UpdatePowerFactorResults(oTestRow, cPFTestResults[iResult]);
            }

            // Runs after every successful run and recomputes Pfc for all overall tests of the
            // apparatus, including rows not tested this time.
            CalculateResults();

            return true;
        }

        protected override void CalculateResults()
        {
            // The cast throws unless the session apparatus is a CurrentTransformer.
            List<CurrentTransformerOverallTest> oCTTests = ((CurrentTransformer)m_oModel.CurrentSessionApparatus).OverallTest;
            if (oCTTests == null)
                return;

            // A single factor, computed once, applies to every row of the apparatus.
            double correctionFactor = GetCorrectionFactor();

            foreach (CurrentTransformerOverallTest oCT in oCTTests)
            {
                // Example: a factor of 0.9 and a Pfm of 0.50 give a Pfc of 0.45. A row without Pfm
                // gets both CorrectionFactor and Pfc cleared to double.MinValue.
                if (oCT.Pfm != double.MinValue)
                {
                    oCT.CorrectionFactor = correctionFactor;
                    oCT.Pfc = oCT.Pfm * correctionFactor;  // = Pfr
                }
                else
                {
                    oCT.CorrectionFactor = oCT.Pfc = double.MinValue;
                }
            }
        }

        /// <summary>
        /// Order matters because the nameplate fields are refreshed before GetTestCoefficients
        /// reads them. Example: porcelain at 115 kV with a known internal temperature selects the
        /// TR-CT coefficients, which are passed with that temperature to
        /// CalculateCorrectionFactor.Run.
        /// </summary>
        protected override double GetCorrectionFactor()
        {
            // Without an internal temperature, or when no coefficients match, the factor stays
            // 1.0, so Pfc equals Pfm.
            double dCFactor = 1.0;

            ObsaroTestAssistant.util.TestCoefficients oTestCoefficients = null;

            double dInternalTemperature = m_oModel.CurrentSessionApparatus.TestConditions.InternalTemperature;

            // Nameplate fields are refreshed on every call, so edits made between runs are picked
            // up.
            GetNameplateValues();

            if (dInternalTemperature != double.MinValue)
            {
                oTestCoefficients = GetTestCoefficients();
                if (oTestCoefficients != null)
                {
                    dCFactor = CalculateCorrectionFactor.Run(oTestCoefficients, dInternalTemperature);
                }
                else
                {
                    // Missing coefficients are logged but not raised, and the returned factor
                    // stays 1.0.
                    m_oLog.Error("No test coefficients found");
                }
            }

            return dCFactor;
        }

        /// <summary>
        /// Copies the two nameplate values into fields so GetTestCoefficients can use them without
        /// reading the model again.
        /// </summary>
        private void GetNameplateValues()
        {
            // The cast requires the model's nameplate to be a CurrentTransformerNameplate.
            CurrentTransformerNameplate oCTNamePlate = (CurrentTransformerNameplate)m_oModel.Nameplate;

            m_eInsulationType = oCTNamePlate.InsulationType;
            m_dNPkV = oCTNamePlate.kV;
        }

        /// <summary>
        /// Returns null when the insulation type gives no type string, when reading the coefficient
        /// file returns null, or when no entry has that type. Rubber selects TR-A whatever the
        /// nameplate kV is.
        /// </summary>
        private ObsaroTestAssistant.util.TestCoefficients GetTestCoefficients()
        {
            ObsaroTestAssistant.util.TestCoefficients oTestCoefficients = null;

            string sType = string.Empty;
            // Other insulation types, and porcelain without a nameplate kV, leave sType empty, so
            // no coefficients are used.
            if (m_eInsulationType == EInsulationType.Rubber)
            {
                sType = "TR-A";
            }
            else if (m_eInsulationType == EInsulationType.Porcelain)
            {
                if (m_dNPkV != double.MinValue)
                {
                    // The 220.0 kV boundary belongs to the first branch, so exactly 220 kV selects
                    // "TR-H".
                    if (m_dNPkV >= 220.0)
                        sType = "TR-H";
                    else
                        sType = "TR-CT";
                }
            }
            if (sType.Length > 0)
            {
                // The file is read only once per plan instance and then cached. A null result is
                // not cached, so the read is retried on the next call.
                if (m_cCoefficientsList == null)
                {
                    m_cCoefficientsList = ReadTestCoefficients("OverallTestCoefficients.xml");
                }
                if (m_cCoefficientsList != null)
                {
                    oTestCoefficients = FindType(sType);
                }
            }
            return oTestCoefficients;
        }

        /// <summary>
        /// Called only once m_cCoefficientsList is non-null, and returns null when no entry
        /// matches.
        /// </summary>
        private ObsaroTestAssistant.util.TestCoefficients FindType(string sType)
        {
            ObsaroTestAssistant.util.TestCoefficients oTypeMatch = null;

            foreach (ObsaroTestAssistant.util.TestCoefficients oTestCoefficient in m_cCoefficientsList)
            {
                // The first entry whose Type matches exactly, with case-sensitive ordinal
                // comparison, is used.
                if (oTestCoefficient.Type.Equals(sType))
                {
                    oTypeMatch = oTestCoefficient;
                    break;
                }
            }

            return oTypeMatch;
        }
    }

   
}
