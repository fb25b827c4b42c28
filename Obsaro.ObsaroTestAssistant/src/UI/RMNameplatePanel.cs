/*
 * Shows and edits a rotating-machinery nameplate in one bound grid. The grid is laid out as a left
 * and a right label/value pair per row, under four section headers. InitializeComponent fixes the
 * grid geometry and placeholder labels. OnLoad then hides the housekeeping rows, puts localized
 * text on the labels and fills the stator insulation list. ResyncGridToModel binds each value cell
 * to a property of the current session, its RMNameplate or that nameplate's Rotor, passing this
 * panel as the listener, and CellChanged handles edits by data member name: it grows the shared
 * company, division and location lists, reverts manufacture years that fail ValidYear, and on a
 * confirmed configuration change replaces three tests before notifying the model.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    // Nameplate panel for rotating machinery: company info, machine details, general ratings and rotor data.
    public class RMNameplatePanel : NameplateLeafPanelBase, ICellChangeListener
    {
        #region Grid rows

        /// <summary>
        /// Grid rows, counted from 1, since row 0 is the grid's header row and is hidden. Two
        /// fields share a row number when one sits in the left pair of columns and the other in the
        /// right pair; for example, RCOMPANY and RLOCATION are both row 3. Rows 5, 17 and 23 have
        /// no constant because InitializeComponent makes them 5-pixel invisible spacers between
        /// sections.
        /// </summary>
        protected const int RBANNER = 1;
        protected const int RCOMPANYINFOHDR = 2;
        protected const int RCOMPANY = 3;
        protected const int RLOCATION = 3;
        protected const int RDIVISION = 4;
        protected const int RSPECIALID = 4;
        protected const int RDETAILSHDR = 6;
        protected const int RMFG = 7;
        protected const int RSEMICOATING = 7;
        protected const int RYRMFG = 8;
        protected const int RVOLTGRD = 8;
        protected const int RYRSERVICE = 9;
        protected const int RVPI = 9;
        protected const int RYRREWOUND = 10;
        protected const int RRESSERIALNUM = 10;
        protected const int RSTATORKV = 11;
        protected const int RHPKW = 11;
        protected const int RFREQHZ = 12;
        protected const int RTYPE = 12;
        protected const int RMACHINE = 13;
        protected const int RCOOLING = 13;
        protected const int RINSULATION = 14;
        protected const int RINSULATIONNAME = 14;
        protected const int RCONFIG = 15;
        protected const int RCCTDESIGNATION = 15;
        protected const int RSERIALNUM = 16;
        protected const int RGENERALHDR = 18;
        protected const int RKVA1 = 19;
        protected const int RH2PRESSURE1 = 19;
        protected const int RKVA2 = 20;
        protected const int RH2PRESSURE2 = 20;
        protected const int RPWRFACTOR = 21;
        protected const int RSTAMP1 = 21;
        protected const int RCREW = 22;
        protected const int RSTAMP2 = 22;
        protected const int RROTORHDR = 24;
        protected const int RROTORTYPE = 25;
        protected const int RAMPS = 25;
        protected const int RVOLTS = 26;
        protected const int RSPEEDRPM = 26;
        /// <summary>
        /// RPOLES has no right-hand partner, so InitializeComponent makes columns 5 to 7 of row 27
        /// invisible. Row 27 is also the grid's RowCount.
        /// </summary>
        protected const int RPOLES = 27;

        #endregion

        #region Grid columns

        /// <summary>
        /// Column 1 holds the left labels and the section headers, and column 2 holds the left
        /// values, merged with column 3. Column 4 is a 5-pixel invisible gap and column 5 holds the
        /// right labels. Column 6 holds the right values, merged with column 7 except where column
        /// 7 carries a unit combo box. The covered ranges and range styles in InitializeComponent
        /// use the same numbers, so moving a field means changing both places.
        /// </summary>
        protected const int CBANNER = 1;
        protected const int CCOMPANYINFOLBL = 1;
        protected const int CCOMPANYLBL = 1;
        protected const int CCOMPANY = 2;
        protected const int CLOCATIONLBL = 5;
        protected const int CLOCATION = 6;
        protected const int CDIVISIONLBL = 1;
        protected const int CDIVISION = 2;
        protected const int CSPECIALIDLBL = 5;
        protected const int CSPECIALID = 6;
        protected const int CDETAILSLBL = 1;
        protected const int CMFGLBL = 1;
        protected const int CMFG = 2;
        protected const int CSEMICOATINGLBL = 5;
        protected const int CSEMICOATING = 6;
        protected const int CYRMFGLBL = 1;
        protected const int CYRMFG = 2;
        protected const int CVOLTGRDLBL = 5;
        protected const int CVOLTGRD = 6;
        protected const int CYRSERVICELBL = 1;
        protected const int CYRSERVICE = 2;
        protected const int CVPILBL = 5;
        protected const int CVPI = 6;
        protected const int CYRREWOUNDLBL = 1;
        protected const int CYRREWOUND = 2;
        protected const int CRESSERIALNUMLBL = 5;
        protected const int CRESSERIALNUM = 6;
        protected const int CSTATORKVLBL = 1;
        protected const int CSTATORKV = 2;
        protected const int CHPKWLBL = 5;
        protected const int CHPKW = 6;
        /// <summary>
        /// Row 11 is the only machinery-details row whose columns 6 and 7 are not merged, so the
        /// hp/kW value and its unit combo box sit side by side.
        /// </summary>
        protected const int CHPKWUNITS = 7;
        protected const int CFREQHZLBL = 1;
        protected const int CFREQHZ = 2;
        protected const int CTYPELBL = 5;
        protected const int CTYPE = 6;
        protected const int CMACHINELBL = 1;
        protected const int CMACHINE = 2;
        protected const int CCOOLINGLBL = 5;
        protected const int CCOOLING = 6;
        protected const int CINSULATIONLBL = 1;
        protected const int CINSULATION = 2;
        protected const int CINSULATIONNAMELBL = 5;
        protected const int CINSULATIONNAME = 6;
        protected const int CCONFIGLBL = 1;
        protected const int CCONFIG = 2;
        protected const int CSERIALNUMLBL = 1;
        protected const int CSERIALNUM = 2;
        protected const int CCCTDESIGNATIONLBL = 5;
        protected const int CCCTDESIGNATION = 6;
        protected const int CGENERALLBL = 1;
        protected const int CKVA1LBL = 1;
        protected const int CKVA1 = 2;
        protected const int CH2PRESSURE1LBL = 5;
        protected const int CH2PRESSURE1 = 6;
        /// <summary>
        /// Rows 19 and 20 also leave columns 6 and 7 unmerged, so each H2 pressure value has its
        /// own unit combo box in column 7.
        /// </summary>
        protected const int CH2PRESSURE1UNIT = 7;
        protected const int CKVA2LBL = 1;
        protected const int CKVA2 = 2;
        protected const int CH2PRESSURE2LBL = 5;
        protected const int CH2PRESSURE2 = 6;
        protected const int CH2PRESSURE2UNIT = 7;
        /// <summary>
        /// Power factor sits on the right of row 21, beside StatorAmps1, while row 22's right side
        /// is left invisible.
        /// </summary>
        protected const int CPWRFACTORLBL = 5;
        protected const int CPWRFACTOR = 6;
        protected const int CSTAMP1LBL = 1;
        protected const int CSTAMP1 = 2;
        protected const int CCREWLBL = 1;
        protected const int CCREW = 2;
        protected const int CSTAMP2LBL = 1;
        protected const int CSTAMP2 = 2;
        protected const int CROTORLBL = 1;
        protected const int CROTORTYPELBL = 1;
        protected const int CROTORTYPE = 2;
        protected const int CAMPSLBL = 5;
        protected const int CAMPS = 6;
        protected const int CVOLTSLBL = 1;
        protected const int CVOLTS = 2;
        protected const int CSPEEDRPMLBL = 5;
        protected const int CSPEEDRPM = 6;
        protected const int CPOLESLBL = 1;
        protected const int CPOLES = 2;
        protected const int CROTORHDR = 1;

        #endregion

        private IContainer components;
        /// <summary>
        /// The single grid that holds every header, label and bound value. Its layout comes from
        /// InitializeComponent.
        /// </summary>
        private BoundGrid grid1;
        /// <summary>
        /// Filled in OnLoad by BuildStatorInsulationList and handed to the StatorName choice-list
        /// binding in ResyncGridToModel.
        /// </summary>
        private StringCollection m_cInsulationName = new StringCollection();     // Stator insulation names offered in the drop down

        /// <summary>
        /// InitializeComponent has to run first, because every later step here and in OnLoad works
        /// on grid1.
        /// </summary>
        public RMNameplatePanel()
        {
            InitializeComponent();
            BuildManufacturersList();
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// InitializeGrid and the localized labels come first, then the insulation list is filled.
        /// Banner expansion and base.OnLoad run last, on a grid that is already labelled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            InitializeGrid();
            InitializeGridLiterals();
            BuildStatorInsulationList();
            base.ExpandTableBanners(new StyledGrid[] { grid1 });
            base.OnLoad(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Re-fits the single grid after each layout pass, so it follows the panel's size.
            DoNewLayoutSingleSimpleGrid(grid1);
        }

        protected override void ResyncToModel()
        {
            // Re-reads the model from the dispatcher before rebinding, because ResyncGridToModel
            // reaches the session and nameplate only through m_oModel.
            m_oModel = DtaDispatcher.Model;
            base.ResyncSingleGridToModel(grid1, true);
        }

        // Binds every nameplate, session and rotor field to its grid cell
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // Both casts assume the model holds an RMNameplate. The Rotor is read once here, and
            // the rotor cells below are bound against this object.
            DtaSession oSession = m_oModel.CurrentDtaSession;
            RMNameplate oNameplate = (RMNameplate)m_oModel.Nameplate;
            Rotor oRotor = oNameplate.Rotor;

            // Company info
            SetupCompanySelector(grid1, RCOMPANY, CCOMPANY, this, null, oSession);
            // Company, division and location cells are bound to the session through the base
            // selectors. CellChanged handles their members by adding new names to the shared
            // lists.
            SetupDivisionSelector(grid1, RDIVISION, CDIVISION, this, null, oSession);
            SetupLocationSelector(grid1, RLOCATION, CLOCATION, this, null, oSession);
            oGrid.SetTextBinding(RSPECIALID, CSPECIALID, this, null, oNameplate, "SpecialId", false);

            // Machinery details, left side
            oGrid.SetChoiceListBinding(RMFG, CMFG, this, null, oNameplate, "MfrForDisplay", m_cManufacturers);
            // Years are integer bindings shown with format "0". Year of manufacture is also
            // limited by grid validation to 1900 through 2050, and CellChanged checks it again
            // with ValidYear.
            oGrid.SetIntegerBinding(RYRMFG, CYRMFG, this, null, oNameplate, "YearOfMfg", "0");
            grid1.SetMinMaxValidation(RYRMFG, CYRMFG, LocalizedStrings.SR.App_Nameplate_YearofMfr, string.Empty, 1900d, 2050d);
            oGrid.SetIntegerBinding(RYRREWOUND, CYRREWOUND, this, null, oNameplate, "YearRewound", "0");
            oGrid.SetIntegerBinding(RYRSERVICE, CYRSERVICE, this, null, oNameplate, "YearInService", "0");
            // The last argument sets how many decimals a value shows: two for stator kV and
            // frequency, one for hp/kW.
            oGrid.SetDecimalBinding(RSTATORKV, CSTATORKV, this, null, oNameplate, "StatorKv", "0.00");
            oGrid.SetDecimalBinding(RFREQHZ, CFREQHZ, this, null, oNameplate, "FrequencyHz", "0.00");
            // Each enum cell gets the ComboBox base style before its enum binding, and its choices
            // are shown through the data model's localizer.
            oGrid.SetBaseStyle(RMACHINE, CMACHINE, EGridBaseStyle.ComboBox);
            oGrid.SetEnumBinding(RMACHINE, CMACHINE, this, null, oNameplate, "MachineType", Dta7DataModelLib.Localizer, typeof(ERMMachineType));
            oGrid.SetBaseStyle(RINSULATION, CINSULATION, EGridBaseStyle.ComboBox);
            oGrid.SetEnumBinding(RINSULATION, CINSULATION, this, null, oNameplate, "StatorType", Dta7DataModelLib.Localizer, typeof(ERMInsulationType));
            oGrid.SetBaseStyle(RCONFIG, CCONFIG, EGridBaseStyle.ComboBox);
            // Configuration is the one field whose change can replace tests; CellChanged asks for
            // confirmation first.
            oGrid.SetEnumBinding(RCONFIG, CCONFIG, this, null, oNameplate, "Configuration", Dta7DataModelLib.Localizer, typeof(Obsaro.DtaCommon.ERMConfiguration));
            oGrid.SetTextBinding(RSERIALNUM, CSERIALNUM, this, null, oNameplate, "SerialNumber", false);

            // Machinery details, right side
            oGrid.SetBaseStyle(RSEMICOATING, CSEMICOATING, EGridBaseStyle.ComboBox);
            oGrid.SetEnumBinding(RSEMICOATING, CSEMICOATING, this, null, oNameplate, "StatorCoating", Dta7DataModelLib.Localizer, typeof(EYesNo));
            oGrid.SetBaseStyle(RVOLTGRD, CVOLTGRD, EGridBaseStyle.ComboBox);
            oGrid.SetEnumBinding(RVOLTGRD, CVOLTGRD, this, null, oNameplate, "StatorGrading", Dta7DataModelLib.Localizer, typeof(EYesNo));
            oGrid.SetBaseStyle(RVPI, CVPI, EGridBaseStyle.ComboBox);
            oGrid.SetEnumBinding(RVPI, CVPI, this, null, oNameplate, "GlobalVPI", Dta7DataModelLib.Localizer, typeof(EYesNo));
            oGrid.SetTextBinding(RRESSERIALNUM, CRESSERIALNUM, this, null, oNameplate, "ResonatorSerialNumber", false);
            oGrid.SetDecimalBinding(RHPKW, CHPKW, this, null, oNameplate, "HPKw", "0.0");
            oGrid.SetBaseStyle(RHPKW, CHPKWUNITS, EGridBaseStyle.ComboBox);
            // The hp/kW value and its unit are two separate nameplate properties, held in adjacent
            // cells of row 11.
            oGrid.SetEnumBinding(RHPKW, CHPKWUNITS, this, null, oNameplate, "HPKwUnits", Dta7DataModelLib.Localizer, typeof(ERMHpkWUnits));
            oGrid.SetBaseStyle(RTYPE, CTYPE, EGridBaseStyle.ComboBox);
            oGrid.SetEnumBinding(RTYPE, CTYPE, this, null, oNameplate, "Type", Dta7DataModelLib.Localizer, typeof(ERMType));
            oGrid.SetBaseStyle(RCOOLING, CCOOLING, EGridBaseStyle.ComboBox);
            oGrid.SetEnumBinding(RCOOLING, CCOOLING, this, null, oNameplate, "Cooling", Dta7DataModelLib.Localizer, typeof(ERMCooling));
            oGrid.SetBaseStyle(RINSULATIONNAME, CINSULATIONNAME, EGridBaseStyle.ComboBox);
            // StatorName is chosen from m_cInsulationName, which stays empty when stator.XML is
            // missing or cannot be read.
            oGrid.SetChoiceListBinding(RINSULATIONNAME, CINSULATIONNAME, this, null, oNameplate, "StatorName", m_cInsulationName);
            // CCT designation is stored on the session, not on the nameplate, although it sits
            // among the machinery details.
            oGrid.SetTextBinding(RCCTDESIGNATION, CCCTDESIGNATION, this, null, oSession, "CCTDesignation", false);

            // General
            oGrid.SetDecimalBinding(RKVA1, CKVA1, this, null, oNameplate, "Kva1", "0.00");
            oGrid.SetDecimalBinding(RKVA2, CKVA2, this, null, oNameplate, "Kva2", "0.00");
            // Power factor keeps three decimals, while kVA keeps two and the stator amps and H2
            // pressures one.
            oGrid.SetDecimalBinding(RPWRFACTOR, CPWRFACTOR, this, null, oNameplate, "NPPowerFactor", "0.000");
            oGrid.SetDecimalBinding(RSTAMP1, CSTAMP1, this, null, oNameplate, "StatorAmps1", "0.0");
            oGrid.SetDecimalBinding(RSTAMP2, CSTAMP2, this, null, oNameplate, "StatorAmps2", "0.0");
            oGrid.SetDecimalBinding(RH2PRESSURE1, CH2PRESSURE1, this, null, oNameplate, "H2Pressure1", "0.0");
            oGrid.SetBaseStyle(RH2PRESSURE1, CH2PRESSURE1UNIT, EGridBaseStyle.ComboBox);
            oGrid.SetEnumBinding(RH2PRESSURE1, CH2PRESSURE1UNIT, this, null, oNameplate, "H2Units1", Dta7DataModelLib.Localizer, typeof(EPressureUnits));
            oGrid.SetDecimalBinding(RH2PRESSURE2, CH2PRESSURE2, this, null, oNameplate, "H2Pressure2", "0.0");
            oGrid.SetBaseStyle(RH2PRESSURE2, CH2PRESSURE2UNIT, EGridBaseStyle.ComboBox);
            oGrid.SetEnumBinding(RH2PRESSURE2, CH2PRESSURE2UNIT, this, null, oNameplate, "H2Units2", Dta7DataModelLib.Localizer, typeof(EPressureUnits));

            // Rotor
            oGrid.SetBaseStyle(RROTORTYPE, CROTORTYPE, EGridBaseStyle.ComboBox);
            // Rotor volts, poles, amps and speed use decimal bindings with format "0", so they
            // show no decimals.
            oGrid.SetEnumBinding(RROTORTYPE, CROTORTYPE, this, null, oRotor, "Type", Dta7DataModelLib.Localizer, typeof(ERMRotorType));
            oGrid.SetDecimalBinding(RVOLTS, CVOLTS, this, null, oRotor, "Volts", "0");
            oGrid.SetDecimalBinding(RPOLES, CPOLES, this, null, oRotor, "Poles", "0");
            oGrid.SetDecimalBinding(RAMPS, CAMPS, this, null, oRotor, "Amps", "0");
            oGrid.SetDecimalBinding(RSPEEDRPM, CSPEEDRPM, this, null, oRotor, "RPMs", "0");
        }

        /// <summary>
        /// Called after a bound cell is edited, and dispatches on the data member name. A case that
        /// rejects an edit puts oOldValue back into the cell with RefreshBinding and returns before
        /// NotifyModelChanged. Every other edit, including members with no case, ends in
        /// NotifyModelChanged, which gets true only after the tests were replaced.
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            bool bTestsReset = false;

            switch (sDataMember)
            {
                case "Company":
                    // The company, division and location lists are static on the base panel, so a
                    // name added here is shared by every panel instance.
                    TestForAddListEntry(ixRow, ixColumn, NameplateLeafPanelBase.s_cCompanies, (string)oNewValue);
                    break;

                case "Division":
                    TestForAddListEntry(ixRow, ixColumn, NameplateLeafPanelBase.s_cDivisions, (string)oNewValue);
                    break;

                case "Location":
                    TestForAddListEntry(ixRow, ixColumn, NameplateLeafPanelBase.s_cLocations, (string)oNewValue);
                    break;

                case "Configuration":
                    // oOldValue is the configuration before the edit. When it was None, the change
                    // is accepted without a prompt.
                    if (ConfirmConfigurationChange((Obsaro.DtaCommon.ERMConfiguration)oOldValue))
                    {
                        RMNameplate oNameplate = (RMNameplate)m_oModel.Nameplate;
                        Obsaro.DtaCommon.ERMConfiguration eNewConfiguration = (Obsaro.DtaCommon.ERMConfiguration)oNewValue;
                        // The new value is written to the nameplate here, before the dependent
                        // tests are replaced.
                        oNameplate.Configuration = eNewConfiguration;

                        // A new configuration invalidates the configuration dependent tests
                        RotatingMachinery oMachine = (RotatingMachinery)m_oModel.CurrentDtaSession.Apparatus;
                        // The cast assumes the session's apparatus is a RotatingMachinery. New,
                        // empty overall, dielectric absorption and insulation resistance tests
                        // take the place of the old ones on the machine.
                        oMachine.OverallTest = new RMOverallTest();
                        oMachine.DATest = new DielectricAbsTest();
                        oMachine.IRTest = new InsulationResistanceTest();
                        bTestsReset = true;
                    }
                    else
                    {
                        // When the user declines, the cell shows the old configuration again, and
                        // the method returns without notifying the model.
                        grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
                        return;
                    }
                    break;

                case "YearOfMfg":
                    // The cast assumes the integer binding delivers an int. A year that fails
                    // ValidYear is reverted in the same way as a declined configuration.
                    if (!ValidYear((int)oNewValue))
                    {
                        grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
                        return;
                    }
                    break;
            }

            // For example, an accepted configuration change passes true, while a serial number
            // edit or a new company passes false.
            this.NotifyModelChanged(bTestsReset);
        }

        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate(false) group these settings. Row 0 and column 0 are
            // hidden, and so is banner row 1, so the first visible row is the company info header.
            // UseNewLayoutApproach and DropDownRowCount override the values false and -1 set in
            // InitializeComponent.
            grid1.BeginUpdate();
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            grid1.HideRows[RBANNER] = true;
            grid1.UseNewLayoutApproach = true;
            grid1.DropDownRowCount = 40;
            grid1.EndUpdate(false);
        }

        private void InitializeGridLiterals()
        {
            // Replaces the placeholder label texts from InitializeComponent with localized
            // strings, so each cell here must match the row and column constants. Some strings are
            // used twice: the machinery and rotor Type labels share RMNameplate_type, and both H2
            // pressure rows share RMNameplate_H2Pressure.
            grid1[RCOMPANY, CCOMPANYLBL].Text = LocalizedStrings.SR.App_Nameplate_Company;
            grid1[RDIVISION, CDIVISIONLBL].Text = LocalizedStrings.SR.App_Nameplate_Division;
            grid1[RLOCATION, CLOCATIONLBL].Text = LocalizedStrings.SR.App_Nameplate_Location;
            grid1[RSPECIALID, CSPECIALIDLBL].Text = LocalizedStrings.SR.App_Nameplate_SpecialID;
            grid1[RSERIALNUM, CSERIALNUMLBL].Text = LocalizedStrings.SR.App_Nameplate_SerialNumber;
            grid1[RCCTDESIGNATION, CCCTDESIGNATIONLBL].Text = LocalizedStrings.SR.App_Nameplate_CCTDesignation;
            grid1[RMFG, CMFGLBL].Text = LocalizedStrings.SR.App_Nameplate_Manufacturer;
            grid1[RYRMFG, CYRMFGLBL].Text = LocalizedStrings.SR.App_Nameplate_YearofMfr;
            grid1[RYRSERVICE, CYRSERVICELBL].Text = LocalizedStrings.SR.RMNameplate_YrSvc;
            grid1[RYRREWOUND, CYRREWOUNDLBL].Text = LocalizedStrings.SR.RMNameplate_YrRewound;
            grid1[RSTATORKV, CSTATORKVLBL].Text = LocalizedStrings.SR.RMNameplate_SKV;
            grid1[RFREQHZ, CFREQHZLBL].Text = LocalizedStrings.SR.RMNameplate_FHZ;
            grid1[RMACHINE, CMACHINELBL].Text = LocalizedStrings.SR.RMNameplate_Machine;
            grid1[RINSULATION, CINSULATIONLBL].Text = LocalizedStrings.SR.RMNameplate_InsType;
            grid1[RCONFIG, CCONFIGLBL].Text = LocalizedStrings.SR.RMNameplate_Config;
            grid1[RSEMICOATING, CSEMICOATINGLBL].Text = LocalizedStrings.SR.RMNameplate_Coating;
            grid1[RVOLTGRD, CVOLTGRDLBL].Text = LocalizedStrings.SR.RMNameplate_Grading;
            grid1[RVPI, CVPILBL].Text = LocalizedStrings.SR.RMNameplate_VPI;
            grid1[RRESSERIALNUM, CRESSERIALNUMLBL].Text = LocalizedStrings.SR.RMNameplate_ResSN;
            grid1[RHPKW, CHPKWLBL].Text = LocalizedStrings.SR.RMNameplate_hpkw;
            grid1[RTYPE, CTYPELBL].Text = LocalizedStrings.SR.RMNameplate_type;
            grid1[RCOOLING, CCOOLINGLBL].Text = LocalizedStrings.SR.RMNameplate_Cooling;
            grid1[RINSULATIONNAME, CINSULATIONNAMELBL].Text = LocalizedStrings.SR.RMNameplate_InsName;
            grid1[RKVA1, CKVA1LBL].Text = LocalizedStrings.SR.RMNameplate_kva1;
            grid1[RKVA2, CKVA2LBL].Text = LocalizedStrings.SR.RMNameplate_kva2;
            grid1[RPWRFACTOR, CPWRFACTORLBL].Text = LocalizedStrings.SR.RMNameplate_PowerFctr;
            grid1[RH2PRESSURE1, CH2PRESSURE1LBL].Text = LocalizedStrings.SR.RMNameplate_H2Pressure;
            grid1[RH2PRESSURE2, CH2PRESSURE2LBL].Text = LocalizedStrings.SR.RMNameplate_H2Pressure;
            grid1[RSTAMP1, CSTAMP1LBL].Text = LocalizedStrings.SR.RMNameplate_stamp1;
            grid1[RSTAMP2, CSTAMP2LBL].Text = LocalizedStrings.SR.RMNameplate_stamp2;
            grid1[RROTORTYPE, CROTORTYPELBL].Text = LocalizedStrings.SR.RMNameplate_type;
            grid1[RVOLTS, CVOLTSLBL].Text = LocalizedStrings.SR.RMNameplate_volts;
            grid1[RPOLES, CPOLESLBL].Text = LocalizedStrings.SR.RMNameplate_Poles;
            grid1[RAMPS, CAMPSLBL].Text = LocalizedStrings.SR.RMNameplate_amps;
            grid1[RSPEEDRPM, CSPEEDRPMLBL].Text = LocalizedStrings.SR.RMNameplate_speedrpm;
            grid1[RCOMPANYINFOHDR, CCOMPANYINFOLBL].Text = LocalizedStrings.SR.App_Nameplate_CompanyInfo;
            grid1[RGENERALHDR, CGENERALLBL].Text = LocalizedStrings.SR.RMNameplate_general;
            grid1[RDETAILSHDR, CDETAILSLBL].Text = LocalizedStrings.SR.RMNameplate_MachineDetail;
            grid1[RROTORHDR, CROTORLBL].Text = LocalizedStrings.SR.RMNameplate_rotor;
        }

        // Asks the user before a configuration change clears the dependent tests; nothing to ask when none was set
        private bool ConfirmConfigurationChange(Obsaro.DtaCommon.ERMConfiguration eConfiguration)
        {
            // Starts as true, so the change is accepted unless the user answers No.
            bool bConfirmed = true;
            // The localized template takes four arguments: the configuration label and the names
            // of the three tests that a change replaces.
            string sMessage = string.Format(Obsaro.SFRA6DataModel.LocalizedStrings.SR.RMNameplate_ChangeConfiguration,
                LocalizedStrings.SR.RMNameplate_Config,
                Obsaro.SFRA6DataModel.LocalizedStrings.SR.ETestNames_RMOverall,
                LocalizedStrings.SR.TestTab_DielectricAbs,
                LocalizedStrings.SR.TestTab_InsulationRes);

            // The dialog appears only when a configuration was already set. For example, an old
            // value of None returns true at once, while any other old value followed by No returns
            // false.
            if (eConfiguration != Obsaro.DtaCommon.ERMConfiguration.None &&
                DialogResult.No == MessageBox.Show(sMessage, CysaRo.LocalizedStrings.SR.Information, MessageBoxButtons.YesNo, MessageBoxIcon.Information))
            {
                bConfirmed = false;
            }
            return bConfirmed;
        }

        // Loads the stator insulation names from the common data folder, if the file is there
        private void BuildStatorInsulationList()
        {
            util.StatorInsulationTable oTable = null;
            // The list is read from stator.XML in the common data folder. The existence check lets
            // a missing file skip deserializing.
            string sPath = Path.Combine(Dta.CommonDataFolder, "stator.XML");
            try
            {
                if (new FileInfo(sPath).Exists)
                {
                    oTable = util.StatorInsulationTable.Deserialize(sPath);
                }
                // A null table from Deserialize is tolerated as well and adds nothing.
                if (oTable != null)
                {
                    // Names are appended in the table's order. If an exception occurs partway, the
                    // names already added stay in the list.
                    foreach (util.StatorInsulationName oName in oTable.StatorInsulation)
                    {
                        m_cInsulationName.Add(oName.StatorInsulation);
                    }
                }
            }
            catch (Exception)
            {
                // A missing or unreadable list just leaves the drop down empty
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose. grid1 is in Controls, so the
            // base control disposes it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the grid layout: 27 rows by 7 columns. Covered ranges merge each value cell over
        /// two columns and each section header across all seven. Rows 5, 17 and 23 and column 4 are
        /// 5-pixel invisible spacers, and scrolling is disabled in both directions. The label texts
        /// set here are placeholders that InitializeGridLiterals overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            GridRangeStyle gridRangeStyle1 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle2 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle3 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle4 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle5 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle6 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle7 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle8 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle9 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle10 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle11 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle12 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle13 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle14 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle15 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle16 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle17 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle18 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle19 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle20 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle21 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle22 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle23 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle24 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle25 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle26 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle27 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle28 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle29 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle30 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle31 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle32 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle33 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle34 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle35 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle36 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle37 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle38 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle39 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle40 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle41 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle42 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle43 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle44 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle45 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle46 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle47 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle48 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle49 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle50 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle51 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle52 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle53 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle54 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle55 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle56 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle57 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle58 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle59 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle60 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle61 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle62 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle63 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle64 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle65 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle66 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle67 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle68 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle69 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle70 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle71 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle72 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle73 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle74 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle75 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle76 = new GridRangeStyle();
            this.grid1 = new BoundGrid();
            ((ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = GridCellActivateAction.SelectAll | GridCellActivateAction.ClickOnCell;
            this.grid1.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.PreventDefault;
            this.grid1.ColCount = 7;
            this.grid1.ColWidthEntries.AddRange(new GridColWidth[] {
                new GridColWidth(0, 35),
                new GridColWidth(1, 144),
                new GridColWidth(4, 5),
                new GridColWidth(5, 174)});
            this.grid1.CoveredRanges.AddRange(new GridRangeInfo[] {
                GridRangeInfo.Cells(1, 1, 1, 7),
                GridRangeInfo.Cells(2, 1, 2, 7),
                GridRangeInfo.Cells(3, 2, 3, 3),
                GridRangeInfo.Cells(4, 2, 4, 3),
                GridRangeInfo.Cells(3, 6, 3, 7),
                GridRangeInfo.Cells(4, 6, 4, 7),
                GridRangeInfo.Cells(6, 1, 6, 7),
                GridRangeInfo.Cells(7, 2, 7, 3),
                GridRangeInfo.Cells(8, 2, 8, 3),
                GridRangeInfo.Cells(9, 2, 9, 3),
                GridRangeInfo.Cells(10, 2, 10, 3),
                GridRangeInfo.Cells(11, 2, 11, 3),
                GridRangeInfo.Cells(12, 2, 12, 3),
                GridRangeInfo.Cells(7, 6, 7, 7),
                GridRangeInfo.Cells(8, 6, 8, 7),
                GridRangeInfo.Cells(9, 6, 9, 7),
                GridRangeInfo.Cells(10, 6, 10, 7),
                GridRangeInfo.Cells(13, 2, 13, 3),
                GridRangeInfo.Cells(14, 2, 14, 3),
                GridRangeInfo.Cells(15, 2, 15, 3),
                GridRangeInfo.Cells(12, 6, 12, 7),
                GridRangeInfo.Cells(13, 6, 13, 7),
                GridRangeInfo.Cells(14, 6, 14, 7),
                GridRangeInfo.Cells(18, 1, 18, 7),
                GridRangeInfo.Cells(19, 2, 19, 3),
                GridRangeInfo.Cells(20, 2, 20, 3),
                GridRangeInfo.Cells(21, 2, 21, 3),
                GridRangeInfo.Cells(22, 2, 22, 3),
                GridRangeInfo.Cells(21, 6, 21, 7),
                GridRangeInfo.Cells(22, 6, 22, 7),
                GridRangeInfo.Cells(24, 1, 24, 7),
                GridRangeInfo.Cells(25, 2, 25, 3),
                GridRangeInfo.Cells(26, 2, 26, 3),
                GridRangeInfo.Cells(27, 2, 27, 3),
                GridRangeInfo.Cells(25, 6, 25, 7),
                GridRangeInfo.Cells(26, 6, 26, 7),
                GridRangeInfo.Cells(15, 6, 15, 7),
                GridRangeInfo.Cells(16, 2, 16, 3)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.DropDownRowCount = -1;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new Point(5, 5);
            this.grid1.Margin = new Padding(2);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = Color.AliceBlue;
            this.grid1.Properties.MarkColHeader = false;
            this.grid1.Properties.MarkRowHeader = false;
            gridRangeStyle1.Range = GridRangeInfo.Col(4);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = GridRangeInfo.Cell(1, 1);
            gridRangeStyle2.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle2.StyleInfo.Text = "$Rotating Machinery Nameplate";
            gridRangeStyle3.Range = GridRangeInfo.Cell(2, 1);
            gridRangeStyle3.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle3.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle3.StyleInfo.Text = "$Company and Location";
            gridRangeStyle4.Range = GridRangeInfo.Cells(2, 2, 2, 4);
            gridRangeStyle4.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle4.StyleInfo.Text = "$Company and Location";
            gridRangeStyle5.Range = GridRangeInfo.Cell(2, 5);
            gridRangeStyle5.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle5.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle5.StyleInfo.Text = "$Company and Location";
            gridRangeStyle6.Range = GridRangeInfo.Cells(2, 6, 2, 7);
            gridRangeStyle6.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle6.StyleInfo.Text = "$Company and Location";
            gridRangeStyle7.Range = GridRangeInfo.Cell(3, 1);
            gridRangeStyle7.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle7.StyleInfo.Text = "$Company";
            gridRangeStyle8.Range = GridRangeInfo.Cells(3, 2, 4, 2);
            gridRangeStyle8.StyleInfo.CellType = "ComboBox";
            gridRangeStyle9.Range = GridRangeInfo.Cell(3, 5);
            gridRangeStyle9.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle9.StyleInfo.Text = "$Location";
            gridRangeStyle10.Range = GridRangeInfo.Cell(3, 6);
            gridRangeStyle10.StyleInfo.CellType = "ComboBox";
            gridRangeStyle11.Range = GridRangeInfo.Cell(3, 7);
            gridRangeStyle11.StyleInfo.CellType = "TextBox";
            gridRangeStyle12.Range = GridRangeInfo.Cell(4, 1);
            gridRangeStyle12.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle12.StyleInfo.Text = "$Division";
            gridRangeStyle13.Range = GridRangeInfo.Cell(4, 5);
            gridRangeStyle13.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle13.StyleInfo.Text = "$Special ID";
            gridRangeStyle14.Range = GridRangeInfo.Row(5);
            gridRangeStyle14.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle15.Range = GridRangeInfo.Cell(5, 1);
            gridRangeStyle15.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle16.Range = GridRangeInfo.Cell(5, 5);
            gridRangeStyle16.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle17.Range = GridRangeInfo.Cell(6, 1);
            gridRangeStyle17.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle17.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle17.StyleInfo.Text = "$Machinery Details";
            gridRangeStyle18.Range = GridRangeInfo.Cells(6, 2, 6, 4);
            gridRangeStyle18.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle19.Range = GridRangeInfo.Cell(6, 5);
            gridRangeStyle19.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle19.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle20.Range = GridRangeInfo.Cells(6, 6, 6, 7);
            gridRangeStyle20.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle21.Range = GridRangeInfo.Cell(7, 1);
            gridRangeStyle21.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle21.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle22.Range = GridRangeInfo.Cell(7, 2);
            gridRangeStyle22.StyleInfo.CellType = "ComboBox";
            gridRangeStyle22.StyleInfo.DropDownStyle = GridDropDownStyle.AutoComplete;
            gridRangeStyle23.Range = GridRangeInfo.Cell(7, 5);
            gridRangeStyle23.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle23.StyleInfo.Text = "$Semi-con coating";
            gridRangeStyle24.Range = GridRangeInfo.Cells(7, 6, 9, 6);
            gridRangeStyle24.StyleInfo.CellType = "ComboBox";
            gridRangeStyle25.Range = GridRangeInfo.Cell(8, 1);
            gridRangeStyle25.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle25.StyleInfo.Text = "$Year of Manufacture";
            gridRangeStyle26.Range = GridRangeInfo.Cell(8, 5);
            gridRangeStyle26.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle26.StyleInfo.Text = "$Volt Grading Applied";
            gridRangeStyle27.Range = GridRangeInfo.Cell(9, 1);
            gridRangeStyle27.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle27.StyleInfo.Text = "$Year In Service";
            gridRangeStyle28.Range = GridRangeInfo.Cell(9, 5);
            gridRangeStyle28.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle28.StyleInfo.Text = "$Global VPI";
            gridRangeStyle29.Range = GridRangeInfo.Cell(10, 1);
            gridRangeStyle29.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle29.StyleInfo.Text = "$Year Rewound";
            gridRangeStyle30.Range = GridRangeInfo.Cell(10, 5);
            gridRangeStyle30.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle30.StyleInfo.Text = "$Res Serial Number";
            gridRangeStyle31.Range = GridRangeInfo.Cell(11, 1);
            gridRangeStyle31.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle31.StyleInfo.Text = "$Stator kV";
            gridRangeStyle32.Range = GridRangeInfo.Cell(11, 5);
            gridRangeStyle32.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle32.StyleInfo.Text = "$hp/kW";
            gridRangeStyle33.Range = GridRangeInfo.Cell(11, 7);
            gridRangeStyle33.StyleInfo.CellType = "ComboBox";
            gridRangeStyle34.Range = GridRangeInfo.Cell(12, 1);
            gridRangeStyle34.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle34.StyleInfo.Text = "Frequency Hz";
            gridRangeStyle35.Range = GridRangeInfo.Cell(12, 5);
            gridRangeStyle35.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle35.StyleInfo.Text = "$Type";
            gridRangeStyle36.Range = GridRangeInfo.Cells(12, 6, 14, 6);
            gridRangeStyle36.StyleInfo.CellType = "ComboBox";
            gridRangeStyle37.Range = GridRangeInfo.Cell(13, 1);
            gridRangeStyle37.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle37.StyleInfo.Text = "$Machine";
            gridRangeStyle38.Range = GridRangeInfo.Cells(13, 2, 15, 2);
            gridRangeStyle38.StyleInfo.CellType = "ComboBox";
            gridRangeStyle39.Range = GridRangeInfo.Cell(13, 5);
            gridRangeStyle39.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle39.StyleInfo.Text = "$Cooling";
            gridRangeStyle40.Range = GridRangeInfo.Cell(14, 1);
            gridRangeStyle40.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle40.StyleInfo.Text = "$Insulation Type";
            gridRangeStyle41.Range = GridRangeInfo.Cell(14, 5);
            gridRangeStyle41.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle41.StyleInfo.Text = "$Insulation Name";
            gridRangeStyle42.Range = GridRangeInfo.Cell(15, 1);
            gridRangeStyle42.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle42.StyleInfo.Text = "$Configuration";
            gridRangeStyle43.Range = GridRangeInfo.Cell(15, 5);
            gridRangeStyle43.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle43.StyleInfo.Text = "$CCT Designation";
            gridRangeStyle44.Range = GridRangeInfo.Cells(15, 6, 15, 7);
            gridRangeStyle44.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle45.Range = GridRangeInfo.Cell(16, 1);
            gridRangeStyle45.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle45.StyleInfo.Text = "$Serial Number";
            gridRangeStyle46.Range = GridRangeInfo.Cells(16, 5, 16, 7);
            gridRangeStyle46.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle47.Range = GridRangeInfo.Row(17);
            gridRangeStyle47.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle48.Range = GridRangeInfo.Cell(17, 1);
            gridRangeStyle48.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle49.Range = GridRangeInfo.Cell(17, 5);
            gridRangeStyle49.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle50.Range = GridRangeInfo.Cell(18, 1);
            gridRangeStyle50.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle50.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle50.StyleInfo.Text = "$General";
            gridRangeStyle51.Range = GridRangeInfo.Cells(18, 2, 18, 4);
            gridRangeStyle51.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle52.Range = GridRangeInfo.Cell(18, 5);
            gridRangeStyle52.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle52.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle53.Range = GridRangeInfo.Cells(18, 6, 18, 7);
            gridRangeStyle53.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle54.Range = GridRangeInfo.Cell(19, 1);
            gridRangeStyle54.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle54.StyleInfo.Text = "$kVa1";
            gridRangeStyle55.Range = GridRangeInfo.Cells(19, 5, 20, 5);
            gridRangeStyle55.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle55.StyleInfo.Text = "$H2 Pressure";
            gridRangeStyle56.Range = GridRangeInfo.Cells(19, 7, 20, 7);
            gridRangeStyle56.StyleInfo.CellType = "ComboBox";
            gridRangeStyle57.Range = GridRangeInfo.Cell(20, 1);
            gridRangeStyle57.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle57.StyleInfo.Text = "$kVa2";
            gridRangeStyle58.Range = GridRangeInfo.Cell(21, 1);
            gridRangeStyle58.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle58.StyleInfo.Text = "$Sta Amp1";
            gridRangeStyle59.Range = GridRangeInfo.Cell(21, 5);
            gridRangeStyle59.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle59.StyleInfo.Text = "$Power Factor";
            gridRangeStyle60.Range = GridRangeInfo.Cell(22, 1);
            gridRangeStyle60.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle60.StyleInfo.Text = "$Sta Amp2";
            gridRangeStyle61.Range = GridRangeInfo.Cell(22, 5);
            gridRangeStyle61.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle61.StyleInfo.Text = "";
            gridRangeStyle62.Range = GridRangeInfo.Cells(22, 6, 22, 7);
            gridRangeStyle62.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle63.Range = GridRangeInfo.Row(23);
            gridRangeStyle63.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle64.Range = GridRangeInfo.Cell(23, 1);
            gridRangeStyle64.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle65.Range = GridRangeInfo.Cell(23, 5);
            gridRangeStyle65.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle66.Range = GridRangeInfo.Cell(24, 1);
            gridRangeStyle66.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle66.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle66.StyleInfo.Text = "$Rotor";
            gridRangeStyle67.Range = GridRangeInfo.Cells(24, 2, 24, 4);
            gridRangeStyle67.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle68.Range = GridRangeInfo.Cell(24, 5);
            gridRangeStyle68.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle68.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle69.Range = GridRangeInfo.Cells(24, 6, 24, 7);
            gridRangeStyle69.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle70.Range = GridRangeInfo.Cell(25, 1);
            gridRangeStyle70.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle70.StyleInfo.Text = "$Type";
            gridRangeStyle71.Range = GridRangeInfo.Cell(25, 2);
            gridRangeStyle71.StyleInfo.CellType = "ComboBox";
            gridRangeStyle72.Range = GridRangeInfo.Cell(25, 5);
            gridRangeStyle72.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle72.StyleInfo.Text = "$Amps";
            gridRangeStyle73.Range = GridRangeInfo.Cell(26, 1);
            gridRangeStyle73.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle73.StyleInfo.Text = "$Volts";
            gridRangeStyle74.Range = GridRangeInfo.Cell(26, 5);
            gridRangeStyle74.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle74.StyleInfo.Text = "$Speed/rpm";
            gridRangeStyle75.Range = GridRangeInfo.Cell(27, 1);
            gridRangeStyle75.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle75.StyleInfo.Text = "$Poles";
            gridRangeStyle76.Range = GridRangeInfo.Cells(27, 5, 27, 7);
            gridRangeStyle76.StyleInfo.BaseStyle = "Invisible";
            this.grid1.RangeStyles.AddRange(new GridRangeStyle[] {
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
                gridRangeStyle69,
                gridRangeStyle70,
                gridRangeStyle71,
                gridRangeStyle72,
                gridRangeStyle73,
                gridRangeStyle74,
                gridRangeStyle75,
                gridRangeStyle76});
            this.grid1.ResizeColsBehavior = GridResizeCellsBehavior.ResizeAll | GridResizeCellsBehavior.OutlineHeaders | GridResizeCellsBehavior.IgnoreHeaders;
            this.grid1.RightToLeft = RightToLeft.No;
            this.grid1.RowCount = 27;
            this.grid1.RowHeightEntries.AddRange(new GridRowHeight[] {
                new GridRowHeight(0, 21),
                new GridRowHeight(5, 5),
                new GridRowHeight(15, 25),
                new GridRowHeight(17, 5),
                new GridRowHeight(23, 5)});
            this.grid1.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
            this.grid1.Size = new Size(813, 611);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 0;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseNewLayoutApproach = false;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // RMNameplatePanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.grid1);
            this.Margin = new Padding(2);
            this.Name = "RMNameplatePanel";
            this.Size = new Size(1195, 631);
            this.Controls.SetChildIndex(this.grid1, 0);
            ((ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
