/*
 * Tap-changer parameters whose only addition is a constructor that marks the test type as
 * ObsaroTtr.
 */
namespace Obsaro.DtaInstrument
{
	public class ObsaroTTRTestParameters : TapChangerTestParameters
	{
		#region Public methods

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ObsaroTTRTestParameters()
		{
			TestType = DtaCommon.ETest.ObsaroTtr;
		}

		#endregion Public methods
	}
}
