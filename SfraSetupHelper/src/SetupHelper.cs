/*
 * Runs as a custom install step: once the base install has finished, it copies three known
 * subfolders from the folder given by the "Targ1" parameter to the folder given by "Targ2". It
 * then installs three USB driver INF files from the copied "USB Drivers" folder and unpacks the
 * ".help" zip archives in the copied Documentation folder. Any exception from these tasks is shown
 * in a message box rather than rethrown, so Install itself does not fail. CopyDirectory recurses
 * through subfolders and records the source files it skips in a shared collection.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using Obsaro.Util;
using System.Windows.Forms;
using System.IO.Compression;

namespace SfraSetupHelper
{
    /// <summary>
    /// RunInstaller(true) lets the installer tooling find this class and call its Install override.
    /// </summary>
    [RunInstaller(true)]
    public class SetupHelper : Installer
    {
        private Container components;

        public SetupHelper()
        {
            // InitializeComponent() is required for designer support.
            InitializeComponent();
        }

        public override void Install(IDictionary oSavedState)
        {
            // The base install runs first, so the custom tasks start only after the installers it
            // runs have succeeded.
            base.Install(oSavedState);

            try
            {
                DoSetupTasks();
            }
            catch (Exception e)
            {
                // Swallowing the exception here means a failed copy, driver install or extraction
                // only informs the user and does not roll back the setup.
                MessageBox.Show("Problem while running setup: \n" + e.Message, "Setup", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void DoSetupTasks()
        {
            var aReturnSkippedFileList = new StringCollection();
            // Both folder parameters are cleaned by RemoveExtraChars before they are combined into
            // paths.
            var sSourceFolder = RemoveExtraChars(Context.Parameters["Targ1"]);
            var sTargetFolder = RemoveExtraChars(Context.Parameters["Targ2"]);

            // Only these subfolders are copied, and any of them missing from the source is skipped
            // by the Exists check below.
            string[] afolder_names = {"Documentation", "Support DotNet File", "USB Drivers"};

            foreach (var sSourceSubFolderName in afolder_names)
            {
                var sSourceSubFolder = Path.Combine(sSourceFolder, sSourceSubFolderName);
                var sTargetSubFolder = Path.Combine(sTargetFolder, sSourceSubFolderName);

                if (Directory.Exists(sSourceSubFolder))
                {
                    CopyDirectory(sSourceSubFolder, sTargetSubFolder, true, aReturnSkippedFileList);
                }
            }

            // Return values are ignored, so a missing or failed driver does not stop the remaining
            // steps.
            InstallUSBDriver(sTargetFolder, @"M5400", "slabvcp.inf");
            InstallUSBDriver(sTargetFolder, @"M5500", "ftdibus.inf");
            InstallUSBDriver(sTargetFolder, @"M5500", "ftdiport.inf");
            var sDocsFolder = Path.Combine(sTargetFolder, "Documentation");

            // Matches ".help" anywhere in the full path, so "Guide.help.zip" qualifies; if
            // Documentation does not exist, the enumeration throws and Install's catch reports it.
            var aHelpZipFiles = Directory
                .EnumerateFiles(sDocsFolder, $"*.zip", SearchOption.TopDirectoryOnly)
                .Where(x=>x.Contains(".help"))
                .ToList();

            foreach (var sHelpZipFile in aHelpZipFiles)
            {

                var sFileName = Path.GetFileNameWithoutExtension(sHelpZipFile);
                if (!string.IsNullOrWhiteSpace(sFileName))
                {
                    var sHelpFolder = sDocsFolder;
                    // For "Guide.help.zip" the name is "Guide.help", and extraction is skipped
                    // when Documentation\Guide.help already exists; everything is extracted
                    // straight into Documentation.
                    if (!Directory.Exists(Path.Combine(sDocsFolder, sFileName)))
                    {
                        ZipFile.ExtractToDirectory(sHelpZipFile, sHelpFolder);
                    }
                }
            }
        }

        //M5400, slabvcp.inf
        //M5500, ftdibus.inf
        //M5500, ftdiport.inf
        private bool InstallUSBDriver(string sHomeFolder, string sUSBDriverFolder, string sInfFile)
        {
            // Builds a path such as Target\USB Drivers\M5500\ftdibus.inf.
            var infFilePath = Path.Combine(Path.Combine(Path.Combine(sHomeFolder, "USB Drivers"), sUSBDriverFolder), sInfFile);
            var bSuccess = File.Exists(infFilePath);
            
            if (bSuccess)
            {
                bSuccess = DeviceDriverHelper.SetupDriver(infFilePath);
                if (!bSuccess)
                {
                    // A new Win32Exception takes the last Win32 error code, so its message
                    // describes the failure of the preceding native call.
                    Console.WriteLine(new Win32Exception().Message);
                }
            }
            else
            {
                MessageBox.Show(sUSBDriverFolder+" USB driver not found: \n" + infFilePath, "Setup", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            return bSuccess;
        }

        /// <summary>
        /// Null or empty input is returned unchanged. For "C:\Apps\\", the trailing spaces are
        /// trimmed first, the search from index 1 finds the double backslash at 7, and Remove(8)
        /// leaves "C:\Apps\".
        /// </summary>
        private string RemoveExtraChars(string sSrcArg)
        {
            if (!string.IsNullOrEmpty(sSrcArg))
            {
                // Remove end spaces
                sSrcArg = sSrcArg.TrimEnd(' ');

                // Cut off at the first double backslash after a leading network share prefix, keeping one backslash.
                var index = sSrcArg.IndexOf(@"\\", 1, StringComparison.Ordinal);
                if (index != -1)
                {
                    sSrcArg = sSrcArg.Remove(index + 1);
                }
            }


            return sSrcArg;
        }


        /// <summary>
        /// Disposes the designer container created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// Overwrite true = only if newer
        public  void CopyDirectory(string sSrc, string sDst, bool bOnlyIfNewer,
            StringCollection cSkipped)
        {
            // An empty sDst throws here; appending the separator lets later code join names by
            // plain concatenation.
            if (sDst[sDst.Length - 1] != Path.DirectorySeparatorChar)
            {
                sDst += Path.DirectorySeparatorChar;
            }

            if (!Directory.Exists(sDst))
            {
                Directory.CreateDirectory(sDst);
            }

            // Returns both files and directories, and directories are handled by recursing with
            // the same skip collection.
            var aFileEntries = Directory.GetFileSystemEntries(sSrc);
            foreach (var sFileEntry in aFileEntries)
            {
                if (Directory.Exists(sFileEntry))
                {
                    CopyDirectory(sFileEntry, sDst + Path.GetFileName(sFileEntry), bOnlyIfNewer, cSkipped);
                }
                else
                {
                    var sTargetFile = sDst + Path.GetFileName(sFileEntry);
                    if (bOnlyIfNewer && File.Exists(sTargetFile))
                    {
                        // Creation times are compared, not last-write times. A source created at
                        // the same instant as the target or earlier is skipped and its path is
                        // recorded.
                        var dtSourceCreatedUtc = File.GetCreationTimeUtc(sFileEntry);
                        var dtTargetCreatedUtc = File.GetCreationTimeUtc(sTargetFile);
                        if (dtSourceCreatedUtc <= dtTargetCreatedUtc)
                        {
                            cSkipped.Add(sFileEntry);
                            continue;
                        }
                    }

                    // Any failure while copying a single file is caught and ignored, and the loop
                    // moves on to the next entry.
                    try
                    {
                        if (File.Exists(sTargetFile))
                        {
                            // Clearing the attributes removes a read-only flag, so that File.Copy
                            // with overwrite does not throw.
                            File.SetAttributes(sTargetFile,
                                FileAttributes.Normal); // overwriting read only files caused an exception
                        }

                        File.Copy(sFileEntry, sTargetFile, true);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Get the product folder below the current user's personal documents folder.
        /// </summary>
        /// <param name="sCompanyName">Company used, if undefined, no company</param>
        /// <param name="sProductName">Composed of major.minor version in most cases</param>
        /// <returns>Path to the folder to use</returns>
        public static string GetPersonalFolder(string sCompanyName, string sProductName)
        {
            // Gives Documents\sCompanyName\sProductName; Path.Combine throws if either name is
            // null.
            var personalFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var companyFolder = Path.Combine(personalFolder,sCompanyName);
            var productFolder = Path.Combine(companyFolder, sProductName);
            
            return productFolder;
        }

        #region Designer Methods

        /// <summary>
        /// The container made here is the one released in Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion //Component Designer Methods
    }
}
