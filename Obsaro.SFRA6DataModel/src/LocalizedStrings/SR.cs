#pragma warning disable 1591

namespace Obsaro.SFRA6DataModel.LocalizedStrings {
    
    
    /// <summary>
    /// Gives typed access to the localized strings of the data model. Every member reads its text
    /// again on each call, so the result follows the current Culture.
    /// </summary>
    public partial class SR {
        
        /// <summary>
        /// Static, so one setting is shared by every caller of SR; it forwards straight to
        /// Keys_SR.Culture and keeps no copy here. Changing it affects all later reads from any
        /// code, but a string already read and held by a caller keeps its old text. Example: a
        /// label read before Culture changes still shows the earlier language until it is read
        /// again.
        /// </summary>
        public static System.Globalization.CultureInfo Culture {
            get {
                // Returns whatever Keys_SR holds at this moment, so SR cannot drift out of step
                // with it.
                return Keys_SR.Culture;
            }
            set {
                // SR adds no check of its own here; the value goes straight to Keys_SR.Culture,
                // and what Keys_SR does with it, null included, decides what later lookups use.
                Keys_SR.Culture = value;
            }
        }

        /// <summary>
        /// Every property in SR follows this shape: a getter only, no setter and no field, that
        /// passes the Keys_SR constant of its own name to GetString. Example: reading
        /// SR.App_Nameplate_Amps calls Keys_SR.GetString with the text "App_Nameplate_Amps". Adding
        /// a property means adding the matching constant in Keys_SR too; the compiler checks that
        /// the constant exists, but not what its text is.
        /// </summary>
        public static string App_Nameplate_Amps {
            get {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Amps);
            }
        }

        public static string App_Nameplate_Class {
            get {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Class);
            }
        }

        public static string App_Nameplate_Configuration {
            get {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Configuration);
            }
        }

        public static string App_Nameplate_Coolant {
            get {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Coolant);
            }
        }

        public static string App_Nameplate_kV {
            get {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_kV);
            }
        }

        public static string App_Nameplate_Location {
            get {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Location);
            }
        }

        public static string App_Nameplate_MVA_KVA {
            get {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_MVA_KVA);
            }
        }

        public static string App_Nameplate_NumPhases {
            get {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_NumPhases);
            }
        }

        public static string App_Nameplate_Rated_kV {
            get {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_Rated_kV);
            }
        }

        public static string App_Nameplate_SerialNumber {
            get {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_SerialNumber);
            }
        }

        public static string App_Nameplate_SpecialID {
            get {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_SpecialID);
            }
        }

        public static string App_Nameplate_TankType {
            get {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_TankType);
            }
        }

        public static string App_Nameplate_YearofMfr {
            get {
                return Keys_SR.GetString(Keys_SR.App_Nameplate_YearofMfr);
            }
        }

        /// <summary>
        /// This is the only AppBushing_ text read as a property; the two other AppBushing_ keys,
        /// HotCollarDefaultDesignator and HotCollarSerialNumberCreator, are read through methods
        /// that take a value, after the last plain property.
        /// </summary>
        public static string AppBushing_StatusReplace {
            get {
                return Keys_SR.GetString(Keys_SR.AppBushing_StatusReplace);
            }
        }

        /// <summary>
        /// The AppCTTapAndRatio_ texts are split in two places: these two default tap names here,
        /// and five more (Capacitance, HasTaps, PercentPF, Tap, TapValuesHeader) in the group at
        /// the end of the class.
        /// </summary>
        public static string AppCTTapAndRatio_DefaultTap1Name {
            get {
                return Keys_SR.GetString(Keys_SR.AppCTTapAndRatio_DefaultTap1Name);
            }
        }

        public static string AppCTTapAndRatio_DefaultTap2Name {
            get {
                return Keys_SR.GetString(Keys_SR.AppCTTapAndRatio_DefaultTap2Name);
            }
        }

        /// <summary>
        /// The four AppTaps_ texts come in pairs, a Name and a Positions text for DETC and again
        /// for OLTC, each pair reading its own key.
        /// </summary>
        public static string AppTaps_DETCName {
            get {
                return Keys_SR.GetString(Keys_SR.AppTaps_DETCName);
            }
        }

        public static string AppTaps_DETCPositions {
            get {
                return Keys_SR.GetString(Keys_SR.AppTaps_DETCPositions);
            }
        }

        public static string AppTaps_OLTCName {
            get {
                return Keys_SR.GetString(Keys_SR.AppTaps_OLTCName);
            }
        }

        public static string AppTaps_OLTCPositions {
            get {
                return Keys_SR.GetString(Keys_SR.AppTaps_OLTCPositions);
            }
        }

        /// <summary>
        /// BlankFile is one of several file texts spread through the class under their own names:
        /// ErrorNullEmptyFilename, InvalidFile, MissingFile, NullFile and UnsupFile, so a search by
        /// a single prefix will not find them together.
        /// </summary>
        public static string BlankFile {
            get {
                return Keys_SR.GetString(Keys_SR.BlankFile);
            }
        }

        /// <summary>
        /// Four Breaker_Overall_ texts: Closed, nOrn, Open and Unused, each with its own key.
        /// </summary>
        public static string Breaker_Overall_Closed {
            get {
                return Keys_SR.GetString(Keys_SR.Breaker_Overall_Closed);
            }
        }

        public static string Breaker_Overall_nOrn {
            get {
                return Keys_SR.GetString(Keys_SR.Breaker_Overall_nOrn);
            }
        }

        public static string Breaker_Overall_Open {
            get {
                return Keys_SR.GetString(Keys_SR.Breaker_Overall_Open);
            }
        }

        public static string Breaker_Overall_Unused {
            get {
                return Keys_SR.GetString(Keys_SR.Breaker_Overall_Unused);
            }
        }

        /// <summary>
        /// Four button texts; ImportAll and ImportThis, Skip and SkipAll are separate keys, so each
        /// can be worded on its own.
        /// </summary>
        public static string BtnImportAll {
            get {
                return Keys_SR.GetString(Keys_SR.BtnImportAll);
            }
        }

        public static string BtnImportThis {
            get {
                return Keys_SR.GetString(Keys_SR.BtnImportThis);
            }
        }

        public static string BtnSkip {
            get {
                return Keys_SR.GetString(Keys_SR.BtnSkip);
            }
        }

        public static string BtnSkipAll {
            get {
                return Keys_SR.GetString(Keys_SR.BtnSkipAll);
            }
        }

        /// <summary>
        /// CapBank_ with an underscore is a plain property, while the three CapBankOverall texts
        /// further down are methods that take a string; the key texts differ, so neither lookup can
        /// return the other's text.
        /// </summary>
        public static string CapBank_BalancingCurrents {
            get {
                return Keys_SR.GetString(Keys_SR.CapBank_BalancingCurrents);
            }
        }

        /// <summary>
        /// Sixteen CCOverall_ texts: B1 to B5, then Bottom, Car, Fifth, Fourth, None, Pot, Second,
        /// Sixth, Third, Top and Unused, listed by name rather than by any count, so Fifth sits
        /// before Fourth and Second before Sixth.
        /// </summary>
        public static string CCOverall_B1 {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_B1);
            }
        }

        public static string CCOverall_B2 {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_B2);
            }
        }

        public static string CCOverall_B3 {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_B3);
            }
        }

        public static string CCOverall_B4 {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_B4);
            }
        }

        public static string CCOverall_B5 {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_B5);
            }
        }

        public static string CCOverall_Bottom {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_Bottom);
            }
        }

        public static string CCOverall_Car {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_Car);
            }
        }

        public static string CCOverall_Fifth {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_Fifth);
            }
        }

        public static string CCOverall_Fourth {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_Fourth);
            }
        }

        public static string CCOverall_None {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_None);
            }
        }

        public static string CCOverall_Pot {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_Pot);
            }
        }

        public static string CCOverall_Second {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_Second);
            }
        }

        public static string CCOverall_Sixth {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_Sixth);
            }
        }

        public static string CCOverall_Third {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_Third);
            }
        }

        public static string CCOverall_Top {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_Top);
            }
        }

        public static string CCOverall_Unused {
            get {
                return Keys_SR.GetString(Keys_SR.CCOverall_Unused);
            }
        }

        /// <summary>
        /// The Common_ group holds four winding labels (HV, LV, SV, TV) and two NA texts, Common_NA
        /// and Common_TapPositionNA, which are separate keys even though both end in NA.
        /// </summary>
        public static string Common_HVWindingLabel {
            get {
                return Keys_SR.GetString(Keys_SR.Common_HVWindingLabel);
            }
        }

        public static string Common_LVWindingLabel {
            get {
                return Keys_SR.GetString(Keys_SR.Common_LVWindingLabel);
            }
        }

        public static string Common_NA {
            get {
                return Keys_SR.GetString(Keys_SR.Common_NA);
            }
        }

        public static string Common_SVWindingLabel {
            get {
                return Keys_SR.GetString(Keys_SR.Common_SVWindingLabel);
            }
        }

        public static string Common_TapPositionNA {
            get {
                return Keys_SR.GetString(Keys_SR.Common_TapPositionNA);
            }
        }

        public static string Common_TVWindingLabel {
            get {
                return Keys_SR.GetString(Keys_SR.Common_TVWindingLabel);
            }
        }

        /// <summary>
        /// A single text with no prefix group of its own; its key is "ConfigurableHVPowerFactor".
        /// </summary>
        public static string ConfigurableHVPowerFactor {
            get {
                return Keys_SR.GetString(Keys_SR.ConfigurableHVPowerFactor);
            }
        }

        /// <summary>
        /// Eleven Connection_ texts, from Blue and GND through HV, HV1, HV2, LV1, LVN, M1 to M3 and
        /// Red; HV, HV1 and HV2 are three keys, not one text with a number added.
        /// </summary>
        public static string Connection_Blue {
            get {
                return Keys_SR.GetString(Keys_SR.Connection_Blue);
            }
        }

        public static string Connection_GND {
            get {
                return Keys_SR.GetString(Keys_SR.Connection_GND);
            }
        }

        public static string Connection_HV {
            get {
                return Keys_SR.GetString(Keys_SR.Connection_HV);
            }
        }

        public static string Connection_HV1 {
            get {
                return Keys_SR.GetString(Keys_SR.Connection_HV1);
            }
        }

        public static string Connection_HV2 {
            get {
                return Keys_SR.GetString(Keys_SR.Connection_HV2);
            }
        }

        public static string Connection_LV1 {
            get {
                return Keys_SR.GetString(Keys_SR.Connection_LV1);
            }
        }

        public static string Connection_LVN {
            get {
                return Keys_SR.GetString(Keys_SR.Connection_LVN);
            }
        }

        public static string Connection_M1 {
            get {
                return Keys_SR.GetString(Keys_SR.Connection_M1);
            }
        }

        public static string Connection_M2 {
            get {
                return Keys_SR.GetString(Keys_SR.Connection_M2);
            }
        }

        public static string Connection_M3 {
            get {
                return Keys_SR.GetString(Keys_SR.Connection_M3);
            }
        }

        public static string Connection_Red {
            get {
                return Keys_SR.GetString(Keys_SR.Connection_Red);
            }
        }

        /// <summary>
        /// ConversionError, UnableToConvert and OldModel_CantConvertDETCorLTC are three separate
        /// keys in three places in the class; changing one text leaves the others as they are.
        /// </summary>
        public static string ConversionError {
            get {
                return Keys_SR.GetString(Keys_SR.ConversionError);
            }
        }

        /// <summary>
        /// Two DryTypeOverall_ texts, 2K and TipUp, each read by its own key.
        /// </summary>
        public static string DryTypeOverall_2K {
            get {
                return Keys_SR.GetString(Keys_SR.DryTypeOverall_2K);
            }
        }

        public static string DryTypeOverall_TipUp {
            get {
                return Keys_SR.GetString(Keys_SR.DryTypeOverall_TipUp);
            }
        }

        /// <summary>
        /// These five keys begin with DTAV5 in capitals, while the next five begin with DTAv5; C#
        /// names are case sensitive, so the two prefixes are distinct and a new member must copy
        /// the case of the group it joins.
        /// </summary>
        public static string DTAV5_Conversion_TapChngrLog_ChangedDETC {
            get {
                return Keys_SR.GetString(Keys_SR.DTAV5_Conversion_TapChngrLog_ChangedDETC);
            }
        }

        public static string DTAV5_Conversion_TapChngrLog_ChangedOLTC {
            get {
                return Keys_SR.GetString(Keys_SR.DTAV5_Conversion_TapChngrLog_ChangedOLTC);
            }
        }

        public static string DTAV5_Conversion_TapChngrLog_Header {
            get {
                return Keys_SR.GetString(Keys_SR.DTAV5_Conversion_TapChngrLog_Header);
            }
        }

        public static string DTAV5_Conversion_TapChngrLog_LRNameplate {
            get {
                return Keys_SR.GetString(Keys_SR.DTAV5_Conversion_TapChngrLog_LRNameplate);
            }
        }

        public static string DTAV5_Conversion_TapChngrLog_TestType {
            get {
                return Keys_SR.GetString(Keys_SR.DTAV5_Conversion_TapChngrLog_TestType);
            }
        }

        /// <summary>
        /// Five DTAv5WindingResistanceMsg_ texts, including Line1 and Line2 as separate keys.
        /// </summary>
        public static string DTAv5WindingResistanceMsg_DC_CurrentRange {
            get {
                return Keys_SR.GetString(Keys_SR.DTAv5WindingResistanceMsg_DC_CurrentRange);
            }
        }

        public static string DTAv5WindingResistanceMsg_Line1 {
            get {
                return Keys_SR.GetString(Keys_SR.DTAv5WindingResistanceMsg_Line1);
            }
        }

        public static string DTAv5WindingResistanceMsg_Line2 {
            get {
                return Keys_SR.GetString(Keys_SR.DTAv5WindingResistanceMsg_Line2);
            }
        }

        public static string DTAv5WindingResistanceMsg_Resistance_mohms {
            get {
                return Keys_SR.GetString(Keys_SR.DTAv5WindingResistanceMsg_Resistance_mohms);
            }
        }

        public static string DTAv5WindingResistanceMsg_TestSetID {
            get {
                return Keys_SR.GetString(Keys_SR.DTAv5WindingResistanceMsg_TestSetID);
            }
        }

        /// <summary>
        /// ECoolants_Oil, ECoreType_Shell and EInsulationType_Fluid are each the only member with
        /// their prefix in SR.
        /// </summary>
        public static string ECoolants_Oil {
            get {
                return Keys_SR.GetString(Keys_SR.ECoolants_Oil);
            }
        }

        public static string ECoreType_Shell {
            get {
                return Keys_SR.GetString(Keys_SR.ECoreType_Shell);
            }
        }

        public static string EInsulationType_Fluid {
            get {
                return Keys_SR.GetString(Keys_SR.EInsulationType_Fluid);
            }
        }

        /// <summary>
        /// Eight unit symbols, each ending in _SYM, one per prefix from pico to giga plus plain
        /// ohms; they are listed by name, not by size, so MegOhms sits between KiloOhms and
        /// MicroOhms and Ohms comes just before PicoOhms.
        /// </summary>
        public static string EOhmUnits_GigaOhms_SYM {
            get {
                return Keys_SR.GetString(Keys_SR.EOhmUnits_GigaOhms_SYM);
            }
        }

        public static string EOhmUnits_KiloOhms_SYM {
            get {
                return Keys_SR.GetString(Keys_SR.EOhmUnits_KiloOhms_SYM);
            }
        }

        public static string EOhmUnits_MegOhms_SYM {
            get {
                return Keys_SR.GetString(Keys_SR.EOhmUnits_MegOhms_SYM);
            }
        }

        public static string EOhmUnits_MicroOhms_SYM {
            get {
                return Keys_SR.GetString(Keys_SR.EOhmUnits_MicroOhms_SYM);
            }
        }

        public static string EOhmUnits_MilliOhms_SYM {
            get {
                return Keys_SR.GetString(Keys_SR.EOhmUnits_MilliOhms_SYM);
            }
        }

        public static string EOhmUnits_NanoOhms_SYM {
            get {
                return Keys_SR.GetString(Keys_SR.EOhmUnits_NanoOhms_SYM);
            }
        }

        public static string EOhmUnits_Ohms_SYM {
            get {
                return Keys_SR.GetString(Keys_SR.EOhmUnits_Ohms_SYM);
            }
        }

        public static string EOhmUnits_PicoOhms_SYM {
            get {
                return Keys_SR.GetString(Keys_SR.EOhmUnits_PicoOhms_SYM);
            }
        }

        /// <summary>
        /// ErrorNullEmptyFilename is a plain property; no file name is passed in, so the text comes
        /// back without any value filled in by SR.
        /// </summary>
        public static string ErrorNullEmptyFilename {
            get {
                return Keys_SR.GetString(Keys_SR.ErrorNullEmptyFilename);
            }
        }

        /// <summary>
        /// Two ETapChangerType_ texts, DETC and LTC; ETapDescription_DETC below is a different key
        /// from ETapChangerType_DETC, though both end in DETC.
        /// </summary>
        public static string ETapChangerType_DETC {
            get {
                return Keys_SR.GetString(Keys_SR.ETapChangerType_DETC);
            }
        }

        public static string ETapChangerType_LTC {
            get {
                return Keys_SR.GetString(Keys_SR.ETapChangerType_LTC);
            }
        }

        /// <summary>
        /// Four ETapDescription_ texts: DETC, NL, OnLine and OnLoad.
        /// </summary>
        public static string ETapDescription_DETC {
            get {
                return Keys_SR.GetString(Keys_SR.ETapDescription_DETC);
            }
        }

        public static string ETapDescription_NL {
            get {
                return Keys_SR.GetString(Keys_SR.ETapDescription_NL);
            }
        }

        public static string ETapDescription_OnLine {
            get {
                return Keys_SR.GetString(Keys_SR.ETapDescription_OnLine);
            }
        }

        public static string ETapDescription_OnLoad {
            get {
                return Keys_SR.GetString(Keys_SR.ETapDescription_OnLoad);
            }
        }

        /// <summary>
        /// Seven ETapNamingPreference_ texts: three DETC ones (Alpha, Custom, Numeric) and four LTC
        /// ones (LTC16Alpha, LTC16Numeric, LTCNumeric and LTCNumeric_Pos_1_Is_LowestVoltage).
        /// </summary>
        public static string ETapNamingPreference_DETCAlpha {
            get {
                return Keys_SR.GetString(Keys_SR.ETapNamingPreference_DETCAlpha);
            }
        }

        public static string ETapNamingPreference_DETCCustom {
            get {
                return Keys_SR.GetString(Keys_SR.ETapNamingPreference_DETCCustom);
            }
        }

        public static string ETapNamingPreference_DETCNumeric {
            get {
                return Keys_SR.GetString(Keys_SR.ETapNamingPreference_DETCNumeric);
            }
        }

        public static string ETapNamingPreference_LTC16Alpha {
            get {
                return Keys_SR.GetString(Keys_SR.ETapNamingPreference_LTC16Alpha);
            }
        }

        public static string ETapNamingPreference_LTC16Numeric {
            get {
                return Keys_SR.GetString(Keys_SR.ETapNamingPreference_LTC16Numeric);
            }
        }

        public static string ETapNamingPreference_LTCNumeric {
            get {
                return Keys_SR.GetString(Keys_SR.ETapNamingPreference_LTCNumeric);
            }
        }

        public static string ETapNamingPreference_LTCNumeric_Pos_1_Is_LowestVoltage {
            get {
                return Keys_SR.GetString(Keys_SR.ETapNamingPreference_LTCNumeric_Pos_1_Is_LowestVoltage);
            }
        }

        /// <summary>
        /// Fifteen ETestNames_ texts, from BreakerOverall to WindingResistence. The key texts match
        /// the property names letter for letter, so a new name must be spelled the same way in both
        /// places.
        /// </summary>
        public static string ETestNames_BreakerOverall {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_BreakerOverall);
            }
        }

        public static string ETestNames_BreakerOverallNoArcChutes {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_BreakerOverallNoArcChutes);
            }
        }

        public static string ETestNames_CablesAndTerminationsOverall {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_CablesAndTerminationsOverall);
            }
        }

        public static string ETestNames_Capacitors {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_Capacitors);
            }
        }

        public static string ETestNames_CouplingCapacitorOverall {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_CouplingCapacitorOverall);
            }
        }

        public static string ETestNames_CurrentTransformer {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_CurrentTransformer);
            }
        }

        public static string ETestNames_ExcitingCurrent {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_ExcitingCurrent);
            }
        }

        public static string ETestNames_InsulationFluid {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_InsulationFluid);
            }
        }

        public static string ETestNames_M7Bushings {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_M7Bushings);
            }
        }

        public static string ETestNames_MiscellaneousOverall {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_MiscellaneousOverall);
            }
        }

        public static string ETestNames_ObsaroRatio {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_ObsaroRatio);
            }
        }

        public static string ETestNames_RMOverall {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_RMOverall);
            }
        }

        public static string ETestNames_SpareBushingOverall {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_SpareBushingOverall);
            }
        }

        public static string ETestNames_SurgeArrester {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_SurgeArrester);
            }
        }

        public static string ETestNames_WindingResistence {
            get {
                return Keys_SR.GetString(Keys_SR.ETestNames_WindingResistence);
            }
        }

        /// <summary>
        /// ETestRatings_Unrated is the only ETestRatings_ text in SR.
        /// </summary>
        public static string ETestRatings_Unrated {
            get {
                return Keys_SR.GetString(Keys_SR.ETestRatings_Unrated);
            }
        }

        /// <summary>
        /// The longest key in the class; its text is the full name
        /// "EWindingSubTypeAbbreviation_Delta_InaccessibleInternallyGrounded".
        /// </summary>
        public static string EWindingSubTypeAbbreviation_Delta_InaccessibleInternallyGrounded {
            get {
                return Keys_SR.GetString(Keys_SR.EWindingSubTypeAbbreviation_Delta_InaccessibleInternallyGrounded);
            }
        }

        /// <summary>
        /// Four ExtRef_ texts here; a fifth, ExtRef_4DigitsPicoF, sits in the group at the end of
        /// the class and differs from ExtRef_2DigitsPicoF only by the digit count in its name.
        /// </summary>
        public static string ExtRef_2DigitsHenry {
            get {
                return Keys_SR.GetString(Keys_SR.ExtRef_2DigitsHenry);
            }
        }

        public static string ExtRef_2DigitsPicoF {
            get {
                return Keys_SR.GetString(Keys_SR.ExtRef_2DigitsPicoF);
            }
        }

        public static string ExtRef_4DigitsMicroF {
            get {
                return Keys_SR.GetString(Keys_SR.ExtRef_4DigitsMicroF);
            }
        }

        public static string ExtRef_5DigitsMegaHenry {
            get {
                return Keys_SR.GetString(Keys_SR.ExtRef_5DigitsMegaHenry);
            }
        }

        /// <summary>
        /// FileBrowser_TestDate is a separate key from NPTestDate, so the two texts can differ.
        /// </summary>
        public static string FileBrowser_TestDate {
            get {
                return Keys_SR.GetString(Keys_SR.FileBrowser_TestDate);
            }
        }

        /// <summary>
        /// HVSetTo begins a set of SetTo texts spread by name through the class: HVSetTo,
        /// ManufactureYearSetTo, MVA1SetTo, MVAMaximumSetTo, PhaseCountSetTo, TertiarySetTo and
        /// WindingCountSetTo, plus ImpedHV_LV1SetToMin, TestDateSetToMin and
        /// TestReasonSetToDefault. All are plain properties; SR passes no value with any of them.
        /// </summary>
        public static string HVSetTo {
            get {
                return Keys_SR.GetString(Keys_SR.HVSetTo);
            }
        }

        public static string ImpedHV_LV1SetToMin {
            get {
                return Keys_SR.GetString(Keys_SR.ImpedHV_LV1SetToMin);
            }
        }

        public static string InvalidFile {
            get {
                return Keys_SR.GetString(Keys_SR.InvalidFile);
            }
        }

        /// <summary>
        /// Four Kb_ texts, each read by its own key.
        /// </summary>
        public static string Kb_CannotRunExpertSystem {
            get {
                return Keys_SR.GetString(Keys_SR.Kb_CannotRunExpertSystem);
            }
        }

        public static string Kb_JavaDiagnosticConsole {
            get {
                return Keys_SR.GetString(Keys_SR.Kb_JavaDiagnosticConsole);
            }
        }

        public static string Kb_JavaPathInvalid {
            get {
                return Keys_SR.GetString(Keys_SR.Kb_JavaPathInvalid);
            }
        }

        public static string Kb_KbProducedNoOutput {
            get {
                return Keys_SR.GetString(Keys_SR.Kb_KbProducedNoOutput);
            }
        }

        /// <summary>
        /// Two LimitsFiles_ texts, NONE_NotOnNameplate and OTHER_NotInList.
        /// </summary>
        public static string LimitsFiles_NONE_NotOnNameplate {
            get {
                return Keys_SR.GetString(Keys_SR.LimitsFiles_NONE_NotOnNameplate);
            }
        }

        public static string LimitsFiles_OTHER_NotInList {
            get {
                return Keys_SR.GetString(Keys_SR.LimitsFiles_OTHER_NotInList);
            }
        }

        /// <summary>
        /// The LR3PhaseEquiv, LRPerPhase and LRSinglePhase groups each have a base text plus _HL,
        /// _HT and _LT versions, four keys per group. The base key and a suffixed key are separate
        /// texts: SR.LRPerPhase and SR.LRPerPhase_HL read "LRPerPhase" and "LRPerPhase_HL".
        /// </summary>
        public static string LR3PhaseEquiv {
            get {
                return Keys_SR.GetString(Keys_SR.LR3PhaseEquiv);
            }
        }

        public static string LR3PhaseEquiv_HL {
            get {
                return Keys_SR.GetString(Keys_SR.LR3PhaseEquiv_HL);
            }
        }

        public static string LR3PhaseEquiv_HT {
            get {
                return Keys_SR.GetString(Keys_SR.LR3PhaseEquiv_HT);
            }
        }

        public static string LR3PhaseEquiv_LT {
            get {
                return Keys_SR.GetString(Keys_SR.LR3PhaseEquiv_LT);
            }
        }

        public static string LRPerPhase {
            get {
                return Keys_SR.GetString(Keys_SR.LRPerPhase);
            }
        }

        public static string LRPerPhase_HL {
            get {
                return Keys_SR.GetString(Keys_SR.LRPerPhase_HL);
            }
        }

        public static string LRPerPhase_HT {
            get {
                return Keys_SR.GetString(Keys_SR.LRPerPhase_HT);
            }
        }

        public static string LRPerPhase_LT {
            get {
                return Keys_SR.GetString(Keys_SR.LRPerPhase_LT);
            }
        }

        public static string LRSinglePhase {
            get {
                return Keys_SR.GetString(Keys_SR.LRSinglePhase);
            }
        }

        public static string LRSinglePhase_HL {
            get {
                return Keys_SR.GetString(Keys_SR.LRSinglePhase_HL);
            }
        }

        public static string LRSinglePhase_HT {
            get {
                return Keys_SR.GetString(Keys_SR.LRSinglePhase_HT);
            }
        }

        public static string LRSinglePhase_LT {
            get {
                return Keys_SR.GetString(Keys_SR.LRSinglePhase_LT);
            }
        }

        /// <summary>
        /// Thirty-one LTL_ texts: the letters A to M, then C1 to C12 placed right after LTL_C, then
        /// S1 to S6. C1 to C12 are in text order, so C10, C11 and C12 come before C2.
        /// </summary>
        public static string LTL_A {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_A);
            }
        }

        public static string LTL_B {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_B);
            }
        }

        public static string LTL_C {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_C);
            }
        }

        public static string LTL_C1 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_C1);
            }
        }

        public static string LTL_C10 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_C10);
            }
        }

        public static string LTL_C11 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_C11);
            }
        }

        public static string LTL_C12 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_C12);
            }
        }

        public static string LTL_C2 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_C2);
            }
        }

        public static string LTL_C3 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_C3);
            }
        }

        public static string LTL_C4 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_C4);
            }
        }

        public static string LTL_C5 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_C5);
            }
        }

        public static string LTL_C6 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_C6);
            }
        }

        public static string LTL_C7 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_C7);
            }
        }

        public static string LTL_C8 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_C8);
            }
        }

        public static string LTL_C9 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_C9);
            }
        }

        public static string LTL_D {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_D);
            }
        }

        public static string LTL_E {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_E);
            }
        }

        public static string LTL_F {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_F);
            }
        }

        public static string LTL_G {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_G);
            }
        }

        public static string LTL_H {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_H);
            }
        }

        public static string LTL_I {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_I);
            }
        }

        public static string LTL_J {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_J);
            }
        }

        public static string LTL_K {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_K);
            }
        }

        public static string LTL_L {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_L);
            }
        }

        public static string LTL_M {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_M);
            }
        }

        public static string LTL_S1 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_S1);
            }
        }

        public static string LTL_S2 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_S2);
            }
        }

        public static string LTL_S3 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_S3);
            }
        }

        public static string LTL_S4 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_S4);
            }
        }

        public static string LTL_S5 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_S5);
            }
        }

        public static string LTL_S6 {
            get {
                return Keys_SR.GetString(Keys_SR.LTL_S6);
            }
        }

        /// <summary>
        /// LVTTR has a base text plus _HL, _HT and _LT versions, the same pattern as the LR groups
        /// above.
        /// </summary>
        public static string LVTTR {
            get {
                return Keys_SR.GetString(Keys_SR.LVTTR);
            }
        }

        public static string LVTTR_HL {
            get {
                return Keys_SR.GetString(Keys_SR.LVTTR_HL);
            }
        }

        public static string LVTTR_HT {
            get {
                return Keys_SR.GetString(Keys_SR.LVTTR_HT);
            }
        }

        public static string LVTTR_LT {
            get {
                return Keys_SR.GetString(Keys_SR.LVTTR_LT);
            }
        }

        /// <summary>
        /// MainTab_Apparatus is the only MainTab_ text in SR.
        /// </summary>
        public static string MainTab_Apparatus {
            get {
                return Keys_SR.GetString(Keys_SR.MainTab_Apparatus);
            }
        }

        /// <summary>
        /// ManualTurnsRatio also has a base text and three suffixed versions, four keys in all.
        /// </summary>
        public static string ManualTurnsRatio {
            get {
                return Keys_SR.GetString(Keys_SR.ManualTurnsRatio);
            }
        }

        public static string ManualTurnsRatio_HL {
            get {
                return Keys_SR.GetString(Keys_SR.ManualTurnsRatio_HL);
            }
        }

        public static string ManualTurnsRatio_HT {
            get {
                return Keys_SR.GetString(Keys_SR.ManualTurnsRatio_HT);
            }
        }

        public static string ManualTurnsRatio_LT {
            get {
                return Keys_SR.GetString(Keys_SR.ManualTurnsRatio_LT);
            }
        }

        public static string ManufactureYearSetTo {
            get {
                return Keys_SR.GetString(Keys_SR.ManufactureYearSetTo);
            }
        }

        /// <summary>
        /// The Merge_ texts each read their own key. Merge_Capacitance, Merge_PercentPF and
        /// Merge_CT_HasTaps are distinct from the AppCTTapAndRatio_ texts with like endings at the
        /// end of the class, so editing one never changes the other.
        /// </summary>
        public static string Merge_AnalyzingNameplateData {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_AnalyzingNameplateData);
            }
        }

        public static string Merge_BreakerLayout {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_BreakerLayout);
            }
        }

        public static string Merge_BushingNameplateValuesDontMatch {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_BushingNameplateValuesDontMatch);
            }
        }

        public static string Merge_Capacitance {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_Capacitance);
            }
        }

        public static string Merge_CapacitorNameplateValuesDontMatch {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_CapacitorNameplateValuesDontMatch);
            }
        }

        public static string Merge_Capacitors {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_Capacitors);
            }
        }

        public static string Merge_CapArrangement {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_CapArrangement);
            }
        }

        public static string Merge_CT_HasTaps {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_CT_HasTaps);
            }
        }

        public static string Merge_CustomTapDefinitionsDontMatch {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_CustomTapDefinitionsDontMatch);
            }
        }

        public static string Merge_DifferentApparatusTypesCannotBeMerged {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_DifferentApparatusTypesCannotBeMerged);
            }
        }

        public static string Merge_DifferentLeakageReactanceDefinitions {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_DifferentLeakageReactanceDefinitions);
            }
        }

        /// <summary>
        /// Read as a plain property with no argument array, unlike the methods after the last
        /// property; SR fills nothing into this text.
        /// </summary>
        public static string Merge_DifferentSetsOfxxx {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_DifferentSetsOfxxx);
            }
        }

        public static string Merge_DifferentTapChangerDefinitions {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_DifferentTapChangerDefinitions);
            }
        }

        public static string Merge_Impedance {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_Impedance);
            }
        }

        public static string Merge_InServiceReplaced {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_InServiceReplaced);
            }
        }

        public static string Merge_InsulationMaterial {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_InsulationMaterial);
            }
        }

        public static string Merge_InsulationType {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_InsulationType);
            }
        }

        public static string Merge_MaxLTCDefined {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_MaxLTCDefined);
            }
        }

        public static string Merge_NameplateValuesDontMatch {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_NameplateValuesDontMatch);
            }
        }

        public static string Merge_NoDETCSupport {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_NoDETCSupport);
            }
        }

        public static string Merge_NoLTCSupport {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_NoLTCSupport);
            }
        }

        public static string Merge_NumSecondaries {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_NumSecondaries);
            }
        }

        public static string Merge_OnlyOneLTC {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_OnlyOneLTC);
            }
        }

        public static string Merge_PercentPF {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_PercentPF);
            }
        }

        public static string Merge_PhaseConfiguration {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_PhaseConfiguration);
            }
        }

        public static string Merge_PhysicalLayout {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_PhysicalLayout);
            }
        }

        public static string Merge_SectionsGroupsUnits {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_SectionsGroupsUnits);
            }
        }

        public static string Merge_SurgeArresterNameplateValuesDontMatch {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_SurgeArresterNameplateValuesDontMatch);
            }
        }

        public static string Merge_TerminationID {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_TerminationID);
            }
        }

        public static string Merge_TerminationNameplateValuesDontMatch {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_TerminationNameplateValuesDontMatch);
            }
        }

        public static string Merge_TheseFilesCanBeMerged {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_TheseFilesCanBeMerged);
            }
        }

        public static string Merge_TwoBushingsWithSameDesignationValue {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_TwoBushingsWithSameDesignationValue);
            }
        }

        public static string Merge_TwoCapacitorsWithSameIDValue {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_TwoCapacitorsWithSameIDValue);
            }
        }

        public static string Merge_TwoSurgeArresterWithSameLocationValue {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_TwoSurgeArresterWithSameLocationValue);
            }
        }

        public static string Merge_TwoTerminationsWithSameIDValue {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_TwoTerminationsWithSameIDValue);
            }
        }

        public static string Merge_Type {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_Type);
            }
        }

        public static string Merge_UseOnlyCustomTapPositionsInTestsDontMatch {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_UseOnlyCustomTapPositionsInTestsDontMatch);
            }
        }

        public static string Merge_VA {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_VA);
            }
        }

        public static string Merge_WindingConflict {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_WindingConflict);
            }
        }

        public static string Merge_WindingDetailsDontMatch {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_WindingDetailsDontMatch);
            }
        }

        public static string Merge_WindingInsulationSystem {
            get {
                return Keys_SR.GetString(Keys_SR.Merge_WindingInsulationSystem);
            }
        }

        /// <summary>
        /// MissingFile is one of the file texts listed at BlankFile.
        /// </summary>
        public static string MissingFile {
            get {
                return Keys_SR.GetString(Keys_SR.MissingFile);
            }
        }

        /// <summary>
        /// Two MVA texts, MVA1SetTo and MVAMaximumSetTo, each with its own key.
        /// </summary>
        public static string MVA1SetTo {
            get {
                return Keys_SR.GetString(Keys_SR.MVA1SetTo);
            }
        }

        public static string MVAMaximumSetTo {
            get {
                return Keys_SR.GetString(Keys_SR.MVAMaximumSetTo);
            }
        }

        /// <summary>
        /// The Note_ texts are separate keys from Notes_Hdr, NotesDialog_Title, NotesSessionHeader,
        /// NPNotes and TestTab_Notes, even where their names look alike.
        /// </summary>
        public static string Note_Additional_Apparatus_Information {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Additional_Apparatus_Information);
            }
        }

        public static string Note_AutoTransformer {
            get {
                return Keys_SR.GetString(Keys_SR.Note_AutoTransformer);
            }
        }

        public static string Note_Calibration_Date {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Calibration_Date);
            }
        }

        public static string Note_Current {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Current);
            }
        }

        public static string Note_Delta_Winding_Open {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Delta_Winding_Open);
            }
        }

        public static string Note_Designation {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Designation);
            }
        }

        public static string Note_DETC_Notes {
            get {
                return Keys_SR.GetString(Keys_SR.Note_DETC_Notes);
            }
        }

        public static string Note_FileVersion {
            get {
                return Keys_SR.GetString(Keys_SR.Note_FileVersion);
            }
        }

        public static string Note_Grounded_Terminals {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Grounded_Terminals);
            }
        }

        public static string Note_Instrument_Model {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Instrument_Model);
            }
        }

        public static string Note_Legacy_Nameplate {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Legacy_Nameplate);
            }
        }

        public static string Note_LTC_Notes {
            get {
                return Keys_SR.GetString(Keys_SR.Note_LTC_Notes);
            }
        }

        public static string Note_Megger_Device_Information {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Megger_Device_Information);
            }
        }

        public static string Note_Notes_For_Test {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Notes_For_Test);
            }
        }

        public static string Note_Number {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Number);
            }
        }

        public static string Note_Object {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Object);
            }
        }

        public static string Note_Obsaro_CSV_Version {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Obsaro_CSV_Version);
            }
        }

        public static string Note_Operator_Notes {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Operator_Notes);
            }
        }

        public static string Note_Other_Windings {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Other_Windings);
            }
        }

        public static string Note_Peak_Voltage {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Peak_Voltage);
            }
        }

        public static string Note_Range {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Range);
            }
        }

        public static string Note_ReactanceHVLV2 {
            get {
                return Keys_SR.GetString(Keys_SR.Note_ReactanceHVLV2);
            }
        }

        public static string Note_ReactanceHVTert {
            get {
                return Keys_SR.GetString(Keys_SR.Note_ReactanceHVTert);
            }
        }

        public static string Note_ReactanceLV2 {
            get {
                return Keys_SR.GetString(Keys_SR.Note_ReactanceLV2);
            }
        }

        public static string Note_ReactanceLVTert {
            get {
                return Keys_SR.GetString(Keys_SR.Note_ReactanceLVTert);
            }
        }

        public static string Note_Reference_Terminal {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Reference_Terminal);
            }
        }

        public static string Note_Response_Terminal {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Response_Terminal);
            }
        }

        public static string Note_Shorted_Terminals {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Shorted_Terminals);
            }
        }

        public static string Note_Substation {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Substation);
            }
        }

        public static string Note_System_FPGA {
            get {
                return Keys_SR.GetString(Keys_SR.Note_System_FPGA);
            }
        }

        public static string Note_System_Hardware {
            get {
                return Keys_SR.GetString(Keys_SR.Note_System_Hardware);
            }
        }

        public static string Note_System_Software {
            get {
                return Keys_SR.GetString(Keys_SR.Note_System_Software);
            }
        }

        public static string Note_Test_EquipNotes {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Test_EquipNotes);
            }
        }

        public static string Note_Test_Organizaton_Notes {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Test_Organizaton_Notes);
            }
        }

        public static string Note_Test_Setup_Notes {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Test_Setup_Notes);
            }
        }

        public static string Note_Test_Template_Notes {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Test_Template_Notes);
            }
        }

        public static string Note_TestName {
            get {
                return Keys_SR.GetString(Keys_SR.Note_TestName);
            }
        }

        public static string Note_Transformer_ID {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Transformer_ID);
            }
        }

        public static string Note_Type {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Type);
            }
        }

        public static string Note_Vector {
            get {
                return Keys_SR.GetString(Keys_SR.Note_Vector);
            }
        }

        /// <summary>
        /// Notes_Hdr and NotesDialog_Title are plain properties; NotesSessionHeader, with no
        /// underscore, is a method that takes a value.
        /// </summary>
        public static string Notes_Hdr {
            get {
                return Keys_SR.GetString(Keys_SR.Notes_Hdr);
            }
        }

        public static string NotesDialog_Title {
            get {
                return Keys_SR.GetString(Keys_SR.NotesDialog_Title);
            }
        }

        /// <summary>
        /// The NP texts run from NPCompany to NPYear, each a plain property with its own key.
        /// NPCompany, NPCompanyID and NPCompanyName are three keys, not one text with parts added.
        /// </summary>
        public static string NPCompany {
            get {
                return Keys_SR.GetString(Keys_SR.NPCompany);
            }
        }

        public static string NPCompanyID {
            get {
                return Keys_SR.GetString(Keys_SR.NPCompanyID);
            }
        }

        public static string NPCompanyName {
            get {
                return Keys_SR.GetString(Keys_SR.NPCompanyName);
            }
        }

        public static string NPConfiguration {
            get {
                return Keys_SR.GetString(Keys_SR.NPConfiguration);
            }
        }

        public static string NPConfirmation {
            get {
                return Keys_SR.GetString(Keys_SR.NPConfirmation);
            }
        }

        public static string NPDivision {
            get {
                return Keys_SR.GetString(Keys_SR.NPDivision);
            }
        }

        public static string NPFile {
            get {
                return Keys_SR.GetString(Keys_SR.NPFile);
            }
        }

        public static string NPImpedance {
            get {
                return Keys_SR.GetString(Keys_SR.NPImpedance);
            }
        }

        public static string NPKVPrimary {
            get {
                return Keys_SR.GetString(Keys_SR.NPKVPrimary);
            }
        }

        public static string NPKVSecondary {
            get {
                return Keys_SR.GetString(Keys_SR.NPKVSecondary);
            }
        }

        public static string NPKVTertiary {
            get {
                return Keys_SR.GetString(Keys_SR.NPKVTertiary);
            }
        }

        public static string NPLocation {
            get {
                return Keys_SR.GetString(Keys_SR.NPLocation);
            }
        }

        public static string NPManufacturer {
            get {
                return Keys_SR.GetString(Keys_SR.NPManufacturer);
            }
        }

        public static string NPNotes {
            get {
                return Keys_SR.GetString(Keys_SR.NPNotes);
            }
        }

        public static string NPNumPhases {
            get {
                return Keys_SR.GetString(Keys_SR.NPNumPhases);
            }
        }

        public static string NPNumWindings {
            get {
                return Keys_SR.GetString(Keys_SR.NPNumWindings);
            }
        }

        public static string NPPowerPrimary {
            get {
                return Keys_SR.GetString(Keys_SR.NPPowerPrimary);
            }
        }

        public static string NPPowerSecondary {
            get {
                return Keys_SR.GetString(Keys_SR.NPPowerSecondary);
            }
        }

        public static string NPPowerTertiary {
            get {
                return Keys_SR.GetString(Keys_SR.NPPowerTertiary);
            }
        }

        public static string NPPowerUnits {
            get {
                return Keys_SR.GetString(Keys_SR.NPPowerUnits);
            }
        }

        public static string NPReason {
            get {
                return Keys_SR.GetString(Keys_SR.NPReason);
            }
        }

        public static string NPSerialNumber {
            get {
                return Keys_SR.GetString(Keys_SR.NPSerialNumber);
            }
        }

        public static string NPSpecialID {
            get {
                return Keys_SR.GetString(Keys_SR.NPSpecialID);
            }
        }

        public static string NPTestDate {
            get {
                return Keys_SR.GetString(Keys_SR.NPTestDate);
            }
        }

        public static string NPTestedBy {
            get {
                return Keys_SR.GetString(Keys_SR.NPTestedBy);
            }
        }

        public static string NPTests {
            get {
                return Keys_SR.GetString(Keys_SR.NPTests);
            }
        }

        public static string NPTestTime {
            get {
                return Keys_SR.GetString(Keys_SR.NPTestTime);
            }
        }

        public static string NPTransformer {
            get {
                return Keys_SR.GetString(Keys_SR.NPTransformer);
            }
        }

        public static string NPWindingConfig {
            get {
                return Keys_SR.GetString(Keys_SR.NPWindingConfig);
            }
        }

        public static string NPYear {
            get {
                return Keys_SR.GetString(Keys_SR.NPYear);
            }
        }

        /// <summary>
        /// NullFile is one of the file texts listed at BlankFile.
        /// </summary>
        public static string NullFile {
            get {
                return Keys_SR.GetString(Keys_SR.NullFile);
            }
        }

        /// <summary>
        /// ObsaroRatio has only the _HL, _HT and _LT versions here, with no base text;
        /// ETestNames_ObsaroRatio is a different key.
        /// </summary>
        public static string ObsaroRatio_HL {
            get {
                return Keys_SR.GetString(Keys_SR.ObsaroRatio_HL);
            }
        }

        public static string ObsaroRatio_HT {
            get {
                return Keys_SR.GetString(Keys_SR.ObsaroRatio_HT);
            }
        }

        public static string ObsaroRatio_LT {
            get {
                return Keys_SR.GetString(Keys_SR.ObsaroRatio_LT);
            }
        }

        /// <summary>
        /// A single OldModel_ text; its key is "OldModel_CantConvertDETCorLTC".
        /// </summary>
        public static string OldModel_CantConvertDETCorLTC {
            get {
                return Keys_SR.GetString(Keys_SR.OldModel_CantConvertDETCorLTC);
            }
        }

        /// <summary>
        /// The shortest key in the class, the single word "Overall", with no prefix.
        /// </summary>
        public static string Overall {
            get {
                return Keys_SR.GetString(Keys_SR.Overall);
            }
        }

        /// <summary>
        /// PhaseCountSetTo is one of the SetTo texts listed at HVSetTo.
        /// </summary>
        public static string PhaseCountSetTo {
            get {
                return Keys_SR.GetString(Keys_SR.PhaseCountSetTo);
            }
        }

        /// <summary>
        /// PrefsConfigError is a plain property; no value goes in with it.
        /// </summary>
        public static string PrefsConfigError {
            get {
                return Keys_SR.GetString(Keys_SR.PrefsConfigError);
            }
        }

        /// <summary>
        /// Two PT_NP_LVTTR_Label_ texts, HX and HY, each with its own key.
        /// </summary>
        public static string PT_NP_LVTTR_Label_HX {
            get {
                return Keys_SR.GetString(Keys_SR.PT_NP_LVTTR_Label_HX);
            }
        }

        public static string PT_NP_LVTTR_Label_HY {
            get {
                return Keys_SR.GetString(Keys_SR.PT_NP_LVTTR_Label_HY);
            }
        }

        /// <summary>
        /// RMHighPotential_Misc is the only RMHighPotential_ text in SR.
        /// </summary>
        public static string RMHighPotential_Misc {
            get {
                return Keys_SR.GetString(Keys_SR.RMHighPotential_Misc);
            }
        }

        /// <summary>
        /// RMNameplate_Cooling is here, while RMNameplate_ChangeConfiguration sits in the group at
        /// the end of the class.
        /// </summary>
        public static string RMNameplate_Cooling {
            get {
                return Keys_SR.GetString(Keys_SR.RMNameplate_Cooling);
            }
        }

        /// <summary>
        /// Five RMOverallTest_ texts: DuplicateVoltagesInGroup, GroupNumber, Shaft, Tipup and
        /// Winding.
        /// </summary>
        public static string RMOverallTest_DuplicateVoltagesInGroup {
            get {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_DuplicateVoltagesInGroup);
            }
        }

        public static string RMOverallTest_GroupNumber {
            get {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_GroupNumber);
            }
        }

        public static string RMOverallTest_Shaft {
            get {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_Shaft);
            }
        }

        public static string RMOverallTest_Tipup {
            get {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_Tipup);
            }
        }

        public static string RMOverallTest_Winding {
            get {
                return Keys_SR.GetString(Keys_SR.RMOverallTest_Winding);
            }
        }

        /// <summary>
        /// The RMVisualInspection_ texts each read their own key. BondCracks and
        /// BondCracksSlotEnds, Abrasion and Cracks_Abrasion are separate keys, so each text can be
        /// worded on its own.
        /// </summary>
        public static string RMVisualInspection_Abrasion {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_Abrasion);
            }
        }

        public static string RMVisualInspection_Bearings {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_Bearings);
            }
        }

        public static string RMVisualInspection_BondCracks {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_BondCracks);
            }
        }

        public static string RMVisualInspection_BondCracksSlotEnds {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_BondCracksSlotEnds);
            }
        }

        public static string RMVisualInspection_BushingLeaks {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_BushingLeaks);
            }
        }

        public static string RMVisualInspection_CarbonDust {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_CarbonDust);
            }
        }

        public static string RMVisualInspection_Contamination {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_Contamination);
            }
        }

        public static string RMVisualInspection_CoronaDamage {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_CoronaDamage);
            }
        }

        public static string RMVisualInspection_Cracks_Abrasion {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_Cracks_Abrasion);
            }
        }

        public static string RMVisualInspection_GirthCracking {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_GirthCracking);
            }
        }

        public static string RMVisualInspection_InsFromGnd {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_InsFromGnd);
            }
        }

        public static string RMVisualInspection_InsulationFaliure {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_InsulationFaliure);
            }
        }

        public static string RMVisualInspection_LooseBracing {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_LooseBracing);
            }
        }

        public static string RMVisualInspection_LooseCore {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_LooseCore);
            }
        }

        public static string RMVisualInspection_LooseDuct {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_LooseDuct);
            }
        }

        public static string RMVisualInspection_LooseEdges {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_LooseEdges);
            }
        }

        public static string RMVisualInspection_LooseRing {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_LooseRing);
            }
        }

        public static string RMVisualInspection_Overheating {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_Overheating);
            }
        }

        public static string RMVisualInspection_Puffiness {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_Puffiness);
            }
        }

        public static string RMVisualInspection_SoftInsulation {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_SoftInsulation);
            }
        }

        public static string RMVisualInspection_TapeSeparation {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_TapeSeparation);
            }
        }

        public static string RMVisualInspection_ThroughBolts {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_ThroughBolts);
            }
        }

        public static string RMVisualInspection_VentilationDucts {
            get {
                return Keys_SR.GetString(Keys_SR.RMVisualInspection_VentilationDucts);
            }
        }

        /// <summary>
        /// SessionNoteFormat is read as a plain property with no argument array, while
        /// NotesSessionHeader is a method that passes one value; the two are separate keys.
        /// </summary>
        public static string SessionNoteFormat {
            get {
                return Keys_SR.GetString(Keys_SR.SessionNoteFormat);
            }
        }

        /// <summary>
        /// Two TapChanger texts, HighestVoltage and LowestVoltage.
        /// </summary>
        public static string TapChangerHighestVoltage {
            get {
                return Keys_SR.GetString(Keys_SR.TapChangerHighestVoltage);
            }
        }

        public static string TapChangerLowestVoltage {
            get {
                return Keys_SR.GetString(Keys_SR.TapChangerLowestVoltage);
            }
        }

        /// <summary>
        /// TapChgPositionConverter_Session is the only member with that prefix in SR.
        /// </summary>
        public static string TapChgPositionConverter_Session {
            get {
                return Keys_SR.GetString(Keys_SR.TapChgPositionConverter_Session);
            }
        }

        /// <summary>
        /// TertiarySetTo is one of the SetTo texts listed at HVSetTo.
        /// </summary>
        public static string TertiarySetTo {
            get {
                return Keys_SR.GetString(Keys_SR.TertiarySetTo);
            }
        }

        /// <summary>
        /// Six TestAdmin_ texts: AirTemp, Humidity, M4K, Reason, Tester and Weather. TestAdmin_M4K
        /// and ETestSetType_M4000 at the end of the class are different keys.
        /// </summary>
        public static string TestAdmin_AirTemp {
            get {
                return Keys_SR.GetString(Keys_SR.TestAdmin_AirTemp);
            }
        }

        public static string TestAdmin_Humidity {
            get {
                return Keys_SR.GetString(Keys_SR.TestAdmin_Humidity);
            }
        }

        public static string TestAdmin_M4K {
            get {
                return Keys_SR.GetString(Keys_SR.TestAdmin_M4K);
            }
        }

        public static string TestAdmin_Reason {
            get {
                return Keys_SR.GetString(Keys_SR.TestAdmin_Reason);
            }
        }

        public static string TestAdmin_Tester {
            get {
                return Keys_SR.GetString(Keys_SR.TestAdmin_Tester);
            }
        }

        public static string TestAdmin_Weather {
            get {
                return Keys_SR.GetString(Keys_SR.TestAdmin_Weather);
            }
        }

        /// <summary>
        /// TestBHC_BH is the only TestBHC_ text in SR.
        /// </summary>
        public static string TestBHC_BH {
            get {
                return Keys_SR.GetString(Keys_SR.TestBHC_BH);
            }
        }

        /// <summary>
        /// TestDateSetToMin is one of the SetTo texts listed at HVSetTo.
        /// </summary>
        public static string TestDateSetToMin {
            get {
                return Keys_SR.GetString(Keys_SR.TestDateSetToMin);
            }
        }

        /// <summary>
        /// TestDGA_TopOilTemp and TestPlanInsFluid_ErrorTemp are separate keys with separate
        /// prefixes.
        /// </summary>
        public static string TestDGA_TopOilTemp {
            get {
                return Keys_SR.GetString(Keys_SR.TestDGA_TopOilTemp);
            }
        }

        public static string TestPlanInsFluid_ErrorTemp {
            get {
                return Keys_SR.GetString(Keys_SR.TestPlanInsFluid_ErrorTemp);
            }
        }

        /// <summary>
        /// TestPlanList_Names is the only TestPlanList_ text in SR.
        /// </summary>
        public static string TestPlanList_Names {
            get {
                return Keys_SR.GetString(Keys_SR.TestPlanList_Names);
            }
        }

        /// <summary>
        /// Five TestPlanLReact_ texts, one general InvalidParameter and four for current,
        /// inductance, voltage and watts.
        /// </summary>
        public static string TestPlanLReact_InvalidCurrentParameter {
            get {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_InvalidCurrentParameter);
            }
        }

        public static string TestPlanLReact_InvalidInductanceParameter {
            get {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_InvalidInductanceParameter);
            }
        }

        public static string TestPlanLReact_InvalidParameter {
            get {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_InvalidParameter);
            }
        }

        public static string TestPlanLReact_InvalidVoltageParameter {
            get {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_InvalidVoltageParameter);
            }
        }

        public static string TestPlanLReact_InvalidWattsParameter {
            get {
                return Keys_SR.GetString(Keys_SR.TestPlanLReact_InvalidWattsParameter);
            }
        }

        /// <summary>
        /// Seven TestPlanOverall_ texts. ThreePhaseFormat and TwoPhaseFormat are plain properties,
        /// so SR fills nothing into them.
        /// </summary>
        public static string TestPlanOverall_Amps {
            get {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Amps);
            }
        }

        public static string TestPlanOverall_Capacitance {
            get {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Capacitance);
            }
        }

        public static string TestPlanOverall_TestV {
            get {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_TestV);
            }
        }

        public static string TestPlanOverall_ThreePhaseFormat {
            get {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_ThreePhaseFormat);
            }
        }

        public static string TestPlanOverall_TwoPhaseFormat {
            get {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_TwoPhaseFormat);
            }
        }

        public static string TestPlanOverall_Unused {
            get {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Unused);
            }
        }

        public static string TestPlanOverall_Watts {
            get {
                return Keys_SR.GetString(Keys_SR.TestPlanOverall_Watts);
            }
        }

        public static string TestProgress_Impedance {
            get {
                return Keys_SR.GetString(Keys_SR.TestProgress_Impedance);
            }
        }

        /// <summary>
        /// TestReasonSetToDefault is one of the SetTo texts listed at HVSetTo.
        /// </summary>
        public static string TestReasonSetToDefault {
            get {
                return Keys_SR.GetString(Keys_SR.TestReasonSetToDefault);
            }
        }

        /// <summary>
        /// Seven TestTab_ texts, from DielectricAbs to Winding, each read by its own key.
        /// </summary>
        public static string TestTab_DielectricAbs {
            get {
                return Keys_SR.GetString(Keys_SR.TestTab_DielectricAbs);
            }
        }

        public static string TestTab_HighPotential {
            get {
                return Keys_SR.GetString(Keys_SR.TestTab_HighPotential);
            }
        }

        public static string TestTab_HotCollar {
            get {
                return Keys_SR.GetString(Keys_SR.TestTab_HotCollar);
            }
        }

        public static string TestTab_InsulationRes {
            get {
                return Keys_SR.GetString(Keys_SR.TestTab_InsulationRes);
            }
        }

        public static string TestTab_Notes {
            get {
                return Keys_SR.GetString(Keys_SR.TestTab_Notes);
            }
        }

        public static string TestTab_OutageConditions {
            get {
                return Keys_SR.GetString(Keys_SR.TestTab_OutageConditions);
            }
        }

        public static string TestTab_Winding {
            get {
                return Keys_SR.GetString(Keys_SR.TestTab_Winding);
            }
        }

        /// <summary>
        /// UnableToConvert is one of the conversion texts listed at ConversionError.
        /// </summary>
        public static string UnableToConvert {
            get {
                return Keys_SR.GetString(Keys_SR.UnableToConvert);
            }
        }

        /// <summary>
        /// UnsupFile is one of the file texts listed at BlankFile.
        /// </summary>
        public static string UnsupFile {
            get {
                return Keys_SR.GetString(Keys_SR.UnsupFile);
            }
        }

        /// <summary>
        /// WindingCountSetTo is the last plain property before the methods that take a value.
        /// </summary>
        public static string WindingCountSetTo {
            get {
                return Keys_SR.GetString(Keys_SR.WindingCountSetTo);
            }
        }

        /// <summary>
        /// The seven methods from here on pass their one value as the single element of a new
        /// object array, together with the key. The array always has length one, even when the
        /// value is null. Example: AppBushing_HotCollarDefaultDesignator(2) calls
        /// GetString("AppBushing_HotCollarDefaultDesignator", new object[] { 2 }), with 2 boxed as
        /// an object.
        /// </summary>
        public static string AppBushing_HotCollarDefaultDesignator(object n) {
            return Keys_SR.GetString(Keys_SR.AppBushing_HotCollarDefaultDesignator, new object[] { n });
        }

        /// <summary>
        /// Takes object like the method above, so a number or any other type can be passed without
        /// converting it first; it reads a different key from the designator text.
        /// </summary>
        public static string AppBushing_HotCollarSerialNumberCreator(object n) {
            return Keys_SR.GetString(Keys_SR.AppBushing_HotCollarSerialNumberCreator, new object[] { n });
        }

        /// <summary>
        /// The three CapBankOverall methods and Unground take a string rather than an object; the
        /// string goes into the array as it is, and a null s gives new object[] { null }.
        /// </summary>
        public static string CapBankOverall_Phase(string s) {
            return Keys_SR.GetString(Keys_SR.CapBankOverall_Phase, new object[] { s });
        }

        /// <summary>
        /// Same shape as CapBankOverall_Phase but reads the key "CapBankOverallGroup_Phase".
        /// </summary>
        public static string CapBankOverallGroup_Phase(string s) {
            return Keys_SR.GetString(Keys_SR.CapBankOverallGroup_Phase, new object[] { s });
        }

        /// <summary>
        /// Same shape again, reading the key "CapBankOverallNeutral_Phase".
        /// </summary>
        public static string CapBankOverallNeutral_Phase(string s) {
            return Keys_SR.GetString(Keys_SR.CapBankOverallNeutral_Phase, new object[] { s });
        }

        /// <summary>
        /// One of the three methods that take object; like the two AppBushing_ methods it passes n
        /// as the single array element.
        /// </summary>
        public static string NotesSessionHeader(object n) {
            return Keys_SR.GetString(Keys_SR.NotesSessionHeader, new object[] { n });
        }

        /// <summary>
        /// The last method of the seven; it takes a string and reads the key "Unground".
        /// </summary>
        public static string Unground(string s) {
            return Keys_SR.GetString(Keys_SR.Unground, new object[] { s });
        }

        // Strings 011 reads from this table.
        public static string AppCTTapAndRatio_Capacitance {
            // This group's keys are also kept together at the end of Keys_SR, in the same order as
            // the properties here.
            get {
                return Keys_SR.GetString(Keys_SR.AppCTTapAndRatio_Capacitance);
            }
        }

        public static string AppCTTapAndRatio_HasTaps {
            get {
                return Keys_SR.GetString(Keys_SR.AppCTTapAndRatio_HasTaps);
            }
        }

        public static string AppCTTapAndRatio_PercentPF {
            get {
                return Keys_SR.GetString(Keys_SR.AppCTTapAndRatio_PercentPF);
            }
        }

        public static string AppCTTapAndRatio_Tap {
            get {
                return Keys_SR.GetString(Keys_SR.AppCTTapAndRatio_Tap);
            }
        }

        public static string AppCTTapAndRatio_TapValuesHeader {
            get {
                return Keys_SR.GetString(Keys_SR.AppCTTapAndRatio_TapValuesHeader);
            }
        }

        /// <summary>
        /// Five EFluidLocations_ texts: Conservator, LTC1, LTC2, MainTank and Miscellaneous.
        /// </summary>
        public static string EFluidLocations_Conservator {
            get {
                return Keys_SR.GetString(Keys_SR.EFluidLocations_Conservator);
            }
        }

        public static string EFluidLocations_LTC1 {
            get {
                return Keys_SR.GetString(Keys_SR.EFluidLocations_LTC1);
            }
        }

        public static string EFluidLocations_LTC2 {
            get {
                return Keys_SR.GetString(Keys_SR.EFluidLocations_LTC2);
            }
        }

        public static string EFluidLocations_MainTank {
            get {
                return Keys_SR.GetString(Keys_SR.EFluidLocations_MainTank);
            }
        }

        public static string EFluidLocations_Miscellaneous {
            get {
                return Keys_SR.GetString(Keys_SR.EFluidLocations_Miscellaneous);
            }
        }

        /// <summary>
        /// The second RMNameplate_ text; RMNameplate_Cooling is in the main list above.
        /// </summary>
        public static string RMNameplate_ChangeConfiguration {
            get {
                return Keys_SR.GetString(Keys_SR.RMNameplate_ChangeConfiguration);
            }
        }

        /// <summary>
        /// Two HVCables_ texts, DualHV and SingleHV.
        /// </summary>
        public static string HVCables_DualHV {
            get {
                return Keys_SR.GetString(Keys_SR.HVCables_DualHV);
            }
        }

        public static string HVCables_SingleHV {
            get {
                return Keys_SR.GetString(Keys_SR.HVCables_SingleHV);
            }
        }

        /// <summary>
        /// ETestSetType_M4000 is the only ETestSetType_ text in SR.
        /// </summary>
        public static string ETestSetType_M4000 {
            get {
                return Keys_SR.GetString(Keys_SR.ETestSetType_M4000);
            }
        }

        /// <summary>
        /// The last accessor in SR; its key constant is also the last in Keys_SR.
        /// </summary>
        public static string ExtRef_4DigitsPicoF {
            get {
                return Keys_SR.GetString(Keys_SR.ExtRef_4DigitsPicoF);
            }
        }

        internal partial class Keys_SR {
            
            /// <summary>
            /// Keys_SR is internal, so only this assembly can name these constants, and other code
            /// reaches the texts only through SR. Each constant's value is the same text as its
            /// name, and being const it is fixed into every use when the code is built.
            /// </summary>
            public const string App_Nameplate_Amps = "App_Nameplate_Amps";
            
            public const string App_Nameplate_Class = "App_Nameplate_Class";
            
            public const string App_Nameplate_Configuration = "App_Nameplate_Configuration";
            
            public const string App_Nameplate_Coolant = "App_Nameplate_Coolant";
            
            public const string App_Nameplate_kV = "App_Nameplate_kV";
            
            public const string App_Nameplate_Location = "App_Nameplate_Location";
            
            public const string App_Nameplate_MVA_KVA = "App_Nameplate_MVA_KVA";
            
            public const string App_Nameplate_NumPhases = "App_Nameplate_NumPhases";
            
            public const string App_Nameplate_Rated_kV = "App_Nameplate_Rated_kV";
            
            public const string App_Nameplate_SerialNumber = "App_Nameplate_SerialNumber";
            
            public const string App_Nameplate_SpecialID = "App_Nameplate_SpecialID";
            
            public const string App_Nameplate_TankType = "App_Nameplate_TankType";
            
            public const string App_Nameplate_YearofMfr = "App_Nameplate_YearofMfr";
            
            /// <summary>
            /// The keys for the methods that take a value sit in this same list beside the property
            /// keys, though their SR methods come after all the plain properties.
            /// </summary>
            public const string AppBushing_HotCollarDefaultDesignator = "AppBushing_HotCollarDefaultDesignator";
            
            public const string AppBushing_HotCollarSerialNumberCreator = "AppBushing_HotCollarSerialNumberCreator";
            
            public const string AppBushing_StatusReplace = "AppBushing_StatusReplace";
            
            public const string AppCTTapAndRatio_DefaultTap1Name = "AppCTTapAndRatio_DefaultTap1Name";
            
            public const string AppCTTapAndRatio_DefaultTap2Name = "AppCTTapAndRatio_DefaultTap2Name";
            
            public const string AppTaps_DETCName = "AppTaps_DETCName";
            
            public const string AppTaps_DETCPositions = "AppTaps_DETCPositions";
            
            public const string AppTaps_OLTCName = "AppTaps_OLTCName";
            
            public const string AppTaps_OLTCPositions = "AppTaps_OLTCPositions";
            
            public const string BlankFile = "BlankFile";
            
            public const string Breaker_Overall_Closed = "Breaker_Overall_Closed";
            
            public const string Breaker_Overall_nOrn = "Breaker_Overall_nOrn";
            
            public const string Breaker_Overall_Open = "Breaker_Overall_Open";
            
            public const string Breaker_Overall_Unused = "Breaker_Overall_Unused";
            
            public const string BtnImportAll = "BtnImportAll";
            
            public const string BtnImportThis = "BtnImportThis";
            
            public const string BtnSkip = "BtnSkip";
            
            public const string BtnSkipAll = "BtnSkipAll";
            
            public const string CapBank_BalancingCurrents = "CapBank_BalancingCurrents";
            
            /// <summary>
            /// The three CapBankOverall keys for the string-taking methods, listed here beside
            /// CapBank_BalancingCurrents.
            /// </summary>
            public const string CapBankOverall_Phase = "CapBankOverall_Phase";
            
            public const string CapBankOverallGroup_Phase = "CapBankOverallGroup_Phase";
            
            public const string CapBankOverallNeutral_Phase = "CapBankOverallNeutral_Phase";
            
            public const string CCOverall_B1 = "CCOverall_B1";
            
            public const string CCOverall_B2 = "CCOverall_B2";
            
            public const string CCOverall_B3 = "CCOverall_B3";
            
            public const string CCOverall_B4 = "CCOverall_B4";
            
            public const string CCOverall_B5 = "CCOverall_B5";
            
            public const string CCOverall_Bottom = "CCOverall_Bottom";
            
            public const string CCOverall_Car = "CCOverall_Car";
            
            public const string CCOverall_Fifth = "CCOverall_Fifth";
            
            public const string CCOverall_Fourth = "CCOverall_Fourth";
            
            public const string CCOverall_None = "CCOverall_None";
            
            public const string CCOverall_Pot = "CCOverall_Pot";
            
            public const string CCOverall_Second = "CCOverall_Second";
            
            public const string CCOverall_Sixth = "CCOverall_Sixth";
            
            public const string CCOverall_Third = "CCOverall_Third";
            
            public const string CCOverall_Top = "CCOverall_Top";
            
            public const string CCOverall_Unused = "CCOverall_Unused";
            
            public const string Common_HVWindingLabel = "Common_HVWindingLabel";
            
            public const string Common_LVWindingLabel = "Common_LVWindingLabel";
            
            public const string Common_NA = "Common_NA";
            
            public const string Common_SVWindingLabel = "Common_SVWindingLabel";
            
            public const string Common_TapPositionNA = "Common_TapPositionNA";
            
            public const string Common_TVWindingLabel = "Common_TVWindingLabel";
            
            public const string ConfigurableHVPowerFactor = "ConfigurableHVPowerFactor";
            
            public const string Connection_Blue = "Connection_Blue";
            
            public const string Connection_GND = "Connection_GND";
            
            public const string Connection_HV = "Connection_HV";
            
            public const string Connection_HV1 = "Connection_HV1";
            
            public const string Connection_HV2 = "Connection_HV2";
            
            public const string Connection_LV1 = "Connection_LV1";
            
            public const string Connection_LVN = "Connection_LVN";
            
            public const string Connection_M1 = "Connection_M1";
            
            public const string Connection_M2 = "Connection_M2";
            
            public const string Connection_M3 = "Connection_M3";
            
            public const string Connection_Red = "Connection_Red";
            
            public const string ConversionError = "ConversionError";
            
            public const string DryTypeOverall_2K = "DryTypeOverall_2K";
            
            public const string DryTypeOverall_TipUp = "DryTypeOverall_TipUp";
            
            public const string DTAV5_Conversion_TapChngrLog_ChangedDETC = "DTAV5_Conversion_TapChngrLog_ChangedDETC";
            
            public const string DTAV5_Conversion_TapChngrLog_ChangedOLTC = "DTAV5_Conversion_TapChngrLog_ChangedOLTC";
            
            public const string DTAV5_Conversion_TapChngrLog_Header = "DTAV5_Conversion_TapChngrLog_Header";
            
            public const string DTAV5_Conversion_TapChngrLog_LRNameplate = "DTAV5_Conversion_TapChngrLog_LRNameplate";
            
            public const string DTAV5_Conversion_TapChngrLog_TestType = "DTAV5_Conversion_TapChngrLog_TestType";
            
            public const string DTAv5WindingResistanceMsg_DC_CurrentRange = "DTAv5WindingResistanceMsg_DC_CurrentRange";
            
            public const string DTAv5WindingResistanceMsg_Line1 = "DTAv5WindingResistanceMsg_Line1";
            
            public const string DTAv5WindingResistanceMsg_Line2 = "DTAv5WindingResistanceMsg_Line2";
            
            public const string DTAv5WindingResistanceMsg_Resistance_mohms = "DTAv5WindingResistanceMsg_Resistance_mohms";
            
            public const string DTAv5WindingResistanceMsg_TestSetID = "DTAv5WindingResistanceMsg_TestSetID";
            
            public const string ECoolants_Oil = "ECoolants_Oil";
            
            public const string ECoreType_Shell = "ECoreType_Shell";
            
            public const string EInsulationType_Fluid = "EInsulationType_Fluid";
            
            public const string EOhmUnits_GigaOhms_SYM = "EOhmUnits_GigaOhms_SYM";
            
            public const string EOhmUnits_KiloOhms_SYM = "EOhmUnits_KiloOhms_SYM";
            
            public const string EOhmUnits_MegOhms_SYM = "EOhmUnits_MegOhms_SYM";
            
            public const string EOhmUnits_MicroOhms_SYM = "EOhmUnits_MicroOhms_SYM";
            
            public const string EOhmUnits_MilliOhms_SYM = "EOhmUnits_MilliOhms_SYM";
            
            public const string EOhmUnits_NanoOhms_SYM = "EOhmUnits_NanoOhms_SYM";
            
            public const string EOhmUnits_Ohms_SYM = "EOhmUnits_Ohms_SYM";
            
            public const string EOhmUnits_PicoOhms_SYM = "EOhmUnits_PicoOhms_SYM";
            
            public const string ErrorNullEmptyFilename = "ErrorNullEmptyFilename";
            
            public const string ETapChangerType_DETC = "ETapChangerType_DETC";
            
            public const string ETapChangerType_LTC = "ETapChangerType_LTC";
            
            public const string ETapDescription_DETC = "ETapDescription_DETC";
            
            public const string ETapDescription_NL = "ETapDescription_NL";
            
            public const string ETapDescription_OnLine = "ETapDescription_OnLine";
            
            public const string ETapDescription_OnLoad = "ETapDescription_OnLoad";
            
            public const string ETapNamingPreference_DETCAlpha = "ETapNamingPreference_DETCAlpha";
            
            public const string ETapNamingPreference_DETCCustom = "ETapNamingPreference_DETCCustom";
            
            public const string ETapNamingPreference_DETCNumeric = "ETapNamingPreference_DETCNumeric";
            
            public const string ETapNamingPreference_LTC16Alpha = "ETapNamingPreference_LTC16Alpha";
            
            public const string ETapNamingPreference_LTC16Numeric = "ETapNamingPreference_LTC16Numeric";
            
            public const string ETapNamingPreference_LTCNumeric = "ETapNamingPreference_LTCNumeric";
            
            public const string ETapNamingPreference_LTCNumeric_Pos_1_Is_LowestVoltage = "ETapNamingPreference_LTCNumeric_Pos_1_Is_LowestVoltage";
            
            public const string ETestNames_BreakerOverall = "ETestNames_BreakerOverall";
            
            public const string ETestNames_BreakerOverallNoArcChutes = "ETestNames_BreakerOverallNoArcChutes";
            
            public const string ETestNames_CablesAndTerminationsOverall = "ETestNames_CablesAndTerminationsOverall";
            
            public const string ETestNames_Capacitors = "ETestNames_Capacitors";
            
            public const string ETestNames_CouplingCapacitorOverall = "ETestNames_CouplingCapacitorOverall";
            
            public const string ETestNames_CurrentTransformer = "ETestNames_CurrentTransformer";
            
            public const string ETestNames_ExcitingCurrent = "ETestNames_ExcitingCurrent";
            
            public const string ETestNames_InsulationFluid = "ETestNames_InsulationFluid";
            
            public const string ETestNames_M7Bushings = "ETestNames_M7Bushings";
            
            public const string ETestNames_MiscellaneousOverall = "ETestNames_MiscellaneousOverall";
            
            public const string ETestNames_ObsaroRatio = "ETestNames_ObsaroRatio";
            
            public const string ETestNames_RMOverall = "ETestNames_RMOverall";
            
            public const string ETestNames_SpareBushingOverall = "ETestNames_SpareBushingOverall";
            
            public const string ETestNames_SurgeArrester = "ETestNames_SurgeArrester";
            
            public const string ETestNames_WindingResistence = "ETestNames_WindingResistence";
            
            public const string ETestRatings_Unrated = "ETestRatings_Unrated";
            
            public const string EWindingSubTypeAbbreviation_Delta_InaccessibleInternallyGrounded = "EWindingSubTypeAbbreviation_Delta_InaccessibleInternallyGrounded";
            
            public const string ExtRef_2DigitsHenry = "ExtRef_2DigitsHenry";
            
            public const string ExtRef_2DigitsPicoF = "ExtRef_2DigitsPicoF";
            
            public const string ExtRef_4DigitsMicroF = "ExtRef_4DigitsMicroF";
            
            public const string ExtRef_5DigitsMegaHenry = "ExtRef_5DigitsMegaHenry";
            
            public const string FileBrowser_TestDate = "FileBrowser_TestDate";
            
            public const string HVSetTo = "HVSetTo";
            
            public const string ImpedHV_LV1SetToMin = "ImpedHV_LV1SetToMin";
            
            public const string InvalidFile = "InvalidFile";
            
            public const string Kb_CannotRunExpertSystem = "Kb_CannotRunExpertSystem";
            
            public const string Kb_JavaDiagnosticConsole = "Kb_JavaDiagnosticConsole";
            
            public const string Kb_JavaPathInvalid = "Kb_JavaPathInvalid";
            
            public const string Kb_KbProducedNoOutput = "Kb_KbProducedNoOutput";
            
            public const string LimitsFiles_NONE_NotOnNameplate = "LimitsFiles_NONE_NotOnNameplate";
            
            public const string LimitsFiles_OTHER_NotInList = "LimitsFiles_OTHER_NotInList";
            
            public const string LR3PhaseEquiv = "LR3PhaseEquiv";
            
            public const string LR3PhaseEquiv_HL = "LR3PhaseEquiv_HL";
            
            public const string LR3PhaseEquiv_HT = "LR3PhaseEquiv_HT";
            
            public const string LR3PhaseEquiv_LT = "LR3PhaseEquiv_LT";
            
            public const string LRPerPhase = "LRPerPhase";
            
            public const string LRPerPhase_HL = "LRPerPhase_HL";
            
            public const string LRPerPhase_HT = "LRPerPhase_HT";
            
            public const string LRPerPhase_LT = "LRPerPhase_LT";
            
            public const string LRSinglePhase = "LRSinglePhase";
            
            public const string LRSinglePhase_HL = "LRSinglePhase_HL";
            
            public const string LRSinglePhase_HT = "LRSinglePhase_HT";
            
            public const string LRSinglePhase_LT = "LRSinglePhase_LT";
            
            public const string LTL_A = "LTL_A";
            
            public const string LTL_B = "LTL_B";
            
            public const string LTL_C = "LTL_C";
            
            /// <summary>
            /// LTL_C1 to LTL_C12 are in text order here as well, so C10, C11 and C12 come before
            /// C2.
            /// </summary>
            public const string LTL_C1 = "LTL_C1";
            
            public const string LTL_C10 = "LTL_C10";
            
            public const string LTL_C11 = "LTL_C11";
            
            public const string LTL_C12 = "LTL_C12";
            
            public const string LTL_C2 = "LTL_C2";
            
            public const string LTL_C3 = "LTL_C3";
            
            public const string LTL_C4 = "LTL_C4";
            
            public const string LTL_C5 = "LTL_C5";
            
            public const string LTL_C6 = "LTL_C6";
            
            public const string LTL_C7 = "LTL_C7";
            
            public const string LTL_C8 = "LTL_C8";
            
            public const string LTL_C9 = "LTL_C9";
            
            public const string LTL_D = "LTL_D";
            
            public const string LTL_E = "LTL_E";
            
            public const string LTL_F = "LTL_F";
            
            public const string LTL_G = "LTL_G";
            
            public const string LTL_H = "LTL_H";
            
            public const string LTL_I = "LTL_I";
            
            public const string LTL_J = "LTL_J";
            
            public const string LTL_K = "LTL_K";
            
            public const string LTL_L = "LTL_L";
            
            public const string LTL_M = "LTL_M";
            
            public const string LTL_S1 = "LTL_S1";
            
            public const string LTL_S2 = "LTL_S2";
            
            public const string LTL_S3 = "LTL_S3";
            
            public const string LTL_S4 = "LTL_S4";
            
            public const string LTL_S5 = "LTL_S5";
            
            public const string LTL_S6 = "LTL_S6";
            
            public const string LVTTR = "LVTTR";
            
            public const string LVTTR_HL = "LVTTR_HL";
            
            public const string LVTTR_HT = "LVTTR_HT";
            
            public const string LVTTR_LT = "LVTTR_LT";
            
            public const string MainTab_Apparatus = "MainTab_Apparatus";
            
            public const string ManualTurnsRatio = "ManualTurnsRatio";
            
            public const string ManualTurnsRatio_HL = "ManualTurnsRatio_HL";
            
            public const string ManualTurnsRatio_HT = "ManualTurnsRatio_HT";
            
            public const string ManualTurnsRatio_LT = "ManualTurnsRatio_LT";
            
            public const string ManufactureYearSetTo = "ManufactureYearSetTo";
            
            public const string Merge_AnalyzingNameplateData = "Merge_AnalyzingNameplateData";
            
            public const string Merge_BreakerLayout = "Merge_BreakerLayout";
            
            public const string Merge_BushingNameplateValuesDontMatch = "Merge_BushingNameplateValuesDontMatch";
            
            public const string Merge_Capacitance = "Merge_Capacitance";
            
            public const string Merge_CapacitorNameplateValuesDontMatch = "Merge_CapacitorNameplateValuesDontMatch";
            
            public const string Merge_Capacitors = "Merge_Capacitors";
            
            public const string Merge_CapArrangement = "Merge_CapArrangement";
            
            public const string Merge_CT_HasTaps = "Merge_CT_HasTaps";
            
            public const string Merge_CustomTapDefinitionsDontMatch = "Merge_CustomTapDefinitionsDontMatch";
            
            public const string Merge_DifferentApparatusTypesCannotBeMerged = "Merge_DifferentApparatusTypesCannotBeMerged";
            
            public const string Merge_DifferentLeakageReactanceDefinitions = "Merge_DifferentLeakageReactanceDefinitions";
            
            public const string Merge_DifferentSetsOfxxx = "Merge_DifferentSetsOfxxx";
            
            public const string Merge_DifferentTapChangerDefinitions = "Merge_DifferentTapChangerDefinitions";
            
            public const string Merge_Impedance = "Merge_Impedance";
            
            public const string Merge_InServiceReplaced = "Merge_InServiceReplaced";
            
            public const string Merge_InsulationMaterial = "Merge_InsulationMaterial";
            
            public const string Merge_InsulationType = "Merge_InsulationType";
            
            public const string Merge_MaxLTCDefined = "Merge_MaxLTCDefined";
            
            public const string Merge_NameplateValuesDontMatch = "Merge_NameplateValuesDontMatch";
            
            public const string Merge_NoDETCSupport = "Merge_NoDETCSupport";
            
            public const string Merge_NoLTCSupport = "Merge_NoLTCSupport";
            
            public const string Merge_NumSecondaries = "Merge_NumSecondaries";
            
            public const string Merge_OnlyOneLTC = "Merge_OnlyOneLTC";
            
            public const string Merge_PercentPF = "Merge_PercentPF";
            
            public const string Merge_PhaseConfiguration = "Merge_PhaseConfiguration";
            
            public const string Merge_PhysicalLayout = "Merge_PhysicalLayout";
            
            public const string Merge_SectionsGroupsUnits = "Merge_SectionsGroupsUnits";
            
            public const string Merge_SurgeArresterNameplateValuesDontMatch = "Merge_SurgeArresterNameplateValuesDontMatch";
            
            public const string Merge_TerminationID = "Merge_TerminationID";
            
            public const string Merge_TerminationNameplateValuesDontMatch = "Merge_TerminationNameplateValuesDontMatch";
            
            public const string Merge_TheseFilesCanBeMerged = "Merge_TheseFilesCanBeMerged";
            
            public const string Merge_TwoBushingsWithSameDesignationValue = "Merge_TwoBushingsWithSameDesignationValue";
            
            public const string Merge_TwoCapacitorsWithSameIDValue = "Merge_TwoCapacitorsWithSameIDValue";
            
            public const string Merge_TwoSurgeArresterWithSameLocationValue = "Merge_TwoSurgeArresterWithSameLocationValue";
            
            public const string Merge_TwoTerminationsWithSameIDValue = "Merge_TwoTerminationsWithSameIDValue";
            
            public const string Merge_Type = "Merge_Type";
            
            public const string Merge_UseOnlyCustomTapPositionsInTestsDontMatch = "Merge_UseOnlyCustomTapPositionsInTestsDontMatch";
            
            public const string Merge_VA = "Merge_VA";
            
            public const string Merge_WindingConflict = "Merge_WindingConflict";
            
            public const string Merge_WindingDetailsDontMatch = "Merge_WindingDetailsDontMatch";
            
            public const string Merge_WindingInsulationSystem = "Merge_WindingInsulationSystem";
            
            public const string MissingFile = "MissingFile";
            
            public const string MVA1SetTo = "MVA1SetTo";
            
            public const string MVAMaximumSetTo = "MVAMaximumSetTo";
            
            public const string Note_Additional_Apparatus_Information = "Note_Additional_Apparatus_Information";
            
            public const string Note_AutoTransformer = "Note_AutoTransformer";
            
            public const string Note_Calibration_Date = "Note_Calibration_Date";
            
            public const string Note_Current = "Note_Current";
            
            public const string Note_Delta_Winding_Open = "Note_Delta_Winding_Open";
            
            public const string Note_Designation = "Note_Designation";
            
            public const string Note_DETC_Notes = "Note_DETC_Notes";
            
            public const string Note_FileVersion = "Note_FileVersion";
            
            public const string Note_Grounded_Terminals = "Note_Grounded_Terminals";
            
            public const string Note_Instrument_Model = "Note_Instrument_Model";
            
            public const string Note_Legacy_Nameplate = "Note_Legacy_Nameplate";
            
            public const string Note_LTC_Notes = "Note_LTC_Notes";
            
            public const string Note_Megger_Device_Information = "Note_Megger_Device_Information";
            
            public const string Note_Notes_For_Test = "Note_Notes_For_Test";
            
            public const string Note_Number = "Note_Number";
            
            public const string Note_Object = "Note_Object";
            
            public const string Note_Obsaro_CSV_Version = "Note_Obsaro_CSV_Version";
            
            public const string Note_Operator_Notes = "Note_Operator_Notes";
            
            public const string Note_Other_Windings = "Note_Other_Windings";
            
            public const string Note_Peak_Voltage = "Note_Peak_Voltage";
            
            public const string Note_Range = "Note_Range";
            
            public const string Note_ReactanceHVLV2 = "Note_ReactanceHVLV2";
            
            public const string Note_ReactanceHVTert = "Note_ReactanceHVTert";
            
            public const string Note_ReactanceLV2 = "Note_ReactanceLV2";
            
            public const string Note_ReactanceLVTert = "Note_ReactanceLVTert";
            
            public const string Note_Reference_Terminal = "Note_Reference_Terminal";
            
            public const string Note_Response_Terminal = "Note_Response_Terminal";
            
            public const string Note_Shorted_Terminals = "Note_Shorted_Terminals";
            
            public const string Note_Substation = "Note_Substation";
            
            public const string Note_System_FPGA = "Note_System_FPGA";
            
            public const string Note_System_Hardware = "Note_System_Hardware";
            
            public const string Note_System_Software = "Note_System_Software";
            
            public const string Note_Test_EquipNotes = "Note_Test_EquipNotes";
            
            public const string Note_Test_Organizaton_Notes = "Note_Test_Organizaton_Notes";
            
            public const string Note_Test_Setup_Notes = "Note_Test_Setup_Notes";
            
            public const string Note_Test_Template_Notes = "Note_Test_Template_Notes";
            
            public const string Note_TestName = "Note_TestName";
            
            public const string Note_Transformer_ID = "Note_Transformer_ID";
            
            public const string Note_Type = "Note_Type";
            
            public const string Note_Vector = "Note_Vector";
            
            public const string Notes_Hdr = "Notes_Hdr";
            
            public const string NotesDialog_Title = "NotesDialog_Title";
            
            /// <summary>
            /// The key for the NotesSessionHeader method, listed beside the Notes_ property keys.
            /// </summary>
            public const string NotesSessionHeader = "NotesSessionHeader";
            
            public const string NPCompany = "NPCompany";
            
            public const string NPCompanyID = "NPCompanyID";
            
            public const string NPCompanyName = "NPCompanyName";
            
            public const string NPConfiguration = "NPConfiguration";
            
            public const string NPConfirmation = "NPConfirmation";
            
            public const string NPDivision = "NPDivision";
            
            public const string NPFile = "NPFile";
            
            public const string NPImpedance = "NPImpedance";
            
            public const string NPKVPrimary = "NPKVPrimary";
            
            public const string NPKVSecondary = "NPKVSecondary";
            
            public const string NPKVTertiary = "NPKVTertiary";
            
            public const string NPLocation = "NPLocation";
            
            public const string NPManufacturer = "NPManufacturer";
            
            public const string NPNotes = "NPNotes";
            
            public const string NPNumPhases = "NPNumPhases";
            
            public const string NPNumWindings = "NPNumWindings";
            
            public const string NPPowerPrimary = "NPPowerPrimary";
            
            public const string NPPowerSecondary = "NPPowerSecondary";
            
            public const string NPPowerTertiary = "NPPowerTertiary";
            
            public const string NPPowerUnits = "NPPowerUnits";
            
            public const string NPReason = "NPReason";
            
            public const string NPSerialNumber = "NPSerialNumber";
            
            public const string NPSpecialID = "NPSpecialID";
            
            public const string NPTestDate = "NPTestDate";
            
            public const string NPTestedBy = "NPTestedBy";
            
            public const string NPTests = "NPTests";
            
            public const string NPTestTime = "NPTestTime";
            
            public const string NPTransformer = "NPTransformer";
            
            public const string NPWindingConfig = "NPWindingConfig";
            
            public const string NPYear = "NPYear";
            
            public const string NullFile = "NullFile";
            
            public const string ObsaroRatio_HL = "ObsaroRatio_HL";
            
            public const string ObsaroRatio_HT = "ObsaroRatio_HT";
            
            public const string ObsaroRatio_LT = "ObsaroRatio_LT";
            
            public const string OldModel_CantConvertDETCorLTC = "OldModel_CantConvertDETCorLTC";
            
            public const string Overall = "Overall";
            
            public const string PhaseCountSetTo = "PhaseCountSetTo";
            
            public const string PrefsConfigError = "PrefsConfigError";
            
            public const string PT_NP_LVTTR_Label_HX = "PT_NP_LVTTR_Label_HX";
            
            public const string PT_NP_LVTTR_Label_HY = "PT_NP_LVTTR_Label_HY";
            
            public const string RMHighPotential_Misc = "RMHighPotential_Misc";
            
            public const string RMNameplate_Cooling = "RMNameplate_Cooling";
            
            public const string RMOverallTest_DuplicateVoltagesInGroup = "RMOverallTest_DuplicateVoltagesInGroup";
            
            public const string RMOverallTest_GroupNumber = "RMOverallTest_GroupNumber";
            
            public const string RMOverallTest_Shaft = "RMOverallTest_Shaft";
            
            public const string RMOverallTest_Tipup = "RMOverallTest_Tipup";
            
            public const string RMOverallTest_Winding = "RMOverallTest_Winding";
            
            public const string RMVisualInspection_Abrasion = "RMVisualInspection_Abrasion";
            
            public const string RMVisualInspection_Bearings = "RMVisualInspection_Bearings";
            
            public const string RMVisualInspection_BondCracks = "RMVisualInspection_BondCracks";
            
            public const string RMVisualInspection_BondCracksSlotEnds = "RMVisualInspection_BondCracksSlotEnds";
            
            public const string RMVisualInspection_BushingLeaks = "RMVisualInspection_BushingLeaks";
            
            public const string RMVisualInspection_CarbonDust = "RMVisualInspection_CarbonDust";
            
            public const string RMVisualInspection_Contamination = "RMVisualInspection_Contamination";
            
            public const string RMVisualInspection_CoronaDamage = "RMVisualInspection_CoronaDamage";
            
            public const string RMVisualInspection_Cracks_Abrasion = "RMVisualInspection_Cracks_Abrasion";
            
            public const string RMVisualInspection_GirthCracking = "RMVisualInspection_GirthCracking";
            
            public const string RMVisualInspection_InsFromGnd = "RMVisualInspection_InsFromGnd";
            
            public const string RMVisualInspection_InsulationFaliure = "RMVisualInspection_InsulationFaliure";
            
            public const string RMVisualInspection_LooseBracing = "RMVisualInspection_LooseBracing";
            
            public const string RMVisualInspection_LooseCore = "RMVisualInspection_LooseCore";
            
            public const string RMVisualInspection_LooseDuct = "RMVisualInspection_LooseDuct";
            
            public const string RMVisualInspection_LooseEdges = "RMVisualInspection_LooseEdges";
            
            public const string RMVisualInspection_LooseRing = "RMVisualInspection_LooseRing";
            
            public const string RMVisualInspection_Overheating = "RMVisualInspection_Overheating";
            
            public const string RMVisualInspection_Puffiness = "RMVisualInspection_Puffiness";
            
            public const string RMVisualInspection_SoftInsulation = "RMVisualInspection_SoftInsulation";
            
            public const string RMVisualInspection_TapeSeparation = "RMVisualInspection_TapeSeparation";
            
            public const string RMVisualInspection_ThroughBolts = "RMVisualInspection_ThroughBolts";
            
            public const string RMVisualInspection_VentilationDucts = "RMVisualInspection_VentilationDucts";
            
            public const string SessionNoteFormat = "SessionNoteFormat";
            
            public const string TapChangerHighestVoltage = "TapChangerHighestVoltage";
            
            public const string TapChangerLowestVoltage = "TapChangerLowestVoltage";
            
            public const string TapChgPositionConverter_Session = "TapChgPositionConverter_Session";
            
            public const string TertiarySetTo = "TertiarySetTo";
            
            public const string TestAdmin_AirTemp = "TestAdmin_AirTemp";
            
            public const string TestAdmin_Humidity = "TestAdmin_Humidity";
            
            public const string TestAdmin_M4K = "TestAdmin_M4K";
            
            public const string TestAdmin_Reason = "TestAdmin_Reason";
            
            public const string TestAdmin_Tester = "TestAdmin_Tester";
            
            public const string TestAdmin_Weather = "TestAdmin_Weather";
            
            public const string TestBHC_BH = "TestBHC_BH";
            
            public const string TestDateSetToMin = "TestDateSetToMin";
            
            public const string TestDGA_TopOilTemp = "TestDGA_TopOilTemp";
            
            public const string TestPlanInsFluid_ErrorTemp = "TestPlanInsFluid_ErrorTemp";
            
            public const string TestPlanList_Names = "TestPlanList_Names";
            
            public const string TestPlanLReact_InvalidCurrentParameter = "TestPlanLReact_InvalidCurrentParameter";
            
            public const string TestPlanLReact_InvalidInductanceParameter = "TestPlanLReact_InvalidInductanceParameter";
            
            public const string TestPlanLReact_InvalidParameter = "TestPlanLReact_InvalidParameter";
            
            public const string TestPlanLReact_InvalidVoltageParameter = "TestPlanLReact_InvalidVoltageParameter";
            
            public const string TestPlanLReact_InvalidWattsParameter = "TestPlanLReact_InvalidWattsParameter";
            
            public const string TestPlanOverall_Amps = "TestPlanOverall_Amps";
            
            public const string TestPlanOverall_Capacitance = "TestPlanOverall_Capacitance";
            
            public const string TestPlanOverall_TestV = "TestPlanOverall_TestV";
            
            public const string TestPlanOverall_ThreePhaseFormat = "TestPlanOverall_ThreePhaseFormat";
            
            public const string TestPlanOverall_TwoPhaseFormat = "TestPlanOverall_TwoPhaseFormat";
            
            public const string TestPlanOverall_Unused = "TestPlanOverall_Unused";
            
            public const string TestPlanOverall_Watts = "TestPlanOverall_Watts";
            
            public const string TestProgress_Impedance = "TestProgress_Impedance";
            
            public const string TestReasonSetToDefault = "TestReasonSetToDefault";
            
            public const string TestTab_DielectricAbs = "TestTab_DielectricAbs";
            
            public const string TestTab_HighPotential = "TestTab_HighPotential";
            
            public const string TestTab_HotCollar = "TestTab_HotCollar";
            
            public const string TestTab_InsulationRes = "TestTab_InsulationRes";
            
            public const string TestTab_Notes = "TestTab_Notes";
            
            public const string TestTab_OutageConditions = "TestTab_OutageConditions";
            
            public const string TestTab_Winding = "TestTab_Winding";
            
            public const string UnableToConvert = "UnableToConvert";
            
            /// <summary>
            /// The key for the Unground method, listed between UnableToConvert and UnsupFile.
            /// </summary>
            public const string Unground = "Unground";
            
            public const string UnsupFile = "UnsupFile";
            
            public const string WindingCountSetTo = "WindingCountSetTo";

            /// <summary>
            /// The keys for the group at the end of SR, added after the main list in the same order
            /// as those properties.
            /// </summary>
            public const string AppCTTapAndRatio_Capacitance = "AppCTTapAndRatio_Capacitance";

            public const string AppCTTapAndRatio_HasTaps = "AppCTTapAndRatio_HasTaps";

            public const string AppCTTapAndRatio_PercentPF = "AppCTTapAndRatio_PercentPF";

            public const string AppCTTapAndRatio_Tap = "AppCTTapAndRatio_Tap";

            public const string AppCTTapAndRatio_TapValuesHeader = "AppCTTapAndRatio_TapValuesHeader";

            public const string EFluidLocations_Conservator = "EFluidLocations_Conservator";

            public const string EFluidLocations_LTC1 = "EFluidLocations_LTC1";

            public const string EFluidLocations_LTC2 = "EFluidLocations_LTC2";

            public const string EFluidLocations_MainTank = "EFluidLocations_MainTank";

            public const string EFluidLocations_Miscellaneous = "EFluidLocations_Miscellaneous";

            public const string RMNameplate_ChangeConfiguration = "RMNameplate_ChangeConfiguration";

            public const string HVCables_DualHV = "HVCables_DualHV";

            public const string HVCables_SingleHV = "HVCables_SingleHV";

            public const string ETestSetType_M4000 = "ETestSetType_M4000";

            public const string ExtRef_4DigitsPicoF = "ExtRef_4DigitsPicoF";
        }
    }
}
