/*
 * Tests a BoundGrid on a real Form: cells bound to model properties, with edits reported to an
 * ICellChangeListener; cells exported as CSV and as an Excel file; clipboard text parsed into
 * rows; a combo drop-down and a watermark painted; and cell edits undone and redone through a
 * LeafPanelBase. Each grid test gets its grid from ShowGrid, so the grid is live when the test
 * moves its current cell, and that move is what commits an edit. The nested Listener, CellEdit and
 * UndoButtons classes record what the grid and the leaf panel call back, and the asserts check
 * those records.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CysaRo.LocalizedStrings;
using Obsaro.UI.Grid;
using Obsaro.UI.LeafPanels;
using Obsaro.UI.Shared;
using Obsaro.Util;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.XlsIO;
using Xunit;

namespace SFRA.Tests.Obsaro.UI
{
    public class BoundGridTests
    {
        /// <summary>
        /// The binding calls name these properties as strings ("Name", "Voltage"), so those strings
        /// must match the property names exactly.
        /// </summary>
        public class Winding
        {
            public string Name { get; set; }
            public double Voltage { get; set; }
        }

        /// <summary>
        /// Stores each callback's arguments as one object array, in parameter order, so a test can
        /// compare a whole call against an expected array.
        /// </summary>
        private class Listener : ICellChangeListener
        {
            public readonly List<object[]> Changes = new List<object[]>();
            public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
            {
                // The row and column box as int, so they equal the boxed 1s in an expected
                // object[] such as { 1, 1, oModel, "Name", "tag", "LV", "HV" }.
                Changes.Add(new[] { ixRow, ixColumn, oDataSource, sDataMember, oTag, oNewValue, oOldValue });
            }
        }

        /// <summary>
        /// Undo action that writes into cell (1,1), the cell the undo test binds. Undo writes the
        /// old value, and any other action writes the new one.
        /// </summary>
        private class CellEdit : UndoRedoAction
        {
            private readonly BoundGrid m_oGrid;
            private readonly object m_oOld, m_oNew;
            /// <summary>
            /// The base gets the SR text that the leaf panel turns into its button captions; the
            /// undo test expects SR.LeafPanelBase_Undo of this same text.
            /// </summary>
            public CellEdit(BoundGrid oGrid, object oOld, object oNew) : base(SR.UndoRedoAction_CellChange)
            {
                m_oGrid = oGrid; m_oOld = oOld; m_oNew = oNew;
            }
            public override void Act(EUndoRedoAction eAction)
            {
                m_oGrid.RefreshBinding(1, 1, eAction == EUndoRedoAction.Undo ? m_oOld : m_oNew);
            }
        }

        /// <summary>
        /// Keeps only the latest captions the leaf panel passed; the tests read null as a button
        /// with nothing to undo or redo.
        /// </summary>
        private class UndoButtons : IUndoRedoUI
        {
            public string Undo, Redo;
            public void SetUndoRedoButtons(string sUndo, string sRedo) { Undo = sUndo; Redo = sRedo; }
        }

        /// <summary>
        /// A 3 by 3 grid that fills the form. The form is shown before the grid is returned, so
        /// current-cell moves and their commits act on a live control.
        /// </summary>
        private static BoundGrid ShowGrid(Form oForm)
        {
            var oGrid = new BoundGrid { RowCount = 3, ColCount = 3, Dock = DockStyle.Fill };
            oForm.Controls.Add(oGrid);
            oForm.Show();
            return oGrid;
        }

        [Fact]
        public void BoundCellShowsTheModelValueAndWritesAnEditBackToModelAndListener()
        {
            var oModel = new Winding { Name = "HV", Voltage = 138 };
            var oListener = new Listener();
            using (var oForm = new Form())
            {
                BoundGrid oGrid = ShowGrid(oForm);
                // The tag "tag" comes back unchanged as the listener's oTag argument.
                oGrid.SetTextBinding(1, 1, oListener, "tag", oModel, "Name");
                oGrid.SetDecimalBinding(2, 1, oListener, null, oModel, "Voltage", "0.0");
                Assert.Equal("HV", oGrid[1, 1].Text);
                // The "0.0" format leaves CellValue as the model's raw double, 138.
                Assert.Equal(138d, oGrid[2, 1].CellValue);

                // Leaving an edited cell saves it into the model and tells the listener.
                oGrid.CurrentCell.MoveTo(1, 1);
                // Setting CellValue alone does not reach the model; the move away from the cell
                // below is what commits it.
                oGrid[1, 1].CellValue = "LV";
                oGrid.CurrentCell.MoveTo(2, 2);
                Assert.Equal("LV", oModel.Name);
                Assert.Equal(new object[] { 1, 1, oModel, "Name", "tag", "LV", "HV" }, oListener.Changes[0]);

                // Leaving a cell whose value did not change tells nobody.
                oGrid.CurrentCell.MoveTo(1, 1);
                // A visit with no change must not add a second entry, so the list still holds only
                // the "HV" to "LV" call.
                oGrid.CurrentCell.MoveTo(2, 2);
                Assert.Single(oListener.Changes);
            }
        }

        [Fact]
        public void CopyAllWritesEveryCellOfTheGridAsCsv()
        {
            using (var oForm = new Form())
            {
                BoundGrid oGrid = ShowGrid(oForm);
                // Nine texts fill the 3 by 3 grid row by row: index i goes to row 1 + i / 3,
                // column 1 + i % 3. For example, i = 5 ("f") lands in row 2, column 3. The empty
                // text is never written, so cell (1,2) stays blank.
                string[] asTexts = { "a", "", "c", "d", "e", "f", "g", "h", "i" };
                for (int i = 0; i < asTexts.Length; i++)
                    if (asTexts[i].Length > 0)
                        oGrid[1 + i / 3, 1 + i % 3].Text = asTexts[i];

                // The CSV that the context menu's Copy All puts on the clipboard.
                MemoryStream oCsv = GridClipboardHelper.GridToCsv(oGrid, GridRangeInfo.Cells(1, 1, oGrid.RowCount, oGrid.ColCount));
                // Each row ends with a comma before its CRLF, and the blank cell gives an empty
                // field: "a,,c,".
                Assert.Equal("a,,c,\r\nd,e,f,\r\ng,h,i,\r\n", new StreamReader(oCsv).ReadToEnd());
            }
        }

        [Fact]
        public void ComboListFontAndWatermarkStayPutInAGridPlacedInsideItsParent()
        {
            using (var oForm = new Form { ClientSize = new Size(500, 400) })
            {
                // The grid is placed at an offset inside a larger client area and is not docked,
                // so a watermark drawn at the grid's place in the form would fall outside the
                // grid's own 200 by 120 bitmap.
                var oGrid = new BoundGrid { RowCount = 3, ColCount = 3, Location = new Point(150, 100), Size = new Size(200, 120) };
                oForm.Controls.Add(oGrid);
                oForm.Show();
                oGrid[1, 1].CellType = "ComboBox";
                oGrid[1, 1].ChoiceList = new StringCollection { "a", "b" };
                oGrid.CurrentCell.MoveTo(1, 1);
                var oRenderer = (GridComboBoxCellRenderer)oGrid.CurrentCell.Renderer;
                oRenderer.ShowDropDown();
                float fSize = oRenderer.ListBoxPart.Font.Size;
                // A second drop-down must leave the list font at the size the first one gave.
                oRenderer.ShowDropDown();
                Assert.Equal(fSize, oRenderer.ListBoxPart.Font.Size);

                // The watermark lands in the grid's own client area, not at its place in the form.
                Func<string, Bitmap> Paint = sWatermark =>
                {
                    // The grid is painted at its own size by calling the protected OnPaint through
                    // reflection, with no screen capture.
                    oGrid.WatermarkString = sWatermark;
                    var oBitmap = new Bitmap(200, 120);
                    using (Graphics g = Graphics.FromImage(oBitmap))
                        typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oGrid, new object[] { new PaintEventArgs(g, oGrid.ClientRectangle) });
                    return oBitmap;
                };
                Bitmap oPlain = Paint(null), oMarked = Paint("DRAFT");
                // Pixel index i maps to x = i % 200, y = i / 200. The test passes when at least
                // one pixel differs between the plain and the "DRAFT" bitmaps.
                Assert.Contains(Enumerable.Range(0, 200 * 120), i => oPlain.GetPixel(i % 200, i / 200) != oMarked.GetPixel(i % 200, i / 200));
            }
        }

        [Fact]
        public void ParseAsRowsWithoutAGridTakesEveryRowAndNoColumnsOfBlankCells()
        {
            // With no grid and zero for both counts, the tab-separated text gives a 2 by 2 array,
            // one row per CRLF line.
            string[,] asRows = GridClipboardHelper.ParseAsRows(false, "a\tb\r\nc\td\r\n", null, 0, 0);
            Assert.Equal(new[,] { { "a", "b" }, { "c", "d" } }, asRows);
            // A stream holding only a line of commas gives null, not an array of blank cells.
            Assert.Null(GridClipboardHelper.ParseAsRows(true, new MemoryStream(Encoding.UTF8.GetBytes(",,\r\n")), null, 0, 0));
        }

        [Fact]
        public void CopyStylesToExcelWritesEveryCellToTheFile()
        {
            // A random name in the temp folder keeps parallel runs from sharing one workbook.
            string sPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            using (var oForm = new Form())
            {
                BoundGrid oGrid = ShowGrid(oForm);
                oGrid[3, 3].Text = "i";
                Assert.True(GridClipboardHelper.CopyStylesToExcel(oGrid, sPath));
                // XlsIO's worksheet indexer is 1-based by row and column, so grid cell (3,3) is
                // read back from sheet cell (3,3).
                Assert.Equal("i", Convert.ToString(new ExcelEngine().Excel.Workbooks.Open(sPath, ExcelOpenType.Automatic).Worksheets[0][3, 3].Value2));
                File.Delete(sPath);
            }
        }

        [Fact]
        public void LeafPanelUndoesAndRedoesACellEdit()
        {
            var oModel = new Winding { Name = "HV" };
            using (var oForm = new MainFormBase())
            using (var oGridForm = new Form())
            {
                // The dispatcher is built on the main form; counting its ModelResync events shows
                // which undo steps notify.
                var oDispatcher = new DispatcherBase(oForm);
                int icResyncs = 0;
                oDispatcher.ModelResync += delegate { icResyncs++; };
                BoundGrid oGrid = ShowGrid(oGridForm);
                oGrid.SetTextBinding(1, 1, null, null, oModel, "Name");
                var oLeaf = new LeafPanelBase();
                var oButtons = new UndoButtons();
                // Once registered, the leaf panel reports its undo and redo captions to oButtons
                // after each action.
                oLeaf.RegisterUndoRedoUI(oButtons);

                // DoAction runs the action's Act at once, so the model already holds "LV" on the
                // next line.
                oLeaf.DoAction(new CellEdit(oGrid, "HV", "LV"));
                Assert.Equal("LV", oModel.Name);
                Assert.Equal(SR.LeafPanelBase_Undo(SR.UndoRedoAction_CellChange), oButtons.Undo);
                Assert.Null(oButtons.Redo);

                oLeaf.UndoAction();
                Assert.Equal("HV", oModel.Name);
                Assert.Equal("HV", oGrid[1, 1].Text);
                Assert.Null(oButtons.Undo);
                Assert.Equal(SR.LeafPanelBase_Redo(SR.UndoRedoAction_CellChange), oButtons.Redo);
                Assert.True(oDispatcher.ModelNeedsSave);
                // After the first do and one undo the count is 1. The redo and the undo that
                // follow bring it to 2 and then 3, and the suppressed action's do and undo leave
                // it at 3.
                Assert.Equal(1, icResyncs);

                oLeaf.RedoAction();
                Assert.Equal("LV", oModel.Name);

                // A new action clears the redo stack; one that suppresses notification resyncs nobody.
                oLeaf.UndoAction();
                // SuppressNotify is set in the initializer, before the leaf panel receives the
                // action.
                oLeaf.DoAction(new CellEdit(oGrid, "HV", "MV") { SuppressNotify = true });
                Assert.Null(oButtons.Redo);
                oLeaf.UndoAction();
                Assert.Equal("HV", oModel.Name);
                Assert.Equal(3, icResyncs);
            }
        }
    }
}
