using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using Solvonex.Instrumentation.Plotting;
using Solvonex.Classes;
using Solvonex.Types;
using Obsaro.Interfaces;
using Obsaro.Plotting.UI.Legend;
using Obsaro.SFRA6DataModel.model.Nameplate;
using Obsaro.SFRA6DataModel;
using Obsaro.Plotting.Model;
using Obsaro.UI.LeafPanels;
using Obsaro.Plotting.UI;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.Util;
using Obsaro.Preferences;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// The base plotting class for all TapChanger by Parameter Plots. This class contains the common functions, properties, 
    /// datastructures and overrides that are shared between all RT and Step tap changer by parameter plots
    /// </summary>
    public abstract class TapChangerByParameterPlotControl : FrequencyPlotBase
    {
        public class PlotItem
        {

            /// <summary>
            /// The LTC Position represented by the values for this trace
            /// </summary>
            public int LTCPosition
            {
                get;
                set;
            }

            /// <summary>
            /// Whether to include this plot item for the current plot
            /// </summary>
            public bool Include
            {
                get;
                set;
            }

            /// <summary>
            /// The Parameter values (a,b,c) represented for this plot item
            /// </summary>
            public double[] ParamValues
            {
                get;
                set;
            }

            /// <summary>
            /// False if this plot item was artificially inserted due to a gap in the data, otherwise true.
            /// </summary>
            public bool FromTestSource { get; private set; }

            /// <summary>
            /// Initializes the PlotItem, with specific settings.
            /// </summary>
            /// <param name="bFromTestSource">True if this item is not an artificial item just inserted to create visual gaps in the plot. False if artificial, meaningful only to visually show the gaps.</param>
            public PlotItem(bool bFromTestSource = true)
            {
                FromTestSource = bFromTestSource;
            }
        }

        public class PlotItemCollection
        {
            /// <summary>
            /// Available PlotItems to display in this trace, typically from DVM.
            /// </summary>
            public List<PlotItem> PlotItems { get; set; }

            /// <summary>
            /// True if the Trace is to be shown, false otherwise
            /// </summary>
            public bool IsVisible { get; set; }
            
            /// <summary>
            /// The Y Axis Label for this plot
            /// </summary>
            public string YAxisLabel { get; set; }

            /// <summary>
            /// Strings to display on the X-axis for each point on this plot
            /// </summary>
            public string[] XAxisLabel { get; set; }

            /// <summary>
            /// Unit symbol
            /// </summary>
            public string UnitSymbol { get; set; }

            /// <summary>
            /// Id of tap changer this plot belongs to
            /// </summary>
            public Guid TCId { get; set; }

            public PlotItemCollection()
            {
                PlotItems = new List<PlotItem>();
                IsVisible = true;
                TCId = Guid.Empty;
            }
        }

        /// <summary>
        /// A Dictionary that stores PlotItems where key is a trace name, and Value a PlotItemCollection that contains data about the trace.
        /// </summary>
        public class PlotData
        {
            protected Dictionary<object, PlotItemCollection> Data { get; set; }

            /// <summary>
            /// A Collection of Trace Names. (Used to see if any trace names exist)
            /// </summary>
            public Dictionary<object, PlotItemCollection>.KeyCollection Keys
            {
                get
                {
                    return Data.Keys;
                }
            }

            /// <summary>
            /// Sort PlotItem items based on LTC Position
            /// </summary>
            protected Comparison<PlotItem> SortLTCPosition = (s1, s2) => { return s1.LTCPosition.CompareTo(s2.LTCPosition); };

            public PlotData()
            {
                Data = new Dictionary<object, PlotItemCollection>();
            }

            /// <summary>
            /// Adds a PlotItem to the collection for this trace.
            /// </summary>
            /// <param name="oKey">Trace name</param>
            /// <param name="oData">Data to be added for this trace.</param>
            public void AddPlotDataItem(object oKey, PlotItem oData)
            {

                //Try to retrieve the Value
                PlotItemCollection oValue = GetPlotItemCollection(oKey);

                //Null means it just doesn't exist.
                //  Lets add it
                if (oValue == null)
                {
                    //Create new
                    oValue = new PlotItemCollection();

                    //Add it to our dictionary
                    Data.Add(oKey, oValue);
                }

                //Add our new PlotItem to our list
                oValue.PlotItems.Add(oData);
            }

            /// <summary>
            /// Attempts to retrieve a PlotItemCollection that is identified by the Trace name as its Key.
            /// </summary>
            /// <param name="oKey">Trace name</param>
            /// <returns>If found, the item is returned, otherwise null.</returns>
            public PlotItemCollection GetPlotItemCollection(object oKey)
            {
                PlotItemCollection value = null;

                //Retrieve our value, create one if needed
                if (!Data.TryGetValue(oKey, out value) || value == null)
                {
                    //Create new
                    value = new PlotItemCollection();

                    //Add it to our dictionary
                    Data.Add(oKey, value);
                }

                return value;
            }

            /// <summary>
            /// Sorts PlotItems in each plot item collection based on LTCPosition
            /// </summary>
            internal void Sort()
            {
                foreach (object oKey in Data.Keys)
                {
                    PlotItemCollection oValue = null;
                    if (Data.TryGetValue(oKey, out oValue))
                    {
                        // List.Sort is not stable, so items that share an LTCPosition may end up
                        // in any order relative to each other.
                        oValue.PlotItems.Sort(SortLTCPosition);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the PlotData model from DemoReportManager. Overriden by derived classes
        /// to retrieve specific plot data.
        /// </summary>
        /// <param name="m_oModel"></param>
        /// <param name="m_oSession"></param>
        /// <returns></returns>
        protected abstract PlotData GetPlotDataModel(DataModel m_oModel, DtaSession m_oSession);

        /// <summary>
        /// Gets the PlotData model from DemoReportManager. Overriden by derived classes
        /// to retrieve specific plot data.
        /// </summary>
        public PlotData PlotModelData { get; set; }

        /// <summary>
        /// Returns true if the model and session has tap changer data that belongs to the model and session (not demo data)
        /// </summary>
        /// <param name="oModel"></param>
        /// <param name="oSession"></param>
        /// <returns></returns>
        protected bool HasPlotData(Obsaro.SFRA6DataModel.DataModel oModel, Obsaro.SFRA6DataModel.DtaSession oSession)
        {
            // Only items that come from the test source count. Filler items inserted for gaps
            // never make the plot appear to have data.
            PlotData oPlotData = GetPlotDataModel(oModel, oSession);
            foreach (object oChannel in oPlotData.Keys)
            {
                foreach (PlotItem oPlotItem in oPlotData.GetPlotItemCollection(oChannel).PlotItems)
                {
                    if (oPlotItem.FromTestSource)
                        return true;
                }
            }

            return false;
        }

        private DataModel m_oModel = null;

        private DtaSession m_oSession = null;

        public bool ShowOddTaps { get; set; }
        public bool ShowEvenTaps { get; set; }

        //Just track whether we are even/odd switched or not.
        private bool m_bEvenIsOdd = false;

        /// <summary>
        /// Retrieve the Title for this Plot
        /// </summary>
        protected string Title
        {
            get;
            set;
        }

        /// <summary>
        /// The XAxis Cursor Label to be displayed
        /// </summary>
        protected string CursorLabel
        {
            get;
            set;
        }

        public bool ShowReferenced10kV
        {
            get;
            set;
        }

        public TapChangerByParameterPlotControl()
        {
            //Initialize CursorLabel
            CursorLabel = SR.PlotExCur_Xlabel;
        }

        /// <summary>
        /// Initializes the signal control and builds the plot when the control loads.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Without a dispatcher, DtaDispatcher.DtaMainForm and the model are unavailable, so
            // loading stops before anything is touched.
            if (Dispatcher == null)
            {
                // Yikes: The intellisense doesn't work if there is no dispatcher.  So don't load.
                return;
            }

            base.OnLoad(e);
            InitializeSignalControl(DtaDispatcher.DtaMainForm, true);
            SignalControl.ToolstripVisible = false;
            SignalControl.ShowZoomBox = false;

            TraceGroup.SummaryCaptionEnabled = false;
            PlotModel.PlotPreferences.ForceYAxisZero = false;

            ResyncToModel();
        }

        /// <summary>
        /// Renders the contents of the plot control to an image.
        /// </summary>
        /// <param name="oModel">Model to source</param>
        /// <param name="oSession">Session to source from.</param>
        /// <returns>Renderedimage of the plot control</returns>
        public Image RenderToImage(DataModel oModel, DtaSession oSession)
        {
            //Make sure we have data to plot
            if (!HasPlotData(oModel, oSession))
                return null;

            //Create a new form to control certain aspects of the plot control
            Form oPlotForm = new Form();

            //Initialize and make sure it takes the correct settings
            InitializeSignalControl(oPlotForm, true);

            //Hide the Legend Form before rendering
            SignalControl.LegendForm.Visible = false;

            //Hide the Toolstrip
            SignalControl.ToolstripVisible = false;

            //Hide the cursor read-outs info
            SignalControl.CursorReadoutsForm.Visible = false;

            //Show PlotName Legend
            SignalControl.PlotControl.Legends[0].Visible = true;

            //The legend form would not show up in the Plot if we didn't force a rebuild.
            //The legend form shows up in the Print Preview Form of the Tap by Parameter Plot
            //  but if we re-build the legend form it gets rid of the Plot Name too.
            //Not a problem for the other plots
            TraceGroup.SummaryCaptionEnabled = false;
            PlotModel.PlotPreferences.ForceYAxisZero = false;

            //Build the actual plot
            BuildPlot(oModel, oSession, false);

            //Hide again.
            SignalControl.LegendForm.Visible = false;

            //Generate the Image from the PlotControl
            return ImageHelper.GetPlotImageForReport(SignalControl.PlotControl, 3);
        }

        protected override void HandlePreferencesChanged(PreferencesChangedEventArgs e)
        {
            base.HandlePreferencesChanged(e);
        }

        /// <summary>
        /// Attempts to create a Plot utilizing our data.
        /// </summary>
        protected override void ResyncToModel()
        {
            DataModel oModel = DtaDispatcher.Model;
            DtaSession oCurrentSession = oModel != null ? oModel.CurrentDtaSession : null;

            BuildPlot(oModel, oCurrentSession);
        }

        /// <summary>
        /// Creates a plot that only uses our most recent data
        /// </summary>
        private void BuildPlot(DataModel oModel, DtaSession oCurrentSession, bool bRebuildLegend = true)
        {
            //Set our local model refs.
            m_oModel = oModel;
            m_oSession = oCurrentSession;

            // Retrieve the plot data
            PlotData oPlotData = GetPlotDataModel(m_oModel, m_oSession);

            //Sort the data by position prior to plotting
            oPlotData.Sort();

            // grab tap changer for the first PlotItemCollection
            TapChangerNameplate oTCP = null;
            foreach (object oKey in oPlotData.Keys)
            {
                PlotItemCollection oPlotItemSet = oPlotData.GetPlotItemCollection(oKey);

                // The first collection whose TCId resolves to a tap changer supplies the nameplate
                // for the X axis and the naming preference. This dereferences m_oModel, so a null
                // model throws here.
                oTCP = m_oModel.FindTapChanger(oPlotItemSet.TCId);

                if (oTCP != null)
                    break;
            }

            // Check the naming preference for the TC, setup logic to set ShowOdd/Even and internal flag
            // We expect either 1,3, or 4. Just check for the one we expect as the main case for odd/even switching.
            //  Maybe in the future we'll need to release the full logic, but for now, this is all we have.
            int nPreference = (oTCP == null) ? (int) ETapNamingPreference.LTCNumeric : (int)oTCP.NamingPreference;

            // Reset our even is odd flag each time we build a new plot
            m_bEvenIsOdd = false;

            if (nPreference == (int)ETapNamingPreference.LTCNumeric) {
                //Override previous settings
                m_bEvenIsOdd = true;
            }

            // Create and initialize the new Plot Model
            PlotModel oPlotModel = SignalControl.CreateNewPlotModel(null);

            //Update the Title
            SetPlotTitle(oPlotModel, Title);

            //First lets draw our XAxis (so we know where to place our discrete plot points)
            ConfigureXAxis(oPlotModel, oTCP);

            //Now lets configure each YAxis
            ConfigureYAxis(oPlotModel, oPlotData);

            // Update the Plot with our current data wtih a new plot model
            UpdatePlot(oPlotData);

            //New configuration rebuild.
            SignalControl.AddRebuildHints(ERebuildHints.Lines, ERebuildHints.Layout);

            // Image rendering skips the legend rebuild, since rebuilding it would remove the plot
            // name legend.
            if (bRebuildLegend)
            {
                SignalControl.AddRebuildHints(ERebuildHints.Legend);
            }
            SignalControl.RebuildPlot();
        }

        /// <summary>
        /// Updates our plot with data from our current dataset
        /// </summary>
        private void UpdatePlot(PlotData oPlotData)
        {
            // Update our trace for our current data
            foreach (object oKey in oPlotData.Keys)
            {
                PlotItemCollection oPlotItemSet = oPlotData.GetPlotItemCollection(oKey);

                if (HaveResults(oPlotItemSet, EPhaseDesignations.PhaseA))
                    AddTraceToPlotModel(EPhaseDesignations.PhaseA, oPlotItemSet, oKey);
                if (HaveResults(oPlotItemSet, EPhaseDesignations.PhaseB))
                    AddTraceToPlotModel(EPhaseDesignations.PhaseB, oPlotItemSet, oKey);
                if (HaveResults(oPlotItemSet, EPhaseDesignations.PhaseC))
                    AddTraceToPlotModel(EPhaseDesignations.PhaseC, oPlotItemSet, oKey);
            }
        }

        /// <summary>
        /// Calculate the Min/Max Y values for the specified plot item
        /// </summary>
        /// <param name="oPlotItem">Plot item to calculate min/max for</param>
        /// <param name="dMinValue">Minimum Y Axis value</param>
        /// <param name="dMaxValue">Maximum Y Axis value</param>
        private void GetMinMaxYValue(PlotData oPlotData, object oKey, out double dMinValue, out double dMaxValue)
        {
            //Retrieve our item
            PlotItemCollection oPlotItemSet = oPlotData.GetPlotItemCollection(oKey);

            dMinValue = double.MaxValue;
            dMaxValue = double.MinValue;

            // Update our trace for our current data
            foreach (PlotItem oPlotItem in oPlotItemSet.PlotItems)
            {
                // The same parity rule is used by the X tick and trace code, so the Y range covers
                // only the taps that are actually drawn.
                bool bIsEven = (oPlotItem.LTCPosition % 2 == 0) ? true : false; // 0 position should be displayed as even

                //Make sure we use the correct display naming preference
                if (m_bEvenIsOdd)
                    bIsEven = !bIsEven;

                //Assume the current position item does not satisfy our filter condition
                bool fShow = false;

                //If we need both to display, it is always a perfect match
                if (ShowOddTaps && ShowEvenTaps)
                {
                    fShow = true;
                }
                //We need ODD only, make sure this is odd
                else if (ShowOddTaps)
                {
                    if (!bIsEven)
                    {
                        fShow = true;
                    }
                }
                //We need even only, make sure this is even
                else if (ShowEvenTaps)
                {
                    if (bIsEven)
                    {
                        fShow = true;
                    }
                }
                
                //Only update our min/max if we matched our filter condition. Original code was writing to ALL charts, 
                //  it should be the charts that match the filter only. Org code moved to exclude odd taps only if both ODD and EVEN filters are specified.
                if (fShow)
                {
                    // Only get our min/max 3 (a,b,c) items per plotitem
                    foreach (double dItemValue in oPlotItem.ParamValues)
                    {
                        //Ignore empty (zero or minimum) values
                        if (dItemValue != 0 && dItemValue != double.MinValue)
                        {
                            //Update our Minimum if we found a smalled item (but not a min value)
                            if (dItemValue < dMinValue)
                                dMinValue = dItemValue;
                            //Update our Max if we found a larger item
                            if (dItemValue > dMaxValue)
                                dMaxValue = dItemValue;
                        }
                    }
                }
            }


            //If we have a valid min value, lets make it slightly smaller (99%) - so we have some room above and below the plot item
            if (dMinValue != double.MaxValue && dMinValue != double.MinValue)
            {
                // Lowering only the minimum, by 1%, leaves a small margin below the lowest point.
                // For example, 200 becomes 198. For a negative minimum this moves the value toward
                // zero instead.
                dMinValue = dMinValue * .99;
            }
        }


        /// <summary>
        /// Checks if the specified PlotItemCollection has PlotItems that have non-empty results for the provided phase
        /// </summary>
        /// <param name="oPlotItemSet">Items to check for results</param>
        /// <param name="ePhase">Phase to get results from</param>
        /// <returns></returns>
        private bool HaveResults(PlotItemCollection oPlotItemSet, EPhaseDesignations ePhase)
        {
            // Update our trace for our current data
            foreach (PlotItem oPlotItem in oPlotItemSet.PlotItems)
            {
                // The phase enum is assumed to be 1-based (A=1, B=2, C=3), so it indexes
                // ParamValues as [0..2]. Every item's ParamValues must therefore hold at least
                // three entries.
                int nItemIndex = (int)ePhase - 1;
                if (oPlotItem.ParamValues[nItemIndex] != double.MinValue && oPlotItem.ParamValues[nItemIndex] != 0)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Adds a Trace to our plot model with the specified phase
        /// </summary>
        /// <param name="ePhaseDesignation">Phase to plot</param>
        /// <param name="oPlotItemSet">Items to plot</param>
        /// <param name="oKey">Key to retrieve data from</param>
        private void AddTraceToPlotModel( EPhaseDesignations ePhaseDesignation, PlotItemCollection oPlotItemSet, object oKey)
        {
            // Get our current plot model
            PlotModel oPlotModel = SignalControl.PlotModel;

            // Grab our existing xaxis
            XAxisInfo oXAxis = oPlotModel.XAxesInfos[0];

            // Grab our exist overlayinfo
            string sOverlayInfoID = "TapChangerByParam";
            OverlayInfo oOverlayInfo = null;

            if (oPlotModel.Overlays != null)
            {
                foreach (OverlayInfo oInfo in oPlotModel.Overlays)
                {
                    if (oInfo.ID.Equals(sOverlayInfoID))
                    {
                        oOverlayInfo = oInfo;
                        break;
                    }
                }
            }

            // All traces share a single overlay with a fixed ID, which is created once per plot
            // model.
            if (oOverlayInfo == null)
            {
                oOverlayInfo = new OverlayInfo(m_oModel);
                oOverlayInfo.ID = sOverlayInfoID;
                oOverlayInfo.TerseID = sOverlayInfoID;
                oOverlayInfo.XAxisInfo = oXAxis;
                oOverlayInfo.IsCloseEnabled = false;
                oPlotModel.AddOverlay(oOverlayInfo);
            }


            // Build and populate our data trace
            CreateAndPopulateTrace(oPlotModel, oOverlayInfo, ePhaseDesignation, oPlotItemSet, oKey);
        }

        /// <summary>
        /// Adds a Title to the given plot model
        /// </summary>
        /// <param name="PlotModel">Plot model to update the title of</param>
        /// <param name="sTitle">The title to configure</param>
        private void SetPlotTitle(PlotModel oPlotModel, string sTitle)
        {
            // Update our title
            PlotLabelBase oPlotLabel = oPlotModel.PlotControl.Labels[0];
            oPlotLabel.Text = sTitle;
            oPlotLabel.Visible = true;
            oPlotLabel.Font = new Font("Arial", 12, FontStyle.Bold);
        }

        /// <summary>
        /// Configures the Discrete XAxis based on specified Tap Changer nameplate
        /// </summary>
        /// <param name="PlotModel">Plot model to update XAxis on.</param>
        /// <param name="oTCNP">The tap changer nameplate used for configuration</param>
        private XAxisInfo ConfigureXAxis(PlotModel oPlotModel, TapChangerNameplate oTCNP)
        {
            //Get our xaxis info
            XAxisInfo oXAxis = oPlotModel.AddNewXAxis(SR.PlotExCur_Xlabel, 0, 0, 0);

            //Update our XAxis Title
            oXAxis.XAxis.Title.Font = new Font("Arial", 10);

            //Make sure it is close to the Scale, but not touching it
            oXAxis.XAxis.DockMargin = -1;

            //Enable our titles
            oXAxis.XAxis.Title.MarginSpacing = 1;
            oXAxis.XAxis.Title.MarginOuter = 0;

            //Make sure we don't show any vertical grid lines
            oXAxis.XAxis.GridLines.Major.Style = PlotPenStyle.None;

            //Not used with Discrete X positions.
            oXAxis.XAxis.Enabled = false;

            //Define our custom scale values
            //Configure the axis scale style - To Note, the axis will move with our cursor, so lets force it to be None.
            oXAxis.IsTimeSamples = false;
            oXAxis.AxisScaleType = ScaleType.None;
            oXAxis.CursorReadoutsLabel = CursorLabel;

            //Configure our scale's so that it represents a Discrete scale.
            //We always have a maximum of 33 positions. I want to pre-allocate our scales so we can prevent memory from being reallocated all the time.
            ScaleDisplayLinear oTickInfo = oXAxis.XAxis.ScaleDisplay;

            //Yes - we want to clear out our existing ScaleTicks that may have been preallocated (we can't pass in null for the StringCollection).
            oTickInfo.GeneratorStyle = ScaleGeneratorStyle.Manual;
            // Ticks are manual, so stale ticks from a previous nameplate must be cleared first.
            oTickInfo.TickList.Clear();

            //Do a test font size
            Font oTickFont = new Font("Tahoma", 8);

            //Grab the position collection from our nameplate
            StringCollection oTCPositions = null;
            
            //Generalize to all transformers.
            oTCPositions = (oTCNP != null) ? TapChangerNameplatePositions.CreateTapPositionCollection(oTCNP, true) : new StringCollection();

            // Win and Macros values.
            //     We need to filter out APPROPRIATE TAPS according to Odd/Even filter.
            //       Maintain the A point label in the middle
            for (int i = 0; i < oTCPositions.Count; i++)
            {
                //Make sure we use the correct display naming preference
                bool bIsEven = (i % 2 == 0) ? true : false; // i==0 should be teratd as Even.
                if (m_bEvenIsOdd)
                    bIsEven = !bIsEven;

                //Assume the current position item does not satisfy our filter condition
                bool fShow = false;
                
                //If we need both to display, it is always a perfect match
                if (ShowOddTaps && ShowEvenTaps)
                {
                    fShow = true;
                }
                //We need ODD only, make sure this is odd
                else if (ShowOddTaps)
                {
                    if (!bIsEven)
                    {
                        fShow = true;
                    }
                }
                //We need even only, make sure this is even
                else if (ShowEvenTaps)
                {
                    if (bIsEven)
                    {
                        fShow = true;
                    }
                }

                if (fShow)
                {
                    //This should be a major tick.
                    ScaleTickMajor oNewTick = oTickInfo.AddTickMajor(i, true);
                    oNewTick.Font = oTickFont;
                    oNewTick.Text = oTCPositions[i];
                }
            }

            if (oTCNP != null)
            {
                // Half a unit of padding on each side centres each tap in its own slot. For
                // example, 17 positions span -0.5 to 16.5. Without a nameplate, the axis limits
                // are left unchanged.
                oXAxis.MinX = oXAxis.XAxis.Min = -.5;
                oXAxis.MaxX = oTCPositions.Count - .5;
                oXAxis.XAxis.Span = oXAxis.MaxX - oXAxis.MinX;
            }

            return oXAxis;
        }

        /// <summary>
        /// Handles configuring our YAxis
        /// </summary>
        /// <param name="PlotModel">Plot Model to update</param>
        /// <param name="oPlotData">Plot Items that we want on our Y-Axis</param>
        protected virtual void ConfigureYAxis(PlotModel oPlotModel, PlotData oPlotData)
        {
            // Create the YAxis based on our plot data

            foreach (object oKey in oPlotData.Keys)
            {
                PlotItemCollection oPlotItemSet = oPlotData.GetPlotItemCollection(oKey);

                //Only add our plot group if we have results on at least one of our phases
                if (HaveResults(oPlotItemSet, EPhaseDesignations.PhaseA)
                 || HaveResults(oPlotItemSet, EPhaseDesignations.PhaseB)
                 || HaveResults(oPlotItemSet, EPhaseDesignations.PhaseC))
                {
                    //First get our region from our plotmodel
                    PlotRegionBase oNewRegion = GetPlotRegionInstance(oPlotModel, (string)oKey);
                    oNewRegion.IsRegionVisible = oPlotItemSet.IsVisible;

                    //Preset our units symbol
                    oNewRegion.UnitsSymbol = oPlotItemSet.UnitSymbol;

                    //Configure our axis (set it to be a normal scale with our xaxis)
                    oNewRegion.AxisScaleType = ScaleType.None;

                    //When a legend entry for the Y axis is created, the y-axis tite will not be used, it will use the terse label instead.
                    oNewRegion.UseTerseAxisLabel = false;
                    
                    //Update the Label 
                    oNewRegion.YAxis.TitleText = oPlotItemSet.YAxisLabel;
                    // The legend group title is the Y-axis title flattened onto a single line.
                    oNewRegion.LegendGroupTitle = oNewRegion.YAxis.TitleText.Replace('\n', ' ');

                    //Make sure we show titles
                    oNewRegion.YAxis.Title.Visible = true;
                    //Make sure we center the title text
                    Font oTickFont = new Font("Tahoma", 8);
                    Font oTitleFont = new Font("Arial", 10);

                    oNewRegion.YAxis.Title.Font = oTitleFont;
                    oNewRegion.YAxis.Title.MarginSpacing = 0.0;
                    oNewRegion.YAxis.Title.TextLayout.AlignmentHorizontal.Margin = .2;
                    oNewRegion.YAxis.Title.TextLayout.AlignmentVertical.Margin = .1;
                    oNewRegion.YAxis.Title.TextLayout.AlignmentVertical.Style = StringAlignment.Far;
                    oNewRegion.YAxis.Title.TextLayout.AlignmentHorizontal.Style = StringAlignment.Center;

                    //Update our Axis. (Not sure if needed, more for padding)
                    oNewRegion.YAxis.ScaleDisplay.Margin = 1;
                    oNewRegion.YAxis.ScaleDisplay.GeneratorStyle = ScaleGeneratorStyle.Auto;
                    oNewRegion.YAxis.ScaleDisplay.TextFormatting.Style = TextFormatDoubleStyle.Auto;
                    oNewRegion.YAxis.ScaleDisplay.GeneratorFixed.MinorCount = 1; //Force only 1 minor
                    oNewRegion.YAxis.ScaleDisplay.TextWidthMinValue = 6.5;
                    oNewRegion.YAxis.ScaleDisplay.TextFormatting.PrecisionStyle = PrecisionStyle.FixedDecimal;
                    // A near-zero span is set here, and the real span is applied afterwards by
                    // ScaleYAxisSpan through UseManualYScale.
                    oNewRegion.YAxis.ScaleRange.Span = 1e-300;
                    //Make sure we're visible
                    oNewRegion.YAxis.ScaleDisplay.Visible = true;

                    //so user cannot set preferences for y axis of bam plots
                    oNewRegion.YAxis.UserCanEdit = false;

                    //Update our TickInfo
                    oNewRegion.YAxis.ScaleDisplay.TickMajor.Length = 9;
                    oNewRegion.YAxis.ScaleDisplay.TickMinor.Length = 3;

                    //Remove any horizontal grid lines
                    oNewRegion.YAxis.GridLines.Major.Style = PlotPenStyle.None;

                    //Update our Tick Font
                    oNewRegion.YAxis.ScaleDisplay.TickMajor.Font = oTickFont;

                    //Lets update our scale, We must configure the scale even IF we have no data
                    double dMaxValue = 0;
                    double dMinValue = 0;
                    GetMinMaxYValue(oPlotData, oKey, out dMinValue, out dMaxValue);

                    //We want to manually scale our axis
                    oNewRegion.UseManualYScale = true;
                    //Scale our axis
                    ScaleYAxisSpan(oNewRegion, dMinValue, dMaxValue);

                    // The tick increment is chosen from the maximum only: 10 above 50, 1 below 5,
                    // and 5 otherwise. With no matching data, the maximum is double.MinValue,
                    // which selects 1.
                    double dMajorDivision = 5;
                    if (dMaxValue > 50)
                        dMajorDivision = 10;
                    else if (dMaxValue < 5)
                        dMajorDivision = 1;
                    else
                        dMajorDivision = 5;

                    oNewRegion.YAxis.ScaleDisplay.GeneratorAuto.DesiredIncrement = dMajorDivision;
                }
            }
        }

        private void ScaleYAxisSpan(PlotRegionBase oPR, double dMinValue, double dMaxValue)
        {
            double dMin = 0;
            double dMax = 0;
            double span = 1;

            //Do everything with Base 10 log for auto adjusting precision - so that at least 3 dps are displayed.
            int basePrecision = 3;

            // Callers pass MaxValue/MinValue as the min/max when nothing matched the filter. In
            // that case dMaxValue is still double.MinValue, and the axis falls back to a minimum
            // of 0, a span of 1 and 3 decimals.
            if (dMinValue != double.MinValue && dMaxValue != double.MinValue)
            {
                span = dMaxValue - dMinValue;
                dMin = dMinValue;
                dMax = dMaxValue;
                span = dMax - dMin;

                //Based on how low our values are add additional precision. Take our maxdispmode into account as well.
                double minLog = dMin == 0 ? 0 : Math.Log10(Math.Abs(dMin));
                double maxLog = dMax == 0 ? 0 : Math.Log10(Math.Abs(dMax));
                // Values of 1 or less in magnitude have a log of 0 or below, so each decade below
                // 1 adds a decimal place. For example, values between 0.004 and 0.02 give minLog
                // of about -2.4, which truncates to 2, so the precision is 3 + 2 = 5. If both logs
                // are positive, the precision stays at 3.
                if (minLog <= 0 && maxLog <= 0)
                    basePrecision = 3 + (int)Math.Abs(Math.Min(minLog, maxLog));
                else if (minLog <= 0)
                    basePrecision = 3 + (int)Math.Abs(minLog);
                else if (maxLog <= 0)
                    basePrecision = 3 + (int)Math.Abs(maxLog);
            }
            oPR.YAxis.Min = dMin;
            oPR.YAxis.Span = span;
            oPR.YAxis.ScaleDisplay.TextFormatting.Precision = basePrecision;
        }
        
        /// <summary>
        /// Attempts to determine a good DecimalSpan value based off of a Value and a step size
        /// </summary>
        /// <param name="dValue"></param>
        /// <param name="iMinorTickValue"></param>
        /// <returns></returns>
        private double DetermineSpanValue(double dValue, int iMinorTickValue)
        {
            //Create a rounded value of our Y + Some_Value
            //  Determine our remainder (Remainder) after div by 100
            //      Remainder=0   FinalValue = Rounded Value
            //      Remainder!=0  FinalValue = (100 - Remainder) + Rounded Value
            double dSpanVal = 0;
            // The value is dValue + 1, rounded and truncated to an int, then rounded up to the
            // next multiple of iMinorTickValue. For example, dValue 12.3 with a step of 5 gives
            // 13, remainder 3, so the result is 13 + 2 = 15. A step of 0 would divide by zero.
            int nRemainder = ((int)(dSpanVal = (int)Math.Round(dValue + 1, 0))) % iMinorTickValue;
            if (nRemainder != 0)
                dSpanVal += (iMinorTickValue - nRemainder);

            return dSpanVal;
        }

        /// <summary>
        /// Given a PlotModel and a name specifier, create the new PlotRegion
        /// </summary>
        /// <param name="oPlotModel">The Plot Model to add the new PlotRegion to</param>
        /// <param name="sSelector">A name specifier for the new PlotRegion, and its Legend Group Title</param>
        /// <returns></returns>
        protected PlotRegionBase GetPlotRegionInstance(PlotModel oPlotModel, string sSelector)
        {
            //Calculate our fraction - left in so we can use Cal. Trans later on.
            double dRegionFraction = 1;

            //Last number is for any Calibration Transducers - default it for now.
            return oPlotModel.GetPlotRegion(ERegion.DigitalXY, sSelector, dRegionFraction, 0);
        }

        /// <summary>
        /// Populate a signal info with the given double[] collection
        /// </summary>
        /// <param name="oSigInfo">The SignalInfo</param>
        /// <param name="dYValues">The array of double values</param>
        private void PopulateSignalInfoYValues(SignalInfo oSigInfo, double[] dYValues)
        {
            // Calculate our scaling factor between our length 
            double dScaleFactor = CalculateDoubleToIntScaleFactor(dYValues);
            // Convert our yvalues to a rawscaled integer
            int[] iScaledYValues = ConvertDoubleToScaledIntegerArray(dYValues, dScaleFactor);

            // Assign our scaled values
            oSigInfo.RawData = iScaledYValues;
            oSigInfo.RawScale = dScaleFactor;

            // Calculate our min/max after setting our rawscale/rawdata values.
            //  We won't end up with the exact same values as our input but this shouldn't matter
            int nMin = 0;
            // With no samples the range becomes 0..1 in scaled units. Otherwise it is recomputed
            // from the truncated integers, so PlotDataMin and PlotDataMax track the stored raw
            // data rather than the original doubles.
            int nMax = Int32.MaxValue;
            if (iScaledYValues.Length > 0)
            {
                nMin = Int32.MaxValue;
                nMax = Int32.MinValue;

                foreach (int nValue in oSigInfo.RawData)
                {
                    nMax = Math.Max(nMax, nValue);
                    nMin = Math.Min(nMin, nValue);
                }
            }
            else
            {
                nMax = 1;
            }

            // Converting back to data units multiplies by the same factor that the values were
            // divided by.
            oSigInfo.PlotDataMin = nMin * dScaleFactor;
            oSigInfo.PlotDataMax = nMax * dScaleFactor;
        }

        /// <summary>
        /// Populate a signal info with the given double[] collection
        /// </summary>
        /// <param name="oSI">The SignalInfoXY</param>
        /// <param name="dXValues">The array of x values</param>
        private void PopulateSignalInfoXValues(SignalInfoXY oSI, double[] dXValues)
        {
            //Assign our values back (0,1,2,...N samples)
            oSI.SampleXValues = dXValues;

            //Calculate our min/max
            double dMin = double.MaxValue;
            double dMax = double.MinValue;

            //Just be safe and calculate our min/max
            foreach (double d in dXValues)
            {
                // If the array is empty, XMin stays double.MaxValue and XMax stays
                // double.MinValue.
                dMax = Math.Max(dMax, d);
                dMin = Math.Min(dMin, d);
            }

            //Assign our values
            oSI.XMin = dMin;
            oSI.XMax = dMax;
        }

        /// <summary>
        /// Calculates a factor to scale our Y values to integer values. 
        /// Legacy means for plotting.
        /// </summary>
        /// <param name="dValues">Array of values to compute scale factor for</param>
        /// <returns>Scaling factor for rawdata -> double</returns>
        private double CalculateDoubleToIntScaleFactor(double[] dValues)
        {
            double dScaleFactor = 1;
            if (dValues.Length != 0)
            {
                double dMaxValue = double.MinValue;
                foreach (double d in dValues)
                {
                    dMaxValue = Math.Max(dMaxValue, Math.Abs(d));
                }

                // The largest magnitude maps to Int32.MaxValue. For example, a maximum of 2.5 gives a
                // factor of about 1.16e-9. If every value is 0 the factor stays 1. The factor is
                // always positive.
                if (dMaxValue > 0)
                    dScaleFactor = dMaxValue / Int32.MaxValue;
            }

            return dScaleFactor;
        }

        /// <summary>
        /// Given an scalefactor, convert doubles to int
        /// </summary>
        /// <param name="dYValues">Array of doubles</param>
        /// <param name="dScaleFactor">Scale factor (rawdata -> double)</param>
        /// <returns></returns>
        private int[] ConvertDoubleToScaledIntegerArray(double[] dYValues, double dScaleFactor)
        {
            int[] arRawYData = new int[0];
            if (dYValues.Length != 0)
            {
                arRawYData = new int[dYValues.Length];
                //Now assign our rawdata
                for (int i = 0; i < dYValues.Length; i++)
                    arRawYData[i] = (int)(dYValues[i] / dScaleFactor);
            }

            return arRawYData;
        }
        
        /// <summary>
        /// Given a plot model and an overlay info(channel), create and populate a trace using the specified phase and xml data.
        /// </summary>
        /// <param name="oPlotModel">Plot with x-axis configured</param>
        /// <param name="oOverlayInfo">OverlayInfo (channel) we will use as our signals key</param>
        /// <param name="ePhaseDesignation">Phase that we are plotting</param>
        /// <param name="oData">Data that we want to plot with</param>
        private void CreateAndPopulateTrace(PlotModel oPlotModel, OverlayInfo oOverlayInfo, EPhaseDesignations ePhaseDesignation, PlotItemCollection oPlotItemSet, object oKey)
        {
            //We must populate our channel incrementally - we will use 0..n. Originally, I wanted to rotate the plot item items and draw them horizontally. I scrapped this becayse
            //  the org plot specified that LTC position 28 was at the far end (instead of the far left - Which is what will happen rotating our plot). we could derotate x-values
            //  but it is more working, as I need to re-enable our grid distance. Just populate this list and derotate like I was originally doing as that is what the plot should look
            //  like

            double dLastValidPlotItem = 0;
            // This holds the position of the last item iterated, not the last item drawn, because
            // the closing point after the loop is placed relative to it.
            int nLTCPosition = 0;

            //Max/Shift to start the left side of the bams start on the left.
            float fXShift = -.5f;

            //New list that tracks plot positions that are empty (will be anchored to 0, but need to tell renderer to NOT draw)
            List<double> lstYPositions = new List<double>();
            List<double> lstXPositions = new List<double>();
            List<double> lstEmptyPositions = new List<double>();

            //Calculate our Odd/Even Switching Logic using preferences flag (evenIsOdd)
            //  Checked in the GetMinMaxYValue section to determine which taps' min/max are calculated and displayed. IsOdd/IsEven only filters out specified taps
            //  However, values used in plotting are actually calculated after skipping the those taps filtered in GetMinMaxYValue procedure. refer to the block that 
            //  reads: if PlotItem Data is empty,... 
            int nCurPosition = (int)ePhaseDesignation - 1;
            // The loop assumes PlotItems are already sorted by LTCPosition, which BuildPlot does
            // before calling. X values must not descend because the signal is flagged
            // IsConsecutiveX and not IsDescendingX.
            foreach (PlotItem oPlotItem in oPlotItemSet.PlotItems)
            {
                //What parameter value (a, b, or c) are we plotting within this range?
                double dPlotItemY = oPlotItem.ParamValues[nCurPosition];

                //Make sure to save this now, we will use this later on to make sure our TC position has some data within it
                nLTCPosition = oPlotItem.LTCPosition;

                // Position 0 counts as even. When m_bEvenIsOdd is set, the parity is inverted, so
                // this matches the tick filtering in ConfigureXAxis and the range filtering in
                // GetMinMaxYValue.
                bool fIsEven = (nLTCPosition % 2 == 0) ? true : false; // 0 position should be displayed as even

                // Filter out according to preferences.           
                if (m_bEvenIsOdd)
                    fIsEven = !fIsEven;

                //Determine if we have to plot this item. Plot the item if it is in the range of nEvenOdd, IncludePlotItem is true and item is not an empty item.
                bool fPlotVisiblePlotItem = true;

                // Fa: This code was controlling which points we would plot but it should be centering on what we are showing. Split logic into 2.
                if (ShowOddTaps && ShowEvenTaps)
                {
                    // When both ShowOdd and ShowEven is specified, ignore odd/even and display all taps
                    fXShift = -.5f;
                }
                else if (ShowOddTaps && !fIsEven)
                {
                    //We need ODD only, shift to center around the odds points
                    fXShift = -1;
                }
                else if (ShowEvenTaps && fIsEven)
                {
                    //We need even only, shift to center around the even points
                    fXShift = -1;
                }
                else
                {
                    //This position is filtered out
                    fPlotVisiblePlotItem = false;
                }

                // A point is drawn only when it passes the odd/even filter, is marked Include, and
                // its phase value is not double.MinValue. Every other position still gets an X
                // entry with Y anchored to 0, so the X and Y lists always stay the same length.
                if (fPlotVisiblePlotItem && oPlotItem.Include && dPlotItemY != double.MinValue)
                {
                    //Only add items here that represent a true representation of data from Y to Y. If we don't include an empty trace
                    lstXPositions.Add(fXShift + nLTCPosition);
                    lstYPositions.Add(dPlotItemY);

                    dLastValidPlotItem = dPlotItemY;
                }
                else
                {
                    //Add our last plot item to our plot item lists here so that our drawing lists and Axis points all match up. I always define the length of our arrays here.
                    double dFillerVal = fXShift + nLTCPosition;
                    // Filler X values are handed to the plot region as EmptyDataPoints, so the
                    // renderer leaves a gap at these positions instead of drawing a line down to
                    // 0.
                    lstEmptyPositions.Add(dFillerVal);

                    //Add our filler to our xvalues
                    lstXPositions.Add(dFillerVal);

                    //Anchor our value
                    lstYPositions.Add(0);
                }
            }



            //If we had data, create our closing signal (I want the last bit of plotted data to draw vertical)
            // This is done when Odd-only or Even-only filter is applied and the taps are alternate OddEven. 
            // For example, if it shows only even, the odd taps are not included, and by that, the plot results
            // seem to follow a step presentation.
            if (lstXPositions.Count > 0)
            {
                //Just copy our last item (closer to the actual value)
                lstXPositions.Add(fXShift + nLTCPosition + 1);
                // A closing point one position past the last item repeats the last valid Y value,
                // so the final segment has a right edge. For example, if the last item is position
                // 16 with shift -1, it ends at x = 16, and the closing point sits at x = 17 with
                // the same Y. If no item was ever valid, the repeated value is 0.
                lstYPositions.Add(dLastValidPlotItem);
            }

            //New to 6.0.3 since we would just draw all the points - including the trailing zero in gap'd sections of the trace. Get the PlotRegion to handle
            //         setting our NaN region points, so that for an given x point, we don't have a line going to 0, but just stop at the x value.
            //Rotate our plot region now
            PlotRegionDigitalXY oPR = (PlotRegionDigitalXY)GetPlotRegionInstance(oPlotModel, (string)oKey);
            // Passing null when there are no gaps clears any empty points set by a previous build
            // on the same region.
            if (lstEmptyPositions.Count == 0)
                oPR.EmptyDataPoints = null;
            else
                oPR.EmptyDataPoints = lstEmptyPositions.ToArray();
            

            //Grab our units label
            string sUnitLabel = oPlotItemSet.XAxisLabel[(int)ePhaseDesignation-1];
            //Grab our YAxisLabel
            string sYAxisLabel = oPlotItemSet.YAxisLabel;

            //Next lets create our new trace
            SignalInfoXY oSigInfo = CreateSignalInfo(oPR, oOverlayInfo, sUnitLabel, sYAxisLabel);


            //Don't forget to populate our X Axis values, we want to discrete steps of 0 .. N. plot them incrementally to make everything also easier.
            PopulateSignalInfoXValues(oSigInfo, lstXPositions.ToArray());
            //Populate our y values with the normal on.
            PopulateSignalInfoYValues(oSigInfo, lstYPositions.ToArray());
        }

        /// <summary>
        /// Given the available information, create and populate the new SignalInfo
        /// </summary>
        /// <param name="oPR">The PlotRegion that will own the signal info</param>
        /// <param name="oOverlayInfo">The channel/Overlay info that the signalinfo will be linked with</param>
        /// <param name="sChannelLabel">A label to tell us what type this signal info is - NOT USED</param>
        /// <param name="sYAxisLabel">A label to update on our Y-axis</param>
        private SignalInfoXY CreateSignalInfo(PlotRegionBase oPR, OverlayInfo oOverlayInfo, string sChannelLabel, string sYAxisLabel)
        {
            //Create the new xy signal
            SignalInfoXY oSigInfo = new SignalInfoXY(oPR, "TapChangerSignal", sChannelLabel);

            //Link it With our channel
            oSigInfo.OverlayInfo = oOverlayInfo;

            oSigInfo.AxisText = sYAxisLabel;

            //XValues are consecutive and don't descend.
            oSigInfo.IsConsecutiveX = true;
            oSigInfo.IsDescendingX = false;
            
            ColorizableChannel channel = new ColorizableChannel();
            //Customize our Channel Color
            channel.UseCustomColor = PlotModel.PlotPreferences.UseCustomChannelColors;
            if (channel.UseCustomColor)
            {
                //get available color to pick from
                var colorCount = oPR.SignalInfos.Count;
                var colors = ColorHelper.DefaultCustomColors;
                // The colour is chosen by how many signals the region already holds, wrapping
                // around the palette.
                channel.CustomColor = colors[colorCount++ % colors.Length];

                //assign signal info custom color from custom color list
                oSigInfo.ColorizableSource = channel;
            }

            //And add it to our plot region (Don't rebuild our model)
            oPR.AddSignal(oSigInfo, false);

            SetMarker(oSigInfo);

            return oSigInfo;
        }

        /// <summary>
        /// This method jobs are set marker for DigitalXY channel. Set different marker for each overlay so they can be distinguish in the plot.
        /// Marker value 0 should reserved for the bad data, in that situation, the data may be null or out of range, display as gap by using -9999
        /// marker style is the smallest value, it is a blue dot ".". it should avoid to be set this style otherwise the channel will display as a blue dot
        /// in the plot.
        /// </summary>
        /// <param name="oSigInfo">signal info</param>
        private void SetMarker(SignalInfo oSigInfo)
        {
            //PlotMarkStyle config, these are the only marker type be used to identify the trace in the plot.
            PlotMarkerStyle[] arMarkerStyle = new[] { PlotMarkerStyle.CrissCross, PlotMarkerStyle.XCross, PlotMarkerStyle.Cross,
                                                          PlotMarkerStyle.Circle, PlotMarkerStyle.DownTriangle, PlotMarkerStyle.LeftTriangle, PlotMarkerStyle.RightTriangle};

            // An exact type check is used, so subclasses of PlotChannelTraceXY get no marker
            // settings.
            if (oSigInfo.PlotChannel != null && oSigInfo.PlotChannel.GetType() == typeof(PlotChannelTraceXY))
            {
                PlotChannelTraceXY trace = (PlotChannelTraceXY)oSigInfo.PlotChannel;
                trace.Markers.Fill.Brush.Visible = false;
                trace.Markers.Size = 3;
                trace.Markers.Visible = true;
                trace.UserCanEdit = false;

                PlotMarkerStyle markerStyle = PlotMarkerStyle.CrissCross;

                if (oSigInfo.PlotModel.Overlays.Count > 0)
                {
                    for (int i = 0; i < oSigInfo.PlotModel.Overlays.Count; i++)
                    {
                        if (oSigInfo.PlotModel.Overlays[i].ID == oSigInfo.OverlayInfo.ID)
                        {
                            // The marker follows the overlay's index, cycling through the seven
                            // styles, so an eighth overlay gets the first style again.
                            markerStyle = arMarkerStyle[i % arMarkerStyle.Length];
                            break;
                        }
                    }
                }

                trace.Markers.Style = markerStyle;
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "TapChangerByParameterPlotControl";
            this.Size = new System.Drawing.Size(1477, 636);
            this.ResumeLayout(false);
        }
    }
}
