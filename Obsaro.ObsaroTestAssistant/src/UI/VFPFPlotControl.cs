/*
 * Builds a frequency plot of VFPF test results for the current session and for any sessions in
 * Overlays, with one loss-factor trace and one capacitance-or-inductance trace per test that has
 * results. GetPlotDataModel first gathers all points into a PlotData keyed by trace title.
 * BuildPlot then creates a fresh plot model, sets up the X axis and one Y region per measurement,
 * and adds a trace for each collection that has non-zero results. Each trace's Y values are stored
 * as scaled integers together with a scale factor. BuildPlot stores the model and session before
 * reading the data, because the current-session test and each new OverlayInfo read the stored
 * model. The same path draws the live control (through OnLoad and ResyncToModel) and, through
 * RenderToImage, an offscreen report image.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using Obsaro.Plotting.Model;
using Obsaro.SFRA6DataModel;
using Obsaro.Plotting.UI.Legend;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.Infrastructure;
using Obsaro.Interfaces;
using Obsaro.Preferences;
using Obsaro.Util;
using Solvonex.Classes;
using Solvonex.Instrumentation.Plotting;
using Solvonex.Types;

#endregion Using Directives

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class VFPFPlotControl : FrequencyPlotBase, IOverlayChangeListener
    {
        #region public methods

        /// <summary>
        /// Class to collect overlay information to include PlotData and DataModel
        /// </summary>
        public class OverlaySessionData
        {
            /// <summary>
            /// Pairs a data model with one of its sessions so that session can be drawn next to the
            /// current one.
            /// </summary>
            public OverlaySessionData(DataModel oDataModel, DtaSession oSession)
            {
                DataModel = oDataModel;
                Session = oSession;
            }

            /// <summary>
            /// Takes both members from the given instance.
            /// </summary>
            public OverlaySessionData(OverlaySessionData oTag)
            {
                DataModel = oTag.DataModel;
                Session = oTag.Session;
            }

            public DataModel DataModel { get; set; }

            public DtaSession Session { get; set; }
        }

        #endregion public methods

        #region nested classes

        /// <summary>
        /// PlotItem holds a frequency, parameter value, and includes flag
        /// </summary>
        public class PlotItem
        {
            /// <summary>
            /// Items built in this class use the default of true; HasPlotData looks only at items
            /// with FromTestSource set.
            /// </summary>
            public PlotItem(bool bFromTestSource = true)
            {
                FromTestSource = bFromTestSource;
            }

            public double Frequency { get; set; }
            public double ParamValue { get; set; }
            /// <summary>
            /// CreateAndPopulateTrace leaves out any item whose Include is false, along with any
            /// value equal to double.MinValue.
            /// </summary>
            public bool Include { get; set; } = true;
            public bool FromTestSource { get; private set; }
        }

        /// <summary>
        /// Collection of plot items to group together base set of data
        /// </summary>
        public class PlotItemCollection
        {
            /// <summary>
            /// YAxisLabel and Insulation are not set here and start as null; the other strings
            /// start empty.
            /// </summary>
            public PlotItemCollection()
            {
                PlotItems = new List<PlotItem>();
                IsVisible = true;
                XAxisLabel = string.Empty;
                UnitSymbol = string.Empty;
                AssetSessionName = string.Empty;
            }

            public List<PlotItem> PlotItems { get; set; }

            public bool IsVisible { get; set; }

            public string YAxisLabel { get; set; }

            public string XAxisLabel { get; set; }

            public string UnitSymbol { get; set; }

            public EVfpfMeasurement VfpfMeasurement { get; set; }

            /// <summary>
            /// Also serves as the overlay ID in AddTraceToPlotModel, so all collections from one
            /// asset and session share one OverlayInfo and one marker style.
            /// </summary>
            public string AssetSessionName { get; set; }

            public string Insulation { get; set; }

            /// <summary>
            /// True only for sessions other than the model's current one; it enables the overlay's
            /// close button and adds the asset/session name to the trace label.
            /// </summary>
            public bool IsOverlay { get; set; }
        }

        /// <summary>
        /// Data class for PlotItemCollections
        /// </summary>
        public class PlotData
        {
            /// <summary>
            /// Keys are the trace titles from BuildSignalTitle, so each key becomes one plotted
            /// signal.
            /// </summary>
            protected Dictionary<object, PlotItemCollection> Data { get; set; }

            public PlotData()
            {
                Data = new Dictionary<object, PlotItemCollection>();
            }

            public Dictionary<object, PlotItemCollection>.KeyCollection Keys
            {
                get { return Data.Keys; }
            }

            /// <summary>
            /// Appends to the collection for the key, so two tests that produce the same title add
            /// their points to one shared collection.
            /// </summary>
            public void AddPlotDataItem(object oKey, PlotItem oData)
            {
                PlotItemCollection oPlotDataSet = GetPlotItemCollection(oKey);

                if (oPlotDataSet == null)
                {
                    oPlotDataSet = new PlotItemCollection();
                    Data.Add(oKey, oPlotDataSet);
                }

                oPlotDataSet.PlotItems.Add(oData);
            }

            /// <summary>
            /// Never returns null. An unknown key gets a new empty collection that is stored under
            /// that key, so looking up a new key adds it to Keys.
            /// </summary>
            public PlotItemCollection GetPlotItemCollection(object oKey)
            {
                PlotItemCollection oData = null;
                if (!Data.TryGetValue(oKey, out oData) || oData == null)
                {
                    oData = new PlotItemCollection();
                    Data.Add(oKey, oData);
                }

                return oData;
            }
        }

        /// <summary>
        /// Measurmeent Enum to collect common enum values for indexing form PlotData PlotItemcollection
        /// </summary>
        public enum EVfpfMeasurement
        {
            /// <summary>
            /// AddDtaSessionToPlotModelData loops over these values in declaration order and builds
            /// one collection per value for each test; ToString of the value also selects the Y
            /// plot region.
            /// </summary>
            PF,
            CapInd,
        };

        #endregion nested classes

        /// <summary>
        /// Model given to the last BuildPlot; it decides which session counts as current and is
        /// passed to each new OverlayInfo.
        /// </summary>
        private DataModel m_oModel;

        /// <summary>
        /// Session given to the last BuildPlot.
        /// </summary>
        private DtaSession m_oSession;

        /// <summary>
        /// Extra sessions whose results are added after the main session, each with its own data
        /// model.
        /// </summary>
        public List<OverlaySessionData> Overlays
        {
            get; set;
        }

        public PlotData PlotModelData
        {
            get; set;
        }

        /// <summary>
        /// Builds the full plot data, main session plus overlays, and returns true as soon as any
        /// collection holds an item with FromTestSource set. If no session has VFPF results, there
        /// are no keys and the result is false.
        /// </summary>
        protected bool HasPlotData (DataModel oModel, DtaSession oSession)
        {
            PlotData oPlotData = GetPlotDataModel(oModel, oSession);

            foreach (var key in oPlotData.Keys)
            {
                PlotItemCollection oPlotItemSet = oPlotData.GetPlotItemCollection(key);

                if (oPlotItemSet.PlotItems.Any(p => p.FromTestSource == true))
                {
                    return true;
                }
            }

            return false;
        }

        public VFPFPlotControl()
        {
            Overlays = new List<OverlaySessionData>();
        }

        /// <summary>
        /// The main session goes in first and then each overlay, all into one PlotData, so traces
        /// with equal titles across sessions merge into one collection.
        /// </summary>
        protected PlotData GetPlotDataModel (DataModel oModel, DtaSession oSession)
        {
            PlotData oPlotData = new PlotData();

            AddDtaSessionToPlotModelData(oPlotData, oModel, oSession);

            foreach (var item in Overlays)
            {
                AddDtaSessionToPlotModelData(oPlotData, item.DataModel, item.Session);
            }

            return oPlotData;
        }

        private void AddDtaSessionToPlotModelData(PlotData oPlotData, DataModel oModel,
            DtaSession oSession)
        {  
            List<FdsTest> oMinFdsTestList;

            // No list or an empty list means this session adds nothing.
            oMinFdsTestList = oModel.GetVFPFTestList(oSession);

            if (oMinFdsTestList == null || oMinFdsTestList.Count == 0)
            {
                return;
            }

            var oCurrentModel = m_oModel;
            // With no stored model, every session counts as current. Otherwise only the stored
            // model's current session does, and all others are treated as overlays.
            bool bIsCurrentSession = (oCurrentModel == null || oSession == oCurrentModel.CurrentDtaSession);

            // Empty when the model's nameplate has no serial number. In that case each session
            // without a serial number shares the same empty overlay ID.
            var sOverlay = BuildAssetSessionName(oModel, oSession);

            //foreach minFdsTest in the list
            foreach (FdsTest oMinTest in oMinFdsTestList)
            {
                //if the test has results
                if (oMinTest.VFPFTestResults.Count > 0)
                {
                    // Each test with results yields two collections, one for loss factor and one
                    // for capacitance or inductance.
                    foreach (EVfpfMeasurement eMeasurement in Enum.GetValues(typeof(EVfpfMeasurement)))
                    {
                        string sYAxisLabel = string.Empty;
                        switch (eMeasurement)
                        {
                            case EVfpfMeasurement.PF:
                                sYAxisLabel = SR.TestVFLR_PF;
                                break;

                            case EVfpfMeasurement.CapInd:
                                sYAxisLabel = SR.ExtRef_CapInd;
                                break;

                            default:
                                sYAxisLabel = SR.TestVFLR_PF;
                                break;
                        }

                        // Titles for the current session leave out the asset/session name; overlay
                        // titles include it so they stay apart from the current traces.
                        string sOverlayName = bIsCurrentSession ? string.Empty : sOverlay;

                        var sTitle = BuildSignalTitle(sOverlayName, oMinTest.Insulation, eMeasurement);

                        //Add frequency and measured capacitance to the collection for this measurement
                        for (int j = 0; j < oMinTest.VFPFTestResults.Count; j++)
                        {
                            var dParamValue = 0d;

                            switch (eMeasurement)
                            {
                                case EVfpfMeasurement.PF:
                                    dParamValue = oMinTest.VFPFTestResults[j].PfmAsLossFactorDisplay;
                                    break;

                                case EVfpfMeasurement.CapInd:
                                    // A measured capacitance equal to double.MinValue counts as
                                    // absent, and the inductance is plotted instead.
                                    dParamValue = oMinTest.VFPFTestResults[j].MeasuredCapacitance != double.MinValue ?
                                        oMinTest.VFPFTestResults[j].MeasuredCapacitance : oMinTest.VFPFTestResults[j].Inductance;
                                    break;

                                default:
                                    dParamValue = oMinTest.VFPFTestResults[j].PfmAsLossFactorDisplay;
                                    break;
                            }

                            // The item keeps the defaults Include = true and FromTestSource =
                            // true.
                            var oItem = new PlotItem();
                            oItem.Frequency = oMinTest.VFPFTestResults[j].Frequency;
                            oItem.ParamValue = dParamValue;

                            oPlotData.AddPlotDataItem(sTitle, oItem);
                        }

                        // The collection's metadata is set after its points. If a later test
                        // produces the same title, these values are written again with that test's
                        // values.
                        var oDataSet = oPlotData.GetPlotItemCollection(sTitle);
                        oDataSet.XAxisLabel = SR.TestDFR_FrequencyAndUnitLabel;
                        oDataSet.YAxisLabel = sYAxisLabel;
                        oDataSet.VfpfMeasurement = eMeasurement;
                        // Set to the asset/session name even for the current session, which the
                        // title above leaves out; AddTraceToPlotModel uses it as the overlay ID.
                        oDataSet.AssetSessionName = sOverlay;
                        oDataSet.Insulation = oMinTest.Insulation;
                        oDataSet.IsOverlay = !bIsCurrentSession;
                    }
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Without a dispatcher, base load handling, signal control setup and the first plot
            // are all skipped.
            if (Dispatcher == null)
            {
                return;
            }

            base.OnLoad(e);
            // The signal control must exist before ResyncToModel, because BuildPlot creates its
            // plot model through SignalControl.
            InitializeSignalControl(DtaDispatcher.DtaMainForm, true);
            TraceGroup.SummaryCaptionEnabled = false;
            PlotModel.PlotPreferences.ForceYAxisZero = false;
            // Draws the plot from the dispatcher's current model and session, with the legend
            // rebuilt.
            ResyncToModel();
        }

        /// <summary>
        /// Returns null when neither the session nor any overlay has test-source items. Otherwise
        /// it draws on a separate form, with the legend form, toolstrip and cursor readouts hidden
        /// and the native legend shown, and returns the report image.
        /// </summary>
        public Image RenderToImage(DataModel oModel, DtaSession oSession)
        {
            if (!HasPlotData(oModel, oSession))
            {
                return null;
            }

            // The plot is hosted on a new form that this code never shows, so the report image is
            // drawn apart from the live control.
            Form oForm = new Form();

            InitializeSignalControl(oForm, true);
            SignalControl.LegendForm.Visible = false;
            SignalControl.ToolstripVisible = false;
            SignalControl.CursorReadoutsForm.Visible = false;
            SignalControl.PlotControl.Legends[0].Visible = true;
            SignalControl.NativeLegendVisible = true;
            TraceGroup.SummaryCaptionEnabled = false;
            PlotModel.PlotPreferences.ForceYAxisZero = false;
            // The legend is not rebuilt here; the native plot legend made visible above is used
            // instead.
            this.BuildPlot(oModel, oSession, false);

            return ImageHelper.GetPlotImageForReport(SignalControl.PlotControl, 3);
        }

        /// <summary>
        /// Builds a new plot from the session and the overlays. The legend is rebuilt only when
        /// asked (not for a report image, whose plot carries its own legend).
        /// </summary>
        public void BuildPlot(DataModel oModel, DtaSession oSession, bool bRebuildLegend)
        {
            // Stored first, because AddDtaSessionToPlotModelData reads m_oModel to decide which
            // session is current.
            m_oModel = oModel;
            m_oSession = oSession;

            PlotData oPlotData = GetPlotDataModel(oModel, oSession);
            // A new plot model is created on every build, so traces and axes from an earlier build
            // are not kept.
            PlotModel oPlotModel = SignalControl.CreateNewPlotModel(this);
            ConfigureXAxis(oPlotModel);
            // The X axis must exist before UpdatePlot, because AddTraceToPlotModel reads
            // XAxesInfos[0]. The Y regions are set up here, before any trace is added to them.
            ConfigureYAxis(oPlotModel, oPlotData);
            UpdatePlot(oPlotData);

            // Lines and layout are always rebuilt; the legend is rebuilt only when the caller asks
            // for it.
            SignalControl.AddRebuildHints(ERebuildHints.Lines, ERebuildHints.Layout);
            if (bRebuildLegend)
            {
                SignalControl.AddRebuildHints(ERebuildHints.Legend);
            }
            SignalControl.RebuildPlot();
        }

        /// <summary>
        /// Rebuilds the plot from the current model.
        /// </summary>
        public void ResyncPlot()
        {
            ResyncToModel();
        }

        #region protected methods

        protected override void ResyncToModel()
        {
            // With no model, the session is null too, and both are passed on to BuildPlot
            // unchanged.
            DataModel oModel = DtaDispatcher.Model;
            DtaSession oSession = oModel?.CurrentDtaSession;

            BuildPlot(oModel, oSession, true);
        }

        #endregion protected methods

        #region private methods

        private void UpdatePlot(PlotData oPlotData)
        {
            // each key represents one signal
            foreach (var key in oPlotData.Keys)
            {
                //Get the set of data to plot for this measurement
                PlotItemCollection oPlotItemSet = oPlotData.GetPlotItemCollection(key);

                // Collections whose values are all zero or double.MinValue get no trace;
                // ConfigureYAxis skips them with the same test.
                if (HaveResults(oPlotItemSet))
                {
                    string sOverlayID = oPlotItemSet.AssetSessionName;

                    AddTraceToPlotModel(oPlotItemSet, sOverlayID);
                }
            }
        }

        /// <summary>
        /// Returns the largest ParamValue, ignoring double.MinValue, but never below 0. For
        /// example, values {-3, 2.5, 1} give 2.5, and an empty or all-negative collection gives 0.
        /// An unknown key is stored as a new empty collection by GetPlotItemCollection.
        /// </summary>
        private double GetMaxYValue(PlotData oPlotData, object oKey)
        {
            PlotItemCollection oPlotDataSet = oPlotData.GetPlotItemCollection(oKey);

            double dMaxValue = 0;
            foreach (PlotItem item in oPlotDataSet.PlotItems)
            {
                double dValue = item.ParamValue;
                if (dValue != double.MinValue && dValue > dMaxValue)
                {
                    dMaxValue = dValue;
                }
            }

            return dMaxValue;
        }

        /// <summary>
        /// Determines if there are results to plot
        /// </summary>
        /// <param name="oPlotItemSet">PlotItemSet to be checked for plotable data</param>
        /// <returns>TRUE if the passed collection contains plotable data. FALSE, otherwise</returns>
        private bool HaveResults(PlotItemCollection oPlotItemSet)
        {
            foreach (PlotItem item in oPlotItemSet.PlotItems)
            {
                var dProcessedValue = item.ParamValue;
                // A value counts as plottable only when it is non-zero and not the double.MinValue
                // sentinel. For example, {0, double.MinValue, 0.004} returns true and {0, 0}
                // returns false.
                if (dProcessedValue != double.MinValue && dProcessedValue != 0)
                {
                    return true;
                }
            }

            return false;
        }

        private void AddTraceToPlotModel(PlotItemCollection oPlotItemSet, string sOverlayID)
        {
            PlotModel oPlotModel = SignalControl.PlotModel;

            // Every trace shares the single X axis that ConfigureXAxis created.
            var oAxisInfo = oPlotModel.XAxesInfos[0];            

            //scale the x axis
            ScaleXAxisMinMax(oAxisInfo, oPlotItemSet.PlotItems);

            // Traces with the same asset/session name reuse one overlay, so an overlay is created
            // only for the first trace of each session.
            var oOverlayInfo = oPlotModel.Overlays != null ? oPlotModel.Overlays.Find(o=>o.ID.Equals(sOverlayID)) : null;

            if (oOverlayInfo == null)
            {
                oOverlayInfo = new OverlayInfo(m_oModel);
                oOverlayInfo.ID = sOverlayID;
                oOverlayInfo.TerseID = sOverlayID;
                oOverlayInfo.XAxisInfo = oAxisInfo;
                // Only overlay sessions can be closed by the user; the current session's overlay
                // cannot.
                oOverlayInfo.IsCloseEnabled = oPlotItemSet.IsOverlay;
                oPlotModel.AddOverlay(oOverlayInfo);
            }

            // Rebuilds the same title used as the PlotData key: the asset/session name is included
            // only for overlay collections.
            var OverlayName = oPlotItemSet.IsOverlay ? oPlotItemSet.AssetSessionName : string.Empty;
            var sChannelLabel = BuildSignalTitle(OverlayName, oPlotItemSet.Insulation, oPlotItemSet.VfpfMeasurement);
            // The measurement name serves as the region selector, matching what ConfigureYAxis
            // used, so the trace lands in the region set up for its measurement.
            CreateAndPopulateTrace(oPlotModel, oOverlayInfo, oPlotItemSet, sChannelLabel, oPlotItemSet.VfpfMeasurement.ToString());
        }

        /// <summary>
        /// Only widens the axis. Starting from ConfigureXAxis's 15 to 400 range, frequencies {10,
        /// 200} change the range to 10 to 400, while {20, 300} leave it unchanged.
        /// </summary>
        private void ScaleXAxisMinMax(XAxisInfo oAxisInfo, List<PlotItem> cPlotItems)
        {
            if (cPlotItems.Count > 0)
            {
                foreach (PlotItem item in cPlotItems)
                {
                    oAxisInfo.MinX = Math.Min(oAxisInfo.MinX, item.Frequency);
                    oAxisInfo.MaxX = Math.Max(oAxisInfo.MaxX, item.Frequency);
                }
            }
        }

        private void SetPlotTitle(PlotModel oPlotModel, string sTitle)
        {
            // Sets the first label of the plot control as a visible bold 12-point title.
            PlotLabelBase oLabel = ((PlotBase)oPlotModel.PlotControl).Labels[0];
            oLabel.Text = sTitle;
            oLabel.Visible = true;
            oLabel.Font = new Font("Arial", 12.0f, FontStyle.Bold, GraphicsUnit.Point, 0);
        }

        private XAxisInfo ConfigureXAxis(PlotModel oPlotModel)
        {
            XAxisInfo oAxisInfo;

            // The zeros are passed to AddNewXAxis as given; the range is set just below.
            oAxisInfo = oPlotModel.AddNewXAxis(SR.TestDFR_FrequencyAndUnitLabel, 0, 0, 0);
            oAxisInfo.IsTimeSamples = false;

            oAxisInfo.AxisScaleType = ScaleType.Linear;
            oAxisInfo.Units = SR.TestDFR_FrequencyUnitLabel;
            oAxisInfo.UnitsSymbol = SR.TestDFR_FrequencyUnitLabel;
            oAxisInfo.CursorReadoutsLabel = SR.TestDFR_FrequencyLabel;

            // The default range is 15 to 400; ScaleXAxisMinMax later only widens it to cover the
            // plotted frequencies.
            oAxisInfo.MinX = 15;
            oAxisInfo.MaxX = 400;

            // Marks the line frequency from session preferences on the axis: 50 when the
            // preference is 50 Hz, otherwise 60.
            double dMidTickValue = (Dta.SessionPreferences.LineFrequency == ELineFrequency.Hertz50) ? 50 : 60;
            oAxisInfo.XAxis.ScaleDisplay.AddTickMid(dMidTickValue, true);

            return oAxisInfo;
        }

        /// <summary>
        /// Configure the Y axis
        /// </summary>
        /// <param name="oPlotModel">PlotModel instance to be configured</param>
        /// <param name="oPlotData">PlotData containging the Y axis data</param>
        protected virtual void ConfigureYAxis(PlotModel oPlotModel, PlotData oPlotData)
        {
            // Each plottable collection sets up the region for its measurement. Several traces of
            // the same measurement share that region, so its settings are written once per trace,
            // and the last collection's IsVisible and UnitSymbol are the ones that remain.
            foreach (var key in oPlotData.Keys)
            {
                //Get the set of data to plot for this measurement
                PlotItemCollection oPlotItemSet = oPlotData.GetPlotItemCollection(key);

                if (HaveResults(oPlotItemSet))
                {
                    string sSelector = oPlotItemSet.VfpfMeasurement.ToString();
                    // The region is looked up by the measurement name, so all loss-factor traces
                    // share one region and all capacitance/inductance traces share another.
                    PlotRegionBase oPlotRegion = GetPlotRegionInstance(oPlotModel, sSelector);
                    oPlotRegion.IsRegionVisible = oPlotItemSet.IsVisible;
                    oPlotRegion.UnitsSymbol = oPlotItemSet.UnitSymbol;
                    oPlotRegion.AxisScaleType = ScaleType.Linear;
                    oPlotRegion.LegendGroupTitle = BuildMeasurementLabel(oPlotItemSet.VfpfMeasurement, trimEscChars: true);
                    oPlotRegion.UseTerseAxisLabel = false;

                    // centered
                    oPlotRegion.YAxis.Title.TextLayout.AlignmentHorizontal.Style = StringAlignment.Center;
                    oPlotRegion.YAxis.ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.Fixed;

                    oPlotRegion.YAxis.ScaleDisplay.TextFormatting.PrecisionStyle = PrecisionStyle.NumDecPlaces;

                    //set the precision to display.
                    var iPrecision = ((string)key == SR.TestVFLR_PF && Dta.SessionPreferences.LossFactorDisplay ==
                        ELossFactorDisplay.Percent) ? 2 : 3;
                    // The precision is 2 decimal places only when the key equals SR.TestVFLR_PF
                    // and loss factor is shown as a percentage; otherwise it is 3.
                    oPlotRegion.YAxis.ScaleDisplay.TextFormatting.Precision = iPrecision;

                    //configure the autoscaling
                    oPlotRegion.YAxis.ScaleDisplay.GeneratorAuto.MinorCount = 4;
                    // The Y scale follows only the signals currently visible, so no fixed span is
                    // set here.
                    oPlotRegion.ForceAutoYScale = oPlotRegion.AutoScaleVisibleSignals = true;

                    (oPlotRegion as PlotRegionAnalogXY).FormatString = Dta.SessionPreferences.CursorNumberFormat;
                }
            }
        }

        /// <summary>
        /// This function forces the y axis to be scaled to the next 5%
        /// </summary>
        /// <param name="oYaxis"></param>
        /// <param name="dValue"></param>
        private void ScaleYAxisSpan(PlotYAxis oYaxis, double dValue)
        {
            // The span stays at 100 when dValue is zero or negative; the minimum is always set to
            // 0.
            double dSpanValue = 100;
            // This is integer division: 10/2 = 5 above 50, and 5/2 = 2 otherwise.
            int iMinorTick = ((dValue > 50) ? 10 : 5) / 2;

            if (dValue > 0)
            {
                // For example, dValue 71.2 gives a minor tick of 5 and a span of 75, so the axis
                // shows 0 to 75.
                dSpanValue = DetermineSpanValue(dValue, iMinorTick);
            }

            oYaxis.Span = dSpanValue;
            oYaxis.Min = 0;
        }

        private double DetermineSpanValue(double dValue, int iMinorTickValue)
        {
            // Adds 1 and then rounds to a whole number. Math.Round with no mode rounds halves to
            // even, so 2.5 becomes 2 and 3.5 becomes 4.
            double dSpanValue = (int)Math.Round(dValue + 1.0, 0);

            // Rounds the span up to the next multiple of the tick. For example, 72 with tick 5 has
            // remainder 2, so 3 is added and the result is 75; 48 with tick 2 has remainder 0 and
            // stays 48.
            var iRemainder = (int)dSpanValue % iMinorTickValue;
            if (iRemainder != 0)
            {
                dSpanValue += iMinorTickValue - iRemainder;
            }

            return dSpanValue;
        }

        protected PlotRegionBase GetPlotRegionInstance(PlotModel oPlotModel, string sSelector)
        {
            double dHWeight = 1.0;
            // The horizontal weight is 1.0; the selector decides which analog region is returned.
            return oPlotModel.GetPlotRegion(ERegion.Analog, sSelector, dHWeight, 0.0);
        }

        private void PopulateSignalInfoYValues(SignalInfo oSigInfo, double[] dYValues)
        {
            //Convert the YValues to scaled int values
            double dScaleFactor = CalculateDoubleToIntScaleFactor(dYValues);
            // The values are stored as ints, and the scale factor is kept in RawScale so each int
            // times the factor gives the original value, allowing for truncation.
            int[] iScaledYValues = ConvertDoubleToScaledIntegerArray(dYValues, dScaleFactor);
            oSigInfo.RawData = iScaledYValues;
            oSigInfo.RawScale = dScaleFactor;

            //set the valid y axis min/max max
            int iMinYVal = 0;
            // With no values, the Y range becomes 0 to 1 times the scale factor;
            // CalculateDoubleToIntScaleFactor returns 1.0 for an empty array, so the range is 0 to
            // 1.
            int iMaxYval = int.MaxValue;
            if (iScaledYValues.Length > 0)
            {
                iMinYVal = int.MaxValue;
                iMaxYval = int.MinValue;

                foreach (var item in oSigInfo.RawData)
                {
                    iMaxYval = Math.Max(iMaxYval, item);
                    iMinYVal = Math.Min(iMinYVal, item);
                }
            }
            else
            {
                iMaxYval = 1;
            }

            // The min and max are found on the scaled ints and converted back with the factor, so
            // they carry the same truncation as the stored data.
            oSigInfo.PlotDataMin = iMinYVal * dScaleFactor;
            oSigInfo.PlotDataMax = iMaxYval * dScaleFactor;
        }

        private void PopulateSignalInfoXValues(SignalInfoXY oSI, double[] dXValues)
        {
            oSI.SampleXValues = dXValues;

            //set the min/max values
            double dMinXVal = double.MaxValue;
            // An empty array leaves XMin at double.MaxValue and XMax at double.MinValue, and
            // IsDescendingX keeps whatever value it already had.
            double dMaxXval = double.MinValue;

            foreach (var item in dXValues)
            {
                dMaxXval = Math.Max(dMaxXval, item);
                dMinXVal = Math.Min(dMinXVal, item);
            }

            oSI.XMin = dMinXVal;
            oSI.XMax = dMaxXval;

            //check if the values are descending or not
            if (oSI.SampleXValues != null && oSI.SampleXValues.Length > 0)
            {
                // Only the first and last samples are compared, and equal end values count as
                // descending.
                oSI.IsDescendingX = (oSI.SampleXValues[0] >= oSI.SampleXValues[oSI.SampleXValues.Length - 1]);
            }
        }

        /// <summary>
        /// Chooses a factor so that value / factor fits in an int, using the full int range for the
        /// value with the largest magnitude. An empty array gives 1.0.
        /// </summary>
        public static double CalculateDoubleToIntScaleFactor(double[] dValues)
        {
            double dScaleFactor = 1.0;

            if (dValues.Length == 0)
            {
                return dScaleFactor;
            }

            bool bAllNegativeNumbers = true;
            foreach (double dValue in dValues)
            {
                if (dValue >= 0.0)
                {
                    bAllNegativeNumbers = false;
                    break;
                }
            }

            if (bAllNegativeNumbers)
            {
                double dMin = double.MaxValue;
                foreach (double dVal in dValues)
                {
                    dMin = Math.Min(dMin, dVal);
                }

                // When every value is negative, the smallest value maps to int.MinValue. For
                // example, {-4, -2} gives 4/2147483648, and -4 converts back to int.MinValue. The
                // factor is positive because both operands are negative.
                dScaleFactor = dMin / int.MinValue;
            }
            else
            {
                // The largest magnitude is used, so a negative value larger than the maximum
                // still fits in an int.
                double dMax = double.MinValue;
                foreach (double dVal in dValues)
                {
                    dMax = Math.Max(dMax, Math.Abs(dVal));
                }

                // For example, {0.5, -2.0, 1.0} gives 2/2147483647, so -2.0 maps to -int.MaxValue
                // and 1.0 maps to about half of int.MaxValue.
                dScaleFactor = dMax / int.MaxValue;
            }

            return dScaleFactor;
        }

        public static int[] ConvertDoubleToScaledIntegerArray(double[] dYValues, double dScaleFactor)
        {
            //To convert to a scaled int array, simply divide by the scale factor
            int[] iScaledValues = new int[0];
            if (dYValues.Length > 0)
            {
                iScaledValues = new int[dYValues.Length];
                for (int ii = 0; ii < dYValues.Length; ii++)
                {
                    // The cast truncates toward zero, so each stored value can be below the
                    // original in magnitude by up to one step of the scale factor.
                    iScaledValues[ii] = (int)(dYValues[ii] / dScaleFactor);
                }
            }

            return iScaledValues;
        }

        private void CreateAndPopulateTrace(PlotModel oPlotModel, OverlayInfo oOverlayInfo,
            PlotItemCollection oPlotItemSet, string sChannelLabel, object oKey)
        {
            double[] dXVals = new double[0];
            double[] dYVals = new double[0];

            List<double> cXvals = new List<double>();
            List<double> cYvals = new List<double>();

            foreach (PlotItem item in oPlotItemSet.PlotItems)
            {
                var dAmplitude = item.ParamValue;

                // Points with Include false or the double.MinValue sentinel are dropped. Zero
                // values are kept, so X and Y stay paired point by point.
                if (item.Include && dAmplitude != double.MinValue)
                {
                    cXvals.Add(item.Frequency);
                    cYvals.Add(dAmplitude);
                }
            }

            // The key is the measurement name from AddTraceToPlotModel; the cast requires a
            // string.
            var oPlotRegion = (PlotRegionAnalogXY)GetPlotRegionInstance(oPlotModel, (string)oKey);

            //create the signal info
            SignalInfoXY oSignalInfo = CreateSignalInfo(oPlotRegion, oOverlayInfo, sChannelLabel, oPlotItemSet.VfpfMeasurement);

            // X values go in before Y values; both arrays have the same length because the loop
            // above fills them together.
            PopulateSignalInfoXValues(oSignalInfo, cXvals.ToArray());
            PopulateSignalInfoYValues(oSignalInfo, cYvals.ToArray());
        }

        private SignalInfoXY CreateSignalInfo(PlotRegionBase oPR, OverlayInfo oOverlayInfo,
            string sChannelLabel, EVfpfMeasurement eMeasurement)
        {
            // The second constructor argument is the same for every trace; the channel label is
            // the trace title.
            SignalInfoXY oSignalInfo = new SignalInfoXY(oPR, "VfpfSignal", sChannelLabel);
            oSignalInfo.OverlayInfo = oOverlayInfo;

            oSignalInfo.AxisText = BuildMeasurementLabel(eMeasurement, trimEscChars: true, trimUnit: false);

            oSignalInfo.IsConsecutiveX = true;
            // PopulateSignalInfoXValues later replaces this with the result of comparing the first
            // and last samples.
            oSignalInfo.IsDescendingX = false;

            // The signal need a color for the ColorizableSource to use
            // Otherwise you get the generic blue color for all the traces
            ColorizableChannel k = new ColorizableChannel();
            // Without custom channel colors, no ColorizableSource is set on the signal.
            k.UseCustomColor = PlotModel.PlotPreferences.UseCustomChannelColors;
            if (k.UseCustomColor)
            {
                int i = oPR.SignalInfos.Count;
                Color[] customColors = ColorHelper.DefaultCustomColors;
                // The color is picked by how many signals the region already holds, cycling
                // through the palette. For example, the fifth signal in a region with a four-color
                // palette gets index 4 % 4 = 0.
                k.CustomColor = customColors[i++ % customColors.Length];
                oSignalInfo.ColorizableSource = k;
            }

            // The signal is added to the region before SetMarker, which reads its PlotChannel and
            // PlotModel.
            oPR.AddSignal(oSignalInfo, true);
            SetMarker(oSignalInfo);

            return oSignalInfo;
        }

        /// <summary>
        /// Builds the title for Signal Traces base on given test metadata
        /// </summary>
        /// <param name="sAssetSessionName">Asset and session datestamp</param>
        /// <param name="sInsulation">Insulation type</param>
        /// <param name="eMeasurement">Measurement enum</param>
        /// <returns>String - title for trace</returns>
        private string BuildSignalTitle(string sAssetSessionName, string sInsulation, EVfpfMeasurement eMeasurement)
        {
            // For example, with insulation "A", label "L" and asset/session "[S] - D", the result
            // is "A L ([S] - D)". With an empty asset/session name, the result is "A (L)".
            string sMeasurementLabel = BuildMeasurementLabel(eMeasurement, true, trimUnit: false);

            string sTraceTitle = sAssetSessionName;

            if (string.IsNullOrEmpty(sAssetSessionName))
            {
                sTraceTitle = string.Format("{0} ({1})", sInsulation, sMeasurementLabel);
            }
            else
            {
                sTraceTitle = string.Format("{0} {1} ({2})", sInsulation, sMeasurementLabel, sAssetSessionName);
            }

            return sTraceTitle;
        }

        /// <summary>
        /// Builds the asset serial number and session date label
        /// </summary>
        /// <param name="oModel"></param>
        /// <param name="oSession"></param>
        /// <returns></returns>
        private string BuildAssetSessionName(DataModel oModel, DtaSession oSession)
        {
            string sSerialNumber = oModel.Nameplate.SerialNumber;
            if (string.IsNullOrEmpty(sSerialNumber))
            {
                return string.Empty;
            }
            else
            {
                // The session's UTC creation time is shown in local time, using the default format
                // of the current culture.
                return string.Format("[{0}] - {1}", sSerialNumber, oSession.SessionCreatedDate_UTC.ToLocalTime().ToString());
            }
        }

        /// <summary>
        /// Retrives the measurement label to use for the plot
        /// </summary>
        /// <param name="eMeasurement">Measurement type</param>
        /// <param name="trimEscChars">replace line breaks with spaces</param>
        /// <param name="trimUnit">remove the unit part of the label</param>
        /// <returns>String - Measurement label</returns>
        private string BuildMeasurementLabel(EVfpfMeasurement eMeasurement, bool trimEscChars, bool trimUnit = true)
        {
            string sMeasurement = string.Empty;

            switch (eMeasurement)
            {
                case EVfpfMeasurement.PF:
                    // The loss-factor label comes from the localized text for the current
                    // loss-factor display preference, using the "MEAS" variant.
                    sMeasurement = Dta7DataModelLib.Localizer.EnumString(typeof(ELossFactorDisplay),
                        Dta.SessionPreferences.LossFactorDisplay, "MEAS");
                    break;

                case EVfpfMeasurement.CapInd:
                    sMeasurement = SR.ExtRef_CapInd;
                    break;

                // Any other measurement gives an empty label.
                default:
                    break;
            }

            if (trimEscChars)
            {
                // Carriage returns and line feeds become spaces, so multi-line labels fit on one
                // line.
                sMeasurement = sMeasurement.Replace('\n', ' ');
                sMeasurement = sMeasurement.Replace('\r', ' ');
            }

            if (trimUnit && sMeasurement.IndexOf('[') != -1)
            {
                // Cuts the label at the first '[', so "X [u]" becomes "X " before the final Trim.
                sMeasurement = sMeasurement.Substring(0, sMeasurement.IndexOf('['));
            }

            return sMeasurement.Trim();
        }

        private void SetMarker(SignalInfo oSigInfo)
        {
            // Seven styles that are reused in a cycle when there are more overlays than styles.
            var markerStyles = new PlotMarkerStyle[] { PlotMarkerStyle.Square, PlotMarkerStyle.Circle, PlotMarkerStyle.Diamond,
                PlotMarkerStyle.UpTriangle, PlotMarkerStyle.DownTriangle, PlotMarkerStyle.RightArrow, PlotMarkerStyle.LeftArrow};

            // Only a channel whose exact type is PlotChannelTraceXY gets markers; subclasses and
            // null channels are left as they are.
            if (oSigInfo.PlotChannel != null && (oSigInfo.PlotChannel).GetType() == typeof(PlotChannelTraceXY))
            {
                PlotChannelTraceXY ch = (PlotChannelTraceXY)oSigInfo.PlotChannel;
                ch.Markers.Fill.Brush.Visible = false;
                ch.Markers.Size = 3;
                ch.Markers.Visible = true;

                ch.UserCanEdit = false;

                PlotMarkerStyle markerStyle = PlotMarkerStyle.Square;
                if (oSigInfo.PlotModel.Overlays.Count > 0)
                {
                    for (int i = 0; i < oSigInfo.PlotModel.Overlays.Count; i++)
                    {
                        if (oSigInfo.PlotModel.Overlays[i].ID == oSigInfo.OverlayInfo.ID)
                        {
                            // The marker is chosen by the position of the signal's overlay in the
                            // plot model's overlay list. All traces from one session share a
                            // marker, and the eighth overlay reuses Square.
                            markerStyle = markerStyles[i % markerStyles.Length];
                            break;
                        }
                    }
                }

                ch.Markers.Style = markerStyle;
            }
        }

        public void OverlayAdded(OverlayInfo oOverlayInfo)
        {
        }

        public void OverlayRemoved(OverlayInfo oOverlayInfo)
        {
        }

        /// <summary>
        /// Sets only the control's name and size inside one layout suspension.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "VFPFPlotControl";
            this.Size = new Size(1531, 687);
            this.ResumeLayout(false);
        }

        #endregion private methods
    }
}
