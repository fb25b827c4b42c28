namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Power-factor parameters with a flag for runs that only initialize the instrument.
	/// </summary>
	public class SEVMSTestParameters : PowerFactorTestParameters
	{
		/// <summary>
		/// Indicates whether or not this test is being used soley to pre-initialize the instrument.
		/// </summary>
		private bool m_bInitializingInstrument = false;

		/// <summary>
		/// Indicates whether or not this test is being used soley to pre-initialize the instrument.
		/// </summary>
		public bool InitializingInstrument
		{
			get
			{
				return m_bInitializingInstrument;
			}
			set
			{
				this.m_bInitializingInstrument = value;
			}
		}
	}
}
