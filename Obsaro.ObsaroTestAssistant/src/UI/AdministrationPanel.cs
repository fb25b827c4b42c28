/*
 * Shows and edits one test session's administrative data on a WinForms panel made of five
 * Syncfusion bound grids: administration details, test conditions, tap changer positions, breaker
 * counters and SFRA test conditions. The constructor builds the grids through InitializeComponent.
 * OnLoad then prepares them and writes localized labels, but only when a dispatcher exists. Each
 * ResyncToModel re-reads the model, works out from the apparatus type which optional grids to
 * show, and binds every shown grid's cells, addressed by the row and column constants, to
 * properties of the current session apparatus. Edits come back through CellChanged, which marks
 * the model changed. A temperature unit change rebinds only the environment grid, and DoLayout
 * centres the grids each time the panel lays out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

using BelreLio;
using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.UI.Grid;
using Obsaro.Preferences;
using CysaRo;
using Obsaro.UI.LeafPanels;
using Obsaro.IO;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System.Diagnostics.Eventing.Reader;

// Excuse pollution
using PL = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Administration panel for the test, contains general details for the test such as time/date tested.
    /// </summary>
    public class AdministrationPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {

        #region Member Variables

        private const int ROKD = 3; // OKDialog insufficient time
        private const int COKD = 2;

        private const int ROKDT = 4; // OKDialog tap
        private const int COKDT = 2;

        /// <summary>
        /// Rows 1 to 3 form the fixed top of a grid. RBANR is the banner row in gridAdmin,
        /// gridEnvironment and gridTapChanger. RHDR1 and RHDR2 are the tap changer grid's two
        /// header rows, which the designer covers into one cell per column.
        /// </summary>
        protected const int RBANR = 1; // Banner header for Test Admin
        protected const int RHDR1 = 2; // Column header row 1
        protected const int RHDR2 = 3; // Column header row 2
        /// <summary>
        /// These are the value columns of gridAdmin. Column 2 holds the left-hand values and column
        /// 5 the right-hand ones; labels are in columns 1 and 4, and column 3 is a 5-pixel
        /// invisible spacer. CDATA1 is also the value column of gridEnvironment.
        /// </summary>
        protected const int CDATA1 = 2; // Start of data columns 1
        protected const int CDATA2 = 5; // Start of data columns 2

        // Row Numbers and descriptions, Column 1
        protected const int RTESTER = 2; // Name of the tester or test crew
        protected const int RVERIFIED = 3; // Has test been verified
        /// <summary>
        /// In the designer the data cell at row 4, column 2 is a MonthCalendar cell with a DateTime
        /// value type and format "d".
        /// </summary>
        protected const int RVERIFICATIONDATE = 4; // when was the verification date
        /// <summary>
        /// On each resync its data cell becomes an exclusive combo of localized ETestSessionReason
        /// values, replacing the designer's ComboEdit style.
        /// </summary>
        protected const int RREASON = 5; // Reason performed
        protected const int RWORKORDER = 6; // work order number
        /// <summary>
        /// Row 7 in the right-hand half is the Copies cell (RCOPIES). Its binding and its
        /// validation are written with this constant and CDATA2.
        /// </summary>
        protected const int RTRAVELTIME = 7; // time taken to reach test site
        /// <summary>
        /// Row 8 in the right-hand half is the Sheet Number cell (RSHEETNUM), and its binding is
        /// also written with this constant and CDATA2.
        /// </summary>
        protected const int RDURATION = 8; // time used to perform test
        /// <summary>
        /// Bound as an integer with format "0", with a minimum-0 validation added after the
        /// bindings.
        /// </summary>
        protected const int RCREWSIZE = 9; // number of people on test crew
        /// <summary>
        /// Shares row 9 with RCREWSIZE. Test Bay sits in the right-hand column (CDATA2), Crew Size
        /// in the left (CDATA1).
        /// </summary>
        protected const int RTESTBAY = 9; // Bay in which the test is performed
        /// <summary>
        /// Rows 11 to 15 follow the 5-pixel spacer row 10. The test set cells in rows 11 to 13 of
        /// column 2 are restyled as read-only covered cells on every resync.
        /// </summary>
        protected const int RTESTSETMODEL = 11; // Test set model
        protected const int RTESTSETSERIALNUM = 12; // Test set serial number
        /// <summary>
        /// The HV mode text is derived from AdminData.TestSetType rather than bound to a property.
        /// </summary>
        protected const int RTESTSETHVMODE = 13; // Dual HV or Single HV
        /// <summary>
        /// Only the left half of row 14 is used. The designer makes columns 4 and 5 of this row
        /// invisible.
        /// </summary>
        protected const int RLINEFREQUENCY = 14; // 60 Hz
        protected const int RFIRMWAREVERSION = 15; // 1.0.0
        /// <summary>
        /// Shares row 15 with RFIRMWAREVERSION. The DTA version goes in the right-hand column.
        /// </summary>
        protected const int RDTAVERSION = 15; // 1.0.0
        /// <summary>
        /// Sits below the 5-pixel spacer row 16. Its labels, read-only styles and values are still
        /// written on each resync, although the constructor hides the row.
        /// </summary>
        protected const int RRESONATOR = 17; // Field Resonator tune data and Counter

        /// <summary>
        /// Right-hand rows reuse the left-hand row numbers and are told apart only by CRHD2 for the
        /// label and CDATA2 for the value. For example, row 2 holds Tester in columns 1 and 2 and
        /// Purchase Order in columns 4 and 5.
        /// </summary>
        protected const int RPURCHASEORDER = 2; // The purchase order number
        protected const int RINSBOOKNUM = 3; // Insurance book number
        /// <summary>
        /// Its value cell at row 4, column 5 is a MonthCalendar DateTime cell in the designer. The
        /// binding writes it through RVERIFICATIONDATE, which is also 4.
        /// </summary>
        protected const int RDATELASTTESTED = 4; // The date the unit has been previously tested, unless the unit hasn't been tested before
        protected const int RLASTSHEETNUM = 5; // The last sheet number tested previously, unless there has been no tests
        /// <summary>
        /// Its value cell at row 6, column 5 is also a MonthCalendar DateTime cell in the designer.
        /// </summary>
        protected const int RDATERESTESTED = 6; // The date the unit has been retested (not mandatory)
        protected const int RCOPIES = 7; // The number of copies of the report printed (not mandatory)
        protected const int RSHEETNUM = 8; // The current sheet number of the new report (not mandatory)

        /// <summary>
        /// These three rows share rows 11 to 13 with the test set rows. Their values are plain text
        /// taken from AdminData dates, not bindings, and the cells are read-only.
        /// </summary>
        protected const int RFACTORYCALIBDATE = 11; // When the unit was last calibrated at the factory
        protected const int RFACTORYRECALIBDUEDATE = 12; // Predictive date for when the unit should be recalibrated at the factory
        protected const int RFIELDCALIBDATE = 13; // When the unit was last calibrated in a testing situation

        // Environment Conditions
        protected const int RWTHR = 2; // Which weather pattern or season represents test conditions
        /// <summary>
        /// Air and apparatus temperatures are shown in the session's temperature unit, and a unit
        /// change triggers a rebind through HandlePreferencesChanged.
        /// </summary>
        protected const int RAIRT = 3; // Air temperature during test environment
        protected const int RAPPT = 4; // Temperature of apparatus during test setup
        protected const int RHMDT = 5; // Humidity level in the air in percentage

        // Banners and Columns
        protected const int CBANR = 1; // Column with the banner and rows' first column
        /// <summary>
        /// Label columns of gridAdmin. CRHD1 is also the label column of gridEnvironment and of the
        /// counter banner, and CBANR's cell in row 1 is covered across the whole grid width.
        /// </summary>
        protected const int CRHD1 = 1; // Row header column 1
        protected const int CRHD2 = 4; // Row header column 2
        protected const int CWDATA1 = 2; // Widget for the rows' first column data
        /// <summary>
        /// The tap changer grid has four data columns: Label (1), description (2, read-only),
        /// Position Found (3) and Position Left (4). CTCBANR and CLABEL both name column 1.
        /// </summary>
        protected const int CTCBANR = 1; // Column with the tap changer banner and row's width headers
        protected const int CLABEL = 1; // Column for the Tap Changer Label
        protected const int CTCHG = 2; // Column for the Tap Changer Description
        protected const int CFOND = 3; // Column for the Position Found
        protected const int CLEFT = 4; // Column for the Position Left
        /// <summary>
        /// First tap changer data row, below the banner (row 1) and the two-row covered header
        /// (rows 2 and 3).
        /// </summary>
        protected const int s_ixRow1stGrid1 = 4;

        /// <summary>
        /// In the counter grid, row 1 is the banner, covered across columns 1 to 5, and row 2 holds
        /// the three counters in the odd-numbered columns.
        /// </summary>
        protected const int CG_RBANNER = 1; // Banner's index
        protected const int CG_RCOUNTER = 2; // counter's index
        protected const int CG_CCOUNTER1 = 1; // Counter's 1 column index
        protected const int CG_CCOUNTER2 = 3; // Counter's 2 column index
        protected const int CG_CCOUNTER3 = 5; // Counter's 3 column index

        private enum EDateCell
        {
            Undefined = 0,
            VerificationDate = 1,
            DateLastTested = 2,
            DateRetested = 3,
        }

        /// <summary>
        /// InitializeComponent does not assign this container, and Dispose disposes it only when it
        /// is not null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The five grids are created and styled in InitializeComponent, added to the panel's
        /// Controls there, and bound to the model in ResyncToModel.
        /// </summary>
        private BoundGrid gridAdmin;
        private BoundGrid gridEnvironment;
        private BoundGrid gridTapChanger;
        private BoundGrid gridCounter;

        // SFRA test conditions
        private BoundGrid gridSFRATestConditions;
        /// <summary>
        /// Row layout of gridSFRATestConditions: the banner is in row 1, then one row for each
        /// condition from 2 to 10. Column 1 holds labels, column 2 values and column 3 units. The
        /// designer covers rows 4, 5, 6, 9 and 10 across columns 2 and 3.
        /// </summary>
        protected const int RSFRA_BANR = 1;
        protected const int RSFRA_BRAIDLENGTH = 2;
        protected const int RSFRA_UNSHIELDEDCABLELENGTH = 3;
        protected const int RSFRA_CABLETYPE = 4;
        protected const int RSFRA_SURROUNDINGCONDITIONS = 5;
        protected const int RSFRA_DEVICEPRINCIPLE = 6;
        protected const int RSFRA_RATEDFREQUENCY = 7;
        protected const int RSFRA_SCIMPEDANCE = 8;
        protected const int RSFRA_COREREMANENCE = 9;
        protected const int RSFRA_OILLEVEL = 10;
        protected const int CSFRA_BANR = 1;
        protected const int CSFRA_LABELS = 1;
        protected const int CSFRA_VALUES = 2;
        protected const int CSFRA_UNITS = 3;
        // Tap Changer hook
        int m_iDETCCount = 1;

        #endregion

        /// <summary>
        /// AdministrationPanel constructor.
        /// </summary>
        public AdministrationPanel()
        {
            // The grids are created in InitializeComponent, so it must run before HideRows is
            // touched.
            InitializeComponent();
            // Filling the parent sets the client width that DoLayout centres the grids in.
            Dock = DockStyle.Fill;
            // Row 17 stays hidden, but its cells are still written on every resync.
            gridAdmin.HideRows[RRESONATOR] = true;
        }

       

        #region Overrides

        /// <summary>
        /// Override OnLoad()
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Without a dispatcher the whole load is skipped, including base.OnLoad, so grid
            // setup, literals and button hiding never run.
            if (Dispatcher == null)
                return;
            // base.OnLoad runs before grid setup.
            base.OnLoad(e);
            // InitializeGrid reads the apparatus type through DtaDispatcher.Model to decide
            // whether to prepare or hide the tap changer and counter grids.
            InitializeGrid();
            // InitializeGridLiterals replaces the designer's $-prefixed placeholder texts with
            // localized labels. It writes into the tap changer and counter grids even when they
            // are hidden.
            InitializeGridLiterals();
            // The base panel's Export, Help and Run buttons are hidden while this panel is shown.
            ShowButton(EButtonHint.Export, false);
            ShowButton(EButtonHint.Help, false);
            ShowButton(EButtonHint.Run, false);
        } // OnLoad


        private void adminGrid_CellClick(object sender, GridCellClickEventArgs e)
        {
            var row = e.RowIndex;
            var col = e.ColIndex;
        }

        /// <summary>
        /// Initialize the grids.
        /// </summary>
        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate bracket each grid's setup, so its changes are applied as
            // one batch.
            gridAdmin.BeginUpdate();

            // This starting position is only temporary, because DoLayout sets Left and Top again
            // on each layout pass.
            gridAdmin.Left = gridAdmin.Top = 5;
            // Row 0 and column 0 are the grid's own header row and column; only the banner and row
            // headers drawn in cells show.
            gridAdmin.HideRows[0] =
                gridAdmin.HideCols[0] = true;
            // Runtime setting. The designer leaves this false on every grid.
            gridAdmin.ForceGridToExactSize = true;
            gridAdmin.DropDownRowCount = 30;
            // Passing false ends the batch update without invalidating the grid.
            gridAdmin.EndUpdate(false);

            // The environment grid gets the same setup as gridAdmin. Like gridAdmin and the SFRA
            // grid, it is prepared for every apparatus type.
            gridEnvironment.BeginUpdate();

            gridEnvironment.HideRows[0] = true;
            gridEnvironment.HideCols[0] = true;
            gridEnvironment.ForceGridToExactSize = true;
            gridEnvironment.DropDownRowCount = 30;
            gridEnvironment.EndUpdate(false);

            // The tap changer grid is prepared only for one- and three-phase transformers and
            // reactors and for single-phase voltage regulators.
            if (ShouldShowTapChangerGrid)
            {
                gridTapChanger.BeginUpdate();

                gridTapChanger.HideRows[0] = true;
                gridTapChanger.HideCols[0] = true;
                gridTapChanger.ForceGridToExactSize = true;
                // The banner and the two header rows sit above the first data row (s_ixRow1stGrid1
                // = 4).
                gridTapChanger.Rows.FrozenCount = 3;
                gridTapChanger.DropDownRowCount = 30;
                gridTapChanger.EndUpdate(false);
            }
            else
            {
                // Hiding here is not final. ResyncToModel sets Visible again from the apparatus
                // type on every resync.
                gridTapChanger.Hide();
            }

            // The counter grid is prepared only for the breaker types listed in
            // ShouldShowCounterGrid. Otherwise it is hidden, and ResyncToModel recomputes its
            // visibility as well.
            if (ShouldShowCounterGrid)
            {
                gridCounter.BeginUpdate();

                gridCounter.HideRows[0] =
                    gridCounter.HideCols[0] = true;
                gridCounter.ForceGridToExactSize = true;
                gridCounter.DropDownRowCount = 30;
                gridCounter.EndUpdate();
            }
            else
            {
                gridCounter.Hide();
            }

            // The SFRA grid has no apparatus check and is prepared in every case.
            gridSFRATestConditions.BeginUpdate();
            gridSFRATestConditions.HideRows[0] =
            gridSFRATestConditions.HideCols[0] = true;
            gridSFRATestConditions.ForceGridToExactSize = true;
            gridSFRATestConditions.DropDownRowCount = 30;
            gridSFRATestConditions.EndUpdate();
        } // InitializeGrid

        /// <summary>
        /// Initialize grid literals.
        /// </summary>
        private void InitializeGridLiterals()
        {
            // gridAdmin
            gridAdmin[RBANR, CRHD1].Text = PL.TestAdmin_Banner;

            // Each row label is addressed by its row constant and a label column: CRHD1 for the
            // left half, CRHD2 for the right half.
            gridAdmin[RTESTER, CRHD1].Text = PL.TestAdmin_Tester;
            gridAdmin[RVERIFIED, CRHD1].Text = PL.TestAdmin_Verified;
            gridAdmin[RVERIFICATIONDATE, CRHD1].Text = PL.TestAdmin_VerifyDate;
            gridAdmin[RREASON, CRHD1].Text = PL.TestAdmin_Reason;
            gridAdmin[RWORKORDER, CRHD1].Text = PL.TestAdmin_WorkOrder;
            gridAdmin[RTRAVELTIME, CRHD1].Text = PL.TestAdmin_TravelTime;
            gridAdmin[RDURATION, CRHD1].Text = PL.TestAdmin_Duration;
            gridAdmin[RCREWSIZE, CRHD1].Text = PL.TestAdmin_CrewSize;
            gridAdmin[RTESTSETHVMODE, CRHD1].Text = PL.TestAdmin_TestSetHVMode;
            gridAdmin[RTESTSETSERIALNUM, CRHD1].Text = PL.TestAdmin_TestSetSerialNum;
            gridAdmin[RTESTSETMODEL, CRHD1].Text = PL.TestAdmin_TestSetModel;
            gridAdmin[RLINEFREQUENCY,CRHD1].Text = PL.TestAdmin_LineFrequency;
            gridAdmin[RFIRMWAREVERSION, CRHD1].Text = PL.TestAdmin_FirmwareVersion;
            // The label at row 15, column 4 takes its text from the SFRA version string.
            gridAdmin[RDTAVERSION, CRHD2].Text = PL.TestAdmin_SFRAVersion;
            gridAdmin[RPURCHASEORDER, CRHD2].Text = PL.TestAdmin_PurchaseOrder;
            gridAdmin[RINSBOOKNUM, CRHD2].Text = PL.TestAdmin_InsBookNum;
            gridAdmin[RDATELASTTESTED, CRHD2].Text = PL.TestAdmin_DateLastTest;
            gridAdmin[RLASTSHEETNUM, CRHD2].Text = PL.TestAdmin_LastSheetNum;
            gridAdmin[RDATERESTESTED, CRHD2].Text = PL.TestAdmin_RetestDate;
            gridAdmin[RCOPIES, CRHD2].Text = PL.TestAdmin_Copies;
            gridAdmin[RSHEETNUM, CRHD2].Text = PL.TestAdmin_SheetNum;
            // RTESTBAY is row 9, like RCREWSIZE, and CRHD2 places its label in the right half.
            gridAdmin[RTESTBAY, CRHD2].Text = PL.TestAdmin_TestBay;
            gridAdmin[RFACTORYCALIBDATE, CRHD2].Text = PL.InstM4000_FactoryCalibrationDate;
            gridAdmin[RFACTORYRECALIBDUEDATE, CRHD2].Text = PL.InstM4000_FactoryRecalibrationDueDate;
            gridAdmin[RFIELDCALIBDATE, CRHD2].Text = PL.InstM4000_FieldCalibrationDate;

            //Resonator Counter
            gridAdmin[RRESONATOR, CRHD2].Text = PL.TestAdmin_ResonatorCounter;
            // Both resonator labels are written even though row 17 is hidden.
            gridAdmin[RRESONATOR, CRHD1].Text = PL.TestAdmin_DateResonatorTested;

            // gridEnvironment uses the same banner row and label column constants as gridAdmin.
            gridEnvironment[RBANR, CRHD1].Text = PL.TestAdmin_Banner2;
            gridEnvironment[RWTHR, CRHD1].Text = PL.TestAdmin_Weather;
            gridEnvironment[RAIRT, CRHD1].Text = PL.TestAdmin_AirTemp;
            gridEnvironment[RAPPT, CRHD1].Text = PL.TestAdmin_ApparatusTemp;
            gridEnvironment[RHMDT, CRHD1].Text = PL.TestAdmin_Humidity;

            // Header texts go on RHDR1 only. The designer covers rows 2 and 3 in each column, so
            // each text fills both rows.
            gridTapChanger[RBANR, CTCBANR].Text = PL.TestAdmin_Banner3;
            gridTapChanger[RHDR1, CLABEL].Text = PL.AppTaps_Label;
            gridTapChanger[RHDR1, CTCHG].Text = PL.TestAdmin_TapChanger;
            gridTapChanger[RHDR1, CFOND].Text = PL.TestAdmin_PositionFound;
            gridTapChanger[RHDR1, CLEFT].Text = PL.TestAdmin_PositionLeft;

            //Initialize the Counter Literals
            gridCounter[CG_RBANNER, CRHD1].Text = PL.Breaker_Nameplate_Counters;

            // The SFRA labels are written as string literals into the same cells that hold the
            // designer's placeholder texts.
            gridSFRATestConditions[RSFRA_BANR, CSFRA_BANR].Text = "SFRA Test Conditions";
            gridSFRATestConditions[RSFRA_BRAIDLENGTH, CSFRA_LABELS].Text = "Braid Length";
            gridSFRATestConditions[RSFRA_UNSHIELDEDCABLELENGTH, CSFRA_LABELS].Text = "Unshielded Cable Length";
            gridSFRATestConditions[RSFRA_CABLETYPE, CSFRA_LABELS].Text = "Cable Type";
            gridSFRATestConditions[RSFRA_SURROUNDINGCONDITIONS, CSFRA_LABELS].Text = "Surrounding Conditions";
            gridSFRATestConditions[RSFRA_DEVICEPRINCIPLE, CSFRA_LABELS].Text = "Device Principle";
            gridSFRATestConditions[RSFRA_RATEDFREQUENCY, CSFRA_LABELS].Text = "Rated Frequency";
            // Row 7 shows a fixed unit in column 3. The length and impedance rows use column 3 for
            // unit dropdowns instead.
            gridSFRATestConditions[RSFRA_RATEDFREQUENCY, CSFRA_UNITS].Text = "Hz";
            gridSFRATestConditions[RSFRA_SCIMPEDANCE, CSFRA_LABELS].Text = "Short Circuit Impedance Between Windings";
            gridSFRATestConditions[RSFRA_COREREMANENCE, CSFRA_LABELS].Text = "Core Remanence";
            gridSFRATestConditions[RSFRA_OILLEVEL, CSFRA_LABELS].Text = "Oil Level";
        } // InitializeGridLiterals

        /// <summary>
        /// Override ResyncToModel
        /// </summary>
        protected override void ResyncToModel()
        {
            // The model is fetched again so the grids bind to whichever session is current.
            m_oModel = DtaDispatcher.Model;
            // Visibility is recomputed on each resync because InitializeGrid runs only once, at
            // load, while the apparatus type can change with the model.
            gridTapChanger.Visible = ShouldShowTapChangerGrid;
            // Both ShouldShow properties read DtaDispatcher.Model, the same model just stored in
            // m_oModel.
            gridCounter.Visible = ShouldShowCounterGrid;

            // Each grid goes through ResyncGridToModel, which picks the per-grid method by
            // reference.
            ResyncGridToModel(gridAdmin, true);
            ResyncGridToModel(gridEnvironment, true);
            // A hidden tap changer or counter grid is left unbound on this pass.
            if (ShouldShowTapChangerGrid)
            {
                ResyncGridToModel(gridTapChanger, true);
            }

            if (ShouldShowCounterGrid)
            {
                ResyncGridToModel(gridCounter, true);
            }

            ResyncGridToModel(gridSFRATestConditions, true);
        } // ResyncToModel

        /// <summary>
        /// Override ResyncGridToModel
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="bPreserveColumnWidths"></param>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Dispatch is by reference. A grid not listed here is ignored.
            if (oGrid == gridAdmin)
            {
                // Each branch returns, so at most one per-grid method runs for each call.
                ResyncAdminGridToModel(oGrid, bPreserveColumnWidths);
                return;
            }

            if (oGrid == gridEnvironment)
            {
                ResyncEnvironmentGridToModel(oGrid, bPreserveColumnWidths);
                return;
            }

            if (oGrid == gridTapChanger)
            {
                ResyncTapChangerGridToModel(oGrid, bPreserveColumnWidths);
                return;
            }
            if (oGrid == gridCounter)
            {
                ResyncCounterGridToModel(oGrid, bPreserveColumnWidths);
                return;
            }

            if (oGrid == gridSFRATestConditions)
            {
                ResyncSFRATestConditionsGridToModel(oGrid, bPreserveColumnWidths);
                return;
            }
        } // ResyncGridToModel

        /// <summary>
        /// Administration grid.
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="bPreserveColumnWidths"></param>
        private void ResyncAdminGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Every admin cell below reads from, or binds to, this one AdminData object of the
            // current session apparatus.
            AdminData oAD = m_oModel.CurrentSessionApparatus.AdminData;

            // Tester
            oGrid.SetTextBinding(RTESTER, CDATA1, this, null, oAD, "Tester", false);

            // Verified
            oGrid.SetTextBinding(RVERIFIED, CDATA1, this, null, oAD, "CheckedBy", false);

            // Verification Date
            oGrid.SetTextBinding(RVERIFICATIONDATE, CDATA1, this, null, oAD, "CheckDate_LocalTime", false);

            // Reason
            oGrid.SetBaseStyle(RREASON, CDATA1, EGridBaseStyle.ComboExclusive);
            // ComboExclusive is set first so the cell becomes a dropdown limited to the localized
            // ETestSessionReason values. This overrides the ComboEdit style given in the designer.
            oGrid.SetEnumBinding(RREASON, CDATA1, this, null, oAD, "TestSessionReason", Dta7DataModelLib.Localizer, typeof(ETestSessionReason));

            // Work Order
            oGrid.SetTextBinding(RWORKORDER, CDATA1, this, null, oAD, "WorkOrder", false);

            // Test set HV mode
            string sHVmode = string.Empty;
            // Test set types not listed leave the HV mode cell empty.
            switch (oAD.TestSetType)
            {
                // HV_5kV5A and HV_12kV10kVDual map to the dual HV string. The single-HV 12 kV/10
                // kV, 7 kV 6 A and 10 kV 1 A types map to the single HV string.
                case ETestSetType.HV_5kV5A:
                case ETestSetType.HV_12kV10kVDual:
                    sHVmode = SFRA6DataModel.LocalizedStrings.SR.HVCables_DualHV;
                    break;
                case ETestSetType.HV_12kV10kVSingle:
                case ETestSetType.HV_7kV6A:
                case ETestSetType.HV_10kV1A:
                    sHVmode = SFRA6DataModel.LocalizedStrings.SR.HVCables_SingleHV;
                    break;
            }
            // This cell holds plain text, not a binding, so it is recomputed from TestSetType on
            // every resync.
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyCoveredCell, GridRangeInfo.Cell(RTESTSETHVMODE, CDATA1));
            oGrid[RTESTSETHVMODE, CDATA1].Text = sHVmode;


            // As for the model cell, the read-only style is applied before the binding, so the
            // serial number is shown but cannot be edited in the grid.
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyCoveredCell, GridRangeInfo.Cell(RTESTSETSERIALNUM, CDATA1));
            oGrid.SetTextBinding(RTESTSETSERIALNUM, CDATA1, this, null, oAD, "TestSetSerialNumber", false);

            // Test set model
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyCoveredCell, GridRangeInfo.Cell(RTESTSETMODEL, CDATA1));
            oGrid.SetTextBinding(RTESTSETMODEL, CDATA1, this, null, oAD, "TestSetModel", false);

            // Crew Size
            oGrid.SetIntegerBinding(RCREWSIZE, CDATA1, this, null, oAD, "CrewSize", "0");

            // Test Bay 
            oGrid.SetTextBinding(RTESTBAY, CDATA2, this, null, oAD, "TestBay", false);
            // Purchase order
            oGrid.SetTextBinding(RPURCHASEORDER, CDATA2, this, null, oAD, "PurchaseOrder", false);

            // Insurance Book Number
            oGrid.SetTextBinding(RINSBOOKNUM, CDATA2, this, null, oAD, "InsuranceBook", false);

            // Travel Time
            oGrid.SetTextBinding(RTRAVELTIME, CDATA1, this, null, oAD, "TravelTime", false);

            // Duration
            oGrid.SetTextBinding(RDURATION, CDATA1, this, null, oAD, "Duration", false);


            // Date Last Tested
            oGrid.SetTextBinding(RVERIFICATIONDATE, CDATA2, this, null, oAD, "LastDate_LocalTime", false);

            // Last Sheet Number
            oGrid.SetTextBinding(RLASTSHEETNUM, CDATA2, this, null, oAD, "LastSheet", false);

            // Date Retested
            oGrid.SetTextBinding(RDATERESTESTED, CDATA2, this, null, oAD, "RetestDate_LocalTime", false);

            // Copies
            oGrid.SetTextBinding(RTRAVELTIME, CDATA2, this, null, oAD, "Copies", false);

            // Sheet Number
            oGrid.SetTextBinding(RDURATION, CDATA2, this, null, oAD, "SheetNumber", false);

            // Line Frequency
            string sTestLineFreq = string.Empty;
            // Only 50 Hz and 60 Hz are shown. Any other value leaves the cell empty.
            if (oAD.LineFrequency == ELineFrequency.Hertz60 || oAD.LineFrequency == ELineFrequency.Hertz50)
            {
                // The enum value is turned into its localized display text through the CysaRo
                // localizer.
                sTestLineFreq = CysaRo.CysaRo.Localizer.EnumString(typeof(ELineFrequency), oAD.LineFrequency);
            }
            // The value is written as plain text on every resync, not bound, and the cell is
            // styled read-only further down.
            oGrid[RLINEFREQUENCY, CDATA1].Text = sTestLineFreq;
            // Factory calibration date
            oGrid[RFACTORYCALIBDATE, CDATA2].Text = oAD.FactoryCalibrationDate != DateTime.MinValue ? oAD.FactoryCalibrationDate.ToShortDateString() : string.Empty;

            // Predictive Recalibration date
            oGrid[RFACTORYRECALIBDUEDATE, CDATA2].Text = oAD.FactoryRecalibrationDueDate != DateTime.MinValue ? oAD.FactoryRecalibrationDueDate.ToShortDateString() : string.Empty;

            // Field calibration date
            oGrid[RFIELDCALIBDATE, CDATA2].Text = oAD.FieldCalibrationDate != DateTime.MinValue ? oAD.FieldCalibrationDate.ToShortDateString() : string.Empty;

            // Set read only for the factory and field calibration date text boxes
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyCoveredCell, GridRangeInfo.Cell(RFACTORYCALIBDATE, CDATA2));
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyCoveredCell, GridRangeInfo.Cell(RFACTORYRECALIBDUEDATE, CDATA2));
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyCoveredCell, GridRangeInfo.Cell(RFIELDCALIBDATE, CDATA2));
            // Line frequency at row 14, column 2 is also made read-only; the designer already
            // marks rows 14 and 15 of column 2 ReadOnly.
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyCoveredCell, GridRangeInfo.Cell(RLINEFREQUENCY, CDATA1));

            // The firmware version cell at row 15, column 2 is styled read-only before its binding
            // further down.
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyCoveredCell, GridRangeInfo.Cell(RFIRMWAREVERSION, CDATA1));
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyCoveredCell, GridRangeInfo.Cell(RFIRMWAREVERSION, CDATA1));

            // Both resonator cells are read-only, so the date and counter shown in row 17 come
            // only from AdminData.
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyCoveredCell, GridRangeInfo.Cell(RRESONATOR, CDATA1));
            oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyCoveredCell, GridRangeInfo.Cell(RRESONATOR, CDATA2));
            
            // Only a real test date is written. With the null date the cell is left as it is.
            if (oAD.ResonatorDateTested_UTC != DataModel.NullDate())
            {
                // The test compares the UTC value, while the text comes from the local-time value
                // formatted as a short date in the current culture.
                oGrid[RRESONATOR, CDATA1].Text = oAD.ResonatorDateTested_LocalTime.ToShortDateString();
            }
            // The counter text is written on every resync, whatever the value of ResonatorCounter.
            oGrid[RRESONATOR,CDATA2].Text = oAD.ResonatorCounter;

            // Firmware version
            oGrid.SetTextBinding(RFIRMWAREVERSION, CDATA1, this, null, oAD, "FirmwareVersion", false);

            // DtaVersion
            oGrid.SetTextBinding(RFIRMWAREVERSION, CDATA2, this, null, oAD, "DTAVersion", false);

            // Validations
            oGrid.SetMinValidation(RCREWSIZE, CDATA1, PL.TestAdmin_CrewSize, string.Empty, 0);
            // Each validation takes the cell's row and column, a localized label for its message,
            // and a lower bound of 0. Travel time and duration are checked even though they are
            // text bindings.
            oGrid.SetMinValidation(RTRAVELTIME, CDATA1, PL.TestAdmin_TravelTime, string.Empty, 0);
            oGrid.SetMinValidation(RDURATION, CDATA1, PL.TestAdmin_Duration, string.Empty, 0);
            // RTRAVELTIME with CDATA2 is row 7, column 5, the Copies cell, which is why the Copies
            // label is passed with it.
            oGrid.SetMinValidation(RTRAVELTIME, CDATA2, PL.TestAdmin_Copies, string.Empty, 0);
        } // ResyncAdminGridToModel

        /// <summary>
        /// Environment Grid
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="bPreserveColumnWidths"></param>
        private void ResyncEnvironmentGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // All four environment cells bind to this TestConditions object of the current session
            // apparatus.
            TestConditions oTC = m_oModel.CurrentSessionApparatus.TestConditions;

            // Weather becomes a dropdown of localized EWeather values. The designer already gives
            // that cell a ComboBox cell type.
            oGrid.SetEnumBinding(RWTHR, CDATA1, this, null, oTC, "Weather", Dta7DataModelLib.Localizer, typeof(EWeather));
            // The binding stores the value in Fahrenheit and shows it in the session's temperature
            // unit. For example, 70 F would read about 21.1 in Celsius. HandlePreferencesChanged
            // rebinds when that unit changes.
            oGrid.SetTemperatureBinding(RAIRT, CDATA1, this, null, oTC, "AirTemperature", EDisplayUnitsTemperature.Fahrenheit, Dta.SessionPreferences.UnitsTemperature, GetTemperatureFormat());
            // Apparatus temperature binds the InternalTemperature property and uses the same unit
            // conversion and format as air temperature.
            oGrid.SetTemperatureBinding(RAPPT, CDATA1, this, null, oTC, "InternalTemperature", EDisplayUnitsTemperature.Fahrenheit, Dta.SessionPreferences.UnitsTemperature, GetTemperatureFormat());
            // Humidity is shown with one decimal, e.g. 65.0. The validation below accepts only 0
            // to 100.
            oGrid.SetDecimalBinding(RHMDT, CDATA1, this, null, oTC, "Humidity", "0.0");

            oGrid.SetMinMaxValidation(RHMDT, CDATA1, PL.TestAdmin_Humidity, string.Empty, 0, 100);
        } // ResyncEnvironmentGridToModel

        /// <summary>
        /// Tap Changer grid.
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="bPreserveColumnWidths"></param>
        private void ResyncTapChangerGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // The row count changes and many cells are restyled inside this single update batch.
            oGrid.BeginUpdate();

            // The list is read once, and its count decides how many data rows are added below the
            // header.
            List<TapChanger> oTapChangers = m_oModel.CurrentSessionApparatus.TapChangers;

            // Resetting RowCount to RHDR2 (3) drops the tap changer rows from the last resync.
            // With 2 tap changers the count grows to 5, and data lands on rows 4 and 5
            // (s_ixRow1stGrid1 + i).
            oGrid.RowCount = RHDR2;

            // SetupTapChangerColumns, called next, reloads m_iDETCCount from the model. The loop
            // below reads that field, so the call must stay ahead of the loop.
            int iTapChangers = oTapChangers.Count;
            // determine where for the first drop down column
            SetupTapChangerColumns();

            // With no tap changers only the banner and header rows remain.
            if (iTapChangers != 0)
            {
                // The added rows start at s_ixRow1stGrid1 (4), directly after the covered header
                // rows.
                oGrid.RowCount += iTapChangers;

                // make the Tap Changer column read only
                oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyCoveredCell, GridRangeInfo.Col(CTCHG));
                // iDETC counts only DETC-type tap changers, so labels run 1, 2, ... over those
                // rows alone. For types DETC, other, DETC the labels go on rows 4 and 6, and row 5
                // gets none.
                int iDETC = 1; // Dynamic Extra Count
                // Each tap changer i goes to row s_ixRow1stGrid1 + i. For example, the third tap
                // changer (i = 2) lands on row 6.
                for (int i = 0; i < iTapChangers; i++)
                {
                    TapChanger oTap = oTapChangers[i];
                    // Labels are written only when the model has more than one DETC. Otherwise
                    // SetupTapChangerColumns hides the Label column.
                    if (m_iDETCCount > 1) {
                        // The Label column is restyled as read-only for each tap changer while
                        // DETC labels are in use.
                        oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyCoveredCell, GridRangeInfo.Col(CLABEL));
                        // The type is read from the model's tap changer with the same Id, not from
                        // oTap.
                        ETapChangerType eTapNo = m_oModel.FindTapChanger(oTap.Id).TapChangerType;
                        if (eTapNo == ETapChangerType.DETC) {
                            // iDETC++ passes the current number and then advances it, so the first
                            // DETC row gets label 1 and the next DETC gets 2.
                            oGrid.SetCellValue(s_ixRow1stGrid1 + i, CLABEL, m_oModel.ConstructDETCLabel(iDETC++));
                        }
                    }
                    
                    // The description column was made read-only above, so only Position Found and
                    // Position Left can be edited.
                    oGrid.SetCellValue(s_ixRow1stGrid1 + i, CTCHG, m_oModel.FindTapChangerDescription(oTap.Id));
                    // Position Found and Position Left bind to the TapChanger taken from the list,
                    // while the description text comes from a model lookup by Id.
                    oGrid.SetTextBinding(s_ixRow1stGrid1 + i, CFOND, this, null, oTap, "PositionFound", false);
                    oGrid.SetTextBinding(s_ixRow1stGrid1 + i, CLEFT, this, null, oTap, "PositionLeft", false);
                }
            }

            // This ends the batch begun at the top, so the new row count and the restyled cells
            // appear together.
            oGrid.EndUpdate();
        } // ResyncTapChangerGridToModel

        /// <summary>
        /// Counter grid.
        /// </summary>
        /// <param name="oGrid"></param>
        /// <param name="bPreserveColumnWidths"></param>
        private void ResyncCounterGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // The three counters are properties of AdminData, the same object that the admin grid
            // binds to.
            AdminData oAD = m_oModel.CurrentSessionApparatus.AdminData;

            // The counters sit in columns 1, 3 and 5 of row 2. Columns 2 and 4 are 5-pixel
            // invisible spacers from the designer.
            oGrid.SetIntegerBinding(CG_RCOUNTER, CG_CCOUNTER1, this, null, oAD, "Counter1", "0");
            oGrid.SetIntegerBinding(CG_RCOUNTER, CG_CCOUNTER2, this, null, oAD, "Counter2", "0");
            oGrid.SetIntegerBinding(CG_RCOUNTER, CG_CCOUNTER3, this, null, oAD, "Counter3", "0");
        } // ResyncCounterGridToModel

        /// <summary>
        /// The parameter has the same name as the field and hides it, so everything here works on
        /// the grid passed in.
        /// </summary>
        private void ResyncSFRATestConditionsGridToModel(BoundGrid gridSFRATestConditions, bool bPreserveColumnWidths)
        {
            // Every SFRA cell binds to this SFRA_AdminData object of the current session
            // apparatus.
            SFRA_AdminData oSFRAAD = m_oModel.CurrentSessionApparatus.SFRAAdminData;

            // set the combo cell style

            gridSFRATestConditions.SetBaseStyle(RSFRA_BRAIDLENGTH, CSFRA_UNITS, EGridBaseStyle.ComboExclusive);
            // The units column holds dropdowns for both lengths and the impedance. Row 7 keeps the
            // fixed "Hz" label there instead.
            gridSFRATestConditions.SetBaseStyle(RSFRA_UNSHIELDEDCABLELENGTH, CSFRA_UNITS, EGridBaseStyle.ComboExclusive);
            // The unit cells are styled as exclusive combos before their enum bindings below, the
            // same way as the value cells of the enum-only rows.
            gridSFRATestConditions.SetBaseStyle(RSFRA_SCIMPEDANCE, CSFRA_UNITS, EGridBaseStyle.ComboExclusive);

            // Enum rows use the values column, which the designer covers across columns 2 and 3.
            gridSFRATestConditions.SetBaseStyle(RSFRA_CABLETYPE, CSFRA_VALUES, EGridBaseStyle.ComboExclusive);
            gridSFRATestConditions.SetBaseStyle(RSFRA_SURROUNDINGCONDITIONS, CSFRA_VALUES, EGridBaseStyle.ComboExclusive);
            gridSFRATestConditions.SetBaseStyle(RSFRA_DEVICEPRINCIPLE, CSFRA_VALUES, EGridBaseStyle.ComboExclusive);
            gridSFRATestConditions.SetBaseStyle(RSFRA_COREREMANENCE, CSFRA_VALUES, EGridBaseStyle.ComboExclusive);
            gridSFRATestConditions.SetBaseStyle(RSFRA_OILLEVEL, CSFRA_VALUES, EGridBaseStyle.ComboExclusive);

            // SET THE ENUM BINDINGS
            gridSFRATestConditions.SetEnumBinding(RSFRA_BRAIDLENGTH, CSFRA_UNITS, this, null, oSFRAAD, "GroundBraidLengthUnits", Dta7DataModelLib.Localizer, typeof(ECableLengthUnits));
            // Bindings go by member name string. The name must match the property as declared on
            // SFRA_AdminData, or the cell will not bind.
            gridSFRATestConditions.SetEnumBinding(RSFRA_UNSHIELDEDCABLELENGTH, CSFRA_UNITS, this, null, oSFRAAD, "UnsheildedCableLengthUnits", Dta7DataModelLib.Localizer, typeof(ECableLengthUnits));

            // Impedance units come from EOhmUnits, and both length rows use ECableLengthUnits.
            gridSFRATestConditions.SetEnumBinding(RSFRA_SCIMPEDANCE, CSFRA_UNITS, this, null, oSFRAAD, "SCImpedanceUnits", Dta7DataModelLib.Localizer, typeof(EOhmUnits));

            // Rows without a unit bind their enum to the values column. These are rows 4 to 6 and
            // 9 to 10, each covered across columns 2 and 3.
            gridSFRATestConditions.SetEnumBinding(RSFRA_CABLETYPE, CSFRA_VALUES, this, null, oSFRAAD, "CableType", Dta7DataModelLib.Localizer, typeof(ECableType));
            gridSFRATestConditions.SetEnumBinding(RSFRA_SURROUNDINGCONDITIONS, CSFRA_VALUES, this, null, oSFRAAD, "SurroundingConditions", Dta7DataModelLib.Localizer, typeof(ESurroundingConditions));
            gridSFRATestConditions.SetEnumBinding(RSFRA_DEVICEPRINCIPLE, CSFRA_VALUES, this, null, oSFRAAD, "DevicePrinciple", Dta7DataModelLib.Localizer, typeof(EDevicePrinciple));
            gridSFRATestConditions.SetEnumBinding(RSFRA_COREREMANENCE, CSFRA_VALUES, this, null, oSFRAAD, "CoreRemanence", Dta7DataModelLib.Localizer, typeof(ECoreRemanenceEvent));
            gridSFRATestConditions.SetEnumBinding(RSFRA_OILLEVEL, CSFRA_VALUES, this, null, oSFRAAD, "OilLevel", Dta7DataModelLib.Localizer, typeof(EOilLevel));

            // SET THE DECIMAL BINDINGS
            gridSFRATestConditions.SetDecimalBinding(RSFRA_BRAIDLENGTH, CSFRA_VALUES, this, null, oSFRAAD, "GroundBraidLength", "0.00");
            // Lengths show two decimals, rated frequency one, and impedance three, e.g. 1.50,
            // 60.0, 0.125.
            gridSFRATestConditions.SetDecimalBinding(RSFRA_UNSHIELDEDCABLELENGTH, CSFRA_VALUES, this, null, oSFRAAD, "UnsheildedCableLength", "0.00");
            // Rated frequency has a value cell only. Its unit is the fixed "Hz" text written at
            // load.
            gridSFRATestConditions.SetDecimalBinding(RSFRA_RATEDFREQUENCY, CSFRA_VALUES, this, null, oSFRAAD, "RatedFrequency", "0.0");
            gridSFRATestConditions.SetDecimalBinding(RSFRA_SCIMPEDANCE, CSFRA_VALUES, this, null, oSFRAAD, "SCImpedanceBetweenWindings", "0.000");
        }
        #endregion

        /// <summary>
        /// Handle CellChanged
        /// </summary>
        /// <param name="oSrcGrid"></param>
        /// <param name="ixRow"></param>
        /// <param name="ixCol"></param>
        /// <param name="oDataSource"></param>
        /// <param name="sDataMember"></param>
        /// <param name="oTag"></param>
        /// <param name="oNewValue"></param>
        /// <param name="oOldValue"></param>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // Every edit in any of the grids marks the model changed. Which cell changed is not
            // used.
            this.NotifyModelChanged(false);
        } // CellChanged

        #region Preferences

        /// <summary>
        /// Override HandlePreferencesChanged
        /// </summary>
        /// <param name="e"></param>
        protected override void HandlePreferencesChanged(PreferencesChangedEventArgs e)
        {
            // The base handling runs first, even when nothing on this panel needs updating.
            base.HandlePreferencesChanged(e);

            // Before the first resync there is no model to bind against.
            if (m_oModel == null)
                return;

            // Only unit changes matter here. Among those, only temperature affects a cell on this
            // panel.
            if (e.Hint != EPreferenceHint.Units)
                return;

            // e.Item is type-checked before the cast, so an item of another type ends the method
            // instead of throwing.
            if (!(e.Item is EPreferenceItem))
                return;

            EPreferenceItem eCategory = (EPreferenceItem)e.Item;

            // Only the environment grid holds temperatures.
            if (eCategory == EPreferenceItem.TemperatureUnits)
            {
                // Rebinding reruns SetTemperatureBinding with the new
                // Dta.SessionPreferences.UnitsTemperature, so both temperature cells are
                // redisplayed in the chosen unit.
                ResyncEnvironmentGridToModel(gridEnvironment, true);
                // After rebinding, listeners are told that the model view was refreshed.
                this.NotifyModelResync(false);
            }
        } // HandlePreferencesChanged

        #endregion

        #region Properties

        /// <summary>
        /// True only for the seven breaker types listed below. The type is read from
        /// DtaDispatcher.Model on each call, so it follows the current model.
        /// </summary>
        private bool ShouldShowCounterGrid
        {
            get
            {
                // The single | on bools evaluates every comparison, but the result is the same as
                // with ||: true only for these breaker types.
                EApparatus eApparatus = DtaDispatcher.Model.ApparatusType;

                //If its a breaker we show the counter else we don't.
                if (eApparatus == EApparatus.M5200Breaker | eApparatus == EApparatus.M5300Breaker |
                     eApparatus == EApparatus.M5400Breaker | eApparatus == EApparatus.M5400BreakerPower |
                     eApparatus == EApparatus.M5400BreakerPower_3P | eApparatus == EApparatus.M5400BreakerPower_4P
                   | eApparatus == EApparatus.M5300BreakerPower)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Returns true is the apparatus being used is a transformer with tap changers
        /// </summary>
        private bool ShouldShowTapChangerGrid
        {
            get
            {
                // The type is read from the dispatcher's model on each call, not from m_oModel, so
                // InitializeGrid can use it at load before any resync.
                EApparatus eApparatus = DtaDispatcher.Model.ApparatusType;

                // Transformers, reactors and single-phase voltage regulators show the tap changer
                // grid.
                if (eApparatus == EApparatus.Transformer1Phase || eApparatus == EApparatus.Transformer3Phase ||
                    eApparatus == EApparatus.Reactor1Phase ||
                    eApparatus == EApparatus.Reactor3Phase ||
                    eApparatus == EApparatus.VoltageRegulator1Phase)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        } // ShouldShowTapChangerGrid

        /// <summary>
        /// Hook to modify Tap Changer grid visibility.
        /// </summary>
        private void SetupTapChangerColumns() {
            // m_iDETCCount is shared with ResyncTapChangerGridToModel, which reads it to decide
            // whether to write DETC labels.
            m_iDETCCount = m_oModel.DETCCount;
            // The old hidden state is kept so the resize runs only when the Label column actually
            // appears or disappears.
            bool bWasHidden = gridTapChanger.HideCols[CLABEL];
            // With zero or one DETC the Label column is hidden.
            if (m_iDETCCount <= 1)
                gridTapChanger.HideCols[CLABEL] = true;
            else
                gridTapChanger.HideCols[CLABEL] = false;
            if (gridTapChanger.HideCols[CLABEL] != bWasHidden) {// Trigger Redraw
                // A change in the Label column changes gridTapChanger's width, which the centring
                // in DoLayout depends on, so a new layout is forced.
                OnResize (null);
            }
        }
        #endregion

        /// <summary>
        /// Override OnLayout.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // The base layout runs before DoLayout places the grids.
            base.OnLayout(e);
            DoLayout();
        }

        /// <summary>
        /// Do layout.
        /// </summary>
        private void DoLayout()
        {            
            // Layout is suspended while the grids move, so each change to Top or Left does not
            // start a layout of its own.
            this.SuspendLayout();
            
            // With the designer sizes, the first row is 715 + 10 + 315 = 1040 pixels wide. In a
            // 1053-pixel panel, gridAdmin's Left is then Math.Max(5, 13 / 2) = 6, and the SFRA
            // grid starts at 6 + 715 + 10 = 731.
            int iCWidth = gridAdmin.Width;
            // SFRA test condition layout           
            iCWidth = iCWidth + 10 + gridSFRATestConditions.Width;

            // With the designer sizes and the tap changer grid shown, 356 + 5 + 480 = 841, so
            // gridEnvironment's Left is (1053 - 841) / 2 = 106.
            int iGridEnvironmentTapChangerMaxWidth = gridEnvironment.Width + (ShouldShowTapChangerGrid ? 5 + gridTapChanger.Width : 0);
            
            // Test Administration Grid and Test Conditions Grid layout on same row 
            gridAdmin.Top = 15;
            // gridSFRATestConditions is positioned from gridAdmin's final position, so gridAdmin
            // is placed first.
            gridAdmin.Left = Math.Max(5, (ClientRectangle.Width - iCWidth) / 2);
            gridSFRATestConditions.Top = gridAdmin.Top;
            gridSFRATestConditions.Left = gridAdmin.Right + 10;

            // The Environment grid is placed under gridAdmin only. With the designer heights, the
            // SFRA grid (280) is shorter than gridAdmin (362).
            gridEnvironment.Top = gridAdmin.Bottom + 10;           
            // Math.Max keeps at least a 5-pixel margin when the panel is narrower than the grids,
            // so no grid starts left of x = 5.
            gridEnvironment.Left = Math.Max(5, (ClientRectangle.Width - iGridEnvironmentTapChangerMaxWidth) / 2);
            if (ShouldShowTapChangerGrid)
            {
                // The tap changer grid shares gridEnvironment's top edge and sits 5 pixels to its
                // right.
                gridTapChanger.Top = gridEnvironment.Top;
                gridTapChanger.Left = 5 + gridEnvironment.Right;
            }
            
            if (ShouldShowCounterGrid)
            {
                // The counter grid is placed below gridEnvironment and centred on its own.
                gridCounter.Top = 10 + gridEnvironment.Bottom;
                // With the designer width of 228 in a 1053-pixel panel, Left is (1053 - 228) / 2 =
                // 412.
                gridCounter.Left = Math.Max(5, (ClientRectangle.Width - gridCounter.Width) / 2);
            }
            // Passing false keeps ResumeLayout from starting another layout pass. That pass would
            // call back into OnLayout and DoLayout.
            this.ResumeLayout(false);
            
        }

        #region Component Designer generated code (Don't rearrange please!)
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true. The grids, as children in
            // Controls, are disposed by the base Control.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the five grids and sets their column widths, row heights, covered ranges,
        /// per-cell base styles and placeholder texts, then adds them to Controls. The panel's size
        /// here is 1053 by 698, the size used in the layout examples.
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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle60 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle61 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle62 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle63 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle64 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle65 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle66 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle67 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle68 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle69 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle70 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle71 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle72 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle73 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle74 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle75 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle76 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle77 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle78 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle79 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle80 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle81 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.gridAdmin = new Obsaro.UI.Grid.BoundGrid();
            this.gridEnvironment = new Obsaro.UI.Grid.BoundGrid();
            this.gridTapChanger = new Obsaro.UI.Grid.BoundGrid();
            this.gridCounter = new Obsaro.UI.Grid.BoundGrid();
            this.gridSFRATestConditions = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridAdmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEnvironment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTapChanger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSFRATestConditions)).BeginInit();
            this.SuspendLayout();
            // 
            // gridAdmin
            // 
            this.gridAdmin.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret)));
            this.gridAdmin.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.HideCurrentCell;
            this.gridAdmin.ColCount = 5;
            this.gridAdmin.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 173),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 121),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 198),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 114)});
            this.gridAdmin.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 5)});
            this.gridAdmin.DefaultColWidth = 100;
            this.gridAdmin.DefaultRowHeight = 23;
            this.gridAdmin.ForceGridToExactSize = false;
            this.gridAdmin.ForceVerticalFitToParent = false;
            this.gridAdmin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridAdmin.HighlightFrozenLine = false;
            this.gridAdmin.HMargin = 10;
            this.gridAdmin.HorizontalThumbTrack = true;
            this.gridAdmin.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridAdmin.HScrollPixel = true;
            this.gridAdmin.Location = new System.Drawing.Point(0, 19);
            this.gridAdmin.Margin = new System.Windows.Forms.Padding(4);
            this.gridAdmin.MaxRows = -1;
            this.gridAdmin.Name = "gridAdmin";
            this.gridAdmin.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle1.StyleInfo.Text = "$Test Administration";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle2.StyleInfo.Text = "$Tester";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 15, 3);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle4.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle4.StyleInfo.Text = "$Purchase Order";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle5.StyleInfo.Text = "$Verified";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle6.StyleInfo.BaseStyle = "Checkbox";
            gridRangeStyle6.StyleInfo.CellType = "TextBox";
            gridRangeStyle6.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle6.StyleInfo.Text = "";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Ins. Book #";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle8.StyleInfo.Text = "$Verification Date";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle9.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle9.StyleInfo.CellType = "MonthCalendar";
            gridRangeStyle9.StyleInfo.CellValueType = typeof(System.DateTime);
            gridRangeStyle9.StyleInfo.Format = "d";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle10.StyleInfo.Text = "$Date Last Tested";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle11.StyleInfo.CellType = "MonthCalendar";
            gridRangeStyle11.StyleInfo.CellValueType = typeof(System.DateTime);
            gridRangeStyle11.StyleInfo.Format = "d";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle12.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle12.StyleInfo.Text = "$Reason";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle13.StyleInfo.BaseStyle = "ComboEdit";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 4);
            gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle14.StyleInfo.Text = "$Last Sheet #";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle15.StyleInfo.Text = "$Work Order";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 4);
            gridRangeStyle16.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle16.StyleInfo.Text = "$Date Retested";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
            gridRangeStyle17.StyleInfo.CellType = "MonthCalendar";
            gridRangeStyle17.StyleInfo.CellValueType = typeof(System.DateTime);
            gridRangeStyle17.StyleInfo.Format = "d";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle18.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle18.StyleInfo.Text = "$Travel Time";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle19.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 4);
            gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle20.StyleInfo.Text = "$Copies";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle21.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle21.StyleInfo.Text = "$Duration";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 4);
            gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle22.StyleInfo.Text = "$Sheet #";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 5);
            gridRangeStyle23.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle23.StyleInfo.CellType = "TextBox";
            gridRangeStyle23.StyleInfo.CellValueType = null;
            gridRangeStyle23.StyleInfo.Format = "";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle24.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle24.StyleInfo.Text = "$Crew Size";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 4);
            gridRangeStyle25.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle25.StyleInfo.Text = "$Test Bay";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 5);
            gridRangeStyle26.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 1, 10, 5);
            gridRangeStyle27.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
            gridRangeStyle28.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle28.StyleInfo.Text = "$Test Set Type";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            gridRangeStyle29.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 4);
            gridRangeStyle30.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle30.StyleInfo.Text = "$Factory Calibration Date";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 5, 13, 5);
            gridRangeStyle31.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 1);
            gridRangeStyle32.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle32.StyleInfo.Text = "$Test Set Serial #";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 4);
            gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle33.StyleInfo.Text = "$Factory Recalibration Due Date";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 1);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle34.StyleInfo.Text = "$Test Set Model";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 4);
            gridRangeStyle35.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle35.StyleInfo.Text = "$Field Calibration Date";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 1);
            gridRangeStyle36.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle36.StyleInfo.Text = "$Line Frequency";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 2, 15, 2);
            gridRangeStyle37.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 4, 14, 5);
            gridRangeStyle38.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 1);
            gridRangeStyle39.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle39.StyleInfo.Text = "$Firmware Version";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 4);
            gridRangeStyle40.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle40.StyleInfo.Text = "$DTA Version";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 5);
            gridRangeStyle41.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(16);
            gridRangeStyle42.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 1);
            gridRangeStyle43.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle43.StyleInfo.Text = "$Date Resonator Tuned";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 3);
            gridRangeStyle44.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 4);
            gridRangeStyle45.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle45.StyleInfo.Text = "$Resonator Counter";
            this.gridAdmin.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle45});
            this.gridAdmin.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExceedSingleMax | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSameModifier)));
            this.gridAdmin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridAdmin.RowCount = 17;
            this.gridAdmin.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(8, 26),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(9, 28),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(10, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(14, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(16, 5)});
            this.gridAdmin.Size = new System.Drawing.Size(715, 362);
            this.gridAdmin.SizingParent = this;
            this.gridAdmin.SmartSizeBox = false;
            this.gridAdmin.TabIndex = 1;
            this.gridAdmin.ThemesEnabled = true;
            this.gridAdmin.UseNewLayoutApproach = false;
            this.gridAdmin.UseRightToLeftCompatibleTextBox = true;
            this.gridAdmin.VerticalThumbTrack = true;
            this.gridAdmin.VMargin = 10;
            this.gridAdmin.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridAdmin.VScrollPixel = true;
            this.gridAdmin.WatermarkString = null;
            this.gridAdmin.WrapByColumns = false;
            this.gridAdmin.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.adminGrid_CellClick);
            // 
            // gridEnvironment
            // 
            this.gridEnvironment.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret)));
            this.gridEnvironment.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.HideCurrentCell;
            this.gridEnvironment.ColCount = 2;
            this.gridEnvironment.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 182),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 105)});
            this.gridEnvironment.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 2)});
            this.gridEnvironment.DefaultColWidth = 100;
            this.gridEnvironment.DefaultRowHeight = 23;
            this.gridEnvironment.ForceGridToExactSize = false;
            this.gridEnvironment.ForceVerticalFitToParent = false;
            this.gridEnvironment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridEnvironment.HighlightFrozenLine = false;
            this.gridEnvironment.HMargin = 10;
            this.gridEnvironment.HorizontalThumbTrack = true;
            this.gridEnvironment.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridEnvironment.HScrollPixel = true;
            this.gridEnvironment.Location = new System.Drawing.Point(4, 412);
            this.gridEnvironment.Margin = new System.Windows.Forms.Padding(4);
            this.gridEnvironment.MaxRows = -1;
            this.gridEnvironment.Name = "gridEnvironment";
            this.gridEnvironment.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle46.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle46.StyleInfo.Text = "$Test Conditions";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle47.StyleInfo.Text = "$Weather";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle48.StyleInfo.CellType = "ComboBox";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle49.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle49.StyleInfo.Text = "$Air Temperature";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle50.StyleInfo.Text = "70 F";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle51.StyleInfo.Text = "$Apparatus Temerature ";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle52.StyleInfo.Text = "85 F";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle53.StyleInfo.Text = "$Humidity";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle54.StyleInfo.Text = "65%";
            this.gridEnvironment.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle46,
            gridRangeStyle47,
            gridRangeStyle48,
            gridRangeStyle49,
            gridRangeStyle50,
            gridRangeStyle51,
            gridRangeStyle52,
            gridRangeStyle53,
            gridRangeStyle54});
            this.gridEnvironment.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExceedSingleMax | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSameModifier)));
            this.gridEnvironment.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridEnvironment.RowCount = 5;
            this.gridEnvironment.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridEnvironment.Size = new System.Drawing.Size(356, 145);
            this.gridEnvironment.SizingParent = this;
            this.gridEnvironment.SmartSizeBox = false;
            this.gridEnvironment.TabIndex = 2;
            this.gridEnvironment.ThemesEnabled = true;
            this.gridEnvironment.UseNewLayoutApproach = false;
            this.gridEnvironment.UseRightToLeftCompatibleTextBox = true;
            this.gridEnvironment.VerticalThumbTrack = true;
            this.gridEnvironment.VMargin = 10;
            this.gridEnvironment.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridEnvironment.VScrollPixel = true;
            this.gridEnvironment.WatermarkString = null;
            this.gridEnvironment.WrapByColumns = false;
            // 
            // gridTapChanger
            // 
            this.gridTapChanger.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret)));
            this.gridTapChanger.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.HideCurrentCell;
            this.gridTapChanger.ColCount = 4;
            this.gridTapChanger.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 82),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 136),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 77),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 75)});
            this.gridTapChanger.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 3, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 3, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 3, 1)});
            this.gridTapChanger.DefaultColWidth = 100;
            this.gridTapChanger.DefaultRowHeight = 23;
            this.gridTapChanger.ForceGridToExactSize = false;
            this.gridTapChanger.ForceVerticalFitToParent = false;
            this.gridTapChanger.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridTapChanger.HighlightFrozenLine = false;
            this.gridTapChanger.HMargin = 10;
            this.gridTapChanger.HorizontalThumbTrack = true;
            this.gridTapChanger.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTapChanger.HScrollPixel = true;
            this.gridTapChanger.Location = new System.Drawing.Point(390, 400);
            this.gridTapChanger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridTapChanger.MaxRows = -1;
            this.gridTapChanger.Name = "gridTapChanger";
            this.gridTapChanger.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle55.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle55.StyleInfo.Text = "$Tap Changer Status";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle56.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle56.StyleInfo.Text = "";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle57.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle57.StyleInfo.Text = "$Label";
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle58.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle58.StyleInfo.Text = "$Tap Changer";
            gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle59.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle59.StyleInfo.Text = "$Position Found";
            gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle60.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle60.StyleInfo.Text = "$Position Left";
            this.gridTapChanger.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle55,
            gridRangeStyle56,
            gridRangeStyle57,
            gridRangeStyle58,
            gridRangeStyle59,
            gridRangeStyle60});
            this.gridTapChanger.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExceedSingleMax | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSameModifier)));
            this.gridTapChanger.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridTapChanger.RowCount = 11;
            this.gridTapChanger.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 21)});
            this.gridTapChanger.Size = new System.Drawing.Size(480, 317);
            this.gridTapChanger.SizingParent = this;
            this.gridTapChanger.SmartSizeBox = false;
            this.gridTapChanger.TabIndex = 3;
            this.gridTapChanger.ThemesEnabled = true;
            this.gridTapChanger.UseNewLayoutApproach = false;
            this.gridTapChanger.UseRightToLeftCompatibleTextBox = true;
            this.gridTapChanger.VerticalThumbTrack = true;
            this.gridTapChanger.VMargin = 10;
            this.gridTapChanger.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTapChanger.VScrollPixel = true;
            this.gridTapChanger.WatermarkString = null;
            this.gridTapChanger.WrapByColumns = false;
            // 
            // gridCounter
            // 
            this.gridCounter.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret)));
            this.gridCounter.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.HideCurrentCell;
            this.gridCounter.ColCount = 5;
            this.gridCounter.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 60)});
            this.gridCounter.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 5)});
            this.gridCounter.DefaultColWidth = 100;
            this.gridCounter.DefaultRowHeight = 23;
            this.gridCounter.ForceGridToExactSize = false;
            this.gridCounter.ForceVerticalFitToParent = false;
            this.gridCounter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridCounter.HighlightFrozenLine = false;
            this.gridCounter.HMargin = 10;
            this.gridCounter.HorizontalThumbTrack = true;
            this.gridCounter.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridCounter.HScrollPixel = true;
            this.gridCounter.Location = new System.Drawing.Point(4, 541);
            this.gridCounter.MaxRows = -1;
            this.gridCounter.Name = "gridCounter";
            this.gridCounter.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(2);
            gridRangeStyle61.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(4);
            gridRangeStyle62.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle63.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle63.StyleInfo.Text = "$Counters";
            gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 5);
            gridRangeStyle64.StyleInfo.BaseStyle = "TableBanner";
            this.gridCounter.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle61,
            gridRangeStyle62,
            gridRangeStyle63,
            gridRangeStyle64});
            this.gridCounter.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExceedCoveredMax | (Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExceedSingleMax | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSameModifier))));
            this.gridCounter.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridCounter.RowCount = 2;
            this.gridCounter.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridCounter.Size = new System.Drawing.Size(228, 69);
            this.gridCounter.SizingParent = this;
            this.gridCounter.SmartSizeBox = false;
            this.gridCounter.TabIndex = 9;
            this.gridCounter.ThemesEnabled = true;
            this.gridCounter.UseNewLayoutApproach = false;
            this.gridCounter.UseRightToLeftCompatibleTextBox = true;
            this.gridCounter.VerticalThumbTrack = true;
            this.gridCounter.VMargin = 10;
            this.gridCounter.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridCounter.VScrollPixel = true;
            this.gridCounter.WatermarkString = null;
            this.gridCounter.WrapByColumns = false;
            // 
            // gridSFRATestConditions
            // 
            this.gridSFRATestConditions.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret)));
            this.gridSFRATestConditions.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.HideCurrentCell;
            this.gridSFRATestConditions.ColCount = 3;
            this.gridSFRATestConditions.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 152),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 67),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 84)});
            this.gridSFRATestConditions.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 5, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 2, 9, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 2, 10, 3)});
            this.gridSFRATestConditions.DefaultColWidth = 100;
            this.gridSFRATestConditions.DefaultRowHeight = 23;
            this.gridSFRATestConditions.ForceGridToExactSize = false;
            this.gridSFRATestConditions.ForceVerticalFitToParent = false;
            this.gridSFRATestConditions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridSFRATestConditions.HighlightFrozenLine = false;
            this.gridSFRATestConditions.HMargin = 10;
            this.gridSFRATestConditions.HorizontalThumbTrack = true;
            this.gridSFRATestConditions.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.gridSFRATestConditions.HScrollPixel = true;
            this.gridSFRATestConditions.Location = new System.Drawing.Point(736, 31);
            this.gridSFRATestConditions.MaxRows = -1;
            this.gridSFRATestConditions.Name = "gridSFRATestConditions";
            this.gridSFRATestConditions.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle65.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle65.StyleInfo.Text = "$SFRA Test Conditions";
            gridRangeStyle66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 3);
            gridRangeStyle66.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle67.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle67.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle67.StyleInfo.Text = "$Braid Length";
            gridRangeStyle68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle68.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle69.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle69.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle69.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle69.StyleInfo.Text = "$Unshieded Cable Length";
            gridRangeStyle70.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle70.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle70.StyleInfo.Text = "Centimeter";
            gridRangeStyle71.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle71.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle71.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle71.StyleInfo.Text = "$Cable Type";
            gridRangeStyle72.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 6, 3);
            gridRangeStyle72.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle73.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle73.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle73.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle73.StyleInfo.Text = "$Surrounding Conditions";
            gridRangeStyle74.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle74.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle74.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle74.StyleInfo.Text = "$Device Principle";
            gridRangeStyle75.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle75.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle75.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle75.StyleInfo.Text = "$Rated Frequency";
            gridRangeStyle76.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 3);
            gridRangeStyle76.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle76.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle76.StyleInfo.Text = "$Hz";
            gridRangeStyle77.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle77.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle77.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle77.StyleInfo.Text = "$Short Circuit Impedance Between Windings";
            gridRangeStyle78.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 10, 3);
            gridRangeStyle78.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle79.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle79.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle79.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle79.StyleInfo.Text = "$Core Remanence";
            gridRangeStyle80.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 2, 10, 3);
            gridRangeStyle80.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle81.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
            gridRangeStyle81.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle81.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle81.StyleInfo.Text = "$Oil Level";
            this.gridSFRATestConditions.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle65,
            gridRangeStyle66,
            gridRangeStyle67,
            gridRangeStyle68,
            gridRangeStyle69,
            gridRangeStyle70,
            gridRangeStyle71,
            gridRangeStyle72,
            gridRangeStyle73,
            gridRangeStyle74,
            gridRangeStyle75,
            gridRangeStyle76,
            gridRangeStyle77,
            gridRangeStyle78,
            gridRangeStyle79,
            gridRangeStyle80,
            gridRangeStyle81});
            this.gridSFRATestConditions.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExceedCoveredMax | (Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExceedSingleMax | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSameModifier))));
            this.gridSFRATestConditions.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridSFRATestConditions.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 25),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(4, 32),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(8, 38),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(9, 40)});
            this.gridSFRATestConditions.Size = new System.Drawing.Size(315, 280);
            this.gridSFRATestConditions.SizingParent = this;
            this.gridSFRATestConditions.SmartSizeBox = false;
            this.gridSFRATestConditions.TabIndex = 10;
            this.gridSFRATestConditions.ThemesEnabled = true;
            this.gridSFRATestConditions.UseNewLayoutApproach = false;
            this.gridSFRATestConditions.UseRightToLeftCompatibleTextBox = true;
            this.gridSFRATestConditions.VerticalThumbTrack = true;
            this.gridSFRATestConditions.VMargin = 10;
            this.gridSFRATestConditions.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.gridSFRATestConditions.VScrollPixel = true;
            this.gridSFRATestConditions.WatermarkString = null;
            this.gridSFRATestConditions.WrapByColumns = false;
            // 
            // AdministrationPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.gridSFRATestConditions);
            this.Controls.Add(this.gridCounter);
            this.Controls.Add(this.gridTapChanger);
            this.Controls.Add(this.gridEnvironment);
            this.Controls.Add(this.gridAdmin);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AdministrationPanel";
            this.Size = new System.Drawing.Size(1053, 698);
            ((System.ComponentModel.ISupportInitialize)(this.gridAdmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEnvironment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTapChanger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSFRATestConditions)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
