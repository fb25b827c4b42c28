using Obsaro.IO;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Permissions;

namespace Obsaro.SFRA6DataModel
{
    public class JavaInstallation
    {
        /// <summary>
        /// s_sProgramFileX86Path
        /// </summary>
        private static string s_sProgramFileX86Path = string.Empty;

        /// <summary>
        /// s_sProgramFilePath
        /// </summary>
        private static string s_sProgramFilePath = string.Empty;

        /// <summary>
        /// m_bIsValid
        /// </summary>
        private bool m_bIsValid;

        /// <summary>
        /// Gets the Version.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Gets the JavaPath.
        /// </summary>
        public string JavaPath { get; set; }

        /// <summary>
        /// Gets the IsValid.
        /// </summary>
        public bool IsValid
        {
            get { return m_bIsValid; }
        }

        /// <summary>
        /// JavaInstallation
        /// </summary>
        /// <param name="sPath"></param>
        public JavaInstallation(string sPath)
        {
            GetProgramFilesPath();

            JavaPath = sPath;

            Version = GetJavaVersion();

            // An install is valid only when the file exists and reports a product version.
            m_bIsValid = Version.Length > 0;
        }

        /// <summary>
        /// GetProgramFilesPath
        /// </summary>
        private static void GetProgramFilesPath()
        {
            // The paths are resolved once and shared by every instance; they are only recomputed
            // while either is still blank.
            if (string.IsNullOrWhiteSpace(s_sProgramFilePath) ||
                string.IsNullOrWhiteSpace(s_sProgramFileX86Path))
            {
                s_sProgramFileX86Path = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                s_sProgramFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                // Some 32 bit systems return an empty x86 folder, so the plain folder is used
                // before the suffix is added.
                if (s_sProgramFileX86Path.Length == 0)
                {
                    //32 bit Windows 10 system from VirtualBox where returned X32 is empty so we will default the x86 program path to the "normal" program path
                    //this is the final path then:
                    //\Program Files\Java\jre7\bin\javaw.exe
                    s_sProgramFileX86Path = s_sProgramFilePath;
                }

                //sProgramFilePath returns "Program Files (x86)" so shorten the name
                s_sProgramFilePath = s_sProgramFilePath.Replace(" (x86)", "");
                // Under a 32 bit process ProgramFiles can come back as the x86 folder, so both
                // casings of the suffix are stripped to get the native folder.
                s_sProgramFilePath = s_sProgramFilePath.Replace(" (X86)", "");

                // The x86 path always ends up with the suffix, which is what GetJavaVersion looks
                // for to tag a version as x86.
                if (!s_sProgramFileX86Path.ToUpper().Contains(" (X86)"))
                {
                    s_sProgramFileX86Path += " (x86)";
                }
            }
        }

        /// <summary>
        /// GetDefaultInstallation
        /// </summary>
        /// <param name="sCurrentJrePath"></param>
        /// <returns></returns>
        public static string GetDefaultInstallation(string sCurrentJrePath)
        {
            if (IsValidInstall(sCurrentJrePath))
            {
                return sCurrentJrePath;
            }

            List<JavaInstallation> cJavaInstallations = GetInstallations(sCurrentJrePath);

            if (cJavaInstallations.Count > 0)
            {
                // The first entry is the preferred one because of the search order in
                // GetInstallations.
                return cJavaInstallations[0].JavaPath;
            }

            return string.Empty;
        }

        /// <summary>
        /// IsValidInstall
        /// </summary>
        /// <param name="sJavaPath"></param>
        /// <returns></returns>
        public static bool IsValidInstall(string sJavaPath)
        {
            return !string.IsNullOrWhiteSpace(sJavaPath) && System.IO.File.Exists(sJavaPath);
        }

        /// <summary>
        /// GetInstallations
        /// </summary>
        /// <param name="sCurrentJrePath"></param>
        /// <returns></returns>
        public static List<JavaInstallation> GetInstallations(string sCurrentJrePath)
        {
            List<JavaInstallation> cJavaInstallations = new List<JavaInstallation>();

            //look for the "Oracle" installation in the paths where programs are installed
            JavaInstallation oInstallation = null;

            string sOraclePathRoot = System.IO.Path.Combine("ProgramData", "Oracle", "Java", "javapath");

            string PATH = Environment.GetEnvironmentVariable("PATH");
            // PATH is assumed present; a missing variable would throw on Split.
            foreach (string sPath in PATH.Split(';'))
            {
                if (sPath.Contains(sOraclePathRoot))
                {
                    string sJavaw = System.IO.Path.Combine(sPath, "javaw.exe");

                    oInstallation = new JavaInstallation(sJavaw);
                    if (oInstallation.IsValid)
                    {
                        // Installations are deduplicated by version string, so the first path
                        // found for a version wins.
                        if (cJavaInstallations.Find(x => x.Version == oInstallation.Version) == null)
                        {
                            cJavaInstallations.Add(oInstallation);
                        }
                    }
                }
            }

            //look for the stored java path
            oInstallation = new JavaInstallation(sCurrentJrePath);
            // The stored path comes after the PATH entries, so a matching PATH version keeps its
            // own path instead.
            if (oInstallation.IsValid && cJavaInstallations.Find(x => x.Version == oInstallation.Version) == null)
            {
                cJavaInstallations.Add(oInstallation);
            }

            //look for "Normal" paths for java installations
            //look first at the x86 path because if both exist we will want to use the version that supports our 32 bit app (x86)
            for (int i = 7; i >= 6; i--)
            {
                for (int k = 0; k < 2; k++)
                {
                    string sPath;

                    sPath = k == 0 ? s_sProgramFileX86Path : s_sProgramFilePath;

                    string sJavaw = System.IO.Path.Combine(sPath,
                        string.Format("java\\jre{0}\\bin\\javaw.exe", i));

                    oInstallation = new JavaInstallation(sJavaw);
                    if (oInstallation.IsValid)
                    {
                        //installations that the path lookup has already found should not be added a second time
                        if (cJavaInstallations.Find(x => x.Version == oInstallation.Version) == null)
                        {
                            cJavaInstallations.Add(oInstallation);
                        }
                    }
                }
            }

            return cJavaInstallations;
        }

        /// <summary>
        /// GetJavaVersion
        /// </summary>
        /// <returns></returns>
        private string GetJavaVersion()
        {
            string sVersion = string.Empty;

            if (IsValidInstall(JavaPath))
            {
                FileVersionInfo oInfo = FileVersionInfo.GetVersionInfo(this.JavaPath);
                if (oInfo != null && !string.IsNullOrWhiteSpace(oInfo.ProductVersion))
                {
                    // The x86 tag makes a 32 bit and a 64 bit runtime of the same product version
                    // distinct, so the version checks below keep both.
                    string sPath = JavaPath.Contains(s_sProgramFileX86Path) ? " [x86]" : string.Empty;

                    sVersion = String.Format("{0}{1}", oInfo.ProductVersion, sPath);
                }
            }

            return sVersion;
        }
    }
}
