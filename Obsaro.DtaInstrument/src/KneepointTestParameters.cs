/*
 * Holds knee-point test settings on the shared SEVMS parameter base. The constructor fixes the
 * test type and instrument mode, clears the 10 kV reference flag, and stores the requested
 * voltage, circuit and base frequency; callers set the limit and point properties.
 */
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	public class KneepointTestParameters : SEVMSTestParameters
	{
		#region Auto Properties

		public string Source { get; set; }

		public double MaxkV { get; set; }

		public double MaxA { get; set; }

		/// <summary>
		/// The name gives this point in kV, while MaxkV carries no unit suffix.
		/// </summary>
		public double VoltagePoint_kV { get; set; }

		public double CurrentPoint_A { get; set; }
		#endregion Auto Properties

		#region Public methods

		/// <summary>
		/// Constructor.
		/// </summary>
		public KneepointTestParameters(double dRequestedTestkV, ECircuitDescription eCircDesc, EBaseFrequency eBaseFrequency)
		{
			this.TestType = ETest.KNEEPOINT;

			this.ReferenceTo10kV = false;

			this.TestMode = EInstrumentTestMode.SEVMS_Knee;
			this.CircuitDescription = eCircDesc;

			this.RequestedTestkV = dRequestedTestkV;

			this.BaseFrequency = eBaseFrequency;
		}
		#endregion Public methods
	}
}
