/*
 * Shows one exciter's nameplate data in a single editable grid. The constructor builds the grid
 * from the designer layout. OnLoad hides the header row and column and the banner row, replaces
 * the designer's "$" placeholder labels with localized text, and widens the banner. ResyncToModel
 * takes the current model from DtaDispatcher, and ResyncGridToModel then binds each value cell to
 * an Exciter property. Edits come back through CellChanged, which only reports that the model
 * changed.
 */
using System.Windows.Forms;
using Obsaro.UI.Grid;
using Obsaro.SFRA6DataModel;
using BelreLio;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// This class shows the general data for a RMExciter
	/// </summary>
	public class RMExciter : DtaLeafPanelBase, ICellChangeListener
	{
		/// <summary>
		/// Row constants are shared by the left and right halves, so RMFG and RKW are both row 2.
		/// Labels sit in columns 1 and 4 and values in columns 2 and 5; column 3 is the invisible
		/// spacer.
		/// </summary>
		protected const int RBANR = 1;
		protected const int RMFG = 2;
		protected const int RKW = 2;
		protected const int RSERIALNUM = 3;
		protected const int RDRAWING = 3;
		protected const int RDESIGN = 4;
		protected const int RSPEED = 4;
		protected const int RVOLTS = 5;
		protected const int RTYPE = 5;
		/// <summary>
		/// Row 6 has no right-hand field, so the designer styles cells (6,4) to (6,5) as Invisible.
		/// </summary>
		protected const int RAMPS = 6;
		protected const int CBANR = 1;
		protected const int CMFG = 2;
		protected const int CKW = 5;
		protected const int CSERIALNUM = 2;
		protected const int CDRAWING = 5;
		protected const int CDESIGN = 2;
		protected const int CSPEED = 5;
		protected const int CVOLTS = 2;
		protected const int CTYPE = 5;
		protected const int CAMPS = 2;
		protected const int CMFGLBL = 1;
		protected const int CKWLBL = 4;
		protected const int CSERIALNUMLBL = 1;
		protected const int CDRAWINGLBL = 4;
		protected const int CDESIGNLBL = 1;
		protected const int CSPEEDLBL = 4;
		protected const int CVOLTSLBL = 1;
		protected const int CTYPELBL = 4;
		protected const int CAMPSLBL = 1;

		/// <summary>
		/// InitializeComponent never assigns this field, so it stays null unless set elsewhere;
		/// Dispose checks for that.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private BoundGrid grid1;

		#region --------------------------------- INITIALIZE ----------------------------------
		//	Constructor.
		public RMExciter()
		{
			InitializeComponent();
			// Fills the parent area, so layout is driven by the host's size.
			Dock = DockStyle.Fill;
		}

		#endregion


		#region --------------------overrides------------------

		protected override void OnLoad( System.EventArgs e )
		{
			//  Initialize
			InitializeGrid();
			// Runs after InitializeGrid but before the banner is expanded, so every label is set
			// before the layout is sized.
			InitializeGridLiterals();

			//  Show the entire grid prettily by expanding the table banner to
			//  cover any extra columns at the right-hand side.
			ExpandTableBanners( new StyledGrid[]{ grid1 } );
			// base.OnLoad raises the Load event, so handlers see a grid that is already
			// configured.
			base.OnLoad( e );
		}

		//	Inherited from UserControl. A control has been added or removed to our client area,
		//	or the grid may have resized. We need to do a new layout.
		protected override void OnLayout( LayoutEventArgs e )
		{
			base.OnLayout(e);
			// The base layout runs first, then the grid is placed in the area that results.
			DoNewLayoutSingleSimpleGrid(grid1);
		}

		//  Resync pixel widths/heights of our grid(s)
		protected override void ResyncToModel()
		{
			//	Rebind to our new model
			m_oModel=DtaDispatcher.Model;
			// ResyncGridToModel reads m_oModel.Nameplate, so the model must be assigned before
			// this call; true keeps the current column widths.
			ResyncSingleGridToModel(grid1,true);
		}

		//  Do resync work. Called by funnel above.
		protected override void ResyncGridToModel(BoundGrid oGrid,bool bPreserveColumnWidths)
		{
			// The cast throws InvalidCastException if the model's nameplate is not an RMNameplate.
			Exciter oExciter=((RMNameplate)m_oModel.Nameplate).Exciter;

			//  Fill in grid data and bindings
			oGrid.SetTextBinding(RMFG,CMFG,this,null,oExciter,"Mfr",false);	// col 2
			oGrid.SetTextBinding(RSERIALNUM,CSERIALNUM,this,null,oExciter,"SerialNumber",false);	// col 2
			// The designer also marks cells (4,2) and (5,5) as ComboBox, the same cells as CDESIGN
			// and CTYPE.
			oGrid.SetBaseStyle(RDESIGN,CDESIGN,EGridBaseStyle.ComboBox);
			oGrid.SetEnumBinding(RDESIGN,CDESIGN,this,null,oExciter,"Design", Dta7DataModelLib.Localizer,typeof(RMExciter_Design));
			// Read as a .NET numeric format, "0.0" shows one decimal place, so 230.46 appears as
			// 230.5.
			oGrid.SetDecimalBinding(RVOLTS,CVOLTS,this,null,oExciter,"OutVolts", "0.0");
			oGrid.SetDecimalBinding(RAMPS,CAMPS,this,null,oExciter,"OutAmps", "0.0");
			oGrid.SetDecimalBinding(RKW,CKW,this,null,oExciter,"Kw", "0.0");
			oGrid.SetTextBinding(RDRAWING,CDRAWING,this,null,oExciter,"DrawingNum",false);	// col 5
			oGrid.SetDecimalBinding(RSPEED,CSPEED,this,null,oExciter,"RPMs", "0.0");
			oGrid.SetBaseStyle(RTYPE,CTYPE,EGridBaseStyle.ComboBox);
			oGrid.SetEnumBinding(RTYPE,CTYPE,this,null,oExciter,"Type", Dta7DataModelLib.Localizer,typeof(RMExciter_Type));
		}

		#endregion

		#region -------------------- ICellChangeListener implementation ---------------------------

		//  We have an editable grid. A cell change has occurred on this grid.
		//  We just notify view manager that we've changed. The UI will remain
		//  the same.
		public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag,
				object oNewValue, object oOldValue)
		{
			// Every change sends the same notification, whichever cell changed and even if the new
			// value equals the old one; the arguments are not used.
			NotifyModelChanged(false);
		}

		#endregion

		#region --------------------------------- MISCELLANIA ---------------------------------
		/// <summary>
		///		Initializes the grid. Called from OnLoad
		/// </summary>
		private void InitializeGrid()
		{
			// BeginUpdate and EndUpdate wrap the changes so they are applied together.
			grid1.BeginUpdate();
			// Row 0 and column 0 are the grid's own header row and column.
			grid1.HideRows[0] = grid1.HideCols[0] = true;
			// Hiding the banner row means its "$Exciter" text is never shown, even though
			// ExpandTableBanners still spans it.
			grid1.HideRows[RBANR] = true;
			grid1.UseNewLayoutApproach = true;
			grid1.EndUpdate(false);
		}

		/// <summary>
		///		Initializes the literals in the grid (the ones that are not text boxes)
		/// </summary>
		private void InitializeGridLiterals()
		{
			// Each label cell is addressed as the row of its value plus the label column (1 or 4),
			// matching the designer's RowHeader3 cells.
			grid1[RMFG,CMFGLBL].Text=LocalizedStrings.SR.App_Nameplate_Manufacturer;
			grid1[RSERIALNUM,CSERIALNUMLBL].Text=LocalizedStrings.SR.App_Nameplate_SerialNumber;
			grid1[RDESIGN,CDESIGNLBL].Text=LocalizedStrings.SR.RMMotor_Design;
			grid1[RVOLTS,CVOLTSLBL].Text=LocalizedStrings.SR.RMNameplate_volts;
			grid1[RAMPS,CAMPSLBL].Text=LocalizedStrings.SR.RMNameplate_amps;
			grid1[RKW,CKWLBL].Text=LocalizedStrings.SR.RMNameplate_KW;
			grid1[RDRAWING,CDRAWINGLBL].Text=LocalizedStrings.SR.RMExciter_Drawing;
			grid1[RSPEED,CSPEEDLBL].Text=LocalizedStrings.SR.RMNameplate_speedrpm;
			grid1[RTYPE,CTYPELBL].Text=LocalizedStrings.SR.RMNameplate_type;
		}

		/// <summary>
		///		Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Runs whether or not disposing is true, so the base class always releases its own
			// resources.
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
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
			this.grid1 = new Obsaro.UI.Grid.BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// grid1
			// 
			this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
			this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectCell;
			this.grid1.ColCount = 5;
			this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 131),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 144),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 116),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 133)});
			this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 5)});
			this.grid1.DefaultColWidth = 100;
			this.grid1.DefaultRowHeight = 23;
			this.grid1.ForceGridToExactSize = false;
			this.grid1.ForceVerticalFitToParent = false;
			this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grid1.HighlightFrozenLine = false;
			this.grid1.HMargin = 10;
			this.grid1.HorizontalThumbTrack = true;
			this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.grid1.HScrollPixel = true;
			this.grid1.Location = new System.Drawing.Point(31, 39);
			this.grid1.MaxRows = -1;
			this.grid1.Name = "grid1";
			this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(3);
			gridRangeStyle1.StyleInfo.BaseStyle="Invisible";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
			gridRangeStyle2.StyleInfo.Text = "$Exciter";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle3.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle3.StyleInfo.Text = "$Manufacturer";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
			gridRangeStyle4.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle4.StyleInfo.Text = "$kW";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
			gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle5.StyleInfo.Text = "$Serial Number";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
			gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle6.StyleInfo.Text = "$Drawing";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
			gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle7.StyleInfo.Text = "$Design";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
			gridRangeStyle8.StyleInfo.CellType = "ComboBox";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
			gridRangeStyle9.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle9.StyleInfo.Text = "$Speed/rpm";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
			gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle10.StyleInfo.Text = "$Volts";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 4);
			gridRangeStyle11.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle11.StyleInfo.Text = "$Type";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
			gridRangeStyle12.StyleInfo.CellType = "ComboBox";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
			gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle13.StyleInfo.Text = "$Amps";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 4, 6, 5);
			gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
			this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle14});
			this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(70));
			this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grid1.RowCount = 6;
			this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValue;
			this.grid1.Size = new System.Drawing.Size(657, 192);
			this.grid1.SizingParent = this;
			this.grid1.SmartSizeBox = false;
			this.grid1.TabIndex = 0;
			this.grid1.ThemesEnabled = true;
			this.grid1.UseRightToLeftCompatibleTextBox = true;
			this.grid1.VerticalThumbTrack = true;
			this.grid1.VMargin = 10;
			this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.grid1.VScrollPixel = true;
			this.grid1.WatermarkString = null;
			this.grid1.WrapByColumns = false;
			// 
			// RMExciter
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grid1);
			this.Name = "RMExciter";
			this.Size = new System.Drawing.Size(852, 612);
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion		
		#endregion

	}
}
