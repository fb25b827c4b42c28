using System.Collections.Generic;

using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Runs the overall power factor tests of cables and terminations and corrects their measured
    /// power factors.
    /// </summary>
    public class CablesAndTerminationsOverallTestPlan : BaseTestPlan
    {
        public CablesAndTerminationsOverallTestPlan(DataModel oModel)
            : base(oModel)
        {
        }

        /// <summary>
        /// cGroupCircuits holds one circuit a test group; each row is tested on its group's circuit.
        /// </summary>
        public bool TestSequencer(List<int> cSelectedRows, List<CATOverallTest> cTestRows, ECircuitDescription[] cGroupCircuits,
            List<int> cGridRows)
        {
            ECircuitDescription[] cCircuits = new ECircuitDescription[cSelectedRows.Count];
            for (int i = 0; i < cSelectedRows.Count; i++)
            {
                cCircuits[i] = cGroupCircuits[cTestRows[cSelectedRows[i]].GroupNumber];
            }
            return RunPowerFactorTests(cSelectedRows, cTestRows, cCircuits, cGridRows,
                EInstrumentTestMode.GroundedSpecimen, SR.TestProgress_OverallTest);
        }

        protected override void CalculateResults()
        {
            CorrectPowerFactors(((CablesAndTerminations)m_oModel.CurrentSessionApparatus).OverallTest);
        }
    }
}
