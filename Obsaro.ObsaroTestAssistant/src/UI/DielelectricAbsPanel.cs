/*
 * Shows and edits the dielectric absorption test of the current model: a wizard box for kV and
 * reading times, a one-row instrument grid, and a test grid with a rotor section drawn above a
 * stator section. Go validates the wizard, builds one row per terminal group per time with
 * GenerateTestRows, stores the list as the rotor or stator rows and notifies a model change. A
 * test grid resync recomputes Meg20C, refills the wizard, then redraws rotor rows from row 5 and
 * stator rows after a spacer and banner, carrying m_iDataRow and m_iLastDisplayRowNumber from one
 * section to the next. Wizard kV and times are held per kind in fields, so switching the radio
 * button shows that kind's values.
 */
namespace Obsaro.ObsaroTestAssistant.UI {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    using Syncfusion.Windows.Forms.Grid;

    using Obsaro.DtaCommon;
    using Obsaro.SFRA6DataModel;
    using Obsaro.UI.Grid;

    using Obsaro.ObsaroTestAssistant.LocalizedStrings;
    using Obsaro.ObsaroTestAssistant.Test;
    using Obsaro.ObsaroTestAssistant.UI.Controls;

    /// <summary>
    /// UI panel for showing DielelectricAbs
    /// </summary>
    public class DielelectricAbsPanel : DtaInnerTestRunPanelBase, ICellChangeListener {
        #region Constants

        /// <summary>
        /// Rows 1 to 4 are the banner, two header rows and the rotor banner, and InitSingleGrid
        /// freezes all four. Rotor data start at RROTORDATA.
        /// </summary>
        protected const int RROTORDATA = 5;
		protected const int RBANR = 1;

		protected const int RHDR1 = 2;

		protected const int RHDR2 = 3;

		protected const int RROTORHDR = 4;

		/// <summary>
		/// Row 10 holds the stator banner in the designer layout; at resync the banner is placed
		/// after the rotor rows and the spacer, which is row 10 only when there are four rotor
		/// rows.
		/// </summary>
		protected const int RDAHDR = 10;

		/// <summary>
		/// Several names share a column. Column 1 carries the banner, the connections header and
		/// the row number, column 6 the test data header and test kV, and column 14 the ratings
		/// header and expert system. Columns 5, 13 and 18 are 5 pixel spacers.
		/// </summary>
		protected const int CBANR = 1;

		protected const int CCONN = 1;

		/// <summary>
		/// CINPT and CTESTKV are both column 6: the test data header on row 2 is covered across
		/// columns 6 to 12, over Test kV through PI.
		/// </summary>
		protected const int CINPT = 6;

		protected const int CRATINGS = 14;

		protected const int CNUMS = 1;

		protected const int CENG = 2;

		protected const int CGRND = 3;

		protected const int CGUARD = 4;

		protected const int CTESTKV = 6;

		protected const int CTIME = 7;

		protected const int CUAMPS = 8;

		protected const int CMEG = 9;

		protected const int CMEG20C = 10;

		protected const int CCORRFACTOR = 11;

		protected const int CPI = 12;

		protected const int CEXPSYS = 14;

		/// <summary>
		/// Rotor rows set the expert button and notes button columns invisible. On row 3, columns
		/// 14 and 15 share the expert system header cell, and 16 and 17 share the tester header.
		/// </summary>
		protected const int CEXBUTTON = 15;

		protected const int CTESTRATEING = 16;

		protected const int CTESTRICON = 17;

		protected const int CNOTES = 19;

		protected const int CNOTESBUTTON = 20;

		/// <summary>
		/// Instrument grid layout: banner on row 1, covered across columns 1 to 3, headers on row 2
		/// and the single data row 3, with columns 1 to 3 for manufacturer, model and serial
		/// number.
		/// </summary>
		protected const int RIBANNER = 1;

		protected const int RIHDR = 2;

		protected const int RIDATA = 3;

		protected const int CIMFG = 1;

		protected const int CIMODEL = 2;

		protected const int CISERIALNUMBER = 3;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public DielelectricAbsPanel() {
            // This must run first, because the wizard whose buttons are wired below is created
            // here.
            InitializeComponent();

            // Both radio buttons share one handler. Switching reloads the wizard's voltage and
            // times for the chosen stator or rotor rows.
            this.daVoltageWizard.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            this.daVoltageWizard.rbStator.Click += new System.EventHandler(this.rb_Click);
            this.daVoltageWizard.rbRotor.Click += new System.EventHandler(this.rb_Click);
            //Making sure it fills the tab page
            this.Dock = DockStyle.Fill;


        }

        protected override void OnLoad(EventArgs e) {
            // The grids are configured before their literals are written and banners expanded;
            // base.OnLoad runs last, so Load subscribers see the grids already set up.
            InitializeGrid();
            InitializeGridLiterals();

            ExpandTableBanners(this.gridInstruments);
            ExpandTableBanners(this.gridTests);

            // The run button starts disabled, and F2Enabled always returns false.
            this.SetRunButtonEnabled(false);

            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e) {

            base.OnLayout(e);
            // The layout helper runs after the base layout on every pass and places the wizard and
            // the two grids.
            DoNewLayoutSmallTablePlusTwoGrids(this.daVoltageWizard, this.gridInstruments, this.gridTests);

        }
        #region Private Methods

        /// <summary>
        /// Click event for the Go button.
        /// </summary>
        private void btnGo_Click(object sender, System.EventArgs e) {
            // When validation fails the model is left unchanged; ValidateWizardValues has already
            // shown its error box.
            if (daVoltageWizard.ValidateWizardValues()) {
                //Throw error if we are running a stator Dielectric absorption but the nameplate configuration isnt set.
                if (daVoltageWizard.IsStatorTest() && ((RMNameplate)(this.m_oModel.Nameplate)).Configuration == ERMConfiguration.UNKNOWN) {
                    MessageBox.Show(SR.RMDielectircAbs_MissingNameplateConfiguration, CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                //Reset the old Rows first so that you will get new labels sicne the grouping may have changed.
                DielectricAbsTest oTestRun = this.m_oModel.GetDielectricAbsorptionTest();

                // The rows are built before the assignment because GenerateTestRows searches the
                // current list for rows with the same kV, time and units and takes those instead
                // of blank ones. This lets matching readings carry over when the wizard is run
                // again.
                List<DielectricAbsTestRow> cTestRows = this.GenerateTestRows();
                // The radio button decides which list is replaced. A stator run is stopped above
                // when the configuration is UNKNOWN, because InitGroupingMap would give it no
                // groups.
                if (this.daVoltageWizard.IsRotorTest()) {
                    oTestRun.RotorTestRows = cTestRows;
                } else {
                    oTestRun.TestRows = cTestRows;
                }
                // The new list replaces the previous one for the chosen kind only; the other
                // kind's rows stay as they were.
                NotifyModelChanged(true);
            }

        }

        /// <summary>
        /// Radio buttons change the voltage and time based on selection.  Populat those for the user.
        /// </summary>
        private void rb_Click(object sender, EventArgs e) {
            // The wizard then shows the kV and times stored for the newly checked kind, replacing
            // whatever was typed for the other.
            LoadTimeandVoltage();
        }

        /// <summary>
        /// Because m_oModel is refetched first, CalculateResults, the wizard reload and all
        /// bindings in the grid resyncs work on that model.
        /// </summary>
        protected override void ResyncToModel() {
            // The model is fetched again from the dispatcher so the bindings below attach to the
            // current model rather than one held from earlier.
            this.m_oModel = DtaDispatcher.Model;
            base.ResyncSingleGridToModel(this.gridTests, true);
            base.ResyncSingleGridToModel(this.gridInstruments, true);

        }

        /// <summary>
        /// Grids are matched by reference; a grid that is neither of these two is left untouched.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths) {
            if (oGrid == this.gridTests) {
                this.ResyncTestGridToModel(oGrid, bPreserveColumnWidths);
            } else if (oGrid == this.gridInstruments) {
                this.ResyncInstrumentGridToModel(oGrid, bPreserveColumnWidths);
            }
        }

        /// <summary>
        /// Resync the Test Grid
        /// </summary>
        private void ResyncTestGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths) {
            // This runs before the rows are drawn so the Meg20C cells show the corrected values.
            // The wizard is then refilled from the model.
            CalculateResults();

            // LoadTimeandVoltage reads the checked radio button, so after a resync the wizard
            // shows rotor or stator values to match it.
            LoadTimeandVoltage();

            ShowRotorTestRows(oGrid);
            // This must follow ShowRotorTestRows, which fills the same field with the rotor
            // labels. From here on the stator labels apply.
            m_cGroupLabels = m_oLabels.InitGroupLabels(this.m_oModel, false);
            // After ShowRotorTestRows, m_iDataRow is one past the last rotor row, so this drops
            // every row below the rotor section before the stator part is rebuilt. With four rotor
            // rows (5 to 8) the count becomes 8, the spacer goes on row 9, the banner on row 10
            // and stator data start on row 11.
            oGrid.RowCount = m_iDataRow - 1;

			// RowCount is m_iDataRow - 1 here, so this increment makes m_iDataRow the new last
			// row, which becomes the spacer.
			oGrid.RowCount++;
			// A 5 pixel invisible spacer row separates the rotor rows from the stator banner.
			oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(m_iDataRow, 1, m_iDataRow, this.gridTests.ColCount));
		    // 5 pixels matches the height of row 9 in the designer layout.
		    oGrid.RowHeights[m_iDataRow] = 5;
		    this.m_iDataRow++;

            //Adding this extra row to vertically space out the banner so it is easier to read.
			oGrid.RowCount++;
			oGrid.SetBaseStyle(EGridBaseStyle.BannerSection, GridRangeInfo.Cell(m_iDataRow, CBANR));
			// Left alignment keeps the banner text at the start of the covered row.
			oGrid[m_iDataRow, CBANR].HorizontalAlignment = GridHorizontalAlignment.Left;
		    this.gridTests[m_iDataRow, CBANR].Text = SR.RMDielectricAbs_TestBanner;
		    // The banner cell is covered across every column, so its text spans the full width
		    // like the row 1 banner.
		    oGrid.CoveredRanges.Add(GridRangeInfo.Cells(m_iDataRow, CBANR, m_iDataRow, this.gridTests.ColCount));
		     this.m_iDataRow++;
            
            // Together with m_iLastRotorGridRow this records where each section lies in the grid.
            m_iFirstStatorGridRow = m_iDataRow;
            List<DielectricAbsTestRow> cRows = this.m_oModel.GetDielectricAbsorptionTest().TestRows;
            // With a null stator list the grid ends at the banner row.
            if(cRows != null) {
                foreach(var oRow in cRows) {
                    // Each stator row is appended at the bottom. Following the example above, the
                    // first stator row is grid row 11 and shows number 5.
                    oGrid.RowCount++;
                    // The counter is not reset, so stator numbering continues after the rotor
                    // rows. Four rotor rows are numbered 1 to 4, and the first stator row shows 5.
                    m_iLastDisplayRowNumber++;
                    // The number and connection labels are editable cells; test kV and time use
                    // the static style.
                    oGrid.SetBaseStyle(EGridBaseStyle.DataEditable, GridRangeInfo.Cells(m_iDataRow, CNUMS, m_iDataRow, CGUARD));
                    oGrid.SetBaseStyle(EGridBaseStyle.StaticSectionStyle, GridRangeInfo.Cells(m_iDataRow, CTESTKV, m_iDataRow, CTIME));

                    oGrid[m_iDataRow, CNUMS].HorizontalAlignment = GridHorizontalAlignment.Center;
                    oGrid[m_iDataRow, CNUMS].Text = m_iLastDisplayRowNumber.ToString();
                    oGrid[m_iDataRow, CENG].HorizontalAlignment = GridHorizontalAlignment.Center;
                    oGrid[m_iDataRow, CGRND].HorizontalAlignment = GridHorizontalAlignment.Center;
                    oGrid[m_iDataRow, CGUARD].HorizontalAlignment = GridHorizontalAlignment.Center;

                    //Better way is to populate these label fields from the DielectricAbsTestRow, but am normalizing displayed values via the grid code for minutes here
                    oGrid[m_iDataRow, CENG].Text = m_cGroupLabels[oRow.GroupNumber][0];
                    // Each row's GroupNumber must be a key of the label map, or the lookup throws.
                    // Entries 0, 1 and 2 hold the energize, ground and guard texts.
                    oGrid[m_iDataRow, CGRND].Text = m_cGroupLabels[oRow.GroupNumber][1];
                    oGrid[m_iDataRow, CGUARD].Text = m_cGroupLabels[oRow.GroupNumber][2];

                    //Setup the actual values.
                    oGrid.SetDecimalBinding(m_iDataRow, CTESTKV, this, null, oRow, "TestkV", "0.000");
                    // The time is written as plain text with its unit suffix, not bound, so it
                    // reflects the row only as of the last resync.
                    oGrid.SetCellValue(m_iDataRow, CTIME, oRow.Time + GetUnits(oRow.TimeUnits));
                    // This panel is passed as the listener. CellChanged compares sDataMember with
                    // "CorrectionFactor", the member name bound a few lines below.
                    oGrid.SetDecimalBinding(m_iDataRow, CUAMPS, this, null, oRow, "uAmps", "0.000");
                    oGrid.SetDecimalBinding(m_iDataRow, CMEG, this, null, oRow, "Meg", "0.00");
                    oGrid.SetDecimalBinding(m_iDataRow, CMEG20C, this, null, oRow, "Meg20C", "0.00");
                    oGrid.SetDecimalBinding(m_iDataRow, CCORRFACTOR, this, null, oRow, "CorrectionFactor", "0.00");
                    oGrid.SetDecimalBinding(m_iDataRow, CPI, this, null, oRow, "PI", "0.00");
                    this.SetupRatingCells(oGrid, this.m_iDataRow, CRATINGS, oRow);
                    // Notes sit in column 19, and their button is in column 20.
                    this.SetupInlineNoteCells(oGrid, this.m_iDataRow, CNOTES, CNOTESBUTTON, oRow);
                    ++m_iDataRow;
                }
            }
        }

        /// <summary>
        /// Instrument Grid has 3 fields that all save back to the same object, so
        /// write them directly.
        /// </summary>
        private void ResyncInstrumentGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths) {
            TestInstrument oModelInstrument = this.m_oModel.GetDielectricAbsorptionTest().TestInstrument;

            // Row 3 is RIDATA, the only data row, below the banner on row 1 and the headers on row
            // 2.
            oGrid.SetTextBinding(3, CIMFG, this, null, oModelInstrument, "Mfr", false);
            oGrid.SetTextBinding(3, CIMODEL, this, null, oModelInstrument, "Model", false);
            oGrid.SetTextBinding(3, CISERIALNUMBER, this, null, oModelInstrument, "SerialNumber", false);
        }


        /// <summary>
        /// Basic cell change code that keeps track of having unsaved data.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue) {
            bool bModelModified = false;
            // Only correction factor edits count as a model change that runs KbRun and autosaves.
            // Every other edit is reported with false.
            if (sDataMember == "CorrectionFactor") {
                bModelModified = true;
            }
            // The notification comes before KbRun and AutoSave.
            NotifyModelChanged(bModelModified);
            if (bModelModified) {
                this.KbRun();
                DtaDispatcher.AutoSave();
            }
        }

        public void KbRun() {
        }


        /// <summary>
        /// Shared by both sections and reset only at the start of ShowRotorTestRows.
        /// </summary>
        private int m_iLastDisplayRowNumber = 0;
        /// <summary>
        /// Next grid row to fill. ShowRotorTestRows leaves it one past the last rotor row and
        /// ResyncTestGridToModel continues from there, so the two must run in that order.
        /// </summary>
        private int m_iDataRow;
        private void ShowRotorTestRows(BoundGrid oGrid) {
            DielectricAbsTest oRun = this.m_oModel.GetDielectricAbsorptionTest();

            // Rotor data begin at row 5 (RROTORDATA), just under the four frozen header rows.
            // Setting RowCount to 4 first discards all earlier data rows.
            this.m_iDataRow = 5;
            // Numbering restarts at 1 on every redraw.
            m_iLastDisplayRowNumber = 0;
            oGrid.RowCount = m_iDataRow - 1;
            m_cGroupLabels = m_oLabels.InitGroupLabels(this.m_oModel, true);
            // RotorTestRows must not be null. With an empty list no rotor rows are drawn and
            // m_iLastRotorGridRow ends at 4.
            foreach(DielectricAbsTestRow oRow in oRun.RotorTestRows) {
                // RowCount grows by one per row, so the new row's index always equals m_iDataRow:
                // rows 5, 6 and 7 for three rotor rows.
                oGrid.RowCount++;
                m_iLastDisplayRowNumber++;

                //Disable buttons to form correct "look and feel" of the cells within the grid
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cell(m_iDataRow, CEXBUTTON));
                oGrid.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cell(m_iDataRow, CNOTESBUTTON));
                
                //Set up editable cell and edittable results cells
                oGrid.SetBaseStyle(EGridBaseStyle.DataEditable, GridRangeInfo.Cells(m_iDataRow, CNUMS, m_iDataRow, CGUARD));
                oGrid.SetBaseStyle(EGridBaseStyle.StaticSectionStyle, GridRangeInfo.Cells(m_iDataRow, CTESTKV, m_iDataRow, CTIME));

                //Align the metadata values
                oGrid[m_iDataRow, CNUMS].HorizontalAlignment = GridHorizontalAlignment.Center;
                //Adding number for rotor here because the left column is spliced for the computed results. 
                oGrid[m_iDataRow, CNUMS].Text = m_iLastDisplayRowNumber.ToString();
                oGrid[m_iDataRow, CENG].HorizontalAlignment = GridHorizontalAlignment.Center;
                // The labels come from the map built with true above; rotor rows made by
                // GenerateTestRows all carry GroupNumber 0.
                oGrid[m_iDataRow, CENG].Text = m_cGroupLabels[oRow.GroupNumber][0];
                oGrid[m_iDataRow, CGRND].HorizontalAlignment = GridHorizontalAlignment.Center;
                oGrid[m_iDataRow, CGRND].Text = m_cGroupLabels[oRow.GroupNumber][1];
                oGrid[m_iDataRow, CGUARD].HorizontalAlignment = GridHorizontalAlignment.Center;
                oGrid[m_iDataRow, CGUARD].Text = m_cGroupLabels[oRow.GroupNumber][2];

                //Setup the actual values.
                oGrid.SetDecimalBinding(m_iDataRow, CTESTKV, this, null, oRow, "TestkV", "0.000");
                oGrid.SetCellValue(m_iDataRow, CTIME, oRow.Time + GetUnits(oRow.TimeUnits));
                oGrid.SetDecimalBinding(m_iDataRow, CUAMPS, this, null, oRow, "uAmps", "0.000");
                oGrid.SetDecimalBinding(m_iDataRow, CMEG, this, null, oRow, "Meg", "0.00");
                oGrid.SetDecimalBinding(m_iDataRow, CMEG20C, this, null, oRow, "Meg20C", "0.00");
                oGrid.SetDecimalBinding(m_iDataRow, CCORRFACTOR, this, null, oRow, "CorrectionFactor", "0.00");
                oGrid.SetDecimalBinding(m_iDataRow, CPI, this, null, oRow, "PI", "0.00");
                // Only rotor rows get the tester rating cells. Stator rows get the expert ratings
                // and notes alone.
                this.SetupTesterRatingCells(oGrid, this.m_iDataRow, CTESTRATEING, oRow);
                this.SetupRatingCells(oGrid, this.m_iDataRow, CRATINGS, oRow);
                this.SetupInlineNoteCells(oGrid, this.m_iDataRow, CNOTES, CNOTESBUTTON, oRow);
                ++m_iDataRow;

            }
            m_iLastRotorGridRow = m_iDataRow - 1;
        }

        /// <summary>
        /// Bounds of the two sections in the test grid, set by ShowRotorTestRows and
        /// ResyncTestGridToModel.
        /// </summary>
        private int m_iLastRotorGridRow = -1;
        private int m_iFirstStatorGridRow = -1;
        /// <summary>
        /// Last known kV for each kind, kept across resyncs and radio switches. double.MinValue
        /// means none yet, and LoadTimeandVoltage then leaves the voltage box empty.
        /// </summary>
        private double m_dfRotorkV = double.MinValue;
        private double m_dfDAkV = double.MinValue;
        /// <summary>
        /// Per-kind time lists shown in the wizard; each Get*TimesandVoltage call clears and
        /// refills its pair from the model rows.
        /// </summary>
        private List<string> m_cRotorSeconds = new List<string>();
        private List<string> m_cRotorMinutes = new List<string>();
        private List<string> m_cDASeconds = new List<string>();
        private List<string> m_cDAMinutes = new List<string>();
        /// <summary>
        /// Maps a GroupNumber to its energize, ground and guard texts; InitGroupLabels replaces it
        /// for the rotor section and again for the stator section.
        /// </summary>
        private Dictionary<int, string[]> m_cGroupLabels = new Dictionary<int, string[]>();
        private RMLabels m_oLabels = new RMLabels();

        /// <summary>
        /// Any unit other than minutes or seconds gives an empty suffix, so the time shows as the
        /// bare number.
        /// </summary>
        private string GetUnits(ETimeUnits oUnit) {
            string sReturn = string.Empty;
            // For example, Time "10" with Min shows as "10" followed directly by the localized
            // minutes text, with no space added here.
            switch(oUnit) {
                case ETimeUnits.Min:
                   sReturn = SR.RMDielectricAbs_Minutes;
                    break;
                case ETimeUnits.Sec:
                   sReturn = SR.RMDielectricAbs_Seconds;
                    break;
            }

            return sReturn;
        }

        private void InitializeGrid() {
            this.InitSingleGrid(this.gridInstruments);
            this.InitSingleGrid(this.gridTests);
            // Only the test grid gets inline note cells, in column CNOTES.
            this.ConfigureInlineNotesCells(this.gridTests, CNOTES);
        }

        private void InitSingleGrid(BoundGrid oGrid) {
            oGrid.BeginUpdate();
            // Row 0 and column 0 are hidden, so visible content starts at row 1 and column 1,
            // matching the constants above.
            oGrid.HideRows[0] = oGrid.HideCols[0] = true;
            // This overrides the false set for both grids in InitializeComponent.
            oGrid.UseNewLayoutApproach = true;
            if (oGrid == this.gridTests) {
				// The four header rows stay in place while the data rows scroll.
				this.gridTests.Rows.FrozenCount = 4;
                this.ConfigureRatingsColumns(this.gridTests, CRATINGS, false);

            } else {
                // The instrument grid is sized exactly to its content; the test grid keeps its
                // frozen rows and ratings columns instead.
                oGrid.ForceGridToExactSize = true;
            }
            oGrid.EndUpdate(false);
        }

        /// <summary>
        /// Called from OnLoad after InitializeGrid; these localized texts overwrite the designer
        /// texts in the fixed banner and header cells.
        /// </summary>
        private void InitializeGridLiterals() {

            //Literals for the instrument grid
            this.gridInstruments[RIBANNER, CBANR].Text = SR.RMDielectricAbs_TestInstrumentBanner;
			this.gridInstruments[RIHDR, CIMFG].Text = SR.RMDielectricAbs_TestInstrumentMfg;
			this.gridInstruments[RIHDR, CIMODEL].Text = SR.RMDielectricAbs_TestInstrumentModel;
			this.gridInstruments[RIHDR, CISERIALNUMBER].Text = SR.RMDielectricAbs_TestInstrumentSN;
            
            //Literals for the test grid
			this.gridTests[RBANR, CBANR].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.RMDielectricAbs_DABanner;   
            // Row 4 is the rotor banner. The stator banner is written at resync, because its row
            // depends on the number of rotor rows.
            this.gridTests[RROTORHDR, CBANR].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.RMDielectricAbs_RotorBanner;
            this.gridTests[RHDR1, CCONN].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.TestPlanOverall_Connections;
            // Row 2 carries the group headers (connections at column 1, test data at 6, ratings at
            // 14); row 3 carries the column titles.
            this.gridTests[RHDR1, CINPT].Text = SR.RMDielectricAbs_TestData;
            this.gridTests[RHDR1, CRATINGS].Text = SR.Rtgs_Title;
            this.gridTests[RHDR2, CBANR].Text = SR.TestPlanOverall_Num;
            this.gridTests[RHDR2, CENG].Text = SR.RMOverallTest_Energize;
            this.gridTests[RHDR2, CGRND].Text = SR.RMOverallTest_Ground;
            this.gridTests[RHDR2, CGUARD].Text = SR.RMDielectricAbs_Guard;
            this.gridTests[RHDR2, CTESTKV].Text = SR.Common_TestkV;
            this.gridTests[RHDR2, CTIME].Text = SR.RMDielectricAbs_Time;
            this.gridTests[RHDR2, CUAMPS].Text = SR.RMDielectricAbs_uAmps;
            this.gridTests[RHDR2, CMEG].Text = SR.RMDielectricAbs_Meg;
            this.gridTests[RHDR2, CMEG20C].Text = SR.RMDielectricAbs_Meg20C;
            this.gridTests[RHDR2, CCORRFACTOR].Text = SR.TestPlanOverall_CorrFactor;
            this.gridTests[RHDR2, CPI].Text = SR.RMDielectricAbs_PI;           
            // The expert section and notes headers also start on row 2, at columns 14 and 19.
            this.InitExpertSectionHeaderLiterals(RHDR1, CRATINGS, this.gridTests ,false);
			this.InitNoteHeaderLiteral(RHDR1, CNOTES, this.gridTests);
        }

        private void LoadTimeandVoltage() {
            //Set the Voltage and Time for DA
            //Get the times for this run, and then find the first test Voltage.
            if (this.daVoltageWizard.IsStatorTest()) {
                this.GetDATimesandVoltage();
                // A voltage still at double.MinValue is shown as an empty box. Otherwise ToString
                // formats it with the current culture.
                this.daVoltageWizard.Voltage = ((this.m_dfDAkV != double.MinValue) ? this.m_dfDAkV.ToString() : "");
                // GetDATimesandVoltage adds the defaults, so the stator minutes box always
                // includes 1 and 10.
                this.daVoltageWizard.Minutes = FormatTimeValues(this.m_cDAMinutes);
                this.daVoltageWizard.Seconds = FormatTimeValues(this.m_cDASeconds);
            } else {
                //Set the voltage and time for Rotor
                //Get the times for this run, and then find the first test Voltage.
                this.GetRotorTimesandVoltage();
                this.daVoltageWizard.Voltage = ((this.m_dfRotorkV != double.MinValue) ? this.m_dfRotorkV.ToString() : "");
                // No defaults are added for the rotor, so when no rotor row is timed both time
                // boxes come up empty.
                this.daVoltageWizard.Minutes = FormatTimeValues(this.m_cRotorMinutes);
                this.daVoltageWizard.Seconds = FormatTimeValues(this.m_cRotorSeconds);
            }
        }
        private void GetDATimesandVoltage() {
            List<DielectricAbsTestRow> cRows = this.m_oModel.GetDielectricAbsorptionTest().TestRows;
            // The lists are rebuilt on each call, but the kV field is not reset.
            this.m_cDAMinutes.Clear();
            this.m_cDASeconds.Clear();

            // double.MinValue marks an unset voltage, both for the field and for a row's TestkV.
            // Once the field is set it is never overwritten here, so the first voltage found, or
            // the last one entered through Go, stays in the wizard.
            foreach (DielectricAbsTestRow oRow in cRows) {
                //Save the first test voltage.
                if (this.m_dfDAkV == double.MinValue && oRow.TestkV != double.MinValue) {
                    this.m_dfDAkV = oRow.TestkV;
                }
                //Gather all the unique times.
                if (oRow.Time != string.Empty && oRow.TimeUnits != ETimeUnits.Undefined) {
                    if (oRow.TimeUnits == ETimeUnits.Min) {
                        if (!this.m_cDAMinutes.Contains(oRow.Time)) {
                            this.m_cDAMinutes.Add(oRow.Time);
                        }
                    } else if (oRow.TimeUnits == ETimeUnits.Sec) {
                        if (!this.m_cDASeconds.Contains(oRow.Time)) {
                            this.m_cDASeconds.Add(oRow.Time);
                        }
                    }
                }
            }
            // With the minutes {"1"} from the example above, this leaves {"1","10"}.
            AddDefaultMinutes(this.m_cDAMinutes);
        }
        
        /// <summary>
        /// This adds in place. "1" goes first when missing and "10" goes last when missing,
        /// compared as text. {"2"} becomes {"1","2","10"}, {"5","1"} becomes {"5","1","10"}, and an
        /// empty list becomes {"1","10"}.
        /// </summary>
        private void AddDefaultMinutes(List<string> cMinutes) {
            if (cMinutes.Count == 0) {
                cMinutes.Add("1");
                cMinutes.Add("10");
            } else {
                if (!cMinutes.Contains("1")) {
                    cMinutes.Insert(0, "1");
                }
                // Contains compares text exactly, so a list holding "01" still gets "1" put in
                // front.
                if (!cMinutes.Contains("10")) {
                    cMinutes.Add("10");
                }
            }
        }

        /// <summary>
        /// Gathers in the same way as GetDATimesandVoltage, over RotorTestRows and into the rotor
        /// fields.
        /// </summary>
        private void GetRotorTimesandVoltage() {
            List<DielectricAbsTestRow> cRows = this.m_oModel.GetDielectricAbsorptionTest().RotorTestRows;
            this.m_cRotorMinutes.Clear();
            this.m_cRotorSeconds.Clear();
            foreach (DielectricAbsTestRow oRow in cRows) {
                //Save the first test voltage.
                if (this.m_dfRotorkV == double.MinValue && oRow.TestkV != double.MinValue) {
                    this.m_dfRotorkV = oRow.TestkV;
                }
                //Gather all the unique times.
                if (oRow.Time != string.Empty && oRow.TimeUnits != ETimeUnits.Undefined) {
                    if (oRow.TimeUnits == ETimeUnits.Min) {
                        if (!this.m_cRotorMinutes.Contains(oRow.Time)) {
                            this.m_cRotorMinutes.Add(oRow.Time);
                        }
                    } else if (oRow.TimeUnits == ETimeUnits.Sec) {
                        if (!this.m_cRotorSeconds.Contains(oRow.Time)) {
                            this.m_cRotorSeconds.Add(oRow.Time);
                        }
                    }
                }
            }
            //There is no default wizard time for the Rotor.

        }

        /// <summary>
        /// Values are joined with ", " and the trailing separator is cut, so {"1","10"} gives "1,
        /// 10". An empty list gives an empty string.
        /// </summary>
        private string FormatTimeValues(List<string> cTimes) {
            StringBuilder sbTimes = new StringBuilder();
            foreach (string sTime in cTimes) {
                sbTimes.Append(sTime).Append(", ");
            }
            //Trim out the ,
            if (sbTimes.Length > 0) {
                // Drops the two characters of the last ", " separator.
                sbTimes.Length = sbTimes.Length - 2;
            }
            return sbTimes.ToString();
        }

        /// <summary>
        /// Create the DielectricTestRows to populate the grid based on the input from the wizard.
        /// </summary>
        private List<DielectricAbsTestRow> GenerateTestRows() {
            List<DielectricAbsTestRow> cReturn = new List<DielectricAbsTestRow>();
            //Defines whether Wizard is grabbing Stator or Rotor information.
            List<DielectricAbsTestRow> cWizardRows;
            DielectricAbsTest oModelRun = this.m_oModel.GetDielectricAbsorptionTest();

            // GetMinutes and GetSeconds return fresh lists, so the defaults added below do not
            // change the wizard's text.
            List<string> cMinutes = this.daVoltageWizard.GetMinutes();
            List<string> cSeconds = this.daVoltageWizard.GetSeconds();
            // This relies on ValidateWizardValues having accepted the text. Double.Parse uses the
            // current culture and throws on anything it cannot read.
            double dfTestkV = Double.Parse(this.daVoltageWizard.Voltage);

            //Include the minute defaults for processing.
            AddDefaultMinutes(cMinutes);

            // Both the rows to match against and the kV field to update follow the radio button.
            if (this.daVoltageWizard.IsRotorTest()) {
                cWizardRows = oModelRun.RotorTestRows;
                // The entered voltage has to be stored here because the Get*TimesandVoltage
                // methods only fill this field while it is still double.MinValue. Storing it makes
                // the wizard show this value on the next reload.
                this.m_dfRotorkV = dfTestkV;
            } else {
                cWizardRows = oModelRun.TestRows;
                this.m_dfDAkV = dfTestkV;
            }

            //Initialize and construct the dictionary based on configuration.
            Dictionary<int, List<DielectricAbsTestRow>> cGroupingMap = InitGroupingMap();
            // Every group gets the same times, seconds first and then minutes. With one group, 2
            // kV, seconds "30, 60" and minutes "2", the minutes become {"1","2","10"}. Group 0
            // then gets five rows: 30 s, 60 s, 1 min, 2 min and 10 min.
            foreach (List<DielectricAbsTestRow> cGroup in cGroupingMap.Values) {
                foreach (string sTime in cSeconds) {
                    // Matching uses exact double equality on kV and exact text for the time, so
                    // "1" and "01" count as different times.
                    var oExistingRow = this.HasRow(cWizardRows, dfTestkV, sTime, ETimeUnits.Sec);
                    // A new row is given only its kV, time and unit here.
                    if (oExistingRow == null) {
                        DielectricAbsTestRow oRow = new DielectricAbsTestRow();
                        oRow.TestkV = dfTestkV;
                        oRow.Time = sTime;
                        oRow.TimeUnits = ETimeUnits.Sec;
                        cGroup.Add(oRow);
                    } else {
                        cGroup.Add(oExistingRow);
                    }
                }

                foreach (string sTime in cMinutes) {
                    var oExistingRow = this.HasRow(cWizardRows, dfTestkV, sTime, ETimeUnits.Min);
                    if (oExistingRow == null) {
                        DielectricAbsTestRow oRow = new DielectricAbsTestRow();
                        oRow.TestkV = dfTestkV;
                        oRow.Time = sTime;
                        oRow.TimeUnits = ETimeUnits.Min;
                        cGroup.Add(oRow);
                    } else {
                        cGroup.Add(oExistingRow);
                    }
                }
            }

            //fold the map into the single list for grid processing
            for (int i = 0; i < cGroupingMap.Count; ++i) {
                AddGroupToMainList(cReturn, cGroupingMap[i], i);
            }

            return cReturn;
        }

        /// <summary>
        /// Initializes and builds the groupping with existing test rows.
        /// </summary>
        private Dictionary<int, List<DielectricAbsTestRow>> InitGroupingMap() {
            // Rotor tests always use one group, whatever the nameplate says. WYE_WYE and WYE_DELTA
            // get RMLabels.iSixTerminalCount groups, DELTA_DELTA and DELTA_WYE get one, and
            // DOUBLE_WYE gets RMLabels.iTwelveTerminalCount. Any other configuration leaves the
            // map empty, so Go produces an empty row list.
            var cMap = new Dictionary<int, List<DielectricAbsTestRow>>();
            // The cast requires the model's nameplate to be an RMNameplate; otherwise it throws
            // InvalidCastException.
            RMNameplate oNameplate = (RMNameplate)this.m_oModel.Nameplate;
            if (this.daVoltageWizard.IsRotorTest()) {
                cMap = InitSingleTerminalMap();
            } else if (oNameplate.Configuration == ERMConfiguration.WYE_WYE || oNameplate.Configuration == ERMConfiguration.WYE_DELTA) {
                cMap = InitSixTerminalMap();
            } else if (oNameplate.Configuration == ERMConfiguration.DELTA_DELTA || oNameplate.Configuration == ERMConfiguration.DELTA_WYE) {
                cMap = InitSingleTerminalMap();
            } else if (oNameplate.Configuration == ERMConfiguration.DOUBLE_WYE) {
                cMap = InitTwelveTerminalMap();
            }

            return cMap;
        }

        private Dictionary<int, List<DielectricAbsTestRow>> InitSixTerminalMap() {
            var cMap = new Dictionary<int, List<DielectricAbsTestRow>>();
            // Keys run from 0 to RMLabels.iSixTerminalCount - 1 with one empty list each, which
            // GenerateTestRows relies on when it indexes the map.
            for (int i = 0; i < RMLabels.iSixTerminalCount; ++i) {
                cMap.Add(i, new List<DielectricAbsTestRow>());
            }
            return cMap;
        }


        private Dictionary<int, List<DielectricAbsTestRow>> InitSingleTerminalMap() {
            // A single group with key 0, used for rotor runs and delta stators.
            return new Dictionary<int, List<DielectricAbsTestRow>>() { { 0, new List<DielectricAbsTestRow>() } };
        }

        private Dictionary<int, List<DielectricAbsTestRow>> InitTwelveTerminalMap() {
            var cMap = new Dictionary<int, List<DielectricAbsTestRow>>();
            // Built like InitSixTerminalMap, but with RMLabels.iTwelveTerminalCount keys.
            for (int i = 0; i < RMLabels.iTwelveTerminalCount; ++i) {
                cMap.Add(i, new List<DielectricAbsTestRow>());
            }
            return cMap;
        }

        /// <summary>
        /// Returns the result of Copy for the first row whose kV, time text and unit all match, or
        /// null when none matches or the list is empty.
        /// </summary>
        private DielectricAbsTestRow HasRow(List<DielectricAbsTestRow> cList, double dTestkV, string sTime, ETimeUnits oUnits) {
            DielectricAbsTestRow oReturn = null;
            foreach (var oRow in cList) {
                if (oRow.TestkV == dTestkV && oRow.Time.Equals(sTime) && oRow.TimeUnits == oUnits) {
                    // The search stops at the first match, so later rows with the same kV, time
                    // and unit are never used.
                    oReturn = oRow.Copy(this.m_oModel, true);
                    break;
                }
            }
            return oReturn;
        }

        private void AddGroupToMainList(List<DielectricAbsTestRow> cAllRows, List<DielectricAbsTestRow> cGroup, int iGroupNumber) {
            foreach (var oRow in cGroup) {
                // Every row, new or matched, gets its map key as GroupNumber in its original order
                // (seconds, then minutes). The resync later uses that number to look up the
                // connection labels.
                oRow.GroupNumber = iGroupNumber;
                cAllRows.Add(oRow);
            }
        }

        #region Calculation Methods

        /// <summary>
        /// Meg20C is recomputed for every rotor and stator row from Meg and the correction factor,
        /// with the current Meg20C passed as the third argument. This runs at each test grid
        /// resync, before any cell is bound.
        /// </summary>
        public void CalculateResults() {
            DielectricAbsTest oRun = this.m_oModel.GetDielectricAbsorptionTest();
            // Rotor rows are corrected first, then stator rows; each call takes its arguments only
            // from the row it updates.
            foreach (DielectricAbsTestRow oRow in oRun.RotorTestRows) {
                oRow.Meg20C = CalculateTemperatureCorrection.Run(oRow.Meg, oRow.CorrectionFactor, oRow.Meg20C);
            }
            foreach (DielectricAbsTestRow oRow in oRun.TestRows) {
                oRow.Meg20C = CalculateTemperatureCorrection.Run(oRow.Meg, oRow.CorrectionFactor, oRow.Meg20C);
            }

        }
        #endregion Calculation Methods
        #endregion Private Methods

        // Stop the user from running DAs while existing ones are still doing so so.
        public override bool F2Enabled {
            get {
                return false;
            }
        }

        protected override void Dispose(bool disposing) {
            // components is disposed only when disposing is true and it has been set; base.Dispose
            // always runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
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
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle22 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle23 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle24 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle25 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle26 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle27 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle28 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle29 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle30 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle31 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle32 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle33 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle34 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle35 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle36 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle37 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle38 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle39 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle40 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle41 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle42 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle43 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle44 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle45 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle46 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle47 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle48 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle49 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle50 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle51 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle52 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle53 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle54 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle55 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle56 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle57 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle58 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle59 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			this.gridInstruments = new BoundGrid();
			this.gridTests = new BoundGrid();
			this.daVoltageWizard = new Obsaro.ObsaroTestAssistant.UI.Controls.DAVoltageWizard();
			((System.ComponentModel.ISupportInitialize)(this.gridInstruments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridTests)).BeginInit();
			this.SuspendLayout();
			// 
			// gridInstruments
			// 
			this.gridInstruments.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll)));
			this.gridInstruments.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.DoNothing;
			this.gridInstruments.ColCount = 3;
			this.gridInstruments.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 137),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 170)});
			this.gridInstruments.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 3)});
			this.gridInstruments.DefaultColWidth = 100;
			this.gridInstruments.DefaultRowHeight = 23;
			this.gridInstruments.DropDownRowCount = -1;
			this.gridInstruments.ForceGridToExactSize = false;
			this.gridInstruments.ForceVerticalFitToParent = false;
			this.gridInstruments.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridInstruments.HighlightFrozenLine = false;
			this.gridInstruments.HMargin = 10;
			this.gridInstruments.HorizontalThumbTrack = true;
			this.gridInstruments.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridInstruments.HScrollPixel = true;
			this.gridInstruments.Location = new System.Drawing.Point(38, 191);
			this.gridInstruments.MaxRows = -1;
			this.gridInstruments.Name = "gridInstruments";
			this.gridInstruments.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.gridInstruments.Properties.MarkColHeader = false;
			this.gridInstruments.Properties.MarkRowHeader = false;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle1.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle1.StyleInfo.Text = "$Test Instrument";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle2.StyleInfo.Text = "$Manufacturer";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle3.StyleInfo.Text = "$Model";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
			gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle4.StyleInfo.Text = "$Serial Number";
			this.gridInstruments.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4});
			this.gridInstruments.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeColumnToFit | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeColumnsProportionally) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.DrawResizingLinesOutsideOfGrid)));
			this.gridInstruments.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gridInstruments.RowCount = 3;
			this.gridInstruments.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.gridInstruments.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeContentAsString;
			this.gridInstruments.Size = new System.Drawing.Size(457, 103);
			this.gridInstruments.SizingParent = this;
			this.gridInstruments.SmartSizeBox = false;
			this.gridInstruments.TabIndex = 0;
			this.gridInstruments.ThemesEnabled = true;
			this.gridInstruments.UseNewLayoutApproach = false;
			this.gridInstruments.UseRightToLeftCompatibleTextBox = true;
			this.gridInstruments.VerticalThumbTrack = true;
			this.gridInstruments.VMargin = 10;
			this.gridInstruments.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridInstruments.VScrollPixel = true;
			this.gridInstruments.WatermarkString = null;
			this.gridInstruments.WrapByColumns = false;
			// 
			// gridTests
			// 
			this.gridTests.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll)));
			this.gridTests.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.DoNothing;
			this.gridTests.ColCount = 20;
			this.gridTests.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 27),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 98),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 57),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 84),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 81),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 44),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 24),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 82),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 27),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 69),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 22)});
			this.gridTests.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 2, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 19, 2, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 19, 3, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 4, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 1, 10, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 14, 3, 15),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 14, 2, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 16, 3, 17)});
			this.gridTests.DefaultColWidth = 100;
			this.gridTests.DefaultRowHeight = 23;
			this.gridTests.DropDownRowCount = -1;
			this.gridTests.ForceGridToExactSize = false;
			this.gridTests.ForceVerticalFitToParent = false;
			this.gridTests.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridTests.HighlightFrozenLine = false;
			this.gridTests.HMargin = 10;
			this.gridTests.HorizontalThumbTrack = true;
			this.gridTests.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridTests.HScrollPixel = true;
			this.gridTests.Location = new System.Drawing.Point(38, 313);
			this.gridTests.MaxRows = -1;
			this.gridTests.Name = "gridTests";
			this.gridTests.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.gridTests.Properties.MarkColHeader = false;
			this.gridTests.Properties.MarkRowHeader = false;
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(5);
			gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(13);
			gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(17, 18);
			gridRangeStyle7.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle8.StyleInfo.Text = "$Dielectric Absorbtion";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle9.StyleInfo.Text = "$Connections";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 4);
			gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
			gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle11.StyleInfo.Text = "$Test Data";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
			gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle12.StyleInfo.Text = "$Ratings";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 19);
			gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle13.StyleInfo.Text = "$Notes";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
			gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle14.StyleInfo.Text = "$#";
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
			gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle15.StyleInfo.Text = "$Energize";
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
			gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle16.StyleInfo.Text = "$Ground";
			gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
			gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle17.StyleInfo.Text = "$Guard";
			gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
			gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle18.StyleInfo.Text = "$Test kV";
			gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
			gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle19.StyleInfo.Text = "$Time";
			gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
			gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle20.StyleInfo.Text = "$uAmps";
			gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
			gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle21.StyleInfo.Text = "$Meg";
			gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
			gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle22.StyleInfo.Text = "$Meg20C";
			gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
			gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle23.StyleInfo.Text = "$Corr. Factor";
			gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 12);
			gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle24.StyleInfo.Text = "$PI";
			gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 14);
			gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle25.StyleInfo.Text = "$Expert System";
			gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 16);
			gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle26.StyleInfo.Text = "$Tester";
			gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 19, 3, 20);
			gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
			gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle28.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle28.StyleInfo.Text = "$Rotor";
			gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 14);
			gridRangeStyle29.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 16);
			gridRangeStyle30.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 18, 4, 19);
			gridRangeStyle31.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 20);
			gridRangeStyle32.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle32.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
			gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle33.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle33.StyleInfo.Text = "1";
			gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 8, 2);
			gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle34.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle34.StyleInfo.Text = "$Winding";
			gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 3, 8, 3);
			gridRangeStyle35.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle35.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle35.StyleInfo.Text = "$Shaft";
			gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 4, 8, 4);
			gridRangeStyle36.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 7);
			gridRangeStyle37.StyleInfo.Text = "30s";
			gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 20, 9, 20);
			gridRangeStyle38.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
			gridRangeStyle39.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle39.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle39.StyleInfo.Text = "2";
			gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 7);
			gridRangeStyle40.StyleInfo.Text = "60s";
			gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
			gridRangeStyle41.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle41.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle41.StyleInfo.Text = "3";
			gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 7);
			gridRangeStyle42.StyleInfo.Text = "90s";
			gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
			gridRangeStyle43.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle43.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle43.StyleInfo.Text = "4";
			gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 7);
			gridRangeStyle44.StyleInfo.Text = "2m";
			gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(9);
			gridRangeStyle45.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
			gridRangeStyle46.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle46.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle46.StyleInfo.Text = "$Dielectric Absorbtion";
			gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 2, 10, 14);
			gridRangeStyle47.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 16);
			gridRangeStyle48.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 18, 10, 19);
			gridRangeStyle49.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 20);
			gridRangeStyle50.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle50.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
			gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle51.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle51.StyleInfo.Text = "5";
			gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 2, 13, 2);
			gridRangeStyle52.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle52.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle52.StyleInfo.Text = "$Winding";
			gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 3, 13, 4);
			gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 7);
			gridRangeStyle54.StyleInfo.Text = "30s";
			gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 20, 13, 20);
			gridRangeStyle55.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 1);
			gridRangeStyle56.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle56.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle56.StyleInfo.Text = "6";
			gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 7);
			gridRangeStyle57.StyleInfo.Text = "60s";
			gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 1);
			gridRangeStyle58.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle58.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle58.StyleInfo.Text = "7";
			gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 7);
			gridRangeStyle59.StyleInfo.Text = "90s";
			this.gridTests.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle18,
            gridRangeStyle19,
            gridRangeStyle20,
            gridRangeStyle21,
            gridRangeStyle22,
            gridRangeStyle23,
            gridRangeStyle24,
            gridRangeStyle25,
            gridRangeStyle26,
            gridRangeStyle27,
            gridRangeStyle28,
            gridRangeStyle29,
            gridRangeStyle30,
            gridRangeStyle31,
            gridRangeStyle32,
            gridRangeStyle33,
            gridRangeStyle34,
            gridRangeStyle35,
            gridRangeStyle36,
            gridRangeStyle37,
            gridRangeStyle38,
            gridRangeStyle39,
            gridRangeStyle40,
            gridRangeStyle41,
            gridRangeStyle42,
            gridRangeStyle43,
            gridRangeStyle44,
            gridRangeStyle45,
            gridRangeStyle46,
            gridRangeStyle47,
            gridRangeStyle48,
            gridRangeStyle49,
            gridRangeStyle50,
            gridRangeStyle51,
            gridRangeStyle52,
            gridRangeStyle53,
            gridRangeStyle54,
            gridRangeStyle55,
            gridRangeStyle56,
            gridRangeStyle57,
            gridRangeStyle58,
            gridRangeStyle59});
			this.gridTests.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeColumnToFit | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeColumnsProportionally) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.DrawResizingLinesOutsideOfGrid)));
			this.gridTests.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gridTests.RowCount = 13;
			this.gridTests.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 40),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(9, 5)});
			this.gridTests.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeContentAsString;
			this.gridTests.Size = new System.Drawing.Size(1053, 354);
			this.gridTests.SizingParent = this;
			this.gridTests.SmartSizeBox = false;
			this.gridTests.TabIndex = 1;
			this.gridTests.ThemesEnabled = true;
			this.gridTests.UseNewLayoutApproach = false;
			this.gridTests.UseRightToLeftCompatibleTextBox = true;
			this.gridTests.VerticalThumbTrack = true;
			this.gridTests.VMargin = 10;
			this.gridTests.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridTests.VScrollPixel = true;
			this.gridTests.WatermarkString = null;
			this.gridTests.WrapByColumns = false;
			// 
			// daVoltageWizard
			// 
			this.daVoltageWizard.AutoSize = true;
			this.daVoltageWizard.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.daVoltageWizard.BackColor = System.Drawing.Color.AliceBlue;
			this.daVoltageWizard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.daVoltageWizard.Location = new System.Drawing.Point(38, 15);
			this.daVoltageWizard.Name = "daVoltageWizard";
			this.daVoltageWizard.Size = new System.Drawing.Size(266, 143);
			this.daVoltageWizard.TabIndex = 4;
			this.daVoltageWizard.Voltage = "";
			// 
			// DielelectricAbsPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.daVoltageWizard);
			this.Controls.Add(this.gridTests);
			this.Controls.Add(this.gridInstruments);
			this.Name = "DielelectricAbsPanel";
			this.Size = new System.Drawing.Size(1133, 749);
			this.Controls.SetChildIndex(this.gridInstruments, 0);
			this.Controls.SetChildIndex(this.gridTests, 0);
			this.Controls.SetChildIndex(this.daVoltageWizard, 0);
			((System.ComponentModel.ISupportInitialize)(this.gridInstruments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridTests)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// gridInstruments shows the single test instrument row; gridTests shows the rotor and
		/// stator readings.
		/// </summary>
		private BoundGrid gridInstruments;
		private BoundGrid gridTests;
		/// <summary>
		/// Created in InitializeComponent; its Go and radio buttons are wired to this panel's
		/// handlers in the constructor.
		/// </summary>
		private DAVoltageWizard daVoltageWizard;
	}
}
