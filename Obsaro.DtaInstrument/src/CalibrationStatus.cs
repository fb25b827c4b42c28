using log4net;
using BelreLio;

namespace Obsaro.DtaInstrument {
    /// <summary>
    /// Calibration status of one board: the status the instrument reported for it (0 disabled,
    /// 1 enabled, 2 not applicable) and whether its calibration constants pass the checksum.
    /// </summary>
    public class M4K_CAL_STATUS {
        public short reported_status;
        public bool checksum_ok;
    }

    /// <summary>
    /// Verifies the checksum of one board's calibration constants (M4K_EEPROM_CHECKSUM) and keeps
    /// it with the status already reported for the board. The command runs on construction.
    /// </summary>
    public class CalibrationStatus : M4ProtocolBase {

        private static readonly ILog s_oLog = LogManager.GetLogger(typeof(CalibrationStatus));

        private Board m_eBoard;

        private M4K_CAL_STATUS m_oStatus = new M4K_CAL_STATUS();

        public M4K_CAL_STATUS Status { get { return m_oStatus; } }

        /// <param name="oChannel">channel to the instrument</param>
        /// <param name="eBoard">board whose calibration is checked</param>
        /// <param name="iDone">status the instrument reported for the board</param>
        public CalibrationStatus(IChannel oChannel, Board eBoard, short iDone) {
            m_eBoard = eBoard;
            m_oStatus.reported_status = iDone;
            Execute(oChannel);
        }

        protected override EM4CommandNumber CommandNumber {
            get { return EM4CommandNumber.M4K_EEPROM_CHECKSUM; }
        }

        protected override void SerializeRequest(ByteSerializer oSerializer) {
            oSerializer.ByteSerialize("Length", (short)2);
            oSerializer.ByteSerialize("Board", (short)m_eBoard);
        }

        protected override void DeserializeResponse(ByteSerializer oSerializer) {
            // A non-zero word means the checksum matched.
            m_oStatus.checksum_ok = oSerializer.ByteDeserializeShort("ChecksumOk") != 0;
            s_oLog.Debug(string.Format("Board {0}: status {1}, checksum ok {2}", m_eBoard, m_oStatus.reported_status, m_oStatus.checksum_ok));
        }

        protected override void Simulate(ByteSerializer oSerializer) {
            oSerializer.ByteSerialize("ChecksumOk", (short)1);
        }
    }
}
