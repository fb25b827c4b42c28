/*
 * Runs the system-status diagnostic on an M4100 instrument and shows the outcome in three stacked
 * grids: instrument identification, board status, and a one-row status line. A Run click or F2
 * checks that no run or other diagnostic is active, clears and redraws the results, captures the
 * selected instrument and starts the BackgroundWorker. The DiagStatus in m_oResults is shared by
 * both threads: DoWork hands it to RunM4100Diagnostics on the worker thread, while ProgressChanged
 * and RunWorkerCompleted read it on the UI thread. OnLoad configures the grids and their texts,
 * and DoLayout re-centres the grids on every layout pass.
 */
using System;
using BelreLio;
using Obsaro.UI;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;
using System.Drawing;

using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Overrides RequiredInstrument, F2RunTest and RunButton_Clicked from the diagnostics base
    /// panel and uses its SetRunButtonEnabled to gate runs.
    /// </summary>
    public class SystemStatusPanel : DtaInstrumentDiagnosticsPanelBase
    {
        public override ERequiredInstrument RequiredInstrument
        {
            get
            {
                // Only an M4100 satisfies this panel, and RunButton_Clicked refuses any other
                // selected instrument.
                return ERequiredInstrument.M4100_Only;
            }
        }

        /// <summary>
        /// Holds a value only during a run. DoWork calls into it from the worker thread.
        /// </summary>
        M4100Instrument m_oInstrument = null;

        private System.ComponentModel.IContainer components = null;
        private Obsaro.UI.Grid.BoundGrid sysStatusGrid;
        /// <summary>
        /// The three event handlers are attached in InitializeComponent. The constructor sets the
        /// progress and cancellation flags.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private Obsaro.UI.Grid.BoundGrid idGrid;
        private Obsaro.UI.Grid.BoundGrid progressGrid;

        /// <summary>
        /// Rows
        /// </summary>
        protected const int RBANR = 1;
        /// <summary>
        /// Row numbers for sysStatusGrid. They match its RowCount of 9 and the per-cell range
        /// styles in InitializeComponent, so moving a row means changing both places.
        /// </summary>
        protected const int RFLDCALREF_INSTALLED = 2;
        protected const int RSTATUS = 3;
        protected const int RGUARD = 4;
        protected const int RMAIN_REF = 5;
        protected const int RFIELD_REF = 6;
        protected const int RFACTORY_CALIBRATION = 7;
        protected const int RFIELD_CALIBRATION = 8;
        protected const int RPROM_CHECKSUM = 9;
        /// <summary>
        /// idGrid rows reuse the numbers of sysStatusGrid rows, so each constant only has meaning
        /// on the grid it is used with. RBANR is the banner row of both.
        /// </summary>
        protected const int RSERIALNUM = 2;
        protected const int RTRANS_SERIALNUM = 3;
        protected const int RFIRMWARE_VERSION = 4;
        protected const int RAMPLIFIER_VERSION = 5;
        /// <summary>
        /// The single row of progressGrid, whose RowCount is 1.
        /// </summary>
        protected const int RTESTPROGRESS = 1;
         
        /// <summary>
        /// Columns
        /// </summary>
        protected const int CLABELS = 1;
        /// <summary>
        /// Column 2 is the last column of sysStatusGrid and idGrid, whose ColCount is 2.
        /// progressGrid has only column 1, so only CLABELS applies there.
        /// </summary>
        protected const int CVALUES = 2;

        /// <summary>
        /// Holds results from the background worker.
        /// </summary>
        DiagStatus m_oResults = new DiagStatus();

        /// <summary>
        /// InitializeComponent must come first because it creates the grids and the worker that the
        /// following lines touch.
        /// </summary>
        public SystemStatusPanel()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            // ProgressChanged depends on this, because BackgroundWorker.ReportProgress throws
            // InvalidOperationException when it is false.
            backgroundWorker.WorkerReportsProgress = true;
            // With this false, calling CancelAsync on this worker throws
            // InvalidOperationException.
            backgroundWorker.WorkerSupportsCancellation = false;
            // Storing a real bool here lets the (bool) cast in backgroundWorker_DoWork succeed
            // even if the user never touches the checkbox.
            sysStatusGrid[RFLDCALREF_INSTALLED, CVALUES].CellValue = false;
        }      

        #region OnLoad()
        /// <summary>
        /// Grid setup and literals are applied before base.OnLoad, so Load handlers already see
        /// configured grids. The Run button starts out enabled.
        /// </summary>
        protected override void OnLoad( EventArgs e )
        {
            InitializeGrid();
            InitializeLiterals();
            SetRunButtonEnabled( true );
            base.OnLoad( e );
        }
        #endregion
       
        /// <summary>
        /// Re-centres the grids after every layout pass, for example when the panel is resized.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoLayout();
        }

        private void DoLayout()
        {
            // The moves below are batched while layout is suspended. ResumeLayout then runs a
            // layout pass that calls back into DoLayout, which sets the same positions again.
            this.SuspendLayout();

            // This is the stacked height of the three grids plus the 5 and two 10-pixel gaps. With
            // heights of 141, 234 and 46 that is 446; in a 521-pixel client area (521 - 446) / 2 =
            // 37 is added, giving a top of 42. The added amount never exceeds 45.
            int iTop = 5 + idGrid.ExactHeight + 10 + sysStatusGrid.ExactHeight + 10 + progressGrid.ExactHeight;
            int iLeft = 5;

            // Extra height is only used when all three grids fit. Otherwise idGrid stays at 5 and
            // the panel's AutoScroll takes over.
            if (iTop < this.ClientRectangle.Height)
            {
                iLeft += Math.Min(45, (this.ClientRectangle.Height - iTop) / 2);
            }
            
            // iLeft holds idGrid's top edge here; the other two grids stack below it with 10-pixel
            // gaps.
            idGrid.Top = iLeft;
            sysStatusGrid.Top = 10 + idGrid.Bottom;
            progressGrid.Top = 10 + sysStatusGrid.Bottom;

            //
            // Tricky part comes now which is horizontal layout.
            // What we need to do is find the maximum width of all three, and center left according to that number.
            //
            int iMaxWidth = Math.Max(this.ClientRectangle.Width, sysStatusGrid.Width);
            // iMaxWidth is never less than the client width, so each grid is centred in the panel.
            // With a client width of 801 and idGrid 475 wide, its left is 5 + 163 = 168.
            iMaxWidth = Math.Max(iMaxWidth, progressGrid.Width);
            iMaxWidth = Math.Max(iMaxWidth, idGrid.Width);

            // With a 400-pixel client, the widths 475, 444 and 673 give iMaxWidth 673. The lefts
            // are then 104 for idGrid, 119 for sysStatusGrid and 5 for progressGrid.
            idGrid.Left = 5 + Math.Max(0, ((iMaxWidth - idGrid.Width) / 2));
            sysStatusGrid.Left = 5 + Math.Max(0, ((iMaxWidth - sysStatusGrid.Width) / 2));
            progressGrid.Left = 5 + Math.Max(0, ((iMaxWidth - progressGrid.Width) / 2));

            //
            // Additional clean-up-
            //
            idGrid.VScroll = idGrid.HScroll = sysStatusGrid.VScroll = sysStatusGrid.HScroll = progressGrid.VScroll = progressGrid.HScroll = false;
            
            this.ResumeLayout();
        }

        /// <summary>
        /// Configures the grid to show System Status results.
        /// </summary>
        private void InitializeGrid()
        {
            // Each grid's changes are bracketed by BeginUpdate and EndUpdate. UseNewLayoutApproach
            // is switched on here, replacing the false that InitializeComponent sets.
            sysStatusGrid.BeginUpdate();
            // With the header row and column hidden, row 1 and column 1 are the first visible
            // ones, which is why the row and column constants start at 1.
            sysStatusGrid.HideRows[ 0 ] = sysStatusGrid.HideCols[ 0 ] = true;
            sysStatusGrid.UseNewLayoutApproach = true;
            sysStatusGrid.EndUpdate( false );

            idGrid.BeginUpdate();
            idGrid.HideRows[0] = idGrid.HideCols[0] = true;
            idGrid.UseNewLayoutApproach = true;
            idGrid.EndUpdate(false);

            progressGrid.BeginUpdate();
            progressGrid.HideRows[0] = progressGrid.HideCols[0] = true;
            progressGrid.UseNewLayoutApproach = true;
            progressGrid.EndUpdate(false);
        }

        /// <summary>
        /// After initialization, this routine sets up all of the literals.
        /// </summary>
        private void InitializeLiterals()
        {
            // These localized strings replace the texts that InitializeComponent places in the
            // same cells.
            idGrid[RBANR, CLABELS].Text = LocalizedStrings.SR.Diagnostic_InstrumentIdentification;
            idGrid[RSERIALNUM, CLABELS].Text = LocalizedStrings.SR.Diagnostic_M4100SerialNumber;
            idGrid[RFIRMWARE_VERSION, CLABELS].Text = LocalizedStrings.SR.Diagnostic_M4100FirmwareVersion;
            idGrid[RAMPLIFIER_VERSION, CLABELS].Text = LocalizedStrings.SR.Diagnostic_M4100AmplifierVersion;
            idGrid[RTRANS_SERIALNUM, CLABELS].Text = LocalizedStrings.SR.Diagnostic_TransformerSerialNum;

            sysStatusGrid[RBANR, CLABELS].Text = LocalizedStrings.SR.SysStatusDiag_SystemStatus;
            sysStatusGrid[RFLDCALREF_INSTALLED, CLABELS].Text = LocalizedStrings.SR.SysStatusDiag_FieldCalReferenceInstalled;
            // The status caption goes in the value column, the same cell (3, 2) that
            // InitializeComponent gives the "$Status" text.
            sysStatusGrid[RSTATUS, CVALUES].Text = LocalizedStrings.SR.SysStatusDiag_Status;
            sysStatusGrid[RGUARD, CLABELS].Text = LocalizedStrings.SR.SysStatusDiag_Guard;
            sysStatusGrid[RMAIN_REF, CLABELS].Text = LocalizedStrings.SR.SysStatusDiag_MainReference;
            sysStatusGrid[RFIELD_REF, CLABELS].Text = LocalizedStrings.SR.SysStatusDiag_FieldReference;
            sysStatusGrid[RFACTORY_CALIBRATION, CLABELS].Text = LocalizedStrings.SR.SysStatusDiag_FactoryCalibration;
            sysStatusGrid[RFIELD_CALIBRATION, CLABELS].Text = LocalizedStrings.SR.SysStatusDiag_FieldCalibration;
            sysStatusGrid[RPROM_CHECKSUM, CLABELS].Text = LocalizedStrings.SR.SysStatusDiag_IDPROMChecksum;

            // Before any run, the status line invites the user to click Run.
            UpdateStatusLine(LocalizedStrings.SR.Diagnostic_ClickOnRunTest(LocalizedStrings.SR.SysStatusDiag_SystemStatus));
        }

        /// <summary>
        /// RunButton_Clicked uses neither its sender nor its event args, so passing nulls is
        /// enough.
        /// </summary>
        public override void F2RunTest()
        {
            RunButton_Clicked(null, null);
        }

        /// <summary>
        /// Called when the user clicks the Run button on our UserControl.
        /// </summary>
        protected override void RunButton_Clicked( object oSender, EventArgs e )
        {
            //Test if worker is busy
            if (backgroundWorker.IsBusy)
            {
                // F2RunTest can call in while a run is active; calling RunWorkerAsync on a busy
                // worker throws.
                return;
            }

            // The button is disabled before any check. Each early return below re-enables it, and
            // otherwise backgroundWorker_RunWorkerCompleted does.
            SetRunButtonEnabled( false );
            // Make sure the instrument is not performing any other diagnostics before starting the test.
            if (MInstrumentPanel.InstrumentDiagnosticInProgress)
            {
                // Passing this as the owner makes the warning modal to the panel's window.
                MessageBox.Show(this, LocalizedStrings.SR.Diagnostic_AnotherDiagnosticInProgress, CysaRo.LocalizedStrings.SR.Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                SetRunButtonEnabled(true);
                return;
            }

            UpdateStatusLine(LocalizedStrings.SR.Diagnostic_DiagnosticInProgress(LocalizedStrings.SR.SysStatusDiag_SystemStatus));

            // Results are cleared and redrawn before the instrument check, so values from an
            // earlier run disappear even when no instrument is connected.
            ResetResults();
            RefreshGrid();
            
            // An "is" test is false for null, so having no selected instrument also lands in this
            // branch.
            if (!(DTAInstrument.SelectedInstrument is M4100Instrument))
            {
                UpdateStatusLine(LocalizedStrings.SR.TestProgress_NoInstrumentConnected);
                System.Windows.Forms.MessageBox.Show(LocalizedStrings.SR.TestProgress_NoInstrumentConnected,
                    CysaRo.LocalizedStrings.SR.Error, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Hand);
                SetRunButtonEnabled(true);
                return;
            }
            // The instrument is captured on the UI thread and set back to null in
            // backgroundWorker_RunWorkerCompleted.
            m_oInstrument = (M4100Instrument)DTAInstrument.SelectedInstrument;

            //do the rest in the background
            backgroundWorker.RunWorkerAsync();
        }
       
        /// <summary>
        /// Resets the results from the diagnostic run.
        /// </summary>
        private void ResetResults()
        {
            // The worker is not busy at this point, because RunButton_Clicked returns early
            // otherwise. DoWork therefore cannot be writing these fields while they are reset.
            m_oResults.FieldCalRefInstalled = false;
            // A Message of 0 is what backgroundWorker_RunWorkerCompleted takes as no diagnostic
            // message on success.
            m_oResults.oComResult.Message = 0;
            // The Message and MsgParameter pair is what RunWorkerCompleted formats into the status
            // line.
            m_oResults.oComResult.MsgParameter = string.Empty;
            m_oResults.AmpVersion = string.Empty;
            // -1 marks a status as not yet reported for this run.
            m_oResults.BPFactory = (EBoardStatus)(-1);
            m_oResults.BPField = (EBoardStatus)(-1);
            m_oResults.FieldRef = (EBoardStatus)(-1);
            m_oResults.FirmwareVersion = string.Empty;
            m_oResults.GuardBoard = (EBoardStatus)(-1);
            m_oResults.M4100SerialNumber = string.Empty;
            m_oResults.MainBoard = (EBoardStatus)(-1);
            m_oResults.ModeSwitch = (EBoardStatus)(-1);
            m_oResults.ModeSwitchChksum = false;
            m_oResults.TransformerSerialNumber = string.Empty;
        }

        /// <summary>
        /// Refreshes the grid with any results collected so far.
        /// </summary>
        private void RefreshGrid()
        {
            // The identification strings are empty after ResetResults, so these cells show blank
            // until the diagnostics fill them.
            idGrid[RSERIALNUM, CVALUES].Text = m_oResults.M4100SerialNumber;
            idGrid[RTRANS_SERIALNUM, CVALUES].Text = m_oResults.TransformerSerialNumber;
            idGrid[RFIRMWARE_VERSION, CVALUES].Text = m_oResults.FirmwareVersion;
            idGrid[RAMPLIFIER_VERSION, CVALUES].Text = m_oResults.AmpVersion;
            
            // Each board status is turned into display text through Localizer.EnumString for the
            // EBoardStatus type.
            sysStatusGrid[RGUARD, CVALUES].Text = string.Format( Obsaro.ObsaroTestAssistant.DtaLib.Localizer.EnumString(
                typeof( EBoardStatus ), m_oResults.GuardBoard ) );
            sysStatusGrid[RMAIN_REF, CVALUES].Text = string.Format( Obsaro.ObsaroTestAssistant.DtaLib.Localizer.EnumString(
                typeof( EBoardStatus ), m_oResults.MainBoard ) );
            sysStatusGrid[RFIELD_REF, CVALUES].Text = string.Format( Obsaro.ObsaroTestAssistant.DtaLib.Localizer.EnumString(
                typeof( EBoardStatus ), m_oResults.FieldRef ) );
            sysStatusGrid[RFACTORY_CALIBRATION, CVALUES].Text = string.Format( Obsaro.ObsaroTestAssistant.DtaLib.Localizer.EnumString(
                typeof( EBoardStatus ), m_oResults.BPFactory ) );
            sysStatusGrid[RFIELD_CALIBRATION, CVALUES].Text = string.Format( Obsaro.ObsaroTestAssistant.DtaLib.Localizer.EnumString(
                typeof( EBoardStatus ), m_oResults.BPField ) );
            string strChksum = string.Empty;
            // ModeSwitch stays at -1 until the diagnostics report it, so the checksum cell stays
            // blank instead of showing "Failed" for a run that never got that far.
            if (m_oResults.ModeSwitch != (EBoardStatus)(-1))
            {
                strChksum = m_oResults.ModeSwitchChksum ? "Passed" : "Failed";
            }
            sysStatusGrid[RPROM_CHECKSUM, CVALUES].Text = strChksum;
        }

        #region BackgroundWorker Methods

        /// <summary>
        /// Runs on a thread-pool thread. Any exception passes through the finally block and then
        /// reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void backgroundWorker_DoWork( object sender, DoWorkEventArgs e )
        {
            try
            {
                // RunButton_Clicked checks the in-progress flag to refuse a second diagnostic. The
                // finally block clears the flag and unlocks the instrument even when
                // RunM4100Diagnostics throws; otherwise every later run would be refused.
                DTAInstrument.LockInstrument();
                MInstrumentPanel.InstrumentDiagnosticInProgress = true;
                // The cast needs a boxed bool in the checkbox cell, which the constructor puts
                // there; InitializeComponent only sets its text to "False". The box is read once
                // at the start of each run.
                m_oResults.FieldCalRefInstalled = (bool)(sysStatusGrid[RFLDCALREF_INSTALLED, CVALUES].CellValue);
                // The sender is the panel's backgroundWorker. It is passed on with the event args
                // so the diagnostics can report progress through it.
                BackgroundWorker bkgrWrkr = (BackgroundWorker)sender;
                
                m_oInstrument.RunM4100Diagnostics( m_oResults, bkgrWrkr, e );
            }
            finally
            {
                MInstrumentPanel.InstrumentDiagnosticInProgress = false;
                DTAInstrument.UnlockInstrument();
            }        
        }

        /// <summary>
        /// ProgressPercentage and UserState are ignored; only the shared results are read.
        /// </summary>
        private void backgroundWorker_ProgressChanged( object sender, ProgressChangedEventArgs e )
        {
            // This runs on the UI thread for each progress report and redraws whatever the
            // diagnostics have filled in so far.
            RefreshGrid();
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns or throws, and after its finally block has
        /// unlocked the instrument.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
            // On an exception, oComResult is not consulted. The grids keep whatever the last
            // progress redraw showed.
            if (e.Error != null)
            {
                UpdateStatusLine(LocalizedStrings.SR.Diagnostic_DiagnosticFailed(e.Error.Message));
                SetRunButtonEnabled(true);
                m_oInstrument = null;
                return;
            }
            // Status and Message are read from the shared result that the diagnostics filled in
            // during the run.
            ComResult oRes = m_oResults.oComResult;
            string strRes = string.Empty;
            switch(oRes.Status)
            {
                case TEST_STATUS.TEST_SUCCEEDED:
                    // A test can succeed and still carry a diagnostic message. Its localized text,
                    // formatted with MsgParameter, is shown instead of the completion text.
                    if (oRes.Message != 0)
                    {
                        //non-zero diagnostic status, return the error message
                        strRes = String.Format(Obsaro.ObsaroTestAssistant.DtaLib.Localizer.EnumString(typeof(EM4kMsg),
                            oRes.Message), oRes.MsgParameter);
                    }
                    else
                    {
                        strRes = LocalizedStrings.SR.Diagnostic_DiagnosticCompleted(LocalizedStrings.SR.SysStatusDiag_SystemStatus);
                    }

                    UpdateStatusLine(strRes);
                    break;
                case TEST_STATUS.TEST_FAILED:
                case TEST_STATUS.TEST_COMM_ERROR:
                    // Both failure statuses show the localized EM4kMsg text, formatted with
                    // MsgParameter and wrapped in the diagnostic-failed text.
                    strRes = LocalizedStrings.SR.Diagnostic_DiagnosticFailed(string.Format(Obsaro.ObsaroTestAssistant.DtaLib.Localizer.
                        EnumString(typeof(EM4kMsg), oRes.Message), oRes.MsgParameter));
                    UpdateStatusLine(strRes);
                    break;
                // Cancelling clears the status line. TEST_NOT_STARTED and any other status leave
                // the in-progress text in place.
                case TEST_STATUS.TEST_CANCELLING:
                    UpdateStatusLine(string.Empty);
                    break;
                case TEST_STATUS.TEST_NOT_STARTED:
                default:
                    //should not get here
                    break;
            }
            
            // Every path out of the switch, including the default, re-enables the button and
            // releases the instrument reference.
            SetRunButtonEnabled(true);
            m_oInstrument = null;
        }
        #endregion

        /// <summary>
        /// Every caller runs on the UI thread: InitializeLiterals, RunButton_Clicked and
        /// RunWorkerCompleted.
        /// </summary>
        private void UpdateStatusLine( string sMsg )
        {
            // The read-only style is applied again before the text is set, and row heights are
            // then refit to the text in column 1.
            progressGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Row(RTESTPROGRESS));
            progressGrid[RTESTPROGRESS, CLABELS].Text = sMsg;
            // Row heights are recomputed from column 1, so a long message can grow the row instead
            // of being cut off.
            progressGrid.Model.RowHeights.ResizeToFit(GridRangeInfo.Col(1));
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// components is not assigned anywhere in this class, so only base.Dispose does work. That
        /// call also disposes the child grids in Controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sets the grid sizes of 475 by 141, 444 by 234 and 673 by 46 that DoLayout measures, plus
        /// the cell styles and texts keyed to the row constants. The BeginInit and EndInit calls
        /// bracket all the grid configuration.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle16 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle17 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle18 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle20 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle21 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.sysStatusGrid = new Obsaro.UI.Grid.BoundGrid();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.idGrid = new Obsaro.UI.Grid.BoundGrid();
            this.progressGrid = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.sysStatusGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.idGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // sysStatusGrid
            // 
            this.sysStatusGrid.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCellEnter)));
            this.sysStatusGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.CancelEditing;
            this.sysStatusGrid.ColCount = 2;
            this.sysStatusGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 302),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 103)});
            this.sysStatusGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 2)});
            this.sysStatusGrid.DefaultColWidth = 100;
            this.sysStatusGrid.DefaultRowHeight = 23;
            this.sysStatusGrid.ForceGridToExactSize = false;
            this.sysStatusGrid.ForceVerticalFitToParent = false;
            this.sysStatusGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.sysStatusGrid.HighlightFrozenLine = false;
            this.sysStatusGrid.HMargin = 10;
            this.sysStatusGrid.HorizontalThumbTrack = true;
            this.sysStatusGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.sysStatusGrid.HScrollPixel = true;
            this.sysStatusGrid.Location = new System.Drawing.Point(122, 150);
            this.sysStatusGrid.MaxRows = -1;
            this.sysStatusGrid.Name = "sysStatusGrid";
            this.sysStatusGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.sysStatusGrid.Properties.MarkColHeader = false;
            this.sysStatusGrid.Properties.MarkRowHeader = false;
            gridRangeStyle.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle.StyleInfo.Text = "$System Status";
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle2.StyleInfo.Text = "$The Field Calibration Reference Is Installed:";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle3.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle3.StyleInfo.Text = "False";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(3);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle6.StyleInfo.Text = "$Status";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle7.StyleInfo.Text = "$Guard";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 9, 2);
            gridRangeStyle8.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle9.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle9.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle9.StyleInfo.Text = "$Main Reference";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle10.StyleInfo.Text = "$Field Reference";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle11.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle11.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle11.StyleInfo.Text = "$Factory Calibration";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle12.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle12.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle12.StyleInfo.Text = "$Field Calibration";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle13.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle13.StyleInfo.Text = "$Mode Switch ID PROM Checksum:";
            this.sysStatusGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle,
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8,
            gridRangeStyle9,
            gridRangeStyle10,
            gridRangeStyle11,
            gridRangeStyle12,
            gridRangeStyle13});
            this.sysStatusGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.FixedRowResizingDisabledWhereViewIsFramed;
            this.sysStatusGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sysStatusGrid.RowCount = 9;
            this.sysStatusGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.sysStatusGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValue;
            this.sysStatusGrid.Size = new System.Drawing.Size(444, 234);
            this.sysStatusGrid.SizingParent = this;
            this.sysStatusGrid.SmartSizeBox = false;
            this.sysStatusGrid.TabIndex = 0;
            this.sysStatusGrid.ThemesEnabled = true;
            this.sysStatusGrid.UseNewLayoutApproach = false;
            this.sysStatusGrid.UseRightToLeftCompatibleTextBox = true;
            this.sysStatusGrid.VerticalThumbTrack = true;
            this.sysStatusGrid.VMargin = 10;
            this.sysStatusGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.sysStatusGrid.VScrollPixel = true;
            this.sysStatusGrid.WatermarkString = null;
            this.sysStatusGrid.WrapByColumns = false;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // idGrid
            // 
            this.idGrid.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCellEnter)));
            this.idGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.CancelEditing;
            this.idGrid.ColCount = 2;
            this.idGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 327),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 103)});
            this.idGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 2)});
            this.idGrid.DefaultColWidth = 100;
            this.idGrid.DefaultRowHeight = 23;
            this.idGrid.ForceGridToExactSize = false;
            this.idGrid.ForceVerticalFitToParent = false;
            this.idGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.idGrid.HighlightFrozenLine = false;
            this.idGrid.HMargin = 10;
            this.idGrid.HorizontalThumbTrack = true;
            this.idGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.idGrid.HScrollPixel = true;
            this.idGrid.Location = new System.Drawing.Point(136, 3);
            this.idGrid.MaxRows = -1;
            this.idGrid.Name = "idGrid";
            this.idGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.idGrid.Properties.MarkColHeader = false;
            this.idGrid.Properties.MarkRowHeader = false;
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle14.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle14.StyleInfo.Text = "$Instrument Identification";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle15.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle15.StyleInfo.Text = "$Serial Number";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 5, 2);
            gridRangeStyle16.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle17.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle17.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle17.StyleInfo.Text = "$10 kV Transformer Serial Number";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle18.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle18.StyleInfo.Text = "$Instrument Firmware Version";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle19.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle19.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle19.StyleInfo.Text = "$Instrument Amplifier Version";
            this.idGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle14,
            gridRangeStyle15,
            gridRangeStyle16,
            gridRangeStyle17,
            gridRangeStyle18,
            gridRangeStyle19});
            this.idGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.FixedRowResizingDisabledWhereViewIsFramed;
            this.idGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.idGrid.RowCount = 5;
            this.idGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.idGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValue;
            this.idGrid.Size = new System.Drawing.Size(475, 141);
            this.idGrid.SizingParent = this;
            this.idGrid.SmartSizeBox = false;
            this.idGrid.TabIndex = 1;
            this.idGrid.ThemesEnabled = true;
            this.idGrid.UseNewLayoutApproach = false;
            this.idGrid.UseRightToLeftCompatibleTextBox = true;
            this.idGrid.VerticalThumbTrack = true;
            this.idGrid.VMargin = 10;
            this.idGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.idGrid.VScrollPixel = true;
            this.idGrid.WatermarkString = null;
            this.idGrid.WrapByColumns = false;
            // 
            // progressGrid
            // 
            this.progressGrid.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCellEnter)));
            this.progressGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.CancelEditing;
            this.progressGrid.ColCount = 1;
            this.progressGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 635)});
            this.progressGrid.DefaultColWidth = 100;
            this.progressGrid.DefaultRowHeight = 23;
            this.progressGrid.ForceGridToExactSize = false;
            this.progressGrid.ForceVerticalFitToParent = false;
            this.progressGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.progressGrid.HighlightFrozenLine = false;
            this.progressGrid.HMargin = 10;
            this.progressGrid.HorizontalThumbTrack = true;
            this.progressGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.progressGrid.HScrollPixel = true;
            this.progressGrid.Location = new System.Drawing.Point(47, 403);
            this.progressGrid.MaxRows = -1;
            this.progressGrid.Name = "progressGrid";
            this.progressGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.progressGrid.Properties.MarkColHeader = false;
            this.progressGrid.Properties.MarkRowHeader = false;
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle20.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle20.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle20.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle20.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle21.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle21.StyleInfo.Font.Bold = true;
            gridRangeStyle21.StyleInfo.Font.Size = 10F;
            gridRangeStyle21.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle21.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle21.StyleInfo.Text = "$Test Status";
            gridRangeStyle21.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
            this.progressGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle20,
            gridRangeStyle21});
            this.progressGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.FixedRowResizingDisabledWhereViewIsFramed;
            this.progressGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.progressGrid.RowCount = 1;
            this.progressGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.progressGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValue;
            this.progressGrid.Size = new System.Drawing.Size(673, 46);
            this.progressGrid.SizingParent = this;
            this.progressGrid.SmartSizeBox = false;
            this.progressGrid.TabIndex = 2;
            this.progressGrid.ThemesEnabled = true;
            this.progressGrid.UseNewLayoutApproach = false;
            this.progressGrid.UseRightToLeftCompatibleTextBox = true;
            this.progressGrid.VerticalThumbTrack = true;
            this.progressGrid.VMargin = 10;
            this.progressGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Automatic;
            this.progressGrid.VScrollPixel = true;
            this.progressGrid.WatermarkString = null;
            this.progressGrid.WrapByColumns = false;
            // 
            // SystemStatusPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.progressGrid);
            this.Controls.Add(this.idGrid);
            this.Controls.Add(this.sysStatusGrid);
            this.Name = "SystemStatusPanel";
            this.Size = new System.Drawing.Size(801, 521);
            this.Controls.SetChildIndex(this.sysStatusGrid, 0);
            this.Controls.SetChildIndex(this.idGrid, 0);
            this.Controls.SetChildIndex(this.progressGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.sysStatusGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.idGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
