// Stand-in for Syncfusion's WinForms grid ranges (Syncfusion.Windows.Forms.Grid), which no registry
// serves: a range of cells, rows, columns or the whole table, and lists of ranges. Written from the
// project's callers.
using System;
using System.Collections;

namespace Syncfusion.ComponentModel
{
    /// <summary>The base of the grid's lists.</summary>
    [Serializable]
    public abstract class CollectionBase : System.Collections.CollectionBase
    {
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    [Serializable]
    public sealed class GridRangeInfo
    {
        /// <summary>An empty range.</summary>
        public GridRangeInfo() : this(GridRangeInfoType.Empty, 0, 0, 0, 0) { }

        private GridRangeInfo(GridRangeInfoType eType, int top, int left, int bottom, int right)
        {
            RangeType = eType;
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }

        public GridRangeInfoType RangeType { get; }
        public int Top { get; }
        public int Left { get; }
        public int Bottom { get; }
        public int Right { get; }

        public bool IsEmpty { get { return RangeType == GridRangeInfoType.Empty; } }
        public bool IsCells { get { return RangeType == GridRangeInfoType.Cells; } }
        public bool IsRows { get { return RangeType == GridRangeInfoType.Rows; } }
        public bool IsCols { get { return RangeType == GridRangeInfoType.Cols; } }
        public bool IsTable { get { return RangeType == GridRangeInfoType.Table; } }

        /// <summary>Rows spanned (0 for a column or table range).</summary>
        public int Height { get { return IsEmpty || IsCols || IsTable ? 0 : Bottom - Top + 1; } }
        /// <summary>Columns spanned (0 for a row or table range).</summary>
        public int Width { get { return IsEmpty || IsRows || IsTable ? 0 : Right - Left + 1; } }

        public static GridRangeInfo Empty { get; } = new GridRangeInfo(GridRangeInfoType.Empty, 0, 0, 0, 0);

        public static GridRangeInfo Cell(int row, int col) { return Cells(row, col, row, col); }

        public static GridRangeInfo Cells(int top, int left, int bottom, int right)
        {
            return new GridRangeInfo(GridRangeInfoType.Cells, Math.Min(top, bottom), Math.Min(left, right), Math.Max(top, bottom), Math.Max(left, right));
        }

        public static GridRangeInfo Row(int row) { return Rows(row, row); }
        public static GridRangeInfo Rows(int top, int bottom) { return new GridRangeInfo(GridRangeInfoType.Rows, Math.Min(top, bottom), 0, Math.Max(top, bottom), 0); }
        public static GridRangeInfo Col(int col) { return Cols(col, col); }
        public static GridRangeInfo Cols(int left, int right) { return new GridRangeInfo(GridRangeInfoType.Cols, 0, Math.Min(left, right), 0, Math.Max(left, right)); }
        /// <summary>The range the bounds describe: rows when no column is given (0), columns when no row is, the table when neither.</summary>
        public static GridRangeInfo Auto(int top, int left, int bottom, int right)
        {
            bool noRows = top == 0 && bottom == 0, noCols = left == 0 && right == 0;
            if (noRows && noCols)
                return Table();
            if (noCols)
                return Rows(top, bottom);
            if (noRows)
                return Cols(left, right);
            return Cells(top, left, bottom, right);
        }

        public static GridRangeInfo Table() { return new GridRangeInfo(GridRangeInfoType.Table, 0, 0, 0, 0); }

        private bool RowIn(int row) { return IsCols || IsTable || (row >= Top && row <= Bottom); }
        private bool ColIn(int col) { return IsRows || IsTable || (col >= Left && col <= Right); }

        public bool Contains(int row, int col) { return !IsEmpty && RowIn(row) && ColIn(col); }

        /// <summary>True when every cell of range lies in this range.</summary>
        public bool Contains(GridRangeInfo range)
        {
            if (IsEmpty || range == null || range.IsEmpty)
                return false;
            if (IsTable)
                return true;
            bool rows = IsCols || (!range.IsCols && !range.IsTable && range.Top >= Top && range.Bottom <= Bottom);
            bool cols = IsRows || (!range.IsRows && !range.IsTable && range.Left >= Left && range.Right <= Right);
            return rows && cols;
        }

        public bool IntersectsWith(GridRangeInfo range)
        {
            if (IsEmpty || range == null || range.IsEmpty)
                return false;
            bool rows = IsCols || IsTable || range.IsCols || range.IsTable || (range.Top <= Bottom && range.Bottom >= Top);
            bool cols = IsRows || IsTable || range.IsRows || range.IsTable || (range.Left <= Right && range.Right >= Left);
            return rows && cols;
        }

        /// <summary>This range as a block of cells, whole rows/columns/table filled in from the limits given.</summary>
        public GridRangeInfo ExpandRange(int minRow, int minCol, int maxRow, int maxCol)
        {
            switch (RangeType)
            {
                case GridRangeInfoType.Cells: return this;
                case GridRangeInfoType.Rows: return Cells(Top, minCol, Bottom, maxCol);
                case GridRangeInfoType.Cols: return Cells(minRow, Left, maxRow, Right);
                case GridRangeInfoType.Table: return Cells(minRow, minCol, maxRow, maxCol);
                default: return this;
            }
        }

        public bool GetFirstCell(out int row, out int col)
        {
            row = Top;
            col = Left;
            return IsCells && Bottom >= Top && Right >= Left;
        }

        public bool GetNextCell(ref int row, ref int col)
        {
            if (!IsCells)
                return false;
            if (++col > Right)
            {
                col = Left;
                if (++row > Bottom)
                    return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return obj is GridRangeInfo o && o.RangeType == RangeType && o.Top == Top && o.Left == Left && o.Bottom == Bottom && o.Right == Right;
        }

        public override int GetHashCode() { return ((int)RangeType << 28) ^ (Top << 16) ^ (Left << 8) ^ (Bottom << 4) ^ Right; }

        public override string ToString()
        {
            switch (RangeType)
            {
                case GridRangeInfoType.Cells: return Top == Bottom && Left == Right ? $"R{Top}C{Left}" : $"R{Top}C{Left}:R{Bottom}C{Right}";
                case GridRangeInfoType.Rows: return Top == Bottom ? $"R{Top}" : $"R{Top}:R{Bottom}";
                case GridRangeInfoType.Cols: return Left == Right ? $"C{Left}" : $"C{Left}:C{Right}";
                case GridRangeInfoType.Table: return "T";
                default: return "Empty";
            }
        }
    }

    /// <summary>A list of ranges; the last one added is the active range.</summary>
    [Serializable]
    public class GridRangeInfoList : Syncfusion.ComponentModel.CollectionBase
    {
        public GridRangeInfo this[int index]
        {
            get { return (GridRangeInfo)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        public GridRangeInfo ActiveRange { get { return Count == 0 ? GridRangeInfo.Empty : this[Count - 1]; } }

        public int Add(GridRangeInfo range) { return InnerList.Add(range); }

        public void AddRange(GridRangeInfo[] ranges)
        {
            foreach (GridRangeInfo r in ranges)
                Add(r);
        }

        public bool Contains(GridRangeInfo range) { return InnerList.Contains(range); }

        public void Remove(GridRangeInfo range) { InnerList.Remove(range); }

        /// <summary>True when any range of the list holds the cell.</summary>
        public bool AnyRangeContains(int row, int col)
        {
            foreach (GridRangeInfo r in InnerList)
                if (r.Contains(row, col))
                    return true;
            return false;
        }

        public override string ToString() { return string.Join("; ", InnerList.ToArray()); }
    }
}
