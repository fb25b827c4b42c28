/*
 * Drives an instrument's performance verification over a channel and reports each stage to a
 * BackgroundWorker. The start command is sent first. Status is then polled until the instrument
 * reports completion or the user cancels. Test results are re-read on each running poll, and
 * finally the log file is downloaded chunk by chunk. Each stage publishes a fresh
 * M7DiagnosticsResults through the shared m_oMsgSequencer, while pass/fail entries and the log
 * accumulate in m_oFinalResults.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Runs the verification sequence using the channel, runner and result objects held by
    /// M7DiagnosticsBase.
    /// </summary>
    public class M7OldPerformanceVerification : M7DiagnosticsBase
    {
        public M7OldPerformanceVerification(IChannel oChannel, M7DiagnosticsResults oM7DiagnosticResults)
            : base(oChannel, oM7DiagnosticResults)
        {
        }

        /// <summary>
        /// Runs start, monitor and log-file retrieval in sequence on the worker thread; it returns
        /// true unless a protocol error is thrown out of the monitor loop.
        /// </summary>
        public bool RunM7OldPerformanceVerification(BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("M7OldPerformanceVerification: Start");
            bool bRetVal = true;

            m_oWarning.Status = TEST_STATUS.WARN;
            m_oFinalResults.Status = TEST_STATUS.FINAL;
            m_oFinalResults.UserStoppedTest = false;

            // The runner and event args must be stored before StartPerformanceVerification,
            // because every stage reports progress through m_oRunner.
            m_oRunner = oRunner;
            m_oWorkEventArgs = e;

            StartPerformanceVerification();

            // The simulator is attached only after the start command has already gone out over the
            // channel.
            if (m_oChannel.IsSimulated())
            {
                ((MChannelBase)m_oChannel).CurrentSimulator = new Simulator();
            }


            // Waits two seconds after starting before the first status poll.
            Thread.Sleep(2000);

            MonitorPerformanceVerificationProgress();

            RequestPerformanceVerificationLogFile();

            return bRetVal;
        }


        private void StartPerformanceVerification()
        {
            s_oLog.Info(string.Format("Starting M7 Old Performance Verification"));

            M7StartPerformanceVerification oStart = new M7StartPerformanceVerification();
            oStart.Execute(m_oChannel);

            m_oWarning = new M7DiagnosticsResults();
            m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.StartingDiags;
            m_oMsgSequencer.Message = m_oWarning;
            m_oRunner.ReportProgress(0, m_oMsgSequencer);
        }

        /// <summary>
        /// Loops on status requests, reporting the current and last test numbers each pass, until
        /// status 1 ends the loop or status 2 throws ProtocolException.
        /// </summary>
        private void MonitorPerformanceVerificationProgress()
        {
            s_oLog.Info(string.Format("Monitoring M7 Old Performance Verification"));
            M7RequestPerformanceVerificationStatus oStatus = new M7RequestPerformanceVerificationStatus();
            bool bDone = false;
            while (!bDone)
            {
                oStatus.Execute(m_oChannel);

                m_oWarning = new M7DiagnosticsResults();
                m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.RunningDiags;
                m_oWarning.CurrentTestNumber = oStatus.TestNumber;
                m_oWarning.LastTestNumber = oStatus.NumberOfTests;
                m_oMsgSequencer.Message = m_oWarning;
                m_oRunner.ReportProgress(0, m_oMsgSequencer);

                if (m_oRunner.CancellationPending == true)
                {
                    // If no test has begun, the test is cancelled outright; otherwise the run is
                    // treated as finished with the partial progress recorded.
                    if (oStatus.TestNumber == 0)
                    {
                        CancelTest();
                    }
                    else
                    {
                        if (oStatus.Status != 1)
                        {
                            // Forcing status 1 routes this pass into the completion branch, so
                            // results are fetched once more and the loop exits.
                            oStatus.Status = 1;
                            m_oFinalResults.UserStoppedTest = true;
                            m_oFinalResults.CurrentTestNumber = oStatus.TestNumber;
                            m_oFinalResults.LastTestNumber = oStatus.NumberOfTests;
                        }
                    }
                }

                switch (oStatus.Status)
                {
                    // Diags running
                    case 0:
                        RequestPerformanceVerificationTestResults();
                        Thread.Sleep(250);
                        break;

                    // Diags complete
                    case 1:
                        RequestPerformanceVerificationTestResults();
                        bDone = true;
                        break;

                    // An error retrieving the diags status
                    case 2:
                        s_oLog.Debug(string.Format("Request Performance Verification Status (Message 0x2F) returned an error status."));
                        throw new ProtocolException();

                }
            }

            m_oWarning = new M7DiagnosticsResults();
            m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.DiagsDone;
            m_oMsgSequencer.Message = m_oWarning;
            m_oRunner.ReportProgress(0, m_oMsgSequencer);
        }

        /// <summary>
        /// Reads the comma-separated results text in sequenced chunks, starting from sequence 0,
        /// until AppendChunkToString reports the last chunk. It then appends only the pairs not yet
        /// stored in m_oFinalResults.
        /// </summary>
        private void RequestPerformanceVerificationTestResults()
        {
            s_oLog.Info(string.Format("Requesting M7 Old Performance Verification Test Results"));

            M7RequestPerformanceVerificationResults oResultsRequest = new M7RequestPerformanceVerificationResults(DiagnosticResultsType.TestResults);
            bool bDone = false;
            short iSequence = 0;
            StringBuilder oResultsStringBuilder = new StringBuilder();

            while (!bDone)
            {
                oResultsRequest.Sequence = iSequence++;
                oResultsRequest.Execute(m_oChannel);
                bDone = AppendChunkToString(oResultsRequest.ResultsChunk, oResultsStringBuilder);
            }

            // "1,PASS,2,FAIL,3,PASS,4,PASS,5,PASS,..."

            string[] oResults = oResultsStringBuilder.ToString().Split(',');
            // Fewer than two fields means not even one number/result pair is available yet.
            if (oResults.Length < 2)
            {
                return;
            }
            // Integer division drops an unpaired trailing field. For example, "1,PASS,2,FAIL,3"
            // has 5 fields, which gives 2 complete pairs.
            int iCount = oResults.Length / 2;

            // Starting at the stored count keeps repeated polls from duplicating entries. If one
            // result is already stored, only i=1 is added, reading fields 2 and 3.
            for (int i = m_oFinalResults.TestResults.Count; i < iCount; i++)
            {
                int iTestResultIndex;
                int iTestIndex = i * 2;
                // A non-numeric test number is stored as -1 rather than failing the parse.
                if (!int.TryParse(oResults[iTestIndex], out iTestResultIndex))
                {
                    iTestResultIndex = -1;
                }
                string sResults = oResults[iTestIndex + 1].ToUpper();

                M7DiagnosticsResults.M7TestResults oTestResults = new M7DiagnosticsResults.M7TestResults(iTestResultIndex, sResults);
                m_oFinalResults.TestResults.Add(oTestResults);
            }

            m_oWarning = new M7DiagnosticsResults();
            m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.TestResultsRetrieved;
            m_oMsgSequencer.Message = m_oWarning;
            m_oRunner.ReportProgress(0, m_oMsgSequencer);
        }


        /// <summary>
        /// Downloads the log file chunk by chunk into m_oFinalResults.LogFileStream, reporting the
        /// sequence number of each chunk before it is written.
        /// </summary>
        private void RequestPerformanceVerificationLogFile()
        {
            s_oLog.Info(string.Format("Requesting M7 Old Performance Verification Log File"));

            M7RequestPerformanceVerificationResults oResultsRequest = new M7RequestPerformanceVerificationResults(DiagnosticResultsType.LogFile);
            bool bDone = false;
            short iSequence = 0;
            BinaryWriter oBW = new BinaryWriter(m_oFinalResults.LogFileStream);

            while (!bDone)
            {
                // The sequence is incremented only after reporting, so the progress message
                // carries the number of the chunk just requested.
                oResultsRequest.Sequence = iSequence;
                oResultsRequest.Execute(m_oChannel);

                m_oWarning = new M7DiagnosticsResults();
                m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.RetrievingLogFile;
                m_oWarning.SequenceNumber = iSequence;
                m_oMsgSequencer.Message = m_oWarning;
                m_oRunner.ReportProgress(0, m_oMsgSequencer);

                bDone = AppendChunkToFile(oBW, oResultsRequest.ResultsChunk);
                iSequence++;
            }

            m_oWarning = new M7DiagnosticsResults();
            m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.LogFileRetrieved;
            m_oMsgSequencer.Message = m_oWarning;
            m_oRunner.ReportProgress(0, m_oMsgSequencer);
        }

        /// <summary>
        /// Shared logger for this type, used for stage-start info and the error-status debug
        /// message.
        /// </summary>
        private static readonly log4net.ILog s_oLog =
            log4net.LogManager.GetLogger(typeof(M7OldPerformanceVerification));
    }
}
