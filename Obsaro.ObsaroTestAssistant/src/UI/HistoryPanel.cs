/*
 * Builds the grid once in the constructor, with row 0 and column 0 hidden and row 1 holding the
 * column captions. ResyncToModel rebuilds every data row from the dispatcher's current model on
 * each call, so the grid holds no data of its own between calls.
 */
using System;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Test summary of the open file: one row a session, newest last, with its date and the number
    /// of standard and custom SFRA tests that hold results.
    /// </summary>
    public class HistoryPanel : DtaLeafPanelBase
    {
        /// <summary>
        /// Row 1 is the caption row, so data starts at row 2, and RowCount = RFIRST - 1 leaves only
        /// the captions.
        /// </summary>
        private const int RFIRST = 2;
        private const int CDATE = 1;
        private const int CSTANDARD = 2;
        private const int CCUSTOM = 3;

        private StyledGrid gridHistory;

        public HistoryPanel()
        {
            gridHistory = new StyledGrid();
            gridHistory.Dock = DockStyle.Fill;
            gridHistory.Rows.Hidden[0] = gridHistory.Cols.Hidden[0] = true;
            gridHistory.ColCount = CCUSTOM;
            gridHistory.RowCount = RFIRST - 1;
            gridHistory.SetCellValue(1, CDATE, LocalizedStrings.SR.SFRA_SessionDate);
            gridHistory.SetCellValue(1, CSTANDARD, LocalizedStrings.SR.SFRA_Testplan_Standard);
            gridHistory.SetCellValue(1, CCUSTOM, LocalizedStrings.SR.SFRA_Testplan_Custom);
            Controls.Add(gridHistory);
        }

        protected override void ResyncToModel()
        {
            DataModel oModel = DtaDispatcher.Model;
            SFRADataModel oSfraModel = oModel as SFRADataModel;
            gridHistory.BeginUpdate();
            // Dropping back to the caption row first clears rows left from an earlier model. A
            // model that is not an SFRADataModel leaves only the captions.
            gridHistory.RowCount = RFIRST - 1;
            if (oSfraModel != null)
            {
                gridHistory.RowCount += oModel.DtaSession.Count;
                for (int ixSession = 0; ixSession < oModel.DtaSession.Count; ixSession++)
                {
                    DtaSession oSession = oModel.DtaSession[ixSession];
                    // Session 0 goes in row 2. With three sessions, RowCount becomes 1 + 3 = 4 and
                    // rows 2 to 4 are filled.
                    int ixRow = RFIRST + ixSession;
                    // The stored creation time is UTC and is shown in local time.
                    gridHistory.SetCellValue(ixRow, CDATE, oSession.SessionCreatedDate_UTC.ToLocalTime());
                    gridHistory.SetCellValue(ixRow, CSTANDARD, oSfraModel.GetSFRA_StandardTestCount(oSession));
                    gridHistory.SetCellValue(ixRow, CCUSTOM, oSfraModel.GetSFRA_CustomTestCount(oSession));
                }
            }
            // Columns are sized only after all rows are filled, so the widths fit the widest date
            // or count.
            gridHistory.ColWidths.ResizeToFit(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table());
            gridHistory.EndUpdate();
        }
    }
}
