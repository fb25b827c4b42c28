/*
 * Exercises the signal plotting control on a real, shown form. A shared helper builds a plot with
 * one XY signal of four samples, draws it and pumps the message queue. Each plot test then checks
 * one area against that signal: axis scaling, data cursors and jogging, the legend's visibility
 * switch, and saving the plot as a bitmap. Two tests need no plot: one checks the group captions
 * of the manual axis scale dialog, the other writes plot preferences, reads them into a new
 * instance and writes the earlier values back. Each plot test first assigns a new preferences
 * object to the static PlotModel.PlotPreferences, and the cursor test reads its expected cursor
 * count from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obsaro.Plotting.LocalizedStrings;
using Obsaro.Plotting.Model;
using Obsaro.Plotting.Preferences;
using Obsaro.Plotting.UI;
using Xunit;

namespace SFRA.Tests.Plotting
{
    public class SignalControlTests
    {
        /// <summary>
        /// Sample x values spanning three decades, one per raw y value below; XMin and XMax in
        /// ShowPlot are set to the first and last of them.
        /// </summary>
        private static readonly double[] s_adfX = { 10, 100, 1000, 10000 };
        /// <summary>
        /// Raw y values; with the raw scale of 0.1 set in ShowPlot they plot as 2, 6, -4 and 1,
        /// which is why the plot data range is set to -4..6.
        /// </summary>
        private static readonly int[] s_aiY = { 20, 60, -40, 10 };

        /// <summary>A shown SignalControl whose model has one XY region with one signal (y = raw / 10).</summary>
        private static SignalControl ShowPlot(Form oForm, out SignalInfoXY oSignal)
        {
            // PlotPreferences is static, so every plot built after this line reads the object
            // assigned here.
            PlotModel.PlotPreferences = new SessionPlotPreferences();
            var oControl = new SignalControl { Dock = DockStyle.Fill };
            oForm.Size = new Size(900, 600);
            oForm.Controls.Add(oControl);
            // Called after the control is added to the form and before the form is shown.
            oControl.InitializeSignalComponent(oForm);
            // The form is shown so the control gets a real size and handle before the model is
            // built and drawn.
            oForm.Show();

            var oModel = oControl.CreateNewPlotModel(null);
            var oXInfo = oModel.AddNewXAxis("Frequency", 0, 0, 0);
            oXInfo.IsTimeSamples = false;
            var oRegion = oModel.GetPlotRegion(ERegion.AnalogXY, "xy", 1.0, 0.0);
            oSignal = new SignalInfoXY(oRegion, "ch1", "H1-H2");
            // The shared SampleXValues array supplies the x value of each raw sample, index for
            // index.
            oSignal.IsConsecutiveX = true;
            oSignal.ColorizableSource = new TimeTraceInfo("H1-H2", null, "xy", "Ω") { CustomColor = Color.Blue };
            oSignal.RawData = s_aiY;
            oSignal.RawScale = 0.1;
            oSignal.PlotDataMin = -4.0;
            oSignal.PlotDataMax = 6.0;
            oSignal.SampleXValues = s_adfX;
            // The chained assignments give the signal and its x axis the same range, 10 to 10000.
            oSignal.XMin = oXInfo.MinX = 10;
            oSignal.XMax = oXInfo.MaxX = 10000;
            // Forces the y axis to be fitted to the signal's data when the plot is rebuilt with
            // the YScaling hint.
            oRegion.ForceAutoYScale = true;
            oRegion.AddSignal(oSignal, true);
            oControl.AutoScaleXAxis(oXInfo);
            // One rebuild with the data, y scaling and legend hints, so the channel, y axis and
            // legend item exist before the test looks at them.
            oControl.RebuildPlot(ERebuildHints.Data, ERebuildHints.YScaling, ERebuildHints.Legend);
            // Processes pending layout and paint messages so the plot is drawn before the caller
            // asserts on it.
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
                // NaN x entries are dropped and duplicates removed, so only the distinct real x
                // values of the channel's points, in order, have to equal the four sample x
                // values.
                Assert.Equal(s_adfX, Enumerable.Range(0, oChannel.Count).Select(i => oChannel[i].X).Where(x => !double.IsNaN(x)).Distinct());
                var oXAxis = oControl.PlotModel.XAxesInfos[0].XAxis;
                Assert.Equal((10.0, 10000.0), (oXAxis.Min, oXAxis.Max));
                var oYAxis = oControl.PlotModel.Regions[0].YAxis;
                // The check is for containment rather than equality, so any margin the automatic y
                // scaling adds around -4..6 still passes.
                Assert.True(oYAxis.Min <= -4.0 && oYAxis.Max >= 6.0, $"{oYAxis.Min}..{oYAxis.Max}");
            }
        }
    

        [Fact]
        public void DataCursorReadsTheValueUnderItAndJogsToTheNextSample()
        {
            using (var oForm = new Form())
            {
                var oControl = ShowPlot(oForm, out SignalInfoXY oSignal);
                var oCursors = oControl.DataCursorMgr;
                oCursors.CursorsVisible = true;
                // With cursors shown, the manager holds as many cursors as the preferences ask
                // for.
                Assert.Equal(PlotModel.PlotPreferences.NumberOfCursors, oCursors.Count);

                var oCursor = oCursors.SelectCursor(0);
                oCursor.XReference = 100;
                // At x = 100 the raw sample is 60, and 60 × 0.1 gives 6.0; the last argument
                // compares to six decimal places.
                Assert.Equal(6.0, oSignal.GetYAtCursor(oCursor), 6);
                // Off the samples' x axis the arrow keys move the cursor to the next sample.
                oCursors.JogDataCursorPointer(true, false, false, false);
                // With the first argument true the cursor jumps forward from 100 to the next
                // sample x, 1000, where the value is -40 × 0.1 = -4.0.
                Assert.Equal(1000.0, oCursor.XReference);
                Assert.Equal(-4.0, oSignal.GetYAtCursor(oCursor), 6);
                // With the first argument false the cursor jogs back to the previous sample.
                oCursors.JogDataCursorPointer(false, false, false, false);
                Assert.Equal(100.0, oCursor.XReference);
                // Outside the signal's x range there is no value.
                oCursor.XReference = 5;
                // x = 5 lies below XMin of 10, so no value is read.
                Assert.True(double.IsNaN(oSignal.GetYAtCursor(oCursor)));
            }
        }

        [Fact]
        public void ArrowKeysMoveNoCursorAfterAClickBesideTheCursorsWhileTheSnapToPopupKeepsTheMarker()
        {
            using (var oForm = new Form())
            {
                var oControl = ShowPlot(oForm, out SignalInfoXY oSignal);
                var oCursors = oControl.DataCursorMgr;
                oCursors.CursorsVisible = true;
                var oCursor = oCursors.SelectCursor(0);
                oCursor.XReference = 100;
                // The readouts' snap-to popup keeps the marker shown while it is open.
                oCursors.IgnoreHideMarker = true;
                // A left click at (1, 1), in the plot's corner, is expected to hit no cursor.
                Assert.False(oCursors.HitDetect(new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
                oCursors.JogDataCursorPointer(true, false, false, false);
                // After that miss the jog leaves the cursor at 100 instead of moving it to 1000 as
                // in the cursor test.
                Assert.Equal(100.0, oCursor.XReference);
            }
        }

        [Fact]
        public void LegendListsTheTracesAndHidesATraceWhenItIsUnchecked()
        {
            using (var oForm = new Form())
            {
                var oControl = ShowPlot(oForm, out SignalInfoXY oSignal);
                // The plot holds one signal, so the legend has exactly one trace item across all
                // groups.
                var oItem = oControl.LegendForm.AllTraceGroups.SelectMany(g => g.GetAllTraceItems()).Single();
                // Name and color come from the signal's colorizable source set in ShowPlot.
                Assert.Equal(("H1-H2", Color.Blue), (oItem.TraceName, oItem.TraceColor));
                Assert.Same(oSignal, oItem.SignalInfo);

                bool bNotified = false;
                oControl.TraceVisibilityChanged += (s, e) => bNotified = true;
                // Unchecking the legend item hides the signal's trace and its plot channel and
                // raises TraceVisibilityChanged.
                oItem.IsChecked = false;
                Assert.False(oSignal.TraceVisible);
                Assert.False(oSignal.PlotChannel.Visible);
                Assert.True(bNotified);
                oItem.IsChecked = true;
                Assert.True(oSignal.PlotChannel.Visible);
            }
        }
    

        /// <summary>
        /// Yields every descendant control depth first, parent before its children, so controls
        /// nested inside panels or the dialog are found too.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control oParent)
        {
            foreach (Control o in oParent.Controls)
            {
                yield return o;
                foreach (Control oChild in AllControls(o))
                    yield return oChild;
            }
        }

        [Fact]
        public void SaveButtonWritesABitmapOfThePlot()
        {
            // A GUID in the name keeps parallel or repeated runs from writing the same file.
            string sFile = Path.Combine(Path.GetTempPath(), "plot007-" + Guid.NewGuid().ToString("N") + ".bmp");
            using (var oForm = new Form())
            {
                var oControl = ShowPlot(oForm, out SignalInfoXY oSignal);
                // The save button is found through its Tag, among the items of every tool strip
                // inside the control.
                var oSave = AllControls(oControl).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>())
                    .Single(i => (i.Tag as string) == "SAVE");
                var oStrip = oSave.Owner;
                // Answer the save dialog with the file name.
                var oTimer = new Timer { Interval = 200 };
                oTimer.Tick += (s, e) =>
                {
                    // Until the dialog is open, the tick returns and polls again 200 ms later.
                    var oDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != oForm && f.Modal);
                    if (oDialog == null)
                        return;
                    oTimer.Stop();
                    // The editable combo box takes the file name; the Save button then closes the
                    // dialog and the plot is written.
                    AllControls(oDialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = sFile;
                    AllControls(oDialog).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                };
                oTimer.Start();
                // A click on the button, as the tool strip reports it.
                typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(oStrip, new object[] { new ToolStripItemClickedEventArgs(oSave) });
                oTimer.Dispose();

                // The bitmap is disposed before the file is deleted, because a Bitmap opened from
                // a file keeps that file locked.
                using (var oImage = new Bitmap(sFile))
                {
                    Assert.Equal(oControl.PlotControl.Size, oImage.Size);
                    // The trace is drawn in its color.
                    bool bTrace = false;
                    // Scans every pixel until one exactly matches the trace's blue, which shows
                    // the signal was drawn in its custom color.
                    for (int x = 0; x < oImage.Width && !bTrace; x++)
                        for (int y = 0; y < oImage.Height && !bTrace; y++)
                            bTrace = oImage.GetPixel(x, y).ToArgb() == Color.Blue.ToArgb();
                    Assert.True(bTrace);
                }
            }
            File.Delete(sFile);
        }

        [Fact]
        public void ManualScaleDialogCaptionsItsAxisGroups()
        {
            using (var oDialog = new ManualAxesScaleDialog(false, 0, 0, -4.0, 6.0))
            {
                // The groups are ordered by their Top position, so the X axis group must sit above
                // the Y axis group.
                Assert.Equal(new[] { SR.SetXAxisScale, SR.SetYAxisScale },
                    oDialog.Controls.OfType<GroupBox>().OrderBy(g => g.Top).Select(g => g.Text));
            }
        }

        [Fact]
        public void PlotPreferencesAreWrittenAndReadBack()
        {
            var oPrefs = new SessionPlotPreferences();
            // Earlier values are kept so they can be written back at the end of the test.
            var aoOld = (oPrefs.PlotLineThickness, oPrefs.NumberOfCursors, oPrefs.PlotBackColor, oPrefs.YOriginDrawPolicy, oPrefs.PlotColorScheme);
            oPrefs.PlotLineThickness = 5;
            oPrefs.NumberOfCursors = 3;
            oPrefs.PlotBackColor = Color.FromArgb(255, 10, 20, 30);
            oPrefs.YOriginDrawPolicy = EDrawYOrigin.Always;
            oPrefs.UseCustomChannelColors = false;
            // After this save a newly created preferences object reads the values set above.
            oPrefs.SaveAllRegistrySettings(false);

            var oBack = new SessionPlotPreferences();
            // The expected color scheme is Black although the test never sets it: the new object
            // reads whatever scheme is stored.
            Assert.Equal((5, 3, Color.FromArgb(255, 10, 20, 30).ToArgb(), EDrawYOrigin.Always, EPlotColorScheme.Black, false),
                (oBack.PlotLineThickness, oBack.NumberOfCursors, oBack.PlotBackColor.ToArgb(), oBack.YOriginDrawPolicy, oBack.PlotColorScheme, oBack.UseCustomChannelColors));

            (oBack.PlotLineThickness, oBack.NumberOfCursors, oBack.PlotBackColor, oBack.YOriginDrawPolicy, oBack.PlotColorScheme) = aoOld;
            // Writes the earlier values back so other tests and later runs start from them again.
            oBack.SaveAllRegistrySettings(false);
        }
    }
}
