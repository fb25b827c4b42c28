/*
 * Shows and edits the nameplate of two-winding, three-winding and auto transformers in one
 * Syncfusion BoundGrid, with every cell placed at the row and column constants declared below.
 * OnLoad styles the grid, writes its labels and adds the tab overrides once. Each ResyncToModel
 * then rebuilds the hidden Configuration choices, lays out the winding columns for the current
 * apparatus and binds every cell to the nameplate or the current session. User edits come back
 * through CellChanged, which validates them, may move SFRA standard tests to custom tests after a
 * prompt, recalculates overall and turns ratio results, and then calls NotifyModelChanged. Clicks
 * on the configure buttons open WindingConfigWizard and write its choices into the winding
 * details.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;  // Supporting generics for singleselect drop list
using System.Drawing;
using log4net;
using Syncfusion.Windows.Forms.Grid;

using BelreLio;
using Obsaro.IO;
using Obsaro.UI.Grid;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.Preferences;

using Obsaro.ObsaroTestAssistant.Test;
using Obsaro.ObsaroTestAssistant.Test.TTRHelpers;

namespace Obsaro.ObsaroTestAssistant.UI
{
  // Inside the namespace, so that Dta names the data model here, not the Dta start class.
  using Dta=Obsaro.SFRA6DataModel;
  /// <summary>
  /// Nameplate panel for TwoWindingTransformer, ThreeWindingTransformer, AutotransformerWithoutTertiary and AutotransformerWithTertiary. Grid
  /// edits arrive through CellChanged as an ICellChangeListener.
  /// </summary>
  public class TransformerNameplatePanel_2X3XAT : NameplateLeafPanelBase, ICellChangeListener
  {
    public enum ENameplateCfg
    {      
      OnePhase,
    }

    #region Constants - grid layout
      #region Stuff at top of grid
      /// <summary>
      /// Row 1 holds the top banner; InitializeGrid hides this row, so the visible grid starts with
      /// the company block.
      /// </summary>
      protected const int RBANNER = 1;
      protected const int CBANNER = 1; // TERTIARY
      #endregion
      // Section header - Transformer Information:
      protected const int RTRANSFRMRINFO_HDR = 6;
      protected const int CTRANSFRMRINFO_HDR = 1;

      /// <summary>
      /// The company block uses rows 2 to 4, above the transformer block that starts at row 6; row
      /// 5 between them is styled Invisible in the designer and is only 5 pixels high.
      /// </summary>
      protected const int RCOMPANYINFO_HDR = 2;
      protected const int CCOMPANYINFO_HDR = 1;
      // Serial Number:
      protected const int RSERNUM_LABEL = 7;
      protected const int CSERNUM_LABEL = 1;
      /// <summary>
      /// Left-hand fields put the label in column 1 and the value in column 3. The designer covers
      /// columns 1 to 2 for the label and 3 to 7 for the value, so the Serial Number entry cell
      /// spans (7, 3) to (7, 7).
      /// </summary>
      protected const int RSERNUM_VALUE = 7;
      protected const int CSERNUM_VALUE = 3;
      // Company:
      protected const int RCOMPANY_LABEL = 3;
      protected const int CCOMPANY_LABEL = 1;
      protected const int RCOMPANY_VALUE = 3;
      protected const int CCOMPANY_VALUE = 3;
      // Number of Phases:
      protected const int RPHASES_LABEL = 8;
      protected const int CPHASES_LABEL = 1;
      protected const int RPHASES_VALUE = 8;
      protected const int CPHASES_VALUE = 3;
      // Division:
      protected const int RDIVISION_LABEL = 4;
      protected const int CDIVISION_LABEL = 1;
      protected const int RDIVISION_VALUE = 4;
      protected const int CDIVISION_VALUE = 3;
      // Configuration:
      protected const int RCONFIG_LABEL = 9;
      protected const int CCONFIG_LABEL = 1;
      protected const int RCONFIG_VALUE = 9;
      protected const int CCONFIG_VALUE = 3;
      // Location:
      protected const int RLOCATION_LABEL = 3;
      /// <summary>
      /// Location and Special ID form the right half of the company block, with labels at column 9
      /// and values at column 13; the designer covers (3, 13) to (3, 15) and (4, 13) to (4, 15).
      /// </summary>
      protected const int CLOCATION_LABEL = 9;
      protected const int RLOCATION_VALUE = 3;
      protected const int CLOCATION_VALUE = 13;
      // Class:
      protected const int RCLASS_LABEL = 10;
      protected const int CCLASS_LABEL = 1;
      protected const int RCLASS_VALUE = 10;
      protected const int CCLASS_VALUE = 3;
      // Special ID:
      protected const int RSPECIALID_LABEL = 4;
      protected const int CSPECIALID_LABEL = 9;
      protected const int RSPECIALID_VALUE = 4;
      protected const int CSPECIALID_VALUE = 13;
      // Manufacturer:
      protected const int RMFG_LABEL = 11;
      protected const int CMFG_LABEL = 1;
      protected const int RMFG_VALUE = 11;
      protected const int CMFG_VALUE = 3;
      // Mfg Location:
      protected const int RMFGLOC_LABEL = 12;
      protected const int CMFGLOC_LABEL = 1;
      protected const int RMFGLOC_VALUE = 12;
      protected const int CMFGLOC_VALUE = 3;
      // CCT Designation:
      protected const int RCCT_LABEL = 13;
      protected const int CCCT_LABEL = 1;
      protected const int RCCT_VALUE = 13;
      protected const int CCCT_VALUE = 3;
      // Oil volume:
      protected const int ROILVOL_LABEL = 14;
      protected const int COILVOL_LABEL = 1;
      protected const int ROILVOL_VALUE = 14;
      protected const int COILVOL_VALUE = 3;
      /// <summary>
      /// Oil volume and weight share one pattern: the number sits in columns 3 to 4 and the units
      /// combo in column 5, covered through column 7.
      /// </summary>
      protected const int ROILUNITS_VALUE = 14;
      protected const int COILUNITS_VALUE = 5;
      // Weight:
      protected const int RWEIGHT_LABEL = 15;
      protected const int CWEIGHT_LABEL = 1;
      protected const int RWEIGHT_VALUE = 15;
      protected const int CWEIGHT_VALUE = 3;
      protected const int RWEIGHTUNITS_VALUE = 15;
      protected const int CWEIGHTUNITS_VALUE = 5;
      // BIL:
      protected const int RBIL_LABEL = 16;
      protected const int CBIL_LABEL = 1;
      protected const int RBIL_VALUE = 16;
      protected const int CBIL_VALUE = 3;
      /// <summary>
      /// BIL has no units choice; column 5 only shows the fixed kV text that InitializeGridLiterals
      /// writes.
      /// </summary>
      protected const int RBIL_UNIT_LABEL = 16;
      protected const int CBIL_UNIT_LABEL = 5;
      // Transformer Type:
      protected const int RTRANS_TYPE_LABEL = 17;
      protected const int CTRANS_TYPE_LABEL = 1;
      protected const int RTRANS_TYPE_VALUE = 17;
      protected const int CTRANS_TYPE_VALUE = 3;

      // Section header - Required By Expert System:
      protected const int REXPERTSYSTEM_HDR = 19;
      protected const int CEXPERTSYSTEM_HDR = 1;
      // Year of manufacture:
      protected const int RMFGYEAR_LABEL = 20;
      protected const int CMFGYEAR_LABEL = 1;
      protected const int RMFGYEAR_VALUE = 20;
      protected const int CMFGYEAR_VALUE = 2;
      // Tank type:
      protected const int RTANKTYPE_LABEL = 20;
      protected const int CTANKTYPE_LABEL = 9;
      protected const int RTANKTYPE_VALUE = 20;
      protected const int CTANKTYPE_VALUE = 11;
      // Coolant:
      protected const int RCOOLANT_LABEL = 21;
      protected const int CCOOLANT_LABEL = 9;
      protected const int RCOOLANT_VALUE = 21;
      protected const int CCOOLANT_VALUE = 11;
      // MVA/KVA:
      protected const int RMVAKVA_LABEL = 21;
      protected const int CMVAKVA_LABEL = 1;
      /// <summary>
      /// The four Va values fill columns 2 to 5 of row 21 and their units combo sits at column 6.
      /// CellChanged checks all four together against the chosen units.
      /// </summary>
      protected const int RMVAKVA0_VALUE = 21;
      protected const int CMVAKVA0_VALUE = 2;
      protected const int RMVAKVA1_VALUE = 21;
      protected const int CMVAKVA1_VALUE = 3;
      protected const int RMVAKVA2_VALUE = 21;
      protected const int CMVAKVA2_VALUE = 4;
      protected const int RMVAKVA3_VALUE = 21;
      protected const int CMVAKVA3_VALUE = 5;
      protected const int RMVAKVAUNITS_VALUE = 21;
      protected const int CMVAKVAUNITS_VALUE = 6;
      // Rated kV:
      protected const int RRATEDKV_LABEL = 22;
      protected const int CRATEDKV_LABEL = 1;
      /// <summary>
      /// Rated kV alternates a letter label and a value cell along row 22: H at 2 with the HV value
      /// at 3, X at 4 with LV at 5, and Y at 6 with the tertiary at 7.
      /// </summary>
      protected const int RRATEDKV0_LABEL = 22;
      protected const int CRATEDKV0_LABEL = 2;
      protected const int RRATEDKV1_LABEL = 22;
      protected const int CRATEDKV1_LABEL = 4;
      protected const int RRATEDKV2_LABEL = 22;
      protected const int CRATEDKV2_LABEL = 6;
      protected const int RRATEDKV0_VALUE = 22;
      protected const int CRATEDKV0_VALUE = 3;
      protected const int RRATEDKV1_VALUE = 22;
      protected const int CRATEDKV1_VALUE = 5;
      protected const int RRATEDKV2_VALUE = 22;
      protected const int CRATEDKV2_VALUE = 7;
      // Winding Lines:
      protected const int RWINDINGS_LABEL = 23;
      protected const int CWINDINGS_LABEL = 1;
      /// <summary>
      /// The three winding-line combos sit at columns 2, 4 and 6 of row 23. The designer covers
      /// each one two columns wide, so they line up under the H, X and Y kV columns.
      /// </summary>
      protected const int RHVWINDING_VALUE = 23;
      protected const int CHVWINDING_VALUE = 2;
      protected const int RLVWINDING_VALUE = 23;
      protected const int CLVWINDING_VALUE = 4;
      protected const int RTVWINDING_VALUE = 23;
      protected const int CTVWINDING_VALUE = 6;
      // % Impedance:
      protected const int RPCTIMPEDANCE_LABEL = 24;
      protected const int CPTCIMPEDANCE_LABEL = 1;
      /// <summary>
      /// The impedance value is covered across columns 2 to 3; the rest of row 24 is Invisible.
      /// </summary>
      protected const int RPCTIMPEDANCE_VALUE = 24;
      protected const int CPTCIMPEDANCE_VALUE = 2;

      //
      protected const int RWINDINGBNR = 7;
      protected const int CWINDINGBNR = 9;

      /// <summary>
      /// Each winding column is three grid columns wide: HV 9 to 11, LV 13 to 15 and TV 17 to 19.
      /// The 5 pixel columns 8, 10, 12, 14, 16 and 18 between them are styled Invisible.
      /// </summary>
      protected const int RHVTITLE = 8;
      protected const int CHVTITLE = 9;
      protected const int CHV_TITLE_END = 11;

      protected const int RLVTITLE = 8;
      protected const int CLVTITLE = 13;
      protected const int CLV_TITLE_END = 15;

      protected const int RTV_TITLE = 8;
      protected const int CTV_TITLE = 17;
      protected const int CTV_TITLE_END = 19;

      /// <summary>
      /// Vector names sit on row 9, directly under the titles on row 8 and above the images that
      /// start on row 10.
      /// </summary>
      protected const int RHV_VECTORNAME = 9;
      protected const int CHV_VECTORNAME = 9;
      protected const int CHV_VECTORNAME_END = 11;

      protected const int RLV_VECTORNAME = 9;
      protected const int CLV_VECTORNAME = 13;
      protected const int CLV_VECTORNAME_END = 15;

      protected const int RTV_VECTORNAME = 9;
      protected const int CTV_VECTORNAME = 17;
      protected const int CTV_VECTORNAME_END = 19;

      /// <summary>
      /// HV has no end constant. Its image range (10, 9) to (15, 11) comes from the designer, and
      /// ConfigureWindingFields never removes it, so the HV column is drawn for every apparatus.
      /// </summary>
      protected const int RHVIMAGE = 10;
      protected const int CHVIMAGE = 9;

      protected const int RLVIMAGE = 10;
      protected const int CLVIMAGE = 13;
      protected const int CLVIMAGE_END = 15;

      protected const int RTVIMAGE = 10;
      protected const int CTVIMAGE = 17;
      protected const int CTVIMAGE_END = 19;

      /// <summary>
      /// The configure buttons share their columns with the winding images, which grid1_CellClick
      /// relies on.
      /// </summary>
      protected const int RCONFIGHV_BTN = 16;
      protected const int CCONFIGHV_BTN = 9;

      protected const int RCONFIGLV_BTN = 16;
      protected const int CCONFIGLV_BTN = 13;

      protected const int RCONFIGTV_BTN = 16;
      protected const int CCONFIGTV_BTN = 17;

      // Last image, at bottom
      protected const int RLASTIMAGE = 15;
    #endregion

    /// <summary>
    /// Boxed Dta.EConfiguration values hidden from the Configuration drop list. Rebuilt by
    /// InitializeRemovedEnums and then adjusted when phases change.
    /// </summary>
    ArrayList m_cRemoveEnums = new ArrayList();

    /// <summary>
    /// Holds the apparatus type cached by InitalizeApparatusSpecificFields during ResyncToModel.
    /// ResyncGridToModel reads this copy, while grid1_CellClick and CellChanged read
    /// m_oModel.ApparatusType directly.
    /// </summary>
    private Obsaro.IO.EApparatus m_eApparatus;
    private IContainer components;
    private BoundGrid grid1;

    /// <summary>
    /// Configurations offered for ThreeWindingTransformer. Each list below is taken out of the hidden set by
    /// InitializeRemovedEnums for its apparatus type.
    /// </summary>
    List<Dta.EConfiguration> cThreeWindingConfigs = new List<SFRA6DataModel.EConfiguration> { 
      Dta.EConfiguration.DualD1d0,
      Dta.EConfiguration.DualD1d6,
      Dta.EConfiguration.DualD1y0,
      Dta.EConfiguration.DualD1y6,
      Dta.EConfiguration.DualY1d0,
      Dta.EConfiguration.DualY1d6,
      Dta.EConfiguration.DualY1y0,
      Dta.EConfiguration.DualY1y6,
      Dta.EConfiguration.DualZ1z0, // Zig-Zag to Zig-Zag
      Dta.EConfiguration.ZigZag1D0, 
      Dta.EConfiguration.ZigZag1Y0
    };

    /// <summary>
    /// Configurations offered for TwoWindingTransformer when three phases are chosen.
    /// </summary>
    List<Dta.EConfiguration> cTwoWindingConfigs = new List<SFRA6DataModel.EConfiguration> { 
      Dta.EConfiguration.SingleDd, 
      Dta.EConfiguration.SingleDy, 
      Dta.EConfiguration.SingleDz, 
      Dta.EConfiguration.SingleYd,
      Dta.EConfiguration.SingleYy,
      Dta.EConfiguration.SingleYz, 
      Dta.EConfiguration.SingleZ1z0, 
      Dta.EConfiguration.SingleAa, 
      Dta.EConfiguration.SingleA2a0 
    };

    /// <summary>
    /// Configurations offered for AutotransformerWithTertiary.
    /// </summary>
    List<Dta.EConfiguration> cTertiaryConfigs = new List<SFRA6DataModel.EConfiguration> { 
      Dta.EConfiguration.DualD1d0,
      Dta.EConfiguration.DualD1d6,
      Dta.EConfiguration.DualY1d6,
      Dta.EConfiguration.DualY1y6
    };

    /// <summary>
    /// Configurations offered for AutotransformerWithoutTertiary.
    /// </summary>
    List<Dta.EConfiguration> cWithoutTertiaryConfigs = new List<SFRA6DataModel.EConfiguration> { 
      Dta.EConfiguration.SingleAa, 
      Dta.EConfiguration.SingleA2a0 
    };

    // This map is the keys are the cells we need to override, and the values are the cells we want to tab to.
    private Dictionary<(int, int), (int, int)> m_cForwardGridTabMap = new Dictionary<(int, int), (int, int)>();
    private Dictionary<(int, int), (int, int)> m_cReverseMap = new Dictionary<(int, int), (int, int)>();
    
    #region Constructor, Load
      /// <summary>
      /// InitializeComponent builds the grid before the click and key handlers are attached. The
      /// grid content itself is filled later, in OnLoad and ResyncToModel.
      /// </summary>
      public TransformerNameplatePanel_2X3XAT()
      {
        InitializeComponent();
        this.grid1.CellClick += new GridCellClickEventHandler(this.grid1_CellClick);
        grid1.KeyDown += new KeyEventHandler(Grid1_KeyDown);

        Dock = DockStyle.Fill;
        // One chained assignment gives both the panel and the grid background the preference
        // color, replacing the AliceBlue set in InitializeComponent.
        BackColor = grid1.Properties.BackgroundColor = Obsaro.Preferences.StylePreferences.DefaultPanelBackColor;
      }
      
      /// <summary>
      /// Handle overridden grid Tab behavior (required by App_Nameplate)
      /// </summary>
      private void Grid1_KeyDown(object sender, KeyEventArgs e)
      {
        // Only Tab pressed while a mapped cell is current is redirected. All other keys, and Tab
        // from unmapped cells, keep the grid's default handling.
        var currentCell = grid1.CurrentCell;
        grid1.ForceCurrentCellMoveTo = true;  // including this line fixes focus issue
        int row = currentCell.RowIndex;
        int col = currentCell.ColIndex;
        //test for forward tab trap and overrides
        if (e.KeyValue == 9 && m_cForwardGridTabMap.ContainsKey((row, col)))
        {
          // Key value 9 is Tab. Example: Tab in Special ID at (4, 13) moves to Serial Number at
          // (7, 3), because ConfigureGridTabOverrides maps that pair.
          int r = m_cForwardGridTabMap[(row, col)].Item1;
          int c = m_cForwardGridTabMap[(row, col)].Item2;
          currentCell.MoveTo(GridRangeInfo.Cell(r, c));
          // Marking the event handled stops the grid from also applying its own Tab move after the
          // jump.
          e.Handled = true;
        }
      }

      protected override void OnLoad(EventArgs e)
      {
        // The grid is set up before its literals and banners, and tab overrides are added before
        // base.OnLoad raises the Load event.
        InitializeGrid();
        // InitializeGridLiterals writes the fixed labels. Each resync then runs
        // ConfigureWindingFields, which writes the per-apparatus winding titles and button texts
        // and can overwrite the HV and LV titles set at load.
        InitializeGridLiterals();        
        BuildManufacturersList();
        base.ExpandTableBanners(grid1);
        // Must run only once per control, because Dictionary.Add throws on a key that is already
        // present.
        ConfigureGridTabOverrides();
        base.OnLoad (e);      
      }
      
      protected override void OnLayout(LayoutEventArgs e)
      {
        base.OnLayout(e);
        // The grid is re-laid out on every layout pass so it follows the panel size.
        DoNewLayoutSingleSimpleGrid(grid1);
      }

    #region Cell Click event handler (Winding configurations)
    /// <summary>
    /// Handles the three configure buttons on row 16 and opens WindingConfigWizard for the winding
    /// shown in the clicked column. Before that it checks that the winding type is defined and, for
    /// windings other than HV, that HV is configured.
    /// </summary>
    private void grid1_CellClick(object sender, GridCellClickEventArgs e)
    {
      // All three configure buttons sit on row 16, so any click outside that row is ignored before
      // the column is looked at.
      if( (e.RowIndex != RCONFIGHV_BTN) && (e.RowIndex != RCONFIGLV_BTN) && (e.RowIndex != RCONFIGTV_BTN) )
      {
        return;
      }
      // Buttons that ConfigureWindingFields hid for the current apparatus keep their cells but
      // have the Invisible base style, so clicks on them are dropped here.
      if(grid1[e.RowIndex, e.ColIndex].BaseStyle == "Invisible")
      {
        return;
      }

      // The nameplate is cast to TransformerNameplate, so the model's nameplate must be of that
      // type whenever a configure button can be clicked.
      var plate = (Dta.TransformerNameplate)m_oModel.Nameplate;
      Dta.WindingDetails hv = plate.HVWindingDetails;
      Dta.WindingDetails desiredWinding = null;
      Obsaro.IO.EApparatus eApparatusType = m_oModel.ApparatusType;

      switch(e.ColIndex)
      {
        // The switch matches on the image column constants, which equal the button columns (9, 13
        // and 17), so moving a button column without moving its image column stops that button
        // opening the wizard.
        case CHVIMAGE:
        {
          // The HV column always edits the HV winding, whatever the apparatus type.
          desiredWinding = plate.HVWindingDetails;
          break;
        }
        case CLVIMAGE:
        {
          // For AutotransformerWithTertiary the second winding column shows the tertiary winding, matching
          // how ResyncGridToModel draws it and how ConfigureWindingFields labels that column TV.
          if(eApparatusType == Obsaro.IO.EApparatus.AutotransformerWithTertiary)
          {
            desiredWinding = plate.TVWindingDetails;
          }
          else
          {
            desiredWinding = plate.LVWindingDetails;
          }
          break;
        }
        case CTVIMAGE:
        {
          // Only ThreeWindingTransformer uses the third column; for every other apparatus a click there does
          // nothing.
          if(eApparatusType == Obsaro.IO.EApparatus.ThreeWindingTransformer)
          {
            desiredWinding = plate.TVWindingDetails;
          }
          else
          {
            return;
          }
          break;
        }
        default:
        {
          return;
        }
      }

      // A winding whose type is still Undefined cannot be configured, because the phases and
      // configuration choice is what sets its type.
      if(desiredWinding == null || desiredWinding.WindingType == Dta.EWindingType.Undefined)
      {
        //throw alert that DC needs specified no matter what
        MessageBox.Show(LocalizedStrings.SR.App_Nameplate_SelectPhasesAndConfigurationFirst, 
          CysaRo.LocalizedStrings.SR.Error, 
          MessageBoxButtons.OK, 
          MessageBoxIcon.Error);
        return;
      }

      // Any winding other than HV needs the HV sub-type and terminal rotation first, since the
      // wizard is given the HV details as its reference.
      if(desiredWinding.Winding != Dta.EWinding.High)
      {      
        if(hv.WindingSubType == Dta.EWindingSubType.Undefined ||
		      hv.TerminalRotation == Dta.ETerminalRotation.Undefined)
        {
          //throw alert that HV needs specified first
          MessageBox.Show(LocalizedStrings.SR.App_Nameplate_HVMustBeConfiguredFirst, 
            CysaRo.LocalizedStrings.SR.Error, 
            MessageBoxButtons.OK, 
            MessageBoxIcon.Error);
          return;
        }
      }
      
      // The wizard receives the winding to edit and the HV winding as its reference. The using
      // block disposes the dialog whether or not the user confirms it.
      using(WindingConfigWizard dlg = new WindingConfigWizard(desiredWinding, hv))
      {
        dlg.StartPosition = FormStartPosition.CenterParent;
        // Only OK applies the choices. Any other result leaves the winding, the tests and the
        // model untouched, and nothing is announced.
        if(DialogResult.OK == dlg.ShowDialog())
        {				
          // The winding object is edited in place, so the nameplate sees the new values without
          // being reassigned.
          desiredWinding.WindingType = dlg.WindingType;
          desiredWinding.WindingSubType = dlg.SelectedWindingSubType;
          desiredWinding.IECVector = dlg.SelectedVector;
          desiredWinding.TerminalRotation = dlg.SelectedTerminalRotation;
          // IECVectorGroup runs only after all four wizard values have been copied in, so it sees
          // the new settings and not a mix of old and new.
          desiredWinding.IECVectorGroup();

          if(desiredWinding.Winding == Dta.EWinding.High)
          {
            // HIGH WINDING CONFIG HAVE BEEN CHANGED
            if(m_oModel.ApparatusType == Obsaro.IO.EApparatus.AutotransformerWithoutTertiary || m_oModel.ApparatusType == Obsaro.IO.EApparatus.AutotransformerWithTertiary)
            {
              // For both autotransformer types, LV takes the same type, sub-type, vector and
              // rotation as HV, matching the combined HV/LV column that ConfigureWindingFields
              // shows for those types.
              plate.LVWindingDetails.WindingType = dlg.WindingType;
              plate.LVWindingDetails.WindingSubType = dlg.SelectedWindingSubType;
              plate.LVWindingDetails.IECVector = dlg.SelectedVector;
              plate.LVWindingDetails.TerminalRotation = dlg.SelectedTerminalRotation;
            }
            // After an HV change the LV winding is checked against it. If it no longer fits, its
            // sub-type, vector and rotation are cleared so the user must configure it again.
            LVTTRHelper oLVHelper = new LVTTRHelper(desiredWinding, plate.LVWindingDetails);

            // When the helper reports LV as incompatible, only sub-type, vector and rotation are
            // reset. WindingType keeps its value, so grid1_CellClick still lets the user open the
            // LV wizard and configure it again.
            if(oLVHelper.IsLowWindingCompatible() == false)
            {
              plate.LVWindingDetails.WindingSubType = Dta.EWindingSubType.Undefined;
              plate.LVWindingDetails.IECVector = Dta.EIECVector.Undefined;
              plate.LVWindingDetails.TerminalRotation = Dta.ETerminalRotation.Undefined;
            }

            // Only the apparatus types with a third winding have a tertiary to check against the
            // new HV settings.
            if(m_oModel.ApparatusType == Obsaro.IO.EApparatus.ThreeWindingTransformer || m_oModel.ApparatusType == Obsaro.IO.EApparatus.AutotransformerWithTertiary)
            {
              // The tertiary is checked with the same helper, passed in the low-winding position
              // against the new HV settings.
              LVTTRHelper oTVHelper = new LVTTRHelper(desiredWinding, plate.TVWindingDetails);

              if(oTVHelper.IsLowWindingCompatible() == false)
              {
                plate.TVWindingDetails.WindingSubType = Dta.EWindingSubType.Undefined;
                plate.TVWindingDetails.IECVector = Dta.EIECVector.Undefined;
                plate.TVWindingDetails.TerminalRotation = Dta.ETerminalRotation.Undefined;
              }
            }
          }
          // Ratio formulas depend on the winding configuration, so stored ratio results are
          // recalculated before the change is announced.
          RecalculateTurnsRatioTests(m_oModel);
          // NotifyModelChanged(true) runs for every accepted wizard change, even one that leaves
          // the winding as it was.
          NotifyModelChanged(true);
        }
      }
    }
    #endregion

    #endregion

    #region ResyncToModel
      /// <summary>
      /// The order matters. The model is read first, the hidden configuration list is rebuilt
      /// before the Configuration cell is bound, and m_eApparatus is set before the grid resync,
      /// because ResyncGridToModel reads it to decide which winding images to draw.
      /// </summary>
      protected override void ResyncToModel()
      {
        // The model is re-read from DtaDispatcher on each resync, so m_oModel follows whichever
        // model is current when the panel resyncs.
        m_oModel = DtaDispatcher.Model;
        InitializeRemovedEnums();
        InitalizeApparatusSpecificFields();
        base.ResyncSingleGridToModel(grid1, true);
      }
      
      protected override void ResyncGridToModel(BoundGrid oGrid, bool bPreserveColumnWidths)
      {
        // Each value cell is bound by property name with this panel as the change listener. Edits
        // therefore return to CellChanged with sDataMember matching the names its switch tests.
        var nameplate = (Dta.TransformerNameplate)m_oModel.Nameplate;
        var session = m_oModel.CurrentDtaSession;

        grid1.SetTextBinding(RSERNUM_VALUE, CSERNUM_VALUE, this, null, nameplate, nameof(nameplate.SerialNumber), false);
        grid1.SetEnumBinding(RPHASES_VALUE, CPHASES_VALUE, this, null, nameplate, nameof(nameplate.Phases), Dta.Dta7DataModelLib.Localizer, typeof(Dta.ENumPhases));
        // The Configuration combo gets m_cRemoveEnums as its hidden set, which ResyncToModel
        // rebuilt just before this call.
        grid1.SetEnumBinding(RCONFIG_VALUE, CCONFIG_VALUE, this, null, nameplate, nameof(nameplate.Configuration), Dta.Dta7DataModelLib.Localizer, typeof(Dta.EConfiguration), null, m_cRemoveEnums);

        // Configuration stays disabled until a phase count is chosen, because the offered
        // configurations depend on it.
        if(nameplate.Phases == Dta.ENumPhases.Undefined)
        {
          // The disabled state is set again on every resync, so the cell is enabled on the first
          // resync after a phase count has been chosen.
          grid1.SetCellDisabled(RCONFIG_VALUE, CCONFIG_VALUE, true);
        }
        else
        {
          grid1.SetCellDisabled(RCONFIG_VALUE, CCONFIG_VALUE, false);
        }

        grid1.SetEnumBinding(RCLASS_VALUE, CCLASS_VALUE, this, null, nameplate, nameof(nameplate.ClassName), Dta.Dta7DataModelLib.Localizer, typeof(Dta.EClasses));
        // Manufacturer is bound to MfrForDisplay through the m_cManufacturers choice list rather
        // than an enum. AutoComplete lets the user type to match an entry.
        grid1.SetChoiceListBinding(RMFG_VALUE, CMFG_VALUE, this, null, nameplate, nameof(nameplate.MfrForDisplay), m_cManufacturers);
        grid1[RMFG_VALUE, CMFG_VALUE].DropDownStyle = Syncfusion.Windows.Forms.Grid.GridDropDownStyle.AutoComplete;
        grid1.SetTextBinding(RMFGLOC_VALUE, CMFGLOC_VALUE, this, null, nameplate, nameof(nameplate.MfgLocation), false);
        // CCT Designation is bound to the current session rather than to the nameplate, so its
        // value can differ from session to session.
        grid1.SetTextBinding(RCCT_VALUE, CCCT_VALUE, this, null, session, nameof(session.CCTDesignation), false);
        // These are .NET custom numeric formats: "0.0" shows one decimal, so an oil volume of
        // 1234.56 displays as 1234.6.
        grid1.SetDecimalBinding(ROILVOL_VALUE, COILVOL_VALUE, this, null, nameplate, nameof(nameplate.OilVolume), "0.0");
        grid1.SetEnumBinding(ROILUNITS_VALUE, COILUNITS_VALUE, this, null, nameplate, nameof(nameplate.VolumeUnits), Dta.Dta7DataModelLib.Localizer, typeof(Dta.EOilVolUnits));
        grid1.SetDecimalBinding(RWEIGHT_VALUE, CWEIGHT_VALUE, this, null, nameplate, nameof(nameplate.Weight), "0.0");
        grid1.SetEnumBinding(RWEIGHTUNITS_VALUE, CWEIGHTUNITS_VALUE, this, null, nameplate, nameof(nameplate.WeightUnits), Dta.Dta7DataModelLib.Localizer, typeof(Dta.EWeightUnits));
        grid1.SetDecimalBinding(RBIL_VALUE, CBIL_VALUE, this, null, nameplate, nameof(nameplate.BIL), "0.0");
        grid1.SetEnumBinding(RTRANS_TYPE_VALUE, CTRANS_TYPE_VALUE, this, null, nameplate, nameof(nameplate.IEEETransformerType), Dta.Dta7DataModelLib.Localizer, typeof(Dta.EIEEETransformerType));

        // Rated kV uses two decimals, so 13.8 displays as 13.80.
        grid1.SetDecimalBinding(RRATEDKV0_VALUE, CRATEDKV0_VALUE, this, null, nameplate, nameof(nameplate.KV0), "0.00");
        grid1.SetDecimalBinding(RRATEDKV1_VALUE, CRATEDKV1_VALUE, this, null, nameplate, nameof(nameplate.KV1), "0.00");

        // The year cell is an integer binding with format "0", so it shows whole numbers without
        // decimals.
        grid1.SetIntegerBinding(RMFGYEAR_VALUE, CMFGYEAR_VALUE, this, null, nameplate, nameof(nameplate.YearOfMfg), "0");
        // Years from 1900 to 2050 are accepted.
        grid1.SetMinMaxValidation(RMFGYEAR_VALUE, CMFGYEAR_VALUE, LocalizedStrings.SR.App_Nameplate_YearofMfr, string.Empty, 1900, 2050);
        
        grid1.SetEnumBinding(RTANKTYPE_VALUE, CTANKTYPE_VALUE, this, null, nameplate, nameof(nameplate.TankType), Dta.Dta7DataModelLib.Localizer, typeof(Dta.ETankTypes));
        List<Dta.ECoolants> coolants = new List<SFRA6DataModel.ECoolants>();
        // For two-winding sessions FiveC and FiftyFiveC go in the same argument position as
        // m_cRemoveEnums above, so they are left out of the coolant list. Other apparatus pass an
        // empty list.
        if((DtaDispatcher.Model != null) && (DtaDispatcher.Model.CurrentSessionApparatus is Dta.TwoWindingTransformer))
        {
          coolants.Add(Dta.ECoolants.FiveC);
          coolants.Add(Dta.ECoolants.FiftyFiveC);
        }
        // Coolant is bound at CTANKTYPE_VALUE on the coolant row; that constant is column 11, the
        // same as CCOOLANT_VALUE.
        grid1.SetEnumBinding(RCOOLANT_VALUE, CTANKTYPE_VALUE, this, null, nameplate, nameof(nameplate.Coolant), Dta.Dta7DataModelLib.Localizer, typeof(Dta.ECoolants), null, coolants);
        // The Va cells are bound with the label row constant, which is the same row 21 as the
        // value constants.
        grid1.SetDecimalBinding(RMVAKVA_LABEL, CMVAKVA0_VALUE, this, null, nameplate, nameof(nameplate.Va0), "0.0");
        grid1.SetDecimalBinding(RMVAKVA_LABEL, CMVAKVA1_VALUE, this, null, nameplate, nameof(nameplate.Va1), "0.0");
        grid1.SetDecimalBinding(RMVAKVA_LABEL, CMVAKVA2_VALUE, this, null, nameplate, nameof(nameplate.Va2), "0.0");
        grid1.SetDecimalBinding(RMVAKVA_LABEL, CMVAKVA3_VALUE, this, null, nameplate, nameof(nameplate.Va3), "0.0");
        grid1.SetEnumBinding(RMVAKVA_LABEL, CMVAKVAUNITS_VALUE, this, null, nameplate, nameof(nameplate.VaUnits), Dta.Dta7DataModelLib.Localizer, typeof(Dta.EVAUnits));

        grid1.SetDecimalBinding(RPCTIMPEDANCE_VALUE, CPTCIMPEDANCE_VALUE, this, null, nameplate, nameof(nameplate.PctImpedance), "0.00");

        // HV and LV winding lines are bound for every apparatus. The tertiary line is bound
        // further down, and only where a tertiary exists.
        grid1.SetEnumBinding(RWINDINGS_LABEL, CHVWINDING_VALUE, this, null, nameplate, nameof(nameplate.HVWindingLine), Dta.Dta7DataModelLib.Localizer, typeof(Dta.EWindingLine), null);
        grid1.SetEnumBinding(RWINDINGS_LABEL, CLVWINDING_VALUE, this, null, nameplate, nameof(nameplate.LVWindingLine), Dta.Dta7DataModelLib.Localizer, typeof(Dta.EWindingLine), null);

        // Grab the Company, Division and Location for the existing test session
        SetupCompanySelector(grid1, RCOMPANY_VALUE, CCOMPANY_VALUE, this, null, session);
        SetupDivisionSelector(grid1, RDIVISION_VALUE, CDIVISION_VALUE, this, null, session);
        // RCOMPANY_VALUE and RLOCATION_VALUE are both row 3, so the location selector lands on the
        // Location cell at (3, 13).
        SetupLocationSelector(grid1, RCOMPANY_VALUE, CLOCATION_VALUE, this, null, session);

        grid1.SetTextBinding(RSPECIALID_VALUE, CSPECIALID_VALUE, this, null, nameplate, nameof(nameplate.SpecialId), false);
        // The physical quantities get a lower limit of 0. The tertiary kV cell gets its rule even
        // when ConfigureWindingFields has hidden it.
        grid1.SetMinValidation(ROILVOL_VALUE, COILVOL_VALUE, LocalizedStrings.SR.App_Nameplate_OilVolume, "", 0);
        grid1.SetMinValidation(RWEIGHT_VALUE, CWEIGHT_VALUE, LocalizedStrings.SR.App_Nameplate_Weight, "", 0);
        grid1.SetMinValidation(RBIL_VALUE, CBIL_VALUE, LocalizedStrings.SR.App_Nameplate_BIL, "", 0);
        grid1.SetMinValidation(RRATEDKV0_VALUE, CRATEDKV0_VALUE, LocalizedStrings.SR.App_Nameplate_RatingHV, "", 0);
        grid1.SetMinValidation(RRATEDKV1_VALUE, CRATEDKV1_VALUE, LocalizedStrings.SR.App_Nameplate_RatingLV, "", 0);
        grid1.SetMinValidation(RRATEDKV2_VALUE, CRATEDKV2_VALUE, LocalizedStrings.SR.App_Nameplate_RatingTertiary, "", 0);
        grid1.SetMinValidation(RMFGYEAR_VALUE, CMFGYEAR_VALUE, LocalizedStrings.SR.App_Nameplate_YearofMfr, "", 1900);
        grid1.SetMinValidation(RMVAKVA_LABEL, CMVAKVA0_VALUE, LocalizedStrings.SR.App_Nameplate_MVA_KVA, "", 0);
        grid1.SetMinValidation(RMVAKVA_LABEL, CMVAKVA1_VALUE, LocalizedStrings.SR.App_Nameplate_MVA_KVA, "", 0);
        grid1.SetMinValidation(RMVAKVA_LABEL, CMVAKVA2_VALUE, LocalizedStrings.SR.App_Nameplate_MVA_KVA, "", 0);
        grid1.SetMinValidation(RMVAKVA_LABEL, CMVAKVA3_VALUE, LocalizedStrings.SR.App_Nameplate_MVA_KVA, "", 0);

        //Image images
        // Image will be show on grid, and information pertaining to image will be shown below image.
        #region setup image in grid
        //winding images
        // High Winding
        util.WindingConfigImage image = new util.WindingConfigImage(nameplate.HVWindingDetails);
        // WindingConfigImage draws the picture from the winding details, so every resync redraws
        // it from the current model.
        grid1.SetCellValue(RHVIMAGE, CHVIMAGE, image.GetImage());
        // Vector names are built with the HV vector as the argument, here and for LV and TV below,
        // so a new HV vector changes the label of every winding.
        grid1.SetCellValue(RHV_VECTORNAME, CHV_VECTORNAME, nameplate.HVWindingDetails.WindingLabel(nameplate.HVWindingDetails.IECVector));
        // The cell Tag carries the winding QA text alongside the drawn image.
        grid1[RHVIMAGE, CHVIMAGE].Tag = nameplate.HVWindingDetails.QA_Info();

        // LV Winding
        if(m_eApparatus != Obsaro.IO.EApparatus.AutotransformerWithoutTertiary && m_eApparatus != Obsaro.IO.EApparatus.AutotransformerWithTertiary)
        {
          // Both autotransformer types skip this block. Their combined HV/LV winding appears only
          // in the HV column, and AutotransformerWithTertiary reuses the LV column for the
          // tertiary below.
          image = new util.WindingConfigImage(nameplate.LVWindingDetails);
          grid1.SetCellValue(RLVIMAGE, CLVIMAGE, image.GetImage());
          grid1.SetCellValue(RLV_VECTORNAME, CLV_VECTORNAME, nameplate.LVWindingDetails.WindingLabel(nameplate.HVWindingDetails.IECVector));
          grid1[RLVIMAGE, CLVIMAGE].Tag = nameplate.LVWindingDetails.QA_Info();
        }

        // TV Winding
        if(m_eApparatus == Obsaro.IO.EApparatus.AutotransformerWithTertiary || m_eApparatus == Obsaro.IO.EApparatus.ThreeWindingTransformer)
        {
          // Tertiary kV and tertiary winding line are bound only where a tertiary exists.
          // Otherwise ConfigureWindingFields has hidden those cells.
          grid1.SetDecimalBinding(RRATEDKV2_VALUE, CRATEDKV2_VALUE, this, null, nameplate, nameof(nameplate.KV2), "0.00");
          grid1.SetEnumBinding(RTVWINDING_VALUE, CTVWINDING_VALUE, this, null, nameplate, nameof(nameplate.TertiaryWindingLine), Dta.Dta7DataModelLib.Localizer, typeof(Dta.EWindingLine), null);

          image = new util.WindingConfigImage(nameplate.TVWindingDetails);
          // ThreeWindingTransformer draws the tertiary in its own column. AutotransformerWithTertiary draws it in the
          // LV column, which that layout labels TV.
          if(m_eApparatus == Obsaro.IO.EApparatus.ThreeWindingTransformer)
          {
            // Tertiary is TV
            grid1.SetCellValue(RTVIMAGE, CTVIMAGE, image.GetImage());
            grid1.SetCellValue(RTV_VECTORNAME, CTV_VECTORNAME, nameplate.TVWindingDetails.WindingLabel(nameplate.HVWindingDetails.IECVector));
            grid1[RTVIMAGE, CTVIMAGE].Tag = nameplate.TVWindingDetails.QA_Info();
          }
          else
          {
            // For AutotransformerWithTertiary this writes into the LV column cells, which the LV
            // block above skipped for that type, so nothing is drawn twice.
            grid1.SetCellValue(RLVIMAGE, CLVIMAGE, image.GetImage());
            grid1.SetCellValue(RLV_VECTORNAME, CLV_VECTORNAME, nameplate.TVWindingDetails.WindingLabel(nameplate.HVWindingDetails.IECVector));
            grid1[RLVIMAGE, CLVIMAGE].Tag = nameplate.TVWindingDetails.QA_Info();
          }
        }
        #endregion
      }
      #endregion

    #region CellChanged
      /// <summary>
      /// Validates one edited cell, reverting it on rejection, then recalculates whichever test
      /// results the edit affects. It ends with one NotifyModelChanged call, except on the early
      /// returns.
      /// </summary>
      public void CellChanged(BoundGrid oSrcGrid, int ixRow, int ixColumn, object oDataSource, string sDataMember, object oTag, object oNewValue, object oOldValue)
      {
        // The two dirty flags record which recalculations the edit needs. They run once after the
        // switch, so one edit triggers at most one overall and one turns ratio recalculation.
        bool bDirtyOverallTests = false;
        bool bDirtyTTRTests = false;
        var nameplate = (Dta.TransformerNameplate)m_oModel.Nameplate;

        bool bValid = true;
        // bRelabelTertiary becomes the argument of NotifyModelChanged. It starts false, so an edit
        // that needs no recalculation or layout change notifies with false.
        bool bRelabelTertiary = false;

        // Members with no case here, such as SerialNumber, ClassName or OilVolume, pass through
        // the switch unchanged and reach only NotifyModelChanged(false).
        switch(sDataMember)
        {
          case nameof(nameplate.VaUnits):
          {
            // The units are checked against all four Va values. On a conflict the units cell goes
            // back to its old value and nothing is recalculated.
            if(VAUnitConflict(nameplate.VaUnits, nameplate.Va0, nameplate.Va1, nameplate.Va2, nameplate.Va3))
            {
              // The check reads nameplate.VaUnits together with the four Va values. On a conflict,
              // RefreshBinding puts oOldValue back into the cell and the method still reaches
              // NotifyModelChanged, with false.
              grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
            }
            else
            {
              bDirtyOverallTests = true;
            }
            break;
          }
          
          case nameof(nameplate.KV0):
          case nameof(nameplate.KV1):
          case nameof(nameplate.KV2):
          {
            // A cleared cell arrives as DBNull. It is rejected and the cell is redrawn with "*"
            // rather than with the previous value.
            if(oNewValue == DBNull.Value)
            {
              // A value other than DBNull is unboxed as double in the checks below, so the binding
              // must pass a boxed double. Example: clearing KV1 gives DBNull, the cell is redrawn
              // with *, no recalculation runs and NotifyModelChanged gets false.
              oOldValue = "*";
              bValid = false;
            }
            else if(ValidateKVWithinLimits(EField.RatedkV, (double)oNewValue, nameplate.VaUnits) == false)
            {
              bValid = false;
            }
            else if(ValidateKVVoltages(m_oModel.Nameplate) == false)
            {
              // The second check takes the whole nameplate rather than the edited value, and
              // thanks to the else-if it runs only after the single value has passed its own
              // limits.
              bValid = false;
            }
            
            if(bValid == false)
            {
              grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
            }
            else
            {
              // A valid rated kV changes both the ratio nominal values and the overall results, so
              // both recalculations run.
              bDirtyTTRTests = true;
              bDirtyOverallTests = true;
            }
            break;
          }
          
          case nameof(nameplate.Va0):
          case nameof(nameplate.Va1):
          case nameof(nameplate.Va2):
          case nameof(nameplate.Va3):
          {
            // The Va cells follow the kV pattern, but their limits use EField.MVA_KVA, and a valid
            // value dirties only the overall tests, not the ratio tests.
            if(oNewValue == DBNull.Value)
            {
              oOldValue = "*";
              bValid = false;
            }
            else if(ValidateKVWithinLimits(EField.MVA_KVA, (double)oNewValue, nameplate.VaUnits) == false)
            {
              bValid = false;
            }
            
            if(bValid == false)
            {
              grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
            }
            else
            {
              bDirtyOverallTests = true;
            }
            break;
          }
          
          // Company, Division and Location only extend the shared pick lists, then fall through to
          // a notification with no relabel.
          case "Company":
          {
            // The new value is cast to string, so these selector cells must deliver text.
            // TestForAddListEntry gets the edited cell and the shared static list from
            // NameplateLeafPanelBase.
            TestForAddListEntry(ixRow, ixColumn, NameplateLeafPanelBase.s_cCompanies, (string)oNewValue);
            break;
          }
          
          case "Division":
          {
            TestForAddListEntry(ixRow, ixColumn, NameplateLeafPanelBase.s_cDivisions, (string)oNewValue);
            break;
          }
          
          case "Location":
          {
            TestForAddListEntry(ixRow, ixColumn, NameplateLeafPanelBase.s_cLocations, (string)oNewValue);
            break;
          }

          case nameof(nameplate.Configuration):
          {
            // Both names come from the localizer, so the prompt shows localized names and the
            // tests are moved under the displayed name of the old configuration.
            string oldConfig = Dta.Dta7DataModelLib.Localizer.EnumString(typeof(Dta.EConfiguration), (Dta.EConfiguration)oOldValue);
            string newConfig = Dta.Dta7DataModelLib.Localizer.EnumString(typeof(Dta.EConfiguration), (Dta.EConfiguration)oNewValue);

            // Standard tests are filed under the old configuration name before the new
            // configuration is applied, so that name must be taken before SetWindingConfiguration
            // runs.
            if(ConfirmConfigurationOrPhaseChange(oldConfig, newConfig))
            {
              ((Dta.SFRADataModel)m_oModel).MoveStandardTestsToCustomTests(oldConfig);
              Dta.EConfiguration eConfig = (Dta.EConfiguration)oNewValue;
              nameplate.SetWindingConfiguration(m_oModel.ApparatusType, eConfig);
              // Setting the flag makes the final NotifyModelChanged pass true, although a
              // configuration change by itself recalculates no tests.
              bRelabelTertiary = true;
            }
            else
            {
              // When the user declines, the cell is reverted and the method returns early, so
              // NotifyModelChanged is not called for the cancelled edit.
              grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
              return;
            }
            break;
          }

          case nameof(nameplate.Phases):
          {
            // Example: choosing Single gives SingleD1d1. If the nameplate held SingleDy, the
            // prompt compares those two names and, once accepted, the tests filed under SingleDy
            // are moved to custom tests.
            Dta.ENumPhases eNumPhases = (Dta.ENumPhases)oNewValue;
            Dta.EConfiguration eConfig = Dta.EConfiguration.Undefined;
            // One phase defaults to SingleD1d1. Three or Undefined phases leave the configuration
            // Undefined for the user to choose.
            switch (eNumPhases)
            {
              case Dta.ENumPhases.Single:
              {
                // Single D-d is the default config for 1 phase
                eConfig = Dta.EConfiguration.SingleD1d1;
                break;
              }
              case Dta.ENumPhases.Three:
              case Dta.ENumPhases.Undefined:
              {
                eConfig = Dta.EConfiguration.Undefined;
                break;
              }
            }
            Dta.EConfiguration existing = nameplate.Configuration;
            string sExisting = Dta.Dta7DataModelLib.Localizer.EnumString(typeof(Dta.EConfiguration), existing);
            string sSelected = Dta.Dta7DataModelLib.Localizer.EnumString(typeof(Dta.EConfiguration), eConfig);

            // The confirmation compares configuration names, not phase counts, because the stored
            // standard tests belong to a configuration.
            if(ConfirmConfigurationOrPhaseChange(sExisting, sSelected))
            {
              ((Dta.SFRADataModel)m_oModel).MoveStandardTestsToCustomTests(sExisting);
              // The Configuration property is written here explicitly, and SetWindingConfiguration
              // then applies the same value to the windings.
              nameplate.Configuration = eConfig;
              nameplate.SetWindingConfiguration(m_oModel.ApparatusType, eConfig);

              // The drop list is rebuilt for the new phase count. SingleD1d1 is then hidden again
              // unless it is the configuration just set.
              InitializeRemovedEnums();
              if(eConfig != Dta.EConfiguration.SingleD1d1)
              {
                m_cRemoveEnums.Add(Dta.EConfiguration.SingleD1d1); 
              }
              bRelabelTertiary = true;
            }
            else
            {
              grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
              return;
            }
            break;
          }

          case nameof(nameplate.YearOfMfg):
          {
            // The year is unboxed as int, so the binding must deliver a boxed int. A rejected year
            // is reverted and returns before any notification.
            if (!ValidYear((int)oNewValue))
            {
              // ValidYear runs on top of the min and max validation that ResyncGridToModel set on
              // the same cell.
              grid1.RefreshBinding(ixRow, ixColumn, oOldValue);
              return;
            }
            // A valid year dirties only the overall tests, not the ratio tests.
            bDirtyOverallTests = true;
            break;
          }

          case nameof(nameplate.HVWindingLine):
          case nameof(nameplate.LVWindingLine):
          case nameof(nameplate.TertiaryWindingLine):
          {
            // A winding line change affects only the ratio tests, not the overall results.
            bDirtyTTRTests = true;
            bRelabelTertiary = true;
            break;
          }

          case nameof(nameplate.TankType):
          case nameof(nameplate.Coolant):
          {
            // Tank type and coolant feed only the overall test recalculation.
            bDirtyOverallTests = true;
            break;
          }
        }

        // Each recalculation also forces a relabel, because recalculated results can change the
        // titles shown for the tertiary.
        if(bDirtyOverallTests)
        {
          // RecalculateOverallTests selects each session in turn and then restores the selection,
          // so the current session is the same after this call.
          RecalculateOverallTests(m_oModel);
          bRelabelTertiary = true;
        }
        if(bDirtyTTRTests)
        {
          RecalculateTurnsRatioTests(m_oModel);
          bRelabelTertiary = true;
        }
        // Example: a valid Va0 edit recalculates the overall tests and notifies with true, while a
        // rejected Va0 skips both steps and notifies with false.
        NotifyModelChanged(bRelabelTertiary);
      }
      #endregion

      /// <summary>
      /// Returns true when the change may go ahead. The user is asked only when SFRA standard
      /// results would be moved to custom tests.
      /// </summary>
      private bool ConfirmConfigurationOrPhaseChange(string sOldWindingConfig, string sNewWindingConfig)
      {
        // The count covers all sessions, so the prompt appears even when the current session has
        // no standard results but another session does.
        int iCountWithSFRAResults = m_oModel.GetSFRAStandardTestCountOverAllSessions();

        // Starting from Yes makes the method return true whenever no prompt is shown.
        DialogResult oRetVal = DialogResult.Yes;
        // The prompt appears only when some session already holds SFRA standard test results.
        // Otherwise the change is accepted without asking.
        if(iCountWithSFRAResults > 0)
        {
          // These FlexibleMessageBox settings are class-level, so they stay in effect for later
          // message boxes shown by any caller.
          FlexibleMessageBox.BACKCOLOR = System.Drawing.Color.AliceBlue;
          FlexibleMessageBox.FONT = new System.Drawing.Font("Tahoma", 10.0F, System.Drawing.FontStyle.Bold);
          FlexibleMessageBox.FONTCOLOR = System.Drawing.Color.DarkBlue;
          FlexibleMessageBox.MAX_WIDTH_FACTOR = 0.75;

          string sMessage = string.Format("{0}\n\n{1}\n\n{2}", 
            LocalizedStrings.SR.SFRA_ExistStandardTestsFound(sOldWindingConfig),
            LocalizedStrings.SR.SFRA_StdTestResultsWillBeMoveToCustom(sNewWindingConfig),
            LocalizedStrings.SR.SFRA_ChangeConfigurationConfirmation);
          // Choosing No returns false. Both callers then put the old value back in the cell and
          // return before NotifyModelChanged.
          oRetVal = FlexibleMessageBox.Show(this, sMessage, LocalizedStrings.SR.SFRA_ConfirmConfigChange, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }
        return (oRetVal == DialogResult.Yes);
      }
        
    #region Private Methods - Grid Layout
      /// <summary>
      /// Configures various properties of the grid
      /// </summary>
      private void InitializeGrid()
      {
        // BeginUpdate and EndUpdate bracket the style changes, so the grid is repainted once at
        // the end rather than after each change.
        grid1.BeginUpdate();
        // Row and column 0 are the grid headers. RBANNER holds the unused top banner.
        grid1.HideRows[0] = grid1.HideCols[0] = true;       
        grid1.HideRows[RBANNER] = true; 
        // The designer code turns this off. It is switched on here, at load time, for the runtime
        // layout.
        grid1.UseNewLayoutApproach = true;
        // Need to set these style overides at runtime to ensure the base styles are updated
        grid1.SetBaseStyle(RPHASES_VALUE, CPHASES_VALUE, EGridBaseStyle.EnumBindingCell);
        // Every combo cell gets the EnumBindingCell base style, including Manufacturer, which is
        // bound to a choice list rather than an enum.
        grid1.SetBaseStyle(RCONFIG_VALUE, CCONFIG_VALUE, EGridBaseStyle.EnumBindingCell);
        grid1.SetBaseStyle(RCLASS_VALUE, CCLASS_VALUE, EGridBaseStyle.EnumBindingCell);
        grid1.SetBaseStyle(RMFG_VALUE, CMFG_VALUE, EGridBaseStyle.EnumBindingCell);        
        grid1.SetBaseStyle(RTANKTYPE_VALUE, CTANKTYPE_VALUE, EGridBaseStyle.EnumBindingCell);
        grid1.SetBaseStyle(RCOOLANT_VALUE, CCOOLANT_VALUE, EGridBaseStyle.EnumBindingCell);
        grid1.SetBaseStyle(RMVAKVA_LABEL, CMVAKVAUNITS_VALUE, EGridBaseStyle.EnumBindingCell);
        // The H and X letter cells of the rated kV row are made read-only here. The Y cell for the
        // tertiary is styled per apparatus in ConfigureWindingFields.
        grid1.SetBaseStyle(RRATEDKV_LABEL, CRATEDKV0_LABEL, EGridBaseStyle.ReadOnly);
        grid1.SetBaseStyle(RRATEDKV_LABEL, CRATEDKV1_LABEL, EGridBaseStyle.ReadOnly);

        // Have to manually adjust drop down count as row height is not consistent when using appearance/autoresize
        grid1.DropDownRowCount = 40;
        // The Required By Expert System header row is hidden.
        grid1.HideRows[REXPERTSYSTEM_HDR] = true;
        grid1.SetRowHeight(18, 18, 5);
        
        grid1.EndUpdate(false);
      }
      /// <summary>
      /// Sets the literals for various cells in the grid View.
      /// </summary>
      private void InitializeGridLiterals()
      {
        string apparatus = LocalizedStrings.SR.ApparatusName_TwoWindingTransformer_Wrap;

        LocalizedStrings.SR.App_Nameplate_Nameplate(apparatus);
        // Transformer Details:
        grid1[RTRANSFRMRINFO_HDR, CTRANSFRMRINFO_HDR].Text = LocalizedStrings.SR.App_Nameplate_TransformerDetails;
        // Each label replaces the $-prefixed placeholder text that InitializeComponent put in the
        // same cell.
        grid1[RSERNUM_LABEL, CSERNUM_LABEL].Text = LocalizedStrings.SR.App_Nameplate_SerialNumber;
        grid1[RPHASES_LABEL, CPHASES_LABEL].Text = LocalizedStrings.SR.App_Nameplate_NumPhases;
        grid1[RCONFIG_LABEL, CCONFIG_LABEL].Text = LocalizedStrings.SR.App_Nameplate_Configuration;
        grid1[RCLASS_LABEL, CCLASS_LABEL].Text = LocalizedStrings.SR.App_Nameplate_Class;
        grid1[RMFG_LABEL, CMFG_LABEL].Text = LocalizedStrings.SR.App_Nameplate_Manufacturer;
        grid1[RMFGLOC_LABEL, CMFGLOC_LABEL].Text = LocalizedStrings.SR.App_Nameplate_MfrLocation;
        grid1[RCCT_LABEL, CCCT_LABEL].Text = LocalizedStrings.SR.App_Nameplate_CCTDesignation;
        grid1[ROILVOL_LABEL, COILVOL_LABEL].Text = LocalizedStrings.SR.App_Nameplate_OilVolume;
        grid1[RWEIGHT_LABEL, CWEIGHT_LABEL].Text = LocalizedStrings.SR.App_Nameplate_Weight;
        grid1[RBIL_LABEL, CBIL_LABEL].Text = LocalizedStrings.SR.App_Nameplate_BIL;
        grid1[RBIL_UNIT_LABEL, CBIL_UNIT_LABEL].Text = LocalizedStrings.SR.App_Nameplate_kV;
        
        // The tertiary kV letter label is not written here; ConfigureWindingFields sets or clears
        // it for each apparatus.
        grid1[RRATEDKV_LABEL, CRATEDKV_LABEL].Text = LocalizedStrings.SR.App_Nameplate_Rated_kV;
        grid1[RRATEDKV0_LABEL, CRATEDKV0_LABEL].Text = LocalizedStrings.SR.App_Nameplate_RatingHV;
        grid1[RRATEDKV1_LABEL, CRATEDKV1_LABEL].Text = LocalizedStrings.SR.App_Nameplate_RatingLV;
        grid1[REXPERTSYSTEM_HDR, CEXPERTSYSTEM_HDR].Text = LocalizedStrings.SR.App_Nameplate_RequiredExpertSystem;
        grid1[RMFGYEAR_LABEL, CMFGYEAR_LABEL].Text = LocalizedStrings.SR.App_Nameplate_YearofMfr;
        grid1[RTANKTYPE_LABEL, CTANKTYPE_LABEL].Text = LocalizedStrings.SR.App_Nameplate_TankType;
        grid1[RCOOLANT_LABEL, CCOOLANT_LABEL].Text = LocalizedStrings.SR.App_Nameplate_Coolant;
        grid1[RMVAKVA_LABEL, CMVAKVA_LABEL].Text = LocalizedStrings.SR.App_Nameplate_MVA_KVA;
        grid1[RPCTIMPEDANCE_LABEL, CPTCIMPEDANCE_LABEL].Text = LocalizedStrings.SR.AppLReact_Impedance;

        grid1[RCOMPANYINFO_HDR, CCOMPANYINFO_HDR].Text = LocalizedStrings.SR.App_Nameplate_CompanyInfo;
        grid1[RCOMPANY_LABEL, CCOMPANY_LABEL].Text = LocalizedStrings.SR.App_Nameplate_Company;
        grid1[RDIVISION_LABEL, CDIVISION_LABEL].Text = LocalizedStrings.SR.App_Nameplate_Division;        
        grid1[RLOCATION_LABEL, CLOCATION_LABEL].Text = LocalizedStrings.SR.App_Nameplate_Location;
        grid1[RSPECIALID_LABEL, CSPECIALID_LABEL].Text = LocalizedStrings.SR.App_Nameplate_SpecialID;
        // Only the HV and LV button texts are set here. ConfigureWindingFields writes the LV and
        // TV texts again and blanks them where a column is unused.
        grid1[RCONFIGHV_BTN, CCONFIGHV_BTN].Text = LocalizedStrings.SR.App_Nameplate_ClickToConfigure;
        grid1[RCONFIGLV_BTN, CCONFIGLV_BTN].Text = LocalizedStrings.SR.App_Nameplate_ClickToConfigure;

        //images setup
        grid1[RWINDINGBNR, CWINDINGBNR].Text = LocalizedStrings.SR.AppLayout_WindingsBanner;
        // ConfigureWindingFields overwrites these titles on every resync and changes them to HV/LV
        // or TV for the autotransformer types.
        grid1[RHVTITLE, CHVTITLE].Text = LocalizedStrings.SR.AppLayout_HV;
        grid1[RLVTITLE, CLVTITLE].Text = LocalizedStrings.SR.AppLayout_LV;
        //winding configurations
        grid1[RWINDINGS_LABEL, CWINDINGS_LABEL].Text = LocalizedStrings.SR.AppLayout_Windings;
        grid1[RTRANS_TYPE_LABEL, CTRANS_TYPE_LABEL].Text = LocalizedStrings.SR.App_Nameplate_TransformerType;
      }

      /// <summary>
      /// adds overrides for forward tab traps
      /// the value is the cell to forward to from the key cell
      /// </summary>
      private void ConfigureGridTabOverrides()
      {
        //application specific elements
        m_cForwardGridTabMap.Add((RSPECIALID_VALUE, CSPECIALID_VALUE), (RSERNUM_VALUE, CSERNUM_VALUE));
        // With these entries, Tab jumps from Special ID at (4, 13) to Serial Number at (7, 3),
        // from Transformer Type at (17, 3) to Year of Mfr at (20, 2), and from % Impedance at (24,
        // 2) to Company at (3, 3).
        m_cForwardGridTabMap.Add((RTRANS_TYPE_VALUE, CTRANS_TYPE_VALUE), (RMFGYEAR_VALUE, CMFGYEAR_VALUE));
        m_cForwardGridTabMap.Add((RPCTIMPEDANCE_VALUE, CPTCIMPEDANCE_VALUE), (RCOMPANY_VALUE, CCOMPANY_VALUE));
      }     

      /// <summary>
      /// Builds the list of configurations hidden from the Configuration drop list. It starts with
      /// every value except Undefined hidden, then puts back the ones allowed.
      /// </summary>
      private void InitializeRemovedEnums()
      {
        // eConfigurationList stays empty unless the apparatus switch below picks one of the four
        // lists.
        List<Dta.EConfiguration> eConfigurationList = new List<Dta.EConfiguration>();

        // The ArrayList is cleared and refilled rather than replaced, so m_cRemoveEnums keeps
        // referring to the same object.
        m_cRemoveEnums.Clear();
        // Start with removing all enums for Dta model
        foreach (Dta.EConfiguration config in Enum.GetValues(typeof(Dta.EConfiguration)))
        {
          if (config != Dta.EConfiguration.Undefined)
          {
            // Remove on this ArrayList compares the boxed enums by value, so a freshly boxed
            // configuration removes the matching entry.
            m_cRemoveEnums.Add(config);
          }
        }
        // The phase count is read from the model's nameplate, so a caller must update the
        // nameplate before calling this method.
        Dta.ENumPhases eNumPhases = ((Dta.TransformerNameplate)m_oModel.Nameplate).Phases;

        // Now add required configs for phases and apparatus types
        if (eNumPhases == Dta.ENumPhases.Single)
        {
          // Example: with Single phases the drop list offers only Undefined and SingleD1d1,
          // whatever the apparatus type.
          m_cRemoveEnums.Remove(Dta.EConfiguration.SingleD1d1);
          return;
        }

        // Fill list to remove based on apparatus type
        Obsaro.IO.EApparatus eApparatusType = m_oModel.ApparatusType;
        // An apparatus type outside these four leaves the list empty, so only Undefined stays
        // selectable.
        switch (eApparatusType)
        {
          case Obsaro.IO.EApparatus.TwoWindingTransformer:
            // The field lists are assigned, not copied, and are only read below, so removing
            // entries from m_cRemoveEnums never changes them.
            eConfigurationList = cTwoWindingConfigs;
            break;
          case Obsaro.IO.EApparatus.ThreeWindingTransformer:
            eConfigurationList = cThreeWindingConfigs;
            break;
          case Obsaro.IO.EApparatus.AutotransformerWithoutTertiary:
            eConfigurationList = cWithoutTertiaryConfigs;
            break;
          case Obsaro.IO.EApparatus.AutotransformerWithTertiary:
            eConfigurationList = cTertiaryConfigs;
            break;
        }

        // Based on apparatus add those winding configs to drop down skip list
        foreach(Dta.EConfiguration config in eConfigurationList)
        {
          // Example: a ThreeWindingTransformer with Three phases takes its 11 configurations out
          // of the hidden set, so the drop list offers Undefined plus those 11.
          m_cRemoveEnums.Remove(config);
        }
        // With phases still Undefined, SingleD1d1 is offered too, while SLost and SingleYy are
        // hidden even when the apparatus list allowed them.
        if (eNumPhases == Dta.ENumPhases.Undefined)
        {
          // Example: a TwoWindingTransformer with Undefined phases offers Undefined, SingleD1d1
          // and eight of its nine configurations, because SingleYy is hidden again.
          m_cRemoveEnums.Remove(Dta.EConfiguration.SingleD1d1);
          m_cRemoveEnums.Add(Dta.EConfiguration.SLost);
          m_cRemoveEnums.Add(Dta.EConfiguration.SingleYy);
        }
      }

      /// <summary>
      /// Caches the apparatus type and lays out the winding columns for it. ResyncToModel calls
      /// this before the grid is bound.
      /// </summary>
      private void InitalizeApparatusSpecificFields()
      {
        // The type comes from DtaDispatcher.Model, the same model that ResyncToModel has just
        // stored in m_oModel.
        m_eApparatus = DtaDispatcher.Model.ApparatusType;
        ConfigureWindingFields(m_eApparatus);
      }

      /// <summary>
      /// Lays out the winding section for one apparatus type. Unlisted types return without
      /// changing anything.
      /// </summary>
      private void ConfigureWindingFields(Obsaro.IO.EApparatus eApparatusType)
      {
        grid1.BeginUpdate();
        string hv = LocalizedStrings.SR.AppLayout_HV;
        string lv = LocalizedStrings.SR.AppLayout_LV;
        string tv = LocalizedStrings.SR.AppLayout_TV;
        string lvButton = LocalizedStrings.SR.App_Nameplate_ClickToConfigure;
        string tvButton = LocalizedStrings.SR.App_Nameplate_ClickToConfigure;
        // Used as the last column the two banners span: 15 covers HV and LV, 11 HV only, and 19
        // all three winding columns.
        int rowBannerEnd = 0;
        // The three flags start true and are cleared per apparatus: lowExists controls the LV
        // column, tertiaryExists the third column, and bRatingTertiaryExists the tertiary kV
        // label, value and winding line.
        bool tertiaryExists = true;
        bool lowExists = true;
        bool bRatingTertiaryExists = true;

        switch (eApparatusType)
        {
          case Obsaro.IO.EApparatus.TwoWindingTransformer:
          {
            // TwoWindingTransformer shows HV and LV columns and has no tertiary rating.
            rowBannerEnd = 15;
            // The TV title and button are blanked, and the third column stays hidden under the
            // Invisible range applied further down.
            tv = string.Empty;
            tvButton = string.Empty;
            tertiaryExists = false;
            bRatingTertiaryExists = false;
            break;
          }
          case Obsaro.IO.EApparatus.AutotransformerWithoutTertiary:
          {
            // AutotransformerWithoutTertiary shows one combined HV/LV column, so the LV and TV columns and their
            // buttons are blanked.
            rowBannerEnd = 11;
            // Example: for AutotransformerWithoutTertiary the banners span columns 9 to 11, and
            // only the HV column, titled HV/LV, stays visible.
            hv = LocalizedStrings.SR.AppLayout_HVLV;
            lv = tv = string.Empty;
            lvButton = tvButton = string.Empty;
            lowExists = false;
            tertiaryExists = false;
            bRatingTertiaryExists = false;
            break;
          }
          case Obsaro.IO.EApparatus.ThreeWindingTransformer:
          {
            // ThreeWindingTransformer keeps all the defaults: three winding columns, banners
            // through column 19 and the tertiary rating.
            rowBannerEnd = 19;
            break;
          }
          case Obsaro.IO.EApparatus.AutotransformerWithTertiary:
          {
            // AutotransformerWithTertiary shows HV/LV plus a tertiary drawn in the LV column. The tertiary
            // rating stays, but the third column does not.
            rowBannerEnd = 15;
            // The LV column is titled TV and keeps its configure button, matching grid1_CellClick,
            // which maps that column to the tertiary winding for this type.
            hv = LocalizedStrings.SR.AppLayout_HVLV;
            lv = LocalizedStrings.SR.AppLayout_TV;
            tv = string.Empty;
            tvButton = string.Empty;
            tertiaryExists = false;
            break;
          }
          default:
          {
            return;
          }
        }

        // Existing covered ranges are removed before re-adding, so a resync for another apparatus
        // type can shrink or widen them instead of stacking on the old spans.
        GridRangeInfo range1 = grid1.Model.CoveredRanges.FindRange(RTRANSFRMRINFO_HDR, CTRANSFRMRINFO_HDR);
        // FindRange returns GridRangeInfo.Empty when no covered range holds the cell, and in that
        // case the removal is skipped.
        if(range1 != GridRangeInfo.Empty)
        {
          grid1.Model.CoveredRanges.Remove(range1);
        }

        range1 = grid1.Model.CoveredRanges.FindRange(RWINDINGBNR, CWINDINGBNR);
        if(range1 != GridRangeInfo.Empty)
        {
          grid1.Model.CoveredRanges.Remove(range1);
        }

        range1 = grid1.Model.CoveredRanges.FindRange(RLVIMAGE, CLVIMAGE);
        if(range1 != GridRangeInfo.Empty)
        {
          grid1.Model.CoveredRanges.Remove(range1);
        }

        range1 = grid1.Model.CoveredRanges.FindRange(RTVIMAGE, CTVIMAGE);
        if(range1 != GridRangeInfo.Empty)
        {
          grid1.Model.CoveredRanges.Remove(range1);
        }

        // Everything from column 12 to 19 between the section header and the button row is hidden
        // first. The blocks below make visible again only the columns this apparatus uses.
        grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RTRANSFRMRINFO_HDR, 12, RCONFIGTV_BTN, CTVIMAGE_END));
        // Example: for TwoWindingTransformer rowBannerEnd is 15, so the header covers (6, 1) to
        // (6, 15) and the banner covers (7, 9) to (7, 15).
        grid1.Model.CoveredRanges.Add(GridRangeInfo.Cells(RTRANSFRMRINFO_HDR, CTRANSFRMRINFO_HDR, RTRANSFRMRINFO_HDR, rowBannerEnd));
        grid1[RTRANSFRMRINFO_HDR, CTRANSFRMRINFO_HDR].CellType = "Static";
        grid1[RTRANSFRMRINFO_HDR, CTRANSFRMRINFO_HDR].CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
        grid1.Model.CoveredRanges.Add(GridRangeInfo.Cells(RWINDINGBNR, CWINDINGBNR, RWINDINGBNR, rowBannerEnd));
        grid1[RWINDINGBNR, CWINDINGBNR].CellType = "Static";
        grid1[RWINDINGBNR, CWINDINGBNR].CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;

        // The LV picture spans rows 10 to 15 across columns 13 to 15, with its vector name in the
        // row above.
        if(lowExists)
        {
          // Setting base styles on the title, vector name, button and image cells replaces the
          // Invisible style those cells got above.
          grid1.Model.CoveredRanges.Add(GridRangeInfo.Cells(RLVIMAGE, CLVIMAGE, RLASTIMAGE, CLVIMAGE_END));
          grid1.Model.CoveredRanges.Add(GridRangeInfo.Cells(RLV_VECTORNAME, CLV_VECTORNAME, RLV_VECTORNAME, CLV_VECTORNAME_END));
          grid1.SetBaseStyle(RLVTITLE, CLVTITLE, EGridBaseStyle.ColumnHeader4);
          grid1.SetBaseStyle(RLV_VECTORNAME, CLV_VECTORNAME, EGridBaseStyle.ReadOnly);
          grid1.SetBaseStyle(RCONFIGLV_BTN, CCONFIGLV_BTN, EGridBaseStyle.ColumnHeader4);
          grid1.SetBaseStyle(RLVIMAGE, CLVIMAGE, EGridBaseStyle.Image);
        }

        // The TV picture spans rows 10 to 15 across columns 17 to 19.
        if(tertiaryExists)
        {
          // The same steps for the third column; of the four types, only ThreeWindingTransformer
          // leaves tertiaryExists true.
          grid1.Model.CoveredRanges.Add(GridRangeInfo.Cells(RTVIMAGE, CTVIMAGE, RLASTIMAGE, CTVIMAGE_END));
          grid1.Model.CoveredRanges.Add(GridRangeInfo.Cells(RTV_VECTORNAME, CTV_VECTORNAME, RTV_VECTORNAME, CTV_VECTORNAME_END));
          grid1.SetBaseStyle(RTV_TITLE, CTV_TITLE, EGridBaseStyle.ColumnHeader4);
          grid1.SetBaseStyle(RTV_VECTORNAME, CTV_VECTORNAME, EGridBaseStyle.ReadOnly);
          grid1.SetBaseStyle(RCONFIGTV_BTN, CCONFIGTV_BTN, EGridBaseStyle.ColumnHeader4);
          grid1.SetBaseStyle(RTVIMAGE, CTVIMAGE, EGridBaseStyle.Image);
        }

        // Only TwoWindingTransformer and AutotransformerWithoutTertiary clear this flag, so
        // AutotransformerWithTertiary keeps the tertiary kV and winding line without having a
        // third column.
        if(bRatingTertiaryExists)
        {
          grid1.SetBaseStyle(RRATEDKV2_LABEL, CRATEDKV2_LABEL, EGridBaseStyle.ReadOnly);
          grid1.SetBaseStyle(RRATEDKV2_VALUE, CRATEDKV2_VALUE, EGridBaseStyle.Standard);
          grid1[RRATEDKV2_LABEL, CRATEDKV2_LABEL].Text = LocalizedStrings.SR.App_Nameplate_RatingTertiary; 
        }
        else
        {
          grid1[RRATEDKV2_LABEL, CRATEDKV2_LABEL].Text = string.Empty;
          // Without a tertiary rating, the tertiary kV label, its value and the tertiary winding
          // line combo are hidden together.
          grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RRATEDKV2_LABEL, CRATEDKV2_LABEL, RRATEDKV2_VALUE, CRATEDKV2_VALUE));
          grid1.SetBaseStyle(EGridBaseStyle.Invisible, GridRangeInfo.Cells(RTVWINDING_VALUE, CTVWINDING_VALUE, RTVWINDING_VALUE, CTVWINDING_VALUE));
        }

        // Titles and button texts are written last, so the empty strings chosen above blank out
        // unused columns.
        grid1[RHVTITLE, CHVTITLE].Text = hv;
        grid1[RLVTITLE, CLVTITLE].Text = lv;
        grid1[RTV_TITLE, CTV_TITLE].Text = tv;
        grid1[RCONFIGLV_BTN, CCONFIGLV_BTN].Text = lvButton;
        grid1[RCONFIGTV_BTN, CCONFIGTV_BTN].Text = tvButton;
        
        grid1.EndUpdate();
      }

      #endregion

    /// <summary>
    /// Turns ratio tests are calculated when nameplate changes affect characteristic values.
    /// </summary>
    /// <param name="oModel">The DtaLib DataModel object</param>
    public static void RecalculateTurnsRatioTests(Dta.DataModel oModel)
    {
      // All three winding pairs are processed for every apparatus. Each routine skips sessions
      // that have no tests for a pair, so a pair without tests changes no results.
      RecalcObsaroRatioLists(oModel, Dta.EWindingPairs.HighToLow);
      RecalcObsaroRatioLists(oModel, Dta.EWindingPairs.HighToTertiary);
      RecalcObsaroRatioLists(oModel, Dta.EWindingPairs.LowToTertiary);

      RecalcTurnsRatioLists(oModel, Dta.EWindingPairs.HighToLow);
      RecalcTurnsRatioLists(oModel, Dta.EWindingPairs.HighToTertiary);
      RecalcTurnsRatioLists(oModel, Dta.EWindingPairs.LowToTertiary);

      // LV turns ratio results change only where IsLVTTRSupported and AreWindingsConfigured both
      // pass inside RecalcLVTTRatioLists.
      RecalcLVTTRatioLists(oModel, Dta.EWindingPairs.HighToLow);
      RecalcLVTTRatioLists(oModel, Dta.EWindingPairs.HighToTertiary);
      RecalcLVTTRatioLists(oModel, Dta.EWindingPairs.LowToTertiary);
    }

    /// <summary>
    /// Recalculate all Obsaro Ratio tests for the specified winding pair
    /// </summary>
    /// <param name="oModel">The Dta DataModel object</param>
    /// <param name="eWindingPairs">The selected winding pair for Turns Ratio</param>
    private static void RecalcObsaroRatioLists(Dta.DataModel oModel, Dta.EWindingPairs eWindingPairs)
    {
      // The pair decides which two windings the helper compares. Its TurnsRatioFormulaType picks
      // the formula for the one test plan that every session below shares.
      Dta.WindingDetails hv = oModel.GetHVWindingDetails(eWindingPairs);
      Dta.WindingDetails lv = oModel.GetLVWindingDetails(eWindingPairs);
      Obsaro.ObsaroTestAssistant.Test.TTRHelpers.LVTTRHelper oHelper = new Obsaro.ObsaroTestAssistant.Test.TTRHelpers.LVTTRHelper(hv, lv);
      ObsaroRatioTestPlan testPlan = new ObsaroRatioTestPlan(oModel, oHelper.TurnsRatioFormulaType());

      foreach(Dta.DtaSession session in oModel.DtaSession)
      {
        List<Dta.ObsaroRatioTest> list = oModel.GetObsaroRatioTestList(session, eWindingPairs);

        // Sessions with no tests for this pair are skipped.
        if(list == null || list.Count == 0)
        {
          continue;
        }

        // A new setup helper is made for each session that has tests. It overwrites each test's
        // nominal values from the nameplate before the results are recomputed.
        Dta.TurnsRatioSetupHelper helper = new Dta.TurnsRatioSetupHelper(oModel);

        // set nominal values to nameplate ratings
        foreach(Dta.ObsaroRatioTest test in list)
        {
          helper.InitializeObsaroTTRNameplateValues(test, eWindingPairs);
        }

        // The cap winding fields come from the model for this pair, whereas RecalcTurnsRatioLists
        // builds its own.
        Dta.ObsaroRatioCapWindingFields capFields = oModel.GetObsaroRatioWindings(eWindingPairs).DRCapWindingFields;
        testPlan.RecalculateResults(list, eWindingPairs, capFields);
      }
    }

    /// <summary>
    /// Recalculate all LV Turns Ratio tests for the specified winding pair
    /// </summary>
    /// <param name="oModel">The Dta DataModel object</param>
    /// <param name="eWindingPairs">The selected winding pair for Turns Ratio</param>
    private static void RecalcLVTTRatioLists(Dta.DataModel oModel, Dta.EWindingPairs eWindingPairs)
    {
      // Winding lines and details are read once for the pair and reused for every session.
      Dta.EWindingLine hvWindingLine = oModel.GetHVWindingLine(eWindingPairs);
      Dta.EWindingLine lvWindingLine = oModel.GetLVWindingLine(eWindingPairs);
      Dta.WindingDetails hv = oModel.GetHVWindingDetails(eWindingPairs);
      Dta.WindingDetails lv = oModel.GetLVWindingDetails(eWindingPairs);
      Obsaro.ObsaroTestAssistant.Test.TTRHelpers.LVTTRHelper oHelper = new Obsaro.ObsaroTestAssistant.Test.TTRHelpers.LVTTRHelper(hv, lv);

      // The whole LV turns ratio recalculation is skipped when the apparatus does not support it
      // or its windings are not yet configured.
      if(!oHelper.IsLVTTRSupported(oModel.ApparatusType) || !oHelper.AreWindingsConfigured(oModel.ApparatusType))
      {
        return;
      }

      foreach(Dta.DtaSession session in oModel.DtaSession)
      {
        List<Dta.LV_TTRatioTest> list = oModel.GetLVTTRatioTestList(session, eWindingPairs);

        if(list == null || list.Count == 0)
        {
          continue;
        }

        Dta.TurnsRatioSetupHelper helper = new Dta.TurnsRatioSetupHelper(oModel);

        // set nominal values to nameplate ratings
        foreach(Dta.LV_TTRatioTest test in list)
        {
          helper.InitializeLVTTRNameplateValues(test, eWindingPairs);
        }

        // A new test plan is built for each session, from the winding lines read above and the
        // helper's formula type.
        LV_TTRatioTestPlan testPlan = new LV_TTRatioTestPlan(oModel, hvWindingLine, lvWindingLine, null, oHelper.TurnsRatioFormulaType());
        testPlan.RecalculateResults(list);
      }
    }

    /// <summary>
    /// Recalculate all Turns Ratio tests for the specified winding pair
    /// </summary>
    /// <param name="oModel">The Dta DataModel object</param>
    /// <param name="eWindingPairs">The selected winding pair for Turns Ratio</param>
    private static void RecalcTurnsRatioLists(Dta.DataModel oModel, Dta.EWindingPairs eWindingPairs)
    {
      // A fresh cap field set is used with only the accuracy copied over. Nominal values are not
      // re-read from the nameplate here, unlike the other two recalculations.
      Dta.ObsaroRatioCapWindingFields capFields = new Dta.ObsaroRatioCapWindingFields();
      Dta.WindingDetails hv = oModel.GetHVWindingDetails(eWindingPairs);
      Dta.WindingDetails lv = oModel.GetLVWindingDetails(eWindingPairs);
      Obsaro.ObsaroTestAssistant.Test.TTRHelpers.LVTTRHelper oHelper = new Obsaro.ObsaroTestAssistant.Test.TTRHelpers.LVTTRHelper(hv, lv);

      ObsaroRatioTestPlan testPlan = new ObsaroRatioTestPlan(oModel, oHelper.TurnsRatioFormulaType());
      
      // One capFields object serves the whole loop; its Accuracy is overwritten before each
      // RecalculateResults call.
      foreach(Dta.DtaSession session in oModel.DtaSession)
      {
        List<Dta.TurnsRatioTest> ratioList = oModel.GetTurnsRatioTestList(session, eWindingPairs);

        if(ratioList != null && ratioList.Count > 0)
        {
          // Read only where there are tests: an apparatus without a turns ratio nameplate
          // (Miscellaneous) has none.
          capFields.Accuracy = oModel.CurrentSessionApparatus.TurnsRatioNameplate.TurnsRatioFields.Accuracy;
          // Accuracy is read from CurrentSessionApparatus, so every session in this loop uses the
          // selected session's accuracy value.
          testPlan.RecalculateResults(ratioList, eWindingPairs, capFields);
        }
      }
    }

    /// <summary>
    /// SFRA tests may need to be recalculated when nameplate properties change
    /// because they affect the standard test DataCategory titles.
    /// </summary>
    /// <param name="oModel">The DtaLib DataModel object</param>
    public static void RecalculateOverallTests(Dta.DataModel oModel)
    {
      // VoltageRegulator and VLTC are accepted too, so this public method also works for those
      // apparatus types. Any other type returns without touching the sessions.
      if(oModel.ApparatusType == Obsaro.IO.EApparatus.TwoWindingTransformer ||
         oModel.ApparatusType == Obsaro.IO.EApparatus.ThreeWindingTransformer ||
         oModel.ApparatusType == Obsaro.IO.EApparatus.AutotransformerWithoutTertiary ||
		     oModel.ApparatusType == Obsaro.IO.EApparatus.AutotransformerWithTertiary ||
         oModel.ApparatusType == Obsaro.IO.EApparatus.VoltageRegulator ||
         oModel.ApparatusType == Obsaro.IO.EApparatus.VLTC)
      {
        // OverallTestPlan works on the selected session, so each session is selected in turn and
        // the user's selection is restored afterwards.
        int iSessionIndex = oModel.CurrentDtaSessionIndex;

        // Sessions are visited from last to first.
        for(int iDta = oModel.DtaSession.Count - 1; iDta >= 0; iDta--)
        {
          // Example: with three sessions and session 1 selected, sessions 2, 1 and 0 are
          // recalculated in that order, and session 1 is selected again at the end.
          oModel.SelectDtaSession(iDta);

          // A fresh OverallTestPlan is built after each selection, so it sees that session as the
          // current one.
          Obsaro.ObsaroTestAssistant.Test.OverallTestPlan oPlan = new Obsaro.ObsaroTestAssistant.Test.OverallTestPlan(oModel);
          oPlan.RecalculateResults();
        }
        
        oModel.SelectDtaSession(iSessionIndex);
      }
    }

    /// <summary>
    /// Inductance and Exciting Circuits reference the nameplate in their graph legends
    /// so when the nameplate winding configuration changes, we need to update the
    /// excitation current study settings
    /// </summary>
    /// <param name="oModel">The DtaLib DataModel object</param>
    public static void ResetTransformerExcitingCircuitDescriptions(Dta.DataModel oModel)
    {
      // The same six apparatus types pass as in RecalculateOverallTests; any other type returns at
      // once.
      if(oModel.ApparatusType != Obsaro.IO.EApparatus.TwoWindingTransformer &&
         oModel.ApparatusType != Obsaro.IO.EApparatus.ThreeWindingTransformer &&
         oModel.ApparatusType != Obsaro.IO.EApparatus.AutotransformerWithoutTertiary &&
         oModel.ApparatusType != Obsaro.IO.EApparatus.AutotransformerWithTertiary &&
         oModel.ApparatusType != Obsaro.IO.EApparatus.VoltageRegulator &&
         oModel.ApparatusType != Obsaro.IO.EApparatus.VLTC)
      {
        return;
      }

      // Walks back from the current session to the first one.
      for(int iSession = oModel.CurrentDtaSessionIndex; iSession >= 0; iSession--)
      {
        // The cast is covered by the apparatus check above, which lets only transformer-like
        // apparatus through.
        Dta.Transformer transformer = (Dta.Transformer)oModel.DtaSession[iSession].Apparatus;
        // Circuit descriptions belong to each session's own apparatus, so every visited session is
        // judged and reset on its own.
        Dta.ExcitingConnections ecs = transformer.ExcitingConnections;

        // Example: one test with mA2 of 0.5, in an otherwise empty session, keeps all nine
        // descriptions of that session unchanged.
        bool bHasExcitingData = false;

        foreach(Dta.ExcitingTest xt in transformer.ExcitingTests)
        {
          // double.MinValue marks an exciting current reading that was never taken. Any real
          // reading keeps the session's circuit descriptions as they are.
          if(xt.ExcitingFields.mA1 != double.MinValue || xt.ExcitingFields.mA2 != double.MinValue || xt.ExcitingFields.mA3 != double.MinValue)
          {
            bHasExcitingData = true;
            break;
          }
        }

        if(!bHasExcitingData)
        {
          // All nine circuit descriptions go back to MTransformer, so graph legends follow the new
          // winding setup.
          ecs.M4CircuitDescription1 = ecs.M4CircuitDescription2 = ecs.M4CircuitDescription3 = DtaCommon.ECircuitDescription.MTransformer;
          ecs.M7SingleCircuitDescription1 = ecs.M7SingleCircuitDescription2 = ecs.M7SingleCircuitDescription3 = DtaCommon.ECircuitDescription.MTransformer;
          ecs.M7DualCircuitDescription1 = ecs.M7DualCircuitDescription2 = ecs.M7DualCircuitDescription3 = DtaCommon.ECircuitDescription.MTransformer;
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      // Only the designer container is disposed here. The grid is a child control in Controls,
      // which Control.Dispose releases through base.Dispose.
      if(disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// ColCount 19 and RowCount 24 must cover every row and column constant above.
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
      GridRangeStyle gridRangeStyle92 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle93 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle94 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle95 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle96 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle97 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle98 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle99 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle100 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle101 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle102 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle103 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle104 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle105 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle106 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle107 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle108 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle109 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle110 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle111 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle112 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle113 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle114 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle115 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle116 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle117 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle118 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle119 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle120 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle121 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle122 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle123 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle124 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle125 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle126 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle127 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle128 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle129 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle130 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle131 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle132 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle133 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle134 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle135 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle136 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle137 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle138 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle139 = new GridRangeStyle();
      GridRangeStyle gridRangeStyle140 = new GridRangeStyle();
      this.grid1 = new BoundGrid();
      ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
      this.SuspendLayout();
      // 
      // grid1
      // 
      this.grid1.ActivateCurrentCellBehavior = GridCellActivateAction.ClickOnCell | GridCellActivateAction.SelectAll;
      this.grid1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.grid1.ClickedOnDisabledCellBehavior = GridClickedOnDisabledCellBehavior.ResetCurrentCell;
      this.grid1.ColCount = 19;
      this.grid1.ColWidthEntries.AddRange(new GridColWidth[] {
            new GridColWidth(0, 35),
            new GridColWidth(1, 131),
            new GridColWidth(2, 51),
            new GridColWidth(3, 51),
            new GridColWidth(4, 51),
            new GridColWidth(5, 51),
            new GridColWidth(6, 51),
            new GridColWidth(7, 51),
            new GridColWidth(8, 5),
            new GridColWidth(9, 74),
            new GridColWidth(10, 5),
            new GridColWidth(11, 74),
            new GridColWidth(12, 5),
            new GridColWidth(13, 74),
            new GridColWidth(14, 5),
            new GridColWidth(15, 74),
            new GridColWidth(16, 5),
            new GridColWidth(17, 74),
            new GridColWidth(18, 5),
            new GridColWidth(19, 66)});
      this.grid1.CoveredRanges.AddRange(new GridRangeInfo[] {
            GridRangeInfo.Cells(3, 1, 3, 2),
            GridRangeInfo.Cells(4, 1, 4, 2),
            GridRangeInfo.Cells(7, 1, 7, 2),
            GridRangeInfo.Cells(8, 1, 8, 2),
            GridRangeInfo.Cells(9, 1, 9, 2),
            GridRangeInfo.Cells(10, 1, 10, 2),
            GridRangeInfo.Cells(11, 1, 11, 2),
            GridRangeInfo.Cells(12, 1, 12, 2),
            GridRangeInfo.Cells(13, 1, 13, 2),
            GridRangeInfo.Cells(8, 9, 8, 11),
            GridRangeInfo.Cells(20, 11, 20, 15),
            GridRangeInfo.Cells(1, 1, 1, 15),
            GridRangeInfo.Cells(2, 1, 2, 15),
            GridRangeInfo.Cells(18, 9, 18, 15),
            GridRangeInfo.Cells(6, 1, 6, 15),
            GridRangeInfo.Cells(8, 13, 8, 15),
            GridRangeInfo.Cells(16, 3, 16, 4),
            GridRangeInfo.Cells(23, 2, 23, 3),
            GridRangeInfo.Cells(23, 4, 23, 5),
            GridRangeInfo.Cells(7, 9, 7, 15),
            GridRangeInfo.Cells(8, 17, 8, 19),
            GridRangeInfo.Cells(14, 3, 14, 4),
            GridRangeInfo.Cells(14, 1, 14, 2),
            GridRangeInfo.Cells(15, 3, 15, 4),
            GridRangeInfo.Cells(15, 1, 15, 2),
            GridRangeInfo.Cells(16, 9, 16, 11),
            GridRangeInfo.Cells(16, 17, 16, 19),
            GridRangeInfo.Cells(16, 13, 16, 15),
            GridRangeInfo.Cells(10, 9, 15, 11),
            GridRangeInfo.Cells(10, 13, 15, 15),
            GridRangeInfo.Cells(10, 17, 15, 19),
            GridRangeInfo.Cells(9, 9, 9, 11),
            GridRangeInfo.Cells(9, 13, 9, 15),
            GridRangeInfo.Cells(9, 17, 9, 19),
            GridRangeInfo.Cells(23, 6, 23, 7),
            GridRangeInfo.Cells(21, 11, 21, 15),
            GridRangeInfo.Cells(16, 5, 16, 7),
            GridRangeInfo.Cells(15, 5, 15, 7),
            GridRangeInfo.Cells(13, 3, 13, 7),
            GridRangeInfo.Cells(12, 3, 12, 7),
            GridRangeInfo.Cells(8, 3, 8, 7),
            GridRangeInfo.Cells(11, 3, 11, 7),
            GridRangeInfo.Cells(7, 3, 7, 7),
            GridRangeInfo.Cells(20, 9, 20, 10),
            GridRangeInfo.Cells(21, 9, 21, 10),
            GridRangeInfo.Cells(22, 9, 22, 10),
            GridRangeInfo.Cells(3, 3, 3, 7),
            GridRangeInfo.Cells(4, 3, 4, 7),
            GridRangeInfo.Cells(20, 2, 20, 7),
            GridRangeInfo.Cells(21, 6, 21, 7),
            GridRangeInfo.Cells(3, 9, 3, 12),
            GridRangeInfo.Cells(3, 13, 3, 15),
            GridRangeInfo.Cells(4, 9, 4, 12),
            GridRangeInfo.Cells(14, 5, 14, 7),
            GridRangeInfo.Cells(4, 13, 4, 15),
            GridRangeInfo.Cells(16, 1, 16, 2),
            GridRangeInfo.Cells(17, 1, 17, 2),
            GridRangeInfo.Cells(9, 3, 9, 7),
            GridRangeInfo.Cells(10, 3, 10, 7),
            GridRangeInfo.Cells(17, 3, 17, 7),
            GridRangeInfo.Cells(24, 2, 24, 3),
            GridRangeInfo.Cells(19, 1, 19, 15)});
      this.grid1.DefaultColWidth = 100;
      this.grid1.DefaultRowHeight = 23;
      this.grid1.ForceGridToExactSize = false;
      this.grid1.ForceVerticalFitToParent = false;
      this.grid1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.grid1.HighlightFrozenLine = false;
      this.grid1.HMargin = 10;
      this.grid1.HorizontalThumbTrack = true;
      this.grid1.HScrollBehavior = GridScrollbarMode.Disabled;
      this.grid1.HScrollPixel = true;
      this.grid1.Location = new System.Drawing.Point(5, 5);
      this.grid1.MaxRows = -1;
      this.grid1.Name = "grid1";
      this.grid1.Properties.BackgroundColor = System.Drawing.Color.AliceBlue;
      gridRangeStyle1.Range = GridRangeInfo.Col(8);
      gridRangeStyle1.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle2.Range = GridRangeInfo.Col(10);
      gridRangeStyle2.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle3.Range = GridRangeInfo.Col(12);
      gridRangeStyle3.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle4.Range = GridRangeInfo.Col(14);
      gridRangeStyle4.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle5.Range = GridRangeInfo.Col(16);
      gridRangeStyle5.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle6.Range = GridRangeInfo.Col(18);
      gridRangeStyle6.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle7.Range = GridRangeInfo.Rows(1, 2);
      gridRangeStyle7.StyleInfo.CellType = "Static";
      gridRangeStyle8.Range = GridRangeInfo.Cell(1, 1);
      gridRangeStyle8.StyleInfo.BaseStyle = "TableBanner";
      gridRangeStyle8.StyleInfo.CellType = "Static";
      gridRangeStyle8.StyleInfo.Text = "$Nameplate";
      gridRangeStyle9.Range = GridRangeInfo.Cells(1, 16, 4, 17);
      gridRangeStyle9.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle10.Range = GridRangeInfo.Cells(1, 19, 4, 19);
      gridRangeStyle10.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle11.Range = GridRangeInfo.Cell(2, 1);
      gridRangeStyle11.StyleInfo.BaseStyle = "TableBanner";
      gridRangeStyle11.StyleInfo.CellType = "Static";
      gridRangeStyle11.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
      gridRangeStyle11.StyleInfo.Text = "$Company Information";
      gridRangeStyle12.Range = GridRangeInfo.Cells(2, 2, 2, 5);
      gridRangeStyle12.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
      gridRangeStyle13.Range = GridRangeInfo.Cells(2, 9, 2, 15);
      gridRangeStyle13.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
      gridRangeStyle14.Range = GridRangeInfo.Cell(3, 1);
      gridRangeStyle14.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle14.StyleInfo.CellType = "Static";
      gridRangeStyle14.StyleInfo.Text = "$Company";
      gridRangeStyle15.Range = GridRangeInfo.Cells(3, 2, 4, 2);
      gridRangeStyle15.StyleInfo.CellType = "Static";
      gridRangeStyle16.Range = GridRangeInfo.Cells(3, 3, 4, 3);
      gridRangeStyle16.StyleInfo.CellType = "ComboBox";
      gridRangeStyle16.StyleInfo.DropDownStyle = GridDropDownStyle.Exclusive;
      gridRangeStyle17.Range = GridRangeInfo.Cells(3, 4, 4, 4);
      gridRangeStyle17.StyleInfo.BaseStyle = "Standard";
      gridRangeStyle17.StyleInfo.DropDownStyle = GridDropDownStyle.Exclusive;
      gridRangeStyle17.StyleInfo.Text = "";
      gridRangeStyle18.Range = GridRangeInfo.Cell(3, 5);
      gridRangeStyle18.StyleInfo.CellType = "Static";
      gridRangeStyle18.StyleInfo.DropDownStyle = GridDropDownStyle.Exclusive;
      gridRangeStyle19.Range = GridRangeInfo.Cells(3, 6, 4, 6);
      gridRangeStyle19.StyleInfo.DropDownStyle = GridDropDownStyle.Exclusive;
      gridRangeStyle20.Range = GridRangeInfo.Cell(3, 9);
      gridRangeStyle20.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle20.StyleInfo.Text = "$Location";
      gridRangeStyle21.Range = GridRangeInfo.Cell(3, 11);
      gridRangeStyle21.StyleInfo.BaseStyle = "Standard";
      gridRangeStyle21.StyleInfo.CellType = "TextBox";
      gridRangeStyle21.StyleInfo.DropDownStyle = GridDropDownStyle.Exclusive;
      gridRangeStyle22.Range = GridRangeInfo.Cells(3, 12, 3, 13);
      gridRangeStyle22.StyleInfo.BaseStyle = "Standard";
      gridRangeStyle22.StyleInfo.CellType = "ComboBox";
      gridRangeStyle23.Range = GridRangeInfo.Cell(3, 14);
      gridRangeStyle23.StyleInfo.BaseStyle = "Standard";
      gridRangeStyle23.StyleInfo.CellType = "ComboBox";
      gridRangeStyle23.StyleInfo.DropDownStyle = GridDropDownStyle.Exclusive;
      gridRangeStyle24.Range = GridRangeInfo.Cell(3, 15);
      gridRangeStyle24.StyleInfo.BaseStyle = "Standard";
      gridRangeStyle24.StyleInfo.CellType = "TextBox";
      gridRangeStyle24.StyleInfo.DropDownStyle = GridDropDownStyle.Exclusive;
      gridRangeStyle25.Range = GridRangeInfo.Cell(4, 1);
      gridRangeStyle25.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle25.StyleInfo.CellType = "Static";
      gridRangeStyle25.StyleInfo.Text = "$Division";
      gridRangeStyle26.Range = GridRangeInfo.Cells(4, 5, 4, 6);
      gridRangeStyle26.StyleInfo.DropDownStyle = GridDropDownStyle.Exclusive;
      gridRangeStyle27.Range = GridRangeInfo.Cell(4, 9);
      gridRangeStyle27.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle27.StyleInfo.CellType = "Static";
      gridRangeStyle27.StyleInfo.Text = "$Special Id";
      gridRangeStyle28.Range = GridRangeInfo.Cell(4, 11);
      gridRangeStyle28.StyleInfo.DropDownStyle = GridDropDownStyle.AutoComplete;
      gridRangeStyle29.Range = GridRangeInfo.Cell(4, 12);
      gridRangeStyle29.StyleInfo.BaseStyle = "Standard";
      gridRangeStyle30.Range = GridRangeInfo.Cell(4, 13);
      gridRangeStyle30.StyleInfo.CellType = "TextBox";
      gridRangeStyle31.Range = GridRangeInfo.Cell(4, 14);
      gridRangeStyle31.StyleInfo.BaseStyle = "Standard";
      gridRangeStyle32.Range = GridRangeInfo.Row(5);
      gridRangeStyle32.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle33.Range = GridRangeInfo.Row(6);
      gridRangeStyle33.StyleInfo.BaseStyle = "Standard";
      gridRangeStyle33.StyleInfo.CellType = "Static";
      gridRangeStyle34.Range = GridRangeInfo.Cell(6, 1);
      gridRangeStyle34.StyleInfo.BaseStyle = "TableBanner";
      gridRangeStyle34.StyleInfo.CellType = "Static";
      gridRangeStyle34.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
      gridRangeStyle34.StyleInfo.Text = "$Transformer Information";
      gridRangeStyle35.Range = GridRangeInfo.Cells(6, 2, 6, 5);
      gridRangeStyle35.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
      gridRangeStyle36.Range = GridRangeInfo.Cells(6, 9, 6, 15);
      gridRangeStyle36.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
      gridRangeStyle37.Range = GridRangeInfo.Cells(6, 16, 7, 19);
      gridRangeStyle37.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle38.Range = GridRangeInfo.Cell(7, 1);
      gridRangeStyle38.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle38.StyleInfo.CellType = "Static";
      gridRangeStyle38.StyleInfo.Text = "$Serial Number";
      gridRangeStyle39.Range = GridRangeInfo.Cells(7, 2, 16, 2);
      gridRangeStyle39.StyleInfo.CellType = "Static";
      gridRangeStyle40.Range = GridRangeInfo.Cell(7, 9);
      gridRangeStyle40.StyleInfo.BaseStyle = "ColumnHeader3";
      gridRangeStyle40.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
      gridRangeStyle40.StyleInfo.Text = "$Winding Configuration";
      gridRangeStyle41.Range = GridRangeInfo.Cells(7, 10, 7, 15);
      gridRangeStyle41.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
      gridRangeStyle42.Range = GridRangeInfo.Cell(8, 1);
      gridRangeStyle42.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle42.StyleInfo.CellType = "Static";
      gridRangeStyle42.StyleInfo.Text = "$Number of Phases";
      gridRangeStyle43.Range = GridRangeInfo.Cells(8, 3, 11, 3);
      gridRangeStyle43.StyleInfo.CellType = "ComboBox";
      gridRangeStyle44.Range = GridRangeInfo.Cell(8, 9);
      gridRangeStyle44.StyleInfo.BaseStyle = "ColumnHeader4";
      gridRangeStyle44.StyleInfo.Text = "$High Voltage";
      gridRangeStyle45.Range = GridRangeInfo.Cell(8, 13);
      gridRangeStyle45.StyleInfo.BaseStyle = "ColumnHeader4";
      gridRangeStyle45.StyleInfo.Text = "$Low Voltage";
      gridRangeStyle46.Range = GridRangeInfo.Cell(8, 17);
      gridRangeStyle46.StyleInfo.BaseStyle = "ColumnHeader4";
      gridRangeStyle46.StyleInfo.Text = "$Tertiary Voltage";
      gridRangeStyle47.Range = GridRangeInfo.Cell(9, 1);
      gridRangeStyle47.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle47.StyleInfo.CellType = "Static";
      gridRangeStyle47.StyleInfo.Text = "$Configuration";
      gridRangeStyle48.Range = GridRangeInfo.Cells(9, 9, 9, 10);
      gridRangeStyle48.StyleInfo.BackgroundImageMode = GridBackgroundImageMode.Normal;
      gridRangeStyle48.StyleInfo.BaseStyle = "ReadOnly";
      gridRangeStyle48.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle48.StyleInfo.ImageIndex = -1;
      gridRangeStyle48.StyleInfo.ImageSizeMode = GridImageSizeMode.StretchImage;
      gridRangeStyle49.Range = GridRangeInfo.Cell(9, 11);
      gridRangeStyle49.StyleInfo.BackgroundImageMode = GridBackgroundImageMode.Normal;
      gridRangeStyle49.StyleInfo.BaseStyle = "Image";
      gridRangeStyle49.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle49.StyleInfo.ImageIndex = -1;
      gridRangeStyle49.StyleInfo.ImageSizeMode = GridImageSizeMode.Normal;
      gridRangeStyle49.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(249, 247, 242));
      gridRangeStyle50.Range = GridRangeInfo.Cells(9, 13, 9, 14);
      gridRangeStyle50.StyleInfo.BaseStyle = "ReadOnly";
      gridRangeStyle50.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle50.StyleInfo.ImageIndex = -1;
      gridRangeStyle50.StyleInfo.ImageList = null;
      gridRangeStyle50.StyleInfo.ImageSizeMode = GridImageSizeMode.StretchImage;
      gridRangeStyle51.Range = GridRangeInfo.Cell(9, 15);
      gridRangeStyle51.StyleInfo.BaseStyle = "Image";
      gridRangeStyle51.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle51.StyleInfo.ImageIndex = -1;
      gridRangeStyle51.StyleInfo.ImageList = null;
      gridRangeStyle51.StyleInfo.ImageSizeMode = GridImageSizeMode.Normal;
      gridRangeStyle51.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(249, 247, 242));
      gridRangeStyle52.Range = GridRangeInfo.Cells(9, 16, 14, 16);
      gridRangeStyle52.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle53.Range = GridRangeInfo.Cell(9, 17);
      gridRangeStyle53.StyleInfo.BaseStyle = "ReadOnly";
      gridRangeStyle53.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle53.StyleInfo.CellType = "Static";
      gridRangeStyle53.StyleInfo.ImageIndex = -1;
      gridRangeStyle53.StyleInfo.ImageList = null;
      gridRangeStyle53.StyleInfo.ImageSizeMode = GridImageSizeMode.StretchImage;
      gridRangeStyle53.StyleInfo.Text = "";
      gridRangeStyle54.Range = GridRangeInfo.Cell(9, 18);
      gridRangeStyle54.StyleInfo.BaseStyle = "ReadOnly";
      gridRangeStyle54.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle54.StyleInfo.CellType = "Image";
      gridRangeStyle54.StyleInfo.ImageIndex = -1;
      gridRangeStyle54.StyleInfo.ImageList = null;
      gridRangeStyle54.StyleInfo.ImageSizeMode = GridImageSizeMode.AutoSize;
      gridRangeStyle54.StyleInfo.Text = "";
      gridRangeStyle55.Range = GridRangeInfo.Cell(9, 19);
      gridRangeStyle55.StyleInfo.BaseStyle = "Image";
      gridRangeStyle55.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle55.StyleInfo.CellType = "Image";
      gridRangeStyle55.StyleInfo.ImageIndex = -1;
      gridRangeStyle55.StyleInfo.ImageList = null;
      gridRangeStyle55.StyleInfo.ImageSizeMode = GridImageSizeMode.Normal;
      gridRangeStyle55.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.FromArgb(249, 247, 242));
      gridRangeStyle55.StyleInfo.Text = "";
      gridRangeStyle56.Range = GridRangeInfo.Cell(10, 1);
      gridRangeStyle56.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle56.StyleInfo.CellType = "Static";
      gridRangeStyle56.StyleInfo.Text = "$Class";
      gridRangeStyle57.Range = GridRangeInfo.Cells(10, 9, 10, 11);
      gridRangeStyle57.StyleInfo.BaseStyle = "Image";
      gridRangeStyle57.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle58.Range = GridRangeInfo.Cells(10, 13, 13, 15);
      gridRangeStyle58.StyleInfo.BaseStyle = "Image";
      gridRangeStyle58.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle58.StyleInfo.ImageIndex = -1;
      gridRangeStyle58.StyleInfo.ImageList = null;
      gridRangeStyle58.StyleInfo.ImageSizeMode = GridImageSizeMode.StretchImage;
      gridRangeStyle59.Range = GridRangeInfo.Cells(10, 17, 13, 17);
      gridRangeStyle59.StyleInfo.BaseStyle = "Image";
      gridRangeStyle59.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle59.StyleInfo.CellType = "Image";
      gridRangeStyle59.StyleInfo.ImageIndex = -1;
      gridRangeStyle59.StyleInfo.ImageList = null;
      gridRangeStyle59.StyleInfo.ImageSizeMode = GridImageSizeMode.StretchImage;
      gridRangeStyle59.StyleInfo.Text = "";
      gridRangeStyle60.Range = GridRangeInfo.Cell(10, 18);
      gridRangeStyle60.StyleInfo.BaseStyle = "Image";
      gridRangeStyle60.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle60.StyleInfo.CellType = "Image";
      gridRangeStyle60.StyleInfo.ImageIndex = -1;
      gridRangeStyle60.StyleInfo.ImageList = null;
      gridRangeStyle60.StyleInfo.ImageSizeMode = GridImageSizeMode.AutoSize;
      gridRangeStyle60.StyleInfo.Text = "";
      gridRangeStyle61.Range = GridRangeInfo.Cells(10, 19, 13, 19);
      gridRangeStyle61.StyleInfo.BaseStyle = "Image";
      gridRangeStyle61.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle61.StyleInfo.CellType = "Image";
      gridRangeStyle61.StyleInfo.ImageIndex = -1;
      gridRangeStyle61.StyleInfo.ImageList = null;
      gridRangeStyle61.StyleInfo.ImageSizeMode = GridImageSizeMode.StretchImage;
      gridRangeStyle61.StyleInfo.Text = "";
      gridRangeStyle62.Range = GridRangeInfo.Cell(11, 1);
      gridRangeStyle62.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle62.StyleInfo.CellType = "Static";
      gridRangeStyle62.StyleInfo.Text = "$Manufacturer";
      gridRangeStyle63.Range = GridRangeInfo.Cells(11, 9, 13, 11);
      gridRangeStyle63.StyleInfo.BackgroundImageMode = GridBackgroundImageMode.Normal;
      gridRangeStyle63.StyleInfo.BaseStyle = "Image";
      gridRangeStyle63.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle63.StyleInfo.ImageIndex = -1;
      gridRangeStyle63.StyleInfo.ImageSizeMode = GridImageSizeMode.StretchImage;
      gridRangeStyle64.Range = GridRangeInfo.Cells(11, 18, 12, 19);
      gridRangeStyle64.StyleInfo.BaseStyle = "Image";
      gridRangeStyle64.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle64.StyleInfo.CellType = "Image";
      gridRangeStyle64.StyleInfo.ImageIndex = -1;
      gridRangeStyle64.StyleInfo.ImageList = null;
      gridRangeStyle64.StyleInfo.ImageSizeMode = GridImageSizeMode.StretchImage;
      gridRangeStyle64.StyleInfo.Text = "";
      gridRangeStyle65.Range = GridRangeInfo.Cell(12, 1);
      gridRangeStyle65.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle65.StyleInfo.CellType = "Static";
      gridRangeStyle65.StyleInfo.Text = "$Manufacturer Location";
      gridRangeStyle66.Range = GridRangeInfo.Cell(13, 1);
      gridRangeStyle66.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle66.StyleInfo.CellType = "Static";
      gridRangeStyle66.StyleInfo.Text = "$CCT Designation";
      gridRangeStyle67.Range = GridRangeInfo.Cell(13, 18);
      gridRangeStyle67.StyleInfo.BaseStyle = "Image";
      gridRangeStyle67.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle67.StyleInfo.CellType = "Image";
      gridRangeStyle67.StyleInfo.ImageIndex = -1;
      gridRangeStyle67.StyleInfo.ImageList = null;
      gridRangeStyle67.StyleInfo.ImageSizeMode = GridImageSizeMode.AutoSize;
      gridRangeStyle67.StyleInfo.Text = "";
      gridRangeStyle68.Range = GridRangeInfo.Cell(14, 1);
      gridRangeStyle68.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle68.StyleInfo.CellType = "Static";
      gridRangeStyle68.StyleInfo.Text = "$Oil Volume";
      gridRangeStyle69.Range = GridRangeInfo.Cells(14, 5, 15, 6);
      gridRangeStyle69.StyleInfo.CellType = "ComboBox";
      gridRangeStyle70.Range = GridRangeInfo.Cell(14, 9);
      gridRangeStyle70.StyleInfo.BaseStyle = "Image";
      gridRangeStyle70.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle70.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle70.StyleInfo.Font.Bold = false;
      gridRangeStyle70.StyleInfo.Text = "";
      gridRangeStyle71.Range = GridRangeInfo.Cells(14, 10, 14, 11);
      gridRangeStyle71.StyleInfo.BaseStyle = "Image";
      gridRangeStyle71.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle71.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle72.Range = GridRangeInfo.Cell(14, 13);
      gridRangeStyle72.StyleInfo.BaseStyle = "Image";
      gridRangeStyle72.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle72.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle72.StyleInfo.Font.Bold = true;
      gridRangeStyle72.StyleInfo.Text = "";
      gridRangeStyle73.Range = GridRangeInfo.Cells(14, 14, 14, 15);
      gridRangeStyle73.StyleInfo.BaseStyle = "Image";
      gridRangeStyle73.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle73.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle73.StyleInfo.Font.Bold = true;
      gridRangeStyle74.Range = GridRangeInfo.Cell(14, 17);
      gridRangeStyle74.StyleInfo.BaseStyle = "Image";
      gridRangeStyle74.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle74.StyleInfo.Borders.Top = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle74.StyleInfo.CellType = "Image";
      gridRangeStyle74.StyleInfo.Font.Bold = true;
      gridRangeStyle74.StyleInfo.Text = "";
      gridRangeStyle75.Range = GridRangeInfo.Cells(14, 18, 14, 19);
      gridRangeStyle75.StyleInfo.BaseStyle = "Image";
      gridRangeStyle75.StyleInfo.Borders.Bottom = new GridBorder(GridBorderStyle.Solid);
      gridRangeStyle75.StyleInfo.CellType = "Image";
      gridRangeStyle75.StyleInfo.Text = "";
      gridRangeStyle76.Range = GridRangeInfo.Cell(15, 1);
      gridRangeStyle76.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle76.StyleInfo.CellType = "Static";
      gridRangeStyle76.StyleInfo.Text = "$Weight";
      gridRangeStyle77.Range = GridRangeInfo.Cell(15, 9);
      gridRangeStyle77.StyleInfo.BaseStyle = "Image";
      gridRangeStyle77.StyleInfo.Font.Bold = true;
      gridRangeStyle77.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
      gridRangeStyle77.StyleInfo.Text = "";
      gridRangeStyle78.Range = GridRangeInfo.Cell(15, 10);
      gridRangeStyle78.StyleInfo.BaseStyle = "Image";
      gridRangeStyle79.Range = GridRangeInfo.Cell(15, 11);
      gridRangeStyle79.StyleInfo.BaseStyle = "Image";
      gridRangeStyle79.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
      gridRangeStyle79.StyleInfo.Text = "";
      gridRangeStyle80.Range = GridRangeInfo.Cell(15, 13);
      gridRangeStyle80.StyleInfo.BaseStyle = "Image";
      gridRangeStyle80.StyleInfo.Font.Bold = true;
      gridRangeStyle80.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
      gridRangeStyle80.StyleInfo.Text = "";
      gridRangeStyle81.Range = GridRangeInfo.Cell(15, 14);
      gridRangeStyle81.StyleInfo.BaseStyle = "Image";
      gridRangeStyle82.Range = GridRangeInfo.Cell(15, 15);
      gridRangeStyle82.StyleInfo.BaseStyle = "Image";
      gridRangeStyle82.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
      gridRangeStyle82.StyleInfo.Text = "";
      gridRangeStyle83.Range = GridRangeInfo.Cell(15, 17);
      gridRangeStyle83.StyleInfo.BaseStyle = "Image";
      gridRangeStyle83.StyleInfo.Font.Bold = true;
      gridRangeStyle83.StyleInfo.Text = "";
      gridRangeStyle84.Range = GridRangeInfo.Cell(15, 18);
      gridRangeStyle84.StyleInfo.BaseStyle = "Image";
      gridRangeStyle85.Range = GridRangeInfo.Cell(15, 19);
      gridRangeStyle85.StyleInfo.BaseStyle = "Image";
      gridRangeStyle85.StyleInfo.Text = "";
      gridRangeStyle86.Range = GridRangeInfo.Cell(16, 1);
      gridRangeStyle86.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle86.StyleInfo.CellType = "Static";
      gridRangeStyle86.StyleInfo.Text = "$BIL";
      gridRangeStyle87.Range = GridRangeInfo.Cell(16, 3);
      gridRangeStyle87.StyleInfo.CellValueType = null;
      gridRangeStyle88.Range = GridRangeInfo.Cell(16, 5);
      gridRangeStyle88.StyleInfo.BaseStyle = "ReadOnly";
      gridRangeStyle88.StyleInfo.CellType = "TextBox";
      gridRangeStyle88.StyleInfo.Text = "$kV";
      gridRangeStyle89.Range = GridRangeInfo.Cell(16, 6);
      gridRangeStyle89.StyleInfo.BaseStyle = "";
      gridRangeStyle89.StyleInfo.CellType = "Static";
      gridRangeStyle89.StyleInfo.Text = "";
      gridRangeStyle90.Range = GridRangeInfo.Cell(16, 9);
      gridRangeStyle90.StyleInfo.BaseStyle = "ColumnHeader4";
      gridRangeStyle90.StyleInfo.Font.Bold = true;
      gridRangeStyle90.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
      gridRangeStyle90.StyleInfo.Text = "$Configure HV Winding";
      gridRangeStyle91.Range = GridRangeInfo.Cells(16, 10, 16, 11);
      gridRangeStyle91.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle91.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
      gridRangeStyle92.Range = GridRangeInfo.Cell(16, 12);
      gridRangeStyle92.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle92.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
      gridRangeStyle93.Range = GridRangeInfo.Cell(16, 13);
      gridRangeStyle93.StyleInfo.BaseStyle = "ColumnHeader4";
      gridRangeStyle93.StyleInfo.Font.Bold = true;
      gridRangeStyle93.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Center;
      gridRangeStyle93.StyleInfo.Text = "$Configure LV Winding";
      gridRangeStyle94.Range = GridRangeInfo.Cells(16, 14, 16, 15);
      gridRangeStyle94.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle94.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
      gridRangeStyle95.Range = GridRangeInfo.Cell(16, 17);
      gridRangeStyle95.StyleInfo.BaseStyle = "ColumnHeader4";
      gridRangeStyle95.StyleInfo.Font.Bold = true;
      gridRangeStyle95.StyleInfo.Text = "$Configure TV Winding";
      gridRangeStyle96.Range = GridRangeInfo.Cells(16, 18, 18, 19);
      gridRangeStyle96.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle97.Range = GridRangeInfo.Cell(17, 1);
      gridRangeStyle97.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle97.StyleInfo.Text = "$Transformer Type";
      gridRangeStyle98.Range = GridRangeInfo.Cell(17, 3);
      gridRangeStyle98.StyleInfo.BaseStyle = "ComboExclusive";
      gridRangeStyle99.Range = GridRangeInfo.Cells(17, 4, 17, 7);
      gridRangeStyle99.StyleInfo.BaseStyle = "Standard";
      gridRangeStyle100.Range = GridRangeInfo.Cells(17, 9, 17, 19);
      gridRangeStyle100.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle101.Range = GridRangeInfo.Cell(18, 1);
      gridRangeStyle101.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle101.StyleInfo.CellType = "Static";
      gridRangeStyle101.StyleInfo.Text = "";
      gridRangeStyle102.Range = GridRangeInfo.Cell(18, 2);
      gridRangeStyle102.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle102.StyleInfo.CellType = "TextBox";
      gridRangeStyle102.StyleInfo.Text = "";
      gridRangeStyle103.Range = GridRangeInfo.Cells(18, 3, 18, 5);
      gridRangeStyle103.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle103.StyleInfo.CellType = "Static";
      gridRangeStyle103.StyleInfo.Text = "";
      gridRangeStyle104.Range = GridRangeInfo.Cells(18, 6, 18, 7);
      gridRangeStyle104.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle105.Range = GridRangeInfo.Cell(18, 9);
      gridRangeStyle105.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle105.StyleInfo.CellType = "Static";
      gridRangeStyle106.Range = GridRangeInfo.Cells(18, 10, 18, 15);
      gridRangeStyle106.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle107.Range = GridRangeInfo.Cells(18, 17, 18, 19);
      gridRangeStyle107.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle108.Range = GridRangeInfo.Cell(19, 1);
      gridRangeStyle108.StyleInfo.BaseStyle = "TableBanner";
      gridRangeStyle108.StyleInfo.CellType = "Static";
      gridRangeStyle108.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
      gridRangeStyle108.StyleInfo.Text = "$Required By Expert System";
      gridRangeStyle109.Range = GridRangeInfo.Cells(19, 2, 19, 5);
      gridRangeStyle109.StyleInfo.HorizontalAlignment = GridHorizontalAlignment.Left;
      gridRangeStyle110.Range = GridRangeInfo.Cells(19, 16, 24, 17);
      gridRangeStyle110.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle111.Range = GridRangeInfo.Cells(19, 19, 24, 19);
      gridRangeStyle111.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle112.Range = GridRangeInfo.Cell(20, 1);
      gridRangeStyle112.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle112.StyleInfo.Text = "$Year of Mfr.";
      gridRangeStyle113.Range = GridRangeInfo.Cell(20, 9);
      gridRangeStyle113.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle113.StyleInfo.CellType = "Static";
      gridRangeStyle113.StyleInfo.Text = "$Tank Type";
      gridRangeStyle114.Range = GridRangeInfo.Cell(20, 11);
      gridRangeStyle114.StyleInfo.CellType = "ComboBox";
      gridRangeStyle115.Range = GridRangeInfo.Cells(20, 12, 21, 12);
      gridRangeStyle115.StyleInfo.BaseStyle = "Standard";
      gridRangeStyle115.StyleInfo.CellType = "TextBox";
      gridRangeStyle116.Range = GridRangeInfo.Cell(21, 1);
      gridRangeStyle116.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle116.StyleInfo.Text = "$MVA/KVA";
      gridRangeStyle117.Range = GridRangeInfo.Cell(21, 3);
      gridRangeStyle117.StyleInfo.CellType = "TextBox";
      gridRangeStyle118.Range = GridRangeInfo.Cell(21, 6);
      gridRangeStyle118.StyleInfo.CellType = "ComboBox";
      gridRangeStyle119.Range = GridRangeInfo.Cell(21, 9);
      gridRangeStyle119.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle119.StyleInfo.CellType = "Static";
      gridRangeStyle119.StyleInfo.Text = "$Coolant";
      gridRangeStyle120.Range = GridRangeInfo.Cells(21, 10, 22, 10);
      gridRangeStyle120.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle121.Range = GridRangeInfo.Cell(21, 11);
      gridRangeStyle121.StyleInfo.BaseStyle = "Standard";
      gridRangeStyle121.StyleInfo.CellType = "ComboBox";
      gridRangeStyle121.StyleInfo.Text = "";
      gridRangeStyle122.Range = GridRangeInfo.Cell(21, 13);
      gridRangeStyle122.StyleInfo.BaseStyle = "Standard";
      gridRangeStyle123.Range = GridRangeInfo.Cell(21, 15);
      gridRangeStyle123.StyleInfo.BaseStyle = "Standard";
      gridRangeStyle124.Range = GridRangeInfo.Cell(22, 1);
      gridRangeStyle124.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle124.StyleInfo.Text = "$Rated kV";
      gridRangeStyle125.Range = GridRangeInfo.Cell(22, 2);
      gridRangeStyle125.StyleInfo.Text = "$H";
      gridRangeStyle126.Range = GridRangeInfo.Cell(22, 3);
      gridRangeStyle126.StyleInfo.Text = "";
      gridRangeStyle127.Range = GridRangeInfo.Cell(22, 4);
      gridRangeStyle127.StyleInfo.Text = "$X";
      gridRangeStyle128.Range = GridRangeInfo.Cell(22, 5);
      gridRangeStyle128.StyleInfo.Text = "";
      gridRangeStyle129.Range = GridRangeInfo.Cell(22, 6);
      gridRangeStyle129.StyleInfo.Text = "$Y";
      gridRangeStyle130.Range = GridRangeInfo.Cell(22, 9);
      gridRangeStyle130.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle130.StyleInfo.Text = "";
      gridRangeStyle131.Range = GridRangeInfo.Cell(22, 11);
      gridRangeStyle131.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle131.StyleInfo.CellType = "TextBox";
      gridRangeStyle132.Range = GridRangeInfo.Cells(22, 12, 24, 17);
      gridRangeStyle132.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle133.Range = GridRangeInfo.Cell(23, 1);
      gridRangeStyle133.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle133.StyleInfo.Text = "$Windings";
      gridRangeStyle134.Range = GridRangeInfo.Cell(23, 2);
      gridRangeStyle134.StyleInfo.BaseStyle = "ComboExclusive";
      gridRangeStyle135.Range = GridRangeInfo.Cell(23, 4);
      gridRangeStyle135.StyleInfo.BaseStyle = "ComboExclusive";
      gridRangeStyle136.Range = GridRangeInfo.Cell(23, 6);
      gridRangeStyle136.StyleInfo.BaseStyle = "ComboExclusive";
      gridRangeStyle137.Range = GridRangeInfo.Cells(23, 9, 24, 9);
      gridRangeStyle137.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle138.Range = GridRangeInfo.Cells(23, 11, 24, 19);
      gridRangeStyle138.StyleInfo.BaseStyle = "Invisible";
      gridRangeStyle139.Range = GridRangeInfo.Cell(24, 1);
      gridRangeStyle139.StyleInfo.BaseStyle = "RowHeader3";
      gridRangeStyle139.StyleInfo.Text = "% Impedance";
      gridRangeStyle140.Range = GridRangeInfo.Cells(24, 4, 24, 19);
      gridRangeStyle140.StyleInfo.BaseStyle = "Invisible";
      this.grid1.RangeStyles.AddRange(new GridRangeStyle[] {
            gridRangeStyle1, gridRangeStyle2, gridRangeStyle3, gridRangeStyle4, gridRangeStyle5,
            gridRangeStyle6, gridRangeStyle7, gridRangeStyle8, gridRangeStyle9, gridRangeStyle10,
            gridRangeStyle11, gridRangeStyle12, gridRangeStyle13, gridRangeStyle14, gridRangeStyle15,
            gridRangeStyle16, gridRangeStyle17, gridRangeStyle18, gridRangeStyle19, gridRangeStyle20,
            gridRangeStyle21, gridRangeStyle22, gridRangeStyle23, gridRangeStyle24, gridRangeStyle25,
            gridRangeStyle26, gridRangeStyle27, gridRangeStyle28, gridRangeStyle29, gridRangeStyle30,
            gridRangeStyle31, gridRangeStyle32, gridRangeStyle33, gridRangeStyle34, gridRangeStyle35,
            gridRangeStyle36, gridRangeStyle37, gridRangeStyle38, gridRangeStyle39, gridRangeStyle40,
            gridRangeStyle41, gridRangeStyle42, gridRangeStyle43, gridRangeStyle44, gridRangeStyle45,
            gridRangeStyle46, gridRangeStyle47, gridRangeStyle48, gridRangeStyle49, gridRangeStyle50,
            gridRangeStyle51, gridRangeStyle52, gridRangeStyle53, gridRangeStyle54, gridRangeStyle55,
            gridRangeStyle56, gridRangeStyle57, gridRangeStyle58, gridRangeStyle59, gridRangeStyle60,
            gridRangeStyle61, gridRangeStyle62, gridRangeStyle63, gridRangeStyle64, gridRangeStyle65,
            gridRangeStyle66, gridRangeStyle67, gridRangeStyle68, gridRangeStyle69, gridRangeStyle70,
            gridRangeStyle71, gridRangeStyle72, gridRangeStyle73, gridRangeStyle74, gridRangeStyle75,
            gridRangeStyle76, gridRangeStyle77, gridRangeStyle78, gridRangeStyle79, gridRangeStyle80,
            gridRangeStyle81, gridRangeStyle82, gridRangeStyle83, gridRangeStyle84, gridRangeStyle85,
            gridRangeStyle86, gridRangeStyle87, gridRangeStyle88, gridRangeStyle89, gridRangeStyle90,
            gridRangeStyle91, gridRangeStyle92, gridRangeStyle93, gridRangeStyle94, gridRangeStyle95,
            gridRangeStyle96, gridRangeStyle97, gridRangeStyle98, gridRangeStyle99, gridRangeStyle100,
            gridRangeStyle101, gridRangeStyle102, gridRangeStyle103, gridRangeStyle104, gridRangeStyle105,
            gridRangeStyle106, gridRangeStyle107, gridRangeStyle108, gridRangeStyle109, gridRangeStyle110,
            gridRangeStyle111, gridRangeStyle112, gridRangeStyle113, gridRangeStyle114, gridRangeStyle115,
            gridRangeStyle116, gridRangeStyle117, gridRangeStyle118, gridRangeStyle119, gridRangeStyle120,
            gridRangeStyle121, gridRangeStyle122, gridRangeStyle123, gridRangeStyle124, gridRangeStyle125,
            gridRangeStyle126, gridRangeStyle127, gridRangeStyle128, gridRangeStyle129, gridRangeStyle130,
            gridRangeStyle131, gridRangeStyle132, gridRangeStyle133, gridRangeStyle134, gridRangeStyle135,
            gridRangeStyle136, gridRangeStyle137, gridRangeStyle138, gridRangeStyle139, gridRangeStyle140});
      this.grid1.ResizeColsBehavior = GridResizeCellsBehavior.ResizeSingle | GridResizeCellsBehavior.InsideGrid | GridResizeCellsBehavior.IgnoreHeaders;
      this.grid1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.grid1.RowCount = 24;
      this.grid1.RowHeightEntries.AddRange(new GridRowHeight[] {
            new GridRowHeight(0, 21),
            new GridRowHeight(3, 27),
            new GridRowHeight(4, 27),
            new GridRowHeight(5, 5),
            new GridRowHeight(8, 29),
            new GridRowHeight(18, 21)});
      this.grid1.Size = new System.Drawing.Size(985, 573);
      this.grid1.SizingParent = this;
      this.grid1.SmartSizeBox = false;
      this.grid1.TabIndex = 0;
      this.grid1.ThemeName = "SystemTheme";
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
      // TransformerNameplatePanel_2X3XAT
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.AliceBlue;
      this.Controls.Add(this.grid1);
      this.Name = "TransformerNameplatePanel_2X3XAT";
      this.Size = new System.Drawing.Size(1148, 695);
      ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
