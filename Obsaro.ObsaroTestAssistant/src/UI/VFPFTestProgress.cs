/*
 * Drives the progress display for this test type: it sets up voltage, loss-factor and capacitance
 * meters, labels them according to the session's loss-factor display preference, and builds a
 * small results grid for measured frequency and milliwatts. Each result update feeds the meters
 * and grid according to the result's status. The message overrides build row text from the test
 * parameter at the result's index or at the last tested row. All members are overrides or
 * constants used by the inherited progress form.
 */
using System;
using System.Collections.Generic;
using BelreLio;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Class that handles the test progress for the Obsaro SmartWinding instrument
    /// </summary>
    public class VFPFTestProgress : SEVMSTestProgress
    {
        #region Variables

        /// <summary>
        /// Row index in Grid2 that holds the milliwatt value; InitializeGrid2 and
        /// UpdateTestResultsGrid write that row by this constant.
        /// </summary>
        protected const int RMILLIWATTS = 3;

        #endregion Variables

        #region Construction / Destruction

        /// <summary>
        /// All construction is done by the base class; this type adds no state of its own.
        /// </summary>
        public VFPFTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams, TestParameters[] cTestParams, TestResults[] cTestResults, List<GridRowList> cDisplayList)
            : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {
        }

        #endregion Construction / Destruction

        /// <summary>
        /// Configure meter class objects
        /// </summary>
        protected override void ConfigureMeters()
        {
            // The full scale stays in kV. This matches the kV captions set in InitializeLiterals
            // and the unscaled kVoltsForMeters value shown in UpdateMeters.
            double dVoltageMax = this.GetVoltageMax();
            m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter", TestProgressMeter.ScaleUse.VoltRMS, dVoltageMax);
            m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "PowerFactor", TestProgressMeter.ScaleUse.PF);
            m_oRightMeter = new TestProgressMeter(RightMeter, "CapacitanceMeter", TestProgressMeter.ScaleUse.Capacitance);
        }

        protected override void InitializeLiterals()
        {
            base.InitializeLiterals();
            this.RowBeingTestedLabelCtrl.Text = string.Empty;

            string sMeasLabel = string.Empty;
            string sMeasUnits = string.Empty;
            this.Text = Dta7DataModelLib.Localizer.EnumString(typeof(ETestNames), ETestNames.TESTNAME_VFPF);
            // PF, DF and TD share the same units text and differ only in caption. Q shows no
            // units. Any other preference value leaves both strings empty.
            switch (Dta.SessionPreferences.LossFactorDisplay)
            {
                case ELossFactorDisplay.PF:
                    sMeasUnits = SR.TestProgress_PFUnits;
                    sMeasLabel = SR.TestProgress_PercentPowerFactor;
                    break;

                case ELossFactorDisplay.DF:
                    sMeasUnits = SR.TestProgress_PFUnits;
                    sMeasLabel = SR.TestProgress_PercentDissipationFactor;
                    break;

                case ELossFactorDisplay.TD:
                    sMeasUnits = SR.TestProgress_PFUnits;
                    sMeasLabel = SR.TestProgress_TanDelta;
                    break;

                case ELossFactorDisplay.Q:
                    sMeasUnits = string.Empty;
                    sMeasLabel = SR.TestProgress_Q;
                    break;
            }


            this.LeftMeterLabelCtrl.Text = SR.TestProgress_VoltMeterCaption_kV;

            this.LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_kV;
            this.MiddleMeterLabelCtrl.Text = sMeasLabel;
            this.MiddleMeterUnitsLabelCtrl.Text = sMeasUnits;
            this.RightMeterLabelCtrl.Text = string.Format(SR.TestProgress_CapacitanceMeterTitle, SR.TestProgress_PicoFarads);
            this.RightMeterUnitsLabelCtrl.Text = SR.TestProgress_PicoFarads;
        }

        protected override double GetVoltageMax()
        {
            double dVoltageMax = 0.0;
            double dVoltageThisMax;
            // Each parameter is cast to PowerFactorTestParameters, so an element of another type
            // throws InvalidCastException. For rows at 2, 10 and 12 kV the loop returns 12.
            foreach (PowerFactorTestParameters oTestParams in this.m_cTestParams)
            {
                dVoltageThisMax = oTestParams.RequestedTestkV;
                if (dVoltageThisMax > dVoltageMax)
                    dVoltageMax = dVoltageThisMax;
            }

            // If there are no rows, or no row requests more than 0 kV, the meter falls back to a
            // 10 kV full scale.
            if (dVoltageMax == 0.0)
                dVoltageMax = 10.0;
            return dVoltageMax;
        }

        /// <summary>
        /// Initializes test results grid
        /// </summary>
        protected override void InitializeGrid2()
        {
            this.Grid2.BeginUpdate();
            // Hiding header row 0 and column 0 leaves row 1, column 1 as the first visible cell,
            // which holds the caption.
            this.Grid2.HideRows[0] = true;
            this.Grid2.HideCols[0] = true;

            this.Grid2.ColStyles[1].HorizontalAlignment = GridHorizontalAlignment.Center;
            this.Grid2.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Left;

            this.Grid2.ForceGridToExactSize = true;

            this.Grid2[1, 1].Text = SR.TestProgress_TestResults;
            // Three rows give the caption in row 1 and the frequency and milliwatt lines below it.
            // The style ranges and RMILLIWATTS depend on this count.
            this.Grid2.RowCount = 3; // Added Measured Frequency line

            // Column 1 of rows 2–3 is styled as labels and column 2 as values. These are the
            // CLABEL and CVALUE cells written later.
            this.Grid2.SetBaseStyle(EGridBaseStyle.GroupHeader, GridRangeInfo.Cells(2, 1, 3, 1));
            this.Grid2.SetBaseStyle(EGridBaseStyle.Data, GridRangeInfo.Cells(2, 2, 3, 2));

            this.Grid2[RFREQUENCY, CLABEL].Text = SR.TestProgress_MeasuredFrequency;
            this.Grid2[RMILLIWATTS, CLABEL].Text = SR.TestProgress_Milliwatts;

            // Closes the BeginUpdate above so the grid repaints once with all changes applied.
            this.Grid2.EndUpdate(false);
        }

        /// <summary>
        /// Updates the test meters with the most recent results from the SmartWinding Instrument
        /// </summary>
        /// 
        /// <param name="oTestResults">
        /// Object containing data retrieved form instrument post operation
        /// </param>
        protected override void UpdateMeters(SEVMSTestResults oTestResults)
        {
            //Update the Ranging label
            if (oTestResults.Status == TEST_STATUS.RANGING)
            {
                this.MiscellaneousLabelCtrl.Text = SR.TestProgress_Ranging;
            }
            else
            {
                this.MiscellaneousLabelCtrl.Text = string.Empty;
            }

            // Only these four statuses move the meters. Any other status leaves the previous meter
            // readings on screen.
            switch (oTestResults.Status)
            {
                case TEST_STATUS.NOT_ATTEMPTED:
                case TEST_STATUS.SUCCESS:
                case TEST_STATUS.INPROCESS:
                case TEST_STATUS.RANGING:
                    this.m_oLeftMeter.DisplayValue(oTestResults.kVoltsForMeters);
                    this.LeftMeterTextCtrl.Text = String.Format("{0:0.000}", oTestResults.kVoltsForMeters);
                    
                    // While ranging, only voltage is refreshed. The power-factor and capacitance
                    // meters keep their last values.
                    if (oTestResults.Status != TEST_STATUS.RANGING)
                    {
                        // A Double.MinValue result is treated as "no value" and shown as 0.0, so
                        // the meter and text never display the sentinel.
                        double dPF = PowerFactorTestBase.ConvertPfPercent(oTestResults.PowerFactor);
                        if (dPF == Double.MinValue)
                            dPF = 0.0;

                        this.m_oMiddleMeter.DisplayValue(dPF);
                        this.MiddleMeterTextCtrl.Text = String.Format("{0:0.000}", dPF);

                        double dCap = oTestResults.Capacitance;
                        // The same scaled value goes to both the needle and the text. The meter
                        // object and the right-hand label controls are handed to the scaling
                        // helper.
                        double dCapScaled = ScaleCapacitanceDisplayValue(dCap, this.m_oRightMeter, this.RightMeterLabelCtrl, this.RightMeterUnitsLabelCtrl);
                        this.m_oRightMeter.DisplayValue(dCapScaled);
                        this.RightMeterTextCtrl.Text = String.Format("{0:0.000}", dCapScaled);

                    }
                    // Whenever the meters update, the second progress bar and the user
                    // instructions are hidden.
                    this.ProgressBar2Ctrl.Visible = false;
                    this.UserInstructionsLabelCtrl.Visible = false;
                    break;
            } // switch
            // The grid is refreshed for every status except INPROCESS and RANGING, so failed or
            // aborted results also write their frequency and power.
            if (oTestResults.Status != TEST_STATUS.INPROCESS && oTestResults.Status != TEST_STATUS.RANGING)
            {
                UpdateTestResultsGrid(oTestResults, true);   // results are available
            }
        }

        /// <summary>
        /// Update results grid
        /// </summary>
        /// <param name="oTestResults"></param>
        /// <param name="bShowElectricalValues"></param>
        protected override void UpdateTestResultsGrid(TestResults oTestResults, bool bShowElectricalValues)
        {
            // The cast throws InvalidCastException if the result is not a VFPFTestResults.
            VFPFTestResults oVFPFTestResults = (VFPFTestResults)oTestResults;
            // Frequency is written on every call, rounded to five decimals. For example,
            // 60.0000012 is passed to the format as 60.
            this.Grid2[RFREQUENCY, CVALUE].Text = String.Format(SR.TestProgress_FormattedHertz, Math.Round(oVFPFTestResults.ActualFrequency, 5));
            if (bShowElectricalValues)
            {
                // Watts are converted to milliwatts with three decimals. For example, 0.0125 W
                // displays as "12.500".
                this.Grid2[RMILLIWATTS, CVALUE].Text = (oTestResults.Watts * 1000.0).ToString("0.000");
            }
        }

        /// <summary>
        /// Creates message stating the following: Starting test @XHz
        /// </summary>
        /// <param name="oTestResults">
        /// Object containing data retrieved form instrument post operation
        /// </param>
        ///
        /// <returns></returns>
        protected override String SetMsgDFRTestStarting(SEVMSTestResults oTestResults)
        {
            String strRetVal = "";

            // During instrument initialisation the row label is cleared and no row text is built.
            if (oTestResults.InitializingInstrument == true)
            {
                RowBeingTestedLabelCtrl.Text = string.Empty;  // GR and Hz displayed
                return strRetVal;
            }
            
            // The message goes into the label rather than the return value, which stays empty. It
            // uses the grid row and frequency of the parameter at the result's own index.
            RowBeingTestedLabelCtrl.Text = String.Format(SR.TestProgress_TestingRowXHz, m_cTestParams[oTestResults.SEVMSTestParametersIdx].GridRow, 
                ((VFPFTestParameters)m_cTestParams[oTestResults.SEVMSTestParametersIdx]).Frequency);
            return strRetVal;
        }

        /// <summary>
        /// Creates abort message for when the specified power multiplier never reached the requested voltage.
        /// </summary>
        /// <param name="oTestResults">
        /// Object containing data retrieved form instrument post operation
        /// </param>
        ///
        /// <returns></returns>
        protected override String SetMsgDFRTestVoltageNotReached(SEVMSTestResults oTestResults)
        {
            // The last tested row is taken as NumberOfRowsTested - 1. After three rows, for
            // example, parameter index 2 supplies the row and frequency.
            return String.Format(SR.TestProgress_RequestedVoltageNotReached,m_cTestParams[this.NumberOfRowsTested - 1].GridRow, 
                ((VFPFTestParameters)m_cTestParams[this.NumberOfRowsTested - 1]).Frequency);
        }

        /// <summary>
        /// Creates message stating the following: Test Finished For Row X @XHz.
        /// OR
        /// Test Finished For Row X for Input Y @XHz based on what the user chose.
        /// </summary>
        /// <param name="oTestResults">
        /// Object containing data retrieved form instrument post operation
        /// </param>
        /// 
        /// <returns></returns>
        protected override String SetMsgDFRTestDone(SEVMSTestResults oTestResults)
        {
            String strRetVal = "";

            // No completion message is produced while the instrument is initialising.
            if (oTestResults.InitializingInstrument == true)
                strRetVal = string.Empty;
            else
            {
                // The completion message uses the result's own parameter index, not the tested-row
                // count used by the voltage-not-reached message.
                int iInputIdx = ((VFPFTestResults)oTestResults).SEVMSTestParametersIdx;
                strRetVal = String.Format(SR.TestProgress_TestCompletedForRowXYHz, m_cTestParams[iInputIdx].GridRow, 
                    ((VFPFTestParameters)m_cTestParams[iInputIdx]).Frequency);
            }
            return strRetVal;
        }

    }

}
