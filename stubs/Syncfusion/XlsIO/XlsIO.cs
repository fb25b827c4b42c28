// Stand-in for Syncfusion.XlsIO (ExcelEngine, workbooks, worksheets, ranges): hands on to
// ClosedXML. Only the members that 005 (ReportEngine, ObsaroReportControl), 008 (ExcelMgr,
// GridClipboardHelper) and 011 (BushingPanel) use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Imitates the Syncfusion XlsIO engine, workbook, worksheet and range types on top of
    /// ClosedXML: the engine owns a list of workbooks, each wrapper holds its ClosedXML object, and
    /// sheet, cell and range views are made fresh on each access.
    /// </summary>
    public enum ExcelOpenType
    {
        Automatic,
        CSV,
        SpreadsheetML,
        BIFF
    }

    /// <summary>Designer component that configures the engine; it holds nothing.</summary>
    public class XlsIOConfig : Component
    {
    }

    public class ExcelEngine : IDisposable
    {
        public ExcelEngine()
        {
            Excel = new ExcelApplication();
        }

        public IApplication Excel { get; }

        public bool ThrowNotSavedOnDestroy { get; set; } = true;

        /// <summary>
        /// Only closes the open workbooks and never reads ThrowNotSavedOnDestroy, so unsaved
        /// workbooks pass without notice, unlike Syncfusion, which throws on disposing an unsaved
        /// workbook while that flag is true.
        /// </summary>
        public void Dispose()
        {
            foreach (ExcelWorkbook oBook in ((ExcelWorkbooks)Excel.Workbooks).List.ToList())
                oBook.Close();
        }
    }

    public static class ExcelUtils
    {
        /// <summary>A workbook on a new engine with the given number of sheets.</summary>
        public static IWorkbook CreateWorkbook(int iSheets)
        {
            return new ExcelEngine().Excel.Workbooks.Create(iSheets);
        }
    }

    public interface IApplication
    {
        IWorkbooks Workbooks { get; }
    }

    public interface IWorkbooks
    {
        IWorkbook this[int index] { get; }
        IWorkbook Create(int iSheets);
        IWorkbook Open(string sFileName, ExcelOpenType eOpenType);
        IWorkbook Open(Stream oStream, ExcelOpenType eOpenType);
        void PasteWorkbook();
    }

    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }
        void SaveAs(string sFileName);
        void Close();
        void CopyToClipboard();
    }

    public interface IWorksheets
    {
        IWorksheet this[int index] { get; }
        int Count { get; }
        void AddCopy(IWorksheets oSheets);
    }

    public interface IWorksheet
    {
        string Name { get; set; }
        IPictures Pictures { get; }
        IRange Range { get; }
        IRange UsedRange { get; }
        IRange this[int iRow, int iColumn] { get; }
    }

    public interface IPictures
    {
        void AddPicture(int iTopRow, int iLeftColumn, Image oImage);
    }

    public interface IRange
    {
        int Row { get; }
        int Column { get; }
        int LastRow { get; }
        int LastColumn { get; }
        IRange[] Cells { get; }
        object Value2 { get; set; }
        IRange this[int iRow, int iColumn] { get; }
        IRange this[int iRow, int iColumn, int iLastRow, int iLastColumn] { get; }
        void MoveTo(IRange oDestination);
    }

    internal class ExcelApplication : IApplication
    {
        public IWorkbooks Workbooks { get; } = new ExcelWorkbooks();
    }

    internal class ExcelWorkbooks : IWorkbooks
    {
        internal readonly List<ExcelWorkbook> List = new List<ExcelWorkbook>();

        public IWorkbook this[int index] => List[index];

        private IWorkbook Add(XLWorkbook oBook)
        {
            var oNew = new ExcelWorkbook(this, oBook);
            List.Add(oNew);
            return oNew;
        }

        public IWorkbook Create(int iSheets)
        {
            var oBook = new XLWorkbook();
            for (int i = 1; i <= iSheets; i++)
                oBook.AddWorksheet("Sheet" + i);
            return Add(oBook);
        }

        /// <summary>
        /// eOpenType is ignored and the file is always read as an xlsx package, unlike Syncfusion,
        /// where ExcelOpenType.CSV reads comma-separated text.
        /// </summary>
        public IWorkbook Open(string sFileName, ExcelOpenType eOpenType)
        {
            return Add(new XLWorkbook(sFileName));
        }

        /// <summary>
        /// As above, the stream is always read as xlsx whatever eOpenType says.
        /// </summary>
        public IWorkbook Open(Stream oStream, ExcelOpenType eOpenType)
        {
            return Add(new XLWorkbook(oStream));
        }

        /// <summary>Opens the clipboard's spreadsheet data as a new workbook: an xlsx stream if
        /// there is one, else its tab-separated text.</summary>
        public void PasteWorkbook()
        {
            IDataObject oData = Clipboard.GetDataObject();
            if (oData != null && oData.GetData("XML Spreadsheet") is Stream oStream)
            {
                try
                {
                    Add(new XLWorkbook(oStream));
                    return;
                }
                catch (Exception)
                {
                    // Not an xlsx package: the text below stands in.
                }
            }
            var oBook = new XLWorkbook();
            IXLWorksheet oSheet = oBook.AddWorksheet("Sheet1");
            string sText = oData?.GetData(DataFormats.Text) as string ?? string.Empty;
            string[] asRows = sText.TrimEnd('\r', '\n').Split('\n');
            for (int i = 0; i < asRows.Length; i++)
            {
                string[] asCells = asRows[i].TrimEnd('\r').Split('\t');
                for (int j = 0; j < asCells.Length; j++)
                    if (asCells[j].Length > 0)
                        oSheet.Cell(i + 1, j + 1).Value = asCells[j];
            }
            Add(oBook);
        }
    }

    internal class ExcelWorkbook : IWorkbook
    {
        private readonly ExcelWorkbooks m_oOwner;
        internal readonly XLWorkbook Book;

        internal ExcelWorkbook(ExcelWorkbooks oOwner, XLWorkbook oBook)
        {
            m_oOwner = oOwner;
            Book = oBook;
            Worksheets = new ExcelWorksheets(this);
        }

        public IWorksheets Worksheets { get; }

        public void SaveAs(string sFileName)
        {
            Book.SaveAs(sFileName);
        }

        public void Close()
        {
            m_oOwner.List.Remove(this);
            Book.Dispose();
        }

        /// <summary>Puts the workbook on the clipboard as an xlsx stream and as tab-separated
        /// text of its first sheet.</summary>
        public void CopyToClipboard()
        {
            var oStream = new MemoryStream();
            Book.SaveAs(oStream);
            oStream.Position = 0;
            var oData = new DataObject();
            oData.SetData("XML Spreadsheet", oStream);
            IXLRange oUsed = Book.Worksheet(1).RangeUsed();
            if (oUsed != null)
                oData.SetData(DataFormats.Text, string.Join("\r\n", oUsed.Rows().Select(r => string.Join("\t", r.Cells().Select(c => c.GetString())))));
            Clipboard.SetDataObject(oData, true);
        }
    }

    internal class ExcelWorksheets : IWorksheets
    {
        private readonly ExcelWorkbook m_oBook;

        internal ExcelWorksheets(ExcelWorkbook oBook)
        {
            m_oBook = oBook;
        }

        public IWorksheet this[int index] => new ExcelWorksheet(m_oBook.Book.Worksheet(index + 1));

        public int Count => m_oBook.Book.Worksheets.Count;

        /// <summary>Copies every sheet of another workbook to the end of this one; a name already
        /// taken gets a number.</summary>
        public void AddCopy(IWorksheets oSheets)
        {
            var oSource = (ExcelWorksheets)oSheets;
            foreach (IXLWorksheet oSheet in oSource.m_oBook.Book.Worksheets.ToList())
            {
                string sName = oSheet.Name;
                for (int i = 2; m_oBook.Book.Worksheets.Contains(sName); i++)
                    sName = oSheet.Name.Substring(0, Math.Min(oSheet.Name.Length, 27)) + " (" + i + ")";
                oSheet.CopyTo(m_oBook.Book, sName);
            }
        }
    }

    internal class ExcelWorksheet : IWorksheet
    {
        internal readonly IXLWorksheet Sheet;

        internal ExcelWorksheet(IXLWorksheet oSheet)
        {
            Sheet = oSheet;
            Pictures = new ExcelPictures(oSheet);
        }

        /// <summary>Sheet names are at most 31 characters, without []:*?/\ .</summary>
        public string Name
        {
            get { return Sheet.Name; }
            set
            {
                string s = new string(value.Where(c => "[]:*?/\\".IndexOf(c) < 0).ToArray());
                Sheet.Name = s.Length > 31 ? s.Substring(0, 31) : s;
            }
        }

        public IPictures Pictures { get; }

        public IRange Range => new ExcelRange(Sheet.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber));

        public IRange UsedRange => new ExcelRange(Sheet.RangeUsed() ?? Sheet.Range(1, 1, 1, 1));

        public IRange this[int iRow, int iColumn] => Range[iRow, iColumn];
    }

    internal class ExcelPictures : IPictures
    {
        private readonly IXLWorksheet m_oSheet;

        internal ExcelPictures(IXLWorksheet oSheet)
        {
            m_oSheet = oSheet;
        }

        public void AddPicture(int iTopRow, int iLeftColumn, Image oImage)
        {
            var oStream = new MemoryStream();
            using (var oBitmap = new Bitmap(oImage))
                oBitmap.Save(oStream, ImageFormat.Png);
            oStream.Position = 0;
            m_oSheet.AddPicture(oStream).MoveTo(m_oSheet.Cell(iTopRow, iLeftColumn));
        }
    }

    internal class ExcelRange : IRange
    {
        internal readonly IXLRange XlRange;

        internal ExcelRange(IXLRange oRange)
        {
            XlRange = oRange;
        }

        private IXLWorksheet Sheet => XlRange.Worksheet;

        public int Row => XlRange.RangeAddress.FirstAddress.RowNumber;
        public int Column => XlRange.RangeAddress.FirstAddress.ColumnNumber;
        public int LastRow => XlRange.RangeAddress.LastAddress.RowNumber;
        public int LastColumn => XlRange.RangeAddress.LastAddress.ColumnNumber;

        public IRange[] Cells => XlRange.Cells().Select(c => (IRange)new ExcelRange(Sheet.Range(c.Address, c.Address))).ToArray();

        /// <summary>The first cell's value; setting a text that reads as a number stores the number.</summary>
        public object Value2
        {
            get { return XlRange.FirstCell().Value; }
            set
            {
                if (value is string s && double.TryParse(s, out double d))
                    XlRange.Value = d;
                else
                    XlRange.Value = value;
            }
        }

        public IRange this[int iRow, int iColumn] => new ExcelRange(Sheet.Range(iRow, iColumn, iRow, iColumn));

        public IRange this[int iRow, int iColumn, int iLastRow, int iLastColumn] => new ExcelRange(Sheet.Range(iRow, iColumn, iLastRow, iLastColumn));

        /// <summary>Copies contents and formats to the destination's top left cell and clears
        /// what the copy does not cover.</summary>
        public void MoveTo(IRange oDestination)
        {
            IXLRange oTarget = ((ExcelRange)oDestination).XlRange;
            if (oTarget.RangeAddress.ToString() == XlRange.RangeAddress.ToString())
                return;
            var oCopy = XlRange.CopyTo(oTarget.FirstCell());
            foreach (IXLCell oCell in XlRange.Cells())
                if (!oCopy.Contains(oCell))
                    oCell.Clear();
        }
    }
}
