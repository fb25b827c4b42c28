/*
 * Shows one grid row per capacitor test of the current SF6 dead-tank breaker session, writes user
 * edits back to the model, and runs the selected tests. ResyncToModel captures the dispatcher's
 * model, and ResyncGridToModel then rebuilds the data rows, m_cCapacitorTestList and the
 * display-row-to-grid-row mapping. F2RunTest, CellChanged and the three validators all rely on
 * those rebuilt fields, converting grid rows to list indexes by subtracting RFIRSTDATA. OnLoad
 * must build the grid structure before writing header texts. A run first checks the old session,
 * then validates only the selected rows, and then hands them to CapacitorTestPlan.TestSequencer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.DtaCommon;
using Obsaro.IO;
using Obsaro.DtaInstrument;
using Obsaro.ObsaroTestAssistant.webdtaDAM;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Grid panel listing one row per capacitor test of the current breaker session. Grid rows and
	/// list entries line up directly: list index = grid row - RFIRSTDATA, and the displayed row
	/// number is that index + 1.
	/// </summary>
	public class BreakerCapacitorPanel : DtaInnerTestRunPanelBase, ICellChangeListener
	{
		/// <summary>
		/// Row layout. Rows 0 and RBANNER are hidden, RHEADER1..RHEADER3 are frozen headers, and
		/// data starts at RFIRSTDATA.
		/// </summary>
		protected const int RBANNER = 1;
		/// <summary>
		/// Each header row is also used as a grid index in InitializeGrid and
		/// InitializeGridLiterals. RHEADER3 doubles as the frozen row count and the header row
		/// count.
		/// </summary>
		protected const int RHEADER1 = 2;
		protected const int RHEADER2 = 3;
		protected const int RHEADER3 = 4;
		/// <summary>
		/// Every list-to-grid conversion in this class uses this value, so grid row 5 is list index
		/// 0. The designer's ReadOnly ranges also start at row 5, so changing it means changing
		/// those ranges too.
		/// </summary>
		protected const int RFIRSTDATA = 5;

		/// <summary>
		/// Column layout. These must match the designer's ColCount of 26 and its covered ranges.
		/// The CINVISIBLE columns are narrow spacers between column groups.
		/// </summary>
		protected const int CADD_BTN = 1;
		protected const int CROWNUMBER = 2;
		protected const int CCAPACITORID = 3;
		protected const int CSERIALNUM = 4;
		protected const int CNP_PF = 5;
		protected const int CNP_CAP = 6;

		/// <summary>
		/// Spacer columns 7, 10, 18 and 23 are 5 pixels wide in the designer, and ResyncGridToModel
		/// gives them the Invisible style on data rows.
		/// </summary>
		protected const int CINVISIBLE1 = 7;
		protected const int CPHASE = 8;
		protected const int CREQTESTKV = 9;
		protected const int CINVISIBLE2 = 10;

		protected const int CTESTKV = 11;
		protected const int CAMP = 12;
		protected const int CWATTS = 13;
		protected const int CCORRCTNFCTR = 14;
		protected const int CPF_MEASURED = 15;
		protected const int CPF_CORRECTED = 16;
		protected const int CCAPACITANCE = 17;

		protected const int CINVISIBLE3 = 18;
		protected const int CEXPSYS = 19;
		protected const int CEXBUTTON = 20;
		protected const int CTESTRATEING = 21;
		protected const int CTESTRICON = 22;

		protected const int CINVISIBLE4 = 23;
		protected const int CNOTES = 24;
		protected const int CNOTESBUTTON = 25;
		/// <summary>
		/// The last column, equal to the designer's ColCount of 26, so a column added after it
		/// needs ColCount raised.
		/// </summary>
		protected const int CDELBUTTON = 26;

		/// <summary>
		/// Group-header columns are the first column of each group: 2, 8, 11 and 24.
		/// </summary>
		protected const int CCAPHEADER = 2;
		/// <summary>
		/// In the designer, row 2 has covered ranges 8..9, 11..17 and 24..25 that start at these
		/// columns, so one header text spans each group.
		/// </summary>
		protected const int CINPUTS = 8;
		protected const int CRESULTS = 11;
		protected const int CNOTESHDR = 24;

		/// <summary>
		/// Reassigned on every resync to the apparatus's CapacitorTest list. CellChanged and the
		/// validators index it with grid row - RFIRSTDATA, so it must stay in step with the grid's
		/// data rows.
		/// </summary>
		private List<CapacitorTest> m_cCapacitorTestList;
		private System.Collections.ArrayList m_cRemoveEnums = new System.Collections.ArrayList();

		/// <summary>
		/// Indexed by display row number from 1 to Count; index 0 is never filled. A value of -1
		/// marks a row that cannot be selected because its capacitor is not in service.
		/// </summary>
		private int[] m_iSelectableDisplayRowToGridRowMapping;
		/// <summary>
		/// Highest display row number written by the last resync. It is passed to RunTest together
		/// with the mapping.
		/// </summary>
		private int m_iLastDisplayRowNumber;

		private System.ComponentModel.IContainer components;
		private Obsaro.UI.Grid.BoundGrid grid1;
		private Obsaro.ObsaroTestAssistant.webdtaDAM.DtaDamService dtaDamService1;

		public BreakerCapacitorPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_cRemoveEnums.Add(ECircuitDescription.CapacitorGSTgndGrdChg);

			// Every change of the selected row re-evaluates whether the Run button is enabled.
			grid1.SelectedRowChanged += new SelectedRowChangedEventHandler(grid1_SelectedRowChanged);
			grid1.SelectionChanging += new GridSelectionChangingEventHandler(grid_SelectionChanging);

			Dock = DockStyle.Fill;
		}
		#region IQuickHelpProvider Overrides

		/// <summary>
		/// On OK this takes the same path as the Run button, including validation.
		/// </summary>
		public override void F2RunTest()
		{
			// The dialog receives the mapping and last display row built by ResyncGridToModel, so
			// it relies on a resync having already run.
			RunTest runTest = new RunTest( grid1, ERowSelectionMode.Single, 
				m_iSelectableDisplayRowToGridRowMapping, m_iLastDisplayRowNumber );
			DialogResult result = runTest.ShowDialog();
			// The result is kept in a local variable, so the dialog can be disposed before the
			// result is acted on.
			runTest.Dispose();
			runTest = null;
			if( result == DialogResult.OK )
			{
				// Null sender and arguments are accepted because RunButton_Clicked reads neither
				// of them.
				this.RunButton_Clicked( null, null );
			}
		}

		// OnLoad
		protected override void OnLoad( EventArgs e )
		{
			// The grid structure must exist before the header literals are written.
			InitializeGrid();
			InitializeGridLiterals();
			// Starts with no selection, so the Run-button state computed next reflects an empty
			// selection.
			grid1.Selections.Clear();
			ExpandTableBanners( new StyledGrid[] { grid1 } );
			SetRunButtonEnabled( grid1 );

			// Called last so that Load handlers see a grid that is already built.
			base.OnLoad( e );
		}

		protected override void OnLayout( LayoutEventArgs e )
		{
			base.OnLayout( e );

			DoNewLayoutOneGrid( grid1 );
		}

		private void grid1_SelectedRowChanged( object sender, SelectedRowChangedEventArgs e )
		{
			// Only grid1 subscribes to this event, so the sender is always grid1.
			SetRunButtonEnabled( (BoundGrid) sender );
		}

		protected override void RunButton_Clicked( object oSender, EventArgs e )
		{
            // Stops before validation when the old-session check fails.
            if (!this.TestOldSession())
            {
            	return;
            }              

			// Validation looks only at the selected rows.
			if ( ValidateRows() )
			{
				// Saved before the run so the same row can be reselected once the sequence
				// succeeds.
				int nSelectedRow = grid1.SelectedRow;

				// A fresh plan is built on the dispatcher's current model for every run.
				CapacitorTestPlan oTestPlan = new CapacitorTestPlan( DtaDispatcher.Model );
				// The circuit list depends on the apparatus kind, the capacitor test type and the
				// instrument's configuration.
				ECircuitDescription[] arrMyCircuits = CircuitFactory.GetCircuits( EApparatus.SF6DeadTankBreaker, 
					ETest.SF6CAPACITOR, DTAInstrument.InstrumentConfiguration );
				// Both helper results are built with RFIRSTDATA as the first data row, matching
				// the list-index arithmetic used elsewhere in this class.
				bool bSuccess = oTestPlan.TestSequencer( GetSelectedRowsForTest( grid1, RFIRSTDATA ),
					m_cCapacitorTestList, arrMyCircuits, GridRowToDisplayRow( grid1, RFIRSTDATA ) );

				// On failure nothing is signalled here, and the selection is left as the run left
				// it.
				if ( bSuccess )
				{
					DtaDispatcher.TestCompleted();

					grid1.SelectRow( nSelectedRow );
					SetRunButtonEnabled( grid1 );
				}
			}
		}

		public void KbRun()
		{
		}
		#endregion

		protected override void ResyncToModel()
		{
			// Captured before the rebuild because ResyncGridToModel reads m_oModel throughout.
			m_oModel = DtaDispatcher.Model;

			ResyncSingleGridToModel( grid1, true );
		}

		/// <summary>
		/// Read the data from the model and put it into the grid.
		/// </summary>
		protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
		{
			// Results are recalculated before binding so the grid shows current values.
			CapacitorTestPlan oTestPlan = new CapacitorTestPlan( m_oModel );
			RecalculateResults( oTestPlan );

			// Suspends painting until the EndUpdate at the end of the method, so the many cell
			// writes below are shown together.
			grid1.BeginUpdate();

			SetupLossFactorHeadings( grid1, RHEADER3, CPF_MEASURED, CPF_CORRECTED );

			DtaSession capApp = m_oModel.CurrentDtaSession;
			// The cast assumes the session apparatus is an SF6Breaker; any other type throws
			// InvalidCastException here.
			m_cCapacitorTestList = ( ( SF6Breaker ) m_oModel.CurrentSessionApparatus ).CapacitorTest;
			StringCollection strColPhaseDesignation = Dta.SessionPreferences.GetPhaseDesignationCollection();
			int nGridRow = RFIRSTDATA;
			// Out-of-service rows from the previous rebuild are forgotten, because their grid rows
			// are about to be rebuilt.
			m_cRowsToSkip.Clear();
			// Cuts the grid back to the header rows only. With RFIRSTDATA = 5 that leaves 4 rows,
			// and data rows are then appended after them.
			grid1.RowCount = nGridRow - 1;

			int nMaxPossibleDisplayRows = m_cCapacitorTestList.Count;
			// The array has Count + 1 slots so it can be indexed by display row number. Every slot
			// starts at -1, meaning not selectable.
			m_iSelectableDisplayRowToGridRowMapping = new int[ nMaxPossibleDisplayRows + 1 ];
			for( int nRowNum = 0; nRowNum < m_iSelectableDisplayRowToGridRowMapping.Length; nRowNum++ )
			{
				m_iSelectableDisplayRowToGridRowMapping[ nRowNum ] = -1;
			}
			// Selections made before the rebuild would point at old rows, so they are cleared and
			// the Run state is recomputed before any rows are appended.
			DtaLeafPanelBase.ClearRowSelections( grid1 );
			SetRunButtonEnabled( grid1 );

			// With no tests, only the header rows remain and no per-row styles are applied.
			if ( nMaxPossibleDisplayRows != 0 )
			{
				// Last data row number. For example, 3 tests give 4 + 3 = 7, so data rows are
				// 5..7.
				int nGridRowCount = grid1.RowCount += nMaxPossibleDisplayRows;
				
				// Each range ends at nGridRowCount, so the styles cover exactly the data rows
				// appended above.
				grid1.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( RBANNER, CADD_BTN, nGridRowCount, CADD_BTN ) );
				grid1.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( RFIRSTDATA, CINVISIBLE1, nGridRowCount, CINVISIBLE1 ) );
				grid1.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( RFIRSTDATA, CINVISIBLE2, nGridRowCount, CINVISIBLE2 ) );
				grid1.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( RFIRSTDATA, CINVISIBLE3, nGridRowCount, CINVISIBLE3 ) );
				grid1.SetBaseStyle( EGridBaseStyle.Invisible, GridRangeInfo.Cells( RFIRSTDATA, CINVISIBLE4, nGridRowCount, CINVISIBLE4 ) );

				// calculated results and constants
				grid1.SetBaseStyle( EGridBaseStyle.Constant, GridRangeInfo.Cells( RFIRSTDATA, CROWNUMBER, nGridRowCount, CNP_CAP ) );
				grid1.SetBaseStyle( EGridBaseStyle.Constant, GridRangeInfo.Cells( RFIRSTDATA, CTESTKV, nGridRowCount, CCAPACITANCE ) );
				// ID and phase get a read-only combo style for every row. Choice lists are bound
				// below only for in-service rows.
				grid1.SetBaseStyle( EGridBaseStyle.ComboEditRO, GridRangeInfo.Cells( RFIRSTDATA, CCAPACITORID, nGridRowCount, CCAPACITORID ) );
				oGrid.SetBaseStyle( EGridBaseStyle.ComboEditRO, GridRangeInfo.Cells( RFIRSTDATA, CPHASE, nGridRowCount, CPHASE ) );
			

				// One designation list is shared as the choice source for every in-service row.
				StringCollection strColCapacitorDesignation = m_oModel.CurrentSessionCapacitorDesignationsCollection();

				// nGridRow advances with the test index, so it always equals RFIRSTDATA +
				// nTestIndex.
				for( int nTestIndex = 0; nTestIndex < nMaxPossibleDisplayRows; nTestIndex++ )
				{
					CapacitorTest oCapacitorTest = m_cCapacitorTestList[ nTestIndex ];
					// After the loop this equals Count.
					m_iLastDisplayRowNumber = nTestIndex + 1;

					// in service check
					bool bCapIsInService = m_oModel.IsCapacitorInService( oCapacitorTest.CapacitorId, capApp );
					// Only in-service capacitors get an editable designation list, an editable
					// phase list and a slot in the selection mapping.
					if ( bCapIsInService )
					{
						// designation
						String strCapacitorDesignation = m_oModel.FindCapacitorDesignation( oCapacitorTest.CapacitorId, capApp );
						// The current designation is passed as the binding's tag. CellChanged
						// later receives it as oTag and uses it to decide whether to clear
						// results.
						grid1.SetChoiceListBinding( nGridRow, CCAPACITORID, this, strCapacitorDesignation, null, 
							"Designation", strColCapacitorDesignation );

						// don't write value to model
						grid1.SetCellValue( nGridRow, CCAPACITORID, strCapacitorDesignation );
						// For example, the third test on grid row 7 stores mapping[3] = 7.
						m_iSelectableDisplayRowToGridRowMapping[ m_iLastDisplayRowNumber ] = nGridRow;
					}
					else
					{
						// An out-of-service row is read-only, shows the replace status, and is
						// recorded in m_cRowsToSkip. Its mapping slot stays -1.
						ReadOnlyRow( grid1, nGridRow );
						grid1.SetCellValue( nGridRow, CCAPACITORID, SR.AppBushing_StatusReplace );
						// Rows in m_cRowsToSkip are exactly the rows whose mapping slot stays -1.
						m_cRowsToSkip.Add( nGridRow );
					}

					grid1.SetCellValue( nGridRow, CROWNUMBER, m_iLastDisplayRowNumber.ToString() );

					// Written as plain text rather than bound, so a new serial number set by a
					// designation change appears only after a resync.
					grid1[ nGridRow, CSERIALNUM ].Text = oCapacitorTest.SerialNumber;

					// set linked info
					CapacitorNameplate oNameplate = m_oModel.GetNameplateCapacitor( oCapacitorTest.CapacitorId );
					// Empty defaults keep a row without a nameplate from showing values left over
					// from an earlier row.
					string strNPPF = String.Empty;
					string strNPCAP = String.Empty;
					// Without a nameplate, both nameplate cells show empty text.
					if ( oNameplate != null )
					{
						strNPPF = m_oModel.ConvertDouble( oNameplate.NPPfct );
						strNPCAP = m_oModel.ConvertDouble( oNameplate.NPCap );
					}
					grid1[ nGridRow, CNP_PF ].Text = strNPPF;
					grid1[ nGridRow, CNP_CAP ].Text = strNPCAP;					

					// requested test voltage
					grid1.SetDecimalBinding( nGridRow, CREQTESTKV, this, null, oCapacitorTest, "RequestedTestkV", "0.000" );
					// Only the requested test kV gets min/max limits; the measured test kV gets
					// none. CellChanged has no case for the decimal member names bound in this
					// loop, so its switch does nothing for them.
					Setup_HV_MinMax( oGrid, nGridRow, CREQTESTKV );

					// test voltage
					grid1.SetDecimalBinding( nGridRow, CTESTKV, this, null, oCapacitorTest, "TestkV", "0.000" );
	
					// correction factor
					grid1.SetDecimalBinding( nGridRow, CCORRCTNFCTR, this, null, oCapacitorTest, "CorrectionFactor", "0.00" );

					// phase
					if ( bCapIsInService )
					{
						// The phase choice list carries no tag. Its edits arrive in CellChanged as
						// the "Phase" member.
						grid1.SetChoiceListBinding( nGridRow, CPHASE, this, null, null, "Phase", strColPhaseDesignation );
						grid1.SetCellValue( nGridRow, CPHASE, Dta.SessionPreferences.GetPhaseText( oCapacitorTest.Phase ) );

					}
					else
					{

						// The phase is shown as plain text with no choice list, so it cannot be
						// edited.
						grid1.SetCellValue( nGridRow, CPHASE, Dta.SessionPreferences.GetPhaseText( oCapacitorTest.Phase ) );
					}

					// mA
					grid1.SetDecimalBinding( nGridRow, CAMP, this, null, oCapacitorTest, "mA", "0.000" );

					// watts
					grid1.SetDecimalBinding( nGridRow, CWATTS, this, null, oCapacitorTest, "Watts", "0.000" );

					// power factors
					SetupLossFactorCells( oGrid, nGridRow, CPF_MEASURED, CPF_CORRECTED, oCapacitorTest );

					// capacitance
					grid1.SetDecimalBinding( nGridRow, CCAPACITANCE, this, null, oCapacitorTest, "MeasuredCapacitance", "0.0" );										

					// ratings
					SetupRatingCells( oGrid, nGridRow, CEXPSYS, oCapacitorTest );

					// notes
					SetupInlineNoteCells( oGrid, nGridRow, CNOTESHDR, CNOTESBUTTON, oCapacitorTest );
						
					// delete button
					SetDeleteButtons( nGridRow, nGridRow, CDELBUTTON, grid1, SR.TestPlan_DeleteTest, "DROP" );

					// GRIDROWS
					nGridRow++;
				}
			}
			// Ends the update that began at BeginUpdate; this is reached on the empty-list path as
			// well.
			grid1.EndUpdate();
		}

		#region ICellChangeListener Members

		/// <summary>
		/// Applies a bound cell edit or a button click to the model. ixRow is a grid row; the list
		/// index is ixRow - RFIRSTDATA.
		/// </summary>
		public void CellChanged( Obsaro.UI.Grid.BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue )
		{
			// bChanged decides what NotifyModelChanged is told. bAdded and bCapIDChanged choose
			// the follow-up selection behaviour.
			bool bChanged = false;
			bool bAdded = false;
			bool bCapIDChanged = false;

			Obsaro.SFRA6DataModel.CapacitorTest oCapTest = null;

			// sDataMember is the name given when the cell was bound: Phase and Designation come
			// from choice lists, ADD from the header button, and DROP from each row's delete
			// button.
			switch( sDataMember )
			{
				case "Phase":
					// A phase edit changes the model object directly but leaves bChanged false.
					oCapTest = m_cCapacitorTestList[ ixRow - RFIRSTDATA ];
					// Converts the displayed phase text back to a Phase value.
					oCapTest.Phase = Dta.SessionPreferences.GetPhaseDesignation( (string) oNewValue );
					break;
				case "ADD":
					m_oModel.AddCapacitorTest();
					// Together these flags trigger the scroll to the last row after notification.
					bChanged = true;
					bAdded = true;
					break;
				case "DROP":
					// The prompt shows the 1-based display row. For example, grid row 7 shows row
					// 3.
					string strDeleteQuery = string.Format( SR.GeneralMsg_DeleteTestRow, ( ixRow + 1 - RFIRSTDATA ) );
					// The row is highlighted before the prompt so the user can see which row will
					// be deleted.
					HighlightRow( grid1, ixRow );
					if ( MessageBox.Show( null, strDeleteQuery, SR.GeneralMsg_DeleteTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation ) == DialogResult.OK )
					{
						// The model deletes by list index, so grid row 7 removes index 2.
						m_oModel.DeleteCapacitorTest( ixRow - RFIRSTDATA );

						// Clears the selection when the deleted row was the selected one.
						if ( ixRow == grid1.SelectedRow )
						{
							grid1.SelectRow( -1 );
						}

					}
					// Set even when the user cancels, so a change is reported either way.
					bChanged = true;
					break;
				case "Designation":
					oCapTest = m_cCapacitorTestList[ ixRow - RFIRSTDATA ];
					// An unknown designation leaves the test unchanged and nothing is reported as
					// changed.
					Capacitor oCapRated = m_oModel.FindCapacitor( (string) oNewValue );
					if ( oCapRated != null )
					{
						// The ID and serial number are both copied from the chosen capacitor, so
						// they always describe the same unit.
						oCapTest.CapacitorId = oCapRated.Id;
						oCapTest.SerialNumber = oCapRated.SerialNumber;
						// Holds the designation bound to this row by the last resync, which is the
						// value before this edit.
						string strCapacitorDesignation = (string) oTag;
						// Results are cleared only when the row already had a designation and it
						// differs from the newly chosen capacitor's. A first pick on an empty row
						// keeps its values.
						if ( strCapacitorDesignation.Length > 0 && ! strCapacitorDesignation.Equals( oCapRated.Designation ) )
						{
							oCapTest.ClearTest( oCapRated );
						}
						bChanged = true;
						bCapIDChanged = true;
					}
					break;
				default:
					break;
			}

			// Called for every member, including Phase and unknown ones; only the flag differs.
			NotifyModelChanged( bChanged );

			// bAdded is only ever true together with bChanged.
			if ( bChanged & bAdded )
			{
				// Selections are cleared first, so the focus move below leaves nothing selected.
				DtaLeafPanelBase.ClearRowSelections( oSrcGrid );
				// Moves to the new last row's ID cell so a capacitor can be picked for the new
				// test.
				ScrollGridAndFocus( oSrcGrid, oSrcGrid.RowCount, CCAPACITORID );
			}
			else if ( bCapIDChanged )
			{
				// Reselects the edited row after a capacitor change.
				oSrcGrid.SelectRow( ixRow );
			}

		}
		#endregion


		/// <summary>
		/// Checks run in order: IDs, then voltage, then phase. The first failure stops the run, so
		/// at most one message is shown. With no selected rows, every check passes.
		/// </summary>
		private bool ValidateRows()
		{
			if ( !ValidateIDs() )
			{
				return false;
			}
			if ( !ValidateVoltage() )
			{
				return false;
			}
			if ( !ValidatePhase() )
			{
				return false;
			}
			return true;
		}

		private bool ValidateIDs()
		{
			bool bAllCapIDsValid = true;
			// Offending grid rows are collected so that a single message can name all of them.
			List<int> cRowsWithMissingIDs = new List<int>();
			string strErrorMsg = string.Empty;

			// iterate through all selected rows and response if all good
			foreach ( int nRow in grid1.SelectedRows )
			{
				// SelectedRows holds grid rows, which are turned into list indexes by subtracting
				// RFIRSTDATA.
				CapacitorTest capTest = m_cCapacitorTestList[ nRow - RFIRSTDATA ];
				string strCapDesignation = string.Empty;
                // A test with an empty ID never gets a designation lookup, so it counts as
                // missing.
                if (capTest.CapacitorId != Guid.Empty)
                {

                    strCapDesignation = m_oModel.FindCapacitorDesignation(capTest.CapacitorId,
                        m_oModel.CurrentDtaSession);
                }

				// An empty designation also counts as missing, for example when the ID is not
				// found in the current session.
				if ( strCapDesignation.Length == 0 )
				{
					bAllCapIDsValid = false;
					cRowsWithMissingIDs.Add( nRow );
				}
			}

			if ( !bAllCapIDsValid )
			{
				// One missing row uses the singular message; more than one uses the plural form
				// with a list.
				if ( cRowsWithMissingIDs.Count == 1 )
				{
					// The message uses the 1-based display row, so grid row 5 is reported as 1.
					strErrorMsg = string.Format( SR.TestPlanCapacitor_OneMissingID, ( cRowsWithMissingIDs[ 0 ] - RFIRSTDATA +1 ) );
				}
				else if ( cRowsWithMissingIDs.Count > 1 )
				{
					StringBuilder sb = new StringBuilder();
					foreach ( int nRow in cRowsWithMissingIDs )
					{
						sb.Append( nRow - RFIRSTDATA + 1 ).Append( ", " );
					}
					// Removes the trailing ", ". For example, grid rows 6 and 8 give "2, 4".
					sb.Length = sb.Length - 2;
					strErrorMsg = string.Format( SR.TestPlanCapacitor_MultipleMissingIDs, sb.ToString() );
				}

				// The message box is modal, so false is returned only after the user closes it.
				MessageBox.Show( strErrorMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}

			return bAllCapIDsValid;
		}

		private bool ValidateVoltage()
		{
			bool bAllVoltagesValid = true;
			List<int> cRowsWithMissingVoltage = new List<int>();
			string strErrorMsg = string.Empty;

			foreach ( int nRow in grid1.SelectedRows )
			{
				CapacitorTest capTest = m_cCapacitorTestList[ nRow - RFIRSTDATA ];
                // Both double.MinValue and 0 count as no requested voltage.
                if (capTest.RequestedTestkV == double.MinValue || capTest.RequestedTestkV == 0)
				{
					bAllVoltagesValid = false;
					cRowsWithMissingVoltage.Add( nRow );
				}
			}

			if ( !bAllVoltagesValid )
			{
				if ( cRowsWithMissingVoltage.Count == 1 )
				{
					// Uses the same singular/plural choice and display-row arithmetic as
					// ValidateIDs.
					strErrorMsg = string.Format( SR.TestPlanCapacitor_OneMissingVoltage, ( cRowsWithMissingVoltage[ 0 ] - RFIRSTDATA + 1 ) );
				}
				else if ( cRowsWithMissingVoltage.Count > 1 )
				{
					StringBuilder sb = new StringBuilder();
					foreach ( int nRow in cRowsWithMissingVoltage )
					{
						sb.Append( nRow - RFIRSTDATA + 1 ).Append( ", " );
					}
					// Removes the trailing ", " left by the loop.
					sb.Length = sb.Length - 2;
					strErrorMsg = string.Format( SR.TestPlanCapacitor_MultipleMissingVoltages, sb.ToString() );
				}

				MessageBox.Show( strErrorMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}

			return bAllVoltagesValid;
		}

		private bool ValidatePhase()
		{
			bool bAllPhasesValid = true;
			List<int> cRowsWithMissingPhase = new List<int>();
			string strErrorMsg = string.Empty;

			foreach ( int nRow in grid1.SelectedRows )
			{
				CapacitorTest capTest = m_cCapacitorTestList[ nRow - RFIRSTDATA ];
				// Undefined counts as not chosen.
				if ( capTest.Phase == EPhaseDesignations.Undefined )
				{
					bAllPhasesValid = false;
					cRowsWithMissingPhase.Add( nRow );
				}
			}

			if ( !bAllPhasesValid )
			{
				if ( cRowsWithMissingPhase.Count == 1 )
				{
					strErrorMsg = string.Format( SR.TestPlanCapacitor_OneMissingPhase, ( cRowsWithMissingPhase[ 0 ] - RFIRSTDATA + 1 ) );
				}
				else if ( cRowsWithMissingPhase.Count > 1 )
				{
					StringBuilder sb = new StringBuilder();
					foreach ( int nRow in cRowsWithMissingPhase )
					{
						sb.Append( nRow - RFIRSTDATA + 1 ).Append( ", " );
					}
					sb.Length = sb.Length - 2;
					strErrorMsg = string.Format( SR.TestPlanCapacitor_MultipleMissingPhases, sb.ToString() );
				}

				// Shown only when at least one selected row failed, and returns false after it is
				// closed.
				MessageBox.Show( strErrorMsg, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}

			return bAllPhasesValid;
		}


		private void InitializeGrid()
		{
			grid1.BeginUpdate();

			// hide top row for print
			grid1.HideRows[ RBANNER ] = grid1.HideRows[ 0 ] = grid1.HideCols[ 0 ] = true;

			// Overrides the false value that InitializeComponent sets.
			grid1.UseNewLayoutApproach = true;
			// Freezes the header rows so they stay in view while the data scrolls.
			grid1.Rows.FrozenCount = RHEADER3;

			// The add button sits in the last header row, in the marker column.
			BuildAddaRowButton( RHEADER3, RHEADER3, CADD_BTN, grid1, SR.TestPlan_AddTest, "ADD" );


			// Only one row can be selected at a time, which matches the Single mode passed to
			// RunTest.
			grid1.RowSelectionMode = EGridRowSelectionMode.Single;
			// Header count and frozen count both use RHEADER3, so the two always agree.
			grid1.HeaderRowCount = RHEADER3;
			// The marker column is column 1, which the designer styles as Invisible.
			grid1.MarkerColumn = CADD_BTN;
			
			// Rated Values
			ConfigureRatingsColumns( grid1, CEXPSYS, false );

			// Notes columns start at CNOTESHDR, matching the row 2 covered range 24..25.
			ConfigureInlineNotesCells( grid1, CNOTESHDR );

			grid1.EndUpdate( false );
		}

		private void InitializeGridLiterals()
		{
			// Replaces the designer's header texts with SR strings at load time.
			grid1[ RHEADER1, CCAPHEADER ].Text = SR.TestPlanCapacitor_Capacitor;
			grid1[ RHEADER1, CINPUTS ].Text = SR.TestPlanOverall_Setup;
			grid1[ RHEADER1, CRESULTS ].Text =  SR.TestPlanCapacitor_Results;

			// RHEADER2 is grid row 3; several of these cells are covered down into row 4.
			grid1[ RHEADER2, CROWNUMBER ].Text = SR.TestPlanCapacitor_RowNumber;
			grid1[ RHEADER2, CCAPACITORID ].Text = SR.TestPlanCapacitor_ID;
			grid1[ RHEADER2, CSERIALNUM ].Text = SR.TestPlanCapacitor_SerialNumber;
			// The designer's covered range 3,5..3,6 makes this one text span both nameplate
			// columns, with the PF and capacitance labels in RHEADER3 beneath it.
			grid1[ RHEADER2, CNP_PF ].Text = SR.TestPlanCapacitor_Nameplate;
			grid1[ RHEADER2, CPHASE ].Text = SR.TestPlanCapacitor_Phase;
			grid1[ RHEADER2, CREQTESTKV ].Text = SR.Common_TestkV;
			grid1[ RHEADER2, CTESTKV ].Text = SR.TestPlanCapacitor_TestkV;
			grid1[ RHEADER2, CCORRCTNFCTR ].Text = SR.TestPlanOverall_TCF;
			grid1[ RHEADER2, CAMP ].Text = SR.TestPlanCapacitor_mA;
			grid1[ RHEADER2, CWATTS ].Text = SR.TestPlanCapacitor_Watts;
			// Spans both power-factor columns through the covered range 3,15..3,16, with the
			// measured and corrected labels beneath.
			grid1[ RHEADER2, CPF_MEASURED ].Text = SR.TestPlanCapacitor_PowerFactor;
			grid1[ RHEADER2, CCAPACITANCE ].Text = SR.TestPlanCapacitor_MeasuredCapacitance;

			grid1[ RHEADER3, CNP_PF ].Text = SR.TestPlanCapacitor_NameplatePF;
			grid1[ RHEADER3, CNP_CAP ].Text = SR.TestPlanCapacitor_NameplateCapacitance;
			grid1[ RHEADER3, CPF_MEASURED ].Text = SR.TestPlanCapacitor_MeasuredPF;
			grid1[ RHEADER3, CPF_CORRECTED ].Text = SR.TestPlanCapacitor_CorrectedPF;
			
			// expert system
			InitExpertSectionHeaderLiterals( RHEADER1, CEXPSYS, grid1, false );

            //... and notes
            InitNoteHeaderLiteral( RHEADER1, CNOTESHDR, grid1 );
		}



		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit dispose; the base class is always called.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle16 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle17 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle18 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle20 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle21 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle22 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle23 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle24 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle25 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle26 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle27 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle28 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle29 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle30 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle31 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle32 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle33 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle34 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle35 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle36 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle37 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle38 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle39 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle40 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle41 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle42 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle43 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle44 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle45 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle46 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle47 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle48 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle49 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle50 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle51 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle52 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle53 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle54 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle55 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle56 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            this.dtaDamService1 = new Obsaro.ObsaroTestAssistant.webdtaDAM.DtaDamService();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.AcceptAndMoveSelection;
            this.grid1.ColCount = 26;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 86),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 116),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 38),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 41),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 76),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 53),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 81),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 83),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(20, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(21, 102),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(22, 32),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(23, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(24, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(25, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(26, 22)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 12, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 12, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 24, 2, 25),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 4, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 4, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 13, 4, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 17, 4, 17),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 19, 4, 20),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 24, 4, 25),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 3, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 15, 3, 16),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 25),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 4, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 8, 4, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 21, 4, 22),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 19, 2, 22),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 4, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 4, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 12, 4, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 14, 4, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 8, 2, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 11, 2, 17)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(15, 99);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(18);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols(22, 23);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(26);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle5.StyleInfo.Text = "$Capacitor Test";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.Text = "$Capacitor";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 2, 6);
            gridRangeStyle7.StyleInfo.Text = "$Capacitor";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle8.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.Text = "$Inputs";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 3, 10);
            gridRangeStyle10.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.Text = "$Results";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.StyleInfo.Text = "";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 13, 2, 17);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 19);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle14.StyleInfo.Text = "$Ratings";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 21);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 24);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle16.StyleInfo.Text = "$Notes";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(3);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle18.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle19.StyleInfo.Text = "#";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle20.StyleInfo.Text = "$ID";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle21.StyleInfo.Text = "$Serial Number";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle22.StyleInfo.Text = "$Nameplate";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle23.StyleInfo.Text = "";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle24.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 8, 4, 8);
            gridRangeStyle25.StyleInfo.Text = "$Phase";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
            gridRangeStyle26.StyleInfo.Text = "$Requested Test kV";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
            gridRangeStyle27.StyleInfo.Text = "$Test kV";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 12);
            gridRangeStyle28.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle28.StyleInfo.Text = "$mA";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 13);
            gridRangeStyle29.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle29.StyleInfo.Text = "$Watts";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 14);
            gridRangeStyle30.StyleInfo.Text = "$Corr. Factor";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 15);
            gridRangeStyle31.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle31.StyleInfo.Text = "$Power Factor";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 16);
            gridRangeStyle32.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle32.StyleInfo.Text = "";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 17);
            gridRangeStyle33.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle33.StyleInfo.Text = "$Capacitance (pF)";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 18);
            gridRangeStyle34.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 19);
            gridRangeStyle35.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle35.StyleInfo.Text = "$Expert System ";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 21);
            gridRangeStyle36.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle36.StyleInfo.Text = "$Tester ";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 23);
            gridRangeStyle37.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 25, 3, 26);
            gridRangeStyle38.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle39.StyleInfo.Text = "$ID";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle40.StyleInfo.Text = "%PF";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 6);
            gridRangeStyle41.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle41.StyleInfo.Text = "Cap.";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 15);
            gridRangeStyle42.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle42.StyleInfo.Text = "%Meas.";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 16);
            gridRangeStyle43.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle43.StyleInfo.Text = "%Corr.";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle44.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle44.StyleInfo.CellType = "TextBox";
            gridRangeStyle44.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle44.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle44.StyleInfo.Text = "1";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
            gridRangeStyle45.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle45.StyleInfo.Text = "$Replaced";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 4, 12, 6);
            gridRangeStyle46.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 11, 12, 17);
            gridRangeStyle47.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 19, 12, 19);
            gridRangeStyle48.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle49.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle49.StyleInfo.CellType = "TextBox";
            gridRangeStyle49.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle49.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle49.StyleInfo.Text = "2";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 3, 12, 3);
            gridRangeStyle50.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle51.StyleInfo.CellType = "TextBox";
            gridRangeStyle51.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle51.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle51.StyleInfo.Text = "3";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle52.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle52.StyleInfo.CellType = "TextBox";
            gridRangeStyle52.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle52.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle52.StyleInfo.Text = "4";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle53.StyleInfo.CellType = "TextBox";
            gridRangeStyle53.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle53.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle53.StyleInfo.Text = "5";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle54.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle54.StyleInfo.CellType = "TextBox";
            gridRangeStyle54.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle54.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle54.StyleInfo.Text = "6";
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            gridRangeStyle55.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle55.StyleInfo.CellType = "TextBox";
            gridRangeStyle55.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle55.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle55.StyleInfo.Text = "7";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
            gridRangeStyle56.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle56.StyleInfo.CellType = "TextBox";
            gridRangeStyle56.StyleInfo.CellValueType = typeof(string);
            gridRangeStyle56.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle56.StyleInfo.Text = "8";
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8,
            gridRangeStyle9,
            gridRangeStyle10,
            gridRangeStyle11,
            gridRangeStyle12,
            gridRangeStyle13,
            gridRangeStyle14,
            gridRangeStyle15,
            gridRangeStyle16,
            gridRangeStyle17,
            gridRangeStyle18,
            gridRangeStyle19,
            gridRangeStyle20,
            gridRangeStyle21,
            gridRangeStyle22,
            gridRangeStyle23,
            gridRangeStyle24,
            gridRangeStyle25,
            gridRangeStyle26,
            gridRangeStyle27,
            gridRangeStyle28,
            gridRangeStyle29,
            gridRangeStyle30,
            gridRangeStyle31,
            gridRangeStyle32,
            gridRangeStyle33,
            gridRangeStyle34,
            gridRangeStyle35,
            gridRangeStyle36,
            gridRangeStyle37,
            gridRangeStyle38,
            gridRangeStyle39,
            gridRangeStyle40,
            gridRangeStyle41,
            gridRangeStyle42,
            gridRangeStyle43,
            gridRangeStyle44,
            gridRangeStyle45,
            gridRangeStyle46,
            gridRangeStyle47,
            gridRangeStyle48,
            gridRangeStyle49,
            gridRangeStyle50,
            gridRangeStyle51,
            gridRangeStyle52,
            gridRangeStyle53,
            gridRangeStyle54,
            gridRangeStyle55,
            gridRangeStyle56});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 12;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 19),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(4, 35)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.Simple;
            this.grid1.Size = new System.Drawing.Size(1195, 334);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 5;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // dtaDamService1
            // 
            this.dtaDamService1.Credentials = null;
            this.dtaDamService1.Url = "http://dam.example/DtaTestDam/dtaDAM.asmx";
            this.dtaDamService1.UseDefaultCredentials = false;
            // 
            // BreakerCapacitorPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BreakerCapacitorPanel";
            this.Size = new System.Drawing.Size(1255, 617);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
