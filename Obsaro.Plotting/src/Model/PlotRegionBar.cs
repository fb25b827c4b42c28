using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Solvonex.Classes;

namespace Obsaro.Plotting.Model
{
    //####################################################################
    /// <summary>
    /// The PlotRegionBar class defines a region for a plot control that plots
    /// bar or step data.  Bar or step data consists of evenly spaced constant
    /// X values over time with Y values either at some constant value for each
    /// X point, or stepped up or down to a particular Y value, each X point.
    /// </summary>
    //####################################################################
    public class PlotRegionBar : PlotRegionBase
    {
        private const int MAX_YAXIS_LINES = 5; //Max num additional channel Y axis lines mixed with digital signals.
        private double[] m_dEmptyDataPoints;

        public override bool ForceAutoYScale { get { return true; } set { } }

        public override bool UseManualYScale { get { return true; } set { } } //Manual scaling is forbidden.

        protected override bool AllowOrigin { get { return false; } }
        public List<PlotYAxis> AdditionalYAxis { get; set; }

        public double[] EmptyDataPoints
        {
            get { return m_dEmptyDataPoints; }
            set { m_dEmptyDataPoints = value; }
        }
        
        //#############################################################
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oPlotModel">The plot model object instance that contains this region.</param>
        //#############################################################
        public PlotRegionBar(PlotModel oPlotModel)
            : base(ERegion.Bar, oPlotModel)
        {
            m_oYAxis.ScaleDisplay.Visible = true;
            m_oLabel.Visible = false;
            AdditionalYAxis = new List<PlotYAxis>();
        }

        //#############################################################
        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="oRegion">A PlotRegionBar instance that is copied to this instance.</param>
        //#############################################################
        public PlotRegionBar(PlotRegionBar oRegion)
            : base(oRegion)
        {
            m_oYAxis.ScaleDisplay.Visible = true;
            m_oLabel.Visible = false;
            AdditionalYAxis = new List<PlotYAxis>();
        }

        //#############################################################
        /// <summary>
        /// Copies the common attributes of the argument base plot region and assigns their
        /// values to this region. (copy constructor) 
        /// </summary>
        /// <param name="oPlotRegion">The plot region from which to copy.</param>
        //#############################################################
        protected override void CreateCommonPlotObjects(PlotRegionBase oPlotRegion)
        {
            base.CreateCommonPlotObjects(oPlotRegion);
        }

        //##################################################################
        /// <summary>
        /// Updates the plot region's Y axis title text.
        /// </summary>
        //##################################################################
        public override void MakeYAxisTitle()
        {
            
            m_oLabel.Text = string.Empty;
            m_oLabel.Visible = false;
        }

        //#################################################################
        /// <summary>
        /// Creates the specific plot channel to be used by this region.  In the
        /// case of Bar( Step ) plot regions, we will be creating a specific channel
        /// that represents bar( step) data.
        /// </summary>
        /// <returns>The PlotChannelTrace to be used in the next call to add channel to this region.</returns>
        //#################################################################
        protected override PlotChannelBase CreateNewChannel(SignalInfo oInfo)
        {
            //Create a channel that represents a bar or step graph...
            return new PlotChannelBar() { Fill = { Visible = false }, Width = 1 };
        }

        //#################################################################
        /// <summary>
        /// Scales the plot region's Y axis so that it properly represents the
        /// signal data in the region.
        /// </summary>
        //#################################################################
        public override void RescaleYAxis()
        {
            //Disable Yaxis minor grid lines...
            m_oYAxis.GridLines.Minor.Visible = false;

            if (m_cSignalInfo.Count < 1)
                return;

            if (m_bUseManualYScale == true)
                return;

            bool bDoAdditionalYAxisScaling = (AdditionalYAxis.Count > 0);

            double dMin = double.MaxValue;
            double dMax = double.MinValue;

            foreach (SignalInfo oInfo in m_cSignalInfo)
            {
                // Each signal's range is widened by 2.5% on both ends, e.g. data 10..20 gives
                // 9.75..20.5; the widening uses the magnitude so negative values widen as well.
                double dfMinY = oInfo.PlotDataMin - Math.Abs(oInfo.PlotDataMin) * .025;
                double dfMaxY = oInfo.PlotDataMax + Math.Abs(oInfo.PlotDataMax) * .025;

                if (AutoScaleVisibleSignals == false || oInfo.TraceVisible == true)
                {
                    PlotYAxis oYAxis = oInfo.PlotChannel.YAxis;
                    // With additional Y axes, each signal stretches its own channel axis and never
                    // touches dMin or dMax, so those may stay at their sentinels.
                    if (bDoAdditionalYAxisScaling == true && oYAxis != null)
                    {
                        //The bar chart plot region does not use the y-axis to datapoint the 
                        //oInfo.PlotMin, oInfo.PlotMax calculations, calculate it directly...
                        double dfAxisMax = (oYAxis.Max == double.MinValue || dfMaxY > oYAxis.Max) ? dfMaxY : oYAxis.Max;
                        if (oYAxis.Min == double.MaxValue || dfMinY < oYAxis.Min)
                            oYAxis.Min = dfMinY;

                        // Only the span is set here, measured from the axis minimum just adjusted
                        // above; the maximum follows as Min plus Span.
                        oYAxis.Span = dfAxisMax - oYAxis.Min;
                    }
                    else
                    {
                        if (dfMinY < dMin)
                            dMin = dfMinY;

                        if (dfMaxY > dMax)
                            dMax = dfMaxY;
                    }
                }
            }

            // The sentinels survive only when no signal qualified; the fallback range is then 0 to
            // 1.00001.
            if (dMax == double.MinValue)
                dMax = 1.00001;
            else
                dMax += Math.Abs(dMax) * .025; //the amount to expand the y-axis 
            
            if (dMin == double.MaxValue)
                dMin = 0;
            else
                dMin -= Math.Abs(dMin) * .025; //the amount to expand the y-axis 

            
            // The region's own axis is rescaled only when there are no additional axes; otherwise
            // each channel axis was already set in the loop.
            if( !bDoAdditionalYAxisScaling )
            {
                // Span is set before Min, matching the order used by the other regions.
                m_oYAxis.Span = dMax - dMin;
                m_oYAxis.Min = dMin;
            }
        }

        //#####################################################################################
        /// <summary>
        /// Sets the plot data to the specified plot channel.  The base class
        /// defines a virtual method for this which is overridden here in the
        /// case of plotting bar( step ) graph data.
        /// </summary>
        /// <example>
        /// PeakCurrent-t5 2016.03.11 Added null/empty support for Quad Averages Plot but covers all. Will allow Open Points to have error bars for all events 
        /// when line is selected.  And null support to still show hard open points.
        /// </example>
        /// <param name="oInfo">The signal definition for which we want to add plot data from it.</param>
        //#####################################################################################
        public override void SetPlotChannelData(SignalInfo oInfo)
        {
            PlotChannelBase oChannel = oInfo.PlotChannel;
            oChannel.Clear();

            SignalInfoXY oSignalInfoXY = (SignalInfoXY)oInfo;

            bool bHasXValues = (oSignalInfoXY.SampleXValues != null);

            double dfSampleWidth = oSignalInfoXY.SampleWidth;
            // Without explicit X values, X starts PretriggerCount sample widths before XMin, e.g.
            // XMin 0, 10 pretrigger samples, width 0.5 gives -5.
            double dfXPos = oInfo.XMin - oInfo.XAxisInfo.PretriggerCount * dfSampleWidth;

            int icPoints = oInfo.DataLength;

            // Reserves 128 points beyond the data length so adding points does not grow the
            // buffer.
            oChannel.Capacity = (icPoints + 128); //NOTE: .net documentation claims the arg is minimum.

            for (int ixPoint = 0; ixPoint < icPoints; ixPoint++)
            {
                double dfYPoint = oInfo.GetY(ixPoint);
                double dfX = (bHasXValues == true) ? oSignalInfoXY.SampleXValues[ixPoint] : dfXPos;
                // A point whose X exactly equals an entry in EmptyDataPoints becomes a gap; its Y
                // value is dropped.
                if (IsEmptyDataPoint(dfX) == true)
                {
                    // With a flag other than Empty or Null, the point is skipped entirely and
                    // nothing is added.
                    if (oInfo.YZeroEmptyFlag == Y0EmptyFlag.Empty)
                        oChannel.AddEmpty(dfX);
                    else if (oInfo.YZeroEmptyFlag == Y0EmptyFlag.Null)
                        oChannel.AddNull(dfX);
                }
                else
                {
                    oChannel.AddXY(dfX, dfYPoint);
                }

                // Advanced on every pass, even when explicit X values are used, so the two X
                // sources never mix.
                dfXPos += dfSampleWidth;
            }
        }

        bool IsEmptyDataPoint(double dXValue)
        {
            //When plotting open point arrow, it uses empty data point to do so. It will use the
            //begin point as an empty data point to elid+/- arrow to the end point when doing a straight one point open.
            if (EmptyDataPoints == null || EmptyDataPoints.Length == 0)
                return false;

            // Uses exact floating-point equality, so entries must be the same computed X values,
            // not rounded ones.
            foreach (double dfPoint in EmptyDataPoints)
                if (dfPoint == dXValue)
                    return true;
            
            return false;
        }

        public override void AddRegionToPlot(UI.SignalControl oSignalControl)
        {
            m_oSignalControl = oSignalControl;
            m_oPlotControl = oSignalControl.PlotControl;

            //Add this region's plot objects to the specified plot control...
            if (m_oPlotControl.YAxes.Contains(m_oYAxis) == false)
            {
                m_oPlotControl.YAxes.Add(m_oYAxis);
                m_oPlotControl.Labels.Add(m_oLabel);
            }

            foreach (PlotYAxis oAxis in AdditionalYAxis)
            {
                if (m_oPlotControl.YAxes.Contains(oAxis) == false)
                    m_oPlotControl.YAxes.Add(oAxis);
            }

            if (m_oOrigin != null && m_oPlotControl.Limits.Contains(m_oOrigin) == false)
            {
                m_oOrigin.YAxisName = m_oYAxis.Name;
                m_oPlotControl.Limits.Add(m_oOrigin);
            }

            // Adding channels is idempotent: channels already in the plot are left alone.
            foreach (SignalInfo oInfo in m_cSignalInfo)
            {
                if (m_oPlotControl.Channels.Contains(oInfo.PlotChannel) == false)
                    m_oPlotControl.Channels.Add(oInfo.PlotChannel);
            }
        }
    }
}
