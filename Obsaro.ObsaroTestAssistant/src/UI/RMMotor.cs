/*
 * A Windows Forms panel that shows a motor's nameplate data in one editable grid. The designer
 * code builds a 6-row, 5-column grid with placeholder labels, and OnLoad then hides the header and
 * banner rows and writes localized labels. ResyncToModel reads the current model from
 * DtaDispatcher and binds each value cell to a property of the nameplate's Motor. Edits come back
 * through CellChanged, which only flags the data as changed. Layout is redone on every layout pass
 * by a base-class helper.
 */
namespace Obsaro.ObsaroTestAssistant.UI
{
    using System;
    using BelreLio;
    using Obsaro.ObsaroTestAssistant.LocalizedStrings;
    using Obsaro.SFRA6DataModel;
    using Obsaro.UI.Grid;
    using Syncfusion.Windows.Forms.Grid;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Nameplate panel for a motor: a single grid bound to the model's RMNameplate.Motor, where any
    /// edit marks the test data as changed.
    /// </summary>
    public class RMMotor : DtaLeafPanelBase, ICellChangeListener
    {
        /// <summary>
        /// Rows and columns share numbers because the grid holds two label/value pairs side by
        /// side. Left labels are in column 1 with values in column 2; right labels are in column 4
        /// with values in column 5. Column 3 is a 3-pixel invisible spacer, and row 1 is the
        /// banner.
        /// </summary>
        protected const int RBANR = 1;
        protected const int RMODEL = 2;
        protected const int RSVCFACTOR = 2;
        protected const int RPHASE = 3;
        protected const int RDESIGN = 3;
        protected const int RMAXAMBIENT = 4;
        protected const int RFRAME = 4;
        protected const int RTIME = 5;
        protected const int RCODE = 5;
        protected const int RPOLES = 6;
        protected const int RENCLOSURE = 6;
        /// <summary>
        /// The banner's covered range runs from CBANR to CCODE, so changing CCODE also changes how
        /// wide the banner spans.
        /// </summary>
        protected const int CBANR = 1;
        protected const int CMODEL = 2;
        protected const int CSVCFACTOR = 5;
        protected const int CPHASE = 2;
        protected const int CDESIGN = 5;
        protected const int CMAXAMBIENT = 2;
        protected const int CFRAME = 5;
        protected const int CTIME = 2;
        protected const int CCODE = 5;
        protected const int CPOLES = 2;
        protected const int CENCLOSURE = 5;
        protected const int CMODELLBL = 1;
        protected const int CSVCFACTORLBL = 4;
        protected const int CPHASELBL = 1;
        protected const int CDESIGNLBL = 4;
        protected const int CMAXAMBIENTLBL = 1;
        protected const int CFRAMELBL = 4;
        protected const int CTIMELBL = 1;
        protected const int CCODELBL = 4;
        protected const int CPOLESLBL = 1;
        protected const int CENCLOSURELBL = 4;
        private IContainer components = null;
        private BoundGrid grid1;

        public RMMotor()
        {
            InitializeComponent();

            // Docking to Fill overrides the 834x605 size set in InitializeComponent, so the panel
            // takes its parent's client area.
            Dock = DockStyle.Fill;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Localized labels replace the designer's "$" placeholder text, so this must run after
            // InitializeComponent. All setup finishes before base.OnLoad raises Load.
            InitializeGrid();
            InitializeGridLiterals();

            ExpandTableBanners(new StyledGrid[] { grid1 });

            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            // This runs after the base layout so the grid is sized against the panel's updated
            // bounds.
            DoNewLayoutSingleSimpleGrid(grid1);
        }

        protected override void ResyncToModel()
        {
            // The model reference is refreshed on every resync because ResyncGridToModel reads
            // m_oModel and would otherwise bind to an older model.
            m_oModel = DtaDispatcher.Model;

            ResyncSingleGridToModel(grid1, true);
        }

        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Throws InvalidCastException if Nameplate is not an RMNameplate. m_oModel must
            // already be set, as ResyncToModel does.
            Motor oMotor = ((RMNameplate)(m_oModel.Nameplate)).Motor;

            // Each binding passes this panel, which implements ICellChangeListener, along with the
            // Motor instance and the name of the property the cell shows.
            oGrid.SetTextBinding(RMODEL, CMODEL, this, null, oMotor, "Model", false);

            // Each enum cell gets the combo base style before its enum binding.
            oGrid.SetBaseStyle(RPHASE, CPHASE, Obsaro.UI.Grid.EGridBaseStyle.ComboBox);
            // The Localizer supplies the display text for each ENumPhases value in the combo list.
            oGrid.SetEnumBinding(RPHASE, CPHASE, this, null, oMotor, "Phase", Dta7DataModelLib.Localizer, typeof(ENumPhases));

            // "0.000" shows three decimals, so 40 displays as 40.000.
            oGrid.SetDecimalBinding(RMAXAMBIENT, CMAXAMBIENT, this, null, oMotor, "MaxAmbient", "0.000");
            oGrid.SetDecimalBinding(RTIME, CTIME, this, null, oMotor, "TimeRating", "0.000");
            // NumberPoles uses an integer binding with format "0", so it shows no decimals.
            oGrid.SetIntegerBinding(RPOLES, CPOLES, this, null, oMotor, "NumberPoles", "0");

            // Service factor is bound as text rather than as a number, so it is stored as typed.
            oGrid.SetTextBinding(RSVCFACTOR, CSVCFACTOR, this, null, oMotor, "ServiceFactor", false);

            oGrid.SetBaseStyle(RDESIGN, CDESIGN, Obsaro.UI.Grid.EGridBaseStyle.ComboBox);
            // The NEMA design letter comes from the RMMotor_NEMA enum; Code and Enclosure below
            // follow the same combo pattern with their own enums.
            oGrid.SetEnumBinding(RDESIGN, CDESIGN, this, null, oMotor, "NEMA", Dta7DataModelLib.Localizer, typeof(RMMotor_NEMA));

            oGrid.SetTextBinding(RFRAME, CFRAME, this, null, oMotor, "Frame", false);

            oGrid.SetBaseStyle(RCODE, CCODE, Obsaro.UI.Grid.EGridBaseStyle.ComboBox);
            oGrid.SetEnumBinding(RCODE, CCODE, this, null, oMotor, "Code", Dta7DataModelLib.Localizer, typeof(RMMotor_Code));

            oGrid.SetBaseStyle(RENCLOSURE, CENCLOSURE, Obsaro.UI.Grid.EGridBaseStyle.ComboBox);
            oGrid.SetEnumBinding(RENCLOSURE, CENCLOSURE, this, null, oMotor, "Enclosure", Dta7DataModelLib.Localizer, typeof(RMMotor_Enclosure));
        }
        /// <summary>
        /// Called for cells bound above; the arguments describing the cell and its values are
        /// ignored.
        /// </summary>
        public void CellChanged(
            BoundGrid oSrcGrid,
            int ixRow,
            int ixColumn,
            object oDataSource,
            string sDataMember,
            object oTag,
            object oNewValue,
            object oOldValue
            )
        {
            // Every edited cell counts as a change, with no comparison of the old and new values.
            NotifyModelChanged(false);
        }

        private void InitializeGrid()
        {
            grid1.BeginUpdate();
            // Hides the header row and column, and the banner row as well.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            // The banner row stays hidden, so its "$Motor" text is never shown and
            // InitializeGridLiterals gives it no localized label.
            grid1.HideRows[RBANR] = true;
            grid1.UseNewLayoutApproach = true;
            // Lets the combo cells list up to 40 items before scrolling.
            grid1.DropDownRowCount = 40;
            grid1.EndUpdate(false);
        }

        private void InitializeGridLiterals()
        {
            // Left-hand labels go in column 1 of rows 2 to 6. Each one is overwritten, including
            // labels the designer gave without a "$".
            grid1[RMODEL, CMODELLBL].Text = SR.RMMotor_Model;
            grid1[RPHASE, CPHASELBL].Text = SR.RMMotor_Phase;
            grid1[RMAXAMBIENT, CMAXAMBIENTLBL].Text = SR.RMMotor_MaxAmbient;
            grid1[RTIME, CTIMELBL].Text = SR.RMMotor_TimeRating;
            grid1[RPOLES, CPOLESLBL].Text = SR.RMMotor_NumPoles;

            // Right-hand labels go in column 4, next to the values in column 5.
            grid1[RSVCFACTOR, CSVCFACTORLBL].Text = SR.RMMotor_ServiceFctr;
            grid1[RDESIGN, CDESIGNLBL].Text = SR.RMMotor_Design;
            grid1[RFRAME, CFRAMELBL].Text = SR.RMMotor_Frame;
            grid1[RCODE, CCODELBL].Text = SR.RMMotor_Code;
            grid1[RENCLOSURE, CENCLOSURELBL].Text = SR.RMMotor_Enclosure;
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose and only when it
            // exists. The grid itself is a child control, so the base class handles it.
            if (disposing && (this.components != null))
            {
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with fixed column widths, including the 3-pixel spacer in column 3, and
        /// with both scrollbars disabled. It also applies range styles that mark the value cells
        /// for the phase, design, code and enclosure as combo boxes.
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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();

            // grid1

            this.grid1.ActivateCurrentCellBehavior =
                ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)(
                    Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll |
                    Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell));

            this.grid1.ClickedOnDisabledCellBehavior =
                Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectAll;

            this.grid1.ColCount = 5;
            this.grid1.ColWidthEntries.AddRange(
                new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
                    new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
                    new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 150),
                    new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 132),
                    new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 3),
                    new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 157),
                    new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 121)});

            this.grid1.CoveredRanges.AddRange(
                new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
                    Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RBANR, CBANR, RBANR, CCODE)});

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
            this.grid1.Location = new System.Drawing.Point(25, 34);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";

            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(3);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RBANR, CBANR);
            gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle2.StyleInfo.Text = "$Motor";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RMODEL, CMODELLBL);
            gridRangeStyle3.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle3.StyleInfo.Text = "$Model";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RSVCFACTOR, CSVCFACTORLBL);
            gridRangeStyle4.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle4.StyleInfo.Text = "$Service Factor";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RPHASE, CPHASELBL);
            gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle5.StyleInfo.Text = "$Phase";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RPHASE, CPHASE);
            gridRangeStyle6.StyleInfo.CellType = "ComboBox";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RDESIGN, CDESIGNLBL);
            gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle7.StyleInfo.Text = "NEMA Design";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RDESIGN, CDESIGN);
            gridRangeStyle8.StyleInfo.CellType = "ComboBox";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RMAXAMBIENT, CMAXAMBIENTLBL);
            gridRangeStyle9.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle9.StyleInfo.Text = "$Max. Ambient";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RFRAME, CFRAMELBL);
            gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle10.StyleInfo.Text = "Frame";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RTIME, CTIMELBL);
            gridRangeStyle11.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle11.StyleInfo.Text = "$Time Rating";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RCODE, CCODELBL);
            gridRangeStyle12.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle12.StyleInfo.Text = "Code";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(RCODE, CCODE, RENCLOSURE, CENCLOSURE);
            gridRangeStyle13.StyleInfo.CellType = "ComboBox";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RPOLES, CPOLESLBL);
            gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle14.StyleInfo.Text = "$Num Poles";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(RENCLOSURE, CENCLOSURELBL);
            gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle15.StyleInfo.Text = "Enclosure";
            this.grid1.RangeStyles.AddRange(
                new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
                    gridRangeStyle15});
            this.grid1.ResizeColsBehavior =
                ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(
                    ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExcludeFrozen | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAllOpenEnded)
                    | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ExcludeLastFrozen)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 6;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] { new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21) });
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(653, 189);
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
            // RMMotor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Name = "RMMotor";
            this.Size = new System.Drawing.Size(834, 605);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
