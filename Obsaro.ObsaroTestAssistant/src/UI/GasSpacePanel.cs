/*
 * Shows and edits two gas-space readings, combined gas and O2 content, in a two-row label/value
 * grid. The constructor builds the designer controls, hides the grid's header row and column, and
 * puts localized text in the label cells. ResyncToModel takes the current model from the
 * dispatcher and binds each value cell to a property of its gas space test object, passing the
 * panel itself to each binding. CellChanged then reports every edit to the base class, while
 * OnLoad expands the grid banners and disables the run button.
 */
using System;
using System.Windows.Forms;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class GasSpacePanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        /// <summary>
        /// Row and column indices start at 1 because InitializeGrid hides row 0 and column 0;
        /// CBANNER and CLABEL share the value 1.
        /// </summary>
        protected const int RCOMBINEDGAS = 1;
        protected const int RO2CONTENT = 2;
        protected const int CBANNER = 1;
        protected const int CLABEL = 1;
        protected const int CVALUE = 2;
        private System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        private Obsaro.UI.Grid.BoundGrid gridGasSpaceTest;

        public GasSpacePanel()
        {
            // This must run first, since it creates gridGasSpaceTest, which the next two calls
            // use.
            InitializeComponent();
            InitializeGrid();
            // These localized labels replace the placeholder texts that InitializeComponent set on
            // the same cells.
            InitializeGridLiterals();
            Dock = DockStyle.Fill;
        }
        
        /// <summary>
        /// Invoked once on Form.Load
        /// </summary>
        /// <param name="e"></param>

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ExpandTableBanners(new StyledGrid[] {gridGasSpaceTest});
            SetRunButtonEnabled(false);
        }
        
        /// <summary>
        /// Invoked on Form.Layout. Should be overridden in each individual Panel to handle layout for components specific to that Panel.
        /// </summary>
        /// <param name="e"></param>

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Call this *AFTER* component-specific layout code if a one-grid-per-panel Panel
            DoNewLayoutOneGrid(gridGasSpaceTest);
        }

        protected override void ResyncToModel()
        {
            // The model is refreshed before binding because ResyncGridToModel reads m_oModel.
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(gridGasSpaceTest, true);
        }

        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            Obsaro.SFRA6DataModel.GasSpaceTest oGasSpaceTest = m_oModel.GetGasSpaceTest();

            // Format "0.00" shows two decimals, so a stored 1.5 is displayed as 1.50.
            oGrid.SetDecimalBinding(RCOMBINEDGAS, CVALUE, this, null, oGasSpaceTest, "GasCg", "0.00");
            oGrid.SetDecimalBinding(RO2CONTENT, CVALUE, this, null, oGasSpaceTest, "GasO2", "0.00");
        }
        
        public void CellChanged(Obsaro.UI.Grid.BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // Either bound cell changing has the same effect.
            NotifyModelChanged(false);
        }

        private void InitializeGrid()
        {
            gridGasSpaceTest.BeginUpdate();

            gridGasSpaceTest.HideRows[0] = gridGasSpaceTest.HideCols[0] = true;
            // This overrides the false set in InitializeComponent, so DoNewLayoutOneGrid in
            // OnLayout sees the new approach enabled.
            gridGasSpaceTest.UseNewLayoutApproach = true;

            gridGasSpaceTest.EndUpdate(false);
        }

        private void InitializeGridLiterals()
        {
            gridGasSpaceTest[RCOMBINEDGAS, CLABEL].Text = SR.TestPlanInsFluid_CombinedGas;
            gridGasSpaceTest[RO2CONTENT, CLABEL].Text = SR.TestPlanInsFluid_O2Content;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRange_21 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRange_22 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRange_23 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle GridRange_24 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GasSpacePanel));
            this.gridGasSpaceTest = new Obsaro.UI.Grid.BoundGrid();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridGasSpaceTest)).BeginInit();
            this.SuspendLayout();
            // 
            // gridGasSpaceTest
            // 
            this.gridGasSpaceTest.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)(((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCellButtons) 
            | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickCellButtonCell)));
            this.gridGasSpaceTest.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.NextEnabledCell;
            this.gridGasSpaceTest.ColCount = 2;
            this.gridGasSpaceTest.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 18),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 141),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 113)});
            this.gridGasSpaceTest.DefaultColWidth = 100;
            this.gridGasSpaceTest.DefaultRowHeight = 23;
            this.gridGasSpaceTest.DropDownRowCount = -1;
            this.gridGasSpaceTest.ForceGridToExactSize = false;
            this.gridGasSpaceTest.ForceVerticalFitToParent = false;
            this.gridGasSpaceTest.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridGasSpaceTest.GridLineColor = System.Drawing.SystemColors.GrayText;
            this.gridGasSpaceTest.HighlightFrozenLine = false;
            this.gridGasSpaceTest.HMargin = 10;
            this.gridGasSpaceTest.HorizontalThumbTrack = true;
            this.gridGasSpaceTest.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridGasSpaceTest.HScrollPixel = true;
            this.gridGasSpaceTest.Location = new System.Drawing.Point(20, 21);
            this.gridGasSpaceTest.Margin = new System.Windows.Forms.Padding(4);
            this.gridGasSpaceTest.MaxRows = -1;
            this.gridGasSpaceTest.Name = "gridGasSpaceTest";
            this.gridGasSpaceTest.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            GridRange_21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            GridRange_21.StyleInfo.BaseStyle = "RowHeader2";
            GridRange_21.StyleInfo.Text = "$Combined Gas";
            GridRange_22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            GridRange_22.StyleInfo.BaseStyle = "NumericEntry";
            GridRange_22.StyleInfo.Text = "";
            GridRange_23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            GridRange_23.StyleInfo.BaseStyle = "RowHeader2";
            GridRange_23.StyleInfo.Text = "$O2 Content";
            GridRange_24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            GridRange_24.StyleInfo.BaseStyle = "NumericEntry";
            this.gridGasSpaceTest.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            GridRange_21,
            GridRange_22,
            GridRange_23,
            GridRange_24});
            this.gridGasSpaceTest.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SameWidthForColumns | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeByDoubleClick;
            this.gridGasSpaceTest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridGasSpaceTest.RowCount = 2;
            this.gridGasSpaceTest.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 11),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 19)});
            this.gridGasSpaceTest.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeNonEmpty;
            this.gridGasSpaceTest.Size = new System.Drawing.Size(310, 77);
            this.gridGasSpaceTest.SizingParent = this;
            this.gridGasSpaceTest.SmartSizeBox = false;
            this.gridGasSpaceTest.TabIndex = 8;
            this.gridGasSpaceTest.ThemesEnabled = true;
            this.gridGasSpaceTest.UseNewLayoutApproach = false;
            this.gridGasSpaceTest.UseRightToLeftCompatibleTextBox = true;
            this.gridGasSpaceTest.VerticalThumbTrack = true;
            this.gridGasSpaceTest.VMargin = 10;
            this.gridGasSpaceTest.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridGasSpaceTest.VScrollPixel = true;
            this.gridGasSpaceTest.WatermarkString = null;
            this.gridGasSpaceTest.WrapByColumns = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "GridBtnDelete.bmp");
            // 
            // GasSpacePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridGasSpaceTest);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "GasSpacePanel";
            this.Size = new System.Drawing.Size(1345, 700);
            this.Controls.SetChildIndex(this.gridGasSpaceTest, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridGasSpaceTest)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
