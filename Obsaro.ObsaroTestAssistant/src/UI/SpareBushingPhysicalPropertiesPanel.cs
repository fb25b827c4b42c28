/*
 * Shows the spare bushing's physical dimensions as an editable form in one bound grid, with up to
 * two label and value pairs on each row. On load the grid's header row, header column and banner
 * row are hidden, and the designer's placeholder labels are replaced with localized strings.
 * Resync takes the current model from the dispatcher and binds seventeen properties of the
 * nameplate's bushing dimensions to their cells. Edits come back through CellChanged, which marks
 * the model as changed. The row and column constants are shared by the binding and labelling code,
 * so each pair must match the merged cells set up in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.Services.Protocols;
using System.Windows.Forms;

using log4net;

using Obsaro;
using ObsaroUI = Obsaro.UI;

using DataModel = Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.UI;

using LocalizedStrings = Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// Edits the spare bushing nameplate's dimensions in a single grid bound to the model, and
	/// reports each cell change back to the model.
	/// </summary>
	public class SpareBushingPhysicalPropertiesPanel : DtaLeafPanelBase, ObsaroUI.Grid.ICellChangeListener
	{
		/// <summary>
		/// Paired rows: each row holds a left field (label in column 1, value in column 2) and a
		/// right field (label in column 5, value in column 6), so two fields share one row number.
		/// Row 11 has only a left field.
		/// </summary>
		protected const int RBANNER = 1;
		protected const int RHEADER  = 2;
		/// <summary>
		/// ROVERALLLENGTH and RTOTALWEIGHT both equal 3. With COVERALLLENGTH 2 and CTOTALWEIGHT 6,
		/// the two fields sit at cells (3,2) and (3,6) of the same row.
		/// </summary>
		protected const int ROVERALLLENGTH   = 3;
		protected const int RTOTALWEIGHT  = 3;
		protected const int RGROUNDSLEEVE  = 4;
		protected const int RCREEPDISTANCE = 4;
		protected const int RSLOTSIZE  = 5;
		protected const int RRECESSDEPTH = 5;
		protected const int RTUBEID  = 6;
		protected const int RGASKETINNER = 6;
		protected const int RFLANGETODRAW = 7;
		protected const int RGASKETOUTER = 7;
		protected const int RNUMFLANGEBOLTS = 8;
		protected const int RFLANGEBOLTSIZE = 8;
		protected const int RFLANGETOTOP = 9;
		protected const int RMAXDABOVEFLANGE = 9;
		protected const int RFLANGETOBOTTOM = 10;
		protected const int RMAXDBELOWFLANGE = 10;
		/// <summary>
		/// Row 11 is also the grid's RowCount, so it is the last row. The designer styles its right
		/// half, columns 5 to 7, as Invisible.
		/// </summary>
		protected const int RFLANGEDIAMETER = 11;
	
		/// <summary>
		/// Only CLABELS1 and CLABELS3 label fields below. Column 4, between the two halves, is
		/// styled Invisible and is 5 pixels wide.
		/// </summary>
		protected const int CLABELS1  = 1;
		protected const int CLABELS2 = 3;
		protected const int CLABELS3  = 5;
		protected const int CLABELS4 = 7;
		protected const int COVERALLLENGTH = 2;
		protected const int CTOTALWEIGHT   = 6;
		protected const int CGROUNDSLEEVE = 2;
		protected const int CCREEPDISTANCE = 6;
		protected const int CSLOTSIZE = 2;
		protected const int CSLOTSIZEUNITS = 3;
		protected const int CRECESSDEPTH = 6;
		protected const int CTUBEID = 2;
		protected const int CGASKETINNER = 6;
		protected const int CFLANGETODRAW = 2;
		protected const int CGASKETOUTER = 6;
		protected const int CNUMFLANGEBOLTS= 2;
		protected const int CFLANGEBOLTSIZE = 6;
		protected const int CFLANGETOTOP = 2;
		protected const int CMAXDABOVEFLANGE = 6;
		protected const int CFLANGETOBOTTOM = 2;
		protected const int CMAXDBELOWFLANGE = 6;
		protected const int CFLANGEDIAMETER = 2;
	
	#region Constructors
	
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created in InitializeComponent, so the constructor must run that before any other member
		/// touches the grid.
		/// </summary>
		private Obsaro.UI.Grid.BoundGrid grid1;

		public SpareBushingPhysicalPropertiesPanel()
		{
			InitializeComponent();
			// The designer sets fixed sizes, and this makes the panel fill its parent. OnLayout
			// then fits the grid to the result.
			Dock = DockStyle.Fill;
		}
	
	#endregion Constructors

	#region Event Handlers

		/// <summary>
		/// The grid is set up, relabelled and its banner expanded before base.OnLoad runs.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{

			InitializeGrid();
			InitializeGridLiterals();
			ExpandTableBanners(new ObsaroUI.Grid.StyledGrid[]{grid1});
			
			// The grid is configured before this call, so whatever the base load does already
			// works on a prepared grid.
			base.OnLoad (e);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			// The base layout runs first, then the grid is sized to the panel.
			base.OnLayout (e);
			DoNewLayoutSingleSimpleGrid(grid1);
		}

	#endregion Event Handlers

	#region Grid Resync

		protected override void ResyncToModel()
		{
			// The model is refreshed first because ResyncGridToModel reads the nameplate from
			// m_oModel.
			m_oModel = DtaDispatcher.Model;
			ResyncSingleGridToModel(grid1, true);
		}

		/// <summary>
		/// Inside this method, grid1 is the parameter, which hides the field of the same name. All
		/// bindings go to whichever grid the caller passes.
		/// </summary>
		protected override void ResyncGridToModel(ObsaroUI.Grid.BoundGrid grid1, bool bPreserveColumnWidths)
		{
			DataModel.DtaSession oSession = m_oModel.CurrentDtaSession;

			// Throws InvalidCastException unless the model's nameplate is a SpareBushingNameplate.
			DataModel.SpareBushingDimensions oDimensions = ((DataModel.SpareBushingNameplate)m_oModel.Nameplate).BushingDimensions;

			// Each binding targets a row and column pair from the constants. For example,
			// RGASKETINNER 6 and CGASKETINNER 6 give cell (6,6), which the designer merges across
			// columns 6 and 7. The panel itself is passed to every binding, and it implements
			// ICellChangeListener.
			grid1.SetDecimalBinding(RGASKETINNER, CGASKETINNER, this, null,   oDimensions, "GsktInnerSeatDiameter", "0.00");
			grid1.SetDecimalBinding(RGASKETOUTER, CGASKETOUTER, this, null,   oDimensions, "GsktOuterSeatDiameter", "0.00");
			grid1.SetDecimalBinding(RRECESSDEPTH, CRECESSDEPTH, this, null,   oDimensions, "RecessDepth", "0.00");
			grid1.SetDecimalBinding(RFLANGETODRAW, CFLANGETODRAW, this, null,   oDimensions, "FlgToDrawLeadPin", "0.00");
			grid1.SetDecimalBinding(ROVERALLLENGTH, COVERALLLENGTH, this, null,   oDimensions, "OverallLength", "0.00");
			grid1.SetDecimalBinding(RCREEPDISTANCE, CCREEPDISTANCE, this, null,   oDimensions, "CreepDistance", "0.00");
			grid1.SetDecimalBinding(RSLOTSIZE, CSLOTSIZE, this, null,   oDimensions, "SlotSize", "0.00");
			grid1.SetDecimalBinding(RTUBEID, CTUBEID, this, null,   oDimensions, "TubeId", "0.00");
			grid1.SetDecimalBinding(RTOTALWEIGHT, CTOTALWEIGHT, this, null,   oDimensions, "Weight", "0.00");
			grid1.SetDecimalBinding(RGROUNDSLEEVE, CGROUNDSLEEVE, this, null,   oDimensions, "EffGndSleeve", "0.00");
			grid1.SetDecimalBinding(RFLANGETOTOP, CFLANGETOTOP, this, null, oDimensions, "FlgToTop", "0.00");
			grid1.SetDecimalBinding(RFLANGETOBOTTOM, CFLANGETOBOTTOM, this, null, oDimensions, "FlgToBottom", "0.00");
			grid1.SetDecimalBinding(RMAXDABOVEFLANGE, CMAXDABOVEFLANGE, this, null, oDimensions, "MaxDiaAboveFlg", "0.00");
			grid1.SetDecimalBinding(RMAXDBELOWFLANGE, CMAXDBELOWFLANGE, this, null, oDimensions, "MaxDiaBelowFlg", "0.00");
			grid1.SetDecimalBinding(RFLANGEBOLTSIZE, CFLANGEBOLTSIZE, this, null, oDimensions, "FlgBoltsSize", "0.00");
			// The bolt count uses the format "0" so it displays as a whole number; the other
			// fields use "0.00", so 12.5 shows as "12.50".
			grid1.SetDecimalBinding(RNUMFLANGEBOLTS, CNUMFLANGEBOLTS, this, null, oDimensions, "FlgNumBolts", "0");
			// The flange circle diameter is the only field in row 11. Its value cell spans columns
			// 2 and 3.
			grid1.SetDecimalBinding(RFLANGEDIAMETER, CFLANGEDIAMETER, this, null, oDimensions, "FlgCircleDia", "0.00");
		}

		/// <summary>
		/// Flags the model on every edit from any bound cell, even when the new value equals the
		/// old one.
		/// </summary>
		public void CellChanged(ObsaroUI.Grid.BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
		{
			// The grid, position and values are ignored, so any bound cell's edit has the same
			// effect.
			NotifyModelChanged(false);
		}

	#endregion Grid Resync

	#region Grid Initialization

		private void InitializeGrid()
		{
			// The visibility and layout changes are bracketed by BeginUpdate and EndUpdate, so the
			// grid updates once rather than after each change.
			grid1.BeginUpdate();
			// Row 0 and column 0 are the grid's own header row and header column; hiding them with
			// the banner row leaves only the field rows visible.
			grid1.HideRows[0] = grid1.HideCols[0] = true;
			grid1.HideRows[RBANNER] = true;
			grid1.UseNewLayoutApproach = true;
			grid1.EndUpdate();
		}

		/// <summary>
		/// Replaces the designer's placeholder "$" texts with localized strings.
		/// </summary>
		private void InitializeGridLiterals()
		{
			// Cell (2,1) is merged across columns 1 to 7, so this header stretches over both
			// halves of the form.
			grid1[RHEADER, CLABELS1].Text = LocalizedStrings.SR.App_SBPhysProp_Physical;			

			grid1[ROVERALLLENGTH, CLABELS1].Text = LocalizedStrings.SR.App_SBPhysProp_OverallLength;
			// ROVERALLLENGTH and RTOTALWEIGHT are both row 3, so this line labels the total weight
			// field.
			grid1[ROVERALLLENGTH, CLABELS3].Text = LocalizedStrings.SR.App_SBPhysProp_TotalWeight;

			// The left label sits in column 1 and its value in column 2. The right label sits in
			// column 5 and its value in column 6, under the same row constant.
			grid1[RGROUNDSLEEVE, CLABELS1].Text = LocalizedStrings.SR.App_SBPhysProp_EffectiveGroundSleeve;
			grid1[RGROUNDSLEEVE, CLABELS3].Text = LocalizedStrings.SR.App_SBPhysProp_CreepDistance;

			grid1[RSLOTSIZE, CLABELS1].Text = LocalizedStrings.SR.App_SBPhysProp_SlotSize;
			// Column 3 of the slot size row holds the unit text; unlike the other left-hand rows,
			// the designer does not merge columns 2 and 3 here.
			grid1[RSLOTSIZE, CSLOTSIZEUNITS].Text = LocalizedStrings.SR.App_SBPhysProp_mm;
			grid1[RSLOTSIZE, CLABELS3].Text = LocalizedStrings.SR.App_SBPhysProp_RecessDepth;

			grid1[RTUBEID, CLABELS1].Text = LocalizedStrings.SR.App_SBPhysProp_TubeIDForDrawLead;
			// RTUBEID is row 6, the same row as RGASKETINNER, so this is the label beside the
			// gasket inner seat value bound at (6,6).
			grid1[RTUBEID, CLABELS3].Text = LocalizedStrings.SR.App_SBPhysProp_GasketInnerSeatDiameter;

			grid1[RFLANGETODRAW, CLABELS1].Text = LocalizedStrings.SR.App_SBPhysProp_FlangeToDrawLeadPin;
			grid1[RFLANGETODRAW, CLABELS3].Text = LocalizedStrings.SR.App_SBPhysProp_GasketOuterSeatDiameter;

			grid1[RNUMFLANGEBOLTS, CLABELS1].Text = LocalizedStrings.SR.App_SBPhysProp_NumberOfFlangeBolts;
			grid1[RNUMFLANGEBOLTS, CLABELS3].Text = LocalizedStrings.SR.App_SBPhysProp_FlangeBoltSize;

			grid1[RFLANGETOTOP, CLABELS1].Text = LocalizedStrings.SR.App_SBPhysProp_FlangeToTop;
			grid1[RFLANGETOTOP, CLABELS3].Text = LocalizedStrings.SR.App_SBPhysProp_MaxDiameterAboveFlange;

			grid1[RFLANGETOBOTTOM, CLABELS1].Text = LocalizedStrings.SR.App_SBPhysProp_FlangeToBottom;
			grid1[RFLANGETOBOTTOM, CLABELS3].Text = LocalizedStrings.SR.App_SBPhysProp_MaxDiameterBelowFlange;

			// Row 11 gets only a left label, matching its single binding.
			grid1[RFLANGEDIAMETER, CLABELS1].Text = LocalizedStrings.SR.App_SBPhysProp_FlangeCircleDiameter;
		}
	#endregion Grid Initialization

	#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so this check leaves it alone and only
			// the base disposal runs.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
        
		/// <summary>
		/// Builds an 11-row, 7-column grid with both scrollbars disabled. Covered ranges merge each
		/// value cell with the column to its right, except the slot size row, whose column 3 holds
		/// the unit text. Label texts start with "$" as placeholders for InitializeGridLiterals to
		/// overwrite. The BeginInit and EndInit pair and the SuspendLayout and ResumeLayout pair
		/// hold back initialization and layout until every property is set.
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
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle29 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle30 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle31 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle32 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle33 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle34 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle35 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle36 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle37 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle38 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle39 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle40 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle41 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
			this.grid1 = new Obsaro.UI.Grid.BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
			this.SuspendLayout();
			// 
			// grid1
			// 
			this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCellEntersEditMode;
			this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateUsingKeyboardOnly;
			this.grid1.ColCount = 7;
			this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 157),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 174)});
			this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 3, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 2, 7, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 6, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 6, 5, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 6, 6, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 7, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 6, 8, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 6, 9, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 6, 10, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 2, 9, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 2, 10, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 2, 11, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 2, 8, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 3, 7)});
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
			this.grid1.Location = new System.Drawing.Point(5, 5);
			this.grid1.MaxRows = -1;
			this.grid1.Name = "grid1";
			this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(4);
			gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
			gridRangeStyle2.StyleInfo.Text = "$Spare Bushing Dimensions";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
			gridRangeStyle3.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle3.StyleInfo.Text = "";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle4.StyleInfo.Text = "$Physical";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 4);
			gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
			gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 2, 7);
			gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
			gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle8.StyleInfo.Text = "$Overall Length";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 5, 2);
			gridRangeStyle9.StyleInfo.CellType = "TextBox";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
			gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle10.StyleInfo.Text = "$Total Weight";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
			gridRangeStyle11.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
			gridRangeStyle12.StyleInfo.BaseStyle = "ComboExclusive";
			gridRangeStyle12.StyleInfo.CellType = "TextBox";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
			gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle13.StyleInfo.Text = "$Effective Ground Sleeve";
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
			gridRangeStyle14.StyleInfo.CellType = "TextBox";
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
			gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle15.StyleInfo.Text = "$Creep Distance";
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 6, 5, 6);
			gridRangeStyle16.StyleInfo.CellType = "TextBox";
			gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
			gridRangeStyle17.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle17.StyleInfo.Text = "$Slot Size";
			gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 3);
			gridRangeStyle18.StyleInfo.BaseStyle = "ReadOnly";
			gridRangeStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle18.StyleInfo.Text = "$mm";
			gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
			gridRangeStyle19.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle19.StyleInfo.Text = "$Recess Depth";
			gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 7);
			gridRangeStyle20.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
			gridRangeStyle21.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle21.StyleInfo.Text = "$Tube ID for Draw Lead";
			gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
			gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle22.StyleInfo.Text = "$Gasket Inner Seat Dia.";
			gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
			gridRangeStyle23.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle23.StyleInfo.Text = "$Flange to Draw Lead Pin";
			gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
			gridRangeStyle24.StyleInfo.CellType = "TextBox";
			gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 5);
			gridRangeStyle25.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle25.StyleInfo.Text = "$Gasket Outer Sea Dia.";
			gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 7, 7);
			gridRangeStyle26.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle26.StyleInfo.CellType = "TextBox";
			gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
			gridRangeStyle27.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle27.StyleInfo.Text = "$# Flange Bolts";
			gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 2, 8, 3);
			gridRangeStyle28.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 5);
			gridRangeStyle29.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle29.StyleInfo.Text = "$Flange Bolt Size";
			gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
			gridRangeStyle30.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle30.StyleInfo.Text = "$Flange To Top";
			gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 5);
			gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle31.StyleInfo.Text = "$Max Dia. Above Flange";
			gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 6, 9, 7);
			gridRangeStyle32.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
			gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle33.StyleInfo.Text = "$Flange To Bottom";
			gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
			gridRangeStyle34.StyleInfo.BaseStyle = "";
			gridRangeStyle34.StyleInfo.CellType = "TextBox";
			gridRangeStyle34.StyleInfo.Text = "";
			gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 3);
			gridRangeStyle35.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle35.StyleInfo.CellType = "TextBox";
			gridRangeStyle35.StyleInfo.Text = "";
			gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 5);
			gridRangeStyle36.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle36.StyleInfo.Text = "$Max Dia. Below Flange";
			gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 7);
			gridRangeStyle37.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
			gridRangeStyle38.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle38.StyleInfo.Text = "$Flange Circle Diameter";
			gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 2, 11, 3);
			gridRangeStyle39.StyleInfo.BaseStyle = "Standard";
			gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 5);
			gridRangeStyle40.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle40.StyleInfo.Text = "";
			gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 6, 11, 7);
			gridRangeStyle41.StyleInfo.BaseStyle = "Invisible";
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
            gridRangeStyle28,
            gridRangeStyle29,
            gridRangeStyle30,
            gridRangeStyle31,
            gridRangeStyle32,
            gridRangeStyle33,
            gridRangeStyle34,
            gridRangeStyle35,
            gridRangeStyle36,
            gridRangeStyle37,
            gridRangeStyle38,
            gridRangeStyle39,
            gridRangeStyle40,
            gridRangeStyle41});
			this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid) | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds)));
			this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.grid1.RowCount = 11;
			this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 23)});
			this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.grid1.Size = new System.Drawing.Size(861, 321);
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
			// SpareBushingPhysicalPropertiesPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.grid1);
			this.Name = "SpareBushingPhysicalPropertiesPanel";
			this.Size = new System.Drawing.Size(931, 359);
			((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}

}
