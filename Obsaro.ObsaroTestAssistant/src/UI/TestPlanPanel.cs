/*
 * Builds the test plan tab for the apparatus loaded in DtaDispatcher.Model. The constructor picks
 * a layout array of EMiscTestPanels from PanelLayoutDefinitions and a hint text according to the
 * apparatus type. BuildUI then walks that array and, for each entry it recognises, creates the
 * matching panel and registers it through AddInnerTabPanel with a localized label and an
 * EDtaTestPlanTabs id. After the tabs, BuildUI sets the inner tab size limit, installs the Save
 * and Close hint buttons and disables Run. OnActivated refreshes the hint display with the
 * apparatus name each time the tab is activated.
 */
using System.Drawing;
using System.Windows.Forms;
using BelreLio;
using Obsaro.IO;
using Obsaro.SFRA6DataModel;
using CysaRo;
using Obsaro.UI.Shared;

namespace Obsaro.ObsaroTestAssistant.UI
{
    /// <summary>
    /// Panel for test plan functionality.
    /// </summary>
    public class TestPlanPanel : DtaOuterTabPanelBase
    {
        /// <summary>
        /// InitializeComponent runs first, so the inherited inner tab form, inner tab control and
        /// hint panel have their designer settings before any tab is added. All further building
        /// depends on the model. With no model, or with an apparatus type that no case handles,
        /// BuildUI never runs. The panel then has no inner tabs and no hint buttons, and HintText
        /// keeps whatever value it already had.
        /// </summary>
        public TestPlanPanel()
        {
            InitializeComponent();

            if (DtaDispatcher.Model != null)
            {
                // Each case pairs one layout array with one hint text. The layout array alone
                // decides which tabs appear and in what order. An EApparatus value without a case
                // here gets no tabs.
                switch (DtaDispatcher.Model.ApparatusType)
                {
                    // The two-winding, dry-type, three-winding and both autotransformer cases
                    // share this hint text and differ only in their layout arrays.
                    case EApparatus.TwoWindingTransformer:
                        BuildUI(PanelLayoutDefinitions.cTwoWindingTransformerMiscTestPanels);
                        HintText = "$Transformer Administration";
                        break;

                    case EApparatus.DryTypeTransformer:
                        BuildUI(PanelLayoutDefinitions.cDryTypeTransformerMiscTestPanels);
                        HintText = "$Transformer Administration";
                        break;

                    case EApparatus.ThreeWindingTransformer:
                        BuildUI(PanelLayoutDefinitions.cThreeWindingTransformerMiscTestPanels);
                        HintText = "$Transformer Administration";
                        break;

                    case EApparatus.RotatingMachinery:
                        BuildUI(PanelLayoutDefinitions.cRotatingMachineryMiscTestPanels);
                        HintText = "$Rotating Machinery Administration";
                        break;

                    // The breaker types, the recloser and the current and potential transformers
                    // each have their own layout array and their own hint text.
                    case EApparatus.SF6DeadTankBreaker:
                        BuildUI(PanelLayoutDefinitions.cSF6BreakerMiscTestPanels);
                        HintText = "$SF6 Dead Tank Breaker";
                        break;
           
                    case EApparatus.OilCircuitBreaker:
                        BuildUI(PanelLayoutDefinitions.cOilBreakerMiscTestPanels);
                        HintText = "$Oil Circuit Breaker";
                        break;

                    case EApparatus.VacuumBreaker:
                        BuildUI(PanelLayoutDefinitions.cVacuumBreakerMiscTestPanels);
                        HintText = "$Vacuum Breaker";
                        break;

                    case EApparatus.AirBlastBreaker:
                        BuildUI(PanelLayoutDefinitions.cAirBlastBreakerMiscTestPanels);
                        HintText = "$Air Blast Breaker";
                        break;

                    case EApparatus.AirMagneticBreaker:
                        BuildUI(PanelLayoutDefinitions.cAirMagneticBreakerMiscTestPanels);
                        HintText = "$Air Magnetic Breaker";
                        break;

                    case EApparatus.LiveTankBreaker:
                        BuildUI(PanelLayoutDefinitions.cLiveTankBreakerMiscTestPanels);
                        HintText = "$LiveTank Magnetic Breaker";
                        break;

                    case EApparatus.Recloser:
                        BuildUI(PanelLayoutDefinitions.cRecloserMiscTestPanels);
                        HintText = "$Recloser";
                        break;

                    case EApparatus.CurrentTransformer:
                        BuildUI(PanelLayoutDefinitions.cCurrentTransformerMiscTestPanels);
                        HintText = "$Current Transformer";
                        break;

                    case EApparatus.PotentialTransformer:
                        BuildUI(PanelLayoutDefinitions.cPotentialTransformerMiscTestPanels);
                        HintText = "$Potential Transformer";
                        break;
                        
                    case EApparatus.AutotransformerWithoutTertiary:
                        BuildUI(PanelLayoutDefinitions.cAutoTransformerWithoutTertiaryMiscTestPanels);
                        HintText = "$Transformer Administration";
                        break;
                        
                    case EApparatus.AutotransformerWithTertiary:
                        BuildUI(PanelLayoutDefinitions.cAutoTransformerWithTertiaryMiscTestPanels);
                        HintText = "$Transformer Administration";
                        break;

                    case EApparatus.CablesAndTerminations:
                        BuildUI(PanelLayoutDefinitions.cCablesAndTerminatorsMiscTestPanels);
                        HintText = "$Cables and Terminations Administration";
                        break;

                    case EApparatus.Miscellaneous:
                        BuildUI(PanelLayoutDefinitions.cMiscellaneousMiscTestPanels);
                        HintText = "$Miscellaneous Administration";
                        break;

                    case EApparatus.SurgeArrester:
                        BuildUI(PanelLayoutDefinitions.cSurgeArresterMiscTestPanels);
                        HintText = "Surge Arrester Administration";
                        break;

                    case EApparatus.CouplingCapacitor:
                        BuildUI(PanelLayoutDefinitions.cCouplingCapacitorMiscTestPanels);
                        HintText = "Coupling Capacitor Administration";
                        break;

                    case EApparatus.Reactor:
                        BuildUI(PanelLayoutDefinitions.cReactorMiscTestPanels);
                        HintText = "Reactor Administration";
                        break;

                    case EApparatus.VoltageRegulator:
                        BuildUI(PanelLayoutDefinitions.cVoltageRegulatorMiscTestPanels);
                        HintText = "Reactor Administration";
                        break;

                    case EApparatus.SpareBushing:
                        BuildUI(PanelLayoutDefinitions.cSpareBushingMiscTestPanels);
                        HintText = "Spare Bushing Administration";
                        break;

                    case EApparatus.CapacitorBank:
                        BuildUI(PanelLayoutDefinitions.cCapacitorBankMiscTestPanels);
                        HintText = "$CapacitorBank Administration";
                        break;
                }
            }
        }
        #region Private data members
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Private methods
        /// <summary>
        /// Walks cTestPanels in index order, so the tab order follows the layout array. The switch
        /// maps each entry to a new panel instance, a localized tab label and an EDtaTestPlanTabs
        /// id, and hands them to AddInnerTabPanel. An entry with no case is skipped silently. A
        /// repeated entry reaches AddInnerTabPanel again with a fresh panel. An empty array adds no
        /// tabs, but the hint buttons below are still installed. The method reads
        /// DtaDispatcher.Model without a null check, so it relies on the constructor calling it
        /// only when a model exists.
        /// </summary>
        private void BuildUI(EMiscTestPanels[] cTestPanels)
        {
            for (int i = 0; i < cTestPanels.Length; ++i)
            {
                switch (cTestPanels[i])
                {
                    // The four SFRA entries match a case but add no tab, so listing them in a
                    // layout array has no visible effect here.
                    case EMiscTestPanels.SFRA_Results:
                        break;
                    case EMiscTestPanels.SFRA_Overlay:
                        break;
                    case EMiscTestPanels.SFRA_CorrelationAnalysis:
                        break;
                    case EMiscTestPanels.SFRA_LeakageAnalysis:
                        break;
                    case EMiscTestPanels.TestList:
                        // The test list and detail panels take no constructor arguments. They
                        // appear only when the layout array lists TestList or DtaLeafBase.
                        AddInnerTabPanel(new TestListPanel(), LocalizedStrings.SR.TestTab_Tests,EDtaTestPlanTabs.Tests);
                        break;
                    case EMiscTestPanels.DtaLeafBase:
                        AddInnerTabPanel(new DtaLeafPanelBase(), LocalizedStrings.SR.TestTab_Details, EDtaTestPlanTabs.TestDetail);
                        break;
                        // Bushing
                    case EMiscTestPanels.BushingHotCollar:
                        // The hot collar panel is given the current apparatus type. The
                        // termination hot collar entry further down builds the same panel the same
                        // way and differs only in its tab id.
                        AddInnerTabPanel(new BushHotCollarPanel(DtaDispatcher.Model.ApparatusType), LocalizedStrings.SR.TestTab_HotCollar, EDtaTestPlanTabs.BushingHotCollar);
                        break;
                    case EMiscTestPanels.OilQuality:
                        AddInnerTabPanel(new OilQualityPanel(), LocalizedStrings.SR.TestTab_OilQuality, EDtaTestPlanTabs.OilQuality);
                        break;
                    case EMiscTestPanels.DGA:
                        AddInnerTabPanel(new DGAPanel(), LocalizedStrings.SR.TestTab_DGA, EDtaTestPlanTabs.DGA);
                        break;
                    case EMiscTestPanels.GasSpace:
                        AddInnerTabPanel(new GasSpacePanel(), LocalizedStrings.SR.TestTab_GasSpace, EDtaTestPlanTabs.GasSpace);
                        break;
                    case EMiscTestPanels.WaterContent:
                        AddInnerTabPanel(new WaterContentPanel(), LocalizedStrings.SR.TestTab_WaterContent, EDtaTestPlanTabs.Water);
                        break;
                    case EMiscTestPanels.WindingResistanceManual:
                        AddInnerTabPanel(new ManualWindingResistancePanel(), LocalizedStrings.SR.TestTab_Winding, EDtaTestPlanTabs.WindingResistanceManual);
                        break;
                    case EMiscTestPanels.DTASessionNotes:
                        // The notes panel is created for session notes through
                        // EDTANotesType.Session and is shown under the wrapped notes label.
                        AddInnerTabPanel(new DtaNotesPanel(EDTANotesType.Session), LocalizedStrings.SR.TestTab_Notes_Wrap, EDtaTestPlanTabs.Notes);
                        break;
                    case EMiscTestPanels.Administration:
                        AddInnerTabPanel(new AdministrationPanel(), LocalizedStrings.SR.TestTab_Admin, EDtaTestPlanTabs.Admin);
                        break;
                    case EMiscTestPanels.TestHistory2:
                        // EDtaTestPlanTabs.TestHistory2 is also used by the gas-insulated breaker
                        // history entry below, with a different panel and label.
                        AddInnerTabPanel(new BushingHistoryPanel(), LocalizedStrings.SR.TestTab_C2History, EDtaTestPlanTabs.TestHistory2);
                        break;
                    case EMiscTestPanels.TestHistory3:
                        AddInnerTabPanel(new BushingHotCollarHistoryPanel(), LocalizedStrings.SR.TestTab_HCHistory, EDtaTestPlanTabs.TestHistory3);
                        break;
                        // Transformers
                    case EMiscTestPanels.DryTypeOverallHistory:
                        // The dry-type history panel is tied to a specific ETestNames value and to
                        // the Overall variant of EDryTypeOverall, the same variant the
                        // DryTypeOverall entry passes to its own panel.
                        AddInnerTabPanel(new DryTypeOverallHistoryPanel(ETestNames.DryTypeOverallHistory2K, EDryTypeOverall.Overall), LocalizedStrings.SR.TestTab_DryTypeHistory2k, EDtaTestPlanTabs.DryTypeOverallHistory);
                        break;
                    case EMiscTestPanels.LeakageReactanceHT:
                        // The leakage reactance, VF leakage reactance, ratio, manual turns ratio
                        // and low-voltage TTR HT/LT pairs all reuse the TestTab_HT and TestTab_LT
                        // labels. Only the EWindingPairs argument and the tab id tell each pair
                        // apart.
                        AddInnerTabPanel(new LReactancePanel(EWindingPairs.HighToTertiary), LocalizedStrings.SR.TestTab_HT, EDtaTestPlanTabs.LeakageReactanceHT);
                        break;
                    case EMiscTestPanels.LeakageReactanceLT:
                        AddInnerTabPanel(new LReactancePanel(EWindingPairs.LowToTertiary), LocalizedStrings.SR.TestTab_LT, EDtaTestPlanTabs.LeakageReactanceLT);
                        break;
                    case EMiscTestPanels.VFLeakageReactanceHT:
                        AddInnerTabPanel(new VFLReactancePanel(EWindingPairs.HighToTertiary), LocalizedStrings.SR.TestTab_HT, EDtaTestPlanTabs.VFLeakageReactanceHT);
                        break;
                    case EMiscTestPanels.VFLeakageReactanceLT:
                        AddInnerTabPanel(new VFLReactancePanel(EWindingPairs.LowToTertiary), LocalizedStrings.SR.TestTab_LT, EDtaTestPlanTabs.VFLeakageReactanceLT);
                        break;
                    case EMiscTestPanels.ObsaroRatioHT:
                        AddInnerTabPanel(new ObsaroTTRPanel(EWindingPairs.HighToTertiary), LocalizedStrings.SR.TestTab_HT, EDtaTestPlanTabs.ObsaroRatioHT);
                        break;
                    case EMiscTestPanels.ObsaroRatioLT:
                        AddInnerTabPanel(new ObsaroTTRPanel(EWindingPairs.LowToTertiary), LocalizedStrings.SR.TestTab_LT, EDtaTestPlanTabs.ObsaroRatioLT);
                        break;
                    case EMiscTestPanels.TurnsRatioHL:
                        // HL and the manual turns ratio case both use HighToLow but go to
                        // different tab ids and labels.
                        AddInnerTabPanel(new ManualTurnsRatioPanel(EWindingPairs.HighToLow), LocalizedStrings.SR.TestTab_TurnsRatioHL, EDtaTestPlanTabs.TurnsRatioHL);
                        break;
                    case EMiscTestPanels.TurnsRatioHT:
                        AddInnerTabPanel(new ManualTurnsRatioPanel(EWindingPairs.HighToTertiary), LocalizedStrings.SR.TestTab_HT, EDtaTestPlanTabs.TurnsRatioHT);
                        break;
                    case EMiscTestPanels.TurnsRatioLT:
                        AddInnerTabPanel(new ManualTurnsRatioPanel(EWindingPairs.LowToTertiary), LocalizedStrings.SR.TestTab_LT, EDtaTestPlanTabs.TurnsRatioLT);
                        break;
                    // Rotating Machinery
                    case EMiscTestPanels.RMOverallHistory:
                        // The overall history panels for rotating machinery, breakers, current and
                        // potential transformers, cables and terminations and spare bushings, plus
                        // the generic HistoryPanel, all register under
                        // EDtaTestPlanTabs.TestHistory with the TestTab_History label. Which one
                        // fills that tab depends on which entry the layout array lists.
                        AddInnerTabPanel(new RMOverallHistoryPanel(), LocalizedStrings.SR.TestTab_History, EDtaTestPlanTabs.TestHistory); 
                        break;
                    case EMiscTestPanels.DielectricAbs:
                        AddInnerTabPanel(new DielelectricAbsPanel(), LocalizedStrings.SR.TestTab_DielectricAbs, EDtaTestPlanTabs.DielectricAbs);
                        break;
                    case EMiscTestPanels.ElectricMagProbe:
                        AddInnerTabPanel(new ElectricMagProbePanel(), LocalizedStrings.SR.TestTab_ElectricMagProbe, EDtaTestPlanTabs.ElectricMagProbe);
                        break;
                    case EMiscTestPanels.HighPotential:
                        AddInnerTabPanel(new HighPotentialPanel(), LocalizedStrings.SR.TestTab_HighPotential, EDtaTestPlanTabs.HighPotential);
                        break;
                    case EMiscTestPanels.InsulationResistance:
                        AddInnerTabPanel(new InsulationResistancePanel(), LocalizedStrings.SR.TestTab_InsulationRes, EDtaTestPlanTabs.InsulationResistance);
                        break;
                    case EMiscTestPanels.ApparatusConditions:
                        // The ApparatusConditions entry maps to the outage conditions panel, label
                        // and tab id.
                        AddInnerTabPanel(new OutageConditionsPanel(), LocalizedStrings.SR.TestTab_OutageConditions,EDtaTestPlanTabs.OutageConditions);
                        break;
                    case EMiscTestPanels.RMWindingResistance:
                        AddInnerTabPanel(new RMWindingResistancePanel(), LocalizedStrings.SR.TestTab_Winding, EDtaTestPlanTabs.RMWindingResistance);
                        break;
                    case EMiscTestPanels.BreakerOverallHistory:
                        AddInnerTabPanel(new BreakerOverallHistoryPanel(), LocalizedStrings.SR.TestTab_History, EDtaTestPlanTabs.TestHistory);
                        break;
                    case EMiscTestPanels.BreakerOverallHistory2:
                        // Unlike the entry above, this one passes
                        // ETestNames.BreakerOverallHistory_GasInsulated and uses the TestHistory2
                        // id and a separate label, so it has an id distinct from the plain breaker
                        // history.
                        AddInnerTabPanel(new BreakerOverallHistoryPanel(ETestNames.BreakerOverallHistory_GasInsulated), LocalizedStrings.SR.TestTab_HistoryNoChutes, EDtaTestPlanTabs.TestHistory2);
                        break;
                    case EMiscTestPanels.BreakerContactResistance:
                        AddInnerTabPanel(new ManualBreakerContactResistancePanel(), LocalizedStrings.SR.TestTab_ContactResistance, EDtaTestPlanTabs.BreakerContactResistance);
                        break;
                    case EMiscTestPanels.BreakerGasTest:
                        AddInnerTabPanel(new BreakerGasTestsPanel(),LocalizedStrings.SR.TestTab_BreakerGasTest,EDtaTestPlanTabs.BreakerGasTest);
                        break;
                    case EMiscTestPanels.BreakerHighPotential:
                        AddInnerTabPanel(new BreakerHighPotentialPanel(), LocalizedStrings.SR.TestTab_HighPotential, EDtaTestPlanTabs.BreakerHighPotential);
                        break;
                    case EMiscTestPanels.CurrentTransformerOverallHistory:
                        AddInnerTabPanel(new CurrentTransformerOverallHistoryPanel(), LocalizedStrings.SR.TestTab_History, EDtaTestPlanTabs.TestHistory);
                        break;
                    case EMiscTestPanels.PotentialTransformerOverallHistory:
                        AddInnerTabPanel(new PotentialTransformerOverallHistoryPanel(), LocalizedStrings.SR.TestTab_History, EDtaTestPlanTabs.TestHistory);
                        break;
                        // Cables and Terminations
                    case EMiscTestPanels.TerminationHotCollar:
                        AddInnerTabPanel(new BushHotCollarPanel(DtaDispatcher.Model.ApparatusType), LocalizedStrings.SR.TestTab_HotCollar, EDtaTestPlanTabs.TerminationHotCollar);
                        break;
                    case EMiscTestPanels.CablesAndTerminatorsOverallHistory:
                        AddInnerTabPanel(new CablesAndTerminationsOverallHistoryPanel(), LocalizedStrings.SR.TestTab_History, EDtaTestPlanTabs.TestHistory);
                        break;
                    case EMiscTestPanels.TestHistory:
                        AddInnerTabPanel(new HistoryPanel(),LocalizedStrings.SR.TestTab_History, EDtaTestPlanTabs.TestHistory);
                        break;
                    case EMiscTestPanels.HiPotVacuum:
                        AddInnerTabPanel(new HiPotVacuumBottlesPanel(), LocalizedStrings.SR.TestTab_HiPotVac, EDtaTestPlanTabs.HiPotVacuum);
                        break;
                    // Spare Bushing
                    case EMiscTestPanels.SpareBushingOverallHistory1:
                        // The spare bushing history panel receives its own layout entry value
                        // together with an ETestNames value, and it shares the generic history id
                        // and label.
                        AddInnerTabPanel(new SpareBushingOverallHistoryPanel(EMiscTestPanels.SpareBushingOverallHistory1, ETestNames.TypicalTestsNotAvailablePopupNotShown), LocalizedStrings.SR.TestTab_History, EDtaTestPlanTabs.TestHistory);
                        break;
                    case EMiscTestPanels.CapBankOverallPhaseB:
                        // The phase B and C labels are built here, at tab creation, from the
                        // session's phase designation preferences. They are passed in as finished
                        // strings.
                        AddInnerTabPanel(new CapacitorBankOverallPanel(EPhaseDesignations.PhaseB), LocalizedStrings.SR.CapBankOverallPhaseBCTabs(Dta.SessionPreferences.PhaseB_Designation), EDtaTestPlanTabs.CapBankOverallPhaseB);
                        break;
                    case EMiscTestPanels.CapBankOverallPhaseC:
                        AddInnerTabPanel(new CapacitorBankOverallPanel(EPhaseDesignations.PhaseC), LocalizedStrings.SR.CapBankOverallPhaseBCTabs(Dta.SessionPreferences.PhaseC_Designation), EDtaTestPlanTabs.CapBankOverallPhaseC);
                        break;
                    // The cap bank plot and balancing analysis tabs take no phase argument. The
                    // analysis registers under the general OverallAnalysis id rather than a
                    // cap-bank-specific one.
                    case EMiscTestPanels.CapBankOverallPlot:                        
                        AddInnerTabPanel(new CapacitorBankOverallPlotPanel(), LocalizedStrings.SR.TestTab_CapBankPlots, EDtaTestPlanTabs.CapBankOverallPlot);
                        break;
                    case EMiscTestPanels.CapBankOverallAnalysis:                        
                        AddInnerTabPanel(new CapacitorBankOverallAnalysis(), LocalizedStrings.SR.TestTab_CapBankBalancing, EDtaTestPlanTabs.OverallAnalysis);
                        break;
                    case EMiscTestPanels.CapBankOverallHistoryPhaseA:                        
                        // The phase A label comes from DetermineCapBankOverallHistoryTabName, so
                        // it depends on the nameplate's phase count. Phases B and C always use
                        // their designation-based labels.
                        AddInnerTabPanel(new CapBankOverallHistoryPanel(EPhaseDesignations.PhaseA), DetermineCapBankOverallHistoryTabName(), EDtaTestPlanTabs.CapBankOverallHistoryPhaseA);
                        break;
                    case EMiscTestPanels.CapBankOverallHistoryPhaseB:
                        AddInnerTabPanel(new CapBankOverallHistoryPanel(EPhaseDesignations.PhaseB), LocalizedStrings.SR.TestTab_CapBankHistoryPhaseBCTabs(Dta.SessionPreferences.PhaseB_Designation), EDtaTestPlanTabs.CapBankOverallHistoryPhaseB);
                        break;
                    case EMiscTestPanels.CapBankOverallHistoryPhaseC:                        
                        AddInnerTabPanel(new CapBankOverallHistoryPanel(EPhaseDesignations.PhaseC), LocalizedStrings.SR.TestTab_CapBankHistoryPhaseBCTabs(Dta.SessionPreferences.PhaseC_Designation), EDtaTestPlanTabs.CapBankOverallHistoryPhaseC);
                        break;
                    case EMiscTestPanels.ExcitingCurrentPlot:
                        AddInnerTabPanel(new ExcitingCurrentPlotPanel(), LocalizedStrings.SR.TestTab_ExcitingCurrentPlots, EDtaTestPlanTabs.ExcitingCurrentPlot);
                        break;
                    case EMiscTestPanels.WindingResistancePlot:
                        AddInnerTabPanel(new WindingResistancePlotPanel(), LocalizedStrings.SR.TestTab_WindingResistancePlots, EDtaTestPlanTabs.WindingResistancePlot);
                        break;
                    case EMiscTestPanels.DryTypeOverall:
                        AddInnerTabPanel(new DryTypeOverallPanel(EDryTypeOverall.Overall), LocalizedStrings.SR.TestTab_DryTypeOverall2K, EDtaTestPlanTabs.DryTypeOverall);
                        break;
                    case EMiscTestPanels.RMOverallPlot:
                        AddInnerTabPanel(new RMTipUpPlotPanel(), LocalizedStrings.SR.TestTab_RotatingMachineryTipUpPlots, EDtaTestPlanTabs.RMOverallPlot);
                        break;                    
                    case EMiscTestPanels.LVTTR:
                        // The LVTTR entry uses HighToLow with its own label. The HT and LT
                        // low-voltage entries below reuse the shared HT/LT labels.
                        AddInnerTabPanel(new LowVoltageTTRPanel(EWindingPairs.HighToLow), LocalizedStrings.SR.TestTab_LVTTR, EDtaTestPlanTabs.LVTTR);
                        break;
                    case EMiscTestPanels.LVTTRPlot:
                        AddInnerTabPanel(new LowVoltageTTRPlotPanel(), LocalizedStrings.SR.TestTab_LVTTRPlots, EDtaTestPlanTabs.LVTTRPlot);
                        break;
                    case EMiscTestPanels.LVTTRatioHT:
                        AddInnerTabPanel(new LowVoltageTTRPanel(EWindingPairs.HighToTertiary), LocalizedStrings.SR.TestTab_HT, EDtaTestPlanTabs.LVTTRatioHT);
                        break;
                    case EMiscTestPanels.LVTTRatioLT:
                        AddInnerTabPanel(new LowVoltageTTRPanel(EWindingPairs.LowToTertiary), LocalizedStrings.SR.TestTab_LT, EDtaTestPlanTabs.LVTTRatioLT);
                        break;
                    case EMiscTestPanels.M7WindingResistance:
                        AddInnerTabPanel(new M7WindingResistancePanel(), LocalizedStrings.SR.TestTab_M7WindingResistance, EDtaTestPlanTabs.M7WindingResistance);
                        break;
                    case EMiscTestPanels.TurnsRatioManual:
                        AddInnerTabPanel(new ManualTurnsRatioPanel(EWindingPairs.HighToLow), LocalizedStrings.SR.TestTab_TurnsRatio, EDtaTestPlanTabs.TurnsRatioManual);
                        break;
                    case EMiscTestPanels.CTKneepoint:
                        AddInnerTabPanel(new CurrentTransformerKneepointPanel(), LocalizedStrings.SR.TestTab_CTKneepoint, EDtaTestPlanTabs.CTKneepoint);
                        break;
                }
            }

            // This is set after all tabs are added and is the same 1050 by 700 for every apparatus
            // type.
            MaxInnerTabControlSize = new Size(1050, 700);

            // Both buttons send clicks to the same hintButton_Clicked handler. Each carries its
            // own EButtonHint value, SavePlan or Close, alongside that handler. Save is built as a
            // multi-button control and Close as a plain button.
            HintControls = new Control[2]
               {
                  new HintPanelMultiButton(CysaRo.LocalizedStrings.SR.HintBtn_Save, hintButton_Clicked,EButtonHint.SavePlan),
                  new HintPanelButton(CysaRo.LocalizedStrings.SR.HintBtn_Close, hintButton_Clicked,EButtonHint.Close),
               };

            // The button is identified by its localized HintBtn_Run label text rather than by an
            // EButtonHint value.
            SetButtonState(CysaRo.LocalizedStrings.SR.HintBtn_Run, false); // Disable the run button on Test Plan Tab

        }
        /// <summary>
        /// Base activation runs first. Then the localizer's EnumString result for the model's
        /// apparatus type is passed to DisplayHints. With no model loaded, DisplayHints still runs,
        /// but with an empty string.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();
            string strAppName = string.Empty;
            if (DtaDispatcher.Model != null)
            {
                strAppName = CysaRo.CysaRo.Localizer.EnumString(typeof(EApparatus), DtaDispatcher.Model.ApparatusType);
            }
            DisplayHints(strAppName);
        }
        /// <summary>
        /// Chooses the label for the phase A cap bank history tab. The model's nameplate is cast to
        /// CapacitorBankNameplate, so a nameplate of another type makes the cast throw
        /// InvalidCastException, and a null model throws before that. For example, with Phases
        /// equal to ENumPhases.Single, the label comes from TestTab_CapBankHistoryPhaseATab applied
        /// to the PhaseA_Designation preference. With any other phase count it is the generic
        /// TestTab_History label, the one the other history tabs use.
        /// </summary>
        public string DetermineCapBankOverallHistoryTabName()
        {
            string tabName = "";
            
            var capBankNameplate = (CapacitorBankNameplate)DtaDispatcher.Model.Nameplate;
            if (capBankNameplate.Phases == ENumPhases.Single) 
            {
                tabName = LocalizedStrings.SR.TestTab_CapBankHistoryPhaseATab(Dta.SessionPreferences.PhaseA_Designation);
            }
            else
            {
                tabName = LocalizedStrings.SR.TestTab_History;
            }

            return tabName;
        }
        /// <summary>
        /// The designer container is released only when disposing is true and the container exists.
        /// base.Dispose is called in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// BeginInit and SuspendLayout on the inherited hint panel, inner tab form, inner tab
        /// control and the panel itself bracket the size changes, so no layout runs midway. The
        /// EndInit and ResumeLayout(false) calls at the end must stay paired with them.
        /// SetChildIndex moves the inner tab control to index 0 of the form's controls, the front
        /// of the z-order. The 1284 by 1076 sizes are designer values; BuildUI sets
        /// MaxInnerTabControlSize separately afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.m_oHintPanel)).BeginInit();
            this.m_oInnerTabForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oInnerTabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // m_oInnerTabForm
            // 
            this.m_oInnerTabForm.ClientSize = new System.Drawing.Size(1284, 1076);
            this.m_oInnerTabForm.Controls.SetChildIndex(this.m_oInnerTabControl, 0);
            // 
            // m_oInnerTabControl
            // 
            this.m_oInnerTabControl.Size = new System.Drawing.Size(1284, 1076);
            // 
            // TestPlanPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "TestPlanPanel";
            ((System.ComponentModel.ISupportInitialize)(this.m_oHintPanel)).EndInit();
            this.m_oInnerTabForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oInnerTabControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
