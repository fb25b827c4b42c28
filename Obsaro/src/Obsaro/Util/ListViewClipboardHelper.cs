/*
 * Copies a ListView's header and all items to the clipboard as tab-separated text, one line per
 * row, in the columns' on-screen display order. Zero-width columns are dropped: the lookup helpers
 * return a sentinel string for them, and IsHiddenColumn filters that sentinel out. Text that
 * starts with a double quote is rewritten before output.
 */
using System;
using System.Windows.Forms;

namespace Obsaro.Util
{
	public class ListViewClipboardHelper
	{
		/// <summary>
		/// Any real cell or header whose text equals this sentinel is dropped as well.
		/// </summary>
		private const string sIsHiddenColumn = "potrzebie";
		/// <summary>
		/// Copies selected listview contents into the clipboard
		/// that pastes into Excel, etc as tab/carriage return contents
		/// Ignores columns of zero width (or hidden columns)
		/// </summary>
		/// <param name="oListView"></param>
		public static void ClipboardCopy(ListView oListView)
		{
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            ListView.ColumnHeaderCollection oHeader = oListView.Columns;

            // Add the header row first
            for (int i = 0; i < oHeader.Count; i++)
            {
                // The loop index is used as a display index, not as a collection index.
                string sHeaderString = GetHeaderTextForDisplayIndex(oHeader, i);
                if (IsHiddenColumn(sHeaderString) == false)
                {
                    sb.Append(FixDoubleQuotesForExcel(sHeaderString));
                    // Inside the loop i is always below Count, so every field that is kept, the
                    // last included, is followed by a tab.
                    if (i < oHeader.Count)
                        sb.Append('\t'); //Excel cell seperator is TAB; ssv Excel wants commas in CSV format
                }
            }

            if (oHeader.Count > 0)
                sb.Append(Environment.NewLine);  //Excel row separator is Cr/Newline combo

            ListView.ListViewItemCollection colItems = oListView.Items;

            //Start with the list items, move across the columns
            for (int j = 0; j < colItems.Count; j++)
            {
                ListViewItem.ListViewSubItemCollection colSubItems = colItems[j].SubItems;

                // The subitem count bounds the display indexes visited for each item.
                for (int i = 0; i < colSubItems.Count; i++)
                {
                    // We need to match display order here to return a copy-able Grid
                    string sCurrColumn = GetColumnTextForDisplayIndex(oHeader, i, colSubItems);
                    if (IsHiddenColumn(sCurrColumn) == false)
                    {
                        sb.Append(FixDoubleQuotesForExcel(
                                    sCurrColumn
                                ));

                        if (i < colSubItems.Count)
                            sb.Append('\t'); //Excel cell seperator is TAB; ssv Excel wants commas in CSV format
                    }
                }
                sb.Append(Environment.NewLine);  //Excel row separator is Cr/Newline combo
            }

            //Copy to clipboard and we're done.
            Clipboard.SetText(sb.ToString());

		}

		private static string GetHeaderTextForDisplayIndex(ListView.ColumnHeaderCollection oCollection, int iDisplayIndex)
		{
			for (int i = 0; i < oCollection.Count; i++)
			{
				if (oCollection[i].DisplayIndex == iDisplayIndex
                    && oCollection[i].Width > 0)
				{
					return oCollection[i].Text;
				}
			}
            return ListViewClipboardHelper.sIsHiddenColumn;
        }

        private static string GetColumnTextForDisplayIndex(ListView.ColumnHeaderCollection oCollection, int iDisplayIndex, ListViewItem.ListViewSubItemCollection oRow)
        {
            for (int i = 0; i < oCollection.Count; i++)
            {
                if (oCollection[i].DisplayIndex == iDisplayIndex
                    && oCollection[i].Width > 0)
                {
                    // Subitem i belongs to column i of the collection, so the collection index,
                    // not the display index, selects the cell.
                    return oRow[i].Text;
                }
            }
            return ListViewClipboardHelper.sIsHiddenColumn;
        }

        /// <summary>
        /// Checks to see if a string is a hidden or empty column 
        /// </summary>
        /// <param name="sString"></param>
        /// <returns></returns>
        private static Boolean IsHiddenColumn(string sString)
        {
            //I realize this isn't great but one has to have some kind of string literal not likely to appear in the output.
            if (sString == ListViewClipboardHelper.sIsHiddenColumn)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Only text that starts with a quote is changed. Its first two quotes each become three
        /// quotes, and later quotes are kept as they are. For example, "ab" becomes """ab""". With
        /// only one quote, that quote becomes a space followed by a quote, so "ab becomes  "ab
        /// (with a leading space).
        /// </summary>
        private static String FixDoubleQuotesForExcel(String sSource)
        {            
			if (string.IsNullOrEmpty(sSource))
			{
				return sSource;
			}
			if (sSource[0] != '"')
			{
				return sSource;
			}
			string sTripleQuote = "\"\"\"";
			int icQuotesReplaced = 0;
			string sResult = string.Empty;
			for (int i = 0; i < sSource.Length; i++)
			{
				if (sSource[i] == '"' && icQuotesReplaced < 2)
				{
					sResult += sTripleQuote;
					icQuotesReplaced++;
				}
				else
				{
					sResult += sSource[i];
				}
			}
			if (icQuotesReplaced == 1)
			{
				sResult = sResult.Replace(sTripleQuote, " \"");
			}
			return sResult;
        }
	}
}
