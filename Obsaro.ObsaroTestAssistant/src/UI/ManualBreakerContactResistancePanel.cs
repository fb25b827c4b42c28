/*
 * Shows two stacked bound grids. The first holds the contact-resistance test instrument's
 * manufacturer, serial number and amps. The second has one row per contact-resistance field, with
 * its connection labels and a microohms value. On load the panel sets fixed grid options and
 * header text, expands the banners and sets the run button from the tests grid. Each resync
 * reloads the model from the dispatcher and rebinds both grids, and cell edits come back through
 * CellChanged to flag the model as changed. Which rating columns are hidden or filled depends on
 * the model's apparatus type.
 */
namespace Obsaro.ObsaroTestAssistant.UI
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Obsaro.IO;
	using Obsaro.SFRA6DataModel;
	using Obsaro.UI.Grid;
	using Obsaro.ObsaroTestAssistant.LocalizedStrings;

	public class ManualBreakerContactResistancePanel : DtaInnerTestRunPanelBase, ICellChangeListener
	{
		/// <summary>
		/// Test-grid rows: 1 is the banner, 2 the column headers, and field data starts at 3.
		/// </summary>
		protected const int RFIRST = 3;
		protected const int RBANR = 1;
		protected const int RHDR1 = 2;

		protected const int CBANR = 1;
		protected const int CVERTICAL_LABEL = 1;
		protected const int CCONN = 2;
		protected const int CMICROOHMS = 3;
		protected const int CEXPSYS = 4;
		/// <summary>
		/// Column 5 has no constant because the expert-system header covers columns 4 and 5, and
		/// the tester-rating header covers 6 and 7.
		/// </summary>
		protected const int CRATINGS = 6;
		
		/// <summary>
		/// Data rows 3 to 5 match RFIRST and the grid's designed RowCount of 5.
		/// </summary>
		protected const int RPHASE1 = 3;
		protected const int RPHASE2 = 4;
		protected const int RPHASE3 = 5;

		protected const int RIBANNER = 1;
		protected const int RIHDR = 2;
		protected const int RIDATA = 3;
		protected const int CIBANR = 1;
		/// <summary>
		/// The instrument banner also starts at column 1 and spans columns 1 to 3.
		/// </summary>
		protected const int CIMFG = 1;
		protected const int CISERIALNUMBER = 2;
		protected const int CIAMPS = 3;

	    private IContainer components = null;
		private BoundGrid gridMfg;
		private BoundGrid gridTests;

		//Constructor
		public ManualBreakerContactResistancePanel()
		{
			this.InitializeComponent();
			Dock = DockStyle.Fill;
		}

		// Overrides //
		protected override void OnLoad(EventArgs e)
		{
			// Grid options and header text are written before the banners are expanded and before
			// base.OnLoad runs.
			InitializeGrid();
			InitializeGridLiterals();

			this.ExpandTableBanners(new StyledGrid[] { gridTests });
			this.ExpandTableBanners(new StyledGrid[] { gridMfg });
			this.SetRunButtonEnabled(gridTests);

			base.OnLoad(e);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			// Runs after the base layout on every layout pass, passing gridMfg first and gridTests
			// second.
			this.DoNewLayoutTwoStackedGrids(this.gridMfg, this.gridTests);
		}

		protected override void ResyncToModel()
		{
			// Refresh the model first, because both grid resyncs read m_oModel.
			m_oModel = DtaDispatcher.Model;
			// True keeps the current column widths on each grid.
			ResyncSingleGridToModel(gridMfg, true);
			ResyncSingleGridToModel(gridTests, true);
		}

		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			// Compare against our established grid names in order to perform unique
			// gridname-specific processing. Use the general grid ID value, then do
			// unique setup that is grid-specific.
			if (oGrid == gridMfg)
			{
				// Any grid other than these two is left untouched.
				ResyncMfgGridToModel(oGrid, bPreserveColumnWidths);
			}
			else if (oGrid == gridTests)
			{
				ResyncTestGridToModel(oGrid, bPreserveColumnWidths);
			}
		}

		private void ResyncMfgGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			// Bindings are rebuilt on every resync, so they follow whatever test object the
			// current session breaker holds at that moment.
			BreakerContactResistanceTest o = m_oModel.CurrentSessionBreaker.ContactResistanceTest;
			// The instrument grid has a single data row, RIDATA.
			oGrid.SetTextBinding(RIDATA, CIMFG,
				this, null, o, "Manufacturer", false);
			oGrid.SetTextBinding(RIDATA, CISERIALNUMBER,
				this, null, o, "SerialNumber", false);
			// Amps shows three decimals, so 2.5 displays as 2.500.
			oGrid.SetDecimalBinding(RIDATA, CIAMPS,
				this, null, o, "Amps", "0.000");
		}

		private void ResyncTestGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			// Only these four types hide columns 4 to 7; types such as M4000 keep them visible for
			// the rating cells set below.
			switch (m_oModel.ApparatusType)
			{
				case EApparatus.eBCRT8:
				case EApparatus.eBCRT8A:
				case EApparatus.eSFRT:
				case EApparatus.eSFRXTDual:
					CommonInit(oGrid);
					break;
			}

			List<BreakerContactResistanceField> fields = m_oModel.CurrentSessionBreaker.ContactResistanceTest.CRFields;
			int row = RFIRST;
			// connMap is indexed by field position, so it needs an entry for each field, each
			// holding at least two strings.
			var connMap = m_oModel.CurrentSessionBreaker.ContactResistanceConnections();
			foreach (BreakerContactResistanceField field in fields)
			{
				// Fields map to rows in order from RFIRST, so field i lands on row RFIRST + i and
				// reads connMap[i]. For example, the third field goes to row 5 and uses
				// connMap[2], whose [0] entry is the vertical label and whose [1] entry is the
				// connection name.
				oGrid[row, CVERTICAL_LABEL].Text = connMap[row - RFIRST][0];
				oGrid[row, CCONN].Text = connMap[row - RFIRST][1];
				// Microohms shows two decimals, so 12.5 displays as 12.50.
				oGrid.SetDecimalBinding(row, CMICROOHMS,
					this, null, field, "MicroOhms", "0.00");
				switch (m_oModel.ApparatusType)
				{
					case EApparatus.eBCRT8:
						break;
					case EApparatus.eBCRT8A:
						break;
					case EApparatus.M4000:
					case EApparatus.M4100:
					case EApparatus.eM7100:
						// Only these instrument types get tester-rating cells; for every other
						// type the ratings columns stay empty.
						SetupTesterRatingCells(oGrid, row, CRATINGS, field);
						break;
					case EApparatus.eSFRXTDual:
						break;
				}

				// Row moves in step with the field order.
				row++;
			}
		}

		public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol,
			object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
		{
			// Any bound cell edit marks the model as changed, whatever the cell.
			NotifyModelChanged(false);
		}

		// Helpers //
		private void InitializeGrid()
		{
			gridMfg.BeginUpdate(); // Suspend drawing and calculations temporarily.
			// Hiding header row 0 and column 0 is why every row and column constant starts at 1.
			gridMfg.HideRows[0] = gridMfg.HideCols[0] = true;
			// Overrides the designer's false for the instrument grid only.
			gridMfg.ForceGridToExactSize = true;
			gridMfg.EndUpdate(false); // Turn drawing and calculation back on. Don't update scrolling now.

			gridTests.BeginUpdate(); // Suspend drawing and calculations temporarily.
			gridTests.HideRows[0] = gridTests.HideCols[0] = true;
			// Overrides the designer's false, and only for the tests grid.
			gridTests.UseNewLayoutApproach = true;
			// Rating columns are configured starting from the expert-system column.
			ConfigureRatingsColumns(gridTests, CEXPSYS, false);
			// Row 0 is hidden, so freezing two rows keeps the banner and header rows in view.
			gridTests.Rows.FrozenCount = 2;
			gridTests.EndUpdate(false); // Turn drawing and calculation back on. Don't update scrolling now.
		}

		private void InitializeGridLiterals()
		{
			// These localized strings replace the designer texts in the same cells.
			gridMfg[RIBANNER, CIBANR].Text = SR.Breaker_CR_TestInstrument;
			gridMfg[RIHDR, CIMFG].Text = SR.Breaker_CR_Mfg;
			gridMfg[RIHDR, CISERIALNUMBER].Text = SR.Breaker_CR_SerialNumber;
			gridMfg[RIHDR, CIAMPS].Text = SR.Breaker_CR_Amps;

			gridTests[RBANR, CBANR].Text = SR.Breaker_CR_Banner;

			// The header cell above the vertical labels at column 1 gets no text.
			gridTests[RHDR1, CCONN].Text = SR.Breaker_CR_Connections;
			gridTests[RHDR1, CMICROOHMS].Text = SR.EOhmUnits_MicroOhms;
			gridTests[RHDR1, CEXPSYS].Text = SR.Rtgs_Expert;
			gridTests[RHDR1, CRATINGS].Text = SR.Rtgs_User;
		}
		
		private void CommonInit(BoundGrid oGrid)
		{
			// Columns 4 to 7 hold the expert-system and tester-rating cells. Each rating header
			// spans two columns, so all four are hidden together for these instruments.
			HideColumns(oGrid, new int[] { 4, 5, 6, 7 });
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit dispose, not from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridRangeStyle styledGrid1_Range_0_0___3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle styledGrid1_Range_0_1___4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle styledGrid1_Range_0_2___5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle styledGrid1_Range_0_3___6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle styledGrid1_Range_0_0___1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle styledGrid1_Range_0_1___2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle styledGrid1_Range_1_0___3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle styledGrid1_Range_1_1___4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle styledGrid1_Range_1_2___5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle styledGrid1_Range_1_4___6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle styledGrid1_Range_1_6___7 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle styledGrid1_Range_2_0___8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle styledGrid1_Range_2_4___9 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle styledGrid1_Range_2_6___10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.gridMfg = new Obsaro.UI.Grid.BoundGrid();
            this.gridTests = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridMfg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTests)).BeginInit();
            this.SuspendLayout();
            // 
            // gridMfg
            // 
            this.gridMfg.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll)));
            this.gridMfg.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.IgnoreClick;
            this.gridMfg.ColCount = 3;
            this.gridMfg.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 168),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 169),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 84)});
            this.gridMfg.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 3)});
            this.gridMfg.DefaultColWidth = 100;
            this.gridMfg.DefaultRowHeight = 23;
            this.gridMfg.DropDownRowCount = -1;
            this.gridMfg.ForceGridToExactSize = false;
            this.gridMfg.ForceVerticalFitToParent = false;
            this.gridMfg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridMfg.HighlightFrozenLine = false;
            this.gridMfg.HMargin = 10;
            this.gridMfg.HorizontalThumbTrack = true;
            this.gridMfg.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridMfg.HScrollPixel = true;
            this.gridMfg.Location = new System.Drawing.Point(24, 95);
            this.gridMfg.MaxRows = -1;
            this.gridMfg.Name = "gridMfg";
            this.gridMfg.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridMfg.Properties.MarkColHeader = false;
            this.gridMfg.Properties.MarkRowHeader = false;
            styledGrid1_Range_0_0___3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            styledGrid1_Range_0_0___3.StyleInfo.BaseStyle = "ColumnHeader2";
            styledGrid1_Range_0_0___3.StyleInfo.Text = "$Instrument";
            styledGrid1_Range_0_1___4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            styledGrid1_Range_0_1___4.StyleInfo.BaseStyle = "ColumnHeader2";
            styledGrid1_Range_0_1___4.StyleInfo.Text = "$Manufacturer";
            styledGrid1_Range_0_2___5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            styledGrid1_Range_0_2___5.StyleInfo.BaseStyle = "ColumnHeader2";
            styledGrid1_Range_0_2___5.StyleInfo.Text = "$Serial Number";
            styledGrid1_Range_0_3___6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            styledGrid1_Range_0_3___6.StyleInfo.BaseStyle = "ColumnHeader2";
            styledGrid1_Range_0_3___6.StyleInfo.Text = "$Amps";
            this.gridMfg.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            styledGrid1_Range_0_0___3,
            styledGrid1_Range_0_1___4,
            styledGrid1_Range_0_2___5,
            styledGrid1_Range_0_3___6});
            this.gridMfg.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OnlyHeaders)));
            this.gridMfg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridMfg.RowCount = 3;
            this.gridMfg.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.gridMfg.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.gridMfg.Size = new System.Drawing.Size(463, 93);
            this.gridMfg.SizingParent = this;
            this.gridMfg.SmartSizeBox = false;
            this.gridMfg.TabIndex = 0;
            this.gridMfg.ThemesEnabled = true;
            this.gridMfg.UseNewLayoutApproach = false;
            this.gridMfg.UseRightToLeftCompatibleTextBox = true;
            this.gridMfg.VerticalThumbTrack = true;
            this.gridMfg.VMargin = 10;
            this.gridMfg.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridMfg.VScrollPixel = true;
            this.gridMfg.WatermarkString = null;
            this.gridMfg.WrapByColumns = false;
            // 
            // gridTests
            // 
            this.gridTests.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll)));
            this.gridTests.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.IgnoreClick;
            this.gridTests.ColCount = 7;
            this.gridTests.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 74),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 141),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 26),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 24)});
            this.gridTests.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 5, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 2, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 4, 2, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 7)});
            this.gridTests.DefaultColWidth = 100;
            this.gridTests.DefaultRowHeight = 23;
            this.gridTests.DropDownRowCount = -1;
            this.gridTests.ForceGridToExactSize = false;
            this.gridTests.ForceVerticalFitToParent = false;
            this.gridTests.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridTests.HighlightFrozenLine = false;
            this.gridTests.HMargin = 10;
            this.gridTests.HorizontalThumbTrack = true;
            this.gridTests.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTests.HScrollPixel = true;
            this.gridTests.Location = new System.Drawing.Point(24, 239);
            this.gridTests.MaxRows = -1;
            this.gridTests.Name = "gridTests";
            this.gridTests.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.gridTests.Properties.MarkColHeader = false;
            this.gridTests.Properties.MarkRowHeader = false;
            styledGrid1_Range_0_0___1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            styledGrid1_Range_0_0___1.StyleInfo.BaseStyle = "ColumnHeader2";
            styledGrid1_Range_0_0___1.StyleInfo.Text = "$Contact Resistance";
            styledGrid1_Range_0_1___2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            styledGrid1_Range_0_1___2.StyleInfo.BaseStyle = "Standard";
            styledGrid1_Range_0_1___2.StyleInfo.Text = "";
            styledGrid1_Range_1_0___3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            styledGrid1_Range_1_0___3.StyleInfo.BaseStyle = "ColumnHeader2";
            styledGrid1_Range_1_1___4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            styledGrid1_Range_1_1___4.StyleInfo.BaseStyle = "ColumnHeader2";
            styledGrid1_Range_1_1___4.StyleInfo.Text = "$Connection";
            styledGrid1_Range_1_2___5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            styledGrid1_Range_1_2___5.StyleInfo.BaseStyle = "ColumnHeader2";
            styledGrid1_Range_1_2___5.StyleInfo.Text = "$Microohms";
            styledGrid1_Range_1_4___6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            styledGrid1_Range_1_4___6.StyleInfo.BaseStyle = "ColumnHeader2";
            styledGrid1_Range_1_4___6.StyleInfo.Text = "$Expert System";
            styledGrid1_Range_1_6___7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
            styledGrid1_Range_1_6___7.StyleInfo.BaseStyle = "ColumnHeader2";
            styledGrid1_Range_1_6___7.StyleInfo.Text = "$Tester Rating";
            styledGrid1_Range_2_0___8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 5, 1);
            styledGrid1_Range_2_0___8.StyleInfo.BaseStyle = "ReadOnly";
            styledGrid1_Range_2_4___9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 5, 5);
            styledGrid1_Range_2_4___9.StyleInfo.BaseStyle = "Invisible";
            styledGrid1_Range_2_6___10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 5, 7);
            styledGrid1_Range_2_6___10.StyleInfo.BaseStyle = "Invisible";
            this.gridTests.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            styledGrid1_Range_0_0___1,
            styledGrid1_Range_0_1___2,
            styledGrid1_Range_1_0___3,
            styledGrid1_Range_1_1___4,
            styledGrid1_Range_1_2___5,
            styledGrid1_Range_1_4___6,
            styledGrid1_Range_1_6___7,
            styledGrid1_Range_2_0___8,
            styledGrid1_Range_2_4___9,
            styledGrid1_Range_2_6___10});
            this.gridTests.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OnlyHeaders)));
            this.gridTests.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridTests.RowCount = 5;
            this.gridTests.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 47)});
            this.gridTests.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.gridTests.Size = new System.Drawing.Size(603, 197);
            this.gridTests.SizingParent = this;
            this.gridTests.SmartSizeBox = false;
            this.gridTests.TabIndex = 2;
            this.gridTests.ThemesEnabled = true;
            this.gridTests.UseNewLayoutApproach = false;
            this.gridTests.UseRightToLeftCompatibleTextBox = true;
            this.gridTests.VerticalThumbTrack = true;
            this.gridTests.VMargin = 10;
            this.gridTests.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.gridTests.VScrollPixel = true;
            this.gridTests.WatermarkString = null;
            this.gridTests.WrapByColumns = false;
            // 
            // BreakerContactResistancePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridTests);
            this.Controls.Add(this.gridMfg);
            this.Name = "BreakerContactResistancePanel";
            this.Size = new System.Drawing.Size(977, 497);
            this.Controls.SetChildIndex(this.gridMfg, 0);
            this.Controls.SetChildIndex(this.gridTests, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridMfg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTests)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
