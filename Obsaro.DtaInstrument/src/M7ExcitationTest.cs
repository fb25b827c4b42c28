namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Excitation test on an M7 instrument: a tap changer test of one measurement per row.
    /// </summary>
    public class M7ExcitationTest : M7TapChangerTest
    {
        public M7ExcitationTest(M7x00Instrument oInst, IChannel oChannel, ExcitationTestParameters[] cTestParameters, ExcitationTestResults[] cTestResults)
            : base(oInst, oChannel, cTestParameters, cTestResults)
        {
        }
    }
}
