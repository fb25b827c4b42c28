/*
 * Adds a Source string to the inherited SEVMS result fields.
 */
namespace Obsaro.DtaInstrument
{
	public class KneepointTestResults : SEVMSTestResults
	{
		#region Public Properties
		public string Source { get; set; }
		#endregion Public Properties
	}
}
