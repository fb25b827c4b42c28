/*
 * Shows a grid of test rows with voltage, current and resistance results in two row sections,
 * binds each row to an ObsaroDCTest of the current session, and controls which rows may be picked
 * for a run. The constructor reads the apparatus type to size the sections and hide unused rows or
 * columns, OnLoad fills the header text, and ResyncToModel creates missing tests, binds the cells
 * and fills the lead and insulation setup cells through SetDuoMode. SelectionChanging keeps a
 * selection inside one row group, rows 4 to 9 or rows 13 to 14. The run path checks each selected
 * test's requested voltage before it highlights the rows, and edits come back through CellChanged,
 * which reports the model change.
 */
using Obsaro.SFRA6DataModel.kb;
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.SFRA6DataModel;
using CysaRo;
using Obsaro.IO;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class ObsaroDCPanel : DtaInnerTestRunPanelBase, ICellChangeListener, IKbSupport
    {
        /// <summary>
        /// The base class reads this to decide which instrument the panel needs before a run.
        /// </summary>
        override public ERequiredInstrument RequiredInstrument { get { return ERequiredInstrument.M7100_Only; } }

        #region Private Variables

        //Grid constants
        protected const int RS1H1 = 1;
        /// <summary>
        /// Banner row under the section 1 title; it holds the 1-minute text at C1MIN and the
        /// 10-minute checkbox at C10MN.
        /// </summary>
        protected const int RH1BN = 2;
        /// <summary>
        /// Column caption row of section 1; the test rows start on the next row, 4.
        /// </summary>
        protected const int RS1H2 = 3;
        /// <summary>
        /// Section 2 repeats the title and caption layout on rows 11 and 12, so its test rows start
        /// at 13.
        /// </summary>
        protected const int RS2H1 = 11;
        protected const int RS2H2 = 12;

        protected const int CSETU  = 2;
        protected const int CRESU  = 10;
        /// <summary>
        /// Same column as CEXPS; the ratings block starts here, and the designer spans it to column
        /// 23.
        /// </summary>
        protected const int CRATI  = 20;
        /// <summary>
        /// Same column as CNOTES; the inline note cell, with its button in CNOTESBUTTON.
        /// </summary>
        protected const int CNOTE  = 25;

        protected const int CMOVO  = 1;
        protected const int CNUMS  = 2;
        protected const int CHV1   = 3;
        protected const int CHV2   = 4;
        protected const int CLV1   = 5;
        protected const int CLV2   = 6;
        protected const int CINSL  = 7;
        protected const int CTSTV  = 8;

        /// <summary>
        /// The designer gives columns 9, 19 and 24 the Invisible style at 5 pixels wide, so they
        /// act as gutters between setup, results, ratings and notes.
        /// </summary>
        protected const int CGUT1  = 9;

        protected const int COUTV  = 10;
        protected const int CTTCF  = 11;
        protected const int CAMP1  = 12;
        protected const int COHM1  = 13;
        protected const int COHMC1 = 14;
        protected const int CAMP2  = 15;
        protected const int COHM2  = 16;
        protected const int COHMC2 = 17;
        protected const int CPPPI  = 18;

        protected const int CGUT2  = 19;

        protected const int CEXPS  = 20;
        protected const int CEXPB  = 21;
        protected const int CEXPR  = 22;
        protected const int CTSTR  = 23;

        protected const int CGUT3  = 24;

        protected const int CNOTES = 25;
        protected const int CNOTESBUTTON = 26;


        /// <summary>
        /// Banner columns that share indices with CAMP1 and CAMP2; each 1-minute or 10-minute
        /// heading sits over its current column.
        /// </summary>
        protected const int C1MIN  = 12;
        protected const int C10MN  = 15;

        protected const int CCORE  = 3;
        protected const int CCGPS  = 4;
        /// <summary>
        /// Section 2 reuses the section 1 result columns, so these equal COHM1 and COHM2.
        /// </summary>
        protected const int CS2AM  = 13;
        protected const int CS2OM  = 16;

        /// <summary>
        /// First grid row of each section, used as the base row by SetDuoMode and FillSection2Data.
        /// </summary>
        protected const int SECTION1 = 4;
        protected const int SECTION2 = 13;

        private const int ROW1 = 3;
        private const int ROW2 = 4;
        private const int ROW3 = 5;
        private const int ROW4 = 6;
        private const int ROW5 = 7;
        private const int ROW6 = 8;
        private const int ROW7 = 12;
        private const int ROW8 = 13;
        /// <summary>
        /// ROW1 to ROW8 feed the group lists below; ROW6 + 1 and ROW8 + 1 add the last row of each
        /// section.
        /// </summary>
        private const int MAXROWNUM = 13;

        /// <summary>
        /// Set per apparatus in InitializePrivateVariables: 8 for a two-winding transformer (6 +
        /// 2), 5 for a potential transformer, and 0 for any other type.
        /// </summary>
        private int m_iMaxTests;
        private int m_iGrid1Row1stTest;
        private int m_iGrid2Row1stTest;
        private int m_iSection1TestCnt;
        private int m_iSection2TestCnt;
        /// <summary>
        /// Holds placeholder tests until ResyncGridToModel swaps in the session apparatus's own
        /// list.
        /// </summary>
        private List<ObsaroDCTest> m_cCurrentTestList;

        /// <summary>
        /// Rows 4 to 9 and rows 13 to 14; SelectionChanging accepts a selection only when both of
        /// its ends fall in the same list.
        /// </summary>
        private List<int> m_cGroup1 = new List<int>(){ROW2,ROW3,ROW4,ROW5,ROW6,ROW6 + 1};
        private List<int> m_cGroup2 = new List<int>(){ROW8,ROW8 + 1};
        /// <summary>
        /// Groups are added by reference, so List.Contains finds an existing group and adds each
        /// one at most once.
        /// </summary>
        private List<List<int>> m_cGroups = new List<List<int>>();

        private int[] m_iSelectableDisplayRowToGridRowMapping;  //mapping between  display row
                                                                //assumes you have frozen rows (-1 spcifies no mapping and
                                                                //frozen rows as well.

        private int m_iLastDisplayRowNumber;    //number of the last, selectable, row to be diplayed
        #endregion

        #region Construction and Initialization
		/// <summary>
		/// The order matters: InitializeComponent creates grid1, and InitializePrivateVariables
		/// must set the section row numbers before InitializeGrid uses them for frozen and header
		/// row counts.
		/// </summary>
		public ObsaroDCPanel()
		{
			InitializeComponent();
            InitializePrivateVariables();
            InitializeGrid();

            // These are hooked here and not in the designer; the handlers keep selections inside a
            // group and refresh the run button.
            grid1.SelectionChanging += new Syncfusion.Windows.Forms.Grid.GridSelectionChangingEventHandler(grid1_SelectionChanging);
            grid1.SelectedRowChanged += new SelectedRowChangedEventHandler(this.grid1_SelectedRowChanged);

			Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Header text is set here, after construction, and the 10-minute resistance cells begin
        /// disabled until the Min 10 checkbox is set.
        /// </summary>
        override protected void OnLoad(EventArgs e)
        {
            InitializeGridLiterals();
            Set10MinuteStatus(false);
            ExpandTableBanners(new StyledGrid[]{grid1});
            SetRunButtonEnabled(grid1);
            base.OnLoad(e);
		}

		/// <summary>
		/// The base layout runs first so that DoNewLayoutOneGrid sizes the grid against the panel's
		/// updated bounds.
		/// </summary>
		override protected void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			DoNewLayoutOneGrid(grid1);
		}
        #endregion

        #region Grid Events
        /// <summary>
        /// Each change in the row selection re-evaluates whether the run button may be enabled.
        /// </summary>
        private void grid1_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            SetRunButtonEnabled(grid1);
        }

        /// <summary>
        /// Both ends of the requested row range must lie in the group of its top row. Example: a
        /// drag from row 5 to row 13 finds group 1 for row 5, which lacks 13, so the change is
        /// cancelled. A range that is not a row range leaves both values 0, which has no group, so
        /// it is also cancelled.
        /// </summary>
        private void grid1_SelectionChanging(object sender, Syncfusion.Windows.Forms.Grid.GridSelectionChangingEventArgs e)
        {
            int iActivated = 0;
            int iSelected = 0;

            // Use the range being applied; when it is not a row range, fall back to the range the
            // user clicked.
            if (e.Range.RangeType == Syncfusion.Windows.Forms.Grid.GridRangeInfoType.Rows)
            {
                iSelected = e.Range.Bottom;
                iActivated = e.Range.Top;
            }
            else if (e.ClickRange.RangeType == Syncfusion.Windows.Forms.Grid.GridRangeInfoType.Rows)
            {
                iSelected = e.ClickRange.Bottom;
                iActivated = e.ClickRange.Top;
            }

            List<int> cRows = FindGrouping(iActivated);
            
            if (cRows == null || cRows.Contains(iSelected) == false)    //reject the addition of rows not within a grouping
            {
                e.Cancel = true;
            }
            else
            {
                Syncfusion.Windows.Forms.Grid.GridModelSelections cSelections = grid1.Selections;

                // With more than one selected range, a row range lying outside the group of the
                // new selection clears every row selection. The change itself is not cancelled, so
                // the new rows then become the only selection.
                if (cSelections.Ranges.Count > 1)
                {
                    foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo cRange in cSelections.Ranges)
                    {
                        if (cRange.RangeType == Syncfusion.Windows.Forms.Grid.GridRangeInfoType.Rows)//eliminate any rows that are not in the group
                        {
                            if (cRows.Contains(cRange.Top) == false || cRows.Contains(cRange.Bottom) == false)
                            {
                                //remove all selections to realize single row selection
                                ClearRowSelections(grid1);
                                return;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Run Test Support

        /// <summary>
        /// Nothing runs unless TestOldSession agrees; then every selected row must pass
        /// ValidateRows before the rows are collected, highlighted and the run button state
        /// refreshed.
        /// </summary>
        override protected void RunButton_Clicked(object sender, EventArgs e)
        {
            if (!TestOldSession())
                return;

           //if any rows are selected verify them for test viability
            if (ValidateRows())
            {
                // The base helper takes the first test row so it can turn grid rows into test
                // positions.
                List<int> cGridRows = GetSelectedRowsForTest(grid1, m_iGrid1Row1stTest);
                GetSelectedRowsForTest();
                HighLightSelectedRows(grid1, cGridRows, m_iGrid1Row1stTest);
                SetRunButtonEnabled(grid1);
            }
        }
        #endregion

        #region Kb Support
		/// <summary>
		/// The KB type and tag are ignored; only the output text reaches KbUpdateRatings.
		/// </summary>
		public void KbProcessResults(EKb eKBType, string sOutput, object oTag)
		{
            KbUpdateRatings(sOutput);
		}

		public void KbRun()
		{
        }

        /// <summary>
        /// Explicit interface member that returns the Control's own TopLevelControl, so the KB code
        /// gets the owning window.
        /// </summary>
        Control IKbSupport.TopLevelControl
        {
            get { return TopLevelControl; }
        }
        #endregion

        #region Data Member Support

        /// <summary>
        /// The model may lack a current session, in which case m_oDtaSession is null.
        /// CreateTestRows has to run before ResyncSingleGridToModel because the binding loop
        /// indexes the session's test list.
        /// </summary>
        protected override void ResyncToModel()
		{
            DataModel oModel = DtaDispatcher.Model;
            DtaSession oDtaSession = oModel != null ? oModel.CurrentDtaSession : null;

			m_oModel = oModel;
			m_oDtaSession = oDtaSession;

            CreateTestRows();
            ResyncSingleGridToModel(grid1, true);

            TestRunKb(true);

            // Refills the lead and insulation setup cells for the current instrument configuration
            // after the cells are bound.
            SetDuoMode();
        }

		/// <summary>
		/// Selections are cleared before rebinding, so a row chosen against the old tests does not
		/// remain selected.
		/// </summary>
		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
            oGrid.BeginUpdate();

            // The bindings point at the session apparatus's own test objects, so edits in the grid
            // change the model directly. The list needs at least m_iMaxTests entries.
            m_cCurrentTestList = m_oModel.CurrentSessionApparatus.ObsaroDCTests;
            ClearRowSelections(oGrid);
            SetRunButtonEnabled(oGrid);
            for (int i = 0; i < m_iMaxTests; i++)
            {
                // Test index to grid row: with 6 tests in section 1 starting at row 4 and section
                // 2 at row 13, i = 5 gives row 9, i = 6 gives 10, which is past section 1, so 13 +
                // 6 - 6 = 13, and i = 7 gives 14. A potential transformer has 5 tests in section
                // 1, so rows 4 to 8 never reach the second branch.
                int iDisplayRowNbr   = i + (m_iGrid1Row1stTest);
                if (iDisplayRowNbr >= (m_iGrid1Row1stTest + m_iSection1TestCnt))
                    iDisplayRowNbr   = (m_iGrid2Row1stTest) + i - m_iSection1TestCnt;

                ObsaroDCTest oTest = m_cCurrentTestList[i];

                // The setup column shows the 1-based test number.
                oGrid.SetCellValue(iDisplayRowNbr, CSETU,  (i + 1).ToString());
                // The requested kV is the input the run checks; the measured TestkV goes in the
                // results column next to it.
                oGrid.SetDecimalBinding(iDisplayRowNbr, CTSTV, this, null, oTest, "RequestedTestkV",   "0.000");
                oGrid.SetDecimalBinding(iDisplayRowNbr, CRESU, this, null, oTest, "TestkV",    "0.000");
                oGrid.SetDecimalBinding(iDisplayRowNbr, CTTCF, this, null, oTest, "TCF",      "0.00");

                oGrid.SetDecimalBinding(iDisplayRowNbr, CAMP1, this, null, oTest,  "mA",        "0.000");
                oGrid.SetDecimalBinding(iDisplayRowNbr, COHM1, this, null, oTest,  "Ohms",      "0.000");
                oGrid.SetDecimalBinding(iDisplayRowNbr, COHMC1, this, null, oTest,  "RTCF",      "0.000");

                // The second current and resistance set fills the 10-minute columns, which
                // Set10MinuteStatus enables or disables.
                oGrid.SetDecimalBinding(iDisplayRowNbr, CAMP2, this, null, oTest,  "mA_2",      "0.000");
                oGrid.SetDecimalBinding(iDisplayRowNbr, COHM2, this, null, oTest,  "Ohms_2",    "0.000");
                oGrid.SetDecimalBinding(iDisplayRowNbr, COHMC2,this, null, oTest,  "RTCF_2",    "0.000");

                //Insert Ratings bindings here
                SetupRatingCells(oGrid, iDisplayRowNbr, CRATI, oTest);

                SetupInlineNoteCells(oGrid, iDisplayRowNbr, CNOTE, CNOTESBUTTON, oTest);
            }
            oGrid.EndUpdate();
        }
        #endregion

        #region Events Handlers

        /// <summary>
        /// Any bound edit tells the panel's owner that the model changed, without asking it to
        /// resync this panel.
        /// </summary>
        public void CellChanged
            (BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bResyncCallingPanel = false;
            int iGridRow = 0;

            NotifyModelChanged(bResyncCallingPanel);

            if (iGridRow != 0)
            {
                oSrcGrid.SelectRow(ixRow);
            }
        }
        #endregion

        #region Overrides for Row selection, Highlighting, validation, used for Test

        /// <summary>
        /// A selected test fails when its requested voltage is 0 or still at double.MinValue. All
        /// failing rows are reported in one error box, and the run stops when the result is false.
        /// </summary>
        private bool ValidateRows()
        {
            bool bIsValid = true;
            List<int> cInvalidRows = new List<int>();

            foreach (int iRow in grid1.SelectedRows)
            {
                // The row's test is looked up through GridRowToTestRow.
                int iTestRow = GridRowToTestRow(iRow);

                ObsaroDCTest oTest = m_oModel.CurrentSessionApparatus.ObsaroDCTests[iTestRow];

                if (oTest.RequestedTestkV == double.MinValue || oTest.RequestedTestkV == 0 )
                {
                    bIsValid = false;
                    cInvalidRows.Add(iRow);
                }
            }

            if (bIsValid == false)
            {
                string sMsg = string.Empty;

                if (cInvalidRows.Count == 1)   //single invalid row
                {
                    sMsg = String.Format(LocalizedStrings.SR.TestPlanOverall_OneInvalid, GetLabelRowNumber(cInvalidRows[0]));
                }
                else if (cInvalidRows.Count > 1)    //multpled invalid rows
                {
                    // Labels are joined with ", " and the trailing pair of characters is cut.
                    // Example: labels 2 and 5 give "2, 5, ", which becomes "2, 5".
                    StringBuilder sSB = new StringBuilder();
                    foreach (int iRow in cInvalidRows)
                    {
                        sSB.Append(GetLabelRowNumber(iRow).ToString()).Append(", ");
                    }
                    sSB.Length = sSB.Length - 2;//remove trailing ", "
                    sMsg = String.Format(LocalizedStrings.SR.TestPlanOverall_MultipleInvalid, sSB.ToString());       
                }
  
                MessageBox.Show(sMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        
            return bIsValid;
        }
        /// <summary>
        /// Linear search of the display-to-grid mapping. It returns the display position whose
        /// entry equals the grid row, and -1 when the mapping is null or holds no such row.
        /// </summary>
        private int GetLabelRowNumber(int iGridRow)
        {
            if (m_iSelectableDisplayRowToGridRowMapping != null)
            {
                for (int i = 0; i < m_iSelectableDisplayRowToGridRowMapping.Length; i++)
                {
                    if (m_iSelectableDisplayRowToGridRowMapping[i] == iGridRow)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// One label per selected row, in selection order; rows outside the mapping give -1.
        /// </summary>
        private List<int> GridRowToDisplayRow()
        {
            List<int> cRows = new List<int>();
            foreach (int iRow in grid1.SelectedRows)
            {
                cRows.Add(GetLabelRowNumber(iRow));
            }
            return cRows;
        }
            
        private int GridRowToTestRow(int iGridRow)
        {
            return 0;
        }

        /// <summary>
        /// Returns the shared group list itself, not a copy, or null for rows in no group, such as
        /// header and banner rows.
        /// </summary>
        private List<int> FindGrouping(int iIdx)
        {
            List<int> cGrouping = null;
            if(m_cGroup1.Contains(iIdx))
            {
                cGrouping = m_cGroup1;
            }
            else if(m_cGroup2.Contains(iIdx))
            {
                cGrouping = m_cGroup2;
            }
            return cGrouping;
        }

        private void AddRowsGroupToGroupingList(int iCurrentGridRow)
        {
            List<int> cGroup = FindGrouping(iCurrentGridRow);
            if (cGroup != null && m_cGroups.Contains(cGroup) == false)
            {
                m_cGroups.Add(cGroup);
            }
        }

        /// <summary>
        /// The array keeps the order of grid1.SelectedRows and has one entry per selected row.
        /// </summary>
        private int[] GetSelectedRowsForTest()
        {
            int[] iRows = new int[grid1.SelectedRows.Count];

            for (int i = 0; i < grid1.SelectedRows.Count; i++)
            {
                iRows[i] = GridRowToTestRow(grid1.SelectedRows[i]);
            }
            return iRows;
        }

        /// <summary>
        /// Row numbers are 1-based and inclusive while the array is 0-based. Example: rows 2 to 4
        /// set entries 1, 2 and 3. iFirstRow must be at least 1 and iLastRow no more than the array
        /// length.
        /// </summary>
        private void SetTestRowDisplayState(ref bool[] bDisplayTestRow, int iFirstRow,int iLastRow, bool bState)
        {
            for (int i = iFirstRow; i <= iLastRow; i++)
            {
                bDisplayTestRow[i- 1] = bState;
            }
        }
        #endregion

        #region Initialization routines

        /// <summary>
        /// Section 2 counts and the start row stay 0 for a potential transformer, and every count
        /// stays 0 for any other apparatus type. The placeholder tests added at the end let
        /// InitializeGridLiterals bind rating cells before the session's tests are loaded.
        /// </summary>
        private void InitializePrivateVariables()
        {
            m_cCurrentTestList = new List<ObsaroDCTest>();
            m_iMaxTests = 0;
            m_iSection1TestCnt = 0;
            m_iSection2TestCnt = 0;
            m_iGrid1Row1stTest = 0;
            m_iGrid2Row1stTest = 0;
            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.TwoWindingTransformer:
                    m_iMaxTests = 8;
                    m_iGrid1Row1stTest = 4;
                    m_iSection1TestCnt = 6;

                    m_iGrid2Row1stTest = 13;
                    m_iSection2TestCnt = 2;
                    break;
                case EApparatus.PotentialTransformer:
                    m_iMaxTests = 5;
                    m_iGrid1Row1stTest = 4;
                    m_iSection1TestCnt = 5;
                    break;
            }

            for (int i = 0; i < m_iMaxTests; i++)
            {
                m_cCurrentTestList.Add(new ObsaroDCTest());
            }

        }
        private void InitializeGrid()
        {
            grid1.BeginUpdate();

            // Row 0 and column 0 are the grid's own headers and are hidden; the designer's banner
            // rows take their place.
            grid1.HideRows[0] = grid1.HideCols[0] = true;

            grid1.UseNewLayoutApproach = true;
            // With the first test on row 4, rows 1 to 3 are frozen and counted as header rows, so
            // they stay put while the test rows scroll.
            grid1.Rows.FrozenCount = m_iGrid1Row1stTest - 1;
            grid1.RowSelectionMode = EGridRowSelectionMode.Multiple;
            grid1.HeaderRowCount = m_iGrid1Row1stTest - 1;
            grid1.FooterRowCount = 4;

            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.TwoWindingTransformer:
                    // A two-winding transformer fills only the HV and LV winding columns, so the
                    // X1 and Y1 lead columns are hidden.
                    grid1.HideCols[CLV1] = grid1.HideCols[CLV2] = true;
                break;
                case EApparatus.PotentialTransformer:
                    // For a potential transformer, row 9 (the sixth section 1 row) and rows 10 to
                    // 14 (the gap and all of section 2) are hidden, leaving test rows 4 to 8.
                    grid1.HideRows[m_iGrid1Row1stTest + 5] = grid1.HideRows[10] = grid1.HideRows[11] = grid1.HideRows[12] = grid1.HideRows[13] = grid1.HideRows[14] = true;
                break;
            }
            grid1.EndUpdate(false);
        }
        private void InitializeGridLiterals()
        {
            grid1.BeginUpdate();

            grid1[RS1H1, CSETU].Text     = LocalizedStrings.SR.TestPlanObsaroDC_Setup;
            grid1[RS1H1, CRESU].Text     = LocalizedStrings.SR.TestPlanObsaroDC_Results;
            grid1[RS1H1, CRATI].Text     = LocalizedStrings.SR.TestPlanObsaroDC_Ratings;
            grid1[RS1H1, CNOTE].Text     = LocalizedStrings.SR.TestPlanObsaroDC_Notes;
            grid1[RH1BN, C1MIN].Text     = LocalizedStrings.SR.TestPlanObsaroDC_1_Minute;
            // The Min 10 checkbox cell gets its caption as a Description; its Text holds the
            // checkbox value that grid1_CheckBoxClick parses.
            grid1[RH1BN, C10MN].Description   = LocalizedStrings.SR.TestPlanObsaroDC_10_Minutes;
            grid1[RS1H2, CINSL].Text     = LocalizedStrings.SR.TestPlanObsaroDC_InsulationSystem;
            grid1[RS1H2, CTSTV].Text     = LocalizedStrings.SR.Common_TestkV;
            grid1[RS1H2, CRESU].Text     = LocalizedStrings.SR.TestPlanObsaroDC_Voltage;
            grid1[RS1H2, CTTCF].Text     = LocalizedStrings.SR.TestPlanObsaroDC_TCF;
            grid1[RS1H2, CAMP1].Text     = LocalizedStrings.SR.TestPlanObsaroDC_I;
            grid1[RS1H2, COHM1].Text     = LocalizedStrings.SR.TestPlanObsaroDC_O;
            grid1[RS1H2, COHMC1].Text    = LocalizedStrings.SR.TestPlanObsaroDC_RCORR;

            grid1[RS1H2, CAMP2].Text     = LocalizedStrings.SR.TestPlanObsaroDC_I;
            grid1[RS1H2, COHM2].Text     = LocalizedStrings.SR.TestPlanObsaroDC_O;
            grid1[RS1H2, COHMC2].Text    = LocalizedStrings.SR.TestPlanObsaroDC_RCORR;
            grid1[RS1H2, CPPPI].Text     = LocalizedStrings.SR.TestPlanObsaroDC_PI;
            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.TwoWindingTransformer:
	                grid1[RS1H2, CHV1].Text      = LocalizedStrings.SR.TestPlanObsaroDC_HVWinding;
	                grid1[RS1H2, CHV2].Text      = LocalizedStrings.SR.TestPlanObsaroDC_LVWinding;

	                grid1[RS2H1, CSETU].Text     = LocalizedStrings.SR.TestPlanObsaroDC_Setup;
	                grid1[RS2H1, CRESU].Text     = LocalizedStrings.SR.TestPlanObsaroDC_Results;
	                grid1[RS2H1, CRATI].Text     = LocalizedStrings.SR.TestPlanObsaroDC_Ratings;
	                grid1[RS2H2, CCORE].Text     = LocalizedStrings.SR.TestPlanObsaroDC_Core;
	                grid1[RS2H2, CCGPS].Text     = LocalizedStrings.SR.TestPlanObsaroDC_CoreGroundPos;
	                grid1[RS2H2, CINSL].Text     = LocalizedStrings.SR.TestPlanPTOverall_InsulationSystem;
	                grid1[RS2H2, CTSTV].Text     = LocalizedStrings.SR.Common_TestkV;
	                grid1[RS2H2, CRESU].Text     = LocalizedStrings.SR.TestPlanObsaroDC_Voltage;
	                grid1[RS2H2, CTTCF].Text     = LocalizedStrings.SR.TestPlanObsaroDC_TCF;
	                // In section 2, columns 13 and 16 (CS2AM and CS2OM) carry the current and
	                // resistance captions.
	                grid1[RS2H2, COHM1].Text     = LocalizedStrings.SR.TestPlanObsaroDC_I;
	                grid1[RS2H2, COHM2].Text     = LocalizedStrings.SR.TestPlanObsaroDC_O;

                    // Rows 13 and 14 both use the H1 lead and differ in core ground position and
                    // insulation text.
                    FillSection2Data(SECTION2, EM7MeasureLead.LeadH1, LocalizedStrings.SR.TestPlanObsaroDC_Connected, LocalizedStrings.SR.TestPlanObsaroDC_GroundStrap);
                    FillSection2Data(SECTION2 + 1, EM7MeasureLead.LeadH1, LocalizedStrings.SR.TestPlanObsaroDC_Disconnected, LocalizedStrings.SR.TestPlanObsaroDC_CoreFrame);

                    InitExpertSectionHeaderLiterals(RS2H1, CRATI, grid1, false);
                    InitNoteHeaderLiteral(RS2H1, CNOTE, grid1);

                    break;

                case EApparatus.PotentialTransformer:
                     grid1[RS1H2, CHV1].Text = LocalizedStrings.SR.TestPlanPotentialTransformer_H1;
                     grid1[RS1H2, CHV2].Text = LocalizedStrings.SR.TestPlanPTOverall_H2H0;
                     grid1[RS1H2, CLV1].Text = LocalizedStrings.SR.TestPlanPotentialTransformer_X1;
                     grid1[RS1H2, CLV2].Text = LocalizedStrings.SR.TestPlanPotentialTransformer_Y1;
                    break;
            }
            // The banner row and section 1 title get the ratings and note headers for every
            // apparatus; section 2 got its own above only for a two-winding transformer.
            InitExpertSectionHeaderLiterals(RH1BN, CRATI, grid1, false);
            InitNoteHeaderLiteral(RS1H1, CNOTE, grid1);
            ConfigureRatingsColumns(grid1, RS1H2, CRATI, true);
            ConfigureInlineNotesCells(grid1, CNOTE);
            
	        // The note button column is shown only when the session preference for inline notes is
	        // on.
	        grid1.HideCols[CNOTESBUTTON] = ! Dta.SessionPreferences.ShowInlineNotes;

	         // The index carries on from section 1 into section 2, so the rating cells of rows 13
	         // and 14 use tests 6 and 7.
	         int iIdxList = 0;

	         for (int i = 0; i < m_iSection1TestCnt; i++)
	         {
	            ObsaroDCTest oTest = m_cCurrentTestList[iIdxList];

	            SetupRatingCells(grid1, m_iGrid1Row1stTest + i, CRATI, oTest);

	            iIdxList++;
	         }

	         switch (DtaDispatcher.Model.ApparatusType)
	         {
	             case EApparatus.TwoWindingTransformer:
                    for (int i = 0; i < m_iSection2TestCnt; i++)
                    {
                        ObsaroDCTest oTest1 = m_cCurrentTestList[iIdxList];

                        SetupRatingCells(grid1, m_iGrid2Row1stTest + i, CRATI, oTest1);
                        
                        iIdxList++;
                    }
                    break;
                case EApparatus.PotentialTransformer:
                    break;
             }
        
            grid1.EndUpdate();
        }
        /// <summary>
        /// Tests are added only when the session list is empty. A list that already has entries is
        /// left as it is, so saved results are kept.
        /// </summary>
        private void CreateTestRows()
        {
            m_oModel = DtaDispatcher.Model;

            if (m_oModel.CurrentSessionApparatus.ObsaroDCTests.Count == 0)
            {
                for (int i = 0; i < m_iMaxTests; i++)
                {
                    ObsaroDCTest oObsaroDCTest = new ObsaroDCTest();

                    m_oModel.CurrentSessionApparatus.ObsaroDCTests.Add(oObsaroDCTest);
                }
                // The new tests need their lead and insulation setup cells filled before the grid
                // is shown.
                SetDuoMode();
            }
        }
		/// <summary>
		/// Fills the HV lead, core ground position and insulation text of one section 2 row; the
		/// leads come from the localized enum text.
		/// </summary>
		private void FillSection2Data(int iRow, EM7MeasureLead oHVMode, string sCGPosition, string sInsulationSys)
		{
			grid1[iRow, CHV1].Text  = Dta7DataModelLib.Localizer.EnumString(typeof(EM7MeasureLead), oHVMode);
			grid1[iRow, CCGPS].Text = sCGPosition;
			grid1[iRow, CINSL].Text = sInsulationSys;
		}

		/// <summary>
		/// Writes localized enum names into the four lead columns and the insulation column of one
		/// section 1 row.
		/// </summary>
		private void FillSection1Data(int iRow, EM7MeasureLead oHVMode1, EM7MeasureLead oHVMode2, EM7MeasureLead oLVMode1, EM7MeasureLead oLVMode2, EInsulation oInsulationSys)
		{
			grid1[iRow, CHV1].Text  = Dta7DataModelLib.Localizer.EnumString(typeof(EM7MeasureLead), oHVMode1);
			grid1[iRow, CHV2].Text  = Dta7DataModelLib.Localizer.EnumString(typeof(EM7MeasureLead), oHVMode2);
			grid1[iRow, CLV1].Text  = Dta7DataModelLib.Localizer.EnumString(typeof(EM7MeasureLead), oLVMode1);
			grid1[iRow, CLV2].Text  = Dta7DataModelLib.Localizer.EnumString(typeof(EM7MeasureLead), oLVMode2);
			grid1[iRow, CINSL].Text = Dta7DataModelLib.Localizer.EnumString(typeof(EInsulation), oInsulationSys);
		}

        /// <summary>
        /// Setup text depends on the apparatus type and on whether the instrument is set to
        /// SingleLead. Rows start at SECTION1, so a two-winding transformer fills rows 4 to 9 and a
        /// potential transformer fills rows 4 to 8.
        /// </summary>
        private void SetDuoMode()
        {
            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.TwoWindingTransformer:
                if (Test.DTAInstrument.InstrumentConfiguration == DtaCommon.EHVMode.SingleLead)
                {
                    FillSection1Data(SECTION1 + 0, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadH2, EM7MeasureLead.NONE, EM7MeasureLead.NONE, EInsulation.CH);
                    FillSection1Data(SECTION1 + 1, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadH2, EM7MeasureLead.NONE, EM7MeasureLead.NONE, EInsulation.CHL_Total);
                    FillSection1Data(SECTION1 + 2, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadH2, EM7MeasureLead.NONE, EM7MeasureLead.NONE, EInsulation.CHL);
                    FillSection1Data(SECTION1 + 3, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadH2, EM7MeasureLead.NONE, EM7MeasureLead.NONE, EInsulation.CH_CHL);
                    FillSection1Data(SECTION1 + 4, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadH2, EM7MeasureLead.NONE, EM7MeasureLead.NONE, EInsulation.CL);
                    FillSection1Data(SECTION1 + 5, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadH2, EM7MeasureLead.NONE, EM7MeasureLead.NONE, EInsulation.CHL);
                }
                else
                {
                    // Outside SingleLead the UST lead takes the second column for rows 4 to 6 and
                    // moves to the first column for rows 7 to 9.
                    FillSection1Data(SECTION1 + 0, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadUST, EM7MeasureLead.NONE, EM7MeasureLead.NONE, EInsulation.CH);
                    FillSection1Data(SECTION1 + 1, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadUST, EM7MeasureLead.NONE, EM7MeasureLead.NONE, EInsulation.CHL_Total);
                    FillSection1Data(SECTION1 + 2, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadUST, EM7MeasureLead.NONE, EM7MeasureLead.NONE, EInsulation.CHL);
                    FillSection1Data(SECTION1 + 3, EM7MeasureLead.LeadUST, EM7MeasureLead.LeadH1, EM7MeasureLead.NONE, EM7MeasureLead.NONE, EInsulation.CH_CHL);
                    FillSection1Data(SECTION1 + 4, EM7MeasureLead.LeadUST, EM7MeasureLead.LeadH1, EM7MeasureLead.NONE, EM7MeasureLead.NONE, EInsulation.CL);
                    FillSection1Data(SECTION1 + 5, EM7MeasureLead.LeadUST, EM7MeasureLead.LeadH1, EM7MeasureLead.NONE, EM7MeasureLead.NONE, EInsulation.CHL);
                }
 	            break;

                case EApparatus.PotentialTransformer:
                    if (Test.DTAInstrument.InstrumentConfiguration == DtaCommon.EHVMode.SingleLead)
                    {
                        FillSection1Data(SECTION1 + 0, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadH2, EM7MeasureLead.LeadX1, EM7MeasureLead.LeadUST, EInsulation.CH_CHL);
                        FillSection1Data(SECTION1 + 1, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadH2, EM7MeasureLead.LeadX1, EM7MeasureLead.LeadUST, EInsulation.CH_CHut);
                        FillSection1Data(SECTION1 + 2, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadH2, EM7MeasureLead.LeadX1, EM7MeasureLead.LeadUST, EInsulation.CH_TertU);
                        FillSection1Data(SECTION1 + 3, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadH2, EM7MeasureLead.LeadX1, EM7MeasureLead.LeadUST, EInsulation.CH_TertG);
                        FillSection1Data(SECTION1 + 4, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadH2, EM7MeasureLead.LeadX1, EM7MeasureLead.LeadUST, EInsulation.CH_TertL);
                    }
                    else
                    {
                        FillSection1Data(SECTION1 + 0, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadX1, EM7MeasureLead.LeadUST, EInsulation.CH_CHL);
                        FillSection1Data(SECTION1 + 1, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadUST, EM7MeasureLead.LeadY1, EInsulation.CH_CHut);
                        FillSection1Data(SECTION1 + 2, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadUST, EM7MeasureLead.LeadY1, EInsulation.CH_TertU);
                        FillSection1Data(SECTION1 + 3, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadX1, EM7MeasureLead.LeadUST, EM7MeasureLead.LeadY1, EInsulation.CH_TertG);
                        FillSection1Data(SECTION1 + 4, EM7MeasureLead.LeadX1, EM7MeasureLead.LeadH1, EM7MeasureLead.LeadUST, EM7MeasureLead.LeadY1, EInsulation.CH_TertL);

                    }
                break;
            }
        }
        #endregion

        #region KB support
        /// <summary>
        /// Builds and returns the text of an empty StringBuilder.
        /// </summary>
        string KbGetInputData()
        {
            StringBuilder sInputData = new StringBuilder();

            return sInputData.ToString();
        }

        void KbUpdateRatings(string sKbOutput)
        {

        }

        /// <summary>
        /// One history entry is made per test. Sessions are walked from the last index down to, but
        /// not including, the current session index. Example: 5 sessions with the current one at 2
        /// visits sessions 4 and 3.
        /// </summary>
        List<KbHistoryInfo> KbBuildHistory(int icTests)
        {
            List<KbHistoryInfo> cKbHistoryInfo = new List<KbHistoryInfo>();
            for (int iCurTestNdx = 0; iCurTestNdx < icTests; iCurTestNdx++)
            {
                cKbHistoryInfo.Add(new KbHistoryInfo());//this is a session history match up
            }

            for (int iSessNdx = m_oModel.DtaSession.Count - 1; iSessNdx > m_oModel.CurrentDtaSessionIndex; iSessNdx--)
            {
                var oHistoryTests = m_oModel.DtaSession[iSessNdx].Apparatus.ObsaroDCTests;

                for (int iCurTestNdx = 0; iCurTestNdx < cKbHistoryInfo.Count; iCurTestNdx++)
                {
                    //no match for ObsaroDC
                }
            }
            return cKbHistoryInfo;
        }
        #endregion

        #region Miscelaneous

        /// <summary>
        /// The dialog gets the grid, the display mapping and the row groups; on OK it takes the
        /// same path as the run button, with a null sender and event args.
        /// </summary>
        public override void F2RunTest()
        {
            RunTest oRunTest = new RunTest(grid1, ERowSelectionMode.Multiple, m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber, m_cGroups);
            if (oRunTest.ShowDialog() == DialogResult.OK)
            {
                RunButton_Clicked(null, null);
            }
        }

        /// <summary>
        /// Always returns two newline characters; the test plan is not read.
        /// </summary>
        string GetMessage(OverallTestPlan oTestPlan)
        {
            return "\n\n";
        }

        /// <summary>
        /// The handler reads the banner checkbox cell, not the clicked cell, so any checkbox click
        /// resyncs the 10-minute state to the Min 10 box.
        /// </summary>
        private void grid1_CheckBoxClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            // The Min 10 checkbox. Any text that bool.Parse rejects leaves the 10-minute cells
            // disabled.
            string sVal = grid1[RH1BN, C10MN].CellValue.ToString();
            bool bRet = false;
            try
            {
                bRet = bool.Parse(sVal);
            }
            catch
            {
            }
            Set10MinuteStatus(bRet);
        }

        /// <summary>
        /// Only the 10-minute resistance cells are switched; the 10-minute current and corrected
        /// columns keep their own state.
        /// </summary>
        private void Set10MinuteStatus(bool bEnabled)
        {
            // Rows 4 to 9 are the six section-1 test rows, and COHM2 is the 10-minute resistance.
            for (int iRow = 4; iRow < 10; iRow++)
            {
                grid1[iRow, COHM2].Enabled = bEnabled;
            }
        }

        private void grid1_CellClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            int iRow = e.RowIndex;
            int iCol = e.ColIndex;
        }

        /// <summary>
        /// Shows a fixed message box.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("No Movieola for ObsaroDC Test Available at this Time", "Help");
        }

        /// <summary>
        /// The base keys are built for "ObsaroDC", and the parameter is not used. Entry 1 or 3 is
        /// overwritten depending on apparatus, so the base array needs at least four entries. Each
        /// cast needs the model's Nameplate to be of the matching type.
        /// </summary>
        protected override string[] QuickHelpKeys(string sDummyParameter)
        {
            var sReturn = base.QuickHelpKeys("ObsaroDC");

			// Reads m_oModel as last set by ResyncToModel or CreateTestRows. Apparatus types with
			// no case here, including None, return the base keys unchanged.
			switch (m_oModel.ApparatusType)
			{
                case EApparatus.TwoWindingTransformer:
                case EApparatus.Autotransformer:
                case EApparatus.VoltageRegulator:
                case EApparatus.PhaseShiftingTransformer:

					sReturn[1] = ((TransformerNameplate)m_oModel.Nameplate).HelpConfigToString();
					break;
				case EApparatus.Regulator_12Lead:
					sReturn[1] = ((VoltageRegulatorNameplate)m_oModel.Nameplate).HelpConfigToString();
					break;
				case EApparatus.GrdDis:
					sReturn[3] = ((LiveTankBreakerNameplate)m_oModel.Nameplate).HelpLayoutToString();
					break;
				case EApparatus.Reactor:
					sReturn[1] = ((ReactorNameplate)m_oModel.Nameplate).HelpConfigToString();
					break;
				case EApparatus.RotatingMachinery:
					sReturn[3] = ((RMNameplate)m_oModel.Nameplate).HelpConfigToString();
					break;
				case EApparatus.SurgeArrester:
					sReturn[3] = SurgeArresterHelper.HelpLayoutToString(m_oModel);
					break;
				case EApparatus.None:
				default:
					break;
			}

			return sReturn;
		}
        #endregion
    }
}
