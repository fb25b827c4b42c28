using System;

namespace Obsaro.DtaInstrument
{
	public class SEVMSTestResults : PowerFactorTestResults
	{
		#region Private fields

		/// <summary>
		/// Indicates whether or not this test is being used soley to pre-initialize the instrument.
		/// </summary>
		private bool m_bInitializingInstrument = false;

		/// <summary>
		/// Index to the array position in the test parameters that were used for this test.
		/// </summary>
		private int m_iParamIdx = -1;

		/// <summary>
		/// Tracks the number of retry attempts the instrument has made.
		/// </summary>
		private int m_iRetryAttempt;
		#endregion Private fields

		#region Public fields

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

        public int SEVMSTestParametersIdx
        {
            get
            {
                return m_iParamIdx;
            }
            set
            {
                this.m_iParamIdx = value;
            }
        }

        public int RetryAttempt
		{
			get
			{
				return this.m_iRetryAttempt;
			}
			set
			{
				this.m_iRetryAttempt = value;
			}
		}
		#endregion Public fields
	}
}
