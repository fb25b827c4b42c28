/*
 * Defines OLTC_DRM test parameters on top of the winding-resistance parameters: a phase and its
 * label, a starting and ending tap, a sampling rate, a settling bound and a list of progress
 * labels. Both constructors leave the test typed as OLTC_DRM and low-voltage. The full constructor
 * chains to the default one first, then fills the inherited current, voltage limit, circuit and
 * frequency settings along with its own.
 */
using System;
using System.Collections.Generic;
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// M7's specific version of a Windigns DC Resistance test.
	/// </summary>
	public class OltcDRMTestParameters : WindingResistanceTestParameters
	{
		public string m_sTestPhaseLabel = string.Empty;
		private ETestPhase m_eTestPhase;
		/// <summary>
		/// Both tap positions stay -1 until assigned, which is the case after the default
		/// constructor.
		/// </summary>
		private int m_iStartingTapPosition = -1;
		private int m_iEndingTapPosition = -1;
		private float m_fSamplingRate;
		private int m_iSettlingBound;
		private List<string> m_oTestProgressLabels = new List<string>();

		public ETestPhase TestPhase
		{
			get
			{
				return this.m_eTestPhase;
			}
			set
			{
				this.m_eTestPhase = value;
			}
		}

		public string TestPhaseLabel
		{
			get
			{
				return this.m_sTestPhaseLabel;
			}
			set
			{
				this.m_sTestPhaseLabel = value;
			}
		}

		public int StartingTapPosition
		{
			get
			{
				return this.m_iStartingTapPosition;
			}
			set
			{
				this.m_iStartingTapPosition = value;
			}
		}

		public int EndingTapPosition
		{
			get
			{
				return this.m_iEndingTapPosition;
			}
			set
			{
				this.m_iEndingTapPosition = value;
			}
		}

		public float SamplingRate
		{
			get
			{
				return this.m_fSamplingRate;
			}
			set
			{
				this.m_fSamplingRate = value;
			}
		}

		public int SettlingBound
		{
			get
			{
				return this.m_iSettlingBound;
			}
			set
			{
				this.m_iSettlingBound = value;
			}
		}

		public List<string> TestProgressLabels
		{
			get
			{
				return this.m_oTestProgressLabels;
			}
			set
			{
				this.m_oTestProgressLabels = value;
			}
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public OltcDRMTestParameters()
		{
			// Replaces the WINDINGRESISTANCE type that the base default constructor assigns just
			// before this line.
			TestType = ETest.OLTC_DRM;

			IsLowVoltageTest = true;
		}

		public OltcDRMTestParameters(ETestPhase eTestPhase, string sTestPhaseLabel, int iStartingTapPosition, 
			int iEndingTapPosition, double dRequestedTestAmps, double dDCVoltageLimit, ECircuitDescription eCircDesc, 
			EBaseFrequency eBaseFrequency, float fSamplingRate, double dSettlingBound) : this()
		{
			TestPhase = eTestPhase;
			TestPhaseLabel = sTestPhaseLabel;
			// The inherited LTCPosition is set to the first tap of the range, the same value as
			// StartingTapPosition.
			LTCPosition = iStartingTapPosition;
			StartingTapPosition = iStartingTapPosition;
			EndingTapPosition = iEndingTapPosition;
			RequestedTestAmps = dRequestedTestAmps;
			DCVoltageLimit_In_kV = dDCVoltageLimit;
			CircuitDescription = eCircDesc;
			BaseFrequency = eBaseFrequency;

			SamplingRate = fSamplingRate;

			// The settling bound is stored scaled by 100 and rounded to an integer, so 0.05
			// becomes 5. Math.Round rounds halves to even, so 0.125 gives 12.5 and then 12, not
			// 13.
			SettlingBound = (int)Math.Round(dSettlingBound * 100);

			IsLowVoltageTest = true;
		}
	}
}
