/*
 * Inspects and changes Windows services. GetServiceStatus finds a service by its exact ServiceName
 * and reports whether it is running or starting. EnableDisableService finds the service and runs
 * sc.exe twice, elevated: first to set the start mode, then to start or stop it, waiting for each
 * run to exit. RunServiceInstaller runs msiexec elevated on an MSI path. Names or paths containing
 * a double quote are refused, because they are wrapped in quotes on the command line, and failures
 * inside the launch methods are swallowed.
 */
using System;
using System.Linq;
using System.ServiceProcess;
using System.IO;
using System.Diagnostics;
using System.Security.Principal;

namespace CysaRo.Util
{
    public static class ServiceHelper
    {
        public const string ObsaroSendLogsServiceName = "Obsaro SendLogs";

        /// <summary>
        /// True when the service is running or start-pending, false for any other state, and null
        /// when no service matches or enumeration throws.
        /// </summary>
        public static bool? GetServiceStatus(string serviceName)
        {
            try
            {
                ServiceController service = ServiceController.GetServices().FirstOrDefault((sc) => { return sc.ServiceName == serviceName; });
                if (service == null)
                {
                    return null;
                }
                return service.Status == ServiceControllerStatus.Running || service.Status == ServiceControllerStatus.StartPending;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static void SetStartMode(ServiceController service, bool bEnable)
        {
            try
            {
                // The name is put inside double quotes in the arguments, so a quote in it would
                // end that argument early; such names are skipped silently.
                if (service.ServiceName.IndexOf('"') >= 0)
                {
                    return;
                }

                ProcessStartInfo psi = new ProcessStartInfo();
                Process proc = new Process();

                string sMode = bEnable ? "auto" : "disabled";
                // Example: bEnable true with "Obsaro SendLogs" gives: config "Obsaro SendLogs"
                // start=auto.
                string sCommand = "config \"" + service.ServiceName + "\" start=" + sMode;
                string scExe = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "sc.exe");

                psi.FileName = scExe;
                psi.Arguments = sCommand;
                // Shell execution is needed for the runas verb, which asks for elevation. If the
                // user declines, Start throws and the catch below returns quietly.
                psi.UseShellExecute = true;
                psi.Verb = "runas";
                proc.StartInfo = psi;
                proc.Start();

                //Wait for the process to complete execution.  
                proc.WaitForExit();
                int code = proc.ExitCode;
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Sets the start mode before starting or stopping, and each step waits for its sc.exe run.
        /// The lookup is outside any try, so exceptions from GetServices reach the caller.
        /// </summary>
        public static void EnableDisableService(string serviceName, bool bEnable)
        {
            //Get the service instance that we want to operate on.
            ServiceController service = ServiceController.GetServices().FirstOrDefault((sc) => { return sc.ServiceName == serviceName; });
            if (service == null)
            {
                return;
            }

            SetStartMode(service, bEnable);
            StartStopService(service, bEnable);
        }

        public static void StartStopService(ServiceController service, bool bEnable)
        {
            try
            {
                if (service.ServiceName.IndexOf('"') >= 0)
                {
                    return;
                }

                ProcessStartInfo psi = new ProcessStartInfo();
                Process proc = new Process();

                string sMode = bEnable ? "start" : "stop";
                // Example: bEnable false with "Obsaro SendLogs" gives: stop "Obsaro SendLogs".
                string sCommand = sMode + " \"" + service.ServiceName + "\"";
                string scExe = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "sc.exe");

                psi.FileName = scExe;
                psi.Arguments = sCommand;
                psi.UseShellExecute = true;
                psi.Verb = "runas";
                proc.StartInfo = psi;
                proc.Start();

                //Wait for the process to complete execution.  
                proc.WaitForExit();
                int code = proc.ExitCode;
            }
            catch (Exception)
            {
                return;
            }

        }

        /// <summary>
        /// A null path passes the quote check and produces: /i "". For "setup.msi" the arguments
        /// are: /i "setup.msi".
        /// </summary>
        public static void RunServiceInstaller(string pathToInstaller)
        {
            try
            {
                if (pathToInstaller != null && pathToInstaller.IndexOf('"') >= 0)
                {
                    return;
                }

                var proc = new Process();
                var procInfo = new ProcessStartInfo();
                proc.StartInfo = procInfo;
                procInfo.FileName = "msiexec";
                procInfo.WorkingDirectory = Path.GetTempPath();
                procInfo.Arguments = " /i \"" + pathToInstaller + "\"";
                procInfo.Verb = "runas"; //Eleveate admin to install the MSI
                procInfo.UseShellExecute = true;
                proc.Start();
                // Waits at most 60 seconds. If msiexec is still running, reading ExitCode throws,
                // and the catch swallows it.
                proc.WaitForExit(60 * 1000);
                int code = proc.ExitCode;
            }
            catch (Exception)
            {
                return;
            }

        }


    }
}
