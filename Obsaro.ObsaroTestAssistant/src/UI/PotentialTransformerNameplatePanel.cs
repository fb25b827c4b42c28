/*
 * Shows and edits a potential transformer nameplate in one bound grid whose layout the designer
 * code builds. OnLoad hides the header and banner rows, writes localized label text and fills the
 * manufacturer list. ResyncToModel takes the current model from the dispatcher and hands the grid
 * to the base class's single-grid resync. ResyncGridToModel binds every value cell to either the
 * current session or the nameplate, passing this panel as the change listener. Edits come back
 * through CellChanged, which updates shared lists, clears the dependent type, validates the year,
 * or pushes rated kV values into the low-voltage turns ratio tests of every session before
 * notifying the model.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using Obsaro.UI.Grid;
using BelreLio;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel.util;
using Obsaro.ObsaroTestAssistant.Test;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public partial class PotentialTransformerNameplatePanel : NameplateLeafPanelBase, ICellChangeListener
    {
        #region Constants

        /// <summary>
        /// Row indices into grid1, matching the designer's covered ranges and styles: row 1 is the
        /// banner (hidden in InitializeGrid), row 2 the company header, row 6 the details header
        /// and row 14 the rated kV and weight labels.
        /// </summary>
        protected const int RBANNER = 1;
        protected const int RHEADER = 2;
        protected const int RDETAILSHEADER = 6;
        protected const int RKV_LABELS = 14;

        /// <summary>
        /// Label columns: column 1 holds the left labels, column 8 the right labels and column 10
        /// the unit text beside BIL and impedance.
        /// </summary>
        protected const int CLABELS1 = 1;
        protected const int CLABELS2 = 8;
        protected const int CLABELS3 = 10;

        /// <summary>
        /// Each R/C pair below is the row and column of one bound value cell; moving a field means
        /// changing both its pair and the designer's covered ranges and styles.
        /// </summary>
        protected const int RCOMPANY = 3;
        protected const int CCOMPANY = 3;

        protected const int RLOCATION = 3;
        protected const int CLOCATION = 9;

        protected const int RDIVISION = 4;
        protected const int CDIVISION = 3;

        protected const int RSPECIALID = 4;
        protected const int CSPECIALID = 9;

        protected const int RSERIALNUM = 7;
        protected const int CSERIALNUM = 3;

        protected const int RCCTDESIGNATION = 7;
        protected const int CCCTDESIGNATION = 9;

        protected const int RMFG = 8;
        protected const int CMFG = 3;

        protected const int RMFGLOC = 8;
        protected const int CMFGLOC = 9;

        protected const int RTYPE = 9;
        protected const int CTYPE = 3;

        protected const int RMFGYEAR = 9;
        protected const int CMFGYEAR = 9;

        protected const int RCATALOG = 10;
        protected const int CCATALOG = 3;

        protected const int RVA = 10;
        protected const int CVA = 9;

        protected const int RINSULATIONTYPE = 11;
        protected const int CINSULATIONTYPE = 3;

        protected const int RBIL = 11;
        protected const int CBIL = 9;
        protected const int CBILUNITS = 10;

        protected const int RIMPEDANCE = 12;
        protected const int CIMPEDANCE = 9;

        protected const int RCONFIGURATION = 12;
        protected const int CCONFIGURATION = 3;

        protected const int ROILVOLUME = 13;
        protected const int COILVOLUME = 9;
        protected const int COILVOLUMEUNITS = 10;

        protected const int RNUMSECONDARIES = 13;
        protected const int CNUMSECONDARIES = 3;

        protected const int RWEIGHT = 14;
        protected const int CWEIGHT = 9;
        protected const int CWEIGHTUNITS = 10;

        /// <summary>
        /// Row 15 holds the rated kV values, directly under the labels in RKV_LABELS.
        /// </summary>
        protected const int RKV_VALUES = 15;

        /// <summary>
        /// Columns 3 to 6 of rows 14 and 15 form the rated kV block; CKV0 is always bound, while
        /// CKV1 to CKV3 are shown or hidden in ResyncGridToModel according to the number of
        /// secondaries.
        /// </summary>
        protected const int CKV0 = 3;
        protected const int CKV1 = 4;
        protected const int CKV2 = 5;
        protected const int CKV3 = 6;

        #endregion

        #region Construction

        /// <summary>
        /// InitializeComponent creates and lays out grid1; docking to Fill then lets OnLayout size
        /// the grid to the whole panel.
        /// </summary>
        public PotentialTransformerNameplatePanel()
            : base()
        {
            this.InitializeComponent();

            Dock = DockStyle.Fill;

        }

        #endregion

        #region UI Methods

        /// <summary>
        /// Grid setup and literal text must be in place before base.OnLoad runs, so the grid
        /// already has its final look when the base load logic starts.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitializeGrid();   // sets some basic initialization for me
            InitializeGridLiterals();

            // Expands the banner rows of grid1 and builds the manufacturer list, m_cManufacturers,
            // which ResyncGridToModel later passes as the manufacturer choices.
            this.ExpandTableBanners(this.grid1);
            BuildManufacturersList();

            base.OnLoad(e);

        }

        /// <summary>
        /// The base layout runs first, so the single-grid layout is fitted to the panel's updated
        /// size.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            DoNewLayoutSingleSimpleGrid(this.grid1);
        }

        #endregion

        #region Resyncing

        //assumes Dispatcher
        protected override void ResyncToModel()
        {
            // The model is read again from the dispatcher on each resync, so later bindings and
            // CellChanged always work on the model that was current at the last resync.
            m_oModel = DtaDispatcher.Model;
            this.ResyncSingleGridToModel(this.grid1, true);
        }

        /// <summary>
        /// The grid1 parameter hides the field of the same name, so every binding here goes to the
        /// grid passed in. Company, division, location and CCT designation bind to the current
        /// session; the other fields bind to the nameplate.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid grid1, bool bPreserveColumnWidths)
        {
            DtaSession ds = m_oModel.CurrentDtaSession;
            PotentialTransformerNameplate nameplate = (PotentialTransformerNameplate)(m_oModel.Nameplate);

            SetupCompanySelector(grid1, RCOMPANY, CCOMPANY, this, null, ds);
            SetupDivisionSelector(grid1, RDIVISION, CDIVISION, this, null, ds);
            SetupLocationSelector(grid1, RLOCATION, CLOCATION, this, null, ds);

            grid1.SetTextBinding(RSPECIALID, CSPECIALID, this, null, nameplate, "SpecialId");

            grid1.SetTextBinding(RSERIALNUM, CSERIALNUM, this, null, nameplate, "SerialNumber");
            grid1.SetTextBinding(RCCTDESIGNATION, CCCTDESIGNATION, this, null, ds, "CCTDesignation");

            grid1.SetTextBinding(RMFGLOC, CMFGLOC, this, null, nameplate, "MfgLocation");

            grid1.SetBaseStyle(RMFG, CMFG, EGridBaseStyle.ComboExclusive);
            grid1.SetChoiceListBinding(RMFG, CMFG, this, null, nameplate, "MfrForDisplay", m_cManufacturers);

            // The year is bound as an integer, and the min/max check limits it to 1900 through
            // 2050.
            grid1.SetIntegerBinding(RMFGYEAR, CMFGYEAR, this, null, nameplate, "YearOfMfg", "0");
            grid1.SetMinMaxValidation(RMFGYEAR, CMFGYEAR, SR.App_Nameplate_YearofMfr, string.Empty, 1900, 2050);

            grid1.SetTextBinding(RCATALOG, CCATALOG, this, null, nameplate, "Style");

            grid1.SetDecimalBinding(RVA, CVA, this, null, nameplate, "Va0", "0.0");

            // the type can depend on the Manufacturer, so therefore, the combo box must also be
            // smart, in that it needs to fill in on the fly as well.
            StringCollection strings = PotentialTransformerLimits.GetPotentialTransformerTypes(ManufacturerTable.MfrCode(nameplate.Mfr));

            // The type choices come from the manufacturer code at resync time, so a new
            // manufacturer's types appear only after the next resync.
            grid1.SetBaseStyle(RTYPE, CTYPE, EGridBaseStyle.ComboExclusive);
            grid1.SetChoiceListBinding(RTYPE, CTYPE, this, null, nameplate, "TypeForDisplay", strings);


            grid1.SetDecimalBinding(RBIL, CBIL, this, null, nameplate, "BIL", "0.0");
            grid1.SetDecimalBinding(RIMPEDANCE, CIMPEDANCE, this, null, nameplate, "Impedance", "0.0");

            grid1.SetEnumBinding(RCONFIGURATION, CCONFIGURATION, this, null, nameplate,"WindingLine", Dta7DataModelLib.Localizer, typeof(EWindingLine));
            grid1.SetEnumBinding(RNUMSECONDARIES, CNUMSECONDARIES, this, null, nameplate, "NumSecondaries", Dta7DataModelLib.Localizer, typeof(ENumSecondaries));
            grid1.SetDecimalBinding(ROILVOLUME, COILVOLUME, this, null, nameplate, "OilVolume", "0.0");

            // we know the shape of this thing by the time we are here because
            // the location of the labels will dictate where certain binding will be...
            //

            // setup grid switching.
            grid1.SetDecimalBinding(RKV_VALUES, CKV0, this, null, nameplate, "kV0", "0.00");
            // Rows 14 and 15, columns 4 to 6, are cleared so that a smaller number of secondaries
            // leaves no labels or bindings behind from an earlier, larger one.
            grid1.ClearCells(GridRangeInfo.Cells(RKV_LABELS, CKV1, RKV_VALUES, CKV3), true);

            // Zero shows H only. One adds X, Two adds X and Y, and Three
            // shows X, Y and Z. Any other value leaves the cleared columns unbound.
            switch (nameplate.NumSecondaries)
            {
                // Zero hides all of columns 4 to 6 in both rows.
                case ENumSecondaries.Zero:
                    grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RKV_LABELS, CKV1, RKV_VALUES, CKV3));
                    break;

                // One hides columns 5 and 6 and turns column 4 into a label above an editable
                // cell.
                case ENumSecondaries.One:
                    grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RKV_LABELS, CKV2, RKV_VALUES, CKV3));
                    grid1.SetBaseStyle(EGridBaseStyle.RowHeader3, GridRangeInfo.Cells(RKV_LABELS, CKV1, RKV_LABELS, CKV1));
                    grid1.SetBaseStyle(EGridBaseStyle.Standard, GridRangeInfo.Cells(RKV_VALUES, CKV1, RKV_VALUES, CKV1));
                    break;

                // Two hides column 6 and shows columns 4 and 5.
                case ENumSecondaries.Two:
                    grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RKV_LABELS, CKV3, RKV_VALUES, CKV3));
                    grid1.SetBaseStyle(EGridBaseStyle.RowHeader3, GridRangeInfo.Cells(RKV_LABELS, CKV1, RKV_LABELS, CKV2));
                    grid1.SetBaseStyle(EGridBaseStyle.Standard, GridRangeInfo.Cells(RKV_VALUES, CKV1, RKV_VALUES, CKV2));

                    break;

                // Three shows all three columns, 4 to 6.
                case ENumSecondaries.Three:
                    grid1.SetBaseStyle(EGridBaseStyle.RowHeader3, GridRangeInfo.Cells(RKV_LABELS, CKV1, RKV_LABELS, CKV3));
                    grid1.SetBaseStyle(EGridBaseStyle.Standard, GridRangeInfo.Cells(RKV_VALUES, CKV1, RKV_VALUES, CKV3));
                    break;

            }

            // The Standard base style set by the switch is the only signal for binding X, Y and Z,
            // so the switch and these checks must stay in step. For example, with Two, columns 4
            // and 5 are Standard and column 6 is Invisible, so kV1 and kV2 are bound and kV3 is
            // not.
            if (grid1[RKV_VALUES, CKV1].BaseStyle == "Standard")
            {
                grid1[RKV_LABELS, CKV1].Text = SR.App_Nameplate_RatedkV_X;
                grid1[RKV_LABELS, CKV1].HorizontalAlignment = GridHorizontalAlignment.Center;
                grid1.SetDecimalBinding(RKV_VALUES, CKV1, this, null, nameplate, "kV1", "0.00");
            }

            if (grid1[RKV_VALUES, CKV2].BaseStyle == "Standard")
            {
                grid1[RKV_LABELS, CKV2].Text = SR.App_Nameplate_RatedkV_Y;
                grid1[RKV_LABELS, CKV2].HorizontalAlignment = GridHorizontalAlignment.Center;
                grid1.SetDecimalBinding(RKV_VALUES, CKV2, this, null, nameplate, "kV2", "0.00");
            }

            if (grid1[RKV_VALUES, CKV3].BaseStyle == "Standard")
            {
                grid1[RKV_LABELS, CKV3].Text = SR.App_Nameplate_RatedkV_Z;
                grid1[RKV_LABELS, CKV3].HorizontalAlignment = GridHorizontalAlignment.Center;
                grid1.SetDecimalBinding(RKV_VALUES,CKV3, this, null, nameplate, "kV3", "0.00");
            }

            // Weight and oil volume are decimals; the units next to them are enum choices in
            // column 10.
            grid1.SetDecimalBinding(RWEIGHT, CWEIGHT, this, null, nameplate, "Weight", "0.0");

            grid1.SetEnumBinding(ROILVOLUME, COILVOLUMEUNITS, this, null, nameplate, "OilVolumeUnits", Dta7DataModelLib.Localizer, typeof(EOilVolUnits));
            grid1.SetEnumBinding(RWEIGHT, CWEIGHTUNITS, this, null, nameplate, "WeightUnits", Dta7DataModelLib.Localizer, typeof(EWeightUnits));

            grid1.SetEnumBinding(RINSULATIONTYPE, CINSULATIONTYPE, this, null, nameplate, "InsulationType", Dta7DataModelLib.Localizer, typeof(EInsulationType));


        }


        /// <summary>
        /// Called for each bound cell this panel registered as listener, keyed by the bound data
        /// member name. The case chosen decides whether NotifyModelChanged gets true; members with
        /// no case report false.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, String sDataMember, Object oTag, Object oNewValue, Object oOldValue)
        {
            bool bNotify = false;

            switch (sDataMember)
            {
                // Company, division and location edits go through TestForAddListEntry with the
                // shared static choice lists of the base class.
                case "Company":
                    this.TestForAddListEntry(ixRow, ixColumn, NameplateLeafPanelBase.s_cCompanies, (string)oNewValue);
                    break;

                case "Division":
                    this.TestForAddListEntry(ixRow, ixColumn, NameplateLeafPanelBase.s_cDivisions, (string)oNewValue);
                    break;

                case "Location":
                    this.TestForAddListEntry(ixRow, ixColumn, NameplateLeafPanelBase.s_cLocations, (string)oNewValue);
                    break;
                // The type list depends on the manufacturer, so a new manufacturer clears the
                // nameplate's Type before notifying.
                case "MfrForDisplay":
                    if (oDataSource != null && oDataSource is PotentialTransformerNameplate)
                        ((PotentialTransformerNameplate)oDataSource).Type = string.Empty;
                    bNotify = true;
                    break;
                case "kV0":
                case "kV1":
                case "kV2":
                case "kV3":
                    {

                        // For any rated kV edit, the loop walks the sessions from last to first.
                        // For example, with three sessions it visits 2, 1 and 0, selecting each
                        // one so the test list is read from that session.
                        PotentialTransformerNameplate nameplate = (PotentialTransformerNameplate)(m_oModel.Nameplate);

                        // get the session from which we were called, this is the session we will want to update 
                        // and also the session we will want to return to.
                        int ixCurrentSession = m_oModel.CurrentDtaSessionIndex;

                        // last test stuff..
                        int ixLastSession = m_oModel.DtaSession.Count - 1;

                        #region LV-TTRatio Set & Calculation Code

                        for (int ixSession = ixLastSession; ixSession >= 0; ixSession--)
                        {
                            m_oModel.SelectDtaSession(ixSession);

                            List<LV_TTRatioTest> testList = m_oModel.GetLVTTRatioTestList(EWindingPairs.HighToLow);
                            // Sessions with fewer than two high-to-low tests are skipped, since
                            // the code below writes to exactly tests 0 and 1.
                            if (testList.Count < 2)
                                continue;


                            // Both tests take the H rating as HV volts; test 0 takes kV1 (X) and
                            // test 1 takes kV2 (Y) as LV volts. kV3 is never written here,
                            // although a kV3 edit still runs the recalculation.
                            testList[0].LV_TTRatioFields.HVWindingVolts = nameplate.kV0 * Dta7DataModelLib.KV_TO_V;
                            testList[1].LV_TTRatioFields.HVWindingVolts = nameplate.kV0 * Dta7DataModelLib.KV_TO_V;

                            testList[0].LV_TTRatioFields.LVWindingVolts = nameplate.kV1 * Dta7DataModelLib.KV_TO_V;
                            testList[1].LV_TTRatioFields.LVWindingVolts = nameplate.kV2 * Dta7DataModelLib.KV_TO_V;

                            // A line-to-line, Vh over Vx test plan is built on each pass to
                            // recalculate the results of that session's two tests.
                            var sfraLocation = new ObsaroTestAssistant.Test.LV_TTRatioTestPlan(m_oModel, EWindingLine.LineToLine, EWindingLine.LineToLine, null, ETTRRatioType.VhOverVx);
                            sfraLocation.RecalculateResults(testList);
                        }

                        // restore current session.
                        m_oModel.CurrentDtaSessionIndex = ixCurrentSession;

                        // The session index saved before the loop has been restored just above, so
                        // the panel stays on the session it was called from.
                        bNotify = true;

                        #endregion
                    }
                    break;
                // Only ResyncGridToModel recomputes which kV columns are visible, so this change
                // is reported with notification set.
                case "NumSecondaries":
                    bNotify = true;
                    break;
                // An out-of-range year puts the old value back into the cell, and the early return
                // means NotifyModelChanged is not called.
                case "YearOfMfg":
                    if (ValidYear((int)oNewValue) == false)
                    {
                        grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
                        return;
                    }
                    break;
            }

            NotifyModelChanged(bNotify);
        }


        /// <summary>
        /// BeginUpdate and EndUpdate bracket the changes so the grid is not repainted for each one.
        /// Hiding row 0 and column 0 removes the header cells, and UseNewLayoutApproach overrides
        /// the designer's false.
        /// </summary>
        private void InitializeGrid()
        {
            // Set some default settings for the gridviewquick
            grid1.BeginUpdate();

            // this effectively blanks the upper left cell
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            // The banner row is hidden too.
            grid1.HideRows[RBANNER] = true;

            grid1.UseNewLayoutApproach = true;
            grid1.DropDownRowCount = 40;


            grid1.EndUpdate(false);
        }

        /// <summary>
        /// Replaces the designer's "$" placeholder text with localized strings. The X, Y and Z
        /// rated kV labels are not set here, because ResyncGridToModel writes them only when their
        /// columns are shown.
        /// </summary>
        private void InitializeGridLiterals()
        {
            grid1[RHEADER, 1].Text = SR.App_Nameplate_CompanyInfo;

            grid1[RCOMPANY, CLABELS1].Text = SR.App_Nameplate_Company;
            grid1[RLOCATION, CLABELS2].Text = SR.App_Nameplate_Location;

            grid1[RDIVISION, CLABELS1].Text = SR.App_Nameplate_Division;
            grid1[RSPECIALID, CLABELS2].Text = SR.App_Nameplate_SpecialID;

            grid1[RDETAILSHEADER, CLABELS1].Text = SR.AppPotentialTransformer_DetailsHeader;
            grid1[RSERIALNUM, CLABELS1].Text = SR.App_Nameplate_SerialNumber;
            grid1[RCCTDESIGNATION, CLABELS2].Text = SR.App_Nameplate_CCTDesignation;

            grid1[RMFG, CLABELS1].Text = SR.App_Nameplate_Manufacturer;
            grid1[RMFGLOC, CLABELS2].Text = SR.App_Nameplate_MfrLocation;

            grid1[RTYPE, CLABELS1].Text = SR.App_Nameplate_Type;
            grid1[RMFGYEAR, CLABELS2].Text = SR.App_Nameplate_YearofMfr;
            grid1[RCATALOG, CLABELS1].Text = SR.App_Nameplate_Catalog;
            grid1[RVA, CLABELS2].Text = SR.AppPotentialTransformer_VA;

            grid1[RINSULATIONTYPE, CLABELS1].Text = SR.App_Nameplate_InsulationType;
            grid1[RBIL, CLABELS2].Text = SR.App_Nameplate_BIL;
            grid1[RBIL, CLABELS3].Text = SR.App_Nameplate_kV;
            grid1[RIMPEDANCE, CLABELS2].Text = SR.App_Nameplate_Impedance;
            grid1[RIMPEDANCE, CLABELS3].Text = SR.AppPotentialTransformer_PercentSign;
            grid1[RCONFIGURATION, CLABELS1].Text = SR.App_Nameplate_Configuration;

            grid1[ROILVOLUME, CLABELS2].Text = SR.App_Nameplate_OilVolume;
            grid1[RNUMSECONDARIES, CLABELS1].Text = SR.App_Nameplate_NumSecondaries;

            // Row 14, column 8 is the weight label, in the same row as the rated kV labels.
            grid1[RKV_LABELS, CLABELS2].Text = SR.App_Nameplate_Weight;
            grid1[RKV_LABELS, CLABELS1].Text = SR.App_Nameplate_Rated_kV;
            grid1[RKV_LABELS, CKV0].Text = SR.App_Nameplate_RatedkV_H;
        }

        #endregion

    }
}
