/*
 * Runs a variable-frequency power-factor sweep at a fixed test voltage for each selected row.
 * TestSequencer expands each row into frequency steps, taken either from the row's own
 * FrequencyPoints or from CreateGeneratedFrequencyPoints. It drops the step at the session line
 * frequency and builds matching parameter and result arrays. Once CheckHVRange accepts them, a
 * modal VFPFTestProgress dialog runs the steps. On OK the results are written back into each row
 * and the inherited CalculateResults runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Obsaro.Preferences;
using Obsaro.Infrastructure;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.DtaInstrument;
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;


namespace Obsaro.ObsaroTestAssistant.Test
{
    public class VariableFrequencyPFTestPlan : BaseTestPlan
    {
        /// <summary>
        /// Set on each TestSequencer call; each parameter's TestRow indexes into it.
        /// </summary>
        private List<FdsTest> m_cVFPFTest;

        public VariableFrequencyPFTestPlan(DataModel oModel)
        {
            Model = oModel;
        }

        /// <summary>
        /// Performs the test and update test results structures
        /// </summary>
        public bool TestSequencer(List<int> cSelectedRows, List<FdsTest> cVFPFTest, List<int> cGridRows, EHVMode eHVMode)
        {
            // Returns false when CheckHVRange rejects the steps or the dialog ends other than OK,
            // and rows change only on OK. cGridRows is read in step with cSelectedRows.
            m_cVFPFTest = cVFPFTest;
            //Need to build up all parameters for all rows at once. There are no "averages"...
            int indx = 0;
            List<VFPFTestResults> vfpfTestResults_list = new List<VFPFTestResults>();
            List<VFPFTestParameters> vfpfTestParameters_list = new List<VFPFTestParameters>();

            for (int ixSelected = 0; ixSelected < cSelectedRows.Count; ixSelected++)
            {
                int selectedRow = cSelectedRows[ixSelected];

                double startFreq = m_cVFPFTest[selectedRow].StartFrequency;
                double stopFreq = m_cVFPFTest[selectedRow].StopFrequency;
                bool ascending = true;
                // The range is always handled low to high. A request of 400 to 15 becomes 15 to
                // 400 with ascending false, and the finished list is reversed so the sweep still
                // runs from 400 down.
                if (stopFreq < startFreq)
                {
                    double temp = startFreq;
                    startFreq = stopFreq;
                    stopFreq = temp;
                    ascending = false;
                }

                List<double> cPoints = new List<double>();
                if (m_cVFPFTest[selectedRow].FrequencyPoints == null || m_cVFPFTest[selectedRow].FrequencyPoints.Length == 0)
                {
                    // The generated list can miss the requested ends, such as a start of 16 Hz.
                    // Any missing end is added and the list re-sorted; Contains compares the
                    // doubles exactly.
                    cPoints = CreateGeneratedFrequencyPoints(startFreq, stopFreq);
                    bool containsStartFreq = cPoints.Contains(startFreq);
                    bool containStopFreq = cPoints.Contains(stopFreq);
                    if (!(containsStartFreq & containStopFreq))
                    {
                        if (!cPoints.Contains(startFreq))
                        {
                            cPoints.Add(startFreq);
                        }

                        if (!cPoints.Contains(stopFreq))
                        {
                            cPoints.Add(stopFreq);
                        }

                        cPoints.Sort();
                    }
                }
                else
                {
                    // User points outside the range are dropped, and the rest keep the order they
                    // were given in, unsorted.
                    foreach (double dFreq in m_cVFPFTest[selectedRow].FrequencyPoints)
                    {
                        if (dFreq >= startFreq && dFreq <= stopFreq)
                        {
                            cPoints.Add(dFreq);
                        }
                    }
                }

                if (!ascending)
                {
                    cPoints.Reverse();
                }

                double lineFreq = ELineFrequency.Hertz50 == Dta.SessionPreferences.LineFrequency ? 50 : 60;
                foreach (double dFrequency in cPoints)
                {
                    // A step at exactly 50 or 60 Hz, matching the session setting, gets no
                    // parameter or result.
                    if (dFrequency != lineFreq)
                    {
                        VFPFTestParameters oParams = new VFPFTestParameters(m_cVFPFTest[selectedRow].RequestedTestkV, m_cVFPFTest[selectedRow].GetCircuitDescription(eHVMode), (float)dFrequency);
                        oParams.GridRow = cGridRows[ixSelected];
                        oParams.TestRow = selectedRow;
                        vfpfTestParameters_list.Add(oParams);

                        // indx numbers results across all rows, so it equals the step's position
                        // in both arrays.
                        VFPFTestResults oResults = new VFPFTestResults(dFrequency, indx++);
                        vfpfTestResults_list.Add(oResults);
                    }
                }
            }

            VFPFTestParameters[] oTestParams = vfpfTestParameters_list.ToArray();
            VFPFTestResults[] oTestResults = vfpfTestResults_list.ToArray();
            if (!CheckHVRange(oTestParams))
            {
                return false;
            }

            List<GridRowList> cCustomLabelRows = SetupVFPFStandardDisplayLabels(oTestParams);

            int iRows = 0;
            VFPFTestProgress oVFpFTest = new VFPFTestProgress(DTAInstrument.SelectedInstrument, ConfigurationParams, oTestParams, oTestResults, cCustomLabelRows);
            DialogResult oResult = oVFpFTest.ShowDialog(DtaDispatcher.DtaMainForm);
            if (oResult == DialogResult.OK)
            {
                iRows = oVFpFTest.NumberOfRowsTested;
            }
            oVFpFTest.Dispose();
            oVFpFTest = null;

            if (oResult != DialogResult.OK)
            {
                return false;
            }

            FdsTest oTest = null;
            for (int Indx = 0; Indx < iRows; Indx++)
            {
                // Steps flagged InitializingInstrument are skipped entirely. A row's first
                // non-initializing step clears its old results and supplies its header data and
                // the session end date.
                if (!oTestResults[Indx].InitializingInstrument)
                {
                    FdsTest oTestInner = m_cVFPFTest[oTestParams[Indx].TestRow];
                    if (oTest != oTestInner)
                    {
                        oTestInner.VFPFTestResults.Clear();
                        UpdateTestUsingTestResults(oTestInner, oTestResults[Indx]);
                        SetSessionEndDate_UTC_and_InstrumentTypeAndSerNum(oTestInner.DateTested_UTC);
                        oTest = oTestInner; //so we only "update" the top of the results once. (which is the first row of the spreadsheet).
                    }
                    UpdateVFPFResults(oTestInner, oTestResults[Indx]);
                }
            }
            CalculateResults();
            return true;
        }

        /// <summary>
        /// Takes the base PowerFactorTestParameters type but casts every element to
        /// VFPFTestParameters to read Frequency, so each element must be one. A VFPFTestParameters
        /// array is accepted here through array covariance.
        /// </summary>
        private List<GridRowList> SetupVFPFStandardDisplayLabels(PowerFactorTestParameters[] cPFTestParams)
        {
            List<GridRowList> cCustomLabelRows = new List<GridRowList>();

            foreach (PowerFactorTestParameters oParams in cPFTestParams)
            {
                GridRowList oRow = new GridRowList();
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Circuit, SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oParams.CircuitDescription));

                string sFrequency = string.Format(SR.TestProgress_FormattedHertz, ((VFPFTestParameters)oParams).Frequency);
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Frequency, sFrequency);

                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Voltage, FormatkV(oParams.RequestedTestkV));

                cCustomLabelRows.Add(oRow);
            }

            return cCustomLabelRows;
        }

        /// <summary>
        /// Method for creating a list of frequency points that match the VFPF test
        /// </summary>
        public static List<double> CreateGeneratedFrequencyPoints(double dStartFrequency,
            double dStopFrequency)
        {
            // Start and stop may come in either order. They are swapped so the range checks work,
            // and ascending goes to the generator.
            bool ascending = true;
            if (dStopFrequency < dStartFrequency)
            {
                double dTemp = dStartFrequency;
                dStartFrequency = dStopFrequency;
                dStopFrequency = dTemp;
                ascending = false;
            }


            double[] specialPoints = null;
            if (ELineFrequency.Hertz50 == Dta.SessionPreferences.LineFrequency)
            {
                // The extra points sit 3 Hz either side of the line frequency, plus 40 and 70 Hz.
                // With any other line-frequency setting, specialPoints stays null.
                specialPoints = new double[] { 40, 47, 53, 70 };
            }
            else if (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz60)
            {
                specialPoints = new double[] { 40, 57, 63, 70 };
            }

            // Generation always covers 15 to 400 Hz; the requested range is applied afterwards.
            List<double> freqList = DfrFrequencyHelper.GeneratePoints(15, 400, 2, specialPoints, ascending);

            // 325 is added only when it is absent and both 220 and 400 are present, and the list
            // is then sorted ascending.
            int indx325 = freqList.IndexOf(325);
            if (indx325 < 0)
            {
                // then we don't have it in the list, so see if we can put it in
                int indx220 = freqList.IndexOf(220);
                int indx400 = freqList.IndexOf(400);

                if (indx220 >= 0 && indx400 >= 0)
                {
                    freqList.Add(325);
                    freqList.Sort();
                }
            }

            int indx100 = freqList.IndexOf(100);
            // 100 is replaced in place by 110, keeping its position.
            if (indx100 >= 0)
            {
                freqList[indx100] = 110;
            }

            // if its requested as the "full range"
            if (dStartFrequency == 15 && dStopFrequency == 400)
            {
                // Only an exact 15 to 400 request returns the whole list. Any other range keeps
                // only values inside it, bounds included: 40 to 70 keeps the points from 40
                // through 70.
                return freqList;
            }

            // otherwise, remove the stuff outside the requested start and stop frequency values
            List<double> subset = new List<double>();
            foreach (double dFreq in freqList)
            {
                if (dFreq >= dStartFrequency && dFreq <= dStopFrequency)
                {
                    subset.Add(dFreq);
                }
            }

            return subset;
        }
    }
}
