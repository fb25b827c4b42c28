/*
 * Lists configurable power factor results for every session of the current model, one row per
 * session. Each row shows the test whose description matches the specimen picked in the title-row
 * combo box. ResyncGridToModel rebuilds the specimen list from all sessions, keeps or defaults the
 * selection, writes formatted values for each session's matching test, and then calls the base
 * resync. CellChanged records a newly picked specimen or, for MOVE, selects the row's session and
 * moves to the configurable power factor test; both paths call NotifyModelResync(true) first.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.UI.Grid;
using Obsaro.IO;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Summary description for ConfigurablePowerFactorHistoryPanel.
	/// </summary>
	public class ConfigurablePowerFactorHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
    {
        /// <summary>
        /// Selection row columns: the label at CSELDESC and the specimen combo at CSELCB.
        /// </summary>
        private const int CSELDESC = 24;
        private const int CSELCB = 27;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        public ConfigurablePowerFactorHistoryPanel()
        {
        }

        protected override void InitializeGrid()
        {
            // Hides the unused columns and configures the ratings columns inside a single
            // BeginUpdate and EndUpdate pair.
            HistoryGrid.BeginUpdate();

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
            HistoryGrid.HideCols[23] = true;
            HistoryGrid.HideCols[21] = true;

            ConfigureRatingsColumns(HistoryGrid, CEXPSYS, false);

            HistoryGrid.EndUpdate();
        }

        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(HistoryGrid, true);
        }

        protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
        {
            // Loss factor headings for columns 22 and 23 are refreshed on every resync.
            SetupLossFactorHeadings(oGrid, (int)EGridLabelRows.Second, 22, 23);
            // Trim to the header rows so the first data row is s_ixRow1st.
            oGrid.RowCount = s_ixRow1st - 1;
            List<DtaSession> sessions = m_oModel.DtaSession;
            int iSessions = sessions.Count;
            if (iSessions > 0)
            {
                // One row per session, whether or not the session holds a matching test; iRow is
                // the last data row and bounds the label-style range.
                int iRow = oGrid.RowCount = oGrid.RowCount + iSessions;
                oGrid.SetBaseStyle(EGridBaseStyle.LabelCentered, GridRangeInfo.Cells(s_ixRow1st, CDAT, iRow, CNOTESBUTTON));
                // A different model invalidates the stored specimen, so the first sorted
                // description is chosen below.
                if (m_oCurrentModel != m_oModel)
                {
                    m_oCurrentModel = m_oModel;
                    m_sCurrentDesignation = string.Empty;
                }
                PopulateSpecimenChoiceBox();
                if (m_cTestSelection.Count > 0)
                {
                    // The list style, the binding and the value all go to CSELCB.
                    oGrid.SetBaseStyle(EGridBaseStyle.ListCentered, GridRangeInfo.Cells((int)EGridRows.TestTitle, CSELCB, (int)EGridRows.TestTitle, CSELCB));
                    oGrid.SetChoiceListBinding((int)EGridRows.TestTitle, CSELCB, this, null, null, "Designation", this.m_cTestSelection );
                    if (m_sCurrentDesignation == string.Empty)
                        m_sCurrentDesignation = m_cTestSelection[0];
                    oGrid.SetCellValue((int)EGridRows.TestTitle, CSELCB, m_sCurrentDesignation);
                }
                else
                {
                    // With no configurable tests in any session, the combo cell shows the no-tests
                    // message instead.
                    oGrid.SetCellValue((int)EGridRows.TestTitle, CSELCB, SR.TestHist_NoDiagnosticTests);
                }
                int ivRow = s_ixRow1st - 1;
                for (int ix = 0; ix < iSessions; ix++)
                {
                    ivRow++;
                    DtaSession session = sessions[ix];
                    oGrid.SetCellValue(ivRow, CDAT, session.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());
                    oGrid.SetBaseStyle(EGridBaseStyle.ButtonCentered, GridRangeInfo.Cell(ivRow, CFIRST));
					oGrid.SetBaseStyle(EGridBaseStyle.ButtonCentered, GridRangeInfo.Cell(ivRow, 8));
                    oGrid.SetBaseStyle(EGridBaseStyle.ButtonCentered, GridRangeInfo.Cell(ivRow, 26));
                    oGrid.SetBaseStyle(EGridBaseStyle.ButtonCentered, GridRangeInfo.Cell(ivRow, 31));
                    // Values are written as formatted text through ConvertDouble, not bound; a
                    // session without a matching test keeps only its date and button styles.
                    if (session.Apparatus.ConfigurablePowerFactorTests.Count > 0)
                    {
                        ConfigurablePowerFactorTest test = FindConfigurablePowerFactorTest(session, m_sCurrentDesignation);
                        if (null != test)
                        {
                            oGrid.SetCellValue(ivRow, CREQTKV, m_oModel.ConvertDouble(test.RequestedTestkV, "0.000"));
                            oGrid.SetCellValue(ivRow, CTKV, m_oModel.ConvertDouble(test.TestkV, "0.000"));
                            // mA is cast to double for ConvertDouble, and capacitance uses one
                            // decimal place instead of three.
                            oGrid.SetCellValue(ivRow, CAMP1, m_oModel.ConvertDouble((double)test.mA, "0.000"));
                            oGrid.SetCellValue(ivRow, CWAT1, m_oModel.ConvertDouble(test.Watts, "0.000"));
                            SetupLossFactorCells(oGrid, ivRow, CPFMS, -1, test);
                            oGrid.SetCellValue(ivRow, CCAPT, m_oModel.ConvertDouble(test.MeasuredCapacitance, "0.0"));
                            SetupHistoryPanelRatingCells(oGrid, ivRow, CEXPSYS, test);
                            SetupInlineNoteCells(oGrid, ivRow, CNOTES, CNOTESBUTTON, test);
                        }
                    }
                }
                // Runs only when there are sessions; with none, the grid is just trimmed to its
                // header rows.
                base.ResyncGridToModel(oGrid, bPreserveColumnWidths);
            }
        }

        /// <summary>
        /// Fills m_cTestSelection with each distinct Description, compared case-sensitively, then
        /// sorts it in place without regard to case through an ArrayList adapter. It reads
        /// DtaDispatcher.Model, which ResyncToModel has copied into m_oModel.
        /// </summary>
        private void PopulateSpecimenChoiceBox()
        {
            this.m_cTestSelection.Clear();
            List<DtaSession> aoSessions = DtaDispatcher.Model.DtaSession;
            foreach (DtaSession session in aoSessions)
            {
                foreach (ConfigurablePowerFactorTest test in session.Apparatus.ConfigurablePowerFactorTests)
                {
                    if (!m_cTestSelection.Contains(test.Description)) m_cTestSelection.Add(test.Description);
                }
            }
            IComparer myComparer = new CaseInsensitiveComparer();
            ArrayList.Adapter(m_cTestSelection).Sort(myComparer);
        }

        /// <summary>
        /// Returns the first test in the session whose Description equals the selection exactly, or
        /// null, which leaves that session's row blank.
        /// </summary>
        private ConfigurablePowerFactorTest FindConfigurablePowerFactorTest(DtaSession oSession, string sCurrentDesignation)
        {
            foreach (ConfigurablePowerFactorTest test in oSession.Apparatus.ConfigurablePowerFactorTests)
            {
                if (test.Description.Equals(sCurrentDesignation))
                {
                    return test;
                }
            }
            return null;
        }

        #region ICellChangeListener Members
        /// <summary>
        /// Dispatches on the data member name; every change, handled or not, calls
        /// NotifyModelResync(true), and only MOVE then moves to the configurable power factor tab.
        /// </summary>
        public override void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, 
            string sDataMember, object oTag, object oNewValue, object oOldValue )
        {
            bool bMoveToTest = false;

            switch (sDataMember)
            {
                case "Designation":
                    m_sCurrentDesignation = (string) oNewValue;
                    break;
                case "MOVE":
					int iSessionIX = (int)oTag;	// Get the Selected Session for this row from the Button Binding.
					// The session is selected before the resync so the rebuilt grid and the
					// navigator reflect it.
					m_oModel.SelectDtaSession(iSessionIX);
					DtaDispatcher.InitializeSessionNavigator();
					bMoveToTest = true; 
                    break;
                default:
                    break;
            }
            NotifyModelResync(true);
            if (bMoveToTest)
            {
                MoveToTab(ETestNames.APPARATUS_CPF);
            }
        }
        #endregion

        /// <summary>
        /// Sets the banner and labels the selection row as the specimen picker.
        /// </summary>
        protected override void InitGridLiterals()
        {
            base.InitGridLiterals();
            SetBannerText(SR.TestPlanHist_ConfigurablePF);
            SetupSelectionRow(CSELDESC, CSELCB, SR.TestPlanHist_Specimen);
        }
		
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, then the base releases
			// the rest.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
            base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ConfigurablePowerFactorHistoryPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "ConfigurablePowerFactorHistoryPanel";
			this.Size = new System.Drawing.Size(1150, 760);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
