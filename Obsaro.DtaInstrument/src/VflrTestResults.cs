/*
 * Adds a Reactance value to the DFR results. Both constructors reuse the DFR ones and then set the
 * VFLEAKAGEREACTANCE type, and Copy runs the DFR copy before taking Reactance.
 */
namespace Obsaro.DtaInstrument
{
	public class VflrTestResults : DFRTestResults
	{
		private double m_dReactance;

		public double Reactance
		{
			get
			{
				return m_dReactance;
			}
			set
			{
				m_dReactance = value;
			}
		}

		public VflrTestResults() : base()
		{
			TestType = DtaCommon.ETest.VFLEAKAGEREACTANCE;
		}

		public VflrTestResults(double dFrequency, int iDFRTestParamIdx) : base(dFrequency, iDFRTestParamIdx)
		{
			TestType = DtaCommon.ETest.VFLEAKAGEREACTANCE;
		}

		public void Copy(VflrTestResults oVflrTr)
		{
			base.Copy(oVflrTr);

			this.Reactance = oVflrTr.Reactance;
		}
	}
}
