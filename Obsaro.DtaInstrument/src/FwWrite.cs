/*
 * Sends one block of firmware bytes to the instrument as a write command, with the byte count
 * ahead of the data.
 */
using BelreLio;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Summary description for FwWrite.
	/// </summary>
	public class FwWrite : M4ProtocolBase
	{
		readonly static log4net.ILog log = log4net.LogManager.GetLogger(typeof(FwWrite));
		private byte[]	m_aData;

		public FwWrite( byte[] aData )
		{
			m_aData = aData;
		}

		protected override EM4CommandNumber CommandNumber
		{
			get { return EM4CommandNumber.M4K_FW_WRITE; }
		}

		protected override void SerializeRequest
			( ByteSerializer	oSerializer		)
		{
			log.Debug("SerializeRequest");
			// Length covers the two-byte Count plus the data, so a 100-byte block gives Length 102
			// and Count 100; blocks longer than 32765 bytes no longer fit the short.
			oSerializer.ByteSerialize( "Length",			(short)( 2 + m_aData.Length ) );
			oSerializer.ByteSerialize( "Count",				(short)( m_aData.Length ) );
			oSerializer.ByteSerialize( "Data",				m_aData );
		}
	}
}
