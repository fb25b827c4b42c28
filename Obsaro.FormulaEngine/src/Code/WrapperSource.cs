/*
 * Generates C# or VB source for a class with a unique generated name holding one public method
 * that creates an instance of a target type and forwards its own parameters to the target method
 * of the same name. ToSource checks its inputs, then joins usings, class header, optional
 * attributes, method signature, body and closers, each branching on Project.Language. The
 * signature, body, parameter list and VB closer each call GetMethod. GetMethod loads the
 * referenced assembly and creates a target instance to find the method by name through reflection,
 * so that work repeats at every step.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

using System.Reflection;
using System.Security.Permissions;

namespace Obsaro.FormulaEngine.Code
{
  /// <summary>
  /// Generates new .NET code that is a thin wrapper around an existing .NET method.
  /// </summary>
  [Serializable]
  public class WrapperSource : SourceBase
  {
    #region Private Members

    /// <summary>
    /// Raw method name as set, used in attribute arguments and in VB output, where brackets escape
    /// keywords.
    /// </summary>
    private string m_oTargetMethodName;
    /// <summary>
    /// C# identifier form of the name, used only in C# output; it differs from the raw name only
    /// for the four names escaped in the setter.
    /// </summary>
    private string m_oTargetMethodNameString;

    #endregion

    #region Support Methods

    /// <summary>
    /// Creates a unique class name that is guaranteed not to have
    /// been used before by appending a unique GUID to the base prefix.
    /// </summary>
    /// <param name="prefix"></param>
    /// <returns></returns>
    private string GetUniqueClassName(string prefix)
    {
      // Guid.ToString() gives 36 characters with hyphens; removing them leaves 32 hex digits,
      // appended to the prefix.
      Guid guid = Guid.NewGuid();
      string sUUID = guid.ToString().Replace("{", "").Replace("}", "").Replace("-", "");
      return prefix + sUUID;
    }
    #endregion

    #region Public Properties

    /// <summary>
    /// Supplies Language and Solution.RootFolder; ToSource refuses to run while it is null.
    /// </summary>
    public Project Project { get; set; }

    /// <summary>
    /// The relative or absolute path to the assembly containing the target method.
    /// </summary>
    public AssemblyReference AssemblyReference { get; set; }

    /// <summary>
    /// The name of the Type (Class) containing the target (wrapped) method.
    /// </summary>
    public string TargetTypeName { get; set; }

    /// <summary>
    /// The name of the method (within the target type) to wrap.
    /// </summary>
    public string TargetMethodName
    {
      get
      {
        return m_oTargetMethodName;
      }
      // Both fields are set together, so the escaped form always tracks the raw name; e.g. "char"
      // is stored as is and as "@char". The match is case-sensitive, so "If" is not prefixed.
      set
      {
        m_oTargetMethodName = value;
        m_oTargetMethodNameString = value;
        if (value == "char") m_oTargetMethodNameString = "@" + m_oTargetMethodNameString;  //must be a @char
        if (value == "true") m_oTargetMethodNameString = "@" + m_oTargetMethodNameString;  //must be a @true
        if (value == "false") m_oTargetMethodNameString = "@" + m_oTargetMethodNameString; //must be a @false
        if (value == "if") m_oTargetMethodNameString = "@" + m_oTargetMethodNameString; //must be a @if
      }
    }

    /// <summary>
    /// When true, a Formula attribute naming the method is emitted above the generated method.
    /// </summary>
    public bool IsFormula { get; set; }

    /// <summary>
    /// When true, an EntryPoint attribute naming the method is emitted; it can appear alongside
    /// Formula.
    /// </summary>
    public bool IsEntryPoint { get; set; }
    #endregion

    #region Public Methods

    /// <summary>
    /// Sets the method [Type] containing the target method
    /// </summary>
    /// <param name="type"></param>
    public void SetTargetTypeName(Type type)
    {
      // The namespace-qualified name is later used both for CreateInstance and as the type written
      // into generated "new" expressions.
      this.TargetTypeName = type.FullName;
    }

    /// <summary>
    /// Sets the name of the target (wrapped) method.
    /// </summary>
    /// <param name="m"></param>
    public void SetTargetMethodName(MethodInfo m)
    {
      // Only the name is kept, so the later lookup picks the first public method with that name,
      // which with overloads need not be m.
      this.TargetMethodName = m.Name;
    }


    internal MethodInfo GetMethod()
    {
      // Returns null when no public method has this name; each call repeats the assembly load and
      // instance creation.
      return FindMethod(this.TargetMethodName);
    }


    internal object GetInstance()
    {
      // Uses Location as given, without the root-folder combination FindMethod applies to relative
      // locations.
      Assembly olocalAssembly = Assembly.LoadFrom(this.AssemblyReference.Location);
      return olocalAssembly.CreateInstance(this.TargetTypeName);
    }

    /// <summary>
    /// Returns the method containing the passed name of the method to call.
    /// </summary>
    /// <param name="name">Name of the method to find.</param>
    /// <returns>The method.</returns>
    [ReflectionPermission(SecurityAction.Demand, Unrestricted = true)]
    private MethodInfo FindMethod(string name)
    {
      string sAssemblyPath;
      // A relative location is joined to the solution root, e.g. root "sln" and "lib/calc.dll"
      // give "sln/lib/calc.dll".
      if (this.AssemblyReference.LocationIsRelativeToRoot)
      {
        sAssemblyPath = Path.Combine(this.Project.Solution.RootFolder, this.AssemblyReference.Location);
      }
      else
      {
        sAssemblyPath = this.AssemblyReference.Location;
      }
      var oAssembly = Assembly.LoadFrom(sAssemblyPath);
      // An instance is created only to get its Type, so the target type needs a public
      // parameterless constructor, and that constructor runs on every lookup.
      var oTarget = oAssembly.CreateInstance(this.TargetTypeName);
      // GetMethods() with no flags returns public instance and static methods, inherited ones
      // included.
      MethodInfo[] aoMethods = oTarget.GetType().GetMethods();
      for (int i = 0; i < aoMethods.Length; i++)
      {
        // Case-sensitive exact comparison; the first match in the returned order wins.
        if (aoMethods[i].Name == name)
        {
          return aoMethods[i];
        }
      }
      return null;
    }
    #endregion

    #region Generation Support Methods

    public override string ToSource()
    {
      // Project is checked first because every generation step reads Project.Language.
      if (this.Project == null)
      {
        throw new InvalidOperationException("Cannot convert WrapperSource to code if object is not part of a Project.");
      }
      else if (string.IsNullOrEmpty(TargetMethodName))
      {
        throw new InvalidOperationException("Cannot convert WrapperSource to code without a TargetMethodName.");
      }
      else if (string.IsNullOrEmpty(TargetTypeName))
      {
        throw new InvalidOperationException("Cannot convert WrapperSource to code without a TargetTypeName.");
      }

      StringBuilder oResult = new StringBuilder();
      oResult.Append(this.GetUsings());
      oResult.AppendLine(this.OpenClass());
      // Attributes go between the class header and the method signature so that they apply to the
      // method.
      oResult.Append(this.GetAttributes());
      oResult.AppendLine(this.OpenMethod());
      oResult.AppendLine(this.GetCode());
      oResult.AppendLine(this.CloseMethod());
      oResult.AppendLine(this.CloseClass());

      return oResult.ToString();
    }

    private string GetCode()
    {
      StringBuilder oResult = new StringBuilder();
      MethodInfo m = this.GetMethod();
      string oparams = this.GetParameterList();
      if (this.Project.Language == EProjectLanguage.CSharp)
      {
        // The generated method creates a new target instance on every call, so the target keeps no
        // state between calls.
        oResult.AppendLine(" " + this.TargetTypeName + " o = new " + this.TargetTypeName + "();");
        // For "double Add(double a, double b)" the non-void branch writes " return o.Add(a, b);";
        // a void target is called and then followed by a bare return.
        if (m.ReturnType == typeof(void))
        {
          oResult.AppendLine(" o." + this.m_oTargetMethodNameString + "(" + oparams + ");");
          oResult.AppendLine(" return;");
        }
        else
        {
          oResult.AppendLine(" return o." + this.m_oTargetMethodNameString + "(" + oparams + ");");
        }
      }
      else
      {
        // VB writes the raw name in brackets, where C# uses the @-escaped form.
        oResult.AppendLine(" Dim o = new " + this.TargetTypeName + "()");
        if (m.ReturnType == typeof(void))
        {
          oResult.AppendLine(" o.[" + this.TargetMethodName + "](" + oparams + ")");
          oResult.AppendLine(" Return");
        }
        else
        {
          oResult.AppendLine(" Return o.[" + this.TargetMethodName + "](" + oparams + ")");
        }
      }
      return oResult.ToString();
    }

    /// <summary>
    /// Argument names come from the same GetParameters data that OpenMethod uses to declare the
    /// wrapper's parameters, so each forwarded name matches a declared one; no parameters gives an
    /// empty list.
    /// </summary>
    private string GetParameterList()
    {
      ParameterInfo[] pList = this.GetMethod().GetParameters();
      StringBuilder sb = new StringBuilder();
      foreach (ParameterInfo pi in pList)
      {
        if (sb.Length > 0) sb.Append(", ");
        sb.Append(pi.Name);
      }
      return sb.ToString();
    }

    /// <summary>
    /// E.g. name "Add" with IsFormula gives [Formula("Add")] in C# and &lt;Formula("Add")&gt; _ in
    /// VB, where the trailing underscore continues the line onto the method header.
    /// </summary>
    private string GetAttributes()
    {
      string oResult = string.Empty;
      if (this.Project.Language == EProjectLanguage.CSharp)
      {
        if (this.IsFormula)
        {
          oResult += "[Formula(\"" + this.TargetMethodName + "\")]" + Environment.NewLine;
        }

        if (this.IsEntryPoint)
        {
          oResult += "[EntryPoint(\"" + this.TargetMethodName + "\")]" + Environment.NewLine;
        }
      }
      else
      {
        if (this.IsFormula)
        {
          oResult += "<Formula(\"" + this.TargetMethodName + "\")> _" + Environment.NewLine;
        }

        if (this.IsEntryPoint)
        {
          oResult += "<EntryPoint(\"" + this.TargetMethodName + "\")> _" + Environment.NewLine;
        }
      }
      return oResult;
    }

    private string GetUsings()
    {
      StringBuilder oResult = new StringBuilder();
      if (this.Project.Language == EProjectLanguage.CSharp)
      {
        oResult.AppendLine("using System;");
        oResult.AppendLine("using Obsaro.FormulaEngine.Code;");
      }
      else
      {
        oResult.AppendLine("Imports System");
        oResult.AppendLine("Imports Obsaro.FormulaEngine.Code");
      }
      return oResult.ToString();
    }

    private string OpenClass()
    {
      // C# opens the class with a brace that CloseClass later closes; VB instead ends it with End
      // Class.
      if (this.Project.Language == EProjectLanguage.CSharp)
      {
        // A fresh GUID per call, so each generated class name is unique, e.g. ObsaroGenerated_
        // followed by 32 hex digits.
        return string.Format("public class ObsaroGenerated_{0} {{", this.GetUniqueClassName(string.Empty));
      }
      else
      {
        return string.Format("Public Class ObsaroGenerated_{0}", this.GetUniqueClassName(string.Empty));
      }
    }

    private string CloseClass()
    {
      if (this.Project.Language == EProjectLanguage.CSharp)
      {
        return "}";
      }
      else
      {
        return "End Class";
      }
    }

    private string CloseMethod()
    {
      if (this.Project.Language == EProjectLanguage.CSharp)
      {
        return "}";
      }
      else
      {
        // The same void test as OpenMethod, so End Sub closes a Sub and End Function closes a
        // Function.
        return this.GetMethod().ReturnType == typeof(void) ? "End Sub" : "End Function";
      }
    }

    private string OpenMethod()
    {
      string oResult = string.Empty;
      MethodInfo m = this.GetMethod();
      if (this.Project.Language == EProjectLanguage.CSharp)
      {
        // The doubled brace in the format string yields one literal "{" after formatting.
        string s = "public {0} {1}( {2} ) {{";
        if (m.ReturnType == typeof(void))
        {
          oResult = string.Format(s, "void", this.m_oTargetMethodNameString, this.GetParameters(m.GetParameters()));
        }
        else
        {
          // Type.ToString() gives the namespace-qualified name, e.g. "public System.Double Add(
          // System.Double a, System.Double b ) {".
          oResult = string.Format(s, m.ReturnType.ToString(), this.m_oTargetMethodNameString, this.GetParameters(m.GetParameters()));
        }
      }
      else
      {
        // The VB form emits a Sub for a void target and a Function with "As" and the return type otherwise.
        if (m.ReturnType == typeof(void))
        {
          oResult = string.Format("Public Sub [{0}] ( {1} ) ", this.TargetMethodName, this.GetParameters(m.GetParameters()));
        }
        else
        {
          oResult = string.Format("Public Function [{0}] ( {1} ) As {2} ", this.TargetMethodName, this.GetParameters(m.GetParameters()), m.ReturnType.ToString());
        }
      }
      return oResult;
    }

    private string GetParameters(ParameterInfo[] parameters)
    {
      string oResult = string.Empty;

      // A null or empty array yields an empty string, so the signature reads "( )".
      if (parameters != null && parameters.Length != 0)
      {
        if (this.Project.Language == EProjectLanguage.CSharp)
        {
          foreach (ParameterInfo p in parameters)
          {
            if (oResult == string.Empty)
            {
              oResult = p.ParameterType.ToString() + " " + p.Name;
            }
            else
            {
              oResult += ", " + p.ParameterType.ToString() + " " + p.Name;
            }
          }
        }
        else
        {
          foreach (ParameterInfo p in parameters)
          {
            if (oResult == string.Empty)
            {
              // VB form per parameter, e.g. "ByVal a As System.Double", joined with ", ".
              oResult = "ByVal " + p.Name + " As " + p.ParameterType.ToString();
            }
            else
            {
              oResult += ", ByVal " + p.Name + " As " + p.ParameterType.ToString();
            }
          }
        }
      }
      return oResult;
    }

    public override string ToString()
    {
      // Appends the raw target method name to the base description.
      return base.ToString() + "{ Name = " + this.TargetMethodName + " }";
    }
    #endregion
  }

}
