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
	public class GridClipboardHelper
	{
		public static void ClipboardCopy(GridControl oGrid)
		{
			ClipboardCopy(oGrid, GridRangeInfo.Cells(1, 1, oGrid.RowCount, oGrid.ColCount));
		}

		public static void ClipboardCopy(GridControl oGrid, GridRangeInfo oRange)
		{
			CopyStylesAsBiffToClipBoard(oGrid, oRange);
			IDataObject dataObject = Clipboard.GetDataObject();
			IDataObject dataObject2 = (IDataObject)Activator.CreateInstance(dataObject.GetType());
			foreach (string text in dataObject.GetFormats())
			{
				dataObject2.SetData(text, dataObject.GetData(text));
			}
			dataObject2.SetData(DataFormats.CommaSeparatedValue, true, GridToCsv(oGrid, oRange));
			Clipboard.SetDataObject(dataObject2);
		}

		public static void PasteRangeFromClipboardBiff(GridControl oGrid, int ixTop, int ixLeft)
		{
			IDataObject dataObject = Clipboard.GetDataObject();
			if (dataObject != null && dataObject.GetDataPresent("Biff8", true))
			{
				ExcelEngine excelEngine = new ExcelEngine();
				IWorkbooks workbooks = excelEngine.Excel.Workbooks;
				workbooks.PasteWorkbook();
				IWorksheet worksheet = workbooks[0].Worksheets[0];
				IRange iRange = worksheet.UsedRange;
				int num = iRange.LastRow - iRange.Row + 1;
				int num2 = iRange.LastColumn - iRange.Column + 1;
				GridExcelConverterControl gridExcelConverterControl = new GridExcelConverterControl();
				GridModel model = new GridModel();
				model.ColCount = num2;
				model.RowCount = num;
				iRange.MoveTo(worksheet.Range[1, 1, num, num2]);
				IRange[] cells2 = worksheet.Range[1, 1, num, num2].Cells;
				foreach (IRange cell in cells2)
				{
					gridExcelConverterControl.ConvertExcelRangeToGrid(cell, model);
				}
				GridData gridData = new GridData();
				gridData.InsertRows(1, num);
				gridData.InsertCols(1, num2);
				for (int j = 1; j <= model.Data.RowCount; j++)
				{
					for (int k = 1; k <= model.ColCount; k++)
					{
						if (model.Data[j, k] != null)
						{
							gridData[j - 1, k - 1] = ((StyleInfoStore)model.Data[j, k]).Clone() as GridStyleInfoStore;
						}
					}
				}
				Clipboard.SetDataObject(new DataObject(gridData), copy: true);
				excelEngine.ThrowNotSavedOnDestroy = false;
			}
		}

		private static void CopyStylesAsBiffToClipBoard(GridControl oGrid, GridRangeInfo oRange)
		{
			GridExcelConverterControl gridExcelConverterControl = new GridExcelConverterControl();
			IWorkbook workbook = CreateEngine().Excel.Workbooks.Create(1);
			IWorksheet worksheet = workbook.Worksheets[0];
			oGrid.CurrentCell.MoveTo(-1, -1);
			GridRangeInfo gridRangeInfo = oRange.ExpandRange(1, 1, oGrid.RowCount, oGrid.ColCount);
			for (int i = gridRangeInfo.Top; i <= gridRangeInfo.Bottom; i++)
			{
				for (int j = gridRangeInfo.Left; j <= gridRangeInfo.Right; j++)
				{
					GridStyleInfo gridStyleInfo = oGrid[i, j];
					if (gridStyleInfo.HasFormulaTag && gridStyleInfo.FormulaTag != null)
					{
						string text = gridStyleInfo.Text;
						GridFormulaTag formulaTag = gridStyleInfo.FormulaTag;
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
			try
			{
				workbook.CopyToClipboard();
			}
			catch
			{
			}
		}

		public static bool CopyStylesToExcel(GridControl oGrid, string sPath)
		{
			GridExcelConverterControl gridExcelConverterControl = new GridExcelConverterControl();
			IWorkbook workbook = CreateEngine().Excel.Workbooks.Create(1);
			IWorksheet worksheet = workbook.Worksheets[0];
			GridRangeInfo gridRangeInfo = GridRangeInfo.Table().ExpandRange(1, 1, oGrid.RowCount, oGrid.ColCount);
			for (int i = gridRangeInfo.Top; i < gridRangeInfo.Height; i++)
			{
				for (int j = gridRangeInfo.Left; j < gridRangeInfo.Width; j++)
				{
					gridExcelConverterControl.GridCellToExcel(oGrid.Model, i, j, worksheet.Range[i, j]);
				}
			}
			return true;
		}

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
			return new MemoryStream(Encoding.UTF8.GetBytes(stringBuilder.ToString()));
		}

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
			icRows = (icCols = 0);
			IDataObject dataObject = Clipboard.GetDataObject();
			if (dataObject != null)
			{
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
						string[] array = textFieldParser.ReadFields();
						if (!textFieldParser.EndOfData || !IsBlankRow(array))
						{
							icCols = Math.Max(icCols, array.Length);
							icRows++;
						}
					}
					return true;
				}
				if (dataObject.GetDataPresent(DataFormats.Text))
				{
					string text = ((string)dataObject.GetData(DataFormats.Text)).TrimEnd(new char[1]
					{
						'\n'
					});
					string[] array2 = text.Split(new char[1]
					{
						'\n'
					});
					icRows = array2.Length;
					icCols = array2[0].Split(new char[1]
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
					IRange iRange = workbooks[0].Worksheets[0].UsedRange;
					icRows = iRange.LastRow - iRange.Row + 1;
					icCols = iRange.LastColumn - iRange.Column + 1;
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
			TextFieldParser cTextField = new TextFieldParser(reader)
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
			while (!cTextField.EndOfData)
			{
				list.Add(cTextField.ReadFields());
			}
			int count = list.Count;
			for (; count > 0 && IsBlankRow(list[count - 1]); count--)
			{
			}
			if (count == 0)
			{
				return null;
			}
			int num2 = 0;
			int num3 = int.MaxValue;
			for (int i = 0; i <= iHeaderRow && i < count; i++)
			{
				int num4 = FindHeader(list[i], oGrid, iHeaderRow, iHeaderColumn);
				if (num4 != int.MaxValue)
				{
					num2 = i + 1;
					num3 = num4;
					break;
				}
			}
			if (num3 < 0)
			{
				return null;
			}
			if (num2 == count)
			{
				return null;
			}
			int num5 = int.MaxValue;
			int num6 = 0;
			for (int j = num2; j < count; j++)
			{
				string[] array = list[j];
				for (int k = 0; k < array.Length; k++)
				{
					if (!string.IsNullOrEmpty(array[k]))
					{
						num6 = Math.Max(num6, k + 1);
						num5 = Math.Min(num5, k);
					}
				}
			}
			if (num3 != int.MaxValue)
			{
				num5 = Math.Max(num5, num3);
			}
			if (num5 == num6)
			{
				return null;
			}
			string[,] array2 = new string[count - num2, num6 - num5];
			for (int l = num2; l < count; l++)
			{
				string[] array3 = list[l];
				for (int m = num5; m < array3.Length && m < num6; m++)
				{
					array2[l - num2, m - num5] = array3[m];
				}
			}
			return array2;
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
			int num = 0;
			System.Collections.Generic.List<string[]> list = new System.Collections.Generic.List<string[]>();
			while (!textFieldParser.EndOfData)
			{
				string[] array = textFieldParser.ReadFields();
				if (!textFieldParser.EndOfData || array.Length != 0)
				{
					num = Math.Max(num, array.Length);
					list.Add(array);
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
			string[,] array2 = new string[count, num];
			for (int i = 0; i < count; i++)
			{
				string[] array3 = list[i];
				for (int j = 0; j < array3.Length && j < num; j++)
				{
					array2[i, j] = array3[j];
				}
			}
			return array2;
		}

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

		private static int FindHeader(string[] asCols, GridControl oGrid, int iHeaderRow, int iHeaderColumn)
		{
			int num = asCols.Length;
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
				int num2 = gridColLength - j;
				for (int k = 0; k < num; k++)
				{
					bool flag = true;
					for (int l = 0; flag && l < num2 && k + l < num; l++)
					{
						if (asCols[k + l] != oGrid[iHeaderRow, iHeaderColumn + j + l].Text)
						{
							flag = false;
						}
					}
					if (flag)
					{
						return k - j;
					}
				}
			}
			return int.MaxValue;
		}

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
