/*
 * Runs the M4100 subsystem diagnostics on a BackgroundWorker and shows the results in three grids:
 * instrument identification, subsystem pass/fail status, and a one-row status line. A Run click or
 * F2 goes through several guards (busy worker, the shared diagnostic-in-progress flag, a safety
 * prompt, an M4100 being selected), then clears the grid and starts the worker. DoWork locks the
 * instrument, raises the shared flag and lets RunM4100Diagnostics fill m_oResults in place. Each
 * progress report redraws the grids from that same object on the UI thread, and RunWorkerCompleted
 * turns the final ComResult status into status-line text and re-enables Run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

using BelreLio;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.DtaInstrument;
using CysaRo;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Panel for the M4100 only; the base class supplies SetRunButtonEnabled and the
	/// RunButton_Clicked hook that this class overrides.
	/// </summary>
	public class SubsystemDiagPanel : DtaInstrumentDiagnosticsPanelBase
	{
		#region Private Constants
	
		//rows
		protected const int RBANR = 1;
		//row 2 is invisible
		protected const int RFLDCALREF_INSTALLED = 2;
		protected const int RHDR = 3; //Header row 'Diagnostic (col 1) Status (col 2)'
		/// <summary>
		/// Rows 4 to 13 each hold one subsystem result, and the designer makes column 2 of exactly
		/// this range ReadOnly, so adding a row means widening that range and RowCount.
		/// </summary>
		protected const int RDSPCPU = 4;
		protected const int RBACKPLANE = 5;
		protected const int RHEATER = 6;
		protected const int RTIMING = 7;
		protected const int RSAFETY = 8;
		protected const int RAMPCTRLR = 9;
		protected const int RGUARD = 10;
		protected const int RMODESWTCH = 11;
		protected const int RMAINREF = 12;
		protected const int RCALREF = 13;

		/// <summary>
		/// These rows index idGrid, not subSystemGrid, so their numbers overlap the subsystem rows
		/// above.
		/// </summary>
		protected const int RSERIALNUM = 2;
		protected const int RTRANS_SERIALNUM = 3;
		protected const int RFIRMWARE_VERSION = 4;
		protected const int RAMPLIFIER_VERSION = 5;

		//rows
		protected const int RTESTPROGRESS = 1;


		/// <summary>
		/// Column 0 is hidden in InitializeGrid, so labels sit in column 1 and values in column 2
		/// of every grid.
		/// </summary>
		protected const int CLABELS = 1;
		protected const int CVALUES = 2;


		#endregion Private Constants


		/// <summary>
		/// Set just before the worker starts and cleared when it completes, so it is only valid
		/// during a run.
		/// </summary>
		private M4100Instrument		m_oInstrument;
		/// <summary>
		/// Created once and reused by every run; ResetResults clears the pass/fail fields but
		/// leaves the identification strings as they are.
		/// </summary>
		DiagSubsystem							m_oResults = new DiagSubsystem();

		private System.ComponentModel.IContainer components = null;
		private BoundGrid subSystemGrid;
		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private BoundGrid idGrid;
		private BoundGrid progressGrid;


		#region Constructors
		public SubsystemDiagPanel()
		{
			InitializeComponent();

			// Force the panel's docking to Fill.
			this.Dock = DockStyle.Fill;

			// Progress reports must stay enabled, or ProgressChanged never fires and the grid is
			// not refreshed while the test runs.
			backgroundWorker.WorkerReportsProgress=true;
			// Nothing in this panel calls CancelAsync, so a run always goes to completion.
			backgroundWorker.WorkerSupportsCancellation=false;
			// Row 2 has the "Invisible" base style, so this bool stays false unless code changes
			// it.
			subSystemGrid[RFLDCALREF_INSTALLED, CVALUES].CellValue = false;
		}
		#endregion Constructors

		/// <summary>
		/// Tells the base panel that only an M4100 instrument can run this diagnostic.
		/// </summary>
		public override ERequiredInstrument RequiredInstrument
		{
			get { return ERequiredInstrument.M4100_Only; }
		}

		/// <summary>
		/// Headers are hidden and designer placeholder texts replaced before the panel is first
		/// shown, and Run starts enabled.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			InitializeGrid();
			InitializeLiterals();				
			SetRunButtonEnabled(true);	
			base.OnLoad(e);
		}

		/// <summary>
		/// Grid positions are recomputed after every layout pass, so resizing the panel re-centres
		/// them.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			DoLayout();
		}

		private void DoLayout() 
		{
			SuspendLayout();

			// measure controls
			int totalHeight = 5 + idGrid.ExactHeight +  RGUARD + subSystemGrid.ExactHeight + RGUARD + progressGrid.ExactHeight;

			// go down from the top of the panel
			int y = 5;
			// With a 607-pixel-high panel and 535 pixels of grids, y = 5 + min(45, 72 / 2) = 41;
			// if the grids are taller than the panel, y stays 5 and AutoScroll takes over.
			if (totalHeight < ClientRectangle.Height)
				// add some space that can be distributed evenly above/below
				y += Math.Min(45, (ClientRectangle.Height - totalHeight) / 2);

			// Each grid is sized to its exact content, so all rows show without the grid's own
			// scrolling.
			idGrid.Size = new Size(idGrid.ExactWidth, idGrid.ExactHeight); 
			subSystemGrid.Size = new Size(subSystemGrid.ExactWidth, subSystemGrid.ExactHeight);		
			progressGrid.Size = new Size(progressGrid.ExactWidth, progressGrid.ExactHeight);

			//align tops
			idGrid.Top = y;			
			// RGUARD (10) is reused here as the pixel gap between grids, so changing that row
			// constant would also move the grids.
			subSystemGrid.Top=RGUARD+idGrid.Bottom;
			progressGrid.Top=RGUARD+subSystemGrid.Bottom;

			//align left sides
			int lefInset = 5;
			// maxWidth is never below the client width, so each grid is centred in the panel and
			// then shifted right by the inset; with an 818-pixel panel the 444-pixel subsystem
			// grid gets 5 + 187 = 192.
			int maxWidth = Math.Max(ClientRectangle.Width,subSystemGrid.Width);
			maxWidth = Math.Max(maxWidth, progressGrid.Width);
			maxWidth = Math.Max(maxWidth, idGrid.Width);
			idGrid.Left = lefInset + Math.Max(0, (maxWidth - idGrid.Width) / 2);
			subSystemGrid.Left = lefInset + Math.Max(0, (maxWidth - subSystemGrid.Width) / 2);
			progressGrid.Left = lefInset + Math.Max(0, (maxWidth - progressGrid.Width) / 2);

			// Grid scrollbars are turned off; if the content overflows, the panel's AutoScroll
			// handles it instead.
			idGrid.VScroll = idGrid.HScroll = false;
			subSystemGrid.VScroll = subSystemGrid.HScroll = false;
			progressGrid.VScroll = progressGrid.HScroll = false;
			ResumeLayout();
		}

		/// <summary>
		/// The designer sets UseNewLayoutApproach to false; this switches all three grids to true
		/// at runtime inside a BeginUpdate/EndUpdate pair.
		/// </summary>
		void InitializeGrid()
		{
            subSystemGrid.BeginUpdate();
            // Row 0 and column 0 are the grid's own headers; hiding them leaves only rows and
            // columns from 1 on visible.
            subSystemGrid.HideRows[0] = subSystemGrid.HideCols[0] = true;
            subSystemGrid.UseNewLayoutApproach = true;
            subSystemGrid.EndUpdate(false);
            idGrid.BeginUpdate();
            idGrid.HideRows[0] = idGrid.HideCols[0] = true;
            idGrid.UseNewLayoutApproach = true;
            idGrid.EndUpdate(false);
            progressGrid.BeginUpdate();
            progressGrid.HideRows[0] = progressGrid.HideCols[0] = true;
            progressGrid.UseNewLayoutApproach = true;
            progressGrid.EndUpdate(false);
        }

		void InitializeLiterals()
		{			
			// These localized texts replace the "$" placeholder texts set in the designer.
			idGrid[RBANR, CLABELS].Text = SR.Diagnostic_InstrumentIdentification;
			// Row numbers here come from the idGrid constants (2 to 5), not the subsystem rows
			// with the same values.
			idGrid[RSERIALNUM, CLABELS].Text = SR.Diagnostic_M4100SerialNumber;
			idGrid[RFIRMWARE_VERSION, CLABELS].Text = SR.Diagnostic_M4100FirmwareVersion;
			idGrid[RAMPLIFIER_VERSION, CLABELS].Text = SR.Diagnostic_M4100AmplifierVersion;
			idGrid[RTRANS_SERIALNUM, CLABELS].Text = SR.Diagnostic_TransformerSerialNum;

			//Subsystem diagnostic
			subSystemGrid[RBANR, CLABELS].Text = SR.SubsysDiag_SubsystemDiagnostics;
			subSystemGrid[RFLDCALREF_INSTALLED,CLABELS].Text = SR.SysStatusDiag_FieldCalReferenceInstalled;
			subSystemGrid[RHDR, CLABELS].Text = SR.SubsysDiag_Diagnostic;
			subSystemGrid[RHDR, CVALUES].Text = SR.SysStatusDiag_Status;
			subSystemGrid[RDSPCPU, CLABELS].Text = SR.SubsysDiag_DSPCPUBoard;
			subSystemGrid[RBACKPLANE, CLABELS].Text = SR.SubsysDiag_M4000BackPlane;
			subSystemGrid[RHEATER, CLABELS].Text = SR.SubsysDiag_HeaterLowVoltagePowerSupply;
			subSystemGrid[RTIMING, CLABELS].Text = SR.SubsysDiag_M4000TimingBoard;
			subSystemGrid[RSAFETY, CLABELS].Text = SR.SubsysDiag_M4000SafetyBoard;
			subSystemGrid[RAMPCTRLR, CLABELS].Text = SR.SubsysDiag_AmplifierController;
			subSystemGrid[RGUARD, CLABELS].Text = SR.SubsysDiag_M4000GuardBoard;
			subSystemGrid[RMODESWTCH, CLABELS].Text = SR.SubsysDiag_GuardModeSwitch;
			subSystemGrid[RMAINREF, CLABELS].Text = SR.SubsysDiag_MainReferenceAssembly;
			subSystemGrid[RCALREF, CLABELS].Text = SR.SubsysDiag_CalibrationReferenceProtection;
			
			// The status row gets the TableBanner base style before its first text, as
			// UpdateStatusLine does on every later change.
			progressGrid.SetBaseStyle(EGridBaseStyle.TableBanner, GridRangeInfo.Row(RTESTPROGRESS));
			progressGrid[RTESTPROGRESS, CLABELS].Text = SR.Diagnostic_ClickOnRunTest(SR.SysStatusDiag_SystemStatus);
		}

        /// <summary>
        /// Keyboard entry point that follows the same guarded path as a button click.
        /// </summary>
        public override void F2RunTest()
        {
            // The handler ignores its arguments, so passing nulls is enough.
            RunButton_Clicked(null, null);
        }

		protected override void RunButton_Clicked(object oSender, System.EventArgs e) 
		{
            // RunWorkerAsync throws if the worker is still running, so a second click or F2
            // returns early.
            if (this.backgroundWorker.IsBusy)
                return;

            // The button is disabled before the checks, and each early return below enables it
            // again.
            SetRunButtonEnabled(false);

            // This flag is shared with other diagnostic panels and is set only while a DoWork call
            // is running.
            if (MInstrumentPanel.InstrumentDiagnosticInProgress)
            {
                MessageBox.Show(this, SR.Diagnostic_AnotherDiagnosticInProgress, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SetRunButtonEnabled(true);
                return;
            }
            
            // Cancel here leaves the grid and results untouched, since ResetResults has not run
            // yet.
            DialogResult oReleaseSwitchResult = MessageBox.Show("Release the safety switches and unplug the High Voltage cable and both Low Voltage leads from the M4100 instrument.", CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            if (oReleaseSwitchResult == DialogResult.Cancel)
            {
                SetRunButtonEnabled(true);
                return;
            }

            // The grid is cleared before the instrument check, so old results are gone even when
            // no M4100 is selected.
            ResetResults();
			RefreshGrid();

            // A null SelectedInstrument also fails this type test and takes the error path.
            if (DTAInstrument.SelectedInstrument is M4100Instrument == false)
            {
                UpdateStatusLine(SR.TestProgress_NoInstrumentConnected);
                MessageBox.Show(SR.TestProgress_NoInstrumentConnected, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetRunButtonEnabled(true);
                return;
            }

            m_oInstrument = DTAInstrument.SelectedInstrument as M4100Instrument;

			UpdateStatusLine(SR.Diagnostic_DiagnosticInProgress(SR.SubsysDiag_SubsystemDiagnostics));			

            // From here on DoWork runs off the UI thread; Run stays disabled until
            // RunWorkerCompleted.
            backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Puts every subsystem result back to Untested and clears the message, so the grid shows
		/// no stale pass/fail values. FieldCalRefInstalled is overwritten from the checkbox in
		/// DoWork anyway, and the status of oComResult is not touched here.
		/// </summary>
		void ResetResults()
		{
			m_oResults.FieldCalRefInstalled = false;
			m_oResults.oComResult.Message =EM4kMsg.Msg_NoError;
			m_oResults.oComResult.MsgParameter=string.Empty;
			m_oResults.DSPCPUTest=EPassFailStatus.Untested;
			m_oResults.BackplaneTest=EPassFailStatus.Untested;
			m_oResults.HeaterLVPowerTest=EPassFailStatus.Untested;
			m_oResults.TimingBoardTest=EPassFailStatus.Untested;
			m_oResults.SafetyBoardTest=EPassFailStatus.Untested;
			m_oResults.AmpControllerTest=EPassFailStatus.Untested;
			m_oResults.GuardBoardTests=EPassFailStatus.Untested;
			m_oResults.GuardModeSwitchTest=EPassFailStatus.Untested;
			m_oResults.MainRefAssemblyTest=EPassFailStatus.Untested;
			m_oResults.CalibrationRefProtectionTest=EPassFailStatus.Untested;
		}

		/// <summary>
		/// Copies all of m_oResults into the grid cells; it is only called on the UI thread, from
		/// the click handler and from ProgressChanged.
		/// </summary>
		void RefreshGrid() 
		{
			idGrid[RSERIALNUM,CVALUES].Text = m_oResults.M4100SerialNumber;
			idGrid[RTRANS_SERIALNUM,CVALUES].Text = m_oResults.TransformerSerialNumber;
			idGrid[RFIRMWARE_VERSION,CVALUES].Text = m_oResults.FirmwareVersion;
			idGrid[RAMPLIFIER_VERSION,CVALUES].Text = m_oResults.AmpVersion;

			// The localized enum text is used as a format string with no arguments, so a literal
			// brace in it would throw.
			subSystemGrid[RDSPCPU, CVALUES].Text = string.Format(
				DtaLib.Localizer.EnumString(typeof(EPassFailStatus), m_oResults.DSPCPUTest));
			subSystemGrid[RBACKPLANE, CVALUES].Text = string.Format(
				DtaLib.Localizer.EnumString(typeof(EPassFailStatus), m_oResults.BackplaneTest));
			subSystemGrid[RHEATER, CVALUES].Text = string.Format(
				DtaLib.Localizer.EnumString(typeof(EPassFailStatus), m_oResults.HeaterLVPowerTest));
			subSystemGrid[RTIMING, CVALUES].Text = string.Format(
				DtaLib.Localizer.EnumString(typeof(EPassFailStatus), m_oResults.TimingBoardTest));
			subSystemGrid[RSAFETY, CVALUES].Text = string.Format(
				DtaLib.Localizer.EnumString(typeof(EPassFailStatus), m_oResults.SafetyBoardTest));
			subSystemGrid[RAMPCTRLR, CVALUES].Text = string.Format(
				DtaLib.Localizer.EnumString(typeof(EPassFailStatus), m_oResults.AmpControllerTest));
			subSystemGrid[RGUARD, CVALUES].Text = string.Format(
				DtaLib.Localizer.EnumString(typeof(EPassFailStatus), m_oResults.GuardBoardTests));
			subSystemGrid[RMODESWTCH, CVALUES].Text = string.Format(
				DtaLib.Localizer.EnumString(typeof(EPassFailStatus), m_oResults.GuardModeSwitchTest));
			subSystemGrid[RMAINREF, CVALUES].Text = string.Format(
				DtaLib.Localizer.EnumString(typeof(EPassFailStatus), m_oResults.MainRefAssemblyTest));
			subSystemGrid[RCALREF, CVALUES].Text = string.Format(
				DtaLib.Localizer.EnumString(typeof(EPassFailStatus), m_oResults.CalibrationRefProtectionTest));
		}
        		
		/// <summary>
		/// Runs on the worker thread. The finally block clears the shared in-progress flag and
		/// unlocks the instrument even when the diagnostics throw, so other panels are not blocked.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
            try
            {
                DTAInstrument.LockInstrument();
                MInstrumentPanel.InstrumentDiagnosticInProgress = true;

                // The cast unboxes the checkbox cell, so that cell must hold a bool; the
                // constructor sets it to false because the designer text "False" is a string.
                m_oResults.FieldCalRefInstalled= (bool)subSystemGrid[RFLDCALREF_INSTALLED, CVALUES].CellValue;
                // The sender is the panel's own worker, passed on so the diagnostics can report
                // progress through it.
                BackgroundWorker oWorker = (BackgroundWorker)sender;
                // The diagnostics fill m_oResults in place, and ProgressChanged reads that same
                // object on the UI thread.
                m_oInstrument.RunM4100Diagnostics(m_oResults, oWorker, e);
            }
            finally
            {
                MInstrumentPanel.InstrumentDiagnosticInProgress = false;
                DTAInstrument.UnlockInstrument();
            }
		}

		/// <summary>
		/// The percentage and user state are ignored; every report simply redraws the whole grid
		/// from m_oResults.
		/// </summary>
		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			RefreshGrid();
		}

		/// <summary>
		/// A Cancelled status with no error message counts as a normal completion. On Success, the
		/// in-progress text is left on the status line.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// DoWork threw, so the finally block has already cleared the flag and unlocked the
			// instrument; the message of the exception goes on the status line.
			if (e.Error != null)
			{
				UpdateStatusLine(SR.Diagnostic_DiagnosticFailed(e.Error.Message));
				SetRunButtonEnabled(true);
				m_oInstrument = null;
				return;
			}
			// The status is read from the shared result object that the diagnostics filled, not
			// from e.Result.
			ComResult oResult=m_oResults.oComResult;
			string sString = string.Empty;

			// A status not listed here leaves the status line unchanged, as Success does.
			switch (oResult.Status)
			{			
				case TEST_STATUS.Cancelled:
					if (oResult.Message != EM4kMsg.Msg_NoError)
					{
						// The localized message text is used as a format string with MsgParameter
						// as its argument, so a "{0}" in that text shows the parameter.
						sString = string.Format(
							DtaLib.Localizer.EnumString(typeof(EM4kMsg), oResult.Message), oResult.MsgParameter);
					}
					else
					{
						sString = SR.Diagnostic_DiagnosticCompleted(SR.SubsysDiag_SubsystemDiagnostics);
					}
					UpdateStatusLine(sString);
					break;

				case TEST_STATUS.Failed:
				case TEST_STATUS.InstrumentFailed:
					// Both failure kinds share the same wording, built from the message text and
					// MsgParameter.
					sString = SR.Diagnostic_DiagnosticFailed(string.Format(
						DtaLib.Localizer.EnumString(typeof(EM4kMsg), oResult.Message),
						oResult.MsgParameter));
					UpdateStatusLine(sString);	
					break;			
				
				// The status line is left blank for this case.
				case TEST_STATUS.UnexpectedError:
					UpdateStatusLine(string.Empty);			
					break;
				case TEST_STATUS.Success:
					break;

			}
			
			SetRunButtonEnabled(true);
			// Clearing the instrument makes every run read SelectedInstrument again.
			m_oInstrument = null;
		}


		/// <summary>
		/// Writes the text into the single status row; it is called only from the UI thread.
		/// </summary>
		void UpdateStatusLine(string sMsg)
		{
			// The Banner style is applied again each time, so the status cell keeps its look
			// whatever text it is given.
			this.progressGrid.SetBaseStyle(EGridBaseStyle.TableBanner, GridRangeInfo.Row(RTESTPROGRESS));
			this.progressGrid[RTESTPROGRESS, CLABELS].Text = sMsg;
		}

		/// <summary>
		/// Frees the designer's component container, if one was created, before the base control
		/// disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Designer layout for the three grids: banner rows span both columns through a covered
		/// range, row 2 is styled Invisible with a checkbox cell whose text is "False", and every
		/// "$" text is replaced by InitializeLiterals at load.
		/// </summary>
		private void InitializeComponent()
		{
			GridRangeStyle gridRangeStyle1 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle2 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle3 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle4 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle5 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle6 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle7 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle8 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle9 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle10 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle11 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle12 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle13 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle14 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle15 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle16 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle17 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle18 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle19 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle20 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle21 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle22 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle23 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle24 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle25 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle26 = new GridRangeStyle();
			this.subSystemGrid = new BoundGrid();
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.idGrid = new BoundGrid();
			this.progressGrid = new BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.subSystemGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.idGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// subSystemGrid
			// 
			this.subSystemGrid.ActivateCurrentCellBehavior = GridCellActivateAction.ClickOnCell | GridCellActivateAction.PositionCaret;
			this.subSystemGrid.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.Default;
			this.subSystemGrid.ColCount = 2;
			this.subSystemGrid.ColWidthEntries.AddRange(new GridColWidth[] {
				new GridColWidth(0, 35),
				new GridColWidth(1, 302),
				new GridColWidth(2, 103)});
			this.subSystemGrid.CoveredRanges.AddRange(new GridRangeInfo[] {
				GridRangeInfo.Cells(1, 1, 1, 2)});
			this.subSystemGrid.DefaultColWidth = 100;
			this.subSystemGrid.DefaultRowHeight = 23;
			this.subSystemGrid.DropDownRowCount = -1;
			this.subSystemGrid.ForceGridToExactSize = false;
			this.subSystemGrid.ForceVerticalFitToParent = false;
			this.subSystemGrid.ForeColor = System.Drawing.SystemColors.ControlText;
			this.subSystemGrid.HighlightFrozenLine = false;
			this.subSystemGrid.HMargin = 10;
			this.subSystemGrid.HorizontalThumbTrack = true;
			this.subSystemGrid.HScrollBehavior = GridScrollbarMode.Disabled;
			this.subSystemGrid.HScrollPixel = true;
			this.subSystemGrid.Location = new System.Drawing.Point(122, 150);
			this.subSystemGrid.MaxRows = -1;
			this.subSystemGrid.Name = "subSystemGrid";
			this.subSystemGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.subSystemGrid.Properties.MarkColHeader = false;
			this.subSystemGrid.Properties.MarkRowHeader = false;
			gridRangeStyle1.Range = GridRangeInfo.Cell(1, 1);
			gridRangeStyle1.StyleInfo.BaseStyle = "Column Header";
			gridRangeStyle1.StyleInfo.Text = "$Subsystem Diagnostics";
			gridRangeStyle2.Range = GridRangeInfo.Row(2);
			gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle3.Range = GridRangeInfo.Cell(2, 1);
			gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle3.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle3.StyleInfo.Text = "$The Field Calibration Reference Is Installed:";
			gridRangeStyle4.Range = GridRangeInfo.Cell(2, 2);
			gridRangeStyle4.StyleInfo.BaseStyle = "Checkbox";
			gridRangeStyle4.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			gridRangeStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(238, 234, 216));
			gridRangeStyle4.StyleInfo.Text = "False";
			gridRangeStyle5.Range = GridRangeInfo.Row(3);
			gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle6.Range = GridRangeInfo.Cell(3, 1);
			gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle6.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
			gridRangeStyle6.StyleInfo.Text = "$Diagnostic";
			gridRangeStyle7.Range = GridRangeInfo.Cell(3, 2);
			gridRangeStyle7.StyleInfo.Text = "$Status";
			gridRangeStyle8.Range = GridRangeInfo.Cell(4, 1);
			gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle8.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle8.StyleInfo.Text = "$DSP / CPU Board";
			gridRangeStyle9.Range = GridRangeInfo.Cells(4, 2, 13, 2);
			gridRangeStyle9.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle10.Range = GridRangeInfo.Cell(5, 1);
			gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle10.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle10.StyleInfo.Text = "$M4000 Back Plane";
			gridRangeStyle11.Range = GridRangeInfo.Cell(6, 1);
			gridRangeStyle11.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle11.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle11.StyleInfo.Text = "$Heater / Low Voltage Power Supply";
			gridRangeStyle12.Range = GridRangeInfo.Cell(7, 1);
			gridRangeStyle12.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle12.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle12.StyleInfo.Text = "$M4000 Timing Board";
			gridRangeStyle13.Range = GridRangeInfo.Cell(8, 1);
			gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle13.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle13.StyleInfo.Text = "$M4000 Safety Board";
			gridRangeStyle14.Range = GridRangeInfo.Cell(9, 1);
			gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle14.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle14.StyleInfo.Text = "$Amplifier Control";
			gridRangeStyle15.Range = GridRangeInfo.Cell(10, 1);
			gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle15.StyleInfo.Text = "$M4000 Guard Board";
			gridRangeStyle16.Range = GridRangeInfo.Cell(11, 1);
			gridRangeStyle16.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle16.StyleInfo.Text = "$Guard Mode Switch";
			gridRangeStyle17.Range = GridRangeInfo.Cell(12, 1);
			gridRangeStyle17.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle17.StyleInfo.Text = "$Main Reference Assembly";
			gridRangeStyle18.Range = GridRangeInfo.Cell(13, 1);
			gridRangeStyle18.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle18.StyleInfo.Text = "$Calibration Reference Protection";
			this.subSystemGrid.RangeStyles.AddRange(new GridRangeStyle[] {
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
				gridRangeStyle13,
				gridRangeStyle14,
				gridRangeStyle15,
				gridRangeStyle16,
				gridRangeStyle17,
				gridRangeStyle18});
			this.subSystemGrid.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.OutlineBounds | GridResizeCellsBehavior.AllowDragOutside | GridResizeCellsBehavior.OnlyHeader;
			this.subSystemGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.subSystemGrid.RowCount = 13;
			this.subSystemGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
				new GridRowHeight(0, 21)});
			this.subSystemGrid.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.subSystemGrid.Size = new System.Drawing.Size(444, 323);
			this.subSystemGrid.SizingParent = this;
			this.subSystemGrid.SmartSizeBox = false;
			this.subSystemGrid.TabIndex = 0;
			this.subSystemGrid.ThemesEnabled = true;
			this.subSystemGrid.UseNewLayoutApproach = false;
			this.subSystemGrid.UseRightToLeftCompatibleTextBox = true;
			this.subSystemGrid.VerticalThumbTrack = true;
			this.subSystemGrid.VMargin = 10;
			this.subSystemGrid.VScrollBehavior = GridScrollbarMode.Disabled;
			this.subSystemGrid.VScrollPixel = true;
			this.subSystemGrid.WatermarkString = null;
			this.subSystemGrid.WrapByColumns = false;
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// idGrid
			// 
			this.idGrid.ActivateCurrentCellBehavior = GridCellActivateAction.ClickOnCell | GridCellActivateAction.PositionCaret;
			this.idGrid.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.Default;
			this.idGrid.ColCount = 2;
			this.idGrid.ColWidthEntries.AddRange(new GridColWidth[] {
				new GridColWidth(0, 35),
				new GridColWidth(1, 274),
				new GridColWidth(2, 103)});
			this.idGrid.CoveredRanges.AddRange(new GridRangeInfo[] {
				GridRangeInfo.Cells(1, 1, 1, 2)});
			this.idGrid.DefaultColWidth = 100;
			this.idGrid.DefaultRowHeight = 23;
			this.idGrid.DropDownRowCount = -1;
			this.idGrid.ForceGridToExactSize = false;
			this.idGrid.ForceVerticalFitToParent = false;
			this.idGrid.ForeColor = System.Drawing.SystemColors.ControlText;
			this.idGrid.HighlightFrozenLine = false;
			this.idGrid.HMargin = 10;
			this.idGrid.HorizontalThumbTrack = true;
			this.idGrid.HScrollBehavior = GridScrollbarMode.Disabled;
			this.idGrid.HScrollPixel = true;
			this.idGrid.Location = new System.Drawing.Point(136, 3);
			this.idGrid.MaxRows = -1;
			this.idGrid.Name = "idGrid";
			this.idGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.idGrid.Properties.MarkColHeader = false;
			this.idGrid.Properties.MarkRowHeader = false;
			gridRangeStyle19.Range = GridRangeInfo.Cell(1, 1);
			gridRangeStyle19.StyleInfo.BaseStyle = "Column Header";
			gridRangeStyle19.StyleInfo.Text = "$Instrument Identification";
			gridRangeStyle20.Range = GridRangeInfo.Cell(2, 1);
			gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle20.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle20.StyleInfo.Text = "$Serial Number";
			gridRangeStyle21.Range = GridRangeInfo.Cells(2, 2, 5, 2);
			gridRangeStyle21.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle22.Range = GridRangeInfo.Cell(3, 1);
			gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle22.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle22.StyleInfo.Text = "$10 kV Transformer Serial Number";
			gridRangeStyle23.Range = GridRangeInfo.Cell(4, 1);
			gridRangeStyle23.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle23.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle23.StyleInfo.Text = "$Instrument Firmware Version";
			gridRangeStyle24.Range = GridRangeInfo.Cell(5, 1);
			gridRangeStyle24.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle24.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle24.StyleInfo.Text = "$Instrument Amplifier Version";
			this.idGrid.RangeStyles.AddRange(new GridRangeStyle[] {
				gridRangeStyle19,
				gridRangeStyle20,
				gridRangeStyle21,
				gridRangeStyle22,
				gridRangeStyle23,
				gridRangeStyle24});
			this.idGrid.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.OutlineBounds | GridResizeCellsBehavior.AllowDragOutside | GridResizeCellsBehavior.OnlyHeader;
			this.idGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.idGrid.RowCount = 5;
			this.idGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
				new GridRowHeight(0, 21)});
			this.idGrid.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.idGrid.Size = new System.Drawing.Size(416, 141);
			this.idGrid.SizingParent = this;
			this.idGrid.SmartSizeBox = false;
			this.idGrid.TabIndex = 1;
			this.idGrid.ThemesEnabled = true;
			this.idGrid.UseNewLayoutApproach = false;
			this.idGrid.UseRightToLeftCompatibleTextBox = true;
			this.idGrid.VerticalThumbTrack = true;
			this.idGrid.VMargin = 10;
			this.idGrid.VScrollBehavior = GridScrollbarMode.Disabled;
			this.idGrid.VScrollPixel = true;
			this.idGrid.WatermarkString = null;
			this.idGrid.WrapByColumns = false;
			// 
			// progressGrid
			// 
			this.progressGrid.ActivateCurrentCellBehavior = GridCellActivateAction.ClickOnCell | GridCellActivateAction.PositionCaret;
			this.progressGrid.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.Default;
			this.progressGrid.ColCount = 1;
			this.progressGrid.ColWidthEntries.AddRange(new GridColWidth[] {
				new GridColWidth(0, 35),
				new GridColWidth(1, 635)});
			this.progressGrid.DefaultColWidth = 100;
			this.progressGrid.DefaultRowHeight = 23;
			this.progressGrid.DropDownRowCount = -1;
			this.progressGrid.ForceGridToExactSize = false;
			this.progressGrid.ForceVerticalFitToParent = false;
			this.progressGrid.ForeColor = System.Drawing.SystemColors.ControlText;
			this.progressGrid.HighlightFrozenLine = false;
			this.progressGrid.HMargin = 10;
			this.progressGrid.HorizontalThumbTrack = true;
			this.progressGrid.HScrollBehavior = GridScrollbarMode.Disabled;
			this.progressGrid.HScrollPixel = true;
			this.progressGrid.Location = new System.Drawing.Point(44, 517);
			this.progressGrid.MaxRows = -1;
			this.progressGrid.Name = "progressGrid";
			this.progressGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.progressGrid.Properties.MarkColHeader = false;
			this.progressGrid.Properties.MarkRowHeader = false;
			gridRangeStyle25.Range = GridRangeInfo.Col(1);
			gridRangeStyle25.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
			gridRangeStyle25.StyleInfo.Borders.Left = new GridBorder(GridBorderStyle.Solid);
			gridRangeStyle25.StyleInfo.Borders.Right = new GridBorder(GridBorderStyle.Solid);
			gridRangeStyle25.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.Solid);
			gridRangeStyle26.Range = GridRangeInfo.Cell(1, 1);
			gridRangeStyle26.StyleInfo.Font.Bold = true;
			gridRangeStyle26.StyleInfo.Font.Size = 10F;
			gridRangeStyle26.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
			gridRangeStyle26.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
			gridRangeStyle26.StyleInfo.Text = "$Test Status";
			gridRangeStyle26.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
			this.progressGrid.RangeStyles.AddRange(new GridRangeStyle[] {
				gridRangeStyle25,
				gridRangeStyle26});
			this.progressGrid.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.OutlineBounds | GridResizeCellsBehavior.AllowDragOutside | GridResizeCellsBehavior.OnlyHeader;
			this.progressGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.progressGrid.RowCount = 1;
			this.progressGrid.RowHeightEntries.AddRange(new GridRowHeight[] {
				new GridRowHeight(0, 21)});
			this.progressGrid.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.progressGrid.Size = new System.Drawing.Size(673, 46);
			this.progressGrid.SizingParent = this;
			this.progressGrid.SmartSizeBox = false;
			this.progressGrid.TabIndex = 2;
			this.progressGrid.ThemesEnabled = true;
			this.progressGrid.UseNewLayoutApproach = false;
			this.progressGrid.UseRightToLeftCompatibleTextBox = true;
			this.progressGrid.VerticalThumbTrack = true;
			this.progressGrid.VMargin = 10;
			this.progressGrid.VScrollBehavior = GridScrollbarMode.Disabled;
			this.progressGrid.VScrollPixel = true;
			this.progressGrid.WatermarkString = null;
			this.progressGrid.WrapByColumns = false;
			// 
			// SubsystemDiagPanel
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.progressGrid);
			this.Controls.Add(this.idGrid);
			this.Controls.Add(this.subSystemGrid);
			this.Name = "SubsystemDiagPanel";
			this.Size = new System.Drawing.Size(818, 607);
			this.Controls.SetChildIndex(this.subSystemGrid, 0);
			this.Controls.SetChildIndex(this.idGrid, 0);
			this.Controls.SetChildIndex(this.progressGrid, 0);
			((System.ComponentModel.ISupportInitialize)(this.subSystemGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.idGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressGrid)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

	}
}
