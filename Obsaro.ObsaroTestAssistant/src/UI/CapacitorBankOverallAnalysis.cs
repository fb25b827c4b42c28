using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;


namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class CapacitorBankOverallAnalysis : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        /* Test Results grid constants*/

        /**
            * The first row in table holding data, NOT counting the header rows.
            */
        protected const int RFIRSTDATA = 3;

        /**
            * The first header row holding "Phase A", "Phase B", etc.
            */
        protected const int RHDR1 = 1;

        /**
            * The second header row holding "%Error..", etc.
            */
        protected const int RHDR2 = 2;

        /**
            * The marker column on the left side of the grid.
            */
        protected const int CMARKER = 1;

        /**
            * The column holding autonumbers (1,2,...) at the begining of the Cap Bank grid
            */
        protected const int CBANR = 2;

        /**
            * The column containing the text of the capacitor ID (section, group, capacitor)
            */
        protected const int CCAPID = 2;

        /**
            * The column containing the label of phase A data.
            * Under the label holding "Phase A"
            */
        protected const int CPHASEA_LBL = 7;

        /**
            * Column with Phase B
            */
        protected const int CPHASEB_LBL = 9;

        /// <summary>
        /// Column with Phase C (For Single Phase Cap Banks, this column is hidden)
        /// </summary>
        protected const int CPHASEC_LBL = 11;

        /**
            * Column containing expert system message
            */
        protected const int CRATINGS = 14;

        /**
            * The number of display columns per phase.
            */
        protected const int CNUMS = 2;

        /**
            * Column containing the cap bank section
            */
        protected const int CSECTION = 3;

        /**
            * Column containing the cap bank group
            */
        protected const int CGROUP = 4;

        /**
            * Column containing the capacitor number
            */
        protected const int CUNIT = 5;

        /**
            * Column containing the capacitance for Phase A
            */
        protected const int CPHASEA_CAP = 7;

        /**
            * The Delta Capacitance column for Phase A
            */
        protected const int CPHASEA_DELTAC = 8;

        /**
            * Column with Phase B data
            */
        protected const int CPHASEB_CAP = CPHASEB_LBL;

        /**
        * The Delta Capacitance column for Phase B
        */
        protected const int CPHASEB_DELTAC = 10;


        /**
            * Column with Phase C data
            */
        protected const int CPHASEC_CAP = CPHASEC_LBL;

        /// <summary>
        /// The Delta Capacitance column for Phase C
        /// </summary>
        protected const int CPHASEC_DELTAC = 12;

        /**
        * Column containing expert system message
        */
        protected const int CEXPSYS = 14;

        /**
        * Column containing push button that displays an expert system message
        */
        protected const int CEXBUTTON = 15;

        /**
        * Column containing Tester Rating
        **/
        protected const int CTESTRATEING = 16;

        /**
        * Column containing Tester Rating Icon
        **/
        protected const int CTESTRICON = 17;

        /// <summary>
        /// Notes occupy columns 19 and 20; column 18 is a narrow spacer after the tester icon.
        /// </summary>
        protected const int CNOTES = CTESTRICON + 2;
        protected const int CNOTESBUTTON = CTESTRICON + 3;

        /* End - Test Results grid constants */

        protected const int RBC_BANNER = 1;
        protected const int RBC_HDR1 = 2;
        /// <summary>
        /// The only data row. ResyncBalancingCurrentGridToModel uses the literal 3 for it, so the
        /// two must change together.
        /// </summary>
        protected const int RBC_DATA = 3;

        protected const int CBC_BANNER = 1;
        //Mimic the Test Results grid columns for A B C
        protected const int CBC_PHASEA = 1;
        protected const int CBC_PHASEB = 2;
        protected const int CBC_PHASEC = 3;
        protected const int CBC_DELTAI = 4;
        protected const int CBC_PCTDELTAI = 5;

        /// <summary>
        /// The 1-based number shown in column 2, counting Phase A rows only.
        /// </summary>
        private int m_iLastDisplayRowNumber;


        public CapacitorBankOverallAnalysis()
        {
            InitializeComponent();
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Grids are configured and labelled before base.OnLoad raises Load, so Load handlers
            // see them ready.
            InitializeGrid();
            InitializeGridLiterals();
            ExpandTableBanners(grid1);
            SetRunButtonEnabled(grid1);
            base.OnLoad(e);
        }

        protected override void ResyncToModel()
        {
            // Refreshed first because both grid resyncs read m_oModel.
            m_oModel = DtaDispatcher.Model;
            UpdateDateBrowser();
            ResyncSingleGridToModel(grid1, true);
            ResyncSingleGridToModel(balancingCurrentsGrid, true);
         }
        
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            if (oGrid == grid1)
            {
                ResyncOverallAnalysisGridToModel(oGrid, bPreserveColumnWidths);
            }
            else if (oGrid == balancingCurrentsGrid)
            {
                ResyncBalancingCurrentGridToModel(oGrid, bPreserveColumnWidths);
            }
        }

        #region Overall Analysis Grid and calls

        private void ResyncOverallAnalysisGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Truncating to the two header rows drops every data row from the previous resync, so
            // the Phase A pass below rebuilds the rows from nothing and an empty list leaves only
            // the headers.
            oGrid.RowCount = RFIRSTDATA - 1;    //Does not include banner row 1

            List<CapacitorBankOverallTest> oCapBanktestList = m_oModel.GetCapacitorBankOverallGroupTestList();
            List<CapacitorBankGroupAnalysisRating> oRatings = m_oModel.GetCapacitorBankGroupAnalysisRatingList();

            if (oCapBanktestList == null || oCapBanktestList.Count == 0)
            {
                return;
            }
            else
            {
                // Only Phase A rows increment the number, so it restarts here for each resync.
                m_iLastDisplayRowNumber = 0;
                DisplayPhase(oGrid, EPhaseDesignations.PhaseA, oCapBanktestList, oRatings);

                //Hide Phase B and C columns unless the cap bank is three-phase
                CapacitorBankNameplate oCapNameplate = (CapacitorBankNameplate)DtaDispatcher.Model.Nameplate;
                bool bHidePhaseBPhaseC = false;
                if (oCapNameplate.Phases != ENumPhases.Three)
                    bHidePhaseBPhaseC = true;

                // Runs on every resync, so a nameplate changed to three-phase brings columns 9 to
                // 12 back.
                oGrid.HideCols.SetRange(CPHASEB_CAP, CPHASEC_DELTAC, bHidePhaseBPhaseC);

                if (bHidePhaseBPhaseC)
                {
                    //We are done populating the Phase A data
                    return;
                }
                // B and C must run after A, since they write into rows the A pass created.
                DisplayPhase(oGrid, EPhaseDesignations.PhaseB, oCapBanktestList, oRatings);
                DisplayPhase(oGrid, EPhaseDesignations.PhaseC, oCapBanktestList, oRatings);
             }
        }
        #endregion
        #region Balancing Current Grid and calls
        private void ResyncBalancingCurrentGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Banner, header and one data row. Any extra rows are cut off, and the data row is
            // restyled each time.
            oGrid.RowCount = 3;
            oGrid.SetBaseStyle(EGridBaseStyle.Feeder2, GridRangeInfo.Row(RBC_DATA));

            //The Phase B and Phase C columns are hidden unless the cap bank is three-phase

            CapacitorBankNameplate oNamePlate = (CapacitorBankNameplate)DtaDispatcher.Model.Nameplate;
            bool bHideColumns = false;
            if (oNamePlate.Phases != ENumPhases.Three)
            {
                bHideColumns = true;
            }
            // Columns 2 and 3 hold Phase B and C; hidden for any bank that is not three-phase.
            oGrid.HideCols.SetRange(CBC_PHASEB, CBC_PHASEC, bHideColumns);

            CapacitorBankBalancingCurrents oCurrents = m_oModel.GetCapacitorBankBalancingCurrents();
            // Five decimals, e.g. 0.0123456 shows as "0.01235".
            oGrid.SetDecimalBinding(3,CBC_PHASEA, this, null, oCurrents, "PhaseA_BalancingCurrent", "0.00000");
            oGrid.SetDecimalBinding(3, CBC_PHASEB, this, null, oCurrents, "PhaseB_BalancingCurrent", "0.00000");
            oGrid.SetDecimalBinding(3, CBC_PHASEC, this, null, oCurrents, "PhaseC_BalancingCurrent", "0.00000");
            oGrid.SetDecimalBinding(3, CBC_DELTAI, this, null, oCurrents, "DeltaI", "0.00000");
            oGrid.SetDecimalBinding(3, CBC_PCTDELTAI, this, null, oCurrents, "PctDeltaI", "0.00000");
        }

        #endregion

        //This function refers to the enums Phase A, B, and C (from 1-phase up-through Three Phase cap banks)
        private void DisplayPhase(BoundGrid oGrid, EPhaseDesignations ePhaseDesignation,
                                  List<CapacitorBankOverallTest> cTestList, List<CapacitorBankGroupAnalysisRating> cRatings)
        {
            int iRow = RFIRSTDATA;      //3
            CapacitorBankGroupAnalysisRating oRating = null;
            // The section is seeded from the first entry of the whole list, not the first row of
            // this phase. Every pass seeds it the same way, so each pass lands its spacer rows on
            // the same grid rows.
            int iCurrentSection = cTestList[0].Connections.SectionNumber;
            foreach (CapacitorBankOverallTest cRow in cTestList)
            {
                if (cRow.Connections.PhaseDesignation == ePhaseDesignation)
                {
                    if (ePhaseDesignation == EPhaseDesignations.PhaseA)
                    {
                        //Phase A rows add the grid rows that Phase B and C fill in
                        oGrid.RowCount += 1;    //Creates a new row in grid where this data should appear
                        
                    }

                    // Consecutive rows of this phase are compared, so the list must be grouped by
                    // section. A section that reappears later gets another spacer row.
                    if (iCurrentSection != cRow.Connections.SectionNumber)
                    {
                        if (ePhaseDesignation == EPhaseDesignations.PhaseA)
                        {
                            //Add an additional row for violet background line between Sections
                            oGrid.SetBaseStyle(EGridBaseStyle.Empty, GridRangeInfo.Row(iRow));
                            oGrid.SetRowHeight(iRow, iRow, 5);
                            oGrid.RowCount += 1;
                        }
                        // For Phase B and C this skips the spacer row the Phase A pass created. B
                        // and C rows must come in the same order and the same section sequence as
                        // A, and there must be no more of them than A rows, because only the A
                        // pass adds grid rows.
                        iRow++;
                        iCurrentSection = cRow.Connections.SectionNumber;
                    }
                    oRating = GetAnalysisRating(cRatings, cRow.Connections);
                    FillGridRow(oGrid, iRow, cRow, oRating);
                    iRow++;
                }
            }
        }
        #region Utilities
        /// <summary>
        /// The first rating matching unit, group and section wins. Phase is not compared, so all
        /// phases of a unit share one rating. Null means the ratings and notes cells are skipped.
        /// </summary>
        private CapacitorBankGroupAnalysisRating GetAnalysisRating(List<CapacitorBankGroupAnalysisRating> cRatings, CapacitorBankConnections oConnections)
        {
            foreach (CapacitorBankGroupAnalysisRating oRating in cRatings)
            {
                if (oRating.Connections.UnitNumber == oConnections.UnitNumber &&
                    oRating.Connections.GroupNumber == oConnections.GroupNumber &&
                    oRating.Connections.SectionNumber == oConnections.SectionNumber)
                {
                    return oRating;
                }
            }
            return null;
        }

        /// <summary>
        /// Only Phase A rows get the number, the style and the identification cells. B and C rows
        /// fill only their two columns on the row A already prepared.
        /// </summary>
        private void FillGridRow(BoundGrid oGrid, int iDataRow, CapacitorBankOverallTest oTestRow, CapacitorBankGroupAnalysisRating oRating)
        {
            EPhaseDesignations ePhaseDesignation = oTestRow.Connections.PhaseDesignation;
            switch (ePhaseDesignation)
            {
                case EPhaseDesignations.PhaseA:
                    m_iLastDisplayRowNumber++;
                    oGrid.SetBaseStyle(iDataRow, CMARKER, EGridBaseStyle.Empty);
                    // Columns 6 and 13 are left out; they are the 5-pixel "Invisible" spacer
                    // columns of the layout.
                    oGrid.SetBaseStyle(EGridBaseStyle.Feeder2, GridRangeInfo.Cells(iDataRow, CNUMS, iDataRow, CUNIT));
                    oGrid.SetBaseStyle(EGridBaseStyle.Feeder2, GridRangeInfo.Cells(iDataRow, CPHASEA_CAP, iDataRow, CPHASEC_DELTAC));
                    oGrid[iDataRow, CNUMS].Text = m_iLastDisplayRowNumber.ToString();

                    string sSection, sGroup, sCapacitor;
                    GetCapIdentificationStrings(oTestRow, LocalizedStrings.SR.CapBankOverall_All, out sSection, out sGroup, out sCapacitor);
                    oGrid[iDataRow, CSECTION].Text = sSection;
                    oGrid[iDataRow, CGROUP].Text = sGroup;
                    oGrid[iDataRow, CUNIT].Text = sCapacitor;

                    oGrid.SetCellValue(iDataRow, CPHASEA_CAP, oTestRow.FormattedCapInd);
                    // %ΔC is bound with two decimals, e.g. 1.234 shows as "1.23". Edits come back
                    // through CellChanged.
                    oGrid.SetDecimalBinding(iDataRow, CPHASEA_DELTAC, this, null, oTestRow, "DeltaCapacitance", "0.00");
                    break;
                case EPhaseDesignations.PhaseB:
                    oGrid.SetCellValue(iDataRow, CPHASEB_CAP, oTestRow.FormattedCapInd);
                    oGrid.SetDecimalBinding(iDataRow, CPHASEB_DELTAC, this, null, oTestRow, "DeltaCapacitance", "0.00");
                    break;
                case EPhaseDesignations.PhaseC:
                    oGrid.SetCellValue(iDataRow, CPHASEC_CAP, oTestRow.FormattedCapInd);
                    oGrid.SetDecimalBinding(iDataRow, CPHASEC_DELTAC, this, null, oTestRow, "DeltaCapacitance", "0.00");
                    break;
            }
            // For three-phase banks the B and C passes write these cells again on the same row, so
            // the last phase processed supplies the test row the ratings cells are set up from.
            if (oRating != null)
            {
                SetupRatingCells(oGrid, iDataRow, CRATINGS, oTestRow);
                SetupInlineNoteCells(oGrid, iDataRow, CNOTES, CNOTES + 1, oRating);
            }
        }

        private void GetCapIdentificationStrings(CapacitorBankOverallTest oTestRow, string sAll_or_N_Label,
                                                 out string sSection, out string sGroup, out string sCapacitor)
        {
            int iSectionNumber = oTestRow.Connections.SectionNumber;
            int iGroupNumber = oTestRow.Connections.GroupNumber;
            int iCapacitorNumber = oTestRow.Connections.UnitNumber;

            // Int32.MinValue marks a level that covers everything, shown as the "all" label
            // instead of a number.
            if (iSectionNumber == Int32.MinValue)
                sSection = sAll_or_N_Label;
            else
                sSection = iSectionNumber.ToString();

            if (iGroupNumber == Int32.MinValue)
                sGroup = sAll_or_N_Label;
            else
                sGroup = iGroupNumber.ToString();

            if (oTestRow.Connections.UnitNumber == Int32.MinValue)
                sCapacitor = sAll_or_N_Label;
            else
                sCapacitor = iCapacitorNumber.ToString();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            // Runs on every layout pass so the stacking of the two grids follows size changes.
            this.DoNewLayoutTwoStackedGrids(balancingCurrentsGrid, grid1);
        }

        #region Initial Set Up
        private void InitializeGrid()
        {            
            grid1.BeginUpdate();
            grid1.HideRows[0] = true;   //override auto-number marker for banner row.
            grid1.HideCols[0] = true;   //override auto-number marker for capbank autonumber
            // Keeps both header rows fixed while scrolling; matches HeaderRowCount.
            grid1.Rows.FrozenCount = RFIRSTDATA - 1;
            grid1.VMargin = 15;
            // These runtime values replace the layout values of UseNewLayoutApproach and VMargin.
            grid1.UseNewLayoutApproach = true;
            grid1.RowSelectionMode = EGridRowSelectionMode.InsertRemove;
            grid1.HeaderRowCount = RFIRSTDATA - 1;  //2
            grid1.MarkerColumn = CMARKER;
            ConfigureRatingsColumns(grid1, CRATINGS, false);
            ConfigureInlineNotesCells(grid1, CNOTES);
            grid1.EndUpdate(false);

            balancingCurrentsGrid.BeginUpdate();
            balancingCurrentsGrid.HideRows[0] = true;   //old Excel-style column letters (A,B,...)
            balancingCurrentsGrid.HideCols[0] = true;   //old Excel-style row numbers (1,2,3,...)
            balancingCurrentsGrid.EndUpdate(false);
        }

        private void InitializeGridLiterals()
        {
            InitializeTestResultsGridLiterals();
            InitializeBalancingCurrentsGridLiterals();
        }

        private void InitializeTestResultsGridLiterals()
        {
            //Note - to preserve the localized text edits for these, leave grid.RangeStyles alone
            //and just affect the headers. Otherwise, bye-bye localized text!
            grid1[RHDR1, CBANR].Text = SR.CapBankOverall_CapacitorIdentification;

            // Header text comes from the session's phase designations, replacing the layout's
            // fixed "Phase A" text.
            grid1[RHDR1, CPHASEA_LBL].Text = SR.TestExCur_Phase(Dta.SessionPreferences.PhaseA_Designation);
            grid1[RHDR1, CPHASEB_LBL].Text = SR.TestExCur_Phase(Dta.SessionPreferences.PhaseB_Designation);
            grid1[RHDR1, CPHASEC_LBL].Text = SR.TestExCur_Phase(Dta.SessionPreferences.PhaseC_Designation);

            grid1[RHDR2, CBANR].Text = SR.TestPlanOverall_Num;
            grid1[RHDR2, CSECTION].Text = SR.CapBankOverall_Section;
            grid1[RHDR2, CGROUP].Text = SR.CapBankOverall_Group;
            grid1[RHDR2, CUNIT].Text = SR.CapBankOverall_Unit;

            grid1[RHDR2, CPHASEA_LBL].Text = SR.ExtRef_CapInd;
            grid1[RHDR2, CPHASEA_DELTAC].Text = SR.CapBankOverall_PctDeltaCapacitance;
            grid1[RHDR2, CPHASEB_LBL].Text = SR.ExtRef_CapInd;
            grid1[RHDR2, CPHASEB_DELTAC].Text = SR.CapBankOverall_PctDeltaCapacitance;

            grid1[RHDR2, CPHASEC_LBL].Text = SR.ExtRef_CapInd;
            grid1[RHDR2, CPHASEC_DELTAC].Text = SR.CapBankOverall_PctDeltaCapacitance;


            InitExpertSectionHeaderLiterals(RHDR1, CRATINGS, grid1, false);

            InitNoteHeaderLiteral(RHDR1, CNOTES, grid1);
        }

        private void InitializeBalancingCurrentsGridLiterals()
        {
            balancingCurrentsGrid[RBC_BANNER, CBC_BANNER].Text = SR.CapBankOverallAnalysis_BalancingCurrentsBanner;

            balancingCurrentsGrid[RBC_HDR1, CBC_PHASEA].Text = SR.TestExCur_Phase(Dta.SessionPreferences.PhaseA_Designation);
            balancingCurrentsGrid[RBC_HDR1, CBC_PHASEB].Text = SR.TestExCur_Phase(Dta.SessionPreferences.PhaseB_Designation);
            balancingCurrentsGrid[RBC_HDR1, CBC_PHASEC].Text = SR.TestExCur_Phase(Dta.SessionPreferences.PhaseC_Designation);

            balancingCurrentsGrid[RBC_HDR1, CBC_DELTAI].Text = SR.CapBankOverallAnalysis_BalancingCurrents_DeltaI;
            balancingCurrentsGrid[RBC_HDR1, CBC_PCTDELTAI].Text = SR.CapBankOverallAnalysis_BalancingCurrents_PctDeltaI;
        }
        #endregion


        #endregion

        #region ICellChangeListener
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // Every bound cell edit reports a model change without rebuilding charts; the cell
            // arguments are not used.
            bool bRecreateCharts = false;

            NotifyModelChanged(bRecreateCharts);
        }
        #endregion
    }
}
