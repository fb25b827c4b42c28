using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;    
using System.Data;  

using Syncfusion.Windows.Forms.Grid;

using Obsaro.IO;
using Obsaro.UI;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Breaker Overall Tests (Tan Delta, TDC, CDC, and Injection / Bushing)
	/// </summary>
	/// <remarks>
	/// Tests are per session-breaker and designation (testplan LIN)
	/// Not per-pole
	/// </remarks>
	public class BreakerOverallHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
	{ 

		/// <summary>
		/// Default constructor
		/// </summary>
		public BreakerOverallHistoryPanel() : this( ETestNames.eNotATest ) { }

		/// <summary>
		/// Construct history panel for a specific test type
		/// </summary>
		/// <param name="eTestName"></param>
		public BreakerOverallHistoryPanel( ETestNames eTestName ) : base( eTestName )
		{
			// Designer setup runs first so the grid exists before InitializeGrid and
			// InitGridLiterals write into it.
			InitializeComponent();

			InitializeGrid();
			InitGridLiterals();
                        
		}

		/// <summary>
		/// Initialize the history grid
		/// </summary>
		protected override void InitializeGrid()
		{
			HistoryGrid.BeginUpdate();
			
			InitializeCommonHistoryGrid( /* bTimeColumnVisible = */ true );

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

            //-- These columns are specific to BreakerOverall
            if (DtaDispatcher.Model.ApparatusType == EApparatus.eAirMagneticOcb ||
                DtaDispatcher.Model.ApparatusType == EApparatus.eAirMagneticMainGenBreaker)
            {
                //-- Capacitance column hidden
                HistoryGrid.HideCols[24] = true;
            }

            //-- These columns are specific to BreakerOverall
            if (DtaDispatcher.Model.ApparatusType != EApparatus.eAirMagneticOcb &&
                DtaDispatcher.Model.ApparatusType != EApparatus.eMetalEnclosedRecloser)
            {
                //-- TLI column hidden
                HistoryGrid.HideCols[25] = true;
            }

            //-- These columns are specific to BreakerOverall
            if (DtaDispatcher.Model.ApparatusType != EApparatus.eAirMagneticOcb)
            {
                // Columns 21 and 23 are hidden for every apparatus except the air-magnetic OCB;
                // column 22 is also hidden for main generator breakers.
                HistoryGrid.HideCols[21] = true;

                HistoryGrid.HideCols[23] = true;

                if (DtaDispatcher.Model.ApparatusType == EApparatus.eAirMagneticMainGenBreaker)
                {
                    HistoryGrid.HideCols[22] = true;
                }
            }
               
            // Must follow the hide calls above, since ConfigureRatingsColumns may unhide some of
            // the rating columns just hidden; running it first would let them be re-hidden.
            ConfigureRatingsColumns(HistoryGrid, s_ixRow1st, /* ColToTheRightOf = */ CEXPSYS, /* b AllowUserEdit = */ true);

			HistoryGrid.EndUpdate();
		}

		/// <summary>
		/// Initialize column headings, etc.
		/// </summary>
		protected override void InitGridLiterals()
		{
			base.InitGridLiterals();

            SetBannerText( SR.TestPlanHist_Overall );

            if (DtaDispatcher.Model.ApparatusType == EApparatus.eAirMagneticOcb ||
                DtaDispatcher.Model.ApparatusType == EApparatus.eMetalEnclosedRecloser)
            {
                // Column 25 only carries the TLI heading for OCBs and reclosers, matching the
                // apparatus types whose TLI column is left visible in InitializeGrid.
                HistoryGrid.SetCellValue(RHHD2, CTIPUP, SR.Breaker_Overall_TLI);
            }

			// The designation chooser goes in the same cell ResyncGridToModel binds the choice
			// list to.
			SetupSelectionRow( CSELDESC, CSELCB, SR.TestPlanHist_TestRow );
		}

        /// <summary>
        /// When navigating to a new reading set, we must resync column visibility. Why? because the width of
        /// a column may differ per 'pole' in the circuit breaker. But the designation MUST be the same across
        /// both poles in order for a comparison of any value to make sense across the poles. So we have a single
        /// grid for both poles. But, when we navigate to a different reading set (e.g. Before ==> After), we might
        /// have a less-wide column because the poles may have had their bushings replaced. So we always resync
        /// the column visibility when navigating.
        /// </summary>
        protected override void ResyncToModel() 
        {  
			 
				// Refresh the model reference before the resync so that ResyncGridToModel compares
				// and reads the model currently selected in the dispatcher.
				m_oModel = DtaDispatcher.Model;  

				base.ResyncSingleGridToModel(HistoryGrid, true);   
        }

		/// <summary>
		/// Resync the history grid to reflect changes in the model.
        /// 
        /// This type of history panel displays a per-testplan-use LIN. We cannot guarantee all breakers
        /// have the same testplan LIN's and so we must avoid using them as our rows (they would show up as columns). 
		/// </summary>
		protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths ) 
		{
			// Headings are set before the row count is rebuilt so they are present even when there
			// are no sessions.
			SetupLossFactorHeadings(oGrid, 5, 22, 23);

            // don't allow row to appear if there are no rows to show, so bogus rows removed
            oGrid.RowCount = s_ixRow1st - 1; 

            List<DtaSession> vSessions = m_oModel.DtaSession;
            int iSession = vSessions.Count;
            if (iSession != 0) 
            {
                // One grid row per session, starting at s_ixRow1st; for example with s_ixRow1st of
                // 6 and 3 sessions, RowCount becomes 8 and rows 6 to 8 hold the sessions.
                int ixRow = oGrid.RowCount = oGrid.RowCount + iSession;

                //-- Set (almost) all displayed cells as numbers right-justfied.
                oGrid.SetBaseStyle(EGridBaseStyle.eDataNumRJ, GridRangeInfo.Cells(s_ixRow1st, CDAT, ixRow, CNOTES));

                
                // A different model means the remembered designation may not exist in it, so it is
                // cleared and the first available designation is picked below.
                if (m_oCurrentModel != m_oModel) 
                {   
					m_oCurrentModel = m_oModel;
					m_sCurrentDesignation = string.Empty;  
                }

				
				// Rebuilt on every resync, so designations added or removed in any session appear
				// in the chooser without reopening the panel.
				StringCollection csDesignations = AllTestRows();
				if ((csDesignations != null) && (csDesignations.Count > 0)) 
				{   
					oGrid.SetBaseStyle(EGridBaseStyle.DataValues, GridRangeInfo.Cells(RSEL, CSELCB, RSEL, CSELCB));
					oGrid.SetChoiceListBinding(RSEL, CSELCB, this, null, null, "Designation", csDesignations);    // lint -CommaExprAndCtor[Booleans]   

					// Empty only after a model change or before anything was chosen; defaults to
					// the first designation in the list.
					if (m_sCurrentDesignation.Length == 0 ) 
					{   
						m_sCurrentDesignation = csDesignations[0];
					}

					oGrid.SetCellValue(RSEL, CSELCB, m_sCurrentDesignation);  
				}
				else
				{
					// With no designation, m_sCurrentDesignation stays empty, FindOverallTest
					// returns null for each session and only the date column is filled.
					oGrid.SetCellValue(RSEL, CSELCB, SR.TestHist_NoOverallTests );   
				}

				//-- A Session Date always appears as a date
				oGrid.SetBaseStyle(EGridBaseStyle.eDataDate, GridRangeInfo.Cells(s_ixRow1st, 8, ixRow, 8));
				oGrid.SetBaseStyle(EGridBaseStyle.eDataDate, GridRangeInfo.Cells(s_ixRow1st, 26, ixRow, 26));
				oGrid.SetBaseStyle(EGridBaseStyle.eDataDate, GridRangeInfo.Cells(s_ixRow1st, 31, ixRow, 31));
				oGrid.SetBaseStyle(EGridBaseStyle.eDataDate, GridRangeInfo.Cells(s_ixRow1st, 33, ixRow, 33)); 

				//-- iterate rows (sessions) filling them in  
				for ( int i = 0; i != iSession; ++i ) 
				{
					DtaSession oSession = vSessions[i];
					oGrid.SetCellValue(s_ixRow1st+i, CDAT, oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString() );   

					// Sessions without overall tests (FindOverallTest gives null) keep only their date
					// cell, leaving a visible blank row for that session.
					// Lookup is by designation, not by position, because breakers in different
					// sessions may have different testplan LINs.
					BreakerOverallTestBase oOverallTest = FindOverallTest(oSession, m_sCurrentDesignation);
					if (oOverallTest != null) 
					{  
						// The grid row follows the session index, so session i always lands on
						// row s_ixRow1st + i even when earlier sessions had no match.
						int ixGridRow = s_ixRow1st + i; 

						//lint -esym(1924, Obsaro.UI.Grid.*.SetDecimalBinding) C-style cast allowed in table walk-thru
						oGrid.SetDecimalBinding(ixGridRow, CREQTKV, this, null, oOverallTest, "RequestedTestkV", "0.000");        // lint -CommaExprAndCtor[Booleans]    
						oGrid.SetDecimalBinding(ixGridRow, CTKV, this, null, oOverallTest, "TestkV", "0.000");                 // lint -CommaExprAndCtor[Booleans]    
						oGrid.SetDecimalBinding(ixGridRow, CCFCT, this, null, oOverallTest, "CorrectionFactor", "0.00");        // lint -CommaExprAndCtor[Booleans]    
						oGrid.SetDecimalBinding(ixGridRow, CAMP1, this, null, oOverallTest, "mA", "0.000");                     // lint -CommaExprAndCtor[Booleans]   
						oGrid.SetDecimalBinding(ixGridRow, CWAT1, this, null, oOverallTest, "Watts", "0.000");                  // lint -CommaExprAndCtor[Booleans]    
						oGrid.SetDecimalBinding(ixGridRow, CCAPT, this, null, oOverallTest, "MeasuredCapacitance", "0.0");      // lint -CommaExprAndCtor[Booleans]    

						//-- TLI column for OCB only
						if ( DtaDispatcher.Model.ApparatusType == EApparatus.eAirMagneticOcb )
						{
							//-- Defined on derived type OcbOverallTest
							oGrid.SetDecimalBinding(ixGridRow, CTIPUP, this, null, (OcbOverallTest)oOverallTest, "Tli", "0.000"); // lint -CommaExprAndCtor[Booleans]    
						}
						//-- TLI column for Reclosers only
						else if (DtaDispatcher.Model.ApparatusType == EApparatus.eMetalEnclosedRecloser)
						{
							//-- Defined on derived type RecloserOverallTest
							oGrid.SetDecimalBinding(ixGridRow, CTIPUP, this, null, (RecloserOverallTest)oOverallTest, "Tli", "0.000"); // lint -CommaExprAndCtor[Booleans]    
						}

						//-- Loss Factor correction values
						SetupLossFactorCells(oGrid, ixGridRow, CPFMS, CPFCR, oOverallTest );
                            
						//lint +esym(1924, Obsaro.UI.Grid.*.SetDecimalBinding) C-style cast allowed in table walk-thru

						//-- Setup test ratings cells, if any
						SetupHistoryPanelRatingCells(oGrid, ixGridRow, CEXPSYS, oOverallTest);
                            
						//-- Set up Inline notes cells, if any
						SetupInlineNoteCells(oGrid, ixGridRow, CNOTES, CNOTESBUTTON, oOverallTest);

					}  //-- end default test test plan LIN exists in ALL sessions (rare case). 
				}  
                 
            }  //-- end if at least one session's overall tests 

			//-- This method explicitly resizes the columns
			base.ResyncGridToModel( oGrid, bPreserveColumnWidths );
			 
		}

		/// <summary> 
		/// Respond to selection of a different row in a choice selector. 
		/// </summary>
		public override void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue )
		{ 
			// Set only for MOVE so the tab switch happens after the grid has been resynced to the
			// newly selected session.
			bool bMove = false;

			switch ( sDataMember ) 
			{
				case "Designation":
					m_sCurrentDesignation = (string)oNewValue; 
					break;

				case "MOVE":
					int iSessionChosen = (int)oTag;
					// The session index comes from the cell tag; the navigator is reinitialised so
					// it reflects the new selection.
					m_oModel.SelectDtaSession( iSessionChosen );  
					DtaDispatcher.InitializeSessionNavigator();
					bMove = true;
					break;
			}

			// Resync is requested for both a designation change and a session move, so the rows
			// are refilled with the newly chosen test row.
			NotifyModelResync( true );

			if ( bMove )
			{
				MoveToTab( m_eTestName );
			}
		}
        
		/// <summary>
		/// Helper method that generates a collection of unique Testplan LINS across all 
		/// sessions for the equipment.
		/// </summary>
		/// <returns></returns>
		private StringCollection AllTestRows()
		{
			StringCollection csLins = new StringCollection();

			foreach(DtaSession oSession in m_oModel.DtaSession)
			{
                List<BreakerOverallTestBase> cCurrentSessionOverallTests = null;
                if (m_eTestName == ETestNames.eAirMagneticBreakerOverallInvestigate)
                {
                    //-- Grab the right collection from  the breaker object
                    cCurrentSessionOverallTests = ((AirMagneticBreaker)oSession.Apparatus).OverallInvestigateTest.Cast<BreakerOverallTestBase>().ToList();
                }
                else
                {
                    //-- Grab the right collection from  the breaker object
                    cCurrentSessionOverallTests = oSession.Breaker.BaseOverallTests;
                }

                foreach(BreakerOverallTestBase oTest in cCurrentSessionOverallTests) 
				{
					// Tests whose TestkV is zero or Double.MinValue are left out, so designations
					// never actually run do not appear in the chooser.
					if ((oTest.TestkV != 0) && (oTest.TestkV != Double.MinValue)) 
					{
						// A LIN present in several sessions is listed once.
						if (!csLins.Contains(oTest.LineId))
						{
							csLins.Add(oTest.LineId);  
						} 
					} 
				} 
			} 

			//-- Sort Alphabetically and return the sorted collection.
			ArrayList vSorted = ArrayList.Adapter(csLins);
			// The adapter wraps csLins rather than copying it, so the returned collection is the
			// sorted one.
			vSorted.Sort();

			return csLins;
		}

		/// <summary>
		/// Find an overall test in a session that has a specific LIN
		/// </summary>
		/// <param name="oSession"></param>
		/// <param name="sCurrentDesignation"></param>
		/// <returns></returns>
		private BreakerOverallTestBase FindOverallTest(DtaSession oSession, string sCurrentDesignation) 
		{            
            List<BreakerOverallTestBase> cCurrentSessionOverallTests = null;
            if (m_eTestName == ETestNames.eAirMagneticBreakerOverallInvestigate)
            {
                //-- Grab the right collection from  the breaker object
                cCurrentSessionOverallTests = ((AirMagneticBreaker)oSession.Apparatus).OverallInvestigateTest.Cast<BreakerOverallTestBase>().ToList();
            }
            else
            {
                //-- Grab the right collection from  the breaker object
                cCurrentSessionOverallTests = oSession.Breaker.BaseOverallTests;
            }
            
            foreach (BreakerOverallTestBase oTest in cCurrentSessionOverallTests)
            {
                // First match wins; duplicate LineIds within one session are never shown past the
                // first.
                if (oTest.LineId.Equals(sCurrentDesignation))
                {
                    return oTest;
                } 
            } 
			// Null means this session has no test with that designation; the caller leaves that
			// row blank.
			return null;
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
			// BreakerOverallHistoryPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "BreakerOverallHistoryPanel";
			this.Size = new System.Drawing.Size(1321, 331);
			this.ResumeLayout(false);

		}
		#endregion

		#region PRIVATE VARIABLES

        /// <summary>
        /// Column indexes of the selection row's label and chooser.
        /// </summary>
        private const int CSELDESC = 17;
        private const int CSELCB = 21;

		private System.ComponentModel.IContainer components;
		#endregion
	}
}
