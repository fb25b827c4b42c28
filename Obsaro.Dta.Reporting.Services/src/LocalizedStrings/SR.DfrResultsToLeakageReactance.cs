/*
 * Turns each static read-only property into a string lookup: the getter hands Keys_SR.GetString a
 * key and returns whatever that call gives back. The key is built by nameof from the property's
 * own identifier, so the text sent is fixed when the code compiles and always equals the member
 * name exactly, including its case and spelling. Renaming a property therefore changes the key it
 * asks for, and the resource entries must be renamed with it. The class keeps no state and needs
 * no call order: every read makes one fresh GetString call, and no two properties depend on each
 * other.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public partial class SR
    {
        /// <summary>
        /// nameof yields only the simple identifier, with no namespace or class qualifier, so this
        /// getter sends the string "DtaReport_DFRResults_Frequency" and nothing longer. An entry
        /// keyed as "SR.DtaReport_DFRResults_Frequency" or a namespace-qualified name is a
        /// different key from the one sent here.
        /// </summary>
        public static string DtaReport_DFRResults_Frequency { get { return Keys_SR.GetString(nameof(DtaReport_DFRResults_Frequency)); } }
        /// <summary>
        /// There is no backing field, so two reads of this property make two GetString calls. A
        /// caller that uses the same string many times, for example once per row of a table, can
        /// read it once into a local and reuse it.
        /// </summary>
        public static string DtaReport_DFRResults_PowerFactor { get { return Keys_SR.GetString(nameof(DtaReport_DFRResults_PowerFactor)); } }
        public static string DtaReport_DFRResults_Volts { get { return Keys_SR.GetString(nameof(DtaReport_DFRResults_Volts)); } }
        public static string DtaReport_DFRResults_Watts { get { return Keys_SR.GetString(nameof(DtaReport_DFRResults_Watts)); } }
        /// <summary>
        /// The section property and its sub-entries below are unrelated keys. DtaReport_DFRSetup
        /// and DtaReport_DFRSetup_Energize share a prefix only in their names, and nothing here
        /// derives one from the other, so each needs its own resource entry.
        /// </summary>
        public static string DtaReport_DFRSetup { get { return Keys_SR.GetString(nameof(DtaReport_DFRSetup)); } }
        public static string DtaReport_DFRSetup_Energize { get { return Keys_SR.GetString(nameof(DtaReport_DFRSetup_Energize)); } }
        public static string DtaReport_DFRSetup_Measure { get { return Keys_SR.GetString(nameof(DtaReport_DFRSetup_Measure)); } }
        public static string DtaReport_DFRSetup_TestCompleted { get { return Keys_SR.GetString(nameof(DtaReport_DFRSetup_TestCompleted)); } }
        /// <summary>
        /// Letters and digits in the suffix pass through nameof unchanged, so this getter sends
        /// "DtaReport_DGATests_C2H4" with its capitals and digits in place.
        /// </summary>
        public static string DtaReport_DGATests_C2H4 { get { return Keys_SR.GetString(nameof(DtaReport_DGATests_C2H4)); } }
        public static string DtaReport_DGATests_C2H6 { get { return Keys_SR.GetString(nameof(DtaReport_DGATests_C2H6)); } }
        public static string DtaReport_DGATests_CH4 { get { return Keys_SR.GetString(nameof(DtaReport_DGATests_CH4)); } }
        public static string DtaReport_DGATests_CO { get { return Keys_SR.GetString(nameof(DtaReport_DGATests_CO)); } }
        public static string DtaReport_DGATests_CO2 { get { return Keys_SR.GetString(nameof(DtaReport_DGATests_CO2)); } }
        /// <summary>
        /// None of these getters takes an argument, so no value, unit or count is joined to the
        /// text in this class. A caller that shows a number beside a string has to combine the two
        /// itself.
        /// </summary>
        public static string DtaReport_DGATests_CombinedGas { get { return Keys_SR.GetString(nameof(DtaReport_DGATests_CombinedGas)); } }
        public static string DtaReport_DGATests_H2 { get { return Keys_SR.GetString(nameof(DtaReport_DGATests_H2)); } }
        /// <summary>
        /// Location is a suffix in this group only. Any other group that needs a similar string
        /// must add its own property, because a getter can only send its own identifier as the key.
        /// </summary>
        public static string DtaReport_DGATests_Location { get { return Keys_SR.GetString(nameof(DtaReport_DGATests_Location)); } }
        public static string DtaReport_DGATests_N2 { get { return Keys_SR.GetString(nameof(DtaReport_DGATests_N2)); } }
        public static string DtaReport_DGATests_O2 { get { return Keys_SR.GetString(nameof(DtaReport_DGATests_O2)); } }
        public static string DtaReport_DGATests_OilTemp { get { return Keys_SR.GetString(nameof(DtaReport_DGATests_OilTemp)); } }
        public static string DtaReport_DGATests_TotalGas { get { return Keys_SR.GetString(nameof(DtaReport_DGATests_TotalGas)); } }
        public static string DtaReport_DGATests_TSG { get { return Keys_SR.GetString(nameof(DtaReport_DGATests_TSG)); } }
        /// <summary>
        /// Several suffixes in this group, such as Watts, TestKV and CorrFctr, also appear under
        /// other prefixes. Because the prefix is part of the identifier,
        /// DtaReport_DiagnosticTests_Watts and DtaReport_InsulationFluidTests_Watts send two
        /// different keys and are looked up separately.
        /// </summary>
        public static string DtaReport_DiagnosticTests_CapPF { get { return Keys_SR.GetString(nameof(DtaReport_DiagnosticTests_CapPF)); } }
        public static string DtaReport_DiagnosticTests_CorrFctr { get { return Keys_SR.GetString(nameof(DtaReport_DiagnosticTests_CorrFctr)); } }
        /// <summary>
        /// The suffix here is upper-case MA. nameof keeps case, so the key sent is
        /// "DtaReport_DiagnosticTests_MA", which differs in case from the mA suffix used in the
        /// DryTypeTransformerOverall and ExternalReferenceTests groups.
        /// </summary>
        public static string DtaReport_DiagnosticTests_MA { get { return Keys_SR.GetString(nameof(DtaReport_DiagnosticTests_MA)); } }
        public static string DtaReport_DiagnosticTests_PFCorr { get { return Keys_SR.GetString(nameof(DtaReport_DiagnosticTests_PFCorr)); } }
        public static string DtaReport_DiagnosticTests_SpecimenAndConnection { get { return Keys_SR.GetString(nameof(DtaReport_DiagnosticTests_SpecimenAndConnection)); } }
        public static string DtaReport_DiagnosticTests_TestKV { get { return Keys_SR.GetString(nameof(DtaReport_DiagnosticTests_TestKV)); } }
        public static string DtaReport_DiagnosticTests_TestMode { get { return Keys_SR.GetString(nameof(DtaReport_DiagnosticTests_TestMode)); } }
        public static string DtaReport_DiagnosticTests_Watts { get { return Keys_SR.GetString(nameof(DtaReport_DiagnosticTests_Watts)); } }
        /// <summary>
        /// The group's own heading is a property with no suffix. Its key,
        /// "DtaReport_DielectricAbsorptionTests", is a separate entry from every column key that
        /// begins with the same text.
        /// </summary>
        public static string DtaReport_DielectricAbsorptionTests { get { return Keys_SR.GetString(nameof(DtaReport_DielectricAbsorptionTests)); } }
        /// <summary>
        /// The suffix is spelled CorrFactor here but CorrFctr in the DiagnosticTests and
        /// ExternalReferenceTests groups. Since the key is the identifier, each group's resource
        /// entry must match its own spelling.
        /// </summary>
        public static string DtaReport_DielectricAbsorptionTests_CorrFactor { get { return Keys_SR.GetString(nameof(DtaReport_DielectricAbsorptionTests_CorrFactor)); } }
        public static string DtaReport_DielectricAbsorptionTests_Energize { get { return Keys_SR.GetString(nameof(DtaReport_DielectricAbsorptionTests_Energize)); } }
        public static string DtaReport_DielectricAbsorptionTests_Ground { get { return Keys_SR.GetString(nameof(DtaReport_DielectricAbsorptionTests_Ground)); } }
        public static string DtaReport_DielectricAbsorptionTests_Guard { get { return Keys_SR.GetString(nameof(DtaReport_DielectricAbsorptionTests_Guard)); } }
        public static string DtaReport_DielectricAbsorptionTests_Meg { get { return Keys_SR.GetString(nameof(DtaReport_DielectricAbsorptionTests_Meg)); } }
        /// <summary>
        /// The 20C ending is part of the identifier, so this getter sends
        /// "DtaReport_DielectricAbsorptionTests_Meg20C". That is a separate key from the plain Meg
        /// entry, and nothing here derives one string from the other.
        /// </summary>
        public static string DtaReport_DielectricAbsorptionTests_Meg20C { get { return Keys_SR.GetString(nameof(DtaReport_DielectricAbsorptionTests_Meg20C)); } }
        public static string DtaReport_DielectricAbsorptionTests_Number { get { return Keys_SR.GetString(nameof(DtaReport_DielectricAbsorptionTests_Number)); } }
        public static string DtaReport_DielectricAbsorptionTests_PI { get { return Keys_SR.GetString(nameof(DtaReport_DielectricAbsorptionTests_PI)); } } 
        public static string DtaReport_DielectricAbsorptionTests_TestKV { get { return Keys_SR.GetString(nameof(DtaReport_DielectricAbsorptionTests_TestKV)); } }
        public static string DtaReport_DielectricAbsorptionTests_Time { get { return Keys_SR.GetString(nameof(DtaReport_DielectricAbsorptionTests_Time)); } }
        /// <summary>
        /// The UAmps suffix keeps its capital U and A in the key. Changing the capitalisation of
        /// the property would change the key text as well.
        /// </summary>
        public static string DtaReport_DielectricAbsorptionTests_UAmps { get { return Keys_SR.GetString(nameof(DtaReport_DielectricAbsorptionTests_UAmps)); } }
        public static string DtaReport_DielectricAbsorptionTests_UST { get { return Keys_SR.GetString(nameof(DtaReport_DielectricAbsorptionTests_UST)); } }
        /// <summary>
        /// This heading key does not use the DGATests prefix of the column keys near the top of the
        /// class. A lookup for the heading and a lookup for a DGATests column never share a key.
        /// </summary>
        public static string DtaReport_DissolvedGasAnalysis { get { return Keys_SR.GetString(nameof(DtaReport_DissolvedGasAnalysis)); } }
        /// <summary>
        /// Ratio-test keys carry the Obsaro prefix as written. A resource entry with a different
        /// prefix would not be found.
        /// </summary>
        public static string DtaReport_ObsaroRatioTestBracketedNumber { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTestBracketedNumber)); } }
        /// <summary>
        /// The heading, the bracketed-number entry and each column in this block are read through
        /// separate getters. A caller building a ratio table reads each string it needs, and each
        /// read is its own GetString call.
        /// </summary>
        public static string DtaReport_ObsaroRatioTests { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests)); } }
        public static string DtaReport_ObsaroRatioTests_Cal { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests_Cal)); } }
        public static string DtaReport_ObsaroRatioTests_Connections { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests_Connections)); } }
        public static string DtaReport_ObsaroRatioTests_DETC { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests_DETC)); } }
        public static string DtaReport_ObsaroRatioTests_HVWinding { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests_HVWinding)); } }
        public static string DtaReport_ObsaroRatioTests_LTC { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests_LTC)); } }
        public static string DtaReport_ObsaroRatioTests_LVWinding { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests_LVWinding)); } }
        public static string DtaReport_ObsaroRatioTests_MaxLim { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests_MaxLim)); } }
        public static string DtaReport_ObsaroRatioTests_MinLim { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests_MinLim)); } }
        public static string DtaReport_ObsaroRatioTests_NPVolt { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests_NPVolt)); } }
        /// <summary>
        /// Ratio1 to Ratio3 are three separate keys, with the digit fixed in each identifier. No
        /// index is computed, so a caller that picks a ratio by number must map 1, 2 or 3 to the
        /// matching property, and a fourth ratio would need a new property and resource entry.
        /// </summary>
        public static string DtaReport_ObsaroRatioTests_Ratio1 { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests_Ratio1)); } }
        public static string DtaReport_ObsaroRatioTests_Ratio2 { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests_Ratio2)); } }
        public static string DtaReport_ObsaroRatioTests_Ratio3 { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests_Ratio3)); } }
        public static string DtaReport_ObsaroRatioTests_TrueCap { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests_TrueCap)); } }
        public static string DtaReport_ObsaroRatioTests_TVWinding { get { return Keys_SR.GetString(nameof(DtaReport_ObsaroRatioTests_TVWinding)); } }
        /// <summary>
        /// Lookup goes by key alone, so a property's place in this class has no effect on the text
        /// it returns. The ratio-test block sitting ahead of DtaReport_Drawing changes nothing at
        /// run time.
        /// </summary>
        public static string DtaReport_Drawing { get { return Keys_SR.GetString(nameof(DtaReport_Drawing)); } }
        public static string DtaReport_DryTankType { get { return Keys_SR.GetString(nameof(DtaReport_DryTankType)); } }
        /// <summary>
        /// The group has both CapPF and PF suffixes, which are two keys. Its lower-case mA suffix
        /// sends "DtaReport_DryTypeTransformerOverall_mA", which differs in case from the MA suffix
        /// in the DiagnosticTests and ExcitingCurrentTests groups.
        /// </summary>
        public static string DtaReport_DryTypeTransformerOverall_CapPF { get { return Keys_SR.GetString(nameof(DtaReport_DryTypeTransformerOverall_CapPF)); } }
        public static string DtaReport_DryTypeTransformerOverall_Insulation { get { return Keys_SR.GetString(nameof(DtaReport_DryTypeTransformerOverall_Insulation)); } }
        public static string DtaReport_DryTypeTransformerOverall_IRMan { get { return Keys_SR.GetString(nameof(DtaReport_DryTypeTransformerOverall_IRMan)); } }
        public static string DtaReport_DryTypeTransformerOverall_mA { get { return Keys_SR.GetString(nameof(DtaReport_DryTypeTransformerOverall_mA)); } }
        public static string DtaReport_DryTypeTransformerOverall_Num { get { return Keys_SR.GetString(nameof(DtaReport_DryTypeTransformerOverall_Num)); } }
        public static string DtaReport_DryTypeTransformerOverall_PF { get { return Keys_SR.GetString(nameof(DtaReport_DryTypeTransformerOverall_PF)); } }
        public static string DtaReport_DryTypeTransformerOverall_TestKV { get { return Keys_SR.GetString(nameof(DtaReport_DryTypeTransformerOverall_TestKV)); } }
        public static string DtaReport_DryTypeTransformerOverall_Tipup { get { return Keys_SR.GetString(nameof(DtaReport_DryTypeTransformerOverall_Tipup)); } }
        public static string DtaReport_DryTypeTransformerOverall_Watts { get { return Keys_SR.GetString(nameof(DtaReport_DryTypeTransformerOverall_Watts)); } }
        /// <summary>
        /// Single-word entries such as this one have no group infix. The key is only "DtaReport_"
        /// followed by the word, so it is 13 characters for "DtaReport_Duty".
        /// </summary>
        public static string DtaReport_Duty { get { return Keys_SR.GetString(nameof(DtaReport_Duty)); } }
        public static string DtaReport_EffectiveGroundSleeve { get { return Keys_SR.GetString(nameof(DtaReport_EffectiveGroundSleeve)); } }
        /// <summary>
        /// The heading property and the column properties that follow share the
        /// ElectricMagneticProbeTests text but are looked up one by one. Reading one of them causes
        /// no lookup of the others.
        /// </summary>
        public static string DtaReport_ElectricMagneticProbeTests { get { return Keys_SR.GetString(nameof(DtaReport_ElectricMagneticProbeTests)); } }
        /// <summary>
        /// The suffix here is upper-case KV, while DtaReport_kV and
        /// DtaReport_ExternalReferenceTests_kV use lower-case k. Because nameof keeps case, these
        /// are three distinct key strings.
        /// </summary>
        public static string DtaReport_ElectricMagneticProbeTests_KV { get { return Keys_SR.GetString(nameof(DtaReport_ElectricMagneticProbeTests_KV)); } }
        public static string DtaReport_ElectricMagneticProbeTests_Manufacturer { get { return Keys_SR.GetString(nameof(DtaReport_ElectricMagneticProbeTests_Manufacturer)); } }
        public static string DtaReport_ElectricMagneticProbeTests_Meter { get { return Keys_SR.GetString(nameof(DtaReport_ElectricMagneticProbeTests_Meter)); } }
        public static string DtaReport_ElectricMagneticProbeTests_Model { get { return Keys_SR.GetString(nameof(DtaReport_ElectricMagneticProbeTests_Model)); } }
        public static string DtaReport_ElectricMagneticProbeTests_Multi { get { return Keys_SR.GetString(nameof(DtaReport_ElectricMagneticProbeTests_Multi)); } }
        public static string DtaReport_ElectricMagneticProbeTests_Probe { get { return Keys_SR.GetString(nameof(DtaReport_ElectricMagneticProbeTests_Probe)); } }
        public static string DtaReport_ElectricMagneticProbeTests_Procedure { get { return Keys_SR.GetString(nameof(DtaReport_ElectricMagneticProbeTests_Procedure)); } }
        public static string DtaReport_ElectricMagneticProbeTests_Result { get { return Keys_SR.GetString(nameof(DtaReport_ElectricMagneticProbeTests_Result)); } }
        public static string DtaReport_ElectricMagneticProbeTests_Serial { get { return Keys_SR.GetString(nameof(DtaReport_ElectricMagneticProbeTests_Serial)); } }
        public static string DtaReport_ElectricMagneticProbeTests_Slot { get { return Keys_SR.GetString(nameof(DtaReport_ElectricMagneticProbeTests_Slot)); } }
        public static string DtaReport_ElectricMagneticProbeTests_Soak { get { return Keys_SR.GetString(nameof(DtaReport_ElectricMagneticProbeTests_Soak)); } }
        public static string DtaReport_ElectricMagneticProbeTests_StdDev { get { return Keys_SR.GetString(nameof(DtaReport_ElectricMagneticProbeTests_StdDev)); } }
        public static string DtaReport_ElectricMagneticProbeTests_Units { get { return Keys_SR.GetString(nameof(DtaReport_ElectricMagneticProbeTests_Units)); } }
        public static string DtaReport_Enclosure { get { return Keys_SR.GetString(nameof(DtaReport_Enclosure)); } }
        public static string DtaReport_Exciter { get { return Keys_SR.GetString(nameof(DtaReport_Exciter)); } }
        /// <summary>
        /// ExcitingCurrentPlot and ExcitingCurrentTests both begin with ExcitingCurrent, but only
        /// the Tests form carries the column suffixes below. The plot key is a separate single
        /// entry.
        /// </summary>
        public static string DtaReport_ExcitingCurrentPlot { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentPlot)); } }
        public static string DtaReport_ExcitingCurrentTests { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests)); } }
        public static string DtaReport_ExcitingCurrentTests_Boost { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests_Boost)); } }
        public static string DtaReport_ExcitingCurrentTests_Buck { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests_Buck)); } }
        public static string DtaReport_ExcitingCurrentTests_DETC { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests_DETC)); } }
        public static string DtaReport_ExcitingCurrentTests_LTC { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests_LTC)); } }
        public static string DtaReport_ExcitingCurrentTests_MA { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests_MA)); } }
        public static string DtaReport_ExcitingCurrentTests_Manufacturer { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests_Manufacturer)); } }
        public static string DtaReport_ExcitingCurrentTests_OilVolume { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests_OilVolume)); } }
        /// <summary>
        /// PositionFound and PositionLeft are two keys that differ only after Position. Swapping
        /// the two getters in calling code would swap the strings, and nothing in this class would
        /// report it.
        /// </summary>
        public static string DtaReport_ExcitingCurrentTests_PositionFound { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests_PositionFound)); } }
        public static string DtaReport_ExcitingCurrentTests_PositionLeft { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests_PositionLeft)); } }
        public static string DtaReport_ExcitingCurrentTests_Steps { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests_Steps)); } }
        public static string DtaReport_ExcitingCurrentTests_TestKV { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests_TestKV)); } }
        public static string DtaReport_ExcitingCurrentTests_Type { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests_Type)); } }
        public static string DtaReport_ExcitingCurrentTests_Watts { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests_Watts)); } }
        /// <summary>
        /// A one-letter suffix still forms a full key: this getter sends
        /// "DtaReport_ExcitingCurrentTests_X".
        /// </summary>
        public static string DtaReport_ExcitingCurrentTests_X { get { return Keys_SR.GetString(nameof(DtaReport_ExcitingCurrentTests_X)); } }
        public static string DtaReport_ExpertSystemMessage { get { return Keys_SR.GetString(nameof(DtaReport_ExpertSystemMessage)); } }
        /// <summary>
        /// The heading uses the singular ExternalReferenceTest, but the column keys below use
        /// ExternalReferenceTests_. An entry for the heading stored under the plural form is a
        /// different key from the one this getter sends.
        /// </summary>
        public static string DtaReport_ExternalReferenceTest { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTest)); } }
        public static string DtaReport_ExternalReferenceTests_CA { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_CA)); } }
        public static string DtaReport_ExternalReferenceTests_CapInd { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_CapInd)); } }
        public static string DtaReport_ExternalReferenceTests_CorrFctr { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_CorrFctr)); } }
        public static string DtaReport_ExternalReferenceTests_kV { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_kV)); } }
        public static string DtaReport_ExternalReferenceTests_mA { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_mA)); } }
        public static string DtaReport_ExternalReferenceTests_MaxVolt { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_MaxVolt)); } }
        public static string DtaReport_ExternalReferenceTests_Num { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_Num)); } }
        public static string DtaReport_ExternalReferenceTests_PF { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_PF)); } }
        public static string DtaReport_ExternalReferenceTests_PFCorr { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_PFCorr)); } }
        /// <summary>
        /// PFMeas and PFCorr in this group are separate keys from PF, so a report showing all three
        /// reads three properties and makes three lookups.
        /// </summary>
        public static string DtaReport_ExternalReferenceTests_PFMeas { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_PFMeas)); } }
        public static string DtaReport_ExternalReferenceTests_RefType { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_RefType)); } }
        public static string DtaReport_ExternalReferenceTests_ResCap { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_ResCap)); } }
        public static string DtaReport_ExternalReferenceTests_TestID { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_TestID)); } }
        public static string DtaReport_ExternalReferenceTests_TestMode { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_TestMode)); } }
        public static string DtaReport_ExternalReferenceTests_TestType { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_TestType)); } }
        public static string DtaReport_ExternalReferenceTests_Watts { get { return Keys_SR.GetString(nameof(DtaReport_ExternalReferenceTests_Watts)); } }
        /// <summary>
        /// Keys in this stretch describe single fields and share no group prefix, so each one
        /// stands alone in the resource set, with the same rule: the entry name must equal the
        /// property name.
        /// </summary>
        public static string DtaReport_FillingType { get { return Keys_SR.GetString(nameof(DtaReport_FillingType)); } }
        public static string DtaReport_FlangeBoltSize { get { return Keys_SR.GetString(nameof(DtaReport_FlangeBoltSize)); } }
        public static string DtaReport_FlangeCircleDiameter { get { return Keys_SR.GetString(nameof(DtaReport_FlangeCircleDiameter)); } }
        public static string DtaReport_FlangeToBottom { get { return Keys_SR.GetString(nameof(DtaReport_FlangeToBottom)); } }
        public static string DtaReport_FlangeToDrawLeadPin { get { return Keys_SR.GetString(nameof(DtaReport_FlangeToDrawLeadPin)); } }
        public static string DtaReport_FlangeToTop { get { return Keys_SR.GetString(nameof(DtaReport_FlangeToTop)); } }
        public static string DtaReport_FlowRate { get { return Keys_SR.GetString(nameof(DtaReport_FlowRate)); } }
        public static string DtaReport_Form { get { return Keys_SR.GetString(nameof(DtaReport_Form)); } }
        public static string DtaReport_Frame { get { return Keys_SR.GetString(nameof(DtaReport_Frame)); } }
        public static string DtaReport_GasketInnerSeatDiameter { get { return Keys_SR.GetString(nameof(DtaReport_GasketInnerSeatDiameter)); } }
        public static string DtaReport_GasketOuterSeatDiameter { get { return Keys_SR.GetString(nameof(DtaReport_GasketOuterSeatDiameter)); } }
        /// <summary>
        /// The singular GasSpaceTest heading and the plural GasSpaceTests_ column keys differ by
        /// one letter, so they are distinct keys and must appear under those exact spellings.
        /// </summary>
        public static string DtaReport_GasSpaceTest { get { return Keys_SR.GetString(nameof(DtaReport_GasSpaceTest)); } }
        public static string DtaReport_GasSpaceTests_Combined { get { return Keys_SR.GetString(nameof(DtaReport_GasSpaceTests_Combined)); } }
        public static string DtaReport_GasSpaceTests_O2 { get { return Keys_SR.GetString(nameof(DtaReport_GasSpaceTests_O2)); } }
        public static string DtaReport_GeneralNameplate { get { return Keys_SR.GetString(nameof(DtaReport_GeneralNameplate)); } }
        /// <summary>
        /// Unit strings come through the same lookup as other text, so no unit literal is built
        /// into this class. The returned text is only what GetString returns for
        /// "DtaReport_HenrysAbbreviation".
        /// </summary>
        public static string DtaReport_HenrysAbbreviation { get { return Keys_SR.GetString(nameof(DtaReport_HenrysAbbreviation)); } }
        public static string DtaReport_HiPotentialTests_AC { get { return Keys_SR.GetString(nameof(DtaReport_HiPotentialTests_AC)); } }
        public static string DtaReport_HiPotentialTests_Closed { get { return Keys_SR.GetString(nameof(DtaReport_HiPotentialTests_Closed)); } }
        public static string DtaReport_HiPotentialTests_DC { get { return Keys_SR.GetString(nameof(DtaReport_HiPotentialTests_DC)); } }
        public static string DtaReport_HiPotentialTests_Info { get { return Keys_SR.GetString(nameof(DtaReport_HiPotentialTests_Info)); } }
        public static string DtaReport_HiPotentialTests_Open { get { return Keys_SR.GetString(nameof(DtaReport_HiPotentialTests_Open)); } }
        public static string DtaReport_HiPotentialTests_PassFail { get { return Keys_SR.GetString(nameof(DtaReport_HiPotentialTests_PassFail)); } }
        public static string DtaReport_HiPotentialTests_Specimen { get { return Keys_SR.GetString(nameof(DtaReport_HiPotentialTests_Specimen)); } }
        /// <summary>
        /// This group has no bare-prefix heading property. Its heading is read through the Title
        /// suffix, so a caller wanting the heading must use DtaReport_HiPotentialTests_Title.
        /// </summary>
        public static string DtaReport_HiPotentialTests_Title { get { return Keys_SR.GetString(nameof(DtaReport_HiPotentialTests_Title)); } }
        public static string DtaReport_HotCollarTests { get { return Keys_SR.GetString(nameof(DtaReport_HotCollarTests)); } }
        /// <summary>
        /// HV1, HV2 and HV3 are three fixed keys with no indexed accessor. A caller choosing by
        /// number must map that number to one of the three properties itself.
        /// </summary>
        public static string DtaReport_HV1 { get { return Keys_SR.GetString(nameof(DtaReport_HV1)); } }
        public static string DtaReport_HV2 { get { return Keys_SR.GetString(nameof(DtaReport_HV2)); } }
        public static string DtaReport_HV3 { get { return Keys_SR.GetString(nameof(DtaReport_HV3)); } }
        public static string DtaReport_InletConductivity { get { return Keys_SR.GetString(nameof(DtaReport_InletConductivity)); } }
        public static string DtaReport_InletTemp { get { return Keys_SR.GetString(nameof(DtaReport_InletTemp)); } }
        /// <summary>
        /// The heading is InsulatingFluidTests, while the column keys below begin
        /// InsulationFluidTests_. The two stems differ, so the heading and the columns are matched
        /// under different prefixes.
        /// </summary>
        public static string DtaReport_InsulatingFluidTests { get { return Keys_SR.GetString(nameof(DtaReport_InsulatingFluidTests)); } }
        public static string DtaReport_InsulationFluidTests_CorrFctr { get { return Keys_SR.GetString(nameof(DtaReport_InsulationFluidTests_CorrFctr)); } }
        public static string DtaReport_InsulationFluidTests_DegC { get { return Keys_SR.GetString(nameof(DtaReport_InsulationFluidTests_DegC)); } }
        public static string DtaReport_InsulationFluidTests_MA { get { return Keys_SR.GetString(nameof(DtaReport_InsulationFluidTests_MA)); } }
        public static string DtaReport_InsulationFluidTests_PFCorr { get { return Keys_SR.GetString(nameof(DtaReport_InsulationFluidTests_PFCorr)); } }
        public static string DtaReport_InsulationFluidTests_SampleLocation { get { return Keys_SR.GetString(nameof(DtaReport_InsulationFluidTests_SampleLocation)); } }
        public static string DtaReport_InsulationFluidTests_TestKV { get { return Keys_SR.GetString(nameof(DtaReport_InsulationFluidTests_TestKV)); } }
        public static string DtaReport_InsulationFluidTests_Watts { get { return Keys_SR.GetString(nameof(DtaReport_InsulationFluidTests_Watts)); } }
        public static string DtaReport_InsulationMaterial { get { return Keys_SR.GetString(nameof(DtaReport_InsulationMaterial)); } }
        /// <summary>
        /// The heading is spelled InsulationResistance, while the column keys that follow use
        /// InsulationResistence_. Each key sent is the identifier exactly as written, so the
        /// resource entries must follow both spellings.
        /// </summary>
        public static string DtaReport_InsulationResistance { get { return Keys_SR.GetString(nameof(DtaReport_InsulationResistance)); } }
        public static string DtaReport_InsulationResistence_Connections { get { return Keys_SR.GetString(nameof(DtaReport_InsulationResistence_Connections)); } }
        public static string DtaReport_InsulationResistence_CoreGnd { get { return Keys_SR.GetString(nameof(DtaReport_InsulationResistence_CoreGnd)); } }
        public static string DtaReport_InsulationResistence_Manufacturer { get { return Keys_SR.GetString(nameof(DtaReport_InsulationResistence_Manufacturer)); } }
        public static string DtaReport_InsulationResistence_PI { get { return Keys_SR.GetString(nameof(DtaReport_InsulationResistence_PI)); } }
        public static string DtaReport_InsulationResistence_Serial { get { return Keys_SR.GetString(nameof(DtaReport_InsulationResistence_Serial)); } }
        /// <summary>
        /// T1Mohms and T2Mohms carry their digit inside the identifier. As with the ratio keys, no
        /// index is computed and each one is its own lookup.
        /// </summary>
        public static string DtaReport_InsulationResistence_T1Mohms { get { return Keys_SR.GetString(nameof(DtaReport_InsulationResistence_T1Mohms)); } }
        public static string DtaReport_InsulationResistence_T2Mohms { get { return Keys_SR.GetString(nameof(DtaReport_InsulationResistence_T2Mohms)); } }
        public static string DtaReport_InsulationResistence_Volts { get { return Keys_SR.GetString(nameof(DtaReport_InsulationResistence_Volts)); } }
        /// <summary>
        /// Both segments are sent as written, mixed case first and upper case second, giving the
        /// key "DtaReport_Iwc_IWC".
        /// </summary>
        public static string DtaReport_Iwc_IWC { get { return Keys_SR.GetString(nameof(DtaReport_Iwc_IWC)); } }
        /// <summary>
        /// Despite its name, this property is an ordinary entry: it sends the key "DtaReport_Key"
        /// and returns that entry's text. It plays no part in how other keys are formed.
        /// </summary>
        public static string DtaReport_Key { get { return Keys_SR.GetString(nameof(DtaReport_Key)); } }
        /// <summary>
        /// This is the shortest key in the class: nameof gives "DtaReport_kV", which is 12
        /// characters, with a lower-case k.
        /// </summary>
        public static string DtaReport_kV { get { return Keys_SR.GetString(nameof(DtaReport_kV)); } }
        public static string DtaReport_kW { get { return Keys_SR.GetString(nameof(DtaReport_kW)); } }
        /// <summary>
        /// Benchmark here and DeltaBench below are separate keys. Neither string is derived from
        /// the other in this class, so each needs its own entry.
        /// </summary>
        public static string DtaReport_LeakageReactanceTests_Benchmark { get { return Keys_SR.GetString(nameof(DtaReport_LeakageReactanceTests_Benchmark)); } }
        public static string DtaReport_LeakageReactanceTests_Current { get { return Keys_SR.GetString(nameof(DtaReport_LeakageReactanceTests_Current)); } }
        public static string DtaReport_LeakageReactanceTests_DeltaBench { get { return Keys_SR.GetString(nameof(DtaReport_LeakageReactanceTests_DeltaBench)); } }
        public static string DtaReport_LeakageReactanceTests_DETC { get { return Keys_SR.GetString(nameof(DtaReport_LeakageReactanceTests_DETC)); } }
        /// <summary>
        /// Imped, Impedance and ImpOhms are three separate keys despite their similar names.
        /// Reading the wrong one returns a different entry, and this class raises no error for it.
        /// </summary>
        public static string DtaReport_LeakageReactanceTests_Imped { get { return Keys_SR.GetString(nameof(DtaReport_LeakageReactanceTests_Imped)); } }
        public static string DtaReport_LeakageReactanceTests_Impedance { get { return Keys_SR.GetString(nameof(DtaReport_LeakageReactanceTests_Impedance)); } }
        public static string DtaReport_LeakageReactanceTests_ImpOhms { get { return Keys_SR.GetString(nameof(DtaReport_LeakageReactanceTests_ImpOhms)); } }
        public static string DtaReport_LeakageReactanceTests_Ind { get { return Keys_SR.GetString(nameof(DtaReport_LeakageReactanceTests_Ind)); } }
        public static string DtaReport_LeakageReactanceTests_LTC { get { return Keys_SR.GetString(nameof(DtaReport_LeakageReactanceTests_LTC)); } }
        public static string DtaReport_LeakageReactanceTests_PFMeas { get { return Keys_SR.GetString(nameof(DtaReport_LeakageReactanceTests_PFMeas)); } }
        public static string DtaReport_LeakageReactanceTests_Phase { get { return Keys_SR.GetString(nameof(DtaReport_LeakageReactanceTests_Phase)); } }
        /// <summary>
        /// A new string is added by writing one more getter of this same form. Its identifier
        /// becomes the key through nameof, so the name has to match a resource entry character for
        /// character.
        /// </summary>
        public static string DtaReport_LeakageReactanceTests_Reac { get { return Keys_SR.GetString(nameof(DtaReport_LeakageReactanceTests_Reac)); } }
    }
}
