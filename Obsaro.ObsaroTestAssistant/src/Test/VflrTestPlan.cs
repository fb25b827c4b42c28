#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using Obsaro.DtaCommon;
using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.UI;

using WinForms = System.Windows.Forms;

#endregion

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// The class that will control the test plan for a variable low frequency response family of tests, 
    /// It is instantiated by a user interface class that determines which phase was selected
    /// 
    /// After the information is setup it is passed to the test progress dialog that performs the test sequence
    /// 
    /// At the end of the test sequence, each result set is saved into the model
    /// </summary>
    public class VflrTestPlan : BaseTestPlan
    {
        #region Constructors

        /// <summary>
        /// Constructor with initialization
        /// </summary>
        /// <param name="oModel"></param>
        public VflrTestPlan(DataModel oModel)
        {
            Model = oModel;
        }

        #endregion

        #region Members

        VflrPhase m_oVflrPhase;

        #endregion

        #region Operations

        /// <summary>
        /// Create the list of test parameters and results, configure the progress dialog and display it
        /// 
        /// </summary>
        /// <param name="iSelectedRow"></param>
        /// <param name="oVflrPhase"></param>
        /// <param name="iGridRow"></param>
        public bool TestSequencer(int iSelectedRow, 
                                  VflrPhase oVflrPhase, 
                                  int iGridRow,
                                  Obsaro.DtaCommon.EHVMode eHVMode)
        {
            m_oVflrPhase = oVflrPhase;
            var iRow = 0;
            List<VflrTestResults> cResults = new List<VflrTestResults>();
            List<VflrTestParameters> cParameters = new List<VflrTestParameters>();

            double dStart = m_oVflrPhase.StartFrequency;
            double dStop = m_oVflrPhase.StopFrequency;
            bool bAscending = true;
            // The points are filtered over an ascending range, so the bounds are swapped here and
            // bAscending records the requested direction for later.
            if (dStop < dStart)
            {
                var dTemp = dStart;
                dStart = dStop;
                dStop = dTemp;
                bAscending = false;
            }

            List<double> cFrequencyPoints = new List<double>();
            if (m_oVflrPhase.FrequencyPoints == null || m_oVflrPhase.FrequencyPoints.Length == 0)
            {
                // When the phase has no explicit points, the full default set is used as it is,
                // and the start and stop range is not applied.
                cFrequencyPoints = CreateGeneratedFrequencyPoints();
            }
            else
            {
                foreach (var d in m_oVflrPhase.FrequencyPoints)
                {
                    // Explicit points outside the start and stop range, ends included, are
                    // dropped.
                    if (d >= dStart && d <= dStop)
                    {
                        cFrequencyPoints.Add(d);
                    }
                }
            }

            // Reverse for Descending test
            if (!bAscending)
            {
                cFrequencyPoints.Reverse();
            }

            if (cFrequencyPoints.Count == 0)
            {
                return false;
            }

            // Include a start frequency point of 100 Hz for all traces which start less than 20 Hz
            if (cFrequencyPoints[0] < 20)
            {
                VflrTestParameters param = new VflrTestParameters(
                    m_oVflrPhase.RequestedTestkV,
                    m_oVflrPhase.GetVlfrCircuitDescription(eHVMode),
                    100.0F);
                // The added 100 Hz point comes first and is flagged so that its result is skipped
                // when results are stored.
                param.InitializingInstrument = true;
                param.GridRow = iGridRow;
                param.TestRow = iSelectedRow;
                cParameters.Add(param);
                var result = new VflrTestResults(100.0, iRow++);
                result.InitializingInstrument = true;
                cResults.Add(result);


            }

            foreach (double dFrequency in cFrequencyPoints)
            {
                VflrTestParameters param = new VflrTestParameters(
                    m_oVflrPhase.RequestedTestkV,
                    m_oVflrPhase.GetVlfrCircuitDescription(eHVMode),
                    (float)dFrequency);
                param.GridRow = iGridRow;
                param.TestRow = iSelectedRow;
                cParameters.Add(param);
                // Result row numbers carry on after the 100 Hz point, so they stay in step with
                // the parameter indices.
                var result = new VflrTestResults(dFrequency, iRow++);
                cResults.Add(result);
            }

            VflrTestParameters[] cTestParams = cParameters.ToArray();
            VflrTestResults[] cTestResults = cResults.ToArray();

            // Check that the primary AC voltage is within an allowable range
            if (!CheckAC_LVRange(cTestParams))
            {
                return false;
            }

            // Build up the display lables array/list
            //
            List<GridRowList> cDisplayLabels = SetupVflrStandardDisplayLabels(cTestParams);

            int iRowsTested = 0;

            MInstrument oInstrument = DTAInstrument.SelectedInstrument;
            ConfigurationParameters oConfigParameters = ConfigurationParams;
            TestParameters[] cParams = cTestParams;
            TestResults[] cResults1 = cTestResults;
            VFLRTestProgress formTestProgress = new VFLRTestProgress(oInstrument, oConfigParameters, cParams, cResults1, cDisplayLabels);

            WinForms.DialogResult ePossibleResult = formTestProgress.ShowDialog(DtaDispatcher.DtaMainForm);

            // grab the results back, which are probably less than what was requested
            if (ePossibleResult == WinForms.DialogResult.OK)
            {
                iRowsTested = formTestProgress.NumberOfRowsTested;
            }

            // Free up the memory of the form
            formTestProgress.Dispose();
            formTestProgress = null;

            // A cancelled or failed dialog stores nothing, so any earlier phase results are kept.
            if (ePossibleResult != WinForms.DialogResult.OK)
            {
                return false;
            }

            // Now extract the results and store them in the model
            //

            VflrPhase phase = null;

            for (int i = 0; i < iRowsTested; i++)
            {
                if (!cTestResults[i].InitializingInstrument)
                {
                    var phase1 = m_oVflrPhase;
                    // The earlier results for the phase are cleared once, just before the first
                    // new result is stored, and only when at least one real point was tested.
                    if (phase != phase1)
                    {
                        phase = phase1;
                        phase1.VflrPhaseResults.Clear();
                    }

                    UpdateVflrResults(phase1, cTestResults[i]);
                }
            }

            CalculateResults();

            return true;
        }

        /// <summary>
        /// Create the set of frequency points based on the default frequencies
        /// </summary>
        public static List<double> CreateGeneratedFrequencyPoints()
        {
            List<double> cFrequencyPoints = new List<double>();
            foreach (var d in VflrTest.VflrDefaultFrequencies)
            {
                cFrequencyPoints.Add(d);
            }
            return cFrequencyPoints;
        }

        public void ReCalculate(VflrTest oTest)
        {
        }

        protected override void CalculateResults()
        {
        }

        /// <summary>
        /// Set up the grid rows for the progress dialog based on the fields available in the VLFR Standard base class
        /// </summary>
        /// <param name="cPFTestParams"></param>
        /// <returns></returns>
        private List<GridRowList> SetupVflrStandardDisplayLabels(PowerFactorTestParameters[] cPFTestParams)
        {
            List<GridRowList> cGridRows = new List<GridRowList>();

            foreach (var oParamater in cPFTestParams)            
            {
                GridRowList oRow = new GridRowList();

                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Circuit,
                    SFRA6DataModel.Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), oParamater.CircuitDescription));
                // The frequency is shown with four decimals and a literal Hz unit, and the label
                // here is not localized.
                string sfreq = string.Format("{0: 0.0000 Hz}", ((VflrTestParameters)oParamater).Frequency);
                oRow.AddRow("Frequency", sfreq);
                oRow.AddRow(LocalizedStrings.SR.TestPlanLabel_Voltage, 
                    FormatVolts((oParamater.RequestedTestkV)));

                cGridRows.Add(oRow);
            }

            return cGridRows;
        }

        #endregion
    }
}
