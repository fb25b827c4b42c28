using Obsaro.Infrastructure;
using Obsaro.Preferences;
using Obsaro.Util;

namespace Obsaro.Units
{
	/// <summary>
	/// Implementation of IRatio Provider in support of the Analog Prefs CT/VT Ration product preference.  The only
	/// non-trivial piece of code here is resonsible adding a Per Length Units quantifier to the Units string for amplitude
	/// measurements (For example "V/s" or "V/Hz)
	/// </summary>
	public class AmplitudeRatioProvider : IRatioProvider
	{
		/// <summary>
		/// Create a new AmplitudeRatioProvider
		/// </summary>
		/// <param name="oRatioHolder">Needed to store the CT/VT Product</param>
		/// <param name="bIsVoltage">True if Voltage Units, False if Current Units</param>
		/// <param name="bIsRateOfChange">True if Rate of Change Units</param>
		/// <param name="bIsPerHz">True if Units are per Hz</param>
		public AmplitudeRatioProvider( ICTVTRatioHolder oRatioHolder, bool bIsVoltage, bool bIsRateOfChange, bool bIsPerHz  )
		{
			m_oRatioHolder = oRatioHolder;
			m_bIsVoltage = bIsVoltage;
			m_bIsRateOfChange = bIsRateOfChange;
			m_bIsPerHz = bIsPerHz;
		}

		/// <summary>
		/// Implementation of IRatioProvider.RatioValue
		/// </summary>
		public double RatioValue
		{
			// Voltage quantities scale by the VT ratio alone and current quantities by the CT
			// ratio alone.
			get { return m_bIsVoltage ? m_oRatioHolder.VTRatio : m_oRatioHolder.CTRatio; }
		}

		/// <summary>
		/// Implementation of IRatioProvider.Units.
		/// </summary>
		public string Units
		{
			get
			{
				// Only one per-unit suffix is added; if both flags are set, rate of change wins,
				// so the result is "V/s" or "A/s", never "V/s/Hz". With neither flag set, the
				// result is the bare "V" or "A".
				return (m_bIsVoltage ? "V" : "A")
				       + (m_bIsRateOfChange ? "/s" : m_bIsPerHz ? "/Hz" : string.Empty);
			}
		}

		/// <summary>
		/// Implementation of IRatioProvider.PrimaryPrefix
		/// </summary>
		public string PrimaryPrefix
		{
			// An empty prefix gives a primary factor of 1 in PriSecConverter, so the primary value
			// is the secondary value times the ratio.
			get { return string.Empty; }
		}

		private readonly ICTVTRatioHolder m_oRatioHolder;
		private readonly bool m_bIsVoltage;
		private readonly bool m_bIsRateOfChange;
		private readonly bool m_bIsPerHz;
	}
}
