using System;
using System.Collections.Generic;
using System.Reflection;

namespace Obsaro.FormulaEngine
{
    /// <summary>
    /// Function names that stand for another: the function lists write them as "ALIAS (TARGET)".
    /// </summary>
    public static class Translation
    {
        private static Dictionary<string, string> s_cAliases;

        private static Dictionary<string, string> Aliases
        {
            get
            {
                if (s_cAliases == null)
                {
                    var cAliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    foreach (FieldInfo fi in typeof(FunctionLists).GetFields(BindingFlags.Static | BindingFlags.Public))
                    {
                        if (!fi.Name.Contains("_Functions") || !(fi.GetValue(null) is string[] asFunctions))
                            continue;
                        foreach (string s in asFunctions)
                        {
                            int iOpen = s.IndexOf('(');
                            int iClose = s.IndexOf(')');
                            if (iOpen > 0 && iClose > iOpen)
                                cAliases[s.Substring(0, iOpen).Trim()] = s.Substring(iOpen + 1, iClose - iOpen - 1).Trim();
                        }
                    }
                    s_cAliases = cAliases;
                }
                return s_cAliases;
            }
        }

        /// <summary>
        /// Replaces each alias among the formula's space-separated tokens by the function it stands
        /// for, e.g. "AVG ( 1 , 2 )" becomes "AVERAGE ( 1 , 2 )".
        /// </summary>
        public static string Replace(string sFormula)
        {
            string[] asTokens = sFormula.Split(' ');
            string sTarget;
            for (int i = 0; i < asTokens.Length; i++)
            {
                if (Aliases.TryGetValue(asTokens[i], out sTarget))
                    asTokens[i] = sTarget;
            }
            return string.Join(" ", asTokens);
        }
    }
}
