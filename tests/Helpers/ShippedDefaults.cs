using System;
using System.IO;
using System.Windows.Forms;

namespace SFRA.Tests.Helpers
{
    /// <summary>
    /// Dta copies "..\default" beside the running exe into the common data folder. Under the test
    /// host the running exe is the host, so the shipped folder (copied beside the tests' bin) is laid
    /// beside the host as well, once, before a test builds a Dta.
    /// </summary>
    public static class ShippedDefaults
    {
        private static readonly Lazy<bool> s_oLaid = new Lazy<bool>(() =>
        {
            string sHostDefault = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "..", "default"));
            string sShipped = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "default"));
            foreach (string sFile in Directory.GetFiles(sShipped, "*", SearchOption.AllDirectories))
            {
                string sTarget = Path.Combine(sHostDefault, sFile.Substring(sShipped.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(sTarget));
                File.Copy(sFile, sTarget, true);
            }
            return true;
        });

        public static void LayBesideHost() => _ = s_oLaid.Value;
    }
}
