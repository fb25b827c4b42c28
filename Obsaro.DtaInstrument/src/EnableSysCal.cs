using log4net;
using BelreLio;

namespace Obsaro.DtaInstrument {
    /// <summary>
    /// make device process cal data to system
    /// </summary>
    public class EnableSysCal : M4ProtocolBase {
        /// <summary>
        /// log mechanism
        /// </summary>
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(EnableSysCal));

        /// <summary>
        /// Initializes a new instance of the class
        /// </summary>
        /// <param name="iCalType">type of cal to update</param>
        /// <param name="iEnable">whether to enable the specified cal</param>
        public EnableSysCal(short iCalType, short iEnable) {
            m_iCalType = iCalType;
            m_iEnable = iEnable;
        }

        /// <summary>
        /// m4 protocol command number
        /// </summary>
        protected override EM4CommandNumber CommandNumber {
            get { return EM4CommandNumber.M4K_ENABLE_SYS_CAL; }
        }

        /// <summary>
        /// serialize request
        /// </summary>
        /// <param name="oSerializer">byte serializer</param>
        protected override void SerializeRequest(ByteSerializer oSerializer) {
            s_oLog.Debug("SerializeRequest");
            // 4 bytes is two shorts: the cal type and the enable flag.
            oSerializer.ByteSerialize("Length", (short)4);
            oSerializer.ByteSerialize("CalType", m_iCalType);
            // The flag is sent as the raw short; no conversion to a boolean is done here.
            oSerializer.ByteSerialize("Enable", m_iEnable);
        }

        // command parameters
        private short m_iCalType;
        private short m_iEnable;
    } // class EnableSysCal
} // namespace Obsaro.DtaInstrument
