/*
 * Builds a DFR measurement plan for one selected grid row, runs it through a modal progress
 * dialog, and writes the returned results back into that row's test object and the session data
 * model. TestSequencer turns the row's start and stop frequencies into an ordered parameter array
 * and a matching result array whose indices line up one to one, then hands both to
 * DFRTestProgress. ProcessResults walks the completed results afterwards, filling temperature and
 * humidity conditions and result data, and AutoSaveWhileTestInProgress reuses it mid-test without
 * prompting the user. The m_cDFRTest list stored by TestSequencer is shared state that
 * ProcessResults indexes, so TestSequencer must run before either of the others. When the first
 * stored row is an overall test, oil temperatures of all overall rows are then recalculated.
 */
using BelreLio;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Test plan for DFR rows; the selected row's data comes in through TestSequencer and results
    /// are written back to that same DfrTestBase instance.
    /// </summary>
    public class DFRTestPlan : BaseTestPlan
    {
        /// <summary>
        /// Row test objects from the last TestSequencer call, indexed by the TestRow stored in each
        /// parameter entry; it is null until TestSequencer has run, so ProcessResults and
        /// AutoSaveWhileTestInProgress depend on that call.
        /// </summary>
        private List<DfrTestBase> m_cDFRTest;

        /// <summary>
        /// Creates the dfr test plan.
        /// </summary>
        /// <param name="oModel">The DataModel.</param>
        public DFRTestPlan(DataModel oModel)
            : base()
        {
            Model = oModel;
        }

        /// <summary>
        /// Populates the test sequence and performs the tests.
        /// </summary>
        /// <param name="cSelectedRows">The rows of the grid selected to be tested.</param>
        /// <param name="cDFRTest">List of DFR test data with data for rows.</param>
        /// <param name="cGridRows">List of grid rows.</param>
        /// <param name="eHVMode">High voltage mode.</param>
        /// <returns>True if successful; otherwise, false.</returns>
        public bool TestSequencer(List<int> cSelectedRows, List<DfrTestBase> cDFRTest, List<int> cGridRows, EHVMode eHVMode)
        {
            m_cDFRTest = cDFRTest;
            // Running index given to each DFRTestResults in creation order, so result n always
            // pairs with parameter entry n in the arrays built below.
            int iNextTestConditionIndex = 0;
            List<DFRTestResults> cDFRTestResultList = new List<DFRTestResults>();
            List<DFRTestParameters> cDFRTestPlanList = new List<DFRTestParameters>();
            DfrTestBase oTheTest = null;

            if (cSelectedRows.Count != 1)   //first ensure we have exactly one row to test
            {
                return false;
            }

            // The single selected row both picks the test object and is recorded as TestRow on
            // every parameter entry.
            int iCurrentRow = cSelectedRows[0];
            oTheTest = m_cDFRTest[iCurrentRow];

            // DFR test frequencies are zero through 1000 Hz so we'll invert them if the user has entered a Start and Stop Frequency in reverse order.
            double dStartFrequency = oTheTest.StartFrequency;
            double dStopFrequency = oTheTest.StopFrequency;
            // After this swap dStartFrequency is never below dStopFrequency; e.g. start 0.001 and
            // stop 1000 become start 1000 and stop 0.001, so GetDfrFrequencies always receives the
            // larger value first.
            if (dStartFrequency < dStopFrequency)
            {
                double dSwapFrequency = dStartFrequency;
                dStartFrequency = dStopFrequency;
                dStopFrequency = dSwapFrequency;
            }

            // The frequency list comes from the row's range, its frequency-point count and the
            // session line frequency preference; it drives both the pretest check and the regular
            // entries below.
            List<double> cDFRFrequencies = DfrFrequencyHelper.GetDfrFrequencies(dStartFrequency, dStopFrequency, 1000.0, 0.0001, SessionDtaPreferences.Current.LineFrequency, oTheTest.FrequencyPoints);
            DFRTestParameters oDFRTestParameters = null;
            DFRTestResults oDFRTestResult;

            // Does the test reach 1 Hz or below? If so, first schedule a 55 Hz pre-test of the DFR circuit. The
            //   scheduled 55 Hz test will be added even if 55 Hz is outside the requested frequency range in the user-entered frequency array.
            int iScheduledSettlingTimeInMilliseconds = 0;
            int iNumberOfReadingsForPreTest = 0;
            double dTimeEstimateInSecondsForPreTest = 0;
            // Only the first frequency at or below 1.0 Hz matters; the break ends the scan after
            // one 55 Hz entry is added, so at most one pretest is scheduled.
            foreach (double dFrequency in cDFRFrequencies)
            {
                if (dFrequency <= 1.0)
                {
                    iScheduledSettlingTimeInMilliseconds = oTheTest.SettlingTime(55.0, oTheTest.FastDFR);
                    // Reading count is the cycle count times 1024, truncated to int; e.g. 2.5
                    // cycles gives 2560 readings and 0.3 cycles gives 307.
                    iNumberOfReadingsForPreTest = (int)(oTheTest.NumberOfCycles(55.0, oTheTest.FastDFR, oTheTest.PercentOfCycle) * 1024.0);
                    dTimeEstimateInSecondsForPreTest = oTheTest.CalculateEstimatedTimeInSecondsForFrequency(55.0);
                    oDFRTestParameters = new DFRTestParameters(oTheTest.FastDFR ? EInstrumentTestMode.DFR_FAST : EInstrumentTestMode.DFR, oTheTest.RequestedTestkV, oTheTest.GetCircuitDescription(eHVMode), 55.0F, iScheduledSettlingTimeInMilliseconds,
                        iNumberOfReadingsForPreTest, dTimeEstimateInSecondsForPreTest, false, false);
                    // The pretest entry and its result both carry InitializingInstrument set to
                    // true and the default latch value; the regular sweep entries added later set
                    // neither property.
                    oDFRTestParameters.InitializingInstrument = true;
                    oDFRTestParameters.ModeLatch2Setting = default(EM7ModeLatch2);
                    oDFRTestParameters.GridRow = cGridRows[0];
                    oDFRTestParameters.TestRow = iCurrentRow;
                    cDFRTestPlanList.Add(oDFRTestParameters);
                    oDFRTestResult = new DFRTestResults(55.0, iNextTestConditionIndex++);
                    oDFRTestResult.InitializingInstrument = true;
                    oDFRTestResult.ModeLatch2Setting = default(EM7ModeLatch2);
                    cDFRTestResultList.Add(oDFRTestResult);
                    break;
                }
            }

            // Create three individual 100 Hz tests in measurement, guard-to-ground, and guard-to-low modes, in that order.
            EM7ModeLatch2[] eModeLatch2s = new EM7ModeLatch2[3] { EM7ModeLatch2.EM7_MEASUREMENT, EM7ModeLatch2.EM7_GUARD_TO_GROUND, EM7ModeLatch2.EM7_GUARD_TO_LOW };
            // These three entries are added whether or not the pretest was, so every plan has at
            // least three initializing entries before the sweep; each uses the 100 Hz settling
            // time, reading count and time estimate, and its result records 100.0 with the
            // matching latch.
            foreach (EM7ModeLatch2 eModeLatch2 in eModeLatch2s)
            {
                iScheduledSettlingTimeInMilliseconds = oTheTest.SettlingTime(100.0, oTheTest.FastDFR);
                iNumberOfReadingsForPreTest = (int)(oTheTest.NumberOfCycles(100.0, oTheTest.FastDFR, oTheTest.PercentOfCycle) * 1024.0);
                dTimeEstimateInSecondsForPreTest = oTheTest.CalculateEstimatedTimeInSecondsForFrequency(100.0);
                float fVoltage = (eModeLatch2 == EM7ModeLatch2.EM7_MEASUREMENT) ? 100.0F : 0.0F;        // 100 in measurement mode, 0 otherwise
                oDFRTestParameters = new DFRTestParameters(oTheTest.FastDFR ? EInstrumentTestMode.DFR_FAST : EInstrumentTestMode.DFR, oTheTest.RequestedTestkV, oTheTest.GetCircuitDescription(eHVMode), fVoltage, iScheduledSettlingTimeInMilliseconds,
                    iNumberOfReadingsForPreTest, dTimeEstimateInSecondsForPreTest, false, false);
                oDFRTestParameters.InitializingInstrument = true;
                oDFRTestParameters.ModeLatch2Setting = eModeLatch2;
                oDFRTestParameters.GridRow = cGridRows[0];
                oDFRTestParameters.TestRow = iCurrentRow;
                cDFRTestPlanList.Add(oDFRTestParameters);
                oDFRTestResult = new DFRTestResults(100.0, iNextTestConditionIndex++);
                oDFRTestResult.InitializingInstrument = true;
                oDFRTestResult.ModeLatch2Setting = eModeLatch2;
                cDFRTestResultList.Add(oDFRTestResult);
            }

            // Add regular DFR tests.
            foreach (double dFrequency in cDFRFrequencies)
            {
                // Each regular entry takes its settling time, reading count, time estimate and the
                // two voltage-not-achieved flags from the row for that frequency, and does not set
                // InitializingInstrument or the latch setting.
                iScheduledSettlingTimeInMilliseconds = oTheTest.SettlingTime(dFrequency, oTheTest.FastDFR);
                iNumberOfReadingsForPreTest = (int)(oTheTest.NumberOfCycles(dFrequency, oTheTest.FastDFR, oTheTest.PercentOfCycle) * 1024.0);
                dTimeEstimateInSecondsForPreTest = oTheTest.CalculateEstimatedTimeInSecondsForFrequency(dFrequency);
                bool bContinueForFullCycleIfVoltageNotAchieved = oTheTest.ContinueForFullCycleIfVoltageNotAchieved(dFrequency);
                bool bRetryFrequencyIfVoltageNotAchieved = oTheTest.RetryFrequencyIfVoltageNotAchieved(dFrequency);
                oDFRTestParameters = new DFRTestParameters(oTheTest.FastDFR ? EInstrumentTestMode.DFR_FAST : EInstrumentTestMode.DFR, oTheTest.RequestedTestkV, oTheTest.GetCircuitDescription(eHVMode), (float)dFrequency, iScheduledSettlingTimeInMilliseconds,
                    iNumberOfReadingsForPreTest, dTimeEstimateInSecondsForPreTest, bContinueForFullCycleIfVoltageNotAchieved, bRetryFrequencyIfVoltageNotAchieved);
                oDFRTestParameters.GridRow = cGridRows[0];
                oDFRTestParameters.TestRow = iCurrentRow;
                cDFRTestPlanList.Add(oDFRTestParameters);
                oDFRTestResult = new DFRTestResults(dFrequency, iNextTestConditionIndex++);
                cDFRTestResultList.Add(oDFRTestResult);
            }

            // Both arrays are indexed the same way: parameter i and result i describe the same
            // step, and ProcessResults reads the row from parameter 0.
            DFRTestParameters[] cDFRTestParams = cDFRTestPlanList.ToArray();
            DFRTestResults[] cDFRTestResults = cDFRTestResultList.ToArray();

            // If the range check rejects the plan, the method returns false before any dialog
            // opens.
            if (!CheckAC_LVRange(cDFRTestParams))
            {
                return false;
            }

            // One label list per parameter entry in the same order, so the progress form also gets
            // labels for the pretest and the three 100 Hz entries.
            List<GridRowList> cDFRDisplayLabels = SetupDFRRStandardDisplayLabels(cDFRTestParams, oTheTest.FastDFR, oTheTest.PercentOfCycle);
            int iNumberOfRowsTested = 0;
            MInstrument oInstr = DTAInstrument.SelectedInstrument;
            ConfigurationParameters oGlobalConfigurationParams = ConfigurationParams;
            // The derived arrays are passed as their base types; the result array object is the
            // same one later given to ProcessResults, so whatever the progress form records on its
            // elements is what ProcessResults reads.
            TestParameters[] cTestPlanParams = cDFRTestParams;
            TestResults[] cTestPlanResults = cDFRTestResults;
            DFRTestProgress oTheDFRTestProgress = new DFRTestProgress(oInstr, oGlobalConfigurationParams, cTestPlanParams, cTestPlanResults, cDFRDisplayLabels, this);
            // Shown modally over the main form; execution resumes here only after the dialog
            // closes.
            DialogResult eDialogResult = oTheDFRTestProgress.ShowDialog(DtaDispatcher.DtaMainForm);
            DFRTestConditions oInitialTestCondtions = new DFRTestConditions();
            DFRTestConditions oFinalTestConditions = new DFRTestConditions();
            // The row count and condition snapshots are read only on OK and before Dispose; on any
            // other result the new empty conditions stay in place but are discarded by the early
            // return.
            if (eDialogResult == DialogResult.OK)
            {
                iNumberOfRowsTested = oTheDFRTestProgress.NumberOfRowsTested;
                oInitialTestCondtions = oTheDFRTestProgress.InitialTestConditions;
                oFinalTestConditions = oTheDFRTestProgress.FinalTestConditions;
            }
            oTheDFRTestProgress.Dispose();
            oTheDFRTestProgress = null;

            // Any non-OK close returns false without processing, so nothing from that run is
            // written back by this method.
            if (eDialogResult != DialogResult.OK)
            {
                return false;
            }

            return ProcessResults(iNumberOfRowsTested, oInitialTestCondtions, oFinalTestConditions, cDFRTestParams, cDFRTestResults);
        }

        /// <summary>
        /// Called to finish up the test.
        /// </summary>
        /// <param name="iNumTestsCompleted">The number of tests completed.</param>
        /// <param name="oInitialConditions">The initial test conditions.</param>
        /// <param name="oFinalConditions">The final test conditions.</param>
        /// <param name="cDFRTestParams">The dfr test parameters.</param>
        /// <param name="cDFRTestResults">The dfr test results.</param>
        /// <param name="bAutoSaving">Specify if called during auto saving.</param>
        /// <returns>True if successful; otherwise, false.</returns>
        private bool ProcessResults(int iNumTestsCompleted, DFRTestConditions oInitialConditions, DFRTestConditions oFinalConditions,
                                    DFRTestParameters[] cDFRTestParams, DFRTestResults[] cDFRTestResults, bool bAutoSaving = false)
        {
            // Counts results whose status is passed, failed or incomplete; every other status is
            // left out, and initializing entries count the same as sweep entries.
            int iNumberOfRowsTested = 0;

            // Get the number of test results that are completed. (don't include skipped tests in this count)
            for (int i = 0; i < cDFRTestResults.Length; i++)
            {
                if ((cDFRTestResults[i].Status == TEST_STATUS.PASSED) || (cDFRTestResults[i].Status == TEST_STATUS.FAILED) ||
                    (cDFRTestResults[i].Status == TEST_STATUS.NOTIFICATION_OF_INCOMPLETE))
                {
                    iNumberOfRowsTested++;
                }
            }
            // With no usable result nothing is written back and false is returned, which also
            // prevents the autosave in AutoSaveWhileTestInProgress.
            if (iNumberOfRowsTested == 0)
            {
                return false;
            }

            // Every parameter entry carries the same TestRow, so index 0 identifies the row's test
            // object; this needs m_cDFRTest from the matching TestSequencer call.
            DfrTestBase oTheTest = m_cDFRTest[cDFRTestParams[0].TestRow];

            // Clear off test results, preparing to pass in data from DTA
            if (oTheTest is DfrTestOverall)
            {
                ((DfrTestOverall)oTheTest).DfrTestResults.Clear();
            }
            else if (oTheTest is DfrTestBushing)
            {
                ((DfrTestBushing)oTheTest).DfrTestResults.Clear();
            }
            else if (oTheTest is DfrTestMisc)
            {
                ((DfrTestMisc)oTheTest).DfrTestResults.Clear();
            }

            // Conditions from the progress form replace the test's own; the result list emptied
            // just above is rebuilt from the whole array on each call, and
            // AutoSaveWhileTestInProgress can process the same array repeatedly during a run.
            oTheTest.InitialTestConditions = oInitialConditions;
            oTheTest.FinalTestConditions = oFinalConditions;
            // The estimate is the sum of every entry's time estimate, pretests included, truncated
            // to whole seconds.
            oTheTest.TimeEstimated = (long)CalculateEstimatedTestTime(cDFRTestParams);
            // Elapsed time is the final minus the initial timestamp in whole seconds; e.g. 1800.9
            // s becomes 1800.
            oTheTest.TimeCompleted = (long)(oTheTest.FinalTestConditions.TimeStamp_UTC - oTheTest.InitialTestConditions.TimeStamp_UTC).TotalSeconds;

            // bInitialConditionSaved limits the session-condition copy, the temperature prompt and
            // the test update to the first passed result.
            bool bInitialConditionSaved = false;
            // iLookAt starts at -1 and is pre-incremented, so the scan begins at index 0 and stops
            // after the last counted result; statuses outside the three cases match no case and
            // are passed over.
            int iLookAt = -1;

            while (iNumberOfRowsTested > 0)
            {
                iLookAt++;
                switch (cDFRTestResults[iLookAt].Status)
                {
                    case TEST_STATUS.PASSED:
                    case TEST_STATUS.NOTIFICATION_OF_INCOMPLETE:
                    case TEST_STATUS.FAILED:
                        {
                            // Failed and incomplete results skip all condition handling and only
                            // reach UpdateDfrResults below.
                            if (cDFRTestResults[iLookAt].Status == TEST_STATUS.PASSED)
                            {
                                if (!bInitialConditionSaved)
                                {
                                    // The final conditions from the progress form are first copied
                                    // into the session apparatus conditions, which the prompt
                                    // below may edit.
                                    TestConditions oConditions = m_oModel.CurrentSessionApparatus.TestConditions;
                                    oConditions.InternalTemperature = oTheTest.FinalTestConditions.InternalTemperature;
                                    oConditions.AirTemperature = oTheTest.FinalTestConditions.AirTemperature;
                                    oConditions.Humidity = oTheTest.FinalTestConditions.Humidity;

                                    // Only ask for temp if this is not autosaving.
                                    if (!bAutoSaving)
                                    {
                                        // double.MinValue marks a missing value; if any of the
                                        // three is missing the user is asked, the entered values
                                        // are copied back to the final conditions, and they fill
                                        // initial air temperature and humidity only where those
                                        // are missing.
                                        if ((oConditions.InternalTemperature == double.MinValue) || (oConditions.AirTemperature == double.MinValue) || (oConditions.Humidity == double.MinValue))
                                        {
                                            TemperatureCheck.GetTemperature(cDFRTestResults[iLookAt], m_oModel);

                                            oTheTest.FinalTestConditions.InternalTemperature = oConditions.InternalTemperature;
                                            oTheTest.FinalTestConditions.AirTemperature = oConditions.AirTemperature;
                                            oTheTest.FinalTestConditions.Humidity = oConditions.Humidity;

                                            if (oTheTest.InitialTestConditions.AirTemperature == double.MinValue)
                                            {
                                                oTheTest.InitialTestConditions.AirTemperature = oConditions.AirTemperature;
                                            }

                                            if (oTheTest.InitialTestConditions.Humidity == double.MinValue)
                                            {
                                                oTheTest.InitialTestConditions.Humidity = oConditions.Humidity;
                                            }

                                            // Set only on the prompt path, so never during
                                            // autosave.
                                            m_bUserAskedForTemperature = true;
                                        }
                                    }

                                    // A value of -1.0 means no sensor measurement is available.
                                    if (cDFRTestResults[iLookAt].InitialAirTemperature != -1.0 && cDFRTestResults[iLookAt].InitialHumidity != -1.0)
                                    {
                                        // Overwrite the InitialConditions.AirTemp and InitialConditions.Humidity with DTA sensor measurements:
                                        oTheTest.InitialTestConditions.AirTemperature = cDFRTestResults[iLookAt].InitialAirTemperature;
                                        oTheTest.InitialTestConditions.Humidity = cDFRTestResults[iLookAt].InitialHumidity;
                                        // The sensor readings also move the initial timestamp to
                                        // the result's start time, but TimeCompleted was already
                                        // computed above from the earlier timestamp.
                                        oTheTest.InitialTestConditions.TimeStamp_UTC = cDFRTestResults[iLookAt].StartTestTimeStampUTC;
                                    }

                                    // The test temperature is filled only while unset; e.g.
                                    // internal 0.0 with sensor air 23.5 gives 23.5, internal 41.2
                                    // gives 41.2, and an unset internal value with no sensor
                                    // reading (-1.0) stores double.MinValue.
                                    if (oTheTest.Temperature == double.MinValue)
                                    {
                                        // Prefer the internal temperature, then the sensor air temperature.
                                        double dInternalTemp = oTheTest.InitialTestConditions.InternalTemperature;
                                        if ((dInternalTemp == double.MinValue) || (dInternalTemp == 0.0))
                                        {
                                            if (cDFRTestResults[iLookAt].InitialAirTemperature != -1.0)
                                            {
                                                oTheTest.Temperature = cDFRTestResults[iLookAt].InitialAirTemperature;
                                            }
                                            else
                                            {
                                                oTheTest.Temperature = dInternalTemp;
                                            }
                                        }
                                        else
                                        {
                                            oTheTest.Temperature = dInternalTemp;
                                        }
                                    }

                                    // Row data is updated from the first passed result only.
                                    UpdateTestUsingTestResults(oTheTest, cDFRTestResults[iLookAt]);

                                    bInitialConditionSaved = true;
                                }

                                // This runs for every passed result, so the last passed result
                                // with sensor readings supplies the final air temperature and
                                // humidity.
                                if (cDFRTestResults[iLookAt].FinalAirTemperature != -1.0 && cDFRTestResults[iLookAt].FinalHumidity != -1.0)
                                {
                                    // Overwrite the FinalConditions.AirTemp and FinalConditions.Humidity with DTA sensor measurements:
                                    oTheTest.FinalTestConditions.AirTemperature = cDFRTestResults[iLookAt].FinalAirTemperature;
                                    oTheTest.FinalTestConditions.Humidity = cDFRTestResults[iLookAt].FinalHumidity;
                                }
                            }

                            // Every counted result, whether passed, failed or incomplete, is
                            // handed to UpdateDfrResults.
                            UpdateDfrResults(oTheTest, cDFRTestResults[iLookAt]);

                            // Decrementing the remaining count is what ends the loop, right after
                            // the last counted result.
                            iNumberOfRowsTested--;

                            if (iNumberOfRowsTested == 0)
                            {
                                // The session end date and instrument details come from the last
                                // counted result in array order.
                                SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(cDFRTestResults[iLookAt].DateTested_UTC);
                            }
                        }
                        break;
                }
            }

            // Oil temperatures are recalculated only when the entry at index 0 of the stored test
            // list is an overall test.
            if (m_cDFRTest[0] is DfrTestOverall)
            {
                CalculateResults();
            }

            return true;
        }


        /// <summary>
        /// Auto save while test in progress.
        /// </summary>
        /// <param name="iNumTestsCompleted">The num tests completed.</param>
        /// <param name="oInitialConditions">The initial test conditions.</param>
        /// <param name="oFinalConditions">The final test conditions.</param>
        /// <param name="cDFRTestParams">The DFR test parameters list.</param>
        /// <param name="cDFRTestResults">The DFR test results list.</param>
        /// <returns>True if successful; otherwise, false.</returns>
        public bool AutoSaveWhileTestInProgress(int iNumTestsCompleted, DFRTestConditions oInitialConditions, DFRTestConditions oFinalConditions, DFRTestParameters[] cDFRTestParams, DFRTestResults[] cDFRTestResults)
        {
            // Passing true suppresses the temperature prompt, so a mid-test save never waits for
            // user input.
            bool bRet = ProcessResults(iNumTestsCompleted, oInitialConditions, oFinalConditions, cDFRTestParams, cDFRTestResults, true);
            // The main form autosave runs only when at least one passed, failed or incomplete
            // result was processed.
            if (bRet)
            {
                DtaDispatcher.DtaMainForm.DtaDispatcher.AutoSave();
            }
            return (bRet);
        }


        #region Calculations

        /// <summary>
        /// Calculates the estimated test time.
        /// </summary>
        /// <param name="cTestParams">The test parameters.</param>
        /// <returns>Estimated test time.</returns>
        private double CalculateEstimatedTestTime(DFRTestParameters[] cTestParams)
        {
            // Plain sum of TimeEstimateInSeconds over every entry; an empty array gives 0.
            double dEstimatedTestTime = 0.0;
            foreach (DFRTestParameters oParams in cTestParams)
            {
                dEstimatedTestTime += oParams.TimeEstimateInSeconds;
            }

            return dEstimatedTestTime;
        }

        /// <summary>
        /// Recalculates the specified test.
        /// </summary>
        /// <param name="oTest">The test to recalculate.</param>
        public void ReCalculate(DfrTestBase oTest)
        {
        }


        /// <summary>
        /// Calculates the oil temperatures of the overall DFR tests.
        /// </summary>
        /// <remarks>We MUST have access to all the tests performed in the current asset before this calculation can occur.</remarks>
        protected override void CalculateResults()
        {
            // Works across all overall rows of the current apparatus, not just the row tested; a
            // null list ends the method without changes.
            List<DfrTestOverall> cOverallDfrTests = m_oModel.CurrentSessionApparatus.DfrTestSet.DfrTestRowsOverall;
            if (cOverallDfrTests == null)
            {
                return;
            }

            DfrTestBase oFluidTest = null;

            // The first overall row serves as the fluid reference only when it already has
            // results; otherwise null is passed and each test falls back to its own insulation
            // temperature or DEFAULT_TEMPERATURE.
            if ((cOverallDfrTests.Count > 0) && (cOverallDfrTests[0].DfrTestResults.Count > 0))
            {
                oFluidTest = cOverallDfrTests[0];
            }

            // The reference row is processed too, so it can take its own insulation temperature
            // through the fluid branch.
            foreach (DfrTestOverall oTest in cOverallDfrTests)
            {
                CalculateOilTemperature(oFluidTest, oTest);
            }
        }

        /// <summary>
        /// Calculates the liquid temperature for the DFR.
        /// </summary>
        /// <param name="oFluidTest">The fluid test.</param>
        /// <param name="oTest">The test to calculate.</param>
        private void CalculateOilTemperature(DfrTestBase oFluidTest, DfrTestBase oTest)
        {
            // The starting value is the test's own insulation temperature when set, else
            // DEFAULT_TEMPERATURE, e.g. 20.0.
            double dOurTemperature = DEFAULT_TEMPERATURE;

            if (oTest.InsulationTemperature != double.MinValue)
            {
                dOurTemperature = oTest.InsulationTemperature;
            }

            // With UseInsulationTemperature set, both user-entered flags are cleared and both oil
            // temperatures take the starting value, ignoring the fluid test.
            if (oTest.UseInsulationTemperature)
            {
                oTest.UserConductivityOilTemp = false;
                oTest.UserPfDfOilTemp = false;
                oTest.ConductivityOilTemp = dOurTemperature;
                oTest.PfDfOilTemp = dOurTemperature;

                return;
            }

            // Where the user has not entered an oil temperature, use the fluid test's
            //    insulation temperature when available.
            if (oTest.UserConductivityOilTemp == false)
            {
                // The fluid value overwrites dOurTemperature itself, so it also carries into the
                // PfDf branch; e.g. own insulation unset and fluid 35.0 gives 35.0 for both unset
                // oil temperatures.
                if (oFluidTest != null && oFluidTest.InsulationTemperature != double.MinValue)
                {
                    dOurTemperature = oFluidTest.InsulationTemperature;
                }

                oTest.ConductivityOilTemp = dOurTemperature;
            }

            // A user-entered PfDf temperature is left untouched, independent of the conductivity
            // flag.
            if (oTest.UserPfDfOilTemp == false)
            {
                if (oFluidTest != null && oFluidTest.InsulationTemperature != double.MinValue)
                {
                    dOurTemperature = oFluidTest.InsulationTemperature;
                }

                oTest.PfDfOilTemp = dOurTemperature;
            }
        }

        #endregion //Calculations

        #region Information Needed When Testing "Base Class" (non-overloaded) Methods

        /// <summary>
        /// Starting temperature in CalculateOilTemperature when a test has no insulation
        /// temperature; it is static and writable, so a change applies to every instance.
        /// </summary>
        public static double DEFAULT_TEMPERATURE = 20.0;

        #endregion //Information Needed When Testing "Base Class" (non-overloaded) Methods


        /// <summary>
        /// Sets up the standard (non-Light) display labels for this test plan.
        /// </summary>
        /// <returns>Display labels on the grid.</returns>
        private List<GridRowList> SetupDFRRStandardDisplayLabels(DFRTestParameters[] cDFRTestParams, bool bFastDFR, int iPercentOfCycle)
        {
            // Builds one GridRowList per parameter entry in plan order, so label list i matches
            // parameter i.
            List<GridRowList> cTestProgressDisplayLabels = new List<GridRowList>();

            // Define the labels shown on the progress form for each test.
            foreach (DFRTestParameters oDFRTestParams in cDFRTestParams)
            {
                GridRowList oTestProgressLabelsList = new GridRowList();

                // The circuit description is shown as its localized enum string.
                oTestProgressLabelsList.AddRow(SR.TestPlanLabel_Circuit, Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oDFRTestParams.CircuitDescription));
                string sHz = string.Format(SR.TestProgress_FormattedHertz, oDFRTestParams.Frequency);
                oTestProgressLabelsList.AddRow(SR.TestPlanLabel_Frequency, sHz);
                // RequestedTestkV is multiplied by 1000 and formatted with one decimal and a V
                // suffix; e.g. 1.5 shows as 1500.0 V.
                oTestProgressLabelsList.AddRow(SR.TestPlanLabel_Voltage, string.Format("{0: 0.0 V}", oDFRTestParams.RequestedTestkV * 1000.0));
                // Fast mode shows the percent-of-cycle text, otherwise the
                // TestPlanLabel_NoDfrTests string; both inputs come from the row, so every entry
                // shows the same value.
                string sDFRTestMode = (bFastDFR == true) ? string.Format(SR.TestPlanLabel_YesPercentOfCycle, iPercentOfCycle) : SR.TestPlanLabel_NoDfrTests;
                oTestProgressLabelsList.AddRow(SR.TestDFR_FastDFR, sDFRTestMode);

                cTestProgressDisplayLabels.Add(oTestProgressLabelsList);
            }

            return cTestProgressDisplayLabels;
        }
    }
}
