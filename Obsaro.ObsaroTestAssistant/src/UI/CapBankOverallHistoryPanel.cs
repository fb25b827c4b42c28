using System;
using System.Collections;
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
	/// Implements the Model Viewer panel used to display Capacitor Bank Overall History for a DTA test.
	/// </summary>
	public class CapBankOverallHistoryPanel : DtaTestHistoryPanelBase, ICellChangeListener
	{
		#region Constants.
		/// <summary>
		/// Prompt column for the selection row; CSELCB is the column of the choice list in row 2.
		/// </summary>
		private const int CSELDESC = 17;			// "Select Capacitor Test".
		private const int CSELCB = 21;				// The capacitor choice list.
		#endregion
		#region Data Members
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The phase this panel shows; it filters every test list and prefixes every designation
		/// string.
		/// </summary>
		private EPhaseDesignations m_eDesignation = EPhaseDesignations.PhaseA;
		#endregion
		#region Construction.
		/// <summary>
		/// Creates a new instance of a CapBankOverallHistoryPanel.
		/// </summary>
		/// <param name="eDesignation">The phase designation that this panel will display.</param>
		public CapBankOverallHistoryPanel( EPhaseDesignations eDesignation ) : base( ETestNames.eCapacitorBankOverallTest )
		{
			// Each phase gets its own panel instance, and the phase is fixed for the panel's
			// lifetime.
			m_eDesignation = eDesignation;
		}
		#endregion
		#region Base Class Overrides.
		/// <summary>
		/// Called when the section needs to have its grids initialized.
		/// </summary>
		protected override void InitializeGrid( )
		{
			HistoryGrid.BeginUpdate( );
			InitializeCommonHistoryGrid( true );
			this.HistoryGrid.HideCols[ 3 ] = true;		// Test ID.
			this.HistoryGrid.HideCols[ 4 ] = true;		// Serial #.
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
			m_oModel = DtaDispatcher.Model;
			ResyncSingleGridToModel( this.HistoryGrid, true );
		}
		/// <summary>
		/// Resynchronizes the grid to the model.
		/// </summary>
		/// <param name="oGrid">The grid to synchronize.</param>
		/// <param name="bPreserveColumnWidths">True if the parent panel has requested that we
		/// preserve column widths.</param>
		protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
		{
			SetupLossFactorHeadings( oGrid, 5, 22, 23 );
			oGrid.RowCount = s_ixRow1st - 1;
			List<DtaSession> oSessions = m_oModel.DtaSession;
			int nxSessions = oSessions.Count;
			// Unlike the row fill below, the empty case still calls the base class so that it can
			// finish with the header-only grid.
			if ( 0 == nxSessions )
			{
				base.ResyncGridToModel( oGrid, bPreserveColumnWidths );
				return;
			}
			int ixRow1st = s_ixRow1st;
			// For example, with s_ixRow1st 6 and 4 sessions, RowCount becomes 9 and rows 6 to 9
			// hold one session each.
			int ixEndRow = oGrid.RowCount = oGrid.RowCount + nxSessions;
			oGrid.SetBaseStyle( EGridBaseStyle.NORMAL_ENUM_EDIT, GridRangeInfo.Cells( ixRow1st, 2, ixEndRow, 32 ) );
			//
			if ( m_oCurrentModel != m_oModel )
			{	// Make sure there is something chosen.
				m_oCurrentModel = m_oModel;
				// Clearing the designation on a model change forces the first entry of the new
				// list to be chosen, since the old "phase-section-group-unit" string may not exist
				// in it.
				m_sCurrentDesignation = string.Empty;
			}
			//
			// Insert the test designations into the grid.
			//
			StringCollection oDesignations = AllTestRows( );
			if ( null != oDesignations && oDesignations.Count > 0 )
			{	// We have some tests.
				oGrid.SetBaseStyle( RSEL, CSELCB, EGridBaseStyle.ENTRY_CHOICE_NOEXCEP );
				oGrid.SetChoiceListBinding( RSEL, CSELCB, this, null, null,
					"Designation", oDesignations );
				if ( m_sCurrentDesignation.Length == 0 )
					m_sCurrentDesignation = oDesignations[ 0 ];
				oGrid.SetCellValue( RSEL, CSELCB, m_sCurrentDesignation );
			}
			else 
			{
				oGrid.SetCellValue( RSEL, CSELCB, SR.TestHist_NoOverallTests);
			}
			//
			// Setup our cell properties.
			//
			oGrid.SetBaseStyle( EGridBaseStyle.COMBO_LIST_EDITOR,
				GridRangeInfo.Cells( ixRow1st, 8, ixEndRow, 8 ) );
			oGrid.SetBaseStyle( EGridBaseStyle.COMBO_LIST_EDITOR,
				GridRangeInfo.Cells( ixRow1st, 26, ixEndRow, 26 ) );
			oGrid.SetBaseStyle( EGridBaseStyle.COMBO_LIST_EDITOR,
				GridRangeInfo.Cells( ixRow1st, 31, ixEndRow, 31 ) );
			oGrid.SetBaseStyle( EGridBaseStyle.COMBO_LIST_EDITOR,
				GridRangeInfo.Cells( ixRow1st, 33, ixEndRow, 33 ) );
			//
			// Load the grid with our values.
			//
			for ( int ixDtaSession = 0; ixDtaSession < nxSessions; ixDtaSession++ )
			{
				DtaSession oSession = oSessions[ ixDtaSession ];
				List<CapacitorBankOverallTest> oOTestList =
					m_oModel.GetCapacitorBankOverallTestList( oSession, m_eDesignation );
				oGrid.SetCellValue( (ixRow1st+ixDtaSession), 2,
					oSession.SessionCreatedDate_UTC.ToLocalTime().ToShortDateString() );
				// Sessions with no overall tests for this phase show only their date.
				if ( 0 != oOTestList.Count )
				{
					// Only the test matching the chosen section, group and unit is shown, so one
					// row per session shows that unit's history.
					CapacitorBankOverallTest oOTest = FindOverallTest( oSession, m_sCurrentDesignation );
					if ( null != oOTest )
					{
						// Fill in the grid.
						int ixRow = ixRow1st + ixDtaSession;
						oGrid.SetDecimalBinding( ixRow, 7, this, null, oOTest, "RequestedTestkV", "0.000" );
						oGrid.SetDecimalBinding( ixRow, 9, this, null, oOTest, "TestkV", "0.000" );
						oGrid.SetDecimalBinding( ixRow, 21, this, null, oOTest, "CorrectionFactor", "0.00" );
						oGrid.SetDecimalBinding( ixRow, 10, this, null, oOTest, "mA", "0.000" );
						oGrid.SetDecimalBinding( ixRow, 11, this, null, oOTest, "Watts", "0.000" );

						SetupLossFactorCells( oGrid, ixRow, CPFMS, CPFCR, oOTest );

						// Column 24 receives the preformatted text rather than a decimal binding;
						// its heading is set to SR.ExtRef_CapInd in InitGridLiterals.
						oGrid.SetCellValue( ixRow, 24, oOTest.FormattedCapInd );
						SetupHistoryPanelRatingCells( oGrid, ixRow, CEXPSYS, oOTest );
						SetupInlineNoteCells( oGrid, ixRow, CNOTES, CNOTESBUTTON, oOTest );
					}
				}
			}
			base.ResyncGridToModel( oGrid, bPreserveColumnWidths );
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
			bool bMove = false;
			if ( sDataMember == "Designation" ) // Choice list.
				m_sCurrentDesignation = (string)oNewValue;
			if ( sDataMember == "MOVE" )
			{
				// The tag on a "MOVE" cell is the session index of that row.
				int ixSession = (int)oTag;
				m_oModel.SelectDtaSession( ixSession );
				DtaDispatcher.InitializeSessionNavigator( );
				bMove = true;
			}
			NotifyModelResync( true );
			if ( bMove ) // Switch to the test's tab.
				MoveToTab( m_eTestName );
		}
		/// <summary>
		/// Gets the string collection that contains the test list selection text.
		/// </summary>
		/// <returns></returns>
		private StringCollection AllTestRows( )
		{
			// Builds one "phase-section-group-unit" string per distinct unit across all sessions
			// for this panel's phase. For example, with the phase designation "A", section 1,
			// group 2 and unit 3 give "A-1-2-3".
			StringCollection oSections = new StringCollection( );
			List<DtaSession> oSessions = m_oModel.DtaSession;
			foreach ( DtaSession oSession in oSessions )
			{
				List<CapacitorBankOverallTest> oOTestList = m_oModel.GetCapacitorBankOverallTestList( oSession, m_eDesignation );
				foreach ( CapacitorBankOverallTest oTest in oOTestList )
				{
					int test = oTest.Connections.SectionNumber;
					int group = oTest.Connections.GroupNumber;
					int unit = oTest.Connections.UnitNumber;
					string desig = string.Format( "{0}-{1}-{2}-{3}", GetPhaseDesignationString(), test, group, unit );
					// A unit tested in several sessions is listed once.
					if ( !oSections.Contains( desig ) )
						oSections.Add( desig );
				}
			}
			ArrayList oSecSorted = null;
			// The adapter wraps oSections itself, so sorting it sorts oSections in place; that is
			// why oSections is returned. The sort is on strings, so "A-10-1-1" comes before
			// "A-2-1-1".
			oSecSorted = ArrayList.Adapter( oSections );
			oSecSorted.Sort( );
			return oSections;
		}
		private string GetPhaseDesignationString( )
		{
			// A phase other than A, B or C yields an empty prefix.
			string sDesignation = "";
			if ( m_eDesignation.Equals( EPhaseDesignations.PhaseA ) )
				sDesignation = Dta.SessionPreferences.PhaseA_Designation;
			else
				if ( m_eDesignation.Equals( EPhaseDesignations.PhaseB ) )
				sDesignation = Dta.SessionPreferences.PhaseB_Designation;
			else
				if (m_eDesignation.Equals( EPhaseDesignations.PhaseC))
				sDesignation = Dta.SessionPreferences.PhaseC_Designation;
			return sDesignation;
		}
		/// <summary>
		/// Find the overall test using the current designation.
		/// </summary>
		/// <param name="oSession"></param>
		/// <param name="sCurrentDesignation"></param>
		/// <returns></returns>
		private CapacitorBankOverallTest FindOverallTest( DtaSession oSession, string sCurrentDesignation )
		{
			// String looks like "p-x-y-z" where p is the phase, x is SectionNumber, y is Group Number, and z is Unit Number.
			String[] tokens = sCurrentDesignation.Split( '-' );
			// Convert.ToInt16 throws on text that is not a number or is outside the Int16 range.
			int section = Convert.ToInt16( tokens[1] );
			int group = Convert.ToInt16( tokens[2] );
			int unit = Convert.ToInt16(tokens[3]);
			List<CapacitorBankOverallTest> oOTestList = m_oModel.GetCapacitorBankOverallTestList( oSession, m_eDesignation );
			foreach ( CapacitorBankOverallTest oTest in oOTestList )
			{
				if ( oTest.Connections.SectionNumber == section &&
					oTest.Connections.GroupNumber == group &&
					oTest.Connections.UnitNumber == unit )
					return oTest;
			}
			// Null means this session has no test for that unit, and the row is left blank.
			return null;
		}
		/// <summary>
		/// Initializes language specific literals.
		/// </summary>
		protected override void InitGridLiterals( )
		{
			base.InitGridLiterals( );
			// Column 24 shows combined capacitance and inductance text here, so its heading
			// replaces the common one.
			HistoryGrid.SetCellValue( RHHD2, CCAPT, SR.ExtRef_CapInd );
			SetBannerText( SR.TestPlanHist_Overall );
			SetupSelectionRow( CSELDESC, CSELCB, SR.TestPlanHist_Capacitor );
		}
		#endregion
		#region Panel Designer Data.
		#region Overrides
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
			// CapBankOverallHistoryPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "CapBankOverallHistoryPanel";
			this.Size = new System.Drawing.Size(1305, 521);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
