using System;

namespace Obsaro.FormulaEngine.Code
{
  /// <summary>
  /// This attribute can be applied to a static method that will be used as the parser entry point.
  /// </summary>
  /// <example>[EntryPoint] or [EntryPoint ("NameIndicatingFunction")]</example>
  [AttributeUsage (AttributeTargets.Method, AllowMultiple = false)]
  public class EntryPointAttribute : Attribute
  {
    private string m_sName;

    /// <summary>
    /// Name of the entry point method, if used defines what is run by the parser.
    /// </summary>
    public string Name
    {
      get { return m_sName; }
      set { m_sName = value; }
    }

    public EntryPointAttribute ()
    {
      // The parameterless form leaves Name empty rather than null, so readers can test for an
      // empty string.
      this.Name = string.Empty;
    }

    public EntryPointAttribute (string name)
    {
      // A null argument is stored as given, so Name can still be null here.
      this.Name = name;
    }
  }

  /// <summary>
  /// Marks a method as a formula for the engine to find by reflection. AllowMultiple is false, so a
  /// method carries at most one Formula name.
  /// </summary>
  [AttributeUsage (AttributeTargets.Method, AllowMultiple = false)]
  public class FormulaAttribute : Attribute
  {
    private string m_sName;

    public string Name
    {
      get { return m_sName; }
      set { m_sName = value; }
    }

    public FormulaAttribute ()
    {
      this.Name = string.Empty;
    }

    public FormulaAttribute (string name)
    {
      this.Name = name;
    }
  }

}
