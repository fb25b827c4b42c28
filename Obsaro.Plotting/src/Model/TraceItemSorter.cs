using System;
using System.Collections;
using Obsaro.Plotting.UI.Legend;

namespace Obsaro.Plotting.Model
{
    /// <summary>
    /// Compares two trace items by comparing their names in a natural sort, suitable for
    /// sorting the list of trace items in the legend for display to a human.
    /// </summary>
    public class TraceItemSorter : IComparer
    {
        internal TraceItemSorter() { }

        public int Compare(Object x, Object y)
        {
            TraceItem oTraceItem1 = (TraceItem)x;
            TraceItem oTraceItem2 = (TraceItem)y;
            // Natural order puts "Trace 2" before "Trace 10".
            return Util.NaturalStringSorter.Compare(oTraceItem1.TraceName, oTraceItem2.TraceName);
        }
    }
}
