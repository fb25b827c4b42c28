using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Low voltage turns ratio test of one phase at one tap changer position.
	/// </summary>
	public class LVTTRTestParameters : TapChangerTestParameters
	{
		public LVTTRTestParameters()
		{
			TestType = ETest.LVTTR;
		}

		public LVTTRTestParameters(double dRequestedTestkV, ECircuitDescription eCircDesc, EInstrumentTestMode eTestMode,
			EBaseFrequency eBaseFrequency, string sTestLabel, int iLTCPosition) : this()
		{
			RequestedTestkV = dRequestedTestkV;
			CircuitDescription = eCircDesc;
			TestMode = eTestMode;
			BaseFrequency = eBaseFrequency;
			TestLabel = sTestLabel;
			LTCPosition = iLTCPosition;
		}
	}
}
