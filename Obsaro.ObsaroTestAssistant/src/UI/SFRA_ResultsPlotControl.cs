/*
 * Builds frequency-response plots from SFRA test results, with frequency on a logarithmic X axis
 * against impedance, dB magnitude, phase, ratio or a dB-difference scatter, both on screen and as
 * report images. BuildPlot makes a fresh plot model and adds one overlay per model serial and
 * session date. It turns each result's instrument points into a SignalInfoXY whose Y values are
 * held as scaled integers, then rebuilds the control. For a live sweep, SetupForTestResults builds
 * the plot with the last test's first result marked live in m_oLiveResult and empties its channel.
 * AddSinglePointTestResult then appends points on the UI thread and widens the Y axis as needed.
 * RenderToImage builds the same plot in a hidden temporary form, adds correlation or leakage
 * cursors, and captures one composite image or one image per trace.
 */
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.Dta.Reporting.Services;
using Obsaro.Interfaces;
using Obsaro.Plotting;
using Obsaro.Plotting.Model;
using Obsaro.Plotting.Preferences;
using Obsaro.Plotting.UI;
using Obsaro.Plotting.UI.Legend;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;
using static Obsaro.SFRA6DataModel.model.OldSFRAModel.SfraData;
using Obsaro.SfraCommon.Lib;
using Obsaro.SfraCommon.Util;
using static Obsaro.SfraCommon.Util.CorrelationHelpers;
using Obsaro.Util;
using Solvonex.Classes;
using Solvonex.Instrumentation.Plotting;
using Solvonex.Types;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// This class handles the graphing of the result data sent to a plot.
    /// </summary>
    public partial class SFRA_ResultsPlotControl : FrequencyPlotBase, IOverlayChangeListener
    {
        /// <summary>
        /// Data model the plot was last built or resynced against; AddTraceToPlotModel reads its
        /// current session when naming overlays and labelling traces.
        /// </summary>
        private DataModel m_oModel;
        /// <summary>
        /// Raised by HandlePreferencesChanged and cleared by ResyncToModel, which rebuilds colours
        /// and lines only while it is set.
        /// </summary>
        private bool m_bPlotPrefChanged;
        /// <summary>
        /// Session taken from the dispatcher's model at the last resync.
        /// </summary>
        private DtaSession m_oLastSession;
        /// <summary>
        /// Converted points of the result CreateAndPopulateTrace handled last; each call overwrites
        /// it, so it never holds more than one result.
        /// </summary>
        private SFRARawDataCollection m_oSfraDataPoints;
        // The result a sweep is about to fill: it gets its plot channel with no points yet.
        private SFRATestResult m_oLiveResult;

        // for real-time plot, track these as we go
        List<double> m_adfXValues;
        /// <summary>
        /// Both lists are created by SetupForTestResults and emptied by ClearPlotChannel, and
        /// AddSinglePointTestResult appends one frequency and one magnitude per point.
        /// SetupForTestResults must therefore run before either of the other two, or they find no
        /// lists.
        /// </summary>
        List<double> m_adfYValues;

        /// <summary>
        /// Filled by BuildScatterPlot before it calls BuildPlot. CreateAndPopulateScatterTrace
        /// reads it for the X and Y of every scatter point, and ColorizeScatterTraceMarkers reads
        /// it for each point's class, so its length sets the scatter trace's point count.
        /// </summary>
        private DifferentialPoint[] m_aoDdBDeltaPoints;
        /// <summary>
        /// Built on first use by BuilddBDiffPlotMarkers and reused afterwards; indexed by the
        /// integer value of a point's differential class.
        /// </summary>
        private PlotMarker[] m_aoPlotMarkers;

        /// <summary>
        /// Null when m_oModel is null or not an SFRADataModel.
        /// </summary>
        private SFRADataModel Model => m_oModel as SFRADataModel;

        /// <summary>
        /// Adds the caller's handler to the signal control's trace-visibility event; nothing here
        /// removes it again.
        /// </summary>
        public void HookTraceVisibilityEventHandler(EventHandler evtHandler)
        {
            signalControl1.TraceVisibilityChanged += evtHandler;
        }

        /// <summary>
        /// Ticks the results' traces in the legend, so they are drawn whether or not they are
        /// ticked on the results tab (BuildPlot shows only those).
        /// </summary>
        public void ForceTracesChecked(IEnumerable<SFRATestResult> cResults)
        {
            foreach (SFRATestResult oResult in cResults)
            {
                // A result with no SignalInfo never received a trace, for example one with no
                // frequency points that was not live, so it has no legend item to tick.
                if (oResult.SignalInfo != null)
                {
                    ForceTraceCheckboxCheckedForSignal(oResult.SignalInfo, true);
                }
            }
        }

        /// <summary>
        /// Walks every trace item of every legend group and sets the check state of the items whose
        /// SignalInfo compares equal to oSigInfo with ==. Items bound to other signals keep their
        /// state. Unlike ForceTracesChecked, it can also untick, through bVisible.
        /// </summary>
        public void ForceTraceCheckboxCheckedForSignal(SignalInfo oSigInfo, bool bVisible)
        {
            foreach (TraceGroup tg in SignalControl.LegendForm.AllTraceGroups)
            {
                foreach (TraceItem titem in tg.GetAllTraceItems())
                {
                    if (titem.SignalInfo == oSigInfo)
                    {
                        titem.IsChecked = bVisible;
                    }
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without a Dispatcher the method returns before base.OnLoad, so none of the signal
            // control setup below takes place.
            if (Dispatcher == null)
            {
                return;
            }

            base.OnLoad(e);
            // The signal control is attached to the application's main form here, whereas
            // RenderToImage attaches it to a temporary form.
            InitializeSignalControl(DtaDispatcher.DtaMainForm, false);
            signalControl1.LegendVisible = false;
            signalControl1.LegendForm.SupportsGroupExplode = false;
            signalControl1.CursorReadoutsForm.DeltasEnabled = true;
            signalControl1.ShowMinorXAxisGridLines = true;
            // Assigned on the TraceGroup type rather than on an instance, so every trace group
            // sees the change.
            TraceGroup.SummaryCaptionEnabled = false;

            PlotModel.PlotPreferences.ForceYAxisZero = false;
        }

        /// <summary>
        /// Method for report generation
        /// </summary>
        public List<Image> RenderToImage(DataModel oModel, DtaSession oSession, List<SFRATestResult> AllResults, 
            ESfraPlotType eSfraPlotType, bool bRenderCompositePlot = false, 
            bool bRenderSeparatePlots = false, bool bUseCorrelationCursors = false, 
            bool bUseLeakageAnalysisCursors = false)
        {
            // Returns null rather than an empty list when there are no results, so callers must
            // test for null before using the images.
            if (AllResults.Count == 0)
            {
                return null;
            }

            // The hidden form only exists for the length of this block; every image is captured
            // before it is disposed.
            using (var oTempParentForm = new Form())
            {
                // Legend form, toolstrip and cursor readouts are hidden so that only the plot area
                // and the plot control's first legend show up in the captured images.
                InitializeSignalControl(oTempParentForm, false);
                SignalControl.LegendVisible = false;
                SignalControl.LegendForm.Visible = false;
                SignalControl.LegendForm.SupportsGroupExplode = false;
                SignalControl.ToolstripVisible = false;
                SignalControl.CursorReadoutsForm.Visible = false;
                SignalControl.CursorReadoutsForm.DeltasEnabled = true;
                SignalControl.ShowMinorXAxisGridLines = true;
                SignalControl.PlotControl.Legends[0].Visible = true;
                SignalControl.NativeLegendVisible = false;
                TraceGroup.SummaryCaptionEnabled = false;

                int iResultNum = 1; // we never delete items from report rendering
                foreach (SFRATestResult sfraTestResult in AllResults)
                {
                    // Numbers the results 1, 2, 3 in list order, overwriting any DisplayOrder they
                    // carried before.
                    sfraTestResult.DisplayOrder = iResultNum++;
                }

                // Every non-scatter type draws one trace per result. Scatter goes through
                // BuildScatterPlot, which plots only the dB difference between the first two
                // results.
                if (eSfraPlotType != ESfraPlotType.Scatter)
                {
                    if (AllResults.Count() > 0)
                    {
                        BuildPlot(oModel, AllResults, eSfraPlotType);
                    }

                    if (bUseCorrelationCursors)
                    {
                        // Overlays[0] exists here because AddTraceToPlotModel adds an overlay for
                        // any non-null result, even before it checks the result's data.
                        SignalControl.DataCursorMgr.SetXAxis(SignalControl.PlotModel.Overlays[0].XAxisInfo.XAxis);

                        // Six cursors named "0" to "5" and titled "$Lim_1" to "$Lim_6". Cursor i
                        // sits at the session's band limit i, so SFRACorrelationBandLimit must
                        // hold at least six entries.
                        var aoDataCursors = new DataCursor[6];
                        for (int i = 0; i < 6; ++i)
                        {
                            aoDataCursors[i] = SignalControl.DataCursorMgr.AddCursor();
                            aoDataCursors[i].Name = i.ToString();
                            aoDataCursors[i].TitleText = "$Lim_" + (1 + i);
                            aoDataCursors[i].XAxisName = SignalControl.PlotModel.Overlays[0].XAxisInfo.XAxis.Name;
                            aoDataCursors[i].YAxisName = SignalControl.PlotModel.Regions[0].YAxis.Name;
                            aoDataCursors[i].Visible = true;
                            aoDataCursors[i].CanFocus = true;
                            aoDataCursors[i].Color = System.Drawing.Color.DarkBlue;

                            aoDataCursors[i].XReference = oSession.SFRACorrelationBandLimit[i];
                        }
                    }

                    if (bUseLeakageAnalysisCursors)
                    {
                        SignalControl.DataCursorMgr.SetXAxis(SignalControl.PlotModel.Overlays[0].XAxisInfo.XAxis);
                        // Two cursors mark the start and stop of the leakage range; both begin at
                        // 0 until the analysis result is known.
                        var aoDataCursors = new DataCursor[2];
                        for (int i = 0; i < 2; ++i)
                        {
                            aoDataCursors[i] = SignalControl.DataCursorMgr.AddCursor();
                            aoDataCursors[i].Name = i.ToString();
                            aoDataCursors[i].TitleText = "$Lim_" + (1 + i);
                            aoDataCursors[i].XAxisName = SignalControl.PlotModel.Overlays[0].XAxisInfo.XAxis.Name;
                            aoDataCursors[i].YAxisName = SignalControl.PlotModel.Regions[0].YAxis.Name;
                            aoDataCursors[i].Visible = true;
                            aoDataCursors[i].CanFocus = true;
                            aoDataCursors[i].Color = System.Drawing.Color.DarkBlue;
                            aoDataCursors[i].XReference = 0;
                        }

                        // When PerformLeakageAnalysis returns null, both cursors stay at 0;
                        // otherwise they take the start and stop frequencies it reports.
                        var oLeakageChannelRes = LeakageAnalysisHelper.PerformLeakageAnalysis(AllResults);
                        bool bLeakageFound = oLeakageChannelRes != null ? true : false;
                        aoDataCursors[0].XReference = bLeakageFound ? oLeakageChannelRes.StartFrequency : 0;
                        aoDataCursors[1].XReference = bLeakageFound ? oLeakageChannelRes.StopFrequency : 0;
                    }
                }
                else
                {
                    // If BuildScatterPlot finds fewer than two results or no differential trace,
                    // it builds no model, and the images below are taken from the control as it
                    // already stands.
                    BuildScatterPlot(oModel, AllResults, oSession.SFRADifferentialLimits);
                }

                var oImageList = new List<Image>();
                // One image of the whole plot with every trace that is currently visible.
                if (bRenderCompositePlot)
                {
                    Image i = ImageHelper.GetPlotImageForReport(SignalControl.PlotControl);
                    oImageList.Add(i);
                }

                if (bRenderSeparatePlots)
                {
                    // Separate mode hides every signal, then shows one signal at a time, following
                    // the order of PlotModel.Signals. Each signal is hidden again after its image
                    // is taken, so every trace ends up hidden.
                    var alSigInfos = SignalControl.PlotModel.Signals;
                    foreach (var oSigInfo in alSigInfos)
                    {
                        oSigInfo.TraceVisible = false;
                    }

                    // Lets pending window messages, painting among them, run before the first
                    // capture.
                    Application.DoEvents();
                    foreach (var oSigInfo in alSigInfos)
                    {
                        oSigInfo.TraceVisible = true;
                        // Rebuilding data and legend makes the single visible trace the one that
                        // is drawn when the image is taken.
                        SignalControl.RebuildPlot(ERebuildHints.Data, ERebuildHints.Legend);
                        Image i = ImageHelper.GetPlotImageForReport(SignalControl.PlotControl);
                        oSigInfo.TraceVisible = false;
                        oImageList.Add(i);
                        Application.DoEvents();
                    }
                }

                return oImageList;
            } // using (Form oTempParentForm = new Form())
        }

        /// <summary>
        /// The base handler runs first. The plot is not rebuilt here; the rebuild waits for the
        /// next resync, which the NeedsResync flag on the parent panel asks for.
        /// </summary>
        protected override void HandlePreferencesChanged(PreferencesChangedEventArgs e)
        {
            base.HandlePreferencesChanged(e);
            // The flag is only cleared again by ResyncToModel, which the panel runs when next shown.
            m_bPlotPrefChanged = true;
            m_oParentLeafPanel.NeedsResync = true;
        }

        protected override void ResyncToModel()
        {
            // Both the model and its session may be null, and m_oModel takes the model as it is,
            // null included.
            var oDataModel = DtaDispatcher.Model;
            var oNewSession = oDataModel?.CurrentDtaSession;

            m_oModel = oDataModel;

            // The plot, just rebuilt by the panel, takes the changed colours, grid lines and line thickness.
            if (m_bPlotPrefChanged)
            {
                SignalControl.RebuildPlot(ERebuildHints.BGColor, ERebuildHints.Lines);
            }
            m_oLastSession = oNewSession;
            m_bPlotPrefChanged = false;
        }

        /// <summary>
        /// Build the plot and all it's traces from the cAllTests list.
        /// </summary>
        /// <param name="oModel">Data model context</param>
        /// <param name="cAllResults">Collection of results.</param>
        /// <param name="eSfraPlotType">Type of plot yAxis axis to build</param>
        /// <param name="bRetainXandYSpans">when true, dont recompute the min/max range of XandY</param>
        public void BuildPlot(DataModel oModel, 
            List<SFRATestResult> cAllResults,
            ESfraPlotType eSfraPlotType, 
            bool bRetainXandYSpans = false)
        {
            m_oModel = oModel;

            // The four saved values are read only when bRetainXandYSpans is true; otherwise they
            // stay 0 and are never used.
            double dOldXAxisSpan = 0;
            double dOldXAxisMin = 0;
            double dOldYAxisSpan = 0;
            double dOldYAxisMin = 0;
            if (bRetainXandYSpans)
            {
                // Read from the plot model the user is looking at, before CreateNewPlotModel
                // replaces it.
                dOldXAxisSpan = SignalControl.PlotModel.XAxesInfos[0].XAxis.Span;
                dOldXAxisMin = SignalControl.PlotModel.XAxesInfos[0].XAxis.Min;
                dOldYAxisSpan = SignalControl.PlotModel.Regions[0].YAxis.Span;
                dOldYAxisMin = SignalControl.PlotModel.Regions[0].YAxis.Min;
            }

            var oPlotModel = CreateNewPlotModel(eSfraPlotType);
            // MaxValue and MinValue act as start values for the min/max accumulation in
            // UpdateXAxisMinMax. If no result adds a range, MinX stays above MaxX, and the check
            // below picks that up through the same XAxisInfo, since new overlays share
            // XAxesInfos[0].
            oPlotModel.XAxesInfos[0].MinX = double.MaxValue;
            oPlotModel.XAxesInfos[0].MaxX = double.MinValue;
            oPlotModel.XAxesInfos[0].XAxis.ScaleDisplay.GeneratorAuto.FixedMinMaxMajors = true;
            oPlotModel.XAxesInfos[0].XAxis.ScaleDisplay.TextFormatting.PrecisionStyle = PrecisionStyle.Fixed;
            // Each result widens the X range, and it adds a trace only if it has data or is the
            // live result.
            foreach (SFRATestResult oResult in cAllResults)
                AddTraceToPlotModel(oPlotModel, m_oModel, oResult, eSfraPlotType);

            // Overlays stays null only when no result reached AddTraceToPlotModel, as with an
            // empty list; the call with null then returns at once.
            if (oPlotModel.Overlays == null)
            {
                AddTraceToPlotModel(oPlotModel, m_oModel, null);
            }
            else
            {
                //Set to nominal in case no results are collected in overlay
                if (oPlotModel.Overlays[0].XAxisInfo.MinX > oPlotModel.Overlays[0].XAxisInfo.MaxX)
                {
                    oPlotModel.Overlays[0].XAxisInfo.MinX = 0;
                    oPlotModel.Overlays[0].XAxisInfo.MaxX = 50;
                }

                SignalControl.AutoScaleXAxis(oPlotModel.Overlays[0].XAxisInfo);
                // After auto-scaling, MinX is truncated toward zero and MaxX is truncated and then
                // raised by one. For example, 20.4 to 2000000.7 becomes 20 to 2000001.
                oPlotModel.Overlays[0].XAxisInfo.MinX = (int)oPlotModel.Overlays[0].XAxisInfo.MinX;
                oPlotModel.Overlays[0].XAxisInfo.MaxX = 1 + (int)oPlotModel.Overlays[0].XAxisInfo.MaxX;
            }

            // Data, Y scaling and legend are rebuilt together so the legend lists exactly the
            // signals just added.
            SignalControl.RebuildPlot(ERebuildHints.Data, ERebuildHints.YScaling, ERebuildHints.Legend);

            // if they wanted to retain xand Y spans then put back the spans they originally passed in
            if (bRetainXandYSpans)
            {
                // The saved spans are put back only if the new model has at least one X axis and
                // one region to hold them.
                if (SignalControl.PlotModel.XAxesInfos.Count > 0 && SignalControl.PlotModel.Regions.Count > 0)
                {
                    SignalControl.PlotModel.XAxesInfos[0].XAxis.Span = dOldXAxisSpan;
                    SignalControl.PlotModel.XAxesInfos[0].XAxis.Min = dOldXAxisMin;
                    SignalControl.PlotModel.Regions[0].YAxis.Span = dOldYAxisSpan;
                    SignalControl.PlotModel.Regions[0].YAxis.Min = dOldYAxisMin;
                }
            }

            var oDefaultCursor = SignalControl.DataCursorMgr.SelectedCursorMarker;
            // The selected cursor marker sits one fifteenth of the Y span above the bottom of the
            // axis. For example, a Y axis with Min -80 and Span 75 puts it at -75.
            oDefaultCursor.Y = oDefaultCursor.YAxis.Min + (oDefaultCursor.YAxis.Span / 15);
        }

        /// <summary>
        /// Builds the plot of every result of the tests in cTests.
        /// </summary>
        public void BuildPlot(DataModel oModel, List<SFRATestBase> cTests, ESfraPlotType eSfraPlotType, bool bRetainXandYSpans = false)
        {
            // Flattens the results in test order, then in each test's own result order.
            BuildPlot(oModel, cTests.SelectMany(oTest => oTest.SFRATestResults).ToList(), eSfraPlotType, bRetainXandYSpans);
        }

        /// <summary>
        /// The scatter plot of the first two results: their dB difference point by point, each
        /// point coloured by how far it lies outside cDifferentialLimits (marginal, out of range).
        /// Nothing is plotted when the two traces cannot be aligned.
        /// </summary>
        private void BuildScatterPlot(DataModel oModel, List<SFRATestResult> cResults, List<double> cDifferentialLimits)
        {
            // GetDifferentialTrace is reached only with at least two results; a null outcome from
            // it, like too few results, leaves the plot untouched.
            m_aoDdBDeltaPoints = (cResults.Count >= 2) ? GetDifferentialTrace(cResults, cDifferentialLimits) : null;
            if (m_aoDdBDeltaPoints == null)
            {
                return;
            }
            // Only the first result is passed on. The scatter branch of AddTraceToPlotModel takes
            // its points from m_aoDdBDeltaPoints, not from that result's own data.
            BuildPlot(oModel, cResults.GetRange(0, 1), ESfraPlotType.Scatter);
            // Colouring happens after BuildPlot because the markers are set on the plot control's
            // channel, which the rebuild creates.
            ColorizeScatterTraceMarkers(SignalControl.PlotModel);
        }

        public void SetupForTestResults(DataModel oModel, List<SFRATestBase> cTests)
        {
            foreach (var oTest in cTests)
            {
                foreach (var oResult in oTest.SFRATestResults)
                {
                    // With TraceRowNum empty, CreateChannelLabel adds no "#n: " prefix to any
                    // trace label of these tests.
                    oResult.TraceRowNum = string.Empty;
                }
            }

            // The live result is the first result of the last test. It is held in m_oLiveResult
            // only while BuildPlot runs, so UpdateXAxisMinMax and CreateAndPopulateTrace can treat
            // it as live, and it is cleared right after.
            var oTestResult = m_oLiveResult = cTests.LastOrDefault()?.SFRATestResults.FirstOrDefault();
            // Spans are kept so the axes do not jump when the live test plot is rebuilt; a plot
            // that showed nothing has none worth keeping.
            BuildPlot(oModel, cTests, ESfraPlotType.Magnitude, SignalControl.PlotModel.HasVisibleSignals);
            m_oLiveResult = null;
            if (oTestResult == null)
            {
                return;
            }

            // The rebuilt live channel is emptied so the sweep starts from no points. Its
            // thickness is twice the preference, but never below 5: a thickness of 2 gives 5, and
            // 4 gives 8.
            if (oTestResult.SignalInfo?.PlotChannel is PlotChannelTraceXY oChannel)
            {
                oChannel.Clear();
                oChannel.Trace.Color = Dta.SessionPreferences.SFRA_LiveTraceColor;
                oChannel.Trace.Thickness =
                    Math.Max(5, 2 * Dta.SessionPreferences.PlotLineThickness);
                oChannel.Trace.Style = PlotPenStyle.Solid;
            }

            // Fresh lists for the points of the new sweep.
            m_adfXValues = new List<double>();
            m_adfYValues = new List<double>();
        }

        public void ClearPlotChannel(SFRATestBase oRunningTest)
        {
            // A null test is accepted and only skips the channel clear; the two point lists are
            // cleared in every case.
            var oTestResult = oRunningTest?.SFRATestResults.FirstOrDefault();
            if (oTestResult?.SignalInfo?.PlotChannel is PlotChannelTraceXY oChannel)
            {
                oChannel.Clear();
            }

            m_adfXValues.Clear();
            m_adfYValues.Clear();
        }

        public void TearDownTestResults(SFRATestBase oRunningTest)
        {
            // Off the UI thread, BeginInvoke followed by EndInvoke blocks the caller until the
            // clear has run on the UI thread. AddSinglePointTestResult, by contrast, posts its
            // work and does not wait.
            if (signalControl1.InvokeRequired)
            {
                signalControl1.EndInvoke(signalControl1.BeginInvoke(new ClearPlotChannelDelegate(ClearPlotChannel),
                    new object[] { oRunningTest }));
            }
            else
            {
                ClearPlotChannel(oRunningTest);
            }
        }

        private delegate void ClearPlotChannelDelegate(SFRATestBase oRunningTest);

        private delegate void AddSinglePointTestResultDelegate(SFRATestBase oTest,
            PlotChannelTraceXY plotChannelTrace,
            InstrumentResult oInstrumentResult);

        public void AddSinglePointTestResult(SFRATestBase oTest,
            PlotChannelTraceXY plotChannelTrace,
            InstrumentResult oInstrumentResult)
        {
            //check if we need to invoke
            var oPlot = SignalControl.PlotControl;
            // Called from another thread, the method posts itself to the plot's UI thread and
            // returns at once. The point is added later, and posted calls run in the order they
            // were posted.
            if (oPlot.InvokeRequired)
            {
                oPlot.BeginInvoke(new AddSinglePointTestResultDelegate(AddSinglePointTestResult),
                    new object[] { oTest, plotChannelTrace, oInstrumentResult });
                return;
            }

            // The point always plots frequency against magnitude, whatever plot type was built.
            double dfPointXValue = oInstrumentResult.Frequency;
            double dfPointYValue = oInstrumentResult.Magnitude;
            plotChannelTrace.AddXY(dfPointXValue, dfPointYValue);
            m_adfXValues.Add(dfPointXValue);
            m_adfYValues.Add(dfPointYValue);

            // A point outside the channel's current Y axis widens the Y axis of the first result's
            // region on the side it crossed, and leaves the other side at the region's present
            // value.
            if (dfPointYValue < plotChannelTrace.YAxis.Min || dfPointYValue > plotChannelTrace.YAxis.Max)
            {
                var oTR = oTest.SFRATestResults.FirstOrDefault();
                // Without a result there is no region to widen; the point has already been added
                // all the same.
                if (oTR == null)
                {
                    return;
                }

                var oPlotRegion = oTR.SignalInfo.PlotRegion;
                // The margin is 10% of the point's own value. A point at -92 below a minimum of
                // -80 gives a new minimum of -92 - 9.2 = -101.2. A point at 0 gets no margin.
                double dfNewMin = dfPointYValue < plotChannelTrace.YAxis.Min
                    ? dfPointYValue - Math.Abs(0.1 * dfPointYValue)
                    : oPlotRegion.YAxis.Min;
                double dfNewMax = dfPointYValue > plotChannelTrace.YAxis.Max
                    ? dfPointYValue + Math.Abs(0.1 * dfPointYValue)
                    : oPlotRegion.YAxis.Max;
                oPlotRegion.YAxis.Min = dfNewMin;
                oPlotRegion.YAxis.Span = dfNewMax - dfNewMin;
                // Manual scaling, with forced auto-scale off, keeps later rebuilds from shrinking
                // the axis back.
                oPlotRegion.UseManualYScale = true;
                oPlotRegion.ForceAutoYScale = false;
            }
        }

        private void AddTraceToPlotModel(PlotModel oPlotModel, DataModel oDataModel, SFRATestResult oResult,
            ESfraPlotType eSfraPlotType = ESfraPlotType.Magnitude)
        {
            // A null result adds neither an X range nor an overlay.
            if (oResult == null)
            {
                return;
            }

            var oTestSession = m_oModel?.CurrentDtaSession;
            var oTest = oResult.TestReference;

            var oXAxisInfo = oPlotModel.XAxesInfos[0];
            // The X range grows before any trace check, so a result without TestReference still
            // widens the axis.
            UpdateXAxisMinMax(oXAxisInfo, oResult);

            // Overlays are matched on their ID string, so results that share the model serial and
            // the session creation date land in one overlay.
            string strOverlayName = CreateOverlayName(oDataModel, oTestSession);
            OverlayInfo oOverlayInfo = null;
            var oOverlays = oPlotModel.Overlays;
            if (oOverlays != null)
            {
                foreach (var oOverlay in oPlotModel.Overlays)
                {
                    if (oOverlay.ID.Equals(strOverlayName))
                    {
                        oOverlayInfo = oOverlay;
                        break;
                    }
                }
            }

            if (oOverlayInfo == null)
            {
                // A new overlay shares the model's first X axis and cannot be closed from the UI.
                oOverlayInfo = new OverlayInfo(oDataModel);
                oOverlayInfo.ID = oOverlayInfo.TerseID = strOverlayName;
                oOverlayInfo.XAxisInfo = oXAxisInfo;
                oOverlayInfo.IsCloseEnabled = false;
                oPlotModel.AddOverlay(oOverlayInfo);
            }

            // Scatter traces take their points from m_aoDdBDeltaPoints under a fixed dB-difference
            // label; every other type plots the result's own data under a label built from its
            // test and result.
            if (eSfraPlotType == ESfraPlotType.Scatter)
            {
                CreateAndPopulateScatterTrace(oPlotModel, oOverlayInfo, oResult, LocalizedStrings.SR.SFRA_PLOT_LABEL_dBDiff);
            }
            else
            {
                string strTraceName = CreateChannelLabel(oDataModel, oTestSession, oTest, eSfraPlotType, oResult);
                CreateAndPopulateTrace(oPlotModel, oOverlayInfo, oResult, strTraceName, eSfraPlotType);
            }
        }

        private PlotModel CreateNewPlotModel(ESfraPlotType eSfraPlotType)
        {
            // X axis, then Y axis, then the legend title are set up on the model the signal
            // control creates.
            PlotModel oPlotModel = SignalControl.CreateNewPlotModel(this);
            ConfigureXAxis(oPlotModel);
            ConfigureYAxis(oPlotModel, eSfraPlotType);
            SetFormLegendTitle(LocalizedStrings.SR.TestSFRA_ResultPlotLegend);
            return oPlotModel;
        }

        /// <summary>
        /// For reports
        /// </summary>
        public virtual void ResyncPlot()
        {
        }

        /// <summary>
        /// Frequency axis on a logarithmic scale, titled with the frequency label and its Hz unit
        /// joined by a comma.
        /// </summary>
        private XAxisInfo ConfigureXAxis(PlotModel oPlotModel)
        {
            var oXAxis = oPlotModel.AddNewXAxis(LocalizedStrings.SR.SFRA_PLOT_LABEL_Frequency 
                                                + "," + LocalizedStrings.SR.SFRA_PLOT_LABEL_Hz, 0, 0, 0);
            oXAxis.IsTimeSamples = false;
            oXAxis.AxisScaleType = ScaleType.Logarithmic;
            oXAxis.Units = LocalizedStrings.SR.SFRA_PLOT_LABEL_Hz;
            oXAxis.UnitsSymbol = LocalizedStrings.SR.SFRA_PLOT_LABEL_Hz;
            oXAxis.CursorReadoutsLabel = LocalizedStrings.SR.SFRA_PLOT_LABEL_Frequency + " (Hz)";
            return oXAxis;
        }

        private void ConfigureYAxis(PlotModel oPlotModel, ESfraPlotType eSfraPlotType = ESfraPlotType.Impedance)
        {
            // Scatter asks for the scatter region type and every other type for the plain XY
            // region, though both go through GetPlotRegionInstance.
            var eRegion = eSfraPlotType == ESfraPlotType.Scatter ? ERegion.AnalogXYScatter : ERegion.AnalogXY;
            var oYAxis = GetPlotRegionInstance(oPlotModel, eRegion);

            // Impedance and ratio use a logarithmic Y scale; magnitude, phase and scatter use a
            // linear one. Any other enum value leaves the region's scale and title as they were.
            switch (eSfraPlotType)
            {
                case ESfraPlotType.Impedance:
                    oYAxis.AxisScaleType = ScaleType.Logarithmic;
                    oYAxis.YAxis.TitleText =
                        $"{LocalizedStrings.SR.SFRA_PLOT_LABEL_Impedance}, Ω";
                    oYAxis.UnitsSymbol = "Ω";
                    break;

                case ESfraPlotType.Magnitude:
                    oYAxis.AxisScaleType = ScaleType.Linear;
                    oYAxis.YAxis.TitleText =
                        $"{LocalizedStrings.SR.SFRA_PLOT_LABEL_Amplitude}" +
                        $",{LocalizedStrings.SR.SFRA_PLOT_LABEL_Decibels}";
                    oYAxis.UnitsSymbol = "dB";
                    break;

                case ESfraPlotType.Phase:
                    oYAxis.AxisScaleType = ScaleType.Linear;
                    oYAxis.YAxis.TitleText =
                        $"{LocalizedStrings.SR.SFRA_PLOT_LABEL_Angle}, °";
                    oYAxis.UnitsSymbol = "°";
                    break;

                case ESfraPlotType.Ratio:
                    oYAxis.AxisScaleType = ScaleType.Logarithmic;
                    oYAxis.YAxis.TitleText =
                        $"{LocalizedStrings.SR.SFRA_PLOT_LABEL_Ratio}" +
                        $",{LocalizedStrings.SR.SFRA_PLOT_LABEL_Vin_Vout}";
                    oYAxis.UnitsSymbol = "Vin/Vout";
                    break;

                case ESfraPlotType.Scatter:
                    oYAxis.AxisScaleType = ScaleType.Linear;
                    oYAxis.YAxis.TitleText =
                        $"{LocalizedStrings.SR.SFRA_PLOT_LABEL_Difference}" +
                        $",{LocalizedStrings.SR.SFRA_PLOT_LABEL_Decibels}";
                    oYAxis.UnitsSymbol = "dB";
                    break;
            } // switch( eSfraPlotType )

            oYAxis.UseTerseAxisLabel = true;
            oYAxis.YAxis.Title.Visible = true;
            oYAxis.YAxis.Title.TextLayout.AlignmentHorizontal.Style = StringAlignment.Center;
            oYAxis.YAxis.ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.Free;
            oYAxis.YAxis.ScaleDisplay.TextFormatting.PrecisionStyle = PrecisionStyle.Fixed;
            // Y tick labels are shown with a fixed three decimal places and four minor ticks
            // between major ones.
            oYAxis.YAxis.ScaleDisplay.TextFormatting.Precision = 3;
            oYAxis.YAxis.ScaleDisplay.GeneratorAuto.MinorCount = 4;
            // The Y axis auto-scales to the visible signals until AddSinglePointTestResult
            // switches the region to manual scaling.
            oYAxis.ForceAutoYScale = oYAxis.AutoScaleVisibleSignals = true;
            //Keep the number format of formatString matching the numbers shown on the YAxis
            ((PlotRegionAnalogXY)oYAxis).FormatString = Dta.SessionPreferences.CursorNumberFormat;
        }

        private void UpdateXAxisMinMax(XAxisInfo oAxisInfo, SFRATestResult oResult)
        {
            // A trace emptied by a stopped sweep adds no range; the live one, the range it is swept over.
            if (oResult.InstrumentResults == null || oResult.InstrumentResults.InstrumentResults.Count == 0)
            {
                // For the live result the axis covers the test's whole sweep, from LowFrequency to
                // HighFrequency, before any point has arrived.
                if (oResult == m_oLiveResult)
                {
                    oAxisInfo.MinX = Math.Min(oAxisInfo.MinX, oResult.TestReference.LowFrequency);
                    oAxisInfo.MaxX = Math.Max(oAxisInfo.MaxX, oResult.TestReference.HighFrequency);
                }
                return;
            }

            var oDataPoints = oResult.InstrumentResults.InstrumentResults;
            // Assumes the instrument points are sorted by ascending frequency.
            double dfMin = oDataPoints[0].Frequency;
            double dfMax = oDataPoints[oDataPoints.Count - 1].Frequency;

            // Only widens the range that earlier results left in MinX and MaxX.
            oAxisInfo.MinX = Math.Min(oAxisInfo.MinX, dfMin);
            oAxisInfo.MaxX = Math.Max(oAxisInfo.MaxX, dfMax);
        }

        #region create plot data

        /// <summary>
        /// Y values are stored as integers times a scale factor. For example, [-40, 10] gives a
        /// factor of 40/Int32.MaxValue, so -40 is stored as about -Int32.MaxValue and 10 as about a
        /// quarter of it. Multiplying back by the factor restores roughly -40 and 10 as PlotDataMin
        /// and PlotDataMax.
        /// </summary>
        private void PopulateSignalInfoYValues(SignalInfo oSigInfo, double[] dYValues)
        {
            double dScaleFactor = CalculateDoubleToIntScaleFactor(dYValues);
            int[] aiSmoothedIntArray = ConvertDoubleToScaledIntegerArray(dYValues, dScaleFactor);
            oSigInfo.RawData = aiSmoothedIntArray;
            oSigInfo.RawScale = dScaleFactor;
            int iMin = -3;
            int iMax = 3;
            // With no points the factor is 1, so the data range becomes -3 to 1.
            if (aiSmoothedIntArray.Length == 0)
            {
                iMax = 1;
            }
            else
            {
                iMin = Int32.MaxValue;
                iMax = Int32.MinValue;
                foreach (int i in oSigInfo.RawData)
                {
                    iMax = Math.Max(iMax, i);
                    iMin = Math.Min(iMin, i);
                }
            }

            oSigInfo.PlotDataMin = iMin * dScaleFactor;
            oSigInfo.PlotDataMax = iMax * dScaleFactor;
        }

        private void PopulateSignalInfoXValues(SignalInfoXY oSI, double[] dXValues)
        {
            // The array itself is assigned, not copied, so the signal keeps the caller's array.
            oSI.SampleXValues = dXValues;
            // An empty array leaves XMin at double.MaxValue and XMax at double.MinValue.
            double dXMin = double.MaxValue;
            double dXMax = double.MinValue;
            foreach (double d in dXValues)
            {
                dXMax = Math.Max(dXMax, d);
                dXMin = Math.Min(dXMin, d);
            }
            CorrectedMinMax(dXValues);

            oSI.XMin = dXMin;
            oSI.XMax = dXMax;
        }

        private void ColorizeScatterTraceMarkers(PlotModel oPlotModel)
        {
            if (null == m_aoPlotMarkers)
            {
                BuilddBDiffPlotMarkers();
            }

            // The scatter plot holds a single XY trace, so the first TraceXY channel of the plot
            // control is that trace.
            PlotChannelTraceXY oPlotChannelTraceXY = oPlotModel.PlotControl.Channels.TraceXY[0];

            oPlotChannelTraceXY.DrawCustomDataPointAttributes = true;

            // The connecting line is hidden, leaving only the markers.
            oPlotChannelTraceXY.Trace.Visible = false;

            oPlotChannelTraceXY.Markers.Visible = true;
            oPlotChannelTraceXY.Markers.Style = PlotMarkerStyle.Ellipse;
            oPlotChannelTraceXY.Markers.Size = 5;

            // The channel's points and m_aoDdBDeltaPoints share indexes, since
            // CreateAndPopulateScatterTrace makes one point per delta point in the same order.
            int iMax = (int)oPlotChannelTraceXY.DataCollection.Count;
            for (int i = 0; i < iMax; ++i)
            {
                // The point's class, cast to an integer, selects marker 0, 1 or 2, so the class
                // values must lie in that range.
                oPlotChannelTraceXY[i].Marker = m_aoPlotMarkers[(int)m_aoDdBDeltaPoints[i].PointDifferential];
            }
        }

        /// <summary>
        /// Create marker colors for the scatter plot. The order MUST!!!! match the enumeration EDifferentialPointClassification.
        /// </summary>
        private void BuilddBDiffPlotMarkers()
        {
            var oPlotMarker1 = new PlotMarker();
            oPlotMarker1.Visible = true;
            oPlotMarker1.Style = PlotMarkerStyle.Ellipse;
            oPlotMarker1.Fill.Pen.Visible = true;
            oPlotMarker1.Fill.Pen.Color = Color.DarkGreen;
            oPlotMarker1.Fill.Brush.Visible = true;
            oPlotMarker1.Fill.Brush.SolidColor = Color.DarkGreen;

            var oPlotMarker2 = new PlotMarker();
            oPlotMarker2.Visible = true;
            oPlotMarker2.Style = PlotMarkerStyle.Ellipse;
            oPlotMarker2.Fill.Pen.Visible = true;
            oPlotMarker2.Fill.Pen.Color = Color.Orange;
            oPlotMarker2.Fill.Brush.Visible = true;
            oPlotMarker2.Fill.Brush.SolidColor = Color.Orange;

            var oPlotMarker3 = new PlotMarker();
            oPlotMarker3.Visible = true;
            oPlotMarker3.Style = PlotMarkerStyle.Ellipse;
            oPlotMarker3.Fill.Pen.Visible = true;
            oPlotMarker3.Fill.Pen.Color = Color.Red;
            oPlotMarker3.Fill.Brush.Visible = true;
            oPlotMarker3.Fill.Brush.SolidColor = Color.Red;

            // Index 0 is dark green, 1 is orange and 2 is red, and the class cast in
            // ColorizeScatterTraceMarkers indexes this array.
            m_aoPlotMarkers = new PlotMarker[] { oPlotMarker1, oPlotMarker2, oPlotMarker3 };
        }

        private void CreateAndPopulateTrace(PlotModel oPlotModel, OverlayInfo oOverlayInfo, SFRATestResult oResult, string sChannelLabel, ESfraPlotType sFRAPlotType = ESfraPlotType.Impedance)
        {
            // Results with no TestReference get no trace and keep their previous SignalInfo.
            if (null == oResult.TestReference)
            {
                return;
            }

            double[] adfFrequency = new double[0];
            double[] adfPoints = new double[0];

            // The smoothing preference is read for each trace, so all traces of one build follow
            // the same setting.
            var bSmoothResults = Dta.SessionPreferences.SFRA_ApplySmoothing;

            m_oSfraDataPoints = oResult.GetSFRACollectionFromInstrumentData(oResult.InstrumentResults);
            int iArrayLength = m_oSfraDataPoints.Frequency.Length;
            // A result with no frequency points adds no signal, so its SignalInfo stays as it was;
            // the live result of a sweep (a new test, or one a Stop emptied) still gets its own.
            if (iArrayLength == 0 && oResult != m_oLiveResult)
            {
                // no data, do nothing
                return;
            }

            // The arrays are sized to the result's frequency count and filled by Array.Copy, so
            // the trace holds its own copies of the collection's data.
            adfFrequency = new double[iArrayLength];
            adfPoints = new double[iArrayLength];

            Array.Copy(m_oSfraDataPoints.Frequency, adfFrequency, m_oSfraDataPoints.Frequency.Length);

            // The series is chosen by plot type. Scatter is never routed here, and any other value
            // leaves every Y value at 0.
            switch (sFRAPlotType)
            {
                case ESfraPlotType.Impedance:
                    // When smoothing is on, the smoothed series is copied up to the frequency
                    // count, so SmoothRawData must return at least that many values.
                    Array.Copy(bSmoothResults ? SmoothingHelper.SmoothRawData(adfFrequency, m_oSfraDataPoints.NormalData.Impedance) : m_oSfraDataPoints.NormalData.Impedance, adfPoints, m_oSfraDataPoints.Frequency.Length);
                    break;

                case ESfraPlotType.Magnitude:
                    Array.Copy(bSmoothResults ? SmoothingHelper.SmoothRawData(adfFrequency, m_oSfraDataPoints.NormalData.Magnitude) : m_oSfraDataPoints.NormalData.Magnitude, adfPoints, m_oSfraDataPoints.Frequency.Length);
                    break;

                case ESfraPlotType.Phase:
                    Array.Copy(bSmoothResults ? SmoothingHelper.SmoothRawData(adfFrequency, m_oSfraDataPoints.NormalData.Phase) : m_oSfraDataPoints.NormalData.Phase, adfPoints, m_oSfraDataPoints.Frequency.Length);
                    break;

                case ESfraPlotType.Ratio:
                    Array.Copy(bSmoothResults ? SmoothingHelper.SmoothRawData(adfFrequency, m_oSfraDataPoints.NormalData.RatioMag) : m_oSfraDataPoints.NormalData.RatioMag, adfPoints, m_oSfraDataPoints.Frequency.Length);
                    break;
            }

            var oSignalInfo = CreateSignalInfo(oPlotModel, oOverlayInfo, oResult, sChannelLabel);
            // The result keeps its SignalInfo so that ForceTracesChecked and SetupForTestResults
            // can later reach its legend item and plot channel.
            oResult.SignalInfo = oSignalInfo;
            // Replaces the ColorizableChannel that CreateSignalInfo set; the result already
            // carries the colour that channel was given.
            oSignalInfo.ColorizableSource = oResult;
            // The trace being swept is drawn, ticked or not.
            oSignalInfo.TraceVisible = oResult.TraceVisible || oResult == m_oLiveResult;

            PopulateSignalInfoXValues(oSignalInfo, adfFrequency);
            PopulateSignalInfoYValues(oSignalInfo, adfPoints);
        }

        private void CreateAndPopulateScatterTrace(PlotModel oPlotModel, OverlayInfo oOverlayInfo, SFRATestResult oResult, string sChannelLabel)
        {
            if (null == oResult.TestReference)
            {
                return;
            }

            // The scatter trace has one point per delta point, whatever data the result itself
            // holds.
            int iArrayLength = m_aoDdBDeltaPoints.Length;
            double[] adfFrequency = new double[iArrayLength];
            double[] adfPoints = new double[iArrayLength];

            for (int i = 0; i < adfPoints.Length; ++i)
            {
                // X is the differential frequency and Y the differential coordinate of each delta
                // point.
                adfFrequency[i] = m_aoDdBDeltaPoints[i].DifferentialFrequencyValue;
                adfPoints[i] = m_aoDdBDeltaPoints[i].DifferentialYCoordinate;
            }

            var oSignalInfo = CreateSignalInfo(oPlotModel, oOverlayInfo, oResult, sChannelLabel);
            oResult.SignalInfo = oSignalInfo;
            oSignalInfo.ColorizableSource = oResult;
            oSignalInfo.TraceVisible = false;
            oSignalInfo.ColorizableSource = oResult;
            oSignalInfo.TraceVisible = oResult.TraceVisible;

            PopulateSignalInfoXValues(oSignalInfo, adfFrequency);
            PopulateSignalInfoYValues(oSignalInfo, adfPoints);
        }

        private string CreateChannelLabel(DataModel oModel, DtaSession oSession, SFRATestBase oTest, ESfraPlotType eSfraPlotType, SFRATestResult oResult)
        {
            // The label is the result's trace name, unless a test is present and the name is empty
            // or the default trace name; then the test identifier is used instead.
            string sChannelLabel = oResult?.TraceName;
            if (oTest != null)
            {
                // update the name of the trace
                if (sChannelLabel == LocalizedStrings.SR.SFRA_DefaultTraceName || string.IsNullOrEmpty(sChannelLabel))
                {
                    sChannelLabel = oTest.TestIdentifier;
                }
            }

            // A non-empty row number adds a prefix, so row "3", test "A1" and serial "S1" with no
            // date give "#3: A1 [S1]".
            string sRowNum = string.IsNullOrEmpty(oResult.TraceRowNum)
                ? string.Empty
                : string.Format("#{0}: ", oResult.TraceRowNum);

            string sResultName = CreateTraceName(oModel, oResult);
            return string.Format(sRowNum + sChannelLabel + " " + sResultName);
        }

        private string CreateTraceName(DataModel oModel, SFRATestResult oResult)
        {
            // Taken from the current model's nameplate, unless the result is foreign, in which
            // case it comes from its own test's metadata.
            string sSerial = oModel.Nameplate.SerialNumber;
            if (oResult.IsForeignTrace)
            {
                sSerial = oResult.TestReference.MetaData.SerialNumber;
            }

            // DateTime.MinValue counts as no date. With a date the name is "[serial] - date", or
            // just the date when the serial is empty; without a date it is "[serial]".
            if (oResult?.DateTested_UTC != null && oResult?.DateTested_UTC != DateTime.MinValue)
            {
                string sDate = oResult?.DateTested_UTC.ToLocalTime().ToString();
                if (string.IsNullOrEmpty(sSerial))
                {
                    return sDate;
                }
                return string.Format("[{0}] - {1}", sSerial, sDate);
            }

            return string.Format("[{0}]", sSerial);
        }
        
        private string CreateOverlayName(DataModel oModel, DtaSession oSession)
        {
            // The name stays empty when the model has no serial, so all such results share one
            // overlay with an empty ID.
            string strOverlayName = string.Empty;
            string strModelSerial = oModel.Nameplate.SerialNumber;
            if (!string.IsNullOrEmpty(strModelSerial))
            {
                strOverlayName = string.Format("[{0}] - {1}", strModelSerial, oSession.SessionCreatedDate_UTC.ToLocalTime().ToString());
            }

            return strOverlayName;
        }
        #endregion
        /// <summary>
        /// Calculate scaling factor to convert double array to integer array.
        /// </summary>
        /// <param name="dValues">Array of double values to be converted to integer.</param>
        /// <returns>Scaling factor.</returns>
        private double CalculateDoubleToIntScaleFactor(double[] dValues)
        {
            // With no values the factor is 1. Otherwise it is the largest absolute value divided
            // by Int32.MaxValue, so the extreme value maps to ±Int32.MaxValue. A peak of 80 gives
            // a factor of about 3.7e-8.
            double dRetVal = 1;
            if (dValues.Length > 0)
            {
                double dMaxValue = double.MinValue;
                foreach (double dValue in dValues)
                {
                    dMaxValue = Math.Max(dMaxValue, Math.Abs(dValue));
                }

                dRetVal = dMaxValue / Int32.MaxValue;
            }

            return dRetVal;
        }

        /// <summary>
        /// Returns the smallest and largest value as a tuple. An empty array leaves the seed
        /// (double.MaxValue, double.MinValue).
        /// </summary>
        private (double Min, double Max) 
            CorrectedMinMax(double[] dvalues)
            => new List<double>(dvalues).Aggregate((Min: double.MaxValue, Max: double.MinValue), 
                (accumulator, o) => (Math.Min(o, accumulator.Min), o > accumulator.Max ? o : accumulator.Max));

        /// <summary>
        /// Every call passes the same region type, name and size, so ConfigureYAxis and
        /// CreateSignalInfo address the region by the same key.
        /// </summary>
        private PlotRegionBase GetPlotRegionInstance(PlotModel oPlotModel, ERegion eRegion = ERegion.AnalogXY)
        {
            double dYAxisSize = 1;
            string strPlotRegionName = "SFRAPlotRegion";
            return oPlotModel.GetPlotRegion(ERegion.AnalogXY, strPlotRegionName, dYAxisSize, 0);
        }

        private SignalInfoXY CreateSignalInfo(PlotModel oPlotModel,
            OverlayInfo oOverlayInfo, SFRATestResult oRes, string sChannelLabel)
        {
            var oPlotRegion = GetPlotRegionInstance(oPlotModel, ERegion.AnalogXY);
            var oSignalInfo = new SignalInfoXY(oPlotRegion, LocalizedStrings.SR.TestSFRA_ResultPlotLegend, sChannelLabel);

            oSignalInfo.OverlayInfo = oOverlayInfo;
            // Signals are marked as consecutive, ascending X data, which matches the frequency
            // arrays they are given.
            oSignalInfo.IsConsecutiveX = true;
            oSignalInfo.IsDescendingX = false;

            ColorizableChannel oColorizableChannel = new ColorizableChannel();
            // Whether traces use custom colours comes from the plot preferences.
            oColorizableChannel.UseCustomColor = PlotModel.PlotPreferences.UseCustomChannelColors;

            // A result whose colour was set during conversion keeps it; otherwise, with custom
            // colours on, a colour is chosen from the palette.
            if (!oRes.ColorSetInConversion)
            {
                if (oColorizableChannel.UseCustomColor)
                {
                    // The colour is picked by the number of signals already in the region,
                    // wrapping around the palette. With 8 colours and 10 signals present, it takes
                    // colour 2.
                    int iSignalCount = oPlotRegion.SignalInfos.Count;
                    Color[] aoSignalColors = ColorHelper.DefaultCustomColors;
                    // The result takes the trace's colour too: it is the signal's colour
                    // source from here on (legend and readout swatches, reports).
                    oRes.CustomColor = oColorizableChannel.CustomColor =
                        aoSignalColors[iSignalCount++ % aoSignalColors.Length];
                }
            }
            else
            {
                oColorizableChannel.CustomColor = oRes.CustomColor;
            }

            oSignalInfo.ColorizableSource = oColorizableChannel;
            // The signal joins the region's SignalInfos, so the next call counts it when choosing
            // a colour.
            oPlotRegion.AddSignal(oSignalInfo, true);
            return oSignalInfo;
        }
        private int[] ConvertDoubleToScaledIntegerArray(double[] dYValues, double dScalefactor)
        {
            int[] aiRetVal = new int[0];
            if (dYValues.Length > 0)
            {
                aiRetVal = new int[dYValues.Length];

                for (int i = 0; i < dYValues.Length; ++i)
                {
                    // Each value is divided by the factor and truncated toward zero; an empty
                    // input gives an empty array.
                    aiRetVal[i] = (int)(dYValues[i] / dScalefactor);
                }
            }

            return aiRetVal;
        }

        #region Private Classes

        /// <summary>
        /// This class is used to work with generic points. 
        /// </summary>
        private class PlotPoint
        {
            /// <summary>
            /// Plain public coordinates that the operators below combine component by component.
            /// </summary>
            public double X;
            public double Y;

            public PlotPoint()
            {
                X = 0;
                Y = 0;
            }

            public PlotPoint(double x, double y)
            {
                X = x;
                Y = y;
            }

            public PlotPoint(PlotPoint oPlotPoint)
            {
                X = oPlotPoint.X;
                Y = oPlotPoint.Y;
            }

            public static PlotPoint operator +(PlotPoint lhs, PlotPoint rhs)
            {
                // Each operator builds a new point from a copy of lhs, so neither operand is
                // changed.
                PlotPoint oReturn = new PlotPoint(lhs);
                oReturn.X += rhs.X;
                oReturn.Y += rhs.Y;

                return oReturn;
            }

            public static PlotPoint operator -(PlotPoint lhs, PlotPoint rhs)
            {
                PlotPoint oReturn = new PlotPoint(lhs);
                oReturn.X -= rhs.X;
                oReturn.Y -= rhs.Y;

                return oReturn;
            }

            public static PlotPoint operator *(PlotPoint lhs, double rhs)
            {
                PlotPoint oReturn = new PlotPoint(lhs);
                oReturn.X *= rhs;
                oReturn.Y *= rhs;

                return oReturn;
            }

            /// <summary>
            /// Applies Math.Log10 to each coordinate; zero gives negative infinity and a negative
            /// value gives NaN.
            /// </summary>
            public static PlotPoint Log10(PlotPoint lhs)
            {
                return new PlotPoint { X = Math.Log10(lhs.X), Y = Math.Log10(lhs.Y) };
            }

            public static PlotPoint Pow10(PlotPoint lhs)
            {
                // Inverse of Log10, raising 10 to each coordinate.
                return new PlotPoint { X = Math.Pow(10, lhs.X), Y = Math.Pow(10, lhs.Y) };
            }
        }

        #endregion

        /// <summary>
        /// Overlay additions and removals need no action from this control.
        /// </summary>
        public void OverlayAdded(OverlayInfo oOverlayInfo)
        {
        }

        public void OverlayRemoved(OverlayInfo oOverlayInfo)
        {
        }

        /// <summary>
        /// The control and its signal control share the same fixed size, and ResumeLayout(false)
        /// resumes layout without forcing a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.signalControl1.Size = new System.Drawing.Size(1871, 827);
            this.Name = "SFRA_ResultsPlotControl";
            this.Size = new System.Drawing.Size(1871, 827);
            this.ResumeLayout(false);
        }
    }
}
