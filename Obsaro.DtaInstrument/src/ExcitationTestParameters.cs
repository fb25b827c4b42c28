using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// This test has no unique parameters beyond what's common to all TapChanger Tests.
	/// </summary>
	public class ExcitationTestParameters: TapChangerTestParameters
	{
		/// <summary>
		/// Default constructor - sets test type enum
		/// </summary>
		public ExcitationTestParameters()
		{
			TestType = ETest.EXCITATION;
		}
	}
}
