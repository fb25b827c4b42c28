/*
 * Compiles each project of a solution, in order, into a temporary folder for that solution and
 * collects the results. Before the first compile in a domain, it removes leftover solution folders
 * whose lock.txt is missing, unreadable as a positive number, or names a process that is not
 * running. Each new solution folder receives a lock.txt holding the current process id.
 * Successfully built project assemblies are appended to the reference list, so that later projects
 * can use them; a failed project does not stop the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.CodeDom.Compiler;
using System.Diagnostics;

using Microsoft.CSharp;
using Obsaro.FormulaEngine.Code;

namespace Obsaro.FormulaEngine.Compiler
{
    [Serializable]
    public class SolutionCompiler
    {
        internal SolutionCompiler()
        { }

        /// <summary>
        /// Built once from the TMP environment variable, adding exactly one backslash; TMP set to
        /// X:\Temp or X:\Temp\ both give X:\Temp\Obsaro.FormulaEngine\.
        /// </summary>
        internal static String TempFolder
        {
            get {
                if (m_sTempFolder == null)
                {
                    m_sTempFolder = Environment.GetEnvironmentVariable("TMP");
                    if (m_sTempFolder.EndsWith("\\"))
                    {
                        m_sTempFolder += "Obsaro.FormulaEngine\\";
                    }
                    else
                    {
                        m_sTempFolder += "\\Obsaro.FormulaEngine\\";
                    }
                }
                return m_sTempFolder; 
            }
        }

        private static String m_sTempFolder = null;

        public CompiledSolution Result;

        public CompilerResult Compile(Code.Solution solution, out CompiledSolution compiledSolution)
        {
            // A null solution gives null for both the returned result and compiledSolution.
            if (solution == null)
            {
                compiledSolution = null;
                return null;
            }

            String solutionFolder = InitializeSolutionFolder(solution);
            CompilerResult retVal = new CompilerResult();
            compiledSolution = new CompiledSolution();
            compiledSolution.Source = solution;
            compiledSolution.TargetFolder = solutionFolder;

            retVal.Source = solution;

            // Output locations are appended to this list as projects succeed, so project n
            // compiles against every earlier project that built.
            List<String> references = solution.GetResolvedReferences();

            ProjectCompiler projectCompiler = new ProjectCompiler();

            foreach (Code.Project project in solution.Projects)
            {
                CompiledProject compiled = projectCompiler.Compile(references, solutionFolder, project);
                compiledSolution.CompiledProjects.Add(compiled);
                // Errors are gathered project by project, and CompilerResult.Result turns to Error
                // as soon as any project has reported one.
                retVal.Errors.AddRange(compiled.CompilerErrors);

                if (compiled.CompilerErrors.Count == 0)
                {
                    references.Add(compiled.CompiledCode.CompiledAssembly.Location);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Checks each subfolder of TempFolder. A folder without lock.txt is deleted, and so is one
        /// whose lock.txt holds a non-positive or unparsable id, which TryParse turns into 0, or
        /// the id of a process that is not running. Example: a lock.txt holding 4242 while no
        /// process 4242 exists removes the folder. Any exception ends the whole cleanup and is only
        /// traced.
        /// </summary>
        private static void CleanupTempFolder()
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(TempFolder);
                if (!directoryInfo.Exists)
                {
                    return;
                }

                DirectoryInfo[] directoryInfos = directoryInfo.GetDirectories();

                foreach (DirectoryInfo di in directoryInfos)
                {
                    FileInfo[] files = di.GetFiles("lock.txt");
                    if (files.Length != 1)
                    {
                        di.Delete(true);
                    }
                    else
                    {
                        int lockedBy = -1;
                        int.TryParse(File.ReadAllText(files[0].FullName), out lockedBy);
                        var processes = from p in Process.GetProcesses().AsEnumerable()
                                        where p.Id == lockedBy
                                        select p;

                        if (lockedBy <= 0 || processes.Count() == 0)
                        {
                            di.Delete(true);
                        }
                    }
                }
            }
            catch (Exception e)
            {

                Trace.WriteLine("Exception occured while attempting to cleanup temporary files.");
                Trace.WriteLine(e);
            }
        }
        
        /// <summary>
        /// This flag is static, so cleanup runs at most once per application domain, and each
        /// recycled shadow domain cleans again.
        /// </summary>
        static bool _tempFolderCleanedUp = false;

        /// <summary>
        /// Initialize output folder
        /// We need folder name where temporary outputs 
        /// will be dropped in same shadow AppDomain
        /// to avoid double napespace and classnames
        /// due to differences between Client AppDomain
        /// and Shadow Appdomain
        /// </summary>
        /// <param name="solution">Solution created in client AppDomain</param>
        /// <returns>Complete Path to folder that will hold temporary files needed during dynamic code creation</returns>
        private static String InitializeSolutionFolder(Solution solution)
        {
            if (!_tempFolderCleanedUp)
            {
                CleanupTempFolder();
                _tempFolderCleanedUp = true;
            }

            String solutionFolder;
            DirectoryInfo directoryInfo;
            int nAttempt = 0;
            int processId = Process.GetCurrentProcess().Id;

            // Tries instance0, instance1 and so on. A missing folder is used as is. An existing
            // folder locked by this process, or one without lock.txt, is deleted and reused. A
            // folder locked by another process, or one whose deletion fails, moves the search to
            // the next index. Example: if instance0 is locked by process 900 and instance1 does
            // not exist, the result ends in _instance1\.
            while (true)
            {
                if (String.IsNullOrEmpty(solution.Name))
                {
                    solutionFolder =
                        TempFolder + "Solution_" + DateTime.Now.Ticks.ToString() + "_instance" + nAttempt.ToString() + "\\";
                }
                else
                {
                    solutionFolder =
                        TempFolder + "Solution_" + solution.Name + "_instance" + nAttempt.ToString() + "\\";
                }
                directoryInfo = new DirectoryInfo(solutionFolder);

                if (!directoryInfo.Exists)
                {
                    break;
                }

                int lockedBy = processId;
                
                if (File.Exists(Path.Combine(solutionFolder, "lock.txt")))
                {
                    int.TryParse(File.ReadAllText(Path.Combine(solutionFolder, "lock.txt")), out lockedBy);
                }

                if (lockedBy == processId)
                {
                    try
                    {
                        directoryInfo.Delete(true);
                    }
                    catch (Exception)
                    {
                        nAttempt++;
                        continue;
                    }
                    break;
                }

                nAttempt++;
            }

            // lock.txt is written right after the folder is created, so that cleanup and other
            // processes treat the folder as owned by this process.
            directoryInfo.Create();
            StreamWriter sw = File.CreateText(Path.Combine(solutionFolder, "lock.txt"));
            sw.Write(processId);
            sw.Close();

            return solutionFolder;
        }
    }
}
