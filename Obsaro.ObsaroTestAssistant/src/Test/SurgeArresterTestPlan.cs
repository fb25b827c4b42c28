/*
 * Runs a surge arrester test over the selected grid rows. Each row becomes a UST power-factor
 * parameter set at its requested kV and the session line frequency, and the whole set is
 * range-checked. Readings then come either from a manual-entry dialog or from the instrument
 * progress dialog. The results are copied back into the rows and CalculateResults runs only when
 * the dialog ends with OK.
 */
using Obsaro.SFRA6DataModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.Test
{
	public class SurgeArresterTestPlan : BaseTestPlan
	{
		public SurgeArresterTestPlan( DataModel oModel )
		{
			Model = oModel;
		}

		public bool TestSequencer( List<int> cSelectedRows, List<SurgeArresterTest> cSurgeArresterTestRows,
			List<int> cGridRows )
		{
			// Parameters and results are parallel arrays indexed by position in cSelectedRows, not
			// by grid row.
			PowerFactorTestParameters[] arrPowerFactorParams = new PowerFactorTestParameters[cSelectedRows.Count];
			PowerFactorTestResults[] arrPowerFactorResults = SetupPowerFactorTestResults(cSelectedRows.Count);

			int i = 0;

			foreach (int nSelectedIdx in cSelectedRows)
			{
				// Any line frequency other than 60 Hz is sent as 50 Hz.
				arrPowerFactorParams[i++] = SetupPowerFactorTestParams(cSurgeArresterTestRows[nSelectedIdx].RequestedTestkV,
					cSurgeArresterTestRows[nSelectedIdx].GetCircuitDescription(DTAInstrument.InstrumentConfiguration),
					EInstrumentTestMode.Test_UST,

					Dta.SessionPreferences.LineFrequency == Infrastructure.ELineFrequency.Hertz60 ? EBaseFrequency.FREQ_60HZ : EBaseFrequency.FREQ_50HZ );
			}

			// A failed HV range check returns false before any dialog is shown, and no row is
			// changed.
			if( CheckHVRange( arrPowerFactorParams ) == false )
				return false;

			List<GridRowList> cDisplayLabelValues = SetupStandardDisplayLabels(arrPowerFactorParams);

			SetupRowNumbers(arrPowerFactorParams, cSelectedRows, cGridRows);

			DialogResult eResult = DialogResult.None;
			int nRowsTested = 0;

			if( ConfigurationParams.ManualDataEntry )
			{
				TestParameters[] actualTestParameters = arrPowerFactorParams;

                var arrIwcData = new IwcData[arrPowerFactorResults.Length];

				i = 0;
				foreach( int nSelectedIdx in cSelectedRows )
					arrIwcData[i++] = cSurgeArresterTestRows[nSelectedIdx].IwcData;

				var dlg = new ManualPowerFactorDialog(actualTestParameters, arrPowerFactorResults, arrIwcData, true, true,
					false, false);

				eResult = dlg.ShowDialog();

				// In manual entry every parameter set counts as tested, whatever the dialog
				// returned; the OK check below still decides whether any row is updated.
				nRowsTested = arrPowerFactorResults.Length;
				dlg.Dispose();
			}
			else
			{
				var dlg =
					new HotCollarAndSurgeArresterTestProgress( DTAInstrument.SelectedInstrument,
						ConfigurationParams, arrPowerFactorParams, arrPowerFactorResults, cDisplayLabelValues );
				
				dlg.Text = SR.TestProgress_SurgeArresterTest;
				eResult = dlg.ShowDialog(DtaDispatcher.DtaMainForm);

				// With the instrument the tested count comes from the dialog and can be smaller
				// than the selection, so only the leading array entries are written back.
				if (eResult == DialogResult.OK)
					nRowsTested = dlg.NumberOfRowsTested;

				dlg.Dispose();
				dlg = null;
			}

			if( eResult != DialogResult.OK )
				return false;

			for( int nCtr = 0; nCtr < nRowsTested; nCtr++ )
			{
				// The target row is found through the TestRow of the parameter at the same
				// position, not through cSelectedRows.
				SurgeArresterTest oRow = cSurgeArresterTestRows[arrPowerFactorParams[nCtr].TestRow];
				UpdateTestRow(oRow, arrPowerFactorResults[nCtr]);
			}

            CalculateResults();
            return true;
		}

		private void UpdateTestRow(SurgeArresterTest oSelectedRow, PowerFactorTestResults oTestResults)
		{
			// A result with any status other than success leaves the row untouched.
			if( oTestResults.Status == TEST_STATUS.STATUS_SUCCESS )
			{
				// The temperature prompt runs once per plan object, on its first successful
				// result; later rows and later sequencer runs on the same object skip it.
				if(m_bUserAskedForTemperature == false)
				{
					TemperatureCheck.GetTemperature(oTestResults, m_oModel);
					m_bUserAskedForTemperature = true;
				}
				oSelectedRow.TestkV = oTestResults.kVoltsMeasured1;
				oSelectedRow.mA = oTestResults.MilliAmpsMeasured1;
				oSelectedRow.Watts = oTestResults.Watts;

				if(Dta.SessionPreferences.DataEntryMode != EDataEntryMode.Auto)
				{
					// IWC data is copied from the results only when the data entry mode is not
					// Auto.
					UpdateIwcData(oSelectedRow.IwcData, oTestResults.Test_IwcData);
				}
				UpdateTestUsingTestResults(oSelectedRow, oTestResults);
				SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oTestResults.DateTested_UTC);
			}
		}
	}
}
