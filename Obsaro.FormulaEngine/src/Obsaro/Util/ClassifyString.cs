using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace Obsaro.Util
{
	public static class ClassifyString
  {
    #region InfinityAndNaN

    public static readonly string sInfinity = "∞";
    public static readonly string sNaN = "NaN";
    #endregion

    #region ReservedWords

    private static HashSet<string> s_scReservedWords = new HashSet<string>() { // uc = upper case
            "ELSE",
            "FALSE",
            "IF",
            "NAN",
            "THEN",
            "TRUE",
            "XOR"
        };
    #endregion

    #region Operands

    /// <summary>
    /// Taken from the current culture at type load, so results follow the culture of the thread
    /// that first touches this class.
    /// </summary>
    private static readonly char s_cListSeparator = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator[0];
    private static readonly char s_cDecimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

    private static string sReservedChars = "~`@";
    private static string sSeparators = " ()+-*/^&|<>=!";

    private static HashSet<char> m_cSeparators = new HashSet<char>();
    private static HashSet<string> m_sOperators = new HashSet<string>();

    internal static string sListSeparator = s_cListSeparator.ToString();

    #endregion

    #region Symbols

    private static string sInvalidChars = sReservedChars + sSeparators + "\"";
    private static char[] a_cInvalidChars = sInvalidChars.ToCharArray();
    #endregion

    #region Constructor

    static ClassifyString()
    {
      // A shared list and decimal separator would make "1,5" ambiguous, so the list separator is
      // switched to the other of comma or semicolon.
      if (s_cListSeparator == s_cDecimalSeparator)
      { // not sure when this would ever be true, but just in case ...
        s_cListSeparator = (s_cDecimalSeparator == ',') ? ';' : ',';
      }

      // The list separator is appended here, after the possible switch, so only the final value
      // becomes a separator.
      sSeparators += s_cListSeparator;
      foreach (Char c in sSeparators)
      {
        m_cSeparators.Add(c);
        m_sOperators.Add(c.ToString());
      }

      // Two-character comparison operators are added after the single characters; IsSeparator
      // never sees them.
      m_sOperators.Add("<=");
      m_sOperators.Add(">=");
      m_sOperators.Add("<>");
      m_sOperators.Add("!=");
    }
    #endregion

    //Sync-Fusion uses .Net Culture to determine how to interpret users string inputs and users array value string inputs.
    // every user has its own culture.
    public static char ListSeparator
    { // same as SyncFusionCalculationEngine::LIST_SEPARATOR but static and not hard coded
      get
      {
        return s_cListSeparator;
      }
    }

    public static char DecimalSeparator
    { // same as SyncFusionCalculationEngine::DECIMAL_SEPARATOR but static and not hard coded
      get
      {
        return s_cDecimalSeparator;
      }
    }


    internal static string sDecimalSeparator
    { // same as SyncFusionCalculationEngine::DECIMAL_SEPARATOR
      get
      {
        return ClassifyString.s_cDecimalSeparator.ToString();
      }
    }

    #region Numeric

    /// <summary>
    /// Take the passed string and determine if it is truly a simple numeric value.
    /// If so, out ptsTo is set 'correctly' with #,###.### notation.
    /// Returns true if string represents a simple numeric value, false otherwise.
    /// </summary>
    /// <param name="sFrom"></param>
    /// <param name="sTo"></param>
    /// <returns></returns>
    internal static bool IsSimpleNumeric(this string sFrom, out string sTo)
    {
      // Infinity and NaN become division expressions the calculation engine can evaluate, e.g. "∞"
      // becomes "(1 / 0)".
      if (sFrom.Equals(ClassifyString.sInfinity))
      {
        sTo = "(1 / 0)";
        return true;
      }

      if (sFrom.Equals(ClassifyString.sNaN, StringComparison.InvariantCultureIgnoreCase))
      {
        sTo = "(0 / 0)";
        return true;
      }

      double d;
      // Parsed with the current culture, so "1,5" is numeric where comma is the decimal separator.
      if (double.TryParse(sFrom, out d))
      {
        sTo = sFrom;
        return true;
      }

      // Any '@' is taken as a complex number without further parsing; sTo stays null even though
      // true is returned.
      if (sFrom.IndexOf('@') != -1)
      { // Must be a complex #
        sTo = null;
        return true;
      }

      if (sFrom.Equals("π"))
      {
        d = Math.PI;
        sTo = d.ToString();
        return true;
      }

      sTo = null;
      return false;
    }

    internal static string ResolveConstant(string s)
    {
      if (s.Equals("π") || s.Equals("PI"))
      {
        return Math.PI.ToString();
      }
      if (s.Equals(ClassifyString.sNaN, StringComparison.InvariantCultureIgnoreCase))
      {
        return ("(0 / 0)");
      }
      if (s.Equals(ClassifyString.sInfinity))
      {
        return ("(1 / 0)");
      }
      return null;
    }

    internal static bool IsNumeric(string sFrom, out string sTo)
    {
      // sFrom is not lower cased because it could be a complex number, e.g., 'i', 'Ai'.
      string[] asFrom;


      double d;
      if (double.TryParse(sFrom, out d))
      {
        sTo = sFrom;
        return true;
      }

      // A trailing 'i' marks an imaginary part, but "PI" also ends in 'i' and is resolved as the
      // constant first.
      if (sFrom.Length > 0 && sFrom[sFrom.Length - 1] == 'i')
      { // real or img
        if (sFrom.Equals("PI", StringComparison.InvariantCultureIgnoreCase) || sFrom.Equals("π"))
        {
          d = Math.PI;
          sTo = d.ToString();
          return true;
        }
        sTo = null;
        if (sFrom.Length == 1)
        { // just a single 'i'
          return true;
        }
        else
        {
          sFrom = sFrom.Substring(0, sFrom.Length - 1);
          // "3i" passes with sTo null; "Ai" fails because "A" does not parse.
          return double.TryParse(sFrom, out d);
        }
      }

      // Might be complex
      asFrom = sFrom.Split('@');
      if ((asFrom.Length == 2) && double.TryParse(asFrom[0], out d) && double.TryParse(asFrom[1], out d))
      {
        sTo = null;
        return true;
      }

      sTo = ResolveConstant(sFrom);
      return (sTo != null);
    }

    public static bool IsNumeric(this string s)
    {
      string sTo;
      return IsNumeric(s, out sTo);
    }
    #endregion

    public static ICollection<string> ReservedWords
    {
      get
      {
        return s_scReservedWords;
      }
    }

    public static bool IsReservedUC(this string s)
    {
      // Case-sensitive; callers must pass upper case, as the stored words are upper case.
      return s_scReservedWords.Contains(s);
    }
    public static bool IsOperator(this string s)
    {
      return m_sOperators.Contains(s);
    }
    public static bool IsSeparator(char c)
    {
      return m_cSeparators.Contains(c);
    }

    public static bool IsValidSymbolUC(this string sFrom)
    { // sFrom is an Upper Case string
      string sTo;

      // Numbers, infinity, NaN and π are never symbols.
      if (IsSimpleNumeric(sFrom, out sTo) == true)
      {
        return (false);
      }

      // A single character only has to avoid the invalid characters, so one letter such as "X" is
      // always a valid symbol.
      if (sFrom.Length == 1)
      {
        if (sInvalidChars.IndexOf(sFrom[0]) != -1)
        {
          return (false);
        }
        return (true);
      }

      // Longer names fail if any invalid character appears anywhere, including a space.
      if (sFrom.IndexOfAny(a_cInvalidChars) != -1)
      {
        return (false);
      }
      if (IsReservedUC(sFrom) == true)
      {
        return (false);
      }
      return (true);
    }
    public static bool IsValidSymbol(string s)
    {
      // Upper-casing first lets reserved words match regardless of input case.
      return (IsValidSymbolUC(s.ToUpperInvariant()));
    }
  }
}
