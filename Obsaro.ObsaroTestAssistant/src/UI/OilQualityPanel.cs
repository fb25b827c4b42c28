/*
 * Shows the insulating fluid oil quality samples of the current session apparatus as rows of one
 * editable grid, with an add-row button above the data rows and a delete button on each row. The
 * constructor builds the fixed layout and headers; ResyncToModel refreshes the model reference and
 * rebuilds every data row from the model's list. The apparatus type picks which columns to hide
 * and stores the sample locations to exclude in m_cRemoveEnums, which the per-row bindings then
 * read. CellChanged handles the add and delete buttons by calling the model's add and delete
 * methods, then reports through NotifyModelChanged.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;

using Syncfusion.Windows.Forms.Grid;
using System.Collections;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// This panel displays the insulating fluid oil quality results of the current apparatus.
    /// </summary>
    public class OilQualityPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        #region Constructor and Dispose

        /// <summary>
        /// Constructor.
        /// </summary>
        public OilQualityPanel()
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();

            // InitializeComponent must run first because it creates gridOilQuality; both helpers
            // write into that grid and would hit a null field otherwise.
            this.InitializeGrid();
            this.InitializeGridLiterals();
            this.Dock = DockStyle.Fill;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            this.ExpandTableBanners(new StyledGrid[] { gridOilQuality });
            // Nothing in this class enables the run button, so it stays disabled for this panel.
            SetRunButtonEnabled(false);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Runs on every layout pass, so the grid is resized whenever the panel is.
            this.DoNewLayoutOneGrid(gridOilQuality);
        }

        protected override void ResyncToModel()
        {
            // Refresh the model reference first, because ResyncGridToModel and CellChanged read
            // m_oModel.
            m_oModel = DtaDispatcher.Model;

            this.ResyncSingleGridToModel(this.gridOilQuality, true);
        }

        /// <summary>
        /// Rebuilds the data rows from scratch on each call. Needs m_oModel to be set, which
        /// ResyncToModel does before it gets here.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            var oFluids = m_oModel.CurrentSessionApparatus.InsulatingFluidOilQuality;

            // Drop every data row so only the header and add-button rows remain (RADDBUTTON is 2),
            // then regrow from the model; this removes rows left from an earlier resync.
            oGrid.RowCount = RADDBUTTON;

            #region Number of data rows
            int nDataRows = oFluids.Count;
            #endregion

            // This must run before the bindings below, because it sets m_cRemoveEnums, which
            // SetEnumBinding reads to filter the sample location list.
            switch (m_oModel.ApparatusType)
            {
                // An apparatus type not listed here hides no columns and keeps whatever
                // m_cRemoveEnums already holds, which is an empty list on first use.
                case EApparatus.TwoWindingTransformer:
                case EApparatus.SF6DeadTankBreaker:
                    this.InitTransformer(oGrid);
                    break;
                case EApparatus.OilCircuitBreaker:
                case EApparatus.MineralOilOltc:
                    this.InitBreaker(oGrid);
                    break;
            }

            // With no fluids the grid keeps only the header and add-button rows, and no data
            // styles or bindings are set.
            if (nDataRows > 0)
            {
                // RowCount is also the index of the last row, so iLastDataRow is the last data row. For
                // example, three fluids give 2 + 3 = 5, which covers rows 3 to 5.
                int iLastDataRow = oGrid.RowCount += nDataRows;
                // The add-button and delete-button columns of rows RD1FIRST through iLastDataRow
                // take the delete-button style, and the sample location column takes the test
                // column header style.
                oGrid.SetBaseStyle(EGridBaseStyle.DeleteButtonCell, GridRangeInfo.Cells(RD1FIRST, CADDBUTTON, iLastDataRow, CADDBUTTON));
                oGrid.SetBaseStyle(EGridBaseStyle.DeleteButtonCell, GridRangeInfo.Cells(RD1FIRST, CDELBUTTON, iLastDataRow, CDELBUTTON));
                oGrid.SetBaseStyle(EGridBaseStyle.TestColumnHeader, GridRangeInfo.Cells(RD1FIRST, CSAMPLELOC, iLastDataRow, CSAMPLELOC));
                for (int i = 0; i < nDataRows; i++)
                {
                    InsulatingFluidOilQuality oFluid = oFluids[i];
                    // Fluid i goes in grid row RD1FIRST + i. CellChanged reverses this with ixRow
                    // - RD1FIRST, so the two must stay in step.
                    int iRow = RD1FIRST + i;

                    // The sample location list is built from EFluidLocations, minus the entries in
                    // m_cRemoveEnums chosen by the apparatus switch above.
                    oGrid.SetEnumBinding(iRow, CSAMPLELOC, this, null, oFluid, "Description", Dta7DataModelLib.Localizer,
                                         typeof(EFluidLocations), null, m_cRemoveEnums);

                    // Also writes the current Description into the cell directly, in addition to
                    // the binding set above.
                    oGrid.SetCellValue(iRow, CSAMPLELOC, oFluid.Description);
                    oGrid.SetTextBinding(iRow, CCOLOR, this, null, oFluid, "Color", false);
                    // All nine decimal columns are bound with the same "0.00" pattern.
                    oGrid.SetDecimalBinding(iRow, CSPECGRAVITY, this, null, oFluid, "SpecificGravity", "0.00");
                    oGrid.SetDecimalBinding(iRow, CASTMD1816, this, null, oFluid, "ASTMd1816", "0.00");
                    oGrid.SetDecimalBinding(iRow, CASTMD877, this, null, oFluid, "ASTMd877", "0.00");
                    oGrid.SetDecimalBinding(iRow, CPCTPF25C, this, null, oFluid, "PercentPf25c", "0.00");
                    oGrid.SetDecimalBinding(iRow, CPCTPF100C, this, null, oFluid, "PercentPf100c", "0.00");
                    oGrid.SetDecimalBinding(iRow, CWATERCONTENT, this, null, oFluid, "WaterContent", "0.00");
                    oGrid.SetDecimalBinding(iRow, CNEUTRALNO, this, null, oFluid, "NeutralNum", "0.00");
                    oGrid.SetDecimalBinding(iRow, CIFT, this, null, oFluid, "IFT", "0.00");
                    oGrid.SetDecimalBinding(iRow, CPARTML, this, null, oFluid, "PartPerMl", "0.00");

                    // "DROP" is the data member that CellChanged switches on to delete the row.
                    SetDeleteButtons(iRow, iRow, CDELBUTTON, this.gridOilQuality, LocalizedStrings.SR.TestPlan_DeleteTest, "DROP");
                }
            }
        }
        #region ICellChangeListener Members

        /// <summary>
        /// Cell change listener interface function.
        /// </summary>
        /// <param name="oSrcGrid"></param>
        /// <param name="ixRow"></param>
        /// <param name="ixCol"></param>
        /// <param name="oDataSource"></param>
        /// <param name="sDataMember"></param>
        /// <param name="oTag"></param>
        /// <param name="oNewValue"></param>
        /// <param name="oOldValue"></param>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // Stays false for any other data member, so edits to bound cells still reach
            // NotifyModelChanged, but with false.
            bool bModelChanged = false;

            switch (sDataMember)
            {
                case "ADD":
                    // The model is reached through DtaDispatcher here, but the count below is read
                    // through m_oModel. Both must refer to the same model, which holds once
                    // ResyncToModel has run.
                    DtaDispatcher.Model.AddInsulatingFluidOilQuality();

                    bModelChanged = true;

                    int nDataRows = m_oModel.CurrentSessionApparatus.InsulatingFluidOilQuality.Count;
                    // The new fluid is taken to be the last in the list, so its row is RD1FIRST +
                    // Count - 1. With one fluid that is row 3, and column 2 is its sample location
                    // cell.
                    int newRow = RD1FIRST + ((nDataRows - 1));
                    // Column 2 here is the same index as CSAMPLELOC.
                    this.gridOilQuality.CurrentCell.Activate(newRow, 2, GridSetCurrentCellOptions.BeginEndUpdate);
                    break;
                case "DROP":
                    #region DROP code
                    // Highlight the row so the user can see which sample the confirmation refers
                    // to.
                    this.HighlightRow(gridOilQuality, ixRow);
                    // The message box blocks until the user answers. It has an empty caption and
                    // only Yes and No buttons.
                    DialogResult result = MessageBox.Show(LocalizedStrings.SR.TestOilQual_ConfirmDelete, "", MessageBoxButtons.YesNo);
                    // On No the model is left as it is.
                    if (result == DialogResult.Yes)
                    {
                        // Convert the grid row back to a list index, e.g. row 4 becomes index 1.
                        int nIndex = ixRow - RD1FIRST;
                        DtaDispatcher.Model.DeleteInsulatingFluidOilQuality(nIndex);
                    }
                    // Set whether or not the user confirmed, so NotifyModelChanged(true) runs
                    // after a No as well.
                    bModelChanged = true;
                    break;
                #endregion
            }

            // Runs for every cell change, not only for the two button members.
            NotifyModelChanged(bModelChanged);
        }
        #endregion

        /// <summary>
        /// Initilialize the grid rows and columns.
        /// </summary>
        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate bracket all the setup below. Keep any new setup steps
            // between the two calls.
            gridOilQuality.BeginUpdate();

            // Row 0 and column 0 are the grid's own headers. The panel draws its own headers in
            // row 1.
            gridOilQuality.HideRows[0] = gridOilQuality.HideCols[0] = true;

            // Overrides the false value that InitializeComponent sets.
            gridOilQuality.UseNewLayoutApproach = true;
            // Keep the header row and the add-button row in view above the data rows.
            gridOilQuality.Rows.FrozenCount = 2;

            // "ADD" is the data member that CellChanged switches on to append a fluid.
            this.BuildAddaRowButton(RADDBUTTON, CSAMPLELOC, CADDBUTTON, this.gridOilQuality, LocalizedStrings.SR.TestPlan_AddTest, new string[] { "ADD" });

            gridOilQuality.EndUpdate(false);
        }
        private void InitializeGridLiterals()
        {
            // Overwrites the texts set on these header cells in InitializeComponent with localized
            // strings. Row RHEADER is covered together with row 2 for columns 2 to 12.
            gridOilQuality[RHEADER, CSAMPLELOC].Text = LocalizedStrings.SR.TestOilQual_SampleLoc;
            gridOilQuality[RHEADER, CCOLOR].Text = LocalizedStrings.SR.TestOilQual_Color;
            gridOilQuality[RHEADER, CSPECGRAVITY].Text = LocalizedStrings.SR.TestOilQual_SpecGravity;
            gridOilQuality[RHEADER, CASTMD1816].Text = LocalizedStrings.SR.TestOilQual_ASTMD1816;
            gridOilQuality[RHEADER, CASTMD877].Text = LocalizedStrings.SR.TestOilQual_ASTMD877;
            gridOilQuality[RHEADER, CPCTPF25C].Text = LocalizedStrings.SR.TestOilQual_PctPF25C;
            gridOilQuality[RHEADER, CPCTPF100C].Text = LocalizedStrings.SR.TestOilQual_PctPF100C;
            gridOilQuality[RHEADER, CWATERCONTENT].Text = LocalizedStrings.SR.TestOilQual_WaterContent;
            gridOilQuality[RHEADER, CNEUTRALNO].Text = LocalizedStrings.SR.TestOilQual_NeutralNo;
            gridOilQuality[RHEADER, CIFT].Text = LocalizedStrings.SR.TestOilQual_IFT;
            gridOilQuality[RHEADER, CPARTML].Text = LocalizedStrings.SR.TestOilQual_PartMl;
        }

        /// <summary>
        /// Hides the particle count column and replaces m_cRemoveEnums with a new list, so no
        /// entries from an earlier apparatus type are kept.
        /// </summary>
        private void InitTransformer(BoundGrid oGrid)
        {
            this.HideColumns(oGrid, new int[] { CPARTML });	//not used in transformers.
            // These sample locations are removed from the location list for transformers and SF6
            // breakers.
            m_cRemoveEnums = new ArrayList() { EFluidLocations.MainTank, EFluidLocations.LTC_RTC_Concervator, EFluidLocations.LTC_RTC_InTank };
        }

        /// <summary>
        /// Hides four columns and replaces m_cRemoveEnums with a new list, so no entries from an
        /// earlier apparatus type are kept.
        /// </summary>
        private void InitBreaker(BoundGrid oGrid)
        {
            this.HideColumns(oGrid, new int[] { CSPECGRAVITY, CPCTPF25C, CPCTPF100C, CIFT });	//not used in breakers.
            // These sample locations are removed from the location list for oil breakers and
            // OLTCs.
            m_cRemoveEnums = new ArrayList() { EFluidLocations.LTC_RTC_Barrel, EFluidLocations.LTC_RTC_Drain, EFluidLocations.LTC_RTC_Housing, EFluidLocations.Tank, EFluidLocations.VoidLocation};

        }
        #region Constants

        /// <summary>
        /// These column indices must match the designer layout: ColCount 13, plus the widths and
        /// covered header ranges in InitializeComponent.
        /// </summary>
        protected const int CADDBUTTON = 1;
        /// <summary>
        /// Same index as CSAMPLELOC.
        /// </summary>
        protected const int CBANNER = 2;
        /// <summary>
        /// The sample location column shares index 2 with CBANNER.
        /// </summary>
        protected const int CSAMPLELOC = 2;
        protected const int CCOLOR = 3;
        protected const int CSPECGRAVITY = 4;
        protected const int CASTMD1816 = 5;
        protected const int CASTMD877 = 6;
        protected const int CPCTPF25C = 7;
        protected const int CPCTPF100C = 8;
        protected const int CWATERCONTENT = 9;
        protected const int CNEUTRALNO = 10;
        protected const int CIFT = 11;
        protected const int CPARTML = 12;
        /// <summary>
        /// The last column, equal to the designer's ColCount of 13.
        /// </summary>
        protected const int CDELBUTTON = 13;

        /// <summary>
        /// Rows 1 and 2 are joined in the header cells of columns 2 to 12. Data rows start at
        /// RD1FIRST.
        /// </summary>
        protected const int RHEADER = 1;
        /// <summary>
        /// Also used as the row count that ResyncGridToModel resets to before it regrows the data
        /// rows.
        /// </summary>
        protected const int RADDBUTTON = 2;
        /// <summary>
        /// One past RADDBUTTON. ResyncGridToModel and CellChanged both use it to map between list
        /// indexes and grid rows.
        /// </summary>
        protected const int RD1FIRST = 3;
        private const int s_ixRow1stGrid1 = 3;
        
        #endregion



        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose of the objects we've allocated.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
		{
            // The container is disposed only on an explicit Dispose, where disposing is true, and
            // only when it is non-null. base.Dispose runs on both paths.
            if (disposing && (null != this.components)) 
			{
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Builds the fixed grid: 13 columns with set widths, and header cells covering rows 1 and
        /// 2 in columns 2 to 12. The header cells of columns 1 and 13 are invisible, and cell (3,
        /// 2) gets a read-only combo style. Layout stays suspended until EndInit and ResumeLayout
        /// at the end.
        /// </summary>
        private void InitializeComponent()
		{
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRow1HeaderAndStop = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridColHeaderAddLoc = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridColHeaderColor = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridColHeaderSpecGravity = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridColHeaderASTMd1816 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridColHeaderASTMd877 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridColHeaderPctPF25C = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridColHeaderPctPF100C = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridColHeaderWaterContent = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridColHeaderNeutralNo = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridColHeaderIFT = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridColHeaderLiters = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridColHeaderDeleteButton = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridColDataLiters = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridColDataAddLoc = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			this.gridOilQuality = new Obsaro.UI.Grid.BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.gridOilQuality)).BeginInit();
			this.SuspendLayout();
			// 
			// gridOilQuality
			// 
			this.gridOilQuality.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell 
            | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll)));
			this.gridOilQuality.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.MouseDownMoveToCell;
			this.gridOilQuality.ColCount = 13;
			this.gridOilQuality.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 12),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 21),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 118),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 72),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 56),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 52),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 70),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 62),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 85),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 21)});
			this.gridOilQuality.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 2, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 2, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 4, 2, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 5, 2, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 6, 2, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 7, 2, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 8, 2, 8),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 9, 2, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 10, 2, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 11, 2, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 12, 2, 12)});
			this.gridOilQuality.DefaultColWidth = 100;
			this.gridOilQuality.DefaultRowHeight = 23;
			this.gridOilQuality.ForceGridToExactSize = false;
			this.gridOilQuality.ForceVerticalFitToParent = false;
			this.gridOilQuality.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridOilQuality.HighlightFrozenLine = false;
			this.gridOilQuality.HMargin = 10;
			this.gridOilQuality.HorizontalThumbTrack = true;
			this.gridOilQuality.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridOilQuality.HScrollPixel = true;
			this.gridOilQuality.Location = new System.Drawing.Point(0, 23);
			this.gridOilQuality.Margin = new System.Windows.Forms.Padding(4);
			this.gridOilQuality.MaxRows = -1;
			this.gridOilQuality.Name = "gridOilQuality";
			this.gridOilQuality.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.gridOilQuality.Properties.MarkColHeader = false;
			this.gridOilQuality.Properties.MarkRowHeader = false;
			gridRow1HeaderAndStop.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 2, 1);
			gridRow1HeaderAndStop.StyleInfo.BaseStyle = "Invisible";
			gridColHeaderAddLoc.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridColHeaderAddLoc.StyleInfo.BaseStyle = "ColumnHeader2";
			gridColHeaderAddLoc.StyleInfo.Text = "$Sample Location";
			gridColHeaderColor.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 3);
			gridColHeaderColor.StyleInfo.BaseStyle = "ColumnHeader2";
			gridColHeaderColor.StyleInfo.Text = "$Color";
			gridColHeaderSpecGravity.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 4);
			gridColHeaderSpecGravity.StyleInfo.BaseStyle = "ColumnHeader2";
			gridColHeaderSpecGravity.StyleInfo.Text = "$Specific Gravity";
			gridColHeaderASTMd1816.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 5);
			gridColHeaderASTMd1816.StyleInfo.BaseStyle = "ColumnHeader2";
			gridColHeaderASTMd1816.StyleInfo.Text = "$ASTM D1816";
			gridColHeaderASTMd877.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 6);
			gridColHeaderASTMd877.StyleInfo.BaseStyle = "ColumnHeader2";
			gridColHeaderASTMd877.StyleInfo.Text = "$ASTM D877";
			gridColHeaderPctPF25C.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 7);
			gridColHeaderPctPF25C.StyleInfo.BaseStyle = "ColumnHeader2";
			gridColHeaderPctPF25C.StyleInfo.Text = "$%PF @ 25C";
			gridColHeaderPctPF100C.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 8);
			gridColHeaderPctPF100C.StyleInfo.BaseStyle = "ColumnHeader2";
			gridColHeaderPctPF100C.StyleInfo.Text = "$%PF @ 100C";
			gridColHeaderWaterContent.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 9);
			gridColHeaderWaterContent.StyleInfo.BaseStyle = "ColumnHeader2";
			gridColHeaderWaterContent.StyleInfo.Text = "$Water Content";
			gridColHeaderNeutralNo.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 10);
			gridColHeaderNeutralNo.StyleInfo.BaseStyle = "ColumnHeader2";
			gridColHeaderNeutralNo.StyleInfo.Text = "$Neutral No.";
			gridColHeaderIFT.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 11);
			gridColHeaderIFT.StyleInfo.BaseStyle = "ColumnHeader2";
			gridColHeaderIFT.StyleInfo.Text = "IFT";
			gridColHeaderLiters.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 12);
			gridColHeaderLiters.StyleInfo.BaseStyle = "ColumnHeader2";
			gridColHeaderLiters.StyleInfo.Text = "$Total Part/10ml";
			gridColHeaderDeleteButton.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 13, 2, 13);
			gridColHeaderDeleteButton.StyleInfo.BaseStyle = "Invisible";
			gridColDataLiters.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 12);
			gridColDataLiters.StyleInfo.BaseStyle = "ColumnHeader2";
			gridColDataAddLoc.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
			gridColDataAddLoc.StyleInfo.BaseStyle = "ComboEditRO";
			this.gridOilQuality.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRow1HeaderAndStop,
            gridColHeaderAddLoc,
            gridColHeaderColor,
            gridColHeaderSpecGravity,
            gridColHeaderASTMd1816,
            gridColHeaderASTMd877,
            gridColHeaderPctPF25C,
            gridColHeaderPctPF100C,
            gridColHeaderWaterContent,
            gridColHeaderNeutralNo,
            gridColHeaderIFT,
            gridColHeaderLiters,
            gridColHeaderDeleteButton,
            gridColDataLiters,
            gridColDataAddLoc});
			this.gridOilQuality.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside)));
			this.gridOilQuality.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.gridOilQuality.RowCount = 3;
			this.gridOilQuality.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 9),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 23)});
			this.gridOilQuality.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.gridOilQuality.Size = new System.Drawing.Size(937, 147);
			this.gridOilQuality.SizingParent = this;
			this.gridOilQuality.SmartSizeBox = false;
			this.gridOilQuality.TabIndex = 12;
			this.gridOilQuality.ThemesEnabled = true;
			this.gridOilQuality.UseNewLayoutApproach = false;
			this.gridOilQuality.UseRightToLeftCompatibleTextBox = true;
			this.gridOilQuality.VerticalThumbTrack = true;
			this.gridOilQuality.VMargin = 10;
			this.gridOilQuality.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.gridOilQuality.VScrollPixel = true;
			this.gridOilQuality.WatermarkString = null;
			this.gridOilQuality.WrapByColumns = false;
			// 
			// OilQualityPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.gridOilQuality);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "OilQualityPanel";
			this.Size = new System.Drawing.Size(1392, 472);
			this.Controls.SetChildIndex(this.gridOilQuality, 0);
			((System.ComponentModel.ISupportInitialize)(this.gridOilQuality)).EndInit();
			this.ResumeLayout(false);

		}
        #region private member variables

        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private IContainer components;
        private BoundGrid gridOilQuality;
        /// <summary>
        /// Starts empty so that the bindings get an empty exclusion list when the apparatus switch
        /// matches no case.
        /// </summary>
        private ArrayList m_cRemoveEnums = new ArrayList();
        #endregion
    }
}
