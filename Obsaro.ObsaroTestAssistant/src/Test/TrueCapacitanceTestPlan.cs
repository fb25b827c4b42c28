/*
 * Measures true capacitance for a single winding through one power factor test and stores the
 * result on the winding's capacitance fields. TestSequencer builds one AUTO100 parameter set from
 * the fields' test kV and checks the HV range. It then gathers the result through manual entry or
 * the instrument progress dialog, and CalculateResults copies it back only on a normal completion.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;

namespace Obsaro.ObsaroTestAssistant.Test
{//start TrueCapacitanceTestPlan
    public class TrueCapacitanceTestPlan : BaseTestPlan
    {
    //CONSTRUCTORS
        public TrueCapacitanceTestPlan(DataModel oModel)
        {Model = oModel;}
    //METHODS
        public bool TestSequencer(int[] iSelectedRows, ObsaroRatioCapWindings oObsaroRatioCapWindings, int iGridRow, ECircuitDescription eCircuitDescription)
        {
            // The arrays are sized by the number of selected rows, but only element 0 is set up
            // and only its result is used.
            PowerFactorTestParameters[] oParamArray = new PowerFactorTestParameters[iSelectedRows.Length];
            PowerFactorTestResults[] oResultsArray = SetupPowerFactorTestResults(iSelectedRows.Length);

            oParamArray[0] = SetupPowerFactorTestParams(oObsaroRatioCapWindings.DRCapWindingFields.TestkV, eCircuitDescription,
                                                        EInstrumentTestMode.AUTO100,
                                                        Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50 ? EBaseFrequency.FREQ_50HZ : EBaseFrequency.FREQ_60HZ);

            //Checking HV voltage range
            if (!CheckHVRange(oParamArray))
            {
                return false;
            }

            // Row numbers are assigned directly here, after the range check, rather than through
            // SetupRowNumbers.
            oParamArray[0].TestRow = iSelectedRows[0];
            oParamArray[0].GridRow = iGridRow;

            List<GridRowList> oStandardDisplayTest = SetupStandardDisplayLabels(oParamArray);

            DialogResult dlgRes = DialogResult.None;
            if (ConfigurationParams.ManualDataEntry == true)
            {
                IwcData[] oIwcDataArray = new IwcData[oResultsArray.Length];
                oIwcDataArray[0] = oObsaroRatioCapWindings.IwcData;

                using (ManualPowerFactorDialog frmMPF =
                            new ManualPowerFactorDialog(oParamArray, oResultsArray, oIwcDataArray, false, false, true, false))
                {
                    dlgRes = frmMPF.ShowDialog();
                }
            }
            else
            {
                using (PowerFactorTestProgress oTestProgress =
                                      new PowerFactorTestProgress(DTAInstrument.SelectedInstrument, ConfigurationParams,
                                                                             oParamArray, oResultsArray, oStandardDisplayTest))
                {
                    oTestProgress.Text = SR.TestProgress_TrueCapacitance;
                    dlgRes = oTestProgress.ShowDialog(DtaDispatcher.DtaMainForm);
                }
            }

            // Only a dialog closed with OK reaches the result. A true return means the dialog
            // finished with OK, not that a value was stored, since CalculateResults skips any
            // result not completed normally.
            if (dlgRes != DialogResult.OK)
            {
                return false;
            }

            CalculateResults(oObsaroRatioCapWindings.DRCapWindingFields, oResultsArray[0]);//fill in the correct table
            return true;
        }
        private void CalculateResults(ObsaroRatioCapWindingFields oSelectedRow, PowerFactorTestResults oTestResults)
        {
            if (oTestResults.Status != TEST_STATUS.COMPLETE_NORMAL)
            {
                return;
            }
            // The measured kV replaces the requested TestkV, and the session end date comes from
            // the test's own timestamp rather than the current time.
            oSelectedRow.TrueCap = oTestResults.Capacitance;
            oSelectedRow.DateTested_UTC = oTestResults.DateTested_UTC;
            oSelectedRow.TestkV = oTestResults.kVoltsMeasured1;
            oSelectedRow.WattsLoss = oTestResults.Watts;
            SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oTestResults.DateTested_UTC);
        }
    }//end class TrueCapacitanceTestPlan
}//end ns Obsaro.ObsaroTestAssistant.Test
