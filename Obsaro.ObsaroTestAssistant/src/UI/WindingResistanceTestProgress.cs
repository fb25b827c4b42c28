/*
 * Shows winding-resistance test progress on a tap-changer progress form. ConfigureMeters builds a
 * volt meter with a fixed 10.0 argument, an amp meter scaled to the largest requested test
 * current, and a scaled resistance meter. UpdateMeters receives each results report: it fills the
 * meters for ranging and completed states, and it writes loss watts and sampling duration into the
 * small results grid once a test has completed or stopped. InitializeGrid2 lays out that grid's
 * labels at the row constants that UpdateTestResultsGrid writes values into.
 */
using Obsaro.DtaInstrument;
using System;
using Syncfusion.Windows.Forms.Grid;
using System.Collections.Generic;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.SFRA6DataModel;
using System.Windows.Forms;
using Obsaro.UI.Grid;
using SR = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class WindingResistanceTestProgress : TapChangerTestProgress
    {
        //see TestProgress_Designer.cs for the design of these controls

        #region Properties

        #region MessageStringID

        protected const int RWATTS = 2;
        /// <summary>
        /// Row indexes into Grid2, used with the CLABEL and CVALUE columns.
        /// </summary>
        protected const int RSAMPLINGDURATION = 3;
        protected const int RMAXVOLTS = 4;
        protected const int RMAXAMPS = 5;
        #endregion //MessageStringID

        #endregion //Properties
        public WindingResistanceTestProgress(MInstrument oInstrument,
                ConfigurationParameters oConfigParams,
                TestParameters[] cTestParams,
                TestResults[] cTestResults,
                List<GridRowList> cDisplayList,
                DataModel oModel,
                System.Guid oTCId)

            : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList, oModel, oTCId)
        {
            // Call base constructor.
        }

        protected override void ConfigureMeters()
        {
            double dAmpsMax = GetAmpsMax();

            m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter", 10.0);
            m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "AmpsMeter", TestProgressMeter.ScaleUse.Amp, dAmpsMax);
            // The right meter must stay a ScaledResistanceMeter because UpdateMeters casts it to
            // that type.
            m_oRightMeter = new ScaledResistanceMeter(RightMeter, RightMeterLabelCtrl, RightMeterTextCtrl, RightMeterUnitsLabelCtrl, false);
        }

        /// <summary>
        /// Returns the largest RequestedTestAmps over all parameter sets, e.g. 2 A and 5 A give 5,
        /// or 10 when none exceeds zero; every entry must be a WindingResistanceTestParameters or
        /// the cast throws.
        /// </summary>
        private double GetAmpsMax()
        {
            double dAmpsMax = 0.0;
            double dReq = 0.0;

            foreach (TestParameters timv in m_cTestParams)
            {
                dReq = ((WindingResistanceTestParameters)timv).RequestedTestAmps;
                if (dReq > dAmpsMax)
                {
                    dAmpsMax = dReq;
                }
            }
            if (dAmpsMax == 0)
            {
                // Should never get here but since GetXXXMax is sometimes
                // called when meters aren't actually configured, 
                // do this as a sanity check
                dAmpsMax = 10;
            }
            return dAmpsMax;
        }

        /// <summary>
        /// The title is always set here, with no check for a '$' placeholder.
        /// </summary>
        protected override void InitializeLiterals()
        {
            base.InitializeLiterals();

            //set the title on the grid, which can't return a localized sting through the designer……
            this.Text = SR.TestProgress_WindingResistanceTest;

            //set the meter labels
            LeftMeterLabelCtrl.Text = SR.TestProgress_LVWindingMeter;
            LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_V;
            MiddleMeterLabelCtrl.Text = SR.TestProgress_CurrentAmps;
            MiddleMeterUnitsLabelCtrl.Text = SR.TestProgress_Amps;
            RightMeterLabelCtrl.Text = SR.TestProgress_ResistanceMeterConfigurable(Obsaro.SFRA6DataModel.LocalizedStrings.SR.EOhmUnits_Ohms_SYM);
            RightMeterUnitsLabelCtrl.Text = SR.TestProgress_ResistanceUnits;
        }
        /// <summary>
        /// While the DC offset is being determined during ranging, only the DC-offset notice shows.
        /// During other ranging only the current meter updates, and voltage and resistance update
        /// only for completed, stopped and completed-ranging reports.
        /// </summary>
        protected override void UpdateMeters(TapChangerTestResults oTestResults)
        {
            // Check for appropriate test status to see if we should update meters

            if ((oTestResults.Status == TEST_STATUS.E_TEST_COMPLETED_WITH_RESULTS) ||
                (oTestResults.Status == TEST_STATUS.E_TEST_COMPLETED_STOPPED) ||
                (oTestResults.Status == TEST_STATUS.E_TEST_COMPLETED_RANGING) ||
                (oTestResults.Status == TEST_STATUS.E_TEST_RANGING))
            {
                MiscellaneousLabelCtrl.Text = string.Empty;

                if (oTestResults.Status == TEST_STATUS.E_TEST_RANGING &&
                               CheckDataState(DATA_STATE.DeterminingDCOffset, oTestResults.DataState))
                {
                    MiscellaneousLabelCtrl.Text = LocalizedStrings.SR.TestProgress_DCOffset;
                }
                else
                {
                    // Update middle meter (current)
                    double dCurrentAmps = oTestResults.MilliAmpsForMeters / 1000;
                    // The meter and its text both show the current in amps, the text to three
                    // decimals.
                    m_oMiddleMeter.DisplayValue(dCurrentAmps);
                    MiddleMeterTextCtrl.Text = String.Format("{0:0.000}", dCurrentAmps);

                    if (oTestResults.Status == TEST_STATUS.E_TEST_RANGING)
                        MiscellaneousLabelCtrl.Text = LocalizedStrings.SR.TestProgress_Ranging;
                    else
                    {
                        // Update left meter (voltage)
                        double dVoltage = oTestResults.kVoltsForMeters * 1000; //(DISPLAY AS VOLTS!)
                        m_oLeftMeter.DisplayValue(dVoltage);
                        LeftMeterTextCtrl.Text = String.Format("{0:0.000}", dVoltage);

                        // Update right meter (resistance)
                        // Assume base class is instantiating us as a specific type
                        ((ScaledResistanceMeter)m_oRightMeter).UpdateScaledResistance(oTestResults.Resistance);
                    }
                }
            }

            // The results grid is written only when a test completed with results or was stopped,
            // never while ranging.
            if ((oTestResults.Status == TEST_STATUS.E_TEST_COMPLETED_WITH_RESULTS) ||
                (oTestResults.Status == TEST_STATUS.E_TEST_COMPLETED_STOPPED))
            {
                UpdateTestResultsGrid(oTestResults);
            }
        }

        /// <summary>
        /// Hides the header row and column and aligns the label and value columns. It puts the
        /// title in row 1 and labels rows 2 and 3 for watts and sampling duration. The grid starts
        /// hidden.
        /// </summary>
        protected override void InitializeGrid2()
        {
            // Set number of columns and column widths
            Grid2.BeginUpdate();
            Grid2.HideRows[0] = true;
            Grid2.HideCols[0] = true;
            Grid2.ColStyles[1].HorizontalAlignment = GridHorizontalAlignment.Right;
            Grid2.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Left;
            Grid2.ForceGridToExactSize = true;
            // Set up first row containing results summary result labels
            Grid2[1, 1].Text = SR.TestProgress_TestResults;
            Grid2.RowCount = 3; //two subheadings in the second row

            //style header row first column
            Grid2.SetBaseStyle(EGridBaseStyle.HeadingColLeftJustify, GridRangeInfo.Cells(2, 1, 3, 1));
            // Styles rows 2 and 3 so the label column reads as a heading and the value column is
            // left-justified.
            Grid2.SetBaseStyle(EGridBaseStyle.ColLeftJustify, GridRangeInfo.Cells(2, 2, 3, 2));

            Grid2[RWATTS, CLABEL].Text = SR.TestProgress_LossWatts;
            Grid2[RSAMPLINGDURATION, CLABEL].Text = SR.TestProgress_SamplingDuration;

            // BeginUpdate and EndUpdate bracket the layout so the changes are applied together.
            Grid2.EndUpdate(false);
            Grid2.Visible = false;
        }

        /// <summary>
        /// Watts are written to three decimals for any results; sampling duration is written only
        /// for WindingResistanceTestResults, otherwise the previous duration text stays.
        /// </summary>
        protected override void UpdateTestResultsGrid(TestResults oTestResults)
        {
            Grid2[RWATTS, CVALUE].Text = string.Format("{0:0.000}", oTestResults.Watts);

            if (oTestResults is WindingResistanceTestResults)
                Grid2[RSAMPLINGDURATION, CVALUE].Text = ((WindingResistanceTestResults)oTestResults).SamplingDuration.ToString();
        }

    }
}
