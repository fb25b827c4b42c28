using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

using Dta = Obsaro.ObsaroTestAssistant.Dta;

using Syncfusion.Windows.Forms.Grid;

using ArrayList = System.Collections.ArrayList;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// History panel for dry type overall tests - derives from common functionality located in 
    /// DtaTestHistoryPanelBase, and provides methods for this grid specifically.
    /// </summary>
    public class DryTypeOverallHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
    {
        #region Member Variables
        /// <summary>
        /// Selection label column; these panels use 17 and 21 instead of the 23 and 27 of the
        /// current transformer panels.
        /// </summary>
        private static readonly int CSELDESC = 17; // overall, overall tipup
        /// <summary>
        /// Choice box column in row 2. Ratings cells below use CEXPSYS, not this constant.
        /// </summary>
        private static readonly int CSELCB = 21; // overall only
        /// <summary>
        /// Stays at its default when the one-argument constructor is used, since only the
        /// two-argument one sets it.
        /// </summary>
        private EDryTypeOverall m_eOverallType;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors and Destructors
        public DryTypeOverallHistoryPanel(ETestNames eOverallTestName)
            : base(eOverallTestName)
        {
        }

        /// <summary>
        /// Stores the overall type before building the grid, because GetOverallTest and the TipUp
        /// column depend on it.
        /// </summary>
        public DryTypeOverallHistoryPanel(ETestNames eOverallTestName, EDryTypeOverall eOverallTypeType)
            : base(eOverallTestName)
        {
            m_eOverallType = eOverallTypeType;
            InitializeGrid(eOverallTypeType);
        }
        #endregion

        #region Respond to notifications from the BoundGrid class
        /// <summary>
        /// Column 25 shows only in a Pro build with a Tipup panel; every other case keeps it
        /// hidden.
        /// </summary>
        private void InitializeGrid(EDryTypeOverall eOverallTypeType)
        {
            HistoryGrid.BeginUpdate();

            bool IsTipup = false;

            HistoryGrid.HideCols[25] = true;

            if (Dta.DtaBuildType == EBuildType.Pro && eOverallTypeType == EDryTypeOverall.Tipup)
            {
                IsTipup = true;
                HistoryGrid.HideCols[25] = false;
            }

            InitializeCommonHistoryGrid(IsTipup);

            HistoryGrid.HideCols[3] = true;
            HistoryGrid.HideCols[4] = true;
            HistoryGrid.HideCols[5] = true;

            HistoryGrid.HideCols[13] = true;
            HistoryGrid.HideCols[14] = true;
            HistoryGrid.HideCols[15] = true;

            HistoryGrid.HideCols[17] = true;
            HistoryGrid.HideCols[18] = true;
            HistoryGrid.HideCols[19] = true;
            HistoryGrid.HideCols[21] = true;
            HistoryGrid.HideCols[23] = true;

            HistoryGrid.EndUpdate();
        }

        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(HistoryGrid, true);
        }

        /// <summary>
        /// Cells here use decimal bindings to the test object rather than copied values. Passing -1
        /// leaves out the second loss-factor column.
        /// </summary>
        protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
        {
            SetupLossFactorHeadings(oGrid, 5, 22, -1);

            // Trims back to the heading rows; unlike the other panels, the base resync still runs
            // when there are no sessions.
            oGrid.RowCount = s_ixRow1st - 1;
            List<DtaSession> oSessions = m_oModel.DtaSession;
            int cSessions = oSessions.Count;
            if (cSessions != 0)
            {
                //  this initializes the grid, the number of
                //  rows is equal to the number of test history sessions plus the 
                //  column heading and banner rows...
                int lastRow = oGrid.RowCount = oGrid.RowCount + cSessions;

                // the basic story on styles for cells: the unsafe value for almost everything is Y_General
                // so, any issues with the cells can be affected by the base style of the cell.
                // in every grid, everything editable is set to allow blankness of some sort
                // nothing is set here that should be editable - editability must be set elsewhere

                oGrid.SetBaseStyle( EGridBaseStyle.Y_General, GridRangeInfo.Cells( s_ixRow1st, CDAT, lastRow, CNOTES));

                // now handle special cases
                if (m_oCurrentModel != m_oModel)
                {
                    m_oCurrentModel = m_oModel;
                    m_sCurrentDesignation = string.Empty;
                }



                // set the row choice box and populate with all the valid rows
                StringCollection cRows = AllTestRows();

                // The choice list comes from stored LineId values, not from positions, so a
                // designation here is a line id.
                if (cRows != null && cRows.Count != 0)
                {
                    oGrid.SetBaseStyle(RSEL, CSELCB, EGridBaseStyle.ChoiceCombobox);

                    oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", cRows);
                    // Empty designation defaults to the first sorted line id.
                    if (m_sCurrentDesignation.Length == 0)
                        m_sCurrentDesignation = cRows[0];
                    oGrid.SetCellValue(RSEL, CSELCB, m_sCurrentDesignation);
                }
                else
                {
                    oGrid.SetCellValue(RSEL, CSELCB, SR.TestHist_NoOverallTests);
                }

                //  now fill in our test history sessions - the caller has
                //  already inserted this number of rows into the grid for this


                // Make the entire computed columns be X_GeneralLocked - no user
                // should touch the data in these columns
                oGrid.SetBaseStyle(EGridBaseStyle.X_GeneralLocked, GridRangeInfo.Cells(s_ixRow1st, 8, lastRow, 8));
                // These columns are locked across the whole range at once instead of cell by cell
                // in the loop.
                oGrid.SetBaseStyle(EGridBaseStyle.X_GeneralLocked, GridRangeInfo.Cells(s_ixRow1st, 26, lastRow, 26));
                oGrid.SetBaseStyle(EGridBaseStyle.X_GeneralLocked, GridRangeInfo.Cells(s_ixRow1st, 31, lastRow, 31));
                oGrid.SetBaseStyle(EGridBaseStyle.X_GeneralLocked, GridRangeInfo.Cells(s_ixRow1st, 33, lastRow, 33));




                // Row s_ixRow1st + ix belongs to session ix in m_oModel.DtaSession order.
                for ( int ix = 0; ix < cSessions; ix++ )
                {
                    DtaSession oSession = oSessions[ix];
                    List<DryTypeOverallTest> oTestList = GetOverallTest(oSession);

                    // Using .ToLocalTime converts a UTC time to local time; .ToUniversalTime converts from local to UTC.
                    oGrid.SetCellValue(s_ixRow1st + ix, CDAT, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());
                    if (oTestList.Count != 0)
                    {
                        // The following is true as long as m_Test corresponds to the row in the
                        // grid.  There is a separate DB table for each test type, each row 
                        // of each session corresponds to a DB table row.  The grid is built
                        // from this data structure, so identifying the proper row is very 
                        // straightforward.

                        // That said, it's all a trick to make a 2D Access table look like a
                        // 3D structure.
                        
                        DryTypeOverallTest oTest = FindOverallTest(oSession, m_sCurrentDesignation);
                        // A session with no test carrying the chosen line id keeps its row blank
                        // apart from the date.
                        if(oTest!=null)
                        {
                            int ixRow = s_ixRow1st + ix;

                            oGrid.SetDecimalBinding(ixRow, CREQTKV, this, null, oTest, "RequestedTestkV", "0.000");
                            oGrid.SetDecimalBinding(ixRow, CTKV, this, null, oTest, "TestkV", "0.000");
                        
                            oGrid.SetDecimalBinding(ixRow, CAMP1, this, null, oTest, "mA", "0.000");
                            oGrid.SetDecimalBinding(ixRow, CWAT1, this, null, oTest, "Watts", "0.000");
                            SetupLossFactorCells(oGrid, ixRow, CPFMS, -1, oTest);
                            oGrid.SetDecimalBinding(ixRow, CCAPT, this, null, oTest, "MeasuredCapacitance", "0.0");
                            // TipUp is bound only for Tipup panels; otherwise column CTIPUP stays
                            // empty.
                            if (m_eOverallType == EDryTypeOverall.Tipup) oGrid.SetDecimalBinding(ixRow, CTIPUP, this, null, oTest, "TipUp", "0.000");
                            SetupHistoryPanelRatingCells(oGrid, ixRow, CEXPSYS, oTest);
                            SetupInlineNoteCells(oGrid, ixRow, CNOTES, CNOTESBUTTON, oTest);
                        }
                    }
                }
            }

            // Runs even with zero sessions, unlike the current transformer panels.
            base.ResyncGridToModel(oGrid, bPreserveColumnWidths);
        }

        public override void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, 
                                        string sDataMember, object oTag, object oNewValue, object oOldValue )
        {
            bool bGoToOverallTest = false;
            switch (sDataMember)
            {
                case "Designation":
                    m_sCurrentDesignation = (string)oNewValue;
                    break;
                
                case "MOVE":
                    int ixSelectedRow = (int)oTag;
                    m_oModel.SelectDtaSession(ixSelectedRow);
                    DtaDispatcher.InitializeSessionNavigator();
                    bGoToOverallTest = true;
                    break;
           }

            NotifyModelResync(true); // let the base class handle everything else

            if (bGoToOverallTest)
            {
                // Returns to the test tab this panel was built for.
                MoveToTab(m_eTestName);
            }
        }

        /// <summary>
        /// Gathers distinct line ids over all sessions, skipping tests with mA of 0 or
        /// double.MinValue, then sorts them in place. Example: ids "3", "1", "3" give "1", "3".
        /// </summary>
        private StringCollection AllTestRows()
        {
            StringCollection cRows = new StringCollection();
            List<DtaSession> oSessions = m_oModel.DtaSession;

            foreach (DtaSession oSession in oSessions)
            {
                List<DryTypeOverallTest> oTestList = GetOverallTest(oSession);
                foreach (DryTypeOverallTest oTest in oTestList)
                {
                    if (oTest.mA == 0 || oTest.mA == double.MinValue)
                        continue;
                    if (!cRows.Contains(oTest.LineId))
                        cRows.Add(oTest.LineId);
                }
            }
            // ArrayList.Adapter wraps the collection without copying, so Sort reorders cRows
            // itself.
            ArrayList.Adapter(cRows).Sort();

            return cRows;
        }

        /// <summary>
        /// Matches by exact, case-sensitive LineId; returns the first match, or null when none
        /// matches.
        /// </summary>
        private DryTypeOverallTest FindOverallTest(DtaSession oSession, string sCurrentDesignation)
        {
            List<DryTypeOverallTest> oTestList = GetOverallTest(oSession);

            foreach (DryTypeOverallTest oTest in oTestList)
            {
                if (oTest.LineId.Equals(sCurrentDesignation))
                    return oTest;
            }

            return null;
        }

        /// <summary>
        /// The Overall type reads overall tests; any other type reads tipup tests.
        /// </summary>
        private List<DryTypeOverallTest> GetOverallTest(DtaSession oSession)
        {
            List<DryTypeOverallTest> oOverallTest;

            if (m_eOverallType.Equals(EDryTypeOverall.Overall))
                oOverallTest = m_oModel.GetDryTypeOverallTestList(oSession);
            else
                oOverallTest = m_oModel.GetDryTypeTipupTestList(oSession);

            return oOverallTest;
        }

        #endregion

        #region ImportExport members
        protected override void InitGridLiterals()
        {
            base.InitGridLiterals();

            // Set the banner and create the test row selection field
            SetBannerText(SR.TestPlanHist_Overall);
            SetupSelectionRow(CSELDESC, CSELCB, SR.TestPlanHist_TestRow);
        }
        #endregion

        #region Dispose and InitializeComponent

        protected override void Dispose(bool disposing)
        {
            if (disposing){ if (components != null) components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DryTypeOverallHistoryPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "DryTypeOverallHistoryPanel";
            this.Size = new System.Drawing.Size(1321, 331);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
