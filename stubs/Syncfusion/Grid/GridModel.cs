// Stand-in for Syncfusion's WinForms grid model (Syncfusion.Windows.Forms.Grid), which no registry
// serves: the cells (GridData), row and column counts, sizes, hidden and frozen rows/columns,
// covered ranges, base styles, selections, clipboard, options. Written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>The styles set on single cells, by row and column.</summary>
    [Serializable]
    public class GridData
    {
        private Dictionary<long, GridStyleInfoStore> m_cCells = new Dictionary<long, GridStyleInfoStore>();

        public int RowCount { get; set; }
        public int ColCount { get; set; }

        private static long Key(int r, int c) { return ((long)r << 32) | (uint)c; }

        public GridStyleInfoStore this[int row, int col]
        {
            get { return GetStore(row, col); }
            set
            {
                if (value == null)
                    m_cCells.Remove(Key(row, col));
                else
                    m_cCells[Key(row, col)] = value;
            }
        }

        internal GridStyleInfoStore GetStore(int row, int col)
        {
            GridStyleInfoStore s;
            return m_cCells.TryGetValue(Key(row, col), out s) ? s : null;
        }

        internal GridStyleInfoStore GetOrCreate(int row, int col)
        {
            GridStyleInfoStore s = GetStore(row, col);
            if (s == null)
                m_cCells[Key(row, col)] = s = new GridStyleInfoStore();
            return s;
        }

        /// <summary>Moves cells: each row (or column) index i is mapped to fnMap(i); null drops the cell.</summary>
        private void Remap(bool bRows, Func<int, int?> fnMap)
        {
            Dictionary<long, GridStyleInfoStore> moved = new Dictionary<long, GridStyleInfoStore>();
            foreach (KeyValuePair<long, GridStyleInfoStore> kv in m_cCells)
            {
                int r = (int)(kv.Key >> 32), c = (int)(uint)kv.Key;
                int? n = fnMap(bRows ? r : c);
                if (n.HasValue)
                    moved[bRows ? Key(n.Value, c) : Key(r, n.Value)] = kv.Value;
            }
            m_cCells = moved;
        }

        public void InsertRows(int rowIndex, int count)
        {
            Remap(true, i => i >= rowIndex ? i + count : i);
            RowCount += count;
        }

        public void InsertCols(int colIndex, int count)
        {
            Remap(false, i => i >= colIndex ? i + count : i);
            ColCount += count;
        }

        public void RemoveRows(int fromRow, int toRow)
        {
            int n = toRow - fromRow + 1;
            Remap(true, i => i < fromRow ? i : i > toRow ? i - n : (int?)null);
            RowCount = Math.Max(0, RowCount - n);
        }

        public void RemoveCols(int fromCol, int toCol)
        {
            int n = toCol - fromCol + 1;
            Remap(false, i => i < fromCol ? i : i > toCol ? i - n : (int?)null);
            ColCount = Math.Max(0, ColCount - n);
        }
    }

    /// <summary>Heights of rows or widths of columns, by index.</summary>
    public class GridRowColSizeIndexer
    {
        private readonly GridModel m_oModel;
        private readonly bool m_bRows;
        internal Dictionary<int, int> m_cSizes = new Dictionary<int, int>();
        private int m_iDefault;

        internal GridRowColSizeIndexer(GridModel model, bool bRows, int iDefault)
        {
            m_oModel = model;
            m_bRows = bRows;
            m_iDefault = iDefault;
        }

        public int DefaultSize
        {
            get { return m_iDefault; }
            set { m_iDefault = value; m_oModel.OnSizesChanged(m_bRows, 0, m_bRows ? m_oModel.RowCount : m_oModel.ColCount); }
        }

        public int this[int index]
        {
            get
            {
                int s;
                return m_cSizes.TryGetValue(index, out s) ? s : m_iDefault;
            }
            set
            {
                m_cSizes[index] = Math.Max(0, value);
                m_oModel.OnSizesChanged(m_bRows, index, index);
            }
        }

        public void SetRange(int from, int to, int size)
        {
            for (int i = from; i <= to; i++)
                m_cSizes[i] = size;
            m_oModel.OnSizesChanged(m_bRows, from, to);
        }

        /// <summary>Total size of from..to, hidden ones not counted.</summary>
        public int GetTotal(int from, int to)
        {
            GridModelHideRowColsIndexer hidden = m_bRows ? m_oModel.HideRows : m_oModel.HideCols;
            int t = 0;
            for (int i = from; i <= to; i++)
                if (!hidden[i])
                    t += this[i];
            return t;
        }

        public void ResizeToFit(GridRangeInfo range) { ResizeToFit(range, GridResizeToFitOptions.None); }

        /// <summary>Sizes the rows (or columns) of range to fit the text of their cells.</summary>
        public void ResizeToFit(GridRangeInfo range, GridResizeToFitOptions options)
        {
            GridRangeInfo cells = range.ExpandRange(0, 0, m_oModel.RowCount, m_oModel.ColCount);
            int from = m_bRows ? cells.Top : cells.Left, to = m_bRows ? cells.Bottom : cells.Right;
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int i = from; i <= to; i++)
                {
                    int best = 0;
                    int oFrom = m_bRows ? cells.Left : cells.Top, oTo = m_bRows ? cells.Right : cells.Bottom;
                    for (int j = oFrom; j <= oTo; j++)
                    {
                        int r = m_bRows ? i : j, c = m_bRows ? j : i;
                        if ((j == 0 && (options & GridResizeToFitOptions.IncludeHeaders) == 0) || (m_bRows ? m_oModel.HideCols[c] : m_oModel.HideRows[r]))
                            continue;
                        GridStyleInfo style = m_oModel[r, c];
                        int width = m_bRows ? m_oModel.ColWidths[c] : int.MaxValue / 4;
                        Size s = m_oModel.CellModels.Get(style.CellType).QueryPreferredClientSize(g, r, c, style, m_bRows ? GridQueryBounds.Height : GridQueryBounds.Width, width);
                        best = Math.Max(best, m_bRows ? s.Height : s.Width);
                    }
                    if (best > 0)
                        m_cSizes[i] = best;
                }
            }
            m_oModel.OnSizesChanged(m_bRows, from, to);
        }
    }

    /// <summary>Hidden rows or columns, by index.</summary>
    public class GridModelHideRowColsIndexer
    {
        private readonly GridModel m_oModel;
        private readonly bool m_bRows;
        internal HashSet<int> m_cHidden = new HashSet<int>();

        internal GridModelHideRowColsIndexer(GridModel model, bool bRows)
        {
            m_oModel = model;
            m_bRows = bRows;
        }

        public bool this[int index]
        {
            get { return m_cHidden.Contains(index); }
            set
            {
                if (value ? m_cHidden.Add(index) : m_cHidden.Remove(index))
                    m_oModel.OnSizesChanged(m_bRows, index, index);
            }
        }

        public void SetRange(int from, int to, bool hide)
        {
            for (int i = from; i <= to; i++)
                if (hide) m_cHidden.Add(i); else m_cHidden.Remove(i);
            m_oModel.OnSizesChanged(m_bRows, from, to);
        }
    }

    /// <summary>Row or column operations of the model (frozen and header counts, hiding, inserting, removing).</summary>
    public class GridModelRowColOperations
    {
        private readonly GridModel m_oModel;
        private readonly bool m_bRows;
        private int m_icFrozen;

        internal GridModelRowColOperations(GridModel model, bool bRows)
        {
            m_oModel = model;
            m_bRows = bRows;
        }

        /// <summary>Rows (columns) 1..FrozenCount stay in view when the grid scrolls; 0 is the header.</summary>
        public int FrozenCount
        {
            get { return m_icFrozen; }
            set { m_icFrozen = Math.Max(0, value); m_oModel.RaiseStyleChanged(); }
        }

        public GridModelHideRowColsIndexer Hidden { get { return m_bRows ? m_oModel.HideRows : m_oModel.HideCols; } }

        public int DefaultSize
        {
            get { return (m_bRows ? m_oModel.RowHeights : m_oModel.ColWidths).DefaultSize; }
            set { (m_bRows ? m_oModel.RowHeights : m_oModel.ColWidths).DefaultSize = value; }
        }

        public void InsertRange(int index, int count)
        {
            // Inserting here raises no RowsInserted or ColsInserted event on the model, unlike
            // Syncfusion's model.
            m_oModel.InsertRowsCols(m_bRows, index, count);
        }

        public void RemoveRange(int from, int to)
        {
            if (to < from)
                return;
            // Removing here raises no RowsRemoved or ColsRemoved event on the model, unlike
            // Syncfusion's model.
            m_oModel.RemoveRowsCols(m_bRows, from, to);
        }
    }

    /// <summary>Ranges shown as one cell; the top-left cell's style is drawn over the whole range.</summary>
    public class GridModelCoveredRanges : GridRangeInfoList
    {
        internal GridModel m_oModel;

        public new int Add(GridRangeInfo range)
        {
            int i = base.Add(range);
            m_oModel?.RaiseStyleChanged();
            return i;
        }

        public new void AddRange(GridRangeInfo[] ranges)
        {
            foreach (GridRangeInfo r in ranges)
                base.Add(r);
            m_oModel?.RaiseStyleChanged();
        }

        public new void Remove(GridRangeInfo range)
        {
            base.Remove(range);
            m_oModel?.RaiseStyleChanged();
        }

        public new void Clear()
        {
            base.Clear();
            m_oModel?.RaiseStyleChanged();
        }

        /// <summary>Moves the ranges with their rows (or columns); a range whose first or last one is removed goes.</summary>
        internal void Remap(bool bRows, Func<int, int?> fnMap)
        {
            GridRangeInfo[] aRanges = new GridRangeInfo[Count];
            InnerList.CopyTo(aRanges);
            InnerList.Clear();
            foreach (GridRangeInfo r in aRanges)
            {
                int? from = fnMap(bRows ? r.Top : r.Left), to = fnMap(bRows ? r.Bottom : r.Right);
                if (from.HasValue && to.HasValue)
                    InnerList.Add(bRows ? GridRangeInfo.Cells(from.Value, r.Left, to.Value, r.Right) : GridRangeInfo.Cells(r.Top, from.Value, r.Bottom, to.Value));
            }
        }

        /// <summary>The covered range holding the cell, or Empty.</summary>
        public GridRangeInfo FindRange(int row, int col)
        {
            foreach (GridRangeInfo r in InnerList)
                if (r.Contains(row, col))
                    return r;
            return GridRangeInfo.Empty;
        }

        public bool Find(int row, int col, out GridRangeInfo range)
        {
            range = FindRange(row, col);
            return !range.IsEmpty;
        }
    }

    public class GridModelOptions
    {
        public GridWrapCellBehavior WrapCellBehavior { get; set; }
        public GridCellActivateAction ActivateCurrentCellBehavior { get; set; } = GridCellActivateAction.ClickOnCell | GridCellActivateAction.SelectAll;
        public GridSelectionFlags AllowSelection { get; set; } = GridSelectionFlags.Default;
        public SelectionMode ListBoxSelectionMode { get; set; } = SelectionMode.None;
        public GridClickedOnDisabledCellBehavior ClickedOnDisabledCellBehavior { get; set; }
        public GridResizeCellsBehavior ResizeColsBehavior { get; set; } = GridResizeCellsBehavior.Default;
        public GridResizeCellsBehavior ResizeRowsBehavior { get; set; } = GridResizeCellsBehavior.Default;
        public bool ExcelLikeCurrentCell { get; set; }
        public GridControllerOptions ControllerOptions { get; set; } = GridControllerOptions.All;
    }

    public class GridModelProperties
    {
        private readonly GridModel m_oModel;
        private Color m_oBackgroundColor = SystemColors.AppWorkspace;

        internal GridModelProperties(GridModel model) { m_oModel = model; }

        /// <summary>The colour outside the cells.</summary>
        public Color BackgroundColor
        {
            get { return m_oBackgroundColor; }
            set { m_oBackgroundColor = value; m_oModel.RaiseStyleChanged(); }
        }

        public Color GridLineColor { get; set; } = SystemColors.ControlDark;
        public bool DisplayHorizontalLines { get; set; } = true;
        public bool DisplayVerticalLines { get; set; } = true;
        public bool MarkColHeader { get; set; } = true;
        public bool MarkRowHeader { get; set; } = true;
    }

    /// <summary>The cell types by name.</summary>
    public class GridCellModelCollection
    {
        private readonly Dictionary<string, GridCellModelBase> m_cModels = new Dictionary<string, GridCellModelBase>(StringComparer.OrdinalIgnoreCase);

        public void Add(string name, GridCellModelBase model) { m_cModels[name] = model; }

        public bool ContainsKey(string name) { return name != null && m_cModels.ContainsKey(name); }

        public GridCellModelBase this[string name]
        {
            get { GridCellModelBase m; return name != null && m_cModels.TryGetValue(name, out m) ? m : null; }
            set { m_cModels[name] = value; }
        }

        /// <summary>The model of the cell type; unknown names are drawn and edited as text boxes.</summary>
        internal GridCellModelBase Get(string name)
        {
            return this[name] ?? this["TextBox"];
        }
    }

    /// <summary>Styles by row or column index (RowStyles, ColStyles).</summary>
    public class GridStyleInfoIndexer
    {
        private readonly GridModel m_oModel;
        private readonly int m_iKind;
        internal Dictionary<int, GridStyleInfoStore> m_cStores = new Dictionary<int, GridStyleInfoStore>();

        internal GridStyleInfoIndexer(GridModel model, int iKind)
        {
            m_oModel = model;
            m_iKind = iKind;
        }

        internal GridStyleInfoStore GetStore(int index)
        {
            GridStyleInfoStore s;
            return m_cStores.TryGetValue(index, out s) ? s : null;
        }

        internal GridStyleInfoStore GetOrCreate(int index)
        {
            GridStyleInfoStore s = GetStore(index);
            if (s == null)
                m_cStores[index] = s = new GridStyleInfoStore();
            return s;
        }

        public GridStyleInfo this[int index]
        {
            get { return GridStyleInfo.ForRowColTable(m_oModel, GetOrCreate(index), m_iKind); }
        }

        internal void Remap(Func<int, int?> fnMap)
        {
            Dictionary<int, GridStyleInfoStore> moved = new Dictionary<int, GridStyleInfoStore>();
            foreach (KeyValuePair<int, GridStyleInfoStore> kv in m_cStores)
            {
                int? n = fnMap(kv.Key);
                if (n.HasValue)
                    moved[n.Value] = kv.Value;
            }
            m_cStores = moved;
        }
    }

    /// <summary>The grid's data and settings, shared by the controls that show it.</summary>
    public class GridModel
    {
        internal readonly List<GridControlBase> m_cViews = new List<GridControlBase>();
        private int m_icUpdate;
        private readonly GridStyleInfoStore m_oTableStore = new GridStyleInfoStore();
        /// <summary>The font and text colour of the control showing the grid, for cells that set none.</summary>
        private readonly GridStyleInfoStore m_oViewStore = new GridStyleInfoStore();

        public GridModel()
        {
            Data = new GridData { RowCount = 10, ColCount = 10 };
            RowHeights = new GridRowColSizeIndexer(this, true, 20);
            ColWidths = new GridRowColSizeIndexer(this, false, 65);
            HideRows = new GridModelHideRowColsIndexer(this, true);
            HideCols = new GridModelHideRowColsIndexer(this, false);
            Rows = new GridModelRowColOperations(this, true);
            Cols = new GridModelRowColOperations(this, false);
            CoveredRanges = new GridModelCoveredRanges { m_oModel = this };
            BanneredRanges = new GridModelCoveredRanges { m_oModel = this };
            RowStyles = new GridStyleInfoIndexer(this, 0);
            ColStyles = new GridStyleInfoIndexer(this, 1);
            Selections = new GridModelSelections(this);
            CutPaste = new GridModelCutPaste(this);
            Options = new GridModelOptions();
            Properties = new GridModelProperties(this);
            BaseStylesMap = CreateBaseStyles();
            CellModels = new GridCellModelCollection();
            CellModels.Add("TextBox", new GridTextBoxCellModel(this));
            CellModels.Add("OriginalTextBox", new GridTextBoxCellModel(this));
            CellModels.Add("Static", new GridStaticCellModel(this));
            CellModels.Add("Header", new GridHeaderCellModel(this));
            CellModels.Add("ColumnHeaderCell", new GridHeaderCellModel(this));
            CellModels.Add("RowHeaderCell", new GridHeaderCellModel(this));
            CellModels.Add("Image", new GridStaticCellModel(this));
            CellModels.Add("CheckBox", new GridCheckBoxCellModel(this));
            CellModels.Add("ComboBox", new GridComboBoxCellModel(this));
            CellModels.Add("NumericUpDown", new GridNumericUpDownCellModel(this));
            CellModels.Add("PushButton", new GridPushButtonCellModel(this));
            CellModels.Add("Control", new GridGenericControlCellModel(this));
        }

        private static GridBaseStylesMap CreateBaseStyles()
        {
            GridBaseStylesMap map = new GridBaseStylesMap();
            map.Add(new GridBaseStyle { Name = "Standard" });
            GridBaseStyle header = new GridBaseStyle { Name = "Header" };
            header.StyleInfo.CellType = "Header";
            header.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(SystemColors.Control);
            header.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            header.StyleInfo.VerticalAlignment = GridVerticalAlignment.Middle;
            header.StyleInfo.Enabled = false;
            map.Add(header);
            GridBaseStyle rowHeader = new GridBaseStyle { Name = "Row Header" };
            rowHeader.StyleInfo.BaseStyle = "Header";
            map.Add(rowHeader);
            GridBaseStyle colHeader = new GridBaseStyle { Name = "Column Header" };
            colHeader.StyleInfo.BaseStyle = "Header";
            map.Add(colHeader);
            return map;
        }

        public GridData Data { get; }
        public GridBaseStylesMap BaseStylesMap { get; set; }
        public GridCellModelCollection CellModels { get; }
        public GridRowColSizeIndexer RowHeights { get; }
        public GridRowColSizeIndexer ColWidths { get; }
        public GridModelHideRowColsIndexer HideRows { get; }
        public GridModelHideRowColsIndexer HideCols { get; }
        public GridModelRowColOperations Rows { get; }
        public GridModelRowColOperations Cols { get; }
        public GridModelCoveredRanges CoveredRanges { get; }
        public GridModelCoveredRanges BanneredRanges { get; }
        public GridStyleInfoIndexer RowStyles { get; }
        public GridStyleInfoIndexer ColStyles { get; }
        public GridModelSelections Selections { get; }
        public GridModelCutPaste CutPaste { get; }
        public GridModelOptions Options { get; }
        public GridModelProperties Properties { get; }

        /// <summary>While true, writes reach cells made ReadOnly themselves (see GetCellWriteStore).</summary>
        public bool IgnoreReadOnly { get; set; }
        /// <summary>The user cannot edit any cell.</summary>
        public bool ReadOnly { get; set; }

        /// <summary>The number of rows; lowering it removes the rows beyond (cells, sizes, covered ranges).</summary>
        public int RowCount
        {
            get { return Data.RowCount; }
            set
            {
                if (value < Data.RowCount)
                    RemoveRowsCols(true, Math.Max(0, value) + 1, Data.RowCount);
                Data.RowCount = Math.Max(0, value);
                RaiseStyleChanged();
            }
        }

        public int ColCount
        {
            get { return Data.ColCount; }
            set
            {
                if (value < Data.ColCount)
                    RemoveRowsCols(false, Math.Max(0, value) + 1, Data.ColCount);
                Data.ColCount = Math.Max(0, value);
                RaiseStyleChanged();
            }
        }

        /// <summary>
        /// The style is built only from what is stored on the cell, its row, its column, the table
        /// and the base styles. No QueryCellInfo event is raised, unlike Syncfusion's model, where
        /// reading a cell lets a handler supply or change its style.
        /// </summary>
        public GridStyleInfo this[int row, int col] { get { return GridStyleInfo.ForCell(this, row, col); } }

        internal GridControlBase ActiveGridView
        {
            get
            {
                foreach (GridControlBase v in m_cViews)
                    if (v.Focused || v.ContainsFocus)
                        return v;
                return m_cViews.Count > 0 ? m_cViews[0] : null;
            }
        }

        // ---- how a cell's style is put together ----

        internal IEnumerable<StyleInfoStore> GetCellChain(int row, int col)
        {
            GridStyleInfoStore cell = Data.GetStore(row, col);
            if (cell != null)
                foreach (StyleInfoStore s in WithBase(cell))
                    yield return s;
            // A base style named on the cell itself takes the place of its row's and column's (a
            // Standard value cell in an Invisible column is editable); their own values still fill in.
            bool bOwnBase = !string.IsNullOrEmpty(cell?.GetValue(GridStyleInfoStore.BaseStyle) as string);
            GridStyleInfoStore rowStore = RowStyles.GetStore(row);
            if (rowStore != null)
                foreach (StyleInfoStore s in bOwnBase ? new StyleInfoStore[] { rowStore } : WithBase(rowStore))
                    yield return s;
            GridStyleInfoStore colStore = ColStyles.GetStore(col);
            if (colStore != null)
                foreach (StyleInfoStore s in bOwnBase ? new StyleInfoStore[] { colStore } : WithBase(colStore))
                    yield return s;
            foreach (StyleInfoStore s in WithBase(m_oTableStore))
                yield return s;
            if (row == 0 || col == 0)
                foreach (StyleInfoStore s in BaseStylesMap.GetBaseChain(row == 0 && col == 0 ? "Header" : row == 0 ? "Column Header" : "Row Header", null))
                    yield return s;
            foreach (StyleInfoStore s in BaseStylesMap.GetBaseChain("Standard", null))
                yield return s;
            yield return m_oViewStore;
            yield return GridStyleInfo.DefaultStore;
        }

        private IEnumerable<StyleInfoStore> WithBase(StyleInfoStore s)
        {
            yield return s;
            foreach (StyleInfoStore b in BaseStylesMap.GetBaseChain(s.GetValue(GridStyleInfoStore.BaseStyle) as string, s))
                yield return b;
        }

        /// <summary>The store a cell's style is written to; null refuses the write. ReadOnly set on the
        /// cell itself (SetCellReadOnly, SetCellDisabled, a designer range style) refuses the program's
        /// writes too unless IgnoreReadOnly is set; a ReadOnly the cell takes from a base style (Header,
        /// Invisible, ReadOnly...), its row or column keeps only the user out (the program writes its
        /// labels and buttons there).</summary>
        internal StyleInfoStore GetCellWriteStore(int row, int col)
        {
            if (!IgnoreReadOnly && Equals(Data.GetStore(row, col)?.GetValue(GridStyleInfoStore.ReadOnly), true))
                return null;
            return Data.GetOrCreate(row, col);
        }

        /// <summary>Applies changes to every cell of range (rows, columns and the table keep a style of their own).</summary>
        public void ChangeCells(GridRangeInfo range, GridStyleInfo changes, StyleModifyType modifyType)
        {
            // In this stub, ChangeCells writes straight into the stores and raises no SaveCellInfo
            // event, unlike Syncfusion's model, where handlers see each cell change.
            if (range == null || range.IsEmpty || changes == null)
                return;
            StyleInfoStore src = changes.ChangesStore();
            switch (range.RangeType)
            {
                case GridRangeInfoType.Rows:
                    for (int r = range.Top; r <= range.Bottom; r++)
                        RowStyles.GetOrCreate(r).ModifyStyle(src, modifyType);
                    break;
                case GridRangeInfoType.Cols:
                    for (int c = range.Left; c <= range.Right; c++)
                        ColStyles.GetOrCreate(c).ModifyStyle(src, modifyType);
                    break;
                case GridRangeInfoType.Table:
                    m_oTableStore.ModifyStyle(src, modifyType);
                    break;
                default:
                    for (int r = range.Top; r <= range.Bottom; r++)
                        for (int c = range.Left; c <= range.Right; c++)
                        {
                            GetCellWriteStore(r, c)?.ModifyStyle(src, modifyType);
                        }
                    break;
            }
            RaiseStyleChanged();
        }

        public void ChangeCells(GridRangeInfo range, GridStyleInfo changes) { ChangeCells(range, changes, StyleModifyType.Override); }

        /// <summary>Clears the values (and with bClearStyle the whole styles) of the cells in range.</summary>
        public void ClearCells(GridRangeInfo range, bool bClearStyle)
        {
            GridRangeInfo cells = range.ExpandRange(0, 0, RowCount, ColCount);
            for (int r = cells.Top; r <= cells.Bottom; r++)
                for (int c = cells.Left; c <= cells.Right; c++)
                {
                    GridStyleInfoStore s = Data.GetStore(r, c);
                    if (s == null || (!IgnoreReadOnly && this[r, c].ReadOnly))
                        continue;
                    if (bClearStyle)
                        Data[r, c] = null;
                    else
                        s.ResetValue(GridStyleInfoStore.CellValue);
                }
            RaiseStyleChanged();
        }

        public void ClearCells(GridRangeInfoList ranges, bool bClearStyle)
        {
            foreach (GridRangeInfo r in ranges)
                ClearCells(r, bClearStyle);
        }

        internal void SetViewFont(Font font)
        {
            m_oViewStore.SetValue(GridStyleInfoStore.Font, new GridFontInfo(font).Store);
            RaiseStyleChanged();
        }

        internal void SetViewTextColor(Color color)
        {
            m_oViewStore.SetValue(GridStyleInfoStore.TextColor, color);
            RaiseStyleChanged();
        }

        // ---- rows and columns ----

        internal void InsertRowsCols(bool bRows, int index, int count)
        {
            Func<int, int?> map = i => i >= index ? i + count : i;
            if (bRows) Data.InsertRows(index, count); else Data.InsertCols(index, count);
            Remap(bRows, map);
        }

        internal void RemoveRowsCols(bool bRows, int from, int to)
        {
            int n = to - from + 1;
            Func<int, int?> map = i => i < from ? i : i > to ? i - n : (int?)null;
            if (bRows) Data.RemoveRows(from, to); else Data.RemoveCols(from, to);
            Remap(bRows, map);
        }

        private void Remap(bool bRows, Func<int, int?> map)
        {
            GridRowColSizeIndexer sizes = bRows ? RowHeights : ColWidths;
            Dictionary<int, int> s = new Dictionary<int, int>();
            foreach (KeyValuePair<int, int> kv in sizes.m_cSizes)
            {
                int? n = map(kv.Key);
                if (n.HasValue)
                    s[n.Value] = kv.Value;
            }
            sizes.m_cSizes = s;
            GridModelHideRowColsIndexer hidden = bRows ? HideRows : HideCols;
            HashSet<int> h = new HashSet<int>();
            foreach (int i in hidden.m_cHidden)
            {
                int? n = map(i);
                if (n.HasValue)
                    h.Add(n.Value);
            }
            hidden.m_cHidden = h;
            (bRows ? RowStyles : ColStyles).Remap(map);
            CoveredRanges.Remap(bRows, map);
            BanneredRanges.Remap(bRows, map);
            OnSizesChanged(bRows, 0, bRows ? RowCount : ColCount);
        }

        // ---- updates ----

        public void BeginUpdate() { m_icUpdate++; }

        public void EndUpdate()
        {
            if (m_icUpdate > 0)
                m_icUpdate--;
            RaiseStyleChanged();
        }

        internal void RaiseStyleChanged()
        {
            if (m_icUpdate > 0)
                return;
            foreach (GridControlBase v in m_cViews)
                v.OnModelChanged();
        }

        /// <summary>
        /// Size and hidden-state changes reach only the attached controls. This stub raises no
        /// RowHeightsChanged or ColWidthsChanged event on the model, unlike Syncfusion.
        /// </summary>
        internal void OnSizesChanged(bool bRows, int from, int to)
        {
            foreach (GridControlBase v in m_cViews)
                v.OnModelSizesChanged(bRows, from, to);
        }
    }

    /// <summary>The selected ranges of the grid.</summary>
    public class GridModelSelections
    {
        private readonly GridModel m_oModel;

        internal GridModelSelections(GridModel model)
        {
            m_oModel = model;
            Ranges = new GridRangeInfoList();
        }

        public GridRangeInfoList Ranges { get; }
        public int Count { get { return Ranges.Count; } }

        /// <summary>Adds or removes range (bReplace: range becomes the only selection); false when a handler cancels.</summary>
        internal bool Change(GridRangeInfo range, GridRangeInfo clickRange, bool bAdd, GridSelectionReason reason, bool bReplace = false)
        {
            GridControlBase view = m_oModel.ActiveGridView;
            if (view != null && !view.RaiseSelectionChanging(range, clickRange, reason))
                return false;
            if (bReplace)
                Ranges.Clear();
            if (range.IsEmpty && !bAdd)
                Ranges.Clear();
            else if (bAdd)
            {
                if (!Ranges.Contains(range))
                    Ranges.Add(range);
            }
            else
                Ranges.Remove(range);
            view?.RaiseSelectionChanged(range, reason);
            m_oModel.RaiseStyleChanged();
            return true;
        }

        public void Add(GridRangeInfo range) { Change(range, range, true, GridSelectionReason.NotSet); }

        public void Remove(GridRangeInfo range) { Change(range, range, false, GridSelectionReason.NotSet); }

        public void Clear()
        {
            if (Ranges.Count > 0)
                Change(GridRangeInfo.Empty, GridRangeInfo.Empty, false, GridSelectionReason.ClearSelection);
        }

        /// <summary>The selected ranges; with bConsiderCurrentCell and nothing selected, the current cell.</summary>
        public void GetSelectedRanges(out GridRangeInfoList rangeList, bool bConsiderCurrentCell)
        {
            rangeList = new GridRangeInfoList();
            foreach (GridRangeInfo r in Ranges)
                rangeList.Add(r);
            GridControlBase view = m_oModel.ActiveGridView;
            if (rangeList.Count == 0 && bConsiderCurrentCell && view != null && view.CurrentCell.HasCurrentCell)
                rangeList.Add(view.CurrentCell.RangeInfo);
        }

        /// <summary>The rows touched by the selection, as row ranges (bRangeRowsOnly: only whole-row ranges).</summary>
        public GridRangeInfoList GetSelectedRows(bool bRangeRowsOnly, bool bConsiderCurrentCell)
        {
            GridRangeInfoList ranges;
            GetSelectedRanges(out ranges, bConsiderCurrentCell);
            GridRangeInfoList rows = new GridRangeInfoList();
            foreach (GridRangeInfo r in ranges)
            {
                if (r.IsRows)
                    rows.Add(r);
                else if (!bRangeRowsOnly && (r.IsCells))
                    rows.Add(GridRangeInfo.Rows(r.Top, r.Bottom));
                else if (r.IsTable)
                    rows.Add(GridRangeInfo.Rows(1, m_oModel.RowCount));
            }
            return rows;
        }
    }

    /// <summary>Cut, copy and paste of cell text through the clipboard (tab-separated columns, one line a row).</summary>
    public class GridModelCutPaste
    {
        private readonly GridModel m_oModel;

        internal GridModelCutPaste(GridModel model) { m_oModel = model; }

        /// <summary>
        /// ClipboardFlags is stored but never read in this stub. In Syncfusion it chooses what Copy
        /// and Paste carry, such as cell styles besides the text.
        /// </summary>
        public int ClipboardFlags { get; set; }

        private GridRangeInfoList SelectedRanges()
        {
            GridRangeInfoList list;
            m_oModel.Selections.GetSelectedRanges(out list, true);
            return list;
        }

        /// <summary>The text of the cells of range, tab between columns, a line a row.</summary>
        internal string GetRangeText(GridRangeInfo range)
        {
            GridRangeInfo cells = range.ExpandRange(1, 1, m_oModel.RowCount, m_oModel.ColCount);
            StringBuilder sb = new StringBuilder();
            for (int r = cells.Top; r <= cells.Bottom; r++)
            {
                if (m_oModel.HideRows[r])
                    continue;
                bool first = true;
                for (int c = cells.Left; c <= cells.Right; c++)
                {
                    if (m_oModel.HideCols[c])
                        continue;
                    if (!first)
                        sb.Append('\t');
                    sb.Append(m_oModel[r, c].FormattedText);
                    first = false;
                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        public bool Copy()
        {
            GridRangeInfoList ranges = SelectedRanges();
            GridControlBase view = m_oModel.ActiveGridView;
            GridCutPasteEventArgs e = new GridCutPasteEventArgs(ranges);
            view?.RaiseClipboardCopy(e);
            if (e.Handled)
                return e.Result;
            if (ranges.Count == 0)
                return false;
            // Only the plain Unicode text of the active range goes on the clipboard here.
            // Syncfusion's grid also puts its own format on the clipboard.
            Clipboard.SetDataObject(new DataObject(DataFormats.UnicodeText, GetRangeText(ranges.ActiveRange)), true);
            return true;
        }

        public bool Cut()
        {
            GridRangeInfoList ranges = SelectedRanges();
            GridControlBase view = m_oModel.ActiveGridView;
            GridCutPasteEventArgs e = new GridCutPasteEventArgs(ranges);
            view?.RaiseClipboardCut(e);
            if (e.Handled)
                return e.Result;
            if (ranges.Count == 0 || !Copy())
                return false;
            m_oModel.ClearCells(ranges, false);
            return true;
        }

        /// <summary>Pastes clipboard text from the top-left of the selection (or the current cell); each cell's text goes through PasteCellText.</summary>
        public bool Paste()
        {
            GridRangeInfoList ranges = SelectedRanges();
            GridControlBase view = m_oModel.ActiveGridView;
            GridCutPasteEventArgs e = new GridCutPasteEventArgs(ranges);
            view?.RaiseClipboardPaste(e);
            if (e.Handled)
                return e.Result;
            if (ranges.Count == 0 || !Clipboard.ContainsText())
                return false;
            return PasteText(ranges.ActiveRange, Clipboard.GetText());
        }

        internal bool PasteText(GridRangeInfo target, string sText)
        {
            GridRangeInfo cells = target.ExpandRange(1, 1, m_oModel.RowCount, m_oModel.ColCount);
            GridControlBase view = m_oModel.ActiveGridView;
            string[] lines = sText.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            bool any = false;
            m_oModel.BeginUpdate();
            try
            {
                int r = cells.Top;
                foreach (string line in lines)
                {
                    while (r <= m_oModel.RowCount && m_oModel.HideRows[r])
                        r++;
                    if (r > m_oModel.RowCount)
                        break;
                    int c = cells.Left;
                    foreach (string value in line.Split('\t'))
                    {
                        while (c <= m_oModel.ColCount && m_oModel.HideCols[c])
                            c++;
                        if (c > m_oModel.ColCount)
                            break;
                        GridStyleInfo style = m_oModel[r, c];
                        GridPasteCellTextEventArgs pe = new GridPasteCellTextEventArgs(value, style, r, c);
                        view?.RaisePasteCellText(pe);
                        if (!pe.Cancel && !pe.Abort && (m_oModel.IgnoreReadOnly || !style.ReadOnly))
                        {
                            style.Text = pe.Text;
                            any = true;
                        }
                        if (pe.Abort)
                            return any;
                        c++;
                    }
                    r++;
                }
            }
            finally
            {
                m_oModel.EndUpdate();
            }
            return any;
        }
    }
}
