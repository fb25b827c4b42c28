using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Obsaro.Plotting.Model;
using Obsaro.Plotting.Preferences;
using Obsaro.Plotting.UI;
using Xunit;

namespace SFRA.Tests.Plotting
{
    public class SignalControlTests
    {
        private static readonly double[] s_adfX = { 10, 100, 1000, 10000 };
        private static readonly int[] s_aiY = { 20, 60, -40, 10 };

        /// <summary>A shown SignalControl whose model has one XY region with one signal (y = raw / 10).</summary>
        private static SignalControl ShowPlot(Form oForm, out SignalInfoXY oSignal)
        {
            PlotModel.PlotPreferences = new SessionPlotPreferences();
            var oControl = new SignalControl { Dock = DockStyle.Fill };
            oForm.Size = new Size(900, 600);
            oForm.Controls.Add(oControl);
            oForm.Show();
            oControl.InitializeSignalComponent(oForm);

            var oModel = oControl.CreateNewPlotModel(null);
            var oXInfo = oModel.AddNewXAxis("Frequency", 0, 0, 0);
            oXInfo.IsTimeSamples = false;
            var oRegion = oModel.GetPlotRegion(ERegion.AnalogXY, "xy", 1.0, 0.0);
            oSignal = new SignalInfoXY(oRegion, "ch1", "H1-H2");
            oSignal.IsConsecutiveX = true;
            oSignal.ColorizableSource = new TimeTraceInfo("H1-H2", null, "xy", "Ω") { CustomColor = Color.Blue };
            oSignal.RawData = s_aiY;
            oSignal.RawScale = 0.1;
            oSignal.PlotDataMin = -4.0;
            oSignal.PlotDataMax = 6.0;
            oSignal.SampleXValues = s_adfX;
            oSignal.XMin = oXInfo.MinX = 10;
            oSignal.XMax = oXInfo.MaxX = 10000;
            oRegion.ForceAutoYScale = true;
            oRegion.AddSignal(oSignal, true);
            oControl.AutoScaleXAxis(oXInfo);
            oControl.RebuildPlot(ERebuildHints.Data, ERebuildHints.YScaling, ERebuildHints.Legend);
            Application.DoEvents();
            return oControl;
        }

        [Fact]
        public void XYSignalIsPlottedAndTheAxesScaleToItsRange()
        {
            using (var oForm = new Form())
            {
                var oControl = ShowPlot(oForm, out SignalInfoXY oSignal);
                var oChannel = oSignal.PlotChannel;
                Assert.Contains(oChannel, oControl.PlotControl.Channels.Cast<object>());
                Assert.Equal(s_adfX, Enumerable.Range(0, oChannel.Count).Select(i => oChannel[i].X).Where(x => !double.IsNaN(x)).Distinct());
                var oXAxis = oControl.PlotModel.XAxesInfos[0].XAxis;
                Assert.Equal((10.0, 10000.0), (oXAxis.Min, oXAxis.Max));
                var oYAxis = oControl.PlotModel.Regions[0].YAxis;
                Assert.True(oYAxis.Min <= -4.0 && oYAxis.Max >= 6.0, $"{oYAxis.Min}..{oYAxis.Max}");
            }
        }
    }
}
