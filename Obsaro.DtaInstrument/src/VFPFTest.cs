/*
 * Runs a variable frequency power factor test by adding frequency to the SEVMSTest sequence: each
 * row's requested frequency goes into its runtime update and its results, and every reading also
 * stores the measured frequency. The casts below hold because the constructor takes only VFPF
 * arrays.
 */
namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Variable frequency power factor test: one measurement per frequency row.
    /// </summary>
    public class VFPFTest : SEVMSTest
    {
        public VFPFTest(M7x00Instrument oInst, IChannel oChannel, VFPFTestParameters[] cTestParameters, VFPFTestResults[] cTestResults)
        {
            m_oInstrument = oInst;
            m_oChannel = oChannel;
            m_cSEVMSTestParameters = cTestParameters;
            m_cSEVMSTestResults = cTestResults;
            // The warning is a VFPFTestResults, so its progress messages have the same result type
            // as the rows.
            m_oSEVMSWarning = new VFPFTestResults();
        }

        protected override M7UpdateTest SetupRuntimeParms(SEVMSTestParameters oTestParams)
        {
            M7UpdateTest oUpdateTest = base.SetupRuntimeParms(oTestParams);
            // Rows that differ only in frequency continue one running sequence, so this resent
            // update is what changes the frequency between them.
            oUpdateTest.frequency = ((VFPFTestParameters)oTestParams).Frequency;
            return oUpdateTest;
        }

        protected override void RunRampTest(SEVMSTestParameters oTestParams, SEVMSTestResults oTestResults)
        {
            VFPFTestResults oVFPFResults = (VFPFTestResults)oTestResults;
            // Set before the ramp loop so every intermediate progress report already carries the
            // requested frequency.
            oVFPFResults.RequestedFrequency = ((VFPFTestParameters)oTestParams).Frequency;
            base.RunRampTest(oTestParams, oTestResults);
        }

        protected override void ReadingResults(SEVMSTestResults oTestResults, M4kTestData oTestData, M4kThermalData oThermalData)
        {
            base.ReadingResults(oTestResults, oTestData, oThermalData);
            ((VFPFTestResults)oTestResults).ActualFrequency = oTestData.fFrequencyMeas;
        }
    }
}
