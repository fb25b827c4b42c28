namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// ObsaroTTR test on an M7 instrument: a tap changer test of one measurement per row.
    /// </summary>
    public class M7ObsaroTTRTest : M7TapChangerTest
    {
        public M7ObsaroTTRTest(M7x00Instrument oInst, IChannel oChannel, ObsaroTTRTestParameters[] cTestParameters, ObsaroTTRTestResults[] cTestResults)
            : base(oInst, oChannel, cTestParameters, cTestResults)
        {
        }
    }
}
