/*
 * Tap-changer results whose constructor runs the base constructor first, then sets the test type
 * to ObsaroTtr.
 */
using log4net;

namespace Obsaro.DtaInstrument
{
	public class ObsaroTTRTestResults : TapChangerTestResults
	{
		#region Public methods
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ObsaroTTRTestResults() : base()
		{
			TestType = DtaCommon.ETest.ObsaroTtr;
		}
	
		#endregion Public methods
	}
}
