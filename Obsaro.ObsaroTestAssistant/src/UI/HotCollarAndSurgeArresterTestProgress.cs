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
    public class HotCollarAndSurgeArresterTestProgress : PowerFactorBaseTestProgress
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
        public HotCollarAndSurgeArresterTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams,
                PowerFactorTestParameters[] cTestParams, PowerFactorTestResults[] cTestResults, List<GridRowList> cDisplayList)
                : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {
        }

        #endregion

        #region Overrides of GenericTestProgress

        /// <summary>
        /// Builds the three meters for this window: kilovolts on the left, current in the middle
        /// and loss watts on the right, with the watts scale fixed at 100.
        /// </summary>
        protected override void ConfigureMeters()
        {
            // The voltage scale is rounded up to a whole number so the top of the dial is never
            // below the highest voltage the test can apply, e.g. 12.3 becomes 13.
            double dMax = GetVoltageMax();
            dMax = Math.Ceiling(dMax);
            m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter", TestProgressMeter.ScaleUse.VoltRMS, dMax);
            m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "AmpsMeter", TestProgressMeter.ScaleUse.Amp);
            m_oRightMeter = new TestProgressMeter(RightMeter, "WattsMeter", 100.0);
        }

        ///<summary>
        /// Initialize the Literals used to update the UI.
        /// </summary>
        protected override void InitializeLiterals()
        {
            // Base literals are set first so the captions assigned below take their place rather
            // than being replaced by the base ones.
            base.InitializeLiterals();

            LeftMeterLabelCtrl.Text = SR.TestProgress_VoltMeterCaption_kV;
            LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_kV;

            MiddleMeterLabelCtrl.Text = String.Format(SR.TestProgress_InputCurrentMeterTitle,
                SR.TestProgress_MilliAmps);
            MiddleMeterUnitsLabelCtrl.Text = SR.TestProgress_MilliAmps;

            RightMeterLabelCtrl.Text = SR.TestProgress_LossWatts;
            RightMeterUnitsLabelCtrl.Text = SR.TestProgress_Watts;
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
                // Voltage is shown for MEASURING as well, so the kV reading moves before any
                // current or watts are shown.
                m_oLeftMeter.DisplayValue(oTestResults.kVoltsForMeters);
                LeftMeterTextCtrl.Text = string.Format("{0:0.000}", oTestResults.kVoltsForMeters);
            }
            //Middle meter input milliamps

            if (oTestResults.Status == TEST_STATUS.RUNNING ||
                oTestResults.Status == TEST_STATUS.COMPLETE ||
                oTestResults.Status == TEST_STATUS.RECALC)
            {
                // The meter current is multiplied by 1.0e9 before scaling; the scaling call picks
                // the units and rewrites the middle meter labels to match, so the label and the
                // number always change together.
                double dValue = oTestResults.MilliAmpsForMeters * 1.0e9;

                double dDisplayValue = ScaleCurrentMeterDisplayValue(dValue, m_oMiddleMeter, MiddleMeterLabelCtrl, MiddleMeterUnitsLabelCtrl);
                m_oMiddleMeter.DisplayValue(dDisplayValue);
                 
                // The text box shows the same scaled value as the needle, to three decimals.
                MiddleMeterTextCtrl.Text = string.Format("{0:0.000}", dDisplayValue);

                //Right Meter Watts

                m_oRightMeter.DisplayValue(oTestResults.Watts);
                // Watts are shown only for RUNNING, COMPLETE and RECALC, the same states as
                // current, so neither reading is written during MEASURING.
                RightMeterTextCtrl.Text = string.Format("{0:0.000}", oTestResults.Watts);
            }

            //Update test results in grid
            if (oTestResults.Status == TEST_STATUS.RUNNING ||
                oTestResults.Status == TEST_STATUS.COMPLETE)
            {
                // The grid is not updated for RECALC or MEASURING, so it keeps the values from the
                // last RUNNING or COMPLETE status.
                UpdateTestResultsGrid(oTestResults);
            }
            
        }

        ///<summary>
        /// Initialize the Results Grid.
        /// </summary>
        protected override void InitializeGrid2()
        {
            // All layout changes are made between BeginUpdate and EndUpdate so the grid is not
            // repainted part way through the change.
            Grid2.BeginUpdate();
            // Row 0 and column 0 are hidden, so the visible table starts at cell [1,1], which
            // holds the title.
            Grid2.HideRows[0] = true;
            Grid2.HideCols[0] = true;
            Grid2.ColStyles[1].HorizontalAlignment = GridHorizontalAlignment.Center;
            Grid2.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Left;

            Grid2.ForceGridToExactSize = true;

            Grid2[1, 1].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestProgress_TestResults;

            // Two different lists required.
            if (m_oInstrument is M7x00Instrument)
            {
                // Both instrument layouts keep four rows so that the output current is always in
                // row 4, where the update method writes it.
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
                // On other instruments only the output current row is shown; rows 2 and 3 stay in
                // the grid but are hidden.
                Grid2.HideRows[2] = true;
                Grid2.HideRows[3] = true;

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
            // The output current cell is always written; on M7x00 instruments the current and
            // watts rows are filled as well.
            M7x00Instrument oM7x00 = m_oInstrument as M7x00Instrument;
            if (oM7x00 != null)
            {
                Grid2[2, 2].Text = oTestResults.MilliAmpsForMeters.ToString("0.000");
                Grid2[3, 2].Text = oTestResults.Watts.ToString("0.000");
            }

            //output milliamps
            Grid2[4, 2].Text = oTestResults.OutputMilliAmps.ToString("0.000");
        }



        #endregion
    }
}
