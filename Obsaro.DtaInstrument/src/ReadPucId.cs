using System;
using log4net;
using BelreLio;

namespace Obsaro.DtaInstrument {
    /// <summary>
    /// retrieve pickup version and build numbers
    /// </summary>
    public class ReadPucId : M4ProtocolBase {

        /// <summary>
        /// version number of PUC serial communication implementation
        /// </summary>
        public byte Version { get; set; }
        /// <summary>
        /// daily build of PUC frimware
        /// </summary>
        public byte Build { get; set; }

        /// <summary>
        /// log mechanism
        /// </summary>
        private static readonly ILog s_oLog =
            LogManager.GetLogger(typeof(ReadPucId));


        /// <summary>
        /// The simulated response gives version 5 and build 3, in the same field order that
        /// DeserializeResponse reads them.
        /// </summary>
        protected override void Simulate(ByteSerializer oSerializer) {
            oSerializer.ByteSerialize("PucVersion", (byte)5);
            oSerializer.ByteSerialize("PucBuild", (byte)3);
        }

        protected override EM4CommandNumber CommandNumber {
            get { return EM4CommandNumber.UFW_PUC_VERSION; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer) {
            s_oLog.Debug("SerializeRequest");
            // This request carries no payload, so the length is zero.
            oSerializer.ByteSerialize("Length", (short)0);
        }

        /// <summary>
        /// The fields must be read in this order, version byte first, to match the response layout.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer) {
            Version = oSerializer.ByteDeserializeByte("PucVersion");
            Build = oSerializer.ByteDeserializeByte("PucBuild");
        }
    }

}
