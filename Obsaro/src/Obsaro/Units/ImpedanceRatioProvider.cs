using Obsaro.Infrastructure;
using Obsaro.Preferences;

namespace Obsaro.Units
{
	/// <summary>
	/// Implementation of IRatio Provider in support of the Analog Prefs CT/VT Ration product preference.  The only
	/// non-trivial piece of code here is resonsible for correctly interpreting the ICTVTRatioHolder.VTRatio and
	/// ICTVTRatioHolder.CTRatio is a VTProduct prior to being temporarily set for impedance aplitude conversions.
	/// </summary>
	public class ImpedanceRatioProvider : IRatioProvider
	{
		/// <summary>
		/// Create a new ImpedanceRatioProvider
		/// </summary>
		/// <param name="oRatioHolder">Needed to perform division to get Impedance multiplier (VT over CT)</param>
		public ImpedanceRatioProvider(ICTVTRatioHolder oRatioHolder)
		{
			m_oRatioHolder = oRatioHolder;
		}

		/// <summary>
		/// Implementation of IRatioProvider.RatioValue
		/// </summary>
		public double RatioValue
		{
			// Impedance is voltage over current, so it scales by VT/CT. For example, VT 100 and CT
			// 50 give 2. A CTRatio of zero yields infinity or NaN under double division.
			get { return m_oRatioHolder.VTRatio / m_oRatioHolder.CTRatio; }
		}

		/// <summary>
		/// Implementation of IRatioProvider.Units
		/// </summary>
		public string Units
		{
			// A fixed ohm symbol means the primary and secondary symbols differ only through
			// PrimaryPrefix, which is empty here.
			get { return "Ω"; }
		}

		/// <summary>
		/// Implementation of IRatioProvider.PrimaryPrefix
		/// </summary>
		public string PrimaryPrefix
		{
			get { return string.Empty; }
		}
		readonly ICTVTRatioHolder m_oRatioHolder;
	}
}
