namespace Obsaro.Dta.Reporting.Services.LocalizedStrings {
    
    
    /// <summary>
    ///    Provides access to the localized resources for the containing assembly.
    /// </summary>
    public partial class SR {
        
        public static global::System.Globalization.CultureInfo Culture {
            get {
				return Keys_SR.Culture;
            }
            set {
				Keys_SR.Culture = value;
            }
        }
      
        /// <summary>
        ///   Looks up a localized string similar to Air temp: .
        /// </summary>
        public static string AirTemp {
            get {
                return Keys_SR.GetString("AirTemp");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        public static string All {
            get {
                return Keys_SR.GetString("All");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apparatus Temperature:.
        /// </summary>
        public static string ApparatusTemp {
            get {
                return Keys_SR.GetString("ApparatusTemp");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 5kV Accy.
        /// </summary>
        public static string CalibrationVerification_5kV {
            get {
                return Keys_SR.GetString("CalibrationVerification_5kV");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Measurement.
        /// </summary>
        public static string CalibrationVerification_Current_Measure {
            get {
                return Keys_SR.GetString("CalibrationVerification_Current_Measure");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deviation limit.
        /// </summary>
        public static string CalibrationVerification_Deviation {
            get {
                return Keys_SR.GetString("CalibrationVerification_Deviation");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnostics.
        /// </summary>
        public static string CalibrationVerification_Diagnostics {
            get {
                return Keys_SR.GetString("CalibrationVerification_Diagnostics");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dry Cell Test.
        /// </summary>
        public static string CalibrationVerification_DryCellTest {
            get {
                return Keys_SR.GetString("CalibrationVerification_DryCellTest");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DVM Measurement.
        /// </summary>
        public static string CalibrationVerification_DVM_Measure {
            get {
                return Keys_SR.GetString("CalibrationVerification_DVM_Measure");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *Power Factor Range Test Result - ACCEPTABLE.
        /// </summary>
        public static string CalibrationVerification_ErrorPF {
            get {
                return Keys_SR.GetString("CalibrationVerification_ErrorPF");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to *Resistance Range Test Result - ACCEPTABLE.
        /// </summary>
        public static string CalibrationVerification_ErrorResistance {
            get {
                return Keys_SR.GetString("CalibrationVerification_ErrorResistance");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit.
        /// </summary>
        public static string CalibrationVerification_Limit {
            get {
                return Keys_SR.GetString("CalibrationVerification_Limit");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limits (+/-): .
        /// </summary>
        public static string CalibrationVerification_LimitsPF {
            get {
                return Keys_SR.GetString("CalibrationVerification_LimitsPF");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limits (+/-): .
        /// </summary>
        public static string CalibrationVerification_LimitsResistance {
            get {
                return Keys_SR.GetString("CalibrationVerification_LimitsResistance");
            }
        }
        
        public static string CalibrationVerification_M4000_Measure {
            get {
                return Keys_SR.GetString("CalibrationVerification_M4000_Measure");
            }
        }
        
        public static string CalibrationVerification_M4100AmplifierVersion {
            get {
                return Keys_SR.GetString("CalibrationVerification_M4100AmplifierVersion");
            }
        }
        
        public static string CalibrationVerification_M4100FirmwareVersion {
            get {
                return Keys_SR.GetString("CalibrationVerification_M4100FirmwareVersion");
            }
        }
        
        public static string CalibrationVerification_M4100SerialNumber {
            get {
                return Keys_SR.GetString("CalibrationVerification_M4100SerialNumber");
            }
        }
        
        public static string CalibrationVerification_M4150SerialNumber {
            get {
                return Keys_SR.GetString("CalibrationVerification_M4150SerialNumber");
            }
        }
        
        public static string CalibrationVerification_Measurement {
            get {
                return Keys_SR.GetString("CalibrationVerification_Measurement");
            }
        }
        
        public static string CalibrationVerification_OilCellSN {
            get {
                return Keys_SR.GetString("CalibrationVerification_OilCellSN");
            }
        }
        
        public static string CalibrationVerification_PotentialLimit {
            get {
                return Keys_SR.GetString("CalibrationVerification_PotentialLimit");
            }
        }
        
        public static string CalibrationVerification_Range {
            get {
                return Keys_SR.GetString("CalibrationVerification_Range");
            }
        }
        
        public static string CalibrationVerification_RatingPFR {
            get {
                return Keys_SR.GetString("CalibrationVerification_RatingPFR");
            }
        }
        
        public static string CalibrationVerification_Result {
            get {
                return Keys_SR.GetString("CalibrationVerification_Result");
            }
        }
        
        public static string CalibrationVerification_Test {
            get {
                return Keys_SR.GetString("CalibrationVerification_Test");
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Voltage Measurement.
        /// </summary>
        public static string CalibrationVerification_Voltage {
            get {
                return Keys_SR.GetString("CalibrationVerification_Voltage");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voltmeter Accuracy.
        /// </summary>
        public static string CalibrationVerification_VoltageAccuracy {
            get {
                return Keys_SR.GetString("CalibrationVerification_VoltageAccuracy");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voltmeter Make: .
        /// </summary>
        public static string CalibrationVerification_VoltmeterMake {
            get {
                return Keys_SR.GetString("CalibrationVerification_VoltmeterMake");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voltmeter Model: .
        /// </summary>
        public static string CalibrationVerification_VoltmeterModel {
            get {
                return Keys_SR.GetString("CalibrationVerification_VoltmeterModel");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voltmeter Serial No.: .
        /// </summary>
        public static string CalibrationVerification_VoltmeterSN {
            get {
                return Keys_SR.GetString("CalibrationVerification_VoltmeterSN");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power Measurement.
        /// </summary>
        public static string CalibrationVerification_Watts_Measure {
            get {
                return Keys_SR.GetString("CalibrationVerification_Watts_Measure");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CAP BANK TEST DATA.
        /// </summary>
        public static string CapBankTests {
            get {
                return Keys_SR.GetString("CapBankTests");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rated Cap. (pF):.
        /// </summary>
        public static string CC_CapNameplate_R1 {
            get {
                return Keys_SR.GetString("CC_CapNameplate_R1");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rated Unit Power Factor (%): .
        /// </summary>
        public static string CC_CapNameplate_R2 {
            get {
                return Keys_SR.GetString("CC_CapNameplate_R2");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rated Frequency (Hz): .
        /// </summary>
        public static string CC_CapNameplate_R3 {
            get {
                return Keys_SR.GetString("CC_CapNameplate_R3");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rated Voltage (kV):.
        /// </summary>
        public static string CC_CapNameplate_R4 {
            get {
                return Keys_SR.GetString("CC_CapNameplate_R4");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Units Per Group: .
        /// </summary>
        public static string CC_CapNameplate_R5 {
            get {
                return Keys_SR.GetString("CC_CapNameplate_R5");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Galaxy Groups: .
        /// </summary>
        public static string CC_CapNameplate_R6 {
            get {
                return Keys_SR.GetString("CC_CapNameplate_R6");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test Type: .
        /// </summary>
        public static string CC_CapNameplate_R7 {
            get {
                return Keys_SR.GetString("CC_CapNameplate_R7");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test kV: .
        /// </summary>
        public static string CC_CapNameplate_R8 {
            get {
                return Keys_SR.GetString("CC_CapNameplate_R8");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CLOSED BREAKER TEST DATA.
        /// </summary>
        public static string ClosedBreakerTests {
            get {
                return Keys_SR.GetString("ClosedBreakerTests");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Resistance.
        /// </summary>
        public static string ContactResistance {
            get {
                return Keys_SR.GetString("ContactResistance");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copies.
        /// </summary>
        public static string Copies {
            get {
                return Keys_SR.GetString("Copies");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Last Test.
        /// </summary>
        public static string DateLastTest {
            get {
                return Keys_SR.GetString("DateLastTest");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Administration.
        /// </summary>
        public static string DtaReport_Administration {
            get {
                return Keys_SR.GetString("DtaReport_Administration");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alternate Tests.
        /// </summary>
        public static string DtaReport_AlternateTests {
            get {
                return Keys_SR.GetString("DtaReport_AlternateTests");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amp. Rating.
        /// </summary>
        public static string DtaReport_AmpRating2 {
            get {
                return Keys_SR.GetString("DtaReport_AmpRating2");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amp. Rating.
        /// </summary>
        public static string DtaReport_AmpRating3 {
            get {
                return Keys_SR.GetString("DtaReport_AmpRating3");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amps.
        /// </summary>
        public static string DtaReport_Amps {
            get {
                return Keys_SR.GetString("DtaReport_Amps");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amps.
        /// </summary>
        public static string DtaReport_AmpsAbbreviation {
            get {
                return Keys_SR.GetString("DtaReport_AmpsAbbreviation");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boundaries.
        /// </summary>
        public static string DtaReport_Analysis_Boundaries {
            get {
                return Keys_SR.GetString("DtaReport_Analysis_Boundaries");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Correlation.
        /// </summary>
        public static string DtaReport_Analysis_Correlation {
            get {
                return Keys_SR.GetString("DtaReport_Analysis_Correlation");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High.
        /// </summary>
        public static string DtaReport_Analysis_High {
            get {
                return Keys_SR.GetString("DtaReport_Analysis_High");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limits.
        /// </summary>
        public static string DtaReport_Analysis_Limits {
            get {
                return Keys_SR.GetString("DtaReport_Analysis_Limits");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low.
        /// </summary>
        public static string DtaReport_Analysis_Low {
            get {
                return Keys_SR.GetString("DtaReport_Analysis_Low");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marginal.
        /// </summary>
        public static string DtaReport_Analysis_Marginal {
            get {
                return Keys_SR.GetString("DtaReport_Analysis_Marginal");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Out Of Range.
        /// </summary>
        public static string DtaReport_Analysis_OutOfRange {
            get {
                return Keys_SR.GetString("DtaReport_Analysis_OutOfRange");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This table indicates the rules that were used in the analysis.
        /// </summary>
        public static string DtaReport_Analysis_Thresholds {
            get {
                return Keys_SR.GetString("DtaReport_Analysis_Thresholds");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to THRESHOLD LIMITS.
        /// </summary>
        public static string DtaReport_Analysis_Title {
            get {
                return Keys_SR.GetString("DtaReport_Analysis_Title");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application.
        /// </summary>
        public static string DtaReport_Application {
            get {
                return Keys_SR.GetString("DtaReport_Application");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application Standard.
        /// </summary>
        public static string DtaReport_ApplicationStd {
            get {
                return Keys_SR.GetString("DtaReport_ApplicationStd");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ARRESTER NAMEPLATE.
        /// </summary>
        public static string DtaReport_ArresterNameplate {
            get {
                return Keys_SR.GetString("DtaReport_ArresterNameplate");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location: .
        /// </summary>
        public static string DtaReport_ArresterNameplate_Location {
            get {
                return Keys_SR.GetString("DtaReport_ArresterNameplate_Location");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manufacturer: .
        /// </summary>
        public static string DtaReport_ArresterNameplate_Manufacturer {
            get {
                return Keys_SR.GetString("DtaReport_ArresterNameplate_Manufacturer");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order No: .
        /// </summary>
        public static string DtaReport_ArresterNameplate_Order {
            get {
                return Keys_SR.GetString("DtaReport_ArresterNameplate_Order");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overall Cat No: .
        /// </summary>
        public static string DtaReport_ArresterNameplate_OverallCatalog {
            get {
                return Keys_SR.GetString("DtaReport_ArresterNameplate_OverallCatalog");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rating kV: .
        /// </summary>
        public static string DtaReport_ArresterNameplate_RatedKV {
            get {
                return Keys_SR.GetString("DtaReport_ArresterNameplate_RatedKV");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial No: .
        /// </summary>
        public static string DtaReport_ArresterNameplate_Serial {
            get {
                return Keys_SR.GetString("DtaReport_ArresterNameplate_Serial");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type: .
        /// </summary>
        public static string DtaReport_ArresterNameplate_Type {
            get {
                return Keys_SR.GetString("DtaReport_ArresterNameplate_Type");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit Cat No: .
        /// </summary>
        public static string DtaReport_ArresterNameplate_UnitCatalog {
            get {
                return Keys_SR.GetString("DtaReport_ArresterNameplate_UnitCatalog");
            }
        }
        
        public static string DtaReport_AskFrankLabel {
            get {
                return Keys_SR.GetString("DtaReport_AskFrankLabel");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Atmosphere.
        /// </summary>
        public static string DtaReport_Atmosphere {
            get {
                return Keys_SR.GetString("DtaReport_Atmosphere");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amps.
        /// </summary>
        public static string DtaReport_BreakerContactResistence_Amps {
            get {
                return Keys_SR.GetString("DtaReport_BreakerContactResistence_Amps");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Resistance (uOhms).
        /// </summary>
        public static string DtaReport_BreakerContactResistence_ContactResUOhms {
            get {
                return Keys_SR.GetString("DtaReport_BreakerContactResistence_ContactResUOhms");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INFO.
        /// </summary>
        public static string DtaReport_BreakerContactResistence_Info {
            get {
                return Keys_SR.GetString("DtaReport_BreakerContactResistence_Info");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mfg.
        /// </summary>
        public static string DtaReport_BreakerContactResistence_Mfg {
            get {
                return Keys_SR.GetString("DtaReport_BreakerContactResistence_Mfg");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial.
        /// </summary>
        public static string DtaReport_BreakerContactResistence_Serial {
            get {
                return Keys_SR.GetString("DtaReport_BreakerContactResistence_Serial");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accuracy.
        /// </summary>
        public static string DtaReport_BreakerObsaroRatioTests_Accuracy {
            get {
                return Keys_SR.GetString("DtaReport_BreakerObsaroRatioTests_Accuracy");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C1 C2.
        /// </summary>
        public static string DtaReport_BreakerObsaroRatioTests_Cal {
            get {
                return Keys_SR.GetString("DtaReport_BreakerObsaroRatioTests_Cal");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   MAX. LIM..
        /// </summary>
        public static string DtaReport_BreakerObsaroRatioTests_MaxLim {
            get {
                return Keys_SR.GetString("DtaReport_BreakerObsaroRatioTests_MaxLim");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   MIN. LIM..
        /// </summary>
        public static string DtaReport_BreakerObsaroRatioTests_MinLim {
            get {
                return Keys_SR.GetString("DtaReport_BreakerObsaroRatioTests_MinLim");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NP Amps.
        /// </summary>
        public static string DtaReport_BreakerObsaroRatioTests_NPAmps {
            get {
                return Keys_SR.GetString("DtaReport_BreakerObsaroRatioTests_NPAmps");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ratio1.
        /// </summary>
        public static string DtaReport_BreakerObsaroRatioTests_Ratio1 {
            get {
                return Keys_SR.GetString("DtaReport_BreakerObsaroRatioTests_Ratio1");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ratio2.
        /// </summary>
        public static string DtaReport_BreakerObsaroRatioTests_Ratio2 {
            get {
                return Keys_SR.GetString("DtaReport_BreakerObsaroRatioTests_Ratio2");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ratio3.
        /// </summary>
        public static string DtaReport_BreakerObsaroRatioTests_Ratio3 {
            get {
                return Keys_SR.GetString("DtaReport_BreakerObsaroRatioTests_Ratio3");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tap.
        /// </summary>
        public static string DtaReport_BreakerObsaroRatioTests_Tap {
            get {
                return Keys_SR.GetString("DtaReport_BreakerObsaroRatioTests_Tap");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True Cap.
        /// </summary>
        public static string DtaReport_BreakerObsaroRatioTests_TrueCap {
            get {
                return Keys_SR.GetString("DtaReport_BreakerObsaroRatioTests_TrueCap");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Winding ID.
        /// </summary>
        public static string DtaReport_BreakerObsaroRatioTests_WindingID {
            get {
                return Keys_SR.GetString("DtaReport_BreakerObsaroRatioTests_WindingID");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INFO.
        /// </summary>
        public static string DtaReport_BreakerHiPotentialTests_Info {
            get {
                return Keys_SR.GetString("DtaReport_BreakerHiPotentialTests_Info");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Megohms.
        /// </summary>
        public static string DtaReport_BreakerHiPotentialTests_Megohms {
            get {
                return Keys_SR.GetString("DtaReport_BreakerHiPotentialTests_Megohms");
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mfg.
        /// </summary>
        public static string DtaReport_BreakerHiPotentialTests_Mfg {
            get {
                return Keys_SR.GetString("DtaReport_BreakerHiPotentialTests_Mfg");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microamps.
        /// </summary>
        public static string DtaReport_BreakerHiPotentialTests_MicroAmps {
            get {
                return Keys_SR.GetString("DtaReport_BreakerHiPotentialTests_MicroAmps");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pass/Fail.
        /// </summary>
        public static string DtaReport_BreakerHiPotentialTests_PassFail {
            get {
                return Keys_SR.GetString("DtaReport_BreakerHiPotentialTests_PassFail");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial.
        /// </summary>
        public static string DtaReport_BreakerHiPotentialTests_Serial {
            get {
                return Keys_SR.GetString("DtaReport_BreakerHiPotentialTests_Serial");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voltage.
        /// </summary>
        public static string DtaReport_BreakerHiPotentialTests_Voltage {
            get {
                return Keys_SR.GetString("DtaReport_BreakerHiPotentialTests_Voltage");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INFO.
        /// </summary>
        public static string DtaReport_BreakerInsulationResistence_Info {
            get {
                return Keys_SR.GetString("DtaReport_BreakerInsulationResistence_Info");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Megohms.
        /// </summary>
        public static string DtaReport_BreakerInsulationResistence_Megohms {
            get {
                return Keys_SR.GetString("DtaReport_BreakerInsulationResistence_Megohms");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mfr.
        /// </summary>
        public static string DtaReport_BreakerInsulationResistence_Mfr {
            get {
                return Keys_SR.GetString("DtaReport_BreakerInsulationResistence_Mfr");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P/I.
        /// </summary>
        public static string DtaReport_BreakerInsulationResistence_PI {
            get {
                return Keys_SR.GetString("DtaReport_BreakerInsulationResistence_PI");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S/N.
        /// </summary>
        public static string DtaReport_BreakerInsulationResistence_SN {
            get {
                return Keys_SR.GetString("DtaReport_BreakerInsulationResistence_SN");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 Min.
        /// </summary>
        public static string DtaReport_BreakerInsulationResistence_T1 {
            get {
                return Keys_SR.GetString("DtaReport_BreakerInsulationResistence_T1");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 10 Min.
        /// </summary>
        public static string DtaReport_BreakerInsulationResistence_T2 {
            get {
                return Keys_SR.GetString("DtaReport_BreakerInsulationResistence_T2");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Voltage.
        /// </summary>
        public static string DtaReport_BreakerInsulationResistence_Voltage {
            get {
                return Keys_SR.GetString("DtaReport_BreakerInsulationResistence_Voltage");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volts.
        /// </summary>
        public static string DtaReport_BreakerInsulationResistence_Volts {
            get {
                return Keys_SR.GetString("DtaReport_BreakerInsulationResistence_Volts");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accuracy.
        /// </summary>
        public static string DtaReport_BreakerTurnsRatioTests_Accuracy {
            get {
                return Keys_SR.GetString("DtaReport_BreakerTurnsRatioTests_Accuracy");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C1 C2.
        /// </summary>
        public static string DtaReport_BreakerTurnsRatioTests_Cal {
            get {
                return Keys_SR.GetString("DtaReport_BreakerTurnsRatioTests_Cal");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mfg.
        /// </summary>
        public static string DtaReport_BreakerTurnsRatioTests_Manufacturer {
            get {
                return Keys_SR.GetString("DtaReport_BreakerTurnsRatioTests_Manufacturer");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max lim..
        /// </summary>
        public static string DtaReport_BreakerTurnsRatioTests_MaxLim {
            get {
                return Keys_SR.GetString("DtaReport_BreakerTurnsRatioTests_MaxLim");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min lim..
        /// </summary>
        public static string DtaReport_BreakerTurnsRatioTests_MinLim {
            get {
                return Keys_SR.GetString("DtaReport_BreakerTurnsRatioTests_MinLim");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NP Amps.
        /// </summary>
        public static string DtaReport_BreakerTurnsRatioTests_NPAmps {
            get {
                return Keys_SR.GetString("DtaReport_BreakerTurnsRatioTests_NPAmps");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ratio1.
        /// </summary>
        public static string DtaReport_BreakerTurnsRatioTests_Ratio1 {
            get {
                return Keys_SR.GetString("DtaReport_BreakerTurnsRatioTests_Ratio1");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ratio2.
        /// </summary>
        public static string DtaReport_BreakerTurnsRatioTests_Ratio2 {
            get {
                return Keys_SR.GetString("DtaReport_BreakerTurnsRatioTests_Ratio2");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ratio3.
        /// </summary>
        public static string DtaReport_BreakerTurnsRatioTests_Ratio3 {
            get {
                return Keys_SR.GetString("DtaReport_BreakerTurnsRatioTests_Ratio3");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial #.
        /// </summary>
        public static string DtaReport_BreakerTurnsRatioTests_SerialNumber {
            get {
                return Keys_SR.GetString("DtaReport_BreakerTurnsRatioTests_SerialNumber");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tap.
        /// </summary>
        public static string DtaReport_BreakerTurnsRatioTests_Tap {
            get {
                return Keys_SR.GetString("DtaReport_BreakerTurnsRatioTests_Tap");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Winding ID.
        /// </summary>
        public static string DtaReport_BreakerTurnsRatioTests_WindingID {
            get {
                return Keys_SR.GetString("DtaReport_BreakerTurnsRatioTests_WindingID");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GSTg.
        /// </summary>
        public static string DtaReport_BushHotCollarTests_GST {
            get {
                return Keys_SR.GetString("DtaReport_BushHotCollarTests_GST");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID.
        /// </summary>
        public static string DtaReport_BushHotCollarTests_ID {
            get {
                return Keys_SR.GetString("DtaReport_BushHotCollarTests_ID");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mA.
        /// </summary>
        public static string DtaReport_BushHotCollarTests_MA {
            get {
                return Keys_SR.GetString("DtaReport_BushHotCollarTests_MA");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial.
        /// </summary>
        public static string DtaReport_BushHotCollarTests_Serial {
            get {
                return Keys_SR.GetString("DtaReport_BushHotCollarTests_Serial");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skirt(mm).
        /// </summary>
        public static string DtaReport_BushHotCollarTests_Skirt {
            get {
                return Keys_SR.GetString("DtaReport_BushHotCollarTests_Skirt");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard.
        /// </summary>
        public static string DtaReport_BushHotCollarTests_Standard {
            get {
                return Keys_SR.GetString("DtaReport_BushHotCollarTests_Standard");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to KV.
        /// </summary>
        public static string DtaReport_BushHotCollarTests_TestKV {
            get {
                return Keys_SR.GetString("DtaReport_BushHotCollarTests_TestKV");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode.
        /// </summary>
        public static string DtaReport_BushHotCollarTests_TestMode {
            get {
                return Keys_SR.GetString("DtaReport_BushHotCollarTests_TestMode");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Watts.
        /// </summary>
        public static string DtaReport_BushHotCollarTests_Watts {
            get {
                return Keys_SR.GetString("DtaReport_BushHotCollarTests_Watts");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BUSHING.
        /// </summary>
        public static string DtaReport_Bushing {
            get {
                return Keys_SR.GetString("DtaReport_Bushing");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cap. (pF).
        /// </summary>
        public static string DtaReport_Bushing_CapPF {
            get {
                return Keys_SR.GetString("DtaReport_Bushing_CapPF");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corr Fctr.
        /// </summary>
        public static string DtaReport_Bushing_CorrFctr {
            get {
                return Keys_SR.GetString("DtaReport_Bushing_CorrFctr");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ID.
        /// </summary>
        public static string DtaReport_Bushing_ID {
            get {
                return Keys_SR.GetString("DtaReport_Bushing_ID");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to mA.
        /// </summary>
        public static string DtaReport_Bushing_MA {
            get {
                return Keys_SR.GetString("DtaReport_Bushing_MA");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NP Cap. (pF).
        /// </summary>
        public static string DtaReport_Bushing_NPCap {
            get {
                return Keys_SR.GetString("DtaReport_Bushing_NPCap");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NP PF (%).
        /// </summary>
        public static string DtaReport_Bushing_NPPF {
            get {
                return Keys_SR.GetString("DtaReport_Bushing_NPPF");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PF Corr.
        /// </summary>
        public static string DtaReport_Bushing_PFCorr {
            get {
                return Keys_SR.GetString("DtaReport_Bushing_PFCorr");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial.
        /// </summary>
        public static string DtaReport_Bushing_Serial {
            get {
                return Keys_SR.GetString("DtaReport_Bushing_Serial");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test kV.
        /// </summary>
        public static string DtaReport_Bushing_TestKV {
            get {
                return Keys_SR.GetString("DtaReport_Bushing_TestKV");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Watts.
        /// </summary>
        public static string DtaReport_Bushing_Watts {
            get {
                return Keys_SR.GetString("DtaReport_Bushing_Watts");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Additional Details.
        /// </summary>
        public static string DtaReport_BushingAdditionalDetails {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalDetails");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Above Flange: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_AboveFlange {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_AboveFlange");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amps.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_Amps {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_Amps");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Below Flange: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_BelowFlange {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_BelowFlange");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BIL.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_BIL {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_BIL");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bolts: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_Bolts {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_Bolts");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bolt Size: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_BoltSize {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_BoltSize");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Catalog No.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_Catalog {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_Catalog");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Circle Dia: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_CircleDiameter {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_CircleDiameter");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Class.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_Class {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_Class");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creep Dist.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_CreepDistance {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_CreepDistance");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Designation.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_Designation {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_Designation");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drawing No.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_Drawing {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_Drawing");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Draw Lead.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_DrawLead {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_DrawLead");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eff Gnd Sleeve.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_EffGndSleeve {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_EffGndSleeve");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flange Dimension: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_FlangeDimensions {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_FlangeDimensions");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inner Seal Dia: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_InnerSealDia {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_InnerSealDia");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Dimensions: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_MaxDiameters {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_MaxDiameters");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_Other {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_Other");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outer Seal Dia: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_OuterSealDia {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_OuterSealDia");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overall Length: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_OverallLength {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_OverallLength");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Physical Dimensions: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_PhysicalDimensions {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_PhysicalDimensions");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recess Depth: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_RecessDepth {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_RecessDepth");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_Serial {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_Serial");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slot Size: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_SlotSize {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_SlotSize");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to S.O. Number.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_SONumber {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_SONumber");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Style.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_Style {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_Style");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tap: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_Tap {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_Tap");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To Bottom: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_ToBottom {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_ToBottom");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To Pin: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_ToPin {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_ToPin");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Weight: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_TotalWeight {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_TotalWeight");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To Top: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_ToTop {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_ToTop");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tube ID: .
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_TubeID {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_TubeID");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Units.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_Units {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_Units");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to kV.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_Voltage {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_Voltage");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Year.
        /// </summary>
        public static string DtaReport_BushingAdditionalNameplateDetails_Year {
            get {
                return Keys_SR.GetString("DtaReport_BushingAdditionalNameplateDetails_Year");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bracing Level: .
        /// </summary>
        public static string DtaReport_BushingBracedNumber {
            get {
                return Keys_SR.GetString("DtaReport_BushingBracedNumber");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C1 (PF).
        /// </summary>
        public static string DtaReport_BushingC1_Header {
            get {
                return Keys_SR.GetString("DtaReport_BushingC1_Header");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C2 (GST).
        /// </summary>
        public static string DtaReport_BushingC2_Header {
            get {
                return Keys_SR.GetString("DtaReport_BushingC2_Header");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NAMEPLATE DATA.
        /// </summary>
        public static string DtaReport_BushingNameplate {
            get {
                return Keys_SR.GetString("DtaReport_BushingNameplate");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amps.
        /// </summary>
        public static string DtaReport_BushingNameplate_Amps {
            get {
                return Keys_SR.GetString("DtaReport_BushingNameplate_Amps");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C1 (pF).
        /// </summary>
        public static string DtaReport_BushingNameplate_C1Cap {
            get {
                return Keys_SR.GetString("DtaReport_BushingNameplate_C1Cap");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C1 PF (%).
        /// </summary>
        public static string DtaReport_BushingNameplate_C1PF {
            get {
                return Keys_SR.GetString("DtaReport_BushingNameplate_C1PF");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C2 (pF).
        /// </summary>
        public static string DtaReport_BushingNameplate_C2Cap {
            get {
                return Keys_SR.GetString("DtaReport_BushingNameplate_C2Cap");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C2 PF (%).
        /// </summary>
        public static string DtaReport_BushingNameplate_C2PF {
            get {
                return Keys_SR.GetString("DtaReport_BushingNameplate_C2PF");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Designation.
        /// </summary>
        public static string DtaReport_BushingNameplate_Designation {
            get {
                return Keys_SR.GetString("DtaReport_BushingNameplate_Designation");
            }
        }
    }
}
