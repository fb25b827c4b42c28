/*
 * Groups the sources to be compiled, together with compile options and a link back to the owning
 * Solution. Sources are kept in four typed lists, one per source kind. GetSources merges them into
 * one array for the compiler. The lists are created lazily, so callers can add to them straight
 * away without setting them first.
 */
namespace Obsaro.FormulaEngine.Code
{
	using System;
  using Collections = System.Collections.Generic;
  using Text = System.Text;

	/// <summary>
	///  Grouping of individual items to be compiled (or eventually compiled).
	/// </summary>
  [Serializable]
	public class Project
	{
    #region Fields

    private Solution m_oSolution;
    private String m_sName;
	  private Collections::List<FileSource> m_cFileSources;
	  private Collections::List<ExternalFileSource> m_cExternalFileSources;
	  private Collections::List<MethodSource> m_cMethodSources;
	  private Collections::List<WrapperSource> m_cWrapperSources;
    private Boolean m_bCompileToMemory;
    /// <summary>
    /// Defaults to C# unless a caller changes it.
    /// </summary>
    private EProjectLanguage m_eLanguage = EProjectLanguage.CSharp;

    #endregion

    #region Constructors

    /// <summary>
    /// Only code in this assembly can construct a Project; Solution.AddNewProject is the path that
    /// also sets the Solution backlink and registers the project in Solution.Projects.
    /// </summary>
    internal Project()
    { }

    #endregion

    #region Properties

    /// <summary>
    /// Backlink to the owning solution, set by Solution.AddNewProject; stays null for projects
    /// built directly with new Project().
    /// </summary>
    internal Solution Solution
    {
      get { return this.m_oSolution; }
      set { this.m_oSolution = value; }
    }

    public String Name
    {
      get { return this.m_sName; }
      set { this.m_sName = value; }
    }

    /// <summary>
    /// Each list getter creates an empty list on first read, or after null was assigned, so it
    /// never returns null; assigning a list replaces the stored instance.
    /// </summary>
    public Collections::List<FileSource> FileSources
    {
      get
      {
        if( this.m_cFileSources == null )
        {
          this.m_cFileSources = new Collections::List<FileSource>();
        }

        return this.m_cFileSources;
      }
      set { this.m_cFileSources = value; }
    }

    public Collections::List<ExternalFileSource> ExternalFileSources
    {
      get
      {
        if( this.m_cExternalFileSources == null )
        {
          this.m_cExternalFileSources = new Collections::List<ExternalFileSource>();
        }

        return this.m_cExternalFileSources;
      }
      set { this.m_cExternalFileSources = value; }
    }

    public Collections::List<MethodSource> MethodSources
    {
      get
      {
        if( this.m_cMethodSources == null )
        {
          this.m_cMethodSources = new Collections::List<MethodSource>();
        }

        return this.m_cMethodSources;
      }
      set { this.m_cMethodSources = value; }
    }

    public Collections::List<WrapperSource> WrapperSources
    {
      get
      {
        if( this.m_cWrapperSources == null )
        {
          this.m_cWrapperSources = new Collections::List<WrapperSource>();
        }

        return this.m_cWrapperSources;
      }
      set { this.m_cWrapperSources = value; }
    }

    public Boolean CompileToMemory
    {
      get { return this.m_bCompileToMemory; }
      set { this.m_bCompileToMemory = value; }
    }

    public EProjectLanguage Language
    {
      get { return this.m_eLanguage; }
      set { this.m_eLanguage = value; }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Builds a new array in a fixed order: file sources, then external, method and wrapper
    /// sources. For example, two file sources and one wrapper give [file, file, wrapper]. It
    /// returns an empty array when all lists are empty.
    /// </summary>
    internal SourceBase[] GetSources()
    {
      Collections::List<SourceBase> sources = new Collections::List<SourceBase>();

      sources.AddRange( this.FileSources );
      sources.AddRange( this.ExternalFileSources );
      sources.AddRange( this.MethodSources );
      sources.AddRange( this.WrapperSources );

      return sources.ToArray();
    }

    #endregion
  }
}
