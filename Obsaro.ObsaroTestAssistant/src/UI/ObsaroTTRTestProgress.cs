/*
 * Runs the TTR test's progress window by filling in the display hooks of TapChangerTestProgress.
 * Its layout depends on the instrument configuration. Modular8470_8475 shows applied and measured
 * kV on the left and right meters and gives the results grid no rows. Any other configuration
 * shows a scaled capacitance-channel reading on the right meter and lists milliamps and watts in
 * the grid. The middle meter is hidden in both cases. Each method tests the configuration on its
 * own, so meters, captions, grid rows and grid updates must keep the same branches to stay in
 * step.
 */
using System;
using Obsaro.DtaInstrument;
using System.Collections.Generic;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class ObsaroTTRTestProgress : TapChangerTestProgress
    {
        public ObsaroTTRTestProgress(MInstrument oInstrument,
                                  ConfigurationParameters oConfigParams,
                                  TestParameters[] cTestParams,
                                  TestResults[] cTestResults,
                                  List<ObsaroTestAssistant.Test.GridRowList> cDisplayList, 
                                  Obsaro.SFRA6DataModel.DataModel oModel,
                                  Guid oTCId)
            : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList, oModel, oTCId)
        {
        }

        /// <summary>
        /// The left meter's full scale is the highest requested kV rounded up. No middle meter is
        /// built here, and all four of its controls are hidden.
        /// </summary>
        protected override void ConfigureMeters()
        {
            double nVoltageMax = GetVoltageMax();
            nVoltageMax = Math.Ceiling(nVoltageMax);
            m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter", TestProgressMeter.ScaleUse.VoltRMS, nVoltageMax);

            MiddleMeter.Visible = MiddleMeterLabelCtrl.Visible = false;
            MiddleMeterTextCtrl.Visible = MiddleMeterUnitsLabelCtrl.Visible = false;
            
            // In modular mode the right meter uses the same rounded kV full scale as the left
            // meter, so applied and measured voltage read against one range.
            if (Test.DTAInstrument.InstrumentConfiguration == DtaCommon.EHVMode.Modular8470_8475)
            {
                // we're using two different meters for separate measurements
                m_oRightMeter = new TestProgressMeter(RightMeter, "VoltMeter2", TestProgressMeter.ScaleUse.VoltRMS, nVoltageMax);
            }
            else
            {
                // configuration is All-In-One 8481E; use Capacitance meter (CH1) for indication of TTR mV result: metered value is same value as 2nd OOP mV result
                m_oRightMeter = new TestProgressMeter(RightMeter, "CapacitanceMeter", TestProgressMeter.ScaleUse.Capacitance);
            }
        }

        /// <summary>
        /// Takes the largest RequestedTestkV over every parameter set, for example 10 and 12 give
        /// 12, and falls back to 10 when the array is empty or no value is above zero. Each entry
        /// is cast to PowerFactorTestParameters, so an entry of another type throws
        /// InvalidCastException.
        /// </summary>
        protected override double GetVoltageMax()
        {
            double nResult = 0;
            double nKilovolts = 0;
            foreach (PowerFactorTestParameters oTestParams in m_cTestParams)
            {
                nKilovolts = oTestParams.RequestedTestkV;
                if (nKilovolts > nResult)
                    nResult = nKilovolts;
            }

            if (nResult == 0)   // this really shouldn't happen, but in case it does...
            {
                nResult = 10;
            }

            return nResult;
        }

        protected override void InitializeLiterals()
        {
            // The base captions are set first, so every caption below replaces the base text for
            // the same control.
            base.InitializeLiterals();

            Text = LocalizedStrings.SR.TestProgress_ObsaroTTRTest;
            // The step buttons show the configured slow and fast step sizes only when the user
            // drives the voltage.
            if (m_bUserIsControllingVoltage)
            {
                UpArrowBtnCtrl.Text = LocalizedStrings.SR.TestProgress_UpArrowPlus(m_oConfigParams.SlowVoltageStep.ToString());
                DownArrowBtnCtrl.Text = LocalizedStrings.SR.TestProgress_DownArrowMinus(m_oConfigParams.SlowVoltageStep.ToString());
                PageUpBtnCtrl.Text = LocalizedStrings.SR.TestProgress_PageUpPlus(m_oConfigParams.FastVoltageStep.ToString());
                PageDownBtnCtrl.Text = LocalizedStrings.SR.TestProgress_PageDownMinus(m_oConfigParams.FastVoltageStep.ToString());
            }

            // In modular mode the left and right captions pair as applied and measured voltage,
            // both in kV. Otherwise the left meter keeps the plain kV caption.
            if (Test.DTAInstrument.InstrumentConfiguration == DtaCommon.EHVMode.Modular8470_8475)   
            {
                LeftMeterLabelCtrl.Text = LocalizedStrings.SR.TestProgress_VoltMeterApplied;
            }
            else   
            {
                LeftMeterLabelCtrl.Text = LocalizedStrings.SR.TestProgress_VoltMeterCaption_kV;
            }
            LeftMeterUnitsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_VoltageUnits_kV;

            if (Test.DTAInstrument.InstrumentConfiguration == DtaCommon.EHVMode.Modular8470_8475)   
            {

                RightMeterLabelCtrl.Text = LocalizedStrings.SR.TestProgress_VoltMeterMeasured;

                // both voltages are given in kV for this particular test
                RightMeterUnitsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_VoltageUnits_kV;
            }
            else   
            {
                // The non-modular right meter uses the capacitance title and picofarad units,
                // matching the capacitance-scale meter built in ConfigureMeters.
                RightMeterLabelCtrl.Text = string.Format(LocalizedStrings.SR.TestProgress_CapacitanceMeterTitle, LocalizedStrings.SR.TestProgress_PicoFarads);

                // the TTR OOP ratio result mV  is displayed in the Capacitance meter (Ch1):
                RightMeterUnitsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_PicoFarads;
            }
        }

        /// <summary>
        /// Voltage is redrawn in four statuses: in progress, completed, post-test grounding and
        /// ranging. The right meter and the grid are gated more tightly below.
        /// </summary>
        protected override void UpdateMeters(TapChangerTestResults oTestResults)
        {
            if (oTestResults.Status == TEST_STATUS.TEST_STATUS_TEST_IN_PROGRESS ||
                oTestResults.Status == TEST_STATUS.TEST_STATUS_COMPLETED_SUCCESSFULLY ||
                oTestResults.Status == TEST_STATUS.TEST_STATUS_POST_TEST_GROUNDING_DURING_TEST ||
                oTestResults.Status == TEST_STATUS.TEST_STATUS_RANGING)
            {
                // Capacitance is read once here, but it is used only in the non-modular branch.
                double dblCapacitance = oTestResults.Capacitance;

                m_oLeftMeter.DisplayValue(oTestResults.kVoltsForMeters);
                LeftMeterTextCtrl.Text = string.Format("{0:0.000}", oTestResults.kVoltsForMeters);

                if (oTestResults.Status == TEST_STATUS.TEST_STATUS_RANGING)
                {
                    // we are ranging; this happens at the start of a test
                    MiscellaneousLabelCtrl.Text = LocalizedStrings.SR.TestProgress_Ranging;
                }
                else
                {
                    // is not ranging, blank
                    MiscellaneousLabelCtrl.Text = string.Empty;
                }

                // During ranging the right meter keeps its previous reading, whichever
                // configuration is active.
                if (oTestResults.Status != TEST_STATUS.TEST_STATUS_RANGING)
                {
                    if (Test.DTAInstrument.InstrumentConfiguration == DtaCommon.EHVMode.Modular8470_8475)
                    {
                        // Modular mode shows the second measured voltage directly in kV, with no
                        // scaling.
                        m_oRightMeter.DisplayValue(oTestResults.kVoltsMeasured2);
                        RightMeterTextCtrl.Text = string.Format("{0:0.000}", oTestResults.kVoltsMeasured2);
                    }
                    else    // 8481E
                    {
                        // The raw capacitance goes to ScaleCapacitanceDisplayValue along with the
                        // right meter and its captions. The value it returns is both drawn and
                        // printed to three decimals.
                        double dblValueToDisplay = ScaleCapacitanceDisplayValue(dblCapacitance, 
                                                                                m_oRightMeter, 
                                                                                RightMeterLabelCtrl, 
                                                                                RightMeterUnitsLabelCtrl);
                        m_oRightMeter.DisplayValue(dblValueToDisplay);
                        RightMeterTextCtrl.Text = string.Format("{0:0.000}", dblValueToDisplay);
                    }
                }

            }
            // The grid is refreshed only while in progress or completed. In modular mode
            // UpdateTestResultsGrid returns at once.
            if (oTestResults.Status == TEST_STATUS.TEST_STATUS_TEST_IN_PROGRESS || oTestResults.Status == TEST_STATUS.TEST_STATUS_COMPLETED_SUCCESSFULLY)
            {
                UpdateTestResultsGrid(oTestResults);
            }
        }

        /// <summary>
        /// Row 1 holds the title, and columns 1 and 2 hold right-aligned labels and left-aligned
        /// values. The row count then decides which rows exist for UpdateTestResultsGrid to fill.
        /// </summary>
        protected override void InitializeGrid2()
        {
            Grid2.BeginUpdate();

            // prevent row and column headers from displaying
            Grid2.HideRows[0] = true;
            Grid2.HideCols[0] = true;

            Grid2.ColStyles[1].HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            Grid2.ColStyles[2].HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;

            Grid2.ForceGridToExactSize = true;

            Grid2[1, 1].Text = LocalizedStrings.SR.TestProgress_TestResults;

            // A row count of 0 leaves nothing to write, which is why UpdateTestResultsGrid must
            // return early for this configuration.
            if (Test.DTAInstrument.InstrumentConfiguration == DtaCommon.EHVMode.Modular8470_8475)
            {
                // there are no test results to display; our only results are the OOP mV ratio and calculated Deviation %
                Grid2.RowCount = 0;
            }
            else
            {
                // configuration is All-In-One 8481E; Show CH2 Amperage and Watts values
                Grid2.RowCount = 3;

                // set styles
                Grid2.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.GRID_BASESTYLE_STATICBLACK, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 3, 1));
                Grid2.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.GRID_BASESTYLE_DYNAMIC, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2));

                Grid2[2, 1].Text = LocalizedStrings.SR.TestProgress_CurrentMilliamps;
                Grid2[3, 1].Text = LocalizedStrings.SR.TestProgress_LossWatts;
            }

            Grid2.EndUpdate(false);   // do not invalidate

        }

        /// <summary>
        /// Writes the unscaled milliamps and watts with three decimals into rows 2 and 3. Those
        /// rows exist only in the non-modular layout.
        /// </summary>
        protected override void UpdateTestResultsGrid(TestResults oTestResults)
        {
            if (Test.DTAInstrument.InstrumentConfiguration == DtaCommon.EHVMode.Modular8470_8475)
            {
                // the modular configuration has no results to display
                return;
            }

            Grid2[2, 2].Text = oTestResults.MilliAmpsForMeters.ToString("0.000");
            Grid2[3, 2].Text = oTestResults.Watts.ToString("0.000");
        }
    }
}
