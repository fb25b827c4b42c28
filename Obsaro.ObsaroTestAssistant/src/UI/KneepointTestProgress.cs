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
    /// Class that handles the test progress user interface for the kneepoint test SmartWinding instrument
    /// </summary>
    public class KneepointTestProgress : SEVMSTestProgress
    {
        #region Construction / Destruction

        public KneepointTestProgress(MInstrument oInstrument,
            ConfigurationParameters oConfigParams, TestParameters[] cTestParams, TestResults[] cTestResults,
            List<GridRowList>cDisplayList) : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {
        }

        #endregion Construction / Destruction

        /// <summary>
        /// Configure meter class objects
        /// </summary>
        protected override void ConfigureMeters()
        {
            // Configure the VOLTAGE meter
            double dVoltageMax = this.GetVoltageMax() * 1000.0;

            // The meter scale is in volts: MaxkV times 1000. For example, the 0.4 kV fallback
            // gives a 400 V full scale.
            m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter", TestProgressMeter.ScaleUse.VoltRMS, dVoltageMax);
            // No middle meter is created here. UpdateMeters passes m_oRightMeter and the
            // right labels to the current scaling call.
            m_oRightMeter = new TestProgressMeter(RightMeter, "AmpsMeter", TestProgressMeter.ScaleUse.Amp);

            // Center meter of this test type is not used -- Hide controls
            this.MiddleMeter.Visible = MiddleMeterLabelCtrl.Visible = false;
            this.MiddleMeterTextCtrl.Visible = MiddleMeterUnitsLabelCtrl.Visible = false;
        }

        /// <summary>
        /// Returns the highest MaxkV among the rows. Every entry must be KneepointTestParameters,
        /// or the foreach cast throws.
        /// </summary>
        protected override double GetVoltageMax()
        {
            double dVoltageMax = 0.0;
            double dVoltageThisMax;
            foreach (KneepointTestParameters oTestParams in this.m_cTestParams)
            {
                dVoltageThisMax = oTestParams.MaxkV;
                if (dVoltageThisMax > dVoltageMax)
                    dVoltageMax = dVoltageThisMax;
            }


            // If there are no rows, or all are 0 kV, the scale falls back to 0.4 kV so it never
            // has a zero full scale.
            if (dVoltageMax == 0.0)
                dVoltageMax = 0.4;
            return dVoltageMax;
        }

        protected override void InitializeLiterals()
        {
            base.InitializeLiterals();
            this.RowBeingTestedLabelCtrl.Text = string.Empty;
            this.Text = Dta7DataModelLib.Localizer.EnumString(typeof(ETestNames), ETestNames.TESTNAME_KNEEPOINT);
            this.LeftMeterLabelCtrl.Text = SR.TestProgress_VoltMeterCaption_Volts;
            this.LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_V;

            this.RightMeterLabelCtrl.Text = SR.TestProgress_InputCurrentmA;
            this.RightMeterUnitsLabelCtrl.Text = SR.TestProgress_MilliAmps;
        }

        protected override void InitializeGrid2()
        {
            this.Grid2.BeginUpdate();
            this.Grid2.HideRows[0] = true;
            this.Grid2.HideCols[0] = true;

            this.Grid2.ColStyles[1].HorizontalAlignment = GridHorizontalAlignment.Center;
            this.Grid2.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Left;

            this.Grid2.ForceGridToExactSize = true;

            this.Grid2[1, 1].Text = SR.TestProgress_TestResults;
            // A row count of 0 leaves no data rows, so this test shows no result values in the
            // grid.
            this.Grid2.RowCount = 0;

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


            // Voltage is refreshed in every listed status, including ranging. Readings arrive in
            // kV and are shown in volts.
            if (oTestResults.Status == TEST_STATUS.NOT_ATTEMPTED
                || oTestResults.Status == TEST_STATUS.SUCCESS
                || oTestResults.Status == TEST_STATUS.INPROCESS
                || oTestResults.Status == TEST_STATUS.RANGING)
            {
                // display VOLTAGE readings
                double dVoltage_kV = oTestResults.kVoltsForMeters * 1000.0;
                m_oLeftMeter.DisplayValue(dVoltage_kV);
                this.LeftMeterTextCtrl.Text = String.Format("{0:0.000}", dVoltage_kV);
            }

            // Current is not refreshed while ranging, so the meter keeps its last value. The value
            // is multiplied by 1e9 before scaling, and the scaling call chooses the display unit.
            if (oTestResults.Status == TEST_STATUS.NOT_ATTEMPTED
                || oTestResults.Status == TEST_STATUS.SUCCESS
                || oTestResults.Status == TEST_STATUS.INPROCESS)
            {
                // display CURRENT readings
                double mA_full = oTestResults.MilliAmpsForMeters * 1e9;
                double dCurrentScaled = ScaleCurrentMeterDisplayValue(mA_full, this.m_oRightMeter, this.RightMeterLabelCtrl, RightMeterUnitsLabelCtrl);
                m_oRightMeter.DisplayValue(dCurrentScaled);
                this.RightMeterTextCtrl.Text = String.Format("{0:0.000}", dCurrentScaled);
            }

            // The grid is updated only for not-attempted or success results, never while the test
            // is in process or ranging.
            if (oTestResults.Status == TEST_STATUS.NOT_ATTEMPTED || oTestResults.Status == TEST_STATUS.SUCCESS)
            {
                UpdateTestResultsGrid(oTestResults, true);   // results are available
            }
        }

        /// <summary>
        /// Creates message stating the following: Starting test @X% V Pri (Col A)
        /// </summary>
        /// <param name="oTestResults">
        /// Object containing data retrieved form instrument post operation
        /// </param>
        ///
        /// <returns></returns>
        protected override String SetMsgDFRTestStarting(SEVMSTestResults oTestResults)
        {
            String strRetVal = "";

            // The cast runs before the initializing check, so even during initialization the index
            // must be valid and the entry must be KneepointTestParameters.
            KneepointTestParameters oTestParams = (KneepointTestParameters)m_cTestParams[oTestResults.SEVMSTestParametersIdx];
            if (oTestResults.InitializingInstrument == true)
            {
                this.RowBeingTestedLabelCtrl.Text = string.Empty;  // GR and Hz displayed
                return strRetVal;
            }

            // Only HV or LV sources set the label. For any other source the previous row text
            // stays on screen.
            if (oTestParams.Source == "HV" || oTestParams.Source == "LV")
            {
                this.RowBeingTestedLabelCtrl.Text = String.Format(SR.TestProgress_TestingRowXkV,
                    oTestParams.GridRow,
                    oTestParams.VoltagePoint_kV);
            }
            return strRetVal;
        }


        /// <summary>
        /// Creates message stating the following: Test Finished For Row X @X% V Pri.
        /// OR
        /// Test Finished For Row X for Input Y @X% V Pri based on what the user chose.
        /// </summary>
        /// <param name="oTestResults">
        /// Object containing data retrieved form instrument post operation
        /// </param>
        /// 
        /// <returns></returns>
        protected override String SetMsgDFRTestDone(SEVMSTestResults oTestResults)
        {
            String strRetVal = "";

            if (oTestResults.InitializingInstrument == false)
            {
                // Throws InvalidCastException if the results are not KneepointTestResults. Other
                // sources give an empty message.
                if (((KneepointTestResults)oTestResults).Source == "HV" || ((KneepointTestResults)oTestResults).Source == "LV")
                {
                    // The row comes from NumberOfRowsTested - 1, so at least one row must already
                    // be counted as tested.
                    strRetVal = String.Format(SR.TestProgress_TestCompletedForRowXYkV, m_cTestParams[this.NumberOfRowsTested - 1].GridRow,
                        ((KneepointTestParameters)m_cTestParams[this.NumberOfRowsTested - 1]).VoltagePoint_kV);
                }
            }
            return strRetVal;
        }
    }

}
