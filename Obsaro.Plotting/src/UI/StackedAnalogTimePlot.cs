using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Obsaro.Plotting.Model;
using Obsaro.Util;

namespace Obsaro.Plotting.UI
{
	/// <summary>
	/// This control makes simple analog time plots with common time axis
	/// </summary>
	public partial class StackedAnalogTimePlot : UserControl, IOverlayChangeListener
	{
		#region Fields & Private properties
		private OverlayInfo m_oOverlayInfo;
		private int m_ixCustomColor;
		#endregion
		#region Public Properties
		/// <summary>
		/// Gets and Sets the sample period, µS
		/// </summary>
		public double SamplePeriod_µs { get; set; }

		/// <summary>
		/// Gets and Sets the pretrigger count, in samples
		/// </summary>
		public int PretriggerCount { get; set; }

		/// <summary>
		/// Gets and Sets the plot title
		/// </summary>
		public string PlotTitle
		{
			get { return signalControl1.PlotLabelTitle.Text; }
			set { signalControl1.PlotLabelTitle.Text = value; }
		}

		/// <summary>
		/// Access to the plot control
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Solvonex.Instrumentation.Plotting.Plot PlotControl
		{
			get { return signalControl1.PlotControl; }
		}
		#endregion
		#region Public Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public StackedAnalogTimePlot()
		{
			InitializeComponent();

			Dock = DockStyle.Fill;

			SamplePeriod_µs = 100.0;
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Toggles the visibility of the timebase control
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool TimebaseControlVisible
		{
			get { return signalControl1.TimebaseControlVisible; }
			set { signalControl1.TimebaseControlVisible = value; }
		}

		/// <summary>
		/// Initializes the signal control. Do once after construction and before making the first plot
		/// </summary>
		/// <param name="oOwner">The owning form</param>
		public void InitializeSignalControl(Form oOwner)
		{
			signalControl1.InitializeSignalComponent(oOwner);
			// for our purposes always hide the toolstrip
			signalControl1.ToolstripVisible = false;
			// hide the native legend
			signalControl1.LegendForm.Visible = false;
			// leave the timebase control visible for now
		}

		/// <summary>
		/// Add a list of traces to a StackedAnalogTimePlot
		/// </summary>
		/// <param name="cTraces">The traces</param>
		public void AddTraces(List<TimeTraceInfo> cTraces)
		{
			foreach (TimeTraceInfo oTrace in cTraces) {
				AddTrace(oTrace);
			}
		}

		/// <summary>
		/// Add a trace to a StackedAnalogTimePlot
		/// </summary>
		/// <param name="oTrace"></param>
		public void AddTrace(TimeTraceInfo oTrace)
		{
			    { // new scope as we are dealing with multiple datatypes
				var m = (PlotRegionAnalog)signalControl1.PlotModel.GetPlotRegion(ERegion.Analog, oTrace.RegionName, 1.0, 0.0);
				m.UnitsSymbol = oTrace.YAxisUnits;

				// Only the first trace creates the X axis and overlay, so later traces share its
				// sample count and pretrigger. After Clear() the new model has no axes, so the
				// next trace builds them again.
				if (signalControl1.PlotModel.XAxesInfos.Count == 0) {
					// create the Xaxis
					PlotModel oPlotModel = signalControl1.PlotModel;
					// Samples after the trigger are the trace length minus the pretrigger, e.g.
					// 1000 values with PretriggerCount 100 gives 900. SamplePeriod_µs and
					// PretriggerCount must be set before the first AddTrace.
					XAxisInfo oXAxisInfo = oPlotModel.AddNewXAxis(string.Empty, SamplePeriod_µs, oTrace.TraceValues.Length - PretriggerCount, PretriggerCount);

					// setup the single overlay
					m_oOverlayInfo = new OverlayInfo(null);
					m_oOverlayInfo.ID = string.Empty;
					m_oOverlayInfo.TerseID = string.Empty;
					m_oOverlayInfo.XAxisInfo = oXAxisInfo;

					// and attach it to the X
					oPlotModel.AddOverlay(m_oOverlayInfo);
					oPlotModel.MaxSampleCount = oTrace.TraceValues.Length;
				}

				var oInfo = new SignalInfo(m, oTrace.TraceName);
				oInfo.OverlayInfo = m_oOverlayInfo;
				oInfo.VisibleInNativeLegend = true;
				// Colours cycle through DefaultHotColors by modulo, so once the palette runs out
				// the first colour is reused until Clear() resets the index.
				oInfo.ColorizableSource = oTrace;

				// assign a custom color to the trace
				oTrace.CustomColor = ColorHelper.DefaultHotColors[(m_ixCustomColor++) % ColorHelper.DefaultHotColors.Length];

				PackData(oInfo, oTrace);

				m.AddSignal(oInfo, true);
			}
		}

		/// <summary>
		/// Rebuild the plot so traces added after ui construction show up
		/// </summary>
		public void RebuildPlot()
		{
			// Traces added with AddTrace only appear after this rebuild.
			signalControl1.RebuildPlot(ERebuildHints.Data, ERebuildHints.XScaling, ERebuildHints.YScaling, ERebuildHints.TimeUnits);
		}

		/// <summary>
		/// Clears the plot and recreates the plot control
		/// </summary>
		public void Clear()
		{
			signalControl1.CreateNewPlotModel(this);
			Solvonex.Instrumentation.Plotting.PlotBase pb = (Solvonex.Instrumentation.Plotting.PlotBase)signalControl1.PlotControl;
			pb.Legends[0].Visible = true;
			// The first trace after a clear gets the first palette colour again.
			m_ixCustomColor = 0;
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Packs up the data for plotting
		/// </summary>
		/// <param name="oInfo">The signal info that will hold the pack</param>
		/// <param name="oTrace">The trace data</param>
		private void PackData(SignalInfo oInfo, TimeTraceInfo oTrace)
		{
			// could just keep a reference, but for now copy contents to the oInfo
			int N = oTrace.TraceValues.Length;
			oInfo.RawData = new int[N];

			// Starting at the opposite extremes lets the first value replace both. An empty trace
			// leaves them at these extremes.
			oInfo.PlotDataMax = double.MinValue;
			oInfo.PlotDataMin = double.MaxValue;

			foreach (double d in oTrace.TraceValues) {
				// don't worry about Nans
				if (d > oInfo.PlotDataMax) {
					oInfo.PlotDataMax = d;
				}
				if (d < oInfo.PlotDataMin) {
					oInfo.PlotDataMin = d;
				}
			}

			// set the scaling so that that signal that goes furtherest from zero can be represented fully within
			// the range of Integer without having to go to a Double of belasted Fixed64x64
			oInfo.RawScale = Math.Max(Math.Abs(oInfo.PlotDataMin), Math.Abs(oInfo.PlotDataMax)) / Int32.MaxValue;
			if (oInfo.RawScale == 0.0) {
				// an all-zero trace stores as zeros with any non-zero scale
				oInfo.RawScale = 1.0 / Int32.MaxValue;
			}

			oInfo.XMin = 0.0;
			// XMax spans the whole trace and is not shifted by the pretrigger, e.g. 1000 samples
			// at 100 µs gives 100000.
			oInfo.XMax = oTrace.TraceValues.Length * SamplePeriod_µs;
			for (int i = 0; i < N; i++) {
				// RawScale maps the largest magnitude to Int32.MaxValue. For values in [-5, 2.5],
				// RawScale is 5/2147483647, so -5 stores as -2147483647.
				oInfo.RawData[i] = (int)(oTrace.TraceValues[i] / oInfo.RawScale);
			}
		}

		#endregion

		#region IOverlayChangeListener Members

		/// <summary>
		/// If the model has Overlays, notifies to this control that an overlay was added
		/// </summary>
		/// <param name="oOverlayInfo"></param>
		public void OverlayAdded(OverlayInfo oOverlayInfo)
		{
			// we have no controls to update
		}

		/// <summary>
		/// If the model has Overlays, notifies to this control that an overlay was removed
		/// </summary>
		/// <param name="oOverlayInfo"></param>
		public void OverlayRemoved(OverlayInfo oOverlayInfo)
		{
			// we have no controls to update
		}

		#endregion

	}
}
