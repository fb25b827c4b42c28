/*
 * Runs a test over the selected grid rows on a connected instrument and lets the user control it
 * with buttons, function keys and arrow keys. The constructor stores the instrument, the parameter
 * and result arrays and the display row lists. The row label, the reverse-order toggle and the run
 * handler all read these shared collections, and the reverse toggle reorders all three together.
 * On load the form checks its preconditions, builds its literals and grids, starts a cable monitor
 * and can click Run by itself. A run resets the counters, shows the first row group, switches the
 * button state and starts the background worker. The cable monitor is suspended when a run starts,
 * resumed when it stops, and stopped when results are accepted or the form is disposed; an LED
 * status dialog may be attached to the instrument and is shown on load and closed on dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using Solvonex.Instrumentation.Standard;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Solvonex.Instrumentation.Plotting;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using log4net;
using Obsaro.UI.Grid;
using System.Drawing;
using Core = BelreLio;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class BaseTestProgress : Form
    {
        protected MInstrument m_oInstrument = null;
        protected ConfigurationParameters m_oConfigParams = null;
        protected TestParameters[] m_cTestParams = null;
        protected TestResults[] m_cTestResults = null;
        /// <summary>
        /// Percentage shown on the progress bar. ShowDialogAutoStart seeds it from the caller, and
        /// a run that is not auto-started sets it back to 0.
        /// </summary>
        protected int m_iProgressPercentage = 0;
        /// <summary>
        /// Backs NumberOfRowsTested. It is set to 0 when each run starts and is used as the index
        /// into m_cTestParams for the "testing row" label.
        /// </summary>
        private int m_iRowsTested = 0;
        /// <summary>
        /// Started in TestProgress_Load, suspended in TestRunStarting, resumed in TestRunStopping
        /// and stopped on accept and in Dispose.
        /// </summary>
        protected CableMonitor m_oCableMonitor = new CableMonitor();
        /// <summary>
        /// Flipped on every change of the reverse-order checkbox, so it is true whenever the arrays
        /// are back in the order they were passed in.
        /// </summary>
        protected bool m_bTestInAscendingOrder = true;
        protected ETest m_eTestType;
        /// <summary>
        /// Starts at NoResults. btnRunContinue_Click starts a new run only from NoResults or
        /// HaveResults, and from Pausing it only switches the buttons back to Running.
        /// </summary>
        protected eTestRunState m_eTestRunState = eTestRunState.NoResults;
        /// <summary>
        /// Set only by ShowDialogAutoStart. TestProgress_Load then clicks Run by itself, and the
        /// run handler keeps the seeded progress percentage instead of zeroing it.
        /// </summary>
        protected bool m_bAutoStart = false;
        protected bool m_bUserIsControllingVoltage = false; // Indicates user can control voltage in UpTest with arrow keys.
        /// <summary>
        /// btnAcceptResults_Click sets it back to true when partial results are accepted while the
        /// run is Pausing.
        /// </summary>
        protected bool m_bAcceptPartialResultsEvent = true;  //  Set to false if the user Cancel's a test.
        protected EM4kMsg m_eSafeInstrumentFailedMsg = EM4kMsg.None;
        protected string m_sSaveTestStatusLabel = string.Empty;  
        protected TestProgressMeter m_oMiddleMeter = null;
        protected TestProgressMeter m_oLeftMeter = null;
        protected TestProgressMeter m_oRightMeter = null;
        /// <summary>
        /// The caller's list, held by reference. The reverse-order handler rebuilds it in place, so
        /// the caller's list also ends up reversed.
        /// </summary>
        protected List<GridRowList> m_cAllGridRowLists = null;
        /// <summary>
        /// Index into m_cAllGridRowLists of the group on display. It is reset to 0 when a run
        /// starts and when the rows are reordered.
        /// </summary>
        protected int m_iCurrentGridRow = 0;
        protected EM7NewLedSet[] m_cCableConnectionLEDs;
        /// <summary>
        /// Reset to -1 at the start of every run in btnRunContinue_Click.
        /// </summary>
        protected int m_iCapacitanceScaleFactor = -1;
        protected int m_iCurrentScaleFactor = -1;

        /// <summary>
        /// Setting this only records the state and changes no buttons. btnAcceptResults_Click uses
        /// it that way to resume Running while leaving the button layout alone.
        /// </summary>
        protected eTestRunState TestRunState
        {
            get
            {
                return m_eTestRunState;
            }
            set
            {
                m_eTestRunState = value;
            }
        }
        public EM7NewLedSet[] CableConnectionLEDs
        {
            get
            {
                return m_cCableConnectionLEDs;
            }
            set
            {
                m_cCableConnectionLEDs = value;
            }
        }
        /// <summary>
        /// Besides counting rows, the run handler uses this value as an index into m_cTestParams,
        /// so it must stay below the array length while a run is going.
        /// </summary>
        public int NumberOfRowsTested
        {
            get
            {
                return m_iRowsTested;
            }
            set
            {
                m_iRowsTested = value;
            }
        }
        /// <summary>
        /// These read-only accessors hand the designer-created controls to derived classes, which
        /// cannot see the private fields below.
        /// </summary>
        protected GaugeAngular MiddleMeter
        {
            get { return middleMeter; }
        }

        protected GaugeAngular LeftMeter
        {
            get { return leftMeter; }
        }

        protected GaugeAngular RightMeter
        {
            get { return rightMeter; }
        }

        protected System.Windows.Forms.Label MiddleMeterLabelCtrl
        {
            get { return lblMiddleMeterCaption; }
        }

        protected System.Windows.Forms.Label LeftMeterLabelCtrl
        {
            get { return lblLeftMeterCaption; }
        }

        protected System.Windows.Forms.Label RightMeterLabelCtrl
        {
            get { return lblRightMeterCaption; }
        }

        protected System.Windows.Forms.TextBox MiddleMeterTextCtrl
        {
            get { return txtMiddleMeter; }
        }

        protected System.Windows.Forms.TextBox LeftMeterTextCtrl
        {
            get { return txtLeftMeter; }
        }

        protected System.Windows.Forms.TextBox RightMeterTextCtrl
        {
            get { return txtRightMeter; }
        }

        protected System.Windows.Forms.Label MiddleMeterUnitsLabelCtrl
        {
            get { return lblMiddleMeterUnits; }
        }

        protected System.Windows.Forms.Label LeftMeterUnitsLabelCtrl
        {
            get { return lblLeftMeterUnits; }
        }

        protected System.Windows.Forms.Label RightMeterUnitsLabelCtrl
        {
            get { return lblRightMeterUnits; }
        }

        protected System.Windows.Forms.Button UpArrowBtnCtrl
        {
            get { return btnUpArrow; }
        }

        protected System.Windows.Forms.Button DownArrowBtnCtrl
        {
            get { return btnDownArrow; }
        }

        protected System.Windows.Forms.Button PageUpBtnCtrl
        {
            get { return btnPageUp; }
        }

        protected System.Windows.Forms.Button PageDownBtnCtrl
        {
            get { return btnPageDown; }
        }

        protected System.Windows.Forms.Label RowsSelectedLabelCtrl
        {
            get { return lblRowsSelected; }
        }

        protected System.Windows.Forms.Label RowBeingTestedLabelCtrl
        {
            get { return lblRowBeingTested; }
        }

        protected System.Windows.Forms.Label TestStatusLabelCtrl
        {
            get { return lblTestStatus; }
        }

        protected System.Windows.Forms.ProgressBar ProgressBarCtrl
        {
            get { return progressBar; }
        }
                
        protected System.Windows.Forms.Label UserInstructionsLabelCtrl
        {
            get { return lblUserInstructions; }
        }

        protected System.Windows.Forms.Button AcceptResultsBtnCtrl
        {                     
            get { return btnAcceptResults; }
        }

        protected System.Windows.Forms.Button RunBtnCtrl
        {
            get { return btnRunContinueTest; }
        }

        protected System.Windows.Forms.Button StopBtnCtrl
        {
            get { return btnStopTest; }
        }

        protected System.Windows.Forms.CheckBox RunInReverseOrderChkBoxCtrl
        {
            get { return chkboxRunInReverseOrder; }
        }

        protected System.Windows.Forms.CheckBox AutoLTCMovementChkBoxCtrl
        {
            get { return chkboxAutoLTCMovement; }
        }

        protected System.Windows.Forms.ProgressBar ProgressBar2Ctrl
        {
            get { return progressBar1; }
        }

        protected System.Windows.Forms.Label MiscellaneousLabelCtrl
        {
            get { return lblMiscellaneous; }
        }

        protected System.Windows.Forms.Button SkipFrequency
        {
            get { return btnSkipFrequency; }
        }

        protected Syncfusion.Windows.Forms.Tools.GradientPanel BaseGradientPanel
        {
            get { return gradientPanel1; }
        }
        /// <summary>
        /// Both texts are filled in by InitializeLiterals; the Run text is put on the run button at
        /// once.
        /// </summary>
        protected string RunBtnCtrl_Run { get; set; }
        
        protected string RunBtnCtrl_Continue { get; set; }
     
        protected BackgroundWorker BackgroundWorkerThread
        {
            get { return backgroundWorker; }
        }

        protected System.Windows.Forms.Panel PnlButtons
        {
            get { return pnlButtons; }
        }

        protected BoundGrid Grid1
        {
            get { return grid1; }
        }

        protected BoundGrid Grid2
        {
            get { return grid2; }
        }

        protected BoundGrid ResultsGrid
        {
            get { return dfrResultsGrid; }
        }

        protected Syncfusion.Windows.Forms.Tools.TabControlAdv ResultsTabPanel
        {
            get { return dfrResultsTabPanel; }
        }

        protected System.Windows.Forms.Panel RightMetersPanel
        {
            get { return rightMetersPanel; }
        }

        protected Solvonex.Instrumentation.Plotting.Plot ResultsPlot
        {
            get { return dfrPlot; }
        }

        protected BoundGrid LabGrid
        {
            get { return dfrLabGrid; }
        }
        protected const int CLABEL = 1;
        protected const int CVALUE = 2;

        protected const int RFIRST = 2;
        protected const int RAMPS = 2;
        protected const int RCURRRANGE = 2;
        protected const int RPOWERFCTR = 2;
        protected const int RFREQUENCY = 2;
        protected const int RWATTS = 3;

        protected const int RCAPACITANCE = 4;
        protected const int RINDUCTANCE = 4;
        protected const int RPCTPFERROR = 3;
        protected const int RTESTVOLTAGE = 3;
        protected const int RRESISTANCE = 2;
        protected const int RREACTANCE = 3;
        protected const int RIMPEDANCE = 4;
        protected const int RRESISTOR = 4;
        protected const int RXFMROUTPUTAMPS = 4;
        protected const int RTESTMODE = 5;
        protected const int RMAXVOLTS = 6;
        protected const int RMAXAMPS = 7;
        protected const double SQRT2 = 1.4142135623;  // Used for Frod to uF conversion.
        /// <summary>
        /// For example, 12.34567 is shown as "12.346" and 2 is shown as "2.000".
        /// </summary>
        protected const string METERVALUEFMT = "{0:0.000}";  //  Resistance display setting.
        protected const string OHMSMETERVALUEFMT = "{0:0.000}";
        /// <summary>
        /// Shows three to six decimals: 1.23456789 becomes "1.234568", 2.5 becomes "2.500" and
        /// 0.1234 becomes "0.1234".
        /// </summary>
        protected const string WR_OHMSMETERVALUEFMT = "{0:0.000###}";

        protected Button m_oStopButton;
        protected Button m_oPauseButton;


        private BackgroundWorker m_oBackgroundWorker;
        private const int FirstDelay = 2000;
        private const int SecondDelay = 500;
        /// <summary>
        /// This en-US value lasts only until the constructor replaces it with the thread's current
        /// UI culture.
        /// </summary>
        protected CultureInfo m_oCurrentCulture = new CultureInfo("en-US");

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnStopTest;
        private System.Windows.Forms.Button btnRunContinueTest;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.Button btnAcceptResults;
        private System.Windows.Forms.Button btnCancelDiscardResults;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private Obsaro.UI.Grid.BoundGrid grid1;
        private System.Windows.Forms.Button btnPerformMeasurement;
        private System.Windows.Forms.Label lblUserInstructions;
        private System.Windows.Forms.Label lblRowsSelected;
        private System.Windows.Forms.CheckBox chkboxRunInReverseOrder;
        private Obsaro.UI.Grid.BoundGrid grid2;
        private System.Windows.Forms.Label lblLeftMeterUnits;
        private System.Windows.Forms.Label lblMiddleMeterUnits;
        private System.Windows.Forms.Label lblRowBeingTested;
        private System.Windows.Forms.Label lblRightMeterUnits;
        private Solvonex.Instrumentation.Standard.GaugeAngular leftMeter;
        private Solvonex.Instrumentation.Standard.GaugeAngular middleMeter;
        private System.Windows.Forms.TextBox txtRightMeter;
        private System.Windows.Forms.TextBox txtMiddleMeter;
        private System.Windows.Forms.TextBox txtLeftMeter;
        private Solvonex.Instrumentation.Standard.GaugeAngular rightMeter;
        private System.Windows.Forms.Label lblLeftMeterCaption;
        private System.Windows.Forms.Label lblRightMeterCaption;
        private System.Windows.Forms.Label lblMiddleMeterCaption;
        private System.Windows.Forms.Button btnPageDown;
        private System.Windows.Forms.Button btnPageUp;
        private System.Windows.Forms.Button btnDownArrow;
        private System.Windows.Forms.Button btnUpArrow;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox chkboxAutoLTCMovement;
        private System.Windows.Forms.Label LabelCheckCable;
        private System.Windows.Forms.Label lblNakMessage;
        private System.Windows.Forms.Label lblMiscellaneous;
        private System.Windows.Forms.Label lblTestStatus;
        private System.Windows.Forms.Panel pnlButtons;
        private Obsaro.UI.Grid.BoundGrid dfrResultsGrid;
        private System.Windows.Forms.Panel rightMetersPanel;
        private Solvonex.Instrumentation.Plotting.Plot dfrPlot;
        private System.Windows.Forms.Button btnSkipFrequency;
        private Syncfusion.Windows.Forms.Tools.TabControlAdv dfrResultsTabPanel;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdv1;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdv2;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdv3;
        private Syncfusion.Windows.Forms.Tools.TabPageAdv tabPageAdv4;
        private Obsaro.UI.Grid.BoundGrid dfrLabGrid;

        #region Constructor
        /// <summary>
        /// The arrays and list are stored by reference and not copied. Array.Reverse and the list
        /// rebuild in the reverse-order handler therefore change the caller's own collections. A
        /// null instrument is accepted here and rejected later, in TestProgress_Load.
        /// </summary>
        public BaseTestProgress(MInstrument oInstrument, ConfigurationParameters oConfigParams, TestParameters[] cTestParams,  TestResults[] cTestResults, List<GridRowList> cDisplayList)
        {           
            s_oLog.Debug($"Initializing Test Progress - DTA v{Core.AttributesHelper.VersionString}");
            m_oInstrument = oInstrument;
            m_cTestParams = cTestParams;
            m_cTestResults = cTestResults;
            m_cAllGridRowLists = cDisplayList;
            m_oConfigParams = oConfigParams;
            // The test type is taken from the first parameter set only. So the whole run is
            // treated as that one type, and an empty array leaves the default type.
            if (m_cTestParams.Length > 0)
            {
                m_eTestType = m_cTestParams[0].TestType;
            }
            // Clears the instrument's starting flag at the moment a new progress dialog is
            // created.
            if (m_oInstrument != null)
            {
                m_oInstrument.TestStarting = false;
            }

            // Must run before ConfigureMeters and before the control settings below, since the
            // meters wrap the designer's gauges and the accessors return designer fields.
            InitializeComponent();
            ConfigureMeters();
            // Replaces the en-US default with the culture of the thread that builds the form.
            m_oCurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // Both flags are needed: BackgroundWorker throws InvalidOperationException on
            // ReportProgress or CancelAsync when the matching flag is false, and btnStopTest_Click
            // calls CancelAsync.
            this.BackgroundWorkerThread.WorkerReportsProgress = true;
            this.BackgroundWorkerThread.WorkerSupportsCancellation = true;
            this.lblTestStatus.Text = string.Empty;
            // Function keys F1 to F6 go through TestProgress_KeyDown; arrow, Escape, Return and
            // Tab keys are handled in ProcessCmdKey.
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TestProgress_KeyDown);           
            DtaLeafPanelBase.SetCommonDialogProperties(this);
            this.MiscellaneousLabelCtrl.Text = string.Empty;

            CreateDeveloperButtons();

            // Use the LED status option to create the dialog
            if (Dta.SessionPreferences.LEDStatusPopup)
            {
                // An LED dialog is made only when the preference is on and the instrument is an
                // M7x00Instrument. The live panel status is read once to seed it, and the dialog
                // is kept on the instrument so that TestProgress_Load and CloseLEDDialog can find
                // it.
                if (m_oInstrument is M7x00Instrument)
                {
                    try
                    {
                        ushort usPanelIndicator = 0;

                        // read from the instrument to get the live values of LEDs
                        ((M7x00Instrument)m_oInstrument).GetPanelCableStatus(out usPanelIndicator);

                        LED_Dialog oLEDDialog = new LED_Dialog(usPanelIndicator);
                        ((M7x00Instrument)m_oInstrument).m_oLEDDialog = oLEDDialog;
                    }
                    catch (Exception ex)
                    {
                        //Show an error and move on. LED Dialog failure won't stop the test.
                        MessageBox.Show("LED Status Dialog could not be created.  Exception:" + ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Dispose function to also stop cable monitor
        /// </summary>
        public new void Dispose()
        {
            // Because this method hides Dispose with "new" instead of overriding it, the cable
            // monitor and LED cleanup run only when the call is made through a
            // BaseTestProgress-typed reference; a call through IDisposable or Form goes straight
            // to the base Dispose.
            StopCableMonitor();
            CloseLEDDialog();
            Dispose(true);
        }

        /// <summary>
        /// Stops, closes and disposes the instrument's LED dialog, then clears the instrument's
        /// reference so a second call does nothing. Nothing happens for other instrument types or
        /// when no dialog exists.
        /// </summary>
        private void CloseLEDDialog()
        {
            if (m_oInstrument is M7x00Instrument)
            {
                LED_Dialog oLEDDialog = ((M7x00Instrument)m_oInstrument).m_oLEDDialog; 

                if (oLEDDialog != null)
                {
                    oLEDDialog.Stop_LED_Dialog();
                    oLEDDialog.Close();
                    oLEDDialog.Dispose();
                    ((M7x00Instrument)m_oInstrument).m_oLEDDialog = null;
                }
            }
        }


        /// <summary>
        /// Sets up the meters with the right scaling.
        /// </summary>
        protected virtual void ConfigureMeters()
        {
            // The left meter ranges from 0 to twice the highest requested voltage, rounded up. For
            // example, 9.6 is rounded to 10 and gives a range of 0 to 20; with no request
            // GetVoltageMax returns 10, which also gives 0 to 20.
            double dMax = GetVoltageMax();
            dMax = Math.Ceiling(dMax);  //Test can report e.g., 9.6;
            dMax *= 2;

            m_oMiddleMeter = new TestProgressMeter(MiddleMeter, 1000.0, "CapacitanceMeter");
            m_oLeftMeter = new TestProgressMeter(LeftMeter, 0.0, dMax, "VoltMeter");
            m_oRightMeter = new TestProgressMeter(RightMeter, 1.0, "PowerFactorOrAmpsMeter");
            
            // Hidden by default; a derived override can show it after calling or replacing this
            // method.
            AutoLTCMovementChkBoxCtrl.Visible = false;
        }

        /// <summary>
        /// Gets the highest requested test voltage, or 10 if none is requested.
        /// </summary>
        /// <returns></returns>
        protected virtual double GetVoltageMax()
        {
            // dRequestedkV is declared outside the loop, so an entry that is not an excitation
            // test compares the last excitation value again, which cannot change the maximum. For
            // example, excitation 6.2, then a non-excitation entry, then excitation 9.6 gives 9.6.
            double dMax = 0.0;
            double dRequestedkV = 0.0;

            foreach (TestParameters oTestParams in m_cTestParams)
            {
                ETest tmEnum = oTestParams.TestType;
                if (tmEnum == ETest.TM_EXCITATION)
                {
                    // The cast assumes every TM_EXCITATION entry is an ExcitationTestParameters;
                    // any other type throws InvalidCastException here.
                    dRequestedkV = ((ExcitationTestParameters)oTestParams).RequestedTestkV;
                }

                if (dRequestedkV > dMax)
                {
                    dMax = dRequestedkV;
                }
            }

            // Zero results when no excitation entries exist or none asks for more than 0 kV,
            // negative requests included. In that case the default of 10 is used.
            if (dMax == 0.0)
            {
                dMax = 10;
            }
            return dMax;
        }
        #endregion

        #region Form control/event functions Dialog Load etc...

        #region ShowDialog functions
        /// <summary>
        /// Show the test progress dialog to the user.
        /// </summary>
        public DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        /// <summary>
        /// Show the test progress dialog to the user.
        /// </summary>
        /// <param name="oOwner"></param>
        public new DialogResult ShowDialog(IWin32Window oOwner)
        {
            // Hides Form.ShowDialog(IWin32Window), so this version is chosen only through a
            // BaseTestProgress-typed reference; it adds nothing to the base call.
            return base.ShowDialog(oOwner);
        }

        public DialogResult ShowDialogAutoStart(IWin32Window oOwner, int iPercentComplete)
        {
            // Must be set before base.ShowDialog, because TestProgress_Load reads the flag during
            // the show and clicks Run. ProgressBar.Value throws ArgumentOutOfRangeException if
            // iPercentComplete lies outside the bar's Minimum..Maximum.
            m_bAutoStart = true;
            m_iProgressPercentage = progressBar.Value = iPercentComplete;
            return base.ShowDialog(oOwner);
        }


        #endregion

        
        #region Layout and Draw

		//The second set of results disappear because of the small size on the smaller screen, now it will 
		//auto resize base on number of devices select
        protected override void OnLayout(LayoutEventArgs levent)
        {            
            // Layout is suspended while the grids and button panel move, so the Height change
            // below is applied once, on ResumeLayout.
            this.SuspendLayout();

            // Some localized languages chopped off the ends of the grids on the right.
            // This aligns the grids right edges such that they're visible.
            this.Grid1.Left = this.LeftMeter.Left;
            // Aligns Grid2's right edge with the meters panel: with a panel right edge of 800 and
            // a grid width of 300, Left becomes 500.
            this.Grid2.Left = this.RightMetersPanel.Right - this.Grid2.Width;

            Rectangle clientRect = RectangleToScreen(ClientRectangle);
            // The height of the title bar and top border: the distance from the form's top to its
            // client area's top on screen, for example 30 pixels.
            int nCaption = clientRect.Top - Top;

            pnlButtons.Top = Math.Max(this.Grid1.Bottom, this.Grid2.Bottom) + 1;

            // With a button panel bottom of 600 and a caption of 30, the form height becomes 635.
            this.Height = pnlButtons.Bottom + 5 + nCaption;  // resize to fit everything, 5 as buffer
           
            base.OnLayout(levent);
            ResumeLayout();
        }
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            this.Refresh();
        }
        #endregion
        /// <summary>
        /// Each failed precondition sets DialogResult to Cancel, which closes the modal dialog, and
        /// returns before any initialization. The empty-parameter check also protects
        /// InitializeTestRowLabelAndCheckbox, which reads element 0.
        /// </summary>
        protected virtual void TestProgress_Load(object sender, EventArgs e)
        {
            if (m_cTestParams.Length == 0)
            {
                MessageBox.Show(SR.TestProgress_NoRowsSelected, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            if (this.m_oInstrument == null) // client not connected
             {
                MessageBox.Show(SR.TestProgress_NoInstrumentConnected, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // Calibration and resonator runs are exempt from the diagnostic check below; every
            // other test type is refused while a diagnostic runs.
            bool bIsCalibrationTest = this is CalibrationTestProgress; // ECalibrateTask is not the same as ETest
            bool bIsResonatorTest = this is PowerFactorBaseTestProgress && (this as PowerFactorBaseTestProgress).m_bIsResonatorTest;

            if (!bIsCalibrationTest &&   // calibration WANTs to proceed with diagnostic in progress
                !bIsResonatorTest &&  // resonator test can run during diagnostic ('thinking' in MInstrument)
                MInstrumentPanel.InstrumentDiagnosticInProgress) 
            {
                MessageBox.Show(this, SR.TestProgress_DiagnosticInProgress, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // Literals come first so the run button has its texts before SetButtonsState and the
            // optional auto-start click use them.
            InitializeLiterals();
            InitializeGrid1();
            InitializeGrid2();
            InitializeTestRowLabelAndCheckbox();
            lblNakMessage.Visible = false;
            SetButtonsState(eTestRunState.NoResults);
            BuildGrid();

            // Started before the auto-start click, whose TestRunStarting then suspends it.
            StartCableMonitor();

            if (m_bAutoStart)
            {
                btnRunContinue_Click(null, null);
            }

            BuildGrid();//enforce disable state

            // The LED dialog is shown modeless, centered on screen and owned by this form, and
            // only if it is not already visible.
            if (m_oInstrument is M7x00Instrument)
            {
                if (((M7x00Instrument)m_oInstrument).m_oLEDDialog != null)
                {
                    ((M7x00Instrument)m_oInstrument).m_oLEDDialog.StartPosition = FormStartPosition.CenterScreen;
                    if (((M7x00Instrument)m_oInstrument).m_oLEDDialog.Visible == false)
                    {
                        ((M7x00Instrument)m_oInstrument).m_oLEDDialog.Show(this);

                    }
                }
            }
        }

        /// <summary>
        /// Triggers the appropriate event on the test progress dialog depending on the
        /// key that was pressed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestProgress_KeyDown(object sender, KeyEventArgs e)
        {
            // Each function key acts only when its matching button is enabled, so keyboard use
            // follows the same rules as the buttons. F1 shows a placeholder message.
            switch (e.KeyCode)
            {
                case Keys.F1:
                    MessageBox.Show("Help - TBD");
                    break;
                case Keys.F2:   // run
                    if (btnRunContinueTest.Enabled)
                    {
                        btnRunContinue_Click(sender, e);
                    }
                    break;
                case Keys.F3:   // take measurement
                    if (btnPerformMeasurement.Enabled)
                    {
                        btnPerformMeasurement_Click(sender, e);
                    }
                    break;
                case Keys.F4:   // stop test
                    if (btnStopTest.Enabled)
                    {
                        btnStopTest_Click(sender, e);
                    }
                    break;
                case Keys.F5:   // accept results
                    if (btnAcceptResults.Enabled)
                    {
                        btnAcceptResults_Click(sender, e);
                    }
                    break;
                case Keys.F6:   // discard results
                    if (btnCancelDiscardResults.Enabled)
                    {
                        btnCancel_Click(sender, e);
                    }
                    break;
            }
        }

        /// <summary>
        /// Arrow and page keys are taken only when manual voltage control is allowed; otherwise
        /// they break to the final base call and keep their normal use. Escape, Return and Tab are
        /// always taken here, so Tab never moves focus in the usual way and Return never reaches
        /// another default button.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyCode)
        {
            switch (keyCode)
            {
                case Keys.Up:
                    if (ManualVoltageControlPermitted())
                    {
                        btnUpArrow_Click(null, new EventArgs());
                        return true;
                    }
                    break;
                case Keys.Down:
                    if (ManualVoltageControlPermitted())
                    {
                        btnDownArrow_Click(null, new EventArgs());
                        return true;
                    }
                    break;
                case Keys.PageUp:
                    if (ManualVoltageControlPermitted())
                    {
                        btnPageUp_Click(null, new EventArgs());
                        return true;
                    }
                    break;
                case Keys.PageDown:
                    if (ManualVoltageControlPermitted())
                    {
                        btnPageDown_Click(null, new EventArgs());
                        return true;
                    }
                    break;

                case Keys.Escape:
                    {
                        // Escape stops the test while the Stop button is visible; otherwise it
                        // cancels, if the Cancel button is visible.
                        if (btnStopTest.Visible)
                        {
                            btnStopTest_Click(null, new EventArgs());
                        }
                        else if (btnCancelDiscardResults.Visible)
                        {
                            btnCancel_Click(null, new EventArgs());
                        }
                        return true;
                    }
                case Keys.Return:
                    {
                        // Return presses Cancel only when Cancel has focus, for example after Tab;
                        // otherwise it presses Run/Continue if that button is visible.
                        if (this.btnCancelDiscardResults.ContainsFocus == true)
                        {
                            this.btnCancelDiscardResults.PerformClick();
                        }
                        else if (btnRunContinueTest.Visible)
                        {
                            this.btnRunContinueTest.PerformClick();
                        }
                        return true;
                    }
                case Keys.Tab: 
                    {
                        if (btnCancelDiscardResults.Visible)
                        {
                            this.btnCancelDiscardResults.Focus();
                        }
                        return true;
                    }
                default:
                    {
                        return base.ProcessCmdKey(ref msg, keyCode);
                    }
            }
            // Reached only by the arrow and page-key cases when manual control is refused.
            return base.ProcessCmdKey(ref msg, keyCode);
        }

        /// <summary>
        /// Returns true only when the user controls the voltage and the state is one of the five
        /// running states; Pausing and every other state are refused. Each refusal is logged at
        /// debug level.
        /// </summary>
        protected bool ManualVoltageControlPermitted()
        {
            if (m_bUserIsControllingVoltage)
            {
                if ((m_eTestRunState == eTestRunState.Running)||
                    (m_eTestRunState == eTestRunState.RunningUntilLowFrequencyEvent) ||
                    (m_eTestRunState == eTestRunState.RunningUntilHighFrequencyEvent) ||
                    (m_eTestRunState == eTestRunState.RunningUntilNormalEvent) ||
                    (m_eTestRunState == eTestRunState.RunningUntilReverseEvent) )
                {
                    return true;
                }
            }
            s_oLog.Debug("Manual Voltage Control keypress disallowed.  TestRunState=" + m_eTestRunState);
            return false;
        }
        #endregion

        #region Set up GUI literals and other startup features

        protected virtual void InitializeLiterals()
        {
            //Literals cannot be assigned in the CTOR because the CurrentCulture is not yet set.
            this.RunBtnCtrl_Run = SR.TestProgress_RunTest;
            this.RunBtnCtrl_Continue = SR.TestProgress_ContinueTest;

            // The button always starts with the Run text; the Continue text is only stored for
            // later use.
            this.btnRunContinueTest.Text = RunBtnCtrl_Run;
            this.btnStopTest.Text = SR.TestProgress_StopTest;
            this.btnAcceptResults.Text = SR.TestProgress_AcceptResults;
            this.btnCancelDiscardResults.Text = SR.TestProgress_Cancel;
            this.btnPerformMeasurement.Text = SR.TestProgress_PerformMeasurement;
            this.btnSkipFrequency.Text = SR.TestProgress_SkipFrequency;

            this.lblRowBeingTested.Text = String.Empty;
            this.lblUserInstructions.Text = String.Empty;
            this.chkboxRunInReverseOrder.Text = SR.TestProgress_RunInReverseOrder;
            chkboxAutoLTCMovement.Text = SR.TestProgress_AutoLTCMovement;
        }



        /// <summary>
        /// Requires at least one parameter set, which TestProgress_Load makes sure of. Rows 3, 4, 5
        /// give "rows 3 to 5"; rows 2, 2 give the single-row text with the checkbox hidden. Once
        /// the rows are reversed to 5, 4, 3, the contiguous check fails at 4, so the label lists
        /// "5, 4, 3".
        /// </summary>
        protected virtual void InitializeTestRowLabelAndCheckbox()
        {
            int nFirstRow = m_cTestParams[0].GridRow;
            int nLastRow = m_cTestParams[m_cTestParams.Length - 1].GridRow;

            bool bEnableCheckbox;
            if ((nLastRow - nFirstRow) == 0)
            {
                lblRowsSelected.Text = string.Format(SR.TestProgress_RowX_Selected, nFirstRow);                
                bEnableCheckbox = false;
            }
            else    // more than one row
            {
                int nLast = nFirstRow;
                bool bRowsWereContiguousSelected = true;

                for (int nID = 1; nID < m_cTestParams.Length; nID++)
                {
                    // Contiguous means each row is exactly one more than the one before it, so a
                    // repeated row, as in 3, 3, 4, counts as not contiguous.
                    if (m_cTestParams[nID].GridRow == (nLast + 1))
                    {
                        nLast++;
                    }
                    else
                    {
                        bRowsWereContiguousSelected = false;
                        break;
                    }
                }

                if (bRowsWereContiguousSelected)
                {
                    lblRowsSelected.Text = string.Format(SR.TestProgress_RowsXtoY_Selected, nFirstRow, nLastRow); 
                }
                else 
                {
                    string sRows = string.Empty;
                    int nPreviousRow = -1;
                    for (int nID = 0; nID < m_cTestParams.Length; nID++)
                    {
                        int nRow = m_cTestParams[nID].GridRow;
                        // Only duplicates next to each other are dropped: 3, 3, 5 lists as "3, 5",
                        // but 3, 5, 3 lists as "3, 5, 3".
                        if (nPreviousRow != nRow) // skip duplicate test rows (e.g., UST)
                        {
                            sRows = sRows + nRow.ToString() + ", ";
                            nPreviousRow = nRow;
                        }
                    }

                    if (sRows.Length > 2)
                    {
                        sRows = sRows.Remove(sRows.Length - 2); // remove last comma
                    }

                    lblRowsSelected.Text = string.Format(SR.TestProgress_Rows_Selected, sRows);

                }
                bEnableCheckbox = true;
            }
            // The reverse-order checkbox is shown and enabled together, and only when more than
            // one distinct first/last row exists.
            this.chkboxRunInReverseOrder.Enabled = this.chkboxRunInReverseOrder.Visible = bEnableCheckbox;
        }

        /// <summary>
        /// Changes the order rows are tested in when checked / unchecked and reactivates the 
        /// first test in the group.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkboxRunInReverseOrder_CheckedChanged(object sender, EventArgs e)
        {
            // The parameters, results and display lists are reversed together, in place, so that
            // index i of each still refers to the same test. The display list is copied first
            // because it is cleared before being filled in reverse.
            if (m_cTestParams != null)
            {
                m_bTestInAscendingOrder = !m_bTestInAscendingOrder; // toggle
                Array.Reverse(m_cTestParams);
                Array.Reverse(m_cTestResults);
                List<GridRowList> cAllGridRowListsTMP = new List<GridRowList>(m_cAllGridRowLists);
                m_cAllGridRowLists.Clear();
                for (int i = cAllGridRowListsTMP.Count -1; i >=0; i--)
                {
                    m_cAllGridRowLists.Add(cAllGridRowListsTMP[i]);
                }
                // After a reorder, display starts again at the first group and the row label is
                // rebuilt for the new order.
                m_iCurrentGridRow = 0;
                InitializeTestRowLabelAndCheckbox();

                // Activate the first test on the GUI when tests are reordered.
                if (m_cAllGridRowLists != null && m_iCurrentGridRow < m_cAllGridRowLists.Count)
                {
                    GridRowList cGridRowList = m_cAllGridRowLists[m_iCurrentGridRow];
                    DisplayOneTest(cGridRowList);
                }
            }
        }

        #endregion

        /// <summary>
        /// The run button is disabled both before and after the cable monitor is suspended.
        /// </summary>
        protected virtual void TestRunStarting()
        {
            ConfigureButton(this.RunBtnCtrl, false);  // There is no way to cancel running a test
            
            m_oCableMonitor.SuspendCableMonitor();
            ConfigureButton(this.RunBtnCtrl, false);  // There is no way to cancel running a test
        }

        /// <summary>
        /// Resumes the monitor only when it exists and reports itself started, so a monitor that
        /// was never started stays off.
        /// </summary>
        protected virtual void TestRunStopping()
        {
            // Restart Timer. 
            if (m_oCableMonitor != null && m_oCableMonitor.IsCableMonitorStarted)
            {
                m_oCableMonitor.ResumeCableMonitor();
            }
        }

        #region Button Handlers
        protected virtual void btnRunContinue_Click(object sender, EventArgs e)
        {
            // Inrush tests keep the "testing row" label in whatever state it already has.
            if (m_eTestType != ETest.TM_INRUSH)
            {           
            this.lblRowBeingTested.Visible = true; // mark only makes sense for sequential tests
            }

            // Any state other than NoResults, HaveResults or Pausing makes a click do nothing.
            switch (TestRunState)
            {
                case eTestRunState.NoResults:
                case eTestRunState.HaveResults:
                    // If the hardware constraints check fails, the method returns before any
                    // counter, label or state has changed.
                    if (!GetM7DevelopmentConstraints(m_eTestType))
                    {
                        return; // can't run test until hardware or hardware packages updated
                    }

                    TestRunStarting();

                    TestStatusLabelCtrl.Text = string.Empty;
                    NumberOfRowsTested = 0;
                    m_iCapacitanceScaleFactor = -1;

                    // An auto-started run keeps the percentage given to ShowDialogAutoStart; a
                    // manual run starts the bar from 0.
                    if (!m_bAutoStart)
                    {
                        m_iProgressPercentage = progressBar.Value = NumberOfRowsTested = 0;
                    }

                    m_iCurrentGridRow = 0;

                    if (m_cAllGridRowLists != null && m_iCurrentGridRow < m_cAllGridRowLists.Count)
                    {
                        GridRowList cGridRowList = m_cAllGridRowLists[m_iCurrentGridRow];
                        DisplayOneTest(cGridRowList);
                    }
                    // NumberOfRowsTested was just set to 0, so this shows the first parameter
                    // set's grid row, which is the last row when the order is reversed.
                    lblRowBeingTested.Text = string.Format(SR.TestProgress_TestingRowN, m_cTestParams[NumberOfRowsTested].GridRow);                  
                    SetButtonsState(eTestRunState.Running);                    
                    // RunWorkerAsync throws InvalidOperationException if the worker is still busy,
                    // so the button state is switched just before it.
                    BackgroundWorkerThread.RunWorkerAsync();
                    break;
                case eTestRunState.Pausing:
                    SetButtonsState(eTestRunState.Running);
                    break;
            }
        }

        protected virtual void btnStopTest_Click(object sender, EventArgs e)
        {
            // In manual voltage mode the worker is not cancelled: the instrument is told to end
            // the manual ramp, and the form moves to capturing results.
            if (m_bUserIsControllingVoltage)
            {
                m_oInstrument.StopManualVoltageTest = true;
                HideManualRampVoltageControlButtons();
                SetButtonsState(eTestRunState.ManualRampingCaptureResults);
            }
            else
            {
                this.lblRowBeingTested.Visible = false;  // Test is stopping - mark is no longer needed                
                lblTestStatus.Text = SR.TestProgress_TestCancelledByUser;
                // CancelAsync only sets CancellationPending; the background work stops when it
                // checks that flag, so the state is set to AbortingTest rather than to a stopped
                // state.
                BackgroundWorkerThread.CancelAsync();
                SetButtonsState(eTestRunState.AbortingTest);
            }
        }

        /// <summary>
        /// Handles making a measurement
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPerformMeasurement_Click(object sender, EventArgs e)
        {
            // The instrument flag is always set. The button state changes only outside manual
            // voltage control, where the measurement result is awaited on the UI thread.
            m_oInstrument.PerformMeasurement = true;
            if (m_bUserIsControllingVoltage == false)
            {
                lblUserInstructions.Text = string.Empty;
                // This measurement is handled on the main UI thread rather than in the BackgroundWorkerThread.
                SetButtonsState(eTestRunState.WaitingForTakeMeasurementResults);
            }
        }

        protected virtual void btnAcceptResults_Click(object sender, EventArgs e)
        {
            s_oLog.Debug($"User accepted {NumberOfRowsTested} test results.");

            // Compares the button text with the localized partial-results string, so this path
            // depends on the text written earlier to the accept button. Accepting partial results
            // while Pausing resumes the run and keeps the dialog open.
            if (this.btnAcceptResults.Text == SR.TestProgress_AcceptPartialResults && 
                this.TestRunState == eTestRunState.Pausing)
            {
                m_bAcceptPartialResultsEvent = true;
                this.TestRunState = eTestRunState.Running;
            }
            else
            {
              // need to set this so parent can read instrument and test results
                this.DialogResult = DialogResult.OK;
                // With DialogResult set to OK the modal dialog closes, and the caller then reads
                // the instrument and the results.
                StopCableMonitor();
            }
        }
        #endregion
    }
}
