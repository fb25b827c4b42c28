/*
 * Runs a component-list diagnostic on an M4100 instrument and shows the results in three stacked
 * grids: identification values, a table of components that grows during the run, and a one-line
 * status. A Run click or F2 checks that no other diagnostic is running and that an M4100 is
 * selected, clears the shared result object and starts a BackgroundWorker. The worker locks the
 * instrument and hands that same result object to RunM4100Diagnostics. Each progress report copies
 * whatever the object then holds into a new component row. On completion the status line shows the
 * outcome and the Run button is enabled again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.SFRA6DataModel;
using Obsaro.UI;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{


    /// <summary>
    /// Grids are positioned by DoLayout and filled only from m_oResults, on the UI thread.
    /// </summary>
    public class ComponentListPanel : DtaInstrumentDiagnosticsPanelBase
    {
        /// <summary>
        /// idGrid rows. The transformer serial is row 3, between the instrument serial and the
        /// firmware version.
        /// </summary>
        protected const int RBANR = 1;
        protected const int RSERIALNUM = 2;
        protected const int RTRANS_SERIALNUM = 3;
        protected const int RFIRMWARE_VERSION = 4;
        protected const int RAMPLIFIER_VERSION = 5;


        /// <summary>
        /// Row 2 of compListGrid holds the column headers, below the banner in row 1.
        /// </summary>
        protected const int RHDR = 2;
        protected const int RFIRSTDATA = 3;
        /// <summary>
        /// Column indices of compListGrid, matching the seven header cells written in
        /// InitializeLiterals.
        /// </summary>
        protected const int CSLOT = 1;
        protected const int CCARD_NAME = 2;
        protected const int CPART_NUMBER = 3;
        protected const int CREVISION = 4;
        protected const int CSERIALNUM = 5;
        protected const int CDATE = 6;
        protected const int CTECHNICIAN = 7;

        // Active Window Part
        protected const int RTESTPROGRESS = 1;
        /// <summary>
        /// Column 1 holds the labels, banners and status text in all three grids; column 2 holds
        /// the idGrid values.
        /// </summary>
        protected const int CLABELS = 1;
        protected const int CVALUES = 2;

        /// <summary>
        /// One result object is reused for every run: ResetResults clears it, the worker thread
        /// fills it, and RefreshGrid and the completion handler read it on the UI thread.
        /// </summary>
        DiagComponents m_oResults = new DiagComponents();

        public override ERequiredInstrument RequiredInstrument => ERequiredInstrument.M4100_Only;

    //Declared here for scope purposes
    M4100Instrument m_oInstrument;

        private System.ComponentModel.IContainer components;
        private BoundGrid compListGrid;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private BoundGrid idGrid;
        private BoundGrid progressGrid;

        public ComponentListPanel()
            : base()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            // ReportProgress throws InvalidOperationException unless this is true, and then no
            // component rows would appear.
            backgroundWorker.WorkerReportsProgress = true;
            // With cancellation off, CancelAsync would throw, so a started run ends only when
            // RunM4100Diagnostics returns or throws.
            backgroundWorker.WorkerSupportsCancellation = false;
        }





        protected override void OnLoad(EventArgs e)
        {
            InitializeGrid();
            InitializeLiterals();
            this.SetRunButtonEnabled(true);
            // Grids and texts are filled before the base Load runs, and layout is done once their
            // sizes are known.
            base.OnLoad(e);
            DoLayout();
        }

        private void control_SizeChanged(object sender, EventArgs e)
        {
            DoLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoLayout();
        }

        /// <summary>
        /// Stacks the grids top to bottom, centers each one horizontally, and moves the stack down
        /// by half the spare height, capped at 45 px. E.g. exact heights 141, 105 and 46 give a
        /// wanted height of 317; with client height 521 the slack is 204, half is 102, capped to
        /// 45, so idGrid.Top is 50.
        /// </summary>
        private void DoLayout()
        {
            this.SuspendLayout();
            // Height wanted is a 5 px top margin, a 10 px gap after each of the first two grids,
            // and the three grid heights.
            int iWantedHeight = (5 + idGrid.ExactHeight + 10 + compListGrid.ExactHeight+10+ progressGrid.ExactHeight); 
            int iTop = 5;
            if (iWantedHeight < ClientRectangle.Height)
                iTop += Math.Min(45, (ClientRectangle.Height - iWantedHeight) / 2);
            idGrid.Top = iTop;
            compListGrid.Top= 10+idGrid.Bottom;
            progressGrid.Top = 10+ compListGrid.Bottom;
            // Never narrower than the client area. The Max(0, …) below keeps a grid wider than
            // that at left 5 instead of a negative offset.
            int iMaxWidth = Math.Max(ClientRectangle.Width, compListGrid.Width);
            iMaxWidth = Math.Max(iMaxWidth, progressGrid.Width);
            iMaxWidth = Math.Max(iMaxWidth, idGrid.Width);
            // E.g. width 1009 and grid 475 give 5 + 267 = 272.
            idGrid.Left = 5+Math.Max(0, (iMaxWidth- idGrid.Width) / 2);
            compListGrid.Left = 5+Math.Max(0, (iMaxWidth - compListGrid.Width) / 2);
            progressGrid.Left = 5+Math.Max(0, (iMaxWidth - progressGrid.Width) / 2);
            this.idGrid.VScroll = idGrid.HScroll = false;
            this.progressGrid.VScroll = progressGrid.HScroll = false;
            // Only the component list can grow with the run, so it alone may scroll vertically.
            compListGrid.VScroll =true;
            compListGrid.HScroll =false;

            this.ResumeLayout();

        }



        private void InitializeGrid()
        {
            this.compListGrid.BeginUpdate();
            // Hides the grid's own row 0 and column 0, so the banner row 1 is the top line.
            this.compListGrid.HideRows[0] = this.compListGrid.HideCols[0] = true;
            // Freezes the banner and column-header rows, so they stay in view while the list
            // scrolls.
            this.compListGrid.Rows.FrozenCount = RHDR;
            this.compListGrid.EndUpdate(false);

            this.idGrid.BeginUpdate();
            // The same hiding for the other two grids, so the row and column constants can start
            // at 1.
            this.idGrid.HideRows[0] = this.idGrid.HideCols[0] = true;
            this.idGrid.EndUpdate(false);

            this.progressGrid.BeginUpdate();
            this.progressGrid.HideRows[0] = this.progressGrid.HideCols[0] = true;
            this.progressGrid.EndUpdate(false);
        }

        /// <summary>
        /// Overwrites the designer's "$" placeholder texts with localized strings, so it must run
        /// after InitializeComponent.
        /// </summary>
        private void InitializeLiterals()
        {
            this.idGrid[RBANR, CLABELS].Text = SR.Diagnostic_InstrumentIdentification;
            this.idGrid[RSERIALNUM, CLABELS].Text = SR.Diagnostic_M4100SerialNumber;
            this.idGrid[RFIRMWARE_VERSION, CLABELS].Text = SR.Diagnostic_M4100FirmwareVersion;
            this.idGrid[RAMPLIFIER_VERSION, CLABELS].Text = SR.Diagnostic_M4100AmplifierVersion;
            this.idGrid[RTRANS_SERIALNUM, CLABELS].Text = SR.Diagnostic_TransformerSerialNum;

            this.compListGrid[RBANR, CLABELS].Text = SR.CompListDiag_ComponentsList;
            this.compListGrid[RHDR, CSLOT].Text = SR.CompListDiag_Slot;
            this.compListGrid[RHDR, CCARD_NAME].Text = SR.CompListDiag_CardName;
            this.compListGrid[RHDR, CPART_NUMBER].Text = SR.CompListDiag_PartNumber;
            this.compListGrid[RHDR, CREVISION].Text = SR.CompListDiag_Revision;
            this.compListGrid[RHDR, CSERIALNUM].Text = SR.CompListDiag_SerialNumber;
            this.compListGrid[RHDR, CDATE].Text = SR.CompListDiag_Date;
            this.compListGrid[RHDR, CTECHNICIAN].Text = SR.CompListDiag_Technician;

            // The status row gets the header style here, and UpdateStatusLine applies it again on
            // every message.
            this.progressGrid.SetBaseStyle(EGridBaseStyle.Header, GridRangeInfo.Row(RTESTPROGRESS));
            this.progressGrid[RTESTPROGRESS, CLABELS].Text = SR.Diagnostic_ClickOnRunTest(SR.CompListDiag_ComponentsList);
        }

        public override void F2RunTest()
        {
            // RunButton_Clicked does not use its arguments, so nulls are passed.
            RunButton_Clicked(null, null);
        }

        /// <summary>
        /// HeaderOnly refreshes only the idGrid values; Complete also appends one component row.
        /// </summary>
        enum PrintState
        {
            HeaderOnly = 0,
            Complete
        };


        protected override void RunButton_Clicked(object oSender, EventArgs e)
        {

            // Run can also come from F2, so this stops a second start while the worker is still
            // running.
            if (backgroundWorker.IsBusy)
                return;

            // The button is disabled before the checks, so every early return below must enable it
            // again.
            SetRunButtonEnabled(false);
            // This flag is set by the worker of a running diagnostic and cleared when it ends.
            if (MInstrumentPanel.InstrumentDiagnosticInProgress)
            {
                MessageBox.Show(this, SR.Diagnostic_AnotherDiagnosticInProgress, CysaRo.LocalizedStrings.SR.Warning,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SetRunButtonEnabled(true);
                return;
            }
            // The status is set before the instrument check, so the no-instrument message below
            // replaces it.
            UpdateStatusLine(SR.Diagnostic_DiagnosticInProgress(SR.CompListDiag_ComponentsList));
            // Clearing and then refreshing with HeaderOnly blanks the identification values from
            // the last run without adding a row.
            ResetResults();
            RefreshGrid(PrintState.HeaderOnly);
            // Cuts the list back to the banner and column-header rows, dropping rows from the last
            // run. Component rows are only appended after this.
            this.compListGrid.RowCount = RHDR;

            //Check instruments
            if (DTAInstrument.SelectedInstrumentType != ETestSetType.M4100)
            {
                this.UpdateStatusLine(SR.TestProgress_NoInstrumentConnected);
                MessageBox.Show(SR.TestProgress_NoInstrumentConnected, CysaRo.LocalizedStrings.SR.Error,
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                SetRunButtonEnabled(true);
                return;
            }
  

            // Relies on the instrument-type check above. It is set for each run and cleared on
            // completion.
            m_oInstrument = (M4100Instrument)DTAInstrument.SelectedInstrument;
            // Returns at once. DoWork runs on a pool thread, and the button stays disabled until
            // RunWorkerCompleted enables it.
            backgroundWorker.RunWorkerAsync();

        }

        /// <summary>
        /// Status goes back to NONE, so a run that never sets a status reaches the NONE case on
        /// completion and leaves the in-progress text.
        /// </summary>
        private void ResetResults()
        {
            m_oResults.oComResult.Message = EM4kMsg.eNoError;
            m_oResults.oComResult.MsgParameter = string.Empty;
            m_oResults.oComResult.Status = TEST_STATUS.NONE;
            m_oResults.AmpVersion = string.Empty;
            m_oResults.BoardRev = string.Empty;
            m_oResults.Date = string.Empty;
            m_oResults.FirmwareVersion = string.Empty;
            m_oResults.M4100SerialNumber = string.Empty;
            m_oResults.TransformerSerialNumber = string.Empty;
            m_oResults.PartName = string.Empty;
            m_oResults.PartNum = string.Empty;
            m_oResults.SerialNum = 0;
            m_oResults.Slot = 0;
            m_oResults.SubSlot = 0;
            m_oResults.Technician = string.Empty;
        }

        /// <summary>
        /// The idGrid values are rewritten on every call, so they follow the latest results after
        /// each progress report.
        /// </summary>
        private void RefreshGrid(PrintState ePrintState)
        {
            this.idGrid[RSERIALNUM, CVALUES].Text = m_oResults.M4100SerialNumber;
            this.idGrid[RTRANS_SERIALNUM, CVALUES].Text = m_oResults.TransformerSerialNumber;
            this.idGrid[RFIRMWARE_VERSION, CVALUES].Text = m_oResults.FirmwareVersion;
            this.idGrid[RAMPLIFIER_VERSION, CVALUES].Text = m_oResults.AmpVersion;

            switch (ePrintState)
            {
                case PrintState.HeaderOnly:
                    return;
                default:
                    //Assume partial complete and no header changes
                    this.compListGrid.RowCount++;
                    int iRow = this.compListGrid.RowCount;
                    this.compListGrid.SetBaseStyle(EGridBaseStyle.Header, GridRangeInfo.Row(iRow));
                    // Shown as slot.subslot, e.g. Slot 3 and SubSlot 1 give "3.1".
                    this.compListGrid[iRow, CSLOT].Text = string.Format("{0}.{1}", m_oResults.Slot, m_oResults.SubSlot);
                    this.compListGrid[iRow, CCARD_NAME].Text = m_oResults.PartName;
                    this.compListGrid[iRow, CPART_NUMBER].Text = m_oResults.PartNum;
                    this.compListGrid[iRow, CREVISION].Text = m_oResults.BoardRev;
                    this.compListGrid[iRow, CSERIALNUM].Text = m_oResults.SerialNum.ToString();
                    this.compListGrid[iRow, CDATE].Text = m_oResults.Date;
                    this.compListGrid[iRow, CTECHNICIAN].Text = m_oResults.Technician;
                    break;
            }
        }

        /// <summary>
        /// The finally block clears the diagnostic flag and unlocks the instrument even when the
        /// diagnostic throws. The exception then reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Lock oDTAInstrument so the user doesn't start another test
                Test.DTAInstrument.LockInstrument();
                MInstrumentPanel.InstrumentDiagnosticInProgress =  true;
                //Do the work
                BackgroundWorker worker = (BackgroundWorker)sender;
                // Rows appear only through ReportProgress calls made with this worker, so the
                // worker is passed on together with the event args.
                m_oInstrument.RunM4100Diagnostics(m_oResults, worker, e);
            }
            finally
            {
                MInstrumentPanel.InstrumentDiagnosticInProgress = false;
                Test.DTAInstrument.UnlockInstrument();
            }

        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this on the thread that called RunWorkerAsync, so the grids
            // can be touched here.
            RefreshGrid(PrintState.Complete);
        }

        /// <summary>
        /// Runs on the UI thread once DoWork has ended and the finally block has released the
        /// instrument.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {

            // A thrown exception skips the status switch and shows only its message.
            if (e.Error != null)
            {
                UpdateStatusLine(SR.Diagnostic_DiagnosticFailed(e.Error.Message));
                SetRunButtonEnabled(true);
                m_oInstrument = null;
                return;
            }

            // Work with results
            ComResult oResult = m_oResults.oComResult;
            string sText = string.Empty;
            switch (oResult.Status)
            {
                case TEST_STATUS.COMPLETED:
                    if (oResult.Message != EM4kMsg.eNoError)
                    {
                        // The localized enum text is used as a format string, with MsgParameter
                        // filling {0}.
                        sText = string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg),
                                oResult.Message), oResult.MsgParameter);

                    }
                    else
                    {
                        sText = SR.Diagnostic_DiagnosticCompleted(SR.CompListDiag_ComponentsList);
                    }
                    UpdateStatusLine(sText);
                    break;
                case TEST_STATUS.COMMUNICATION_FAILED:
                case TEST_STATUS.ERROR:
                    // Communication failures and errors share the same text: the localized
                    // message, formatted with MsgParameter and wrapped in the failure text.
                    sText = SR.Diagnostic_DiagnosticFailed(string.Format(DtaLib.Localizer.EnumString(typeof(EM4kMsg),
                            oResult.Message), oResult.MsgParameter));
                    UpdateStatusLine(sText);
                    break;
                // An abort clears the status line. NONE leaves the "in progress" text as it is.
                case TEST_STATUS.ABORT:
                    UpdateStatusLine(string.Empty);
                    break;
                case TEST_STATUS.NONE:
                    break;
            }

            // Reached for every status, so the button is enabled again and the instrument
            // reference is dropped after each run.
            SetRunButtonEnabled(true);
            m_oInstrument = null;
        }

        /// <summary>
        /// Both callers, the click handler and the completion handler, run on the UI thread, so the
        /// grid can be written directly.
        /// </summary>
        private void UpdateStatusLine(string sMsg)
        {
            this.progressGrid.SetBaseStyle(EGridBaseStyle.Header, GridRangeInfo.Row(RTESTPROGRESS));
            this.progressGrid[RTESTPROGRESS, CLABELS].Text = sMsg;
        }

        /// <summary>
        /// The components container is disposed only when it was created, and then the base
        /// disposes the child grids.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the three grids with their sizes, column widths and covered banner ranges (row 1
        /// spans all columns). Their "$" texts are replaced later by InitializeLiterals. It also
        /// wires DoWork, ProgressChanged and RunWorkerCompleted to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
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
            compListGrid = new BoundGrid();
            backgroundWorker = new System.ComponentModel.BackgroundWorker();
            idGrid = new BoundGrid();
            progressGrid = new BoundGrid();
            ((System.ComponentModel.ISupportInitialize)compListGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)idGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)progressGrid).BeginInit();
            SuspendLayout();
            // 
            // compListGrid
            // 
            compListGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            compListGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ClickAndHighlightDisabledControl;
            compListGrid.ColCount = 7;
            compListGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] { new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 52), new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 282), new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 119), new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 83), new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 117), new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 77) });
            compListGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] { Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 7) });
            compListGrid.DefaultColWidth = 100;
            compListGrid.DefaultRowHeight = 23;
            compListGrid.ForceGridToExactSize = false;
            compListGrid.ForceVerticalFitToParent = false;
            compListGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            compListGrid.HighlightFrozenLine = false;
            compListGrid.HMargin = 10;
            compListGrid.HorizontalThumbTrack = true;
            compListGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            compListGrid.HScrollPixel = true;
            compListGrid.Location = new System.Drawing.Point(122, 150);
            compListGrid.MaxRows = -1;
            compListGrid.Name = "compListGrid";
            compListGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            compListGrid.Properties.MarkColHeader = false;
            compListGrid.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle1.StyleInfo.Text = "$Component List";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle3.StyleInfo.Text = "$Slot";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle4.StyleInfo.Text = "$Card Name";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.Text = "$Part Number";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Revision";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Serial Number";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Date";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Technician";
            compListGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] { gridRangeStyle1, gridRangeStyle2, gridRangeStyle3, gridRangeStyle4, gridRangeStyle5, gridRangeStyle6, gridRangeStyle7, gridRangeStyle8, gridRangeStyle9 });
            compListGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeColsMask;
            compListGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            compListGrid.RowCount = 2;
            compListGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] { new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21) });
            compListGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.ExcludeStatic;
            compListGrid.Size = new System.Drawing.Size(869, 105);
            compListGrid.SizingParent = this;
            compListGrid.SmartSizeBox = false;
            compListGrid.TabIndex = 0;
            compListGrid.ThemesEnabled = true;
            compListGrid.UseNewLayoutApproach = false;
            compListGrid.UseRightToLeftCompatibleTextBox = true;
            compListGrid.VerticalThumbTrack = true;
            compListGrid.VMargin = 10;
            compListGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            compListGrid.VScrollPixel = true;
            compListGrid.WatermarkString = null;
            compListGrid.WrapByColumns = false;
            // 
            // backgroundWorker
            // 
            backgroundWorker.DoWork += backgroundWorker_DoWork;
            backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            // 
            // idGrid
            // 
            idGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            idGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ClickAndHighlightDisabledControl;
            idGrid.ColCount = 2;
            idGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] { new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 327), new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 103) });
            idGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] { Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 2) });
            idGrid.DefaultColWidth = 100;
            idGrid.DefaultRowHeight = 23;
            idGrid.ForceGridToExactSize = false;
            idGrid.ForceVerticalFitToParent = false;
            idGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            idGrid.HighlightFrozenLine = false;
            idGrid.HMargin = 10;
            idGrid.HorizontalThumbTrack = true;
            idGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            idGrid.HScrollPixel = true;
            idGrid.Location = new System.Drawing.Point(136, 3);
            idGrid.MaxRows = -1;
            idGrid.Name = "idGrid";
            idGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            idGrid.Properties.MarkColHeader = false;
            idGrid.Properties.MarkRowHeader = false;
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle10.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle10.StyleInfo.Text = "$Instrument Identification";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle11.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle11.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle11.StyleInfo.Text = "$Serial Number";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 5, 2);
            gridRangeStyle12.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle13.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle13.StyleInfo.Text = "$10 kV Transformer Serial Number";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle14.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle14.StyleInfo.Text = "$Instrument Firmware Version";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle15.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle15.StyleInfo.Text = "$Instrument Amplifier Version";
            idGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] { gridRangeStyle10, gridRangeStyle11, gridRangeStyle12, gridRangeStyle13, gridRangeStyle14, gridRangeStyle15 });
            idGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeColsMask;
            idGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            idGrid.RowCount = 5;
            idGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] { new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21) });
            idGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.ExcludeStatic;
            idGrid.Size = new System.Drawing.Size(475, 141);
            idGrid.SizingParent = this;
            idGrid.SmartSizeBox = false;
            idGrid.TabIndex = 1;
            idGrid.ThemesEnabled = true;
            idGrid.UseNewLayoutApproach = false;
            idGrid.UseRightToLeftCompatibleTextBox = true;
            idGrid.VerticalThumbTrack = true;
            idGrid.VMargin = 10;
            idGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            idGrid.VScrollPixel = true;
            idGrid.WatermarkString = null;
            idGrid.WrapByColumns = false;
            // 
            // progressGrid
            // 
            progressGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            progressGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ClickAndHighlightDisabledControl;
            progressGrid.ColCount = 1;
            progressGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] { new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35), new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 832) });
            progressGrid.DefaultColWidth = 100;
            progressGrid.DefaultRowHeight = 23;
            progressGrid.ForceGridToExactSize = false;
            progressGrid.ForceVerticalFitToParent = false;
            progressGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            progressGrid.HighlightFrozenLine = false;
            progressGrid.HMargin = 10;
            progressGrid.HorizontalThumbTrack = true;
            progressGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            progressGrid.HScrollPixel = true;
            progressGrid.Location = new System.Drawing.Point(122, 393);
            progressGrid.MaxRows = -1;
            progressGrid.Name = "progressGrid";
            progressGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            progressGrid.Properties.MarkColHeader = false;
            progressGrid.Properties.MarkRowHeader = false;
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle16.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle16.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle16.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle16.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle17.StyleInfo.Font.Bold = true;
            gridRangeStyle17.StyleInfo.Font.Size = 10F;
            gridRangeStyle17.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle17.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle17.StyleInfo.Text = "$Test Status";
            gridRangeStyle17.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
            progressGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] { gridRangeStyle16, gridRangeStyle17 });
            progressGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeColsMask;
            progressGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            progressGrid.RowCount = 1;
            progressGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] { new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21) });
            progressGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.ExcludeStatic;
            progressGrid.Size = new System.Drawing.Size(673, 46);
            progressGrid.SizingParent = this;
            progressGrid.SmartSizeBox = false;
            progressGrid.TabIndex = 2;
            progressGrid.ThemesEnabled = true;
            progressGrid.UseNewLayoutApproach = false;
            progressGrid.UseRightToLeftCompatibleTextBox = true;
            progressGrid.VerticalThumbTrack = true;
            progressGrid.VMargin = 10;
            progressGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            progressGrid.VScrollPixel = true;
            progressGrid.WatermarkString = null;
            progressGrid.WrapByColumns = false;
            // 
            // ComponentListPanel
            // 
            AutoScroll = true;
            Controls.Add(progressGrid);
            Controls.Add(idGrid);
            Controls.Add(compListGrid);
            Name = "ComponentListPanel";
            Size = new System.Drawing.Size(1009, 521);
            Controls.SetChildIndex(compListGrid, 0);
            Controls.SetChildIndex(idGrid, 0);
            Controls.SetChildIndex(progressGrid, 0);
            ((System.ComponentModel.ISupportInitialize)compListGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)idGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)progressGrid).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
