namespace Obsaro.FormulaEngine.Compiler
{
  using System;
  using Obsaro.FormulaEngine.Code;
  using System.Collections.Generic;
  using Reflection = System.Reflection;
  using Text = System.Text;
  using Func = System.Func<string, CallableFormula, bool>;

  /// <summary>
  /// Helper object for generating the code used by Sync to wrap our functions.
  /// </summary>
  internal class SyncFusionWrapperGenerator
  {
    /// <summary>
    /// Constructor marked internal because only the engine itself
    /// is expected to create this object.
    /// </summary>
    internal SyncFusionWrapperGenerator()
    {}

    #region Methods

    /// <summary>
    /// Registers every formula of the compiled wrapper with the shadow domain, unless the wrapper
    /// failed to compile.
    /// </summary>
    internal void Connect( CompiledSolution solution )
    {
      CompiledProject project = this.GenerateAndCompileWrapper( solution );

      // On compiler errors nothing is registered; the errors are handed back on the solution so
      // callers can report them.
      if( project.CompilerErrors.Count > 0 )
      {        
        solution.WrapperErrors = project.CompilerErrors;
        return;
      }

      // One instance is shared across application domains, so functions added here are visible to
      // whichever domain evaluates formulas.
      ShadowDomain domain = CrossAppDomainSingleton<ShadowDomain>.Instance;
      foreach( KeyValuePair<string, CallableFormula> kvp in project.FormulasUC )
      {
        domain.AddFunction( kvp.Key, kvp.Value );
      }
    }

    #region GenerateAndCompileWrapper
    /// <summary>
    /// generates the source code of the class factory that
    /// wraps all calls into the formulas sent in.
    /// 
    /// also compiles the results of the code generation and merges both
    /// results.
    /// </summary>
    /// <param name="solution"></param>
    /// <returns></returns>
    private  CompiledProject GenerateAndCompileWrapper( CompiledSolution solution )
    {
      // The wrapper source is built as one file and compiled into a project of its own, next to
      // the solution's output in TargetFolder.
      string source = GenerateWrapperClass( solution );
      Project project = new Project();
      FileSource fileSource = new FileSource();

      fileSource.Code = source;
      project.FileSources.Add( fileSource );

      // manually add the references to the original assemblies that
      // Sync uses.
      List<string> assembliesToReferenceList = this.GetListOfReferences( solution );
      ProjectCompiler compiler = new ProjectCompiler();

      return compiler.Compile( assembliesToReferenceList
                             , solution.TargetFolder
                             , project );
    }
    #endregion

    #region GetListOfReferences
    /// <summary>
    /// Returns the list of assemblies that the Code DOM object used 
    /// to compile the wrapper class.
    /// </summary>
    /// <param name="solution"></param>
    /// <returns></returns>
    private List<string> GetListOfReferences( CompiledSolution solution )
    {
      List<string> list = new List<string>();

      // The generated code uses Syncfusion.Calculate and Hashtable's assembly, so both must be
      // passed to the compiler explicitly along with the solution's references.
      Reflection.Assembly assembly = Reflection.Assembly.GetAssembly( typeof ( Syncfusion.Calculate.CalcQuickBase ) );
      list.Add( assembly.Location );

      assembly = Reflection.Assembly.GetAssembly( typeof ( System.Collections.Hashtable ) );
      list.Add( assembly.Location );

      // Resolved solution references come last, so the wrapper can see the formula assemblies it
      // calls into.
      list.AddRange( solution.Source.GetResolvedReferences() );

      return list;
    }

    #endregion

    #region GenerateWrapperClass
    /// <summary>
    /// Emits a single partial class holding one delegate per formula; formulas with unsupported
    /// parameter types add an empty string and so no member.
    /// </summary>
    internal string GenerateWrapperClass( CompiledSolution solution )
    {
      Text.StringBuilder result = new Text.StringBuilder();

      // first, emit the class definition and any required
      // imports.
      result.AppendLine( "using System;" );
      result.AppendLine( "using System.Collections.Generic;" );
      result.AppendLine( "using System.Reflection;" );
      result.AppendLine( "using System.Globalization;" );
      result.AppendLine( "using System.Text.RegularExpressions;" );
      result.AppendLine( "using Syncfusion.Calculate;" );
      result.AppendLine( "using Obsaro.FormulaEngine;" );
      result.AppendLine( "using Obsaro.FormulaEngine.Code;" );
      result.AppendLine();
      result.AppendLine( "namespace Obsaro.FormulaEngine.Compiler {" );
      result.AppendLine();
      result.AppendLine( "[Serializable]" );
      result.AppendLine( "public partial class DynamicallyGeneratedDelegates {" );
      result.AppendLine();
      result.AppendLine();
      // The static constructor makes the calc engine split arguments and parse decimals with the
      // same separators as FormatHelper, so "1,5;2" style input matches the current culture
      // settings.
      result.AppendLine( "static DynamicallyGeneratedDelegates() { CalcEngine.ParseArgumentSeparator = FormatHelper.ListSeparator; CalcEngine.ParseDecimalSeparator = FormatHelper.DecimalSeparator; }" );
      result.AppendLine();

      // second...start emitting the delegates.
      solution.ForEachFormula( (name, cf) => { if (cf != null) result.AppendLine( GenerateCode( cf )); return true; } );

      result.AppendLine( "}" );
      result.AppendLine( "}" ); //end of namespace

      return result.ToString();
    }
    #endregion

    #region GenerateCode
    /// <summary>
    /// Code gen for the individual delegates that Sync 
    /// funcitions with.
    /// </summary>
    /// <param name="formula"></param>
    /// <returns></returns>
    private static string GenerateCode( CallableFormula formula )
    {
      // The method signature drives the generated parsing code, so the checked type list and the
      // cast list below must stay in step.
      Reflection.MethodInfo method = formula.Method;
      
      // not all formulas use supported parameters. if we detect a 
      // formula that uses a strange parameter (hashtable, datatable)
      // and so forth, we just ignore it.
      if( AllParameterTypeAreSupported( method ) == false )
      {
        // An empty string leaves the formula out of the wrapper entirely, so it never becomes
        // callable from the engine.
        return String.Empty;
      }
      Text.StringBuilder code = new Text.StringBuilder();
      //NAME: "[Formula(\"TRANSFORM\")]"
      code.AppendLine("[Formula(\"" + formula.Name + "\")]");

      //NAME: "private string TRANSFORMDelegate ( string args ) {"
      code.AppendLine( "private string " + formula.Name + "Delegate ( string args ) {" );
      
      // Formulas returning void give back this empty string to the engine.
      code.AppendLine( " string result = String.Empty;" );
      
      Reflection.ParameterInfo[] parameters = method.GetParameters();

      // if the formula has any number of arguments we 
      // start to generate the parsing code for them.
      if( parameters.Length != 0 )
      {
        // A formula that needs arguments rejects empty input before parsing.
        code.AppendLine( " if ( String.IsNullOrEmpty( args ) == true ) {" );
        code.AppendLine( "  throw new ArgumentNullException();" );
        code.AppendLine( "  }" );
        code.AppendLine( " string[] arguments = ShadowDomain.ParseArgs(args);");

        // only generate this chunk if the incoming arguments length is 
        // returned correct for the amount of parameters the method expects.
        code.AppendLine( " if ( arguments.Length != " + parameters.Length.ToString() + " )" );
        code.AppendLine( " {" );
        code.AppendLine( "  throw new ArgumentException( \"" + method.Name + "(...) missing argument(s).\" );" );
        code.AppendLine( " }" );

        #region Inner Code Generation for parsing arguments
        // special type casting code is generated for each type of 
        // parameter supported.
        for( int i = 0; i < parameters.Length; i++ )
        {
          // Each argument is resolved through GetValueFromArg and parsed to its parameter type;
          // Parse throws on text that does not fit, for example "300" into a byte.
          if( parameters[i].ParameterType == typeof( Int32 ) )
          {
            code.AppendLine( " int a" +i.ToString()+ " = int.Parse( ShadowDomain.Instance.GetValueFromArg( arguments["+ i.ToString() + "] ) );" );
            continue;
          }
          #region Number Types
          if( parameters[i].ParameterType == typeof( Double ) )
          {
            code.AppendLine( " double a" +i.ToString()+ " = double.Parse( ShadowDomain.Instance.GetValueFromArg( arguments["+ i.ToString() + "] ) );" );
            continue;
          }
          if( parameters[i].ParameterType == typeof( Decimal ) )
          {
            code.AppendLine( " decimal a" +i.ToString()+ " = decimal.Parse( ShadowDomain.Instance.GetValueFromArg( arguments["+ i.ToString() + "] ) );" );
            continue;
          }
          if( parameters[i].ParameterType == typeof( String ) )
          {
            // Strings have their double quotes removed, so the literal "abc" arrives as abc.
            code.AppendLine( " string a" +i.ToString()+ " = ShadowDomain.Instance.GetValueFromArg( arguments["+ i.ToString() + "] ).Replace( \"\\\"\", \"\") ;" );
            continue;
          }
          if( parameters[i].ParameterType == typeof( Single ) )
          {
            code.AppendLine( " float a" +i.ToString()+ " = float.Parse( ShadowDomain.Instance.GetValueFromArg( arguments["+ i.ToString() + "] ) );" );
            continue;
          }
          if( parameters[i].ParameterType == typeof( Int64 ) )
          {
            code.AppendLine( " long a" +i.ToString()+ " = long.Parse( ShadowDomain.Instance.GetValueFromArg( arguments["+ i.ToString() + "] ) );" );
            continue;
          }
          if( parameters[i].ParameterType == typeof( Int16 ) )
          {
            code.AppendLine( " short a" +i.ToString()+ " = short.Parse( ShadowDomain.Instance.GetValueFromArg( arguments["+ i.ToString() + "] ) );" );
            continue;
          }
          if( parameters[i].ParameterType == typeof( Byte ) )
          {
            code.AppendLine( " byte a" +i.ToString()+ " = byte.Parse( ShadowDomain.Instance.GetValueFromArg( arguments["+ i.ToString() + "] ) );" );
            continue;
          }
          if( parameters[i].ParameterType == typeof( SByte ) )
          {
            code.AppendLine( " sbyte a" +i.ToString()+ " = sbyte.Parse( ShadowDomain.Instance.GetValueFromArg( arguments["+ i.ToString() + "] ) );" );
            continue;
          }
          if( parameters[i].ParameterType == typeof( UInt16 ) )
          {
            code.AppendLine( " ushort a" +i.ToString()+ " = ushort.Parse( ShadowDomain.Instance.GetValueFromArg( arguments["+ i.ToString() + "] ) );" );
            continue;
          }
          if( parameters[i].ParameterType == typeof( UInt32 ) )
          {
            code.AppendLine( " uint a" +i.ToString()+ " = uint.Parse( ShadowDomain.Instance.GetValueFromArg( arguments["+ i.ToString() + "] ) );" );
            continue;
          }
          if( parameters[i].ParameterType == typeof( UInt64 ) )
          {

            code.AppendLine( " ulong a" +i.ToString()+ " = ulong.Parse( ShadowDomain.Instance.GetValueFromArg( arguments["+ i.ToString() + "] ) );" );
            continue;
          }
          #endregion
          if( parameters[i].ParameterType == typeof( Boolean ) )
          {
            code.AppendLine( " bool a" +i.ToString()+ " = bool.Parse( ShadowDomain.Instance.GetValueFromArg( arguments["+ i.ToString() + "] ) );" );
            continue;
          }
          // Kept in step with AllParameterTypeAreSupported, which lets no other type reach this
          // line.
          code.AppendLine( " string a" +i.ToString()+ " = arguments["+ i.ToString() + "].ToString();" );
        }
        #endregion

        // Parameters are boxed in declaration order, so a0 maps to the first method parameter.
        code.AppendLine( " object[] parameters = new object[" + parameters.Length + "];" );

        // repackage all the formula parameters into the c# code
        // formatting that the formula's arguments expects.
        for( int i = 0; i < parameters.Length; i++ )
        {
          code.AppendLine( " parameters["+ i.ToString() + "] = a" + i.ToString() + ";" );
        }

        // NOTE: this is chopped off at the end cause we don't
        // want an indentation issue. we actually have to
        // make the closing "bracket".
        //NAME: " object result = ShadowDomain.Instance.InvokeFormula("TRANSFORM", parameters );"
        if( method.ReturnType != typeof( void ) )
        {
          // Uses the short type name, so the return type must be reachable through the usings
          // emitted in GenerateWrapperClass.
          code.Append( " " + method.ReturnType.Name + " temp = (" + method.ReturnType.Name + ") " );
        }
              code.AppendLine( " ShadowDomain.Instance.InvokeFormula(\"" + formula.Name + "\", parameters );" );

        if( method.ReturnType != typeof( void ) )
        {
          code.AppendLine( " result = temp.ToString();" );
        }
      }
      else
      {
        // Parameterless formulas are invoked with null instead of an empty array.
        code.Append( " " );

        if( method.ReturnType != typeof( void ) )
          code.Append( method.ReturnType.Name + " temp = (" + method.ReturnType.Name + ")" );
        code.AppendLine( " ShadowDomain.Instance.InvokeFormula(\"" + formula.Name + "\", null );" );

        if( method.ReturnType != typeof( void ) )
        {
          code.AppendLine( " result = temp.ToString();" );
        }
      }
      // i've moved this outside the if nonsense since we know the code would
      // close somewhere towards the end either way. why clutter up thing?
      code.AppendLine( " return result;" );
      code.AppendLine( "}" );

      return code.ToString();
    }

    #region AllParameterTypeAreSupported
    /// <summary>
    /// Only primitive numeric types, bool and string are supported; a single other type rejects the
    /// whole method.
    /// </summary>
    private static bool AllParameterTypeAreSupported( Reflection.MethodInfo method )
    {
      Reflection.ParameterInfo[] parameters = method.GetParameters();

      for( int i = 0; i < parameters.Length; i++ )
      {
        #region Comparsions
        if( parameters[i].ParameterType == typeof( Int32 )   ||
            parameters[i].ParameterType == typeof( Double )  ||
            parameters[i].ParameterType == typeof( Decimal ) ||
            parameters[i].ParameterType == typeof( String )  ||
            parameters[i].ParameterType == typeof( Single )  ||
            parameters[i].ParameterType == typeof( Int64 ) )
        {
          continue;
        }
        if( parameters[i].ParameterType == typeof( Int16 ) )
        {
          continue;
        }
        if( parameters[i].ParameterType == typeof( Byte ) )
        {
          continue;
        }
        if( parameters[i].ParameterType == typeof( SByte ) )
        {
          continue;
        }
        if( parameters[i].ParameterType == typeof( UInt16 ) )
        {
          continue;
        }
        if( parameters[i].ParameterType == typeof( UInt32 ) )
        {
          continue;
        }
        if( parameters[i].ParameterType == typeof( UInt64 ) )
        {
          continue;
        }
        if( parameters[i].ParameterType == typeof( Boolean ) )
        {
          continue;
        }
        #endregion
        return false;
      }

      return true;
    }
    #endregion

    #endregion

    #endregion
  }
}
