using System;
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Results of a test taken at one tap changer position: the power factor results plus the
	/// position they were taken at and the index of the test parameters they answer.
	/// </summary>
	public class TapChangerTestResults : PowerFactorTestResults
	{
		private int m_iLTCPosition = -1;
		private int m_iTestParameterIdx;

		public TapChangerTestResults()
		{
		}

		public int LTCPosition
		{
			get { return m_iLTCPosition; }
			set { m_iLTCPosition = value; }
		}

		public int TestParameterIdx
		{
			get { return m_iTestParameterIdx; }
			set { m_iTestParameterIdx = value; }
		}
	}
}
