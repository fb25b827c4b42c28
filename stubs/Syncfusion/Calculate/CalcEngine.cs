// Stand-in for Syncfusion.Calculate (CalcEngine, CalcQuickBase): a small Excel-like formula
// evaluator written from the callers in 003 (ShadowDomain): numbers, strings, TRUE/FALSE, the
// operators + - * / ^ & = <> < > <= >= and logical AND/OR/XOR, unary minus (also the "u2.5"
// form for a negative literal), and library functions called with their argument texts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Syncfusion.Calculate
{
    public class CalcQuickBase
    {
        /// <summary>
        /// The bResetStaticMembers argument is ignored in this stub. In Syncfusion, passing true
        /// resets the engine's static settings. Here the static ParseArgumentSeparator and
        /// ParseDecimalSeparator keep whatever value an earlier caller gave them.
        /// </summary>
        public CalcQuickBase(bool bResetStaticMembers)
        {
            Engine = new CalcEngine();
        }

        public CalcEngine Engine { get; }
    }

    public class CalcEngine
    {
        public delegate string LibraryFunction(string args);

        public static char ParseArgumentSeparator { get; set; } = ',';
        public static char ParseDecimalSeparator { get; set; } = '.';

        public string[] ReservedWordOperators { get; set; } = new string[0];
        public bool SupportLogicalOperators { get; set; }
        public bool RethrowLibraryComputationExceptions { get; set; }
        public bool RethrowParseExceptions { get; set; }
        public bool AllowShortCircuitIFs { get; set; }
        public bool ExcelLikeComputations { get; set; }

        /// <summary>The functions by upper case name.</summary>
        public Hashtable LibraryFunctions { get; } = new Hashtable();

        /// <summary>Error messages, indexed as 003's ESyncfusionCalcError.</summary>
        public ArrayList ErrorStrings { get; } = new ArrayList(new[]
        {
            "none", "binary operators cannot start an expression", "cannot parse", "bad library",
            "invalid char in front of", "number contains 2 decimal points", "expression cannot end with an operator",
            "invalid characters following an operator", "invalid character in number", "mismatched parentheses",
            "unknown formula name", "requires a single argument", "requires 3 arguments", "invalid Math argument",
            "requires 2 arguments", "#NAME?", "too complex", "circular reference", "missing formula",
            "improper formula", "invalid expression", "cell empty", "bad formula", "empty expression",
            "empty string", "mismatched string quotes", "wrong number of arguments", "invalid arguments",
            "iterations do not converge", "Control named '{0}' is already registered", "Calculation overflow",
            "missing sheet", "not applicable", "bad value", "bad reference", "divide by zero", "NaN", "null",
            "unknown exception"
        });

        public string[] FormulaErrorStrings { get; } = { "#N/A", "#VALUE!", "#REF!", "#DIV/0!", "#NUM!", "#NAME?", "#NULL!" };

        public CalcEngine()
        {
            foreach (var f in s_cBuiltIns)
                LibraryFunctions[f.Key] = f.Value(this);
        }

        public bool AddFunction(string name, LibraryFunction func)
        {
            name = name.ToUpperInvariant();
            if (LibraryFunctions.ContainsKey(name))
                return false;
            LibraryFunctions[name] = func;
            return true;
        }

        public bool RemoveFunction(string name)
        {
            name = name.ToUpperInvariant();
            if (!LibraryFunctions.ContainsKey(name))
                return false;
            LibraryFunctions.Remove(name);
            return true;
        }

        /// <summary>Checks a formula and gives it back in the parsed form ComputeFormula takes:
        /// blanks dropped outside strings, names upper case, literals kept as written.</summary>
        public string ParseFormula(string formula)
        {
            // In this stub the parsed form is readable formula text, built from each node's Text.
            // Syncfusion's own ParseFormula gives an internal token string instead.
            try
            {
                var oParser = new Parser(this, formula);
                return oParser.ParseAll().Text;
            }
            catch (CalcException) when (!RethrowParseExceptions)
            {
                return FormulaErrorStrings[1];
            }
        }

        public string ComputeFormula(string parsedFormula)
        {
            try
            {
                return ToText(Evaluate(new Parser(this, parsedFormula).ParseAll()));
            }
            catch (CalcException) when (!RethrowParseExceptions)
            {
                return FormulaErrorStrings[1];
            }
        }

        public string ParseAndComputeFormula(string formula)
        {
            return ComputeFormula(ParseFormula(formula));
        }

        /// <summary>The value of one argument text: a quoted string loses its quotes, anything
        /// else is computed.</summary>
        public string GetValueFromArg(string arg)
        {
            arg = arg.Trim();
            if (arg.Length >= 2 && arg[0] == '"' && arg[arg.Length - 1] == '"')
                return arg.Substring(1, arg.Length - 2).Replace("\"\"", "\"");
            return ComputeFormula(arg);
        }

        #region Evaluation
        /// <summary>The exception for an error: its message is exactly that error's string, so
        /// callers can find the code by looking the message up in ErrorStrings.</summary>
        private CalcException Error(int iCode, string sDetail = null)
        {
            return new CalcException((string)ErrorStrings[iCode]) { Detail = sDetail };
        }

        private object Evaluate(Node n)
        {
            switch (n.Kind)
            {
                case NodeKind.Number: return n.Number;
                case NodeKind.String: return n.Value;
                case NodeKind.Bool: return n.Value == "TRUE";
                case NodeKind.Negate: return -ToNumber(Evaluate(n.Args[0]));
                case NodeKind.Call: return CallFunction(n);
                default: return Binary(n.Value, Evaluate(n.Args[0]), Evaluate(n.Args[1]));
            }
        }

        private object CallFunction(Node n)
        {
            var func = LibraryFunctions[n.Value] as LibraryFunction;
            if (func == null)
                throw Error(10, n.Value);
            string sArgs = string.Join(ParseArgumentSeparator.ToString(), n.Args.Select(a => a.Text));
            try
            {
                return func(sArgs);
            }
            catch (Exception) when (!RethrowLibraryComputationExceptions)
            {
                return FormulaErrorStrings[1];
            }
        }

        private object Binary(string sOp, object a, object b)
        {
            switch (sOp)
            {
                case "&": return ToText(a) + ToText(b);
                case "+": return ToNumber(a) + ToNumber(b);
                case "-": return ToNumber(a) - ToNumber(b);
                case "*": return ToNumber(a) * ToNumber(b);
                case "^": return Math.Pow(ToNumber(a), ToNumber(b));
                case "/":
                    double d = ToNumber(b);
                    if (d == 0 && ExcelLikeComputations)
                        return FormulaErrorStrings[3];
                    return ToNumber(a) / d;
                case "AND": return ToBool(a) && ToBool(b);
                case "OR": return ToBool(a) || ToBool(b);
                case "XOR": return ToBool(a) ^ ToBool(b);
            }
            int iCompare = (a is string || b is string) && !(IsNumber(a) && IsNumber(b))
                ? string.Compare(ToText(a), ToText(b), StringComparison.OrdinalIgnoreCase)
                : ToNumber(a).CompareTo(ToNumber(b));
            switch (sOp)
            {
                case "=": return iCompare == 0;
                case "<>": return iCompare != 0;
                case "<": return iCompare < 0;
                case ">": return iCompare > 0;
                case "<=": return iCompare <= 0;
                default: return iCompare >= 0;
            }
        }

        private static bool IsNumber(object o)
        {
            return !(o is string) || TryNumber((string)o, out _);
        }

        private static bool TryNumber(string s, out double d)
        {
            s = s.Trim();
            if (s.Length > 1 && s[0] == 'u')
                s = "-" + s.Substring(1);
            var oFormat = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            oFormat.NumberDecimalSeparator = ParseDecimalSeparator.ToString();
            return double.TryParse(s, NumberStyles.Float, oFormat, out d);
        }

        private double ToNumber(object o)
        {
            if (o is double d)
                return d;
            if (o is bool b)
                return b ? 1 : 0;
            string s = (string)o;
            if (s.Length == 0)
                return 0;
            if (s.Equals("TRUE", StringComparison.OrdinalIgnoreCase))
                return 1;
            if (s.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                return 0;
            if (TryNumber(s, out d))
                return d;
            if (s.Equals("Infinity") || s.Equals("∞"))
                return double.PositiveInfinity;
            if (s.Equals("NaN"))
                return double.NaN;
            throw Error(33, s);
        }

        private bool ToBool(object o)
        {
            if (o is bool b)
                return b;
            return ToNumber(o) != 0;
        }

        private static string ToText(object o)
        {
            if (o is bool b)
                return b ? "TRUE" : "FALSE";
            if (o is double d)
                return d.ToString(CultureInfo.InvariantCulture).Replace(".", ParseDecimalSeparator.ToString());
            return (string)o;
        }
        #endregion

        #region Built-in library
        private static double[] Numbers(CalcEngine e, string args)
        {
            return SplitArgs(args).Where(a => a.Trim().Length > 0).Select(a => e.ToNumber(e.GetValueFromArg(a))).ToArray();
        }

        private static string[] Values(CalcEngine e, string args)
        {
            return SplitArgs(args).Select(a => e.GetValueFromArg(a)).ToArray();
        }

        private static LibraryFunction Math1(CalcEngine e, Func<double, double> f)
        {
            return args => ToText(f(Numbers(e, args).Single()));
        }

        private static LibraryFunction MathN(CalcEngine e, Func<double[], double> f)
        {
            return args => ToText(f(Numbers(e, args)));
        }

        /// <summary>Splits an argument list at separators outside quotes and parentheses.</summary>
        internal static List<string> SplitArgs(string args)
        {
            var cArgs = new List<string>();
            if (string.IsNullOrEmpty(args))
                return cArgs;
            int iDepth = 0, iStart = 0;
            bool bQuote = false;
            for (int i = 0; i < args.Length; i++)
            {
                char c = args[i];
                if (c == '"') bQuote = !bQuote;
                else if (bQuote) continue;
                else if (c == '(') iDepth++;
                else if (c == ')') iDepth--;
                else if (c == ParseArgumentSeparator && iDepth == 0)
                {
                    cArgs.Add(args.Substring(iStart, i - iStart));
                    iStart = i + 1;
                }
            }
            cArgs.Add(args.Substring(iStart));
            return cArgs;
        }

        private static string If(CalcEngine e, string args)
        {
            var a = SplitArgs(args);
            if (a.Count < 2 || a.Count > 3)
                throw e.Error(26, "IF");
            if (!e.AllowShortCircuitIFs)
                a = a.Select(s => "\"" + e.GetValueFromArg(s).Replace("\"", "\"\"") + "\"").ToList();
            if (e.ToBool(e.GetValueFromArg(a[0])))
                return e.GetValueFromArg(a[1]);
            return a.Count == 3 ? e.GetValueFromArg(a[2]) : "FALSE";
        }

        /// <summary>
        /// Only these forty functions are registered in this stub. Syncfusion's CalcEngine provides
        /// several hundred Excel-style functions. Any other name fails with the unknown formula
        /// error at parse time.
        /// </summary>
        private static readonly Dictionary<string, Func<CalcEngine, LibraryFunction>> s_cBuiltIns = new Dictionary<string, Func<CalcEngine, LibraryFunction>>
        {
            { "ABS", e => Math1(e, Math.Abs) },
            { "SQRT", e => Math1(e, Math.Sqrt) },
            { "EXP", e => Math1(e, Math.Exp) },
            { "LN", e => Math1(e, Math.Log) },
            { "LOG10", e => Math1(e, Math.Log10) },
            { "INT", e => Math1(e, Math.Floor) },
            { "SIGN", e => Math1(e, d => Math.Sign(d)) },
            { "SIN", e => Math1(e, Math.Sin) },
            { "COS", e => Math1(e, Math.Cos) },
            { "TAN", e => Math1(e, Math.Tan) },
            { "ASIN", e => Math1(e, Math.Asin) },
            { "ACOS", e => Math1(e, Math.Acos) },
            { "ATAN", e => Math1(e, Math.Atan) },
            { "SINH", e => Math1(e, Math.Sinh) },
            { "COSH", e => Math1(e, Math.Cosh) },
            { "TANH", e => Math1(e, Math.Tanh) },
            { "DEGREES", e => Math1(e, d => d * 180 / Math.PI) },
            { "RADIANS", e => Math1(e, d => d * Math.PI / 180) },
            { "PI", e => args => ToText(Math.PI) },
            { "ATAN2", e => MathN(e, a => Math.Atan2(a[1], a[0])) },
            { "POWER", e => MathN(e, a => Math.Pow(a[0], a[1])) },
            { "MOD", e => MathN(e, a => a[0] - a[1] * Math.Floor(a[0] / a[1])) },
            { "ROUND", e => MathN(e, a => Math.Round(a[0], (int)a[1], MidpointRounding.AwayFromZero)) },
            { "TRUNC", e => MathN(e, a => Math.Truncate(a[0] * Math.Pow(10, a.Length > 1 ? a[1] : 0)) / Math.Pow(10, a.Length > 1 ? a[1] : 0)) },
            { "SUM", e => MathN(e, a => a.Sum()) },
            { "PRODUCT", e => MathN(e, a => a.Aggregate(1.0, (x, y) => x * y)) },
            { "MIN", e => MathN(e, a => a.Min()) },
            { "MAX", e => MathN(e, a => a.Max()) },
            { "AVERAGE", e => MathN(e, a => a.Average()) },
            { "IF", e => args => If(e, args) },
            { "AND", e => args => ToText(Values(e, args).All(v => e.ToBool(v))) },
            { "OR", e => args => ToText(Values(e, args).Any(v => e.ToBool(v))) },
            { "NOT", e => args => ToText(!e.ToBool(Values(e, args).Single())) },
            { "TRUE", e => args => "TRUE" },
            { "FALSE", e => args => "FALSE" },
            { "LEN", e => args => ToText((double)Values(e, args).Single().Length) },
            { "UPPER", e => args => Values(e, args).Single().ToUpperInvariant() },
            { "LOWER", e => args => Values(e, args).Single().ToLowerInvariant() },
            { "TRIM", e => args => Values(e, args).Single().Trim() },
            { "CONCATENATE", e => args => string.Concat(Values(e, args)) },
        };
        #endregion

        #region Parser
        private enum NodeKind { Number, String, Bool, Negate, Binary, Call }

        private class Node
        {
            public NodeKind Kind;
            public string Value;
            public double Number;
            public Node[] Args = new Node[0];
            public string Text;
        }

        private class Parser
        {
            private readonly CalcEngine m_oEngine;
            private readonly string m_sText;
            private int m_iPos;

            public Parser(CalcEngine oEngine, string sText)
            {
                m_oEngine = oEngine;
                m_sText = sText ?? string.Empty;
            }

            public Node ParseAll()
            {
                SkipBlanks();
                if (m_iPos >= m_sText.Length)
                    throw m_oEngine.Error(23);
                if (m_sText.Count(c => c == '"') % 2 != 0)
                    throw m_oEngine.Error(25);
                Node n = ParseLogical();
                SkipBlanks();
                if (m_iPos < m_sText.Length)
                    throw m_oEngine.Error(m_sText[m_iPos] == ')' ? 9 : 2, m_sText.Substring(m_iPos));
                return n;
            }

            private void SkipBlanks()
            {
                while (m_iPos < m_sText.Length && char.IsWhiteSpace(m_sText[m_iPos]))
                    m_iPos++;
            }

            private string PeekOperator(params string[] asOps)
            {
                SkipBlanks();
                foreach (string s in asOps)
                {
                    if (string.Compare(m_sText, m_iPos, s, 0, s.Length, StringComparison.OrdinalIgnoreCase) != 0)
                        continue;
                    // A word operator must stand alone, not start a longer name.
                    if (char.IsLetter(s[0]) && m_iPos + s.Length < m_sText.Length && char.IsLetterOrDigit(m_sText[m_iPos + s.Length]))
                        continue;
                    return s;
                }
                return null;
            }

            private bool IsLogicalWord(string s)
            {
                return m_oEngine.SupportLogicalOperators || m_oEngine.ReservedWordOperators.Contains(s);
            }

            private Node Binary(string sOp, Node a, Node b)
            {
                string sOpText = char.IsLetter(sOp[0]) ? " " + sOp + " " : sOp;
                return new Node { Kind = NodeKind.Binary, Value = sOp, Args = new[] { a, b }, Text = a.Text + sOpText + b.Text };
            }

            private Node ParseLogical()
            {
                Node n = ParseComparison();
                for (; ; )
                {
                    string s = PeekOperator("AND", "OR", "XOR", "|");
                    if (s == null || (s != "|" && !IsLogicalWord(s.ToUpperInvariant())))
                        return n;
                    m_iPos += s.Length;
                    n = Binary(s == "|" ? "OR" : s.ToUpperInvariant(), n, Operand(ParseComparison));
                }
            }

            private Node ParseComparison()
            {
                Node n = ParseConcat();
                for (; ; )
                {
                    string s = PeekOperator("<>", "!=", "<=", ">=", "=", "<", ">");
                    if (s == null)
                        return n;
                    m_iPos += s.Length;
                    n = Binary(s == "!=" ? "<>" : s, n, Operand(ParseConcat));
                }
            }

            private Node ParseConcat()
            {
                Node n = ParseAdditive();
                while (PeekOperator("&") != null)
                {
                    m_iPos++;
                    n = Binary("&", n, Operand(ParseAdditive));
                }
                return n;
            }

            private Node ParseAdditive()
            {
                Node n = ParseMultiplicative();
                for (; ; )
                {
                    string s = PeekOperator("+", "-");
                    if (s == null)
                        return n;
                    m_iPos++;
                    n = Binary(s, n, Operand(ParseMultiplicative));
                }
            }

            private Node ParseMultiplicative()
            {
                Node n = ParsePower();
                for (; ; )
                {
                    string s = PeekOperator("*", "/");
                    if (s == null)
                        return n;
                    m_iPos++;
                    n = Binary(s, n, Operand(ParsePower));
                }
            }

            private Node ParsePower()
            {
                Node n = ParseUnary();
                while (PeekOperator("^") != null)
                {
                    m_iPos++;
                    n = Binary("^", n, Operand(ParseUnary));
                }
                return n;
            }

            /// <summary>The right side of an operator: the end of the text there is an error.</summary>
            private Node Operand(Func<Node> delParse)
            {
                SkipBlanks();
                if (m_iPos >= m_sText.Length)
                    throw m_oEngine.Error(6);
                if ("*/^&=<>|".IndexOf(m_sText[m_iPos]) >= 0)
                    throw m_oEngine.Error(7, m_sText.Substring(m_iPos));
                return delParse();
            }

            private Node ParseUnary()
            {
                SkipBlanks();
                if (m_iPos < m_sText.Length && (m_sText[m_iPos] == '-' || m_sText[m_iPos] == '+'))
                {
                    char c = m_sText[m_iPos++];
                    Node n = Operand(ParseUnary);
                    return c == '+' ? n : new Node { Kind = NodeKind.Negate, Args = new[] { n }, Text = "-" + n.Text };
                }
                return ParsePrimary();
            }

            private Node ParsePrimary()
            {
                SkipBlanks();
                if (m_iPos >= m_sText.Length)
                    throw m_oEngine.Error(6);
                char c = m_sText[m_iPos];
                if (c == '(')
                {
                    m_iPos++;
                    Node n = ParseLogical();
                    SkipBlanks();
                    if (m_iPos >= m_sText.Length || m_sText[m_iPos] != ')')
                        throw m_oEngine.Error(9);
                    m_iPos++;
                    return new Node { Kind = n.Kind, Value = n.Value, Number = n.Number, Args = n.Args, Text = "(" + n.Text + ")" };
                }
                if (c == '"')
                    return ParseString();
                if (char.IsDigit(c) || c == ParseDecimalSeparator
                    || (c == 'u' && m_iPos + 1 < m_sText.Length && (char.IsDigit(m_sText[m_iPos + 1]) || m_sText[m_iPos + 1] == ParseDecimalSeparator)))
                    return ParseNumber();
                // In this stub, a name is accepted only as a function call or as TRUE/FALSE. A
                // cell reference such as A1 is resolved by Syncfusion's engine against its data,
                // but here it ends in the #NAME? error in ParseName.
                if (char.IsLetter(c) || c == '_')
                    return ParseName();
                throw m_oEngine.Error(c == ')' ? 9 : "*/^&=<>|".IndexOf(c) >= 0 ? 1 : 4, m_sText.Substring(m_iPos));
            }

            private Node ParseString()
            {
                var oValue = new StringBuilder();
                int iStart = m_iPos++;
                for (; ; )
                {
                    if (m_iPos >= m_sText.Length)
                        throw m_oEngine.Error(25);
                    char c = m_sText[m_iPos++];
                    if (c == '"')
                    {
                        if (m_iPos < m_sText.Length && m_sText[m_iPos] == '"')
                        {
                            oValue.Append('"');
                            m_iPos++;
                            continue;
                        }
                        break;
                    }
                    oValue.Append(c);
                }
                return new Node { Kind = NodeKind.String, Value = oValue.ToString(), Text = m_sText.Substring(iStart, m_iPos - iStart) };
            }

            private Node ParseNumber()
            {
                int iStart = m_iPos;
                if (m_sText[m_iPos] == 'u')
                    m_iPos++;
                int iDecimals = 0;
                while (m_iPos < m_sText.Length && (char.IsDigit(m_sText[m_iPos]) || m_sText[m_iPos] == ParseDecimalSeparator))
                {
                    if (m_sText[m_iPos++] == ParseDecimalSeparator && ++iDecimals > 1)
                        throw m_oEngine.Error(5);
                }
                if (m_iPos < m_sText.Length && (m_sText[m_iPos] == 'E' || m_sText[m_iPos] == 'e'))
                {
                    m_iPos++;
                    if (m_iPos < m_sText.Length && (m_sText[m_iPos] == '+' || m_sText[m_iPos] == '-'))
                        m_iPos++;
                    while (m_iPos < m_sText.Length && char.IsDigit(m_sText[m_iPos]))
                        m_iPos++;
                }
                if (m_iPos < m_sText.Length && (char.IsLetter(m_sText[m_iPos]) || m_sText[m_iPos] == '_'))
                    throw m_oEngine.Error(8, m_sText.Substring(iStart));
                string s = m_sText.Substring(iStart, m_iPos - iStart);
                if (!TryNumber(s, out double d))
                    throw m_oEngine.Error(8, s);
                return new Node { Kind = NodeKind.Number, Number = d, Text = s };
            }

            private Node ParseName()
            {
                int iStart = m_iPos;
                while (m_iPos < m_sText.Length && (char.IsLetterOrDigit(m_sText[m_iPos]) || m_sText[m_iPos] == '_' || m_sText[m_iPos] == '.'))
                    m_iPos++;
                string sName = m_sText.Substring(iStart, m_iPos - iStart).ToUpperInvariant();
                SkipBlanks();
                if (m_iPos < m_sText.Length && m_sText[m_iPos] == '(')
                {
                    m_iPos++;
                    if (!m_oEngine.LibraryFunctions.ContainsKey(sName))
                        throw m_oEngine.Error(10, sName);
                    var cArgs = new List<Node>();
                    SkipBlanks();
                    if (m_iPos < m_sText.Length && m_sText[m_iPos] == ')')
                        m_iPos++;
                    else
                    {
                        for (; ; )
                        {
                            cArgs.Add(ParseLogical());
                            SkipBlanks();
                            if (m_iPos >= m_sText.Length)
                                throw m_oEngine.Error(9);
                            char c = m_sText[m_iPos++];
                            if (c == ')')
                                break;
                            if (c != ParseArgumentSeparator)
                                throw m_oEngine.Error(4, m_sText.Substring(m_iPos - 1));
                        }
                    }
                    string sSep = ParseArgumentSeparator.ToString();
                    return new Node { Kind = NodeKind.Call, Value = sName, Args = cArgs.ToArray(), Text = sName + "(" + string.Join(sSep, cArgs.Select(a => a.Text)) + ")" };
                }
                if (sName == "TRUE" || sName == "FALSE")
                    return new Node { Kind = NodeKind.Bool, Value = sName, Text = sName };
                throw m_oEngine.Error(15, sName);
            }
        }
        #endregion
    }

    /// <summary>A parse or computation error; its message is one of the engine's error strings.</summary>
    [Serializable]
    public class CalcException : ApplicationException
    {
        public CalcException(string message) : base(message)
        {
        }

        /// <summary>The part of the formula the error is about, if any.</summary>
        public string Detail { get; set; }
    }
}
