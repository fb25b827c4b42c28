// Stand-in for Syncfusion's grid-to-Excel converter (Syncfusion.GridExcelConverter), which no
// registry serves: copies cell values between a grid and the XlsIO stand-in's worksheets.
// Written from the project's callers.
using System;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.XlsIO;

namespace Syncfusion.GridExcelConverter
{
    public class GridExcelConverterControl
    {
        /// <summary>Writes every cell of the grid (rows 1..RowCount, columns 1..ColCount) to the same cell of the sheet.</summary>
        public void GridToExcel(GridControlBase grid, IWorksheet sheet)
        {
            GridModel model = grid.Model;
            for (int r = 1; r <= model.RowCount; r++)
                for (int c = 1; c <= model.ColCount; c++)
                    GridCellToExcel(model, r, c, sheet[r, c]);
        }

        /// <summary>Writes one cell's value: numbers, dates and booleans as they are, other values as their shown text.</summary>
        public void GridCellToExcel(GridModel model, int rowIndex, int colIndex, IRange range)
        {
            GridStyleInfo style = model[rowIndex, colIndex];
            object value = style.CellValue;
            if (value == null)
                return;
            range.Value2 = value is IConvertible && !(value is string) && !(value is Enum) ? value : style.FormattedText;
        }

        /// <summary>Reads the value of the Excel cell into the same row and column of the model.</summary>
        public void ConvertExcelRangeToGrid(IRange range, GridModel model)
        {
            int r = range.Row, c = range.Column;
            if (r > model.RowCount)
                model.RowCount = r;
            if (c > model.ColCount)
                model.ColCount = c;
            bool ignore = model.IgnoreReadOnly;
            model.IgnoreReadOnly = true;
            model[r, c].CellValue = range.Value2;
            model.IgnoreReadOnly = ignore;
        }
    }
}
