using Obsaro.Infrastructure;
using Obsaro.Preferences;

namespace Obsaro.Units
{
	/// <summary>
	/// Implementation of IRatio Provider in support of the Analog Prefs CT/VT Ration product preference.  The only
	/// non-trivial piece of code here is resonsible for correctly interpreting the ICTVTRatioHolder.CTRatio property.
	/// The TransRat Analog features CT/VT Ratios apply only to the CT/VT Product, and have no concept of Primary vs
	/// Secondary.
	/// </summary>
	public class PowerRatioProvider : IRatioProvider
	{
		/// <summary>
		/// Create a new PowerRatioProvider
		/// </summary>
		/// <param name="oRatioHolder"></param>
		public PowerRatioProvider( ICTVTRatioHolder oRatioHolder )
		{
			m_oRatioHolder = oRatioHolder;
		}

		/// <summary>
		/// Implementation of IRatioProvider.RatioValue
		/// </summary>
		public double RatioValue
		{
			// Power scales by the product of both ratios. For example, VT 100 and CT 50 give 5000.
			get { return m_oRatioHolder.VTRatio * m_oRatioHolder.CTRatio; }
		}

		/// <summary>
		/// Implementation of IRatioProvider.Units
		/// </summary>
		public string Units
		{
			get { return "W"; }
		}

		/// <summary>
		/// Implementation of IRatioProvider.PrimaryPrefix
		/// </summary>
		public string PrimaryPrefix
		{
			// The "k" prefix makes PriSecConverter divide the primary factor by 1000, so primary
			// power is shown in kW.
			get { return "k"; }
		}
		readonly ICTVTRatioHolder m_oRatioHolder;
	}
}
