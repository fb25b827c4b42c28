using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CysaRo;
using BelreLio;
using Obsaro.IO;
using Obsaro.UI;
using Obsaro.UI.Shared;
using Obsaro.UI.OuterTabPanels;
using Obsaro.SFRA6DataModel;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class ApparatusPanel : DtaOuterTabPanelBase
    {
        //**************************************************************************************************************************************************************************************//
        #region StartupFunctions

        //Required designer variable.
        private System.ComponentModel.IContainer components = null;

        public ApparatusPanel()
        {
            InitializeComponent();

            //When Configure Results Templates is used from the File Menu then there will not be an apparatus selected.
            if (DtaDispatcher.Model == null)
                return;

            base.HintText = string.Format(SR.AppPanel_AdminHint, CysaRo.CysaRo.Localizer.EnumString( typeof( EApparatus ), DtaDispatcher.Model.ApparatusType));
            
            switch (DtaDispatcher.Model.ApparatusType)
            {
                case EApparatus.TwoWindingTransformer:
                    BuildUI(PanelLayoutDefinitions.cTwoWindingTransformerApparatusPanels);
                    break;
                case EApparatus.DryTypeTransformer:
                    BuildUI(PanelLayoutDefinitions.cDryTypeTransformerApparatusPanels);
                    break;
                case EApparatus.ThreeWindingTransformer:
                    BuildUI(PanelLayoutDefinitions.cThreeWindingTransformerApparatusPanels);
                    break;
                case EApparatus.RotatingMachinery:
                    BuildUI(PanelLayoutDefinitions.cRotatingMachineryApparatusPanels);
                    break;
                case EApparatus.SF6DeadTankBreaker:
                    BuildUI(PanelLayoutDefinitions.cSF6BreakerApparatusPanels);
                    break;
                case EApparatus.OilCircuitBreaker:
                    BuildUI(PanelLayoutDefinitions.cOilBreakerApparatusPanels);
                    break;
                case EApparatus.VacuumBreaker:
                    BuildUI(PanelLayoutDefinitions.cVacuumBreakerApparatusPanels);
                    break;
                case EApparatus.AirBlastBreaker:
                    BuildUI(PanelLayoutDefinitions.cAirBlastBreakerApparatusPanels);
                    break;
                case EApparatus.AirMagneticBreaker:
                    BuildUI(PanelLayoutDefinitions.cAirMagneticBreakerApparatusPanels);
                    break;
                case EApparatus.LiveTankBreaker:
                    BuildUI(PanelLayoutDefinitions.cLiveTankBreakerApparatusPanels);
                    break;
                case EApparatus.Recloser:
                    BuildUI(PanelLayoutDefinitions.cRecloserApparatusPanels);
                    break;
                case EApparatus.CurrentTransformer:
                    BuildUI(PanelLayoutDefinitions.cCurrentTransformerApparatusPanels);
                    break;
                case EApparatus.AutotransformerWithoutTertiary:
                    BuildUI(PanelLayoutDefinitions.cAutoTransformerWithoutTertiaryApparatusPanels);
                    break;
                case EApparatus.AutotransformerWithTertiary:
                    BuildUI(PanelLayoutDefinitions.cAutoTransformerWithTertiaryApparatusPanels);
                    break;
                case EApparatus.PotentialTransformer:
                    BuildUI(PanelLayoutDefinitions.cPotentialTransformerApparatusPanels);
                    break;
                case EApparatus.CablesAndTerminations:
                    BuildUI(PanelLayoutDefinitions.cCablesAndTerminatorsApparatusPanels);
                    break;
                case EApparatus.Miscellaneous:
                    BuildUI(PanelLayoutDefinitions.cMiscellaneousApparatusPanels);
                    break;
                case EApparatus.SurgeArrester:
					BuildUI(PanelLayoutDefinitions.cSurgeArresterApparatusPanels);
                    break;
                case EApparatus.CouplingCapacitor:
                    BuildUI(PanelLayoutDefinitions.cCouplingCapacitorApparatusPanels);
                    break;
                case EApparatus.Reactor:
                    BuildUI(PanelLayoutDefinitions.cReactorApparatusPanels);
                    break;
                case EApparatus.VoltageRegulator:
                    BuildUI(PanelLayoutDefinitions.cVoltageRegulatorApparatusPanels);
                    break;
                case EApparatus.SpareBushing:
                    BuildUI(PanelLayoutDefinitions.cSpareBushingApparatusPanels);
                    break;
                case EApparatus.CapacitorBank:
                    BuildUI(PanelLayoutDefinitions.cCapacitorBankApparatusPanels);
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        private void BuildUI(ENameplatePanels[] cApparatusPanels)
        {
            for (int j = 0; j < cApparatusPanels.Length; j++)
            {
                switch (cApparatusPanels[j])
                {
                    case ENameplatePanels.ThreeWindingTransformerNameplate:
                        AddInnerTabPanel(new TransformerNameplatePanel_2X3XAT(), SR.AppTab_Transformer3W_Wrap, EDtaApparatusTabs.Nameplate);
                        break;
                    case ENameplatePanels.TwoWindingTransformerNameplate:
                        AddInnerTabPanel(new TransformerNameplatePanel_2X3XAT(), SR.AppTab_Transformer2W_Wrap, EDtaApparatusTabs.Nameplate);
                        break;
                    case ENameplatePanels.DryTypeNameplate:
                        AddInnerTabPanel(new DryTypeNameplatePanel(), SR.AppTab_TransformerDry_Wrap, EDtaApparatusTabs.DryTypeTransformerNameplate);
                        break;
                    case ENameplatePanels.Bushing:
                        AddInnerTabPanel(new BushingPanel(), SR.AppTab_Bushing, EDtaApparatusTabs.Bushing);
                        break;
                    case ENameplatePanels.Arrester:
                        AddInnerTabPanel(new ArresterPanel(), DtaDispatcher.Model.ApparatusType.Equals( EApparatus.SurgeArrester ) ? SR.AppTab_Details : SR.AppTab_Arrester, EDtaApparatusTabs.Arrester);
                        break;
                    case ENameplatePanels.TapChanger:
                        AddInnerTabPanel(new TapChangerPanel(), SR.AppTab_TapChanger_Wrap, EDtaApparatusTabs.TapChanger);
                        break;
                    case ENameplatePanels.LReactance:
                        AddInnerTabPanel(new LReactanceNameplatePanel(EWindingPairs.HighToLow), SR.AppTab_LReact, EDtaApparatusTabs.LReactance);
                        break;
                    case ENameplatePanels.LReactanceHL:
                        AddInnerTabPanel( new LReactanceNameplatePanel( EWindingPairs.HighToLow) , SR.TestTab_LeakageReactanceHL, EDtaApparatusTabs.LReactance);
                        break;
                    case ENameplatePanels.LReactanceHT:
                        AddInnerTabPanel( new LReactanceNameplatePanel( EWindingPairs.HighToTertiary) , SR.TestTab_HT, EDtaApparatusTabs.LReactanceHT);
                        break;
                    case ENameplatePanels.LReactanceLT:
                        AddInnerTabPanel( new LReactanceNameplatePanel( EWindingPairs.LowToTertiary) , SR.TestTab_LT, EDtaApparatusTabs.LReactanceLT);
                        break;
                    case ENameplatePanels.PhysicalLayout:
                        AddInnerTabPanel(new PhysicalLayout(), SR.AppTab_PhysLayout, EDtaApparatusTabs.PhysicalLayout);
                        break;
                    case ENameplatePanels.RMNameplate:
                        AddInnerTabPanel(new RMNameplatePanel(), SR.AppTab_RMNameplate, EDtaApparatusTabs.RMNameplate);
                        break;
                    case ENameplatePanels.RMExciter:
                        AddInnerTabPanel(new RMExciter(), SR.AppTab_Exciter, EDtaApparatusTabs.RMExciter);
                        break;
                    case ENameplatePanels.RMMotor:
                        AddInnerTabPanel(new RMMotor(), SR.AppTab_Motor, EDtaApparatusTabs.RMMotor);
                        break;
                    case ENameplatePanels.SF6BreakerNameplate:
                        AddInnerTabPanel(new CircuitBreakerNameplatePanel(), SR.AppTab_SF6BreakerNameplate, EDtaApparatusTabs.SF6Nameplate);
                        break;
                    case ENameplatePanels.OilBreakerNameplate:
                        AddInnerTabPanel(new CircuitBreakerNameplatePanel(), SR.AppTab_OilBreakerNameplate, EDtaApparatusTabs.OilBreakerNameplate);
                        break;
                    case ENameplatePanels.VacuumBreakerNameplate:
                        AddInnerTabPanel(new CircuitBreakerNameplatePanel(), SR.AppTab_VacuumBreakerNameplate, EDtaApparatusTabs.VacuumBreakerNameplate);
                        break;
                    case ENameplatePanels.Capacitor:
                        AddInnerTabPanel (new CapacitorPanel (), SR.AppTab_Capacitor, EDtaApparatusTabs.CapacitorNameplate);
                        break;
                    case ENameplatePanels.BreakerLayout:
                        AddInnerTabPanel(new BreakerLayoutPanel(), SR.AppTab_PhysLayout, EDtaApparatusTabs.BreakerLayout);
                        break;
                    case ENameplatePanels.AirBlastBreakerNameplate:
                        AddInnerTabPanel(new CircuitBreakerNameplatePanel(), SR.AppTab_AirBlastBreakerNameplate, EDtaApparatusTabs.AirBlastBreakerNameplate);
                        break;
                    case ENameplatePanels.AirMagneticBreakerNameplate:
                        AddInnerTabPanel(new CircuitBreakerNameplatePanel(), SR.AppTab_AirMagneticBreakerNameplate, EDtaApparatusTabs.AirMagneticBreakerNameplate);
                        break;
                    case ENameplatePanels.LiveTankBreakerNameplate:
                        AddInnerTabPanel(new CircuitBreakerNameplatePanel(), SR.AppTab_LiveTankBreakerNameplate, EDtaApparatusTabs.LiveTankBreakerNameplate);
                        break;
                    case ENameplatePanels.CurrentTransformerMiscPanel:
                        AddInnerTabPanel(new CurrentTransformerMiscPanel(), SR.AppTab_CurrentTransformer, EDtaApparatusTabs.CurrentTransformerMiscPanel);
                        break;
                    case ENameplatePanels.RecloserNameplate:
                        AddInnerTabPanel(new CircuitBreakerNameplatePanel(), SR.AppTab_RecloserNameplate, EDtaApparatusTabs.RecloserNameplate);
                        break;
                    case ENameplatePanels.CurrentTransformerNameplate:
                        AddInnerTabPanel(new CurrentTransformerNameplatePanel(), SR.AppTab_CurrentTransformerNameplate, EDtaApparatusTabs.CurrentTransformerNameplate);
                        break;
                    case ENameplatePanels.CTTapValuesAndRatios:
                        AddInnerTabPanel(new CTTapValuesAndRatiosPanel(), SR.AppTab_TapValuesAndRatio, EDtaApparatusTabs.CTTapValuesAndRatioPanel);
                        break;
                    case ENameplatePanels.AutoTransformerNameplate:
                        AddInnerTabPanel(new TransformerNameplatePanel_2X3XAT(), SR.AppTab_TransformerAuto, EDtaApparatusTabs.Nameplate);
                        break;
                    case ENameplatePanels.PotentialTransformerNameplate:
                        AddInnerTabPanel(new PotentialTransformerNameplatePanel(), SR.AppTab_PotentialTransformerNameplate, EDtaApparatusTabs.PotentialTransformerNameplate);
                        break;
                    case ENameplatePanels.CablesAndTerminationsNameplate:
                        AddInnerTabPanel(new CablesAndTerminationsNameplatePanel (), SR.AppTab_CablesAndTerminationsNameplate, EDtaApparatusTabs.CablesAndTerminationsNameplate);
                        break;
                    case ENameplatePanels.Terminations:
                        AddInnerTabPanel(new TerminationPanel(), SR.AppTab_Terminations, EDtaApparatusTabs.Terminations);
                        break;
                    case ENameplatePanels.MiscellaneousNameplate:
                        AddInnerTabPanel(new MiscellaneousNameplatePanel(), SR.AppTab_MiscellaneousNameplate, EDtaApparatusTabs.MiscellaneousNameplate );
                        break;
                    case ENameplatePanels.CouplingCapacitorNameplate:
                        AddInnerTabPanel(new CouplingCapacitorNameplatePanel(), SR.AppTab_CCNameplate, EDtaApparatusTabs.Nameplate);
                        break;
                    case ENameplatePanels.CC_CapacitorNameplate:
                        AddInnerTabPanel(new CapacitorNameplatePanel(),SR.AppTab_Capacitor, EDtaApparatusTabs.Nameplate);
                        break;
                    case ENameplatePanels.ReactorNameplate:
                        AddInnerTabPanel(new ReactorNameplatePanel(), SR.AppTab_ReactorNameplate, EDtaApparatusTabs.Nameplate);
                        break;
                    case ENameplatePanels.VoltageRegulatorNameplate:
                        AddInnerTabPanel(new VoltageRegulatorNameplatePanel(), SR.AppTab_VoltageRegulatorNameplate, EDtaApparatusTabs.Nameplate);
                        break;
					case ENameplatePanels.SpareBushingNameplate:
                        AddInnerTabPanel(new SpareBushingNameplatePanel(), SR.AppTab_SpareBushingNameplate, EDtaApparatusTabs.Nameplate);
                        break;
					case ENameplatePanels.SpareBushingGeneralProperties:
                        AddInnerTabPanel(new SpareBushingGeneralPropertiesPanel(), SR.App_SBGenProp_General, EDtaApparatusTabs.SBGeneralPropertiesPanel);
                        break;
                    case ENameplatePanels.SpareBushingPhysicalProperties:
                        AddInnerTabPanel(new SpareBushingPhysicalPropertiesPanel(), SR.App_SBPhysProp_Physical, EDtaApparatusTabs.SBPhysicalPropertiesPanel);
                        break;
                    case ENameplatePanels.SpareBushingStudPropertiesPanel:
                        AddInnerTabPanel(new SpareBushingStudPropertiesPanel(), SR.App_SBStudProp_Studs, EDtaApparatusTabs.SBStudPropertiesPanel);
                        break;
                    case ENameplatePanels.SurgeArresterNameplate:
						AddInnerTabPanel( new SurgeArresterNameplatePanel(), SR.AppTab_SurgeArresterNameplate, EDtaApparatusTabs.Nameplate );
						break;
                    case ENameplatePanels.CapacitorBankNameplate:
                        AddInnerTabPanel( new CapacitorBankNameplatePanel(), SR.AppTab_CapBankNameplate, EDtaApparatusTabs.Nameplate );
                        break;
                    case ENameplatePanels.CapBankCapacitorNameplate:
                        AddInnerTabPanel(new CapBankCapacitorNameplatePanel(), SR.AppTab_CapBankCapacitorNameplate, EDtaApparatusTabs.CapBankCapacitorsPanel);
                        break;
                    case ENameplatePanels.DTAApparatusNotes:
                        AddInnerTabPanel(new DtaNotesPanel(EDTANotesType.Apparatus), SR.AppTab_Notes, EDtaApparatusTabs.Nameplate);
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }

            base.MaxInnerTabControlSize = new Size(1050, 700);

            EventHandler hintClickHandler = new EventHandler(hintButton_Clicked);
            HintControls = new Control[]{
                new HintPanelMultiButton(CysaRo.LocalizedStrings.SR.HintBtn_Save, hintClickHandler, EButtonHint.SavePlan),
                new HintPanelButton(CysaRo.LocalizedStrings.SR.HintBtn_Close, hintClickHandler, EButtonHint.Close)};
        }

        /// <summary> 
        /// Clean up any resources being used.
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
            ((System.ComponentModel.ISupportInitialize)(this.m_oHintPanel)).BeginInit();
            this.m_oInnerTabForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oInnerTabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // m_oInnerTabControl
            // 
            this.m_oInnerTabForm.ClientSize = new System.Drawing.Size(1284, 1076);
            this.m_oInnerTabForm.Controls.SetChildIndex(this.m_oInnerTabControl, 0);
            this.m_oInnerTabControl.Size = new System.Drawing.Size(1284, 1076);
            // 
            // ApparatusPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ApparatusPanel";
            ((System.ComponentModel.ISupportInitialize)(this.m_oHintPanel)).EndInit();
            this.m_oInnerTabForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oInnerTabControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
