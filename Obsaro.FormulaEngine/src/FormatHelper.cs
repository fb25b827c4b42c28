/*
 * Tidies formula text and converts separators and numbers between the current culture and the
 * invariant culture. Format makes one pass over a formula. It puts single spaces around separator
 * characters, leaves double-quoted text as it is except that its spaces become "#~#", and keeps a
 * number's exponent sign attached. ClassifyString supplies the separator test and the culture's
 * list and decimal characters. The two MakeInvariant methods pick their conversion direction from
 * a flag.
 */
using System;
using System.Globalization;
using System.Text;
using Obsaro.Util;

namespace Obsaro.FormulaEngine
{
    /// <summary>
    /// This class includes functions to manage the formulas according to standards, 
    /// regional settings, MS compatibility, etc.
    /// </summary>
    public static class FormatHelper
    {
        public static char ListSeparator
        {
            get { return ClassifyString.ListSeparator; }
        }

        public static char DecimalSeparator
        {
            get { return ClassifyString.DecimalSeparator; }
        }

        #region foreign methods

        internal static string Format(string sFormula)
        {
            FormulaStatus oStatus = new FormulaStatus();
            return Format(sFormula, ref oStatus);
        }

        // Fixes the formula string
        internal static string Format(string sFormula, ref FormulaStatus oStatus)
        {
            // An empty formula comes back empty without building anything.
            if (sFormula == string.Empty)
                return string.Empty;

            var sResult = new StringBuilder();
            // Char.MinValue marks that nothing has been read yet, so no space is inserted before a
            // leading separator.
            Char chPrev = Char.MinValue;
            Boolean bInQuotes = false;
            // bWasNumber records that the current token began with a digit; bInExponent records
            // that an E followed such a token, so the sign after it is not split off.
            Boolean bWasNumber = false;
            Boolean bInExponent = false;

            Int32 i = 0;
            while (i < sFormula.Length) {
                Char ch = sFormula[i];

                // An opening quote gets a space before it unless one is already there; a closing
                // quote does not.
                if (ch == '"') {
                    if (!bInQuotes && chPrev != ' ')
                        sResult.Append(' ');
                    bInQuotes = !bInQuotes;
                    sResult.Append(ch);
                    chPrev = ch;
                    i++;
                    continue;
                }

                // Inside a text, spaces are protected
                if (bInQuotes) {
                    // Quoted spaces become "#~#" so that later space handling cannot split the
                    // text literal.
                    if (ch == ' ')
                        sResult.Append("#~#");
                    else
                        sResult.Append(ch);
                    chPrev = ch;
                    i++;
                    continue;
                }

                // Separators
                while (i < sFormula.Length && ClassifyString.IsSeparator(ch = sFormula[i])) {
                    // Two adjacent separators are split by a space only when neither of them is
                    // itself a space.
                    if (ClassifyString.IsSeparator(chPrev)) {
                        if (ch != ' ' && chPrev != ' ')
                            sResult.Append(" ");
                    } else if (!bWasNumber || Char.ToUpper(chPrev) != 'E') {
                        if (chPrev != Char.MinValue && ch != ' ') {
                            sResult.Append(" ");
                            bInExponent = false;
                        }
                    }
                    // Backslashes are dropped here and at the matching check below, so they never
                    // reach the result.
                    if (ch != '\\')
                        sResult.Append(ch);
                    // Inside an exponent the number flag survives the sign, so the following
                    // digits still join the number.
                    if (!bInExponent)
                        bWasNumber = false;
                    chPrev = ch;
                    i++;
                }

                // Manage name characters, according to MS compatibility
                if (ch == '`' || ch == '~')
                    ch = '_';

                // The separator loop may have reached the end of the input, leaving no character
                // to process.
                if (i < sFormula.Length) {
                    if (!bInExponent && (i == 0 || ClassifyString.IsSeparator(chPrev)))
                        bWasNumber = Char.IsDigit(ch);

                    if (bWasNumber && Char.ToUpper(ch) == 'E')
                        bInExponent = true;
                    else if (Char.IsLetter(ch))
                        bWasNumber = false;

                    if (ClassifyString.IsSeparator(chPrev)) {
                        // the sign of an exponent stays attached to the number
                        if (!(bInExponent && (chPrev == '+' || chPrev == '-')) && chPrev != ' ')
                            sResult.Append(" ");
                    }

                    if (ch != '\\') {
                        // A quote that directly follows a separator run arrives here rather than
                        // at the check at the top of the loop.
                        if (ch == '"') {
                            if (!bInQuotes && chPrev != ' ')
                                sResult.Append(' ');
                            bInQuotes = !bInQuotes;
                        }
                        sResult.Append(ch);
                    }
                    chPrev = ch;
                    i++;
                }
            }

            return sResult.ToString();
        }

        /// <summary>
        /// Make a formula or not depending on the argument
        /// </summary>
        public static string MakeInvariantFormula(string sValue, bool bInvariant)
        {
            if (sValue == null)
                return sValue;

            // Decimal and list separators of the invariant culture
            char cInvariantDecimalSeparator = CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator[0];
            char cInvariantListSeparator = CultureInfo.InvariantCulture.TextInfo.ListSeparator[0];

            // With bInvariant true, the current culture's separators map to the invariant '.' and
            // ','; with false, the mapping is reversed. With ',' decimal and ';' list,
            // "ROUND(1,5;2)" becomes "ROUND(1.5,2)".
            char cDecimalSeparator = bInvariant ? ClassifyString.DecimalSeparator : cInvariantDecimalSeparator;
            char cListSeparator = bInvariant ? ClassifyString.ListSeparator : cInvariantListSeparator;
            char cInvariantSeparator = bInvariant ? cInvariantDecimalSeparator : ClassifyString.DecimalSeparator;
            char cInvariantList = bInvariant ? cInvariantListSeparator : ClassifyString.ListSeparator;


            var sb = new StringBuilder();
            bool bInQuotes = false;
            foreach (char cNew in sValue) {
                char cReplace = cNew;
                // The quote character is copied as it is and only toggles the state, so separators
                // inside text literals are left alone.
                if (cNew == '\"')
                    bInQuotes = !bInQuotes;
                else if (!bInQuotes) { // don't try to replace the decimal separator inside a text
                    // The decimal separator is tested first. Each character is replaced at most
                    // once, so a swap never converts twice.
                    if (cNew == cDecimalSeparator)
                        cReplace = cInvariantSeparator;
                    else if (cNew == cListSeparator)
                        cReplace = cInvariantList;
                }
                sb.Append(cReplace);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Make a value or not depending on the argument
        /// </summary>
        public static string MakeInvariantValue(string sValue, bool bInvariant)
        {
            if (sValue == null)
                return sValue;
            // The string is parsed in the source culture and written in the target culture. Under
            // a comma-decimal culture with bInvariant true, "1,5" becomes "1.5". Text that does
            // not parse comes back unchanged.
            CultureInfo cultureParam = bInvariant ? CultureInfo.CurrentCulture : CultureInfo.InvariantCulture;
            CultureInfo cultureResult = bInvariant ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture;
            double dValue;
            if (Double.TryParse(sValue, NumberStyles.Any, cultureParam, out dValue))
                return dValue.ToString(cultureResult);
            return sValue;
        }
        #endregion
    }
}
