/*
 * Builds the M7 load-tap-changer command from a direction and a duration, which SerializeRequest
 * writes as two 16-bit values after a length field. Constructors that omit them fall back to UP
 * and 9.
 */
using System;
using BelreLio;
using log4net;

using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument 
{
    public class M7LoadTapChanger : M4ProtocolBase 
    {
        private const ETapChangeDirection oDefaultDirection = ETapChangeDirection.UP;
        private const Int16 iDefaultDuration = 9;
        private const Int16 iDefaultWaitTime = 9;

        public ETapChangeDirection Direction { get; set; }

        public Int16 Duration { get; set; }

        //No waittime - defaults ot dll setting 9 seconds
        public M7LoadTapChanger() 
        {
            Direction = oDefaultDirection;
            Duration = iDefaultDuration;
        }

        //No waittime - defaults ot dll setting 9 seconds
        public M7LoadTapChanger(ETapChangeDirection oDirection, Int16 iDuration)
        {
            Direction = oDirection;
            Duration = iDuration;
        }

        public M7LoadTapChanger(ETapChangeDirection oDirection)
        {
            Direction = oDirection;
            Duration = iDefaultDuration;
        }

        protected override EM4CommandNumber CommandNumber
        { get { return EM4CommandNumber.M7K_LOAD_TAP_CHANGER; } }
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(M7LoadTapChanger));

        protected override void SerializeRequest(ByteSerializer oSerializer)
        {
            s_oLog.Debug("SerializeRequest");
            // Length 4 is the payload size: two Int16 fields of 2 bytes each, Direction then
            // Duration, so adding a field means updating this count.
            oSerializer.ByteSerialize("Length", (Int16)(sizeof(Int16) * 2));
            // The enum is cast to Int16 so it takes exactly 2 bytes in the request.
            oSerializer.ByteSerialize("Direction", (Int16)Direction);
            oSerializer.ByteSerialize("Duration", Duration);
        }
    }
}
