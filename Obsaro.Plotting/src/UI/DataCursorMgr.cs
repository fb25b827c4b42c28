/*
 * Keeps an ordered list of DataCursor lines on a SignalControl's plot, registers each one in the
 * plot's limit collection, and tracks one selected cursor that a text annotation marker follows.
 * Cursor moves arrive through limit_PropertyChanged, which snaps the new position, keeps the list
 * sorted by x (or swaps only the first two when RestrictSort is set), moves the marker and the
 * optional band between cursors 0 and 1, and then notifies every registered
 * ICursorTrackingListener. The shared m_bIgnoreLimitChange flag makes that handler return early,
 * both during bulk updates and while the handler makes its own writes. Batch work should therefore
 * run between BeginUpdate and EndUpdate, or set the flag itself. X-axis scroll changes reach
 * listeners only after HandleXAxisAdded has subscribed to that axis.
 */
namespace Obsaro.Plotting.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Solvonex.Classes;
    using Solvonex.Types;

    using Obsaro.Plotting.Model;

    /// <summary>
    /// Provides a higher level interface for managing and manipulating data cursors.
    /// </summary>
    public class DataCursorMgr
    {
        /***********************************************************************
        * Public API
        ***********************************************************************/
        #region Public API

        public event EventHandler VisibleChanged;

        #region Properties
        /// <summary>
        /// Turns the Data Cursor drawing on or off.
        /// </summary>
        public bool CursorsVisible
        {
            get { return m_bDataCursorsVisible; }
            // The setter goes through SetVisible. That call may create the default cursors and
            // moves cursors lying left of their axis into view.
            set { SetVisible(value); }
        }

        /// <summary>
        /// When true, only the first two cursors are kept in order, by swapping them. Otherwise any
        /// move that leaves the list out of order re-sorts the whole list.
        /// </summary>
        public bool RestrictSort
        {
            get { return m_bRestrictCursorSort; }
            set { m_bRestrictCursorSort = value; }
        }

        /// <summary>
        /// When true, a full re-sort keeps each label at its list index instead of letting it
        /// travel with its cursor. The RestrictSort swap keeps labels at their indices whatever
        /// this flag says.
        /// </summary>
        public bool NoReorderLabels
        {
            get { return m_bNoReorderLabels; }
            set { m_bNoReorderLabels = value; }
        }

        /// <summary>
        /// Exposes the flag that makes limit_PropertyChanged and the axis Min handler return early.
        /// A caller that sets it must clear it again, or cursor moves stop being handled.
        /// </summary>
        public bool IgnoreLimitChange
        {
            get { return m_bIgnoreLimitChange; }
            set { m_bIgnoreLimitChange = value; }
        }

        /// <summary>
        /// When true, SetMarkerVisible ignores requests to hide the marker, so the marker can stay
        /// up with no cursor selected.
        /// </summary>
        public bool IgnoreHideMarker
        {
            get { return m_bIgnoreHideMarker; }
            set { m_bIgnoreHideMarker = value; }
        }

        /// <summary>
        /// The drawn line thickness of the data cursors.
        /// </summary>
        public int LineThickness
        {
            get { return m_iThickness; }
            // The value is stored for cursors created later and is also applied to every existing
            // cursor.
            set { SetLineThickness(value); }
        }

        /// <summary>
        /// The number of Data Cursors defined.
        /// </summary>
        public int Count => m_cDataCursors.Count;

        public SignalControl SignalControl => m_oSignalControl;

        /// <summary>
        /// The underlying list of data cursors.
        /// </summary>
        public List<DataCursor> DataCursors => m_cDataCursors;

        /// <summary>
        /// If defined, the position of a Data Cursor as it is dragged is quantized
        /// to fall exactly between two sample boundaries.
        /// </summary>
        public bool RestrictCursorsToXAxisSamples { get; set; }

        /// <summary>
        /// The annotation that follows the selected cursor's x. It is created once in the
        /// constructor and added to the plot's annotations.
        /// </summary>
        public PlotAnnotationText SelectedCursorMarker => m_oSelectedCursorMarker;

        /// <summary>
        /// The plot's shared limit collection. Cursors and the band live here as well as in the
        /// manager's own list, so adds and removes must touch both.
        /// </summary>
        private PlotLimitBaseCollection Limits => m_oSignalControl.PlotControl.Limits;

        #endregion
        #region Methods

        /// <summary>
        /// Empties the cursor list and the whole plot limit collection, band included. It then
        /// drops the selection and hides the marker, unless IgnoreHideMarker is set.
        /// </summary>
        public void Clear()
        {
            DataCursors.Clear();
            Limits.Clear();
            m_oSelectedCursor = null;
            SetMarkerVisible(false);
        }

        /// <summary>
        /// Moves each cursor lying outside its axis range into view, staggered from 10% of the span
        /// in steps of 7.5% (10%, 17.5%, 25%, and so on). Every cursor is then made visible.
        /// </summary>
        public void ForceAllDataCursorsIntoView()
        {
            double dfLeft = 0.1;

            // Creates the default cursors from the preference count if no count has been
            // remembered. This is skipped in the mode entered by the array overload of
            // ReconfigureCursors.
            if (m_icNormalDataCursors < 0)
            {
                if (!m_bInSpecialCursorMode)
                {
                    InitializeDefaultNumberOfCursors();
                }
            }

            int cDataCursors = Count;
            // Suppresses limit_PropertyChanged, so these moves are not re-sorted or reported one
            // at a time. A single bulk notification goes out at the end instead.
            m_bIgnoreLimitChange = true;

            for (int ix = 0; ix < cDataCursors; ++ix)
            {
                DataCursor oCursor = GetCursor(ix);
                if ((oCursor.XReference < (oCursor.XAxis as PlotAxis).Min) ||
                    (oCursor.XReference > (oCursor.XAxis as PlotAxis).Max))
                {
                    oCursor.XReference = (oCursor.XAxis as PlotAxis).PercentToValue(dfLeft);
                    QuantizeCursor(oCursor);
                    dfLeft += 0.075;
                }
                oCursor.Visible = true;
            }

            m_bIgnoreLimitChange = false;

            if (m_bShowCursorBand)
            {
                AdjustCursorBand();
            }

            // A null source with reordered set to true tells listeners to refresh everything.
            FireCursorTrackingNotification(null, true);
        }

        /// <summary>
        /// Insures that the specified Data Cursor is entirely visible.
        /// </summary>
        /// <param name="ixCursor">Index of cursor in queston.</param>
        public void ForceDataCursorIntoView(int ixCursor)
        {
            // Returns without change if the cursor is already within [Min, Max]. Otherwise it
            // places the cursor midway between its neighbours, each bound held inside the axis
            // range. This method does not set m_bIgnoreLimitChange itself.
            DataCursor oCursor                      = GetCursor(ixCursor);
            double     dfDiff, dfNewValue, dfCurrent, dfNext;
            int        cDataCursors;

            if ((oCursor.XReference >= (oCursor.XAxis as PlotAxis).Min) &&
                (oCursor.XReference <= (oCursor.XAxis as PlotAxis).Max))
            {
                return;
            }

            // 6.5% of the axis span, used as the offset on a side that has no neighbour.
            dfDiff                                  = (oCursor.XAxis as PlotAxis).PercentSpanToValue(0.065);
            cDataCursors                            = Count;
            // Left bound: for cursor 0, axis Min plus the offset. Otherwise it is the previous
            // cursor's position, but not below Min.
            dfCurrent                               = ixCursor < 1 ? dfDiff + (oCursor.XAxis as PlotAxis).Min :
                                                      Math.Max((oCursor.XAxis as PlotAxis).Min, GetCursor(ixCursor - 1).XReference);
            // Right bound: for the last cursor, the left bound plus the offset. Otherwise it is
            // the next cursor's position, but not beyond Max. Example: a single cursor on a 0–100
            // axis gets a left bound of 6.5 and a right bound of 13, so it lands at 9.75.
            dfNext                                  = ixCursor > cDataCursors - 2 ? dfDiff + dfCurrent :
                                                      Math.Min((oCursor.XAxis as PlotAxis).Max, GetCursor(ixCursor + 1).XReference);
            dfNewValue                              = (dfNext + dfCurrent) / 2.0;
            oCursor.XReference                      = dfNewValue;
            QuantizeCursor(oCursor);
        }

        /// <summary>
        /// Multiplies every cursor position by dfFactor while change handling is suppressed; for
        /// example, a factor of 0.001 turns 2500 into 2.5. Nothing here snaps, re-sorts or notifies
        /// listeners.
        /// </summary>
        public void RescaleAllCursorPositions(double dfFactor)
        {
            m_bIgnoreLimitChange = true;
            int cDataCursors = Count;
            for (int ix = 0; ix < cDataCursors; ++ix)
            {
                DataCursor oCursor = GetCursor(ix);
                double dfValue = oCursor.XReference;
                dfValue *= dfFactor;
                oCursor.XReference = dfValue;
            }

            if (m_bShowCursorBand)
            {
                AdjustCursorBand();
            }

            m_bIgnoreLimitChange = false;
        }

        /// <summary>
        /// Shifts the x axis only when the cursor lies outside the open range (Min, Max). It then
        /// keeps the view within the model's data extent, padded by ten sample widths.
        /// </summary>
        public void ScrollViewToDataCursor(int ixCursor)
        {
            DataCursor  oCursor = GetCursor(ixCursor);

            if (oCursor == null)
            {
                return;
            }

            PlotXAxis   oXAxis            = oCursor.XAxis;

            if (oCursor.XReference > oXAxis.Min && oCursor.XReference < oXAxis.Max)
            {
                return;
            }

            double      dfSpacer          = oXAxis.PercentToValue(0.2);
            oXAxis.Min                   -= dfSpacer - oCursor.XReference;

            PlotModel   oModel            = m_oSignalControl.PlotModel;
            // The padding beyond the first and last data x is ten sample widths.
            double      dfFudge           = 10 * oModel.SampleWidthInTimeDisplayUnits;
            double      dfMinDataValue    = oModel.GetMinDataX() - dfFudge;
            double      dfMaxDataValue    = oModel.GetMaxDataX() + dfFudge;

            // A right overshoot is handled first, sliding the view back so that it ends at the
            // padded data end. Only when there is none is Min clamped to the padded start.
            if (oXAxis.Max > dfMaxDataValue)
            {
                oXAxis.Min = dfMaxDataValue - oXAxis.Span;
            }
            else if (oXAxis.Min < dfMinDataValue)
            {
                oXAxis.Min = dfMinDataValue;
            }

            // Snaps the cursor after the view has moved. On a time-sample axis this also clamps
            // the cursor into the new axis range.
            QuantizeCursor(oCursor);
        }

        /// <summary>
        /// Returns true when positions do not decrease in list order. Equal neighbours count as
        /// consecutive, and an empty list returns true.
        /// </summary>
        public bool AreCursorsConsecutive()
        {
            double dfLastValue = double.MinValue;
            foreach (DataCursor oCursor in DataCursors)
            {
                if (oCursor.XReference < dfLastValue) return false;
                dfLastValue = oCursor.XReference;
            }

            return true;
        }

        /// <summary>
        /// An out-of-range index is ignored without error.
        /// </summary>
        public void SetLineColor(int ixCursor, Color oColor)
        {
            if ((ixCursor < 0) || (ixCursor >= Count))
            {
                return;
            }

            DataCursor oCursor  = GetCursor(ixCursor);
            oCursor.Line.Color = oColor;
        }

        /// <summary>
        /// Returns null rather than throwing for an out-of-range index. HitDetect and
        /// ScrollViewToDataCursor check for that null.
        /// </summary>
        public DataCursor GetCursor(int ixCursor)
        {
            if (ixCursor < 0 || ixCursor >= Count)
            {
                return null;
            }
            return DataCursors[ixCursor];
        }

        /// <summary>
        /// Rebinds every limit in the plot collection, the marker and the band to oYAxis. It then
        /// sets the marker's height: with several y axes, the pixel of the axis Min plus 5;
        /// otherwise, the pixel of the axis Max plus 15. That pixel is converted back to a value.
        /// </summary>
        public void SetYAxis(PlotYAxis oYAxis)
        {
            foreach (PlotLimitBase oLimit in Limits)
            {
                (oLimit as PlotXYAxisReferenceBase).YAxisName = oYAxis.Name;
            }

            m_oSelectedCursorMarker.YAxisName = oYAxis.Name;

            if (m_oEditSourceBand != null)
            {
                m_oEditSourceBand.YAxisName = oYAxis.Name;
            }

            int iPos = 0;
            if (m_oSignalControl.PlotControl.YAxes.Count > 1)
            {
                iPos = 5 + oYAxis.ValueToPixels(oYAxis.Min);
            }
            else
            {
                iPos = 15 + oYAxis.ValueToPixels(oYAxis.Max);
            }
            m_oSelectedCursorMarker.Y = oYAxis.PixelsToValue(iPos);
        }

        /// <summary>
        /// Does the same rebinding for the x axis. The marker's X is not recomputed here, because
        /// SetMarkerVisible copies it from the selected cursor.
        /// </summary>
        public void SetXAxis(PlotXAxis oXAxis)
        {
            foreach (PlotLimitBase oLimit in Limits)
            {
                (oLimit as PlotXYAxisReferenceBase).XAxisName = oXAxis.Name;
            }

            m_oSelectedCursorMarker.XAxisName = oXAxis.Name;

            if (m_oEditSourceBand != null)
            {
                m_oEditSourceBand.XAxisName = oXAxis.Name;
            }
        }

        /// <summary>
        /// Create and add a new cursor to the end of the list of cursors.
        /// </summary>
        /// <returns></returns>
        public DataCursor AddCursor()
        {
            // Appends without checking order and without changing the remembered normal cursor
            // count, unlike InsertNewCursorAt. The remembered count is what ReconfigureCursors
            // recreates.
            DataCursor oCursor = CreateNewDataCursor();
            DataCursors.Add(oCursor);
            Limits.Add(oCursor);

            return oCursor;
        }

        public void AddCursorTrackingListener(ICursorTrackingListener oListener)
        {
            // Duplicates are not checked, so a listener added twice is notified twice. Remove
            // drops only one occurrence.
            m_cCursorTrackingListeners.Add(oListener);
        }

        public void DropCursorTrackingListener(ICursorTrackingListener oListener)
        {
            m_cCursorTrackingListeners.Remove(oListener);
        }

        /// <summary>
        /// If a new data cursor is need, insert it at the specified position.
        /// </summary>
        /// <param name="ixNew">Index of cursor in new list</param>
        /// <returns>The new cursor instance.</returns>
        public DataCursor InsertNewCursorAt(int ixNew)
        {
            // Raises the remembered normal cursor count, so ReconfigureCursors recreates this
            // cursor. When cursors are shown, it also places the new cursor between its
            // neighbours.
            DataCursor oCursor = CreateNewDataCursor();
            DataCursors.Insert(ixNew, oCursor);
            Limits.Add(oCursor);
            m_icNormalDataCursors++;

            if (m_bDataCursorsVisible)
            {
                ForceDataCursorIntoView(ixNew);
            }
            return oCursor;
        }

        public void RemoveCursorAt(int ixCursor)
        {
            DataCursor oCursor = GetCursor(ixCursor);
            // Detaches the change handler first, so removing the cursor cannot trigger further
            // handling. The cursor then leaves both collections and the remembered count drops.
            oCursor.PropertyChanged -= new Solvonex.Delegates.PropertyChangeEventHandler(limit_PropertyChanged);
            Limits.Remove(oCursor);
            m_cDataCursors.Remove(oCursor);
            m_icNormalDataCursors--;
        }

        /// <summary>
        /// Selects the first cursor, in list order, whose hit region contains the mouse point. A
        /// miss clears the selection, and the marker is shown or hidden to match.
        /// </summary>
        public virtual bool HitDetect(MouseEventArgs e)
        {
            m_oSelectedCursor = null;
            for (int ix = 0; ix < Count; ++ix)
            {
                DataCursor oCursor = GetCursor(ix);
                if ((oCursor != null) && oCursor.HitTest(e))
                {
                    m_oSelectedCursor = oCursor;
                    break;
                }
            }

            bool fHit = m_oSelectedCursor != null;
            SetMarkerVisible(fHit);
            return fHit;
        }

        public virtual void JogDataCursorPointer(bool bRight, bool bIsShift, bool bIsControl, bool bIsAlt)
        {
            // Jogging needs a visible marker and a selected cursor; IgnoreHideMarker can keep the
            // marker shown with no cursor selected. Cursor 0's axis supplies the step size for
            // every cursor.
            if (!m_oSelectedCursorMarker.Visible || !m_bDataCursorsVisible || m_oSelectedCursor == null)
            {
                return;
            }

            PlotXAxis oXAxis       = GetCursor(0).XAxis;
            PlotModel oModel       = m_oSignalControl.PlotModel;
            bool      bIsIndexAxis = oModel.XAxesInfos[0].IsTimeSamples;

            // Step size by modifier: Ctrl+Alt is 7.5% of the span, Alt 2.5%, Ctrl 1.5%, and no
            // modifier one sample width on a time-sample axis. For example, Alt+Left on a 0–200
            // axis gives -5.
            double dfFactor = bRight ? 1.0 : -1.0;
            if (bIsControl & bIsAlt)
            {
                dfFactor *= oXAxis.PercentSpanToValue(0.075);
            }
            else if (bIsAlt)
            {
                dfFactor *= oXAxis.PercentSpanToValue(0.025);
            }
            else if (bIsControl)
            {
                dfFactor *= oXAxis.PercentSpanToValue(0.015);
            }
            else if (bIsIndexAxis)
            {
                dfFactor *= m_oSignalControl.PlotModel.SampleWidthInTimeDisplayUnits;
            }
            else
            {
                // A fixed, non-fine adjustment is not meaningful for jogging a cursor if the 
                // x axis represents something other than time, hence no pre-determined value
                // for dfFactor is assigned.
                dfFactor = 0;
            }

            // On a time-sample axis the step is added directly. Otherwise the stepped position is
            // replaced by the nearest data x after it (moving right) or before it (moving left).
            if (bIsIndexAxis)
            {
                m_oSelectedCursor.XReference += dfFactor;
            }
            else
            {
                m_oSelectedCursor.XReference = oModel.FindXValueNearestX(
                    m_oSelectedCursor.XReference + dfFactor,
                    bRight ? FindPosition.after : FindPosition.before);
            }
        }

        /// <summary>
        /// Causes the position of the given Data Cursor to be expressable
        /// as an exact sample index.
        /// </summary>
        /// <param name="oCursor"></param>
        public void QuantizeCursor(DataCursor oCursor)
        {
            // Prevents nested snapping while this call is still assigning XReference.
            if (m_bInQuantize)
            {
                return;
            }
            m_bInQuantize = true;

            PlotModel oModel = m_oSignalControl.PlotModel;
            if (oModel.XAxesInfos[0].IsTimeSamples)
            {
                // On a time-sample axis, rounds to the nearest multiple of the sample width and
                // clamps into the axis range. Width 0.5 turns 3.3 into 3.5. Math.Round sends
                // midpoints to the even value, so 3.25 becomes 3.0.
                double dfNew = oModel.SampleWidthInTimeDisplayUnits * Math.Round(oCursor.XReference / oModel.SampleWidthInTimeDisplayUnits);
                oCursor.XReference = Math.Max(oCursor.XAxis.Min, Math.Min(dfNew, oCursor.XAxis.Max));
            }
            else if (RestrictCursorsToXAxisSamples)
            {
                oCursor.XReference = oModel.FindXValueNearestX(oCursor.XReference);
            }

            m_bInQuantize = false;
        }

        /// <summary>
        /// Returns -1 when the first x axis is not based on time samples. Unlike GetCursor, an
        /// out-of-range index throws from the list indexer.
        /// </summary>
        public int SampleFromCursor(int ixCursor)
        {
            DataCursor oCursor      = m_cDataCursors[ixCursor];
            XAxisInfo  oAxisInfo    = m_oSignalControl.PlotModel.XAxesInfos[0];

            if (oAxisInfo.IsTimeSamples)
            {
                return oAxisInfo.GetSampleIndexFromDataCursor(oCursor);
            }

            return -1;
        }

        /// <summary>
        /// An out-of-range index throws from the list indexer. A valid one becomes the selection,
        /// and the marker is shown at its position.
        /// </summary>
        public DataCursor SelectCursor(int ixCursor)
        {
            m_oSelectedCursor       = m_cDataCursors[ixCursor];
            SetMarkerVisible(true);

            return m_oSelectedCursor;
        }

        /// <summary>
        /// Hides the cursors and sets the remembered count back to -1, so the preference default is
        /// used next time. Then it clears everything.
        /// </summary>
        public void ResetCursors()
        {
            SetVisible(false);
            m_icNormalDataCursors = -1;
            Clear();
        }

        /// <summary>
        /// Rebuilds the cursors in normal mode, using the remembered count if there is one and the
        /// preference default otherwise. It turns the band and special mode off; Clear has already
        /// removed the band from the plot limits.
        /// </summary>
        public void ReconfigureCursors()
        {
            Clear();
            m_bShowCursorBand      = false;
            m_bInSpecialCursorMode = false;

            if (m_icNormalDataCursors < 0)
            {
                InitializeDefaultNumberOfCursors();
            }
            else
            {
                // AddCursor leaves m_icNormalDataCursors unchanged, so the loop bound stays fixed.
                for (int ix = 0; ix < m_icNormalDataCursors; ++ix)
                {
                    AddCursor();
                }
            }

            if (CursorsVisible)
            {
                ForceAllDataCursorsIntoView();
            }
        }

        /// <summary>
        /// Replaces all cursors with the given positions, storing them without snapping or sorting.
        /// asLabel may be null; when it is given, it must have at least as many entries as
        /// adfCursorValue.
        /// </summary>
        public void ReconfigureCursors(double[] adfCursorValue, string[] asLabel, bool bShowCursorBand)
        {
            Clear();
            m_bIgnoreLimitChange = true;

            for (int ix = 0; ix < adfCursorValue.Length; ++ix)
            {
                DataCursor oCursor = AddCursor();
                oCursor.XReference = adfCursorValue[ix];
                if (asLabel != null)
                {
                    oCursor.Label = asLabel[ix];
                }
            }

            m_bShowCursorBand  = bShowCursorBand;
            // Adds the band to the plot limits even when bShowCursorBand is false, and in that
            // case leaves it hidden.
            ShowCursorBand(bShowCursorBand);
            m_bIgnoreLimitChange = false;
            FireCursorTrackingNotification(null, true);
            // Set last. While it is true, ForceAllDataCursorsIntoView does not create default
            // cursors.
            m_bInSpecialCursorMode = true;
        }

        /// <summary>
        /// Takes action to ensure that this class is notified when a PlotXAxisObject changes.
        /// </summary>
        /// <param name="oXAxis"></param>
        public void HandleXAxisAdded(PlotXAxis oXAxis)
        {
            // Listeners receive axis scroll notices only for axes registered here. Pair this with
            // HandleXAxisRemoved to detach.
            oXAxis.ScaleRange.PropertyChanged += XAxisScaleRange_PropertyChanged;
        }

        /// <summary>
        /// Takes action to ensure that this class no longer receives notice when a PlotXAxis object changes.
        /// </summary>
        /// <param name="oXAxis"></param>
        public void HandleXAxisRemoved(PlotXAxis oXAxis)
        {
            oXAxis.ScaleRange.PropertyChanged -= XAxisScaleRange_PropertyChanged;
        }

        /// <summary>
        /// Shows the marker only when asked and a cursor is selected, moving it to that cursor's x
        /// first. A hide request is dropped while IgnoreHideMarker is set.
        /// </summary>
        public void SetMarkerVisible(bool bShow)
        {
            if (m_bIgnoreHideMarker && !bShow)
            {
                return;
            }

            bool fDoShow                       = bShow && (m_oSelectedCursor != null);
            if (fDoShow)
            {
                m_oSelectedCursorMarker.X      = m_oSelectedCursor.XReference;
            }
            m_oSelectedCursorMarker.Visible    = fDoShow;
        }

        /// <summary>
        /// Suppresses per-move handling until EndUpdate. Calls do not nest, because EndUpdate
        /// clears the flag outright.
        /// </summary>
        public void BeginUpdate()
        {
            m_bIgnoreLimitChange = true;
        }

        /// <summary>
        /// Resumes handling, realigns the band and sends one bulk notification with reordered set
        /// to true. Cursors moved in the meantime are not re-sorted or snapped here.
        /// </summary>
        public void EndUpdate()
        {
            m_bIgnoreLimitChange = false;
            AdjustCursorBand();
            FireCursorTrackingNotification(null, true);
        }
        #endregion

        #endregion

        /***********************************************************************
        * Non-Public Internals
        ***********************************************************************/
        #region Non-Public Internals

        public static Color[] s_aoCursorColor = new Color[] { Color.Red, Color.Blue, Color.Orange, Color.DarkViolet };
        public static string SELECTED_MARKER_NAME = "SelectedCursorMarker";

        /// <summary>
        /// Counter for the colour rotation. Clear never resets it, so colours keep cycling across
        /// rebuilds; for example, the fifth cursor ever created is red again.
        /// </summary>
        private int m_ixColorID;

        private bool m_bDataCursorsVisible = false;

        /// <summary>
        /// A flag to indicate if the Data Cursor objects are in the process of
        /// being initialized, etc..
        /// </summary>
        private bool m_bIgnoreLimitChange = false;

        /// <summary>
        /// If true, draws the cursor region with a superimposed hash pattern.
        /// </summary>
        private bool m_bShowCursorBand = false;

        /// <summary>
        /// A flag that restricts the movement of a cursor such that it's always to the right
        /// of previous cursor.
        /// </summary>
        private bool m_bRestrictCursorSort      = false;

        /// <summary>
        /// A flag that indicate that the label objects remain stationary if the cursors are sorted,
        /// bypassing the cursor to label association.
        /// </summary>
        private bool m_bNoReorderLabels         = false;

        private bool m_bIgnoreHideMarker        = false;
        /// <summary>
        /// Set by the array overload of ReconfigureCursors and cleared by the plain overload. While
        /// set, it stops ForceAllDataCursorsIntoView from creating default cursors.
        /// </summary>
        private bool m_bInSpecialCursorMode     = false;

        private bool m_bInQuantize              = false;

        /// <summary>
        /// Remembered number of normal cursors. A value of -1 means none has been decided yet,
        /// which lets the preference default apply on first show.
        /// </summary>
        private int  m_icNormalDataCursors      = -1;

        private int m_iThickness                = 2;

        /// <summary>
        /// The cursor that jogging moves and the marker follows. It is null when nothing is
        /// selected.
        /// </summary>
        private DataCursor m_oSelectedCursor    = null;
        
        private SignalControl m_oSignalControl;
        private List<DataCursor> m_cDataCursors = new List<DataCursor>();

        private PlotAnnotationText m_oSelectedCursorMarker;

        /// <summary>
        /// The band between cursors 0 and 1. ShowCursorBand creates it on first use and reuses it
        /// afterwards.
        /// </summary>
        private PlotLimitBandX m_oEditSourceBand = null;
        private DataCursorComparer m_oCursorComparer = new DataCursorComparer();
        private List<ICursorTrackingListener> m_cCursorTrackingListeners = new List<ICursorTrackingListener>();

        public DataCursorMgr(SignalControl oSignalControl)
        {
            m_oSignalControl = oSignalControl;
            // The marker is created and added to the plot's annotations here, so PlotControl must
            // already exist on oSignalControl.
            InitializeSelectedCursorMarker();
        }
        
        #region Teardown
        /// <summary>
        /// Drops the listeners and the cursor list. Afterwards, any member that reads the list,
        /// including Count, throws NullReferenceException.
        /// </summary>
        public virtual void Teardown()
        {
            m_oCursorComparer = null;
            m_cCursorTrackingListeners.Clear();
            m_cDataCursors.Clear();
            m_cDataCursors = null;
        }
        #endregion

        /// <summary>
        /// Central reaction to a cursor change. It returns early while suppressed, and otherwise
        /// sets the flag itself so that its own position, sort and band writes do not re-enter it.
        /// </summary>
        private void limit_PropertyChanged(Object oSender, PropertyChangedEventArgs e)
        {
            if (m_bIgnoreLimitChange)
            {
                return;
            }
            m_bIgnoreLimitChange = true;

            if (e.Name == "XReference")
            {
                DataCursor oCursor = (DataCursor)oSender;
                // Snaps first so the marker, the sort and the listeners all see the final
                // position. The marker jumps to the moved cursor even when that cursor is not the
                // selected one.
                QuantizeCursor(oCursor);
                m_oSelectedCursorMarker.X = oCursor.XReference;

                bool fCursorsReodered = false;
                if (m_bRestrictCursorSort)
                {
                    if (GetCursor(0).XReference > GetCursor(1).XReference)
                    {
                        SwapFirstTwoCursors();
                        fCursorsReodered = true;
                    }
                }
                else if (!AreCursorsConsecutive())
                {
                    // With NoReorderLabels, labels are captured by index before the sort and
                    // written back after it, so they stay put while the cursors move. Example: A
                    // at 10 and B at 20; dragging the first cursor to 30 gives 20 labelled A and
                    // 30 labelled B.
                    string[] asLabels = new string[DataCursors.Count];
                    if (m_bNoReorderLabels)
                    {
                        for (int ix = 0; ix < DataCursors.Count; ++ix) asLabels[ix] = DataCursors[ix].Label;
                    }
                    DataCursors.Sort(m_oCursorComparer);
                    if (m_bNoReorderLabels)
                    {
                        for (int ix = 0; ix < DataCursors.Count; ++ix) DataCursors[ix].Label = asLabels[ix];
                    }
                    fCursorsReodered = true;
                }

                // Listeners receive the moved cursor as the source, plus whether the list order
                // changed.
                FireCursorTrackingNotification(oCursor, fCursorsReodered);

                // Only cursors 0 and 1 bound the band, so moving any other cursor without a re-sort
                // leaves the band alone.
                if (m_bShowCursorBand && (fCursorsReodered || DataCursors.IndexOf(oCursor) < 2))
                {
                    AdjustCursorBand();
                }
                // Repaints once for each handled move.
                m_oSignalControl.PlotControl.Refresh();
            }

            m_bIgnoreLimitChange = false;
        }

        /// <summary>
        /// Forwards only Min changes, with the axis info as the source and reordered set to false.
        /// Nothing is sent while the x axes are locked or handling is suppressed.
        /// </summary>
        private void XAxisScaleRange_PropertyChanged(object oSender, PropertyChangedEventArgs e)
        {
            if (m_bIgnoreLimitChange)
            {
                return;
            }

            ScaleRange oRange = (ScaleRange)oSender;

            if (e.Name == "Min")
            {
                if (m_oSignalControl.XAxesLocked)
                {
                    return;
                }

                FireCursorTrackingNotification(m_oSignalControl.PlotModel.GetAxisInfo(oRange), false);
            }
        }

        private void FireCursorTrackingNotification(object oObject, bool bCursorsWereReordered)
        {
            // Iterates the live list, so a listener that adds or drops listeners inside its
            // callback makes the loop throw InvalidOperationException.
            foreach (ICursorTrackingListener oListener in m_cCursorTrackingListeners)
            {
                oListener.HandleCursorTrackingChange(oObject, bCursorsWereReordered);
            }
        }

        private void SetVisible(bool bVisible)
        {
            // The first show, with no cursors and no remembered count, creates the preference
            // default before the unchanged-state check.
            if (bVisible && m_icNormalDataCursors < 0 && DataCursors.Count < 1)
            {
                InitializeDefaultNumberOfCursors();
            }

            if (m_bDataCursorsVisible == bVisible)
            {
                return;
            }
            m_bDataCursorsVisible   = bVisible;

            if (VisibleChanged != null)
            {
                VisibleChanged(this, new EventArgs());
            }

            int cDataCursors        = Count;
            DataCursor[] aoCursors  = new DataCursor[cDataCursors];
            m_cDataCursors.CopyTo(aoCursors);
            m_bIgnoreLimitChange    = true;

            for (int ix = 0; ix < cDataCursors; ++ix)
            {
                DataCursor oCursor  = aoCursors[ix];
                // Cursors left of the axis Min, including any still holding the unset sentinel,
                // are spread over the first half of the span; with four cursors they land at
                // 12.5%, 25%, 37.5% and 50%. Cursors right of Max stay where they are.
                if (oCursor.XAxis != null && oCursor.XReference < (oCursor.XAxis as PlotAxis).Min)
                {
                    oCursor.XReference = (oCursor.XAxis as PlotAxis).PercentToValue((1 + ix) * 0.5 / cDataCursors);
                    QuantizeCursor(oCursor);
                }
                oCursor.Visible = bVisible;
            }

            if (bVisible && m_oSelectedCursor == null)
            {
                // Showing selects cursor 0 if nothing is selected, so the marker has a target.
                m_oSelectedCursor = GetCursor(0);
            }

            SetMarkerVisible(bVisible);
            m_bIgnoreLimitChange = false;
            // Sends the bulk notification when hiding as well as when showing.
            FireCursorTrackingNotification(null, true);
        }

        private void SetLineThickness(int iThickness)
        {
            m_iThickness = iThickness;
            foreach (DataCursor oCursor in DataCursors)
            {
                oCursor.Line.Thickness = iThickness;
            }
        }

        private DataCursor CreateNewDataCursor()
        {
            // The new cursor takes the current thickness and visibility and the next colour in the
            // rotation.
            DataCursor oCursor = new DataCursor("Data-Cursor " + Count)
            {
                Line = { Thickness = m_iThickness },
                Visible = m_bDataCursorsVisible
            };
            oCursor.Line.Color = s_aoCursorColor[(m_ixColorID++) % s_aoCursorColor.Length];

            oCursor.PropertyChanged += limit_PropertyChanged;
            // Takes its axis names from the marker, so earlier SetXAxis and SetYAxis calls carry
            // over to later cursors.
            oCursor.YAxisName = m_oSelectedCursorMarker.YAxisName;
            oCursor.XAxisName = m_oSelectedCursorMarker.XAxisName;
            return oCursor;
        }

        private void ShowCursorBand(bool bShow)
        {
            if (m_oEditSourceBand == null)
            {
                // Built as a translucent, non-interactive fill on layer 84, one below the cursors
                // (85) and two below the marker (86).
                PlotLimitBandX oBand = new PlotLimitBandX();
                oBand.Name = "source-region";
                oBand.ClippingStyle = PlotClippingStyle.percentWithPen;
                oBand.Layer = 84;
                oBand.Color = Color.FromArgb(64, Color.RosyBrown);
                oBand.HitRegionSize = 0;
                oBand.UserCanMove = false;
                oBand.UserCanEdit = false;
                oBand.ContextMenuEnabled = false;
                oBand.Enabled = false;
                oBand.YAxisName = m_oSelectedCursorMarker.YAxisName;
                oBand.XAxisName = m_oSelectedCursorMarker.XAxisName;
                m_oEditSourceBand = oBand;
            }

            // Added to the plot limits on every call, whether the band is shown or hidden.
            Limits.Add(m_oEditSourceBand);

            if (bShow)
            {
                AdjustCursorBand();
            }

            m_oEditSourceBand.Visible = bShow;
        }

        private void AdjustCursorBand()
        {
            // Does nothing without a band or with fewer than two cursors. Otherwise the band spans
            // cursor 0 to cursor 1, in whatever order their positions are.
            if (m_oEditSourceBand == null || Count < 2)
            {
                return;
            }

            m_oEditSourceBand.XStart = GetCursor(0).XReference;
            m_oEditSourceBand.XStop = GetCursor(1).XReference;
        }

        private void InitializeSelectedCursorMarker()
        {
            // The marker sits on layer 86, above the cursors. Its starting X of 500 is replaced
            // whenever SetMarkerVisible shows it.
            m_oSelectedCursorMarker                 = new PlotAnnotationText();
            m_oSelectedCursorMarker.ClippingStyle   = PlotClippingStyle.percentWithPen;
            m_oSelectedCursorMarker.ContextMenuEnabled = false;
            m_oSelectedCursorMarker.FixedSize       = true;
            m_oSelectedCursorMarker.Font            = new Font("Symbol", 10, FontStyle.Bold, GraphicsUnit.Point, 2);
            m_oSelectedCursorMarker.Height          = 100;
            m_oSelectedCursorMarker.Name            = SELECTED_MARKER_NAME;
            m_oSelectedCursorMarker.Text            = "¬¨®";
            m_oSelectedCursorMarker.TitleText       = "_ACTIVECURSORMARKER";
            m_oSelectedCursorMarker.Width           = 500;
            m_oSelectedCursorMarker.X               = 500;
            m_oSelectedCursorMarker.Layer           = 86;
            m_oSelectedCursorMarker.Visible         = false;

            m_oSignalControl.PlotControl.Annotations.Add(m_oSelectedCursorMarker);
        }

        private void SwapFirstTwoCursors()
        {
            // Requires at least two cursors, or Reverse throws. The cursors trade places, then
            // their labels are swapped back, so labels stay at index 0 and 1.
            DataCursors.Reverse(0, 2);
            string sLabel = DataCursors[0].Label;
            DataCursors[0].Label = DataCursors[1].Label;
            DataCursors[1].Label = sLabel;
            if (m_bShowCursorBand)
            {
                AdjustCursorBand();
            }
        }

        private void InitializeDefaultNumberOfCursors()
        {
            // Records the preference count as the remembered normal count and appends that many
            // cursors.
            m_icNormalDataCursors = PlotModel.PlotPreferences.NumberOfCursors;
            for (int ix = 0; ix < m_icNormalDataCursors; ++ix)
            {
                AddCursor();
            }
        }

        #endregion
    }
}
