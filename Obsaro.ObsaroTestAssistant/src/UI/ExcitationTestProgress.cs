/*
 * Runs the excitation test's progress window by filling in the display hooks of
 * TapChangerTestProgress. The meters are sized from the highest requested test kV, and the
 * captions show kV, mA and watts. Each incoming result then updates the meters and a results grid
 * that is never shown. Voltage is redrawn in four statuses, but current and watts are redrawn only
 * once ranging has ended. Grid values are written only while a test is in progress or has
 * completed, into the rows that InitializeGrid2 lays out.
 */
using System;
using System.Collections.Generic;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Manages the running of the Excitation Test
    /// </summary>
    public class ExcitationTestProgress : TapChangerTestProgress
    {
        public ExcitationTestProgress(MInstrument oInstrument,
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
        /// The volt meter's full scale is the highest requested kV rounded up to a whole number, so
        /// requests of 4.5 and 10.2 kV give an 11 kV scale.
        /// </summary>
        protected override void ConfigureMeters()
        {
            double nVoltageMax = GetVoltageMax();
            nVoltageMax = Math.Ceiling(nVoltageMax);
            m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter", TestProgressMeter.ScaleUse.VoltRMS, nVoltageMax);
            m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "AmpsMeter", TestProgressMeter.ScaleUse.Amp);
            m_oRightMeter = new TestProgressMeter(RightMeter, "WattsMeter", 100);

            // The M4100 uses its own current ranges
            if (m_oInstrument is M4100Instrument)
            {
                m_oMiddleMeter.SetM4100AmpRanges();
            }
        }

        /// <summary>
        /// Takes the largest RequestedTestkV over every parameter set, so 2, 12 and 10 give 12.
        /// Each entry is cast to ExcitationTestParameters, so an entry of another type throws
        /// InvalidCastException.
        /// </summary>
        protected override double GetVoltageMax()
        {
            double nResult = 0;
            double nKilovolts = 0;
            foreach (ExcitationTestParameters oTestParams in m_cTestParams)
            {
                nKilovolts = oTestParams.RequestedTestkV;
                if (nKilovolts > nResult)
                    nResult = nKilovolts;
            }

            // An empty parameter array, or one whose values are all zero or negative, leaves the
            // result at 0 and so falls back to a 10 kV scale.
            if (nResult == 0)   // this really shouldn't happen, but in case it does...
            {
                nResult = 10;
            }

            return nResult;
        }

        protected override void InitializeLiterals()
        {
            // The base captions are set first, so every caption assigned below replaces what the
            // base wrote for the same control.
            base.InitializeLiterals();

            Text = LocalizedStrings.SR.TestProgress_ExcitationTest;

            // The step buttons show the configured slow and fast step sizes only when the user
            // drives the voltage; otherwise the base captions stay.
            if (m_bUserIsControllingVoltage)
            {
                UpArrowBtnCtrl.Text = LocalizedStrings.SR.TestProgress_UpArrowPlus(m_oConfigParams.SlowVoltageStep.ToString());
                DownArrowBtnCtrl.Text = LocalizedStrings.SR.TestProgress_DownArrowMinus(m_oConfigParams.SlowVoltageStep.ToString());
                PageUpBtnCtrl.Text = LocalizedStrings.SR.TestProgress_PageUpPlus(m_oConfigParams.FastVoltageStep.ToString());
                PageDownBtnCtrl.Text = LocalizedStrings.SR.TestProgress_PageDownMinus(m_oConfigParams.FastVoltageStep.ToString());
            }
            LeftMeterLabelCtrl.Text = LocalizedStrings.SR.TestProgress_VoltMeterCaption_kV;
            LeftMeterUnitsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_VoltageUnits_kV;

            MiddleMeterLabelCtrl.Text = LocalizedStrings.SR.TestProgress_CurrentMilliamps;
            MiddleMeterUnitsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_MilliAmps;

            RightMeterLabelCtrl.Text = LocalizedStrings.SR.TestProgress_LossWatts;
            RightMeterUnitsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_Watts;
        }


        /// <summary>
        /// Voltage is shown in four statuses: in progress, completed, post-test grounding and
        /// ranging. Current, watts and the grid are gated more tightly below.
        /// </summary>
        protected override void UpdateMeters(TapChangerTestResults oTestResults)
        {
            if (oTestResults.Status == TEST_STATUS.TEST_STATUS_TEST_IN_PROGRESS ||
                oTestResults.Status == TEST_STATUS.TEST_STATUS_COMPLETED_SUCCESSFULLY ||
                oTestResults.Status == TEST_STATUS.TEST_STATUS_POST_TEST_GROUNDING_DURING_TEST ||
                oTestResults.Status == TEST_STATUS.TEST_STATUS_RANGING)
            {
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

                // During ranging the current and watts meters keep their previous reading; only
                // the voltage moves.
                if (oTestResults.Status != TEST_STATUS.TEST_STATUS_RANGING)
                {
                    // NOTE: Milli-amperes must be scaled to nanoamperes for proper display
                    double dblMeterNanoAmps = oTestResults.MilliAmpsForMeters * 1000000000;
                    // The nanoamp figure goes to ScaleCurrentMeterDisplayValue together with the
                    // middle meter and its captions. The value it returns is both drawn and
                    // printed to three decimals.
                    double dblValueToDisplay = ScaleCurrentMeterDisplayValue(dblMeterNanoAmps, m_oMiddleMeter, MiddleMeterLabelCtrl, MiddleMeterUnitsLabelCtrl);
                    m_oMiddleMeter.DisplayValue(dblValueToDisplay);
                    MiddleMeterTextCtrl.Text = string.Format("{0:0.000}", dblValueToDisplay);

                    m_oRightMeter.DisplayValue(oTestResults.Watts);
                    RightMeterTextCtrl.Text = string.Format("{0:0.000}", oTestResults.Watts);
                }
            }

            // Grid results are skipped while ranging or grounding after the test, so the grid
            // keeps the last in-progress or final values.
            if (oTestResults.Status == TEST_STATUS.TEST_STATUS_TEST_IN_PROGRESS || oTestResults.Status == TEST_STATUS.TEST_STATUS_COMPLETED_SUCCESSFULLY)
            {
                UpdateTestResultsGrid(oTestResults);
            }
        }

        /// <summary>
        /// Builds a two-column grid: row 1 is the title, row 2 the power factor, row 3 hidden, and
        /// row 4 capacitance or inductance. Column 1 holds static labels and column 2 the values.
        /// BeginUpdate and EndUpdate batch the changes into a single layout pass.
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

            Grid2.RowCount = 4;

            // set styles
            Grid2.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.GRID_BASESTYLE_STATICBLACK, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 4, 1));
            Grid2.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.GRID_BASESTYLE_DYNAMIC, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 4, 2));

            Grid2[2, 1].Text = GetPowerFactorLabel();
            Grid2.HideRows[3] = true;   // PF(Current) and DF(Current) do not apply to Excitation test, hide
            Grid2[4, 1].Text = string.Format(LocalizedStrings.SR.TestProgress_CapacitanceMeterTitle, LocalizedStrings.SR.TestProgress_PicoFarads);

            Grid2.EndUpdate(false);   // do not invalidate

            Grid2.Visible = false;  // the results grid is not shown for this test
        }

        /// <summary>
        /// The power factor input is watts times 10 divided by milliamps. For example, 0.5 W at 50
        /// mA gives 5 / 50 = 0.1 before ConvertPfPercent. Zero or negative current skips the
        /// division and passes 0.
        /// </summary>
        protected override void UpdateTestResultsGrid(TestResults oTestResults)
        {
            double dblTemp = 0;
            if (oTestResults.MilliAmpsForMeters > 0)
                dblTemp = (oTestResults.Watts * 10) / oTestResults.MilliAmpsForMeters;

            double dblPF = PowerFactorTestBase.ConvertPfPercent(dblTemp);
            // A double.MinValue result from ConvertPfPercent is shown as 0 rather than as a huge
            // negative number.
            if (dblPF == double.MinValue)
            {
                dblPF = 0;
            }

            Grid2[2, 2].Text = dblPF.ToString("0.000");

            // A negative capacitance switches row 4 to inductance in henrys with three decimals.
            // Otherwise row 4 shows picofarads with one decimal, and the capacitance caption is
            // written again in case an earlier update had switched it to inductance.
            if (oTestResults.Capacitance < 0)
            {
                Grid2[4, 1].Text = LocalizedStrings.SR.TestProgress_InductanceHenrys;
                Grid2[4, 2].Text = (oTestResults.Inductance).ToString("0.000");
            }
            else
            {
                Grid2[4, 1].Text = string.Format(LocalizedStrings.SR.TestProgress_CapacitanceMeterTitle, LocalizedStrings.SR.TestProgress_PicoFarads);
                Grid2[4, 2].Text = (oTestResults.Capacitance).ToString("0.0");
            }
        }
    }
}
