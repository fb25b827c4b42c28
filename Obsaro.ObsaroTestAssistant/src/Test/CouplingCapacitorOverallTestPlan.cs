/*
 * Runs an overall power-factor test for the selected coupling capacitor rows and writes the
 * results back into those rows. TestSequencer turns each selected row into test parameters and
 * stops early if the high-voltage range check fails. It then gets results either from a
 * manual-entry dialog or from the instrument progress dialog. Rows are updated and the correction
 * factor is computed only after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaCommon;

namespace Obsaro.ObsaroTestAssistant.Test
{
    public class CouplingCapacitorOverallTestPlan : BaseTestPlan
    {
        #region Constructor

        public CouplingCapacitorOverallTestPlan(DataModel oModel)
        {
            Model = oModel;
        }

        #endregion

        public bool TestSequencer(List<int> cSelectedRows, List<CouplingCapacitorOverallTest> cCapacitorTestRows, 
                                ECircuitDescription[] cCircuits, List<int> cGridRows)
        {
            // Parameters and results are positional: entry i belongs to the i-th selected row, and
            // each value in cSelectedRows indexes both cCapacitorTestRows and cCircuits.
            PowerFactorTestParameters[] cPFTestParams = new PowerFactorTestParameters[cSelectedRows.Count];
            PowerFactorTestResults[] cPFTestResults = SetupPowerFactorTestResults(cSelectedRows.Count);
            int iArray = 0;
            foreach (int iRow in cSelectedRows)
            {
                EBaseFrequency eBaseFrequency = (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60) ? (EBaseFrequency.FREQ_60HZ) : (EBaseFrequency.FREQ_50HZ);
                cPFTestParams[iArray++] = SetupPowerFactorTestParams(cCapacitorTestRows[iRow].RequestedTestkV, cCircuits[iRow], EInstrumentTestMode.GroundedSpecimen, eBaseFrequency);
            }

            // A failed range check returns false before any dialog opens, so no test row is
            // changed.
            if (!CheckHVRange(cPFTestParams))
            {
                return false;
            }

            List<GridRowList> cDisplayLabels = SetupStandardDisplayLabels(cPFTestParams);
            // Records each parameter set's data row and grid row, so the write-back loop below can
            // find the row each result belongs to.
            SetupRowNumbers(cPFTestParams, cSelectedRows, cGridRows);

            DialogResult oDialogResult = DialogResult.None;
            int iNumberTested = 0;

            if (ConfigurationParams.ManualDataEntry == true)
            {
                IwcData[] cIwcData = new IwcData[cPFTestResults.Length];
                iArray = 0;
                foreach (int iRow in cSelectedRows)
                {
                    cIwcData[iArray++] = cCapacitorTestRows[iRow].IwcData;
                }
                TestParameters[] cTestParams = cPFTestParams;
                using (ManualPowerFactorDialog manualDialog = new ManualPowerFactorDialog(cTestParams, cPFTestResults, cIwcData, true, true, true))
                {
                    oDialogResult = manualDialog.ShowDialog();
                    // Manual entry counts every result as tested; the count is only used when the
                    // dialog returned OK.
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
                        // The instrument run can end part-way, so only the first
                        // NumberOfRowsTested results are written back.
                        iNumberTested = oPFTestProgress.NumberOfRowsTested;
                    }
                }
            }

            if (oDialogResult != DialogResult.OK)
            {
                return false;
            }

            for (int iResult = 0; iResult < iNumberTested; iResult++)
            {
                // TestRow maps result iResult back to its data row; for example, selected rows {2,
                // 5} give TestRow 2 for result 0 and 5 for result 1.
                CouplingCapacitorOverallTest oTestRow = cCapacitorTestRows[cPFTestParams[iResult].TestRow];
                UpdatePowerFactorResults(oTestRow, cPFTestResults[iResult]);
            }

            CalculateResults();

            return true;
        }

        protected override void CalculateResults()
        {
            GetCorrectionFactor();
        }

    }
}
