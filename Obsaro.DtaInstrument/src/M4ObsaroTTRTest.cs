namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// ObsaroTTR test on an M4100: a tap changer test of one measurement per row.
    /// </summary>
    public class M4ObsaroTTRTest : M4TapChangerTest
    {
        public M4ObsaroTTRTest(M4100Instrument oInst, IChannel oChannel, ObsaroTTRTestParameters[] cTestParameters, ObsaroTTRTestResults[] cTestResults)
            : base(oInst, oChannel, cTestParameters, cTestResults)
        {
        }
    }
}
