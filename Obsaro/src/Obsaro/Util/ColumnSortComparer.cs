using System;
using System.Collections.Generic;

namespace Obsaro.Util
{
    /// <summary>
    /// Compares rows by the key that KeyFunc returns for the chosen column; KeyFunc must be set
    /// before sorting.
    /// </summary>
    public class ColumnSortComparer<T> : IComparer<T>
    {



        /// <summary>
        /// Gets or sets the column.
        /// </summary>
        /// <value>The column.</value>
        public int Column
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the direction of the sort.
        /// </summary>
        /// <value><c>true</c> if ascending; otherwise, <c>false</c>.</value>
        public bool Ascending
        {
            get;
            set;
        }

        /// <summary>
        /// Key Function used to get the string for a cell.
        /// </summary>
        /// <value>The key function.</value>
        public Func<T, int, IComparable> KeyFunc
        {
            get;
            set;
        }

        public int Compare(T oPoint1, T oPoint2)
        {
            IComparable oKey1 = KeyFunc(oPoint1, Column);
            IComparable oKey2 = KeyFunc(oPoint2, Column);

            // A null key from KeyFunc for the first item throws here.
            int iCompare = oKey1.CompareTo(oKey2);
            // Descending order is the negated ascending result.
            if (!Ascending)
                iCompare = -iCompare;

            return iCompare;
        }

    }
}
