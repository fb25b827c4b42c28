using System;
using Solvonex.Classes;

namespace Obsaro.Plotting.Model
{
	public class PlotRegionAnalogXY : PlotRegionAnalog
	{
		public PlotRegionAnalogXY(PlotModel oModel)
			: this(oModel, ERegion.AnalogXY)
		{
		}

		public PlotRegionAnalogXY(PlotRegionAnalogXY oRegion)
			: base(oRegion)
		{
		}

		public PlotRegionAnalogXY(PlotModel oModel, ERegion eRegion)
			: base(oModel, eRegion)
		{
		}

		protected override void CreateCommonPlotObjects(PlotRegionBase oPlotRegion)
		{
			base.CreateCommonPlotObjects(oPlotRegion);

			this.AxisScaleType = oPlotRegion.AxisScaleType;

			this.YAxis.Title.TextLayout.AlignmentHorizontal.Style = oPlotRegion.YAxis.Title.TextLayout.AlignmentHorizontal.Style;
			this.YAxis.ScaleDisplay.TextFormatting = oPlotRegion.YAxis.ScaleDisplay.TextFormatting;
			this.YAxis.ScaleDisplay.GeneratorAuto.MinorCount = oPlotRegion.YAxis.ScaleDisplay.GeneratorAuto.MinorCount;
			this.YAxis.ScaleDisplay.TickMinor.Length = oPlotRegion.YAxis.ScaleDisplay.TickMinor.Length;

			// The source region must be an XY region, or the cast throws.
			PlotRegionAnalogXY oY = (PlotRegionAnalogXY)oPlotRegion;
			this.FormatString = oY.FormatString;
		}

		/// <summary>
		/// Fills the signals plot channel data
		/// </summary>
		public override void SetPlotChannelData(SignalInfo oInfo)
		{
			int nStart			= -1;
			int nLength			= -1;
			PlotChannelBase oPlotChannel = oInfo.PlotChannel;
			oPlotChannel.Clear();

			SignalInfoXY oXYInfo = (SignalInfoXY)oInfo;
			bool bXArray = oXYInfo.SampleXValues!=null;
			double dfWidth = ((SignalInfoXY)oInfo).SampleWidth;
			double dfPretrigger = -oInfo.XAxisInfo.PretriggerCount * dfWidth;

			int nMask = GetCompressionMask(oInfo);
			int nCount = oInfo.DataLength;
			if (nCount == 0)
				return;

			if (oXYInfo.IsFixedWidthX)
			{
				double dfSpan = oInfo.XAxisInfo.XAxis.Span;
				// Three spans are filled on each side of the visible range, seven in all. Example:
				// Min 10, Span 2, no pretrigger gives first 4 and span 14.
				m_dFirstFilled = oInfo.XAxisInfo.XAxis.Min - 3.0 * dfSpan;
				m_dSpanFilled = 7.0 * dfSpan;

				nStart = (int)Math.Floor((m_dFirstFilled - dfPretrigger) / dfWidth);
				nLength = (int)Math.Ceiling(m_dSpanFilled / dfWidth);

				// Clamping keeps the range inside the sample array.
				if (nStart < 0)
					nStart = 0;
				if (nLength > nCount - nStart)
					nLength = nCount - nStart;
				if (nLength < 0)
					nLength = 0;
			}
			else if (oXYInfo.IsDescendingX)
			{
				nStart = FindLastXIndexBeforeXValueDescending(oXYInfo.SampleXValues, oInfo.XMax);
				nLength = FindFirstXIndexAfterXValueDescending(oXYInfo.SampleXValues, oInfo.XMin) - nStart;
			}
			else
			{
				nStart = FindLastXIndexBeforeXValue(oXYInfo.SampleXValues, oInfo.XMin);
				nLength = FindFirstXIndexAfterXValue(oXYInfo.SampleXValues, oInfo.XMax) - nStart;
			}
			// Example: 10000 samples with mask 8 gives 1250 + 128 = 1378.
			oPlotChannel.Capacity = nLength / nMask + 128;

			//fill whole viewing area with data
			double dfX = nStart * dfWidth + dfPretrigger;
			// Starts at zero, so the first group is compared against zero.
			double dfYPrev = 0;
			for (int i = nStart; i < nStart + nLength; )
			{
				double dfYMin		= double.MaxValue;
				double dfYMax		= double.MinValue;
				double dfXValue		= 0;

				//find min and max values of y within mask
				for (int nMaskPos = 0; nMaskPos < nMask && i < nCount; ++i, ++nMaskPos)
				{
					double dfY;
					dfY = oInfo.GetY(i);
					if (dfY > dfYMax)
						dfYMax = dfY;
					if (dfY < dfYMin)
						dfYMin = dfY;
					// With an X array the group takes the x of its last sample. Otherwise it takes
					// the group's computed start x.
					dfXValue = (bXArray) ? oXYInfo.SampleXValues[i] : dfX;
				}
				double dfYPrevMax;
				double dfYPrevMin;
				// A group lying wholly at or below the previous drawn value collapses to its
				// minimum, and one wholly at or above it collapses to its maximum. Only groups
				// that straddle the previous value keep both points.
				dfYPrevMax = Math.Max(Math.Max(dfYPrev, dfYMin), dfYMax);
				dfYPrevMin = Math.Min(Math.Min(dfYPrev, dfYMin), dfYMax);

				if (dfYPrevMax <= dfYPrev)
				{
					dfYMin = dfYMax = dfYPrevMin;
				}
				else if (dfYPrevMin >= dfYPrev)
					dfYMin = dfYMax = dfYPrevMax;

				// && binds tighter than ||, so a group counts as zero when either bound is zero,
				// unless the flag is Show.
				if (dfYMin != 0 && dfYMax != 0 || oInfo.YZeroEmptyFlag == Y0EmptyFlag.Show)
				{
					oPlotChannel.AddXY(dfXValue, dfYMin);
					if (dfYMin != dfYMax)
					{
						oPlotChannel.AddXY(dfXValue, dfYMax);
						dfYPrev = dfYMax;
					}
					else
					{
						dfYPrev = dfYMin;
					}
				}
				else
				{
					//if a region is zero
					if (oInfo.YZeroEmptyFlag == Y0EmptyFlag.Empty)
						oPlotChannel.AddEmpty(dfXValue);
					else
						oPlotChannel.AddNull(dfXValue); //add null to cause a gap in the data
				}
				dfX += nMask * dfWidth;
			}
		}

		protected override PlotChannelBase CreateNewChannel(SignalInfo oInfo)
		{
			PlotChannelTraceXY oNewChannel = new PlotChannelTraceXY();
			oNewChannel.Trace.Thickness = PlotModel.PlotPreferences.PlotLineThickness;
			oNewChannel.Trace.Visible = true;
			oNewChannel.Markers.Visible = false;
			return oNewChannel;
		}

		private double ApplyUserScaling(double dfValue, SignalInfo oInfo)
		{
			return (dfValue);

		}

		/// <summary>
		/// Given an increase sorted array of values, find the point in the array
		/// just before the first value not less than the target.
		/// </summary>
		private int FindLastXIndexBeforeXValue(double[] adfXValues, double dfTarget)
		{
			int i = 0;
			for (; i < adfXValues.Length; i++)
				if (dfTarget <= adfXValues[i])
					break;
			// If no value reaches the target, this is the last index.
			return Math.Max(0, i-1);		//return the one prior to the found value
		}
		private int FindFirstXIndexAfterXValue(double[] adfXValues, double dfTarget)
		{
			int i = 0;
			for (; i < adfXValues.Length; i++)
				if (dfTarget < adfXValues[i])
					break;
			// Returns Length when no value is above the target.
			return i;		//return the first one after the target
		}		
		private int FindLastXIndexBeforeXValueDescending(double[] adfXValues, double dfTarget)
		{
			int i = 0;
			for (; i < adfXValues.Length; i++)
				if (dfTarget >= adfXValues[i])
					break;
			return Math.Max(0, i-1);		//return the one prior to the found value
		}
		private int FindFirstXIndexAfterXValueDescending(double[] adfXValues, double dfTarget)
		{
			int i = 0;
			for (; i < adfXValues.Length; i++)
				if (dfTarget > adfXValues[i])
					break;
			return i;		//return the one at the target
		}		

	}
}
