using System;
using System.IO;
using System.Windows.Forms;
using CysaRo.LocalizedStrings;

namespace Obsaro.Util
{
    /// <summary>
    /// The user's own folders (Documents\Company\Product\...) and file name helpers.
    /// </summary>
    public static class FileHelper
    {
        private static string s_sDefaultPersonalAutosaveFolder;

        /// <summary>
        /// Documents\&lt;CompanyName&gt;\&lt;ProductName&gt;.
        /// </summary>
        public static string DefaultPersonalFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    Path.Combine(Application.CompanyName, Application.ProductName));
            }
        }

        public static string DefaultPersonalDataFolder
        {
            get { return Path.Combine(DefaultPersonalFolder, "data"); }
        }

        public static string DefaultPersonalLogsFolder
        {
            get { return Path.Combine(DefaultPersonalFolder, "logs"); }
        }

        public static string DefaultPersonalImportLogsFolder
        {
            get { return Path.Combine(DefaultPersonalLogsFolder, "import"); }
        }

        /// <summary>
        /// Set by the application at start (its name is localized); until then a folder under the
        /// personal folder.
        /// </summary>
        public static string DefaultPersonalAutosaveFolder
        {
            get { return s_sDefaultPersonalAutosaveFolder ?? Path.Combine(DefaultPersonalFolder, "autosave"); }
            set { s_sDefaultPersonalAutosaveFolder = value; }
        }

        /// <summary>
        /// Replaces each character that a file name cannot hold with '_'.
        /// </summary>
        public static string MakeValidFileName(string sName)
        {
            char[] acName = sName.ToCharArray();
            char[] acInvalid = Path.GetInvalidFileNameChars();
            for (int i = 0; i < acName.Length; i++)
            {
                if (Array.IndexOf(acInvalid, acName[i]) >= 0 || acName[i] == '\\' || acName[i] == '/')
                    acName[i] = '_';
            }
            return new string(acName);
        }

        /// <summary>
        /// The first free name "Copy of X", then "Copy (2) of X", ... in the folder of sFilename.
        /// </summary>
        public static string CreateCopyFilename(string sFilename)
        {
            string sFolder = Path.GetDirectoryName(sFilename) ?? string.Empty;
            string sName = Path.GetFileName(sFilename);
            string sCopy = Path.Combine(sFolder, SR.File_CopyOf(sName));
            for (int i = 2; File.Exists(sCopy) || Directory.Exists(sCopy); i++)
            {
                sCopy = Path.Combine(sFolder, SR.File_CopyNOf(i, sName));
            }
            return sCopy;
        }
    }
}
