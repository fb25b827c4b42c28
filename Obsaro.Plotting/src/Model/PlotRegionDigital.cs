using Obsaro.Plotting.Preferences;
using Obsaro.Plotting.UI.Legend;
using Solvonex.Classes;
using Solvonex.Types;
using System;
using System.Collections;
using System.Drawing;
using System.Linq;

namespace Obsaro.Plotting.Model
{
    /// <summary> Derived from PlotRegion, this class contains digital signal functionality for the recorder. </summary>
    public class PlotRegionDigital : PlotRegionBase
    {
        /// <summary>
        /// Digital regions always autoscale to their fixed 0..1 range, and setters are ignored.
        /// </summary>
        public override bool ForceAutoYScale { get { return true; } set { } }
        public override bool UseManualYScale { get { return false; } set { } }

        protected override bool AllowOrigin { get { return false; } }

        /// <summary> default constructor </summary>
        /// <param name="oModel"> PlotModel associated with this channel. </param>
        public PlotRegionDigital(PlotModel oModel)
            : base(ERegion.Digital, oModel)
        {
            SetupDigitalYAxis();
        }

        public PlotRegionDigital(ERegion eType, PlotModel oModel)
            : base(eType, oModel)
        {
            SetupDigitalYAxis();
        }

        public PlotRegionDigital(PlotRegionDigital oRegion)
            : base(oRegion)
        {
            SetupDigitalYAxis();
        }

        const int MAX_YAXIS_LINES = 1; // For Digital signals - the number of lines we allow along with "..." on the Digital axis title
        /// <summary>
        /// Lists at most MAX_YAXIS_LINES distinct names, using AxisText when it is non-empty and
        /// the signal name otherwise. When there are more, the first line gets " +..." after
        /// sorting, so the marker stays on the first line. With no visible signals the label gets
        /// no lines.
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
                ArrayList cVisible = GetVisibleSignals();

                // We like to insert and ellipsis:
                bool bExceedsMax = false;
                foreach (SignalInfo info in cVisible)
                {
                    string axisText = (info.AxisText.Length > 0 ? info.AxisText : info.SignalName);
                    if (!cLines.Contains(axisText))
                    {
                        if (cLines.Count >= MAX_YAXIS_LINES)
                        {
                            bExceedsMax = true;
                            break;
                        }
                        cLines.Add(axisText);
                    }
                }

                // Don't sort our ellipse at the end of the list:
                cLines.Sort();

                // Add ellipsis notation:
                if (bExceedsMax)
                    cLines[0] = (string)cLines[0] + " +...";
            }

            // Render the label for this Plot:
            m_oLabel.TextLines = (string[])cLines.ToArray(typeof(string));
        }

        /// <summary>
        /// Differential channel with no fill, so each digital trace draws as a step line.
        /// </summary>
        protected override PlotChannelBase CreateNewChannel(SignalInfo oInfo)
        {
            return new PlotChannelDifferential()
            {
                Fill = { Visible = false },
                Trace = { Thickness = PlotModel.PlotPreferences.PlotLineThickness }
            };
        }

        /// <summary>
        /// Gives the range -0.01 to 1.01, so the 0 and 1 levels sit just inside the axis.
        /// </summary>
        public override void RescaleYAxis()
        {
            m_oYAxis.Min = -0.01;
            m_oYAxis.Span = 1.02;
            m_oYAxis.GridLines.Minor.Visible = false;
        }

        /// <summary>
        /// RawData already holds ints. A point is added only on change or at the last sample.
        /// The first sample always differs from Int32.MinValue, so it is always added. X starts
        /// negative by the pretrigger length, e.g. 100 pretrigger samples at 0.1 each start at -10.
        /// The closing null point ends the trace one sample past the data.
        /// </summary>
        public override void SetPlotChannelData(SignalInfo oInfo)
        {
            PlotChannelBase oChannel = oInfo.PlotChannel;
            oChannel.Clear();
            int nCount = oInfo.DataLength;
            double dfX = PlotModel.SampleWidthInTimeDisplayUnits;
            double dfCurrentX = -(oInfo.XAxisInfo.PretriggerCount * dfX);
            int nPrevious = Int32.MinValue;
            for (int n = 0; n < nCount; n++)
            {
                // Only add a point when the value changes (and at the last sample) to keep redraws small for cycling signals
                if (nPrevious != oInfo.RawData[n] || (n == nCount - 1))
                {
                    nPrevious = oInfo.RawData[n];
                    oChannel.AddXY(dfCurrentX, nPrevious);
                }
                dfCurrentX += dfX;
            }
            oChannel.AddNull(dfCurrentX);
        }

        public override bool CanAcceptSignal(SignalInfo oInfo)
        {
            return oInfo.IsDigitalSignal;
        }

        #region UI LAYOUT / SCALING
        /// <summary> Virtual method that child classes can override to flavor the Y axis exactly how they choose to.
        /// By default, this adds 0 and 1 to the Y-axis for this signal. </summary>
        protected virtual void SetupDigitalYAxis()
        {
            ScaleDisplayLinear oScale = m_oYAxis.ScaleDisplay;
            oScale.GeneratorStyle = ScaleGeneratorStyle.Fixed;
            oScale.TickList.Clear();
            Font oFont = new Font("Tahoma", 6);
            for (int n = 0; n < 2; n++)
            {
                ScaleTickMajor oMajor = oScale.AddTickMajor(n, true);
                oMajor.Font = oFont;
                oMajor.Text = n.ToString();
            }
        }
        #endregion

    }
}
