/*
 * Writes a set of grid, plot and note controls to an Excel workbook after asking the user where to
 * save it. Export counts the controls and creates a workbook with that many sheets. It then walks
 * the three arrays in a fixed order, grids first, then plots, then notes, so a single running
 * sheet index places each control on its own worksheet. Grids go through the grid-to-Excel
 * converter, and plots are inserted as metafile pictures.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Obsaro.UI.Shared;
using CysaRo.LocalizedStrings;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.XlsIO;
using Syncfusion.GridExcelConverter;
using Solvonex.Instrumentation.Plotting;

namespace Obsaro.Reports
{

    public class ExcelMgr
    {
        private GridControl[] m_aoGridControl;
        private Plot[] m_aoPlotControl;
        private RtfEditor[] m_aoNoteControl;

        /// <summary>
        /// Any of the three arrays may be null or empty; Export treats both cases as having no
        /// controls.
        /// </summary>
        public ExcelMgr(GridControl[] aoGridControl, Plot[] aoPlotControl, RtfEditor[] aoNoteControl)
        {
            m_aoGridControl = aoGridControl;
            m_aoPlotControl = aoPlotControl;
            m_aoNoteControl = aoNoteControl;
        }

        /// <summary>
        /// Null and empty arrays both count as zero. With no controls at all, the method returns
        /// before any dialog appears.
        /// </summary>
        public void Export(Control oParentControl, string sFileName)
        {
            int ixSheet = 0;
            int icPlots = (m_aoPlotControl != null && m_aoPlotControl.Length > 0) ? m_aoPlotControl.Length : 0;
            int icGrids = (m_aoGridControl != null && m_aoGridControl.Length > 0) ? m_aoGridControl.Length : 0;
            int icNotes = (m_aoNoteControl != null && m_aoNoteControl.Length > 0) ? m_aoNoteControl.Length : 0;
            int icPage = icPlots + icGrids + icNotes;

            if (icPage < 1) {
                return;
            }

            SaveFileDialog dlgSaveAs = new SaveFileDialog();

            try {
                // The suggested name only swaps the extension, so "run12.dat" is offered as
                // "run12.xls".
                dlgSaveAs.FileName = Path.ChangeExtension(sFileName, ".xls");
                dlgSaveAs.Filter = SR.FileFilterExcel;
                dlgSaveAs.AddExtension = true;
                dlgSaveAs.DefaultExt = ".xls";
                dlgSaveAs.RestoreDirectory = false;
                dlgSaveAs.CheckPathExists = true;
                dlgSaveAs.ValidateNames = true;
                dlgSaveAs.OverwritePrompt = true;
                dlgSaveAs.Title = SR.CaptionSaveAsExcel;

                // Cancelling leaves without creating a workbook; the finally block still disposes
                // the dialog.
                if (dlgSaveAs.ShowDialog(oParentControl) != DialogResult.OK) {
                    return;
                }

                sFileName = dlgSaveAs.FileName;
            }finally {
                dlgSaveAs.Dispose();
            }

            // The sheet count equals the total of all three arrays, because the loops below index
            // Worksheets from 0 up to that total minus one.
            IWorkbook oWorkbook = ExcelUtils.CreateWorkbook(icPage);

            if (m_aoGridControl != null) {
                GridExcelConverterControl oGec = new GridExcelConverterControl();

                foreach (GridControl oGrid in m_aoGridControl) {
                    // With two grids and one plot, the grids land on sheets 0 and 1 and the plot
                    // on sheet 2.
                    ExportGrid(oGec, oWorkbook.Worksheets[ixSheet], oGrid, ixSheet);
                    ixSheet++;
                }
            }

            if (m_aoPlotControl != null) {
                foreach (Plot oPlot in m_aoPlotControl) {
                    ExportPlot(oWorkbook.Worksheets[ixSheet], oPlot, ixSheet);
                    ixSheet++;
                }
            }

            if (m_aoNoteControl != null) {
                foreach (RtfEditor oNote in m_aoNoteControl) {
                    ExportNotes(oWorkbook.Worksheets[ixSheet], oNote, ixSheet);
                    ixSheet++;
                }
            }

            oWorkbook.SaveAs(sFileName);
            oWorkbook.Close();
        }

        private void ExportGrid(GridExcelConverterControl oGec, IWorksheet oSheet, GridControl oGrid, int ixSheet)
        {
            // Sheet names combine index and tag, such as "0. Results". A Tag that is not a string
            // becomes null and leaves "0. ".
            oSheet.Name = string.Format("{0}. {1}", ixSheet, oGrid.Tag as string);

            try {
                oGec.GridToExcel(oGrid, oSheet);
            } catch (Exception xcp) {
                // A failed conversion is written to the console and swallowed, so the remaining
                // sheets are still filled and the workbook is still saved.
                Console.WriteLine(xcp.Message);
            }
        }

        private void ExportPlot(IWorksheet oSheet, Plot oPlot, int ixSheet)
        {
            oSheet.Name = string.Format("{0}. {1}", ixSheet, oPlot.Tag as string);
            // The plot image is anchored at row 1, column 1 of the sheet.
            oSheet.Pictures.AddPicture(1, 1, oPlot.GetMetaFile());
        }

        private void ExportNotes(IWorksheet oSheet, RtfEditor oNoteControl, int ixSheet)
        {

        }
    }
}
