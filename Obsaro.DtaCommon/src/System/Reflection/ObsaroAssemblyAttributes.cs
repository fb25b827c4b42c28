/*
 * Declares two assembly-level attributes that each keep one version string, given to the
 * constructor and read back through Version.
 */
using System;

namespace System.Reflection
{
    /// <summary>
    /// AllowMultiple keeps its default of false, so an assembly carries at most one of each
    /// attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class M7100FirmwareCompatibilityMinimumIndex : Attribute
    {
        public M7100FirmwareCompatibilityMinimumIndex(string version)
        {
            this.Version = version;
        }

        public string Version { get; }
    }

    [AttributeUsage(AttributeTargets.Assembly, Inherited = false)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class M7100FirmwareCompatibilityMaximumIndex : Attribute
    {
        public M7100FirmwareCompatibilityMaximumIndex(string version)
        {
            this.Version = version;
        }

        public string Version { get; }
    }
}
