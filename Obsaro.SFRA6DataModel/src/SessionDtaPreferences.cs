/*
 * Holds the preferences for test sessions, instrument connections, DFR plots, SFRA sweeps and
 * reports, and moves them between memory and the Windows registry. Each setting has a field or
 * auto-property holding its starting value, plus a private pair of methods that use the base
 * class's RegistryRead and RegistryWrite under a fixed value name. LoadAllRegistrySettings calls
 * the readers in a set sequence and then the base loader. On a run where the legacy flag is still
 * false, it also imports values from an older key located by FindKeyRoot and writes its own values
 * back. SaveAllRegistrySettings writes this class's values before handing over to the base class.
 * One shared instance is reached through Current, and the phase helpers translate between phase
 * enums and the designation strings kept in the base class.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

using Obsaro.Infrastructure;
using Obsaro.DtaCommon;
using Obsaro.Plotting.Preferences;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Keeps one settings object per process through the static Current property. The field
    /// initializers below give each setting its value until a registry read replaces it. Many read
    /// methods pass that same in-memory value as their fallback, so an entry that is not yet stored
    /// leaves the setting where the initializer put it.
    /// </summary>
    public class SessionDtaPreferences : SessionPlotPreferences
    {
        /// <summary>
        /// G5 is the standard general numeric format with five significant digits. For example,
        /// 0.000123456 shows as 0.00012346, while 123456.7 switches to exponent form as 1.2346E+05.
        /// CursorNumberFormat returns this text unchanged.
        /// </summary>
        private const string CURSOR_NUMBERFORMAT = "G5";
        /// <summary>
        /// Custom format with up to four optional decimals and no trailing zeros. For example,
        /// 1000.123456 gives 1000.1235, 2.5 gives 2.5, and 0.00001 gives 0. CursorFrequencyFormat
        /// returns this text unchanged.
        /// </summary>
        private const string CURSOR_FREQFORMAT = "0.####";

        /// <summary>
        /// Stays false until RRLegacyRegistryChecked reads a stored true. While it is false,
        /// LoadAllRegistrySettings runs the import from the older registry key and then sets it to
        /// true in memory.
        /// </summary>
        private bool m_bLegacyRegistryChecked;
        /// <summary>
        /// The fields from here to m_bTestingAllowedInOldTestSessions have no initializer, so they
        /// start as false or as the enum value zero. Their read methods pass that same value as the
        /// fallback, which makes zero or false the first-run setting for each of them.
        /// </summary>
        private EDataEntryMode m_eDataEntryMode;
        private EFilenameBasis m_eFilenameBasis;
        private ERecommendationOrg m_eRecommendationOrg;
        private bool m_bLV_insert_enforce;
        private EFrequencyPCT m_eFrequencyRange;
        private ERampMode m_eRampMode;
        private EHVMode m_eM7100HVSourceMode;
        private EExtRefLossFactor m_eExtRefLossFactor;
        private EExtRefLossFactorUnits m_eExtRefLossFactorUnits;
        private bool m_bIsResetLAN;
        private EHVMode m_eInstrumentView;
        private bool m_bTestingAllowedInOldTestSessions;

        /// <summary>
        /// These initializers are the first-run values for settings whose read method falls back to
        /// its own field. For example, m_iVoltageStep stays 500 until a VoltageStep entry exists in
        /// the registry.
        /// </summary>
        private bool m_bUseTemperatureProbe = true;
        private bool m_bAskTestedBy = true;
        private bool m_bDisplayFRANKDetails = true;
        /// <summary>
        /// Read and written under the name TestkV. The legacy import can also replace it with the
        /// TestkV value from the older key, reading through the overload that takes that key.
        /// </summary>
        private double m_dTestkV = 0.6;
        private double m_dExternalCapacitance = 1000d;
        private double m_dCapacitorPowerFactor = 0.5;
        private ECurrentAttenuation m_eCurrentAttenuation = ECurrentAttenuation.x10;
        private double m_dExternalResistance = 72000d;
        private bool m_bBeeper_enable = true;
        private bool m_bStrobe_enforce = true;
        private bool m_bSafety_switch_enforce = true;
        private bool m_bAutoInstrumentSelection = true;
        private double m_dSettlingTime = 6d;
        private int m_iVoltageStep = 500;
        private EFilter m_eFilterType = EFilter.FIR_SLOW_RESULTS;
        private int m_iManualSlowVoltageStep = 100;
        private int m_iManualFastVoltageStep = 1000;
        private int m_iDCTestTimeout = 5;
        private int m_iTapChangerMovementDelay = 5;
        private EMoveTapChangerPulse m_eTapChangePulseDuration = EMoveTapChangerPulse.Pulse1000ms;
        private int m_iLVAutoVoltageStep = 10;
        private int m_iLVSlowVoltageStep = 5;
        private int m_iLVFastVoltageStep = 50;
        private ECalculation m_eCapacitance_model = ECalculation.PARALLEL_MODEL;
        private ECalculation m_eInductance_model = ECalculation.PARALLEL_MODEL;
        private int m_iMaxCommFailureRetries = 3;
        private int m_iStaleSessionInHours = 24;
        private string m_sFirmwareFolder = string.Empty;
        private bool m_bShow10kVReferences = true;
        private bool m_bIsDiscoverLAN = true;
        private bool m_bIsDiscoverCOM = true;
        private string m_SpecificCOM = string.Empty;
        private bool m_bIsDiscoverUSB = true;
        private bool m_bIsDiscoverBluetooth = true;
        /// <summary>
        /// Used when no M7100IPv4Address value is stored. The address is kept as a plain string and
        /// is neither parsed nor checked anywhere in this class.
        /// </summary>
        private string m_sM7100IPv4Address = "10.9.10.9";
        /// <summary>
        /// By default the DFR sweep runs from 1000 down to 0.0001, so the start value is larger
        /// than the stop value. No code here enforces any ordering between the two.
        /// </summary>
        private double m_dDfrFrequencyStart = 1000d;
        private double m_dDfrFrequencyStop = 0.0001;
        private EDFRErrorHandlingMode m_eDfrErrorHandlingMode = EDFRErrorHandlingMode.RetryFrequency;
        private ETestSetType m_eNewSessionDefaultInstrumentType = ETestSetType.M7100_DualHV;
        private bool m_bSnapCursorToXAxis = Default_SnapCursorToXAxis;
        private EM4K_CapIndUnits m_ePlotCapacitanceUnit = EM4K_CapIndUnits.pF;
        /// <summary>
        /// The three report preference objects start as fresh instances. They are replaced only
        /// when the registry holds a non-empty serialized string for them, so a missing or empty
        /// value keeps these default objects.
        /// </summary>
        private ReportSelectorPreferences m_oReportSelectorPreferences = new ReportSelectorPreferences();
        private ReportContentPreferences m_oReportContentPreferences = new ReportContentPreferences();
        private SFRAReportContentPreferences m_oSFRAReportContentPreferences = new SFRAReportContentPreferences();
        private ESFRA_StdTestPlan m_eSFRA_StdTestPlan = ESFRA_StdTestPlan.IEEE;

        /// <summary>
        /// The shared instance is created during static initialization. Static fields initialize in
        /// textual order, so this runs before Default_SnapCursorToXAxis below has been assigned.
        /// </summary>
        private static SessionDtaPreferences s_oSessionDtaPreferences = new SessionDtaPreferences();

        /// <summary>
        /// These fallbacks are public, mutable static fields rather than constants. The bound and
        /// DFR model readers pass them to RegistryRead, so changing one before a load changes the
        /// value used whenever the matching registry entry is absent.
        /// </summary>
        public static double DEFAULT_XLOWERBOUND = 0.15;
        public static double DEFAULT_XUPPERBOUND = 0.55;
        public static double DEFAULT_YLOWERBOUND = 0.15;
        public static double DEFAULT_YUPPERBOUND = 0.25;
        public static double DEFAULT_CONDLOWERBOUND = 1e-13;
        public static double DEFAULT_CONDUPPERBOUND = 1e-11;
        public static double DEFAULT_AIRVACLOWERBOUND = 1e-17;
        public static double DEFAULT_AIRVACUPPERBOUND = 1e-15;
        public static double DEFAULT_OILACTIVEENERGY = 0.4;
        public static double DEFAULT_STARTRANDOMNUMBER = 40d;

        /// <summary>
        /// This is read by the m_bSnapCursorToXAxis initializer. For the shared instance it still
        /// holds false when read, so that instance starts with false until the registry supplies a
        /// value.
        /// </summary>
        private static bool Default_SnapCursorToXAxis = true;

        /// <summary>
        /// Returns the process-wide instance. The setter swaps in another object, and code that
        /// kept the earlier reference still sees that old object rather than the new one.
        /// </summary>
        public static SessionDtaPreferences Current
        {
            get { return s_oSessionDtaPreferences; }
            set { s_oSessionDtaPreferences = value; }
        }
        
        //Sheet1
        public EDataEntryMode DataEntryMode
        {
            get { return m_eDataEntryMode; }
            set { m_eDataEntryMode = value; }
        }

        public bool UseTemperatureProbe
        {
            get { return m_bUseTemperatureProbe; }
            set { m_bUseTemperatureProbe = value; }
        }

        public bool AskTestedBy
        {
            get { return m_bAskTestedBy; }
            set { m_bAskTestedBy = value; }
        }

        public bool EnableKbDiagnostics { get; set; }

        public bool DisplayFRANKDetails
        {
            get { return m_bDisplayFRANKDetails; }
            set { m_bDisplayFRANKDetails = value; }
        }

        /// <summary>
        /// AutorunKb starts false in memory, but RRAutorunKB falls back to true. After the first
        /// load it is therefore true unless the registry says otherwise; EnableKbDiagnostics
        /// instead falls back to false.
        /// </summary>
        public bool AutorunKb { get; set; }

        public bool RequireSafetyStrobe 
        {
            get { return m_bStrobe_enforce; }
            set { m_bStrobe_enforce = value; }
        }

        public bool MustCycleSafetySwitch
        {
            get { return m_bSafety_switch_enforce; }
            set { m_bSafety_switch_enforce = value; }
        }

        public bool AutoInstrumentSelection
        {
            get { return m_bAutoInstrumentSelection; }
            set { m_bAutoInstrumentSelection = value; }
        }

        /// <summary>
        /// ShowInlineNotes, ShowMergeCandidates and ConvertToDryType start false as
        /// auto-properties. Their read methods fall back to a literal true, so each becomes true on
        /// a first load.
        /// </summary>
        public bool ShowInlineNotes { get; set; }

        public bool ShowMergeCandidates { get; set; }

        public bool ConvertToDryType { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// Only the obsolete RRPowerFactorDisplay and RWPowerFactorDisplay pair touch this
        /// property. The load and save sequences read and write LossFactorDisplay instead.
        /// </summary>
        [Obsolete("Use LossFactorDisplay")]
        public ELossFactorDisplay PowerFactorDisplay { get; set; }

        //Sheet2
        public EFilenameBasis FilenameBasis
        {
            get { return m_eFilenameBasis; }
            set { m_eFilenameBasis = value; }
        }

        public ERecommendationOrg RecommendationOrg
        {
            get { return m_eRecommendationOrg; }
            set { m_eRecommendationOrg = value; }
        }

        public double ExtRefTestkV
        {
            get { return m_dTestkV; }
            set { m_dTestkV = value; }
        }

        public double ExternalCapacitance
        {
            get { return m_dExternalCapacitance; }
            set { m_dExternalCapacitance = value; }
        }

        public double CapacitorPowerFactor
        {
            get { return m_dCapacitorPowerFactor; }
            set { m_dCapacitorPowerFactor = value; }
        }

        public ECurrentAttenuation CurrentAttenuation
        {
            get { return m_eCurrentAttenuation; }
            set { m_eCurrentAttenuation = value; }
        }

        public double ExternalResistance
        {
            get { return m_dExternalResistance; }
            set { m_dExternalResistance = value; }
        }

        /// <summary>
        /// The three designation properties are views onto the base class's PhaseSymbol_A,
        /// PhaseSymbol_B and PhaseSymbol_C. Setting PhaseA_Designation therefore changes
        /// PhaseSymbol_A itself, which is the value GetPhaseText and GetPhaseDesignation compare
        /// against.
        /// </summary>
        public string PhaseA_Designation
        {
            get { return base.PhaseSymbol_A; } 
            set { base.PhaseSymbol_A = value; }
        }

        public string PhaseB_Designation
        {
            get { return base.PhaseSymbol_B; } 
            set { base.PhaseSymbol_B = value; }
        }

        public string PhaseC_Designation
        {
            get { return base.PhaseSymbol_C; } 
            set { base.PhaseSymbol_C = value; }
        }

        /// <summary>
        /// JREPath and the two window position strings start null. Their readers fall back to
        /// string.Empty, so after a load they are empty rather than null when nothing is stored.
        /// </summary>
        public string JREPath { get; set; }

        public string FrankWindowPos { get; set; }

        public string QuickHelpWindowPos { get; set; }

        //Special
        public bool BeeperEnabled
        {
            get { return m_bBeeper_enable; }
            set { m_bBeeper_enable = value; }
        }

        /// <summary>
        /// The backing field is stored under the name LVLeadsInserted, not InsertEnforced. Renaming
        /// either the writer's or the reader's text alone would stop a saved value from being
        /// found.
        /// </summary>
        public bool InsertEnforced
        {
            get { return m_bLV_insert_enforce; }
            set { m_bLV_insert_enforce = value; }
        }

        public EFrequencyPCT FrequencyRange
        {
            get { return m_eFrequencyRange; }
            set { m_eFrequencyRange = value; }
        }

        public double SettlingTime
        {
            get { return m_dSettlingTime; }
            set { m_dSettlingTime = value; }
        }

        public int DCTestTimeout
        {
            get { return m_iDCTestTimeout; }
            set { m_iDCTestTimeout = value; }
        }

        public int VoltageStep
        {
            get { return m_iVoltageStep; }
            set { m_iVoltageStep = value; }
        }

        public EFilter FilterType
        {
            get { return m_eFilterType; }
            set { m_eFilterType = value; }
        }

        public int ManualSlowVoltageStep
        {
            get { return m_iManualSlowVoltageStep; }
            set { m_iManualSlowVoltageStep = value; }
        }

        public int ManualFastVoltageStep
        {
            get { return m_iManualFastVoltageStep; }
            set { m_iManualFastVoltageStep = value; }
        }

        public ERampMode RampMode
        {
            get { return m_eRampMode; }
            set { m_eRampMode = value; }
        }

        public ELossFactorDisplay LossFactorDisplay { get; set; }

        public EHVMode M7100HVSourceMode
        {
            get { return m_eM7100HVSourceMode; }
            set { m_eM7100HVSourceMode = value; }
        }

        public EMoveTapChangerPulse TapChangePulseDuration
        {
            get { return m_eTapChangePulseDuration; }
            set { m_eTapChangePulseDuration = value; }
        }

        public int TapChangerMovementDelay
        {
            get { return m_iTapChangerMovementDelay; }
            set { m_iTapChangerMovementDelay = value; }
        }

        public bool TestingAllowedInOldTestSessions
        {
            get { return m_bTestingAllowedInOldTestSessions; }
            set { m_bTestingAllowedInOldTestSessions = value; }
        }

        public ETestSetType NewSessionDefaultInstrumentType
        {
            get { return m_eNewSessionDefaultInstrumentType; }
            set { m_eNewSessionDefaultInstrumentType = value; }
        }

        //LV
        public int LVAutoVoltageStep
        {
            get { return m_iLVAutoVoltageStep; }
            set { m_iLVAutoVoltageStep = value; }
        }
        public int LVSlowVoltageStep
        {
            get { return m_iLVSlowVoltageStep; }
            set { m_iLVSlowVoltageStep = value; }
        }
        public int LVFastVoltageStep
        {
            get { return m_iLVFastVoltageStep; }
            set { m_iLVFastVoltageStep = value; }
        }

        //M4100 paramater setting settings
        public ECalculation CapacitanceModel
        {
            get { return m_eCapacitance_model; }
            set { m_eCapacitance_model = value; }
        }

        public ECalculation InductanceModel
        {
            get { return m_eInductance_model; }
            set { m_eInductance_model = value; }
        }

        public int MaxCommFailureRetries
        {
            get { return m_iMaxCommFailureRetries; }
            set { m_iMaxCommFailureRetries = value; }
        }

        public int StaleSessionInHours
        {
            get { return m_iStaleSessionInHours; }
            set { m_iStaleSessionInHours = value; }
        }

        public string FirmwareFolder
        {
            get { return m_sFirmwareFolder; }
            set { m_sFirmwareFolder = value; }
        }
               
        public EExtRefLossFactor ExtRefLossFactor
        {
            get { return m_eExtRefLossFactor; }
            set { m_eExtRefLossFactor = value; }
        }

        public EExtRefLossFactorUnits ExtRefLossFactorUnits
        {
            get { return m_eExtRefLossFactorUnits; }
            set { m_eExtRefLossFactorUnits = value; }
        }

        public bool Show10kVReferences
        {
            get { return m_bShow10kVReferences; }
            set { m_bShow10kVReferences = value; }
        }

        //Connection Settings
        public bool IsDiscoverLAN
        {
            get { return m_bIsDiscoverLAN; }
            set { m_bIsDiscoverLAN = value; }
        }

        /// <summary>
        /// Backed by m_bIsDiscoverCOM and stored under the name DiscoverCOM. The serial wording
        /// exists only in the public property names.
        /// </summary>
        public bool IsDiscoverSerial
        {
            get { return m_bIsDiscoverCOM; }
            set { m_bIsDiscoverCOM = value; }
        }

        public string SpecificSerial
        {
            get { return m_SpecificCOM; }
            set { m_SpecificCOM = value; }
        }

        public bool IsDiscoverUSB
        {
            get { return m_bIsDiscoverUSB; }
            set { m_bIsDiscoverUSB = value; }
        }

        public bool IsDiscoverBluetooth
        {
            get { return m_bIsDiscoverBluetooth; }
            set { m_bIsDiscoverBluetooth = value; }
        }

        public bool IsResetLAN
        {
            get { return m_bIsResetLAN; }
            set { m_bIsResetLAN = value; }
        }

        public string M7100IPv4Address
        {
            get { return m_sM7100IPv4Address; }
            set { m_sM7100IPv4Address = value; }
        }

        /// <summary>
        /// LVTestVolts and TestVoltageTolerance start at zero here. Their readers fall back to 25
        /// and 0.25, so a first load sets them to those numbers.
        /// </summary>
        public double LVTestVolts { get; set; }

        public double TestVoltageTolerance { get; set; }
        public bool CommunicationsLogging { get; set; }

        public bool InstrumentDevelopPopup { get; set; }

        public bool LEDStatusPopup { get; set; }

        public bool SkipWRDuringDemag { get; set; }

        public bool ShowDFRLabGrid { get; set; }

        public string SimulationScript { get; set; }

        //IEEE 43 DFR Preferences
        public bool EnableDfrRs { get; set; }
        /// <summary>
        /// All DFR plot flags start false. LoadAllRegistrySettings sets EnableDfrC and EnableDfrPF
        /// to true just before the DFR reads, so on a first run those two are the only flags that
        /// end up true.
        /// </summary>
        public bool EnableDfrCs { get; set; }
        public bool EnableDfrRp { get; set; }
        
        public bool EnableDfrCp { get; set; }

        public bool EnableDfrCprime { get; set; }

        public bool EnableDfrCprime2 { get; set; }

        public bool EnableDfrZ { get; set; }

        public bool EnableDfrTheta { get; set; }

        public bool EnableDfrReZ { get; set; }

        public bool EnableDfrImZ { get; set; }

        public bool EnableDfrPF { get; set; }

        public bool EnableDfrDF { get; set; }

        public bool EnableDfrC { get; set; }

        public bool EnableDfrEpsilonPrime { get; set; }

        public bool EnableDfrEpsilonPrime2 { get; set; }

        public bool EnableDfrRho { get; set; }

        public bool EnableDfrSigma { get; set; }

        public string CursorNumberFormat
        {
            get { return CURSOR_NUMBERFORMAT; }
        }

        public string CursorFrequencyFormat
        {
            get { return CURSOR_FREQFORMAT; }
        }

        public double DfrStartFrequency
        {
            get { return m_dDfrFrequencyStart; }
            set { m_dDfrFrequencyStart = value; }
        }

        public double DfrStopFrequency
        {
            get { return m_dDfrFrequencyStop; }
            set { m_dDfrFrequencyStop = value; }
        }

        public EDFRErrorHandlingMode DfrErrorHandlingMode
        {
            get { return m_eDfrErrorHandlingMode; }
            set { m_eDfrErrorHandlingMode = value; }
        }

        /// <summary>
        /// The plot bounds, OilActiveEnergy and StartRandomNumber have no backing field and stay 0
        /// until their readers run. Those readers assign the stored value or the matching DEFAULT_
        /// static, for example 0.15 for XLowerBound.
        /// </summary>
        public double XLowerBound { get; set; }

        public double XUpperBound { get; set; }

        public double YLowerBound { get; set; }

        public double YUpperBound { get; set; }

        public double ConductivityLowerBound { get; set; }

        public double ConductivityUpperBound { get; set; }

        public double AirVacuumLowerBound { get; set; }

        public double AirVacuumUpperBound { get; set; }

        public double OilActiveEnergy { get; set; }

        public double StartRandomNumber { get; set; }

        public bool EnableSubband { get; set; }

        //Instrument View
        public EHVMode InstrumentView
        {
            get { return m_eInstrumentView; }
            set { m_eInstrumentView = value; }
        }

        public bool SnapCursorToXAxis
        {
            get { return m_bSnapCursorToXAxis; }
            set { m_bSnapCursorToXAxis = value; }
        }

        public EM4K_CapIndUnits PlotCapacitanceUnit
        {
            get { return m_ePlotCapacitanceUnit; }
            set { m_ePlotCapacitanceUnit = value; }
        }

        /// <summary>
        /// The setter replaces the whole object. RWReportSelectorPreferences serializes whichever
        /// instance is set at save time, and RRReportSelectorPreferences may replace it again on
        /// load.
        /// </summary>
        public ReportSelectorPreferences ReportSelectorPreferences
        {
            get { return m_oReportSelectorPreferences; }
            set { m_oReportSelectorPreferences = value; }
        }

        public ReportContentPreferences ReportContentPreferences
        {
            get { return m_oReportContentPreferences; }
            set { m_oReportContentPreferences = value; }
        }

        public SFRAReportContentPreferences SFRAReportContentPreferences
        {
            get { return m_oSFRAReportContentPreferences; }
            set { m_oSFRAReportContentPreferences = value; }
        }

        //SFRA
        public ESFRA_StdTestPlan SFRA_StdTestPlan
        {
            get { return m_eSFRA_StdTestPlan; }
            set { m_eSFRA_StdTestPlan = value; }
        }

        /// <summary>
        /// The SFRA auto-properties carry their defaults in their initializers, and their readers
        /// fall back to the current value. A first load therefore keeps, for example, 1045 test
        /// points and logarithmic scaling on.
        /// </summary>
        public bool SFRA_LogarithmicScaling { get; set; } = true;

        public bool SFRA_UseInstrumentDefaultFrequencies { get; set; } = true;

        public int SFRA_NumberOfTestPoints { get; set; } = 1045;

        /// <summary>
        /// Black until a stored SFRA_LiveTraceColor entry is read. The color goes through
        /// RegistryWrite and RegistryRead as a Color value, not as separate channels.
        /// </summary>
        public Color SFRA_LiveTraceColor { get; set; } = Color.Black;

        public bool SFRA_ApplySmoothing { get; set; } = true;

        public ESFRA_InstrumentFilter SFRA_InstrumentFilter { get; set; }

        public bool SFRA_ReverseSweep { get; set; }

        /// <summary>
        /// Null until RRSFRA_ExportToPath runs. That reader falls back to
        /// Util.FileHelper.DefaultPersonalDataFolder rather than to this property.
        /// </summary>
        public string SFRA_ExportToPath { get; set; }

        public bool SFRA_ShowLatestTraceOnly { get; set; }

        #region Registry services

        /// <summary>
        /// The order matters only where noted: the DFR defaults come before the DFR reads,
        /// the legacy flag before the import check, and the base load before the legacy
        /// import. The rest are independent reads.
        /// </summary>
        protected override void LoadAllRegistrySettings()
        {
            // Each RR call replaces one in-memory value with the stored one, or keeps the fallback
            // it passes when the entry is absent. Apart from the ordering rules above, reordering
            // these calls does not change the result.
            RRDataEntryMode();
            RRUseTemperatureProbe();
            RRMustCycleSafetySwitch();
            RRShowInlineNotes();
            RRShowMergeCandidates();
            RRConvertToDryType();
            RRRecommendationOrg();
            RRAskTestedBy();
            RREnableKbDiagnostics();
            RRAutorunKB();
            RRFilenameBasis();
            RRTestkV();
            RRExternalCapacitance();
            RRCapacitorPowerFactor();
            RRCurrentAttenuation();
            RRExternalResistance();
            RRJrePath();
            RRFrankWindowPos();
            RRQuickHelpWindowPos();
            RRInsertEnforced();
            RRFrequencyRange();
            RRSettlingTime();
            RRVoltageStep();
            RRFilterType();
            RRManualSlowVoltageStep();
            RRManualFastVoltageStep();
            RRRampMode();
            RRLossFactorDisplay();
            RRM7100HVSourceMode();
            RRDCTestTimeout();
            RRTapChangerMovementDelay();
            RRMoveTapChangerPulse();
            RRTestingAllowedInOldTestSessions();
            RRNewSessionDefaultInstrumentType();
            RRLVAutoVoltageStep();
            RRLVSlowVoltageStep();
            RRLVFastVoltageStep();

            RRCapacitanceModel();
            RRInductanceModel();
            RRStaleSessioninHours();
            RRFirmwareFolder();
            RRExtRefLossFactor();
            RRExtRefLossFactorUnits();
            RRShow10kVReferences();
            RRLVTestVolts();
            RRTestVoltageTolerance();

            RRIsDiscoverLAN();
            RRIsDiscoverCOM();
            RRSpecificCOM();
            RRIsDiscoverUSB();
            RRIsResetLAN();
            RRIsDiscoverBluetooth();
            RRM7100IPv4Address();

            RRInstrumentView();

            //DFR
            RRReportSelectorPreferences();
            RRReportContentPreferences();
            RRSFRAReportContentPreferences();

            // The DFR readers pass the current property value as their fallback, so these two
            // assignments make PlotC and PlotPF default to true. For example, with no stored
            // PlotC, RRDfrPlotC passes true and EnableDfrC stays true. A stored false still wins.
            EnableDfrC = true;
            EnableDfrPF = true;

            RRDfrPlotRho();
            RRDfrPlotSigma();
            RRDfrPlotEpsilonPrime();
            RRDfrPlotEpsilonPrime2();
            RRDfrPlotImZ();
            RRDfrPlotReZ();
            RRDfrPlotTheta();
            RRDfrPlotZ();
            RRDfrPlotC();
            RRDfrPlotDF();
            RRDfrPlotPF();
            RRDfrPlotCprime2();
            RRDfrPlotCprime();
            RRDfrPlotRp();
            RRDfrPlotCp();
            RRDfrPlotRs();
            RRDfrPlotCS();
            // The start and stop readers fall back to the field values, 1000 and 0.0001 on a fresh
            // object. A value already set in memory survives a load that finds no entry.
            RRDfrPlotStartFrequency();
            RRDfrPlotStopFrequency();
            RRDfrErrorHandlingMode();
            // These readers fall back to the DEFAULT_ statics, not to the current property values.
            // A bound changed in memory is therefore reset to its static default when its entry is
            // missing.
            RRXLowerBound();
            RRXUpperBound();
            RRYLowerBound();
            RRYUpperBound();
            RRConductivityLowerBound();
            RRConductivityUpperBound();
            RRAirVacuumLowerBound();
            RRAirVacuumUpperBound();
            RROilActiveEnergy();
            RRStartRandomNumber();
            RREnableSubband();
            RRSnapCursorToXAxis();
            RRPlotCapacitanceUnit();
            RRMaxCommFailureRetries();

            // This flag must be loaded before the check at the end. If the read moved below that
            // check, the legacy import would run again on every start.
            RRLegacyRegistryChecked();

            //SFRA
            RRSFRA_StdTestPlan();
            // The SFRA readers fall back to each property's current value, so the auto-property
            // initializers act as the first-run defaults. SFRA_ExportToPath is the exception and
            // uses its own default folder.
            RRSFRA_LogarithmicScaling();
            RRSFRA_NumberOfTestPoints();
            RRSFRA_UseInstrumentDefaultFrequencies();
            RRSFRA_LiveTraceColor();
            RRSFRA_ApplySmoothing();
            RRSFRA_InstrumentFilter();
            RRSFRA_ReverseSweep();
            RRSFRA_ExportToPath();
            RRSFRA_ShowLatestTraceOnly();

            // The legacy import below assigns LineFrequency and PhaseSymbol_A through
            // PhaseSymbol_C, which are base-class members. It is kept after this call so the base
            // load cannot replace the imported values.
            base.LoadAllRegistrySettings();

            // The import from the old hive runs only while the flag read above is still false.
            // After the import the flag is set and the merged values are written at once, so they
            // are stored under the current key.
            if ( !m_bLegacyRegistryChecked )
            {
                ReadOldRegistryValues();
                m_bLegacyRegistryChecked = true;
                SaveMyRegistrySettings();
            }
        }

        /// <summary>
        /// This class's values are written before the base call. bCloseKey is only forwarded to
        /// that base call, which runs after all of this class's writes, so whatever key handling it
        /// controls comes last.
        /// </summary>
        public override void SaveAllRegistrySettings(bool bCloseKey)
        {
            SaveMyRegistrySettings();
            base.SaveAllRegistrySettings(bCloseKey);
        }

        /// <summary>
        /// Writes the same settings the load sequence reads, each under the same name its reader
        /// uses, so a value that is loaded and then saved keeps its stored name.
        /// LoadAllRegistrySettings also calls this directly after the legacy import. The order of
        /// the writes has no effect, since each one stores a separate value name.
        /// </summary>
        private void SaveMyRegistrySettings()
        {
            RWDataEntryMode();
            RWUseTemperatureProbe();
            RWMustCycleSafetySwitch();
            RWShowInlineNotes();
            RWShowMergeCandidates();
            RWConvertToDryType();
            RWRecommendationOrg();
            RWAskTestedBy();
            RWEnableKbDiagnostics();
            RWAutorunKb();
            RWFilenameBasis();
            RWTestkV();
            RWExternalCapacitance();
            RWCapacitorPowerFactor();
            RWCurrentAttenuation();
            RWExternalResistance();
            RWJrePath();
            RWFrankWindowPos();
            RWQuickHelpWindowPos();
            RWInsertEnforced();
            RWFrequencyRange();
            RWSettlingTime();
            RWVoltageStep();
            RWFilterType();
            RWManualSlowVoltageStep();
            RWManualFastVoltageStep();
            RWRampMode();
            RWLossFactorDisplay();
            RWM7100HVSourceMode();
            RWDCTestTimeout();
            RWTapChangerMovementDelay();
            RWMoveTapChangerPulse();
            RWTestingAllowedInOldTestSessions();
            RWNewSessionDefaultInstrumentType();
            RWLVAutoVoltageStep();
            RWLVSlowVoltageStep();
            RWLVFastVoltageStep();

            RWCapacitanceModel();
            RWInductanceModel();
            RWStaleSessionInHours();
            RWFirmwareFolder();
            RWExtRefLossFactor();
            RWExtRefLossFactorUnits();
            RWShow10kVReferences();
            RWLVTestVolts();
            RWTestVoltageTolerance();

            RWIsDiscoverLAN();
            RWIsDiscoverCOM();
            RWSpecificCOM();
            RWIsDiscoverUSB();
            RWIsResetLAN();
            RWIsDiscoverBluetooth();
            RWM7100IPv4Address();

            RWInstrumentView();

            //DFR
            RWDfrPlotRho();
            RWDfrPlotSigma();
            RWDfrPlotEpsilonPrime();
            RWDfrPlotEpsilonPrime2();
            RWDfrPlotImZ();
            RWDfrPlotReZ();
            RWDfrPlotTheta();
            RWDfrPlotZ();
            RWDfrPlotC();
            RWDfrPlotDF();
            RWDfrPlotPF();
            RWDfrPlotCprime2();
            RWDfrPlotCprime();
            RWDfrPlotRp();
            RWDfrPlotCp();
            RWDfrPlotRs();
            RWDfrPlotCS();
            RWDfrPlotStartFrequency();
            RWDfrPlotStopFrequency();
            RWDfrErrorHandlingMode();
            RWXLowerBound();
            RWXUpperBound();
            RWYLowerBound();
            RWYUpperBound();
            RWConductivityLowerBound();
            RWConductivityUpperBound();
            RWAirVacuumLowerBound();
            RWAirVacuumUpperBound();
            RWOilActiveEnergy();
            RWStartRandomNumber();
            RWEnableSubband();
            RWSnapCursorToXAxis();
            RWPlotCapacitanceUnit();
            RWMaxCommFailureRetries();

            //SFRA
            RWSFRA_StdTestPlan();
            RWSFRA_LogarithmicScaling();
            RWSFRA_NumberOfTestPoints();
            RWSFRA_UseInstrumentDefaultFrequencies();
            RWSFRA_LiveTraceColor();
            RWSFRA_ApplySmoothing();
            RWSFRA_InstrumentFilter();
            RWSFRA_ReverseSweep();
            RWSFRA_ExportToPath();
            RWSFRA_ShowLatestTraceOnly();

            RWReportSelectorPreferences();
            RWReportContentPreferences();
            RWSFRAReportContentPreferences();
        }

        private void RWDataEntryMode()
        {
            RegistryWrite("DataEntryMode", m_eDataEntryMode);
        }
        private void RRDataEntryMode()
        {
            // RegistryRead returns an object that is cast back to EDataEntryMode. Because the
            // fallback is the field itself, a missing DataEntryMode entry keeps the field's zero
            // value.
            m_eDataEntryMode =
                (EDataEntryMode)RegistryRead("DataEntryMode", m_eDataEntryMode);
        }

        private void RWUseTemperatureProbe()
        {
            RegistryWrite("UseTemperatureProbe", m_bUseTemperatureProbe);
        }
        private void RRUseTemperatureProbe()
        {
            // The fallback is the field's current value, true on a fresh object. The legacy import
            // may later overwrite this from the old key's UseTempProbe text.
            m_bUseTemperatureProbe =
                (bool)RegistryRead("UseTemperatureProbe", m_bUseTemperatureProbe);
        }

        private void RWAskTestedBy()
        {
            RegistryWrite("AskTestedBy", m_bAskTestedBy);
        }
        private void RRAskTestedBy()
        {
            m_bAskTestedBy =
                (bool)RegistryRead("AskTestedBy", m_bAskTestedBy);
        }

        private void RWRequireSafetyStrobe()
        {
            RegistryWrite("RequireSafetyStrobe", RequireSafetyStrobe);
        }
        private void RRRequireSafetyStrobe()
        {
            RequireSafetyStrobe =
                (bool)RegistryRead("RequireSafetyStrobe", m_bStrobe_enforce);
        }

        private void RWMustCycleSafetySwitch()
        {
            RegistryWrite("MustCycleSafetySwitch", MustCycleSafetySwitch);
        }
        private void RRMustCycleSafetySwitch()
        {
            MustCycleSafetySwitch =
                (bool)RegistryRead("MustCycleSafetySwitch", m_bSafety_switch_enforce);
        }

        private void RWShowInlineNotes()
        {
            RegistryWrite("ShowInlineNotes", ShowInlineNotes);
        }
        private void RRShowInlineNotes()
        {
            // Falls back to a literal true rather than to the property, whose in-memory start is
            // false. A first load therefore turns inline notes on.
            ShowInlineNotes =
                (bool)RegistryRead("ShowInlineNotes", true);
        }

        private void RWShowMergeCandidates()
        {
            RegistryWrite("ShowMergeCandidates", ShowMergeCandidates);
        }
        private void RRShowMergeCandidates()
        {
            // Same pattern as ShowInlineNotes: with no stored entry the result is true, not the
            // auto-property's starting false.
            ShowMergeCandidates =
                (bool)RegistryRead("ShowMergeCandidates", true);
        }

        private void RWConvertToDryType()
        {
            RegistryWrite("ConvertToDryType", ConvertToDryType);
        }
        private void RRConvertToDryType()
        {
            // With no stored ConvertToDryType entry this becomes true, whatever the property held
            // before the load.
            ConvertToDryType =
                (bool)RegistryRead("ConvertToDryType", true);
        }

        private void RWRecommendationOrg()
        {
            RegistryWrite("RecommendationOrg", RecommendationOrg);
        }
        private void RRRecommendationOrg()
        {
            RecommendationOrg =
                (ERecommendationOrg)RegistryRead("RecommendationOrg", m_eRecommendationOrg);
        }

        private void RWFilenameBasis()
        {
            RegistryWrite("FilenameBasis", m_eFilenameBasis);
        }
        private void RRFilenameBasis()
        {
            m_eFilenameBasis =
                (EFilenameBasis)RegistryRead("FilenameBasis", m_eFilenameBasis);
        }

        [Obsolete]
        private void RWPowerFactorDisplay()
        {
            RegistryWrite("PowerFactorDisplay", PowerFactorDisplay);
        }

        [Obsolete]
        private void RRPowerFactorDisplay()
        {
            PowerFactorDisplay =
                (ELossFactorDisplay)RegistryRead("PowerFactorDisplay", ELossFactorDisplay.PF);
        }

        private void RWTestkV()
        {
            RegistryWrite("TestkV", m_dTestkV);
        }
        private void RRTestkV()
        {
            m_dTestkV =
                (double)RegistryRead("TestkV", m_dTestkV);
        }

        private void RWExternalCapacitance()
        {
            RegistryWrite("ExternalCapacitance", m_dExternalCapacitance);
        }
        private void RRExternalCapacitance()
        {
            m_dExternalCapacitance =
                (double)RegistryRead("ExternalCapacitance", m_dExternalCapacitance);
        }

        private void RWCapacitorPowerFactor()
        {
            RegistryWrite("CapacitorPowerFactor", m_dCapacitorPowerFactor);
        }
        private void RRCapacitorPowerFactor()
        {
            m_dCapacitorPowerFactor =
                (double)RegistryRead("CapacitorPowerFactor", m_dCapacitorPowerFactor);
        }
    
        private void RWCurrentAttenuation()
        {
            RegistryWrite("CurrentAttenuation", m_eCurrentAttenuation);
        }
        private void RRCurrentAttenuation()
        {
            m_eCurrentAttenuation =
                (ECurrentAttenuation)RegistryRead("CurrentAttenuation", m_eCurrentAttenuation);
        }

        private void RWExternalResistance()
        {
            RegistryWrite("ExternalResistance", m_dExternalResistance);
        }
        private void RRExternalResistance()
        {
            m_dExternalResistance =
                (double)RegistryRead("ExternalResistance", m_dExternalResistance);
        }

        private void RWJrePath()
        {
            RegistryWrite("JREPath", JREPath);
        }
        private void RRJrePath()
        {
            // A missing JREPath entry yields string.Empty, so later code sees an empty string
            // instead of null. The text is not checked for being a valid path.
            JREPath = (string)RegistryRead("JREPath", string.Empty);
        }

        private void RRFrankWindowPos()
        {
            // Window positions are kept as opaque strings. This class neither parses nor checks
            // them, and a missing entry gives an empty string.
            FrankWindowPos = (string)RegistryRead("FrankWindowPos", string.Empty);
        }

        private void RWFrankWindowPos()
        {
            RegistryWrite("FrankWindowPos", FrankWindowPos);
        }

        private void RRQuickHelpWindowPos()
        {
            QuickHelpWindowPos = (string)RegistryRead("QuickHelpWindowPos", string.Empty);
        }

        private void RWQuickHelpWindowPos()
        {
            RegistryWrite("QuickHelpWindowPos", QuickHelpWindowPos);
        }

        private void RWEnableKbDiagnostics()
        {
            RegistryWrite("EnableKbDiagnostics", EnableKbDiagnostics);
        }

        private void RREnableKbDiagnostics()
        {
            // Falls back to false, the same as the auto-property's start, so diagnostics stay off
            // until a stored true is read.
            EnableKbDiagnostics = (bool)RegistryRead("EnableKbDiagnostics", false);
        }

        private void RWAutorunKb()
        {
            RegistryWrite("AutorunKb", AutorunKb);
        }
        private void RRAutorunKB()
        {
            // The value name is AutorunKb even though the method name ends in KB. With no entry
            // the result is true.
            AutorunKb = (bool)RegistryRead("AutorunKb", true);
        }

        //Session Only
        private void RWLegacyRegistryChecked()
        {
            RegistryWrite("LegacyRegistryChecked", m_bLegacyRegistryChecked);
        }

        private void RRLegacyRegistryChecked()
        {
            // Falls back to the field, which is false on a fresh object. A missing
            // LegacyRegistryChecked entry therefore leaves the legacy import enabled for this
            // load.
            m_bLegacyRegistryChecked =
                (bool)RegistryRead("LegacyRegistryChecked", m_bLegacyRegistryChecked);
        }

        //Sheet3
        private void RWBeeperEnabled()
        {
            RegistryWrite("BeeperEnabled", m_bBeeper_enable);
        }
        private void RRBeeperEnabled()
        {
            m_bBeeper_enable =
                (bool)RegistryRead("BeeperEnabled", m_bBeeper_enable);
        }

        private void RWTestingAllowedInOldTestSessions()
        {
            // The stored name is singular, TestingAllowedInOldTestSession, while the property is
            // plural. The writer and the reader both use the singular form and must stay matched.
            RegistryWrite("TestingAllowedInOldTestSession", m_bTestingAllowedInOldTestSessions);
        }
        private void RRTestingAllowedInOldTestSessions()
        {
            m_bTestingAllowedInOldTestSessions =
                (bool)RegistryRead("TestingAllowedInOldTestSession", m_bTestingAllowedInOldTestSessions);
        }

        private void RWNewSessionDefaultInstrumentType()
        {
            RegistryWrite("NewSessionDefaultInstrumentType", m_eNewSessionDefaultInstrumentType);
        }

        private void RRNewSessionDefaultInstrumentType()
        {
            m_eNewSessionDefaultInstrumentType =
                (ETestSetType)RegistryRead("NewSessionDefaultInstrumentType", m_eNewSessionDefaultInstrumentType);
        }

        private void RWInsertEnforced()
        {
            // The value name LVLeadsInserted is shared with RRInsertEnforced below. The property
            // name InsertEnforced never appears in the registry.
            RegistryWrite("LVLeadsInserted", m_bLV_insert_enforce);
        }
        private void RRInsertEnforced()
        {
            m_bLV_insert_enforce =
                (bool)RegistryRead("LVLeadsInserted", m_bLV_insert_enforce);
        }
        private void RWFrequencyRange()
        {
            RegistryWrite("FrequencyRange", m_eFrequencyRange);
        }
        private void RRFrequencyRange()
        {
            m_eFrequencyRange =
                (EFrequencyPCT)RegistryRead("FrequencyRange", m_eFrequencyRange);
        }
        private void RWSettlingTime()
        {
            // Stored as SettlingTimeFloatingPt and read back as a double under the same name. With
            // no entry, the field's initial 6 remains.
            RegistryWrite("SettlingTimeFloatingPt", m_dSettlingTime);
        }
        private void RRSettlingTime()
        {
            m_dSettlingTime =
                (double)RegistryRead("SettlingTimeFloatingPt", m_dSettlingTime);
        }
        private void RWVoltageStep()
        {
            RegistryWrite("VoltageStep", m_iVoltageStep);
        }
        private void RRVoltageStep()
        {
            // Cast to int on read. With no VoltageStep entry, the field keeps its initial 500.
            m_iVoltageStep =
                (int)RegistryRead("VoltageStep", m_iVoltageStep);
        }

        private void RWManualSlowVoltageStep()
        {
            RegistryWrite("ManualSlowVoltageStep", m_iManualSlowVoltageStep);
        }
        private void RRManualSlowVoltageStep()
        {
            // The fallback is the field, so a first load keeps 100 for the slow step. The fast
            // step below keeps 1000 in the same way.
            m_iManualSlowVoltageStep = (int)RegistryRead("ManualSlowVoltageStep", m_iManualSlowVoltageStep);
        }

        private void RWManualFastVoltageStep()
        {
            RegistryWrite("ManualFastVoltageStep", m_iManualFastVoltageStep);
        }
        private void RRManualFastVoltageStep()
        {
            m_iManualFastVoltageStep = (int)RegistryRead("ManualFastVoltageStep", m_iManualFastVoltageStep);
        }

        private void RWRampMode()
        {
            RegistryWrite("RampMode", m_eRampMode);
        }
        private void RRRampMode()
        {
            m_eRampMode =
                (ERampMode)RegistryRead("RampMode", m_eRampMode);
        }

        private void RWM7100HVSourceMode()
        {
            RegistryWrite("M7100HVSourceMode", m_eM7100HVSourceMode);
        }
        private void RRM7100HVSourceMode()
        {
            m_eM7100HVSourceMode =
                (EHVMode)RegistryRead("M7100HVSourceMode", m_eM7100HVSourceMode);
        }

        private void RWDCTestTimeout()
        {
            RegistryWrite("DCTestTimeout", m_iDCTestTimeout);
        }
        private void RRDCTestTimeout()
        {
            m_iDCTestTimeout =
                (int)RegistryRead("DCTestTimeout", m_iDCTestTimeout);
        }

        private void RWTapChangerMovementDelay()
        {
            RegistryWrite("TapChangerMovementDelay", m_iTapChangerMovementDelay);
        }
        private void RRTapChangerMovementDelay()
        {
            m_iTapChangerMovementDelay = 
                (int)RegistryRead("TapChangerMovementDelay", m_iTapChangerMovementDelay);
        }

        private void RWMoveTapChangerPulse()
        {
            RegistryWrite("MoveTapChangerPulse", m_eTapChangePulseDuration);
        }
        private void RRMoveTapChangerPulse()
        {
            m_eTapChangePulseDuration =
                (EMoveTapChangerPulse)RegistryRead("MoveTapChangerPulse", m_eTapChangePulseDuration);
        }

        private void RWLossFactorDisplay()
        {
            RegistryWrite("LossFactorDisplay", LossFactorDisplay);
        }
        private void RRLossFactorDisplay()
        {
            // Falls back to ELossFactorDisplay.PF rather than to the auto-property's zero value.
            // The obsolete PowerFactorDisplay reader uses the same PF default under a different
            // name.
            LossFactorDisplay =
                (ELossFactorDisplay)RegistryRead("LossFactorDisplay", ELossFactorDisplay.PF);
        }

        private void RWLVAutoVoltageStep()
        {
            RegistryWrite("LVAutoVoltageStep", LVAutoVoltageStep);
        }
        private void RRLVAutoVoltageStep()
        {
            // Assigns through the property but passes the backing field as the fallback. Both
            // refer to the same value, so a missing entry keeps 10. The slow and fast readers keep
            // 5 and 50 the same way.
            LVAutoVoltageStep =
                (int)RegistryRead("LVAutoVoltageStep", m_iLVAutoVoltageStep);
        }

        private void RWLVSlowVoltageStep()
        {
            RegistryWrite("LVSlowVoltageStep", LVSlowVoltageStep);
        }
        private void RRLVSlowVoltageStep()
        {
            LVSlowVoltageStep =
                (int)RegistryRead("LVSlowVoltageStep", m_iLVSlowVoltageStep);
        }

        private void RWLVFastVoltageStep()
        {
            RegistryWrite("LVFastVoltageStep", LVFastVoltageStep);
        }
        private void RRLVFastVoltageStep()
        {
            LVFastVoltageStep =
                (int)RegistryRead("LVFastVoltageStep", m_iLVFastVoltageStep);
        }
        
        private void RWFilterType()
        {
            RegistryWrite("FilterType", m_eFilterType);
        }
        private void RRFilterType()
        {
            m_eFilterType =
                (EFilter)RegistryRead("FilterType", m_eFilterType);
        }

        //DTA4100 AdvanceParameters

        private void RWCapacitanceModel()
        {
            RegistryWrite("CapacitanceModel", m_eCapacitance_model);
        }

        private void RRCapacitanceModel()
        {
            m_eCapacitance_model =
                (ECalculation)RegistryRead("CapacitanceModel", m_eCapacitance_model);
        }

        private void RWInductanceModel()
        {
            RegistryWrite("InductanceModel", m_eInductance_model);
        }

        private void RRInductanceModel()
        {
            m_eInductance_model =
                (ECalculation)RegistryRead("InductanceModel", m_eInductance_model);
        }

        private void RWMaxCommFailureRetries()
        {
            RegistryWrite("MaxCommFailureRetries", m_iMaxCommFailureRetries);
        }

        private void RRMaxCommFailureRetries()
        {
            // With no stored entry the retry count stays at its initial 3.
            m_iMaxCommFailureRetries =
                (int)RegistryRead("MaxCommFailureRetries", m_iMaxCommFailureRetries);
        }

        private void RWStaleSessionInHours()
        {
            RegistryWrite("StaleSessionInHours", m_iStaleSessionInHours);
        }

        private void RRStaleSessioninHours()
        {
            // The method name differs in case from the writer's, but both use the value name
            // StaleSessionInHours, so they read and write the same entry. A first load keeps 24.
            m_iStaleSessionInHours =
                (int)RegistryRead("StaleSessionInHours", m_iStaleSessionInHours);
        }

        private void RWFirmwareFolder()
        {
            RegistryWrite("FirmwareFolder", m_sFirmwareFolder);
        }

        private void RRFirmwareFolder()
        {
            // Falls back to the field, which starts as string.Empty, so FirmwareFolder is never
            // null after a first load with no entry.
            m_sFirmwareFolder =
                (string)RegistryRead("FirmwareFolder", m_sFirmwareFolder);
        }

        private void RWExtRefLossFactor()
        {
            RegistryWrite("ExtRefLossFactor", m_eExtRefLossFactor);
        }
        private void RRExtRefLossFactor()
        {
            m_eExtRefLossFactor =
                (EExtRefLossFactor)RegistryRead("ExtRefLossFactor", m_eExtRefLossFactor);
        }

        private void RWExtRefLossFactorUnits()
        {
            RegistryWrite("ExtRefLossFactorUnits", m_eExtRefLossFactorUnits);
        }

        private void RRExtRefLossFactorUnits()
        {
            m_eExtRefLossFactorUnits =
                (EExtRefLossFactorUnits)RegistryRead("ExtRefLossFactorUnits", m_eExtRefLossFactorUnits);
        }

        private void RWShow10kVReferences()
        {
            RegistryWrite("Show10kVReferences", m_bShow10kVReferences);
        }

        private void RRShow10kVReferences()
        {
            m_bShow10kVReferences =
                (bool)RegistryRead("Show10kVReferences", m_bShow10kVReferences);
        }

        private void RWLVTestVolts()
        {
            RegistryWrite("LVTestVolts", LVTestVolts);
        }

        private void RRLVTestVolts()
        {
            // A missing LVTestVolts entry gives 25 whatever the property held before, because the
            // fallback is a literal rather than the current value.
            LVTestVolts = (double)RegistryRead("LVTestVolts", 25d);
        }

        private void RWTestVoltageTolerance()
        {
            RegistryWrite("TestVoltageTolerance", TestVoltageTolerance);
        }

        private void RRTestVoltageTolerance()
        {
            // A missing TestVoltageTolerance entry gives 0.25, again from a literal rather than
            // the current property value.
            TestVoltageTolerance = (double)RegistryRead("TestVoltageTolerance", 0.25);
        }

        //INSTRUMENT CONNSETTINGS

        private void RWIsDiscoverLAN()
        {
            // The value name drops the Is prefix of the property. DiscoverLAN is the text both the
            // writer and the reader must share.
            RegistryWrite("DiscoverLAN", m_bIsDiscoverLAN);
        }
        private void RRIsDiscoverLAN()
        {
            m_bIsDiscoverLAN =
                (bool)RegistryRead("DiscoverLAN", m_bIsDiscoverLAN);
        }
        private void RWIsDiscoverCOM()
        {
            // Serial discovery is stored under DiscoverCOM. Changing this text would make existing
            // users fall back to the initial true.
            RegistryWrite("DiscoverCOM", m_bIsDiscoverCOM);
        }
        private void RRIsDiscoverCOM()
        {
            m_bIsDiscoverCOM =
                (bool)RegistryRead("DiscoverCOM", m_bIsDiscoverCOM);
        }

        private void RWSpecificCOM()
        {
            // The specific serial port is kept as free text, starting as string.Empty. It is not
            // validated here.
            RegistryWrite("SpecificCOM", m_SpecificCOM);
        }
        private void RRSpecificCOM()
        {
            m_SpecificCOM =
                (string)RegistryRead("SpecificCOM", m_SpecificCOM);
        }
        private void RWIsDiscoverUSB()
        {
            RegistryWrite("DiscoverUSB", m_bIsDiscoverUSB);
        }
        private void RRIsDiscoverUSB()
        {
            m_bIsDiscoverUSB =
                (bool)RegistryRead("DiscoverUSB", m_bIsDiscoverUSB);
        }

        private void RWIsDiscoverBluetooth()
        {
            RegistryWrite("DiscoverBluetooth", m_bIsDiscoverBluetooth);
        }

        private void RRIsDiscoverBluetooth()
        {
            m_bIsDiscoverBluetooth =
                (bool)RegistryRead("DiscoverBluetooth", m_bIsDiscoverBluetooth);
        }

        private void RWIsResetLAN()
        {
            // Registry value names are not case-sensitive, so the mixed casing of ResetLan does
            // not affect lookups. The text itself must still stay the same for the writer and the
            // reader.
            RegistryWrite("ResetLan", m_bIsResetLAN);
        }
        private void RRIsResetLAN()
        {
            m_bIsResetLAN =
                (bool)RegistryRead("ResetLan", m_bIsResetLAN);
        }

        private void RWM7100IPv4Address()
        {
            RegistryWrite("M7100IPv4Address", m_sM7100IPv4Address);
        }
        private void RRM7100IPv4Address()
        {
            // Falls back to the field's initial address string. Whatever text is stored is
            // accepted as is, without parsing.
            m_sM7100IPv4Address =
                (string)RegistryRead("M7100IPv4Address", m_sM7100IPv4Address);
        }

        //Instrument View Setting from Registry        
        private void RWInstrumentView()
        {
            // Uses the same EHVMode enum as M7100HVSourceMode but is stored under its own
            // InstrumentView name, so the two settings are independent.
            RegistryWrite("InstrumentView", m_eInstrumentView);
        }
        private void RRInstrumentView()
        {
            m_eInstrumentView =
                (EHVMode)RegistryRead("InstrumentView", m_eInstrumentView);
        }

        //IEEE 43 DFR Preferences
        private void RWDfrPlotRho()
        {
            // The DFR flags are stored under Plot names, not under the EnableDfr property names.
            // Each reader falls back to the current property value.
            RegistryWrite("PlotRho", EnableDfrRho);
        }

        private void RRDfrPlotRho()
        {
            EnableDfrRho =
                (bool)RegistryRead("PlotRho", EnableDfrRho);
        }

        private void RWDfrPlotSigma()
        {
            RegistryWrite("PlotSigma", EnableDfrSigma);
        }

        private void RRDfrPlotSigma()
        {
            EnableDfrSigma =
                (bool)RegistryRead("PlotSigma", EnableDfrSigma);
        }

        private void RWDfrPlotEpsilonPrime()
        {
            RegistryWrite("PlotEpsilonPrime", EnableDfrEpsilonPrime);
        }

        private void RRDfrPlotEpsilonPrime()
        {
            EnableDfrEpsilonPrime =
                (bool)RegistryRead("PlotEpsilonPrime", EnableDfrEpsilonPrime);
        }

        private void RWDfrPlotEpsilonPrime2()
        {
            RegistryWrite("PlotEpsilonPrime2", EnableDfrEpsilonPrime2);
        }

        private void RRDfrPlotEpsilonPrime2()
        {
            EnableDfrEpsilonPrime2 =
                (bool)RegistryRead("PlotEpsilonPrime2", EnableDfrEpsilonPrime2);
        }

        private void RWDfrPlotImZ()
        {
            RegistryWrite("PlotImZ", EnableDfrImZ);
        }

        private void RRDfrPlotImZ()
        {
            EnableDfrImZ =
                (bool)RegistryRead("PlotImZ", EnableDfrImZ);
        }

        private void RWDfrPlotReZ()
        {
            RegistryWrite("PlotReZ", EnableDfrReZ);
        }

        private void RRDfrPlotReZ()
        {
            EnableDfrReZ =
                (bool)RegistryRead("PlotReZ", EnableDfrReZ);
        }

        private void RWDfrPlotTheta()
        {
            RegistryWrite("PlotTheta", EnableDfrTheta);
        }

        private void RRDfrPlotTheta()
        {
            EnableDfrTheta =
                (bool)RegistryRead("PlotTheta", EnableDfrTheta);
        }

        private void RWDfrPlotZ()
        {
            RegistryWrite("PlotZ", EnableDfrZ);
        }

        private void RRDfrPlotZ()
        {
            EnableDfrZ =
                (bool)RegistryRead("PlotZ", EnableDfrZ);
        }

        private void RWDfrPlotC()
        {
            RegistryWrite("PlotC", EnableDfrC);
        }

        private void RRDfrPlotC()
        {
            // With no stored PlotC, the fallback is the true assigned just before the DFR reads in
            // LoadAllRegistrySettings.
            EnableDfrC =
                (bool)RegistryRead("PlotC", EnableDfrC);
        }


        private void RWDfrPlotDF()
        {
            RegistryWrite("PlotDF", EnableDfrDF);
        }

        private void RRDfrPlotDF()
        {
            EnableDfrDF =
                (bool)RegistryRead("PlotDF", EnableDfrDF);
        }

        private void RWDfrPlotPF()
        {
            RegistryWrite("PlotPF", EnableDfrPF);
        }

        private void RRDfrPlotPF()
        {
            // Like PlotC, a missing PlotPF entry yields the true set in LoadAllRegistrySettings.
            // The other DFR flags yield false.
            EnableDfrPF =
                (bool)RegistryRead("PlotPF", EnableDfrPF);
        }

        private void RWDfrPlotCprime2()
        {
            RegistryWrite("PlotCprime2", EnableDfrCprime2);
        }

        private void RRDfrPlotCprime2()
        {
            EnableDfrCprime2 =
                (bool)RegistryRead("PlotCprime2", EnableDfrCprime2);
        }

        private void RWDfrPlotCprime()
        {
            RegistryWrite("PlotCprime", EnableDfrCprime);
        }

        private void RRDfrPlotCprime()
        {
            EnableDfrCprime =
                (bool)RegistryRead("PlotCprime", EnableDfrCprime);
        }

        private void RWDfrPlotRp()
        {
            RegistryWrite("PlotRp", EnableDfrRp);
        }

        private void RRDfrPlotRp()
        {
            EnableDfrRp =
                (bool)RegistryRead("PlotRp", EnableDfrRp);
        }

        private void RWDfrPlotCp()
        {
            RegistryWrite("PlotCp", EnableDfrCp);
        }

        private void RRDfrPlotCp()
        {
            EnableDfrCp =
                (bool)RegistryRead("PlotCp", EnableDfrCp);
        }

        private void RWDfrPlotRs()
        {
            RegistryWrite("PlotRs", EnableDfrRs);
        }

        private void RRDfrPlotRs()
        {
            EnableDfrRs =
                (bool)RegistryRead("PlotRs", EnableDfrRs);
        }

        private void RWDfrPlotCS()
        {
            // The value name is PlotCs, with a lower-case s, and both the writer and the reader
            // use it. The method names spell it CS.
            RegistryWrite("PlotCs", EnableDfrCs);
        }

        private void RRDfrPlotCS()
        {
            EnableDfrCs =
                (bool)RegistryRead("PlotCs", EnableDfrCs);
        }

        private void RWDfrPlotStartFrequency()
        {
            RegistryWrite("DfrFrequencyStart", DfrStartFrequency);
        }

        private void RRDfrPlotStartFrequency()
        {
            // Stored as DfrFrequencyStart, with the word order differing from the property name. A
            // missing entry keeps 1000 on a fresh object.
            DfrStartFrequency =
                (double)RegistryRead("DfrFrequencyStart", DfrStartFrequency);
        }

        private void RWDfrPlotStopFrequency()
        {
            RegistryWrite("DfrFrequencyStop", DfrStopFrequency);
        }

        private void RRDfrPlotStopFrequency()
        {
            // Stored as DfrFrequencyStop. A missing entry keeps 0.0001 on a fresh object.
            DfrStopFrequency =
                (double)RegistryRead("DfrFrequencyStop", DfrStopFrequency);
        }

        private void RWDfrErrorHandlingMode()
        {
            RegistryWrite("DfrErrorHandlingMode", DfrErrorHandlingMode);
        }

        private void RRDfrErrorHandlingMode()
        {
            // The fallback is the current mode, RetryFrequency on a fresh object.
            DfrErrorHandlingMode =
                (EDFRErrorHandlingMode)RegistryRead("DfrErrorHandlingMode", DfrErrorHandlingMode);
        }

        private void RWXLowerBound()
        {
            RegistryWrite("XLowerBound", XLowerBound);
        }

        private void RRXLowerBound()
        {
            // Unlike most readers here, this falls back to the static DEFAULT_XLOWERBOUND rather
            // than the current property. With the static at 0.15, a missing entry sets 0.15 even
            // if another value was assigned in memory before the load.
            XLowerBound =
                (double)RegistryRead("XLowerBound", DEFAULT_XLOWERBOUND);
        }

        private void RWXUpperBound()
        {
            RegistryWrite("XUpperBound", XUpperBound);
        }

        private void RRXUpperBound()
        {
            // A missing XUpperBound entry gives DEFAULT_XUPPERBOUND, 0.55 unless that static was
            // changed first.
            XUpperBound =
                (double)RegistryRead("XUpperBound", DEFAULT_XUPPERBOUND);
        }

        private void RWYLowerBound()
        {
            RegistryWrite("YLowerBound", YLowerBound);
        }

        private void RRYLowerBound()
        {
            // A missing YLowerBound entry gives DEFAULT_YLOWERBOUND, 0.15 unless that static was
            // changed first.
            YLowerBound =
                (double)RegistryRead("YLowerBound", DEFAULT_YLOWERBOUND);
        }

        private void RWYUpperBound()
        {
            RegistryWrite("YUpperBound", YUpperBound);
        }

        private void RRYUpperBound()
        {
            YUpperBound =
                (double)RegistryRead("YUpperBound", DEFAULT_YUPPERBOUND);
        }

        private void RWConductivityLowerBound()
        {
            RegistryWrite("CondLowerBound", ConductivityLowerBound);
        }

        private void RRConductivityLowerBound()
        {
            // Stored under the shorter name CondLowerBound. A missing entry gives
            // DEFAULT_CONDLOWERBOUND, 1e-13 unless that static was changed.
            ConductivityLowerBound =
                (double)RegistryRead("CondLowerBound", DEFAULT_CONDLOWERBOUND);
        }

        private void RWConductivityUpperBound()
        {
            RegistryWrite("CondUpperBound", ConductivityUpperBound);
        }

        private void RRConductivityUpperBound()
        {
            ConductivityUpperBound =
                (double)RegistryRead("CondUpperBound", DEFAULT_CONDUPPERBOUND);
        }

        private void RWAirVacuumLowerBound()
        {
            RegistryWrite("AirVacCondLowerBound", AirVacuumLowerBound);
        }

        private void RRAirVacuumLowerBound()
        {
            // Stored as AirVacCondLowerBound. A missing entry gives DEFAULT_AIRVACLOWERBOUND,
            // 1e-17 unless that static was changed.
            AirVacuumLowerBound =
                (double)RegistryRead("AirVacCondLowerBound", DEFAULT_AIRVACLOWERBOUND);
        }

        private void RWAirVacuumUpperBound()
        {
            RegistryWrite("AirVacCondUpperBound", AirVacuumUpperBound);
        }

        private void RRAirVacuumUpperBound()
        {
            AirVacuumUpperBound =
                (double)RegistryRead("AirVacCondUpperBound", DEFAULT_AIRVACUPPERBOUND);
        }

        private void RWOilActiveEnergy()
        {
            RegistryWrite("OilActiveEnergy", OilActiveEnergy);
        }

        private void RROilActiveEnergy()
        {
            // A missing OilActiveEnergy entry gives DEFAULT_OILACTIVEENERGY, 0.4 unless that
            // static was changed.
            OilActiveEnergy =
                (double)RegistryRead("OilActiveEnergy", DEFAULT_OILACTIVEENERGY);
        }

        private void RWStartRandomNumber()
        {
            RegistryWrite("StartRandomNumber", StartRandomNumber);
        }

        private void RRStartRandomNumber()
        {
            // A missing StartRandomNumber entry gives DEFAULT_STARTRANDOMNUMBER, 40 unless that
            // static was changed.
            StartRandomNumber =
                (double)RegistryRead("StartRandomNumber", DEFAULT_STARTRANDOMNUMBER);
        }

        private void RWEnableSubband()
        {
            RegistryWrite("EnableSubband", EnableSubband);
        }

        private void RREnableSubband()
        {
            // Falls back to a literal false, so subbands stay off until a stored true is read.
            EnableSubband = (bool)RegistryRead("EnableSubband", false);
        }

        private void RWSnapCursorToXAxis()
        {
            RegistryWrite("SnapCursorToXAxis", SnapCursorToXAxis);
        }

        private void RRSnapCursorToXAxis()
        {
            // This falls back to the current in-memory value, which for the shared instance starts
            // from the static default described at Default_SnapCursorToXAxis.
            SnapCursorToXAxis =
                (bool)RegistryRead("SnapCursorToXAxis", this.SnapCursorToXAxis);
        }

        private void RWPlotCapacitanceUnit()
        {
            RegistryWrite("PlotCapacitanceUnit", PlotCapacitanceUnit);
        }

        private void RRPlotCapacitanceUnit()
        {
            // The fallback is the current unit, pF on a fresh object, so a first load keeps
            // picofarads.
            PlotCapacitanceUnit =
                (EM4K_CapIndUnits)RegistryRead("PlotCapacitanceUnit", this.PlotCapacitanceUnit);
        }
        //SFRA
        private void RWSFRA_StdTestPlan()
        {
            RegistryWrite("SFRA_StdTestPlan", SFRA_StdTestPlan);
        }

        private void RRSFRA_StdTestPlan()
        {
            // Falls back to the current plan, IEEE on a fresh object.
            SFRA_StdTestPlan =
                (ESFRA_StdTestPlan)RegistryRead("SFRA_StdTestPlan", SFRA_StdTestPlan);
        }

        private void RWSFRA_LogarithmicScaling()
        {
            RegistryWrite("SFRA_LogarithmicScaling", SFRA_LogarithmicScaling);
        }

        private void RRSFRA_LogarithmicScaling()
        {
            SFRA_LogarithmicScaling = (bool)RegistryRead("SFRA_LogarithmicScaling", SFRA_LogarithmicScaling);
        }


        private void RWSFRA_NumberOfTestPoints()
        {
            RegistryWrite("SFRA_NumberOfTestPoints", SFRA_NumberOfTestPoints);
        }

        private void RRSFRA_NumberOfTestPoints()
        {
            // Cast to int. A first load with no entry keeps the initializer's 1045 points.
            SFRA_NumberOfTestPoints = (int)RegistryRead("SFRA_NumberOfTestPoints", SFRA_NumberOfTestPoints);
        }

        private void RWSFRA_UseInstrumentDefaultFrequencies()
        {
            RegistryWrite("SFRA_UseInstrumentDefaultFrequencies", SFRA_UseInstrumentDefaultFrequencies);
        }

        private void RRSFRA_UseInstrumentDefaultFrequencies()
        {
            SFRA_UseInstrumentDefaultFrequencies = (bool)RegistryRead
                ("SFRA_UseInstrumentDefaultFrequencies", SFRA_UseInstrumentDefaultFrequencies);
        }

        private void RWSFRA_LiveTraceColor()
        {
            RegistryWrite("SFRA_LiveTraceColor", SFRA_LiveTraceColor);
        }

        private void RRSFRA_LiveTraceColor()
        {
            // Casts the read result back to Color. The fallback is the current value, Color.Black
            // on a fresh object.
            SFRA_LiveTraceColor = (Color)RegistryRead("SFRA_LiveTraceColor", SFRA_LiveTraceColor);
        }

        private void RWSFRA_ApplySmoothing()
        {
            RegistryWrite("SFRA_ApplySmoothing", SFRA_ApplySmoothing);
        }

        private void RRSFRA_ApplySmoothing()
        {
            SFRA_ApplySmoothing = (bool)RegistryRead("SFRA_ApplySmoothing", SFRA_ApplySmoothing);
        }

        private void RWSFRA_InstrumentFilter()
        {
            RegistryWrite("SFRA_InstrumentFilter", SFRA_InstrumentFilter);
        }

        private void RRSFRA_InstrumentFilter()
        {
            SFRA_InstrumentFilter = (ESFRA_InstrumentFilter)RegistryRead("SFRA_InstrumentFilter", SFRA_InstrumentFilter);
        }

        private void RWSFRA_ReverseSweep()
        {
            RegistryWrite("SFRA_ReverseSweep", SFRA_ReverseSweep);
        }

        private void RRSFRA_ReverseSweep()
        {
            SFRA_ReverseSweep = (bool)RegistryRead("SFRA_ReverseSweep", SFRA_ReverseSweep);
        }

        private void RRSFRA_ExportToPath()
        {
            // Unlike the other SFRA readers, the fallback here is
            // Util.FileHelper.DefaultPersonalDataFolder rather than the property, which is null
            // before the first load.
            SFRA_ExportToPath = (string)RegistryRead("SFRA_ExportToPath", Util.FileHelper.DefaultPersonalDataFolder);
        }

        private void RWSFRA_ExportToPath()
        {
            RegistryWrite("SFRA_ExportToPath", SFRA_ExportToPath);
        }

        private void RWSFRA_ShowLatestTraceOnly()
        {
            RegistryWrite("SFRA_ShowLatestTraceOnly", SFRA_ShowLatestTraceOnly);
        }

        private void RRSFRA_ShowLatestTraceOnly()
        {
            SFRA_ShowLatestTraceOnly = (bool)RegistryRead("SFRA_ShowLatestTraceOnly", SFRA_ShowLatestTraceOnly);
        }

        #endregion

        #region Miscellaneous services
        /// <summary>
        /// Copies a fixed set of settings from the older key into this object. It acts only when
        /// FindKeyRoot reports the old key, which happens only after the assembly-derived subkey
        /// was found under neither HKCU nor HKLM.
        /// </summary>
        private void ReadOldRegistryValues()
        {
            bool bOldHive = false;

            // The empty argument makes FindKeyRoot build the current subkey from the entry
            // assembly. bOldHive comes back true only from the two older DTAF key branches; in
            // every other case, including a null key, nothing is imported.
            RegistryKey oKey = FindKeyRoot( "", ref bOldHive );

            if ( bOldHive )
            {
                // Any exception in this block ends the import at that point, for example a string
                // cast on a value that is not stored as text. Settings assigned before the failure
                // keep their new values, and the rest keep their current ones.
                try
                {
                    // Old values are text. A missing value reads as string.Empty and matches no
                    // case, so the setting is left unchanged. Only the exact spellings listed are
                    // recognized.
                    switch ( (string)oKey.GetValue( "DataEntryMode", string.Empty ) )
                    {
                        case "Instrument":
                            DataEntryMode = EDataEntryMode.Instrument;
                            break;

                        case "Manual":
                            DataEntryMode = EDataEntryMode.Manual;
                            break;
                    }

                    // The old hive stored the line frequency as text, for example "50 hertz",
                    // which maps to ELineFrequency.Hertz50.
                    switch ( (string)oKey.GetValue( "Frequency", string.Empty ) )
                    {
                        case "60 hertz":
                            LineFrequency = ELineFrequency.Hertz60;
                            break;

                        case "50 hertz":
                            LineFrequency = ELineFrequency.Hertz50;
                            break;
                    }

                    // Only the exact words Yes and No change the probe setting. Any other text,
                    // including lower-case forms, leaves it unchanged.
                    switch ( (string)oKey.GetValue( "UseTempProbe", string.Empty ) )
                    {
                        case "Yes":
                            UseTemperatureProbe = true;
                            break;

                        case "No":
                            UseTemperatureProbe = false;
                            break;
                    }

                    // The old Testedby text maps onto AskTestedBy in the same way: Yes sets true,
                    // No sets false, and anything else changes nothing.
                    switch ( (string)oKey.GetValue( "Testedby", string.Empty ) )
                    {
                        case "Yes":
                            AskTestedBy = true;
                            break;

                        case "No":
                            AskTestedBy = false;
                            break;
                    }

                    // Six old text forms map to the six filename bases. For example, Special
                    // Id_Serial Num becomes SpecialID_SerialNum, and an unlisted form keeps the
                    // current basis.
                    switch ( (string)oKey.GetValue( "FileNameBasedOn", string.Empty ) )
                    {
                        case "Serial Num":
                            FilenameBasis = EFilenameBasis.SerialNum;
                            break;

                        case "Special Id":
                            FilenameBasis = EFilenameBasis.SpecialID;
                            break;

                        case "Serial Num_Special Id":
                            FilenameBasis = EFilenameBasis.SerialNum_SpecialID;
                            break;

                        case "Special Id_Serial Num":
                            FilenameBasis = EFilenameBasis.SpecialID_SerialNum;
                            break;

                        case "Serial Num_CCT Designation":
                            FilenameBasis = EFilenameBasis.SerialNum_CCTDesignation;
                            break;

                        case "Special Id_CCT Designation":
                            FilenameBasis = EFilenameBasis.SpecialID_CCTDesignation;
                            break;
                    }

                    // This RegistryRead overload reads from the old key passed in, under the old
                    // names TestkV, ExternCap and CapPfctr. Each read falls back to the current
                    // field value.
                    m_dTestkV =
                         (double)RegistryRead( oKey, "TestkV", m_dTestkV );

                    m_dExternalCapacitance =
                        (double)RegistryRead( oKey, "ExternCap", m_dExternalCapacitance);

                    m_dCapacitorPowerFactor =
                        (double)RegistryRead(oKey, "CapPfctr", m_dCapacitorPowerFactor);

                    m_eCurrentAttenuation = (ECurrentAttenuation) RegistryRead( "CurAttenuation", m_eCurrentAttenuation );

                    // The phase symbols come from the old key's PhaseASymbol through PhaseCSymbol
                    // values. Each falls back to the current base-class symbol, so a missing value
                    // changes nothing.
                    PhaseSymbol_A = (string)RegistryRead(oKey,"PhaseASymbol", PhaseSymbol_A);

                    PhaseSymbol_B =(string)RegistryRead(oKey,"PhaseBSymbol", PhaseSymbol_B);

                    PhaseSymbol_C = (string)RegistryRead(oKey,"PhaseCSymbol", PhaseSymbol_C);
                }
                catch { ; }
            }
        }

        /// <summary>
        /// Looks for a storage key in a fixed order. It tries the subkey under HKCU and then under
        /// HKLM, both opened read-only, and after that the older DTAF key under HKCU and then HKLM,
        /// setting bOldHive. Failing all of those, it creates the subkey under HKCU.
        /// </summary>
        private RegistryKey FindKeyRoot( string sSubstituteSubKey, ref bool bOldHive )
        {
            RegistryKey oKey = null;
            string szSubKey = string.Empty;
            // Resetting bOldHive first means every return path, including the early null return,
            // reports false unless one of the old-key branches sets it.
            bOldHive = false;

            // A non-empty substitute replaces the assembly-derived subkey. ReadOldRegistryValues
            // passes an empty string, so that call takes the derived path.
            if ( sSubstituteSubKey.Length != 0 )
            {
                szSubKey = sSubstituteSubKey;
            }
            else
            {
                szSubKey = ConstructSubkey();
                
                // With no usable entry assembly information there is no subkey to search for. Null
                // is returned without probing the old key or creating anything.
                if ( szSubKey.Length == 0 )
                {
                    return oKey;
                }
            }

            //
            // Is this a correctly named key under the HKCU
            // hive so that the user can write value information
            // to the registry?
            // 
            try
            {
                oKey = Registry.CurrentUser;
                // OpenSubKey with false opens the key read-only and returns null when the subkey
                // does not exist, so a missing key falls through to the next probe.
                oKey = oKey.OpenSubKey( szSubKey, false );
            }
            catch ( System.Exception )
            {
                oKey = null;
            }

            // A key found under HKCU wins over HKLM and over both old-key locations. This is why
            // the import in ReadOldRegistryValues does not run once a current key exists for the
            // user.
            if ( oKey != null )
            {
                return oKey;
            }
            
            //
            // Is this a correctl named key under the HKLM
            // hive so that all users can read value 
            // information from the registry?
            // 
            try
            {
                oKey = Registry.LocalMachine;
                // Reaching HKLM means no user-level key exists. A key found here is returned
                // read-only with bOldHive still false.
                oKey = oKey.OpenSubKey( szSubKey, false );
            }
            catch ( System.Exception )
            {
                oKey = null;
            }

            if ( oKey != null )
            {
                return oKey;
            }

            //
            // If the registry just changed over to .NET 
            // component standards then maybe values are 
            // stored under the older "Obsaro" key
            // First try HKCU
            // 
            try
            {
                oKey = Registry.CurrentUser;
                // This fixed older path is probed only after both locations for the current subkey
                // have failed.
                oKey = oKey.OpenSubKey( @"Software\Obsaro\DTAF", false );
            }
            catch ( System.Exception )
            {
                oKey = null;
            }

            if ( oKey != null )
            {
                // Marks the key as the old layout, which is the only case where
                // ReadOldRegistryValues reads values from it.
                bOldHive = true;
                return oKey;
            }

            //
            // Still haven't located A storage space for the
            // DTA registry settings?!? Maybe this is 
            // the system administrator who wants to view
            // sFilenames in HKLM. 
            // 
            try
            {
                oKey = Registry.LocalMachine;
                // The same older path under HKLM is the last lookup before a new key is created.
                oKey = oKey.OpenSubKey( @"Software\Obsaro\DTAF", false );
            }
            catch ( System.Exception )
            {
                oKey = null;
            }

            if ( oKey != null )
            {
                bOldHive = true;
                return oKey;
            }

            //
            // Nothing wants to exist in the registry?  Then 
            // lets cr4eate a new key for this user
            // 
            try
            {
                oKey = Registry.CurrentUser;
                // CreateSubKey opens the subkey if it exists or creates it, with write access,
                // under HKCU. Reaching this point means neither the current key nor the old key
                // was found.
                oKey = oKey.CreateSubKey(szSubKey);
            }
            catch ( System.Exception )
            {
                oKey = null;
            }

            // Null here means the creation itself threw, or that every earlier probe failed and
            // creation was not possible.
            return oKey;
        }

        private string ConstructSubkey()
        {
            string szSubKey = string.Empty;

            // GetEntryAssembly can return null, for example when managed code is started from an
            // unmanaged host. In that case the empty subkey is returned.
            Assembly oAssembly = Assembly.GetEntryAssembly();

            if (oAssembly == null)
            {
                return szSubKey;
            }

            // The company, product and informational version all come from assembly-level
            // attributes on the entry assembly, so the key path follows whatever those attributes
            // contain.
            string szCompany = ( (AssemblyCompanyAttribute)
                System.Attribute.GetCustomAttribute(
                oAssembly, typeof( AssemblyCompanyAttribute ) ) ).Company;

            string szProduct = ( (AssemblyProductAttribute)
                System.Attribute.GetCustomAttribute(
                    oAssembly, typeof( AssemblyProductAttribute ) ) ).Product;

            string sVersion = 
                ((AssemblyInformationalVersionAttribute)
                System.Attribute.GetCustomAttribute(
                oAssembly, typeof(AssemblyInformationalVersionAttribute))).InformationalVersion;

            // If any of the three parts is empty, the result is empty, and FindKeyRoot then
            // returns null without searching the registry.
            if ( szCompany.Length == 0 ||
                szProduct.Length == 0 ||
                sVersion.Length ==0 )
            {
                return szSubKey;
            }

            // With company X, product Y and informational version V, the result is
            // Software\X\Y\V\DTAPreferences. Each new informational version therefore looks up a
            // key of its own.
            szSubKey = @"Software\" + szCompany + "\\" + szProduct +
                    "\\" + sVersion + @"\DTAPreferences";

            return szSubKey;
        }

        #endregion

        #region 5.2.0 Methods
        public string GetPhaseText( EPhaseDesignations eDesignation )
        {
            // Maps a phase enum to the current designation string held in the base class.
            switch (eDesignation)
            {
                case EPhaseDesignations.PhaseA:
                    return PhaseA_Designation;
                case EPhaseDesignations.PhaseB:
                    return PhaseB_Designation;
                case EPhaseDesignations.PhaseC:
                    return PhaseC_Designation;
                // Undefined, or any other value outside the three phases, yields string.Empty
                // rather than an exception.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns a new collection each call, in A, B, C order. StringCollection keeps duplicates,
        /// so two equal designations both appear.
        /// </summary>
        public StringCollection GetPhaseDesignationCollection()
        {
            StringCollection oDesignationCollection = new StringCollection( )
            {
                PhaseA_Designation,
                PhaseB_Designation,
                PhaseC_Designation
            };

            return oDesignationCollection;
        }

        /// <summary>
        /// Reverses GetPhaseText: it returns the phase whose designation equals the text, or
        /// Undefined when none does. sDesignation must not be null, because Equals is called on it.
        /// </summary>
        public EPhaseDesignations GetPhaseDesignation( string sDesignation )
        {
            EPhaseDesignations ePhaseDesignation = EPhaseDesignations.Undefined;

            // string.Equals here is ordinal and case-sensitive, so a lower-case a does not match a
            // designation of A. If two designations are equal, the first in A, B, C order wins.
            if (sDesignation.Equals(PhaseA_Designation))
            {
                ePhaseDesignation = EPhaseDesignations.PhaseA;
            }
            else if (sDesignation.Equals(PhaseB_Designation))
            {
                ePhaseDesignation = EPhaseDesignations.PhaseB;
            }
            else if (sDesignation.Equals(PhaseC_Designation))
            {
                ePhaseDesignation = EPhaseDesignations.PhaseC;
            }

            return ePhaseDesignation;
        }

        private void RWReportSelectorPreferences()
        {
            // The whole selector object is stored as one string value made by its type's
            // SerializeToString, and read back through DeserializeFromString under the same name.
            string sReportPreferences = ReportSelectorPreferences.SerializeToString(m_oReportSelectorPreferences);
            RegistryWrite("ReportSelectorPreferences", sReportPreferences);
        }
        private void RRReportSelectorPreferences()
        {
            string _sReportPreferences = (string)RegistryRead("ReportSelectorPreferences", string.Empty);

            // An absent or empty value keeps the existing instance, which on a fresh object is the
            // default built by the field initializer.
            if (!string.IsNullOrEmpty(_sReportPreferences))
            {
                m_oReportSelectorPreferences = ReportSelectorPreferences.DeserializeFromString(_sReportPreferences);
            }
        }

        private void RWReportContentPreferences()
        {
            // Report content settings are stored the same way, as one serialized string under
            // ReportContentPreferences.
            string sReportPreferences = ReportContentPreferences.SerializeToString(m_oReportContentPreferences);
            RegistryWrite("ReportContentPreferences", sReportPreferences);
        }
        private void RRReportContentPreferences()
        {
            string _sReportPreferences = (string)RegistryRead("ReportContentPreferences", string.Empty);

            // Only a non-empty stored string replaces the current object; otherwise the existing
            // instance stays.
            if (!string.IsNullOrEmpty(_sReportPreferences))
            {
                m_oReportContentPreferences = ReportContentPreferences.DeserializeFromString(_sReportPreferences);
            }
        }

        private void RWSFRAReportContentPreferences()
        {
            // The SFRA report content object follows the same pattern under its own value name,
            // SFRAReportContentPreferences.
            string sReportPreferences = SFRAReportContentPreferences.SerializeToString(m_oSFRAReportContentPreferences);
            RegistryWrite("SFRAReportContentPreferences", sReportPreferences);
        }
        private void RRSFRAReportContentPreferences()
        {
            string _sReportPreferences = (string)RegistryRead("SFRAReportContentPreferences", string.Empty);

            // As with the other report objects, an empty or missing value leaves the current
            // instance in place.
            if (!string.IsNullOrEmpty(_sReportPreferences))
            {
                m_oSFRAReportContentPreferences = SFRAReportContentPreferences.DeserializeFromString(_sReportPreferences);
            }
        }
        #endregion
    }
}
