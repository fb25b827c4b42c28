using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Obsaro.UI.Grid;
using Syncfusion.Windows.Forms.Grid;
using BelreLio;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.SFRA6DataModel;

namespace Obsaro.ObsaroTestAssistant.UI
{
	/// <summary>
	/// The reactor nameplate panel, inheriting from the generic version
	/// </summary>
    public class ReactorNameplatePanel : NameplateLeafPanelBase, ICellChangeListener
    {
        #region protected members

        #region protected constants

        /// <summary>
        /// Draw the row containing the banner 
        /// </summary>
        protected const int RBANNER = 1;

        /// <summary>
        /// Draw the column containing the banner 
        /// </summary>
        protected const int CBANNER = 1;

        /// <summary>
        /// Draw the row containing the transformer information header 
        /// </summary>
        protected const int RTRANSFRMRINFO_HDR = 6;

        /// <summary>
        /// Draw the column containing the transformer information header 
        /// </summary>
        protected const int CTRANSFRMRINFO_HDR = 1;

        /// <summary>
        /// Draw the row containing the company information header 
        /// </summary>
        protected const int RCOMPANYINFO_HDR = 2;

        /// <summary>
        /// Draw the column containing the company information header 
        /// </summary>
        protected const int CCOMPANYINFO_HDR = 1;

        /// <summary>
        /// Draw the row containing the serial number label 
        /// </summary>
        protected const int RSERNUM_LABEL = 7;

        /// <summary>
        /// Draw the column containing the serial number label 
        /// </summary>
        protected const int CSERNUM_LABEL = 1;

        /// <summary>
        /// Draw the row containing the serial number value 
        /// </summary>
        protected const int RSERNUM_VALUE = 7;

        /// <summary>
        /// Draw the column containing the serial number value 
        /// </summary>
        protected const int CSERNUM_VALUE = 3;

        /// <summary>
        /// Draw the row containing the company label
        /// </summary>
        protected const int RCOMPANY_LABEL = 3;

        /// <summary>
        /// Draw the column containing the company label
        /// </summary>
        protected const int CCOMPANY_LABEL = 1;

        /// <summary>
        /// Draw the row containing the company value
        /// </summary>
        protected const int RCOMPANY_VALUE = 3;

        /// <summary>
        /// Draw the column containing the company value
        /// </summary>
        protected const int CCOMPANY_VALUE = 3;

        /// <summary>
        /// Draw the row containing the phases label below the serial number 
        /// </summary>
        protected const int RPHASES_LABEL = 8;

        /// <summary>
        /// Draw the column containing the phases below the serial number 
        /// </summary>
        protected const int CPHASES_LABEL = 1;

        /// <summary>
        /// Draw the row containing the phases value below the serial number 
        /// </summary>
        protected const int RPHASES_VALUE = 8;

        /// <summary>
        /// Draw the column containing the phases value below the serial number 
        /// </summary>
        protected const int CPHASES_VALUE = 3;

        /// <summary>
        /// Draw the row containing the division label
        /// </summary>
        protected const int RDIVISION_LABEL = 4;

        /// <summary>
        /// Draw the column containing the division label
        /// </summary>
        protected const int CDIVISION_LABEL = 1;

        /// <summary>
        /// Draw the row containing the division value
        /// </summary>
        protected const int RDIVISION_VALUE = 4;

        /// <summary>
        /// Draw the column containing the division value
        /// </summary>
        protected const int CDIVISION_VALUE = 3;

        /// <summary>
        /// Draw the row containing the config label
        /// </summary>
        protected const int RCONFIG_LABEL = 9;

        /// <summary>
        /// Draw the column containing the config label
        /// </summary>
        protected const int CCONFIG_LABEL = 1;

        /// <summary>
        /// Draw the row containing the config value 
        /// </summary>
        protected const int RCONFIG_VALUE = 9;

        /// <summary>
        /// Draw the column containing the config value 
        /// </summary>
        protected const int CCONFIG_VALUE = 3;

        /// <summary>
        /// Draw the row containing the location label
        /// </summary>
        protected const int RLOCATION_LABEL = 3;

        /// <summary>
        /// Draw the column containing the location label
        /// </summary>
        protected const int CLOCATION_LABEL = 7;

        /// <summary>
        /// Draw the row containing the location value
        /// </summary>
        protected const int RLOCATION_VALUE = 3;

        /// <summary>
        /// Draw the column containing the location value
        /// </summary>
        protected const int CLOCATION_VALUE = 10;

        /// <summary>
        /// Draw the row containing the class label below the company label 
        /// </summary>
        protected const int RCLASS_LABEL = 10;

        /// <summary>
        /// Draw the column containing the class label below the company label 
        /// </summary>
        protected const int CCLASS_LABEL = 1;

        /// <summary>
        /// Draw the row containing the class value below the company label 
        /// </summary>
        protected const int RCLASS_VALUE = 10;

        /// <summary>
        /// Draw the column containing the class value below the company label 
        /// </summary>
        protected const int CCLASS_VALUE = 3;

        /// <summary>
        /// Draw the row containing the special id  label 
        /// </summary>
        protected const int RSPECIALID_LABEL = 4;

        /// <summary>
        /// Draw the column containing the special id label
        /// </summary>
        protected const int CSPECIALID_LABEL = 7;

        /// <summary>
        /// Draw the row containing the special id value
        /// </summary>
        protected const int RSPECIALID_VALUE = 4;

        /// <summary>
        /// Draw the column containing the special id value 
        /// </summary>
        protected const int CSPECIALID_VALUE = 10;

        /// <summary>
        /// Draw the row containing the manufacturing location label  
        /// </summary>
        protected const int RMFGLOC_LABEL = 7;

        /// <summary>
        /// Draw the column containing the manufacturing location label 
        /// </summary>
        protected const int CMFGLOC_LABEL = 8;

        /// <summary>
        /// Draw the row containing the manufacturing location value  
        /// </summary>
        protected const int RMFGLOC_VALUE = 7;

        /// <summary>
        /// Draw the column containing the manufacturing location value 
        /// </summary>
        protected const int CMFGLOC_VALUE = 11;

        /// <summary>
        /// Draw the row containing the cct designation label  
        /// </summary>
        protected const int RCCT_LABEL = 8;

        /// <summary>
        /// Draw the column containing the cct designationlabel 
        /// </summary>
        protected const int CCCT_LABEL = 8;

        /// <summary>
        /// Draw the row containing the cct designation value  
        /// </summary>
        protected const int RCCT_VALUE = 8;

        /// <summary>
        /// Draw the column containing the cct designation value 
        /// </summary>
        protected const int CCCT_VALUE = 11;

        /// <summary>
        /// Draw the row containing the oil volume label  
        /// </summary>
        protected const int ROILVOL_LABEL = 9;

        /// <summary>
        /// Draw the column containing the oil volume label 
        /// </summary>
        protected const int COILVOL_LABEL = 8;

        /// <summary>
        /// Draw the row containing the oil volume value  
        /// </summary>
        protected const int ROILVOL_VALUE = 9;

        /// <summary>
        /// Draw the column containing the oil volume value 
        /// </summary>
        protected const int COILVOL_VALUE = 11;

        /// <summary>
        /// Draw the row containing the oil volume units value beside the oil volume value 
        /// </summary>
        protected const int ROILUNITS_VALUE = 9;

        /// <summary>
        /// Draw the column containing the oil volume units value beside the oil volume value 
        /// </summary>
        protected const int COILUNITS_VALUE = 14;

        /// <summary>
        /// Draw the row containing the weight label  
        /// </summary>
        protected const int RWEIGHT_LABEL = 10;

        /// <summary>
        /// Draw the column containing the weight label 
        /// </summary>
        protected const int CWEIGHT_LABEL = 8;

        /// <summary>
        /// Draw the row containing the weight value  
        /// </summary>
        protected const int RWEIGHT_VALUE = 10;

        /// <summary>
        /// Draw the column containing the weight value 
        /// </summary>
        protected const int CWEIGHT_VALUE = 11;

        /// <summary>
        /// Draw the row containing the weight units value beside the weight value 
        /// </summary>
        protected const int RWEIGHTUNITS_VALUE = 10;

        /// <summary>
        /// Draw the column containing the weight units value beside the weight value 
        /// </summary>
        protected const int CWEIGHTUNITS_VALUE = 14;

        /// <summary>
        /// Draw the row containing the impedance label  
        /// </summary>
        protected const int RIMPEDANCE_LABEL = 11;

        /// <summary>
        /// Draw the column containing the impedance label 
        /// </summary>
        protected const int CIMPEDANCE_LABEL = 1;

        /// <summary>
        /// Draw the row containing the impedance value  
        /// </summary>
        protected const int RIMPEDANCE_VALUE = 11;

        /// <summary>
        /// Draw the column containing the impedance value 
        /// </summary>
        protected const int CIMPEDANCE_VALUE = 3;

        /// <summary>
        /// Draw the row containing the ltc volume label  
        /// </summary>
        protected const int RLTCOIL_LABEL = 11;

        /// <summary>
        /// Draw the column containing the ltc volume label 
        /// </summary>
        protected const int CLTCOIL_LABEL = 8;

        /// <summary>
        /// Draw the row containing the LTC volume value  
        /// </summary>
        protected const int RLTCOIL_VALUE = 11;

        /// <summary>
        /// Draw the column containing the LTC volume value 
        /// </summary>
        protected const int CLTCOIL_VALUE = 11;

        /// <summary>
        /// Draw the row containing the lTC volume units
        /// </summary>
        protected const int RLTCOIL_UNITS = 11;

        /// <summary>
        /// Draw the column containing the lTC volume units
        /// </summary>
        protected const int CLTCOIL_UNITS = 14;

        /// <summary>
        /// Draw the row containing the type label  
        /// </summary>
        protected const int RTYPE_LABEL = 12;

        /// <summary>
        /// Draw the column containing the type label 
        /// </summary>
        protected const int CTYPE_LABEL = 1;

        /// <summary>
        /// Draw the row containing the type value  
        /// </summary>
        protected const int RTYPE_VALUE = 12;

        /// <summary>
        /// Draw the column containing the type value 
        /// </summary>
        protected const int CTYPE_VALUE = 3;

        /// <summary>
        /// Draw the row containing the BIL label  
        /// </summary>
        protected const int RBIL_LABEL = 12;

        /// <summary>
        /// Draw the column containing the BIL label 
        /// </summary>
        protected const int CBIL_LABEL = 8;

        /// <summary>
        /// Draw the row containing the bil 
        /// </summary>
        protected const int RBIL_VALUE = 12;

        /// <summary>
        /// Draw the column containing the bil 
        /// </summary>
        protected const int CBIL_VALUE = 11;

        /// <summary>
        /// Draw the row containing the ohmic reactance label                          
        /// </summary>
        protected const int ROHMREACT_LABEL = 13;

        /// <summary>
        /// Draw the column containing the ohmic reactance label                          
        /// </summary>
        protected const int COHMREACT_LABEL = 1;

        /// <summary>
        /// Draw the row containing the ohmic reactance                                    
        /// </summary>
        protected const int ROHMREACT_VALUE = 13;

        /// <summary>
        /// Draw the column containing the ohmic reactance                                    
        /// </summary>
        protected const int COHMREACT_VALUE = 3;
        
        /// <summary>
        /// Draw the row containing the ohmic reactance units
        /// </summary>
        protected const int ROHMREACT_UNITS = 13;

        /// <summary>
        /// Draw the column containing the ohmic reactance units
        /// </summary>
        protected const int COHMREACT_UNITS = 5;
        /// <summary>
        /// Draw the row containing the core label  
        /// </summary>
        protected const int RCORE_LABEL = 13;

        /// <summary>
        /// Draw the column containing the core label 
        /// </summary>
        protected const int CCORE_LABEL = 8;

        /// <summary>
        /// Draw the row containing the core value
        /// </summary>
        protected const int RCORE_VALUE = 13;

        /// <summary>
        /// Draw the column containing the core
        /// </summary>
        protected const int CCORE_VALUE = 11;

        /// <summary>
        /// The column to draw the read-only BIL units label
        /// </summary>
        protected const int CBIL_ROLABEL = 14;

        /// <summary>
        /// Draw the row containing the mfg control label   
        /// </summary>
        protected const int RMFG_LABEL = 14;

        /// <summary>
        /// Draw the column containing the mfg control label 
        /// </summary>
        protected const int CMFG_LABEL = 1;

        /// <summary>
        /// Draw the row containing the mfg control value 
        /// </summary>
        protected const int RMFG_VALUE = 14;

        /// <summary>
        /// Draw the column containing the mfg control value 
        /// </summary>
        protected const int CMFG_VALUE = 3;

        /// <summary>
        /// Draw the row containing the kV label 
        /// </summary>
        protected const int RKV_LABEL = 19;

        /// <summary>
        /// Draw the column containing the kV  label 
        /// </summary>
        protected const int CKV_LABEL = 1;

        /// <summary>
        /// Draw the row containing the kV 
        /// </summary>
        protected const int RKV_VALUE = 19;

        /// <summary>
        /// Draw the column containing the kV 
        /// </summary>
        protected const int CKV_VALUE = 2;

        /// <summary>
        /// Draw the row containing the expert system header 
        /// </summary>
        protected const int REXPERTSYSTEM_HDR = 16;

        /// <summary>
        /// Draw the column containing the required by expert system
        /// </summary>
        protected const int CEXPERTSYSTEM_HDR = 1;

        /// <summary>
        /// Draw the row containing the year of mfg label
        /// </summary>
        protected const int RMFGYEAR_LABEL = 17;

        /// <summary>
        /// Draw the column containing the year of mfg label
        /// </summary>
        protected const int CMFGYEAR_LABEL = 1;

        /// <summary>
        /// Draw the row containing the year of mfg value
        /// </summary>
        protected const int RMFGYEAR_VALUE = 17;

        /// <summary>
        /// Draw the column containing the year of mfg value
        /// </summary>
        protected const int CMFGYEAR_VALUE = 2;

        /// <summary>
        /// Draw the row containing the tank type label
        /// </summary>
        protected const int RTANKTYPE_LABEL = 17;

        /// <summary>
        /// Draw the column containing the tank type label
        /// </summary>
        protected const int CTANKTYPE_LABEL = 7;

        /// <summary>
        /// Draw the row containing the tank type value, it is a combo box
        /// </summary>
        protected const int RTANKTYPE_VALUE = 17;

        /// <summary>
        /// Draw the column containing the tank type value, it is a combo box
        /// </summary>
        protected const int CTANKTYPE_VALUE = 10;

        /// <summary>
        /// Draw the row containing the coolant label
        /// </summary>
        protected const int RCOOLANT_LABEL = 18;

        /// <summary>
        /// Draw the column containing the coolant label
        /// </summary>
        protected const int CCOOLANT_LABEL = 7;

        /// <summary>
        /// Draw the row containing the coolant value, it's a combo box
        /// </summary>
        protected const int RCOOLANT_VALUE = 18;

        /// <summary>
        /// Draw the column containing the coolant value, it it's a combo box
        /// </summary>
        protected const int CCOOLANT_VALUE = 10;
        /// <summary>
        /// Draw the row containing the mva/kva label
        /// </summary>
        protected const int RMVAKVA_LABEL = 18;

        /// <summary>
        /// Draw the column containing the mva/kva label
        /// </summary>
        protected const int CMVAKVA_LABEL = 1;

        /// <summary>
        /// Draw the row containing the mva/kva value
        /// </summary>
        protected const int RMVAKVA0_VALUE = 18;

        /// <summary>
        /// Draw the column containing the mva/kva value
        /// </summary>
        protected const int CMVAKVA0_VALUE = 2;
        /// <summary>
        /// Draw the row containing the mva/kva value
        /// </summary>
        protected const int RMVAKVA1_VALUE = 18;

        /// <summary>
        /// Draw the column containing the mva/kva value
        /// </summary>
        protected const int CMVAKVA1_VALUE = 3;
        /// <summary>
        /// Draw the row containing the mva/kva value
        /// </summary>
        protected const int RMVAKVA2_VALUE = 18;

        /// <summary>
        /// Draw the column containing the mva/kva value
        /// </summary>
        protected const int CMVAKVA2_VALUE = 4;
        /// <summary>
        /// Draw the row containing the mva/kva value
        /// </summary>
        protected const int RMVAKVA3_VALUE = 18;

        /// <summary>
        /// Draw the column containing the mva/kva value
        /// </summary>
        protected const int CMVAKVA3_VALUE = 5;
        /// <summary>
        /// Draw the row containing the mva/kva units, a combo box
        /// </summary>
        protected const int RMVAKVAUNITS_VALUE = 18;

        /// <summary>
        /// Draw the column containing the mva/kva units, a combo box
        /// </summary>
        protected const int CMVAKVAUNITS_VALUE = 6;

        #endregion

        #endregion

        #region private members

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The grid is built in InitializeComponent with 19 rows and 14 columns. Every R and C
        /// constant above addresses a cell of it, so they must stay within those counts and match
        /// the designer's covered ranges.
        /// </summary>
        private BoundGrid grid1;

        #endregion

        #region constructor

        /// <summary>
        /// Create the panel and fill the parent
        /// </summary>
        public ReactorNameplatePanel()
        {
            // The grid is created inside InitializeComponent, so nothing may touch grid1 before
            // this call.
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        #endregion

        #region protected methods

        #region protected methods: framework

        /// <summary>
        /// Intialize the grid
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Grid setup runs before the literals are written, and the banners are expanded after
            // their text is set.
            InitializeGrid();
            InitializeGridLiterals();
            // Expand the table banners
            ExpandTableBanners(new StyledGrid[] { grid1 });
            // This builds m_cManufacturers, the list that ResyncGridToModel binds to the
            // manufacturer cell, ahead of base.OnLoad.
            BuildManufacturersList();

            base.OnLoad(e);
        }


        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            // This layout call goes with UseNewLayoutApproach, which InitializeGrid turns on. It
            // runs after the base layout so it sizes the grid within the finished panel.
            DoNewLayoutSingleSimpleGrid(grid1);
        }

        /// <summary>
        /// Resync whole model
        /// </summary>
        protected override void ResyncToModel()
        {
            // The model reference is refreshed before the grid resync because every binding in
            // ResyncGridToModel reads m_oModel.
            m_oModel = DtaDispatcher.Model;
            ResyncSingleGridToModel(grid1, true);
        }

        /// <summary>
        /// Resync the specified grid
        /// </summary>
        protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
        {
            // The model's nameplate must be a ReactorNameplate, or the cast throws
            // InvalidCastException before any binding is set.
            ReactorNameplate oNP = (ReactorNameplate)m_oModel.Nameplate;
            // The CCT designation, company, division and location cells bind to the current
            // session, not to the nameplate. Changing the session changes what those cells show
            // even when the nameplate stays the same.
            DtaSession oDtaSession = m_oModel.CurrentDtaSession;  // needed for test grid start and stop data

            // Resync single grid to model here...
            // Text binding for SerialNumber cell
            grid1.SetTextBinding(RSERNUM_VALUE, CSERNUM_VALUE, this, null, oNP, "SerialNumber");

            // Enumeration binding for Phases cell
            grid1.SetEnumBinding(RPHASES_VALUE, CPHASES_VALUE, this, null, oNP, "Phases",
                    Dta7DataModelLib.Localizer, typeof(ENumPhases));

            // Which configuration setup runs follows the stored phase count: Three and Generic
            // get the editable three-phase layout, and Single the fixed single-phase one. A value
            // matched by neither case leaves the cell as the last setup left it.
            switch (oNP.Phases)
            {
                case ENumPhases.Three:
                case ENumPhases.Generic:
                    Setup3PhaseConfiguration(oNP);
                    break;

                case ENumPhases.Single:
                    SetupSinglePhaseConfiguration(oNP);
                    break;
            }

            // Enumeration binding for Class cell
            grid1.SetEnumBinding(RCLASS_VALUE, CCLASS_VALUE, this, null, oNP, "ClassName",
                    Dta7DataModelLib.Localizer, typeof(EClasses));

            // Decimal Binding for Impedance
            grid1.SetDecimalBinding(RIMPEDANCE_VALUE, CIMPEDANCE_VALUE, this, null, oNP, "Impedance", "0.000");

            // Enumeration binding for Type Type 
            grid1.SetEnumBinding(RTYPE_VALUE, CTYPE_VALUE, this, null, oNP, "Type",
                    Dta7DataModelLib.Localizer, typeof(EReactorType));

            // Text binding for Ohmic Reactance
            grid1.SetTextBinding(ROHMREACT_VALUE, COHMREACT_VALUE, this, null, oNP, "OhmicReactance");

            // Enumeration binding for Ohmic Reactance Units
            grid1.SetEnumBinding(ROHMREACT_VALUE, COHMREACT_UNITS, this, null, oNP, "ReactanceUnits",
                    Dta7DataModelLib.Localizer, typeof(EReactorOhmsUnits));

            // Choice list binding for Manufacturer cell
            grid1.SetChoiceListBinding(RMFG_VALUE, CMFG_VALUE, this, null, oNP, "MfrForDisplay", this.m_cManufacturers);

            // Text binding for the Manufacturing Location cell
            grid1.SetTextBinding(RMFGLOC_VALUE, CMFGLOC_VALUE, this, null, oNP, "MfgLocation");

            // Text binding for the CCT Designation cell - tied to DtaSession not nameplate
            grid1.SetTextBinding(RCCT_VALUE, CCCT_VALUE, this, null, oDtaSession, "CCTDesignation");

            // Decimal Binding for Oil Volume 
            grid1.SetDecimalBinding(ROILVOL_VALUE, COILVOL_VALUE, this, null, oNP, "OilVolume", "0.0");

            // Enumeration binding for Oil Volume Units cell
            grid1.SetEnumBinding(ROILVOL_VALUE, COILUNITS_VALUE, this, null, oNP, "VolumeUnits",
                    Dta7DataModelLib.Localizer, typeof(EOilVolUnits));

            // Decimal Binding for Weight
            grid1.SetDecimalBinding(RWEIGHT_VALUE, CWEIGHT_VALUE, this, null, oNP, "Weight", "0.0");
                        
            // Enumeration binding for Weight Units cell
            grid1.SetEnumBinding(RWEIGHT_VALUE, CWEIGHTUNITS_VALUE, this, null, oNP, "WeightUnits",
                    Dta7DataModelLib.Localizer, typeof(EWeightUnits));

            // Decimal Binding for LTC Volume
            grid1.SetDecimalBinding(RLTCOIL_VALUE, CLTCOIL_VALUE, this, null, oNP, "LtcVolume", "0.0");

            // Enumeration binding for LTC Volume Units cell
            grid1.SetEnumBinding(RLTCOIL_VALUE, CLTCOIL_UNITS, this, null, oNP, "LtcUnits",
                    Dta7DataModelLib.Localizer, typeof(EWeightUnits));

            // Decimal Binding for BIL
            grid1.SetDecimalBinding(RBIL_VALUE, CBIL_VALUE, this, null, oNP, "BIL", "0.0");

            // Enumeration binding for Core 
            grid1.SetEnumBinding(RCORE_VALUE, CCORE_VALUE, this, null, oNP, "CoreType",
                Dta7DataModelLib.Localizer, typeof(EReactorCoreType));

            // Decimal Binding for Rated kV
            grid1.SetDecimalBinding(RKV_VALUE, CKV_VALUE, this, null, oNP, "KV", "0.0");

            // Integer Binding for year of Mfg
            grid1.SetIntegerBinding(RMFGYEAR_VALUE, CMFGYEAR_VALUE, this, null, oNP, "YearOfMfg", "0");
            // The grid limits the year to 1900 to 2050 inclusive. CellChanged also checks it with
            // ValidYear and restores the old value if that fails.
            grid1.SetMinMaxValidation(RMFGYEAR_VALUE, CMFGYEAR_VALUE, SR.App_Nameplate_YearofMfr, string.Empty, 1900, 2050);

            // Enumeration for tank type
            grid1.SetEnumBinding(RTANKTYPE_VALUE, CTANKTYPE_VALUE, this, null, oNP, "TankType",
                Dta7DataModelLib.Localizer, typeof(ETankTypes));

            // Enumeration for coolants
            grid1.SetEnumBinding(RCOOLANT_VALUE, CCOOLANT_VALUE, this, null, oNP, "Coolant",
                Dta7DataModelLib.Localizer, typeof(ECoolants));

            // Decimal Binding for KVA MVA
            grid1.SetDecimalBinding(RMVAKVA_LABEL, CMVAKVA0_VALUE, this, null, oNP, "Va0", "0.0");
            // Like Va0, the Va1 to Va3 bindings take their row from RMVAKVA_LABEL, which equals
            // the RMVAKVAn_VALUE rows (18). The four values fill columns 2 to 5 of row 18 and
            // share the units cell in column 6, so these constants must stay equal.
            grid1.SetDecimalBinding(RMVAKVA_LABEL, CMVAKVA1_VALUE, this, null, oNP, "Va1", "0.0");
            grid1.SetDecimalBinding(RMVAKVA_LABEL, CMVAKVA2_VALUE, this, null, oNP, "Va2", "0.0");
            grid1.SetDecimalBinding(RMVAKVA_LABEL, CMVAKVA3_VALUE, this, null, oNP, "Va3", "0.0");

            // Enumeration binding for VA units
            grid1.SetEnumBinding(RMVAKVAUNITS_VALUE, CMVAKVAUNITS_VALUE, this, null, oNP, "VaUnits",
                Dta7DataModelLib.Localizer, typeof(EVAUnits));

            // Setup company, division and location
            SetupCompanySelector(grid1, RCOMPANY_VALUE, CCOMPANY_VALUE, this, null, oDtaSession);
            SetupDivisionSelector(grid1, RDIVISION_VALUE, CDIVISION_VALUE, this, null, oDtaSession);
            SetupLocationSelector(grid1, RLOCATION_VALUE, CLOCATION_VALUE, this, null, oDtaSession);

            // Text binding for the special id cell - tied just to the nameplate
            grid1.SetTextBinding(RSPECIALID_VALUE, CSPECIALID_VALUE, this, null, oNP, "SpecialId");
        }

        #endregion

        #region protected methods: listener overrides

        /// <summary>
        /// Catch the cell change event and update the model
        /// </summary>
        public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
        {
            // This flag goes true only after ResetTests has rebuilt the test lists, which happens
            // for a confirmed phase or configuration change. Every other accepted edit notifies
            // with false.
            bool bReset = false;
            bool bValReasonable = true;
            ReactorNameplate oNP = (ReactorNameplate)m_oModel.Nameplate;

            // One value will trigger validation
            switch (sDataMember)
            {
                case "VaUnits":
                    // The check covers the nameplate's VaUnits together with all four Va values.
                    // On a conflict the units cell is put back to the old value, and the method
                    // returns without notifying the model.
                    if(VAUnitConflict(oNP.VaUnits, oNP.Va0 , oNP.Va1 , oNP.Va2 , oNP.Va3))
                    {
                        grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
                        return;
                    }
                    else
                    {
                        break;
                    }
                case "Va0":
                case "Va1":
                case "Va2":
                case "Va3":
                    if(oNewValue == System.DBNull.Value)
                    {
                        
                        // A cleared cell arrives as DBNull. The old value is swapped for "*", so
                        // the refresh below shows "*" rather than the previous number, and the
                        // model is not notified.
                        oOldValue = "*";
                        bValReasonable = false;
                    }
                    else
                    {
                        // The unboxing cast needs a boxed double. Any other boxed numeric type
                        // throws InvalidCastException instead of failing the limit check.
                        if (!ValidateKVWithinLimits(EField.MVA_KVA, (double)oNewValue, oNP.VaUnits))
                        {
                            bValReasonable = false;
                        }
                    }
                    
                    // A rejected value returns before NotifyModelChanged, so the model is never
                    // told about it and the cell shows oOldValue, or "*" after a clear.
                    if((bValReasonable == false))
                    {
                        grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
                        return;
                    }
                    break;

                case "Company":
                    // The company, division and location lists are static on
                    // NameplateLeafPanelBase, so an entry added through this panel is shared with
                    // every other nameplate panel. A null new value passes the string cast as
                    // null.
                    TestForAddListEntry(ixRow, ixColumn,
                        NameplateLeafPanelBase.s_cCompanies, (string)oNewValue);
                    break;

                case "Division":
                    TestForAddListEntry(ixRow, ixColumn,
                        NameplateLeafPanelBase.s_cDivisions, (string)oNewValue);
                    break;

                case "Location":
                    TestForAddListEntry(ixRow, ixColumn,
                        NameplateLeafPanelBase.s_cLocations, (string)oNewValue);
                    break;

                // Configuration changed
                case "ReactorConfiguration":
                    // If the change is declined, the old value is written back to the cell and the
                    // method returns. Nothing is rebuilt and the model is not notified.
                    if (ConfirmConfigurationChange((EConfiguration)oOldValue))
                    {
                        // The nameplate is updated here, before ResetTests, because
                        // BuildOverallTestList is given oNP.ReactorConfiguration. Swapping the two
                        // lines would build the test list for the previous configuration.
                        oNP.ReactorConfiguration = (EReactorConfig)oNewValue;
                        ResetTests();
                        bReset = true;
                    }
                    else
                    {
                        grid1.RefreshBinding(ixRow, ixColumn, oOldValue);  // Restore old value
                        return;
                    }
                    break;

                // Phases changed
                case "Phases":
                    // A declined phase change restores the old cell value and returns. The
                    // configuration and the tests stay as they were.
                    if (ConfirmPhaseChange((ENumPhases)oOldValue))
                    {
                        switch ((ENumPhases)oNewValue)
                        {
                            // Change to single phase
                            case ENumPhases.Single:
                                oNP.ReactorConfiguration = EReactorConfig.SinglePhase;
                                // This assignment must come before SetupSinglePhaseConfiguration,
                                // which writes the cell text from oNP.ReactorConfiguration. The
                                // configuration cell is then read-only, so SinglePhase is the only
                                // value it can show.
                                SetupSinglePhaseConfiguration(oNP);
                                break;
                            // Change to three-phase
                            case ENumPhases.Three:
                            case ENumPhases.Generic:
                                // Three-phase and Generic both force WyeWye.
                                // Setup3PhaseConfiguration then makes the cell editable again so
                                // another three-phase configuration can be picked.
                                oNP.ReactorConfiguration = EReactorConfig.WyeWye;
                                Setup3PhaseConfiguration(oNP);
                                break;
                        }
                        // This runs for any confirmed phase change, including a value matched by
                        // neither case above. In that case the configuration is left as it was but
                        // the tests are still rebuilt.
                        ResetTests();
                        bReset = true;
                    }
                    else
                    {
                        grid1.RefreshBinding(ixRow, ixColumn, oOldValue);  // Restore old value
                        return;
                    }
                    break;
                case "YearOfMfg":
                    // The cast needs a boxed int. On a failed check the old year is shown again
                    // and the model is not notified.
                    if (!ValidYear((int)oNewValue))
                    {
                        grid1.RefreshBinding(ixRow, ixColumn, oOldValue);  // Restore old value
                        return;
                    }
                    break;
                default: 
                    break;
            }
            // This is reached only for accepted edits, because every rejected or declined branch
            // returns before it. Members with no case, such as the serial number, arrive here with
            // bReset false.
            NotifyModelChanged(bReset);
        }

        #endregion

        #region private methods
        /// <summary>
        /// Initialize the grid
        /// </summary>
        private void InitializeGrid()
        {
            // BeginUpdate and EndUpdate bracket the styling below so the grid is not redrawn after
            // each individual change.
            grid1.BeginUpdate();

            // Hide the left and top row
            grid1.HideRows[0] = grid1.HideCols[0] = true;
            // Hide the banner row
            grid1.HideRows[RBANNER] = true;

            // Use new layout approach
            grid1.UseNewLayoutApproach = true;

            // Set base styles
            grid1.SetBaseStyle(RPHASES_VALUE, CPHASES_VALUE, EGridBaseStyle.Edit);
            grid1.SetBaseStyle(RCLASS_VALUE, CCLASS_VALUE, EGridBaseStyle.Edit);
            // The configuration cell starts editable. SetupSinglePhaseConfiguration later makes it
            // read-only and disabled, and Setup3PhaseConfiguration sets the Edit style again.
            grid1.SetBaseStyle(RCONFIG_VALUE, CCONFIG_VALUE, EGridBaseStyle.Edit);
            grid1.SetBaseStyle(RTANKTYPE_VALUE, CTANKTYPE_VALUE, EGridBaseStyle.Edit);
            grid1.SetBaseStyle(RCOOLANT_VALUE, CCOOLANT_VALUE, EGridBaseStyle.Edit);
            grid1.SetBaseStyle(RMVAKVAUNITS_VALUE, CMVAKVAUNITS_VALUE, EGridBaseStyle.Edit);
            grid1.SetBaseStyle(RTYPE_VALUE, CTYPE_VALUE, EGridBaseStyle.Edit);
            grid1.SetBaseStyle(ROHMREACT_VALUE, COHMREACT_UNITS, EGridBaseStyle.Edit);
            grid1.SetBaseStyle(RCORE_VALUE, CCORE_VALUE, EGridBaseStyle.Edit);
            grid1.SetBaseStyle(RMFG_VALUE, CMFG_VALUE, EGridBaseStyle.Edit);
            grid1.SetBaseStyle(RLTCOIL_VALUE, CLTCOIL_UNITS, EGridBaseStyle.Edit);

            // Setup drop down height
            grid1.DropDownRowCount = 40;

            // Hide the expert system header
            grid1.HideRows[REXPERTSYSTEM_HDR] = true;

            // Set the spacer row to 5 pixels high
            grid1.SetRowHeight(15, 15, 5);
            grid1.EndUpdate(false);
        }

        /// <summary>
        /// Set various string literals into the table
        /// </summary>
        private void InitializeGridLiterals()
        {
            // Entries in the left label column
            grid1[RTRANSFRMRINFO_HDR, CTRANSFRMRINFO_HDR].Text = SR.ReactorNameplate_Detail;
            // These lines replace the '$'-prefixed texts set in InitializeComponent with localized
            // SR strings. A label left out here keeps its designer text.
            grid1[RSERNUM_LABEL, CSERNUM_LABEL].Text = SR.App_Nameplate_SerialNumber;
            grid1[RPHASES_LABEL, CPHASES_LABEL].Text = SR.App_Nameplate_NumPhases;
            grid1[RCONFIG_LABEL, CCONFIG_LABEL].Text = SR.App_Nameplate_Configuration;
            grid1[RCLASS_LABEL, CCLASS_LABEL].Text = SR.App_Nameplate_Class;
            grid1[RMFG_LABEL, CMFG_LABEL].Text = SR.App_Nameplate_Manufacturer;
            grid1[RMFGLOC_LABEL, CMFGLOC_LABEL].Text = SR.App_Nameplate_MfrLocation;
            grid1[RCCT_LABEL, CCCT_LABEL].Text = SR.App_Nameplate_CCTDesignation;
            grid1[ROILVOL_LABEL, COILVOL_LABEL].Text = SR.App_Nameplate_OilVolume;
            grid1[RWEIGHT_LABEL, CWEIGHT_LABEL].Text = SR.App_Nameplate_Weight;
            grid1[RBIL_LABEL, CBIL_LABEL].Text = SR.App_Nameplate_BIL;
            grid1[RKV_LABEL, CKV_LABEL].Text = SR.App_Nameplate_Rated_kV;
            // The text is set even though InitializeGrid hides this row, so the header reads
            // correctly if the row is ever shown.
            grid1[REXPERTSYSTEM_HDR, CEXPERTSYSTEM_HDR].Text = SR.App_Nameplate_RequiredExpertSystem;
            grid1[RMFGYEAR_LABEL, CMFGYEAR_LABEL].Text = SR.App_Nameplate_YearofMfr;
            grid1[RTANKTYPE_LABEL, CTANKTYPE_LABEL].Text = SR.App_Nameplate_TankType;
            grid1[RCOOLANT_LABEL, CCOOLANT_LABEL].Text = SR.App_Nameplate_Coolant;
            grid1[RMVAKVA_LABEL, CMVAKVA_LABEL].Text = SR.ReactorNameplate_VAR;

            // Entries in the company info section
            grid1[RCOMPANYINFO_HDR, CCOMPANYINFO_HDR].Text = SR.App_Nameplate_CompanyInfo;
            grid1[RCOMPANY_LABEL, CCOMPANY_LABEL].Text = SR.App_Nameplate_Company;
            grid1[RDIVISION_LABEL, CDIVISION_LABEL].Text = SR.App_Nameplate_Division;
            grid1[RLOCATION_LABEL, CLOCATION_LABEL].Text = SR.App_Nameplate_Location;
            grid1[RSPECIALID_LABEL, CSPECIALID_LABEL].Text = SR.App_Nameplate_SpecialID;
            // This is the read-only kV units text beside the BIL value, in column 14 of the BIL
            // row.
            grid1[RBIL_LABEL, CBIL_ROLABEL].Text = SR.App_Nameplate_kV;
            grid1[RIMPEDANCE_LABEL, CIMPEDANCE_LABEL].Text = SR.ReactorNameplate_Impedence;
            grid1[RLTCOIL_LABEL, CLTCOIL_LABEL].Text = SR.ReactorNameplate_LTCOil;
            grid1[RTYPE_LABEL, CTYPE_LABEL].Text = SR.ReactorNameplate_Type;
            grid1[RCORE_LABEL, CCORE_LABEL].Text = SR.ReactorNameplate_Core;
            grid1[ROHMREACT_LABEL, COHMREACT_LABEL].Text = SR.ReactorNameplate_OhmReact;
        }

        /// <summary>
        /// Set up the grid appropriately for a three-phase transformer
        /// </summary>
        /// <param name="oNP"></param>
        private void Setup3PhaseConfiguration(ReactorNameplate oNP)
        {
            // The Edit style and the enabled state are restored before binding because a previous
            // single-phase setup left this cell ReadOnly and disabled.
            grid1.SetBaseStyle(RCONFIG_VALUE, CCONFIG_VALUE, EGridBaseStyle.Edit);
            grid1.SetCellDisabled(RCONFIG_VALUE, CCONFIG_VALUE, false);
            grid1.SetEnumBinding(RCONFIG_VALUE, CCONFIG_VALUE, this, null, oNP, "ReactorConfiguration",
                Dta7DataModelLib.Localizer, typeof(EReactorConfig), null);
        }

        /// <summary>
        /// Set up the grid appropriately for a single-phase transformer
        /// </summary>
        /// <param name="oNP"></param>
        private void SetupSinglePhaseConfiguration(ReactorNameplate oNP)
        {
            // The text is written straight into the cell rather than bound, so the cell only shows
            // the configuration. Any edit here could not reach the model, which is why the cell is
            // made read-only and disabled below.
            grid1[RCONFIG_VALUE, CCONFIG_VALUE].Text =
                Dta7DataModelLib.Localizer.EnumString(typeof(EReactorConfig), oNP.ReactorConfiguration);
            grid1.SetBaseStyle(RCONFIG_VALUE, CCONFIG_VALUE, EGridBaseStyle.ReadOnly);
            // The configuration cell is read-only for single-phase transformers since only one configuration is valid
            grid1.SetCellDisabled(RCONFIG_VALUE, CCONFIG_VALUE, true);
        }

        /// <summary>
        /// Throw away all tests in all sessions
        /// </summary>
        private void ResetTests()
        {
            // Every session's test list is rebuilt from the one nameplate configuration, so all
            // sessions stay on the same configuration. An empty session collection rebuilds
            // nothing. A session whose Apparatus is not a Reactor throws InvalidCastException on
            // the cast.
            ReactorNameplate oNP = (ReactorNameplate)m_oModel.Nameplate;
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                ((Reactor)oSession.Apparatus).BuildOverallTestList(oNP.ReactorConfiguration);
            }
        }
        #endregion private methods

        #endregion protected methods

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, and
            // only when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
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
            GridRangeStyle gridRangeStyle77 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle78 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle79 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle80 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle81 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle82 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle83 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle84 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle85 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle86 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle87 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle88 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle89 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle90 = new GridRangeStyle();
            GridRangeStyle gridRangeStyle91 = new GridRangeStyle();
            this.grid1 = new BoundGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.ActivateCurrentCellBehavior = GridCellActivateAction.SelectAll | GridCellActivateAction.ClickOnCell;
            this.grid1.BackgroundImageLayout = ImageLayout.None;
            this.grid1.ClickedOnDisabledCellBehavior = (GridClickedOnDisabledCellBehavior)2;
            this.grid1.ColCount = 14;
            this.grid1.ColWidthEntries.AddRange(new GridColWidth[] {
                new GridColWidth(0, 35),
                new GridColWidth(1, 131),
                new GridColWidth(2, 51),
                new GridColWidth(3, 51),
                new GridColWidth(4, 52),
                new GridColWidth(5, 48),
                new GridColWidth(6, 61),
                new GridColWidth(7, 5),
                new GridColWidth(8, 74),
                new GridColWidth(9, 4),
                new GridColWidth(10, 87),
                new GridColWidth(11, 29),
                new GridColWidth(12, 81),
                new GridColWidth(13, 19),
                new GridColWidth(14, 57)});
            this.grid1.CoveredRanges.AddRange(new GridRangeInfo[] {
                GridRangeInfo.Cells(3, 1, 3, 2),
                GridRangeInfo.Cells(4, 1, 4, 2),
                GridRangeInfo.Cells(7, 1, 7, 2),
                GridRangeInfo.Cells(8, 1, 8, 2),
                GridRangeInfo.Cells(9, 1, 9, 2),
                GridRangeInfo.Cells(10, 1, 10, 2),
                GridRangeInfo.Cells(3, 3, 3, 6),
                GridRangeInfo.Cells(4, 3, 4, 6),
                GridRangeInfo.Cells(8, 3, 8, 6),
                GridRangeInfo.Cells(10, 3, 10, 6),
                GridRangeInfo.Cells(12, 3, 12, 6),
                GridRangeInfo.Cells(8, 8, 8, 10),
                GridRangeInfo.Cells(3, 7, 3, 9),
                GridRangeInfo.Cells(4, 7, 4, 9),
                GridRangeInfo.Cells(3, 10, 3, 14),
                GridRangeInfo.Cells(17, 7, 17, 9),
                GridRangeInfo.Cells(18, 7, 18, 9),
                GridRangeInfo.Cells(17, 10, 17, 14),
                GridRangeInfo.Cells(18, 10, 18, 14),
                GridRangeInfo.Cells(1, 1, 1, 14),
                GridRangeInfo.Cells(2, 1, 2, 14),
                GridRangeInfo.Cells(REXPERTSYSTEM_HDR, 1, REXPERTSYSTEM_HDR, 14),
                GridRangeInfo.Cells(6, 1, 6, 14),
                GridRangeInfo.Cells(17, 2, 17, 6),
                GridRangeInfo.Cells(19, 7, 19, 9),
                GridRangeInfo.Cells(7, 3, 7, 6),
                GridRangeInfo.Cells(4, 10, 4, 14),
                GridRangeInfo.Cells(7, 8, 7, 10),
                GridRangeInfo.Cells(9, 8, 9, 10),
                GridRangeInfo.Cells(10, 8, 10, 10),
                GridRangeInfo.Cells(12, 8, 12, 10),
                GridRangeInfo.Cells(7, 11, 7, 14),
                GridRangeInfo.Cells(8, 11, 8, 14),
                GridRangeInfo.Cells(9, 11, 9, 13),
                GridRangeInfo.Cells(10, 11, 10, 13),
                GridRangeInfo.Cells(12, 11, 12, 13),
                GridRangeInfo.Cells(12, 1, 12, 2),
                GridRangeInfo.Cells(11, 8, 11, 10),
                GridRangeInfo.Cells(11, 1, 11, 2),
                GridRangeInfo.Cells(13, 1, 13, 2),
                GridRangeInfo.Cells(13, 8, 13, 10),
                GridRangeInfo.Cells(14, 1, 14, 2),
                GridRangeInfo.Cells(11, 3, 11, 6),
                GridRangeInfo.Cells(13, 3, 13, 4),
                GridRangeInfo.Cells(13, 5, 13, 6),
                GridRangeInfo.Cells(14, 3, 14, 6),
                GridRangeInfo.Cells(13, 11, 13, 14),
                GridRangeInfo.Cells(19, 2, 19, 3),
                GridRangeInfo.Cells(11, 11, 11, 13),
                GridRangeInfo.Cells(9, 3, 9, 6)});
            this.grid1.DefaultColWidth = 100;
            this.grid1.DefaultRowHeight = 23;
            this.grid1.ForceGridToExactSize = false;
            this.grid1.ForceVerticalFitToParent = false;
            this.grid1.ForeColor = SystemColors.ControlText;
            this.grid1.HighlightFrozenLine = false;
            this.grid1.HMargin = 10;
            this.grid1.HorizontalThumbTrack = true;
            this.grid1.HScrollBehavior = GridScrollbarMode.Disabled;
            this.grid1.HScrollPixel = true;
            this.grid1.Location = new Point(5, 5);
            this.grid1.MaxRows = -1;
            this.grid1.Name = "grid1";
            this.grid1.Properties.BackgroundColor = Color.AliceBlue;
            gridRangeStyle1.Range = GridRangeInfo.Col(7);
            gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle2.Range = GridRangeInfo.Col(9);
            gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle3.Range = GridRangeInfo.Col(11);
            gridRangeStyle3.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle4.Range = GridRangeInfo.Col(13);
            gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle5.Range = GridRangeInfo.Rows(1, 2);
            gridRangeStyle5.StyleInfo.CellType = "Static";
            gridRangeStyle6.Range = GridRangeInfo.Cell(1, 1);
            gridRangeStyle6.StyleInfo.BaseStyle = "TableBanner";
            gridRangeStyle6.StyleInfo.CellType = "Static";
            gridRangeStyle6.StyleInfo.Text = "$Nameplate";
            gridRangeStyle7.Range = GridRangeInfo.Cell(2, 1);
            gridRangeStyle7.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle7.StyleInfo.CellType = "Static";
            gridRangeStyle7.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle7.StyleInfo.Text = "$Company Information";
            gridRangeStyle8.Range = GridRangeInfo.Cells(2, 2, 2, 5);
            gridRangeStyle8.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle9.Range = GridRangeInfo.Cells(2, 7, 2, 14);
            gridRangeStyle9.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle10.Range = GridRangeInfo.Cell(3, 1);
            gridRangeStyle10.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle10.StyleInfo.CellType = "Static";
            gridRangeStyle10.StyleInfo.Text = "$Company";
            gridRangeStyle11.Range = GridRangeInfo.Cells(3, 2, 4, 2);
            gridRangeStyle11.StyleInfo.CellType = "Static";
            gridRangeStyle12.Range = GridRangeInfo.Cells(3, 3, 4, 3);
            gridRangeStyle12.StyleInfo.CellType = "ComboBox";
            gridRangeStyle13.Range = GridRangeInfo.Cells(3, 4, 4, 4);
            gridRangeStyle13.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle13.StyleInfo.Text = "";
            gridRangeStyle14.Range = GridRangeInfo.Cell(3, 5);
            gridRangeStyle14.StyleInfo.CellType = "Static";
            gridRangeStyle15.Range = GridRangeInfo.Cell(3, 7);
            gridRangeStyle15.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle15.StyleInfo.Text = "$Location";
            gridRangeStyle16.Range = GridRangeInfo.Cell(3, 8);
            gridRangeStyle16.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle16.StyleInfo.Text = "";
            gridRangeStyle17.Range = GridRangeInfo.Cell(3, 10);
            gridRangeStyle17.StyleInfo.CellType = "ComboBox";
            gridRangeStyle18.Range = GridRangeInfo.Cell(3, 11);
            gridRangeStyle18.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle18.StyleInfo.CellType = "ComboBox";
            gridRangeStyle19.Range = GridRangeInfo.Cell(3, 12);
            gridRangeStyle19.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle19.StyleInfo.CellType = "TextBox";
            gridRangeStyle20.Range = GridRangeInfo.Cell(4, 1);
            gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle20.StyleInfo.CellType = "Static";
            gridRangeStyle20.StyleInfo.Text = "$Division";
            gridRangeStyle21.Range = GridRangeInfo.Cell(4, 7);
            gridRangeStyle21.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle21.StyleInfo.CellType = "Static";
            gridRangeStyle21.StyleInfo.Text = "$Special Id";
            gridRangeStyle22.Range = GridRangeInfo.Cell(4, 8);
            gridRangeStyle22.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle22.StyleInfo.CellType = "Static";
            gridRangeStyle22.StyleInfo.Text = "";
            gridRangeStyle23.Range = GridRangeInfo.Cell(4, 11);
            gridRangeStyle23.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle24.Range = GridRangeInfo.Cell(4, 13);
            gridRangeStyle24.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle25.Range = GridRangeInfo.Row(5);
            gridRangeStyle25.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle26.Range = GridRangeInfo.Row(6);
            gridRangeStyle26.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle26.StyleInfo.CellType = "Static";
            gridRangeStyle27.Range = GridRangeInfo.Cell(6, 1);
            gridRangeStyle27.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle27.StyleInfo.CellType = "Static";
            gridRangeStyle27.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle27.StyleInfo.Text = "$Reactor Information";
            gridRangeStyle28.Range = GridRangeInfo.Cells(6, 2, 6, 5);
            gridRangeStyle28.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle29.Range = GridRangeInfo.Cells(6, 7, 6, 14);
            gridRangeStyle29.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle30.Range = GridRangeInfo.Cell(7, 1);
            gridRangeStyle30.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle30.StyleInfo.CellType = "Static";
            gridRangeStyle30.StyleInfo.Text = "$Serial Number";
            gridRangeStyle31.Range = GridRangeInfo.Cells(7, 2, 10, 2);
            gridRangeStyle31.StyleInfo.CellType = "Static";
            gridRangeStyle32.Range = GridRangeInfo.Cell(7, 8);
            gridRangeStyle32.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle32.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
            gridRangeStyle32.StyleInfo.Text = "$Manufacturer Location";
            gridRangeStyle33.Range = GridRangeInfo.Cells(7, 9, 7, 10);
            gridRangeStyle33.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle33.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle34.Range = GridRangeInfo.Cell(7, 11);
            gridRangeStyle34.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle34.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Right;
            gridRangeStyle35.Range = GridRangeInfo.Cells(7, 12, 7, 14);
            gridRangeStyle35.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle35.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle36.Range = GridRangeInfo.Cell(8, 1);
            gridRangeStyle36.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle36.StyleInfo.CellType = "Static";
            gridRangeStyle36.StyleInfo.Text = "$Number of Phases";
            gridRangeStyle37.Range = GridRangeInfo.Cell(8, 3);
            gridRangeStyle37.StyleInfo.CellType = "ComboBox";
            gridRangeStyle38.Range = GridRangeInfo.Cells(8, 8, 8, 10);
            gridRangeStyle38.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle38.StyleInfo.Text = "$CCT Designation";
            gridRangeStyle39.Range = GridRangeInfo.Cell(8, 11);
            gridRangeStyle39.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle40.Range = GridRangeInfo.Cell(8, 12);
            gridRangeStyle40.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle40.StyleInfo.Text = "";
            gridRangeStyle41.Range = GridRangeInfo.Cells(8, 13, 8, 14);
            gridRangeStyle41.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle42.Range = GridRangeInfo.Cell(9, 1);
            gridRangeStyle42.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle42.StyleInfo.CellType = "Static";
            gridRangeStyle42.StyleInfo.Text = "$Configuration";
            gridRangeStyle43.Range = GridRangeInfo.Cell(9, 3);
            gridRangeStyle43.StyleInfo.CellType = "TextBox";
            gridRangeStyle44.Range = GridRangeInfo.Cell(9, 8);
            gridRangeStyle44.StyleInfo.BackgroundImageMode = (GridBackgroundImageMode)0;
            gridRangeStyle44.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle44.StyleInfo.Borders.Bottom = new GridBorder((GridBorderStyle)1);
            gridRangeStyle44.StyleInfo.CellType = "Static";
            gridRangeStyle44.StyleInfo.ImageIndex = 0;
            gridRangeStyle44.StyleInfo.ImageList = null;
            gridRangeStyle44.StyleInfo.ImageSizeMode = (GridImageSizeMode)0;
            gridRangeStyle44.StyleInfo.Text = "$Oil Volume";
            gridRangeStyle45.Range = GridRangeInfo.Cells(9, 9, 9, 10);
            gridRangeStyle45.StyleInfo.BackgroundImageMode = (GridBackgroundImageMode)0;
            gridRangeStyle45.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle45.StyleInfo.Borders.Bottom = new GridBorder((GridBorderStyle)1);
            gridRangeStyle45.StyleInfo.ImageIndex = 0;
            gridRangeStyle45.StyleInfo.ImageSizeMode = (GridImageSizeMode)0;
            gridRangeStyle46.Range = GridRangeInfo.Cell(9, 12);
            gridRangeStyle46.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle46.StyleInfo.Borders.Bottom = new GridBorder((GridBorderStyle)1);
            gridRangeStyle46.StyleInfo.ImageIndex = 0;
            gridRangeStyle46.StyleInfo.ImageList = null;
            gridRangeStyle47.Range = GridRangeInfo.Cells(9, 13, 10, 13);
            gridRangeStyle47.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle47.StyleInfo.Borders.Bottom = new GridBorder((GridBorderStyle)1);
            gridRangeStyle47.StyleInfo.ImageList = null;
            gridRangeStyle48.Range = GridRangeInfo.Cell(9, 14);
            gridRangeStyle48.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle48.StyleInfo.Borders.Bottom = new GridBorder((GridBorderStyle)7, Color.Black);
            gridRangeStyle48.StyleInfo.CellType = "ComboBox";
            gridRangeStyle48.StyleInfo.ImageList = null;
            gridRangeStyle49.Range = GridRangeInfo.Cell(10, 1);
            gridRangeStyle49.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle49.StyleInfo.CellType = "Static";
            gridRangeStyle49.StyleInfo.Text = "$Class";
            gridRangeStyle50.Range = GridRangeInfo.Cell(10, 3);
            gridRangeStyle50.StyleInfo.CellType = "ComboBox";
            gridRangeStyle51.Range = GridRangeInfo.Cell(10, 8);
            gridRangeStyle51.StyleInfo.BackgroundImageMode = (GridBackgroundImageMode)0;
            gridRangeStyle51.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle51.StyleInfo.Borders.Bottom = new GridBorder((GridBorderStyle)1);
            gridRangeStyle51.StyleInfo.ImageIndex = 0;
            gridRangeStyle51.StyleInfo.ImageList = null;
            gridRangeStyle51.StyleInfo.ImageSizeMode = (GridImageSizeMode)0;
            gridRangeStyle51.StyleInfo.Text = "$Weight";
            gridRangeStyle52.Range = GridRangeInfo.Cells(10, 9, 10, 10);
            gridRangeStyle52.StyleInfo.BackgroundImageMode = (GridBackgroundImageMode)0;
            gridRangeStyle52.StyleInfo.BaseStyle = "Image";
            gridRangeStyle52.StyleInfo.Borders.Bottom = new GridBorder((GridBorderStyle)1);
            gridRangeStyle52.StyleInfo.ImageIndex = 0;
            gridRangeStyle52.StyleInfo.ImageSizeMode = (GridImageSizeMode)0;
            gridRangeStyle53.Range = GridRangeInfo.Cells(10, 12, 10, 13);
            gridRangeStyle53.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle53.StyleInfo.Borders.Bottom = new GridBorder((GridBorderStyle)1);
            gridRangeStyle53.StyleInfo.ImageList = null;
            gridRangeStyle54.Range = GridRangeInfo.Cell(10, 14);
            gridRangeStyle54.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle54.StyleInfo.Borders.Bottom = new GridBorder((GridBorderStyle)7, Color.Black);
            gridRangeStyle54.StyleInfo.CellType = "ComboBox";
            gridRangeStyle55.Range = GridRangeInfo.Cell(11, 1);
            gridRangeStyle55.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle55.StyleInfo.Text = "$Impedence";
            gridRangeStyle56.Range = GridRangeInfo.Cell(11, 8);
            gridRangeStyle56.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle56.StyleInfo.Text = "$LTC Oil Volume";
            gridRangeStyle57.Range = GridRangeInfo.Cell(11, 14);
            gridRangeStyle57.StyleInfo.CellType = "ComboBox";
            gridRangeStyle58.Range = GridRangeInfo.Cell(12, 1);
            gridRangeStyle58.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle58.StyleInfo.CellType = "Static";
            gridRangeStyle58.StyleInfo.Text = "$Type";
            gridRangeStyle59.Range = GridRangeInfo.Cell(12, 2);
            gridRangeStyle59.StyleInfo.CellType = "Static";
            gridRangeStyle60.Range = GridRangeInfo.Cell(12, 3);
            gridRangeStyle60.StyleInfo.CellType = "ComboBox";
            gridRangeStyle61.Range = GridRangeInfo.Cell(12, 8);
            gridRangeStyle61.StyleInfo.BackgroundImageMode = (GridBackgroundImageMode)0;
            gridRangeStyle61.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle61.StyleInfo.Borders.Bottom = new GridBorder((GridBorderStyle)1);
            gridRangeStyle61.StyleInfo.ImageIndex = 0;
            gridRangeStyle61.StyleInfo.ImageList = null;
            gridRangeStyle61.StyleInfo.ImageSizeMode = (GridImageSizeMode)0;
            gridRangeStyle61.StyleInfo.Text = "$BIL";
            gridRangeStyle62.Range = GridRangeInfo.Cells(12, 9, 12, 10);
            gridRangeStyle62.StyleInfo.BackgroundImageMode = (GridBackgroundImageMode)0;
            gridRangeStyle62.StyleInfo.BaseStyle = "Image";
            gridRangeStyle62.StyleInfo.Borders.Bottom = new GridBorder((GridBorderStyle)1);
            gridRangeStyle62.StyleInfo.ImageIndex = 0;
            gridRangeStyle62.StyleInfo.ImageSizeMode = (GridImageSizeMode)0;
            gridRangeStyle63.Range = GridRangeInfo.Cells(12, 12, 12, 13);
            gridRangeStyle63.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle63.StyleInfo.Borders.Bottom = new GridBorder((GridBorderStyle)1);
            gridRangeStyle63.StyleInfo.ImageList = null;
            gridRangeStyle64.Range = GridRangeInfo.Cell(12, 14);
            gridRangeStyle64.StyleInfo.BaseStyle = "ReadOnly";
            gridRangeStyle64.StyleInfo.Borders.Bottom = new GridBorder((GridBorderStyle)7, Color.Black);
            gridRangeStyle64.StyleInfo.ImageList = null;
            gridRangeStyle64.StyleInfo.Text = "$kV";
            gridRangeStyle65.Range = GridRangeInfo.Cell(13, 1);
            gridRangeStyle65.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle65.StyleInfo.Text = "$Ohmic Reactance";
            gridRangeStyle66.Range = GridRangeInfo.Cell(13, 5);
            gridRangeStyle66.StyleInfo.CellType = "ComboBox";
            gridRangeStyle67.Range = GridRangeInfo.Cell(13, 8);
            gridRangeStyle67.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle67.StyleInfo.Text = "$Core";
            gridRangeStyle68.Range = GridRangeInfo.Cell(13, 11);
            gridRangeStyle68.StyleInfo.CellType = "ComboBox";
            gridRangeStyle69.Range = GridRangeInfo.Cell(14, 1);
            gridRangeStyle69.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle69.StyleInfo.Text = "$Manufacturer";
            gridRangeStyle70.Range = GridRangeInfo.Cell(14, 3);
            gridRangeStyle70.StyleInfo.CellType = "ComboBox";
            gridRangeStyle71.Range = GridRangeInfo.Cell(14, 8);
            gridRangeStyle71.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle72.Range = GridRangeInfo.Cells(14, 10, 14, 14);
            gridRangeStyle72.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle73.Range = GridRangeInfo.Row(15);
            gridRangeStyle73.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle74.Range = GridRangeInfo.Cell(REXPERTSYSTEM_HDR, 1);
            gridRangeStyle74.StyleInfo.BaseStyle = "ColumnHeader2";
            gridRangeStyle74.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle74.StyleInfo.Text = "$Required By Expert System";
            gridRangeStyle75.Range = GridRangeInfo.Cells(REXPERTSYSTEM_HDR, 2, REXPERTSYSTEM_HDR, 5);
            gridRangeStyle75.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
            gridRangeStyle76.Range = GridRangeInfo.Cell(17, 1);
            gridRangeStyle76.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle76.StyleInfo.Text = "$Year of Mfr.";
            gridRangeStyle77.Range = GridRangeInfo.Cell(17, 7);
            gridRangeStyle77.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle77.StyleInfo.CellType = "Static";
            gridRangeStyle77.StyleInfo.Text = "$Tank Type";
            gridRangeStyle78.Range = GridRangeInfo.Cells(17, 8, 18, 8);
            gridRangeStyle78.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle78.StyleInfo.CellType = "Static";
            gridRangeStyle78.StyleInfo.Text = "";
            gridRangeStyle79.Range = GridRangeInfo.Cell(17, 10);
            gridRangeStyle79.StyleInfo.CellType = "ComboBox";
            gridRangeStyle80.Range = GridRangeInfo.Cells(17, 11, 18, 11);
            gridRangeStyle80.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle80.StyleInfo.CellType = "TextBox";
            gridRangeStyle81.Range = GridRangeInfo.Cell(18, 1);
            gridRangeStyle81.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle81.StyleInfo.Text = "$MVA/KVA";
            gridRangeStyle82.Range = GridRangeInfo.Cell(18, 3);
            gridRangeStyle82.StyleInfo.CellType = "TextBox";
            gridRangeStyle83.Range = GridRangeInfo.Cell(18, 6);
            gridRangeStyle83.StyleInfo.CellType = "ComboBox";
            gridRangeStyle84.Range = GridRangeInfo.Cell(18, 7);
            gridRangeStyle84.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle84.StyleInfo.CellType = "Static";
            gridRangeStyle84.StyleInfo.Text = "$Coolant";
            gridRangeStyle85.Range = GridRangeInfo.Cell(18, 10);
            gridRangeStyle85.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle85.StyleInfo.CellType = "ComboBox";
            gridRangeStyle85.StyleInfo.Text = "";
            gridRangeStyle86.Range = GridRangeInfo.Cell(18, 12);
            gridRangeStyle86.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle87.Range = GridRangeInfo.Cell(18, 14);
            gridRangeStyle87.StyleInfo.BaseStyle = "Standard";
            gridRangeStyle88.Range = GridRangeInfo.Cell(19, 1);
            gridRangeStyle88.StyleInfo.BaseStyle = "RowHeader3";
            gridRangeStyle88.StyleInfo.Text = "$ kV";
            gridRangeStyle89.Range = GridRangeInfo.Cells(19, 2, 19, 3);
            gridRangeStyle89.StyleInfo.Text = "";
            gridRangeStyle90.Range = GridRangeInfo.Cells(19, 4, 19, 6);
            gridRangeStyle90.StyleInfo.BaseStyle = "Invisible";
            gridRangeStyle90.StyleInfo.Text = "";
            gridRangeStyle91.Range = GridRangeInfo.Cells(19, 7, 19, 14);
            gridRangeStyle91.StyleInfo.BaseStyle = "Invisible";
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
                gridRangeStyle76,
                gridRangeStyle77,
                gridRangeStyle78,
                gridRangeStyle79,
                gridRangeStyle80,
                gridRangeStyle81,
                gridRangeStyle82,
                gridRangeStyle83,
                gridRangeStyle84,
                gridRangeStyle85,
                gridRangeStyle86,
                gridRangeStyle87,
                gridRangeStyle88,
                gridRangeStyle89,
                gridRangeStyle90,
                gridRangeStyle91});
            this.grid1.ResizeColsBehavior = (GridResizeCellsBehavior)70;
            this.grid1.RightToLeft = RightToLeft.No;
            this.grid1.RowCount = 19;
            this.grid1.RowHeightEntries.AddRange(new GridRowHeight[] {
                new GridRowHeight(0, 21),
                new GridRowHeight(3, 27),
                new GridRowHeight(4, 27),
                new GridRowHeight(5, 5),
                new GridRowHeight(8, 24),
                new GridRowHeight(15, 5)});
            this.grid1.SerializeCellsBehavior = (GridSerializeCellsBehavior)2;
            this.grid1.Size = new Size(838, 443);
            this.grid1.SizingParent = this;
            this.grid1.SmartSizeBox = false;
            this.grid1.TabIndex = 0;
            this.grid1.ThemesEnabled = true;
            this.grid1.UseRightToLeftCompatibleTextBox = true;
            this.grid1.VerticalThumbTrack = true;
            this.grid1.VMargin = 10;
            this.grid1.VScrollBehavior = GridScrollbarMode.Disabled;
            this.grid1.VScrollPixel = true;
            this.grid1.WatermarkString = null;
            this.grid1.WrapByColumns = false;
            // 
            // ReactorNameplatePanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.Controls.Add(this.grid1);
            this.Name = "ReactorNameplatePanel";
            this.Size = new Size(1034, 595);
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
