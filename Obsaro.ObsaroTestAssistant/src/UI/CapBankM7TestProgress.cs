/*
 * Runs the progress form for a capacitor bank overall test. It builds three meters for voltage,
 * capacitance and loss factor, labels them according to the session's loss-factor display
 * preference, and refreshes the meters and a small results grid as test results arrive.
 * ConfigureMeters sizes the voltage scale from GetVoltageMax, which takes the highest requested kV
 * across all test parameters. UpdateMeters filters on result status: voltage is shown during
 * ranging, capacitance and loss factor only outside ranging, and the grid only while in process or
 * completed. InitializeGrid2 lays out the rows and cells that UpdateTestResultsGrid later fills.
 */
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.Dta.Reporting.Services;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;

using System;
using System.Collections.Generic;

using Obsaro.UI.Grid;

using Math = System.Math;

namespace Obsaro.ObsaroTestAssistant.UI
{

    public class CapBankM7TestProgress : TapChangerTestProgress
    {

        #region public functions
        /// <summary>
        /// Forwards every argument to the tap-changer base form, passing Guid.Empty as its final
        /// argument.
        /// </summary>
        public CapBankM7TestProgress(MInstrument oInstrument,  ConfigurationParameters oConfigParams, TestParameters[] cTestParams, TestResults[] cTestResults, List<GridRowList> cDisplayList, Obsaro.SFRA6DataModel.DataModel oModel)
            : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList, oModel, Guid.Empty)
        {

        }
        #endregion

        #region override functions

        protected override void ConfigureMeters()
        {
            double dVoltageMax = GetVoltageMax();

            // Rounds the scale maximum up to a whole kV, so 12.3 kV gives a 13 kV scale;
            // GetVoltageMax never returns less than 10 here.
            dVoltageMax = Math.Ceiling(dVoltageMax);

            m_oLeftMeter   = new TestProgressMeter(LeftMeter, "VoltMeter", TestProgressMeter.ScaleUse.VoltRMS, dVoltageMax);

            m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "CapacitanceMeter", TestProgressMeter.ScaleUse.Capacitance);

            //We don't know what we are measuring here.
            //We could have a pF, Q, TanDelta or DF meter
            //For this reason we left all the
            //config for the Meter out
            m_oRightMeter  = new TestProgressMeter(RightMeter,  "PowerFactor", TestProgressMeter.ScaleUse.PF);
        }

        /// <summary>
        /// Returns the largest requested kV over all parameters, so 8 and 12.5 give 12.5. It starts
        /// from 0, so an empty array or only non-positive values fall through to 10. The cast
        /// throws if any entry is not CapBankOverallM7TestParameters.
        /// </summary>
        protected override double GetVoltageMax()
        {
            double voltageMax = 0;
            double voltage = 0;

            foreach (TestParameters t_param in m_cTestParams)
            {
                //It is ok to cast as CapBankOverallM7TestParameters as in this context we know that this form is used for the
                //Cap Bank Overall M7 Test
                voltage = ((CapBankOverallM7TestParameters)t_param).RequestedTestkV;
                if (voltage > voltageMax)
                {
                    voltageMax = voltage;
                }
            }

            if (voltageMax == 0)
            {
                voltageMax = 10;
            }

            return voltageMax;
        }

        /// <summary>
        /// Initialize constants like strings used in this form
        /// </summary>
        protected override void InitializeLiterals()
        {
            base.InitializeLiterals();

            Text = SR.TestProgress_OverallTest;

            //Connect the probe, then hit F5 to run {TEST}
            TestStatusLabelCtrl.Text = SR.TestProgress_CapBank_AttachProbe(m_cTestParams[0].TestLabel, SR.TestProgress_RunTest);

            string t_LossFactorUnits = string.Empty;
            string t_CapacitanceMeterTitle = string.Empty;

            // There is no default branch, so any other preference value leaves both strings empty
            // and the right meter's title and units blank. DF and TD reuse the PF units string,
            // and Q shows no units.
            switch (Dta.SessionPreferences.LossFactorDisplay)
            {
                case ELossFactorDisplay.PF:
                    t_LossFactorUnits = SR.TestProgress_PFUnits;
                    t_CapacitanceMeterTitle = SR.TestProgress_PercentPowerFactor;
                    break;
                case ELossFactorDisplay.DF:
                    t_LossFactorUnits = SR.TestProgress_PFUnits;
                    t_CapacitanceMeterTitle = SR.TestProgress_PercentDissipationFactor;
                    break;

                case ELossFactorDisplay.TD:
                    t_LossFactorUnits = SR.TestProgress_PFUnits;
                    t_CapacitanceMeterTitle = SR.TestProgress_TanDelta;
                    break;

                case ELossFactorDisplay.Q:
                    t_LossFactorUnits = string.Empty;
                    t_CapacitanceMeterTitle = SR.TestProgress_Q;
                    break;
            }

            // The middle meter always starts out labelled in picofarads, whatever the loss-factor
            // preference is.
            MiddleMeterLabelCtrl.Text = string.Format(SR.TestProgress_CapacitanceMeterTitle,SR.TestProgress_PicoFarads);

            MiddleMeterUnitsLabelCtrl.Text = SR.TestProgress_PicoFarads;

            LeftMeterLabelCtrl.Text = SR.TestProgress_VoltMeterCaption_kV;
            LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_kV;

            RightMeterLabelCtrl.Text = t_CapacitanceMeterTitle;
            RightMeterUnitsLabelCtrl.Text = t_LossFactorUnits;
        }

        protected override void UpdateMeters(TapChangerTestResults oTestResults)
        {
            if (oTestResults.Status == TEST_STATUS.IN_PROCESS ||
                oTestResults.Status == TEST_STATUS.TEST_COMPLETED ||
                oTestResults.Status == TEST_STATUS.COMPLETED_TIMED_OUT ||
                oTestResults.Status == TEST_STATUS.RANGING)
            {
                //============
                // Update kV
                //============
                m_oLeftMeter.DisplayValue(oTestResults.kVoltsForMeters);
                // Shows three decimals, so 10.4567 kV is displayed as "10.457".
                LeftMeterTextCtrl.Text = string.Format("{0:0.000}",oTestResults.kVoltsForMeters);

                //Inform user that we are ranging
                if (oTestResults.Status == TEST_STATUS.RANGING)
                {
                    MiscellaneousLabelCtrl.Text = SR.TestProgress_Ranging;
                }
                else
                {
                    MiscellaneousLabelCtrl.Text = string.Empty;
                }

                // While ranging, the capacitance and loss-factor meters are not touched, so they
                // keep their previous readings.
                if (oTestResults.Status != TEST_STATUS.RANGING)
                {
                    double pF = oTestResults.Capacitance;

                    // The scaling helper is given the middle meter's label controls along with the
                    // raw picofarad value, and its return value is what gets displayed.
                    double t_pFScaled = ScaleCapacitanceDisplayValue(pF, m_oMiddleMeter, MiddleMeterLabelCtrl, MiddleMeterUnitsLabelCtrl);

                    m_oMiddleMeter.DisplayValue(t_pFScaled);
                    MiddleMeterTextCtrl.Text = string.Format("{0:0.000}",t_pFScaled);

                    double myChosenPowerFactor = 0.0;
                    // A loss factor is only taken when the measured current is above zero;
                    // otherwise 0 is passed to the conversion.
                    if (oTestResults.MilliAmpsForMeters > 0.0)
                    {
                        myChosenPowerFactor = oTestResults.PowerFactor;
                    }

                    double t_kQADisplayScaled = PowerFactorTestBase.ConvertPfPercent(myChosenPowerFactor);

                    // A double.MinValue result from the conversion is displayed as 0 on the meter
                    // and in the text box.
                    if (t_kQADisplayScaled == double.MinValue)
                    {
                        t_kQADisplayScaled = 0;
                    }

                    m_oRightMeter.DisplayValue(t_kQADisplayScaled);
                    RightMeterTextCtrl.Text = string.Format("{0:0.000}",t_kQADisplayScaled);
                }
            }

            // COMPLETED_TIMED_OUT and RANGING update the meters but leave the results grid
            // unchanged.
            if (oTestResults.Status == TEST_STATUS.IN_PROCESS ||
                oTestResults.Status == TEST_STATUS.TEST_COMPLETED)
            {
                UpdateTestResultsGrid(oTestResults);
            }
        }

        protected override void InitializeGrid2()
        {
            Grid2.BeginUpdate();

            // Hides header row 0 and column 0, so the visible layout starts at row 1, column 1.
            Grid2.HideRows[0] = true;
            Grid2.HideCols[0] = true;

            Grid2.ColStyles[1].HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            Grid2.ColStyles[2].HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;

            Grid2.ForceGridToExactSize = true;

            Grid2[1, 1].Text = SR.TestProgress_TestResults;

            // Row 1 holds the title, and rows 2 and 3 hold the current and loss labels in column 1
            // with their values in column 2.
            Grid2.RowCount = 3;

            Grid2.SetBaseStyle(EGridBaseStyle.Title, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 3, 1));
            Grid2.SetBaseStyle(EGridBaseStyle.DataCell_AlignRight, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2));

            Grid2[2, 1].Text = SR.TestProgress_CurrentMilliamps;
            Grid2[3, 1].Text = SR.TestProgress_LossWatts;

            Grid2.EndUpdate(false);
        }

        protected override void UpdateTestResultsGrid(TestResults oTestResults)
        {
            // Writes into the column-2 cells beside the labels set in InitializeGrid2, so the row
            // order here must match that layout.
            Grid2[2, 2].Text = oTestResults.MilliAmpsForMeters.ToString("0.000");
            Grid2[3, 2].Text = oTestResults.Watts.ToString("0.000");
        }

        #endregion
    }
}
