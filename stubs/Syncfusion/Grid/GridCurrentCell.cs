// Stand-in for Syncfusion's WinForms grid current cell (Syncfusion.Windows.Forms.Grid), which no
// registry serves: the cell the user is on, its activation, editing, validation and saving.
// Written from the project's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
    public class GridCurrentCell
    {
        private readonly GridControlBase m_oGrid;
        private int m_ixRow = -1, m_ixCol = -1;
        private bool m_bActive, m_bEditing;
        private GridCellRendererBase m_oRenderer;

        internal GridCurrentCell(GridControlBase grid) { m_oGrid = grid; }

        public GridControlBase Grid { get { return m_oGrid; } }
        public int RowIndex { get { return m_ixRow; } }
        public int ColIndex { get { return m_ixCol; } }
        public bool IsActive { get { return m_bActive; } }
        public bool IsEditing { get { return m_bEditing; } }
        public bool HasCurrentCell { get { return m_ixRow >= 0 && m_ixCol >= 0; } }
        public bool IsModified { get { return m_oRenderer != null && m_oRenderer.IsModified; } }
        public bool HasControlFocus { get { return m_bEditing && m_oRenderer?.Control != null && m_oRenderer.Control.ContainsFocus; } }
        public GridRangeInfo RangeInfo { get { return HasCurrentCell ? GridRangeInfo.Cell(m_ixRow, m_ixCol) : GridRangeInfo.Empty; } }
        public bool IsInMoveTo { get; private set; }
        public int MoveToRowIndex { get; private set; } = -1;
        public int MoveToColIndex { get; private set; } = -1;
        public string ErrorMessage { get; set; }

        /// <summary>The renderer of the current cell.</summary>
        public GridCellRendererBase Renderer
        {
            get
            {
                if (m_oRenderer != null)
                    return m_oRenderer;
                return HasCurrentCell ? m_oGrid.GetCellRenderer(m_ixRow, m_ixCol) : null;
            }
        }

        public bool MoveTo(int rowIndex, int colIndex) { return MoveTo(rowIndex, colIndex, GridSetCurrentCellOptions.ScrollInView); }

        /// <summary>Moves to the top left cell of the range.</summary>
        public bool MoveTo(GridRangeInfo oRange) { return MoveTo(oRange.Top, oRange.Left); }

        public bool MoveTo(int rowIndex, int colIndex, GridSetCurrentCellOptions options) { return MoveTo(rowIndex, colIndex, options, false); }

        /// <summary>Leaves the current cell (saving its edit) and activates the new one; false when validation or a handler refuses.</summary>
        public bool MoveTo(int rowIndex, int colIndex, GridSetCurrentCellOptions options, bool bForceRefresh)
        {
            // This stub never reads bForceRefresh, so moving to the cell that is already active
            // returns true without reinitializing its renderer, where Syncfusion's grid refreshes
            // the current cell when a refresh is forced.
            if (m_bActive && rowIndex == m_ixRow && colIndex == m_ixCol)
                return true;
            // ForceCurrentCellMoveTo moves on even when the edit is refused, dropping it.
            if (!Deactivate(false) && !(m_oGrid.ForceCurrentCellMoveTo && Deactivate(true)))
                return false;
            if (rowIndex < 0 || colIndex < 0 || rowIndex > m_oGrid.RowCount || colIndex > m_oGrid.ColCount)
            {
                m_ixRow = m_ixCol = -1;
                m_oRenderer = null;
                m_oGrid.Invalidate();
                return rowIndex < 0 || colIndex < 0;
            }
            IsInMoveTo = true;
            MoveToRowIndex = rowIndex;
            MoveToColIndex = colIndex;
            try
            {
                GridRangeInfo cell = GridRangeInfo.Cell(rowIndex, colIndex);
                // A cancel refuses only the selection that follows the current cell (none is made here), not the move.
                m_oGrid.RaiseSelectionChanging(cell, cell, GridSelectionReason.CurrentCell);
                GridCurrentCellActivatingEventArgs e = new GridCurrentCellActivatingEventArgs(rowIndex, colIndex);
                m_oGrid.RaiseCurrentCellActivating(e);
                if (e.Cancel)
                    return false;
            }
            finally
            {
                IsInMoveTo = false;
            }
            m_ixRow = rowIndex;
            m_ixCol = colIndex;
            m_bActive = true;
            m_oRenderer = m_oGrid.GetCellRenderer(rowIndex, colIndex);
            m_oRenderer.Initialize(rowIndex, colIndex);
            if ((options & GridSetCurrentCellOptions.ScrollInView) != 0)
                m_oGrid.ScrollCellInView(rowIndex, colIndex);
            if ((options & GridSetCurrentCellOptions.SetFocus) != 0 && !m_oGrid.ContainsFocus)
                m_oGrid.Focus();
            m_oGrid.Invalidate();
            return true;
        }

        public bool Activate(int rowIndex, int colIndex) { return MoveTo(rowIndex, colIndex); }
        public bool Activate(int rowIndex, int colIndex, GridSetCurrentCellOptions options) { return MoveTo(rowIndex, colIndex, options); }

        public bool MoveDown() { return m_oGrid.ProcessNavigationKey(Keys.Down); }
        public bool MoveRight() { return m_oGrid.ProcessNavigationKey(Keys.Right); }

        /// <summary>Leaves the current cell; unless bDiscardChanges, its edit is validated and saved first.</summary>
        public bool Deactivate(bool bDiscardChanges)
        {
            if (!m_bActive)
                return true;
            CancelEventArgs ce = new CancelEventArgs();
            m_oGrid.RaiseCurrentCellDeactivating(ce);
            if (ce.Cancel)
                return false;
            if (m_bEditing)
            {
                if (!bDiscardChanges && !SaveEdit())
                    return false;
                m_oRenderer.EndEdit();
            }
            m_bActive = false;
            m_oRenderer = null;
            m_oGrid.RaiseCurrentCellDeactivated(new GridCurrentCellDeactivatedEventArgs(m_ixRow, m_ixCol));
            m_oGrid.Invalidate();
            return true;
        }

        public bool BeginEdit() { return BeginEdit(true, Point.Empty); }

        public bool BeginEdit(bool bSelectAll) { return BeginEdit(bSelectAll, Point.Empty); }

        internal bool BeginEdit(bool bSelectAll, Point ptCaret)
        {
            if (!m_bActive)
                return false;
            if (m_bEditing)
                return true;
            GridStyleInfo style = m_oGrid[m_ixRow, m_ixCol];
            if (!style.Enabled || style.ReadOnly || m_oGrid.Model.ReadOnly)
                return false;
            m_oRenderer.BeginEdit(bSelectAll, ptCaret);
            return m_bEditing;
        }

        internal void SetEditing(bool bEditing)
        {
            m_bEditing = bEditing;
            m_oGrid.Invalidate();
        }

        /// <summary>Saves the edit and closes the editing control; the cell stays current.</summary>
        public bool EndEdit()
        {
            if (!m_bEditing)
                return true;
            if (!SaveEdit())
                return false;
            m_oRenderer.EndEdit();
            return true;
        }

        /// <summary>Drops the edit and closes the editing control.</summary>
        public void CancelEdit()
        {
            if (!m_bEditing)
                return;
            m_oRenderer.IsModified = false;
            m_oRenderer.EndEdit();
        }

        /// <summary>Validates and saves the edit; editing goes on.</summary>
        public bool ConfirmChanges() { return !m_bEditing || SaveEdit(); }

        public bool Validate()
        {
            if (m_oRenderer == null || !m_oRenderer.IsModified)
                return true;
            CancelEventArgs ve = new CancelEventArgs();
            m_oGrid.RaiseCurrentCellValidating(ve);
            return !ve.Cancel;
        }

        private bool SaveEdit()
        {
            if (m_oRenderer == null || !m_oRenderer.IsModified)
                return true;
            if (!Validate())
                return false;
            object old = m_oGrid[m_ixRow, m_ixCol].CellValue;
            if (!m_oRenderer.SaveChanges())
                return false;
            CancelEventArgs ae = new CancelEventArgs();
            m_oGrid.RaiseCurrentCellAcceptedChanges(ae);
            if (ae.Cancel)
            {
                bool ignore = m_oGrid.IgnoreReadOnly;
                m_oGrid.IgnoreReadOnly = true;
                m_oGrid[m_ixRow, m_ixCol].CellValue = old;
                m_oGrid.IgnoreReadOnly = ignore;
                return false;
            }
            m_oRenderer.IsModified = false;
            return true;
        }

        /// <summary>Moves the editing control to the cell after scrolling or resizing.</summary>
        internal void PlaceControl()
        {
            if (m_bEditing && m_oRenderer != null)
                m_oRenderer.PlaceControl();
        }
    }
}
