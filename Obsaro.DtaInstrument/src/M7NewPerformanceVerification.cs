using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Threading;

namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// A class to handle sending the messages to the M7 to execute the new performance verification
    /// diagnostics for all M7 variants and monitor the status of the diagnostic tests. Additional
    /// methods are provided to retrieve the test results and diagnostic log file.
    /// </summary>
    public class M7NewPerformanceVerification : M7DiagnosticsBase
    {
        #region Constructor
        /// <summary>
        /// This is the constructor for this class.
        /// </summary>
        /// <param name="oChannel">The communications channel used to communicate to the device.</param>
        /// <param name="oM7DiagnosticResults">The object that holds the results of the M7 diagnostics, i.e.
        /// parameters, test results, and log file.</param>
        public M7NewPerformanceVerification(IChannel oChannel, M7DiagnosticsResults oM7DiagnosticResults)
            : base(oChannel, oM7DiagnosticResults)
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// This method starts, monitors the progress of, and retrieves the test results and
        /// diagnostic log file.
        /// </summary>
        /// <param name="oRunner">The BackgroundWorker object that is running this method. 
        /// The BackgroundWorker class provides functions for progress reporting and cancellation.</param>
        /// <param name="e">Event data from the event handler.</param>
        /// <returns>True if successful. False otherwise.</returns>
        public bool RunM7NewPerformanceVerification(BackgroundWorker oRunner, DoWorkEventArgs e)
        {
            s_oLog.Info("M7NewPerformanceVerification: Start");

            bool bSuccess = true;
            m_oWarning.Status = TEST_STATUS.WARN;
            m_oFinalResults.Status = TEST_STATUS.FINAL;
            // Cleared on every run so that an earlier stop request is not carried into this run's
            // results.
            m_oFinalResults.UserStoppedTest = false;

            m_oRunner = oRunner;
            m_oWorkEventArgs = e;

            StartPerformanceVerification();

            // If using the simulator, need to create and set the Simulator as the CurrentSimulator
            // for the messages to return valid simulated data.
            if (m_oChannel.IsSimulated())
            {
                ((MChannelBase)m_oChannel).CurrentSimulator = new Simulator();
            }

            // Pause for 2 seconds to allow M7 to start the performance verification.
            Thread.Sleep(2000);

            MonitorPerformanceVerificationProgress();

            RequestPerformanceVerificationLogFile();

            // bSuccess is never set to false here. Protocol errors reach the caller as exceptions
            // instead.
            return bSuccess;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// This method sends the Start Performance Verification message to the M7.
        /// </summary>
        private void StartPerformanceVerification()
        {
            s_oLog.Info(string.Format("Starting M7 New Performance Verification"));

            M7StartPerformanceVerification oStartPerformanceVerification = new M7StartPerformanceVerification();
            oStartPerformanceVerification.Execute(m_oChannel);

            m_oWarning = new M7DiagnosticsResults();
            m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.StartingDiags;

            m_oMsgSequencer.Message = m_oWarning;
            m_oRunner.ReportProgress(0, m_oMsgSequencer);
        }

        /// <summary>
        /// This method sends the Request Performance Verification Status message to the M7
        /// and monitors the progress of the performance verification test.
        /// </summary>
        private void MonitorPerformanceVerificationProgress()
        {
            s_oLog.Info(string.Format("Monitoring M7 New Performance Verification"));

            M7RequestPerformanceVerificationStatus oRequestPerformanceVerificationStatus =
                new M7RequestPerformanceVerificationStatus();

            bool bStopMonitoring = false;
            while (!bStopMonitoring)
            {
                // Request the status of the test that is currently running.
                oRequestPerformanceVerificationStatus.Execute(m_oChannel);

                m_oWarning = new M7DiagnosticsResults();
                m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.RunningDiags;
                m_oWarning.CurrentTestNumber = oRequestPerformanceVerificationStatus.TestNumber;
                m_oWarning.LastTestNumber = oRequestPerformanceVerificationStatus.NumberOfTests;
                m_oMsgSequencer.Message = m_oWarning;
                m_oRunner.ReportProgress(0, m_oMsgSequencer);

                // If the user selected the "Stop Test" button, request the results of the test that
                // is running, stop the current diagnostic test, and quit monitoring the test progress. 
                if (m_oRunner.CancellationPending)
                {
                    // Status is left as the device reported it, so the loop still ends only on
                    // status 1 or 2. CancellationPending stays set once raised, so CancelTest is
                    // called on every pass while the test number is 0.
                    if (oRequestPerformanceVerificationStatus.TestNumber == 0) // Setting up
                    {
                        CancelTest();
                    }
                    else if (oRequestPerformanceVerificationStatus.Status != 1)
                    {
                        // Forcing Status to 1 sends this pass into case 1, which collects the
                        // current test's result and ends the loop. If the device already reported
                        // 1, the run finished by itself and UserStoppedTest stays false.
                        oRequestPerformanceVerificationStatus.Status = 1;
                        m_oFinalResults.UserStoppedTest = true;
                        m_oFinalResults.CurrentTestNumber = oRequestPerformanceVerificationStatus.TestNumber;
                        m_oFinalResults.LastTestNumber = oRequestPerformanceVerificationStatus.NumberOfTests;
                    }
                }

                // Any status other than 0, 1 or 2 matches no case, so the loop polls again at once
                // with no pause.
                switch (oRequestPerformanceVerificationStatus.Status)
                {
                    case 0: // The current test has completed
                        // Store the test result of the current test that just completed.
                        RequestPerformanceVerificationTestResults(oRequestPerformanceVerificationStatus.TestNumber);
                        // This is the only pause between polls. When status is 1 or 2 the loop
                        // ends without waiting.
                        Thread.Sleep(250);
                        break;

                    case 1: // The last test has completed and another test is not running
                        // Store the test result of the last test that just completed.
                        RequestPerformanceVerificationTestResults(oRequestPerformanceVerificationStatus.TestNumber);
                        // All of the tests are done and we can quite monitoring.
                        bStopMonitoring = true;
                        break;

                    case 2: // An error has occurred
                        s_oLog.Debug("Request Performance Verification Status (Message 0x2F) returned an error status.");
                        // The exception leaves RunM7NewPerformanceVerification, so no DiagsDone
                        // report is sent and the log file is not requested.
                        throw new ProtocolException();
                }
            }

            m_oWarning = new M7DiagnosticsResults();
            m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.DiagsDone;
            m_oMsgSequencer.Message = m_oWarning;
            m_oRunner.ReportProgress(0, m_oMsgSequencer);
        }

        /// <summary>
        /// This method sends the Request Performance Verification Results message to the M7
        /// to get the result of an individual test.
        /// </summary>
        /// <param name="iTestNumberForSimulator">The test number to be returned by the simulator.</param>
        private void RequestPerformanceVerificationTestResults(short iTestNumberForSimulator)
        {
            s_oLog.Info(string.Format("Requesting M7 New Performance Verification Test Results"));

            M7RequestPerformanceVerificationResults oRequestPerformanceVerificationResults =
                new M7RequestPerformanceVerificationResults(DiagnosticResultsType.TestResults);
            oRequestPerformanceVerificationResults.TestNumber = iTestNumberForSimulator; // for the simulator

            bool bLastSequence = false;
            short iSequenceNumber = 0;

            // String containing test results. Results for each test are separated by a comma.
            // Example: 1,P,2,P,3,F,4,P,5,N
            StringBuilder sbTestResults = new StringBuilder();

            // Request test results until we have the results of all tests.
            while (!bLastSequence)
            {
                // Post-increment, so the first request uses sequence 0 and each later chunk uses
                // the next number.
                oRequestPerformanceVerificationResults.Sequence = iSequenceNumber++;
                oRequestPerformanceVerificationResults.Execute(m_oChannel);
                bLastSequence = AppendChunkToString(oRequestPerformanceVerificationResults.ResultsChunk,
                                                                    sbTestResults);
            }

            // Split the string of test results into an array.
            // Example: [ '1', 'P', '2', 'P', '3', 'F', '4', 'P', '5', 'N' ]
            string[] astrTestResults = sbTestResults.ToString().Split(',');

            // Make sure that there the string actually contains test results.
            if (astrTestResults.Length < 2)
            {
                // Fewer than two tokens means there is no complete number/result pair. An empty
                // reply splits into one empty token and ends up here, with no TestResultsRetrieved
                // report.
                return;
            }

            // Add the test results to the M7DiagnosticResults.
            int iNumberOfTestResults = astrTestResults.Length / 2;
            // Each request returns the full result list so far, so the loop starts at the number
            // of results already stored and adds only new pairs. This assumes TestResults holds
            // only this run's results, one per pair, in order. For example, with 3 stored and
            // "1,P,2,P,3,F,4,P,5,N" returned, only pairs 3 and 4 (tests 4 and 5) are added.
            // Integer division drops an unpaired trailing token, so 11 tokens give 5 pairs.
            for (int iIndex = m_oFinalResults.TestResults.Count; iIndex < iNumberOfTestResults; iIndex++)
            {
                int iTestNumber = 0;
                int iIndexForTestNumber = iIndex * 2;
                if (!int.TryParse(astrTestResults[iIndexForTestNumber], out iTestNumber))
                {
                    // A test number that does not parse is stored as -1 rather than stopping the
                    // results collection.
                    iTestNumber = -1;
                }
                // Result letters are upper-cased, so "p" and "P" are stored the same way.
                string strTestResult = astrTestResults[iIndexForTestNumber + 1].ToUpper();
                M7DiagnosticsResults.M7TestResults oTestResults = new M7DiagnosticsResults.M7TestResults(iTestNumber, strTestResult);
                m_oFinalResults.TestResults.Add(oTestResults);
            }

            m_oWarning = new M7DiagnosticsResults();
            m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.TestResultsRetrieved;

            m_oMsgSequencer.Message = m_oWarning;
            m_oRunner.ReportProgress(0, m_oMsgSequencer);
        }

        /// <summary>
        /// This method sends the Request Performance Verification Results message to the M7
        /// to get the log file.
        /// </summary>
        private void RequestPerformanceVerificationLogFile()
        {
            s_oLog.Info(string.Format("Requesting M7 New Performance Verification Log File"));

            M7RequestPerformanceVerificationResults oRequestPerformanceVerificationResults =
                new M7RequestPerformanceVerificationResults(DiagnosticResultsType.LogFile);

            bool bLastSequence = false;
            short iSequenceNumber = 0;

            // Chunks are written into the stream held by m_oFinalResults, so the log ends up in
            // the results object rather than in a file opened here.
            BinaryWriter oBinaryWriter = new BinaryWriter(m_oFinalResults.LogFileStream);

            while (!bLastSequence)
            {
                oRequestPerformanceVerificationResults.Sequence = iSequenceNumber;
                oRequestPerformanceVerificationResults.Execute(m_oChannel);

                m_oWarning = new M7DiagnosticsResults();
                m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.RetrievingLogFile;
                // The sequence number is incremented only after the chunk is written, so this
                // report shows the chunk just requested, starting at 0.
                m_oWarning.SequenceNumber = iSequenceNumber;
                m_oMsgSequencer.Message = m_oWarning;
                m_oRunner.ReportProgress(0, m_oMsgSequencer);

                bLastSequence = AppendChunkToFile(oBinaryWriter, oRequestPerformanceVerificationResults.ResultsChunk);

                iSequenceNumber++;
            }

            m_oWarning = new M7DiagnosticsResults();
            m_oWarning.TestState = M7DiagnosticsResults.M7DiagnosticTestState.LogFileRetrieved;
            m_oMsgSequencer.Message = m_oWarning;
            m_oRunner.ReportProgress(0, m_oMsgSequencer);
        }
        #endregion

        #region Private Members
        /// <value>The log4net logger object.</value>
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(M7NewPerformanceVerification));
        #endregion
    }
}
