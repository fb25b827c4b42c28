using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Solvonex.Classes;
using Solvonex.Types;
using PlotObject = Solvonex.Classes.PlotObject;
using PlotXAxis = Solvonex.Classes.PlotXAxis;
using PlotYAxis = Solvonex.Classes.PlotYAxis;
using PlotChannel = Solvonex.Classes.PlotChannelBase;

using Obsaro.Plotting.Model;
using Obsaro.Preferences;

namespace Obsaro.Plotting.Model
{
	/// <summary>
	/// Analog band: builds its Y title from the signal names and fills traces for a window three
	/// spans either side of the view, thinning dense data to one point per group.
	/// </summary>
	public class PlotRegionAnalog : PlotRegionBase
	{
		/// <summary>
		/// Number of visible spans loaded on each side, so scrolling within that margin needs no
		/// reload.
		/// </summary>
		protected const double FILL_SPANS = 3.0;
		private const int MAX_YAXIS_LINES = 5;
		private string m_sFormatString = string.Empty;

		protected double m_dFirstFilled;
		protected double m_dSpanFilled;

		public string FormatString
		{
			get { return m_sFormatString; }
			set { m_sFormatString = value; }
		}

		public override bool IsVoltageSignals
		{
			get
			{
				var sUnits = m_sUnitsSymbol.ToUpper();
				return sUnits == "V" || sUnits == "KV" || sUnits == "MV" || sUnits == "ΜV";
			}
		}

		public override bool IsCurrentSignals
		{
			get
			{
				var sUnits = m_sUnitsSymbol.ToUpper();
				return sUnits == "A" || sUnits == "KA" || sUnits == "MA";
			}
		}

		public PlotRegionAnalog(PlotModel oModel)
			: this(oModel, ERegion.Analog)
		{
		}

		public PlotRegionAnalog(PlotRegionAnalog oRegion)
			: base(oRegion)
		{
			this.YAxis.Tracking.Enabled = true;
			m_sFormatString = oRegion.m_sFormatString;
		}

		public PlotRegionAnalog(PlotModel oModel, ERegion eRegion)
			: base(eRegion, oModel)
		{
			this.YAxis.Tracking.Enabled = true;
			m_sFormatString = SessionPreferences.NumberFormatAnalog;
		}

		public override void MakeYAxisTitle()
		{
			List<string> oStrings = new List<string>();

			if (this.UseTerseAxisLabel)
			{
			    if (string.IsNullOrWhiteSpace(this.AxisLabelText) == false)
			    {
			        oStrings.Add(this.AxisLabelText.Trim());
			    }
			}
			else
			{
			    ArrayList sigInfos = this.GetVisibleSignals();
			    bool bTruncated = false;
			    foreach (SignalInfo sigInfo in sigInfos)
			    {
			        string sName = sigInfo.AxisText.Length > 0 ? sigInfo.AxisText : sigInfo.SignalName;
			        if (!oStrings.Contains(sName))
			        {
			            // At most MAX_YAXIS_LINES distinct names are kept; the list is sorted
			            // before the last shown name is marked with " +...".
			            if (oStrings.Count >= MAX_YAXIS_LINES)
			            {
			                bTruncated = true;
			                break; // don't add more
			            }
			            oStrings.Add(sName);
			        }
			    }
			    oStrings.Sort();
			    if (bTruncated)
			    {
			        oStrings[MAX_YAXIS_LINES-1] = oStrings[MAX_YAXIS_LINES-1] + " +...";
			    }
			}

			// The units line is added after sorting, so it is always the last title line.
			if (!string.IsNullOrEmpty(m_sUnitsSymbol))
			{
				oStrings.Add(m_sUnitsSymbol);
			}

			m_oLabel.TextLines = oStrings.ToArray();
		}

		protected override PlotChannel CreateNewChannel(SignalInfo oInfo)
		{
			var channel = new Solvonex.Classes.PlotChannelTrace();
			channel.Trace.Thickness = PlotModel.PlotPreferences.PlotLineThickness;
			return channel;
		}

		public override void RescaleYAxis()
		{
			if (this.m_cSignalInfo.Count < 1)
			{
				return;
			}

			if (m_bUseManualYScale)
			{
				// user values take precidence on rescaling
				return;
			}

			double dfMin = double.MaxValue;
			double dfMax = double.MinValue;

			foreach (SignalInfo sigInfo in this.m_cSignalInfo)
			{
				if (this.AutoScaleVisibleSignals && !sigInfo.TraceVisible)
				{
					continue;
				}
				double dfDataMin = sigInfo.PlotDataMin;
				double dfDataMax = sigInfo.PlotDataMax;
				if (dfDataMin < dfMin)
				{
					dfMin = dfDataMin;
				}
				if (dfDataMax > dfMax)
				{
					dfMax = dfDataMax;
				}
			}

			// A flat trace gets a range padded out to whole numbers. Example: all values 3.0 give
			// 2 to 4.
			if (dfMax == dfMin)
			{
				dfMin = Math.Floor(dfMax - 0.1);
				dfMax = Math.Ceiling(dfMax + 0.1);
			}
			else if (dfMax == double.MinValue)
			{
				dfMax = 1.00001;
			}
			if (dfMin == double.MaxValue)
			{
				dfMin = -0.0001;
			}

			if (PlotModel.PlotPreferences.ForceYAxisZero && this.AxisScaleType == Solvonex.Types.ScaleType.Linear)
			{
				// force to zero if the range doesn't otherwise include zero
				if (dfMax > 0 && dfMin > 0)
				{
					dfMin = 0;
				}
				else if (dfMax < 0 && dfMin < 0)
				{
					dfMax = 0;
				}
			}

			// Span is set before Min.
			m_oYAxis.Span = dfMax - dfMin;
			m_oYAxis.Min = dfMin;
		}

		public override void SetPlotChannelData(SignalInfo oInfo)
		{
			PlotModel oModel = this.m_oModel;
			@PlotChannelBase oChannel = oInfo.PlotChannel;

			oChannel.Clear();
			double dfSampleWidth_Units = oModel.SampleWidthInTimeDisplayUnits;   // current display units (ms/s/cycles) per sample
			// Example: 100 pretrigger samples at 0.25 ms put sample 0 at -25 ms, so the trigger
			// sits at X = 0.
			double dfXOffset_Units = -oInfo.XAxisInfo.PretriggerCount * dfSampleWidth_Units;  // shift such that the left edge of the plot is 0 pretrigger
			int icCompressionMask = this.GetCompressionMask(oInfo);
			int icSamplesTotal = oInfo.DataLength;
			bool bMinNeg = false;

			double dfXAxisSpan = oInfo.XAxisInfo.XAxis.Span;
			m_dFirstFilled = oInfo.XAxisInfo.XAxis.Min - FILL_SPANS * dfXAxisSpan;
			m_dSpanFilled = (1 + 2 * FILL_SPANS) * dfXAxisSpan;
			// Calculate the first and the amount of samples that we want to fill. We start out by going backwards FILL_SPANS spans from the first visible sample
			int ixFirst = (int)System.Math.Floor((m_dFirstFilled - dfXOffset_Units) / dfSampleWidth_Units);
			int icSamplesToApp = (int)System.Math.Ceiling(m_dSpanFilled / dfSampleWidth_Units);

			// Clamp samples to bounds, should we go before or after the signal
			if (ixFirst < 0)
			{
				ixFirst = 0;
			}
			// Stops at the end of the data; nothing is filled when ixFirst is past the end.
			if (icSamplesToApp > icSamplesTotal - ixFirst)
			{
				icSamplesToApp = System.Math.Max(0, icSamplesTotal - ixFirst);
			}

			// Start out with a reasonable capacity to prevent many resizes on large signals
			oChannel.Capacity = icSamplesToApp / icCompressionMask + 128;

			// Calculate the first X-Coordonate
			double dfCurrX = ixFirst * dfSampleWidth_Units + dfXOffset_Units;

			// Loop through the samples, compressing each group into a single point
			for (int icSampleCounter = ixFirst; icSampleCounter < (ixFirst + icSamplesToApp); )
			{
				// Max and min start at 0, so each group's extremes always include zero: an
				// all-positive group yields its max, an all-negative one its min.
				double dfVal = 0.0;
				double dfMax = 0.0;
				double dfMin = 0.0;

				for (int ix = 0; (ix < icCompressionMask) && icSampleCounter < icSamplesTotal; icSampleCounter++, ix++)
				{
					double dfCurY = oInfo.GetY(icSampleCounter);

					if (dfCurY > dfMax)
						dfMax = dfCurY;
					if (dfCurY < dfMin)
						dfMin = dfCurY;
				}
				dfMin = Math.Abs(dfMin);

				if (dfMin == 0)
				{  // no negative value in sample set
					dfVal = dfMax;
				}
				else if (dfMax == 0)
				{  // no positive value in sample set
					dfVal = -dfMin;
				}
				else
				{  // there is positive and negative values in sample set
					// alternate between new negative point and new positive point
					dfVal = bMinNeg ? -dfMin : dfMax;
					bMinNeg = !bMinNeg;
				}

				// The point exactly at X = 0 (the trigger) is drawn as empty or null unless the
				// signal forces a datum there; EmptyZeroAndNegative empties every point <= 0.
				if (dfCurrX == 0.0 && oInfo.YZeroEmptyFlag != Y0EmptyFlag.Show || oInfo.YZeroEmptyFlag == Y0EmptyFlag.EmptyZeroAndNegative && dfVal <= 0.0)
				{
					if (oInfo.YZeroEmptyFlag == Y0EmptyFlag.Empty || oInfo.YZeroEmptyFlag == Y0EmptyFlag.EmptyZeroAndNegative)
					{
						oChannel.AddEmpty(dfCurrX);
					}
					else
					{
						oChannel.AddNull(dfCurrX);
					}
				}
				else
				{
					oChannel.AddXY(dfCurrX, dfVal);
				}

				// Update xAxis coordinate
				dfCurrX += icCompressionMask * dfSampleWidth_Units;
			}
		}

		public override void XAxisScrolled(PlotXAxis oAxis)
		{
			// Reloads only when the view leaves the filled window recorded by the last
			// SetPlotChannelData.
			if (oAxis.Min >= m_dFirstFilled && (oAxis.Min + oAxis.Span) <= (m_dFirstFilled + m_dSpanFilled))
			{
				// no need to reload
				return;
			}
			foreach (SignalInfo sigInfo in this.SignalInfos)
			{
				this.SetPlotChannelData(sigInfo);
			}
		}

		private double ApplyUserScaling(double dfValue, SignalInfo oInfo)
		{
			return dfValue;
		}

		/// <summary>
		/// Samples per drawn point, stepped with the visible sample count. Example: 3,000,000
		/// visible samples give 2000, about 1,500 points. Returns 1 when the sample width is
		/// unknown.
		/// </summary>
		protected int GetCompressionMask(SignalInfo oInfo)
		{
			if (m_oModel.SampleWidthInTimeDisplayUnits <= 0)
			{
				return 1;
			}
			int icTotalSampleToDraw = (int)(oInfo.XAxisInfo.XAxis.Span / m_oModel.SampleWidthInTimeDisplayUnits);
			if (icTotalSampleToDraw > 100000000) return 100000;
			if (icTotalSampleToDraw > 50000000) return 50000;
			if (icTotalSampleToDraw > 20000000) return 20000;
			if (icTotalSampleToDraw > 10000000) return 10000;
			if (icTotalSampleToDraw > 5000000) return 5000;
			if (icTotalSampleToDraw > 2000000) return 2000;
			if (icTotalSampleToDraw > 1000000) return 1000;
			if (icTotalSampleToDraw > 500000) return 500;
			if (icTotalSampleToDraw > 200000) return 200;
			if (icTotalSampleToDraw > 100000) return 100;
			if (icTotalSampleToDraw > 50000) return 50;
			if (icTotalSampleToDraw > 20000) return 20;
			if (icTotalSampleToDraw > 10000) return 10;
			return 1;
		}
	}
}
