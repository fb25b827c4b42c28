/*
 * A modal dialog that lists arrester nameplates in a Syncfusion grid so the user can pick a
 * destination row for one given nameplate. The constructor stores the model and the nameplate,
 * builds the designer controls, writes the instructions, then fills the grid and sets the
 * localized texts. PopulateGrid writes one row per listed nameplate, records each ID in a list
 * kept in row order, and marks the source row with a caret. A cell click records the picked row
 * and enables OK, OK asks for confirmation before closing with DialogResult.OK, and
 * SelectedArresterID maps the picked row back to an ID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class MoveArresterDialog : Form
    {
        #region application specific constants for the grid
        /// <summary>
        /// Row 0 is hidden in InitializeGrid, so the banner row is the first visible row.
        /// </summary>
        const int RBANNER = 1;
        const int RHEADER1 = 2;
        const int RHEADER2 = 3;
        /// <summary>
        /// The second header row is covered across rows 3 and 4, so data starts at row 5.
        /// </summary>
        const int RFIRST = RHEADER2 + 2;

        /// <summary>
        /// The designer gives column 1 the "Invisible" base style for rows 1 to 15.
        /// </summary>
        const int CCARET = 1;
        const int CLOCATION = 2;
        /// <summary>
        /// The banner is a covered range from column 2 through 11, so it is addressed by its first
        /// column.
        /// </summary>
        const int CBANNER = CLOCATION;
        /// <summary>
        /// Columns 3 to 11 hold one nameplate field each; InitializeGridLiterals writes their
        /// headers into RHEADER2.
        /// </summary>
        const int CSTACKORDER = 3;
        const int CMFG = 4;
        const int CSERIALNUM = 5;
        const int COVERALLCATALOG = 6;
        const int CUNITCATALOG = 7;
        const int CTYPE = 8;
        const int CMISC = 9;
        const int CRATEDKV = 10;
        const int CTESTKV = 11;
        #endregion

        /// <summary>
        /// Grid row RFIRST maps to list index 0, so row 7 gives index 2. Read this only after OK;
        /// with no row picked the index is -6 and the list indexer throws.
        /// </summary>
        public Guid SelectedArresterID { get { return m_gArresterIDs[m_iSelectedArresterRow - RFIRST]; } }


        /// <summary>
        /// Supplies the nameplate list, the current session's arresters and number formatting.
        /// PopulateGrid fills nothing when it is null.
        /// </summary>
        DataModel m_oModel;
         
        /// <summary>
        /// PopulateGrid compares this by reference, so it gets the caret only if it is the same
        /// instance held in the model's nameplate list.
        /// </summary>
        ArresterNameplate m_oArresterNameplate;

        private System.ComponentModel.IContainer components = null;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lbl_MoveInstructions;
        private Obsaro.UI.Grid.BoundGrid arrestersGrid;

        /// <summary>
        /// Stays -1 when the nameplate is skipped or not found in the list; no data row ever
        /// matches -1.
        /// </summary>
        int m_iRowOfArresterBeingMoved = -1; // row index of m_oArresterNameplate
        /// <summary>
        /// While this is -1, btnOK_Click does nothing.
        /// </summary>
        int m_iSelectedArresterRow = -1; // row index of arrester selected by user

        /// <summary>
        /// Holds one ID per data row, in row order. Skipped nameplates add nothing, so indices
        /// follow grid rows, not the model's list.
        /// </summary>
        System.Collections.Generic.List<Guid> m_gArresterIDs = new System.Collections.Generic.List<Guid>();


        /// <summary>
        /// InitializeComponent must run first because the label and grid fields are created there.
        /// The instruction text is set before InitializeGrid because the grid is placed below the
        /// label's Bottom.
        /// </summary>
        public MoveArresterDialog(DataModel oModel, ArresterNameplate oArresterNameplate)
        {
            m_oModel = oModel;
            m_oArresterNameplate = oArresterNameplate;

            InitializeComponent();

            string location = string.Empty;
            // The location comes from the session's arresters, not from the nameplate.
            Arrester ar = FindArresterInCurrentSessionByID(m_oArresterNameplate.Id);
            // An arrester missing from the session leaves the location blank in the instructions.
            if (ar != null)
                location = ar.Location;

            // The location fills placeholder {0} of the localized instruction text.
            string strInstructions = string.Format( SR.AppMoveArresterDialog_ClickOnArrester, location);
            this.lbl_MoveInstructions.Text = strInstructions;
            InitializeGrid();
            InitializeGridLiterals();
            InitializeDialogLiterals();
            DtaLeafPanelBase.SetCommonDialogProperties(this);
        }


        void InitializeGrid()
        {
            // BeginUpdate and EndUpdate group the property changes so the grid repaints once.
            arrestersGrid.BeginUpdate();

            // The label autosizes, so the grid follows the height of the localized instructions.
            // DoLayout later resets Left to 5.
            arrestersGrid.Location = new Point(lbl_MoveInstructions.Left, lbl_MoveInstructions.Bottom + 15);
            arrestersGrid.HideRows[0] = true;   // left hide is okay for visual=left layout
            arrestersGrid.HideCols[0] = true;   // top hide is okay for visual=left layout
            // Freezes rows 1 to 4, the banner and both header rows.
            arrestersGrid.Rows.FrozenCount = RFIRST - 1;
            arrestersGrid.MaxRows = 15;

            arrestersGrid.EndUpdate();

            // PopulateGrid runs after EndUpdate and opens its own update block.
            PopulateGrid();
        }

        void PopulateGrid()
        {
            // With no model, the grid keeps the rows set by the designer and m_gArresterIDs stays
            // empty.
            if (m_oModel == null)
            {
                return;
            }

            arrestersGrid.BeginUpdate();

            // Drops all data rows but keeps the banner and header rows 1 to 4. iExcelRow is
            // incremented before use, so the first arrester lands on row 5.
            arrestersGrid.RowCount = RFIRST - 1;
            int iExcelRow = RFIRST - 1; // track excel row for styling

            // The order of this list sets the row order. For example, if the second of three
            // nameplates is not in service, the third goes on row 6.
            System.Collections.Generic.List<ArresterNameplate> list = m_oModel.Nameplate.ArresterNameplateList;
            // Clearing first keeps the IDs aligned with the rows if the grid is filled again.
            m_gArresterIDs.Clear();

            for (int i = 0; i < list.Count; i++)
            {
                ArresterNameplate ap = list[i];
                // A linear search for each nameplate, so the cost grows with the nameplate count
                // times the session arrester count.
                Arrester ar = FindArresterInCurrentSessionByID(ap.Id);
                string strLocation = string.Empty;

                if (ar != null)
                {
                    // Only arresters found in the session are filtered by status. A nameplate with
                    // no session arrester is still listed, with blank location and stack order.
                    if (ap.Status != EArresterStatus.InService)
                    {
                        continue;
                    }
                    strLocation = ar.Location;
                }

                // RowCount and iExcelRow grow together, so iExcelRow always names the newest last
                // row.
                arrestersGrid.RowCount += 1;
                iExcelRow += 1;

                // The whole row gets the data style, and only the caret cell gets the
                // required-cell style.
                arrestersGrid.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.Data, GridRangeInfo.Row(iExcelRow));
                arrestersGrid.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.DataCellsRequired, GridRangeInfo.Cell(iExcelRow, CCARET));

                arrestersGrid[iExcelRow, CLOCATION].Text = strLocation;
                // The stack order is blank when the session has no matching arrester.
                arrestersGrid[iExcelRow, CSTACKORDER].Text = ar != null ? ar.StackOrder.ToString() : string.Empty;
                arrestersGrid[iExcelRow, CMFG].Text = ap.Mfr;
                arrestersGrid[iExcelRow, CSERIALNUM].Text = ap.SerialNumber;
                arrestersGrid[iExcelRow, COVERALLCATALOG].Text = ap.OverallCatalog;
                arrestersGrid[iExcelRow, CUNITCATALOG].Text = ap.UnitCatalog;
                arrestersGrid[iExcelRow, CTYPE].Text = ap.Type;
                arrestersGrid[iExcelRow, CMISC].Text = ap.MiscData;
                // Both kV values go through the model's ConvertDouble with the standard
                // one-decimal format string "F1".
                arrestersGrid[iExcelRow, CRATEDKV].Text = m_oModel.ConvertDouble(ap.RatedkV, "F1");
                arrestersGrid[iExcelRow, CTESTKV].Text = m_oModel.ConvertDouble(ap.TestkV, "F1");

                // Save the model arrester corresponding to the current excel row
                m_gArresterIDs.Add(ap.Id);

                // If no entry matches, no row gets the caret and m_iRowOfArresterBeingMoved stays
                // -1.
                if (ap == m_oArresterNameplate)
                {
                    // we are currently processing the one arrester that the user has 'chosen to move'
                    m_iRowOfArresterBeingMoved = iExcelRow;
                    // Only the source row gets this caret text in column 1.
                    arrestersGrid[iExcelRow, CCARET].Text = ">>";
                }
            }

            arrestersGrid.EndUpdate();
        }

        /// <summary>
        /// Linear search of the current session's arresters; returns null when the ID is absent.
        /// </summary>
        Arrester FindArresterInCurrentSessionByID(Guid id)
        {
            // Only the current session's apparatus is searched. If IDs repeat, the first match
            // wins.
            foreach (Arrester arrester in m_oModel.CurrentDtaSession.Apparatus.Arresters)
            {
                if (arrester.Id == id)
                    return arrester;
            }
            return null;
        }

        /// <summary>
        /// Replaces the designer's "$" placeholder texts with localized strings. Merged headers are
        /// addressed by the first cell of their covered range.
        /// </summary>
        void InitializeGridLiterals()
        {
            //Row 1
            arrestersGrid[RBANNER, CLOCATION].Text = SR.AppMoveArresterDialog_ArrestersInService;

            //Row 2
            arrestersGrid[RHEADER1, CLOCATION ].Text = SR.AppArrester_Location;
            // The covered range in row 2 spans columns 6 to 9, so it is addressed at column 6; the
            // voltage header spans columns 10 and 11.
            arrestersGrid[RHEADER1, COVERALLCATALOG].Text = SR.AppArrester_CatalogInfo;
            arrestersGrid[RHEADER1, CRATEDKV ].Text = SR.AppArrester_Voltage;

            //Row 3 Headers
            arrestersGrid[RHEADER2, CLOCATION ].Text = SR.AppArrester_Phase;
            // Each row-3 header is covered down to row 4, so one text fills both rows.
            arrestersGrid[RHEADER2, CMFG     ].Text = SR.AppArrester_Mfg;        
            arrestersGrid[RHEADER2, CSERIALNUM ].Text = SR.AppArrester_SerialNum;     
            arrestersGrid[RHEADER2, COVERALLCATALOG ].Text = SR.AppArrester_OverallCat;
            arrestersGrid[RHEADER2, CUNITCATALOG ].Text = SR.AppArrester_UnitCat;    
            arrestersGrid[RHEADER2, CTYPE     ].Text = SR.AppArrester_Type;       
            arrestersGrid[RHEADER2, CMISC     ].Text = SR.AppArrester_Misc;       
            arrestersGrid[RHEADER2, CRATEDKV ].Text = SR.AppArrester_RatedV;     
            arrestersGrid[RHEADER2, CTESTKV  ].Text = SR.Common_TestkV;          

            // OK stays disabled and greyed until a valid destination row is clicked.
            this.btnOK.Enabled = false;
            // The grey colours show that OK is disabled; CellClick switches to the active colours.
            this.btnOK.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.InactiveBorder);
            this.btnOK.ForeColor = System.Drawing.Color.DimGray;
        }

        /// <summary>
        /// Sets the form title and button captions from the localized resources.
        /// </summary>
        void InitializeDialogLiterals()
        {
            this.Text = SR.AppMoveArresterDialog_Title;
            this.btnOK.Text = SR.AppMoveArresterDialog_OK;
            this.btnCancel.Text = SR.AppMoveArresterDialog_Cancel;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoLayout();
        }

        void DoLayout()
        {
            this.SuspendLayout();
            // Overrides the X that InitializeGrid set from the label.
            this.arrestersGrid.Left = 5;
            // Width leaves room for a vertical scrollbar beside the grid, and the buttons sit 20
            // px below it. This runs on every layout pass.
            this.Width = this.arrestersGrid.Right + Obsaro.UI.Grid.StyledGrid.VScrollbarWidth;
            // Both buttons share the same Top, which keeps them aligned whatever the grid height.
            this.btnOK.Top = this.btnCancel.Top = this.arrestersGrid.Bottom + 20;

            this.ResumeLayout();
        }

        private void arrestersGrid_CellClick(object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e)
        {
            // The designer attaches this handler only to arrestersGrid, so the cast matches the
            // sender.
            Obsaro.UI.Grid.BoundGrid grid = (Obsaro.UI.Grid.BoundGrid)sender;
            // disallow changing to source arrester we want to move or to invalid row
            if (e.RowIndex == m_iRowOfArresterBeingMoved || e.RowIndex < RFIRST)
            {
                // Clicking the source row or a header row restores the previous pick, so the
                // highlight never rests on a row that cannot be chosen.
                if (m_iSelectedArresterRow != -1)
                {
                    // Reselects the stored row so the visible selection matches
                    // m_iSelectedArresterRow.
                    grid.SelectRow(m_iSelectedArresterRow);
                }
            }
            else if (e.RowIndex >= RFIRST)
            {
                // Select the row the user clicked on. IMPORTANT - by default, grids do not highlight/select rows
                // when the ranges are covered (even though they are visible)
                grid.SelectRow(e.RowIndex);

                // Stored as a grid row; SelectedArresterID converts it to a list index.
                m_iSelectedArresterRow = e.RowIndex;

                // Enabling OK and switching to the active colours is the only path that makes OK
                // usable.
                this.btnOK.Enabled = true;
                this.btnOK.ForeColor = System.Drawing.Color.DarkBlue;
                this.btnOK.BackColor = System.Drawing.Color.FromArgb(212, 228, 250);
            }
        }

        /// <summary>
        /// Needs a prior valid pick; a click with nothing picked is ignored.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (m_iSelectedArresterRow != -1)
            {
                // Both locations are read back from the grid cells, so a row without a session
                // arrester shows as a blank location.
                string strSrcArrester = arrestersGrid[m_iRowOfArresterBeingMoved, CLOCATION].Text;
                string strDestArrester = arrestersGrid[m_iSelectedArresterRow, CLOCATION].Text;
                // The source location fills both the first and third placeholders.
                string messageText = string.Format(SR.AppMoveArresterDialog_Confirmation, strSrcArrester, strDestArrester, strSrcArrester);
                // The message box has an empty caption and blocks until Yes or No is chosen.
                DialogResult r = MessageBox.Show(messageText, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DialogResult.Yes == r)
                {
                    // Setting DialogResult closes the modal form. Answering No leaves the dialog
                    // open with the current pick.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Setting DialogResult closes the modal form without any confirmation.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Disposes the designer's component container before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the panel, grid, label and buttons. It defines the merged header cells as covered
        /// ranges, sets range styles with "$" placeholder texts that are replaced at runtime,
        /// disables both grid scrollbars, hides row 10, and wires the click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle11 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle13 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle14 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle15 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle16 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle17 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle18 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle20 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle21 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle22 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle23 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle24 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle25 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle26 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle27 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle28 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoveArresterDialog));
            this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.arrestersGrid = new Obsaro.UI.Grid.BoundGrid();
            this.lbl_MoveInstructions = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arrestersGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BackColor = System.Drawing.Color.Transparent;
            this.gradientPanel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(224, 232, 239), System.Drawing.Color.AliceBlue);
            this.gradientPanel1.Controls.Add(this.arrestersGrid);
            this.gradientPanel1.Controls.Add(this.lbl_MoveInstructions);
            this.gradientPanel1.Controls.Add(this.btnCancel);
            this.gradientPanel1.Controls.Add(this.btnOK);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new System.Drawing.Size(1097, 470);
            this.gradientPanel1.TabIndex = 0;
            // 
            // arrestersGrid
            // 
            this.arrestersGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
            this.arrestersGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.PreventCurrentCell;
            this.arrestersGrid.ColCount = 11;
            this.arrestersGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 26),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 65),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 178),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 82),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 103),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 88),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 91),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 117),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 83),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 75)});
            this.arrestersGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 2, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 2, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 4, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 4, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 4, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 8, 4, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 9, 4, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 10, 4, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 11, 4, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 4, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 2, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 1, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 4, 3)});
            this.arrestersGrid.DefaultColWidth = 100;
            this.arrestersGrid.DefaultRowHeight = 23;
            this.arrestersGrid.DropDownRowCount = -1;
            this.arrestersGrid.ForceGridToExactSize = false;
            this.arrestersGrid.ForceVerticalFitToParent = false;
            this.arrestersGrid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.arrestersGrid.GridLineColor = System.Drawing.SystemColors.GrayText;
            this.arrestersGrid.HighlightFrozenLine = false;
            this.arrestersGrid.HMargin = 10;
            this.arrestersGrid.HorizontalThumbTrack = true;
            this.arrestersGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.arrestersGrid.HScrollPixel = true;
            this.arrestersGrid.Location = new System.Drawing.Point(-2, 50);
            this.arrestersGrid.Margin = new System.Windows.Forms.Padding(4);
            this.arrestersGrid.MaxRows = -1;
            this.arrestersGrid.Name = "arrestersGrid";
            this.arrestersGrid.Properties.BackgroundColor = System.Drawing.Color.Transparent;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 15, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle2.StyleInfo.Text = "$Arresters";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle3.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle3.StyleInfo.Text = "$Location";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle4.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 2, 5);
            gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle6.StyleInfo.Text = "$Catalog Information";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 2, 9);
            gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 10);
            gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle8.StyleInfo.Text = "$Electrical Rating";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 11);
            gridRangeStyle9.StyleInfo.BaseStyle = "RowHeader2";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle10.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle10.StyleInfo.Text = "$Location";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2Selected";
            gridRangeStyle11.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle11.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle11.StyleInfo.Text = "$Stack Order";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle12.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle12.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle12.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle12.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle13.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle13.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle13.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle13.StyleInfo.Text = "$Serial Number";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle14.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle14.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle14.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle14.StyleInfo.Text = "$Overall Catalog";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle15.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle15.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle15.StyleInfo.Text = "$Unit Catalog";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
            gridRangeStyle16.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle16.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle16.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle16.StyleInfo.Text = "$Type";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle17.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle17.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle17.StyleInfo.Text = "$Misc";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle18.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle18.StyleInfo.Text = "$Rated kV";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
            gridRangeStyle19.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle19.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle19.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle19.StyleInfo.Text = "$Test kV";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle20.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 4, 4, 7);
            gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle21.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 9, 4, 11);
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle22.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(203, 199, 184), System.Drawing.Color.FromArgb(238, 234, 216));
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 2);
            gridRangeStyle23.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle23.StyleInfo.Text = "1";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
            gridRangeStyle24.StyleInfo.CellType = "TextBox";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 4, 5, 5);
            gridRangeStyle25.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle25.StyleInfo.CellType = "TextBox";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 8);
            gridRangeStyle26.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle26.StyleInfo.CellType = "TextBox";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 10);
            gridRangeStyle27.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 11);
            gridRangeStyle28.StyleInfo.BaseStyle = "Standard";
            this.arrestersGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6,
            gridRangeStyle7,
            gridRangeStyle8,
            gridRangeStyle9,
            gridRangeStyle10,
            gridRangeStyle11,
            gridRangeStyle12,
            gridRangeStyle13,
            gridRangeStyle14,
            gridRangeStyle15,
            gridRangeStyle16,
            gridRangeStyle17,
            gridRangeStyle18,
            gridRangeStyle19,
            gridRangeStyle20,
            gridRangeStyle21,
            gridRangeStyle22,
            gridRangeStyle23,
            gridRangeStyle24,
            gridRangeStyle25,
            gridRangeStyle26,
            gridRangeStyle27,
            gridRangeStyle28});
            this.arrestersGrid.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders;
            this.arrestersGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.arrestersGrid.RowCount = 15;
            this.arrestersGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 24)});
            this.arrestersGrid.RowHiddenEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHidden[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHidden(10)});
            this.arrestersGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.arrestersGrid.Size = new System.Drawing.Size(1097, 343);
            this.arrestersGrid.SizingParent = this.gradientPanel1;
            this.arrestersGrid.SmartSizeBox = false;
            this.arrestersGrid.TabIndex = 7;
            this.arrestersGrid.ThemesEnabled = true;
            this.arrestersGrid.UseNewLayoutApproach = false;
            this.arrestersGrid.UseRightToLeftCompatibleTextBox = true;
            this.arrestersGrid.VerticalThumbTrack = true;
            this.arrestersGrid.VMargin = 10;
            this.arrestersGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.arrestersGrid.VScrollPixel = true;
            this.arrestersGrid.WatermarkString = null;
            this.arrestersGrid.WrapByColumns = false;
            this.arrestersGrid.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.arrestersGrid_CellClick);
            // 
            // lbl_MoveInstructions
            // 
            this.lbl_MoveInstructions.AutoSize = true;
            this.lbl_MoveInstructions.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_MoveInstructions.ForeColor = System.Drawing.Color.DarkBlue;
            this.lbl_MoveInstructions.Location = new System.Drawing.Point(11, 13);
            this.lbl_MoveInstructions.Name = "lbl_MoveInstructions";
            this.lbl_MoveInstructions.Size = new System.Drawing.Size(54, 19);
            this.lbl_MoveInstructions.TabIndex = 6;
            this.lbl_MoveInstructions.Text = "label1";
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCancel.Location = new System.Drawing.Point(558, 415);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "$Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnOK.Location = new System.Drawing.Point(384, 415);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(119, 30);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "$OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // MoveArresterDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1097, 470);
            this.Controls.Add(this.gradientPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MoveArresterDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MoveArresterDialog";
            ((System.ComponentModel.ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.arrestersGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
