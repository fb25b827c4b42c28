/*
 * Runs one tap changer test from a dialog and shows its progress and results. The Run button
 * checks the cable, resets the counters and clears old results, then starts the background worker.
 * The worker locks the instrument and hands control to m_oInstrument.RunTest. Progress reports
 * come back on the UI thread to backgroundWorker_ProgressChanged, which updates the amp meter, the
 * status text and the tap position label. On the done message it replots the amps against time,
 * rebuilds the 10 ms table and advances the progress bar. NumberOfRowsTested, advanced by those
 * messages, picks through PlotResultsIndex which winding's results are plotted. SetupXAxis must
 * run before plotting, because it sets m_dSecondsPerTapChanger.
 */
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaInstrument;
using Obsaro.UI.Grid;
using CysaRo;
using Obsaro.SFRA6DataModel;
using Obsaro.DtaCommon;
using Obsaro.Plotting.Preferences;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using log4net;
using Solvonex.Classes;
using Solvonex.Instrumentation.Plotting;
using Solvonex.Types;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class OltcDRMTestProgress : BaseTestProgress, ICellChangeListener
    {
        #region Constants
        /// <summary>
        /// Row indices chained from RCOLHDRS, which is declared below; declaration order does not
        /// matter for C# constants. RWATTS is 2, RSAMPLINGDURATION 3, RMAXVOLTS 4 and RMAXAMPS 5.
        /// </summary>
        protected const int RWATTS = RCOLHDRS;
        protected const int RSAMPLINGDURATION = RCOLHDRS + 1;
        protected const int RMAXVOLTS = RSAMPLINGDURATION + 1;
        protected const int RMAXAMPS = RMAXVOLTS + 1;

        /// <summary>
        /// Grid row 1 holds the measured-value label and its combo box. Row 0 is hidden when the
        /// grid is initialized.
        /// </summary>
        protected const int RMEASUREDVALUE = 1;
        /// <summary>
        /// Row 2 holds the column headers. The same value is used as the header and frozen row
        /// count, and as the RowCount that leaves no data rows, so resetting RowCount to it removes
        /// every tabulated row.
        /// </summary>
        protected const int RCOLHDRS = 2;
        /// <summary>
        /// First data row (3), directly under the column headers; RefreshTabulationGrid starts
        /// filling here.
        /// </summary>
        protected const int ROLTCDRMFIRSTDATA = RCOLHDRS + 1;

        /// <summary>
        /// Column layout. The label covers columns 1-2 and the combo covers 3 through
        /// CMEASUREDVALUEEND (6). In the data rows the tap position covers columns 1-2, time is
        /// column 3, and phases A, B and C are columns 4, 5 and 6.
        /// </summary>
        protected const int CMEASUREDVALUELABEL = 1;
        protected const int CMEASUREDVALUE = CMEASUREDVALUELABEL + 2;
        protected const int CMEASUREDVALUEEND = CMEASUREDVALUE + 3;
        protected const int CTAPPOSITION = 1;
        protected const int CTIME = CTAPPOSITION + 2;
        protected const int CPHASEA = CTIME + 1;
        protected const int CPHASEB = CPHASEA + 1;
        protected const int CPHASEC = CPHASEB + 1;

        /// <summary>
        /// Index of the plotted amps channel. It is also passed to AdjustYAxes as the Y axis index,
        /// so channel 0 and Y axis 0 are treated as one pair.
        /// </summary>
        private const int CHNL_AMPS1 = 0;

        /// <summary>
        /// Indices into ResultsTabPanel.TabPages; they must match the order of the tab pages in the
        /// panel.
        /// </summary>
        protected const int TAB_PLOT = 0;
        protected const int TAB_GRID = 1;
        protected const int TAB_WAVEFORM = 2;
        protected const int TAB_LAB = 3;
        #endregion Constants

        #region Fields
        /// <summary>
        /// Identifies the tap changer nameplate looked up in m_oModel to turn step numbers into
        /// position text.
        /// </summary>
        protected System.Guid m_oTCId = System.Guid.Empty;
        protected DataModel m_oModel;
        /// <summary>
        /// Sub-test counter: reset when a run starts, advanced when a user response is entered or a
        /// tap move is skipped, and passed to RefreshGrid.
        /// </summary>
        private int m_iSubTestIdx;
        /// <summary>
        /// Number of equal steps the progress bar is split into: tap changer steps times windings,
        /// set once in the constructor.
        /// </summary>
        private int m_iNumTestProgressSegments;

        /// <summary>
        /// Seconds of samples allotted to one tap step on the plot. SetupXAxis recomputes it from
        /// the results; 10 s is only the starting value.
        /// </summary>
        private double m_dSecondsPerTapChanger = 10.0;
        /// <summary>
        /// Current Y axis bounds, started at the opposite extremes so that the first non-empty
        /// result set replaces them. They are not reset when a new run starts.
        /// </summary>
        private double m_dYAxisAmps1Min = double.MaxValue;
        private double m_dYAxisAmps2Max = double.MinValue;
        private EOltcDRMMeasurementChoice m_eMeasurementChoice;
        /// <summary>
        /// Bound to the combo cell in the results grid; picks whether the table shows amps, volts
        /// or their ratio, and which units the headers use.
        /// </summary>
        public EOltcDRMMeasurementChoice MeasuredValueChoice
        {
            get => m_eMeasurementChoice;
            set => m_eMeasurementChoice = value;
        }
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Reads m_cTestParams[0] as OltcDRMTestParameters, so at least one parameter set of that
        /// type is needed before the dialog is built.
        /// </summary>
        public OltcDRMTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams,
            TestParameters[] cTestParams, TestResults[] cTestResults,
            List<Test.GridRowList> cDisplayList, DataModel oModel, System.Guid oTCId)
            : base(oInstrument, oConfigParams, cTestParams, cTestResults, cDisplayList)
        {
            m_oModel = oModel;
            m_oTCId = oTCId;

            // The instrument, not the user, sets the voltage for this test.
            m_bUserIsControllingVoltage = false;

            // The reverse-order and automatic tap movement options do not apply here; the auto
            // movement box is also forced unchecked.
            RunInReverseOrderChkBoxCtrl.Visible = false;
            AutoLTCMovementChkBoxCtrl.Enabled = false;
            AutoLTCMovementChkBoxCtrl.Checked = false;

            // Initialize the total number of segments that make up the progress bar.
            OltcDRMTestParameters oCurrTestParams = (OltcDRMTestParameters)m_cTestParams[0];
            // Steps between start and end, in either direction. Example: start 12 and end 5 give 7
            // steps; with 3 windings that is 21 progress segments.
            int iNumTapChangerSteps = System.Math.Abs(oCurrTestParams.StartingTapPosition - oCurrTestParams.EndingTapPosition);
            int iNumWindings = m_cTestParams.Length;
            m_iNumTestProgressSegments = iNumTapChangerSteps * iNumWindings;

            // A grid gaining or losing its vertical scrollbar changes its width, so the layout is
            // redone to fit the scrollbar in.
            ResultsGrid.ScrollbarsVisibleChanged += VerticalScrollBarChanged;
            LabGrid.ScrollbarsVisibleChanged += VerticalScrollBarChanged;
        }

        /// <summary>
        /// Shared handler for both grids' scrollbar visibility events.
        /// </summary>
        private void VerticalScrollBarChanged(object sender, EventArgs e)
        {
            DoLayout();
        }
        #endregion Constructors

        #region Base Overrides

        /// <summary>
        /// Builds the left meter as an amp-scale meter; UpdateMeters later feeds it values
        /// converted to amps.
        /// </summary>
        protected override void ConfigureMeters()
        {
            double dMaxAmps = GetAmpsMax();
            m_oLeftMeter = new TestProgressMeter(LeftMeter, "AmpsMeter", TestProgressMeter.ScaleUse.Amp);
        }

        /// <summary>
        /// Base literals are set first, so the title, meter labels and tab captions set here
        /// replace any base text.
        /// </summary>
        protected override void InitializeLiterals()
        {
            base.InitializeLiterals();

            Text = LocalizedStrings.SR.TestProgress_OLTCDRMTest;
            LeftMeterLabelCtrl.Text = LocalizedStrings.SR.TestProgress_CurrentAmps;
            LeftMeterUnitsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_Amps;

            ResultsTabPanel.TabPages[TAB_PLOT].Text = LocalizedStrings.SR.TestDFR_LinkPlot;
            ResultsTabPanel.TabPages[TAB_GRID].Text = LocalizedStrings.SR.TestDFR_LinkTable;
            ResultsTabPanel.TabPages[TAB_WAVEFORM].Text = LocalizedStrings.SR.TestDFR_Waveform;
            ResultsTabPanel.TabPages[TAB_LAB].Text = LocalizedStrings.SR.TestDFR_Lab;
        }

        /// <summary>
        /// Lets the base lay out its controls first, because DoLayout positions the results panel
        /// relative to Grid1 and LeftMeter.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            DoLayout();
        }

        /// <summary>
        /// Places the results tabs to the right of the left-hand controls and centres each grid in
        /// the tab area. It then resizes the form so the right margin matches the left margin.
        /// </summary>
        private void DoLayout()
        {
            // 10 px gap to the right of whichever is wider, Grid1 or the left meter.
            ResultsTabPanel.Left = System.Math.Max(Grid1.Right, LeftMeter.Right) + 10;
            ResultsTabPanel.Top = LeftMeterLabelCtrl.Top;

            // The grid is sized to its exact content width plus the scrollbar width when a
            // vertical scrollbar shows, so the last column is not hidden under the scrollbar.
            int scrollbarOffset = ResultsGrid.VScroll ? SystemInformation.VerticalScrollBarWidth : 0;

            int gridWidth = ResultsGrid.ExactWidth + scrollbarOffset;
            ResultsGrid.Size = new Size(gridWidth, ResultsTabPanel.DisplayRectangle.Height - 3);
            ResultsGrid.Top = 0;
            // Centres the grid. Example: a 500 px client area and a 400 px grid give Left = 50.
            ResultsGrid.Left = (ResultsTabPanel.ClientRectangle.Width - gridWidth) / 2;

            // Same sizing and centring for the lab grid.
            scrollbarOffset = LabGrid.VScroll ? SystemInformation.VerticalScrollBarWidth : 0;

            gridWidth = LabGrid.ExactWidth + scrollbarOffset;
            LabGrid.Size = new Size(gridWidth, ResultsTabPanel.DisplayRectangle.Height - 3);
            LabGrid.Top = 0;
            LabGrid.Left = (ResultsTabPanel.ClientRectangle.Width - gridWidth) / 2;

            // Amount the form must grow (or shrink, if negative) so the space right of the tabs
            // equals LeftMeter.Left. Example: tabs at 300 with width 500, meter at 12 and form
            // width 780 give a shift of 32.
            int iSHift = ResultsTabPanel.Left + ResultsTabPanel.Width + LeftMeter.Left - this.Width;
            this.Width += iSHift;
            BaseGradientPanel.Width += iSHift;
            ProgressBarCtrl.Width += iSHift;
            // The second progress bar is kept the same width as the first.
            ProgressBar2Ctrl.Width = ProgressBarCtrl.Width;

            // The button panel sits 1 px below the tab panel, so it follows any height change of
            // the tabs.
            PnlButtons.Top = ResultsTabPanel.Bottom + 1;
        }

        /// <summary>
        /// Replaces the base second grid and right meters with the tabbed plot and table. Only the
        /// plot and table tabs are made visible here, and the plot tab is selected.
        /// </summary>
        protected override void InitializeGrid2()
        {
            Grid2.Visible = false;
            RightMetersPanel.Visible = false;

            // initialize the results grid.
            ResultsTabPanel.TabPages[TAB_WAVEFORM].TabVisible = false;
            ResultsTabPanel.TabPages[TAB_LAB].TabVisible = false;
            ResultsTabPanel.Visible = true;

            ResultsTabPanel.SelectedTab = ResultsTabPanel.TabPages[TAB_PLOT];

            if (!Dta.SessionPreferences.ShowDFRLabGrid)
            {
                ResultsTabPanel.TabPages[TAB_LAB].TabVisible = false;
            }
            else
            {
                // With the lab preference on, LabGrid gets the same header layout as ResultsGrid:
                // row and column 0 hidden, RCOLHDRS frozen header rows, exact sizing and no
                // vertical scrollbar. BeginUpdate and EndUpdate batch these changes.
                LabGrid.BeginUpdate();
                LabGrid.UseNewLayoutApproach = true;
                LabGrid.HideRows[0] = true;
                LabGrid.HideCols[0] = true;
                LabGrid.BackColor = Color.White;
                LabGrid.Dock = DockStyle.None;
                LabGrid.Rows.FrozenCount = RCOLHDRS;
                LabGrid.HeaderRowCount = RCOLHDRS;
                LabGrid.ForceGridToExactSize = true;
                LabGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
                LabGrid.RowCount = RCOLHDRS;

                LabGrid.EndUpdate(false);
            }

            // Axes are styled before the plot is initialized, because InitializeOltcDRMPlot plots
            // any existing results at once. The table is built afterwards.
            ResultsPlot.Dock = DockStyle.Fill;
            InitializePlotAxes();
            InitializeOltcDRMPlot();
            InitializeOltcDRMTabulationGrid();
        }

        /// <summary>
        /// Fixed styling for the plot: the time axis shows 3 fixed decimals starting at 1, and the
        /// amps axis is blue with 2 decimals. AdjustYAxes later replaces that precision and range
        /// from the data. The second Y axis is hidden because only one channel is shown.
        /// </summary>
        private void InitializePlotAxes()
        {
            ResultsPlot.XAxes[0].CanFocus = false;
            ResultsPlot.XAxes[0].Color = Color.Black;
            ResultsPlot.XAxes[0].ContextMenuEnabled = false;
            ResultsPlot.XAxes[0].DockOrder = 0;
            ResultsPlot.XAxes[0].Name = "XAxis_0";
            ((ScaleDisplay)(ResultsPlot.XAxes[0].ScaleDisplay)).GeneratorAuto.FixedMinMaxMajors = true;
            ((TextFormatDouble)(((ScaleDisplay)(ResultsPlot.XAxes[0].ScaleDisplay)).TextFormatting)).Precision = 3;
            ((TextFormatDouble)(((ScaleDisplay)(ResultsPlot.XAxes[0].ScaleDisplay)).TextFormatting)).PrecisionStyle = Solvonex.Types.PrecisionStyle.Fixed;
            ((ScaleTickBase)(((ScaleDisplay)(ResultsPlot.XAxes[0].ScaleDisplay)).TickMajor)).Length = 5;
            ((ScaleRange)(ResultsPlot.XAxes[0].ScaleRange)).Min = 1;
            ((ScaleRange)(ResultsPlot.XAxes[0].ScaleRange)).ScaleType = ScaleType.Linear;
            ResultsPlot.XAxes[0].Title.Font = new Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ResultsPlot.XAxes[0].Title.MarginSpacing = -0.5;
            ResultsPlot.XAxes[0].Title.Visible = true;
            ResultsPlot.XAxes[0].Tracking.AlignFirstStyle = PlotTrackingAlignFirstStyle.Scaled;
            ResultsPlot.XAxes[0].UserCanEdit = false;

            // The Y axis index is held in a local so the block styles axis 0; the same settings
            // would apply to another axis index.
            int iAxisIdx = 0;
            ResultsPlot.YAxes[iAxisIdx].CanFocus = false;
            ResultsPlot.YAxes[iAxisIdx].Color = Color.Blue;
            ResultsPlot.YAxes[iAxisIdx].ContextMenuEnabled = false;
            ResultsPlot.YAxes[iAxisIdx].DockOrder = 0;
            ResultsPlot.YAxes[iAxisIdx].Name = "YAxis_0";
            ((ScaleDisplay)(ResultsPlot.YAxes[iAxisIdx].ScaleDisplay)).GeneratorAuto.FixedMinMaxMajors = true;
            ((TextFormatDouble)(((ScaleDisplay)(ResultsPlot.YAxes[iAxisIdx].ScaleDisplay)).TextFormatting)).Precision = 2;
            ((ScaleTickBase)(((ScaleDisplay)(ResultsPlot.YAxes[iAxisIdx].ScaleDisplay)).TickMajor)).Length = 5;
            ((ScaleTickBase)(((ScaleDisplay)(ResultsPlot.YAxes[iAxisIdx].ScaleDisplay)).TickMinor)).Thickness = 0;
            ((ScaleRange)(ResultsPlot.YAxes[iAxisIdx].ScaleRange)).Min = 1;
            ((ScaleRange)(ResultsPlot.YAxes[iAxisIdx].ScaleRange)).ScaleType = ScaleType.Linear;
            ResultsPlot.YAxes[iAxisIdx].Title.Font = new Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ResultsPlot.YAxes[iAxisIdx].Title.MarginOuter = 0.2;
            ResultsPlot.YAxes[iAxisIdx].Title.MarginSpacing = -1.5;
            ResultsPlot.YAxes[iAxisIdx].Title.TextRotation = Solvonex.Types.PlotAutoRotation.VerticalDown90;
            ResultsPlot.YAxes[iAxisIdx].Title.Visible = true;
            ResultsPlot.YAxes[iAxisIdx].UserCanEdit = false;


            // Hides the second Y axis; only axis 0 carries the amps trace.
            ResultsPlot.YAxes[1].Visible = false;
        }

        /// <summary>
        /// There is no row selection for this test, so the label names the grid row of the first
        /// parameter set, and the current tap position is shown before running.
        /// </summary>
        protected override void InitializeTestRowLabelAndCheckbox()
        {
            // no entry for this, we'll trust the user selected the appropriate rows.
            RunInReverseOrderChkBoxCtrl.Enabled = RunInReverseOrderChkBoxCtrl.Visible = false;

            // Let the user know what tap changer position the TxA is currently at
            // In the event that the current position is at or near one of the extremes, the user is running
            // the risk of having to abort this test because it can't complete because it will be unable to move
            // the necessary number of tap changer positions.
            UpdateCurrentTapChangerPosition(m_oInstrument.LTCPosition);

            // Since this a test that does not support selecting which sub-test steps to perform,
            // display the grid row and label for the entire test.
            RowsSelectedLabelCtrl.Text = string.Format(LocalizedStrings.SR.TestProgress_RowX_Selected, m_cTestParams[0].GridRow);
        }

        /// <summary>
        /// A run starts only from the NoResults or HaveResults states. From any other state the
        /// click only shows the row label. A missing cable blocks the run before any state is
        /// touched.
        /// </summary>
        protected override void btnRunContinue_Click(object sender, EventArgs e)
        {
            RowBeingTestedLabelCtrl.Visible = true;
            // Prevent the run when the OLTC cable is not connected

            if (!IsOLTCCableInserted())
            {
                MessageBox.Show(LocalizedStrings.SR.TestProgress_Oltc_CableRequired,
                    CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // These states mean no worker is running. RunWorkerAsync throws if the
            // BackgroundWorker is already busy.
            if (TestRunState == eTestRunState.NoResults || TestRunState == eTestRunState.HaveResults)
            {
                // make sure the M7 system is properly configured
                if (!GetM7DevelopmentConstraints(m_eTestType))
                    return;

                TestRunStarting();

                // clear some status messages just to get rid of the nonsense there
                TestStatusLabelCtrl.Text = string.Empty;

                // Configure a reset of test progress state stuff
                NumberOfRowsTested = 0;
                m_iSubTestIdx = 0;
                m_iCapacitanceScaleFactor = -1;   // 1 for 200pF, 10 for 2nF, 100 for 200nF
                m_iProgressPercentage = 0;
                // Chained assignment: zeroes the progress bar, NumberOfRowsTested and
                // m_iSubTestIdx in one statement.
                ProgressBarCtrl.Value = NumberOfRowsTested = m_iSubTestIdx = 0;
                m_iCurrentGridRow = 0;

                SetButtonsState(eTestRunState.Running);

                // Clears the plot, the table rows and each winding's tap step results, so data
                // from an earlier run are not mixed into the new one. Each results entry must be
                // an OltcDRMTestResults, or the foreach cast throws.
                ResultsPlot.ClearAllData();
                ResultsGrid.RowCount = RCOLHDRS;
                foreach (OltcDRMTestResults oTestResults in m_cTestResults)
                {
                    oTestResults.TapChangerResults.Clear();
                }

                BackgroundWorkerThread.RunWorkerAsync();
            }
        }

        /// <summary>
        /// While pausing with the partial-results caption showing, the click cancels the worker and
        /// sets a flag. DoWork then closes the dialog with OK once RunTest returns. Otherwise the
        /// click just closes with OK.
        /// </summary>
        protected override void btnAcceptResults_Click(object sender, EventArgs e)
        {
            s_oLog.Debug(string.Format("User accepted {0} test results.", NumberOfRowsTested));

            if (AcceptResultsBtnCtrl.Text == LocalizedStrings.SR.TestProgress_AcceptPartialResults &&
                TestRunState == eTestRunState.Pausing)
            {
                BackgroundWorkerThread.CancelAsync();
                m_bAcceptPartialResultsEvent = true;
                // Returns to Running so the rest of the dialog no longer treats the run as
                // pausing.
                TestRunState = eTestRunState.Running;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Runs on the worker thread. The UI culture is copied so that strings localized during the
        /// run match the dialog's language.
        /// </summary>
        protected override void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            Thread.CurrentThread.CurrentUICulture = m_oCurrentCulture;

            // Defaults to failure, so a run whose RunTest throws does not report the final 100
            // percent.
            e.Result = false;
            m_bAcceptPartialResultsEvent = false;

            // TestStarting tells the first progress report with data to clear the meter and grid
            // and then reset the flag.
            m_oInstrument.TestStarting = true;
            m_oInstrument.PerformMeasurement = false;
            m_iSubTestIdx = 0;

            InitializeTestResultsStatus(m_cTestResults);

            try
            {
                // Lock and unlock are paired in try/finally, so the instrument is released even
                // when RunTest throws.
                Test.DTAInstrument.LockInstrument();
                e.Result = m_oInstrument.RunTest(m_oConfigParams, m_cTestParams, m_cTestResults, worker, e);
            }
            finally
            {
                Test.DTAInstrument.UnlockInstrument();
            }

            // Set by btnAcceptResults_Click when partial results were accepted during a pause.
            if (m_bAcceptPartialResultsEvent)
            {
                DialogResult = DialogResult.OK;
            }

            // if the test completed normally, then update the progress bar
            // to indicate 100 percent complete
            if (((bool)(e.Result)) == true)
            {
                // A report with no user state takes the null branch of ProgressChanged, which sets
                // the bar to 100 percent and hides the row label.
                worker.ReportProgress(100);
            }
        }

        /// <summary>
        /// Raised on the UI thread. The user state is either a MessageSequencer wrapping results or
        /// a TestResults object, and anything not already OltcDRMTestResults is copied into a new
        /// one. The message is then formatted, acted on, and shown in the status label.
        /// </summary>
        protected override void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                // Used as is, with default fields, when the extracted results are null.
                OltcDRMTestResults oDRMResults = new OltcDRMTestResults();

                TestResults oTestResults = null;
                if (e.UserState is MessageSequencer)
                {
                    oTestResults = ((MessageSequencer)(e.UserState)).Message;
                }
                else
                {
                    oTestResults = (TestResults)(e.UserState);
                }

                if (oTestResults is OltcDRMTestResults)
                {
                    oDRMResults = (OltcDRMTestResults)(oTestResults);
                }
                else if (oTestResults != null)
                {
                    // Copies the base results fields into the DRM object, so the rest of the
                    // handler reads one type.
                    oDRMResults.Copy(oTestResults);
                }

                s_oLog.Debug("ProgressChanged(oTestResults): Status=" + oDRMResults.Status + " Message=" + oDRMResults.Message);

                // synchronize the testing and progress bar tx and rx status flags
                if (m_oInstrument.TestStarting)
                {
                    // initialize the test run - clear all the meters and messages, etc
                    ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
                    ResetTestResultsGrid();
                    m_oInstrument.TestStarting = false;
                }

                UpdateMeters(oDRMResults);

                String sMsg = string.Empty;

                // This message's format takes the localized safing error as its argument; every
                // other message takes MsgParameter.
                if ((EM4kMsg.SafeInstrumentFailedWithReason_InDTA) == oDRMResults.Message)
                {
                    sMsg = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oDRMResults.Message),
                        DtaLib.Localizer.EnumString(typeof(EM4kMsg), oDRMResults.MsgSafingError));
                }
                else
                {
                    sMsg = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oDRMResults.Message), oDRMResults.MsgParameter);
                }

                UpdateDeveloperButtons();

                switch (oDRMResults.Message)
                {
                    // Saves the status text so it can be restored when the response arrives. Only
                    // the developer buttons stay usable while waiting.
                    case EM4kMsg.UserMessageRequiresResponse_InDTA:
                        m_sSaveTestStatusLabel = TestStatusLabelCtrl.Text;
                        DisableAndHideAllButtons();
                        EnableDeveloperButtons();
                        break;
                    // Restores the saved status text and the buttons, and counts the response as a
                    // finished sub-test.
                    case EM4kMsg.UserMessageResponseEntered_InDTA:
                        sMsg = m_sSaveTestStatusLabel;
                        DisableDeveloperButtons();
                        SetButtonsState(TestRunState);

                        m_iSubTestIdx++;
                        break;
                    // The failure message is remembered; the check after the switch then replaces
                    // every later status text with it.
                    case EM4kMsg.BenchMaintainenceRequired_InDTA:
                    case EM4kMsg.SafeInstrumentFailed_InDTA:
                        m_eSafeInstrumentFailedMsg = oDRMResults.Message;
                        DisableDeveloperButtons();
                        SetButtonsState(TestRunState);
                        break;
                    // A new set of rows is starting: the meter, table and plot are cleared, and
                    // the label names the row at NumberOfRowsTested when that index is still
                    // within the parameters.
                    case EM4kMsg.TestRows_InDTA:
                        sMsg = DtaLib.Localizer.EnumString(typeof(EM4kMsg), EM4kMsg.TestStarting_InDTA);

                        // Reset the user progress meters, status labels and whatnot
                        ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
                        ResetTestResultsGrid();
                        ResultsPlot.ClearAllData();

                        if (NumberOfRowsTested < m_cTestParams.Length)
                        {
                            RowBeingTestedLabelCtrl.Visible = true;
                            RowBeingTestedLabelCtrl.Text =
                                string.Format(LocalizedStrings.SR.TestProgress_LVTTRTestRowXPhaseY,
                                m_cTestParams[NumberOfRowsTested].GridRow, m_cTestParams[NumberOfRowsTested].TestLabel);
                        } 
                        else
                        {
                            RowBeingTestedLabelCtrl.Visible = false;
                        }

                        RefreshGrid(m_iSubTestIdx);
                        break;
                    // MsgParameter carries the target step number, which the nameplate turns into
                    // position text for the format. Without a nameplate the unformatted string is
                    // shown.
                    case EM4kMsg.ChangingToTapChangerPosition_InDTA:
                        sMsg = DtaLib.Localizer.EnumString(typeof(EM4kMsg), oDRMResults.Message);

                        TapChangerNameplate oTapChanger = m_oModel.FindTapChanger(m_oTCId);
                        if (oTapChanger != null)
                        {
                            string sTapChgrStepPosition = oTapChanger.GetStepPosition(Convert.ToInt32(oDRMResults.MsgParameter), false);
                            sMsg = string.Format(sMsg, sTapChgrStepPosition);
                        }
                        break;
                    // The label is read before the counter is advanced, so it names the row about
                    // to be tested. PlotResultsIndex later uses the advanced count.
                    case EM4kMsg.AboutToTest_InDTA:
                        sMsg = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg), oDRMResults.Message), m_cTestParams[NumberOfRowsTested].TestLabel);
                        NumberOfRowsTested++;
                        break;
                    // A row whose voltage was not reached is still counted, so the plot index and
                    // row labels move on to the next winding.
                    case EM4kMsg.InvalidOutputVoltage:
                        sMsg = string.Format(LocalizedStrings.SR.TestProgress_LVTTRVoltageNotReached, m_cTestParams[NumberOfRowsTested].GridRow, m_cTestParams[NumberOfRowsTested].TestLabel);
                        NumberOfRowsTested++;
                        break;
                    // Falls through: a current fault is counted and shown like normal completion.
                    case EM4kMsg.InvalidInputCurrent:
                    case EM4kMsg.TestIsComplete_InDTA:
                        NumberOfRowsTested++;
                        sMsg = "Oltc Test Done";
                        break;
                    // Keeps the current status text, so frequent in-progress updates do not
                    // replace it.
                    case EM4kMsg.InProgress_InDTA:
                    case EM4kMsg.MilliSeconds_InDTA:
                        sMsg = TestStatusLabelCtrl.Text;
                        break;
                    // Saves the status text, prompts for a tap change with no position filled in,
                    // and puts the instrument into its waiting-for-position state.
                    case EM4kMsg.MovinTapChangerDuringTest_InDTA:
                        m_sSaveTestStatusLabel = TestStatusLabelCtrl.Text;
                        sMsg = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg),
                            EM4kMsg.ChangeTapToPosition_InDTA), string.Empty);
                        m_oInstrument.TapChangerState = DtaCommon.ETapChangerState.WaitingForPositionChange;
                        break;
                    case EM4kMsg.ChangeTapToPosition_InDTA:
                    case EM4kMsg.AutoChangedTo_InDTA:
                        MovingTapChanger(oDRMResults);
                        break;
                    // Shows the new position and restores the status text saved before the move.
                    case EM4kMsg.ChangedTapMovementComplete_InDTA:
                        MovingTapChanger(oDRMResults);
                        sMsg = m_sSaveTestStatusLabel;
                        break;
                    // A skipped move also ends a sub-test, so the counter advances and the grid is
                    // refreshed.
                    case EM4kMsg.ChangedTapMovementSkipped_InDTA:
                        MovingTapChanger(oDRMResults);
                        sMsg = m_sSaveTestStatusLabel;
                        m_iSubTestIdx++;
                        RefreshGrid(m_iSubTestIdx);
                        break;
                    case EM4kMsg.MovingTapChangerFailure_InDTA:
                        TapChangerMoveFailure(oDRMResults);
                        break;
                    // One winding is finished: replot its amps, rebuild the whole table, and
                    // advance the bar by one of the m_iNumTestProgressSegments steps.
                    case EM4kMsg.OltcDRM_Test_Done_InDTA:
                        PlotOltcDRMResults();
                        RefreshTabulationGrid();
                        RefreshProgressBar(m_iNumTestProgressSegments);
                        SetButtonsState(eTestRunState.Running);
                        break;
                }

                if (m_eSafeInstrumentFailedMsg != EM4kMsg.Nothing)
                {
                    sMsg = DtaLib.Localizer.EnumString(typeof(EM4kMsg), m_eSafeInstrumentFailedMsg);
                }

                SetProgressMessage(sMsg);

                // Sometimes the status label displays the wrong state.
                // We want this to be 100 percent sure
                if (oDRMResults.Status == TEST_STATUS.SAFED || oDRMResults.Status == TEST_STATUS.CANCELLED
                    || oDRMResults.Status == TEST_STATUS.ABORTED || oDRMResults.Status == TEST_STATUS.PARTIAL
                    || (oDRMResults.Message == EM4kMsg.UserMessageResponseEntered_InDTA)
                    )
                {  // clear the meter if something goes wrong with the instrument
                    ResetMeter(m_oLeftMeter, LeftMeterTextCtrl);
                }

                switch (oDRMResults.Status)
                {
                    case TEST_STATUS.SAFED:
                        SetButtonsState(eTestRunState.Running);
                        break;
                    case TEST_STATUS.INPROGRESS:
                        // Only while Running: stable data let the run wait for the
                        // take-measurement event, giving the ammeter time to range.
                        if (oDRMResults.DataStable && (TestRunState != eTestRunState.WaitingForTakeMeasurementResults) &&
                            (TestRunState == eTestRunState.Running))
                        {
                            // this allows the ammeter to range, we're not really ready for test results yet!
                            SetButtonsState(eTestRunState.RunningUntilTakeMeasurementEvent);
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Reached from the final ReportProgress(100) in DoWork. The percentage is set to
                // 100, and RefreshProgressBar's clamp keeps it there.
                s_oLog.Debug("ProgressChanged(oTestResults): DoWork() has completed.");

                // DoWork completed, set progress to 100%
                m_iProgressPercentage = 100;
                RefreshProgressBar(m_iNumTestProgressSegments);

                RowBeingTestedLabelCtrl.Visible = false;
            }
        }

        /// <summary>
        /// After the base handling, the label shows wherever the tap changer ended up.
        /// </summary>
        protected override void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            base.backgroundWorker_RunWorkerCompleted(sender, e);

            UpdateCurrentTapChangerPosition(m_oInstrument.LTCPosition);
        }
        #endregion Base Overrides

        #region Show Results
        /// <summary>
        /// Largest requested current over all parameter sets. Each set is cast to
        /// WindingResistanceTestParameters, so every entry must be of that type. If every request
        /// is zero or less, 10 A is used.
        /// </summary>
        private double GetAmpsMax()
        {
            double dMaxAmps = 0.0;
            double dRequestedAmps = 0.0;
            foreach (WindingResistanceTestParameters oTestParams in m_cTestParams)
            {
                dRequestedAmps = oTestParams.RequestedTestAmps;
                if (dRequestedAmps > dMaxAmps)
                {
                    dMaxAmps = dRequestedAmps;
                }
            }

            // This means that the test params haven't been updated with the user selected values yet.
            // Arbitrarily set the max amps to 10 amps in this case.
            if (dMaxAmps == 0.0)
            {
                dMaxAmps = 10.0;
            }

            return dMaxAmps;
        }

        /// <summary>
        /// Adds one step of 100/iSteps percent to the bar and clamps at 100.
        /// </summary>
        private void RefreshProgressBar(int iSteps)
        {
            // Integer division, so the steps can add up to less than 100. Example: 3 segments is
            // 33 per step and reaches only 99. A zero segment count, when start equals end, is
            // treated as one step.
            int iStepSize = 100 / System.Math.Max(1, iSteps);

            // force 100% if oTestParams.TapChangerStepSize is not a factor of 100
            // we may have a progress value of 90% and then not get to 100 after the last step
            int iProgress = m_iProgressPercentage + iStepSize;
            // Clamped because ProgressBar.Value beyond the bar's maximum would throw.
            if (iProgress > 100)
            {
                m_iProgressPercentage = 100;
            }
            else
            {
                m_iProgressPercentage = iProgress;
            }

            ProgressBarCtrl.Value = m_iProgressPercentage;
        }

        /// <summary>
        /// Only the active statuses (started, in progress, calculating, ranging) update the meter.
        /// Other statuses leave it as the handler's reset logic set it.
        /// </summary>
        private void UpdateMeters(OltcDRMTestResults oTestResults)
        {
            if (oTestResults.Status == TEST_STATUS.STARTED || oTestResults.Status == TEST_STATUS.INPROGRESS
                || oTestResults.Status == TEST_STATUS.CALCULATING || oTestResults.Status == TEST_STATUS.RANGING)
            {
                MiscellaneousLabelCtrl.Text = string.Empty;

                if ((oTestResults.Status == TEST_STATUS.RANGING) &&
                    CheckDataState(DATA_STATE.DeterminingDCOffset, oTestResults.DataState))
                {
                    MiscellaneousLabelCtrl.Text = LocalizedStrings.SR.TestProgress_DCOffset;
                }

                // display the current entire test milliamps
                double dDisplayAmps = oTestResults.MilliAmpsForMeters / 1000.0;
                m_oLeftMeter.DisplayValue(dDisplayAmps);
                LeftMeterTextCtrl.Text = string.Format("{0:0.000}", dDisplayAmps);

                if (oTestResults.Status == TEST_STATUS.RANGING)
                {
                    MiscellaneousLabelCtrl.Text = LocalizedStrings.SR.TestProgress_Ranging;
                }
            }
        }

        /// <summary>
        /// The position is read from the instrument, not from the message.
        /// </summary>
        private void MovingTapChanger(OltcDRMTestResults oResults)
        {
            UpdateCurrentTapChangerPosition(m_oInstrument.LTCPosition);
        }

        /// <summary>
        /// A negative position means none was reported, and blank position text leaves the
        /// instruction label unchanged.
        /// </summary>
        private void TapChangerMoveFailure(OltcDRMTestResults oResults)
        {
            if (oResults.LTCPosition >= 0)
            {
                TapChangerNameplate oTapChanger = m_oModel.FindTapChanger(m_oTCId);
                if (oTapChanger != null)
                {
                    // This is not & not column as switch order is inversed from count
                    string sTapPos = oTapChanger.GetStepPosition(oResults.LTCPosition, false);

                    if (!string.IsNullOrWhiteSpace(sTapPos))
                    {
                        UserInstructionsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_MoveTapChangerFailure(sTapPos);
                    }
                }
            }
        }

        /// <summary>
        /// -1 means the instrument does not know the position. Nothing is shown in that case, when
        /// the model cannot support LTC, or when the nameplate is not found.
        /// </summary>
        private void UpdateCurrentTapChangerPosition(int iCurrentPos)
        {
            if (m_oModel.CanSupportLTC() && (iCurrentPos != -1))
            {
                TapChangerNameplate oTapChanger = m_oModel.FindTapChanger(m_oTCId);
                if (oTapChanger != null)
                {
                    // This is not & not column as switch order is inversed from count
                    string sTapPos = oTapChanger.GetStepPosition(iCurrentPos, false);

                    UserInstructionsLabelCtrl.Visible = true;
                    UserInstructionsLabelCtrl.Text = LocalizedStrings.SR.TestProgress_CurrentTapPosition(sTapPos);
                }
            }
        }

        /// <summary>
        /// Applies session plot preferences and then plots whatever results exist. Every channel is
        /// cast to PlotChannelTrace, so each one must be a trace channel.
        /// </summary>
        private void InitializeOltcDRMPlot()
        {
            SetupXAxis();

            ResultsPlot.DataViews[0].FillInside.Brush.SolidColor = Dta.SessionPreferences.PlotBackColor;
            ((PlotBase)ResultsPlot).DefaultGridLineColor = Dta.SessionPreferences.PlotGridColor;
            ResultsPlot.XAxes[0].GridLines.Major.Visible = Dta.SessionPreferences.ShowPlotGridLines;
            ResultsPlot.YAxes[0].GridLines.Major.Visible = Dta.SessionPreferences.ShowPlotGridLines;
            for (int idx = 0; idx < ResultsPlot.Channels.Count; idx++)
            {
                PlotPen plotPen = ((PlotChannelTrace)ResultsPlot.Channels[idx]).Trace;
                if (plotPen != null)
                {
                    plotPen.Thickness = Dta.SessionPreferences.PlotLineThickness;
                }
            }

            ResultsPlot.Channels[0].Visible = true;
            PlotOltcDRMResults();
        }

        /// <summary>
        /// Sets the time axis span to the number of tap steps times the seconds held by the longest
        /// step of the plotted winding. Example: 2000 samples at 1000 per second are 2 s, so 7
        /// steps give a 14 s span.
        /// </summary>
        private void SetupXAxis()
        {
            // With no parameters there is nothing to size, and the lines below would index an
            // empty array.
            if (m_cTestParams.Length == 0)
            {
                return;
            }

            OltcDRMTestParameters oCurrTestParams = (OltcDRMTestParameters)m_cTestParams[0];

            // Reads results at NumberOfRowsTested, held to the last valid index of
            // m_cTestResults whenever the plot is refreshed.
            OltcDRMTestResults oTestResults = (OltcDRMTestResults)m_cTestResults[PlotResultsIndex()];
            OltcDRMTestParameters oTestParams = (OltcDRMTestParameters)m_cTestParams[PlotResultsIndex()];

            int iSamples = 0;
            foreach (OltcDRMTestTapChangerResults oPhaseResults in oTestResults.TapChangerResults)
            {
                iSamples = System.Math.Max(iSamples, oPhaseResults.Measurements.Count);
            }
            // Also stored for PlotOltcDRMResults, which uses it as the length of each tap step's
            // slot on the time axis.
            m_dSecondsPerTapChanger = (double)iSamples / (double)oTestParams.SamplingRate;

            ResultsPlot.XAxes[0].Min = 0.0;
            ResultsPlot.XAxes[0].Span = System.Math.Abs(oCurrTestParams.EndingTapPosition - oCurrTestParams.StartingTapPosition) * m_dSecondsPerTapChanger;
            ResultsPlot.XAxes[0].TitleText = LocalizedStrings.SR.TestProgress_Oltc_TimeAndAbbreviation;
        }

        /// <summary>
        /// Widens the amps axis to decade-rounded bounds of the plotted winding's samples. The axis
        /// is left alone when there are no samples, or when the rounded range fits inside the
        /// stored bounds.
        /// </summary>
        private void SetupYAxis()
        {
            ResultsPlot.YAxes[0].TitleText = LocalizedStrings.SR.TestProgress_Oltc_CurrentAndAbbreviation;

            double dAmpsMin = double.MaxValue;
            double dAmpsMax = double.MinValue;
                
            OltcDRMTestResults oTestResults = (OltcDRMTestResults)m_cTestResults[PlotResultsIndex()];
            int iPlotIdx = 0;
            foreach (OltcDRMTestTapChangerResults oPhaseResults in oTestResults.TapChangerResults)
            {
                foreach (OltcDRMTestMeasurement oMeasurement in oPhaseResults.Measurements)
                {
                    dAmpsMin = System.Math.Min(dAmpsMin, oMeasurement.MeasuredAmps);
                    dAmpsMax = System.Math.Max(dAmpsMax, oMeasurement.MeasuredAmps);

                    // Counts samples so that an empty result set, whose min and max are still the
                    // extremes, is not applied.
                    ++iPlotIdx;
                }
            }

            bool bUpdatedAmpMinMax = false;
            dAmpsMin = this.AdjustMin(dAmpsMin);
            dAmpsMax = this.AdjustMax(dAmpsMax);

            if (iPlotIdx > 0)
            {
                // Both bounds are replaced together, so a lower minimum also takes the new maximum
                // even if that maximum is smaller than the stored one.
                if (dAmpsMin < m_dYAxisAmps1Min || dAmpsMax > m_dYAxisAmps2Max)
                {
                    m_dYAxisAmps1Min = dAmpsMin;
                    m_dYAxisAmps2Max = dAmpsMax;

                    bUpdatedAmpMinMax = true;
                }
            }

            if (bUpdatedAmpMinMax)
            {
                AdjustYAxes(CHNL_AMPS1, m_dYAxisAmps1Min, m_dYAxisAmps2Max);
            }
        }

        /// <summary>
        /// Applies the range only for a positive span. Axis precision follows the span: 2 decimals
        /// below 1, 1 decimal below 10, none above. Example: 3 to 4 A is a span of 1, shown with 1
        /// decimal.
        /// </summary>
        private void AdjustYAxes(int iChnlIdx, double dMin, double dMax)
        {
            double dSpan = (dMax - dMin);
            if (dSpan > 0.0)
            {
                ResultsPlot.YAxes[iChnlIdx].Min = dMin;
                ResultsPlot.YAxes[iChnlIdx].Span = dSpan;
                int iPrecision = 0;
                if (dSpan < 1.0)
                {
                    iPrecision = 2;
                }
                else if (dSpan < 10.0)
                {
                    iPrecision = 1;
                }
                ((TextFormatDouble)(((ScaleDisplay)(ResultsPlot.YAxes[iChnlIdx].ScaleDisplay)).TextFormatting)).Precision = iPrecision;
            }
        }

        /// <summary>
        /// Rounds down to a multiple of the value's decade. Example: 47 has exponent 1 and step 10,
        /// giving 40. Values from 0.1 up to 1 truncate to exponent 0 and give 0. Values below 0.1
        /// also give 0.
        /// </summary>
        private double AdjustMin(double dValue)
        {
            int iExp = (int)System.Math.Log10(dValue);
            double dAdjMin = 0.0;

            if (iExp >= 0)
            {
                double dStep = System.Math.Pow(10.0, (double)iExp);
                dAdjMin = dStep * System.Math.Floor(dValue / dStep);
            }

            return dAdjMin;
        }

        /// <summary>
        /// Rounds up the same way: 47 gives 50 and 3.9 gives 4. Values below 0.1 give 1, so tiny
        /// currents still get a 0-to-1 axis.
        /// </summary>
        private double AdjustMax(double dValue)
        {
            int iExp = (int)System.Math.Log10(dValue);
            double dAdjMax = 1.0;

            if (iExp >= 0)
            {
                double dStep = System.Math.Pow(10.0, (double)iExp);
                dAdjMax = dStep * System.Math.Ceiling(dValue / dStep);
            }

            return dAdjMax;
        }

        /// <summary>
        /// Index of the winding to plot: the rows counted so far, held to the last index both
        /// arrays share. Example: 3 windings with 3 rows counted give 2.
        /// </summary>
        private int PlotResultsIndex()
        {
            return System.Math.Min(NumberOfRowsTested, System.Math.Min(m_cTestResults.Length, m_cTestParams.Length) - 1);
        }

        /// <summary>
        /// Clears the plot, sizes both axes and then adds each tap step's samples. Every step
        /// starts at a multiple of m_dSecondsPerTapChanger, so the steps line up even when their
        /// sample counts differ.
        /// </summary>
        private void PlotOltcDRMResults()
        {
            ResultsPlot.ClearAllData();

            // Update the time and amplitude (y-axis) 
            SetupXAxis();
            SetupYAxis();

            PlotChannelTrace oChannel = (PlotChannelTrace)ResultsPlot.Channels[CHNL_AMPS1];
            OltcDRMTestResults oTestResults = (OltcDRMTestResults)m_cTestResults[PlotResultsIndex()];
            OltcDRMTestParameters oTestParams = (OltcDRMTestParameters)m_cTestParams[PlotResultsIndex()];

            // Time between samples. Example: 1000 samples per second gives 1 ms.
            double dMeasurementPeriod = 1.0 / oTestParams.SamplingRate;

            double dTime = 0.0;
            foreach (OltcDRMTestTapChangerResults oPhaseResults in oTestResults.TapChangerResults)
            {
                double dTempTime = dTime + m_dSecondsPerTapChanger;

                // Loop until we've collected measurements for the tap changer position.
                foreach (OltcDRMTestMeasurement oMeasurement in oPhaseResults.Measurements)
                {
                    oChannel.AddXY(dTime, oMeasurement.MeasuredAmps);
                    dTime += dMeasurementPeriod;

                    // Stops a step's samples at the end of its slot, so they cannot spill into the
                    // next step's time range.
                    if (dTime >= dTempTime)
                    {
                        break;
                    }
                }

                // Instead of generating the time scale from the sampling period alone,
                // use the segment end time as the next segment start time.
                // Any incomplete segment will still be added in solvonex control due to addxy
                dTime = dTempTime;
            }
        }

        #region Grid Handling
        /// <summary>
        /// Sets up the table header: the label and the tap position header each cover two columns,
        /// and the combo covers columns 3 to 6. The combo is bound to MeasuredValueChoice on this
        /// dialog, and its changes come back through CellChanged.
        /// </summary>
        private void InitializeOltcDRMTabulationGrid()
        {
            ResultsGrid.BeginUpdate();
            ResultsGrid.HideRows[0] = true;
            ResultsGrid.HideCols[0] = true;
            ResultsGrid.BackColor = Color.White;
            ResultsGrid.UseNewLayoutApproach = true;
            ResultsGrid.Dock = DockStyle.None;
            ResultsGrid.Rows.FrozenCount = RCOLHDRS;
            ResultsGrid.HeaderRowCount = RCOLHDRS;
            ResultsGrid.ForceGridToExactSize = true;
            ResultsGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            ResultsGrid.RowCount = RCOLHDRS;

            // Hide unused columns and rows
            ResultsGrid.CoveredRanges.Clear();
            ResultsGrid.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RMEASUREDVALUE, CMEASUREDVALUELABEL, RMEASUREDVALUE, CMEASUREDVALUELABEL + 1));
            ResultsGrid.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RMEASUREDVALUE, CMEASUREDVALUE, RMEASUREDVALUE, CMEASUREDVALUEEND));
            ResultsGrid.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RCOLHDRS, CTAPPOSITION, RCOLHDRS, CTAPPOSITION + 1));

            ResultsGrid.SetBaseStyle(EGridBaseStyle.HeaderTextCenter, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RMEASUREDVALUE, CMEASUREDVALUELABEL, RMEASUREDVALUE, CMEASUREDVALUELABEL));
            ResultsGrid.SetBaseStyle(EGridBaseStyle.EnumComboBox, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RMEASUREDVALUE, CMEASUREDVALUE, RMEASUREDVALUE, CMEASUREDVALUEEND));
            ResultsGrid.SetBaseStyle(EGridBaseStyle.ColumnHeader, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RCOLHDRS, CTAPPOSITION, RCOLHDRS, CTAPPOSITION + 1));

            ResultsGrid.SetEnumBinding(
                RMEASUREDVALUE, CMEASUREDVALUE,
                this,
                null,
                this,
                "MeasuredValueChoice",
                DtaLib.Localizer,
                typeof(EOltcDRMMeasurementChoice));

            // Single-phase models show only phase A.
            ResultsGrid.HideCols[CPHASEB] = ResultsGrid.HideCols[CPHASEC] = !m_oModel.Is3Phase();

            InitializeTabulationGridLiterals();

            ResultsGrid.EndUpdate(false);
        }

        private void InitializeTabulationGridLiterals()
        {
            ResultsGrid[RMEASUREDVALUE, CMEASUREDVALUELABEL].Text = LocalizedStrings.SR.TestOltcDRM_MeasuredValue;
            ResultsGrid[RCOLHDRS, CTAPPOSITION].Text = LocalizedStrings.SR.TestOltcDRM_TapChangerPosition;
            ResultsGrid[RCOLHDRS, CTIME].Text = LocalizedStrings.SR.TestOltcDRM_TimeMilliSeconds;

            InitializeTabulationGridMeasurementLiterals();
        }

        /// <summary>
        /// Rebuilds the three phase headers with units for the current choice. An unmatched choice
        /// leaves the units empty.
        /// </summary>
        private void InitializeTabulationGridMeasurementLiterals()
        {
            string sUnits = string.Empty;

            switch (MeasuredValueChoice)
            {
                case EOltcDRMMeasurementChoice.Current:
                    sUnits = LocalizedStrings.SR.TestProgress_Amps;
                    break;
                case EOltcDRMMeasurementChoice.Resistance:
                    sUnits = LocalizedStrings.SR.TestProgress_ResistanceUnits;
                    break;
                case EOltcDRMMeasurementChoice.Voltage:
                    sUnits = LocalizedStrings.SR.TestProgress_VoltageUnits_V;
                    break;
            }

            ResultsGrid[RCOLHDRS, CPHASEA].Text = LocalizedStrings.SR.TestOltcDRM_PhaseXMeasurementUnits(Dta.SessionPreferences.PhaseA_Designation, sUnits);
            ResultsGrid[RCOLHDRS, CPHASEB].Text = LocalizedStrings.SR.TestOltcDRM_PhaseXMeasurementUnits(Dta.SessionPreferences.PhaseB_Designation, sUnits);
            ResultsGrid[RCOLHDRS, CPHASEC].Text = LocalizedStrings.SR.TestOltcDRM_PhaseXMeasurementUnits(Dta.SessionPreferences.PhaseC_Designation, sUnits);
        }


        /// <summary>
        /// Rebuilds every data row from all windings. A first pass sizes the grid. Then, for each
        /// tap step index, the rows needed are the most any winding needs, and the phase columns
        /// are filled from the winding tested on that phase.
        /// </summary>
        private void RefreshTabulationGrid()
        {
            ResultsGrid.RowCount = RCOLHDRS;

            // Do a first pass through the test results to see how many rows this test analysis is going
            // to need when we populate the results grid.
            int iTotalRows = 0;
            int iMaxIdx = 0;
            CalculateTotalRowsAndMaxIndex(ref iTotalRows, ref iMaxIdx);
            if (iTotalRows == 0)
            {
                return;
            }

            // Find the actual number of measurements for each tap changer positions.
            // The number of measurements can vary
            ResultsGrid.RowCount += iTotalRows;
            List<OltcDRMTestMeasurement> cPhaseAMeasurementList = new List<OltcDRMTestMeasurement>();
            List<OltcDRMTestMeasurement> cPhaseBMeasurementList = new List<OltcDRMTestMeasurement>();
            List<OltcDRMTestMeasurement> cPhaseCMeasurementList = new List<OltcDRMTestMeasurement>();

            OltcDRMTestParameters oTestParams = (OltcDRMTestParameters)m_cTestParams[0];
            int iTapChangerStep = oTestParams.StartingTapPosition;
            // Equal start and end positions count as a downward step.
            int iDirection = (oTestParams.EndingTapPosition > oTestParams.StartingTapPosition) ? 1 : -1;
            TapChangerNameplate oTapChanger = m_oModel.FindTapChanger(m_oTCId);

            int iGridRowIdx = ROLTCDRMFIRSTDATA;
            for (int iResultsIdx = 0; iResultsIdx < iMaxIdx; ++iResultsIdx)
            {
                // Query the results for this index
                List<OltcDRMTestTapChangerResults> cPhaseAResults = new List<OltcDRMTestTapChangerResults>();
                List<OltcDRMTestTapChangerResults> cPhaseBResults = new List<OltcDRMTestTapChangerResults>();
                List<OltcDRMTestTapChangerResults> cPhaseCResults = new List<OltcDRMTestTapChangerResults>();
                int iNumRowsForTest = 0;

                foreach (OltcDRMTestResults oWindingTestResults in m_cTestResults)
                {
                    // Results are sorted by PhaseTested; if two windings share a phase, the later
                    // one in the array is shown.
                    iNumRowsForTest = System.Math.Max(iNumRowsForTest, RowsNeeded(oWindingTestResults.TapChangerResults, iResultsIdx, (int)oTestParams.SamplingRate));
                    switch (oWindingTestResults.PhaseTested)
                    {
                        case ETestPhase.PhaseA:
                            cPhaseAResults = oWindingTestResults.TapChangerResults;
                            break;
                        case ETestPhase.PhaseB:
                            cPhaseBResults = oWindingTestResults.TapChangerResults;
                            break;
                        case ETestPhase.PhaseC:
                            cPhaseCResults = oWindingTestResults.TapChangerResults;
                            break;
                    }
                }
                cPhaseAMeasurementList = new List<OltcDRMTestMeasurement>();
                cPhaseBMeasurementList = new List<OltcDRMTestMeasurement>();
                cPhaseCMeasurementList = new List<OltcDRMTestMeasurement>();
                // Steps with no samples in any winding add no rows, and the tap position label
                // does not advance for them.
                if (iNumRowsForTest != 0)
                {
                    if (iResultsIdx < cPhaseAResults.Count)
                    {
                        cPhaseAMeasurementList = cPhaseAResults[iResultsIdx].Measurements;
                    }
                    if (iResultsIdx < cPhaseBResults.Count)
                    {
                        cPhaseBMeasurementList = cPhaseBResults[iResultsIdx].Measurements;
                    }
                    if (iResultsIdx < cPhaseCResults.Count)
                    {
                        cPhaseCMeasurementList = cPhaseCResults[iResultsIdx].Measurements;
                    }

                    // Configure the tap changer position text for each row for this test
                    string sTapChgrStartStepPosition = oTapChanger.GetStepPosition(iTapChangerStep, true);
                    string sTapChgrEndStepPosition = oTapChanger.GetStepPosition((iTapChangerStep + iDirection), true);
                    string sTapChangerText = string.Format("{0} -> {1}", sTapChgrStartStepPosition, sTapChgrEndStepPosition);

                    // Fill in the grid with current results
                    PopulateTabulationRow(iGridRowIdx, sTapChangerText, cPhaseAMeasurementList,
                        cPhaseBMeasurementList, cPhaseCMeasurementList, iNumRowsForTest, (int)oTestParams.SamplingRate);

                    iTapChangerStep += iDirection;
                    iGridRowIdx += iNumRowsForTest;
                }
            }

            // Columns are sized to fit after all text is in place.
            ResultsGrid.ColWidths.ResizeToFit(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(CTAPPOSITION, CPHASEC));
        }

        /// <summary>
        /// Fills iNumRowsForTest rows, one per 10 ms, with the sample at the start of each 10 ms
        /// window. The same index is used for all three phases. A missing sample, or zero or
        /// negative amps when resistance is chosen, shows "*".
        /// </summary>
        private void PopulateTabulationRow(int iGridRowIdx, string sLabel,
            List<OltcDRMTestMeasurement> cPhaseAMeasurementList,
            List<OltcDRMTestMeasurement> cPhaseBMeasurementList,
            List<OltcDRMTestMeasurement> cPhaseCMeasurementList,
            int iNumRowsForTest, int iSamplingRate)
        {
            // Number of measurements in each 10 ms row
            int iMsPerMeasurement = iSamplingRate * 10 / 1000;
            int iMsStart = 0;
            string sFormat = string.Empty;

            int iPhaseAIdx = 0;
            for (int i = iGridRowIdx; i < (iGridRowIdx + iNumRowsForTest); ++i)
            {
                OltcDRMTestMeasurement oMeasurementA = null, oMeasurementB = null, oMeasurementC = null;
                // float.MinValue marks "no value"; the checks below compare against it to print
                // "*".
                double dMeasumentA = float.MinValue, dMeasumentB = float.MinValue, dMeasumentC = float.MinValue;

                if (iPhaseAIdx < cPhaseAMeasurementList.Count)
                {
                    oMeasurementA = cPhaseAMeasurementList[iPhaseAIdx];
                }
                if (iPhaseAIdx < cPhaseBMeasurementList.Count)
                {
                    oMeasurementB = cPhaseBMeasurementList[iPhaseAIdx];
                }
                if (iPhaseAIdx < cPhaseCMeasurementList.Count)
                {
                    oMeasurementC = cPhaseCMeasurementList[iPhaseAIdx];
                }

                switch (MeasuredValueChoice)
                {
                    case EOltcDRMMeasurementChoice.Current:
                        sFormat = "0.0";
                        dMeasumentA = (oMeasurementA != null) ?  oMeasurementA.MeasuredAmps : float.MinValue;
                        dMeasumentB = (oMeasurementB != null) ? oMeasurementB.MeasuredAmps : float.MinValue;
                        dMeasumentC = (oMeasurementC != null) ? oMeasurementC.MeasuredAmps : float.MinValue;
                        break;
                    case EOltcDRMMeasurementChoice.Voltage:
                        sFormat = "0.0";
                        dMeasumentA = (oMeasurementA != null) ? oMeasurementA.MeasuredVolts : float.MinValue;
                        dMeasumentB = (oMeasurementB != null) ? oMeasurementB.MeasuredVolts : float.MinValue;
                        dMeasumentC = (oMeasurementC != null) ? oMeasurementC.MeasuredVolts : float.MinValue;
                        break;
                    case EOltcDRMMeasurementChoice.Resistance:
                        sFormat = "0.000";
                        // Resistance is volts over amps, only when amps are positive. Example: 2 V
                        // at 0.5 A gives 4.000.
                        dMeasumentA = (oMeasurementA != null) ? (oMeasurementA.MeasuredAmps > 0) ? oMeasurementA.MeasuredVolts / oMeasurementA.MeasuredAmps : float.MinValue : float.MinValue;
                        dMeasumentB = (oMeasurementB != null) ? (oMeasurementB.MeasuredAmps > 0) ? oMeasurementB.MeasuredVolts / oMeasurementB.MeasuredAmps : float.MinValue : float.MinValue;
                        dMeasumentC = (oMeasurementC != null) ? (oMeasurementC.MeasuredAmps > 0) ? oMeasurementC.MeasuredVolts / oMeasurementC.MeasuredAmps : float.MinValue : float.MinValue;
                        break;
                }

                // Each data row merges the two tap position columns, as the header row does.
                ResultsGrid.CoveredRanges.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(i, CTAPPOSITION, i, CTAPPOSITION + 1));

                ResultsGrid[i, CTAPPOSITION].Text = sLabel;
                ResultsGrid[i, CTIME].Text = string.Format("{0} ms", iMsStart);
                ResultsGrid[i, CPHASEA].Text = (dMeasumentA != float.MinValue) ? DFRTestProgress.EngineeringFormat(dMeasumentA, sFormat) : "*";
                if (m_oModel.Is3Phase())
                {
                    ResultsGrid[i, CPHASEB].Text = (dMeasumentB != float.MinValue) ? DFRTestProgress.EngineeringFormat(dMeasumentB, sFormat) : "*";
                    ResultsGrid[i, CPHASEC].Text = (dMeasumentC != float.MinValue) ? DFRTestProgress.EngineeringFormat(dMeasumentC, sFormat) : "*";
                }

                iPhaseAIdx += iMsPerMeasurement;
                iMsStart += 10;
            }
        }

        /// <summary>
        /// Finds the longest tap step list over all windings, then sums each step's largest row
        /// need. RefreshTabulationGrid adds exactly that many rows before filling them.
        /// </summary>
        private void CalculateTotalRowsAndMaxIndex(ref int iTotalRows, ref int iMaxIdx)
        {
            // First go through and see what the largest index of TapChangerResults is 
            iMaxIdx = 0;
            foreach (OltcDRMTestResults oTestResults in m_cTestResults)
            {
                if (oTestResults.TapChangerResults.Count > iMaxIdx)
                {
                    iMaxIdx = oTestResults.TapChangerResults.Count;
                }
            }

            // Figure out how many rows in the grid we'll need to populate
            // by looping through each tap changer step and figuring out what the max number
            // of measurement rows is required to populate the entire tab changer results.
            iTotalRows = 0;
            for (int iResultsIdx = 0; iResultsIdx < iMaxIdx; ++iResultsIdx)
            {
                int iRowsNeeded = 0;
                foreach (OltcDRMTestResults oWindingTestResults in m_cTestResults)
                {
                    // Uses the first parameter set's sampling rate, the same rate
                    // RefreshTabulationGrid uses, so the counted rows and the filled rows agree.
                    iRowsNeeded = System.Math.Max(iRowsNeeded, RowsNeeded(oWindingTestResults.TapChangerResults, iResultsIdx, (int)((OltcDRMTestParameters)m_cTestParams[0]).SamplingRate));
                }

                iTotalRows += iRowsNeeded;
            }
        }

        /// <summary>
        /// Rows of 10 ms needed for one tap step, or 0 when this winding has no such step. Example:
        /// 2050 samples at 1000 per second are 2.05 s, which gives 205 rows.
        /// </summary>
        private int RowsNeeded(List<OltcDRMTestTapChangerResults> oResultsList, int iIdx, int iSamplingRate)
        {
            int iRows = 0;
            if (iIdx < oResultsList.Count)
            {
                decimal dNumMeasurements = oResultsList[iIdx].Measurements.Count;
                decimal dSamplingRate = iSamplingRate;
                // Seconds of measurements converted to a count of 10 ms rows
                decimal dOneHundred = 100;
                // Decimal arithmetic keeps exact quotients such as 2000/1000 exact, so Ceiling
                // does not add a row from floating-point error.
                iRows = (int)System.Math.Ceiling((dNumMeasurements / dSamplingRate) * dOneHundred);
            }
            return iRows;
        }
        #endregion Grid Handling

        #endregion Show Results

        #region ICellChangeListener

        /// <summary>
        /// Only a change of the measured-value combo matters. The headers get the new units before
        /// the rows are rebuilt in the newly chosen quantity.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol,
            object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            if ((sDataMember == "MeasuredValueChoice") && (oOldValue != oNewValue))
            {
                InitializeTabulationGridMeasurementLiterals();
                RefreshTabulationGrid();
            }
        }
        #endregion ICellChangeListener
    }
}
