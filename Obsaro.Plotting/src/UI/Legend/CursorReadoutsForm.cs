/*
 * Shows a floating grid of data cursor readouts attached to an owner form. It has a row for each
 * signal, a pair of rows for each x-axis, and a three-column block for each cursor holding its
 * label, a menu button, a color swatch and the values at that cursor. The form registers as a
 * tracking listener on the signal control's cursor manager, so cursor changes arrive through
 * HandleCursorTrackingChange. A change either rewrites values in place or, when cursors are
 * reordered, rebuilds the grid. RebuildAll runs RebuildGrid and then RebuildDeltas, whose delta
 * column exists only while deltas are shown and exactly two cursors exist, and LayoutAndResize
 * then refits the form around the grid with its bottom-right corner held in place. The cursor
 * popup menu drives insertion, removal, scrolling, snap-to and color changes, and Teardown undoes
 * the registrations when the form is disposed.
 */
using BelreLio;
using Obsaro.Infrastructure;
using Obsaro.Interfaces;
using Obsaro.Plotting.LocalizedStrings;
using Obsaro.Plotting.Model;
using Obsaro.Plotting.Properties;
using CysaRo;
using Obsaro.UI.Grid;
using Solvonex.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace Obsaro.Plotting.UI.Legend
{
    /// <summary>
    /// Implements ICellChangeListener so CellChanged can open the cursor menu from a bound button
    /// cell, and ICursorTrackingListener so the cursor manager can push cursor moves and reorders
    /// to the form.
    /// </summary>
    public class CursorReadoutsForm : Form, ICellChangeListener, ICursorTrackingListener
    {
        #region Private Constants
        //----------------------------------------------------------------------
        private const int COLOR_COL = 1;
        /// <summary>
        /// Column layout: column 0 is hidden and holds each row's tag, column 1 the swatch, 2 the
        /// label and 3 the units symbol, and column 4 is a five-pixel invisible gap before the
        /// first cursor block.
        /// </summary>
        private const int LABEL_COL = 2;
        private const int UNITS_COL = 3;
        private const int HDR_ROW = 1;
        /// <summary>
        /// Signal rows start at 3 because row 0 is hidden, row 1 carries the cursor labels and row
        /// 2 the cursor menu buttons with their swatches.
        /// </summary>
        private const int s_ixRowFirst = 3;
        /// <summary>
        /// Cursor k owns columns 5 + 3k to 7 + 3k: a button or value column, a swatch column the
        /// value cell is merged across, and an invisible spacer. For two cursors that is 5 to 7 and
        /// 8 to 10, leaving 11 for deltas, and (col - 5) / 3 recovers the cursor index from a
        /// block's first two columns.
        /// </summary>
        private const int s_ixColFirst = 5;
        private const int s_icColsPer = 3;
        private const int FORM_RIGHT_MARGIN = 10;
        /// <summary>
        /// Extra width the form keeps beyond the grid's exact width; OnLoad, OnLayout and
        /// LayoutAndResize all use this same padding, so the label column takes up any width
        /// change.
        /// </summary>
        private const int GRID_RIGHT_PADDING = 33;
        private const int FORM_BOTTOM_MARGIN = 15;
        private const int DEFAULT_LABEL_COL_WIDTH = 180;
        private const int DEFAULT_UNITS_COL_WIDTH = 55;
        #endregion

        #region Private Fields
        //----------------------------------------------------------------------
        private int m_iPrevX;
        private int m_iPrevY;
        /// <summary>
        /// Width seen by the last OnLayout pass; a different width means the label column must
        /// absorb the change.
        /// </summary>
        private int m_iPrevWidth;
        /// <summary>
        /// Height LayoutAndResize last computed as the exact fit; a form shorter than this was
        /// shrunk by the user, and the smaller height is kept on the next refit.
        /// </summary>
        private int m_iPrevExactFitHeight;
        /// <summary>
        /// Set while the form itself inserts a cursor, so manager notifications do not refresh a
        /// grid whose columns have not been rebuilt yet; both RefreshValues overloads return at
        /// once while it is set.
        /// </summary>
        private bool m_bIgnoreCursorUpdate;
        /// <summary>
        /// Set only inside LayoutAndResize, so the Bounds change it makes does not let OnLayout
        /// resize the label column or the grid.
        /// </summary>
        private bool m_bIgnoreReSizeEvents;
        /// <summary>
        /// True between a title bar mouse down and mouse up; the form follows the mouse only while
        /// it is set.
        /// </summary>
        private bool m_bInDrag;
        private bool m_bIsSpecialEditMode;
        private bool m_bEnableSnapToStateBoundaries;
        private bool m_bShowDeltas;
        private bool m_bEnableDeltas;
        private SignalControl m_oSignalControl;
        private PopupMenu m_oPopupMenuCursor;
        /// <summary>
        /// Position of the snap-to item in the cursor menu, found in BuildCursorPopupMenu; it stays
        /// -1 until then.
        /// </summary>
        private int m_ixSnapToMenuItem = -1;
        private bool m_bShowStateReadout = true;
        private bool m_bSnapToEnabled = true;
        /// <summary>
        /// Hosted inside popupSnapTo by InitializeSnapToPopup; Teardown disposes it and sets it to
        /// null.
        /// </summary>
        private SnapToControl m_oSnapTocontrol = new SnapToControl();
        /// <summary>
        /// Controls added through AddControlToToolbar; special editing mode hides all of them
        /// except its exit control.
        /// </summary>
        private List<Control> m_cAddedControls = new List<Control>();
        private List<SignalInfo> m_cSnapToSignalInfos = new List<SignalInfo>();

        private BoundGrid grid1;
        private ImageList imageList1;
        private PopupControlContainer popupColorSelection;
        private ColorUIControl cursorColorSelector;
        private Syncfusion.Windows.Forms.Tools.GradientLabel titleBar;
        private Button btnClose;
        private PopupControlContainer popupSnapTo;
        private Label label1;
        private Panel pnlFooter;
        private LinkLabel lnkShowHideDelta;
        private Syncfusion.Windows.Forms.Tools.BorderLayout borderLayout1;
        private Syncfusion.Windows.Forms.Tools.FlowLayout flowLayoutFooter;
        private IContainer components;
        #endregion

        #region Constructors

        public CursorReadoutsForm()
        {
            InitializeComponent();
            InitializeGrid();
        }

        /// <summary>
        /// BuildCursorPopupMenu runs here, ahead of the RebuildAll reached from OnLoad, because
        /// RebuildGrid binds m_oPopupMenuCursor to each cursor button cell.
        /// </summary>
        public CursorReadoutsForm(Form oOwner, SignalControl oSignalControl)
            : this()
        {
            Owner = oOwner;
            ShowInTaskbar = false;
            TopMost = false;

            // Stored directly, so the SetSignalControl call in OnLoad sees the same control and
            // only rebuilds, without adding the listener a second time.
            m_oSignalControl = oSignalControl;

            titleBar.BackColor = SystemColors.ActiveCaption;      // make sure titlebar is in active state.

            BuildCursorPopupMenu();
            InitializeSnapToPopup();
            InitializeLiterals();

            // Registers for cursor moves and reorders; Teardown drops the registration from
            // whatever control m_oSignalControl holds at dispose time.
            oSignalControl.DataCursorMgr.AddCursorTrackingListener(this);

            // These subscriptions are removed again in Teardown.
            popupSnapTo.BeforePopup += popupSnapTo_BeforePopup;
            popupSnapTo.BeforeCloseUp += popupSnapTo_BeforeCloseUp;
            popupColorSelection.BeforePopup += popupColorSelection_BeforePopup;
            cursorColorSelector.ColorSelected += cursorColorSelector_ColorSelected;
        }
        #endregion

        #region Dispose
        //----------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Teardown runs only on explicit disposal, while the popups, the menu and the snap-to
            // control are still live objects.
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

        //----------------------------------------------------------------------
        protected virtual void Teardown()
        {
            // Removes the handlers wired by the designer code, the constructor and the popup
            // setup, disposes the cursor menu and snap-to control, and unregisters from the cursor
            // manager.
            popupSnapTo.BeforePopup -= popupSnapTo_BeforePopup;
            popupSnapTo.BeforeCloseUp -= popupSnapTo_BeforeCloseUp;
            popupColorSelection.BeforePopup -= popupColorSelection_BeforePopup;
            cursorColorSelector.ColorSelected -= cursorColorSelector_ColorSelected;
            titleBar.MouseMove -= titleBar_MouseMove;
            titleBar.MouseDown -= titleBar_MouseDown;
            titleBar.MouseUp -= titleBar_MouseUp;
            btnClose.Click -= btnClose_Click;
            lnkShowHideDelta.LinkClicked -= lnkShowHideDelta_LinkClicked;

            if (m_oPopupMenuCursor != null)
            {
                m_oPopupMenuCursor.BeforePopup -= m_oPopupMenuCursor_BeforePopup;
                m_oPopupMenuCursor.Dispose();
                m_oPopupMenuCursor = null;
            }
            if (m_oSnapTocontrol != null)
            {
                m_oSnapTocontrol.Closed -= snapTo_Closed;
                m_oSnapTocontrol.Dispose();
                m_oSnapTocontrol = null;
            }
            m_oSignalControl.DataCursorMgr.DropCursorTrackingListener(this);
        }
        #endregion

        #region Component Designer generated code
        //----------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CursorReadoutsForm));
            Syncfusion.Windows.Forms.MetroColorTable metroColorTable1 = new Syncfusion.Windows.Forms.MetroColorTable();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.popupColorSelection = new Syncfusion.Windows.Forms.PopupControlContainer();
            this.cursorColorSelector = new Syncfusion.Windows.Forms.ColorUIControl();
            this.titleBar = new Syncfusion.Windows.Forms.Tools.GradientLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.popupSnapTo = new Syncfusion.Windows.Forms.PopupControlContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.lnkShowHideDelta = new System.Windows.Forms.LinkLabel();
            this.borderLayout1 = new Syncfusion.Windows.Forms.Tools.BorderLayout(this.components);
            this.flowLayoutFooter = new Syncfusion.Windows.Forms.Tools.FlowLayout(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.popupColorSelection.SuspendLayout();
            this.titleBar.SuspendLayout();
            this.popupSnapTo.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutFooter)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.DoNothing;
            this.grid1.ColCount = 11;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 18),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 100)});
            this.grid1.DefaultColWidth = 40;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(1, 27);
            this.grid1.MaxRows = -1;
            this.borderLayout1.SetMinimumSize(this.grid1, new System.Drawing.Size(496, 147));
            this.grid1.Name = "grid1";
            this.borderLayout1.SetPreferredSize(this.grid1, new System.Drawing.Size(496, 147));
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll
                | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders
                | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders
                | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid
                | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 6;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grid1.Size = new System.Drawing.Size(496, 136);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 0;
            this.grid1.ThemeName = "SystemTheme";
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // popupColorSelection
            // 
            this.popupColorSelection.Controls.Add(this.cursorColorSelector);
            this.popupColorSelection.Location = new System.Drawing.Point(10, 189);
            this.borderLayout1.SetMinimumSize(this.popupColorSelection, new System.Drawing.Size(208, 226));
            this.popupColorSelection.Name = "popupColorSelection";
            this.borderLayout1.SetPreferredSize(this.popupColorSelection, new System.Drawing.Size(208, 226));
            this.popupColorSelection.Size = new System.Drawing.Size(208, 210);
            this.popupColorSelection.TabIndex = 1;
            this.popupColorSelection.Visible = false;
            this.popupColorSelection.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupColorSelection_BeforePopup);
            // 
            // cursorColorSelector
            // 
            this.cursorColorSelector.BeforeTouchSize = new System.Drawing.Size(208, 210);
            this.cursorColorSelector.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cursorColorSelector.ColorGroups = Syncfusion.Windows.Forms.ColorUIGroups.CustomColors | Syncfusion.Windows.Forms.ColorUIGroups.StandardColors;
            this.cursorColorSelector.CustomColorsStretchOnResize = true;
            this.cursorColorSelector.CustomTabName = "$Standard";
            this.cursorColorSelector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cursorColorSelector.Location = new System.Drawing.Point(0, 0);
            this.cursorColorSelector.Name = "cursorColorSelector";
            this.cursorColorSelector.ScrollMetroColorTable = metroColorTable1;
            this.cursorColorSelector.SelectedColorGroup = Syncfusion.Windows.Forms.ColorUISelectedGroup.CustomColors;
            this.cursorColorSelector.Size = new System.Drawing.Size(208, 210);
            this.cursorColorSelector.StandardTabName = "$More";
            this.cursorColorSelector.TabIndex = 0;
            this.cursorColorSelector.Text = "cursorColorSelector";
            this.cursorColorSelector.UserTabName = "$User Colors";
            // 
            // titleBar
            // 
            this.titleBar.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Teal);
            this.titleBar.BeforeTouchSize = new System.Drawing.Size(768, 24);
            this.titleBar.BorderSides = System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top
                | System.Windows.Forms.Border3DSide.Right | System.Windows.Forms.Border3DSide.Bottom;
            this.titleBar.BorderStyle = System.Windows.Forms.Border3DStyle.Bump;
            this.titleBar.Controls.Add(this.btnClose);
            this.titleBar.Font = new System.Drawing.Font("Tahoma", 7.813954F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleBar.ForeColor = System.Drawing.Color.White;
            this.titleBar.Location = new System.Drawing.Point(0, 0);
            this.borderLayout1.SetMinimumSize(this.titleBar, new System.Drawing.Size(641, 26));
            this.titleBar.Name = "titleBar";
            this.borderLayout1.SetPosition(this.titleBar, Syncfusion.Windows.Forms.Tools.BorderPosition.North);
            this.borderLayout1.SetPreferredSize(this.titleBar, new System.Drawing.Size(713, 24));
            this.titleBar.Size = new System.Drawing.Size(768, 24);
            this.titleBar.TabIndex = 2;
            this.titleBar.Text = " $Cursor Values";
            this.titleBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.titleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseDown);
            this.titleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseMove);
            this.titleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseUp);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.BackgroundImage = global::Obsaro.Plotting.Properties.Resources.CloseIcon;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.95349F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(743, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(23, 22);
            this.btnClose.TabIndex = 3;
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // popupSnapTo
            // 
            this.popupSnapTo.Controls.Add(this.label1);
            this.popupSnapTo.Location = new System.Drawing.Point(243, 177);
            this.borderLayout1.SetMinimumSize(this.popupSnapTo, new System.Drawing.Size(312, 174));
            this.popupSnapTo.Name = "popupSnapTo";
            this.borderLayout1.SetPreferredSize(this.popupSnapTo, new System.Drawing.Size(312, 174));
            this.popupSnapTo.Size = new System.Drawing.Size(312, 162);
            this.popupSnapTo.TabIndex = 6;
            this.popupSnapTo.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.label1.Location = new System.Drawing.Point(51, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(201, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Snap to control is placed here at runtime";
            this.label1.Visible = false;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlFooter.Controls.Add(this.lnkShowHideDelta);
            this.pnlFooter.Location = new System.Drawing.Point(0, 520);
            this.borderLayout1.SetMinimumSize(this.pnlFooter, new System.Drawing.Size(641, 26));
            this.pnlFooter.Name = "pnlFooter";
            this.borderLayout1.SetPosition(this.pnlFooter, Syncfusion.Windows.Forms.Tools.BorderPosition.South);
            this.borderLayout1.SetPreferredSize(this.pnlFooter, new System.Drawing.Size(713, 24));
            this.pnlFooter.Size = new System.Drawing.Size(768, 24);
            this.pnlFooter.TabIndex = 7;
            // 
            // lnkShowHideDelta
            // 
            this.lnkShowHideDelta.AutoSize = true;
            this.lnkShowHideDelta.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkShowHideDelta.Location = new System.Drawing.Point(5, 7);
            this.lnkShowHideDelta.Name = "lnkShowHideDelta";
            this.lnkShowHideDelta.Size = new System.Drawing.Size(113, 14);
            this.lnkShowHideDelta.TabIndex = 6;
            this.lnkShowHideDelta.TabStop = true;
            this.lnkShowHideDelta.Text = "$Show delta values";
            this.lnkShowHideDelta.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkShowHideDelta_LinkClicked);
            // 
            // borderLayout1
            // 
            this.borderLayout1.ContainerControl = this;
            this.borderLayout1.HGap = 0;
            this.borderLayout1.VGap = 0;
            // 
            // flowLayoutFooter
            // 
            this.flowLayoutFooter.Alignment = Syncfusion.Windows.Forms.Tools.FlowAlignment.Near;
            this.flowLayoutFooter.ContainerControl = this.pnlFooter;
            this.flowLayoutFooter.HorzNearMargin = 5;
            this.flowLayoutFooter.TopMargin = 7;
            // 
            // CursorReadoutsForm
            // 
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(768, 544);
            this.ControlBox = false;
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.popupSnapTo);
            this.Controls.Add(this.titleBar);
            this.Controls.Add(this.popupColorSelection);
            this.Controls.Add(this.grid1);
            this.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CursorReadoutsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.popupColorSelection.ResumeLayout(false);
            this.titleBar.ResumeLayout(false);
            this.popupSnapTo.ResumeLayout(false);
            this.popupSnapTo.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.borderLayout1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutFooter)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Private Enums
        //----------------------------------------------------------------------
        private enum ECursorMenu
        {
            /// <summary>
            /// Member order matches the item order built in BuildCursorPopupMenu, and the special
            /// editing methods loop from AddBefore to Remove by index, so reordering changes which
            /// menu items those loops switch.
            /// </summary>
            AddBefore,          // Add a cursor before the selected one
            AddAfter,           // Add a cursor after the selected one
            Remove,             // Remove the selected cursor
            ScrollCursor,
            ScrollView,
            SnapTo,
            Color               // Change the selected cursor's color
        }

        #endregion
        #region Public Properties
        //----------------------------------------------------------------------
        //----------------------------------------------------------------------
        public bool IgnoreCursorMove
        {
            // Shares the flag that InsertCursor sets, so outside callers can suspend value
            // refreshes the same way.
            get { return m_bIgnoreCursorUpdate; }
            set { m_bIgnoreCursorUpdate = value; }
        }
        //----------------------------------------------------------------------
        public bool ShowStateReadout
        {
            get { return m_bShowStateReadout; }
            set { m_bShowStateReadout = value; }
        }
        //----------------------------------------------------------------------
        public bool SpecialEditMode
        {
            get { return m_bIsSpecialEditMode; }
            set { m_bIsSpecialEditMode = value; }
        }
        //----------------------------------------------------------------------
        public bool SnapToEnabled
        {
            get { return m_bSnapToEnabled; }
            set { m_bSnapToEnabled = value; }
        }
        //----------------------------------------------------------------------
        public bool EnableSnapToStateBoundaries
        {
            get { return m_bEnableSnapToStateBoundaries; }
            set { m_bEnableSnapToStateBoundaries = value; }
        }

        public bool DeltasEnabled
        {
            get { return m_bEnableDeltas; }
            set
            {
                // Also sets the delta link's visibility; EndSpecialEditingMode reads the stored
                // value to decide whether the link comes back.
                lnkShowHideDelta.Visible = m_bEnableDeltas = value;
            }
        }

        /// <summary>
        /// When null, x-axis values written by SetCursorValue and UpdateCursorReadoutTimebase use
        /// the plot preferences' time number format instead.
        /// </summary>
        public string XAxisNumberFormat
        {
            get;set;
        }
        //----------------------------------------------------------------------
        public SignalControl SignalControl
        {
            get { return m_oSignalControl; }
            // Moves the tracking registration to the new control and rebuilds the grid; see
            // SetSignalControl.
            set { SetSignalControl(value); }
        }
        #endregion

        #region Public Methods
        //----------------------------------------------------------------------
        public void Reset()
        {
            // Hides the form, restores the label column to 180 pixels and returns the form to its
            // home corner of the owner; the grid itself is not rebuilt.
            Visible = false;
            grid1.ColWidths[LABEL_COL] = DEFAULT_LABEL_COL_WIDTH;

            SetHomeLocation();
        }
        //----------------------------------------------------------------------
        public void SetHomeLocation()
        {
            if (Owner != null)
            {
                // Places the form in the owner's bottom-right corner, 10 pixels in from the right
                // and 15 up from the bottom. An owner with Right 1000 and Bottom 800 and a 300 by
                // 200 form gives (690, 585); without an owner the location is left alone.
                Location = new Point(Owner.Right - Width - FORM_RIGHT_MARGIN,
                                    Owner.Bottom - Height - FORM_BOTTOM_MARGIN);
            }
        }

        //----------------------------------------------------------------------
        public void SignalVisibilityChanged(SignalInfo oSignalInfo)
        {
            grid1.BeginUpdate();
            // A signal row is shown only when the trace and its plot region are both visible;
            // LayoutAndResize then refits the form because the grid's exact height changed.
            SetSignalRowVisible(oSignalInfo, oSignalInfo.TraceVisible && oSignalInfo.PlotRegion.IsRegionVisible);
            grid1.EndUpdate(true);
            LayoutAndResize();
        }
        //----------------------------------------------------------------------
        public void SignalVisibilityChanged(PlotRegionBase oRegion)
        {
            grid1.BeginUpdate();
            // Applies the region's own visibility to all its signals inside a single grid update.
            foreach (SignalInfo oInfo in oRegion.SignalInfos)
            {
                SetSignalRowVisible(oInfo, oInfo.TraceVisible && oRegion.IsRegionVisible);
            }
            grid1.EndUpdate(true);
            LayoutAndResize();
        }

        public void AddControlToToolbar(Control oCtrl)
        {
            // Remembered so special editing mode can hide it and later show it again.
            m_cAddedControls.Add(oCtrl);
            pnlFooter.Controls.Add(oCtrl);
        }

        //----------------------------------------------------------------------
        public void BeginSpecialEditingMode(string sTitle, Control oExitControl)
        {
            // Replaces the title, then hides the delta link and each added control except
            // oExitControl. The add and remove menu items are disabled by looping over enum
            // positions 0 to 2, which relies on the menu being built in enum order.
            titleBar.Text = " " + sTitle;
            lnkShowHideDelta.Visible = false;
            foreach (Control oCtrl in m_cAddedControls)
            {
                oCtrl.Visible = (oCtrl == oExitControl);
            }
            for (int ix = (int)ECursorMenu.AddBefore; ix <= (int)ECursorMenu.Remove; ix++)
            {
                m_oPopupMenuCursor.ParentBarItem.Items[ix].Enabled = false;
            }
            m_bIsSpecialEditMode = true;
        }
        //----------------------------------------------------------------------
        public void EndSpecialEditingMode()
        {
            m_bIsSpecialEditMode = false;
            // The delta link comes back only if deltas are enabled, and it is clickable only with
            // exactly two cursors, the same rule RebuildGrid applies.
            titleBar.Text = " " + SR.CursorValues;
            lnkShowHideDelta.Visible = m_bEnableDeltas;
            lnkShowHideDelta.Enabled = (m_oSignalControl.DataCursorMgr.Count == 2);
            foreach (Control oCtrl in m_cAddedControls)
            {
                oCtrl.Visible = true;
            }
            for (int ix = (int)ECursorMenu.AddBefore; ix <= (int)ECursorMenu.Remove; ix++)
            {
                m_oPopupMenuCursor.ParentBarItem.Items[ix].Enabled = true;
            }
        }

        //----------------------------------------------------------------------
        public void SetTraceItemColor(SignalInfo oInfo, Color oNewColor)
        {
            // Scans the signal rows for the one whose hidden column 0 tag is this SignalInfo and
            // repaints its swatch. Only the first match changes, and a signal with no row, such as
            // a state signal whose readout is hidden, is ignored.
            for (int ixRow = s_ixRowFirst; ixRow < grid1.RowCount; ++ixRow)
            {
                object Tag = grid1[ixRow, 0].Tag;
                if ((Tag is SignalInfo) && (Tag == oInfo))
                {
                    DrawColorSwatchCell(ixRow, COLOR_COL, oNewColor);
                    return;
                }
            }
        }

        /// <summary>
        /// Public wrapper so callers can force RebuildAll, which rebuilds the grid and deltas and
        /// refits the form.
        /// </summary>
        public void Rebuild() { RebuildAll(); }


        //----------------------------------------------------------------------
        public void HandleCursorTrackingChange(object oSource, bool bCursorsWereReordered)
        {
            // A reorder changes which column block belongs to which cursor, so the grid is
            // rebuilt, while a single cursor or axis move only rewrites values in existing cells;
            // sources of any other type are ignored.
            if (bCursorsWereReordered)
            {
                RebuildAll();
            }
            else if (oSource is DataCursor)
            {
                RefreshValues((DataCursor)oSource);
            }
            else if (oSource is XAxisInfo)
            {
                RefreshValues((XAxisInfo)oSource);
            }
        }
        //----------------------------------------------------------------------
        public void SelectSignal(IColorizable oDomainChannel)
        {
            // Clears any selection first. Null turns row selection off; otherwise the first signal
            // row whose colorizable source is oDomainChannel becomes the single selected row, and
            // with no match the selection stays cleared and the mode is left as it was.
            grid1.SelectRow(-1);
            if (oDomainChannel == null)
            {
                grid1.RowSelectionMode = EGridRowSelectionMode.Disabled;
            }
            else
            {
                for (int r = s_ixRowFirst; r < grid1.RowCount; ++r)
                {
                    if (grid1[r, 0].Tag is SignalInfo &&
                        ((SignalInfo)grid1[r, 0].Tag).ColorizableSource == oDomainChannel)
                    {
                        grid1.RowSelectionMode = EGridRowSelectionMode.Single;
                        grid1.SelectRow(r);
                        return;
                    }
                }
            }
        }
        #endregion

        #region Private Member Functions
        //----------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Same control the constructor stored, so this only rebuilds the grid and calls Reset,
            // without touching the listener registration.
            SetSignalControl(m_oSignalControl);
            grid1.SizingParent = this;  // Let grid know to expand beyond client rectangle

            grid1.SetTextTrimming(StringTrimming.EllipsisCharacter, false, GridRangeInfo.Table());

            // BorderThickness is the form's non-client height. The first size fits the grid's
            // exact width plus padding, and in height reaches the grid bottom plus the delta link
            // and margin, before Reset moves the form to its home corner.
            int BorderThickness = Height - ClientRectangle.Height;
            int exactHeight = FORM_RIGHT_MARGIN + grid1.Bottom + lnkShowHideDelta.Height + BorderThickness;
            Size = new Size(grid1.ExactWidth + GRID_RIGHT_PADDING + FORM_RIGHT_MARGIN, exactHeight);
            Reset();
        }
        //----------------------------------------------------------------------
        protected override void OnLayout(LayoutEventArgs e)
        {
            // Skipped while LayoutAndResize sets Bounds, so its computed size does not feed back
            // into the label column.
            if (!m_bIgnoreReSizeEvents)
            {
                if (m_iPrevWidth != Width)
                {
                    grid1.BeginUpdate();
                    // The label column absorbs any width change: with the form 600 wide and a grid
                    // exact width of 540, 540 + 33 = 573, so the label column grows by 27 pixels.
                    grid1.ColWidths[LABEL_COL] += Width - (grid1.ExactWidth + GRID_RIGHT_PADDING);
                    m_iPrevWidth = Width;
                    grid1.EndUpdate(false);
                }
                // The grid fills the space between the title bar and the footer panel.
                grid1.Height = pnlFooter.Top - titleBar.Bottom;
            }
            base.OnLayout(e);
        }

        //----------------------------------------------------------------------
        private void m_oPopupMenuCursor_BeforePopup(object sender, CancelMouseEventArgs e)
        {
            // Snap-to is offered only when enabled and not in special editing mode; the item index
            // comes from BuildCursorPopupMenu.
            m_oPopupMenuCursor.ParentBarItem.Items[m_ixSnapToMenuItem].Enabled = (SnapToEnabled && !m_bIsSpecialEditMode);
        }

        private void popupColorSelection_BeforePopup(Object sender, CancelEventArgs e)
        {
            // The current cell is a cursor's button cell in row 2, so column + 1 is that cursor's
            // swatch, whose text color becomes the selector's starting color.
            int col = grid1.CurrentCell.ColIndex + 1;
            cursorColorSelector.SelectedColor = grid1[2, col].TextColor;
            cursorColorSelector.SelectedColorGroup = ColorUISelectedGroup.CustomColors;
        }

        //----------------------------------------------------------------------
        // The popup menu is guaranteed to be attached to the row label cells, 
        // so the TargetControl is always the grid.
        //----------------------------------------------------------------------
        private void popupItem_click(object oSender, EventArgs e)
        {
            Rectangle rBounds;
            // The current cell is the button cell the menu was opened from; with two cursors at
            // columns 5 and 8, (8 - 5) / 3 gives cursor 1.
            int ix = grid1.CurrentCell.ColIndex;
            int ixCursor = (ix - s_ixColFirst) / s_icColsPer;
            // Each menu item's Tag holds its ECursorMenu value, set in BuildCursorPopupMenu.
            ECursorMenu eCursorMenu = (ECursorMenu)((BarItem)oSender).Tag;
            switch (eCursorMenu)
            {
                case ECursorMenu.AddAfter:
                    // Adding after cursor k means inserting at k + 1; both add paths go through
                    // InsertCursor, which rebuilds the grid afterward.
                    InsertCursor(ixCursor + 1);
                    break;
                case ECursorMenu.AddBefore:
                    InsertCursor(ixCursor);
                    break;
                case ECursorMenu.Remove:
                    RemoveCursorAt(ixCursor);
                    break;
                case ECursorMenu.ScrollCursor:
                    m_oSignalControl.DataCursorMgr.ForceDataCursorIntoView(ixCursor);
                    break;
                case ECursorMenu.ScrollView:
                    m_oSignalControl.DataCursorMgr.ScrollViewToDataCursor(ixCursor);
                    break;
                case ECursorMenu.SnapTo:
                    // The chosen cursor and the plot model are handed to the snap-to control
                    // before the popup opens; popupSnapTo_BeforePopup then stores the cursor for
                    // the same column block in the popup's Tag.
                    DataCursor oCursorTentacle = SignalControl.DataCursorMgr.SelectCursor(ixCursor);
                    m_oSnapTocontrol.PrepareToShow(SignalControl.PlotModel, oCursorTentacle);
                    // The snap-to popup opens just above the form, with its right edge 10 pixels
                    // in from the form's right edge and its bottom 5 pixels above the form's top.
                    Point mapToScreen = new Point(Right - popupSnapTo.Width - FORM_RIGHT_MARGIN, Top - popupSnapTo.Height - 5);
                    popupSnapTo.ShowPopup(mapToScreen);
                    break;
                case ECursorMenu.Color:
                    // The color popup opens one default row height below the top of the button
                    // cell in row 2, converted to screen coordinates.
                    rBounds = grid1.RangeInfoToRectangle(GridRangeInfo.Cell(2, ix));
                    rBounds.Y += grid1.DefaultRowHeight;
                    popupColorSelection.ShowPopup(grid1.PointToScreen(rBounds.Location));
                    break;
            }

            // Focus is handed back to the signal control after each menu choice.
            m_oSignalControl.Focus();
        }

        //----------------------------------------------------------------------
        // When the form is deactivated, we need to close the snap-to popup-window. 
        //----------------------------------------------------------------------
        private void mainForm_Deactivate(object sender, EventArgs e)
        {
            if (popupSnapTo.IsShowing())
            {
                popupSnapTo.HidePopup();
            }
        }

        private void cursorColorSelector_ColorSelected(Object sender, EventArgs e)
        {
            // Row and column are those of the button cell the menu was opened from. The swatch
            // beside it is repainted at once and the manager then gets the new line color, so
            // button column 8 gives cursor (8 - 5) / 3 = 1.
            int col = grid1.CurrentCell.ColIndex;
            int row = grid1.CurrentCell.RowIndex;
            int cursorId = (col - s_ixColFirst) / s_icColsPer;
            DrawColorSwatchCell(row, col + 1, cursorColorSelector.SelectedColor);
            popupColorSelection.HidePopup(PopupCloseType.Done);
            m_oSignalControl.DataCursorMgr.SetLineColor(cursorId, cursorColorSelector.SelectedColor);
            m_oSignalControl.Focus();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Clicks on the form itself also return focus to the signal control.
            m_oSignalControl.Focus();
        }

        private void titleBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Capturing the mouse on the title bar keeps move events coming even if the pointer
            // leaves it during a fast drag. e.X is relative to the title bar, which travels with
            // the form, so the offset from the grab point is how far the form must move.
            m_bInDrag = titleBar.Capture = true;
            m_iPrevX = e.X;
            m_iPrevY = e.Y;
        }

        private void titleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bInDrag)
            {
                // For a grab at x 40 and a move event at x 52 the form shifts 12 pixels right,
                // which puts the pointer 40 pixels into the title bar again.
                Left += e.X - m_iPrevX;
                Top += e.Y - m_iPrevY;
            }
        }

        private void titleBar_MouseUp(object sender, MouseEventArgs e)
        {

            m_bInDrag = Capture = false;
            m_oSignalControl.Focus();
        }

        private void lnkShowHideDelta_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Toggling rebuilds everything because RebuildDeltas adds or drops the delta column;
            // the link text switches between its hide and show wording.
            m_bShowDeltas = !m_bShowDeltas;
            lnkShowHideDelta.Text = (m_bShowDeltas ? SR.ShowHideDeltas_Hide :SR.ShowHideDeltas_Show);
            RebuildAll();
            m_oSignalControl.Focus();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only hides the form; the form and its listener registration stay alive.
            Hide();
        }

        //----------------------------------------------------------------------
        // This handler is called when the popup window for the snap-to is 
        // about to be displayed. We need to setup the data for the snapToDialog.
        //----------------------------------------------------------------------
        private void popupSnapTo_BeforePopup(object sender, CancelEventArgs e)
        {
            // Stores the cursor for the current cell's column block in the popup's Tag and shows
            // the marker. It also stops the manager hiding the marker while the popup is open, a
            // flag popupSnapTo_BeforeCloseUp clears again.
            int cursorIndex = (grid1.CurrentCell.ColIndex - s_ixColFirst) / s_icColsPer;
            DataCursorMgr mgr = m_oSignalControl.DataCursorMgr;
            popupSnapTo.Tag = mgr.GetCursor(cursorIndex);
            mgr.SetMarkerVisible(true);
            mgr.IgnoreHideMarker = true;
        }

        //----------------------------------------------------------------------
        // This handler is called BEFORE the popup window is hidden.
        //----------------------------------------------------------------------
        private void popupSnapTo_BeforeCloseUp(object sender, CancelEventArgs e)
        {
            m_oSignalControl.DataCursorMgr.IgnoreHideMarker = false;
        }

        private void snapTo_Closed(Object sender, EventArgs e)
        {
            // Closing the hosted snap-to control also closes the popup container around it.
            popupSnapTo.HidePopup();
        }

        #region ICellChangeListener interface.
        public void CellChanged(BoundGrid oGrid, int ixRow, int ixColumn,
            Object oDataSource, string sDataMember, Object oTag,
            Object oNewValue, Object oOldValue)
        {

            // Only changes on cells bound with the "CursorMenu" data member react. The menu opens
            // at the cell's corner, found by summing column widths and row heights from 0 up to
            // the cell.
            if (sDataMember == "CursorMenu")
            {
                m_oPopupMenuCursor.Show(grid1, new Point(grid1.ColWidths.GetTotal(0, ixColumn), grid1.RowHeights.GetTotal(0, ixRow)));
            }
        }
        #endregion

        //----------------------------------------------------------------------
        public void UpdateCursorReadoutTimebase(List<DataCursor> cCursors)
        {
            // Rewrites the x-axis readouts for the given cursors. The time units symbol is set
            // once per axis row and each cursor's value goes to its block's first column.
            for (int ixRow = s_ixRowFirst; ixRow <= grid1.RowCount;++ixRow)
            {
                XAxisInfo oInfo = grid1[ixRow, 0].Tag as XAxisInfo;

                if (oInfo != null)
                {

                    String formatStr = XAxisNumberFormat == null ? PlotModel.PlotPreferences.NumberFormatTime : XAxisNumberFormat;

                    // Holds the first two cursor values for the delta; values of 1.5 and 2.25 put
                    // 0.75 in the delta column.
                    double[] dataCursorValues = new double[2];
                    for (int i=0; i < cCursors.Count; ++i)
                    {
                        if (i == 0)
                        {
                            grid1.SetCellValue(ixRow, UNITS_COL, CysaRo.CysaRo.Localizer.EnumString(typeof(EDisplayUnitsTime), PlotModel.PlotPreferences.UnitsTime, "SYMBOL"));
                        }

                        int ox = s_ixColFirst + i * s_icColsPer;
                        DataCursor oCursor = cCursors[i];
                        double dVal = oInfo.GetXValueFromDataCursor(oCursor);

                        grid1.SetCellValue(ixRow, ox, dVal, formatStr);

                        if (m_bShowDeltas && i < 2)
                        {
                            dataCursorValues[i] = dVal;
                        }
                    }
                    if (m_bShowDeltas && cCursors.Count == 2)
                    {
                        // For two cursors the delta column is 5 + 2 * 3 = 11, one past the second
                        // cursor's block, matching where RebuildDeltas puts it.
                        int ixColDelta = s_ixColFirst + 2 * s_icColsPer;
 
                        double dDelta = dataCursorValues[1] - dataCursorValues[0];
                        grid1.SetCellValue(ixRow, ixColDelta, dDelta, formatStr);
                    }

                    // Steps over the samples row of the axis pair, together with the loop's own
                    // increment.
                    ++ixRow;
                }
            }
        }

        //----------------------------------------------------------------------
        private void InitializeGrid()
        {
            // Sets up the fixed parts that survive rebuilds: header text, column widths, hidden
            // row and column 0, tighter rows, and frozen header rows and columns.
            SuspendLayout();
            grid1.BeginUpdate();

            // Cursor Readout Labels:
            grid1[HDR_ROW, LABEL_COL].Text = SR.CursorReadoutLabel;

            // Column Widths:
            grid1.ColWidths[LABEL_COL] = DEFAULT_LABEL_COL_WIDTH;
            grid1.ColWidths[UNITS_COL] = DEFAULT_UNITS_COL_WIDTH;
            // Hide Column 0, Row 0
            grid1.HideCols[0] = true;
            grid1.HideRows[0] = true;
            // Squeeze rows by a few pixels so the full set of traces will fit vertically.
            grid1.DefaultRowHeight -= 3;
            // With the designer's 23-pixel default, rows become 20 pixels; the grid is then fitted
            // to its parent vertically with a 40-pixel margin.
            grid1.ForceVerticalFitToParent = true;
            grid1.VMargin = 40;

            // Disable scrolling
            grid1.Cols.FrozenCount = 4;
            grid1.Rows.FrozenCount = 2;
            grid1.HScroll = false;
            grid1.EndUpdate(true);
            ResumeLayout(false);
        }
        //----------------------------------------------------------------------
        private void RebuildAll()
        {
            // Layout and grid painting are suspended across both rebuild steps. An exception is
            // only written to the console, so the grid update and the form layout are still
            // resumed and the form is still refitted.
            SuspendLayout();
            grid1.BeginUpdate();
            try
            {
                RebuildGrid();
                RebuildDeltas();
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
            grid1.EndUpdate(true);
            ResumeLayout(false);
            LayoutAndResize();
        }
        //----------------------------------------------------------------------
        // Need to resize whenever the background grid resizes, 
        // not just when we get a rebuild event. 
        //----------------------------------------------------------------------
        private void LayoutAndResize()
        {
            // Keeps OnLayout from adjusting the label column while Bounds is set below.
            m_bIgnoreReSizeEvents = true;
            // Example: a 24-pixel footer, a 300-pixel grid and a 24-pixel title bar give 24 + 300
            // + 24 + 15 = 363 pixels.
            int iInitialExactHeight = pnlFooter.Height +                // Bottom panel containing extras
                                         grid1.ExactHeight +            // Main grid
                                         titleBar.Height +              // Title bar
                                         FORM_BOTTOM_MARGIN;            // An extra 15 pixels
            // Caps the height at 8/10 of the owner's client height, so an owner client height of
            // 600 caps the readout at 480 pixels.
            int iClientMaxReadoutHeight = Owner.ClientRectangle.Height * 8 / 10;   // No more than 4/5ths windows client height
            int exactHeight = Math.Min(iInitialExactHeight, iClientMaxReadoutHeight);
            // If the form is shorter than the last exact fit, the user shrank it, so the new
            // height never exceeds the current one. With a last fit of 363, a current height of
            // 250 and a new fit of 400, the form stays 250 tall; otherwise it snaps to the exact
            // height.
            bool bGettingShorter = Height < m_iPrevExactFitHeight;

            int iRightAdjusted = Right;
            int iBottomAdjusted = Bottom;
            int iHeightAdjusted = bGettingShorter ? Math.Min(exactHeight, Height) : exactHeight;
            int iWidthAdjusted = grid1.ExactWidth + GRID_RIGHT_PADDING;
            // The bottom-right corner stays where it was, so the top and left edges move by the
            // size change, with the left edge clamped at 0.
            int newY = iBottomAdjusted - iHeightAdjusted;
            int newX = Math.Max(0, iRightAdjusted - iWidthAdjusted);

            Bounds = new Rectangle(newX, newY, iWidthAdjusted, iHeightAdjusted);

            m_bIgnoreReSizeEvents = false;

            // Remembered so the next call can tell a user shrink from a grid that grew.
            m_iPrevExactFitHeight = exactHeight;
        }

        private void SetSignalControl(SignalControl oSignalControl)
        {
            // The registration moves only when the control actually changes, so passing the
            // current control does not register twice; the grid is rebuilt and the form reset
            // either way.
            if (oSignalControl != m_oSignalControl)
            {
                if (m_oSignalControl != null)
                {
                    m_oSignalControl.DataCursorMgr.DropCursorTrackingListener(this);
                }
                if (oSignalControl != null)
                {
                    oSignalControl.DataCursorMgr.AddCursorTrackingListener(this);
                }
            }
            m_oSignalControl = oSignalControl;

            RebuildAll();
            Reset();
        }

        //----------------------------------------------------------------------
        private void RebuildGrid()
        {
            // Save the column width so it doesn't change when the number of cursors change
            int iSavedColumWidth = grid1.ColWidths[LABEL_COL];

            // Truncating to RowCount 2 and ColCount 4 keeps only the header rows and fixed
            // columns. Clearing the covered ranges drops the merges of the old layout.
            grid1.RowCount = s_ixRowFirst - 1;
            grid1.ColCount = s_ixColFirst - 1;
            grid1.CoveredRanges.Clear();

            // Add Signal and Cursors:
            PlotModel oModel = m_oSignalControl.PlotModel;
            List<SignalInfo> cSignalInfos = oModel.Signals;
            DataCursorMgr oMgr = m_oSignalControl.DataCursorMgr;
            int icSignals = cSignalInfos.Count;
            int icCursors = oMgr.Count;
            int icXAxisInfos = oModel.XAxesInfos.Count;

            if (icSignals < 1)
            {
                // With no signals the grid stays truncated to its header rows and fixed columns.
                return;
            }

            // Set the rows and cols to the desired number.
            grid1.RowCount += icSignals + icXAxisInfos * 2;
            grid1.ColCount += icCursors * s_icColsPer;

            // One row fewer when the state readout is hidden
            if (oModel.HasStateSignal && !m_bShowStateReadout)
            {
                --grid1.RowCount;
            }
            // Deltas need exactly two cursors and are not offered during special editing mode.
            lnkShowHideDelta.Enabled = !m_bIsSpecialEditMode && icCursors == 2;
            // Set styles and spans for Title and Cursor rows:
            grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cell(HDR_ROW, COLOR_COL));
            grid1.SetBaseStyle(EGridBaseStyle.ColumnHeader2, GridRangeInfo.Cell(HDR_ROW, LABEL_COL));
            grid1.SetBaseStyle(EGridBaseStyle.ColumnHeader2, GridRangeInfo.Cells(s_ixRowFirst, LABEL_COL, grid1.RowCount, LABEL_COL));
            grid1.SetBaseStyle(EGridBaseStyle.SquareCell, GridRangeInfo.Cells(s_ixRowFirst, LABEL_COL, grid1.RowCount, LABEL_COL));
            grid1.SetBaseStyle(EGridBaseStyle.SquareCell, GridRangeInfo.Cells(s_ixRowFirst, UNITS_COL, grid1.RowCount, UNITS_COL));

            // Rows 1 and 2 are merged in the swatch column and across the label and units columns,
            // so the header text spans both header rows.
            grid1.CoveredRanges.Add(GridRangeInfo.Cells(HDR_ROW, COLOR_COL, HDR_ROW + 1, COLOR_COL));
            grid1.CoveredRanges.Add(GridRangeInfo.Cells(HDR_ROW, LABEL_COL, HDR_ROW + 1, UNITS_COL));


            if (grid1.RowCount >= s_ixRowFirst)
            {
                grid1.SetTextTrimming(StringTrimming.EllipsisCharacter, false, GridRangeInfo.Cells(s_ixRowFirst, LABEL_COL, grid1.RowCount, LABEL_COL));
            }

            // Leave a narrow invisible vertical gap between the fixed columns and the first cursor:
            grid1.ColWidths[s_ixColFirst - 1] = 5;
            grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Col(s_ixColFirst - 1));

            //----------------------------------------------------------------------
            int ixRow;
            // These hold fixed indices, not sizes: iWidthCurrCursor is the extra column a value
            // cell merges across, iWidthForColCursor is row 2 with buttons and swatches, and
            // iRowHeight is header row 1.
            int iWidthCurrCursor = 1;
            int iWidthForColCursor = 2;
            int iRowHeight = 1;
            for (int ixCursor = 0; ixCursor < icCursors; ++ixCursor)
            {
                DataCursor oCursor = oMgr.GetCursor(ixCursor);
                // Initial Heights for Title and DataCursors Rows 
                if (ixCursor == 0)
                {
                    // The header row height is set once, from the first cursor's label: 5 * 20 / 3
                    // = 33 pixels with 20-pixel rows, or 0, collapsing the row, when that label is
                    // empty.
                    grid1.RowHeights[iRowHeight] = oCursor.Label.Length > 0
                                                                    ? 5 * grid1.DefaultRowHeight / 3 : 0;
                }
                // Add its values
                int ixCurrCursor = s_ixColFirst + ixCursor * s_icColsPer;
                grid1.SetBaseStyle(EGridBaseStyle.ColumnHeader2, GridRangeInfo.Cell(iRowHeight, ixCurrCursor));
                // The cursor's label is merged across its value and swatch columns in the header
                // row.
                grid1.CoveredRanges.Add(GridRangeInfo.Cells(iRowHeight, ixCurrCursor, iRowHeight, iWidthCurrCursor + ixCurrCursor));
                grid1.SetCellValue(iRowHeight, ixCurrCursor, oCursor.Label);
                grid1.ColWidths[ixCurrCursor] = 23;    // Squeeze the button delete/add column
                grid1.SetBaseStyle(EGridBaseStyle.Button, GridRangeInfo.Cell(iWidthForColCursor, ixCurrCursor));
                // The button cell in row 2 is bound to the shared cursor menu, with this form and
                // the cursor index passed along.
                grid1.SetPopupMenuBinding(iWidthForColCursor, ixCurrCursor, this, ixCursor, null, null, m_oPopupMenuCursor);
                grid1[iWidthForColCursor, ixCurrCursor].BackColor = this.BackColor;
                grid1.ColWidths[1 + ixCurrCursor] = grid1.DefaultColWidth;

                // Add the color swatch of the cursor
                DrawColorSwatchCell(iWidthForColCursor, 1 + ixCurrCursor, oCursor.Line.Color);

                // ixSignalRow advances only for signals that get a row, so skipped state signals
                // leave no gaps and the row count lowered earlier still matches.
                int ixSignalRow = s_ixRowFirst;
                for (int ixSignal = 0; ixSignal < icSignals; ++ixSignal)
                {
                    ixRow = ixSignalRow;
                    SignalInfo oInfo = cSignalInfos[ixSignal];
                    // State signals get a readout only when enabled
                    if ( !(oInfo is SignalInfoState) || m_bShowStateReadout )
                    {
                        // Row-level cells (tag, swatch, name, units and visibility) are written
                        // only while laying out the first cursor; later cursors only add their
                        // value cells.
                        if (ixCursor == 0)
                        {
                            grid1[ixRow, 0].Tag = oInfo;
                            grid1.ColWidths[COLOR_COL] = 18;
                            DrawColorSwatchCell(ixRow, COLOR_COL, oInfo.ColorizableSource.DisplayColor);
                            grid1.SetCellValue(ixRow, LABEL_COL, oInfo.SignalName);
                            grid1.SetCellValue(ixRow, UNITS_COL, oInfo.PlotRegion.UnitsSymbol);
                            grid1.HideRows[ixRow] = !oInfo.TraceVisible || !oInfo.PlotRegion.IsRegionVisible;
                        }

                        grid1.CoveredRanges.Add(GridRangeInfo.Cells(ixRow, ixCurrCursor, ixRow, iWidthCurrCursor + ixCurrCursor));
                        SetSignalValue(ixRow, ixCurrCursor, oCursor, oInfo);

                        // Fixed Layout and colors: 
                        grid1.SetCellReadOnly(ixRow, ixCurrCursor, true);
                        // The third column of each block becomes a five-pixel invisible spacer,
                        // for example column 7 for cursor 0.
                        int wValue = ixCurrCursor + s_icColsPer - 1;
                        grid1.ColWidths[wValue] = 5;
                        grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Col(wValue));
                        ++ixSignalRow;
                    }
                }

                // Fits the value columns to their content, including the merged value cells.
                grid1.ColWidths.ResizeToFit(GridRangeInfo.Cols(ixCurrCursor, ixCurrCursor + 1), GridResizeToFitOptions.IncludeCellsWithinCoveredRange);

                for (int ixAxisInfo = 0; ixAxisInfo < icXAxisInfos; ++ixAxisInfo)
                {
                    XAxisInfo oAxisInfo = oModel.XAxesInfos[ixAxisInfo];
                    // X-axis pairs are placed from the bottom up: with RowCount 9, axis 0 uses
                    // rows 8 and 9 and axis 1 rows 6 and 7.
                    ixRow = grid1.RowCount - (1 + 2 * ixAxisInfo);
                    if (ixCursor == 0)
                    {
                        grid1[ixRow, 0].Tag = oAxisInfo;
                        grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(ixRow, COLOR_COL, ixRow+1, COLOR_COL));
                        if (!string.IsNullOrWhiteSpace(oAxisInfo.CursorReadoutsLabel))
                        {
                            grid1.SetCellValue(ixRow, LABEL_COL, oAxisInfo.CursorReadoutsLabel);
                        }
                        else
                        {
                            // Unlabeled axes are numbered from the bottom: with two axes the top
                            // pair (axis 1) shows 1 and the bottom pair (axis 0) shows 2.
                            if (icXAxisInfos > 1)
                            {
                                grid1.SetCellValue(ixRow, LABEL_COL, string.Format("{0} {1}",
                                    SR.XAxisTitle, icXAxisInfos - ixAxisInfo));
                            }
                            else
                            {
                                grid1.SetCellValue(ixRow, LABEL_COL, SR.XAxisTitle);
                            }
                        }

                        string strUnitsSymbol = oAxisInfo.UnitsSymbol;
                        // Time-sample axes show the preferred time units instead of the axis's own
                        // symbol, and the second row of the pair is labeled with sample units.
                        if (oAxisInfo.IsTimeSamples)
                        {
                            strUnitsSymbol = CysaRo.CysaRo.Localizer.EnumString(typeof(EDisplayUnitsTime), PlotModel.PlotPreferences.UnitsTime, "SYMBOL");
                        }

                        grid1.SetCellValue(ixRow, UNITS_COL, strUnitsSymbol);
                        grid1.SetCellValue(1+ixRow, UNITS_COL, CysaRo.LocalizedStrings.SR.Samples_Units);
                        grid1.CoveredRanges.Add(GridRangeInfo.Cells(ixRow, LABEL_COL, 1+ixRow, LABEL_COL));
                    }

                    // Cover the value cells of both x-axis rows:
                    grid1.CoveredRanges.Add(GridRangeInfo.Cells(ixRow, ixCurrCursor, ixRow, 1 + ixCurrCursor));
                    grid1.CoveredRanges.Add(GridRangeInfo.Cells(1+ixRow, ixCurrCursor, 1+ixRow, 1 + ixCurrCursor));

                    grid1.SetCellReadOnly(ixRow, ixCurrCursor, true);
                    // The sample-index row is visible only for time-sample axes.
                    grid1.HideRows[1 + ixRow] = !oAxisInfo.IsTimeSamples;

                    if (oAxisInfo.IsTimeSamples)
                    {
                        grid1.SetCellReadOnly(1 + ixRow, ixCurrCursor, true);
                    }
                    SetCursorValue(ixRow, ixCurrCursor, oCursor, oAxisInfo);
                }
            }

            // Resize the column to the original size.
            grid1.ColWidths[LABEL_COL] = iSavedColumWidth;		// Restore the column with we saved before.
        }
        //----------------------------------------------------------------------
        private void SetSignalValue(int ixRow, int ixCol, DataCursor oCursor, SignalInfo oSignalInfo)
        {
            // An invalid cursor, or an analog value that is NaN, leaves the "*" placeholder. State
            // and contact signals show the state at the cursor's sample index, and other signals
            // show the y value in the format from GetFormatString.
            string sFormat = String.Empty;
            object oValue = "*";
            if (oCursor.IsValidValue)
            {
                if ( oSignalInfo.IsStateSignal )
                {
                    oValue = ((SignalInfoState)oSignalInfo).GetState(GetSampleIndex(oSignalInfo, oCursor));
                }
                else if (oSignalInfo.IsContactSignal)
                {
                    oValue = ((SignalInfoContact)oSignalInfo).GetContactState(GetSampleIndex(oSignalInfo, oCursor));
                }
                else
                {
                    double dYVal = oSignalInfo.GetYAtCursor(oCursor);
                    if (!double.IsNaN(dYVal))
                    {
                        oValue = dYVal;
                    }
                }
				sFormat = GetFormatString(oSignalInfo);
            }

            if (grid1[ixRow, ixCol].CellValue != oValue)
            {
                grid1.SetCellValue(ixRow, ixCol, oValue, sFormat);
            }
        }

        //----------------------------------------------------------------------
        private void SetSignalDeltas(int ixRow, int ixCol, bool bValidCursors, DataCursor oCur0, DataCursor oCur1, SignalInfo oSigInfo)
        {
            // Deltas exist only for analog, motion and velocity signals with both cursors valid;
            // otherwise, or when either y value is NaN, the cell is cleared. A y of 3.0 at cursor
            // 0 and 4.5 at cursor 1 gives 1.5.
            double dYDelta = double.NaN;
            if (bValidCursors)
            {
                if ( oSigInfo.IsAnalogSignal ||
                     oSigInfo.IsMotionSignal || 
                     oSigInfo.IsVelocitySignal )
                {
                    dYDelta = oSigInfo.GetYAtCursor(oCur1) - oSigInfo.GetYAtCursor(oCur0);
                }
            }
            if (double.IsNaN(dYDelta))
            {
                grid1.SetCellValue(ixRow, ixCol, string.Empty);
            }
            else
            {
                grid1.SetCellValue(ixRow, ixCol, dYDelta, GetFormatString(oSigInfo));
            }
        }

        //----------------------------------------------------------------------
        private string GetFormatString(SignalInfo oSignalInfo)
        {
            // A null signal gets the time format. Rotary motion and velocity signals share the
            // rotation format and linear ones use the length or linear velocity format, while
            // analog signals take their plot region's format. State and contact signals get no
            // format and any other kind falls back to "0".
            if (oSignalInfo == null) { return PlotModel.PlotPreferences.NumberFormatTime; }
            if (oSignalInfo.IsMotionSignal)
            {
                return oSignalInfo.IsRotary
                    ? PlotModel.PlotPreferences.NumberFormatRotation
                    : PlotModel.PlotPreferences.NumberFormatLength;
            }
            else if (oSignalInfo.IsVelocitySignal)
            {
                return oSignalInfo.IsRotary
                    ? PlotModel.PlotPreferences.NumberFormatRotation
                    : PlotModel.PlotPreferences.NumberFormatLinVelocity;
            }
            else if (oSignalInfo.IsAnalogSignal)
            {
                return ((PlotRegionAnalog)oSignalInfo.PlotRegion).FormatString;
            }
            else if (oSignalInfo.IsStateSignal || oSignalInfo.IsContactSignal)
            {
                return string.Empty;
            }
            else { return "0"; }
        }

        //----------------------------------------------------------------------
        private void SetCursorValue(int ixRow, int ixCol, DataCursor oCursor, XAxisInfo oXAxisInfo)
        {
            // Writes the cursor's x position on this axis and, for time-sample axes, its sample
            // index in the row below; "*" marks an invalid cursor.
            string sFormat = String.Empty;
            object oValue = "*";
            string sValueSamples = "*";

            if (oCursor.IsValidValue)
            {
                oValue = oCursor.GetXValueForAxis(oXAxisInfo.XAxis);
                sFormat = (XAxisNumberFormat == null) ? PlotModel.PlotPreferences.NumberFormatTime : XAxisNumberFormat;
                if (oXAxisInfo.IsTimeSamples)
                {
                    sValueSamples = oXAxisInfo.GetSampleIndexFromXValue(oCursor.GetXValueForAxis(oXAxisInfo.XAxis)).ToString();
                }
            }

            if (grid1[ixRow, ixCol].CellValue != oValue)
            {
                if (oXAxisInfo.IsDateAxis)
                {
                    // The axis value is read as an OLE Automation date and written as a short date
                    // string (format "d") in the current culture.
                    grid1.SetCellValue(ixRow, ixCol, DateTime.FromOADate(oCursor.GetXValueForAxis(oXAxisInfo.XAxis)).ToString("d"));
                }
                else
                {
                    grid1.SetCellValue(ixRow, ixCol, oValue, sFormat);
                    if (oXAxisInfo.IsTimeSamples)
                    {
                        grid1.SetCellValue(1 + ixRow, ixCol, sValueSamples, "0");
                    }
                }
            }
        }
        //----------------------------------------------------------------------
        private void SetCursorDeltas(int ixRow, int ixCol, bool bValidCursors, DataCursor oCur0, 
                                               DataCursor oCur1, XAxisInfo oAxisInfo)
        {
            // Uses a fixed format of two to four decimals, so 0.5 shows as 0.50 and 1.23456 as
            // 1.2346, and whole numbers for the sample delta. If either cursor is invalid, both
            // cells show "*" without a format.
            object oDelta;
            string strFormatDefault = "0.00##";
            string strFormatSamples = "0";
            object oDeltaSamples = null;
            if (bValidCursors)
            {
                oDelta = oAxisInfo.GetXValueFromDataCursor(oCur1) - oAxisInfo.GetXValueFromDataCursor(oCur0);
                if (oAxisInfo.IsTimeSamples)
                {
                    oDeltaSamples = oAxisInfo.GetSampleIndexFromDataCursor(oCur1) -
                                    oAxisInfo.GetSampleIndexFromDataCursor(oCur0);
                }
            }
            else
            {
                string oNA = "*";
                oDelta = oNA;
                oDeltaSamples = oNA;
                strFormatDefault = strFormatSamples = string.Empty;
            } 

            grid1.SetCellValue(ixRow, ixCol, oDelta, strFormatDefault);
            if (oAxisInfo.IsTimeSamples)
            {
                grid1.SetCellValue(1+ixRow, ixCol, oDeltaSamples,strFormatSamples);
            }
        }

        //----------------------------------------------------------------------
        private int GetSampleIndex(SignalInfo oSignalInfo, DataCursor oCursor)
        {
            // Sample indices come from the signal's own x-axis info.
            return oSignalInfo.XAxisInfo.GetSampleIndexFromDataCursor(oCursor);
        }
 
        private void RebuildDeltas()
        {
            DataCursorMgr oMgr = m_oSignalControl.DataCursorMgr;
            // ColCount is reset even when deltas are hidden, which removes a delta column left by
            // an earlier rebuild; with deltas shown for two cursors it is 4 + 6 + 1 = 11.
            bool bIsShowing = m_bShowDeltas && (oMgr.Count == 2);

            // Add one additional column for the delta values
            grid1.ColCount = s_ixColFirst - 1 + oMgr.Count * s_icColsPer + (bIsShowing ? 1 : 0);

            if (!bIsShowing) { return; }

            int icXAxisInfos = m_oSignalControl.PlotModel.XAxesInfos.Count;
            // ixAxisBase is the top row of the topmost x-axis pair: with RowCount 9 and two axes,
            // 9 - 3 = 6. Only that pair gets deltas, and the delta cells of any lower pairs are
            // made invisible at the end.
            int ixAxisBase = grid1.RowCount - (2 * icXAxisInfos - 1);
            // The signal rows are the ones RebuildGrid laid out above the x-axis pairs, so a
            // hidden state readout has none.
            int icSignals = ixAxisBase - s_ixRowFirst;

            int ixCurDelta = grid1.ColCount;
            
            // The delta column is one and a half default columns wide, 60 pixels with the
            // designer's 40.
            grid1.ColWidths[grid1.ColCount] = 3 * grid1.DefaultColWidth/2;
            grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(s_ixRowFirst, COLOR_COL, grid1.RowCount, COLOR_COL));
            DataCursor oCur0 = oMgr.GetCursor(0);
            DataCursor oCur1 = oMgr.GetCursor(1);
            bool bValidCursors = oCur0.IsValidValue && oCur1.IsValidValue;

            for (int i = 0; i < icSignals; ++i)
            {
                int ixRow = s_ixRowFirst + i;
                SignalInfo oSignalInfo = (SignalInfo)grid1[ixRow, 0].Tag;
                if (i == 0)
                {
                    // The delta heading goes in row 2, beside the cursor buttons.
                    grid1.SetBaseStyle(2, ixCurDelta, EGridBaseStyle.ColumnHeader2);
                    grid1.SetCellValue(2, ixCurDelta, SR.Delta);
                }
                // Delta cells are drawn as boxes only where SetSignalDeltas can write a number;
                // other signal rows get invisible cells.
                if (bValidCursors && (oSignalInfo.IsAnalogSignal ||
                                      oSignalInfo.IsMotionSignal ||
                                      oSignalInfo.IsVelocitySignal))
                {
                    grid1.SetBaseStyle(ixRow, ixCurDelta, EGridBaseStyle.SquareCell);
                }
                else
                {
                    grid1.SetBaseStyle(ixRow, ixCurDelta, EGridBaseStyle.Invisible);
                }
                SetSignalDeltas(ixRow, ixCurDelta, bValidCursors, oCur0, oCur1, oSignalInfo);
            }

            grid1.SetBaseStyle(EGridBaseStyle.SquareCell, GridRangeInfo.Cell(ixAxisBase, grid1.ColCount));
            grid1.SetBaseStyle(EGridBaseStyle.SquareCell, GridRangeInfo.Cell(1+ixAxisBase, grid1.ColCount));

            XAxisInfo oAxisInfo = (XAxisInfo)grid1[ixAxisBase, 0].Tag;
            SetCursorDeltas(ixAxisBase,ixCurDelta,bValidCursors, oCur0, oCur1, oAxisInfo);

            if (icXAxisInfos > 1)
            {
                grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(ixAxisBase + 2, ixCurDelta, grid1.RowCount, ixCurDelta));
            }
        }

        //----------------------------------------------------------------------
        // Draws a color swatch: a square glyph of the "Wingdings 2" font in
        // the given color, on the form's background, read-only and disabled.
        //----------------------------------------------------------------------
        protected void DrawColorSwatchCell(int ixRow, int ixCol, Color oColor)
        {
            // IgnoreReadOnly is lifted while the style and text are written, so a swatch already
            // marked read-only can be redrawn, and is then restored to the caller's setting.
            bool oPrevIgnoreReadOnly = grid1.IgnoreReadOnly;
            grid1.IgnoreReadOnly = true;
            grid1.SetBaseStyle(EGridBaseStyle.ColorSwatch, GridRangeInfo.Cell(ixRow, ixCol));
            grid1[ixRow, ixCol].Text = "¢";
            grid1[ixRow, ixCol].Font.Facename = "Wingdings 2";
            grid1[ixRow, ixCol].Font.Size = 11;
            grid1[ixRow, ixCol].TextColor = oColor;
            grid1[ixRow, ixCol].ReadOnly = true;
            grid1[ixRow, ixCol].Enabled = false;
            grid1[ixRow, ixCol].BackColor = this.BackColor;
            grid1.IgnoreReadOnly = oPrevIgnoreReadOnly;
        }

        //----------------------------------------------------------------------
        private void BuildCursorPopupMenu()
        {
            // The label and enum arrays are parallel: item i shows cCursorMenuStrings[i] and
            // carries cCursorMenu[i] in its Tag, which popupItem_click switches on, and all items
            // share one click handler.
            string[] cCursorMenuStrings = new string[] 
            { 
                SR.CursorPopupAddBefore, SR.CursorPopupAddAfter, SR.CursorPopupRemove,
                SR.CursorScrollCursor,SR.CursorScrollView,
                SR.CursorSnapTo,
                SR.CursorPopupColor
            };
            ECursorMenu[] cCursorMenu = new ECursorMenu[] { ECursorMenu.AddBefore, ECursorMenu.AddAfter, ECursorMenu.Remove,
                                                        ECursorMenu.ScrollCursor, ECursorMenu.ScrollView,
                                                        ECursorMenu.SnapTo,
                                                        ECursorMenu.Color};
            
            // Looked up rather than fixed, so the enabling in m_oPopupMenuCursor_BeforePopup
            // follows the SnapTo entry; with this order it is 5.
            m_ixSnapToMenuItem = Array.IndexOf(cCursorMenu, ECursorMenu.SnapTo);

            EventHandler ev = new EventHandler(popupItem_click);
            ParentBarItem oParentBar = new ParentBarItem();
            for (int i = 0; i < cCursorMenuStrings.Length; ++i)
            {
                BarItem oBarItem = new BarItem();
                oBarItem.Text = cCursorMenuStrings[i];
                oBarItem.Tag = cCursorMenu[i];
                oBarItem.Click += ev;
                oParentBar.Items.Add(oBarItem);
            }
            // Separator indices 3 and 6 are the positions of the ScrollCursor and Color entries.
            oParentBar.SeparatorIndices.Add(3);
            oParentBar.SeparatorIndices.Add(6);
            m_oPopupMenuCursor = new PopupMenu();
            m_oPopupMenuCursor.BeforePopup += new CancelMouseEventHandler(m_oPopupMenuCursor_BeforePopup);
            m_oPopupMenuCursor.ParentBarItem = oParentBar;
        }

        //----------------------------------------------------------------------
        // Find the row containing the specified SignalInfo, then set the
        // corresponding grid's hide-flag to the function parameter.
        //----------------------------------------------------------------------
        private void SetSignalRowVisible(SignalInfo oTargetSignalInfo, bool bShow)
        {
            // Rows run from 3 up to, but not including, RowCount.
            for (int ixRow = s_ixRowFirst; ixRow < grid1.RowCount; ++ixRow)
            {
                if (grid1[ixRow, 0].Tag is SignalInfo &&
                    ((SignalInfo)grid1[ixRow, 0].Tag) == oTargetSignalInfo)
                {
                    grid1.HideRows[ixRow] = !bShow;
                    return;
                }
            }
        }

        //----------------------------------------------------------------------
        public void RefreshValues(XAxisInfo oAxis)
        {
            // Refreshes each cursor's block for a moving axis; IgnoreReadOnly is lifted so the
            // read-only value cells can be rewritten.
            if (m_bIgnoreCursorUpdate) { return; }
 
            grid1.IgnoreReadOnly = true;
            foreach (DataCursor oCursor in m_oSignalControl.DataCursorMgr.DataCursors)
            {
                BasicRefreshValues(oCursor, oAxis);
            }
            grid1.IgnoreReadOnly = false;
        }

        public void RefreshValues(DataCursor oCursor)
        {
            if (m_bIgnoreCursorUpdate) { return; }
            // A single cursor moved, so only its block and the delta column are rewritten, inside
            // one grid update.
            grid1.BeginUpdate();
            BasicRefreshValues(oCursor, null);
            grid1.EndUpdate();
        }

        private void BasicRefreshValues(DataCursor oCursor, XAxisInfo oMovingAxis)
        {
            List<DataCursor> oCursorList = m_oSignalControl.DataCursorMgr.DataCursors;

            // The cursor index maps to its block: cursor 1 starts at column 5 + 1 * 3 = 8.
            int ixCursor = oCursorList.IndexOf(oCursor);
            int ixCurValue = s_ixColFirst + ixCursor * s_icColsPer; // Starting col Index
            
            // Are we updating deltas?
            bool bDoDeltas = m_bShowDeltas && (oCursorList.Count == 2);
            // The delta column follows only the first two cursors and shows values only when both
            // are valid.
            DataCursor oCur0 = null, oCur1 = null;
            bool bValidCursors = false;
            if (bDoDeltas)
            {
                oCur0 = oCursorList[0];
                oCur1 = oCursorList[1];
                bValidCursors = oCur0.IsValidValue && oCur1.IsValidValue;
            }

            // Only the first x-axis pair met while scanning down gets deltas, the same topmost
            // pair RebuildDeltas formats.
            bool bFirstXAxis = true;
            for (int ixg = s_ixRowFirst; ixg <= grid1.RowCount; ++ixg)
            {
                object oTag = grid1[ixg, 0].Tag;
                SignalInfo oSigInfo = oTag as SignalInfo;
                XAxisInfo oAxisInfo = oTag as XAxisInfo;
                bool bIsSignalInfo = null != oSigInfo;
                bool bIsXAxisInfo = null != oAxisInfo;

                if (bIsSignalInfo)
                {
                    // For an axis move, NeedsUpdate picks which signal rows change; for a plain
                    // cursor move, every signal row is rewritten.
                    if ( NeedsUpdate(oSigInfo.XAxisInfo, oCursor, oMovingAxis) )
                    {
                        SetSignalValue(ixg, ixCurValue, oCursor, oSigInfo);
                    }
                }
                else if (bIsXAxisInfo)
                {
                    // X-axis rows are rewritten on every refresh, whatever moved.
                    SetCursorValue(ixg, ixCurValue, oCursor, oAxisInfo);
                }

                // Update delta values if required.
                if (bDoDeltas)
                {
                    if (bIsSignalInfo)
                    {
                        SetSignalDeltas(ixg, grid1.ColCount, bValidCursors, oCur0, oCur1, oSigInfo);
                    }
                    else if (bFirstXAxis)
                    {
                        SetCursorDeltas(ixg,grid1.ColCount,bValidCursors, oCur0, oCur1, oAxisInfo);
                        bFirstXAxis = false;
                    }
                }

                if ( !bIsSignalInfo ) { ++ixg; }   // 2 rows for each XAxisInfo
            }
        }

        private bool NeedsUpdate(XAxisInfo oDataAxis, DataCursor oCursor,XAxisInfo oMovingAxis)
        {
            // With no moving axis every row updates. If the moving axis is the one this cursor
            // sits on, only signals on other axes update; otherwise only signals on the moving
            // axis do, so a cursor on axis A with A moving skips A's signals and refreshes B's.
            if (oMovingAxis == null) { return true;}

            // Are we in the same axis as the moving one?
            if ( oMovingAxis.XAxis == oCursor.XAxis)
            {
                return ! (oDataAxis == oMovingAxis);
            }
            return (oDataAxis == oMovingAxis);
        }

        private void InsertCursor(int ixCursor)
        {
            // Any notifications raised while the manager inserts are ignored, because the grid has
            // no block for the new cursor yet; RebuildAll then lays out all cursors.
            m_bIgnoreCursorUpdate = true;
            m_oSignalControl.DataCursorMgr.InsertNewCursorAt(ixCursor);
            m_bIgnoreCursorUpdate = false;
            RebuildAll();
        }
        //----------------------------------------------------------------------
        private void RemoveCursorAt(int ixCursor)
        {
            m_oSignalControl.DataCursorMgr.RemoveCursorAt(ixCursor);
            // The grid is rebuilt so the remaining cursors' blocks shift left by three columns.
            RebuildAll();
        }


        private void InitializeSnapToPopup()
        {
            // Take the popup container off the form and put the snap-to control in it
            popupSnapTo.Parent.Controls.Remove(popupSnapTo);
            // The container takes the snap-to control's size so the hosted control fits it
            // exactly.
            popupSnapTo.Size = m_oSnapTocontrol.Size;
            popupSnapTo.Controls.Add(m_oSnapTocontrol);

            // When the snap-to control reports Closed, snapTo_Closed hides the popup container.
            m_oSnapTocontrol.Closed += new EventHandler(snapTo_Closed);
        }

        private void InitializeLiterals()
        {
            // Replaces the designer's placeholder tab names, title and link text with localized
            // strings.
            cursorColorSelector.UserTabName = Obsaro.Plotting.LocalizedStrings.SR.ColorTab_UserColors;
            cursorColorSelector.CustomTabName = Obsaro.Plotting.LocalizedStrings.SR.ColorTab_Custom;
            cursorColorSelector.StandardTabName = Obsaro.Plotting.LocalizedStrings.SR.ColorTab_More;
            titleBar.Text = " " + SR.CursorValues;
            lnkShowHideDelta.Text = SR.ShowDelta;
        }
        #endregion
    }
}
