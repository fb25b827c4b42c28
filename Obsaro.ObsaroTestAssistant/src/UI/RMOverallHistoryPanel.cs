using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Obsaro.UI;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// History panel for RM overall tests; each session row shows the one tested row that matches
    /// both the insulation selector and the requested test kV selector.
    /// </summary>
    public class RMOverallHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
    {
        #region Constants

        private const int CTESTKV = 3;
        private const int CRIVPC = 4;

        /// <summary>
        /// Columns of selection row 2: the caption, the insulation selector and the requested test
        /// kV selector.
        /// </summary>
        private const int CSELDESC = 17;  // Index of first column in row 2: "Go To Test Row:"
        private const int CSELCB1 = 21;    // Index of first control column in row 2
        private const int CSELCB2 = 25;    // Index of second control column in row 2.
        #endregion

        #region Fields

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Both selections are kept as display strings and compared with freshly built labels and
        /// kV strings in FindOverallTest.
        /// </summary>
        private string m_sCurrentTestkVDesignation = string.Empty;
        private string m_sCurrentTestInsulation = string.Empty;
        private Dictionary<int, string[]> m_cGroupLabels = new Dictionary<int, string[]>();
        private RMLabels m_oLabels = new RMLabels();

        #endregion

        #region Constructor( )

        /// <summary>
        /// Unlike the potential transformer panel, this constructor builds the layout and the
        /// literals itself.
        /// </summary>
        public RMOverallHistoryPanel() : base(ETestNames.CP)
        {
            InitializeComponent();
            InitializeGrid();
            InitGridLiterals();
        }

        #endregion

        #region Instance/protected methods

        protected override void InitializeGrid()
        {
            HistoryGrid.BeginUpdate();

            InitializeCommonHistoryGrid(true);
            HistoryGrid.HideCols[CSPR3] = true;
            HistoryGrid.HideCols[CREQTKV] = true;
            HistoryGrid.HideCols[CTKV2] = true;
            HistoryGrid.HideCols[CAMP2] = true;
            HistoryGrid.HideCols[CWAT2] = true;
            HistoryGrid.HideCols[CTKV3] = true;
            HistoryGrid.HideCols[CAMP3] = true;
            HistoryGrid.HideCols[CWAT3] = true;
            HistoryGrid.HideCols[CPFCR] = true;
            HistoryGrid.HideCols[CCFCT] = true;
            
            HistoryGrid.EndUpdate();
        }

        protected override void InitGridLiterals()
        {
            base.InitGridLiterals();

            //The various labels
            SetBannerText(SR.TestPlanHist_Overall);
            // Row 5 holds the column headings.
            HistoryGrid.SetCellValue(RHHD2, CTESTKV, SR.Common_TestkV);
            HistoryGrid.SetCellValue(RHHD2, CRIVPC, SR.RMOverallTest_RIV);

            // Tipup heading
            HistoryGrid.SetCellValue(RHHD2, CTIPUP, SR.RMOverallTest_Tipup);
            
            // Row 2 is split into three merged ranges: caption, first selector and second
            // selector.
            SetupSelectionRow(CSELDESC, CSELCB1, CSELCB2, SR.TestPlanHist_RM);
        }

        /// <summary>
        /// Manage the various column arrangements that show up for the two CBoxes.
        /// </summary>
        /// <param name="ixColSelDescStart"></param>
        /// <param name="ixColSelCB1Start"></param>
        /// <param name="ixColSelCB2Start"></param>
        /// <param name="rowDescriptor"></param>
        protected void SetupSelectionRow(int ixColSelDescStart, int ixColSelCB1Start, int ixColSelCB2Start, string rowDescriptor)
        {
            // Each covered range ends just before the next one starts; the last runs to CNOTESBUTTON.
            HistoryGrid.CoveredRanges.AddRange(new GridRangeInfo[] 
                                        {GridRangeInfo.Cells(RSEL, CDSP, RSEL, ixColSelCB1Start-1), 
                                         GridRangeInfo.Cells(RSEL, ixColSelCB1Start, RSEL, ixColSelCB2Start-1),
                                         GridRangeInfo.Cells(RSEL, ixColSelCB2Start, RSEL, CNOTESBUTTON)});

            HistoryGrid.SetBaseStyle(RSEL, ixColSelDescStart, EGridBaseStyle.CellHeaderEnd);   // "Go To Test Row:"
            HistoryGrid.SetBaseStyle(EGridBaseStyle.GridSelector, GridRangeInfo.Cells(RSEL, ixColSelCB1Start, RSEL, ixColSelCB1Start));
            HistoryGrid.SetBaseStyle(EGridBaseStyle.GridSelector, GridRangeInfo.Cells(RSEL, ixColSelCB2Start, RSEL, ixColSelCB2Start));
            HistoryGrid.SetCellValue(RSEL, CDSP, SR.TestPlanHist_DisplayFor + ' ' + rowDescriptor);
            // These bindings start empty and are rebound to the real lists, with data member
            // names, during each resync.
            HistoryGrid.SetChoiceListBinding(RSEL, ixColSelCB1Start, this, null, null, "", m_cTestSelection);
            HistoryGrid.SetChoiceListBinding(RSEL, ixColSelCB2Start, this, null, null, "", m_cTestSelection);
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
            // A -1 second column means this panel shows only one loss factor column, at CPFMS.
            SetupLossFactorHeadings(oGrid, RHHD2, CPFMS, -1);
            oGrid.RowCount = s_ixRow1st-1;

            List<DtaSession> oSessions = m_oModel.DtaSession;
            int nxSessions = oSessions.Count;
            if (nxSessions != 0)
            {
                // The line above sets the row count to 4 and must be counted on for the math below
                int ixLastLine = oGrid.RowCount += nxSessions;

                oGrid.SetBaseStyle(EGridBaseStyle.Data, GridRangeInfo.Cells(s_ixRow1st, 2, ixLastLine, 32));

                if (m_oCurrentModel != m_oModel)
                {
                    m_oCurrentModel = m_oModel;
                    // Clears both selections on a model change so they fall back to the first
                    // entry of the new lists.
                    m_sCurrentTestkVDesignation = string.Empty;
                    m_sCurrentTestInsulation = string.Empty;
                }

                // Group labels for the whole model are rebuilt on every resync.
                m_cGroupLabels = m_oLabels.InitGroupLabels(m_oModel, false);

                StringCollection cDesignations = new StringCollection();
                StringCollection cInsulation = new StringCollection();
                // Both lists are filled fresh on every resync from all sessions, so they change as
                // tests are added or removed.
                AllTestRows(cInsulation, cDesignations);


                // Create the drop down list of application list if an exists
                if (cInsulation != null && cInsulation.Count != 0)
                {
                    oGrid.SetBaseStyle(EGridBaseStyle.Option, GridRangeInfo.Cells(RSEL, CSELCB1, RSEL, CSELCB2));
                    oGrid.SetChoiceListBinding(RSEL, CSELCB1, this, null, null, "Insulation", cInsulation);

                    if (m_sCurrentTestInsulation.Length == 0)
                    {
                        m_sCurrentTestInsulation = cInsulation[0];
                    }

                    // Triggers list to become enabled
                    oGrid.SetCellValue(RSEL, CSELCB1, m_sCurrentTestInsulation);
                }
                else
                {
                    oGrid.SetCellValue(RSEL, CSELCB1, SR.TestHist_NoOverallTests);
                }



                // Create the drop down list of application list if an exists
                if (cDesignations != null && cDesignations.Count != 0)
                {
                    oGrid.SetBaseStyle(EGridBaseStyle.Option, GridRangeInfo.Cells(RSEL, CSELCB2, RSEL, CSELCB1));
                    oGrid.SetChoiceListBinding(RSEL, CSELCB2, this, null, null, "DesignationKv", cDesignations);

                    if (m_sCurrentTestkVDesignation.Length == 0)
                    {
                        m_sCurrentTestkVDesignation = cDesignations[0];
                    }

                    // Triggers list to become enabled
                    oGrid.SetCellValue(RSEL, CSELCB2, m_sCurrentTestkVDesignation);
                }
                else
                {
                    oGrid.SetCellValue(RSEL, CSELCB2, SR.TestHist_NoOverallTests);
                }

                //Grid specific constants
                oGrid.SetBaseStyle(EGridBaseStyle.Disabled, GridRangeInfo.Cells(s_ixRow1st, 8, ixLastLine, 8));
                oGrid.SetBaseStyle(EGridBaseStyle.Disabled, GridRangeInfo.Cells(s_ixRow1st, 26, ixLastLine, 26));
                oGrid.SetBaseStyle(EGridBaseStyle.Disabled, GridRangeInfo.Cells(s_ixRow1st, 31, ixLastLine, 31));
                oGrid.SetBaseStyle(EGridBaseStyle.Disabled, GridRangeInfo.Cells(s_ixRow1st, 33, ixLastLine, 33));

                // Starts one row above the first data row because ixLine is incremented at the top
                // of the loop.
                int ixLine = s_ixRow1st - 1;
                for (int ixSession = 0; ixSession < nxSessions; ++ixSession)
                {
                    ixLine++;
                    DtaSession oSession = oSessions[ixSession];
                    oGrid.SetCellValue(ixLine, CDAT, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());
                    RMOverallTestRow oRow = FindOverallTest(oSession);
                    if (oRow != null)
                    {
                        //Binding requested test kV
                        oGrid.SetDecimalBinding(ixLine, CTESTKV, this, null, oRow, "RequestedTestkV", "0.000");

                        //Binding RIV
                        oGrid.SetDecimalBinding(ixLine, CRIVPC, this, null, oRow, "RIV", "0.00");

                        //Binding test kV
                        oGrid.SetDecimalBinding(ixLine, CTKV, this, null, oRow, "TestkV", "0.000");

                        //Binding Current
                        oGrid.SetDecimalBinding(ixLine, CAMP1, this, null, oRow, "mA", "0.000");

                        //Binding Power
                        oGrid.SetDecimalBinding(ixLine, CWAT1, this, null, oRow, "Watts", "0.000");

                        //Temp Corrected Columns
                        SetupLossFactorCells(oGrid, ixLine, CPFMS, -1, oRow);

                        //Binding Tipup
                        oGrid.SetDecimalBinding(ixLine, CTIPUP, this, null, oRow, "Tipup", "0.000");

                        //Binding Capacitance
                        oGrid.SetDecimalBinding(ixLine, CCAPT, this, null, oRow, "MeasuredCapacitance", "0.0");

                        SetupHistoryPanelRatingCells(oGrid, ixLine, CEXPSYS,oRow);

                        SetupInlineNoteCells(oGrid, ixLine, CNOTES, CNOTESBUTTON, oRow);
                    }
                }
            }

            base.ResyncGridToModel(oGrid, bPreserveColumnWidths);
        }

        /// <summary>
        /// Callback from the grid.  We are looking for the insulation and test kV selectors and for a
        /// MOVE request.  For the selectors, we update our internal state strings and then force
        /// a resync to the grid to change the contents of the display.  For MOVE we move to the indicated
        /// session.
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
                case "DesignationKv":
                    m_sCurrentTestkVDesignation = (string)oNewValue;
                    break;
                case "Insulation":
                    m_sCurrentTestInsulation = (string)oNewValue;
                    break;
                case "MOVE":
                    int ixMove = (int)oTag;
                    m_oModel.SelectDtaSession(ixMove);
                    DtaDispatcher.InitializeSessionNavigator();
                    bMoveToDataTab = true;
                    break;

            }

            NotifyModelResync(true);

            if (bMoveToDataTab)
            {
                // m_eTestName is set by the base constructor from ETestNames.CP.
                MoveToTab(m_eTestName);
            }

        }       

        /// <summary>
        /// Specialized method for walking the RMOverallTest lists.  Collects the insulation labels and
        /// the requested test kVs of every tested row in all sessions.
        /// </summary>
        /// <param name="sInsulations">Collection of insulation designations</param>
        /// <param name="cRequestedTestkV">Collection of requested test kVs</param>
        private void AllTestRows(StringCollection sInsulations, StringCollection cRequestedTestkV)
        {
            // kV values are collected as strings and sorted as strings, so "10" sorts before "2".
            List<string> cTestRows = new List<string>();

            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                // The rotor row counts only when it has a real test kV; both zero and
                // Double.MinValue mean "not tested".
                RMOverallTestRow oOrphanedRow = m_oModel.GetRMOverallTest(oSession).RotorTestRow;
                // Labels from the rotor view (true) and the row view (false) are looked up
                // separately; index 4 of each label array is the insulation name.
                Dictionary<int, string[]> labels = RMLabels.InitGroupLabels(ObsaroTestAssistant.Test.DTAInstrument.InstrumentConfiguration, m_oModel, true);
                if (oOrphanedRow.TestkV != 0 && oOrphanedRow.TestkV != Double.MinValue)
                {
                    // The rotor row adds an insulation but no requested kV, so picking it leaves
                    // the kV selector with nothing to do.
                    string sInsulation = labels[oOrphanedRow.GroupNumber][4];
                    if (!sInsulations.Contains(sInsulation))
                    {
                        sInsulations.Add(sInsulation);
                    }
                }

                labels = RMLabels.InitGroupLabels(ObsaroTestAssistant.Test.DTAInstrument.InstrumentConfiguration, m_oModel, false);
                foreach (RMOverallTestRow oRow in m_oModel.GetRMOverallTest(oSession).TestRows)
                {
                    if (oRow.TestkV != 0 && oRow.TestkV != Double.MinValue)
                    {
                        // ToString uses the current culture; FindOverallTest must format the value
                        // the same way for the match to work.
                        string sRequestedTestkV = oRow.RequestedTestkV.ToString();
                        if (!cTestRows.Contains(sRequestedTestkV))
                        {
                            cTestRows.Add(sRequestedTestkV);
                        }

                        string sInsulation = labels[oRow.GroupNumber][4];
                        if (!sInsulations.Contains(sInsulation))
                        {
                            sInsulations.Add(sInsulation);
                        }
                    }
                    
                }
            }

            cTestRows.Sort();
            foreach (string sRequestedTestkV in cTestRows)
            {
                cRequestedTestkV.Add(sRequestedTestkV);
            }

        }

        /// <summary>
        /// Another specialized method for walking the RMOverallTest lists.  Returns the tested row matching
        /// the selected insulation and requested test kV.  Must replicate logic in the prior method.
        /// </summary>
        /// <param name="oSession">The session under consideration.</param>
        /// <returns>The matching row or null.</returns>
        private RMOverallTestRow FindOverallTest(DtaSession oSession)
        {
            // Group 0 in the rotor labels is taken to be the rotor insulation; when it is
            // selected, the kV selection is ignored.
            Dictionary<int, string[]> labels = RMLabels.InitGroupLabels(ObsaroTestAssistant.Test.DTAInstrument.InstrumentConfiguration, m_oModel, true);

            if (m_sCurrentTestInsulation == labels[0][4])
            {
                RMOverallTestRow oOrphanedRow = m_oModel.GetRMOverallTest(oSession).RotorTestRow;

                if (oOrphanedRow.TestkV == 0 || oOrphanedRow.TestkV == Double.MinValue)
                {
                    return null;
                }

                return oOrphanedRow;
            }

            labels = RMLabels.InitGroupLabels(ObsaroTestAssistant.Test.DTAInstrument.InstrumentConfiguration, m_oModel, false);

            foreach (RMOverallTestRow oRow in m_oModel.GetRMOverallTest(oSession).TestRows)
            {
                // Uses the same "tested" filter as AllTestRows, so the only rows that can match
                // are ones offered in the selectors.
                if (oRow.TestkV != 0d && oRow.TestkV != Double.MinValue)
                {
                    string sRequestedTestkV = oRow.RequestedTestkV.ToString();
                    string sInsulation = labels[oRow.GroupNumber][4];

                    // The first row that matches both selectors wins; later duplicates are never
                    // shown.
                    if (m_sCurrentTestInsulation == sInsulation && sRequestedTestkV == m_sCurrentTestkVDesignation)
                    {
                        if (oRow.TestkV == 0d || oRow.TestkV == Double.MinValue)
                        {
                            return null;
                        }

                        return oRow;
                    }
               }
            }

            return null;
       }

        #endregion        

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Boilerplate generated code.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RMOverallHistoryPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "RMOverallHistoryPanel";
            this.Size = new System.Drawing.Size(1519, 640);
            this.ResumeLayout(false);

        }
        #endregion        
    }
}
