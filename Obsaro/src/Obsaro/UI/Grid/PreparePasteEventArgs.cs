/*
 * Event data holding a row count, set by the constructor and writable afterwards.
 */
using System;

namespace Obsaro.UI.Grid
{
    public class PreparePasteEventArgs : EventArgs
    {
	    public int RowCount { get; set; }
        
        public PreparePasteEventArgs(int icRows)
        {
            RowCount = icRows;
        }
    }
}
