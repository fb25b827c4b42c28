using System;
using System.Drawing;

using log4net;

using Solvonex.Instrumentation.Standard;

using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	///	Representa a progress meter for the test, keeps the rules and displays values adjusting the scale
	/// </summary>
	public class TestProgressMeter
	{
		#region Enums
		public enum ScaleType
		{
			AdjustMidPoint,
			FixedScaleUp,
			AdjustFactor10,
			AdjustFixedRanges,
			FixedScale
		};

		public enum ScaleUse
		{
			All,
			VoltRMS,
			VoltPeak,
			Amp,
			Watt,
			PF,
			Capacitance,
			Inductance,
			Resistance
		};
		#endregion

		#region Protected Instance Data
		protected static readonly ILog		s_oLog	= LogManager.GetLogger (typeof (TestProgressMeter));

		private ScaleType				m_eScaleType = ScaleType.FixedScaleUp;
		private ScaleUse				m_eScaleUse;	
		private string				m_sMeterName = string.Empty;
		private Solvonex.Instrumentation.Standard.GaugeAngular m_oMeter = null;

		private double				m_dOriginalMaxValue;
		private double				m_dMinValue;
		private double				m_dMaxValue;
		private double				m_dMidPoint;
		
		private double				m_dLowBand;
		private double				m_dHighBand;
		#endregion

		#region Private Instance Data
		private double[] m_adMaxScaleLevels;
		private double[] m_adDownScaleTriggerLevels;
		private int m_nScaleIndex;
		#endregion

		#region Constructors
		public TestProgressMeter ()
		{
		}

		public TestProgressMeter (Solvonex.Instrumentation.Standard.GaugeAngular oMeter, string sMeterName)
		{
			m_oMeter = oMeter;
			m_sMeterName = sMeterName;

			// Creates the single colour section that every other member addresses as index 0, so
			// this must run before any scale is set. The chained constructors rely on that order.
			m_oMeter.Pointers [0].Color = Color.Red;
			m_oMeter.ColorSections.Clear ();
			m_oMeter.ColorSections.Add (new Solvonex.Classes.ColorSection ());
			m_oMeter.ColorSections [0].Color = Color.LightGreen;
		}

		public TestProgressMeter (Solvonex.Instrumentation.Standard.GaugeAngular oMeter, string sMeterName, double dMaxValue) 
			: this (oMeter, sMeterName) 
		{
			// This constructor leaves the minimum at 0 and snaps the given maximum to a decade
			// where one is close.
			m_eScaleType = ScaleType.AdjustFactor10;

			m_dMaxValue = dMaxValue;
			SetScalePrecision ();
			m_oMeter.ScaleRange.SetMinMax (m_dMinValue, m_dMaxValue);

			// Set Color Section max value to max meter value
			m_oMeter.ColorSections [0].Start = m_dMinValue;
			m_oMeter.ColorSections [0].Stop = m_dMaxValue;
		}

		public TestProgressMeter (Solvonex.Instrumentation.Standard.GaugeAngular oMeter, string sMeterName, ScaleUse eScaleUse, double dMaxValue) :
			this (oMeter, sMeterName)
		{
			m_eScaleType = ScaleType.AdjustFixedRanges;
			m_eScaleUse = eScaleUse;
			ResetMeterFixedRange (dMaxValue);
		}

		public TestProgressMeter (Solvonex.Instrumentation.Standard.GaugeAngular oMeter, string sMeterName, ScaleUse eScaleUse)
			: this (oMeter, sMeterName)
		{
			m_eScaleType = ScaleType.AdjustFixedRanges;
			m_eScaleUse = eScaleUse;

			switch (eScaleUse)
			{
				case ScaleUse.PF:

					switch ( Dta.SessionPreferences.LossFactorDisplay ) {
						case ELossFactorDisplay.PF:
						case ELossFactorDisplay.Deg_Percents:
						case ELossFactorDisplay.CosPhi100_Percents: {
							// Each trigger array must match its level array in length, index by
							// index. The first trigger is 0, so the lowest level is never left
							// downwards.
							m_adMaxScaleLevels = new double[] { 2, 20, 100 };
							m_adDownScaleTriggerLevels = new double[] { 0, 1.6, 16 };
							break;
						}
						case ELossFactorDisplay.mW_kV_kVA: {
							m_adMaxScaleLevels = new double[] { 50, 500 };
							m_adDownScaleTriggerLevels = new double[] { 0, 40 };
							break;
						}
					}

					break;
				case ScaleUse.Capacitance:
					m_adMaxScaleLevels = new double[] { 100, 1000, 10000 };
					m_adDownScaleTriggerLevels = new double[] { 0, 80, 800 };
					break;

				case ScaleUse.Amp:
					m_adMaxScaleLevels = new double[] { 1, 2, 5, 10, 20, 50, 100, 200, 500 };
					m_adDownScaleTriggerLevels = new double[] { 0, 0.8, 1.6, 4, 8, 16, 40, 80, 160 };
					break;

				case ScaleUse.Resistance:
					m_adMaxScaleLevels = new double[] { 1, 2, 5, 10, 20, 50, 100, 200, 500, 1000 };
					m_adDownScaleTriggerLevels = new double[] { 0, 0.8, 1.6, 4, 8, 16, 40, 80, 160, 400 };
					break;
			}

			// Assumes the switch above filled the level tables. Every fixed-range operation
			// indexes into them.
			m_nScaleIndex = 0;
			m_dMaxValue = m_adMaxScaleLevels[m_nScaleIndex];
			SetScalePrecisionAdjustRanges ();
			m_oMeter.ScaleRange.SetMinMax (m_dMinValue, m_dMaxValue);

			// Set Color Section max value to max meter value
			m_oMeter.ColorSections [0].Start = m_dMinValue;
			m_oMeter.ColorSections [0].Stop = m_dMaxValue;
		}

		public TestProgressMeter (Solvonex.Instrumentation.Standard.GaugeAngular oMeter, string sMeterName, ScaleUse eScaleUse,
									double dMinValue, double dMaxValue)
			: this (oMeter, sMeterName)
		{
			m_eScaleType = ScaleType.FixedScale;
			m_eScaleUse = eScaleUse;
			SetFixedScaleRange (dMinValue, dMaxValue);
		}

		public void SetFixedScaleRange (double dMinValue, double dMaxValue)
		{
			// Adds a 20% margin on both ends, e.g. -5..5 becomes -6..6. Precision is chosen after
			// the maximum has been changed.
			m_dMinValue = dMinValue * 1.2;
			m_dMaxValue = dMaxValue * 1.2;
			m_oMeter.ScaleRange.SetMinMax (m_dMinValue, m_dMaxValue);

			// Set Color Section max value to max meter value
			m_oMeter.ColorSections [0].Start = m_dMinValue;
			m_oMeter.ColorSections [0].Stop = m_dMaxValue;
			SetScalePrecisionAdjustRanges ();
		}

		public TestProgressMeter (Solvonex.Instrumentation.Standard.GaugeAngular oMeter, double dMaxValue, string sMeterName)
			: this (oMeter, sMeterName) 
		{
			m_eScaleType = ScaleType.AdjustMidPoint;
			// A non-finite maximum is treated as 0, which makes the scale fall back to -1..1.
			m_dOriginalMaxValue = IsValidValue (dMaxValue) ? dMaxValue : 0;
			RecomputeScale (m_dOriginalMaxValue / 2.0);

			// Set Color Section max value to max meter value
			m_oMeter.ColorSections [0].Start = m_dMinValue;
			m_oMeter.ColorSections [0].Stop = m_dMaxValue;
		}

		public TestProgressMeter (Solvonex.Instrumentation.Standard.GaugeAngular oMeter, double dMinValue, double dMaxValue, string sMeterName)
			: this (oMeter, sMeterName) 
		{
			m_eScaleType = ScaleType.FixedScaleUp;

			// Valid Values?
			m_dMinValue = IsValidValue (dMinValue) ? dMinValue : 0;
			m_dOriginalMaxValue = IsValidValue (dMaxValue) ? dMaxValue : 0;
			m_dMaxValue = IsValidValue (dMaxValue) ? dMaxValue : 0;
			RecomputeScale (m_dOriginalMaxValue / 2.0);

			// Set Color Section max value to max meter value
			m_oMeter.ColorSections [0].Start = m_dMinValue;
			m_oMeter.ColorSections [0].Stop = m_dMaxValue;
		}
		#endregion

		#region Properties
		public string MeterName
		{ get { return m_sMeterName; } }

		public ScaleType EScaleType
		{ get { return m_eScaleType; } }

		public ScaleUse EScaleUse 
		{ get { return m_eScaleUse; } }

		#endregion

		#region Public Methods
		/// <summary>
		/// Reset the meter value and recompte the Scale
		/// </summary>
		/// <returns> void</returns>
		public void ResetMeter (double dMaxValue)
		{
			// Save original max value that will be used to recompute scale
			m_dOriginalMaxValue = IsValidValue (dMaxValue) ? dMaxValue : 0;
			ResetMeterFixedRange (dMaxValue);
		}

		/// <summary>
		/// Reset the meter Value without change the Scale
		/// </summary>
		/// <returns> void</returns>
		public void ResetMeter()
		{
			// Only midpoint meters rebuild their scale from the saved original maximum when reset.
			if (m_eScaleType == ScaleType.AdjustMidPoint)
            {
				RecomputeScale (m_dOriginalMaxValue / 2.0);
			}

            // A peak-voltage meter always rests at 0. Other meters rest at 0 when the scale spans
            // it, or otherwise at the middle of the scale.
            if ( m_eScaleUse == ScaleUse.VoltPeak )
            {
                m_oMeter.Value = 0;
			}
            else if ( m_dMinValue <= 0  &&  m_dMaxValue >= 0 )
            {
				// Then we are must center the gauge pointer
				//
                m_oMeter.Value = 0;
            } else
            {
                m_oMeter.Value = IsValidValue (m_dMinValue) && IsValidValue (m_dMaxValue) ?
					(m_dMinValue + m_dMaxValue) / 2.0 : m_dMinValue;
            }
        }

        /// <summary>
        /// Reset the meter Value and set highest predefined scale
        /// </summary>
        /// <returns> void</returns>
        public void ResetMeterHigh ()
		{
			// Has no effect unless the meter uses fixed ranges.
			if (m_eScaleType != ScaleType.AdjustFixedRanges)
				return;

			m_nScaleIndex = m_adMaxScaleLevels.Length - 1;
			m_dMaxValue = m_adMaxScaleLevels [m_nScaleIndex];
			m_oMeter.ScaleRange.SetMinMax (m_dMinValue, m_dMaxValue);

			// Set Color Section max value to max meter value
			m_oMeter.ColorSections [0].Start = m_dMinValue;
			m_oMeter.ColorSections [0].Stop = m_dMaxValue;
			SetScalePrecisionAdjustRanges ();
		}

		/// <summary>
		/// Reset the meter Value and set lowest predefined scale
		/// </summary>
		/// <returns> void</returns>
		public void  ResetMeterLow ()
		{
			// Has no effect unless the meter uses fixed ranges.
			if (m_eScaleType != ScaleType.AdjustFixedRanges)
				return;

			m_nScaleIndex = 0;
			m_dMaxValue = m_adMaxScaleLevels[m_nScaleIndex];
			m_oMeter.ScaleRange.SetMinMax (m_dMinValue, m_dMaxValue);

			// Set Color Section max value to max meter value
			m_oMeter.ColorSections [0].Start = m_dMinValue;
			m_oMeter.ColorSections [0].Stop = m_dMaxValue;
			SetScalePrecisionAdjustRanges ();
		}

		/// <summary>
		/// Reset the meter Value
		/// </summary>
		/// <returns> void</returns>
		protected void ResetMeterFixedRange (double dMaxValue)
		{
			// If not fixed ranges type, use default behaviour
			if (m_eScaleType != ScaleType.AdjustFixedRanges)
			{
				ResetMeter ();
				return;
			}

			// VoltRMS and Amp build a single level at 120% of the given maximum. Its trigger of 0
			// means the scale never steps down. Other uses keep the level tables they already
			// have; one that has none yet (built with a maximum) takes the single level too.
			switch (m_eScaleUse)
			{
				case ScaleUse.VoltRMS:
				case ScaleUse.Amp:
					// Set scales levels to have (max measured value * 1.2) as max level
					dMaxValue *= 1.2;
					m_adMaxScaleLevels = new double[] { dMaxValue };
					m_adDownScaleTriggerLevels = new double[1];
					break;
				default:
					if (m_adMaxScaleLevels == null)
						goto case ScaleUse.Amp;
					break;
			}

			// The minimum is not touched here. For fixed-range meters it stays at the value set at
			// construction.
			m_nScaleIndex = 0;
			m_dMaxValue = m_adMaxScaleLevels[m_nScaleIndex];
			SetScalePrecisionAdjustRanges ();

			m_oMeter.ScaleRange.SetMinMax (m_dMinValue, m_dMaxValue);
			// Set Color Section max value to max meter value
			m_oMeter.ColorSections [0].Start = m_dMinValue;
			m_oMeter.ColorSections [0].Stop = m_dMaxValue;
		}

		/// <summary>
		/// Display a value catching if value produce a Scale recompute
		/// </summary>
		/// <returns> void</returns>
		public void DisplayValue (double dValue)
		{
			// Non-finite readings are dropped without moving the pointer or the scale.
			if (!IsValidValue (dValue))
				return;

			switch (m_eScaleType)
			{
				case ScaleType.FixedScaleUp:
					// The scale is rebuilt around the new reading, with that reading as the
					// midpoint.
					if (dValue > m_dMaxValue ||
						  dValue < m_dMinValue)
					{ 
						RecomputeScale (dValue);
					}
					break;

				case ScaleType.AdjustMidPoint:
					if (dValue > m_dHighBand ||
						  dValue < m_dLowBand)
					{
						// If we are computing de scale based on the MidPoint and the value appears to be 0,
						// and that 0 is inside of the scale don't adjust the scale
						if (dValue == 0 && dValue >= m_dMinValue && dValue <= m_dMaxValue)
							break;
						RecomputeScale (dValue);
					}
					break;

				case ScaleType.AdjustFactor10:
					RecomputeScaleFactor10 (dValue);
					break;

				case ScaleType.AdjustFixedRanges:
					RecomputeScaleAdjustRanges (dValue);
					break;

				case ScaleType.FixedScale:
					break;
			}

			// Display Value
			m_oMeter.Value = dValue;
		}

		public void DisplayValue (double dValue, double dRange)
		{
			if (!IsValidValue (dValue) || !IsValidValue(dRange))
				return;

			// Range-driven scaling applies only to fixed-range meters. Other types ignore the call
			// and do not show the value.
			if (m_eScaleType != ScaleType.AdjustFixedRanges)
				return;

			s_oLog.Debug (string.Format ("Current Meter - Value: {0}  Range: {1}", dValue, dRange));

			// adjust 10% the range to allow scale to be adjusted before range is proved to be insufficient for the measured signal
			double dAdjRange = dRange * 0.9;
			int nRangeIndex = -1;

			// find the correct scale based on the range
			while (++nRangeIndex < m_adMaxScaleLevels.Length)
			{
				if (dAdjRange < m_adMaxScaleLevels[nRangeIndex])
					break;
			}

			// If Metered range is upper the limit then 
			// use the range immediately lower (the highest one)
			if (nRangeIndex == m_adMaxScaleLevels.Length)
				nRangeIndex--;

			// check if we need to adjust the scale
			if (nRangeIndex != m_nScaleIndex)
			{
				m_nScaleIndex = nRangeIndex;

				m_dMaxValue = m_adMaxScaleLevels [m_nScaleIndex];
				m_oMeter.ScaleRange.SetMinMax (m_dMinValue, m_dMaxValue);

				// Set Color Section max value to max meter value
				m_oMeter.ColorSections [0].Start = m_dMinValue;
				m_oMeter.ColorSections [0].Stop = m_dMaxValue;
				SetScalePrecisionAdjustRanges ();
			}

			// display Value
			m_oMeter.Value = dValue;
		}

		public void SetM4100AmpRanges ()
		{
			// Replaces the level tables and restarts at the lowest level, 10. Each downscale
			// trigger is again 80% of the level below.
			m_adMaxScaleLevels = new double[] { 10, 100, 1000 };
			m_adDownScaleTriggerLevels = new double[] { 0, 8, 80 };
			m_nScaleIndex = 0;
			m_dMaxValue = m_adMaxScaleLevels[m_nScaleIndex];
			SetScalePrecisionAdjustRanges ();

			m_oMeter.ScaleRange.SetMinMax (m_dMinValue, m_dMaxValue);

			// Set Color Section max value to max meter value
			m_oMeter.ColorSections [0].Start = m_dMinValue;
			m_oMeter.ColorSections [0].Stop = m_dMaxValue;
		}
		#endregion

		#region Private Methods
		private void SetScalePrecisionAdjustRanges ()
		{
			// Decimal places follow the size of the maximum: below 0.0045 gives 4, a maximum of 2
			// gives 1, and 500 gives 0.
			if (m_dMaxValue < 0.0045)
			{
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 4;
			} else if (m_dMaxValue < 0.045)
			{
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 3;
			} else if (m_dMaxValue < 0.45)
			{
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 2;
			} else if (m_dMaxValue < 4.5)
			{
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 1;
			} else
			{
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 0;
			}
		}

		private void RecomputeScaleAdjustRanges (double dMeasuredValue)
		{
			bool bChangeScale = false;

			// Moves at most one level per call, so a large jump takes several readings to reach
			// its level. Each downscale trigger is 80% of the level below, which gives hysteresis.
			// For Amp at level 10, a reading of 12 goes to 20, and a reading under 4 goes back to
			// 5.
			if (dMeasuredValue > m_adMaxScaleLevels[m_nScaleIndex])
			{
				// At the top or bottom level an out-of-range reading just pins the pointer and the
				// scale is left alone.
				if (m_nScaleIndex == m_adMaxScaleLevels.Length - 1)
					return;

				m_nScaleIndex++;
				bChangeScale = true;
			} else if (dMeasuredValue < m_adDownScaleTriggerLevels[m_nScaleIndex])
			{
				if (m_nScaleIndex == 0)
					return;

				m_nScaleIndex--;
				bChangeScale = true;
			}

			if (bChangeScale)
			{
				m_dMaxValue = m_adMaxScaleLevels[m_nScaleIndex];
				m_oMeter.ScaleRange.SetMinMax (m_dMinValue, m_dMaxValue);

				// Set Color Section max value to max meter value
				m_oMeter.ColorSections [0].Start = m_dMinValue;
				m_oMeter.ColorSections [0].Stop = m_dMaxValue;
				SetScalePrecisionAdjustRanges ();
			}
		}

		/// <summary>
		/// Set the right scale precision based on the max scale value
		/// </summary>
		/// <returns>void</returns>
		private void SetScalePrecision ()
		{
			// Snaps a maximum lying within about 10% of a decade to the exact decade and sets its
			// precision. Any other maximum keeps its value and gets no decimals.
			if (m_dMaxValue > 0.0009 && m_dMaxValue < 0.0011)
			{
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 4;
				m_dMaxValue = 0.001;
			}else if (m_dMaxValue > 0.009 && m_dMaxValue < 0.011)
			{
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 3;
				m_dMaxValue = 0.01;
			}else if (m_dMaxValue > 0.09 && m_dMaxValue < 0.11)
			{
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 2;
				m_dMaxValue = 0.1;
			}else if (m_dMaxValue > 0.9 && m_dMaxValue < 1.1)
			{
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 1;
				m_dMaxValue = 1;
			}else if (m_dMaxValue > 9.9 && m_dMaxValue < 10.1)
			{
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 0;
				m_dMaxValue = 10;
			}else if (m_dMaxValue > 99.9 && m_dMaxValue < 100.1)
			{
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 0;
				m_dMaxValue = 100;
			}else if (m_dMaxValue > 999.9 && m_dMaxValue < 1000.1)
			{
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 0;
				m_dMaxValue = 1000;
			}else
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 0;
		}

		/// <summary>
		/// Recompute the scale factor on grow orders of 10
		/// </summary>
		/// <returns>void</returns>
		private void RecomputeScaleFactor10 (double dMeasuredValue)
		{
			// Before exceed the limit we increment orders exponentially 10
			while (dMeasuredValue > m_dMaxValue)
			{
				m_dMaxValue *= 10;
			}

			while (dMeasuredValue >= 0 && dMeasuredValue < 0.05 * m_dMaxValue)
			{
				m_dMaxValue /= 10;
			}

			// Keeps the maximum from going below 0.1.
			if (m_dMaxValue < 0.1)
			{
				m_dMaxValue = 0.1;
			}

			SetScalePrecision ();

			// Set Gauge Scale Ranges
			m_oMeter.ScaleRange.SetMinMax (m_dMinValue, m_dMaxValue);

			// Set Color Section max value to max meter value
			m_oMeter.ColorSections [0].Start = m_dMinValue;
			m_oMeter.ColorSections [0].Stop = m_dMaxValue;
		}

		/// <summary>
		/// Recompute the scale for the gauge depending on the mid point value
		/// </summary>
		/// <returns>void</returns>
		private void RecomputeScale (double dNewMidPointValue)
		{
			// A zero or non-finite midpoint falls back to a symmetric -1..1 scale centred on 0.
			if (dNewMidPointValue != 0 && IsValidValue (dNewMidPointValue))
			{
				// Search power of value e where
				// value to compute = mantisa * 10e
				double dFactor = 1;
				double dMinMantisa = 0;
				double dMidPointMantisa = dNewMidPointValue;
				double dMaxPointMantisa = 0.0;

				if (dNewMidPointValue < 0)
				{
					dFactor = -1;
					dMidPointMantisa *= -1.0;
				}

				// Compute mantisa of value
				while (dMidPointMantisa < 1)
				{
					dFactor *= 10;
					dMidPointMantisa *= 10;
				}

				// Round Up mantisa
				dMidPointMantisa = Math.Ceiling (dMidPointMantisa) / dFactor;

				// Comput Max Point
				if (IsValidValue (dMidPointMantisa))
				{
					// A positive midpoint gives the scale 0..2*mid, e.g. 0.4 gives 0..0.8. A
					// negative midpoint keeps a negative factor, so -0.37 gives -0.4 and a scale
					// of -0.8..0.
					if (dFactor > 0)
					{
						dMaxPointMantisa = dMidPointMantisa * 2;
						dMinMantisa = dMaxPointMantisa - (2 * dMidPointMantisa);
					} else
					{
						dMinMantisa = dMidPointMantisa * 2;
						dMaxPointMantisa = dMinMantisa - (2 * dMidPointMantisa);
					}
				}

				if (IsValidValue (dMidPointMantisa) && IsValidValue (dMinMantisa) && IsValidValue (dMinMantisa))
				{
					//Set Values
					m_dMinValue = dMinMantisa;
					m_dMidPoint = dMidPointMantisa;
					m_dMaxValue = dMaxPointMantisa;
				}else
				{
					// Set Default Values
					m_dMinValue = -1;
					m_dMidPoint = 0;
					m_dMaxValue = 1;
				}
			}else
			{
				m_dMidPoint = 0;
				m_dMinValue = -1;
				m_dMaxValue = 1;
			}

			// Recompute Low Band and High Band
			m_dHighBand = m_dMidPoint + ((m_dMaxValue - m_dMidPoint) * 0.9);
			m_dLowBand = m_dMidPoint - ((m_dMidPoint - m_dMinValue) * 0.9);

			// Set Gauge Scale Ranges
			m_oMeter.ScaleRange.SetMinMax (m_dMinValue, m_dMaxValue);

			// Set Color Section max value to max meter value
			m_oMeter.ColorSections [0].Start = m_dMinValue;
			m_oMeter.ColorSections [0].Stop = m_dMaxValue;

			// Set Numeric Precision
			double dAbsolutMidValue = Math.Abs (m_dMidPoint);
			if (dAbsolutMidValue < 0.1)
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 3;
			else if (dAbsolutMidValue < 1)
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 2;
			else if (dAbsolutMidValue < 10)
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 1;
			else
				m_oMeter.ScaleDisplay.TextFormatting.Precision = 0;
		}
	
		private bool IsValidValue (double dValue)
		{
			// Rejects NaN and both infinities. Any finite value, including 0 and negatives,
			// passes.
			if ( Double.IsNegativeInfinity(dValue) || Double.IsPositiveInfinity(dValue) || Double.IsNaN(dValue) 
                 || Double.IsInfinity(dValue) )
				return false;

			return true;
		}

		#endregion
	}
}
