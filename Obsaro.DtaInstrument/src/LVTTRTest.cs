namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// LVTTR test on an M7 instrument: a tap changer test of one measurement per row.
    /// </summary>
    public class LVTTRTest : M7TapChangerTest
    {
        public LVTTRTest(M7x00Instrument oInst, IChannel oChannel, LVTTRTestParameters[] cTestParameters, LVTTRTestResults[] cTestResults)
            : base(oInst, oChannel, cTestParameters, cTestResults)
        {
        }
    }
}
