/*
 * Lives inside the domain that CrossAppDomainSingleton creates and holds both the compiled
 * solution and a Syncfusion calculation engine. Compile builds and stores the solution and, when
 * it succeeds, connects the wrappers; formula and entry-point calls then look up names in that
 * stored solution. CQ creates the engine lazily for each thread: it trims the engine's library to
 * an allowed list, then registers the extra functions and those added through AddFunction.
 * ParseArgs splits an argument string at commas that lie outside double quotes.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Text;
using System.Threading;
using Microsoft.CSharp;
using Obsaro.FormulaEngine.Code;
using Syncfusion.Calculate;
using Obsaro.FormulaEngine.Exceptions;
using LibraryFunction = Syncfusion.Calculate.CalcEngine.LibraryFunction;
using Obsaro.Util;

namespace Obsaro.FormulaEngine.Compiler
{
    public sealed class ShadowDomain : CrossAppDomainSingleton<ShadowDomain>, IName
    {
        /// <summary>
        /// This field is static, and statics are per domain, so the lifetime settings below are
        /// applied at most once in each shadow domain.
        /// </summary>
        private static bool _firstInstance = true;

        public ShadowDomain()
        {
            // The settings are applied only inside the shadow domain, only for the first instance,
            // and only when LeaseTime is not already 24 hours.
            if (AppDomain.CurrentDomain.FriendlyName == cShadowDomainName &&
                _firstInstance &&
                System.Runtime.Remoting.Lifetime.LifetimeServices.LeaseTime != TimeSpan.FromHours(24))
            {
                System.Runtime.Remoting.Lifetime.LifetimeServices.LeaseTime = TimeSpan.FromHours(24);
                System.Runtime.Remoting.Lifetime.LifetimeServices.LeaseManagerPollTime = TimeSpan.FromSeconds(3);
                System.Runtime.Remoting.Lifetime.LifetimeServices.RenewOnCallTime = TimeSpan.FromHours(24);
                System.Runtime.Remoting.Lifetime.LifetimeServices.SponsorshipTimeout = TimeSpan.FromHours(24);

                _firstInstance = false;
            }
        }

        internal const String cShadowDomainName = "ShadowDomain";

        /// <summary>
        /// Stays null until Compile runs. It is stored even when compilation fails, so later
        /// lookups search whatever projects were produced.
        /// </summary>
        private CompiledSolution m_oCompiledSolution;

        internal CompilerResult Compile(Code.Solution solution)
        {
            SolutionCompiler solutionCompiler = 
                new SolutionCompiler();
            CompiledSolution compiledSolution;
            CompilerResult compilerResult = solutionCompiler.Compile(solution, out compiledSolution);

            this.m_oCompiledSolution = compiledSolution;

            // Wrappers are connected only after an error-free compile; wrapper errors are appended
            // to the result, which turns its Result into Error.
            if (compilerResult.Result == CompilerResult.ResultCode.OK)
            {
                DynamicCodeConnector dynamicCodeConnector = new DynamicCodeConnector();
                dynamicCodeConnector.Connect(this.m_oCompiledSolution);

                if (m_oCompiledSolution.WrapperErrors != null)
                {
                    compilerResult.Errors.AddRange(m_oCompiledSolution.WrapperErrors);
                }
            }

            return compilerResult;
        }

        public object InvokeFormula(String name, Object[] args)
        {
            CallableFormula formula = this.m_oCompiledSolution.FindFormula(name);
            if (formula != null)
            {
                return formula.Invoke(args);
            }
            else
            {
                throw new ArgumentOutOfRangeException("name", "Unable to invoke Formula. No formula with name '" + name + "' available.");
            }
        }

        public object InvokeEntryPoint(String name, Object[] args)
        {
            CallableEntryPoint entryPoint = this.m_oCompiledSolution.FindEntryPoint(name);
            if (entryPoint != null)
            {
                return entryPoint.Invoke(args);
            }
            else
            {
                throw new ArgumentOutOfRangeException("name", "Unable to invoke Formula. No formula with name '" + name + "' available.");
            }
        }

        /// <summary>
        /// NumberOfCompiledProjects, NumberOfErrors and CompilersErrors need a prior Compile call;
        /// before it m_oCompiledSolution is null.
        /// </summary>
        public int NumberOfCompiledProjects
        {
            get { return this.m_oCompiledSolution.CompiledProjects.Count; }
        }

        /// <summary>
        /// Counts the errors of all projects and, when there is at least one, writes each error's
        /// text to Trace; wrapper errors are not part of this count.
        /// </summary>
        public int NumberOfErrors
        {
            get 
            {
                int retVal = this.m_oCompiledSolution.GetNumberOfErrors();

                if (retVal > 0)
                {
                    foreach (CompilerResult.CompilerError error in CompilersErrors)
                    {
                        System.Diagnostics.Trace.WriteLine(error.ErrorText);
                    }
                }

                return retVal;
            }
        }

        public List<CompilerResult.CompilerError> CompilersErrors
        {
            get
            {
               return m_oCompiledSolution.GetCompilerErrors();
            }
        }

        public String[] ErrorStrings
        {
            get
            {
                // The engine's list is copied into a typed string array, which can be returned by
                // value across the domain boundary.
                return (String[])this.CQ.Engine.ErrorStrings.ToArray(typeof(String));
            }
        }

        public string[] FormulaErrorStrings
        {
            get
            {
                return this.CQ.Engine.FormulaErrorStrings;
            }
        }


        /// <summary>
        /// These fields hold the cached engine and the thread that built it; CQ compares the
        /// current thread against the stored one.
        /// </summary>
        internal CalcQuickBase m_oCalcQuick;
        internal Thread m_oCurrentThread;

        private CalcQuickBase CQ
        {
            get
            {
                // A new engine is built on first use and whenever the calling thread differs from
                // the one that built the cached engine. For example, calls that alternate between
                // two threads rebuild the engine, and redo all the setup below, on every switch.
                if (m_oCalcQuick == null || Thread.CurrentThread != m_oCurrentThread)
                {
                    m_oCalcQuick = new CalcQuickBase(true);
                    m_oCurrentThread = Thread.CurrentThread;

                    m_oCalcQuick.Engine.ReservedWordOperators = ClassifyString.ReservedWords.ToArray();
                    // The separators are static on CalcEngine, so they apply to every engine in
                    // this domain.
                    Syncfusion.Calculate.CalcEngine.ParseArgumentSeparator = ClassifyString.ListSeparator;
                    Syncfusion.Calculate.CalcEngine.ParseDecimalSeparator = ClassifyString.DecimalSeparator;

                    m_oCalcQuick.Engine.SupportLogicalOperators = true;
                    m_oCalcQuick.Engine.RethrowLibraryComputationExceptions = true;
                    m_oCalcQuick.Engine.RethrowParseExceptions = true;
                    m_oCalcQuick.Engine.AllowShortCircuitIFs = true;
                    m_oCalcQuick.Engine.ExcelLikeComputations = false;

                    HashSet<String> allstatic = new HashSet<String>(FunctionLists.AllStaticFunctions);
                    List<String> ToBeRemoved = new List<String>();

                    // Names are collected first, because removing functions while enumerating
                    // LibraryFunctions.Keys would change the collection being walked; they are
                    // also upper-cased to match the allowed list.
                    foreach (String functionName in m_oCalcQuick.Engine.LibraryFunctions.Keys)
                    {
                        ToBeRemoved.Add(functionName.ToUpperInvariant());
                    }

                    foreach (String functionName in ToBeRemoved)
                    {
                        // Library functions missing from the allowed list are removed. Example: if
                        // the library has SUM and ABS but the list holds only SUM, ABS is removed.
                        if (!allstatic.Contains(functionName))
                        {
                            m_oCalcQuick.Engine.RemoveFunction(functionName);
                        }
                    }

                    // These functions are registered after the trimming step, so the allowed list
                    // does not filter them.
                    RxFunctions.Register(m_oCalcQuick.Engine);

                    // Every function from AddFunction is replayed into the new engine, first
                    // removing any function of the same name. Names outside the allowed list are
                    // recorded as script functions, and the set is cleared first so that a rebuild
                    // starts from an empty set.
                    m_cScriptFunctions.Clear();
                    foreach (var f in m_cFunctions)
                    {
                        m_oCalcQuick.Engine.RemoveFunction(f.Item1);
                        m_oCalcQuick.Engine.AddFunction(f.Item1, f.Item2);
                        if (!allstatic.Contains(f.Item1))
                        {
                            m_cScriptFunctions.Add(f.Item1);
                        }
                    }
                }

                return m_oCalcQuick;
            }
        }

        /// <summary>
        /// Functions stored here last for the life of the domain. A call to AddFunction made after
        /// an engine exists reaches only engines built later.
        /// </summary>
        private readonly List<Tuple<String, LibraryFunction>> m_cFunctions =
            new List<Tuple<String, LibraryFunction>>();

        private SortedSet<String> m_cScriptFunctions =
            new SortedSet<string>();

        /// <summary>
        /// Binds a delegate to the method named name plus "Delegate" on cf.Instance; CreateDelegate
        /// throws if no such method matches the LibraryFunction signature.
        /// </summary>
        internal void AddFunction(string name, CallableFormula cf)
        {
            LibraryFunction delegateForMethod = (LibraryFunction)System.Delegate.CreateDelegate(typeof(Syncfusion.Calculate.CalcEngine.LibraryFunction), cf.Instance, name + "Delegate");
            m_cFunctions.Add(new Tuple<String, LibraryFunction>(name, delegateForMethod));
        }

        /// <summary>
        /// Builds the engine if needed, so the answer reflects the trimmed library plus all
        /// registered functions.
        /// </summary>
        internal bool IsSupportedUC(string name)
        {
           return this.CQ.Engine.LibraryFunctions.Contains(name);
        }

        internal SortedSet<string> ScriptFunctions
        {
            get
            {
                return m_cScriptFunctions;
            }
        }

        /// <summary>
        /// Returns a new set on each call, copied from the current engine's function names.
        /// </summary>
        internal HashSet<string> AllFunctions
        {
            get {
            HashSet<String> aNames = new HashSet<String>();
                foreach (string key in CQ.Engine.LibraryFunctions.Keys)
                {
                    aNames.Add(key);
                }
            return aNames;
            }
        }

        internal String Calculate(String sFormula)
        {
            return this.CQ.Engine.ParseAndComputeFormula(sFormula);
        }

        internal String ParseToRPN(String sFormula)
        {
            return this.CQ.Engine.ParseFormula(sFormula);
        }

        internal String CalculateFromRPN(String sRPNFormula)
        {
            return this.CQ.Engine.ComputeFormula(sRPNFormula);
        }

        #region ParseArgs
        /// <summary>
        /// Splits at commas outside double quotes and keeps the quotes in each argument. A run of
        /// quotes toggles quote mode only when its length is odd, so a doubled quote inside a
        /// quoted argument stays literal. Example: a,"b,c","x""y" gives a, "b,c" and "x""y". An
        /// empty string gives one empty argument, and a trailing comma gives a trailing empty
        /// argument.
        /// </summary>
        public static String[] ParseArgs(String sArgs)
        {
            List<String> retVal = new List<string>();
            bool doubleQuoteMode = false;
            StringBuilder cArg = new StringBuilder();
            for (int i = 0; i < sArgs.Length; i++)
            {
                Char current = sArgs[i];
                switch (current)
                {
                    case '\"':
                        {
                            cArg.Append(current);

                            int nQuotes = 1;
                            // Consumes the whole run of consecutive quotes, moving i to the last
                            // quote of the run.
                            while (i < sArgs.Length - 1 && sArgs[i + 1] == '\"')
                            {
                                cArg.Append('\"');
                                nQuotes++;
                                i++;
                            }

                            if ((nQuotes & 1) == 1)  // should be odd
                            {
                                doubleQuoteMode = !doubleQuoteMode;
                            }
                            break;
                        }
                    case ',':
                        {
                            if (doubleQuoteMode)
                            {
                                cArg.Append(',');
                            }
                            else
                            {
                                retVal.Add(cArg.ToString());
                                cArg.Clear();
                            }
                            break;
                        }
                    default:
                        {
                            cArg.Append(current);
                            break;
                        }
                }
            }
            retVal.Add(cArg.ToString());
            return retVal.ToArray();
        }
        
        /// <summary>
        /// Resolves the argument through the engine belonging to the calling thread.
        /// </summary>
        public String GetValueFromArg(String arg)
        {
            return this.CQ.Engine.GetValueFromArg(arg);
        }


        #endregion ParseArgs

        public string Name
        {
            get { return cShadowDomainName; }
        }

        /// <summary>
        /// A null lease keeps this object reachable through its proxy for as long as the domain
        /// exists.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
