using Solvonex.Classes;
using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.Plotting.Model
{
    //####################################################################
    /// <summary>
    /// The PlotRegionAnalogXYScatter class defines a region in a plot for plotting
    /// points in an X Y scatter plot.  The points of this scatter plot may represent
    /// a set of XY data points that are not evenly spaced over time.
    /// </summary>
    //####################################################################
    public class PlotRegionAnalogXYScatter : PlotRegionAnalogXY
    {
        /// <summary>
        /// Delegates to the region-typed constructor, so the marker size is read from preferences
        /// once there and again here; both assignments take the same value.
        /// </summary>
        public PlotRegionAnalogXYScatter(PlotModel oModel)
            : this(oModel, ERegion.AnalogXYScatter)
        {
            this.MarkerSize_Pixels = Obsaro.Plotting.Model.PlotModel.PlotPreferences.PlotMarkerSize;
        }

        /// <summary>
        /// Copies the marker size from the source region rather than rereading preferences, so a
        /// copied region keeps any size changed after creation.
        /// </summary>
        public PlotRegionAnalogXYScatter(PlotRegionAnalogXYScatter oRegion)
            : base(oRegion)
        {
            this.MarkerSize_Pixels = oRegion.MarkerSize_Pixels;
        }

        public PlotRegionAnalogXYScatter(PlotModel oModel, ERegion eRegion)
            : base(oModel, eRegion)
        {
            this.MarkerSize_Pixels = Obsaro.Plotting.Model.PlotModel.PlotPreferences.PlotMarkerSize;
        }

        /// <summary>
        /// Read when a channel is created, so changing it later does not resize markers on channels
        /// that already exist.
        /// </summary>
        public int MarkerSize_Pixels
        {
            get;
            set;
        }

        //################################################################
        /// <summary>
        /// Creates a new plot channel of type PlotChannelTraceXY to be used
        /// by this region.  In a XY-Scatter region, the connecting lines are
        /// hidden and only markers are shown, located at the XY points themselves.
        /// </summary>
        /// <param name="oInfo">The signal being added to the plot.</param>
        /// <returns>A new PlotChannelTraceXY for use by this region.</returns>
        //################################################################
        protected override PlotChannelBase CreateNewChannel(SignalInfo oInfo)
        {
            //Create channel with hidden lines and markers at the XY data points.
            return new PlotChannelTraceXY()
            {
                Trace = { Visible = false },
                Markers = { Size = MarkerSize_Pixels, Visible = true }
            };
        }
    }
}
