using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Classes;
using Solvonex.Types;
using Obsaro.Plotting.UI;

namespace Obsaro.Plotting.Model
{
	/// <summary>
	/// Y-axis region for contact signals: each sample is drawn on three levels, 0, 1 and 2, with a
	/// marker channel per signal alongside the trace.
	/// </summary>
	public class PlotRegionContact : PlotRegionBase
	{
		/// <summary>
		/// Upper bound on y-axis title lines; with more distinct labels the fifth line gets " +..."
		/// appended.
		/// </summary>
		const int MAX_YAXIS_LINES = 5;

		/// <summary>
		/// One label per y level, indexed 0..2; SetCustomTickLabels reads all three, so a
		/// replacement array needs at least three entries.
		/// </summary>
		private string[] m_asStateLabels = { string.Empty, string.Empty, string.Empty };

		public PlotRegionContact(PlotModel oPlotModel) : base(ERegion.Dual, oPlotModel)
		{
			SetCustomTickLabels();
		}

		public PlotRegionContact(PlotRegionContact oRegion) : base(oRegion)
		{
			SetCustomTickLabels();
		}

		protected override void CreateCommonPlotObjects(PlotRegionBase oPlotRegion)
		{
			base.CreateCommonPlotObjects(oPlotRegion);
			// Goes through the setter so the copied labels are pushed onto the tick marks straight
			// away.
			StateLabels = ((PlotRegionContact)oPlotRegion).StateLabels;
		}

		public string[] StateLabels
		{
			get { return m_asStateLabels; }
			set
			{
				m_asStateLabels = value;
				SetCustomTickLabels();
			}
		}

		// ******************** PlotRegionContact members ******************** //

		public override bool ForceAutoYScale
		{
			// Always on; the setter is ignored because RescaleYAxis sets a fixed range.
			get { return true; }
			set { }
		}

		public override bool UseManualYScale
		{
			get { return false; }
			set { }
		}

		protected override bool AllowOrigin
		{
			get { return false; }
		}

		/// <summary>
		/// Set the 5-line maximum title for the vertical axis
		/// </summary>
		public override void MakeYAxisTitle()
		{
			ArrayList cLines = new ArrayList();

			if (UseTerseAxisLabel)
			{
				if (!string.IsNullOrWhiteSpace(AxisLabelText))
					cLines.Add(AxisLabelText.Trim());
			}
			else
			{
				// The loop stops once five distinct labels are held, so the sort applies only to
				// the labels taken, not to every visible signal.
				ArrayList cVisible = GetVisibleSignals();
				bool bCropped = false;
				foreach (SignalInfo oInfo in cVisible)
				{
					string sLabel = oInfo.AxisText.Length > 0 ? oInfo.AxisText : oInfo.SignalName;

					// no duplicates
					if (!cLines.Contains(sLabel))
					{
						if (cLines.Count >= MAX_YAXIS_LINES)
						{
							bCropped = true;
							break;
						}
						cLines.Add(sLabel);
					}
				}
				// Sorting happens before the crop mark is added, so " +..." always lands on the
				// last line after sorting.
				cLines.Sort();
				if (bCropped)
					cLines[MAX_YAXIS_LINES - 1] = ((string)cLines[MAX_YAXIS_LINES - 1]) + " +...";
			}
			m_oLabel.TextLines = (string[])cLines.ToArray(typeof(string));
		}

		protected override PlotChannelBase CreateNewChannel(SignalInfo oInfo)
		{
			PlotChannelDifferential oChannel = new PlotChannelDifferential();
			oChannel.Fill.Visible = false;
			oChannel.Trace.Thickness = PlotModel.PlotPreferences.PlotLineThickness;
			((SignalInfoContact)oInfo).CreateMarkerChannel(m_oYAxis);
			return oChannel;
		}

		public override void AddRegionToPlot(SignalControl oSignalControl)
		{
			base.AddRegionToPlot(oSignalControl);

			foreach (SignalInfoContact oSC in m_cSignalInfo)
			{
				// AddRegionToPlot can run more than once; this check keeps a marker channel from
				// being added twice.
				if (!m_oPlotControl.Channels.Contains(oSC.MarkerChannel))
				{
					oSC.MarkerChannel.YAxisName = m_oYAxis.Name;
					m_oPlotControl.Channels.Add(oSC.MarkerChannel);
				}
			}
		}

		public override void XAxisSpanChanged(double dfNewSpan)
		{
			foreach (SignalInfoContact oSC in m_cSignalInfo)
			{
				if (oSC.MarkerChannel != null)
					oSC.MarkerChannel.Markers.Visible = dfNewSpan <= 150.0 * m_oModel.SampleWidthInTimeDisplayUnits;
			}
		}

		public override void RescaleYAxis()
		{
			// Fixed range -0.1 to 2.1 around levels 0..2, so the top and bottom traces are not
			// drawn on the frame.
			m_oYAxis.Min = -0.1;
			m_oYAxis.Span = 2.2;
			m_oYAxis.GridLines.Minor.Visible = false;
		}

		public override void SetRegionVisible(bool bShow)
		{
			base.SetRegionVisible(bShow);
			foreach (SignalInfoContact oInfo in SignalInfos)
				oInfo.MarkerChannel.Visible = oInfo.TraceVisible && bShow;
		}

		public override void SetPlotChannelData(SignalInfo oInfo)
		{
			PlotChannelBase oPlotChannel = oInfo.PlotChannel;
			PlotChannelTraceXY oMarkerChannel = ((SignalInfoContact)oInfo).MarkerChannel;

			oPlotChannel.Clear();
			oMarkerChannel.Clear();
			int ixLen = oInfo.DataLength;

			// One step of x per sample; x starts before zero by the number of pretrigger samples,
			// e.g. 100 pretrigger samples at width 0.5 give -50.
			double dfSampleWidthUnits = m_oModel.SampleWidthInTimeDisplayUnits;

			double dfUnits = -oInfo.XAxisInfo.PretriggerCount * dfSampleWidthUnits;
			// Transient steps inside a sample are offset by this half-width so several points can
			// share one sample slot.
			double dfHalfSampleWidth = oInfo.XAxisInfo.SamplePeriod * 1e-15 / 2.0;
			// Note: intentionally not adjusting for whether the x-axis min/max are valid & reasonable, even in the case of the last valid index

			int[] aiData = ((SignalInfoContact)oInfo).DisambiguatedData;
			for (int ix = 0; ix < ixLen; ix++)
			{
				// The raw value is read as a bit mask (bits 1, 2 and 4); the plotted level comes
				// from the disambiguated data halved.
				int ixSample = oInfo.RawData[ix];

				// old analog digital or state digital -- these only have one bit at a time with no transients
				if (ixSample == 0 || ixSample == 1 || ixSample == 2 || ixSample == 4)
				{
					// Integer division: disambiguated values 0..5 map to levels 0, 0, 1, 1, 2, 2.
					oPlotChannel.AddXY(dfUnits, aiData[ix] / 2);
					oMarkerChannel.AddXY(dfUnits, aiData[ix] / 2);

					// add 00/01 transient
					if (ix < ixLen - 1)
						if (ixSample == 4 && (oInfo.RawData[ix + 1] & 4) == 0)
							oPlotChannel.AddXY(dfUnits + dfHalfSampleWidth, aiData[ix + 1] / 2);
				}
				//  Contact type signals have at least two bits on & therefore must have at least one transient
				else 
				{
					// assumes that ix = ixLen case doesn't occur
					int ixNext = ix + 1;
					// for the last index, we want AddXY to compilete the transient for the last index and plot a flat line the rest
					if (ix == ixLen - 1)
						ixNext--;
					// On the last sample ixNext equals ix, so the transient ends at the current
					// level and the line stays flat.
					int iCurrRaw = aiData[ix] / 2;
					int iNextRaw = aiData[ixNext] / 2;

					// The beginning transient point is put half a sample before the sample time.
					double dfTransientX = dfUnits - dfHalfSampleWidth;

					// add beginning transient
					oPlotChannel.AddXY(dfTransientX, iCurrRaw);
					oMarkerChannel.AddXY(dfTransientX, iCurrRaw);

					int ixLeft = iCurrRaw;
					// ixLeft holds the last level drawn, so the closing step below is added only
					// when it differs from the next level.
					dfTransientX += dfHalfSampleWidth;

					// add left contact close transient, if necessary
					if ((ixSample & 1) != 0 && iCurrRaw != 0 && iNextRaw != 0)
					{
						oPlotChannel.AddXY(dfTransientX, 0.0);
						oMarkerChannel.AddXY(dfTransientX, 0.0);
						ixLeft = 0;
						dfTransientX += dfHalfSampleWidth;
					}

					// add change in state open transient, if necessary
					if ((ixSample & 2) != 0 && iCurrRaw != 1 && iNextRaw != 1)
					{
						// This step goes on the trace only, not the marker channel, so no marker
						// is placed on level 1 transients.
						oPlotChannel.AddXY(dfTransientX, 1.0);
						ixLeft = 1;
						dfTransientX += dfHalfSampleWidth;
					}

					// add first transition open transient, if necessary
					if ((ixSample & 4) != 0 && iCurrRaw != 2 && iNextRaw != 2)
					{
						oPlotChannel.AddXY(dfTransientX, 2.0);
						oMarkerChannel.AddXY(dfTransientX, 2.0);
						ixLeft = 2;
						dfTransientX += dfHalfSampleWidth;
					}

					// add second transition close transient, if necessary
					if (ixLeft != iNextRaw)
					{
						oPlotChannel.AddXY(dfTransientX, iNextRaw);
						oMarkerChannel.AddXY(dfTransientX, iNextRaw);
					}
				}
				dfUnits += dfSampleWidthUnits;
			}

			// Add final nulls
			oPlotChannel.AddNull(dfUnits);
			oMarkerChannel.AddNull(dfUnits);
		}

		void SetCustomTickLabels()
		{
			// Ticks are fixed at 0, 1 and 2 with the state label text instead of numbers.
			ScaleDisplayLinear oScaleDisplay = m_oYAxis.ScaleDisplay;
			oScaleDisplay.GeneratorStyle = ScaleGeneratorStyle.Custom;
			oScaleDisplay.TickList.Clear();
			for (int ix = 0; ix < 3; ix++)
			{
				ScaleTickMajor oTick = oScaleDisplay.AddTickMajor(ix, true);
				oTick.Font = Obsaro.Preferences.StylePreferences.PlotAxisTicksFont;
				oTick.Text = m_asStateLabels[ix];
			}
		}

		public override void ClearMarkers()
		{
			foreach (SignalInfoContact oInfo in m_cSignalInfo)
				oInfo.MarkerChannel.Markers.Visible = false;
		}
	}
}
