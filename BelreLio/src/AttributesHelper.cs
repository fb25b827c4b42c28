using System;
using System.Reflection;

namespace BelreLio
{
  /// <summary>
  /// A helper class that provides access to the AssemblyInfo attribute information.
  /// </summary>
  public class AttributesHelper
  {
    /// <summary>
    /// <para>The entry assembly of the running application, or null if there's
    /// no application (for example, inside a DllMain call).</para>
    /// <para>Note that this is the entry assembly for the process as a whole,
    /// not for the current AppDomain.</para>
    /// </summary>
    private static readonly Assembly s_oAssembly;

    /// <summary>
    /// Initializes s_oAssembly with the entry assembly.
    /// </summary>
    static AttributesHelper()
    {
      // The entry assembly is read once, here. GetEntryAssembly returns null when there is no
      // managed entry point, so every member below either checks HasAssembly or passes null to a
      // helper that returns null.
      s_oAssembly = Assembly.GetEntryAssembly();
    }

    /// <summary>
    /// True if there's a valid application assembly.
    /// </summary>
    public static bool HasAssembly
    {
      get
      {
        return (s_oAssembly != null);
      }
    }

    /// <summary>
    /// True if this application is a "beta", as marked in the application assembly.
    /// </summary>
    public static bool IsBeta
    {
      get
      {
        return TestConfig("beta");
      }
    }

    /// <summary>
    /// True if this application is an "alpha", as marked in the application assembly.
    /// </summary>
    public static bool IsAlpha
    {
      get
      {
        return TestConfig("alpha");
      }
    }

    /// <summary>
    /// The version specified in the AssemblyVersionAttribute.
    /// </summary>
    public static Version Version
    {
      get
      {
        return GetVersion(s_oAssembly);
      }
    }

    /// <summary>
    /// The version string (e.g. "A.B.C.DDDD")
    /// </summary>
    public static string VersionString
    {
      get
      {
        return Version?.ToString(3) + String.Format(".{0:0000}", Version?.Revision);
      }
    }

    /// <summary>
    /// <para>This is the longer version of the application's edition name.</para>
    /// <para>There is no default implementation of this property.  Programs that
    /// want to use this information are responsible for setting it in a manner
    /// appropriate for the application run-time environment.</para>
    /// </summary>
    public static string EditionLongText { get; set; }

    /// <summary>
    /// <para>This is the shorter version of the application's edition name.</para>
    /// <para>There is no default implementation of this property.  Programs that
    /// want to use this information are responsible for setting it in a manner
    /// appropriate for the application run-time environment.</para>
    /// </summary>
    public static string EditionShortText { get; set; }

    /// <summary>
    /// This is suitable text explaining when and how this beta software expires.
    /// </summary>
    public static string ExpirationText { get; set; }

    /// <summary>
    /// Returns an instance of the specified attribute class at the Assembly
    /// level. Will return null if this attribute is not at Assembly level.
    /// </summary>
    /// <typeparam name="T">The attribute type to retrieve.</typeparam>
    /// <returns></returns>
    public static T GetAttribute<T>() where T : Attribute
    {
      return GetAttribute<T>(s_oAssembly);
    }

    /// <summary>
    /// Returns an instance of the specified attribute class at the assembly
    /// level. Will return null if attribute is not at assembly level.
    /// </summary>
    /// <typeparam name="T">The attribute type to retrieve.</typeparam>
    /// <param name="oAssembly">The application's entry assembly.</param>
    /// <returns></returns>
    public static T GetAttribute<T>(Assembly oAssembly) where T : Attribute
    {
      if (oAssembly == null)
      {
        return null;
      }
      else
      {
        // GetCustomAttribute returns null when the attribute is absent, so callers of this method
        // must check for null.
        return (T)Attribute.GetCustomAttribute(oAssembly, typeof(T));
      }
    }

    /// <summary>
    /// Get the version from an assembly.
    /// </summary>
    /// <param name="oAssembly">The application assembly.</param>
    /// <returns></returns>
    public static Version GetVersion(Assembly oAssembly)
    {
      if (oAssembly == null)
      {
        return null;
      }
      else
      {
        return oAssembly.GetName().Version;
      }
    }

    /// <summary>
    /// Returns the string value of the application configuration.
    /// </summary>
    public static string Config
    {
      get
      {
        // This needs an entry assembly that carries an AssemblyConfigurationAttribute. Without
        // one, the Configuration access dereferences null and throws.
        return GetAttribute<AssemblyConfigurationAttribute>().Configuration;
      }
    }

    /// <summary>
    /// Tests the application configuration for the specified keyword.
    /// </summary>
    /// <param name="s"></param>
    /// <returns>True if the specified keyword was found in the configuration string.</returns>
    private static bool TestConfig(string s)
    {
      // The HasAssembly guard keeps IsBeta and IsAlpha false in hosts with no entry assembly,
      // before Config is touched.
      if (!HasAssembly)
      {
        return false;
      }
      else
      {
        // This is a case-insensitive substring test, so "alpha" matches anywhere in the
        // configuration string, for example inside "Debug-Alpha2".
        return Config.IndexOf(s, StringComparison.CurrentCultureIgnoreCase) >= 0;
      }
    }
  }
}
