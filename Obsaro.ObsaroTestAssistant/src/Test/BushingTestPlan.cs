using System.Collections.Generic;

using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Runs the power factor tests of one bushing (its C1, C2... test items) and corrects the
    /// measured power factors of every bushing test of the session.
    /// </summary>
    public class BushingTestPlan : BaseTestPlan
    {
        public BushingTestPlan(DataModel oModel)
            : base(oModel)
        {
        }

        /// <summary>
        /// cTestIdx holds the indexes of the test items to run; cDisplayRows and cCircuitDescriptions
        /// run in step with it.
        /// </summary>
        public bool TestSequencer(M7BushingTestGroup oBushingTests, List<int> cTestIdx, List<int> cDisplayRows,
            List<ECircuitDescription> cCircuitDescriptions)
        {
            return RunPowerFactorTests(cTestIdx, oBushingTests.BushingTestItems, cCircuitDescriptions.ToArray(), cDisplayRows,
                EInstrumentTestMode.Auto, SR.TestProgress_PowerFactorTest);
        }

        protected override void CalculateResults()
        {
            foreach (M7BushingTestGroup oGroup in m_oModel.CurrentSessionApparatus.M7BushingTests)
            {
                CorrectPowerFactors(oGroup.BushingTestItems);
            }
        }
    }
}
