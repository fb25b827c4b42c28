/*
 * Builds a Windows Forms panel that hosts one Syncfusion-based BoundGrid: a block of header rows
 * that stays in place above history rows that scroll. The constructor runs the designer layout and
 * hides the optional columns and the second header row. It then lets a subclass configure the grid
 * in InitializeGrid, writes localized header text in InitGridLiterals, and hides the banner row
 * last. On load, banners are expanded and drop-down lists inside merged cells are widened. On each
 * layout pass the grid is sized by a base-class helper. A resync rebinds the first-column button
 * on every data row and rewrites the phase labels, and CellChanged branches on the bound data
 * member of the changed cell.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Base panel for a test-history grid. Rows 1 to 6 are banner, selection and header rows, and
    /// data rows start at RFIRST. Subclasses fill in InitializeGrid and may override the literal
    /// setup.
    /// </summary>
    public class DtaTestHistoryPanelBase : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        protected DataModel m_oCurrentModel;
        /// <summary>
        /// Set only by the constructor; the parameterless constructor supplies ETestNames.Factory.
        /// </summary>
        protected ETestNames m_eTestName;

        protected int m_ixRowSelected = -1;
        /// <summary>
        /// Must equal RFIRST (7). The frozen count and the ratings setup are both derived from it.
        /// </summary>
        protected int s_ixRow1st = RFIRST;
        /// <summary>
        /// Several names share a column: CBNR, CDSP and CDAT are all 2; CROW, CTKV and CPHASE1HDR
        /// are all 9; CSLOC and CTESTRATING are both 29.
        /// </summary>
        protected const int CFIRST = 1, CSPR1 = 3, CSPR2 = 4, CSPR3 = 5;
        protected const int CBNR = 2, CDSP = 2, CROW = 9;
        protected const int CDAT = 2, CINP = 3, CRES = 9;
        /// <summary>
        /// The phase header columns equal each phase's test kV column, matching the designer's
        /// row-5 merges 9–12, 13–16 and 17–20.
        /// </summary>
        protected const int CPHASE1HDR = 9, CPHASE2HDR = 13, CPHASE3HDR = 17;
        protected const int CMODE = 6, CREQTKV = 7, CTKV = 9;
        /// <summary>
        /// Each phase takes four adjacent columns (test kV, current, power, L/C), starting at 9, 13
        /// and 17. The L/C columns 12, 16 and 20 are hidden by the constructor.
        /// </summary>
        protected const int CAMP1 = 10, CWAT1 = 11, CLC1 = 12, CTKV2 = 13, CAMP2 = 14, CWAT2 = 15, CLC2 = 16, CTKV3 = 17, CAMP3 = 18, CWAT3 = 19, CLC3 = 20;
        protected const int CCFCT = 21, CPFMS = 22, CPFCR = 23, CCAPT = 24, CTIPUP = 25;
        /// <summary>
        /// Ratings start at CEXPSYS (27). The designer's covered range 4,27–4,30 puts one ratings
        /// header over columns 27 to 30.
        /// </summary>
        protected const int CEXPSYS = 27, CEXBUTTON = 28, CTESTRATING = 29, CTESTRICON = 30;
        /// <summary>
        /// CNOTESBUTTON (33) is the grid's last column (ColCount = 33), and both the banner and the
        /// selection combo extend to it.
        /// </summary>
        protected const int CNOTES = 32, CNOTESBUTTON = 33;
        /// <summary>
        /// Columns 8, 26 and 31 are the 5-pixel spacer columns between sections.
        /// </summary>
        protected const int CSLOC = 29, C7 = 8, C23 = 26, C28 = 31;
        private System.ComponentModel.IContainer components;

        private BoundGrid gridHistory;
        /// <summary>
        /// Read-only access, so subclasses can style the grid but cannot replace the instance that
        /// this class's handlers and resync code use.
        /// </summary>
        protected BoundGrid HistoryGrid { get { return gridHistory; } }

        /// <summary>
        /// Row 3 is a 5-pixel spacer row merged across columns 1 to 33. Row 0 is the grid's own
        /// header row, which InitializeCommonHistoryGrid hides.
        /// </summary>
        protected const int RBNR = 1, RSEL = 2, RHHD1 = 4, RHHD2 = 5, RHHD3 = 6, RFIRST = 7;

        protected string[] m_asTestSelection = new string[] { "" };
        /// <summary>
        /// SetupSelectionRow binds the selection combo's choice list to this collection.
        /// </summary>
        protected StringCollection m_cTestSelection = new StringCollection();
        protected string m_sCurrentDesignation = string.Empty;

        #region Constructors
        public DtaTestHistoryPanelBase()
            : this(ETestNames.Factory)
        {
        }

        public DtaTestHistoryPanelBase(ETestNames eTestName)
        {
            m_eTestName = eTestName;

            // Must come first, because it creates gridHistory, which every later step uses.
            InitializeComponent();

            // These columns and header row are hidden before InitializeGrid runs, so a subclass
            // can unhide them there.
            gridHistory.HideCols[CMODE] = true;
            gridHistory.HideCols[CLC1] = true;
            gridHistory.HideCols[CLC2] = true;
            gridHistory.HideCols[CLC3] = true;
            gridHistory.HideRows[RHHD2] = true;

            // Virtual call from the constructor: a subclass override runs after that subclass's
            // field initializers but before its own constructor body.
            this.InitializeGrid();

            // Runs after InitializeGrid, so localized text replaces the designer's "$"-prefixed
            // design-time text even in cells a subclass has just styled.
            this.InitGridLiterals();

            Dock = DockStyle.Fill;

            // This runs after InitGridLiterals, so the banner row stays hidden even though it
            // carries text.
            gridHistory.HideRows[RBNR] = true;
        }
        #endregion

        #region Loading
        /// <summary>
        /// Several constants share a column, so one call can target a merged cell. For example,
        /// (RHHD1, CROW) is cell 4,9, the anchor of the 4,9–4,25 results header.
        /// </summary>
        protected virtual void InitGridLiterals()
        {
            // SetupSelectionRow later overwrites this cell with the same text plus a row
            // descriptor.
            gridHistory.SetCellValue(RSEL, CDSP, SR.TestPlanHist_DisplayFor);
            gridHistory.SetCellValue(RSEL, CROW, SR.TestPlanHist_TestRow);
            // Cell 4,3 anchors the 3–7 merge, so the setup header spans all input columns.
            gridHistory.SetCellValue(RHHD1, CSPR1, SR.TestPlanOverall_Setup);
            gridHistory.SetCellValue(RHHD1, CROW, SR.TestPlanHist_Results);
            gridHistory.SetCellValue(RHHD2, CDAT, SR.TestPlanHist_Date);
            gridHistory.SetCellValue(RHHD2, CREQTKV, SR.Common_TestkV);
            gridHistory.SetCellValue(RHHD2, CCFCT, SR.TestPlanOverall_TCF);
            gridHistory.SetCellValue(RHHD2, CPFMS, SR.TestPlanHist_CapMeasured);
            gridHistory.SetCellValue(RHHD2, CPFCR, SR.TestPlanHist_CapCorrected);
            gridHistory.SetCellValue(RHHD2, CCAPT, SR.TestPlanHist_Capacitance);
            gridHistory.SetCellValue(RHHD2, CTIPUP, SR.TestPlanOverall_PFTipup);
            // Row 6 repeats the same four labels for each phase block at 9, 13 and 17.
            gridHistory.SetCellValue(RHHD3, CROW, SR.TestPlanOverall_TestV);
            gridHistory.SetCellValue(RHHD3, CAMP1, SR.TestPlanHist_Current);
            gridHistory.SetCellValue(RHHD3, CWAT1, SR.TestPlanHist_Power);
            gridHistory.SetCellValue(RHHD3, CLC1, SR.TestPlanHist_LC);
            gridHistory.SetCellValue(RHHD3, CTKV2, SR.TestPlanOverall_TestV);
            gridHistory.SetCellValue(RHHD3, CAMP2, SR.TestPlanHist_Current);
            gridHistory.SetCellValue(RHHD3, CWAT2, SR.TestPlanHist_Power);
            gridHistory.SetCellValue(RHHD3, CLC2, SR.TestPlanHist_LC);
            gridHistory.SetCellValue(RHHD3, CTKV3, SR.TestPlanOverall_TestV);
            gridHistory.SetCellValue(RHHD3, CAMP3, SR.TestPlanHist_Current);
            gridHistory.SetCellValue(RHHD3, CWAT3, SR.TestPlanHist_Power);
            gridHistory.SetCellValue(RHHD3, CLC3, SR.TestPlanHist_LC);

            // Labels the ratings section header in row 4 at column 27.
            InitExpertSectionHeaderLiterals(RHHD1, CEXPSYS, gridHistory, false);
            this.InitNoteHeaderLiteral(RHHD1, CNOTES, gridHistory);
        }

        /// <summary>
        /// Uses the phase designations from session preferences, so the labels follow those
        /// preferences on every resync.
        /// </summary>
        protected virtual void InitializePhaseControlLiterals()
        {
            // Phase labels go in RHHD2, which the constructor hides. They show only where a
            // subclass unhides that row.
            gridHistory[RHHD2, CTKV].Text = SR.Common_Phase(Dta.SessionPreferences.PhaseA_Designation);
            gridHistory[RHHD2, CTKV2].Text = SR.Common_Phase(Dta.SessionPreferences.PhaseB_Designation);
            gridHistory[RHHD2, CTKV3].Text = SR.Common_Phase(Dta.SessionPreferences.PhaseC_Designation);
        }

        /// <summary>
        /// Empty hook. It runs after the constructor has hidden the optional columns and RHHD2, and
        /// before InitGridLiterals.
        /// </summary>
        protected virtual void InitializeGrid()
        {
        }

        /// <summary>
        /// Shared setup that a subclass can call from InitializeGrid. bEnableKbRating is passed
        /// straight to ConfigureRatingsColumns.
        /// </summary>
        protected void InitializeCommonHistoryGrid(bool bEnableKbRating)
        {
            // Hides the grid's built-in row and column headers, whose sizes the designer still
            // sets to 21 and 15 pixels.
            gridHistory.HideRows[0] = gridHistory.HideCols[0] = true;
            // Replaces the designer's false setting.
            gridHistory.UseNewLayoutApproach = true;
            // CPFMS is 22, so drop-down lists show up to 22 rows.
            gridHistory.DropDownRowCount = CPFMS;
            // With s_ixRow1st = 7, rows 0 to 6 are frozen, which keeps the banner and all header
            // rows in view while data rows scroll.
            gridHistory.Rows.FrozenCount = s_ixRow1st - 1;
            // Passes 6 as the last header row, so ratings setup begins just above the first data
            // row.
            ConfigureRatingsColumns(gridHistory, s_ixRow1st - 1, CEXPSYS, bEnableKbRating);
            ConfigureInlineNotesCells(this.gridHistory, CNOTES);
        }
        #endregion

        #region Layout
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ExpandTableBanners(new BoundGrid[] { gridHistory });
            // Subscribed here, after the base load handling, rather than in the constructor.
            gridHistory.CurrentCellShowingDropDown += new GridCurrentCellShowingDropDownEventHandler(gridHistory_CurrentCellShowingDropDown);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Recomputes the grid's size on every layout pass of the panel.
            DoNewLayoutSingleSimpleGrid(gridHistory);
        }

        private void gridHistory_CurrentCellShowingDropDown(object sender, GridCurrentCellShowingDropDownEventArgs e)
        {
            GridCurrentCell cell = gridHistory.CurrentCell;
            // A drop-down inside a covered range is widened to the full merged width. If the range
            // spans columns 3 to 5 (73 + 110 + 60 = 243 px), a narrower list is stretched to 243.
            GridRangeInfo range = gridHistory.CoveredRanges.FindRange(cell.RowIndex, cell.ColIndex);
            // Empty means the current cell is in no merged range, and the list keeps its own size.
            if (range != GridRangeInfo.Empty)
            {
                int rangeWidth = gridHistory.ColWidths.GetTotal(range.Left, range.Right);
                // Only widens the list; a list already wider than the range is left as is.
                if (rangeWidth > e.Size.Width)
                {
                    e.Size = new Size(rangeWidth, e.Size.Height);
                }
            }
        }

        protected override void ResyncToModel()
        {
            base.ResyncSingleGridToModel(gridHistory, true);
        }

        /// <summary>
        /// Always acts on gridHistory, whatever oGrid and bPreserveColumnWidths are.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Rebinds buttons first, over the grid's current RowCount, so rows added since the
            // last resync also get the "MOVE" button.
            SetMoveToTest();
            InitializePhaseControlLiterals();
        }

        /// <summary>
        /// Reads only sDataMember; any data member other than the two compared here is ignored.
        /// </summary>
        public virtual void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // "MOVE" is the data member that SetMoveToTest attaches to each row's first-column
            // button.
            if (sDataMember == "MOVE")
            {
                MessageBox.Show("tbd: move to test for this date");
            }
            else
            {
                if (sDataMember == "EXPERT")
                {
                    MessageBox.Show("tbd: display Expert Advice for Row " + ixRow);
                }
            }
        }

        /// <summary>
        /// Sets the banner text for this panel's history grid
        /// </summary>
        /// <param name="testName">the test name to put in the banner text</param>
        protected virtual void SetBannerText(string testName)
        {
            // Writes into the banner row, which is merged across columns 2 to 33 and hidden by the
            // constructor.
            gridHistory.SetCellValue(RBNR, CDSP, SR.TestPlanHist_Banner(testName));
        }

        /// <summary>
        /// ixColSelCBStart must be greater than CDSP and no more than CNOTESBUTTON. The description
        /// covers CDSP up to the column before it, and the combo spans from it to CNOTESBUTTON.
        /// </summary>
        protected void SetupSelectionRow(int ixColSelDescStart, int ixColSelCBStart, string rowDescriptor)
        {
            // Example: with ixColSelCBStart = 26, the description covers columns 2 to 25 and the
            // combo covers 26 to 33, which matches the designer's ComboEditRO at cell 2,26.
            gridHistory.CoveredRanges.AddRange(new[] {
                 GridRangeInfo.Cells(RSEL, CDSP, RSEL, ixColSelCBStart - 1),
                 GridRangeInfo.Cells(RSEL, ixColSelCBStart, RSEL, CNOTESBUTTON)
             });
            // The header style goes on ixColSelDescStart, which may differ from CDSP, where the
            // text is written.
            gridHistory.SetBaseStyle(RSEL, ixColSelDescStart, EGridBaseStyle.RowHeader2);
            // Only the anchor cell of the combo range receives the read-only combo style.
            gridHistory.SetBaseStyle(EGridBaseStyle.ComboEditRO, GridRangeInfo.Cells(RSEL, ixColSelCBStart, RSEL, ixColSelCBStart));
            gridHistory.SetCellValue(RSEL, CDSP, SR.TestPlanHist_DisplayFor + " " + rowDescriptor);
            // The combo's choices come from m_cTestSelection, so that collection must be filled
            // before the list is opened.
            gridHistory.SetChoiceListBinding(RSEL, ixColSelCBStart, this, null, null, "", m_cTestSelection);
        }

        protected void SetMoveToTest()
        {
            int ixItem = 0;
            // RowCount is the last row index, so the bound is inclusive. ixItem is the zero-based
            // data-row index: row 7 is item 0, row 8 is item 1.
            for (int ixRow = RFIRST; ixRow <= gridHistory.RowCount; ixRow++)
            {
                // The designer styles column 1 of rows 1 to 10 as Invisible, so each data row is
                // reset to Standard before its button is bound.
                gridHistory.SetBaseStyle(ixRow, CFIRST, EGridBaseStyle.Standard);
                // ixItem ties each button to its data-row position, and "MOVE" is the member that
                // CellChanged checks for.
                gridHistory.SetButtonBinding(ixRow, CFIRST, this, ixItem, null, null, ECustomCellModel.ButtonCellModel5, null, new string[] { "MOVE" });
                gridHistory.SetCellTipText(ixRow, CFIRST, SR.TestPlanHist_ShowTestForDate);
                gridHistory.SetTextTrimming(ixRow, CFIRST, StringTrimming.EllipsisCharacter);
                ixItem++;
            }
        }

        protected void MoveToTab(ETestNames eTestName)
        {
            // Switches the application tab through the dispatcher's tab selector instead of
            // changing this panel.
            DtaDispatcher.TabSelector.SelectTab(eTestName);
        }
        #endregion

        #region Disposal
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true; base.Dispose runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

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
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle82 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle83 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle84 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle85 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle86 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle87 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle88 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle89 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle90 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle91 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle92 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            gridHistory = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // gridHistory
            // 
            this.gridHistory.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.gridHistory.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectWithDrag;
            this.gridHistory.ColCount = 33;
            this.gridHistory.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 15),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 73),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 110),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 66),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(26, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(27, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(28, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(29, 73),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(30, 31),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(31, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(32, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(33, 21)});
            this.gridHistory.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 8, 10, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 26, 10, 26),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 31, 10, 31),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 33),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 3, 33),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 32, 6, 33),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 27, 4, 30),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 9, 4, 25),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 3, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 6, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 3, 6, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 4, 6, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 5, 6, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 7, 6, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 21, 6, 21),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 22, 6, 22),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 23, 6, 23),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 24, 6, 24),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 25, 6, 25),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 9, 5, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 27, 6, 28),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 29, 6, 30),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 13, 5, 16),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 17, 5, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 6, 6, 6)});
            this.gridHistory.DefaultColWidth = 100;
            this.gridHistory.DefaultRowHeight = 23;
            this.gridHistory.DropDownRowCount = -1;
            this.gridHistory.ForceGridToExactSize = false;
            this.gridHistory.ForceVerticalFitToParent = false;
            this.gridHistory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridHistory.HighlightFrozenLine = false;
            this.gridHistory.HMargin = 10;
            this.gridHistory.HorizontalThumbTrack = true;
            this.gridHistory.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridHistory.HScrollPixel = true;
            this.gridHistory.Location = new System.Drawing.Point(5, 5);
            this.gridHistory.Margin = new System.Windows.Forms.Padding(4);
            this.gridHistory.MaxRows = -1;
            this.gridHistory.Name = "gridHistory";
            this.gridHistory.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridHistory.Properties.MarkColHeader = false;
            this.gridHistory.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(26);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(28);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(30);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(33);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 10, 1);
            gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle6.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle6.StyleInfo.Text = "$Test History";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle7.StyleInfo.Text = "$Display History for ";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle8.StyleInfo.Text = "$Test Row: ";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle9.StyleInfo.BaseStyle = "";
            gridRangeStyle9.StyleInfo.Text = "";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 14);
            gridRangeStyle10.StyleInfo.BaseStyle = "";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 15);
            gridRangeStyle11.StyleInfo.BaseStyle = "";
            gridRangeStyle11.StyleInfo.Text = "";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 18);
            gridRangeStyle12.StyleInfo.BaseStyle = "";
            gridRangeStyle12.StyleInfo.Text = " ";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 19);
            gridRangeStyle13.StyleInfo.BaseStyle = "";
            gridRangeStyle13.StyleInfo.Text = "";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 22, 2, 24);
            gridRangeStyle14.StyleInfo.BaseStyle = "";
            gridRangeStyle14.StyleInfo.Text = "";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 26);
            gridRangeStyle15.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle15.StyleInfo.Text = "Description of selection data: Selection data";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 27, 2, 28);
            gridRangeStyle16.StyleInfo.BaseStyle = "";
            gridRangeStyle16.StyleInfo.Text = "";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 29);
            gridRangeStyle17.StyleInfo.BaseStyle = "";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 32);
            gridRangeStyle18.StyleInfo.BaseStyle = "";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
            gridRangeStyle19.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 27);
            gridRangeStyle20.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle21.StyleInfo.Text = "";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle22.StyleInfo.Text = "$Inputs";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 8);
            gridRangeStyle23.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 9);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle24.StyleInfo.Text = "$Results";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 10);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle25.StyleInfo.Text = "";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 11, 5, 11);
            gridRangeStyle26.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 14, 4, 15);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 18, 4, 19);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 21, 4, 24);
            gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 27);
            gridRangeStyle30.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle30.StyleInfo.Text = "$Ratings";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 31);
            gridRangeStyle31.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 32);
            gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle32.StyleInfo.Text = "$Notes";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 33);
            gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle34.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle34.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle34.StyleInfo.Text = "$Date";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 3, 5, 5);
            gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
            gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle36.StyleInfo.Text = "$Test Mode";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 7);
            gridRangeStyle37.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle37.StyleInfo.Text = "$Requested Test Kv";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 9);
            gridRangeStyle38.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle38.StyleInfo.Text = "$Phase 1";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 10, 5, 12);
            gridRangeStyle39.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 13);
            gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle40.StyleInfo.Text = "$Phase 2";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 14);
            gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle41.StyleInfo.Text = "";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 15, 5, 16);
            gridRangeStyle42.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 17, 5, 18);
            gridRangeStyle43.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle43.StyleInfo.Text = "$Phase 3";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 19, 5, 20);
            gridRangeStyle44.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 21);
            gridRangeStyle45.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle45.StyleInfo.Text = "$Corr. Factor";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 22);
            gridRangeStyle46.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle46.StyleInfo.Text = "$% PF Meas.";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 23);
            gridRangeStyle47.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle47.StyleInfo.Text = "$% PF Corr.";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 24);
            gridRangeStyle48.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle48.StyleInfo.Text = "$Capacitance (pF)";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 25);
            gridRangeStyle49.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle49.StyleInfo.Text = "$% PF TipUp";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 27, 6, 27);
            gridRangeStyle50.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle50.StyleInfo.Text = "$Expert System";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 29, 6, 29);
            gridRangeStyle51.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle51.StyleInfo.Text = "$Tester";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(6);
            gridRangeStyle52.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 9);
            gridRangeStyle53.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle53.StyleInfo.Text = "$Test Kv";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 10);
            gridRangeStyle54.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle54.StyleInfo.Text = "$mA";
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 11);
            gridRangeStyle55.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle55.StyleInfo.Text = "$Watts";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 12);
            gridRangeStyle56.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle56.StyleInfo.Text = "$L/C";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 13);
            gridRangeStyle57.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle57.StyleInfo.Text = "$Test Kv";
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 14);
            gridRangeStyle58.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle58.StyleInfo.Text = "$mA";
            gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 15);
            gridRangeStyle59.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle59.StyleInfo.Text = "$Watts";
            gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 16);
            gridRangeStyle60.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle60.StyleInfo.Text = "$L/C";
            gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 17);
            gridRangeStyle61.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle61.StyleInfo.Text = "$Test Kv";
            gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 18);
            gridRangeStyle62.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle62.StyleInfo.Text = "$mA";
            gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 19);
            gridRangeStyle63.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle63.StyleInfo.Text = "$Watts";
            gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 20);
            gridRangeStyle64.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle64.StyleInfo.Text = "$L/C";
            gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 26);
            gridRangeStyle65.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 31);
            gridRangeStyle66.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 32);
            gridRangeStyle67.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle67.StyleInfo.Text = "";
            gridRangeStyle68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 33);
            gridRangeStyle68.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle69.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle69.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle69.StyleInfo.Text = "1/23/2008";
            gridRangeStyle70.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 3, 10, 6);
            gridRangeStyle70.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle71.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 7);
            gridRangeStyle71.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle71.StyleInfo.Text = "10.002";
            gridRangeStyle72.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 9, 10, 9);
            gridRangeStyle72.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle73.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 10);
            gridRangeStyle73.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle73.StyleInfo.Text = "1027.000";
            gridRangeStyle74.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 11);
            gridRangeStyle74.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle74.StyleInfo.Text = "0.654";
            gridRangeStyle75.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 12, 10, 23);
            gridRangeStyle75.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle76.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 24);
            gridRangeStyle76.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle76.StyleInfo.Text = "8539.2";
            gridRangeStyle77.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 25, 10, 25);
            gridRangeStyle77.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle78.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 27, 10, 27);
            gridRangeStyle78.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle79.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 29, 10, 29);
            gridRangeStyle79.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle80.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 32);
            gridRangeStyle80.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle80.StyleInfo.Text = "lorus ep";
            gridRangeStyle81.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 33, 10, 33);
            gridRangeStyle81.StyleInfo.BaseStyle = "";
            gridRangeStyle82.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle82.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle82.StyleInfo.Text = "11/17/2004";
            gridRangeStyle83.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 7, 10, 7);
            gridRangeStyle83.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle83.StyleInfo.Text = "10";
            gridRangeStyle84.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 10, 10, 10);
            gridRangeStyle84.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle84.StyleInfo.Text = "32.17";
            gridRangeStyle85.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 11);
            gridRangeStyle85.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle85.StyleInfo.Text = "0.593";
            gridRangeStyle86.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 24, 10, 24);
            gridRangeStyle86.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle86.StyleInfo.Text = "8535";
            gridRangeStyle87.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 31);
            gridRangeStyle87.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle88.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 32, 10, 32);
            gridRangeStyle88.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle89.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle89.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle89.StyleInfo.Text = "7/3/2004";
            gridRangeStyle90.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 11);
            gridRangeStyle90.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle90.StyleInfo.Text = "0.528";
            gridRangeStyle91.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle91.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle91.StyleInfo.Text = "11/13/1999";
            gridRangeStyle92.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 11);
            gridRangeStyle92.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle92.StyleInfo.Text = "0.654";
            this.gridHistory.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle59,
            gridRangeStyle60,
            gridRangeStyle61,
            gridRangeStyle62,
            gridRangeStyle63,
            gridRangeStyle64,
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
            gridRangeStyle81,
            gridRangeStyle82,
            gridRangeStyle83,
            gridRangeStyle84,
            gridRangeStyle85,
            gridRangeStyle86,
            gridRangeStyle87,
            gridRangeStyle88,
            gridRangeStyle89,
            gridRangeStyle90,
            gridRangeStyle91,
            gridRangeStyle92});
            this.gridHistory.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle|Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid|Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders;
            this.gridHistory.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridHistory.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 30)});
            this.gridHistory.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.CurrentCellOnly;
            this.gridHistory.Size = new System.Drawing.Size(1475, 243);
            this.gridHistory.SizingParent = this;
            this.gridHistory.SmartSizeBox = false;
            this.gridHistory.TabIndex = 1;
            this.gridHistory.ThemesEnabled = true;
            this.gridHistory.UseNewLayoutApproach = false;
            this.gridHistory.UseRightToLeftCompatibleTextBox = true;
            this.gridHistory.VerticalThumbTrack = true;
            this.gridHistory.VMargin = 10;
            this.gridHistory.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridHistory.VScrollPixel = true;
            this.gridHistory.WatermarkString = null;
            this.gridHistory.WrapByColumns = false;
            // 
            // DtaTestHistoryPanelBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridHistory);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DtaTestHistoryPanelBase";
            this.Size = new System.Drawing.Size(1459, 319);
            this.Controls.SetChildIndex(this.gridHistory, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
