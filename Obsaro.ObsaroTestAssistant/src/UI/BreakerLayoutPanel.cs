/*
 * Shows and edits a breaker's layout in one grid: three phase combos, a mechanism-position combo,
 * and a leading-pole choice with the other five pole numbers drawn around it. On load, the header
 * and banner rows are hidden, and the designer's texts in the label cells are overwritten with
 * localized labels. ResyncToModel then binds each editable cell to the BreakerLayout of the
 * current model's nameplate and fills the pole cells. Edits come back through CellChanged, which
 * turns phase texts into enum values and notifies the model. When the panel validates, the three
 * phases are checked, and a failure keeps focus on the panel and sets a flag on the main form.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using log4net;

using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using Obsaro.SFRA6DataModel;
using BelreLio;
using CysaRo;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Implements ICellChangeListener because this panel is passed to each grid binding in
    /// ResyncGridToModel, and CellChanged is where edits to those bound cells are handled.
    /// </summary>
    public class BreakerLayoutPanel : DtaInnerTestRunPanelBase, ICellChangeListener
    {
        #region Constructors

        public BreakerLayoutPanel()
        {
            InitializeComponent();
            // Field initializers run before this body, so m_aPhaseStrings already holds the three
            // phase texts. The copy keeps their A, B, C order, and the phase combo lists use that
            // order.
            m_cPhaseStrings.AddRange(m_aPhaseStrings);
            this.Dock = DockStyle.Fill;
        }

        #endregion

        #region Protected Event Methods

        /// <summary>
        /// Grid setup runs before base.OnLoad raises the Load event, so Load handlers see a grid
        /// whose hidden rows and label texts are already in place. Cell bindings are not made here;
        /// ResyncGridToModel makes them.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitializeGrid();
            InitializeGridLiterals();
            this.ExpandTableBanners(grid1);

            SetRunButtonEnabled(grid1);

            base.OnLoad(e);
        }

        /// <summary>
        /// DoNewLayoutOneGrid runs after base.OnLayout on every layout pass, and it works on grid1
        /// only.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoNewLayoutOneGrid(grid1);
        }
        protected override void ResyncToModel()
        {
            // ResyncGridToModel reads m_oModel, so the model reference must be refreshed before
            // the grid is rebuilt.
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(grid1, true);
        }

        /// <summary>
        /// Rebuilds the editable cells from the layout: phase combos in rows 3 to 5 of column 3,
        /// the mechanism position combo at row 8, column 4, and the leading pole choice at row 3,
        /// column 4. The cast to BreakerNameplate throws InvalidCastException if the model holds
        /// another nameplate type.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            BreakerLayout oLayout = ((BreakerNameplate)m_oModel.Nameplate).BreakerLayout;
            // These four values are the only leading-pole choices, and each one has a matching
            // branch below that fills the remaining pole cells.
            List<DataSourceElement> oDataSource = new List<DataSourceElement> { 
                new DataSourceElement(1, "1"),
                new DataSourceElement(2, "2"), 
                new DataSourceElement(5, "5"), 
                new DataSourceElement(6, "6")
            };

            oGrid.SetBaseStyle(EGridBaseStyle.Default, GridRangeInfo.Cells(RPHASE1, CPHASE, RPHASE3, CPHASE));

            oGrid.SetChoiceListBinding(RPHASE1, CPHASE, this, oLayout, null, "PhaseTop", m_cPhaseStrings);
            // The shown text comes from the same GetPhaseText call that builds m_aPhaseStrings, so
            // it matches one combo item exactly, and StringToPhaseEnum can map it back.
            oGrid.SetCellValue(RPHASE1, CPHASE, Dta.SessionPreferences.GetPhaseText(oLayout.PhaseTop));

            oGrid.SetChoiceListBinding(RPHASE2, CPHASE, this, oLayout, null, "PhaseMiddle", m_cPhaseStrings);
            oGrid.SetCellValue(RPHASE2, CPHASE, Dta.SessionPreferences.GetPhaseText(oLayout.PhaseMiddle));

            oGrid.SetChoiceListBinding(RPHASE3, CPHASE, this, oLayout, null, "PhaseBottom", m_cPhaseStrings);
            oGrid.SetCellValue(RPHASE3, CPHASE, Dta.SessionPreferences.GetPhaseText(oLayout.PhaseBottom));

            oGrid.SetBaseStyle(RPOSITION, CPOSITION, EGridBaseStyle.Default);
            oGrid.SetEnumBinding(RPOSITION, CPOSITION, this, null, oLayout, "MechanismPosition", Dta7DataModelLib.Localizer, typeof(EMechanismPosition));

            oGrid.SetBaseStyle(RBUSHING1, CBUSHINGLEFT, EGridBaseStyle.Default);
            // The Display and Value members name the string and number given to each
            // DataSourceElement, and the last argument starts the cell on the layout's current
            // leading pole.
            oGrid.SetChoiceDatasourceBinding(RBUSHING1, CBUSHINGLEFT, this, null, oLayout, "LeadingPolePosition", oDataSource, "Display", "Value", oLayout.LeadingPolePosition);

            // The leading pole sits at row 3, column 4, and the other five pole cells are numbered
            // relative to it. For example, leading pole 5 puts 6 beside it, 3 and 4 in the middle
            // row, and 1 and 2 in the bottom row. Any other value leaves those cells with their
            // previous text.
            if (oLayout.LeadingPolePosition == 1)
            {
                // Leading pole 1 gives the plain order: 1 2 in the top row, 3 4 in the middle, 5 6
                // at the bottom.
                grid1[RBUSHING1, CBUSHINGRIGHT].Text = "2";
                grid1[RBUSHING2, CBUSHINGLEFT].Text = "3";
                grid1[RBUSHING2, CBUSHINGRIGHT].Text = "4";
                grid1[RBUSHING3, CBUSHINGLEFT].Text = "5";
                grid1[RBUSHING3, CBUSHINGRIGHT].Text = "6";
            }
            else if (oLayout.LeadingPolePosition == 2)
            {
                // Leading pole 2 mirrors the plain order left to right by swapping each row's
                // pair: 2 1, 4 3, 6 5.
                grid1[RBUSHING1, CBUSHINGRIGHT].Text = "1";
                grid1[RBUSHING2, CBUSHINGLEFT].Text = "4";
                grid1[RBUSHING2, CBUSHINGRIGHT].Text = "3";
                grid1[RBUSHING3, CBUSHINGLEFT].Text = "6";
                grid1[RBUSHING3, CBUSHINGRIGHT].Text = "5";
            }
            else if (oLayout.LeadingPolePosition == 5)
            {
                grid1[RBUSHING1, CBUSHINGRIGHT].Text = "6";
                grid1[RBUSHING2, CBUSHINGLEFT].Text = "3";
                grid1[RBUSHING2, CBUSHINGRIGHT].Text = "4";
                grid1[RBUSHING3, CBUSHINGLEFT].Text = "1";
                grid1[RBUSHING3, CBUSHINGRIGHT].Text = "2";
            }
            else if (oLayout.LeadingPolePosition == 6)
            {
                // Leading pole 6 turns the plain order end to end: 6 5, 4 3, 2 1 from top to
                // bottom.
                grid1[RBUSHING1, CBUSHINGRIGHT].Text = "5";
                grid1[RBUSHING2, CBUSHINGLEFT].Text = "4";
                grid1[RBUSHING2, CBUSHINGRIGHT].Text = "3";
                grid1[RBUSHING3, CBUSHINGLEFT].Text = "2";
                grid1[RBUSHING3, CBUSHINGRIGHT].Text = "1";
            }
        }

        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixCol, object oDataSource, string sDataMember, Object oTag, 
                                object oNewValue, object oOldValue)
        {
            // Only a leading-pole change asks for pole states to be redisplayed. Every change,
            // including unlisted members, still notifies the model.
            bool bDisplayPoleStates = false;

            switch (sDataMember)
            {
                case "PhaseTop":
                    {
                        // The casts assume oTag holds the BreakerLayout and oNewValue holds a
                        // string; anything else throws InvalidCastException, and a null tag throws
                        // when the property is set.
                        BreakerLayout oLayout = (BreakerLayout)oTag;
                        // The combo returns display text, so the text is mapped back to the enum
                        // before it is stored.
                        oLayout.PhaseTop = StringToPhaseEnum((string)oNewValue);
                        break;
                    }

                case "PhaseMiddle":
                    {
                        BreakerLayout oLayout = (BreakerLayout)oTag;
                        oLayout.PhaseMiddle = StringToPhaseEnum((string)oNewValue);
                        break;
                    }

                case "PhaseBottom":
                    {
                        BreakerLayout oLayout = (BreakerLayout)oTag;                            
                        oLayout.PhaseBottom = StringToPhaseEnum((string)oNewValue);
                        break;
                    }

                case "LeadingPolePosition":
                    {
                        // This case writes nothing to the layout itself; it only asks
                        // NotifyModelChanged to redisplay pole states.
                        bDisplayPoleStates = true;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // Called once per edit, after the switch, whatever member changed.
            NotifyModelChanged(bDisplayPoleStates);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Handles the panel's Validating event, which InitializeComponent wires up. PreserveEdits
        /// is called on grid1 before the layout is read, and the check reads the layout from
        /// m_oModel, not from the grid cells.
        /// </summary>
        private void BreakerLayoutPanel_Validating(object sender, CancelEventArgs e)
        {
            PreserveEdits(grid1);
            BreakerLayout oBreakerLayout = ((BreakerNameplate)m_oModel.Nameplate).BreakerLayout;

            bool isError = ValidatePhases(oBreakerLayout) == false;
            // This flag is written on both outcomes, so a corrected layout clears the flag left by
            // an earlier failure.
            DtaDispatcher.DtaMainForm.UnresolvedCriticalValidationErrors = isError;

            if (isError)
            {
                MessageBox.Show(SR.Breaker_Layout_Incomplete, CysaRo.LocalizedStrings.SR.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancelling Validating keeps focus on the panel, so the user cannot leave until
                // the phases pass the check.
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Reads only the three phase members; the mechanism position and the leading pole take no
        /// part in the check.
        /// </summary>
        private bool ValidatePhases(BreakerLayout oLayout)
        {
            // The layout passes only when the numeric values of the three phases add up to 6.
            return ((int)oLayout.PhaseBottom + (int)oLayout.PhaseMiddle + (int)oLayout.PhaseTop) == 6;
        }

        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate bracket the row hiding and the layout switch, so both are
            // applied as one batch.
            grid1.BeginUpdate();

            // Row 0 and column 0 are the grid headers. Row 1 is the banner row, covered across
            // columns 1 to 7.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            grid1.HideRows[RBANR] = true;

            // This overrides the false value set in InitializeComponent.
            grid1.UseNewLayoutApproach = true;
            grid1.EndUpdate(false);
        }


        /// <summary>
        /// Each row and column pair here points at a cell that the designer filled with a text
        /// starting with $: (6,2) for A, (3,7) for B, (2,1) for C, (3,1) for D, the three phase
        /// labels in column 2, and (8,1) for position. Changing a constant moves the label, but the
        /// designer text stays in the old cell.
        /// </summary>
        private void InitializeGridLiterals()
        {

            // Column labels ------------------------

            grid1[RLABELA, CLABELA].Text = Dta7DataModelLib.Localizer.EnumString(typeof(EMechanismPosition), EMechanismPosition.A);
            grid1[RLABELB, CLABELB].Text = Dta7DataModelLib.Localizer.EnumString(typeof(EMechanismPosition), EMechanismPosition.B);

         
            // Row labels ------------------------
            grid1[RLABELC, CLABELC].Text = Dta7DataModelLib.Localizer.EnumString(typeof(EMechanismPosition), EMechanismPosition.C);
            grid1[RLABELD, CLABELD].Text = Dta7DataModelLib.Localizer.EnumString(typeof(EMechanismPosition), EMechanismPosition.D);
            grid1[RPHASE1, CPHASELABEL].Text = SR.Breaker_Layout_Phase;
            grid1[RPHASE2, CPHASELABEL].Text = SR.Breaker_Layout_Phase;
            grid1[RPHASE3, CPHASELABEL].Text = SR.Breaker_Layout_Phase;

            grid1[RPOSITION, CPOSITIONLABEL].Text = SR.Breaker_Layout_Position;


        }

        private EPhaseDesignations StringToPhaseEnum(string sPhase)
        {
            // After the loop, i is the index of the match in m_aPhaseStrings, or 3 when nothing
            // matches. A null sPhase throws here.
            int i = 0;
            foreach(var phase in m_aPhaseStrings)
            {
                // String.Equals compares ordinally and with case, which works because the combo
                // items and the cell text both come from GetPhaseText.
                if (sPhase.Equals(phase))
                {
                    break;
                }
                i++;
            }

            // An unmatched string leaves the default value 0 in place.
            EPhaseDesignations ePhase = 0;
            // The case order must follow m_aPhaseStrings (A, B, C), because the index alone picks
            // the enum value.
            switch (i)
            {
                case 0:
                    ePhase = EPhaseDesignations.PhaseA;
                    break;
                case 1:
                    ePhase = EPhaseDesignations.PhaseB;
                    break;
                case 2:
                    ePhase = EPhaseDesignations.PhaseC;
                    break;
            }
            return ePhase;
        }

        #endregion

        #region Private, Auto-Generated Methods

        /// <summary>
        /// OpenCircuitImg was created with components as its container, so disposing components
        /// also disposes the image list.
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
        /// Builds grid1 with 8 rows and 7 columns. Column 5 of rows 3 to 5 shows the first
        /// OpenCircuitImg image between pole columns 4 and 6, and row 7 is a 5-pixel invisible
        /// spacer. Covered ranges merge the C row, the D and B side columns across rows 3 to 6, and
        /// row 8 into a label and a combo. The Validating handler is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BreakerLayoutPanel));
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
            this.OpenCircuitImg = new System.Windows.Forms.ImageList(this.components);
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            //
            // OpenCircuitImg
            // 
            this.OpenCircuitImg.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("OpenCircuitImg.ImageStream")));
            this.OpenCircuitImg.TransparentColor = System.Drawing.Color.Transparent;
            this.OpenCircuitImg.Images.SetKeyName(0, "OpenCircuit.png");
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.Default;
            this.grid1.ColCount = 7;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 28),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 83),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 42),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 42),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 29)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 6, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 1, 8, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 4, 8, 5),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 6, 7)});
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
            this.grid1.Location = new System.Drawing.Point(27, 81);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle1.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle1.StyleInfo.Text = "$Layout";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle2.StyleInfo.Font.Bold = true;
            gridRangeStyle2.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle2.StyleInfo.Font.Italic = false;
            gridRangeStyle2.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle2.StyleInfo.Font.Strikeout = false;
            gridRangeStyle2.StyleInfo.Font.Underline = false;
            gridRangeStyle2.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle2.StyleInfo.Text = "$C";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 7);
            gridRangeStyle3.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle4.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle4.StyleInfo.Font.Bold = true;
            gridRangeStyle4.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle4.StyleInfo.Font.Italic = false;
            gridRangeStyle4.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle4.StyleInfo.Font.Strikeout = false;
            gridRangeStyle4.StyleInfo.Font.Underline = false;
            gridRangeStyle4.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle4.StyleInfo.Text = "$D";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 5, 2);
            gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle5.StyleInfo.Text = "$Phase:";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 5, 3);
            gridRangeStyle6.StyleInfo.CellType = "ComboBox";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 4);
            gridRangeStyle7.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle7.StyleInfo.CellType = "ComboBox";
            gridRangeStyle7.StyleInfo.Font.Bold = true;
            gridRangeStyle7.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle7.StyleInfo.Font.Italic = false;
            gridRangeStyle7.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle7.StyleInfo.Font.Strikeout = false;
            gridRangeStyle7.StyleInfo.Font.Underline = false;
            gridRangeStyle7.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle7.StyleInfo.Text = "$1";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 4, 5);
            gridRangeStyle8.StyleInfo.BaseStyle = "Image";
            gridRangeStyle8.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid, System.Drawing.Color.White);
            gridRangeStyle8.StyleInfo.ImageIndex = 0;
            gridRangeStyle8.StyleInfo.ImageList = this.OpenCircuitImg;
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle9.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle9.StyleInfo.Font.Bold = true;
            gridRangeStyle9.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle9.StyleInfo.Font.Italic = false;
            gridRangeStyle9.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle9.StyleInfo.Font.Strikeout = false;
            gridRangeStyle9.StyleInfo.Font.Underline = false;
            gridRangeStyle9.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle9.StyleInfo.Text = "$2";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle10.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle10.StyleInfo.Font.Bold = true;
            gridRangeStyle10.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle10.StyleInfo.Font.Italic = false;
            gridRangeStyle10.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle10.StyleInfo.Font.Strikeout = false;
            gridRangeStyle10.StyleInfo.Font.Underline = false;
            gridRangeStyle10.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle10.StyleInfo.Text = "$B";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 5, 1);
            gridRangeStyle11.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 4);
            gridRangeStyle12.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle12.StyleInfo.Font.Bold = true;
            gridRangeStyle12.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle12.StyleInfo.Font.Italic = false;
            gridRangeStyle12.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle12.StyleInfo.Font.Strikeout = false;
            gridRangeStyle12.StyleInfo.Font.Underline = false;
            gridRangeStyle12.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle12.StyleInfo.Text = "$3";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 6);
            gridRangeStyle13.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle13.StyleInfo.Font.Bold = true;
            gridRangeStyle13.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle13.StyleInfo.Font.Italic = false;
            gridRangeStyle13.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle13.StyleInfo.Font.Strikeout = false;
            gridRangeStyle13.StyleInfo.Font.Underline = false;
            gridRangeStyle13.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle13.StyleInfo.Text = "$4";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 7, 5, 7);
            gridRangeStyle14.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 4);
            gridRangeStyle15.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle15.StyleInfo.Font.Bold = true;
            gridRangeStyle15.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle15.StyleInfo.Font.Italic = false;
            gridRangeStyle15.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle15.StyleInfo.Font.Strikeout = false;
            gridRangeStyle15.StyleInfo.Font.Underline = false;
            gridRangeStyle15.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle15.StyleInfo.Text = "$5";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            gridRangeStyle16.StyleInfo.BaseStyle = "Image";
            gridRangeStyle16.StyleInfo.ImageIndex = 0;
            gridRangeStyle16.StyleInfo.ImageList = this.OpenCircuitImg;
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 6);
            gridRangeStyle17.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle17.StyleInfo.Font.Bold = true;
            gridRangeStyle17.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle17.StyleInfo.Font.Italic = false;
            gridRangeStyle17.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle17.StyleInfo.Font.Strikeout = false;
            gridRangeStyle17.StyleInfo.Font.Underline = false;
            gridRangeStyle17.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle17.StyleInfo.Text = "$6";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 2);
            gridRangeStyle18.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle18.StyleInfo.Font.Bold = true;
            gridRangeStyle18.StyleInfo.Font.Facename = "Tahoma";
            gridRangeStyle18.StyleInfo.Font.Italic = false;
            gridRangeStyle18.StyleInfo.Font.Size = 7.75F;
            gridRangeStyle18.StyleInfo.Font.Strikeout = false;
            gridRangeStyle18.StyleInfo.Font.Underline = false;
            gridRangeStyle18.StyleInfo.Font.Unit = System.Drawing.GraphicsUnit.Point;
            gridRangeStyle18.StyleInfo.Text = "$A";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 1, 7, 7);
            gridRangeStyle19.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle20.StyleInfo.Text = "$ Mechanical Position:";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 2);
            gridRangeStyle21.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle21.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
            gridRangeStyle21.StyleInfo.Text = "";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 3);
            gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle22.StyleInfo.CellType = "TextBox";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 4);
            gridRangeStyle23.StyleInfo.CellType = "ComboBox";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 6, 8, 7);
            gridRangeStyle24.StyleInfo.BaseStyle = "Invisible";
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
            gridRangeStyle24});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.Default;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 8;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(7, 5)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(563, 233);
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
            // BreakerLayoutPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Name = "BreakerLayoutPanel";
            this.Size = new System.Drawing.Size(660, 431);
            this.Validating += new System.ComponentModel.CancelEventHandler(this.BreakerLayoutPanel_Validating);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region protected constants

        //--------------------------------
        // column assignments
        //--------------------------------
        protected const int CBANR = 1;	    // Banner
        /// <summary>
        /// Row and column constants are used in pairs: RLABELA with CLABELA is cell (6,2), and
        /// RLABELB with CLABELB is (3,7). Some columns share a value, such as CPOSITION and
        /// CBUSHINGLEFT at 4, because their cells sit in different rows.
        /// </summary>
        protected const int CLABELA = 2;    // Row label
        protected const int CLABELB = 7;    // Right hand column label
        protected const int CLABELC = 1;    // Bushing 1 label
        protected const int CLABELD = 1;    // Bushing 3 label
        protected const int CPHASELABEL = 2; // Phase label
        protected const int CPOSITIONLABEL = 1; // Position Label
        protected const int CPHASE = 3;     // phase designation
        protected const int CPOSITION = 4;     // Position designation

        protected const int CBUSHINGLEFT = 4;     // Left bushing
        protected const int CBUSHINGRIGHT = 6; // Right bushing
        //--------------------------------
        // Row assignments
        //--------------------------------
        protected const int RBANR = 1;      // banner    
        protected const int RLABELA = 6;    // first row label
        protected const int RLABELB = 3;    // second row label
        protected const int RLABELD = 3;    // Left bushing label
        protected const int RLABELC = 2;    // Right bushing label

        /// <summary>
        /// The bushing rows equal the phase rows, so each phase combo in column 3 sits on the same
        /// row as a pair of pole cells in columns 4 and 6.
        /// </summary>
        protected const int RBUSHING1 = 3;  // bushing 1 row
        protected const int RBUSHING2 = 4;  // bushing 2 row
        protected const int RBUSHING3 = 5;  // bushing 3 row

        protected const int RPHASE1 = 3;    // phase designation 1st row
        protected const int RPHASE2 = 4;    // phase designation 2nd row
        protected const int RPHASE3 = 5;    // phase designation 3rd row
        protected const int RPOSITION = 8;    // position designation 
        #endregion
        private IContainer components;
        private BoundGrid grid1;
        private ImageList OpenCircuitImg;
        private string sPositionA = Dta7DataModelLib.Localizer.EnumString(typeof(EMechanismPosition), EMechanismPosition.A);
        /// <summary>
        /// These texts are computed once, when the panel is built. StringToPhaseEnum searches this
        /// array by position.
        /// </summary>
        private string[] m_aPhaseStrings = new string[] { Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseA),
													Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseB), 
													Dta.SessionPreferences.GetPhaseText(EPhaseDesignations.PhaseC) };

        /// <summary>
        /// The same collection instance is passed to all three phase combo bindings.
        /// </summary>
        private StringCollection m_cPhaseStrings = new StringCollection();
    }
}
