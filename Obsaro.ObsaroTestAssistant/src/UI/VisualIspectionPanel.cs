/*
 * Shows the model's visual inspection items as a grid, with a checkbox and a description on each
 * row. OnLoad sets up the grid and localizes its header. ResyncToModel then takes the current
 * model from DtaDispatcher and rebuilds one row per item. Each checkbox is bound to its item's
 * Checked property. Ticking a box writes that property and calls CellChanged, which reports the
 * change through NotifyModelChanged. The grid and m_oModel are the state shared between these
 * steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class VisualIspectionPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        #region member members
        /// <summary>
        /// InitializeGrid hides row 0 and column 0, so row 1 holds the header and items fill the
        /// rows from 2 downward.
        /// </summary>
        protected const int RFIRSTDATA = 2;
        protected const int RHDR1 = 1;

        protected const int CBANR = 1;
        /// <summary>
        /// Checkboxes sit in column 1 and descriptions in column 2, which matches the designer's
        /// ColCount of 2.
        /// </summary>
        protected const int CCKBBOX = 1;
        protected const int CDESCRIPTION = 2;

        private IContainer components;
        private BoundGrid grid1;
        #endregion

        #region Constructors
        public VisualIspectionPanel()
        {
            InitializeComponent(); 
            Dock = DockStyle.Fill;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The grid is configured and its header text localized before the banners are expanded
            // and before the base load logic runs.
            this.InitializeGrid();
            this.InitializeGridLiterals();
            ExpandTableBanners(new StyledGrid[] { this.grid1 });
            base.OnLoad(e);
        }
        #endregion
        #region View update methods
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoNewLayoutOneGrid(grid1);
        }
        #endregion
        #region Resync methods
        protected override void  ResyncToModel()
        {
            // Refresh the model reference first, since ResyncGridToModel reads m_oModel.
            m_oModel = DtaDispatcher.Model;

            base.ResyncSingleGridToModel(grid1, true);
        }

        /// <summary>
        /// Rows are rebuilt from scratch on each resync, so removed items leave no stale rows. For
        /// example, three items fill rows 2, 3 and 4, and RowCount ends at 4.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            List<VisualInspection> oVisualInspectionList = m_oModel.GetVisualInspectionList();
            int RROW = RFIRSTDATA;
            // RowCount becomes 2 - 1 = 1, so only the header row 1 is kept (row 0 is hidden); an
            // empty list leaves just the header.
            oGrid.RowCount = RROW - RHDR1;
            foreach (var item in oVisualInspectionList)
            {
                // Grow the grid before styling so row RROW exists; the first item lands on row 2,
                // giving RowCount 2.
                oGrid.RowCount++;
                oGrid.SetBaseStyle(EGridBaseStyle.Checkbox, GridRangeInfo.Cell(RROW, CCKBBOX));
                oGrid.SetBaseStyle(EGridBaseStyle.eDisplay, GridRangeInfo.Cell(RROW, CDESCRIPTION));
                // Ticking writes the item's Checked property and calls back CellChanged on this
                // panel.
                oGrid.SetCheckBoxBinding(RROW, CCKBBOX, this, null, item, "Checked");
                
                // The description is looked up by the item's Position, not by its place in the
                // list.
                oGrid.SetCellValue(RROW, CDESCRIPTION, RMVisualInspectionDictionary.Descriptions[item.Position]);
                // Left alignment is set on each cell so the data matches the header cell, which
                // the designer styles as left-aligned.
                oGrid[RROW, CDESCRIPTION].HorizontalAlignment = GridHorizontalAlignment.Left;
                RROW++;
            }            
        }
        #endregion
        #region ICellChangeListener Members
        /// <summary>
        /// Reached through the checkbox bindings made in ResyncGridToModel, after the item's
        /// Checked value has been written.
        /// </summary>
        public void CellChanged(
          BoundGrid oSrcGrid,
          int ixRow,
          int ixCol,
          Object oDataSource,
          String sDataMember,
          Object oTag,
          Object oNewValue,
          Object oOldValue)
        {
            // Any checkbox change is reported the same way, whatever cell it came from.
            bool preserveColumnWidths = false;
            NotifyModelChanged(preserveColumnWidths);
        }
        #endregion
        #region Grid Methods
        private void InitializeGrid()
        {
            grid1.BeginUpdate();

            // With row 0 and column 0 hidden, row 1 is the header and data start at RFIRSTDATA.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            // This overrides the designer's setting of false, so the DoNewLayoutOneGrid call in
            // OnLayout works on a grid using the new layout.
            grid1.UseNewLayoutApproach = true;

            grid1.Rows.FrozenCount = 1;
            grid1.EndUpdate(false);
        }

        private void InitializeGridLiterals()
        {
            // Replaces the designer's "$Description" placeholder with the localized header.
            grid1[RHDR1, CDESCRIPTION].Text = Obsaro.ObsaroTestAssistant.LocalizedStrings.SR.RMVisualInspection_Description;
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer lays out 11 rows with checkbox styles on rows 2 to 11 of column 1.
        /// ResyncGridToModel replaces these rows by resetting RowCount, so only the header styling
        /// and column widths last.
        /// </summary>
        private void InitializeComponent()
        {
            GridRangeStyle gridRangeStyle1 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle2 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle3 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle4 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle5 = new GridRangeStyle();
            this.grid1 = new BoundGrid();
            ((ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = GridCellActivateAction.ClickOnCell | GridCellActivateAction.SelectAll;
            this.grid1.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.ChangeCurrentCell;
            this.grid1.ColCount = 2;
            this.grid1.ColWidthEntries.AddRange(new GridColWidth[] {
                new GridColWidth(0, 35),
                new GridColWidth(1, 29),
                new GridColWidth(2, 618)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DropDownRowCount = -1;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new Point(17, 77);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle2.Range = GridRangeInfo.Cell(1, 2);
            gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle2.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle2.StyleInfo.Text = "$Description";
            gridRangeStyle3.Range = GridRangeInfo.Cells(2, 1, 3, 1);
            gridRangeStyle3.StyleInfo.CellType = "CheckBox";
            gridRangeStyle4.Range = GridRangeInfo.Cell(4, 1);
            gridRangeStyle4.StyleInfo.CellType = "CheckBox";
            gridRangeStyle4.StyleInfo.Text = "0";
            gridRangeStyle5.Range = GridRangeInfo.Cells(5, 1, 11, 1);
            gridRangeStyle5.StyleInfo.CellType = "CheckBox";
            this.grid1.RangeStyles.AddRange(new GridRangeStyle[] {
                gridRangeStyle1,
                gridRangeStyle2,
                gridRangeStyle3,
                gridRangeStyle4,
                gridRangeStyle5});
            this.grid1.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.IgnoreHeaders;
            this.grid1.RightToLeft = RightToLeft.No;
            this.grid1.RowCount = 11;
            this.grid1.RowHeightEntries.AddRange(new GridRowHeight[] {
                new GridRowHeight(0, 21)});
            this.grid1.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new Size(745, 330);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 0;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // VisualIspectionPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Name = "VisualIspectionPanel";
            this.Size = new Size(859, 557);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
