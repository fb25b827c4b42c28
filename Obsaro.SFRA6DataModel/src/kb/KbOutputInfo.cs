/*
 * Represents one result line from the knowledge base: a line id, a rating and a message, plus an
 * Ignore flag that starts false. CrackStandardOutput splits the raw output into CRLF-separated
 * lines, and CrackStandardEntry splits each line into tab-separated columns. Every line whose
 * first column parses as a number becomes one KbOutputInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace Obsaro.SFRA6DataModel.kb
{
    public class KbOutputInfo
    {
        public ETestRatings Rating
        {
            get;
            set;
        }
        public string Message
        {
            get;
            set;
        }
        public Single LineID
        {
            get;
            set;
        }

        public bool Ignore
        {
            get;
            set;
        }
        public int LineNumber
        {
            get { return (int)LineID; }
        }
        public KbOutputInfo(Single fLineID, ETestRatings eRating, string sMsg)
        {
            this.Rating = eRating;
            this.Message = sMsg;
            this.LineID = fLineID;
            this.Ignore = false;

        }
        /// <summary>
        /// Template copied into each new column list so the id, rating and first message slots
        /// always exist. Because the list constructor copies it, the array itself is never
        /// modified.
        /// </summary>
        private static String[] s_as3EMPTY = new String[]{"","",""};
        /// <summary>
        /// Used by KbOutputHandlers to parse output lines w/ first 4 columns: LineID, Rating, and 2-x comment line(s)
        /// may return an empty list, but never null
        /// </summary>
        /// <param name="sKbOutput"></param>
        /// <returns></returns>
        public static List<KbOutputInfo> CrackStandardOutput(String sKbOutput)
        {
            List<KbOutputInfo> cInfos = new List<KbOutputInfo>();

            // Only "\r\n" separates lines, and blank lines are dropped.
            string[] asKbOut = sKbOutput.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i<asKbOut.Length; i++)
            {
                List<String> asColumns = CrackStandardEntry(asKbOut[i]);
                float fLineID = float.MinValue;
                // A line whose first column is not a number, such as a header, is skipped instead
                // of failing the whole parse.
                if (Single.TryParse(asColumns[0].Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out fLineID))
                {
                    StringBuilder oMessage = new StringBuilder();
                    // Message columns are joined with a blank line between them: columns "A" and
                    // "B" give "A", a line break, an empty line, "B", a line break. A line with no
                    // message columns still yields one line break, because slot 2 always exists.
                    for (int j = 2; j < asColumns.Count; j++)
                    {
                        if (j > 2 )
                        {
                            oMessage.AppendLine();
                        }
                        oMessage.AppendLine(asColumns[j]);
                    }
                    cInfos.Add(new KbOutputInfo(fLineID, ConversionUtil.ConvertLegacyRating(asColumns[1]), oMessage.ToString()));
                }
            }
            return cInfos;
        }

        private static List<String> CrackStandardEntry(String sLine)
        {
            // Always returns at least three columns; any that are missing stay empty strings.
            List<String> asCols = new List<String>(s_as3EMPTY);
            string[] asAllCols = sLine.Split('\t');
            if (asAllCols.Length >0 )
            {
                asCols[0] = asAllCols[0];
            }
            if (asAllCols.Length > 1)
            {
                asCols[1] = asAllCols[1];
            }
            if (asAllCols.Length > 2)
            {
                int iIdx=2;
                // From the third column on, empty or whitespace-only columns are dropped and the
                // rest are packed to the left. Example: "7\tX\t\tmsg1\t \tmsg2" gives ["7", "X",
                // "msg1", "msg2"].
                for (int i = 2; i < asAllCols.Length; i++)
                {
                    if (!String.IsNullOrWhiteSpace(asAllCols[i]))
                    {
                        if (iIdx >= asCols.Count)
                        {
                            asCols.Add(asAllCols[i]);
                        }
                        else
                        {
                            asCols[iIdx] = asAllCols[i];
                        }
                        iIdx++;
                    }
                }
            }
            return asCols;
        }
        /// <summary>
        /// Puts a backslash before each double quote.
        /// </summary>
        private static string EscapedMsg(string sMsg)
        {
            return sMsg.Replace("\"", "\\\"");
        }

    }
}
