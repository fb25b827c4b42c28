/*
 * Drives the instrument through its telnet shell and its FTP server. Each operation opens its own
 * session through Login, which connects on port 23, answers the login and password prompts and
 * waits for "Ready". Login returns null on a TerminalException, which callers turn into false or
 * -1. RunTest keeps its session in m_oTn so that the command it starts in the background can keep
 * running until Close ends it. RunSelfTest and ClearInstrument close their own sessions. The user
 * points file moves over FTP on port 21 using the same default credentials.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using Obsaro.SFRA.Telnet;
using Obsaro.SfraInstrument.LocalizedStrings;
using log4net;
using BelreLio;

namespace Obsaro.SfraInstrument
{ 
    /// <summary>
    /// Class that communicates with the M5200 Instrument using telnet and FTP.
    /// </summary>    
    public class LegacyLanSupport
    {
        /// <summary>
        /// Default credentials: Login uses them when it is given no arguments, and both FTP
        /// transfers always use them.
        /// </summary>
        private static string USERNAME = "<username>";
        private static string PASSWORD = "<password>";
        private static string CLEAR = "sfra_clear";
        private static string SELFTEST = "self_test";

        /// <summary>
        /// Session opened by RunTest and ended by Close; the other operations use local sessions.
        /// </summary>
        Terminal m_oTn;
        static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Supplies InstrumentAddress for telnet and FTP, and MachineIPAddress, which the started
        /// command sends its output to.
        /// </summary>
        MSfraInstrument m_oInstrument;

        /// <summary>
        /// Disabling the parameterless constructor
        /// </summary>
        private LegacyLanSupport() { }

        public LegacyLanSupport(MSfraInstrument oInstrument)
        {
            m_oInstrument = oInstrument;
        }

        /// <summary>
        /// Executes the test using the User points
        /// </summary>
        public bool RunTest(string sPointFile)
        {
            m_oTn = Login();
            if (m_oTn == null) {
                return false;
            }
            try
            {
                m_oTn.VirtualScreen.Hardcopy().TrimEnd();
                // The screen is cleared before each command so the following wait is matched
                // against what that command prints.
                m_oTn.VirtualScreen.CleanScreen();
                // Pipes sfra_bin's output into iobuffer aimed at this machine's address on port
                // 2030. The trailing "&" runs the pipeline in the background so the shell can
                // print its prompt again.
                string runCommand = $"sfra_bin {QuoteShellArgument(sPointFile)} | iobuffer -n -b -w {m_oInstrument.MachineIPAddress.ToString()} -o 2030 -x 5000000 -t 3000 &\n";
                m_oTn.SendResponse(runCommand, true);
                m_oTn.WaitForString("Ready");
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Wraps the argument in single quotes so the shell reads it as one literal word, with each
        /// embedded quote written as '\''. For example, it's becomes 'it'\''s', and null becomes
        /// ''.
        /// </summary>
        private static string QuoteShellArgument(string sArgument)
        {
            return "'" + (sArgument ?? string.Empty).Replace("'", "'\\''") + "'";
        }

        public void Close()
        {
            if (m_oTn != null)
            {
                m_oTn.Close();
            }
        }

        /// <summary>
        /// Performs Self-Test in M5200. 
        /// </summary>        
        public int RunSelfTest(out string sResponse)
        {
            // On a failed login sResponse stays null and -1 is returned.
            sResponse = null;
            
            Terminal oTn = Login();
            if (oTn == null)
            {
                return -1;
            }
            try
            {
                // The four settings commands are joined with ";" and sent as one line; sResponse
                // first holds the screen after them.
                string sCommand = "sfra_selftest 5;sfra_hirange 10;sfra_hottemp 75;sfra_ground 5";
                oTn.VirtualScreen.CleanScreen();              
                oTn.SendResponse(sCommand, true);
                sResponse = oTn.VirtualScreen.Hardcopy();

                oTn.SendResponse(SELFTEST, true);

                // Waits for "Complete" a second time if the first wait returns null. The second
                // result is not checked, and 0 is returned either way with the final screen text.
                if (oTn.WaitForString("Complete", false, 15) == null)
                {
                    oTn.WaitForString("Complete", false, 15);
                }
                sResponse = oTn.VirtualScreen.Hardcopy().TrimEnd();
                return 0;
            }
            finally
            {
                oTn.Close();
            }
        }

        /// <summary>
        /// Clears All Data in the M5200 Obsaro Instrument
        /// </summary>
        public bool ClearInstrument()
        {            
            Terminal oTn = Login();
            if (oTn == null)
            {
                return false;
            }
            try
            {
                oTn.VirtualScreen.Hardcopy().TrimEnd();
                oTn.VirtualScreen.CleanScreen();
                oTn.SendResponse(CLEAR, true);
                // True only when "Cleared" appears on the screen.
                return oTn.WaitForString("Cleared") != null;  
            }
            catch (TerminalException ex)
            { 
                string strMessage = ex.Message + LocalizedStrings.SR.CheckRestartIP;
                _log.Error(strMessage);
                return false;
            }
            finally
            {
                oTn.Close();
            }
        }

        /// <summary>
        /// Creates the initial login for the M5200 Obsaro Instrument
        /// </summary>
        public Terminal Login(string username = null, string password = null)
        {                 
            // Port 23 is the telnet port; the remaining arguments are passed to Terminal as given.
            Terminal oTn = new Terminal(m_oInstrument.InstrumentAddress, 23, 3, 80, 1500);
            try
            {                
                oTn.Connect();
                // A missing prompt at any of the three steps throws a TerminalException, which the
                // catch below logs and turns into a null return.
                if (oTn.WaitForString("login") == null)
                {
                    throw new TerminalException(Obsaro.SfraInstrument.LocalizedStrings.SR.NoLoginPossible);
                }
                oTn.SendResponse(username ?? USERNAME, true);

                if (oTn.WaitForString("Password") == null)
                {
                    throw new TerminalException(Obsaro.SfraInstrument.LocalizedStrings.SR.NoLoginPossible);
                }
                oTn.VirtualScreen.Hardcopy().TrimEnd();
                oTn.VirtualScreen.CleanScreen();
                oTn.SendResponse(password ?? PASSWORD, true);

                if (oTn.WaitForString("Ready") == null)
                {
                    throw new TerminalException(Obsaro.SfraInstrument.LocalizedStrings.SR.NoLoginPossible);
                }  

                return oTn;
            }
            catch (TerminalException te)
            {
                string strMessage = te.Message + LocalizedStrings.SR.CheckRestartIP;
                _log.Error(strMessage);
                return null;
            }           
        }

        /// <summary>
        /// Uploads the passed File to the M5200 Obsaro Instrument
        /// </summary>
        /// <param name="localFilePath"></param>
        /// <returns></returns>
        public bool TransferUserPointsFile(string localFilePath)
        {
            try 
            {
                using (WebClient client = new WebClient()) 
                {
                    string sPendingFileName = Path.GetFileName(localFilePath);
                    client.Credentials = new NetworkCredential(USERNAME, PASSWORD);
                    UriBuilder u = new UriBuilder("ftp", m_oInstrument.InstrumentAddress, 21, "Z" + sPendingFileName);
                    byte[] responseArray = client.UploadFile(u.Uri, "STOR", localFilePath);
                    string result = responseArray.FromBytes();
                }
                return true;
            }
            catch
            {
                _log.Error("Failed to upload user points");
                return false;
            }
        }        

        /// <summary>
        /// Downloads File in the M5200 Obsaro Instrument to the local directory
        /// </summary>
        /// <param name="sourceFilePath"></param>
        /// <param name="localFilePath"></param>
        /// <returns></returns>
        public bool DownloadUserPointsFile(string sourceFilePath, string localFilePath)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    string sPendingFileName = Path.GetFileName(sourceFilePath);
                    client.Credentials = new NetworkCredential(USERNAME, PASSWORD);
                    UriBuilder u = new UriBuilder("ftp", m_oInstrument.InstrumentAddress, 21, sPendingFileName);
                    client.DownloadFile(u.Uri, localFilePath);
                }
                return true;
            }
            catch
            {
                _log.Error("Failed to download user points");
                return false;
            }

        }
    }

}
