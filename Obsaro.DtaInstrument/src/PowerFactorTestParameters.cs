/*
 * Defines the power factor test parameters and Test_IwcData, a set of six meter readings that
 * PowerFactorTestResults carries and copies. The parameters add mode, voltage source, frequency
 * and switch settings to the common TestParameters; the second constructor chains to the default
 * one so TestType is POWERFACTOR before the given values are applied.
 */
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	public class PowerFactorTestParameters:TestParameters
	{
		/// <summary>
		/// TestMode and VoltageSource start at their enum's zero value; reversal, referencing to 10
		/// kV and stopping on a voltage change default to true, resonator tuning to false, and the
		/// base frequency to 60 Hz.
		/// </summary>
		private EInstrumentTestMode	m_eTestMode;
		private EVoltageSource		m_eVoltageSource;
		private bool				m_bPerformReversal		= true;
		private bool				m_bResonatorTuning;
		private bool				m_bReferenceTo10kV		= true;
		private EBaseFrequency		m_eBaseFrequency		= EBaseFrequency.FREQ_60HZ;
		private bool				m_bStopOnVoltageChange	= true;

		
		//default c'tor
		public PowerFactorTestParameters()
		{
			TestType = ETest.POWERFACTOR;
		}

		//useful for testing, but this is also used for Tap Changer
		public PowerFactorTestParameters(double dRequestedTestkV, ECircuitDescription eCircDesc, EInstrumentTestMode eLineType, 
			EBaseFrequency eBaseFrequency):this()//call default C'tor
		{
			// Overwrites the base default of CIRCUIT_CHANNEL_1 with eCircDesc and stores eLineType
			// as TestMode.
			RequestedTestkV = dRequestedTestkV;
			CircuitDescription = eCircDesc;
			TestMode = eLineType;
			BaseFrequency = eBaseFrequency;
		}

		public EInstrumentTestMode TestMode
		{
			get
			{
				return m_eTestMode;
			}
			set
			{
				m_eTestMode = value;
			}
		}

		public EVoltageSource VoltageSource
		{
			get
			{
				return m_eVoltageSource;
			}
			set
			{
				m_eVoltageSource = value;
			}
		}

		public bool PerformReversal
		{
			get
			{
				return m_bPerformReversal;
			}
			set
			{
				m_bPerformReversal = value;
			}
		}


		public bool IsResonatorTuningTest
		{
			get
			{
				return m_bResonatorTuning;
			}
			set
			{
				m_bResonatorTuning = value;
			}
		}

		public bool ReferenceTo10kV
		{
			get
			{
				return m_bReferenceTo10kV;
			}
			set
			{
				m_bReferenceTo10kV = value;
			}
		}

		public EBaseFrequency BaseFrequency
		{
			get
			{
				return m_eBaseFrequency;
			}
			set
			{
				m_eBaseFrequency = value;
			}
		}

		public bool StopOnVoltageChange
		{
			get
			{
				return m_bStopOnVoltageChange;
			}
			set
			{
				m_bStopOnVoltageChange = value;
			}
		}
	}

	/// <summary>
	/// Holds six meter readings, each starting at double.MinValue rather than zero, so a reading
	/// left unset differs from a measured zero.
	/// </summary>
	public class Test_IwcData
	{
		private double m_dMmtrL = double.MinValue;       // RM_Meas_en_Mag_Amps
		private double m_dWmtrL = double.MinValue;       // RM_Meas_en_W_Amps
		private double m_dPmtrL = double.MinValue;       // RM_Meas_en_PF_Amps
		private double m_dMmtrR = double.MinValue;       // RM_Meas_en_Mag_Volts
		private double m_dWmtrR = double.MinValue;       // RM_Meas_en_W_Volts
		private double m_dPmtrR = double.MinValue;       // RM_Meas_en_PF_Volts

		public double MmtrL
		{
			get
			{
				return m_dMmtrL;
			}
			set
			{
				m_dMmtrL = value;
			}
		}

		public double WmtrL
		{
			get
			{
				return m_dWmtrL;
			}
			set
			{
				m_dWmtrL = value;
			}
		}

		public double PmtrL
		{
			get
			{
				return m_dPmtrL;
			}
			set
			{
				m_dPmtrL = value;
			}
		}

		public double MmtrR
		{
			get
			{
				return m_dMmtrR;
			}
			set
			{
				m_dMmtrR = value;
			}
		}

		public double WmtrR
		{
			get
			{
				return m_dWmtrR;
			}
			set
			{
				m_dWmtrR = value;
			}
		}

		public double PmtrR
		{
			get
			{
				return m_dPmtrR;
			}
			set
			{
				m_dPmtrR = value;
			}
		}
		/// <summary>
		/// Returns a new instance with the same six values; all are doubles, so the copy shares no
		/// state with the source.
		/// </summary>
		public Test_IwcData Copy()
		{
			return new Test_IwcData()
			{
				MmtrL = this.MmtrL,
				WmtrL = this.WmtrL,
				PmtrL = this.PmtrL,
				MmtrR = this.MmtrR,
				WmtrR = this.WmtrR,
				PmtrR = this.PmtrR,
			};
		}
	}
}
