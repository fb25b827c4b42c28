/*
 * A static facade that forwards formula calls, entry-point calls, RPN parsing and calculation to
 * the ShadowDomain singleton, which holds the compiled solution and the calculation engine. The
 * invoking and computing calls take LockHelper.LockObject, the same lock ObsaroCompiler.Compile
 * holds while it recycles the domain, so these calls and a recompile never overlap. ErrorStrings,
 * FormulaErrorStrings and IsSupportedUC read without that lock. Connect is called by
 * ShadowDomain.Compile inside the shadow domain and passes the compiled solution to the wrapper
 * generator.
 */
using System;
using Obsaro.FormulaEngine.Code;

namespace Obsaro.FormulaEngine.Compiler
{
    public class DynamicCodeConnector
    {
        public void Connect(CompiledSolution solution)
        {
            SyncFusionWrapperGenerator wrapperGenerator = new SyncFusionWrapperGenerator();
            wrapperGenerator.Connect(solution);
        }

        /// <summary>
        /// ShadowDomain upper-cases the name before the lookup; an unknown name raises
        /// ArgumentOutOfRangeException through the proxy.
        /// </summary>
        public static object InvokeFormula(String name, Object[] args)
        {
            lock (LockHelper.LockObject)
            {
                return CrossAppDomainSingleton<ShadowDomain>.Instance.InvokeFormula(name, args);
            }
        }

        internal static String[] ErrorStrings
        {
            get
            {
                return CrossAppDomainSingleton<ShadowDomain>.Instance.ErrorStrings;
            }
        }

        internal static string[] FormulaErrorStrings
        {
            get
            {
                return CrossAppDomainSingleton<ShadowDomain>.Instance.FormulaErrorStrings;
            }
        }

        public static object InvokeEntryPoint(String name, Object[] args)
        {
            lock (LockHelper.LockObject)
            {
                return CrossAppDomainSingleton<ShadowDomain>.Instance.InvokeEntryPoint(name, args);
            }
        }

        /// <summary>
        /// Parses and computes in one step. ParseToRPN followed by CalculateFromRPN splits the same
        /// work, so that a parsed form can be kept and computed again.
        /// </summary>
        public static String Calculate(string formula)
        {
            String result = string.Empty;

            lock (LockHelper.LockObject)
            {
                result = CrossAppDomainSingleton<ShadowDomain>.Instance.Calculate(formula);
            }

            return result;
        }

        public static String ParseToRPN(String sFormula)
        {
            String result = string.Empty;
            lock (LockHelper.LockObject)
            {
                result = CrossAppDomainSingleton<ShadowDomain>.Instance.ParseToRPN(sFormula);
            }
            return result;
        }

        public static String CalculateFromRPN(String sRPNFormula)
        {
            String result = string.Empty;

            lock (LockHelper.LockObject)
            {
                result = CrossAppDomainSingleton<ShadowDomain>.Instance.CalculateFromRPN(sRPNFormula);
            }

            return result;
        }

        public static bool IsSupportedUC(string name)
        {
            return CrossAppDomainSingleton<ShadowDomain>.Instance.IsSupportedUC(name); 
        }
    }
}
