/*
 * Runs the setup helper's Install action against a throwaway media tree and checks the copied
 * result. The test creates three USB driver .inf files and a Documentation folder holding a zipped
 * index.html. It passes the media and target paths as the Targ1 and Targ2 parameters and then
 * looks in the target. The .inf files hold only a stub section, so the test asserts only that they
 * were copied, not that any driver was installed.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.IO.Compression;
using Xunit;

namespace SFRA.Tests.SetupHelper
{
    public class SetupHelperTests
    {
        [Fact]
        public void InstallCopiesTheMediaFoldersTriesTheDriversAndUnpacksTheHelp()
        {
            string sRoot = Path.Combine(Path.GetTempPath(), "sfra-setup-" + Guid.NewGuid().ToString("N"));
            string sMedia = Path.Combine(sRoot, "media"), sTarget = Path.Combine(sRoot, "target");
            Directory.CreateDirectory(Path.Combine(sMedia, "Documentation"));
            foreach (string s in new[] { "M5400/slabvcp.inf", "M5500/ftdibus.inf", "M5500/ftdiport.inf" })
            {
                string sInf = Path.Combine(sMedia, "USB Drivers", s);
                Directory.CreateDirectory(Path.GetDirectoryName(sInf));
                File.WriteAllText(sInf, "[Version]");
            }
            string sZipSource = Path.Combine(sRoot, "zipsrc");
            Directory.CreateDirectory(sZipSource);
            File.WriteAllText(Path.Combine(sZipSource, "index.html"), "help");
            // The help archive is built from a folder containing one index.html whose text is
            // "help".
            ZipFile.CreateFromDirectory(sZipSource, Path.Combine(sMedia, "Documentation", "sfra.help.zip"));
            try
            {
                var oHelper = new SfraSetupHelper.SetupHelper();
                // The installer host hands the custom action's arguments on as Context.Parameters.
                oHelper.Context = new InstallContext(null, new[] { "Targ1=" + sMedia + " ", "Targ2=" + sTarget });
                oHelper.Install(new Hashtable());

                Assert.True(File.Exists(Path.Combine(sTarget, "USB Drivers", "M5500", "ftdiport.inf")));
                // The archive is expected to be unpacked into the target's Documentation folder
                // rather than copied as a zip.
                Assert.Equal("help", File.ReadAllText(Path.Combine(sTarget, "Documentation", "index.html")));
            }
            finally { Directory.Delete(sRoot, true); }
        }
    }
}
