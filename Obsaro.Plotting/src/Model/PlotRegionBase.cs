/*
 * Manages one plot region: a Y axis, a rotated axis label, an optional zero-origin line and a list
 * of signals, each of which gets its own plot channel. A region is built either from a region type
 * and model or by copying another region, and both paths go through CreateCommonPlotObjects.
 * AddSignal links each signal to the region, creates its channel if it has none, then rebuilds the
 * title and may rescale through abstract members that subclasses implement. AddRegionToPlot later
 * puts the axis, label, origin and channels into the plot control. Visibility and unit changes go
 * back through SetPlotChannelData to redraw channel data.
 */
using BelreLio;
using Obsaro.Infrastructure;
using Obsaro.Preferences;
using CysaRo;
using Obsaro.Plotting.Preferences;
using Obsaro.Plotting.UI;
using Obsaro.Plotting.UI.Legend;
using Solvonex.Classes;
using Solvonex.Instrumentation.Plotting;
using Solvonex.Types;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace Obsaro.Plotting.Model
{
    public abstract class PlotRegionBase
    {
        #region Construction / Rec. vs Play

        protected PlotRegionBase(ERegion eRegion, PlotModel oModel)
        {
            // The model must be stored before CreateCommonPlotObjects runs, because that method
            // reads PlotModel for the object names and the grid-line preferences; with the order
            // swapped, PlotModel would still be null there.
            m_oModel = oModel;
            m_eRegion = eRegion;
            CreateCommonPlotObjects();
        }

        /// <summary>
        /// Copy constructor: it reuses the source's model and Tag object and copies its scalar
        /// settings, but the signal list is not copied, so the new region starts with no signals.
        /// </summary>
        protected PlotRegionBase(PlotRegionBase oPlotRegion)
        {
            m_oModel = oPlotRegion.PlotModel;
            m_eRegion = oPlotRegion.RegionType;
            m_dfWeight = oPlotRegion.Weight;
            m_sUnitsName = oPlotRegion.UnitsName;
            m_sUnitsSymbol = oPlotRegion.UnitsSymbol;
            m_sSelectorID = oPlotRegion.SelectorID;
            m_oTag = oPlotRegion.Tag;
            // This is the virtual overload, so a subclass override runs here; the base version
            // builds new axis and label objects and then copies the Y range and scale flags onto
            // them.
            CreateCommonPlotObjects(oPlotRegion);
        }

        /// <summary>
        /// Every call creates a new axis and label, which replace any earlier ones held in the
        /// fields. Both start disabled and not editable. The axis docks left at order 0 and the
        /// label docks left at order 1, so the two stack side by side.
        /// </summary>
        internal void CreateCommonPlotObjects()
        {
            m_oLabel = new PlotLabelBasic();
            m_oYAxis = new PlotYAxis();

            m_oYAxis.Name = "Y_" + PlotModel.UniqueID;
            m_oYAxis.Title.TextLayout.AlignmentHorizontal.Margin = 0;
            m_oYAxis.Title.TextLayout.AlignmentHorizontal.Style = StringAlignment.Far;
            m_oYAxis.Layer = 1;
            m_oYAxis.Color = Color.Black;
            m_oYAxis.Tracking.Enabled = false;
            m_oYAxis.ScaleDisplay.TextFormatting.Precision = 0;
            m_oYAxis.ScaleDisplay.TextFormatting.PrecisionStyle = PrecisionStyle.FullBeforeDecimal;
            // The type test checks the runtime type, so it already sees the derived class during
            // base construction, and analog regions get zero minimum text spacing between scale
            // labels.
            if (this is PlotRegionAnalog)
                m_oYAxis.ScaleDisplay.GeneratorAuto.MinTextSpacing = 0;
            m_oYAxis.ScaleDisplay.TickMajor.Font = StylePreferences.PlotAxisTicksFont;
            m_oYAxis.ScaleDisplay.TickMajor.Length = 5;
            m_oYAxis.ScaleDisplay.TickMid.TextVisible = false;
            m_oYAxis.ScaleDisplay.TickMinor.Length = 0;
            m_oYAxis.ScaleDisplay.TickMinor.Thickness = 0;
            m_oYAxis.ScaleDisplay.GeneratorFixed.MidIncluded = false;
            m_oYAxis.ScaleDisplay.GeneratorFixed.MinorCount = 0;
            m_oYAxis.GridLines.Minor.Visible = false;
            // Grid-line visibility is read from the preferences only when the axis is created;
            // later preference changes are not applied by this code.
            m_oYAxis.GridLines.Mid.Visible = PlotModel.PlotPreferences.ShowPlotGridLines;
            m_oYAxis.GridLines.Major.Style = PlotPenStyle.Solid;
            m_oYAxis.GridLines.Major.Visible = PlotModel.PlotPreferences.ShowPlotGridLines;
            m_oYAxis.Enabled = false;
            m_oYAxis.UserCanEdit = false;
            m_oYAxis.ContextMenuEnabled = false;
            m_oYAxis.DockOrder = 0;
            m_oYAxis.DockSide = AlignmentQuadSide.Left;
            m_oYAxis.DockMargin = 5;
            m_oYAxis.DockForceStacking = true;
            m_oYAxis.DockStackingEndsMargin = -2.4;

            m_oLabel.MarginOuter = 0;
            m_oLabel.DockOrder = 1;
            m_oLabel.DockSide = AlignmentQuadSide.Left;
            m_oLabel.DockStyle = PlotDockStyleAll.CenterOnly;
            m_oLabel.Font = new Font("Tahoma", 7);
            m_oLabel.ForeColor = Color.Black;
            m_oLabel.Name = "YL_" + PlotModel.UniqueID;
            m_oLabel.TextRotation = PlotModel.Y_AxesTitleRotation;
            m_oLabel.TextLayout.AlignmentHorizontal.Style = StringAlignment.Center;
            m_oLabel.Enabled = false;
            m_oLabel.UserCanEdit = false;
            m_oLabel.ContextMenuEnabled = false;

            // AllowOrigin is virtual and is read while the base constructor runs, so derived
            // overrides already apply. For example, PlotRegionDigital returns false, leaves
            // m_oOrigin null, and every later use checks for that null.
            if (AllowOrigin)
                m_oOrigin = new PlotLimitLineY() { Line = { Thickness = 1 }, Enabled = false, YReference = 0.0, Name = "Y0_" + PlotModel.UniqueID, Layer = 15, Color = Color.Black };
        }

        protected virtual void CreateCommonPlotObjects(PlotRegionBase oPlotRegion)
        {
            CreateCommonPlotObjects();
            // The Y range is copied after the fresh axis exists. The three properties below are
            // set through their virtual setters, so a subclass that pins them, as the digital
            // region does, keeps its fixed values.
            YAxis.Min = oPlotRegion.YAxis.Min;
            YAxis.Span = oPlotRegion.YAxis.Span;
            LegendGroupTitle = oPlotRegion.LegendGroupTitle;
            UseManualYScale = oPlotRegion.UseManualYScale;
            ForceAutoYScale = oPlotRegion.ForceAutoYScale;
        }

        /// <summary>
        /// The channel comes from the subclass factory. It is bound by name to the signal's X axis,
        /// to this region's Y axis and to the plot control's first legend, so that legend list must
        /// not be empty. The channel is stored back into the SignalInfo, and every later step
        /// reaches it from there.
        /// </summary>
        private void CreatePlotChannel(SignalInfo oInfo)
        {
            PlotChannelBase oChannel = CreateNewChannel(oInfo);
            oChannel.Name = "Chan_" + PlotModel.UniqueID;
            oChannel.XAxisName = oInfo.XAxisInfo.XAxis.Name;
            oChannel.TitleText = oInfo.SignalName;
            oChannel.SendXAxisTrackingData = false;
            oChannel.SendYAxisTrackingData = false;
            oChannel.Layer = 75;
            oChannel.YAxisName = m_oYAxis.Name;
            oChannel.Color = oInfo.ColorizableSource.DisplayColor;
            oChannel.LegendName = m_oModel.PlotControl.Legends[0].Name;
            oChannel.VisibleInLegend = oInfo.VisibleInNativeLegend;
            oInfo.PlotChannel = oChannel;
        }

        /// <summary>
        /// Returns without doing anything when no origin line exists.
        /// </summary>
        public void SetOriginVisibility()
        {
            SessionPlotPreferences oPref = PlotModel.PlotPreferences;
            if (m_oOrigin == null)
                return;
            // With policy Always, the origin shows when the Y axis is visible. With policy
            // WhenSpan, it shows when the range includes zero, whether or not the axis is visible.
            // For example, Min -2 and Max 3 show it, while Min 1 and Max 5 hide it.
            m_oOrigin.Visible = ((m_oYAxis.Visible && (oPref.YOriginDrawPolicy == EDrawYOrigin.Always)) || ((oPref.YOriginDrawPolicy == EDrawYOrigin.WhenSpan) && m_oYAxis != null && m_oYAxis.Min <= 0.0 && m_oYAxis.Max >= 0.0));

            // The origin takes its X axis from the first signal's channel, so with no signals its
            // X binding is left unchanged.
            if (m_oOrigin.Visible && m_cSignalInfo.Count > 0)
            {
                PlotChannelBase oChannel = m_cSignalInfo[0].PlotChannel;
                m_oOrigin.XAxisName = oChannel.XAxisName;
                m_oOrigin.YAxisName = m_oYAxis.Name;
            }
        }

        /// <summary>
        /// Returns the signals whose TraceVisible is set, in list order. The region's own
        /// visibility is not considered.
        /// </summary>
        protected ArrayList GetVisibleSignals()
        {
            ArrayList oVisible = new ArrayList();
            foreach (var oInfo in m_cSignalInfo)
                if (oInfo.TraceVisible)
                    oVisible.Add(oInfo);
            return oVisible;
        }

        protected static SignalInfoSorter s_oSignalInfoSorter = new SignalInfoSorter();
        #endregion

        #region Properities

        #region Other Properities
        protected bool m_bIsVisible = true;
        /// <summary> This is the ability to turn the region (and all its traces) on / off</summary>
        public bool IsRegionVisible
        {
            get { return m_bIsVisible; }
            set
            {
                // Only the flag and the legend group change here. The axis, label and channels are
                // changed only by SetRegionVisible.
                m_bIsVisible = value;
                if (m_oLegendGroup != null)
                    m_oLegendGroup.GroupVisible = value;
            }
        }

        public PlotModel PlotModel
        {
            get { return m_oModel; }
            set { m_oModel = value; }
        }        

        protected List<SignalInfo> m_cSignalInfo = new List<SignalInfo>();
        /// <summary>
        /// The setter replaces the whole list; channels of the new list reach the plot only through
        /// a later AddRegionToPlot.
        /// </summary>
        public List<SignalInfo> SignalInfos
        {
            get { return m_cSignalInfo; }
            set { m_cSignalInfo = value; }
        }

        /// <summary>
        /// You control how the plot sizes itself in the view (default weight is 1.0)
        /// </summary>
        protected double m_dfWeight = 1.0;
        /// <summary>
        /// Relative size of the region in the view; the default is 1.0.
        /// </summary>
        public double Weight
        {
            get { return m_dfWeight; }
            set { m_dfWeight = value; }
        }

        /// <summary>>
        /// When ReservePercentSpan is true; this variable keeps track of what region in the channel reserved for this
        /// plot region: 
        /// </summary>
        protected double m_dfFixedPercentY = 0;
        public double FixedPercentY
        {
            get { return m_dfFixedPercentY; }
            set { m_dfFixedPercentY = value; }
        }

        protected string m_sUnitsName = string.Empty;
        public string UnitsName
        {
            get { return m_sUnitsName; }
            set { m_sUnitsName = value; }
        }

        protected string m_sUnitsSymbol = string.Empty;
        public string UnitsSymbol
        {
            get { return m_sUnitsSymbol; }
            set { m_sUnitsSymbol = value; }
        }

        /// <summary> This member allows the user to set text that will appear above the Y-Axis (such as Voltage (V), or (kV)... </summary>
        public abstract void MakeYAxisTitle();

        protected abstract PlotChannelBase CreateNewChannel(SignalInfo oInfo);

        public abstract void SetPlotChannelData(SignalInfo oInfo);

        public string AxisLabelText { get; set; }

        protected string m_sLegendGroupTitle;
        /// <summary>The legend title. If this is empty and multiple Signal Regions exist then each region will be given a unique name
        /// such as: Phase A Current, Phase B Current, Phase C Current, etc. This property allows the 
        /// legend group name to have a static value. This is typically used for vector environments (like 
        /// Application/RIO 4ph currents) so that all there is one legend title.</summary>
        public string LegendGroupTitle
        {
            get { return m_sLegendGroupTitle; }
            set { m_sLegendGroupTitle = value; }
        }

        /// <summary>
        /// Counts every signal in the region, visible or hidden.
        /// </summary>
        public int Count 
        {
            get { return m_cSignalInfo.Count; } 
        }

        protected TraceGroup m_oLegendGroup = null;
        /// <summary> Get / set the index of the legend this region belongs to. </summary>
        public TraceGroup LegendGroup
        {
            get { return m_oLegendGroup; }
            set { m_oLegendGroup = value; }
        }

        protected string m_sSelectorID = null;
        /// <summary> Get / set a unique selector tag for this PlotRegion (used to select a region: SelectedPlotRegion). </summary>
        public string SelectorID
        {
            get { return m_sSelectorID; }
            set { m_sSelectorID = value; }
        }


        protected ERegion m_eRegion;
        public ERegion RegionType { get { return m_eRegion; } }
        #endregion

        #region "Plot Objects/UI"
        /// <summary>
        /// Set by both constructors and shared with the source region when copying.
        /// </summary>
        protected PlotModel m_oModel = null;

        /// <summary>
        /// The plot control and signal control stay null until AddRegionToPlot assigns them.
        /// </summary>
        protected Plot m_oPlotControl = null;
        protected SignalControl m_oSignalControl = null;
        protected PlotLabelBasic m_oLabel = null;
        protected PlotYAxis m_oYAxis = null;
        /// <summary>
        /// Stays null when AllowOrigin is false.
        /// </summary>
        protected PlotLimitLineY m_oOrigin = null;

        protected bool m_bUseManualYScale = false;
        /// <summary>
        /// When false; Y data will be scaled to the X axis (as other waves scale). If true, this will be locked at fixed range.
        /// </summary>
        public virtual bool UseManualYScale
        {
            get { return m_bUseManualYScale; }
            set { m_bUseManualYScale = value; }
        }
        /// <summary>
        /// When true; Y data will be scaled to the X axis (as other waves scale) even if UseCommonYAxises property is 
        /// set to false at the model level. This is primarily used for waves that are mixed with other regions.
        /// </summary>
        protected bool m_bForceAutoYScale = false;
        public virtual bool ForceAutoYScale { get { return m_bForceAutoYScale; } set { m_bForceAutoYScale = value; } }

        // Used for laying out the Y axis and the Y axis title
        public double DockPercentStart { set { m_oLabel.DockPercentStart = m_oYAxis.DockPercentStart = value; } }
        /// <summary>
        /// Label and axis always get the same percentages, so the title stays lined up with its
        /// axis.
        /// </summary>
        public double DockPercentStop { set { m_oLabel.DockPercentStop = m_oYAxis.DockPercentStop = value; } }

        /// <summary>Returns a pointer to this region's tracked Y axis.</summary>
        public PlotYAxis YAxis { get { return m_oYAxis; } }

        /// <summary>Returns a pointer to this region's Y axis label.</summary>
        public PlotLabelBasic Label { get { return m_oLabel; } }

        /// <summary>Returns a pointer to this region's signal control.</summary>
        public SignalControl SignalControl { get { return m_oSignalControl; } }
        public ScaleType AxisScaleType
        {
            get { return m_oYAxis.ScaleType; }
            set
            {
                m_oYAxis.ScaleType = value;

            }
        }

        /// <summary>
        /// Read during base construction, so an override must not depend on fields of the derived
        /// class.
        /// </summary>
        protected virtual bool AllowOrigin
        {
            get { return true; }
        }

        public virtual bool IsVoltageSignals
        {
            get { return false; }
        }

        public virtual bool IsCurrentSignals
        {
            get { return false; }
        }


        #endregion

        /// <summary>
        /// The copy constructor copies this reference, so the source and the copy share the same
        /// tag object.
        /// </summary>
        public Object Tag
        {
            get { return m_oTag; }
            set { m_oTag = value; }
        }

        protected object m_oTag;

        #region Deriving New Plot Regions

        /// <summary>
        /// The `is` test also matches derived types, so each more specific type has to be tested
        /// before any base type it derives from. For example, PlotRegionAnalogXY is tested before
        /// PlotRegionAnalog, and the digital variants before PlotRegionDigital.
        /// </summary>
        public static PlotRegionBase DeriveNewPlotRegion(PlotRegionBase oPR)
        {
            PlotRegionBase nPR = null;
            if (oPR is PlotRegionContact)
            {
                nPR = new PlotRegionContact((PlotRegionContact)oPR);
            }
            else if (oPR is PlotRegionAnalogXY)
            {
                nPR = new PlotRegionAnalogXY((PlotRegionAnalogXY)oPR);
            }
            else if (oPR is PlotRegionAnalog)
            {
                nPR = new PlotRegionAnalog((PlotRegionAnalog)oPR);
            }
            else if (oPR is PlotRegionDigitalXY)
            {
                nPR = new PlotRegionDigitalXY((PlotRegionDigitalXY)oPR);
            }
            else if (oPR is PlotRegionDigitalThickThin)
            {
                nPR = new PlotRegionDigitalThickThin((PlotRegionDigitalThickThin)oPR);
            }
            else if (oPR is PlotRegionDigital)
            {
                nPR = new PlotRegionDigital((PlotRegionDigital)oPR);
            }
            else if (oPR is PlotRegionMotion)
            {
                nPR = new PlotRegionMotion((PlotRegionMotion)oPR);
            }
            else if (oPR is PlotRegionAnalogXYScatter)
            {
                nPR = new PlotRegionAnalogXY((PlotRegionAnalogXYScatter)oPR);
            }
            else if (oPR is PlotRegionBar)
            {
                nPR = new PlotRegionBar((PlotRegionBar) oPR);
            }

            // Returns null when the region matches none of the listed types, so callers must
            // check.
            return nPR;
        }

        #endregion

        #endregion


        #region PlotRegionBase public methods. Primarily used for recording.
        /// <summary>
        /// Appends without checking for duplicates, so adding the same SignalInfo twice lists it
        /// twice. The back-reference set here is what CanAcceptSignal later reads.
        /// </summary>
        public void AddSignal(SignalInfo oInfo, bool bAllowRescaleYAxis)
        {
            m_cSignalInfo.Add(oInfo);
            oInfo.PlotRegion = this;

            // A signal that already has a channel keeps it; a new channel is created only when
            // none exists.
            if (oInfo.PlotChannel == null) // for recording...
                CreatePlotChannel(oInfo);

            // Only the trace flag sets channel visibility here; the region's own visibility is
            // applied later by SetRegionVisible.
            oInfo.PlotChannel.Visible = oInfo.TraceVisible;

            AdjustForSignalCountChange(bAllowRescaleYAxis);
        }
 
        /// <summary>
        /// Removes the first matching entry. The signal's PlotRegion and its channel in the plot
        /// control are left as they were, and the title is always rebuilt with a rescale allowed.
        /// </summary>
        public void RemoveSignal(SignalInfo oInfo)
        {
            m_cSignalInfo.Remove(oInfo);
            AdjustForSignalCountChange(true);
        }

        /// <summary>
        /// The title is always rebuilt. The rescale runs only when the caller allows it and the
        /// manual-scale field is false. This test reads the field, not the virtual property, so a
        /// property override does not change it.
        /// </summary>
        private void AdjustForSignalCountChange(bool bAllowRescaleYAxis)
        {
            MakeYAxisTitle();

            if (bAllowRescaleYAxis && !m_bUseManualYScale)
            {
                RescaleYAxis();    // setting height - automatically sets to full channel height //
                // Runs after RescaleYAxis, so the model sees the new range when it applies a
                // common Y axis.
                m_oModel.ApplyCommonYAxis(this);
            }
        }

        /// <summary>
        /// Uses the first signal's channel clip bounds as the region's bounds; with no signals it
        /// returns an empty rectangle.
        /// </summary>
        public Rectangle GetRegionBounds()
        {
            if (m_cSignalInfo.Count > 0)
                return m_cSignalInfo[0].PlotChannel.BoundsClip;
            return new Rectangle();
        }
        /// <summary>
        /// The true flag makes any call a compile error; the method only forwards to RescaleYAxis.
        /// </summary>
        [Obsolete("Deprecated, use: RescaleYAxis", true)]
        public void RescaleYData() { RescaleYAxis(); }
        public abstract void RescaleYAxis();
        /// <summary>
        /// Shows the region first, then asks the legend group, if there is one, to show all of its
        /// entries.
        /// </summary>
        public void ForceAllVisible()
        {
            SetRegionVisible(true);
            if (m_oLegendGroup != null)
                m_oLegendGroup.ForceAllVisible();
        }
        #endregion

        #region Virtual Methods - Please extend in child classes:
        /// <summary>
        /// Empty hooks that subclasses override as needed.
        /// </summary>
        public virtual void ClearMarkers()
        { }

        public virtual void XAxisSpanChanged(double dfNewSpan)
        { }

        public virtual void XAxisScrolled(PlotXAxis oAxis)
        { }

        /// <summary>Returns true if this region can accept the given signal.</summary>
        /// <param name="oInfo">Signal to test</param>
        /// <returns>True if the signal can be copied</returns>
        public virtual bool CanAcceptSignal(SignalInfo oInfo)
        {
            // The symbol is compared with the signal's current region, so oInfo.PlotRegion must
            // already be set. The comparison is an ordinal string equality.
            return this.UnitsSymbol == oInfo.PlotRegion.UnitsSymbol;
        }

        /// <summary>
        /// Safe to call again: the contains checks stop duplicate entries. The label is added only
        /// together with the axis, based on whether the axis is already present.
        /// </summary>
        public virtual void AddRegionToPlot(SignalControl oSignalControl)
        {
            m_oSignalControl = oSignalControl;
            m_oPlotControl = oSignalControl.PlotControl;
            if (!m_oPlotControl.YAxes.Contains(m_oYAxis))
            {
                m_oPlotControl.YAxes.Add(m_oYAxis);
                m_oPlotControl.Labels.Add(m_oLabel);
            }

            if (m_oOrigin != null && !m_oPlotControl.Limits.Contains(m_oOrigin))
            {
                // The origin is bound to this Y axis by name before it is added.
                m_oOrigin.YAxisName = m_oYAxis.Name;
                m_oPlotControl.Limits.Add(m_oOrigin);
            }

            foreach (SignalInfo info in m_cSignalInfo)
            {
                if (!m_oPlotControl.Channels.Contains(info.PlotChannel))
                {
                    // Channels are rebound to this region's Y axis, so signals moved in from
                    // another region follow this axis.
                    info.PlotChannel.YAxisName = m_oYAxis.Name;
                    m_oPlotControl.Channels.Add(info.PlotChannel);
                }
            }
        }
        #endregion

        #region Updating Regions with new Units.
        /// <summary>Called from the model level when the units change.</summary>
        public virtual void UpdateRegionUnits()
        {
            // Only the four motion and velocity region types are converted; every other type
            // returns at once without changes.
            EUnitsType eUnits;
            switch (m_eRegion)
            {
                case ERegion.LinearMotion:
                    eUnits = EUnitsType.Length;
                    break;
                case ERegion.LinearVelocity:
                    eUnits = EUnitsType.LinearVelocity;
                    break;
                case ERegion.AngularMotion:
                    eUnits = EUnitsType.Rotation;
                    break;
                case ERegion.AngularVelocity:
                    eUnits = EUnitsType.AngularVelocity;
                    break;
                default:
                    return;
            }

            // The typed foreach casts each element to SignalInfoUnits, so any other SignalInfo
            // type in the list throws an invalid-cast error.
            foreach (SignalInfoUnits info in this.SignalInfos)
            {
                // Each signal is rescaled by the conversion factor for its unit kind, and its
                // channel is cleared and refilled, so the drawn data matches the new units.
                info.Rescale(PlotModel.PlotPreferences.UnitsConversionFactor(eUnits));
                info.PlotChannel.Clear();
                SetPlotChannelData(info);
            }
            // The name and the symbol both come from the same preference value; only the suffix
            // passed to the localizer differs.
            this.UnitsName = GetMotionUnitsString(string.Empty);
            this.UnitsSymbol = GetMotionUnitsString("SYMBOL");
            MakeYAxisTitle();
            RescaleYAxis();
        }

        /// <summary> Returns the units string of the current global motion units, appended with the given suffix</summary>
        /// <param name="sSuffix">Suffix to append to the global motion units</param>
        public string GetMotionUnitsString(string sSuffix)
        {
            // Region types outside the four motion cases return an empty string.
            string sUnits = string.Empty;
            switch (this.m_eRegion)
            {
                case ERegion.LinearMotion:
                    sUnits = CysaRo.CysaRo.Localizer.EnumString(typeof(EDisplayUnitsLength), PlotModel.PlotPreferences.UnitsLength, sSuffix);
                    break;
                case ERegion.LinearVelocity:
                    sUnits = CysaRo.CysaRo.Localizer.EnumString(typeof(EDisplayUnitsLinearVelocity), PlotModel.PlotPreferences.UnitsLinVelocity, sSuffix);
                    break;
                case ERegion.AngularMotion:
                    sUnits = CysaRo.CysaRo.Localizer.EnumString(typeof(EDisplayUnitsRotation), PlotModel.PlotPreferences.UnitsRotation, sSuffix);
                    break;
                case ERegion.AngularVelocity:
                    sUnits = CysaRo.CysaRo.Localizer.EnumString(typeof(EDisplayUnitsAngularVelocity), PlotModel.PlotPreferences.UnitsAngVelocity, sSuffix);
                    break;
            }
            return sUnits;
        }
        #endregion

        /// <summary> Set the given region's visibility and all of it's signals. </summary>
        /// <param name="bShow"> Show trace. </param>
        public virtual void SetRegionVisible(bool bShow)
        {
            // The axis visibility is set first because SetOriginVisibility reads it. The legend
            // group is not updated here, unlike in the IsRegionVisible setter.
            this.m_oLabel.Visible = this.m_oYAxis.Visible = bShow;
            SetOriginVisibility();

            this.m_bIsVisible = bShow;
            foreach (SignalInfo oInfo in this.SignalInfos)
            {
                // A channel shows only when both its own flag and the region flag are true; for
                // example, TraceVisible true and bShow false hide it.
                oInfo.PlotChannel.Visible = oInfo.TraceVisible && m_bIsVisible;
                oInfo.PlotChannel.VisibleInLegend = oInfo.VisibleInNativeLegend && m_bIsVisible;
                // Channel data is rebuilt only when showing, so hiding a region skips the work of
                // refilling its channels.
                if (this.IsRegionVisible)
                    this.SetPlotChannelData(oInfo);
            }

            // Tracking is turned off when the axis is created, so this zoom runs only if something
            // enabled tracking later.
            if (m_oYAxis.Tracking.Enabled)
                m_oYAxis.Tracking.ZoomToFitInView();

            // A hidden region gets zero dock range for both its axis and its label.
            if (!bShow)
                DockPercentStart = DockPercentStop = 0;
        }

        public bool AutoScaleVisibleSignals { get; set; }
        public bool UseTerseAxisLabel { get; set; }

        public int AvailableTextLineCount()
        {
            // Divides the pixel height of the full axis span by the title font height and
            // truncates the result; for example, 200 pixels with a 13-pixel font gives 15 lines.
            return (int)(m_oYAxis.PercentToSpanPixels(1.0) / m_oYAxis.Title.Font.GetHeight());
        }

        /// <summary>Called in lieu of MakeYAxisTitle() if we need all region to have the
        /// same y axis title.</summary>
        /// <param name="asTitle">Title lines.</param>
        public void SetFixedYAxisTitle(params string[] asTitle)
        {
        }
    }
}
