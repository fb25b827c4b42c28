using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Implements the Model Viewer panel used to display Capacitor History for a DTA test.
	/// </summary>
	public class CapacitorHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
	{
		#region Constants.

		/// <summary>
		/// Column index of the serial number; InitGridLiterals writes its heading into row 5 of
		/// this column.
		/// </summary>
		private const int CSNUM = 4;			// Header, Serial Number.
		/// <summary>
		/// Column that holds the selection prompt text, passed to SetupSelectionRow together with
		/// CSELCB.
		/// </summary>
		private const int CSELDESC = 16;		// "Select Capacitor Test".
		/// <summary>
		/// Column of the capacitor choice list in row 2; the binding, the chosen value and the "no
		/// tests" text all go into this one cell.
		/// </summary>
		private const int CSELCB = 18;			// The capacitor choice list.
		#endregion
		#region Data Members
		private System.ComponentModel.IContainer components;
		#endregion
		#region Construction.
		/// <summary>
		/// Creates a new instance of a CapacitorHistoryPanel.
		/// </summary>
		public CapacitorHistoryPanel( )
		{
			InitializeComponent( );
			InitializeGrid( );
			InitGridLiterals( );
		}
		#endregion
		#region Base Class Overrides.
		/// <summary>
		/// Called when the section needs to have its grids initialized.
		/// </summary>
		protected override void InitializeGrid( )
		{
			// BeginUpdate and EndUpdate bracket the hiding so that the grid redraws once rather
			// than once per column.
			HistoryGrid.BeginUpdate( );
			InitializeCommonHistoryGrid( false );
			this.HistoryGrid.HideCols[ 3 ] = true;		// Test ID.
			this.HistoryGrid.HideCols[ 5 ] = true;		// Blank.
			this.HistoryGrid.HideCols[ 13 ] = true;		// Blank.
			this.HistoryGrid.HideCols[ 14 ] = true;		// Blank.
			this.HistoryGrid.HideCols[ 15 ] = true;		// Blank.
			this.HistoryGrid.HideCols[ 17 ] = true;		// Button.
			this.HistoryGrid.HideCols[ 18 ] = true;		// Selection description.
			this.HistoryGrid.HideCols[ 19 ] = true;		// Selection choice list.
			this.HistoryGrid.HideCols[ 25 ] = true;		// Blank.
			HistoryGrid.EndUpdate( );
		}
		/// <summary>
		/// Resynchronizes the controls on this panel with the model.
		/// </summary>
		protected override void ResyncToModel( )
		{
			// Re-read the model on every resync, because the dispatcher's model can be replaced;
			// the change is detected in ResyncGridToModel.
			m_oModel = DtaDispatcher.Model;
			ResyncSingleGridToModel( this.HistoryGrid, false );
		}
		/// <summary>
		/// Resynchronizes the grid to the model.
		/// </summary>
		/// <param name="oGrid">The grid to synchronize.</param>
		/// <param name="bPreserveColumnWidths">True if the parent panel has requested that we
		/// preserve column widths.</param>
		protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
		{
			// The loss factor headings are set before the early return, so they are refreshed even
			// when there are no sessions.
			SetupLossFactorHeadings( oGrid, 5, 22, 23 );
			// Truncate back to the header rows so that rows from an earlier resync never survive;
			// one row per session is added below.
			oGrid.RowCount = s_ixRow1st - 1;
			List<DtaSession> oSessions = m_oModel.DtaSession;
			int nxSessions = oSessions.Count;
			// With no sessions the panel keeps only its header rows and leaves the selection cell
			// untouched.
			if ( 0 == nxSessions )
				return;
			//
			if ( m_oCurrentModel != m_oModel )
			{	// Make sure there is something chosen.
				// A different model means the remembered designation may not exist in it, so it is
				// cleared and the first entry is chosen below.
				m_oCurrentModel = m_oModel;
				m_sCurrentDesignation = string.Empty;
			}
			//
			// Insert the capacitor designation into the grid.
			//
			StringCollection oCapDesignations = m_oModel.BuildCapacitorDesignations( );
			if ( null != oCapDesignations && oCapDesignations.Count > 0 )
			{	// We have some capacitors.
				oGrid.SetBaseStyle( EGridBaseStyle.ENTRY_CHOICE_NOEXCEP, GridRangeInfo.Cells( RSEL, CSELCB, RSEL, CSELCB ) );
				oGrid.SetChoiceListBinding( RSEL, CSELCB, this, null, null,
					"Designation", oCapDesignations );
				// An empty designation means nothing has been chosen yet, so the first designation
				// in the list becomes the default.
				if ( m_sCurrentDesignation.Length == 0 )
					m_sCurrentDesignation = oCapDesignations[ 0 ];
				oGrid.SetCellValue( RSEL, CSELCB, m_sCurrentDesignation );
			}
			else 
			{
				// Without designations no choice list is bound, and FindCapacitor below is then
				// called with an empty designation.
				oGrid.SetCellValue( RSEL, CSELCB, SR.TestHist_NoCapacitorTests);
			}
			//
			// Setup our cell properties.
			//
			int ixEndRow = oGrid.RowCount = oGrid.RowCount + nxSessions;
			// Sessions occupy rows s_ixRow1st through ixEndRow, one row each, in the order of
			// m_oModel.DtaSession. For example, with s_ixRow1st 6 and 3 sessions, RowCount goes
			// from 5 to 8.
			oGrid.SetBaseStyle( EGridBaseStyle.NORMAL_ENUM_EDIT,
				GridRangeInfo.Cells( s_ixRow1st, CDAT, ixEndRow, CNOTESBUTTON ) );
			oGrid.SetBaseStyle( EGridBaseStyle.COMBO_LIST_EDITOR,
				GridRangeInfo.Cells( s_ixRow1st, 8, ixEndRow, 8 ) );
			oGrid.SetBaseStyle( EGridBaseStyle.COMBO_LIST_EDITOR,
				GridRangeInfo.Cells( s_ixRow1st, 26, ixEndRow, 26 ) );
			oGrid.SetBaseStyle( EGridBaseStyle.COMBO_LIST_EDITOR,
				GridRangeInfo.Cells( s_ixRow1st, 31, ixEndRow, 31 ) );
			//
			// Fill the grid with data from the model.
			//
			for ( int ixDtaSession = 0; ixDtaSession < nxSessions; ixDtaSession++ )
			{
				DtaSession oSession = oSessions[ ixDtaSession ];
				List<CapacitorTest> oCapacitorTestList = oSession.Breaker.CapacitorTest;
				//
				oGrid.SetCellValue( (s_ixRow1st+ixDtaSession), 2, 
					oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString() );
				// A session with no capacitor tests shows only its date; its data cells keep the
				// base style and stay empty.
				if ( 0 != oCapacitorTestList.Count )
				{
					// The capacitor is looked up by the designation chosen in the list, so every
					// row shows the same capacitor across sessions.
					Capacitor oCap = m_oModel.FindCapacitor( m_sCurrentDesignation, oSession );
					if ( null != oCap )
					{
						// Find the test for this cap.
						CapacitorTest oTest = GetTestForId( oCapacitorTestList, oCap.Id );
						if ( null != oTest )
						{
							// The row index is the same one the date was written to, so the date
							// and its test stay on one row.
							int ixRow = s_ixRow1st + ixDtaSession;
							oGrid.SetCellValue( ixRow, 4, oTest.SerialNumber );
							oGrid.SetDecimalBinding( ixRow, 7, this, null, oTest, "RequestedTestkV", "0.000" );
							oGrid.SetDecimalBinding( ixRow, 9, this, null, oTest, "TestkV", "0.000" );
							oGrid.SetDecimalBinding( ixRow, 21, this, null, oTest, "CorrectionFactor", "0.00" );
							oGrid.SetDecimalBinding( ixRow, 10, this, null, oTest, "mA", "0.000" );
							oGrid.SetDecimalBinding( ixRow, 11, this, null, oTest, "Watts", "0.000" );

							// Loss factor cells 22 and 23 match the columns whose headings
							// SetupLossFactorHeadings prepared above.
							SetupLossFactorCells( oGrid, ixRow, CPFMS, CPFCR, oTest );

							oGrid.SetDecimalBinding( ixRow, 24, this, null, oTest, "MeasuredCapacitance", "0.0" );
							SetupHistoryPanelRatingCells( oGrid, ixRow, CEXPSYS, oTest );
							SetupInlineNoteCells( oGrid, ixRow, CNOTES, CNOTESBUTTON, oTest );
						}
					}
				}
			}
			// The base class is called last so that it works on the fully populated grid.
			base.ResyncGridToModel( oGrid, bPreserveColumnWidths );
		}
		/// <summary>
		/// Finds the test for the specified capacitor Id.
		/// </summary>
		/// <param name="CTestList">List of tests to search.</param>
		/// <param name="oId">Id to search for.</param>
		/// <returns>The proper test or null.</returns>
		private CapacitorTest GetTestForId( List<CapacitorTest> CTestList, Guid oId )
		{
			CapacitorTest oTest = null;
			foreach ( CapacitorTest oCT in CTestList )
			{
				if ( oCT.CapacitorId == oId )
				{
					oTest = oCT;
					break;
				}
			}
			return oTest;
		}

		/// <summary>
		/// Responds to a cell changed event.
		/// </summary>
		/// <param name="oSrcGrid">The grid making the request.</param>
		/// <param name="ixRow">The 0 base row index as logically seen, -1 if this is
		/// not for a row-based grid.</param>
		/// <param name="ixCol">0 based Column index as logically seen, -1 if this is not
		/// for a choice list grid.</param>
		/// <param name="oDataSource">The data source for the operation.</param>
		/// <param name="sDataMember">The constant that represents the data member.</param>
		/// <param name="oTag">Identifying Tag that points back to where the data is stored.</param>
		/// <param name="oNewValue">The new value for the control.</param>
		/// <param name="oOldValue">The oOldValue for this control.</param>
		public override void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixCol,
			object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue )
		{
			// A choice-list change only stores the new designation; the rows are rebuilt by the
			// resync below.
			bool bMove = false;
			if ( sDataMember == "Designation" ) // Choice list.
				m_sCurrentDesignation = (string)oNewValue;
			if ( sDataMember == "MOVE" )
			{
				// For "MOVE" the tag carries the session index of the clicked row.
				int ixSession = (int)oTag;
				m_oModel.SelectDtaSession( ixSession );
				// The session navigator is rebuilt after the selection so that it reflects the
				// newly selected session.
				DtaDispatcher.InitializeSessionNavigator( );
				bMove = true;
			}
			// The resync comes before the tab switch so that the panels already show the selected
			// session when the tab opens.
			NotifyModelResync( true );
			if ( bMove ) // Switch to the test's tab.
				MoveToTab( ETestNames.eCapacitorTest );
		}
		/// <summary>
		/// Initializes language specific literals.
		/// </summary>
		protected override void InitGridLiterals( )
		{
			base.InitGridLiterals( );
			SetBannerText( SR.TestPlanHist_Capacitor );
			SetupSelectionRow( CSELDESC, CSELCB, SR.TestPlanHist_SelCapacitor );
			// Row 5 is the heading row; column 4 is CSNUM.
			HistoryGrid[ 5, 4 ].Text = SR.TestPlanHist_SerNum;
		}
		#endregion
		#region Panel Designer Data.
		#region Overrides.
		/// <summary>
		/// Clean up any resources we being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer-generated code.
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CapacitorHistoryPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "CapacitorHistoryPanel";
			this.Size = new System.Drawing.Size(1321, 331);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
