/*
 * Holds the instrument's configuration settings as a plain bag of values, each seeded with a
 * default in its field initializer and exposed through a property that reads or writes that field
 * directly. No setter checks range, sign or zero, so whatever a caller assigns is kept as given,
 * and nothing in this class makes one setting change another.
 */
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	public class ConfigurationParameters
	{
		private bool	m_bBeeper_enable		= true;
		private bool	m_bStrobe_enforce		= true;
		private bool	m_bSafety_switch_enforce= true;
		/// <summary>
		/// ManualDataEntry and InsertEnforced start false, unlike the three enforcement flags
		/// above, which start true.
		/// </summary>
		private bool	m_bManualDataEntry;
		private bool	m_bLV_insert_enforce;

		/// <summary>
		/// These timing and step defaults carry no unit in this class; SettlingTime is a double
		/// while the other four are integers, so only it can keep a fractional value.
		/// </summary>
		private double	m_dSettlingTime				= 6;
		private int		m_iAutoVoltageStep			= 500;
		private int		m_iDCTestTimeout			= 5;
		private int		m_iDelayAfterTapChangerMove	= 3;
		private int		m_iTapChangePulseDuration	= 9;

		/// <summary>
		/// FrequencyRange and RampingMode have no initializer, so they start at their enum's zero
		/// value; the DFR mode and both calculation models are set explicitly.
		/// </summary>
		private EFrequencyPCT			m_eFrequencyRange;
		private EDFRErrorHandlingMode	m_eDfrErrorHandlingMode	= EDFRErrorHandlingMode.SkipFrequency;
		private ECalculation			m_capacitance_model		= ECalculation.PARALLEL_MODEL;
		private ECalculation			m_inductance_model		= ECalculation.PARALLEL_MODEL;
		private EVoltageRampingMode		m_eRampingMode;

		/// <summary>
		/// Two sets of step sizes are kept: the slow and fast steps here pair with AutoVoltageStep
		/// above, and the LV trio below is a separate, smaller set (10, 5, 50 against 500, 100,
		/// 1000).
		/// </summary>
		private int		m_iSlowVoltageStep		= 100;
		private int		m_iFastVoltageStep		= 1000;

		private int		m_iLVAutoVoltageStep	= 10;
		private int		m_iLVSlowVoltageStep	= 5;
		private int		m_iLVFastVoltageStep	= 50;
		
		/// <summary>
		/// LVTestVolts defaults to 25 and TestVoltageTolerance to 0.25; MaxCommFailureRetries
		/// defaults to 3, and a zero or negative value is stored unchanged.
		/// </summary>
		private double	m_dLVTestVolts					= 25;
		private double	m_dTestVoltageTolerance			= 0.25;
		private int		m_iMaxCommFailureRetries		= 3;
	
		public bool ManualDataEntry
		{
			get
			{
				return m_bManualDataEntry;
			}
			set
			{
				m_bManualDataEntry = value;
			}
		}

		public bool BeeperEnabled
		{
			get
			{
				return m_bBeeper_enable;
			}
			set
			{
				m_bBeeper_enable = value;
			}
		}

		public bool StrobeEnforced
		{
			get
			{
				return m_bStrobe_enforce;
			}
			set
			{
				m_bStrobe_enforce = value;
			}
		}

		public bool SafetySwitchEnforced
		{
			get
			{
				return m_bSafety_switch_enforce;
			}
			set
			{
				m_bSafety_switch_enforce = value;
			}
		}

		/// <summary>
		/// InsertEnforced reads and writes m_bLV_insert_enforce; the property name drops the LV
		/// prefix of its field.
		/// </summary>
		public bool InsertEnforced
		{
			get
			{
				return m_bLV_insert_enforce;
			}
			set
			{
				m_bLV_insert_enforce = value;
			}
		}

		public EFrequencyPCT FrequencyRange
		{
			get
			{
				return m_eFrequencyRange;
			}
			set
			{
				m_eFrequencyRange = value;
			}
		}

		public double SettlingTime
		{
			get
			{
				return m_dSettlingTime;
			}
			set
			{
				m_dSettlingTime = value;
			}
		}


		public int AutoVoltageStep
		{
			get
			{
				return m_iAutoVoltageStep;
			}
			set
			{
				m_iAutoVoltageStep = value;
			}
		}

		
		public int DCTestTimeout
		{		
			get
			{
				return m_iDCTestTimeout;
			}					   
			set
			{
				m_iDCTestTimeout = value;
			}
		}	   

		public int DelayAfterTapChangerMove
		{
			get
			{
				return m_iDelayAfterTapChangerMove;
			}
			set
			{
				m_iDelayAfterTapChangerMove = value;
			}
		}	 

		public int TapChangePulseDuration
		{
			get
			{
				return m_iTapChangePulseDuration;
			}
			set
			{
				m_iTapChangePulseDuration = value;
			}
		}
		
		public ECalculation CapacitanceModel
		{
			get
			{
				return m_capacitance_model;
			}
			set
			{
				m_capacitance_model = value;
			}
		}

		public ECalculation InductanceModel
		{
			get
			{
				return m_inductance_model;
			}
			set
			{
				m_inductance_model = value;
			}
		}

		public EVoltageRampingMode RampingMode
		{
			get
			{
				return m_eRampingMode;
			}
			set
			{
				m_eRampingMode = value;
			}
		}              

		public int SlowVoltageStep
		{
			get
			{
				return m_iSlowVoltageStep;
			}
			set
			{
				m_iSlowVoltageStep = value;
			}
		}	 

		public int FastVoltageStep
		{
			get
			{
				return m_iFastVoltageStep;
			}
			set
			{
				m_iFastVoltageStep = value;
			}
		}	 
		
		public int LVAutoVoltageStep
		{
			get
			{
				return m_iLVAutoVoltageStep;
			}
			set
			{
				m_iLVAutoVoltageStep = value;
			}
		}	 

		public int LVSlowVoltageStep
		{
			get
			{
				return m_iLVSlowVoltageStep;
			}
			set
			{
				m_iLVSlowVoltageStep = value;
			}
		}	 

		public int LVFastVoltageStep
		{
			get
			{
				return m_iLVFastVoltageStep;
			}
			set
			{
				m_iLVFastVoltageStep = value;
			}
		}

		public double LVTestVolts
		{
			get
			{
				return m_dLVTestVolts;
			}
			set
			{
				m_dLVTestVolts = value;
			}
		}

		public double TestVoltageTolerance
		{
			get
			{
				return m_dTestVoltageTolerance;
			}
			set
			{
				m_dTestVoltageTolerance = value;
			}
		}

		public int MaxCommFailureRetries
		{
			get
			{
				return m_iMaxCommFailureRetries;
			}
			set
			{
				m_iMaxCommFailureRetries = value;
			}
		}

		public EDFRErrorHandlingMode DFRErrorHandlingMode
		{
			get
			{
				return m_eDfrErrorHandlingMode;
			}
			set
			{
				m_eDfrErrorHandlingMode = value;
			}
		}
	}
}
