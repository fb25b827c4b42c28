using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// History panel for potential transformer overall tests; one grid row per session, showing the
    /// test at the position picked in the test row selector.
    /// </summary>
    public class PotentialTransformerOverallHistoryPanel : ObsaroTestAssistant.UI.DtaTestHistoryPanelBase, ICellChangeListener
    {
        #region Constants

        /// <summary>
        /// Column that holds the "test row" caption in selection row 2.
        /// </summary>
        private const int CSELDESC = 23;
        /// <summary>
        /// Column of the test row selector; the ratings columns are also laid out from this index.
        /// </summary>
        private const int CSELCB = 27;
        #endregion

        #region Fields

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor( )

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PotentialTransformerOverallHistoryPanel()
        {
        }

        #endregion

        #region Instance/protected methods

        /// <summary>
        /// Hides the common history columns this test type does not fill, then lays out the ratings
        /// columns.
        /// </summary>
        protected override void InitializeGrid()
        {
            HistoryGrid.BeginUpdate();

            InitializeCommonHistoryGrid(true);

            // These indices assume the column layout built by InitializeCommonHistoryGrid; call it
            // first.
            HistoryGrid.HideCols[CSPR1] = true;
            HistoryGrid.HideCols[CSPR2] = true;
            HistoryGrid.HideCols[CSPR3] = true;
            HistoryGrid.HideCols[CTKV2] = true;
            HistoryGrid.HideCols[CAMP2] = true;
            HistoryGrid.HideCols[CWAT2] = true;
            HistoryGrid.HideCols[CTKV3] = true;
            HistoryGrid.HideCols[CAMP3] = true;
            HistoryGrid.HideCols[CWAT3] = true;
            HistoryGrid.HideCols[CTIPUP] = true;

            ConfigureRatingsColumns(HistoryGrid, CSELCB,true);
 
             HistoryGrid.EndUpdate();
        }

        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            base.ResyncSingleGridToModel(HistoryGrid, true);
        }

        /// <summary>
        /// Populate the data into the grid.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            SetupLossFactorHeadings(oGrid, RHHD2, CPFMS, CPFCR);
            // Trims the grid back to its heading rows so that rows left from an earlier, longer
            // session list are dropped.
            oGrid.RowCount = s_ixRow1st - 1;

            List<DtaSession> oSessions = m_oModel.DtaSession;
            int nxSessions = oSessions.Count;
            if(nxSessions != 0)
            {
                // The line above sets the row count to 4 and must be counted on for the math below

                int ixLastLine = oGrid.RowCount += nxSessions;

                // The data style runs only to column 33, the last note column written by
                // SetupInlineNoteCells.
                oGrid.SetBaseStyle(EGridBaseStyle.Data, GridRangeInfo.Cells(s_ixRow1st, 2, ixLastLine, 33)); 

                // A new model makes the old designation meaningless, so it is cleared and falls
                // back to the first entry below.
                if (m_oCurrentModel != m_oModel)
                {
                    m_oCurrentModel = m_oModel;
                    m_sCurrentDesignation = string.Empty;
                }

                PopulateTestRowChoiceBox();
                if (m_cTestSelection.Count > 0)
                {
                    oGrid.SetBaseStyle(EGridBaseStyle.Option, GridRangeInfo.Cells(RSEL, CSELCB, RSEL, CSELCB));
                    oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", m_cTestSelection);

                    // Empty means no choice has been made yet; "1" is picked so the grid always
                    // shows some test.
                    if (m_sCurrentDesignation.Length == 0)
                    {
                        m_sCurrentDesignation = m_cTestSelection[0];
                    }

                    oGrid.SetCellValue(RSEL, CSELCB, m_sCurrentDesignation);
                }
                else
                {
                    // With no tests defined, the selector shows a message instead of a choice
                    // list, and every data row stays blank.
                    oGrid.SetCellValue(RSEL, CSELCB, SR.TestHist_NoOverallTests);
                }

                for (int ixSession = 0; ixSession < nxSessions; ++ixSession)
                {
                    DtaSession oSession = oSessions[ixSession];
                    // Session 0 lands on s_ixRow1st, so the last session lands on ixLastLine.
                    int ixLine = s_ixRow1st + ixSession;
                    oGrid.SetCellValue(ixLine, CDAT, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());

                    oGrid.SetBaseStyle(EGridBaseStyle.Disabled, GridRangeInfo.Cell(ixLine, 1));
                    oGrid.SetBaseStyle(EGridBaseStyle.Disabled, GridRangeInfo.Cell(ixLine, 8));
                    oGrid.SetBaseStyle(EGridBaseStyle.Disabled, GridRangeInfo.Cell(ixLine, 26));
                    oGrid.SetBaseStyle(EGridBaseStyle.Disabled, GridRangeInfo.Cell(ixLine, 31));

                    // A session with no tests leaves its row showing only the date.
                    if (m_oModel.GetPotentialTransformerOverallTestList(oSession).Count > 0)
                    {
                        // The designation is a 1-based position, so a session with fewer tests
                        // than that number gets a blank row.
                        PotentialTransformerOverallTest oRow = FindPotentialTransformerOverallTest(oSession, m_sCurrentDesignation);
                        if (oRow != null)
                        {
                            oGrid.SetCellValue(ixLine, CREQTKV, m_oModel.ConvertDouble(oRow.RequestedTestkV, "0.000"));
                            oGrid.SetCellValue(ixLine, CTKV, m_oModel.ConvertDouble(oRow.TestkV, "0.000"));
                            oGrid.SetCellValue(ixLine, CCFCT, m_oModel.ConvertDouble(oRow.CorrectionFactor, "0.00"));
                            oGrid.SetCellValue(ixLine, CAMP1, m_oModel.ConvertDouble(oRow.mA, "0.000"));
                            oGrid.SetCellValue(ixLine, CWAT1, m_oModel.ConvertDouble(oRow.Watts, "0.000"));
                            SetupLossFactorCells(oGrid, ixLine, CPFMS, CPFCR, oRow);
                            oGrid.SetCellValue(ixLine, CCAPT, m_oModel.ConvertDouble(oRow.MeasuredCapacitance, "0.0"));
                            SetupHistoryPanelRatingCells(oGrid, ixLine, CSELCB, oRow);
                            SetupInlineNoteCells(oGrid, ixLine, CNOTES, CNOTESBUTTON, oRow);
                        }
                    }
                }
             
                // Runs only when there is at least one session.
                base.ResyncGridToModel(oGrid, bPreserveColumnWidths);
            }
        }

        /// <summary>
        /// Manage the populate of the choice list that shows all defined potential transformer overall tests... we do this by
        /// filling an array of sequential 1..n entries and presenting to the row designator.
        /// </summary>
        private void PopulateTestRowChoiceBox()
        {
            // Entries are 1-based position strings, "1" to "n", where n is the model's total test
            // count; FindPotentialTransformerOverallTest turns them back into a list index.
            m_cTestSelection.Clear();
            int ixCount = m_oModel.GetPotentialTransformerOverallTestList().Count;
            for (int ixRow = 1; ixRow <= ixCount; ixRow++)
            {
                m_cTestSelection.Add(ixRow.ToString());
            }
        }

        /// <summary>
        /// Specialized method to search the session's potential transformer overall tests for the one
        /// selected by the test row designation.
        /// </summary>
        /// <param name="oSession">The session for which to look</param>
        /// <param name="sCurrentDesignation">The CBox selection selecting</param>
        /// <returns>The test if one matches or null.</returns>
        private PotentialTransformerOverallTest FindPotentialTransformerOverallTest(DtaSession oSession, string sCurrentDesignation)
        {
            // Example: the designation "2" gives cTests[1], and "5" against three tests gives
            // null.
            PotentialTransformerOverallTest result = null;
            List<PotentialTransformerOverallTest> cTests = m_oModel.GetPotentialTransformerOverallTestList(oSession);

            try
            {
                // A designation that is not a number, such as the no-tests message, throws and is
                // caught below, which yields null.
                int testSelection = Convert.ToInt32(sCurrentDesignation);

                // Zero or a negative number passes this check and then throws on the index; the
                // catch turns that into null as well.
                if (testSelection <= cTests.Count)
                {
                    result = cTests[testSelection - 1];
                }
            }
            catch
            {
                // An invalid test selection yields no test.
            }

            return result;
        }


        /// <summary>
        /// Callback from the grid.  We are looking for the test row selector and for a MOVE request.
        /// For the selector, we update our internal state string and then force a resync to the grid
        /// to change the contents of the display.  For MOVE we move to the indicated session.
        /// </summary>
        /// <param name="oSrcGrid">The grid notifying us.</param>
        /// <param name="sDataMember">The bound member that changed.</param>
        public override void CellChanged(BoundGrid oSrcGrid,
                                         int ixRow,
                                         int ixCol,
                                         object oDataSource,
                                         string sDataMember,
                                         object oTag,
                                         object oNewValue,
                                         object oOldValue)
        {
            bool bMoveToDataTab = false;
            switch (sDataMember)
            {
                case "Designation":
                    // Only the state is stored here; NotifyModelResync below redraws the rows with
                    // the new choice.
                    m_sCurrentDesignation = (string)oNewValue;
                    break;
                case "MOVE":
                    // For MOVE the tag carries the session index, which is selected before the
                    // navigator is rebuilt.
                    int ixMove = (int)oTag;
                    m_oModel.SelectDtaSession(ixMove);
                    DtaDispatcher.InitializeSessionNavigator();
                    bMoveToDataTab = true;
                    break;
            }
            // Runs for every change, including unlisted members, so the grid is always redrawn
            // after an edit.
            NotifyModelResync(true);

            if (bMoveToDataTab)
            {
                // Switches tabs only after the resync, so the data tab opens on the newly selected
                // session.
                MoveToTab(ETestNames.PotentialTransformerOverall);
            }
        }

        /// <summary>
        /// Initializes the banner text and the test row selection literals.
        /// </summary>
        protected override void InitGridLiterals()
        {
            base.InitGridLiterals();

            SetBannerText(SR.TestPlanHist_Overall);
            SetupSelectionRow(CSELDESC, CSELCB, SR.TestPlanHist_TestRow);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Boilerplate generated code.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // PotentialTransformerOverallHistoryPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Margin = new System.Windows.Forms.Padding(4);
            Name = "PotentialTransformerOverallHistoryPanel";
            Size = new System.Drawing.Size(1296, 655);
            ResumeLayout(false);
        }

        #endregion
    }
}
