/*
 * Shows and edits a transformer's physical layout in one bound grid: a ring of sixteen cells
 * framed by A, B, C and D headers, with location, core type and alternate fields beside it. On
 * load the grid hides its unused first row and column and the banner row, then gets localized
 * header text. When ResyncToModel runs, it takes the model and the current session's layout and
 * binds cells to the layout's properties. Each edit in a bound cell reaches CellChanged, which
 * flags the model as changed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using Syncfusion.Windows.Forms.Grid;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.UI.Grid;
using BelreLio;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Implements ICellChangeListener because every binding below passes this panel as its
	/// listener.
	/// </summary>
	public class PhysicalLayout : DtaLeafPanelBase, ICellChangeListener
	{
		#region Constants

		// Grid rows

		/// Row for the banner.
		protected const int BANR = 1;

		/// Row for the transformer diagram column headers.
		protected const int RHD1 = 2;

		/// Row for the D winding header.
		protected const int DHDR = 9;

		/// Row for the transformer diagram row headers.
		protected const int RLTC = 2, RDETC = 3, REXL = 5, RCOR = 6, RALT = 7;

		/// Row for the layout diagram
		protected const int R2 = 2, R3 = 3, R4 = 4, R5 = 5, R6 = 6, R7 = 7, R8 = 8;

		// Grid columns

		/// Column for the banner.
		protected const int CBNR = 1;

		/// Columns for the transformer diagram column headers.
		protected const int ACOL = 1, BCOL = 2, CCOL = 6, DCOL = 2;

		/// Column for the transformer diagram row headers.
		protected const int CDHD = 8, CDAT = 9;

		/// Column for the layout diagram
		protected const int C2 = 2, C3 = 3, C4 = 4, C5 = 5;

		#endregion

		private IContainer components = null;
		private BoundGrid grid1;

		#region Constructor, Destructor

		public PhysicalLayout()
		{
			InitializeComponent();
			// Fills the parent; OnLayout then sizes the grid inside it.
			Dock = DockStyle.Fill;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Screen Events

		protected override void OnLoad(EventArgs e)
		{
			// Rows are hidden before the header text is written, and banners are expanded after
			// both.
			InitializeGrid();
			InitializeGridLiterals();
			ExpandTableBanners(new StyledGrid[] { grid1 });
			base.OnLoad(e);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			DoNewLayoutSingleSimpleGrid(grid1);
		}
		#endregion

		#region ResyncGridToModel

		/// <summary>
		/// Bind the grid controls to the data model.
		/// </summary>
		protected override void ResyncToModel()
		{
			// Cached here because ResyncGridToModel reads the layout through m_oModel.
			m_oModel = DtaDispatcher.Model;

			ResyncSingleGridToModel(grid1, true);
		}

		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			DtaSession oSession = DtaDispatcher.Model.CurrentDtaSession;
			TransformerLayout oLayout = m_oModel.GetPhysicalLayout(oSession);

			oGrid.SetBaseStyle(EGridBaseStyle.DateTime, GridRangeInfo.Cells(RCOR, CDAT, RCOR, CDAT));
			oGrid.SetBaseStyle(EGridBaseStyle.DateTime, GridRangeInfo.Cells(RALT, CDAT, RALT, CDAT));

			// LTC and DETC Location
			oGrid.SetTextBinding(RLTC, CDAT, this, null, oLayout, "LtcPos", false);
			// Rows 2 and 3 of data column 9 sit next to their labels in column 8.
			oGrid.SetTextBinding(RDETC, CDAT, this, null, oLayout, "DetcPos", false);

			oGrid.SetEnumBinding(RCOR, CDAT, this, null, oLayout, "ETCore", Dta7DataModelLib.Localizer, typeof(ECoreType));
			// Writes the layout's current enum value into the combo cell right after binding it.
			oGrid.SetCellValue(RCOR, CDAT, oLayout.ETCore);
			oGrid.SetEnumBinding(RALT, CDAT, this, null, oLayout, "ETAlt", Dta7DataModelLib.Localizer, typeof(EYesNo));
			oGrid.SetCellValue(RALT, CDAT, oLayout.ETAlt);

			BindLayoutDiagram(oGrid, oLayout);
		}

		public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
		{
			// Every change, whatever the cell or value, only raises the same change notice.
			NotifyModelChanged(false);
		}

		private void BindLayoutDiagram(BoundGrid oGrid, TransformerLayout oLayout)
		{
			// The sixteen cells run left to right, top to bottom around the ring: row 3 across
			// columns 2 to 5, then columns 2 and 5 for rows 4 to 7, then row 8 across. For
			// example, Ltc6 is (4,5) and Ltc13 is (8,2). The inner block is styled Invisible.
			oGrid.SetTextBinding(R3, C2, this, null, oLayout, "Ltc1", false);
			oGrid.SetTextBinding(R3, C3, this, null, oLayout, "Ltc2", false);
			oGrid.SetTextBinding(R3, C4, this, null, oLayout, "Ltc3", false);
			oGrid.SetTextBinding(R3, C5, this, null, oLayout, "Ltc4", false);
			oGrid.SetTextBinding(R4, C2, this, null, oLayout, "Ltc5", false);
			oGrid.SetTextBinding(R4, C5, this, null, oLayout, "Ltc6", false);
			oGrid.SetTextBinding(R5, C2, this, null, oLayout, "Ltc7", false);
			oGrid.SetTextBinding(R5, C5, this, null, oLayout, "Ltc8", false);
			oGrid.SetTextBinding(R6, C2, this, null, oLayout, "Ltc9", false);
			oGrid.SetTextBinding(R6, C5, this, null, oLayout, "Ltc10", false);
			oGrid.SetTextBinding(R7, C2, this, null, oLayout, "Ltc11", false);
			oGrid.SetTextBinding(R7, C5, this, null, oLayout, "Ltc12", false);
			oGrid.SetTextBinding(R8, C2, this, null, oLayout, "Ltc13", false);
			oGrid.SetTextBinding(R8, C3, this, null, oLayout, "Ltc14", false);
			oGrid.SetTextBinding(R8, C4, this, null, oLayout, "Ltc15", false);
			oGrid.SetTextBinding(R8, C5, this, null, oLayout, "Ltc16", false);
		}

		#endregion

		#region Methods

		private void InitializeGrid()
		{
			this.grid1.BeginUpdate();

			// Hide unused row and column so we have zero based cell addressing
			this.grid1.HideRows[0] = this.grid1.HideCols[0] = true;
			this.grid1.HideRows[PhysicalLayout.BANR] = true; //Top Banner

			grid1.UseNewLayoutApproach = true;
			grid1.EndUpdate(false);
		}

		private void InitializeGridLiterals()
		{
			// Replaces the "$"-prefixed placeholder text set in InitializeComponent.
			grid1[PhysicalLayout.RHD1, PhysicalLayout.ACOL].Text = SR.AppLayout_A;
			grid1[PhysicalLayout.RHD1, PhysicalLayout.BCOL].Text = SR.AppLayout_B;
			grid1[PhysicalLayout.RHD1, PhysicalLayout.CCOL].Text = SR.AppLayout_C;
			// The D header spans columns 2 to 5 of row 9 through a covered range.
			grid1[PhysicalLayout.DHDR, PhysicalLayout.DCOL].Text = SR.AppLayout_D;
			grid1[PhysicalLayout.RLTC, PhysicalLayout.CDHD].Text = SR.AppLayout_LTCLoc;
			grid1[PhysicalLayout.RDETC, PhysicalLayout.CDHD].Text = SR.AppLayout_DETCLoc;
			grid1[PhysicalLayout.REXL, PhysicalLayout.CDHD].Text = SR.AppLayout_Excitation;
			grid1[PhysicalLayout.RCOR, PhysicalLayout.CDHD].Text = SR.AppLayout_Core;
			grid1[PhysicalLayout.RALT, PhysicalLayout.CDHD].Text = SR.AppLayout_Alternate;
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// The nine-by-nine grid uses covered ranges to merge cells. Column 1 for rows 2 to 9 is
		/// the A header and column 6 is the C header. Row 2 from column 2 to 5 is B, and row 9
		/// across the same columns is D.
		/// </summary>
		private void InitializeComponent()
		{
			GridRangeStyle gridRangeStyle1 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle2 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle3 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle4 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle5 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle6 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle7 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle8 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle9 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle10 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle11 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle12 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle13 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle14 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle15 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle16 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle17 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle18 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle19 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle20 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle21 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle22 = new GridRangeStyle();
			this.grid1 = new BoundGrid();
			((ISupportInitialize)(this.grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// grid1
			// 
			this.grid1.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.PreventCurrentCellChange;
			this.grid1.ColCount = 9;
			this.grid1.ColWidthEntries.AddRange(new GridColWidth[] {
				new GridColWidth(0, 35),
				new GridColWidth(1, 35),
				new GridColWidth(2, 35),
				new GridColWidth(3, 35),
				new GridColWidth(4, 35),
				new GridColWidth(5, 35),
				new GridColWidth(6, 35),
				new GridColWidth(7, 5),
				new GridColWidth(8, 136),
				new GridColWidth(9, 99)});
			this.grid1.CoveredRanges.AddRange(new GridRangeInfo[] {
				GridRangeInfo.Cells(2, 2, 2, 5),
				GridRangeInfo.Cells(9, 2, 9, 5),
				GridRangeInfo.Cells(2, 1, 9, 1),
				GridRangeInfo.Cells(2, 6, 9, 6),
				GridRangeInfo.Cells(2, 7, 9, 7),
				GridRangeInfo.Cells(5, 8, 5, 9),
				GridRangeInfo.Cells(1, 1, 1, 9)});
			this.grid1.DefaultColWidth = 100;
			this.grid1.DefaultRowHeight = 23;
			this.grid1.ForceGridToExactSize = false;
			this.grid1.ForceVerticalFitToParent = false;
			this.grid1.ForeColor = SystemColors.ControlText;
			this.grid1.HighlightFrozenLine = false;
			this.grid1.HMargin = 10;
			this.grid1.HorizontalThumbTrack = true;
			this.grid1.HScrollPixel = true;
			this.grid1.Location = new Point(4, 4);
			this.grid1.Margin = new Padding(4);
			this.grid1.MaxRows = -1;
			this.grid1.Name = "grid1";
			gridRangeStyle1.Range = GridRangeInfo.Cell(1, 1);
			gridRangeStyle1.StyleInfo.BaseStyle = "TableBanner";
			gridRangeStyle1.StyleInfo.Text = "$Physical Layout";
			gridRangeStyle2.Range = GridRangeInfo.Cell(2, 1);
			gridRangeStyle2.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle2.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle2.StyleInfo.Text = "$A";
			gridRangeStyle3.Range = GridRangeInfo.Cell(2, 2);
			gridRangeStyle3.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle3.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle3.StyleInfo.Text = "$B";
			gridRangeStyle4.Range = GridRangeInfo.Cell(2, 6);
			gridRangeStyle4.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle4.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle4.StyleInfo.Text = "$C";
			gridRangeStyle5.Range = GridRangeInfo.Cell(2, 7);
			gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle6.Range = GridRangeInfo.Cell(2, 8);
			gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle6.StyleInfo.Text = "$LTC Location";
			gridRangeStyle7.Range = GridRangeInfo.Cell(3, 8);
			gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle7.StyleInfo.Text = "$DETC Location";
			gridRangeStyle8.Range = GridRangeInfo.Cells(4, 3, 7, 4);
			gridRangeStyle8.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle9.Range = GridRangeInfo.Cell(4, 8);
			gridRangeStyle9.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle9.StyleInfo.Text = "";
			gridRangeStyle10.Range = GridRangeInfo.Cell(4, 9);
			gridRangeStyle10.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle11.Range = GridRangeInfo.Cell(5, 8);
			gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle11.StyleInfo.Text = "$Excitation Layout";
			gridRangeStyle12.Range = GridRangeInfo.Cell(5, 9);
			gridRangeStyle12.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle13.Range = GridRangeInfo.Cell(6, 8);
			gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle13.StyleInfo.Text = "$Core Type";
			gridRangeStyle14.Range = GridRangeInfo.Cell(6, 9);
			gridRangeStyle14.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle14.StyleInfo.CellType = "ComboBox";
			gridRangeStyle15.Range = GridRangeInfo.Cell(7, 8);
			gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle15.StyleInfo.Text = "$Alternate";
			gridRangeStyle16.Range = GridRangeInfo.Cell(7, 9);
			gridRangeStyle16.StyleInfo.CellType = "ComboBox";
			gridRangeStyle17.Range = GridRangeInfo.Cells(8, 8, 9, 8);
			gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle17.StyleInfo.Text = "";
			gridRangeStyle18.Range = GridRangeInfo.Cell(8, 9);
			gridRangeStyle18.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle18.StyleInfo.CellType = "TextBox";
			gridRangeStyle18.StyleInfo.CellValueType = typeof(string);
			gridRangeStyle18.StyleInfo.DataSource = null;
			gridRangeStyle19.Range = GridRangeInfo.Cell(9, 1);
			gridRangeStyle19.StyleInfo.BaseStyle = "";
			gridRangeStyle20.Range = GridRangeInfo.Cell(9, 2);
			gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader2";
			gridRangeStyle20.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
			gridRangeStyle20.StyleInfo.Text = "$D";
			gridRangeStyle21.Range = GridRangeInfo.Cell(9, 6);
			gridRangeStyle21.StyleInfo.BaseStyle = "";
			gridRangeStyle22.Range = GridRangeInfo.Cell(9, 9);
			gridRangeStyle22.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle22.StyleInfo.CellType = "TextBox";
			this.grid1.RangeStyles.AddRange(new GridRangeStyle[] {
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
				gridRangeStyle22});
			this.grid1.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.IgnoreHeaders;
			this.grid1.RightToLeft = RightToLeft.No;
			this.grid1.RowCount = 9;
			this.grid1.RowHeightEntries.AddRange(new GridRowHeight[] {
				new GridRowHeight(0, 21)});
			this.grid1.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.grid1.Size = new Size(545, 240);
			this.grid1.SizingParent = this;
			this.grid1.SmartSizeBox = false;
			this.grid1.TabIndex = 6;
			this.grid1.ThemesEnabled = true;
			this.grid1.UseRightToLeftCompatibleTextBox = true;
			this.grid1.VerticalThumbTrack = true;
			this.grid1.VMargin = 10;
			this.grid1.VScrollPixel = true;
			this.grid1.WrapByColumns = false;
			// 
			// PhysicalLayout
			// 
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.grid1);
			this.Margin = new Padding(4);
			this.Name = "PhysicalLayout";
			this.Size = new Size(1072, 613);
			((ISupportInitialize)(this.grid1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
