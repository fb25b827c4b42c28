using System;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Classes;
using Obsaro.Plotting.UI;

namespace Obsaro.Plotting.Model
{
	/// <summary>
	/// Per-signal data and display state: raw samples with their scaling, visibility, colour source
	/// and search helpers.
	/// </summary>
	public class SignalInfo
	{
		public event EventHandler VisibleChanged;

		#region Private and protected data members
		// reference back to our plot region
		private PlotRegionBase m_oPlotRegion;

		// reference to overlay information, null if this is a device signal
		private OverlayInfo m_oOverlayInfo;

		// object that is the source for our data
		private object m_oDataObject;

		// object that is the source for our name and color
		private Obsaro.Interfaces.IColorizable m_oColorizable;
		
		private bool m_bTraceVisible = true;

		private string m_sAxisText = string.Empty;

		// data as read from file
		private int[] m_aiRawData;

		// data scaling factors
		private double m_dfRawScale;
		private double m_dfRawOffset;

		// data scaling and offset param
		private int m_iRawDataMin;
		private int m_iRawDataMax;

		// minimum and maximum plot data for autoscale
		private double m_dfPlotDataMin;
		private double m_dfPlotDataMax;

		// first and last data time (or freq) if overlaid, position relative to event cusors;
		// if not overlaid, defaulted to start of data and end of data
		// Projection Object will have to be modified to set XMin and XMax values, and to use them.
		private double m_dfXMin;
		private double m_dfXMax;

		private string m_sSignalName;
		private bool m_bVisibleInNativeLegend = true;

		// PlotChannel object for this signal
		protected PlotChannelBase m_oPlotChannel;

		#endregion

		#region Constructors

			public SignalInfo(PlotRegionBase oPR, string sChannelID, string sChannelLabel)
			: this(oPR, sChannelLabel.Length > 0 ? sChannelLabel : sChannelID)
        {
        }

		public SignalInfo(PlotRegionBase oPR, string sSignalName)
		{
			m_oPlotRegion = oPR;
			m_sSignalName = sSignalName;
		}

		#endregion

		#region Public Properties

		public PlotModel PlotModel
		{
			get { return m_oPlotRegion.PlotModel; }
		}

		public OverlayInfo OverlayInfo
		{
			get { return m_oOverlayInfo; }
			set { m_oOverlayInfo = value; }
		}

		public PlotRegionBase PlotRegion
		{
			get { return m_oPlotRegion; }
			set { m_oPlotRegion = value; }
		}

		public PlotChannelBase PlotChannel
		{
			get { return m_oPlotChannel; }
			set { m_oPlotChannel = value; }
		}

		public object DataSource
		{
			get { return m_oDataObject; }
			set { m_oDataObject = value; }
		}

		public object Tag { get; set; }

		[Obsolete]
		public int RawDataMin
		{
			get { return m_iRawDataMin; }
			set { m_iRawDataMin = value; }
		}

		[Obsolete]
		public int RawDataMax
		{
			get { return m_iRawDataMax; }
			set { m_iRawDataMax = value; }
		}

		public double PlotDataMin
		{
			get { return m_dfPlotDataMin; }
			set { m_dfPlotDataMin = value; }
		}

		public double PlotDataMax
		{
			get { return m_dfPlotDataMax; }
			set { m_dfPlotDataMax = value; }
		}

		public double XMin
		{
			get { return m_dfXMin; }
			set { m_dfXMin = value; }
		}

		public double XMax
		{
			get { return m_dfXMax; }
			set { m_dfXMax = value; }
		}

		public int DataLength
		{ get { return m_aiRawData.Length; } }

		public int[] RawData
		{
			get { return m_aiRawData; }
			set { m_aiRawData = value; }
		}

		public double RawScale
		{
			get { return m_dfRawScale; }
			set { m_dfRawScale = value; }
		}

		public double RawOffset
		{
			get { return m_dfRawOffset; }
			set { m_dfRawOffset = value; }
		}

		public string SignalName
		{
			get { return m_sSignalName; }
			set { m_sSignalName = value; }
		}

		public string AxisText
		{
			get { return m_sAxisText; }
			set { m_sAxisText = value; }
		}

		public bool IsAnalogSignal
		{
			get { return m_oPlotRegion is PlotRegionAnalog; }
		}

		public bool IsStateSignal
		{
			get { return m_oPlotRegion is PlotRegionState; }
		}

		public bool IsContactSignal
		{
			get { return m_oPlotRegion is PlotRegionContact; }
		}

		public bool IsVelocitySignal
		{
			get { return m_oPlotRegion is PlotRegionVelocity; }
		}

		public bool IsMotionSignal
		{
			get { return m_oPlotRegion is PlotRegionMotion && !IsVelocitySignal; }
		}

		public bool IsDigitalSignal
		{
			get { return m_oPlotRegion is PlotRegionDigital && !IsStateSignal; }
		}

		public bool IsRotary
		{
			// True only for motion regions whose IsLinear is not set.
			get { return m_oPlotRegion is PlotRegionMotion && !((PlotRegionMotion)m_oPlotRegion).IsLinear; }
		}

		public bool IsDigitalXYSignal
		{
			get { return m_oPlotRegion is PlotRegionDigitalXY; }
		}

		public Y0EmptyFlag YZeroEmptyFlag { get; set; }
		/// <summary>
		/// The DataSource to retrieve color and color name data from
		/// </summary>
		public Obsaro.Interfaces.IColorizable ColorizableSource
		{
			get
			{
				return m_oColorizable;
			}
			set
			{
				// The old source is unhooked only when null is assigned; replacing one source with
				// another leaves the old handler attached.
				if (value == null && m_oColorizable != null)
				{
					m_oColorizable.DisplayColorChanged -= new Obsaro.Interfaces.ColorChangedEventHandler(colorSource_ColorChanged);
				}
				m_oColorizable = value;
				if (m_oColorizable != null)
				{
					m_oColorizable.DisplayColorChanged += new Obsaro.Interfaces.ColorChangedEventHandler(colorSource_ColorChanged);
				}
			}
		}


		/// <summary>
		/// Means "display" (that user hasn't toggled off), not "is visible" (currently in the visible x-region)
		/// </summary>
		public virtual bool TraceVisible
		{
			get { return m_bTraceVisible; }
			set
			{
				bool bValueChanged = m_bTraceVisible != value;
				m_bTraceVisible = value;

				if (m_oPlotChannel != null) // e.g. Analytic traces don't create a plot channel for us
				{
					m_oPlotChannel.Visible = value;
					// A hidden trace is always left out of the legend; a shown one follows
					// VisibleInNativeLegend.
					m_oPlotChannel.VisibleInLegend = value ? m_bVisibleInNativeLegend : false;
				}

				// update displayed trace list on the y-axis label
				m_oPlotRegion.MakeYAxisTitle();
				// Autoscale runs again so the y range fits only the traces that are still visible.
				if (m_oPlotRegion.ForceAutoYScale && m_oPlotRegion.AutoScaleVisibleSignals)
					m_oPlotRegion.RescaleYAxis();

				// notify subscribers that we've changed
				if (bValueChanged && VisibleChanged != null)
					VisibleChanged(this, new EventArgs());
			}
		}

		public XAxisInfo XAxisInfo
		{
			// overlay info has a separate XAxisInfo
			get
			{
				if (m_oOverlayInfo != null)
					return m_oOverlayInfo.XAxisInfo;
				// event info uses the model object's XAxisInfo
					return m_oPlotRegion.PlotModel.XAxesInfos[0];
			}
		}

		// no point in setting false if part of the region's default naming
		public bool VisibleInNativeLegend
		{
			get { return m_bVisibleInNativeLegend; }
			set
			{
				m_bVisibleInNativeLegend = value;
				// The stored value is kept while the channel is hidden and applied by TraceVisible
				// when it is shown.
				if (m_oPlotChannel != null && m_oPlotChannel.Visible)
					m_oPlotChannel.VisibleInLegend = value;
			}
		}

		#endregion

		#region Public methods

		public virtual void SetSignalColor(Color oNewColor)
		{
			ColorizableSource.CustomColor = oNewColor;
			ColorizableSource.UseCustomColor = true;
			SignalControl oSC = PlotRegion.SignalControl;
			Obsaro.UI.Shared.MainFormBase oMainForm = oSC.TopLevelControl as Obsaro.UI.Shared.MainFormBase;
			if (oMainForm != null)
				oMainForm.Dispatcher.NotifyModelChanged(false);
			oSC.Focus();
			oSC.NotifyTraceVisibilityChanged();
		}

		/// <summary>
		/// Returns the last index before the scaled value changes sign relative to dfThreshold,
		/// searching from the sample next to the start. If the edge is reached with no crossing,
		/// the result is the first or last sample.
		/// </summary>
		public int FindLevelCrossing(double dfThreshold, int ixStartingSample, bool bRight)
		{
			// determine direction based on the search side
			int ixDirection = bRight ? 1 : -1;
			int ixPosition = ixStartingSample + ixDirection;

			int ixCurrentSign = 0;

			// special case first iteration

			if (ixPosition >= 0 && ixPosition < DataLength)
				ixCurrentSign = GetSign(ixPosition, dfThreshold);

			// do either until we're done or cross below the threshold
			while (ixPosition >= 0 && ixPosition < DataLength)
			{
				int ixSign = GetSign(ixPosition, dfThreshold);

				// crossing
				if (ixSign != ixCurrentSign)
				{
					// Moving on past a sample that equals the threshold means the step back below
					// still lands on it.
					if (ixSign == 0) // handle starting on a zero crossing properly - no partial sign change
						ixPosition += ixDirection;
					break;
				}
				else // no crossing
					ixPosition += ixDirection;
			}

			// move BACK one index so that we don't go BEYOND the event 
			// this is OK because there will be equal or greater sign changes
			ixPosition -= ixDirection;

			return ixPosition;
		}

		private int GetSign(int ixSample, double dfThreshold)
		{
			// Rounding to 3 decimals stops float noise from making false crossings near the
			// threshold.
			return Math.Sign(Math.Round(GetY(ixSample), 3) - dfThreshold);
		}

		/// <summary>
		/// Locate the local minimum from a starting point in the trace
		/// </summary>
		/// <param name="ixStartingSample">The index of the sample to start searching at</param>
		/// <param name="bRight">True to search the samples right of the start, false to search those left of it</param>
		/// <returns>The index in the trace data buffer of the local minimum</returns>
		public int FindMinFrom(int ixStartingSample, bool bRight)
		{
			int iMinValue = int.MaxValue;
			int ixMin = ixStartingSample; // assume we start at a min point
			int ixLast = bRight ? DataLength - 1 : ixStartingSample;
			int ixFirst = bRight ? ixStartingSample + 1 : 0;

			for (int ix = ixFirst; ix <= ixLast; ++ix)
			{
				int iVal = m_aiRawData[ix];
				if (iVal < iMinValue)
				{
					// Strict comparisons mean flat-bottomed dips are never picked.
					if (ix == 0 || iVal < m_aiRawData[ix - 1])
					{
						if (ix == ixLast || iVal < m_aiRawData[ix + 1])
						{
							ixMin = ix;
							iMinValue = iVal;
						}
					}
				}
			}
			return ixMin;
		}

		/// <summary>
		/// Locate the local maximum from a starting point in the trace
		/// </summary>
		/// <param name="ixStartingSample">The index of the sample to start searching at</param>
		/// <param name="bRight">True to search the samples right of the start, false to search those left of it</param>
		/// <returns>The index in the trace data buffer of the local maximum</returns>
		public int FindMaxFrom(int ixStartingSample, bool bRight)
		{
			int iMaxValue = int.MinValue;
			int ixMax = ixStartingSample; // assume we start at a max point
			int ixFirst = bRight ? ixStartingSample + 1 : 0;
			int ixLen = bRight ? DataLength : ixStartingSample;

			// iterate left or right
			for (int ix = ixFirst; ix < ixLen; ++ix)
			{
				int iVal = m_aiRawData[ix];

				// can never be a max if less than current max
				if (iVal > iMaxValue)
				{
					if (ix == 0 || iVal > m_aiRawData[ix - 1])
					{
						if (ix == DataLength - 1 || iVal > m_aiRawData[ix + 1])
						{
							ixMax = ix;
							iMaxValue = iVal;
						}
					}
				}
			}
			return ixMax;
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Respond to a trace color or color name been altered
		/// </summary>
		/// <param name="oSource">The object whose color or color name data has changed</param>
		/// <param name="oNewColor">The new color to be used for trace and legend label</param>
		protected virtual void colorSource_ColorChanged(Obsaro.Interfaces.IColorizable oSource, Color oNewColor)
		{
			if (m_oPlotChannel != null) // e.g. analytic traces don't usually create plot channels
			{
				m_oPlotChannel.Color = oNewColor;
				m_oPlotRegion.LegendGroup.SetTraceItemColor(this, oNewColor);
				if (m_oPlotRegion.SignalControl.CursorReadoutsForm != null)
					m_oPlotRegion.SignalControl.CursorReadoutsForm.SetTraceItemColor(this, oNewColor);
			}
		}
		#endregion

		#region Virtual (abstract) members

		/// <summary>
		/// Gets the scaled data point at any given time index into the trace data.
		/// </summary>
		/// <param name="ixSample">The index of the sample for which to get a determine the (scaled) Y value</param>
		/// <returns>The scaled Y-value of the specified (x-axis) trace data index.</returns>
		public virtual double GetY(int ixSample)
		{
			if (ixSample < 0 || ixSample >= m_aiRawData.Length)
				return double.NaN;
			// Linear scaling, e.g. raw 200 with scale 0.01 and offset -1 gives 1.0.
			return m_aiRawData[ixSample] * m_dfRawScale + m_dfRawOffset;
		}

		/// <summary>
		/// Gets the scaled data for the given cursor time
		/// </summary>
		/// <param name="oCursor">The data cursor whose position selects the sample to read</param>
		/// <returns>A double with the Y data scaled as per RawScale and RawOffset</returns>
		public virtual double GetYAtCursor(Obsaro.Plotting.UI.DataCursor oCursor)
		{
			int ixSample = XAxisInfo.GetSampleIndexFromDataCursor(oCursor);
			return GetY(ixSample);
		}

		#endregion
	}
}
