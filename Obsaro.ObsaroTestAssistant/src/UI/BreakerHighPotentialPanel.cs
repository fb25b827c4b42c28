/*
 * Shows a breaker's high-potential test from the current session in two grids and keeps them tied
 * to the model. The upper grid has one data row with the instrument's manufacturer, serial number,
 * volts, minutes and units. The lower grid has one row per entry in the test's field list. OnLoad
 * sets the grid structure and replaces the placeholder headings. On each resync, the model is read
 * again from the dispatcher, and each grid is sent, by reference, to its own resync method. That
 * method hides and locks columns for the apparatus type, then binds cells to named properties of
 * the test or its fields. Bound edits come back through CellChanged, which marks the model as
 * changed.
 */
using BelreLio;
using Obsaro.IO;
using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Panel with two stacked grids. The top grid holds the test instrument; the bottom grid holds
    /// one row per open bushing and closed phase. Visible columns depend on the apparatus type.
    /// </summary>
    public class BreakerHighPotentialPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        /// <summary>
        /// Row 0 is hidden, row 1 holds the banner and row 2 the headings, so data starts at row 3.
        /// </summary>
        protected const int RFIRST = 3;
        /// <summary>
        /// Row 1 of the tests grid is covered across columns 1–10 in InitializeComponent, so banner
        /// text set in column 1 spans the whole grid.
        /// </summary>
        protected const int RBANR = 1;   //title banner
        /// <summary>
        /// Also used as the frozen row count in InitializeGrid, so changing it also moves the
        /// freeze line below the headings.
        /// </summary>
        protected const int RHDR1 = 2; //headings
        protected const int CBANR = 1;
        protected const int CVERTICAL_LABEL = 1;
        /// <summary>
        /// Columns 2–7 match the designer's heading cells and width entries one for one, so
        /// renumbering a constant means changing those designer entries too.
        /// </summary>
        protected const int CCONN = 2;
        protected const int CMAMPS = 3;
        protected const int CPASSFAIL = 4;
        protected const int CAC = 5;
        protected const int CDC = 6;
        /// <summary>
        /// The expert-system heading covers columns 7–8, and column 8 has the Invisible base style,
        /// so CEXPSYS + 1 is the hidden half of that pair.
        /// </summary>
        protected const int CEXPSYS = 7;

        // Rating columns
        protected const int CRATINGS = 9;

        //Grid row definitions
        protected const int ROPENGND1 = RFIRST + 0;
        protected const int ROPENGND2 = RFIRST + 1;
        protected const int ROPENGND3 = RFIRST + 2;
        protected const int ROPENGND4 = RFIRST + 3;
        protected const int ROPENGND5 = RFIRST + 4;
        protected const int ROPENGND6 = RFIRST + 5;
        /// <summary>
        /// RCLOSED3 = 11 equals the designer's RowCount for the tests grid, so these nine rows fill
        /// it exactly.
        /// </summary>
        protected const int RCLOSED1 = RFIRST + 6;
        protected const int RCLOSED2 = RFIRST + 7;
        protected const int RCLOSED3 = RFIRST + 8;

        // ApparatusInfo Grid: Row definitions
        protected const int RIBANNER = 1;
        protected const int RIHDR = 2;
        /// <summary>
        /// The instrument grid's RowCount is 3, so RIDATA is its only data row, and every
        /// instrument binding targets it.
        /// </summary>
        protected const int RIDATA = 3;

        // ApparatusInfo Grid: Column definitions
        protected const int CIBANR = 1;
        /// <summary>
        /// Shares column 1 with CIBANR; the banner is in row 1 and the headings are in row 2, so
        /// they never meet.
        /// </summary>
        protected const int CIMFG = 1;
        protected const int CISERIALNUMBER = 2;
        protected const int CIVOLTS = 3;
        protected const int CIVOLTSUNITS = 4;
        protected const int CIMINUTES = 5;
        /// <summary>
        /// For a vacuum breaker this column is bound to the test's Volts property, and its heading
        /// uses the kV string.
        /// </summary>
        protected const int CIMA = 6;
        /// <summary>
        /// Equals the instrument grid's ColCount of 7, the last column.
        /// </summary>
        protected const int CIUNITS = 7;


        // Designer generated vars //
        private System.ComponentModel.IContainer components;
        private BoundGrid gridMfg;
        private BoundGrid gridTests;
        // End Designer Generated Variables //

        private int[] m_aixColumnsToHide = new int[0] {};

		/// <summary>
		/// UI Designer DI CTOR
		/// </summary>
        public BreakerHighPotentialPanel() : base()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

		/// <summary>
		/// Sets up the grid structure and the heading text before the base load runs.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
            // == Initialize grid static characterstics == //
            InitializeGrid();
            // Overwrites the placeholder texts from InitializeComponent with localized strings.
            InitializeGridLiterals();
            base.ExpandTableBanners(this.gridTests);
            base.ExpandTableBanners(this.gridMfg);
            SetRunButtonEnabled(this.gridTests);
            // The base load runs only after both grids have their structure and headings.
            base.OnLoad(e);
		}

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Re-stacks the instrument grid above the tests grid on every layout pass.
            this.DoNewLayoutTwoStackedGrids(gridMfg, gridTests);
        }

        // == Overrides == //
        protected override void ResyncToModel()
        {
            // == Resync the grids == //	
            this.m_oModel = DtaDispatcher.Model;
            // Both grid resyncs read m_oModel, so it must be refreshed just above these calls; the
            // instrument grid is resynced first.
            this.ResyncSingleGridToModel(this.gridMfg, true);
            this.ResyncSingleGridToModel(this.gridTests, true);
        }

        /// <summary>
        /// Grids are matched by reference; a grid that is neither of the two is left untouched.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // == Configure display == //
            if (oGrid == this.gridMfg)
                ResyncMfgGridToModel(oGrid, bPreserveColumnWidths);
            else if (oGrid == this.gridTests)
                this.ResyncTestGridToModel(oGrid, bPreserveColumnWidths);
        }

        /// <summary>
        /// Example for a Recloser: column 6 is hidden, the selectors in columns 4 and 7 are locked,
        /// minutes go to column 5 and volts to column 3, then manufacturer and serial number fill
        /// columns 1 and 2.
        /// </summary>
        private void ResyncMfgGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Assumes the session has a breaker with a high-potential test. A null at either step
            // throws before any binding is made.
            BreakerHighPotentialTest oHpTest = this.m_oModel.CurrentSessionBreaker.HighPotTest;

            // Any other apparatus type hides no columns and binds only the manufacturer and serial
            // number below.
            switch (this.m_oModel.ApparatusType)
            {
                // Vacuum breakers keep columns 1, 2 and 6 visible, and show volts in column 6 with
                // two fixed decimals.
                case EApparatus.VacuumBreaker:
                    this.InitVacuumBreakerMfgGrid(oGrid);
                    oGrid.SetDecimalBinding(RIDATA, CIMA, this, null, oHpTest, "Volts", "0.00");
                    break;
                // The format "0.00#" shows two to three decimals: 12.5 shows as 12.50 and 12.3456
                // as 12.346.
                case EApparatus.Breaker_Air:
                case EApparatus.OilCircuitBreaker:
                    this.InitAirBreakerMfgGrid(oGrid);
                    oGrid.SetDecimalBinding(RIDATA, CIMINUTES, this, null, oHpTest, "Minutes", "0.00#");
                    oGrid.SetDecimalBinding(RIDATA, CIVOLTS, this, null, oHpTest, "Volts", "0.00#");
                    // InitAirBreakerMfgGrid has already given this selector cell the read-only,
                    // not-selectable style.
                    oGrid.SetEnumBinding(RIDATA, CIVOLTSUNITS, this, null, oHpTest, "Current", Dta7DataModelLib.Localizer, typeof(ECurrent));
                    break;
                // A Recloser adds an ohm-units selector in column 7, which InitRecloserMfgGrid has
                // also locked.
                case EApparatus.Recloser:
                    this.InitRecloserMfgGrid(oGrid);
                    oGrid.SetDecimalBinding(RIDATA, CIMINUTES, this, null, oHpTest, "Minutes", "0.00#");
                    oGrid.SetDecimalBinding(RIDATA, CIVOLTS, this, null, oHpTest, "Volts", "0.00#");
                    oGrid.SetEnumBinding(RIDATA, CIVOLTSUNITS, this, null, oHpTest, "Current", Dta7DataModelLib.Localizer, typeof(ECurrent));
                    oGrid.SetEnumBinding(RIDATA, CIUNITS, this, null, oHpTest, "Units", Dta7DataModelLib.Localizer, typeof(EOhmUnits));
                    break;
            }

            // These two bindings are set after the switch, so they apply to every apparatus type.
            oGrid.SetTextBinding(RIDATA, CIMFG, this, null, oHpTest, "Manufacturer", false);
            oGrid.SetTextBinding(RIDATA, CISERIALNUMBER, this, null, oHpTest, "SerialNumber", false);
        }

        /// <summary>
        /// Hides columns for the apparatus type, then walks the field list and binds each field to
        /// its own row.
        /// </summary>
        private void ResyncTestGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Each field takes the next row, so the list order fixes the row: field i goes to row
            // RFIRST + i. Index 0 lands on row 3 (bushing 1) and index 6 on row 9 (phase A
            // closed). Rows 3 to 11 give room for nine fields.
            int r = RFIRST;
            // An empty list binds no rows, but the column hiding in the switch below still runs.
            List<BreakerHighPotentialField> oHPFields = this.m_oModel.CurrentSessionBreaker.HighPotTest.HPFields;
            // Column visibility is set once per resync, before any row is bound.
            switch (this.m_oModel.ApparatusType)
            {
                case EApparatus.Breaker_Air:
                case EApparatus.OilCircuitBreaker:
                    InitAirBreaker(oGrid);
                    break;
                case EApparatus.Recloser:
                    InitRecloser(oGrid);
                    break;
                case EApparatus.VacuumBreaker:
                    InitVacuumBreaker(oGrid);
                    break;
            }

            // Example: the field at index 3 binds to row 6, labeled as bushing 4.
            foreach (BreakerHighPotentialField oHPField in oHPFields)
            {
                // Any other apparatus type binds no cells, but r still advances so later rows keep
                // their places.
                switch (this.m_oModel.ApparatusType)
                {
                    // Microamps use two fixed decimals, so 3.456 shows as 3.46; the tester rating
                    // cells start in column 9, under the Tester Rating heading.
                    case EApparatus.Breaker_Air:
                    case EApparatus.OilCircuitBreaker:
                        // == Monitored Current == //
                        oGrid.SetDecimalBinding(r, CMAMPS, this, null, oHPField, "MicroAmps", "0.00");
                        this.SetupTesterRatingCells(oGrid, r, CRATINGS, oHPField);
                        break;
                    case EApparatus.Recloser:
                        oGrid.SetDecimalBinding(r, CMAMPS, this, null, oHPField, "MicroAmps", "0.00");
                        // The drop-down offers only NA, Fail and Pass, in that order, with an
                        // empty string passed alongside them.
                        oGrid.SetEnumBinding(r, CPASSFAIL, this, null, oHPField, "PassFail", Dta7DataModelLib.Localizer, typeof(EPassFail), string.Empty, new object[] { EPassFail.NA, EPassFail.Fail, EPassFail.Pass });
                        this.SetupTesterRatingCells(oGrid, r, CRATINGS, oHPField);
                        break;
                    // Vacuum breakers get no microamps and no rating cells, only pass/fail, AC and
                    // DC for each row.
                    case EApparatus.VacuumBreaker:
                        oGrid.SetEnumBinding(r, CPASSFAIL, this, null, oHPField, "PassFail", Dta7DataModelLib.Localizer, typeof(EPassFail), string.Empty, new object[] { EPassFail.NA, EPassFail.Fail, EPassFail.Pass });
                        oGrid.SetDecimalBinding(r, CAC, this, null, oHPField, "AC", "0.00");
                        oGrid.SetDecimalBinding(r, CDC, this, null, oHPField, "DC", "0.00");
                        break;
                }
                r++;
            }
        }

        /// <summary>
        /// None of the arguments are read, so the result is the same whatever cell or value
        /// changed.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // Every bound edit in either grid, including the instrument grid, reports the model as
            // changed.
            this.NotifyModelChanged(false);
        }



        #region Breaker Configuration
        /// <summary>
        /// Leaves columns 1, 2, 4, 5 and 6 visible: label, connection, pass/fail, AC and DC.
        /// </summary>
        private void InitVacuumBreaker(BoundGrid oGrid)
        {
            // Each rating heading covers two columns (7–8 and 9–10), so both columns of each pair
            // are hidden along with the microamps column.
            m_aixColumnsToHide = new int[] { CMAMPS, CEXPSYS, CEXPSYS + 1, CRATINGS, CRATINGS + 1};
            // oGrid.RowCount is 11 from the designer, so the style applies to rows 3–11 of column
            // 4.
            this.HideColumns(oGrid, m_aixColumnsToHide);
            // Makes the Pass/Fail cell read-only and not selectable in every row from the first
            // data row to the last grid row.
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyNotSelectable, GridRangeInfo.Cells(RFIRST, CPASSFAIL, oGrid.RowCount, CPASSFAIL));
        }

        /// <summary>
        /// Only manufacturer, serial number and column 6 stay visible.
        /// </summary>
        private void InitVacuumBreakerMfgGrid(BoundGrid oGrid)
        {
            this.HideColumns(oGrid, new int[] { CIVOLTS, CIVOLTSUNITS, CIMINUTES, CIUNITS});
        }

        /// <summary>
        /// Leaves columns 1–3 and the rating pairs 7–10 visible; columns 8 and 10 are styled
        /// Invisible, so only 7 and 9 show text.
        /// </summary>
        private void InitAirBreaker(BoundGrid oGrid)
        {
            // Air and oil keep the microamps column and both rating columns.
            m_aixColumnsToHide = new int[] { CAC, CDC, CPASSFAIL};
            this.HideColumns(oGrid, m_aixColumnsToHide);
        }

        private void InitAirBreakerMfgGrid(BoundGrid oGrid)
        {
            // Hides the kV and units columns, leaving columns 1–5 for the bindings in
            // ResyncMfgGridToModel.
            this.HideColumns(oGrid, new int[] { CIMA, CIUNITS});
            // Locks the current-unit selector, so it shows its bound value but cannot be selected.
            oGrid.SetBaseStyle(RIDATA, CIVOLTSUNITS, EGridBaseStyle.ReadOnlyNotSelectable);
        }

        /// <summary>
        /// Leaves columns 1–4 and the rating pairs 7–10 visible.
        /// </summary>
        private void InitRecloser(BoundGrid oGrid)
        {
            // Recloser keeps microamps, pass/fail and both ratings. The hidden list in
            // m_aixColumnsToHide is not updated here.
            this.HideColumns(oGrid, new int[] { CAC, CDC });
            // Makes the Pass/Fail cell read-only and not selectable in every row from the first
            // data row to the last grid row.
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyNotSelectable, GridRangeInfo.Cells(RFIRST, CPASSFAIL, oGrid.RowCount, CPASSFAIL));
        }

        /// <summary>
        /// Only column 6 is hidden; both enum selectors, in columns 4 and 7, are locked.
        /// </summary>
        private void InitRecloserMfgGrid(BoundGrid oGrid)
        {
            this.HideColumns(oGrid, new int[] { CIMA });
            oGrid.SetBaseStyle(RIDATA, CIVOLTSUNITS, EGridBaseStyle.ReadOnlyNotSelectable);
            oGrid.SetBaseStyle(RIDATA, CIUNITS, EGridBaseStyle.ReadOnlyNotSelectable);
        }
        #endregion

        #region *** Inits ***
        /// <summary>
        /// Sets the runtime grid settings, which override some designer values, such as
        /// ForceGridToExactSize on the instrument grid and UseNewLayoutApproach on the tests grid.
        /// </summary>
        private void InitializeGrid()
        {
            // Initialize the main grid (gridMfg)
            this.gridMfg.BeginUpdate();
            // Hides the grid's own header row and column, so the visible cells start at row 1 and
            // column 1, which is where the constants point.
            this.gridMfg.HideRows[0] = this.gridMfg.HideCols[0] = true;
            // The designer sets this to false; it is set to true here at load time.
            this.gridMfg.ForceGridToExactSize = true;
            this.gridMfg.EndUpdate(false);

            // Initialize the tests grid (gridTests)
            this.gridTests.BeginUpdate();
            this.gridTests.HideRows[0] = this.gridTests.HideCols[0] = true;
            // The designer sets this to false for the tests grid; it is enabled here.
            this.gridTests.UseNewLayoutApproach = true;

            // Rating columns are set up starting at the expert-system column (7).
            this.ConfigureRatingsColumns(this.gridTests, CEXPSYS, false);

            // Freeze the top 2 rows
            this.gridTests.Rows.FrozenCount = RHDR1;
            this.gridTests.EndUpdate(false);
            return;
        }
        /// <summary>
        /// Called only from OnLoad, so all texts here, phase names included, are read once when the
        /// panel loads.
        /// </summary>
        private void InitializeGridLiterals()
        {
            // == MFG Grid == //
            this.gridMfg[RIBANNER, CIBANR].Text = SR.Breaker_HP_TestInstrument;

            this.gridMfg[RIHDR, CIMFG].Text = SR.Breaker_HP_Mfg;
            this.gridMfg[RIHDR, CISERIALNUMBER].Text = SR.Breaker_HP_SerialNumber;
            // The Volts heading covers columns 3–4, so the current-unit selector in column 4 sits
            // under the Volts heading and gets no heading of its own.
            this.gridMfg[RIHDR, CIVOLTS].Text = SR.Breaker_HP_Volts;
            this.gridMfg[RIHDR, CIVOLTS].Text = SR.Breaker_HP_Volts;
            this.gridMfg[RIHDR, CIVOLTS].Text = SR.Breaker_HP_Volts;
            this.gridMfg[RIHDR, CIMINUTES].Text = SR.Breaker_HP_Minutes;
            // The heading for column 6 uses the kV string, to match the Volts binding that vacuum
            // breakers place in this column.
            this.gridMfg[RIHDR, CIMA].Text = SR.Breaker_HP_kV;
            // Reuses the bushing units string for the instrument's units column.
            this.gridMfg[RIHDR, CIUNITS].Text = SR.AppBushing_Units;

            // == Tests Grid == //
            this.gridTests[RBANR, CBANR].Text = SR.TestTab_HighPotential;

            // These headings overwrite the designer's placeholders in row 2, one per column
            // constant.
            this.gridTests[RHDR1, CCONN].Text = SR.Breaker_HP_Connections;
            this.gridTests[RHDR1, CMAMPS].Text = SR.RMHighPotential_uAmps;
            this.gridTests[RHDR1, CPASSFAIL].Text = SR.Breaker_HP_PassFail;
            this.gridTests[RHDR1, CAC].Text = SR.Breaker_HP_AC;
            this.gridTests[RHDR1, CDC].Text = SR.Breaker_HP_DC;
            // Expert and tester rating headings sit at columns 7 and 9, each covering its pair of
            // columns.
            this.gridTests[RHDR1, CEXPSYS].Text = SR.Rtgs_Expert;
            this.gridTests[RHDR1, CRATINGS].Text = SR.Rtgs_User;

            // Bushing labels are numbered 1–6, in the same row order the binding loop uses for the
            // first six fields.
            this.gridTests[RFIRST + 0, CCONN].Text = SR.Breaker_HP_Bushing(1);
            this.gridTests[RFIRST + 1, CCONN].Text = SR.Breaker_HP_Bushing(2);
            this.gridTests[RFIRST + 2, CCONN].Text = SR.Breaker_HP_Bushing(3);
            this.gridTests[RFIRST + 3, CCONN].Text = SR.Breaker_HP_Bushing(4);
            this.gridTests[RFIRST + 4, CCONN].Text = SR.Breaker_HP_Bushing(5);
            this.gridTests[RFIRST + 5, CCONN].Text = SR.Breaker_HP_Bushing(6);
            // Phase names come from the session preferences, so the closed-phase labels follow the
            // chosen phase designation.
            this.gridTests[RFIRST + 6, CCONN].Text = SR.Breaker_HP_Phase(Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseA));
            this.gridTests[RFIRST + 7, CCONN].Text = SR.Breaker_HP_Phase(Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseB));
            this.gridTests[RFIRST + 8, CCONN].Text = SR.Breaker_HP_Phase(Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseC));

            // The Open label covers rows 3–8 and the Closed label covers rows 9–11. Moving either
            // label means changing the covered ranges too.
            this.gridTests[RFIRST + 0, CBANR].Text = SR.Breaker_HP_Open;
            this.gridTests[RFIRST + 6, CBANR].Text = SR.Breaker_HP_Closed;
            return;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check keeps Dispose from
            // throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code Initialize Component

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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle20 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.gridMfg = new Obsaro.UI.Grid.BoundGrid();
            this.gridTests = new Obsaro.UI.Grid.BoundGrid();
            this.gridMfg.BeginInit();
            this.gridTests.BeginInit();
            this.SuspendLayout();
            // 
            // gridMfg
            // 
            this.gridMfg.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)(GridCellActivateAction.ClickOnCell |
            GridCellActivateAction.PositionCaret));
            this.gridMfg.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.NoSelection;
            this.gridMfg.ColCount = 7;
            this.gridMfg.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 128),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 139),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 64),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 125),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 121)});
            this.gridMfg.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 2, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 7)});
            this.gridMfg.DefaultColWidth = 100;
            this.gridMfg.DefaultRowHeight = 23;
            this.gridMfg.DropDownRowCount = -1;
            this.gridMfg.ForceGridToExactSize = false;
            this.gridMfg.ForceVerticalFitToParent = false;
            this.gridMfg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridMfg.HighlightFrozenLine = false;
            this.gridMfg.HMargin = 10;
            this.gridMfg.HorizontalThumbTrack = true;
            this.gridMfg.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridMfg.HScrollPixel = true;
            this.gridMfg.Location = new System.Drawing.Point(39, 87);
            this.gridMfg.MaxRows = -1;
            this.gridMfg.Name = "gridMfg";
            this.gridMfg.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridMfg.Properties.MarkColHeader = false;
            this.gridMfg.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle1.StyleInfo.Text = "$Test Instrument";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle2.StyleInfo.Text = "$MFG";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle3.StyleInfo.Text = "$Serial Number";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.StyleInfo.Text = "$Volts";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Minutes";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.Text = "$mA (kV)";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle8.StyleInfo.Font.Bold = true;
            gridRangeStyle8.StyleInfo.Font.Size = 7.5F;
            gridRangeStyle8.StyleInfo.Text = "$Units";
            this.gridMfg.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8});
            this.gridMfg.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside;
            this.gridMfg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridMfg.RowCount = 3;
            this.gridMfg.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridMfg.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.gridMfg.Size = new System.Drawing.Size(780, 100);
            this.gridMfg.SizingParent = this;
            this.gridMfg.SmartSizeBox = false;
            this.gridMfg.TabIndex = 0;
            this.gridMfg.ThemesEnabled = true;
            this.gridMfg.UseNewLayoutApproach = false;
            this.gridMfg.UseRightToLeftCompatibleTextBox = true;
            this.gridMfg.VerticalThumbTrack = true;
            this.gridMfg.VMargin = 10;
            this.gridMfg.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridMfg.VScrollPixel = true;
            this.gridMfg.WatermarkString = null;
            this.gridMfg.WrapByColumns = false;
            // 
            // gridTests
            // 
            this.gridTests.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)(GridCellActivateAction.ClickOnCell |
            GridCellActivateAction.PositionCaret));
            this.gridTests.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.NoSelection;
            this.gridTests.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 78),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 103),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 94),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 73),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 74),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 87),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 30),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 94),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 26)});
            this.gridTests.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 8, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 1, 11, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 2, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 9, 2, 10)});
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
            this.gridTests.Location = new System.Drawing.Point(39, 197);
            this.gridTests.MaxRows = -1;
            this.gridTests.Name = "gridTests";
            this.gridTests.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridTests.Properties.MarkColHeader = false;
            this.gridTests.Properties.MarkRowHeader = false;
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(8);
            gridRangeStyle9.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(10);
            gridRangeStyle10.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$High Potential";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.Text = "$Connection";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle14.StyleInfo.Text = "$MicroAmps";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle15.StyleInfo.Text = "$Pass/Fail";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle16.StyleInfo.Text = "$AC";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle17.StyleInfo.Text = "$DC";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle18.StyleInfo.Text = "$Expert System Rating";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle19.StyleInfo.Text = "$Tester Rating";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 11, 2);
            gridRangeStyle20.StyleInfo.BaseStyle = "ReadOnly";
            this.gridTests.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle20});
            this.gridTests.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside;
            this.gridTests.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridTests.RowCount = 11;
            this.gridTests.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridTests.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.gridTests.Size = new System.Drawing.Size(829, 332);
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
            // BreakerHighPotentialPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridTests);
            this.Controls.Add(this.gridMfg);
            this.Name = "BreakerHighPotentialPanel";
            this.Size = new System.Drawing.Size(1220, 660);
            this.Controls.SetChildIndex(this.gridMfg, 0);
            this.Controls.SetChildIndex(this.gridTests, 0);
            this.gridMfg.EndInit();
            this.gridTests.EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
