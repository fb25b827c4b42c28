/*
 * Drives an instrument over a serial or USB channel as if it were a text shell. It writes
 * newline-terminated shell commands and reads the replies line by line, then judges the device
 * state from text markers such as the ready prompt, "login", "Password", "NO SUCH FILE" and
 * "Number". CanConnect either finds the prompt or logs in through DoBasicLogin, and Clear builds
 * on it by resetting the channel, cancelling any sweep and wiping result files. A sweep is started
 * in the background by RunTest(string, ...), and CheckFinalStatus polls for its end; GetResult
 * then fetches per-point values, while CheckStatus and IsErrorPresent read the device's error and
 * status files. Most I/O passes through Execute, which purges pending input, writes the command
 * and returns the first line read, and most channel calls cast Channel to MChannelSerialUsb.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using log4net;
using BelreLio;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using Obsaro.SfraInstrument.LocalizedStrings;

namespace Obsaro.SfraInstrument
{
    /// <summary>
    /// Shell-command implementation of MSfraInstrument; the only shared state is the Channel, the
    /// login flags and a lock taken around the self-test.
    /// </summary>
    public class M5400Instrument : MSfraInstrument
    {
        private const string LOGIN = "m5200usr";
        private const string PASSWORD = "<PASSWORD>";
        /// <summary>
        /// The '$' is part of the text searched for with IndexOf in CanConnect and IsErrorPresent,
        /// whereas BasicSfraClear waits for "SFRA Ready" without it.
        /// </summary>
        private const string PROMPT = "SFRA Ready$";
        private const string NOSUCHFILE = "NO SUCH FILE";
        private const string DISCOVERYTOKEN = "#M5200#";
        /// <summary>
        /// Set as the channel read timeout around the probe newline in CanConnect, and restored
        /// afterwards.
        /// </summary>
        private const int CANCONNECT_WRITE_TIMEOUT = 20;
        /// <summary>
        /// Read timeout for each of the five probe reads in CanConnect.
        /// </summary>
        private const int CANCONNECT_READ_TIMEOUT = 250;
        /// <summary>
        /// How long DoBasicLogin waits for the "Password" prompt after sending the user name.
        /// </summary>
        private const int LOGIN_TIMEOUT = 10000;
        private const int PASSWORD_TIMEOUT = 25000;
        /// <summary>
        /// The {0} placeholder takes the points file name, and the trailing '&amp;' runs the
        /// pipeline in the background, so the shell returns before the sweep ends and its output
        /// goes to gains.txt.
        /// </summary>
        private const string COMMAND_RUNTEST = "(sfra_ground 1 ; sfra_bin {0} | sfra_splitter | sincorr > gains.txt)&\n";
        private const string COMMAND_CANCELTEST = "killall sfra_bin\n";
        private const string COMMAND_GETRESULTFILE = "cat {0}.csv\n";
        private const string COMMAND_GETSTATUS = "cat status.txt\n";
        private const string COMMAND_CHECKERRORS = "tail -1 error.txt\n";
        private const string COMMAND_DISCOVER = "discover -u -t Obsaro -r Obsaro -a 127.0.0.1 -w 100\n";
        private const string COMMAND_SELFTEST = "self_test\n";
        public const string COMMAND_SELFTEST_PARAMS = "sfra_selftest 5;sfra_hirange 10;sfra_hottemp 75;sfra_ground 5";
        /// <summary>
        /// Removes every .txt, .csv and .dat file, which includes the status, error, finished and
        /// count files that later polling commands read with cat or tail.
        /// </summary>
        private const string COMMAND_CLEAR = "rm -f *.txt ; rm -f *.csv ; rm -f *.dat ; sfra_clear ; \n";
        private const string COMMAND_DELETEPTS = "rm UserPoints.pts\n";
        /// <summary>
        /// Copies standard input into UserPoints.pts and discards the echo; UploadUserPointsFile
        /// ends that input by sending character 4 after the file contents.
        /// </summary>
        private const string COMMAND_WRITEPTS = "tee UserPoints.pts >> /dev/null \n";
        private const string COMMAND_GETFINISHED = "cat finished.txt\n";
        private const string COMMAND_NEXTAVAIL = "tail -1 count.txt\n";

        /// <summary>
        /// Taken only around the self-test call in RunTest, so two self-tests on one instance
        /// cannot interleave their commands.
        /// </summary>
        private readonly object _lock = new object();

        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Instance copies of the login constants, read by DoBasicLogin and WaitForPrompt.
        /// </summary>
        private readonly string m_sLogin = LOGIN;
        private readonly string m_sPassword = PASSWORD;
        private readonly string m_sPrompt = PROMPT;

        /// <summary>
        /// Set together with IsLoggedIn when CanConnect sees the prompt, and cleared at the start
        /// of every CanConnect.
        /// </summary>
        private bool m_bIsConnected;
        #region Properties

        /// <summary>
        /// Sets type, connection kind and default capabilities only; no channel is created or
        /// opened here.
        /// </summary>
        public M5400Instrument()
        {
            m_eInstrumentType = EInstrument.M5400;
            ConnectionType = EConnectionType.Serial;
            Capabilities = new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M5400);
        }

        /// <summary>
        /// Records the address and firmware text without touching any channel.
        /// </summary>
        public M5400Instrument(string sInstrumentAddress, string sInstrumentVersion) : this()
        {
            InstrumentAddress = sInstrumentAddress;
            FirmwareRevision = sInstrumentVersion;
        }

        /// <summary>
        /// Creates the channel and opens it at once; ConnectionType becomes USB, replacing the
        /// Serial value set by the chained constructor.
        /// </summary>
        public M5400Instrument(string sInstrumentAddress, int iBaudRate, int iTimeout) : this()
        {
            m_sInstrumentAddress = sInstrumentAddress;
            ConnectionType = EConnectionType.USB;
            Channel = new MChannelSerialUsb(m_sInstrumentAddress, iBaudRate, 32768, 100, iTimeout);
            Enable();
        }

        public override InstrumentCapabilities GetInstrumentCapabilities()
        {
            return new InstrumentCapabilities(InstrumentCapabilities.DefaultCapacilities.M5400);
        }

        public static IEnumerable<string> Ports
        {
            get
            {
                // Materialised into a list, so callers get a snapshot of the port names at the
                // time of the call.
                return SerialPortHelper.GetPortNames().ToList();
            }
        }

        /// <summary>
        /// Closing and reopening gives a fresh port; Clear does this before probing with
        /// CanConnect.
        /// </summary>
        public override void ResetChannel()
        {
            Disconnect();
            Enable();
        }

        /// <summary>
        /// Disconnect from the Serial port
        /// </summary>
        public void Disconnect()
        {
            Channel.Close();
        }

        /// <summary>
        /// Enable the USB port
        /// </summary>
        public void Enable()
        {
            Channel.Open();
        }

        #endregion Properties
        public override bool VerifyInstrumentStillConnected()
        {
            // A simulated instrument reports connected without touching the channel; otherwise a
            // full CanConnect probe runs, which can log in and changes the login flags.
            return IsSimulated || CanConnect();
        }
        /// <summary>
        /// Launch Test sequence on the instrument
        /// </summary>
        /// <param name="oConfigParams"> Configuration Values </param>
        /// <param name="oTestParms"> Test Parameters </param>
        /// <param name="oTestResults"> Test results </param>
        /// <param name="oRunner"> </param>
        /// <param name="e"> </param>
        public override bool RunTest(ConfigurationParameters oConfigParams, TestParameters oTestParms,
                            TestResults oTestResults, BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            // The outcome depends only on Clear succeeding and the self-test returning 0; the
            // configuration, test parameters and worker arguments are not consulted.
            string sResult = string.Empty;
            if (!Clear())
            {
                return false;
            }
            long lResult;
            lock (_lock)
            {
                lResult = M5400SelfTest(ref sResult);
            }
            return lResult == 0;

        }

        public override bool CanConnect()
        {
            // Send a newline on the current channel to see if the instrument announces itself.
            // The read timeout is set to 20 msec for the write and 250 msec for the reads.
            // Then try to log in. Repeat this 5 times to make sure we get past any trailing stuff.
            var iSavedReadTimeout = Channel.GetReadTimeOut();
            // Both flags are reset first, so any failed or thrown probe leaves the instance marked
            // as disconnected and logged out.
            m_bIsConnected = false;
            IsLoggedIn = false;
            try
            {
                Channel.SetReadTimeOut(CANCONNECT_WRITE_TIMEOUT);
                Channel.Write("\n".ToBytes());
                Channel.SetReadTimeOut(CANCONNECT_READ_TIMEOUT);
                var sReceived = string.Empty;
                // Replies from up to five reads are accumulated, so a prompt or "login" split
                // across two reads still matches.
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        sReceived += Channel.Read().FromBytes();
                        if (sReceived.IndexOf(PROMPT, StringComparison.Ordinal) >= 0)
                        {
                            // The prompt means a shell session is already active, so both flags
                            // are set true and true is returned in one statement.
                            return IsLoggedIn = m_bIsConnected = true;
                        }
                        if (sReceived.IndexOf("login", StringComparison.Ordinal) >= 0)
                        {
                            // The login outcome becomes the result; on this path IsLoggedIn is set
                            // but m_bIsConnected stays false.
                            return DoBasicLogin();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing read is logged and only uses up one of the five attempts.
                        log.Error("Exception in CanConnect: Message:" + ex.Message);
                    }
                }
                //Not yet logged in, retry the connection
                return false;
            }
            catch (Exception ex)
            {
                log.Error("Exception in CanConnect: Message:" + ex.Message);
            }
            finally
            {
                // Runs on every path, including the early returns inside the loop, so the caller's
                // read timeout is always restored.
                Channel.SetReadTimeOut(iSavedReadTimeout);
            }
            return false;
        }

        public override string GetDiscoveryString()
        {
            // If this is a USB connection -- and the port is open.  Send the discovery string and return the result
            if (!((MChannelSerialUsb)Channel).IsOpen())
            {
                return null;
            }

            // The line returned by Execute is discarded, and the following line is taken as the
            // discovery reply.
            Execute(COMMAND_DISCOVER);
            var sDiscover = ReadLine();

            // Drops any remaining discovery output so the next command's first ReadLine does not
            // pick it up.
            PurgeAll();
            if (IsDiscoveryString(sDiscover))
            {
                // FirmwareRevision changes only when the discovery token is present, but the raw
                // reply is returned in every case.
                FirmwareRevision = GetSerialInstrumentVersion(sDiscover);
            }
            return sDiscover;
        }

        /// <summary>
        /// Takes everything from the first "PPC" on and turns each '#' into ", "; for example
        /// "#M5200#AB#PPC 3#7" gives "PPC 3, 7", and a reply without "PPC" gives an empty string.
        /// </summary>
        private string GetSerialInstrumentVersion(string sDiscover)
        {
            var sSerial = string.Empty;
            int idx = sDiscover.IndexOf("PPC", StringComparison.Ordinal);
            if (idx >= 0)
            {
                sSerial = sDiscover.Substring(idx);
                sSerial = sSerial.Replace("#", ", ");
            }
            return sSerial;
        }

        public bool IsDiscoveryString(string sDiscover)
        {
            if (String.IsNullOrWhiteSpace(sDiscover))
            {
                return false;
            }
            // Case-sensitive ordinal search for the token anywhere in the reply.
            return sDiscover.IndexOf(DISCOVERYTOKEN, StringComparison.Ordinal) >= 0;
        }

        /// <summary>
        /// Returns 0 on success, -1 when the parameter string is empty, and -2 on timeout or any
        /// exception; sResponse holds the last line read.
        /// </summary>
        public long M5400SelfTest(ref string sResponse)
        {
            log.Debug("Running Self test");
            var sSelfTestString = COMMAND_SELFTEST_PARAMS;
            if (sSelfTestString.Length == 0)
            {
                MessageBox.Show(SR.CantOpenINI, "SFRA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            try
            {
                // Sends the parameter settings as one shell line before starting the self-test, so
                // they are in effect when it runs.
                Execute(sSelfTestString + "\n");
                Execute(COMMAND_SELFTEST);
                const int iTestTimeout = 5000; 
                int iTestMsec = iTestTimeout;
                // Each line read subtracts the channel read timeout from a 5000 budget, whether or
                // not the read actually waited; with a 250 timeout that allows 20 reads, and the
                // budget is rechecked only after ReadLine returns null.
                while (iTestMsec > 0)
                {
                    sResponse = string.Empty;
                    while (sResponse != null)
                    {
                        // The first line beginning with "220" or with "9" counts as a passed
                        // self-test.
                        if (sResponse.StartsWith("220")
                            || sResponse.StartsWith("9"))
                        {
                            return 0;
                        }
                        sResponse = ReadLine();
                        log.Debug("Self test response: " + sResponse);
                        iTestMsec -= Channel.GetReadTimeOut();
                    }
                }
                return -2;
            }
            catch (Exception ex)
            {
                log.Error("Exception in M5400SelfTest: Message:" + ex.Message);
                // The user is told directly, so the caller only sees -2.
                MessageBox.Show(SR.RetryAlternateConn + "\n\n" + SR.ProblemContactObsaro,
                              SR.ConnectionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -2;
            }

        }

        #region User Points File Handling
        // Clear the results files. 
        public override bool Clear()
        {
            // The channel must reopen and a connection or login must succeed before anything is
            // cleared; otherwise false is returned without a message.
            ResetChannel();
            if (!CanConnect())
            {
                return false;
            }
            // A running sweep is stopped first so it cannot write new result files after they are
            // removed.
            CancelSweep();
            var bStatus = BasicSfraClear();
            if (!bStatus)
            {
                MessageBox.Show(SR.RetryAlternateConn + "\n\n" + SR.ProblemContactObsaro,
                              SR.ConnectionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bStatus;
        }

        // Clear the flash. 
        private bool BasicSfraClear()
        {
            try
            {
                // The first line from Execute is overwritten by the text gathered up to "SFRA
                // Ready" within 6000.
                var sResponse = Execute(COMMAND_CLEAR);
                if (!WaitForString("SFRA Ready", 6000, ref sResponse))
                {
                    return false;
                }
                // Success as soon as the gathered text contains "Cleared".
                if (sResponse.IndexOf("Cleared", StringComparison.Ordinal) >= 0)
                {
                    return true;
                }
                // A second wait replaces sResponse, so only the text from this second window is
                // checked for "Cleared".
                if (!WaitForString("SFRA Ready", 6000, ref sResponse))
                {
                    return false;
                }
                return (sResponse.IndexOf("Cleared", StringComparison.Ordinal) >= 0);

            }
            catch (Exception ex)
            {
                log.Error("Exception in BasicSfraClear: Message:" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Launch Test sequence on the instrument.
        /// </summary>
        /// <param name="sPointsFileName"> File containing user points </param>
        /// <param name="testCompleteHandler">Handler called when test completes.</param>
        /// <returns> Successful </returns>
        public override bool RunTest(string sPointsFileName, TestCompleteHandler testCompleteHandler = null)
        {
            try
            {
                // Returns true once the background command has been written and one line read; the
                // sweep's end is not awaited here, and the handler argument is not called.
                Execute(string.Format(COMMAND_RUNTEST, sPointsFileName));
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, SR.AcquisitionError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        public override bool CancelSweep()
        {
            // A cancel already requested counts as success without sending anything.
            if (ResultsHelper.SingletonInstance.CancelRequested)
            {
                return true;
            }
            log.Debug("Cancelling Sweep");

            var bStatus = false;
            // With a closed port nothing is sent or aborted and false is returned.
            if (((MChannelSerialUsb)Channel).IsOpen())
            {
                try
                {
                    Execute(COMMAND_CANCELTEST);
                    // On normal completion the AbortTest result is returned; after an exception
                    // the value set in the finally block is returned instead.
                    return ResultsHelper.SingletonInstance.AbortTest();
                }
                catch (Exception ex)
                {
                    log.Error("Exception in CancelSweep: Message:" + ex.Message);
                }
                finally
                {
                    bStatus = ResultsHelper.SingletonInstance.AbortTest();
                }
            }
            return bStatus;
        }

        public bool UploadUserPointsFile(string localFilePath)
        {
            try
            {
                // The old points file is deleted before the new contents are checked.
                Execute(COMMAND_DELETEPTS);

                // Read the local file into a temporary string.
                var sReader = new System.IO.StreamReader(localFilePath, Encoding.ASCII);
                var sPoints = sReader.ReadToEnd();
                sReader.Close();

                // Files shorter than 25 characters are refused with a message, and nothing is
                // written to the instrument.
                if (sPoints.Length < 25)
                {
                    MessageBox.Show(SR.DataFileNoData, "SFRA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                Execute(COMMAND_WRITEPTS);
                // Character 4 ends the input that tee is reading, which closes UserPoints.pts.
                Execute(sPoints + (char)4);
                Thread.Sleep(2000);
                // Success means the shell prompt came back within 20000 after the two-second
                // pause.
                return WaitForPrompt(20000);

            }
            catch (Exception ex)
            {
                log.Error("Exception in UploadUserPointsFile: Message:" + ex.Message);
                MessageBox.Show(SR.RetryAlternateConn + "\n\n" + SR.ProblemContactObsaro,
                              SR.ConnectionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public override InstrumentResult GetResult(int iFileNumber, int ixFreqency, int iTimeout, out string sStatus)
        {
            string sResultLine = string.Empty;
            sStatus = string.Empty;
            int iRetryCount = 0;

            // Up to 15 attempts are made, with about 5 ms between them. A non-empty device error
            // status stops early with a null result. If sResultLine is left empty but not null after all
            // attempts, it reaches the parse below and fails the field-count check.
            for (int i = 0; i < 15; i++)
            {
                try
                {
                    // The line returned by Execute is replaced by a framed read that passes "FGP"
                    // and a newline as the markers of the result line, within iTimeout.
                    sResultLine = Execute(string.Format(COMMAND_GETRESULTFILE, iFileNumber));
                    sResultLine = ((MChannelSerialUsb)Channel).Read("FGP", "\n", iTimeout);
                    log.Debug("GetResult: '" + (sResultLine ?? "<null>") + "'");

                }
                catch (Exception ex)
                {
                    log.Error("Exception in GetResult: Message:" + ex.Message);
                    // Treats a failed attempt like a missing line, so the status check below still
                    // runs.
                    sResultLine = null;
                }

                if (!string.IsNullOrEmpty(sResultLine))
                {
                    break;
                }
                // An empty status means no device error, so the loop keeps retrying; any other
                // text ends the call with that status and a null result.
                sStatus = CheckStatus();
                if (sStatus != string.Empty)
                {
                    return null;
                }
                Thread.Sleep(5);
                iRetryCount++;
            }

            // Null is reached only when the last attempt threw or the channel returned null, and
            // it is reported as an acquisition timeout.
            if (sResultLine == null)
            {
                sStatus = SR.DataAcqTimeOut;
                return null;
            }

            // Field 0 is skipped; for example "x,0.5,-12.25,3" gives 0.5, -12.25 and 3.0, and
            // fewer than four fields gives null while sStatus is left empty.
            var cFields = sResultLine.Split(',');
            if (cFields.Length < 4)
            {
                return (null);
            }
            try
            {
                // The invariant culture makes '.' the decimal separator whatever the user's
                // locale, and a bad number is logged and yields null.
                var dRMag = double.Parse(cFields[1], CultureInfo.InvariantCulture);
                var dZAng = double.Parse(cFields[2], CultureInfo.InvariantCulture);
                var dRep = double.Parse(cFields[3], CultureInfo.InvariantCulture);
                return (new InstrumentResult(ixFreqency,
                        dRMag, dZAng, dRep));
            }
            catch (Exception ex)
            {
                log.Error("Exception in GetResult: Message:" + ex.Message);
                return null;
            }
        }

        public override int GetNextAvailableResultNumber()
        {
            try
            {
                // Reads the last line of count.txt; text that is not an integer, or a null line,
                // gives -1, while channel exceptions are logged and rethrown to the caller.
                Execute(COMMAND_NEXTAVAIL);

                int iNumber;
                var sLine = ReadLine();
                return int.TryParse(sLine, out iNumber) ? iNumber : -1;
            }
            catch (Exception ex)
            {
                log.Error("Exception in GetNextAvailableResultNumber: Message:" + ex.Message);
                throw;
            }
        }

        public override string CheckFinalStatus()
        {
            if (!((MChannelSerialUsb)Channel).IsOpen())
            {
                return SR.ConnectionError;
            }
            // The poll runs until iWait++ reaches 50, which is 51 polls of at least 100 each;
            // leaving with iWait at 50 or more is reported as a timeout.
            int iMaxTries = 50;
            string sLine = string.Empty;
            var result = string.Empty;
            int iWait = 0;

            while (true)
            {
                // Written straight to the channel, without Execute's purge, so lines already
                // waiting are read along with this poll's reply.
                Channel.Write(COMMAND_GETFINISHED.ToBytes());
                // This counter starts afresh with each poll, so the inner loop can read a few
                // lines per poll.
                int iLinesReadThisPoll = 0;
                Thread.Sleep(100);
                if (!((MChannelSerialUsb)Channel).IsOpen())
                {
                    return SR.ConnectionError;
                }
                // Up to five lines are read per poll: the first one here and up to four more in
                // the loop, stopping early on "NUMBER", "NO SUCH FILE" or null.
                sLine = ReadLine();
                while (sLine != null && sLine.ToUpper().IndexOf(NOSUCHFILE, StringComparison.Ordinal) < 0
                    && (iLinesReadThisPoll++ < 4))
                {
                    if (sLine.ToUpper().IndexOf("NUMBER", StringComparison.Ordinal) >= 0)
                    {
                        break;
                    }
                    if (!((MChannelSerialUsb)Channel).IsOpen())
                    {
                        return SR.ConnectionError;
                    }
                    sLine = ReadLine();
                }
                if (sLine != null && sLine.ToUpper().IndexOf("NUMBER", StringComparison.Ordinal) >= 0)
                {
                    // Finished = "Finished, Number..."  Not finished (yet) = "No such file".  Other errors return other text and terminate the loop.
                    break;
                }
                // A null line, meaning nothing was read, also advances iWait, so the loop ends
                // even while the port stays open.
                if (sLine != null)
                {
                    // Any reply other than "no such file" ends polling, and CheckStatus then
                    // reports what the device recorded.
                    if (sLine.ToUpper().IndexOf(NOSUCHFILE, StringComparison.Ordinal) < 0)
                    {
                        break;
                    }
                }
                if (iWait++ >= iMaxTries)
                {
                    break;
                }
            }

            if (iWait < iMaxTries)
            {
                // An early exit, whether finished or on other text, defers to CheckStatus, which
                // returns an empty string when no error is recorded.
                result = CheckStatus();
            }
            else
            {
                result = SR.DataAcqTimeOut;
            }
            return result;
        }
        /// <summary>
        /// Returns an empty string when no error is present, the connection error text when the
        /// port closes, and otherwise the status file's text.
        /// </summary>
        public virtual string CheckStatus()
        {
            string result = string.Empty;
            string sLine = string.Empty;

            try
            {
                if (IsErrorPresent())
                {
                    if (!((MChannelSerialUsb)Channel).IsOpen())
                    {
                        return SR.ConnectionError;
                    }

                    // Both the line returned by Execute and the next line read are discarded, so
                    // collection starts from the third line of the reply.
                    Execute(COMMAND_GETSTATUS);
                    sLine = ReadLine();
                    while (((MChannelSerialUsb)Channel).IsOpen() && (sLine = ReadLine()) != null)
                    {
                        // Skips lines that mention "cat", the command text itself, or a missing
                        // file; the rest are joined with no separator.
                        if (sLine.ToUpper().IndexOf(NOSUCHFILE) < 0
                            && sLine.IndexOf("cat") < 0
                            && sLine.IndexOf(COMMAND_GETSTATUS) < 0)
                        {
                            result += sLine;
                        }
                    }
  
                    if (result.Equals(string.Empty))
                    {
                        // An error was flagged but the status file yielded no usable text, so a
                        // timeout message is returned instead of an empty string.
                        result = SR.DataAcqTimeOut;
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception, the text collected so far is still returned, and it may be
                // empty.
                log.Error("Exception in CheckStatus: Message:" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// A closed port counts as an error; otherwise the last line of error.txt decides.
        /// </summary>
        protected virtual bool IsErrorPresent()
        {
            try
            {
                if (!((MChannelSerialUsb)Channel).IsOpen())
                {
                    return true;
                }
                Execute(COMMAND_CHECKERRORS);

                string sStatus;
                // Reads until ReadLine returns null or the port closes; a missing file or the
                // prompt means no error.
                while (((MChannelSerialUsb)Channel).IsOpen() && (sStatus = ReadLine()) != null )
                {
                    if (sStatus.ToUpper().IndexOf(NOSUCHFILE, StringComparison.Ordinal) >= 0)
                    {
                        return false;
                    }
                    if (sStatus.IndexOf(PROMPT, StringComparison.Ordinal) >= 0)
                    {
                        return false;
                    }
                    // The first line that is not the echoed command and starts with a digit
                    // decides: "0..." means no error and any other code such as "17" means an
                    // error.
                    if (sStatus.IndexOf(COMMAND_CHECKERRORS, StringComparison.Ordinal) < 0
                        && sStatus.Length > 0
                        && char.IsDigit(sStatus, 0))
                    {
                        return !sStatus.StartsWith("0");
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception in IsErrorPresent: Message:" + ex.Message);
            }
            return false;
        }
        #endregion User Points File Handling

        #region Basic Connection Methods
        /// <summary>
        /// Sends the user name, waits up to LOGIN_TIMEOUT for "Password", sends the password,
        /// pauses 500, then waits up to PASSWORD_TIMEOUT for the prompt; IsLoggedIn ends up as the
        /// result.
        /// </summary>
        private bool DoBasicLogin()
        {
            string sReceived = string.Empty;
            IsLoggedIn = false;
            // Send the user name, then the password once the Password prompt appears.
            try
            {
                Channel.Write((m_sLogin + "\n").ToBytes());
                if (WaitForString("Password", LOGIN_TIMEOUT, ref sReceived))
                {
                    Channel.Write((m_sPassword + "\n").ToBytes());
                    Thread.Sleep(500);
                    IsLoggedIn = WaitForString(m_sPrompt, PASSWORD_TIMEOUT, ref sReceived);
                }
                return IsLoggedIn;
            }
            catch
            {
                // Any channel exception is swallowed here and reported only as a failed login.
                return false;
            }
        }

        private string Execute(string sCommand)
        {
            return Execute(sCommand, true);
        }

        /// <summary>
        /// With the port closed nothing is written and null is returned; exceptions are logged and
        /// rethrown, so callers need their own catch.
        /// </summary>
        private string Execute(string sCommand, bool bPurgeInputBuf)
        {
            // Commands of 200 characters or more, such as a points file payload, are executed but
            // not logged.
            if (!string.IsNullOrWhiteSpace(sCommand) && (sCommand.Length < 200))
            {
                log.Debug("Executing command: '" + sCommand.TrimEnd() + "', " + (bPurgeInputBuf ? "-purge" : string.Empty));
            }
            try
            {
                if (((MChannelSerialUsb)Channel).IsOpen())
                {
                    if (bPurgeInputBuf)
                    {
                        // Purging first discards leftover output so the line read back belongs to
                        // this command.
                        PurgeAll();
                    }

                    ((MChannelSerialUsb)Channel).Write(sCommand.ToBytes());
                    return ReadLine();
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception in Execute: Message:" + ex.Message);
                throw;
            }
            return null;
        }

        public void PurgeAll()
        {
            ((MChannelSerialUsb)Channel).Purge();
        }

        /// <summary>
        /// True means the channel Read returned within iTimeout without throwing; the text read is
        /// not inspected.
        /// </summary>
        public bool WaitForPrompt(int iTimeout)
        {
            try
            {
                log.Debug(string.Format("Waiting for: '{0}', Timeout:{1}", m_sPrompt, iTimeout));
                ((MChannelSerialUsb)Channel).Read(null, m_sPrompt, iTimeout);
                return true;
            }
            catch (Exception ex)
            {
                log.Error("Exception in WaitForPrompt: Message:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// True when the channel returns text before the timeout; that text replaces sResult, and
        /// newlines are shown as &lt;cr&gt; in the log.
        /// </summary>
        private bool WaitForString(string sText, int iTimeout, ref string sResult)
        {
            try
            {
                log.Debug(string.Format("Waiting for: '{0}', Timeout:{1}", sText, iTimeout));
                sResult = ((MChannelSerialUsb)Channel).Read(null, sText, iTimeout);
                log.Debug("Read: '" + (sResult == null ? "<null>" : sResult.Replace("\n", "<cr>")) + "'");
                return sResult != null;
            }
            catch (Exception ex)
            {
                log.Error("Exception in WaitForString: Message:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Exceptions are logged and turned into null, which the polling loops treat as the end of
        /// the device's output.
        /// </summary>
        public string ReadLine()
        {
            string sResponse = null;
            try
            {
                sResponse = ((MChannelSerialUsb)Channel).ReadLine();
                log.Debug("Readline: '" + (sResponse ?? "<null>") + "'");
                return sResponse;
            }
            catch (Exception ex)
            {
                log.Error("Exception in ReadLine: Message:" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Reflects only whether the port is open, not whether a login has succeeded.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return ((MChannelSerialUsb)Channel).IsOpen();
            }
        }

        /// <summary>
        /// Set by CanConnect and DoBasicLogin; a failed probe or login leaves it false.
        /// </summary>
        public bool IsLoggedIn { get; private set; }

 #endregion Basic Connection Methods
    }
}
