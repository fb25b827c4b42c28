using Obsaro.DtaCommon;

using log4net;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Result status, message and an optional parameter reported back from an instrument operation.
	/// Status starts as UNDEFINED until the operation sets it.
	/// </summary>
	public class ComResult
	{
		/// <summary>
		/// Logger kept for this type; nothing in this class writes to it.
		/// </summary>
		private static readonly ILog s_oLog = LogManager.GetLogger(typeof(ComResult));

		//MEMBERS/////////////////////////////////////////////////////////////////////////
		private TEST_STATUS m_eStatus = TEST_STATUS.UNDEFINED;
		/// <summary>
		/// Status can be one of PASS, WARN, FAIL, AUTO_UNTIL, FINAL, or UNDEFINED
		/// </summary>
		public TEST_STATUS Status { get { return m_eStatus; } set { m_eStatus = value; } }

		/// <summary>
		///This will be an EmSuite4K-specific message
		/// </summary>
		private EM4kMsg m_eMessage;
		/// <summary>
		///This will be an EmSuite4K-specific message
		/// </summary>
		public EM4kMsg Message { get { return m_eMessage; } set { m_eMessage = value; } }

		/// <summary>
		/// OPTIONAL: Make this a string with a single parameter only
		/// </summary>
		private string m_sMsgParameter = "";
		/// <summary>
		/// OPTIONAL: Make this a string with a single parameter only
		/// </summary>
		public string MsgParameter                                 { get { return m_sMsgParameter; } set { m_sMsgParameter = value; } }

		/// <summary>
		/// Default c'tor
		/// </summary>
		public	ComResult()
		{
		}
	}
}
