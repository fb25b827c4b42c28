/*
 * Abstract base for every test's parameters, holding the test type, circuit, row numbers, labels,
 * flags and the test's position in a sequence. Two read-only properties derive from that position
 * whether the session start and end messages are needed.
 */
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
public abstract class TestParameters
{
	private ETest				m_eTesttype;
	/// <summary>
	/// CircuitDescription defaults to CIRCUIT_CHANNEL_1 and GridRow to -1; both labels start empty
	/// rather than null.
	/// </summary>
	private ECircuitDescription	m_eCircuit_desc				= ECircuitDescription.CIRCUIT_CHANNEL_1;
	private bool				m_bPauseBetweenTests;
	private int					m_iTestRowNum;
	private int					m_iGridRowNum				= -1;  // not used for filtering - just for updating
	private string				m_sTestLabel				= string.Empty;
	private string				m_sTestLabel_FPD			= string.Empty;
	private bool				m_bSafetySwitchEnforced;
	private bool				m_bUseResonatorFilter;
	private bool				m_bIsLowVoltageTest;
	private int					m_iTestSequenceNumber;              
	private int					m_iNumTestsInSequence;
	private double				m_dRequestedTestkV;

	public ETest                TestType
	{
		get
		{
			return m_eTesttype;
		}
		set
		{
			m_eTesttype = value;
		}
	}

	public ECircuitDescription  CircuitDescription
	{
		get
		{
			return m_eCircuit_desc;
		}
		set
		{
			m_eCircuit_desc = value;
		}
	}

	public bool                 PauseBetweenTests
	{
		get
		{
			return m_bPauseBetweenTests;
		}
		set
		{
			m_bPauseBetweenTests = value;
		}
	}

	public int                  TestRow
	{
		get
		{
			return m_iTestRowNum;
		}
		set
		{
			m_iTestRowNum = value;
		}
	}
	
	public int					GridRow
	{
		get
		{
			return m_iGridRowNum;
		}
		set
		{
			m_iGridRowNum = value;
		}
	}
	
	public string				TestLabel
	{
		get
		{
			return m_sTestLabel;
		}
		set
		{
			m_sTestLabel= value;
		}
	}

	public string				TestLabel_FPD
	{
		get
		{
			return m_sTestLabel_FPD;
		}
		set
		{
			m_sTestLabel_FPD= value;
		}
	}

	
	public bool					SafetySwitchEnforced
	{
		get
		{
			return m_bSafetySwitchEnforced;
		}
		set
		{
			m_bSafetySwitchEnforced = value;
		}
	}


	public bool					UseResonatorFilter
	{
		get
		{
			return m_bUseResonatorFilter;
		}
		set
		{
			m_bUseResonatorFilter = value;
		}
	}
	

	public int					TestSequenceNumber
	{
		get
		{
			return m_iTestSequenceNumber;
		}
		set
		{
			m_iTestSequenceNumber = value;
		}
	}

	public int					NumTestsInSequence
	{
		get
		{
			return m_iNumTestsInSequence;
		}
		set
		{
			m_iNumTestsInSequence = value;
		}
	}

	public double				RequestedTestkV
	{
		get
		{
			return m_dRequestedTestkV;
		}
		set
		{
			m_dRequestedTestkV = value;
		}
	}


	/// <summary>
	/// True only for the first test of a sequence; a sequence number of 0 gives false.
	/// </summary>
	public bool					StartTestSessionMessageRequired
	{
		get
		{
			return m_iTestSequenceNumber == 1;
		}
	}

	/// <summary>
	/// For test 3 of 3 this is true, and a single test numbered 1 of 1 needs both start and end
	/// messages; the greater-than-zero check keeps an unset 0 of 0 from counting as the end.
	/// </summary>
	public bool					EndTestSessionMessageRequired
	{
		get
		{
			return m_iTestSequenceNumber > 0 && m_iTestSequenceNumber == m_iNumTestsInSequence;
		}
	}
	

	/// <summary>
	/// Defaults to false; LeakageReactanceTestParameters sets it true in every constructor.
	/// </summary>
	public bool					IsLowVoltageTest
	{
		get
		{
			return m_bIsLowVoltageTest;
		}
		set
		{
			m_bIsLowVoltageTest = value;
		}
	}	
}
}
