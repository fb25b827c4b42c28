namespace Obsaro.FormulaEngine.Code
{
  using System;

  /// <summary>
  /// Assembly reference passed to the compiler.
  /// </summary>
  /// <remarks>
  /// The reference can either lookup a full path, or
  /// use the default search mechanism available for
  /// the compiler.
  /// </remarks>
  [Serializable]
  public class AssemblyReference
  {
    #region Fields

    /// <summary>
    /// A relative location is joined to the solution root, otherwise it is used as given.
    /// </summary>
    private string m_sLocation;
    private bool m_bLocationIsRelativeToRoot;

    #endregion

    #region Constructors

    public AssemblyReference()
    { }

    public AssemblyReference( String location, bool locationIsRelativeToRoot )
    {
      this.Location = location;
      this.LocationIsRelativeToRoot = locationIsRelativeToRoot;
    }

    #endregion

    #region Properties

    public String Location
    {
      get { return this.m_sLocation; }
      set { this.m_sLocation = value; }
    }

    public Boolean LocationIsRelativeToRoot
    {
      get { return this.m_bLocationIsRelativeToRoot; }
      set { this.m_bLocationIsRelativeToRoot = value; }
    }

    #endregion
  }
}
