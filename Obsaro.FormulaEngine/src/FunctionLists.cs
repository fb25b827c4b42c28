/*
 * Lists the function names the formula engine knows, grouped by category in public static string
 * arrays. Some entries carry a second name in parentheses, and only the text before the
 * parenthesis counts as a function name. AllStaticFunctions builds the union of these arrays once,
 * by reflection, and adds IF2 and IF3, the names Parse emits for IF calls. SCRIPT_Functions and
 * AllFunctions are read from the ShadowDomain instance held by CrossAppDomainSingleton rather than
 * from these arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Obsaro.FormulaEngine.Compiler;

namespace Obsaro.FormulaEngine
{
    /// <summary>
    /// Each public static string[] field whose name contains "_Functions" is picked up by
    /// AllStaticFunctions, so a new category only needs to be such a field with that naming.
    /// </summary>
    public static class FunctionLists
    {
        #region Function Lists
        #region Script Functions
        /// <summary>
        /// This is a property, not a field, so the reflection in AllStaticFunctions does not
        /// include it; each read copies the script function names into a new array.
        /// </summary>
        public static string[] SCRIPT_Functions
        {
            get { return CrossAppDomainSingleton<ShadowDomain>.Instance.ScriptFunctions.ToArray(); }
        }
        #endregion

        #region Static Function Lists
        // Get the union of all Static Functions from the lists below
        private static HashSet<string> s_csAllStaticFunctions = null;
        /// <summary>
        /// Built on first read and cached in a static field, so later changes to the contents of
        /// the arrays are not picked up.
        /// </summary>
        public static HashSet<string> AllStaticFunctions
        {
            get
            {
                if (s_csAllStaticFunctions == null)
                {
                    s_csAllStaticFunctions = new HashSet<string>();
                    // Only public static fields are scanned, so the private cache field and the
                    // properties are skipped.
                    foreach (var fi in typeof (FunctionLists).GetFields(BindingFlags.Static | BindingFlags.Public))
                    {
                        if (fi.Name.Contains("_Functions"))
                        {
                            foreach (var s in fi.GetValue(null) as string[])
                            {
                                // Text from the first "(" onward is dropped and the rest is
                                // trimmed, so "AVG (AVERAGE)" adds AVG; a name that appears in
                                // several arrays is stored once.
                                var iParen = s.IndexOf('(');
                                var functionName = iParen == -1 ? s : s.Substring(0, iParen).Trim();
                                s_csAllStaticFunctions.Add(functionName);
                            }
                        }
                    }
                    // Add any RX function name which is an alias or addition to syncfusion functions
                    s_csAllStaticFunctions.Add("IF2");
                    // IF2 and IF3 appear in no array, but Parse produces them from IF and
                    // IFNAMENOTEXIST, so they must be known as functions.
                    s_csAllStaticFunctions.Add("IF3");
                }
                return s_csAllStaticFunctions;
            }
        }
        #endregion

        #region Combined Function Lists
        /// <summary>
        /// Read from the ShadowDomain singleton on every access, unlike the cached
        /// AllStaticFunctions.
        /// </summary>
        public static HashSet<string> AllFunctions
        {
            get { return CrossAppDomainSingleton<ShadowDomain>.Instance.AllFunctions; }
        }
        #endregion

        #region List of all Function Lists
        /// <summary>
        /// Basic arithmetic functions
        /// </summary>
        public static readonly string[] MATH_Functions =
        {
            "ABS",
            "ADD",
            "CEILING",
            "CONVERT",
            "DELTA", 
            "EVEN",
            "EXP",
            "FACT",
            "FLOOR",
            "GESTEP",
            "INT",
            "INVERSE",
            "LN",
            "LOG10",
            "MAX",
            "MIN",
            "MOD",
            "NEG",
            "ODD",
            "PERMUT",
            "POWER",
            "PRODUCT",
            "RAND",
            "RANDBETWEEN",
            "ROUND",
            "ROUNDDOWN",
            "ROUNDUP",
            "SIGN",
            "SQRT",
            "SQUARE",
            "SUM",
            "SUMPRODUCT",
            "SUMSQ",
            "TRUNC",
            "TRUNCATE",
            "XROOT",
        };

        /// <summary>
        /// Mathmatics and trigonometric functions
        /// </summary>
        public static readonly string[] MATH_TRIG_Functions =
        {
            "ACOS",
            "ACOSH",
            "ACOT",
            "ACOTH",
            "ACSC",
            "ACSCH",
            "ANGLE_0_POS360 (NORMALIZE)",
            "ASEC",
            "ASECH",
            "ASIN",
            "ASINH",
            "ATAN",
            "ATAN2",
            "ATANH",
            "ATANRXDEG",
            "COS",
            "COSH",
            "COT",
            "COTH",
            "CSC",
            "CSCH",
            "DEGREES",
            "NORMALIZE",
            "PI",
            "RADIANS",
            "SEC",
            "SECH",
            "SIN",
            "SINH",
            "TAN",
            "TANH",
        };

        /// <summary>
        /// Complex number functions
        /// </summary>
        public static readonly string[] MATH_COMPLEX_Functions =
        {
            "COMPLEX",
            "COMPLEX1",
            "COMPLEXSUMANG",
            "COMPLEXSUMMAG",
            "IMABS",
            "IMAGINARY",
            "IMARGUMENT",
            "IMCONJUGATE",
            "IMCOS",
            "IMCOSH",
            "IMCOT",
            "IMCOTH",
            "IMCSC",
            "IMCSCH",
            "IMDEGREES",
            "IMDIV",
            "IMEXP",
            "IMLN",
            "IMLOG10",
            "IMPOWER",
            "IMPRODUCT",
            "IMREAL",
            "IMSEC",
            "IMSECH",
            "IMSIN",
            "IMSINH",
            "IMSQRT",
            "IMSUB",
            "IMSUM",
            "IMTAN",
            "IMTANH",
            "POLAR",
            "TOCARTESIAN",
            "ZMAGNITUDE (IMABS)"
        };

        /// <summary>
        /// Logic Functions
        /// </summary>
        public static readonly string[] LOGIC_Functions =
        {
            "AND",
            "FALSE",
            "IF",
            "NOT",
            "OR",
            "TRUE",
            "XOR",
        };

        /// <summary>
        /// Date and time functions
        /// </summary>
        public static readonly string[] DATETIME_Functions =
        {
            "DATE",
            "DAY",
            "HOUR",
            "MINUTE",
            "MONTH",
            "NOW",
            "SECOND",
            "TIME",
            "TODAY",
            "WEEKDAY",
            "WEEKNUM",
            "YEAR",
        };

        /// <summary>
        /// String functions
        /// </summary>
        public static readonly string[] STRING_Functions =
        {
            "CHAR",
            "CLEAN",
            "CODE",
            "CONCAT",
            "CONCATENATE",
            "EXACT",
            "FIND",
            "FINDSTRING",
            "LEFT",
            "LEN",
            "LOWER",
            "MID",
            "PROPER",
            "REPLACE",
            "REPT",
            "RIGHT",
            "SEARCH",
            "SUBSTITUTE",
            "TEXTJOIN",
            "TRIM",
            "UNICHAR",
            "UNICODE",
            "UPPER",
        };

        /// <summary>
        /// Information functions
        /// </summary>
        public static readonly string[] INFO_LOOKUP_Functions =
        {
            "IFNAMENOTEXIST",
            "ISBLANK",
            "ISDEFINED",
            "ISEMPTY",
            "ISEVEN",
            "ISNONTEXT",
            "ISNUMBER",
            "ISODD",
            "ISTEXT",
        };

        /// <summary>
        /// Statistical functions
        /// </summary>
        public static readonly string[] STATISTICS_Functions =
        {
            "AVERAGE",
            "AVG (AVERAGE)",
            "COMBIN",
            "MEDIAN",
            "MODE",
            "STDEV",
            "STDEVA",
            "STDEVP",
            "STDEVPA",
            "VAR",
            "VARA",
            "VARP",
            "VARPA",
        };

        /// <summary>
        /// Obsaro Functions
        /// </summary>
        public static readonly string[] OBSARO_Functions =
        {
            "EXPOPTIME",
            "INTERSECTLINES",
            "GETNUMBER",
            "GETSETTING",
            "GE_SPLINE_IDIFF_IBIAS_PICKUPSLOPE1BIAS1BIAS2SLOPE2",
            "OCUSERDEFOPTIME",
            "OVERCURRENT_EXPOPTIME (EXPOPTIME)",
            "PHAANGFROMSC012",
            "PHAMAGFROMSC012",
            "PHBANGFROMSC012",
            "PHBMAGFROMSC012",
            "PHCANGFROMSC012",
            "PHCMAGFROMSC012",
            "POINTLEFTOFLINE",
            "POINTMAGPHI_ISTOLEFTOF_LINEMAGPHIANGLE",
            "POINTRX_ISTOLEFTOF_LINERXANGLE",
            "RINTERSECT_LINE1MAGPHIANGLE_LINE2MAGPHIANGLE",
            "RINTERSECT_LINE1RXANGLE_LINE2RXANGLE",
            "SEQTOPHASE",
            "XINTERSECT_LINE1MAGPHIANGLE_LINE2MAGPHIANGLE",
            "XINTERSECT_LINE1RXANGLE_LINE2RXANGLE",
        };

        /// <summary>
        /// Source Action Functions
        /// </summary>
        public static readonly string[] SOURCE_ACTION_Functions =
        {
            "ACTION",
            "AMINUS",
            "APLUS",
            "ATIMES",
            "FX",
            "FXTIMES",
            "NOOP",
            "OP",
            "PMINUS",
            "PPLUS",
            "PRESET",
            "STIMES",
            "SYSTEM",
        };
        #endregion
        #endregion
    }
}
