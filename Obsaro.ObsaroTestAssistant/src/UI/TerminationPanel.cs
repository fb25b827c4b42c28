/*
 * Shows the termination nameplates of the current CAT apparatus in a bound grid, one row per entry
 * of the nameplate's BushingNameplateList, and lets the user add, delete, replace and clone
 * entries. OnLoad builds the fixed grid frame, the header texts and the manufacturer and phase
 * choice lists. ResyncToModel and ResyncGridToModel then rebuild the rows from the model, with the
 * entry at list index i shown on grid row i + RFIRST. User edits come back through CellChanged,
 * which checks termination IDs and serial numbers for duplicates, handles the Add and delete
 * buttons, and ends by calling NotifyModelChanged. m_iSelectedRow ties the click handler, the
 * Replace and Clone buttons and SetButtonsState together, and Validating and Validated pass a
 * failed row to each other through m_iFailedValidationRowNum.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.ComponentModel;

using Syncfusion.Windows.Forms.Grid;

using Obsaro.UI.Grid;

using Obsaro.SFRA6DataModel;

using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
    /// The class displays the information for a CAT apparatus' termination nameplate.
	/// </summary>
	public class TerminationPanel : DtaLeafPanelBase, ICellChangeListener
	{
        /// <summary>
        /// Set after Add, Replace or Clone. The next ResyncGridToModel moves focus to the last row
        /// it built and then clears this flag.
        /// </summary>
        private bool m_bSetFocusOnLastRow = false;


        // Constants for all Grid Columns
        private const int INS               = 1;    // Insert column.
        private const int HD1               = 2;    // Banner columns
        /// <summary>
        /// Last grid column, which holds each row's delete button. It matches the designer's
        /// ColCount of 12.
        /// </summary>
        private const int DEL               = 12;   // Delete column.


        /// <summary>
        /// Choice list for the phase column. OnLoad replaces it with BuildTerminationDesignators,
        /// so the empty collection only lasts until load.
        /// </summary>
        private StringCollection m_cDesignators = new StringCollection();
        // constants for rows in the termninations grid
        private const int RBANNER = 1;  // banner row.
        private const int RHEADER = 2;  // Header row.
        private const int RADDBTN = 3;  // Add button row.
        /// <summary>
        /// Row of the first nameplate, so list index i appears on row i + 4. FindBushingNameplate,
        /// FindTerminationRowNumber, the Add row arithmetic and the delete index (ixRow - RFIRST)
        /// all depend on this mapping.
        /// </summary>
        private const int RFIRST = 4;  // First nameplate row

        // constants for grid columns
        private const int CBANNER = 2;
	    /// <summary>
	    /// Data columns 2 to 11 carry the nameplate fields. InitializeGridLiterals writes their
	    /// header texts into row RHEADER.
	    /// </summary>
	    private const int CPHASE = 2;
	    private const int CID = 3;
	    private const int CLOCATION = 4;
	    private const int CSERIALNUM = 5;
	    private const int CMFGR = 6;
	    private const int CTYPE = 7;
	    private const int CC1POWERFACTOR = 8;
	    private const int CC1CAPACITANCE = 9;
	    private const int CC2POWERFACTOR = 10;
	    private const int CC2CAPACITANCE = 11;
	    
	    // Grid
	    private System.ComponentModel.IContainer components;
	    private Obsaro.UI.Grid.BoundGrid gridTerminations;
	    private System.Windows.Forms.Button btnReplaceTermination;
	    private System.Windows.Forms.Button btnCloneTermination;
	    private System.Windows.Forms.Button btnMoveTermination;
	    
        /// <summary>
        /// -1 means no data row is selected; otherwise it is a grid row at or after RFIRST. The
        /// Replace, Clone and Move handlers resolve their nameplate from this value.
        /// </summary>
        int m_iSelectedRow = -1;
        /// <summary>
        /// Written by gridTerminations_Validating when a row fails, then consumed and reset to -1
        /// by gridTerminations_Validated.
        /// </summary>
        int m_iFailedValidationRowNum = -1;
        /// <summary>
        /// Guards ResyncToModel against being re-entered while a rebuild is already running.
        /// </summary>
        bool m_bInResync = false;
        
		public TerminationPanel()
		{
			// Required for Windows Form Designer support
            InitializeComponent();
			
            // Row clicks drive m_iSelectedRow and therefore which buttons are enabled.
            gridTerminations.CellClick += new GridCellClickEventHandler(terminationsGrid_CellClick);
		}


		/// <summary>
		/// The designators are built before any resync so the phase choice lists bound in
		/// ResyncGridToModel have entries. The grid's SizeChanged handler is attached last, so
		/// DoLayout only runs after the grid is fully set up.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad( e );
			
			// Hides rows and columns, adds the Add button and freezes the top rows.
			// InitializeGridLiterals then fills the header row.
			InitializeGrid();
			InitializeGridLiterals();
			
			//  Build the list of manufacturers.
			BuildManufacturersList ();

			// Build the list of termination designators.
			m_cDesignators = BuildTerminationDesignators();
			
			// expand the table banner
			base.ExpandTableBanners( new StyledGrid[] { this.gridTerminations } );
			
            // Replaces the designer's SizingParent (the panel itself) with the panel's container.
            this.gridTerminations.SizingParent = this.Parent;
			
			// Any grid resize re-runs DoLayout, so the panel size and button positions follow the
			// grid.
			this.gridTerminations.SizeChanged += new EventHandler(control_SizeChanged);
			
			DoLayout();			
		}
		
		/// <summary>
		/// Keeps the panel height and the centred buttons in step with the grid's current size.
		/// </summary>
		private void control_SizeChanged( Object oSender, EventArgs e )
		{
			DoLayout();
		}

        //---		Event: control_Click
        //
        // This event is fired when something on this panel (or of it's child controls) is clicked
        //
        private void terminationsGrid_CellClick(object sender, GridCellClickEventArgs e)
        {

            // if the user clicked and is going into edit mode, deselect everything
            if (e.RowIndex < RFIRST)
            {
                // A click on the banner, header or Add row is not a nameplate. Clearing the
                // selection here and setting -1 makes SetButtonsState disable Replace and Clone.
                ClearRowSelections((BoundGrid)sender);
                m_iSelectedRow = -1;  // save it
            }
            else  // not in edit mode, must not be editing.
            {
                m_iSelectedRow = e.RowIndex;  // save it
            }

            // Enables or disables the buttons based on the row just clicked.
            SetButtonsState(m_iSelectedRow);  // put the buttons in the desired state
        }

        /// <summary>
        /// A replace creates a new bushing that takes over the old designation and receives a copy
        /// of the selected nameplate's fields. The old bushing loses its designation, and both the
        /// old bushing and the old nameplate are marked Replaced. The old nameplate stays in the
        /// list, so the next resync shows it as a read-only row.
        /// </summary>
        private void btnReplaceTermination_Click(object sender, EventArgs e)
        {
            // make sure the user is at the node window before doing anything.
            if (!CurrentSessionCheck()) return;

            // get the selected nameplate bushing
            BushingNameplate oSelNP = FindBushingNameplate(m_iSelectedRow);

            // find the cooresponding bushing. 
            Bushing oBush = FindTerminationInCurrentSessionByID(oSelNP.Id);

            // Keeps the selected row highlighted while the confirmation prompt is open.
            int iReselectRow = m_iSelectedRow;  // remember the selected row
            gridTerminations.SelectRow(iReselectRow);

            // Stays empty when the nameplate has no bushing in the current session. ConfirmReplace
            // then uses the termination ID or its generic text.
            string sDesignation = string.Empty;

            // get the name plate of the bushing to be replaced
            if (oBush != null) sDesignation = oBush.Designation;

            // ConfirmReplace prefers the termination ID over the designation. For example, with ID
            // "T1" the prompt names "T1" even when a designation exists.
            if (ConfirmReplace(sDesignation, oSelNP.TerminationID))
            {
                // Create a new bushing with the designation of the one being replaced.
                Bushing oNewBush = m_oModel.AddBushing();
                // The new bushing takes the designation before the old one is blanked; the value
                // was already captured in sDesignation.
                oNewBush.Designation = sDesignation;

                // replaced bushing has no designation
                if (oBush != null)
                {
                    // Blank designation plus Replaced status means the old bushing no longer
                    // answers to that phase.
                    oBush.Designation = "";
                    oBush.Status = EBushingStatus.Replaced;
                }

                // create a new nameplate bushing for the new bushing
                BushingNameplate oNewBushNP = m_oModel.GetNameplateBushing(oNewBush.Id);

                // copy existing to new.
                oSelNP.Clone(oNewBushNP);

                // With this status, ResyncGridToModel greys the row, shows the replaced text in
                // the phase column and keeps manufacturer and type.
                oSelNP.Status = EBushingStatus.Replaced;
                // keep track of the last time the bushing was replaced.
                oSelNP.ReplacementDate_UTC = DateTime.UtcNow;


                // The selection is dropped before the model change, and the next resync rebuilds
                // the grid anyway.
                gridTerminations.UnSelectRow(m_iSelectedRow);
                m_iSelectedRow = -1;

                // Lets the following resync put focus on the last row built.
                m_bSetFocusOnLastRow = true;
                
                // notes the model has changed the a resync is needed.
                this.NotifyModelChanged(true);
            }
        }


        /// <summary>
        /// Moves the selected nameplate onto a destination the user picks in MoveBushingDialog. The
        /// designer creates this button hidden and disabled.
        /// </summary>
        private void btnMoveTermination_Click(object sender, EventArgs e)
        {
            // make sure the user is at the node window before doing anything.
            if (!CurrentSessionCheck()) return;
            // Resolved from m_iSelectedRow, so a data row must have been selected first.
            BushingNameplate oSelectedBushingNP = FindBushingNameplate( m_iSelectedRow );

            // The dialog receives the model and the selected nameplate and returns the destination
            // id through SelectedBushingID.
            MoveBushingDialog oDialog = new MoveBushingDialog(m_oModel, oSelectedBushingNP);

            if (DialogResult.OK == oDialog.ShowDialog())
            {
                // The destination's designation passes to the moved bushing, and the destination
                // is marked Replaced.
                MoveTermination(oSelectedBushingNP.Id, oDialog.SelectedBushingID);

                m_iSelectedRow = -1;
                // The selection was reset just above, so no row-based action stays enabled.
                this.ConfigureButton(btnReplaceTermination, false);
                this.ConfigureButton(btnCloneTermination, false);
                this.ConfigureButton(btnMoveTermination, false);
                
                this.NotifyModelChanged(true);
            }

            // The dialog is disposed whether the user confirmed or cancelled.
            oDialog.Dispose();
        }


        /// <summary>
        /// Unlike Replace, cloning leaves the source bushing's designation and status untouched. It
        /// adds a new bushing whose nameplate is filled from the selected one.
        /// </summary>
        private void btnCloneTermination_Click(object sender, EventArgs e)
        {
            // make sure the user is at the node window before doing anything.
            if (!CurrentSessionCheck()) return;
            
            // get the selected nameplate bushing
            BushingNameplate oSelNP = this.FindBushingNameplate(m_iSelectedRow);

            // find the cooresponding bushing. 
            Bushing oBush = this.FindTerminationInCurrentSessionByID(oSelNP.Id);

            // Empty when the nameplate has no bushing in this session, so only the serial number
            // or the generic text can name it in the prompt.
            string sDesignation = string.Empty;

            // get the name plate of the bushing to be replaced
            if (oBush != null) sDesignation = oBush.Designation;

            // The serial number is passed as the preferred identifier, so the prompt names it
            // before the designation.
            if (ConfirmClone(sDesignation, oSelNP.SerialNumber))
            {
                // Create a new bushing.
                Bushing oNewBush = m_oModel.AddBushing();

                // create a new nameplate bushing for the new bushing
                BushingNameplate oNewBushNP = m_oModel.GetNameplateBushing(oNewBush.Id);

                // copy existing to new.
                oSelNP.Clone(oNewBushNP);

                // Clears the selection because the grid is rebuilt after the model changes.
                gridTerminations.UnSelectRow(m_iSelectedRow);
                m_iSelectedRow = -1;
                 
                // Focus goes to the last row on the next resync, where the code expects the copy
                // to appear.
                m_bSetFocusOnLastRow = true;
               
                // notes the model has changed the a resync is needed.
                this.NotifyModelChanged(true);
            }
            
        }

        /// <summary>
        /// Refreshes m_oModel from the dispatcher before rebuilding, so later handlers work on the
        /// same model the grid shows.
        /// </summary>
        protected override void ResyncToModel()
        {
            // A resync started while one is running is dropped rather than nested.
            if (m_bInResync) return;

            m_bInResync = true;

            // save the current Model
            m_oModel = DtaDispatcher.Model;

            // Column widths are preserved so a rebuild does not undo the user's column sizing.
            ResyncSingleGridToModel( gridTerminations, true );

            m_bInResync = false;
        }

        protected override void ResyncGridToModel( BoundGrid oGrid, bool bPreserveColumnWidths )
        {
            // The cast requires the model's nameplate to be a CATNameplate, otherwise an
            // InvalidCastException is thrown.
            CATNameplate catNameplate = (CATNameplate)DtaDispatcher.Model.Nameplate;

            //=================================
            // terminations

            // initialize the starting row.
            this.gridTerminations.RowCount = 3;   // row 0 & row 1 are hidden row 3 is a frozen row
            // Starts at the Add row. If the list is empty, iRow stays 3, focus moves there, and
            // SetButtonsState resets the selection because 3 < RFIRST.
            int iRow = RFIRST - 1;  // next row is available
            // Every rebuild drops the previous selection unless the focus step below sets a new
            // one.
            m_iSelectedRow = -1;

            // add each phase to the bushing
            foreach (BushingNameplate bushingNameplate in catNameplate.BushingNameplateList)
            {
                // A null entry ends the rows. FindBushingNameplate stops at the same point, so the
                // row-to-entry mapping stays consistent.
                if (bushingNameplate == null) break;

                // get the next free row.
                this.gridTerminations.RowCount++;
                // After the increment, the row count equals the index of the new last row. The
                // first entry raises it from 3 to 4, which is RFIRST.
                iRow = gridTerminations.RowCount;

                string sDesignation = string.Empty;
                Bushing oBushing = FindTerminationInCurrentSessionByID(bushingNameplate.Id);

                // Replaced rows are made read-only across all data columns, and manufacturer and
                // type are written as plain values.
                if (bushingNameplate.Status == EBushingStatus.Replaced)
                {
                    // make the read only columns background gray
                    ReadOnlyRow(gridTerminations, GridRangeInfo.Cells(iRow, CPHASE, iRow, CC2CAPACITANCE));
                    // The phase cell shows the replaced text instead of a phase choice.
                    this.gridTerminations.SetCellValue(iRow, CPHASE, SR.AppBushing_StatusReplace);
                    this.gridTerminations.SetCellValue(iRow, CMFGR, bushingNameplate.Mfr);
                    this.gridTerminations.SetCellValue(iRow, CTYPE, bushingNameplate.Type);
                }
                else if (oBushing == null)
                {
                    // bushing was not found in this session
                    this.gridTerminations.SetCellReadOnly(iRow, CID, true);
                    // Without a session bushing there is no designation to edit, so ID and phase
                    // are locked.
                    this.gridTerminations.SetCellReadOnly(iRow, CPHASE, true);
                }
                else
                {
                    this.gridTerminations.SetBaseStyle(EGridBaseStyle.DropDown, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(iRow, CMFGR));
                    // The phase choice list edits TerminationPhase on the session bushing, not on
                    // the nameplate.
                    this.gridTerminations.SetChoiceListBinding(iRow, CPHASE, this, null, oBushing, "TerminationPhase", m_cDesignators);
                    this.gridTerminations.SetBaseStyle(EGridBaseStyle.NameplateTextField, Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(iRow, CMFGR));
                    // The manufacturer list comes from BuildManufacturersList in OnLoad and edits
                    // MfrForDisplay on the nameplate.
                    this.gridTerminations.SetChoiceListBinding(iRow, CMFGR, this, null, bushingNameplate, "MfrForDisplay", m_cManufacturers);

                    // Passed below as the delete button's tag. CellChanged receives it as oTag to
                    // name the termination in the delete prompt.
                    sDesignation = oBushing.Designation;
                }

                // all termination nameplate bindings are added here

                // we always use the nameplate bushing because it is not always checked against phase
                this.gridTerminations.SetTextBinding(iRow, CTYPE, this, null, bushingNameplate, "Type", false);
                // These text and decimal bindings are applied to every row, whatever its status.
                // Their data member names are the keys CellChanged switches on.
                this.gridTerminations.SetTextBinding(iRow, CID, this, null, bushingNameplate, "TerminationID", false);
                this.gridTerminations.SetTextBinding(iRow, CLOCATION, this, null, bushingNameplate, "Location", false);
                this.gridTerminations.SetTextBinding(iRow, CSERIALNUM, this, null, bushingNameplate, "SerialNumber", false);
                // Power factors use three decimals and capacitances one decimal.
                this.gridTerminations.SetDecimalBinding(iRow, CC1POWERFACTOR, this, null, bushingNameplate, "C1pF", "0.000");
                this.gridTerminations.SetDecimalBinding(iRow, CC1CAPACITANCE, this, null, bushingNameplate, "C1Cap", "0.0");
                this.gridTerminations.SetDecimalBinding(iRow, CC2POWERFACTOR, this, null, bushingNameplate, "C2pF", "0.000");
                this.gridTerminations.SetDecimalBinding(iRow, CC2CAPACITANCE, this, null, bushingNameplate, "C2Cap", "0.0");

                // The delete button in column DEL reports the data member "Drop", which
                // CellChanged handles.
                SetDeleteButtons(iRow, iRow, DEL, gridTerminations, Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.AppTermination_DeleteButtonToolTip, "Drop", sDesignation);
            }

            // Runs only after Add, Replace or Clone. iRow then holds the last row built, and the
            // ID cell gets focus.
            if (m_bSetFocusOnLastRow)
            {
                this.gridTerminations.CurrentCell.MoveTo(iRow, CID, GridSetCurrentCellOptions.SetFocus);
                this.gridTerminations.Focus();
                m_iSelectedRow = iRow;

                m_bSetFocusOnLastRow = false;
            }

            // After a plain rebuild m_iSelectedRow is -1, so Replace and Clone end up disabled.
            SetButtonsState(m_iSelectedRow);
        }

		#region ICellChangeListener Members

		/// <summary>
		/// Dispatches on the bound data member. "Add" comes from the Add button, "Drop" from the
		/// delete buttons, and "TerminationID" and "SerialNumber" from text cells. All other
		/// members fall to default and only call NotifyModelChanged(false). Early returns skip the
		/// notification entirely.
		/// </summary>
		public void CellChanged( BoundGrid oSrcGrid, 
			int ixRow, 
			int ixColumn, 
			object oDataSource,			    // optional - data source can also be told in the ChoiceList constructor" above
			string sDataMember,				// member of the data object that has been changed
			object oTag,					// optional argument specified in one of the GridBindings methods
			object oNewValue, 
			object oOldValue )
		{
			// Passed to NotifyModelChanged at the end. It is only true after an add, a rejected
			// duplicate or a confirmed delete.
			bool bCellValueChanged = false;
			BushingNameplate bushingNameplate = null;
			string sMessage = string.Empty;
			Bushing bushing = null;
            // -1 means no row is reselected after the notification.
            int iReselectRow = -1;          // remember which row should be reselected after notifying the model

			// determine which cell has changed
			switch ( sDataMember )
			{
				case "Add":
                    // Without a valid session nothing is added and no notification is sent.
                    if (!CurrentSessionCheck()) return;

					// add another bushing.
					m_oModel.AddBushing();
                    // Marks the change so NotifyModelChanged is told the data changed.
                    bCellValueChanged = true;

                    // The following resync moves focus to the last row it builds.
                    m_bSetFocusOnLastRow = true;
                    // With the new entry counted, this is the last data row. For example, three
                    // entries give 3 + 4 - 1 = 6, which is rows 4, 5 and 6.
                    iReselectRow = m_oModel.Nameplate.BushingNameplateList.Count + RFIRST - 1;; // We should always select the 'new' row regardless of which row is clicked


					break;

                // A new ID that matches another nameplate (case-insensitive, current culture) is
                // rejected and the old value restored. Otherwise the session bushing's designation
                // follows the ID.
                case "TerminationID":
					//*** if the ID is unchanged, simpy break
					//*** if the new ID is a duplicate for an existing bushing
					//	bring back the old value
					//   display a message
					//   hightlight the rows with duplicates

				    //*** also do not need to check for replaced or ignored bushings
 					//		Resync on status change in another panel!
					
					// this is the selected bushing name plate
					bushingNameplate = FindBushingNameplate ( ixRow );

					// Returns the first other nameplate with the same ID, or null.
					BushingNameplate oOtherBushingNameplate = FindAnotherTerminationNPWithSameID ((string)oNewValue, bushingNameplate);


                    // check for duplicate ID's
					if (oOtherBushingNameplate != null)
					{
						// Unselect all the rows.
						int iOtherTerminationRow = FindTerminationRowNumber(oOtherBushingNameplate.Id);

						// make sure all the rows are unselected, then  select the this
						// row and the other row containing the duplicate ID
						this.gridTerminations.SelectRow(ixRow);
						// Both rows are highlighted so the user sees the clash while the message
						// box is open.
						this.gridTerminations.SelectRow(iOtherTerminationRow);

						// message the user.
						sMessage = string.Format(
							SR.AppTermination_DuplicateTerminationValue,
							(string)oNewValue,
							(string)oOldValue, (string)oNewValue);

					    // The format receives the new value, the old value, and the new value
					    // again.
					    System.Windows.Forms.MessageBox.Show(
                            this.TopLevelControl,
                            sMessage,
                            CysaRo.LocalizedStrings.SR.Error,
						    MessageBoxButtons.OK, MessageBoxIcon.Error);

						// put the changed value back
						bushingNameplate.TerminationID = (string)oOldValue;

						// we want to erase the selection, but it doesn't work in the fuction below
						this.gridTerminations.UnSelectRow(ixRow);
						// The highlight is removed once the message is dismissed.
						this.gridTerminations.UnSelectRow(iOtherTerminationRow);
						
						// Ensure this does not bleed through to the other cells
						bCellValueChanged = true;

					}
					else  // find the bushing in this session and change the designation
					{
						// The bushing is found by the nameplate's Id, and its designation takes
						// the new ID.
						bushing = this.m_oModel.FindBushingWithDesignation(bushingNameplate.Id);

						if (bushing != null)
						{
							bushing.Designation = (string)oNewValue;
 						}

						// An accepted ID returns early, so NotifyModelChanged is not called for
						// this edit.
						return;
					}
					
					break;
                // Same flow as TerminationID, but for serial numbers, and the edited row is
                // reselected after the notification.
                case "SerialNumber":

					// this is the selected bushing name plate
					bushingNameplate = FindBushingNameplate ( ixRow );

					// The first other nameplate with the same serial number, compared
					// case-insensitively, or null.
					BushingNameplate oOtherSerialNumNameplate = FindAnotherTerminationNPWithSameSerialNumber ((string)oNewValue, bushingNameplate);


                    // check for duplicate ID's
					if (oOtherSerialNumNameplate != null)
					{
						// Unselect all the rows, other wise other rows stay selected when we select rows.
						int iOtherTerminationRow = this.FindTerminationRowNumber(oOtherSerialNumNameplate.Id);

						// clear all selections and select the this
						this.gridTerminations.RowSelectionMode = EGridRowSelectionMode.Multiple;
						// Multiple selection mode lets both clashing rows be highlighted together.
						this.gridTerminations.SelectRow(ixRow);
						this.gridTerminations.SelectRow(iOtherTerminationRow);
						
						// message the user.
						sMessage = String.Format(
							SR.AppTermination_DuplicateSerialNumberValue,
							(string)oNewValue,
							(string)oOldValue, (string)oNewValue);

					    // The format receives the new value, the old value and the new value, as
					    // for IDs.
					    System.Windows.Forms.MessageBox.Show(
                            this.TopLevelControl,
                            sMessage,
                            CysaRo.LocalizedStrings.SR.Error,
						    MessageBoxButtons.OK, MessageBoxIcon.Error);

						// put the changed value back
						bushingNameplate.SerialNumber = (string)oOldValue;
						
						// we want to erase the selection, but it doesn't work in the fuction below
						DtaLeafPanelBase.ClearRowSelections(this.gridTerminations);
						// Single selection mode is restored once the highlight is cleared.
						this.gridTerminations.RowSelectionMode = EGridRowSelectionMode.Single;
						
						// Ensure this does not bleed through to the other cells
						bCellValueChanged = true;
						// The edited row is reselected after NotifyModelChanged.
						iReselectRow = ixRow;
					}
					else  // find the bushing in this session and change the designation
					{
						// The session bushing is found by the nameplate's Id.
						bushing = this.m_oModel.FindBushingWithDesignation(bushingNameplate.Id);

						if (bushing != null)
						{
							// An accepted serial number is copied to the session bushing.
							bushing.SerialNumber = (string)oNewValue;
 						}

						// An accepted serial number returns early without a notification.
						return;
					}					
					
					break;

                // ixRow is the row whose delete button was pressed.
                case "Drop":
                     this.SetButtonsState(ixRow);

                     this.gridTerminations.SelectRow(ixRow);
                     bushingNameplate = FindBushingNameplate(ixRow);

                     // A nameplate used by any test is not deleted. The user is warned and nothing
                     // is notified.
                     if (m_oModel.GetBushingUseCount(bushingNameplate.Id) > 0)
                     {
                         System.Windows.Forms.MessageBox.Show(
                            this.TopLevelControl,
                            SR.AppTermination_NoDelete,// Terminations are used by one or more tests and cannot be deleted.
                            CysaRo.LocalizedStrings.SR.Warning,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);

                         return;
                     }
                     else
                     {
                         // Defaults to OK, so a row with no data at all is deleted without a
                         // prompt.
                         DialogResult eResult = DialogResult.OK;

                         if (!RowIsEmpty(bushingNameplate))
                         {
                             // The designation attached as the button's tag in ResyncGridToModel.
                             string sDesignation = (string)oTag;

                             sMessage = SR.AppTermination_ConfirmDelete;

                             if (sDesignation != null && sDesignation.Length > 0)
                             {
                                 // A non-empty designation gives a prompt that names the
                                 // termination.
                                 sMessage = SR.AppTermination_ConfirmDeleteSpecific(sDesignation);
                             }

                             eResult = System.Windows.Forms.MessageBox.Show(
                                 this.TopLevelControl,
                                 sMessage,   // Remove this termination?
                                 CysaRo.LocalizedStrings.SR.Warning,
                                 MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                         }

                         if (eResult == DialogResult.OK)
                         {
                             // Converts the grid row to a list index. For example, row 5 gives
                             // index 1.
                             m_oModel.DeleteBushing(ixRow - RFIRST);
                             DtaLeafPanelBase.ClearRowSelections(this.gridTerminations);

                             bCellValueChanged = true;
                         }
                         else   // cancel delete
                         {
                             // On cancel the row stays selected, and no data change is reported.
                             iReselectRow = ixRow;    // don't resync the grid
                         }
                     }

                     break;

				default:
					break;
			}
			
			// Inform host that the data has changed
			NotifyModelChanged( bCellValueChanged );
            // Reselection and m_iSelectedRow are updated after NotifyModelChanged, so the buttons
            // act on this row.
            if (iReselectRow != -1)
            {
                this.gridTerminations.SelectRow(iReselectRow);
                m_iSelectedRow = iReselectRow;      
            }

        }

		#endregion

        // performs all the necessary code to initialize the grid.
        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate batch the style changes into one repaint.
            this.gridTerminations.BeginUpdate();

			// top-left corner.
			this.gridTerminations.Top = this.gridTerminations.Left = 5;

	        // hide the column headers.
	        this.gridTerminations.HideRows[RBANNER - 1] = true;
	        // Rows 0 and 1 are hidden, which is why ResyncGridToModel resets RowCount to 3.
	        this.gridTerminations.HideRows[RHEADER - 1] = true;
	        
	        // hide the leftmost columns so they can't be scrolled.
	        // hide the zero column so the first column doesn't scroll.
	        this.gridTerminations.HideCols[0] = true; // Left most column 
	        this.gridTerminations.HideCols[INS - 1] = true; // this column causes it to sometimes scroll 

			// Add an "Add" button to the bottom of the grid.
			this.gridTerminations.SetButtonBinding( RADDBTN, INS, this, -1,
                                                    null, null, ECustomCellModel.GradientButton,
                                                    null, "Add" );

            // Tooltip for the "Add" button.
            this.gridTerminations.SetCellTipText(RADDBTN,INS,SR.AppTermination_AddButtonToolTip);

	        // The Add and Delete columns use the header style rather than data styling.
	        this.gridTerminations.SetBaseStyle(EGridBaseStyle.TableHeader,GridRangeInfo.Col( INS ));
	        this.gridTerminations.SetBaseStyle(EGridBaseStyle.TableHeader,GridRangeInfo.Col( DEL ));

	        // Freeze the header and the add button.
	        this.gridTerminations.Rows.FrozenCount = RADDBTN;

	        // what margins we have to work with.
	        this.gridTerminations.ForceVerticalFitToParent = true;
	        // DoLayout adds this margin to the grid bottom when sizing the panel. Changing it
	        // moves the buttons.
	        this.gridTerminations.VMargin = 65;
	        // Overrides the designer's -1 with 30 rows for drop-down lists.
	        this.gridTerminations.DropDownRowCount = 30;

	        this.gridTerminations.EndUpdate();
        }

        private void InitializeGridLiterals()
        {
	        // Overwrites the designer header texts with localized strings, keyed by the same
	        // column constants the bindings use.
	        gridTerminations[RHEADER, CPHASE].Text = SR.AppTermination_Phase;
			gridTerminations[RHEADER, CID].Text = SR.AppTermination_ID;
			gridTerminations[RHEADER, CLOCATION].Text = SR.AppTermination_Location;
	        gridTerminations[RHEADER, CSERIALNUM].Text = SR.AppTermination_SerialNumber;
            gridTerminations[RHEADER, CMFGR].Text = SR.AppTermination_Manufacturer;
            gridTerminations[RHEADER, CTYPE].Text = SR.AppTermination_Type;
            gridTerminations[RHEADER, CC1POWERFACTOR].Text = SR.AppTermination_C1PowerFactor;
            gridTerminations[RHEADER, CC1CAPACITANCE].Text = SR.AppTermination_C1Capacitance;
            gridTerminations[RHEADER, CC2POWERFACTOR].Text = SR.AppTermination_C2PowerFactor;
            gridTerminations[RHEADER, CC2CAPACITANCE].Text = SR.AppTermination_C2Capacitance;

	        // localized strings
            btnReplaceTermination.Text = SR.AppTermination_ReplaceTermination;
            // The button captions are localized here as well.
            btnCloneTermination.Text = SR.AppTermination_CloneTermination;
            btnMoveTermination.Text = SR.AppTermination_MoveTermination;

            m_iSelectedRow = -1; // no active row.
	        // Disables Replace and Clone until a data row is clicked.
	        SetButtonsState(m_iSelectedRow);  // must be called after resetting the selected row
        }

        // puts the buttons in the correct state for the selected row.
        private void SetButtonsState(int ixRow)
        {
            // Clone is enabled for any data row that has a nameplate. Replace also needs the
            // nameplate's bushing in the current session and a status other than Replaced. The
            // Move button is not changed here.
            bool bEnableReplace = false;
            bool bEnableClone = false;

            // if the selected row is an actual bushing row
            if (ixRow >= RFIRST)
            {
                // The nameplate is looked up at m_iSelectedRow; ixRow only decides whether a data
                // row counts as selected.
                BushingNameplate bushNameplate = FindBushingNameplate(m_iSelectedRow);
                if (bushNameplate != null)
                {
                    bEnableClone = true;
                    if ((FindTerminationInCurrentSessionByID(bushNameplate.Id) != null) &&
                            bushNameplate.Status != EBushingStatus.Replaced )
                    {
                        bEnableReplace = true;
                    }
                }
            }
            else // no selected row
            {
                // Rows above RFIRST also clear the stored selection.
                m_iSelectedRow = -1;
            }

            this.ConfigureButton(btnReplaceTermination, bEnableReplace);
            this.ConfigureButton(btnCloneTermination, bEnableClone);
        }

        private void ConfigureButton(Button oBtn, bool bState)
        {
            // CausesValidation is false, so clicking these buttons does not raise the grid's
            // Validating event.
            DtaLeafPanelBase.ConfigureButton(oBtn, bState, true);
            oBtn.CausesValidation = false;
        }

        /// <summary>
        /// The message prefers the termination ID, then the designation, then a generic text. Only
        /// a Yes answer confirms.
        /// </summary>
        private bool ConfirmReplace(string sDesignation, string sTerminationID)
        {
            bool bConfirmed = false;
            string sMessage = SR.AppTermination_Replace;


            if (sTerminationID != null && sTerminationID.Length > 0)
            {
                sMessage = String.Format(SR.AppTermination_ReplaceTerminationID, sTerminationID);
            }
            else if (sDesignation != null && sDesignation.Length > 0)
            {
                sMessage = String.Format(SR.AppTermination_ReplaceDesignation, sDesignation);
            }


            if (DialogResult.Yes == MessageBox.Show(sMessage, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                bConfirmed = true;
            }

            return bConfirmed;
        }

        /// <summary>
        /// Same priority order as ConfirmReplace. The Clone handler passes the serial number as the
        /// second argument.
        /// </summary>
        private bool ConfirmClone(string sDesignation, string sTerminationID)
        {
            bool bConfirmed = false;
            string sMessage = SR.AppTermination_Clone;


            if (sTerminationID != null && sTerminationID.Length > 0)
            {
                sMessage = String.Format(SR.AppTermination_CloneTerminationID, sTerminationID);
            }
            else if (sDesignation != null && sDesignation.Length > 0)
            {
                sMessage = String.Format(SR.AppTermination_CloneDesignation, sDesignation);
            }

            if (DialogResult.Yes == MessageBox.Show(sMessage, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                bConfirmed = true;
            }

            return bConfirmed;
        }

        /// <summary>
        /// The destination nameplate becomes Replaced and gets a timestamp. Its bushing's
        /// designation moves to the moved bushing, then is blanked and marked Replaced.
        /// </summary>
        private void MoveTermination(Guid oBushingIdToMove, Guid oDestinationTerminationId)
        {
            // get both bushing nameplates
            BushingNameplate bushingNameplateToMove = m_oModel.GetNameplateBushing(oBushingIdToMove);
            BushingNameplate bushingNameplateDest = m_oModel.GetNameplateBushing(oDestinationTerminationId);

            // in the bushing to be replaced, set the designation to the dest bushings designation.
            bushingNameplateDest.Status = EBushingStatus.Replaced;
            // keep track of the last time the bushing was replaced.
            bushingNameplateDest.ReplacementDate_UTC = DateTime.UtcNow;


            Bushing bushingToMove = FindTerminationInCurrentSessionByID(bushingNameplateToMove.Id);
            Bushing bushingDest = FindTerminationInCurrentSessionByID(bushingNameplateDest.Id);

            // Stays empty when the destination has no bushing in this session, so the moved
            // bushing then ends with an empty designation.
            string sNewDesignation = string.Empty;
            // replaced bushing has no designation
            if (bushingDest != null)
            {
                sNewDesignation = bushingDest.Designation;
                bushingDest.Designation = "";
                bushingDest.Status = EBushingStatus.Replaced;
            }

            if (bushingToMove != null)
            {
                bushingToMove.Designation = sNewDesignation;
            }
        }

        // build the list of termination phases.
        private StringCollection BuildTerminationDesignators()
        {
            // Holds six entries: the three phase designations from the session preferences, then
            // each one formatted through the prime pattern, in A, B, C order.
            StringCollection oDesignators = new StringCollection()
                {
                    Dta.SessionPreferences.PhaseA_Designation,
                    Dta.SessionPreferences.PhaseB_Designation,
                    Dta.SessionPreferences.PhaseC_Designation,
                    string.Format(SR.AppTermination_PhasePrime, Dta.SessionPreferences.PhaseA_Designation),
                    string.Format(SR.AppTermination_PhasePrime, Dta.SessionPreferences.PhaseB_Designation),
                    string.Format(SR.AppTermination_PhasePrime, Dta.SessionPreferences.PhaseC_Designation)
                };

            return oDesignators;
        }

        /// <summary>
        /// this method finds the BushingNamePlate for a given screen row
        /// </summary>
        /// <param name="ixRow"></param>
        /// <returns></returns>
        private BushingNameplate FindBushingNameplate(int ixRow)
        {
            // Counts rows from RFIRST while walking the list. It returns null for rows above
            // RFIRST, past the end, or at or after a null entry. For example, row 5 returns the
            // second entry.
            CATNameplate catNameplate = (CATNameplate)DtaDispatcher.Model.Nameplate;

            // bushings start at row RFIRST.
            int iRow = RFIRST;

            foreach (BushingNameplate bushingNP in catNameplate.BushingNameplateList)
            {
                if (bushingNP == null) break;

                if (ixRow == iRow)
                {
                    // return the bushing at this row
                    return bushingNP;
                }

                iRow++;
            }

            return null;
        }

        private bool RowIsEmpty(BushingNameplate oBushingNP)
        {
	        // Empty means all five text fields are null or empty and all four numeric fields hold
	        // double.MinValue, which these fields use for "no value".
	        return (string.IsNullOrEmpty(oBushingNP.Mfr) &&
		        string.IsNullOrEmpty(oBushingNP.SerialNumber) &&
		        string.IsNullOrEmpty(oBushingNP.Location) &&
		        string.IsNullOrEmpty(oBushingNP.TerminationID) &&
		        string.IsNullOrEmpty(oBushingNP.Type) &&
		        oBushingNP.C1Cap == double.MinValue &&
		        oBushingNP.C1pF == double.MinValue &&
		        oBushingNP.C2Cap == double.MinValue &&
		        oBushingNP.C2pF == double.MinValue);
        }
        
        // this method does not check if bushings designations are null
        private Bushing FindTerminationInCurrentSessionByID(Guid id)
        {
            // Linear search of the current session's apparatus by Id. Returns null when nothing
            // matches.
            foreach (Bushing bush in DtaDispatcher.Model.CurrentDtaSession.Apparatus.Bushings)
            {
                if (bush.Id == id) return bush;
            }

            return null;
        }


        // starts looking at the beginning of the list.
        // Will return the first bushing other than oBushingWithLocationValue with a designation that matches sNewDesignation
        private Bushing FindAnotherBushingWithSameDesignation
            (string sNewDesignation, Bushing oBushingWithLocationValue)
        {
	        // Skips the given bushing by reference and returns the first other bushing whose
	        // designation matches, ignoring case, or null.
	        List<Bushing> oBushings = m_oModel.CurrentSessionApparatus.Bushings;

	        Bushing oDuplicateValueBushing = null;

	        // find the other bushing with the same location
	        foreach (Bushing iBushing in oBushings)
	        {
		        if (iBushing != oBushingWithLocationValue &&
                    iBushing.Designation.Equals(sNewDesignation, StringComparison.CurrentCultureIgnoreCase))
		        {
			        oDuplicateValueBushing = iBushing;
			        break;
		        }
	
	        }

	        return oDuplicateValueBushing;
        }


        // i.e. searches for duplicates in the nameplate.
        // search all bushing Namplates for a termination ID matching sID 
        // the first one found other than oBushingNPWithTerminationID is returned.
        private BushingNameplate FindAnotherTerminationNPWithSameID
            ( string sID,  BushingNameplate oBushingNPWithTerminationID ) 
        {

            // Searches every nameplate in the list. The one passed in is skipped by reference, so
            // its own unchanged ID never counts as a duplicate.
            BushingNameplate oDuplicateValueBushingNP = null;


            // find the other bushing with the same location
            foreach (BushingNameplate iBushingNP in ((CATNameplate)DtaDispatcher.Model.Nameplate).BushingNameplateList)
            {
                if (iBushingNP != oBushingNPWithTerminationID &&
                    iBushingNP.TerminationID.Equals(sID, StringComparison.CurrentCultureIgnoreCase))
                {
                    oDuplicateValueBushingNP = iBushingNP;
                    break;
                }
            }

            return oDuplicateValueBushingNP;
        }

        // search all bushing Namplates for a serial number matching sSerialNumber.
        // the first one found other than oBushingNPWithSerialNumber is returned.
        private BushingNameplate FindAnotherTerminationNPWithSameSerialNumber
            (string sSerialNumber, BushingNameplate oBushingNPWithSerialNumber)
        {
            // Same search as FindAnotherTerminationNPWithSameID, but on SerialNumber.
            BushingNameplate oDuplicateValueBushingNP = null;


            // find the other bushing with the same location
            foreach (BushingNameplate iBushingNP in ((CATNameplate)DtaDispatcher.Model.Nameplate).BushingNameplateList)
            {
                if (iBushingNP != oBushingNPWithSerialNumber &&
                    iBushingNP.SerialNumber.Equals(sSerialNumber, StringComparison.CurrentCultureIgnoreCase))
                {
                    oDuplicateValueBushingNP = iBushingNP;
                    break;
                }

            }

            return oDuplicateValueBushingNP;
        }

        // Locates the row number for a BushingNameplate with the specified id
        private int FindTerminationRowNumber(Guid id)
        {
            CATNameplate catNameplate = (CATNameplate)DtaDispatcher.Model.Nameplate;
            // Row of the entry with this id; index 2 gives row 6. With no match the loop runs to
            // the end and returns the last data row, or 3 for an empty list.
            int iRowNum = RFIRST - 1;
            foreach (BushingNameplate bn in catNameplate.BushingNameplateList)
            {
                iRowNum++;
                if (bn.Id == id) break;
            }

            return iRowNum;
        }

        // on leaving the panel, deselect the rows and ensure everything is valid
        private void gridTerminations_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Do not allow the user to change panels if any panel has entered the Critically Invalid state
            // unless it is the panel showing now.
            if (!((this.Dispatcher.MainForm.CurrentLeaf is TerminationPanel)) &&
                DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors)
            {
                // While another panel is showing and critical errors are unresolved, this tab is
                // brought forward and leaving is cancelled.
                this.DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, EDtaApparatusTabs.Terminations, true);

                e.Cancel = true;
                return;
            }

            // Uncommitted cell edits are saved before the model is checked.
            PreserveEdits(gridTerminations);  // save off any edits that have not been committed

            int iRow = RFIRST - 1;
            bool bFailedValidation = false;
            
            // Only Completed nameplates need a termination ID. The first failure is recorded; for
            // example, a failing second entry gives row 5.
            foreach (BushingNameplate bushingNameplate in m_oModel.Nameplate.BushingNameplateList)
            {
                iRow++;

                // tnp's and status are required for all non-ignored and non-replaced
                if (bushingNameplate.Status == EBushingStatus.Completed && bushingNameplate.TerminationID.Length == 0)
                {
                    m_iFailedValidationRowNum = iRow;  // save off the row that failed
                    bFailedValidation = true;
                    break;
                }
                
            }
            
            // The form-wide flag follows this check, but leaving is allowed.
            // gridTerminations_Validated shows the error afterwards.
            DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors = bFailedValidation;
            e.Cancel = false;
        }

        private void gridTerminations_Validated(object sender, EventArgs e)
        {

            // Runs only when Validating recorded a failed row. The message is shown once because
            // the row is reset to -1 afterwards.
            if (m_iFailedValidationRowNum >= RFIRST)
            {
                this.gridTerminations.SelectRow(m_iFailedValidationRowNum);
                m_iSelectedRow = m_iFailedValidationRowNum;

                System.Windows.Forms.MessageBox.Show(SR.AppTermination_IDRequired,
                     CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                // Focus goes to the ID cell, the field that failed.
                this.gridTerminations.CurrentCell.MoveTo(m_iFailedValidationRowNum, CID,
                   GridSetCurrentCellOptions.SetFocus);
                this.gridTerminations.Focus();

                m_iFailedValidationRowNum = -1;
            }
        }

        //---        Method: DoLayout
        // Setup layout of child controls and the width/height of THIS panel to accomodate them.
        private void DoLayout()
        {
            // Grows the panel around the grid and centres the Replace and Clone buttons 5 px below
            // it, 15 px apart. For example, width 1000 and two 223 px buttons give left = 3 +
            // (1000 - 461) / 2 = 272, and Clone at 510. The Move button is not positioned.
            this.SuspendLayout();

            // determine how large should this panel be, and set that
            this.Height = gridTerminations.VMargin + gridTerminations.Bottom;
            gridTerminations.Left = 3;
            this.Width = gridTerminations.Width + StyledGrid.VScrollbarWidth;

            int iTotalButtonsWidth = btnReplaceTermination.Width + 15 + btnCloneTermination.Width;

            // bottom align and center horizontally the buttons
            this.btnReplaceTermination.Top = this.btnCloneTermination.Top =
                gridTerminations.Bottom + 5;

            this.btnReplaceTermination.Left = gridTerminations.Left +
                (this.Width - iTotalButtonsWidth) / 2;    // align to center

            this.btnCloneTermination.Left = btnReplaceTermination.Right + 15;

            this.ResumeLayout();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization.
            if( disposing && components != null ) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Designer Stuff
		
		/// <summary>
		/// Builds the grid with 12 columns plus the hidden column 0. Header rows 2 and 3 are merged
		/// per column, and the banner spans columns 2 to 11. It also wires Validating and
		/// Validated, and creates the three buttons, with Move hidden and disabled.
		/// </summary>
		private void InitializeComponent()
		{
            #region Syncfusion Property Initialization

            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle16 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle17 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle18 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.gridTerminations = new Obsaro.UI.Grid.BoundGrid();
            this.btnReplaceTermination = new System.Windows.Forms.Button();
            this.btnCloneTermination = new System.Windows.Forms.Button();
            this.btnMoveTermination = new System.Windows.Forms.Button();

            
            ((System.ComponentModel.ISupportInitialize)(this.gridTerminations)).BeginInit();

            #endregion Syncfusion Property Initialization

            this.SuspendLayout();
            // 
            // grid
            // 
            this.gridTerminations.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell 
            | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret)));
            this.gridTerminations.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectGridRowsAndColumns;
            this.gridTerminations.ColCount = 12;
            this.gridTerminations.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 94),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 90),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 147),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 96),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 119),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 80),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 116),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 21)});
            this.gridTerminations.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 3, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 12, 3, 12),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 3, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 8, 3, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 3, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 3, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 3, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 5, 3, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 9, 3, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 11, 3, 11)});
            this.gridTerminations.DefaultColWidth = 100;
            this.gridTerminations.DefaultRowHeight = 23;
            this.gridTerminations.DropDownRowCount = -1;
            this.gridTerminations.ForceGridToExactSize = false;
            this.gridTerminations.ForceVerticalFitToParent = false;
            this.gridTerminations.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridTerminations.HighlightFrozenLine = false;
            this.gridTerminations.HMargin = 10;
            this.gridTerminations.HorizontalThumbTrack = true;
            this.gridTerminations.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTerminations.HScrollPixel = true;
            this.gridTerminations.Location = new System.Drawing.Point(4, 4);
            this.gridTerminations.Margin = new System.Windows.Forms.Padding(4);
            this.gridTerminations.MaxRows = -1;
            this.gridTerminations.Name = "gridTerminations";
            this.gridTerminations.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridTermGridPaintInfoStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 2, 1);
            gridTermGridPaintInfoStyle1.StyleInfo.BaseStyle = "Invisible";
            gridTermGridPaintInfoStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridTermGridPaintInfoStyle2.StyleInfo.BaseStyle = "TableBanner";
            gridTermGridPaintInfoStyle2.StyleInfo.Text = "$Terminations";
            gridTermGridPaintInfoStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 4);
            gridTermGridPaintInfoStyle3.StyleInfo.Text = "$Terminations";
            gridTermGridPaintInfoStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 6, 1, 11);
            gridTermGridPaintInfoStyle4.StyleInfo.Text = "$Terminations";
            gridTermGridPaintInfoStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 12);
            gridTermGridPaintInfoStyle5.StyleInfo.AutoSize = false;
            gridTermGridPaintInfoStyle5.StyleInfo.BaseStyle = "Invisible";
            gridTermGridPaintInfoStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridTermGridPaintInfoStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridTermGridPaintInfoStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridTermGridPaintInfoStyle6.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridTermGridPaintInfoStyle6.StyleInfo.Text = "$Phase";
            gridTermGridPaintInfoStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridTermGridPaintInfoStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridTermGridPaintInfoStyle7.StyleInfo.Text = "$ID #";
            gridTermGridPaintInfoStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridTermGridPaintInfoStyle8.StyleInfo.BaseStyle = "ColumnHeader2Selected";
            gridTermGridPaintInfoStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridTermGridPaintInfoStyle8.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridTermGridPaintInfoStyle8.StyleInfo.Text = "$Location";
            gridTermGridPaintInfoStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridTermGridPaintInfoStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridTermGridPaintInfoStyle9.StyleInfo.Text = "$Serial Number";
            gridTermGridPaintInfoStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridTermGridPaintInfoStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridTermGridPaintInfoStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridTermGridPaintInfoStyle10.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridTermGridPaintInfoStyle10.StyleInfo.Text = "$Manufacturer";
            gridTermGridPaintInfoStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridTermGridPaintInfoStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridTermGridPaintInfoStyle11.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridTermGridPaintInfoStyle11.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridTermGridPaintInfoStyle11.StyleInfo.Text = "$Type";
            gridTermGridPaintInfoStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridTermGridPaintInfoStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridTermGridPaintInfoStyle12.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridTermGridPaintInfoStyle12.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridTermGridPaintInfoStyle12.StyleInfo.Text = "$C1 %PF";
            gridTermGridPaintInfoStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridTermGridPaintInfoStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridTermGridPaintInfoStyle13.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridTermGridPaintInfoStyle13.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridTermGridPaintInfoStyle13.StyleInfo.Text = "$C1 Capacitance (pF)";
            gridTermGridPaintInfoStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridTermGridPaintInfoStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
            gridTermGridPaintInfoStyle14.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridTermGridPaintInfoStyle14.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridTermGridPaintInfoStyle14.StyleInfo.Text = "$C2 %PF";
            gridTermGridPaintInfoStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridTermGridPaintInfoStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            gridTermGridPaintInfoStyle15.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridTermGridPaintInfoStyle15.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridTermGridPaintInfoStyle15.StyleInfo.Text = "$C2 Capacitance (pF)";
            gridTermGridPaintInfoStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 12, 3, 12);
            gridTermGridPaintInfoStyle16.StyleInfo.AutoSize = true;
            gridTermGridPaintInfoStyle16.StyleInfo.BaseStyle = "Invisible";
            gridTermGridPaintInfoStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridTermGridPaintInfoStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
            gridTermGridPaintInfoStyle17.StyleInfo.Text = "";
            gridTermGridPaintInfoStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridTermGridPaintInfoStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridTermGridPaintInfoStyle18.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridTermGridPaintInfoStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridTermGridPaintInfoStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
            gridTermGridPaintInfoStyle19.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridTermGridPaintInfoStyle19.StyleInfo.Text = "$Type";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle20 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            gridTermGridPaintInfoStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 8, 3, 9);
            gridTermGridPaintInfoStyle20.StyleInfo.BaseStyle = "ColumnHeader2";
            gridTermGridPaintInfoStyle20.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridTermGridPaintInfoStyle20.StyleInfo.Text = "";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle21 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            gridTermGridPaintInfoStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
            gridTermGridPaintInfoStyle21.StyleInfo.Text = "";
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridTermGridPaintInfoStyle22 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            gridTermGridPaintInfoStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
            gridTermGridPaintInfoStyle22.StyleInfo.BaseStyle = "ColumnHeader2";
            gridTermGridPaintInfoStyle22.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            this.gridTerminations.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridTermGridPaintInfoStyle1,
            gridTermGridPaintInfoStyle2,
            gridTermGridPaintInfoStyle3,
            gridTermGridPaintInfoStyle4,
            gridTermGridPaintInfoStyle5,
            gridTermGridPaintInfoStyle6,
            gridTermGridPaintInfoStyle7,
            gridTermGridPaintInfoStyle8,
            gridTermGridPaintInfoStyle9,
            gridTermGridPaintInfoStyle10,
            gridTermGridPaintInfoStyle11,
            gridTermGridPaintInfoStyle12,
            gridTermGridPaintInfoStyle13,
            gridTermGridPaintInfoStyle14,
            gridTermGridPaintInfoStyle15,
            gridTermGridPaintInfoStyle16,
            gridTermGridPaintInfoStyle17,
            gridTermGridPaintInfoStyle18,
            gridTermGridPaintInfoStyle19,
            gridTermGridPaintInfoStyle20,
            gridTermGridPaintInfoStyle21,
            gridTermGridPaintInfoStyle22});
            this.gridTerminations.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside)));
            this.gridTerminations.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridTerminations.RowCount = 3;
            this.gridTerminations.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 21)});
            this.gridTerminations.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.gridTerminations.Size = new System.Drawing.Size(1052, 145);
            this.gridTerminations.SizingParent = this;
            this.gridTerminations.SmartSizeBox = false;
            this.gridTerminations.TabIndex = 0;
            this.gridTerminations.ThemesEnabled = true;
            this.gridTerminations.UseNewLayoutApproach = false;
            this.gridTerminations.UseRightToLeftCompatibleTextBox = true;
            this.gridTerminations.VerticalThumbTrack = true;
            this.gridTerminations.VMargin = 10;
            this.gridTerminations.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTerminations.VScrollPixel = true;
            this.gridTerminations.WatermarkString = null;
            this.gridTerminations.WrapByColumns = false;
            this.gridTerminations.Validating += new System.ComponentModel.CancelEventHandler(this.gridTerminations_Validating);
            this.gridTerminations.Validated += new System.EventHandler(this.gridTerminations_Validated);
            // 
            // btnReplaceTermination
            // 
            this.btnReplaceTermination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReplaceTermination.AutoSize = true;
            this.btnReplaceTermination.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnReplaceTermination.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnReplaceTermination.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnReplaceTermination.Location = new System.Drawing.Point(449, 584);
            this.btnReplaceTermination.Name = "btnReplaceTermination";
            this.btnReplaceTermination.Size = new System.Drawing.Size(223, 30);
            this.btnReplaceTermination.TabIndex = 1;
            this.btnReplaceTermination.Text = "$Replace Termination";
            this.btnReplaceTermination.UseVisualStyleBackColor = false;
            this.btnReplaceTermination.Click += new System.EventHandler(this.btnReplaceTermination_Click);
            // 
            // btnCloneTermination
            // 
            this.btnCloneTermination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloneTermination.AutoSize = true;
            this.btnCloneTermination.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnCloneTermination.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCloneTermination.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCloneTermination.Location = new System.Drawing.Point(699, 584);
            this.btnCloneTermination.Name = "btnCloneTermination";
            this.btnCloneTermination.Size = new System.Drawing.Size(223, 30);
            this.btnCloneTermination.TabIndex = 2;
            this.btnCloneTermination.Text = "$Clone Termination";
            this.btnCloneTermination.UseVisualStyleBackColor = false;
            this.btnCloneTermination.Click += new System.EventHandler(this.btnCloneTermination_Click);
            // 
            // btnMoveTermination
            // 
            this.btnMoveTermination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveTermination.AutoSize = true;
            this.btnMoveTermination.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnMoveTermination.Enabled = false;
            this.btnMoveTermination.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnMoveTermination.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnMoveTermination.Location = new System.Drawing.Point(949, 584);
            this.btnMoveTermination.Name = "btnMoveTermination";
            this.btnMoveTermination.Size = new System.Drawing.Size(223, 30);
            this.btnMoveTermination.TabIndex = 3;
            this.btnMoveTermination.Text = "$Move Termination";
            this.btnMoveTermination.UseVisualStyleBackColor = false;
            this.btnMoveTermination.Visible = false;
            this.btnMoveTermination.Click += new System.EventHandler(this.btnMoveTermination_Click);
            // 
            // TerminationPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnMoveTermination);
            this.Controls.Add(this.btnCloneTermination);
            this.Controls.Add(this.btnReplaceTermination);
            this.Controls.Add(this.gridTerminations);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TerminationPanel";
            this.Size = new System.Drawing.Size(1223, 634);
            ((System.ComponentModel.ISupportInitialize)(this.gridTerminations)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		
		
		#endregion

	}


}
