/*
 * Sends an empty firmware close command and turns the single byte in the response into a burn-in
 * state, which callers read from m_eState.
 */
using BelreLio;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Summary description for FwClose.
	/// </summary>
	public class FwClose : M4ProtocolBase
	{
        private static readonly log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(FwClose));
        public EFirmwareBurninState m_eState;

		protected override EM4CommandNumber CommandNumber
		{
			get { return EM4CommandNumber.M4K_FW_CLOSE; }
		}

		protected override void SerializeRequest
			( ByteSerializer	oSerializer		)
		{
            s_oLog.Debug("SerializeRequest");
			oSerializer.ByteSerialize( "Length",			(short)0	);
		}

		protected override void DeserializeResponse
			( ByteSerializer	oSerializer		)
		{
			// Byte 0 maps to IN_PROGRESS, 1 to COMPLETED and 2 to RETRY; any other value, such as
			// 7, gives UNKNOWN.
			switch( oSerializer.ByteDeserializeByte( "Data" ) )
			{
				case 0: m_eState = EFirmwareBurninState.IN_PROGRESS;	break;
				case 1: m_eState = EFirmwareBurninState.COMPLETED;		break;
				case 2: m_eState = EFirmwareBurninState.RETRY;			break;
				default:m_eState = EFirmwareBurninState.UNKNOWN;		break;
			}
		}
	}
}
