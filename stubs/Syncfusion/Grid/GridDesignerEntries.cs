// Stand-in for Syncfusion's WinForms grid (Syncfusion.Windows.Forms.Grid), which no registry serves:
// the entries forms' designer code fills a grid with (range styles, column widths, row heights,
// hidden rows/columns), the print document, the view layout and icon painting of cells.
// Written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Grid
{
    /// <summary>A style set on a range of cells.</summary>
    public class GridRangeStyle
    {
        public GridRangeStyle()
        {
            Range = GridRangeInfo.Empty;
            StyleInfo = new GridStyleInfo();
        }

        public GridRangeStyle(GridRangeInfo range, GridBaseStyle style)
        {
            Range = range;
            StyleInfo = style.StyleInfo;
        }

        /// <summary>A style given as "Property=Value; ..." text, e.g. "BaseStyle=Invisible".</summary>
        public GridRangeStyle(GridRangeInfo range, string sStyle)
        {
            Range = range;
            StyleInfo = new GridStyleInfo();
            foreach (string part in sStyle.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq <= 0)
                    continue;
                string name = part.Substring(0, eq).Trim(), value = part.Substring(eq + 1).Trim().Trim('"');
                PropertyInfo pi = typeof(GridStyleInfo).GetProperty(name);
                if (pi == null || !pi.CanWrite)
                    throw new ArgumentException("Unknown style property: " + name, nameof(sStyle));
                pi.SetValue(StyleInfo, System.ComponentModel.TypeDescriptor.GetConverter(pi.PropertyType).ConvertFromInvariantString(value));
            }
        }

        public GridRangeInfo Range { get; set; }
        public GridStyleInfo StyleInfo { get; }
    }

    /// <summary>Range styles; adding one applies it to the grid.</summary>
    public class GridRangeStyleCollection : IEnumerable
    {
        private readonly GridModel m_oModel;
        private readonly List<GridRangeStyle> m_cItems = new List<GridRangeStyle>();

        internal GridRangeStyleCollection(GridModel model) { m_oModel = model; }

        public int Count { get { return m_cItems.Count; } }
        public GridRangeStyle this[int index] { get { return m_cItems[index]; } }

        public void Add(GridRangeStyle item)
        {
            m_cItems.Add(item);
            bool ignore = m_oModel.IgnoreReadOnly;
            m_oModel.IgnoreReadOnly = true;
            m_oModel.ChangeCells(item.Range, item.StyleInfo, StyleModifyType.Override);
            m_oModel.IgnoreReadOnly = ignore;
        }

        public void AddRange(GridRangeStyle[] items)
        {
            foreach (GridRangeStyle i in items)
                Add(i);
        }

        public IEnumerator GetEnumerator() { return m_cItems.GetEnumerator(); }
    }

    /// <summary>A column's width; changing it changes the grid it came from.</summary>
    public class GridColWidth
    {
        internal GridModel m_oModel;
        private int m_iWidth;

        public GridColWidth(int colIndex, int width)
        {
            ColIndex = colIndex;
            m_iWidth = width;
        }

        public int ColIndex { get; }

        public int Width
        {
            get { return m_iWidth; }
            set
            {
                m_iWidth = value;
                if (m_oModel != null)
                    m_oModel.ColWidths[ColIndex] = value;
            }
        }
    }

    /// <summary>A row's height; changing it changes the grid it came from.</summary>
    public class GridRowHeight
    {
        internal GridModel m_oModel;
        private int m_iHeight;

        public GridRowHeight(int rowIndex, int height)
        {
            RowIndex = rowIndex;
            m_iHeight = height;
        }

        public int RowIndex { get; }

        public int Height
        {
            get { return m_iHeight; }
            set
            {
                m_iHeight = value;
                if (m_oModel != null)
                    m_oModel.RowHeights[RowIndex] = value;
            }
        }
    }

    public class GridRowHidden
    {
        public GridRowHidden(int rowIndex) { RowIndex = rowIndex; }

        public int RowIndex { get; }
    }

    public class GridColHidden
    {
        public GridColHidden(int colIndex) { ColIndex = colIndex; }

        public int ColIndex { get; }
    }

    /// <summary>The columns given a width of their own, in column order; adding one sets that width.</summary>
    public class GridColWidthCollection : IEnumerable
    {
        private readonly GridModel m_oModel;
        private readonly List<GridColWidth> m_cItems = new List<GridColWidth>();

        internal GridColWidthCollection(GridModel model)
        {
            m_oModel = model;
            List<int> keys = new List<int>(model.ColWidths.m_cSizes.Keys);
            keys.Sort();
            foreach (int k in keys)
                m_cItems.Add(new GridColWidth(k, model.ColWidths[k]) { m_oModel = model });
        }

        public int Count { get { return m_cItems.Count; } }
        public GridColWidth this[int index] { get { return m_cItems[index]; } }

        public void Add(GridColWidth item)
        {
            item.m_oModel = m_oModel;
            m_cItems.Add(item);
            m_oModel.ColWidths[item.ColIndex] = item.Width;
        }

        public void AddRange(GridColWidth[] items)
        {
            foreach (GridColWidth i in items)
                Add(i);
        }

        public IEnumerator GetEnumerator() { return m_cItems.GetEnumerator(); }
    }

    /// <summary>The rows given a height of their own, in row order; adding one sets that height.</summary>
    public class GridRowHeightCollection : IEnumerable
    {
        private readonly GridModel m_oModel;
        private readonly List<GridRowHeight> m_cItems = new List<GridRowHeight>();

        internal GridRowHeightCollection(GridModel model)
        {
            m_oModel = model;
            List<int> keys = new List<int>(model.RowHeights.m_cSizes.Keys);
            keys.Sort();
            foreach (int k in keys)
                m_cItems.Add(new GridRowHeight(k, model.RowHeights[k]) { m_oModel = model });
        }

        public int Count { get { return m_cItems.Count; } }
        public GridRowHeight this[int index] { get { return m_cItems[index]; } }

        public void Add(GridRowHeight item)
        {
            item.m_oModel = m_oModel;
            m_cItems.Add(item);
            m_oModel.RowHeights[item.RowIndex] = item.Height;
        }

        public void AddRange(GridRowHeight[] items)
        {
            foreach (GridRowHeight i in items)
                Add(i);
        }

        public IEnumerator GetEnumerator() { return m_cItems.GetEnumerator(); }
    }

    /// <summary>Hidden rows; adding one hides it.</summary>
    public class GridRowHiddenCollection
    {
        private readonly GridModel m_oModel;

        internal GridRowHiddenCollection(GridModel model) { m_oModel = model; }

        public void AddRange(GridRowHidden[] items)
        {
            foreach (GridRowHidden i in items)
                m_oModel.HideRows[i.RowIndex] = true;
        }
    }

    /// <summary>Hidden columns; adding one hides it.</summary>
    public class GridColHiddenCollection
    {
        private readonly GridModel m_oModel;

        internal GridColHiddenCollection(GridModel model) { m_oModel = model; }

        public void AddRange(GridColHidden[] items)
        {
            foreach (GridColHidden i in items)
                m_oModel.HideCols[i.ColIndex] = true;
        }
    }

    /// <summary>Points to rows and columns of the grid's view, and back.</summary>
    public class GridViewLayout
    {
        private readonly GridControlBase m_oGrid;

        internal GridViewLayout(GridControlBase grid) { m_oGrid = grid; }

        public int PointToClientRow(Point pt)
        {
            int row, col;
            m_oGrid.PointToRowCol(pt, out row, out col);
            return row;
        }

        public int PointToClientCol(Point pt)
        {
            int row, col;
            m_oGrid.PointToRowCol(pt, out row, out col);
            return col;
        }

        /// <summary>The top-left corner of the cell.</summary>
        public Point ClientRowColToPoint(int rowIndex, int colIndex)
        {
            return new Point(m_oGrid.ColToX(colIndex), m_oGrid.RowToY(rowIndex));
        }
    }

    /// <summary>The current cell as seen from the grid (null when there is none).</summary>
    public class GridCurrentCellInfo
    {
        internal GridCurrentCellInfo(GridCurrentCell cell)
        {
            RowIndex = cell.RowIndex;
            ColIndex = cell.ColIndex;
            CellView = cell.Renderer;
        }

        public int RowIndex { get; }
        public int ColIndex { get; }
        public GridCellRendererBase CellView { get; }
    }

    public class GridScrollBarStyle
    {
        public Color ArrowButtonPressedForeColor { get; set; }
    }

    /// <summary>Theme colours of the grid's scroll bars (kept; the stand-in draws system scroll bars).</summary>
    public class GridThemeStyle
    {
        public GridScrollBarStyle HorizontalScrollBarStyle { get; } = new GridScrollBarStyle();
        public GridScrollBarStyle VerticalScrollBarStyle { get; } = new GridScrollBarStyle();
    }

    /// <summary>Paints a cell's bitmap, kept as a manifest resource of an assembly.</summary>
    public class GridIconPaint : Syncfusion.Drawing.IconPaint
    {
        public GridIconPaint(string sPrefix, Assembly oAssembly) : base(sPrefix, oAssembly) { }
    }

    /// <summary>Prints a grid: each page shows the grid drawn at the page's margins.</summary>
    public class GridPrintDocument : PrintDocument
    {
        private readonly GridControlBase m_oGrid;

        public GridPrintDocument(GridControlBase grid, bool bPrintPreview)
        {
            m_oGrid = grid;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
            e.Graphics.TranslateTransform(e.MarginBounds.Left, e.MarginBounds.Top);
            m_oGrid.DrawGrid(e.Graphics, false);
            e.Graphics.Restore(state);
            e.HasMorePages = false;
        }
    }
}
