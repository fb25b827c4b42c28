/*
 * Adds six external reference settings to the common TestParameters, each stored as given with no
 * range check; both constructors set TestType to EXTREF.
 */
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	public class ExternalReferenceTestParameters: TestParameters
	{
		// Ext Ref Specific ///////////////////////////////////////////////////////
		private double	m_dMaxKVolts;
		private double	m_dRefCap;
		private double	m_dRefPf;
		private double	m_dRefRes;
		private int		m_iCurrentAtten;
		/// <summary>
		/// TestMode here is a plain int, unlike the enum TestMode of the power factor parameters.
		/// </summary>
		private int		m_iTestMode;

		public double MaxKVolts
		{
			get
			{
				return m_dMaxKVolts;
			}
			set
			{
				m_dMaxKVolts = value;
			}
		}
		
		public double RefCap
		{
			get
			{
				return m_dRefCap;
			}
			set
			{
				m_dRefCap = value;
			}
		}

		public double RefPf
		{
			get
			{
				return m_dRefPf;
			}
			set
			{
				m_dRefPf = value;
			}
		}

		public double RefRes
		{
			get
			{
				return m_dRefRes;
			}
			set
			{
				m_dRefRes = value;
			}
		}

		public int CurrentAtten
		{
			get
			{
				return m_iCurrentAtten;
			}
			set
			{
				m_iCurrentAtten = value;
			}
		}

		
		public int TestMode
		{
			get
			{
				return m_iTestMode;
			}
			set
			{
				m_iTestMode = value;
			}
		}

		
		/// <summary>
		/// Leaves every numeric setting at zero and the circuit at the base default of
		/// CIRCUIT_CHANNEL_1.
		/// </summary>
		public ExternalReferenceTestParameters()
		{
				TestType = ETest.EXTREF;
		}


		/// <summary>
		/// Sets TestType, then copies each argument into its property in turn, including the label
		/// and circuit kept in the base class.
		/// </summary>
		public ExternalReferenceTestParameters(string sTestLabel, double dMaxKVolts, double dRefCap, double dRefPf, double dRefRes, int iCurrentAtten, 
			int iTestMode, ECircuitDescription eCircDesc)
		{
			TestType = ETest.EXTREF;

			TestLabel = sTestLabel;
			MaxKVolts = dMaxKVolts;
			RefCap = dRefCap;
			RefPf = dRefPf;
			RefRes = dRefRes;
			CurrentAtten = iCurrentAtten;
			TestMode = iTestMode;
			CircuitDescription = eCircDesc;
		}
	}
}
