/*
 * A WinForms user control for choosing a reporting window and checking tests in a multi-column
 * tree. The window can be all results, the last N months, or a from/to date range. Each of the
 * three radio buttons, the month spinner and both date pickers funnel into OnReportWindowChanged,
 * which raises ReportWindowChanged and enables only the inputs the chosen mode uses. Checking
 * nodes changes the tree's CheckedNodes collection, and TestCountChanged is raised only when that
 * count actually moves. The constructor stores the designer's column widths before ColumnHeaders
 * can run SetColumns, because SetColumns rebuilds every column from those stored widths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;


using CysaRo;
using Obsaro.Util;
using LocalizedStrings = CysaRo.LocalizedStrings;

using Syncfusion.Collections;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using TreeNodeAdv = Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdv;
using TreeNodeAdvStyleInfo = Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.TreeNodeAdvStyleInfo;
using StyleNamePair = Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.StyleNamePair;

namespace Obsaro.Reporting.Services.UI
{
    public class TestSelectionControl : System.Windows.Forms.UserControl
    {
        #region Enumerations
        #endregion

        #region Constants
        /// <summary>
        /// Width given to each caller-supplied column in SetColumns; these columns have no stored
        /// designer width to restore.
        /// </summary>
        private const int DYNAMIC_COL_WIDTH = 135;
        #endregion

        #region Class Data Members
        /// <summary>
        /// Last CheckedNodes count that was reported, so only a changed count raises
        /// TestCountChanged. While IgnoreCollectionChanged is true this value is not updated, so
        /// the next notification after it is cleared is compared with the count from before.
        /// </summary>
        private int m_icPrevCount = 0;
        private List<string> m_oColumnHeaders;
        /// <summary>
        /// Filled once by StoreInitialColumnWidths in designer column order: name, type, run, p/f,
        /// trailing column. SetColumns reads indexes 0 to 4, so this array must hold at least five
        /// entries before ColumnHeaders is set.
        /// </summary>
        private int[] m_aiColWidths; // initial column widths - we restore these when applicaiton of report type changes
        #endregion

        #region Constructor
        public TestSelectionControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes text into controls and into
            // Columns[1] to Columns[3], which are created there.
            InitializeLiterals();

            // These don't appear to get serialized correctly by Visual Studio?
            dtFrom.Culture = dtTo.Culture = CultureInfo.CurrentCulture;

            multiColumnTreeView1.InteractiveCheckBoxes = true;
            multiColumnTreeView1.RightImageList = GeneralImagesHelper.PassFailImageList;

            ((ArrayListExt)multiColumnTreeView1.CheckedNodes).CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(SelectedNodes_CollectionChanged);
            multiColumnTreeView1.ColumnHighlighted += new TreeColumnChangedEventHandler(multiColumnTreeView1_ColumnHighlighted);
            rbAll.CheckedChanged += new EventHandler(rbAll_CheckedChanged);
            rbRecent.CheckedChanged += new EventHandler(rbRecent_CheckedChanged);
            rbDates.CheckedChanged += new EventHandler(rbDates_CheckedChanged);
            spinMonths.ValueChanged += new EventHandler(spinMonths_ValueChanged);
            dtFrom.ValueChanged += new EventHandler(dtFrom_ValueChanged);
            dtTo.ValueChanged += new EventHandler(dtTo_ValueChanged);

            // The designer leaves rbAll checked, so this direct call runs OnReportWindowChanged
            // and disables the spinner and both pickers to match the All mode. No outside handler
            // can be attached to ReportWindowChanged yet.
            rbAll_CheckedChanged(rbAll, null);

            // Runs after InitializeComponent has built the five designer columns, so widths such
            // as 275, 125, 200 and 24 are captured before any SetColumns call replaces those
            // columns.
            StoreInitialColumnWidths();
        }

        /// <summary>
        /// Rebuilds the columns from scratch: a name column, one column per header, then Type, Run,
        /// P/F and a trailing column. For example, headers "A" and "B" give seven columns, and i
        /// ends at 7. A null list throws in the foreach loop.
        /// </summary>
        protected void SetColumns(List<string> oColumnHeaders)
        {
            int i = 0;

            // Clear the Columns property, otherwise anytime user pops back to this page we get more columns added
            ((CollectionBase)multiColumnTreeView1.Columns).Clear();

            // We add one column to represent the node name
            multiColumnTreeView1.Columns.Add(new TreeColumnAdv());
            // i++ addresses the column just added, which works only because Clear left the
            // collection empty.
            multiColumnTreeView1.Columns[i++].Width = m_aiColWidths[0];

            foreach (string sHeader in oColumnHeaders)
            {
                multiColumnTreeView1.Columns.Add(new TreeColumnAdv(sHeader));
                multiColumnTreeView1.Columns[i++].Width = DYNAMIC_COL_WIDTH;
            }

            multiColumnTreeView1.Columns.Add(new TreeColumnAdv(LocalizedStrings.SR.ReportDetails_ColumnType));
            multiColumnTreeView1.Columns[i++].Width = m_aiColWidths[1];

            multiColumnTreeView1.Columns.Add(new TreeColumnAdv(LocalizedStrings.SR.ReportDetails_ColumnRun));
            multiColumnTreeView1.Columns[i++].Width = m_aiColWidths[2];

            multiColumnTreeView1.Columns.Add(new TreeColumnAdv(LocalizedStrings.SR.ReportDetails_PF));
            multiColumnTreeView1.Columns[i++].Width = m_aiColWidths[3];

            // An additional column at the end for user to be able to play around
            multiColumnTreeView1.Columns.Add(new TreeColumnAdv());
            multiColumnTreeView1.Columns[i++].Width = m_aiColWidths[4];
        }
        #endregion

        #region Class Methods
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Adding grpTests.Left to its right edge leaves a right margin equal to the left one.
            // The height ends five pixels below the group.
            Width = grpTests.Left + grpTests.Right;
            Height = grpTests.Bottom + 5;

            // Reapplies window options that a caller may have set between construction and load.
            InitializeWidgets();

            multiColumnTreeView1.NodeStateImageList = GeneralImagesHelper.SmallArrowsImageList;
            multiColumnTreeView1.DefaultExpandImageIndex = 1;
            multiColumnTreeView1.DefaultCollapseImageIndex = 0;
        }
        #endregion


        #region Class Properties
        /// <summary>
        /// Set this true to supress multiple load of the reporting window 
        /// </summary>
        public bool IgnoreCollectionChanged { get; set; }

        public bool AllAvailableOption
        {
            get { return rbAll.Checked; }
            set { rbAll.Checked = value; }
        }

        public bool RecentTestsOption
        {
            get { return rbRecent.Checked; }
            set { rbRecent.Checked = value; }
        }

        public bool DateRangeOption
        {
            get { return rbDates.Checked; }
            set { rbDates.Checked = value; }
        }

        /// <summary>
        /// NumericUpDown rejects values outside its Minimum of 1 and Maximum of 64 with
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int RecentMonths
        {
            get { return (int)spinMonths.Value; }
            set { spinMonths.Value = value; }
        }

        public DateTime FromDate
        {
            get { return dtFrom.Value; }
            set { dtFrom.Value = value; }
        }

		public DateTime ToDate
        {
            get { return dtTo.Value; }
            set { dtTo.Value = value; }
        }

        /// <summary>
        /// Start of the window at midnight. In date mode it is the From day. In recent mode it is
        /// today minus RecentMonths; with 12 months it is the same calendar day one year back, and
        /// AddMonths clamps to a shorter month's last day, so the 31st becomes the 30th. In All
        /// mode it is DateTime.MinValue.
        /// </summary>
        public DateTime DateRangeStart_utc
        {
            get
            {
                if (DateRangeOption)
                    // Yep, it says DateTime, but we just want the date part. 
                    return new DateTime(FromDate.Year, FromDate.Month, FromDate.Day);   // no time data is zeroed out

                else if (RecentTestsOption)
                {
                    DateTime dt = DateTime.Now;
                    return new DateTime(dt.Year, dt.Month, dt.Day).AddMonths(-RecentMonths);   // no time data is zeroed out
                }
                else
                    return DateTime.MinValue;
            }
        }

        /// <summary>
        /// End of the window at 23:59:59 of the To day in date mode, or of today in recent mode. In
        /// All mode it is DateTime.MaxValue, so together with the start nothing is excluded.
        /// </summary>
        public DateTime DateRangeEnd_utc
        {
            get
            {
                if (DateRangeOption)
                {
                    // Yep, it says DateTime, but we just want the date part.
                    // basically, every test up thru midnight of ToDate
                    return new DateTime(ToDate.Year, ToDate.Month, ToDate.Day).AddDays(1).AddSeconds(-1);
                }
                else if (RecentTestsOption)
                {
                    DateTime dt = DateTime.Now;
                    return new DateTime(dt.Year, dt.Month, dt.Day).AddDays(1).AddSeconds(-1);   
                }
                else
                    return DateTime.MaxValue;       
            }
        }

        /// <summary>
        /// Exposes the tree so callers can fill nodes and attach their own handlers.
        /// </summary>
        public MultiColumnTreeView TreeView
        {
            get { return multiColumnTreeView1; }
        }

        // The collection of columns to be generated for each test
        public List<string> ColumnHeaders
        { 
            /* setter only with no backing member? Yos, i know, but this is simpler
             * than trying to solve the problems of call order during batch initiazation */
            set { SetColumns(value); }
        }

        public int TestCount
        {
            get { return multiColumnTreeView1.CheckedNodes.Count; }
        }

        public LinkLabel SelectAllLink
        {
            get { return lnkAll; }
        }

        public LinkLabel SelectNoneLink
        {
            get { return lnkNone; }
        }

        public string TreeListGroupTitle
        {
            get { return grpTests.Text; }
            set { grpTests.Text = value; }
        }

        /// <summary>
        /// Refresh repaints the label at once, so a new count shows even while the UI thread is
        /// still busy.
        /// </summary>
        public string TestCountText
        {
            get { return lblCount.Text; }
            set 
            { 
                lblCount.Text = value; 
                lblCount.Refresh(); 
            }
        }

        public GroupBox ReportingWindowGrp
        {
            get { return grpWindow; }
        }
        public GroupBox ReportingWindowGrpTests
        {
            get { return grpTests; }
        }
        /// <summary>
        /// Raised when a test is checked or unchecked
        /// </summary>
        public event EventHandler TestCountChanged;

        /// <summary>
        /// Raised when the reporting window is adjusted
        /// </summary>
        public event EventHandler ReportWindowChanged;

        #endregion

        #region Event Handlers
        /// <summary>
        /// Turns every CheckedNodes add or remove into at most one TestCountChanged, and only when
        /// the count differs. For example, going from 0 to 1 checked node raises the event, and
        /// m_icPrevCount becomes 1.
        /// </summary>
        private void SelectedNodes_CollectionChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            if (IgnoreCollectionChanged)
                return;

            if (multiColumnTreeView1.CheckedNodes.Count != m_icPrevCount)
            {
                m_icPrevCount = multiColumnTreeView1.CheckedNodes.Count;
                // Subscribers receive the CollectionChangeEventArgs typed as EventArgs.
                if (TestCountChanged != null)
                    TestCountChanged(this, e);
            }
        }

        /// <summary>
        /// Unchecking a radio button also raises CheckedChanged. Returning early here and in the
        /// other two radio handlers means one mode switch raises ReportWindowChanged once, from the
        /// newly checked button.
        /// </summary>
        private void rbAll_CheckedChanged(object oSender, EventArgs e)
        {
            if (!((RadioButton)oSender).Checked)
                return;

            OnReportWindowChanged();
        }

        private void rbRecent_CheckedChanged(object oSender, EventArgs e)
        {
            if (!((RadioButton)oSender).Checked)
                return;

            OnReportWindowChanged();
        }

        private void rbDates_CheckedChanged(object oSender, EventArgs e)
        {
            if (!((RadioButton)oSender).Checked)
                return;

            OnReportWindowChanged();
        }

        private void dtTo_ValueChanged(object sender, EventArgs e)
        {
            // Date edits matter only while the date-range mode is active. Otherwise the change is
            // ignored.
            if (rbDates.Checked)
                OnReportWindowChanged();
        }

        private void dtFrom_ValueChanged(object sender, EventArgs e)
        {
            if (rbDates.Checked)
                OnReportWindowChanged();
        }

        private void spinMonths_ValueChanged(object sender, EventArgs e)
        {
            // Month changes are reported only in recent mode.
            if (rbRecent.Checked)
                OnReportWindowChanged();
        }

        // EventHandler for MultiColumnTreeView ColumnHighlighted Event, 
        // we will  unhightlight the column on this event to prevent its header rendering in highlight color.
        private void multiColumnTreeView1_ColumnHighlighted(object sender, TreeViewColumnSelectedChangedEventArgs e)
        {
            // Clearing the flag as soon as the column is highlighted keeps the header drawn in its
            // normal color.
            e.Column.Highlighted = false;
        }  

        #endregion

        #region Class Helper Methods
        public void Clear()
        {
            // Removes only the nodes; the columns and root text stay as they were.
            multiColumnTreeView1.Nodes.Clear();
        }

        public void AddNewSubItem(TreeNodeAdv oParentNode, string s )
        {
            TreeNodeAdvSubItem oSubItem = new TreeNodeAdvSubItem(s);
            oSubItem.Alignment = StringAlignment.Center;
            oParentNode.SubItems.Add(oSubItem);
        }

        /// <summary>
        /// Like the two-argument overload, but the Tag lets callers keep an object with the cell
        /// for later lookup.
        /// </summary>
        public void AddNewSubItem(TreeNodeAdv oParentNode, string s, object oTag)
        {
            TreeNodeAdvSubItem oSubItem = new TreeNodeAdvSubItem(s);
            oSubItem.Alignment = StringAlignment.Center;
            oSubItem.Tag = oTag;
            oParentNode.SubItems.Add(oSubItem);
        }

        public void ShowRootNode(string sText)
        {
            // Shows the tree's root with the given caption.
            multiColumnTreeView1.Root.Text = sText;
            multiColumnTreeView1.Root.Visible = true;
        }

        public string FormatTimestamp(DateTime oTimestamp)
        {
            // Timestamps at DateTime.MinValue are shown as "*" instead of a date.
            if (oTimestamp <= DateTime.MinValue)
                return "*";

            // Four-digit year, abbreviated month name in the current culture, two-digit day, two
            // spaces, then 24-hour time.
            String sFormat = "yyyy-MMM-dd  HH:mm";

            return oTimestamp.ToString(sFormat);
        }
        #endregion

        #region Class Helper Methods
        /// <summary>
        /// The done work of the UI to display startup literals.
        /// </summary>
        private void InitializeLiterals()
        {
            grpWindow.Text = LocalizedStrings.SR.ReportDetails_ReportingWindow;
            rbAll.Text = LocalizedStrings.SR.ReportDetails_All;
            rbRecent.Text = LocalizedStrings.SR.ReportDetails_Recent;
            rbDates.Text = LocalizedStrings.SR.ReportDetails_From;
            lblTo.Text = LocalizedStrings.SR.ReportDetails_To;

            
            grpTests.Text = LocalizedStrings.SR.ReportDetails_SelectTests;
            lnkAll.Text = LocalizedStrings.SR.ReportDetails_SelectAll;
            lnkNone.Text = LocalizedStrings.SR.ReportDetails_SelectNone;
            lblCount.Text  = LocalizedStrings.SR.ReportDetails_Selected;

            // Relies on the designer order of type, run and p/f at indexes 1 to 3. SetColumns
            // later replaces these columns with its own localized ones.
            multiColumnTreeView1.Columns[1].Text = LocalizedStrings.SR.ReportDetails_ColumnType;
            multiColumnTreeView1.Columns[2].Text = LocalizedStrings.SR.ReportDetails_ColumnRun;
            multiColumnTreeView1.Columns[3].Text = LocalizedStrings.SR.ReportDetails_PF;

            // these are both different calendars and both have today and none buttons
            dtTo.Calendar.TodayButton.Text = dtFrom.Calendar.TodayButton.Text = LocalizedStrings.SR.DatePicker_Today;
            dtTo.Calendar.NoneButton.Text = dtFrom.Calendar.NoneButton.Text = LocalizedStrings.SR.DatePicker_None;

        }

        /// <summary>
        /// Restores the month count and the window mode, which may have been set by a caller before
        /// load. If no mode is set, it falls back to All.
        /// </summary>
        private void InitializeWidgets()
        {
            spinMonths.Value = RecentMonths > 0 ? RecentMonths : 12;

            // if user didn't come here via PreviousClick we set a default selection
            if (!AllAvailableOption && !RecentTestsOption && !DateRangeOption)
                rbAll.Checked = true;
            else       // otherwise - these mutually exclusive choices are driven by config element
            {
                rbAll.Checked = AllAvailableOption;
                rbRecent.Checked = RecentTestsOption;
                rbDates.Checked = DateRangeOption;
            }

            // Passing rbAll as sender refreshes the enabled inputs only when All is the checked
            // mode. The other modes rely on their own CheckedChanged handlers.
            rbAll_CheckedChanged(rbAll, null);       // because setting a checked control in VS doesn't enforce the "only one may be selected"

            // Columns - should be the only thing on the page (for now) to affect screen layout
            // so this is done last, on top of all those other layout activities.
            m_oColumnHeaders = new List<string>();

        }

        /// <summary>
        /// Subscribers are notified before the enabled flags are updated, so they should read the
        /// option properties rather than control state. The event arguments are null. Writing the
        /// spinner value back to RecentMonths raises no new ValueChanged, because the value is
        /// unchanged.
        /// </summary>
        private void OnReportWindowChanged()
        {
            if (ReportWindowChanged != null)
                ReportWindowChanged(this, null);

            spinMonths.Enabled = rbRecent.Checked;
            dtFrom.Enabled = rbDates.Checked;
            dtTo.Enabled = rbDates.Checked;

            // so config knows what the UI was doing when it last saved itself
            RecentMonths = (int)spinMonths.Value;
        }

        /// <summary>
        /// The idea is that we want to start with columns of their initial width but then revert to initial width if the
        /// user ends up not selecting relay report?
        /// </summary>
        private void StoreInitialColumnWidths()
        {
            // The array length equals the designer column count, so it holds five widths.
            int len = multiColumnTreeView1.Columns.Count;
            m_aiColWidths = new int[len];

            for (int i = 0; i < len; i++)
                m_aiColWidths[i] = multiColumnTreeView1.Columns[i].Width;

        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Owns the BorderLayout and FlowLayout components, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpTests;
        private MultiColumnTreeView multiColumnTreeView1;
        private BorderLayout borderLayout1;
        private System.Windows.Forms.Panel pnlSouth;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Panel pnlSW;
        private FlowLayout flowLayoutSW;
        private System.Windows.Forms.LinkLabel lnkNone;
        private System.Windows.Forms.LinkLabel lnkAll;
        private System.Windows.Forms.Panel pnlNorth;
        private System.Windows.Forms.GroupBox grpWindow;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.RadioButton rbDates;
        private DateTimePickerAdv dtTo;
        private DateTimePickerAdv dtFrom;
        private System.Windows.Forms.NumericUpDown spinMonths;
        private System.Windows.Forms.RadioButton rbRecent;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. The "$"-prefixed texts are replaced by InitializeLiterals. The
        /// sample Relay and Test Plan nodes stay in the tree until a caller runs Clear. The date
        /// pickers' Value settings here are replaced by caller values through FromDate and ToDate.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TreeNodeAdvStyleInfo treeNodeAdvStyleInfo1 = new TreeNodeAdvStyleInfo();
            TreeNodeAdvSubItemStyleInfo treeNodeAdvSubItemStyleInfo1 = new TreeNodeAdvSubItemStyleInfo();
            TreeColumnAdvStyleInfo treeColumnAdvStyleInfo1 = new TreeColumnAdvStyleInfo();
            TreeColumnAdv treeColumnAdv1 = new TreeColumnAdv();
            TreeColumnAdv treeColumnAdv2 = new TreeColumnAdv();
            TreeColumnAdv treeColumnAdv3 = new TreeColumnAdv();
            TreeColumnAdv treeColumnAdv4 = new TreeColumnAdv();
            TreeColumnAdv treeColumnAdv5 = new TreeColumnAdv();
            TreeNodeAdvSubItem treeNodeAdvSubItem1 = new TreeNodeAdvSubItem();
            TreeNodeAdv treeNodeAdv1 = new TreeNodeAdv(new TreeNodeAdvSubItem[] { treeNodeAdvSubItem1 });
            TreeNodeAdvSubItem treeNodeAdvSubItem2 = new TreeNodeAdvSubItem();
            TreeNodeAdv treeNodeAdv2 = new TreeNodeAdv(new TreeNodeAdvSubItem[] { treeNodeAdvSubItem2 });
            TreeNodeAdvSubItem treeNodeAdvSubItem3 = new TreeNodeAdvSubItem();
            TreeNodeAdvSubItem treeNodeAdvSubItem4 = new TreeNodeAdvSubItem();
            TreeNodeAdvSubItem treeNodeAdvSubItem5 = new TreeNodeAdvSubItem();
            TreeNodeAdvSubItem treeNodeAdvSubItem6 = new TreeNodeAdvSubItem();
            TreeNodeAdv treeNodeAdv3 = new TreeNodeAdv(new TreeNodeAdvSubItem[] { treeNodeAdvSubItem3, treeNodeAdvSubItem4, treeNodeAdvSubItem5, treeNodeAdvSubItem6 });
            TreeNodeAdvSubItem treeNodeAdvSubItem7 = new TreeNodeAdvSubItem();
            TreeNodeAdv treeNodeAdv4 = new TreeNodeAdv(new TreeNodeAdvSubItem[] { treeNodeAdvSubItem7 });
            TreeNodeAdvSubItem treeNodeAdvSubItem8 = new TreeNodeAdvSubItem();
            TreeNodeAdv treeNodeAdv5 = new TreeNodeAdv(new TreeNodeAdvSubItem[] { treeNodeAdvSubItem8 });
            TreeNodeAdvSubItem treeNodeAdvSubItem9 = new TreeNodeAdvSubItem();
            TreeNodeAdv treeNodeAdv6 = new TreeNodeAdv(new TreeNodeAdvSubItem[] { treeNodeAdvSubItem9 });
            TreeNodeAdvSubItem treeNodeAdvSubItem10 = new TreeNodeAdvSubItem();
            TreeNodeAdv treeNodeAdv7 = new TreeNodeAdv(new TreeNodeAdvSubItem[] { treeNodeAdvSubItem10 });
            MultiColumnTreeViewVisualStyle multiColumnTreeViewVisualStyle1 = new MultiColumnTreeViewVisualStyle();
            this.grpTests = new System.Windows.Forms.GroupBox();
            this.multiColumnTreeView1 = new MultiColumnTreeView();
            this.borderLayout1 = new BorderLayout(this.components);
            this.pnlSouth = new System.Windows.Forms.Panel();
            this.pnlSW = new System.Windows.Forms.Panel();
            this.lnkNone = new System.Windows.Forms.LinkLabel();
            this.lnkAll = new System.Windows.Forms.LinkLabel();
            this.lblCount = new System.Windows.Forms.Label();
            this.pnlNorth = new System.Windows.Forms.Panel();
            this.grpWindow = new System.Windows.Forms.GroupBox();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.lblTo = new System.Windows.Forms.Label();
            this.rbDates = new System.Windows.Forms.RadioButton();
            this.dtTo = new DateTimePickerAdv();
            this.dtFrom = new DateTimePickerAdv();
            this.spinMonths = new System.Windows.Forms.NumericUpDown();
            this.rbRecent = new System.Windows.Forms.RadioButton();
            this.flowLayoutSW = new FlowLayout(this.components);
            this.grpTests.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.multiColumnTreeView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).BeginInit();
            this.pnlSouth.SuspendLayout();
            this.pnlSW.SuspendLayout();
            this.pnlNorth.SuspendLayout();
            this.grpWindow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMonths)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutSW)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTests
            // 
            this.grpTests.BackColor = System.Drawing.Color.Transparent;
            this.grpTests.Controls.Add(this.multiColumnTreeView1);
            this.grpTests.Location = new System.Drawing.Point(10, 122);
            this.borderLayout1.SetMinimumSize(this.grpTests, new System.Drawing.Size(746, 380));
            this.grpTests.Name = "grpTests";
            this.grpTests.Padding = new System.Windows.Forms.Padding(10);
            this.borderLayout1.SetPosition(this.grpTests, BorderPosition.Center);
            this.borderLayout1.SetPreferredSize(this.grpTests, new System.Drawing.Size(753, 356));
            this.grpTests.Size = new System.Drawing.Size(773, 414);
            this.grpTests.TabIndex = 41;
            this.grpTests.TabStop = false;
            this.grpTests.Text = "$Select Results";
            // 
            // multiColumnTreeView1
            // 
            this.multiColumnTreeView1.AutoAdjustMultiLineHeight = true;
            treeNodeAdvStyleInfo1.CheckColor = System.Drawing.Color.FromArgb(109, 109, 109);
            treeNodeAdvStyleInfo1.DisabledCheckColor = System.Drawing.Color.FromArgb(210, 210, 210);
            treeNodeAdvStyleInfo1.DisabledOptionButtonColor = System.Drawing.Color.FromArgb(243, 243, 243);
            treeNodeAdvStyleInfo1.HoverCheckColor = System.Drawing.Color.FromArgb(68, 68, 68);
            treeNodeAdvStyleInfo1.HoverOptionButtonColor = System.Drawing.Color.FromArgb(222, 236, 249);
            treeNodeAdvStyleInfo1.InteractiveCheckBox = true;
            treeNodeAdvStyleInfo1.IntermediateCheckColor = System.Drawing.Color.FromArgb(109, 109, 109);
            treeNodeAdvStyleInfo1.IntermediateDisabledCheckColor = System.Drawing.Color.FromArgb(210, 210, 210);
            treeNodeAdvStyleInfo1.IntermediateHoverCheckColor = System.Drawing.Color.FromArgb(68, 68, 68);
            treeNodeAdvStyleInfo1.OptionButtonColor = System.Drawing.Color.FromArgb(255, 255, 255);
            treeNodeAdvStyleInfo1.SelectedOptionButtonColor = System.Drawing.Color.FromArgb(109, 109, 109);
            treeNodeAdvStyleInfo1.ShowCheckBox = true;
            this.multiColumnTreeView1.BaseStylePairs.AddRange(new StyleNamePair[] {
                new StyleNamePair("Standard", treeNodeAdvStyleInfo1),
                new StyleNamePair("Standard - SubItem", treeNodeAdvSubItemStyleInfo1),
                new StyleNamePair("Standard - Column", treeColumnAdvStyleInfo1)});
            this.multiColumnTreeView1.BeforeTouchSize = new System.Drawing.Size(753, 379);
            treeColumnAdv1.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv1.Highlighted = true;
            treeColumnAdv1.Width = 275;
            treeColumnAdv2.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv2.Highlighted = false;
            treeColumnAdv2.Text = "$Type";
            treeColumnAdv2.Width = 125;
            treeColumnAdv3.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv3.Highlighted = false;
            treeColumnAdv3.Text = "$Last Run";
            treeColumnAdv3.Width = 200;
            treeColumnAdv4.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv4.Highlighted = false;
            treeColumnAdv4.Text = "p/f";
            treeColumnAdv5.Font = new System.Drawing.Font("Verdana", 8F);
            treeColumnAdv5.Highlighted = false;
            treeColumnAdv5.Width = 24;
            this.multiColumnTreeView1.Columns.AddRange(new TreeColumnAdv[] {
                treeColumnAdv1,
                treeColumnAdv2,
                treeColumnAdv3,
                treeColumnAdv4,
                treeColumnAdv5});
            this.multiColumnTreeView1.ColumnsHeaderBackground = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.AliceBlue);
            this.multiColumnTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multiColumnTreeView1.EnableIntelliMouse = true;
            this.multiColumnTreeView1.FullRowSelect = true;
            this.multiColumnTreeView1.GridOfficeScrollBars = Syncfusion.Windows.Forms.OfficeScrollBars.Office2010;
            // 
            // 
            // 
            this.multiColumnTreeView1.HelpTextControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.multiColumnTreeView1.HelpTextControl.Location = new System.Drawing.Point(0, 0);
            this.multiColumnTreeView1.HelpTextControl.Name = "m_helpText";
            this.multiColumnTreeView1.HelpTextControl.Size = new System.Drawing.Size(63, 19);
            this.multiColumnTreeView1.HelpTextControl.TabIndex = 0;
            this.multiColumnTreeView1.HelpTextControl.Text = "help text";
            this.multiColumnTreeView1.InteractiveCheckBoxes = true;
            this.multiColumnTreeView1.Location = new System.Drawing.Point(10, 25);
            this.multiColumnTreeView1.MetroScrollBars = true;
            this.multiColumnTreeView1.Name = "multiColumnTreeView1";
            treeNodeAdvSubItem1.Text = "Node0";
            treeNodeAdvSubItem1.TextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            treeNodeAdv1.ChildStyle.ShowCheckBox = true;
            treeNodeAdv1.Expanded = true;
            treeNodeAdv1.InteractiveCheckBox = true;
            treeNodeAdvSubItem2.Text = "Node1";
            treeNodeAdvSubItem2.TextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            treeNodeAdv2.ChildStyle.ShowCheckBox = true;
            treeNodeAdv2.Expanded = true;
            treeNodeAdvSubItem3.Text = "Node3";
            treeNodeAdvSubItem3.TextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            treeNodeAdvSubItem4.Font = new System.Drawing.Font("Verdana", 8F);
            treeNodeAdvSubItem4.Text = "SSim";
            treeNodeAdvSubItem5.Font = new System.Drawing.Font("Verdana", 8F);
            treeNodeAdvSubItem5.Text = "2009/12/19";
            treeNodeAdvSubItem6.Font = new System.Drawing.Font("Verdana", 8F);
            treeNodeAdvSubItem6.Text = "p/f";
            treeNodeAdv3.ChildStyle.ShowCheckBox = true;
            treeNodeAdv3.ShowCheckBox = true;
            treeNodeAdv3.ShowPlusMinus = false;
            treeNodeAdv3.Text = "Test 1";
            treeNodeAdvSubItem7.Text = "Node4";
            treeNodeAdvSubItem7.TextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            treeNodeAdv4.ChildStyle.ShowCheckBox = true;
            treeNodeAdv4.Expanded = true;
            treeNodeAdv4.ShowCheckBox = true;
            treeNodeAdv4.Text = "Test 2";
            treeNodeAdvSubItem8.Text = "Node6";
            treeNodeAdvSubItem8.TextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            treeNodeAdv5.ChildStyle.ShowCheckBox = true;
            treeNodeAdv5.ShowCheckBox = true;
            treeNodeAdv5.Text = "Test 3";
            treeNodeAdvSubItem9.Text = "Node7";
            treeNodeAdvSubItem9.TextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            treeNodeAdv6.ChildStyle.ShowCheckBox = true;
            treeNodeAdv6.ShowCheckBox = true;
            treeNodeAdv6.Text = "Test 4";
            treeNodeAdv2.Nodes.AddRange(new TreeNodeAdv[] {
                treeNodeAdv3,
                treeNodeAdv4,
                treeNodeAdv5,
                treeNodeAdv6});
            treeNodeAdv2.ShowCheckBox = true;
            treeNodeAdv2.Text = "Test Plan 1";
            treeNodeAdvSubItem10.Text = "Node2";
            treeNodeAdvSubItem10.TextColor = System.Drawing.Color.FromArgb(68, 68, 68);
            treeNodeAdv7.ChildStyle.ShowCheckBox = true;
            treeNodeAdv7.ShowCheckBox = true;
            treeNodeAdv7.Text = "TestPlan 2";
            treeNodeAdv1.Nodes.AddRange(new TreeNodeAdv[] {
                treeNodeAdv2,
                treeNodeAdv7});
            treeNodeAdv1.OptionButtonColor = System.Drawing.Color.FromArgb(255, 255, 255);
            treeNodeAdv1.ShowCheckBox = true;
            treeNodeAdv1.Text = "Relay";
            this.multiColumnTreeView1.Nodes.AddRange(new TreeNodeAdv[] {
                treeNodeAdv1});
            this.multiColumnTreeView1.ShowCheckBoxes = true;
            this.multiColumnTreeView1.ShowLines = false;
            this.multiColumnTreeView1.Size = new System.Drawing.Size(753, 379);
            this.multiColumnTreeView1.TabIndex = 0;
            this.multiColumnTreeView1.Text = "multiColumnTreeView1";
            multiColumnTreeViewVisualStyle1.LineColor = System.Drawing.Color.FromArgb(171, 171, 171);
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.CheckColor = System.Drawing.Color.FromArgb(109, 109, 109);
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.DisabledCheckColor = System.Drawing.Color.FromArgb(210, 210, 210);
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.DisabledOptionButtonColor = System.Drawing.Color.FromArgb(243, 243, 243);
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.HoverCheckColor = System.Drawing.Color.FromArgb(68, 68, 68);
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.HoverOptionButtonColor = System.Drawing.Color.FromArgb(222, 236, 249);
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.IntermediateCheckColor = System.Drawing.Color.FromArgb(109, 109, 109);
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.IntermediateDisabledCheckColor = System.Drawing.Color.FromArgb(210, 210, 210);
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.IntermediateHoverCheckColor = System.Drawing.Color.FromArgb(68, 68, 68);
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.OptionButtonColor = System.Drawing.Color.FromArgb(255, 255, 255);
            multiColumnTreeViewVisualStyle1.TreeNodeAdvStyle.SelectedOptionButtonColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.multiColumnTreeView1.ThemeStyle = multiColumnTreeViewVisualStyle1;
            // 
            // 
            // 
            this.multiColumnTreeView1.ToolTipControl.BackColor = System.Drawing.SystemColors.Info;
            this.multiColumnTreeView1.ToolTipControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.multiColumnTreeView1.ToolTipControl.Location = new System.Drawing.Point(0, 0);
            this.multiColumnTreeView1.ToolTipControl.Name = "m_toolTip";
            this.multiColumnTreeView1.ToolTipControl.Size = new System.Drawing.Size(53, 19);
            this.multiColumnTreeView1.ToolTipControl.TabIndex = 1;
            this.multiColumnTreeView1.ToolTipControl.Text = "toolTip";
            this.multiColumnTreeView1.TransparentControls = true;
            // 
            // borderLayout1
            // 
            this.borderLayout1.BottomMargin = 2;
            this.borderLayout1.ContainerControl = this;
            this.borderLayout1.HGap = 0;
            this.borderLayout1.HorzFarMargin = 10;
            this.borderLayout1.HorzNearMargin = 10;
            this.borderLayout1.TopMargin = 5;
            this.borderLayout1.VGap = 5;
            // 
            // pnlSouth
            // 
            this.pnlSouth.AutoSize = true;
            this.pnlSouth.Controls.Add(this.pnlSW);
            this.pnlSouth.Controls.Add(this.lblCount);
            this.pnlSouth.Location = new System.Drawing.Point(10, 541);
            this.borderLayout1.SetMinimumSize(this.pnlSouth, new System.Drawing.Size(773, 27));
            this.pnlSouth.Name = "pnlSouth";
            this.borderLayout1.SetPosition(this.pnlSouth, BorderPosition.South);
            this.borderLayout1.SetPreferredSize(this.pnlSouth, new System.Drawing.Size(631, 24));
            this.pnlSouth.Size = new System.Drawing.Size(773, 24);
            this.pnlSouth.TabIndex = 44;
            // 
            // pnlSW
            // 
            this.pnlSW.Controls.Add(this.lnkNone);
            this.pnlSW.Controls.Add(this.lnkAll);
            this.pnlSW.Location = new System.Drawing.Point(3, 3);
            this.pnlSW.Name = "pnlSW";
            this.pnlSW.Size = new System.Drawing.Size(350, 14);
            this.pnlSW.TabIndex = 45;
            // 
            // lnkNone
            // 
            this.lnkNone.AutoSize = true;
            this.lnkNone.Location = new System.Drawing.Point(0, 0);
            this.lnkNone.Name = "lnkNone";
            this.lnkNone.Size = new System.Drawing.Size(81, 14);
            this.lnkNone.TabIndex = 52;
            this.lnkNone.TabStop = true;
            this.lnkNone.Text = "$Select None";
            // 
            // lnkAll
            // 
            this.lnkAll.AutoSize = true;
            this.lnkAll.Location = new System.Drawing.Point(91, 0);
            this.lnkAll.Name = "lnkAll";
            this.lnkAll.Size = new System.Drawing.Size(64, 14);
            this.lnkAll.TabIndex = 51;
            this.lnkAll.TabStop = true;
            this.lnkAll.Text = "$Select All";
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.Location = new System.Drawing.Point(385, 2);
            this.lblCount.Name = "lblCount";
            this.lblCount.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lblCount.Size = new System.Drawing.Size(385, 18);
            this.lblCount.TabIndex = 44;
            this.lblCount.Text = "Tests Selected";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlNorth
            // 
            this.pnlNorth.Controls.Add(this.grpWindow);
            this.pnlNorth.Location = new System.Drawing.Point(10, 5);
            this.borderLayout1.SetMinimumSize(this.pnlNorth, new System.Drawing.Size(746, 143));
            this.pnlNorth.Name = "pnlNorth";
            this.borderLayout1.SetPosition(this.pnlNorth, BorderPosition.North);
            this.borderLayout1.SetPreferredSize(this.pnlNorth, new System.Drawing.Size(105, 112));
            this.pnlNorth.Size = new System.Drawing.Size(773, 112);
            this.pnlNorth.TabIndex = 45;
            // 
            // grpWindow
            // 
            this.grpWindow.BackColor = System.Drawing.Color.Transparent;
            this.grpWindow.Controls.Add(this.rbAll);
            this.grpWindow.Controls.Add(this.lblTo);
            this.grpWindow.Controls.Add(this.rbDates);
            this.grpWindow.Controls.Add(this.dtTo);
            this.grpWindow.Controls.Add(this.dtFrom);
            this.grpWindow.Controls.Add(this.spinMonths);
            this.grpWindow.Controls.Add(this.rbRecent);
            this.grpWindow.Location = new System.Drawing.Point(3, 3);
            this.grpWindow.Name = "grpWindow";
            this.grpWindow.Size = new System.Drawing.Size(444, 106);
            this.grpWindow.TabIndex = 43;
            this.grpWindow.TabStop = false;
            this.grpWindow.Text = "$Reporting Window";
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.Location = new System.Drawing.Point(21, 19);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(92, 18);
            this.rbAll.TabIndex = 40;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "$All available";
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(238, 73);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(37, 24);
            this.lblTo.TabIndex = 39;
            this.lblTo.Text = "$To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbDates
            // 
            this.rbDates.AutoSize = true;
            this.rbDates.Location = new System.Drawing.Point(21, 76);
            this.rbDates.Name = "rbDates";
            this.rbDates.Size = new System.Drawing.Size(59, 18);
            this.rbDates.TabIndex = 37;
            this.rbDates.Text = "$From";
            this.rbDates.UseVisualStyleBackColor = true;
            // 
            // dtTo
            // 
            this.dtTo.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.dtTo.BorderColor = System.Drawing.Color.Empty;
            this.dtTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtTo.CalendarForeColor = System.Drawing.SystemColors.ControlText;
            this.dtTo.CalendarSize = new System.Drawing.Size(189, 176);
            this.dtTo.CalendarTitleBackColor = System.Drawing.Color.FromArgb(132, 146, 181);
            this.dtTo.CustomFormat = "MMM dd, yyyy";
            this.dtTo.DropDownImage = null;
            this.dtTo.DropDownNormalColor = System.Drawing.SystemColors.Control;
            this.dtTo.DropDownPressedColor = System.Drawing.Color.Blue;
            this.dtTo.DropDownSelectedColor = System.Drawing.Color.LightSteelBlue;
            this.dtTo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Location = new System.Drawing.Point(295, 75);
            this.dtTo.MetroColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dtTo.MinValue = new System.DateTime(0L);
            this.dtTo.Name = "dtTo";
            this.dtTo.ShowCheckBox = false;
            this.dtTo.Size = new System.Drawing.Size(115, 20);
            this.dtTo.Style = Syncfusion.Windows.Forms.VisualStyle.OfficeXP;
            this.dtTo.TabIndex = 36;
            this.dtTo.UseCurrentCulture = true;
            this.dtTo.Value = new System.DateTime(2009, 7, 7, 17, 14, 17, 46);
            // 
            // dtFrom
            // 
            this.dtFrom.Border3DStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.dtFrom.BorderColor = System.Drawing.Color.Empty;
            this.dtFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtFrom.CalendarForeColor = System.Drawing.SystemColors.ControlText;
            this.dtFrom.CalendarSize = new System.Drawing.Size(189, 176);
            this.dtFrom.CalendarTitleBackColor = System.Drawing.Color.FromArgb(132, 146, 181);
            this.dtFrom.CustomFormat = "MMM dd, yyyy";
            this.dtFrom.DropDownImage = null;
            this.dtFrom.DropDownNormalColor = System.Drawing.SystemColors.Control;
            this.dtFrom.DropDownPressedColor = System.Drawing.Color.Blue;
            this.dtFrom.DropDownSelectedColor = System.Drawing.Color.LightSteelBlue;
            this.dtFrom.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFrom.Location = new System.Drawing.Point(106, 75);
            this.dtFrom.MetroColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.dtFrom.MinValue = new System.DateTime(0L);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.NullString = "";
            this.dtFrom.ShowCheckBox = false;
            this.dtFrom.Size = new System.Drawing.Size(115, 20);
            this.dtFrom.Style = Syncfusion.Windows.Forms.VisualStyle.OfficeXP;
            this.dtFrom.TabIndex = 35;
            this.dtFrom.UseCurrentCulture = true;
            this.dtFrom.Value = new System.DateTime(2009, 7, 8, 7, 19, 29, 62);
            // 
            // spinMonths
            // 
            this.spinMonths.Location = new System.Drawing.Point(223, 45);
            this.spinMonths.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.spinMonths.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMonths.Name = "spinMonths";
            this.spinMonths.Size = new System.Drawing.Size(69, 22);
            this.spinMonths.TabIndex = 32;
            this.spinMonths.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.spinMonths.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // rbRecent
            // 
            this.rbRecent.AutoSize = true;
            this.rbRecent.Location = new System.Drawing.Point(21, 47);
            this.rbRecent.Name = "rbRecent";
            this.rbRecent.Size = new System.Drawing.Size(160, 18);
            this.rbRecent.TabIndex = 27;
            this.rbRecent.Text = "$Recent Tests (months)";
            this.rbRecent.UseVisualStyleBackColor = true;
            // 
            // flowLayoutSW
            // 
            this.flowLayoutSW.Alignment = FlowAlignment.Near;
            this.flowLayoutSW.AutoHeight = true;
            this.flowLayoutSW.ContainerControl = this.pnlSW;
            this.flowLayoutSW.HGap = 10;
            this.flowLayoutSW.VGap = 0;
            // 
            // TestSelectionControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlNorth);
            this.Controls.Add(this.grpTests);
            this.Controls.Add(this.pnlSouth);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Navy;
            this.Name = "TestSelectionControl";
            this.Size = new System.Drawing.Size(793, 567);
            this.grpTests.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.multiColumnTreeView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).EndInit();
            this.pnlSouth.ResumeLayout(false);
            this.pnlSW.ResumeLayout(false);
            this.pnlSW.PerformLayout();
            this.pnlNorth.ResumeLayout(false);
            this.grpWindow.ResumeLayout(false);
            this.grpWindow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMonths)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutSW)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }


}
