/*
 * Prints a report made of grids, then plots, then note editors as one print job, through either a
 * print dialog or a preview window. It derives from GridPrintDocument but hands the base a blank
 * grid and overrides OnPrintPage to do its own layout. Across pages it keeps cursors for which
 * grid, plot and note come next, where inside the current grid the next page starts, and which
 * page of the current note is due. A requested page range is honoured in two ways: earlier pages
 * are laid out without drawing so the cursors still advance, and the job ends after the stop page.
 * When content runs out, TestForMorePages resets the cursors and range so the same document can be
 * printed again, for example after a preview.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.Preferences;
using Obsaro.UI.Grid;   //for StyledGrid, ColWidthCollection, RowHeightCollection
using Obsaro.UI.Shared; //for RtfEditor
using CysaRo.LocalizedStrings;
using Solvonex.Instrumentation.Plotting; //for Plot
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.Reports
{
    public class PrintDocument : Syncfusion.Windows.Forms.Grid.GridPrintDocument
    {
        private Syncfusion.Windows.Forms.Grid.GridControl[] m_aoGridControl;
        private Solvonex.Instrumentation.Plotting.Plot[] m_aoPlotControl;
        private Obsaro.UI.Shared.RtfEditor[] m_aoNoteControl;
        /// <summary>
        /// The note editor whose pages are being printed. While it is set, AnyNotesToPrint reports
        /// more pages.
        /// </summary>
        private Obsaro.UI.Shared.RtfEditor m_oActiveRtf;

        private int m_ixGrid;
        private int m_ixPlot;
        /// <summary>
        /// Number of the page last laid out, counting skipped pages too; OnPrintPage increments it
        /// before each page.
        /// </summary>
        private int m_iPageNumber;
        private int m_ixNotePad;
        /// <summary>
        /// One-based page within m_oActiveRtf, compared against m_icNotePages to decide when to
        /// move on to the next editor.
        /// </summary>
        private int m_ixNotePage;
        private int m_icNotePages;
        /// <summary>
        /// Row and column where the next piece of the current grid begins; both 0 means the grid
        /// starts from its top-left.
        /// </summary>
        private int m_ixRowPrintStart;
        private int m_ixColPrintStart;
        private int m_iNewPageToStartPrinting;//used when user specifies print page range
        private bool m_bPrintPreview;
        private int m_iStopPage = int.MaxValue;
        /// <summary>
        /// Zero, the default, skips nothing because page numbers start at 1.
        /// </summary>
        public int StartPage{
            get{return m_iNewPageToStartPrinting;}
            set{m_iNewPageToStartPrinting = value;}
        }
        /// <summary>
        /// int.MaxValue means no upper limit. OnPrintPage ends the job once the page number passes
        /// this value.
        /// </summary>
        public int StopPage{
            get{return m_iStopPage;}
            set{m_iStopPage = value;}
        }

        private string m_sFooter1 = string.Empty;
        private string m_sFooter2 = string.Empty;
        private System.Drawing.Font m_oFont = new Font("Tahoma", 8, FontStyle.Italic);
        private SessionPreferences m_oSessionPreferences;

        /// <summary>
        /// The base receives a new empty grid; the real grids, plots and notes are laid out by
        /// OnPrintPage. oPrefs must not be null, since its landscape flag is read here. Margins are
        /// in hundredths of an inch: half an inch on left and top, one inch on right and bottom.
        /// </summary>
        public PrintDocument(string sFooter1, string sFooter2,
            Syncfusion.Windows.Forms.Grid.GridControl[] aoGridControl, Solvonex.Instrumentation.Plotting.Plot[] aoPlotControl, 
            Obsaro.UI.Shared.RtfEditor[] aoNoteControl,
            bool bPrintPreview,
            SessionPreferences oPrefs)
            :base(new Syncfusion.Windows.Forms.Grid.GridControl(), false)
        {
            m_sFooter1 = sFooter1;
            m_sFooter2 = sFooter2;
            m_aoGridControl = aoGridControl;
            m_aoPlotControl = aoPlotControl;
            m_aoNoteControl = aoNoteControl;
            m_bPrintPreview = bPrintPreview;
            m_oSessionPreferences = oPrefs;
            this.DefaultPageSettings.Landscape = (oPrefs.IsLandscapePrinting);
            this.DefaultPageSettings.Margins.Left =
                this.DefaultPageSettings.Margins.Top = 50;
            this.DefaultPageSettings.Margins.Right =
                this.DefaultPageSettings.Margins.Bottom = 100;
        }

        /// <summary>
        /// Any exception from dialog handling or printing is shown as a print failure naming the
        /// current printer and logged at debug level. Nothing propagates to the caller.
        /// </summary>
        public void PrintReport(Control oParentControl, string sFilePath)
        {
            try {
                BasicPrintReport(oParentControl, sFilePath);
            } catch (Exception xcp) {
                MessageBox.Show(oParentControl ,SR.PrintFailed(PrinterSettings.PrinterName),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                log4net.ILog log = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
                log.Debug("Print error: " + xcp.Message);
                log.Debug(xcp.StackTrace);
            }
        }

        private void BasicPrintReport(Control oParentControl, string sFilePath)
        {
            // The job name is the file name without folder or extension, for example "run12" for a
            // path ending in "run12.xml".
            this.DocumentName = Path.GetFileNameWithoutExtension(sFilePath);

            // Preview returns right after the window closes, so printer and orientation
            // preferences are saved only on the dialog path.
            if (m_bPrintPreview) {
                PrintPreviewDialog oPrintPreview = new PrintPreviewDialog();
                oPrintPreview.StartPosition = FormStartPosition.Manual;
                oPrintPreview.Bounds = new Rectangle(20, 80, 850, 650);
                oPrintPreview.Document = this;
                oPrintPreview.ShowDialog(oParentControl);
                oPrintPreview.Dispose();
                return;
            }

            PrintDialog ofrmPrintDlg = new PrintDialog();
            ofrmPrintDlg.Document = this;
            ofrmPrintDlg.AllowSelection = false;
            ofrmPrintDlg.AllowSomePages = true;

            // Set printer using setting in session preferences.
            if (!string.IsNullOrEmpty(m_oSessionPreferences.PrinterName)) {
                string sPrinterName = m_oSessionPreferences.PrinterName;

                // The match is case-insensitive and keeps the installed spelling. If no installed
                // printer matches, the dialog keeps its default.
                foreach (string sInstalledPrinter in PrinterSettings.InstalledPrinters) {
                    if (string.Equals(sInstalledPrinter, sPrinterName, StringComparison.OrdinalIgnoreCase)) {
                        ofrmPrintDlg.PrinterSettings.PrinterName = sInstalledPrinter;
                        break;
                    }
                }
            }

            DialogResult oResult = ofrmPrintDlg.ShowDialog(oParentControl);
            ofrmPrintDlg.Dispose();

            if (oResult != DialogResult.OK) {
                return;
            }

            // Preferences are updated only after OK, from this document's own page and printer
            // settings.
            m_oSessionPreferences.IsLandscapePrinting = this.DefaultPageSettings.Landscape;
            m_oSessionPreferences.PrinterName = this.PrinterSettings.PrinterName;

            // A range such as pages 3 to 5 sets StartPage 3 and StopPage 5; otherwise both keep
            // their current values.
            if (ofrmPrintDlg.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages) {
                StartPage = ofrmPrintDlg.PrinterSettings.FromPage;
                StopPage = ofrmPrintDlg.PrinterSettings.ToPage;
            }

            // With invalid printer settings, nothing is printed and no message is shown. A failure
            // during Print is reported here as a warning rather than reaching PrintReport's
            // handler.
            if (this.PrinterSettings.IsValid)
            {
                try
                {
                    base.Print();
                }
                catch
                {
                    MessageBox.Show(oParentControl, SR.PrintFailed(ofrmPrintDlg.PrinterSettings.PrinterName), 
                        SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Each pass of the loop is one page number. Pages below StartPage are laid out with bSkip
        /// set, which advances the cursors without drawing, and the loop goes straight on to the
        /// next number. The first page at or after StartPage is drawn and ends the call. With
        /// StartPage 3, one call consumes pages 1 and 2 silently and draws page 3.
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs ev)
        {
            while(true)
            {
            m_iPageNumber++;
            // Passing StopPage ends the job at once, without the reset done in TestForMorePages.
            if (m_iPageNumber > m_iStopPage)
            {
                ev.HasMorePages = false;
                return;
            }
            bool bSkip = m_iPageNumber < m_iNewPageToStartPrinting;
            // Print Heading
            string sHeader = SR.PrintDoc_PageHdr(Application.ProductName, m_sFooter1, m_iPageNumber, m_sFooter2);
            if (bSkip == false)
            {
                ev.Graphics.DrawString(sHeader, m_oFont, Brushes.Black, new Point(20, 20));
            }

            if (m_aoGridControl != null && m_ixGrid < m_aoGridControl.Length)
            {
                OnPrintGridPage(ev, bSkip);
                if (bSkip == false){
                    TestForMorePages(ev);
                    return;
                }
                // A skipped grid page has been consumed, so the loop goes round again for the next
                // page number within this same call.
                continue;
            }
            if (m_aoPlotControl != null && m_ixPlot < m_aoPlotControl.Length)
            {
                OnPrintPlotPage(ev, bSkip);
                if (bSkip == false){
                    TestForMorePages(ev);
                    return;
                }
                continue;
            }
            if(m_aoNoteControl!=null)
            {
                if(m_ixNotePad < m_aoNoteControl.Length)
                {
                    OnPrintNotePage(ev, bSkip);
                    if (bSkip == false){
                        // Notes leave through the end of the loop and reach the same
                        // TestForMorePages check as the other content.
                        break;
                    }
                    continue;
                }
            }
            // Reached when nothing remains to print; the page then carries only the header, unless
            // it is skipped.
            break;
            }
            TestForMorePages(ev);
        }

        /// <summary>
        /// More pages remain while three things hold: a grid or plot cursor is short of its array's
        /// end or a note still has pages, and the page just finished is below StopPage. With
        /// StopPage 5, finishing page 5 ends the job. When no more pages remain, the grid, plot and
        /// note cursors, the page number and the range are reset so the next print or preview
        /// starts from page 1.
        /// </summary>
        private void TestForMorePages(PrintPageEventArgs ev)
        {
            bool bMorePages = (m_aoGridControl != null && m_ixGrid < m_aoGridControl.Length) ||
                    (m_aoPlotControl != null && m_ixPlot < m_aoPlotControl.Length) ||
                    AnyNotesToPrint();
            bMorePages = bMorePages && m_iPageNumber < m_iStopPage;
            if (!bMorePages)
            {
                m_ixGrid = 0;
                m_ixPlot = 0;
                m_ixNotePad = 0;
                m_iNewPageToStartPrinting = 0;
                m_iPageNumber = 0;
                m_iStopPage = int.MaxValue;
            }
            ev.HasMorePages = bMorePages;
        }

        private bool AnyNotesToPrint()
        {
            // An editor part-way through its pages always counts as more to print.
            if (m_oActiveRtf != null){
                return true;
            }
            if (m_aoNoteControl == null || m_ixNotePad >= m_aoNoteControl.Length)
            {
                return false;
            }
            // Editors from the current one onward are scanned, and only those reporting at least
            // one page count. Trailing empty editors therefore do not request another page.
            for (int ixNote = m_ixNotePad; ixNote < m_aoNoteControl.Length; ixNote++)
            {
                if (m_aoNoteControl[ixNote].PageCount > 0){
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Draws one plot per page at a single scale factor, the smaller of the width and height
        /// ratios, so the plot fits the margins without distortion. For margins 700 by 1000 and a
        /// plot 1400 by 500, the ratios are 0.5 and 2, so it prints at 700 by 250, aligned with the
        /// top margin. The plot cursor advances even when the page is skipped.
        /// </summary>
        private void OnPrintPlotPage(PrintPageEventArgs e, bool bSkip)
        {
            Plot oPlot = m_aoPlotControl[m_ixPlot];
            float flHorz = (float)e.MarginBounds.Width / (float)oPlot.Width;
            float flVert = (float)e.MarginBounds.Height / (float)oPlot.Height;
            float flMinScale = Math.Min(flHorz, flVert); // must use minimum scale to minimize distortion and maximize likelihood of fit
            float flWidth = flMinScale * oPlot.Width;
            float flHeight = flMinScale * oPlot.Height;
            RectangleF rDest = new RectangleF(
                (e.PageBounds.Right - flWidth) / 2.0f, 
                e.MarginBounds.Top, 
                flWidth, flHeight);
            Image oImage = oPlot.GetMetaFile();
            if (bSkip == false)
            {
                e.Graphics.DrawImage(oImage, rDest);
                e.Graphics.DrawRectangle(Pens.Black, rDest.X, rDest.Y, rDest.Width, rDest.Height);
            }
            m_ixPlot++;
        }

        /// <summary>
        /// Prints one page of the current note editor per call. The first call for an editor
        /// records it and its page count and starts at page 1. Once the page index passes that
        /// count, the editor is released and the next one becomes due, so an editor with 2 pages
        /// takes two successive calls.
        /// </summary>
        private void OnPrintNotePage(PrintPageEventArgs e, bool bSkip)
        {
            if(m_oActiveRtf==null)
            {
                m_oActiveRtf = m_aoNoteControl[m_ixNotePad];
                m_icNotePages = m_oActiveRtf.PageCount;
                m_ixNotePage = 1;
            }
            int icCharacter = m_oActiveRtf.textControl1.Text.Length;
            if (bSkip == false)
            {
                m_oActiveRtf.PrintPage(m_ixNotePage, e);
                e.Graphics.DrawRectangle(Pens.Black, e.MarginBounds);
            }
            m_ixNotePage++;
            if(m_ixNotePage>m_icNotePages)
            {
                m_oActiveRtf = null;
                m_ixNotePad++;
            }
        }

        /// <summary>
        /// Fills one page with grids, stacking pieces 50 units apart down the page. Each pass
        /// measures how much of the current grid fits in the space still left, draws that range and
        /// moves the cursors. When rows remain, the cursor moves to the next row band, which ends
        /// the page; when the grid is done, it moves to the next grid, which the loop tries to fit
        /// below. A grid that needs several pages waits for a fresh page instead of starting
        /// part-way down one.
        /// </summary>
        private void OnPrintGridPage(PrintPageEventArgs e, bool bSkip)
        {
            StyledGrid oGrid;
            GridRangeInfo oRange = null;
            bool bFirstPage = true;
            int iReportTopStart = e.MarginBounds.Y;
            Rectangle rReportLimit = new Rectangle(e.MarginBounds.Location, e.MarginBounds.Size);
            while (true)
            {
                if(m_ixGrid>=m_aoGridControl.Length)
                {
                    return;
                }
                oGrid = (StyledGrid)m_aoGridControl[m_ixGrid];
                int iReportWidth = oGrid.ColWidths.GetTotal(m_ixColPrintStart, oGrid.ColCount);
                int iReportHeight = oGrid.RowHeights.GetTotal(m_ixRowPrintStart, oGrid.RowCount);
                int ixColMax = GetLastColThatFits(oGrid, m_ixColPrintStart, rReportLimit);
                int ixRowMax = GetLastRowThatFits(oGrid, m_ixRowPrintStart, rReportLimit);

                // Once something is already on this page, a grid whose remaining rows do not all
                // fit is left for the next page.
                if (ixRowMax < oGrid.RowCount && bFirstPage == false)
                { 
                    return; 
                }
                // Nothing fits. On an empty page the grid is passed over so printing cannot stall;
                // otherwise the page ends here.
                if (ixRowMax < m_ixRowPrintStart || ixColMax <= m_ixColPrintStart)
                {
                    if (bFirstPage)
                    {
                        m_ixColPrintStart = m_ixRowPrintStart = 0;
                        m_ixGrid++;
                        continue;
                    }
                    return;
                }
                oRange = GridRangeInfo.Cells(m_ixRowPrintStart, m_ixColPrintStart, ixRowMax, ixColMax);
                bool bBothStarts = (m_ixColPrintStart == 0 && m_ixRowPrintStart == 0);
                bool bNeedsMultiplePages = !bBothStarts || ixColMax < oGrid.ColCount || ixRowMax < oGrid.RowCount;
                // A grid starting from its top-left that needs several pages must begin on a page
                // of its own.
                if (bBothStarts && bNeedsMultiplePages && bFirstPage == false)
                {
                    return;
                }

                Point oReportStart = new Point(e.MarginBounds.Left, iReportTopStart);
                Rectangle rReport = BasicPrintGrid(oGrid, oReportStart, oRange, e, bSkip);
                if (bNeedsMultiplePages)
                {
                    if (ixRowMax < oGrid.RowCount)
                    {
                        // The remaining rows continue on the next page, from the row after the
                        // last one printed.
                        m_ixRowPrintStart = 1 + ixRowMax;
                        break; //continue to next page
                    }
                    else
                    {
                        m_ixRowPrintStart = 0;
                        if (ixColMax < oGrid.ColCount)
                        {
                            // All rows are done for this column band. The next band starts at row
                            // 0 after the last printed column and is stacked below on the same
                            // page.
                            m_ixColPrintStart = 1 + ixColMax;
                        }
                        else
                        {
                            m_ixColPrintStart = 0;
                            m_ixGrid++;
                            break;
                        }
                    }
                }
                else
                {
                    m_ixColPrintStart = m_ixRowPrintStart = 0;
                    m_ixGrid++;
                }
                // The next piece starts 50 units below the one just drawn, and the space left
                // shrinks by that piece's height plus the gap.
                iReportTopStart = rReport.Bottom + 50;
                rReportLimit.Height -= rReport.Height + 50;
                bFirstPage = false;
            }
        }

        /// <summary>
        /// Moves the start past the frozen columns. It then returns that start when the frozen
        /// columns alone are wider than the limit, and ColCount otherwise; the other columns'
        /// widths are not measured. With FrozenCount 1 and a start of 0, the start becomes 2.
        /// </summary>
        private int GetLastColThatFits(StyledGrid oGrid, int ixColStart, Rectangle rLimit)
        {
            if(ixColStart<=oGrid.Cols.FrozenCount)
                ixColStart = oGrid.Cols.FrozenCount + 1;
            int iWidthOfFrozenCols = oGrid.ColWidths.GetTotal(0, oGrid.Cols.FrozenCount);
            if (iWidthOfFrozenCols > rLimit.Width)
                return ixColStart;
            return oGrid.ColCount;
        }

        /// <summary>
        /// Returns the last row that fits below the frozen rows within rLimit's height. It returns
        /// -1 when the frozen rows alone are taller, which the caller reads as nothing fitting,
        /// since -1 is below any start row.
        /// </summary>
        private int GetLastRowThatFits(StyledGrid oGrid, int ixRowStart, Rectangle rLimit)
        {
            int iHeightOfFrozenRows = oGrid.RowHeights.GetTotal(0, oGrid.Rows.FrozenCount);
            if (iHeightOfFrozenRows > rLimit.Height)
                return -1;
            if(ixRowStart<=oGrid.Rows.FrozenCount)
                ixRowStart = oGrid.Rows.FrozenCount+1;
            // Rows after the frozen ones are added while they fit; at least one row is taken so
            // the grid always moves on.
            int ixRowLast = ixRowStart;
            while (ixRowLast < oGrid.RowCount &&
                iHeightOfFrozenRows + oGrid.RowHeights.GetTotal(ixRowStart, ixRowLast + 1) <= rLimit.Height)
            {
                ixRowLast++;
            }
            // The clamp matters only when the start itself was raised past RowCount by the
            // frozen-row adjustment.
            return Math.Min(ixRowLast, oGrid.RowCount);
        }

        /// <summary>
        /// Prints a range of a grid. It temporarily hides the scrollable rows and columns outside
        /// the range, renders the whole grid to a bitmap, draws that bitmap into the report area
        /// and then restores the grid. Frozen rows and columns stay visible, so they repeat on
        /// every piece. The returned area is what the caller uses to stack the next piece.
        /// </summary>
        private Rectangle BasicPrintGrid(StyledGrid oGrid, Point oLocation,
            GridRangeInfo oRange, PrintPageEventArgs e, bool bSkip)
        {
            List<int>[] acHidden = null;

            // Hiding is needed only when the range leaves out some scrollable row or column.
            bool bHideAnyExcludedRegions = oRange.Top > oGrid.Rows.FrozenCount || oRange.Left > oGrid.Cols.FrozenCount ||
                oRange.Bottom < oGrid.RowCount || oRange.Right < oGrid.ColCount;
            if (bHideAnyExcludedRegions)
            {
                acHidden = HideExcludedRegions(oGrid, oRange);
            }

            int iReportWidth = oGrid.ColWidths.GetTotal(0, oGrid.ColCount);
            int iReportHeight = oGrid.RowHeights.GetTotal(0, oGrid.RowCount);
            Bitmap oMap = oGrid.GetBitmap(iReportWidth, iReportHeight);
            
            // The area is clipped to the margin width and to the space down to the bottom margin.
            // DrawImage scales the bitmap into it, so a grid wider than the margins is squeezed to
            // fit.
            Rectangle rReportArea = new Rectangle(oLocation.X, oLocation.Y,
                Math.Min(iReportWidth, e.MarginBounds.Width),// the width can be larger than the margin bounds
                Math.Min(iReportHeight,e.MarginBounds.Bottom - oLocation.Y));
            
            GraphicsUnit oUnits = GraphicsUnit.Point;
            // GetBounds reports the bitmap's bounds and sets oUnits to the unit they are measured
            // in, which DrawImage then uses.
            RectangleF rSource = oMap.GetBounds(ref oUnits);
            
            if(bSkip == false)
            {
                e.Graphics.DrawImage(oMap, rReportArea, rSource, oUnits);
            }
            // Rows and columns are restored even for skipped pages, and the parent is invalidated
            // so the on-screen grid repaints.
            if (bHideAnyExcludedRegions)
            {
                RestoreExcludedRegions(oGrid, acHidden);
                oGrid.Parent.Invalidate();
            }
            oMap.Dispose();
            return rReportArea;
        }

        /// <summary>
        /// Hides scrollable rows above and below the range and scrollable columns left and right of
        /// it, starting after the frozen ones. Only items that were visible are recorded, so the
        /// later restore never unhides rows or columns that were already hidden. Rows are returned
        /// at index 0 and columns at index 1.
        /// </summary>
        private List<int>[] HideExcludedRegions(GridControl oGrid, GridRangeInfo oRange)
        {
            List<int> acHiddenRows = new List<int>();
            List<int> acHiddenCols = new List<int>();
            List<int>[] acAll = new List<int>[2] { acHiddenRows, acHiddenCols };
            
            for (int ixRow = 1 + oGrid.Rows.FrozenCount; ixRow < oRange.Top; ixRow++)
            {
                if (!oGrid.Rows.Hidden[ixRow])
                {
                    acHiddenRows.Add(ixRow);
                    oGrid.Rows.Hidden[ixRow] = true;
                }
            }
            for (int ixRow = 1 + oRange.Bottom; ixRow <= oGrid.RowCount; ixRow++)
            {
                if (!oGrid.Rows.Hidden[ixRow])
                {
                    acHiddenRows.Add(ixRow);
                    oGrid.Rows.Hidden[ixRow] = true;
                }
            }
            for (int ixCol = 1 + oGrid.Cols.FrozenCount; ixCol < oRange.Left; ixCol++)
            {
                if (!oGrid.Cols.Hidden[ixCol])
                {
                    acHiddenCols.Add(ixCol);
                    oGrid.Cols.Hidden[ixCol] = true;
                }
            }
            for (int ixCol = 1 + oRange.Right; ixCol <= oGrid.ColCount; ixCol++)
            {
                if (!oGrid.Cols.Hidden[ixCol])
                {
                    acHiddenCols.Add(ixCol);
                    oGrid.Cols.Hidden[ixCol] = true;
                }
            }
            return acAll;
        }

        /// <summary>
        /// Reverses HideExcludedRegions using its two lists, rows at index 0 and columns at index
        /// 1.
        /// </summary>
        private void RestoreExcludedRegions(GridControl oGrid, List<int>[] acHidden)
        {
            foreach (int ixRow in acHidden[0])
            {
                oGrid.Rows.Hidden[ixRow] = false;
            }
            foreach (int ixCol in acHidden[1])
            {
                oGrid.Cols.Hidden[ixCol] = false;
            }
            //Attempt to update the scrollbars:
            oGrid.Rows.FrozenCount = oGrid.Rows.FrozenCount;
            oGrid.Cols.FrozenCount = oGrid.Cols.FrozenCount;
        }
    }
}
