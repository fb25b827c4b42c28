namespace Obsaro.FormulaEngine.Code
{
  using System;
  using IO = System.IO;
  using Collections = System.Collections.Generic;
  using Xml = System.Xml.Serialization;

  [Serializable]
  public class Solution
  {
    #region Fields

    private String m_sName;
    private Collections::List<Project> m_cProjects;
    private Collections::List<AssemblyReference> m_cReferences;
    private String m_sRootFolder;
    private String m_sDefaultReferencedAssembliesFolder;

    #endregion

    #region Properties

    public String Name
    {
      get { return this.m_sName; }
      set { this.m_sName = value; }
    }

    public Collections::List<Project> Projects
    {
      get
      {
        if( this.m_cProjects == null )
        {
          this.m_cProjects = new Collections::List<Project>();
        }

        return this.m_cProjects;
      }
      set { this.m_cProjects = value; }
    }

    public Collections::List<AssemblyReference> References
    {
      get
      {
        if( this.m_cReferences == null )
        {
          this.m_cReferences = new Collections::List<AssemblyReference>();
        }

        return this.m_cReferences;
      }
      set { this.m_cReferences = value; }
    }

    /// <summary>
    /// The setter throws on null; the trailing backslash lets callers join paths by plain
    /// concatenation, e.g. "C:\\root" + "lib.dll" gives "C:\\root\\lib.dll".
    /// </summary>
    public String RootFolder
    {
      get { return this.m_sRootFolder; }
      set
      {
        // always add trailing slash so we don't have to constantly do it
        // elsewhere...also makes concat easier.
        if( value.EndsWith( "\\" ) == true )
        {
          this.m_sRootFolder = value;
        }
        else
        {
          this.m_sRootFolder = value + "\\";
        }
      }
    }

    public String DefaultReferencedAssembliesFolder
    {
      get { return this.m_sDefaultReferencedAssembliesFolder; }
      set
      {
        // always add trailing slash so we don't have to constantly do it
        // elsewhere...also makes concat easier.
        if( value.EndsWith( "\\" ) == true )
        {
          this.m_sDefaultReferencedAssembliesFolder = value;
        }
        else
        {
          this.m_sDefaultReferencedAssembliesFolder = value + "\\";
        }
      }
    }

    #endregion

    #region Methods

    public Project AddNewProject( String name )
    {
      Project project = new Project();

      // The back-reference is needed so project parts can reach solution-level folders and
      // references.
      project.Solution = this; // hack to get references to work properly.

      project.Name = name;
      this.Projects.Add( project );

      return project;
    }

    /// <summary>
    /// Resolution order: relative to root, rooted path, found in the default folder, otherwise kept
    /// bare for the compiler's own search. Duplicates are dropped and first-seen order kept.
    /// </summary>
    public Collections::List<String> GetResolvedReferences()
    {
      var assemblyNames = new Collections::HashSet< String >();
      var resolvedList = new Collections::List<String>();

      foreach( AssemblyReference reference in this.References )
      {
        if( reference.LocationIsRelativeToRoot == true )
        {
          String resolvedFilename = this.RootFolder + reference.Location;

          if( assemblyNames.Contains( resolvedFilename ) == false )
          {
            assemblyNames.Add( resolvedFilename );
            resolvedList.Add( resolvedFilename );
          }

          continue;
        }

        // since its not, is it a path? if it is, add it and move on.
        if( IO::Path.IsPathRooted( reference.Location ) == true )
        {
          if( assemblyNames.Contains( reference.Location ) == false )
          {
            assemblyNames.Add( reference.Location );
            resolvedList.Add( reference.Location );
          }

          continue;
        }

        // ok, this is just a partial reference that will use the
        // default assemblies folder to search for it.
        String defaultPath = IO::Path.Combine( this.DefaultReferencedAssembliesFolder, reference.Location );

        if( IO::File.Exists( defaultPath ) == true )
        {
          if( assemblyNames.Contains( defaultPath ) == false )
          {
            assemblyNames.Add( defaultPath );
            resolvedList.Add( defaultPath );
          }

          continue;
        }

        // ok, we don't have a full path...it wasn't relative to the
        // project, nor was it a true full path...and...just not found
        // in the default search path.
        //
        // at this point I say leave as is and hope they can be found.
        if( assemblyNames.Contains( reference.Location ) == false )
        {
          assemblyNames.Add( reference.Location );
          resolvedList.Add( reference.Location );
        }
      }

      // want to add the wrappers to the list as well.
      foreach( var project in this.Projects )
      {
        foreach( var wrapper in project.WrapperSources )
        {
          if( wrapper.AssemblyReference.LocationIsRelativeToRoot == true )
          {
            String resolvedFilename = this.RootFolder + wrapper.AssemblyReference.Location;

            if( assemblyNames.Contains( resolvedFilename ) == false )
            {
              assemblyNames.Add( resolvedFilename );
              resolvedList.Add( resolvedFilename );
            }
          }
          else
          {
            if( assemblyNames.Contains( wrapper.AssemblyReference.Location ) == false )
            {
              assemblyNames.Add( wrapper.AssemblyReference.Location );
              resolvedList.Add( wrapper.AssemblyReference.Location );
            }
          }
        }
      }
      return resolvedList;
    }

    /// <summary>
    /// A substring match on the location, so "Calc" finds "Syncfusion.Calculate.dll"; the first
    /// match wins and null means none was found.
    /// </summary>
    public String FindReference( String assemblyName )
    {
      // okay, look through the references first.
      // really...just look for the first one and return it.
      foreach( var reference in this.References )
      {
        if( reference.Location.Contains( assemblyName ) == true )
        {
          if( reference.LocationIsRelativeToRoot == true )
          {
            return this.RootFolder + reference.Location;
          }

          return reference.Location;
        }
      }

      // hmm...okay, not in the references...try the wrappers?
      foreach( var project in this.Projects )
      {
        foreach( var wrapper in project.WrapperSources )
        {
          if( wrapper.AssemblyReference.Location.Contains( assemblyName ) == true )
          {
            if( wrapper.AssemblyReference.LocationIsRelativeToRoot == true )
            {
              return this.RootFolder + wrapper.AssemblyReference.Location;
            }

            return wrapper.AssemblyReference.Location;
          }
        }
      }

      return null;
    }

    #endregion
  }
}
