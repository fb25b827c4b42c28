/*
 * Shows and edits a surge arrester nameplate in one bound grid. The designer code lays out the
 * cells, the covered ranges and the styles. On load, the panel hides the header rows, replaces the
 * placeholder texts with localized ones and sizes the banners. ResyncToModel takes the
 * dispatcher's current model and binds the cells to the session and the nameplate. Edits return
 * through CellChanged, which may add company, division or location entries to the shared lists
 * before it reports the model change. Each layout pass refits the single grid after the base
 * layout.
 */
using System;
using System.Windows.Forms;

using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms;

using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using System.ComponentModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// The panel passes itself as the listener to every binding and selector, so all cell edits
    /// come back through its CellChanged.
    /// </summary>
    public class SurgeArresterNameplatePanel : Obsaro.ObsaroTestAssistant.UI.NameplateLeafPanelBase, ICellChangeListener
    {
        /// <summary>
        /// Fields on the left (label in column 1, value in column 3) share a row with fields on the
        /// right (label in column 9, value in column 10). So Company and Location both use row 3,
        /// Division and Special ID row 4, and Serial Number and CCT Designation row 7. Row 5 is a
        /// 5-pixel invisible spacer.
        /// </summary>
        protected const int RBANNER = 1;
        protected const int RHEADER = 2;
        protected const int RCOMPANY = 3;
        protected const int RLOCATION = 3;
        protected const int RDIVISION = 4;
        protected const int RSPECIALID = 4;
        protected const int RDETAILSHEADER = 6;
        protected const int RSERIALNUM = 7;
        protected const int RCCTDESIGNATION = 7;
        protected const int CLABELS1 = 1;
        protected const int CLABELS2 = 9;
        /// <summary>
        /// In the designer code, left value cells cover columns 3 to 7, which takes in the 5-pixel
        /// invisible columns 4 and 6. Right values cover columns 10 to 11.
        /// </summary>
        protected const int CCOMPANY = 3;
        protected const int CLOCATION = 10;
        protected const int CDIVISION = 3;
        protected const int CSPECIALID = 10;
        protected const int CSERIALNUM = 3;
        protected const int CCCTDESIGNATION = 10;

        public SurgeArresterNameplatePanel()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Order matters here: set up the grid, then put in the localized labels, then size the
            // banners to that text.
            InitializeGrid();

            InitializeGridLiterals();

            // Must be after the call to InitializeGridLiterals or else gets wrong text sizes
            ExpandTableBanners(new StyledGrid[] { grid1 });

            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {

            base.OnLayout(e);

            // This runs on every layout pass, including resizes, so the grid is refitted after the
            // base class has laid out the panel.
            DoNewLayoutSingleSimpleGrid( grid1 );
        }

        protected override void ResyncToModel()
        {
            // The model is read again on each resync, so m_oModel follows the dispatcher's current
            // model rather than one captured at load.
            m_oModel = Obsaro.ObsaroTestAssistant.UI.DtaDispatcher.Model;
            ResyncSingleGridToModel(grid1, true);
        }

        /// <summary>
        /// The grid1 parameter hides the field of the same name, so every binding below goes to the
        /// grid passed in.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid grid1, bool bPreserveColumnWidths)
        {
            DtaSession session = m_oModel.CurrentDtaSession;
            // This cast throws if the current nameplate is not a SurgeArresterNameplate.
            SurgeArresterNameplate nameplate = (SurgeArresterNameplate)m_oModel.Nameplate;

            // Company and Location
            SetupCompanySelector(grid1, RCOMPANY, CCOMPANY, this, null, session);
            // All three selectors take the session rather than the nameplate.
            SetupDivisionSelector(grid1, RDIVISION, CDIVISION, this, null, session);
            SetupLocationSelector(grid1, RLOCATION, CLOCATION, this, null, session);

            // CellChanged later receives these member-name strings as sDataMember. Only the three
            // pick-list names get extra handling there.
            grid1.SetTextBinding(RSPECIALID, CSPECIALID, this, null, nameplate, "SpecialId");

            // Surge Arrester Details
            grid1.SetTextBinding(RSERIALNUM, CSERIALNUM, this, null, nameplate, "SerialNumber");
            // The CCT designation is bound to the session, not the nameplate.
            grid1.SetTextBinding(RCCTDESIGNATION, CCCTDESIGNATION, this, null, session, "CCTDesignation");

        }


        #region ICellChangeListener Members

        /// <summary>
        /// Only the three pick-list members add entries to the shared lists. Every edit, including
        /// special ID, serial number and CCT designation, still raises the model-changed notice
        /// with a false alert flag.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bAlertValid = false;
            // The match is on the bound member name, so renaming a binding's member would silently
            // skip its list update.
            switch (sDataMember)
            {
                case "Company":
                    // The cast lets null through but throws on a non-string value.
                    TestForAddListEntry(ixRow, ixColumn, s_cCompanies, (string)oNewValue);
                    break;

                case "Division":
                    TestForAddListEntry(ixRow, ixColumn, s_cDivisions, (string)oNewValue);
                    break;

                case "Location":
                    TestForAddListEntry(ixRow, ixColumn, s_cLocations, (string)oNewValue);
                    break;
            }

            NotifyModelChanged(bAlertValid);
        }
        #endregion


        #region Initialization
        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate bracket the changes, so the grid repaints once instead of
            // after each one.
            this.grid1.BeginUpdate();

            // Row 0 and column 0 are header cells. With the banner row also hidden, row 2 is the
            // first visible row.
            this.grid1.HideRows[0]
            = this.grid1.HideCols[0]
            = true;
            this.grid1.HideRows[RBANNER] = true;

            // This overrides the false value set in InitializeComponent.
            this.grid1.UseNewLayoutApproach = true;
            // A drop-down shows up to 40 entries before it scrolls.
            this.grid1.DropDownRowCount = 40;

            this.grid1.EndUpdate();
        }

        private void InitializeGridLiterals()
        {
            // These localized strings replace the designer's "$"-prefixed placeholder texts.
            this.grid1[RHEADER, 1].Text = SR.App_Nameplate_CompanyInfo;

            // CLABELS1 + 0 is the first cell of the left label range, which covers columns 1 and
            // 2. On the right, CLABELS2 + 0 is the label and columns 10 and 11 hold the value.
            this.grid1[RCOMPANY, CLABELS1 + 0].Text = SR.App_Nameplate_Company;
            this.grid1[RLOCATION, CLABELS2 + 0].Text = SR.App_Nameplate_Location;

            this.grid1[RDIVISION, CLABELS1 + 0].Text = SR.App_Nameplate_Division;
            this.grid1[RSPECIALID, CLABELS2 + 0].Text = SR.App_Nameplate_SpecialID;

            // This header also starts a covered range, from column 1 to CCCTDESIGNATION + 1, which
            // is 11.
            this.grid1[RDETAILSHEADER, 1].Text = SR.App_Nameplate_SurgeArrester_DetailsHeader;
            this.grid1[RSERIALNUM, CLABELS1 + 0].Text = SR.App_Nameplate_SerialNumber;
            this.grid1[RCCTDESIGNATION, CLABELS2 + 0].Text = SR.App_Nameplate_CCTDesignation;
        }
        #endregion
        

        #region IDisposable support:

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's container is released here. The grid is a child control, so
            // base.Dispose disposes it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private BoundGrid grid1;


        #region Windows Form Designer generated code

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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.Location = new System.Drawing.Point(5, 5);
            this.grid1.Margin = new System.Windows.Forms.Padding(2);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(796, 354);
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.TabIndex = 0;
            this.grid1.ActivateCurrentCellBehavior = ( (Syncfusion.Windows.Forms.Grid.GridCellActivateAction)( (Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll | Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell) ) );
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.RaiseClickCell;
            this.grid1.ColCount = 11;
            this.grid1.ColWidthEntries.AddRange( new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
                new Syncfusion.Windows.Forms.Grid.GridColWidth( 0, 35 ),
                new Syncfusion.Windows.Forms.Grid.GridColWidth( 1, 76 ),
                new Syncfusion.Windows.Forms.Grid.GridColWidth( 2, 79 ),
                new Syncfusion.Windows.Forms.Grid.GridColWidth( 3, 63 ),
                new Syncfusion.Windows.Forms.Grid.GridColWidth( 4, 5 ),
                new Syncfusion.Windows.Forms.Grid.GridColWidth( 5, 63 ),
                new Syncfusion.Windows.Forms.Grid.GridColWidth( 6, 5 ),
                new Syncfusion.Windows.Forms.Grid.GridColWidth( 7, 63 ),
                new Syncfusion.Windows.Forms.Grid.GridColWidth( 8, 5 ),
                new Syncfusion.Windows.Forms.Grid.GridColWidth( 9, 156 ),
                new Syncfusion.Windows.Forms.Grid.GridColWidth( 10, 100 ),
                new Syncfusion.Windows.Forms.Grid.GridColWidth( 11, 100 )} );
            this.grid1.CoveredRanges.Add( ( (Syncfusion.Windows.Forms.Grid.GridRangeInfo)( Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( 2, 1, 2, 11 ) ) ) );
            this.grid1.CoveredRanges.Add( ( (Syncfusion.Windows.Forms.Grid.GridRangeInfo)( Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RLOCATION, CLABELS2 + 1, RLOCATION, CLABELS2 + 2 ) ) ) );
            this.grid1.CoveredRanges.Add( ( (Syncfusion.Windows.Forms.Grid.GridRangeInfo)( Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RSPECIALID, CLABELS2 + 1, RSPECIALID, CLABELS2 + 2 ) ) ) );
            this.grid1.CoveredRanges.Add( ( (Syncfusion.Windows.Forms.Grid.GridRangeInfo)( Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RCCTDESIGNATION, CLABELS2 + 1, RCCTDESIGNATION, CLABELS2 + 2 ) ) ) );
            this.grid1.CoveredRanges.Add( ( (Syncfusion.Windows.Forms.Grid.GridRangeInfo)( Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RCOMPANY, CLABELS1, RCOMPANY, CLABELS1 + 1 ) ) ) );
            this.grid1.CoveredRanges.Add( ( (Syncfusion.Windows.Forms.Grid.GridRangeInfo)( Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RDIVISION, CLABELS1, RDIVISION, CLABELS1 + 1 ) ) ) );
            this.grid1.CoveredRanges.Add( ( (Syncfusion.Windows.Forms.Grid.GridRangeInfo)( Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RSERIALNUM, CLABELS1, RSERIALNUM, CLABELS1 + 1 ) ) ) );
            this.grid1.CoveredRanges.Add( ( (Syncfusion.Windows.Forms.Grid.GridRangeInfo)( Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RCOMPANY, CCOMPANY, RCOMPANY, CCOMPANY+4 ) ) ) );
            this.grid1.CoveredRanges.Add( ( (Syncfusion.Windows.Forms.Grid.GridRangeInfo)( Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RDIVISION, CDIVISION, RDIVISION, CDIVISION+4 ) ) ) );
            this.grid1.CoveredRanges.Add( ( (Syncfusion.Windows.Forms.Grid.GridRangeInfo)( Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RSERIALNUM, CSERIALNUM, RSERIALNUM, CSERIALNUM+4 ) ) ) );
            this.grid1.CoveredRanges.Add( ( (Syncfusion.Windows.Forms.Grid.GridRangeInfo)( Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RBANNER, CLABELS1, RBANNER, CCCTDESIGNATION + 1 ) ) ) );
            this.grid1.CoveredRanges.Add( ( (Syncfusion.Windows.Forms.Grid.GridRangeInfo)( Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RDETAILSHEADER, CLABELS1, RDETAILSHEADER, CCCTDESIGNATION + 1 ) ) ) );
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
            this.grid1.MaxRows = -1;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col( 4 );
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col( 6 );
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col( 8 );
            gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( 1, 1 );
            gridRangeStyle4.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle4.StyleInfo.Text = "$Surge Arrester Nameplate";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( 1, 5 );
            gridRangeStyle5.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle5.StyleInfo.Text = "";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( 2, 1 );
            gridRangeStyle6.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle6.StyleInfo.Text = "$Company and Location";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( 2, 5 );
            gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle7.StyleInfo.Text = "$Company and Location";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( 2, 7, 2, 8 );
            gridRangeStyle8.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle8.StyleInfo.Text = "$Company and Location";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( 2, CLABELS2 );
            gridRangeStyle9.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle9.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle9.StyleInfo.Text = "$Company and Location";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( 2, 10, 2, 11 );
            gridRangeStyle10.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle10.StyleInfo.Text = "$Company and Location";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( RCOMPANY, CLABELS1 );
            gridRangeStyle11.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle11.StyleInfo.Text = "$Company";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RCOMPANY, CCOMPANY, RDIVISION, CCOMPANY );
            gridRangeStyle12.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RCOMPANY, CCOMPANY+2, RDIVISION, CCOMPANY+2 );
            gridRangeStyle13.StyleInfo.CellType = "TextBox";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( RCOMPANY, CLABELS2 );
            gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle14.StyleInfo.Text = "$Location";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( RCOMPANY, CLABELS2+1 );
            gridRangeStyle15.StyleInfo.CellType = "ComboBox";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( RCOMPANY, CLABELS2+2 );
            gridRangeStyle16.StyleInfo.CellType = "TextBox";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( RDIVISION, CLABELS1 );
            gridRangeStyle17.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle17.StyleInfo.Text = "$Division";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( RSPECIALID, CLABELS2 );
            gridRangeStyle18.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle18.StyleInfo.Text = "$Special ID";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row( 5 );
            gridRangeStyle19.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( 5, 1 );
            gridRangeStyle20.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( 5, 9 );
            gridRangeStyle21.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( RDETAILSHEADER, 1 );
            gridRangeStyle22.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle22.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle22.StyleInfo.Text = "$Surge Arrester Details";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( RDETAILSHEADER, 5 );
            gridRangeStyle23.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RDETAILSHEADER, 7, RDETAILSHEADER, 8 );
            gridRangeStyle24.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( RDETAILSHEADER, CLABELS2 );
            gridRangeStyle25.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle25.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells( RDETAILSHEADER, 10, RDETAILSHEADER, 11 );
            gridRangeStyle26.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( RSERIALNUM, CLABELS1 );
            gridRangeStyle27.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle27.StyleInfo.Text = "$Serial Number";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( RSERIALNUM, CSERIALNUM+2 );
            gridRangeStyle28.StyleInfo.CellType = "TextBox";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( RCCTDESIGNATION, CLABELS2 );
            gridRangeStyle29.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle29.StyleInfo.Text = "$CCT Designation";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell( RCCTDESIGNATION, CCCTDESIGNATION );
            gridRangeStyle30.StyleInfo.CellType = "TextBox";
            this.grid1.RangeStyles.AddRange( new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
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
                gridRangeStyle30} );
            this.grid1.ResizeColsBehavior = ( (Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)( ( Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.InsideGrid ) | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders ) );
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 7;
            this.grid1.RowHeightEntries.AddRange( new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
                new Syncfusion.Windows.Forms.Grid.GridRowHeight( 0, 21 ),
                new Syncfusion.Windows.Forms.Grid.GridRowHeight( 5, 5 )} );
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SkipSerialization;
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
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
            // SurgeArresterNameplatePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SurgeArresterNameplatePanel";
            this.Size = new System.Drawing.Size(1015, 473);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
