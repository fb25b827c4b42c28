/*
 * Edits a dry-type transformer nameplate in a single grid laid out by the designer file,
 * addressing each cell through the row and column constant pairs below. OnLoad styles and
 * localizes the grid, and ResyncToModel reloads m_oModel, rebuilds the list of configurations to
 * hide, and then rebinds the cells to nameplate and session properties. Edits come back through
 * CellChanged, which switches on the bound property name, validates the value or puts the cell
 * back, and triggers test recalculation before NotifyModelChanged. Clicks on the two winding cells
 * open WindingConfigWizard, which writes straight into the HV or LV WindingDetails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Obsaro.ObsaroTestAssistant.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.Test.TTRHelpers;
using Obsaro.ObsaroTestAssistant.util;
using Obsaro.SFRA6DataModel;
using Obsaro.UI.Grid;
using Core = BelreLio;

namespace Obsaro.ObsaroTestAssistant.UI
{
	public partial class DryTypeNameplatePanel : NameplateLeafPanelBase, ICellChangeListener
	{
		#region Public Types
		public enum ENameplateCfg : int
		{
			OnePhase = 0
		}
		#endregion

		#region Constants
		/// <summary>
		/// Every grid position below is a row and column pair as the designer file lays it out;
		/// changing one means changing that layout to match. Row 1 and row 18 are hidden by
		/// InitializeGrid.
		/// </summary>
		protected const int RBANNER = 1, CBANNER = 1;
		protected const int RTRANSFRMRINFO_HDR = 6, CTRANSFRMRINFO_HDR = 1;
		protected const int RCOMPANYINFO_HDR = 2, CCOMPANYINFO_HDR = 1;

		/// <summary>
		/// Labels in column 1 sit in covered ranges that span columns 1 and 2, and most values in
		/// column 3 span columns 3 to 6.
		/// </summary>
		protected const int RSERNUM_LABEL = 7, CSERNUM_LABEL = 1;
		protected const int RSERNUM_VALUE = 7, CSERNUM_VALUE = 3;
		protected const int RCOMPANY_LABEL = 3, CCOMPANY_LABEL = 1;
		protected const int RCOMPANY_VALUE = 3, CCOMPANY_VALUE = 3;

		protected const int RPHASES_LABEL = 8, CPHASES_LABEL = 1;
		protected const int RPHASES_VALUE = 8, CPHASES_VALUE = 3;
		protected const int RDIVISION_LABEL = 4, CDIVISION_LABEL = 1;
		protected const int RDIVISION_VALUE = 4, CDIVISION_VALUE = 3;

		protected const int RCONFIG_LABEL = 9, CCONFIG_LABEL = 1;
		protected const int RCONFIG_VALUE = 9, CCONFIG_VALUE = 3;
		protected const int RLOCATION_LABEL = 3, CLOCATION_LABEL = 7;
		protected const int RLOCATION_VALUE = 3, CLOCATION_VALUE = 11;

		protected const int RSPECIALID_LABEL = 4, CSPECIALID_LABEL = 7;
		protected const int RSPECIALID_VALUE = 4, CSPECIALID_VALUE = 11;

		protected const int RMFG_LABEL = 10, CMFG_LABEL = 1;
		protected const int RMFG_VALUE = 10, CMFG_VALUE = 3;

		protected const int RMFGLOC_LABEL = 11, CMFGLOC_LABEL = 1;
		protected const int RMFGLOC_VALUE = 11, CMFGLOC_VALUE = 3;

		protected const int RCCT_LABEL = 12, CCCT_LABEL = 1;
		protected const int RCCT_VALUE = 12, CCCT_VALUE = 3;

		protected const int RWEIGHT_LABEL = 13, CWEIGHT_LABEL = 1;
		protected const int RWEIGHT_VALUE = 13, CWEIGHT_VALUE = 3;
		/// <summary>
		/// The weight value's covered range ends at column 5, so the units drop-down takes column 6
		/// on the same row.
		/// </summary>
		protected const int RWEIGHTUNITS_VALUE = 13, CWEIGHTUNITS_VALUE = 6;

		protected const int RBIL_LABEL = 14, CBIL_LABEL = 1;
		protected const int RBIL_VALUE = 14, CBIL_VALUE = 3;
		/// <summary>
		/// Column 6 of row 14 holds only the localized kV text set in InitializeGridLiterals.
		/// </summary>
		protected const int RBIL_UNITS = 14, CBIL_UNITS = 6;

		protected const int REXPERTSYSTEM_HDR = 18, CEXPERTSYSTEM_HDR = 1;

		protected const int RMFGYEAR_LABEL = 19, CMFGYEAR_LABEL = 1;
		protected const int RMFGYEAR_VALUE = 19, CMFGYEAR_VALUE = 2;
		protected const int RCLASS_LABEL = 19, CCLASS_LABEL = 7;
		protected const int RCLASS_VALUE = 19, CCLASS_VALUE = 11;

		protected const int RMVAKVA_LABEL = 20, CMVAKVA_LABEL = 1;
		/// <summary>
		/// The four rating values sit side by side in columns 2 to 5 of row 20, with their shared
		/// units in column 6.
		/// </summary>
		protected const int RMVAKVA0_VALUE = 20, CMVAKVA0_VALUE = 2;
		protected const int RMVAKVA1_VALUE = 20, CMVAKVA1_VALUE = 3;
		protected const int RMVAKVA2_VALUE = 20, CMVAKVA2_VALUE = 4;
		protected const int RMVAKVA3_VALUE = 20, CMVAKVA3_VALUE = 5;
		protected const int RMVAKVAUNITS_VALUE = 20, CMVAKVAUNITS_VALUE = 6;

		protected const int RTANKTYPE_LABEL = 20, CTANKTYPE_LABEL = 7;
		protected const int RTANKTYPE_VALUE = 20, CTANKTYPE_VALUE = 11;

		protected const int RRATEDKV_LABEL = 21, CRATEDKV_LABEL = 1;
		/// <summary>
		/// The two labels in columns 2 and 4 come before the HV value in column 3 and the LV value
		/// in column 5.
		/// </summary>
		protected const int RRATEDKV0_LABEL = 21, CRATEDKV0_LABEL = 2;
		protected const int RRATEDKV1_LABEL = 21, CRATEDKV1_LABEL = 4;

		protected const int RRATEDKV0_VALUE = 21, CRATEDKV0_VALUE = 3;
		protected const int RRATEDKV1_VALUE = 21, CRATEDKV1_VALUE = 5;

		protected const int RINSMATERIAL_LABEL = 21, CINSMATERIAL_LABEL = 7;
		protected const int RINSMATERIAL_VALUE = 21, CINSMATERIAL_VALUE = 11;

		protected const int RWINDINGINS_LABEL = 22, CWINDINGINS_LABEL = 7;
		protected const int RWINDINGINS_VALUE = 22, CWINDINGINS_VALUE = 11;

		protected const int RWINDINGS_LABEL = 22, CWINDINGS_LABEL = 1;
		/// <summary>
		/// The HV and LV winding-line drop-downs share row 22 with the Windings label in column 1.
		/// </summary>
		protected const int RHVWINDING_VALUE = 22, CHVWINDING_VALUE = 2;
		protected const int RLVWINDING_VALUE = 22, CLVWINDING_VALUE = 4;

		protected const int RPCTIMPEDANCE_LABEL = 23, CPTCIMPEDANCE_LABEL = 1;
		protected const int RPCTIMPEDANCE_VALUE = 23, CPTCIMPEDANCE_VALUE = 2;

		/// <summary>
		/// Both cells share row 16, so grid1_CellClick tells HV from LV by column alone.
		/// </summary>
		protected const int RCONFIGHV_BTN = 16, CCONFIGHV_BTN = 8;
		protected const int RCONFIGLV_BTN = 16, CCONFIGLV_BTN = 12;

		protected const int RWINDINGBNR = 7, CWINDINGBNR = 8;

		protected const int RHVTITLE = 8, CHVTITLE = 8;
		protected const int RLVTITLE = 8, CLVTITLE = 12;
		protected const int RHV_VECTORNAME = 9, CHV_VECTORNAME = 8, CHV_VECTORNAME_END = 9;
		protected const int RLV_VECTORNAME = 9, CLV_VECTORNAME = 12, CLV_VECTORNAME_END = 13;
		/// <summary>
		/// Each image cell is the top-left corner of a covered range over rows 10 to 15 (columns 8
		/// to 10 for HV, 12 to 14 for LV); RLASTIMAGE is that bottom row.
		/// </summary>
		protected const int RHVIMAGE = 10, CHVIMAGE = 8;
		protected const int RLVIMAGE = 10, CLVIMAGE = 12;
		protected const int RLASTIMAGE = 15;
		#endregion

		#region Private Data
		/// <summary>
		/// The configurations the drop-down may offer besides Undefined, and besides SINGLE when
		/// the unit is not three-phase.
		/// </summary>
		List<EConfiguration> cTwoWindingConfigs = 
			new List<EConfiguration> ( new [] { EConfiguration.Delta, EConfiguration.Wye, 
																			EConfiguration.WyeNeutral, EConfiguration.ZIG_ZAG,
																			EConfiguration.Tee, EConfiguration.Wind1Wind3,
																			EConfiguration.Wind1Wind3WyeNeutral,
																			EConfiguration.WyeGround, EConfiguration.DeltaGround } );
		#endregion

        #region Private Data
        /// <summary>
        /// Holds boxed EConfiguration values that ResyncGridToModel passes to the configuration
        /// drop-down binding. InitializeRemovedEnums rebuilds it on every resync, and
        /// ArrayList.Remove matches boxed enums by value.
        /// </summary>
        ArrayList m_cRemoveEnums = new ArrayList();
        #endregion

        #region Construction/Initialization
        public DryTypeNameplatePanel()
		{
			// grid1 is created inside InitializeComponent, so the handler can only be attached
			// after it.
			InitializeComponent();

			grid1.CellClick += grid1_CellClick;
			this.Dock = DockStyle.Fill;
		}

		protected override void OnLoad ( EventArgs e )
		{
			// Styles must be applied before the localized texts and banner expansion. base.OnLoad
			// runs last, so Load handlers see a prepared grid.
			InitializeGrid();
			InitializeGridLiterals();
			ExpandTableBanners ( new StyledGrid[] {grid1} );
			BuildManufacturersList();

			base.OnLoad ( e );
		}

		protected override void OnLayout ( LayoutEventArgs e )
		{
			base.OnLayout ( e );
			// The base layout runs first so the grid is sized against the panel's final bounds.
			DoNewLayoutSingleSimpleGrid ( grid1 );
		}
		#endregion

		#region Protected Methods
		void grid1_CellClick ( object sender, Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e )
		{
			// RCONFIGHV_BTN and RCONFIGLV_BTN are both 16, so any click outside row 16 leaves at
			// once.
			if ( ( e.RowIndex != RCONFIGHV_BTN ) && ( e.RowIndex != RCONFIGLV_BTN ) )
			{
				return;
			}

			// The hidden neighbours in row 16 (columns 9 to 11 and 13 to 14) use the Invisible
			// base style, so clicks on them do nothing.
			if ( grid1[e.RowIndex, e.ColIndex].BaseStyle == "Invisible" )
			{
				return;
			}

			// oHVWinding is passed to the wizard in both cases, because an LV setup is checked
			// against the HV one.
			TransformerNameplate oNameplate = (TransformerNameplate)m_oModel.Nameplate;
			WindingDetails oHVWinding = oNameplate.HVWindingDetails;
			WindingDetails oWindingDetails = null;

			if ( ( e.RowIndex == RCONFIGHV_BTN ) && ( e.ColIndex == CCONFIGHV_BTN ) )
			{
				oWindingDetails = oNameplate.HVWindingDetails;
			}
			else if ( ( e.RowIndex == RCONFIGLV_BTN ) && ( e.ColIndex == CCONFIGLV_BTN ) )
			{
				oWindingDetails = oNameplate.LVWindingDetails;
			}
			else
			{
				return;
			}

			// The wizard needs a winding type that the configuration selection has already set;
			// otherwise an error box is shown and nothing changes.
			if ( ( oWindingDetails == null ) || ( oWindingDetails.WindingType == EWindingType.Undefined ) )
			{
				MessageBox.Show ( SR.App_Nameplate_SelectPhasesAndConfigurationFirst, CysaRo.LocalizedStrings.SR.Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error );

				return;
			}
			else if ( oWindingDetails.Winding != EWinding.High )
			{
				// An LV winding can only be configured once the HV subtype and terminal rotation
				// are both defined.
				if ( ( oHVWinding.WindingSubType == EWindingSubType.Undefined ) ||
					  ( oHVWinding.TerminalRotation == ETerminalRotation.Undefined ) )
				{
					MessageBox.Show ( SR.App_Nameplate_HVMustBeConfiguredFirst, CysaRo.LocalizedStrings.SR.Error,
						MessageBoxButtons.OK, MessageBoxIcon.Error );

					return;
				}
			}

			// The using block disposes the dialog. On Cancel the winding details are left exactly
			// as they were.
			using ( WindingConfigWizard dlg = new WindingConfigWizard ( oWindingDetails, oHVWinding ) )
			{
				dlg.StartPosition = FormStartPosition.CenterParent;

				if ( DialogResult.OK == dlg.ShowDialog() )
				{
					// The four wizard results are copied before IECVectorGroup is called, so that
					// call sees the new type, subtype, vector and rotation.
					oWindingDetails.WindingType = dlg.WindingType;
					oWindingDetails.WindingSubType = dlg.SelectedWindingSubType;
					oWindingDetails.IECVector = dlg.SelectedVector;
					oWindingDetails.TerminalRotation = dlg.SelectedTerminalRotation;
					oWindingDetails.IECVectorGroup();

					// A new HV setup can make the present LV setup incompatible. The LV subtype is
					// then reset to Undefined with its vector and rotation, so LV has to be configured
					// again; the LV winding type is kept.
					if ( oWindingDetails.Winding == EWinding.High )
					{
						LVTTRHelper h = new LVTTRHelper ( oWindingDetails, oNameplate.LVWindingDetails );

						if ( h.IsLowWindingCompatible() == false )
						{
							oNameplate.LVWindingDetails.WindingSubType = EWindingSubType.Undefined;
							oNameplate.LVWindingDetails.IECVector = EIECVector.Undefined;
							oNameplate.LVWindingDetails.TerminalRotation = ETerminalRotation.Undefined;
						}
					}

					// Turns-ratio tests depend on the winding setup, so they are rebuilt before
					// observers are told to refresh.
					TransformerNameplatePanel_2X3XAT.RecalculateTurnsRatioTests ( m_oModel );
					NotifyModelChanged ( true );
				}
			}
		}
		#endregion

		#region ResyncToModel
		protected override void ResyncToModel ()
		{
			// m_oModel must be set first because InitializeRemovedEnums reads its nameplate's
			// phase count.
			m_oModel = DtaDispatcher.Model;

			// The hidden-configuration list is rebuilt before the grid is rebound, so the
			// drop-down reflects the current phase count.
			InitializeRemovedEnums();
			InitalizeApparatusSpecificFields();
			ResyncSingleGridToModel ( grid1, true );
		}

		protected override void ResyncGridToModel ( BoundGrid oGrid, bool bPreserveColumnWidths )
		{
			// Each binding below names a property on the nameplate or the session. CellChanged
			// switches on those same names when the user edits a cell.
			DryTypeNameplate oNameplate = (DryTypeNameplate)m_oModel.Nameplate;
			DtaSession oSession = m_oModel.CurrentDtaSession;

			grid1.SetTextBinding ( RSERNUM_VALUE, CSERNUM_VALUE, this, null, oNameplate, "SerialNumber" );
			grid1.SetEnumBinding ( RPHASES_VALUE, CPHASES_VALUE, this, null, oNameplate, "Phases", Dta7DataModelLib.Localizer, typeof ( ENumPhases ) );
			grid1.SetEnumBinding ( RCONFIG_VALUE, CCONFIG_VALUE, this, null, oNameplate, "Configuration", Dta7DataModelLib.Localizer, typeof ( EConfiguration ), null, m_cRemoveEnums );

			TransformerNameplate oTxNameplate = oNameplate;
			DryTypeNameplate oDryTypeNameplate = oNameplate;

			ENumPhases ePhases = oTxNameplate.Phases;

			// While the phase count is Undefined the configuration drop-down stays disabled, so
			// the phases have to be chosen first.
			if ( ePhases == ENumPhases.Undefined )
			{
				grid1.SetCellDisabled ( RCONFIG_VALUE, CCONFIG_VALUE, true );
			}
			else
			{
				grid1.SetCellDisabled ( RCONFIG_VALUE, CCONFIG_VALUE, false );
			}

			// The manufacturer choices come from m_cManufacturers, which OnLoad fills through
			// BuildManufacturersList before any resync can bind it.
			grid1.SetChoiceListBinding ( RMFG_VALUE, CMFG_VALUE, this, null, oNameplate, "MfrForDisplay", m_cManufacturers );
			grid1.SetTextBinding ( RMFGLOC_VALUE, CMFGLOC_VALUE, this, null, oNameplate, "MfgLocation" );
			// CCT designation is stored on the current DtaSession rather than the nameplate.
			grid1.SetTextBinding ( RCCT_VALUE, CCCT_VALUE, this, null, oSession, "CCTDesignation" );
			grid1.SetDecimalBinding ( RWEIGHT_VALUE, CWEIGHT_VALUE, this, null, oNameplate, "Weight", "0.0" );
			grid1.SetEnumBinding ( RWEIGHTUNITS_VALUE, CWEIGHTUNITS_VALUE, this, null, oNameplate, "WeightUnits", Dta7DataModelLib.Localizer, typeof ( EWeightUnits ) );
			grid1.SetDecimalBinding ( RBIL_VALUE, CBIL_VALUE, this, null, oNameplate, "BIL", "0.0" );

			grid1.SetDecimalBinding ( RRATEDKV0_VALUE, CRATEDKV0_VALUE, this, null, oNameplate, "KV0", "0.00" );
			grid1.SetDecimalBinding ( RRATEDKV1_VALUE, CRATEDKV1_VALUE, this, null, oNameplate, "KV1", "0.00" );

			grid1.SetIntegerBinding ( RMFGYEAR_VALUE, CMFGYEAR_VALUE, this, null, oNameplate, "YearOfMfg", "0" );

			// Year of manufacture accepts 1900 through 2050.
			grid1.SetMinMaxValidation ( RMFGYEAR_VALUE, CMFGYEAR_VALUE, SR.App_Nameplate_YearofMfr, String.Empty, 1900, 2050 );

			grid1.SetEnumBinding ( RCLASS_VALUE, CCLASS_VALUE, this, null, oDryTypeNameplate, "DryTypeClassName", Dta7DataModelLib.Localizer, typeof ( EDryTypeClasses ) );

			grid1.SetDecimalBinding ( RMVAKVA0_VALUE, CMVAKVA0_VALUE, this, null, oDryTypeNameplate, "Va0", "0.0" );
			grid1.SetDecimalBinding ( RMVAKVA1_VALUE, CMVAKVA1_VALUE, this, null, oDryTypeNameplate, "Va1", "0.0" );
			grid1.SetDecimalBinding ( RMVAKVA2_VALUE, CMVAKVA2_VALUE, this, null, oDryTypeNameplate, "Va2", "0.0" );
			grid1.SetDecimalBinding ( RMVAKVA3_VALUE, CMVAKVA3_VALUE, this, null, oDryTypeNameplate, "Va3", "0.0" );

			grid1.SetEnumBinding ( RMVAKVAUNITS_VALUE, CMVAKVAUNITS_VALUE, this, null, oDryTypeNameplate, "VaUnits", Dta7DataModelLib.Localizer, typeof ( EVAUnits ) );

			grid1.SetDecimalBinding ( RPCTIMPEDANCE_VALUE, CPTCIMPEDANCE_VALUE, this, null, oDryTypeNameplate, "PctImpedance", "0.00" );

			grid1.SetEnumBinding ( RTANKTYPE_VALUE, CTANKTYPE_VALUE, this, null, oDryTypeNameplate, "DryTypeTankType", Dta7DataModelLib.Localizer, typeof ( EDryTypeTankType ) );

			grid1.SetEnumBinding ( RINSMATERIAL_VALUE, CINSMATERIAL_VALUE, this, null, oDryTypeNameplate, "DryTypeInsulationMaterial", Dta7DataModelLib.Localizer, typeof ( EDryTypeInsulationMaterial ) );
			grid1.SetEnumBinding ( RWINDINGINS_VALUE, CWINDINGINS_VALUE, this, null, oDryTypeNameplate, "DryTypeWindingInsulation", Dta7DataModelLib.Localizer, typeof ( EDryTypeWindingInsulation ) );

			// The empty object array leaves every EWindingLine value available in both winding
			// drop-downs.
			grid1.SetEnumBinding ( RLVWINDING_VALUE, CLVWINDING_VALUE, this, null, oDryTypeNameplate, "LVWindingLine", Dta7DataModelLib.Localizer, typeof ( EWindingLine ), null, new object[] {} );
			grid1.SetEnumBinding ( RHVWINDING_VALUE, CHVWINDING_VALUE, this, null, oDryTypeNameplate, "HVWindingLine", Dta7DataModelLib.Localizer, typeof ( EWindingLine ), null, new object[] {} );

			// Company, division and location also bind to the session. Their edits reach
			// CellChanged as Company, Division and Location.
			SetupCompanySelector ( grid1, RCOMPANY_VALUE, CCOMPANY_VALUE, this, null, oSession );
			SetupDivisionSelector ( grid1, RDIVISION_VALUE, CDIVISION_VALUE, this, null, oSession );
			SetupLocationSelector ( grid1, RLOCATION_VALUE, CLOCATION_VALUE, this, null, oSession );

			grid1.SetTextBinding ( RSPECIALID_VALUE, CSPECIALID_VALUE, this, null, oNameplate, "SpecialId" );

			// A zero minimum stops negative weight, BIL, rated kV and MVA/kVA values.
			grid1.SetMinValidation ( RWEIGHT_VALUE, CWEIGHT_VALUE, SR.App_Nameplate_Weight, "", 0 );
			grid1.SetMinValidation ( RBIL_VALUE, CBIL_VALUE, SR.App_Nameplate_BIL, "", 0 );

			grid1.SetMinValidation ( RRATEDKV0_VALUE, CRATEDKV0_VALUE, SR.App_Nameplate_RatingHV, "", 0 );
			grid1.SetMinValidation ( RRATEDKV1_VALUE, CRATEDKV1_VALUE, SR.App_Nameplate_RatingLV, "", 0 );
			grid1.SetMinValidation ( RMFGYEAR_VALUE, CMFGYEAR_VALUE, SR.App_Nameplate_YearofMfr, "", 1900 );

			grid1.SetMinValidation ( RMVAKVA0_VALUE, CMVAKVA0_VALUE, SR.App_Nameplate_MVA_KVA, "", 0 );
			grid1.SetMinValidation ( RMVAKVA1_VALUE, CMVAKVA1_VALUE, SR.App_Nameplate_MVA_KVA, "", 0 );
			grid1.SetMinValidation ( RMVAKVA2_VALUE, CMVAKVA2_VALUE, SR.App_Nameplate_MVA_KVA, "", 0 );
			grid1.SetMinValidation ( RMVAKVA3_VALUE, CMVAKVA3_VALUE, SR.App_Nameplate_MVA_KVA, "", 0 );

			// Each image is written to the top-left cell of its covered range. The Tag carries the
			// winding's QA_Info text alongside the picture.
			WindingConfigImage h = new WindingConfigImage ( oTxNameplate.HVWindingDetails );

			grid1.SetCellValue ( RHVIMAGE, CHVIMAGE, h.GetImage() );
			grid1.SetCellValue ( RHV_VECTORNAME, CHV_VECTORNAME, oTxNameplate.HVWindingDetails.WindingLabel ( oTxNameplate.HVWindingDetails.IECVector ) );
			grid1[RHVIMAGE, CHVIMAGE].Tag = oTxNameplate.HVWindingDetails.QA_Info();

			// The helper variable is reused for LV. Because the HV and LV image rows are both 10,
			// RHVIMAGE also addresses the LV image row.
			h = new WindingConfigImage ( oTxNameplate.LVWindingDetails );
			grid1.SetCellValue ( RHVIMAGE, CLVIMAGE, h.GetImage() );
			grid1.SetCellValue ( RHV_VECTORNAME, CLV_VECTORNAME, oTxNameplate.LVWindingDetails.WindingLabel ( oTxNameplate.HVWindingDetails.IECVector ) );
			grid1[RHVIMAGE, CLVIMAGE].Tag = oTxNameplate.LVWindingDetails.QA_Info();
		}
		#endregion

		#region ICellChangeListener Members
		public void CellChanged ( BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue )
		{
			// There are three flags: bConflictsCleared triggers RecalculateOverallTests,
			// bConflictsChecked triggers RecalculateTurnsRatioTests, and either one forces a
			// refresh. Any path that returns early skips all of these and NotifyModelChanged.
			bool bRefreshAfterUpdate = false;
			TransformerNameplate oNameplate = (TransformerNameplate)m_oModel.Nameplate;

			bool bClearToProceed = true;
			bool bConflictsCleared = false;
			bool bConflictsChecked = false;

			switch ( sDataMember )
			{
				case "VaUnits":
					// The stored VaUnits is checked against all four ratings. On a conflict the
					// units cell is put back to oOldValue.
					if ( VAUnitConflict ( oNameplate.VaUnits, oNameplate.Va0, oNameplate.Va1, oNameplate.Va2, oNameplate.Va3 ) == true )
					{
						grid1.RefreshBinding ( ixRow, ixColumn, oOldValue );
						return;
					}
					else
					{
						bConflictsCleared = true;
					}
					break;
				case "KV0":
				case "KV1":
				case "KV2":
					// A cleared cell arrives as DBNull. The cell is refreshed with "*" instead of
					// the old value, and no limit checks run.
					if ( oNewValue == System.DBNull.Value )
					{
						oOldValue = "*";
						bClearToProceed = false;
					}
					else if ( ValidateKVWithinLimits ( EField.RatedkV, (double)oNewValue, oNameplate.VaUnits ) == false )
					{
						bClearToProceed = false;
					}
					else if ( ValidateKVVoltages ( m_oModel.Nameplate ) == false )
					{
						bClearToProceed = false;
					}

					if ( bClearToProceed == false )
					{
						grid1.RefreshBinding ( ixRow, ixColumn, oOldValue );
						return;
					}
					else
					{
						// A rated kV change affects both the overall tests and the turns-ratio
						// tests, so both flags are set.
						bConflictsChecked = true;
						bConflictsCleared = true;
					}
					break;
				case "Va0":
				case "Va1":
				case "Va2":
				case "Va3":
					// A rating follows the kV rules for blanks and limits. It is not cross-checked
					// against other voltages, and it triggers only the overall recalculation.
					if ( oNewValue == System.DBNull.Value )
					{
						oOldValue = "*";
						bClearToProceed = false;
					}
					else if ( ValidateKVWithinLimits ( EField.MVA_KVA, (double)oNewValue, oNameplate.VaUnits ) == false )
					{
						bClearToProceed = false;
					}

					if ( bClearToProceed == false )
					{
						grid1.RefreshBinding ( ixRow, ixColumn, oOldValue );
						return;
					}
					else
					{
						bConflictsCleared = true;
					}
					break;
				case "Company":
					// TestForAddListEntry works on the shared company list. None of these three
					// cases sets a flag, so NotifyModelChanged is called with false.
					TestForAddListEntry ( ixRow, ixColumn, s_cCompanies, (string)oNewValue );
					break;
				case "Division":
					TestForAddListEntry ( ixRow, ixColumn, s_cDivisions, (string)oNewValue );
					break;
				case "Location":
					TestForAddListEntry ( ixRow, ixColumn, s_cLocations, (string)oNewValue );
					break;
				case "Configuration":
					// Standard SFRA tests are counted across all sessions. If there are none, res
					// stays Yes and the new configuration is applied without asking.
					int iStandardTests = m_oModel.GetSFRAStandardTestCountOverAllSessions();
					DialogResult res = DialogResult.Yes;

					if ( iStandardTests > 0 )
					{
						// These FlexibleMessageBox settings are static, so they remain in force
						// for later message boxes too.
						FlexibleMessageBox.BACKCOLOR = System.Drawing.Color.AliceBlue;
						FlexibleMessageBox.FONT = new System.Drawing.Font ( "Tahoma", 10.0F, System.Drawing.FontStyle.Bold );
						FlexibleMessageBox.FONTCOLOR = System.Drawing.Color.DarkBlue;
						FlexibleMessageBox.MAX_WIDTH_FACTOR = 0.75;

						// Both casts expect boxed EConfiguration values. The localized old name
						// labels the moved tests, and the new name appears in the prompt.
						string sCurrentConfiguration = Dta7DataModelLib.Localizer.EnumString ( typeof ( EConfiguration ), (EConfiguration)oOldValue );
						string sNewConfiguration = Dta7DataModelLib.Localizer.EnumString ( typeof ( EConfiguration ), (EConfiguration)oNewValue );
						string sMsg = string.Format ( "{0}\n\n{1}\n\n{2}", SR.SFRA_ExistStandardTestsFound ( sCurrentConfiguration ), SR.SFRA_StdTestResultsWillBeMoveToCustom ( sNewConfiguration ), SR.SFRA_ChangeConfigurationConfirmation );

						res = FlexibleMessageBox.Show ( this, sMsg, SR.SFRA_ConfirmConfigChange, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation );

						// Standard tests are moved to custom ones before the new winding
						// configuration is applied.
						if ( res == DialogResult.Yes )
						{
							( (SFRADataModel)m_oModel ).MoveStandardTestsToCustomTests ( sCurrentConfiguration );
						}
					}

					// Only a refresh is requested here; neither recalculation flag is set.
					if ( res == DialogResult.Yes )
					{
						EConfiguration eConfig = (EConfiguration)oNewValue;
						oNameplate.SetWindingConfiguration ( m_oModel.ApparatusType, eConfig );
						bRefreshAfterUpdate = true;
					}
					else
					{
						grid1.RefreshBinding ( ixRow, ixColumn, oOldValue );
					}
					break;
				case "SerialNumber":
					// Both values are typed object, so == compares references. Only when they are
					// different instances are the bushing nameplates initialized again.
					if ( oNewValue == oOldValue )
						break;

					m_oModel.Nameplate.InitializeBushingNameplates ( m_oModel, false );
					break;
				// A phase change resets the configuration. One phase forces SINGLE. Three
				// phases or Undefined leave it Undefined, so the user must pick a configuration again.
				case "Phases":
					// ConfirmPhaseChange gets the old phase count. Declining puts the cell back
					// and skips every recalculation.
					if ( ConfirmPhaseChange ( (ENumPhases)oOldValue ) )
					{
						ENumPhases ePhases = (ENumPhases)oNewValue;
						EConfiguration eConfig = EConfiguration.Undefined;

						switch ( ePhases )
						{
							case ENumPhases.Single:
								eConfig = EConfiguration.SINGLE;
								break;
							case ENumPhases.Three:
							case ENumPhases.Undefined:
								eConfig = EConfiguration.Undefined;
								break;
						}

						// The configuration property is set directly as well as through
						// SetWindingConfiguration. The next resync rebuilds the hidden list for
						// the new phase count.
						oNameplate.Configuration = eConfig;
						oNameplate.SetWindingConfiguration ( m_oModel.ApparatusType, eConfig );

						TransformerNameplatePanel_2X3XAT.ResetTransformerExcitingCircuitDescriptions ( m_oModel );
						bConflictsCleared = true;
						bConflictsChecked = true;
						bRefreshAfterUpdate = true;
					}
					else
					{
						grid1.RefreshBinding ( ixRow, ixColumn, oOldValue );
						return;
					}
					break;
				case "YearOfMfg":
					// Year values that fail ValidYear are put back. A valid year triggers only the
					// overall recalculation.
					if ( ValidYear ( (int)oNewValue ) == false )
					{
						grid1.RefreshBinding ( ixRow, ixColumn, oOldValue );
						return;
					}
					bConflictsCleared = true;
					break;
				case "HVWindingLine":
				case "LVWindingLine":
					// Winding-line changes affect only the turns-ratio tests.
					bConflictsChecked = true;
					bRefreshAfterUpdate = true;

					break;
                case "DryTypeTankType":
                    bConflictsCleared = true;
                    break;

			}

			// Overall tests are recalculated before turns-ratio tests whenever both flags are set,
			// for example after a phase or rated kV change.
			if ( bConflictsCleared == true )
			{
				TransformerNameplatePanel_2X3XAT.RecalculateOverallTests ( m_oModel );
				bRefreshAfterUpdate = true;
			}

			if ( bConflictsChecked == true )
			{
				TransformerNameplatePanel_2X3XAT.RecalculateTurnsRatioTests ( m_oModel );
				bRefreshAfterUpdate = true;
			}

			// This is reached for any property not listed above too, with no refresh requested.
			NotifyModelChanged ( bRefreshAfterUpdate );
		}
		#endregion

		#region Grid Initialization
		/// <summary>
		/// Initialization for the grid.
		/// </summary>
		private void InitializeGrid()
		{
			// BeginUpdate and EndUpdate batch the style changes. EndUpdate(false) ends the batch.
			grid1.BeginUpdate();

			// Hides the header row and column 0, and row 1 with the Nameplate banner.
			grid1.HideRows[0] = grid1.HideCols[0] = true;
			grid1.HideRows[1] = true;
			// Overrides the designer's false setting, which applies in
			// DoNewLayoutSingleSimpleGrid's later layout passes.
			grid1.UseNewLayoutApproach = true;

			grid1.SetBaseStyle ( RPHASES_VALUE, CPHASES_VALUE, EGridBaseStyle.DropDownList );
			grid1.SetBaseStyle ( RCONFIG_VALUE, CCONFIG_VALUE, EGridBaseStyle.DropDownList );
			grid1.SetBaseStyle ( RCLASS_VALUE, CCLASS_VALUE, EGridBaseStyle.DropDownList );
			grid1.SetBaseStyle ( RMFG_VALUE, CMFG_VALUE, EGridBaseStyle.DropDownList );
			grid1.SetBaseStyle ( RMVAKVAUNITS_VALUE, CMVAKVAUNITS_VALUE, EGridBaseStyle.DropDownList );
			grid1.SetBaseStyle ( RTANKTYPE_VALUE, CTANKTYPE_VALUE, EGridBaseStyle.DropDownList );
			grid1.SetBaseStyle ( RINSMATERIAL_VALUE, CINSMATERIAL_VALUE, EGridBaseStyle.DropDownList );
			grid1.SetBaseStyle ( RWINDINGINS_VALUE, CWINDINGINS_VALUE, EGridBaseStyle.DropDownList );

			grid1.SetBaseStyle ( RRATEDKV0_LABEL, CRATEDKV0_LABEL, EGridBaseStyle.Label );
			grid1.SetBaseStyle ( RRATEDKV1_LABEL, CRATEDKV1_LABEL, EGridBaseStyle.Label );

			// Allows up to 40 visible rows in any opened drop-down list.
			grid1.DropDownRowCount = 40;

			// The expert-system header row is hidden. Row 17, an Invisible spacer in the designer,
			// is squeezed to 5 pixels like spacer row 5.
			grid1.HideRows[REXPERTSYSTEM_HDR] = true;
			grid1.SetRowHeight ( 17, 17, 5 );

			grid1.EndUpdate ( false );
		}


		/// <summary>
		/// Localizes the grid.
		/// </summary>
		private void InitializeGridLiterals()
		{
			// Each line replaces a designer placeholder beginning with "$" with its localized
			// string. Cells not listed keep the designer text.
			grid1 [RTRANSFRMRINFO_HDR, CTRANSFRMRINFO_HDR].Text = SR.App_Nameplate_TransformerDetails;
			grid1 [RSERNUM_LABEL, CSERNUM_LABEL].Text = SR.App_Nameplate_SerialNumber;
			grid1 [RPHASES_LABEL, CPHASES_LABEL].Text = SR.App_Nameplate_NumPhases;
			grid1 [RCONFIG_LABEL, CCONFIG_LABEL].Text = SR.App_Nameplate_Configuration;
			// RCLASS_VALUE and RCLASS_LABEL are both row 19, so this addresses the class label at
			// column 7.
			grid1 [RCLASS_VALUE, CCLASS_LABEL].Text = SR.App_Nameplate_Class;
			grid1 [RMFG_LABEL, CMFG_LABEL].Text = SR.App_Nameplate_Manufacturer;
			grid1 [RMFGLOC_LABEL, CMFGLOC_LABEL].Text = SR.App_Nameplate_MfrLocation;
			grid1 [RCCT_LABEL, CCCT_LABEL].Text = SR.App_Nameplate_CCTDesignation;
			grid1 [RWEIGHT_LABEL, CWEIGHT_LABEL].Text = SR.App_Nameplate_Weight;
			grid1 [RBIL_LABEL, CBIL_LABEL].Text = SR.App_Nameplate_BIL;
			// Row 14, column 6 is the units cell next to the BIL value.
			grid1 [RBIL_VALUE, CBIL_UNITS].Text = SR.App_Nameplate_kV;

			grid1 [RRATEDKV_LABEL, CRATEDKV_LABEL].Text = SR.App_Nameplate_Rated_kV;
			grid1 [RRATEDKV0_VALUE, CRATEDKV0_LABEL].Text = SR.App_Nameplate_RatingHV;
			grid1 [RRATEDKV1_VALUE, CRATEDKV1_LABEL].Text = SR.App_Nameplate_RatingLV;

			grid1 [REXPERTSYSTEM_HDR, CEXPERTSYSTEM_HDR].Text = SR.App_Nameplate_RequiredExpertSystem;
			grid1 [RMFGYEAR_LABEL, CMFGYEAR_LABEL].Text = SR.App_Nameplate_YearofMfr;
			grid1 [RMVAKVA_LABEL, CMVAKVA_LABEL].Text = SR.App_Nameplate_MVA_KVA;

			grid1 [RTANKTYPE_LABEL, CTANKTYPE_LABEL].Text = SR.App_Nameplate_TankType;
			grid1 [RINSMATERIAL_VALUE, CINSMATERIAL_LABEL].Text = SR.App_Nameplate_InsulationMaterial;
			grid1 [RWINDINGINS_VALUE, CWINDINGINS_LABEL].Text = SR.App_Nameplate_WindingInsulationSystem;
			grid1 [RWINDINGS_LABEL, CWINDINGS_LABEL].Text = SR.AppLayout_Windings;
			grid1 [RPCTIMPEDANCE_LABEL, CPTCIMPEDANCE_LABEL].Text = SR.AppLReact_Impedance;
			grid1 [RCOMPANYINFO_HDR, CCOMPANYINFO_HDR].Text = SR.App_Nameplate_CompanyInfo;
			grid1 [RCOMPANY_LABEL, CCOMPANY_LABEL].Text = SR.App_Nameplate_Company;
			grid1 [RDIVISION_LABEL, CDIVISION_LABEL].Text = SR.App_Nameplate_Division;
			grid1 [RLOCATION_LABEL, CLOCATION_LABEL].Text = SR.App_Nameplate_Location;
			grid1 [RSPECIALID_LABEL, CSPECIALID_LABEL].Text = SR.App_Nameplate_SpecialID;

			grid1 [RCONFIGHV_BTN, CCONFIGHV_BTN].Text = SR.App_Nameplate_ClickToConfigure;
			grid1 [RCONFIGLV_BTN, CCONFIGLV_BTN].Text = SR.App_Nameplate_ClickToConfigure;

			grid1 [RWINDINGBNR, CWINDINGBNR].Text = SR.AppLayout_WindingsBanner;
			// RWINDINGBNR + 1 is row 8. Column 8 holds the HV title and column 12 (8 + 4) the LV
			// title, the same cells as RHVTITLE and RLVTITLE.
			grid1 [RWINDINGBNR + 1, CWINDINGBNR].Text = SR.AppLayout_HV;
			grid1 [RWINDINGBNR + 1, CWINDINGBNR + 4].Text = SR.AppLayout_LV;
			grid1 [RWINDINGS_LABEL, CWINDINGS_LABEL].Text = SR.AppLayout_Windings;
		}
		#endregion

        #region Initialization stuff
        /// <summary>
        /// Builds the list of configurations hidden from the configuration drop-down. It starts as
        /// every value except Undefined, then the two-winding configurations are taken back out. For
        /// three phases SINGLE is also hidden. Otherwise SINGLE is shown, and SCOTT_TEE
        /// and Tee are hidden. For a three-phase unit this leaves Undefined plus the nine entries of
        /// cTwoWindingConfigs.
        /// </summary>
        void InitializeRemovedEnums()
        {
            // The list is reused across resyncs, so it is cleared before the rebuild.
            m_cRemoveEnums.Clear();

            foreach ( EConfiguration e in Enum.GetValues ( typeof ( EConfiguration ) ) )
            {
                if ( e != EConfiguration.Undefined )
                {
                    // At this point every configuration except Undefined is hidden.
                    m_cRemoveEnums.Add(e);
                }
            }

            foreach ( EConfiguration e in cTwoWindingConfigs )
            {
                // ArrayList.Remove takes out the first matching value and does nothing when the
                // value is absent.
                m_cRemoveEnums.Remove(e);
            }

            TransformerNameplate oNameplate = (TransformerNameplate)m_oModel.Nameplate;

            // Single and Undefined phase counts both take the else branch.
            if ( oNameplate.Phases == ENumPhases.Three )
            {
                m_cRemoveEnums.Add(EConfiguration.SINGLE);
            }
            else
            {
                // SINGLE is not in cTwoWindingConfigs and was added at the start, so it is removed
                // here. For a single-phase unit the drop-down then offers Undefined, SINGLE and
                // the eight two-winding entries other than Tee.
                m_cRemoveEnums.Remove ( EConfiguration.SINGLE );
                // SCOTT_TEE was never taken out, so this adds it a second time. Tee was taken out
                // by the loop and is hidden again here.
                m_cRemoveEnums.Add ( EConfiguration.SCOTT_TEE );
                m_cRemoveEnums.Add ( EConfiguration.Tee );
            }
        }

        void InitalizeApparatusSpecificFields()
        {
        }
        #endregion
    }
}
