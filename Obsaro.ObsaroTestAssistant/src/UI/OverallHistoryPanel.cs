/*
 * Shows a history grid of overall tests across every session in the model. There is one row per
 * session, and it is filtered to a single line designation picked from a choice cell.
 * ResyncToModel takes the dispatcher's current model and rebuilds the grid. ResyncGridToModel
 * gathers the selectable designations through AllTestRows and binds each session's matching
 * OverallTest, found by FindOverallTest, into that session's row. CellChanged records a new
 * designation or switches session, then asks for a resync, so each edit flows back through the
 * same rebuild. m_oCurrentModel and m_sCurrentDesignation persist between rebuilds and carry the
 * chosen designation forward.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Obsaro.IO;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI.Controls;
using Obsaro.SFRA6DataModel;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
	#region Overall
	/// <summary>
	/// Summary description for OverallHistoryPanel.
	/// </summary>
	public class OverallHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
	{
		/// <summary>
		/// Columns of the selection row RSEL: CSELDESC holds its label and CSELCB holds the
		/// designation choice cell.
		/// </summary>
		private const int			CSELDESC		= 18;
		private const int			CSELCB			= 22;
        
        private System.ComponentModel.IContainer components = null;

		public OverallHistoryPanel(ETestNames eTestName) : base(eTestName)
		{
		}

		/// <summary>
		/// Builds the shared grid layout first, then hides columns this panel never binds. The
		/// BeginUpdate/EndUpdate pair lets the grid redraw once at the end instead of once per
		/// change.
		/// </summary>
		protected override void InitializeGrid()
		{
			HistoryGrid.BeginUpdate();

			InitializeCommonHistoryGrid(true);

			HistoryGrid.HideCols[CSPR1]	= true;
			HistoryGrid.HideCols[CSPR2]	= true;
			HistoryGrid.HideCols[CSPR3]= true;
			HistoryGrid.HideCols[CTKV2]	= true;
			HistoryGrid.HideCols[CAMP2]	= true;
			HistoryGrid.HideCols[CWAT2]	= true;
			HistoryGrid.HideCols[CTKV3]	= true;
			HistoryGrid.HideCols[CAMP3]	= true;
            HistoryGrid.HideCols[CWAT3] = true;

			HistoryGrid.HideCols[CTIPUP]	= true;

			HistoryGrid.EndUpdate();
		}

		/// <summary>
		/// The model is fetched again on every resync, so the reference check in ResyncGridToModel
		/// notices when the dispatcher has swapped in a different model.
		/// </summary>
		protected override void ResyncToModel()
		{
			m_oModel = DtaDispatcher.Model;

			ResyncSingleGridToModel(HistoryGrid, true);
		}

		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
            // Setup the Tan Delta headings based on the report setup
            SetupLossFactorHeadings(oGrid, RHHD2, CPFMS, 23);

            // Clear any previous L factor options
            oGrid.RowCount = s_ixRow1st - 1;

            // Add L factor options for each session that is present
            List<DtaSession> oDtaSessions = m_oModel.DtaSession;
            int ixSessions = oDtaSessions.Count;
            if (ixSessions != 0)
            {
                // Session rows start at s_ixRow1st. With three sessions, the count becomes
                // s_ixRow1st - 1 + 3, so session ix lands on row s_ixRow1st + ix and the last one
                // sits on row ixRowCount.
                int ixRowCount = oGrid.RowCount + ixSessions;
                oGrid.RowCount = ixRowCount;
                oGrid.SetBaseStyle(EGridBaseStyle.ChartField, GridRangeInfo.Cells(s_ixRow1st, CDAT, ixRowCount, 32));
                // This is a reference comparison. The chosen designation survives rebuilds of the
                // same model and is cleared only when a different model object arrives.
                if (m_oCurrentModel != m_oModel)
                {
                    // We are dealing with a brand new model, so clear the remembered selected designation
                    m_oCurrentModel = m_oModel;
                    m_sCurrentDesignation = string.Empty;
                }

                // Construct a list of all the designations present in the sessions
                StringCollection oDesignations = AllTestRows();
                if ((oDesignations != null) && (oDesignations.Count != 0))
                {
                    // The choice cell is bound under the data member "Designation", so picking an
                    // entry reaches CellChanged with that name.
                    oGrid.SetBaseStyle(RSEL, CSELCB, EGridBaseStyle.ChoiceField);
                    oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", oDesignations);

                    // Make sure we have a selected designation
                    if (m_sCurrentDesignation.Length == 0)
                    {
                        // With nothing chosen yet, the first entry of the sorted list becomes the
                        // default.
                        m_sCurrentDesignation = oDesignations[0];
                    }

                    // Select the current designation
                    oGrid.SetCellValue(RSEL, CSELCB, m_sCurrentDesignation);
                }
                else
                {
                    // No session has a qualifying test, so the choice cell shows a message instead
                    // of a list.
                    oGrid.SetCellValue(RSEL, CSELCB, SR.TestHist_NoOverallTests);
                }
                oGrid.SetBaseStyle(EGridBaseStyle.ChartFieldRight, GridRangeInfo.Cells(s_ixRow1st, CLC1, ixRowCount, CLC1));
                oGrid.SetBaseStyle(EGridBaseStyle.ChartFieldRight, GridRangeInfo.Cells(s_ixRow1st, CLC2, ixRowCount, CLC2));
                oGrid.SetBaseStyle(EGridBaseStyle.ChartFieldRight, GridRangeInfo.Cells(s_ixRow1st, CLC3, ixRowCount, CLC3));
                // Column 33 is the second inline-note column set up further down, and it is
                // right-aligned like the three CLC columns.
                oGrid.SetBaseStyle(EGridBaseStyle.ChartFieldRight, GridRangeInfo.Cells(s_ixRow1st, 33, ixRowCount, 33));

                // Bind and format cells for each session
                for (int ix = 0; ix < ixSessions; ix++)
                {
                    DtaSession oSess = oDtaSessions[ix];
                    List<OverallTest> oTestList = oSess.Apparatus.OverallTests;

                    // The date is converted from UTC to local time before formatting. It is
                    // written for every session, even one whose other cells stay empty because it
                    // has no test matching the designation.
                    oGrid.SetCellValue(s_ixRow1st + ix, CDAT, oSess.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());
                    if (oTestList.Count != 0)
                    {
                        // Only the test whose LineId matches the chosen designation fills the row.
                        // Sessions without a match keep just their date.
                        OverallTest oOT = FindOverallTest(oSess, m_sCurrentDesignation);
                        if (oOT != null)
                        {
                            int ixR = s_ixRow1st + ix;

                            // TestKv
                            oGrid.SetDecimalBinding(ixR, CREQTKV, this, null, oOT, "RequestedTestkV", "0.000");
                            oGrid.SetDecimalBinding(ixR, CTKV, this, null, oOT, "TestkV", "0.000");
                            oGrid.SetDecimalBinding(ixR, CCFCT, this, null, oOT, "CorrectionFactor", "0.00");
                            oGrid.SetDecimalBinding(ixR, CAMP1, this, null, oOT, "mA", "0.000");
                            oGrid.SetDecimalBinding(ixR, CWAT1, this, null, oOT, "Watts", "0.000");

                            // Available for Loss Factor LFactor (pF)
                            SetupLossFactorCells(oGrid, ixR, CPFMS, 23, oOT);

                            // Measured Capacitance
                            oGrid.SetDecimalBinding(ixR, CCAPT, this, null, oOT, "MeasuredCapacitance", "0.0");

                            // Ratings
                            SetupHistoryPanelRatingCells(oGrid, ixR, CEXPSYS, oOT);

                            // Inline notes
                            const int C_INLPF = 32;
                            // The two inline-note columns sit at the right edge of the styled
                            // range, which ends at column 32 or 33.
                            const int C_INLWT = 33;
                            SetupInlineNoteCells(oGrid, ixR, C_INLPF, C_INLWT, oOT);
                        }
                    }
                }
            }
            // Finish by formatting the whole grid
            base.ResyncGridToModel(oGrid, bPreserveColumnWidths);
        }

		/// <summary>
		/// Handles edits from the bound cells. "Designation" switches the row filter. "MOVE"
		/// selects the session whose index travels in oTag, re-initializes the session navigator,
		/// and then opens this panel's test tab.
		/// </summary>
		public override void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, 
								 object oTag, object oNewValue, object oOldValue)
		{
			bool bMoveToBase = false;
			switch (sDataMember)
			{
				case "Designation":
					m_sCurrentDesignation = (string)oNewValue;
					break;
				case "MOVE":
					// For "MOVE" the tag must hold a boxed int session index; anything else makes
					// this cast throw.
					int ixS = (int)oTag;
					m_oModel.SelectDtaSession(ixS);
					DtaDispatcher.InitializeSessionNavigator();
					bMoveToBase = true;
					break;
				default:
					break;
			}
			// Every change, including ones that reach the default case, triggers a resync so the
			// grid reflects the updated model. The tab switch happens only after that resync.
			NotifyModelResync(true);
			if (bMoveToBase)
			{
				MoveToTab(m_eTestName);
			}
		}

		/// <summary>
		/// Collects the distinct LineIds of tests with an mA that is neither 0 nor double.MinValue.
		/// For Reactor and Bushing apparatus it also drops the HFLtoGnd, HFLtoHFL and HFLtoTst
		/// insulations. The result comes back in padded sort order.
		/// </summary>
		private StringCollection AllTestRows()
		{
			List<string> oDestinations = new List<string>();
			int ixMaxLen = 0;
			foreach (DtaSession oSession in m_oModel.DtaSession)
			{
				foreach (OverallTest oT in oSession.Apparatus.OverallTests)
				{
					if ((oT.mA != 0) && (oT.mA != double.MinValue))
					{
						// Skip insulation tests entries for Reactor/Bushing
						switch (m_oModel.ApparatusType)
						{
							case EApparatus.Reactor:
							case EApparatus.Bushing:
								if ((oT.Insulation == EInsulation.HFLtoGnd) ||
									(oT.Insulation == EInsulation.HFLtoHFL) ||
									(oT.Insulation == EInsulation.HFLtoTst))
								{
									continue;
								}
								break;
						}
						
						string sID = oT.LineId;
						if (!oDestinations.Contains(sID))
						{
							oDestinations.Add(sID);
							// Tracks the longest ID so every entry can be padded to the same
							// width.
							ixMaxLen = Math.Max(ixMaxLen, sID.Length);
						}
					}
				}
			}

			// Pad each string with 0s for proper sorting
			for (int ix = 0; ix < oDestinations.Count; ix++)
			{
				// Left-pads each ID with zeros to the common width so numeric IDs sort by value.
				// For example, "9" and "10" become "09" and "10", putting 9 ahead of 10 rather
				// than after it.
				string sPad = string.Empty;
				for (int jj = oDestinations[ix].Length; jj < ixMaxLen; jj++)
				{
					sPad += "0";
				}
				oDestinations[ix] = sPad + oDestinations[ix];
			}

			// Now sort and copy to a StringCollection
			oDestinations.Sort();
			StringCollection oList = new StringCollection();
			foreach (string sInst in oDestinations)
			{
				// Strips the padding again after sorting, so the list shows the IDs without the
				// added zeros.
				oList.Add(sInst.TrimStart('0'));
			}
			return oList;
		}

		private OverallTest FindOverallTest(DtaSession oSession, string sCurrentDesignation)
		{
			// The current design is based only on Line ID, so find a match
			foreach (OverallTest oT1 in oSession.Apparatus.OverallTests)
			{
				// Equals is an exact, case-sensitive comparison. The first test with that LineId
				// wins, and a session without one yields null.
				if (oT1.LineId.Equals(sCurrentDesignation))
				{
					return oT1;
				}
			}
			return null;
		}

		protected override void InitGridLiterals()
		{
			base.InitGridLiterals();
			SetBannerText(SR.TestPlanHist_Overall);
			// Labels the selection row in column CSELDESC and places its choice cell in CSELCB,
			// the same cell ResyncGridToModel fills.
			SetupSelectionRow(CSELDESC, CSELCB, LocalizedStrings.SR.TestPlanHist_TestRow);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not from the finalizer
			// path; the base class always gets its turn.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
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
            // OverallHistoryPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "OverallHistoryPanel";
            this.Size = new System.Drawing.Size(1305, 405);
            this.ResumeLayout(false);

		}
		#endregion
	}
	#endregion
}
