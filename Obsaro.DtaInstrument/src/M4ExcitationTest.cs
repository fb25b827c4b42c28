namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Excitation test on an M4100: a tap changer test of one measurement per row.
    /// </summary>
    public class M4ExcitationTest : M4TapChangerTest
    {
        public M4ExcitationTest(M4100Instrument oInst, IChannel oChannel, ExcitationTestParameters[] cTestParameters, ExcitationTestResults[] cTestResults)
            : base(oInst, oChannel, cTestParameters, cTestResults)
        {
        }
    }
}
