/*
 * Shows a resonator tuning diagnostic as two stacked grids. The top grid takes the maximum test kV
 * and a circuit mode, and shows the measured input and output currents, the resonator counter and
 * the last tuning date. The bottom grid is a one-cell status line. ResyncToModel rebinds the top
 * grid to a panel-owned ResonatorTuningResults object and to the apparatus admin data, resets
 * modes the current instrument configuration does not offer, and enables Run only when
 * ValidateInputs passes. A run, started by the button or F2, claims the shared
 * MInstrumentPanel.InstrumentDiagnosticInProgress flag, passes the same results object to the test
 * plan's sequencer, and on a pass asks for the resonator counter before recording the tuning date.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.DtaCommon;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// The panel passes itself as an argument to each binding call in ResyncGridToModel, and
	/// CellChanged receives the edits made in those bound cells.
	/// </summary>
	public class ResonatorTuningPanel : DtaInnerTestRunPanelBase, ICellChangeListener
	{
		#region Constants

		///////////////////////////////////////////////////////////////////////
		// Constants identifying the columns and rows in the top and bottom grids...

		// top grid...
		protected const int CBANR = 2;
		/// <summary>
		/// The header constants share columns with the data columns because of the designer's
		/// covered ranges in row 2. "Inputs" spans columns 2-3 and "Test Results" spans columns
		/// 5-8. Moving a column means updating those ranges too.
		/// </summary>
		protected const int CINPT = 2;
		/// <summary>
		/// Same column as CINPUTMAMPS, so the "Test Results" text sits in the leftmost cell of the
		/// covered header range.
		/// </summary>
		protected const int CRSLT = 5;
        /// <summary>
        /// Same column as CINPT and CBANR; in data row RFIRST it holds the kV entry.
        /// </summary>
        protected const int CMAXTESTKV = 2;
        /// <summary>
        /// The designer gives cell (4,3) the ComboExclusive style, so the mode can only be picked
        /// from the list that ResyncGridToModel supplies.
        /// </summary>
        protected const int CMODE = 3;
        /// <summary>
        /// A 5-pixel spacer column, covered from row 2 through row 4.
        /// </summary>
        protected const int CGAP1 = 4;
        /// <summary>
        /// The designer styles cells (4,5) and (4,6) ReadOnly, so these two columns only display
        /// values written into m_oResults.
        /// </summary>
        protected const int CINPUTMAMPS = 5;
        protected const int COUTPUTMAMPS = 6;
        /// <summary>
        /// Editable text cell bound straight to AdminData.ResonatorCounter rather than to
        /// m_oResults.
        /// </summary>
        protected const int CRESCOUNTER = 7;
        /// <summary>
        /// Read-only cell filled with plain text, not bound, so it changes only when
        /// ResyncGridToModel runs again.
        /// </summary>
        protected const int CDATETUNED = 8;

        /// <summary>
        /// Rows start at 1 because row 0 and column 0 are hidden to keep Excel-style indexing.
        /// </summary>
        protected const int RBANR = 1;
		/// <summary>
		/// Row 2 holds the group headers "Inputs" and "Test Results", and row 3 holds the column
		/// captions.
		/// </summary>
		protected const int RHDR1 = 2;
		protected const int RHDR2 = 3;
		/// <summary>
		/// The only data row; the designer sets RowCount to 4, and InitializeGrid freezes every row
		/// above this one.
		/// </summary>
		protected const int RFIRST = 4;

		// bottom grid...
		protected const int RTESTPROGRESS	= 1;
        /// <summary>
        /// The single status cell of the bottom grid, overwritten by each UpdateStatusLine call.
        /// </summary>
        protected const int CTESTPROGRESS = 1;

        #endregion

        #region Component Designer generated code
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Required designer variable.
		/// </summary>
        // Controls...
        Obsaro.UI.Grid.BoundGrid grid1;
        /// <summary>
        /// Bottom grid; it has no bindings and only shows the status text.
        /// </summary>
        Obsaro.UI.Grid.BoundGrid progressGrid;

        /// <summary>
        /// Holds the user's inputs and the measured currents. TestSequencer fills the measured
        /// currents.
        /// </summary>
        public class ResonatorTuningResults
        {
            /// <summary>
            /// double.MinValue marks "not entered yet". ValidateInputs treats it as missing, and
            /// the grid binding starts from it.
            /// </summary>
            private double m_dMaxTextkV = double.MinValue;
            /// <summary>
            /// The setter accepts any double, including negative values; ValidateInputs rejects
            /// only MinValue and zero.
            /// </summary>
            public double MaxTestKV
            {
                get { return m_dMaxTextkV; }
                set { m_dMaxTextkV = value; }
            }


            private double m_dInputMamps = double.MinValue;
            /// <summary>
            /// Shown read-only in the grid; it stays at MinValue until a sequencer run writes a
            /// measurement into it.
            /// </summary>
            public double InputMamps
            {
                get { return m_dInputMamps; }
                set { m_dInputMamps = value; }
            }

            private double m_dOutputMamps = double.MinValue;
            public double OutputMamps
            {
                get { return m_dOutputMamps; }
                set { m_dOutputMamps = value; }
            }

            /// <summary>
            /// UNKNOWN keeps ValidateInputs false until the user picks a supported mode.
            /// </summary>
            private ECircuitDescription m_eCircuitDescription = ECircuitDescription.UNKNOWN;
            public ECircuitDescription CircuitDescription
            {
                get { return m_eCircuitDescription; }
                set { m_eCircuitDescription = value; }
            }
        }
        /// <summary>
        /// This is the binding source for the kV, mode and current cells. It lives as long as the
        /// panel, so entries survive between runs.
        /// </summary>
        ResonatorTuningResults m_oResults = new ResonatorTuningResults();

		/// <summary>
		/// The constructor only builds the designer controls; grid setup and localized texts wait
		/// until OnLoad.
		/// </summary>
		public ResonatorTuningPanel() : base()
		{
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        public override void F2RunTest()
        {
            // F2 goes through the same handler as the button. The sender and args are not used.
            RunButton_Clicked(null, null);
            
        }

        #region Form & Grid Initialization

        /// <summary>
        /// The grids are configured, labelled and expanded before base.OnLoad runs, and Run starts
        /// out disabled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitializeGrid();
            // Replaces the designer's "$..." placeholder header texts with localized SR strings.
            InitializeGridLiterals();

            // Run stays off until ResyncGridToModel finds valid inputs.
            SetRunButtonEnabled(false);
            ExpandTableBanners(grid1);

            base.OnLoad(e);
        }

        #endregion

        #region Window Event Handlers

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            // Runs after every base layout pass so the two grids stay stacked when the panel is
            // resized.
            DoNewLayoutTwoStackedGrids(grid1, progressGrid);
        }

        #endregion

        protected override void RunButton_Clicked(object oSender, System.EventArgs e)
        {
            // Disabled first so the run cannot be started again while it is in progress.
            SetRunButtonEnabled(false);            

            // When another diagnostic already owns the flag, Run is re-enabled and the flag is
            // left untouched.
            if (MInstrumentPanel.InstrumentDiagnosticInProgress)
            {
                MessageBox.Show(this, SR.Diagnostic_AnotherDiagnosticInProgress, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SetRunButtonEnabled(true);
                return;
            }

            // This shared flag keeps any other instrument diagnostic from starting while tuning
            // runs. It must be cleared on every path out, as it is below.
            MInstrumentPanel.InstrumentDiagnosticInProgress = true;

            UpdateStatusLine(SR.ResonatorTuning_ResonatorTuningInProgress);            

            // A new test plan is built for each run, but it receives the long-lived m_oResults, so
            // its measurements reach the bound current cells.
            ResonatorTuningTestPlan oTestPlan = new ResonatorTuningTestPlan(DtaDispatcher.Model);
            // This stays false unless the sequencer passes and the counter dialog returns OK.
            bool bTestPassed = false;
            if (oTestPlan.TestSequencer(m_oResults))
            {
                // The counter is cleared as soon as the sequence passes, before the dialog opens.
                // If the dialog is cancelled, the counter stays empty and the tuning date keeps
                // its old value.
                m_oModel.CurrentSessionApparatus.AdminData.ResonatorCounter = string.Empty;
                // Record the fact we have tuned the resonator in the resonator counter.                
                ResonatorCounterDialog oDialog = new ResonatorCounterDialog();
                // The date, TestCompleted and the success status are all applied only when the
                // counter is confirmed with OK.
                if (oDialog.ShowDialog(Dispatcher.MainForm) == DialogResult.OK)
                {
                    m_oModel.CurrentSessionApparatus.AdminData.ResonatorCounter = oDialog.ResonatorCounter;
                    // Stored in UTC; ResyncGridToModel converts it to local time for display.
                    m_oModel.CurrentSessionApparatus.AdminData.ResonatorDateTested_UTC = DateTime.UtcNow;
                    this.DtaDispatcher.TestCompleted();
                    UpdateStatusLine(SR.ResonatorTuning_ResonatorTuningComplete);
                    bTestPassed = true;
                }

                // A form shown with ShowDialog is not disposed when it closes, so Dispose is
                // called explicitly.
                oDialog.Close();
                oDialog.Dispose();
            }

            // This branch covers both a failed sequence and a cancelled counter dialog.
            if (!bTestPassed)
            {
                UpdateStatusLine(SR.ResonatorTuning_ResonatorTuningDidNotComplete);
            }

            // Both the pass and the fail paths reach these lines, so the flag is released and Run
            // is re-enabled either way.
            MInstrumentPanel.InstrumentDiagnosticInProgress = false;
            SetRunButtonEnabled(true);
        }

        /// <summary>
        /// Only grid1 is resynced; progressGrid holds nothing bound to the model.
        /// </summary>
        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(grid1, true);
        }

        /// <summary>
        /// Reads m_oModel, so ResyncToModel must set it before this runs.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // The format shows three decimals, so 12.5 is displayed as 12.500.
            oGrid.SetDecimalBinding(RFIRST, CMAXTESTKV, this, null, m_oResults, "MaxTestKV", "0.000");
            oGrid.SetDecimalBinding(RFIRST, CINPUTMAMPS, this, null, m_oResults, "InputMamps", "0.000");
            oGrid.SetDecimalBinding(RFIRST, COUTPUTMAMPS, this, null, m_oResults, "OutputMamps", "0.000");

            // The offered modes depend on both the test type and the current instrument
            // configuration, so they can change between resyncs.
            ECircuitDescription[] eCircuits = DtaCommon.CircuitFactory.GetCircuits(ETest.Resonator_Tuning, ObsaroTestAssistant.Test.DTAInstrument.InstrumentConfiguration);
            // Overwriting to update resonator tuning type to show only supported circuits.
            oGrid.SetEnumBindingList(RFIRST, CMODE, this, null, m_oResults, "CircuitDescription", Dta7DataModelLib.Localizer, typeof(ECircuitDescription), null, eCircuits);

            // Defaulting the value to unknown to show the enum in grid, so the user can notice the change in circuits.
            if (!CircuitsContain(eCircuits, m_oResults.CircuitDescription))
            {
                // A mode not offered for the current instrument configuration falls back to
                // UNKNOWN. That makes ValidateInputs fail, so the user must pick a mode again.
                m_oResults.CircuitDescription = ECircuitDescription.UNKNOWN;
            }

            // Writes the possibly reset mode into the cell so the grid matches m_oResults.
            oGrid.SetCellValue(RFIRST, CMODE, m_oResults.CircuitDescription);

            string sDateLastCalibrated = string.Empty;
            // The null date means the resonator was never tuned, and the cell then shows blank.
            if (m_oModel.CurrentSessionApparatus.AdminData.ResonatorDateTested_UTC != DataModel.NullDate())
            {
                DateTime oDate = m_oModel.CurrentSessionApparatus.AdminData.ResonatorDateTested_UTC;
                // The date is stored in UTC and shown in local time.
                oDate = oDate.ToLocalTime();
                // ToString with no format uses the current culture's default date and time
                // pattern.
                sDateLastCalibrated = oDate.ToString();
            }

            oGrid.SetCellValue(RFIRST, CDATETUNED, sDateLastCalibrated);
            oGrid.SetTextBinding(RFIRST, CRESCOUNTER, this, null, m_oModel.CurrentSessionApparatus.AdminData, "ResonatorCounter", false);
            // Resizing the mode column after the combo list is set fits the column to the modes
            // offered this time.
            oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CMODE)); // We have to do this because we may or may not get all circuits in the grid dropdown instrumentation diagnostics. This ensures the combo columns are same width for selection.

            // Run's enabled state and the status prompt are recomputed from the current inputs on
            // every resync.
            if (ValidateInputs())
            {
                SetRunButtonEnabled(true);
                UpdateStatusLine(SR.ResonatorTuning_ClickOnRunTestOrPressF2);
            }
            else
            {
                SetRunButtonEnabled(false);
                UpdateStatusLine(SR.ResonatorTuning_EnterMaxTestkVAndSelectTestMode);
            }
        }

        /// <summary>
        /// This is a linear search, and an empty list returns false, which forces UNKNOWN.
        /// </summary>
        private bool CircuitsContain(ECircuitDescription[] eCircuitDescriptions, ECircuitDescription eCircuitDescription)
        {
            // For example, when the saved mode is not in the factory's list, the loop ends without
            // a match and the caller resets the mode to UNKNOWN.
            foreach (ECircuitDescription value in eCircuitDescriptions)
            {
                if (value == eCircuitDescription)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only sDataMember is used to classify the change; the grid, row, column, tag and values
        /// are not read.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bConfigurationChanged = false;

            // Only these members count as configuration changes. Any other bound cell is reported
            // as a plain model change.
            if (sDataMember == "ResonatorCounter" ||
                sDataMember == "MaxTestKV" ||                
                sDataMember == "CircuitDescription")
            {
                bConfigurationChanged = true;
            }

            // Every bound cell change triggers a notification, with the flag telling the base
            // class whether it counts as a configuration change.
            NotifyModelChanged(bConfigurationChanged);
        }

        /// <summary>
        /// Each grid's settings are batched between BeginUpdate and EndUpdate(false).
        /// </summary>
        private void InitializeGrid()
        {
            ///////////////////////////////////////////////////////////////////////
            // Top grid...

            grid1.BeginUpdate();
            grid1.HideRows[0] = grid1.HideCols[0] = true;       // Keep the Excel indexing.
            // Overrides the designer setting, which is false.
            grid1.UseNewLayoutApproach = true;                  // Look & Feel Standard        
            // With RFIRST = 4 this freezes rows 1-3: the banner and both header rows.
            grid1.Rows.FrozenCount = RFIRST - 1;                // Freeze the headers on top
            grid1.RowSelectionMode = EGridRowSelectionMode.Disabled;      
            grid1.HeaderRowCount = 3;                           // marker column plus loop number, loop...
            grid1.MarkerColumn = 1;                             // for the little row selection arrow...
            // Overrides the designer value of -1, so the mode dropdown lists up to 25 entries
            // before it scrolls.
            grid1.DropDownRowCount = 25;
            
            grid1.EndUpdate(false);

            ///////////////////////////////////////////////////////////////////////
            // Bottom Table...

            progressGrid.BeginUpdate();
            // Hides row 0 and column 0 as in the top grid, so the status cell is addressed as
            // (1,1).
            progressGrid.HideRows[0] = progressGrid.HideCols[0] = true;		    // Keep the Excel indexing.
            progressGrid.UseNewLayoutApproach = true;								// Look & Feel Standard
            progressGrid.EndUpdate(false);
        }


        /// <summary>
        /// Text goes into the top-left cell of each covered range; the banner at (1,2) spans
        /// columns 2 to 8.
        /// </summary>
        private void InitializeGridLiterals()
        {
            ///////////////////////////////////////////////////////////////////////
            // Top Table...
			
			// Top Header row
			grid1[RBANR,CBANR].Text = SR.ResonatorTuning_ResonatorTuning;

			// Header rows
			grid1[RHDR1,CINPT].Text = SR.TestPlanDiag_Setup;
			grid1[RHDR1,CRSLT].Text = SR.TestPlanDiag_Results;
			
			// Data Rows (row 4...)
            grid1[RHDR2, CMAXTESTKV].Text = SR.ResonatorTuning_MaxTestkV;
            grid1[RHDR2, CMODE].Text = SR.TestPlanDiag_M4100Mode;
            grid1[RHDR2, CINPUTMAMPS].Text = SR.ResonatorTuning_InputCurrent;
			grid1[RHDR2, COUTPUTMAMPS].Text = SR.ResonatorTuning_OutputCurrent;
			grid1[RHDR2, CRESCOUNTER].Text = SR.ResonatorTuning_ResonatorCounter;
			grid1[RHDR2, CDATETUNED].Text = SR.ResonatorTuning_DateLastTuned;
        }

        /// <summary>
        /// For example, kV 0 gives false, kV 10 with UNKNOWN gives false, and kV -5 with a
        /// supported mode gives true.
        /// </summary>
        private bool ValidateInputs()
        {
            // Run stays disabled while the kV is unset (MinValue) or zero, or while no supported
            // mode is picked. No other range check is made here.
            if (m_oResults.MaxTestKV == double.MinValue ||
                m_oResults.MaxTestKV == 0 ||
                m_oResults.CircuitDescription == ECircuitDescription.UNKNOWN)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the status row's base style on every call, then replaces the cell text, which also
        /// replaces the designer's "$Test Status".
        /// </summary>
        private void UpdateStatusLine(string sMsg)
        {
            // Show status msg in italic ...
            progressGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Row(RTESTPROGRESS));
            progressGrid[RTESTPROGRESS, CTESTPROGRESS].Text = sMsg;
        }
		#endregion
        /// <summary>
        /// The components container is disposed only on an explicit dispose; base.Dispose handles
        /// the rest in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Initialization

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle18 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            this.progressGrid = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectCell;
            this.grid1.ColCount = 8;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 23),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 119),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 95),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 75),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 194)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 4, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 5, 2, 8)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DropDownRowCount = -1;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(5, 85);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle2.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle2.StyleInfo.Text = "$Resonator Tuning";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 1, 8);
            gridRangeStyle3.StyleInfo.BaseStyle = "Column Header";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.StyleInfo.Text = "$Inputs";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Test Results";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 2, 7);
            gridRangeStyle7.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle8.StyleInfo.Text = "$Max. Test kV";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle9.StyleInfo.Text = "$Test Mode";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle10.StyleInfo.Text = "$Input Current (mA)";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle11.StyleInfo.Text = "$Output Current (mA)";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle12.StyleInfo.Text = "$Resonator Counter";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle13.StyleInfo.Text = "$Date Last Tuned";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle14.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 5, 4, 6);
            gridRangeStyle15.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 7);
            gridRangeStyle16.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 8);
            gridRangeStyle17.StyleInfo.BaseStyle = "ReadOnly";
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle17});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 4;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 34),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 36)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeProperties;
            this.grid1.Size = new System.Drawing.Size(713, 141);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 6;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // progressGrid
            // 
            this.progressGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.progressGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectCell;
            this.progressGrid.ColCount = 1;
            this.progressGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 882)});
            this.progressGrid.DefaultColWidth = 100;
            this.progressGrid.DefaultRowHeight = 23;
            this.progressGrid.DropDownRowCount = -1;
            this.progressGrid.ForceGridToExactSize = false;
            this.progressGrid.ForceVerticalFitToParent = false;
            this.progressGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.progressGrid.HighlightFrozenLine = false;
            this.progressGrid.HMargin = 10;
            this.progressGrid.HorizontalThumbTrack = true;
            this.progressGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.progressGrid.HScrollPixel = true;
            this.progressGrid.Location = new System.Drawing.Point(5, 274);
            this.progressGrid.MaxRows = -1;
            this.progressGrid.Name = "progressGrid";
            this.progressGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.progressGrid.Properties.MarkColHeader = false;
            this.progressGrid.Properties.MarkRowHeader = false;
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle18.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle18.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle18.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle18.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle19.StyleInfo.Font.Bold = true;
            gridRangeStyle19.StyleInfo.Font.Size = 10F;
            gridRangeStyle19.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle19.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle19.StyleInfo.Text = "$Test Status";
            gridRangeStyle19.StyleInfo.TextColor = System.Drawing.Color.DarkBlue;
            this.progressGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle18,
            gridRangeStyle19});
            this.progressGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid;
            this.progressGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.progressGrid.RowCount = 1;
            this.progressGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.progressGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeProperties;
            this.progressGrid.Size = new System.Drawing.Size(762, 46);
            this.progressGrid.SizingParent = this;
            this.progressGrid.SmartSizeBox = false;
            this.progressGrid.TabIndex = 7;
            this.progressGrid.ThemesEnabled = true;
            this.progressGrid.UseNewLayoutApproach = false;
            this.progressGrid.UseRightToLeftCompatibleTextBox = true;
            this.progressGrid.VerticalThumbTrack = true;
            this.progressGrid.VMargin = 10;
            this.progressGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.progressGrid.VScrollPixel = true;
            this.progressGrid.WatermarkString = null;
            this.progressGrid.WrapByColumns = false;
            // 
            // ResonatorTuningPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.progressGrid);
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ResonatorTuningPanel";
            this.Size = new System.Drawing.Size(935, 590);
            this.Controls.SetChildIndex(this.grid1, 0);
            this.Controls.SetChildIndex(this.progressGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion        
	}
}
