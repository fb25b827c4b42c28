using System;
using System.ComponentModel;
using System.Text;
using System.IO;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Controller to run the M7 old diagnostic tests.
    /// </summary>
    public class M7OldDiagnostics : M7DiagnosticsBase
    {
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(M7OldDiagnostics));

        #region Constructor
        public M7OldDiagnostics(IChannel oChannel, M7DiagnosticsResults oM7DiagnosticResults)
            : base(oChannel, oM7DiagnosticResults)
        {
        }
        #endregion //Constructor

        /// <summary>
        /// Run the M7 Diagnostics Tests
        /// </summary>
        public bool RunM7OldDiagnostics(BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("M7OldDiagnostics: Start");
            bool bSts = true;
            m_oWarning.Status = TEST_STATUS.WARN;
            m_oFinalResults.Status = TEST_STATUS.FINAL;
            // Cleared on each run so a stop flag left on this results object by an earlier
            // cancelled run does not carry over.
            m_oFinalResults.UserStoppedTest = false;

            // Save off the background worker and BackgroundWorkerEventArguments objects as member variables so we can use them elsewhere as needed.
            m_oRunner = oRunner;
            // Must be set before StartDiagnostics, which reports progress through m_oRunner.
            m_oWorkEventArgs = e;

            // fire off the start diagnostics message
            StartDiagnostics();

            // during simulation load a new simulator.
            if (m_oChannel.IsSimulated())
            {
                ((MChannelBase)m_oChannel).CurrentSimulator = new Simulator();
            }

            // sleep to give the unit a chance to finish the load/run routines
            System.Threading.Thread.Sleep(2000);

            // monitor
            MonitorDiagnosticsProgress();

            // Request the logfile
            RequestDiagnosticLogFile();

            return bSts;
        }

        /// <summary>
        /// Start an M7 Old Diagnostics
        /// </summary>
        private void StartDiagnostics()
        {
            s_oLog.Info(string.Format("Starting M7 Old Diagnostics"));
            // Issue the Request System Diags command
            M7StartDiagnostics oM7StartDiag = new M7StartDiagnostics();
            oM7StartDiag.Execute(m_oChannel);

            // Send the update messages
            m_oWarning = new M7DiagnosticsResults();
            m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.StartingDiags;

            m_oMsgSequencer.Message = m_oWarning;
            // The progress percentage is always 0; the stage travels in the message's TestState.
            m_oRunner.ReportProgress(0, m_oMsgSequencer);
        }

        /// <summary>
        /// Monitor the M7 Old Diagnostics
        /// </summary>
        private void MonitorDiagnosticsProgress()
        {
            s_oLog.Info(string.Format("Monitoring M7 Old Diagnostics"));
            M7RequestDiagnosticsStatus oM7RequestSysDiagsStatus = new M7RequestDiagnosticsStatus();
            bool bDone = false;
            // Ends only when status 1 is reported or forced below; status 2 throws.
            while (!bDone)
            {
                //Check status
                oM7RequestSysDiagsStatus.Execute(m_oChannel);

                // Send the Status message
                m_oWarning = new M7DiagnosticsResults();
                m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.RunningDiags;
                // A reply of TestNumber 3 and NumberOfTests 12 reports test 3 of 12.
                m_oWarning.CurrentTestNumber = oM7RequestSysDiagsStatus.TestNumber;
                m_oWarning.LastTestNumber = oM7RequestSysDiagsStatus.NumberOfTests;

                m_oMsgSequencer.Message = m_oWarning;
                m_oRunner.ReportProgress(0, m_oMsgSequencer);

                #region Check whether user is trying to cancel.
                // CancellationPending stays true once set, so this branch runs on every later
                // pass. It uses the status just polled.
                if (m_oRunner.CancellationPending)
                {
                    // If the test number is 0 then cancel was not yet triggered
                    // Let Diags cancel, then read the diagnostic file and results
                    if (oM7RequestSysDiagsStatus.TestNumber == 0)
                    {
                        // The loop still waits for the unit to report done. While the test number
                        // stays 0, CancelTest is issued again on each pass.
                        CancelTest();
                    }
                    else if (oM7RequestSysDiagsStatus.Status != 1)
                    {
                        // Overwriting the status locally sends this pass into case 1. Results are
                        // read once more and the loop ends without waiting for the unit.
                        oM7RequestSysDiagsStatus.Status = 1; //force stop, there may be a lag time waiting for medium or long test.  Want stop to be instant.
                        m_oFinalResults.UserStoppedTest = true; //identify to the class that the user interrupted the test
                        m_oFinalResults.CurrentTestNumber = oM7RequestSysDiagsStatus.TestNumber; // maybe useful if the dialog needs to display what test was chosen.
                        m_oFinalResults.LastTestNumber = oM7RequestSysDiagsStatus.NumberOfTests;
                    }
                }
                #endregion

                // A status other than 0, 1 or 2 matches no case, so the loop polls again at once
                // without the 250 ms pause.
                switch (oM7RequestSysDiagsStatus.Status)
                {
                    case 0: // Tests are running
                        {
                            //Update the final results
                            RequestDiagnosticTestResults();
                            System.Threading.Thread.Sleep(250);
                            break;
                        }
                    // Results are read once more so tests finished since the last poll are
                    // recorded.
                    case 1: // Tests are done 
                        {
                            //Update the final results
                            RequestDiagnosticTestResults();
                            bDone = true;
                            break;
                        }
                    case 2: // error 
                        {
                            s_oLog.Debug("Request System Diag Status (Message 0x2B) returned an error status.");
                            // Throwing skips the DiagsDone message and the log download.
                            // RunM7OldDiagnostics does not catch it.
                            throw new ProtocolException();
                        }
                }
            }
            // Send out a message saying testing is completed.
            m_oWarning = new M7DiagnosticsResults();
            m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.DiagsDone;
            m_oMsgSequencer.Message = m_oWarning;
            m_oRunner.ReportProgress(0, m_oMsgSequencer);

            return;
        }

        /// <summary>
        /// Request the M7 Old Diagnostic Test Results
        /// </summary>
        private void RequestDiagnosticTestResults()
        {
            s_oLog.Info(string.Format("Requesting M7 Old Diagnostics Test Results"));
            // Request the Diagnostic Results
            M7RequestDiagnosticResults oM7RequestDiagResults = new M7RequestDiagnosticResults(DiagnosticResultsType.TestResults);

            bool bLastChunkRead = false;
            // Restarts at 0 on every call, so each poll downloads the result text from the first
            // chunk. The request carries no test number.
            short sSequence = 0;

            StringBuilder sbPartiallyRead = new StringBuilder();
            while (bLastChunkRead == false)
            {
                // Post-increment sends sequence 0 first. As a short, the counter wraps to -32768
                // after 32767.
                oM7RequestDiagResults.Sequence = sSequence++;
                oM7RequestDiagResults.Execute(m_oChannel);

                // Chunks are concatenated until the last one, so a field split across chunks is
                // rejoined before parsing.
                bLastChunkRead = AppendChunkToString(oM7RequestDiagResults.ResultsChunk, sbPartiallyRead);
            }

            // split out the calc string into individual test results
            string[] arrCalcs = sbPartiallyRead.ToString().Split(',');
            int iCalcs;
            int iStart;
            int i;

            // did we get any data?
            if (arrCalcs.Length < 2)
                return;

            // are there test results to add?
            iCalcs = arrCalcs.Length / 2;
            // The text holds test-number/result pairs. "1,PASS,2,fail" gives 4 fields and iCalcs
            // 2, adding (1, PASS) and (2, FAIL); an odd trailing field is dropped. Starting at
            // TestResults.Count skips pairs stored on earlier polls, which relies on each reply
            // repeating earlier pairs in the same order.
            for (i = m_oFinalResults.TestResults.Count; i < iCalcs; i++)
            {
                // A test number that does not parse is stored as -1 and the pair is still added.
                int iTestNumber = 0;
                iStart = i * 2;

                // If the test number cannot be converted to an int, set it to -1
                if (!int.TryParse(arrCalcs[iStart], out iTestNumber))
                    iTestNumber = -1;

                // Upper-cased so "pass" and "PASS" compare alike.
                string sResult = arrCalcs[iStart + 1].ToUpper();
                M7DiagnosticsResults.M7TestResults calc =
                    new M7DiagnosticsResults.M7TestResults(iTestNumber, sResult);
                // add the results
                m_oFinalResults.TestResults.Add(calc);
            }

            // Send the Updated Final Results message
            m_oWarning = new M7DiagnosticsResults();
            m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.TestResultsRetrieved;
            m_oMsgSequencer.Message = m_oWarning;
            m_oRunner.ReportProgress(0, m_oMsgSequencer);

            return;
        }

        /// <summary>
        /// Request the M7 Old Diagnostic Test Log file
        /// </summary>
        private void RequestDiagnosticLogFile()
        {
            s_oLog.Info(string.Format("Requesting M7 Old Diagnostics Log File"));
            // Request the Diagnostic Log file			
            M7RequestDiagnosticResults oM7RequestDiagLog = new M7RequestDiagnosticResults(DiagnosticResultsType.LogFile);
            bool bLastChunkRead = false;
            short sSequence = 0;

            // Set the log file stream to the copy stream
            BinaryWriter writer = new BinaryWriter(m_oFinalResults.LogFileStream);
            while (!bLastChunkRead)
            {
                //Request Log Files for as long as exists.
                oM7RequestDiagLog.Sequence = sSequence;
                oM7RequestDiagLog.Execute(m_oChannel);

                // Send the Updated Final Results message
                m_oWarning = new M7DiagnosticsResults();
                m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.RetrievingLogFile;
                // The counter is incremented only after the chunk is written, so this reports the
                // sequence of the chunk just fetched.
                m_oWarning.SequenceNumber = sSequence;
                m_oMsgSequencer.Message = m_oWarning;
                m_oRunner.ReportProgress(0, m_oMsgSequencer);

                bLastChunkRead = AppendChunkToFile(writer, oM7RequestDiagLog.ResultsChunk);
                sSequence++;
            }

            // Send the Updated Final Results message
            m_oWarning = new M7DiagnosticsResults();
            m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.LogFileRetrieved;
            m_oMsgSequencer.Message = m_oWarning;
            m_oRunner.ReportProgress(0, m_oMsgSequencer);

            return;
        }

    }
}
