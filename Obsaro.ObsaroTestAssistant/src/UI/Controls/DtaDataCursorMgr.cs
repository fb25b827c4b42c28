/*
 * Adds draggable limit bands to a plot's data cursor handling, built on DataCursorMgr. Bands are
 * kept in a local list and also added to the plot's Limits collection, which is where they are
 * drawn. A band found by HitDetect becomes the selected cursor, and the arrow-key jog and the
 * shared SelectedCursorMarker then follow it. When a band's XStart changes,
 * bandLimit_PropertyChanged clamps it to its Boundary, keeps bands 0 and 1 from moving further
 * across each other, snaps it to samples when the base asks, then moves the marker and redraws.
 * Clicks that hit no band fall through to the base cursor manager.
 */
using Obsaro.Plotting.Model;
using Obsaro.Plotting.UI;
using Solvonex.Classes;
using Solvonex.Delegates;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI.Controls
{
    public class DtaDataCursorMgr : DataCursorMgr
    {
        #region Members
        /// <summary>
        /// Returns the backing list itself. A band added here directly gets no change handler from
        /// CreateNewLimitBand and is not placed in Limits.
        /// </summary>
        public List<LimitBand> LimitBands => m_cLimitBands;
        /// <summary>
        /// This plot-wide collection holds every kind of limit. Being in it makes a band or line
        /// drawn and findable by FindLimitByName.
        /// </summary>
        private PlotLimitBaseCollection Limits => base.SignalControl.PlotControl.Limits;
        #endregion

        #region Constructor
        public DtaDataCursorMgr(SignalControl oSignalControl) : base(oSignalControl)
        {
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Reuses a band of the same name if one exists. In either case the band is pointed at the
        /// axes of the currently selected cursor marker and added to the plot's Limits.
        /// </summary>
        public LimitBand AddLimitBand(string sName)
        {
            LimitBand oLimitBand = FindLimitBandByName(sName);
            if (oLimitBand == null)
            {
                oLimitBand = CreateNewLimitBand(sName);
                this.LimitBands.Add(oLimitBand);
            }

            oLimitBand.YAxisName = this.SelectedCursorMarker.YAxisName;
            oLimitBand.XAxisName = this.SelectedCursorMarker.XAxisName;

            this.Limits.Add(oLimitBand);
            return oLimitBand;
        }

        public PlotLimitLineX CreateNewPlotLimitLineX(string sLimitName)
        {
            // Searches all plot limits, not only bands, so the name must be unused or belong to a
            // PlotLimitLineX. Any other type makes the cast below throw InvalidCastException.
            PlotLimitBase oLimit = FindLimitByName(sLimitName);
            if (oLimit == null)
            {
                PlotLimitLineX newLimit = new PlotLimitLineX
                {
                    Name = sLimitName
                };

                newLimit.Line.Thickness = 1;
                newLimit.Line.Style = Solvonex.Types.PlotPenStyle.Dash;


                base.SignalControl.PlotControl.Limits.Add(newLimit);
                base.SignalControl.ProtectedElementNames.Add(sLimitName);
                return newLimit;
            }
            else
            {
                return (PlotLimitLineX)oLimit;
            }
        }



        private LimitBand CreateNewLimitBand(string sName)
        {
            LimitBand oBandLimit = new LimitBand(sName)
            {
                Visible = true
            };

            // Every band made here routes its XStart changes through bandLimit_PropertyChanged,
            // which enforces the boundary and ordering rules.
            oBandLimit.PropertyChanged += bandLimit_PropertyChanged;

         
            oBandLimit.Fill.Pen.Thickness = LineThickness;
            return oBandLimit;
        }

        /// <summary>
        /// Linear search using case-sensitive ordinal string comparison. It returns the first
        /// match, or null when nothing matches or the list is empty.
        /// </summary>
        public LimitBand FindLimitBandByName(string sLimitName)
        {
            if (LimitBands.Count > 0)
            {
                foreach (LimitBand oBandLimit in LimitBands)
                {
                    if (oBandLimit.Name == sLimitName)
                    {
                        return oBandLimit;
                    }
                }
            }

            return null;
        }


        /// <summary>
        /// The same first-match search, run over the plot's Limits. It returns null when nothing
        /// matches.
        /// </summary>
        public PlotLimitBase FindLimitByName(string sLimitName)
        {
            if (Limits.Count > 0)
            {
                foreach (PlotLimitBase oLimit in Limits)
                {
                    if (oLimit.Name == sLimitName)
                    {
                        return oLimit;
                    }
                }
            }

            return null;
        }



        #endregion

        public override bool HitDetect(MouseEventArgs e)
        {
            // Selection is cleared on every hit test, so a click away from all bands deselects any
            // band before the base handling runs.
            this.m_oSelectedCursor = null;

            if (this.LimitBands.Count > 0)
            {
                for (int i = 0; i < this.LimitBands.Count; i++)
                {
                    LimitBand oB = this.GetLimitBand(i);

                    if (oB == null) continue;
                    if (oB.HitTest(e))
                    {
                        // When bands overlap at the click, a later band replaces the first hit and
                        // ends the search only if oB.XAxis.ValueToPercent(e.X) is below 0.5.
                        // Otherwise the earlier hit is kept.
                        if (this.m_oSelectedCursor != null)
                        {
                            if (oB.XAxis.ValueToPercent(e.X) < 0.5)
                            {
                                this.m_oSelectedCursor = oB;
                                break;
                            }
                        }
                        else
                            this.m_oSelectedCursor = oB;
                    }
                }
            }

            bool result = this.m_oSelectedCursor != null;

            // A band hit consumes the click: the marker moves to the band and is shown, and the
            // base cursors are not tested.
            if (result)
            {
                this.SetCursorMarkerVisible(result);
                return result;
            }

            return base.HitDetect(e);
        }

        /// <summary>
        /// Out-of-range indices give null instead of throwing, for example index 2 with two bands.
        /// </summary>
        public LimitBand GetLimitBand(int ixCursor)
        {
            if (ixCursor < 0 || ixCursor >= this.LimitBands.Count)
            {
                return null;
            }
            
            return this.LimitBands[ixCursor];
        }

        public void SetCursorMarkerVisible(bool bShow)
        {
            // A false argument returns at once and does not hide the marker.
            if (!bShow)
                return;

            bool bVisible = bShow;

            // Only display if new cursor is set.
            bVisible &= this.m_oSelectedCursor != null;

            // With no band selected the marker is hidden; otherwise it jumps to the band's
            // XReference.
            if (bVisible)
            {
                this.SelectedCursorMarker.X = this.m_oSelectedCursor.XReference;
            }

            this.SelectedCursorMarker.Visible = bVisible;

        }

        public void QuantizeCursor(LimitBand oCursor)
        {
            PlotModel oPlotModel = base.SignalControl.PlotModel;

            // The band is snapped to the nearest sample X value only when the base manager
            // restricts cursors to samples.
            if (base.RestrictCursorsToXAxisSamples)
            {
                double dNearestXValue = oPlotModel.FindXValueNearestX(oCursor.XReference, 0);
                oCursor.XReference = dNearestXValue;
            }

        }

        public override void JogDataCursorPointer(bool bRight, bool bIsShift, bool bIsControl, bool bIsAlt)
        {
            if (!this.SelectedCursorMarker.Visible)
                return;


            // With no band selected, the base cursor handles the key.
            if (this.m_oSelectedCursor == null)
            {
                base.JogDataCursorPointer(bRight, bIsShift, bIsControl, bIsAlt);
                return;
            }

            PlotXAxis oXAxis = this.m_oSelectedCursor.XAxis;
            PlotModel oPlotModel = base.SignalControl.PlotModel;

            double dOffset = bRight ? 1 : -1;

            // Modifiers pick the step as a share of the axis span through PercentSpanToValue:
            // Control+Alt uses 0.075, Alt 0.025 and Control 0.015, and Shift is ignored. With no
            // modifier the offset is 0, so the move comes only from searching after or before the
            // current position.
            if (bIsControl & bIsAlt) dOffset *= oXAxis.PercentSpanToValue(0.075);
            else if (bIsAlt) dOffset *= oXAxis.PercentSpanToValue(0.025);
            else if (bIsControl) dOffset *= oXAxis.PercentSpanToValue(0.015);
            else dOffset = 0;

            // Assigning XReference writes XStart. Where PropertyChanged reports that,
            // bandLimit_PropertyChanged applies the same boundary and ordering rules to the jog.
            this.m_oSelectedCursor.XReference = oPlotModel.FindXValueNearestX(this.m_oSelectedCursor.XReference + dOffset, bRight ? FindPosition.after : FindPosition.before);


        }

        /// <summary>
        /// Reacts only to XStart changes. IgnoreLimitChange stays set for the whole run, so
        /// XReference assignments made here, which write XStart again, return at once instead of
        /// recursing. Every exit after it is set clears it.
        /// </summary>
        protected void bandLimit_PropertyChanged(object oSender, PropertyChangedEventArgs e)
        {
            if (base.IgnoreLimitChange)
                return;

            base.IgnoreLimitChange = true;

            if (e.Name == "XStart")
            {
                LimitBand oB = (LimitBand)oSender;

                // iReference is +1 when the band now lies right of the marker, which holds the
                // last accepted position, and -1 otherwise. This gives the direction of the move.
                int iReference = oB.XReference > this.SelectedCursorMarker.X ? 1 : -1;
                // bLeft holds when XStop lies left of XReference, so the band reaches toward the
                // axis minimum. SetBoundary places XStop far out on that side.
                bool bLeft = (oB.XReference - oB.XStop) > 0;

                // A left band may not go below its Boundary and a right band may not go above it.
                // The band is set back onto the Boundary, and the marker is not moved.
                if (bLeft && oB.XReference < oB.Boundary)
                {
                    oB.XReference = oB.Boundary;
                    base.IgnoreLimitChange = false;
                    return;
                }
                else if (!bLeft && oB.XReference > oB.Boundary)
                {
                    oB.XReference = oB.Boundary;
                    base.IgnoreLimitChange = false;
                    return;
                }
                else if (this.GetLimitBand(0).XReference > GetLimitBand(1).XReference)
                {
                    bool bDiscontinue = false;

                    if (bLeft && iReference == -1)
                        bDiscontinue = true;
                    if (!bLeft && iReference == 1)
                        bDiscontinue = true;

                    if (!bDiscontinue)
                    {
                        oB.XReference = this.SelectedCursorMarker.X;
                        base.IgnoreLimitChange = false;
                        return;
                    }
                }

                // An accepted move is snapped to samples if required, then the marker follows the
                // band.
                QuantizeCursor(oB);
                this.SelectedCursorMarker.X = oB.XReference;

                // REDRAW
                base.SignalControl.PlotControl.Refresh();

                

            }
            base.IgnoreLimitChange = false;

        }

        private LimitBand m_oSelectedCursor;
        private List<LimitBand> m_cLimitBands = new List<LimitBand>();
    };

    public class LimitBand : PlotLimitBandX
    {
        private double m_XReference;

        /// <summary>
        /// XReference is an alias for XStart: the getter refreshes the backing field from XStart,
        /// and the setter writes both.
        /// </summary>
        public double XReference
        {
            get
            {
                this.m_XReference = this.XStart;
                return this.m_XReference;
            }
            set
            {
                this.m_XReference = this.XStart = value;
            }
        }


        /// <summary>
        /// The limit that the band's XReference is held within. SetBoundary sets it and also places
        /// XStop.
        /// </summary>
        public double Boundary { get; set; }

        /// <summary>
        /// Bands draw as a translucent RosyBrown area with a solid RosyBrown pen. They can be
        /// dragged but not edited, and show no context menu.
        /// </summary>
        public LimitBand(string sName)
        {
            this.Name = sName;

            base.Fill.Brush.Style = Solvonex.Types.PlotBrushStyle.None;

            this.Color = System.Drawing.Color.FromArgb(64,System.Drawing.Color.RosyBrown);
            this.Fill.Pen.Color = System.Drawing.Color.RosyBrown;

            this.ClippingStyle = Solvonex.Types.PlotClippingStyle.OutsideTop;
            this.Layer = 85;
            this.HitRegionSize = 10;
            this.UserCanMove = true;
            this.UserCanEdit = false;
            this.ContextMenuEnabled = false;
        }

        /// <summary>
        /// Beyond the base hit test, the click must fall within HitRegionSize pixels of XReference.
        /// For example, XReference at pixel 200 accepts e.X from 190 to 210. UserCanMove is set to
        /// the result, so only a band grabbed there can be dragged.
        /// </summary>
        internal bool HitTest(MouseEventArgs e)
        {
            if (((Solvonex.Interfaces.IUIInput)this).HitTest(e) == true)
            {
                double dX = this.XAxis.ValueToPixels(this.XReference);

                if (e.X >= (dX - this.HitRegionSize) && e.X <= (dX + this.HitRegionSize))
                {
                    this.UserCanMove = true;
                    return true;
                }
            }

            this.UserCanMove = false;

            return false;
        }

        /// <summary>
        /// XStop is placed far outside the axis on the boundary side, e.g. boundary 5 at or above
        /// Max gives 500, boundary -2 at or below Min gives -200. A boundary strictly inside the
        /// axis leaves XStop unchanged.
        /// </summary>
        internal void SetBoundary(double dMinMaxLimit)
        {
            this.Boundary = dMinMaxLimit;

            // A positive boundary at or below Min is divided by 100 instead, for example 3 gives
            // 0.03.
            if (dMinMaxLimit <= this.XAxis.Min)
                this.XStop = dMinMaxLimit < 0 ? dMinMaxLimit * 100 : dMinMaxLimit / 100;

            if (dMinMaxLimit >= this.XAxis.Max)
                this.XStop = dMinMaxLimit * 100;
        }
    }

    /// <summary>
    /// A dashed dark blue limit line with thickness 2 and the same drag and hit settings as
    /// LimitBand.
    /// </summary>
    public class Limit : PlotLimitLineX
    {
        public Limit(string sName)
        {
            this.Name = sName;
            base.Line.Style = Solvonex.Types.PlotPenStyle.Dash;
            base.Line.Color = System.Drawing.Color.DarkBlue;
            base.Line.Thickness = 2;

            this.ClippingStyle = Solvonex.Types.PlotClippingStyle.OutsideTop;
            this.Layer = 85;
            this.HitRegionSize = 10;
            this.UserCanMove = true;
            this.UserCanEdit = false;
            this.ContextMenuEnabled = false;
        }

        /// <summary>
        /// Uses the same pixel window around XReference as LimitBand.HitTest and sets UserCanMove
        /// to the result.
        /// </summary>
        internal bool HitTest(MouseEventArgs e)
        {
            if (((Solvonex.Interfaces.IUIInput)this).HitTest(e) == true)
            {
                double dX = this.XAxis.ValueToPixels(this.XReference);

                if (e.X >= (dX - this.HitRegionSize) && e.X <= (dX + this.HitRegionSize))
                {
                    this.UserCanMove = true;
                    return true;
                }
            }

            this.UserCanMove = false;

            return false;
        }
    }
}
