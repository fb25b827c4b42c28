using System;
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Parameters of a test taken at one tap changer position: the power factor parameters plus the
	/// position (-1 when the test does not move the tap changer).
	/// </summary>
	public class TapChangerTestParameters : PowerFactorTestParameters
	{
		private int m_iLTCPosition = -1;

		public TapChangerTestParameters()
		{
		}

		public int LTCPosition
		{
			get
			{
				return m_iLTCPosition;
			}
			set
			{
				m_iLTCPosition = value;
			}
		}
	}
}
