using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Obsaro.SFRA6DataModel;
using Obsaro.DtaInstrument;
using Obsaro.Reporting.Services;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.DtaCommon;
using Obsaro.Dta.Reporting.Services;

namespace Obsaro.ObsaroTestAssistant.Test
{
	/// <summary>
	/// Provides the methods to configure and run a Power Factor Test for a circuit breaker
	/// </summary>
    public class CapacitorTestPlan : BaseTestPlan
	{
		#region Public Methods
		/// <summary>
        /// Initializes a new instance of the <see cref="CapacitorTestPlan" /> class.
		/// </summary>
		public CapacitorTestPlan(DataModel oModel)
			: base()
		{
            Model = oModel;
        }

		/// <summary>
		/// Runs the capacitor power factor tests for the selected rows and stores the results in the model.
		/// </summary>
        public bool TestSequencer(List<int> cSelectedRows, List<CapacitorTest> cCapacitorTestRows, 
            ECircuitDescription[] Circuits, List<int> cGridRows)
        {			
            // Set up the PF test parameters
            PowerFactorTestParameters[] oPFTestParams =
				new PowerFactorTestParameters[cSelectedRows.Count];
            // One result slot per selected row, in the same order as oPFTestParams, so index r
            // pairs a parameter set with its result.
            PowerFactorTestResults[] oPFResults = SetupPowerFactorTestResults(cSelectedRows.Count);

            int i = 0;
            foreach (int n in cSelectedRows)
            {
                // The frequency passed is the session line frequency (60 Hz line gives FREQ_60HZ,
                // otherwise FREQ_50HZ).
                oPFTestParams[i++] = SetupPowerFactorTestParams(cCapacitorTestRows[n].RequestedTestkV,
                    Circuits[(int)cCapacitorTestRows[n].Phase],
                    EInstrumentTestMode.Standard,
                    (Dta.SessionPreferences.LineFrequency == Infrastructure.ELineFrequency.Hertz60) ? EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ);
            }

            // Check the HV range of the test points
            if (!CheckHVRange(oPFTestParams))
            {
                // An out-of-range test voltage aborts before any dialog opens, so the model is
                // left untouched.
                return false;
            }

            // Set up the labels
            List<GridRowList> cTestLabels = SetupStandardDisplayLabels(oPFTestParams);

            // make a TestParameters array to set up the rects for the detailed Test Limits dialog
            TestParameters[] cTestParams = oPFTestParams;
            // TestRow is set from cSelectedRows so results can be mapped back to
            // cCapacitorTestRows after the dialog closes.
            SetupRowNumbers(cTestParams, cSelectedRows, cGridRows);

            DialogResult eDResult = DialogResult.None;
            int iRowsTested = 0;
            // Run the test
            if (ConfigurationParams.ManualDataEntry)
            {
                // Set up the IWC data
                IwcData[] cIwcTestParams = new IwcData[oPFResults.Length];
                i = 0;
                foreach (int n in cSelectedRows)
                {
                    cIwcTestParams[i++] = cCapacitorTestRows[n].IwcData;
                }

                // Open the manual data dialog
                cTestParams = oPFTestParams;
                using (ManualPowerFactorDialog oMPFDlg = new ManualPowerFactorDialog(cTestParams, oPFResults, 
                    cIwcTestParams, true, true, true, false))
				{
					eDResult = oMPFDlg.ShowDialog();
					// Manual entry counts every row as tested, while the instrument path uses only
					// the rows it reports as done.
					iRowsTested = oPFResults.Length;
				}
			}
			else
			{
                // Open the auto data dialog
				PowerFactorTestProgress oTestProgressDlg = new PowerFactorTestProgress(DTAInstrument.SelectedInstrument,
					ConfigurationParams,oPFTestParams, oPFResults,cTestLabels);
                oTestProgressDlg.Text = LocalizedStrings.SR.TestProgress_CapacitorTest;
                eDResult = oTestProgressDlg.ShowDialog(DtaDispatcher.DtaMainForm);
				if (eDResult == DialogResult.OK)
				{
					iRowsTested = oTestProgressDlg.NumberOfRowsTested;
				}
				oTestProgressDlg.Dispose();
				oTestProgressDlg = null;
			}
			
			// Update the model only if the user didn't cancel the test
			if (eDResult != DialogResult.OK)
			{
				return false;
			}

            // Only the first iRowsTested results are copied back, so rows left untested by a
            // stopped run keep their previous values.
            for (int r = 0; r < iRowsTested; r++)
            {
                int iTestRow = oPFTestParams[r].TestRow;
                CapacitorTest oTest = cCapacitorTestRows[iTestRow];
                UpdatePowerFactorResults(oTest, oPFResults[r]);
            } // end for each r
			
			// Do some math
			CalculateResults();

			return true; // Everything was successful
		}

        #endregion

		#region Protected Methods
		/// Calculates results for the entire circuit breaker
		protected override void CalculateResults()
		{
            double dCorrectionFactor = GetCorrectionFactor();

            List<CapacitorTest> lCapacitorTestList = ((Breaker)m_oModel.CurrentSessionApparatus).CapacitorTest;
            if (lCapacitorTestList == null)
            {
                return;
            }
			foreach (CapacitorTest oTest in lCapacitorTestList)
			{
                // double.MinValue marks a value that was never measured; it is carried through to
                // CorrectionFactor and Pfc instead of being multiplied.
                if (oTest.Pfm != double.MinValue)
				{
                    oTest.CorrectionFactor = dCorrectionFactor;
                    // For example, Pfm 0.50 with a factor of 1.2 gives Pfc 0.60.
                    oTest.Pfc = oTest.Pfm * dCorrectionFactor;
				}
				else
				{
                    oTest.CorrectionFactor = oTest.Pfc = double.MinValue;
				}
			}
		}
		#endregion
	}
}
