/*
 * Edits a miscellaneous-apparatus nameplate through one bound grid, with each cell tied to a
 * property of the nameplate or of the current session. On load the grid is configured, labelled
 * and given its manufacturer list. Each resync takes the current model from DtaDispatcher,
 * rebuilds the hidden-configuration list from the phase count, then rebinds every cell. Every
 * binding passes this panel as listener, so edits reach CellChanged, which updates list entries,
 * keeps configuration and winding types in step, rejects bad years and reports the change through
 * NotifyModelChanged. The row and column constants tie bindings and labels to the designer layout
 * below.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.ObsaroTestAssistant.Properties;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.ObsaroTestAssistant.LocalizedStrings; 
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Nameplate editor for miscellaneous apparatus. It implements ICellChangeListener because
    /// every binding passes "this" as the listener, so each cell edit ends up in CellChanged.
    /// </summary>
    public class MiscellaneousNameplatePanel : NameplateLeafPanelBase, ICellChangeListener
    { 
        #region Grid Layout
        /// <summary>
        /// Each row holds a left field and a right field, so pairs of row constants share a value,
        /// e.g. RCOMPANY and RLOCATION are both 3. These must match the covered ranges and RowCount
        /// = 15 set in InitializeComponent.
        /// </summary>
        protected const int RBANNER = 1;
        /// <summary>
        /// Row 2 is a single covered range spanning columns 1 to 11, so its heading text sits in
        /// column 1 and fills the whole width.
        /// </summary>
        protected const int RHEADER = 2;
        protected const int RCOMPANY = 3;
        protected const int RLOCATION = 3;
        protected const int RDIVISION = 4;
        protected const int RSPECIALID = 4;
        /// <summary>
        /// Row 5 is skipped: the designer gives it the Invisible style and a height of 5 pixels, so
        /// it acts as a spacer between the company block and the details block.
        /// </summary>
        protected const int RDETAILSHEADER = 6;
        protected const int RSERIALNUM = 7;
        protected const int RCCTDESIGNATION = 7;
        protected const int RMFG = 8;
        protected const int RMFGLOC = 8;
        protected const int RPHASES = 9;
        protected const int REQUIPTYPE = 9;
        protected const int RCONFIG = 10;
        protected const int RMFGYEAR = 10;
        protected const int RCLASS = 11;
        protected const int RBIL = 11;
        protected const int RCATALOG = 12;
        protected const int RDESCRIPTION = 12;
        protected const int RAMPS = 13;
        protected const int RCTRLWIREDIA = 13;
        protected const int RMVAKVA = 14;
        /// <summary>
        /// Row 14 holds four cells: MVA/kVA value in column 3, its units in column 7, weight in
        /// column 10 and weight units in column 11.
        /// </summary>
        protected const int RWEIGHT = 14;
        protected const int RWEIGHTUNITS = 14;
        protected const int RMVAKVAUNITS_VALUE = 14;
        protected const int RMVAKVA_VALUE = 14;
        /// <summary>
        /// The three kV values sit in columns 3, 5 and 7. Columns 4, 6 and 8 are invisible spacer
        /// columns in the designer styles.
        /// </summary>
        protected const int RKV = 15;

        /// <summary>
        /// Left-hand labels sit in column 1, which is covered with column 2; right-hand labels sit
        /// in column 9. Column 11 holds the unit label beside BIL.
        /// </summary>
        protected const int CLABELS1 = 1;
        protected const int CLABELS2 = 9;
        protected const int CLABELS3 = 11;
        /// <summary>
        /// Left-hand values start in column 3 and most are covered through column 7; right-hand
        /// values start in column 10 and are covered through column 11.
        /// </summary>
        protected const int CCOMPANY = 3;
        protected const int CLOCATION = 10;
        protected const int CDIVISION = 3;
        protected const int CSPECIALID = 10;
        protected const int CSERIALNUM = 3;
        protected const int CCCTDESIGNATION = 10;
        protected const int CMFG = 3;
        protected const int CMFGLOC = 10;
        protected const int CCLASS = 3;
        protected const int CPHASES = 3;
        protected const int CCONFIG = 3;
        protected const int CEQUIPTYPE = 10;
        protected const int CMFGYEAR = 10;
        protected const int CCATALOG = 3;
        protected const int CBIL = 10;
        protected const int CBILUNITS = 11;
        protected const int CAMPS = 3;
        protected const int CINSULATIONTYPE = 3;
        protected const int CDESCRIPTION = 10;
        protected const int CCTRLWIREDIA = 10;
        protected const int CWEIGHT = 10;
        protected const int CWEIGHTUNITS = 11;
        protected const int CKV1 = 3;
        protected const int CKV2 = 5;
        protected const int CKV3 = 7;
        /// <summary>
        /// On row 14 the MVA/kVA value range is covered from column 3 to 6 only, so its units
        /// drop-down in column 7 is a separate cell.
        /// </summary>
        protected const int CMVAKVAUNITS_VALUE = 7;
        protected const int CMVAKVA_VALUE = 3;

        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only grid on the panel, created in InitializeComponent and used for layout, label
        /// text, bindings and rejected-edit refreshes.
        /// </summary>
        private BoundGrid grid1;

        /// <summary>
        /// Configurations hidden from the Configuration drop-down. The list is rebuilt from the
        /// current phases on every resync.
        /// </summary>
        private ArrayList m_cRemoveEnums = new ArrayList();

        /// <summary>
        /// Three-winding configurations are always excluded from this panel.
        /// </summary>
        List<EConfiguration> cThreeWindingConfigs = new List<EConfiguration>() { EConfiguration.YN_Y_D, EConfiguration.YN_YN_Y, EConfiguration.YN_YN_D, EConfiguration.D_YN_Y, EConfiguration.D_YN_D, EConfiguration.Y_Y_D, EConfiguration.Y_Y_Y, EConfiguration.D_D_D, EConfiguration.D_D_Y, EConfiguration.Y_D_D, EConfiguration.Y_D_Y };
        /// <summary>
        /// The designer code builds the grid before the panel is docked to fill its parent.
        /// </summary>
        public MiscellaneousNameplatePanel()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill; 
        }

        /// <summary>
        /// Clears first so that repeated resyncs do not pile up duplicate entries. Reads m_oModel,
        /// so it must run after the model is assigned.
        /// </summary>
        private void InitializeRemovedEnums()
        {
            m_cRemoveEnums.Clear();
            // The list holds 11 three-winding entries, so it ends with 12 entries for three phases
            // (plus YN_Y) and 13 otherwise (plus Y_D and Y_Y).
            foreach (var ePhaseEnum in cThreeWindingConfigs)
            {
                m_cRemoveEnums.Add( ePhaseEnum);
            }   

            // Three phases hides YN_Y. Single or None hides Y_D and Y_Y.
            if (((MiscellaneousNameplate)m_oModel.Nameplate).Phases == ENumPhases.Three)
            {
                m_cRemoveEnums.Add( EConfiguration.YN_Y);
            }
            else
            {
                // Any phase value other than Three, Undefined included, takes this branch.
                m_cRemoveEnums.Add( EConfiguration.Y_D);
                m_cRemoveEnums.Add(EConfiguration.Y_Y); 
            }
        }

        /// <summary>
        /// The grid is set up, labelled and given its manufacturer list before base.OnLoad runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitializeGrid();
            InitializeGridLiterals();

            ExpandTableBanners(grid1);
            // BuildManufacturersList fills m_cManufacturers, the choice list that
            // ResyncGridToModel hands to the Manufacturer cell binding.
            BuildManufacturersList();

            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // The base layout runs first, and then the grid is laid out again to fit the panel.
            base.OnLayout(e);
            // Layout can be raised off the UI thread. Invoke runs the layout synchronously on the
            // control's thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    DoNewLayoutSingleSimpleGrid(grid1);
                }));
            }
            else
                DoNewLayoutSingleSimpleGrid(grid1);
        }

        /// <summary>
        /// Order matters: take the current model, recompute the hidden configurations from its
        /// phases, then bind the grid that uses that list.
        /// </summary>
        protected override void ResyncToModel()
        {
            m_oModel = DtaDispatcher.Model;

            InitializeRemovedEnums();

            ResyncSingleGridToModel(grid1, true);
        }

        /// <summary>
        /// Binds each cell by property name string. These names must match the model properties and
        /// the case labels in CellChanged, such as "Phases", "Configuration" and "YearOfMfg", or
        /// edits will not be handled.
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid grid, bool bPreserveColumnWidths)
        {
            // The session supplies the company, division and location selectors and the CCT
            // designation field.
            var oDtaSession = m_oModel.CurrentDtaSession;
            // The cast throws InvalidCastException if the model's nameplate is not a
            // MiscellaneousNameplate.
            var m_oMisNameplate = (MiscellaneousNameplate)m_oModel.Nameplate;
            SetupCompanySelector(grid, CCOMPANY, RCOMPANY, this, null, oDtaSession);
            SetupDivisionSelector(grid, RDIVISION, CDIVISION, this, null, oDtaSession);
            SetupLocationSelector(grid, CCOMPANY, CLOCATION, this, null, oDtaSession);
            grid.SetTextBinding(RSPECIALID, CSPECIALID, this, null, m_oMisNameplate, "SpecialId", false);
            grid.SetTextBinding(RSERIALNUM, CSERIALNUM, this, null, m_oMisNameplate, "SerialNumber", false);
            // CCT Designation
            grid.SetTextBinding(RCCTDESIGNATION, CCCTDESIGNATION, this, null, oDtaSession, "CCTDesignation", false);

            grid.SetTextBinding(RMFGLOC, CMFGLOC, this, null, m_oMisNameplate, "MfgLocation", false);
            // Manufacturer is a drop-down cell whose choices come from m_cManufacturers.
            grid.SetBaseStyle(RMFG, CMFG, EGridBaseStyle.ComboExclusive);
            grid.SetChoiceListBinding(RMFG, CMFG, this, null, m_oMisNameplate, "MfrForDisplay", m_cManufacturers);

            grid.SetBaseStyle(RPHASES, CPHASES, EGridBaseStyle.ComboExclusive);
            // Phases is shown as a drop-down of ENumPhases values, with text from the shared
            // Localizer.
            grid.SetEnumBinding(RPHASES, CPHASES, this, null, m_oMisNameplate, "Phases", Dta7DataModelLib.Localizer, typeof(ENumPhases));      // this listens for changes

            // Takes m_cRemoveEnums as its exclusion list, so that list must already reflect the
            // current phases.
            grid.SetEnumBinding(RCONFIG, CCONFIG, this, null, m_oMisNameplate, "Configuration", Dta7DataModelLib.Localizer, typeof(EConfiguration), null, m_cRemoveEnums);      // this listens for changes

            // Configuration cannot be chosen until a phase count is set.
            ENumPhases eNewPhases = m_oMisNameplate.Phases;
            if (eNewPhases == ENumPhases.Undefined)
                grid.SetCellDisabled(RCONFIG, CCONFIG, true);
            else
                grid.SetCellDisabled(RCONFIG, CCONFIG, false);

            // The "0" format shows the year as a whole number.
            grid.SetIntegerBinding(RMFGYEAR, CMFGYEAR, this, null, m_oMisNameplate, "YearOfMfg", "0");
            // Accepts years from 1900 to 2050. CellChanged also checks the year through ValidYear.
            grid.SetMinMaxValidation(RMFGYEAR, CMFGYEAR, SR.App_Nameplate_YearofMfr, string.Empty, 1900, 2050);
            grid.SetTextBinding(RMFGLOC, CMFGLOC, this, null, m_oMisNameplate, "MfgLocation", false);
            grid.SetTextBinding(REQUIPTYPE, CEQUIPTYPE, this, null, m_oMisNameplate, "EquipmentType", false);

            grid.SetTextBinding(RCLASS, CCLASS, this, null, m_oMisNameplate, "ClassName", false);
            // The "0.0" format shows one decimal place; for example, 110 is displayed as 110.0.
            grid.SetDecimalBinding(RBIL, CBIL, this, null, m_oMisNameplate, "BIL", "0.0");
            grid.SetDecimalBinding(RAMPS, CAMPS, this, null, m_oMisNameplate, "Amps", "0.0");
            // The Va0 value and its VaUnits drop-down share row 14, in columns 3 and 7.
            grid.SetDecimalBinding(RMVAKVA, CMVAKVA_VALUE, this, null, m_oMisNameplate, "Va0", "0.0");
            grid.SetBaseStyle(RMVAKVA, CMVAKVAUNITS_VALUE, EGridBaseStyle.ComboExclusive);
            grid.SetEnumBinding(RMVAKVA, CMVAKVAUNITS_VALUE, this, null, m_oMisNameplate, "VaUnits", Dta7DataModelLib.Localizer, typeof(EVAUnits));      // this listens for changes
            grid.SetTextBinding(RDESCRIPTION, CDESCRIPTION, this, null, m_oMisNameplate, "Description", false);

            grid.SetTextBinding(RCTRLWIREDIA, CCTRLWIREDIA, this, null, m_oMisNameplate, "CtrlWireDiameter", false);
            // The three kV values KV0, KV1 and KV2 fill columns 3, 5 and 7 of row 15, between the
            // invisible spacer columns.
            grid.SetDecimalBinding(RKV, CKV1, this, null, m_oMisNameplate, "KV0", "0.0");
            grid.SetDecimalBinding(RKV, CKV2, this, null, m_oMisNameplate, "KV1", "0.0");
            grid.SetDecimalBinding(RKV, CKV3, this, null, m_oMisNameplate, "KV2", "0.0");
            grid.SetDecimalBinding(RWEIGHT, CWEIGHT, this, null, m_oMisNameplate, "Weight", "0.0");

            grid.SetTextBinding(RCATALOG, CCATALOG, this, null, m_oMisNameplate, "CatalogStyle", false);
            grid.SetEnumBinding(RWEIGHT, CWEIGHTUNITS, this, null, m_oMisNameplate, "WeightUnits", Dta7DataModelLib.Localizer, typeof(EWeightUnits));      // this listens for changes

            // Numeric fields reject values below zero.
            grid.SetMinValidation(RCTRLWIREDIA, CCTRLWIREDIA, SR.App_Nameplate_CtrlWireDia, "", 0);
            // This repeats the 1900 lower bound already set by the min-max rule above.
            grid.SetMinValidation(RMFGYEAR, CMFGYEAR, SR.App_Nameplate_YearofMfr, "", 1900);
            grid.SetMinValidation(RBIL, CBIL, SR.App_Nameplate_BIL, "", 0);
            grid.SetMinValidation(RAMPS, CAMPS, SR.App_Nameplate_Amps, "", 0);
            grid.SetMinValidation(RMVAKVA, CMVAKVA_VALUE, SR.App_Nameplate_MVA_KVA, "", 0);
            grid.SetMinValidation(RKV, CKV1, SR.App_Nameplate_kV, "", 0);
            grid.SetMinValidation(RKV, CKV2, SR.App_Nameplate_kV, "", 0);
            grid.SetMinValidation(RKV, CKV3, SR.App_Nameplate_kV, "", 0);
            grid.SetMinValidation(RWEIGHT, CWEIGHT, SR.App_Nameplate_Weight, "", 0);
        }

        #region ICellChangeListener
        /// <summary>
        /// Handles edits from every bound cell, keyed by the bound member name. Phase and
        /// configuration edits also rewrite the HV and LV winding types and request a full resync.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // It stays false for plain field edits, so these are reported without a grid rebuild.
            bool bNeedsResync = false;
            var m_oMisNameplate = (MiscellaneousNameplate)m_oModel.Nameplate;
            switch (sDataMember)
            {
                // The typed text and the shared static list go to TestForAddListEntry. The string
                // cast passes null through but throws if the cell returns a non-string value.
                case "Company":
                    TestForAddListEntry(ixRow, ixColumn, s_cCompanies, (string)oNewValue);
                    break;
                case "Division":
                    TestForAddListEntry(ixRow, ixColumn, s_cDivisions, (string)oNewValue);
                    break;
                case "Location":
                    TestForAddListEntry(ixRow, ixColumn, s_cLocations, (string)oNewValue);
                    break;
                case "Configuration":
                    // The unboxing cast requires the cell to deliver an EConfiguration value.
                    EConfiguration cfgDta7Value = (EConfiguration)oNewValue;
                    // need to set the Wdg configs based on this config
                    // set HV config from Nameplate
                    m_oMisNameplate.HVWindingDetails.WindingType = TransformerNameplate.GetHVConfiguration(cfgDta7Value);

                    // and set LV config from Nameplate
                    m_oMisNameplate.LVWindingDetails.WindingType = TransformerNameplate.GetLVConfiguration(cfgDta7Value);
                    // The winding types changed outside the grid, so the grid is rebound to show
                    // the model state.
                    bNeedsResync = true;
                    break;
                // Example: choosing Single sets Configuration to YN_Y, and the resync hides Y_D
                // and Y_Y. Choosing Three sets Waiting and the resync hides YN_Y. Choosing
                // Undefined sets Waiting and the resync disables the Configuration cell.
                case "Phases":
                    {
                        // None and Three both give Waiting, so a three-phase unit needs a
                        // configuration picked by hand. Single gives YN_Y.
                        var cfgDta7Value2 = ((ENumPhases)oNewValue) == ENumPhases.Undefined
                            ? EConfiguration.Waiting
                            : (((ENumPhases)oNewValue) == ENumPhases.Single)
                                ? EConfiguration.YN_Y
                                : EConfiguration.Waiting;
                        // Set unconditionally.
                       m_oMisNameplate.Configuration = cfgDta7Value2;

                       // The winding types follow the configuration that was just forced, so all
                       // three stay consistent.
                       m_oMisNameplate.HVWindingDetails.WindingType = TransformerNameplate.GetHVConfiguration(cfgDta7Value2);
                       m_oMisNameplate.LVWindingDetails.WindingType = TransformerNameplate.GetLVConfiguration(cfgDta7Value2);

                       // A resync rebuilds the hidden-configuration list and the disabled state of
                       // the Configuration cell for the new phase count.
                       bNeedsResync = true;
                       break;
                    }
                // The unboxing cast requires the year cell to deliver an int.
                case "YearOfMfg":
                    if (!ValidYear((int)oNewValue))
                    {
                        // The old value is written back into the same cell, so the grid stops
                        // showing the rejected year.
                        grid1.RefreshBinding(ixRow, ixColumn, oOldValue);       // Reject the user input 
                        // Returning early skips NotifyModelChanged, so a rejected year is never
                        // reported as a model change.
                        return;
                    }
                    break;
            }

            // This passes true only after a phases or configuration edit, so the panel is rebound
            // with the new hidden list and disabled state.
            NotifyModelChanged(bNeedsResync);
        }
        #endregion


        /// <summary>
        /// Hides header row 0, header column 0 and the banner row. It also overrides the designer
        /// values UseNewLayoutApproach = false and DropDownRowCount = -1.
        /// </summary>
        private void InitializeGrid()
        {
            // The property changes run between BeginUpdate and EndUpdate so they are applied as
            // one batch.
            grid1.BeginUpdate();
            // Row 0 and column 0 are the grid's header row and header column.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            grid1.HideRows[RBANNER] = true;
            grid1.UseNewLayoutApproach = true; 
            // Drop-down lists show up to 40 rows before they need to scroll.
            grid1.DropDownRowCount = 40;
            grid1.EndUpdate(false);
        }

        /// <summary>
        /// Replaces the designer's fixed "$" texts with localized strings. Right-hand labels use
        /// the row of their left partner, e.g. Weight shares row RMVAKVA and Ctrl Wire Dia shares
        /// row RAMPS.
        /// </summary>
        private void InitializeGridLiterals()
        {
            // Each label is written into the first cell of its covered range, which holds the text
            // for the whole span.
            grid1[RHEADER, CLABELS1].Text = SR.App_Nameplate_CompanyInfo;
            grid1[RCOMPANY, CLABELS1].Text = SR.App_Nameplate_Company;
            grid1[RCOMPANY, CLABELS2].Text =SR.App_Nameplate_Location;
            grid1[RDIVISION,CLABELS1].Text= SR.App_Nameplate_Division;
            grid1[RDIVISION,CLABELS2].Text= SR.App_Nameplate_SpecialID;
            grid1[RDETAILSHEADER,CLABELS1].Text= SR.AppMiscellaneous_Detail;
            grid1[RSERIALNUM,CLABELS1].Text= SR.App_Nameplate_SerialNumber;
            // CCT Designation
            grid1[RSERIALNUM, CLABELS2].Text = SR.App_Nameplate_CCTDesignation;
            grid1[RMFG,CLABELS1].Text= SR.App_Nameplate_Manufacturer;
            grid1[RMFGLOC,CLABELS2].Text= SR.App_Nameplate_MfrLocation;
            grid1[RCLASS,CLABELS1].Text= SR.App_Nameplate_Class;
            grid1[RMFGYEAR,CLABELS2].Text= SR.App_Nameplate_YearofMfr;
            grid1[RCATALOG,CLABELS1].Text= SR.App_Nameplate_Catalog;
            grid1[RBIL,CLABELS2].Text= SR.App_Nameplate_BIL;
            // Column 11 on the BIL row is a static cell that shows the kV unit beside the BIL
            // value.
            grid1[RBIL,CLABELS3].Text= SR.App_Nameplate_kV;
            grid1[RDESCRIPTION,CLABELS2].Text= SR.App_Nameplate_Description;
            grid1[RAMPS,CLABELS1].Text= SR.App_Nameplate_Amps;
            grid1[RAMPS,CLABELS2].Text= SR.App_Nameplate_CtrlWireDia;
            grid1[RMVAKVA,CLABELS1].Text = SR.App_Nameplate_MVA_KVA;
            grid1[RKV,CLABELS1].Text= SR.App_Nameplate_kV;
            // Weight's label uses RMVAKVA, which has the same row value, 14, as RWEIGHT.
            grid1[RMVAKVA,CLABELS2].Text= SR.App_Nameplate_Weight;
            grid1[RPHASES,CLABELS1].Text= SR.App_Nameplate_NumPhases;
            grid1[RPHASES,CLABELS2].Text= SR.App_Nameplate_EquipType;
            grid1[RCONFIG,CLABELS1].Text= SR.App_Nameplate_Configuration;
        }

        /// <summary>
        /// Container components are released only on an explicit dispose, and base.Dispose runs in
        /// either case so the base panel and grid are cleaned up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grid1 = new Obsaro.UI.Grid.BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = ((Syncfusion.Windows.Forms.Grid.GridCellActivateAction)((Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll|Syncfusion.Windows.Forms.Grid.GridCellActivateAction.DblClickOnCell)));
            this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.ShowMessageBox;
            this.grid1.ColCount = 11;
            this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 76),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 79),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 63),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 156),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 100),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 100)});
            this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 10, 3, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 10, 4, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 10, 7, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 10, 8, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 10, 10, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 3, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 4, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 1, 7, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 3, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 3, 4, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 3, 7, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 8, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 3, 11, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 3, 12, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 1, 6, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 1, 8, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 10, 12, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 10, 13, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 1, 9, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 3, 9, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 10, 9, 11),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(15, 1, 15, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 1, 14, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 3, 14, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 1, 13, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 1, 12, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 3, 13, 7),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 1, 11, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 1, 10, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 3, 10, 7)});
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
            this.grid1.Location = new System.Drawing.Point(5, 5);
            this.grid1.Margin = new System.Windows.Forms.Padding(2);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(4), "BaseStyle=Invisible"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(6), "BaseStyle=Invisible"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(8), "BaseStyle=Invisible"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1), "BaseStyle=TableBanner;Text=$Potential Transformer Nameplate"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 5), "BaseStyle=Standard;Text="),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1), "BaseStyle=ColumnHeader2;HorizontalAlignment=Left;Text=$Company and Location"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 5), "HorizontalAlignment=Left;Text=$Company and Location"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 2, 8), "HorizontalAlignment=Left;Text=$Company and Location"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 9), "BaseStyle=RowHeader3;HorizontalAlignment=Left;Text=$Company and Location"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 10, 2, 11), "HorizontalAlignment=Left;Text=$Company and Location"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1), "BaseStyle=RowHeader3;Text=$Company"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 4, 3), "BaseStyle=ComboExclusive"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 5, 4, 5), "CellType=TextBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 9), "BaseStyle=RowHeader3;Text=$Location"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10), "CellType=ComboBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11), "CellType=TextBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1), "BaseStyle=RowHeader3;Text=$Division"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 9), "BaseStyle=RowHeader3;Text=$Special ID"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(5), "BaseStyle=Invisible"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 1), "BaseStyle=Invisible"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(5, 9), "BaseStyle=Invisible"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1), "BaseStyle=ColumnHeader2;HorizontalAlignment=Left;Text=$Miscellaneous ApparatusDetails"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 5), "HorizontalAlignment=Left"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 7, 6, 8), "HorizontalAlignment=Left"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 9), "BaseStyle=RowHeader3;HorizontalAlignment=Left"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 10, 6, 11), "HorizontalAlignment=Left"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1), "BaseStyle=RowHeader3;Text=$Serial Number"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 5, 8, 5), "CellType=TextBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 9), "BaseStyle=RowHeader3;Text=$CCT Designation"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 10, 8, 10), "CellType=TextBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1), "BaseStyle=RowHeader3;Text=$Manufacturer"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 3), "BaseStyle=ComboExclusive"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 7), "CellType=TextBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 9), "BaseStyle=RowHeader3;Text=$Manufacturer Location"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1), "BaseStyle=RowHeader3;Text=$Phases"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 9), "BaseStyle=RowHeader3;Text=$Equipment Type"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1), "BaseStyle=RowHeader3;Text=$Configuration"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 2), "BaseStyle=RowHeader3;Text="),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 3), "BaseStyle=Standard;CellType=ComboBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 5, 11, 5), "CellType=TextBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 9), "BaseStyle=RowHeader3;Text=$Year Manufactured"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 10), "CellType=TextBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 11), "BaseStyle=Standard"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1), "BaseStyle=RowHeader3;Text=$Class"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 9), "BaseStyle=RowHeader3;Text=$Bil"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 10), "BaseStyle=Standard;CellType=TextBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 11), "BaseStyle=RowHeader3;CellType=Static;HorizontalAlignment=Left;Text=$kV"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 1), "BaseStyle=RowHeader3;Text=$Catalog/Style #"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2), "Text="),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 9), "BaseStyle=RowHeader3;Text=$Description"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 11), "BaseStyle=Standard;HorizontalAlignment=Left;Text="),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 1), "BaseStyle=RowHeader3;Text=$Amps"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 3), "BaseStyle=ComboExclusive;CellType=TextBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 5), "BaseStyle=Standard;CellType=TextBox;Text="),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 7), "BaseStyle=Standard;CellType=TextBox;Text="),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 9), "BaseStyle=RowHeader3;Text=$Ctrl Wire Dia"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 11), "BaseStyle=ComboExclusive;CellType=TextBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 1), "BaseStyle=RowHeader3;Text=$MVA/KVA"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 2), "CellType=TextBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 5), "BaseStyle=Standard;CellType=TextBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 7), "BaseStyle=ComboExclusive;CellType=TextBox"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 9), "BaseStyle=RowHeader3;Text=$Weight"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 11), "BaseStyle=ComboExclusive"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(15, 1), "BaseStyle=RowHeader3;Text=$kV"),
            new Syncfusion.Windows.Forms.Grid.GridRangeStyle(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(15, 9, 15, 11), "BaseStyle=Invisible")});
            this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.SetCursor | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeSingle)));
            this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid1.RowCount = 15;
            this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 5)});
            this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new System.Drawing.Size(796, 354);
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
            // MiscellaneousNameplatePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MiscellaneousNameplatePanel";
            this.Size = new System.Drawing.Size(1015, 473);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
