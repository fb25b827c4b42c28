/*
 * Sends the M4K_STOP_TEST command, which has no payload. Simulate writes nothing, so the simulated
 * reply is empty.
 */
using Obsaro.DtaCommon;
using BelreLio;
using log4net;

namespace Obsaro.DtaInstrument
{
    public class StopTest : M4ProtocolBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(StopTest));

        public StopTest()
        {
        }

        protected override EM4CommandNumber CommandNumber
        {
            get { return EM4CommandNumber.M4K_STOP_TEST; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            log.Debug("SerializeRequest");
            // A length of 0 means only the length field is written.
            oSerializer.ByteSerialize("Length", (short)0);
        }

        protected override void Simulate(ByteSerializer oSerializer)
        {
        }
    }
}
