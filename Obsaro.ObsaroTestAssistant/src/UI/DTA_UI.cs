using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
 
namespace Obsaro.ObsaroTestAssistant.UI 
{
    /// <summary>
    /// Smart selection is a third mode beside single and multiple, so code that checks only Single
    /// or Multiple does not cover every value.
    /// </summary>
    public enum ERowSelectionMode { Single, Multiple, SmartSelection }
    /// <summary>
    /// Selects which test starts: the selected one, an automatic run onward from the selection, or
    /// an automatic run from the top of the list.
    /// </summary>
    public enum ERunImmediate { SelectedTest, AutoRunFromSelection, AutoRunTop }
    /// <summary>
    /// The commands of the hint buttons of the outer tab panels and leaf panels, kept in each
    /// button's Tag.
    /// </summary>
    public enum EButtonHint { NewSession, OpenPlan, OpenTest, SavePlan, Close, Run, Export, Help }

    /// <summary>
    /// Represents the current state of the test started from the running-list.
    /// </summary>
    public enum ETestStatus : int
    {
        /// <summary>
        /// Test is starting the instrument and/or calculating the [#] per breaker-operation.
        /// </summary>
        StartingInstrument,

        /// <summary>
        /// Test is executing and is waiting until all measurements are successfully performed.
        /// </summary>
        RunningTest,

        /// <summary>
        /// Test is stopping the instrument manually due to success or user-abort. 
        /// </summary>
        StoppingInstrument,

        /// <summary>
        /// The test is allowing the instrument to stop automatically. This state can occure
        /// directly after the RunningTest state, and before the StoppingInstrument state.
        /// </summary>
        Complete
    }

    /// <summary>
    /// Identifies any panels for the CPNameplate.
    /// </summary>
    public enum ENameplatePanels : int
    {
        /// <summary>
        /// Values are implicit and follow declaration order from zero, so inserting a member shifts
        /// every later value; add new panels at the end if values are stored or compared as
        /// integers.
        /// </summary>
        TwoWindingTransformerNameplate,
        Bushing,
        Arrester,
        TapChanger,
        LReactance,
        PhysicalLayout,
        LReactanceHL,
        LReactanceHT,
        LReactanceLT,
        RMNameplate,
        RMMotor,
        RMExciter,
        SF6BreakerNameplate,
        OilBreakerNameplate,
        Capacitor,
        BreakerLayout,
        VacuumBreakerNameplate,
        AirBlastBreakerNameplate,
        AirMagneticBreakerNameplate,
        LiveTankBreakerNameplate,
        CurrentTransformerMiscPanel,
        RecloserNameplate,
        CTTapValuesAndRatios,
        CurrentTransformerNameplate,
        PotentialTransformerNameplate,
        AutoTransformerNameplate,
        CablesAndTerminationsNameplate,
        Terminations,
        MiscellaneousNameplate,
        CouplingCapacitorNameplate,
        CC_CapacitorNameplate,
        ReactorNameplate,
        VoltageRegulatorNameplate,
        SpareBushingNameplate,
        SpareBushingGeneralProperties,
        SpareBushingPhysicalProperties,
        SpareBushingStudPropertiesPanel,
        SurgeArresterNameplate,
        CapacitorBankNameplate,
        CapBankCapacitorNameplate,
        DryTypeNameplate,
        ThreeWindingTransformerNameplate,
        DTAApparatusNotes,
    }//  enum ENameplatePanels..de

    /// <summary>
    /// Lets a given test using uiCustomPanel to indicate their acceptable instrument connection.
    /// </summary>
    public enum ERequiredInstrument : int
    {
        /// <summary>
        /// Implicit values follow declaration order, so new instrument requirements belong at the
        /// end to keep the existing numbers stable.
        /// </summary>
        AnyInstrumentType,
        M4100_Only,
        M4100_AutoRamp_Only,
        M7100_Only,
        M7100_AutoRamp_Only,
        AutoRamp_Only,
        M7x_DFR_AutoRamp_Only
    }

    /// <summary>
    /// Identifies the three save-types for a given *.dta file name.
    /// Save, SaveAs, and SaveWeb, where we extend the functionality of the webDTA panel.
    /// </summary>
    public enum ESave 
    {
        /// <summary>
        /// Use the current filename if it exists, or perform a saveAs if the file-
        /// name is undefined.
        /// </summary>
        Save=0,

        /// <summary>
        /// Always show the saveAs dialog, so the user can set the location and file name.
        /// </summary>
        SaveAs=1,

        /// <summary>
        /// Uploads the current test to the web_dta portal.
        /// </summary>
        SaveWeb=2
    }

    /// <summary>
    /// Simple or overlay usage of a panel; as the first member, Simple is the default value of this
    /// enum.
    /// </summary>
    public enum EPanelUsage 
    {
        /// <summary>
        /// Default value of an uninitialized EPanelUsage field.
        /// </summary>
        Simple,
        Overlay
    }//  enum EPanelUsage..de


    /// <summary>
    /// The start screen's choices (Dta.ShowMeatball): its Selection hands back one of these.
    /// </summary>
    public enum EMeatballChoice
    {
        Dta,
        RecentFiles,
        DtaWeb
    }

    /// <summary>
    /// Selectors of the main form's outer tabs.
    /// </summary>
    public enum EDtaMainTabs
    {
        Nameplate,
        TestPlan,
        SFRAResults,
        Results,
        Report,
        Instrument
    }

    /// <summary>
    /// Selectors of the inner tabs of the Nameplate tab.
    /// </summary>
    public enum EDtaApparatusTabs
    {
        AirBlastBreakerNameplate,
        AirMagneticBreakerNameplate,
        Arrester,
        BreakerLayout,
        Bushing,
        CTTapValuesAndRatioPanel,
        CablesAndTerminationsNameplate,
        CapBankCapacitorsPanel,
        CapacitorNameplate,
        CurrentTransformerMiscPanel,
        CurrentTransformerNameplate,
        DryTypeTransformerNameplate,
        LReactance,
        LReactanceHT,
        LReactanceLT,
        LiveTankBreakerNameplate,
        MiscellaneousNameplate,
        Nameplate,
        OilBreakerNameplate,
        PhysicalLayout,
        PotentialTransformerNameplate,
        RMExciter,
        RMMotor,
        RMNameplate,
        RecloserNameplate,
        SBGeneralPropertiesPanel,
        SBPhysicalPropertiesPanel,
        SBStudPropertiesPanel,
        SF6Nameplate,
        TapChanger,
        Terminations,
        VacuumBreakerNameplate
    }

    /// <summary>
    /// Selectors of the inner tabs of the Test Plan and SFRA Results tabs.
    /// </summary>
    public enum EDtaTestPlanTabs
    {
        Admin,
        BreakerContactResistance,
        BreakerGasTest,
        BreakerHighPotential,
        BushingHotCollar,
        CTKneepoint,
        CapBankOverallHistoryPhaseA,
        CapBankOverallHistoryPhaseB,
        CapBankOverallHistoryPhaseC,
        CapBankOverallPhaseB,
        CapBankOverallPhaseC,
        CapBankOverallPlot,
        DGA,
        DielectricAbs,
        DryTypeOverall,
        DryTypeOverallHistory,
        ElectricMagProbe,
        ExcitingCurrentPlot,
        GasSpace,
        HiPotVacuum,
        HighPotential,
        InsulationResistance,
        LVTTR,
        LVTTRPlot,
        LVTTRatioHT,
        LVTTRatioLT,
        LeakageReactanceHT,
        LeakageReactanceLT,
        M7WindingResistance,
        Notes,
        ObsaroRatioHT,
        ObsaroRatioLT,
        OilQuality,
        OutageConditions,
        OverallAnalysis,
        RMOverallPlot,
        RMWindingResistance,
        SFRACorrelationAnalysis,
        SFRALeakageAnalysis,
        SFRAOverlay,
        SFRAResults,
        TerminationHotCollar,
        TestDetail,
        TestHistory,
        TestHistory2,
        TestHistory3,
        Tests,
        TurnsRatioHL,
        TurnsRatioHT,
        TurnsRatioLT,
        TurnsRatioManual,
        VFLeakageReactanceHT,
        VFLeakageReactanceLT,
        Water,
        WindingResistanceManual,
        WindingResistancePlot
    }

    /// <summary>
    /// The panels a test plan layout lists (PanelLayoutDefinitions) and TestPlanPanel.BuildUI builds.
    /// </summary>
    public enum EMiscTestPanels
    {
        Administration,
        ApparatusConditions,
        BreakerContactResistance,
        BreakerGasTest,
        BreakerHighPotential,
        BreakerOverallHistory,
        BreakerOverallHistory2,
        BushingHotCollar,
        CTKneepoint,
        CablesAndTerminatorsOverallHistory,
        CapBankOverallAnalysis,
        CapBankOverallHistoryPhaseA,
        CapBankOverallHistoryPhaseB,
        CapBankOverallHistoryPhaseC,
        CapBankOverallPhaseB,
        CapBankOverallPhaseC,
        CapBankOverallPlot,
        CurrentTransformerOverallHistory,
        DGA,
        DTASessionNotes,
        DielectricAbs,
        DryTypeOverall,
        DryTypeOverallHistory,
        DtaLeafBase,
        ElectricMagProbe,
        ExcitingCurrentPlot,
        GasSpace,
        HiPotVacuum,
        HighPotential,
        InsulationResistance,
        LVTTR,
        LVTTRPlot,
        LVTTRatioHT,
        LVTTRatioLT,
        LeakageReactanceHT,
        LeakageReactanceLT,
        M7WindingResistance,
        ObsaroRatioHT,
        ObsaroRatioLT,
        OilQuality,
        PotentialTransformerOverallHistory,
        RMOverallHistory,
        RMOverallPlot,
        RMWindingResistance,
        SFRA_CorrelationAnalysis,
        SFRA_LeakageAnalysis,
        SFRA_Overlay,
        SFRA_Results,
        SpareBushingOverallHistory1,
        TerminationHotCollar,
        TestHistory,
        TestHistory2,
        TestHistory3,
        TestList,
        TurnsRatioHL,
        TurnsRatioHT,
        TurnsRatioLT,
        TurnsRatioManual,
        VFLeakageReactanceHT,
        VFLeakageReactanceLT,
        WaterContent,
        WindingResistanceManual,
        WindingResistancePlot
    }

    /// <summary>
    /// Selectors of the inner tabs of the Instrument tab.
    /// </summary>
    public enum EDtaInstrumentTabs
    {
        Available,
        UpdateFirmware,
        ResonatorTuning,
        SystemStatus,
        ThermalProfile,
        ComponentList,
        CalibrationVerification,
        FieldRecalibration,
        M7NewDiagnostics,
        M7NewPerformanceVerification,
        M7OldDiagnostics,
        M7OldPerformanceVerification,
        M7OperationalTests
    }

    /// <summary>
    /// Selectors of the inner tabs of the Preferences tab.
    /// </summary>
    public enum EDtaPreferenceTabs
    {
        General,
        Config,
        SFRA_Config,
        Instrument,
        ExtRef,
        DtaWeb,
        PlotDfr
    }

    /// <summary>
    /// Selectors of the inner tabs of the Reports tab.
    /// </summary>
    public enum EDtaReportTabs
    {
        Details,
        Content,
        Styling
    }

    /// <summary>
    /// Selectors of the inner tabs of the Test Summary tab.
    /// </summary>
    public enum EDtaResultsTabs
    {
        History
    }

    /// <summary>
    /// File type codes of the file browsers and descriptors. The codes of each browser's types
    /// follow the order of its FileTypesInfo; the web helpers give SFRA 6 files 3 and SFRA 5 files 4.
    /// </summary>
    public enum EFileType
    {
        DTA6 = 0,
        LegacyDTA5 = 1,
        ClipBoard = 2,
        SFRA6 = 3,
        LegacySFRA = 4,
        IEC = 5,
        Undermined,
        LegacySFRACSV,
        IECXML,
        OmicronPTM,
        VanguardXML
    }

    /// <summary>
    /// The two dry-type overall tests.
    /// </summary>
    public enum EDryTypeOverall
    {
        Overall,
        Tipup
    }

    /// <summary>
    /// The inputs of the DFR insulation model.
    /// </summary>
    public enum EDfrInputModel
    {
        Undefined,
        Unknown,
        Moisture,
        CorrectedMoisture,
        InsTemp,
        OilPF,
        OilDF,
        OilTempPF,
        OilTempDF,
        Conductivity,
        OilTempConductivity,
        AirVacuum,
        XBarrier,
        YSpacers,
        LMWA,
        Permitivity
    }

    /// <summary>
    /// The quantities a DFR result can be shown as.
    /// </summary>
    public enum EDfrParameterModel
    {
        Capacitance,
        RealCapacitance,
        ImaginaryCapacitance,
        SeriesCapacitance,
        ParallelCapacitance,
        SeriesResistance,
        ParallelResistance,
        PowerFactor,
        TanDelta,
        RealPermitivity,
        ImaginaryPermitivity,
        Conductivity,
        Resistivity,
        ImpedanceReal,
        ImpedanceImaginary,
        Magnitude,
        Angle,
        Modeled
    }

    /// <summary>
    /// How the leakage reactance test is connected.
    /// </summary>
    public enum ELReactanceConfig
    {
        PerPhase,
        ThreePhase
    }

    /// <summary>
    /// The test a leaf panel runs.
    /// </summary>
    public enum EDtaTest
    {
        Undefined
    }

    /// <summary>
    /// Rows of a test history grid: the selection row (DtaTestHistoryPanelBase.RSEL).
    /// </summary>
    public enum EGridRows
    {
        TestTitle = 2
    }

    /// <summary>
    /// Heading rows of a test history grid: the second one (DtaTestHistoryPanelBase.RHHD2).
    /// </summary>
    public enum EGridLabelRows
    {
        Second = 5
    }

    /// <summary>
    /// Counts a switch tells apart.
    /// </summary>
    public enum ECounts
    {
        None = 0,
        One = 1
    }
}//  namespace Obsaro.ObsaroTestAssistant.UI..de

namespace Obsaro.ObsaroTestAssistant
{

    /// <summary>
    /// The build of the program (Dta.DtaBuildType): the SFRA program is SFRA_Viewer or SFRA_Pro.
    /// </summary>
    public enum EBuildType
    {
        Basic,
        Pro,
        ObsaroDTA_Dfr,
        ObsaroDTA_TanDelta,
        ObsaroDTA_SFRA,
        SFRA_Doctor,
        SFRA_Pro,
        SFRA_Viewer
    }
}

namespace Obsaro.ObsaroTestAssistant.IO
{

    /// <summary>
    /// The format version of a file held on DtaWeb.
    /// </summary>
    public enum EFileVersion
    {
        Unset,
        DTA5,
        DTA6,
        DTA6Reserved,
        PreProductionDTA6,
        DTA7_5,
        DTA7_6,
        SFRA5,
        SFRA6,
        Future
    }
}

namespace Obsaro.ObsaroTestAssistant.Instrument
{

    /// <summary>
    /// The connection state an instrument list change reports.
    /// </summary>
    public enum EConnectStatus
    {
        Disconnected,
        Connected,
        Testing
    }
}

namespace Obsaro.ObsaroTestAssistant.Test
{

    /// <summary>
    /// The winding whose nameplate voltage field is read.
    /// </summary>
    public enum EVoltageField
    {
        High,
        Low,
        Tertiary
    }
}
