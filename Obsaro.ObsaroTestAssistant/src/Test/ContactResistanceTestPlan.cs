/*
 * Builds one parameter set and one empty result per selected contact-resistance row, then runs
 * them through a manual-entry dialog or an instrument-driven progress dialog, depending on
 * ConfigurationParams.ManualDataEntry. Only when that dialog returns OK are the results written
 * back into the originating test rows and CalculateResults run. The parameter and result arrays
 * stay index-aligned with the order of cSelectedRows, and each parameter's TestRow later maps a
 * result back to its row. The static amp limits are fixed numbers that do not depend on the
 * instrument.
 */
using System;
using System.Collections.Generic; 

using System.Windows.Forms;

using Obsaro.Infrastructure;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;

using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Runs contact resistance tests on the selected test rows and stores the results.
    /// </summary>
    public class ContactResistanceTestPlan : BaseTestPlan
    {
        #region Proprieties
        /// <summary>
        /// Fixed upper bound of 10.0 amps, returned whatever instrument is selected.
        /// </summary>
        public static double Maximum_Amps
        {
            get
            {
                return (10.0);
            }
        }
        /// <summary>
        /// Fixed lower bound of 1.0 amp; DTAInstrument.MinimumLV_Amps falls back to 0.0 instead, so
        /// the two bounds are not interchangeable.
        /// </summary>
        public static double Minimum_Amps
        {
            get
            {
                return (1.0);
            }
        }
        #endregion

        public ContactResistanceTestPlan(DataModel oModel) : base()
        {
            Model = oModel;
        }
        /// <summary>
        /// Each entry of cSelectedRows is an index into cContactResistanceTestRows; returns true
        /// only when the dialog closes with OK and results have been stored.
        /// </summary>
        public bool TestSequencer(List<int> cSelectedRows, List<ContactResistanceTest> cContactResistanceTestRows, List<int> cGridRows, EHVMode eHVMode)
        {
            // Element i of both arrays belongs to the i-th entry of cSelectedRows, so both arrays
            // must be filled in that same order.
            ContactResistanceTestParameters[] aTestParams = new ContactResistanceTestParameters[cSelectedRows.Count]; 
            ContactResistanceTestResults[] aTestResults = SetupContactResistanceTestResults(cSelectedRows.Count);
            int i = 0;
            foreach (int idx in cSelectedRows)
            {
                // Only a Hertz60 preference selects 60 Hz; every other line-frequency setting is
                // sent as 50 Hz.
                aTestParams[i] = SetupContactResistanceTestParams(cContactResistanceTestRows[idx].RequestedTestAmps, 
                    cContactResistanceTestRows[idx].GetCircuit(eHVMode),
                    (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60) ? EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ);
                i++;
            }
            List<GridRowList> cDisplayLabels = SetupContactResistanceDisplayLabels(aTestParams);
            
            TestParameters[] aGenericTestParams = aTestParams;
            // The write-back loop below indexes cContactResistanceTestRows by each parameter's
            // TestRow, so that value must be set here from cSelectedRows.
            SetupRowNumbers(aGenericTestParams, cSelectedRows, cGridRows);
            
            DialogResult oDialogResult = DialogResult.None;
            // If response completed, get the test row and write result to this row.
            int rowCount = 0;
            if (ConfigurationParams.ManualDataEntry)
            {
                IwcData[] iwcDatas = new IwcData[aTestResults.Length];
                i = 0;
                foreach (int idx in cSelectedRows)
                {
                    // IwcData is collected in the same order as aTestParams so the dialog can pair
                    // them by position.
                    iwcDatas[i++] = cContactResistanceTestRows[idx].IwcData;
                }
                aGenericTestParams = aTestParams;
                TestParameters[] paramList = aGenericTestParams;
                TestResults[] resultsList = aTestResults;
                
                UI.ManualPowerFactorDialog manualPowerDialog = new UI.ManualPowerFactorDialog(paramList, resultsList, iwcDatas, true, true, false, false);
                oDialogResult = manualPowerDialog.ShowDialog();
                // On an OK manual entry every selected row is treated as tested.
                rowCount = aTestResults.Length;
                manualPowerDialog.Dispose();
            }
            else
            {
                MInstrument oInstrument = DTAInstrument.SelectedInstrument;
                ConfigurationParameters oConfigParams = ConfigurationParams;
                aGenericTestParams = aTestParams;
                TestParameters[] paramList = aGenericTestParams;
                TestResults[] resultsList = aTestResults;
                UI.ContactResistanceTestProgress oTestProgress = new UI.ContactResistanceTestProgress(oInstrument, oConfigParams, paramList, resultsList, cDisplayLabels);

                // Shown modally over the main form, so this call blocks until the run ends or is
                // cancelled.
                oDialogResult = oTestProgress.ShowDialog(UI.DtaDispatcher.DtaMainForm);
                if (oDialogResult == DialogResult.OK)
                {
                    // A run that stops early can still return OK, and then only the first
                    // NumberOfRowsTested results are kept.
                    rowCount = oTestProgress.NumberOfRowsTested;
                }
                oTestProgress.Dispose();
                oTestProgress = null;
            }

            // On any result other than OK, no row is changed and CalculateResults is skipped.
            if (oDialogResult != DialogResult.OK)
            {
                return false;
            }
            // Example: with five rows selected and three tested, results 0 to 2 go to the rows
            // named by aTestParams[0..2].TestRow.
            for (int idx = 0; idx < rowCount; idx++)
            {
                ContactResistanceTest oContactResistanceTest = cContactResistanceTestRows[aTestParams[idx].TestRow];
                UpdateContactResistanceResults(oContactResistanceTest, aTestResults[idx]);
            }
            CalculateResults();
            return true;
        }
    } //End public class ContactResistanceTestPlan
} //end namespace Obsaro.ObsaroTestAssistant.Test
