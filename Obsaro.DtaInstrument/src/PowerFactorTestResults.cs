/*
 * Power factor test results: ambient readings, settling time and the meter readings, with a Copy
 * that pulls them from another result.
 */
using Obsaro.DtaCommon;

using log4net;

namespace Obsaro.DtaInstrument
{
	public class PowerFactorTestResults:TestResults
	{
		private static readonly ILog s_oLog = LogManager.GetLogger(typeof(PowerFactorTestResults));

		private double		m_dAirTemp;
		private double		m_dHumidity;
		private int			m_iSettlingTime;
		/// <summary>
		/// Starts as a fresh instance, so a new result never exposes a null Test_IwcData unless a
		/// caller assigns one.
		/// </summary>
		private Test_IwcData	m_oIwcData = new Test_IwcData();
		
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
		
		public int SettlingTime
		{
			get
			{
				return m_iSettlingTime;
			}
			set
			{
				m_iSettlingTime = value;
			}
		}

		public Test_IwcData Test_IwcData
		{
			get
			{
				return m_oIwcData;
			}
			set
			{
				m_oIwcData = value;
			}
		}
		


		public PowerFactorTestResults()
		{
				TestType = ETest.POWERFACTOR;
		}
		

		public void Copy(PowerFactorTestResults oPftr)
		{
			base.Copy(oPftr);
			AirTemp			= oPftr.AirTemp;
			Humidity		= oPftr.Humidity;
			SettlingTime	= oPftr.SettlingTime;
			// Copies the meter readings through Test_IwcData.Copy, so later changes to the
			// source's readings do not reach this result.
			Test_IwcData	= oPftr.Test_IwcData.Copy();
			s_oLog.Debug(string.Format("Temperature: {0}, Humidity: {1}, Settling Time: {2}", AirTemp, Humidity, SettlingTime));
		}
	}
}
