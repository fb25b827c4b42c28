/*
 * Builds the source text of a single method, wrapped in its own generated class, from settings
 * that can be stored as XML: method name, parameters, return type, extra namespaces, body text and
 * two attribute flags. ToSource first checks that a Project and a method name are set. It then
 * joins the pieces in a fixed order: imports, class header, attributes, method signature, the raw
 * body, and then the method and class closers. Every helper branches on Project.Language, writing
 * C# syntax for CSharp and VB syntax for any other value.
 */
namespace Obsaro.FormulaEngine.Code
{
  using System;
  using Text = System.Text;
  using Collections = System.Collections.Generic;
  using Xml = System.Xml.Serialization;
  
  /// <summary>
  /// Defines the source code of a method.
  /// </summary>
  [Serializable]
  public class MethodSource : SourceBase
  {
    /// <summary>
    /// Type is not XML serializable, so it is kept through ParameterTypeString; a name Type.GetType
    /// cannot resolve gives null.
    /// </summary>
    [Serializable]
    public class Parameter
    {
      #region Fields

      private String m_sName;
      /// <summary>
      /// Stays null when ParameterTypeString names a type that Type.GetType cannot find;
      /// GetParameters then throws when it writes this parameter.
      /// </summary>
      private Type m_oParameterType;

      #endregion

      #region Constructors

      public Parameter()
      { }

      public Parameter( String name, Type type )
      {
        this.Name = name;
        this.ParameterType = type;
      }

      #endregion

      #region Properties

      public String Name
      {
        get { return this.m_sName; }
        set { this.m_sName = value; }
      }

      [Xml::XmlIgnore]
      public Type ParameterType
      {
        get { return this.m_oParameterType; }
        set { this.m_oParameterType = value; }
      }

      public String ParameterTypeString
      {
        // Throws NullReferenceException when ParameterType is null, so a parameter without a type
        // cannot be written out through this property.
        get { return this.ParameterType.FullName; }
        set { this.ParameterType = Type.GetType( value ); }
      }

      #endregion
    }

    #region Fields

    /// <summary>
    /// Supplies the Language that every generator below reads; ToSource refuses to run without it.
    /// </summary>
    private Project m_oProject;
    private bool m_bIsFormula = false;
    private bool m_bIsEntryPoint = false;
    private Collections::List<String> m_sUsings;
    private String m_sMethodName;
    private Collections::List<MethodSource.Parameter> m_cParameters;
    /// <summary>
    /// A null ReturnType is not equal to typeof(void), so OpenMethod goes on to call ToString on it
    /// and throws; a void method must set typeof(void) explicitly.
    /// </summary>
    private Type m_oReturnType;
    private String m_sCode;
    #endregion


    #region Methods

    /// <summary>
    /// Removes the braces and dashes from a new Guid, leaving 32 hex characters that are valid in
    /// an identifier.
    /// </summary>
    private string GetUniqueClassName( string prefix )
    {
      Guid newGuid = Guid.NewGuid();

      string uniqueNamePostFix =
        newGuid.ToString().
        Replace( @"{", "" ).
        Replace( @"}", "" ).
        Replace( @"-", "" );

      // OpenClass passes an empty prefix, so the result is just the 32 hex characters, which
      // follow the fixed ObsaroGenerated_ text.
      return prefix + uniqueNamePostFix;
    }

    #endregion

    #region Properties

    internal Project Project
    {
      get { return this.m_oProject; }
      set { this.m_oProject = value; }
    }

    public Boolean IsFormula
    {
      get { return this.m_bIsFormula; }
      set { this.m_bIsFormula = value; }
    }

    public Boolean IsEntryPoint
    {
      get { return this.m_bIsEntryPoint; }
      set { this.m_bIsEntryPoint = value; }
    }

    public Collections::List<String> Usings
    {
      get
      {
        // Created on first read so callers can Add without a null check; setting null just resets
        // it to a fresh empty list on the next read.
        if( this.m_sUsings == null )
        {
          this.m_sUsings = new Collections::List<String>();
        }

        return this.m_sUsings;
      }
      set { this.m_sUsings = value; }
    }

    public String MethodName
    {
      get { return this.m_sMethodName; }
      set { this.m_sMethodName = value; }
    }

    public Collections::List<MethodSource.Parameter> Parameters
    {
      get
      {
        // Same lazy creation as Usings, so an empty or never-set list gives a method with no
        // parameters.
        if( this.m_cParameters == null )
        {
          this.m_cParameters = new Collections::List<MethodSource.Parameter>();
        }

        return this.m_cParameters;
      }
      set { this.m_cParameters = value; }
    }

    [Xml::XmlIgnore]
    public Type ReturnType
    {
      get { return this.m_oReturnType; }
      set { this.m_oReturnType = value; }
    }

    /// <summary>
    /// Gives null to Type.GetType for names it cannot resolve; reading this with no ReturnType set
    /// throws.
    /// </summary>
    public String ReturnTypeString
    {
      get { return this.ReturnType.FullName; }
      set { this.ReturnType = Type.GetType( value ); }
    }

    public String Code
    {
      get { return this.m_sCode; }
      set { this.m_sCode = value; }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Needs a Project for its language and a method name; each call wraps the method in a new
    /// class with a fresh name.
    /// </summary>
    public override string ToSource()
    {
      if( this.Project == null )
      {
        throw new InvalidOperationException( "Cannot convert MethodSource to code if object is not part of a Project." );
      }

      if( String.IsNullOrEmpty( this.MethodName ) == true )
      {
        throw new InvalidOperationException( "Cannot convert MethodSource to code without a name." );
      }

      Text::StringBuilder code = new Text::StringBuilder();

      // Imports must come before the class, and the attributes must sit directly above the method
      // header so that they apply to the method and not to the class.
      code.AppendLine( this.GetUsings() );
      code.AppendLine( this.OpenClass() );
      code.AppendLine( this.GetAttributes() );
      code.AppendLine( this.OpenMethod() );

      // The body is inserted verbatim and is not checked; a null Code adds only a blank line.
      code.AppendLine( this.Code );

      code.AppendLine( this.CloseMethod() );

      code.AppendLine( this.CloseClass() ); // need to close off the open class.

      return code.ToString();
    }

    private String GetAttributes()
    {
      // Both flags may be set, giving two attribute lines; with neither set the result is empty
      // and ToSource writes a blank line in its place.
      String attributes = String.Empty;

      // Any language other than CSharp is emitted as VB syntax, with the line-continuation marker
      // after each attribute.
      if( this.Project.Language == EProjectLanguage.CSharp )
      {
        if( this.IsFormula == true )
        {
          attributes += "[Formula(\"" + this.MethodName + "\")]" + Environment.NewLine;
        }

        if( this.IsEntryPoint == true )
        {
          attributes += "[EntryPoint(\"" + this.MethodName + "\")]" + Environment.NewLine;
        }
      }
      else
      {
        if( this.IsFormula == true )
        {
          attributes += "<Formula(\"" + this.MethodName + "\")> _" + Environment.NewLine;
        }

        if( this.IsEntryPoint == true )
        {
          attributes += "<EntryPoint(\"" + this.MethodName + "\")> _" + Environment.NewLine;
        }
      }

      return attributes;
    }

    private String GetUsings()
    {
      Text::StringBuilder builder = new Text::StringBuilder();

      if( this.Project.Language == EProjectLanguage.CSharp )
      {
        // The engine's own namespace is always imported first; the Usings entries follow in list
        // order, and duplicates are not filtered.
        builder.AppendLine( "using Obsaro.FormulaEngine.Code;" );

        foreach( String sNamespace in this.Usings )
        {
          builder.Append( "using " );
          builder.Append( sNamespace );
          builder.AppendLine( ";" );
        }
      }
      else
      {
        builder.AppendLine( "Imports Obsaro.FormulaEngine.Code" );

        foreach( String sNamespace in this.Usings )
        {
          builder.Append( "Imports " );
          builder.AppendLine( sNamespace );
        }
      }

      return builder.ToString();
    }

    private String OpenClass()
    {
      String code = String.Empty;

      if( this.Project.Language == EProjectLanguage.CSharp )
      {
        // A new Guid on every call, so two ToSource calls give different class names.
        code = String.Format( "public class ObsaroGenerated_{0} {{", GetUniqueClassName( string.Empty ) );
      }
      else
      {
        // VB needs no opening brace here; CloseClass writes the matching End Class.
        code = String.Format( "Public Class ObsaroGenerated_{0}", GetUniqueClassName( string.Empty ) );
      }

      return code;
    }

    private String CloseClass()
    {
      if( this.Project.Language == EProjectLanguage.CSharp )
      {
        return "}";
      }
      else
      {
        return "End Class";
      }
    }

    private String CloseMethod()
    {
      if( this.Project.Language == EProjectLanguage.CSharp )
      {
        return "}";
      }
      else
      {
        // Must make the same void test as OpenMethod so that a Sub is closed with End Sub and a
        // Function with End Function.
        if( this.ReturnType == typeof( void ) )
        {
          return "End Sub";
        }

        return "End Function";
      }
    }

    private String OpenMethod()
    {
      String code = String.Empty;

      if( this.Project.Language == EProjectLanguage.CSharp )
      {
        String template = "public {0} {1}( {2} ) {{";

        if( this.ReturnType == typeof( void ) )
        {
          code = String.Format( template, "void", this.MethodName, this.GetParameters() );
        }
        else
        {
          // Type.ToString gives the full name; for example, MethodName Area, one parameter r of
          // System.Double and a Double return type give "public System.Double Area( System.Double
          // r ) {".
          code = String.Format( template, this.ReturnType.ToString(), this.MethodName, this.GetParameters() );
        }
      }
      else
      {
        // A void ReturnType is written as a Sub; other types get a Function with an As clause.
        if( this.ReturnType == typeof( void ) )
        {
          // Returns straight away with no As clause, since a VB Sub has no return type.
          return String.Format( "Public Sub {0} ( {1} ) ", this.MethodName, this.GetParameters() );
        }

        code = String.Format( "Public Function {0} ( {1} ) As {2} ",
        this.MethodName,
        this.GetParameters(),
        this.ReturnType.ToString() );
      }

      return code;
    }

    /// <summary>
    /// Full type names are used so the method does not rely on the usings list.
    /// </summary>
    private String GetParameters()
    {
      String arguments = string.Empty;

      if( this.Project.Language == EProjectLanguage.CSharp )
      {
        foreach( MethodSource.Parameter p in this.Parameters )
        {
          // The first parameter is written without a leading comma. For example, x of Int32 and y
          // of String give "System.Int32 x, System.String y"; an empty list gives an empty string,
          // so the brackets hold only spaces.
          if( arguments == string.Empty )
          {
            arguments = p.ParameterType.ToString() + " " + p.Name;
          }
          else
          {
            arguments = arguments + ", " + p.ParameterType.ToString() + " " + p.Name;
          }
        }
      }
      else
      {
        foreach( MethodSource.Parameter p in this.Parameters )
        {
          if( arguments == string.Empty )
          {
            // VB puts the name before its type and marks each parameter ByVal, for example "ByVal
            // x As System.Int32".
            arguments = "ByVal " + p.Name + " As " + p.ParameterType.ToString();
          }
          else
          {
            arguments = arguments + ", ByVal " + p.Name + " As " + p.ParameterType.ToString();
          }
        }
      }

      return arguments;
    }

    #endregion

    #region ToString

    public override string ToString()
    {
      // Appends the method name to the base text, for example "{ Name = Area }"; a null name
      // leaves only "{ Name =  }".
      return base.ToString() + "{ Name = " + this.MethodName + " }";
    }

    #endregion
  }
}
