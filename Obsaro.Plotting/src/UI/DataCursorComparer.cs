/*
 * Orders data cursors by ascending XReference, returning the sign of their difference. The manager
 * uses it to re-sort cursors after a move.
 */
namespace Obsaro.Plotting.UI
{
    using System.Collections.Generic;

    public class DataCursorComparer : IComparer<DataCursor>
    {
        public int Compare(DataCursor o1, DataCursor o2)
        {
            double dfVal = o1.XReference - o2.XReference;
            if (dfVal < 0)
            {
                return -1;
            }
            if (dfVal > 0)
            {
                return 1;
            }
            return 0;
        }
    }
}
