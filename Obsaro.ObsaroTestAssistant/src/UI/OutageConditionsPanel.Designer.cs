using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using BelreLio;
using Obsaro.UI.Grid;

using Obsaro.SFRA6DataModel;

using Obsaro.ObsaroTestAssistant;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
	public class OutageConditionsPanel : DtaInnerTestRunPanelBase, ICellChangeListener
	{
		#region Row/Col definitions for top grid

		const int G1R_ROTORLBL = 1;
		const int G1C_ROTORLBL = 1;

		const int G1R_ROTORVAL = 1;
		const int G1C_ROTORVAL = 2;

		const int G1R_ATMOSPHERELBL = 2;
		const int G1C_ATMOSPHERELBL = 1;

		const int G1R_ATMOSPHEREVAL = 2;
		const int G1C_ATMOSPHEREVAL = 2;

		const int G1R_DUTYLBL = 3;
		const int G1C_DUTYLBL = 1;

		const int G1R_DUTYVAL = 3;
		const int G1C_DUTYVAL = 2;

		const int G1R_CONDITIONSLBL = 4;
		const int G1C_CONDITIONSLBL = 1;

		const int G1R_CONDITIONSVAL = 4;
		const int G1C_CONDITIONSVAL = 2;

		const int G1R_STATORTEMPLBL = 1;
		const int G1C_STATORTEMPLBL = 4;

		const int G1R_STATORTEMPVAL = 1;
		const int G1C_STATORTEMPVAL = 5;

		const int G1R_STATORCELSIUSLBL = 1;
		const int G1C_STATORCELSIUSLBL = 6;

		const int G1R_PRESSURELBL = 2;
		const int G1C_PRESSURELBL = 4;

		const int G1R_PRESSUREVAL = 2;
		const int G1C_PRESSUREVAL = 5;

		const int G1R_PRESSUREUNITVAL = 2;
		const int G1C_PRESSUREUNITVAL = 6;

		const int G1R_OUTOFSVCDATELBL = 3;
		const int G1C_OUTOFSVCDATELBL = 4;

		const int G1R_OUTOFSVCDATEVAL = 3;
		const int G1C_OUTOFSVCDATEVAL = 5;
		#endregion

		#region Row/Col definitions for bottom grid

		const int G2R_BANNER = 1;
		const int G2C_BANNER = 1;

		const int G2R_FLOWRATELBL = 2;
		const int G2C_FLOWRATELBL = 1;

		const int G2R_FLOWRATEVAL = 2;
		const int G2C_FLOWRATEVAL = 2;

		const int G2R_FLOWRATEUNITVAL = 2;
		const int G2C_FLOWRATEUNITVAL = 3;

		const int G2R_STATORHDR = 4;
		const int G2C_STATORHDR = 1;

		const int G2R_INCONDUCTLBL = 5;
		const int G2C_INCONDUCTLBL = 1;

		const int G2R_INCONDUCTVAL = 5;
		const int G2C_INCONDUCTVAL = 2;

		const int G2R_INCONDUCTUNITVAL = 5;
		const int G2C_INCONDUCTUNITVAL = 3;

		const int G2R_OUTCONDUCTLBL = 6;
		const int G2C_OUTCONDUCTLBL = 1;

		const int G2R_OUTCONDUCTVAL = 6;
		const int G2C_OUTCONDUCTVAL = 2;

		const int G2R_OUTCONDUCTUNITVAL = 6;
		const int G2C_OUTCONDUCTUNITVAL = 3;

		const int G2R_INTEMPLBL = 5;
		const int G2C_INTEMPLBL = 5;
		const int G2R_INTEMPVAL = 5;
		const int G2C_INTEMPVAL = 6;
		const int G2R_INTEMPCELSIUSLBL = 5;
		const int G2C_INTEMPCELSIUSLBL = 7;

		const int G2R_OUTTEMPLBL = 6;
		const int G2C_OUTTEMPLBL = 5;
		const int G2R_OUTTEMPVAL = 6;
		const int G2C_OUTTEMPVAL = 6;
		const int G2R_OUTTEMPCELSIUSLBL = 6;
		const int G2C_OUTTEMPCELSIUSLBL = 7;
		#endregion

		public OutageConditionsPanel()
		{
			InitializeComponent();
			Dock = DockStyle.Fill;
		}

		protected override void OnLoad(EventArgs e)
		{
			this.InitializeConditionsGrid();
			this.InitializeConditionsGridLiterals();

			this.InitializeCoolingGrid();
			this.InitializeCoolingGridLiterals();

			// Note that the layout is slightly different for the top and bottom grid.

			ExpandTableBanners(new StyledGrid[] { this.conditionsGrid });
			ExpandTableBanners(new StyledGrid[] { this.coolingGrid });

			base.OnLoad(e);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);

			DoNewLayoutTwoStackedGrids(this.conditionsGrid, this.coolingGrid);
		}

		protected override void ResyncToModel()
		{
			m_oModel = DtaDispatcher.Model;
			ResyncSingleGridToModel(this.conditionsGrid, true);
			ResyncSingleGridToModel(this.coolingGrid, true);
		}

		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			if (oGrid == this.conditionsGrid)
			{
				ResyncConditionsGridToModel();
			}
			else if (oGrid == this.coolingGrid)
			{
				ResyncCoolingGridToModel();
			}
		}

		private void ResyncConditionsGridToModel()
		{
			OutageConditions oOutageConditions = m_oModel.CurrentSessionApparatus.OutageConditions;

			if (oOutageConditions == null)
			{
				return;
			}

			this.conditionsGrid.SetTextBinding(G1R_OUTOFSVCDATEVAL, G1C_OUTOFSVCDATEVAL, this, null, oOutageConditions, "OutageDate_UTC", false);
			this.conditionsGrid.SetEnumBinding(G1R_ROTORVAL, G1C_ROTORVAL, this, null, oOutageConditions, "RotorState", Dta7DataModelLib.Localizer, typeof(ERotorState));
			this.conditionsGrid.SetEnumBinding(G1R_ATMOSPHEREVAL, G1C_ATMOSPHEREVAL, this, null, oOutageConditions, "Atmosphere", Dta7DataModelLib.Localizer, typeof(EAtmosphereForTest));
			this.conditionsGrid.SetEnumBinding(G1R_DUTYVAL, G1C_DUTYVAL, this, null, oOutageConditions, "Duty", Dta7DataModelLib.Localizer, typeof(EDuty));
			this.conditionsGrid.SetEnumBinding(G1R_CONDITIONSVAL, G1C_CONDITIONSVAL, this, null, oOutageConditions, "Conditions", Dta7DataModelLib.Localizer, typeof(EOutageConditions));

			this.conditionsGrid.SetDecimalBinding(G1R_STATORTEMPVAL, G1C_STATORTEMPVAL, this, null, oOutageConditions, "WindingTemp", "0.00");
			this.conditionsGrid.SetDecimalBinding(G1R_PRESSUREVAL, G1C_PRESSUREVAL, this, null, oOutageConditions, "Pressure", "0.00");
			this.conditionsGrid.SetEnumBinding(G1R_PRESSUREUNITVAL, G1C_PRESSUREUNITVAL, this, null, oOutageConditions, "PressureUnits", Dta7DataModelLib.Localizer, typeof(EPressureUnits));
		}

		private void ResyncCoolingGridToModel()
		{
			WaterCooling oNeutralDetail = m_oModel.CurrentSessionApparatus.CoolingDetail;

			if (oNeutralDetail == null)
			{
				return;
			}

			this.coolingGrid.SetDecimalBinding(G2R_FLOWRATEVAL, G2C_FLOWRATEVAL, this, null, oNeutralDetail, "FlowRate", "0.00");
			this.coolingGrid.SetEnumBinding(G2R_FLOWRATEUNITVAL, G2C_FLOWRATEUNITVAL, this, null, oNeutralDetail, "FlowUnits", Dta7DataModelLib.Localizer, typeof(EFlowRateUnits));

			this.coolingGrid.SetDecimalBinding(G2R_INCONDUCTVAL, G2C_INCONDUCTVAL, this, null, oNeutralDetail, "InletConductivity", "0.00");
			this.coolingGrid.SetEnumBinding(G2R_INCONDUCTUNITVAL, G2C_INCONDUCTUNITVAL, this, null, oNeutralDetail, "InletConductivityUnits", Dta7DataModelLib.Localizer, typeof(EConductivityUnits));

			this.coolingGrid.SetDecimalBinding(G2R_OUTCONDUCTVAL, G2C_OUTCONDUCTVAL, this, null, oNeutralDetail, "OutletConductivity", "0.00");
			this.coolingGrid.SetEnumBinding(G2R_OUTCONDUCTUNITVAL, G2C_OUTCONDUCTUNITVAL, this, null, oNeutralDetail, "OutletConductivityUnits", Dta7DataModelLib.Localizer, typeof(EConductivityUnits));

			this.coolingGrid.SetDecimalBinding(G2R_INTEMPVAL, G2C_INTEMPVAL, this, null, oNeutralDetail, "InletTemp", "0.00");
			this.coolingGrid.SetDecimalBinding(G2R_OUTTEMPVAL, G2C_OUTTEMPVAL, this, null, oNeutralDetail, "OutletTemp", "0.00");
		}

		public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
		{
			bool bUserInputUndone = false;
			NotifyModelChanged(bUserInputUndone);
		}

		private void InitializeConditionsGrid()
		{
			conditionsGrid.BeginUpdate();

			this.conditionsGrid.HideRows[0] = this.conditionsGrid.HideCols[0] = true;
			conditionsGrid.ForceGridToExactSize = true;

			conditionsGrid.EndUpdate(false);
		}
		private void InitializeCoolingGrid()
		{
			coolingGrid.BeginUpdate();

			this.coolingGrid.HideRows[0] = this.coolingGrid.HideCols[0] = true;
			coolingGrid.UseNewLayoutApproach = true;
			coolingGrid.ForceGridToExactSize = true;

			coolingGrid.EndUpdate(false);
		}
		private void InitializeConditionsGridLiterals()
		{
			this.conditionsGrid[G1R_ROTORLBL, G1C_ROTORLBL].Text = SR.RMAppConditions_Rotor;
			this.conditionsGrid[G1R_ATMOSPHERELBL, G1C_ATMOSPHERELBL].Text = SR.RMAppConditions_AtmosphereForTest;
			this.conditionsGrid[G1R_DUTYLBL, G1C_DUTYLBL].Text = ObsaroTestAssistant.LocalizedStrings.SR.RMAppConditions_Duty;
			this.conditionsGrid[G1R_CONDITIONSLBL, G1C_CONDITIONSLBL].Text = SR.RMAppConditions_ConditionsDuringOutage;

			this.conditionsGrid[G1R_STATORTEMPLBL, G1C_STATORTEMPLBL].Text = SR.RMAppConditions_StatorWindingTemperature;
			this.conditionsGrid[G1R_STATORCELSIUSLBL, G1C_STATORCELSIUSLBL].Text = SR.RMAppConditions_CelsiusAbbreviation;
			this.conditionsGrid[G1R_PRESSURELBL, G1C_PRESSURELBL].Text =  SR.RMAppConditions_Pressure;
			this.conditionsGrid[G1R_OUTOFSVCDATELBL, G1C_OUTOFSVCDATELBL].Text = SR.RMAppConditions_OutOfServiceDate;
		}
		private void InitializeCoolingGridLiterals()
		{
			this.coolingGrid[G2R_BANNER, G2C_BANNER].Text = LocalizedStrings.SR.RMWaterCooling_WaterCooling;
			this.coolingGrid[G2R_FLOWRATELBL, G2C_FLOWRATELBL].Text = LocalizedStrings.SR.RMWaterCooling_FlowRate;
			this.coolingGrid[G2R_STATORHDR, G2C_STATORHDR].Text = LocalizedStrings.SR.RMWaterCooling_Stator;
			this.coolingGrid[G2R_INCONDUCTLBL, G2C_INCONDUCTLBL].Text = LocalizedStrings.SR.RMWaterCooling_InletConductivity;
			this.coolingGrid[G2R_OUTCONDUCTLBL, G2C_OUTCONDUCTLBL].Text = LocalizedStrings.SR.RMWaterCooling_OutletConductivity;

			this.coolingGrid[G2R_INTEMPLBL, G2C_INTEMPLBL].Text = LocalizedStrings.SR.RMWaterCooling_InletTemperature;
			this.coolingGrid[G2R_INTEMPCELSIUSLBL, G2C_INTEMPCELSIUSLBL].Text = LocalizedStrings.SR.RMAppConditions_CelsiusAbbreviation;

			this.coolingGrid[G2R_OUTTEMPLBL, G2C_OUTTEMPLBL].Text = LocalizedStrings.SR.RMWaterCooling_OutletTemperature;
			this.coolingGrid[G2R_OUTTEMPCELSIUSLBL, G2C_OUTTEMPCELSIUSLBL].Text = LocalizedStrings.SR.RMAppConditions_CelsiusAbbreviation;
		}

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private BoundGrid conditionsGrid;
        private BoundGrid coolingGrid;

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
			GridRangeStyle gridRangeStyle23 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle24 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle25 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle26 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle27 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle28 = new GridRangeStyle();
			GridRangeStyle gridRangeStyle29 = new GridRangeStyle();
			this.conditionsGrid = new Obsaro.UI.Grid.BoundGrid();
			this.coolingGrid = new Obsaro.UI.Grid.BoundGrid();
			((System.ComponentModel.ISupportInitialize)(this.conditionsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.coolingGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// conditionsGrid
			// 
			this.conditionsGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ResetSelectionOnCellEnter;
			this.conditionsGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectCell;
			this.conditionsGrid.ColCount = 6;
			this.conditionsGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 170),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 203),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 181),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 49),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 71)});
			this.conditionsGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 3, 6)});
			this.conditionsGrid.DefaultColWidth = 100;
			this.conditionsGrid.DefaultRowHeight = 23;
			this.conditionsGrid.DropDownRowCount = -1;
			this.conditionsGrid.ForceGridToExactSize = false;
			this.conditionsGrid.ForceVerticalFitToParent = false;
			this.conditionsGrid.ForeColor = System.Drawing.SystemColors.ControlText;
			this.conditionsGrid.HighlightFrozenLine = false;
			this.conditionsGrid.HMargin = 10;
			this.conditionsGrid.HorizontalThumbTrack = true;
			this.conditionsGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.conditionsGrid.HScrollPixel = true;
			this.conditionsGrid.Location = new System.Drawing.Point(22, 87);
			this.conditionsGrid.MaxRows = -1;
			this.conditionsGrid.Name = "conditionsGrid";
			this.conditionsGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.conditionsGrid.Properties.MarkColHeader = false;
			this.conditionsGrid.Properties.MarkRowHeader = false;
			gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(3);
			gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle2.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle2.StyleInfo.Text = "$Rotor";
			gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 4, 2);
			gridRangeStyle3.StyleInfo.CellType = "ComboBox";
			gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 4);
			gridRangeStyle4.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle4.StyleInfo.Text = "$Stator Winding Temp.";
			gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 6);
			gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle5.StyleInfo.Text = "$C";
			gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle6.StyleInfo.Text = "$Atmosphere for test";
			gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
			gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle7.StyleInfo.Text = "$Pressure";
			gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 6);
			gridRangeStyle8.StyleInfo.CellType = "ComboBox";
			gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
			gridRangeStyle9.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle9.StyleInfo.Text = "$Duty";
			gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
			gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle10.StyleInfo.Text = "$Out of service date";
			gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
			gridRangeStyle11.StyleInfo.CellType = "MonthCalendar";
			gridRangeStyle11.StyleInfo.CellValueType = typeof(System.DateTime);
			gridRangeStyle11.StyleInfo.Format = "d";
			gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
			gridRangeStyle12.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle12.StyleInfo.Text = "$Conditions during outage";
			gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 4, 4, 6);
			gridRangeStyle13.StyleInfo.BaseStyle = "Invisible";
			this.conditionsGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle13});
			this.conditionsGrid.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders)
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside)));
			this.conditionsGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.conditionsGrid.RowCount = 4;
			this.conditionsGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
			this.conditionsGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.ExcludeFrozenCells;
			this.conditionsGrid.Size = new System.Drawing.Size(726, 141);
			this.conditionsGrid.SizingParent = this;
			this.conditionsGrid.SmartSizeBox = false;
			this.conditionsGrid.TabIndex = 0;
			this.conditionsGrid.ThemesEnabled = true;
			this.conditionsGrid.UseNewLayoutApproach = false;
			this.conditionsGrid.UseRightToLeftCompatibleTextBox = true;
			this.conditionsGrid.VerticalThumbTrack = true;
			this.conditionsGrid.VMargin = 10;
			this.conditionsGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.conditionsGrid.VScrollPixel = true;
			this.conditionsGrid.WatermarkString = null;
			this.conditionsGrid.WrapByColumns = false;
			// 
			// coolingGrid
			// 
			this.coolingGrid.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ResetSelectionOnCellEnter;
			this.coolingGrid.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectCell;
			this.coolingGrid.ColCount = 7;
			this.coolingGrid.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 167),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 162),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 25)});
			this.coolingGrid.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 7)});
			this.coolingGrid.DefaultColWidth = 100;
			this.coolingGrid.DefaultRowHeight = 23;
			this.coolingGrid.DropDownRowCount = -1;
			this.coolingGrid.ForceGridToExactSize = false;
			this.coolingGrid.ForceVerticalFitToParent = false;
			this.coolingGrid.ForeColor = System.Drawing.SystemColors.ControlText;
			this.coolingGrid.HighlightFrozenLine = false;
			this.coolingGrid.HMargin = 10;
			this.coolingGrid.HorizontalThumbTrack = true;
			this.coolingGrid.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.coolingGrid.HScrollPixel = true;
			this.coolingGrid.Location = new System.Drawing.Point(24, 237);
			this.coolingGrid.MaxRows = -1;
			this.coolingGrid.Name = "coolingGrid";
			this.coolingGrid.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
			this.coolingGrid.Properties.MarkColHeader = false;
			this.coolingGrid.Properties.MarkRowHeader = false;
			gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(4);
			gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
			gridRangeStyle15.StyleInfo.BaseStyle = "ColumnHeader2";
			gridRangeStyle15.StyleInfo.Text = "$Water Cooling";
			gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
			gridRangeStyle16.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle16.StyleInfo.Text = "$Flow Rate";
			gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
			gridRangeStyle17.StyleInfo.CellType = "TextBox";
			gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
			gridRangeStyle18.StyleInfo.CellType = "ComboBox";
			gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 5, 2, 7);
			gridRangeStyle19.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(3);
			gridRangeStyle20.StyleInfo.BaseStyle = "Invisible";
			gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
			gridRangeStyle21.StyleInfo.BaseStyle = "ColumnHeader3";
			gridRangeStyle21.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle21.StyleInfo.Text = "$Stator";
			gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 5);
			gridRangeStyle22.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 7);
			gridRangeStyle23.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
			gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
			gridRangeStyle24.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle24.StyleInfo.Text = "$Inlet Conductivity";
			gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 3, 6, 3);
			gridRangeStyle25.StyleInfo.CellType = "ComboBox";
			gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
			gridRangeStyle26.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle26.StyleInfo.Text = "$Inlet Temp. ";
			gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 7, 6, 7);
			gridRangeStyle27.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle27.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
			gridRangeStyle27.StyleInfo.Text = "$C";
			gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
			gridRangeStyle28.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle28.StyleInfo.Text = "$Outlet Conductivity";
			gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
			gridRangeStyle29.StyleInfo.BaseStyle = "RowHeader3";
			gridRangeStyle29.StyleInfo.Text = "$Outlet Temp.";
			this.coolingGrid.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
            gridRangeStyle29});
			this.coolingGrid.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders)
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.AllowDragOutside)));
			this.coolingGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.coolingGrid.RowCount = 6;
			this.coolingGrid.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 5)});
			this.coolingGrid.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.ExcludeFrozenCells;
			this.coolingGrid.Size = new System.Drawing.Size(711, 146);
			this.coolingGrid.SizingParent = this;
			this.coolingGrid.SmartSizeBox = false;
			this.coolingGrid.TabIndex = 3;
			this.coolingGrid.ThemesEnabled = true;
			this.coolingGrid.UseNewLayoutApproach = false;
			this.coolingGrid.UseRightToLeftCompatibleTextBox = true;
			this.coolingGrid.VerticalThumbTrack = true;
			this.coolingGrid.VMargin = 10;
			this.coolingGrid.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Disabled;
			this.coolingGrid.VScrollPixel = true;
			this.coolingGrid.WatermarkString = null;
			this.coolingGrid.WrapByColumns = false;
			// 
			// OutageConditionsPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.coolingGrid);
			this.Controls.Add(this.conditionsGrid);
			this.Name = "OutageConditionsPanel";
			this.Size = new System.Drawing.Size(797, 648);
			this.Controls.SetChildIndex(this.conditionsGrid, 0);
			this.Controls.SetChildIndex(this.coolingGrid, 0);
			((System.ComponentModel.ISupportInitialize)(this.conditionsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.coolingGrid)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
