namespace Obsaro.DtaInstrument
{
    /// <summary>
    /// Capacitor bank overall test on an M7 instrument: a tap changer test of one measurement per
    /// unit or group row.
    /// </summary>
    public class CapBankTest : M7TapChangerTest
    {
        public CapBankTest(M7x00Instrument oInst, IChannel oChannel, CapBankOverallM7TestParameters[] cTestParameters, TapChangerTestResults[] cTestResults)
            : base(oInst, oChannel, cTestParameters, cTestResults)
        {
        }
    }
}
