/*
 * Shows one row per session with the coupling capacitor overall test values for a single
 * designation picked from a choice list. ResyncToModel takes the current model from DtaDispatcher
 * and hands the grid to ResyncSingleGridToModel. ResyncGridToModel rebuilds the rows, refills the
 * designation list through PopulateSpecimenChoiceBox, and looks up each session's matching test
 * through FindOverallTest. Main tests are listed by their LineId. Alternate and supplemental tests
 * get numbers offset past the main tests, and FindOverallTest undoes that offset. CellChanged
 * stores a newly chosen designation or moves to a selected session, then asks for a resync.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// The history panel for coupling capacitor overall tests; the designation chosen in the
	/// selection row decides which test fills each session row.
	/// </summary>
	public class CouplingCapacitorOverallHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
	{
		#region Member data

		/// <summary>
		/// Column positions of the test selection row; CSELCB is also where the choice list is
		/// bound in ResyncGridToModel.
		/// </summary>
		private const int CSELDESC = 23;
		private const int CSELCB = 27;

		private System.ComponentModel.IContainer components;

		#endregion
		#region Constructor

		public CouplingCapacitorOverallHistoryPanel() : base()
		{
		}

		#endregion

		#region Implementation of protected methods
		/// <summary>
		/// Initialize the history grid.
		/// </summary>
		protected override void InitializeGrid()
		{
			// BeginUpdate and EndUpdate batch the common setup and the column hiding into one grid
			// update.
			HistoryGrid.BeginUpdate();
            InitializeCommonHistoryGrid(true);

			this.HistoryGrid.HideCols[3] = true;
			this.HistoryGrid.HideCols[4] = true;
			this.HistoryGrid.HideCols[5] = true;

			this.HistoryGrid.HideCols[13] = true;
			this.HistoryGrid.HideCols[14] = true;
			this.HistoryGrid.HideCols[15] = true;

			this.HistoryGrid.HideCols[17] = true;
			this.HistoryGrid.HideCols[18] = true;
			this.HistoryGrid.HideCols[19] = true;

			this.HistoryGrid.HideCols[21] = true;
			this.HistoryGrid.HideCols[23] = true;

			this.HistoryGrid.HideCols[25] = true;
			HistoryGrid.EndUpdate();
		}


		/// <summary>
		/// Populate the contents of the grid from the contents of the data model.
		/// </summary>
		protected override void ResyncToModel()
		{
		   m_oModel = DtaDispatcher.Model;
		   ResyncSingleGridToModel(HistoryGrid, true);
		}

		/// <summary>
		/// Populate the contents of the grid from the contents of the data model.
		/// </summary>
		/// <param name="oGrid"></param>
		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			// Columns 22 and 23 are passed here and are also where Pfm and Pfc are written below;
			// column 23 is hidden by InitializeGrid.
			SetupLossFactorHeadings(oGrid, 5, 22, 23);
			// Adjust column headers accordingly

			oGrid.RowCount = s_ixRow1st - 1;
			List<DtaSession> lSession = m_oModel.DtaSession;
			int cSession = lSession.Count;

			if (cSession != 0)
			{
				// lastRow is the new row count, so the session rows are s_ixRow1st to lastRow; for
				// example, three sessions give rows s_ixRow1st to s_ixRow1st+2.
				int lastRow = oGrid.RowCount = oGrid.RowCount + cSession;
				oGrid.SetBaseStyle(EGridBaseStyle.ReadOnlyText, GridRangeInfo.Cells(s_ixRow1st, CDAT, lastRow, CNOTESBUTTON));

				// A different model object means the old designation may not exist any more, so it
				// is cleared and the first list entry is taken below.
				if (m_oCurrentModel != m_oModel)
				{
					m_oCurrentModel = m_oModel;
					m_sCurrentDesignation = string.Empty; // List will have been rebuilt
				}
				// refresh m_cTestSelection
				PopulateSpecimenChoiceBox();

				// With no designations the choice cell shows a "no tests" message instead of a
				// bound list.
				if (m_cTestSelection.Count > 0)
				{
					oGrid.SetBaseStyle(EGridBaseStyle.TextEdit, GridRangeInfo.Cells(2, 29, 2, 29));
					oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", m_cTestSelection);
					// An empty designation falls back to the first entry of the sorted list.
					if (m_sCurrentDesignation.Length == 0)
					{
						m_sCurrentDesignation = m_cTestSelection[0];
					}
					oGrid.SetCellValue(RSEL, CSELCB, m_sCurrentDesignation);
					
				}
				else
				{
					oGrid.SetCellValue(RSEL, CSELCB, SR.TestHist_NoDiagnosticTests);
				}
				// ixRow tracks the same row as s_ixRow1st + ixSession, and both are used in the
				// loop.
				int ixRow = s_ixRow1st - 1;
				for (int ixSession = 0; ixSession < cSession; ixSession++)
				{
					ixRow++;
					DtaSession oSession = lSession[ixSession];
					oGrid.SetCellValue(s_ixRow1st + ixSession, 2, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString());

					// Columns 1, 8, 26 and 31 of every session row are made read-only one cell at
					// a time.
					oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(ixRow, 1, ixRow, 1));
					oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(ixRow, 8, ixRow, 8));
					oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(ixRow, 26, ixRow, 26));
					oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cells(ixRow, 31, ixRow, 31));

					List<CouplingCapacitorOverallTest> lCouplingCapacitorOverallTest = m_oModel.GetCouplingCapacitorOverallTestList(oSession);

					// A session whose main test list is empty keeps only its date, even if its
					// alternate or supplemental lists hold tests.
					if (lCouplingCapacitorOverallTest.Count != 0)
					{
						CouplingCapacitorOverallTest oCouplingCapacitorOverallTest = FindOverallTest(oSession, m_sCurrentDesignation);

						// Null means no test in this session matches the designation, so the row
						// shows only the date.
						if (oCouplingCapacitorOverallTest != null)
						{
							oGrid.SetCellValue(ixRow, 7, m_oModel.ConvertDouble(oCouplingCapacitorOverallTest.RequestedTestkV, "0.000"));
							oGrid.SetCellValue(ixRow, 9, m_oModel.ConvertDouble(oCouplingCapacitorOverallTest.TestkV, "0.000"));
							oGrid.SetCellValue(ixRow, 10, m_oModel.ConvertDouble(oCouplingCapacitorOverallTest.mA, "0.000"));
							oGrid.SetCellValue(ixRow, 11, m_oModel.ConvertDouble(oCouplingCapacitorOverallTest.Watts, "0.000"));
							SetupLossFactorCells(oGrid, ixRow, CPFMS, CPFCR, oCouplingCapacitorOverallTest);

							oGrid.SetCellValue(ixRow, 22, m_oModel.ConvertDouble(oCouplingCapacitorOverallTest.Pfm, "0.000"));
							oGrid.SetCellValue(ixRow, 23, m_oModel.ConvertDouble(oCouplingCapacitorOverallTest.Pfc, "0.000"));
							oGrid.SetCellValue(ixRow, 24, m_oModel.ConvertDouble(oCouplingCapacitorOverallTest.MeasuredCapacitance, "0.0"));
							SetupHistoryPanelRatingCells(oGrid, ixRow, CEXPSYS, oCouplingCapacitorOverallTest);
							SetupInlineNoteCells(oGrid, ixRow, CNOTES, CNOTESBUTTON, oCouplingCapacitorOverallTest);
						}
					}
				}

				// The base resync runs only when there is at least one session.
				base.ResyncGridToModel(oGrid, bPreserveColumnWidths);
			}
		}

		/// <summary>
		/// Rebuilds m_cTestSelection from every session's three test lists as unique designation
		/// strings.
		/// </summary>
		private void PopulateSpecimenChoiceBox()
		{
			m_cTestSelection.Clear();
			foreach(DtaSession oDtaSession in DtaDispatcher.Model.DtaSession)
			{
				List<CouplingCapacitorOverallTest> lCapacitorTestList = m_oModel.GetCouplingCapacitorOverallTestList(oDtaSession);
				List<CouplingCapacitorOverallTest> lAlternateTestList = m_oModel.GetCouplingCapacitorOverallAlternateTest(oDtaSession);
				List<CouplingCapacitorOverallTest> lSupplementalTestList = m_oModel.GetCouplingCapacitorOverallSupplementalTest(oDtaSession);

				foreach(CouplingCapacitorOverallTest oCapTest in lCapacitorTestList)
				{
 					// Main tests use their LineId text as is; Contains removes duplicates across
 					// sessions.
 					if (!m_cTestSelection.Contains(oCapTest.LineId))
					{
						m_cTestSelection.Add(oCapTest.LineId);
					}
				}
				foreach(CouplingCapacitorOverallTest oAlterOverallTest in lAlternateTestList)
				{
					int iLineId = 0;
					// A LineId that is not an integer is skipped for alternate and supplemental
					// tests.
					if(int.TryParse(oAlterOverallTest.LineId,out iLineId))
					{
						// The number is offset by this session's main test count; for example, 3
						// main tests and alternate LineId "2" give "5".
						iLineId = iLineId + lCapacitorTestList.Count;
						if(!m_cTestSelection.Contains(iLineId.ToString()))
						{
							m_cTestSelection.Add(iLineId.ToString());
						}
					}
				}
				foreach(CouplingCapacitorOverallTest oSupplementOverallTest in lSupplementalTestList)
				{
					int iLineId = 0;
					if(int.TryParse(oSupplementOverallTest.LineId,out iLineId))
					{
						// The offset is the main count plus the alternate count; for example, 3
						// main tests, 2 alternates and supplemental LineId "1" give "6".
						iLineId = iLineId + lCapacitorTestList.Count + lAlternateTestList.Count;
						if(!m_cTestSelection.Contains(iLineId.ToString()))
						{
							m_cTestSelection.Add(iLineId.ToString());
						}
					}
				}
				
			}
			
			IComparer oStringCompare = new CaseInsensitiveComparer();
			// ArrayList.Adapter sorts the list in place as text, ignoring case, so "10" comes
			// before "2".
			ArrayList.Adapter(this.m_cTestSelection).Sort(oStringCompare);

		}

		/// <summary>
		/// Reverses the numbering of PopulateSpecimenChoiceBox for one session and returns null
		/// when nothing matches.
		/// </summary>
		private CouplingCapacitorOverallTest FindOverallTest(DtaSession oSession, string sCurrentDesignation)
		{
			List<CouplingCapacitorOverallTest> cMainTests = m_oModel.GetCouplingCapacitorOverallTestList(oSession);
			List<CouplingCapacitorOverallTest> cAlternateTests = m_oModel.GetCouplingCapacitorOverallAlternateTest(oSession);
			List<CouplingCapacitorOverallTest> cSupplementalTests = m_oModel.GetCouplingCapacitorOverallSupplementalTest(oSession);
			
			foreach (CouplingCapacitorOverallTest oOverallTest in cMainTests)
			{
				// A main test with the exact LineId wins before any offset match is tried.
				if (oOverallTest.LineId.Equals(sCurrentDesignation))
				{
					return oOverallTest;
				}
			}

			int ixCurrent = 0;
			// Offset matching needs a numeric designation; for example, "5" matches an alternate
			// with LineId "2" when the session has 3 main tests.
			if (int.TryParse(sCurrentDesignation, out ixCurrent))
			{
				foreach (CouplingCapacitorOverallTest oOverallTest in cAlternateTests)
				{
					int lineID = 0;
					if (int.TryParse(oOverallTest.LineId, out lineID) && (lineID + cMainTests.Count == ixCurrent))
					{
						return oOverallTest;
					}
				}

				foreach (CouplingCapacitorOverallTest oOverallTest in cSupplementalTests)
				{
					int lineID = 0;
					if (int.TryParse(oOverallTest.LineId, out lineID) && (lineID + cMainTests.Count + cAlternateTests.Count == ixCurrent))
					{
						return oOverallTest;
					}
				}
			}

			return null;
		}


		/// <summary>
		/// Dispatch all grid change events. The standard is to notify everybody there is a change, then optionally
		/// handle special cases that needs special processing too.
		/// 
		/// </summary>
		/// <param name="oSrcGrid"></param>
		/// <param name="ixRow"></param>
		/// <param name="ixCol"></param>
		/// <param name="oDataSource"></param>
		/// <param name="sDataMember"></param>
		/// <param name="oTag"></param>
		/// <param name="oNewValue"></param>
		/// <param name="oOldValue"></param>
		public override void CellChanged(BoundGrid oSrcGrid, 
			int ixRow, int ixCol, 
			object oDataSource, string sDataMember, 
			object oTag, object oNewValue, object oOldValue)
		{
			// "Designation" comes from the choice list bound with that member name; "MOVE" carries
			// the session index in oTag.
			bool bReselect = false;
			switch(sDataMember)
			{ 
				case "Designation":
					m_sCurrentDesignation = (string)oNewValue;
				break;
				case "MOVE":
				{
					int ixSession = (int) oTag;
					// The session is selected and the navigator re-initialized before the resync,
					// so the Overall tab opens on that session.
					m_oModel.SelectDtaSession(ixSession);
					DtaDispatcher.InitializeSessionNavigator();
					bReselect = true;
					break;
				}
			}

			// Every change triggers a resync, including members not matched by the switch.
			NotifyModelResync(true);

			if (bReselect)
			{
				MoveToTab(ETestNames.Overall);
			}
		}

		#endregion

		#region Implementation of protected methods

		/// <summary>
		/// The base literals are set first, then the banner and the selection row at CSELDESC and
		/// CSELCB.
		/// </summary>
		protected override void InitGridLiterals()
		{
			base.InitGridLiterals();
			SetBannerText(SR.TestPlanHist_MiscOverall);
			SetupSelectionRow(CSELDESC, CSELCB, SR.TestPlanHist_TestRow);
		}
		#endregion

		#region Standard class stuff - e.g. not really used much at all

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region InitializeComponent
		/// <summary>
		/// Sets size and scaling inside SuspendLayout and ResumeLayout(false), so layout is not
		/// forced at the end.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// DiagnosticsHistoryPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "DiagnosticsHistoryPanel";
			this.Size = new System.Drawing.Size(1296, 655);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
