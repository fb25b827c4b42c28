/*
 * Shows a breaker's gas test as a grid with a banner, a header row and one row per gas field
 * holding its connection name, pressure, moisture and dew point. On load, the grid is set up and
 * given localized headers. On each resync, the rows are bound to the current session breaker's gas
 * fields, and any edit in a bound cell is reported as a model change.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Obsaro.UI.Grid;
using Obsaro.Infrastructure;
using Obsaro.Preferences;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
	public class BreakerGasTestsPanel : DtaInnerTestRunPanelBase, ICellChangeListener
	{

		#region Private Data Members

		/// <summary>
		/// Row 1 is the banner, row 2 holds the headers and row 3 is the first data row. RPHASE1 to
		/// RPHASE3 name the same three data rows.
		/// </summary>
		protected const int RFIRST = 3;
		protected const int RBANR = 1;
		protected const int RHDR1 = 2;
		/// <summary>
		/// Banner and connection column share column 1; the banner cell is merged across columns 1
		/// to 4.
		/// </summary>
		protected const int CBANR = 1;
		protected const int CCONN = 1;
		/// <summary>
		/// Value columns 2 to 4 match the designer's ColCount of 4.
		/// </summary>
		protected const int CPRESSURE = 2;
        protected const int CMOISTURE = 3;
        protected const int CDEWPT = 4;
        protected const int RPHASE1 = 3;
        protected const int RPHASE2 = 4;
        protected const int RPHASE3 = 5;

        private System.ComponentModel.IContainer components;

		private BoundGrid grid1;

        private StringCollection Units = new StringCollection();

        #endregion

        #region Construction

        public BreakerGasTestsPanel() : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			this.Dock = DockStyle.Fill;	


		}


		#endregion

		#region Overrides

		/// <summary>
		/// Raises the OnLoad event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
            // Grid setup and header text come before the banners are expanded and the Run button
            // state is set, and all of it runs before base.OnLoad.
            InitializeGrid();
			InitializeGridLiterals();
			ExpandTableBanners(new StyledGrid[] { grid1 } );

			SetRunButtonEnabled(grid1);

			base.OnLoad(e);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);

			DoNewLayoutOneGrid(grid1);
		}	

		protected override void ResyncToModel()
		{
			// The model is fetched again on each resync so the grid binds to the current session
			// breaker.
			m_oModel = DtaDispatcher.Model;
			// The true argument keeps the current column widths when the grid is rebound.
			ResyncSingleGridToModel(grid1, true);
		}

		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{

			// Rows follow the list order of the gas fields, one row per field starting at RFIRST.
			List<BreakerGasField> fields = m_oModel.CurrentSessionBreaker.GasTest.GasFields;
			Dictionary<int, string[]> spaces = m_oModel.CurrentSessionBreaker.GasSpaceConnections();

			// The designer sets five rows, so data rows are 3 to 5, and their connection cells are
			// read-only.
			int row = RFIRST;

			foreach (BreakerGasField field in fields)
			{

				// Connections are keyed by zero-based field index, so the first data row (3) reads
				// key 0. A missing key throws KeyNotFoundException. Only the first string of each
				// entry is shown.
				oGrid[row, CCONN].Text = spaces[row - RFIRST][0];
				// The format 0.00 shows two decimals, so a pressure of 12.5 appears as 12.50;
				// moisture uses the same format.
				oGrid.SetDecimalBinding(row, CPRESSURE, this, null, field, "Pressure", "0.00");
                oGrid.SetDecimalBinding(row, CMOISTURE, this, null, field, "Moisture", "0.00");
				// Dew point is stored in Celsius and shown in the user's preferred temperature
				// unit.
				oGrid.SetTemperatureBinding(row, CDEWPT, this, null, field, "DewPoint", EDisplayUnitsTemperature.Celsius, Dta.SessionPreferences.UnitsTemperature, GetTemperatureFormat());

				row++;
			}
		}


		#endregion

		#region Events

		/// <summary>
		/// implementing  ICellChangeListener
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
            // Every bound cell edit sends the same notification; the row, column and values are
            // not examined.
            NotifyModelChanged(false);
		}

		#endregion

		#region Intialization

        void InitializeGrid()
        {

			grid1.BeginUpdate();

			// Row 0 and column 0 are the grid's own headers and stay hidden.
			grid1.HideRows[0] = grid1.HideCols[0] = true;

			// This overrides the designer's false value.
			grid1.UseNewLayoutApproach = true;

			// EndUpdate closes the batch opened by BeginUpdate above, so both changes are applied
			// together.
			grid1.EndUpdate(false);
		}


		void InitializeGridLiterals()
		{

			// Localized strings replace the designer's placeholder header text.
			grid1[RBANR, CBANR].Text = SR.Breaker_GasTest_Banner;
			grid1[RHDR1, CCONN].Text = SR.Breaker_GasTest_Connection;
			grid1[RHDR1, CPRESSURE].Text = SR.Breaker_GasTest_Pressure;
            grid1[RHDR1, CMOISTURE].Text = SR.Breaker_GasTest_Moisture;
            grid1[RHDR1, CDEWPT].Text = SR.Breaker_GasTest_DewPoint;
		}

		#endregion

		#region IDispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Designer Stuff
		/// <summary>
		/// Column 1 has no ColWidthEntries entry, so it takes the DefaultColWidth of 100. Row 2 is
		/// set to 44 pixels high for the header texts.
		/// </summary>
		private void InitializeComponent()
		{
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle5 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCellButtonCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.BeepOnce;
            this.grid1.ColCount = 4;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 113),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 117),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 87)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 4)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DropDownRowCount = -1;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(38, 136);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle1.StyleInfo.Text = "$Gas Test";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle2.StyleInfo.Text = "$Connection";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle3.StyleInfo.Text = "$Pressure/psi";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.StyleInfo.Text = "$Moisture/ppm";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.Text = "$Dew Point";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 5, 1);
            gridRangeStyle6.StyleInfo.BaseStyle = "ReadOnly";
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle3,
            gridRangeStyle4,
            gridRangeStyle5,
            gridRangeStyle6});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllRows;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 5;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 44)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.RangesOnly;
            this.grid1.Size = new System.Drawing.Size(518, 192);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 0;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // BreakerGasTestsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Name = "BreakerGasTestsPanel";
            this.Size = new System.Drawing.Size(666, 366);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
