/*
 * Holds one named time trace: its sample values, region name and Y-axis units, plus a color choice
 * that DisplayColor resolves from a custom or default color.
 */
using System.Drawing;

using Obsaro.Interfaces;

namespace Obsaro.Plotting.UI
{
    public class TimeTraceInfo : IColorizable
    {
        public string TraceName { get; set; }
        public double[] TraceValues { get; set; }
        public string RegionName { get; set; }
        public string YAxisUnits { get; set; }
        public bool UseCustomColor { get; set; }
        public Color CustomColor { get; set; }
        public Color DefaultColor { get; set; }

        /// <summary>
        /// Returns CustomColor when UseCustomColor is set, else DefaultColor; a new instance
        /// returns CustomColor, which stays Color.Empty until assigned.
        /// </summary>
        public Color DisplayColor
        {
            get
            {
                if (!UseCustomColor)
                    return DefaultColor;
                else
                    return CustomColor;
            }
        }

        public event ColorChangedEventHandler DisplayColorChanged;

        public TimeTraceInfo (string sTraceName, double[] adfValues, string sRegionName, string sYUnits)
        {
            TraceName = sTraceName;
            // Keeps the caller's array reference, so later changes to that array show in this
            // trace.
            TraceValues = adfValues;
            RegionName = sRegionName;
            YAxisUnits = sYUnits;

             UseCustomColor = true;
        }

        private void OnColorChanged()
        {
            if (DisplayColorChanged != null)
                DisplayColorChanged(this, Color.Empty);
        }
    }
}
