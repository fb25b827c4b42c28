using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;

namespace Obsaro.SfraInstrument.M5
{
    /// <summary>
    /// Implements the interface for an M5 simulated instrument.
    /// </summary>
    public class M5SimulatedInstrument : MSfraInstrument
    {
        private const string m_sDiscovery = "M5 Simulator";
        private const string m_sSimulatorDataFile = "SimParams.dat";
        private int m_iResultIndex;          //The last index returned from canned results (only valid if m_oResults is not null)
        private InstrumentResultCollection m_oResults;
        private InstrumentResultCollection m_oCannedResults;

        //*********M5SimulatedInstrument**********
        /// <summary>
        /// Constructor for an M5SimulatedInstrument.
        /// </summary>
        public M5SimulatedInstrument()
        //*********M5SimulatedInstrument**********
        {
            this.IsSimulated = true;
            m_eInstrumentType = EInstrument.SFRA;
            ConnectionType = EConnectionType.USB;
            this.Capabilities = new InstrumentCapabilities(default(InstrumentCapabilities.DefaultCapacilities));
        }

        //*********M5SimulatedInstrument**********
        /// <summary>
        /// Constructor for an M5SimulatedInstrument
        /// </summary>
        /// <param name="model">A SFRADataModel.</param>
        public M5SimulatedInstrument(SFRADataModel model)
            : this()
        //*********M5SimulatedInstrument**********
        {
            Model = model;
        }

        public SFRADataModel Model { get; set; }

        //*********CancelSweep*******************
        /// <inheritdoc />
        public override bool CancelSweep()
        //*********CancelSweep*******************
        {
            return ResultsHelper.SingletonInstance.AbortTest();
        }

        //*********CanConnect*******************
        /// <inheritdoc />
        public override bool CanConnect()
        //*********CanConnect*******************
        {
            return true;
        }

        //*******CheckFinalStatus***************
        /// <inheritdoc />
        public override string CheckFinalStatus()
        //*******CheckFinalStatus***************
        {
            return string.Empty;
        }
        //*********Clear*************************
        /// <inheritdoc />
        public override bool Clear()
        //*********Clear***************************
        {
            return true;  //nothing to clear
        }

        //******GetDiscoveryString***************
        /// <inheritdoc />
        public override string GetDiscoveryString()
        //******GetDiscoveryString***************
        {
            return m_sDiscovery;
        }

        //*********GetResult**********************
        /// <inheritdoc />
        public override InstrumentResult GetResult(int iFileNumber, int ixFrequency, int iTimeout, out string sStatus)
        //*********GetResult***************************
        {
            sStatus = string.Empty;

            // m_oResults is only set by RunTest, so RunTest must have returned true before this is
            // called.
            if (m_oResults.InstrumentResults.Count == 0)
            {
                return null;
            }

            //calculate simulated timeout using the number of frequency points
            Thread.Sleep(5000 / m_oResults.InstrumentResults.Count);

            // After the last point has been returned, every further call returns null until
            // RunTest is run again.
            if (m_oResults.InstrumentResults.Count > m_iResultIndex)
            {
                return m_oResults.InstrumentResults[m_iResultIndex++];
            }

            return null;
        }

        //**********ResetChannel******************
        /// <inheritdoc />
        public override void ResetChannel()
        //**********ResetChannel******************
        {
        }

        //**********RunTest***********************
        /// <inheritdoc />
        public override bool RunTest(string sPointsFileName, TestCompleteHandler testCompleteHandler = null)
        //**********RunTest***********************
        {
            // Without a model there are no stored tests to take results from, so the sweep cannot
            // start.
            if (Model == null)
            {
                return false;
            }

            //grab a test result to get frequency values from - we don't care about the leads as we're using canned results - mimics the TestResults Model
            SFRATestBase testBase = TestRunner.CurrentTest;
            SFRATestResult currentTestResult = TestRunner.CurrentTestResult;
            var allTests = Model.GetSFRACustomTestList().Union(Model.GetSFRAStandardTestList().OfType<SFRATestBase>()).ToList();
            var allResults = allTests.SelectMany(x => x.SFRATestResults).ToList();
            // The stored test must have results and the same leads, shorted and grounded settings
            // as the current test. If none matches, the first result from any test is used.
            SFRATestBase similarTest = allTests.FirstOrDefault(x => x.SFRATestResults.Any() && x.RedLead == testBase.RedLead && x.BlackLead == testBase.BlackLead && x.Shorted == testBase.Shorted && x.Grounded == testBase.Grounded);
            SFRATestResult testResult = similarTest != null && similarTest.SFRATestResults.Any() ? similarTest.SFRATestResults.First() : allResults.FirstOrDefault();


            if (testResult == null)
            {
                return false;
            }

            // A copy is taken because UpdateNearestResult replaces this list while trimming it,
            // and the stored test result must stay untouched.
            m_oCannedResults = testResult.InstrumentResults.Copy();
            // Sorting ascending is needed so the trimming in UpdateNearestResult never discards a
            // canned point a later frequency still needs.
            List<double> lstCustomFreqs = TestRunner.CalculateFrequencies(testBase.LowFrequency, testBase.HighFrequency, currentTestResult.NumberOfTestPoints, currentTestResult.LogarithmicScaling).OrderBy(x => x).ToList();
            //results could be incomplete (especially if no data files were used) so let's fill in some data in a new result
            m_oResults = new InstrumentResultCollection();
            int i = lstCustomFreqs.Count;
            //Index starts as # of results and is decremented upon reading the result!
            foreach (double freq in lstCustomFreqs)
            {
                InstrumentResult res = new InstrumentResult(--i, freq, 0, 0);
                if (UpdateNearestResult(res))
                {
                    m_oResults.InstrumentResults.Add(res);
                }
            }

            // Points outside the canned range were dropped, so indices are reassigned over the
            // kept points only. The first point gets Count-1 and the last gets 0, so indices count
            // down as results are read.
            i = m_oResults.InstrumentResults.Count;
            // we're getting results in reverse order!
            foreach (InstrumentResult oResult in m_oResults.InstrumentResults)
            {
                oResult.Index = --i;
            }

            // This is the number of points that were kept, which can be fewer than the requested
            // test points when some fall outside the canned range.
            TestRunner.PointsInSweep = m_oResults.InstrumentResults.Count;
            // Reading restarts from the first kept point for each new sweep.
            m_iResultIndex = 0;
            return true;
        }

        //***********SimulatorDataFile*******************
        /// <summary>
        /// Gets the SimulatorDataFile.
        /// </summary>
        /// <returns>The path to the file.</returns>
        public static string SimulatorDataFile()
        //***********SimulatorDataFile*******************
        {
            return Path.Combine(SfraInstrumentOptions.DefaultDataFolder, m_sSimulatorDataFile);
        }

        //*********VerifyInstrumentStillConnected*******************
        /// <inheritdoc />
        public override bool VerifyInstrumentStillConnected()
        //*********VerifyInstrumentStillConnected***************
        {
            return true;
        }

        private bool UpdateNearestResult(InstrumentResult result)
        {
            // An exact match is tried first, so a requested frequency equal to a stored one is
            // copied unchanged rather than interpolated.
            InstrumentResult exact = m_oCannedResults.InstrumentResults.FirstOrDefault(x => x.Frequency == result.Frequency);

            if (exact != null)
            {
                result.Magnitude = exact.Magnitude;
                result.Phase = exact.Phase;
            }
            else
            {
                InstrumentResult low = m_oCannedResults.InstrumentResults.LastOrDefault(x => x.Frequency < result.Frequency);
                InstrumentResult high = m_oCannedResults.InstrumentResults.FirstOrDefault(x => x.Frequency > result.Frequency);

                // A frequency below the first or above the last canned point cannot be bracketed,
                // so no value is extrapolated and the point is left out of the sweep.
                if (low == null || high == null)
                {
                    return false;
                }

                // This is a linear fraction between the neighbours, from 0 at low to 1 at high.
                // For example, 150 Hz between 100 Hz and 200 Hz gives 0.5, and magnitudes of -10
                // and -20 give -15.
                double ratio = (result.Frequency - low.Frequency) / (high.Frequency - low.Frequency);

                double deltaMag = high.Magnitude - low.Magnitude;
                result.Magnitude = low.Magnitude + ratio * deltaMag;
                double deltaPhz = high.Phase - low.Phase;
                result.Phase = low.Phase + ratio * deltaPhz;
                //optimize the canned results by removing values we don't need anymore
                m_oCannedResults.InstrumentResults = m_oCannedResults.InstrumentResults.Where(x => x.Frequency >= low.Frequency).ToList();
            }
            return true;
        }
    }
}
