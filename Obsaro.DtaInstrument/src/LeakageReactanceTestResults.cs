/*
 * Stores a leakage reactance test's measured impedance, reactance and frequency, plus air
 * temperature and humidity, as plain properties over private fields. The default constructor tags
 * the result with the LEAKAGEREACTANCE test type, and Copy layers these values over the base
 * result copy.
 */
using Obsaro.DtaCommon;

using log4net;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Leakage reactance results with ambient readings.
	/// </summary>
	public class LeakageReactanceTestResults:TestResults
	{
		/// <summary>
		/// Shared by all instances; only Copy writes to it.
		/// </summary>
		private static readonly ILog s_oLog = LogManager.GetLogger(typeof(LeakageReactanceTestResults));

		private double	m_dImpedance;
		private double	m_dReactance;
		private double	m_dFrequency;
		private double	m_dAirTemp;
		private double	m_dHumidity;

		public double Impedance
		{
			get
			{
				return m_dImpedance;
			}
			set
			{
				m_dImpedance = value;
			}
		}

		public double Reactance
		{
			get
			{
				return m_dReactance;
			}
			set
			{
				m_dReactance = value;
			}
		}

		public double Frequency
		{
			get
			{
				return m_dFrequency;
			}
			set
			{
				m_dFrequency = value;
			}
		}

		public double AirTemp
		{
			get
			{
				return m_dAirTemp;
			}
			set
			{
				m_dAirTemp = value;
			}
		}

		public double Humidity
		{
			get
			{
				return m_dHumidity;
			}
			set
			{
				m_dHumidity = value;
			}
		}

		public LeakageReactanceTestResults()
		{
			TestType = ETest.LEAKAGEREACTANCE;
		}

		/// <summary>
		/// Copies all five values over the base copy and logs them at debug level.
		/// </summary>
		public void Copy(LeakageReactanceTestResults oLrtr)
		{
			// The base fields are copied first, and the five fields below are then set over them.
			base.Copy(oLrtr);
			Impedance		= oLrtr.Impedance;
			Reactance		= oLrtr.Reactance;
			Frequency		= oLrtr.Frequency;
			AirTemp			= oLrtr.AirTemp;
			Humidity		= oLrtr.Humidity;
			// Reads the properties back after assignment, so the log shows the values this
			// instance now holds.
			s_oLog.Debug(string.Format("Imp: {0}, Reac: {1}, Freq: {2}, Temp: {3}, Humid: {4}", Impedance, Reactance, Frequency, AirTemp, Humidity));
		}

	}
}
