/*
 * Holds the five text fields ReadAppInfo decodes from an application-ID reply.
 */
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	public class M4K_APPL_ID {
		public string sName;
		public string sCreationDate;
		public string sCreationTime;
		public string sRevision;
		public string sDescription;
	}
}
