using System;
using System.Collections.Generic;
using Solvonex.Classes;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using Obsaro.Plotting.UI;

namespace Obsaro.Plotting.Model
{
    //######################################################################
    /// <summary>
    /// The PlotRegionDigital class defines a region for a plot control that plots
    /// numerous digital trace values over X values as defined at time zero (0) by the
    /// signal info object instance.
    /// </summary>
    //######################################################################
    public class PlotRegionDigitalXY : PlotRegionBase
    {
        private const int MAX_YAXIS_LINES = 1; //Max num additional channel Y axis lines mixed with digital signals.
        private double[] m_dEmptyDataPoints;

        /// <summary>
        /// Allow developer to assign the array of empty datapoints the platter should use.
        /// </summary>
        public double[] EmptyDataPoints
        {
            get { return m_dEmptyDataPoints; }
            set { m_dEmptyDataPoints = value; }
        }
        public override bool ForceAutoYScale { get { return true; } set { } }

        protected override bool AllowOrigin { get { return false; } }

        //##################################################################
        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="oModel"> The plot model to which this region belongs.</param>
        //##################################################################
        public PlotRegionDigitalXY(PlotModel oModel)
            : base(ERegion.DigitalXY, oModel)
        {
            m_oYAxis.ScaleDisplay.Visible = true;
            m_oLabel.Visible = false;
        }

        //##################################################################
        /// <summary>
        ///  Copy Constructor
        /// </summary>
        /// <param name="oRegion">The plot region to be copied.</param>
        //##################################################################
        public PlotRegionDigitalXY(PlotRegionDigitalXY oRegion)
            : base(oRegion)
        {
            m_oYAxis.ScaleDisplay.Visible = true;
            m_oLabel.Visible = false;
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
            //Invoke the base method to copy the common attributes...
            base.CreateCommonPlotObjects(oPlotRegion);

            // The scale type is copied before the axis settings below so the copied span applies
            // to the same scale kind.
            this.AxisScaleType = oPlotRegion.AxisScaleType;

            //Copy common plot axis settings.
            PlotYAxis oRegionYAxis = oPlotRegion.YAxis;
            YAxis.GridLines.Major.Style = oRegionYAxis.GridLines.Major.Style;
            YAxis.TitleText = oRegionYAxis.TitleText;
            YAxis.Title.MarginSpacing = oRegionYAxis.Title.MarginSpacing;
            YAxis.Title.TextLayout.AlignmentHorizontal.Margin = oRegionYAxis.Title.TextLayout.AlignmentHorizontal.Margin;
            YAxis.Title.TextLayout.AlignmentVertical.Margin = oRegionYAxis.Title.TextLayout.AlignmentVertical.Margin;

            YAxis.Title.TextLayout.AlignmentVertical.Style = oRegionYAxis.Title.TextLayout.AlignmentVertical.Style;
            YAxis.Title.TextLayout.AlignmentHorizontal.Style = oRegionYAxis.Title.TextLayout.AlignmentHorizontal.Style;
            YAxis.Title.TextRotation = oRegionYAxis.Title.TextRotation;
            YAxis.Title.Font = oRegionYAxis.Title.Font;
            YAxis.Title.Visible = oRegionYAxis.Title.Visible;

            YAxis.ScaleDisplay.Margin = oRegionYAxis.ScaleDisplay.Margin;
            YAxis.ScaleDisplay.GeneratorStyle = oRegionYAxis.ScaleDisplay.GeneratorStyle;
            YAxis.ScaleDisplay.GeneratorAuto.MinorCount = oRegionYAxis.ScaleDisplay.GeneratorAuto.MinorCount;
            YAxis.ScaleDisplay.GeneratorAuto.DesiredIncrement = oRegionYAxis.ScaleDisplay.GeneratorAuto.DesiredIncrement;
            YAxis.ScaleDisplay.GeneratorAuto.FixedMinMaxMajors = oRegionYAxis.ScaleDisplay.GeneratorAuto.FixedMinMaxMajors;
            YAxis.ScaleDisplay.TextWidthMinValue = oRegionYAxis.ScaleDisplay.TextWidthMinValue;
            YAxis.ScaleDisplay.TextFormatting = oRegionYAxis.ScaleDisplay.TextFormatting;

            YAxis.ScaleDisplay.TickMajor.Font = oRegionYAxis.ScaleDisplay.TickMajor.Font;

            YAxis.ScaleDisplay.TickMajor.Length = oRegionYAxis.ScaleDisplay.TickMajor.Length;
            YAxis.ScaleDisplay.TickMinor.Length = oRegionYAxis.ScaleDisplay.TickMinor.Length;
            YAxis.ScaleDisplay.Visible = oRegionYAxis.ScaleDisplay.Visible;

            // Only the span is copied; the minimum is set again by RescaleYAxis.
            YAxis.ScaleRange.Span = oRegionYAxis.ScaleRange.Span;

            // The empty-point array is shared by reference with the source region, not duplicated,
            // so later edits to its elements affect both.
            EmptyDataPoints = ((PlotRegionDigitalXY)oPlotRegion).EmptyDataPoints;
      }

        //####################################################################
        /// <summary>
        /// Determines whether or not the specified signal info can be added to
        /// this region.  Mostly checks to see if both have units that match.
        /// </summary>
        /// <param name="oInfo">The SignalInfo to be tested.</param>
        /// <returns>True, if this region can accept the signal, false otherwise.</returns>
        //######################################################################
        public override bool CanAcceptSignal(SignalInfo oInfo)
        {
            // Requires both a digital XY signal and equal units symbols; oInfo.PlotRegion must be
            // set or this throws.
            if( oInfo.IsDigitalXYSignal && this.UnitsSymbol == oInfo.PlotRegion.UnitsSymbol)
                return true;
            else
                return false;
        }

        //####################################################################
        /// <summary>
        /// Sets the plot data to the specified trace channel.  The base class
        /// defines a virtual method for this which is overridden here in the
        /// case of plotting digital data.
        /// </summary>
        /// <param name="oInfo">The signal definition for which we want to add plot data from it.</param>
        //####################################################################
        public override void SetPlotChannelData(SignalInfo oInfo)
        {
            //It is the responsibility of all derived classes to implement this!!!
            PlotChannelBase oChannel = oInfo.PlotChannel;
            oChannel.Clear(); //The appropriate analog or digital trace object

            SignalInfoXY oSignalInfoXY = (SignalInfoXY)oInfo;

            bool bHasXValues = (oSignalInfoXY.SampleXValues != null);

            double dfSampleWidth = oSignalInfoXY.SampleWidth;
            // Starts PretriggerCount samples before XMin, e.g. XMin 2, 4 pretrigger samples, width
            // 0.25 gives 1.
            double dfXPos = oInfo.XMin - oInfo.XAxisInfo.PretriggerCount * dfSampleWidth;

            int icPoints = oInfo.DataLength;

            oChannel.Capacity = (icPoints + 128); //NOTE: .net documentation claims the arg is minimum.

            for(int ixPoint = 0; ixPoint < icPoints; ixPoint++)
            {
				double dfYPoint = oInfo.GetY(ixPoint);
                double dfX = (bHasXValues == true) ? oSignalInfoXY.SampleXValues[ixPoint] : dfXPos;
                // Unlike the bar region, every matching point becomes an empty point regardless of
                // the signal's Y-zero flag.
                if(IsEmptyDataPoint(dfX) == true)
                {
                    oChannel.AddEmpty(dfX);
                }
                else
                {
                    oChannel.AddXY(dfX, dfYPoint);
                }

                dfXPos += dfSampleWidth; //If data X values were used, then the value is not used.
            }
        }

        //#####################################################################################
        /// <summary>Determines if the value data point is in the array of data points that should be drawn as empty</summary>
        /// <param name="dXValue">The value to be tested.</param>
        /// <returns>True if the value exists in the empty data points array.</returns>
        //#####################################################################################
        bool IsEmptyDataPoint(double dXValue)
        {
            if(EmptyDataPoints == null || EmptyDataPoints.Length == 0)
                return false;
            
            // Matches by exact floating-point equality, so entries must equal the generated X
            // values exactly.
            foreach(double dfPoint in EmptyDataPoints)
                if(dfPoint == dXValue)
                    return true;

            return false;
        }

        //############################################################################
        /// <summary>Updates the plot region's Y axis title text.</summary>
        //############################################################################
        public override void MakeYAxisTitle()
        {
            List<string> cLabels = new List<string>();

            // The terse label uses only the trimmed axis text; whitespace-only text yields no name
            // line, leaving only units.
            if (UseTerseAxisLabel == true)
            {
                if (String.IsNullOrWhiteSpace(AxisLabelText) == false)
                    cLabels.Add(AxisLabelText.Trim());
            }
            else
            {
                //For digital plots we need to show all signal names unless there are more
                //than the specified maximum, then we only need to show the first sorted signal name...
                ArrayList cSigInfo = GetVisibleSignals();
                bool bMore = false;
                foreach (SignalInfo oInfo in cSigInfo)
                {
                    // Duplicate names are skipped and do not count toward the MAX_YAXIS_LINES
                    // limit.
                    string sText = (oInfo.AxisText.Length > 0) ? oInfo.AxisText : oInfo.SignalName;
                    if (cLabels.Contains(sText) == false)
                    {
                        if (cLabels.Count < MAX_YAXIS_LINES)
                            cLabels.Add(sText);
                        else
                        {
                            bMore = true;
                            break;
                        }
                    }
                }
                // Sorting happens after truncation, so the kept names are the first ones
                // encountered, then ordered alphabetically.
                cLabels.Sort();

                // The marker goes on the first sorted name; bMore is only true once a line was
                // kept, so cLabels[0] exists.
                if (bMore == true)
                    cLabels[0] = cLabels[0] + " +...";
            }
            
            // The units line is added after sorting so it always stays last.
            if (!string.IsNullOrEmpty(m_sUnitsSymbol))
                cLabels.Add(m_sUnitsSymbol);

            m_oLabel.TextLines = cLabels.ToArray();
         }

      //#################################################################
      /// <summary>
      /// Creates the specific plot channel to be used by this region.  In the
      /// case of digital plot regions, we will be creating a specific channel
      /// that represents a digital Hi-Low signal trace.
      /// </summary>
      /// <param name="oInfo">The signal to be addded to the plot.</param>
      /// <returns>A new PlotChannelTrace that is used in add channel calls.</returns>
      //#################################################################
        protected override PlotChannelBase CreateNewChannel(SignalInfo oInfo)
        {
            //Create a channel that represents a digital Hi-Low trace...
            return new PlotChannelDifferential() { Fill = { Visible = false }, Trace = { Thickness = PlotModel.PlotPreferences.PlotLineThickness } };
        }

        //####################################################################
        /// <summary>
        /// Scales the plot region's Y axis so that it properly represents the
        /// signal data in the region.
        /// </summary>
        //###################################################################
        public override void RescaleYAxis()
        {
            if (m_cSignalInfo.Count < 1)
                return;

            if (m_bUseManualYScale == true)
                return;
            
            double dMin = double.MaxValue;
            double dMax = double.MinValue;

            foreach (SignalInfo oInfo in m_cSignalInfo)
            {
                double dfMinY = oInfo.PlotDataMin;
                double dfMaxY = oInfo.PlotDataMax;
                if (AutoScaleVisibleSignals == false || oInfo.TraceVisible == true)
                {
                    if (dfMinY < dMin)
                        dMin = dfMinY;

                    if (dfMaxY > dMax)
                        dMax = dfMaxY;
                }
            }

            // With no qualifying signals the axis defaults to -0.0001 to 1.00001.
            if (dMax == double.MinValue)
                dMax = 1.00001;

            if (dMin == double.MaxValue)
                dMin = -0.0001;
            
            // Narrow ranges are padded by 0.1 on each side, e.g. a flat signal at 1 gives 0.9 to
            // 1.1, so the trace is not drawn on the axis edge.
            if((dMax - dMin) < 1)
            {
                dMax = dMax +.1;
                dMin = dMin -.1;
            }
            m_oYAxis.Span = dMax - dMin;
            m_oYAxis.Min = dMin;
        }

        //######################################################################################
        /// <summary>
        /// Shows or hides this region's visual elements; the Y axis label always stays hidden.
        /// </summary>
        /// <param name="bShow">True to show the region, false to hide it.</param>
        //######################################################################################
        public override void SetRegionVisible(bool bShow)
        {
            base.SetRegionVisible(bShow);
            // Runs after the base call so the label stays hidden even when the region is shown.
            m_oLabel.Visible = false;
        }
    }
}
