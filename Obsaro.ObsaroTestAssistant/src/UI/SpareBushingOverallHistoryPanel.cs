/*
 * Shows a history grid with one row per test session, filled with the spare bushing overall test
 * values for one chosen line designation. ResyncToModel takes the dispatcher's current model and
 * hands off to ResyncGridToModel. That method rebuilds the rows and fills a popup with the sorted
 * designations that AllTestRows finds. For each session it then binds the cells of the test that
 * FindOverallTest matches. Edits and popup picks come back through CellChanged, which updates
 * m_sCurrentDesignation or selects another session, then asks for a fresh resync.
 * m_sCurrentDesignation and m_oCurrentModel keep their values between resyncs.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using log4net;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class SpareBushingOverallHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
    {
        /// <summary>
        /// Column indexes of the selection row's label and its designation popup, both placed on
        /// row RSEL.
        /// </summary>
        private const int CSELDESC = 17;
        private const int CSELCB = 21;

        private IContainer components;
        /// <summary>
        /// Chooses which test list the switch statements read; SpareBushingOverallHistory1 is the
        /// only value those switches handle.
        /// </summary>
        EMiscTestPanels m_ePanel = EMiscTestPanels.SpareBushingOverallHistory1;

        public SpareBushingOverallHistoryPanel(EMiscTestPanels ePanel, ETestNames eOverallTestName) : base(eOverallTestName)
        {
            m_ePanel = ePanel;
            // m_eTestName is the tab that CellChanged returns to after a session move.
            m_eTestName = eOverallTestName;
        }
        #region MAIN RESYNC METHODS

        protected override void ResyncToModel()
        {
            // Re-read on every resync, so a model swapped in the dispatcher is picked up and can
            // then be detected against m_oCurrentModel.
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(HistoryGrid, true);
        }

        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Headings for the loss factor columns are set up first, so the per-row cells from
            // SetupLossFactorCells fall under matching headings.
            SetupLossFactorHeadings(oGrid, RHHD2, CPFMS, CPFCR);

            // Trims the grid back to its header rows before adding one row per session; e.g. with
            // s_ixRow1st = 5 and 3 sessions, RowCount becomes 4, then 7, and ixLastRow 7 is the
            // last data row.
            oGrid.RowCount = s_ixRow1st - 1;
            List<SFRA6DataModel.DtaSession> oSessionList = m_oModel.DtaSession;
            int nSessionCt = oSessionList.Count;
            if (nSessionCt != 0)
            {
                int ixLastRow = oGrid.RowCount += nSessionCt;

                // Clear any possible left-over content in the data region.
                // It's easier to clear then have logic to cover all the unusual cases
                // where left-over content could exist.
                oGrid.SetBaseStyle(EGridBaseStyle.DarkText, GridRangeInfo.Cells(s_ixRow1st, 2, ixLastRow, 32));

                // A different model object may not contain the old designation, so it is cleared
                // and the first available one is chosen below.
                if (m_oCurrentModel != m_oModel)
                {
                    m_oCurrentModel = m_oModel;
                    m_sCurrentDesignation = string.Empty;
                }



                StringCollection sTestRows = AllTestRows();
                if (sTestRows != null && sTestRows.Count != 0)
                {
                    oGrid.SetBaseStyle(RSEL, CSELCB, EGridBaseStyle.Popup);
                    oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", sTestRows);
                    // An empty designation falls back to the first entry of the sorted list.
                    if (m_sCurrentDesignation.Length == 0)
                    {
                        m_sCurrentDesignation = sTestRows[0];
                    }
                    oGrid.SetCellValue(RSEL, CSELCB, m_sCurrentDesignation);
                }
                else
                {
                    // With no usable tests the popup cell only shows a message, and
                    // m_sCurrentDesignation keeps its value.
                    oGrid.SetCellValue(RSEL, CSELCB, SR.TestHist_NoOverallTests);
                }

                // These four columns get the data-value style after the dark-text reset above,
                // which covered columns 2 to 32.
                oGrid.SetBaseStyle(EGridBaseStyle.DataValues, GridRangeInfo.Cells(s_ixRow1st, 8, ixLastRow, 8));
                oGrid.SetBaseStyle(EGridBaseStyle.DataValues, GridRangeInfo.Cells(s_ixRow1st, 26, ixLastRow, 26));
                oGrid.SetBaseStyle(EGridBaseStyle.DataValues, GridRangeInfo.Cells(s_ixRow1st, 31, ixLastRow, 31));
                oGrid.SetBaseStyle(EGridBaseStyle.DataValues, GridRangeInfo.Cells(s_ixRow1st, 33, ixLastRow, 33));

                for (int ixRow = 0; ixRow < nSessionCt; ++ixRow)
                {
                    var oSession = oSessionList[ixRow];
                    List<SpareBushingOverallTest> oOverallTestList = null;
                    switch (m_ePanel)
                    {
                        case EMiscTestPanels.SpareBushingOverallHistory1:
                            oOverallTestList = m_oModel.GetSpareBushingOverallTestList(oSession);
                            break;
                    }

                    // The date is written for every session, even when no matching test exists, so
                    // each row shows which session it belongs to.
                    oGrid.SetCellValue(s_ixRow1st + ixRow, CDAT, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());
                    if (oOverallTestList.Count != 0)
                    {
                        // Only one test per session is shown: the first one whose line designation
                        // equals the current selection.
                        var oOverallTest = FindOverallTest(oOverallTestList, m_sCurrentDesignation);
                        if (oOverallTest != null)
                        {
                            var ixOverallRow = s_ixRow1st + ixRow;
                            // Passing this as listener routes edits of these bound values back
                            // through CellChanged; the strings set the displayed decimal places.
                            oGrid.SetDecimalBinding(ixOverallRow, CREQTKV, this, null, oOverallTest, "RequestedTestkV", "0.000");
                            oGrid.SetDecimalBinding(ixOverallRow, CTKV, this, null, oOverallTest, "TestkV", "0.000");
                            oGrid.SetDecimalBinding(ixOverallRow, CCFCT, this, null, oOverallTest, "CorrectionFactor", "0.00");
                            oGrid.SetDecimalBinding(ixOverallRow, CAMP1, this, null, oOverallTest, "mA", "0.000");
                            oGrid.SetDecimalBinding(ixOverallRow, CWAT1, this, null, oOverallTest, "Watts", "0.000");

                            SetupLossFactorCells(oGrid, ixOverallRow, CPFMS, CPFCR, oOverallTest);

                            oGrid.SetDecimalBinding(ixOverallRow, CCAPT, this, null, oOverallTest, "MeasuredCapacitance", "0.0");

                            SetupHistoryPanelRatingCells(oGrid, ixOverallRow, CEXPSYS, oOverallTest);
                            // Notes go in the same row as the values, using both the notes text
                            // column and its button column.
                            SetupInlineNoteCells(oGrid, s_ixRow1st + ixRow, CNOTES, CNOTESBUTTON, oOverallTest);
                        }
                    }
                }
            }

            // Invoke the base class to complete the resync.
            base.ResyncGridToModel(oGrid, bPreserveColumnWidths);
        }

        /// <summary>
        /// Receives every edit from bound cells, since the bindings above pass this as listener.
        /// "Designation" comes from the popup and "MOVE" carries a session index in oTag. Any other
        /// data member only triggers the resync.
        /// </summary>
        public override void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bMovingSessions = false;
            switch (sDataMember)
            {
                case "Designation":
                    m_sCurrentDesignation = (string)oNewValue;
                    break;
                case "MOVE":
                    int ixSession = (int)oTag;
                    // Selecting the session and reinitializing the navigator must come before the
                    // resync, so the rebuilt grid reflects the newly selected session.
                    m_oModel.SelectDtaSession(ixSession);
                    DtaDispatcher.InitializeSessionNavigator();
                    bMovingSessions = true;
                    break;
            }
            NotifyModelResync(true);

            if (bMovingSessions) // Has to be after resync.
            {
                MoveToTab(m_eTestName);
            }
        }

        #endregion

        #region Grid Helpers

        /// <summary>
        /// Builds the popup choices: the distinct LineId values of tests whose TestkV is neither 0
        /// nor double.MinValue, gathered across all sessions. E.g. tests with LineIds B, A, B give
        /// the list A, B.
        /// </summary>
        private StringCollection AllTestRows()
        {
            StringCollection sTestRows = new StringCollection();
            List<DtaSession> sessions = m_oModel.DtaSession;
            List<SpareBushingOverallTest> oOverallTestList = null;

            foreach (DtaSession oSession in sessions)
            {
                oOverallTestList = null;
                switch (m_ePanel)
                {
                    case EMiscTestPanels.SpareBushingOverallHistory1:
                        oOverallTestList = m_oModel.GetSpareBushingOverallTestList(oSession);
                        break;
                }
                
                foreach (SpareBushingOverallTest oOverallTest in oOverallTestList)
                {
                    if (oOverallTest.TestkV != 0.0 && oOverallTest.TestkV != double.MinValue)
                    {
                        // StringCollection.Contains is a linear search; it keeps each designation
                        // once even when several sessions tested it.
                        if (!sTestRows.Contains(oOverallTest.LineId))
                        {
                            sTestRows.Add(oOverallTest.LineId);
                        }
                    }
                }
            }
            // ArrayList.Adapter wraps the collection without copying it, so Sort orders sTestRows
            // in place with the default comparer.
            ArrayList.Adapter(sTestRows).Sort();
            return sTestRows;
        }

        /// <summary>
        /// Applies the same TestkV filter as AllTestRows, so any designation offered in the popup
        /// can be found again here. Returns null when no test in this session matches.
        /// </summary>
        SpareBushingOverallTest FindOverallTest(List<SpareBushingOverallTest> oOverallTestList, string sCurrentDesignation)
        {
            foreach (SpareBushingOverallTest oOverallTest in oOverallTestList)
            {
                // Equals is an ordinal, case-sensitive comparison, so designations must match
                // exactly.
                if (oOverallTest.TestkV != 0.0 && oOverallTest.TestkV != double.MinValue && oOverallTest.LineId.Equals(sCurrentDesignation))
                {
                    return oOverallTest;
                }
            }
            return null;
        }

        /// <summary>
        /// BeginUpdate and EndUpdate batch the column changes into a single repaint after the
        /// common history layout is built.
        /// </summary>
        protected override void InitializeGrid()
        {
            HistoryGrid.BeginUpdate();
            InitializeCommonHistoryGrid(true);
            // Hides the spare, second and third measurement, and tip-up columns, leaving one
            // kV/mA/watts set per row.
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
            HistoryGrid.EndUpdate();
        }

        #endregion

        protected override void InitGridLiterals()
        {
            // Base literals are set first; the banner and selection row texts are then added for
            // this panel.
            base.InitGridLiterals();
            
            SetBannerText(SR.TestPlanHist_Overall);
            SetupSelectionRow(CSELDESC, CSELCB, SR.TestPlanHist_TestRow);
        }
        
        /// <summary>
        /// Releases the designer component container before the base panel disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SpareBushingOverallHistoryPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "SpareBushingOverallHistoryPanel";
            this.Size = new System.Drawing.Size(1476, 827);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
