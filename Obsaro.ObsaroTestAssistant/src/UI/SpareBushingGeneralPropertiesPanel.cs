/*
 * Shows the spare bushing's dimension and general nameplate values in one grid whose layout,
 * merged cells and placeholder texts come from InitializeComponent. On load, the grid's header
 * row, header column and banner row are hidden, and the labels are set from localized strings.
 * ResyncGridToModel binds each value cell to a named property of the nameplate's BushingDimensions
 * object, passing the panel itself as the change listener. Edits therefore come back through
 * CellChanged, which only flags the model as changed. ResyncToModel takes the dispatcher's model
 * again and rebinds grid1 after a revert.
 */
namespace Obsaro.ObsaroTestAssistant.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BelreLio;
    using Obsaro.ObsaroTestAssistant.LocalizedStrings;
    using Obsaro.Reporting;
    using Obsaro.Reporting.Services;
    using Obsaro.SFRA6DataModel;
    using Obsaro.UI.Grid;

    using Syncfusion.Windows.Forms.Grid;

    #region Grid diagram

    /// <summary>
    /// Edits the spare bushing's general nameplate fields in one bound grid and reports every edit
    /// to the model.
    /// </summary>
    public class SpareBushingGeneralPropertiesPanel : DtaLeafPanelBase, ICellChangeListener
    {
        #region Constants

        /// <summary>
        /// Rows are shared by the two label/value column pairs, so constants with equal values
        /// (RFORM and RSTATUS are both 3) name the left and right field of the same row. Row 9 is a
        /// thin invisible spacer, so the comments start at row 10.
        /// </summary>
        protected const int RBANNER = 1;
        /// <summary>
        /// The header row is merged across columns 1 to 7 in the designer, so its single text cell
        /// at column 1 spans the whole table width.
        /// </summary>
        protected const int RHEADER = 2;
        protected const int RFORM = 3;
        protected const int RSTATUS = 3;
        protected const int RKEYNUMBER = 4;
        protected const int RAMPRATING2 = 4;
        protected const int RFILLINGTYPE = 5;
        protected const int RAMPRATING3 = 5;
        protected const int RAPPLICATION = 6;
        protected const int RMINOILLEVEL = 6;
        protected const int RAPPLICATIONSTD = 7;
        protected const int RCOLOR = 7;
        protected const int RSTDOFMEASURE = 8;
        protected const int RPCBCONTENT = 8;
        /// <summary>
        /// Comments sit in a block that the designer merges across rows 10 to 16 and columns 2 to
        /// 7, so this one bound cell is a large multi-line area. Its label in column 1 is merged
        /// over the same rows.
        /// </summary>
        protected const int RCOMMENTS = 10;

        /// <summary>
        /// Labels sit in columns 1 and 5, with their values in 2 and 6. The designer merges each
        /// value cell with the column to its right, so moving a constant also means changing the
        /// CoveredRanges in InitializeComponent.
        /// </summary>
        protected const int CLABELS1 = 1;
        /// <summary>
        /// The right-hand labels start at column 5 because column 4 is a 5-pixel column styled
        /// Invisible, which acts as a gap between the two field pairs.
        /// </summary>
        protected const int CLABELS2 = 5;
        /// <summary>
        /// Left value cells in column 2 are merged with column 3 (for example Cells(3, 2, 3, 3)),
        /// and right value cells in column 6 are merged with column 7.
        /// </summary>
        protected const int CFORM = 2;
        protected const int CSTATUS = 6;
        protected const int CKEYNUMBER = 2;
        protected const int CAMPRATING2 = 6;
        protected const int CFILLINGTYPE = 2;
        protected const int CAMPRATING3 = 6;
        protected const int CAPPLICATION = 2;
        protected const int CMINOILLEVEL = 6;
        protected const int CAPPLICATIONSTD = 2;
        protected const int CCOLOR = 6;
        protected const int CSTDOFMEASURE = 2;
        protected const int CPCBCONTENT = 6;
        protected const int CCOMMENTS = 2;

        #endregion

        #region Fields

        private IContainer components;
        /// <summary>
        /// The grid is the panel's only child control, created in InitializeComponent with this
        /// panel as its SizingParent.
        /// </summary>
        private BoundGrid grid1;

        #endregion

        #region Construction / Destruction / IDisposable implementation

        public SpareBushingGeneralPropertiesPanel()
        {
            InitializeComponent();
            // Fills the host so the grid's SizingParent layout follows the panel size.
            Dock = DockStyle.Fill;
        }

        #endregion

        #region Event handlers

        // ----------------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            // The localized literals replace the "$"-prefixed placeholder texts set in the
            // designer, so they must be applied after the designer setup and before the base load.
            InitializeGrid();
            InitializeGridLiterals();

            // The single grid is passed as a one-element array.
            base.ExpandTableBanners(new StyledGrid[] { grid1 });
            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // This runs after the base layout on every layout pass, so the grid is sized again
            // whenever the panel changes size. InitializeGrid turns on UseNewLayoutApproach for
            // the same grid.
            DoNewLayoutSingleSimpleGrid(grid1);
        }

        #endregion

        #region Grid methods

        /// <summary>
        /// Called when reverting a session
        /// </summary>
        protected override void ResyncToModel()
        {
            // Takes the model again from the dispatcher so that a reverted session is bound
            // instead of the previous one.
            m_oModel = DtaDispatcher.Model;

            ResyncSingleGridToModel(grid1, true);
        }

        /// <summary>
        /// Inside this method, grid1 is the parameter and hides the field of the same name, so the
        /// bindings go to whichever grid the caller passes.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid grid1, bool bPreserveColumnWidths)
        {
            var model = m_oModel.CurrentDtaSession;
            // The nameplate must be a SpareBushingNameplate, because the cast throws for any other
            // type.
            var nameplate = (SpareBushingNameplate)m_oModel.Nameplate;
            // Every binding below uses this dimensions object as its data source and names the
            // property as a string, so renaming a property on that type also means changing its
            // string here.
            var oDimensions = nameplate.BushingDimensions;

            // The exclusive style is set before the enum binding so the cell becomes a pick-list
            // of ESpareBushingStatus values.
            grid1.SetBaseStyle(RSTATUS, CSTATUS, EGridBaseStyle.ComboExclusive);// "ComboExclusive");
            grid1.SetEnumBinding(RSTATUS, CSTATUS, this, null, oDimensions, "Status",
                    Dta7DataModelLib.Localizer, typeof(ESpareBushingStatus));

            grid1.SetBaseStyle(RSTDOFMEASURE, CSTDOFMEASURE, EGridBaseStyle.ComboExclusive);// "ComboExclusive");
            // The standard of measure becomes a pick-list of EMeasurmentStd values in the same way
            // as Status.
            grid1.SetEnumBinding(RSTDOFMEASURE, CSTDOFMEASURE, this, null, oDimensions, "StdMeasurement", Dta7DataModelLib.Localizer, typeof(EMeasurmentStd));
            
            // Numbers are shown with two decimals, so 12.5 displays as 12.50.
            grid1.SetDecimalBinding(RAMPRATING2, CAMPRATING2, this, null, oDimensions, "AmpRating2", "0.00");
            grid1.SetDecimalBinding(RAMPRATING3, CAMPRATING3, this, null, oDimensions, "AmpRating3", "0.00");
            grid1.SetDecimalBinding(RMINOILLEVEL, CMINOILLEVEL, this, null, oDimensions, "MinimumOilLevel", "0.00");
            grid1.SetDecimalBinding(RPCBCONTENT, CPCBCONTENT, this, null, oDimensions, "PCBContent", "0.00");
            // Text fields bind straight to their string properties; each call uses the row and
            // column constant pair of its field.
            grid1.SetTextBinding(RFORM, CFORM, this, null, oDimensions, "Form", false);
            grid1.SetTextBinding(RKEYNUMBER, CKEYNUMBER, this, null, oDimensions, "KeyNumber", false);
            grid1.SetTextBinding(RFILLINGTYPE, CFILLINGTYPE, this, null, oDimensions, "Filling", false);
            grid1.SetTextBinding(RAPPLICATION, CAPPLICATION, this, null, oDimensions, "Application", false);
            grid1.SetTextBinding(RAPPLICATIONSTD, CAPPLICATIONSTD, this, null, oDimensions, "ApplicationStd", false);
            grid1.SetTextBinding(RCOLOR, CCOLOR, this, null, oDimensions, "Color", false);
            // The comment binds to the top-left cell of the merged block that starts at row 10.
            grid1.SetTextBinding(RCOMMENTS, CCOMMENTS, this, null, oDimensions, "Comment", false);
        }

        #endregion

        #region Callbacks

        // ----------------------------------------------------------------------------
        public void CellChanged(BoundGrid oSrcGrid,
                                int ixRow, int ixColumn,
                                object oDataSource, string sDataMember, object oTag,
                                object oNewValue, object oOldValue)
        {
            // Any bound cell edit marks the model changed, whatever cell or value it was.
            NotifyModelChanged(false);
        }

        #endregion

        #region Initialization routines

        private void InitializeGrid()
        {
            // The hiding and the layout switch are made between BeginUpdate and EndUpdate, so the
            // grid is not redrawn for each single change.
            grid1.BeginUpdate();

            // Hides the grid's header row and column, then the banner row.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            grid1.HideRows[RBANNER] = true;

            // This setting is made here, before any OnLayout pass calls
            // DoNewLayoutSingleSimpleGrid for this grid.
            grid1.UseNewLayoutApproach = true;
            grid1.EndUpdate();
        }

        private void InitializeGridLiterals()
        {
            // Each label is written to the top-left cell of its merged range, which is the cell
            // the grid shows for the whole range.
            grid1[RHEADER, CLABELS1].Text = SR.App_SBGenProp_General;
            grid1[RFORM, CLABELS1].Text = SR.App_SBGenProp_Form;
            // The Status label can use RFORM because both fields are on row 3. The same holds for
            // the other right-hand labels below.
            grid1[RFORM, CLABELS2].Text = SR.App_SBGenProp_Status;
            grid1[RKEYNUMBER, CLABELS1].Text = SR.App_SBGenProp_Key;
            grid1[RKEYNUMBER, CLABELS2].Text = SR.App_SBGenProp_AmpRating2;
            grid1[RFILLINGTYPE, CLABELS1].Text = SR.App_SBGenProp_FillingType;
            grid1[RFILLINGTYPE, CLABELS2].Text = SR.App_SBGenProp_AmpRating3;
            grid1[RAPPLICATION, CLABELS1].Text = SR.App_SBGenProp_Application;
            grid1[RAPPLICATION, CLABELS2].Text = SR.App_SBGenProp_MinOilLevel;
            grid1[RAPPLICATIONSTD, CLABELS1].Text = SR.App_SBGenProp_ApplicationStd;
            grid1[RAPPLICATIONSTD, CLABELS2].Text = SR.App_SBGenProp_Color;
            grid1[RSTDOFMEASURE, CLABELS1].Text = SR.App_SBGenProp_StdOfMeasure;
            // Like every label here, this replaces the text set in the designer.
            grid1[RSTDOFMEASURE, CLABELS2].Text = SR.App_SBGenProp_PCBContent;
            // The Comments label goes in column 1, which the designer merges over rows 10 to 16
            // beside the comment block.
            grid1[RCOMMENTS, CLABELS1].Text = SR.App_SBGenProp_Comments;
        }

        #endregion

        #region IDisposable

        // ----------------------------------------------------------------------------
        protected override void Dispose( bool disposing )
        {
            // Components are disposed only on an explicit Dispose call and only when the container
            // exists.
            if( disposing && components != null )
                components.Dispose();
            // The base Dispose runs whether or not disposing is true, so its cleanup happens on
            // both paths.
            base.Dispose( disposing );
        }


        #endregion // IDisposable

        #region Component Designer generated code

        // ----------------------------------------------------------------------------
        private void InitializeComponent()
        {
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle4 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle6 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle8 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle10 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle12 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle19 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle20 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle25 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle27 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle30 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle32 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle36 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle38 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle41 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle42 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle43 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle44 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle45 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle46 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle47 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle48 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle49 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle50 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle51 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle52 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle53 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle54 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle55 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle56 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle57 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle58 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle59 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle60 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle61 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle62 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle63 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle64 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle65 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle66 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle67 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle68 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle gridRangeStyle69 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.PositionCaret)));
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectRange;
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
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 2, 8, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 6, 8, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 2, 9, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 3, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(5, 2, 5, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 1, 16, 1),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 2, 16, 7)});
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
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle4.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle4.StyleInfo.Text = "";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle6.StyleInfo.Text = "$General";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 4);
            gridRangeStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 2, 7);
            gridRangeStyle12.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle19.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle19.StyleInfo.Text = "$Form";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 5, 2);
            gridRangeStyle20.StyleInfo.CellType = "TextBox";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle25.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle25.StyleInfo.Text = "$Status";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle27.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle30.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle30.StyleInfo.CellType = "TextBox";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle32.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle32.StyleInfo.Text = "$Key #";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 3);
            gridRangeStyle36.StyleInfo.CellType = "TextBox";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle38.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle38.StyleInfo.Text = "$Amp Rating 2";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 6, 5, 6);
            gridRangeStyle41.StyleInfo.CellType = "TextBox";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle42.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle42.StyleInfo.Text = "$Filling Type";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            gridRangeStyle43.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle43.StyleInfo.Text = "$Amp Rating 3";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 7);
            gridRangeStyle44.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle45.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle45.StyleInfo.Text = "$Application";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
            gridRangeStyle46.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle46.StyleInfo.Text = "$Min Oil Level";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle47.StyleInfo.Text = "$Application Std.";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle48.StyleInfo.CellType = "TextBox";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 5);
            gridRangeStyle49.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle49.StyleInfo.Text = "$Color";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 7, 7);
            gridRangeStyle50.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle50.StyleInfo.CellType = "TextBox";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle51.StyleInfo.Text = "$Std. of Measure";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 2, 8, 3);
            gridRangeStyle52.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 5);
            gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle53.StyleInfo.Text = "PCB Content";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(9);
            gridRangeStyle54.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle55.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle55.StyleInfo.Text = "";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 5);
            gridRangeStyle56.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle56.StyleInfo.Text = "";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 7);
            gridRangeStyle57.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
            gridRangeStyle58.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle58.StyleInfo.Text = "$Comments";
            gridRangeStyle59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2);
            gridRangeStyle59.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 5, 12, 5);
            gridRangeStyle60.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle60.StyleInfo.Text = "";
            gridRangeStyle61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 6);
            gridRangeStyle61.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 7);
            gridRangeStyle62.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 1, 12, 1);
            gridRangeStyle63.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle63.StyleInfo.Text = "";
            gridRangeStyle64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            gridRangeStyle64.StyleInfo.BaseStyle = "";
            gridRangeStyle64.StyleInfo.CellType = "TextBox";
            gridRangeStyle64.StyleInfo.Text = "";
            gridRangeStyle65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 3);
            gridRangeStyle65.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle65.StyleInfo.CellType = "TextBox";
            gridRangeStyle65.StyleInfo.Text = "";
            gridRangeStyle66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 7, 12, 7);
            gridRangeStyle66.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 2, 12, 3);
            gridRangeStyle67.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 1);
            gridRangeStyle68.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle68.StyleInfo.Text = "";
            gridRangeStyle69.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 5, 16, 7);
            gridRangeStyle69.StyleInfo.BaseStyle = "Standard";
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            gridRangeStyle1,
            gridRangeStyle2,
            gridRangeStyle4,
            gridRangeStyle6,
            gridRangeStyle8,
            gridRangeStyle10,
            gridRangeStyle12,
            gridRangeStyle19,
            gridRangeStyle20,
            gridRangeStyle25,
            gridRangeStyle27,
            gridRangeStyle30,
            gridRangeStyle32,
            gridRangeStyle36,
            gridRangeStyle38,
            gridRangeStyle41,
            gridRangeStyle42,
            gridRangeStyle43,
            gridRangeStyle44,
            gridRangeStyle45,
            gridRangeStyle46,
            gridRangeStyle47,
            gridRangeStyle48,
            gridRangeStyle49,
            gridRangeStyle50,
            gridRangeStyle51,
            gridRangeStyle52,
            gridRangeStyle53,
            gridRangeStyle54,
            gridRangeStyle55,
            gridRangeStyle56,
            gridRangeStyle57,
            gridRangeStyle58,
            gridRangeStyle59,
            gridRangeStyle60,
            gridRangeStyle61,
            gridRangeStyle62,
            gridRangeStyle63,
            gridRangeStyle64,
            gridRangeStyle65,
            gridRangeStyle66,
            gridRangeStyle67,
            gridRangeStyle68,
            gridRangeStyle69});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineBounds) 
            | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 16;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(2, 23),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(9, 7)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(851, 430);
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
            // SpareBushingGeneralPropertiesPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Name = "SpareBushingGeneralPropertiesPanel";
            this.Size = new System.Drawing.Size(966, 465);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion // Component Designer generated code
    }

    #endregion
}
