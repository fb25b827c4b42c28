using System;
using System.Drawing;
using System.Windows.Forms;

using Obsaro.Plotting.Model;
using Syncfusion.Windows.Forms.Tools;

namespace Obsaro.Plotting.UI.Legend
{
    /// <summary>
    /// Legend entry representing one trace (signal) on the plot: a check box that shows or hides
    /// the trace, a swatch of its color and its name.
    /// </summary>
    public class TraceItem : System.Windows.Forms.UserControl
    {
        private SignalInfo m_oSignalInfo;
        private TraceGroup m_oTraceGroup;

        private CheckBoxAdv cbTraceVisible;
        private Label lblColor;
        private Label lblTraceName;

        #region Properties
        public SignalInfo SignalInfo
        {
            get { return m_oSignalInfo; }
        }
        /// <summary>
        /// Gets/Sets the group to which this item belongs
        /// </summary>
        public TraceGroup TraceGroup
        {
            get { return m_oTraceGroup; }
            set { m_oTraceGroup = value; }
        }
        public string TraceName
        {
            get { return lblTraceName.Text; }
        }
        public Color TraceColor
        {
            get { return lblColor.BackColor; }
            set { lblColor.BackColor = value; }
        }
        /// <summary>
        /// Returns true if the trace is to be shown; setting it shows or hides the trace.
        /// </summary>
        public bool IsChecked
        {
            get { return (cbTraceVisible.CheckState == CheckState.Checked); }
            set { cbTraceVisible.Checked = value; }
        }
        public bool IsCheckable
        {
            set { cbTraceVisible.Enabled = value; }
        }
        /// <summary>
        /// True if this is the only item of its group.
        /// </summary>
        public bool IsAlone
        {
            get { return m_oTraceGroup != null && m_oTraceGroup.ChildCount == 1; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor used to populate the legend from the signals of a plot region
        /// </summary>
        public TraceItem(TraceGroup oTraceGroup, SignalInfo oInfo)
            : this(oInfo, true)
        {
            m_oTraceGroup = oTraceGroup;
        }

        private TraceItem(SignalInfo oInfo, bool bWithEventHandlers)
        {
            InitializeComponent();
            m_oSignalInfo = oInfo;

            if (oInfo != null)
            {
                lblTraceName.Text = oInfo.SignalName;
                if (oInfo.ColorizableSource != null)
                {
                    lblColor.BackColor = oInfo.ColorizableSource.DisplayColor;
                }
                cbTraceVisible.Checked = oInfo.TraceVisible;
            }

            // The empty item and the drag ghost only show the looks of a row.
            if (bWithEventHandlers)
            {
                cbTraceVisible.CheckStateChanged += new EventHandler(cbTraceVisible_CheckStateChanged);
                lblTraceName.MouseDown += new MouseEventHandler(any_MouseDown);
                lblColor.MouseDown += new MouseEventHandler(any_MouseDown);
                this.MouseDown += new MouseEventHandler(any_MouseDown);
            }
        }

        /// <summary>
        /// An item with no trace, which gives the size of a legend row.
        /// </summary>
        public static TraceItem EmptyTraceItem()
        {
            return new TraceItem(null, false);
        }

        /// <summary>
        /// A look-alike of this item, without event handlers, shown while it is dragged.
        /// </summary>
        public Control CreateGhostItem()
        {
            TraceItem oGhost = new TraceItem(m_oSignalInfo, false);
            oGhost.cbTraceVisible.Checked = this.IsChecked;
            oGhost.TraceColor = this.TraceColor;
            oGhost.Width = this.Width;
            return oGhost;
        }

        private void InitializeComponent()
        {
            this.cbTraceVisible = new CheckBoxAdv();
            this.lblColor = new Label();
            this.lblTraceName = new Label();
            this.SuspendLayout();

            this.cbTraceVisible.Checked = true;
            this.cbTraceVisible.CheckState = CheckState.Checked;
            this.cbTraceVisible.Location = new Point(2, 1);
            this.cbTraceVisible.Name = "cbTraceVisible";
            this.cbTraceVisible.Size = new Size(20, 18);

            this.lblColor.BorderStyle = BorderStyle.FixedSingle;
            this.lblColor.Location = new Point(26, 4);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new Size(24, 12);

            this.lblTraceName.AutoEllipsis = true;
            this.lblTraceName.Font = new Font("Arial", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTraceName.ForeColor = Color.Black;
            this.lblTraceName.Location = new Point(56, 1);
            this.lblTraceName.Name = "lblTraceName";
            this.lblTraceName.Size = new Size(374, 18);
            this.lblTraceName.TextAlign = ContentAlignment.MiddleLeft;

            this.Controls.Add(this.lblTraceName);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.cbTraceVisible);
            this.Cursor = Cursors.Hand;
            this.Name = "TraceItem";
            this.Size = new Size(433, 21);
            this.ResumeLayout(false);
        }
        #endregion

        #region Methods
        public void ForceVisible()
        {
            cbTraceVisible.Checked = true;
        }

        /// <summary>
        /// Shows the trace when it is checked and its file (overlay), if any, is shown.
        /// </summary>
        public void UpdateTraceVisibility()
        {
            bool bVisible = IsChecked && (m_oSignalInfo.OverlayInfo == null || m_oSignalInfo.OverlayInfo.IsVisible);
            if (m_oSignalInfo.TraceVisible != bVisible)
            {
                m_oSignalInfo.TraceVisible = bVisible;
                m_oTraceGroup.LegendForm.HandleTraceVisibilityChanged(m_oSignalInfo);
            }
        }

        /// <summary>
        /// The check box can be changed only while the group and the trace's file are shown.
        /// </summary>
        public void UpdateTraceCheckability()
        {
            IsCheckable = m_oTraceGroup.GroupVisible
                && (m_oSignalInfo.OverlayInfo == null || m_oSignalInfo.OverlayInfo.IsVisible);
        }
        #endregion

        #region Event Handlers
        private void cbTraceVisible_CheckStateChanged(object sender, EventArgs e)
        {
            UpdateTraceVisibility();
        }

        private void any_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && m_oTraceGroup != null && m_oTraceGroup.LegendForm != null)
            {
                Control oSource = (Control)sender;
                Point ptStart = oSource == this ? e.Location : new Point(e.X + oSource.Left, e.Y + oSource.Top);
                m_oTraceGroup.LegendForm.BeginDraggingChild(this, CreateGhostItem(), ptStart, oSource.PointToScreen(e.Location));
            }
        }
        #endregion
    }
}
