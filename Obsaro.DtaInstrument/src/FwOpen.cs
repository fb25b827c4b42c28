/*
 * Builds the firmware open request, which carries the file type byte given to the constructor
 * after a length field.
 */
using BelreLio;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Summary description for FwOpen.
	/// </summary>
	public class FwOpen : M4ProtocolBase
	{
		readonly static log4net.ILog s_oLog = log4net.LogManager.GetLogger(typeof(FwOpen));
		private byte m_iFileType; 
		public FwOpen( byte iType )
		{
			m_iFileType = iType;
		}


		protected override EM4CommandNumber CommandNumber
		{
			get { return EM4CommandNumber.M4K_FW_OPEN; }
		}

		protected override void SerializeRequest
			( ByteSerializer	oSerializer		)
		{
			s_oLog.Debug("SerializeRequest");

			// The length of 1 counts only the single FileType byte that follows.
			oSerializer.ByteSerialize( "Length",			(short)( 1 ) );
			oSerializer.ByteSerialize( "FileType",			m_iFileType );
		}
	}
}
