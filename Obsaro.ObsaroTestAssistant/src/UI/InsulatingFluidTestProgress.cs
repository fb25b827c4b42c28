using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.Dta.Reporting.Services;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;

using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Implimentation of GenericTestProgress Window which implements
    /// test running for the ETT PF type tests.
    /// </summary>
    public class InsulatingFluidTestProgress : PowerFactorBaseTestProgress
    {
        #region Constructors

        /// <summary>
        /// Creates a new dialog based for running a test for an ETT PF Type test.
        /// </summary>
        /// <param name="oInstrument">instrument used to run the test</param>
        /// <param name="oConfigParams">a collection of configruation parameters</param>
        /// <param name="cTestParams">the settings to use</param>
        /// <param name="cTestResults">the settings to use</param>
        /// <param name="cDisplayList">The display list for the results.</param>
        public InsulatingFluidTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams,
                PowerFactorTestParameters[] cTestParams, PowerFactorTestResults[] cTestResults, List<GridRowList> cDisplayList)
                : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {
        }

        #endregion

        #region Overrides of GenericTestProgress

        /// <summary>
        /// Same voltage and current meters as the collar test, but the right meter uses the PF
        /// scale in place of a fixed watts range.
        /// </summary>
        protected override void ConfigureMeters()
        {
            // Rounded up so the top of the dial is at or above the highest applied voltage, e.g.
            // 9.2 becomes 10.
            double dMax = GetVoltageMax();
            dMax = Math.Ceiling(dMax);
            m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter", TestProgressMeter.ScaleUse.VoltRMS, dMax);
            m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "AmpsMeter", TestProgressMeter.ScaleUse.Amp);
            m_oRightMeter = new TestProgressMeter(RightMeter, "PowerFactor", TestProgressMeter.ScaleUse.PF);
        }

        ///<summary>
        /// Initialize the Literals used to update the UI.
        /// </summary>
        protected override void InitializeLiterals()
        {
            // Base literals are set first so the window caption and meter labels assigned below
            // take their place.
            base.InitializeLiterals();

            // Make caption specific to this test.
            base.Text = SR.TestProgress_InsulatingFluidTest;
            // Both strings start empty, so a setting not matched by any case leaves the right
            // meter caption and units blank.
            string sPF = String.Empty;
            string sPerc = String.Empty;

            // The right meter caption follows the loss factor the user selected. Q is the only
            // choice with no units text; the other three share the PF units.
            switch (Dta.SessionPreferences.LossFactorDisplay)
            {
                case Obsaro.SFRA6DataModel.ELossFactorDisplay.PF:
                    sPF = SR.TestProgress_PFUnits;
                    sPerc = SR.TestProgress_PercentPowerFactor;
                    break;
                case Obsaro.SFRA6DataModel.ELossFactorDisplay.DF:
                    sPF = SR.TestProgress_PFUnits;
                    sPerc = SR.TestProgress_PercentDissipationFactor;
                    break;
                case Obsaro.SFRA6DataModel.ELossFactorDisplay.TD:
                    sPF = SR.TestProgress_PFUnits;
                    sPerc = SR.TestProgress_TanDelta;
                    break;
                case Obsaro.SFRA6DataModel.ELossFactorDisplay.Q:
                    sPF = String.Empty;
                    sPerc = SR.TestProgress_Q;
                    break;
            }

            // The voltage and current captions are the same whichever loss factor is selected.
            LeftMeterLabelCtrl.Text = SR.TestProgress_VoltMeterCaption_kV;
            LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_kV;

            MiddleMeterLabelCtrl.Text = String.Format(SR.TestProgress_InputCurrentMeterTitle,
                SR.TestProgress_MilliAmps);
            MiddleMeterUnitsLabelCtrl.Text = SR.TestProgress_MilliAmps;
            
            RightMeterLabelCtrl.Text = sPerc;
            RightMeterUnitsLabelCtrl.Text = sPF;
        }

        /// <summary>
        /// Update UI meters based on status return from instrument.
        /// </summary>
        /// <param name="oTestResults">Results used to update meters.</param>
        protected override void UpdateMeters(PowerFactorTestResults oTestResults)
        {
            // Left meter volts measure
            if (oTestResults.Status == TEST_STATUS.RUNNING ||
                oTestResults.Status == TEST_STATUS.COMPLETE ||
                oTestResults.Status == TEST_STATUS.RECALC ||
                oTestResults.Status == TEST_STATUS.MEASURING)
            {
                m_oLeftMeter.DisplayValue(oTestResults.kVoltsForMeters);
                LeftMeterTextCtrl.Text = string.Format("{0:0.000}", oTestResults.kVoltsForMeters);
            }
            //Middle meter input milliamps

            if (oTestResults.Status == TEST_STATUS.RUNNING ||
                oTestResults.Status == TEST_STATUS.COMPLETE ||
                oTestResults.Status == TEST_STATUS.RECALC)
            {
                // Multiplied by 1.0e9 before the scaling call picks the display units for the
                // middle meter.
                double dValue = oTestResults.MilliAmpsForMeters * 1.0e9;

                //The middle meter label will contain the exponent of the current units.
                double dDisplayValue = ScaleCurrentMeterDisplayValue(dValue, m_oMiddleMeter, MiddleMeterLabelCtrl, MiddleMeterUnitsLabelCtrl);
                // The needle and text box both show the scaled value, so they always agree with
                // the units label set during scaling.
                m_oMiddleMeter.DisplayValue(dDisplayValue);

                MiddleMeterTextCtrl.Text = string.Format("{0:0.000}", dDisplayValue);

                // The loss factor is recalculated from the actual values only when the current row
                // is not referred to 10 kV and the selected instrument is an M4100. This happens
                // before the conversion below, so the right meter shows the recalculated value.
                if (m_cTestParams[NumberOfRowsTested] is PowerFactorTestParameters && 
                    !((PowerFactorTestParameters)m_cTestParams[NumberOfRowsTested]).ReferenceTo10kV &&
                    Test.DTAInstrument.SelectedInstrument is M4100Instrument)
                {
                    RecalculatePowerFactorForActualValues( oTestResults);
                }

                //Right Meter Power Factor

                double dDisplayPF = PowerFactorTestBase.ConvertPfPercent(oTestResults.PowerFactor);
                // The conversion can return double.MinValue; that is shown as 0 so the meter and
                // text box never get that sentinel.
                if (dDisplayPF == double.MinValue)
                    dDisplayPF = 0;

                // Power factor updates in the same states as current: RUNNING, COMPLETE and
                // RECALC.
                m_oRightMeter.DisplayValue(dDisplayPF);
                RightMeterTextCtrl.Text = string.Format("{0:0.000}", dDisplayPF);
               
            }

            //Update test results in grid
            if (oTestResults.Status == TEST_STATUS.RUNNING ||
                oTestResults.Status == TEST_STATUS.COMPLETE)
            {
                // The grid changes only on RUNNING or COMPLETE; the other states keep the last
                // values written to it.
                UpdateTestResultsGrid(oTestResults);
            }
        }
        #endregion

        ///<summary>
        /// Initialize the Results Grid.
        /// </summary>
        protected override void InitializeGrid2()
        {
            // BeginUpdate and EndUpdate surround the layout changes so the grid repaints only
            // once.
            Grid2.BeginUpdate();
            Grid2.HideRows[0] = true;
            Grid2.HideCols[0] = true;
            Grid2.ColStyles[1].HorizontalAlignment = GridHorizontalAlignment.Center;
            Grid2.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Left;

            Grid2.ForceGridToExactSize = true;

            Grid2[1, 1].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestProgress_TestResults;

            // Two different lists required.
            if (m_oInstrument is M7x00Instrument)
            {
                // Four rows on every instrument keeps watts in row 3 and output current in row 4,
                // the cells the update method writes.
                Grid2.RowCount = 4;
                Grid2.SetBaseStyle(EGridBaseStyle.TitleColumnCell, GridRangeInfo.Cells(2, 1, 4, 1));
                Grid2.SetBaseStyle(EGridBaseStyle.Number, GridRangeInfo.Cells(2, 2, 4, 2));
                Grid2[2, 1].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestProgress_CurrentMilliamps;
                Grid2[3, 1].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestProgress_LossWatts;

                Grid2[4, 1].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestProgress_OutputCurrentmA;
            }
            else
            {
                Grid2.RowCount = 4;
                Grid2.SetBaseStyle(EGridBaseStyle.TitleColumnCell, GridRangeInfo.Cells(2, 1, 4, 1));
                Grid2.SetBaseStyle(EGridBaseStyle.Number, GridRangeInfo.Cells(2, 2, 4, 2));
                // Unlike the collar test, only the current row is hidden here; watts stays visible
                // on all instruments.
                Grid2.HideRows[2] = true;
                Grid2[3, 1].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestProgress_LossWatts;
                Grid2[4, 1].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestProgress_OutputCurrentmA;
            }
            Grid2.EndUpdate(false);
        }

        /// <summary>
        /// Update test results grid based on status return from instrument.
        /// </summary>
        /// <param name="oTestResults">Results used to update meters.</param>
        protected override void UpdateTestResultsGrid(TestResults oTestResults)
        {
            //watts
            Grid2[3, 2].Text = oTestResults.Watts.ToString("0.000");

            //output milliamps
            M7x00Instrument oM7x00 = m_oInstrument as M7x00Instrument;
            if (oM7x00 != null)
                Grid2[2, 2].Text = oTestResults.MilliAmpsForMeters.ToString("0.000");
            // Watts and output current are written for every instrument type; the M7x00 current
            // row is written above.
            Grid2[4, 2].Text = oTestResults.OutputMilliAmps.ToString("0.000");
        }
    }
}
