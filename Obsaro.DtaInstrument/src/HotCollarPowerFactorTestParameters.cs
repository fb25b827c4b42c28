/*
 * Adds a hot collar test type to the power factor test parameters, with the caller's test name
 * stored as the inherited label.
 */
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	public class HotCollarPowerFactorTestParameters : PowerFactorTestParameters
	{
		private EHotCollarTestType m_eHotCollarTestType;

		/// <summary>
		/// Leaves HotCollarTestType at the enum's default value until the setter is called.
		/// </summary>
		public HotCollarPowerFactorTestParameters() : base()
		{

		}

		public HotCollarPowerFactorTestParameters(double dRequestedTestkV, ECircuitDescription eCircDesc, EInstrumentTestMode eLineType, EBaseFrequency eBaseFrequency,
			EHotCollarTestType eTestType, string sTestType)
			: base(dRequestedTestkV, eCircDesc, eLineType, eBaseFrequency)
		{
			HotCollarTestType = eTestType;
			// The label comes from sTestType alone, not from eTestType.
			TestLabel = sTestType;
		}

		public EHotCollarTestType HotCollarTestType
		{
			set { m_eHotCollarTestType = value; }
			get { return m_eHotCollarTestType; }
		}
	}
}
