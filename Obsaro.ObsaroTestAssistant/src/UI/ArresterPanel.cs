/*
 * Shows the surge arrester nameplates of the current test session in a bound grid and lets the
 * user add, delete, clone, move, restore, replace and catalog-look-up single units or whole
 * stacks. Rows are built by ResyncGridToModel, which walks the session's phase locations in order
 * and then a trailing group of replaced units; FindArresterNameplate, m_ArresterRowMap and the
 * validation checks all turn grid row numbers back into nameplates, so they depend on that same
 * ordering. Each button handler and the CellChanged grid callback edits the model first, then
 * calls NotifyModelChanged and reselects a row. The flags m_bInResync, m_bInLayout and
 * m_bSetFocusOnLastRow are shared between these paths. When the panel is validated, critical
 * errors and warnings are collected, the offending rows are highlighted, and the main form's
 * unresolved-error flag is set.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using BelreLio;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using System.Text;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Summary description for ArresterPanel.
    /// </summary>
    public class ArresterPanel : DtaLeafPanelBase, ICellChangeListener
    {
        /// <summary>
        /// Data rows start at 4: row 0 is hidden, and rows 1 to 3 are the three header rows
        /// (HeaderRowCount and the designer's RowCount of 3). Every handler treats a row below this
        /// value as "no arrester selected", and the row-number arithmetic in the check methods
        /// counts from here.
        /// </summary>
        private const int s_ixRow1stArrester = 4; // headers define row count

        /// <summary>
        /// INS is column 1. It is the grid's marker column and holds the Add button in row RADDBTN.
        /// DEL is column 12 and holds the per-stack delete button shown on the first row of each
        /// stack.
        /// </summary>
        private const int INS = 1;		
        private const int HD1 = 2;
        private const int DEL = 12;
        /// <summary>
        /// Header rows used by InitializeGridLiterals: RHDR1 holds the group captions and RHDR2
        /// holds the individual column captions.
        /// </summary>
        private const int RHDR1 = 1;
        private const int RHDR2 = 2;
        private const int RADDBTN = 3;
        /// <summary>
        /// CBANR and CLOCN are both column 2, so the banner caption and the phase location share a
        /// column. Columns 2 through 11 are the data columns whose widths are set in
        /// InitializeComponent.
        /// </summary>
        private const int CBANR = 2;    // Row 1 - Banner arrester row locations,
        private const int CLOCN = 2;    // Row 2 - Column headers
        private const int CSORD = 3;    // Row3+ - Arrester collected data fields
        private const int CMFGR = 4;
        private const int CSNUM = 5;
        private const int COCAT = 6;
        private const int CUCAT = 7;
        private const int CTYPE = 8;
        private const int CMISC = 9;
        private const int CRATD = 10;
        private const int CTEST = 11;

        /// <summary>
        /// Set by a handler after it changes the model. The next ResyncGridToModel moves the
        /// current cell to the serial-number column of the selected row, focuses the grid, and then
        /// clears this flag.
        /// </summary>
        private bool m_bSetFocusOnLastRow;
        /// <summary>
        /// True while ResyncToModel rebuilds the grid. It blocks re-entrant resyncs and makes
        /// CellChanged ignore the binding callbacks the rebuild itself raises.
        /// </summary>
        private bool m_bInResync;
        /// <summary>
        /// Guards DoNewLayoutOneGridInPanel, because moving the grid and buttons inside it can
        /// raise another layout pass.
        /// </summary>
        private bool m_bInLayout;

        /// <summary>
        /// One contiguous run of same-phase rows, collected by IsUnequalArrestersPerPhase.
        /// StackHeight counts the units in the run, and FirstRow and LastRow bound its grid rows.
        /// An empty Phase means no run has started yet.
        /// </summary>
        private class ArresterStackInfo
        {
            private string sPhase = string.Empty;
            private int iStackHeight = 0;
            private int iFirstRow = 0;
            private int iLastRow = 0;

            public ArresterStackInfo() { }

            public string Phase { get { return sPhase; } set { sPhase = value; } }

            public int StackHeight { get { return iStackHeight; } set { iStackHeight = value; } }
            public int FirstRow { get { return iFirstRow; } set { iFirstRow = value; } }
            public int LastRow { get { return iLastRow; } set { iLastRow = value; } }
        }

        /// <summary>
        /// One in-service, current-session arrester as seen by the duplicate and stack-height
        /// checks. StackOrder is kept as text for the comparer, and RowNumber is the grid row
        /// derived from the arrester's position in the nameplate list.
        /// </summary>
        private struct ArresterRow
        {
            public string Phase;
            public string StackOrder;
            public int RowNumber;
        }

        /// <summary>
        /// Maps an arrester id to its grid row. It is cleared and refilled on every
        /// ResyncGridToModel and read by ChangeArresterStackPosition to highlight conflicting rows.
        /// Dictionary.Add throws if one id appears twice within a single rebuild.
        /// </summary>
        private Dictionary<Guid, int> m_ArresterRowMap = new Dictionary<Guid, int>();

        // Comparer for the rows; localized compare because of "replace units" on the one hand
        // AND there are alphabetical labels in the phase strings
        private Comparison<ArresterRow> ArresterRowComparer =
            delegate(ArresterRow x, ArresterRow y)
            {
                // Sorts by phase first, using culture-sensitive string comparison. Only rows with
                // equal phases fall through to the SortAdjust-ed stack-order strings. Rows with
                // the same phase and the same stack order therefore compare as 0 and end up next
                // to each other, which the adjacent-pair scan in IsDuplicateStackOrdersOnPhase
                // relies on.
                int iCompare = x.Phase.CompareTo(y.Phase);
                if (0 != iCompare) return iCompare;
                    return (SurgeArresterHelper.SortAdjust(x.StackOrder)).CompareTo(SurgeArresterHelper.SortAdjust(y.StackOrder));
            };
        /// <summary>
        /// Initialize arrester grid
        /// <summary>
        public ArresterPanel()
        {			
            // The grid is created in InitializeComponent, so its colour and event handlers can
            // only be attached after that call.
            InitializeComponent();
            gridArresters.Properties.BackgroundColor = Color.AliceBlue;
            gridArresters.CurrentCellCloseDropDown  += new Syncfusion.Windows.Forms.PopupClosedEventHandler(arrestersGrid_CurrentCellCloseDropDown);													   
            gridArresters.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(arrestersGrid_CellClick);
            gridArresters.SelectedRowChanged +=new SelectedRowChangedEventHandler(arrestersGrid_SelectedRowChanged);
            Dock = DockStyle.Fill;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // Grid structure, header texts and button texts are set up before the manufacturer
            // list and the banners, and base.OnLoad runs last, once everything it may use is in
            // place.
            InitializeGrid();
            InitializeGridLiterals();
            InitializeButtons();

            Dictionary<string, SurgeArresterMfgLookup> surgeArresterMfgList = SurgeArresterTable.SurgeArresterManufacturers();
            // The manufacturer choice list is rebuilt on each load: the two fixed entries for "not
            // in list" and "not on nameplate", then every manufacturer's long name.
            // ArrayList.Adapter wraps the list so it can be sorted in place, which means the fixed
            // entries are sorted in among the others rather than kept at the top.
            m_cManufacturers.Clear();
            m_cManufacturers.Add(Obsaro.SFRA6DataModel.LocalizedStrings.SR.LimitsFiles_OTHER_NotInList);
            m_cManufacturers.Add(Obsaro.SFRA6DataModel.LocalizedStrings.SR.LimitsFiles_NONE_NotOnNameplate);
            foreach (KeyValuePair<string, SurgeArresterMfgLookup> item in surgeArresterMfgList)
                m_cManufacturers.Add(item.Value.LongMfgName);
            ArrayList.Adapter(m_cManufacturers).Sort();
            ExpandTableBanners(new StyledGrid[] { this.gridArresters });

            // Replaces the designer's sizing parent (gridPanel) with this panel's own parent
            // control.
            gridArresters.SizingParent = this.Parent;

            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The base layout runs first, then the grid and buttons are repositioned against the
            // updated client rectangle.
            DoNewLayoutOneGridInPanel(this.gridArresters);
        }

        private void DoNewLayoutOneGridInPanel(BoundGrid oChildGrid)
        {
            // A nested layout raised while controls are being moved returns at once, so
            // positioning never recurses.
            if (m_bInLayout)
                return;

            m_bInLayout = true;

            SuspendLayout();

            // Center the grid where it is fully viewable
            const int iVerticalMagic = 5;        // cause any preceeding border to be visible
            // Vertical placement example: with a client height of 600 and ExactHeight 300, the
            // required height is 305, which is less than 600, so top = Math.Min(45, (600 - 305) /
            // 2 = 147) = 45. If the grid does not fit, top stays at 5.
            int iChildReqHeight = iVerticalMagic + oChildGrid.ExactHeight;
            int iChildNewTop = iVerticalMagic;
            if (iChildReqHeight < ClientRectangle.Height)
                iChildNewTop = Math.Min(45,(ClientRectangle.Height - iChildReqHeight) / 2);
            oChildGrid.Top = iChildNewTop;

            const int iHorizontalMagic = 5;     // cause any preceeding border to be visible
            // Horizontal placement example: with a client width of 1031 and ExactWidth 1019, the
            // required width is 1024, which is less than 1031, so left = (1031 - 1024) / 2 = 3 by
            // integer division. The centred position can therefore be smaller than the 5-pixel
            // minimum used when the grid does not fit.
            int iChildReqWidth = iHorizontalMagic + oChildGrid.ExactWidth;
            int iChildNewLeft = iHorizontalMagic;
            if (iChildReqWidth < ClientRectangle.Width)
                iChildNewLeft = (ClientRectangle.Width - iChildReqWidth) / 2;
            oChildGrid.Left = iChildNewLeft;

            // Position the buttons based on their widths
            const int kiButtonMargin = 10;	//spacing for the buttons
            // Total width of the seven buttons plus six 10-pixel gaps. With the designer sizes
            // this is 95 + 101 + 88 + 101 + 116 + 106 + 91 + 60 = 758. If the group is narrower
            // than the grid it is centred under the grid; otherwise it starts at the grid's left
            // edge.
            int iButtonGroupWidth = btnDeleteArrester.Width + kiButtonMargin + btnLookup.Width +
                                    kiButtonMargin + btnMoveArrester.Width + kiButtonMargin + btnCloneStack.Width +
                                    kiButtonMargin + btnReplaceStack.Width + kiButtonMargin + btnReplaceArrester.Width +
                                    kiButtonMargin + btnCloneArrester.Width;
            int iButtonGroupLeft = iChildNewLeft;
            if (iButtonGroupWidth < oChildGrid.Width)
                iButtonGroupLeft = iChildNewLeft + (oChildGrid.Width - iButtonGroupWidth) / 2;
            // Each button's Left is computed from the previous button's Right, so these
            // assignments must run in this left-to-right order: delete, lookup, move, clone stack,
            // replace stack, replace unit, clone unit.
            btnDeleteArrester.Left = iButtonGroupLeft;
            btnLookup.Left = kiButtonMargin + btnDeleteArrester.Right;
            btnMoveArrester.Left = kiButtonMargin + btnLookup.Right;
            btnCloneStack.Left = kiButtonMargin + btnMoveArrester.Right;
            btnReplaceStack.Left = kiButtonMargin + btnCloneStack.Right;
            btnReplaceArrester.Left = kiButtonMargin + btnReplaceStack.Right;
            btnCloneArrester.Left = kiButtonMargin + btnReplaceArrester.Right;

            // All buttons share one top edge, 5 pixels below the grid's bottom as positioned
            // above.
            int iButtonNewTop = oChildGrid.Bottom + iVerticalMagic;
            btnMoveArrester.Top = btnCloneStack.Top = btnLookup.Top = btnDeleteArrester.Top = iButtonNewTop;
            btnCloneArrester.Top = btnReplaceArrester.Top = btnReplaceStack.Top = iButtonNewTop;

            // Passing false skips an immediate layout pass, which would otherwise call OnLayout
            // again while this method is still running.
            ResumeLayout(false);

            m_bInLayout = false;
        }

        private void arrestersGrid_SelectedRowChanged(object sender, SelectedRowChangedEventArgs e)
        {
            // Button availability and the Move/Restore caption depend on the newly selected row.
            SetButtonsState(e.NewRow);
        }

        private void arrestersGrid_CurrentCellCloseDropDown(System.Object sender, Syncfusion.Windows.Forms.PopupClosedEventArgs e)
        {
            // PopupCloseType 'Done' indicates UI Selection - Without this, the OnDataBindAction could cause this code to be called a second time when it is not necessary
            if (e.PopupCloseType != Syncfusion.Windows.Forms.PopupCloseType.Done) return;

            // Only the manufacturer column triggers a catalog lookup. Other drop-downs, and closes
            // without a current cell, return here.
            BoundGrid oGrid = (BoundGrid)sender;
            if( oGrid.CurrentCellInfo == null )
                return; // The user must have escaped out of the drop box

            int iSelectedRow = oGrid.CurrentCellInfo.RowIndex;
            if (oGrid.CurrentCellInfo.ColIndex != CMFGR) return;

            object oSelectedData = oGrid.CurrentCellInfo.CellView.ControlText;


            // Existing arrester values are not excluded for types that are not specifically defined in the surge arrester data.
            // Surge arresters that are not from the same manufacturer may still be stacked; this requires care and
            // knowledge of the series resistances and discharge voltages that will be computed with the data.
            //
            //Therefore we should not exclude these types of arresters from stacks since some of them can be stacked.

            ArresterNameplate oSelectedSurgeArresterNp = null;
            
            // The catalog dialog is skipped when the row has no nameplate, or when its Mfr is
            // exactly "NONE" or "OTHER".
            oSelectedSurgeArresterNp = FindArresterNameplate(iSelectedRow);
            if (oSelectedSurgeArresterNp == null || oSelectedSurgeArresterNp.Mfr.Equals("NONE") || oSelectedSurgeArresterNp.Mfr.Equals("OTHER"))
                return;

            // The model is reported changed only when the dialog actually copied catalog data, and
            // the edited row is reselected afterwards.
            bool bDataChanged = SelectArresterFromCatalog(iSelectedRow);

            NotifyModelChanged(bDataChanged);

            gridArresters.SelectRow(iSelectedRow);
        }

        private void arrestersGrid_CellClick(object sender, GridCellClickEventArgs e)
        {
            BoundGrid oGrid = (BoundGrid)sender;

            // Clicking a header row (index below 4) drops any row selection, so the buttons no
            // longer act on a previously selected arrester.
            if (e.RowIndex < s_ixRow1stArrester) // Row Indexes - 0,1 and 2 are banners and titles
                DtaLeafPanelBase.ClearRowSelections(oGrid);
        }

        /// <summary>
        /// Needs both the row's nameplate and its current-session arrester, and returns false if
        /// either is missing. The dialog is preset with the nameplate's manufacturer and catalog
        /// numbers. Only OK with a chosen arrester copies the catalog values in, and only then is
        /// true returned.
        /// </summary>
        private bool SelectArresterFromCatalog(int iSelectedRow)
        {
            ArresterNameplate oSelectedSurgeArresterNp = FindArresterNameplate(iSelectedRow);
            if (oSelectedSurgeArresterNp == null) return false;
            Arrester oSelectedSurgeArrester = m_oModel.FindArresterInCurrentSessionByID(oSelectedSurgeArresterNp.Id);
            if (oSelectedSurgeArrester == null) return false;

            SelectArresterDialog dlg = new SelectArresterDialog(
                oSelectedSurgeArresterNp.Mfr,
                oSelectedSurgeArresterNp.OverallCatalog,
                oSelectedSurgeArresterNp.UnitCatalog);

            DialogResult dialogResult = dlg.ShowDialog();

            SurgeArresterInfo oSelectedArrester = null;
            bool bDataChanged = false;
            if (dialogResult == DialogResult.OK)
            {
                oSelectedArrester = dlg.SelectedArrester;

                if (oSelectedArrester != null)
                {
                    Dictionary<string, SurgeArresterMfgLookup> surgeArresterMfgList = SurgeArresterTable.SurgeArresterManufacturers();
                    // The long manufacturer name is looked up by the upper-cased MfgCode. The
                    // dictionary indexer throws KeyNotFoundException if that code is not in the
                    // manufacturer table.
                    oSelectedSurgeArresterNp.Mfr = surgeArresterMfgList[oSelectedArrester.MfgCode.ToUpper()].LongMfgName;
                    oSelectedSurgeArresterNp.MiscData = oSelectedArrester.MiscInfo;
                    oSelectedSurgeArresterNp.OverallCatalog = oSelectedArrester.OverallCatalogNumber;
                    oSelectedSurgeArresterNp.Type = oSelectedArrester.AppType;
                    oSelectedSurgeArresterNp.UnitCatalog = oSelectedArrester.UnitCatalogNumber;
                    oSelectedSurgeArresterNp.RatedkV = oSelectedArrester.KVRating;
                    oSelectedSurgeArresterNp.TestkV = oSelectedArrester.KVTest;
                    // The catalog's stack order overwrites the arrester's position in the session,
                    // so the row can move when the grid is rebuilt. This is why btnLookup_Click
                    // looks the row up again afterwards.
                    oSelectedSurgeArrester.StackOrder = SurgeArresterHelper.ConvertStackOrder(oSelectedArrester.StackOrder);

                    // Pushes the new manufacturer text into the grid cell straight away, without
                    // waiting for a full rebuild.
                    gridArresters.RefreshBinding(iSelectedRow, CMFGR, oSelectedSurgeArresterNp.Mfr);

                    bDataChanged = true;
                }
            }

            // The call to the select arrester form assigns attributes of the selected item and then
            // refreshes the bindings.  That is why I don't have a call to ProcessChanges here.
            dlg.Dispose();
            return bDataChanged;
        }

        private void btnReplaceArrester_Click(System.Object sender, System.EventArgs e)
        {
            int iSelectedRow = gridArresters.SelectedRow;

            // A session must be selected and a data row chosen. Header rows and no selection do
            // nothing.
            if (CurrentSessionCheck() == false || iSelectedRow < s_ixRow1stArrester) return;

            ArresterNameplate oSelectedArresterNp = FindArresterNameplate(iSelectedRow);
            Arrester oSelectedArrester = m_oModel.FindArresterInCurrentSessionByID(oSelectedArresterNp.Id);

            // Only allow a new item if the current item is valid
            if (string.IsNullOrWhiteSpace(oSelectedArresterNp.SerialNumber)) {
                MessageBox.Show(LocalizedStrings.SR.AppArrester_SerialNumberRequired, // Message
                            LocalizedStrings.SR.AppArrester_ReplaceArrester, // Title
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                return;
            }

            // ConfirmReplace words the question by serial number when one exists. Only a Yes
            // answer goes on to the replacement.
            if (ConfirmReplace(oSelectedArrester.Location,
                              oSelectedArrester.StackOrder,
                              oSelectedArresterNp.SerialNumber) == true)
            {
                DtaLeafPanelBase.ClearRowSelections(gridArresters);

                // The replacement takes over the old unit's place. Its new row is found by
                // arrester id and selected.
                Arrester oNewArrester = ReplaceArrester(oSelectedArresterNp, oSelectedArrester);
                if (oNewArrester != null)
                {
                    int iRow = FindArresterNameplateRow(oNewArrester);
                    gridArresters.SelectRow(iRow);
                }

                // Focus goes to the serial-number cell of the selected row after the rebuild,
                // where the new unit's details are expected to be entered.
                m_bSetFocusOnLastRow = true;

                NotifyModelChanged(true);
            }
        }

        /// <summary>
        /// Creates a new session arrester at the old unit's location and stack order. The old unit
        /// loses its location and becomes Replaced, so it is listed in the trailing replaced group.
        /// The new arrester is always returned.
        /// </summary>
        private Arrester ReplaceArrester(ArresterNameplate oArresterNP, Arrester oArrester)
        {
            Arrester oNewArrester = m_oModel.AddArrester();
            // The location and stack order are copied before the old arrester's Location is
            // cleared; doing this in the other order would give the new unit an empty location.
            oNewArrester.Location = oArrester.Location;
            oNewArrester.StackOrder = oArrester.StackOrder;

            oArrester.Location = string.Empty;
            oArrester.Status = EArresterStatus.Replaced;

            // Create a column header field updater to add all the date from the Nameplate to the Arrester.
            // Updater's clone method does the work.
            ArresterNameplate oNewArresterNp = m_oModel.GetNameplateArrester(oNewArrester.Id);
            // Clone runs before the old nameplate is marked Replaced and timestamped, so the copy
            // is taken while the nameplate is still in its in-service state. The replacement date
            // is stored in UTC.
            oArresterNP.Clone(oNewArresterNp);
            oArresterNP.Status = EArresterStatus.Replaced;
            oArresterNP.ReplacementDate_UTC = DateTime.UtcNow;

            return oNewArrester;
        }

        private void btnReplaceStack_Click(System.Object sender, System.EventArgs e)
        {
            int iSelectedRow = gridArresters.SelectedRow;

            if (CurrentSessionCheck() == false || iSelectedRow < s_ixRow1stArrester) return;

            ArresterNameplate oClickedArresterNp = FindArresterNameplate(iSelectedRow);
            if (oClickedArresterNp == null)
                return;

            Arrester oClickedArrester = m_oModel.FindArresterInCurrentSessionByID(oClickedArresterNp.Id);
            if (oClickedArrester == null)
                return;

            // Gathers every nameplate at the clicked arrester's phase; this is the stack to be
            // replaced.
            List<ArresterNameplate> cSelArrestersNp = m_oModel.GetArresterStackByPhase(m_oModel.CurrentDtaSession, oClickedArrester.Location);

            if (cSelArrestersNp.Count > 0)
            {
                Arrester oSelArrester = m_oModel.FindArresterInCurrentSessionByID(cSelArrestersNp[0].Id);
                int iSelArresterRow = FindArresterNameplateRow(oSelArrester);
            }

            List<int> invalidArresters = new List<int>();
            // Every in-service unit in the stack must have a serial number. Rows without one are
            // added to the selection so the user can see them, the message is shown, and the
            // selection goes back to the clicked row.
            if (IsEmptySerialNumbers(cSelArrestersNp, invalidArresters) == true)
            {
                // Save the grid row selection mode
                EGridRowSelectionMode ePriorRowSelectionMode = gridArresters.RowSelectionMode;

                // Add each invalid row to the selected rows
                foreach (int rowIndex in invalidArresters)
                    DtaLeafPanelBase.SetRowSelection(gridArresters, GridRangeInfo.Row(rowIndex), false);

                MessageBox.Show(LocalizedStrings.SR.AppArrester_SerialNumberRequired, // Message
                                LocalizedStrings.SR.AppArrester_ReplaceArrester, // Title
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);

                // Reset row selection mode
                gridArresters.RowSelectionMode = ePriorRowSelectionMode;
                gridArresters.SelectRow(iSelectedRow);
                return;
            }

            string sPhaseDesignation = oClickedArrester.Location;

            // Stays -1 when the user declines or nothing is replaced. The code after the if block
            // still clears the selection, calls SelectRow(-1) and reports the model as changed.
            int iSelectRow = -1;
            if (ConfirmReplaceStack(sPhaseDesignation) == true)
            {
                foreach (ArresterNameplate oSelArresterNp in cSelArrestersNp)
                {
                    Arrester oSelArrester = m_oModel.FindArresterInCurrentSessionByID(oSelArresterNp.Id);

                    if (oSelArrester != null)
                    {
                        // Each unit in the stack is replaced in turn. Nameplates whose arrester is
                        // not in the current session are skipped.
                        Arrester oNewArrester = ReplaceArrester(oSelArresterNp, oSelArrester);

                        if (oNewArrester != null && iSelectRow == -1)
                        {
                            // Only the row of the first replacement is kept, located by phase and
                            // stack order because new arresters were added.
                            iSelectRow = FindArresterNameplateRow(sPhaseDesignation, oNewArrester.StackOrder);
                        }
                    }
                }
            }

            DtaLeafPanelBase.ClearRowSelections(gridArresters);
            gridArresters.SelectRow(iSelectRow);
            m_bSetFocusOnLastRow = true;

            NotifyModelChanged(true);
        }

        private void btnCloneStack_Click(System.Object sender, System.EventArgs e)
        {
            int iSelectedRow = gridArresters.SelectedRow;

            if (CurrentSessionCheck() == false || iSelectedRow < s_ixRow1stArrester) return;

            ArresterNameplate oSelectedArresterNp = FindArresterNameplate(iSelectedRow);
            if (oSelectedArresterNp == null)
                return;

            Arrester oSelectedArrester = m_oModel.FindArresterInCurrentSessionByID(oSelectedArresterNp.Id);
            if (oSelectedArrester == null)
                return;

            // A clone needs at least one unit at the selected arrester's phase; an empty stack
            // ends the handler.
            List<ArresterNameplate> cSelArrestersNp = m_oModel.GetArresterStackByPhase(m_oModel.CurrentDtaSession, oSelectedArrester.Location);
            if (cSelArrestersNp.Count == 0)
                return;

            // The stack's rows are assumed to be contiguous, starting at the row of the stack's
            // first nameplate. With a stack of 3 starting at row 5, rows 5 to 7 are highlighted
            // while the dialog is open.
            Arrester oSelectedArresterToClone = m_oModel.FindArresterInCurrentSessionByID(cSelArrestersNp[0].Id);
            int iSelRow = FindArresterNameplateRow(oSelectedArresterToClone);

            // Set grid row selection to multiple
            EGridRowSelectionMode ePriorRowSelectionMode = gridArresters.RowSelectionMode;
            gridArresters.RowSelectionMode = EGridRowSelectionMode.Multiple;

            // Add each item that will be cloned to the selections
            DtaLeafPanelBase.SetRowSelection(gridArresters, GridRangeInfo.Rows(iSelRow, iSelRow + (cSelArrestersNp.Count - 1)), true);

            // The using block disposes the dialog on every path out of this block.
            using (ArresterStackDialog dlg = new CloneArresterStackDialog(m_oModel))
            {
                dlg.InitialPhase = oSelectedArrester.Location;
                dlg.SetCommentLabel(BuildCloneStackMessage(oSelectedArrester.Location));
                DialogResult dialogResult = dlg.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    // Check to see if attempting to create too many sruge arresters for a given phase
                    int iPhaseStackHeight = ArresterStackNameplateDialog.GetArresterCount(m_oModel, dlg.Phase);
                    // A phase may hold at most 4 units. For example, a target phase with 2 units
                    // plus a 3-unit stack gives 5, which exceeds 4, so the clone is refused and
                    // nothing is added.
                    if (iPhaseStackHeight + cSelArrestersNp.Count > 4) {
                        MessageBox.Show(LocalizedStrings.SR.AppArrester_StackHeightExceeded,
                                        CysaRo.LocalizedStrings.SR.Error,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Hand);
                    }
                    else {
                        // Cloned units take consecutive positions from the chosen position:
                        // starting at 2, a 3-unit stack is placed at 2, 3 and 4, in the stack's
                        // list order.
                        int iPosition = dlg.Position;
                        foreach (ArresterNameplate oSelectedArrester1 in cSelArrestersNp)
                        {
                            CloneArrester(oSelectedArrester1, dlg.Phase, iPosition++);
                        }

                        // Selects the first cloned unit's row.
                        iSelectedRow = FindArresterNameplateRow(dlg.Phase, dlg.Position);
                    }
                }
            }
            // The prior selection mode is restored on every path, including cancel and refusal.
            // The model is still reported as changed.
            gridArresters.RowSelectionMode = ePriorRowSelectionMode;
            gridArresters.SelectRow(iSelectedRow);
            m_bSetFocusOnLastRow = true;

            NotifyModelChanged(true);
        }

		private void btnMoveArrester_Click(object sender, System.EventArgs e)
		{
			int iSelectedRow = gridArresters.SelectedRow;

			// Only a data row with a nameplate is acted on; anything else falls through silently.
			if( iSelectedRow >= s_ixRow1stArrester )
			{
				ArresterNameplate oArresterToMoveNp = FindArresterNameplate(iSelectedRow);
				if( oArresterToMoveNp != null )
				{
					Arrester oArresterToMove = m_oModel.FindArresterInCurrentSessionByID(oArresterToMoveNp.Id);

					// A nameplate whose arrester is not in this session cannot be moved.
					if (oArresterToMove == null) {
						MessageBox.Show(LocalizedStrings.SR.AppArrester_NoArresterInSession, 
                                    LocalizedStrings.SR.AppArrester_MoveArrester,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}

					// A Replaced unit can only be restored, not moved, and only when
					// CanRestoreArrester agrees (the panel's session is the first session). A
					// Replaced unit that cannot be restored is rejected with a message.
					bool bIsRestore = oArresterToMove.Status == EArresterStatus.Replaced && CanRestoreArrester(oArresterToMoveNp);
				

					if (oArresterToMove.Status == EArresterStatus.Replaced && !bIsRestore) {
						MessageBox.Show(LocalizedStrings.SR.AppArrester_CannotMoveInSession,
                                    LocalizedStrings.SR.AppArrester_MoveArrester,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}



					using (ArresterStackDialog dlg = new MoveArresterStackDialog(m_oModel))
					{
						dlg.InitialPhase= oArresterToMove.Location;
						// The dialog's caption asks about restoring, using the serial number, or
						// about moving, using the current location and position.
						dlg.SetCommentLabel(bIsRestore ? BuildRestoreMessage(oArresterToMoveNp) : BuildMoveMessage(oArresterToMove.Location,oArresterToMove.StackOrder));
						DialogResult dialogResult = dlg.ShowDialog();

						if(dialogResult == DialogResult.OK)
						{
							// Check to see if attempting to create too many sruge arresters for a given phase
							int iPhaseStackHeight = ArresterStackNameplateDialog.GetArresterCount(m_oModel, dlg.Phase);
							// The moved or restored unit counts as one more unit in the target
							// phase. A phase that already holds 4 refuses it.
							if (iPhaseStackHeight + 1 > 4) {
								MessageBox.Show(LocalizedStrings.SR.AppArrester_StackHeightExceeded,
									CysaRo.LocalizedStrings.SR.Error,
									MessageBoxButtons.OK,
									MessageBoxIcon.Hand);
							}
							else {
                                // Restoring also sets both the arrester and its nameplate back to
                                // InService; a move only changes location and position.
                                if (bIsRestore)
                                {
                                    RestoreArrester(oArresterToMoveNp, oArresterToMove, dlg.Phase, dlg.Position);
                                }
                                else
                                {
                                    MoveArrester(oArresterToMoveNp, dlg.Phase, dlg.Position);
                                }
								DtaLeafPanelBase.ClearRowSelections(gridArresters);
								// The unit is found again at its new phase and position, because
								// sorting can move its row.
								iSelectedRow = FindArresterNameplateRow(dlg.Phase, dlg.Position);
								gridArresters.SelectRow(iSelectedRow);
								m_bSetFocusOnLastRow = true;

								NotifyModelChanged(true);
							}
						}
					}
				}
			}
		}

        private void btnCloneArrester_Click(System.Object sender, System.EventArgs e)
        {
            int iSelectedRow = gridArresters.SelectedRow;

            // Requires a selected session and a data row with a nameplate.
            if (CurrentSessionCheck() == false || iSelectedRow < s_ixRow1stArrester) return;

            ArresterNameplate oArresterToCloneNp = FindArresterNameplate(iSelectedRow);
            if (oArresterToCloneNp == null)
                return;

            using (ArresterStackDialog dlg = new CloneArresterStackDialog(m_oModel))
            {
                // The dialog caption uses the unit's location and serial number. When the arrester
                // is not in the current session, BuildCloneMessage falls back to the generic clone
                // text.
                if (oArresterToCloneNp != null)
                {
                    Arrester oArresterToClone = m_oModel.FindArresterInCurrentSessionByID(oArresterToCloneNp.Id);
                    if (oArresterToClone != null)
                    {
                        dlg.InitialPhase = oArresterToClone.Location;
                        dlg.SetCommentLabel(BuildCloneMessage(oArresterToClone.Location, oArresterToCloneNp.SerialNumber));
                    }
                    else
                        dlg.SetCommentLabel(BuildCloneMessage(null, null));
                }
                DialogResult dialogResult = dlg.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    // Check to see if attempting to create too many sruge arresters for a given phase
                    int iPhaseStackHeight = ArresterStackNameplateDialog.GetArresterCount(m_oModel, dlg.Phase);
                    // The clone adds one unit to the target phase, which must stay at 4 or fewer.
                    if (iPhaseStackHeight + 1 > 4) {
                        MessageBox.Show(LocalizedStrings.SR.AppArrester_StackHeightExceeded, 
                                        CysaRo.LocalizedStrings.SR.Error,
                                        MessageBoxButtons.OK, 
                                        MessageBoxIcon.Hand);
                    }
                    else {
                        // The copy is placed at the chosen phase and position without checking
                        // whether another unit already holds that position. The later validation
                        // reports any duplicates.
                        Arrester oClonedArrester = CloneArrester(oArresterToCloneNp, dlg.Phase, dlg.Position);
                        DtaLeafPanelBase.ClearRowSelections(gridArresters);
                        iSelectedRow = FindArresterNameplateRow(dlg.Phase, dlg.Position);
                        gridArresters.SelectRow(iSelectedRow);
                        m_bSetFocusOnLastRow = true;

                        NotifyModelChanged(true);
                    }
                }
            }
        }

        private void btnDeleteArrester_Click(System.Object sender, System.EventArgs e)
        {
            // Deletion acts only when exactly one row is selected.
            if (gridArresters.SelectedRows.Count != 1) return;

            int iSelectedRow = gridArresters.SelectedRow;

            if (iSelectedRow >= s_ixRow1stArrester)
            {
                ArresterNameplate oArresterToDelete = FindArresterNameplate(iSelectedRow);
                if (oArresterToDelete == null)
                    return;

                // DeleteArresterUnit refuses units that are in use and asks for confirmation
                // before removing non-empty ones. The selection is cleared only when something was
                // deleted.
                bool bDataChanged = DeleteArresterUnit(oArresterToDelete);
                if (bDataChanged)
                {
                    DtaLeafPanelBase.ClearRowSelections(gridArresters);
                    NotifyModelChanged(true);
                }
            }
        }

        private void btnLookup_Click(System.Object sender, System.EventArgs e)
        {
            int iSelectedRow = gridArresters.SelectedRow;

            // Unlike the manufacturer drop-down path, this button opens the catalog for any data
            // row, whatever its manufacturer.
            if (iSelectedRow < s_ixRow1stArrester) return;

            ArresterNameplate oSelectedSurgeArresterNp = FindArresterNameplate(iSelectedRow);

            bool bDataChanged = SelectArresterFromCatalog(iSelectedRow);
            if (bDataChanged)
                iSelectedRow = FindArresterNameplateRow(m_oModel.FindArresterInCurrentSessionByID(oSelectedSurgeArresterNp.Id));
            NotifyModelChanged(bDataChanged);
            gridArresters.SelectRow(iSelectedRow);
        }
        
        /// <summary>
        /// Re-reads the model from the dispatcher and rebuilds the grid. The guard stops a rebuild
        /// from starting another rebuild.
        /// </summary>
        protected override void ResyncToModel()
        {
            // Guard for re-entrant calls to this method
            if( m_bInResync )
                return;
            
            m_bInResync = true;
            {
                // Get the session object
                m_oModel = DtaDispatcher.Model;

                // When the panel was showing no session or a different one, the old row selection
                // is dropped, because those row numbers belong to a different layout.
                if (m_oDtaSession == null || m_oDtaSession != m_oModel.CurrentDtaSession) DtaLeafPanelBase.ClearRowSelections(gridArresters);

                m_oDtaSession = m_oModel.CurrentDtaSession;

                // The base class resyncs this single grid; the flag stays set until it returns.
                base.ResyncSingleGridToModel(gridArresters, true);
            }
            m_bInResync = false;
        }

        /// <summary>
        /// Rebuilds every data row from scratch: stacks in location order, then the replaced group.
        /// For each row it records the id-to-row mapping, chooses the location text, binds the
        /// cells, sets read-only state and tooltips, then restores focus and button states.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Truncating to 3 rows removes every data row. Each ++RowCount below appends one, so
            // the first arrester lands on row 4.
            gridArresters.RowCount = s_ixRow1stArrester - 1;
            Dictionary<string, List<ArresterNameplate>> dictArresters = m_oModel.GetArresterStacks(m_oModel.CurrentDtaSession);

            m_ArresterRowMap.Clear();

            StringCollection asArresterLocations = m_oModel.CurrentSessionArresterLocationsCollection();
            // The localized "replaced" status text acts as a pseudo-location, so replaced units
            // are listed as a final group after all real phases.
            asArresterLocations.Add(LocalizedStrings.SR.AppBushing_StatusReplace);

            foreach (string sLocation in asArresterLocations)
            {
                List<ArresterNameplate> oArresterStack = m_oModel.GetArresterStackByPhase(dictArresters, sLocation);
                if (oArresterStack.Count > 0)
                {
                    // False for the replaced group, so those rows get no merged location cell and
                    // no stack delete button.
                    bool bFirstInStack = sLocation != LocalizedStrings.SR.AppBushing_StatusReplace;
                    int count = oArresterStack.Count;
                    // Merges the location cell over the whole stack. For example, with RowCount at
                    // 3 and a 3-unit stack, rows 4 to 6 of column 2 are covered.
                    if(count > 1 && bFirstInStack)
                        gridArresters.CoveredRanges.Add(GridRangeInfo.Cells(gridArresters.RowCount + 1, CLOCN, gridArresters.RowCount + count, CLOCN));

                    foreach (ArresterNameplate oArresterNp in oArresterStack)
                    {
                        // A null entry ends this stack's rows; the remaining stacks are still
                        // processed.
                        if (oArresterNp == null)
                            break;

                        int iRow = ++gridArresters.RowCount;
                        m_ArresterRowMap.Add(oArresterNp.Id, iRow);

                        // Location text: a current-session unit shows its location, or the
                        // replaced label if it is Replaced. A unit found only in a session at a
                        // lower index shows nothing. Any other unit shows the replaced label if
                        // its nameplate is Replaced, and nothing otherwise.
                        string sSOCtag = string.Empty;
                        Arrester oArrester = m_oModel.FindArresterInCurrentSessionByID(oArresterNp.Id);
                        bool bFoundCurrentSession = false;
                        if (oArrester != null)
                        {
                            bFoundCurrentSession = true;
                            if (oArrester.Status == EArresterStatus.Replaced)
                            {
                                sSOCtag = LocalizedStrings.SR.AppBushing_StatusReplace;
                            }
                            else
                            {
                                sSOCtag = oArrester.Location;
                            }
                        }
                        else if (IsArresterInLaterSessions(oArresterNp.Id))
                        {
                            sSOCtag = string.Empty;
                        }
                        else
                        {
                            if (oArresterNp.Status == EArresterStatus.Replaced)
                            {
                                sSOCtag = LocalizedStrings.SR.AppBushing_StatusReplace;
                            }
                            else
                            {
                                sSOCtag = string.Empty;
                            }
                        }

                       


                        gridArresters.SetBaseStyle(iRow, CLOCN, EGridBaseStyle.TextBoxSelectAll);
                        gridArresters.SetCellValue(iRow, CLOCN, sSOCtag);
                        // Replaced rows, and rows whose unit is not in the current session, show
                        // the manufacturer as a plain value and are read-only from stack order
                        // through test kV. The remaining rows always have a current-session
                        // arrester and get editable stack-order and manufacturer choice lists.
                        if ((sSOCtag == string.Empty && !bFoundCurrentSession)
                            || sSOCtag == LocalizedStrings.SR.AppBushing_StatusReplace)
                        {
                            gridArresters.SetCellValue(iRow, CMFGR, oArresterNp.Mfr);
                            ReadOnlyRow(gridArresters, GridRangeInfo.Cells(iRow, CSORD, iRow, CTEST));
                        }
                        else
                        {
                            List<DataSourceElement> asSO = BuildStackPositionLabels(oArresterStack.Count, oArrester.StackOrder);
                            // Stack order is bound to the Arrester, not the nameplate, so a change
                            // reaches CellChanged as "StackOrder" with the Arrester as its data
                            // source.
                            gridArresters.SetChoiceDatasourceBinding(iRow, CSORD, this, null, oArrester, "StackOrder", asSO, "Display", "Value", oArrester.StackOrder, true);
                            gridArresters.SetBaseStyle(iRow, CMFGR, EGridBaseStyle.IntegratedChoiceList);
                            gridArresters.SetChoiceListBinding(iRow, CMFGR, this, null, oArresterNp, "MfrForDisplay", m_cManufacturers);
                        }

                        // The text and voltage fields bind to the nameplate on every row. On
                        // read-only rows these bindings only display values.
                        gridArresters.SetTextBinding(iRow, CTYPE, this, null, oArresterNp, "Type", false);
                        gridArresters.SetTextBinding(iRow, CSNUM, this, null, oArresterNp, "SerialNumber", false);
                        gridArresters.SetTextBinding(iRow, COCAT, this, null, oArresterNp, "OverallCatalog", false);
                        gridArresters.SetTextBinding(iRow, CUCAT, this, null, oArresterNp, "UnitCatalog", false);
                        gridArresters.SetTextBinding(iRow, CMISC, this, null, oArresterNp, "MiscData", false);
                        gridArresters.SetDecimalBinding(iRow, CRATD, this, null, oArresterNp, "RatedkV", "0.0");
                        gridArresters.SetDecimalBinding(iRow, CTEST, this, null, oArresterNp, "TestkV", "0.0");

                        // double.MinValue is the "no value" marker, as in
                        // IsArresterNameplateEmpty. Once a rated voltage is entered, that cell
                        // becomes read-only.
                        if (oArresterNp.RatedkV != double.MinValue)
                            gridArresters.SetCellReadOnly(iRow, CRATD, true);

                        // The delete button goes on the first row of a real phase stack only, and
                        // is tagged with the location. Its click comes back to CellChanged as
                        // "Drop" with that tag.
                        if (bFirstInStack == true && oArrester != null)
                            SetDeleteButtons(iRow, iRow, DEL, gridArresters, LocalizedStrings.SR.AppArrester_DeleteStackToolTip, "Drop", oArrester.Location);

                        // A completely empty nameplate gets an explanatory tooltip on every data
                        // cell. Otherwise the previous tooltips are cleared.
                        if (IsArresterNameplateEmpty(oArresterNp))
                        {
                            gridArresters.SetCellTipText(iRow, CLOCN, LocalizedStrings.SR.AppArrester_EmptyRowToolTip);
                            gridArresters.SetCellTipText(iRow, CSORD, LocalizedStrings.SR.AppArrester_EmptyRowToolTip);
                            gridArresters.SetCellTipText(iRow, CMFGR, LocalizedStrings.SR.AppArrester_EmptyRowToolTip);
                            gridArresters.SetCellTipText(iRow, CSNUM, LocalizedStrings.SR.AppArrester_EmptyRowToolTip);
                            gridArresters.SetCellTipText(iRow, COCAT, LocalizedStrings.SR.AppArrester_EmptyRowToolTip);
                            gridArresters.SetCellTipText(iRow, CUCAT, LocalizedStrings.SR.AppArrester_EmptyRowToolTip);
                            gridArresters.SetCellTipText(iRow, CTYPE, LocalizedStrings.SR.AppArrester_EmptyRowToolTip);
                            gridArresters.SetCellTipText(iRow, CMISC, LocalizedStrings.SR.AppArrester_EmptyRowToolTip);
                            gridArresters.SetCellTipText(iRow, CRATD, LocalizedStrings.SR.AppArrester_EmptyRowToolTip);
                            gridArresters.SetCellTipText(iRow, CTEST, LocalizedStrings.SR.AppArrester_EmptyRowToolTip);
                        }
                        else
                        {
                            gridArresters.SetCellTipText(iRow, CLOCN, string.Empty);
                            gridArresters.SetCellTipText(iRow, CSORD, string.Empty);
                            gridArresters.SetCellTipText(iRow, CSNUM, string.Empty);
                            gridArresters.SetCellTipText(iRow, COCAT, string.Empty);
                            gridArresters.SetCellTipText(iRow, CUCAT, string.Empty);
                            gridArresters.SetCellTipText(iRow, CMISC, string.Empty);
                            gridArresters.SetCellTipText(iRow, CRATD, string.Empty);
                            gridArresters.SetCellTipText(iRow, CTEST, string.Empty);
                        }

                        // Voltages below 0.0 are rejected by the grid's minimum-value validation.
                        gridArresters.SetMinValidation(iRow, CRATD, LocalizedStrings.SR.AppArrester_RatedV, "", 0.0);
                        gridArresters.SetMinValidation(iRow, CTEST, LocalizedStrings.SR.AppArrester_TestV, "", 0.0);

                        // Only the first unit of a stack counts as first, so later rows get
                        // neither the merged cell nor the delete button.
                        bFirstInStack = false;
                    }
                }
            }

            // Consumes the flag set by the change handlers: the caret goes to the serial-number
            // cell of the row they selected.
            if (m_bSetFocusOnLastRow)
            {
                int row = gridArresters.SelectedRow;
                gridArresters.CurrentCell.MoveTo(row, CSNUM, GridSetCurrentCellOptions.SetFocus);
                gridArresters.Focus();
                m_bSetFocusOnLastRow = false;
            }

            // Buttons are recomputed because rows and the selection may have changed.
            SetButtonsState(gridArresters.SelectedRow);
        }
        /// <summary>
        /// Builds labels on the Stack of Position Combo box
        /// </summary>
        /// <param name="iArresterCount">The number of arresters in the stack.</param>
        /// <param name="iInitialValue">The value currently set on the Arrester Bushing.</param>
        /// <returns></returns>        
        private List<DataSourceElement> BuildStackPositionLabels(int iArresterCount, int iInitialValue)
        {
            // Example: with 3 units and a current value of 5, the labels are "1 (Top)", "2", "3"
            // and "5". An out-of-range current value gets its own entry so the bound value still
            // matches a choice. With a count of 0, only such an extra entry can appear.
            List<DataSourceElement> cPosition = new List<DataSourceElement>();
            if(iArresterCount > 0)
                cPosition.Add(new DataSourceElement(1, string.Format("1 ({0})", LocalizedStrings.SR.AppArrester_Top)));
            
            for (int i = 2; i <= iArresterCount; i++)
                cPosition.Add(new DataSourceElement(i, i.ToString()));            
            
            if(iInitialValue > iArresterCount)
                cPosition.Add(new DataSourceElement(iInitialValue, iInitialValue.ToString()));            
            return cPosition;                        
        }

        /// <summary>
        /// Scans sessions at indices below the current one, from nearest to oldest, and returns
        /// true at the first session whose arrester list holds the id. When the current session
        /// index is 0 the loop never runs and the result is false. Sessions with a null arrester
        /// list are skipped.
        /// </summary>
        private bool IsArresterInLaterSessions(Guid id)
        {
            int iSessions = this.m_oModel.CurrentDtaSessionIndex - 1;            
            for (int i = iSessions; i >= 0; i--)
            {
                List<Arrester> cArresters = m_oModel.DtaSession[i].Apparatus.Arresters;
                if (cArresters != null)
                {
                    foreach (Arrester oArr in cArresters)
                    {
                        if (id == oArr.Id)                        
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Grid callback for bound cells and action buttons, dispatched on the data member. "Add"
        /// comes from the Add button, "Drop" from a stack delete button, and "SerialNumber" and
        /// "StackOrder" from cell edits. Every path ends by reporting whether the model changed and
        /// reselecting a row when one was chosen.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // Callbacks raised while the grid is being rebuilt are not user edits and are ignored.
            if (m_bInResync)
                return;

            bool bDataChanged = false;
            ArresterNameplate oArresterNp = null;
            Arrester oArrester = null;
            string sSerNbr = string.Empty;
            int ixRowToSelect = -1;

            switch(sDataMember)
            {
                case "Add":
                bool bIsSessionSelected = CurrentSessionCheck();
                
                if( bIsSessionSelected == false)
                    return;

                ArresterStackDialog dlg = new AddArresterStackDialog(m_oModel);
                
                // The new stack's phase defaults to the phase of the currently selected unit, when
                // there is one.
                oArresterNp = FindArresterNameplate(gridArresters.SelectedRow);

                if( oArresterNp != null )
                {
                    oArrester = m_oModel.FindArresterInCurrentSessionByID(oArresterNp.Id);

                    if( oArrester != null )
                        dlg.InitialPhase = oArrester.Location;
                }

                dlg.SetCommentLabel( LocalizedStrings.SR.AppArrester_AddArresterStack );
                DialogResult dialogResult = dlg.ShowDialog();

                if( dialogResult == DialogResult.OK )
                    if( ModifyArresterStack(dlg.Phase, dlg.StackHeight, dlg.Position) > 0 )
                    {
                        bDataChanged = true;
                        ixRowToSelect = FindArresterNameplateRow(dlg.Phase,dlg.Position);
                    }
                // Disposed explicitly here, because this dialog is not wrapped in a using block.
                dlg.Dispose();
                break;

				
            case "SerialNumber":
                string sSerialNbr = (string)oNewValue;

                int numDups = 0;
                // Counts nameplates with this serial, ignoring case under the current culture. An
                // empty serial is never counted. The threshold is more than one match, so a single
                // match is accepted.
                if (sSerialNbr.Length > 0)
                {
                    foreach (ArresterNameplate arrestNP in DtaDispatcher.Model.Nameplate.ArresterNameplateList)
                    {
                        if (arrestNP.SerialNumber.Equals((string)oNewValue, StringComparison.CurrentCultureIgnoreCase))
                            ++numDups;
                    }
                }

                oArresterNp = FindArresterNameplate(ixRow);
                if (numDups > 1)
                {
                    String text = string.Format(LocalizedStrings.SR.AppArrester_DuplicateSerialNumber, (string)oNewValue);
                    MessageBox.Show(this.TopLevelControl,
											text,
											CysaRo.LocalizedStrings.SR.Error,
											MessageBoxButtons.OK,
											MessageBoxIcon.Hand);
                    // On a duplicate, the nameplate gets its old serial back. The change flag is
                    // set so the grid is refreshed to show the restored value.
                    oArresterNp.SerialNumber = (string)oOldValue;
                    bDataChanged = true;
                }
                else
                {
                    // An accepted serial is also written to the session's Arrester, keeping it in
                    // step with the nameplate.
                    oArrester = m_oModel.FindArresterInCurrentSessionByID(oArresterNp.Id);
                    oArrester.SerialNumber = (string)oNewValue;
                }
                ixRowToSelect = ixRow;
                break;

            case "StackOrder":
                oArrester = (Arrester)oDataSource;
                // ChangeArresterStackPosition resolves a clash with another unit. If the user
                // cancels, the cell is pushed back to its old value and the same row stays
                // selected.
                if (ChangeArresterStackPosition(oArrester, (int)oOldValue, (int)oNewValue))
                {
                    ixRowToSelect = FindArresterNameplateRow(oArrester.Location, oArrester.StackOrder);
                }
                else
                {
                    oSrcGrid.RefreshBinding(ixRow, ixColumn, oOldValue);
                    ixRowToSelect = ixRow;
                }
                // Marked as changed on both paths, so the grid is always rebuilt after a
                // stack-order edit.
                bDataChanged = true;
                break;

            case "Drop":
                // The tag carries the phase. The stack is assumed to occupy consecutive rows
                // starting at the button's row, and those rows are highlighted before
                // confirmation.
                String sPhase = (string)oTag;
                List<ArresterNameplate> cSelArrestersNp = m_oModel.GetArresterStackByPhase(m_oModel.CurrentDtaSession, sPhase);
                if (cSelArrestersNp.Count > 0)
                    DtaLeafPanelBase.SetRowSelection(oSrcGrid, GridRangeInfo.Rows(ixRow, ixRow + (cSelArrestersNp.Count - 1)), true);
                if (DeleteArresterStack(sPhase, cSelArrestersNp) == true)
                {
                    DtaLeafPanelBase.ClearRowSelections(gridArresters);
                    bDataChanged = true;
                }
                else
                    ixRowToSelect = ixRow;
                break;
            }
            NotifyModelChanged(bDataChanged);

            if( ixRowToSelect != -1 )
                gridArresters.SelectRow( ixRowToSelect );
        }

        /// <summary>
        /// Refuses the whole stack, with no deletion, as soon as any unit has a use count above
        /// zero. Otherwise it asks once and, on OK, deletes every nameplate in the list. Returns
        /// true only when the deletions ran.
        /// </summary>
        private bool DeleteArresterStack(string sPhase, List<ArresterNameplate> cArresters)
        {
            bool bArresterStackDeleted = false;

            foreach (ArresterNameplate oArresterNp in cArresters)
            {
                int count = m_oModel.GetArresterUseCount(oArresterNp.Id);
                if (count > 0)
                {
                    MessageBox.Show(this.TopLevelControl,
                                    LocalizedStrings.SR.AppArrester_NoStackDelete,
                                    CysaRo.LocalizedStrings.SR.Warning,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return false;
                }
            }

            // User wants to delete a specific unit
            String message = LocalizedStrings.SR.AppArrester_ConfirmDeleteStack(sPhase);

            if (MessageBox.Show(this.TopLevelControl,
                                message,
                                CysaRo.LocalizedStrings.SR.Warning,
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Warning) == DialogResult.OK)
            {
                foreach (ArresterNameplate oArresterNp in cArresters)
                {
                    m_oModel.DeleteArrester(oArresterNp);
                }
                bArresterStackDeleted = true;
            }

            return bArresterStackDeleted;
        }



        /// <summary>
        /// A unit with a use count above zero is never deleted. A completely empty nameplate is
        /// deleted without asking. Otherwise the confirmation names the serial number for a
        /// Replaced unit, the location and position for an in-service one, and uses generic text
        /// when the unit is not in the current session.
        /// </summary>
        private bool DeleteArresterUnit(ArresterNameplate oArresterNP)
        {
            int count = m_oModel.GetArresterUseCount(oArresterNP.Id);
            if (count > 0)
            {
                MessageBox.Show(this.TopLevelControl,
                                LocalizedStrings.SR.AppArrester_NoDelete,
                                CysaRo.LocalizedStrings.SR.Warning,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return false;
            }

            DialogResult dlgResult = DialogResult.OK;

            if (!IsArresterNameplateEmpty(oArresterNP))
            {
                String message = string.Empty;
                Arrester oArrester = m_oModel.FindArresterInCurrentSessionByID(oArresterNP.Id);
                if (oArrester == null)
                {
                    message = LocalizedStrings.SR.AppArrester_ConfirmDelete;
                }
                else
                {
                    if (oArrester.Status == EArresterStatus.Replaced)
                    { // User wants to delete a specific unit
                        message = LocalizedStrings.SR.AppArrester_ConfirmDeleteSpecificSerialNumber(oArresterNP.SerialNumber);
                    }
                    else
                    { // User wants to delete a specific unit
                        message = LocalizedStrings.SR.AppArrester_ConfirmDeleteSpecific(oArrester.Location, oArrester.StackOrder);
                    }

                }
                dlgResult = MessageBox.Show(this.TopLevelControl,
                                            message,
                                            CysaRo.LocalizedStrings.SR.Warning,
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Warning);
            }

            if (dlgResult == DialogResult.OK)
            {
                m_oModel.DeleteArrester(oArresterNP);
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Adds units to a phase. For an existing stack, it adds (new height - current count) units
        /// at consecutive positions from iStackPosition: current 2, new height 4 and position 3
        /// give stack orders 3 and 4. For an empty phase it adds positions 1 through the new
        /// height. Returns the number of units created.
        /// </summary>
        private int ModifyArresterStack(string sPhase, int iNewStackHeight, int iStackPosition)
        {
            int count = 0;

            // Apply the change
            List<ArresterNameplate> oArresters = m_oModel.GetArresterStackByPhase(m_oModel.CurrentDtaSession, sPhase);
            int addedArresters = 1;
            if (oArresters.Count > 0)
            {
                // When the requested height is not above the current count this is 0 or negative,
                // so the loop does not run and nothing is added.
                addedArresters = iNewStackHeight - oArresters.Count;
                for (int i = iStackPosition; i < iStackPosition + addedArresters; i++)
                {

                    Arrester oArrester = m_oModel.AddArrester();
                    oArrester.Location = sPhase; 
                    oArrester.StackOrder = i;
                    ++count;
                }
            }
            else
            {
                addedArresters = iNewStackHeight;
                for (int i = 1; i <= addedArresters; i++)
                {
                    Arrester newArrester = m_oModel.AddArrester();
                    newArrester.Location = sPhase;
                    newArrester.StackOrder = i;
                    ++count;
                }
            }

            // Sorting keeps the nameplate list in location order, which the row-number lookups
            // rely on.
            m_oModel.SortSurgeArresterNameplates(m_oModel.CurrentDtaSession);

            return count;
        }

        /// <summary>
        /// Creates a session arrester, copies the source nameplate's data into the new arrester's
        /// nameplate, then sets the target phase and position. The position is not checked against
        /// units already at that place.
        /// </summary>
        private Arrester CloneArrester(ArresterNameplate sourceNp, string sPhase, int iPosition)
        {
            Arrester newArrester = m_oModel.AddArrester();

            // Create a column header field updater to add all the date from the Nameplate to the Arrester.
            // Updater's clone method does the work.
            ArresterNameplate newNp = m_oModel.GetNameplateArrester(newArrester.Id);
            sourceNp.Clone(newNp);

            newArrester.Location = sPhase;
            newArrester.StackOrder = iPosition;

            return newArrester;
        }

        /// <summary>
        /// If another unit in the same phase already holds the new position, both rows are
        /// highlighted and the user is asked. Yes gives the other unit the old position (a swap).
        /// No keeps the duplicate and continues scanning. Cancel returns false so the caller can
        /// restore the cell. Example: units at 1, 2 and 3; moving 3 to 1 and answering Yes leaves
        /// the former unit 1 at position 3.
        /// </summary>
        private bool ChangeArresterStackPosition(Arrester oArrester, int iOldPosition, int iNewStackPosition)
        {
            bool bItemChanged = true;

            //if two arresters assigned same tap and position, give warning-user chooses if want to change (if yes, first arrester moves to previous position)
            if (IsDuplicateStackOrdersOnPhase(oArrester, iNewStackPosition))
            {
                string message = string.Format(Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.AppArrester_SwapArresterPosition, iNewStackPosition);

                // Set grid row selection to multiple
                EGridRowSelectionMode ePriorRowSelectionMode = gridArresters.RowSelectionMode;
                gridArresters.RowSelectionMode = EGridRowSelectionMode.Multiple;

                List<ArresterNameplate> cArresters = m_oModel.GetArresterStackByPhase(m_oModel.CurrentDtaSession, oArrester.Location);
                foreach (ArresterNameplate arrestNp in cArresters)
                {
                    if (arrestNp.Id == oArrester.Id)
                        continue;

                    Arrester oExistingArrester = m_oModel.FindArresterInCurrentSessionByID(arrestNp.Id);
                    // The clash is matched against oArrester.StackOrder, so it is found only when
                    // the arrester already holds the new position by the time this runs.
                    if (oArrester.StackOrder == oExistingArrester.StackOrder)
                    {
                        // Select both conflicting rows
                        int iRow;

                        // Rows missing from the map are not highlighted; the question is asked
                        // anyway.
                        if (m_ArresterRowMap.TryGetValue(oArrester.Id, out iRow))
                            DtaLeafPanelBase.SetRowSelection(gridArresters, GridRangeInfo.Row(iRow), true);
                        if (m_ArresterRowMap.TryGetValue(oExistingArrester.Id, out iRow))
                            DtaLeafPanelBase.SetRowSelection(gridArresters, GridRangeInfo.Row(iRow), false);

                        // ask what to do
                        DialogResult diaResult = MessageBox.Show(message,
                                                                 LocalizedStrings.SR.AppArrester_ArresterSetupDlg,
                                                                 MessageBoxButtons.YesNoCancel,
                                                                 MessageBoxIcon.Question);

                        if (diaResult == DialogResult.Cancel)
                        {
                            bItemChanged = false;
                            break;
                        }

                        if (diaResult == DialogResult.Yes)
                        {
                            // stack order of first arrester assigned back to old stack position
                            oExistingArrester.StackOrder = iOldPosition;
                            break;
                        }
                        if (diaResult == DialogResult.No)
                        {
                            continue;
                        }
                    }
                }

                // The selection mode switched to Multiple for the highlight is restored once the
                // questions are answered.
                gridArresters.RowSelectionMode = ePriorRowSelectionMode;
            }

            return bItemChanged;
        }

        private void InitializeGrid()
        {
            gridArresters.BeginUpdate();
            gridArresters.Location = new Point(5, 5);
            // Row 0 and column 0 are hidden, so visible content starts at row 1 and column 1.
            gridArresters.HideRows[0] = gridArresters.HideCols[0] = true;

            // The Add button's data member "Add" is the key CellChanged switches on to open the
            // add-stack dialog.
            gridArresters.SetButtonBinding(RADDBTN, INS, this, -1, null, null, ECustomCellModel.ActionButton, null, "Add");
            gridArresters.SetCellTipText(RADDBTN, INS, LocalizedStrings.SR.AppArrester_AddButtonToolTip);
            gridArresters.SetBaseStyle(EGridBaseStyle.RowHeader, GridRangeInfo.Col(INS));
            gridArresters.SetBaseStyle(EGridBaseStyle.RowHeader, GridRangeInfo.Col(DEL));
            // The three header rows stay frozen while data rows scroll.
            gridArresters.Rows.FrozenCount = 3;

            // Row selection is off by default. Handlers switch to Multiple only while they
            // highlight rows, then restore the previous mode.
            gridArresters.RowSelectionMode = EGridRowSelectionMode.Disabled;
            gridArresters.MarkerColumn = INS;
            gridArresters.HeaderRowCount = 3;
            gridArresters.VMargin = 65;
            gridArresters.ForceVerticalFitToParent = true;
            gridArresters.DropDownRowCount = 30;
            gridArresters.EndUpdate();
        }

        private void InitializeGridLiterals()
        {
            // Runtime localized captions replace the designer's placeholder header texts.
            gridArresters[RHDR1, CLOCN].Text = LocalizedStrings.SR.AppArrester_Location;
            gridArresters[RHDR1, COCAT].Text = LocalizedStrings.SR.AppArrester_CatalogInfo;
            gridArresters[RHDR1, CRATD].Text = LocalizedStrings.SR.AppArrester_Voltage;
            gridArresters[RHDR2, CLOCN].Text = LocalizedStrings.SR.AppArrester_Phase;
            gridArresters[RHDR2, CSORD].Text = LocalizedStrings.SR.AppArrester_StkOrder;
            gridArresters[RHDR2, CMFGR].Text = LocalizedStrings.SR.AppArrester_Mfg;
            gridArresters[RHDR2, CSNUM].Text = LocalizedStrings.SR.AppArrester_SerialNum;
            gridArresters[RHDR2, COCAT].Text = LocalizedStrings.SR.AppArrester_OverallCat;
            gridArresters[RHDR2, CUCAT].Text = LocalizedStrings.SR.AppArrester_UnitCat;
            gridArresters[RHDR2, CTYPE].Text = LocalizedStrings.SR.AppArrester_Type;
            gridArresters[RHDR2, CMISC].Text = LocalizedStrings.SR.AppArrester_Misc;
            gridArresters[RHDR2, CRATD].Text = LocalizedStrings.SR.AppArrester_RatedV;
            gridArresters[RHDR2, CTEST].Text = LocalizedStrings.SR.AppArrester_TestV;

            // Starts with no row selected, so every button begins in its "no arrester" state.
            DtaLeafPanelBase.ClearRowSelections(gridArresters);
        }

        private void InitializeButtons()
        {
            // The array order sets the measured span: it runs from the first entry's left edge to
            // the last entry's right edge, and every button is shifted by the same offset so that
            // span is centred on the grid's width. DoNewLayoutOneGridInPanel positions them again
            // on each layout.
            Button[] oButtons = {
                btnReplaceArrester,
                btnReplaceStack,
                btnCloneArrester,
                btnCloneStack,
                btnLookup,
                btnMoveArrester,
                btnDeleteArrester
            };

            Button oFirst = oButtons[0];
            Button oLast = oButtons[oButtons.Length - 1];

            int actualWidth = oLast.Location.X + oLast.Width - oFirst.Location.X;
            int margin = (gridArresters.Width - actualWidth) / 2 - oFirst.Location.X;
            foreach (Button oBtn in oButtons)
            {
                oBtn.Location = new Point(oBtn.Location.X + margin, oBtn.Location.Y);
            }

            // The designer's placeholder captions are replaced by localized texts.
            btnReplaceArrester.Text = LocalizedStrings.SR.AppArrester_ReplaceArrester;
            btnCloneArrester.Text   = LocalizedStrings.SR.AppArrester_CloneArrester;
            btnMoveArrester.Text    = LocalizedStrings.SR.AppArrester_MoveArrester;
            btnDeleteArrester.Text  = LocalizedStrings.SR.AppArrester_DeleteArrester;
            btnReplaceStack.Text    = LocalizedStrings.SR.AppArrester_ReplaceStack;
            btnCloneStack.Text      = LocalizedStrings.SR.AppArrester_CloneStack;
            btnLookup.Text          = LocalizedStrings.SR.AppArrester_Lookup;
        }

        /// <summary>
        /// Converts a grid row into a nameplate by walking the stacks in the same order
        /// ResyncGridToModel builds them: locations, then the replaced group. A stack is skipped
        /// when the row lies beyond it; otherwise its rows are counted one by one. Example: with
        /// stacks A(3) and B(2), row 7 is not greater than 4 + 3, so A's rows 4 to 6 are walked
        /// without a match, and B then yields its first unit at row 7. Rows below 4 or past the end
        /// return null.
        /// </summary>
        private ArresterNameplate FindArresterNameplate(int ixRow)
        {
            if (ixRow < s_ixRow1stArrester) return null;

            int ixRowStartForPhase = s_ixRow1stArrester;

            Dictionary<string, List<ArresterNameplate>> dictArresters =
                m_oModel.GetArresterStacks(m_oModel.CurrentDtaSession);
            StringCollection phases = m_oModel.CurrentSessionArresterLocationsCollection();
            phases.Add(LocalizedStrings.SR.AppBushing_StatusReplace);
            foreach (string sLocation in phases)
            {
                List<ArresterNameplate> oArresterStack = m_oModel.GetArresterStackByPhase(dictArresters, sLocation);
                if (ixRow > ixRowStartForPhase + oArresterStack.Count)
                    ixRowStartForPhase += oArresterStack.Count;
                else
                {
                    foreach (ArresterNameplate oArrester in oArresterStack)
                    {
                        if (ixRow == ixRowStartForPhase) return oArrester;
                        ixRowStartForPhase++;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the grid row by the arrester's position in the location-sorted nameplate list,
        /// counting from row 4, and treats that list order as the grid's row order. Returns -1 when
        /// the arrester is not in the list.
        /// </summary>
        private int FindArresterNameplateRow(Arrester oArrester)
        {
            int iRow = s_ixRow1stArrester;
            List<ArresterNameplate> arrestNamplates = m_oModel.GetSurgeArresterNameplatesSortedByLocation(m_oModel.CurrentDtaSession);
            foreach (ArresterNameplate arrestNp in arrestNamplates)
            {
                if (oArrester.Id == arrestNp.Id) return iRow;
                iRow++;
            }
            return -1;
        }

        /// <summary>
        /// Returns the row of the current-session unit at the given phase and stack position, or
        /// -1. A null nameplate stops the search early, and nameplates without a current-session
        /// arrester still take up a row.
        /// </summary>
        private int FindArresterNameplateRow(string sPhase, int iStackPosition)
        {
            int iRow = s_ixRow1stArrester;
            List<ArresterNameplate> arrestNamplates = m_oModel.GetSurgeArresterNameplatesSortedByLocation(m_oModel.CurrentDtaSession);
            foreach (ArresterNameplate arrestNp in arrestNamplates)
            {
                if (arrestNp == null)
                    break;

                Arrester arrest = DataModel.FindArresterByID(m_oModel.CurrentDtaSession, arrestNp.Id);
                if (arrest != null)
                    if (arrest.Location == sPhase && arrest.StackOrder == iStackPosition)
                        return iRow;

                iRow++;
            }
            return -1;
        }

        /// <summary>
        /// A nameplate is empty only when all six text fields are null or empty and both voltages
        /// still hold the double.MinValue "no value" marker.
        /// </summary>
        private bool IsArresterNameplateEmpty(ArresterNameplate oArresterNP)
        {
            if (string.IsNullOrEmpty(oArresterNP.Mfr) &&
                string.IsNullOrEmpty(oArresterNP.MiscData) &&
                string.IsNullOrEmpty(oArresterNP.OverallCatalog) &&
                string.IsNullOrEmpty(oArresterNP.UnitCatalog) &&
                string.IsNullOrEmpty(oArresterNP.SerialNumber) &&
                string.IsNullOrEmpty(oArresterNP.Type) &&
                oArresterNP.RatedkV == Double.MinValue &&
                oArresterNP.TestkV == Double.MinValue)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Each button starts disabled. Clone and delete need a nameplate on the row. Lookup and
        /// move also need a current-session arrester. The stack buttons need a non-blank location
        /// with a non-empty stack. Replace unit is enabled only for units that are not Replaced.
        /// The move button is captioned Restore when the unit is Replaced and can be restored.
        /// </summary>
        private void SetButtonsState(int ixRow)
        {
            // Set the bool values to false
            bool    btnReplaceArresterState = false,
                    btnCloneArresterState   = false,
                    btnMoveArresterState    = false,
                    btnDeleteArresterState  = false,
                    btnCloneStackState      = false,
                    btnReplaceStackState    = false,
                    btnLookupState          = false;
             
            // This represents the first row of the grid that hold valid arrester information
            // If a valid arrester is selected in the grid we need to update the button states accordingly
            if (ixRow >= s_ixRow1stArrester) {

                // We use FindArresterNameplate to find our nameplate, and use this nameplate to
                // find the arrester.
                ArresterNameplate pNp = FindArresterNameplate(ixRow);
                    
                if (pNp != null) {
                    btnCloneArresterState = btnDeleteArresterState = true;
                    Arrester pA = m_oModel.FindArresterInCurrentSessionByID(pNp.Id);

                    if (pA != null) {
                        btnLookupState = true;
                        btnMoveArresterState = true;

                        if (!string.IsNullOrWhiteSpace(pA.Location) && m_oModel.GetArresterStackByPhase(m_oModel.CurrentDtaSession, pA.Location).Count > 0)
                            btnReplaceStackState = btnCloneStackState = true;

                        bool bCanRestore = CanRestoreArrester(pNp);
                        if (pNp.Status == EArresterStatus.Replaced && bCanRestore)
                        {
                            btnMoveArrester.Text = LocalizedStrings.SR.AppArrester_RestoreArrester;
                        }
                        else
                        {
                            btnMoveArrester.Text = LocalizedStrings.SR.AppArrester_MoveArrester;
                            if (pNp.Status != EArresterStatus.Replaced)
                                btnReplaceArresterState = true;
                        }
                    }
                }
            }
            else
                btnMoveArrester.Text = LocalizedStrings.SR.AppArrester_MoveArrester;
            

            ConfigureButton(btnReplaceArrester, btnReplaceArresterState);
            ConfigureButton(btnCloneArrester, btnCloneArresterState);
            ConfigureButton(btnMoveArrester, btnMoveArresterState);
            ConfigureButton(btnDeleteArrester, btnDeleteArresterState);
            ConfigureButton(btnCloneStack, btnCloneStackState);
            ConfigureButton(btnReplaceStack, btnReplaceStackState);
            ConfigureButton(btnLookup, btnLookupState);
        }

        /// <summary>
        /// With CausesValidation false, clicking these buttons does not trigger the panel's
        /// Validating and Validated handlers, so pending validation errors cannot block the button
        /// actions.
        /// </summary>
        private void ConfigureButton(Button oBtn, bool bState)
        {
            DtaLeafPanelBase.ConfigureButton(oBtn, bState, true);
            oBtn.CausesValidation = false;
        }

        /// <summary>
        /// Message precedence: serial number if non-empty, otherwise location and position if the
        /// location is non-empty, otherwise generic text. Only Yes returns true.
        /// </summary>
        private bool ConfirmReplace(string sDesignation, int iPosition, string sSerialNumber)
        {
            bool bReplace = false;

            String sMessageBoxText = LocalizedStrings.SR.AppArrester_Replace;

            if (sSerialNumber != null && sSerialNumber.Length > 0)
            {
                sMessageBoxText = String.Format(LocalizedStrings.SR.AppArrester_ReplaceSN, sSerialNumber);
            }
            else if (sDesignation != null && sDesignation.Length > 0)
            {

                sMessageBoxText = String.Format(LocalizedStrings.SR.AppArrester_ReplaceDesignation, sDesignation, iPosition);
            }

            DialogResult dlgResult = MessageBox.Show(sMessageBoxText, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if( dlgResult == DialogResult.Yes)
                bReplace = true;

            return bReplace;
        }

        /// <summary>
        /// True only for a Yes answer.
        /// </summary>
        private bool ConfirmReplaceStack(string sPhase)
        {            
            String sMessageBoxText = LocalizedStrings.SR.AppArrester_ConfirmReplaceStack(sPhase);
            
            DialogResult dlgResult = MessageBox.Show(sMessageBoxText, LocalizedStrings.SR.AppArrester_ReplaceStack , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgResult == DialogResult.Yes)
                return true;

            return false;
        }

        /// <summary>
        /// Same precedence as ConfirmReplace: serial number, then location, then generic text.
        /// </summary>
        private string BuildCloneMessage(string sDesignation, string sSerialNumber)
        {
            string sMessageBoxText = LocalizedStrings.SR.AppArrester_Clone;

            if (sSerialNumber != null && sSerialNumber.Length > 0)
            {
                sMessageBoxText = String.Format(LocalizedStrings.SR.AppArrester_CloneSN, sSerialNumber);
            }
            else if (sDesignation != null && sDesignation.Length > 0)
            {
                sMessageBoxText = String.Format(LocalizedStrings.SR.AppArrester_CloneDesignation, sDesignation);
            }

            return sMessageBoxText;
        }

        private string BuildMoveMessage(string sDesignation, int iPosition)
        {
            return string.Format(LocalizedStrings.SR.AppArrester_ConfirmMoveArrester, sDesignation, iPosition);
        }

        private string BuildRestoreMessage(ArresterNameplate oArresterNP)
        {
            return string.Format(LocalizedStrings.SR.AppArrester_ConfirmRestoreArrester, oArresterNP.SerialNumber);
        }

        private string BuildCloneStackMessage(string sDesignation)
        {
            return string.Format(LocalizedStrings.SR.AppArrester_ConfirmCloneStack, sDesignation);
        }

        /// <summary>
        /// Places the unit at the new phase and position, then re-sorts the nameplates so row
        /// lookups find it at its new place.
        /// </summary>
        private void MoveArrester(ArresterNameplate oArresterToMoveNameplate, string sPhase, int iPosition)
        {
            Arrester oArresterToMove = m_oModel.FindArresterInCurrentSessionByID(oArresterToMoveNameplate.Id);
            oArresterToMove.Location = sPhase;
            oArresterToMove.StackOrder = iPosition;
            m_oModel.SortSurgeArresterNameplates(m_oModel.CurrentDtaSession);
        }

        /// <summary>
        /// Puts a Replaced unit back into service at the chosen place. Both the arrester and its
        /// nameplate become InService, and the replacement date is reset to DataModel.NullDate().
        /// </summary>
        private void RestoreArrester(ArresterNameplate oArresterNP, Arrester oArrester, string sPhase, int iPosition)
        {
            oArrester.Location = sPhase;
            oArrester.StackOrder = iPosition;
            oArrester.Status = EArresterStatus.InService;

            oArresterNP.Status = EArresterStatus.InService;
            oArresterNP.ReplacementDate_UTC = DataModel.NullDate();
        }

        private void gridArresters_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Keep the user on the arrester tab while earlier validation errors are unresolved
            if (!(Dispatcher.MainForm.CurrentLeaf is ArresterPanel) && DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors)
            {
                // While another panel is showing and critical errors are unresolved, the user is
                // sent back to the Nameplate/Arrester tab and leaving this panel is cancelled.
                this.DtaDispatcher.MainForm.FindInnerTabPanelBySelectors(EDtaMainTabs.Nameplate, EDtaApparatusTabs.Arrester, true);
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;

                StringBuilder errorMsgs = new StringBuilder();
                List<int> invalidArresterRows = new List<int>();

                // Both checks always run. The shared flag becomes true when either errors or
                // warnings exist, so warnings alone also count as unresolved until Validated
                // clears them.
                bool bCriticalErrorExists = CriticalErrorValidation(errorMsgs, invalidArresterRows);
                bool bWarningErrorExists = WarningErrorValidation(errorMsgs, invalidArresterRows);

                DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors = bCriticalErrorExists || bWarningErrorExists;
            }
        }

        private void gridArresters_Validated(object sender, EventArgs e)
        {
            // stringbuilder and list to be passed to each of the validation functions
            StringBuilder errorMsgs = new StringBuilder();
            // Errors and warnings go into separate builders and row lists here, so the rows each
            // kind flags can be highlighted and focused separately.
            StringBuilder warningMsgs = new StringBuilder();
            List<int> invalidArresterRows = new List<int>();
            List<int> warningArresterRows = new List<int>();

            // Does error validation on the arresters to ensure all is good
            bool bCriticalErrorExists = CriticalErrorValidation(errorMsgs, invalidArresterRows);
            bool bWarningErrorExists = WarningErrorValidation(warningMsgs, warningArresterRows);

            // If no Warning or Critical errors skip the rest
            if (!bCriticalErrorExists && !bWarningErrorExists)
                return;

            // Need to select/unselect based on which errors exists
            // If critical errors exist always prompt user
            // if warnings exist ask the user if they want to exit with the errors
            this.gridArresters.RowSelectionMode = EGridRowSelectionMode.Multiple;
            // Defaults to No, so the critical-error path always ends by focusing the first
            // offending row and never clears the flag.
            DialogResult eWarningAnswer = DialogResult.No;
            int rowToSelect = -1;
            if (bCriticalErrorExists)
            {
                // Rows are sorted so the first entry, used for focus below, is the topmost
                // offending row.
                invalidArresterRows.Sort();

                foreach (int rowIndex in invalidArresterRows)
                {
                    this.gridArresters.Selections.Add(GridRangeInfo.Row(rowIndex));
                    this.gridArresters.ScrollCellInView(GridRangeInfo.Row(rowIndex));
                }
                    

                MessageBox.Show(errorMsgs.ToString(), CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                foreach (int rowIndex in invalidArresterRows)
                {
                    this.gridArresters.UnSelectRow(rowIndex);
                }
            }
            else if (bWarningErrorExists)
            {
                warningArresterRows.Sort();

                foreach (int rowIndex in warningArresterRows)
                {
                    this.gridArresters.Selections.Add(GridRangeInfo.Row(rowIndex));
                    this.gridArresters.ScrollCellInView(GridRangeInfo.Row(rowIndex));
                }

                // Warnings can be accepted: Yes clears the unresolved flag, No sends focus back to
                // the first warned row.
                eWarningAnswer = MessageBox.Show(warningMsgs.ToString(), CysaRo.LocalizedStrings.SR.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                foreach (int rowIndex in warningArresterRows)
                {
                    this.gridArresters.UnSelectRow(rowIndex);
                }
            }

            // The grid returns to the default selection mode set by InitializeGrid.
            this.gridArresters.RowSelectionMode = EGridRowSelectionMode.Disabled;

            // if the user didnt choose to continue, find the user to selecet the correct cell
            if (eWarningAnswer == DialogResult.No)
            {
                // Critical rows take precedence. Focus goes to the location cell of the first such
                // row, or of the first warned row.
                if (invalidArresterRows.Count > 0)
                    rowToSelect = invalidArresterRows[0];
                else if (warningArresterRows.Count > 0)
                    rowToSelect = warningArresterRows[0];

                if (rowToSelect != -1)
                {
                    this.gridArresters.CurrentCell.MoveTo(rowToSelect, CLOCN, GridSetCurrentCellOptions.SetFocus);
                    this.gridArresters.Focus();
                }
            }
            else
            {
                DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors = false;
            }
        }
        private bool CriticalErrorValidation(StringBuilder oErrorMsgs, List<int> oInvalidArresterRows)
        {
            // Commits any cell edit still in progress, so the checks see values typed but not yet
            // committed.
            PreserveEdits(gridArresters);   // for when event is hit not using user input interactions

            // The output builder and list are cleared first, so each call reports only its own
            // findings.
            oErrorMsgs.Clear();
            oInvalidArresterRows.Clear();
            bool bErrorDuplicated = false;

            oErrorMsgs.Append(LocalizedStrings.SR.AppArrester_ErrorMessagePreface);

            // All four checks run and add their rows to the shared list without duplicates. Each
            // one that finds a problem appends its own message line.
            if (IsEmptySerialNumbers(oInvalidArresterRows))
            {
                oErrorMsgs.Append(string.Format(LocalizedStrings.SR.AppArrester_FormattingString, LocalizedStrings.SR.AppArrester_SerialNumberRequired));
                bErrorDuplicated = true;
            }

            if (IsEmptyStackOrders(oInvalidArresterRows))
            {
                oErrorMsgs.Append(string.Format(LocalizedStrings.SR.AppArrester_FormattingString, LocalizedStrings.SR.AppArrester_StackOrderRequired));
                bErrorDuplicated = true;
            }

            if (IsEmptyPhaseDesignators(oInvalidArresterRows))
            {
                oErrorMsgs.Append(string.Format(LocalizedStrings.SR.AppArrester_FormattingString, LocalizedStrings.SR.AppArrester_PhaseDesignatorRequired));
                bErrorDuplicated = true;
            }

            if (IsDuplicateStackOrdersOnPhase(oInvalidArresterRows))
            {
                oErrorMsgs.Append(string.Format(LocalizedStrings.SR.AppArrester_FormattingString, LocalizedStrings.SR.AppArrester_StackOrderDuplicated));
                bErrorDuplicated = true;
            }

            // Without findings, even the preface is removed, leaving an empty message. With
            // findings, the closing instruction is appended.
            if (!bErrorDuplicated)
            {
                oErrorMsgs.Clear();
            }
            else
            {
                oErrorMsgs.Append(Environment.NewLine + Environment.NewLine);  // append a new line only if there are actual error messages
                oErrorMsgs.Append(LocalizedStrings.SR.AppArrester_EnterValueOrDeleteRow);
            }

            return bErrorDuplicated; // critical error if there are error messages
        }

        /// <summary>
        /// Same pattern as CriticalErrorValidation, for non-blocking issues: unequal stack heights
        /// across phases, positions beyond the stack height, and a test voltage above the rated
        /// one.
        /// </summary>
        private bool WarningErrorValidation(StringBuilder oWarningMsgs, List<int> oInvalidArresterRows)
        {
            PreserveEdits(gridArresters);   // for when event is hit not using user input interactions

            oWarningMsgs.Clear();
            oInvalidArresterRows.Clear();
            bool bWarningDuplicated = false;

            oWarningMsgs.Append(LocalizedStrings.SR.AppArrester_WarningMessagePreface);

            if (IsUnequalArrestersPerPhase(oInvalidArresterRows))
            {
                oWarningMsgs.Append(string.Format(LocalizedStrings.SR.AppArrester_FormattingString, LocalizedStrings.SR.AppArrester_ArresterCountWarning));
                bWarningDuplicated = true;
            }

            // IsStackOrderSequentialPerPhase returns true when all is well, hence the negation.
            if (!IsStackOrderSequentialPerPhase(oInvalidArresterRows))
            {
                oWarningMsgs.Append(string.Format(LocalizedStrings.SR.AppArrester_FormattingString, LocalizedStrings.SR.AppArrester_NonSequentialStackOrder));
                bWarningDuplicated = true;
            }

            if (TestVoltageExceedsRating(oInvalidArresterRows))
            {
                oWarningMsgs.Append(string.Format(LocalizedStrings.SR.AppArrester_FormattingString, LocalizedStrings.SR.AppArrester_TestVoltageExceedsRating));
                bWarningDuplicated = true;
            }

            if (!bWarningDuplicated)
            {
                oWarningMsgs.Clear();
            }
            else
            {
                oWarningMsgs.Append(Environment.NewLine + Environment.NewLine);  // append a new line only if there are actual error messages
                oWarningMsgs.Append(LocalizedStrings.SR.AppArrester_IgnoreWarnings);
            }

            return bWarningDuplicated;  // warning if there are warning messages
        }
        /// <summary>
        /// Groups the phase runs of the sorted in-service rows by stack height. A single height
        /// means no warning. Otherwise the height group with the fewest stacks, the first such
        /// group on a tie, is flagged row by row. Example: A=3, B=3, C=2 gives {3: [A, B], 2: [C]},
        /// so C's rows are flagged.
        /// </summary>
        private bool IsUnequalArrestersPerPhase(List<int> oInvalidArresters)
        {
            Dictionary<int, List<ArresterStackInfo>> arresterStackDuplicates = new Dictionary<int, List<ArresterStackInfo>>();

            List<ArresterRow> sortedArresterRowList = ConstructArresterRowList();

            // With no in-service current-session units, nothing can be unequal.
            if (sortedArresterRowList.Count == 0)
                return false;

            ArresterStackInfo currentStackInfo = new ArresterStackInfo();

            foreach (ArresterRow arresterRow in sortedArresterRowList)
            {

                if (arresterRow.Phase.Equals(currentStackInfo.Phase))
                {
                    currentStackInfo.StackHeight++;
                    currentStackInfo.LastRow = arresterRow.RowNumber;
                }
                else
                {

                    // An empty Phase means no run has been started yet, so nothing is recorded
                    // before the first run begins.
                    if (currentStackInfo.Phase != string.Empty)
                    {
                        if (arresterStackDuplicates.ContainsKey(currentStackInfo.StackHeight))
                            arresterStackDuplicates[currentStackInfo.StackHeight].Add(currentStackInfo);
                        else
                        {
                            List<ArresterStackInfo> infoList = new List<ArresterStackInfo>();
                            infoList.Add(currentStackInfo);
                            arresterStackDuplicates.Add(currentStackInfo.StackHeight, infoList);
                        }
                        currentStackInfo = new ArresterStackInfo();
                    }
                    currentStackInfo.Phase = arresterRow.Phase;
                    currentStackInfo.FirstRow = arresterRow.RowNumber;
                    currentStackInfo.LastRow = arresterRow.RowNumber;
                    currentStackInfo.StackHeight = 1;
                }
            }

            // The final run never reaches the else branch, so it is recorded here. A non-empty
            // list guarantees its height is at least 1.
            if (currentStackInfo.StackHeight > 0)
            {
                if (arresterStackDuplicates.ContainsKey(currentStackInfo.StackHeight))
                    arresterStackDuplicates[currentStackInfo.StackHeight].Add(currentStackInfo);
                else
                {
                    List<ArresterStackInfo> infoList = new List<ArresterStackInfo>();
                    infoList.Add(currentStackInfo);
                    arresterStackDuplicates.Add(currentStackInfo.StackHeight, infoList);
                }
            }

            if (arresterStackDuplicates.Count == 1)
                return false;


            List<ArresterStackInfo> errorStacks = null;
            foreach (KeyValuePair<int, List<ArresterStackInfo>> stackCollection in arresterStackDuplicates)
            {
                // if an error stack doesnt exist, or the current errorstack has more arresters (so we pick the low number)
                if (errorStacks == null || stackCollection.Value.Count < errorStacks.Count)
                    errorStacks = stackCollection.Value;
            }

            // put the rows containing the problem stacks into the state variables for the error provider
            foreach (ArresterStackInfo errorStack in errorStacks)
            {
                // Every row from the first to the last of each chosen stack is flagged, inclusive.
                for (int i = errorStack.FirstRow; i <= errorStack.LastRow; ++i)
                {
                    oInvalidArresters.Add(i);
                }
            }

            return true;
        }
        private bool IsEmptySerialNumbers(List<int> oInvalidArresters)
        {
            // Checks every nameplate in the model's list, not just one phase.
            return IsEmptySerialNumbers(m_oModel.Nameplate.ArresterNameplateList, oInvalidArresters);
        }

        /// <summary>
        /// Returns true when any in-service nameplate has a serial number that is blank after
        /// trimming. Row numbers start at the row of the list's first nameplate (-1 if its arrester
        /// is not in the session) and advance only past in-service entries. Rows already in the
        /// list are not added again.
        /// </summary>
        private bool IsEmptySerialNumbers(List<ArresterNameplate> cArresterNp, List<int> oInvalidArresters)
        {
            bool bEmptyFound = false;

            int iRow = -1;
            if (cArresterNp.Count > 0)
            {

                Arrester oSelArrester = m_oModel.FindArresterInCurrentSessionByID(cArresterNp[0].Id);
                if (oSelArrester != null)
                    iRow = FindArresterNameplateRow(oSelArrester);
            }
            foreach (ArresterNameplate arrestNp in cArresterNp)
            {
                if (arrestNp.Status == EArresterStatus.InService)
                { // only processing and enforcing non-replaced arresters 
                    if (arrestNp.SerialNumber.Trim().Length == 0)
                    {
                        if (!oInvalidArresters.Contains(iRow))
                            oInvalidArresters.Add(iRow);
                        bEmptyFound = true;
                    }
                    ++iRow;
                }
            }
            return bEmptyFound;
        }

        private bool IsEmptyStackOrders(List<int> oInvalidArresters)
        {
            bool bEmptyFound = false;

            // Row numbers here are 3 plus the nameplate's 1-based position in the list, counted
            // over all statuses, so the first nameplate maps to row 4.
            int iRow = s_ixRow1stArrester - 1;
            foreach (ArresterNameplate arrestNp in m_oModel.Nameplate.ArresterNameplateList)
            {
                ++iRow;
                if (arrestNp.Status == EArresterStatus.InService)
                { // only processing and enforcing non-replaced arresters 
                    Arrester arrest = m_oModel.FindArresterInCurrentSessionByID(arrestNp.Id);
                    // A stack order of 0 means no position has been set.
                    if (arrest != null && arrest.StackOrder == 0)
                    {
                        if (!oInvalidArresters.Contains(iRow))
                            oInvalidArresters.Add(iRow);
                        bEmptyFound = true;
                    }
                }
            }
            return bEmptyFound;
        }

        private bool IsEmptyPhaseDesignators(List<int> oInvalidArresters)
        {
            bool bEmptyFound = false;
            int iRow = s_ixRow1stArrester - 1;

            foreach (ArresterNameplate arrestNp in m_oModel.Nameplate.ArresterNameplateList)
            {

                ++iRow;
                if (arrestNp.Status == EArresterStatus.InService)
                { // only processing and enforcing non-replaced arresters 
                    Arrester arrest = m_oModel.FindArresterInCurrentSessionByID(arrestNp.Id);
                    // A location that is blank after trimming counts as missing.
                    if (arrest != null && arrest.Location.Trim().Length == 0)
                    {
                        if (!oInvalidArresters.Contains(iRow))
                            oInvalidArresters.Add(iRow);
                        bEmptyFound = true;
                    }
                }
            }
            return bEmptyFound;
        }

        /// <summary>
        /// Walks the comparer-sorted rows and flags both rows of any adjacent pair with equal phase
        /// and stack order. Three units at one position flag all three rows.
        /// </summary>
        public bool IsDuplicateStackOrdersOnPhase(List<int> oInvalidArresters)
        {
            // Construct the sorted list
            List<ArresterRow> sortedArresterRowList = ConstructArresterRowList();

            string sPrevPhase = string.Empty;
            string sPrevStackOrder = string.Empty;
            int iPrevRow = 0;
            bool bDuplicateFound = false;

            foreach (ArresterRow arresterRow in sortedArresterRowList)
            {

                if (arresterRow.Phase == sPrevPhase && arresterRow.StackOrder == sPrevStackOrder)
                {
                    if (!oInvalidArresters.Contains(iPrevRow))
                        oInvalidArresters.Add(iPrevRow);
                    if (!oInvalidArresters.Contains(arresterRow.RowNumber))
                        oInvalidArresters.Add(arresterRow.RowNumber);
                    bDuplicateFound = true;
                }
                sPrevPhase = arresterRow.Phase;
                sPrevStackOrder = arresterRow.StackOrder;
                iPrevRow = arresterRow.RowNumber;
            }
            return bDuplicateFound;
        }
        /// <summary>
        /// True when another unit in the same phase, compared by reference, already holds the given
        /// position.
        /// </summary>
        public bool IsDuplicateStackOrdersOnPhase(Arrester oSrcArrester, int iPosition)
        {

            List<ArresterNameplate> cArresters = m_oModel.GetArresterStackByPhase(m_oModel.CurrentDtaSession, oSrcArrester.Location);
            foreach (ArresterNameplate arrestNp in cArresters)
            {

                Arrester oArrester = m_oModel.FindArresterInCurrentSessionByID(arrestNp.Id);
                if (oSrcArrester != oArrester && oArrester.StackOrder == iPosition)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Skips the replaced group. Flags any unit whose stack order is above its phase's unit
        /// count: a 2-unit stack with orders 1 and 3 flags the unit at 3. Returns true when nothing
        /// is flagged.
        /// </summary>
        private bool IsStackOrderSequentialPerPhase(List<int> oInvalidArresters)
        {
            bool bNonSequentialStackFound = false;

            Dictionary<string, List<ArresterNameplate>> dictArresters =
                m_oModel.GetArresterStacks(m_oModel.CurrentDtaSession);
            foreach (string sLocation in dictArresters.Keys)
            {
                if (!sLocation.Equals(LocalizedStrings.SR.AppBushing_StatusReplace))
                {

                    List<ArresterNameplate> arrestorList = m_oModel.GetArresterStackByPhase(dictArresters, sLocation);
                    foreach (ArresterNameplate arrestNp in arrestorList)
                    {

                        Arrester oArrester = m_oModel.FindArresterInCurrentSessionByID(arrestNp.Id);
                        if (oArrester.StackOrder > arrestorList.Count)
                        {
                            int row = FindArresterNameplateRow(oArrester);
                            oInvalidArresters.Add(row);
                            bNonSequentialStackFound = true;
                        }
                    }
                }
            }
            return !bNonSequentialStackFound;
        }

        /// <summary>
        /// Compares raw values, including the double.MinValue marker: a test voltage entered
        /// without a rated voltage is flagged, while two unset values compare equal and pass.
        /// Replaced units are skipped.
        /// </summary>
        private bool TestVoltageExceedsRating(List<int> oInvalidArresters)
        {
            bool bExceededRating = false;

            Dictionary<string, List<ArresterNameplate>> dictArresters =
                m_oModel.GetArresterStacks(m_oModel.CurrentDtaSession);
            foreach (string sLocation in dictArresters.Keys)
            {
                if (!sLocation.Equals(LocalizedStrings.SR.AppBushing_StatusReplace))
                {

                    List<ArresterNameplate> arrestorList = m_oModel.GetArresterStackByPhase(dictArresters, sLocation);
                    foreach (ArresterNameplate arrestNp in arrestorList)
                    {
                        if (arrestNp.TestkV > arrestNp.RatedkV)
                        {
                            Arrester oArrester = m_oModel.FindArresterInCurrentSessionByID(arrestNp.Id);
                            int row = FindArresterNameplateRow(oArrester);
                            oInvalidArresters.Add(row);
                            bExceededRating = true;
                        }
                    }
                }
            }
            return bExceededRating;
        }

        /// <summary>
        /// Each nameplate's row is 3 plus its 1-based list position, counted for every status. Only
        /// in-service units with a current-session arrester are added, and the result is sorted by
        /// phase and then stack order.
        /// </summary>
        private List<ArresterRow> ConstructArresterRowList()
        {
            List<ArresterRow> sortedArresterRowList = new List<ArresterRow>();

            List<ArresterNameplate> cUnsortedArresters = m_oModel.Nameplate.ArresterNameplateList;
            int ixArrestor = s_ixRow1stArrester - 1;
            foreach (ArresterNameplate arrestNp in cUnsortedArresters)
            {
                ++ixArrestor;
                if (arrestNp.Status == EArresterStatus.InService)
                { // only processing and enforcing non-replaced arresters 
                    Arrester oArrestor = m_oModel.FindArresterInCurrentSessionByID(arrestNp.Id);
                    if (oArrestor != null)
                    {
                        ArresterRow newRow = new ArresterRow();
                        newRow.Phase = oArrestor.Location;
                        newRow.StackOrder = oArrestor.StackOrder.ToString();
                        newRow.RowNumber = ixArrestor;

                        sortedArresterRowList.Add(newRow);
                    }
                }
            }

            sortedArresterRowList.Sort(ArresterRowComparer);

            return sortedArresterRowList;
        }

        /// <summary>
        /// Restoring is allowed only for a Replaced nameplate while the panel's session is the
        /// model's first session, index 0, compared by reference.
        /// </summary>
        private bool CanRestoreArrester(ArresterNameplate oArresterNP)
        {
            bool bCanRestore = false;
            if (oArresterNP.Status == EArresterStatus.Replaced && m_oDtaSession == m_oModel.DtaSession[0])
            {
                bCanRestore = true;
            }
            return bCanRestore;
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Container for designer-created components; disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnReplaceArrester;
        private System.Windows.Forms.Button btnCloneArrester;
        private System.Windows.Forms.Button btnMoveArrester;
        private System.Windows.Forms.Button btnCloneStack;
        private System.Windows.Forms.Button btnReplaceStack;
        private System.Windows.Forms.Button btnDeleteArrester;
        private System.Windows.Forms.Button btnLookup;
        private Syncfusion.Windows.Forms.Tools.BorderLayout borderLayout1;
        private System.Windows.Forms.Panel gridPanel;
        /// <summary>
        /// The single data grid. gridPanel hosts it, and every handler reads its selection and row
        /// numbers.
        /// </summary>
        private Obsaro.UI.Grid.BoundGrid gridArresters;
        private Syncfusion.Windows.Forms.Tools.FlowLayout flowLayout1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only when disposing is true; the base class is then
            // called in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }		
            base.Dispose( disposing );
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.btnReplaceArrester = new System.Windows.Forms.Button();
            this.btnCloneArrester = new System.Windows.Forms.Button();
            this.btnMoveArrester = new System.Windows.Forms.Button();
            this.btnDeleteArrester = new System.Windows.Forms.Button();
            this.btnLookup = new System.Windows.Forms.Button();
            this.btnCloneStack = new System.Windows.Forms.Button();
            this.btnReplaceStack = new System.Windows.Forms.Button();
            this.borderLayout1 = new Syncfusion.Windows.Forms.Tools.BorderLayout(this.components);
            this.gridPanel = new System.Windows.Forms.Panel();
            this.gridArresters = new Obsaro.UI.Grid.BoundGrid();
            this.flowLayout1 = new Syncfusion.Windows.Forms.Tools.FlowLayout(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).BeginInit();
            this.gridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridArresters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayout1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnReplaceArrester
            // 
            this.btnReplaceArrester.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnReplaceArrester.AutoSize = true;
            this.btnReplaceArrester.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnReplaceArrester.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnReplaceArrester.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReplaceArrester.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnReplaceArrester.Location = new System.Drawing.Point(735, 165);
            this.btnReplaceArrester.Name = "btnReplaceArrester";
            this.btnReplaceArrester.Size = new System.Drawing.Size(106, 26);
            this.btnReplaceArrester.TabIndex = 1;
            this.btnReplaceArrester.Text = "$Replace Unit";
            this.btnReplaceArrester.UseVisualStyleBackColor = false;
            this.btnReplaceArrester.Click += new System.EventHandler(this.btnReplaceArrester_Click);
            // 
            // btnCloneArrester
            // 
            this.btnCloneArrester.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCloneArrester.AutoSize = true;
            this.btnCloneArrester.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCloneArrester.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnCloneArrester.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloneArrester.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCloneArrester.Location = new System.Drawing.Point(875, 165);
            this.btnCloneArrester.Name = "btnCloneArrester";
            this.btnCloneArrester.Size = new System.Drawing.Size(91, 26);
            this.btnCloneArrester.TabIndex = 3;
            this.btnCloneArrester.Text = "$Clone Unit";
            this.btnCloneArrester.UseVisualStyleBackColor = false;
            this.btnCloneArrester.Click += new System.EventHandler(this.btnCloneArrester_Click);
            // 
            // btnMoveArrester
            // 
            this.btnMoveArrester.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnMoveArrester.AutoSize = true;
            this.btnMoveArrester.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnMoveArrester.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnMoveArrester.Enabled = false;
            this.btnMoveArrester.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveArrester.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnMoveArrester.Location = new System.Drawing.Point(328, 165);
            this.btnMoveArrester.Name = "btnMoveArrester";
            this.btnMoveArrester.Size = new System.Drawing.Size(88, 26);
            this.btnMoveArrester.TabIndex = 3;
            this.btnMoveArrester.Text = "$Move Unit";
            this.btnMoveArrester.UseVisualStyleBackColor = false;
            this.btnMoveArrester.Click += new System.EventHandler(this.btnMoveArrester_Click);
            // 
            // btnDeleteArrester
            // 
            this.btnDeleteArrester.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnDeleteArrester.AutoSize = true;
            this.btnDeleteArrester.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDeleteArrester.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnDeleteArrester.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteArrester.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnDeleteArrester.Location = new System.Drawing.Point(64, 165);
            this.btnDeleteArrester.Name = "btnDeleteArrester";
            this.btnDeleteArrester.Size = new System.Drawing.Size(95, 26);
            this.btnDeleteArrester.TabIndex = 6;
            this.btnDeleteArrester.Text = "$Delete Unit";
            this.btnDeleteArrester.UseVisualStyleBackColor = false;
            this.btnDeleteArrester.Click += new System.EventHandler(this.btnDeleteArrester_Click);
            // 
            // btnLookup
            // 
            this.btnLookup.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnLookup.AutoSize = true;
            this.btnLookup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnLookup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnLookup.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLookup.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnLookup.Location = new System.Drawing.Point(193, 165);
            this.btnLookup.Name = "btnLookup";
            this.btnLookup.Size = new System.Drawing.Size(101, 26);
            this.btnLookup.TabIndex = 5;
            this.btnLookup.Text = "$Lookup Unit";
            this.btnLookup.UseVisualStyleBackColor = false;
            this.btnLookup.Click += new System.EventHandler(this.btnLookup_Click);
            // 
            // btnCloneStack
            // 
            this.btnCloneStack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCloneStack.AutoSize = true;
            this.btnCloneStack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCloneStack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnCloneStack.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloneStack.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCloneStack.Location = new System.Drawing.Point(450, 165);
            this.btnCloneStack.Name = "btnCloneStack";
            this.btnCloneStack.Size = new System.Drawing.Size(101, 26);
            this.btnCloneStack.TabIndex = 4;
            this.btnCloneStack.Text = "$Clone Stack";
            this.btnCloneStack.UseVisualStyleBackColor = false;
            this.btnCloneStack.Click += new System.EventHandler(this.btnCloneStack_Click);
            // 
            // btnReplaceStack
            // 
            this.btnReplaceStack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnReplaceStack.AutoSize = true;
            this.btnReplaceStack.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnReplaceStack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(250)))));
            this.btnReplaceStack.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReplaceStack.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnReplaceStack.Location = new System.Drawing.Point(585, 165);
            this.btnReplaceStack.Name = "btnReplaceStack";
            this.btnReplaceStack.Size = new System.Drawing.Size(116, 26);
            this.btnReplaceStack.TabIndex = 2;
            this.btnReplaceStack.Text = "$Replace Stack";
            this.btnReplaceStack.UseVisualStyleBackColor = false;
            this.btnReplaceStack.Click += new System.EventHandler(this.btnReplaceStack_Click);
            // 
            // borderLayout1
            // 
            this.borderLayout1.ContainerControl = this;
            this.borderLayout1.HGap = 0;
            this.borderLayout1.VGap = 0;
            // 
            // gridPanel
            // 
            this.gridPanel.AutoSize = true;
            this.gridPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gridPanel.Controls.Add(this.gridArresters);
            this.gridPanel.Location = new System.Drawing.Point(0, 0);
            this.borderLayout1.SetMinimumSize(this.gridPanel, new System.Drawing.Size(1097, 119));
            this.gridPanel.Name = "gridPanel";
            this.borderLayout1.SetPosition(this.gridPanel, Syncfusion.Windows.Forms.Tools.BorderPosition.Center);
            this.borderLayout1.SetPreferredSize(this.gridPanel, new System.Drawing.Size(1089, 123));
            this.gridPanel.Size = new System.Drawing.Size(1023, 123);
            this.gridPanel.TabIndex = 5;
            // 
            // gridArresters
            // 
            this.gridArresters.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)(((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.EnterKeyOnCell) 
                | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell)));
            this.gridArresters.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.CancelClick;
            this.gridArresters.ColCount = 12;
            this.gridArresters.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 22),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 199),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 82),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 103),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 88),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 86),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 117),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 60),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 21)});
            this.gridArresters.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 6, 1, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 4, 1, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 3, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 5, 3, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 3, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 3, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 8, 3, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 9, 3, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 3, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 11, 3, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 3, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 10, 1, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 3, 3, 3)});
            this.gridArresters.DefaultColWidth = 100;
            this.gridArresters.DefaultRowHeight = 23;
            this.gridArresters.ForceGridToExactSize = false;
            this.gridArresters.ForceVerticalFitToParent = false;
            this.gridArresters.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridArresters.HighlightFrozenLine = false;
            this.gridArresters.HMargin = 10;
            this.gridArresters.HorizontalThumbTrack = true;
            this.gridArresters.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridArresters.HScrollPixel = true;
            this.gridArresters.Location = new System.Drawing.Point(0, 9);
            this.gridArresters.Margin = new System.Windows.Forms.Padding(4);
            this.gridArresters.MaxRows = -1;
            this.gridArresters.Name = "gridArresters";
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 2, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle2.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle2.StyleInfo.Text = "$Location";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 3);
            gridRangeStyle3.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 4, 1, 5);
            gridRangeStyle4.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 6);
            gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle5.StyleInfo.Text = "$Catalog Information";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 7, 1, 9);
            gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10);
            gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle7.StyleInfo.Text = "$Electrical Rating";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 11);
            gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 12, 3, 12);
            gridRangeStyle9.StyleInfo.AutoSize = true;
            gridRangeStyle9.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle10.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); ;
            gridRangeStyle10.StyleInfo.Text = "$Location";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2Selected";
            gridRangeStyle11.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle11.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); ;
            gridRangeStyle11.StyleInfo.Text = "$Stack Order";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle12.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); ;
            gridRangeStyle12.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle13.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); ;
            gridRangeStyle13.StyleInfo.Text = "$Serial Number";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle14.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle14.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); ;
            gridRangeStyle14.StyleInfo.Text = "$Overall Catalog";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 7);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle15.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle15.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); ;
            gridRangeStyle15.StyleInfo.Text = "$Unit Catalog";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 8);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle16.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle16.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); ;
            gridRangeStyle16.StyleInfo.Text = "$Type";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle17.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle17.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); ;
            gridRangeStyle17.StyleInfo.Text = "$Misc";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle18.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); ;
            gridRangeStyle18.StyleInfo.Text = "$Rated kV";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle19.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle19.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); ;
            gridRangeStyle19.StyleInfo.Text = "$Test kV";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 3, 7);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); ;
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 3, 11);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle22.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216)))))); ;
            this.gridArresters.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle22});
            this.gridArresters.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSelectedIndexAndResizeBounds;
            this.gridArresters.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridArresters.RowCount = 3;
            this.gridArresters.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 21)});
            this.gridArresters.Size = new System.Drawing.Size(1019, 110);
            this.gridArresters.SizingParent = this.gridPanel;
            this.gridArresters.SmartSizeBox = false;
            this.gridArresters.TabIndex = 1;
            this.gridArresters.ThemesEnabled = true;
            this.gridArresters.UseNewLayoutApproach = false;
            this.gridArresters.UseRightToLeftCompatibleTextBox = true;
            this.gridArresters.VerticalThumbTrack = true;
            this.gridArresters.VMargin = 10;
            this.gridArresters.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridArresters.VScrollPixel = true;
            this.gridArresters.WatermarkString = null;
            this.gridArresters.WrapByColumns = false;
            // 
            // ArresterPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.btnDeleteArrester);
            this.Controls.Add(this.btnLookup);
            this.Controls.Add(this.btnReplaceStack);
            this.Controls.Add(this.btnCloneArrester);
            this.Controls.Add(this.btnMoveArrester);
            this.Controls.Add(this.btnCloneStack);
            this.Controls.Add(this.btnReplaceArrester);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ArresterPanel";
            this.Size = new System.Drawing.Size(1031, 1058);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.gridArresters_Validating);
            this.Validated += new System.EventHandler(this.gridArresters_Validated);
            this.Controls.SetChildIndex(this.btnReplaceArrester, 0);
            this.Controls.SetChildIndex(this.btnCloneStack, 0);
            this.Controls.SetChildIndex(this.btnMoveArrester, 0);
            this.Controls.SetChildIndex(this.btnCloneArrester, 0);
            this.Controls.SetChildIndex(this.btnReplaceStack, 0);
            this.Controls.SetChildIndex(this.btnLookup, 0);
            this.Controls.SetChildIndex(this.btnDeleteArrester, 0);
            this.Controls.SetChildIndex(this.gridPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).EndInit();
            this.gridPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridArresters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayout1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
