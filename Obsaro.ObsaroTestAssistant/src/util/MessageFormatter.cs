using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.util
{
    /// <summary>
    /// Class that formats messages.
    /// </summary>
    public class MessageFormatter
    {

        /// <summary>
        /// Return Please correct the following row(s) message.
        /// </summary>
        /// <param name="ciRows">List of rows that need to be corrected.</param>
        /// <returns>Please correct the following row(s) message.</returns>
        public static string PleaseCorrectRows(List<Int32> ciRows)
        {
            // An empty list gives an empty string. A null list throws NullReferenceException at
            // this line.
            if (ciRows.Count > 0)
            {
                // build a list of the denoted bad rows
                StringBuilder sbRows = new StringBuilder();
                foreach (Int32 nRow in ciRows)
                {
                    // The separator goes only between entries. For example, rows {3, 7} give "3,
                    // 7".
                    if (sbRows.Length > 0)
                    {
                        // delimiter between rows
                        sbRows.Append(", ");
                    }
                    sbRows.Append(nRow.ToString());
                }

                // build separate warning depending on number of rows
                return String.Format(ciRows.Count > 1 ? SR.TestPlan_PleaseCorrectRows : SR.TestPlan_PleaseCorrectRow, sbRows.ToString());
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
