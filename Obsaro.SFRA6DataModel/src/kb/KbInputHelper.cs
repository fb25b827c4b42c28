/*
 * Turns numbers, strings and flags into plain-text tokens for a knowledge-base input record and
 * appends them to a StringBuilder. Values go either into tab-separated runs or onto "name value"
 * lines, and AddKbRecordEnd closes a record with an END line. Missing numbers (double.MinValue,
 * int.MinValue) become -99, and empty strings or false flags become NULL. The NZ variants also
 * treat a double of 0 as missing. Doubles are rounded to three places and printed with the
 * invariant culture, so the decimal separator is always a dot.
 */
using System;
using System.Text;
using System.Globalization;

namespace Obsaro.SFRA6DataModel.kb
{
    public class KbInputHelper
    {
        #region Value Conversions

        /// <summary>
        ///     NZ: Null with Zero
        /// </summary>
        /// <param name="dfValue"></param>
        /// <returns></returns>
        public static string AsKbInputNZ(double dfValue)
        {
            // Example: 0.12345 gives "0.123", while 0 and double.MinValue both give "-99".
            // Math.Round with no mode rounds midpoints to even.
            double temp = (dfValue == double.MinValue || dfValue == 0) ? -99 : Math.Round(dfValue, 3);
            return temp.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Round to 3 places Invariant Culture style, -99 if double.MinValue
        /// </summary>
        /// <param name="dfValue"></param>
        /// <returns></returns>
        public static string AsKbInput(double dfValue)
        {
            // Unlike AsKbInputNZ, 0 stays "0"; only double.MinValue maps to -99.
            double temp = (dfValue == double.MinValue) ? -99 : Math.Round(dfValue, 3);
            return temp.ToString(CultureInfo.InvariantCulture);
        }
       
       

        
        /// <summary>
        /// Returns an int rather than a string, so the caller formats it. Only int.MinValue maps to
        /// -99.
        /// </summary>
        public static int AsKbInput(int iValue)
        {
            return (iValue == int.MinValue) ? -99 : iValue;
        }

        public static string AsKbInput(string sValue)
        {
            // Null, empty or whitespace-only strings become NULL; anything else is passed through
            // unchanged.
            return string.IsNullOrWhiteSpace(sValue) ? "NULL" : sValue;
        }

        public static string AsKbInput(bool bValue)
        {
            // false is written as NULL and true as YES.
            return (bValue == false) ? "NULL" : "YES";
        }
        #endregion

        #region Using Helpers

        /// <summary>
        /// Writes icCount copies of -99, each followed by a tab. A count of zero or less writes
        /// nothing.
        /// </summary>
        public static void AddTabbedNullNumbers(StringBuilder oBldr, int icCount)
        {
            for (int i = 0; i < icCount; i++)
            {
                oBldr.Append("-99\t");
            }
        }
        /// <summary>
        /// Each argument is converted by its runtime type through the matching AsKbInput overload
        /// and written with a tab after it, so the run ends with a trailing tab. Example: (1.23456,
        /// int.MinValue, "", true) appends "1.235\t-99\tNULL\tYES\t".
        /// </summary>
        public static void AddTabbedValues(StringBuilder oBlder, params Object[] aoValues)
        {
            for (int i = 0; i < aoValues.Length; i++)
            {
                object o;

                // Only a boxed double takes this branch. Other numeric types, such as float, reach
                // the final ToString branch without rounding or -99 mapping.
                if (aoValues[i] is double)
                {
                    o = AsKbInput((double)aoValues[i]);
                }
                else if (aoValues[i] is int)
                {
                    o = AsKbInput((int)aoValues[i]);
                }
                else if (aoValues[i] is string)
                {
                    o = AsKbInput((string)aoValues[i]);
                }
                else if (aoValues[i] is bool)
                {
                    o = AsKbInput((bool)aoValues[i]);
                }
                else
                {
                    // null becomes NULL; any other object is written with its own ToString.
                    o = aoValues[i] != null ? aoValues[i].ToString() : "NULL";
                }

                oBlder.AppendFormat(CultureInfo.InvariantCulture, "{0}\t", o);
            }
        }

        /// <summary>
        /// Same as AddTabbedValues except that doubles go through AsKbInputNZ, so a 0.0 argument is
        /// written as -99. Ints are still written as they are, including 0.
        /// </summary>
        public static void AddTabbedValuesNZ(StringBuilder oBlder, params Object[] aoValues)
        {
            for (int i = 0; i < aoValues.Length; i++)
            {
                object o;

                if (aoValues[i] is double)
                {
                    o = AsKbInputNZ((double)aoValues[i]);
                }
                else if (aoValues[i] is int)
                {
                    o = AsKbInput((int)aoValues[i]);
                }
                else if (aoValues[i] is string)
                {
                    o = AsKbInput((string)aoValues[i]);
                }
                else if (aoValues[i] is bool)
                {
                    o = AsKbInput((bool)aoValues[i]);
                }
                else
                {
                    o = aoValues[i] != null ? aoValues[i].ToString() : "NULL";
                }

                oBlder.AppendFormat(CultureInfo.InvariantCulture, "{0}\t", o);
            }
        }

        /// <summary>
        /// Writes one "name value" line with a single space between. The value uses the NZ mapping,
        /// so 0 becomes -99.
        /// </summary>
        public static void AddKbVariableNZ(StringBuilder oBldr, string sVariable, double dfValue)
        {
            oBldr.AppendFormat(CultureInfo.InvariantCulture, sVariable + " {0}", AsKbInputNZ(dfValue));
            oBldr.AppendLine();
        }
        public static void AddKbVariable(StringBuilder oBldr, string sVariable, double dfValue)
        {
            // Here 0 stays 0; only double.MinValue becomes -99.
            oBldr.AppendFormat(CultureInfo.InvariantCulture, sVariable + " {0}", AsKbInput(dfValue));
            oBldr.AppendLine();
        }
                
        public static void AddKbVariable(StringBuilder oBldr, string sVariable, int iValue)
        {
            oBldr.AppendFormat(CultureInfo.InvariantCulture, sVariable + " {0}", AsKbInput(iValue));
            oBldr.AppendLine();
        }
        public static void AddKbVariable(StringBuilder oBldr, string sVariable, string sValue)
        {
            // Null or whitespace-only strings are written as NULL.
            oBldr.AppendFormat(sVariable + " {0}", AsKbInput(sValue));
            oBldr.AppendLine();
        }
        public static void AddKbVariable(StringBuilder oBldr, string sVariable, bool bVal)
        {
            // Uses the same YES/NULL mapping as AsKbInput(bool), written inline.
            oBldr.AppendFormat(sVariable + " {0}", (bVal == false) ? "NULL" : "YES");
            oBldr.AppendLine();
        }
        #endregion



        public static void AddKbNullNumber(StringBuilder oBldr, string sVariable)
        {
            // Appends -99 directly after sVariable with no separator, so the name passed in must
            // include any trailing space.
            oBldr.AppendLine(sVariable + "-99");
        }

        public static void AddKbNullString(StringBuilder oBldr, string sVariable)
        {
            oBldr.AppendLine(sVariable + "NULL");
        }
        /// <summary>
        /// Ends a record with a line holding only END.
        /// </summary>
        public static void AddKbRecordEnd(StringBuilder oBldr)
        {
            oBldr.AppendLine("END");
        }
    }
}
