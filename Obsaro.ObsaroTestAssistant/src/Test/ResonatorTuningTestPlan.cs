/*
 * Runs a single power-factor test set up for resonator tuning and copies its input and output
 * milliamp readings back into the panel's results. TestSequencer picks the trip voltage mode from
 * the instrument configuration, checks the HV range and marks the parameters for resonator use. It
 * then shows the progress dialog and returns true only when that dialog ends with OK.
 */
namespace Obsaro.ObsaroTestAssistant.Test
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using UI;
    using DtaInstrument;
    using LocalizedStrings;
    using DtaCommon;
    using Preferences;
    using Infrastructure;
    using SFRA6DataModel;

    /// <summary>
    /// Summary description for ResonatorTuningTestPlan.
    /// </summary>
    public class ResonatorTuningTestPlan : BaseTestPlan
    {
        public ResonatorTuningTestPlan(DataModel oModel)
        {
            this.Model = oModel;
        }

        /// <summary>
        /// Returns false without running anything when CheckHVRange rejects the parameters, and
        /// false without touching oResonatorTuningResults when the dialog is not closed with OK.
        /// </summary>
        public bool TestSequencer(ResonatorTuningPanel.ResonatorTuningResults oResonatorTuningResults)
        {
            PowerFactorTestParameters[] cPFTestParams = new PowerFactorTestParameters[1];
            PowerFactorTestResults[] cPFTestResults = SetupPowerFactorTestResults(1);
            EInstrumentTestMode eHVTripVoltage;

            // The HighVoltageL and HighCurrentL configurations use the 15 kV UST mode; every other
            // configuration uses the 6 kV one.
            switch (DTAInstrument.InstrumentConfiguration)
            {
                case EHVMode.HighVoltageL:
                case EHVMode.HighCurrentL:
                    eHVTripVoltage = EInstrumentTestMode.PowerFactorStandardUST_15kV;
                    break;
                default:
                    eHVTripVoltage = EInstrumentTestMode.PowerFactorStandardUST_6kV;
                    break;
            }

            cPFTestParams[0] = SetupPowerFactorTestParams(oResonatorTuningResults.MaxTestKV, oResonatorTuningResults.CircuitDescription, eHVTripVoltage, Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50 ? EBaseFrequency.FREQ_50HZ : EBaseFrequency.FREQ_60HZ);
            // The single slot maps to test row 0 and grid row 1.
            cPFTestParams[0].TestRow = 0;
            cPFTestParams[0].GridRow = 1;

            if (CheckHVRange(cPFTestParams) == false)
                return false;

            cPFTestParams[0].IsResonatorTuningTest = true;
            cPFTestParams[0].ReferenceTo10kV = false; //na
            cPFTestParams[0].UseResonatorFilter = true;

            // Set on the configuration before the dialog is built from ConfigurationParams, so
            // this run uses Fast ramping.
            ConfigurationParams.RampingMode = EVoltageRampingMode.Fast;

            List<GridRowList> cDisplayLabels = SetupStandardDisplayLabels(cPFTestParams);
            PowerFactorTestProgress progressDialog = new PowerFactorTestProgress(DTAInstrument.SelectedInstrument, ConfigurationParams, cPFTestParams, cPFTestResults, cDisplayLabels);
            progressDialog.Text = SR.ResonatorTuning_ResonatorTuning;

            DialogResult dlgResult = progressDialog.ShowDialog(DtaDispatcher.DtaMainForm);
            int actualRowsTested;
            if (dlgResult == DialogResult.OK)
                actualRowsTested = progressDialog.NumberOfRowsTested;
            progressDialog.Dispose();
            progressDialog = null;

            // did the user cancel without doing the saved data?
            if (dlgResult != DialogResult.OK)
                return false;

            // Only slot 0 exists, and its readings are copied into the caller's results object.
            oResonatorTuningResults.InputMamps = cPFTestResults[0].InputMilliAmps;
            oResonatorTuningResults.OutputMamps = cPFTestResults[0].OutputMilliAmps;
            return true;
        }
    }
}
