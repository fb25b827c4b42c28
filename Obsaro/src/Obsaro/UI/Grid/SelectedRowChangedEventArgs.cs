/*
 * Event data for a selected-row change: the previous row, the new row and a column index, all set
 * by the constructor and writable afterwards.
 */
using System;

namespace Obsaro.UI.Grid
{
    public class SelectedRowChangedEventArgs : EventArgs
    {
        public int OldRow { get; set; }
        public int NewRow { get; set; }
        public int ColIndex { get; set; }

        public SelectedRowChangedEventArgs(int ixOldRow,
                                           int ixNewRow,
                                           int ixCol)
        {
            OldRow = ixOldRow;
            NewRow = ixNewRow;
            ColIndex = ixCol;
        }
    }
}
