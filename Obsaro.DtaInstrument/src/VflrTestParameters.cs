/*
 * Configures a VFLEAKAGEREACTANCE test on top of the DFR parameters. Each constructor runs the DFR
 * constructor first, then sets the type, the short-circuit mode and the low-voltage flag.
 */
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	public class VflrTestParameters : DFRTestParameters
	{
		public VflrTestParameters() : base()
		{
			TestType = ETest.VFLEAKAGEREACTANCE;
			TestMode = EInstrumentTestMode.Short_Circuit;

			this.IsLowVoltageTest = true;
		}

		public VflrTestParameters(double dRequestedTestkV, ECircuitDescription eCircDesc, float fFrequency) : base(dRequestedTestkV, eCircDesc, fFrequency)
		{
			TestType = ETest.VFLEAKAGEREACTANCE;
			TestMode = EInstrumentTestMode.Short_Circuit;

			this.IsLowVoltageTest = true;
		}

	}
}
