using System;
using System.Collections.Generic;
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
    /// History panel for current transformer tests - derives from common functionality located in 
    /// DtaTestHistoryPanelBase, and provides methods for this grid specifically.
    /// </summary>
    public class CurrentTransformerHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
    {
        #region Member Variables
        /// <summary>
        /// Column of the test-row selection label; used with CSELCB to build the selection field in
        /// InitGridLiterals.
        /// </summary>
        private static readonly int CSELDESC = 23;
        /// <summary>
        /// Column of the test-row choice box in row 2; also passed as the ratings column base to
        /// ConfigureRatingsColumns and SetupHistoryPanelRatingCells.
        /// </summary>
        private static readonly int CSELCB = 27;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors and Destructors
        public CurrentTransformerHistoryPanel() 
        {
        }
        #endregion

        #region Respond to notifications from the BoundGrid class
        /// <summary>
        /// Hides the columns this panel does not fill; all changes sit between BeginUpdate and
        /// EndUpdate so the grid repaints once.
        /// </summary>
        protected override void InitializeGrid()
        {
            HistoryGrid.BeginUpdate();

            // False here, where the overall panel passes true; the flag goes to the shared setup
            // in the base class.
            InitializeCommonHistoryGrid(false);

            HistoryGrid.HideCols[3] = true;
            HistoryGrid.HideCols[4] = true;
            HistoryGrid.HideCols[5] = true;

            HistoryGrid.HideCols[13] = true;
            HistoryGrid.HideCols[14] = true;
            HistoryGrid.HideCols[15] = true;

            HistoryGrid.HideCols[17] = true;
            HistoryGrid.HideCols[18] = true;
            HistoryGrid.HideCols[19] = true;
            HistoryGrid.HideCols[25] = true;

            // Ratings columns are set relative to CSELCB, so moving the choice box also moves the
            // ratings layout.
            ConfigureRatingsColumns(HistoryGrid, CSELCB, false);

            HistoryGrid.EndUpdate();
        }

        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(HistoryGrid, true);
        }

        /// <summary>
        /// Rebuilds every session row from the model. With no sessions only the heading rows stay
        /// and the base resync is never called.
        /// </summary>
        protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
        {
            SetupLossFactorHeadings(oGrid, 5, 22, 23);

            // Cuts the grid back to the heading and banner rows first, so rows from an earlier
            // model never survive a resync.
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

                oGrid.SetBaseStyle( EGridBaseStyle.Y_General, GridRangeInfo.Cells( s_ixRow1st, CDAT, lastRow, CNOTESBUTTON));

                // now handle special cases
                if (m_oCurrentModel != m_oModel)
                {
                    // A new model object means the old designation may not exist in it, so the
                    // selection resets and is picked again below.
                    m_oCurrentModel = m_oModel;
                    m_sCurrentDesignation = string.Empty;
                }

                // set the row choice box and populate with all the valid rows
                PopulateTestRowChoiceBox();

                // The choice box is bound only when there is at least one row to offer; otherwise
                // the cell shows the no-tests text instead.
                if (m_cTestSelection.Count > 0)
                {
                    oGrid.SetBaseStyle(EGridBaseStyle.ChoiceCombobox, GridRangeInfo.Cells(RSEL, CSELCB, RSEL, CSELCB));
                    oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", m_cTestSelection);
                    // An empty designation falls back to the first entry, "1", so the rows below
                    // always look up a real test.
                    if (m_sCurrentDesignation.Length == 0)
                        m_sCurrentDesignation = m_cTestSelection[0];
                    oGrid.SetCellValue(RSEL, CSELCB, m_sCurrentDesignation);
                }
                else
                {
                    oGrid.SetCellValue(RSEL, CSELCB, SR.TestHist_NoOverallTests);
                }

                
                //  now fill in our test history sessions - the caller has
                //  already inserted this number of rows into the grid for this

                int iDta = s_ixRow1st - 1;

                // Session ix goes to grid row s_ixRow1st + ix; the "MOVE" tag later feeds
                // SelectDtaSession, so this order must match m_oModel.DtaSession.
                for ( int ix = 0; ix < cSessions; ix++ )
                {
                    iDta++;
                    DtaSession oSession = oSessions[ix];

                    // Using .ToLocalTime converts a UTC time to local time; .ToUniversalTime converts from local to UTC.
                    oGrid.SetCellValue(iDta, 2, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());
                    // Columns 1, 8, 26 and 31 are locked in every session row, even when the
                    // session has no matching test.
                    oGrid.SetBaseStyle( EGridBaseStyle.X_GeneralLocked, GridRangeInfo.Cell(iDta, 1));
                    oGrid.SetBaseStyle( EGridBaseStyle.X_GeneralLocked, GridRangeInfo.Cell(iDta, 8));
                    oGrid.SetBaseStyle( EGridBaseStyle.X_GeneralLocked, GridRangeInfo.Cell(iDta, 26));
                    oGrid.SetBaseStyle( EGridBaseStyle.X_GeneralLocked, GridRangeInfo.Cell(iDta, 31));

                    // The following is true as long as m_Test corresponds to the row in the
                    // grid.  There is a separate DB table for each test type, each row 
                    // of each session corresponds to a DB table row.  The grid is built
                    // from this data structure, so identifying the proper row is very 
                    // straightforward.

                    // That said, it's all a trick to make a 2D Access table look like a
                    // 3D structure.
                    if (m_oModel.GetLiveTankCurrentTransformerTestList(oSession).Count != 0)
                    {
                        // The designation is a 1-based position in each session's own list, so "2"
                        // means the second test of every session, not a stored id.
                        LiveTankCTTest oTest = FindCurrentTransformerTest(oSession, m_sCurrentDesignation);
                        if (oTest != null)
                        {
                            oGrid.SetCellValue(iDta, 7, m_oModel.ConvertDouble(oTest.RequestedTestkV, "0.000"));
                            oGrid.SetCellValue(iDta, 9, m_oModel.ConvertDouble(oTest.TestkV, "0.000"));
                            oGrid.SetCellValue(iDta, 21, m_oModel.ConvertDouble(oTest.CorrectionFactor, "0.00"));
                            oGrid.SetCellValue(iDta, 10, m_oModel.ConvertDouble(oTest.mA, "0.000"));
                            oGrid.SetCellValue(iDta, 11, m_oModel.ConvertDouble(oTest.Watts, "0.000"));
                            // Columns 22 and 23 match the loss-factor headings set at the top of
                            // the resync.
                            SetupLossFactorCells(oGrid, iDta, CPFMS, CPFCR, oTest);
                            oGrid.SetCellValue(iDta, 24, m_oModel.ConvertDouble(oTest.MeasuredCapacitance, "0.0"));
                            SetupHistoryPanelRatingCells(oGrid, iDta, CSELCB, oTest);
                            SetupInlineNoteCells(oGrid, iDta, CNOTES, CNOTESBUTTON, oTest);
                        }
                    }
                }

                // Runs only when sessions exist, after all cell values are written.
                base.ResyncGridToModel(oGrid, bPreserveColumnWidths);
            }
        }

        /// <summary>
        /// Offers "1" through N, where N is the count from the model's parameterless list call, not
        /// the count in any one session.
        /// </summary>
        private void PopulateTestRowChoiceBox()
        {
            m_cTestSelection.Clear();
            int cItems = m_oModel.GetLiveTankCurrentTransformerTestList().Count;
            for (int ix = 1; ix <= cItems; ix++)
                m_cTestSelection.Add(ix.ToString());
        }

        /// <summary>
        /// Returns null when the designation is empty, not a number, zero or past the end of this
        /// session's list; the row then stays blank.
        /// </summary>
        private LiveTankCTTest FindCurrentTransformerTest(DtaSession oSession, string sCurrentDesignation)
        {
            LiveTankCTTest oTest = null;

            List<LiveTankCTTest> tests = m_oModel.GetLiveTankCurrentTransformerTestList(oSession);
            try
            {
                int iDesignation = Convert.ToInt32(sCurrentDesignation);
                // Only the upper bound is checked; a value below 1 throws on indexing and the
                // catch turns that into null.
                if (iDesignation <= tests.Count)
                {
                    oTest = tests[iDesignation - 1];
                }
            }
            catch
            {
                // Failing here is innocuous
            }

            return oTest;
        }

        /// <summary>
        /// "Designation" stores the new choice; "MOVE" selects the session whose index is in the
        /// tag and then opens its test tab.
        /// </summary>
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

            // The resync must run before the tab switch so the grid reflects the newly chosen
            // designation or session.
            NotifyModelResync(true); // let the base class handle everything else
            
            if (bGoToOverallTest)
            {
                MoveToTab(ETestNames.CurrentTransformerOverall);
            }
        }



        #endregion

        #region ImportExport members
        /// <summary>
        /// Base literals come first, then the banner and the selection field at CSELDESC and
        /// CSELCB.
        /// </summary>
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
            // CurrentTransformerHistoryPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CurrentTransformerHistoryPanel";
            this.Size = new System.Drawing.Size(1296, 655);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
