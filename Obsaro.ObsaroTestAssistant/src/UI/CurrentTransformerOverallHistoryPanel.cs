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
    /// History panel for current transformer overall tests - derives from common functionality located in 
    /// DtaTestHistoryPanelBase, and provides methods for this grid specifically.
    /// </summary>
    public class CurrentTransformerOverallHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
    {
        #region Member Variables
        /// <summary>
        /// Column of the test-row selection label in row 2.
        /// </summary>
        private static readonly int CSELDESC = 23; // overall, overall tipup
        /// <summary>
        /// Column of the test-row choice box; also the base column for the ratings cells.
        /// </summary>
        private static readonly int CSELCB = 27;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors and Destructors
        public CurrentTransformerOverallHistoryPanel() 
        {
        }
        #endregion

        #region Respond to notifications from the BoundGrid class
        protected override void InitializeGrid()
        {
            HistoryGrid.BeginUpdate();

            // True here, where the current transformer panel passes false; the flag goes to the
            // shared base setup.
            InitializeCommonHistoryGrid(true);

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

            // True here matches the flag given to InitializeCommonHistoryGrid above.
            ConfigureRatingsColumns(HistoryGrid, CSELCB, true);

            HistoryGrid.EndUpdate();
        }

        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(HistoryGrid, true);
        }

        /// <summary>
        /// With no sessions only the heading rows remain and the base resync is skipped.
        /// </summary>
        protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
        {
            SetupLossFactorHeadings(oGrid, 5, 22, 23);

            // Trims back to the heading and banner rows before new session rows are added.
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
                    // Switching models clears the designation so it is picked again from the new
                    // list.
                    m_oCurrentModel = m_oModel;
                    m_sCurrentDesignation = string.Empty;
                }

                // set the row choice box and populate with all the valid rows
                PopulateTestRowChoiceBox();

                if (m_cTestSelection.Count > 0)
                {
                    oGrid.SetBaseStyle(EGridBaseStyle.ChoiceCombobox, GridRangeInfo.Cells(RSEL, CSELCB, RSEL, CSELCB));
                    oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", m_cTestSelection);
                    // An empty designation defaults to "1", the first entry in the choice list.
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

                // Grid row s_ixRow1st + ix holds session ix, keeping the "MOVE" tag and
                // SelectDtaSession index in step.
                for ( int ix = 0; ix < cSessions; ix++ )
                {
                    iDta++;
                    DtaSession oSession = oSessions[ix];

                    // Using .ToLocalTime converts a UTC time to local time; .ToUniversalTime converts from local to UTC.
                    oGrid.SetCellValue(iDta, 2, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());
                    oGrid.SetBaseStyle( EGridBaseStyle.X_GeneralLocked, GridRangeInfo.Cell(iDta, 1));
                    oGrid.SetBaseStyle( EGridBaseStyle.X_GeneralLocked, GridRangeInfo.Cell(iDta, 8));
                    oGrid.SetBaseStyle( EGridBaseStyle.X_GeneralLocked, GridRangeInfo.Cell(iDta, 26));
                    oGrid.SetBaseStyle( EGridBaseStyle.X_GeneralLocked, GridRangeInfo.Cell(iDta, 31));

                    if (m_oModel.GetCurrentTransformerOverallTestList(oSession).Count != 0)
                    {
                        // The designation is read as a 1-based position in this session's overall
                        // test list.
                        CurrentTransformerOverallTest oTest = FindCurrentTransformerOverallTest(oSession, m_sCurrentDesignation);
                        if (oTest != null)
                        {
                            oGrid.SetCellValue(iDta, 7, m_oModel.ConvertDouble(oTest.RequestedTestkV, "0.000"));
                            oGrid.SetCellValue(iDta, 9, m_oModel.ConvertDouble(oTest.TestkV, "0.000"));
                            oGrid.SetCellValue(iDta, 21, m_oModel.ConvertDouble(oTest.CorrectionFactor, "0.00"));
                            oGrid.SetCellValue(iDta, 10, m_oModel.ConvertDouble(oTest.mA, "0.000"));
                            oGrid.SetCellValue(iDta, 11, m_oModel.ConvertDouble(oTest.Watts, "0.000"));
                            SetupLossFactorCells(oGrid, iDta, CPFMS, CPFCR, oTest);
                            oGrid.SetCellValue(iDta, 24, m_oModel.ConvertDouble(oTest.MeasuredCapacitance, "0.0"));
                            SetupHistoryPanelRatingCells(oGrid, iDta, CSELCB, oTest);
                            SetupInlineNoteCells(oGrid, iDta, CNOTES, CNOTESBUTTON, oTest);
                        }
                    }
                }

                base.ResyncGridToModel(oGrid, bPreserveColumnWidths);
            }
        }

        private void PopulateTestRowChoiceBox()
        {
            m_cTestSelection.Clear();
            int cItems = m_oModel.GetCurrentTransformerOverallTestList().Count;
            for (int ix = 1; ix <= cItems; ix++)
                m_cTestSelection.Add(ix.ToString());
        }

        /// <summary>
        /// Returns null on an empty or non-numeric designation, on zero, or on a designation past
        /// the list end.
        /// </summary>
        private CurrentTransformerOverallTest FindCurrentTransformerOverallTest(DtaSession oSession, string sCurrentDesignation)
        {
            CurrentTransformerOverallTest oTest = null;

            List<CurrentTransformerOverallTest> tests = m_oModel.GetCurrentTransformerOverallTestList(oSession);
            try
            {
                int iDesignation = Convert.ToInt32(sCurrentDesignation);
                // A value below 1 passes this check, throws on indexing, and is caught, giving
                // null.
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
        /// "MOVE" opens the overall test's tab after selecting the session.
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

            // Resync comes before moving tabs so the new session or selection is already shown.
            NotifyModelResync(true); // let the base class handle everything else
            
            if (bGoToOverallTest)
            {
                MoveToTab(ETestNames.CurrentTransformerOverall);
            }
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
            // CurrentTransformerOverallHistoryPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CurrentTransformerOverallHistoryPanel";
            this.Size = new System.Drawing.Size(1296, 655);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
