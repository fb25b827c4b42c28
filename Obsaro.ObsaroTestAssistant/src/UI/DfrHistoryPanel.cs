/*
 * Shows completed DFR tests from every session in one grid, filtered by an insulation system
 * picked in a combo cell. On each model resync the grid is cut back to its five header rows, the
 * distinct insulation names of completed tests are gathered into the combo, and one row is added
 * per completed test whose insulation matches the stored pick. Bound cells report back through
 * CellChanged: a new pick is stored in m_sCurrentInsulation, and a row button selects that row's
 * session and reopens this tab. Both paths finish by calling NotifyModelResync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Specialized;

using Syncfusion.Windows.Forms.Grid;

using Obsaro.SFRA6DataModel;

using Obsaro.UI.Grid;


using Obsaro.Infrastructure;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Implements ICellChangeListener and passes itself to each cell binding it makes, which is how
    /// combo picks and row buttons reach CellChanged.
    /// </summary>
    public class DFRHistoryPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {

        #region Internal Enumeration

        /// <summary>
        /// Grid layout by index. Rows: 1 banner, 2 insulation selection, 3 spacer, 4 setup header,
        /// 5 column header, 6 onward data. Data columns: 1 button, 2 date, 3 start Hz, 4 stop Hz, 5
        /// test V, 6 temperature, 7 capacitance, 8 test mode. In the selection row the description
        /// spans columns 2 to 5 and the combo spans 6 to 8.
        /// </summary>
        protected const int CDSP            = 2;
        protected const int CSELDESC        = 2;
        protected const int CSELCB          = CDSP + 4;
        protected const int RTABLEBANNER    = 1;
        protected const int RSELECTROW      = 2;
        protected const int RSETUPHDR       = 4;
        protected const int RTESTDATAHDR    = 5;
        protected const int RFIRSTDATA      = RTESTDATAHDR + 1;

        protected const int CFIRST      = 1;
        protected const int CTESTDATABNR = 2;
        protected const int CSETUP = 3;
        protected const int CDATE       = CFIRST + 1;
        protected const int CSTARTHZ     = CDATE + 1;
        protected const int CSTOPHZ      = CSTARTHZ + 1;
        protected const int CTESTV       = CSTOPHZ + 1;
        protected const int CTEMP       = CTESTV + 1;
        protected const int CCAPACITANCE = CTEMP + 1;
        protected const int CTESTMODE   = CCAPACITANCE + 1;


        #endregion Internal Enumeration


        public DFRHistoryPanel()
        {
            InitializeComponent();

            // This runs after InitializeComponent, so settings made here, such as
            // UseNewLayoutApproach, override the designer values.
            InitializeGrid();
            InitializeLiterals();

            // OnLayout then fits the grid inside this filled area.
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }       

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad (e);

            ExpandTableBanners(new StyledGrid[] { gridHistory });
            gridHistory.CurrentCellShowingDropDown += gridHistory_CurrentCellShowingDropDown;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout (e);

            // Layout passes also follow resizes, so the grid is re-fitted each time the panel
            // changes size.
            DoNewLayoutSingleSimpleGrid (gridHistory);
        }

        private void gridHistory_CurrentCellShowingDropDown(object sender, GridCurrentCellShowingDropDownEventArgs e)
        {
            GridCurrentCell cc = gridHistory.CurrentCell;
            GridRangeInfo ri = gridHistory.CoveredRanges.FindRange(cc.RowIndex, cc.ColIndex);

            // For a current cell outside any merged range FindRange gives Empty and the list keeps
            // its default size. The width is only raised: a list already 250 wide stays 250, while
            // one 150 wide becomes 205 with its height unchanged.
            if (ri != GridRangeInfo.Empty)
            {
                // The combo is merged over columns 6 to 8. With the designer widths that is 72 +
                // 72 + 61 = 205, so the drop-down list is widened to at least the merged cell.
                int width = gridHistory.ColWidths.GetTotal(ri.Left, ri.Right);
                if (width > e.Size.Width)
                {
                    e.Size = new System.Drawing.Size(width, e.Size.Height);
                }
            }
        }

        protected override void ResyncToModel()
        {
			// The model is re-read on every resync, so the panel always reflects the dispatcher's
			// current model.
			m_oModel = DtaDispatcher.Model;

            ResyncSingleGridToModel(gridHistory, true);
		}

        /// <summary>
        /// Base-class hook; with one grid on this panel, every call fills it as the test grid.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            ResyncTestGridToModel(oGrid, bPreserveColumnWidths);
        }		

		protected void ResyncTestGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
            // Rows 1 to 5 are fixed header rows. This drops every data row from the previous fill,
            // and rows are added back one per matching test.
            oGrid.RowCount = RFIRSTDATA -1;    // specific rows at top

            // do not process anything until someone has brought a Measurement into
            // the display area.  This then provides a reason for having some contents
            // within this frame.  Abort if no session selected.
            List<DtaSession> cSessionList = m_oModel.DtaSession;
            int ixSessionSelectedCount = cSessionList.Count;
            // With no sessions the grid keeps only its headers, and the combo cell is left as it
            // was.
            if(ixSessionSelectedCount == 0)
            {
                return;     // no history yet to display
            }

            // Each resync builds a new collection. The combo was bound to the earlier, empty one
            // during construction, so it has to be bound again below.
            m_cInsulationSystems = InsulationSystemCollection(cSessionList);
            // An empty collection means no session holds a completed test, so the combo cell is
            // turned into plain text showing the no-tests message.
            if (m_cInsulationSystems.Count > 0)
            {
                oGrid.SetBaseStyle(RSELECTROW, CSELCB, EGridBaseStyle.Control);
                // Binding under the member name "Insulation" is what routes a pick into the
                // matching case of CellChanged. The construction-time binding uses "" and only
                // triggers a resync.
                oGrid.SetChoiceListBinding(RSELECTROW, CSELCB, this, null, null, "Insulation", m_cInsulationSystems);

                // current insulation is valid if there are any corresponding tests.  If there are
                // no tests for the current insulation, then the following code will initialize
                // the current insulation selection choice.
                //
                if (m_sCurrentInsulation.Length == 0 || !m_cInsulationSystems.Contains(m_sCurrentInsulation))
                {
                    // StringCollection.Contains is an exact, case-sensitive match, though the list
                    // was built case-insensitively. With choices "Air", "Oil": a stored "" or
                    // "oil" becomes "Air", while a stored "Oil" is kept.
                    m_sCurrentInsulation = m_cInsulationSystems[0];
                }

                // Writing the pick back makes the cell show the stored choice against the newly
                // bound collection.
                oGrid.SetCellValue(RSELECTROW, CSELCB, m_sCurrentInsulation);
            }
            else
            {
                oGrid.SetBaseStyle(RSELECTROW, CSELCB, EGridBaseStyle.Standard);
                oGrid.SetCellValue(RSELECTROW, CSELCB, LocalizedStrings.SR.TestHist_NoDfrTests);
            }

            // ixRow stays equal to RowCount: each match first grows RowCount by one, so the row it
            // fills exists. Example: session 0 with two matching tests and session 1 with one give
            // rows 6 and 7 tagged 0 and row 8 tagged 1.
            int ixRow = RFIRSTDATA;         // most tables start at seventh row
            for (int ixSession = 0; ixSession < ixSessionSelectedCount; ixSession++)
            {
                DtaSession cSession = cSessionList[ixSession];

                List<DfrTestBase> cDfrTestList = m_oModel.GetDfrTestListOverallBase(cSession);

                // Incomplete tests are skipped here as in InsulationSystemCollection, and the pick
                // always comes from that list, so any listed name yields at least one row.
                foreach (DfrTestBase oTest in cDfrTestList)
                {
                    // This uses the same current-culture, case-insensitive match as the
                    // de-duplication in InsulationSystemCollection. A list entry therefore selects
                    // every spelling variant it absorbed.
                    if (oTest.TestCompleted && oTest.Insulation.Equals(m_sCurrentInsulation, StringComparison.CurrentCultureIgnoreCase))
                    {

                        oGrid.RowCount++;
                        oGrid.SetBaseStyle(ixRow, CFIRST, EGridBaseStyle.ButtonEnabledMove);
                        // The tag is the index into m_oModel.DtaSession, not a stored id.
                        // CellChanged hands it straight to SelectDtaSession, so the session list
                        // must keep its order between filling and clicking.
                        oGrid.SetButtonBinding(ixRow, CFIRST, this, ixSession, null, null, ECustomCellModel.SelectButton, null, "MOVE");
                        oGrid.SetCellTipText(ixRow, CFIRST, LocalizedStrings.SR.TestPlanHist_ShowTestForDate);
                        oGrid.SetTextTrimming(ixRow, CFIRST, System.Drawing.StringTrimming.EllipsisCharacter);

                        // The date shown is the session's creation time converted to local time,
                        // not a time taken from the test.
                        oGrid.SetCellValue(ixRow, CDATE, cSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());

                        oGrid.SetBaseStyle(ixRow, CTESTMODE, EGridBaseStyle.StandardCheckBoxDisabled);
                        oGrid.SetCheckBoxBinding(ixRow, CTESTMODE, this, oTest, oTest, "FastDFR");

                        // Start and stop frequencies are written as ToString text, not through a
                        // binding like the test-voltage and temperature cells.
                        oGrid.SetCellValue(ixRow, CSTARTHZ, oTest.StartFrequency.ToString());
                        oGrid.SetCellValue(ixRow, CSTOPHZ, oTest.StopFrequency.ToString());
                        oGrid.SetScaledBinding(ixRow, CTESTV, this, null, oTest, "RequestedTestkV", "0", 0.001);
                        oGrid.SetTemperatureBinding(ixRow, CTEMP, this, null, oTest, "Temperature", EDisplayUnitsTemperature.Celsius, EDisplayUnitsTemperature.Celsius, "0.0");

                        oGrid.SetBaseStyle(EGridBaseStyle.Standard, GridRangeInfo.Cells(ixRow, CDATE, ixRow, CTESTMODE));

                        ixRow++;
                    }
                }
            }
		}

        public void CellChanged(
            BoundGrid oSrcGrid, 
            int       ixRow, 
            int       ixCol, 
            object    oDataSource, 
            string    sDataMember, 
            object    oTag, 
            object    oNewValue, 
            object    oOldValue
            )
        {
            // Set only by the MOVE case; it decides whether the tab is reselected after the
            // resync.
            bool repaintTabs = false;

            // Any change, including a binding with a member name not listed here, ends in a full
            // model resync.
            switch(sDataMember)
            {
                case "Insulation":
                    // The cast requires the choice list to deliver a string for this member.
                    // Picking the same entry again leaves the field as it is but still resyncs.
                    string sInsulation = (string)oNewValue;
                    if (m_sCurrentInsulation != sInsulation)
                    {
                        m_sCurrentInsulation = sInsulation;
                    }
                    break;

                case "MOVE":

                    // The button's tag holds the session's list index.
                    int ixSession = (int)oTag;
                    m_oModel.SelectDtaSession(ixSession);
                    DtaDispatcher.InitializeSessionNavigator();
                    repaintTabs = true;
                    break;
            }

            // The resync runs before the tab is reselected, so the DfrHistory tab is shown again
            // after navigating to the chosen session.
            NotifyModelResync (true);
            if (repaintTabs == true)
                Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.TabSelector.SelectTab(ETestNames.DfrHistory);
        }			

        #region Initialization of Grids

        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate bracket the changes so the grid repaints once. Row 0 and
            // column 0 are hidden so the visible layout starts at row and column 1.
            gridHistory.BeginUpdate();

            //enable the hidden
            gridHistory.Rows.Hidden[0] = gridHistory.Cols.Hidden[0] = true;
            gridHistory.UseNewLayoutApproach = true;

            // Rows 1 to 5 stay fixed while data rows scroll: the banner, selection row, spacer,
            // setup header and column header.
            gridHistory.Rows.FrozenCount = RTESTDATAHDR;
            gridHistory.HeaderRowCount = RTESTDATAHDR;
            // Up to 40 entries show in an open drop-down list before it needs to scroll.
            gridHistory.DropDownRowCount = 40;
            // The banner row stays hidden. OnLoad expands the banner through the base class.
            gridHistory.HideRows[RTABLEBANNER] = true;

            gridHistory.EndUpdate();
        }

		private void InitializeLiterals()
		{

			// These replace the designer's placeholder header texts with localized ones.
			gridHistory[RSETUPHDR, CSETUP].Text		    = LocalizedStrings.SR.TestDFR_SetupHeader;

			gridHistory[RTESTDATAHDR, CDATE].Text       = LocalizedStrings.SR.TestPlanHist_Date;
			gridHistory[RTESTDATAHDR, CSTARTHZ].Text    = LocalizedStrings.SR.TestDFR_StartFrequencyHeader;
			gridHistory[RTESTDATAHDR, CSTOPHZ].Text     = LocalizedStrings.SR.TestDFR_StopFrequencyHeader;
			gridHistory[RTESTDATAHDR, CTESTV].Text      = LocalizedStrings.SR.Common_TestV;
			gridHistory[RTESTDATAHDR, CTEMP].Text       = LocalizedStrings.SR.TestDFR_TemperatureHeader;
			gridHistory[RTESTDATAHDR, CCAPACITANCE].Text= LocalizedStrings.SR.TestDFR_GeomCapHeader;
			gridHistory[RTESTDATAHDR, CTESTMODE].Text   = LocalizedStrings.SR.TestDFR_FastDFR;

            // Merges and labels the selection row and binds the combo to the collection, which is
            // still empty at this point.
            SetupInsulationSelectionRow(CSELDESC, CSELCB, LocalizedStrings.SR.TestDFR_InsulationHeader);
		}

        /// <summary>
        /// Adds two merged spans to the selection row (description and combo), styles the
        /// description as a row header and the combo's first cell as invisible until
        /// ResyncTestGridToModel switches it to a control or standard style, then writes the label
        /// and binds the combo with an empty member name.
        /// </summary>
        private void SetupInsulationSelectionRow(int ixColSelDescStart, int ixColSelCBStart, string insulationDescriptor)
        {
            // Set selection range, literals, and binding
            gridHistory.CoveredRanges.AddRange(new GridRangeInfo[]
                {
                    GridRangeInfo.Cells(RSELECTROW, CDSP, RSELECTROW, ixColSelCBStart - 1),
                    GridRangeInfo.Cells(RSELECTROW, ixColSelCBStart, RSELECTROW, CTESTMODE)
                }
            );

            gridHistory.SetBaseStyle(RSELECTROW, ixColSelDescStart, EGridBaseStyle.RowHeader);
            gridHistory.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RSELECTROW, ixColSelCBStart, RSELECTROW, ixColSelCBStart));
            gridHistory.CoveredRanges.AddRange(new GridRangeInfo[]
                {
                    GridRangeInfo.Cells(RSELECTROW, CDSP, RSELECTROW, ixColSelCBStart - 1),
                    GridRangeInfo.Cells(RSELECTROW, ixColSelCBStart, RSELECTROW, CTESTMODE)
                }
            );

            gridHistory.SetCellValue(RSELECTROW, ixColSelDescStart, LocalizedStrings.SR.TestPlanHist_DisplayFor + " " + insulationDescriptor);
            gridHistory.SetChoiceListBinding(RSELECTROW, ixColSelCBStart, this, null, null, "", m_cInsulationSystems);
        }
        #endregion Initialization of Grids

        /// <summary>
        /// Returns distinct insulation names from completed tests only, sorted. Names are compared
        /// case-insensitively, and the first spelling met is kept. For example, "Oil", "OIL", "Air"
        /// gives "Air", "Oil".
        /// </summary>
        private StringCollection InsulationSystemCollection(List<DtaSession> cSessionList)
        {
            // A List is used for the duplicate scan and the sort, and the result is then copied
            // into a StringCollection, the type the combo is bound to.
            List<string> cInsulationSystems = new List<string>();

            for(int ixSession = 0; ixSession < cSessionList.Count; ixSession++)
            {
                DtaSession cSession = cSessionList[ixSession];

                List<DfrTestBase> cDfrTestList = m_oModel.GetDfrTestListOverallBase(cSession);
                foreach(DfrTestBase oTest in cDfrTestList)
                {
                    if (oTest.TestCompleted)
                    {
                        bool bFound = false;
                        foreach (string sInsulation in cInsulationSystems)
                        {
                            // A linear scan over the names kept so far; a match drops the test's
                            // spelling, so which form is kept depends on session and test order.
                            if (sInsulation.Equals(oTest.Insulation, StringComparison.CurrentCultureIgnoreCase))
                            {
                                bFound = true;
                                break;
                            }
                        }

                        if (!bFound)
                        {
                            cInsulationSystems.Add(oTest.Insulation);
                        }
                    }
                }
            }

            // The default comparer sorts by current-culture rules, so the order can differ between
            // cultures; index 0 of this order becomes the default pick in ResyncTestGridToModel.
            cInsulationSystems.Sort();

            StringCollection cChoices = new StringCollection();
            foreach (string sInsulation in cInsulationSystems)
            {
                cChoices.Add(sInsulation);
            }

            return cChoices;
        }

        #region Vars
        /// <summary>
        /// Designer container; released in Dispose.
        /// </summary>
        private IContainer components;

        private BoundGrid gridHistory;

        /// <summary>
        /// Starts empty so the construction-time binding has a collection. Each resync replaces it
        /// with a new instance instead of filling this one.
        /// </summary>
        private StringCollection m_cInsulationSystems = new StringCollection();

        /// <summary>
        /// The insulation pick kept across resyncs; it stays empty until the first resync that
        /// finds completed tests chooses the first list entry.
        /// </summary>
        private string m_sCurrentInsulation = string.Empty;

        #endregion Vars

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, then lets the base class
        /// release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose (disposing);
        }
        /// <summary>
        /// Designer layout: 8 columns and 14 rows, a 5-pixel spacer at row 3, a 63-pixel row 5 for
        /// multi-line headers, merged banner (row 1, columns 2 to 8) and setup header (row 4,
        /// columns 3 to 8), row numbers 1 to 9 down column 2 of rows 6 to 14, and both scroll bars
        /// disabled. Texts starting with "$" are placeholders; the constructor's later calls
        /// overwrite several header cells and the layout flag.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyleSelRow1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyleSelRow2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyleSelRow3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyleSelRow4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyleSelRow5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyleSelRow6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyleSelRow7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyleSelRow8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyleSelRow9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyleSelRow10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            gridHistory = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(gridHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // gridHistory
            // 
            this.gridHistory.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.gridHistory.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.AllowToActivateCurrentCell;
            this.gridHistory.ColCount = 8;
            this.gridHistory.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 26),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 77),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 76),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 50),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 61)});
            this.gridHistory.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 3, 4, 8)});
            this.gridHistory.DefaultColWidth = 100;
            this.gridHistory.DefaultRowHeight = 23;
            this.gridHistory.ForceGridToExactSize = false;
            this.gridHistory.ForceVerticalFitToParent = false;
            this.gridHistory.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridHistory.HighlightFrozenLine = false;
            this.gridHistory.HMargin = 10;
            this.gridHistory.HorizontalThumbTrack = true;
            this.gridHistory.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridHistory.HScrollPixel = true;
            this.gridHistory.Location = new System.Drawing.Point(24, 43);
            this.gridHistory.Margin = new System.Windows.Forms.Padding(4);
            this.gridHistory.MaxRows = -1;
            this.gridHistory.Name = "gridHistory";
            this.gridHistory.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle2.StyleInfo.Text = "$Test History";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle10.StyleInfo.Text = "$Select Insulation System";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 2, 8);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(3);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Setup";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle7.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle7.StyleInfo.Text = "";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle8.StyleInfo.Text = "$Date";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
            gridRangeStyle9.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.Default;
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle9.StyleInfo.Text = "$Start\\n[Hz]";
            gridRangeStyleSelRow1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 4);
            gridRangeStyleSelRow1.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyleSelRow1.StyleInfo.Font.Bold = false;
            gridRangeStyleSelRow1.StyleInfo.Font.Size = 7F;
            gridRangeStyleSelRow1.StyleInfo.Text = "Stop\\n[Hz]";
            gridRangeStyleSelRow1.StyleInfo.TextColor = System.Drawing.SystemColors.WindowText;
            gridRangeStyleSelRow2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            gridRangeStyleSelRow2.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyleSelRow2.StyleInfo.Text = "$Test V";
            gridRangeStyleSelRow3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
            gridRangeStyleSelRow3.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyleSelRow3.StyleInfo.Text = "T\\n[C]";
            gridRangeStyleSelRow4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 7);
            gridRangeStyleSelRow4.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyleSelRow4.StyleInfo.Text = "$Test Cell Capacitance\\n[pf]";
            gridRangeStyleSelRow5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 8);
            gridRangeStyleSelRow5.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyleSelRow5.StyleInfo.Text = "$Test Mode";
            gridRangeStyleSelRow6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyleSelRow6.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyleSelRow6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyleSelRow6.StyleInfo.Text = "1";
            gridRangeStyleSelRow7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 3, 14, 8);
            gridRangeStyleSelRow7.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyleSelRow8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyleSelRow8.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyleSelRow8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyleSelRow8.StyleInfo.Text = "2";
            gridRangeStyleSelRow9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyleSelRow9.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyleSelRow9.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyleSelRow9.StyleInfo.Text = "3";
            gridRangeStyleSelRow10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyleSelRow10.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyleSelRow10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyleSelRow10.StyleInfo.Text = "4";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle11.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle11.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle11.StyleInfo.Text = "5";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            gridRangeStyle12.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle12.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle12.StyleInfo.Text = "6";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
            gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle13.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle13.StyleInfo.Text = "7";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 2);
            gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle14.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle14.StyleInfo.Text = "8";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 2);
            gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle15.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle15.StyleInfo.Text = "9";
            this.gridHistory.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle10,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8,
            gridRangeStyle9,
            gridRangeStyleSelRow1,
            gridRangeStyleSelRow2,
            gridRangeStyleSelRow3,
            gridRangeStyleSelRow4,
            gridRangeStyleSelRow5,
            gridRangeStyleSelRow6,
            gridRangeStyleSelRow7,
            gridRangeStyleSelRow8,
            gridRangeStyleSelRow9,
            gridRangeStyleSelRow10,
            gridRangeStyle11,
            gridRangeStyle12,
            gridRangeStyle13,
            gridRangeStyle14,
            gridRangeStyle15});
            this.gridHistory.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSelected | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.RightBorderSnap | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExcelMouseCapture;
            this.gridHistory.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridHistory.RowCount = 14;
            this.gridHistory.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 63)});
            this.gridHistory.Size = new System.Drawing.Size(1841, 321);
            this.gridHistory.SizingParent = this;
            this.gridHistory.SmartSizeBox = false;
            this.gridHistory.TabIndex = 5;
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
            // DFRHistoryPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridHistory);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DFRHistoryPanel";
            this.Size = new System.Drawing.Size(1879, 686);
            this.Controls.SetChildIndex(this.gridHistory, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridHistory)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
