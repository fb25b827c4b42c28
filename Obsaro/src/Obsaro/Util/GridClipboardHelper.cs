/*
 * Moves data between Syncfusion grid controls, the Windows clipboard and Excel workbooks. Copying
 * writes a grid range into a temporary workbook, puts it on the clipboard as Excel data, then
 * rebuilds the clipboard object with a CSV stream added. Incoming clipboard data is either
 * converted from Biff8 through a workbook into grid-native GridData, or parsed from CSV or
 * tab-separated text into a 2-D string array with trailing blank rows removed. The text parsers
 * share IsBlankRow, and the header-aware parser uses FindHeader to line the pasted columns up with
 * the grid's header row.
 */
using Microsoft.VisualBasic.FileIO;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Syncfusion.GridExcelConverter;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.XlsIO;

namespace Obsaro.Util
{
	/// <summary>
	/// Stateless static helpers; every Excel engine and converter is created per call.
	/// </summary>
	public class GridClipboardHelper
	{
		public static void ClipboardCopy(GridControl oGrid)
		{
			// Starts at row 1 and column 1, so header row 0 and header column 0 are left out.
			ClipboardCopy(oGrid, GridRangeInfo.Cells(1, 1, oGrid.RowCount, oGrid.ColCount));
		}

		public static void ClipboardCopy(GridControl oGrid, GridRangeInfo oRange)
		{
			// Must run first: it places the workbook on the clipboard, and the loop below copies
			// those formats into a new object.
			CopyStylesAsBiffToClipBoard(oGrid, oRange);
			IDataObject dataObject = Clipboard.GetDataObject();
			// Clipboard.SetDataObject replaces the whole clipboard, so the CSV is added to a copy
			// that also carries every existing format rather than being set on its own.
			IDataObject dataObjectWithCsv = (IDataObject)Activator.CreateInstance(dataObject.GetType());
			foreach (string sFormat in dataObject.GetFormats())
			{
				dataObjectWithCsv.SetData(sFormat, dataObject.GetData(sFormat));
			}
			dataObjectWithCsv.SetData(DataFormats.CommaSeparatedValue, true, GridToCsv(oGrid, oRange));
			Clipboard.SetDataObject(dataObjectWithCsv);
		}

		public static void PasteRangeFromClipboardBiff(GridControl oGrid, int ixTop, int ixLeft)
		{
			IDataObject dataObject = Clipboard.GetDataObject();
			// Only Biff8 data is handled; otherwise the clipboard is left untouched.
			if (dataObject != null && dataObject.GetDataPresent("Biff8", true))
			{
				ExcelEngine excelEngine = new ExcelEngine();
				IWorkbooks workbooks = excelEngine.Excel.Workbooks;
				// PasteWorkbook builds a workbook from the Excel data currently on the clipboard.
				workbooks.PasteWorkbook();
				IWorksheet worksheet = workbooks[0].Worksheets[0];
				IRange usedRange = worksheet.UsedRange;
				// Example: a used range of B3:D7 gives 7-3+1 = 5 rows and 4-2+1 = 3 columns.
				int icRows = usedRange.LastRow - usedRange.Row + 1;
				int icCols = usedRange.LastColumn - usedRange.Column + 1;
				GridExcelConverterControl gridExcelConverterControl = new GridExcelConverterControl();
				GridModel model = new GridModel();
				model.ColCount = icCols;
				model.RowCount = icRows;
				// Shifts the data to A1 so worksheet cells line up with model rows and columns
				// starting at 1.
				usedRange.MoveTo(worksheet.Range[1, 1, icRows, icCols]);
				IRange[] cells = worksheet.Range[1, 1, icRows, icCols].Cells;
				foreach (IRange cell in cells)
				{
					gridExcelConverterControl.ConvertExcelRangeToGrid(cell, model);
				}
				GridData gridData = new GridData();
				// GridData is indexed from 0 while the model starts at 1, hence the j-1 and k-1
				// below; model cell (1,1) lands in gridData[0,0].
				gridData.InsertRows(1, icRows);
				gridData.InsertCols(1, icCols);
				for (int j = 1; j <= model.Data.RowCount; j++)
				{
					for (int k = 1; k <= model.ColCount; k++)
					{
						if (model.Data[j, k] != null)
						{
							// Cloned so the stored style does not share state with the temporary
							// model.
							gridData[j - 1, k - 1] = ((StyleInfoStore)model.Data[j, k]).Clone() as GridStyleInfoStore;
						}
					}
				}
				// Replaces the Excel data on the clipboard with grid-native data; copy: true keeps
				// it after the process exits.
				Clipboard.SetDataObject(new DataObject(gridData), copy: true);
				excelEngine.ThrowNotSavedOnDestroy = false;
			}
		}

		private static void CopyStylesAsBiffToClipBoard(GridControl oGrid, GridRangeInfo oRange)
		{
			GridExcelConverterControl gridExcelConverterControl = new GridExcelConverterControl();
			IWorkbook workbook = CreateEngine().Excel.Workbooks.Create(1);
			IWorksheet worksheet = workbook.Worksheets[0];
			// Leaves no cell active before values are read; the previous current cell is not
			// restored afterwards.
			oGrid.CurrentCell.MoveTo(-1, -1);
			// Worksheet cells use the grid's own row and column numbers, so a range starting at
			// row 5 is written from worksheet row 5.
			GridRangeInfo gridRangeInfo = oRange.ExpandRange(1, 1, oGrid.RowCount, oGrid.ColCount);
			for (int i = gridRangeInfo.Top; i <= gridRangeInfo.Bottom; i++)
			{
				for (int j = gridRangeInfo.Left; j <= gridRangeInfo.Right; j++)
				{
					GridStyleInfo gridStyleInfo = oGrid[i, j];
					// Formula cells are written as their displayed text rather than as formulas.
					if (gridStyleInfo.HasFormulaTag && gridStyleInfo.FormulaTag != null)
					{
						string text = gridStyleInfo.Text;
						GridFormulaTag formulaTag = gridStyleInfo.FormulaTag;
						// When the formula contains EVAL in any letter case, the formula tag's
						// text is used instead of the style's text.
						if (formulaTag.Formula.Contains("EVAL", StringComparison.OrdinalIgnoreCase))
						{
							text = formulaTag.Text;
						}
						worksheet[i, j].Value2 = text;
					}
					else
					{
						gridExcelConverterControl.GridCellToExcel(oGrid.Model, i, j, worksheet.Range[i, j]);
					}
				}
			}
			// Any failure to copy is ignored, and ClipboardCopy then continues with whatever the
			// clipboard holds.
			try
			{
				workbook.CopyToClipboard();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes every grid cell with its style and returns true on each path that completes; a
		/// SaveAs exception propagates to the caller.
		/// </summary>
		public static bool CopyStylesToExcel(GridControl oGrid, string sPath)
		{
			GridExcelConverterControl gridExcelConverterControl = new GridExcelConverterControl();
			IWorkbook workbook = CreateEngine().Excel.Workbooks.Create(1);
			IWorksheet worksheet = workbook.Worksheets[0];
			GridRangeInfo gridRangeInfo = GridRangeInfo.Table().ExpandRange(1, 1, oGrid.RowCount, oGrid.ColCount);
			for (int i = gridRangeInfo.Top; i <= gridRangeInfo.Bottom; i++)
			{
				for (int j = gridRangeInfo.Left; j <= gridRangeInfo.Right; j++)
				{
					gridExcelConverterControl.GridCellToExcel(oGrid.Model, i, j, worksheet.Range[i, j]);
				}
			}
			workbook.SaveAs(sPath);
			return true;
		}

		/// <summary>
		/// Every cell is followed by a comma, including the last in a row, and each row ends with
		/// CRLF; for example, cells "a,b" and an empty cell give "\"a,b\",,\r\n". Only text
		/// containing a comma is quoted, with inner quotes doubled.
		/// </summary>
		public static MemoryStream GridToCsv(GridControl oGrid, GridRangeInfo oRange)
		{
			StringBuilder stringBuilder = new StringBuilder();
			GridRangeInfo gridRangeInfo = oRange.ExpandRange(1, 1, oGrid.RowCount, oGrid.ColCount);
			for (int i = gridRangeInfo.Top; i <= gridRangeInfo.Bottom; i++)
			{
				for (int j = gridRangeInfo.Left; j <= gridRangeInfo.Right; j++)
				{
					if (!oGrid[i, j].IsEmpty)
					{
						string text = oGrid[i, j].Text;
						if (text.Contains(","))
						{
							stringBuilder.Append('"');
							stringBuilder.Append(text.Replace("\"", "\"\""));
							stringBuilder.Append('"');
						}
						else
						{
							stringBuilder.Append(text);
						}
					}
					stringBuilder.Append(',');
				}
				stringBuilder.Append('\r');
				stringBuilder.Append('\n');
			}
			// Encoding.UTF8.GetBytes adds no byte-order mark.
			return new MemoryStream(Encoding.UTF8.GetBytes(stringBuilder.ToString()));
		}

		/// <summary>
		/// The engine is not disposed here; the returned workbooks depend on it.
		/// </summary>
		private static ExcelEngine CreateEngine()
		{
			return new ExcelEngine
			{
				ThrowNotSavedOnDestroy = false
			};
		}

		/// <summary>
		/// Gets the rows and columns in the clipboard
		/// </summary>
		public static bool GetClipboardRowColCounts(out int icRows, out int icCols)
		{
			// Both counts stay 0 when false is returned.
			icRows = (icCols = 0);
			IDataObject dataObject = Clipboard.GetDataObject();
			if (dataObject != null)
			{
				// Formats are tried in order: CSV, then plain text, then Biff8.
				if (dataObject.GetDataPresent(DataFormats.CommaSeparatedValue))
				{
					TextFieldParser textFieldParser = new TextFieldParser(new StreamReader((Stream)dataObject.GetData(DataFormats.CommaSeparatedValue), new UTF8Encoding()));
					textFieldParser.TextFieldType = FieldType.Delimited;
					textFieldParser.Delimiters = new string[1]
					{
						","
					};
					textFieldParser.HasFieldsEnclosedInQuotes = true;
					while (!textFieldParser.EndOfData)
					{
						string[] asFields = textFieldParser.ReadFields();
						// Only a blank final record is skipped; blank rows in the middle are
						// counted.
						if (!textFieldParser.EndOfData || !IsBlankRow(asFields))
						{
							// The trailing comma written by GridToCsv parses as one extra empty
							// field, so a 3-cell row counts as 4 columns.
							icCols = Math.Max(icCols, asFields.Length);
							icRows++;
						}
					}
					return true;
				}
				if (dataObject.GetDataPresent(DataFormats.Text))
				{
					// Trailing newlines are trimmed so a final line break adds no row; the column
					// count comes from the first line only.
					string text = ((string)dataObject.GetData(DataFormats.Text)).TrimEnd(new char[1]
					{
						'\n'
					});
					string[] asLines = text.Split(new char[1]
					{
						'\n'
					});
					icRows = asLines.Length;
					icCols = asLines[0].Split(new char[1]
					{
						'\t'
					}).Length;
					return true;
				}
				if (dataObject.GetDataPresent("Biff8", autoConvert: true))
				{
					using ExcelEngine excelEngine = new ExcelEngine();
					IWorkbooks workbooks = excelEngine.Excel.Workbooks;
					workbooks.PasteWorkbook();
					IRange usedRange = workbooks[0].Worksheets[0].UsedRange;
					icRows = usedRange.LastRow - usedRange.Row + 1;
					icCols = usedRange.LastColumn - usedRange.Column + 1;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Takes the clipboard text and mangles it into a multi-dimensional array
		/// </summary>
		/// <param name="oGrid"> control to check headers against (optional)</param>
		/// <param name="iHeaderRow"> Header locations - row (optional)</param>
		/// <param name="iHeaderColumn"> Header locations - col (optional) - must be set if oGrid set</param>
		public static string[,] ParseAsRows(bool bIsCSV, object oClipboardText, GridControl oGrid, int iHeaderRow, int iHeaderColumn)
		{
			TextReader reader;
			if (bIsCSV)
			{
				reader = new StreamReader((MemoryStream)oClipboardText, new UTF8Encoding());
			}
			else
			{
				reader = new StringReader((string)oClipboardText);
			}
			TextFieldParser textFieldParser = new TextFieldParser(reader)
			{
				TextFieldType = FieldType.Delimited,
				Delimiters = (bIsCSV ? new string[1]
				{
					","
				} : new string[1]
				{
					"\t"
				}),
				HasFieldsEnclosedInQuotes = true
			};
			System.Collections.Generic.List<string[]> list = new System.Collections.Generic.List<string[]>();
			while (!textFieldParser.EndOfData)
			{
				list.Add(textFieldParser.ReadFields());
			}
			// Drops trailing blank rows; if none are left, null is returned.
			int count = list.Count;
			for (; count > 0 && IsBlankRow(list[count - 1]); count--)
			{
			}
			if (count == 0)
			{
				return null;
			}
			int ixFirstDataRow = 0;
			int iHeaderOffset = int.MaxValue;
			// Headers are looked for only when a grid is given, and only in the first iHeaderRow+1
			// rows.
			for (int i = 0; oGrid != null && i <= iHeaderRow && i < count; i++)
			{
				int iOffset = FindHeader(list[i], oGrid, iHeaderRow, iHeaderColumn);
				if (iOffset != int.MaxValue)
				{
					ixFirstDataRow = i + 1;
					iHeaderOffset = iOffset;
					break;
				}
			}
			// A negative offset means the pasted header row begins partway into the grid's
			// headers, so the paste is rejected.
			if (iHeaderOffset < 0)
			{
				return null;
			}
			// A header row with no data rows after it gives null.
			if (ixFirstDataRow == count)
			{
				return null;
			}
			// Finds the narrowest column span holding any non-empty data cell.
			int ixFirstCol = int.MaxValue;
			int ixEndCol = 0;
			for (int j = ixFirstDataRow; j < count; j++)
			{
				string[] asCols = list[j];
				for (int k = 0; k < asCols.Length; k++)
				{
					if (!string.IsNullOrEmpty(asCols[k]))
					{
						ixEndCol = Math.Max(ixEndCol, k + 1);
						ixFirstCol = Math.Min(ixFirstCol, k);
					}
				}
			}
			if (iHeaderOffset != int.MaxValue)
			{
				// Columns left of the matched header position are dropped; with offset 2 and data
				// in columns 0 to 5 the result spans columns 2 to 5, width 4.
				ixFirstCol = Math.Max(ixFirstCol, iHeaderOffset);
			}
			if (ixFirstCol >= ixEndCol)
			{
				return null;
			}
			// Cells missing from short rows stay null.
			string[,] asRows = new string[count - ixFirstDataRow, ixEndCol - ixFirstCol];
			for (int l = ixFirstDataRow; l < count; l++)
			{
				string[] asCols = list[l];
				for (int m = ixFirstCol; m < asCols.Length && m < ixEndCol; m++)
				{
					asRows[l - ixFirstDataRow, m - ixFirstCol] = asCols[m];
				}
			}
			return asRows;
		}

		public static string[,] ParseAsRows(bool bIsCSV, object oClipboardText)
		{
			TextReader reader;
			if (bIsCSV)
			{
				reader = new StreamReader((MemoryStream)oClipboardText, new UTF8Encoding());
			}
			else
			{
				reader = new StringReader((string)oClipboardText);
			}
			TextFieldParser textFieldParser = new TextFieldParser(reader)
			{
				TextFieldType = FieldType.Delimited,
				Delimiters = (bIsCSV ? new string[1]
				{
					","
				} : new string[1]
				{
					"\t"
				}),
				HasFieldsEnclosedInQuotes = true
			};
			int icCols = 0;
			System.Collections.Generic.List<string[]> list = new System.Collections.Generic.List<string[]>();
			while (!textFieldParser.EndOfData)
			{
				string[] asCols = textFieldParser.ReadFields();
				// Drops an empty final record; the width is the longest kept row, and leading
				// blank columns are kept.
				if (!textFieldParser.EndOfData || asCols.Length != 0)
				{
					icCols = Math.Max(icCols, asCols.Length);
					list.Add(asCols);
				}
			}
			int count = list.Count;
			for (; count > 0 && IsBlankRow(list[count - 1]); count--)
			{
			}
			if (count == 0)
			{
				return null;
			}
			string[,] asRows = new string[count, icCols];
			for (int i = 0; i < count; i++)
			{
				string[] asCols = list[i];
				for (int j = 0; j < asCols.Length && j < icCols; j++)
				{
					asRows[i, j] = asCols[j];
				}
			}
			return asRows;
		}

		/// <summary>
		/// Only CSV and plain text formats are parsed; any other format, or a missing one, gives
		/// null.
		/// </summary>
		public static string[,] ParseClipboardAsRows(string format)
		{
			IDataObject dataObject = Clipboard.GetDataObject();
			if (dataObject == null)
			{
				return null;
			}
			if (format == DataFormats.CommaSeparatedValue || format == DataFormats.Text)
			{
				if (dataObject.GetDataPresent(format))
				{
					object oClipboardText = dataObject.GetData(format);
					return ParseAsRows(format == DataFormats.CommaSeparatedValue, oClipboardText);
				}
			}
			return null;
		}

		/// <summary>
		/// A row is blank when it has no fields, or one field that is empty or a single NUL
		/// character.
		/// </summary>
		private static bool IsBlankRow(string[] asCols)
		{
			if (asCols.Length == 0)
			{
				return true;
			}
			if (asCols.Length > 1)
			{
				return false;
			}
			string text = asCols[0];
			if (string.IsNullOrEmpty(text))
			{
				return true;
			}
			if (text.Length > 1)
			{
				return false;
			}
			return text[0] == '\0';
		}

		/// <summary>
		/// Counts consecutive non-empty grid headers from iHeaderColumn, then tries each suffix of
		/// them, longest first, at each clipboard position, returning where the grid's first header
		/// column would sit, or int.MaxValue when nothing matches. Comparison stops at the end of
		/// the clipboard row, so a match cut short there still counts. Example: grid headers A,B,C
		/// and clipboard row x,A,B,C return 1; clipboard row B,C returns 0-1 = -1.
		/// </summary>
		private static int FindHeader(string[] asCols, GridControl oGrid, int iHeaderRow, int iHeaderColumn)
		{
			int icCols = asCols.Length;
			int gridColLength = 0;
			for (int i = iHeaderColumn; i < oGrid.ColCount; i++)
			{
				if (string.IsNullOrEmpty(oGrid[iHeaderRow, i].Text))
				{
					break;
				}
				gridColLength++;
			}
			for (int j = 0; j < gridColLength; j++)
			{
				int icMatchLength = gridColLength - j;
				for (int k = 0; k < icCols; k++)
				{
					bool bMatches = true;
					for (int l = 0; bMatches && l < icMatchLength && k + l < icCols; l++)
					{
						if (asCols[k + l] != oGrid[iHeaderRow, iHeaderColumn + j + l].Text)
						{
							bMatches = false;
						}
					}
					if (bMatches)
					{
						return k - j;
					}
				}
			}
			return int.MaxValue;
		}

		/// <summary>
		/// Multiple selected ranges always give false; with no selection the current cell decides.
		/// </summary>
		public static bool IsSingleCellSelected(GridControl oGrid)
		{
			bool result = false;
			if (oGrid.Selections.Ranges.Count == 1)
			{
				GridRangeInfo activeRange = oGrid.Selections.Ranges.ActiveRange;
				if (activeRange.Height == 1 && activeRange.Width <= 1)
				{
					result = true;
				}
			}
			else if (oGrid.Selections.Ranges.Count == 0)
			{
				GridRangeInfo rangeInfo = oGrid.CurrentCell.RangeInfo;
				if (rangeInfo.Height == 1 && rangeInfo.Width <= 1)
				{
					result = true;
				}
			}
			return result;
		}
	}
}
