using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Variable-frequency power-factor results holding the requested and the actual frequency.
	/// </summary>
	public class VFPFTestResults : SEVMSTestResults 
	{
		private double m_dRequestedFrequency;
		private double m_dActualFrequency;

		public double RequestedFrequency
		{
			get
			{
				return this.m_dRequestedFrequency;
			}
			set
			{
				this.m_dRequestedFrequency = value;
			}
		}

		public double ActualFrequency
		{
			get
			{
				return this.m_dActualFrequency;
			}
			set
			{
				this.m_dActualFrequency = value;
			}
		}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public VFPFTestResults() : base()
		{
			TestType = ETest.VFPF;
		}
		/// <summary>
		/// Fully-qualified constructor.
		/// </summary>
		/// <param name="dFrequency">The test frequency.</param>
		/// <param name="iVFPFTestParamIdx">The index of the test parameters that were used for this test.</param>
		public VFPFTestResults(double dFrequency, int iVFPFTestParamIdx) : base()
		{
			TestType = ETest.VFPF;

			this.RequestedFrequency = dFrequency;
			this.SEVMSTestParametersIdx = iVFPFTestParamIdx;
		}

		/// <summary>
		/// Implements a copy actor, useful for creating instances outside of the 
		/// instrument package.
		/// </summary>
		/// <param name="oVFPFr">The instance ot copy.</param>
		public void Copy(VFPFTestResults oVFPFr)
		{
			// These fields are copied before the base copy; fields that the base copy also assigns
			// end up with its values.
			this.RequestedFrequency = oVFPFr.RequestedFrequency;
			this.ActualFrequency = oVFPFr.ActualFrequency;
			// InitializingInstrument and SEVMSTestParametersIdx live in SEVMSTestResults, yet are
			// assigned here explicitly.
			this.InitializingInstrument = oVFPFr.InitializingInstrument;
			this.SEVMSTestParametersIdx = oVFPFr.SEVMSTestParametersIdx;

			base.Copy(oVFPFr);
		}
	}
}
