using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument {
    /// <summary>
    /// exception for channel errors
    /// </summary>
    public class IChannelException : System.Exception {
        /// <summary>
        /// error message
        /// </summary>
        private EM4kMsg m_eMsg;
        /// <summary>
        /// get/set message
        /// </summary>
        public EM4kMsg Msg { get { return m_eMsg; } set { m_eMsg = value; } }

        /// <summary>
        /// construct exception
        /// </summary>
        /// <param name="eMsg">message type</param>
        public IChannelException(EM4kMsg eMsg) { Msg = eMsg; }
    }
}
