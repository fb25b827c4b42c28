/*
 * Shows surge arrester test history as a grid with one row per session in the model, filtered to a
 * single arrester location picked from a choice cell in the selection row. InitializeGrid applies
 * the common grid layout and hides the columns this panel does not use. InitGridLiterals writes
 * the banner, the selection label and the header texts, and ResyncGridToModel rebuilds the rows
 * from m_oModel. Cell edits come back through CellChanged: a location pick is stored in
 * m_sCurrentDesignation, and a move click selects that session. Both then request a model resync,
 * so the grid is rebuilt using the new state.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// The panel implements ICellChangeListener and passes itself as the listener in each binding,
    /// so edits to bound cells reach CellChanged.
    /// </summary>
    public class SurgeArrestHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Column indexes for serial number, manufacturer and rated voltage; the location selection
        /// cells are addressed by CSELDESC and CSELCB on row RSEL.
        /// </summary>
        const int CSNUM = 3;
        const int CMFGR = 4;
        const int CVOLT = 5;
        const int CSELDESC = 9; // Location choice label cell
        const int CSELCB = 11;  // Location choice cell
        const string DataMemberMove = "MOVE"; // the move button's data member (SetMoveToTest)

        public SurgeArrestHistoryPanel()
        {
            InitializeComponent();
        }

        protected override void InitializeGrid()
        {
            // BeginUpdate and EndUpdate bracket all the column changes so the grid applies them as
            // one batch.
            HistoryGrid.BeginUpdate();

            base.InitializeCommonHistoryGrid(true);

            // Hide "ABC CNote" columns
            base.HistoryGrid.HideCols[21] = true;

            // Hide "Power Factor" columns
            base.HistoryGrid.HideCols[13] = true;
            base.HistoryGrid.HideCols[14] = true;
            base.HistoryGrid.HideCols[15] = true;

            // Hide "Capacitance" columns
            base.HistoryGrid.HideCols[17] = true;
            base.HistoryGrid.HideCols[18] = true;
            base.HistoryGrid.HideCols[19] = true;

            base.HistoryGrid.HideCols[22] = true;
            base.HistoryGrid.HideCols[23] = true;
            base.HistoryGrid.HideCols[24] = true;
            base.HistoryGrid.HideCols[25] = true;

            // Show Mode column
            base.HistoryGrid.HideCols[CMODE] = false;

            HistoryGrid.EndUpdate();
        }

        /// <summary>
        /// As a rule, this is not an optimal function to use.
        /// Normally, NotifyModelResync() and ResyncModel() is the way to go.
        /// </summary>
        protected override void ResyncToModel()
        {
            // The model is refetched from the dispatcher first, because ResyncGridToModel reads
            // m_oModel rather than the dispatcher.
            m_oModel = DtaDispatcher.Model;
            base.ResyncSingleGridToModel(HistoryGrid, true);
        }

        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Cuts the grid back to the rows above s_ixRow1st, which drops the session rows from
            // the previous resync before new ones are added.
            oGrid.RowCount = s_ixRow1st - 1;
            List<DtaSession> oDtaSessions = m_oModel.DtaSession;
            int ixSession, nSessions = oDtaSessions.Count;
            int nLastRow;

            // With no sessions, only the header rows remain, and neither the selection cell nor
            // the base resync is touched.
            if (nSessions != 0)
            {
                // Session ixSession goes on row s_ixRow1st + ixSession. For example, if s_ixRow1st
                // were 4 and there were 3 sessions, RowCount becomes 3 + 3 = 6 and rows 4 to 6
                // hold the sessions.
                oGrid.RowCount = nLastRow = oGrid.RowCount + nSessions;
                oGrid.SetBaseStyle(EGridBaseStyle.LeftAlignFmt, GridRangeInfo.Cells(s_ixRow1st, 2, nLastRow, 32));
                oGrid.SetBaseStyle(EGridBaseStyle.Button, GridRangeInfo.Cells(s_ixRow1st, 8, nLastRow, 8));
                oGrid.SetBaseStyle(EGridBaseStyle.Button, GridRangeInfo.Cells(s_ixRow1st, 26, nLastRow, 26));
                oGrid.SetBaseStyle(EGridBaseStyle.Button, GridRangeInfo.Cells(s_ixRow1st, 31, nLastRow, 31));

                // When a different model object arrives, the remembered designation is cleared so
                // a location from the old model is not looked up in the new one.
                if (m_oCurrentModel != m_oModel)
                {
                    m_oCurrentModel = m_oModel;
                    m_sCurrentDesignation = string.Empty;
                }

                System.Collections.Specialized.StringCollection oDesignations;

                // Surge Arrester Designations (Location choice)
                oDesignations = m_oModel.BuildArresterLocations();
                // A non-empty location list turns the selection cell into a bound choice list. An
                // empty designation then defaults to the first location, so every row below is
                // filtered by a real location.
                if ((oDesignations != null) && (oDesignations.Count > 0))
                {
                    oGrid.SetBaseStyle(EGridBaseStyle.Windows, GridRangeInfo.Cells(RSEL, CSELCB, RSEL, CSELCB));
                    oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", oDesignations);

                    if (m_sCurrentDesignation.Length == 0)
                        m_sCurrentDesignation = oDesignations[0];

                    oGrid.SetCellValue(RSEL, CSELCB, m_sCurrentDesignation);
                }
                else
                {
                    // There are no surge arresters defined - must model as string
                    oGrid.SetCellValue(RSEL, CSELCB, SR.TestHist_NoSurgeArresterTests);
                }


                // ------------------------------------------------------------
                //  Generate history grid rows
                // ------------------------------------------------------------
                for (ixSession = 0; ixSession < nSessions; ixSession++)
                {
                    DtaSession oDtaSession = oDtaSessions[ixSession];
                    List<SurgeArresterTest> oSATests;

                    oSATests = oDtaSession.Apparatus.SurgeArresterTests;
                    oGrid.SetCellValue(s_ixRow1st + ixSession, CDAT,
                        oDtaSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());

                    // A session with no surge arrester tests, or with no test at the current
                    // designation, keeps only its date cell.
                    if (oSATests.Count > 0)
                    {
                        SurgeArresterTest oTest = m_oModel.FindSurgeArresterTest(oDtaSession, m_sCurrentDesignation);

                        if (oTest != null)
                        {
                            // The nameplate is found through the test's ArresterId, so serial
                            // number, manufacturer and rated kV describe the arrester actually
                            // tested.
                            ArresterNameplate oNameplate =
                                m_oModel.GetNameplateArrester(oTest.ArresterId);

                            int row = s_ixRow1st + ixSession;

                            // Serial number may be numeric - capture as string value.
                            oGrid.SetCellValue(row, CSNUM, oNameplate.SerialNumber);
                            oGrid.SetCellValue(row, CMFGR, oNameplate.Mfr);
                            oGrid.SetCellValue(row, CMODE, Dta7DataModelLib.Localizer.EnumString(
                                                        typeof(DtaCommon.ECircuitDescription),
                                                        oTest.GetCircuitDescription(DTAInstrument.InstrumentConfiguration)));
                            // Decimal cells are bound to nameplate or test properties with this
                            // panel as listener, shown to three places. For example, 12.5 is
                            // displayed as 12.500.
                            oGrid.SetDecimalBinding(row, CVOLT, this, null, oNameplate, "RatedkV", "0.000");
                            oGrid.SetDecimalBinding(row, CREQTKV, this, null, oTest, "RequestedTestkV", "0.000");
                            oGrid.SetDecimalBinding(row, CTKV, this, null, oTest, "TestkV", "0.000");
                            oGrid.SetDecimalBinding(row, CAMP1, this, null, oTest, "mA", "0.000");
                            oGrid.SetDecimalBinding(row, CWAT1, this, null, oTest, "Watts", "0.000");

                            SetupHistoryPanelRatingCells(oGrid, row, CEXPSYS, oTest);
                            SetupInlineNoteCells(oGrid, row, CNOTES, CNOTESBUTTON, oTest);
                        }
                    }
                }

                oGrid.ColWidths.ResizeToFit(GridRangeInfo.Col(CMODE));

                // The base resync runs only after all rows are filled, and receives the caller's
                // column-width flag.
                base.ResyncGridToModel(oGrid, bPreserveColumnWidths);
            }
        }

        protected override void InitGridLiterals()
        {
            // The base literals are set first so the header texts below override them.
            base.InitGridLiterals();

            SetBannerText(SR.TestPlanHist_SurgeArrester);
            SetupSelectionRow(CSELDESC, CSELCB, SR.TestPlanHist_SelLocation);

            HistoryGrid[RHHD2, CMFGR].Text = SR.TestPlanHist_Mfg;
            HistoryGrid[RHHD2, CSNUM].Text = SR.TestPlanHist_SerNum;
            HistoryGrid[RHHD2, CVOLT].Text = SR.TestPlanHist_RatedV;
            HistoryGrid[RHHD2, CMODE].Text = SR.TestPlanHist_Mode;
        }

        public override void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, 
            object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bRefreshDisplay = false;

            // Data members not matched here still fall through to the resync below.
            switch (sDataMember)
            {
                case "Designation":
                    // valid for all grids -- update master designation of panel
                    m_sCurrentDesignation = (string)oNewValue;
                    break;

                case DataMemberMove:
                    // The move button's tag carries the session index, which is cast directly to
                    // int.
                    int ixSession = (int)oTag;

                    // Switch to the DtaDispatcher clicked on Session 
                    m_oModel.SelectDtaSession(ixSession);
                    // The session navigator is reinitialised after the selection changes, so it
                    // reflects the newly selected session.
                    DtaDispatcher.InitializeSessionNavigator();
                    bRefreshDisplay = true;
                    break;
            }

            // A resync is requested for every change, so the grid is rebuilt from the model after
            // each edit.
            NotifyModelResync( true );

            // Only a move click switches to the surge arrester tab, and only after the resync has
            // been requested.
            if (bRefreshDisplay)
                base.MoveToTab( ETestNames.SurgeArrester );
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, and only when any were
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            // SurgeArrestHistoryPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "SurgeArrestHistoryPanel";
            this.Size = new System.Drawing.Size(1577, 743);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
