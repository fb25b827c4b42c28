using System.Collections.Generic;

using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Runs the overall power factor tests of a circuit breaker and corrects their measured power
    /// factors.
    /// </summary>
    public class BreakerOverallTestPlan : BaseTestPlan
    {
        public BreakerOverallTestPlan(DataModel oModel)
            : base(oModel)
        {
        }

        /// <summary>
        /// cRowCircuits holds one circuit a test row.
        /// </summary>
        public bool TestSequencer(List<int> cSelectedRows, List<BreakerOverallTestBase> cTestRows, ECircuitDescription[] cRowCircuits,
            List<int> cGridRows)
        {
            ECircuitDescription[] cCircuits = new ECircuitDescription[cSelectedRows.Count];
            for (int i = 0; i < cSelectedRows.Count; i++)
            {
                cCircuits[i] = cRowCircuits[cSelectedRows[i]];
            }
            return RunPowerFactorTests(cSelectedRows, cTestRows, cCircuits, cGridRows,
                EInstrumentTestMode.GroundedSpecimen, SR.TestProgress_OverallTest);
        }

        protected override void CalculateResults()
        {
            CorrectPowerFactors(m_oModel.CurrentSessionBreaker.BaseOverallTests);
        }
    }
}
