/*
 * Splits text into non-empty tokens and checks whether text parses as a double. Both ParseLine
 * overloads drop the empty pieces that adjacent or edge delimiters leave. IsNumber shows an error
 * box and returns false when the text does not parse.
 */
using System;
using System.Collections.Generic;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.util
{
    public class StringUtil
    {
        private static char[] aMultiRowdelimiters = {' ', ','};

        public static string[] ParseLine(string sInput)
        {
            // Splitting "a, b" gives "a", "" and "b", and the loop keeps only "a" and "b".
            string[] aStrings = sInput.Split(aMultiRowdelimiters);

            // Conversion to list to ensure no empty values
            List<string> cNewStrings = new List<string>();
            for (int i = 0; i < aStrings.Length; i++)
            {
                if (aStrings[i].Length != 0)
                {
                    cNewStrings.Add(aStrings[i]);
                }
            }
            return cNewStrings.ToArray();
        }

        public static string[] ParseLine(string sInput, string sDelimiter)
        {
            // Each character is its own delimiter, so ";," splits on either one.
            char[] arDelim = sDelimiter.ToCharArray();
            string[] aStrings = sInput.Split(arDelim);
            // Conversion to list to ensure no empty values
            List<string> cNewStrings = new List<string>();
            for (int i = 0; i < aStrings.Length; i++)
            {
                if (aStrings[i].Length != 0)
                {
                    cNewStrings.Add(aStrings[i]);
                }
            }
            return cNewStrings.ToArray();
        }

        public static bool IsNumber(string sValue)
        {
            bool bRetVal = true;
            // Only FormatException is caught, so any other exception from parsing reaches the
            // caller.
            try
            {
                double.Parse( sValue );
            }
            catch ( FormatException )
            {
                // The user is told which value was rejected before false is returned.
                MessageBox.Show( String.Format( SR.RMOverallTest_NotANumber,sValue), CysaRo.LocalizedStrings.SR.Error,MessageBoxButtons.OK, MessageBoxIcon.Error);
                bRetVal = false;
            }
            return bRetVal;
        }

    }
}
