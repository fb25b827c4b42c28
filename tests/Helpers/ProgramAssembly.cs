using System.Reflection;
using System.Runtime.CompilerServices;
using BelreLio;

namespace System.Runtime.CompilerServices
{
    /// <summary>The compiler's module-initializer marker, which net48 does not define.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace SFRA.Tests.Helpers
{
    /// <summary>
    /// AttributesHelper reads the entry assembly's attributes (configuration, copyright, version).
    /// When a user runs the program that is SFRA.exe; under the test host it would be the host. So
    /// before any test runs, AttributesHelper is pointed at SFRA.exe, and the tests read the
    /// program's own attributes.
    /// </summary>
    internal static class ProgramAssembly
    {
        [ModuleInitializer]
        internal static void UseProgramAttributes()
        {
            typeof(AttributesHelper).GetField("s_oAssembly", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, typeof(AttributesHelper).Assembly);
        }
    }
}
