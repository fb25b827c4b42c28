using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.Preferences;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;
using Obsaro.IO;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Implements the Live Tank Current Transformer Test Plan
    /// </summary>
    public class CurrentTransformerTestPlan : BaseTestPlan
    {
        #region Public Implementation

        /// <summary>
        /// Plan Constructor
        /// </summary>
        /// <param name="oModel"></param>
        public CurrentTransformerTestPlan(DataModel oModel)
        {
            Model = oModel;
        }

        /// <summary>
        /// This is the starting point for each Live Tank Current Transformer test.
        /// </summary>
        /// <param name="cSelectedRows">The List of rows we are going to test.</param>
        /// <param name="cLiveTankCTTestRows">The list of all rows in the model for this data type (used for indexing into)</param>
        /// <param name="eCircuits">The circuits to test</param>
        /// <param name="cGridRows">a list of the grid rows being tested (used in data row naming).</param>
        /// <returns>True if the test ran to completion, false if the test was cancelled
        ///    or otherwise didn't finish and we don't want to update the data object.
        /// </returns>
        public bool TestSequencer(List<int> cSelectedRows, List<LiveTankCTTest> cLiveTankCTTestRows,
            ECircuitDescription[] eCircuits, List<int> cGridRows)
        {
            // Parameters and results are packed densely by position i, not by model index j, so
            // slot i always refers to the i-th selected row.
            var cTestParams = new PowerFactorTestParameters[cSelectedRows.Count];
            var cTestResults = SetupPowerFactorTestResults(cSelectedRows.Count);

            // i counts packed slots while j is the model index taken from cSelectedRows; the two
            // differ whenever the selection is not 0..n-1.
            int i = 0;
            foreach (int j in cSelectedRows)
            {
                // eCircuits is indexed by the model row j, so it must be at least as long as
                // cLiveTankCTTestRows, not just the selection.
                cTestParams[i++] = SetupPowerFactorTestParams(
                    cLiveTankCTTestRows[j].RequestedTestkV,
                    eCircuits[j]
                    , EInstrumentTestMode.Spec
                    , Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60 ? EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ
                    );
            }

            // The HV range is checked before any dialog opens, so an out-of-range request ends the
            // run with no results written.
            if (CheckHVRange(cTestParams) == false)
                return false;

            var cDisplayLabels = SetupStandardDisplayLabels(cTestParams);
            // Row numbers must be set before the dialogs run, because TestRow is later used to map
            // each result back to its model row.
            SetupRowNumbers(cTestParams, cSelectedRows, cGridRows);

            var iDialogResult = DialogResult.None;
            int iNumberOfRowsTested = 0;

            if (ConfigurationParams.ManualDataEntry)
            {
                var oIwcData = new IwcData[cTestResults.Length];
                i = 0;
                // The Iwc entries are packed in the same order as cTestParams, so manual entry
                // slot i lines up with parameter slot i.
                foreach (int j in cSelectedRows)
                    oIwcData[i++] = cLiveTankCTTestRows[j].IwcData;

                using (var oDlg = new ManualPowerFactorDialog(cTestParams, cTestResults, oIwcData, true, true, true))
                    iDialogResult = oDlg.ShowDialog();

                // Manual entry has no partial completion: every packed slot is treated as tested
                // once the dialog closes.
                iNumberOfRowsTested = cTestResults.Length;
            }
            else
            {
                using (var oDlg = new PowerFactorTestProgress(DTAInstrument.SelectedInstrument, ConfigurationParams, cTestParams,
                    cTestResults, cDisplayLabels))
                {
                    oDlg.Text = SR.TestProgress_CurrentTransformerTest;
                    iDialogResult = oDlg.ShowDialog(DtaDispatcher.DtaMainForm);

                    // On the instrument path only the first NumberOfRowsTested slots hold results,
                    // and a non-OK close leaves the count at zero.
                    if (iDialogResult == DialogResult.OK)
                        iNumberOfRowsTested = oDlg.NumberOfRowsTested;
                }
            }

            // A cancelled or failed dialog returns before any model update, so no result is
            // written to the model.
            if (iDialogResult != DialogResult.OK)
                return false;

            //Once we are finished running the test, we then update the model
            for (var iRow = 0; iRow < iNumberOfRowsTested; iRow++)
            {
                // TestRow maps the packed slot back to its model index; the loop uses it instead
                // of iRow because the two can differ.
                LiveTankCTTest oSelectedRow = cLiveTankCTTestRows[cTestParams[iRow].TestRow];
                UpdatePowerFactorResults(oSelectedRow, cTestResults[iRow]);
            }

            // The correction is recomputed for every row in the model, not only the rows just
            // tested.
            CalculateResults();

            return true;
        }

        #endregion

        #region Base class overrides

        /// <summary>
        /// A private override for the virtual method in the base class. This is called
        ///  after we have executed the test.  It does the following:
        ///
        /// 1.  Calculates the corrected power factor based on the measured power factor
        ///</summary>
        protected override void CalculateResults()
        {
            List<LiveTankCTTest> oValues = m_oModel.GetLiveTankCurrentTransformerTestList();
            // One correction factor is shared by all rows in this plan; it does not depend on any
            // row's own data.
            double dCorrecFact = GetCorrectionFactor();

            foreach (LiveTankCTTest oSelectedValue in oValues)
            {
                // Double.MinValue marks a missing measurement. Pfc and the factor are set to
                // MinValue as well, so stale corrected values do not survive a cleared Pfm.
                if (oSelectedValue.Pfm != Double.MinValue)
                {
                    oSelectedValue.CorrectionFactor = dCorrecFact;
                    // Example: Pfm 0.40 with factor 0.9 gives Pfc 0.36.
                    oSelectedValue.Pfc = (oSelectedValue.Pfm * dCorrecFact);
                }
                else
                {
                    oSelectedValue.CorrectionFactor = Double.MinValue;
                    oSelectedValue.Pfc = Double.MinValue;
                }
            }
        }

        #endregion
    }
}
