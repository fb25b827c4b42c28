/*
 * Plots state signals as a digital region with the Y-axis scale hidden, and labels each long
 * enough state span with a text annotation in the plot control. SetPlotChannelData plots the data
 * and keeps the signal's state descriptor list, which AddStateMarkers then reads, so data must be
 * set before labels are built. Labels are found again only by their name prefix.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Instrumentation.Plotting;
using Solvonex.Types;

using Obsaro.Plotting.UI;

namespace Obsaro.Plotting.Model
{
	public class PlotRegionState : PlotRegionDigital
	{
		/// <summary>
		/// Every state label's name starts with this prefix; clearing, hiding and recolouring
		/// select labels by it, so other annotations must not use it.
		/// </summary>
		public static string STATE_LABEL_NAME_PREFIX = "State-";

		ArrayList m_cStateDescriptors = new ArrayList();

		public Color StateAnnotationColor
		{
			set
			{
				foreach (PlotAnnotationBase oPlotAnnotation in m_oSignalControl.PlotControl.Annotations)
					if (oPlotAnnotation is PlotAnnotationText && oPlotAnnotation.Name.StartsWith(STATE_LABEL_NAME_PREFIX))
						((PlotAnnotationText)oPlotAnnotation).ForeColor = value;
			}
		}

		public PlotRegionState(PlotModel oModel) : base(ERegion.State, oModel)
		{
			m_oYAxis.ScaleDisplay.Visible = false;
		}

		public PlotRegionState(PlotRegionDigital oRegion) : base(oRegion)
		{
			m_oYAxis.ScaleDisplay.Visible = false;
		}

		/// <summary>
		/// IsStateSignal tests the signal's own region type, so only signals already tied to a
		/// PlotRegionState pass.
		/// </summary>
		public override bool CanAcceptSignal(SignalInfo oInfo)
		{
			return oInfo.IsStateSignal;
		}

		public override void AddRegionToPlot(SignalControl oSignalControl)
		{
			base.AddRegionToPlot(oSignalControl);

			ClearStateMarkers();
			AddStateMarkers(oSignalControl);
		}

		public override void SetRegionVisible(bool bShow)
		{
			base.SetRegionVisible(bShow);
			// Only text annotations carrying the state prefix are shown or hidden; other
			// annotation types in the collection are left alone.
			foreach (PlotAnnotationBase oPlotAnnotation in m_oPlotControl.Annotations)
				if (oPlotAnnotation is PlotAnnotationText && oPlotAnnotation.Name.StartsWith(STATE_LABEL_NAME_PREFIX))
					((PlotAnnotationText)oPlotAnnotation).Visible = bShow;
		}

		/// <summary>
		/// Old labels go first, then SetPlotChannelData refreshes the descriptor list that
		/// AddStateMarkers reads.
		/// </summary>
		public void RebuildStateMarkers(SignalControl oSC, SignalInfoState oStateSignalInfo)
		{
			ClearStateMarkers();

			SetPlotChannelData(oStateSignalInfo);

			AddStateMarkers(oSC);
		}

		public override void SetPlotChannelData(SignalInfo oInfo)
		{
			base.SetPlotChannelData(oInfo);
			// Keeps a reference to the signal's own list; a signal that is not a SignalInfoState
			// makes the cast throw.
			m_cStateDescriptors = ((SignalInfoState)oInfo).StateDescriptors;
		}

		void AddStateMarkers(SignalControl oSignalControl)
		{
			double dfScale = m_oModel.SampleWidthInTimeDisplayUnits;
			foreach (StateInfoDescriptor oState in m_cStateDescriptors)
			{
				int ixDistance = oState.ixEnd - oState.ixStart;
				if (ixDistance >= 10)
				{
					// create custom annotation to hold state text
					PlotAnnotationText oLabel = new PlotAnnotationText();
					oLabel.ClippingStyle = PlotClippingStyle.X;
					oLabel.ContextMenuEnabled = false;
					oLabel.FixedSize = true;
					oLabel.Font = new Font("Arial Narrow", 7.0f, FontStyle.Bold, GraphicsUnit.Point, (byte)2);
					oLabel.ForeColor = Color.DarkGoldenrod;
					oLabel.Height = 15.0;
					oLabel.Name = STATE_LABEL_NAME_PREFIX + PlotModel.UniqueID;
					oLabel.Width = 200.0;
					oLabel.Layer = 86;
					oLabel.Visible = true;
					oLabel.YAxisName = m_oYAxis.Name;

					// simple initial label
					oLabel.Text = (1 + oState.ixState).ToString();

					// more elaborate label
					IntPtr hWnd;
					hWnd = oSignalControl.Handle;
					// The X axis comes from the first signal in the region, so at least one signal
					// must be present.
					PlotXAxis axisX = m_cSignalInfo[0].PlotChannel.XAxis;
					oLabel.XAxisName = axisX.Name;

					string sLoc = (1 + oState.ixState) + " (" + oState.sName + ")";

					// The room is the span width in display units; if number plus name does not
					// fit, the plain 1-based number stays.
					if (PlotModel.StringFits(sLoc, hWnd, oLabel.Font, axisX, ixDistance * dfScale))
						oLabel.Text = sLoc;

					// Centres the label: start 100, end 140 and sample width 0.5 give X = 240 *
					// 0.5 / 2 = 60.
					oLabel.X = (oState.ixEnd + oState.ixStart) * dfScale / 2.0;
					oLabel.Y = 0.5;

					oSignalControl.PlotControl.Annotations.Add(oLabel);
				}
			}
		}

		void ClearStateMarkers()
		{
			// Matches are gathered first so the collection is not changed while it is enumerated.
			ArrayList cRemovals = new ArrayList();
			foreach (PlotAnnotationBase oPlotAnnotation in SignalControl.PlotControl.Annotations)
				if ((oPlotAnnotation is PlotAnnotationText) && oPlotAnnotation.Name.StartsWith(STATE_LABEL_NAME_PREFIX))
					cRemovals.Add(oPlotAnnotation);

			foreach (PlotAnnotationText oAnnotation in cRemovals)
				SignalControl.PlotControl.Annotations.Remove(oAnnotation);
		}
	}
}
