using Obsaro.Plotting.LocalizedStrings;
using Obsaro.Plotting.Model;
using Obsaro.Plotting.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.Plotting.UI.Legend
{
    /// <summary>
    /// Individual group of plottable traces.
    /// </summary>
    public class TraceGroup : GroupBase
    {
        // ====================================================================
        // Member data...
        //
        //      Data declaration...
        //
        private PlotRegionBase m_oPlotRegion = null;

        //      Properties...
        //
        public PlotRegionBase PlotRegion
        {
            get { return m_oPlotRegion; }
            set { m_oPlotRegion = value; }
        }

        // ====================================================================
        // Class data...
        //
        // Each grouping of traces sorts itself.
        private static TraceItemSorter s_oTraceItemSorter = new TraceItemSorter();

        /// <summary>
        /// Caption can show summary info tagged after the caption if
        /// the mode is enabled.
        /// </summary>
        public static bool SummaryCaptionEnabled { get; set; }

        // ====================================================================
        // Construction & Initialization...
        //
        public TraceGroup(LegendForm oLegendForm)
            : this(oLegendForm, null, true)
        { }

        public TraceGroup(LegendForm oLegendForm, PlotRegionBase oPlotRegion)
            : this(oLegendForm, oPlotRegion, true)
        { }

        /// <summary>
        /// Private constructor used with bWithEventHandlers false only for the drag ghost, which
        /// must not react to mouse input or be exploded; the public constructors always pass true.
        /// </summary>
        private TraceGroup(LegendForm oLegendForm, PlotRegionBase oPlotRegion, bool bWithEventHandlers)
            : base(oLegendForm, bWithEventHandlers)
        {
            this.m_oPlotRegion = oPlotRegion;

            // With no plot region the caption stays as set by the base class, and CanAcceptTrace
            // then accepts any trace.
            if (oPlotRegion != null)
            {
                this.Text = oPlotRegion.LegendGroupTitle;
            }

            this.Left = 0;

            this.ckGroupVisible.Checked = true;

            // Each handler added here has a matching removal in Teardown; adding another handler
            // needs a removal there too.
            if (bWithEventHandlers)
            {
                // grouping...
                this.gbGroupItems.MouseDown += new MouseEventHandler(groupBox_MouseDown);

                // focus handling...
                MouseEventHandler mouseUp = new MouseEventHandler(any_MouseUp);
                // One delegate is shared by the group box and the control itself so a mouse-up on
                // either one returns focus to the plot.
                this.gbGroupItems.MouseUp += mouseUp;
                this.MouseUp += mouseUp;
            }

            // Only groups built with handlers may be exploded, so the ghost copy never is.
            this.AllowExplode = bWithEventHandlers;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TraceGroup
            // 
            this.Name = "TraceGroup";
            this.Size = new System.Drawing.Size(178, 150);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Escape hatch for unregistration of all event handlers,
        /// to prevent memory leaks.
        /// </summary>
        protected override void Teardown()
        {
            // remove event handlers...
            //
            gbGroupItems.MouseDown -= new MouseEventHandler(groupBox_MouseDown);

            // focus handling...
            gbGroupItems.MouseUp -= new MouseEventHandler(any_MouseUp);
            // Removing a new delegate instance works because delegate equality compares target and
            // method, not the instance.
            this.MouseUp -= new MouseEventHandler(any_MouseUp);

            base.Teardown();
        }


        /// <summary>
        /// Adds the specified Trace Item to this trace group
        /// </summary>
        /// <param name="oItem">TraceItem to add</param>
        public void AddTraceItem(TraceItem oItem)
        {
            // The item is given its group and checkability before it is added, so any handler run
            // by Controls.Add already sees the owning group.
            oItem.TraceGroup = this;
            oItem.IsCheckable = this.GroupVisible;

            gbGroupItems.Controls.Add(oItem);

            // The first item sets the group width and needs no sort; a later item triggers a
            // re-sort so child order stays sorted.
            if (this.ChildCount == 1)
            {
                this.AdjustGroupWidthToItem(oItem);
            }
            else
            {
                this.SortItems();
            }

            // Layout runs after sorting so that positions follow the sorted child order.
            this.LayoutItems(this.m_bIsCollapsed);

            AdjustCaption();
        }

        /// <summary>
        /// Remove Trace Item from Group.
        /// 
        /// Sets the <see cref="TraceGroup"/> property of the Trace Item to null.
        /// </summary>
        public void RemoveTraceItem(TraceItem oItem)
        {
            gbGroupItems.Controls.Remove(oItem);

            oItem.TraceGroup = null;

            // Layout is skipped once the group is empty; AdjustCaption then also returns early and
            // leaves the old caption text.
            if (this.ChildCount > 0)
            {
                this.LayoutItems(this.m_bIsCollapsed);
            }

            this.AdjustCaption();
        }

        /// <summary>
        /// Get a list of the items in the group.
        /// </summary>
        /// <returns>A list of <see cref="TraceItem"/> in this group.</returns>
        public List<TraceItem> GetAllTraceItems()
        {
            List<TraceItem> listItems = new List<TraceItem>();

            foreach (System.Windows.Forms.Control oControl in gbGroupItems.Controls)
            {
                if (oControl is TraceItem)
                {
                    listItems.Add((TraceItem)oControl);
                }
            }
            return listItems;
        }

        public void ForceAllVisible()
        {
            this.GroupVisible = true;

            // The cast assumes the group box holds only TraceItem controls; any other control
            // would throw here, unlike GetAllTraceItems, which filters by type.
            foreach (Control oControl in gbGroupItems.Controls)
            {
                ((TraceItem)oControl).ForceVisible();
            }
        }

        public void SetTraceItemColor(SignalInfo oSignalInfo, Color oColor)
        {
            foreach (TraceItem item in gbGroupItems.Controls)
            {
                // Compares by reference, so every item bound to this same SignalInfo object gets
                // recoloured.
                if (item.SignalInfo == oSignalInfo)
                {
                    item.TraceColor = oColor;
                }
            }
        }

        // ====================================================================
        // Event Handlers...
        //
        private void groupBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point ptStart = new Point(e.X, e.Y);
                // The point is shifted from group-box coordinates into this control's coordinates,
                // and the screen point is passed alongside it for the drag.
                ptStart.Offset(gbGroupItems.Left, gbGroupItems.Top);

                ((LegendForm)this.TopLevelControl).BeginDraggingChild(
                    this
                    , this.CreateGhostGroup()
                    , ptStart
                    , this.gbGroupItems.PointToScreen(new Point(e.X, e.Y))
                    );
            }
        }

        private void any_MouseUp(object sender, MouseEventArgs e)
        {
            this.LegendForm.FocusPlot();
        }
 
        internal override void HandleFileVisibilityChanged()
        {                       
            foreach (TraceItem oItem in gbGroupItems.Controls)
            {
                oItem.UpdateTraceVisibility();
                oItem.UpdateTraceCheckability();
            }
        }

        protected override void HandleGroupVisibilityChanged()
        {
            foreach (TraceItem oItem in gbGroupItems.Controls)
            {
                oItem.UpdateTraceCheckability();
            }

            // Update the visibility of any plotting region that corresponds
            // to this trace group.

            if (m_oPlotRegion != null)
            {
                // Hiding the group also hides its plot region; groups without a region only
                // refresh the checkability of their items.
                this.m_oLegendForm.SetPlotRegionVisibility(m_oPlotRegion, this.GroupVisible);
            }
        }
    
        protected override void SortItems()
        {
            int iChildCount = ChildCount;

            // Sorting requires at least 2 children
            if (iChildCount <= 1) return;

            // Copy the list to an array...
            Control[] controls = new Control[iChildCount];
            // The children are copied out first because SetChildIndex reorders the live collection
            // while the loop runs.
            gbGroupItems.Controls.CopyTo(controls, 0);

            // Do the sort...
            Array.Sort(controls, TraceGroup.s_oTraceItemSorter);

            // Lay them back out...
            for (int index = 0; index < iChildCount; index++)
            {
                // Setting indices in ascending order leaves child index equal to the sorted
                // position, for example sorted [B, A] becomes B=0, A=1.
                gbGroupItems.Controls.SetChildIndex(controls[index], index);
            }
        }

        public override bool CanAcceptTrace(TraceItem oItem)
        {
            // if there is no plot region then there are no restrictions -
            // just add the traces...
            if (this.PlotRegion == null) return true;

            return this.PlotRegion.CanAcceptSignal(oItem.SignalInfo);
        }


        /// <summary>
        /// Update the caption text to reflect state of group (summary or not)
        /// </summary>
        private void AdjustCaption()
        {
            // An empty group keeps whatever caption it already had.
            if (ChildCount < 1)
            {
                return;
            }

            // State regions never show the count; && binds tighter than ||, so this reads "summary
            // off, or a region that is State".
            if(!SummaryCaptionEnabled || PlotRegion != null && PlotRegion.RegionType == ERegion.State)
            {
                gbGroupItems.Text = Text;
                return;
            }

            //Render summary caption...
            gbGroupItems.Text = $"{Text} ({ChildCount} {( ChildCount == 1 ? SR.Signal_lc : SR.Signals_lc)})";
        }

        private Control CreateGhostGroup()
        {
            // No legend form and no handlers: the ghost only mirrors looks for the drag and must
            // not take part in focus or dragging.
            TraceGroup oGhostGroup = new TraceGroup(null, null, false);
            oGhostGroup.GroupVisible = this.GroupVisible;
            oGhostGroup.Text = this.Text;

            // create ghosted versions of the child items and add them
            // to the child group...
            foreach (TraceItem oItem in gbGroupItems.Controls)
            {
                oGhostGroup.gbGroupItems.Controls.Add(oItem.CreateGhostItem());
            }

            // size it so that it looks more or less right...
            if (gbGroupItems.Controls.Count > 0)
            {
                // Widths are set from the first child only, plus fixed margins of 4 and 20 pixels;
                // the ghost is not meant to be exact.
                oGhostGroup.gbGroupItems.Width = gbGroupItems.Controls[0].Width + 4;
                oGhostGroup.Width = this.gbGroupItems.Right + 20;
            }

            oGhostGroup.LayoutItems(false);

            // Height uses this group's box bottom, not the ghost's, so the ghost matches the size
            // of the source group.
            oGhostGroup.Height = gbGroupItems.Bottom + 10;

            return oGhostGroup;
        }
    }
}
