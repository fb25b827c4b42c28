/*
 * Turns a user formula string into a token string for DynamicCodeConnector and evaluates it. Parse
 * formats the text, splits it on single spaces and rewrites each token: numbers become quoted
 * literals inside COMPLEX1, and symbols are replaced by whatever an aSymbolResolver returns. IF
 * calls go through ParseIf and MakePart, which emit IF2 or IF3 with each argument recursively
 * parsed into one quoted part. ContextFreeFormula caches the parsed text until RawFormula changes.
 * CachedVariableFormula uses its SymbolCollector as the resolver, so symbols become numeric codes.
 * Those codes are then swapped for ~~NAME~~ markers and for parameter and variable values in
 * staged RPN caches that are invalidated separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Obsaro.FormulaEngine.Compiler;
using Obsaro.FormulaEngine.Exceptions;
using Obsaro.Util;

namespace Obsaro.FormulaEngine
{
    /// <summary>
    /// This class contains an unprocessed expression and an optional cached parsed form.
    /// You can create a new object with or without the raw expression, then call Calculate
    /// with a symbol resolver to calculate the expression. Parsing is done on the first
    /// call and the parsed form is cached for later calls.
    /// </summary>
	public class ContextFreeFormula
    {
        /// <summary>
        /// Supplies symbol values to Parse; only ResolveUC(string, ref FormulaStatus) must be
        /// implemented, and the other members have defaults.
        /// </summary>
        abstract public class aSymbolResolver
        {
            /// <summary>
            /// Returns the text to substitute for an upper-case symbol, or null when the symbol is
            /// unknown; on null, Parse tries a constant or a complex literal before keeping the
            /// bare name.
            /// </summary>
            public abstract string ResolveUC(string sSymbol, ref FormulaStatus oStatus);
            /// <summary>
            /// Convenience overload that resolves against a throwaway FormulaStatus, so any error
            /// it records is discarded.
            /// </summary>
            public string ResolveUC(string sSymbol)
            {
                FormulaStatus oStatus = new FormulaStatus();
                return ResolveUC(sSymbol, ref oStatus);
            }
            /// <summary>
            /// The default counts a symbol as defined when ResolveUC returns non-null; Parse uses
            /// this for ISDEFINED and IFNAMENOTEXIST.
            /// </summary>
            public virtual Boolean TestUC(string sSymbol)
            {
                return (ResolveUC(sSymbol) != null);
            }
            /// <summary>
            /// Parse calls this for every token that is not a number, string, function name or
            /// reserved word, before resolving it; the default ignores it.
            /// </summary>
            public virtual void AddReferencedSymbol(string sSymbol)
            {
            }
            public virtual Boolean ConnectFormula(FormulaHolderBase oFormula)
            {
                return false;
            }
        }
        private string m_sRawFormula;

        // These members are accessed in both classes, so can't be static
        [XmlIgnore]
        virtual public string RawFormula
        {
            get { return m_sRawFormula; }
            // Any change drops the cached parsed form, so the next Calculate parses again.
            set
            {
                m_sRawFormula = value;
                ParsedFormula = null;
            }
        }

        [XmlIgnore]
        internal string ParsedFormula { get; private set; }

        /// <summary>
        /// Stores the formatted but not tokenized text in ParsedFormula, so a later Calculate skips
        /// Parse and evaluates that text; a null RawFormula yields null.
        /// </summary>
        internal string Format()
        {
            return ParsedFormula = m_sRawFormula == null ? null : FormatHelper.Format(m_sRawFormula);
        }

        /// <summary>
        /// True unless the part before last is "COMPLEX1", that is, unless the literal being added
        /// is already the direct argument of COMPLEX1( and must not be wrapped again; for parts (
        /// "COMPLEX1", "(" ) it returns false.
        /// </summary>
        private static Boolean NeedComplex1(List<string> cParts)
        {
            return cParts.Count < 2 || cParts[cParts.Count-2] != "COMPLEX1";
        }

        /// <summary>
        /// Folds an imaginary token such as "4i" together with the sign and real part already in
        /// cParts into one quoted complex literal, and removes those parts from cParts.
        /// </summary>
        private static string ToComplex(List<string> cParts, string sImag)
        {
            //For a string like "COS((3+4i)/2)", parts will be non-empty but cParts will be like ( "COS", "(" )            
            //For a string like "(3+4i)/2)", parts can be empty but cParts will be like ( "(" )

            int iComplexStart = cParts.Count;

            // Walks back from the end: a trailing sign belongs to the literal, then a numeric real
            // part before it, then possibly a sign before that.
            if (iComplexStart > 0)
            {
                string sLastPart = cParts[iComplexStart - 1];
                if (sLastPart == "-" || sLastPart == "+")
                {
                    // Determine if this is "-4i" or "2+4i:
                    iComplexStart--;
                    if (iComplexStart > 0 && cParts[iComplexStart-1].IsNumeric())
                    {
                        iComplexStart--;
                        if (iComplexStart > 0)
                        {
                            string sBefore = cParts[iComplexStart - 1];
                            // A "(" or list separator before the real part ends the lookback with
                            // the real part included; for example, parts ( "(", "3", "+" ) with
                            // "4i" give 3+4i.
                            if (sBefore != "(" && sBefore != ",")
                            {
                                // A sign before the real part is taken too, so ( "(", "-", "4",
                                // "+" ) gives -4+4i. Any other token, such as "*" or a symbol,
                                // cancels the lookback, so only the imaginary token is quoted and
                                // the earlier parts stay as operands.
                                if (sBefore == "-" || sBefore == "+") // Like "4+-4i" in first case:: 
                                    iComplexStart--;                  // complex starts at before (-)
                                else if (iComplexStart != 0) 
                                    iComplexStart = cParts.Count;     // imaginary complex
                            }
                        }
                    }
                }
            }

            // The literal is the kept parts concatenated without spaces, followed by the imaginary
            // token, all inside double quotes.
            var cNew = new StringBuilder("\"");
            for (var i = iComplexStart; i < cParts.Count; i++)
            {
                cNew.Append(cParts[i]);
            }
            cNew.Append(sImag); // Last part of i = imaginary (number, not symbol)
            cNew.Append("\"");

            // Removes the parts now inside the literal; in the ( "(", "3", "+" ) case this leaves
            // ( "(" ), and the method returns COMPLEX1("3+4i").
            cParts.RemoveRange(iComplexStart, cParts.Count - iComplexStart);
            return NeedComplex1(cParts) ? "COMPLEX1("+cNew.ToString()+")" : cNew.ToString();
        }

        /// <summary>
        /// Turns one IF argument's raw text into a single token. The text is parsed recursively at
        /// depth+1, then wrapped in double quotes at depth 0 or in ~depth markers deeper down, so
        /// the evaluator sees the whole argument as one string.
        /// </summary>
        private static string MakePart(int depth, StringBuilder oString, aSymbolResolver oSymbolResolver, ref FormulaStatus oStatus)
        {
            FormulaStatus status = new FormulaStatus();
            // A fresh status keeps the nested Parse, which clears its own status, from wiping
            // errors already held in oStatus; only the error code is copied back.
            var sParsedArg = Parse(depth + 1, oString.ToString(), oSymbolResolver, ref status);
            // On a parse error the part is null; String.Join in Parse renders a null part as empty
            // text.
            if (status.IsError)
            {
                oStatus.Code = status.Code;
                return null;
            }

            StringBuilder oPart = new StringBuilder();
            
            if (depth == 0)
                oPart.Append('"');
            else
            {
                oPart.Append('~');
                oPart.Append(depth.ToString());
            }

            char cLast = '\0';
            // Raw quotes from the nested result cannot stay inside the outer quotes, so each
            // becomes the next depth's marker and each comma becomes a backtick; for example, at
            // depth 0 COMPLEX1("2") becomes "COMPLEX1(~12~1)".
            foreach(char c in sParsedArg)
            {
                switch (c)
                {
                    case '"':
                        // A quote right after a backslash adds nothing, leaving only the backslash
                        // that was already copied.
                        if (cLast != '\\') // In-string quote
                        {
                            oPart.Append('~');
                            oPart.Append((depth + 1).ToString());
                        }
                        break;
                    case ',': // Nested separator
                        oPart.Append('`');
                        break;
                    default:
                        oPart.Append(c);
                        break;
                }
                cLast = c;
            }
            
            if (depth == 0)
                oPart.Append('"');
            else
            {
                oPart.Append('~');
                oPart.Append(depth.ToString());
            }
            
            return oPart.ToString();
        }

        /// <summary>
        /// Top-level IF arguments keep the normal list separator, while nested ones use a backtick,
        /// matching the comma replacement in MakePart.
        /// </summary>
        private static string MakeSeparator(int depth)
        {
            return depth==0 ? ClassifyString.sListSeparator : "`";
        }

        /// <summary>
        /// Two or more separators make a three-argument IF3, and fewer give IF2; for example, IF(A,
        /// B) has one separator.
        /// </summary>
        private static string MakeIf(int depth, int separators)
        {
            return separators > 1 ? "IF3" : "IF2";
        }

        /// <summary>
        /// Consumes the tokens of an IF call, starting with i on the IF name, and leaves i on its
        /// closing paren so the caller's loop resumes after it. Each top-level argument is
        /// collected as text and handed to MakePart, so cParts receives IF2 or IF3, "(", the parts
        /// with their separators, and ")".
        /// </summary>
        private static void ParseIf(int depth, string[] saElements, ref int i, aSymbolResolver oSymbolResolver, List<string> cParts, ref FormulaStatus oStatus)
        {
            int iIf = cParts.Count;
            // The IF name is only known after the separators are counted, so its slot is reserved
            // now and filled at the closing paren; if the parens never match, it stays empty.
            cParts.Add(string.Empty); // Placeholder! We'll fill this in later when we know how many parameters.

            int iParenDepth = 0; // Depth relative to start
            int separators = 0;
            // Tokens are appended with no spaces between them, and the nested Parse formats the
            // text again. The leading quote is cleared at the first "(", which always comes next
            // because Parse only calls this when "(" follows IF.
            StringBuilder oString = new StringBuilder("\"");
            for (; ;)
            {
                // Running out of tokens before the matching ")" records a mismatched-parentheses
                // status and stops.
                if (++i == saElements.Length)
                {
                    oStatus.SetSyncfusionError(ESyncfusionCalcError.MismatchedParentheses);
                    return;
                }
                string sPart = saElements[i];
                if (sPart == "(")
                {
                    // Only the outer "(" goes to cParts; inner parens stay in the argument text.
                    if (iParenDepth++ == 0)
                    {
                        cParts.Add(sPart); // Exterior of string; add it
                        oString.Clear(); // don't include this in string part
                    }
                    else
                    {
                        oString.Append(sPart);
                    }
                }
                else if (sPart == ")")
                {
                    // Depth back at zero means this is the IF's own closing paren, which ends the
                    // last argument.
                    if (--iParenDepth == 0)
                    {
                        // Handle the parameter string in a different function
                        cParts.Add(MakePart(depth, oString, oSymbolResolver, ref oStatus));
                        // Surround it with parens
                        cParts.Add(sPart);

                        cParts[iIf] = MakeIf(depth, separators);
                        return; // We're done!
                    }

                    oString.Append(sPart);
                }
                else if (sPart == ClassifyString.sListSeparator)
                {
                    // Only separators at the IF's own level split arguments; those inside nested
                    // calls stay in the text.
                    if (iParenDepth == 1)
                    {
                        cParts.Add(MakePart(depth, oString, oSymbolResolver, ref oStatus));
                        // A fatal error from MakePart stops the scan, and the caller checks
                        // IsFatal as well.
                        if (oStatus.IsFatal) 
                            return;

                        cParts.Add(MakeSeparator(depth));
                        oString.Clear(); // Skip string separator
                        separators++;
                    }
                    else
                    {
                        oString.Append(sPart);
                    }
                }
                else
                {
                    oString.Append(sPart);
                }
            }
        }

        /// <summary>
        /// Parses RawFormula at depth 0 and caches the result in ParsedFormula, replacing any
        /// earlier cache even when the new parse has errors.
        /// </summary>
        public string Parse
        (
            aSymbolResolver oSymbolResolver,
            ref FormulaStatus oStatus
        )
        {
            return ParsedFormula = Parse(0, m_sRawFormula, oSymbolResolver, ref oStatus);
        }

        /// <summary>
        /// Parse a complete user formula (NOT a fragment of a formula; Use Format first!) 
        /// into a form closer to postfix, replacing keywords with token for evaluator
        /// This format is passed to either the DynamicCodeConnector's RPN parser or other  
        /// parsers in special cases.
        /// </summary>
        public static string Parse
        (
            int depth, // Encloses with " if 0, else ~+depth
            string sRawFormula,
            aSymbolResolver oSymbolResolver,
            ref FormulaStatus oStatus
        )
        {
            // The caller's status is reset, so each Parse call reports only its own errors.
            oStatus.Clear();
            var sFormula = sRawFormula == null ? null : FormatHelper.Format(sRawFormula, ref oStatus);
            if (!String.IsNullOrEmpty(sFormula))
            {
                sFormula = sFormula.Trim();
                // Collapsing repeated spaces means that splitting on single spaces yields no empty
                // tokens between words.
                while (sFormula.Contains("  ")) 
                    sFormula = sFormula.Replace("  ", " ");

                sFormula = Translation.Replace(sFormula);

                // Each space-separated token is rewritten into cParts, and cParts is joined with
                // single spaces at the end.
                string[] saElements = sFormula.Split(' ');
                var cParts = new List<string>(saElements.Length);
                Boolean bIsDefined = false;
                Boolean bIfNameNotExist = false;
                Boolean bTreatAsString = false;
                // Holds one entry per open paren, true when that paren directly follows a function
                // name; a list separator is only legal when the innermost paren belongs to such a
                // call.
                Stack<Boolean> bInQuoteStack = new Stack<Boolean>();
                for (var i=0; i < saElements.Length; i++)
                {
                    var sPart = saElements[i];
                    #region AddSpaceBack
                    // Put back space marker string and rest will work as it used to
                    sPart = sPart.Replace("#~#", " ");
                    #endregion

                    string sNext = i < saElements.Length - 1 ? saElements[i + 1] : null;

                    // Find out if this string is still in quote.
                    // This feature was added to support separators in nested function call in parameters.
                    #region Determine In Quote
                    if (sPart == "(")
                    {
                        // The pushed flag is bTreatAsString from the previous token, so "SUM ("
                        // pushes true and a plain "(" pushes false.
                        bInQuoteStack.Push(bTreatAsString);
                    }
                    else if (sPart == ")")
                    {
                        if (bInQuoteStack.Count > 0)
                            bInQuoteStack.Pop();
                    }
                    else if (sPart == ClassifyString.sListSeparator/*comma*/)
                    {
                        // A separator outside any paren, or inside a grouping paren, aborts the
                        // loop; the parts gathered so far are still joined and returned, with the
                        // error code set.
                        if (bInQuoteStack.Count == 0 || !bInQuoteStack.Peek())
                        {
                            oStatus.Code = EFormulaStatus.ContainsAnUnexpectedSeparator;
                            break;
                        }
                    }
                    // The function-name flag lasts for one token only: it is set below when a name
                    // precedes "(" and read here on the next iteration.
                    bTreatAsString = false;
                    #endregion

                    if (sPart.IsOperator())
                    {
                        cParts.Add(sPart);
                        continue;
                    }
                    string sImpliedNumber;
                    // For numbers, IsSimpleNumeric either supplies replacement text, which is used
                    // as is, or the number is kept, merged with a sign, quoted and wrapped in
                    // COMPLEX1.
                    if (sPart.IsSimpleNumeric(out sImpliedNumber))
                    {
                        if (sImpliedNumber != null)
                        {
                            cParts.Add(sImpliedNumber);
                            continue;
                        }
                        // A "-" before the number is unary when it starts the formula or follows
                        // "(", a separator or another operator. It then joins the number and the
                        // last part, that "-", is removed; for example, tokens "(", "-", "3" turn
                        // the part into -3 before quoting.
                        if (i > 0 && saElements[i-1] == "-" && (i == 1 || saElements[i-2] == "(" || saElements[i-2] == ClassifyString.sListSeparator || saElements[i-2].IsOperator())) // Number less sign is known simple number
                        {
                            sPart = "-" + sPart; // Apply unary less sign. Note that there's no UNARY type or builtin handling of unary less
                            cParts.RemoveAt(cParts.Count - 1);
                        }
                        // A number followed by "-" and another token is merged with both into one
                        // text; for example, "2", "-", "5" become 2-5, and i skips the two tokens
                        // consumed.
                        if (sNext == "-" && saElements.Length > i+2) // Range start is known simple number
                        {
                            sPart = sPart + "-" + saElements[i + 2];
                            i += 2;
                        }
                        // Quotes the number unless it already contains a quote, then wraps it in
                        // COMPLEX1( ) unless it is already the direct argument of a COMPLEX1 call.
                        if (!sPart.Contains('"'))
                            sPart = "\"" + sPart + "\"";
                        if (NeedComplex1(cParts))
                        {
                            sPart = "COMPLEX1(" + sPart + ")";
                        }
                        cParts.Add(sPart);
                        continue;
                    }
                    // Tokens starting with a quote are string literals and pass through unchanged.
                    if (sPart.StartsWith("\""))
                    {
                        cParts.Add(sPart);
                        continue;
                    }

                    string sPartU = sPart.ToUpperInvariant();
                    // A token followed by "(" is a function name; it is upper-cased and marks the
                    // coming paren as a call for the separator check.
                    if (sNext == "(") // All functions, if, IfNameNotExist (?), IsDefined (?) and possibly others
                    {
                        bTreatAsString = true;
                        // IF is rewritten in one step by ParseIf, which consumes the whole call.
                        if (sPartU.Equals("IF")) // Functions that are in effect "templated" by params
                        {
                            ParseIf(depth, saElements, ref i, oSymbolResolver, cParts, ref oStatus);
                            if (oStatus.IsFatal) return null;
                            continue;
                        }
                        else if (sPartU.Equals("ISDEFINED"))
                        {
                            // The name itself stays; the flag turns the next symbol into TRUE or
                            // FALSE below.
                            bIsDefined = true;
                        }
                        else if (sPartU.Equals("IFNAMENOTEXIST"))
                        {
                            // IFNAMENOTEXIST is emitted as IF3, and its next symbol is replaced by
                            // TRUE when the resolver does not know it and FALSE otherwise, so
                            // IFNAMENOTEXIST(N, a, b) reads as IF3 with that value in place of N.
                            sPartU = "IF3";
                            bIfNameNotExist = true;
                        }
                        else
                        {
                            // Unknown function names are recorded in the status, but the name is
                            // still emitted and parsing continues.
                            if (!DynamicCodeConnector.IsSupportedUC(sPartU))
                            {    
                                oStatus.AddUnknownFunction(sPartU);
                            }
                        }
                        cParts.Add(sPartU);
                        continue;
                    }

                    // Is either an IF parameter string (beginning quote set false by literal), symbol, or constant:
                    if (sPartU.IsReservedUC())
                    {
                        // Reserved words are emitted upper-cased without being resolved.
                        cParts.Add(sPartU);
                        continue;
                    }

                    sPartU.IsValidSymbolUC();
                    
                    // The resolver is told about each symbol before any ISDEFINED or
                    // IFNAMENOTEXIST test replaces it.
                    oSymbolResolver.AddReferencedSymbol(sPartU);

                    // The first symbol after ISDEFINED becomes TRUE when the resolver knows it,
                    // otherwise FALSE; testing a name does not make an unknown one an error.
                    if (bIsDefined)
                    {
                        sPartU = oSymbolResolver.TestUC(sPartU) ? "TRUE" : "FALSE";
                        bIsDefined = false;
                    }

                    // This is the inverse of the ISDEFINED test: the result is TRUE only when
                    // TestUC fails.
                    if (bIfNameNotExist)
                    {
                        sPartU = !oSymbolResolver.TestUC(sPartU) ? "TRUE" : "FALSE";
                        bIfNameNotExist = false;
                    }

                    string sPartValueU;
                    // TRUE and FALSE, whether typed or produced by the tests above, skip the
                    // resolver.
                    if (sPartU == "TRUE" || sPartU == "FALSE")
                    {
                        sPartValueU = sPartU;
                    }
                    else
                    {
                        sPartValueU = oSymbolResolver.ResolveUC(sPartU, ref oStatus);
                    }
                    
                    if (sPartValueU != null)
                    {
                        // Constants are translated; any other value is grouped in brackets
                        string s = ClassifyString.ResolveConstant(sPartValueU);
                        // Parentheses keep a substituted expression together; for example, a
                        // symbol X resolving to 1 + 2 in X * 3 evaluates as (1 + 2) * 3.
                        cParts.Add(s != null ? s : "(" + sPartValueU + ")");
                    }
                    else
                    {
                        // When the resolver returns nothing, a named constant with that name wins
                        // and clears the resolver's error.
                        var s = ClassifyString.ResolveConstant(sPartU);
                        if (s != null)
                        {
                            oStatus.RemoveError();
                            cParts.Add(s);
                        }
                        else if (sPart[sPart.Length-1] == 'i')
                        {
                            // A token ending in 'i' is taken as an imaginary literal; ToComplex
                            // may absorb the sign and real part already emitted.
                            oStatus.RemoveError();
                            cParts.Add(ToComplex(cParts, sPart));
                        }
                        else
                        {
                            // Otherwise the upper-cased name stays, together with whatever error
                            // the resolver set.
                            cParts.Add(sPartU);
                        }
                    }
                }
                // The joined token list becomes the result; a null or empty formatted formula is
                // returned unchanged.
                sFormula = String.Join(" ", cParts);
            }
            return sFormula;
        }

        /// <summary>
        /// Strips one pair of enclosing double quotes, so a value abc in quotes becomes abc. Text
        /// shorter than two characters or without quotes at both ends is returned as is, and sValue
        /// must not be null.
        /// </summary>
        public static string CleanupResult(string sValue)
        {
            int n = sValue.Length;
            if (n >= 2)
            {
                if (sValue[0] == '"' && sValue[n - 1] == '"')
                    sValue = sValue.Substring(1, n - 2);
            }
            return sValue;
        }

        /// <summary>
        /// Carries the IF clause text along with the failure so that Calculate can parse that
        /// clause again for a more specific status; Clause survives serialization.
        /// </summary>
        [Serializable]
        public sealed class IfException : Exception
        {
            /// <summary>
            /// The message and inner exception are taken from the wrapped failure.
            /// </summary>
            public IfException(string sClause, Exception oInner) : base(oInner.Message, oInner)
            {
                Clause = sClause;
            }

            // Adds the clause to the SerializationInfo object.
            override public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                base.GetObjectData(info, context);
                info.AddValue("Clause", Clause);
            }

            // The special constructor is used to deserialize values.
            public IfException(SerializationInfo info, StreamingContext context) : base(info, context)
            {
                Clause = info.GetString("Clause");
            }

            public string Clause { get; private set; }
        }

        #region Legacy Implementation (V2.5/6)
        /// <summary>
        /// This method formats and then parses, calls selected dynamic code connector's compiler, and calculates a formula string
        /// into a value, caching the parsed form
        /// </summary>
        /// <param name="oSymbolResolver"></param>
        /// <param name="oStatus"></param>
        /// <param name="bFinal"></param>
        /// <returns></returns>
        public string Calculate(aSymbolResolver oSymbolResolver, ref FormulaStatus oStatus, Boolean bFinal = true)
        {
            // Parses only when nothing is cached; an empty result or a bare "()" gives an empty
            // answer without evaluating.
            if (ParsedFormula == null)
            {
                ParsedFormula = Parse(oSymbolResolver, ref oStatus);
                if (string.IsNullOrEmpty(this.ParsedFormula) || this.ParsedFormula == "()")
                {
                    return string.Empty;
                }
            }

            try
            {
                // A status that already carries an error code yields the error value text instead
                // of a result; with a cached parse, this is the caller's status exactly as passed
                // in.
                if (oStatus.Code == EFormulaStatus.OK)
                {
                    // Surrounding quotes of a string result are dropped before the status checks
                    // the value.
                    var sResult = CleanupResult(DynamicCodeConnector.Calculate(ParsedFormula));
                    oStatus.CheckResult(ref sResult);
                    return sResult;
                }
                return FormulaStatus.ErrorValueString;
            }
            catch (IfException oE)
            {
                // The failing IF clause is parsed on its own; if that status is not empty, it
                // replaces the caller's status before the exception is translated.
                FormulaStatus oIfStatus = new FormulaStatus();
                Parse(0, oE.Clause, oSymbolResolver, ref oIfStatus);
                if (!oIfStatus.IsEmpty) oStatus = oIfStatus;
                return oStatus.TranslateException(ParsedFormula, oE);
            }
            catch (Exception oE)
            {
                return oStatus.TranslateException(ParsedFormula, oE);
            }
        }
        #endregion
    }

    /// <summary>
    /// A formula with one designated variable and optional parameters, whose values SymbolCollector
    /// substitutes into cached RPN text, so changing only the variable reuses every earlier stage.
    /// </summary>
    public class CachedVariableFormula : ContextFreeFormula
    {
        public CachedVariableFormula(string sVar, Boolean bInferParameters, string sFormula = null)
        {
            // The collector must exist before RawFormula is set, because the overridden setter
            // writes through to it.
            m_oSymbolCollector = new SymbolCollector(this, sVar, bInferParameters, sFormula);
            RawFormula = sFormula;
        }

        private SymbolCollector m_oSymbolCollector;

        [XmlIgnore]
        public override string RawFormula
        {
            get { return base.RawFormula; }
            // Keeps both copies in step: the base clears its parsed cache and the collector clears
            // its RPN chain.
            set { m_oSymbolCollector.RawFormula = base.RawFormula = value; }
        }

        public void AddParameter(string sSymbol)
        {
            m_oSymbolCollector.AddParameter(sSymbol);
        }

        /// <summary>
        /// Expects an upper-case name; passing the variable's name sets the variable's value
        /// instead of a parameter.
        /// </summary>
        public void SetParameterUC(string sSymbol, string sValue)
        {
            m_oSymbolCollector.SetParameterUC(sSymbol, sValue);
        }

        /// <summary>
        /// Upper-cases the name first, so mixed-case names reach the collector in the same form
        /// Parse uses.
        /// </summary>
        public void SetParameter(string sSymbol, String sValue)
        {
            m_oSymbolCollector.SetParameterUC(sSymbol.ToUpperInvariant(), sValue);
        }

        /// <summary>
        /// Double values become text through Double.ToString(), which follows the current culture.
        /// </summary>
        public void SetParameterUC(string sSymbol, Double dValue)
        {
            m_oSymbolCollector.SetParameterUC(sSymbol, dValue.ToString());
        }

        public void SetParameter(string sSymbol, Double dValue)
        {
            m_oSymbolCollector.SetParameterUC(sSymbol.ToUpperInvariant(), dValue.ToString());
        }

        public string Variable
        {
            set { m_oSymbolCollector.Variable = value; }
        }

        /// <summary>
        /// Same as Variable, with the number turned into text by ToString().
        /// </summary>
        public Double NumVariable
        {
            set { m_oSymbolCollector.Variable = value.ToString(); }
        }

        /// <summary>
        /// Reading RPNFinal may parse and rebuild every stage. The collector's status then replaces
        /// the caller's, and the RPN is evaluated only when that status is OK.
        /// </summary>
        public string Calculate(ref FormulaStatus oStatus)
        {
            oStatus.Clear();
            try
            {
                var rpnFormsWithoutvariable = m_oSymbolCollector.RPNFinal; // Performance trap!
                oStatus = m_oSymbolCollector.Status;
                if (!oStatus.IsOK)
                    return FormulaStatus.ErrorValueString; // RPN is UNEVALUABLE at this point

                return CleanupResult(DynamicCodeConnector.CalculateFromRPN(rpnFormsWithoutvariable));
            }
            catch (Exception oE)
            {
                // Evaluation exceptions are translated against the raw text rather than the parsed
                // form.
                return oStatus.TranslateException(RawFormula, oE);
            }
        }

        // We have both versions because calling functions can't all throw...
        // But we need to iron out inconsistencies in behavior between these
        // versions, some of which are almost certainly deliberate...
        public string CalculateThrow()
        {
            // Follows the same pipeline as Calculate, but failures surface as exceptions.
            var rpnFormsWithoutvariable = m_oSymbolCollector.RPNFinal; // Performance trap!
            if (!m_oSymbolCollector.Status.IsOK)
                throw new FormulaStatusException(m_oSymbolCollector.Status);

            string s = null;
            try
            {
                s = CleanupResult(DynamicCodeConnector.CalculateFromRPN(rpnFormsWithoutvariable));
            }
            catch (Exception)
            {
                // An evaluation exception becomes a FormulaStatusException when the status holds
                // an error or FinalizeSymbolErrors reports one; otherwise the original exception
                // is rethrown.
                if (!m_oSymbolCollector.Status.IsOK ||
                    m_oSymbolCollector.Status.FinalizeSymbolErrors())
                    throw new FormulaStatusException(m_oSymbolCollector.Status);
                throw;
            }
            return s;
        }

        public FormulaStatus Status { get { return m_oSymbolCollector.Status; } }
        public List<string> ParameterNames { get { return m_oSymbolCollector.Params; } }

        #region SymbolCollector class
        /// <summary>
        /// Acts as the resolver while a CachedVariableFormula is parsed. Each symbol resolves to a
        /// numeric code, so Parse and ParseToRPN see a plain number. The RPN then passes through
        /// three cached stages: codes become ~~NAME~~ markers, parameters get their values, and
        /// finally the variable gets its value. Each stage's setter clears the next stage, so a
        /// change invalidates only what depends on it.
        /// </summary>
        class SymbolCollector : aSymbolResolver
        {
            #region Param class
            /// <summary>
            /// Holds one symbol with its marker, its lazily assigned numeric code and its current
            /// value text.
            /// </summary>
            private class Param
            {
                internal Param(string sSymbol, delNumCode delGetNumCode, Boolean bInferParams)
                {
                    m_sSymbol = sSymbol;
                    AlphaCode = "~~" + sSymbol + "~~";
                    m_delGetNumCode = delGetNumCode;
                    // With inference on, a new symbol starts at "0"; otherwise its value is null
                    // and its marker survives into RPNFinal.
                    Value = bInferParams ? "0" : null;
                }
                internal readonly string m_sSymbol;
                internal string AlphaCode { get; }
                internal delNumCode m_delGetNumCode;
                internal string m_NumCode;
                /// <summary>
                /// The code is drawn from the delegate on first read and then kept.
                /// </summary>
                internal string NumCode => m_NumCode ?? (m_NumCode=m_delGetNumCode());
                internal string Value { get; set; }
                internal delegate string delNumCode();
            }
            #endregion

            private readonly ContextFreeFormula m_oCFF;
            /// <summary>
            /// Numeric codes are counted up from here, and NewNumCode skips any value whose text
            /// appears in the raw formula.
            /// </summary>
            int m_iNextNumCode = 1234;
            internal SymbolCollector(ContextFreeFormula oCFF, string sVar, Boolean bInferParameters, string sFormula)
            {
                m_oCFF = oCFF;
                // The variable name is compared upper-cased, matching the names Parse passes to
                // ResolveUC.
                m_sVar = sVar.ToUpperInvariant();
                m_oVar = new Param(sVar, NewNumCode, m_bInferParameters);
                m_bInferParameters = bInferParameters;
                // Setting RawFormula only clears the RPN cache; nothing is parsed until a stage is
                // read.
                this.RawFormula = sFormula;
            }
            private readonly Boolean m_bInferParameters;
            /// <summary>
            /// Holds parameters and resolved symbols, while the variable is kept apart in m_oVar.
            /// </summary>
            private Dictionary<string, Param> m_cSymbolMap = new Dictionary<string, Param>();
            private string m_sRawFormula;
            private FormulaStatus m_oStatus;
            /// <summary>
            /// These four caches form the chain RPNFormulaWithNumCodes, then
            /// RPNFormulaWithAlphaCodes, then RPNWithoutVariable, then RPNFinal, where null means
            /// the stage is not yet built.
            /// </summary>
            private string m_sRPNFormulaWithNumCodes;
            private string m_sRPNFormulaWithAlphaCodes;
            private string m_sRPNWithoutVariable;
            private string m_sRPNFinal;
            private readonly string m_sVar;
            private readonly Param m_oVar;

            public string RawFormula
            {
                private get { return m_sRawFormula; }
                set
                {
                    m_sRawFormula = value;
                    // A new formula invalidates the whole chain, from the parsed RPN down.
                    RPNFormulaWithNumCodes = null;
                }
            }

            public FormulaStatus Status => m_oStatus;

            private string RPNFormulaWithNumCodes
            {
                get
                {
                    if (m_sRPNFormulaWithNumCodes == null)
                    {
                        // Parse runs with this collector as the resolver, so each symbol becomes a
                        // numeric code and lands in m_cSymbolMap; the parse status is kept in
                        // m_oStatus, and the parsed text is also cached on the owning formula.
                        m_sRPNFormulaWithNumCodes = Obsaro.FormulaEngine.Compiler.DynamicCodeConnector.ParseToRPN(m_oCFF.Parse(this, ref m_oStatus));
                        // Clears the downstream stages so they are rebuilt from the new RPN.
                        RPNFormulaWithAlphaCodes = null;
                    }
                    return m_sRPNFormulaWithNumCodes;
                }
                set
                {
                    m_sRPNFormulaWithNumCodes = value;
                    RPNFormulaWithAlphaCodes = null;
                }
            }

            private string RPNFormulaWithAlphaCodes
            {
                get
                {
                    if (m_sRPNFormulaWithAlphaCodes == null)
                    {
                        // Each numeric code is replaced by its ~~NAME~~ marker, with the
                        // variable's replaced last; for example, if X got code 1234, each 1234
                        // becomes ~~X~~.
                        m_sRPNFormulaWithAlphaCodes = RPNFormulaWithNumCodes;
                        foreach (var entry in m_cSymbolMap)
                        {
                            m_sRPNFormulaWithAlphaCodes = m_sRPNFormulaWithAlphaCodes.Replace(entry.Value.NumCode, entry.Value.AlphaCode);
                        }
                        m_sRPNFormulaWithAlphaCodes = m_sRPNFormulaWithAlphaCodes.Replace(m_oVar.NumCode, m_oVar.AlphaCode);
                    }
                    return m_sRPNFormulaWithAlphaCodes;
                }
                set
                {
                    m_sRPNFormulaWithAlphaCodes = value;
                    RPNWithoutVariable = null;
                }
            }

            private string RPNWithoutVariable
            {
                get
                {
                    if (m_sRPNWithoutVariable == null)
                    {
                        m_sRPNWithoutVariable = RPNFormulaWithAlphaCodes;
                        foreach (var entry in m_cSymbolMap)
                        {
                            // Only parameters that have a value are substituted; those still null
                            // keep their markers.
                            if (entry.Value.Value != null)
                            {
                                m_sRPNWithoutVariable = m_sRPNWithoutVariable.Replace(entry.Value.AlphaCode, ValueString(entry.Value.Value));
                            }
                        }
                    }
                    return m_sRPNWithoutVariable;
                }
                set
                {
                    m_sRPNWithoutVariable = value;
                    RPNFinal = null;
                }
            }

            internal string RPNFinal
            {
                get
                {
                    if (m_sRPNFinal == null)
                    {
                        // The variable is substituted last, and a null variable value becomes 0.
                        m_sRPNFinal = RPNWithoutVariable.Replace(m_oVar.AlphaCode, ValueString(m_oVar.Value));
                        // Any marker left over names a symbol without a value; only the first one,
                        // such as K from ~~K~~, is reported as unknown.
                        int i = m_sRPNFinal.IndexOf("~~");
                        if (i != -1)
                        {
                            string sk = m_sRPNFinal.Substring(i + 2);
                            i = sk.IndexOf("~~");
                            m_oStatus.AddSymbolError(sk.Substring(0, i), EFormulaStatus.ContainsAnUnknownSymbol);
                        }
                    }
                    return m_sRPNFinal;
                }

                private set
                {
                    m_sRPNFinal = value;
                }
            }

            /// <summary>
            /// New parameters start at "0"; passing the variable's name sets the variable to "0"
            /// instead.
            /// </summary>
            internal void AddParameter(string sSymbol)
            {
                SetParameterUC(sSymbol, "0");
            }

            internal void SetParameterUC(string sSymbol, string sValue)
            {
                // The variable only affects the last stage, so only RPNFinal is cleared.
                if (sSymbol == m_sVar)
                {
                    m_oVar.Value = sValue;
                    RPNFinal = null;
                    return;
                }
                // A new parameter or a changed value rebuilds from the parameter stage, while
                // setting an unchanged value keeps every cache.
                if (!m_cSymbolMap.ContainsKey(sSymbol))
                {
                    m_cSymbolMap.Add(sSymbol, new Param(sSymbol, NewNumCode, m_bInferParameters));
                    m_cSymbolMap[sSymbol].Value = sValue;
                    RPNWithoutVariable = null;
                }
                else if (m_cSymbolMap[sSymbol].Value != sValue)
                {
                    m_cSymbolMap[sSymbol].Value = sValue;
                    RPNWithoutVariable = null;
                }
            }

            /// <summary>
            /// Returns the next counter value whose text does not occur in the raw formula; for
            /// example, with 1234 in the formula and the counter at 1234, it returns 1235 and
            /// leaves the counter at 1236.
            /// </summary>
            private string NewNumCode()
            {
                string s;
                do
                {
                    s = (m_iNextNumCode++).ToString();
                }
                while (RawFormula.Contains(s));
                return s;
            }

            internal string Variable
            {
                get { return m_oVar.Value; }
                set
                {
                    // Assigning the same value keeps the cached final RPN.
                    if (m_oVar.Value != value)
                    {
                        m_oVar.Value = value;
                        RPNFinal = null;
                    }
                }
            }

            /// <summary>
            /// Reading RPNFormulaWithNumCodes forces a parse, which fills m_cSymbolMap through
            /// ResolveUC; if that throws, an empty list is returned. The list also includes
            /// parameters set by name.
            /// </summary>
            internal List<string> Params
            {
                get
                {
                    var cList = new List<string>();
                    try
                    {
                        string x = RPNFormulaWithNumCodes;
                    }
                    catch (Exception)
                    {
                        return cList;
                    }
                    foreach (string key in m_cSymbolMap.Keys)
                        cList.Add(key);
                    return cList;
                }
            }

            /// <summary>
            /// Formats a value for the RPN text: null becomes "0" and a leading minus becomes 'u',
            /// so -2.5 becomes u2.5.
            /// </summary>
            private static string ValueString(string sN)
            {
                if (sN == null)
                    return "0";
                if (sN?[0] == '-')
                    return 'u' + sN.Substring(1);
                return sN;
            }

            public override string ResolveUC(string sSymbol, ref FormulaStatus oStatus)
            {
                // NOTE: Through here only, because true parse-time evaluation
                // may deviate from runtime evaluation within shadow domain!
                if (sSymbol == m_sVar)
                {
                    // The variable and already known symbols return their numeric code.
                    return m_oVar.NumCode;
                }
                if (m_cSymbolMap.ContainsKey(sSymbol))
                {
                    return m_cSymbolMap[sSymbol].NumCode;
                }
                // AddParameter first stores the symbol with the value "0", and the entry is then
                // replaced by a fresh Param. An unknown symbol therefore ends with the value "0"
                // when parameters are inferred and null otherwise; with null, its marker remains
                // and RPNFinal reports it.
                AddParameter(sSymbol);
                m_cSymbolMap[sSymbol] = new Param(sSymbol, NewNumCode, m_bInferParameters);
                return m_cSymbolMap[sSymbol].NumCode;
            }

            public override Boolean TestUC(string sSymbol)
            {
                // NOTE: Through here only, because true parse-time evaluation
                // may deviate from runtime evaluation within shadow domain!
                if (sSymbol == m_sVar)
                {
                    // The variable always counts as defined, so ISDEFINED of it gives TRUE.
                    return true;
                }
                // Other names count as defined only once they have been resolved or set, and
                // TestUC itself never adds them.
                return m_cSymbolMap.ContainsKey(sSymbol);
            }
        }
        #endregion
    }
}
