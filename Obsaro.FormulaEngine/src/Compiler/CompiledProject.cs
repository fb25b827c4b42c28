using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Obsaro.FormulaEngine.Code;

namespace Obsaro.FormulaEngine.Compiler
{
    /// <summary>
    /// One compiled project: the compiler's output and errors, and the formulas and entry points
    /// its classes offer, keyed by upper-case name.
    /// </summary>
    [Serializable]
    public class CompiledProject
    {
        public List<CompilerResult.CompilerError> CompilerErrors = new List<CompilerResult.CompilerError>();

        [NonSerialized]
        public CompilerResults CompiledCode;

        public Dictionary<string, CallableFormula> FormulasUC = new Dictionary<string, CallableFormula>();

        public Dictionary<string, CallableEntryPoint> EntryPointsUC = new Dictionary<string, CallableEntryPoint>();

        public List<CompiledClass> CompiledClasses = new List<CompiledClass>();

        /// <summary>
        /// Takes the compiler's errors (not its warnings) from CompiledCode.
        /// </summary>
        public void FillCompilerErrors()
        {
            foreach (System.CodeDom.Compiler.CompilerError oError in CompiledCode.Errors)
            {
                if (oError.IsWarning)
                    continue;
                CompilerErrors.Add(new CompilerResult.CompilerError
                {
                    ErrorText = oError.ErrorText,
                    Line = oError.Line,
                    Column = oError.Column,
                    ErrorNumber = oError.ErrorNumber,
                    SourceTempFile = Path.GetFileNameWithoutExtension(oError.FileName ?? string.Empty)
                });
            }
        }
    }

    /// <summary>
    /// A compiled class: its methods marked [Formula] or [EntryPoint] are entered into the
    /// project's tables, under the attribute's name or else the method's.
    /// </summary>
    [Serializable]
    public class CompiledClass
    {
        public CompiledClass(Type oType, ref Dictionary<string, CallableFormula> cFormulasUC, ref Dictionary<string, CallableEntryPoint> cEntryPointsUC)
        {
            Type = oType;
            foreach (MethodInfo oMethod in oType.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
            {
                FormulaAttribute oFormula = (FormulaAttribute)Attribute.GetCustomAttribute(oMethod, typeof(FormulaAttribute));
                if (oFormula != null)
                {
                    string sName = string.IsNullOrEmpty(oFormula.Name) ? oMethod.Name : oFormula.Name;
                    cFormulasUC[sName.ToUpper()] = new CallableFormula(sName, InstanceFor(oMethod), oMethod);
                }
                EntryPointAttribute oEntry = (EntryPointAttribute)Attribute.GetCustomAttribute(oMethod, typeof(EntryPointAttribute));
                if (oEntry != null)
                {
                    string sName = string.IsNullOrEmpty(oEntry.Name) ? oMethod.Name : oEntry.Name;
                    cEntryPointsUC[sName.ToUpper()] = new CallableEntryPoint(sName, InstanceFor(oMethod), oMethod);
                }
            }
        }

        public Type Type { get; }

        /// <summary>
        /// One instance of the class serves all its instance methods; static ones need none.
        /// </summary>
        public object Instance { get; private set; }

        private object InstanceFor(MethodInfo oMethod)
        {
            if (oMethod.IsStatic)
                return null;
            return Instance ?? (Instance = Activator.CreateInstance(Type, true));
        }
    }

    /// <summary>
    /// A method that can be called by name with its arguments.
    /// </summary>
    [Serializable]
    public abstract class CallableMethod
    {
        protected CallableMethod(string sName, object oInstance, MethodInfo oMethod)
        {
            Name = sName;
            Instance = oInstance;
            Method = oMethod;
        }

        public string Name { get; }
        public object Instance { get; }
        public MethodInfo Method { get; }

        public object Invoke(object[] aoArgs)
        {
            return Method.Invoke(Instance, aoArgs);
        }
    }

    [Serializable]
    public class CallableFormula : CallableMethod
    {
        public CallableFormula(string sName, object oInstance, MethodInfo oMethod) : base(sName, oInstance, oMethod)
        {
        }
    }

    [Serializable]
    public class CallableEntryPoint : CallableMethod
    {
        public CallableEntryPoint(string sName, object oInstance, MethodInfo oMethod) : base(sName, oInstance, oMethod)
        {
        }
    }
}
