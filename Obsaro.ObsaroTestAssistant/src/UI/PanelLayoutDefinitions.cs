using Obsaro.SFRA6DataModel;
using System.Linq;

namespace Obsaro.ObsaroTestAssistant.UI
{
   /// <summary> This class contains the rules for the various apparata. </summary>
   public static class PanelLayoutDefinitions
   {
      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cAirMagneticBreakerApparatusPanels{get { return m_cAirMagneticBreakerApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cAirMagneticBreakerMiscTestPanels{get { return m_cAirMagneticBreakerMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cAirMagneticBreakerTestNames{get { return m_cAirMagneticBreakerTestNames; }}

      /// <summary>
      /// Each apparatus type gets three arrays: nameplate panels, miscellaneous panels and test
      /// names; the order in each array is kept as written.
      /// </summary>
      private static ENameplatePanels[] m_cAirMagneticBreakerApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.AirMagneticBreakerNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// TestList, DtaLeafBase, Administration and DTASessionNotes form the common miscellaneous
      /// set; only capacitor banks and rotating machinery leave out Administration.
      /// </summary>
      private static EMiscTestPanels[] m_cAirMagneticBreakerMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// Every apparatus type in this class lists SFRA as its only test.
      /// </summary>
      private static ETestNames[] m_cAirMagneticBreakerTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cAirBlastBreakerApparatusPanels{get { return m_cAirBlastBreakerApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cAirBlastBreakerMiscTestPanels{get { return m_cAirBlastBreakerMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cAirBlastBreakerTestNames{get { return m_cAirBlastBreakerTestNames; }}

      /// <summary>
      /// Air blast breakers use the same two-entry pattern as other breakers: their own nameplate
      /// followed by the notes panel.
      /// </summary>
      private static ENameplatePanels[] m_cAirBlastBreakerApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.AirBlastBreakerNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      private static EMiscTestPanels[] m_cAirBlastBreakerMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      private static ETestNames[] m_cAirBlastBreakerTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cAutoTransformerWithoutTertiaryApparatusPanels{get { return m_cAutoTransformerWithoutTertiaryApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cAutoTransformerWithoutTertiaryMiscTestPanels{get { return m_cAutoTransformerWithoutTertiaryMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cAutoTransformerWithoutTertiaryTestNames{get { return m_cAutoTransformerWithoutTertiaryTestNames; }}

      /// <summary>
      /// Transformer-like types add the tap changer panel between their nameplate and the notes
      /// panel.
      /// </summary>
      private static ENameplatePanels[] m_cAutoTransformerWithoutTertiaryApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.AutoTransformerNameplate,
         ENameplatePanels.TapChanger,      
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// Same four miscellaneous panels as most types, in the same order.
      /// </summary>
      private static EMiscTestPanels[] m_cAutoTransformerWithoutTertiaryMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cAutoTransformerWithoutTertiaryTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cAutoTransformerWithTertiaryApparatusPanels{get { return m_cAutoTransformerWithTertiaryApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cAutoTransformerWithTertiaryMiscTestPanels{get { return m_cAutoTransformerWithTertiaryMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cAutoTransformerWithTertiaryTestNames{get { return m_cAutoTransformerWithTertiaryTestNames; }}

      /// <summary>
      /// With and without tertiary share one nameplate and tap changer; the two variants differ
      /// only in name.
      /// </summary>
      private static ENameplatePanels[] m_cAutoTransformerWithTertiaryApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.AutoTransformerNameplate,
         ENameplatePanels.TapChanger,      
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// Same four miscellaneous panels as the variant without tertiary.
      /// </summary>
      private static EMiscTestPanels[] m_cAutoTransformerWithTertiaryMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cAutoTransformerWithTertiaryTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cCablesAndTerminatorsApparatusPanels{get { return m_cCablesAndTerminatorsApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cCablesAndTerminatorsMiscTestPanels{get { return m_cCablesAndTerminatorsMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cCablesAndTerminatorsTestNames{get { return m_cCablesAndTerminatorsTestNames; }}

      /// <summary>
      /// Cables and terminators use the CablesAndTerminationsNameplate value, not a Terminators
      /// one.
      /// </summary>
      private static ENameplatePanels[] m_cCablesAndTerminatorsApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.CablesAndTerminationsNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cCablesAndTerminatorsMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cCablesAndTerminatorsTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cCapacitorBankApparatusPanels{get { return m_cCapacitorBankApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cCapacitorBankMiscTestPanels{get { return m_cCapacitorBankMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cCapacitorBankTestNames{get { return m_cCapacitorBankTestNames; }}

      /// <summary>
      /// Capacitor banks have no tap changer panel.
      /// </summary>
      private static ENameplatePanels[] m_cCapacitorBankApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.CapacitorBankNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// Capacitor banks leave out Administration, so this list has three panels rather than four.
      /// </summary>
      private static EMiscTestPanels[] m_cCapacitorBankMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cCapacitorBankTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cDryTypeTransformerApparatusPanels{get { return m_cDryTypeTransformerApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cDryTypeTransformerMiscTestPanels{get { return m_cDryTypeTransformerMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cDryTypeTransformerTestNames{get { return m_cDryTypeTransformerTestNames; }}

      /// <summary>
      /// Dry-type transformers include the tap changer panel like the other transformers.
      /// </summary>
      private static ENameplatePanels[] m_cDryTypeTransformerApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.DryTypeNameplate,
         ENameplatePanels.TapChanger,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cDryTypeTransformerMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cDryTypeTransformerTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cSpareBushingApparatusPanels{get { return m_cSpareBushingApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cSpareBushingMiscTestPanels{get { return m_cSpareBushingMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cSpareBushingTestNames{get { return m_cSpareBushingTestNames; }}

      /// <summary>
      /// Spare bushings have a nameplate and notes only, with no tap changer.
      /// </summary>
      private static ENameplatePanels[] m_cSpareBushingApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.SpareBushingNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cSpareBushingMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cSpareBushingTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cVoltageRegulatorApparatusPanels{get { return m_cVoltageRegulatorApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cVoltageRegulatorMiscTestPanels{get { return m_cVoltageRegulatorMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cVoltageRegulatorTestNames{get { return m_cVoltageRegulatorTestNames; }}

      /// <summary>
      /// Voltage regulators include the tap changer panel.
      /// </summary>
      private static ENameplatePanels[] m_cVoltageRegulatorApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.VoltageRegulatorNameplate,
         ENameplatePanels.TapChanger,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cVoltageRegulatorMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cVoltageRegulatorTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cReactorApparatusPanels{get { return m_cReactorApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cReactorMiscTestPanels{get { return m_cReactorMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cReactorTestNames{get { return m_cReactorTestNames; }}

      /// <summary>
      /// Reactors have no tap changer panel.
      /// </summary>
      private static ENameplatePanels[] m_cReactorApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.ReactorNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cReactorMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cReactorTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };
      
      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cCouplingCapacitorApparatusPanels{get { return m_cCouplingCapacitorApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cCouplingCapacitorMiscTestPanels{get { return m_cCouplingCapacitorMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cCouplingCapacitorTestNames{get { return m_cCouplingCapacitorTestNames; }}

      /// <summary>
      /// Coupling capacitors have a nameplate and notes only.
      /// </summary>
      private static ENameplatePanels[] m_cCouplingCapacitorApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.CouplingCapacitorNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// Unlike capacitor banks, coupling capacitors keep the Administration panel.
      /// </summary>
      private static EMiscTestPanels[] m_cCouplingCapacitorMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cCouplingCapacitorTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };      

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cCurrentTransformerApparatusPanels{get { return m_cCurrentTransformerApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cCurrentTransformerMiscTestPanels{get { return m_cCurrentTransformerMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cCurrentTransformerTestNames{get { return m_cCurrentTransformerTestNames; }}

      /// <summary>
      /// Current transformers have no tap changer panel.
      /// </summary>
      private static ENameplatePanels[] m_cCurrentTransformerApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.CurrentTransformerNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cCurrentTransformerMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cCurrentTransformerTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };
      
      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cMiscellaneousApparatusPanels{get { return m_cMiscellaneousApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cMiscellaneousMiscTestPanels{get { return m_cMiscellaneousMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cMiscellaneousTestNames{get { return m_cMiscellaneousTestNames; }}

      /// <summary>
      /// The miscellaneous apparatus type also includes the tap changer panel.
      /// </summary>
      private static ENameplatePanels[] m_cMiscellaneousApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.MiscellaneousNameplate,
         ENameplatePanels.TapChanger,      
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cMiscellaneousMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cMiscellaneousTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cPotentialTransformerApparatusPanels{get { return m_cPotentialTransformerApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cPotentialTransformerMiscTestPanels{get { return m_cPotentialTransformerMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cPotentialTransformerTestNames{get { return m_cPotentialTransformerTestNames; }}

      /// <summary>
      /// Potential transformers have a nameplate and notes only.
      /// </summary>
      private static ENameplatePanels[] m_cPotentialTransformerApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.PotentialTransformerNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cPotentialTransformerMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cPotentialTransformerTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };
      
      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cRecloserApparatusPanels{get { return m_cRecloserApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cRecloserMiscTestPanels{get { return m_cRecloserMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cRecloserTestNames{get { return m_cRecloserTestNames; }}

      /// <summary>
      /// Reclosers have a nameplate and notes only.
      /// </summary>
      private static ENameplatePanels[] m_cRecloserApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.RecloserNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cRecloserMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cRecloserTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cLiveTankBreakerApparatusPanels{get { return m_cLiveTankBreakerApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cLiveTankBreakerMiscTestPanels{get { return m_cLiveTankBreakerMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cLiveTankBreakerTestNames{get { return m_cLiveTankBreakerTestNames; }}

      /// <summary>
      /// Live tank breakers have a nameplate and notes only.
      /// </summary>
      private static ENameplatePanels[] m_cLiveTankBreakerApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.LiveTankBreakerNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cLiveTankBreakerMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };
    
      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cLiveTankBreakerTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cOilBreakerApparatusPanels{get { return m_cOilBreakerApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cOilBreakerMiscTestPanels{get { return m_cOilBreakerMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cOilBreakerTestNames{get { return m_cOilBreakerTestNames; }}

      /// <summary>
      /// Oil breakers have a nameplate and notes only.
      /// </summary>
      private static ENameplatePanels[] m_cOilBreakerApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.OilBreakerNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cOilBreakerMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cOilBreakerTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };
 
      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cRotatingMachineryApparatusPanels{get { return m_cRotatingMachineryApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cRotatingMachineryMiscTestPanels{get { return m_cRotatingMachineryMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cRotatingMachineryTestNames{get { return m_cRotatingMachineryTestNames; }}

      /// <summary>
      /// Rotating machinery uses the RMNameplate value.
      /// </summary>
      private static ENameplatePanels[] m_cRotatingMachineryApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.RMNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// Rotating machinery leaves out Administration, as capacitor banks do.
      /// </summary>
      private static EMiscTestPanels[] m_cRotatingMachineryMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cRotatingMachineryTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };
 
      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cSF6BreakerApparatusPanels{get { return m_cSF6BreakerApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cSF6BreakerMiscTestPanels{get { return m_cSF6BreakerMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cSF6BreakerTestNames{get { return m_cSF6BreakerTestNames; }}

      /// <summary>
      /// SF6 breakers have a nameplate and notes only.
      /// </summary>
      private static ENameplatePanels[] m_cSF6BreakerApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.SF6BreakerNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cSF6BreakerMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cSF6BreakerTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cSurgeArresterApparatusPanels{get { return m_cSurgeArresterApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cSurgeArresterMiscTestPanels{get { return m_cSurgeArresterMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cSurgeArresterTestNames{get { return m_cSurgeArresterTestNames; }}

      /// <summary>
      /// Surge arresters have a nameplate and notes only.
      /// </summary>
      private static ENameplatePanels[] m_cSurgeArresterApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.SurgeArresterNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cSurgeArresterMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cSurgeArresterTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };
 
      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cThreeWindingTransformerApparatusPanels{get { return m_cThreeWindingTransformerApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cThreeWindingTransformerMiscTestPanels{get { return m_cThreeWindingTransformerMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cThreeWindingTransformerTestNames{get { return m_cThreeWindingTransformerTestNames; }}

      /// <summary>
      /// Three-winding transformers include the tap changer panel.
      /// </summary>
      private static ENameplatePanels[] m_cThreeWindingTransformerApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.ThreeWindingTransformerNameplate,
         ENameplatePanels.TapChanger,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cThreeWindingTransformerMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cThreeWindingTransformerTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };
     
      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cTwoWindingTransformerApparatusPanels{get { return m_cTwoWindingTransformerApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cTwoWindingTransformerMiscTestPanels{get { return m_cTwoWindingTransformerMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cTwoWindingTransformerTestNames{get { return m_cTwoWindingTransformerTestNames; }}

      /// <summary>
      /// Two-winding transformers include the tap changer panel.
      /// </summary>
      private static ENameplatePanels[] m_cTwoWindingTransformerApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.TwoWindingTransformerNameplate,
         ENameplatePanels.TapChanger,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cTwoWindingTransformerMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cTwoWindingTransformerTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };

      /// <summary> These panels are brought in from different tabs </summary>
      public static ENameplatePanels[] cVacuumBreakerApparatusPanels{get { return m_cVacuumBreakerApparatusPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static EMiscTestPanels[] cVacuumBreakerMiscTestPanels{get { return m_cVacuumBreakerMiscTestPanels; }}
      /// <summary> These panels are brought in from different tabs </summary>
      public static ETestNames[] cVacuumBreakerTestNames{get { return m_cVacuumBreakerTestNames; }}

      /// <summary>
      /// Vacuum breakers have a nameplate and notes only.
      /// </summary>
      private static ENameplatePanels[] m_cVacuumBreakerApparatusPanels = new ENameplatePanels[]
      {
         ENameplatePanels.VacuumBreakerNameplate,
         ENameplatePanels.DTAApparatusNotes,
      };
      
      /// <summary>
      /// The common four miscellaneous panels.
      /// </summary>
      private static EMiscTestPanels[] m_cVacuumBreakerMiscTestPanels = new EMiscTestPanels[]
      {
         EMiscTestPanels.TestList,
         EMiscTestPanels.DtaLeafBase,
         EMiscTestPanels.Administration,
         EMiscTestPanels.DTASessionNotes,
      };

      /// <summary>
      /// The only test here is SFRA.
      /// </summary>
      private static ETestNames[] m_cVacuumBreakerTestNames = new ETestNames[]
      {
         ETestNames.SFRA,
      };
   }
}
