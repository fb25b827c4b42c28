/*
 * External reference test results adding DissFactor and ReferencePeak to the common TestResults;
 * the constructor sets TestType to EXTREF.
 */
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	public class ExternalReferenceTestResults: TestResults
	{
		private double m_dDissFactor;
		private double m_dReferencePeak;

		public double DissFactor
		{
			get
			{
				return m_dDissFactor;
			}
			set
			{
				m_dDissFactor = value;
			}
		}

		public double ReferencePeak
		{
			get
			{
				return m_dReferencePeak;
			}
			set
			{
				m_dReferencePeak = value;
			}
		}
		
		public ExternalReferenceTestResults()
		{
				TestType = ETest.EXTREF;
		}
		

		/// <summary>
		/// Calls the base Copy first, then takes DissFactor from the source.
		/// </summary>
		public void Copy(ExternalReferenceTestResults oErtr)
		{
			base.Copy(oErtr);
			DissFactor		= oErtr.DissFactor;
		}
	}
}
