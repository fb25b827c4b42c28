/*
 * Excitation test results that add a phase number to the tap changer results; both constructors
 * set TestType to EXCITATION, and the default one leaves the phase at 0.
 */
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	public class ExcitationTestResults:TapChangerTestResults
	{
		private int m_iPhase;

		public int PhaseNumber
		{
			get
			{
				return m_iPhase;
			}
			set
			{
				m_iPhase = value;
			}
		}

		public ExcitationTestResults()
		{
            TestType = ETest.EXCITATION;

		}

		public ExcitationTestResults(int iPhaseNumber)
		{
            TestType = ETest.EXCITATION;

			PhaseNumber = iPhaseNumber;
		}
	}
}
