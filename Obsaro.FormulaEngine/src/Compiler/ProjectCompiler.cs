/*
 * Compiles one project to a DLL on disk through CodeDom. It recreates an empty project folder and
 * a sources subfolder, writes each source to a file, gathers the references, and runs the C# or VB
 * compiler. File references are copied into the project folder. If any file reference is missing,
 * nothing is compiled and each missing path becomes an error. When there are no errors, each type
 * of the built assembly, except VB's My types, is wrapped in a CompiledClass, which receives the
 * project's formula and entry-point dictionaries by reference.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Obsaro.FormulaEngine.Code;
using Microsoft.CSharp;


namespace Obsaro.FormulaEngine.Compiler
{
    public class ProjectCompiler
    {
        public CompiledProject Compile(List<String> references, String solutionFolder, Code.Project project)
        {
            Trace.WriteLine("Compiling project.");

            // Any language other than CSharp is compiled with the VB provider.
            if (project.Language == EProjectLanguage.CSharp)
            {
                return Compile(references, solutionFolder, "C#", project);
            }
            else
            {
                return Compile(references, solutionFolder, "VB", project);
            }
        }

        private CompiledProject Compile(List<String> references, String solutionFolder, 
            String providerName, Code.Project project)
        {
            CompiledProject retVal = new CompiledProject();
            
                using (CodeDomProvider provider = CodeDomProvider.CreateProvider(providerName))
                {
                    String projectFolderName = DetermineTargetFolderName(project);
                    String outputAssemblyName = DetermineTargetAssemblyName(project);

                    // Paths are built by concatenation, so solutionFolder must end with a
                    // backslash. Example: a folder ending in Solution_S_instance0\ and project P
                    // give Project_P\, with sources in Project_P\sources\ and output
                    // Project_P\Project_P.dll.
                    String projectFolder = solutionFolder + projectFolderName;
                    String projectFolderSource = solutionFolder + projectFolderName + "sources\\";
                    String outputAssembly = projectFolder + outputAssemblyName;

                    // Deleting the folder first discards the output and sources of an earlier
                    // compile of the same project.
                    DirectoryInfo directoryInfo = new DirectoryInfo(projectFolder);
                    if(directoryInfo.Exists)
                    {
                        directoryInfo.Delete(true);
                    }
                    directoryInfo.Create();

                    directoryInfo = new DirectoryInfo(projectFolderSource);
                    if (directoryInfo.Exists)
                    {
                        directoryInfo.Delete(true);
                    }
                    directoryInfo.Create();

                    Trace.WriteLine("projectFolder: " + projectFolder);
                    Trace.WriteLine("outputAssembly: " + outputAssembly);

                    System.CodeDom.Compiler.CompilerParameters cParam = 
                        new CompilerParameters();

                    cParam.OutputAssembly = outputAssembly;

                    cParam.ReferencedAssemblies.Add("System.dll");
                    // The engine is part of the program's own assembly.
                    cParam.ReferencedAssemblies.Add(typeof(ProjectCompiler).Assembly.Location);

                    List<String> missingReferences = new List<string>();
                    for (int i = 0; i < references.Count; i++)
                    {
                        //[GAC] 
                        String current = references[i];

                        // An entry with the [GAC] prefix is referenced by name plus .dll, without
                        // any file check; for example, "[GAC] System.Xml" becomes System.Xml.dll.
                        if (current.StartsWith("[GAC] "))
                        {
                            cParam.ReferencedAssemblies.Add(current.Substring("[GAC] ".Length) + ".dll");
                        }
                        else
                        {
                            // Any other entry is treated as a file path, and an existing file is
                            // referenced by its original full path, not by the copy made in the
                            // project folder.
                            FileInfo fileInfo = new FileInfo(current);
                            if (fileInfo.Exists)
                            {
                                String targetName = projectFolder + fileInfo.Name;
                                if (!File.Exists(targetName)) // For multi-project solutions you may refernce assemblies created in previous projects.
                                {
                                    if (fileInfo.Name.ToLower() != "mscorlib.dll")  // In the IIS example, somehow mscorlib got copied to og directory and new instance requires it.
                                        fileInfo.CopyTo(targetName, true);
                                }
                                cParam.ReferencedAssemblies.Add(fileInfo.FullName);
                            }
                            else
                            {
                                missingReferences.Add(current);
                            }
                        }
                    }

                    // Any missing reference skips compilation entirely, so CompiledCode stays
                    // unset and only the missing-reference errors are reported.
                    if (missingReferences.Count == 0)
                    {
                        // The assembly is written to disk at OutputAssembly; SolutionCompiler
                        // later adds its Location as a reference for the projects that follow.
                        cParam.GenerateInMemory = false;

                        SourceBase[] sources = project.GetSources();
                        List<String> cFiles = new List<string>();

                        foreach (SourceBase sourceBase in sources)
                        {
                            // Each source is written as TempFile plus .cs or .vb in the sources
                            // folder, so TempFile values must differ within one project or a later
                            // source overwrites an earlier one.
                            String sourceFileName = projectFolderSource + sourceBase.TempFile;
                            sourceFileName += 
                                (project.Language == EProjectLanguage.CSharp)? ".cs": ".vb";
                            File.WriteAllText(sourceFileName, sourceBase.ToSource());
                            cFiles.Add(sourceFileName);
                        }


                        retVal.CompiledCode = provider.CompileAssemblyFromFile(cParam, cFiles.ToArray());

                        retVal.FillCompilerErrors();
                    }
                    else
                    {
                        foreach (String s in missingReferences)
                        {
                            retVal.CompilerErrors.Add(new CompilerResult.CompilerError() { ErrorText = s });
                        }
                    }

                    // Types are loaded only when no errors were recorded, whether from missing
                    // references or from the compiler.
                    if (retVal.CompilerErrors.Count == 0)
                    {
                        foreach (Type t in retVal.CompiledCode.CompiledAssembly.GetTypes())
                        {
                            // A VB compile adds types in the My namespace; these are skipped so
                            // they are not scanned as project classes.
                            if (project.Language == EProjectLanguage.VB &&
                                t.FullName.StartsWith("My."))
                            {
                                Trace.WriteLine("Skipped class: " + t.Name);
                                continue;
                            }
                            // The dictionaries are passed by ref so that each CompiledClass adds
                            // its entries to the same project-wide FormulasUC and EntryPointsUC.
                            retVal.CompiledClasses.Add(
                                new CompiledClass(t, ref retVal.FormulasUC, ref retVal.EntryPointsUC));
                        }
                    }

                    return retVal;
                }
        }

        /// <summary>
        /// A null or empty name is replaced by the current tick count, giving
        /// Project_&lt;ticks&gt;.dll; a project named P gives Project_P.dll.
        /// </summary>
        private static String DetermineTargetAssemblyName(Code.Project project)
        {
            return "Project_" + (String.IsNullOrEmpty(project.Name) ? DateTime.Now.Ticks.ToString() + ".dll" : project.Name + ".dll");
        }

        /// <summary>
        /// Follows the same naming rule but ends with a backslash, so that file names can be
        /// appended directly.
        /// </summary>
        private static String DetermineTargetFolderName(Code.Project project)
        {
            return "Project_" + (String.IsNullOrEmpty(project.Name) ? DateTime.Now.Ticks.ToString() + "\\" : project.Name + "\\");
        }
    }
}
