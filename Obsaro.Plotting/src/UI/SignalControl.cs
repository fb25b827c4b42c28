/*
 * A WinForms user control that wraps a Solvonex plot (plot1) and drives it from a PlotModel, whose
 * regions, signals and x-axis infos supply the channels, axes and data. Callers queue changes as
 * ERebuildHints flags and flush them through RebuildPlot; BasicRebuildPlot then runs the matching
 * steps in a fixed order and clears the flags. Mouse, keyboard and toolstrip handlers turn user
 * actions into zooms, cursor moves, copies, saves and prints. Several m_bIgnore* flags suppress
 * re-entrant events while the code changes axes, the timebase combo or child-form visibility.
 * Teardown, run from Dispose, releases the model, child forms, cursor manager and every handler
 * the constructor attached.
 */
namespace Obsaro.Plotting.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Solvonex.Classes;
    using Solvonex.Delegates;
    using System.ComponentModel;
    using Syncfusion.Windows.Forms.Tools.XPMenus;
    using Obsaro.Plotting.Preferences;
    using Obsaro.Plotting.Model;
    using Obsaro.Plotting.LocalizedStrings;
    using Obsaro.Plotting.UI.Legend;
    using System.Drawing.Printing;
    using static CysaRo.CysaRo;
    using Obsaro.Preferences;
    using Obsaro.Infrastructure;
    using Obsaro.Interfaces;
    using Obsaro.UI.Shared;
    using Obsaro.Util;
    using Solvonex.Instrumentation.Plotting;
    using Solvonex.Types;

    public partial class SignalControl : System.Windows.Forms.UserControl, ICloneable
    {
        /// <summary>
        /// Menu actions for the y-axis context menu. BuildYAxisMenu stores each value as an item's
        /// Tag, and yAxisMenuItem_click casts the Tag back to pick the action.
        /// </summary>
        public enum EYAxisMenu
        {
            Manual,
            Auto,
            AutoAll,
            Common,
            ResetZoom,
        }

        /// <summary>
        /// FullScale fits every x-axis to its data. In halves the visible span and Out doubles it,
        /// both kept inside the data extremes.
        /// </summary>
        public enum EZoom
        {
            In,
            Out,
            FullScale,
        }

        /// <summary>
        /// State machine for a rubber-band zoom. MouseDown inside the data view sets Armed, the
        /// first MouseMove makes it Active, and ResetDataViewState returns it to Inactive.
        /// </summary>
        protected enum EZoomBoxState
        {
            Inactive,
            Armed,
            Active,
        }

        protected enum EHitDetection
        {
            None,
            PlotArea,
            MarginArea,
        }

        /// <summary>
        /// Vertical gap between stacked regions, as a fraction of the plot height.
        /// LayoutPlotRegions reserves one gap for each boundary between regions and adds one after
        /// each visible region.
        /// </summary>
        public double RAW_PLOT_VGAP = 0.000001;

        private const int MIN_PLOT_SAMPLES = 8;

        /// <summary>
        /// True while all x-axes scroll together. MouseDown resets it to true and sets it false
        /// only when Ctrl is held while grabbing an x-axis.
        /// </summary>
        private bool m_bXAxesLocked = true;
        /// <summary>
        /// Chooses what a click on the main part of the Copy split button does. The two drop-down
        /// items set it, so the button repeats the last kind of copy picked from the menu.
        /// </summary>
        private bool m_bCopyButtonIsImage = true;
        /// <summary>
        /// Guard for xAxis_ScaleRangePropertyChanged. Setting Min on any axis raises that same
        /// event, so code that moves several axes sets this first to stop the handler recursing or
        /// reloading data.
        /// </summary>
        private bool m_bIgnoreAxisMinChangeEvents;
        /// <summary>
        /// While set, the VisibleChanged handlers of the legend, readouts and cursor manager leave
        /// the toolstrip check states alone. This lets code show or hide those forms without the
        /// buttons following.
        /// </summary>
        private bool m_bIgnoreVisibilityEvents;
        /// <summary>
        /// Set while the combo is refilled or set from code, so cmbTimebase_SelectedIndexChanged
        /// does not write the preference back or raise TimebaseChanged.
        /// </summary>
        private bool m_bIgnoreTimebaseComboEvents;
        private bool m_bAllowCyclesTimebase = true;
        /// <summary>
        /// Each child form gets its home location only the first time it is about to be shown;
        /// these flags record that it has been done.
        /// </summary>
        private bool m_bLegendWasHomed;
        private bool m_bReadoutsWasHomed;
        /// <summary>
        /// Last sample count given to SetSampleCount, kept so that turning the label back on can
        /// show it again.
        /// </summary>
        private int m_icSamples;
        /// <summary>
        /// True between HandleActivated and HandleDeactivated. UpdateChildFormsVisibility keeps the
        /// legend and readouts hidden while it is false.
        /// </summary>
        private bool m_bIsShowing;
        /// <summary>
        /// Set by OnLoad. Until then AddToolStripItem queues items in m_cToolStripAddIns instead of
        /// adding them.
        /// </summary>
        private bool m_bIsLoaded;
        private bool m_bShowPlotGridLines;
        private bool m_bShowSampleCount;
        private bool m_bShowZoomBox = true;

        /// <summary>
        /// Sample width recorded at the last autoscale or timebase rebuild. RebuildPlotTimebase
        /// divides the new width by it to get the factor that rescales axes, cursors and
        /// annotations.
        /// </summary>
        private double m_dfPreviousSampleWidthInTimeDisplayUnits;
        /// <summary>
        /// Offset of each x-axis Min from the grabbed axis's Min, indexed like plot1.XAxes. It is
        /// filled on MouseDown when more than one axis is locked and cleared on MouseUp; while it
        /// is null, scrolling does not move the other axes.
        /// </summary>
        private double[] m_adfXAxisOffset; // for rezooming active

        private PlotModel m_oPlotModel;
        /// <summary>
        /// Pending rebuild work as OR-ed ERebuildHints flags. BasicRebuildPlot reads it and then
        /// resets it to ERebuildHints.Empty.
        /// </summary>
        private ERebuildHints m_eRebuildHints;
        /// <summary>
        /// Toolstrip items handed to AddToolStripItem before OnLoad ran, each with its separator
        /// flag; OnLoad adds them in the order they arrived.
        /// </summary>
        private List<ToolStripItemHolder> m_cToolStripAddIns = new List<ToolStripItemHolder>();
        /// <summary>
        /// Client position in the top-level control where the most recent axis menu opened. The
        /// Manual y-scale dialog opens there too.
        /// </summary>
        private Point m_oRecentAxisMenuLocation;
        private PopupMenu m_oYAxisRightMouseMenu;
        private PopupMenu m_oXAxisRightMouseMenu;
        private LegendForm m_oLegendForm;
        private CursorReadoutsForm m_oCursorReadouts;
        private EZoomBoxState m_eZoomBoxState;

        /// <summary>
        /// Header and footer labels exist only during printing. PrintBefore creates and adds them
        /// and PrintAfter removes them and sets both fields to null.
        /// </summary>
        private Solvonex.Classes.PlotLabelBasic m_oPrintPlotHeader;
        private Solvonex.Classes.PlotLabelBasic m_oPrintPlotFooter;
        /// <summary>
        /// The designer's second label. ClearPlot never removes it, so the title survives every
        /// rebuild.
        /// </summary>
        private Solvonex.Classes.PlotLabelBasic m_oPlotTitle;
        //
        private List<string> m_cProtectedElementNames = new List<string>();
        /// <summary>
        /// Maps each highlighted domain channel to the yellow clone channel drawn over its trace.
        /// ClearPlot empties plot1.Channels, so clones kept here are put back by RebuildHighlights
        /// after a rebuild.
        /// </summary>
        private Dictionary<IColorizable, PlotChannelBase> m_cHighlightedSignals = new Dictionary<IColorizable, PlotChannelBase>();
        //
        protected DataCursorMgr m_oDataCursorMgr;

        #region Properties

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PlotModel PlotModel
        {
            // The model is assigned by CreateNewPlotModel or this setter and set to null by
            // ClearAll; many handlers assume it is present.
            get { return m_oPlotModel; }
            set { m_oPlotModel = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Plot PlotControl
        {
            get { return plot1; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataCursorMgr DataCursorMgr
        {
            get { return m_oDataCursorMgr; }
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CursorReadoutsForm CursorReadoutsForm
        {
            get { return m_oCursorReadouts; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color PlotBackColor
        {
            // Reads the inside fill of the single data view that the designer creates.
            get { return ((PlotFill)plot1.DataViews[0].FillInside).Brush.SolidColor; }
            set { ((PlotFill)plot1.DataViews[0].FillInside).Brush.SolidColor = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color PlotGridColor
        {
            get { return plot1.DefaultGridLineColor; }
            set { plot1.DefaultGridLineColor = value; }
        }

        ///<summary>Show/Hide plot grid lines that are assigned to be shown or hidden
        ///depending on the current preference setting.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowPlotGridLines
        {
            get { return m_bShowPlotGridLines; }
            set
            {
                m_bShowPlotGridLines = value;
                // The setter stores the flag and then reapplies grid-line visibility to every axis
                // now on the plot.
                SetPlotGridLinesVisible(value);
            }
        }

        // Minor grid lines usually don't add value to the plot, but we need a way to turn them on.
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowMinorXAxisGridLines { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SampleCountVisible
        {
            get { return m_bShowSampleCount; }
            // SetSampleCountVisible stores the flag; the label still stays hidden while the count
            // is zero.
            set { SetSampleCountVisible(value); }
        }

        //
        // The plot x-axes will be locked/unlocked in unison
        //
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool XAxesLocked
        {
            // Read-only; plot1_MouseDown decides the value on each press.
            get { return m_bXAxesLocked; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TimebaseControlVisible
        {
            get { return cmbTimebase.Visible; }
            set { cmbTimebase.Visible = value; }
        }

        public bool AllowCyclesTimebase
        {
            get { return m_bAllowCyclesTimebase; }
            set
            {
                m_bAllowCyclesTimebase = value;
                // The combo's item list depends on this flag, so it is refilled at once.
                RebuildTimebaseWidget();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PopupMenu YAxisRightMouseMenu
        {
            get { return m_oYAxisRightMouseMenu; }
            set { m_oYAxisRightMouseMenu = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PopupMenu XAxisRightMouseMenu
        {
            get { return m_oXAxisRightMouseMenu; }
            set { m_oXAxisRightMouseMenu = value; }
        }


        public bool NativeLegendVisible
        {
            // Visibility of the library's own legend, not of LegendForm. SAVE shows it for the
            // saved image.
            get { return plot1.Legends[0].Visible; }
            set { plot1.Legends[0].Visible = value; }
        }

        #region Signal Legend

        /// <summary>Set/Get visibility of the primary signal legend</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LegendForm LegendForm
        {
            get { return m_oLegendForm; }
        }

        public bool LegendVisible
        {
            // False until InitializeSignalComponent has created the legend form.
            get { return LegendForm?.Visible ?? false; }

            set
            {
                if (LegendForm != null)
                {
                    // The toolstrip button follows the requested state even when no legend form
                    // exists yet.
                    LegendForm.Visible = value;
                }

                tsBtnLegend.Checked = value;
            }
        }

        #endregion


        public PlotLabelBase PlotLabelTitle
        {
            get { return m_oPlotTitle; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ERebuildHints RebuildHints
        {
            // Prefer AddRebuildHints, which ORs flags in; this setter replaces every pending flag.
            get { return m_eRebuildHints; }
            set { m_eRebuildHints = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ToolstripVisible
        {
            get { return toolStrip1.Visible; }
            set { toolStrip1.Visible = value; }
        }

        // List of Solvonex plot element names that should not be cleared due to a ClearPlot call, e.g., between views.
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> ProtectedElementNames
        {
            // ClearPlot keeps labels and annotations whose Name is in this list, but only when it
            // is called with bRetainProtectedElements set.
            get { return m_cProtectedElementNames; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowZoomBox
        {
            get { return m_bShowZoomBox; }
            set { m_bShowZoomBox = value; }
        }

        // When true, only intersecting bounds will be zoomed. When false, a linked relationship exists between the axes of each model pair.
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseSimpleRubberBand { get; set; }

        private bool IsShiftKeyDown
        {
            // Each modifier property reads the keyboard state at the moment of the call, not the
            // state carried by an event.
            get { return IsModifierKeyDown(Keys.Shift); }
        }

        private bool IsCtrlKeyDown
        {
            get { return IsModifierKeyDown(Keys.Control); }
        }

        private bool IsAltKeyDown
        {
            get { return IsModifierKeyDown(Keys.Alt); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected bool EnableAllFeatures { get; set; } = true;
        #endregion

        #region Events

        /// <summary>
        /// Raised after the user picks a timebase in the combo and the preference has been written.
        /// The control does not rebuild the plot itself; a listener is expected to do that.
        /// </summary>
        public event PreferencesChangedEventHandler TimebaseChanged;

        /// <summary>
        /// Raised by NotifyTraceVisibilityChanged after one signal or a whole region changes
        /// visibility.
        /// </summary>
        public event EventHandler TraceVisibilityChanged;

        #endregion

        #region Public Methods

        public SignalControl()
        {
            // InitializeComponent builds one data view, two labels and one legend; the code below
            // relies on Labels[1] being the title and Legends[0] being the native legend.
            InitializeComponent();

            //
            // Initial obj stores on the plot
            //

            m_oPlotTitle = (PlotLabelBasic)plot1.Labels[1];

            // Initial plot elements.
            ((PlotLayoutFill)plot1.Legends[0]).Fill.Brush.SolidColor = Color.White;

            //
            // Root plot element events
            //
            plot1.DataViews[0].BeforeZoomBox += plot1_BeforeZoomBox;
            // Every plot, print and save handler attached here is detached again in Teardown, so a
            // new subscription belongs in both places.
            plot1.MouseUp += plot1_MouseUp;
            plot1.MouseMove += plot1_MouseMove;
            plot1.MouseDown += plot1_MouseDown;
            plot1.KeyPress += plot1_KeyPress;
            plot1.GotFocus += plot1_GotFocus;
            plot1.LostFocus += plot1_LostFocus;

            //
            // Printing and save dialog events
            //
            plot1.PrintAdapter.PrintBefore += PrintAdapter_PrintBefore;
            plot1.PrintAdapter.PrintAfter += PrintAdapter_PrintAfter;
            plot1.PrintAdapter.PrintPage += PrintAdapter_PrintPage;
            plot1.ToolBarAdapter.SaveDialogSetup += toolBarAdapter_SaveDialogSetup;

            //
            // Configure toolstrip
            // 
            toolStrip1.Cursor = Cursors.Default;
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);

            // Passed to the plot library as its update frame rate.
            plot1.UpdateFrameRate = 3;

            //
            // Build the timebase combo widget
            //
            RebuildTimebaseWidget();

            // Subscribed after RebuildTimebaseWidget has filled the combo, so the initial fill
            // raises no selection event here.
            cmbTimebase.SelectedIndexChanged += new EventHandler(cmbTimebase_SelectedIndexChanged);

            //
            // Build the y-axis context menu
            //
            m_oYAxisRightMouseMenu = BuildYAxisMenu();

            // Replaces the designer tooltip and text literals with localized strings.
            InitLiterals();

            // Keep the cursor manager's axis list in step with the plot's x-axes as they are added
            // and removed.
            plot1.XAxes.ObjectAdded += new AddRemoveObjectEventHandler(XAxes_ObjectAdded);
            plot1.XAxes.ObjectRemoved += new AddRemoveObjectEventHandler(XAxes_ObjectRemoved);

            //
            // Set (self) back color.
            // All embedded user controls will use the attribute value.
            //
            BackColor = StylePreferences.DefaultPanelBackColor;
        }

        public object Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone shares plot1, the model, the
            // child forms and every list with this instance.
            return MemberwiseClone();
        }
        #endregion

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Must null all references to plot models.
                Teardown();

                if (components != null)
                {
                    // Teardown runs before the designer's components are disposed, while plot1 and
                    // its adapters can still be reached to detach handlers.
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Add any toolstrip items that were added before we were loaded
            foreach (var item in m_cToolStripAddIns)
            {
                // Flushes the items queued by AddToolStripItem before the control had loaded.
                BasicAddToolStripItem(item.ToolStripItem, item.AddSeparator);
            }

            m_bIsLoaded = true;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Pins the timebase combo 5 pixels in from the bottom-right corner after every resize,
            // and keeps the sample-count label on the same row at the left edge.
            cmbTimebase.Location = new Point(Width - (cmbTimebase.Width + 5), Height - (cmbTimebase.Height + 5));
            lblSampleCount.Location = new Point(10, cmbTimebase.Top);
        }

        #region Events in properties

        private void cmbTimebase_SelectedIndexChanged(object oSender, EventArgs e)
        {
            if (m_bIgnoreTimebaseComboEvents)
            {
                return;
            }

            // Reads the selected enum value through SelectedValue, which depends on how
            // RebuildTimebaseWidget bound the combo.
            PlotModel.PlotPreferences.UnitsTime = (EDisplayUnitsTime)cmbTimebase.SelectedValue;

            if (TimebaseChanged != null)
            {
                // The event carries the new EDisplayUnitsTime value so listeners can rebuild the
                // plot with it.
                TimebaseChanged(this, new PreferencesChangedEventArgs(
                    EPreferenceHint.PreferenceChanged, EPreferenceItem.TimeUnits, cmbTimebase.SelectedValue));
            }
        }

        #endregion

        #region Plot Property/Event Handlers

        private void plot1_GotFocus(object sender, EventArgs e)
        {
            // Show the marker if the cursor is visible.
            if (m_oDataCursorMgr.CursorsVisible)
            {
                // The marker returns only when the cursors themselves are on; plot1_LostFocus
                // hides it unconditionally.
                m_oDataCursorMgr.SetMarkerVisible(true);
            }
        }

        private void plot1_LostFocus(object sender, EventArgs e)
        {
            // Hide the marker while the plot isn't focused
            m_oDataCursorMgr?.SetMarkerVisible(false);
        }

        private void m_oCursorReadouts_VisibleChanged(object sender, EventArgs e)
        {
            if (!m_bIgnoreVisibilityEvents && m_oCursorReadouts != null)
            {
                // The readouts form can be closed on its own, so its visibility is copied back to
                // the toolbar button unless the change came from this control.
                tsBtnReadouts.Checked = m_oCursorReadouts.Visible;
            }

            // Focus returns to this control after every visibility change so plot key handling
            // keeps working.
            Focus();
        }

        private void m_oDataCursorMgr_VisibleChanged(object sender, EventArgs e)
        {
            if (!m_bIgnoreVisibilityEvents)
            {
                tsBtnCursors.Checked = DataCursorMgr.CursorsVisible;
            }

            Focus();
        }

        private void plotLegend_VisibleChanged(object oSender, EventArgs e)
        {
            if (!m_bIgnoreVisibilityEvents)
            {
                tsBtnLegend.Checked = m_oLegendForm.Visible;
            }

            Focus();
        }

        private void XAxes_ObjectAdded(Object sender, ObjectEventArgs e)
        {
            if (m_oDataCursorMgr != null)
            {
                // The cursor manager is created in InitializeSignalComponent, so axes added before
                // that point are not forwarded.
                m_oDataCursorMgr.HandleXAxisAdded((PlotXAxis)e.Object);
            }
        }

        private void XAxes_ObjectRemoved(Object sender, ObjectEventArgs e)
        {
            if (m_oDataCursorMgr != null)
            {
                m_oDataCursorMgr.HandleXAxisRemoved((PlotXAxis)e.Object);
            }
        }

        #endregion

        #region Events (of the OnPlot* type)

        private void plot1_MouseDown(object sender, MouseEventArgs e)
        {
            // With no x-axes there is nothing to hit-test or zoom, so a press does nothing.
            if (plot1.XAxes.Count <= 0)
            {
                return;
            }

            m_bXAxesLocked = true;

            // BoundsClip of the data view is the plotted area. A press there may start a zoom box;
            // a press outside is matched against the axes and labels in the margin.
            if (((PlotDataView)plot1.DataViews[0]).BoundsClip.Contains(e.X, e.Y))
            {
                //
                // Mouse in plot area
                //
                if (!m_bShowZoomBox)
                {
                    return;
                }

                ((PlotDataView)plot1.DataViews[0]).Enabled = true;

                // A press that lands on a data cursor belongs to the cursor manager, so no zoom
                // box is armed.
                if (m_oDataCursorMgr.HitDetect(e))
                {
                    return;
                }

                // Arms the rubber band and puts the library into zoom-box mode. plot1_MouseMove
                // makes it Active, and plot1_BeforeZoomBox receives the rectangle when the drag
                // ends.
                m_eZoomBoxState = EZoomBoxState.Armed;
                plot1.ToolBarAdapter.DoButtonClickZoomBox();
            }
            else if (e.Button == MouseButtons.Right)
            {
                //
                // Right click in the margin area around the plot
                //

                // Intentionally loop through all regions.
                foreach (var oRegionInfo in PlotModel.Regions)
                {
                    // A region's label and its y-axis scale both count as a hit; the first region
                    // that matches gets the y-axis menu.
                    bool bInLabelArea = oRegionInfo.Label.BoundsClip.Contains(e.X, e.Y);
                    // The YAxes.Contains check skips regions whose y-axis is not on the plot at
                    // the moment.
                    bool bInScaleArea = plot1.YAxes.Contains(oRegionInfo.YAxis) && oRegionInfo.YAxis.BoundsClip.Contains(e.X, e.Y);

                    if (bInScaleArea || bInLabelArea)
                    {
                        HandleYAxisMouseRightClick(oRegionInfo, e);
                        return;
                    }
                }

                // Only reached when no region's y-axis or label was hit.
                var oXAxis = HitDetectXAxes(e);

                if (oXAxis != null)
                {
                    HandleXAxisMouseRightClick(oXAxis, e);
                    return;
                }
            }
            else
            {
                //
                // Mouse in margin area around the plot
                //

                var oXAxis = HitDetectXAxes(e);

                if (oXAxis != null)
                {
                    // Holding Ctrl unlocks the axes.
                    m_bXAxesLocked = !IsCtrlKeyDown;

                    //
                    // Record offsets per axis to maintain in rubber-band.
                    //
                    var icAxes = plot1.XAxes.Count;

                    // Offsets are recorded only for a locked multi-axis drag. Example: axes with
                    // Min 0 and 2, grabbing the first, give offsets [0, 2], and a scroll to Min 5
                    // moves them to 5 and 7.
                    if (icAxes > 1 && m_bXAxesLocked)
                    {
                        m_adfXAxisOffset = new double[icAxes];

                        for (var ix = 0; ix < icAxes; ix++)
                        {
                            m_adfXAxisOffset[ix] = plot1.XAxes[ix].Min - oXAxis.Min;
                        }
                    }

                    // hide cursor
                    m_oDataCursorMgr.SetMarkerVisible(false);
                    return;
                }
            }
        }

        private void plot1_MouseUp(object sender, MouseEventArgs e)
        {
            // A press that armed a zoom box but never moved is dropped here; an Active box is
            // reset later by the rebuild that plot1_BeforeZoomBox starts.
            if (m_eZoomBoxState != EZoomBoxState.Active)
            {
                ResetDataViewState();
            }

            // Ends the locked drag, so later Min changes no longer move the other axes.
            m_adfXAxisOffset = null;
        }

        private void plot1_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_eZoomBoxState == EZoomBoxState.Armed)
            {
                // The first move after arming turns the press into a real drag, so the following
                // MouseUp leaves the zoom box alone.
                m_eZoomBoxState = EZoomBoxState.Active;
            }
        }

        private void plot1_Resize(object sender, EventArgs e)
        {
        }

        private void plot1_KeyPress(object oSender, KeyPressEventArgs e)
        {
            // The plot reports arrow keys as the substitute characters DPlot.FAKE_RIGHT_ARROW and
            // DPlot.FAKE_LEFT_ARROW. Each step moves the data cursor in that direction, with
            // Shift, Ctrl and Alt passed through as modifiers.
            if ((e.KeyChar == DPlot.FAKE_RIGHT_ARROW) || (e.KeyChar == DPlot.FAKE_LEFT_ARROW))
            {
                plot1.Focus();
                m_oDataCursorMgr.JogDataCursorPointer(e.KeyChar == DPlot.FAKE_RIGHT_ARROW, IsShiftKeyDown, IsCtrlKeyDown, IsAltKeyDown);
                e.Handled = true;
                plot1.Refresh();
            }
        }

        #endregion

        #region Other Events

        private void xAxis_ScaleRangePropertyChanged(object oSender, Solvonex.Classes.PropertyChangedEventArgs e)
        {
            // The sender is the ScaleRange of one x-axis; the model maps it back to its axis info.
            var oRange = (ScaleRange)oSender;
            var oAxisInfo = PlotModel.GetAxisInfo(oRange);
            var oXAxis = oAxisInfo.XAxis;

            switch (e.Name)
            {
                // A span change is passed to every region so it can adapt its data to the new
                // visible width.
                case "Span":
                    {
                        foreach (var oRegion in PlotModel.Regions)
                        {
                            oRegion.XAxisSpanChanged(oXAxis.Span);
                        }

                        break;
                    }
                case "Min":
                    {
                        if (m_bIgnoreAxisMinChangeEvents)
                        {
                            return;
                        }

                        // Snaps the new Min onto the sample grid by converting it to a sample
                        // index and back, so locked axes line up on whole samples.
                        var icSampleIndex = oAxisInfo.GetSampleIndexFromXValue(oXAxis.Min);
                        var dfSampleAtMin = oAxisInfo.GetXValueFromSampleIndex(icSampleIndex);

                        //
                        // Synchronize axes limits, e.g., scrolling
                        //
                        m_bIgnoreAxisMinChangeEvents = true;

                        // Only during a locked drag (offsets recorded on MouseDown) are the other
                        // axes moved. The guard flag set just above stops each of these Min
                        // assignments from re-entering this case.
                        if (m_bXAxesLocked && m_adfXAxisOffset != null)
                        {
                            var icAxes = plot1.XAxes.Count;

                            for (var ix = 0; ix < icAxes; ix++)
                            {
                                plot1.XAxes[ix].Min = dfSampleAtMin + m_adfXAxisOffset[ix];
                            }
                        }

                        m_bIgnoreAxisMinChangeEvents = false;

                        //
                        // Have signal regions adjust plot data
                        //
                        foreach (var oRegion in PlotModel.Regions)
                        {
                            // Runs for every Min change that gets past the guard, with or without
                            // the lock, so regions can load data for the scrolled range.
                            oRegion.XAxisScrolled(oXAxis);
                        }
                        break;
                    }
            }
        }

        private void plot1_BeforeZoomBox(object sender, PlotDataViewZoomBoxEventArgs e)
        {
            // Simple RubberBand does not relate to other axes
            if (UseSimpleRubberBand)
            {
                // In simple mode the library's own zoom proceeds and only the data-view state is
                // reset.
                ResetDataViewState();
                return;
            }

            var rect = e.Rectangle;

            // Layout is recalculated first so the region bounds below match the current screen
            // before they are tested against the zoom rectangle.
            plot1.ReCalcLayout();

            // Only allow zoom for regions that have data points in the defined x-range
            foreach (var region in m_oPlotModel.Regions)
            {
                // Regions that do not overlap the rectangle are hidden, and this code never shows
                // them again; RESETALL does that through ForceAllVisible.
                region.IsRegionVisible = region.IsRegionVisible && region.GetRegionBounds().IntersectsWith(rect);
            }

            // Set x-min + range of all x-axes - prevent propagation to load data loop
            m_bIgnoreAxisMinChangeEvents = true;

            foreach (PlotXAxis xAxis in plot1.XAxes)
            {
                // Each axis converts the same pixel edges with its own scale, so all x-axes zoom
                // to the same screen interval even when their values differ.
                var dfXMin = xAxis.PixelsToValue(rect.Left);
                var dfXMax = xAxis.PixelsToValue(rect.Right);
                xAxis.Min = dfXMin;
                xAxis.Span = dfXMax - dfXMin;
            }

            // Verified rescaling here is not necessary
            RebuildChannelData();

            // The guard is lifted only after the channel data has been rebuilt for the new range.
            m_bIgnoreAxisMinChangeEvents = false;

            // save + cancel         
            e.Cancel = true;

            // update plot
            BasicRebuildPlot();
        }
        #endregion

        #region Toolstrip events
        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var checkState = false;

            // Separators and hosted controls, such as items added through AddToolStripItem, carry
            // no action, and without a model there is nothing to act on.
            if (m_oPlotModel == null || e.ClickedItem is ToolStripSeparator || e.ClickedItem is ToolStripControlHost)
            {
                return;
            }

            // Buttons are told apart by the Tag strings set in the designer, not by their names.
            var key = e.ClickedItem.Tag as string;
            //
            // A bit hardcoded as we only have Several tool-strip buttons and I don't
            // want perfect design for future tools.
            //
            switch (key)
            {
                case "RESETALL":

                    // Note that we need to clear the plot completely when resetting all axes. 
                    ClearPlot(true, true, true, true);

                    // The region loop and full rebuild can be slow, so the wait cursor is shown on
                    // both this control and the plot.
                    Cursor = plot1.Cursor = Cursors.WaitCursor;

                    // Re-Home the preferences limits
                    foreach (var oRegion in m_oPlotModel.Regions)
                    {
                        // Undoes hiding by plot1_BeforeZoomBox and restores each region's limits.
                        oRegion.ForceAllVisible();
                    }

                    // update
                    AddRebuildHints(ERebuildHints.Data, ERebuildHints.XScaling,  ERebuildHints.YScaling, ERebuildHints.Legend);
                    BasicRebuildPlot();
                    // The ClearPlot above kept the highlight dictionary, so the clones are added
                    // back to the emptied channel list.
                    RebuildHighlights();

                    // restore cursor
                    Cursor = plot1.Cursor = Cursors.Default;
                    break;
                case "RESETVISIBLE":
                    // Unlike RESETALL this keeps hidden regions hidden and only rescales and
                    // replots what is visible.
                    Cursor = plot1.Cursor = Cursors.WaitCursor;
                    AddRebuildHints(ERebuildHints.Data, ERebuildHints.XScaling, ERebuildHints.YScaling);
                    BasicRebuildPlot();
                    Cursor = plot1.Cursor = Cursors.Default;
                    //
                    // Rezooming axes must clear markers at potentially hidden points with new limits
                    //
                    foreach (var oRegion in m_oPlotModel.Regions)
                    {
                        // Markers can point at samples that fall outside the new limits, so every
                        // region clears them.
                        oRegion.ClearMarkers();
                    }
                    break;
                case "ZOOMOUT":
                    // Zoom Out widens both x and y; Zoom In narrows only x.
                    ZoomXAxes(EZoom.Out);
                    ZoomYAxes(EZoom.Out);
                    break;
                case "ZOOMIN":
                    ZoomXAxes(EZoom.In);
                    break;
                case "CURSORS2VIEW":
                    {
                        // If the cursors were hidden they are switched on. The readouts are shown
                        // while visibility events are suppressed, so the readouts handler leaves
                        // tsBtnReadouts unchanged.
                        m_oDataCursorMgr.ForceAllDataCursorsIntoView();
                        // Force the cursors and readouts visible.
                        if (!m_oDataCursorMgr.CursorsVisible)
                        {
                            tsBtnCursors.Checked = true;
                            m_oDataCursorMgr.CursorsVisible = true;
                            m_bIgnoreVisibilityEvents = true;

                            if (m_oCursorReadouts != null)
                            {
                                m_oCursorReadouts.Visible = true;
                            }

                            m_bIgnoreVisibilityEvents = false;
                        }

                        break;
                    }
                case "CURSORS":
                    ResetDataViewState();
                    // Cursors and readouts toggle together, and the cursor manager's
                    // VisibleChanged handler updates tsBtnCursors.
                    checkState = !m_oDataCursorMgr.CursorsVisible;
                    m_oDataCursorMgr.CursorsVisible = checkState;
                    if (m_oCursorReadouts != null)
                    {
                        m_oCursorReadouts.Visible = checkState;
                    }

                    break;

                case "READOUTS":
                    ResetDataViewState();
                    // When no readouts form exists, checkState stays false, so the click changes
                    // nothing.
                    if (m_oCursorReadouts != null)
                    {
                        checkState = !m_oCursorReadouts.Visible;
                    }

                    if (checkState)
                    {
                        // Readouts without visible cursors are not reasonable.
                        tsBtnCursors.Checked = m_oDataCursorMgr.CursorsVisible = true;
                    }

                    if (m_oCursorReadouts != null)
                    {
                        m_oCursorReadouts.Visible = checkState;
                    }

                    break;

                case "COPY":
                    // The user interacted with the drop down menu. No need to
                    // invoke the picture copy.
                    if (tsBtnCopy.DropDownButtonPressed)
                    {
                        break;
                    }

                    //
                    // COPY is being clicked
                    //
                    if (m_bCopyButtonIsImage)
                    {
                        plot1.ToolBarAdapter.DoButtonClickCopyPicture();
                    }
                    else
                    {
                        plot1.ToolBarAdapter.DoButtonClickCopyData();
                    }
                    break;
                case "SAVE":
                    // The saved image should include the native legend, so it is shown for the
                    // save and restored afterwards, with visibility events suppressed in between.
                    bool bLegendVisible = false;
                    bool bLegendAvailable = plot1.Legends.Count > 0;

                    if (bLegendAvailable)
                    {
                        m_bIgnoreVisibilityEvents = true;
                        bLegendVisible = plot1.Legends[0].Visible;
                        plot1.Legends[0].Visible = true;
                    }

                    plot1.ToolBarAdapter.DoButtonClickSave();

                    if (bLegendAvailable)
                    {
                        plot1.Legends[0].Visible = bLegendVisible;
                        m_bIgnoreVisibilityEvents = false;
                    }
                    break;
                case "PRINT":
                    // The preferred printer is chosen only if an installed printer matches its
                    // name, ignoring case; otherwise the print dialog keeps its current printer.
                    if (!string.IsNullOrEmpty(PlotModel.PlotPreferences.PrinterName))
                    {
                        foreach (string name in PrinterSettings.InstalledPrinters)
                        {
                            if (name.Equals(PlotModel.PlotPreferences.PrinterName, StringComparison.CurrentCultureIgnoreCase))
                            {
                                plot1.PrintAdapter.PrintDialog.PrinterSettings.PrinterName = name;
                                break;
                            }
                        }
                    }

                    // Orientation comes from the preference, which PrintAdapter_PrintBefore
                    // updates from the document's settings.
                    plot1.PrintAdapter.PrintDocument.DefaultPageSettings.Landscape = PlotModel.PlotPreferences.IsLandscapePrinting;
                    plot1.ToolBarAdapter.DoButtonClickPrint();
                    break;
                case "PRINTSETUP":
                    plot1.ToolBarAdapter.DoButtonClickPrintPageSetup();
                    break;
                case "PRINTPREVIEW":
                    plot1.ToolBarAdapter.DoButtonClickPrintPreview();
                    break;
                case "LEGEND":
                    // Legend visibility and its button are set together with events suppressed, so
                    // plotLegend_VisibleChanged does not toggle the button a second time.
                    checkState = !m_oLegendForm.Visible;
                    m_bIgnoreVisibilityEvents = true;
                    m_oLegendForm.Visible = checkState;
                    tsBtnLegend.Checked = checkState;
                    m_bIgnoreVisibilityEvents = false;
                    break;
            }

            // The toolstrip takes focus on a click; it is handed back so plot key handling keeps
            // working.
            this.Focus();
        }

        private void miCopyPictureToolStrip_Click(object sender, EventArgs e)
        {
            // Copies at once and makes picture copy the default for later clicks on the main
            // button.
            plot1.ToolBarAdapter.DoButtonClickCopyPicture();
            miCopyPictureToolStrip.Checked = true;
            miCopyDataToolStrip.Checked = false;
            tsBtnCopy.ToolTipText = SR.PlotCopyPicture;
            m_bCopyButtonIsImage = true;
        }

        private void miCopyDataToolStrip_Click(object sender, EventArgs e)
        {
            // Copies the data at once and makes data copy the default for later clicks on the main
            // button.
            plot1.ToolBarAdapter.DoButtonClickCopyData();
            miCopyPictureToolStrip.Checked = false;
            miCopyDataToolStrip.Checked = true;
            tsBtnCopy.ToolTipText = SR.PlotCopyData;
            m_bCopyButtonIsImage = false;
        }

        #endregion

        /// <summary>
        /// Both Axis Menus
        ///    [IF] only supports plot context menu on vertical axes 
        /// </summary>
        private void yAxisRightMouseMenu_BeforePopup(object oSender, Syncfusion.Windows.Forms.CancelMouseEventArgs e)
        {
            // The region was stored on the parent bar item by HandleYAxisMouseRightClick just
            // before the menu opened.
            var oMenu = ((PopupMenu)oSender).ParentBarItem;
            var oRegion = (PlotRegionBase)oMenu.Tag;

            //
            // Update enabled state in case region changed.
            //
            oMenu.Items[3].Enabled = oRegion.IsVoltageSignals || oRegion.IsCurrentSignals;
        }

        private void yAxisMenuItem_click(object oSender, EventArgs e)
        {
            // The Tag is the EYAxisMenu value that BuildYAxisMenu gave the clicked item.
            var eOption = (EYAxisMenu)((oSender as BarItem).Tag);
            // The menu belongs to the region whose axis or label was clicked;
            // HandleYAxisMouseRightClick stored it in the Tag.
            var oRegionInfo = m_oYAxisRightMouseMenu.ParentBarItem.Tag as PlotRegionBase;

            switch (eOption)
            {
                case EYAxisMenu.Auto:
                    {
                        // Auto scaling touches only the clicked region, while AutoAll clears the
                        // flags on every region and leaves the rescale to a YScaling rebuild.
                        oRegionInfo.ForceAutoYScale = true;
                        oRegionInfo.UseManualYScale = false;
                        oRegionInfo.RescaleYAxis();
                        break;
                    }
                case EYAxisMenu.AutoAll:
                    {
                        foreach (var oRegion in PlotModel.Regions)
                        {
                            oRegion.ForceAutoYScale = true;
                            oRegion.UseManualYScale = false;
                        }

                        // Apply the change.
                        AddRebuildHints(ERebuildHints.YScaling);
                        BasicRebuildPlot();
                        break;
                    }
                case EYAxisMenu.Manual:
                    var oYAxis = oRegionInfo.YAxis;
                    // The dialog opens with the axis's current limits and at the spot where the
                    // menu appeared.
                    var oDialog = new ManualAxesScaleDialog(false, 0, 0, oYAxis.Min, oYAxis.Max);
                    oDialog.YMin = oYAxis.Min;
                    oDialog.YMax = oYAxis.Max;
                    oDialog.Location = m_oRecentAxisMenuLocation;

                    if (DialogResult.OK == oDialog.ShowDialog(plot1))
                    {
                        // The span is derived from the entered limits: YMin -2 and YMax 8 give Min
                        // -2 and Span 10. Marking the scale manual keeps later automatic rescales
                        // from undoing it.
                        oYAxis.Min = oDialog.YMin;
                        oYAxis.Span = oDialog.YMax - oDialog.YMin;
                        oRegionInfo.UseManualYScale = true;
                        oRegionInfo.ForceAutoYScale = false;
                    }

                    // The dialog is disposed whether the user accepted or cancelled.
                    oDialog.Dispose();
                    break;
                case EYAxisMenu.Common:
                    oRegionInfo.ForceAutoYScale = false;
                    oRegionInfo.UseManualYScale = false;
                    oRegionInfo.RescaleYAxis();
                    // The region is first rescaled on its own and then given the shared limits the
                    // model keeps for common scaling.
                    this.PlotModel.ApplyCommonYAxis(oRegionInfo);
                    break;
                case EYAxisMenu.ResetZoom:
                    // Runs the same full reset as the toolbar's reset-all button; this menu item
                    // is only visible while the toolstrip is hidden.
                    toolStrip1_ItemClicked(null, new ToolStripItemClickedEventArgs(tsBtnResetAll));
                    break;
            }
        }

        private void PrintAdapter_PrintPage(object sender, Solvonex.Classes.PrintPageEventArgs e)
        {
            // Runs for each page, so the footer shows the current time and that page's number.
            m_oPrintPlotFooter.Text = SR.PlotPrint_Footer(DateTime.Now.ToString(), e.PageNumber);
        }

        private void PrintAdapter_PrintAfter(object sender, Solvonex.Classes.PrintEventArgs e)
        {
            // The print labels are removed at once so they never appear on screen.
            plot1.Labels.Remove(m_oPrintPlotHeader);
            plot1.Labels.Remove(m_oPrintPlotFooter);
            m_oPrintPlotHeader = m_oPrintPlotFooter = null;
        }

        private void PrintAdapter_PrintBefore(object sender, Solvonex.Classes.PrintEventArgs e)
        {
            m_oPrintPlotHeader = NewHeaderFooterLabel(true);
            m_oPrintPlotFooter = NewHeaderFooterLabel(false);

            // The header shows the title of the form that is active when printing starts.
            m_oPrintPlotHeader.Text = Form.ActiveForm.Text;

            // The printer and orientation chosen for this job are saved to the preferences, so the
            // next PRINT starts from them.
            PlotModel.PlotPreferences.PrinterName = plot1.PrintAdapter.PrintDocument.PrinterSettings.PrinterName;
            PlotModel.PlotPreferences.IsLandscapePrinting = plot1.PrintAdapter.PrintDocument.DefaultPageSettings.Landscape;

            plot1.Labels.Add(m_oPrintPlotHeader);
            plot1.Labels.Add(m_oPrintPlotFooter);
        }

        private void toolBarAdapter_SaveDialogSetup(object sender, SaveDialogEventArgs e)
        {
            var oSaveDialog = e.SaveDialog;
            // Saves default to a .bmp extension, and file names are validated.
            oSaveDialog.ValidateNames = true;
            oSaveDialog.DefaultExt = ".bmp";
        }

        #region Local Helpers

        public void HandleActivated()
        {
            // Child forms are shown again first, then the combo is synced without firing its
            // handler, and any hints queued while the control was hidden are flushed in one
            // rebuild.
            m_bIsShowing = true;
            UpdateChildFormsVisibility();

            // Update to current pref.
            m_bIgnoreTimebaseComboEvents = true;
            cmbTimebase.SelectedValue = PlotModel.PlotPreferences.UnitsTime;
            m_bIgnoreTimebaseComboEvents = false;

            if (m_eRebuildHints != ERebuildHints.Empty)
            {
                RebuildPlot();
            }
        }

        public void HandleDeactivated()
        {
            // Hides both floating forms with events suppressed, so the toolbar buttons keep their
            // checked state for the next HandleActivated.
            m_bIsShowing = false;
            m_bIgnoreVisibilityEvents = true;
            m_oLegendForm.Visible = false;

            if (m_oCursorReadouts != null)
            {
                m_oCursorReadouts.Visible = false;
            }

            m_bIgnoreVisibilityEvents = false;
        }

        private void HandleYAxisMouseRightClick(PlotRegionBase oRegion, MouseEventArgs e)
        {
            if (m_oYAxisRightMouseMenu != null)
            {
                // Only these region types offer the y-axis menu; right-clicks on other regions do
                // nothing.
                if ((oRegion is PlotRegionAnalog) || (oRegion is PlotRegionMotion)
                    || (oRegion is PlotRegionBar) || (oRegion is PlotRegionDigitalXY))
                {
                    var oMenu = this.m_oYAxisRightMouseMenu.ParentBarItem;
                    oMenu.Tag = oRegion;

                    // Make zoom-reset conditional on toolstrip.
                    var oOption = oMenu.Items.FindItem(SR.YAxisMenuItem_ResetZoom, -1);
                    if (oOption != null)
                    {
                        // Reset zoom is offered in the menu only when the toolstrip and its reset
                        // button are hidden.
                        oOption.Visible = !ToolstripVisible;
                    }

                    // The menu opens 25 pixels below the click, converted from this control's
                    // coordinates into the top-level control's client coordinates.
                    m_oRecentAxisMenuLocation = this.TopLevelControl.PointToClient(this.PointToScreen(new Point(e.X, e.Y + 25)));
                    //Popup on co-ordinates of Control in the form (5,5) is relative to control area
                    m_oYAxisRightMouseMenu.Show(this.TopLevelControl, m_oRecentAxisMenuLocation);
                }
            }
        }


        private void HandleXAxisMouseRightClick(PlotXAxis oAxis, MouseEventArgs e)
        {
            if (m_oXAxisRightMouseMenu != null)
            {
                XAxisInfo oAxisHit = null;

                // Finds the model's info for the clicked axis; when none matches, the menu Tag is
                // set to null.
                foreach (var oInfo in m_oPlotModel.XAxesInfos)
                {
                    if (oInfo.XAxis == oAxis)
                    {
                        oAxisHit = oInfo;
                        break;
                    }
                }

                m_oXAxisRightMouseMenu.ParentBarItem.Tag = oAxisHit;
                m_oRecentAxisMenuLocation = this.TopLevelControl.PointToClient(this.PointToScreen(new Point(e.X, e.Y + 25)));
                //Popup on co-ordinates of Control in the form (5,5) is relative to control area
                m_oXAxisRightMouseMenu.Show(this.TopLevelControl, m_oRecentAxisMenuLocation);
            }
        }

        public PlotModel CreateNewPlotModel(IOverlayChangeListener oOverlayChangeListener)
        {
            // Clears everything, including x-axes, legend and highlights, before the new model
            // replaces the old one; cursors and readouts are then reset to match.
            ClearPlot(false, false, false);
            m_oPlotModel = new PlotModel(this, oOverlayChangeListener);

            m_oDataCursorMgr?.ResetCursors();
            m_oCursorReadouts?.Reset();

            return m_oPlotModel;
        }

        /// <summary>Main way to initialize this signal control. This will init our own stuff, and 
        /// also initialize any child controls. Child objects need the parent form to do certain things, 
        /// and they don't have a parent form until after constructors execute.</summary>
        /// <param name="oOwner">The parent form</param>
        public void InitializeSignalComponent(Form oOwner)
        {
            // Each convenience overload creates or receives a cursor manager and ends in
            // InitializeSignalComponent(Form, DataCursorMgr).
            DataCursorMgr oDC = new DataCursorMgr(this);
            InitializeSignalComponent(oOwner, oDC);
        }

        public void InitializeSignalComponent(Form oOwner, bool bEnableAllFeatures)
        {
            DataCursorMgr oDC = new DataCursorMgr(this);
            InitializeSignalComponent(oOwner, oDC, bEnableAllFeatures);
        }

        public void InitializeSignalComponent(Form oOwner, DataCursorMgr oCursorMgr, bool bEnableAllFeatures)
        {
            // Set before the inner overload runs, because CreateChildForms reads it to decide
            // whether to create the readouts form.
            EnableAllFeatures = bEnableAllFeatures;
            InitializeSignalComponent(oOwner, oCursorMgr);
        }

        public void InitializeSignalComponent(Form oOwner, DataCursorMgr oCursorMgr)
        {
            m_oDataCursorMgr = oCursorMgr;

            // Note: the DataCursorMgr object is supplied by the caller; the child forms are created here
            m_oDataCursorMgr.VisibleChanged += new EventHandler(m_oDataCursorMgr_VisibleChanged);

            // Child forms need the owner form, which exists only after constructors have run.
            CreateChildForms(oOwner);

            ((PlotFill)plot1.DataViews[0].FillInside).Brush.SolidColor = PlotModel.PlotPreferences.PlotBackColor;
            plot1.DefaultGridLineColor = PlotModel.PlotPreferences.PlotGridColor;
            m_bShowPlotGridLines = PlotModel.PlotPreferences.ShowPlotGridLines;

            // The legend starts checked and cursors and readouts unchecked;
            // UpdateChildFormsVisibility turns these states into visible forms.
            tsBtnLegend.Checked = true;
            tsBtnCursors.Checked = false;
            tsBtnReadouts.Checked = false;

            // The legend is moved to its home location again the next time it is shown.
            m_bLegendWasHomed = false;
        }

        public void ClearAll()
        {
            ClearPlot(false, false, false);

            if (PlotModel != null)
            {
                foreach (var oRegion in PlotModel.Regions)
                {
                    foreach (var oSignal in oRegion.SignalInfos)
                    {
                        // Signals give up their colorizable sources before the model is cleared
                        // and torn down.
                        oSignal.ColorizableSource = null;
                    }

                    oRegion.SignalInfos.Clear();
                }

                PlotModel.Clear();
                PlotModel.Teardown();
                PlotModel = null;
            }
        }

        protected virtual void Teardown()
        {
            // ClearAll runs first while plot1, the legend and the handlers are still attached; the
            // steps below then detach what the constructor, AddXAxisToPlot and CreateChildForms
            // attached.
            ClearAll();

            // Removing a new delegate works because delegates compare equal when target and method
            // match.
            cmbTimebase.SelectedIndexChanged -= new EventHandler(cmbTimebase_SelectedIndexChanged);

            plot1.XAxes.ObjectAdded -= new AddRemoveObjectEventHandler(XAxes_ObjectAdded);
            plot1.XAxes.ObjectRemoved -= new AddRemoveObjectEventHandler(XAxes_ObjectRemoved);

            plot1.DataViews[0].BeforeZoomBox -= plot1_BeforeZoomBox;
            plot1.MouseUp -= plot1_MouseUp;
            plot1.MouseMove -= plot1_MouseMove;
            plot1.MouseDown -= plot1_MouseDown;
            plot1.KeyPress -= plot1_KeyPress;
            plot1.GotFocus -= plot1_GotFocus;
            plot1.LostFocus -= plot1_LostFocus;

            plot1.PrintAdapter.PrintBefore -= PrintAdapter_PrintBefore;
            plot1.PrintAdapter.PrintAfter -= PrintAdapter_PrintAfter;
            plot1.PrintAdapter.PrintPage -= PrintAdapter_PrintPage;

            plot1.ToolBarAdapter.SaveDialogSetup -= toolBarAdapter_SaveDialogSetup;

            miCopyPictureToolStrip.Click -= new EventHandler(miCopyPictureToolStrip_Click);
            miCopyDataToolStrip.Click -= new EventHandler(miCopyDataToolStrip_Click);

            // Clears every toolstrip item, including items added through AddToolStripItem.
            toolStrip1.Items.Clear();
            toolStrip1.ItemClicked -= new ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);

            if (m_oYAxisRightMouseMenu != null)
            {
                m_oYAxisRightMouseMenu.BeforePopup -= new Syncfusion.Windows.Forms.CancelMouseEventHandler(yAxisRightMouseMenu_BeforePopup);
                m_oYAxisRightMouseMenu.Dispose();
                m_oYAxisRightMouseMenu = null;
            }

            // Remove all XAxes 
            while (plot1.XAxes.Count > 0)
            {
                // Axes are removed from the front one at a time so each one's ScaleRange handler
                // is detached before the axis leaves the plot.
                PlotXAxis xAxis = plot1.XAxes[0];
                xAxis.ScaleRange.PropertyChanged -= new PropertyChangeEventHandler(xAxis_ScaleRangePropertyChanged);
                plot1.XAxes.Remove(xAxis);
            }

            if (m_oLegendForm != null)
            {
                m_oLegendForm.VisibleChanged -= new EventHandler(plotLegend_VisibleChanged);
                m_oLegendForm.Dispose();
                m_oLegendForm = null;
            }

            if (m_oCursorReadouts != null)
            {
                m_oCursorReadouts.VisibleChanged -= new EventHandler(m_oCursorReadouts_VisibleChanged);
                m_oCursorReadouts.Dispose();
                m_oCursorReadouts = null;
            }

            if (DataCursorMgr != null)
            {
                m_oDataCursorMgr.VisibleChanged -= new EventHandler(m_oDataCursorMgr_VisibleChanged);

                if (DataCursorMgr.DataCursors != null)
                {
                    // Cursors are removed from index 0 until the list is empty, before the manager
                    // is torn down.
                    while (DataCursorMgr.DataCursors.Count > 0)
                    {
                        DataCursorMgr.RemoveCursorAt(0);
                    }
                }

                DataCursorMgr.Teardown();
                m_oDataCursorMgr = null;
            }
        }

        public void ClearData()
        {
            // Clears only the data points; channels, axes and labels stay, while highlight clones
            // are removed.
            plot1.BeginUpdate();
            plot1.ClearAllData();
            plot1.EndUpdate();
            ClearAllHighlights();
        }

        /// <summary>
        /// Clears data, channels, y-axes, labels and annotations from the plot.
        /// Pass true in bRetainXAxes to keep the x-axes, bRetainLegend to keep the legend
        /// and bRetainHighlights to keep highlighted signals.
        /// </summary>
        public void ClearPlot(bool bRetainXAxes, bool bRetainLegend, bool bRetainHighlights)
        {
            // Protected elements are removed in this overload.
            ClearPlot(bRetainXAxes, bRetainLegend, bRetainHighlights, false);
        }

        public void ClearPlot(bool bRetainXAxes, bool bRetainLegend, bool bRetainHighlights, bool bRetainProtectedElements)
        {
            plot1.BeginUpdate();

            if (!bRetainHighlights)
            {
                // Highlight clones are removed here when not retained; otherwise their channels
                // still go with the Clear below but stay in the dictionary for RebuildHighlights.
                ClearAllHighlights();
            }

            //
            // Clear data
            //
            plot1.ClearAllData();

            plot1.Channels.Clear();
            plot1.YAxes.Clear();

            //
            // Clear labels: Keep the title.
            //
            for (var ix = plot1.Labels.Count - 1; ix >= 0; ix--)
            {
                // Walks backwards so RemoveAt does not shift labels that have not been visited
                // yet. The title always stays, and protected names stay only when asked.
                var oLabel = plot1.Labels[ix];

                if (oLabel != m_oPlotTitle && (!bRetainProtectedElements || !m_cProtectedElementNames.Contains(oLabel.Name)))
                {
                    plot1.Labels.RemoveAt(ix);
                }
            }

            //
            // Clear annotations: Keep the cursor info
            //
            for (var ix = plot1.Annotations.Count - 1; ix >= 0; ix--)
            {
                var oAnnotation = plot1.Annotations[ix];

                // The selected-cursor marker annotation always stays, so the cursor survives
                // rebuilds.
                if (oAnnotation.Name != DataCursorMgr.SELECTED_MARKER_NAME && (!bRetainProtectedElements || !m_cProtectedElementNames.Contains(oAnnotation.Name)))
                {
                    plot1.Annotations.RemoveAt(ix);
                }
            }

            //
            // Clear Axes
            //
            if (!bRetainXAxes)
            {
                plot1.XAxes.Clear();
            }

            if (!bRetainLegend)
            {
                if (m_oLegendForm != null)
                {
                    // The legend form is emptied and hidden with visibility events suppressed, so
                    // tsBtnLegend keeps its state.
                    m_oLegendForm.Clear();
                    m_bIgnoreVisibilityEvents = true;
                    m_oLegendForm.Visible = false;
                    m_bIgnoreVisibilityEvents = false;
                }
            }

            // The toolstrip stays disabled until a Data rebuild refills the plot and enables it
            // again.
            toolStrip1.Enabled = false;

            // A count of zero also hides the sample-count label.
            SetSampleCount(0);

            plot1.EndUpdate();

            plot1.Refresh();
        }

        public void RebuildPlotTimebase(EDisplayUnitsTime eTimeUnits)
        {
            // Apply the new time units
            PlotModel.PlotPreferences.UnitsTime = eTimeUnits;
            // The preference is written even when no model exists, so the next model picks up the
            // new units.
            if (m_oPlotModel == null)
                return;

            this.plot1.BeginUpdate();

            // Ratio of the new to the old sample width in display units. Example: with an old
            // width of 0.001 and a new width of 1, the ratio is 1000, so an axis with Min 0.5 and
            // Span 2 becomes Min 500 and Span 2000.
            var dfTimebaseReferenceRatio = m_oPlotModel.SampleWidthInTimeDisplayUnits / m_dfPreviousSampleWidthInTimeDisplayUnits;

            //
            // Rescale Min+Span
            // 
            m_bIgnoreAxisMinChangeEvents = true;
            // Axis moves and readout cursor moves are muted while every axis is rescaled, so no
            // reload or readout update sees a half-converted state.
            if (m_oCursorReadouts != null)
            {
                m_oCursorReadouts.IgnoreCursorMove = true;
            }

            foreach (var oX in m_oPlotModel.XAxesInfos)
            {
                var oXAxis = oX.XAxis;
                oXAxis.Min = oXAxis.Min * dfTimebaseReferenceRatio;
                oXAxis.Span = oXAxis.Span * dfTimebaseReferenceRatio;

                //
                // Override title for time-based axes
                //
                if (oX.IsTimeSamples)
                {
                    // Only axes based on time samples get a new title with the new units symbol.
                    oX.XAxis.Title.Text = SR.XAxisDescription(PlotModel.PlotPreferences.CurrentTimeUnitsSymbol(m_oPlotModel.CyclesReferenceFrequency));
                }
            }

            m_bIgnoreAxisMinChangeEvents = false;
            if (m_oCursorReadouts != null)
            {
                m_oCursorReadouts.IgnoreCursorMove = false;
            }


            //
            // Rescale Xvalues
            //
            foreach (var oRegion in PlotModel.Regions)
            {
                foreach (var oSignalInfo in oRegion.SignalInfos)
                {
                    // Every signal is replotted in the new units, including those in hidden
                    // regions, unlike RebuildChannelData.
                    oRegion.SetPlotChannelData(oSignalInfo);
                }
            }

            // Record current timebase globally
            m_dfPreviousSampleWidthInTimeDisplayUnits = m_oPlotModel.SampleWidthInTimeDisplayUnits;

            this.plot1.EndUpdate();

            //
            // Rescale markers.
            //
            m_oDataCursorMgr.RescaleAllCursorPositions(dfTimebaseReferenceRatio);
            // Cursors and readouts are rescaled by the same ratio as the axes, so they stay on the
            // same samples.
            m_oCursorReadouts?.UpdateCursorReadoutTimebase(m_oDataCursorMgr.DataCursors);

            //
            // Rescale the state change region annotations.
            //
            foreach (PlotAnnotationBase oAnnotation in plot1.Annotations)
            {
                // State-change labels are found by their name prefix, and their X positions are
                // scaled like the axes.
                if (oAnnotation.Name.StartsWith(PlotRegionState.STATE_LABEL_NAME_PREFIX))
                {
                    oAnnotation.X *= dfTimebaseReferenceRatio;
                }
            }
        }

        public void AddRebuildHints(params ERebuildHints[] aeHints)
        {
            foreach (var eHint in aeHints)
            {
                // Flags only accumulate here; nothing is redrawn until a RebuildPlot or
                // BasicRebuildPlot runs.
                m_eRebuildHints |= eHint;
            }
        }

        public void RebuildPlot(params ERebuildHints[] aeHints)
        {
            foreach (var eHint in aeHints)
            {
                m_eRebuildHints |= eHint;
            }

            BasicRebuildPlot();
        }

        public void RebuildPlot()
        {
            BasicRebuildPlot();
        }

        /// <summary>
        /// Marked Obsolete with error set to true, so any call fails to compile; these overloads
        /// only show how the old booleans map onto hints.
        /// </summary>
        [Obsolete("use parameterless version plus hints", true)]
        public void RebuildPlot(Boolean bRescaleXAxes)
        {
            if (bRescaleXAxes)
            {
                m_eRebuildHints |= ERebuildHints.XScaling;
            }

            m_eRebuildHints |= ERebuildHints.Data | ERebuildHints.YScaling | ERebuildHints.Legend;

            BasicRebuildPlot();
        }

        [Obsolete("use parameterless version plus hints", true)]
        public void RebuildPlot(Boolean bRescaleXAxes, Boolean bRescaleYAxes)
        {
            if (m_oPlotModel == null)
            {
                return;
            }

            if (bRescaleXAxes)
            {
                m_eRebuildHints |= ERebuildHints.XScaling;
            }
            if (bRescaleYAxes)
            {
                m_eRebuildHints |= ERebuildHints.YScaling;
            }

            m_eRebuildHints |= ERebuildHints.Data | ERebuildHints.Legend;

            BasicRebuildPlot();
        }

        public void RemovePlotRegion(PlotRegionBase oPR)
        {
            this.m_oPlotModel.Regions.Remove(oPR);
        }

        public void InsertPlotRegion(Int32 ixRegion, PlotRegionBase oPR)
        {
            this.m_oPlotModel.Regions.Insert(ixRegion, oPR);
        }

        public void MovePlotRegionTo(PlotRegionBase oPR, Int32 ixRegion)
        {
            // Moving a region to its current index does nothing. Any other move rebuilds data and
            // legend so plot and legend follow the new order.
            if (m_oPlotModel.Regions.IndexOf(oPR) == ixRegion)
            {
                return;
            }
            m_oPlotModel.Regions.Remove(oPR);
            m_oPlotModel.Regions.Insert(ixRegion, oPR);

            this.RebuildPlot(ERebuildHints.Data, ERebuildHints.Legend);
        }

        public void SignalVisibilityChanged(object oSignalInfo)
        {
            // Accept generic to avoid referencing different plot models from this SignalControl object.
            // Do not rescale the plot region for this single signal visibility change; it is confusing.
            if (m_oCursorReadouts != null)
            {
                // Takes an object so callers need no typed model reference here; it must be a
                // SignalInfo, or the cast throws. No rescale happens for a single signal.
                m_oCursorReadouts.SignalVisibilityChanged((SignalInfo)oSignalInfo);
            }

            NotifyTraceVisibilityChanged();
        }

        public void SetRegionVisible(PlotRegionBase oRegion, bool bShow)
        {
            // Visibility changes only the vertical layout of the regions; no full rebuild is run.
            oRegion.SetRegionVisible(bShow);

            // Only update legend widgets for visible data
            m_oCursorReadouts?.SignalVisibilityChanged(oRegion);

            NotifyTraceVisibilityChanged();

            LayoutPlotRegions();
        }

        /// <summary>
        /// Handler to separate notification of Time/Fault trace visibility when changing multiple plot regions
        /// </summary>
        public void NotifyTraceVisibilityChanged()
        {
            if (TraceVisibilityChanged != null)
            {
                TraceVisibilityChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Required because we cannot add controls to the ToolStrip until it's been handle (i.e., the widget has been  
        /// loaded, and the handle is valid).
        /// </summary>
        public void AddToolStripItem(ToolStripItem oItem, bool bAddSeparator)
        {
            if (m_bIsLoaded)
            {
                // Before OnLoad the item is queued and added later in arrival order, with its
                // separator if requested.
                BasicAddToolStripItem(oItem, bAddSeparator);
            }
            else
            {
                m_cToolStripAddIns.Add(new ToolStripItemHolder(oItem, bAddSeparator));
            }
        }

        public void SetLineThickness(Int32 iThickness)
        {
            foreach (PlotChannelBase oPlotChannel in plot1.Channels)
            {
                // Only channel types that GetChannelTrace knows are changed; others are skipped.
                var oTrace = GetChannelTrace(oPlotChannel);

                if (oTrace != null)
                {
                    oTrace.Thickness = iThickness;
                }
            }
        }

        public void SetMarkerSize(Int32 iThickness)
        {
            foreach (PlotChannelBase oPlotChannel in plot1.Channels)
            {
                // Only channel types that GetChannelMarkers knows are resized.
                var oMarker = GetChannelMarkers(oPlotChannel);

                if (oMarker != null)
                {
                    oMarker.Size = iThickness;
                }
            }
        }

        /// <summary>
        /// Adds a thick yellow clone on layer 1 that shares the original's data for the first
        /// cloneable signal bound to this domain channel. Dictionary.Add throws if the channel is already
        /// highlighted, so highlights are cleared before repeating.
        /// </summary>
        public void HighlightSignal(IColorizable oDomainChannel)
        {
            // Only the first matching signal whose channel can be cloned is highlighted. XY trace
            // channels and unknown types yield no clone, so they get no highlight.
            foreach (var oSignal in m_oPlotModel.Signals)
            {
                if (ReferenceEquals(oSignal.ColorizableSource, oDomainChannel))
                {
                    var oBase = oSignal.PlotChannel;
                    var oClone = CloneChannel(oBase);

                    if (oClone != null)
                    {
                        oClone.ShareDataCollection(oBase.DataCollection);
                        oClone.Color = Color.Yellow;
                        oClone.XAxisName = oBase.XAxisName;
                        oClone.YAxisName = oBase.YAxisName;
                        oClone.Layer = 1;
                        // The clone is one of the types GetChannelTrace handles, so its trace
                        // exists here.
                        GetChannelTrace(oClone).Thickness = 10;
                        plot1.Channels.Add(oClone);
                        m_cHighlightedSignals.Add(oDomainChannel, oClone);
                        break;
                    }
                }
            }
        }

        public void ClearHighlight(IColorizable oSignal)
        {
            // Unknown or already cleared channels are ignored.
            if (m_cHighlightedSignals.ContainsKey(oSignal))
            {
                plot1.Channels.Remove(m_cHighlightedSignals[oSignal]);
                m_cHighlightedSignals.Remove(oSignal);
            }
        }

        public void ClearAllHighlights()
        {
            // Removes every clone from the plot, then forgets them so RebuildHighlights adds none
            // back.
            foreach (var oPlotChannel in m_cHighlightedSignals.Values)
            {
                plot1.Channels.Remove(oPlotChannel);
            }

            m_cHighlightedSignals.Clear();
        }

        public void UpdateOrigins()
        {
            if (m_oPlotModel != null)
            {
                foreach (var oRegion in m_oPlotModel.Regions)
                {
                    oRegion.SetOriginVisibility();
                }
            }
        }

        public void UpdateForceYAxisZero()
        {
            if (m_oPlotModel != null)
            {
                foreach (var oRegion in m_oPlotModel.Regions)
                {
                    // Only analog regions take part in the force-zero-scaling preference.
                    if (oRegion is PlotRegionAnalog)
                    {
                        oRegion.RescaleYAxis();
                    }
                }
            }
        }

        public void UpdateRegionUnits(ERegion eRegion)
        {
            if (m_oPlotModel != null)
            {
                foreach (PlotRegionBase oRegion in m_oPlotModel.Regions)
                {
                    // Only regions of the given type reload their display units.
                    if (oRegion.RegionType == eRegion)
                    {
                        oRegion.UpdateRegionUnits();
                    }
                }
            }

        }

        /*
		 * Three zoom flavors implemented.
		 *  + FullScale fits all x-axes to their data and synchronizes them.
		 *  + In and Out assume synchronized axes and keep the zoomed range within the data extremes.
		 *      - Out doubles the visible span.
		 *      - In halves the visible span about its center.
		 */
        public void ZoomXAxes(EZoom eZoom)
        {
            //
            // Zoom factors for 'All', 'In', and 'Out'. This setting defines plot's response to Zoom In and Zoom Out actions.
            //
            if (eZoom == EZoom.FullScale)
            {
                // FullScale fits and syncs the axes in SynchronizeAllXAxes; the channel data is
                // still rebuilt below.
                SynchronizeAllXAxes();
            }
            else
            {
                // Fractions of the current view, read as 0 = left edge and 1 = right edge. For an
                // axis from 0 to 10, Out asks for -5 to 15 (twice the span) and In for 2.5 to 7.5
                // (half the span, same center).
                var dfInnerStart = (eZoom == EZoom.Out) ? -0.5 : +0.25;
                var dfInnerRight = (eZoom == EZoom.Out) ? +1.5 : +0.75;

                //
                // Work on synchronized range across all xAxes and xAxisInfos
                //
                var dfMinAll = double.PositiveInfinity;
                // The union of every axis info's data extent, which bounds the zoomed range.
                var dfMaxAll = double.NegativeInfinity;
                foreach (var oXAxisInfo in m_oPlotModel.XAxesInfos)
                {
                    if (oXAxisInfo.MinX < dfMinAll)
                    {
                        dfMinAll = oXAxisInfo.MinX;
                    }
                    if (oXAxisInfo.MaxX > dfMaxAll)
                    {
                        dfMaxAll = oXAxisInfo.MaxX;
                    }
                }

                //
                // Calculate zoomed dimensions
                //
                var dfMinZoom = double.NegativeInfinity;
                var dfMaxZoom = double.PositiveInfinity;

                // Across all axes the new window is narrowed to the largest left edge and smallest
                // right edge.
                foreach (var oXAxisInfo in m_oPlotModel.XAxesInfos)
                {
                    var dfMinZ = oXAxisInfo.XAxis.PercentToValue(dfInnerStart);
                    var dfMaxZ = oXAxisInfo.XAxis.PercentToValue(dfInnerRight);
                    if (dfMinZ > dfMinZoom) { dfMinZoom = dfMinZ; }
                    if (dfMaxZ < dfMaxZoom) { dfMaxZoom = dfMaxZ; }
                }

                //
                // Shift zoomed dimensions, if necessary
                //
                var dfShiftRight = System.Math.Max(0, dfMinAll - dfMinZoom);
                var dfShiftLeft = System.Math.Min(0, dfMaxAll - dfMaxZoom);

                //
                // Update Axis properties
                //
                foreach (var oXAxisInfo in m_oPlotModel.XAxesInfos)
                {
                    var dfMinZ = oXAxisInfo.XAxis.PercentToValue(dfInnerStart) + dfShiftRight;
                    var dfMaxZ = oXAxisInfo.XAxis.PercentToValue(dfInnerRight) + dfShiftLeft;

                    // Span is set before Min; every axis gets the same clipped edges in its own
                    // values.
                    oXAxisInfo.XAxis.Span = dfMaxZ - dfMinZ;
                    oXAxisInfo.XAxis.Min = dfMinZ;
                }
            }

            // Data is reloaded for the new range, with Min-change events not suppressed.
            RebuildChannelData();
        }

        /*
		 * Zooms every region's y-axis about its center by the same factors as ZoomXAxes(),
		 * limited to the data range of all signals. FullScale leaves the y-axes unchanged.
		 */
        public void ZoomYAxes(EZoom eZoom)
        {
            //
            // Get DataMin and DataMax of all channels
            //
            var dfYAxisMinAll = double.PositiveInfinity;
            var dfYAxisMaxAll = double.NegativeInfinity;

            // One y-range over every signal of every region; each axis below is clipped to this
            // shared range.
            foreach (var oSigInfo in m_oPlotModel.Signals)
            {
                if (oSigInfo.PlotDataMin < dfYAxisMinAll)
                {
                    dfYAxisMinAll = oSigInfo.PlotDataMin;
                }

                if (oSigInfo.PlotDataMax > dfYAxisMaxAll)
                {
                    dfYAxisMaxAll = oSigInfo.PlotDataMax;
                }
            }


            // FullScale leaves the y-axes as they are.
            if (eZoom != EZoom.FullScale)
            {
                //
                // Zoom factors for 'In' and 'Out'. This setting defines plot's response to Zoom In and Zoom Out actions.
                //
                var dfInnerStart = (eZoom == EZoom.Out) ? -0.5 : +0.25;
                var dfInnerRight = (eZoom == EZoom.Out) ? +1.5 : +0.75;

                foreach (var oChannel in m_oPlotModel.Regions)
                {
                    var oPlotYAxis = oChannel.YAxis;
                    // Each region's axis zooms about its center by the same fractions as the x
                    // zoom, then is clipped. Example: axis -10..10 with data -4..6 zooms In to
                    // -5..5 and is clipped to -4..5.
                    var dfMin = System.Math.Max(oPlotYAxis.PercentToValue(dfInnerStart), dfYAxisMinAll);
                    var dfMax = System.Math.Min(oPlotYAxis.PercentToValue(dfInnerRight), dfYAxisMaxAll);

                    oPlotYAxis.Span = dfMax - dfMin;
                    oPlotYAxis.Min = dfMin;
                }
            }

        }

        public void RebuildStateChannel(SignalInfoState oStateSignalInfo)
        {
            ((PlotRegionState)(oStateSignalInfo.PlotRegion)).RebuildStateMarkers(this, oStateSignalInfo);
        }

        public void HandlePreferenceChangeCommonYScalingVoltages()
        {
            if (PlotModel != null && PlotModel.PlotPreferences.UseCommonVoltageScaling)
            {
                foreach (var oRegion in PlotModel.Regions)
                {
                    if (oRegion.IsVoltageSignals)
                    {
                        // Clears both scale overrides so the next y rescale applies common voltage
                        // scaling; nothing is redrawn here.
                        oRegion.ForceAutoYScale = oRegion.UseManualYScale = false;
                    }
                }
            }
        }

        public void HandlePreferenceChangeCommonYScalingCurrents()
        {
            if (PlotModel != null && PlotModel.PlotPreferences.UseCommonCurrentScaling)
            {
                foreach (var oRegion in PlotModel.Regions)
                {
                    if (oRegion.IsCurrentSignals)
                    {
                        // Same as for voltages, for current regions when common current scaling is
                        // on.
                        oRegion.ForceAutoYScale = oRegion.UseManualYScale = false;
                    }
                }
            }
        }

        public void AutoScaleXAxis(XAxisInfo oAxisInfo)
        {
            if (oAxisInfo?.XAxis == null)
            {
                return;
            }

            // With no visible signals, the first overlay's axis is used instead; with no overlays,
            // the axis falls back to Min 0 and Span 1.
            if (!m_oPlotModel.HasVisibleSignals)
            {
                if (m_oPlotModel.Overlays != null && m_oPlotModel.Overlays.Count > 0)
                {
                    oAxisInfo = m_oPlotModel.Overlays[0].XAxisInfo;

                    if (oAxisInfo?.XAxis == null)
                    {
                        return;
                    }
                }
                else
                {
                    oAxisInfo.XAxis.Min = 0.0;
                    oAxisInfo.XAxis.Span = 1.0;
                    return;
                }
            }

            // Time axes are kept at least one sample wide. Example: a single sample at 3 with
            // width 0.5 gives Min 3 and Span 0.5 instead of 0.
            var dfExtent = oAxisInfo.IsTimeSamples ? m_oPlotModel.SampleWidthInTimeDisplayUnits : 0.0;

            oAxisInfo.XAxis.Min = oAxisInfo.MinX;
            oAxisInfo.XAxis.Span = System.Math.Max(oAxisInfo.MaxX - oAxisInfo.MinX, dfExtent);
            // Records the width that the next RebuildPlotTimebase uses as its baseline.
            m_dfPreviousSampleWidthInTimeDisplayUnits = m_oPlotModel.SampleWidthInTimeDisplayUnits;
        }

        /// <summary>
        /// Required to answer the question "who triggered the ScalePropertyChanged event?"
        /// </summary>
        private XAxisInfo GetAxisInfoForScaleRange(ScaleRange oRange)
        {
            // Linear search over the model's axis infos; returns null when the range belongs to
            // none of them.
            foreach (var oInfo in PlotModel.XAxesInfos)
            {
                if (oRange == oInfo.XAxis.ScaleRange)
                {
                    return oInfo;
                }
            }
            return null;
        }

        /*
		 * The plot can host multiple x-axes. Each new x-axis needs to be added through this function.
		 */
        internal void AddXAxisToPlot(XAxisInfo oAxisInfo)
        {
            //
            // Add the axis info's x-axis to the plot
            //
            var oNewXAxis = oAxisInfo.XAxis;

            // Every x-axis must come through here so its ScaleRange changes reach
            // xAxis_ScaleRangePropertyChanged for syncing and scrolling.
            plot1.XAxes.Add(oNewXAxis);

            oNewXAxis.ScaleRange.PropertyChanged += new PropertyChangeEventHandler(xAxis_ScaleRangePropertyChanged);

            //
            // Make sure the new axis has the same limits as others.
            //
            if (plot1.XAxes.Count > 1)
            {
                // A new axis starts with the same limits as the first axis, so all axes begin in
                // step.
                oAxisInfo.XAxis.Min = plot1.XAxes[0].Min;
                oAxisInfo.XAxis.Span = plot1.XAxes[0].Span;
            }
        }

        /// <summary>
        /// Removes the scale-range change handler from the axis
        /// </summary>
        internal void TeardownXAxisFromPlot(XAxisInfo oAxisInfo)
        {
            // Counterpart of AddXAxisToPlot; it only detaches the handler and leaves the axis on
            // the plot.
            oAxisInfo.XAxis.ScaleRange.PropertyChanged -= new PropertyChangeEventHandler(xAxis_ScaleRangePropertyChanged);
        }

        #endregion

        #region Private Methods
        private void BuildLegend()
        {
            // The legend is rebuilt from scratch: one trace group per region, in region order,
            // with one item per signal.
            m_oLegendForm.Clear();

            //
            // Loop through each plot-region and build one legend group from there
            //
            foreach (PlotRegionBase oRegion in m_oPlotModel.Regions)
            {
                var oLegendGroup = new TraceGroup(m_oLegendForm, oRegion);

                oRegion.LegendGroup = oLegendGroup;

                m_oLegendForm.AddTraceGroup(oLegendGroup);

                // @note - important to apply visible state here to disable rubber stamping of true on groups
                oLegendGroup.GroupVisible = oRegion.IsRegionVisible;

                //
                // Loop through all signals of the plot-region and add to group
                //
                foreach (SignalInfo oSignalInfo in oRegion.SignalInfos)
                {
                    // Add new legend elements
                    var oTrace = new TraceItem(oLegendGroup, oSignalInfo);
                    // Each TraceItem is built from its SignalInfo and added to that region's
                    // group.
                    oLegendGroup.AddTraceItem(oTrace);
                }

                // Exceptions from ZoomToFitInView are caught and ignored so one region cannot stop
                // the legend build.
                try
                {
                    // @note - Reset affects the underlying plot range, so we should question
                    // whether non-visible regions should be rescaled, and how it complicates
                    // the code layering (Reset = rescale axis + visibility, Rescale = ...)
                    if (oRegion.YAxis.Tracking.Enabled)
                    {
                        oRegion.YAxis.Tracking.ZoomToFitInView();
                    }
                }
                catch
                {
                    // Swallow plot object bug
                }

            }

            // Add overlay legend items
            if (m_oPlotModel.IsOverlayModel)
            {
                // Overlay models add a file group with one entry per overlay.
                var oFileGroup = new FileGroup(m_oLegendForm);

                m_oLegendForm.AddFileGroup(oFileGroup);

                if (m_oPlotModel.Overlays != null)
                {
                    foreach (OverlayInfo oOverlayInfo in m_oPlotModel.Overlays)
                    {
                        oFileGroup.AddFileItem(this, oOverlayInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Re-adds the highlight channels to the plot after it has been rebuilt.
        /// </summary>
        private void RebuildHighlights()
        {
            // Slow but effective
            foreach (var oPlotChannelClone in m_cHighlightedSignals.Values)
            {
                // Adds every stored clone back; callers use it after plot1.Channels has been
                // emptied.
                plot1.Channels.Add(oPlotChannelClone);
            }
        }

        [Obsolete("Use parameterless version plus hints", false)]
        private void BasicRebuildPlot(bool bReplotData, bool bRescaleXAxes, bool bRescaleYAxes, bool bRebuildLegend)
        {
            if (bReplotData)
            {
                // Maps the old boolean arguments onto hint flags; marked Obsolete without the
                // error flag, so calls only warn.
                m_eRebuildHints |= ERebuildHints.Data;
            }

            if (bRescaleXAxes)
            {
                m_eRebuildHints |= ERebuildHints.XScaling;
            }

            if (bRescaleYAxes)
            {
                m_eRebuildHints |= ERebuildHints.YScaling;
            }

            if (bRebuildLegend)
            {
                m_eRebuildHints |= ERebuildHints.Legend;
            }

            BasicRebuildPlot();
        }

        private void BasicRebuildPlot()
        {
            // Without a model there is nothing to rebuild, and pending hints stay queued.
            if (m_oPlotModel == null)
                return;

            // The caller's cursor is saved and put back at the end.
            var oCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor; // set wait here
            var oPlotPreferences = PlotModel.PlotPreferences;

            plot1.BeginUpdate();

            /////////////////////////////////////////////////////////////////
            //                                                             //
            //                    Begin Plot Rebuild                       //
            //                                                             //
            /////////////////////////////////////////////////////////////////

            if (RebuildHintsInclude(ERebuildHints.XScaling | ERebuildHints.Layout))
            {
                // Both x rescaling and a layout change refit all x-axes before data is loaded for
                // their ranges.
                SynchronizeAllXAxes();
            }

            if (RebuildHintsInclude(ERebuildHints.Data))
            {
                // A data rebuild keeps x-axes, legend, highlights and protected elements, refills
                // channels for the current ranges and enables the toolstrip again.
                ClearPlot(true, true, true, true);
                RebuildChannelData();
                toolStrip1.Enabled = true;
            }

            // Redo all XAxes settings
            if (RebuildHintsInclude(ERebuildHints.TimeUnits))
            {
                // Converts axes, data, cursors and annotations when the time units change.
                RebuildPlotTimebase(oPlotPreferences.UnitsTime);
            }

            if (RebuildHintsInclude(ERebuildHints.BGColor))
            {
                PlotBackColor = oPlotPreferences.PlotBackColor;
            }

            if (RebuildHintsInclude(ERebuildHints.GridLines | ERebuildHints.Lines))
            {
                //
                // Rebuild plot grid lines - conditional on global settings
                //
                PlotGridColor = oPlotPreferences.PlotGridColor;
                ShowPlotGridLines = oPlotPreferences.ShowPlotGridLines;
            }

            if (RebuildHintsInclude(ERebuildHints.LineThickness | ERebuildHints.Lines))
            {
                SetLineThickness(oPlotPreferences.PlotLineThickness);
            }

            if (RebuildHintsInclude(ERebuildHints.YOrigins))
            {
                //
                // Adjust origin location
                // 
                UpdateOrigins();
            }

            if (RebuildHintsInclude(ERebuildHints.YZero))
            {
                //
                // Force zero scaling
                // 
                UpdateForceYAxisZero();
            }

            if (RebuildHintsInclude(ERebuildHints.UnitsLength))
            {
                //
                // Rebuild regions for length units display preference
                // 
                UpdateRegionUnits(ERegion.LinearMotion);
            }

            if (RebuildHintsInclude(ERebuildHints.UnitsRotation))
            {
                //
                // Rebuild regions for rotation units display preference
                // 
                UpdateRegionUnits(ERegion.AngularMotion);
            }

            if (RebuildHintsInclude(ERebuildHints.UnitsVelocity))
            {
                //
                // Rebuild regions for length/time units display preference
                // 
                UpdateRegionUnits(ERegion.LinearVelocity);
            }

            if (RebuildHintsInclude(ERebuildHints.UnitsAngularVelocity))
            {
                //
                // Rebuild regions for length/time units display preference
                // 
                UpdateRegionUnits(ERegion.AngularVelocity);
            }

            // Layout always runs. It adds each visible region to the plot and sets its vertical
            // slice.
            LayoutPlotRegions();

            // Any of the three y-scaling bits, or Layout, triggers a rescale. This must come after layout so
            // every axis exists and has its x range.
            if (RebuildHintsInclude(ERebuildHints.YScaling | ERebuildHints.YVoltageScaling | ERebuildHints.YCurrentScaling | ERebuildHints.Layout))
            {
                // At this point, everything has an x-range. If the intent is to have an AutoY, then the Y-range will rescale to the x-limits
                RescaleAllYAxes();

            }

            // The DataCursorMgr needs defined axes for its operation, and they must be available to associate with each data cursor as well as triggering any required updates.
            if (plot1.YAxes.Count > 0)
            {
                // The cursor manager is attached to the first y-axis and the model's first x-axis
                // whenever any y-axis exists.
                this.DataCursorMgr.SetYAxis(plot1.YAxes[0]);
                this.DataCursorMgr.SetXAxis(this.PlotModel.XAxesInfos[0].XAxis);
            }

            /////////////////////////////////////////////////////////////////
            //                                                             //
            //                    End Plot Rebuild                         //
            //                                                             //
            /////////////////////////////////////////////////////////////////

            ResetDataViewState();

            if (RebuildHintsInclude(ERebuildHints.Legend))
            {
                // The legend is rebuilt only on a Legend hint, then its layout is adjusted.
                BuildLegend();
                m_oLegendForm.AdjustLayout();
            }

            if (plot1.Visible)
            {
                // Layout is recalculated only while the plot is visible; exceptions from it are
                // ignored.
                try { plot1.ReCalcLayout(); }
                catch { }
            }

            if (RebuildHintsInclude(ERebuildHints.PlotMarkerSize))
            {
                SetMarkerSize(oPlotPreferences.PlotMarkerSize);
            }


            plot1.EndUpdate();

            //
            // Update cursor readouts after we do a general rebuild
            //
            m_oCursorReadouts?.Rebuild();

            //
            // Update Highlighted Signals
            //
            RebuildHighlights();
            // Shows the model's largest sample count under the plot.
            SetSampleCount(m_oPlotModel.MaxSampleCount);

            //
            // Final Setting for Y zero axis scale utlilization by drawing lines on top of the chart.
            //
            UpdateOrigins();
            // Every pending hint is cleared here, including any added while this rebuild ran.
            m_eRebuildHints = ERebuildHints.Empty;

            //
            // Very important last thing we do is to set visibility on child forms
            //
            UpdateChildFormsVisibility();

            // Restore cursor
            this.Cursor = oCursor;
        }

        private bool RebuildHintsInclude(ERebuildHints eHint)
        {
            // True when any bit of eHint is pending. Example: XScaling | Layout is true when only
            // Layout is set.
            return (m_eRebuildHints & eHint) > 0;
        }

        public void RecalcCommonYAxisInfo()
        {
            // Resets the common y limits and lets every region report its range again, without
            // rescaling any axis.
            m_oPlotModel.ResetCommonYAxisInfo();

            foreach (var oRegion in m_oPlotModel.Regions)
            {
                m_oPlotModel.TestCommonYAxisInfo(oRegion);
            }
        }

        private void RescaleAllYAxes()
        {
            // Two passes: every region must be rescaled and tested into the common info before any
            // region is given the common limits.
            m_oPlotModel.ResetCommonYAxisInfo();

            // set the in/out info
            foreach (var oRegion in m_oPlotModel.Regions)
            {
                oRegion.RescaleYAxis();
                m_oPlotModel.TestCommonYAxisInfo(oRegion);
            }

            // Use the common y-axis info to scale common regions
            foreach (var oRegion in m_oPlotModel.Regions)
            {
                m_oPlotModel.ApplyCommonYAxis(oRegion);
            }
        }

        private void RebuildChannelData()
        {
            //
            // See if we should use the new timebase ...
            // 
            foreach (var oX in m_oPlotModel.XAxesInfos)
            {
                // Time-sample axes get their title from the current time units before data is
                // loaded.
                if (oX.IsTimeSamples)
                {
                    oX.XAxis.Title.Text = SR.XAxisDescription(PlotModel.PlotPreferences.CurrentTimeUnitsSymbol(m_oPlotModel.CyclesReferenceFrequency));
                }
            }

            this.Cursor = plot1.Cursor = Cursors.WaitCursor;
            Cursor.Current = Cursors.WaitCursor;

            foreach (var oRegion in m_oPlotModel.Regions)
            {
                foreach (var oSignalInfo in oRegion.SignalInfos)
                {
                    // Hidden regions are skipped, so their channels stay empty until they are
                    // shown and rebuilt.
                    if (oRegion.IsRegionVisible)
                    {
                        oRegion.SetPlotChannelData(oSignalInfo);
                    }
                }
            }



            this.Cursor = plot1.Cursor = Cursors.Default;
            Cursor.Current = Cursors.Default;
        }

        private void SynchronizeAllXAxes()
        {
            // Each axis is autoscaled with Min-change events muted, so no scroll reload runs for
            // the intermediate limits.
            m_bIgnoreAxisMinChangeEvents = true;

            // Takes effect immediately. Fit axes extremes to the min-max, as well as the domain's range
            foreach (PlotXAxis oXAxis in plot1.XAxes)
            {
                AutoScaleXAxis(m_oPlotModel.GetAxisInfo(oXAxis));
            }

            // With several axes every one is set to the union of their extents. Example: 0..10 and
            // 2..15 both become 0..15.
            if (m_oPlotModel.XAxesInfos.Count > 1)
            {
                var dfMax = Double.MinValue;
                var dfMin = Double.MaxValue;
                foreach (var oInfo in m_oPlotModel.XAxesInfos)
                {
                    // Get absolute min and max to force all x-axes to same zoom state
                    dfMin = System.Math.Min(dfMin, oInfo.XAxis.Min);
                    dfMax = System.Math.Max(dfMax, oInfo.XAxis.Max);
                }

                foreach (var oInfo in m_oPlotModel.XAxesInfos)
                {
                    // Force all axes to same zoom state
                    oInfo.XAxis.Min = dfMin;
                    oInfo.XAxis.Span = dfMax - dfMin;
                }
            }

            m_bIgnoreAxisMinChangeEvents = false;
        }

        private void UpdateChildFormsVisibility()
        {
            // The legend shows only while the control is showing, its button is checked and the
            // model has signals; the readouts also need their button checked and the cursors
            // visible.
            bool bShowLegend = m_bIsShowing && tsBtnLegend.Checked && m_oPlotModel != null && m_oPlotModel.HasSignals;
            bool bShowReadouts = m_bIsShowing && tsBtnReadouts.Checked && m_oDataCursorMgr.CursorsVisible;

            // Must do this before setting visibility for the forms as it must be show()ed before it is in view
            if (bShowLegend && !m_bLegendWasHomed)
            {
                // Homing must happen before the form is shown.
                m_oLegendForm.SetHomeLocation();
                m_bLegendWasHomed = true;
            }

            if (bShowReadouts && !m_bReadoutsWasHomed)
            {
                m_oCursorReadouts?.SetHomeLocation();
                m_bReadoutsWasHomed = true;
            }

            // Visibility is applied with events suppressed, so the toolbar buttons are not changed
            // back.
            m_bIgnoreVisibilityEvents = true;
            m_oLegendForm.Visible = bShowLegend;

            if (m_oCursorReadouts != null)
            {
                m_oCursorReadouts.Visible = bShowReadouts;
            }
            m_bIgnoreVisibilityEvents = false;
        }

        private void CreateChildForms(Form oOwner)
        {
            // Each form is created once; repeated calls keep the existing forms. No readouts form
            // is made when EnableAllFeatures is false.
            if (m_oLegendForm == null)
            {
                m_oLegendForm = new LegendForm(oOwner, this, false);
                m_oLegendForm.VisibleChanged += new EventHandler(plotLegend_VisibleChanged);
            }

            if (m_oCursorReadouts == null && EnableAllFeatures)
            {
                m_oCursorReadouts = new CursorReadoutsForm(oOwner, this);
                m_oCursorReadouts.VisibleChanged += new EventHandler(m_oCursorReadouts_VisibleChanged);
            }
        }

        private void LayoutPlotRegions()
        {
            // Visible regions share the height left after gaps and fixed-size parts, in proportion
            // to Weight.
            var icRegions = m_oPlotModel.Regions.Count;

            // The tiny starting weight keeps the division below finite when no region is visible.
            var dfTotalWeight = 0.0000001;
            // One gap for each boundary between regions, counting hidden regions too, plus each
            // visible region's fixed share.
            var dfDropBack = icRegions > 0 ? RAW_PLOT_VGAP * (icRegions - 1) : 0.0;

            // Configure each plot-region, IFF region is visible.
            foreach (var oRegion in m_oPlotModel.Regions)
            {
                if (oRegion.IsRegionVisible)
                {
                    dfTotalWeight += oRegion.Weight;
                    dfDropBack += oRegion.FixedPercentY;
                    // Only visible regions are added to the plot.
                    oRegion.AddRegionToPlot(this);
                }
            }

            //
            // Dock regions bottom-to-top
            // Stretch to use available space after accounting for fixed-size regions.
            //
            var dfPercentTop = 0.0;
            var dfPercentBottom = 0.0;
            // Height per unit of weight. Example: two visible regions with weights 1 and 3 and no
            // fixed part give about 0.25, so they get about 0.25 and 0.75 of the height.
            var dfWeightedLengthRegionHeights = (1.00 - dfDropBack) / dfTotalWeight;
            // Walks from the last region to the first, so the last region docks at start 0 and
            // each earlier one stacks above it with one gap.
            for (var ix = icRegions - 1; ix >= 0; ix--)
            {
                var oRegions = m_oPlotModel.Regions[ix];
                dfPercentBottom = dfPercentTop;

                if (oRegions.IsRegionVisible)
                {
                    dfPercentBottom = dfPercentTop + oRegions.FixedPercentY + (oRegions.Weight * dfWeightedLengthRegionHeights);

                    // Rounding from the gaps can push the last edge past 1, so it is clamped.
                    if (dfPercentBottom > 1.00)
                    {
                        // small changes in gap may cause latent initialization bug, limit still works with this limit
                        dfPercentBottom = 1.00;
                    }

                    oRegions.DockPercentStart = dfPercentTop;
                    oRegions.DockPercentStop = dfPercentBottom;

                    // A hidden region takes no space; the next region starts one gap above this
                    // one.
                    dfPercentTop = dfPercentBottom + RAW_PLOT_VGAP;
                }
            }
        }

        private void ResetDataViewState()
        {
            // Returns the plot from zoom-box mode to select mode and marks the zoom as inactive.
            if (m_eZoomBoxState != EZoomBoxState.Inactive)
            {
                plot1.ToolBarAdapter.DoButtonClickSelect();
                m_eZoomBoxState = EZoomBoxState.Inactive;
            }

            ((PlotDataView)plot1.DataViews[0]).Focus();
            ((PlotDataView)plot1.DataViews[0]).Enabled = false;
        }

        private void BasicAddToolStripItem(ToolStripItem oItem, bool bAddSeparator)
        {
            if (bAddSeparator)
            {
                // The optional separator goes before the item.
                toolStrip1.Items.Add(new ToolStripSeparator());
            }
            toolStrip1.Items.Add(oItem);
        }

        private Solvonex.Classes.PlotXAxis HitDetectXAxes(MouseEventArgs e)
        {
            // Returns the first x-axis whose area contains the point, or null when none does.
            for (int ix = 0, ic = plot1.XAxes.Count; ix < ic; ix++)
            {
                if (plot1.XAxes[ix].BoundsClip.Contains(e.X, e.Y))
                {
                    return plot1.XAxes[ix];
                }
            }

            return null;
        }

        private void RebuildTimebaseWidget()
        {
            // Refilling and setting the combo must not count as a user choice.
            m_bIgnoreTimebaseComboEvents = true;

            if (m_bAllowCyclesTimebase)
            {
                // Fills the combo from the EDisplayUnitsTime values; without the cycles option,
                // EDisplayUnitsTime.Samples is passed as a third argument to the fill.
                Localizer.FillFromEnum(cmbTimebase, typeof(EDisplayUnitsTime));
            }
            else
            {
                Localizer.FillFromEnum(cmbTimebase, typeof(EDisplayUnitsTime), EDisplayUnitsTime.Samples);
            }

            if (PlotModel.PlotPreferences != null)
            {
                // Selects the preferred units after the fill, when preferences are available.
                cmbTimebase.SelectedValue = PlotModel.PlotPreferences.UnitsTime;
            }

            m_bIgnoreTimebaseComboEvents = false;
        }

        private PlotPen GetChannelTrace(PlotChannelBase oPlotChannel)
        {
            // Only these four channel types have a trace; for any other type the result is null.
            if (oPlotChannel is PlotChannelTrace)
            {
                return ((PlotChannelTrace)oPlotChannel).Trace;
            }
            else if (oPlotChannel is PlotChannelDifferential)
            {
                return ((PlotChannelDifferential)oPlotChannel).Trace;
            }
            else if (oPlotChannel is PlotChannelDigital)
            {
                return ((PlotChannelDigital)oPlotChannel).Trace;
            }
            else if (oPlotChannel is PlotChannelTraceXY)
            {
                return ((PlotChannelTraceXY)oPlotChannel).Trace;
            }

            return null;
        }

        private PlotMarker GetChannelMarkers(PlotChannelBase oPlotChannel)
        {
            // Same four channel types as GetChannelTrace; others give null.
            if (oPlotChannel is PlotChannelTrace)
            {
                return ((PlotChannelTrace)oPlotChannel).Markers;
            }
            else if (oPlotChannel is PlotChannelDifferential)
            {
                return ((PlotChannelDifferential)oPlotChannel).Markers;
            }
            else if (oPlotChannel is PlotChannelDigital)
            {
                return ((PlotChannelDigital)oPlotChannel).Markers;
            }
            else if (oPlotChannel is PlotChannelTraceXY)
            {
                return ((PlotChannelTraceXY)oPlotChannel).Markers;
            }

            return null;
        }

        private PlotChannelBase CloneChannel(PlotChannelBase oChannel)
        {
            // Returns an empty channel of the same type for trace, differential and digital
            // channels; the caller copies data and settings. Any other type, or null, gives null.
            if (oChannel != null)
            {
                if (oChannel is PlotChannelTrace)
                {
                    return new PlotChannelTrace();
                }
                else if (oChannel is PlotChannelDifferential)
                {
                    return new PlotChannelDifferential();
                }
                else if (oChannel is PlotChannelDigital)
                {
                    return new PlotChannelDigital();
                }
            }

            return null;
        }

        /// <summary>
        /// Allows any and all plot components to respond to change in the setting for grid lines on the plot
        /// Subclasses for behavior, but minor axes should also be switched from here for consistency
        /// </summary>
        protected virtual void SetPlotGridLinesVisible(Boolean bShow)
        {
            // Major and mid lines follow the ShowPlotGridLines preference. Minor x lines also need
            // ShowMinorXAxisGridLines, which also draws the x grid on top.
            foreach (PlotXAxis oXAxis in this.plot1.XAxes)
            {
                oXAxis.GridLines.Major.Visible = PlotModel.PlotPreferences.ShowPlotGridLines;
                oXAxis.GridLines.Minor.Visible = PlotModel.PlotPreferences.ShowPlotGridLines && ShowMinorXAxisGridLines;
                oXAxis.GridLines.ShowOnTop = ShowMinorXAxisGridLines;
            }

            foreach (PlotYAxis oYAxis in this.plot1.YAxes)
            {
                oYAxis.GridLines.Major.Visible = PlotModel.PlotPreferences.ShowPlotGridLines;
                oYAxis.GridLines.Mid.Visible = PlotModel.PlotPreferences.ShowPlotGridLines;
            }
        }

        private PopupMenu BuildYAxisMenu()
        {
            var oMenu = new PopupMenu();

            // Add a parent bar-item. We must do this so we can include the data menu type on the parent item for easy differentiation on the event type in the plot.
            var oParent = new ParentBarItem();

            // Item order matters: yAxisRightMouseMenu_BeforePopup enables or disables Items[3],
            // the Common entry, by index.
            var handlerOption = new EventHandler(this.yAxisMenuItem_click);
            oParent.Items.Add(MenuHelper.CreateItem(SR.YAxisMenuItem_ManualScale, handlerOption, EYAxisMenu.Manual));
            oParent.Items.Add(MenuHelper.CreateItem(SR.YAxisMenuItem_AutoScale, handlerOption, EYAxisMenu.Auto));
            oParent.Items.Add(MenuHelper.CreateItem(SR.YAxisMenuItem_AutoScaleAll, handlerOption, EYAxisMenu.AutoAll));
            oParent.Items.Add(MenuHelper.CreateItem(SR.YAxisMenuItem_Common, handlerOption, EYAxisMenu.Common));
            oParent.Items.Add(MenuHelper.CreateItem(SR.YAxisMenuItem_ResetZoom, handlerOption, EYAxisMenu.ResetZoom));

            // Before each popup, the Common entry is enabled only for voltage or current regions.
            oMenu.BeforePopup += new Syncfusion.Windows.Forms.CancelMouseEventHandler(yAxisRightMouseMenu_BeforePopup);

            // The parent item's Tag carries the clicked region or axis between the click and the
            // menu handlers.
            oMenu.ParentBarItem = oParent;

            return oMenu;
        }
        #endregion

        private void SetSampleCountVisible(bool bVisible)
        {
            if (bVisible)
            {
                // Turning the label on shows the last stored count again, and the flag is stored
                // with the visibility.
                SetSampleCount(m_icSamples);
            }
            lblSampleCount.Visible = m_bShowSampleCount = bVisible;
        }

        private void SetSampleCount(int icSamples)
        {
            m_icSamples = icSamples;
            // The label is shown only when there are samples and the user wants the count.
            lblSampleCount.Text = SR.PlotFooter_TotalSamples(m_icSamples);
            lblSampleCount.Visible = icSamples > 0 && m_bShowSampleCount;
        }

        private void InitLiterals()
        {
            //Toolstrip buttons tooltips
            tsBtnResetVisible.ToolTipText = SR.UnzoomVisible;
            // Tooltips come from the localized resources and replace the placeholders set in the
            // designer.
            tsBtnResetAll.ToolTipText = SR.UnzoomAll;
            tsBtnZoomIn.ToolTipText = SR.ZoomIn;
            tsBtnZoomOut.ToolTipText = SR.ZoomOut;
            tsBtnCursors.ToolTipText = SR.ShowCursors;
            tsBtnCursors2View.ToolTipText = SR.MoveCursors;
            tsBtnReadouts.ToolTipText = SR.ShowCursorReadout;
            tsBtnReadouts.Text = SR.Readouts;
            tsBtnSave.ToolTipText = SR.Image2File;
            tsBtnPrint.ToolTipText = SR.PlotPrint;
            tsBtnPrintSetup.ToolTipText = SR.PlotSetup;
            tsBtnPreview.ToolTipText = SR.PlotPreview;
            tsBtnLegend.Text = SR.Legend;
            tsBtnLegend.ToolTipText = SR.ShowLegendTT;
            tsBtnCopy.ToolTipText = SR.PlotCopyPicture;
            
            //Toolstrip context menu item texts
            miCopyPictureToolStrip.Text = SR.PlotCopyPicture;
            miCopyDataToolStrip.Text = SR.PlotCopyData;
        }

        private bool IsModifierKeyDown(Keys eKey)
        {
            // Reads Control.ModifierKeys at call time and tests the given key's bit.
            return ((Control.ModifierKeys & eKey) != 0);
        }

        private PlotLabelBasic NewHeaderFooterLabel(bool bIsTopHeader)
        {
            var oPlotLabel = new PlotLabelBasic();
            oPlotLabel.MarginOuter = 0;
            oPlotLabel.DockOrder = 1;
            // The header docks at the top and the footer at the bottom, across the full width.
            oPlotLabel.DockSide = bIsTopHeader ? AlignmentQuadSide.Top : AlignmentQuadSide.Bottom;
            oPlotLabel.DockStyle = PlotDockStyleAll.Horizontal;
            oPlotLabel.Font = new Font("Tahoma", 7.0F);
            oPlotLabel.ForeColor = Color.DarkGray;
            // Fixed names mark the print labels; PrintAdapter_PrintAfter removes them by
            // reference.
            oPlotLabel.Name = bIsTopHeader ? "HDR" : "FTR";
            oPlotLabel.TextRotation = PlotAutoRotation.Rotate0;
            oPlotLabel.TextLayout.AlignmentHorizontal.Style = StringAlignment.Near;
            // The labels are disabled and cannot be edited, so they only display text while
            // printing.
            oPlotLabel.Enabled = false;
            oPlotLabel.UserCanEdit = false;
            oPlotLabel.ContextMenuEnabled = false;
            oPlotLabel.ContextMenuEnabled = false;
            return oPlotLabel;
        }
    }
}
