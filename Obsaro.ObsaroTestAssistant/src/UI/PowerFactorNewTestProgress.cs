/*
 * Shows live readings and a result summary grid for a power factor test, in one of two layouts: a
 * standard test with volts, loss factor and capacitance meters, or a resonator tuning test with
 * volts, input and output current. The m_bIsResonatorTest flag set by the base constructor picks
 * the layout in meter setup, label text, grid rows and grid values. UpdateMeters is the per-result
 * entry point: the result status decides which meters refresh, and only finished or incomplete
 * results reach UpdateTestResultsGrid. The right meter is swapped between capacitance and
 * inductance at run time depending on the sign of the measured capacitance.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// summary description for PowerFactorNewTestProgress.
    /// </summary>
    public class PowerFactorNewTestProgress : PowerFactorNewBaseTestProgress
    {
        public PowerFactorNewTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams, PowerFactorTestParameters[] cTestParams, PowerFactorTestResults[] cTestResults, List<GridRowList> cDisplayList)
            : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {
        }

        protected override void ConfigureMeters()
        {
            // The volt meter's top value is the highest test voltage rounded up to a whole number,
            // so 12.3 gives a scale of 13.
            double dMeterHigh = GetVoltageMax();

            dMeterHigh = System.Math.Ceiling(dMeterHigh);

            m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter", TestProgressMeter.ScaleUse.VoltRMS,
                dMeterHigh);

            // Resonator tests measure currents instead of loss factor and capacitance, so the
            // middle and right meters get fixed numeric values rather than a scale kind.
            if (m_bIsResonatorTest)
            {
                m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "InputAmpsMeter", 1000.0);
                m_oRightMeter = new TestProgressMeter(RightMeter, "OutputAmpsMeter", 100.0);
            }
            else
            {
                m_oMiddleMeter = new TestProgressMeter(MiddleMeter, "PowerFactor", TestProgressMeter.ScaleUse.PF);
                m_oRightMeter = new TestProgressMeter(RightMeter, "CapacitanceMeter", TestProgressMeter.ScaleUse.Capacitance);
            }
        }

        #region Initialize Methods

        /// <summary>
        /// Performs localization of the strings used on this form.
        /// </summary>
        protected override void InitializeLiterals()
        {
            // The base labels are set first; the assignments below then override the meter
            // captions for this form.
            base.InitializeLiterals();

            if (!m_bIsResonatorTest)
            {
                string strLFUnits = string.Empty;
                string strLFLabel = string.Empty;

                // PF, DF and tan delta share one units string and differ only in caption, while Q
                // has no units. A setting outside these four cases leaves both strings empty.
                switch (Dta.SessionPreferences.LossFactorDisplay)
                {
                    case ELossFactorDisplay.PF:
                        strLFUnits = LocalizedStrings.SR.TestProgress_PFUnits;
                        strLFLabel = LocalizedStrings.SR.TestProgress_PercentPowerFactor;
                        break;

                    case ELossFactorDisplay.DF:
                        strLFUnits = LocalizedStrings.SR.TestProgress_PFUnits;
                        strLFLabel = LocalizedStrings.SR.TestProgress_PercentDissipationFactor;
                        break;

                    case ELossFactorDisplay.TD:
                        strLFUnits = LocalizedStrings.SR.TestProgress_PFUnits;
                        strLFLabel = LocalizedStrings.SR.TestProgress_TanDelta;
                        break;

                    case ELossFactorDisplay.Q:
                        strLFUnits = string.Empty;
                        strLFLabel = LocalizedStrings.SR.TestProgress_Q;
                        break;
                }

                LeftMeterLabelCtrl.Text = LocalizedStrings.SR.TestProgress_VoltMeterCaption_kV;
                LeftMeterUnitsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_VoltageUnits_kV;

                MiddleMeterLabelCtrl.Text = strLFLabel;
                MiddleMeterUnitsLabelCtrl.Text = strLFUnits;

                RightMeterLabelCtrl.Text = string.Format(LocalizedStrings.SR.TestProgress_CapacitanceMeterTitle, LocalizedStrings.SR.TestProgress_PicoFarads);
                RightMeterUnitsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_PicoFarads;
            }
            else
            {
                MiddleMeterLabelCtrl.Text = LocalizedStrings.SR.TestProgress_InputCurrentmA;
                MiddleMeterUnitsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_MilliAmps;

                LeftMeterLabelCtrl.Text = LocalizedStrings.SR.TestProgress_VoltMeterCaption_kV;
                LeftMeterUnitsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_VoltageUnits_kV;

                RightMeterLabelCtrl.Text = LocalizedStrings.SR.TestProgress_OutputCurrentmA;
                RightMeterUnitsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_MilliAmps;
            }
        }

        #endregion

        protected override void UpdateMeters(PowerFactorTestResults oTestResults)
        {
            // Voltage is shown for four statuses, including a ratio error, while loss factor and
            // capacitance below skip the ratio error case, because only three of those statuses
            // are let through there.
            if (oTestResults.Status == TEST_STATUS.TEST_COMPLETE ||
                oTestResults.Status == TEST_STATUS.TEST_INCOMPLETE ||
                oTestResults.Status == TEST_STATUS.TEST_CONTINUE_BAD_PROCESS ||
                oTestResults.Status == TEST_STATUS.TEST_RATIO_ERROR)
            {
                m_oLeftMeter.DisplayValue(oTestResults.kVoltsForMeters);
                LeftMeterTextCtrl.Text = SafeFormatValue("{0:0.000}", oTestResults.kVoltsForMeters);
            }

            if (oTestResults.Status == TEST_STATUS.TEST_COMPLETE ||
                oTestResults.Status == TEST_STATUS.TEST_INCOMPLETE ||
                oTestResults.Status == TEST_STATUS.TEST_CONTINUE_BAD_PROCESS)
            {
                if (!m_bIsResonatorTest)
                {
                    // On an M4100, a test not referenced to 10 kV has its power factor
                    // recalculated for the actual values before it is displayed. The is check only
                    // fails on a null entry, and NumberOfRowsTested must be a valid index into
                    // m_cTestParams.
                    if (m_cTestParams[NumberOfRowsTested] is PowerFactorTestParameters &&
                        !(m_cTestParams[NumberOfRowsTested] as PowerFactorTestParameters).ReferenceTo10kV && DTAInstrument.SelectedInstrument is M4100Instrument)
                    {
                        RecalculatePowerFactorForActualValues(oTestResults);
                    }

                    double dPFPercent = PowerFactorTestBase.ConvertPfPercent( oTestResults.PowerFactor );

                    // double.MinValue is the value ConvertPfPercent is checked against here, and
                    // it is shown as 0 instead of reaching the meter and text.
                    if (dPFPercent == double.MinValue)
                    {
                        dPFPercent = 0.0;
                    }

                    m_oMiddleMeter.DisplayValue(dPFPercent);
                    MiddleMeterTextCtrl.Text = SafeFormatValue("{0:0.000}", dPFPercent);

                    // A negative capacitance is shown as inductance. Comparing MeterName means the
                    // meter and its labels are rebuilt only on the first reading after a sign
                    // change, not on every update.
                    if (oTestResults.Capacitance < 0.0)
                    {
                        if (m_oRightMeter.MeterName != "InductanceMeter")
                        {
                            m_oRightMeter = new TestProgressMeter(RightMeter, "InductanceMeter", 1.0);
                            RightMeterLabelCtrl.Text = LocalizedStrings.SR.TestProgress_InductanceHenrys;
                            RightMeterUnitsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_InductanceUnits;
                        }

                        m_oRightMeter.DisplayValue(oTestResults.Inductance);
                        RightMeterTextCtrl.Text = SafeFormatValue("{0:0.000}", oTestResults.Inductance);                        
                    }
                    else
                    {
                        if (m_oRightMeter.MeterName != "CapacitanceMeter")
                        {
                            // recreate the meter as we might need to reset the scale factor previously determined
                            m_oRightMeter = new TestProgressMeter(RightMeter, "CapacitanceMeter", TestProgressMeter.ScaleUse.Capacitance);
                            // Setting -1 makes ScaleCapacitanceDisplayValue choose the scale
                            // factor again instead of reusing one from before the inductance
                            // readings.
                            m_iCapacitanceScaleFactor = -1;
                        }

                        double dCapacitance = oTestResults.Capacitance;

                        // The meter and both label controls are passed in so the scaling step can
                        // also adjust the meter and its caption and units to match the scaled
                        // value.
                        double dScaledValue = ScaleCapacitanceDisplayValue(dCapacitance, m_oRightMeter, RightMeterLabelCtrl, RightMeterUnitsLabelCtrl);

                        m_oRightMeter.DisplayValue(dScaledValue);
                        RightMeterTextCtrl.Text = SafeFormatValue("{0:0.000}", dScaledValue);                        
                    }
                }
                else
                {
                    // In resonator mode the middle and right meters show the input and output
                    // currents directly, with no scaling.
                    m_oMiddleMeter.DisplayValue(oTestResults.InputMilliAmps);
                    MiddleMeterTextCtrl.Text = SafeFormatValue("{0:0.000}", oTestResults.InputMilliAmps);

                    m_oRightMeter.DisplayValue(oTestResults.OutputMilliAmps);
                    RightMeterTextCtrl.Text = SafeFormatValue("{0:0.000}", oTestResults.OutputMilliAmps);
                }
            }

            if (oTestResults.Status == TEST_STATUS.TEST_COMPLETE ||
                oTestResults.Status == TEST_STATUS.TEST_INCOMPLETE)
            {
                // The summary grid is written only for complete or incomplete results, not for
                // bad-process or ratio-error statuses.
                UpdateTestResultsGrid(oTestResults);
            }
        }

        protected override void InitializeGrid2()
        {
            // BeginUpdate and the EndUpdate call at the end group all layout and text changes into
            // a single repaint.
            Grid2.BeginUpdate();

            // Row 0 and column 0 are the grid headers; hiding them leaves a two-column table of
            // labels in column 1 and values in column 2, with the title in row 1.
            Grid2.HideRows[0] = true;
            Grid2.HideCols[0] = true;

            Grid2.ColStyles[1].HorizontalAlignment = GridHorizontalAlignment.Right;
            Grid2.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Left;

            Grid2.ForceGridToExactSize = true;

            Grid2[1, 1].Text = LocalizedStrings.SR.TestProgress_TestResults;

            // Each layout uses rows 2 to 4: column 1 holds read-only labels and column 2 holds
            // read-only numbers, and UpdateTestResultsGrid writes into column 2 of those rows.
            if (!m_bIsResonatorTest)
            {
                if (m_oInstrument as M7x00Instrument != null)
                {
                    Grid2.RowCount = 4;
                    Grid2.SetBaseStyle(EGridBaseStyle.ReadOnlyText, GridRangeInfo.Cells(2, 1, 4, 1));
                    Grid2.SetBaseStyle(EGridBaseStyle.ReadOnlyFieldNumber, GridRangeInfo.Cells(2, 2, 4, 2));

                    Grid2[2, 1].Text = LocalizedStrings.SR.TestProgress_CurrentmA;
                    Grid2[3, 1].Text = LocalizedStrings.SR.TestProgress_LossWatts;
                    Grid2[4, 1].Text = LocalizedStrings.SR.TestProgress_OutputCurrentmA;
                }
                else
                {
                    Grid2.RowCount = 4;
                    Grid2.SetBaseStyle(EGridBaseStyle.ReadOnlyText, GridRangeInfo.Cells(2, 1, 4, 1));
                    Grid2.SetBaseStyle(EGridBaseStyle.ReadOnlyFieldNumber, GridRangeInfo.Cells(2, 2, 4, 2));

                    Grid2[2, 1].Text = LocalizedStrings.SR.TestProgress_CurrentmA;
                    Grid2[3, 1].Text = LocalizedStrings.SR.TestProgress_LossWatts;
                    Grid2[4, 1].Text = LocalizedStrings.SR.TestProgress_OutputCurrentmA;
                }
            }
            else // Resonator Test
            {
                    Grid2.RowCount = 4;
                    Grid2.SetBaseStyle(EGridBaseStyle.ReadOnlyText, GridRangeInfo.Cells(2, 1, 4, 1));
                    Grid2.SetBaseStyle(EGridBaseStyle.ReadOnlyFieldNumber, GridRangeInfo.Cells(2, 2, 4, 2));

                    // The resonator summary shows power factor, loss and capacitance, which its
                    // meters do not show.
                    Grid2[2, 1].Text = GetPowerFactorLabel();
                    Grid2[3, 1].Text = LocalizedStrings.SR.TestProgress_LossWatts;
                    Grid2[4, 1].Text = string.Format(LocalizedStrings.SR.TestProgress_CapacitanceMeterTitle, LocalizedStrings.SR.TestProgress_PicoFarads);
            }

            Grid2.EndUpdate(false);
        }

        protected override void UpdateTestResultsGrid(TestResults oTestResults)
        {
            if (!m_bIsResonatorTest)
            {
                // Values are written with three decimals into the rows labelled in
                // InitializeGrid2: current in row 2, loss in row 3 and output current in row 4.
                Grid2[2, 2].Text = oTestResults.MilliAmpsForMeters.ToString("0.000");

                Grid2[3, 2].Text = oTestResults.Watts.ToString("0.000");

                if (m_oInstrument as M7x00Instrument != null)
                {
                    Grid2[4, 2].Text = oTestResults.OutputMilliAmps.ToString("0.000");
                }
                else
                {
                    Grid2[4, 2].Text = oTestResults.OutputMilliAmps.ToString("0.000");
                }
            }
            else
            {
                // Power factor is computed from loss and current as watts times 10 divided by
                // milliamps, so 0.5 W at 100 mA gives 0.05 before conversion to percent. A zero or
                // negative current leaves pf at 0 and avoids dividing by zero.
                double pf = 0.0;

                if (oTestResults.MilliAmpsForMeters > 0.0)
                {
                    pf = (oTestResults.Watts * 10.0) / oTestResults.MilliAmpsForMeters;
                }

                double pfPercent = PowerFactorTestBase.ConvertPfPercent(pf);
                if (pfPercent == double.MinValue)
                {
                    pfPercent = 0.0;
                }

                Grid2[2, 2].Text = pfPercent.ToString("0.000");
                // Capacitance takes row 4 with one decimal; the other values keep three decimals.
                Grid2[4, 2].Text = oTestResults.Capacitance.ToString("0.0");
                Grid2[3, 2].Text = oTestResults.Watts.ToString("0.000");
            }
        }
    }
}
