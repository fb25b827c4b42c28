using System;
using System.Collections.Generic;
using System.Windows.Forms;    
using System.Drawing;

using Syncfusion.Windows.Forms.Grid;

using Obsaro.UI;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;  
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{  
	/// <summary>
	/// Summary description for CablesAndTerminationsOverallHistoryPanel.
	/// </summary>
	public class CablesAndTerminationsOverallHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
	{
		/// <summary>
		/// The selection row's label and chooser columns; the chooser is also where
		/// ResyncGridToModel binds the designation list.
		/// </summary>
		private const int CSELDESC = 23;
		private const int CSELCB   = 27;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Default constructor
		/// </summary>
		public CablesAndTerminationsOverallHistoryPanel()  
		{
		}

		/// <summary>
		/// Initialize Test Results Grid
		/// </summary>
		protected override void InitializeGrid()
		{
			// Batches the column hides and ratings setup so the grid redraws once at EndUpdate.
			HistoryGrid.BeginUpdate();

			//-- standard initialization
			InitializeCommonHistoryGrid( /*  TimeColVisible = */ true );
	 
			//-- These columns may get shown inside ConfigureRatingsColumns() below if enough test rows have ratings
			HistoryGrid.HideCols[3] = true;
			HistoryGrid.HideCols[4] = true;
			HistoryGrid.HideCols[5] = true;

			//-- These columns MAY be unhidden by ConfigureRatingsColumns() just below IF at least one test has ratings
			HistoryGrid.HideCols[13] = true;
			HistoryGrid.HideCols[14] = true;
			HistoryGrid.HideCols[15] = true;
			HistoryGrid.HideCols[17] = true;
			HistoryGrid.HideCols[18] = true;
			HistoryGrid.HideCols[19] = true;

			// ==============  CablesAndTerminations SPECIFIC COLUMN HANDLING  =================
			// (columns unused by Test Assistant for CablesAndTerminations MUST be hidden.

			// Column 21 (K) "Field Henry" (CA, CVH, APD)
			HistoryGrid.HideCols[21] = true;

			// Column 23 (M "Correction Factor" - (APD)
			HistoryGrid.HideCols[23] = true;

			// ==============  END CablesAndTerminations SPECIFIC COLUMN HANDLING  =================

			//-- Configure forecolumm
			ConfigureRatingsColumns(HistoryGrid, 
				/* ColToTheRightOf	  =	*/ 27, 
				/* b AllowUserEdit    = */ true);  

			HistoryGrid.EndUpdate();
		}

		/// <summary>
		/// Resync grid - only one grid has to be aligned to the data.	
		/// </summary>
		protected override void ResyncToModel() 
		{   
            // Take the current dispatcher model before resyncing so that the model-change check in
            // ResyncGridToModel sees the new model.
            m_oModel = DtaDispatcher.Model;   

			base.ResyncSingleGridToModel(HistoryGrid, true); 
		}
		
		/// <summary>
		/// Resync the history grid to reflect changes in the model.
		/// </summary>
		/// <DevNote>Refactored to match the CIBOVERALL History table approach</DevNote>
		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths) 
		{  
			SetupLossFactorHeadings(oGrid, 5, 22, 23);

			// don't allow row to appear if there are no rows to show, so bogus rows removed
			oGrid.RowCount = s_ixRow1st - 1; 

			List<DtaSession> oSessions = m_oModel.DtaSession;
			int iSession = oSessions.Count;
			if (iSession != 0) 
			{
				// One row per session after the header rows; with no sessions, RowCount stays at
				// s_ixRow1st - 1 and the base resize is skipped.
				int ixRow = oGrid.RowCount = oGrid.RowCount + iSession;

				//-- Set (almost) all displayed cells as numbers right-justfied.
				oGrid.SetBaseStyle(EGridBaseStyle.eDataNumRJ, GridRangeInfo.Cells(s_ixRow1st, CDAT, ixRow, CNOTESBUTTON));
 
				// A new model invalidates the stored row number, so the choice resets to the first
				// entry below.
				if (m_oCurrentModel != m_oModel) 
				{   
					m_oCurrentModel = m_oModel;
					m_sCurrentDesignation = string.Empty;  
				}

				// Choices are the numbers "1" through N, where N is the overall test count of the
				// current session only; sessions with more tests cannot select the extra ones.
				PopulateTestRowChoiceBox();
  
				if (m_cTestSelection.Count > 0) 
				{   
					oGrid.SetBaseStyle(EGridBaseStyle.DataValues, GridRangeInfo.Cells(RSEL, CSELCB, RSEL, CSELCB));
					oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", m_cTestSelection);    // lint -CommaExprAndCtor[Booleans]   

					if (m_sCurrentDesignation.Length == 0 ) 
					{   
						m_sCurrentDesignation = m_cTestSelection[0];
					}

					oGrid.SetCellValue(RSEL, CSELCB, m_sCurrentDesignation); 
				} else {
					oGrid.SetCellValue(RSEL, CSELCB, SR.TestHist_NoOverallTests );   
				}

				//-- iterate rows (sessions) filling them in   
				for ( int i = 0; i != iSession; ++i ) 
				{   
					DtaSession oSession = oSessions[i];  
					oGrid.SetCellValue(s_ixRow1st+i, 2, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString() );  

					// Set style for the cells.
					oGrid.SetBaseStyle(EGridBaseStyle.eDataDate, GridRangeInfo.Cell(s_ixRow1st+i, 1));  
					// Styled per row because, unlike the breaker panel, these cells are set inside
					// the session loop.
					oGrid.SetBaseStyle(EGridBaseStyle.eDataDate, GridRangeInfo.Cell(s_ixRow1st+i, 8));
					oGrid.SetBaseStyle(EGridBaseStyle.eDataDate, GridRangeInfo.Cell(s_ixRow1st+i, 26));  
					oGrid.SetBaseStyle(EGridBaseStyle.eDataDate, GridRangeInfo.Cell(s_ixRow1st+i, 31));  

					//-- find the selected overall test for the session
					if ( ((CablesAndTerminations)oSession.Apparatus).OverallTest.Count != 0 ) 
					{
						// The designation is a 1-based row number, so a given choice matches the
						// same position in every session, not the same named test.
						CATOverallTest oTest = FindCablesAndTerminationsOverallTest(oSession, m_sCurrentDesignation); 
						if (oTest != null) 
						{ 
							int ixGridRow = s_ixRow1st + i;  
							
							//lint -esym(1924, Obsaro.UI.Grid.*.SetDecimalBinding) C-style cast allowed in table walk-thru
							oGrid.SetCellValue(ixGridRow,  7, m_oModel.ConvertDouble(oTest.RequestedTestkV, "0.000"));
							oGrid.SetCellValue(ixGridRow,  9, m_oModel.ConvertDouble(oTest.TestkV, "0.000")); 
							oGrid.SetCellValue(ixGridRow, 10, m_oModel.ConvertDouble(oTest.mA, "0.000")); 
							oGrid.SetCellValue(ixGridRow, 11, m_oModel.ConvertDouble(oTest.Watts, "0.000")); 
							// Passing -1 tells SetupLossFactorCells there is no second correction
							// column, matching the hidden column 23.
							SetupLossFactorCells(oGrid, ixGridRow, CPFMS, -1, oTest );
							oGrid.SetCellValue(ixGridRow, 24, m_oModel.ConvertDouble(oTest.MeasuredCapacitance, "0.0")); 
							oGrid.SetCellValue(ixGridRow, 25, m_oModel.ConvertDouble(oTest.TipUp, "0.000")); 
							//lint +esym(1924, Obsaro.UI.Grid.*.SetDecimalBinding) C-style cast allowed in table walk-thru

							//-- Setup ratings cells, if any 
							SetupHistoryPanelRatingCells(oGrid, ixGridRow, CEXPSYS, oTest); 

							//-- Set up Inline notes cells, if any
							SetupInlineNoteCells(oGrid, s_ixRow1st+i, CNOTES, CNOTESBUTTON, oTest);    // StudyComment in 32, SetOverallTest Notes in 33 
						} 
					}  
				} 

				//-- This method explicitly resizes the columns
				base.ResyncGridToModel( oGrid, bPreserveColumnWidths );
			} 
		}
		 
		/// <summary>
		/// Populate the Drop down choice box on the fly.
		/// </summary>
		/// <DevNote>Refactored to match the CIBOVERALL History table approach</DevNote>
		private void PopulateTestRowChoiceBox()
		{
			m_cTestSelection.Clear();    
			int count = ((CablesAndTerminations)m_oModel.CurrentSessionApparatus).OverallTest.Count;
			for (int i = 1; i <= count; i++) 
			{
				m_cTestSelection.Add(i.ToString());
			}
		}

		/// <summary>
		/// Find an overall test in a session that has a specific LIN
		/// </summary>
		/// <param name="oSession"></param>
		/// <param name="sCurrentDesignation"></param>
		/// <returns></returns>
		/// <DevNote>Refactored to match the CIBOVERALL History table approach</DevNote>
		private CATOverallTest FindCablesAndTerminationsOverallTest(DtaSession oSession, string sCurrentDesignation) 
		{   
			CATOverallTest oTestFound = null; 
			List<CATOverallTest> oc = ((CablesAndTerminations)oSession.Apparatus).OverallTest; 
			int ix;
			try
			{ 
				// A non-numeric designation, such as the empty string, throws here and the catch
				// yields null, leaving the row blank.
				ix = System.Convert.ToInt32 ( sCurrentDesignation );

				// Only the upper bound is checked: "3" with 3 tests gives oc[2], and "4" gives
				// null.
				if (ix <= oc.Count)
				{
					oTestFound =  oc[ix - 1];
				} 
			} catch { }

			return oTestFound;   
		}

		/// <summary> 
		/// Respond to selection of a different row in a choice selector. 
		/// </summary>
		public override void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue )
		{ 
			// The move flag defers the tab switch until after the resync.
			bool bMove = false;

			switch ( sDataMember ) 
			{
				case "Designation":
					m_sCurrentDesignation = (string)oNewValue; 
					break;

				case "MOVE":
					int iSessionChosen = (int)oTag;
					m_oModel.SelectDtaSession( iSessionChosen );  
					DtaDispatcher.InitializeSessionNavigator();
					bMove = true;
					break;
			}

			NotifyModelResync(/*bRepaint =*/ true);

			if ( bMove )
			{  
				// Always returns to the cables and terminations overall tab, whatever test name
				// was passed to the base.
				MoveToTab( ETestNames.eCATOverall );     
			}
		}
 
		/// <summary>
		/// Initialize Literal Text in the history grid
		/// </summary>
		protected override void InitGridLiterals()
		{
			base.InitGridLiterals();

			SetBannerText( SR.TestPlanHist_Overall ); 
			SetupSelectionRow(CSELDESC, CSELCB, SR.TestPlanHist_TestRow);

			// Set special literals for this type of test
			HistoryGrid.SetCellValue(RHHD2, CTIPUP, SR.TestPlanOverall_Tipup); 
		}
		#region DISPOSAL METHODS  

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null ) 
			{  
				components.Dispose(); 
			}

			base.Dispose( disposing );
		}

		#endregion  

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.SuspendLayout();
			// 
			// CablesAndTerminationsOverallHistoryPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "CablesAndTerminationsOverallHistoryPanel";
			this.Size = new System.Drawing.Size(1600, 558); 
			this.ResumeLayout(false);

		}
		#endregion

	}
}  
