/*
 * Orders ListView rows by the text of one sub-item column, reading that text as dates, as numbers
 * or as naturally ordered strings. Compare picks one of these by the flags, and it hands date
 * columns to CompareDateStrings. It negates the result when the order is descending.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.Util;

namespace Obsaro.UI.Shared
{
    public class SimpleListViewItemComparer : System.Collections.IComparer
    {
        private int m_ixCol;
        private bool m_bIsDate;
        private bool m_bIsNumber;
        private bool m_bIsAscending;

        /// <summary>
        /// The flags keep their default of false, so this sorts column 0 as natural strings in
        /// descending order.
        /// </summary>
        public SimpleListViewItemComparer()
        {
            m_ixCol = 0;
        }
        public SimpleListViewItemComparer( int ixColumn, bool bIsDate, bool bIsNumber, bool bIsAscending )
        {
            m_ixCol = ixColumn;
            m_bIsDate = bIsDate;
            m_bIsNumber = bIsNumber;
            m_bIsAscending = bIsAscending;
        }

       public int Compare( object x, object y )
       {
           string sX = ((ListViewItem)x).SubItems[m_ixCol].Text;
           string sY = ((ListViewItem)y).SubItems[m_ixCol].Text;
           int iRet = 0;
           if ( m_bIsDate )
           {
               iRet = CompareDateStrings(sX,sY);
           }
           else if (m_bIsNumber)
           {
               double fX = 0;
               // Text that does not parse counts as 0, so "abc" against "5" gives 0 - 5 < 0 and
               // returns -1.
               double.TryParse(sX, out fX);
               double fY = 0;
               double.TryParse(sY, out fY);
               double fRet = fX - fY;
               // Reduces the difference to its sign, so 2.5 against 2.4 yields 1 and not a
               // fraction.
               iRet = fRet > 0? 1: fRet < 0? -1: 0;
           }
           else
           {
               iRet = Obsaro.Util.NaturalStringSorter.Compare(sX, sY);
           }

           // Negating after the branch reverses all three comparison kinds the same way.
           if( !m_bIsAscending )
           {
               return - iRet;
           }
           return iRet;
       }

       public int CompareDateStrings(String sX, string sY)
       {
           DateTime oX = DateTime.Today;
           DateTime oY = DateTime.Today;
           bool bOK_X = true, bOK_Y = true;

           bOK_X = DateTime.TryParse(sX, out oX);
           bOK_Y = DateTime.TryParse(sY, out oY);

           if (bOK_X && bOK_Y)
           {
               return DateTime.Compare(oX, oY);
           }

           // When neither value parses as a date, the strings are compared in natural order.
           if (!bOK_X && !bOK_Y)
           {
               return Obsaro.Util.NaturalStringSorter.Compare(sX, sY);
           }

           // When only one value parses, the unparsable one sorts before the valid date in
           // ascending order.
           if (!bOK_X)
           {
               return -1;
           }
           return 1;
       }
    }
}
