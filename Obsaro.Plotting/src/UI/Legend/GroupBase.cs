/*
 * Base control for a legend group: a captioned group box holding item rows, with a visibility
 * checkbox on the left and a +/- collapse button and an explode button to the right. The
 * constructor that takes a LegendForm builds the controls, sets tooltips, optionally wires the
 * checkbox, collapse, resize and explode handlers, and sizes the group to an empty TraceItem.
 * Collapsing hides the rows and shrinks the box, and expanding stacks them vertically; resizing
 * stretches the box and its rows. Derived classes supply visibility handling, sorting and trace
 * acceptance through the virtual methods, and can unhook extra handlers by overriding Teardown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Solvonex.Classes;
using Obsaro.Plotting.LocalizedStrings;
using Syncfusion.Windows.Forms.Tools;

namespace Obsaro.Plotting.UI.Legend
{
    public class GroupBase : UserControl
    {
        #region Constants
        /// <summary>
        /// Pixel offsets used by LayoutItems, AdjustGroupWidthToItem and group_SizeChanged;
        /// GB_COLLAPSED_HEIGHT is the box height while collapsed.
        /// </summary>
        protected const int ITEM_TOP_MARGIN = 18;
        protected const int ITEM_RIGHT_MARGIN = 10;
        protected const int ITEM_SPACING = 4;
        protected const int ITEM_ADD_BOTTOM_MARGIN = 1;
        protected const int GROUP_BOTTOM_MARGIN = 4;
        protected const int GROUP_RIGHT_MARGIN = 2;
        protected const int PLUS_BTN_LMARGIN = 5;
        protected const int GROUP_BOTTOM_MARGIN_GHOST = 10;

        protected const int GB_COLLAPSED_HEIGHT = 28;
        #endregion

        #region Private Member Data
        /// <summary>
        /// Last width handled by group_SizeChanged, so height-only size changes skip the relayout.
        /// </summary>
        protected int m_iPrevWidth;
        /// <summary>
        /// While true, checkbox changes do not reach HandleGroupVisibilityChanged, so GroupVisible
        /// can be set without triggering it.
        /// </summary>
        protected bool m_bIgnoreVisibilityEvent;
        protected bool m_bIsCollapsed;
        protected bool m_bAllowExplode;
        protected LegendForm m_oLegendForm;          

        #region CLASS COMPOSITION CONTROLS.

        protected System.Windows.Forms.GroupBox gbGroupItems;
        protected CheckBoxAdv ckGroupVisible;
		protected System.Windows.Forms.Button btnPlusMinus;
        protected System.Windows.Forms.Button btnExplode;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;

        #endregion
        #endregion

        #region Accessors        
        public int ChildCount
        {
            // Counts every control in the group box, which holds the item rows.
            get { return gbGroupItems.Controls.Count; }
        }
        public int GroupBoxLeft
        {
            // Converts the box's left edge into the coordinates of the group's parent.
            get { return gbGroupItems.Left + this.Left; }
        }
        public bool IsCollapsed
        {
            get { return m_bIsCollapsed; }
        }
        public bool AllowExplode
        {
            get { return m_bAllowExplode; }
            set
            {
                m_bAllowExplode = value;
                // Re-evaluates the explode button at once, since its visibility depends on this
                // flag.
                CheckExplodeButton();
            }
        }
        public new string Text
        {
            get { return base.Text; }
            set 
            { 
                base.Text = value; 
                // Mirrors the caption onto the group box, where it is displayed.
                gbGroupItems.Text = Text; 
            }
        }
        public LegendForm LegendForm
        {
            get { return m_oLegendForm; }
        }
        public bool GroupVisible
        {
            get { return ckGroupVisible.Checked; }
            set { ckGroupVisible.Checked = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Does not call InitializeComponent, so the child controls stay null here.
        /// </summary>
        protected GroupBase()
        {
        }
        protected GroupBase(LegendForm oLegendForm, bool bWithEventHandlers)
        {            
            InitializeComponent();

            InitializeLiterals();

            // Save the LegendForm reference.
            m_oLegendForm = oLegendForm;
            // This runs before the handler is wired, so it raises no visibility change.
            ckGroupVisible.CheckState = CheckState.Checked;

            //hook up to event handlers
            if (bWithEventHandlers)
            {
                this.ckGroupVisible.CheckStateChanged += new EventHandler(ckGroupVisible_CheckStateChanged);                
                this.btnPlusMinus.Click += new EventHandler(btnPlusMinus_Click);
                this.SizeChanged += new EventHandler(group_SizeChanged);
                btnExplode.Click += new EventHandler(btnExplode_Click);
            }

            Left = 0;
            // Sizes the box to the width of an empty trace row before any items are added.
            AdjustGroupWidthToItem(TraceItem.EmptyTraceItem());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Teardown runs before the container is disposed; removing a handler that was
                // never added has no effect, so this also works when wiring was skipped.
                Teardown();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected virtual void Teardown()
        {
            //unhook from event handlers
            this.ckGroupVisible.CheckStateChanged -= new EventHandler(ckGroupVisible_CheckStateChanged);
            this.btnPlusMinus.Click -= new EventHandler(btnPlusMinus_Click);
            this.SizeChanged -= new EventHandler(group_SizeChanged);
            this.btnExplode.Click -= new EventHandler(btnExplode_Click);
        }
        #endregion

        #region Class Composition Designer generated code
        /// <summary> 
		/// Creates a group of inter-related controls.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupBase));
            this.gbGroupItems = new System.Windows.Forms.GroupBox();
            this.ckGroupVisible = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            this.btnPlusMinus = new System.Windows.Forms.Button();
            this.btnExplode = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ckGroupVisible)).BeginInit();
            this.SuspendLayout();
            // 
            // gbGroupItems
            // 
            this.gbGroupItems.BackColor = System.Drawing.Color.AliceBlue;
            this.gbGroupItems.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gbGroupItems.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbGroupItems.ForeColor = System.Drawing.Color.Black;
            this.gbGroupItems.Location = new System.Drawing.Point(32, 0);
            this.gbGroupItems.Name = "gbGroupItems";
            this.gbGroupItems.Size = new System.Drawing.Size(450, 56);
            this.gbGroupItems.TabIndex = 0;
            this.gbGroupItems.TabStop = false;
            this.gbGroupItems.Text = "<caption>";
            // 
            // ckGroupVisible
            // 
            this.ckGroupVisible.Checked = true;
            this.ckGroupVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckGroupVisible.Location = new System.Drawing.Point(8, 8);
            this.ckGroupVisible.MetroColor = System.Drawing.Color.Empty;
            this.ckGroupVisible.Name = "ckGroupVisible";
            this.ckGroupVisible.Size = new System.Drawing.Size(24, 21);
            this.ckGroupVisible.StretchImage = false;
            this.ckGroupVisible.TabIndex = 1;
            this.ckGroupVisible.ThemesEnabled = false;
            // 
            // btnPlusMinus
            // 
            this.btnPlusMinus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPlusMinus.BackColor = System.Drawing.Color.Transparent;
            this.btnPlusMinus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPlusMinus.Font = new System.Drawing.Font("Symbol", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnPlusMinus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnPlusMinus.Location = new System.Drawing.Point(488, 7);
            this.btnPlusMinus.Name = "btnPlusMinus";
            this.btnPlusMinus.Size = new System.Drawing.Size(16, 18);
            this.btnPlusMinus.TabIndex = 2;
            this.btnPlusMinus.Text = "-";
            this.btnPlusMinus.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnPlusMinus.UseVisualStyleBackColor = false;
            // 
            // btnExplode
            // 
            this.btnExplode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExplode.BackColor = System.Drawing.Color.Transparent;
            this.btnExplode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExplode.Image = ((System.Drawing.Image)(resources.GetObject("btnExplode.Image")));
            this.btnExplode.Location = new System.Drawing.Point(488, 27);
            this.btnExplode.Name = "btnExplode";
            this.btnExplode.Size = new System.Drawing.Size(16, 18);
            this.btnExplode.TabIndex = 3;
            this.btnExplode.UseVisualStyleBackColor = false;
            this.btnExplode.Visible = false;
            // 
            // GroupBase
            // 
            this.AllowDrop = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.btnExplode);
            this.Controls.Add(this.btnPlusMinus);
            this.Controls.Add(this.ckGroupVisible);
            this.Controls.Add(this.gbGroupItems);
            this.Name = "GroupBase";
            this.Size = new System.Drawing.Size(760, 64);
            ((System.ComponentModel.ISupportInitialize)(this.ckGroupVisible)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion       
  
        #region Methods
        public bool ContainsItem(Control oItem)
        {
            return gbGroupItems.Controls.Contains( oItem );
        }        
        #endregion

        #region EventHandlers
        private void ckGroupVisible_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (!m_bIgnoreVisibilityEvent) 
            {
                HandleGroupVisibilityChanged();
            }
        }
        public void btnPlusMinus_Click(object sender, System.EventArgs e)
        {
            // Toggles the state and caption, then lays out the rows; the explode button is
            // rechecked because it is hidden while collapsed.
            m_bIsCollapsed = !m_bIsCollapsed;
            btnPlusMinus.Text =  m_bIsCollapsed ? "+" : "-";

            LayoutItems(m_bIsCollapsed);

            CheckExplodeButton();
        }

        public void group_SizeChanged(object sender, System.EventArgs e)
        {
            // Runs on every size change, including the height changes made by LayoutItems, before
            // the width guard.
            CheckExplodeButton();
            if (m_iPrevWidth == Width)
            {
                return;
            }

            // For a 500-pixel group the box becomes 435 wide, the +/- button moves to 32+435+5=472
            // given the box's designer left of 32, and each row becomes 425 wide.
            gbGroupItems.Width = Width - 65;
            btnPlusMinus.Left = gbGroupItems.Right + PLUS_BTN_LMARGIN;
            btnExplode.Left = gbGroupItems.Right + 5;
            foreach (Control oControl in gbGroupItems.Controls)
            {
                // Items keep a 10-pixel gap to the box edge, as in AdjustGroupWidthToItem.
                oControl.Width = gbGroupItems.Width - ITEM_RIGHT_MARGIN;
            }
            m_iPrevWidth = Width;
        }

        void btnExplode_Click(object sender, EventArgs e)
        {
            // Reachable only after CheckExplodeButton has shown the button, which requires a
            // non-null LegendForm.
            m_oLegendForm.ExplodeTraces(this);
        }
        #endregion

        #region Virtual Methods
        /// <summary>
        /// Called when the group is hidden or shown; should hide or show all the child TraceItems
        /// </summary>
        protected virtual void HandleGroupVisibilityChanged()
        {
        }
        /// <summary>
        /// Sorts the child items; appropriate ordering is left up to derived classes
        /// </summary>
        protected virtual void SortItems()
        {
        }
        internal virtual void HandleFileVisibilityChanged()
        {            
        }
        public virtual bool CanAcceptTrace(TraceItem oItem)
        {
            // The base group accepts no trace; derived groups decide.
            return false;
        }
        #endregion

        /// <summary>
        /// lays out the items in the group box when the +/- button is clicked
        /// </summary>
        protected virtual void LayoutItems(bool bShowCollapsed)
        {
            // Rows are stacked in the order of the group box's Controls collection.
            int iNumItems = ChildCount;

            //nothing to do if there are no items
            if (iNumItems < 1)
            {
                return;
            }

            //place each item in the group into the group box
            if (bShowCollapsed)
            {
                // When collapsed the box shrinks to 28 and the rows are hidden, giving a group
                // height of 32.
                gbGroupItems.Height = GB_COLLAPSED_HEIGHT;
                foreach (Control oC in gbGroupItems.Controls)
                {
                    oC.Visible = false;
                }
            }
            else
            {
                // Example: two 21-pixel rows sit at tops 18 and 43; the loop ends at 68, so the
                // box is 69 and the group 73 pixels high.
                int iControlTop = ITEM_TOP_MARGIN;
                for (int i = 0; i < iNumItems; i++)
                {
                    gbGroupItems.Controls[i].Top = iControlTop;
                    gbGroupItems.Controls[i].Visible = true;
                    iControlTop = gbGroupItems.Controls[i].Bottom + ITEM_SPACING;
                }
                gbGroupItems.Height =  iControlTop + ITEM_ADD_BOTTOM_MARGIN;
            }
            // Applies to both branches; changing Height raises SizeChanged, whose width guard then
            // returns early.
            Height = gbGroupItems.Height + GROUP_BOTTOM_MARGIN;
        }

        void CheckExplodeButton()
        {
            // Shown only with a LegendForm that supports exploding, when allowed, expanded and
            // holding at least two rows.
            btnExplode.Visible = LegendForm != null && LegendForm.SupportsGroupExplode && m_bAllowExplode &&
                !m_bIsCollapsed && gbGroupItems.Controls.Count > 1;
        }
        /// <summary>
        /// adjusts the width of the group box to the width of the given item.
        /// </summary>
        protected void AdjustGroupWidthToItem(Control oItem)
        {
            // For a 400-pixel item with the box at x=32, the box is 410 wide with its right edge
            // at 442, the button sits at 447 and ends at 463, and the group becomes 465 wide.
            gbGroupItems.Width = oItem.Width + ITEM_RIGHT_MARGIN;

            btnPlusMinus.Left = gbGroupItems.Right+PLUS_BTN_LMARGIN;
            Width = btnPlusMinus.Right + GROUP_RIGHT_MARGIN;
        }        
        void InitializeLiterals()
        {
            // Clears all earlier tooltips so the three below are set from scratch.
            toolTip1.RemoveAll();
            toolTip1.SetToolTip(this.btnExplode, SR.PlotLegend_ExplodeTT);
            toolTip1.SetToolTip(this.btnPlusMinus, SR.PlotLegend_ExpandTT);
            toolTip1.SetToolTip(this.ckGroupVisible, SR.PlotLegend_ShowTT);
        }
    }
}
