/*
 * Requests the firmware application identity and fills one M4K_APPL_ID with five fixed-width
 * strings from the reply. Callers such as SystemInfo.ReadAppInfo run Execute and then read ApplId.
 * The simulation path writes values with the same widths.
 */
using log4net;
using BelreLio;

namespace Obsaro.DtaInstrument {
    /// <summary>
    /// comamnd to get application ID and revision
    /// </summary>
    public class ReadAppInfo : M4ProtocolBase {


        /// <summary>
        /// serialized response
        /// </summary>
        public M4K_APPL_ID ApplId { get { return m_oApplId; } }
        /// <summary>
        /// serialized response
        /// </summary>
        private M4K_APPL_ID m_oApplId = new M4K_APPL_ID();
     

        /// <summary>
        /// Supplies a simulated reply whose string lengths match the widths DeserializeResponse
        /// reads: 8 characters for each of the first four fields and 32 for the description.
        /// </summary>
        protected override void Simulate(ByteSerializer oSerializer) {
            oSerializer.ByteSerialize("AppIdName", "        ");
            oSerializer.ByteSerialize("AppIdDate", "        ");
            oSerializer.ByteSerialize("AppIdTime", "        ");
            oSerializer.ByteSerialize("AppIdRevision", "Simrev12");
            oSerializer.ByteSerialize("AppIdDesc", "01234567890123456789012345678901");
        }


        protected override EM4CommandNumber CommandNumber {
            get { return EM4CommandNumber.M4K_READ_APPL_ID; }
        }

        /// <summary>
        /// Length is 0 because this request carries no parameters, unlike EnableSysCal, whose two
        /// shorts give 4.
        /// </summary>
        protected override void SerializeRequest(ByteSerializer oSerializer) {
            s_oLog.Debug("SerializeRequest");
            oSerializer.ByteSerialize("Length", (short)0);
        }


        /// <summary>
        /// Writes into the existing m_oApplId, so ApplId always returns the same object, whose
        /// fields are overwritten by each response.
        /// </summary>
        protected override void DeserializeResponse(ByteSerializer oSerializer) {
            m_oApplId.sName = oSerializer.ByteDeserializeString("AppIdName", 8);
            m_oApplId.sCreationDate = 
                oSerializer.ByteDeserializeString("AppIdDate", 8);
            m_oApplId.sCreationTime = 
                oSerializer.ByteDeserializeString("AppIdTime", 8);
            m_oApplId.sRevision = 
                oSerializer.ByteDeserializeString("AppIdRevision", 8);
            m_oApplId.sDescription = 
                oSerializer.ByteDeserializeString("AppIdDesc", 32);
        }

        /// <summary>
        /// log mechanism
        /// </summary>
        private static readonly ILog s_oLog =
            LogManager.GetLogger(typeof(ReadAppInfo));

    }

}
