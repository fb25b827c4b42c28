/*
 * Drives the test-progress window for a dielectric frequency-response run and turns
 * background-worker messages into meter readings, status text, result-table rows and a plot. Each
 * message reaching backgroundWorker_ProgressChanged is normalised to a DFRTestResults. It then
 * updates the voltage meter through UpdateMeters and sets the status line from the message code.
 * It also appends or fills rows in ResultsGrid and LabGrid through UpdateDFRResultsGrid, which
 * redraws the power-factor and capacitance traces from the shared m_cTestParams/m_cTestResults
 * arrays. Fields such as m_dProgressPercentage, NumberOfRowsTested, m_iCurrentTestParamIdx and the
 * power-factor interpolation values carry state between messages, so message order matters. Run,
 * skip and stop buttons add confirmation and before/after temperature capture around the base
 * behaviour.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;

using Obsaro.Infrastructure;
using BelreLio;

using CysaRo;
using Obsaro.Plotting;
using Obsaro.Plotting.Preferences;

using Obsaro.UI;
using Obsaro.UI.Grid;

using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

using Obsaro.SFRA6DataModel;
using Obsaro.DtaInstrument;


using Solvonex.Types;
using Solvonex.Classes;
using Solvonex.Instrumentation.Plotting;

using log4net;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;


namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Shared class used by VFLRTestProgress and DFRTestProgress
    /// </summary>
    public class DFRTestProgress : SEVMSTestProgress
    {
        /// <summary>
        /// Composite format for the meter text box, used as string.Format(DFRVOLTAGEMETERFMT,
        /// volts), so it carries the {0:} wrapper. The constants below are plain custom numeric
        /// patterns passed to ToString.
        /// </summary>
        protected string DFRVOLTAGEMETERFMT = "{0:0.0}";
        protected string AMPS_FMT = "0.000";
        protected string WATTS_FMT = "0.000";
        protected string VOLTS_FMT = "0.0";
        protected string CAPACITANCE_FMT = "0.0";
        protected string POWERFACTOR_FMT = "0.000";

        #region DFR enums, structures and constants

        /// <summary>
        /// Test Result Grid columns
        /// </summary>
        protected const int RINSTANTANEOUSVOLTAGE = 3;
        /// <summary>
        /// Column index in the result grids; RWATTS is the cell that UpdateDFRResultsGrid compares
        /// with the test-starting text when a cancel or NAK has to overwrite a row.
        /// </summary>
        protected const int RSAMPLINGDURATION = 4;
        protected const int RWATTS = 5;

        /// <summary>
        /// Test Result Grid rows
        /// </summary>
        protected const int RDFRHDR_PF_LINEFREQ = 1;
        /// <summary>
        /// Row 1 holds the loss-factor-at-line-frequency title and the interpolated value, row 2
        /// the column headers, and data rows begin at 3 because InitializeGrid2 sets RowCount to 2
        /// and each started frequency adds one row.
        /// </summary>
        protected const int RDFRCOLHDRS = 2;
        protected const int RDFRFIRSTDATA = 3;

        /// <summary>
        /// Test Lab Grid columns
        /// </summary>
        protected const int CDFRHDR_PF_LINEFREQ = 1;
        /// <summary>
        /// Shared column layout: ResultsGrid uses columns 1 to CDFRCAPACITANCE, and LabGrid also
        /// uses the four extra columns up to CR2CURRENT. Both values also serve as the right edge
        /// of covered error ranges and of ResizeToFit.
        /// </summary>
        protected const int CDFRFREQUENCY = 1;
        protected const int CDFRMEASUREDVOLTAGE = 2;
        protected const int CDFRAMPS = 3;
        protected const int CDFRWATTS = 4;
        protected const int CDFRPOWERFACTOR = 5;
        protected const int CDFRCAPACITANCE = 6;
        protected const int CCHANNEL1RANGE = 7;
        protected const int CCHANNEL2RANGE = 8;
        protected const int CR2VOLTAGE = 9;
        protected const int CR2CURRENT = 10;

        /// <summary>
        /// Test Lab Grid templates
        /// </summary>
        protected const int CINTERPOLATEDPF = 3;
        #endregion

        /// <summary>
        /// Constructor for DFR Test Progress
        /// </summary>
        public DFRTestProgress(
            MInstrument oInstrument,
            ConfigurationParameters oConfigParams,
            TestParameters[] cTestParams,
            TestResults[] cTestResults,
            List<GridRowList> cDisplayList,
            DFRTestPlan oTestPlan
            ) : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {
            // The plan object is only needed for AutoSaveWhileTestInProgress after each finished
            // row and at worker completion.
            m_oDfrTestPlan = oTestPlan;

            // A vertical scrollbar appearing or disappearing changes each grid's required width,
            // so layout is recomputed whenever either grid's scrollbar visibility changes.
            ResultsGrid.ScrollbarsVisibleChanged += VerticalScrollBarChanged;
            LabGrid.ScrollbarsVisibleChanged += VerticalScrollBarChanged;

            // Must run after the base constructor has filled m_oInstrument and m_cTestParams,
            // because it reads both.
            DeterminePowerFactorFrequencies();
        }


        /// <summary>
        /// Same setup as the constructor above but leaves m_oDfrTestPlan null; the autosave calls
        /// in this class dereference it unless the instance is a VFLRTestProgress.
        /// </summary>
        public DFRTestProgress(
            MInstrument oInstrument,
            ConfigurationParameters oConfigParams,
            TestParameters[] cTestParams,
            TestResults[] cTestResults,
            List<GridRowList> cDisplayList
            ) : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {

            ResultsGrid.ScrollbarsVisibleChanged += VerticalScrollBarChanged;
            LabGrid.ScrollbarsVisibleChanged += VerticalScrollBarChanged;

            DeterminePowerFactorFrequencies();
        }


        /// <summary>
        /// Shared handler for both grids' ScrollbarsVisibleChanged events.
        /// </summary>
        private void VerticalScrollBarChanged(object sender, EventArgs e)
        {
            DoLayout();
        }

        /// <summary>
        /// Set when a requested-voltage-not-reached message was shown, so the next test-starting
        /// message keeps that text on screen once instead of blanking it.
        /// </summary>
        private bool m_bVoltageNotAchieved = false;
        /// <summary>
        /// Highest requested kV across all rows (see GetVoltageMax); both meter scales are derived
        /// from it.
        /// </summary>
        private double m_dMaxTestKV = 0;
        /// <summary>
        /// Tracks which scale the left meter currently uses (true = RMS, false = peak) so
        /// UpdateMeters only rescales when the frequency crosses 1 Hz.
        /// </summary>
        bool m_bVoltMeterRMS = false;
        /// <summary>
        /// Set in btnRunContinue_Click from bit 0x1000 of the panel cable status and passed to
        /// TemperatureDialog.
        /// </summary>
        bool m_bTempHumiditySensorInstalled = false;

        #region DFR Variables
        /// <summary>
        /// Start time of the current sub-cycle phase; the remaining-time estimate in UpdateMeters
        /// extrapolates from the ticks elapsed since this moment.
        /// </summary>
        private DateTime m_oFirstSubCycleTime = DateTime.MinValue;
        /// <summary>
        /// Last time the remaining-time label was rewritten; used to limit that update to once per
        /// second.
        /// </summary>
        private DateTime m_oLastSubCycleUpdate = DateTime.MinValue;
        /// <summary>
        /// Filled from the temperature dialog before the run starts and copied into
        /// m_oFinalTestConditions as a default; both are passed to each autosave.
        /// </summary>
        private DFRTestConditions m_oInitialTestConditions = new DFRTestConditions();
        public DFRTestConditions InitialTestConditions
        {
            get
            {
                return m_oInitialTestConditions;
            }
        }
        /// <summary>
        /// Overwritten by GetTemperature in SetButtonsState once a run ends with at least one
        /// completed row.
        /// </summary>
        private DFRTestConditions m_oFinalTestConditions = new DFRTestConditions();
        public DFRTestConditions FinalTestConditions
        {
            get
            {
                return m_oFinalTestConditions;
            }
        }
  
        /// <summary>
        /// Highest parameter index for which a row has been appended; starts at -1 so the first
        /// M496 for index 0 adds a row, and repeat M496 messages for an index already seen add
        /// nothing.
        /// </summary>
        private int m_iCurrentTestParamIdx = -1;

        //Power factor constants
        private double m_dLineFrequency = double.MinValue;
        /// <summary>
        /// double.MinValue in these fields means "not known". DeterminePowerFactorFrequencies sets
        /// the two side frequencies, and final results at those frequencies fill the side values
        /// that InterpolatedPF combines.
        /// </summary>
        private double m_dPFLowSideFrequency = double.MinValue;
        private double m_dPFHighSideFrequency = double.MinValue;
        private double m_dPFLowSideValue = double.MinValue;
        private double m_dPFHighSideValue = double.MinValue;
        private double m_dPFInterpolated = double.MinValue;
        #endregion

        #region Initialization
        /// <summary>
        /// Plot channel indexes, also used as Y-axis indexes in AdjustYAxes: channel 0 is power
        /// factor on the left axis, channel 1 capacitance on the right.
        /// </summary>
        private const int CHNL_PF = 0;
        private const int CHNL_CAP = 1;

        /// <summary>
        /// Tab page indexes in ResultsTabPanel; InitializeLiterals and InitializeGrid2 depend on
        /// this order.
        /// </summary>
        protected const int TAB_PLOT = 0;
        protected const int TAB_GRID = 1;
        protected const int TAB_WAVEFORM = 2;
        protected const int TAB_LAB = 3;

        DFRTestPlan m_oDfrTestPlan = null;

        private void DeterminePowerFactorFrequencies()
        {
            if (m_oInstrument.StandarizedLineFrequency == ELineFrequency.Hertz60)
            {
                m_dLineFrequency = 60;
            }
            else if (m_oInstrument.StandarizedLineFrequency == ELineFrequency.Hertz50)
            {
                m_dLineFrequency = 50;
            }
            else
            {
                // Any other line-frequency setting leaves all interpolation fields at
                // double.MinValue, which disables the interpolated header value.
                m_dLineFrequency = double.MinValue;
                return;
            }

            List<double> cFrequencies = new List<double>();
            foreach (DFRTestParameters oTestParameter in m_cTestParams)
            {
                // Instrument-initialisation rows are not real measurement frequencies and are left
                // out of the bracket search.
                if (oTestParameter.InitializingInstrument == false)
                {
                    cFrequencies.Add(oTestParameter.Frequency);
                }
            }
            // Sorting ascending lets the loop keep overwriting the low side until the first
            // frequency above the line frequency is reached.
            cFrequencies.Sort();
            foreach (double d in cFrequencies)
            {
                if (d < m_dLineFrequency)
                {
                    m_dPFLowSideFrequency = d;
                }
                if (d > m_dLineFrequency)
                {
                    m_dPFHighSideFrequency = d;
                    break;
                }
            }
            return;
        }

        /// <summary>
        /// Running Y-axis extents. They start inverted so the first data always sets them, and
        /// SetupYAxis only replaces them when new data lies outside, so the axes only widen during
        /// a run.
        /// </summary>
        double m_dYAxisPFMin = double.MaxValue;
        double m_dYAxisPFMax = double.MinValue;
        double m_dYAxisCapMin = double.MaxValue;
        double m_dYAxisCapMax = double.MinValue;

        /// <summary>
        /// The meter starts on the peak scale, with m_bVoltMeterRMS false, and UpdateMeters swaps
        /// to the RMS scale once a result at 1 Hz or above arrives. Example: max 10 kV gives
        /// SetVoltRangePeak(10000) = ±16970.4 V.
        /// </summary>
        protected override void ConfigureMeters()
        {
            m_dMaxTestKV = GetVoltageMax();
            double dMin, dMax;
            SetVoltRangePeak(m_dMaxTestKV * 1000.0, out dMin, out dMax);
            m_bVoltMeterRMS = false;
            m_oLeftMeter = new TestProgressMeter(LeftMeter, "VoltMeter", TestProgressMeter.ScaleUse.VoltPeak, dMin, dMax);
        }

        protected override void ResetMeter(TestProgressMeter oMeter, TextBox oTextBox)
        {
            // Callers pass all three meters, and the middle and right meters are never created
            // here, so null is the normal case for them.
            if (oMeter == null)
                return;

            oMeter.ResetMeter();

            oTextBox.Text = string.Format(DFRVOLTAGEMETERFMT, 0);
        }
        #endregion

        #region Window control
        protected override void InitializeLiterals()
        {
            base.InitializeLiterals();

            //General literals
            RowBeingTestedLabelCtrl.Text = string.Empty;
            this.Text = SR.TestProgress_DielectricFrequencyResponse;

            //Grid  literals
            string PFUnitsLbl = string.Empty, PFTestValueLbl = string.Empty;
            switch (Dta.SessionPreferences.LossFactorDisplay)
            {
                case ELossFactorDisplay.PF:
                    PFUnitsLbl = SR.TestProgress_PFUnits;
                    PFTestValueLbl = SR.TestProgress_PercentPowerFactor;
                    break;
                case ELossFactorDisplay.DF:
                    PFUnitsLbl = SR.TestProgress_PFUnits;
                    PFTestValueLbl = SR.TestProgress_PercentDissipationFactor;
                    break;
                case ELossFactorDisplay.TD:
                    PFUnitsLbl = SR.TestProgress_PFUnits;
                    PFTestValueLbl = SR.TestProgress_TanDelta;
                    break;
                case ELossFactorDisplay.Q:
                    PFUnitsLbl = string.Empty;
                    PFTestValueLbl = SR.TestProgress_Q;
                    break;
            }
            // The localized loss-factor label (PF, DF, tan delta or Q) heads the power-factor
            // column of both grids. Its line breaks are stripped below before it is embedded in
            // the row-1 title.
            string sUnitsLable = Dta7DataModelLib.Localizer.EnumString(typeof(ELossFactorDisplay), Dta.SessionPreferences.LossFactorDisplay, "MEAS");
            // Frequency, loss-factor, voltage and watts headers are shared by both grids; current
            // and capacitance get different captions per grid.
            ResultsGrid[RDFRCOLHDRS, CDFRFREQUENCY].Text = LabGrid[RDFRCOLHDRS, CDFRFREQUENCY].Text = SR.TestVFLR_FrequencyAndUnitLabel;
            ResultsGrid[RDFRCOLHDRS, CDFRPOWERFACTOR].Text = LabGrid[RDFRCOLHDRS, CDFRPOWERFACTOR].Text = sUnitsLable;
            ResultsGrid[RDFRCOLHDRS, CDFRCAPACITANCE].Text = SR.TestPlanOverall_Capacitance;
            ResultsGrid[RDFRCOLHDRS, CDFRMEASUREDVOLTAGE].Text = LabGrid[RDFRCOLHDRS, CDFRMEASUREDVOLTAGE].Text = SR.TestPlanLReact_VoltageOut;
            ResultsGrid[RDFRCOLHDRS, CDFRWATTS].Text = LabGrid[RDFRCOLHDRS, CDFRWATTS].Text = SR.TestPlanOverall_Watts;
            ResultsGrid[RDFRCOLHDRS, CDFRAMPS].Text = SR.TestPlanHist_Current;
            LabGrid[RDFRCOLHDRS, CDFRAMPS].Text = SR.TestPlanLReact_Current;

            sUnitsLable = sUnitsLable.Replace("\n", "");
            string sFrequency = CysaRo.CysaRo.Localizer.EnumString(typeof(ELineFrequency), m_oInstrument.StandarizedLineFrequency);
            // Row 1, column 1 holds the title for the interpolated loss factor at the instrument's
            // line frequency; the value itself goes into row 1 at CINTERPOLATEDPF once both
            // bracket frequencies have final results.
            ResultsGrid[RDFRHDR_PF_LINEFREQ, CDFRHDR_PF_LINEFREQ].Text = LabGrid[RDFRHDR_PF_LINEFREQ, CDFRHDR_PF_LINEFREQ].Text = SR.TestDFR_XFactorAtYHertz(sUnitsLable, sFrequency);
            LabGrid[RDFRCOLHDRS, CDFRCAPACITANCE].Text = SR.TestPlanOverall_Cap;
            // Lab-only columns: peak voltage and current ranges per channel and the two R2 values.
            LabGrid[RDFRCOLHDRS, CCHANNEL1RANGE].Text = SR.TestDFR_MaxMeasurementRange_Channel(1, "V");
            LabGrid[RDFRCOLHDRS, CCHANNEL2RANGE].Text = SR.TestDFR_MaxMeasurementRange_Channel(2, "A");
            LabGrid[RDFRCOLHDRS, CR2VOLTAGE].Text = SR.TestDFR_VoltageR2;
            LabGrid[RDFRCOLHDRS, CR2CURRENT].Text = SR.TestDFR_CurrentR2;

            //Objects on the left side of the form
            LeftMeterLabelCtrl.Text = SR.TestProgress_VoltMeterCaption_Volts;
            LeftMeterUnitsLabelCtrl.Text = SR.TestProgress_VoltageUnits_V;

            //Plot literals
            ResultsTabPanel.TabPages[TAB_PLOT].Text = SR.TestDFR_LinkPlot;
            ResultsTabPanel.TabPages[TAB_GRID].Text = SR.TestDFR_LinkTable;
            ResultsTabPanel.TabPages[TAB_WAVEFORM].Text = SR.TestDFR_Waveform;
            ResultsTabPanel.TabPages[TAB_LAB].Text = SR.TestDFR_Lab;
        }

        /// <summary>
        /// Returns the largest RequestedTestkV across all rows, in kV. If every row requests 0, it
        /// falls back to 0.4 kV so the meter scales built from it are never zero-width.
        /// </summary>
        protected override double GetVoltageMax()
        {
            double dMax = 0.0;
            double dValue = 0.0;

            foreach (DFRTestParameters oDfrTestParameter in m_cTestParams)
            {
                dValue = oDfrTestParameter.RequestedTestkV;
                if (dValue > dMax)
                    dMax = dValue;
            }
            if (dMax == 0)
            {
                dMax = 0.4;
            }

            return dMax;
        }
        #endregion

        #region Layout
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            DoLayout();
        }

        private void DoLayout()
        {
            // The tab panel sits 10 pixels to the right of whichever of Grid1 or the left meter
            // reaches further right, aligned with the meter caption.
            ResultsTabPanel.Left = Math.Max(Grid1.Right, LeftMeter.Right) + 10;
            ResultsTabPanel.Top = LeftMeterLabelCtrl.Top;
            // ExactWidth covers the columns only, so the scrollbar width is added when the
            // vertical scrollbar is shown. The grid is then centred horizontally inside the tab
            // page.
            int iWidth = ResultsGrid.ExactWidth +
                (ResultsGrid.VScroll ? SystemInformation.VerticalScrollBarWidth : 0);
            ResultsGrid.Size = new Size(iWidth, ResultsTabPanel.DisplayRectangle.Height - 3);
            ResultsGrid.Top = 0;
            ResultsGrid.Left = (ResultsTabPanel.ClientRectangle.Width - iWidth) / 2;

            iWidth = LabGrid.ExactWidth +
                (LabGrid.VScroll ? SystemInformation.VerticalScrollBarWidth : 0);
            LabGrid.Size = new Size(iWidth, ResultsTabPanel.DisplayRectangle.Height - 3);
            LabGrid.Top = 0;
            LabGrid.Left = (ResultsTabPanel.ClientRectangle.Width - iWidth) / 2;

            // Grows or shrinks the form so the gap right of the tab panel equals the left meter's
            // left margin. Example: panel right edge 900, margin 12, form width 880 gives +32. The
            // same delta is applied to the gradient panel and the progress bars.
            int iNewWidth = ResultsTabPanel.Left + ResultsTabPanel.Width + LeftMeter.Left - Width;
            Width += iNewWidth;
            BaseGradientPanel.Width += iNewWidth;

            ProgressBarCtrl.Width += iNewWidth;
            ProgressBar2Ctrl.Width = ProgressBarCtrl.Width;

            // The button panel follows the tab panel's bottom edge, so it must be placed after the
            // panel has been positioned.
            PnlButtons.Top = ResultsTabPanel.Bottom + 1;
        }
        #endregion

        #region Results GRID
        /// <summary>
        /// Replaces the base second grid and right-hand meters with the tabbed plot/table view.
        /// Both grids get a hidden row 0 and column 0, two frozen header rows, and RowCount 2, so
        /// the first data row added later is row 3.
        /// </summary>
        protected override void InitializeGrid2()
        {
            Grid2.Visible = false;
            RightMetersPanel.Visible = false;
            ResultsGrid.BeginUpdate();
            ResultsTabPanel.Visible = true;
            ResultsTabPanel.SelectedTab = ResultsTabPanel.TabPages[TAB_PLOT];
            ResultsGrid.UseNewLayoutApproach = true;
            ResultsGrid.HideRows[0] = true;
            ResultsGrid.HideCols[0] = true;
            ResultsGrid.BackColor = Color.White;
            ResultsGrid.Dock = DockStyle.None;
            ResultsGrid.Rows.FrozenCount = 2;
            ResultsGrid.HeaderRowCount = 2;
            ResultsGrid.ForceGridToExactSize = true;
            ResultsGrid.VScrollBehavior = GridScrollbarMode.Enabled;
            ResultsGrid.RowCount = 2;
            ResultsGrid.EndUpdate(false);

            // The lab tab is only set up and shown when the session preference asks for it.
            // LabGrid is still written to by UpdateTestResultGrids either way.
            if (!Dta.SessionPreferences.ShowDFRLabGrid)
            {
                ResultsTabPanel.TabPages[TAB_LAB].TabVisible = false;
            }
            else
            {
                LabGrid.BeginUpdate();
                LabGrid.UseNewLayoutApproach = true;
                LabGrid.HideRows[0] = true;
                LabGrid.HideCols[0] = true;
                LabGrid.BackColor = Color.White;
                LabGrid.Dock = DockStyle.None;
                LabGrid.Rows.FrozenCount = 2;
                LabGrid.HeaderRowCount = 2;
                LabGrid.ForceGridToExactSize = true;
                LabGrid.VScrollBehavior = GridScrollbarMode.Enabled;
                LabGrid.RowCount = 2;
                LabGrid.EndUpdate(false);
            }

            // The waveform tab is hidden unconditionally in this window.
            ResultsTabPanel.TabPages[TAB_WAVEFORM].TabVisible = false;

            ResultsPlot.Dock = DockStyle.Fill;
            InitializeDfrPlot();
        }

        /// <summary>
        /// RMS meter range from 0 to 20% above the requested volts. Example: 10000 V gives 0 to
        /// 12000 V.
        /// </summary>
        private void SetVoltRangeRMS(double dRequestedVolts, out double dMinVolts, out double dMaxVolts)
        {
            dMinVolts = 0.0;
            dMaxVolts = dRequestedVolts * 1.2;
            return;
        }

        /// <summary>
        /// Symmetric peak range: requested RMS volts times √2, rounded, then widened by 20% either
        /// side. Example: 10000 V gives 14142, then ±16970.4 V.
        /// </summary>
        private void SetVoltRangePeak(double dRequestedVolts, out double dMinVolts, out double dMaxVolts)
        {
            dMaxVolts = Math.Round(dRequestedVolts * Math.Sqrt(2));
            dMinVolts = -1.0 * dMaxVolts;
            dMinVolts = dMinVolts * 1.2;
            dMaxVolts = dMaxVolts * 1.2;
            return;
        }
        #endregion

        #region BackGroundWorker
        /// <summary>
        /// Progress changed method. Receives messages from the background worker thread and
        /// takes appropriate action.
        /// </summary>
        protected override void backgroundWorker_ProgressChanged(
            object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // A non-null UserState carries a result message. A null one is a plain percentage step
            // handled in the else branch at the end.
            if (e.UserState != null)
            {
                DFRTestResults oDFRTestResults = new DFRTestResults();
                TestResults oTestResults = null; 
                // Messages arrive either wrapped in a MessageSequencer or as a bare TestResults.
                if (e.UserState is MessageSequencer)
                {
                    oTestResults = ((MessageSequencer)e.UserState).Message;
                }
                else
                {
                    oTestResults = (TestResults)e.UserState;
                }
                if (oTestResults is DFRTestResults)
                {
                    oDFRTestResults = (DFRTestResults)oTestResults;
                }
                else if (oTestResults != null)
                {
                    oDFRTestResults.Copy(oTestResults);
                }
                        
                s_oLog.Debug(string.Format("DFR ProgressChanged(oTestResults): Type:{0}, Status:{1}, Message:{2}",
                    oTestResults.GetType().Name,oDFRTestResults.Status,oDFRTestResults.Message));
                if(oTestResults.Status == TEST_STATUS.TESTING)
                {
                    s_oLog.Debug(string.Format("Subcycle Completion:{0}",((DFRTestResults)oTestResults).SubCycleCompletion));
                }

                //Check for the beginning of testing
                if (m_oInstrument.TestStarting == true)
                {
                    ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
                    ResetMeter(m_oRightMeter, RightMeterTextCtrl);
                    ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
                    ResetTestResultsGrid();
                    m_oInstrument.TestStarting = false;
                }

                //Update meter display
                if (oDFRTestResults.Status != TEST_STATUS.INITIALIZING)
                {
                    UpdateMeters(oDFRTestResults);
                }
                //Update messages. Need to format the message for some cases.
                string sStatus = string.Empty;
                // M528 embeds the localized text of the safing error code; every other message
                // gets MsgParameter substituted into its localized format.
                if (oDFRTestResults.Message == EM4kMsg.M528)
                {
                    sStatus = string.Format(DtaLib.Localizer.EnumString(typeof(
                        EM4kMsg), oDFRTestResults.Message), DtaLib.Localizer.EnumString(typeof(EM4kMsg),
                        oDFRTestResults.MsgSafingError));
                }
                else
                {
                    sStatus = string.Format(DtaLib.Localizer.EnumString(typeof(
                        EM4kMsg), oDFRTestResults.Message), oDFRTestResults.MsgParameter);
                }

                //Once test and safing have begun
                UpdateDeveloperButtons();
                switch (oDFRTestResults.Message)
                {
                    case EM4kMsg.M527:
                        //Test and safing have begun. Disable/Hide all buttons, then enable
                        //only the "A" developer function keys. Save the SED 'testing status' label
                        //so they can be restored at the sequence completion.
                        m_sSaveTestStatusLabel = TestStatusLabelCtrl.Text;
                        DisableAndHideAllButtons();
                        EnableDeveloperButtons();
                        break;
                    case EM4kMsg.M529:
                        //Safing is complete. Restore the saved status label and the buttons.
                        sStatus = m_sSaveTestStatusLabel;
                        DisableDeveloperButtons();
                        SetButtonsState(TestRunState);
                        break;
                    case EM4kMsg.M530:
                    case EM4kMsg.M533:
                        //Safing has failed. User has to restart the test plan
                        m_eSafeInstrumentFailedMsg = oDFRTestResults.Message;
                        DisableDeveloperButtons();
                        SetButtonsState(TestRunState);
                        break;
                    case EM4kMsg.M496:
                        //Test Starting (for each row)
                        if (oDFRTestResults.InitializingInstrument == false)
                        {
                            SetButtonsState(eTestRunState.DFRUserSkippableFrequency);
                        }
                        RefreshGrid(oDFRTestResults.SEVMSTestParametersIdx);
                        sStatus = SetMsgDFRTestStarting(oDFRTestResults);
                        break;
                    case EM4kMsg.M497:
                        //Retrying test
                        sStatus = string.Format(
                            DtaLib.Localizer.EnumString(typeof(EM4kMsg), oDFRTestResults.Message), 
                            oDFRTestResults.RetryAttempt);
                        break;
                    case EM4kMsg.M502:
                        //Requested voltage not reached
                        sStatus = SetMsgDFRTestVoltageNotReached(oDFRTestResults);
                        break;
                    case EM4kMsg.M504:
                        //Vfd Retrying. Requested voltage not reached
                        sStatus = SetMsgDFRTestVoltageNotReached_Retrying(oDFRTestResults);
                        break;
                    case EM4kMsg.M498:
                    case EM4kMsg.M499:
                    case EM4kMsg.M501:
                    case EM4kMsg.M506:
                        //Test Done (for each row that gets tested, whether good results or not)
                        NumberOfRowsTested++;
                        // The VFLR subclass shares this handler but is excluded from autosave.
                        if (!(this is VFLRTestProgress))
                        {
                            m_oDfrTestPlan.AutoSaveWhileTestInProgress(NumberOfRowsTested, InitialTestConditions,
                                FinalTestConditions, (DFRTestParameters[])m_cTestParams, (DFRTestResults[])m_cTestResults);

                        }
                        // Each finished row advances the bar by an equal share, capped at 100.
                        // Example: 8 rows add 12.5% each, and (int) shows 12, 25, 37, and so on.
                        double dPercent = m_dProgressPercentage + (100.0 / m_cTestParams.Length);
                        if (dPercent > 100)
                        {
                            m_dProgressPercentage = 100.0;
                        }
                        else
                        {
                            m_dProgressPercentage = dPercent;
                        }

                        ProgressBarCtrl.Value = (int)m_dProgressPercentage;
                        // For M506 the status text built before the switch is kept instead of the
                        // per-row completion text.
                        if ((oDFRTestResults.Message == EM4kMsg.M506) == false)
                        {
                            sStatus = SetMsgDFRTestDone(oDFRTestResults);
                        }
                        break;
                    case EM4kMsg.MNone:
                    case EM4kMsg.M3:
                        // No new message: the label keeps its current text.
                        sStatus = TestStatusLabelCtrl.Text;
                        break;

                    case EM4kMsg.M531:
                        //Test complete, safing has begun
                        ProgressBar2Ctrl.Visible = false;
                        UserInstructionsLabelCtrl.Text = string.Empty;
                        UserInstructionsLabelCtrl.Visible = false;
                        break;

                } //switch (oTestResults.Message)

                if (m_eSafeInstrumentFailedMsg != EM4kMsg.MNone)
                {
                    sStatus = DtaLib.Localizer.EnumString(typeof(EM4kMsg), m_eSafeInstrumentFailedMsg);
                }
                SetProgressMessage(sStatus);

                //Update results
                if (oTestResults is DFRTestResults)
                {
                    DFRTestResults oBackgrndDFRTestResults = (DFRTestResults)oTestResults;
                    //Intermediate results
                    switch (oBackgrndDFRTestResults.Status)
                    {
                       // Running, ranging and testing messages rewrite the current last row with
                       // intermediate values. COMPLETE writes final values and may trigger
                       // interpolation and replotting.
                       case TEST_STATUS.RUNNING:
                       case TEST_STATUS.RANGING:
                       case TEST_STATUS.TESTING:
                            UpdateTestResultGrids(oBackgrndDFRTestResults, DfrTestingState.IntermediateResults);
                            break;
                        case TEST_STATUS.COMPLETE:
                            UpdateTestResultGrids(oBackgrndDFRTestResults, DfrTestingState.FinalResults);
                            break;
                        case TEST_STATUS.FREQ_NOT_ATTAINED:
                        case TEST_STATUS.TEST_ERROR:
                            UpdateTestResultGrids(oBackgrndDFRTestResults, DfrTestingState.SkipFrequency);
                            break;
                        case TEST_STATUS.USER_SKIP_FREQUENCY:
                            UpdateTestResultGrids(oBackgrndDFRTestResults, DfrTestingState.UserSkippedFrequency);
                            break;
                        case TEST_STATUS.RETRY:
                            UpdateTestResultGrids(oBackgrndDFRTestResults, DfrTestingState.RetryFrequency);
                            break;
                        case TEST_STATUS.INITIALIZING:
                            //Test Starting (per row)
                            if (oBackgrndDFRTestResults.Message == EM4kMsg.M496 &&
                                oBackgrndDFRTestResults.SEVMSTestParametersIdx > m_iCurrentTestParamIdx)
                            {
                                UpdateTestResultGrids(oBackgrndDFRTestResults, DfrTestingState.FrequencyTestStarting);
                                m_iCurrentTestParamIdx++;
                            }
                            break;
                    }//switch
                }//If oTestResults is DFRTestResults

                //Check to see if final results are being returned.  If so,
                //set up the UI based on what happened or ended the test.

                if (oDFRTestResults.Status == TEST_STATUS.COMPLETE ||
                        oDFRTestResults.Status == TEST_STATUS.STOPPED ||
                        oDFRTestResults.Status == TEST_STATUS.USER_CANCEL ||
                        oDFRTestResults.Status == TEST_STATUS.FREQ_NOT_ATTAINED ||
                        oDFRTestResults.Status == TEST_STATUS.TEST_ERROR ||
                        oDFRTestResults.Status == TEST_STATUS.USER_SKIP_FREQUENCY ||
                        oDFRTestResults.Message == EM4kMsg.M529)  //Safing complete
                {
                    //Reset progress bars
                    ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
                    ResetMeter(m_oMiddleMeter, MiddleMeterTextCtrl);
                    ResetMeter(m_oRightMeter, RightMeterTextCtrl);
                    ProgressBar2Ctrl.Visible = false;
                    UserInstructionsLabelCtrl.Visible = false;
                    UserInstructionsLabelCtrl.Text = string.Empty;
                }
            }//if(e.UserState != null)
            else
            {
                // Percentage-only reports are added to the running total. Below the 100 cap the
                // total is truncated to a whole number, so fractional steps from the row counting
                // above are dropped.
                double dProgress = m_dProgressPercentage + (double)e.ProgressPercentage;
                if (dProgress > 100)
                {
                    m_dProgressPercentage = 100.0;
                }
                else
                {
                    m_dProgressPercentage = (int)dProgress;
                }
                ProgressBarCtrl.Value = (int)m_dProgressPercentage;
                //Blank out RowBeingTested label once all rows tested.
                if (NumberOfRowsTested >= m_cTestParams.Length)
                {
                    RowBeingTestedLabelCtrl.Visible = false;
                }
            }
        }

        /// <summary>
        /// Tells UpdateDFRResultsGrid which part of a row to write: add a new row, fill values,
        /// mark it skipped, clear a skip mark for a retry, or annotate it after a cancel or NAK.
        /// </summary>
        private enum DfrTestingState
        {
            Undefined,
            FrequencyTestStarting,
            IntermediateResults,
            FinalResults,
            SkipFrequency,
            UserSkippedFrequency,
            RetryFrequency,
            UserCancelled,
            NAKOccurred,
        }

        /// <summary>
        /// RunWorkerCompleted method. Code that runs once the background worker has completed
        /// all its assigned tasks,
        /// </summary>
        protected override void backgroundWorker_RunWorkerCompleted(
                 object sender, RunWorkerCompletedEventArgs e)
        {
            //If this OVERALL result was a UserCancel or because no-conversion-factor, then we need
            //to update the last 'TEST STARTING' message to be something more appropriate.
            //no-conversion-factor came back as a test-error so we look for that too.
            bool bNAKd = false;
            // Scans every row's final status: any USER_CANCEL counts as a NAK'd run, and the
            // COMPLETE count decides whether to autosave.
            int iNumPassed = 0;
            for (int r = 0; r < m_cTestResults.Length; r++)
            {
                if (m_cTestResults[r].Status == TEST_STATUS.USER_CANCEL)
                    bNAKd = true;

                if (m_cTestResults[r].Status == TEST_STATUS.COMPLETE)
                    iNumPassed++;
            }
            // Worker cancellation takes precedence over a NAK; either way the last grid row's
            // starting text may be replaced with an explanation.
            if (e.Cancelled)
            {
                UpdateTestResultGrids(new DFRTestResults(), DfrTestingState.UserCancelled);
            }
            else if (bNAKd)
            {
                UpdateTestResultGrids(new DFRTestResults(), DfrTestingState.NAKOccurred);
            }

            // Saves one more time at completion when at least one row finished with results,
            // before the base handler runs its own completion steps.
            if (iNumPassed > 0 && !(this is VFLRTestProgress))
            { 
                m_oDfrTestPlan.AutoSaveWhileTestInProgress(NumberOfRowsTested, InitialTestConditions,
                    FinalTestConditions, (DFRTestParameters[])m_cTestParams, (DFRTestResults[])m_cTestResults);
            }

            base.backgroundWorker_RunWorkerCompleted(sender, e);
        }
        #endregion

        #region Update UI
        /// <summary>
        /// Update the meters. This should be called by the function listening to
        /// the message thread
        /// </summary>
        protected override void UpdateMeters(SEVMSTestResults oTestResults)
        {
            // The ranging notice shows only while the status is RANGING and is cleared on every
            // other update.
            if (oTestResults.Status == TEST_STATUS.RANGING)
            {
                MiscellaneousLabelCtrl.Text = SR.TestProgress_Ranging;
            }
            else
            {
                MiscellaneousLabelCtrl.Text = string.Empty;
            }

            DFRTestResults oDFRTestResults = null;
            DFRTestParameters oDFRTestParameters = null;
            if (oTestResults is DFRTestResults)
            {
                oDFRTestResults = (DFRTestResults)oTestResults;
                // A negative index means the result is not tied to a parameter row.
                // oDFRTestParameters then stays null, and the ramping and testing cases below do
                // nothing.
                if (oDFRTestResults.SEVMSTestParametersIdx >= 0)
                {
                    oDFRTestParameters = (DFRTestParameters)m_cTestParams[oDFRTestResults.SEVMSTestParametersIdx];
                }

                //Adjust voltage and current meter scale for low frequency, angle must be +/- 180°, which is 60Hz     
                double dFrequency = oDFRTestResults.RequestedFrequency;
                // Below 1 Hz the meter uses the peak scale, at 1 Hz and above the RMS scale. The
                // flag makes the rescale happen only when the frequency crosses 1 Hz, not on every
                // message.
                if (dFrequency < 1.0 && m_bVoltMeterRMS == true)
                {
                    double dMeterMin = 0.0;
                    double dMeterMax = 0.0;
                    SetVoltRangePeak(m_dMaxTestKV * 1000.0, out dMeterMin, out dMeterMax);
                    m_oLeftMeter.SetFixedScaleRange(dMeterMin, dMeterMax);

                    m_bVoltMeterRMS = false;
                }
                else if (dFrequency >= 1.0 && m_bVoltMeterRMS == false)
                {
                    double dMeterMin = 0.0;
                    double dMeterMax = 0.0;
                    SetVoltRangeRMS(m_dMaxTestKV * 1000.0, out dMeterMin, out dMeterMax);
                    m_oLeftMeter.SetFixedScaleRange(dMeterMin, dMeterMax);

                    m_bVoltMeterRMS = true;
                }
            }
            else
            {
                //Adjust voltage and current meter scale for low frequency, angle must be +/- 180°, which is 60Hz     
                double dMeterMin = 0.0;
                double dMeterMax = 0.0;
                SetVoltRangeRMS(m_dMaxTestKV * 1000.0, out dMeterMin, out dMeterMax);
                m_oLeftMeter.SetFixedScaleRange(dMeterMin, dMeterMax);
            }

            // kVoltsForMeters is in kV and the meter and its text box show volts.
            double dIntermediateDisplayvalueV = oTestResults.kVoltsForMeters * 1000.0;

            switch (oTestResults.Status)
            {
                case TEST_STATUS.RUNNING:
                case TEST_STATUS.RANGING:
                case TEST_STATUS.COMPLETE:
                case TEST_STATUS.STOPPING:
                    m_oLeftMeter.DisplayValue(dIntermediateDisplayvalueV);
                    LeftMeterTextCtrl.Text = string.Format(DFRVOLTAGEMETERFMT, dIntermediateDisplayvalueV);
                    ProgressBar2Ctrl.Visible = false;
                    UserInstructionsLabelCtrl.Visible = false;
                    break;

                case TEST_STATUS.AFD_RAMPING:
                    if (oDFRTestResults != null && oDFRTestParameters != null)
                    {
                        // AFD ramping uses a fixed 1024-step maximum. The current bar value is
                        // read first and written back after Maximum is changed.
                        m_iVLFCycleCompletionCount = 1024; //  1 * 1024  - AFD is always one block of 1024
                        int iValueForProgressBar = ProgressBar2Ctrl.Value;
                        ProgressBar2Ctrl.Maximum = m_iVLFCycleCompletionCount;
                        ProgressBar2Ctrl.Value = iValueForProgressBar;
                    }
                    break;

                case TEST_STATUS.VFD_RAMPING:
                    if (oDFRTestResults != null && oDFRTestParameters != null)
                    {
                        if (!ProgressBar2Ctrl.Visible)
                        {
                            UserInstructionsLabelCtrl.Text = string.Empty;
                            UserInstructionsLabelCtrl.Visible = true;
                            ProgressBar2Ctrl.Visible = true;
                        }
                        // VFD ramping restarts the sub-cycle bar at 0 with the row's settling
                        // counter as maximum, and resets the timing reference for the
                        // remaining-time estimate.
                        ProgressBar2Ctrl.Value = 0;
                        m_iVLFCycleCompletionCount = oDFRTestParameters.VLFSettlingTimeCounter;
                        ProgressBar2Ctrl.Maximum = m_iVLFCycleCompletionCount;
                        m_oFirstSubCycleTime = m_oLastSubCycleUpdate = DateTime.Now;
                    }
                    break;

                case TEST_STATUS.TESTING: //display volts while testing
                    if (oDFRTestResults != null && oDFRTestParameters != null)
                    {
                        m_oLeftMeter.DisplayValue(dIntermediateDisplayvalueV);
                        LeftMeterTextCtrl.Text = string.Format(DFRVOLTAGEMETERFMT, dIntermediateDisplayvalueV);

                        // The first TESTING message for a row with the bar hidden only sets up and
                        // shows the bar. Later messages update its value and the remaining-time
                        // estimate.
                        if (!ProgressBar2Ctrl.Visible)
                        {
                            m_iVLFCycleCompletionCount = oDFRTestParameters.VLFSettlingTimeCounter;
                            ProgressBar2Ctrl.Value = 0;
                            ProgressBar2Ctrl.Maximum = m_iVLFCycleCompletionCount;
                            ProgressBar2Ctrl.Visible = true;
                            UserInstructionsLabelCtrl.Text = string.Empty;
                            UserInstructionsLabelCtrl.Visible = true;
                            m_oFirstSubCycleTime = m_oLastSubCycleUpdate = DateTime.Now;
                        }
                        else
                        {
                            int iValueForProgressBar = -1;
                            TimeSpan oTimeSpan;

                            DateTime oNow = DateTime.Now;
                            long lTimeSpan = oNow.Ticks - m_oFirstSubCycleTime.Ticks;
                            // Extrapolates total duration linearly from progress so far, in ticks.
                            // Example: 30 s elapsed at 256 of 1024 gives 30 × 1024 / 256 = 120 s
                            // total, so 90 s remain. The strict lower bound keeps the division
                            // away from zero.
                            if ((oDFRTestResults.SubCycleCompletion > 0) &&
                                (oDFRTestResults.SubCycleCompletion < m_iVLFCycleCompletionCount))
                            {
                                iValueForProgressBar = ((DFRTestResults)oTestResults).SubCycleCompletion;

                                long lMinutesRequired = (lTimeSpan * m_iVLFCycleCompletionCount) / ((DFRTestResults)oTestResults).SubCycleCompletion;

                                oTimeSpan = new TimeSpan(lMinutesRequired - lTimeSpan);
                            }
                            else if (oDFRTestResults.SubCycleCompletion == 0)
                            {
                                // No progress yet: falls back to the row's configured time
                                // estimate, truncated to whole seconds.
                                iValueForProgressBar = 0;

                                oTimeSpan = new TimeSpan(0, 0, (int)oDFRTestParameters.TimeEstimateInSeconds);
                            }
                            else
                            {
                                // Completion at or beyond the expected count fills the bar and
                                // shows zero time remaining.
                                iValueForProgressBar = ProgressBar2Ctrl.Maximum;

                                oTimeSpan = new TimeSpan(0);
                            }

                            //No point updating the UI so often
                            if (oNow.Ticks - m_oLastSubCycleUpdate.Ticks >= 1 * 10000000)
                            {
                                UserInstructionsLabelCtrl.Text = string.Format(SR.TestProgress_EstimatedTimeRemaining, oTimeSpan);
                                m_oLastSubCycleUpdate = oNow;
                            }
                            if (iValueForProgressBar >= 0)
                            {
                                ProgressBar2Ctrl.Value = iValueForProgressBar;
                            }
                        }
                    }
                    break;
            }
            return;
        }

        /// <summary>
        /// Update the test results grid.
        /// </summary>
        private void UpdateTestResultGrids(DFRTestResults oDFRTestResults, DfrTestingState eTestingState)
        {
            // Both grids get every update. UpdateDFRResultsGrid skips initialisation rows for
            // ResultsGrid only, and skip states plot once per grid.
            UpdateDFRResultsGrid(ResultsGrid, oDFRTestResults, eTestingState);
            UpdateDFRResultsGrid(LabGrid, oDFRTestResults, eTestingState);
            return;
        }

        private const int HzColumnIdx = 1;
        private const int ErrorMessageColumnIdx = 2;

        /// <summary>
        /// Writes one DFR state change into the last row of the given grid, so it depends on
        /// FrequencyTestStarting having appended that row before values or skip marks arrive. Which
        /// grid is being written changes the amps units, the extra lab columns, the width of the
        /// covered error range, and whether final results trigger a replot.
        /// </summary>
        private void UpdateDFRResultsGrid(BoundGrid oGrid, DFRTestResults oDFRTestResults, DfrTestingState eTestingState)
        {
            s_oLog.Debug(string.Format("UpdateDFRResultGrid, DfrTestingState:{0}, Frequency:{1}", eTestingState, oDFRTestResults.RequestedFrequency));

            bool bIsLab = oGrid == LabGrid;

            //The only messages that do not get sent to the results table are the initial frequency messages 
            if (oDFRTestResults.SEVMSTestParametersIdx >= 0 && bIsLab == false &&
                ((DFRTestParameters)m_cTestParams[oDFRTestResults.SEVMSTestParametersIdx]).InitializingInstrument)
            {
                return;
            }

            int iGridRows = oGrid.RowCount;

            switch (eTestingState)
            {
                case DfrTestingState.FrequencyTestStarting:
                    // Appends a row, scrolls it into view and styles it read-only and centred. All
                    // later states for this frequency write into this last row.
                    iGridRows++;
                    oGrid.RowCount = iGridRows;
                    oGrid.ScrollCellInView(iGridRows, HzColumnIdx);
                    oGrid.SetBaseStyle(EGridBaseStyle.QuantityReadOnlyCentered, GridRangeInfo.Row(iGridRows));
                    // In the monitor modes the requested frequency is not shown at start; the lab
                    // grid shows the measured ActualFrequency once results arrive.
                    if (oDFRTestResults.ModeLatch2Setting != EM7ModeLatch2.MONITOR &&
                        oDFRTestResults.ModeLatch2Setting != EM7ModeLatch2.MEASUREUNLESSMONITORING)
                    {
                        oGrid[iGridRows, CDFRFREQUENCY].Text = oDFRTestResults.RequestedFrequency.ToString("0.#####");
                    }
                    if (oDFRTestResults.InitializingInstrument)
                    {
                        // The light-green frequency cell marks the initialisation row (in the lab
                        // grid only, given the early return above), and marks monitor-mode
                        // measured frequencies further down.
                        oGrid.SetCellBackColor(Color.FromArgb(223, 255, 232),
                            GridRangeInfo.Cells(iGridRows, CDFRFREQUENCY, iGridRows, CDFRFREQUENCY));
                    }
                    break;

                case DfrTestingState.SkipFrequency:
                case DfrTestingState.UserSkippedFrequency:
                    // The skip message spans from the error column to the grid's last column. A
                    // later RetryFrequency update removes the same range so values can be written
                    // again.
                    oGrid.CoveredRanges.Add(GridRangeInfo.Cells(iGridRows, ErrorMessageColumnIdx, iGridRows,
                        (bIsLab == true ? CR2CURRENT : CDFRCAPACITANCE)));
                    string sSkipMsg = (eTestingState == DfrTestingState.SkipFrequency ? 
                             SR.TestProgress_FrequencySkipped_TestingErrors : 
                             SR.TestProgress_UserSkippedFrequency);
                    oGrid[iGridRows, ErrorMessageColumnIdx].Text = sSkipMsg;
                    PlotDFRResults();
                    break;

                case DfrTestingState.IntermediateResults:
                case DfrTestingState.FinalResults:
                case DfrTestingState.RetryFrequency:
                    if (eTestingState == DfrTestingState.RetryFrequency)
                    {
                        //Clear out the previous message that results cannot be obtained.
                        oGrid.CoveredRanges.Remove(GridRangeInfo.Cells(iGridRows, ErrorMessageColumnIdx, iGridRows,
                            (bIsLab == true ? CR2CURRENT : CDFRCAPACITANCE)));
                    }

                    // The converted value is what both the grid and the plot display; a
                    // double.MinValue conversion result is shown as 0.
                    double currentPf = PowerFactorTestBase.ConvertPfPercent(oDFRTestResults.PowerFactor);

                    if (currentPf == double.MinValue)
                    {
                        currentPf = 0.0;
                    }

                    //PF and Capacitance
                    oGrid[iGridRows, CDFRPOWERFACTOR].Text = FormatValueOrZero(currentPf, POWERFACTOR_FMT);
                    oGrid[iGridRows, CDFRCAPACITANCE].Text = FormatValueOrZero(oDFRTestResults.Capacitance, CAPACITANCE_FMT);

                    // kVoltsMeasured1 is in kV and the column shows volts.
                    oGrid[iGridRows, CDFRMEASUREDVOLTAGE].Text = FormatValueOrZero(oDFRTestResults.kVoltsMeasured1 * 1000.0, VOLTS_FMT);
                    oGrid[iGridRows, CDFRWATTS].Text = EngineeringFormat(oDFRTestResults.Watts, WATTS_FMT);

                    // The results grid shows MilliAmpsMeasured1 as received, and the lab grid
                    // divides it by 1000.
                    double dValueA = oDFRTestResults.MilliAmpsMeasured1;
                    if (bIsLab)
                    {
                        dValueA /= 1000.0;  //Milliamps to amps
                    }
                    oGrid[iGridRows, CDFRAMPS].Text = EngineeringFormat(dValueA, AMPS_FMT);
                    if (bIsLab)
                    {
                        if (oDFRTestResults.ModeLatch2Setting == EM7ModeLatch2.MONITOR ||
                                oDFRTestResults.ModeLatch2Setting == EM7ModeLatch2.MEASUREUNLESSMONITORING)
                        {
                            oGrid[iGridRows, CDFRFREQUENCY].Text = oDFRTestResults.ActualFrequency.ToString("0.#####");
                            oGrid.SetCellBackColor(Color.FromArgb(223, 255, 232),
                                GridRangeInfo.Cells(iGridRows, CDFRFREQUENCY, iGridRows, CDFRFREQUENCY));
                            
                            // In monitor modes the measured frequency also replaces the Frequency
                            // entry in this row's parameter list, which is then redisplayed
                            // through DisplayOneTest. The bounds check keeps an index past the
                            // list from throwing.
                            if(m_cAllGridRowLists != null && oDFRTestResults.SEVMSTestParametersIdx < m_cAllGridRowLists.Count)
                            {
                                GridRowList oGridRowList = m_cAllGridRowLists[oDFRTestResults.SEVMSTestParametersIdx];
                                foreach(GridRow oGridRow in oGridRowList.DisplayList)
                                {
                                    if(oGridRow.Label == SR.TestPlanLabel_Frequency)
                                    {
                                        oGridRow.Value = string.Format(SR.TestProgress_FormattedHertz, oDFRTestResults.ActualFrequency.ToString("0.#####"));
                                        break;
                                    }
                                }
                                DisplayOneTest(oGridRowList);
                            }
                        }
                        oGrid[iGridRows, CCHANNEL1RANGE].Text = EngineeringFormat(oDFRTestResults.MaxPeakVoltage, WATTS_FMT);
                        oGrid[iGridRows, CCHANNEL2RANGE].Text = EngineeringFormat(oDFRTestResults.MaxPeakCurrent, WATTS_FMT);
                        string sVoltageR2 = string.Empty;
                        string sCurrentR2 = string.Empty;
                        // The R2 cells are filled only while a partial VLF cycle is in progress
                        // and are blank otherwise.
                        if(oDFRTestResults.ParticalCycleVLFInprogress == true)
                        {
                            sVoltageR2 = FormatValueOrZero(oDFRTestResults.VoltageR2, POWERFACTOR_FMT);
                            sCurrentR2 = FormatValueOrZero(oDFRTestResults.CurrentR2, POWERFACTOR_FMT);
                        }
                        oGrid[iGridRows, CR2VOLTAGE].Text = sVoltageR2;
                        oGrid[iGridRows, CR2CURRENT].Text = sCurrentR2;
                    }
                    //Interpolate P/F now that we have both frequencies (if this in the final result)
                    if (eTestingState == DfrTestingState.FinalResults)
                    {
                        // Final results at either bracket frequency from
                        // DeterminePowerFactorFrequencies store the raw PowerFactor, so
                        // interpolation happens once both sides are present.
                        if (m_dPFLowSideFrequency != double.MinValue && m_dPFLowSideFrequency == oDFRTestResults.RequestedFrequency)
                        {
                            m_dPFLowSideValue = oDFRTestResults.PowerFactor;
                        }

                        if (m_dPFHighSideFrequency != double.MinValue && m_dPFHighSideFrequency == oDFRTestResults.RequestedFrequency)
                        {
                            m_dPFHighSideValue = oDFRTestResults.PowerFactor;
                        }

                        // Runs only after both side values are known and while the row-1
                        // power-factor cell is still empty; the interpolated value is converted
                        // like the per-row values and written into row 1 at CINTERPOLATEDPF.
                        if (m_dPFLowSideValue != double.MinValue && m_dPFHighSideValue != double.MinValue && oGrid[1, CDFRPOWERFACTOR].Text.Length == 0)
                        {
                            m_dPFInterpolated = InterpolatedPF();
                            currentPf = PowerFactorTestBase.ConvertPfPercent(m_dPFInterpolated);

                            if (currentPf == double.MinValue)
                            {
                                currentPf = 0.0;
                            }
                            oGrid[1, CINTERPOLATEDPF].Text = FormatValueOrZero(currentPf, POWERFACTOR_FMT);
                        }
                        // Only the results-grid pass redraws the plot, so a final result is
                        // plotted once even though both grids are updated.
                        if (bIsLab == false)
                        {
                            PlotDFRResults();
                        }
                    }

                    // Fits the columns to the new content and reruns layout, since column widths
                    // decide each grid's ExactWidth and the form width.
                    oGrid.ColWidths.ResizeToFit(GridRangeInfo.Cols(1, (bIsLab) ? CR2CURRENT : CDFRCAPACITANCE));
                    DoLayout();
                    break;

                case DfrTestingState.UserCancelled:
                case DfrTestingState.NAKOccurred:
                    //Note: If testing made it thru at least 1 row, don't need to do this
                    if (iGridRows >= 3 && oGrid[iGridRows, RWATTS].Text == SR.EM4kMsg_TestStarting)
                    {
                        string sMsg = string.Empty;
                        if (eTestingState == DfrTestingState.UserCancelled)
                        {
                            sMsg = SR.TestProgress_DFR_UserCancelled;
                        }
                        else if (eTestingState == DfrTestingState.NAKOccurred)
                        {
                            sMsg = SR.TestProgress_DFR_TestStopped;
                        }
                        oGrid[iGridRows, ErrorMessageColumnIdx].Text = sMsg;
                    }
                    break;
            }
        }
        /// <summary>
        /// Formats with sFormat when the base-10 exponent is between -2 and 2, gives "*" for
        /// double.MinValue, and formats 0 with sFormat. Larger exponents pick a pattern with one,
        /// two or three leading digit placeholders from the exponent's remainder mod 3; C#'s %
        /// keeps the sign. Examples: 1234 (exp 3) → "#.0e+0", 12345 (exp 4) → "##.0e+0", 0.000123
        /// (exp -4, -4 % 3 = -1) → "###.0e+0".
        /// </summary>
        public static string EngineeringFormat(double dValue, string sFormat)
        {
            string sFormatNE = "#.0e+0";
            if (dValue.Equals(0.0))
                return dValue.ToString(sFormat);
            if (dValue == double.MinValue)
                return "*";
            int iExponent = (int)Math.Floor(Math.Log10(Math.Abs(dValue)));
            if (Math.Abs(iExponent) < 3)
            {
                sFormatNE = sFormat;
            }
            else
            {
                int iFormatType = iExponent % 3;
                switch (iFormatType)
                {
                    case -2:
                    case 1:
                        sFormatNE = "##.0e+0";
                        break;
                    case -1:
                    case 2:
                        sFormatNE = "###.0e+0";
                        break;
                }
            }
            return dValue.ToString(sFormatNE);
        }

        private string FormatValueOrZero(double dValue, string sFormat)
        {
            //If the computed value is zero, just display zero, don't
            //apply formatting from constants. (like .000 vs. .0 for voltage)
            if (dValue == 0.0)
            {
                // Exactly zero is shown as "0" instead of the constant's padded form such as
                // "0.000".
                return ((int)dValue).ToString();
            }
            return dValue.ToString(sFormat);
        }

        /// <summary>
        /// Linear interpolation at the line frequency between the two bracket readings. Example:
        /// 0.5 at 10 Hz and 0.8 at 100 Hz with a 60 Hz line give 0.5 + 0.3 × 50/90 ≈ 0.667. Callers
        /// must check that both side values are set, as UpdateDFRResultsGrid does.
        /// </summary>
        private double InterpolatedPF()
        {
            return (m_dPFLowSideValue +
                ((m_dPFHighSideValue - m_dPFLowSideValue) *
                ((m_dLineFrequency - m_dPFLowSideFrequency) / (m_dPFHighSideFrequency - m_dPFLowSideFrequency))));
        }
        #endregion

        protected override string SetMsgDFRTestStarting(SEVMSTestResults oTestResults)
        {
            string sStatus = "";

            //Clear out any left-over message from a previous voltage not achieved situation
            if (m_bVoltageNotAchieved)
            {
                sStatus = TestStatusLabelCtrl.Text;
                m_bVoltageNotAchieved = false;
            }

            if (oTestResults.InitializingInstrument)
            {
                sStatus = SR.TestProgress_InitializingForLowFrequency;
                RowBeingTestedLabelCtrl.Text = string.Empty;
            }
            else
            {
                // For a measurement row the status string stays empty unless the warning above was
                // kept, and the row label shows the row's grid number and frequency.
                RowBeingTestedLabelCtrl.Text = string.Format(SR.TestProgress_TestingRowXHz, 
                    m_cTestParams[oTestResults.SEVMSTestParametersIdx].GridRow, 
                    ((DFRTestParameters)m_cTestParams[oTestResults.SEVMSTestParametersIdx]).Frequency);
            }
            return sStatus;
        }

        protected override string SetMsgDFRTestVoltageNotReached(SEVMSTestResults oTestResults)
        {
            // Unlike the other status builders, these two pick the parameter row by
            // NumberOfRowsTested, the count of finished rows, instead of the result's own
            // parameter index.
            m_bVoltageNotAchieved = true;
            return string.Format(SR.TestProgress_RequestedVoltageNotReached, 
                m_cTestParams[NumberOfRowsTested].GridRow,
                ((DFRTestParameters)m_cTestParams[NumberOfRowsTested]).Frequency);
        }

        protected override string SetMsgDFRTestVoltageNotReached_Retrying(SEVMSTestResults oTestResults)
        {
            return string.Format(SR.TestProgress_RequestedVoltageNotReached_Retrying,                 
                m_cTestParams[NumberOfRowsTested].GridRow,
                ((DFRTestParameters)m_cTestParams[NumberOfRowsTested]).Frequency);
        }

        /// <summary>
        /// Status text for a finished row: a fixed message for the initialisation row, otherwise
        /// the row's grid number and frequency looked up by the result's parameter index.
        /// </summary>
        protected override string SetMsgDFRTestDone(SEVMSTestResults oTestResults)
        {
            string sStatus = "";

            if (oTestResults.InitializingInstrument)
            {
                sStatus = SR.TestProgress_LowFrequencyInitializationComplete;
            }
            else
            {
                int iRowNumber = oTestResults.SEVMSTestParametersIdx;
                sStatus = string.Format(SR.TestProgress_TestCompletedForRowXYHz,
                    m_cTestParams[iRowNumber].GridRow,
                    ((DFRTestParameters)m_cTestParams[iRowNumber]).Frequency);
            }
            return sStatus;
        }

        #region User control
        /// <summary>
        /// Action to take when the Run/Continue button is clicked.
        /// </summary>
        protected override void btnRunContinue_Click(object sender, EventArgs e)
        {
            // Clears any skip request left from an earlier run before starting; the flag is shared
            // with the instrument and is only changed under its lock.
            lock (m_oInstrument.InstrumentLock)
            {
                m_oInstrument.SkipFrequency = false;
            }

            //Check to see if the new DMS sensor is present before trying to 
            //get the temperature.  This is used to select up-to-date temperature requests below.
            ushort ushPanelStatus = 0;
            try
            {
                // Bit 0x1000 of the panel cable status says whether the temperature/humidity
                // sensor is present. If the query fails with a NAK, the sensor is treated as
                // absent and the run still proceeds.
                if (m_oInstrument.GetPanelCableStatus(out ushPanelStatus))
                {
                    m_bTempHumiditySensorInstalled = ((ushPanelStatus & 0x1000)>0) ? true : false;
                }
            }
            catch (NakException)
            {
                m_bTempHumiditySensorInstalled = false;
            }
            // Collects the starting conditions. When the dialog is accepted they are also copied
            // into the final conditions as defaults, so the final set holds values even if it is
            // not edited later.
            if (GetTemperature(m_oInitialTestConditions, true))
            {
                //Copy the respones into the "End" temperature as default for 
                //TE 360 which will not update this afterward. (SFRA 6 will update afterward)
                m_oFinalTestConditions.AirTemperature = m_oInitialTestConditions.AirTemperature;
                m_oFinalTestConditions.Humidity = m_oInitialTestConditions.Humidity;
                m_oFinalTestConditions.InternalTemperature = m_oInitialTestConditions.InternalTemperature;
                m_oFinalTestConditions.TimeStamp_UTC = m_oInitialTestConditions.TimeStamp_UTC;
            }
            // The base handler runs whether or not the temperature dialog was accepted.
            base.btnRunContinue_Click(sender, e);
        }

        /// <summary>
        /// Skip Frequency button clicked
        /// </summary>
        protected override void btnSkipFrequency_Click(object sender, EventArgs e)
        {
            // The skip request is only raised after the user confirms; declining leaves the
            // instrument flag untouched.
            if (ConfirmButtonAction(SR.TestProgress_DFR_DoYouWantToSkipThisFrequency) == false)
            {
                return;
            }

            lock (m_oInstrument.InstrumentLock)
            {
                m_oInstrument.SkipFrequency = true;
            }
        }

        /// <summary>
        /// Stop Test button clicked 
        /// </summary>
        protected override void btnStopTest_Click(object sender, EventArgs e)
        {
            // Stopping needs the same confirmation; declining returns without calling the base
            // stop handler.
            if (ConfirmButtonAction(SR.TestProgress_DFR_DoYouWantToStopTheTest) == false)
            {
                return;
            }
            base.btnStopTest_Click(sender, e);
        }
        #endregion


        /// <summary>
        /// Shows the conditions dialog on a copy of the given conditions. It stamps the original
        /// with the current UTC time first, even if the dialog is cancelled. It writes air,
        /// humidity and apparatus temperature back only on OK and returns true only then.
        /// </summary>
        private bool GetTemperature(DFRTestConditions oDFRTestConditions, bool bInitialConditions = false)
        {
            DFRTestConditions oEditDFRTestConditions = oDFRTestConditions.Copy(null, true);

            bool bReturn = false;

            //Changed this so it updates the time-stamp for either the "Beginning" or "End" test conditions
            //SFRA 6 tests will up update the "End" conditions again with new readings.
            oDFRTestConditions.TimeStamp_UTC = DateTime.UtcNow;

            using (TemperatureDialog oTemperatureDialog = new TemperatureDialog(oEditDFRTestConditions, m_bTempHumiditySensorInstalled, bInitialConditions))
            {
                oTemperatureDialog.StartPosition = FormStartPosition.CenterParent;
                if (oTemperatureDialog.ShowDialog(this) == DialogResult.OK)
                {
                    oDFRTestConditions.AirTemperature = oTemperatureDialog.AirTemperature;
                    oDFRTestConditions.Humidity = oTemperatureDialog.Humidity;
                    oDFRTestConditions.InternalTemperature = oTemperatureDialog.ApparatusTemperature;
                    bReturn = true;
                }
            }
            return bReturn;
        }

        protected override void SetButtonsState(eTestRunState eState)
        {
            // Skip-frequency is disabled first on every state change and re-enabled only for the
            // DFRUserSkippableFrequency state at the end.
            ConfigureButton(SkipFrequency, false);

            base.SetButtonsState(eState);
            switch (eState)
            {
                case eTestRunState.HaveResults:
                case eTestRunState.NoResults:
                    //Fix for a bug with the test stopping prematurely when all the frequencies are skipped using the "SkipFrequency" button.
                    int iResultsPassed = 0;
                    int iFreqSkipped = 0;
                    // Counts results excluding initialisation rows, so iRowTested is the number of
                    // real frequencies. Example: 5 results with 1 initialisation row give 4 rows
                    // to compare against.
                    int iRowTested = m_cTestResults.Length;
                    foreach (DFRTestResults oDFRTestResults in m_cTestResults)
                    {
                        if (oDFRTestResults.InitializingInstrument == true)
                        {
                            iRowTested--;
                            continue;
                        }
                        //Flagging the tests that passed and the ones that were skipped
                        if (oDFRTestResults.Status == TEST_STATUS.COMPLETE)
                        {
                            iResultsPassed++;
                        }
                        else if (oDFRTestResults.Status == TEST_STATUS.FREQ_NOT_ATTAINED)
                        {
                            iFreqSkipped++;
                        }
                    }
                    // Without a single completed frequency there is nothing to accept: the accept
                    // button is disabled, the row count reset, and the final-conditions prompt and
                    // partial-results dialog are skipped.
                    if (iResultsPassed == 0)
                    {
                        ConfigureButton(AcceptResultsBtnCtrl, false);
                        NumberOfRowsTested = 0;
                        return;
                    }

                    //Get after test temperature conditions
                    GetTemperature(m_oFinalTestConditions);

                    //Update to include TEST_ERROR status in partial results.
                    if (iResultsPassed < iRowTested)
                    {
                        AcceptResultsBtnCtrl.Text = SR.TestProgress_AcceptPartialResults;
                        StringBuilder sb = new StringBuilder();
                        sb.Append(SR.TestProgress_ResultsNotRecordsForAllFrequencies);
                        sb.Append(Environment.NewLine);

                        foreach (DFRTestResults oDFRTestResults in m_cTestResults)
                        {
                            if (oDFRTestResults.InitializingInstrument == false)
                            {
                                string TerminationCode = string.Empty;
                                switch (oDFRTestResults.Status)
                                {
                                    case TEST_STATUS.COMPLETE:
                                        TerminationCode = SR.TestProgress_HaveResults;
                                        break;

                                    case TEST_STATUS.FREQ_NOT_ATTAINED:
                                        TerminationCode = SR.TestProgress_TargetVoltageNotAchieved;
                                        break;

                                    case TEST_STATUS.TEST_ERROR:
                                        TerminationCode = SR.TestProgress_FrequencySkipped_TestingErrors;
                                        break;

                                    case TEST_STATUS.USER_SKIP_FREQUENCY:
                                        TerminationCode = SR.TestProgress_UserSkippedFrequency;
                                        break;

                                    case TEST_STATUS.READY:
                                        TerminationCode = SR.TestProgress_FrequencyNotYetTested;
                                        break;

                                    case TEST_STATUS.STOPPED:
                                        // Message M7 on a stopped row is reported as a user stop;
                                        // any other message on a stopped row is reported as a
                                        // system failure.
                                        if (oDFRTestResults.Message == EM4kMsg.M7)
                                        {
                                            TerminationCode = SR.TestProgress_TestStoppedByUser;
                                        }
                                        else
                                        {
                                            TerminationCode = SR.TestProgress_SystemFailure;
                                        }
                                        break;
                                }
                                // Frequency right-aligned in 10 characters with up to five
                                // decimals, then the reason text.
                                sb.Append(string.Format("   {0,10:0.#####} - {1}", oDFRTestResults.RequestedFrequency, TerminationCode));
                                sb.Append(Environment.NewLine);
                            }
                        }
                        sb.Append(Environment.NewLine);
                        sb.Append(SR.TestProgress_TakeOneOfTheseActions);
                        sb.Append(Environment.NewLine);
                        sb.Append(string.Format("   1. {0} - {1}",
                            SR.TestProgress_AcceptPartialResults,
                            SR.TestProgress_AcceptResultsThatWereObtained));
                        sb.Append(Environment.NewLine);
                        sb.Append(string.Format("   2. {0} - {1}",
                            SR.TestProgress_DiscardResults,
                            SR.TestProgress_DiscardAllResults));
                        string sCaption = SR.TestProgress_IncompleteResults;
                        MessageBox.Show(sb.ToString(), sCaption, MessageBoxButtons.OK);
                    }//if(iResultsPassed < iTestResults)
                    break;
                case eTestRunState.DFRUserSkippableFrequency:
                    ConfigureButton(SkipFrequency, true);
                    break;
            }
        }
        #region DFR Plot

        private void InitializeDfrPlot()
        {
            SetupXAxis();
            // Plot colours, grid lines and line thickness come from the session preferences; the X
            // axis is set first because it only depends on the test parameters.
            ResultsPlot.DataViews[0].FillInside.Brush.SolidColor = Dta.SessionPreferences.PlotBackColor;
            ResultsPlot.DefaultGridLineColor = Dta.SessionPreferences.PlotGridColor;
            ResultsPlot.XAxes[0].GridLines.Major.Visible = Dta.SessionPreferences.ShowPlotGridLines;
            ResultsPlot.YAxes[0].GridLines.Major.Visible = Dta.SessionPreferences.ShowPlotGridLines;
            ResultsPlot.YAxes[1].GridLines.Major.Visible = Dta.SessionPreferences.ShowPlotGridLines;

            for ( int iChannel = 0; iChannel < ResultsPlot.Channels.Count; iChannel++ )
            {
                PlotPen oPlotPen = ((PlotChannelTrace)ResultsPlot.Channels[iChannel]).Trace;
                if (oPlotPen != null )
                {
                    oPlotPen.Thickness = (double)Dta.SessionPreferences.PlotLineThickness;
                }
            }
            //Power factor is the first channel
            ResultsPlot.Channels[0].Visible = true;

            //Capacitance is the second channel  
            ResultsPlot.Channels[1].Visible = true;
            
            // Draws whatever results already exist, which also sets up the Y axes through
            // SetupYAxis.
            PlotDFRResults();
            return;
        }

        /// <summary>
        /// The X range spans the lowest to highest measurement frequency, ignoring initialisation
        /// rows. Example: 0.001 to 1000 Hz gives Min 0.001 and Span 999.999, labelled with 3
        /// decimals. An empty parameter list leaves the axis unchanged.
        /// </summary>
        private void SetupXAxis()
        {
            if (m_cTestParams.Length == 0)
                return;
            double dMin = double.MaxValue;
            double dMax = double.MinValue;
            for (int r = 0; r < m_cTestParams.Length; r++)
            {
                if (((DFRTestParameters)m_cTestParams[r]).InitializingInstrument == false)
                {
                    dMin = Math.Min(dMin, ((DFRTestParameters)m_cTestParams[r]).Frequency);
                    dMax = Math.Max(dMax, ((DFRTestParameters)m_cTestParams[r]).Frequency);
                }
            }
            ResultsPlot.XAxes[0].Min = dMin;
            ResultsPlot.XAxes[0].Span = (dMax - dMin);

            ResultsPlot.XAxes[0].TitleText = SR.TestDFR_FrequencyAndUnitLabel.Replace('\n', ' ');
            ResultsPlot.XAxes[0].ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.PrecisionStyle;
            ResultsPlot.XAxes[0].ScaleDisplay.TextFormatting.PrecisionStyle = Solvonex.Types.PrecisionStyle.DecimalPlaceStyle;
            ResultsPlot.XAxes[0].ScaleDisplay.TextFormatting.Precision = 3;
        }

        private void SetupYAxis()
        {
            //Set Y axis labels to match preferences
            string sLeftYAxisLabel = Dta7DataModelLib.Localizer.EnumString(typeof(ELossFactorDisplay), Dta.SessionPreferences.LossFactorDisplay, "MEAS");
            // The left axis is titled with the loss-factor label from preferences, the right axis
            // with capacitance in nF.
            string sRightYAxisLabel = Dta7DataModelLib.Localizer.EnumString(typeof(EM4K_CapIndUnits), EM4K_CapIndUnits.nF);
            string sRightYAxisTitle = string.Format("{0}\n[{1}]", SR.EDfrParameterModel_Capacitance, sRightYAxisLabel);

            ResultsPlot.YAxes[0].TitleText = sLeftYAxisLabel;
            ResultsPlot.YAxes[1].TitleText = sRightYAxisTitle;

            //Sort out Y axis scaling
            double dValue = 0.0;
            double dMinValuPF = double.MaxValue;
            double dMaxValuePF = double.MinValue;
            double dMinValueCap = double.MaxValue;
            double dMaxValueCap = double.MinValue;
            int iCountCap = 0;
            int iCountPf = 0;
            // Only COMPLETE measurement rows with positive values count toward the ranges,
            // matching what PlotDFRResults draws as points.
            for (int r = 0; r < m_cTestParams.Length; r++)
            {
                if (!((DFRTestParameters)m_cTestParams[r]).InitializingInstrument)
                {
                    DFRTestResults oDFRTestResults = ((DFRTestResults)m_cTestResults[r]);
                    if (oDFRTestResults.Status == TEST_STATUS.COMPLETE)
                    {
                        dValue = PowerFactorTestBase.ConvertPfPercent(oDFRTestResults.PowerFactor);
                        if (dValue > 0)
                        {
                            dMinValuPF = Math.Min(dMinValuPF, dValue);
                            dMaxValuePF = Math.Max(dMaxValuePF, dValue);
                            iCountPf++;
                        }

                        if (oDFRTestResults.Capacitance > 0)
                        {
                            dMinValueCap = Math.Min(dMinValueCap, (oDFRTestResults.Capacitance >= 0) ? oDFRTestResults.Capacitance : 0);
                            dMaxValueCap = Math.Max(dMaxValueCap, oDFRTestResults.Capacitance);
                            iCountCap++;
                        }
                    }
                }
            }//for
            
            if( iCountPf > 0 )
            {
                // Each range is rounded out to whole decades. If both ends land on the same
                // decade, for example all values exactly 0.1, the maximum is raised tenfold so the
                // span is not zero.
                dMinValuPF = AdjustMin(dMinValuPF);
                dMaxValuePF = AdjustMax(dMaxValuePF);

                if (dMinValuPF == dMaxValuePF)
                {
                    dMaxValuePF *= 10.0;
                }

                //Check to see if min/max values need to be reset
                if ((dMinValuPF < m_dYAxisPFMin) || (dMaxValuePF > m_dYAxisPFMax))
                {
                    m_dYAxisPFMin = dMinValuPF;
                    m_dYAxisPFMax = dMaxValuePF;
                    AdjustYAxes(CHNL_PF, m_dYAxisPFMin, m_dYAxisPFMax);
                }
            }

            if (iCountCap > 0)
            {
                dMinValueCap = AdjustMin(dMinValueCap);
                dMaxValueCap = AdjustMax(dMaxValueCap);

                if (dMinValueCap == dMaxValueCap)
                {
                    dMaxValueCap *= 10.0;
                }

                //Check to see if min/max values need to be reset
                if ((dMinValueCap < m_dYAxisCapMin) || (dMaxValueCap > m_dYAxisCapMax))
                {
                    m_dYAxisCapMin = dMinValueCap;
                    m_dYAxisCapMax = dMaxValueCap;
                    AdjustYAxes(CHNL_CAP, m_dYAxisCapMin, m_dYAxisCapMax);
                }
            }
        }

        /// <summary>
        /// For readability, lets make sure Log axis always go with a even order magnitude
        /// </summary>
        private void AdjustYAxes(int iChnlIdx, double dMinValue, double dMaxValue)
        {
            double dMin = 0.0;
            double dMax = 0.0;
            double dSpan = 1.0;
            int iPrecision = 0;

            if (dMinValue != double.MinValue && dMaxValue != double.MinValue)
            {
                dSpan = dMaxValue - dMinValue;
                dMin = dMinValue;
                dMax = dMaxValue;
                dSpan = dMax - dMin;

                double minPower = dMin == 0 ? 0 : Math.Log10(Math.Abs(dMin));
                double maxPower = dMax == 0 ? 0 : Math.Log10(Math.Abs(dMax));

                if ((minPower < 0) && (maxPower < 0))
                {
                    iPrecision = (int)Math.Abs(Math.Min(minPower, maxPower));
                }
                else if (minPower < 0)
                {
                    iPrecision = (int)Math.Abs(minPower);
                }
                else if (maxPower < 0)
                {
                    iPrecision = (int)Math.Abs(maxPower);
                }
            }
            //Y axes need to be independent depending on results.
            ResultsPlot.YAxes[iChnlIdx].Min = dMin;
            ResultsPlot.YAxes[iChnlIdx].Span = dSpan;
            ResultsPlot.YAxes[iChnlIdx].ScaleDisplay.TextFormatting.Precision = iPrecision;
        }

        /// <summary>
        /// Rounds down to a power of ten, for example 0.0345 → 0.01. The value must be positive;
        /// SetupYAxis only passes values greater than 0.
        /// </summary>
        private double AdjustMin(double dValue)
        {
            //Set log axis to even power of ten
            double log = Math.Floor(Math.Log10(dValue));
            return (Math.Pow(10, log));
        }

        /// <summary>
        /// Rounds up to a power of ten, for example 0.0345 → 0.1; an exact power of ten is returned
        /// unchanged.
        /// </summary>
        private double AdjustMax(double dValue)
        {
            //Set log axis to even power of ten
            double log = Math.Ceiling(Math.Log10(dValue));
            return (Math.Pow(10, log));
        }

        /// <summary>
        /// Rebuilds both traces from the full result arrays on every call instead of appending. It
        /// rescales the Y axes first, so the axes match the data about to be drawn.
        /// </summary>
        private void PlotDFRResults()
        {
            ResultsPlot.ClearAllData();
            
            SetupYAxis();

            PlotChannelTrace plotPF = (PlotChannelTrace)ResultsPlot.Channels[CHNL_PF];
            PlotChannelTrace plotCapacitance = (PlotChannelTrace)ResultsPlot.Channels[CHNL_CAP];

            for (int r = 0; r < m_cTestParams.Length; r++)
            {
                if (((DFRTestParameters)m_cTestParams[r]).InitializingInstrument == false)
                {
                    DFRTestResults oDFRTestResults = ((DFRTestResults)m_cTestResults[r]);
                    switch (oDFRTestResults.Status)
                    {
                        case TEST_STATUS.COMPLETE:
                            if (plotPF.Visible)
                            {
                                double dPowerFactor = PowerFactorTestBase.ConvertPfPercent(oDFRTestResults.PowerFactor);
                                // Non-positive readings are added as null points, which leave a
                                // gap at that frequency instead of dropping to zero.
                                if (dPowerFactor > 0)
                                {
                                    plotPF.AddXY(oDFRTestResults.RequestedFrequency, dPowerFactor);
                                }
                                else
                                {
                                    plotPF.AddNull(oDFRTestResults.RequestedFrequency);
                                }
                            }
                            if (plotCapacitance.Visible)
                            {
                                double dCapacitance = oDFRTestResults.Capacitance;
                                if (dCapacitance > 0)
                                {
                                    plotCapacitance.AddXY(oDFRTestResults.RequestedFrequency, dCapacitance);
                                }
                                else
                                {
                                    plotCapacitance.AddNull(oDFRTestResults.RequestedFrequency);
                                }
                            }
                            break;
                        // Rows with errors or user skips also get gaps. Rows in any other status,
                        // such as not yet tested or frequency not attained, add nothing to either
                        // trace.
                        case TEST_STATUS.TEST_ERROR:
                        case TEST_STATUS.USER_SKIP_FREQUENCY:
                            if (plotPF.Visible)
                            {
                                plotPF.AddNull(oDFRTestResults.RequestedFrequency);
                            }
                            if (plotCapacitance.Visible)
                            {
                                plotCapacitance.AddNull(oDFRTestResults.RequestedFrequency);
                            }
                            break;
                    }//switch
                }//if
            }//for
            return;
        }       
        #endregion
    }//class
}//namespace
