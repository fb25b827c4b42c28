/*
 * Holds the outcome of compiling a whole solution: the source, the output folder, one
 * CompiledProject per project, and any errors raised later during wrapper generation. Lookups by
 * name walk the projects in list order and return the first match, so a name defined in two
 * projects resolves to the earlier project. The name is upper-cased before each lookup, so only
 * upper-case dictionary keys can match.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.FormulaEngine.Compiler
{
    /// <summary>
    /// Serializable lets an instance be copied by value when it is passed across an application
    /// domain boundary.
    /// </summary>
    [Serializable]
    public class CompiledSolution
    {
        public Obsaro.FormulaEngine.Code.Solution Source;

        public String TargetFolder;

        public List<CompiledProject> CompiledProjects;

        internal CompiledSolution()
        {
            CompiledProjects = new List<CompiledProject>();
        }

        /// <summary>
        /// Stays null unless something assigns it; ShadowDomain.Compile checks for null before
        /// appending these errors to the compile result.
        /// </summary>
        public List<CompilerResult.CompilerError> WrapperErrors
        {
            get;
            set;
        }

        /// <summary>
        /// Sums the error counts of all projects, giving 0 for a solution with no projects.
        /// </summary>
        public int GetNumberOfErrors()
        {
            int retVal = 0;
            foreach (CompiledProject cp in this.CompiledProjects)
            {
                retVal += cp.CompilerErrors.Count;
            }
            return retVal;
        }

        /// <summary>
        /// name must not be null, because ToUpper is called on it directly.
        /// </summary>
        internal CallableEntryPoint FindEntryPoint(String name)
        {
            foreach (CompiledProject cp in this.CompiledProjects)
            {
                CallableEntryPoint retVal;
                if (cp.EntryPointsUC.TryGetValue(name.ToUpper(), out retVal))
                {
                    return retVal;
                }
            }
            return null;
        }

        internal CallableFormula FindFormula(String name)
        {
            foreach (CompiledProject cp in this.CompiledProjects)
            {
                CallableFormula retVal;
                if (cp.FormulasUC.TryGetValue(name.ToUpper(), out retVal))
                {
                    return retVal;
                }
            }
            return null;
        }

        internal bool IsFormulaAvailableUC(String name)
        {
            foreach (CompiledProject cp in this.CompiledProjects)
            {
                CallableFormula retVal;
                if (cp.FormulasUC.TryGetValue(name.ToUpper(), out retVal))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Visits the formulas in project order and stops at the first callback that returns false;
        /// the return value tells whether the walk ran to the end. Example: with three formulas and
        /// a callback that returns false on the second, the third is never visited and the method
        /// returns false.
        /// </summary>
        internal bool ForEachFormula(Func<string, CallableFormula, bool> cb)
        {
            foreach (CompiledProject cp in this.CompiledProjects)
            {
                foreach (KeyValuePair<string, CallableFormula> kvp in cp.FormulasUC)
                {
                    if (!cb(kvp.Key, kvp.Value)) { return false; };
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a new list with the errors of all projects in project order; the projects' own
        /// lists are left unchanged.
        /// </summary>
        internal List<CompilerResult.CompilerError> GetCompilerErrors()
        {
            List<CompilerResult.CompilerError> retVal = new List<CompilerResult.CompilerError>();
            foreach (CompiledProject cp in this.CompiledProjects)
            {
                List<CompilerResult.CompilerError> errors = cp.CompilerErrors;
                retVal.AddRange(errors);
            }
            return retVal;
        }
    }
}
