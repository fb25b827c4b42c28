/*
 * Builds the M4K_INIT_TEST_PARAMS request, which sends one block of test configuration to the
 * instrument. Callers first set the public fields, or keep the constructor defaults, and
 * SerializeRequest then writes them as a length-prefixed payload. The order of the name/value
 * pairs in SerializeRequest fixes the order on the wire, so reordering them changes the layout the
 * instrument receives.
 */
using BelreLio;
using log4net;

namespace Obsaro.DtaInstrument
{
    public class M4InitializeTest : M4ProtocolBase
    {
        static readonly ILog s_oLog = LogManager.GetLogger(typeof(M4InitializeTest));

        public short iTestType;
        public short iVoltageSource;
        public short iBeeperEnable;
        public short iStrobeEnforce;
        public short iSafetySwitchEnforce;
        public short iLvInsertEnforce;
        public short iMaxVolts;
        public ushort iXfmrMaxTempTime;
        public float fXfmrTemp;
        public float fExtRefCapacitance;
        public float fExtRefResistance;
        public float fExtRefPwrFactor;

        public M4InitializeTest()
        {
            iTestType = 0;
            iVoltageSource = 0;
            // The beeper and the three enforcement flags default to 1, while the test type,
            // voltage source and maximum volts default to 0.
            iBeeperEnable = 1;
            iStrobeEnforce = 1;
            iSafetySwitchEnforce = 1;
            iLvInsertEnforce = 1;
            iMaxVolts = 0;
            // Defaults to 65535, the largest value a ushort can hold.
            iXfmrMaxTempTime = 0xffff;
            fXfmrTemp = 0.0f;
            fExtRefCapacitance = 0.0f;
            fExtRefResistance = 0.0f;
            fExtRefPwrFactor = 0.0f;
        }

        protected override EM4CommandNumber CommandNumber
        {
            get
            {
                return EM4CommandNumber.M4K_INIT_TEST_PARAMS;
            }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug(string.Format("Volts: {0}", iMaxVolts));
            // The length of 32 matches the payload that follows: seven shorts (14 bytes), one
            // ushort (2 bytes) and four floats (16 bytes). Adding or removing a field means this
            // count must change with it.
            oSerializer.ByteSerialize("Length", (short)32);
            oSerializer.ByteSerializeAllNamed("TestType", iTestType,
                                         "VoltageSource", iVoltageSource,
                                         "BeeperEnable", iBeeperEnable,
                                         "StrobeEnforce", iStrobeEnforce,
                                         "SafetySwitchEnforce", iSafetySwitchEnforce,
                                         "LV_insert_enforce", iLvInsertEnforce,
                                         "MaxVoltsOrAmps", iMaxVolts,
                                         "XfmrMaxTempTime", iXfmrMaxTempTime,
                                         "XfmrTemp", fXfmrTemp,
                                         "ExtRefCap", fExtRefCapacitance,
                                         "ExtRefRes", fExtRefResistance,
                                         "ExtRefPwrFactor", fExtRefPwrFactor);
        }
    }
}
