using System.Linq;
using Solvonex.Classes;
using Obsaro.Plotting.UI;


namespace Obsaro.Plotting.Model
{
    /// <summary>
    /// Subclass of SignalInfo for signals with magnitudes, that have a two-way mapping between the
    /// raw data and the corresponding float values to plot.
    /// </summary>
    public class SignalInfoUnits : SignalInfo
    {
        #region Constructors

        /// <summary>
        /// Constructor for a Signal info. 
        /// </summary>
        /// <param name="oPR"></param>
        /// <param name="sChannelID">Display ID, e.g. for the axis label.</param>
        /// <param name="sChannelLabel">Unique ide for the backing PlotChannel and its corresponding data signal</param>
        public SignalInfoUnits(PlotRegionBase oPR, string sChannelID, string sChannelLabel)
            : base(oPR, sChannelLabel.Length>0?sChannelLabel : sChannelID)
        {
        }
        #endregion

        /// <summary>
        /// Scale factor used to convert the raw waveform data.
        /// </summary>
        private double m_dfRawWaveformScaleFactor;

        /// <summary>
        /// Raw sample limits; Rescale multiplies them by the new scale to get the plotted range.
        /// </summary>
        private int m_iRawWaveformMin;
        private int m_iRawWaveformMax;

        public double RawWaveformScaleFactor
        {
            get { return m_dfRawWaveformScaleFactor; }
            set { m_dfRawWaveformScaleFactor = value; }
        }

        public int RawWaveformMin
        {
            get { return m_iRawWaveformMin; }
            set { m_iRawWaveformMin = value; }
        }

        public int RawWaveformMax
        {
            get { return m_iRawWaveformMax; }
            set { m_iRawWaveformMax = value; }
        }

        /// <summary>
        /// Alter the scale and corresponding plot data min and max for this
        /// signal.
        /// </summary>
        /// <param name="dfNewValue">The new desired physical range from min to max.</param>
        public void Rescale(double dfNewValue)
        {
            // Dividing by the requested range means a larger range gives a smaller scale; a zero
            // argument divides by zero, giving an infinite or NaN scale and bounds.
            RawScale = m_dfRawWaveformScaleFactor / dfNewValue;
            // Plotted bounds are raw limits times scale with no offset; e.g. factor 10, range 2,
            // raw limits -1000 to 1000 give scale 5 and bounds -5000 to 5000.
            PlotDataMin = m_iRawWaveformMin * RawScale;
            PlotDataMax = m_iRawWaveformMax * RawScale;
        }
    }
}
