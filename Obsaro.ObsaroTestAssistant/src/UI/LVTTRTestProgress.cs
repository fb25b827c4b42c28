using System;
using System.Collections.Generic;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Test progress for Low Voltage TTR test.
    /// </summary>
    public class LVTTRTestProgress : TapChangerTestProgress
    {
        ///////////////
        // Constants //
        ///////////////
        protected const int RSAMPLINGDURATION = 2; //2 seconds

        ///////////////////
        // Constructors  //
        ///////////////////
        public LVTTRTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams, TestParameters[] cTestParams, TestResults[] cTestResults, List<GridRowList> cDisplayList, DataModel oModel, Guid oTCId)
            :
            base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList, oModel, oTCId)
        {
        }

        ////////////////////////
        // Protected Methods  //
        ////////////////////////

        /// <summary>
        /// Set up the 2-3 meters, and units
        /// </summary>
        protected override void ConfigureMeters()
        {
            //Maximum meter value.
            double dVMax = GetVoltageMax() * 1000;    //convert to v;

            //There are three meters we need to worry about, volts, input voltage(s), and Phase Angle(s).

            //Volts meter:  either left or right
            m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter1", TestProgressMeter.ScaleUse.VoltRMS, dVMax);

            //Input Voltage meter(s) are, at maximum, left, middle and right 
            // but there are always two of them... only the left one is different
            //Depending on the style of the meters, either left or right gets values...
            m_oRightMeter = new TestProgressMeter(RightMeter, "VoltMeter2", TestProgressMeter.ScaleUse.VoltRMS, dVMax);

            //Middle meter is not needed.
            MiddleMeter.Visible = MiddleMeterLabelCtrl.Visible = false;
            MiddleMeterTextCtrl.Visible = MiddleMeterUnitsLabelCtrl.Visible = false;
        }

        /// <summary>
        /// Returns the largest requested test voltage in kV over all test parameters; every entry
        /// must be an LVTTRTestParameters or the cast throws.
        /// </summary>
        protected override double GetVoltageMax()
        {
            double dVoltageMax = 0.0;
            double dTestkV = 0.0;

            //could do, dVmax = Array.Max(m_cTestParams), but remember this function is also used by TwoQuadTTr.
            foreach (TestParameters oTestParam in m_cTestParams)
            {
                dTestkV = ((LVTTRTestParameters)oTestParam).RequestedTestkV;
                if (dTestkV > dVoltageMax)
                    dVoltageMax = dTestkV;
            }

            //If none of the tests has the kV value, set it to the baseline value expressed in this class
            //Which is 0.4kV.
            if (dVoltageMax == 0.0)
            {
                // Falls back to 0.4 kV when no test requests a voltage, so the meters never get a
                // zero full scale.
                dVoltageMax = 0.4;
            }
            return dVoltageMax;
        }

        protected override void InitializeLiterals()
        {
            base.InitializeLiterals();

            this.Text = SR.TestProgress_LowVoltageTTRTest;

            LeftMeterLabelCtrl.Text = SR.TestProgress_HVWindingMeter;
            LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_V;

            RightMeterLabelCtrl.Text = SR.TestProgress_LVWindingMeter;
            RightMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_V;
        }

        /// <summary>
        /// The high-side meter updates while ranging as well, but the low-side meter holds its last
        /// value until ranging ends, while the label reports the ranging state.
        /// </summary>
        protected override void UpdateMeters(TapChangerTestResults oTestResults)
        {
            //Update voltage meter as we progress, unless aborted.
            if (oTestResults.Status == TEST_STATUS.ACTIVE ||
                oTestResults.Status == TEST_STATUS.DONE ||
                oTestResults.Status == TEST_STATUS.INTERRUPTED ||
                oTestResults.Status == TEST_STATUS.RANGING)
            {
                double dMeterV;
                double dMeterV2;

                //Convert to Volts for high side and low side
                dMeterV = oTestResults.kVoltsForMeters * 1000;
                dMeterV2 = oTestResults.kVoltsMeasured2 * 1000;

                //both meters will have volts displayed in same units
                m_oLeftMeter.DisplayValue(dMeterV);
                LeftMeterTextCtrl.Text = String.Format("{0:0.000}", dMeterV);

                if (oTestResults.Status == TEST_STATUS.RANGING)
                {
                    MiscellaneousLabelCtrl.Text = SR.TestProgress_Ranging;
                }
                else
                {
                    MiscellaneousLabelCtrl.Text = string.Empty;
                }

                if (oTestResults.Status != TEST_STATUS.RANGING)
                {
                    m_oRightMeter.DisplayValue(dMeterV2);
                    RightMeterTextCtrl.Text = String.Format("{0:0.000}", dMeterV2);
                }
            }

            //Grid only gets updated if this is an active test.
            if (oTestResults.Status == TEST_STATUS.ACTIVE || oTestResults.Status == TEST_STATUS.DONE)
            {
                UpdateTestResultsGrid(oTestResults);
            }
        }

        // Helper method to initialize the second grid
        protected override void InitializeGrid2()
        {
            // A single label and value row for the sampling duration; the grid is built and then
            // hidden, so its values are set but not shown.
            Grid2.BeginUpdate();

            //Don't display unused row and column header...
            Grid2.HideRows[0] = true;
            Grid2.HideCols[0] = true;

            //Justify labels right and values left
            Grid2.ColStyles[1].HorizontalAlignment = GridHorizontalAlignment.Right;
            Grid2.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Left;
            Grid2.ForceGridToExactSize = true;

            Grid2[1, 1].Text = SR.TestProgress_TestResults;

            ////////////////
            // GRID ROW 2 //
            ////////////////
            Grid2.RowCount = 2;

            // Units
            Grid2.SetBaseStyle(EGridBaseStyle.HeaderBold, GridRangeInfo.Cells(RSAMPLINGDURATION, CLABEL, RSAMPLINGDURATION, CLABEL));
            // Value
            Grid2.SetBaseStyle(EGridBaseStyle.DataLightBold, GridRangeInfo.Cells(RSAMPLINGDURATION, CVALUE, RSAMPLINGDURATION, CVALUE));
            Grid2[RSAMPLINGDURATION, CLABEL].Text = SR.TestProgress_SamplingDuration;

            Grid2.EndUpdate(false);

            Grid2.Visible = false;
        }

        // Helper method to update the second grid
        protected override void UpdateTestResultsGrid(TestResults oTestResults)
        {
            // Casts to TapChangerTestResults; any other result type passed here throws.
            TapChangerTestResults oResults = (TapChangerTestResults)oTestResults;

            Grid2[RSAMPLINGDURATION, CVALUE].Text = oResults.SettlingTime.ToString();
        }
    }
}   //Namespace
