/*
 * Shows the breaker's capacitor nameplates in a bound grid and lets the user add, edit, delete,
 * replace and clone them in the current test session. OnLoad sets up the grid, its header text and
 * the drop-down lists. ResyncGridToModel then rebuilds one grid row per nameplate, pairs each with
 * the session's Capacitor of the same Id, and binds cells back to those objects. Cell edits and
 * the in-grid Add and Drop buttons arrive through CellChanged, which checks for duplicates,
 * changes the model and calls NotifyModelChanged to request a resync. Grid row and list index are
 * tied by a fixed offset: the nameplate at list index i sits in row cRFIRST + i, and every lookup
 * here relies on that.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;
using Syncfusion.Windows.Forms.Grid;
using System.Collections.Generic;


namespace Obsaro.ObsaroTestAssistant.UI
{
    public class CapacitorPanel : DtaLeafPanelBase, ICellChangeListener
    {

        #region Fields
        /// <summary>
        /// Column of the add button and the row marker; InitializeGrid styles the whole column like
        /// a header button.
        /// </summary>
        private const int cINS = 1;
        private const int cHD1 = 2;
        /// <summary>
        /// Column holding each row's delete button, styled like cINS; the designer covers it across
        /// rows 1 to 3.
        /// </summary>
        private const int cDEL = 13;

        /// <summary>
        /// Row layout: row 0 and cRBANNER are hidden, cRHEADER carries column titles, cRADDBTN
        /// holds the add button, and capacitor data starts at cRFIRST. These leading rows total
        /// cRFIRST - 1 = 3, which is both the RowCount the grid is reset to before each rebuild and
        /// the number of frozen rows.
        /// </summary>
        private const int cRBANNER = 1;
        private const int cRHEADER = 2;
        private const int cRADDBTN = 3;
        /// <summary>
        /// Row of the first nameplate; list index i maps to row cRFIRST + i, so index 2 is row 6.
        /// </summary>
        private const int cRFIRST = 4;

        /// <summary>
        /// Same value as cCDESIGNATOR, so the banner and the designation column both start at
        /// column 2.
        /// </summary>
        private const int cCBANNER = 2;
        /// <summary>
        /// Data columns; their header titles are set in InitializeGridLiterals and their cells are
        /// bound in ResyncGridToModel.
        /// </summary>
        private const int cCDESIGNATOR = 2;
        private const int cCSERIALNUM = 3;
        private const int cCMFGR = 4;
        private const int cCTYPE = 5;
        private const int cCPOWERFACTOR = 6;
        private const int cCCAPACITANCE = 7;
        private const int cCCLASS = 8;
        private const int cCSTYLE = 9;
        private const int cCDRAWING = 10;
        private const int cCCATALOGNUM = 11;
        private const int cCOTHER = 12;

        /// <summary>
        /// Set by Add, Replace and Clone. The next ResyncGridToModel moves focus to the last row's
        /// serial number cell and then clears it.
        /// </summary>
        private bool m_bSetFocusOnLastRow = false;
        /// <summary>
        /// Choices offered in every editable designation cell; filled in OnLoad.
        /// </summary>
        private StringCollection m_cDesignators = new StringCollection();
        /// <summary>
        /// True while ResyncToModel runs; CellChanged ignores every call made during that time.
        /// </summary>
        private bool m_bInResync = false;
        /// <summary>
        /// Grid row of the selected capacitor, or -1 when none. Replace, Clone and Move read their
        /// nameplate from it.
        /// </summary>
        private int m_iSelectedRow = -1;
        /// <summary>
        /// Cell of the first failed check. gridCapacitors_Validating sets it, and
        /// gridCapacitors_Validated resets it to -1 after reporting it.
        /// </summary>
        private int m_iFailedValidationRowNum = -1;
        private int m_iFailedValidationColNum = -1;
        #endregion

        #region Construction

        /// <summary>
        /// CellClick is wired here; the other grid and button handlers are wired in
        /// InitializeComponent.
        /// </summary>
        public CapacitorPanel() : base()
        {
            InitializeComponent();
            this.gridCapacitors.CellClick += new GridCellClickEventHandler(this.capacitorsGrid_CellClick);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Order matters: grid structure comes first, then header text and button labels, then the
        /// manufacturer and designator lists that the resync binds into drop-downs. All of this
        /// runs before base.OnLoad.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.InitializeGrid();
            InitializeGridLiterals();
            BuildManufacturersList();
            m_cDesignators = BuildCapacitorDesignators();

            this.ExpandTableBanners(new StyledGrid[] { gridCapacitors });

            this.gridCapacitors.SizingParent = this.Parent; //needed so ECGrids size correctly, when control is first created
            // Grid size changes feed back into DoLayout, so the panel and its buttons follow the
            // grid.
            gridCapacitors.SizeChanged += new System.EventHandler(this.control_SizeChanged);
            base.OnLoad(e);
        }
        /// <summary>
        /// Each layout pass resizes the panel to the grid and recentres the buttons through
        /// DoLayout.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoLayout();
        }
        private void control_SizeChanged(object sender, System.EventArgs e)
        {
            DoLayout();
        }

        // Handle a grid cell click to update our selected row and enable/disable buttons appropriately
        private void capacitorsGrid_CellClick(object sender, GridCellClickEventArgs e)
        {
            // Rows 0 to 3 are the hidden, header and add-button rows. A click there clears the
            // selection, so Replace and Clone turn off.
            if (e.RowIndex < cRFIRST)
            {
                // Clicked on a row that has nothing to do with capacitors...unselect
                ClearRowSelections((BoundGrid)sender);
                m_iSelectedRow = -1;
            }
            else
            {
                m_iSelectedRow = e.RowIndex;
            }

            SetButtonsState(m_iSelectedRow);
        }
        /// <summary>
        /// Replaces the selected capacitor with a new one. The new capacitor takes over the
        /// designation and a copy of the nameplate, and the old capacitor and nameplate are left
        /// with status Replaced. CurrentSessionCheck runs first; if it returns false, nothing
        /// changes.
        /// </summary>
        private void btnReplaceCapacitor_Click(object sender, EventArgs e)
        {
            if (!CurrentSessionCheck())
                return;

            // m_iSelectedRow must be a data row here. SetButtonsState enables Replace only when
            // both a nameplate and a current-session capacitor are found for the selected row.
            CapacitorNameplate oCapacitorNP = FindCapacitorNameplate(m_iSelectedRow);
            Capacitor oCapacitor = FindCapacitorInCurrentSessionByID(oCapacitorNP.Id);

            // The prompt names the serial number if one is set, otherwise the designation.
            // Answering No leaves the model untouched.
            if (ConfirmReplace(oCapacitor.Designation, oCapacitorNP.SerialNumber))
            {
                // Create/add new capacitor to apparatus.
                Capacitor oNewCapacitor = m_oModel.AddCapacitor();

                //move designation over to new obj.
                oNewCapacitor.Designation = oCapacitor.Designation;

                //clear designation from old one...
                oCapacitor.Designation = String.Empty;
                oCapacitor.Status = ECapacitorStatus.Replaced;//"Replace" until we actually save this screen.
                
                // Copy old nameplate to new, at same time.
                CapacitorNameplate oNewCapacitorNP = m_oModel.GetNameplateCapacitor(oNewCapacitor.Id);
                // Clone is called on the old nameplate with the new one as its argument. The
                // Replaced status and replacement date are set on the old nameplate only after
                // this call.
                oCapacitorNP.Clone(oNewCapacitorNP);

                // Set this new nameplate = to old nameplate, but set new status to "Not used in this session"
                oCapacitorNP.Status = ECapacitorStatus.Replaced;
                oCapacitorNP.ReplacementDate_UTC = DateTime.UtcNow;

                // Selection is cleared here. The resync requested below then selects the new last
                // row, because m_bSetFocusOnLastRow is set.
                gridCapacitors.UnSelectRow(m_iSelectedRow); // Unselect current row
                m_iSelectedRow = -1;

                // Select new, empty, nameplate and capacitor objects..
                m_bSetFocusOnLastRow = true;

                // Request a resync, and force model save on next navigation away from tab
                NotifyModelChanged(true);
            }
        }
        /// <summary>
        /// Hands the selected nameplate to MoveCapacitorDialog and, on OK, moves the designation
        /// between capacitors through MoveCapacitor. The button is created hidden and disabled in
        /// InitializeComponent, and SetButtonsState does not configure it.
        /// </summary>
        private void btnMoveCapacitor_Click(object sender, System.EventArgs e)
        {
            if (!CurrentSessionCheck())
                return;

            CapacitorNameplate oSourceCapacitorNP = FindCapacitorNameplate(m_iSelectedRow);
            Capacitor oSourceCapacitor = FindCapacitorInCurrentSessionByID(oSourceCapacitorNP.Id);

            MoveCapacitorDialog dlg = new MoveCapacitorDialog(m_oModel, oSourceCapacitorNP);

            if (DialogResult.OK == dlg.ShowDialog())
            {                
                MoveCapacitor(oSourceCapacitorNP.Id, dlg.SelectedCapacitorID);

                m_iSelectedRow = -1;
                // Request a resync, and force model save on next navigation away from tab
                NotifyModelChanged(true);
            }

            // The dialog is disposed on both the OK and cancel paths.
            dlg.Dispose();
        }
        /// <summary>
        /// Adds a new capacitor whose nameplate receives a Clone of the selected one. Unlike
        /// Replace, the selected capacitor keeps its designation and status, and this code gives
        /// the new one no designation.
        /// </summary>
        private void btnCloneCapacitor_Click(object sender, EventArgs e)
        {
            if (!CurrentSessionCheck())
                return;

            CapacitorNameplate oCapacitorNP = FindCapacitorNameplate(m_iSelectedRow);
            Capacitor oCapacitor = FindCapacitorInCurrentSessionByID(oCapacitorNP.Id);
            string sDesignation = string.Empty;
            // A nameplate with no capacitor in the current session can still be cloned; the prompt
            // then falls back to the serial number or generic text.
            if (oCapacitor != null)
                sDesignation = oCapacitor.Designation;
            if (ConfirmClone(sDesignation, oCapacitorNP.SerialNumber))
            {
                // Create and insert new capacitor nameplate object into array.
                Capacitor oNewCapacitor = m_oModel.AddCapacitor();

                CapacitorNameplate oTargetCapacitorNP = m_oModel.GetNameplateCapacitor(oNewCapacitor.Id);
                oCapacitorNP.Clone(oTargetCapacitorNP);
	            
                gridCapacitors.UnSelectRow(m_iSelectedRow); // Unselect current row
                // Select new, empty, nameplate and capacitor objects..
                m_bSetFocusOnLastRow = true;
                // Request a resync, and force model save on next navigation away from tab
                NotifyModelChanged(true);
            }
        }

        /// <summary>
        /// m_bInResync blocks reentry and, while true, makes CellChanged return at once, so any
        /// CellChanged raised during the rebuild does nothing.
        /// </summary>
        protected override void ResyncToModel()
        {
            if (!m_bInResync)
            {
                m_bInResync = true;
                m_oModel = DtaDispatcher.Model;
                ResyncSingleGridToModel(this.gridCapacitors, true);
                m_bInResync = false;
            }
        }
        /// <summary>
        /// Rebuilds every data row from the breaker nameplate's CapacitorNameplateList. A row is
        /// read-only when its nameplate has no capacitor in the current session or its designation
        /// resolves to the Replaced text. Otherwise designation, manufacturer and type become
        /// drop-downs bound to the live objects. The remaining columns are bound on every row.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            BreakerNameplate oBNp = (BreakerNameplate)DtaDispatcher.Model.Nameplate;

            gridCapacitors.RowCount = cRFIRST - 1; // Start populating in row of: cRFIRST (last row of table loaded from breaker nameplate)
            int ixGridRow = cRFIRST - 1;
            // Selection is reset because the rows are rebuilt. It is restored below only when
            // m_bSetFocusOnLastRow is set.
            m_iSelectedRow = -1; // Track selected capacitor row in the grid

            foreach (CapacitorNameplate oCapacitorNP in oBNp.CapacitorNameplateList)
            {
                // When CapacitorNameplateList reach NULL element, done
                if (oCapacitorNP == null) break;

                // RowCount grows by one per nameplate, so ixGridRow is cRFIRST + list index; the
                // first nameplate lands in row 4.
                ixGridRow = ++gridCapacitors.RowCount; // Prepare next row in grid

                string sDesignation = string.Empty;
                Capacitor oTestCapacitor = FindCapacitorInCurrentSessionByID(oCapacitorNP.Id);
                bool capacitorInSession = false;
                // A session capacitor shows its own designation, or the Replaced text when its
                // status is Replaced.
                if (oTestCapacitor != null)
                {
                    capacitorInSession = true;
                    if (oTestCapacitor.Status == ECapacitorStatus.Replaced)
                    {
                        sDesignation = SR.AppBushing_StatusReplace;
                    }
                    else
                    {
                        sDesignation = oTestCapacitor.Designation;
                    }
                }
                else
                {
                    // Sometimes there are capacitors in later sessions than the first session. Should
                    // not show these “Replace” status of these capacitors, in earlier sessions.
                    if (!IsCapacitorInLaterSessions(oCapacitorNP.Id))
                    {
                        // Reached only when no session with a lower index holds this Id. The
                        // nameplate's own status then decides between the Replaced text and empty.
                        if (oCapacitorNP.Status == ECapacitorStatus.Replaced)
                        {
                            sDesignation = SR.AppBushing_StatusReplace;
                        }
                        else
                        {
                            sDesignation = string.Empty;
                        }
                    }
                    else
                    {
                        sDesignation = string.Empty;
                    }
                }

                // Without a session capacitor the designation is always empty or the Replaced
                // text, so the row is always read-only. Example: a session capacitor with an empty
                // designation still gets editable cells, because capacitorInSession is true.
                if ((sDesignation == string.Empty && !capacitorInSession) || (sDesignation == SR.AppBushing_StatusReplace))
                {
                    // Create capacitor Ins Row in Grid
                    gridCapacitors.SetCellValue(ixGridRow, cCDESIGNATOR, sDesignation);
                    gridCapacitors.SetCellValue(ixGridRow, cCMFGR, oCapacitorNP.Mfr);
                    gridCapacitors.SetCellValue(ixGridRow, cCTYPE, Dta7DataModelLib.Localizer.EnumString(typeof(ECapacitorType), oCapacitorNP.Type));
                    // The read-only range spans cCDESIGNATOR to cCOTHER; the bindings set after
                    // this call go on cells inside that range.
                    ReadOnlyRow(gridCapacitors, GridRangeInfo.Cells(ixGridRow, cCDESIGNATOR, ixGridRow, cCOTHER));  // Format row as read-only
                }
                else
                {
                    // Capacitor is in session.  Format row as editable
                    // Setup combo-boxes for editing capacitor designation
                    gridCapacitors.SetBaseStyle(EGridBaseStyle.DropDownList, GridRangeInfo.Cell(ixGridRow, cCDESIGNATOR));
                    // oTestCapacitor is non-null here, because a null one always leads to the
                    // read-only branch.
                    gridCapacitors.SetChoiceListBinding(ixGridRow, cCDESIGNATOR, this, null, oTestCapacitor, "Designation", m_cDesignators);

                    // Setup combo-boxes for editing capacitor manufacturer
                    gridCapacitors.SetBaseStyle(EGridBaseStyle.DropDownEditable, GridRangeInfo.Cell(ixGridRow, cCMFGR));
                    gridCapacitors.SetChoiceListBinding(ixGridRow, cCMFGR, this, null, oCapacitorNP, "MfrForDisplay", m_cManufacturers);

                    // Setup combo-boxes for editing capacitor type
                    gridCapacitors.SetEnumBinding(ixGridRow, cCTYPE, this, null, oCapacitorNP, "Type", Dta7DataModelLib.Localizer, typeof(ECapacitorType));
                }

                // Capacitor mark & serial number are editable, all other rows are read-only
                gridCapacitors.SetTextBinding(ixGridRow, cCSERIALNUM, this, null, oCapacitorNP, "SerialNumber", false);

                gridCapacitors.SetTextBinding(ixGridRow, cCCLASS, this, null, oCapacitorNP, "ClassName", false);
                gridCapacitors.SetTextBinding(ixGridRow, cCSTYLE, this, null, oCapacitorNP, "Style", false);
                gridCapacitors.SetTextBinding(ixGridRow, cCDRAWING, this, null, oCapacitorNP, "Drawing", false);
                gridCapacitors.SetTextBinding(ixGridRow, cCCATALOGNUM, this, null, oCapacitorNP, "CatalogNumber", false);
                gridCapacitors.SetTextBinding(ixGridRow, cCOTHER, this, null, oCapacitorNP, "Other", false);
                // Power factor shows three decimals and capacitance one, for example 0.512 and
                // 12.3.
                gridCapacitors.SetDecimalBinding(ixGridRow, cCPOWERFACTOR, this, null, oCapacitorNP, "NPPfct", "0.000");
                gridCapacitors.SetDecimalBinding(ixGridRow, cCCAPACITANCE, this, null, oCapacitorNP, "NPCap", "0.0");

                // Validation
                gridCapacitors.SetMinValidation(ixGridRow, cCPOWERFACTOR, SR.AppCapacitor_PowerFactor, "", 0.0);
                // Both values carry a minimum of 0.0.
                gridCapacitors.SetMinValidation(ixGridRow, cCCAPACITANCE, SR.AppCapacitor_Capacitance, "", 0.0);

                // The delete button in cDEL is bound with the data member Drop, which CellChanged
                // matches; sDesignation is passed with it.
                SetDeleteButtons(ixGridRow, ixGridRow, cDEL, gridCapacitors, SR.AppCapacitor_DeleteButtonToolTip, "Drop", sDesignation);

            }

            // Consumed once: focus goes to the serial number cell of the last row built. With an
            // empty list, ixGridRow stays at 3.
            if (m_bSetFocusOnLastRow)
            {
                gridCapacitors.CurrentCell.MoveTo(ixGridRow, cCSERIALNUM, GridSetCurrentCellOptions.SetFocus);
                gridCapacitors.Focus();
                m_iSelectedRow = ixGridRow;

                m_bSetFocusOnLastRow = false;
            }
            // Button state follows the selection left by this pass, which is -1 unless the flag
            // was set.
            SetButtonsState(m_iSelectedRow);
        }

        /// <summary>
        /// Scans sessions with an index lower than CurrentDtaSessionIndex, nearest first, for a
        /// capacitor with this Id, and stops at the first hit. With current index 2 it checks
        /// session 1 and then session 0. At index 0 the loop does not run and the result is false.
        /// Sessions whose CapacitorList is null are skipped.
        /// </summary>
        private bool IsCapacitorInLaterSessions(Guid id)
        {
            for (int sesIx = m_oModel.CurrentDtaSessionIndex - 1; sesIx >= 0; sesIx--)
            {
                List<Capacitor> capacitors = m_oModel.DtaSession[sesIx].Apparatus.CapacitorList;
                if (capacitors != null)
                {
                    foreach (Capacitor capacitor in capacitors)
                    {
                        if (id == capacitor.Id)
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Single entry point for grid edits and for the Add and Drop buttons, chosen by
        /// sDataMember. Each branch may set bNeedsRefresh and a row to select. After the switch,
        /// NotifyModelChanged runs with that flag and the row is selected. The early returns in Add
        /// and Drop skip both.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            if (m_bInResync) return;

            bool bNeedsRefresh = false;

            BreakerNameplate oBNp = (BreakerNameplate)m_oModel.Nameplate;
            CapacitorNameplate oCapacitorNP = null;
            Capacitor oCapacitor = null;

            string sMessage = string.Empty;
            int iNewSelectedRow = -1;

            switch (sDataMember)
            {
                case "Add":
                    if (!CurrentSessionCheck())
                        return;//user declined to create new session.  Cancel operation.

                    m_oModel.AddCapacitor();
                    bNeedsRefresh = true;
                    m_bSetFocusOnLastRow = true;
                    // Example: with 4 nameplates after AddCapacitor, the row is 4 + 4 - 1 = 7,
                    // which is list index 3, the last entry.
                    iNewSelectedRow = cRFIRST + oBNp.CapacitorNameplateList.Count - 1;//-1 is because List count will be +1 after count is changed
                    break;

                case "SerialNumber":
                    //validate for duplicates
                    int cntFound = 0;
                    // The edited nameplate already holds the new value, which is why the revert
                    // below writes oOldValue. It counts as one match, so a second match means a
                    // duplicate. The comparison ignores case, so abc and ABC clash.
                    foreach (CapacitorNameplate np in oBNp.CapacitorNameplateList)
                    {
                        if (np.SerialNumber.Equals((string)oNewValue, StringComparison.CurrentCultureIgnoreCase))
                            ++cntFound;
                    }
                    oCapacitorNP = FindCapacitorNameplate(ixRow);
                    if (cntFound > 1)
                    {
                        sMessage = string.Format(SR.AppCapacitor_DuplicateSerialNumber, (string)oNewValue);
                        MessageBox.Show(this.TopLevelControl, sMessage, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        oCapacitorNP.SerialNumber = (string)oOldValue; // Revert back
                        bNeedsRefresh = true;//needed to revert, or we get message loop
                    }
                    else
                    {
                        // Accepted values are copied from the nameplate to the current-session
                        // capacitor with the same Id.
                        oCapacitor = FindCapacitorInCurrentSessionByID(oCapacitorNP.Id);
                        oCapacitor.SerialNumber = (string)oNewValue;
                    }

                    // Same row
                    iNewSelectedRow = ixRow;
                    break;
                case "Designation":
                    oCapacitorNP = FindCapacitorNameplate(ixRow);
                    // Designations are checked among current-session capacitors only. As with
                    // serial numbers, the edited capacitor counts itself, so more than one match
                    // is a clash.
                    StringCollection existingDesignators = m_oModel.CurrentSessionCapacitorDesignationsCollection();

                    int designationsFound = 0;
                    for (int i = 0; i < existingDesignators.Count; i++)
                    {
                        if (existingDesignators[i].Equals((string)oNewValue, StringComparison.CurrentCultureIgnoreCase))
                            ++designationsFound;
                    }

                    if (designationsFound > 1)
                    {
                        oCapacitor = FindCapacitorInCurrentSessionByID(oCapacitorNP.Id);
                        // Example: row 5 changes from Y to X while row 4 already holds X. Row 4's
                        // capacitor is found here, and both rows are highlighted while the user
                        // decides.
                        Capacitor oCapacitorToRenumber = FindAnotherCapacitorWithSameDesignation((string)oNewValue, oCapacitor);
                        int ixRowOccupiedByCapacitor = FindCapacitorRowNumber(oCapacitorToRenumber.Id);
                        gridCapacitors.RowSelectionMode = EGridRowSelectionMode.Disabled;

                        gridCapacitors.SelectRow(ixRow); // Select current row
                        gridCapacitors.SelectRow(ixRowOccupiedByCapacitor); // Select other row

                        sMessage = string.Format(SR.AppCapacitor_DuplicateDesignationValue, (string)oNewValue, (string)oOldValue, (string)oNewValue);

                        // Yes swaps the two: the other capacitor takes this row's old designation,
                        // so X and Y are exchanged, and the refresh shows both. No passes the old
                        // value back to this cell through RefreshBinding.
                        if (DialogResult.Yes == MessageBox.Show(this.TopLevelControl, sMessage, CysaRo.LocalizedStrings.SR.Warning,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                        {
                            oCapacitorToRenumber.Designation = (string)oOldValue;
                            bNeedsRefresh = true;
                        }
                        else
                        {
                            gridCapacitors.RefreshBinding(ixRow, ixColumn, oOldValue);
                        }

                        gridCapacitors.UnSelectRow(ixRow); // UnSelect rows
                        gridCapacitors.UnSelectRow(ixRowOccupiedByCapacitor);
                        // Row selection returns to single mode after both rows are unselected.
                        gridCapacitors.RowSelectionMode = EGridRowSelectionMode.Single;
                    }

                    // Same row
                    iNewSelectedRow = ixRow;
                    break;

                case "Drop":
                    {
                        // Drop arrives from the row's delete button. The row is selected first so
                        // the prompts below refer to a visible row.
                        SetButtonsState(ixRow);
                        gridCapacitors.SelectRow(ixRow); // Select current row

                        oCapacitorNP = FindCapacitorNameplate(ixRow);
                        // A capacitor with a use count above zero cannot be deleted; the method
                        // returns without calling NotifyModelChanged.
                        if (m_oModel.GetCapacitorUseCount(oCapacitorNP.Id) > 0)
                        {
                            MessageBox.Show(this.TopLevelControl, SR.AppCapacitor_NoDelete, CysaRo.LocalizedStrings.SR.Warning,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        DialogResult oUserChoice = DialogResult.OK;
                        // An empty nameplate, as RowIsEmpty defines it, is deleted without asking.
                        if (RowIsEmpty(oCapacitorNP) == false) // Show confirm dialog only if not already empty...no data loss in that case
                        {
                            // oTag is read as the row's designation; when one is set, the prompt
                            // names it.
                            string designation = (string)oTag;
                            sMessage = SR.AppCapacitor_ConfirmDelete;
                            if (!string.IsNullOrEmpty(designation)) // Show custom confirm message used designation
                            {
                                sMessage = SR.AppCapacitor_ConfirmDeleteSpecific(designation);
                            }

                            oUserChoice = MessageBox.Show(this.TopLevelControl, sMessage, CysaRo.LocalizedStrings.SR.Warning,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                        }

                        if (oUserChoice == DialogResult.OK)
                        {
                            // Regarding the first "-4" Remember rows 0 and 1 are hidden, and there's the add & banner rows
                            m_oModel.DeleteCapacitor(ixRow - cRFIRST);
                            ClearRowSelections(gridCapacitors);
                            bNeedsRefresh = true;
                        }
                        else
                        {
                            // Select current row
                            iNewSelectedRow = ixRow;
                        }
                    }

                    break;
            }

            // Request a resync, and force model save on next navigation away from tab
            NotifyModelChanged(bNeedsRefresh);
            // Selection is applied after NotifyModelChanged; -1 means the selection is left as it
            // is.
            if (iNewSelectedRow != -1)
            {
                gridCapacitors.SelectRow(iNewSelectedRow);
                m_iSelectedRow = iNewSelectedRow;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Adds structure on top of the designer settings: hidden row 0, column 0 and banner row;
        /// the Add button at cRADDBTN/cINS bound with data member Add; three frozen header rows;
        /// single-row selection; and a VMargin of 65, which DoLayout adds to the panel height.
        /// BeginUpdate and EndUpdate wrap the changes.
        /// </summary>
        private void InitializeGrid()
        {
            gridCapacitors.BeginUpdate();
            gridCapacitors.Location = new System.Drawing.Point(5, 5);

            gridCapacitors.HideRows[0] = gridCapacitors.HideCols[0] = true;
            gridCapacitors.HideRows[cRBANNER] = true;

            //Add buttons
            gridCapacitors.SetButtonBinding(cRADDBTN, cINS, this, -1, null, null, ECustomCellModel.Link, null, "Add");
            gridCapacitors.SetCellTipText(cRADDBTN, cINS, SR.AppCapacitor_AddButtonToolTip);
            gridCapacitors.SetBaseStyle(EGridBaseStyle.LargeColumnHeaderButtonLike, GridRangeInfo.Col(cINS));// style row's content
            gridCapacitors.SetBaseStyle(EGridBaseStyle.LargeColumnHeaderButtonLike, GridRangeInfo.Col(cDEL));// style row's content

            gridCapacitors.Rows.FrozenCount = cRFIRST - 1; // Freeze the rows that have nothing to do with capacitors

            gridCapacitors.RowSelectionMode = EGridRowSelectionMode.Single;
            gridCapacitors.MarkerColumn = cINS;

            gridCapacitors.HeaderRowCount = 3; // There are 3 banner/header rows for frozen portion of grid
            gridCapacitors.VMargin = 65;
            gridCapacitors.ForceVerticalFitToParent = true;
            gridCapacitors.DropDownRowCount = 30;
            gridCapacitors.EndUpdate();
        }
        /// <summary>
        /// Replaces the designer's placeholder texts, which start with $, with localized header and
        /// button captions. It then clears the selection so Replace and Clone start disabled.
        /// </summary>
        private void InitializeGridLiterals()
        {
            // Header row
            gridCapacitors[cRHEADER, cCDESIGNATOR].Text = SR.AppCapacitor_ID;
            gridCapacitors[cRHEADER, cCMFGR].Text = SR.AppCapacitor_Manufacturer;
            gridCapacitors[cRHEADER, cCSERIALNUM].Text = SR.AppCapacitor_SerialNumber;
            gridCapacitors[cRHEADER, cCTYPE].Text = SR.AppCapacitor_Type;
            gridCapacitors[cRHEADER, cCPOWERFACTOR].Text = SR.AppCapacitor_PowerFactor;
            gridCapacitors[cRHEADER, cCCAPACITANCE].Text = SR.AppCapacitor_Capacitance;
            gridCapacitors[cRHEADER, cCCLASS].Text = SR.AppCapacitor_Class;
            gridCapacitors[cRHEADER, cCSTYLE].Text = SR.AppCapacitor_Style;
            gridCapacitors[cRHEADER, cCDRAWING].Text = SR.AppCapacitor_Drawing;
            gridCapacitors[cRHEADER, cCCATALOGNUM].Text = SR.AppCapacitor_CatalogNumber;
            gridCapacitors[cRHEADER, cCOTHER].Text = SR.AppCapacitor_Other;
            btnReplaceCapacitor.Text = SR.AppCapacitor_ReplaceCapacitor;
            btnCloneCapacitor.Text = SR.AppCapacitor_CloneCapacitor;
            btnMoveCapacitor.Text = SR.AppCapacitor_MoveCapacitor;

            m_iSelectedRow = -1;
            SetButtonsState(m_iSelectedRow);
        }

        // Build our possible designators based on localizable literals
        private StringCollection BuildCapacitorDesignators()
        {
            // Thirty-six fixed choices in this order; the Designation drop-down offers exactly
            // these.
            return new StringCollection() { SR.AppCapacitor_Designator1,  SR.AppCapacitor_Designator2,  SR.AppCapacitor_Designator3,  SR.AppCapacitor_Designator4,
                                            SR.AppCapacitor_Designator5,  SR.AppCapacitor_Designator6,  SR.AppCapacitor_Designator7,  SR.AppCapacitor_Designator8,
                                            SR.AppCapacitor_Designator9,  SR.AppCapacitor_Designator10, SR.AppCapacitor_Designator11, SR.AppCapacitor_Designator12,
                                            SR.AppCapacitor_Designator13, SR.AppCapacitor_Designator14, SR.AppCapacitor_Designator15, SR.AppCapacitor_Designator16,
                                            SR.AppCapacitor_Designator17, SR.AppCapacitor_Designator18, SR.AppCapacitor_Designator19, SR.AppCapacitor_Designator20,
                                            SR.AppCapacitor_Designator21, SR.AppCapacitor_Designator22, SR.AppCapacitor_Designator23, SR.AppCapacitor_Designator24,
                                            SR.AppCapacitor_Designator25, SR.AppCapacitor_Designator26, SR.AppCapacitor_Designator27, SR.AppCapacitor_Designator28,
                                            SR.AppCapacitor_Designator29, SR.AppCapacitor_Designator30, SR.AppCapacitor_Designator31, SR.AppCapacitor_Designator32,
                                            SR.AppCapacitor_Designator33, SR.AppCapacitor_Designator34, SR.AppCapacitor_Designator35, SR.AppCapacitor_Designator36 };
        }

        // Find  capacitor nameplate consistent with that in grid row
        private CapacitorNameplate FindCapacitorNameplate(int ixRow)
        {
            // Walks the list in step with the row number, so row cRFIRST + i yields entry i. Rows
            // above cRFIRST, rows past the end, and rows at or after a null entry give null.
            int ixGridRow = cRFIRST; // Remember: row 0 & 1 are not visible

            foreach (CapacitorNameplate oCapacitorNP in ((BreakerNameplate)DtaDispatcher.Model.Nameplate).CapacitorNameplateList)
            {
                if (oCapacitorNP == null) break;

                if (ixRow == ixGridRow)
                {
                    // Found NP entity corresponding to grid entry
                    return oCapacitorNP;
                }

                ixGridRow++;
            }
            return null;
        }

        // Check if capacitor nameplate has no attributes
        private bool RowIsEmpty(CapacitorNameplate oCapacitorNP)
        {
            // A nameplate counts as empty when every text field is null or empty, Type is
            // Undefined, and both numeric values still hold double.MinValue, which is treated here
            // as unset.
            return  String.IsNullOrEmpty(oCapacitorNP.CatalogNumber) &&
                    String.IsNullOrEmpty(oCapacitorNP.ClassName) &&
                    String.IsNullOrEmpty(oCapacitorNP.Drawing) &&
                    String.IsNullOrEmpty(oCapacitorNP.Mfr) &&
                    String.IsNullOrEmpty(oCapacitorNP.Other) &&
                    String.IsNullOrEmpty(oCapacitorNP.SerialNumber) &&
                    String.IsNullOrEmpty(oCapacitorNP.Style) &&
                    oCapacitorNP.Type == ECapacitorType.Undefined &&
                    oCapacitorNP.NPCap == double.MinValue &&
                    oCapacitorNP.NPPfct == double.MinValue;
        }

        // Find capacitor consistent with NP in grid row
        private Capacitor FindCapacitorInCurrentSessionByID(Guid id)
        {
            // Looks only in the current session. Callers such as ResyncGridToModel and
            // SetButtonsState treat a null result as not in this session.
            return m_oModel.FindCapacitorInSessionByID(m_oModel.CurrentDtaSession, id);
        }

        // Find another capacitor in the current session with the same designation
        private Capacitor FindAnotherCapacitorWithSameDesignation(string sDesignation, Capacitor oCapacitorWithDesignationValue)
        {
            // Compares by reference to skip the capacitor being edited. Returns the first other
            // capacitor whose designation matches, ignoring case, or null if none matches.
            List<Capacitor> clCapacitors = m_oModel.CurrentSessionApparatus.CapacitorList;
            Capacitor oRetCapacitor = null;
            foreach (Capacitor oCapacitor in clCapacitors)
            {
                if (oCapacitor != oCapacitorWithDesignationValue)
                {
                    if (oCapacitor.Designation.Equals(sDesignation, StringComparison.CurrentCultureIgnoreCase))
                    {
                        oRetCapacitor = oCapacitor;
                        break;
                    }
                }
            }
            return oRetCapacitor;
        }

        // Find grid row consistent with capacitor Id
        private int FindCapacitorRowNumber(Guid id)
        {
            // Counts rows from cRFIRST alongside the list and stops at the matching Id. If no Id
            // matches, the last entry's row is returned. Example: an Id at index 1 gives row 5.
            int ixCapacitorRow = cRFIRST-1;

            foreach (CapacitorNameplate oCapacitorNP in ((BreakerNameplate)DtaDispatcher.Model.Nameplate).CapacitorNameplateList)
            {
                ++ixCapacitorRow;
                if (oCapacitorNP.Id == id)
                    break;
            }
            return ixCapacitorRow;
        }

        /// <summary>
        /// Enables Clone for any selected row that has a nameplate. Replace is enabled only when
        /// that nameplate's capacitor is in the current session and the nameplate is not Replaced.
        /// The lookup uses m_iSelectedRow; ixRow only decides whether a data row is selected at
        /// all.
        /// </summary>
        private void SetButtonsState (int ixRow)
        {
            bool bEnableReplace = false;
            bool bEnableClone = false;

            if (ixRow >= cRFIRST) // ixRow is 0 based,  ixRow=4 is the very first grid row containing capacitor data
            {
                // To enable/disable Replace and clone, find the row's capacitor nameplate and check its status
                CapacitorNameplate oCapacitorNP = FindCapacitorNameplate(m_iSelectedRow);

                if (oCapacitorNP != null)
                {
                    bEnableClone = true;

                    Capacitor oCapacitor = FindCapacitorInCurrentSessionByID(oCapacitorNP.Id);
                    if (oCapacitor != null && oCapacitorNP.Status != ECapacitorStatus.Replaced)
                    {
                        bEnableReplace = true;
                    }
                }
                else
                {
                    bEnableReplace = false;
                    bEnableClone = false;
                }
            }
            else
            {
                // A non-data row also clears the stored selection.
                m_iSelectedRow = -1;
            }

            ConfigureButton(btnReplaceCapacitor, bEnableReplace);
            ConfigureButton(btnCloneCapacitor, bEnableClone);
        }
        /// <summary>
        /// CausesValidation is turned off, so clicking these buttons does not raise the grid's
        /// Validating and Validated events.
        /// </summary>
        private void ConfigureButton (Button oBtn, bool bState)
        {
	        ConfigureButton (oBtn, bState, true);
	        oBtn.CausesValidation = false;
        }
        /// <summary>
        /// Returns true only on Yes. The prompt names the serial number if it is non-empty,
        /// otherwise the designation, otherwise it uses generic text. The message box has no owner
        /// and an empty caption.
        /// </summary>
        private bool ConfirmReplace (string sDesignation, string sSerialNumber)
        {
	        bool bDoneSoGoAhead = false;
	        string sMsg;
	        if ((sSerialNumber != null) && (sSerialNumber.Length>0))
	        {
		        sMsg = string.Format(SR.AppCapacitor_ReplaceSN, sSerialNumber);
	        }
	        else if ((sDesignation != null) && (sDesignation.Length>0))
	        {
		        sMsg = string.Format(SR.AppCapacitor_ReplaceDesignation, sDesignation);
	        }
	        else
	        {
		        sMsg = SR.AppCapacitor_Replace;
	        }

            if (DialogResult.Yes == MessageBox.Show(sMsg, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // User is going ahead
                bDoneSoGoAhead = true;
            }
	        return bDoneSoGoAhead;
        }
        /// <summary>
        /// Chooses the prompt the same way as ConfirmReplace, using the clone texts.
        /// </summary>
        private bool ConfirmClone (string sDesignation, string sSerialNumber)
        {
	        bool bDoneSoGoAhead = false;
	        string sMsg;
	        if ((sSerialNumber != null) && (sSerialNumber.Length>0))
	        {
		        sMsg = String.Format(SR.AppCapacitor_CloneSN, sSerialNumber);
	        }
	        else if ((sDesignation != null) && (sDesignation.Length>0))
	        {
		        sMsg = String.Format(SR.AppCapacitor_CloneDesignation, sDesignation);
	        }
	        else
	        {
		        sMsg = SR.AppCapacitor_Clone;
	        }

            if (DialogResult.Yes == MessageBox.Show(sMsg, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // User is going ahead
                bDoneSoGoAhead = true;
            }
	        return bDoneSoGoAhead;
        }

        /// <summary>
        /// Marks the destination nameplate Replaced with the current UTC time. It then moves the
        /// destination capacitor's designation to the source capacitor, leaving the destination
        /// with an empty designation and status Replaced. If the destination has no current-session
        /// capacitor, the source gets an empty designation; if the source has none, the designation
        /// is dropped.
        /// </summary>
        private void MoveCapacitor(Guid oCapacitorIdToMove, Guid oDestinationCapacitorId)
        {
            CapacitorNameplate oSourceNP = m_oModel.GetNameplateCapacitor(oCapacitorIdToMove);
            CapacitorNameplate oDestinationNP = m_oModel.GetNameplateCapacitor(oDestinationCapacitorId);

            // Lets first set the Destination Nameplate’s Status & Replacement Date.
            oDestinationNP.Status = ECapacitorStatus.Replaced;  //"Replace"
            oDestinationNP.ReplacementDate_UTC = DateTime.UtcNow;

            // Note that destination NP and Source NP are actually the same nameplate, just like
            // they were before the move. All we are doing is moving the designation from the 
            // source capacitor, to the destination capacitor.

            Capacitor oSourceCapacitor = FindCapacitorInCurrentSessionByID(oSourceNP.Id);
            Capacitor oDestinationCapacitor = FindCapacitorInCurrentSessionByID(oDestinationNP.Id);

            string sDesignation = string.Empty;
            if (oDestinationCapacitor != null)
            {
                // Get the designation from the destination capacitor entity
                sDesignation = oDestinationCapacitor.Designation;
                // Then take the source capacitor's designation away from the destination capacitor
                oDestinationCapacitor.Designation = "";
                oDestinationCapacitor.Status = ECapacitorStatus.Replaced;
            }

            //And add it to the designator of the source
            if (oSourceCapacitor != null)
                oSourceCapacitor.Designation = sDesignation;
        }

        /// <summary>
        /// Runs when focus leaves the grid. If another panel is now current and errors are still
        /// unresolved, it brings the user back to the capacitor nameplate tab and cancels.
        /// Otherwise it commits pending edits and checks each InService nameplate: an empty serial
        /// number fails on that column; otherwise an empty designation on its current-session
        /// capacitor fails on the designation column. The first failing row is recorded and the
        /// shared flag set. The event is not cancelled on this path, so gridCapacitors_Validated
        /// reports the failure.
        /// </summary>
        private void gridCapacitors_Validating(object sender, CancelEventArgs e)
        {
            if (!(Dispatcher.MainForm.CurrentLeaf is CapacitorPanel) && DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors)
            {
                DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate,
                    EDtaApparatusTabs.CapacitorNameplate, true);
                e.Cancel = true;
                return;
            }

            PreserveEdits(gridCapacitors); // Capture data entered before we check for empty rows

            bool bFailed = false;
            int ixGridRow = cRFIRST-1;
            foreach (CapacitorNameplate oCapacitorNP in ((BreakerNameplate)m_oModel.Nameplate).CapacitorNameplateList)
            {
                // ixGridRow tracks each entry's row, starting at cRFIRST.
                ixGridRow++;
                // Serial Number is generally not an empty string, unless it is sitting empty in row grid
                if (oCapacitorNP.Status == ECapacitorStatus.InService)
                {
                    if (oCapacitorNP.SerialNumber.Length == 0)
                    {
                        m_iFailedValidationColNum = cCSERIALNUM;
                        bFailed = true;
                    }
                    else
                    {
                        Capacitor oCapacitor = FindCapacitorInCurrentSessionByID(oCapacitorNP.Id);
                        if (oCapacitor != null)
                        {
                            if (oCapacitor.Designation.Length == 0)
                            {
                                m_iFailedValidationColNum = cCDESIGNATOR;
                                bFailed = true;
                            }
                        }
                    }
                    if (bFailed)
                    {
                        m_iFailedValidationRowNum = ixGridRow;
                        break;
                    }
                }
            }

            // The check at the top of this handler reads this flag the next time validation runs
            // while another panel is current.
            DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors = bFailed;
            e.Cancel = false;
        }

        /// <summary>
        /// Runs after Validating completes without cancelling. When a failure was recorded, it
        /// selects the row, shows the required-fields message and moves focus to the failing cell.
        /// It then resets both fields to -1 so the failure is reported once.
        /// </summary>
        private void gridCapacitors_Validated(object sender, EventArgs e)
        {
            // Show an error message if the grid did not pass validation on cell exit.
            if (m_iFailedValidationRowNum >= cRFIRST)
            {
                gridCapacitors.SelectRow(m_iFailedValidationRowNum);
                m_iSelectedRow = m_iFailedValidationRowNum;
                MessageBox.Show(SR.AppCapacitor_IDandSerialNumberRequired, CysaRo.LocalizedStrings.SR.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                gridCapacitors.CurrentCell.MoveTo(m_iFailedValidationRowNum, m_iFailedValidationColNum, GridSetCurrentCellOptions.SetFocus);
                gridCapacitors.Focus();
                m_iFailedValidationRowNum = -1;
                m_iFailedValidationColNum = -1;
            }
        }

        #endregion

        #region Layout
        /// <summary>
        /// Sizes the panel around the grid and centres Replace and Clone below it, 15 pixels apart
        /// and 5 pixels below the grid. Example: a Width of 1060 and buttons 223 wide give shift
        /// 461, so Replace.Left = 3 + (1060 - 461) / 2 = 302 and Clone.Left = 302 + 223 + 15 = 540.
        /// </summary>
        private void DoLayout()
        {
            SuspendLayout();

            //height
            this.Height = gridCapacitors.VMargin + gridCapacitors.Bottom;

            gridCapacitors.Left = 3;

            //width
            this.Width = gridCapacitors.Width + StyledGrid.VScrollbarWidth;

            int shift = btnReplaceCapacitor.Width + 15 + btnCloneCapacitor.Width;

            //locations
            btnReplaceCapacitor.Top = btnCloneCapacitor.Top = 5+gridCapacitors.Bottom;
            btnReplaceCapacitor.Left = gridCapacitors.Left + (Width - shift) / 2;
            btnCloneCapacitor.Left = btnReplaceCapacitor.Right + 15;

            ResumeLayout();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer-held components are disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BoundGrid gridCapacitors;
        private System.Windows.Forms.Button btnReplaceCapacitor;
        private System.Windows.Forms.Button btnCloneCapacitor;
        private System.Windows.Forms.Button btnMoveCapacitor;

        /// <summary>
        /// Disposes the designer-held components on explicit disposal, then the base panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 13-column grid whose covered ranges merge each header across rows 2 and 3 and
        /// the banner across columns 2 to 12. It sets placeholder captions starting with $, which
        /// InitializeGridLiterals overwrites, and attaches the Validating and Validated handlers.
        /// The grid starts with RowCount 3, matching cRFIRST - 1. Move is created disabled and
        /// hidden; Replace and Clone get their Click handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            GridRangeStyle gridRangeStyle1 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle2 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle3 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle4 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle5 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle6 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle7 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle8 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle9 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle10 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle11 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle12 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle13 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle14 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle15 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle16 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle17 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle18 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle19 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle20 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle21 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle22 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle23 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle24 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle25 = new GridRangeStyle();
            this.gridCapacitors = new BoundGrid();
            this.btnReplaceCapacitor = new System.Windows.Forms.Button();
            this.btnCloneCapacitor = new System.Windows.Forms.Button();
            this.btnMoveCapacitor = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridCapacitors)).BeginInit();
            this.SuspendLayout();
            // 
            // gridCapacitors
            // 
            this.gridCapacitors.ActivateCurrentCellBehavior = (GridCellActivateAction.SelectAll | GridCellActivateAction.DblClickOnCell);
            this.gridCapacitors.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.PreventCurrentCellMove;
            this.gridCapacitors.ColCount = 13;
            this.gridCapacitors.ColWidthEntries.AddRange(new GridColWidth[] {
                new GridColWidth(0, 35),
                new GridColWidth(1, 22),
                new GridColWidth(2, 64),
                new GridColWidth(3, 106),
                new GridColWidth(4, 155),
                new GridColWidth(5, 91),
                new GridColWidth(6, 57),
                new GridColWidth(7, 63),
                new GridColWidth(8, 85),
                new GridColWidth(9, 78),
                new GridColWidth(10, 69),
                new GridColWidth(11, 82),
                new GridColWidth(12, 107),
                new GridColWidth(13, 21)});
            this.gridCapacitors.CoveredRanges.AddRange(new GridRangeInfo[] {
                GridRangeInfo.Cells(2, 4, 3, 4),
                GridRangeInfo.Cells(2, 7, 3, 7),
                GridRangeInfo.Cells(2, 9, 3, 9),
                GridRangeInfo.Cells(2, 10, 3, 10),
                GridRangeInfo.Cells(2, 3, 3, 3),
                GridRangeInfo.Cells(1, 13, 3, 13),
                GridRangeInfo.Cells(2, 5, 3, 5),
                GridRangeInfo.Cells(2, 6, 3, 6),
                GridRangeInfo.Cells(2, 11, 3, 11),
                GridRangeInfo.Cells(2, 12, 3, 12),
                GridRangeInfo.Cells(2, 8, 3, 8),
                GridRangeInfo.Cells(1, 2, 1, 12),
                GridRangeInfo.Cells(2, 2, 3, 2)});
            this.gridCapacitors.DefaultColWidth = 100;
            this.gridCapacitors.DefaultRowHeight = 23;
            this.gridCapacitors.DropDownRowCount = -1;
            this.gridCapacitors.ForceGridToExactSize = false;
            this.gridCapacitors.ForceVerticalFitToParent = false;
            this.gridCapacitors.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridCapacitors.HighlightFrozenLine = false;
            this.gridCapacitors.HMargin = 10;
            this.gridCapacitors.HorizontalThumbTrack = true;
            this.gridCapacitors.HScrollBehavior = GridScrollbarMode.Disabled;
            this.gridCapacitors.HScrollPixel = true;
            this.gridCapacitors.Location = new System.Drawing.Point(0, 21);
            this.gridCapacitors.Margin = new System.Windows.Forms.Padding(4);
            this.gridCapacitors.MaxRows = -1;
            this.gridCapacitors.Name = "gridCapacitors";
            this.gridCapacitors.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = GridRangeInfo.Cells(1, 1, 2, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = GridRangeInfo.Cell(1, 2);
            gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle2.StyleInfo.Text = "$Capacitors";
            gridRangeStyle3.Range = GridRangeInfo.Cells(1, 3, 1, 12);
            gridRangeStyle3.StyleInfo.Text = "$Capacitors";
            gridRangeStyle4.Range = GridRangeInfo.Cell(1, 13);
            gridRangeStyle4.StyleInfo.AutoSize = false;
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = GridRangeInfo.Cell(2, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle5.StyleInfo.Text = "$ID";
            gridRangeStyle6.Range = GridRangeInfo.Cell(2, 3);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2Selected";
            gridRangeStyle6.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle6.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle6.StyleInfo.Text = "$Serial Number";
            gridRangeStyle7.Range = GridRangeInfo.Cell(2, 4);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle7.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle7.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle8.Range = GridRangeInfo.Cell(2, 5);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle8.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle8.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle8.StyleInfo.Text = "$Type";
            gridRangeStyle9.Range = GridRangeInfo.Cell(2, 6);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle9.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle9.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle9.StyleInfo.Text = "$%PF";
            gridRangeStyle10.Range = GridRangeInfo.Cell(2, 7);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle10.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle10.StyleInfo.Text = "$C (uF)";
            gridRangeStyle11.Range = GridRangeInfo.Cell(2, 8);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle11.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle11.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle11.StyleInfo.Text = "$Class";
            gridRangeStyle12.Range = GridRangeInfo.Cell(2, 9);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle12.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle12.StyleInfo.Text = "$Style";
            gridRangeStyle13.Range = GridRangeInfo.Cell(2, 10);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle13.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle13.StyleInfo.Text = "$Drwg";
            gridRangeStyle14.Range = GridRangeInfo.Cell(2, 11);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle14.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle14.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle14.StyleInfo.Text = "$Catalog#";
            gridRangeStyle15.Range = GridRangeInfo.Cell(2, 12);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle15.StyleInfo.Text = "$Other";
            gridRangeStyle16.Range = GridRangeInfo.Cells(2, 13, 3, 13);
            gridRangeStyle16.StyleInfo.AutoSize = true;
            gridRangeStyle16.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle17.Range = GridRangeInfo.Cell(3, 2);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle17.StyleInfo.Text = "$Designation";
            gridRangeStyle18.Range = GridRangeInfo.Cell(3, 4);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle18.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle19.Range = GridRangeInfo.Cell(3, 5);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle19.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle19.StyleInfo.Text = "$Type";
            gridRangeStyle20.Range = GridRangeInfo.Cell(3, 6);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle20.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle20.StyleInfo.Text = "$%PF";
            gridRangeStyle21.Range = GridRangeInfo.Cell(3, 7);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle21.StyleInfo.Text = "$Capacitance";
            gridRangeStyle22.Range = GridRangeInfo.Cell(3, 8);
            gridRangeStyle22.StyleInfo.Text = "$Class";
            gridRangeStyle23.Range = GridRangeInfo.Cells(3, 9, 3, 10);
            gridRangeStyle23.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle23.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle24.Range = GridRangeInfo.Cell(3, 11);
            gridRangeStyle24.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle24.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle24.StyleInfo.Text = "$Catalog#";
            gridRangeStyle25.Range = GridRangeInfo.Cell(3, 12);
            gridRangeStyle25.StyleInfo.BaseStyle = "ColumnHeader2";
            this.gridCapacitors.RangeStyles.AddRange(new GridRangeStyle[] {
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
                gridRangeStyle25});
            this.gridCapacitors.ResizeColsBehavior = (GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.OnlyHeader);
            this.gridCapacitors.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridCapacitors.RowCount = 3;
            this.gridCapacitors.RowHeightEntries.AddRange(new GridRowHeight[] {
                new GridRowHeight(0, 21),
                new GridRowHeight(2, 21)});
            this.gridCapacitors.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.gridCapacitors.Size = new System.Drawing.Size(1051, 161);
            this.gridCapacitors.SizingParent = this;
            this.gridCapacitors.SmartSizeBox = false;
            this.gridCapacitors.TabIndex = 0;
            this.gridCapacitors.ThemesEnabled = true;
            this.gridCapacitors.UseNewLayoutApproach = false;
            this.gridCapacitors.UseRightToLeftCompatibleTextBox = true;
            this.gridCapacitors.VerticalThumbTrack = true;
            this.gridCapacitors.VMargin = 10;
            this.gridCapacitors.VScrollBehavior = GridScrollbarMode.Disabled;
            this.gridCapacitors.VScrollPixel = true;
            this.gridCapacitors.WatermarkString = null;
            this.gridCapacitors.WrapByColumns = false;
            this.gridCapacitors.Validating += new System.ComponentModel.CancelEventHandler(this.gridCapacitors_Validating);
            this.gridCapacitors.Validated += new System.EventHandler(this.gridCapacitors_Validated);
            // 
            // btnReplaceCapacitor
            // 
            this.btnReplaceCapacitor.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnReplaceCapacitor.AutoSize = true;
            this.btnReplaceCapacitor.BackColor = System.Drawing.Color.FromArgb(212, 228, 250);
            this.btnReplaceCapacitor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnReplaceCapacitor.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnReplaceCapacitor.Location = new System.Drawing.Point(297, 553);
            this.btnReplaceCapacitor.Name = "btnReplaceCapacitor";
            this.btnReplaceCapacitor.Size = new System.Drawing.Size(223, 30);
            this.btnReplaceCapacitor.TabIndex = 1;
            this.btnReplaceCapacitor.Text = "$Replace Capacitor";
            this.btnReplaceCapacitor.UseVisualStyleBackColor = false;
            this.btnReplaceCapacitor.Click += new System.EventHandler(this.btnReplaceCapacitor_Click);
            // 
            // btnCloneCapacitor
            // 
            this.btnCloneCapacitor.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnCloneCapacitor.AutoSize = true;
            this.btnCloneCapacitor.BackColor = System.Drawing.Color.FromArgb(212, 228, 250);
            this.btnCloneCapacitor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCloneCapacitor.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCloneCapacitor.Location = new System.Drawing.Point(547, 553);
            this.btnCloneCapacitor.Name = "btnCloneCapacitor";
            this.btnCloneCapacitor.Size = new System.Drawing.Size(223, 30);
            this.btnCloneCapacitor.TabIndex = 2;
            this.btnCloneCapacitor.Text = "$Clone Capacitor";
            this.btnCloneCapacitor.UseVisualStyleBackColor = false;
            this.btnCloneCapacitor.Click += new System.EventHandler(this.btnCloneCapacitor_Click);
            // 
            // btnMoveCapacitor
            // 
            this.btnMoveCapacitor.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnMoveCapacitor.AutoSize = true;
            this.btnMoveCapacitor.BackColor = System.Drawing.Color.FromArgb(212, 228, 250);
            this.btnMoveCapacitor.Enabled = false;
            this.btnMoveCapacitor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnMoveCapacitor.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnMoveCapacitor.Location = new System.Drawing.Point(797, 553);
            this.btnMoveCapacitor.Name = "btnMoveCapacitor";
            this.btnMoveCapacitor.Size = new System.Drawing.Size(223, 30);
            this.btnMoveCapacitor.TabIndex = 3;
            this.btnMoveCapacitor.Text = "$Move Capacitor";
            this.btnMoveCapacitor.UseVisualStyleBackColor = false;
            this.btnMoveCapacitor.Visible = false;
            this.btnMoveCapacitor.Click += new System.EventHandler(this.btnMoveCapacitor_Click);
            // 
            // CapacitorPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnMoveCapacitor);
            this.Controls.Add(this.btnCloneCapacitor);
            this.Controls.Add(this.btnReplaceCapacitor);
            this.Controls.Add(this.gridCapacitors);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CapacitorPanel";
            this.Size = new System.Drawing.Size(1062, 603);
            ((System.ComponentModel.ISupportInitialize)(this.gridCapacitors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
