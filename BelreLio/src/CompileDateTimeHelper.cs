using System;
using System.Reflection;

namespace BelreLio
{
  /// <summary>
  /// A helper class for applications and assemblies to obtain their compilation timestamp.
  /// </summary>
  public class CompileDateTimeHelper
  {
    /// <summary>
    /// The date and time that the current Assembly was compiled.
    /// </summary>
    public static DateTime CompilationDateTime
    {
      get
      {
        // The assembly version build is the number of days since Jan 1 2000 and the
        // revision is the number of seconds since midnight divided by 2.
        Version oVersion = AttributesHelper.GetVersion(Assembly.GetExecutingAssembly());
        // The date is built from this library's own version, not the application's. For example,
        // revision 21600 adds 43200 seconds, which is noon on the build day.
        DateTime oCompilationDate = new DateTime(2000, 1, 1)
             .AddDays(oVersion.Build)
             .AddSeconds(oVersion.Revision * 2L);

        return oCompilationDate;
      }
    }
  }
}
