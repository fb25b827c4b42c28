using log4net;
using Obsaro.DtaCommon;
using BelreLio;

namespace Obsaro.DtaInstrument {
    /// <summary>
    /// update an application's copy of cal info
    /// </summary>
    public class UpdateSysCal : M4ProtocolBase {
        /// <summary>
        /// log mechanism
        /// </summary>
        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(UpdateSysCal));

        /// <summary>
        /// construct instance of UpdateSysCal
        /// </summary>
        /// <param name="iCalType">type of cal</param>
        /// <param name="fRefGain">reference gains</param>
        /// <param name="fSpecGains">spec gains to test param</param>
        /// <param name="fSpecPhases">spec phases to test param</param>
        public UpdateSysCal(short iCalType, float fRefGain, float[] fSpecGains, float[] fSpecPhases) {
            // Each array needs exactly 10 entries to fit the fixed-size request; a wrong length is
            // rejected before any state is set.
            if (fSpecGains.Length != 10) {
                s_oLog.Debug("Invalid SpecGains[] length");
                throw new ProtocolException();
            }

            if (fSpecPhases.Length != 10) {
                s_oLog.Debug("Invalid SpecPhases[] length");
                throw new ProtocolException();
            }

            m_iCalType = iCalType;
            m_fRefGain = fRefGain;

            // Both arrays are stored reversed, so input element 0 goes into slot 9 and element 9
            // goes into slot 0, and the instrument receives them last to first.
            int i = 9;
            foreach (float x in fSpecGains) {
                m_fSpecGains[i--] = x;
            }

            i = 9;
            foreach (float x in fSpecPhases) {
                m_fSpecPhases[i--] = x;
            }
        }


        /// <summary>
        /// m4 protocol command number
        /// </summary>
        protected override EM4CommandNumber CommandNumber {
            get { return EM4CommandNumber.M4K_UPDATE_SYS_CAL; }
        }

        /// <summary>
        /// serialize request
        /// </summary>
        /// <param name="oSerializer">serializer as input</param>
        protected override void SerializeRequest(ByteSerializer oSerializer) {
            s_oLog.Debug("SerializeRequest");
            // 86 bytes is 2 for the cal type, 4 for the reference gain and 80 for twenty 4-byte
            // floats.
            oSerializer.ByteSerialize("Length", (short)86);
            oSerializer.ByteSerialize("CalType", m_iCalType);
            oSerializer.ByteSerialize("RefGain", m_fRefGain);
            oSerializer.ByteSerialize("SpecGains", m_fSpecGains);
            oSerializer.ByteSerialize("SpecPhases", m_fSpecPhases);
        }

        //
        // command parameters
        //
        private short m_iCalType;
        private float m_fRefGain;
        private float[] m_fSpecGains = new float[10];
        private float[] m_fSpecPhases = new float[10];

    }// class UpdateSysCal
}// namespace Obsaro.DtaInstrument
