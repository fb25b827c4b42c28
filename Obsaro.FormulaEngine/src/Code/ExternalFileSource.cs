/*
 * Supplies compilable source text by reading a file from disk each time ToSource is called. The
 * path is used as given, or prefixed with the owning Solution's RootFolder when marked relative.
 */
namespace Obsaro.FormulaEngine.Code
{
  using System;
  using IO = System.IO;

  /// <summary>
  /// Source code read from a file on disk.
  /// </summary>
  [Serializable]
  public class ExternalFileSource : SourceBase
  {
    #region Fields

    private String m_sLocation;
    private Boolean m_bLocationIsRelativeToRoot;

    #endregion

    #region Constructors

    public ExternalFileSource()
    { }

    public ExternalFileSource( String location, Boolean isRelativeToRoot )
    {
      this.Location = location;
      this.LocationIsRelativeToRoot = isRelativeToRoot;
    }

    #endregion

    #region Properties

    public Solution Solution { get; set; }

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

    #region Methods

    public override String ToSource()
    {
      String location = null;

      // When relative, Solution must be set beforehand. The path is plain concatenation, relying
      // on RootFolder's setter adding a trailing backslash: root "C:\src" is stored as "C:\src\",
      // so Location "a.cs" reads "C:\src\a.cs".
      if( this.LocationIsRelativeToRoot == true )
      {
        location = this.Solution.RootFolder + this.Location;
      }
      else
      {
        location = this.Location;
      }

      return IO::File.ReadAllText( location );
    }

    #endregion
  }
}
