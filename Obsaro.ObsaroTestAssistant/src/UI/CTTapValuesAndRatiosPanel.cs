/*
 * A Syncfusion grid edits a current transformer nameplate: row 1 holds a checkbox for its HasTaps
 * flag, and each tap in its CTTaps list gets a row from row 5 with name, power factor and
 * capacitance. OnLoad configures the grid, swaps in localized header texts and expands banners,
 * and OnLayout sizes the single grid. ResyncToModel re-reads the shared model before handing the
 * grid to the base resync, and ResyncGridToModel rebuilds the row count, bindings and row styles
 * from the nameplate. Edits come back through CellChanged, which notifies the model change and
 * asks for a layout resync when HasTaps changes.
 */
using Obsaro.UI.Grid;

using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class CTTapValuesAndRatiosPanel : DtaLeafPanelBase, Obsaro.UI.Grid.ICellChangeListener
    {
        /// <summary>
        /// Row 2 is a thin invisible spacer, and row 3's header spans columns 1 to 3 as one covered
        /// cell.
        /// </summary>
        protected const int G1_RHASTAPS = 1;
        protected const int G1_RTAPHEADER1 = 3;
        protected const int G1_RTAPHEADER2 = 4;
        protected const int G1_RFIRSTDATA = 5;
        /// <summary>
        /// Column numbers overlap by row: row 1 uses columns 1 and 2 for the checkbox and its
        /// label, while data rows use columns 1 to 3 for tap, power factor and capacitance.
        /// </summary>
        protected const int G1_CHASTAPCHK = 1;
        protected const int G1_CHASTAPSLBL = 2;
        protected const int G1_CTAP = 1;
        protected const int G1_CPF = 2;
        protected const int G1_CCAPACITANCE = 3;

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Obsaro.UI.Grid.BoundGrid grid1;

        public CTTapValuesAndRatiosPanel()
            : base()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Grid setup runs before base.OnLoad, so the grid is already configured when Load handlers
        /// run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitializeGrids();
            // Replaces the designer's header texts with localized strings.
            InitializeGridLiterals();
            base.ExpandTableBanners(new Obsaro.UI.Grid.StyledGrid[] { this.grid1 });
            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoNewLayoutSingleSimpleGrid(this.grid1);
        }

        protected override void ResyncToModel()
        {
            // Re-read the shared model so a resync never uses a replaced model.
            m_oModel = Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model;
            base.ResyncSingleGridToModel(this.grid1, true);
        }

        protected override void ResyncGridToModel(Obsaro.UI.Grid.BoundGrid grid1, bool bPreserveColumnWidths)
        {
            Obsaro.SFRA6DataModel.DtaSession oSession = m_oModel.CurrentDtaSession;
            // The direct cast throws InvalidCastException if the model's nameplate is not a
            // CurrentTransformerNameplate.
            Obsaro.SFRA6DataModel.CurrentTransformerNameplate ctNameplate = (Obsaro.SFRA6DataModel.CurrentTransformerNameplate)m_oModel.Nameplate;

            // Bracketing the rebinding with BeginUpdate and EndUpdate applies the many cell and
            // style changes as one update.
            grid1.BeginUpdate();

            // G1_RHASTAPS
            grid1.SetCheckBoxBinding(G1_RHASTAPS, G1_CHASTAPCHK, this
                                                    , null, ctNameplate, "HasTaps");
            // Repeats the gradient that InitializeComponent gives this cell.
            grid1[G1_RHASTAPS, G1_CHASTAPCHK].Interior = new BrushInfo(GradientStyle.Vertical,
                                                    Color.FromArgb(203, 199, 184), Color.FromArgb(238, 234, 216));

            int nextrownum = G1_RFIRSTDATA;
            // Rows 1 to 4 are the checkbox and headers, so each tap takes one row from row 5 on.
            // With 3 taps the count is 5 - 1 + 3 = 7, and with none it is 4.
            grid1.RowCount = nextrownum - 1 + ctNameplate.CTTaps.Count;

            foreach (Obsaro.SFRA6DataModel.CTTap tap in ctNameplate.CTTaps)
            {
                if (tap != null)
                {
                    // G1_RFIRSTDATA -> TAP NAME
                    grid1.SetTextBinding(nextrownum, G1_CTAP, this
                                        , null, tap, "Tap", false);

                    // The tap name stays bound either way; only power factor and capacitance
                    // depend on HasTaps.
                    if (ctNameplate.HasTaps)
                    {
                        // The base style is set on the whole row, so the active or inactive look
                        // covers all three columns.
                        grid1.SetBaseStyle(EGridBaseStyle.LineActive, GridRangeInfo.Row(nextrownum));
                        grid1.SetDecimalBinding(nextrownum, G1_CPF, this
                                                    , null, tap, "Pf", "0.000");
                        grid1.SetDecimalBinding(nextrownum, G1_CCAPACITANCE, this
                                                    , null, tap, "Cap", "0.0");
                    }
                    else
                    {
                        grid1.SetBaseStyle(EGridBaseStyle.LineInactive, GridRangeInfo.Row(nextrownum));
                        // No binding is set for these cells here, so clear any value shown from
                        // when the unit had taps.
                        grid1[nextrownum, G1_CPF].Text = "";
                        grid1[nextrownum, G1_CCAPACITANCE].Text = "";
                    }
                    
                    // Advances only for non-null taps, so filled rows stay contiguous from row 5.
                    nextrownum++;
                }
            }

            grid1.EndUpdate();
        }

        /// <summary>
        /// Bindings set in ResyncGridToModel pass this panel as their listener; only the data
        /// member name is inspected here, and the other arguments are ignored.
        /// </summary>
        public void CellChanged(Obsaro.UI.Grid.BoundGrid oSrcGrid,
            int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag,
            object oNewValue, object oOldValue)
        {
            bool bForceLayoutResync = false;
            if (sDataMember == "HasTaps")
            {
                // Toggling HasTaps changes which cells are bound and how rows are styled, so the
                // layout must be rebuilt, not just repainted.
                bForceLayoutResync = true;
            }

            // Need to notify only after all model changes are completed.
            this.NotifyModelChanged(bForceLayoutResync);
        }

        private void InitializeGrids()
        {
            this.grid1.BeginUpdate();

            // Row 0 and column 0 are the grid's own headers, which this panel does not show.
            grid1.HideRows[0] = grid1.HideCols[0] = true;

            // Overrides the false that InitializeComponent sets; OnLayout then sizes the grid
            // through DoNewLayoutSingleSimpleGrid.
            this.grid1.UseNewLayoutApproach = true;

            this.grid1.EndUpdate(false);
        }

        private void InitializeGridLiterals()
        {
            this.grid1[G1_RHASTAPS, G1_CHASTAPSLBL].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.AppCTTapAndRatio_HasTaps;
            // Column 1 is the anchor of the covered range over row 3, columns 1 to 3, so this text
            // spans the whole header.
            this.grid1[G1_RTAPHEADER1, 1].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.AppCTTapAndRatio_TapValuesHeader;
            this.grid1[G1_RTAPHEADER2, G1_CTAP].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.AppCTTapAndRatio_Tap;
            this.grid1[G1_RTAPHEADER2, G1_CPF].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.AppCTTapAndRatio_PercentPF;
            this.grid1[G1_RTAPHEADER2, G1_CCAPACITANCE].Text = Obsaro.SFRA6DataModel.LocalizedStrings.SR.AppCTTapAndRatio_Capacitance;
        }

        /// <summary>
        /// Designer-style disposal: owned components go first, then the base class releases the
        /// rest, including child controls such as the grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the grid; the dollar-prefixed header texts are overwritten by
        /// InitializeGridLiterals on load, and the row count of 6 is replaced on each resync by 4
        /// plus the tap count.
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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.BeepAndMove;
            this.grid1.ColCount = 3;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 44),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 102)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 3, 3)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DropDownRowCount = -1;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new System.Drawing.Point(36, 70);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.CellType = "CheckBox";
            gridRangeStyle1.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle1.StyleInfo.Text = "0";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle2.StyleInfo.Font.Bold = true;
            gridRangeStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridRangeStyle2.StyleInfo.Text = "Has Taps?";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 3);
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(2);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle5.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle5.StyleInfo.CellType = "TextBox";
            gridRangeStyle5.StyleInfo.Text = "$Current Transformer Tap Values";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 2);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle6.StyleInfo.Text = "";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 3);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(4);
            gridRangeStyle8.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle9.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle9.StyleInfo.Text = "$Tap";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 2);
            gridRangeStyle10.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle10.StyleInfo.Text = "$%PF";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle11.StyleInfo.BaseStyle = "ColumnHeader3";
            gridRangeStyle11.StyleInfo.Text = "$C (pF)";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle12.StyleInfo.BaseStyle = "";
            gridRangeStyle12.StyleInfo.CellType = "TextBox";
            gridRangeStyle12.StyleInfo.StrictValueType = true;
            gridRangeStyle12.StyleInfo.Text = "";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle13.StyleInfo.BaseStyle = "";
            gridRangeStyle13.StyleInfo.CellType = "TextBox";
            gridRangeStyle13.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridRangeStyle13.StyleInfo.Text = "";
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
            gridRangeStyle13});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.Default;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 6;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 6)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeModel;
            this.grid1.Size = new System.Drawing.Size(582, 188);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 0;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = Syncfusion.Windows.Forms.Grid.GridScrollbarMode.Enabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // CTTapValuesAndRatiosPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Name = "CTTapValuesAndRatiosPanel";
            this.Size = new System.Drawing.Size(966, 717);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
