#region Using directives

using System;
using System.Collections;

using Obsaro.Plotting.UI;
using Solvonex.Classes;

using System.Collections.Generic;
using System.Linq;
#endregion

namespace Obsaro.Plotting.Model
{
	/// <summary>
	/// Enhancements to the PlotRegionMotion class from the Plotting assembly for Motion signals.
	/// </summary>
	public class PlotRegionMotion : PlotRegionBase
	{
		/// <summary>
		/// Defined here but never read by this class.
		/// </summary>
		private const double    E6 = 1000000.0;
        /// <summary>
        /// Caps the Y axis title at five signal lines so the axis text is not squeezed.
        /// </summary>
        private const int MAX_YAXIS_LINES = 5;

        private bool	m_bIsLinear = false;

		#region Properties

		/// <summary>
		/// True if all our data points are uniformly spaced in X, in which 
		/// case we can compute X values on the fly instead of storing them.
		/// </summary>
		public bool IsLinear
		{
			get { return m_bIsLinear; }
			set { m_bIsLinear  = value; }
		}

		#endregion		

		#region Constructors

		/// <summary>
		/// Creates a region of the given type for the parent plot model.
		/// </summary>
		/// <param name="oPlotModel">the parent PlotModel</param>
		/// <param name="eRegion">enum giving the desired region type (e.g. raw I or raw V)</param>
		public PlotRegionMotion(PlotModel oPlotModel, ERegion eRegion) 
			: base(eRegion, oPlotModel)
		{

		}

		/// <summary>
		/// Copy constructor. Call it to create another instance of a given PlotRegion for
		/// use as an Overlay, or for some other purpose.
		/// </summary>
		/// <param name="oPlotRegion">the instance to copy.</param>
		public PlotRegionMotion(PlotRegionMotion oPlotRegion) : base(oPlotRegion)
		{
		}

		#endregion 

		#region Utility

		/// <summary>
		/// Overridden to build the title from the visible signals, limited to a few lines.
		/// </summary>
		public override void MakeYAxisTitle()
		{
            List<string> titles = new List<string>();
            if (UseTerseAxisLabel)
            {
                // Only display axis label if text is non-empty.
                if (!String.IsNullOrWhiteSpace(AxisLabelText))
                {
                    titles.Add(AxisLabelText.Trim());
                }
            }
            else
            {
                //Only display visible traces, skip duplicates and limit to 5
                //to avoid squishing the Y Axis.
                ArrayList visibleSignals = GetVisibleSignals();

                // Set when a sixth distinct label turns up, so the last kept line can be marked as
                // cut.
                bool bDisplayCut = false;
                foreach (SignalInfo oInfo in visibleSignals)
                {
                    // Falls back to the signal name when the signal has no axis text.
                    string sSignalLabelText = (oInfo.AxisText.Length > 0) ? oInfo.AxisText : oInfo.SignalName;

                    // Duplicates are skipped before the limit check, so repeated labels never
                    // count toward the five lines.
                    if (!titles.Contains(sSignalLabelText))
                    {
                        if (titles.Count >= MAX_YAXIS_LINES)
                        {
                            bDisplayCut = true;
                            break;
                        }

                        titles.Add(sSignalLabelText);
                    }
                }
                // Sorting happens after truncation, so the kept labels are the first five distinct
                // ones in signal order, shown alphabetically.
                titles.Sort();

                if (bDisplayCut)
                {
                    // Only reached with exactly five titles, so the marker lands on the last
                    // sorted line.
                    titles[MAX_YAXIS_LINES - 1] += " +...";
                }

            }
            // Add the units symbol on its own.
            if (!String.IsNullOrEmpty(m_sUnitsSymbol))
            {
                // Units go on a separate last line, after the sort, so they always stay at the
                // bottom.
                titles.Add(m_sUnitsSymbol);
            }

            m_oLabel.TextLines = titles.ToArray();
        }

        #endregion

        /// <summary>
        /// Overridden to provide a PlotChannelTrace for use as a step or point plot.
        /// </summary>
        /// <param name="oInfo"></param>
        protected override PlotChannelBase CreateNewChannel(SignalInfo oInfo)
        {
            PlotChannelTrace oTrace = new PlotChannelTrace();
            oTrace.Trace.Thickness = PlotModel.PlotPreferences.PlotLineThickness;
            return oTrace;
        }

		/// <summary>
		/// Override behavior to not include NaN's in the scale computation, and to default to a constant
		/// span of 1 unit if the signal is all zeros.
		/// </summary>
		public override void RescaleYAxis()
		{
			// With no signals the axis keeps whatever range it had.
			if(m_cSignalInfo.Count<1)
				return;
				
			//check for manual range set requests
			if(m_bUseManualYScale)
				return;

			// calculate an appropriate scale based on the info and traces we're displaying.
			double rMin = double.MaxValue;
			// Starting at the extremes lets the first counted signal set both bounds; if every
			// signal is skipped they stay untouched.
			double rMax = double.MinValue;
			foreach(SignalInfo oInfo in m_cSignalInfo)
			{
				// When autoscaling to visible signals only, hidden traces do not widen the range.
				if(AutoScaleVisibleSignals && !oInfo.TraceVisible)
					continue;
		
				double val = oInfo.PlotDataMin;
				if(val < rMin)
					rMin = val;

				val = oInfo.PlotDataMax;
				if(val > rMax)
					rMax = val;
			}

			// Fix NaNs issue.
			if(rMax == double.MinValue)
				rMax = 1.00001;
			// Untouched bounds mean no signal was counted, so a default range of about -0.0001 to
			// 1.00001 is used instead.
			if(rMin == double.MaxValue)
				rMin = -0.0001;

			// Fix "all data zero" problem.
			if(rMax - rMin < 1.0)
			{
				// Any span under 1 is widened by 0.1 each side; an all-zero signal gives -0.1 to
				// 0.1, a span of 0.2.
				rMax += 0.1;
				rMin -= 0.1;
			}

			// Span is set before Min; both are derived from the same rMin and rMax.
			m_oYAxis.Span = rMax - rMin;
			m_oYAxis.Min = rMin;
		}

		/// <summary>
		/// Copies from existing data to the PlotChannel of the given signal, using the supplied
		/// unit conversion factors and (default) sampling width.
		/// </summary>
		/// <param name="oInfo">Motion signal to copy</param>
		public override void SetPlotChannelData(SignalInfo oInfo)
		{
			PlotChannelBase oChannel = oInfo.PlotChannel;
			// Clearing first keeps stale points from a previous load out of the rebuilt trace.
			oChannel.Clear();

			int iDataSz = oInfo.DataLength;
			
			// All points are spaced by the model's sample width, not by any per-signal X values.
			double dfWidthSec = m_oModel.SampleWidthInTimeDisplayUnits;

			// Preallocates room for every sample plus some slack so adding points does not keep
			// growing the channel.
			oChannel.Capacity = iDataSz + 128;

			// Build the trace, sample by sample rather than using PlotChannel.Load() to
			// be able to handle (indeed, exploit!) arbitrary X values for the data points.
			double dfScale = oInfo.RawScale;
			double dfOffset = oInfo.RawOffset;
			// X starts negative by the pretrigger sample count, so the first post-trigger sample
			// lands at X = 0; e.g. 100 pretrigger samples at 0.001 s start at -0.1.
			double dfX = -((double)oInfo.XAxisInfo.PretriggerCount) * dfWidthSec;
			for (int i = 0; i < iDataSz; i++)
			{
				// Raw sample mapped linearly to plot units with the signal's scale and offset.
				double dfY = oInfo.RawData[i] * dfScale + dfOffset;

                // Zero values are plotted, left empty or nulled depending on the signal's flag.
                if (dfY != 0 || oInfo.YZeroEmptyFlag == Y0EmptyFlag.Show)
                    oChannel.AddXY(dfX, dfY);
                else if (oInfo.YZeroEmptyFlag == Y0EmptyFlag.Empty)
                    oChannel.AddEmpty(dfY);
                else
                    oChannel.AddNull(dfY);

				// X always advances, even for empty or null points, so later samples keep their
				// time positions.
				dfX += dfWidthSec;
			}
		}
    }
}
