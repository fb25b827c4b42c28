using log4net;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Winding resistance results with the phase number and sampling duration.
	/// </summary>
	public class WindingResistanceTestResults : TapChangerTestResults
	{
		private static readonly ILog s_oLog = LogManager.GetLogger(typeof(WindingResistanceTestResults));
		
		/// <summary>
		/// Phase of the test that has been run.
		/// </summary>
		private int m_iPhase;

		/// <summary>
		/// The test duration.
		/// </summary>
		private short m_iSamplingDuration;

		/// <summary>
		/// Phase of the winding that has been measured.
		/// </summary>
		public int PhaseNumber
		{
			get
			{
				return this.m_iPhase;
			}
			set
			{
				this.m_iPhase = value;
			}
		}

		/// <summary>
		/// The duration of this test.
		/// </summary>
		public short SamplingDuration
		{
			get
			{
				return this.m_iSamplingDuration;
			}
			set
			{
				this.m_iSamplingDuration = value;
			}
		}

		public WindingResistanceTestResults() : base()
		{
			TestType = DtaCommon.ETest.WINDINGRESISTANCE;
		}

		public WindingResistanceTestResults(int iPhaseNumber) : base()
		{
			TestType = DtaCommon.ETest.WINDINGRESISTANCE;

			this.PhaseNumber = iPhaseNumber;
		}

		/// <summary>
		/// Base fields are copied before the phase number and sampling duration.
		/// </summary>
		public void Copy(WindingResistanceTestResults oWRtr)
		{
			base.Copy(oWRtr);

			this.PhaseNumber = oWRtr.PhaseNumber;
			this.SamplingDuration = oWRtr.SamplingDuration;

			s_oLog.Debug(string.Format("PhaseNumber: {0} SamplingDuration: {1}", PhaseNumber, SamplingDuration));
		}
	}
}
