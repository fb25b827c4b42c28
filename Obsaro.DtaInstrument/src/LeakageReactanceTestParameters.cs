/*
 * Parameters for a leakage reactance test, built on the power factor parameters and marked as a
 * low-voltage test by every constructor. Each constructor runs the default one first, which
 * overwrites the POWERFACTOR type set by the base class with LEAKAGEREACTANCE.
 */
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	public class LeakageReactanceTestParameters: PowerFactorTestParameters
	{
		private int		m_iTestCfg;
		private int		m_iWindingCfg;
	
		//Values used for Simulation getBmpImpedance(), getBmpReactance(), getBmpKv()
		private double	m_dBaseMVA;
		private double	m_dBaseKV;
		private double	m_dBmpImpedance;
		private double	m_dBmpReactance;
	
		/// <summary>
		/// TestPhase and RecommendedAmps start as empty strings rather than null.
		/// </summary>
		private string m_sTestPhase		= string.Empty;
		private string m_sRecommendedAmps = string.Empty;

		public int TestCfg
		{
			get
			{
				return m_iTestCfg;
			}
			set
			{
				m_iTestCfg = value;
			}
		}

		public int WindingCfg
		{
			get
			{
				return m_iWindingCfg;
			}
			set
			{
				m_iWindingCfg = value;
			}
		}

		public string TestPhase
		{
			get
			{
				return m_sTestPhase;
			}
			set
			{
				m_sTestPhase = value;
			}
		}

		public double BaseMVA
		{
			get
			{
				return m_dBaseMVA;
			}
			set
			{
				m_dBaseMVA = value;
			}
		}

		public double BaseKV
		{
			get
			{
				return m_dBaseKV;
			}
			set
			{
				m_dBaseKV = value;
			}
		}

		public double BmpReactance
		{
			get
			{
				return m_dBmpReactance;
			}
			set
			{
				m_dBmpReactance = value;
			}
		}

		public double BmpImpedance
		{
			get
			{
				return m_dBmpImpedance;
			}
			set
			{
				m_dBmpImpedance = value;
			}
		}

		public string RecommendedAmps
		{
			get
			{
				return m_sRecommendedAmps;
			}
			set
			{
				m_sRecommendedAmps = value;
			}
		}

		

		/// <summary>
		/// Chained by the other two constructors, which then repeat the low-voltage flag it sets.
		/// </summary>
		public LeakageReactanceTestParameters()
		{
			TestType = ETest.LEAKAGEREACTANCE;
			IsLowVoltageTest = true;
		}

		public LeakageReactanceTestParameters(EHVMode eHVMode):this() //calling c'tor in line
		{
			// Picks the instrument test mode from the HV mode: INTEGRATE and EXTREME give Tap_EVO,
			// while NONE, HONO and any other value fall back to BUSHING.
			switch(eHVMode)
			{
				case EHVMode.INTEGRATE:
				case EHVMode.EXTREME:
					TestMode = EInstrumentTestMode.Tap_EVO; //Qunitos can only be Bushing or Tap_EVO
					break;

				case EHVMode.NONE:
				case EHVMode.HONO:
				default:
					TestMode = EInstrumentTestMode.BUSHING;
					break;
			}
			IsLowVoltageTest = true;
		}

		/// <summary>
		/// Fills every leakage field from the arguments and sets TestMode to BUSHING regardless of
		/// input, as this overload takes no HV mode; dRequestedVolts goes into RequestedTestkV
		/// unchanged.
		/// </summary>
		public LeakageReactanceTestParameters(int iTestCfg, int iWindingCfg, string sTestPhase, double dBaseMVA, double dBaseKV, double dBmpImpedance, double dBmpReactance, ECircuitDescription eCircuitDescription, double dRequestedVolts):this() //calling c'tor in line
		{
			TestCfg			= iTestCfg;
			WindingCfg		= iWindingCfg;
			TestPhase		= sTestPhase;
			BaseMVA			= dBaseMVA;
			BaseKV			= dBaseKV;
			BmpImpedance	= dBmpImpedance;
			BmpReactance	= dBmpReactance;
			CircuitDescription = eCircuitDescription;
			RequestedTestkV = dRequestedVolts;
			TestMode		= EInstrumentTestMode.BUSHING;

			// NOTE: duplicated info in TestType & in NV
			TestType = ETest.LEAKAGEREACTANCE;
			IsLowVoltageTest = true;
		}
	}
}
