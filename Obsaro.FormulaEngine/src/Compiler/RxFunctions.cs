using System;
using System.Text.RegularExpressions;
using Syncfusion.Calculate;

namespace Obsaro.FormulaEngine.Compiler
{
    /// <summary>
    /// The functions the formula parser writes that the calculation engine does not have itself:
    /// COMPLEX1 around each number literal, IF2 and IF3 for IF with two or three arguments, and
    /// ISDEFINED, whose argument the parser has already turned into TRUE or FALSE.
    /// </summary>
    internal static class RxFunctions
    {
        internal static void Register(CalcEngine oEngine)
        {
            Add(oEngine, "COMPLEX1", sArgs => oEngine.GetValueFromArg(sArgs));
            Add(oEngine, "IF2", sArgs => If(oEngine, sArgs));
            Add(oEngine, "IF3", sArgs => If(oEngine, sArgs));
            Add(oEngine, "ISDEFINED", sArgs => oEngine.GetValueFromArg(sArgs));
        }

        private static void Add(CalcEngine oEngine, string sName, CalcEngine.LibraryFunction oFunction)
        {
            oEngine.RemoveFunction(sName);
            oEngine.AddFunction(sName, oFunction);
        }

        /// <summary>
        /// The arguments come as the parser's quoted parts (see ContextFreeFormula.MakePart): each
        /// is unwrapped one level (backquotes back to list separators, ~1 back to quotes, deeper
        /// ~n markers one less) and calculated; only the branch chosen is.
        /// </summary>
        private static string If(CalcEngine oEngine, string sArgs)
        {
            string[] asArgs = ShadowDomain.ParseArgs(sArgs.Replace(CalcEngine.ParseArgumentSeparator, ','));
            if (IsTrue(Calculate(oEngine, asArgs[0])))
                return Calculate(oEngine, asArgs[1]);
            return asArgs.Length > 2 ? Calculate(oEngine, asArgs[2]) : "FALSE";
        }

        private static string Calculate(CalcEngine oEngine, string sPart)
        {
            string sFormula = sPart.Trim();
            if (sFormula.Length >= 2 && sFormula[0] == '"' && sFormula[sFormula.Length - 1] == '"')
                sFormula = sFormula.Substring(1, sFormula.Length - 2);
            sFormula = Regex.Replace(sFormula.Replace('`', CalcEngine.ParseArgumentSeparator), "~([0-9]+)",
                m => m.Groups[1].Value == "1" ? "\"" : "~" + (int.Parse(m.Groups[1].Value) - 1));
            return ContextFreeFormula.CleanupResult(oEngine.ParseAndComputeFormula(sFormula));
        }

        private static bool IsTrue(string sValue)
        {
            double dValue;
            if (double.TryParse(sValue, out dValue))
                return dValue != 0;
            return string.Equals(sValue, "TRUE", StringComparison.OrdinalIgnoreCase);
        }
    }
}
