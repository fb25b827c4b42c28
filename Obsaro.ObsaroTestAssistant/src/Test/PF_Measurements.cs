namespace Obsaro.ObsaroTestAssistant.Test
{
	/// <summary>
	/// This class holds the measured data for the Power Factor measurements made by the M-4100.
	/// </summary>
	public class PF_Measurements
	{
		#region Data Members
		/// The voltage measured by the instrument
		private double m_dVolts;
		/// The current measured by the instrument
		private double m_dAmps;
		/// The power factor measured by the instrument
		private double m_dPowerFactor;
        /// The line freq reference measured by the instrument
        private double m_dFrequency;
        /// Records if Frequency was skipped
        public bool SkippedFrequency { get; private set; }

        /// Records if user clicked Skip Button next to frequency
        public bool UserSkippedFrequency { get; private set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="PF_Measurements" /> class.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        /// <param name="bSkippedTest">if set to <c>true</c> [b skipped test].</param>
        /// <param name="bUserSkippedFrequency">if set to <c>true</c> [b user skipped frequency].</param>
        public PF_Measurements(double frequency, bool bSkippedTest, bool bUserSkippedFrequency)
        {
            m_dFrequency = frequency;
            // This constructor only records frequency and skip state; volts, amps and power factor
            // are zero.
            SkippedFrequency = bSkippedTest;

            UserSkippedFrequency = bUserSkippedFrequency;


            m_dVolts = 0.0;
            m_dAmps = 0.0;
            m_dPowerFactor = 0.0;
        }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PF_Measurements" /> class.
		/// </summary>
		/// <param name="kVolts">The kVolts.</param>
		/// <param name="mAmps">The milliamps.</param>
		/// <param name="powerFactorPercent">The power factor percent.</param>
        /// <param name="frequency">The frequency.</param>
		public PF_Measurements(double kVolts, double mAmps, double powerFactorPercent, double frequency)
		{
			// Any missing input (double.MinValue) marks the reading as skipped and leaves the
			// stored values at their default of 0.
			SkippedFrequency = (frequency == double.MinValue || kVolts == double.MinValue ||
				mAmps == double.MinValue || powerFactorPercent == double.MinValue);

            m_dFrequency = frequency;

			if (!SkippedFrequency)
			{
				// Values are stored in SI units: kV to V, mA to A, and percent to a fraction, so
				// 0.5 percent becomes 0.005.
				m_dVolts = kVolts * 1000.0;
				m_dAmps = mAmps / 1000.0;
				m_dPowerFactor = powerFactorPercent / 100.0;
			}
		}
		#endregion

		#region Public Routines
        /// <summary>
        /// Voltage (V)
        /// </summary>
		public double Volts()
		{
			return m_dVolts;
		}
		/// <summary>
		/// Current (A)
		/// </summary>
		public double Amps()
		{
			return m_dAmps;
		}
        /// <summary>
        /// Power Factor (decimal value:0.000 to 1.000)
        /// </summary>
		public double PowerFactor()
		{
			return m_dPowerFactor;
		}
        /// <summary>
        /// Line Freq Reference (Hz)
        /// </summary>
        public double Frequency()
        {
            return m_dFrequency;
        }
		#endregion
	}
}
