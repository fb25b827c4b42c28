/*
 * Shows phase and neutral capacitor nameplate data in one bound grid and feeds edits back into the
 * model. ResyncGridToModel rebuilds the grid from scratch on every resync. Each group gets a
 * header row with an add button, one bound row per capacitor with a delete button, and a thin
 * spacer row. Button clicks and bound edits come back through CellChanged, which adds or removes
 * capacitors. After a removal or a capacitance edit, it recalculates test results in every
 * session. The header row numbers saved during a rebuild are shared with CellChanged, so they hold
 * only for the layout built by the latest resync.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class CapBankCapacitorNameplatePanel : DtaLeafPanelBase,  ICellChangeListener
    {
        /// <summary>
        /// Column indexes into grid1, plus RCAPBANNER, which is also used as a column in style
        /// ranges. Several names share a value because header rows and data rows reuse the same
        /// columns; for example CKVAR and CCURRENT are both 5, and CCAPuF and CIND are both 6.
        /// </summary>
        protected const int RCAPBANNER = 1;
        protected const int CADDBUTTON = 1;
        protected const int CDESCRIPTION = 2;
        protected const int CLABELS1 = 2;
        protected const int CMFG = 3;
        protected const int CVOLTAGE = 4;
        protected const int CKVAR = 5;
        protected const int CCURRENT = 5;
        protected const int CCAPuF = 6;
        protected const int CIND = 6;
        protected const int CPF = 7;
        protected const int CDELETEBUTTON = 8;
        protected const int iDataFirst = 2;

        /// <summary>
        /// Only Phase and Neutral rows are built by this panel; Reactor appears only in the delete
        /// branch of CellChanged.
        /// </summary>
        private enum CapacitorType { Phase, Neutral, Reactor }

        /// <summary>
        /// Tag attached to each delete button so CellChanged can tell which model list and entry to
        /// remove. Idx is the entry's position in its list when the rows were built, and Id is
        /// passed to the model's use-count check.
        /// </summary>
        private class RowIdentifier
        {
            private int m_iIdx;
            private CapacitorType m_eType;
            private Guid m_oId = System.Guid.Empty;

            public int Idx
            {
                get { return m_iIdx; }
                set { m_iIdx = value; }
            }
            public CapacitorType Type
            {
                get { return m_eType; }
                set { m_eType = value; }
            }
            public Guid Id
            {
                get { return m_oId; }
                set { m_oId = value; }
            }
        }

        /// <summary>
        /// Both are assigned by DisplayCapacitorHeader during ResyncGridToModel and compared with
        /// the clicked row in CellChanged to decide which group an "ADD" click belongs to.
        /// </summary>
        private int iPhaseHeaderRow;  // this is the spreadsheet row where the "add capacitor" header row lives
        private int iNeutralHeaderRow;  // this is the spreadsheet row where the "add capacitor" header row lives

        public CapBankCapacitorNameplatePanel()
        {
            InitializeComponent();

            // Set after InitializeComponent so the panel fills its parent instead of keeping the
            // designer's fixed location and size.
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        /// <summary>
        /// InitializeGrid hides the header row and column and row 1, and freezes one row, before
        /// the banners are expanded. BuildManufacturersList runs before base.OnLoad.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitializeGrid();
            InitializeGridLiterals();

            this.ExpandTableBanners(new StyledGrid[] { grid1 });

            BuildManufacturersList();

            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            // Runs after the base layout so the grid is sized against the panel's final bounds.
            DoNewLayoutSingleSimpleGrid(grid1);
        }

        // Resync to the Model for this: Figure out desired display format & fill it in
        protected override void ResyncToModel()
        {
            // ResyncGridToModel reads m_oModel, so the model reference is refreshed before the
            // grid is rebuilt.
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(grid1, true);
        }

        /// <summary>
        /// Rebuilds every row after row 1 by appending, in order, the phase header, phase rows and
        /// a spacer, then the neutral header, neutral rows and a spacer. With 2 phase and 1 neutral
        /// capacitor, the rows are: 2 phase header, 3–4 data, 5 spacer, 6 neutral header, 7 data, 8
        /// spacer. That sets iPhaseHeaderRow to 2 and iNeutralHeaderRow to 6. The grid1 parameter
        /// hides the field of the same name.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid grid1, bool bPreserveColumnWidths)
        {
            DtaSession oSession = m_oModel.CurrentDtaSession;
            CapacitorBankNameplate oNameplate = (CapacitorBankNameplate)m_oModel.Nameplate;
            CapBankCapacitor oCapBank = oNameplate.CapBankCapacitor;

            // clear off all the rows
            grid1.RowCount = 1;

            // Populate the dataset
            DisplayCapacitorHeader(grid1, SR.CapBankCapacitorNameplate_PhaseCap,ref iPhaseHeaderRow);
            DisplayCapacitorRows(grid1, oCapBank.PhaseCapacitor, CapacitorType.Phase);

            DisplayCapacitorHeader(grid1, SR.CapBankCapacitorNameplate_CapNeutral, ref iNeutralHeaderRow);
            DisplayCapacitorRows(grid1, oCapBank.NeutralCapacitor, CapacitorType.Neutral);
        }
        #region Grid Displays
        /// <summary>
        /// Appends one row, so the new row number is the incremented RowCount, and stores it
        /// through the ref argument for later click matching.
        /// </summary>
        private void DisplayCapacitorHeader(BoundGrid oGrid, string sCapacitor, ref int iHeaderRow)
        {
            // add the "Add a row" entry
            oGrid.RowCount++;
            int iRow = oGrid.RowCount;
            iHeaderRow = iRow;

            // Format the row
            oGrid.SetBaseStyle(EGridBaseStyle.Title, GridRangeInfo.Cells(iRow, CDESCRIPTION, iRow, CPF));
            oGrid.RowStyles[iRow].HorizontalAlignment = GridHorizontalAlignment.Center;
            // Columns 1 and 8 are sunken frame cells; the add button is then placed in column 1,
            // and column 8 stays empty on header rows.
            oGrid.SetBaseStyle(EGridBaseStyle.Sunken, GridRangeInfo.Cells(iRow, RCAPBANNER, iRow, RCAPBANNER));
            oGrid.SetBaseStyle(EGridBaseStyle.Sunken, GridRangeInfo.Cells(iRow, CDELETEBUTTON, iRow, CDELETEBUTTON));

            // Add the "Add a row" button
            BuildAddaRowButton(iRow, iRow, CADDBUTTON, oGrid, LocalizedStrings.SR.CapBankCapacitorNameplate_AddRow, new string[] { "ADD" });

            // Add the headers
            oGrid[iRow, CDESCRIPTION].Text = sCapacitor;
            oGrid[iRow, CMFG].Text = SR.CapBankCapacitorNameplate_Mfg;
            oGrid[iRow, CVOLTAGE].Text = SR.CapBankCapacitorNameplate_Voltage;
            oGrid[iRow, CKVAR].Text = SR.CapBankCapacitorNameplate_kVAR;
            oGrid[iRow, CCAPuF].Text = SR.CapBankCapacitorNameplate_CapuF;
            oGrid[iRow, CPF].Text = SR.CapBankCapacitorNameplate_PF;
        }

        /// <summary>
        /// Appends one row per list entry, each with a delete button tagged by a RowIdentifier and
        /// cells bound by property name. An empty list produces only the spacer row. The bound
        /// member names are what CellChanged receives as sDataMember.
        /// </summary>
        private void DisplayCapacitorRows(BoundGrid grid1, List<CapBankCapacitorFields> cCapacitor, CapacitorType oType)
        {
            int iRow;
            for (int ix = 0; ix < cCapacitor.Count; ix++)
            {
                grid1.RowCount++;
                iRow = grid1.RowCount;

                // Format the row
                grid1.SetBaseStyle(EGridBaseStyle.Standard, GridRangeInfo.Cells(iRow, CDESCRIPTION, iRow, CPF));
                grid1.SetBaseStyle(EGridBaseStyle.Sunken, GridRangeInfo.Cells(iRow, RCAPBANNER, iRow, RCAPBANNER));
                grid1.SetBaseStyle(EGridBaseStyle.Sunken, GridRangeInfo.Cells(iRow, CDELETEBUTTON, iRow, CDELETEBUTTON));

                RowIdentifier oRowId = new RowIdentifier();
                oRowId.Idx = ix;
                oRowId.Type = oType;
                oRowId.Id = cCapacitor[ix].Id;
                SetDeleteButtons(iRow, iRow, CDELETEBUTTON, grid1, SR.CapBankCapacitorNameplate_DeleteRow, "DROP", oRowId);

                // Add the cell values
                grid1.SetTextBinding(iRow, CDESCRIPTION, this, null, cCapacitor[ix], "Description", false);
                grid1.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cell(iRow, CMFG));
                grid1.SetChoiceListBinding(iRow, CMFG, this, null, cCapacitor[ix], "MfgForDisplay", m_cManufacturers);
                grid1.SetDecimalBinding(iRow, CVOLTAGE, this, null, cCapacitor[ix], "Voltage", "0.0");
                grid1.SetDecimalBinding(iRow, CKVAR, this, null, cCapacitor[ix], "kVAR", "0.0");
                // Only the capacitance binding passes the capacitor type as its tag, which
                // CellChanged casts back to CapacitorType; the other bindings pass null.
                grid1.SetDecimalBinding(iRow, CCAPuF, this, oType, cCapacitor[ix], "CapacitanceInMicroFarads", "0.000");
                grid1.SetDecimalBinding(iRow, CPF, this, null, cCapacitor[ix], "PercentPF", "0.000");
            }

            InsertInvisibleRow(grid1);
        }


        private void InsertInvisibleRow(BoundGrid oGrid)
        {
            // Set up an extra row at the end of each session that is too thin to be seen or clicked in, but that provides a valid place for horizontal scroll bar operation
            oGrid.RowCount++;
            int iRow = oGrid.RowCount;
            oGrid.SetBaseStyle(EGridBaseStyle.Sunken, GridRangeInfo.Row(iRow));
            oGrid.SetRowHeight(iRow, iRow, 15);
        }
        #endregion

        #region data validation and error handling
        /// <summary>
        /// Dispatches on the data member of the changed cell: "ADD" and "DROP" come from the
        /// buttons, and "CapacitanceInMicroFarads" from the bound capacitance cells. bProcessed
        /// tells NotifyModelChanged whether this panel handled the change.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, Object oDataSource, String sDataMember, Object oTag, Object oNewValue, Object oOldValue)
        {
            bool bProcessed = false;
            bool fNeedToReValidate = false;
            switch (sDataMember)
            {
                case "ADD":
                    // A click on a row that matches neither stored header row adds nothing but is
                    // still marked processed.
                    if (ixRow == iPhaseHeaderRow)
                    {
                        m_oModel.CapBankAddPhaseCapacitor();
                    }
                    else if (ixRow == iNeutralHeaderRow)
                    {
                        m_oModel.CapBankAddNeutralCapacitor();
                    }
                    bProcessed = true;
                    break;
                case "DROP":
                    // The row is highlighted before any message box appears.
                    HighlightRow(grid1, ixRow);
                    RowIdentifier oRowId = (RowIdentifier)oTag;
                    // Short-circuit order matters: CapacitorInUse shows its own warning and
                    // returns true for a capacitor still in use, so the confirmation prompt is
                    // skipped. bProcessed is set even when the user answers No.
                    if (!CapacitorInUse(oRowId.Id) && 
                        (DialogResult.Yes == MessageBox.Show(SR.CapBankCapacitorNameplate_ConfirmDelete, "", System.Windows.Forms.MessageBoxButtons.YesNo)))
                    {
                        switch (oRowId.Type)
                        {
                            case CapacitorType.Phase:
                                m_oModel.CapBankRemovePhaseCapacitor(oRowId.Idx);
                                fNeedToReValidate = true;
                                break;
                            case CapacitorType.Neutral:
                                m_oModel.CapBankRemoveNeutralCapacitor(oRowId.Idx);
                                fNeedToReValidate = true;
                                break;
                            case CapacitorType.Reactor:
                                m_oModel.CapBankRemoveReactor(oRowId.Idx);
                                fNeedToReValidate = true;
                                break;
                            default:
                                break;
                        }
                    }
                    bProcessed = true;
                    break;
                case "CapacitanceInMicroFarads":  // Since the capacitance was changed, it stands to reason a recalculation should occur.
                    CapacitorType eCType = (CapacitorType)oTag;
                    fNeedToReValidate = true;
                    break;
                default:
                    break;
            }

            // Phase A is always recalculated, and phases B and C only for a three-phase nameplate.
            if (fNeedToReValidate)
            {
                CapacitorBankNameplate oNamePlate = (CapacitorBankNameplate)m_oModel.Nameplate;
                List<EPhaseDesignations> cPhases = new List<EPhaseDesignations>();
                cPhases.Add(EPhaseDesignations.PhaseA);
                if (oNamePlate.Phases == ENumPhases.Three)
                {
                    cPhases.Add(EPhaseDesignations.PhaseB);
                    cPhases.Add(EPhaseDesignations.PhaseC);
                }
                // We do not know all the sessions that had test results involving this combination of caps, so go through all the test sessions and recalculate the results
                int iOldSessionIndex = m_oModel.CurrentDtaSessionIndex;
                // Each session is selected in turn, from last to first, and every phase plan in it
                // is recalculated. For example, three sessions on a three-phase bank give nine
                // RecalculateResults calls. The originally selected session is restored
                // afterwards.
                for (int ix = m_oModel.DtaSession.Count - 1; ix >= 0; ix--)
                {
                    m_oModel.SelectDtaSession(ix);
                    foreach (EPhaseDesignations eP in cPhases)
                    {
                        new CapBankOverallTestPlan(m_oModel, eP).RecalculateResults();
                    }
                }
                m_oModel.SelectDtaSession(iOldSessionIndex);
                bProcessed = true;
            }
            NotifyModelChanged(bProcessed);
        }

        /// <summary>
        /// Row 0 and column 0 are the grid headers; row 1 carries the designer's banner and stays
        /// hidden because ResyncGridToModel starts appending at row 2. BeginUpdate and EndUpdate
        /// wrap the changes so they are applied together.
        /// </summary>
        private void InitializeGrid()
        {
            grid1.BeginUpdate();

            grid1.HideRows[0] = grid1.HideCols[0] = true;
            grid1.HideRows[1] = true;
            
            grid1.UseNewLayoutApproach = true;
            grid1.Rows.FrozenCount = 1;

            grid1.DropDownRowCount = 40;
            grid1.EndUpdate(false);
        }

        private void InitializeGridLiterals()
        {
        }

        /// <summary>
        /// Returns true when the model reports a nonzero use count for the capacitor, and shows a
        /// warning as a side effect. The caller therefore needs no message of its own.
        /// </summary>
        private bool CapacitorInUse(Guid oId)
        {
            bool fInUse = false;
            if (0 != m_oModel.GetCapBankCapacitorUseCount(oId))
            {
                fInUse = true;
                MessageBox.Show(SR.CapBankCapacitorNameplate_NoDelete, global::CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return fInUse;
        }

        /// <summary>
        /// PreserveEdits runs first so a cell still being edited reaches the model before the lists
        /// are checked. All eight checks run and their messages are concatenated, so one dialog
        /// lists every problem. Setting Cancel keeps focus in the grid until the data is corrected.
        /// </summary>
        private void grid1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PreserveEdits(grid1);
            CapacitorBankNameplate oNamePlate = (CapacitorBankNameplate)m_oModel.Nameplate;
            CapBankCapacitor oCapacitor = oNamePlate.CapBankCapacitor;
            string sMessage = "";
            bool fError = false;
            #region Check for completeness of the Nameplate fields
            // First, look for a blank Description
            if (EmptyCapacitorDescriptions(oCapacitor.PhaseCapacitor))
            {
                // Plain assignment is enough here because sMessage starts empty; the later checks
                // append.
                sMessage = SR.CapBankCapacitorNameplate_EmptyDescription(SR.CapBankCapacitorNameplate_PhaseCap);
                fError = true;
            }
            // Second, look for a duplidate Description
            if (DuplicateCapacitorDescriptions(oCapacitor.PhaseCapacitor))
            {
                sMessage += SR.CapBankCapacitorNameplate_DuplicateDescription(SR.CapBankCapacitorNameplate_PhaseCap);
                fError = true;
            }
            

            // Third, check for any empty capacitance values
            if (EmptyCapacitanceValues(oCapacitor.PhaseCapacitor))
            {
                sMessage += SR.CapBankCapacitorNameplate_EmptyCapValue(SR.CapBankCapacitorNameplate_PhaseCap);
                fError = true;
            }

            // Fourth, check for any zero capacitance values
            if (ZeroCapacitanceValues(oCapacitor.PhaseCapacitor))
            {
                sMessage += SR.CapBankCapacitorNameplate_ZeroCapValue(SR.CapBankCapacitorNameplate_PhaseCap);
                fError = true;
            }

            if (EmptyCapacitorDescriptions(oCapacitor.NeutralCapacitor))
            {
                sMessage += SR.CapBankCapacitorNameplate_EmptyDescription(SR.CapBankCapacitorNameplate_CapNeutral);
                fError = true;
            }

            if (DuplicateCapacitorDescriptions(oCapacitor.NeutralCapacitor))
            {
                sMessage += SR.CapBankCapacitorNameplate_DuplicateDescription(SR.CapBankCapacitorNameplate_CapNeutral);
                fError = true;
            }

            // Third, check for any empty capacitance values
            if (EmptyCapacitanceValues(oCapacitor.NeutralCapacitor))
            {
                sMessage += SR.CapBankCapacitorNameplate_EmptyCapValue(SR.CapBankCapacitorNameplate_CapNeutral);
                fError = true;
            }

            // Fourth, check for any zero capacitance values
            if (ZeroCapacitanceValues(oCapacitor.NeutralCapacitor))
            {
                sMessage += SR.CapBankCapacitorNameplate_ZeroCapValue(SR.CapBankCapacitorNameplate_CapNeutral);
                fError = true;
            }

            if (fError)
            {
                MessageBox.Show(SR.CapBankCapacitorNameplate_NameplateIncomplete + sMessage + SR.CapBankCapacitorNameplate_PleaseCorrectOrDelete, global::CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
            #endregion
            else
            {
                e.Cancel = false;
            }

            // The main form flag is updated on every validation, so it clears as soon as all
            // checks pass.
            DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors = (fError);
        }

        /// <summary>
        /// Returns false if no description strings are empty
        /// </summary>
        /// <param name="cList"></param>
        /// <returns></returns>
        private bool EmptyCapacitorDescriptions(List<CapBankCapacitorFields> cList)
        {
            bool fEmptyDescriptionFound = false;
            foreach (CapBankCapacitorFields oC in cList)
            {
                if (oC.Description.Trim().Length == 0)
                    fEmptyDescriptionFound = true;
                if (fEmptyDescriptionFound)
                    break;
            }

            return fEmptyDescriptionFound;
        }

        /// <summary>
        /// Returns false if no descriptions strings are duplicated
        /// </summary>
        /// <param name="cList"></param>
        /// <returns></returns>
        private bool DuplicateCapacitorDescriptions(List<CapBankCapacitorFields> cList)
        {
            bool fDuplicateDescriptionFound = false;
            List<string> cDescriptions = new List<string>();

            foreach (CapBankCapacitorFields oC in cList)
            {
                string sDescription = oC.Description.Trim();
                foreach (string sOtherDescription in cDescriptions)
                {
                    if (sDescription.Equals(sOtherDescription, StringComparison.CurrentCultureIgnoreCase))
                    {
                        fDuplicateDescriptionFound = true;
                        break;
                    }
                }
                if (fDuplicateDescriptionFound || (sDescription.Length <= 0))
                    break;
                else
                    cDescriptions.Add(sDescription);
            }

            return fDuplicateDescriptionFound;
        }

        /// <summary>
        /// A Capacitance equal to Double.MinValue is treated as not entered, which is distinct from
        /// an explicit zero.
        /// </summary>
        private bool EmptyCapacitanceValues(List<CapBankCapacitorFields> cList)
        {
            bool fEmptyFound = false;
            foreach (CapBankCapacitorFields oC in cList)
            {
                if (oC.Capacitance == Double.MinValue)
                {
                    fEmptyFound = true;
                    break;
                }
            }
            return fEmptyFound;
        }

        /// <summary>
        /// Only an exact zero matches; the Double.MinValue marker for an empty value is reported by
        /// EmptyCapacitanceValues instead.
        /// </summary>
        private bool ZeroCapacitanceValues(List<CapBankCapacitorFields> cList)
        {
            bool fZeroFound = false;
            foreach (CapBankCapacitorFields oC in cList)
            {
                if (oC.Capacitance == 0)
                {
                    fZeroFound = true;
                    break;
                }
            }
            return fZeroFound;
        }
        #endregion
    }
}
