/*
 * Builds the M7 adjust-frequency command by overriding CommandNumber to select the command and
 * SerializeRequest to write a length followed by the direction as a 16-bit value. Direction starts
 * as INCREMENT and can be changed through a constructor or the property before the request is
 * serialized.
 */
using BelreLio;
using log4net;

namespace Obsaro.DtaInstrument
{
    //Adjusts instrument's target frequency up/down by the FreqAdjust value of the M7
    public class M7AdjustFrequency : M4ProtocolBase
    {
        private const EFrequencyAdjustmentDirection oDefaultDirection = EFrequencyAdjustmentDirection.INCREMENT;
        EFrequencyAdjustmentDirection m_oDirection;

        public EFrequencyAdjustmentDirection Direction
        {
            get { return m_oDirection; }
            set { m_oDirection = value; }
        }

        public M7AdjustFrequency()
        {
            m_oDirection = EFrequencyAdjustmentDirection.INCREMENT;
        }

        public M7AdjustFrequency(EFrequencyAdjustmentDirection oDirection)
        {
            m_oDirection = oDirection;
        }

        protected override EM4CommandNumber CommandNumber
        { get { return EM4CommandNumber.M7K_ADJUST_FREQUENCY; } }
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7AdjustFrequency));

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug("SerializeRequest");
            // The length counts the payload bytes that follow, and the single Int16 direction
            // takes 2 bytes.
            oSerializer.ByteSerialize("Length", (short)2);
            oSerializer.ByteSerialize("Direction", (short)m_oDirection);
        }
    }
}
