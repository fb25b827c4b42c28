using System;

namespace Obsaro.Util
{
    public static class IOUtils
    {
        /// <summary>
        /// sPath without its leading sBasePath (and the separator after it); sPath unchanged when
        /// it does not start with sBasePath.
        /// </summary>
        public static string SubtractPath(string sPath, string sBasePath)
        {
            if (string.IsNullOrEmpty(sPath) || string.IsNullOrEmpty(sBasePath) ||
                !sPath.StartsWith(sBasePath, StringComparison.OrdinalIgnoreCase))
                return sPath;
            return sPath.Substring(sBasePath.Length).TrimStart('\\', '/');
        }
    }
}
