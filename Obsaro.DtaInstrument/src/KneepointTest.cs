/*
 * Runs knee point measurements through the SEVMSTest ramp flow, with parameter and result arrays
 * paired by index; the only addition is that each row's Source is copied from its parameters into
 * its results before the base ramp runs.
 */
namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Current transformer knee point test: one excitation measurement per voltage row.
    /// </summary>
    public class KneepointTest : SEVMSTest
    {
        public KneepointTest(M7x00Instrument oInst, IChannel oChannel, KneepointTestParameters[] cTestParameters, KneepointTestResults[] cTestResults)
        {
            m_oInstrument = oInst;
            m_oChannel = oChannel;
            m_cSEVMSTestParameters = cTestParameters;
            m_cSEVMSTestResults = cTestResults;
            m_oSEVMSWarning = new KneepointTestResults();
        }

        protected override void RunRampTest(SEVMSTestParameters oTestParams, SEVMSTestResults oTestResults)
        {
            ((KneepointTestResults)oTestResults).Source = ((KneepointTestParameters)oTestParams).Source;
            base.RunRampTest(oTestParams, oTestResults);
        }
    }
}
