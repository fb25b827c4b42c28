/*
 * Reads a sweep's points on a background thread and reports them through a
 * TestProgressEventHandler. The order is a Prepare call (serial and LAN differ only in the
 * per-result timeout) followed by a Start call. The reader copies the prepared instrument and
 * point count when it begins, polls the instrument for available results, fetches each point in
 * order and ends with Finished, InstrumentError, Failed or Aborted. The single shared instance
 * holds the thread reference and the cancel flag, so only one sweep is tracked at a time.
 */
using System;
using System.Threading;
using log4net;
using Obsaro.SFRA6DataModel;
using Obsaro.SfraInstrument.LocalizedStrings;

namespace Obsaro.SfraInstrument
{
    /// <summary>
    /// Reads the results of the sweep in progress from the instrument on a thread of its own and
    /// hands each point to the runner's progress handler; one sweep at a time.
    /// </summary>
    public class ResultsHelper
    {
        /// <summary>
        /// Pause in milliseconds between polls while no new result is available.
        /// </summary>
        private const int POLL_INTERVAL = 100;
        /// <summary>
        /// Passed to GetResult as its per-point timeout; the LAN value is the longer one.
        /// </summary>
        private const int SERIAL_RESULT_TIMEOUT = 2000;
        private const int LAN_RESULT_TIMEOUT = 5000;
        /// <summary>
        /// The longest wait for the next point before the sweep counts as stalled.
        /// </summary>
        private const int POINT_TIMEOUT = 120000;

        private static readonly ILog log = LogManager.GetLogger(typeof(ResultsHelper));

        private MSfraInstrument m_oInstrument;
        private SFRATestBase m_oTest;
        private int m_iPointsInSweep;
        private int m_iResultTimeout;
        private Thread m_oResultsThread;

        /// <summary>
        /// The single instance through which instruments cancel the running sweep.
        /// </summary>
        public static ResultsHelper SingletonInstance { get; } = new ResultsHelper();

        private ResultsHelper() { }

        /// <summary>
        /// Set by AbortTest and read by the reader thread before each point.
        /// </summary>
        public bool CancelRequested { get; set; }

        public void PrepareForSerialTest(int iPointsInSweep, SFRATestBase test, MSfraInstrument oInstrument)
        {
            Prepare(iPointsInSweep, test, oInstrument, SERIAL_RESULT_TIMEOUT);
        }

        public void PrepareForLanTest(int iPointsInSweep, SFRATestBase test, MSfraInstrument oInstrument)
        {
            Prepare(iPointsInSweep, test, oInstrument, LAN_RESULT_TIMEOUT);
        }

        public void StartResultsThread(TestProgressEventHandler handler)
        {
            Start(handler, "SFRA serial results");
        }

        public void StartLanResultsThread(TestProgressEventHandler handler)
        {
            Start(handler, "SFRA LAN results");
        }

        /// <summary>
        /// Asks the sweep in progress to stop. True when a sweep was running.
        /// </summary>
        public bool AbortTest()
        {
            // With no thread, or one that has ended, there is nothing to abort and the flag is
            // left as it is.
            if (m_oResultsThread == null || !m_oResultsThread.IsAlive)
            {
                return false;
            }
            CancelRequested = true;
            return true;
        }

        private void Prepare(int iPointsInSweep, SFRATestBase test, MSfraInstrument oInstrument, int iResultTimeout)
        {
            m_iPointsInSweep = iPointsInSweep;
            m_oTest = test;
            m_oInstrument = oInstrument;
            m_iResultTimeout = iResultTimeout;
        }

        private void Start(TestProgressEventHandler handler, string sName)
        {
            // A background thread does not keep the process alive; the new reference replaces the
            // previous sweep's thread.
            m_oResultsThread = new Thread(() => ReadResults(handler)) { IsBackground = true, Name = sName };
            m_oResultsThread.Start();
        }

        private void ReadResults(TestProgressEventHandler handler)
        {
            // Copied once so a Prepare call during the sweep does not change the running loop.
            MSfraInstrument oInstrument = m_oInstrument;
            int iPoints = m_iPointsInSweep;
            try
            {
                handler?.Invoke(this, new TestProgressEventArgs(ETestProgress.Started, null, iPoints));
                // Both the next result number requested and the count of points read so far.
                int iFile = 0;
                // The stall timer starts with the sweep and restarts after each point.
                DateTime oLastPoint = DateTime.Now;
                while (iFile < iPoints)
                {
                    if (CancelRequested)
                    {
                        handler?.Invoke(this, new TestProgressEventArgs(ETestProgress.Aborted, null, iPoints));
                        return;
                    }
                    // An instrument that counts its results is asked first, so a point is only
                    // read once it is written.
                    int iAvailable = oInstrument.GetNextAvailableResultNumber();
                    // A count at or below iFile means the next result is not written yet; a count
                    // of -1 skips this wait and asks for the result directly.
                    if (iAvailable >= 0 && iAvailable <= iFile)
                    {
                        // More than POINT_TIMEOUT ms since the last point ends the sweep as a
                        // timeout failure.
                        if ((DateTime.Now - oLastPoint).TotalMilliseconds > POINT_TIMEOUT)
                        {
                            handler?.Invoke(this, new TestProgressEventArgs(ETestProgress.Failed, SR.DataAcqTimeOut, iPoints));
                            return;
                        }
                        Thread.Sleep(POLL_INTERVAL);
                        continue;
                    }

                    string sStatus;
                    // The frequency index counts down while the result number counts up: with 3
                    // points, results 0, 1 and 2 get indexes 2, 1 and 0.
                    InstrumentResult oResult = oInstrument.GetResult(iFile, iPoints - 1 - iFile, m_iResultTimeout, out sStatus);
                    if (oResult == null)
                    {
                        // An empty status from the instrument is replaced by the timeout text.
                        handler?.Invoke(this, new TestProgressEventArgs(ETestProgress.Failed,
                            string.IsNullOrEmpty(sStatus) ? SR.DataAcqTimeOut : sStatus, iPoints));
                        return;
                    }
                    iFile++;
                    oLastPoint = DateTime.Now;
                    // Each point is reported on its own as a one-element array.
                    handler?.Invoke(this, new TestProgressEventArgs(ETestProgress.UpdateStatus, null, iPoints) { Results = new[] { oResult } });
                }

                // After the last point, an empty final status means Finished; any other text is
                // reported as InstrumentError carrying that text.
                string sFinal = oInstrument.CheckFinalStatus();
                handler?.Invoke(this, new TestProgressEventArgs(string.IsNullOrEmpty(sFinal) ? ETestProgress.Finished : ETestProgress.InstrumentError,
                    sFinal, iPoints));
            }
            catch (Exception ex)
            {
                // Any exception ends the sweep as Failed with its message, so nothing escapes the
                // thread.
                log.Error("Exception in ReadResults: Message:" + ex.Message);
                handler?.Invoke(this, new TestProgressEventArgs(ETestProgress.Failed, ex.Message, iPoints));
            }
        }
    }
}
