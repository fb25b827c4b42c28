using System;
using Obsaro.DtaCommon;

namespace Obsaro.DtaInstrument
{
	/// <summary>
	/// Results of a test taken at one tap changer position: the power factor results plus the
	/// power factor, resistance and peak readings and the position they were taken at.
	/// </summary>
	public class TapChangerTestResults : PowerFactorTestResults
	{
		private int m_iLTCPosition = -1;

		public TapChangerTestResults()
		{
		}

		public int LTCPosition
		{
			get { return m_iLTCPosition; }
			set { m_iLTCPosition = value; }
		}

		public double PowerFactor { get; set; }

		public double Resistance { get; set; }

		public double MaxPeakVoltage { get; set; }

		public double MaxPeakCurrent { get; set; }

		public bool DataStable { get; set; }

		public void Copy(TapChangerTestResults oResults)
		{
			base.Copy(oResults);
			LTCPosition = oResults.LTCPosition;
			PowerFactor = oResults.PowerFactor;
			Resistance = oResults.Resistance;
			MaxPeakVoltage = oResults.MaxPeakVoltage;
			MaxPeakCurrent = oResults.MaxPeakCurrent;
			DataStable = oResults.DataStable;
		}
	}
}
