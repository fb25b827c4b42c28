/*
 * Maintains a floating legend window that stacks group controls vertically inside a scroll panel:
 * trace groups, each tied to a plot region, plus at most one file group that is kept as the last
 * child. Groups are added through AddTraceGroup and AddFileGroup, and any child resize restacks
 * the children through LayoutChildren and refits the form height. Dragging follows a fixed call
 * order. A group or trace calls BeginDraggingChild, OnMouseMove then passes each move to
 * DragChild, which reorders the legend controls live. When the mouse is released, any_MouseUp
 * calls EndDraggingChild, which applies the final arrangement to the plot model through the
 * SignalControl. The drag fields hold state shared by these steps, and m_bIgnoreResizeEvents stops
 * the form's own width changes from triggering a layout again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Obsaro.Plotting.Model;
using Obsaro.Plotting.Properties;
using System.Linq;
using System.Xml.Linq;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Obsaro.Plotting.UI.Legend;
using System.ComponentModel;
using System.Resources;
using Obsaro.Plotting.LocalizedStrings;
using System.Diagnostics.Eventing.Reader;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.Plotting.UI.Legend
{
    public class LegendForm : Form
    {
        /// <summary>
        /// Used twice: as the gap below the owner's top in SetHomeLocation, and as the amount taken
        /// off the screen's working-area height in SetHeight to cap the form height.
        /// </summary>
        const int FORM_TOP_MARGIN = 125;
        const int FORM_RIGHT_MARGIN = 5;

        const int CHILD_SPACING = 5;
        const int CHILD_TOP_MARGIN = 10;
        const int CHILD_BOTTOM_MARGIN = 10;
        /// <summary>
        /// The form is always this much wider than each child. AdjustFormWidthToChild adds it and
        /// AdjustChildrenToFormWidth subtracts it, so the two agree: a 400 px child gives a 431 px
        /// form, which sizes children back to 400.
        /// </summary>
        const int CHILD_RIGHT_MARGIN = 31;

        /// <summary>
        /// Mouse position within the title bar when it was pressed; titleBar_MouseMove moves the
        /// form by the offset from this point.
        /// </summary>
        int m_iPrevX;
        int m_iPrevY;
        /// <summary>
        /// Form width at the last child-width pass, so an unforced AdjustChildrenToFormWidth can
        /// return at once when the width has not changed.
        /// </summary>
        int m_iPrevWidth;
        /// <summary>
        /// Set again on every drag move by DragChild; false when the hovered group rejects the
        /// trace, which makes DropTrace restore the legend instead of committing.
        /// </summary>
        bool m_bAllowDropTrace;
        bool m_bIsDraggingForm;
        bool m_bIsDraggingChild;
        /// <summary>
        /// True while this form changes widths itself, so child_Resized does not restack children
        /// in the middle of that change.
        /// </summary>
        bool m_bIgnoreResizeEvents;
        bool m_bShowFileItems;

        SignalControl m_oSignalControl;
        /// <summary>
        /// Floating copy of the dragged child, created in BeginDraggingChild and moved with the
        /// mouse.
        /// </summary>
        GhostForm m_oGhost;
        Control m_oDragSource;
        /// <summary>
        /// Plot region of the group the drag started in. It is fixed for the whole drag, even after
        /// the legend controls are rearranged.
        /// </summary>
        PlotRegionBase m_oDragSourceRegion;
        /// <summary>
        /// Group that currently holds the dragged trace. DragTraceOverGroup updates it whenever the
        /// trace moves to another group.
        /// </summary>
        TraceGroup m_oDragSourceGroup;
        /// <summary>
        /// Last group the trace was moved into; it stays null if the trace never left its group,
        /// and DropTrace then does nothing.
        /// </summary>
        TraceGroup m_oDragTargetGroup;
        /// <summary>
        /// The single file group, if any. AddTraceGroup and BasicInsertChild place trace groups
        /// above it so it stays last.
        /// </summary>
        FileGroup m_oFileGroup;

        Syncfusion.Windows.Forms.Tools.GradientLabel titleBar;
        Syncfusion.Windows.Forms.Tools.BorderLayout borderLayout1;
        System.Windows.Forms.Panel pnlFooter;
        System.Windows.Forms.LinkLabel btnHideAllGroups;
        System.ComponentModel.IContainer components;
        System.Windows.Forms.LinkLabel btnShowAllGroups;
        Syncfusion.Windows.Forms.Tools.FlowLayout flowLayout1;
        System.Windows.Forms.Button btnClose;
        protected CustomAutoScrollPanel.ScrollablePanel m_oScrollPanel;

        /// <summary>
        /// The form starts hidden and out of the taskbar, and is owned by oOwner. Horizontal
        /// scrolling is turned off because children are always sized to the form width.
        /// InitLiterals then replaces the texts set by InitializeComponent.
        /// </summary>
        public LegendForm(Form oOwner, SignalControl oSignalControl, bool bShowFileItems)
        {
            InitializeComponent();

            Visible = false;
            ShowInTaskbar = false;
            TopMost = false;
            Owner = oOwner;
            m_oSignalControl = oSignalControl;
            m_oScrollPanel.HorizontalScroll.Enabled = false;
            m_oScrollPanel.HorizontalScroll.Visible = false;
            m_oScrollPanel.AutoSize = false;
            titleBar.BackColor = SystemColors.ActiveCaption;
            InitLiterals();
            m_bShowFileItems = bShowFileItems;
        }

        #region Public Method
        /// <summary>
        /// Outer height minus client height, which is the caption and border size; the height
        /// formulas add it so that the client area fits the content.
        /// </summary>
        private int TopBorderHeight
        {
            get { return Height - ClientSize.Height; }
        }

        /// <summary>
        /// Counts every child in the scroll panel, including the file group when one is present.
        /// </summary>
        private int Count
        {
            get { return m_oScrollPanel.Controls.Count; }
        }

        /// <summary>
        /// Builds a new list on each call, in legend order, with the file group left out. The loop
        /// casts each child to GroupBase.
        /// </summary>
        public List<TraceGroup> AllTraceGroups
        {
            get
            {
                List<TraceGroup> oTraceGroups = new List<TraceGroup>();
                foreach (GroupBase oChild in m_oScrollPanel.Controls)
                {
                    if (oChild is TraceGroup)
                    {
                        oTraceGroups.Add((TraceGroup)oChild);
                    }
                }
                return oTraceGroups;
            }
        }

        public bool SupportsGroupExplode { get; set; } = true;

        /// <summary>
        /// Read by BeginDraggingChild; when false, a drag request is ignored.
        /// </summary>
        public bool AllowDragTraceItemOrGroup { get; set; } = true;

        /// <summary>
        /// The added controls are laid out in the footer by flowLayout1. The SizeChanged handler
        /// refits the form height whenever the footer resizes, for example when controls wrap to a
        /// new row.
        /// </summary>
        public void AddLegendFooterControls(params Control[] aoControl)
        {
            foreach (Control oControl in aoControl)
            {
                pnlFooter.Controls.Add(oControl);
            }

            pnlFooter.SizeChanged += new EventHandler(pnlFooter_SizeChanged);

        }

        /// <summary>
        /// Copies each trace group's title from its plot region's LegendGroupTitle; the file group
        /// is skipped.
        /// </summary>
        public void UpdateTraceGroupTitles()
        {
            foreach (Control oChild in m_oScrollPanel.Controls)
            {
                if (oChild is TraceGroup)
                {
                    ((TraceGroup)oChild).Text = ((TraceGroup)oChild).PlotRegion.LegendGroupTitle;
                }
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Teardown runs before the designer components and the base form are disposed, so the
        /// children and handlers are released first.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Teardown();

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Clear disposes the trace groups and the file group. The close icon image is disposed
        /// explicitly, and the same handlers hooked in InitializeComponent and OnLoad are removed
        /// here.
        /// </summary>
        protected virtual void Teardown()
        {
            Clear();
            if (btnClose.BackgroundImage != null)
            {
                btnClose.BackgroundImage.Dispose();
                btnClose.BackgroundImage = null;
            }
            titleBar.MouseDown -= new MouseEventHandler(titleBar_MouseDown);
            titleBar.MouseMove -= new MouseEventHandler(titleBar_MouseMove);
            titleBar.MouseUp -= new MouseEventHandler(titleBar_MouseUp);
            btnShowAllGroups.LinkClicked -= new LinkLabelLinkClickedEventHandler(btnShowHideAll_LinkClicked);
            btnHideAllGroups.LinkClicked -= new LinkLabelLinkClickedEventHandler(btnShowHideAll_LinkClicked);

            this.MouseUp -= new MouseEventHandler(any_MouseUp);
            m_oScrollPanel.MouseUp -= new MouseEventHandler(any_MouseUp);

            btnClose.Click -= new EventHandler(btnClose_Click);
        }

        /// <summary>
        /// Uses borderLayout1 to place the title bar at the top, the scroll panel in the centre and
        /// the footer at the bottom, while flowLayout1 lays the footer links out in a row. The
        /// close button sits inside the title bar, anchored to its top-right corner. Title-bar and
        /// link handlers are hooked here; the mouse-up and close handlers are hooked in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.titleBar = new Syncfusion.Windows.Forms.Tools.GradientLabel();
            this.borderLayout1 = new Syncfusion.Windows.Forms.Tools.BorderLayout(this.components);
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnShowAllGroups = new System.Windows.Forms.LinkLabel();
            this.btnHideAllGroups = new System.Windows.Forms.LinkLabel();
            this.flowLayout1 = new Syncfusion.Windows.Forms.Tools.FlowLayout(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.m_oScrollPanel = new CustomAutoScrollPanel.ScrollablePanel();
            this.titleBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).BeginInit();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayout1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_oScrollPanel
            // 
            this.m_oScrollPanel.AutoScroll = true;
            this.m_oScrollPanel.AutoScrollHorizontalMaximum = 100;
            this.m_oScrollPanel.AutoScrollHorizontalMinimum = 0;
            this.m_oScrollPanel.AutoScrollHPos = 0;
            this.m_oScrollPanel.AutoScrollVerticalMaximum = 100;
            this.m_oScrollPanel.AutoScrollVerticalMinimum = 0;
            this.m_oScrollPanel.AutoScrollVPos = 0;
            this.m_oScrollPanel.EnableAutoScrollHorizontal = true;
            this.m_oScrollPanel.EnableAutoScrollVertical = true;
            this.m_oScrollPanel.Location = new System.Drawing.Point(0, 29);
            this.borderLayout1.SetMinimumSize(this.m_oScrollPanel, new System.Drawing.Size(485, 474));
            this.m_oScrollPanel.Name = "m_oScrollPanel";
            this.borderLayout1.SetPosition(this.m_oScrollPanel, Syncfusion.Windows.Forms.Tools.BorderPosition.Center);
            this.borderLayout1.SetPreferredSize(this.m_oScrollPanel, new System.Drawing.Size(362, 335));
            this.m_oScrollPanel.Size = new System.Drawing.Size(485, 483);
            this.m_oScrollPanel.TabIndex = 0;
            this.m_oScrollPanel.VisibleAutoScrollHorizontal = false;
            this.m_oScrollPanel.VisibleAutoScrollVertical = false;
            // 
            // titleBar
            // 
            titleBar.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.None, System.Drawing.SystemColors.ActiveCaptionText, System.Drawing.SystemColors.ActiveCaption);
            titleBar.BorderSides = ((System.Windows.Forms.Border3DSide)(((System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top) | System.Windows.Forms.Border3DSide.Right) | System.Windows.Forms.Border3DSide.Bottom));
            titleBar.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            titleBar.Controls.Add(this.btnClose);
            titleBar.Font = new System.Drawing.Font("Tahoma", 7.813954F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            titleBar.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            titleBar.Location = new System.Drawing.Point(0, 0);
            borderLayout1.SetMinimumSize(titleBar, new System.Drawing.Size(485, 30));
            titleBar.Name = "titleBar";
            borderLayout1.SetPosition(titleBar, Syncfusion.Windows.Forms.Tools.BorderPosition.Top);
            borderLayout1.SetPreferredSize(titleBar, new System.Drawing.Size(492, 29));
            titleBar.Size = new System.Drawing.Size(485, 29);
            titleBar.TabIndex = 6;
            titleBar.Text = " $Plot Legend";
            titleBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            titleBar.MouseDown += new MouseEventHandler(titleBar_MouseDown);
            titleBar.MouseMove += new MouseEventHandler(titleBar_MouseMove);
            titleBar.MouseUp += new MouseEventHandler(titleBar_MouseUp);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));

            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.BackgroundImage = Obsaro.Plotting.Properties.Resources.CloseIcon;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.95349F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(460, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 24);
            this.btnClose.TabIndex = 10;
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // borderLayout1
            // 
            borderLayout1.ContainerControl = this;
            borderLayout1.HGap = 0;
            borderLayout1.VGap = 0;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnShowAllGroups);
            this.pnlFooter.Controls.Add(this.btnHideAllGroups);
            this.pnlFooter.Location = new System.Drawing.Point(0, 512);
            this.borderLayout1.SetMinimumSize(this.pnlFooter, new System.Drawing.Size(485, 22));
            this.pnlFooter.Name = "pnlFooter";
            this.borderLayout1.SetPosition(this.pnlFooter, Syncfusion.Windows.Forms.Tools.BorderPosition.Bottom);
            this.borderLayout1.SetPreferredSize(this.pnlFooter, new System.Drawing.Size(362, 20));
            this.pnlFooter.Size = new System.Drawing.Size(485, 20);
            this.pnlFooter.TabIndex = 8;
            // 
            // btnShowAllGroups
            // 
            this.btnShowAllGroups.AutoSize = true;
            this.btnShowAllGroups.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShowAllGroups.Location = new System.Drawing.Point(3, 3);
            this.btnShowAllGroups.Name = "btnShowAllGroups";
            this.btnShowAllGroups.Size = new System.Drawing.Size(100, 14);
            this.btnShowAllGroups.TabIndex = 2;
            this.btnShowAllGroups.TabStop = true;
            this.btnShowAllGroups.Text = "$Show all groups";
            this.btnShowAllGroups.LinkClicked += new LinkLabelLinkClickedEventHandler(btnShowHideAll_LinkClicked);
            // 
            // btnHideAllGroups
            // 
            this.btnHideAllGroups.AutoSize = true;
            this.btnHideAllGroups.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHideAllGroups.Location = new System.Drawing.Point(118, 3);
            this.btnHideAllGroups.Name = "btnHideAllGroups";
            this.btnHideAllGroups.Size = new System.Drawing.Size(93, 14);
            this.btnHideAllGroups.TabIndex = 1;
            this.btnHideAllGroups.TabStop = true;
            this.btnHideAllGroups.Text = "$Hide all groups";
            this.btnHideAllGroups.LinkClicked += new LinkLabelLinkClickedEventHandler(btnShowHideAll_LinkClicked);
            // 
            // flowLayout1
            // 
            this.flowLayout1.Alignment = Syncfusion.Windows.Forms.Tools.FlowAlignment.Near;
            this.flowLayout1.AutoHeight = true;
            this.flowLayout1.BottomMargin = 3;
            this.flowLayout1.ContainerControl = this.pnlFooter;
            this.flowLayout1.HGap = 15;
            this.flowLayout1.HorzFarMargin = 3;
            this.flowLayout1.HorzNearMargin = 3;
            this.flowLayout1.TopMargin = 3;
            // 
            // LegendForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(485, 532);
            this.ControlBox = false;
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.m_oScrollPanel);
            this.Controls.Add(this.titleBar);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.Name = "LegendForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.titleBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayout1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// A release over either the form or the scroll panel reaches any_MouseUp, so a drag ends
        /// wherever the button is let go. Teardown removes these same handlers.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.MouseUp += new MouseEventHandler(any_MouseUp);
            m_oScrollPanel.MouseUp += new MouseEventHandler(any_MouseUp);

            btnClose.Click += new EventHandler(btnClose_Click);
        }

        /// <summary>
        /// Runs on every layout pass, but the unforced call returns early unless the form width has
        /// actually changed.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            AdjustChildrenToFormWidth(false);
        }

        /// <summary>
        /// Auto-scroll is turned on only while the form is visible and turned off when it is
        /// hidden.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            m_oScrollPanel.AutoScroll = Visible;
            
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// While a child is being dragged the form holds mouse capture, so moves arrive here. The
        /// ghost follows the screen position, and DragChild gets the point in scroll-panel
        /// coordinates. X is pinned 2 px inside the first child, so GetChildAtPoint in DragChild
        /// tests only the vertical position.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (m_bIsDraggingChild)
            {
                Cursor = Cursors.Hand;
                MoveGhost(MousePosition);
                Point oLocation = m_oScrollPanel.PointToClient(MousePosition);
                oLocation.X = m_oScrollPanel.Controls[0].Left + 2;
                DragChild(oLocation);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Footer growth or shrinkage changes the space left for the groups, so the form height is
        /// recomputed.
        /// </summary>
        void pnlFooter_SizeChanged(object sender, EventArgs e)
        {
            AdjustHeightToFit();
        }

        /// <summary>
        /// The capture and the drag flag are cleared before EndDraggingChild, so layout moves
        /// during the drop do not reach DragChild. The height refit and the plot focus happen on
        /// every release, whether or not a drag was in progress.
        /// </summary>
        void any_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_bIsDraggingChild)
            {
                Capture = m_bIsDraggingChild = false;
                EndDraggingChild();
            }

            AdjustHeightToFit();
            FocusPlot();
        }

        /// <summary>
        /// Capturing on the title bar keeps move events coming even when the cursor leaves it
        /// during a fast drag.
        /// </summary>
        void titleBar_MouseDown(object sender, MouseEventArgs e)
        {
            m_bIsDraggingForm = titleBar.Capture = true;
            m_iPrevX = e.X;
            m_iPrevY = e.Y;
        }

        /// <summary>
        /// Example: pressed at (100,10), then moved to (130,12): the form moves 30 right and 2
        /// down. The title bar moves with the form, so the cursor is back at (100,10) relative to
        /// it.
        /// </summary>
        void titleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bIsDraggingForm)
            {
                Left += e.X - m_iPrevX;
                Top += e.Y - m_iPrevY;
            }
        }

        /// <summary>
        /// Ends the form move and gives focus back to the plot.
        /// </summary>
        void titleBar_MouseUp(object sender, MouseEventArgs e)
        {
            m_bIsDraggingForm = Capture = false;
            FocusPlot();
        }

        /// <summary>
        /// A group that expands or collapses changes height, so its siblings are restacked and the
        /// form may shrink to fit.
        /// </summary>
        void child_Resized(object oSender, EventArgs e)
        {
            if (!m_bIgnoreResizeEvents)
            {
                LayoutChildren(true);
            }
        }

        /// <summary>
        /// One handler serves both links, and the sender decides the direction. Hiding sets
        /// GroupVisible on each trace group inside a BeginUpdate/EndUpdate pair. Showing sets each
        /// region's IsRegionVisible and then does one RebuildPlot with the Data hint. The file
        /// group is left unchanged in both cases.
        /// </summary>
        void btnShowHideAll_LinkClicked(object oSender, LinkLabelLinkClickedEventArgs e)
        {
            bool bVisible = oSender == btnShowAllGroups;

            if (!bVisible)
            {
                m_oSignalControl.PlotControl.BeginUpdate();
            }

            foreach (GroupBase oGroup in m_oScrollPanel.Controls)
            {
                if (oGroup is TraceGroup)
                {
                    if (bVisible)
                    {
                        ((TraceGroup)oGroup).PlotRegion.IsRegionVisible = bVisible;
                    }
                    else
                    {
                        oGroup.GroupVisible = bVisible;
                    }
                }
            }

            if (bVisible)
            {
                m_oSignalControl.RebuildPlot(ERebuildHints.Data);
            }
            else
            {
                m_oSignalControl.PlotControl.EndUpdate();
            }
        }

        /// <summary>
        /// Hides the form rather than closing it, so the same instance can be shown again.
        /// </summary>
        void btnClose_Click(object sender, EventArgs e)
        {
            Hide();
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Called after most legend interactions so that keyboard input goes back to the plot.
        /// </summary>
        internal void FocusPlot()
        {
            if (m_oSignalControl != null)
            {
                m_oSignalControl.Focus();
            }
        }

        /// <summary>
        /// Right-aligns the form to the owner with a 5 px gap, 125 px below the owner's top.
        /// Example: owner Right 1200, Top 100, form width 300 gives (895, 225).
        /// </summary>
        internal void SetHomeLocation()
        {
            if (Owner != null)
            {
                Location = new Point(Owner.Right - Width - FORM_RIGHT_MARGIN, Owner.Top + FORM_TOP_MARGIN);
            }
        }

        /// <summary>
        /// Growing the width by 1 makes the next layout pass see a changed width, so
        /// AdjustChildrenToFormWidth resizes every child.
        /// </summary>
        internal void AdjustLayout()
        {
            LayoutChildren(true);
            Width += 1;
        }

        /// <summary>
        /// Stacks the children from the top. The first child goes at CHILD_TOP_MARGIN minus the
        /// scroll offset, and each later child goes 5 px below the previous one's bottom. Example:
        /// offset 0, heights 40 and 60 give tops 10 and 55.
        /// </summary>
        internal void LayoutChildren(bool bAllowFormToShrink)
        {
            int y = CHILD_TOP_MARGIN - m_oScrollPanel.AutoScrollVPos;

            int iCount = m_oScrollPanel.Controls.Count;

            for (int i = 0; i < iCount; i++)
            {
                if (i > 0)
                {
                    y = m_oScrollPanel.Controls[i - 1].Bottom + CHILD_SPACING;
                }
                m_oScrollPanel.Controls[i].Top = y;
            }

            if (bAllowFormToShrink)
            {
                AdjustHeightToFit();
            }
            else
            {
                // Grow-only path: the form may get taller to reach the last child but never
                // shorter. This path reads Controls[iCount - 1], so at least one child must be
                // present.
                SetHeight(
                    Math.Max(
                        Height,
                        m_oScrollPanel.AutoScrollVPos + m_oScrollPanel.Controls[iCount - 1].Bottom + TopBorderHeight + pnlFooter.Height + CHILD_BOTTOM_MARGIN)
                    );
            }
        }

        /// <summary>
        /// Passes a single trace's visibility change to the signal control, then gives focus back
        /// to the plot.
        /// </summary>
        internal void HandleTraceVisibilityChanged(SignalInfo oInfo)
        {
            m_oSignalControl.SignalVisibilityChanged(oInfo);
            FocusPlot();
        }

        /// <summary>
        /// The BeginUpdate/EndUpdate pair makes the plot handle the region visibility change as one
        /// update.
        /// </summary>
        internal void SetPlotRegionVisibility(PlotRegionBase m_oPlotRegion, bool bVisible)
        {
            m_oSignalControl.PlotControl.BeginUpdate();
            m_oSignalControl.SetRegionVisible(m_oPlotRegion, bVisible);
            m_oSignalControl.PlotControl.EndUpdate();
            FocusPlot();
        }

        /// <summary>
        /// File group is the last child and we need to maintatin it as the last child, so it
        /// must know to trigger some events if file visibility is changing.
        /// </summary>
        internal void HandleFileVisibilityChanged()
        {
            // Every child is notified, including the file group.
            foreach (GroupBase oGroup in m_oScrollPanel.Controls)
            {
                oGroup.HandleFileVisibilityChanged();
            }
            
            FocusPlot();
        }

        /// <summary>
        /// With a file group present, Count - 1 is the file group's own index, so the new group
        /// lands just above it.
        /// </summary>
        internal void AddTraceGroup(TraceGroup oGroup)
        {
            if (m_oFileGroup == null)
            {
                BasicAddChild(oGroup);
            }
            else
            {
                BasicInsertChild(Count - 1, oGroup);
            }
        }

        /// <summary>
        /// A second file group is ignored. Trace groups added later are inserted above this one.
        /// </summary>
        internal void AddFileGroup(FileGroup oGroup)
        {
            if (m_oFileGroup != null)
            {
                return;
            }
            BasicAddChild(oGroup);
            m_oFileGroup = oGroup;
        }

        /// <summary>
        /// Keeps removing the first child until the panel is empty. Each child's Resize handler is
        /// removed first. Only trace groups are disposed inside the loop; the file group is cleared
        /// and disposed through ClearAndDispose afterwards.
        /// </summary>
        internal void Clear()
        {
            while (m_oScrollPanel.Controls.Count > 0)
            {
                Control oControl = m_oScrollPanel.Controls[0];
                oControl.Resize -= new EventHandler(child_Resized);
                m_oScrollPanel.Controls.Remove(oControl);

                if (oControl is TraceGroup)
                {
                    oControl.Dispose();
                }
            }

            if (m_oFileGroup != null)
            {
                m_oFileGroup.ClearAndDispose();
                m_oFileGroup = null;
            }

            if (!IsDisposed)
            {
                SetHeight(50);//close enough, wait till AdjustHeightToFit to adjust to needs of content
            }
        }

        #endregion
        
        #region Explode/Dragging

        /// <summary>
        /// Splits a trace group of two or more traces. The first trace stays, and each further
        /// trace gets its own group and a plot region derived from the original, placed directly
        /// below in order. Example: a group at index 2 with A, B, C keeps A; B goes to index 3 and
        /// C to index 4, in both the legend and the plot. One rebuild and a grow-only relayout
        /// follow.
        /// </summary>
        internal void ExplodeTraces(GroupBase oGroup)
        {
            TraceGroup oTraceGroup = oGroup as TraceGroup;

            if (oTraceGroup == null || oGroup.ChildCount < 2)
            {
                return;
            }

            int iGroupIndex = 1 + m_oScrollPanel.Controls.IndexOf(oGroup);

            List<TraceItem> oTraces = oTraceGroup.GetAllTraceItems();
            SignalInfo oInfo;
            PlotRegionBase oRegion;
            TraceItem oTrace;
            TraceGroup oNewGroup;

            // Starts at 1, so the first trace stays in the original group and region.
            for (int i = 1; i < oTraces.Count; i++)
            {
                oTrace = oTraces[i];

                oNewGroup = new TraceGroup(this);
                oNewGroup.Text = oTraceGroup.Text;
                oNewGroup.GroupVisible = oTraceGroup.GroupVisible;
                oNewGroup.AllowExplode = oTraceGroup.AllowExplode;

                // The trace item and its signal move together, so the legend group and the region
                // keep the same membership.
                oTraceGroup.RemoveTraceItem(oTrace);
                oNewGroup.AddTraceItem(oTrace);

                oInfo = oTrace.SignalInfo;
                oRegion = PlotRegionBase.DeriveNewPlotRegion(oTraceGroup.PlotRegion);
                oNewGroup.PlotRegion = oRegion;
                oRegion.LegendGroup = oNewGroup;

                oTraceGroup.PlotRegion.RemoveSignal(oInfo);
                oRegion.AddSignal(oInfo, false);
                
                //move group to its rightful place
                BasicInsertChild(iGroupIndex, oNewGroup);

                //insert copied plot region into the plot
                m_oSignalControl.InsertPlotRegion(iGroupIndex, oRegion);
                // Advancing the index keeps the split traces in their original order below the
                // source group.
                iGroupIndex++;
            }
            m_oSignalControl.RebuildPlot(ERebuildHints.Data, ERebuildHints.YScaling, ERebuildHints.Legend);
            LayoutChildren(false);
        }

        /// <summary>
        /// Highlights a dragged group (DropGroup clears the colour), shows the ghost and takes
        /// capture so OnMouseMove receives the moves. For a trace item the owning TraceGroup is its
        /// Parent.Parent. The region is recorded now because the legend controls change during the
        /// drag.
        /// </summary>
        internal void BeginDraggingChild(Control oSource, Control oChildGhost, Point oMouseOffset, Point oMouseScreenPosition)
        {
            if (!AllowDragTraceItemOrGroup)
            {
                return;
            }
                
            m_oDragSource = oSource;

            if (oSource is GroupBase)
            {
                oSource.BackColor = Color.LightYellow;
            }

            m_oGhost = GhostForm.GetGhost(this, oMouseOffset, oMouseScreenPosition);
            m_oGhost.SetControl(oChildGhost, CHILD_TOP_MARGIN);
            m_oGhost.Show();
            m_bIsDraggingChild = Capture = true;

            m_oDragSourceGroup = m_oDragSource is TraceItem ? (TraceGroup)m_oDragSource.Parent.Parent : (TraceGroup)m_oDragSource;
            m_oDragSourceRegion = m_oDragSourceGroup.PlotRegion;
        }

        /// <summary>
        /// Handles ending drag for both traces and groups.
        /// </summary>
        void EndDraggingChild()
        {
            // The start point is read before the drop rearranges the layout, and is later passed
            // to m_oGhost.GiveUpThe.
            Point oStartLocation = m_oDragSource.PointToScreen(new Point(0, 0));

            if (m_oDragSource is TraceItem)
            {
                DropTrace();
            }
            else if (m_oDragSource is TraceGroup)
            {
                DropGroup();
            }

            // Clears the drag state so the next drag starts from nothing.
            m_oDragSourceRegion = null;
            m_oDragSourceGroup = null;
            m_oDragTargetGroup = null;

            m_oGhost.GiveUpThe(oStartLocation);
            m_oDragSource = null;

        }

        /// <summary>
        /// Handles dragging for both groups and traces.
        /// </summary>
        /// <param name="oClientPosition"></param>
        void DragChild(Point oClientPosition)
        {
            if (m_oDragSource is TraceGroup)
            {
                DragGroupOverAnotherGroup((TraceGroup)m_oDragSource);
            }
            else if (m_oDragSource is TraceItem)
            {
                // A null result means the pointer is in a gap between groups, which leads to a new
                // group being made for the trace.
                GroupBase oDragTargetParent = (GroupBase)m_oScrollPanel.GetChildAtPoint(oClientPosition);

                if (oDragTargetParent != null)
                {
                    // A rejecting group shows the No cursor and blocks the drop. The early return
                    // skips the line that would allow it again.
                    if (!oDragTargetParent.CanAcceptTrace((TraceItem)m_oDragSource))
                    {
                        Cursor = Cursors.No;
                        m_bAllowDropTrace = false;
                        return;
                    }

                    DragTraceOverGroup((TraceItem)m_oDragSource, (TraceGroup)oDragTargetParent);
                }
                else
                {
                    DragTraceBetweenGroups((TraceItem)m_oDragSource, oClientPosition.Y);
                }

                m_bAllowDropTrace = true;
            }
        }

        void MoveGhost(Point oScreenLocation)
        {
            m_oGhost.MoveWithOffset(oScreenLocation);
        }

        /// <summary>
        /// The legend is already rearranged at this point; this step applies the move to the plot
        /// model. Nothing happens if the trace never moved or ended up back in its own region's
        /// group, and a rejected drop is undone instead. A region left empty is removed. A group
        /// with no region gets a derived region inserted at the group's legend index, and then the
        /// signal is added and the plot rebuilt.
        /// </summary>
        void DropTrace()
        {
            if (m_oDragTargetGroup == null || m_oDragSourceRegion.LegendGroup == m_oDragTargetGroup)
            {
                return; // can't drop over itself
            }

            if (!m_bAllowDropTrace)
            {
                RestoreStartingLegend();
                return;
            }

            //Take trace out of its original plot region
            SignalInfo oInfo = ((TraceItem)m_oDragSource).SignalInfo;
            m_oDragSourceRegion.RemoveSignal(oInfo);

            if (m_oDragSourceRegion.Count < 1)
            {
                m_oSignalControl.RemovePlotRegion(m_oDragSourceRegion);
            }

            if (m_oDragTargetGroup.PlotRegion == null)
            {
                PlotRegionBase oRegion = PlotRegionBase.DeriveNewPlotRegion(m_oDragSourceRegion);
                m_oDragTargetGroup.PlotRegion = oRegion;
                oRegion.LegendGroup = m_oDragTargetGroup;
                m_oSignalControl.InsertPlotRegion(m_oScrollPanel.Controls.IndexOf(m_oDragTargetGroup), oRegion);
            }

            m_oDragTargetGroup.PlotRegion.AddSignal(oInfo,true);

            if (m_bAllowDropTrace)
            {
                m_oSignalControl.RebuildPlot(ERebuildHints.Data);
            }
        }

        /// <summary>
        /// Moves the trace back into the group tied to its original region. If that group was
        /// removed when its last trace left, a new one is made with the holder group's settings and
        /// inserted at the region's index in PlotModel.Regions. The holder group is removed and
        /// disposed if this leaves it empty.
        /// </summary>
        void RestoreStartingLegend()
        {
            TraceGroup oSourceGroup = m_oDragSourceRegion.LegendGroup;
            TraceItem oDraggedTrace = (TraceItem)m_oDragSource;

            if (!m_oScrollPanel.Controls.Contains(oSourceGroup))
            {
                //original group has been removed (removed plot region)
                oSourceGroup = new TraceGroup(this);
                oSourceGroup.GroupVisible = m_oDragSourceGroup.GroupVisible;
                oSourceGroup.AllowExplode = m_oDragSourceGroup.AllowExplode;
                oSourceGroup.Text = m_oDragSourceGroup.Text;
                oSourceGroup.PlotRegion = m_oDragSourceRegion;
                m_oDragSourceRegion.LegendGroup = oSourceGroup;
                int iGroupIndex = m_oSignalControl.PlotModel.Regions.IndexOf(m_oDragSourceRegion);
                BasicInsertChild(iGroupIndex, oSourceGroup);
            }

            m_oDragSourceGroup.RemoveTraceItem(oDraggedTrace);
            oSourceGroup.AddTraceItem(oDraggedTrace);

            if (m_oDragSourceGroup.ChildCount < 1)
            {
                m_oScrollPanel.Controls.Remove(m_oDragSourceGroup);
                m_oDragSourceGroup.Dispose();
            }

            LayoutChildren(true);
        }

        /// <summary>
        /// The legend order already changed during the drag; this moves the plot region to the
        /// group's new index so the plot order matches.
        /// </summary>
        void DropGroup()
        {
            TraceGroup oGroup = (TraceGroup)m_oDragSource;
            oGroup.BackColor = Color.Empty;
            m_oSignalControl.MovePlotRegionTo(oGroup.PlotRegion, m_oScrollPanel.Controls.IndexOf(oGroup));
        }

        /// <summary>
        /// Opens a new group in the gap under the pointer, placed before the group below or
        /// appended above the file group when there is none below. A trace that is alone in its
        /// group is not moved when the pointer is right next to that group, because that would only
        /// create an empty group.
        /// </summary>
        void DragTraceBetweenGroups(TraceItem oItem, int iClientPositionY)
        {
            TraceGroup oAfterGroup = ChildAfter(iClientPositionY) as TraceGroup;
            TraceGroup oBeforeGroup = ChildBefore(iClientPositionY) as TraceGroup;
            TraceGroup oLastGroup = LastTraceGroup();

            if (oItem.IsAlone) //don't allow lone traces to be dragged back and forth between two groups -- we make a new group, which leaves a blank empty group, so no point to this
            {
                if ((oAfterGroup != null && oAfterGroup.ContainsItem(oItem)) || (oBeforeGroup != null && oBeforeGroup.ContainsItem(oItem)) || (oAfterGroup == null && oLastGroup != null && oLastGroup.ContainsItem(oItem)))
                {
                    return;
                }
            }

            // The new group copies the holder group's settings but has no plot region yet;
            // DropTrace creates one if the drop is kept.
            TraceGroup oNewGroup = new TraceGroup(this);
            oNewGroup.GroupVisible = m_oDragSourceGroup.GroupVisible;
            oNewGroup.AllowExplode = m_oDragSourceGroup.AllowExplode;
            oNewGroup.Text = m_oDragSourceGroup.Text;

            if (oAfterGroup == null)
            {
                AddTraceGroup(oNewGroup);
            }
            else
            {
                BasicInsertChild(m_oScrollPanel.Controls.IndexOf(oAfterGroup), oNewGroup);
            }

            DragTraceOverGroup(oItem, oNewGroup);
        }

        /// <summary>
        /// Determines if trace should be moved to oGrpDest and handles moving.
        /// </summary>
        void DragTraceOverGroup(TraceItem oItem, TraceGroup oGrpDest)
        {
            // Hovering over the group that already holds the trace changes nothing.
            if (oGrpDest.ContainsItem(oItem))
            {
                return;
            }

            m_oDragSourceGroup.RemoveTraceItem(oItem);

            // A group emptied by the move is removed and disposed at once, so no empty groups stay
            // in the legend.
            if (m_oDragSourceGroup.ChildCount < 1) //sourceGroup About to be deleted
            {
                m_oScrollPanel.Controls.Remove(m_oDragSourceGroup);
                m_oDragSourceGroup.Dispose();
            }

            oGrpDest.AddTraceItem(oItem);

            LayoutChildren(false);

            // Both fields now point to the destination, so the next move starts from it and
            // DropTrace knows where the trace ended up.
            m_oDragSourceGroup = oGrpDest;
            m_oDragTargetGroup = oGrpDest;
        }

        /// <summary>
        /// The target slot comes from the ghost's position. When a group moves down, the target
        /// index is reduced by one because taking the source out shifts later indices. Example:
        /// source 1 and target 4 give SetChildIndex 3.
        /// </summary>
        void DragGroupOverAnotherGroup(TraceGroup oSourceGroup)
        {
            int iIndexOfTarget = IndexOfGroupAt(PointToClient(m_oGhost.InnerLocation).Y);
            int iIndexOfSource = m_oScrollPanel.Controls.IndexOf(oSourceGroup);

            if (iIndexOfSource == iIndexOfTarget)
            {
                return; // no move
            }

            if (iIndexOfSource < iIndexOfTarget)
            {
                iIndexOfTarget--;
            }
            m_oScrollPanel.Controls.SetChildIndex(oSourceGroup, iIndexOfTarget);

            LayoutChildren(false);
        }

        /// <summary>
        /// Returns the first child whose top is at or below Y, or the candidate count if there is
        /// none. The file group is not a candidate, so it stays last. Example: tops 10, 55, 120 and
        /// no file group: Y=60 gives 2 and Y=200 gives 3.
        /// </summary>
        int IndexOfGroupAt(int iClientYPosition)
        {
            int iCount = m_oScrollPanel.Controls.Count;

            if (m_oFileGroup != null)
            {
                iCount -= 1; // not legitimate candidate for now -- file group is the bottom item
            }
            for (int i = 0; i < iCount; i++)
            {
                if (iClientYPosition <= m_oScrollPanel.Controls[i].Top)
                {
                    return i;
                }
            }
            return iCount;
        }

        /// <summary>
        /// The child is added at the end and then moved. With a file group present, Count - 2 after
        /// the add is the file group's slot, so the file group shifts down by one. Example: 3
        /// groups plus the file group, request 10: the index becomes min(3, 10) = 3, and the file
        /// group moves to 4.
        /// </summary>
        void BasicInsertChild(int ixControl, Control oControl)
        {
            BasicAddChild(oControl);
            int ix = m_oFileGroup == null ? ixControl : Math.Min(Count - 2, ixControl); //file group comes last, so not ideal, but not sure of any other way to make this work (leaving gap in legend -- may not be too bad for now)
            m_oScrollPanel.Controls.SetChildIndex(oControl, ix);
        }

        /// <summary>
        /// The first child fixes the form width. Every child gets the Resize handler, and the
        /// forced width pass makes the new child match the form.
        /// </summary>
        void BasicAddChild(Control oControl)
        {
            m_oScrollPanel.Controls.Add(oControl);
            if (m_oScrollPanel.Controls.Count == 1)
            {
                AdjustFormWidthToChild(oControl);
            }
            oControl.Resize += new EventHandler(child_Resized);
            AdjustChildrenToFormWidth(true);
        }

        void RemoveChild(Control oControl)
        {
            m_oScrollPanel.Controls.Remove(oControl);
        }

        Control ChildAfter(Control oControl)
        {
            int iIndex = 1 + m_oScrollPanel.Controls.IndexOf(oControl);

            if (iIndex < m_oScrollPanel.Controls.Count - 1)
            {
                return m_oScrollPanel.Controls[iIndex + 1];
            }

            return null;
        }

        /// <summary>
        /// Returns the first child, in order, whose top lies strictly below Y, or null when none
        /// does.
        /// </summary>
        Control ChildAfter(int iClientYPosition)
        {
            int iCount = m_oScrollPanel.Controls.Count;

            for (int i = 0; i < iCount; i++)
            {
                Control oChild = m_oScrollPanel.Controls[i];
                if (iClientYPosition < oChild.Top)
                {
                    return oChild;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the previous sibling, or null for a null control or the first child.
        /// </summary>
        Control ChildBefore(Control oChild)
        {
            if (oChild == null)
            {
                return null;
            }

            int iIndex = m_oScrollPanel.Controls.IndexOf(oChild);

            if (iIndex > 0)
            {
                return m_oScrollPanel.Controls[iIndex - 1];
            }

            return null;
        }

        /// <summary>
        /// Scans from the end and returns the last child whose bottom is at or above Y. Together
        /// with ChildAfter it brackets the gap under the pointer.
        /// </summary>
        Control ChildBefore(int iClientYPosition)
        {
            int iCount = m_oScrollPanel.Controls.Count;

            for (int i = iCount - 1; i >= 0; i--)
            {
                if (m_oScrollPanel.Controls[i].Bottom <= iClientYPosition)
                {
                    return m_oScrollPanel.Controls[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Scans backwards so that a trailing file group is skipped.
        /// </summary>
        TraceGroup LastTraceGroup()
        {
            for (int i = m_oScrollPanel.Controls.Count - 1; i >= 0; i--)
            {
                if (m_oScrollPanel.Controls[i] is TraceGroup)
                {
                    return (TraceGroup)m_oScrollPanel.Controls[i];
                }
            }
            return null;
        }

        #endregion

        #region Sizing

        /// <summary>
        /// Caps the height at the working-area height of the form's screen minus 125. Example: a
        /// working area of 1040 allows at most 915.
        /// </summary>
        private void SetHeight(int iHeight)
        {
            Height = Math.Min(Screen.GetWorkingArea(this).Height - FORM_TOP_MARGIN, iHeight);
        }

        /// <summary>
        /// Keeps the right edge where it was while the width changes. This reads Controls[0], so it
        /// needs at least one child.
        /// </summary>
        void AdjustFormSize()
        {
            int iOriginalRight = Right;
            AdjustFormWidthToChild(m_oScrollPanel.Controls[0]);
            AdjustHeightToFit();
            Left = iOriginalRight - Width;
        }

        /// <summary>
        /// Height = scroll offset + last child bottom + border + footer + 10 + scroll panel top.
        /// Example: 0 + 400 + 30 + 20 + 10 + 29 = 489. Unlike the grow-only path, this one can
        /// shrink the form. The scroll position is then reset to the top.
        /// </summary>
        void AdjustHeightToFit()
        {
            if (m_oScrollPanel.Controls.Count > 0)
            {
                int iHeight = m_oScrollPanel.AutoScrollVPos + m_oScrollPanel.Controls[m_oScrollPanel.Controls.Count - 1].Bottom
                    + TopBorderHeight + pnlFooter.Height + CHILD_BOTTOM_MARGIN  + m_oScrollPanel.Top;

                SetHeight(iHeight);

                m_oScrollPanel.AutoScrollVPos = 0;
            }
        }

        /// <summary>
        /// The guard flag stops the resize events caused by this width change from restacking
        /// children.
        /// </summary>
        void AdjustFormWidthToChild(Control oChild)
        {
            m_bIgnoreResizeEvents = true;
            Width = oChild.Width + CHILD_RIGHT_MARGIN;
            m_bIgnoreResizeEvents = false;
        }

        /// <summary>
        /// Forced calls always resize the children. Unforced calls skip the work when a guarded
        /// change is running or the width is unchanged. The saved flag is restored rather than
        /// cleared, so an outer guard stays in force.
        /// </summary>
        void AdjustChildrenToFormWidth(bool bForce)
        {
            if (!bForce)
            {
                if (m_bIgnoreResizeEvents || Width == m_iPrevWidth)
                {
                    return; 
                }           
            }

            bool bSavedIgnoreResizeEvents = m_bIgnoreResizeEvents;
            m_bIgnoreResizeEvents = true;
            foreach (Control oControl in m_oScrollPanel.Controls)
            {
                oControl.Width = Width - CHILD_RIGHT_MARGIN;
            }
            m_iPrevWidth = Width;
            m_bIgnoreResizeEvents = bSavedIgnoreResizeEvents;
        }
        #endregion

        #region Literals and SyncFusion Skinning

        /// <summary>
        /// Localized texts from SR, with a leading or trailing space as padding.
        /// </summary>
        void InitLiterals()
        {
            titleBar.Text = " " + SR.PlotLegend;
            btnHideAllGroups.Text = SR.HideAllGroups + " ";
            btnShowAllGroups.Text = SR.ShowAllGroups + " ";
        }

        #endregion
    }
}
