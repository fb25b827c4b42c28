/*
 * Shows the live progress of a power factor test on three meters and a small results grid.
 * ConfigureMeters and InitializeLiterals set up the meters and their captions, UpdateMeters pushes
 * each result to the meters and grid, and InitializeGrid2 lays out the rows that
 * UpdateTestResultsGrid fills. m_bIsResonatorTest splits every step into two layouts. A resonator
 * test shows input and output milliamps on the meters and power factor, loss and capacitance in
 * the grid. A normal test shows loss factor and capacitance (or inductance) on the meters and
 * currents and loss in the grid. The right meter can be rebuilt during a run when the reading
 * changes between capacitance and inductance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class PowerFactorTestProgress : PowerFactorBaseTestProgress
    {
        public PowerFactorTestProgress( MInstrument oInstrument, ConfigurationParameters oConfigParams, PowerFactorTestParameters[] cTestParams, PowerFactorTestResults[] cTestResults, List<GridRowList> cDisplayList)
            : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {
        }

        protected override void ConfigureMeters()
        {
            // The maximum voltage in kV becomes the full scale of the left meter.
            double dKiloVoltsMax = GetVoltageMax();

            //Left meter is VoltMeter. Round up to next max of 1 kV.
            dKiloVoltsMax = Math.Ceiling(dKiloVoltsMax);
            m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter", TestProgressMeter.ScaleUse.VoltRMS, dKiloVoltsMax);

            //Middle Meter is either PF or InputI, right is either C or OutputI
            if (m_bIsResonatorTest)
            {
                // Resonator tests use fixed full scales of 1000 for the input-current meter and
                // 100 for the output-current meter instead of a ScaleUse.
                m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "InputAmpsMeter", 1000.0);
                m_oRightMeter = new TestProgressMeter(RightMeter, "OutputAmpsMeter", 100.0);
            }
            else
            {
                m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "PowerFactor", TestProgressMeter.ScaleUse.PF);
                m_oRightMeter = new TestProgressMeter(RightMeter, "CapacitanceMeter", TestProgressMeter.ScaleUse.Capacitance);
            }
        }

        protected override void InitializeLiterals()
        {
            base.InitializeLiterals();

            if (m_bIsResonatorTest == false)
            {
                // The middle caption follows the session's loss-factor preference. PF, DF and tan
                // delta share one units label, Q has none, and any other value leaves both strings
                // empty.
                string szMiddleMeterLabel = string.Empty;
                string szMiddleMeterUnitsLabel = string.Empty;
                switch (Dta.SessionPreferences.LossFactorDisplay)
                {
                    case ELossFactorDisplay.PF:
                        szMiddleMeterUnitsLabel = SR.TestProgress_PFUnits;
                        szMiddleMeterLabel = LocalizedStrings.SR.TestProgress_PercentPowerFactor;
                        break;
                    case ELossFactorDisplay.DF:
                        szMiddleMeterUnitsLabel = SR.TestProgress_PFUnits;
                        szMiddleMeterLabel = LocalizedStrings.SR.TestProgress_PercentDissipationFactor;
                        break;
                    case ELossFactorDisplay.TD:
                        szMiddleMeterUnitsLabel = SR.TestProgress_PFUnits;
                        szMiddleMeterLabel = LocalizedStrings.SR.TestProgress_TanDelta;
                        break;
                    case ELossFactorDisplay.Q:
                        szMiddleMeterUnitsLabel = string.Empty;
                        szMiddleMeterLabel = LocalizedStrings.SR.TestProgress_Q;
                        break;
                }

                LeftMeterLabelCtrl.Text = SR.TestProgress_VoltMeterCaption_kV;
                LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_kV;

                MiddleMeterLabelCtrl.Text = szMiddleMeterLabel;
                MiddleMeterUnitsLabelCtrl.Text = szMiddleMeterUnitsLabel;

                // The capacitance title string is formatted with the picofarad unit so the caption
                // and units label agree.
                RightMeterLabelCtrl.Text = String.Format(SR.TestProgress_CapacitanceMeterTitle, SR.TestProgress_PicoFarads);
                RightMeterUnitsLabelCtrl.Text = SR.TestProgress_PicoFarads;
            }
            else
            {
                MiddleMeterLabelCtrl.Text = SR.TestProgress_InputCurrentmA;
                MiddleMeterUnitsLabelCtrl.Text = SR.TestProgress_MilliAmps;

                LeftMeterLabelCtrl.Text = SR.TestProgress_VoltMeterCaption_kV;
                LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_kV;

                RightMeterLabelCtrl.Text = SR.TestProgress_OutputCurrentmA;
                RightMeterUnitsLabelCtrl.Text = SR.TestProgress_MilliAmps;
            }
        }

        protected override void UpdateMeters(PowerFactorTestResults oTestResults)
        {
            //Update voltage meter as we progress, unless aborted.
            if (oTestResults.Status == TEST_STATUS.ACTIVE || oTestResults.Status == TEST_STATUS.DONE || oTestResults.Status == TEST_STATUS.INTERRUPTED || oTestResults.Status == TEST_STATUS.RANGING)
            {
                // The voltage meter also updates while RANGING, whereas the middle and right
                // meters below wait for ACTIVE, DONE or INTERRUPTED.
                m_oLeftMeter.DisplayValue(oTestResults.kVoltsForMeters);
                LeftMeterTextCtrl.Text = SafeFormatValue("{0:0.000}", oTestResults.kVoltsForMeters);
            }

            if (oTestResults.Status == TEST_STATUS.ACTIVE || oTestResults.Status == TEST_STATUS.DONE || oTestResults.Status == TEST_STATUS.INTERRUPTED)
            {
                if (m_bIsResonatorTest == false)
                {
                    //If there are Pf results to update displays
                    //Power factor
                    if (m_cTestParams[this.NumberOfRowsTested] is PowerFactorTestParameters && (((PowerFactorTestParameters)m_cTestParams[this.NumberOfRowsTested]).ReferenceTo10kV == false) && DTAInstrument.SelectedInstrument is M4100Instrument)
                    {
                        RecalculatePowerFactorForActualValues(oTestResults);
                    }

                    double dPfOrDfOrQ = oTestResults.PowerFactor;
                    dPfOrDfOrQ = PowerFactorTestBase.ConvertPfPercent(dPfOrDfOrQ);
                    // A converted value of double.MinValue is treated as invalid and shown as 0
                    // rather than driving the meter off scale.
                    if (dPfOrDfOrQ == double.MinValue) //the instrument can return an invalid value.
                    {
                        dPfOrDfOrQ = 0;
                    }
                    m_oMiddleMeter.DisplayValue(dPfOrDfOrQ);
                    MiddleMeterTextCtrl.Text = SafeFormatValue("{0:0.000}", dPfOrDfOrQ);

                    //Capacitance.
                    if (oTestResults.Capacitance < 0)
                    {
                        // A negative capacitance is shown as an inductive reading. The MeterName
                        // check rebuilds the meter with a 1.0 full scale and relabels it only on
                        // the first switch, not on every update.
                        if (m_oRightMeter.MeterName != "InductanceMeter")
                        {
                            m_oRightMeter = new TestProgressMeter(RightMeter, "InductanceMeter", 1.0);
                            RightMeterLabelCtrl.Text = SR.TestProgress_InductanceHenrys;
                            RightMeterUnitsLabelCtrl.Text = SR.TestProgress_InductanceUnits;
                        }
                        m_oRightMeter.DisplayValue(oTestResults.Inductance);
                        RightMeterTextCtrl.Text = SafeFormatValue("{0:0.000}", oTestResults.Inductance);
                    }
                    else
                    {
                        // Switching back from inductance recreates the capacitance meter and
                        // resets m_iCapacitanceScaleFactor to -1 before
                        // ScaleCapacitanceDisplayValue works on the new meter.
                        if (m_oRightMeter.MeterName != "CapacitanceMeter")
                        {
                            m_oRightMeter = new TestProgressMeter(RightMeter, "CapacitanceMeter", TestProgressMeter.ScaleUse.Capacitance);
                            m_iCapacitanceScaleFactor = -1;
                        }

                        double dCapacitance = oTestResults.Capacitance;
                        // ScaleCapacitanceDisplayValue returns the number to display and receives
                        // the right meter's label and units controls along with the meter.
                        double dTestValue = ScaleCapacitanceDisplayValue(dCapacitance, m_oRightMeter, RightMeterLabelCtrl, RightMeterUnitsLabelCtrl);

                        m_oRightMeter.DisplayValue(dTestValue);
                        RightMeterTextCtrl.Text = SafeFormatValue("{0:0.000}", dTestValue);
                    }
                }
                else
                {
                    m_oMiddleMeter.DisplayValue(oTestResults.InputMilliAmps);
                    MiddleMeterTextCtrl.Text = SafeFormatValue("{0:0.000}", oTestResults.InputMilliAmps);

                    m_oRightMeter.DisplayValue(oTestResults.OutputMilliAmps);
                    RightMeterTextCtrl.Text = SafeFormatValue("{0:0.000}", oTestResults.OutputMilliAmps);
                }
            }

            //Grid only gets updated if this is an active test.
            if (oTestResults.Status == TEST_STATUS.ACTIVE || oTestResults.Status == TEST_STATUS.DONE)
            {
                // INTERRUPTED and RANGING results reach the meters but leave the grid holding its
                // last ACTIVE or DONE values.
                UpdateTestResultsGrid(oTestResults);
            }
        }

        protected override void InitializeGrid2()
        {
            // BeginUpdate and EndUpdate(false) bracket all the layout changes so the grid is not
            // redrawn after each one.
            Grid2.BeginUpdate();

            //Don't display unused row and column header...
            Grid2.HideRows[0] = true;
            Grid2.HideCols[0] = true;

            //Justify labels right and values left
            Grid2.ColStyles[1].HorizontalAlignment = GridHorizontalAlignment.Right;
            Grid2.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Left;

            Grid2.ForceGridToExactSize = true;

            Grid2[1, 1].Text = LocalizedStrings.SR.TestProgress_TestResults;

            ////////////////
            // GRID ROW 2 //
            ////////////////

            if (m_bIsResonatorTest == false)
            {
                // Both instrument branches build the same layout: labels in column 1 and values in
                // column 2 of rows 2 to 4, for current, loss watts and output current.
                if (m_oInstrument is M7x00Instrument)
                {
                    Grid2.RowCount = 4;
                    // Units
                    Grid2.SetBaseStyle(EGridBaseStyle.HeaderBold, GridRangeInfo.Cells(2, 1, 4, 1));
                    // Value
                    Grid2.SetBaseStyle(EGridBaseStyle.DataLightBold, GridRangeInfo.Cells(2, 2, 4, 2));

                    Grid2[2, 1].Text = SR.TestProgress_CurrentmA;
                    Grid2[3, 1].Text = SR.TestProgress_LossWatts;
                    Grid2[4, 1].Text = SR.TestProgress_OutputCurrentmA;
                }
                else
                {
                    Grid2.RowCount = 4;
                    // Units
                    Grid2.SetBaseStyle(EGridBaseStyle.HeaderBold, GridRangeInfo.Cells(2, 1, 4, 1));
                    // Value
                    Grid2.SetBaseStyle(EGridBaseStyle.DataLightBold, GridRangeInfo.Cells(2, 2, 4, 2));

                    Grid2[2, 1].Text = SR.TestProgress_CurrentmA;
                    Grid2[3, 1].Text = SR.TestProgress_LossWatts;
                    Grid2[4, 1].Text = SR.TestProgress_OutputCurrentmA;
                }
            }
            else
            {
                // In the resonator layout, row 2 holds the power factor label from
                // GetPowerFactorLabel, row 3 loss and row 4 capacitance in pF.
                // UpdateTestResultsGrid writes values into these same rows.
                Grid2.RowCount = 4;
                // Units
                Grid2.SetBaseStyle(EGridBaseStyle.HeaderBold, GridRangeInfo.Cells(2, 1, 4, 1));
                // Value
                Grid2.SetBaseStyle(EGridBaseStyle.DataLightBold, GridRangeInfo.Cells(2, 2, 4, 2));
                Grid2[2, 1].Text = GetPowerFactorLabel();
                Grid2[3, 1].Text = SR.TestProgress_LossWatts;

                Grid2[4, 1].Text = String.Format(SR.TestProgress_CapacitanceMeterTitle, SR.TestProgress_PicoFarads);

            }
            Grid2.EndUpdate(false);
        }

        protected override void UpdateTestResultsGrid(TestResults oTestResults)
        {
            if (m_bIsResonatorTest == false)
            {
                // Each value goes beside its label from InitializeGrid2 with three decimals.
                Grid2[2, 2].Text = oTestResults.MilliAmpsForMeters.ToString("0.000");
                Grid2[3, 2].Text = oTestResults.Watts.ToString("0.000");
                Grid2[4, 2].Text = oTestResults.OutputMilliAmps.ToString("0.000");
            }
            else
            {
                // Power factor is derived from loss and input current. For example, 0.5 W at 50 mA
                // gives 0.5*10/50 = 0.1 before percent conversion. Zero or negative current skips
                // the division and leaves 0.
                double dPF = 0;
                //Power Factor
                if (oTestResults.MilliAmpsForMeters > 0)
                {
                    dPF = (oTestResults.Watts*10)/oTestResults.MilliAmpsForMeters;
                }

                dPF = PowerFactorTestBase.ConvertPfPercent(dPF);
                
                // As on the middle meter, the double.MinValue invalid marker from ConvertPfPercent
                // is shown as 0.
                if (dPF == double.MinValue)
                {
                    dPF = 0;
                }

                Grid2[2, 2].Text = dPF.ToString("0.000");

                //dCapacitance and dWatts are converted already to display
                Grid2[4, 2].Text = oTestResults.Capacitance.ToString("0.0");
                Grid2[3, 2].Text = oTestResults.Watts.ToString("0.000");
            }
        }
    }
}
