/*
 * Runs an SFRA sweep on an M5400 instrument over either a serial channel or its LAN web interface,
 * and reports progress through the handler passed to StartTest. StartTest stores the test, its
 * first result and the handler, clears both cancel flags, then picks the serial or LAN path from
 * the instrument's flags; a false return from either path, or an instrument that is neither, is
 * sent as a Failed progress event. Both paths run the same order under the MInstrument lock: check
 * the connection, clear the instrument, run and judge its self-test, write and load a points file,
 * prepare ResultsHelper, start the run, then unlock and start a results thread that reports
 * through OnTestProgressUpdate. The points file is either generated from the chosen range and
 * point count or filtered from the default 1400-point file, and PointsInSweep is set along the
 * way. m_bCancelTest is checked between steps and set from the clear and self-test results.
 */
using Obsaro.SFRA6DataModel;
using Obsaro.DtaInstrument;
using Obsaro.SfraInstrument.LocalizedStrings;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Obsaro.SfraInstrument
{
    public class M5400TestRunner : SfraTestRunner
    {
        #region Fields

        /// <summary>
        /// Instrument this runner drives; the constructor also gives the instrument a link back to
        /// this runner through its TestRunner property.
        /// </summary>
        private readonly M5400Instrument m_oSelectedInstrument;

        /// <summary>
        /// Abort flag for the current start: reset by StartTest and SetupTest, set to true when
        /// clearing or the self-test asks to stop, and checked between steps.
        /// </summary>
        private bool m_bCancelTest;

        /// <summary>
        /// Cycles captured per point when CreateCustomPointsFile computes a record length.
        /// </summary>
        private readonly int HiddenCycles = 10;
        /// <summary>
        /// Samples per cycle used for the sampling rate of generated points, before the 100 MHz cap
        /// in CalculateSamplingRate.
        /// </summary>
        private readonly int HiddenMinSamplesPerCycle = 128;

        #endregion Fields

        #region Constructor

        public M5400TestRunner(Form mainForm, M5400Instrument instrument) : base(mainForm)
        {
            m_oSelectedInstrument = instrument;
            instrument.TestRunner = this;
        }

        #endregion Constructor

        #region Public Methods

        public override void StartTest(SFRATestBase test, TestProgressEventHandler testProgressEventHandler)
        {
            log.Debug("Selected Start Test");
            TestProgressUpdate = testProgressEventHandler;
            CurrentTest = test;
            // May be null when the test has no results; both start paths read
            // UseInstrumentFrequencies, NumberOfTestPoints and LogarithmicScaling from it.
            CurrentTestResult = test?.SFRATestResults?.FirstOrDefault();

            // Both flags are cleared so a cancel left from an earlier run does not stop this one.
            ResultsHelper.SingletonInstance.CancelRequested = m_bCancelTest = false;

            if (!EnterTestDetails(CurrentTest))
            {
                return;
            }

            if (m_bCancelTest || !SetupTest())
            {
                return;
            }

            // The serial flag is checked first, so an instrument marked as both takes the serial
            // path.
            if (m_oSelectedInstrument.IsSerial)
            {
                if (!StartTestUsbSerial())
                {
                    TestProgressUpdate(this, new TestProgressEventArgs(ETestProgress.Failed, null, 0));
                }
            }
            else if (m_oSelectedInstrument.IsPort80)
            {
                if (!StartTestPort80Lan())
                {
                    TestProgressUpdate(this, new TestProgressEventArgs(ETestProgress.Failed, null, 0));
                }
            }
            else
            {
                TestProgressUpdate(this, new TestProgressEventArgs(ETestProgress.Failed, null, 0));
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Returns true only once RunTest succeeded and the results thread is started; bLocked
        /// tracks whether the finally block still owes an UnlockInstrument.
        /// </summary>
        private bool StartTestPort80Lan()
        {
            M5400LanInstrument oInstrument = m_oSelectedInstrument as M5400LanInstrument;
            bool bSuccess = false;
            bool bLocked = false;
            try
            {
                MInstrument.LockInstrument();
                bLocked = true;
                // Lets the form handle pending window messages before the slower web calls start.
                Application.DoEvents();

                Port80Support oWebHelper = new Port80Support();

                if (!oInstrument.VerifyInstrumentStillConnected())
                {
                    ShowMessageBox(SR.CheckRestartIP, SR.ConnectionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                if (!oInstrument.InstallCgiScripts()) return false;

                lock (oInstrument)
                    bSuccess = oInstrument.Clear();
                if (!bSuccess) return false;

                // A true return from ClearInstrument is stored as a cancel and ends the start.
                m_bCancelTest = oWebHelper.ClearInstrument(oInstrument.InstrumentAddress);
                if (m_bCancelTest) return false;

                TestProgressEventArgs e = new TestProgressEventArgs(ETestProgress.Initializing, null, 0);
                TestProgressUpdate(this, e);

                string sCmdResult = string.Empty;
                string sFailure = string.Empty;
                long result = oWebHelper.M5400SelfTest(oInstrument.InstrumentAddress, ref sCmdResult);
                // HandleSelfTestReturn returns true for a fatal fault or when the user declines to
                // continue, and either ends the start here.
                m_bCancelTest = HandleSelfTestReturn(result, sCmdResult, ref sFailure);
                if (m_bCancelTest) return false;

                // RunTest is given this file name; it changes to DEFAULT_POINTS_FILE only when the
                // chosen range covers the whole default file.
                string sPointFilePath = POINTS_FILE;
                if (!CurrentTestResult.UseInstrumentFrequencies)
                {

                    string sPointsFile = Path.Combine(SfraInstrumentOptions.DefaultSfraDataFolder, sPointFilePath);
                    // The generated file is written to the same folder and POINTS_FILE name as
                    // sPointsFile, so the load below sends the file just written; the returned
                    // array is used only for its length.
                    double[] aPoints = CreateCustomPointsFile(CurrentTest.LowFrequency, CurrentTest.HighFrequency, CurrentTestResult.NumberOfTestPoints, CurrentTestResult.LogarithmicScaling);

                    PointsInSweep = aPoints.Length;
                    oWebHelper.LoadUserPointsFile(oInstrument.InstrumentAddress, sPointsFile);
                }
                else // regular points file
                {
                    // Build the path of the file.
                    string sPointsFile = Path.Combine(SfraInstrumentOptions.DefaultSfraDataFolder, sPointFilePath);
                    // A null return means the chosen range spans the full default file, so nothing
                    // is uploaded and the instrument runs its default points file.
                    if (CreatePointsFile(CurrentTest.LowFrequency, CurrentTest.HighFrequency, sPointsFile) != null)
                    {
                        oWebHelper.LoadUserPointsFile(oInstrument.InstrumentAddress, sPointsFile);
                    }
                    else
                    {
                        // Use the default 1400 points file.
                        sPointFilePath = DEFAULT_POINTS_FILE;
                    }
                }

                // Needs PointsInSweep already set by one of the points-file methods.
                ResultsHelper.SingletonInstance.PrepareForLanTest(PointsInSweep, CurrentTest, oInstrument);

                if (m_bCancelTest) return false;

                lock (oInstrument)
                    bSuccess = oInstrument.RunTest(sPointFilePath, null);
                if (!bSuccess) return false;

                // Unlocks before starting the results thread and clears bLocked so the finally
                // block does not unlock a second time.
                MInstrument.UnlockInstrument();
                bLocked = false;
                ResultsHelper.SingletonInstance.StartLanResultsThread(OnTestProgressUpdate);

                return true;
            }
            catch (Exception e)
            {
                // Any exception in the sequence is logged and turned into a false return, which
                // StartTest reports as Failed.
                String sMsg = e.Message;
                log.Error(sMsg);
                return false;
            }
            finally
            {
                if (bLocked)
                {
                    MInstrument.UnlockInstrument();
                }
            }
        }

        /// <summary>
        /// Works in two locked phases: the first closes and reopens the channel and always unlocks
        /// in its finally; the second runs the test sequence and unlocks in its finally only if it
        /// was not already unlocked before the results thread started.
        /// </summary>
        private bool StartTestUsbSerial()
        {
            M5400Instrument instrument = m_oSelectedInstrument;
            if (m_bCancelTest) return false;
            bool bSuccess;
            try
            {
                MInstrument.LockInstrument();
                instrument.Channel.Close();
                instrument.Channel.Open();
            }
            catch (Exception e)
            {
                // A failure to reopen the channel is shown as instrument not connected, and the
                // start ends.
                ShowMessageBox(SR.InstrumentNotConnected, SR.ConnectionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                log.Error(e.Message);
                return false;
            }
            finally
            {
                MInstrument.UnlockInstrument();
            }
            
            bool bTestLocked = false;
            try
            {
                MInstrument.LockInstrument();
                bTestLocked = true;
            
                if (!instrument.VerifyInstrumentStillConnected())
                {
                    ShowMessageBox(SR.CheckRestartIP, SR.ConnectionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            
                lock (instrument)
                    bSuccess = instrument.Clear();
                if(!bSuccess) return false;

                if (m_bCancelTest) return false;

                // Left at -1 if the self-test call throws; HandleSelfTestReturn treats -1 as a
                // self-test that could not be opened.
                long result = -1;
                string sCmdResult = string.Empty;
                string failureMsg = string.Empty;

                lock (instrument)
                {
                    // The Initializing event is raised while the instrument is held, just before
                    // the self-test runs.
                    TestProgressEventArgs e = new TestProgressEventArgs(ETestProgress.Initializing, null, 0);
                    TestProgressUpdate(this, e);
                    result = instrument.M5400SelfTest(ref sCmdResult);
                }

                if (HandleSelfTestReturn(result, sCmdResult, ref failureMsg)) return false;

                if (m_bCancelTest) return false;

                string sPointFilePath = POINTS_FILE;
                if (!CurrentTestResult.UseInstrumentFrequencies)
                {

                    string sActualOutFilePath = Path.Combine(SfraInstrumentOptions.DefaultSfraDataFolder, sPointFilePath);
                    double[] aPoints = CreateCustomPointsFile(CurrentTest.LowFrequency, CurrentTest.HighFrequency, CurrentTestResult.NumberOfTestPoints, CurrentTestResult.LogarithmicScaling);

                    PointsInSweep = aPoints.Length;
                    lock (instrument)
                        bSuccess = instrument.UploadUserPointsFile(sActualOutFilePath);
                    if (!bSuccess) return false;
                }
                else // regular points file
                {
                    // Build the path of the file.
                    string sPointsFile = Path.Combine(SfraInstrumentOptions.DefaultSfraDataFolder, sPointFilePath);
                    if (CreatePointsFile(CurrentTest.LowFrequency, CurrentTest.HighFrequency, sPointsFile) != null)
                    {
                        lock (instrument)
                            bSuccess = instrument.UploadUserPointsFile(sPointsFile);
                        if (!bSuccess) return false;
                    }
                    else
                    {
                        // Use the default 1400 points file.
                        sPointFilePath = DEFAULT_POINTS_FILE;
                    }
                }

                // Needs PointsInSweep already set by one of the points-file methods.
                ResultsHelper.SingletonInstance.PrepareForSerialTest(PointsInSweep, CurrentTest, instrument);

                if (m_bCancelTest) return false;

                lock (instrument)
                    bSuccess = instrument.RunTest(sPointFilePath, null);
                if (!bSuccess) return false;

                // Unlocks before starting the results thread and clears bTestLocked so the finally
                // block skips its unlock.
                MInstrument.UnlockInstrument();
                bTestLocked = false;
                ResultsHelper.SingletonInstance.StartResultsThread(OnTestProgressUpdate);
                return true;
            }
            catch (Exception e)
            {
                log.Error(e.Message);
                return false;
            }
            finally
            {
                if (bTestLocked)
                    MInstrument.UnlockInstrument();
            }

        }

        /// <summary>
        /// Prepare message with problem or issues, return false if no major errors found.
        /// </summary>
        /// <param name="returnVal"></param>
        /// <param name="sTestResponse"></param>
        /// <param name="failureMsg"></param>
        private bool HandleSelfTestReturn(long returnVal, string sTestResponse, ref string failureMsg)
        {
            // A -1 code replaces whatever failureMsg held with the cannot-open message;
            // HandleTestReturn then appends to it.
            if (returnVal == -1)
            {
                failureMsg = SR.CantOpenSelfTest;
                log.Debug("Self Test parameters not read");
            }

            // sometimes returns null for unknown reasons
            if (sTestResponse == null)
                sTestResponse = string.Empty;

            bool bIsFatal;
            // HandleTestReturn calls IndexOf on the response, so it needs the non-null string set
            // above.
            HandleTestReturn(sTestResponse, ref failureMsg, out bIsFatal);

            if (bIsFatal) //Fatal error
            {
                // A fatal fault offers only OK, and the caller always aborts.
                ShowMessageBox(failureMsg, SR.SelfTestAlert, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return true;
            }
            // some error messages may exist, give user chance to abort
            if (failureMsg != "")
            {
                // Non-fatal messages get OK/Cancel, and any answer other than OK aborts; an empty
                // message returns false without asking.
                failureMsg = failureMsg + "\n\n" + SR.ProceedWithTestq;

                if (ShowMessageBox(failureMsg, SR.SelfTestAlert, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Convert the string returned by the M5400SelfTest() into a
        /// message string and set the FATAL flag. The string returned
        /// indicates the internal boards which is in error.
        /// </summary>
        /// <param name="sResponse">String response from the instrument.</param>
        /// <param name="failureMsg">
        /// Messages are appended to failureMsg; it is NOT cleared first.
        /// </param>
        /// <param name="bIsFatal">True if problem is fatal.</param>
        private void HandleTestReturn(string sResponse, ref string failureMsg, out bool bIsFatal)
        {
            // Bit flags set from the response: one for each of the four known board lines, and one
            // for other 9xx lines found by the fallback search. For example, a response holding
            // the 950 and 953 lines gives lCode 0x0009, marks the fault fatal and appends both the
            // 950 and 953 messages.
            const int FLAG_950 = 0x0001;
            const int FLAG_951 = 0x0002;
            const int FLAG_952 = 0x0004;
            const int FLAG_953 = 0x0008;
            const int FLAG_ALL_OTHERS = 0x0010;
            long lCode = 0;
            bIsFatal = false;
            string sLine = string.Empty;
            int nLength = 0;

            // Search for 950 BOARD TEST
            string sSearchStr = "950 Board";
            int nPos = 0;
            nPos = sResponse.IndexOf(sSearchStr, 0, sResponse.Length, StringComparison.Ordinal);
            if (nPos > -1)
            {
                lCode = FLAG_950;
                // The line is taken from the marker up to and including the next newline, and the
                // lines are collected in the order 950, 951, 952, 953.
                nLength = sResponse.IndexOf("\n", nPos, StringComparison.Ordinal) - nPos + 1;
                sLine = sLine + sResponse.Substring(nPos, nLength);
            }

            // Search for 951 HIGH VOLTAGE CHECK
            sSearchStr = "951 High";
            int nH = -1;
            nH = sResponse.IndexOf(sSearchStr, 0, sResponse.Length, StringComparison.Ordinal);
            if (nH > -1)
            {
                lCode += FLAG_951;
                nLength = sResponse.IndexOf("\n", nH, StringComparison.Ordinal) - nH + 1;
                sLine = sLine + sResponse.Substring(nH, nLength);
            }

            // Search for 952 LOW VOLTAGE TEST
            sSearchStr = "952 Ground";
            int nG = -1;
            nG = sResponse.IndexOf(sSearchStr, 0, sResponse.Length, StringComparison.Ordinal);
            if (nG > -1)
            {
                lCode += FLAG_952;
                nLength = sResponse.IndexOf("\n", nG, StringComparison.Ordinal) - nG + 1;
                sLine = sLine + sResponse.Substring(nG, nLength);
            }

            // Search for 953 ANALOG TEST
            sSearchStr = "953 Analog";
            int nA = -1;
            nA = sResponse.IndexOf(sSearchStr, 0, sResponse.Length, StringComparison.Ordinal);
            if (nA > -1)
            {
                lCode += FLAG_953;
                // The 953 line is the only one that makes the result fatal.
                bIsFatal = true;
                nLength = sResponse.IndexOf("\n", nA, StringComparison.Ordinal) - nA + 1;
                sLine = sLine + sResponse.Substring(nA, nLength);
            }

            // Fallback used only when none of the four markers was found: each match of a newline
            // followed by 9, two digits and whitespace that does not start at index 0 adds its
            // line, without the newline, plus a space. For example, "OK\n957 Foo\n" matches at
            // index 2, so start is 3, end is 10, and sLine becomes "957 Foo ".
            if (sLine.Length == 0)
            {
                string patt = "\\n9\\d\\d\\s";
                MatchCollection mc = Regex.Matches(sResponse, patt);
                for (int i = 0; i < mc.Count; i++)
                {
                    if (mc[i].Index > 0)
                    {
                        int start = mc[i].Index + 1;
                        int end = sResponse.IndexOf("\n", start, StringComparison.Ordinal);
                        // FLAG_ALL_OTHERS is set by any match, whatever the number of matches.
                        lCode |= FLAG_ALL_OTHERS;
                        sLine = sLine + sResponse.Substring(start, end - start);
                        sLine = sLine + " ";
                    }
                }

            }

            if (sLine.Equals(string.Empty))
            {
                // When nothing matched at all, the whole response is logged in place of the
                // collected lines.
                sLine = sLine + sResponse;
            }

            log.Debug(sLine);

            if ((lCode & FLAG_950) == FLAG_950)
            {
                failureMsg += SR.Error950 + SR.SwitchOff + SR.ProblemContactObsaro + SR.ContinueWarningCalLimits;
            }

            if ((lCode & FLAG_951) == FLAG_951)
            {
                failureMsg += SR.Error951 + SR.DamageWarning + SR.GroundXformer;
            }

            if ((lCode & FLAG_952) == FLAG_952)
            {
                // The text after the first "high" in sLine, up to the end of sLine, is parsed with
                // the current culture; if it does not parse, TryParse leaves 0 and Alert952
                // receives 0.
                int nRv = sLine.IndexOf("high", 0, StringComparison.Ordinal);
                string sVoltage = sLine.Substring(nRv + 4);
                float fHV = 0;
                float.TryParse(sVoltage.Trim(), out fHV);
                failureMsg += SR.Alert952(fHV);
            }

            if ((lCode & FLAG_953) == FLAG_953)
            {
                failureMsg += SR.Error953 + SR.Fatal953 + SR.ContactClientService;
            }

            if ((lCode & FLAG_ALL_OTHERS) == FLAG_ALL_OTHERS)
            {
                // Appends the fallback lines collected above, so the user sees the raw 9xx lines.
                failureMsg += SR.ErrorSelfTesting + " " + sLine;
            }
        }

        private bool EnterTestDetails(SFRATestBase test)
        {
            // Always true, so StartTest never stops at this step.
            return true;
        }

        private bool SetupTest()
        {
            // Always succeeds; it only clears the cancel flag again.
            m_bCancelTest = false;
            return true;
        }

        /// <summary>
        /// Creates a points file based on the low/high frequencies and number of points selected form the UI.
        /// </summary>
        /// <param name="startFrequency"></param>
        /// <param name="endFrequency"></param>
        /// <param name="numberOfPoints"></param>
        /// <param name="bLogarithmic"></param>
        /// <returns></returns>
        public double[] CreateCustomPointsFile(double startFrequency, double endFrequency, int numberOfPoints, bool bLogarithmic = true)
        {
            // Always writes DefaultSfraDataFolder plus POINTS_FILE and replaces any existing file.
            // Each line is "frequency rate length". For example, 1000 Hz gives a rate of 1000*128
            // = 128000 and a length of 10*(128000/1000) = 1280. At 1 MHz the rate is capped at
            // 100000000, so the length is 10*100 = 1000.
            double[] aFrequencyPoints = CalculateFrequencies(startFrequency, endFrequency, numberOfPoints, bLogarithmic).ToArray();
            string sOutputFilePath = Path.Combine(SfraInstrumentOptions.DefaultSfraDataFolder, POINTS_FILE);

            // If the file exists, delete it first
            if (File.Exists(sOutputFilePath))
            {
                File.Delete(sOutputFilePath);
            }
            // Create a File for writing
            StreamWriter fileWriter = File.CreateText(sOutputFilePath);

            // Write the points to a file
            foreach (double frequency in aFrequencyPoints)
            {
                int nSamplingRate = CalculateSamplingRate(frequency, HiddenMinSamplesPerCycle);
                int nRecordLength = CalculateRecordLength(frequency, HiddenCycles, nSamplingRate);

                // Invariant culture keeps '.' as the decimal separator whatever the PC's locale,
                // so the instrument can parse the file.
                string sFreq = frequency.ToString("F3", System.Globalization.CultureInfo.InvariantCulture); // F3: 3 digits after decimal
                string sSamplingRate = nSamplingRate.ToString(System.Globalization.CultureInfo.InvariantCulture);
                string sRecordLength = nRecordLength.ToString(System.Globalization.CultureInfo.InvariantCulture);
                fileWriter.WriteLine(sFreq + " " + sSamplingRate + " " + sRecordLength);
            }
            fileWriter.Close();

            // Sets PointsInSweep here as well, so callers that ignore the array still get the
            // count.
            PointsInSweep = aFrequencyPoints.Length;
            return aFrequencyPoints;
        }

        public double[] CreatePointsFile(double startFrequency, double endFrequency, string sOutputFilePath)
        {
            // The source is read from DefaultDataFolder, not from the SFRA data folder where the
            // output files are written.
            string sCommandFilePath = Path.Combine(SfraInstrumentOptions.DefaultDataFolder, DEFAULT_POINTS_FILE);

            // ReadTestPoints returns the points sorted by falling frequency, so First() is the
            // highest and Last() the lowest. If the file could not be read, the list is empty and
            // First() throws, which the start paths' catch turns into a false return.
            List<Tuple<double, int, int>> points = ReadTestPoints(sCommandFilePath);

            //Don't create a custom file if the selected range covers the whole range of the file
            if (endFrequency >= points.First().Item1 && startFrequency <= points.Last().Item1)
            {
                PointsInSweep = points.Count;
                return null;
            }

            // Keeps points inside the range, bounds included, in falling-frequency order. Their
            // own sampling rate and record length are kept and not recomputed.
            points = points.Where(x => x.Item1 >= startFrequency && x.Item1 <= endFrequency).ToList();

            PointsInSweep = points.Count;

            // If the file exists, delete it first
            if (File.Exists(sOutputFilePath))
            {
                File.Delete(sOutputFilePath);
            }
            // Create a File for writing
            StreamWriter fileWriter = File.CreateText(sOutputFilePath);

            // Write the points to a file
            foreach (var point in points)
            {
                string sFreq = point.Item1.ToString("F3", System.Globalization.CultureInfo.InvariantCulture); // F3: 3 digits after decimal
                string sSamplingRate = point.Item2.ToString(System.Globalization.CultureInfo.InvariantCulture);
                string sRecordLength = point.Item3.ToString(System.Globalization.CultureInfo.InvariantCulture);
                fileWriter.WriteLine(sFreq + " " + sSamplingRate + " " + sRecordLength);
            }
            fileWriter.Close();

            // Returns only the frequencies; PointsInSweep already holds their count.
            return points.Select(x => x.Item1).ToArray();
        }

        private int CalculateSamplingRate(double frequency, int samplesPerCycle)
        {
            // For example, 500 kHz at 128 samples per cycle gives 64 MHz and is kept, while
            // anything above 781250 Hz hits the 100 MHz limit.
            double dRate = frequency * samplesPerCycle;
            if (dRate > 100000000) // 100 MHZ
            {
                dRate = 100000000; // 100 MHZ
            }

            return (int)dRate;
        }

        private int CalculateRecordLength(double frequency, int cycles, double samplingRate)
        {
            // The samples per cycle are truncated to an int before being multiplied by the cycle
            // count.
            return cycles * (int)(samplingRate / frequency);
        }

        /// <summary>
        /// Expects exactly three space-separated invariant-culture fields per line: frequency,
        /// sampling rate and record length. A single bad line or a read error logs the file name
        /// and returns an empty list instead of a partial one.
        /// </summary>
        private List<Tuple<double, int, int>> ReadTestPoints(string sFilePath)
        {
            List<Tuple<double, int, int>> allPoints = new List<Tuple<double, int, int>>();
            try
            {
                using (StreamReader streamReader = new StreamReader(sFilePath))
                {
                    string strLine;
                    while ((strLine = streamReader.ReadLine()) != null)
                    {
                        string[] strArray = strLine.Split(' ');
                        if (strArray.Length != 3) throw new FormatException();

                        double dfFrequency = double.Parse(strArray[0], System.Globalization.CultureInfo.InvariantCulture);
                        int iSamplingRate = int.Parse(strArray[1], System.Globalization.CultureInfo.InvariantCulture);
                        int iRecordLength = int.Parse(strArray[2], System.Globalization.CultureInfo.InvariantCulture);

                        allPoints.Add(new Tuple<double, int, int>(dfFrequency, iSamplingRate, iRecordLength));
                    }
                }
            }
            catch (Exception e)
            {
                string sMessage = SR.TheFile + sFilePath + "\n" + SR.CouldNotBeRead + "\n" + e.Message;
                log.Error(sMessage);
                allPoints.Clear();
            }
            // Sorted by falling frequency, which CreatePointsFile depends on for its
            // First()/Last() range check.
            return allPoints.OrderByDescending(x => x.Item1).ToList();
        }

        #endregion Private Methods

        #region Constants

        /// <summary>
        /// Name of the default 1400-point file. It is read from DefaultDataFolder and also passed
        /// as-is to RunTest when no custom file is loaded.
        /// </summary>
        public const string DEFAULT_POINTS_FILE = "SFRA1-TestPoints_1989018_906-20_074.pts"; //1400 test points
        /// <summary>
        /// Name that generated and filtered points files are written to and that RunTest is given
        /// after an upload.
        /// </summary>
        public const string POINTS_FILE = "UserPoints.pts"; // Same as Windows. Our software will upload the points file to the M5400

        #endregion Constants

        private static readonly ILog log = LogManager.GetLogger(typeof(M5400TestRunner));
    }
}
