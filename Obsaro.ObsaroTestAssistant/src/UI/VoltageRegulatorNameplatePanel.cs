/*
 * Shows and edits voltage regulator nameplate data, along with the current session's company,
 * division and location, in one Syncfusion grid. InitializeComponent fixes the grid's merged label
 * and value cells, and the row and column constants address them. On load the grid is styled, its
 * labels are localized and the manufacturer list is built. ResyncToModel then fetches the model,
 * and ResyncGridToModel binds each value cell to a nameplate or session member with this panel as
 * listener. Edits return through CellChanged, which may roll a cell back, clear the type,
 * recalculate turns ratio tests or pass a choice to TestForAddListEntry before it notifies the
 * model.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Syncfusion.Windows.Forms.Grid;

using Obsaro.SFRA6DataModel;

using BelreLio;
using Obsaro.SFRA6DataModel.util;


using Obsaro.ObsaroTestAssistant.LocalizedStrings;

using Obsaro.UI.Grid;


namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// This is the panel for the Voltage Regulator Nameplate Data.
    /// </summary>

    public class VoltageRegulatorNameplatePanel : NameplateLeafPanelBase, Obsaro.UI.Grid.ICellChangeListener
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public VoltageRegulatorNameplatePanel()
        {
            // Builds grid1, its range styles and the service component. grid1 is null until this
            // runs, so no grid call may come before it.
            InitializeComponent();

            // Docking is set after InitializeComponent, so the parent sizes the panel rather than
            // the designer size of 939 x 485.
            this.Dock = DockStyle.Fill;
        }


        //! Grid sizing constants
        protected const int RBANNER = 1;
        /// <summary>
        /// Row and column constants must match the cell layout built in InitializeComponent. Each
        /// value cell is the left cell of a covered range: for example, the serial number value at
        /// (7,3) opens the range 7,3..7,6. Moving a constant without moving the range binds the
        /// field to a covered cell.
        /// </summary>
        protected const int CBANNER = 1;

        /// <summary>
        /// The transformer information header is row 6, covered across 6,1..6,14. Row 5 above it is
        /// an invisible 5 pixel spacer that separates it from the company rows.
        /// </summary>
        protected const int RVRINFO_HDR = 6;
        protected const int CVRINFO_HDR = 1;

        /// <summary>
        /// The company section header is row 2, covered across 2,1..2,14. Its fields fill rows 3
        /// and 4.
        /// </summary>
        protected const int RCOMPANYINFO_HDR = 2;
        protected const int CCOMPANYINFO_HDR = 1;

        /// <summary>
        /// Left-hand labels in rows 3 to 14 cover columns 1..2, which is 131 + 51 = 182 pixels at
        /// designer widths. Their values therefore start at column 3 and run to column 6, which is
        /// 51 + 71 + 48 + 61 = 231 pixels.
        /// </summary>
        protected const int RSERNUM_LABEL = 7;
        protected const int CSERNUM_LABEL = 1;
        protected const int RSERNUM_VALUE = 7;
        protected const int CSERNUM_VALUE = 3;

        protected const int RCOMPANY_LABEL = 3;
        protected const int CCOMPANY_LABEL = 1;
        protected const int RCOMPANY_VALUE = 3;
        protected const int CCOMPANY_VALUE = 3;

        protected const int RPHASES_LABEL = 8;
        protected const int CPHASES_LABEL = 1;
        protected const int RPHASES_VALUE = 8;
        protected const int CPHASES_VALUE = 3;

        protected const int RDIVISION_LABEL = 4;
        protected const int CDIVISION_LABEL = 1;
        protected const int RDIVISION_VALUE = 4;
        protected const int CDIVISION_VALUE = 3;

        protected const int RDESIGN_LABEL = 9;
        protected const int CDESIGN_LABEL = 1;
        protected const int RDESIGN_VALUE = 9;
        protected const int CDESIGN_VALUE = 3;

        /// <summary>
        /// Right-hand labels in rows 3, 4, 17 and 18 start at column 7 and cover 7..9, and their
        /// values cover 10..14.
        /// </summary>
        protected const int RLOCATION_LABEL = 3;
        protected const int CLOCATION_LABEL = 7;
        protected const int RLOCATION_VALUE = 3;
        protected const int CLOCATION_VALUE = 10;

        protected const int RCLASS_LABEL = 10;
        protected const int CCLASS_LABEL = 1;
        protected const int RCLASS_VALUE = 10;
        protected const int CCLASS_VALUE = 3;

        protected const int RSPECIALID_LABEL = 4;
        protected const int CSPECIALID_LABEL = 7;
        protected const int RSPECIALID_VALUE = 4;
        protected const int CSPECIALID_VALUE = 10;

        protected const int RIMPEDANCE_LABEL = 11;
        protected const int CIMPEDANCE_LABEL = 1;
        protected const int RIMPEDANCE_VALUE = 11;
        protected const int CIMPEDANCE_VALUE = 3;

        protected const int RMFG_LABEL = 12;
        protected const int CMFG_LABEL = 1;
        protected const int RMFG_VALUE = 12;
        protected const int CMFG_VALUE = 3;

        /// <summary>
        /// In rows 7 to 14, column 7 is left as a 5 pixel invisible gap. Labels there cover 8..10,
        /// and values start at column 11.
        /// </summary>
        protected const int RMFGLOC_LABEL = 7;
        protected const int CMFGLOC_LABEL = 8;
        protected const int RMFGLOC_VALUE = 7;
        protected const int CMFGLOC_VALUE = 11;

        protected const int RCCT_LABEL = 8;
        protected const int CCCT_LABEL = 8;
        protected const int RCCT_VALUE = 8;
        protected const int CCCT_VALUE = 11;

        protected const int ROILVOL_LABEL = 9;
        protected const int COILVOL_LABEL = 8;
        protected const int ROILVOL_VALUE = 9;
        protected const int COILVOL_VALUE = 11;

        /// <summary>
        /// The oil volume value covers only 9,11..9,13, so its units drop-down can take the single
        /// cell at column 14. Weight in row 10 follows the same split.
        /// </summary>
        protected const int ROILUNITS_VALUE = 9;
        protected const int COILUNITS_VALUE = 14;

        protected const int RWEIGHT_LABEL = 10;
        protected const int CWEIGHT_LABEL = 8;
        protected const int RWEIGHT_VALUE = 10;
        protected const int CWEIGHT_VALUE = 11;
        protected const int RWEIGHTUNITS_VALUE = 10;
        protected const int CWEIGHTUNITS_VALUE = 14;

        protected const int RSTYLE_LABEL = 11;
        protected const int CSTYLE_LABEL = 8;
        protected const int RSTYLE_VALUE = 11;
        protected const int CSTYLE_VALUE = 11;

        protected const int RBIL_LABEL = 12;
        protected const int CBIL_LABEL = 8;
        protected const int RBIL_VALUE = 12;
        protected const int CBIL_VALUE = 11;
        /// <summary>
        /// This is the read-only cell at (12,14) that shows the kV unit beside the BIL value. It
        /// shares the BIL row and only has its own column.
        /// </summary>
        protected const int CBIL_ROLABEL = 14;

        /// <summary>
        /// Type and LTC counter share row 13. Amps and control wire diameter share row 14, with the
        /// same left and right spans as the rows above.
        /// </summary>
        protected const int RTYPE_LABEL = 13;
        protected const int CTYPE_LABEL = 1;
        protected const int RTYPE_VALUE = 13;
        protected const int CTYPE_VALUE = 3;

        protected const int RLTCCOUNTER_LABEL = 13;
        protected const int CLTCCOUNTER_LABEL = 8;
        protected const int RLTCCOUNTER_VALUE = 13;
        protected const int CLTCCOUNTER_VALUE = 11;

        protected const int RAMPS_LABEL = 14;
        protected const int CAMPS_LABEL = 1;
        protected const int RAMPS_VALUE = 14;
        protected const int CAMPS_VALUE = 3;

        protected const int RCTRLWIRE_LABEL = 14;
        protected const int CCTRLWIRE_LABEL = 8;
        protected const int RCTRLWIRE_VALUE = 14;
        protected const int CCTRLWIRE_VALUE = 11;

        protected const int RRATEDKV_LABEL = 19;
        protected const int CRATEDKV_LABEL = 1;
        protected const int RRATEDKV_VALUE = 19;
        /// <summary>
        /// Rated kV and year of manufacture sit in column 2, not column 3. Their covered ranges
        /// start there: 19,2..19,3 and 17,2..17,6.
        /// </summary>
        protected const int CRATEDKV_VALUE = 2;

        /// <summary>
        /// Only this header row is hidden, in InitializeGrid. Rows 17 to 19 below it stay visible.
        /// </summary>
        protected const int REXPERTSYSTEM_HDR = 16;
        protected const int CEXPERTSYSTEM_HDR = 1;

        /// <summary>
        /// In rows 17 to 19 each label takes column 1 alone, so the values there start one column
        /// earlier than in the upper section.
        /// </summary>
        protected const int RMFGYEAR_LABEL = 17;
        protected const int CMFGYEAR_LABEL = 1;
        protected const int RMFGYEAR_VALUE = 17;
        protected const int CMFGYEAR_VALUE = 2;

        protected const int RTANKTYPE_LABEL = 17;
        protected const int CTANKTYPE_LABEL = 7;
        protected const int RTANKTYPE_VALUE = 17;
        protected const int CTANKTYPE_VALUE = 10;

        protected const int RCOOLANT_LABEL = 18;
        protected const int CCOOLANT_LABEL = 7;
        protected const int RCOOLANT_VALUE = 18;
        protected const int CCOOLANT_VALUE = 10;

        protected const int RMVAKVA_LABEL = 18;
        protected const int CMVAKVA_LABEL = 1;
        protected const int RMVAKVA_VALUE = 18;
        protected const int CMVAKVA_VALUE = 2;
        protected const int RMVAKVAUNITS_VALUE = 18;
        /// <summary>
        /// The MVA/kVA units drop-down is the single cell at (18,4), right after the value cell at
        /// (18,3).
        /// </summary>
        protected const int CMVAKVAUNITS_VALUE = 4;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds every field the panel edits. All cell addressing goes through the constants above.
        /// </summary>
        private BoundGrid grid1;
        /// <summary>
        /// Web service proxy created in InitializeComponent, set to null credentials with default
        /// credentials turned off.
        /// </summary>
        private Obsaro.ObsaroTestAssistant.webdtaDAM.DtaDamService dtaDamService1;

        /// <summary>
        /// Starts as an empty collection and is replaced on every ResyncGridToModel with the types
        /// for the nameplate's manufacturer.
        /// </summary>
        private StringCollection m_cVoltageRegulatorTypes = new StringCollection();


        /// <summary>
        /// Overriden dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose and not on the finalizer path.
            // base.Dispose runs in both cases, and it disposes the child grid.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Form Loading, Layout, and Model Synchronization
        /// <summary>
        /// OnLoad - special initialization for when panel is loaded
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Styles are set before the literals and the banner expansion so the labels land in
            // cells that are already laid out.
            InitializeGrid();
            // Runs after InitializeGrid and replaces the designer's "$" label texts.
            InitializeGridLiterals();
            InitializeLiterals();
            this.ExpandTableBanners(new StyledGrid[] { this.grid1 });
            // ResyncGridToModel binds the manufacturer cell to m_cManufacturers, so the list is
            // filled here, before the base load.
            BuildManufacturersList();
            // Calling the base last means its load work sees a grid that is already styled and
            // labeled, with the manufacturer list built.
            base.OnLoad(e);
        }

        /// <summary>
        /// Run when the sizing changes
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Runs after base layout, so the grid is fitted to the panel's updated docked bounds.
            this.DoNewLayoutSingleSimpleGrid(this.grid1);
        }


        /// <summary>
        /// Update UI controls from model
        /// </summary>
        protected override void ResyncToModel()
        {
            // The model is fetched from DtaDispatcher on every resync, so a replaced model is
            // picked up here. CellChanged reads this same field.
            m_oModel = DtaDispatcher.Model;
            // m_oModel has to be assigned first, because the bindings read m_oModel.Nameplate and
            // m_oModel.CurrentDtaSession.
            ResyncSingleGridToModel(this.grid1, true);
        }


        /// <summary>
        /// Refreshes a single grid with the current model contents
        /// </summary>
        ///
        /// <param name="oGrid"> [IN] - Grid to resync</param>
        /// <param name="bPreserveColumnWidths"> [IN] - Flag to indicate whether the resync should be followed by a resizing of columns</param>

        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // The fourth argument in all the following calls is NULL. The reason is that
            // we don't want to use reflection to go a level deeper into sub objects.
            // We just want to work with the objects we were given.
            VoltageRegulatorNameplate oNameplate = (VoltageRegulatorNameplate)m_oModel.Nameplate;
            // CCT, company, division and location bind to the session, not the nameplate, so edits
            // to them land on the session object.
            DtaSession itemSession = m_oModel.CurrentDtaSession;

            // Each binding ties one value cell to a named member of a data source and registers
            // this panel as listener. Every edit in a bound cell therefore reaches CellChanged
            // with that member name.
            grid1.SetTextBinding(RSERNUM_VALUE, CSERNUM_VALUE, this, null, oNameplate, TransformerNameplate.DATA_SERIAL_NUMBER, false);
            grid1.SetEnumBinding(RPHASES_VALUE, CPHASES_VALUE, this, null, oNameplate, TransformerNameplate.DATA_NUMPHASES,
                Dta7DataModelLib.Localizer, typeof(ENumPhases));

            //Load design drop down and set properties
            grid1.SetEnumBinding(RDESIGN_VALUE, CDESIGN_VALUE, this, null, oNameplate, VoltageRegulatorNameplate.DATA_DESIGN,
                Dta7DataModelLib.Localizer, typeof(EVRDesign), null);

            grid1.SetEnumBinding(RCLASS_VALUE, CCLASS_VALUE, this, null, oNameplate, TransformerNameplate.DATA_CLASS, Dta7DataModelLib.Localizer,
                typeof(EClasses));

            // m_cManufacturers is filled by BuildManufacturersList in OnLoad, before any resync
            // can bind this cell.
            grid1.SetChoiceListBinding(RMFG_VALUE, CMFG_VALUE, this, null, oNameplate, VoltageRegulatorNameplate.DATA_MFRDISPLAY, m_cManufacturers);

            grid1.SetTextBinding(RMFGLOC_VALUE, CMFGLOC_VALUE, this, null, oNameplate, VoltageRegulatorNameplate.DATA_MFGLOCATION, false);
            grid1.SetTextBinding(RCCT_VALUE, CCCT_VALUE, this, null, itemSession, DtaSession.DATA_CCT, false);
            // The format strings set the displayed decimals. Under "0.0" an oil volume of 1234.56
            // shows as 1234.6.
            grid1.SetDecimalBinding(ROILVOL_VALUE, COILVOL_VALUE, this, null, oNameplate, TransformerNameplate.DATA_OILVOL, "0.0");

            grid1.SetEnumBinding(ROILUNITS_VALUE, COILUNITS_VALUE, this, null, oNameplate, VoltageRegulatorNameplate.DATA_VOLUMEUNITS, Dta7DataModelLib.Localizer,
                typeof(EOilVolUnits));

            grid1.SetDecimalBinding(RWEIGHT_VALUE, CWEIGHT_VALUE, this, null, oNameplate, TransformerNameplate.DATA_WEIGHT, "0.0");
            grid1.SetEnumBinding(RWEIGHTUNITS_VALUE, CWEIGHTUNITS_VALUE, this, null, oNameplate, VoltageRegulatorNameplate.DATA_WEIGHTUNITS, Dta7DataModelLib.Localizer,
                typeof(EWeightUnits));

            grid1.SetDecimalBinding(RBIL_VALUE, CBIL_VALUE, this, null, oNameplate, TransformerNameplate.DATA_BIL, "0.0");
            // Rated kV uses two decimals, so 13.8 shows as 13.80. A change here triggers the turns
            // ratio recalculation in CellChanged.
            grid1.SetDecimalBinding(RRATEDKV_VALUE, CRATEDKV_VALUE, this, null, oNameplate, TransformerNameplate.DATA_KV, "0.00");
            // Year of manufacture is an integer shown with format "0". CellChanged unboxes its new
            // value as an int.
            grid1.SetIntegerBinding(RMFGYEAR_VALUE, CMFGYEAR_VALUE, this, null, oNameplate, TransformerNameplate.DATA_YEARMFG, "0");
            // The year of manufacture must fall between 1900 and 2050. CellChanged repeats the
            // check through ValidYear.
            grid1.SetMinMaxValidation(RMFGYEAR_VALUE, CMFGYEAR_VALUE, SR.App_Nameplate_YearofMfr, "", 1900, 2050);

            grid1.SetEnumBinding(RTANKTYPE_VALUE, CTANKTYPE_VALUE, this, null, oNameplate, VoltageRegulatorNameplate.DATA_TANKTYPE, Dta7DataModelLib.Localizer,
                typeof(ETankTypes));

            grid1.SetEnumBinding(RCOOLANT_VALUE, CCOOLANT_VALUE, this, null, oNameplate, VoltageRegulatorNameplate.DATA_COOLANT, Dta7DataModelLib.Localizer,
                typeof(ECoolants));

            // The MVA/kVA value and its units cell at 18,4 are bound separately. A units change is
            // checked for conflict in CellChanged.
            grid1.SetDecimalBinding(RMVAKVA_VALUE, CMVAKVA_VALUE, this, null, oNameplate, TransformerNameplate.DATA_VA, "0.0");
            grid1.SetEnumBinding(RMVAKVAUNITS_VALUE, CMVAKVAUNITS_VALUE, this, null, oNameplate, VoltageRegulatorNameplate.DATA_VAUNITS, Dta7DataModelLib.Localizer,
                typeof(EVAUnits));

            // Impedance shows three decimals, so 5.25 displays as 5.250.
            grid1.SetDecimalBinding(RIMPEDANCE_VALUE, CIMPEDANCE_VALUE, this, null, oNameplate, TransformerNameplate.DATA_IMPEDANCE, "0.000");

            grid1.SetDecimalBinding(RAMPS_VALUE, CAMPS_VALUE, this, null, oNameplate, VoltageRegulatorNameplate.DATA_AMPS, "0.0");

            grid1.SetTextBinding(RSTYLE_VALUE, CSTYLE_VALUE, this, null, oNameplate, VoltageRegulatorNameplate.DATA_STYLE, false);

            grid1.SetDecimalBinding(RLTCCOUNTER_VALUE, CLTCCOUNTER_VALUE, this, null, oNameplate, VoltageRegulatorNameplate.DATA_LTCCOUNTER, "0.0");
            grid1.SetTextBinding(RCTRLWIRE_VALUE, CCTRLWIRE_VALUE, this, null, oNameplate, VoltageRegulatorNameplate.DATA_CTRLWIRE_DIAMETER, false);


            //The voltage regulator manufacturer is used to filter the type
            string manuCode = ManufacturerTable.MfrCode(oNameplate.Mfr);
            // The type list is rebuilt from the manufacturer code on every resync and replaces the
            // field. The binding below must therefore use the new collection, not an earlier one.
            this.m_cVoltageRegulatorTypes = VoltageRegulatorLimits.GetVoltageRegulatorTypes(manuCode);
            // Styling the cell as a drop-down before it is bound lets the choice list attach to a
            // combo-box cell.
            grid1.SetBaseStyle(RTYPE_VALUE, CTYPE_VALUE, EGridBaseStyle.DropDownComboBox);
            grid1.SetChoiceListBinding(RTYPE_VALUE, CTYPE_VALUE, this, null, oNameplate, VoltageRegulatorNameplate.DATA_TYPEDISPLAY, m_cVoltageRegulatorTypes);

            // These selectors bind to the session object, not the nameplate. Their edits come back
            // to CellChanged under the company, division and location member names.
            SetupCompanySelector(grid1, RCOMPANY_VALUE, CCOMPANY_VALUE, this, null, itemSession);
            SetupDivisionSelector(grid1, RDIVISION_VALUE, CDIVISION_VALUE, this, null, itemSession);
            SetupLocationSelector(grid1, RLOCATION_VALUE, CLOCATION_VALUE, this, null, itemSession);

            // This member is named by a literal rather than a constant, so it has to match the
            // nameplate property name exactly.
            grid1.SetTextBinding(RSPECIALID_VALUE, CSPECIALID_VALUE, this, null, oNameplate, "SpecialId", false);
        }
        #endregion

        /// <summary>
        /// This callback function is called when a cell is changed
        /// </summary>
        ///
        /// <param name="oSrcGrid"> [IN] - Grid containing the changed cell</param>
        /// <param name="ixRow"> [IN] - Active row in the grid</param>
        /// <param name="ixColumn"> [IN] - Active column in the grid</param>
        /// <param name="oDataSource"> [IN] - Data source represented by the cell</param>
        /// <param name="sDataMember"> [IN] - Data member represented by the cell</param>
        /// <param name="oTag"> [IN] - Grid tag</param>
        /// <param name="oNewValue"> [IN] - New cell value</param>
        /// <param name="oOldValue"> [IN] - Old cell value</param>

        public void CellChanged(
            BoundGrid oSrcGrid,
            int ixRow,
            int ixColumn,
            Object oDataSource,
            string sDataMember,
            Object oTag,
            Object oNewValue,
            Object oOldValue)
        {
            // The image is refreshed only for manufacturer and rated kV changes. Every other
            // accepted change is reported without it.
            bool bRefreshImage = false;
            // The nameplate is read from m_oModel as set by the latest ResyncToModel. The cast
            // needs it to be a VoltageRegulatorNameplate, or it throws InvalidCastException.
            VoltageRegulatorNameplate itemNameplate = (VoltageRegulatorNameplate)m_oModel.Nameplate;

            // sDataMember is the member name given when the cell was bound. A serial number edit,
            // for example, matches no case and goes straight to NotifyModelChanged with
            // bRefreshImage false.
            switch (sDataMember)
            {

                // When the units conflict, the cell is put back to the old value. The change is
                // still reported to the model below.
                case TransformerNameplate.DATA_VAUNITS:
                    // Ensure impedance base is compatible with MVA base
                    if (VAUnitConflict(itemNameplate.VaUnits, itemNameplate.Va, 0, 0, 0))
                        grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
                    break;

                // The (string) cast passes a null new value through as null. Any other non-string
                // value would throw.
                case TransformerNameplate.DATA_COMPANY:
                    // Company, division and location values are passed with their choice lists to
                    // TestForAddListEntry.
                    TestForAddListEntry(ixRow, ixColumn, s_cCompanies, ((string)oNewValue));
                    break;

                case TransformerNameplate.DATA_DIVISION:
                    TestForAddListEntry(ixRow, ixColumn, s_cDivisions, ((string)oNewValue));
                    break;

                case TransformerNameplate.DATA_LOCATION:
                    TestForAddListEntry(ixRow, ixColumn, s_cLocations, ((string)oNewValue));
                    break;

                // oDataSource is the object bound to the cell, here the nameplate passed in
                // ResyncGridToModel. The type check guards the cast below.
                case VoltageRegulatorNameplate.DATA_MFRDISPLAY:

                    // The type is cleared only when the data source is a
                    // VoltageRegulatorNameplate.
                    if (oDataSource != null && oDataSource is VoltageRegulatorNameplate)
                    {
                        // The type data member must be cleared then type refreshed.
                        VoltageRegulatorNameplate vrNameplate = (VoltageRegulatorNameplate)oDataSource;
                        // The type list is filtered by manufacturer, so a type chosen under the
                        // old manufacturer may not exist under the new one.
                        vrNameplate.Type = string.Empty;

                    }
                    // The image refresh is flagged whether or not the type was cleared.
                    bRefreshImage = true;
                    break;

                // TransformerNameplatePanel_2X3XAT.RecalculateTurnsRatioTests is a static helper
                // that works on the whole model, not only this nameplate.
                case TransformerNameplate.DATA_KV:
                    // Turns ratio tests are recalculated before the model is notified, so the
                    // notification already carries the new results.
                    TransformerNameplatePanel_2X3XAT.RecalculateTurnsRatioTests(m_oModel);
                    bRefreshImage = true;
                    break;
                // Case labels match by string value, so this constant must equal the
                // TransformerNameplate.DATA_YEARMFG used in the binding. The (int) unboxing needs
                // the new value boxed as an int.
                case VoltageRegulatorNameplate.DATA_YEARMFG:
                    // A rejected year is put back to the old value, and the return skips
                    // NotifyModelChanged. The model therefore never hears of the rejected value.
                    if (!this.ValidYear((int)oNewValue))
                    {
                        this.grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
                        return;
                    }
                    break;

            }

            // Always notify model of change.
            NotifyModelChanged(bRefreshImage);
        }

        /// <summary>
        /// Initialize controls
        /// </summary>
        private void InitializeGrid()
        {
            // Every hide, style and height change up to EndUpdate is applied as one batch instead
            // of cell by cell.
            grid1.BeginUpdate();
            // Row 0 and column 0 are the grid's own headers, and the banner row is hidden as well.
            // The visible layout starts at row 2, column 1.
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            // Row 1 is the banner row. It is hidden here even though OnLoad later calls
            // ExpandTableBanners on this grid.
            grid1.HideRows[RBANNER] = true;
            // This overrides the false value set in InitializeComponent. The constructor runs
            // before OnLoad, so true is what OnLayout works with.
            grid1.UseNewLayoutApproach = true;


            // Only enum and choice-list cells get the drop-down style. Text and numeric cells keep
            // the cell types set in InitializeComponent.
            grid1.SetBaseStyle(RPHASES_VALUE, CPHASES_VALUE, EGridBaseStyle.DropDownComboBox);
            grid1.SetBaseStyle(RDESIGN_VALUE, CDESIGN_VALUE, EGridBaseStyle.DropDownComboBox);
            grid1.SetBaseStyle(RCLASS_VALUE, CCLASS_VALUE, EGridBaseStyle.DropDownComboBox);
            grid1.SetBaseStyle(RMFG_VALUE, CMFG_VALUE, EGridBaseStyle.DropDownComboBox);
            grid1.SetBaseStyle(RTANKTYPE_VALUE, CTANKTYPE_VALUE, EGridBaseStyle.DropDownComboBox);
            grid1.SetBaseStyle(RCOOLANT_VALUE, CCOOLANT_VALUE, EGridBaseStyle.DropDownComboBox);
            grid1.SetBaseStyle(RMVAKVAUNITS_VALUE, CMVAKVAUNITS_VALUE, EGridBaseStyle.DropDownComboBox);
            // The type cell gets the drop-down style here and again when it is bound in
            // ResyncGridToModel.
            grid1.SetBaseStyle(RTYPE_VALUE, CTYPE_VALUE, EGridBaseStyle.DropDownComboBox);

            // Drop-downs show up to 40 rows before they scroll.
            grid1.DropDownRowCount = 40;

            // The expert system header is hidden
            grid1.HideRows[REXPERTSYSTEM_HDR] = true;

            // Row 15 is the invisible spacer above the expert-system header. It is kept at the
            // same 5 pixel height the designer gives it.
            grid1.SetRowHeight(15, 15, 5);

            // Closes the batch opened by BeginUpdate. Each BeginUpdate must be paired with an
            // EndUpdate.
            grid1.EndUpdate(false);
        }

        /// <summary>
        /// Initialize grid cells to literal lable text
        /// </summary>
        private void InitializeGridLiterals()
        {
            // The "$" texts set in InitializeComponent are replaced here with localized strings.
            // Any label cell without an entry here keeps its designer text.
            grid1[RVRINFO_HDR, CVRINFO_HDR].Text = SR.App_Nameplate_TransformerDetails;

            // Each label is written to the top-left cell of its covered range, which is the cell
            // whose text the merged range shows.
            grid1[RSERNUM_LABEL, CSERNUM_LABEL].Text = SR.App_Nameplate_SerialNumber;
            grid1[RPHASES_LABEL, CPHASES_LABEL].Text = SR.App_Nameplate_NumPhases;

            grid1[RDESIGN_LABEL, CDESIGN_LABEL].Text = SR.VRNameplate_Design;

            grid1[RCLASS_LABEL, CCLASS_LABEL].Text = SR.App_Nameplate_Class;
            grid1[RMFG_LABEL, CMFG_LABEL].Text = SR.App_Nameplate_Manufacturer;

            grid1[RMFGLOC_LABEL, CMFGLOC_LABEL].Text = SR.App_Nameplate_MfrLocation;
            grid1[RCCT_LABEL, CCCT_LABEL].Text = SR.App_Nameplate_CCTDesignation;
            grid1[ROILVOL_LABEL, COILVOL_LABEL].Text = SR.App_Nameplate_OilVolume;
            grid1[RWEIGHT_LABEL, CWEIGHT_LABEL].Text = SR.App_Nameplate_Weight;
            grid1[RBIL_LABEL, CBIL_LABEL].Text = SR.App_Nameplate_BIL;

            grid1[RRATEDKV_LABEL, CRATEDKV_LABEL].Text = SR.App_Nameplate_Rated_kV;

            grid1[REXPERTSYSTEM_HDR, CEXPERTSYSTEM_HDR].Text = SR.App_Nameplate_RequiredExpertSystem;

            grid1[RMFGYEAR_LABEL, CMFGYEAR_LABEL].Text = SR.App_Nameplate_YearofMfr;

            grid1[RTANKTYPE_LABEL, CTANKTYPE_LABEL].Text = SR.App_Nameplate_TankType;
            grid1[RCOOLANT_LABEL, CCOOLANT_LABEL].Text = SR.App_Nameplate_Coolant;

            grid1[RMVAKVA_LABEL, CMVAKVA_LABEL].Text = SR.App_Nameplate_MVA_KVA;

            grid1[RIMPEDANCE_LABEL, CIMPEDANCE_LABEL].Text = SR.VRNameplate_Impedence;

            grid1[RSTYLE_LABEL, CSTYLE_LABEL].Text = SR.VRNameplate_Style;

            grid1[RTYPE_LABEL, CTYPE_LABEL].Text = SR.App_Nameplate_Type;

            grid1[RLTCCOUNTER_LABEL, CLTCCOUNTER_LABEL].Text = SR.VRNameplate_LTCCounter;

            grid1[RAMPS_LABEL, CAMPS_LABEL].Text = SR.VRNameplate_Amps;

            grid1[RCTRLWIRE_LABEL, CCTRLWIRE_LABEL].Text = SR.VRNameplate_CtrlWire;

            // From the Test Setup tab
            // "Company Information" title
            grid1[RCOMPANYINFO_HDR, CCOMPANYINFO_HDR].Text = SR.App_Nameplate_CompanyInfo;

            // Company and division labels sit in column 1 of rows 3 and 4. Location and special id
            // sit in column 7 of the same rows.
            grid1[RCOMPANY_LABEL, CCOMPANY_LABEL].Text = SR.App_Nameplate_Company;
            grid1[RDIVISION_LABEL, CDIVISION_LABEL].Text = SR.App_Nameplate_Division;

            grid1[RLOCATION_LABEL, CLOCATION_LABEL].Text = SR.App_Nameplate_Location;
            grid1[RSPECIALID_LABEL, CSPECIALID_LABEL].Text = SR.App_Nameplate_SpecialID;

            // The unit label sits in the BIL value row, at the read-only column CBIL_ROLABEL.
            grid1[RBIL_VALUE, CBIL_ROLABEL].Text = SR.App_Nameplate_kV;
        }

        /// <summary>
        /// Initialize literals in controls
        /// </summary>
        private void InitializeLiterals()
        {

        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds a 19 row by 14 column grid from 86 range styles, style44 through style129, plus
		/// covered ranges that merge labels and values. Columns 7, 9 and 13 and rows 5 and 15 get
		/// the Invisible base style as spacers. Most texts start with "$" and
		/// InitializeGridLiterals overwrites them. Both scrollbars are disabled, so every field
		/// must fit in the sized grid. UseNewLayoutApproach is false here and InitializeGrid sets
		/// it to true.
		/// </summary>
		private void InitializeComponent() {
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style44 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style45 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style46 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style47 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style48 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style49 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style50 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style51 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style52 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style53 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style54 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style55 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style56 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style57 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style58 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style59 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style60 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style61 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style62 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style63 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style64 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style65 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style66 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style67 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style68 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style69 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style70 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style71 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style72 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style73 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style74 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style75 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style76 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style77 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style78 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style79 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style80 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style81 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style82 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style83 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style84 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style85 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style86 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style87 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style88 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style89 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style90 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style91 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style92 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style93 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style94 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style95 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style96 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style97 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style98 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style99 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style100 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style101 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style102 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style103 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style104 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style105 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style106 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style107 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style108 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style109 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style110 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style111 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style112 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style113 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style114 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style115 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style116 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style117 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style118 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style119 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style120 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style121 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style122 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style123 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style124 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style125 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style126 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style127 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style128 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        Syncfusion.Windows.Forms.Grid.GridRangeStyle style129 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
        this.grid1 = new Obsaro.UI.Grid.BoundGrid();
        this.dtaDamService1 = new Obsaro.ObsaroTestAssistant.webdtaDAM.DtaDamService();
        ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
        this.SuspendLayout();
        // 
        // grid1
        // 
        this.grid1.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.ClickOnCell;
        this.grid1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.grid1.ClickedOnDisabledCellBehavior = Syncfusion.Windows.Forms.Grid.GridClickedOnDisabledCellBehavior.SelectCell;
        this.grid1.ColCount = 14;
        this.grid1.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 131),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 51),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 71),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 48),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 61),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 5),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 74),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 4),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 87),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 29),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 81),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 19),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 57)});
        this.grid1.CoveredRanges.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeInfo[] {
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 1, 3, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 1, 4, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 1, 7, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 1, 8, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 1, 9, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 1, 10, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 1, 12, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 3, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 3, 4, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 8, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 3, 9, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 3, 10, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 3, 12, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 8, 8, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 7, 3, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 7, 4, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 10, 3, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(17, 7, 17, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 7, 18, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(17, 10, 17, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 10, 18, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, 1, 1, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 1, 2, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 1, 16, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 1, 6, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(17, 2, 17, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 7, 19, 9),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 3, 7, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(4, 10, 4, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 8, 7, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 8, 9, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 8, 10, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 8, 12, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 11, 7, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 11, 8, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 11, 9, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 11, 10, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 11, 12, 13),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 1, 11, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 3, 11, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 8, 11, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(11, 11, 11, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 1, 13, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 1, 14, 2),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 3, 13, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 3, 14, 6),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 8, 13, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(13, 11, 13, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 8, 14, 10),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(14, 11, 14, 14),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(18, 2, 18, 3),
            Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 2, 19, 3)});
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
        this.grid1.Properties.MarkColHeader = false;
        this.grid1.Properties.MarkRowHeader = false;
        style44.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(7);
        style44.StyleInfo.BaseStyle = "Invisible";
        style45.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(9);
        style45.StyleInfo.BaseStyle = "Invisible";
        style46.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(11);
        style46.StyleInfo.BaseStyle = "Standard";
        style47.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(13);
        style47.StyleInfo.BaseStyle = "Invisible";
        style48.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Rows(1, 2);
        style48.StyleInfo.CellType = "Static";
        style49.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(1, 1);
        style49.StyleInfo.BaseStyle = "TableBanner";
        style49.StyleInfo.CellType = "Static";
        style49.StyleInfo.Text = "$Nameplate";
        style50.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(2, 1);
        style50.StyleInfo.BaseStyle = "ColumnHeader2";
        style50.StyleInfo.CellType = "Static";
        style50.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
        style50.StyleInfo.Text = "$Company Information";
        style51.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 2, 2, 5);
        style51.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
        style52.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(2, 7, 2, 14);
        style52.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
        style53.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 1);
        style53.StyleInfo.BaseStyle = "RowHeader3";
        style53.StyleInfo.CellType = "Static";
        style53.StyleInfo.Text = "$Company";
        style54.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 2, 4, 2);
        style54.StyleInfo.CellType = "Static";
        style55.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 3, 4, 3);
        style55.StyleInfo.CellType = "ComboBox";
        style56.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(3, 4, 4, 4);
        style56.StyleInfo.BaseStyle = "Standard";
        style56.StyleInfo.Text = "";
        style57.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 5);
        style57.StyleInfo.CellType = "Static";
        style58.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 7);
        style58.StyleInfo.BaseStyle = "RowHeader3";
        style58.StyleInfo.Text = "$Location";
        style59.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 8);
        style59.StyleInfo.BaseStyle = "Standard";
        style59.StyleInfo.Text = "";
        style60.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 10);
        style60.StyleInfo.CellType = "ComboBox";
        style61.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 11);
        style61.StyleInfo.BaseStyle = "Standard";
        style61.StyleInfo.CellType = "ComboBox";
        style62.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(3, 12);
        style62.StyleInfo.BaseStyle = "Standard";
        style62.StyleInfo.CellType = "TextBox";
        style63.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 1);
        style63.StyleInfo.BaseStyle = "RowHeader3";
        style63.StyleInfo.CellType = "Static";
        style63.StyleInfo.Text = "$Division";
        style64.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 7);
        style64.StyleInfo.BaseStyle = "RowHeader3";
        style64.StyleInfo.CellType = "Static";
        style64.StyleInfo.Text = "$Special Id";
        style65.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 8);
        style65.StyleInfo.BaseStyle = "Standard";
        style65.StyleInfo.CellType = "Static";
        style65.StyleInfo.Text = "";
        style66.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 11);
        style66.StyleInfo.BaseStyle = "Standard";
        style67.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(4, 13);
        style67.StyleInfo.BaseStyle = "Standard";
        style68.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(5);
        style68.StyleInfo.BaseStyle = "Invisible";
        style69.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(6);
        style69.StyleInfo.BaseStyle = "Standard";
        style69.StyleInfo.CellType = "Static";
        style70.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(6, 1);
        style70.StyleInfo.BaseStyle = "ColumnHeader2";
        style70.StyleInfo.CellType = "Static";
        style70.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
        style70.StyleInfo.Text = "$Transformer Information";
        style71.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 2, 6, 5);
        style71.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
        style72.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(6, 7, 6, 14);
        style72.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
        style73.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 1);
        style73.StyleInfo.BaseStyle = "RowHeader3";
        style73.StyleInfo.CellType = "Static";
        style73.StyleInfo.Text = "$Serial Number";
        style74.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 2, 10, 2);
        style74.StyleInfo.CellType = "Static";
        style75.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 8);
        style75.StyleInfo.BaseStyle = "RowHeader3";
        style75.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Right;
        style75.StyleInfo.Text = "$Manufacturer Location";
        style76.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 9, 7, 10);
        style76.StyleInfo.BaseStyle = "RowHeader3";
        style76.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
        style77.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(7, 11);
        style77.StyleInfo.BaseStyle = "Standard";
        style77.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
        style78.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(7, 12, 7, 14);
        style78.StyleInfo.BaseStyle = "Standard";
        style78.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
        style79.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 1);
        style79.StyleInfo.BaseStyle = "RowHeader3";
        style79.StyleInfo.CellType = "Static";
        style79.StyleInfo.Text = "$Number of Phases";
        style80.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 3, 10, 3);
        style80.StyleInfo.CellType = "ComboBox";
        style81.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 8, 8, 10);
        style81.StyleInfo.BaseStyle = "RowHeader3";
        style81.StyleInfo.Text = "$CCT Designation";
        style82.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 11);
        style82.StyleInfo.BaseStyle = "Standard";
        style83.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(8, 12);
        style83.StyleInfo.BaseStyle = "Standard";
        style83.StyleInfo.Text = "";
        style84.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(8, 13, 8, 14);
        style84.StyleInfo.BaseStyle = "Standard";
        style85.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 1);
        style85.StyleInfo.BaseStyle = "RowHeader3";
        style85.StyleInfo.CellType = "Static";
        style85.StyleInfo.Text = "$Design";
        style86.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 8);
        style86.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.StretchImage;
        style86.StyleInfo.BaseStyle = "RowHeader3";
        style86.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
        style86.StyleInfo.CellType = "Static";
        style86.StyleInfo.ImageIndex = 0;
        style86.StyleInfo.ImageList = ((System.Windows.Forms.ImageList)(null));
        style86.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.Stretch;
        style86.StyleInfo.Text = "$Oil Volume";
        style87.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 9, 9, 10);
        style87.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.StretchImage;
        style87.StyleInfo.BaseStyle = "RowHeader3";
        style87.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
        style87.StyleInfo.ImageIndex = 0;
        style87.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.Stretch;
        style88.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 12);
        style88.StyleInfo.BaseStyle = "Standard";
        style88.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
        style88.StyleInfo.ImageIndex = 0;
        style88.StyleInfo.ImageList = ((System.Windows.Forms.ImageList)(null));
        style89.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(9, 13, 10, 13);
        style89.StyleInfo.BaseStyle = "Standard";
        style89.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
        style89.StyleInfo.ImageList = ((System.Windows.Forms.ImageList)(null));
        style90.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(9, 14);
        style90.StyleInfo.BaseStyle = "Standard";
        style90.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard, System.Drawing.Color.Black);
        style90.StyleInfo.CellType = "ComboBox";
        style90.StyleInfo.ImageList = ((System.Windows.Forms.ImageList)(null));
        style91.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 1);
        style91.StyleInfo.BaseStyle = "RowHeader3";
        style91.StyleInfo.CellType = "Static";
        style91.StyleInfo.Text = "$Class";
        style92.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 8);
        style92.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.StretchImage;
        style92.StyleInfo.BaseStyle = "RowHeader3";
        style92.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
        style92.StyleInfo.ImageIndex = 0;
        style92.StyleInfo.ImageList = ((System.Windows.Forms.ImageList)(null));
        style92.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.Stretch;
        style92.StyleInfo.Text = "$Weight";
        style93.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 9, 10, 10);
        style93.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.StretchImage;
        style93.StyleInfo.BaseStyle = "Image";
        style93.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
        style93.StyleInfo.ImageIndex = 0;
        style93.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.Stretch;
        style94.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(10, 12, 10, 13);
        style94.StyleInfo.BaseStyle = "Standard";
        style94.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
        style94.StyleInfo.ImageList = ((System.Windows.Forms.ImageList)(null));
        style95.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(10, 14);
        style95.StyleInfo.BaseStyle = "Standard";
        style95.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard, System.Drawing.Color.Black);
        style95.StyleInfo.CellType = "ComboBox";
        style96.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 1);
        style96.StyleInfo.BaseStyle = "RowHeader3";
        style96.StyleInfo.Text = "$Impedence";
        style97.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(11, 8);
        style97.StyleInfo.BaseStyle = "RowHeader3";
        style97.StyleInfo.Text = "$Style";
        style98.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 1);
        style98.StyleInfo.BaseStyle = "RowHeader3";
        style98.StyleInfo.CellType = "Static";
        style98.StyleInfo.Text = "$Manufacturer";
        style99.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 2);
        style99.StyleInfo.CellType = "Static";
        style100.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 3);
        style100.StyleInfo.CellType = "ComboBox";
        style101.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 8);
        style101.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.StretchImage;
        style101.StyleInfo.BaseStyle = "RowHeader3";
        style101.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
        style101.StyleInfo.ImageIndex = 0;
        style101.StyleInfo.ImageList = ((System.Windows.Forms.ImageList)(null));
        style101.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.Stretch;
        style101.StyleInfo.Text = "$BIL";
        style102.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 9, 12, 10);
        style102.StyleInfo.BackgroundImageMode = Syncfusion.Windows.Forms.Grid.GridBackgroundImageMode.StretchImage;
        style102.StyleInfo.BaseStyle = "Image";
        style102.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
        style102.StyleInfo.ImageIndex = 0;
        style102.StyleInfo.ImageSizeMode = Syncfusion.Windows.Forms.Grid.GridImageSizeMode.Stretch;
        style103.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(12, 12, 12, 13);
        style103.StyleInfo.BaseStyle = "Standard";
        style103.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
        style103.StyleInfo.ImageList = ((System.Windows.Forms.ImageList)(null));
        style104.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(12, 14);
        style104.StyleInfo.BaseStyle = "ReadOnly";
        style104.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Standard, System.Drawing.Color.Black);
        style104.StyleInfo.ImageList = ((System.Windows.Forms.ImageList)(null));
        style104.StyleInfo.Text = "$kV";
        style105.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 1);
        style105.StyleInfo.BaseStyle = "RowHeader3";
        style105.StyleInfo.Text = "$Type";
        style106.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(13, 8);
        style106.StyleInfo.BaseStyle = "RowHeader3";
        style106.StyleInfo.Text = "$LTC Counter";
        style107.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 1);
        style107.StyleInfo.BaseStyle = "RowHeader3";
        style107.StyleInfo.Text = "$Amps";
        style108.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(14, 8);
        style108.StyleInfo.BaseStyle = "RowHeader3";
        style108.StyleInfo.Text = "$Ctrl Wire Diameter";
        style109.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(15);
        style109.StyleInfo.BaseStyle = "Invisible";
        style110.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(16, 1);
        style110.StyleInfo.BaseStyle = "ColumnHeader2";
        style110.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
        style110.StyleInfo.Text = "$Required By Expert System";
        style111.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(16, 2, 16, 5);
        style111.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
        style112.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 1);
        style112.StyleInfo.BaseStyle = "RowHeader3";
        style112.StyleInfo.Text = "$Year of Mfr.";
        style113.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 7);
        style113.StyleInfo.BaseStyle = "RowHeader3";
        style113.StyleInfo.CellType = "Static";
        style113.StyleInfo.Text = "$Tank Type";
        style114.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(17, 8, 18, 8);
        style114.StyleInfo.BaseStyle = "Standard";
        style114.StyleInfo.CellType = "Static";
        style114.StyleInfo.Text = "";
        style115.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(17, 10);
        style115.StyleInfo.CellType = "ComboBox";
        style116.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(17, 11, 18, 11);
        style116.StyleInfo.BaseStyle = "Standard";
        style116.StyleInfo.CellType = "TextBox";
        style117.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 1);
        style117.StyleInfo.BaseStyle = "RowHeader3";
        style117.StyleInfo.Text = "$MVA/KVA";
        style118.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 3);
        style118.StyleInfo.CellType = "TextBox";
        style119.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 4);
        style119.StyleInfo.CellType = "ComboBox";
        style120.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 5);
        style120.StyleInfo.BaseStyle = "Invisible";
        style121.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 6);
        style121.StyleInfo.BaseStyle = "Invisible";
        style121.StyleInfo.CellType = "TextBox";
        style122.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 7);
        style122.StyleInfo.BaseStyle = "RowHeader3";
        style122.StyleInfo.CellType = "Static";
        style122.StyleInfo.Text = "$Coolant";
        style123.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 10);
        style123.StyleInfo.BaseStyle = "Standard";
        style123.StyleInfo.CellType = "ComboBox";
        style123.StyleInfo.Text = "";
        style124.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 12);
        style124.StyleInfo.BaseStyle = "Standard";
        style125.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(18, 14);
        style125.StyleInfo.BaseStyle = "Standard";
        style126.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(19, 1);
        style126.StyleInfo.BaseStyle = "RowHeader3";
        style126.StyleInfo.Text = "$Rated kV";
        style127.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 2, 19, 3);
        style127.StyleInfo.Text = "";
        style128.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 4, 19, 6);
        style128.StyleInfo.BaseStyle = "Invisible";
        style128.StyleInfo.Text = "";
        style129.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(19, 7, 19, 14);
        style129.StyleInfo.BaseStyle = "Invisible";
        this.grid1.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {
            style44,
            style45,
            style46,
            style47,
            style48,
            style49,
            style50,
            style51,
            style52,
            style53,
            style54,
            style55,
            style56,
            style57,
            style58,
            style59,
            style60,
            style61,
            style62,
            style63,
            style64,
            style65,
            style66,
            style67,
            style68,
            style69,
            style70,
            style71,
            style72,
            style73,
            style74,
            style75,
            style76,
            style77,
            style78,
            style79,
            style80,
            style81,
            style82,
            style83,
            style84,
            style85,
            style86,
            style87,
            style88,
            style89,
            style90,
            style91,
            style92,
            style93,
            style94,
            style95,
            style96,
            style97,
            style98,
            style99,
            style100,
            style101,
            style102,
            style103,
            style104,
            style105,
            style106,
            style107,
            style108,
            style109,
            style110,
            style111,
            style112,
            style113,
            style114,
            style115,
            style116,
            style117,
            style118,
            style119,
            style120,
            style121,
            style122,
            style123,
            style124,
            style125,
            style126,
            style127,
            style128,
            style129});
        this.grid1.ResizeColsBehavior = ((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior)(((Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeOnlyAllowNarrowing | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeCellWithAutoSizeFlagAndRowHeader)
                    | Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.ResizeCellWithAutoSizeFlagAndColHeader)));
        this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.grid1.RowCount = 19;
        this.grid1.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(3, 27),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(4, 27),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(5, 5),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(8, 24),
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(15, 5)});
        this.grid1.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IgnoreStyles;
        this.grid1.Size = new System.Drawing.Size(841, 459);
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
        // dtaDamService1
        // 
        this.dtaDamService1.Credentials = null;
        this.dtaDamService1.Url = "http://dam-server.example/DtaTestDam/dtaDAM.asmx";
        this.dtaDamService1.UseDefaultCredentials = false;
        // 
        // VoltageRegulatorNameplatePanel
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackColor = System.Drawing.Color.AliceBlue;
        this.Controls.Add(this.grid1);
        this.Name = "VoltageRegulatorNameplatePanel";
        this.Size = new System.Drawing.Size(939, 485);
        this.Controls.SetChildIndex(this.grid1, 0);
        ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
        this.ResumeLayout(false);

}
		#endregion
	}
}
