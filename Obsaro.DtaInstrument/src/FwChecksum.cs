/*
 * Requests the firmware checksum from the instrument. The request carries only a zero length
 * field, and the unsigned integer in the response is kept for ChkSum.
 */
using BelreLio;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Summary description for FwChecksum.
	/// </summary>
	public class FwChecksum : M4ProtocolBase
	{
		readonly static log4net.ILog log = log4net.LogManager.GetLogger(typeof(FwChecksum));
		private uint	m_iChkSum;
		public uint ChkSum
		{
			get { return m_iChkSum; }
		}

		protected override EM4CommandNumber CommandNumber
		{
			get { return EM4CommandNumber.M4K_FW_CHECKSUM; }
		}

		protected override void SerializeRequest
			( ByteSerializer	oSerializer		)
		{
			log.Debug("SerializeRequest");
			oSerializer.ByteSerialize( "Length",			(short)0	);
		}

		protected override void DeserializeResponse
			( ByteSerializer	oSerializer		)
		{
			// ChkSum stays 0 until a response has been deserialized into this object.
			m_iChkSum = oSerializer.ByteDeserializeUint( "Checksum" );
		}

	}
}
