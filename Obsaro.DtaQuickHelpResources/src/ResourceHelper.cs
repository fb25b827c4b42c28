/*
 * Provides one shared ResourceManager for the HelpText resources embedded in this assembly.
 */
using System.Reflection;
using System.Resources;

namespace Obsaro.DtaQuickHelpResources
{
    public static class ResourceHelper
    {
        /// <summary>
        /// Lookups throw MissingManifestResourceException if this base name doesn't match the
        /// embedded resource.
        /// </summary>
        public static ResourceManager ResourceManger
            = new ResourceManager("Obsaro.DtaQuickHelpResources.Resources.HelpText", Assembly.GetExecutingAssembly());
    }
}
