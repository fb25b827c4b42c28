/*
 * Converts stored nameplate codes to display text and back using two-column lookup tables. The Get
 * tables turn "OTHER" and "NONE" into localized labels, and the Set tables map those labels, plus
 * two fixed manufacturer labels, back to the codes.
 */
using System;

namespace Obsaro.SFRA6DataModel
{
    public class ValueSubstitution
    {
        /// <summary>
        /// Static initializers read the localized labels once, when the type is initialized, so
        /// later culture changes do not reach these tables.
        /// </summary>
        static String[,] cGetMfgSubstitutions = {{ "OTHER", LocalizedStrings.SR.LimitsFiles_OTHER_NotInList },
                                                 { "NONE", LocalizedStrings.SR.LimitsFiles_NONE_NotOnNameplate}};

        static String[,] cSetMfgSubstitutions = {{LocalizedStrings.SR.LimitsFiles_OTHER_NotInList, "OTHER"},
                                                 {"(Specified in Note)", "OTHER"},
                                                 {LocalizedStrings.SR.LimitsFiles_NONE_NotOnNameplate, "NONE"},
                                                 {"(No MFG Listed)", "NONE"}
                                                };

        static String[,] cGetTypeSubstitutions = {{ "OTHER", LocalizedStrings.SR.LimitsFiles_OTHER_NotInList },
                                                  {"NONE", LocalizedStrings.SR.LimitsFiles_NONE_NotOnNameplate}};

        static String[,] cSetTypeSubstitutions = {{ LocalizedStrings.SR.LimitsFiles_OTHER_NotInList, "OTHER"},
                                                  {LocalizedStrings.SR.LimitsFiles_NONE_NotOnNameplate, "NONE"}};

        public static string GetManufacturer(String sMfg)
        {
            return Substitute(sMfg, cGetMfgSubstitutions);
        }

        // Convert back to the stored values
        public static String SetManufacturer(String sMfg)
        {
            return Substitute(sMfg, cSetMfgSubstitutions);
        }

        public static String GetType(String sType)
        {
            return Substitute(sType, cGetTypeSubstitutions);
        }

        // Convert back to the stored values
        public static String SetType(String sType)
        {
            return Substitute(sType, cSetTypeSubstitutions);
        }

        /// <summary>
        /// Returns column 1 of the first row whose column 0 equals the input, ignoring case under
        /// invariant culture rules, so "other" hits the "OTHER" row. Null gives an empty string,
        /// and unmatched text is returned as it is.
        /// </summary>
        public static String Substitute(String sValue, String[,] cSubstitutions)
        {
            if (sValue == null) return string.Empty;

            for (int i = 0; i < cSubstitutions.GetLength(0); i++)
            {
                if (sValue.Equals(cSubstitutions[i, 0], StringComparison.InvariantCultureIgnoreCase))
                    return cSubstitutions[i, 1];
            }

            return sValue;
        }
    }
}
