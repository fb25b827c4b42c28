using System;
using System.Windows.Forms;
using Obsaro.SFRA6DataModel;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class HiPotVacuumBottlesPanel : DtaInnerTestRunPanelBase, Obsaro.UI.Grid.ICellChangeListener
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected const int CBANNER = 1;

        protected const int CPHASE_LABEL = 1;
        protected const int CMANUFACTURER_LABEL = 1;
        protected const int CMANUFACTURER = 2;

        protected const int CSERIALNUM_LABEL = 1;
        protected const int CSERIALNUM = 2;

        protected const int CTESTDONE_LABEL = 1;
        protected const int CTESTDONE = 2;
        protected const int CKV = 2;
        protected const int CUAMPS_LABEL = 2;
        protected const int CUAMPS = 2;
        protected const int CKV_LABEL = 3;
        protected const int CKVUNITS = 4;
        protected const int CFOR_LABEL = 5;

        protected const int CMINUTES = 6;
        protected const int CMINUTES_LABEL = 7;

        protected const int RBANNER = 1;
        protected const int RMANUFACTURER = 2;
        protected const int RSERIALNUM = 3;
        protected const int RTESTDONE = 4;
        protected const int RINVISIBLE = 5;

        protected const int RHEADER2 = 6;
        protected const int RPHASE1 = 7;
        protected const int RPHASE2 = 8;
        protected const int RPHASE3 = 9;
        private Obsaro.UI.Grid.BoundGrid grid1;

        // ******************************************************************************************
        /// <summary>
        /// ctor
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public HiPotVacuumBottlesPanel()
        {
            // do not remove or alter the following call; required for Windows forms designer support.
            InitializeComponent();

            Dock = DockStyle.Fill;
        }

        #region On Layout Events
        // ******************************************************************************************
        /// <summary>
        /// Initialize grid before it gets loaded with data
        /// </summary>
        /// <param name="e">parameter not used</param>
        // ------------------------------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            InitializeGrid();
            InitializeGridLiterals();

            ExpandTableBanners(grid1);

            SetRunButtonEnabled(false);

            base.OnLoad(e);
        }

        // ******************************************************************************************
        /// <summary>
        /// base override - re-layout subclass
        /// </summary>
        /// <param name="e">parameter should be ignored</param>
        // ------------------------------------------------------------------------------------------
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            DoNewLayoutOneGrid(grid1);
        }
        #endregion

        #region Resync and Edit Control
        // ******************************************************************************************
        /// <summary>
        /// Overrides control super class
        /// </summary>
        // ------------------------------------------------------------------------------------------
        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(grid1, true);
        }

        // ******************************************************************************************
        /// <summary>
        /// override for grid options for this tab
        /// </summary>	
        // ------------------------------------------------------------------------------------------
        protected override void ResyncGridToModel(Obsaro.UI.Grid.BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            ManualVacuumBottleTest oMeter = ((VoltageRegulator)m_oModel.CurrentSessionApparatus).VacuumBottleTest;

            grid1.SetTextBinding(RMANUFACTURER, CMANUFACTURER, this, null, oMeter, "VacManufacturer", false);
            grid1.SetTextBinding(RSERIALNUM, CSERIALNUM, this, null, oMeter, "VacSerialNumber", false);
            grid1.SetDecimalBinding(RTESTDONE, CKV, this, null, oMeter, "VacKv", "0.00");
            grid1.SetDecimalBinding(RTESTDONE, CMINUTES, this, null, oMeter, "VacTime", "0.00");

            grid1.SetBaseStyle(Obsaro.UI.Grid.EGridBaseStyle.DropDownList, GridRangeInfo.Cell(RTESTDONE, CKVUNITS));
            grid1.SetEnumBinding(RTESTDONE, CKVUNITS, this, null, oMeter, "VacACDC", Dta7DataModelLib.Localizer, typeof(ECurrent));

            grid1.SetDecimalBinding(RPHASE1, CUAMPS, this, null, oMeter, "VacMa1", "0.00");
            grid1.SetDecimalBinding(RPHASE2, CUAMPS, this, null, oMeter, "VacMa2", "0.00");
            grid1.SetDecimalBinding(RPHASE3, CUAMPS, this, null, oMeter, "VacMa3", "0.00");
        }

        #region ICellChangeListener Members

        // ******************************************************************************************
        /// <summary>
        /// BoundGrid.ICellChangeListener interface implementation
        /// </summary>
        // ------------------------------------------------------------------------------------------
        public void CellChanged(Obsaro.UI.Grid.BoundGrid oSrcGrid,
            int ixRow, int ixCol,
            object oDataSource, string sDataMember, object oTag,
            object oNewValue, object oOldValue)
        {
            NotifyModelChanged(false);
        }
        #endregion

        #endregion

        #region Grid Metadata
        // ******************************************************************************************
        /// <summary>
        /// Initialize grid look and feel
        /// </summary>		
        // ------------------------------------------------------------------------------------------
        private void InitializeGrid()
        {
            grid1.BeginUpdate();

            grid1.HideRows [ 0 ] = grid1.HideCols [ 0 ] = true;
            grid1.UseNewLayoutApproach = true;
            grid1.ForceGridToExactSize = true;

            grid1.EndUpdate(false);
        }

        // ******************************************************************************************
        /// <summary>
        /// Set the constant strings on the grid.
        /// </summary>	
        // ------------------------------------------------------------------------------------------
        private void InitializeGridLiterals()
        {
            grid1 [ RBANNER, CBANNER ].Text = ObsaroTestAssistant.LocalizedStrings.SR.HiPotVac_Banner;

            grid1 [ RMANUFACTURER, CMANUFACTURER_LABEL ].Text = ObsaroTestAssistant.LocalizedStrings.SR.HiPotVac_Mfg;
            grid1 [ RSERIALNUM, CSERIALNUM_LABEL ].Text = ObsaroTestAssistant.LocalizedStrings.SR.HiPotVac_SerialNumber;

            grid1 [ RTESTDONE, CTESTDONE_LABEL ].Text = ObsaroTestAssistant.LocalizedStrings.SR.HiPotVac_TestDone;
            grid1 [ RTESTDONE, CKV_LABEL ].Text = ObsaroTestAssistant.LocalizedStrings.SR.HiPotVac_KV;
            grid1 [ RTESTDONE, CFOR_LABEL ].Text = ObsaroTestAssistant.LocalizedStrings.SR.HiPotVac_For;
            grid1 [ RTESTDONE, CMINUTES_LABEL ].Text = ObsaroTestAssistant.LocalizedStrings.SR.HiPotVac_Minutes;

            grid1 [ RHEADER2, CPHASE_LABEL ].Text = ObsaroTestAssistant.LocalizedStrings.SR.HiPotVac_Phase;
            grid1 [ RHEADER2, CUAMPS_LABEL ].Text = ObsaroTestAssistant.LocalizedStrings.SR.HiPotVac_uAmps;

            grid1 [ RPHASE1, CPHASE_LABEL ].Text = Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseA);
            grid1 [ RPHASE2, CPHASE_LABEL ].Text = Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseB);
            grid1 [ RPHASE3, CPHASE_LABEL ].Text = Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseC);
        }
        #endregion

        #region Component Designer generated code

        // ******************************************************************************************
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true: clean up managed resources</param>
        // ------------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Initialization

        // ******************************************************************************************
        /// <summary>
        /// Designer initialization of UI control.
        /// </summary>
        // ------------------------------------------------------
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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.IndicateErrorOncePerCell;
            this.grid1.ColCount = 7;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 134),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 41),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 68),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 49),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 55),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 63)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 1, 5, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 3, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 5)});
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
            this.grid1.Location = new System.Drawing.Point(51, 128);
            this.grid1.Margin = new System.Windows.Forms.Padding(4);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle1.StyleInfo.Text = "$High Pot Test of Vacuum Bottles";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 3, 1, 5);
            gridRangeStyle2.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 6, 3, 7);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle4.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle4.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "ComboEditRO";
            gridRangeStyle5.StyleInfo.CellType = "TextBox";
            gridRangeStyle5.StyleInfo.ReadOnly = false;
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 3);
            gridRangeStyle6.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle6.StyleInfo.Text = "";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 4);
            gridRangeStyle7.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle7.StyleInfo.Text = "";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 5, 3, 5);
            gridRangeStyle8.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle9.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle9.StyleInfo.Text = "$Serial Number";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 3, 5);
            gridRangeStyle10.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle11.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle11.StyleInfo.Text = "$Test Done @";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle12.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle12.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridRangeStyle12.StyleInfo.Text = "$kV";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            gridRangeStyle13.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle13.StyleInfo.CellType = "ComboBox";
            gridRangeStyle13.StyleInfo.Text = "";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle14.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle14.StyleInfo.Text = "$for";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 7);
            gridRangeStyle15.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle15.StyleInfo.Text = "$minutes";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle16.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle17.StyleInfo.Text = "$Phase";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle18.StyleInfo.Text = "$uA";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 3, 7, 4);
            gridRangeStyle19.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle19.StyleInfo.Text = "";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 5, 9, 6);
            gridRangeStyle20.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 7);
            gridRangeStyle21.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle21.StyleInfo.Text = "";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle22.StyleInfo.Text = "$A";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle23.StyleInfo.Text = "";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 7, 9, 7);
            gridRangeStyle24.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle25.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle25.StyleInfo.Text = "$B";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 9, 7);
            gridRangeStyle26.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle27.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle27.StyleInfo.Text = "$C";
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
            gridRangeStyle27});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.FixedResizingProportionally;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 9;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(6, 27)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeValue;
            this.grid1.Size = new System.Drawing.Size(707, 251);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 3;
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
            // HiPotVacuumBottlesPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "HiPotVacuumBottlesPanel";
            this.Size = new System.Drawing.Size(963, 558);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
