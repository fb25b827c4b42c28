/*
 * A WinForms panel that shows the water content test of the current session apparatus as a one-row
 * grid: sample location, water ppm, top oil temperature and relative saturation. The constructor
 * builds the controls, then applies grid options and localized headers. ResyncGridToModel binds
 * each data cell to the model's WaterContentTest with this panel as the change listener. When the
 * ppm or temperature cell changes, CellChanged recomputes saturation, notifies the model and
 * auto-saves.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Syncfusion.Windows.Forms.Grid;

using BelreLio;
using Obsaro.Infrastructure;
using Obsaro.Preferences;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.UI;
using Obsaro.UI.Grid;


namespace Obsaro.ObsaroTestAssistant.UI
{
	public class WaterContentPanel : DtaInnerTestRunPanelBase, ICellChangeListener
	{

		/// <summary>
		/// Column indexes. The sample location uses column 1, the same as the banner, so a range
		/// from CSAMPLELOC to CBANNER covers only that column.
		/// </summary>
		protected const int CBANNER							= 1;
		protected const int  CSAMPLELOC					= CBANNER;
		protected const int  CWATERPPM					= 2;
		protected const int  CTOPOILTEMP					= 3;
		protected const int  CSATURATION 				= 4;

		protected const int RHEADER							= 1;
		protected const int RD1FIRST						= RHEADER + 1;

		private System.ComponentModel.IContainer components;
		private Obsaro.UI.Grid.BoundGrid gridWaterContent;
		private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Index of the single data row. It equals RD1FIRST, the header row plus one.
        /// </summary>
        private const int s_ixRow1stGrid1 = 2;

        public WaterContentPanel()
        {
            // InitializeComponent must run first, because the two calls after it use
            // gridWaterContent, which it creates.
            InitializeComponent();
            InitializeGrid();
            InitializeGridLiterals();

			Dock = DockStyle.Fill;
        }

		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );

			ExpandTableBanners(new StyledGrid[]{gridWaterContent});
			SetRunButtonEnabled( false );
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			DoNewLayoutOneGrid(gridWaterContent);
		}
        protected override void ResyncToModel()
        {
            // Reloads the model reference from the dispatcher before rebinding, so the grid binds
            // to the current session's test and not an older model.
            m_oModel = DtaDispatcher.Model;
            base.ResyncSingleGridToModel(gridWaterContent, true);
        }

		protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
		{
			WaterContentTest oTest = this.m_oModel.CurrentSessionApparatus.WaterContentTest;

			// The grid is rebuilt with header row 1 and a single data row 2, so ixRow equals
			// s_ixRow1stGrid1.
			oGrid.RowCount = 1;
			int ixRow = oGrid.RowCount = oGrid.RowCount + 1;

			// Because CSAMPLELOC and CBANNER are both 1, this range is the one cell at row 2,
			// column 1.
			oGrid.SetBaseStyle(EGridBaseStyle.NormalControl, GridRangeInfo.Cells(s_ixRow1stGrid1, CSAMPLELOC, ixRow, CBANNER));
			// Saturation is computed from the other two values, so the user cannot edit it.
			oGrid.SetBaseStyle(EGridBaseStyle.ReadOnly, GridRangeInfo.Cell(s_ixRow1stGrid1, CSATURATION));

			oGrid.SetEnumBinding(s_ixRow1stGrid1,CSAMPLELOC, this, null, oTest, "Description",
				SFRA6DataModel.Dta7DataModelLib.Localizer, typeof(EFluidLocations) );
            // Puts the current Description into the cell straight after the enum binding is set
            // up.
            oGrid.SetCellValue(s_ixRow1stGrid1, CSAMPLELOC, oTest.Description);
			oGrid.SetDecimalBinding(s_ixRow1stGrid1,CWATERPPM, this, null, oTest, "H20PPm", "0.00");
			oGrid.SetTemperatureBinding(s_ixRow1stGrid1,CTOPOILTEMP, this, null, oTest, "TopOilTemp",
				   EDisplayUnitsTemperature.Celsius,
				   Dta.SessionPreferences.UnitsTemperature, GetTemperatureFormat());

            // Uses the same two-decimal format as water ppm. Only CellChanged writes this value,
            // since the cell is read-only.
            oGrid.SetDecimalBinding(s_ixRow1stGrid1, CSATURATION, this, null, oTest, "RelSaturation", "0.00");
		}


		/// <summary>
		/// Called through the bindings that ResyncGridToModel registers with this panel as the
		/// listener.
		/// </summary>
		public void CellChanged( BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource,
			string sDataMember, object oTag, object oNewValue, object oOldValue )
		{
			bool bNotifyModelChanged = false;
			bool bAutoSave = false;
			
			// Only water ppm and top oil temperature trigger recalculation and auto-save. Other
			// edits, such as the sample location, notify without saving.
			if( sDataMember == "H20PPm" || sDataMember == "TopOilTemp" )
			{
				bNotifyModelChanged = true;
			}
				
			if(bNotifyModelChanged)
			{
				WaterContentTest oTest = this.m_oModel.CurrentSessionApparatus.WaterContentTest;
				// double.MinValue marks an unset value, so saturation is cleared whenever either
				// input is missing.
				if(oTest.H20PPm == double.MinValue || oTest.TopOilTemp == double.MinValue)
				{
					oTest.RelSaturation = double.MinValue;
				}
				else
				{
					// TopOilTemp is bound in EC units, so adding 273.1 gives kelvin. Example: 20
					// °C and 10 ppm give 1567 / 293.1 ≈ 5.346, 10^(7.0895 − 5.346) ≈ 55.4 ppm, and
					// 10 / 55.4 × 100 ≈ 18 %.
					oTest.RelSaturation = ((oTest.H20PPm / Math.Pow(10, -(1567 / (oTest.TopOilTemp + 273.1)) + 7.0895))) * 100;
				}

				bAutoSave = true; 
			}

            // This runs on every cell edit, not only on recalculation.
            NotifyModelChanged( bAutoSave );
            // Saving happens only after saturation was recomputed or cleared.
            if( bAutoSave ) DtaDispatcher.AutoSave();
        }

        private void InitializeGrid()
        {
            gridWaterContent.BeginUpdate();
			// Hides the grid's own row and column headers.
			gridWaterContent.HideRows[0] = gridWaterContent.HideCols[0] = true;

			// Overrides the false value set in InitializeComponent.
			gridWaterContent.UseNewLayoutApproach = true;
			gridWaterContent.EndUpdate(false);
        }

        private void InitializeGridLiterals()
        {
			// These overwrite the designer header texts with localized strings.
			gridWaterContent[RHEADER,CSAMPLELOC].Text = SR.TestWater_SampleLoc;
			gridWaterContent[RHEADER,CWATERPPM].Text = SR.TestWater_WaterPPM;
			gridWaterContent[RHEADER,CTOPOILTEMP].Text = SR.TestWater_TopOilTemp;
			gridWaterContent[RHEADER,CSATURATION].Text = SR.TestWater_PctRelSaturation;
        }


		protected override void Dispose( bool disposing )
		{
			// Disposing the container also disposes imageList1, which was created inside it.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: four columns, header texts and column widths. InitializeGrid and
		/// InitializeGridLiterals later change the header visibility, layout mode and header texts.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridStyleInfo27 = new GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridStyleInfo28 = new GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridStyleInfo29 = new GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridStyleInfo30 = new GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridStyleInfo31 = new GridRangeStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaterContentPanel));
            this.gridWaterContent = new Obsaro.UI.Grid.BoundGrid();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridWaterContent)).BeginInit();
            this.SuspendLayout();
            // 
            // gridWaterContent
            // 
            this.gridWaterContent.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.gridWaterContent.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.CurrentCellActivationOnly;
            this.gridWaterContent.ColCount = 4;
            this.gridWaterContent.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 18),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 141),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 95),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 154),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 163)});
            this.gridWaterContent.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 2, 2, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 4, 2, 4),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 2, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 2, 3)});
            this.gridWaterContent.DefaultColWidth = 100;
            this.gridWaterContent.DefaultRowHeight = 23;
            this.gridWaterContent.DropDownRowCount = -1;
            this.gridWaterContent.ForceGridToExactSize = false;
            this.gridWaterContent.ForceVerticalFitToParent = false;
            this.gridWaterContent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridWaterContent.GridLineColor = System.Drawing.SystemColors.GrayText;
            this.gridWaterContent.HighlightFrozenLine = false;
            this.gridWaterContent.HMargin = 10;
            this.gridWaterContent.HorizontalThumbTrack = true;
            this.gridWaterContent.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Normal;
            this.gridWaterContent.HScrollPixel = true;
            this.gridWaterContent.Location = new System.Drawing.Point(0, 23);
            this.gridWaterContent.Margin = new System.Windows.Forms.Padding(4);
            this.gridWaterContent.MaxRows = -1;
            this.gridWaterContent.Name = "gridWaterContent";
            this.gridWaterContent.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridStyleInfo27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridStyleInfo27.StyleInfo.BaseStyle = "ColumnHeader2";
            gridStyleInfo27.StyleInfo.Text = "$Sample Location";
            gridStyleInfo28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridStyleInfo28.StyleInfo.BaseStyle = "ColumnHeader2";
            gridStyleInfo28.StyleInfo.Text = "$Water PPM";
            gridStyleInfo29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 3);
            gridStyleInfo29.StyleInfo.BaseStyle = "ColumnHeader2";
            gridStyleInfo29.StyleInfo.Text = "$Top Oil Temperature";
            gridStyleInfo30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 4);
            gridStyleInfo30.StyleInfo.BaseStyle = "ColumnHeader2";
            gridStyleInfo30.StyleInfo.Text = "$%Relative Saturation";
            gridStyleInfo31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridStyleInfo31.StyleInfo.BaseStyle = "ReadOnly";
            this.gridWaterContent.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridStyleInfo27,
            gridStyleInfo28,
            gridStyleInfo29,
            gridStyleInfo30,
            gridStyleInfo31});
            this.gridWaterContent.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExcelHostBorders;
            this.gridWaterContent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridWaterContent.RowCount = 3;
            this.gridWaterContent.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 11),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(1, 19)});
            this.gridWaterContent.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeHeaders;
            this.gridWaterContent.Size = new System.Drawing.Size(573, 103);
            this.gridWaterContent.SizingParent = this;
            this.gridWaterContent.SmartSizeBox = false;
            this.gridWaterContent.TabIndex = 8;
            this.gridWaterContent.ThemesEnabled = true;
            this.gridWaterContent.UseNewLayoutApproach = false;
            this.gridWaterContent.UseRightToLeftCompatibleTextBox = true;
            this.gridWaterContent.VerticalThumbTrack = true;
            this.gridWaterContent.VMargin = 10;
            this.gridWaterContent.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Normal;
            this.gridWaterContent.VScrollPixel = true;
            this.gridWaterContent.WatermarkString = null;
            this.gridWaterContent.WrapByColumns = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "GridBtnDelete.bmp");
            // 
            // WaterContentPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridWaterContent);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "WaterContentPanel";
            this.Size = new System.Drawing.Size(1345, 700);
            this.Controls.SetChildIndex(this.gridWaterContent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridWaterContent)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
