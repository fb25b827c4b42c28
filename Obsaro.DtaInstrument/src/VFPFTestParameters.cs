using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Variable-frequency power-factor parameters; readings are not referenced to 10 kV.
	/// </summary>
	public class VFPFTestParameters : SEVMSTestParameters
	{
        private float	m_fFrequency;

		public float Frequency
		{
			get
			{
				return this.m_fFrequency;
			}
			set
			{
				this.m_fFrequency = value;
			}
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public VFPFTestParameters() : base()
		{
			TestType = ETest.VFPF;

			ReferenceTo10kV = false;

			TestMode = EInstrumentTestMode.SEVMS_VFPF;
		}

		/// <summary>
		/// Fully-qualified constructor.
		/// </summary>
		/// <param name="dRequestedTestkV">The test voltage, in kV.</param>
		/// <param name="eCircDesc">Enumerated test circuit description.</param>
		/// <param name="fFrequency">Test frequency.</param>
		public VFPFTestParameters(double dRequestedTestkV, ECircuitDescription eCircDesc, float fFrequency) : base()
		{
			TestType = ETest.VFPF;

			ReferenceTo10kV = false;

			TestMode = EInstrumentTestMode.SEVMS_VFPF;

			RequestedTestkV = dRequestedTestkV;
			CircuitDescription = eCircDesc;
			Frequency = fFrequency;
		}

	}
}
