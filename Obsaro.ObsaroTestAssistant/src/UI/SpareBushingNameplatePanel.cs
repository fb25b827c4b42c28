/*
 * Shows a spare bushing nameplate as an editable grid that is bound to the current model's
 * nameplate and test session. On load, the panel sets grid options and replaces the designer's "$"
 * placeholder labels with localized strings. It then expands the banners and builds the
 * manufacturer list, and only after that runs the base load. Each resync fetches the model from
 * DtaDispatcher again, and ResyncGridToModel binds every value cell to a nameplate or session
 * property. Edits come back through CellChanged, which extends the company, division or location
 * lists, clears Type on a manufacturer change and rejects years outside 1900–2050 before notifying
 * the model. The row and column constants, the literal positions in InitializeGridLiterals and the
 * designer's covered ranges all describe the same layout, so they must be changed together.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

using Obsaro.UI.Grid;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;


namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Every binding in ResyncGridToModel is given this panel, and as an ICellChangeListener the
    /// panel takes the resulting edits in CellChanged.
    /// </summary>
    public class SpareBushingNameplatePanel : NameplateLeafPanelBase, ICellChangeListener
    {
        #region Grid row numbers
        /// <summary>
        /// Each pair of fields shares a row, one value in column 2 and one in column 6, so two
        /// constants often hold the same number. Row 5 is a 5-pixel invisible spacer, and row 17
        /// holds both Tap and the unused cells beside it.
        /// </summary>
        protected const int RBANNER = 1,
                    RHEADER = 2,
                    RCOMPANY = 3, RLOCATION = 3,
                    RDIVISION = 4, RSPECIALID = 4,
                    RDETAILSHEADER = 6,
                    RSERIALNUM = 7, RCCTDESIGNATION = 7,
                    RMFG = 8, RMFGLOC = 8,
                    RTYPE = 9, RMFGYEAR = 9,
                    RCLASS = 10, RSTOCKNUMBER = 10,
                    RSTYLE = 11, RCATALOG = 11,
                    RDRAWING = 12, RSONUMBER = 12,
                    ROTHER = 13, RBIL = 13, RBILUNITS = 13,
                    RKV = 14, RAMPS = 14,
                    RC1PF = 15, RC1CAPACITANCE = 15,
                    RC2PF = 16, RC2CAPACITANCE = 16,
                    RTAP = 17, RUNUSEDCELLSROW = 17;
        #endregion

        #region Grid column numbers
        /// <summary>
        /// Labels go in columns 1 and 5 and values in 2 and 6. Each value cell is covered across
        /// the next column (2–3, 6–7). Column 4 is a 5-pixel invisible gap, and BIL units sit alone
        /// in column 7.
        /// </summary>
        protected const int CLABELS1 = 1, CLABELS2 = 5, CLABELS3 = 7,
                    CVALUES2 = 6,
                    CCOMPANY = 2, CLOCATION = 6,
                    CDIVISION = 2, CSPECIALID = 6,
                    CSERIALNUM = 2, CCCTDESIGNATION = 6,
                    CMFG = 2, CMFGLOC = 6,
                    CTYPE = 2, CMFGYEAR = 6,
                    CCLASS = 2, CSTOCKNUMBER = 6,
                    CSTYLE = 2, CCATALOG = 6,
                    CDRAWING = 2, CSONUMBER = 6,
                    COTHER = 2, CBIL = 6, CBILUNITS = 7,
                    CKV = 2, CAMPS = 6,
                    CC1PF = 2, CC1CAPACITANCE = 6,
                    CC2PF = 2, CC2CAPACITANCE = 6,
                    CTAP = 2, CFIRSTUNUSEDCELL = 5, CLASTUNUSEDCELL = 7;
        #endregion

        #region Designer variables and methods

        /// <summary>
        /// Dispose only disposes this container when it is non-null, and InitializeComponent never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in InitializeComponent, so every other method relies on the constructor having
        /// run first.
        /// </summary>
        private BoundGrid grid1;   // no way to edit in Microsoft Designer due to cyclic reference...

        public SpareBushingNameplatePanel()
            : base()
        {
            // Creates grid1 with its styles, covered ranges and sizes before OnLoad or OnLayout
            // can touch it.
            this.InitializeComponent();

            // override designer setting just to make life easier
            this.Dock = DockStyle.Fill;
        }

        #endregion

        #region Event handlers and Responses

        protected override void OnLoad(System.EventArgs e)
        {
            // The grid is set up first, then its labels, then the banners, then the manufacturer
            // list. base.OnLoad runs last, so Load subscribers find all of these in place.
            InitializeGrid();
            InitializeGridLiterals();
            // ExpandTableBanners takes an array of grids, and this panel has only the one.
            base.ExpandTableBanners(new StyledGrid[] { this.grid1 });
            // Fills the list that the Manufacturer cell's choice binding reads as
            // m_cManufacturers.
            BuildManufacturersList();
            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The grid is laid out only after the base class has done its own layout.
            base.DoNewLayoutSingleSimpleGrid(this.grid1);
        }

        // Make the UI correspond to the model
        protected override void ResyncToModel()
        {
            // The model is fetched again on every resync, so the panel follows whichever model the
            // dispatcher currently holds.
            m_oModel = DtaDispatcher.Model;
            // Passing true keeps the current column widths when the grid is rebound.
            ResyncSingleGridToModel(this.grid1, true);
        }

        // Make the grid reflect the latest model data
        protected override void ResyncGridToModel(BoundGrid grid1, bool bPreserveColumnWidths)
        {
            // The session supplies the company, division and location selectors as well as the CCT
            // designation.
            DtaSession oDtaSession = m_oModel.CurrentDtaSession;
            // This cast throws if the current model's nameplate is not a SpareBushingNameplate.
            SpareBushingNameplate oNP = (SpareBushingNameplate)m_oModel.Nameplate;
            // The three selectors are given the session and not the nameplate, so company,
            // division and location are not stored on the nameplate.
            SetupCompanySelector(grid1, RCOMPANY, CCOMPANY, this, null, oDtaSession);
            SetupDivisionSelector(grid1, RDIVISION, CDIVISION, this, null, oDtaSession);
            SetupLocationSelector(grid1, RLOCATION, CLOCATION, this, null, oDtaSession);
            // Each combo cell (Manufacturer, Type and Tap) gets its base style before its choice
            // or enum binding is attached.
            grid1.SetBaseStyle(RMFG, CMFG, EGridBaseStyle.ComboExclusive);
            grid1.SetChoiceListBinding(RMFG, CMFG, this, null, oNP, "MfrForDisplay", m_cManufacturers);
            // The format "0" shows the year as a plain integer, so 1987 displays as 1987.
            grid1.SetIntegerBinding(RMFGYEAR, CMFGYEAR, this, null, oNP, "YearOfMfg", "0");
            // The same 1900–2050 range is checked again in CellChanged, where a rejected year is
            // rolled back.
            grid1.SetMinMaxValidation(RMFGYEAR, CMFGYEAR, SR.App_Nameplate_YearofMfr, string.Empty, 1900, 2050);

            string mfrCode = ManufacturerTable.MfrCode(oNP.Mfr);
            StringCollection coll = new StringCollection();
            // The Type choice list is bound to the new, empty collection made just above.
            grid1.SetBaseStyle(RTYPE, CTYPE, EGridBaseStyle.ComboExclusive);
            grid1.SetChoiceListBinding(RTYPE, CTYPE, this, null, oNP, "TypeForDisplay", coll);
            grid1.SetBaseStyle(RTAP, CTAP, EGridBaseStyle.ComboExclusive);
            // Tap offers the EYesNo values, with display names taken from
            // Dta7DataModelLib.Localizer.
            grid1.SetEnumBinding(RTAP, CTAP, this, null, oNP, "Tap", Dta7DataModelLib.Localizer, typeof(EYesNo));
            // BIL shows two decimals, so 1050 displays as 1050.00.
            grid1.SetDecimalBinding(RBIL, CBIL, this, null, oNP, "BIL", "0.00");
            grid1.SetDecimalBinding(RKV, CKV, this, null, oNP, "kV", "0.00");
            // Amps, C1/C2 capacitance and Special ID are placed with the other field's row
            // constant. This only works while the paired constants stay equal.
            grid1.SetDecimalBinding(RKV, CAMPS, this, null, oNP, "Amps", "0.00");
            // Power factors show three decimals, so 0.3456 displays as 0.346. Capacitances show
            // one decimal, so 412.37 displays as 412.4.
            grid1.SetDecimalBinding(RC1PF, CC1PF, this, null, oNP, "C1pF", "0.000");
            grid1.SetDecimalBinding(RC2PF, CC2PF, this, null, oNP, "C2pF", "0.000");
            grid1.SetDecimalBinding(RC1PF, CC1CAPACITANCE, this, null, oNP, "C1Cap", "0.0");
            grid1.SetDecimalBinding(RC2PF, CC2CAPACITANCE, this, null, oNP, "C2Cap", "0.0");
            grid1.SetTextBinding(RDIVISION, CSPECIALID, this, null, oNP, "SpecialId");
            grid1.SetTextBinding(RSERIALNUM, CSERIALNUM, this, null, oNP, "SerialNumber");
            // CCT designation is stored on the test session, not on the nameplate.
            grid1.SetTextBinding(RSERIALNUM, CCCTDESIGNATION, this, null, oDtaSession, "CCTDesignation");
            grid1.SetTextBinding(RMFGLOC, CMFGLOC, this, null, oNP, "MfgLocation");
            grid1.SetTextBinding(RSTYLE, CCATALOG, this, null, oNP, "CatalogNumber");
            grid1.SetTextBinding(RSTYLE, CSTYLE, this, null, oNP, "Style");
            grid1.SetTextBinding(RCLASS, CCLASS, this, null, oNP, "ClassName");
            grid1.SetTextBinding(RCLASS, CSTOCKNUMBER, this, null, oNP, "StockNumber");
            grid1.SetTextBinding(RDRAWING, CDRAWING, this, null, oNP, "Drawing");
            grid1.SetTextBinding(RDRAWING, CSONUMBER, this, null, oNP, "SONumber");
            grid1.SetTextBinding(ROTHER, COTHER, this, null, oNP, "Other");
        }

        /// <summary>
        /// Update the model with data edited through the UI
        /// </summary>
        /// <param name="oSrcGrid"></param>
        /// <param name="ixRow"></param>
        /// <param name="ixColumn"></param>
        /// <param name="oDataSource"></param>
        /// <param name="sDataMember"></param>
        /// <param name="oTag"></param>
        /// <param name="oNewValue"></param>
        /// <param name="oOldValue"></param>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember,
                                object oTag, object oNewValue, object oOldValue)
        {
            // Only the manufacturer case sets this flag, so every other accepted edit notifies
            // without a full resync.
            bool bResyncToModel = false; ;
            // The case strings must match the data member names used by the bindings and
            // selectors. A member that is not listed goes straight to NotifyModelChanged(false).
            switch (sDataMember)
            {
                case "Company":
                    // The cast throws InvalidCastException if the cell hands back a non-string
                    // value.
                    TestForAddListEntry(ixRow, ixColumn, s_cCompanies, (string)oNewValue);
                    break;
                case "Division":
                    TestForAddListEntry(ixRow, ixColumn, s_cDivisions, (string)oNewValue);
                    break;
                case "Location":
                    TestForAddListEntry(ixRow, ixColumn, s_cLocations, (string)oNewValue);
                    break;
                case "MfrForDisplay":
                    // Clear Type when the manufacturer changes so that a type chosen under the old
                    // manufacturer is not kept. The resync below then rebinds the grid so it shows
                    // the cleared Type.
                    if (oDataSource != null && oDataSource is SpareBushingNameplate)
                    {
                        ((SpareBushingNameplate)oDataSource).Type = string.Empty;
                    }
                    // The flag is set even when oDataSource is not a SpareBushingNameplate, so the
                    // grid is still rebound.
                    bResyncToModel = true;
                    break;
                case "YearOfMfg":
                    // A rejected year puts the old value back in the cell and returns before
                    // NotifyModelChanged, so the model never sees it. This repeats the 1900–2050
                    // check set on the cell during resync.
                    if (!ValidYear((int)oNewValue))
                    {
                        // Writes oOldValue back into the edited cell through grid1.
                        grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
                        // Returning here skips NotifyModelChanged, so no change notice goes out
                        // for the rejected edit.
                        return;
                    }
                    // A year inside the range falls through and notifies without a full resync.
                    break;

            }

            // Every edit that is not rejected reaches here. Only a manufacturer change asks for a
            // full resync.
            this.NotifyModelChanged(bResyncToModel);
        }

        #endregion

        #region Initializations

        private void InitializeGrid()
        {
            // BeginUpdate and the EndUpdate at the end of this method bracket all the changes
            // below as one update.
            grid1.BeginUpdate();
            // hide the filler rows at top and left to make it keep its size right...
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            // Row 1 is RBANNER, so the designer's "$Spare Bushing Nameplate" banner row is hidden
            // as well.
            grid1.HideRows[1] = true;
            grid1.UseNewLayoutApproach = true;      // was "false" causes it to appear garbled, and that's putting it mildly.

            // These are the cells beside Tap in row 17 that hold no field; the designer also
            // styles them Invisible.
            grid1.SetBaseStyle(EGridBaseStyle.ComboExclusive,
                GridRangeInfo.Cells(RUNUSEDCELLSROW, CFIRSTUNUSEDCELL, RUNUSEDCELLSROW, CLASTUNUSEDCELL));
            // A drop-down list shows up to 40 entries before it scrolls.
            grid1.DropDownRowCount = 40;
            // Closes the BeginUpdate opened at the top. Any early exit between the two would leave
            // the grid in update mode.
            grid1.EndUpdate(false);
        }

        private void InitializeGridLiterals()
        {
            // These literal row and column numbers must match the constants above; for example,
            // (7, 5) is the CCT designation label. They overwrite the "$"-prefixed placeholder
            // texts from the designer.
            grid1[2, 1].Text = SR.App_Nameplate_CompanyInfo;
            // Label cells in column 1 match CLABELS1, and those in column 5 match CLABELS2.
            grid1[3, 1].Text = SR.App_Nameplate_Company;
            grid1[3, 5].Text = SR.App_Nameplate_Location;
            grid1[4, 1].Text = SR.App_Nameplate_Division;
            grid1[4, 5].Text = SR.App_Nameplate_SpecialID;
            // Row 6 is covered across columns 1–7 in the designer, so this one text fills the
            // whole details header.
            grid1[6, 1].Text = SR.App_Nameplate_SpareBushingDetail;
            grid1[7, 1].Text = SR.App_Nameplate_SerialNumber;
            grid1[7, 5].Text = SR.App_Nameplate_CCTDesignation;
            grid1[8, 1].Text = SR.App_Nameplate_Manufacturer;
            grid1[8, 5].Text = SR.App_Nameplate_MfrLocation;
            grid1[9, 1].Text = SR.App_Nameplate_Type;
            grid1[9, 5].Text = SR.App_Nameplate_YearofMfr;
            grid1[10, 1].Text = SR.App_Nameplate_Class;
            grid1[10, 5].Text = SR.App_Nameplate_StockNumber;
            grid1[11, 1].Text = SR.App_Nameplate_Style;
            grid1[11, 5].Text = SR.App_Nameplate_Catalog;
            grid1[12, 1].Text = SR.App_Nameplate_Drawing;
            grid1[12, 5].Text = SR.App_Nameplate_SONumber;
            grid1[13, 1].Text = SR.App_Nameplate_Other;
            grid1[13, 5].Text = SR.App_Nameplate_BIL;
            // Column 7 of row 13 is the BIL units cell (CBILUNITS), which the designer styles
            // ReadOnly. It shows the kV string as the unit for BIL.
            grid1[13, 7].Text = SR.App_Nameplate_kV;
            // The same kV string also labels the kV field in row 14.
            grid1[14, 1].Text = SR.App_Nameplate_kV;
            grid1[14, 5].Text = SR.App_Nameplate_Amps;
            grid1[15, 1].Text = SR.App_Nameplate_C1PercentPF;
            grid1[15, 5].Text = SR.App_Nameplate_C1Capacitance;
            grid1[16, 1].Text = SR.App_Nameplate_C2PercentPF;
            grid1[16, 5].Text = SR.App_Nameplate_C2Capacitance;
            // Row 17 gets only this label, because columns 5–7 of that row hold no field.
            grid1[17, 1].Text = SR.App_Nameplate_Tap;
        }

        // Control cleanup - part of the designer generated code
        protected override void Dispose(bool disposing)
        {
            // components stays null in this class, so in practice only base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs for both disposing and finalizer calls, so the base class always gets to clean
            // up.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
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
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ActivateCellNotAllowed;
            this.grid1.ColCount = 7;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 157),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 174)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 3, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 2, 4, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 6, 3, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 6, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 2, 7, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 2, 8, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 2, 9, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 2, 11, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 7, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 6, 8, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 6, 9, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(17, 2, 17, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 2, 16, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 6, 14, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(15, 2, 15, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 2, 14, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 6, 10, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 6, 11, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 2, 12, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 2, 10, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 6, 12, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 2, 13, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 6, 16, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(15, 6, 15, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 1, 6, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 7)});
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
            this.grid1.Margin = new System.Windows.Forms.Padding(2);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            gridRangeStyle1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(4);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle2.StyleInfo.Text = "$Spare Bushing Nameplate";
            gridRangeStyle3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 2);
            gridRangeStyle3.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle3.StyleInfo.Text = "";
            gridRangeStyle4.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
            gridRangeStyle4.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle4.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle4.StyleInfo.Text = "$Company and Location";
            gridRangeStyle5.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 4);
            gridRangeStyle5.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle5.StyleInfo.Text = "$Company and Location";
            gridRangeStyle6.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5);
            gridRangeStyle6.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle6.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle6.StyleInfo.Text = "$Company and Location";
            gridRangeStyle7.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 6, 2, 7);
            gridRangeStyle7.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle7.StyleInfo.Text = "$Company and Location";
            gridRangeStyle8.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
            gridRangeStyle8.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle8.StyleInfo.Text = "$Company";
            gridRangeStyle9.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 4, 2);
            gridRangeStyle9.StyleInfo.CellType = "ComboBox";
            gridRangeStyle10.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
            gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle10.StyleInfo.Text = "$Location";
            gridRangeStyle11.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 6);
            gridRangeStyle11.StyleInfo.CellType = "ComboBox";
            gridRangeStyle12.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
            gridRangeStyle12.StyleInfo.CellType = "TextBox";
            gridRangeStyle13.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
            gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle13.StyleInfo.Text = "$Division";
            gridRangeStyle14.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 5);
            gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle14.StyleInfo.Text = "$Special ID";
            gridRangeStyle15.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(5);
            gridRangeStyle15.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle16.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1);
            gridRangeStyle16.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle17.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 5);
            gridRangeStyle17.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle18.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
            gridRangeStyle18.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle18.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle18.StyleInfo.Text = "$Spare Bushing Details";
            gridRangeStyle19.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 4);
            gridRangeStyle19.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle20.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5);
            gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle20.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle21.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 6, 6, 7);
            gridRangeStyle21.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridRangeStyle22.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
            gridRangeStyle22.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle22.StyleInfo.Text = "$Serial Number";
            gridRangeStyle23.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 2);
            gridRangeStyle23.StyleInfo.CellType = "TextBox";
            gridRangeStyle24.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 5);
            gridRangeStyle24.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle24.StyleInfo.Text = "$CCT Designation";
            gridRangeStyle25.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 6, 9, 6);
            gridRangeStyle25.StyleInfo.CellType = "TextBox";
            gridRangeStyle26.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
            gridRangeStyle26.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle26.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle27.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 2, 8, 3);
            gridRangeStyle27.StyleInfo.CellType = "ComboBox";
            gridRangeStyle28.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 5);
            gridRangeStyle28.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Manufacturer Location";
            gridRangeStyle29.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
            gridRangeStyle29.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle29.StyleInfo.Text = "$Type";
            gridRangeStyle30.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 2);
            gridRangeStyle30.StyleInfo.CellType = "ComboBox";
            gridRangeStyle31.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 5);
            gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle31.StyleInfo.Text = "$Year Manufactured";
            gridRangeStyle32.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 7);
            gridRangeStyle32.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle33.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
            gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle33.StyleInfo.Text = "$Class";
            gridRangeStyle34.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 5);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle34.StyleInfo.Text = "$Stock #";
            gridRangeStyle35.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
            gridRangeStyle35.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle35.StyleInfo.Text = "$Style";
            gridRangeStyle36.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 2);
            gridRangeStyle36.StyleInfo.CellType = "TextBox";
            gridRangeStyle37.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 5);
            gridRangeStyle37.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle37.StyleInfo.Text = "$Catalog";
            gridRangeStyle38.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 6, 11, 7);
            gridRangeStyle38.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle38.StyleInfo.CellType = "TextBox";
            gridRangeStyle39.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 1);
            gridRangeStyle39.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle39.StyleInfo.Text = "$Drawing";
            gridRangeStyle40.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 5);
            gridRangeStyle40.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle40.StyleInfo.Text = "S.O. #";
            gridRangeStyle41.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 1);
            gridRangeStyle41.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle41.StyleInfo.Text = "$Other";
            gridRangeStyle42.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 5);
            gridRangeStyle42.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle42.StyleInfo.Text = "$BIL";
            gridRangeStyle43.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 7);
            gridRangeStyle43.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 1);
            gridRangeStyle44.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle44.StyleInfo.Text = "$kV";
            gridRangeStyle45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 5);
            gridRangeStyle45.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle45.StyleInfo.Text = "$Amps";
            gridRangeStyle46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 6);
            gridRangeStyle46.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 7);
            gridRangeStyle47.StyleInfo.BaseStyle = "ComboExclusive";
            gridRangeStyle48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 1);
            gridRangeStyle48.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle48.StyleInfo.Text = "$C1 %PF";
            gridRangeStyle49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 2);
            gridRangeStyle49.StyleInfo.BaseStyle = "";
            gridRangeStyle49.StyleInfo.CellType = "TextBox";
            gridRangeStyle49.StyleInfo.Text = "";
            gridRangeStyle50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 3);
            gridRangeStyle50.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle50.StyleInfo.CellType = "TextBox";
            gridRangeStyle50.StyleInfo.Text = "";
            gridRangeStyle51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 5);
            gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle51.StyleInfo.Text = "$C1 Cap. (pF)";
            gridRangeStyle52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(15, 7, 16, 7);
            gridRangeStyle52.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 1);
            gridRangeStyle53.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle53.StyleInfo.Text = "$C2 %PF";
            gridRangeStyle54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 2, 16, 3);
            gridRangeStyle54.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 5);
            gridRangeStyle55.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle55.StyleInfo.Text = "$C2 Cap. (pF)";
            gridRangeStyle56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 1);
            gridRangeStyle56.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle56.StyleInfo.Text = "$Tap";
            gridRangeStyle57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(17, 5, 17, 7);
            gridRangeStyle57.StyleInfo.BaseStyle = "Invisible";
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
            gridRangeStyle57});
            this.grid1.ResizeColsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeAll | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.OutlineHeaders | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.IgnoreHeaders;
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 17;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 5)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeCoveredCells;
            this.grid1.Size = new System.Drawing.Size(834, 432);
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
            // SpareBushingNameplatePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "SpareBushingNameplatePanel";
            this.Size = new System.Drawing.Size(1109, 520);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
