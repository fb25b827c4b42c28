/*
 * Adds a requested test current and a DC voltage limit in kV to the tap-changer parameters. Both
 * constructors mark the test as WINDINGRESISTANCE and low-voltage.
 */
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Windings Resistance test specific parameters.
	/// </summary>
	public class WindingResistanceTestParameters : TapChangerTestParameters
	{
		private double m_dRequestedTestAmps;
		private double m_dDCVoltageLimit_In_kV;

		public double RequestedTestAmps
		{
			get
			{
				return this.m_dRequestedTestAmps;
			}
			set
			{
				this.m_dRequestedTestAmps = value;
			}
		}

		public double DCVoltageLimit_In_kV
		{
			get
			{
				return this.m_dDCVoltageLimit_In_kV;
			}
			set
			{
				this.m_dDCVoltageLimit_In_kV = value;
			}
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public WindingResistanceTestParameters()
		{
			TestType = ETest.WINDINGRESISTANCE;

			IsLowVoltageTest = true;
		}

		/// <summary>
		/// Chains to the default constructor first, so the test type and low-voltage flag are set
		/// before the supplied current, voltage limit, circuit and base frequency.
		/// </summary>
		public WindingResistanceTestParameters(double dRequestedTestAmps, double dDCVoltageLimit, ECircuitDescription eCircDesc, EBaseFrequency eBaseFrequency) : this()
		{
			RequestedTestAmps = dRequestedTestAmps;
			DCVoltageLimit_In_kV = dDCVoltageLimit;
			CircuitDescription = eCircDesc;
			BaseFrequency = eBaseFrequency;

			IsLowVoltageTest= true;
		}

	}
}
