/*
 * Exposes report label text as static read-only string properties of the partial class SR. Each
 * property gets its text by calling Keys_SR.GetString with its own name as the lookup key. Nothing
 * is stored in these properties: every read makes a fresh GetString call and returns whatever that
 * call yields at that moment. The properties share no state and need no call order; the only thing
 * linking a property to its text is the key string it passes. Names run in alphabetical order,
 * ignoring case, from DtaReport_MiscellaneousOverallTests_PFMeas to
 * DtaReport_SF6DeadTankBreakerOverallTests_Ph, clustered by shared prefixes.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public partial class SR
    {
        /// <summary>
        /// Every property below follows this shape. nameof is resolved at compile time to the
        /// property's simple name, here "DtaReport_MiscellaneousOverallTests_PFMeas", and that
        /// exact text is the key passed to GetString. Because the key is tied to the identifier,
        /// renaming the property changes the key it looks up, so the resource entry has to be
        /// renamed with it. The compiler cannot check that a matching entry exists.
        /// </summary>
        public static string DtaReport_MiscellaneousOverallTests_PFMeas { get { return Keys_SR.GetString(nameof(DtaReport_MiscellaneousOverallTests_PFMeas)); } }
        /// <summary>
        /// Suffixes such as TestKV and Watts recur under many prefixes, for example
        /// DtaReport_OverallTests_TestKV and DtaReport_RecloserTestKV. Each full name is still a
        /// separate key, so each one can carry its own translated text, and editing one leaves the
        /// others untouched.
        /// </summary>
        public static string DtaReport_MiscellaneousOverallTests_TestKV { get { return Keys_SR.GetString(nameof(DtaReport_MiscellaneousOverallTests_TestKV)); } }
        public static string DtaReport_MiscellaneousOverallTests_TestMode { get { return Keys_SR.GetString(nameof(DtaReport_MiscellaneousOverallTests_TestMode)); } }
        public static string DtaReport_MiscellaneousOverallTests_Watts { get { return Keys_SR.GetString(nameof(DtaReport_MiscellaneousOverallTests_Watts)); } }
        /// <summary>
        /// An entry without a section prefix, such as this one, resolves the key "DtaReport_Model".
        /// That key is distinct from DtaReport_RotatingMachineryWindingResistence_Model, so the two
        /// labels are looked up and translated independently even when their text is the same.
        /// </summary>
        public static string DtaReport_Model { get { return Keys_SR.GetString(nameof(DtaReport_Model)); } }
        /// <summary>
        /// DtaReport_Mohms and DtaReport_Ohms are separate entries from the section-specific
        /// DtaReport_RotatingMachineryWindingResistence_Mohms. Which property a caller reads
        /// decides which resource entry supplies the text.
        /// </summary>
        public static string DtaReport_Mohms { get { return Keys_SR.GetString(nameof(DtaReport_Mohms)); } }
        public static string DtaReport_Motor { get { return Keys_SR.GetString(nameof(DtaReport_Motor)); } }
        public static string DtaReport_Nameplate { get { return Keys_SR.GetString(nameof(DtaReport_Nameplate)); } }
        public static string DtaReport_NameplateNotes { get { return Keys_SR.GetString(nameof(DtaReport_NameplateNotes)); } }
        /// <summary>
        /// The NewWindingResistTest entries form one prefix cluster, running down to TertiaryVolt
        /// and WindingMaterial. Within a cluster the suffixes stay alphabetical with case ignored,
        /// so CurrentMeas comes before CurrentReq, and DETC comes before Deviation because t
        /// precedes v.
        /// </summary>
        public static string DtaReport_NewWindingResistTest_CurrentMeas { get { return Keys_SR.GetString(nameof(DtaReport_NewWindingResistTest_CurrentMeas)); } }
        public static string DtaReport_NewWindingResistTest_CurrentReq { get { return Keys_SR.GetString(nameof(DtaReport_NewWindingResistTest_CurrentReq)); } }
        public static string DtaReport_NewWindingResistTest_DETC { get { return Keys_SR.GetString(nameof(DtaReport_NewWindingResistTest_DETC)); } }
        public static string DtaReport_NewWindingResistTest_Deviation { get { return Keys_SR.GetString(nameof(DtaReport_NewWindingResistTest_Deviation)); } }
        public static string DtaReport_NewWindingResistTest_HighVolt { get { return Keys_SR.GetString(nameof(DtaReport_NewWindingResistTest_HighVolt)); } }
        public static string DtaReport_NewWindingResistTest_LowVolt { get { return Keys_SR.GetString(nameof(DtaReport_NewWindingResistTest_LowVolt)); } }
        /// <summary>
        /// LTC follows LowVolt because case is ignored: comparing "lowvolt" with "ltc", o comes
        /// before t. Counting case, uppercase T would sort ahead of lowercase o.
        /// </summary>
        public static string DtaReport_NewWindingResistTest_LTC { get { return Keys_SR.GetString(nameof(DtaReport_NewWindingResistTest_LTC)); } }
        public static string DtaReport_NewWindingResistTest_Phase { get { return Keys_SR.GetString(nameof(DtaReport_NewWindingResistTest_Phase)); } }
        public static string DtaReport_NewWindingResistTest_Plot { get { return Keys_SR.GetString(nameof(DtaReport_NewWindingResistTest_Plot)); } }
        public static string DtaReport_NewWindingResistTest_ResistanceCorr { get { return Keys_SR.GetString(nameof(DtaReport_NewWindingResistTest_ResistanceCorr)); } }
        public static string DtaReport_NewWindingResistTest_ResistanceMeas { get { return Keys_SR.GetString(nameof(DtaReport_NewWindingResistTest_ResistanceMeas)); } }
        public static string DtaReport_NewWindingResistTest_TempRise { get { return Keys_SR.GetString(nameof(DtaReport_NewWindingResistTest_TempRise)); } }
        public static string DtaReport_NewWindingResistTest_TertiaryVolt { get { return Keys_SR.GetString(nameof(DtaReport_NewWindingResistTest_TertiaryVolt)); } }
        public static string DtaReport_NewWindingResistTest_WindingMaterial { get { return Keys_SR.GetString(nameof(DtaReport_NewWindingResistTest_WindingMaterial)); } }
        /// <summary>
        /// Unprefixed labels like Note, NumFlangeBolts and NumPoles sit between clusters only by
        /// alphabet. Their position in the list has no effect on lookup, since only the identifier
        /// text becomes the key.
        /// </summary>
        public static string DtaReport_Note { get { return Keys_SR.GetString(nameof(DtaReport_Note)); } }
        public static string DtaReport_NumFlangeBolts { get { return Keys_SR.GetString(nameof(DtaReport_NumFlangeBolts)); } }
        public static string DtaReport_NumPoles { get { return Keys_SR.GetString(nameof(DtaReport_NumPoles)); } }
        /// <summary>
        /// DtaReport_Ohms sorts after NumPoles and before the OilCircuitBreaker cluster: comparing
        /// "ohms" with "oilc", h comes before i.
        /// </summary>
        public static string DtaReport_Ohms { get { return Keys_SR.GetString(nameof(DtaReport_Ohms)); } }
        /// <summary>
        /// The correction label is spelled differently across sections. The
        /// OilCircuitBreakerOverallTests cluster uses CorrFctr, the PotentialTransformer cluster
        /// uses CorrFr, and the rotating machinery and recloser entries use CorrFactor. Each
        /// spelling is its own key, so a caller must use the exact property of its section.
        /// </summary>
        public static string DtaReport_OilCircuitBreakerOverallTests_BusFt { get { return Keys_SR.GetString(nameof(DtaReport_OilCircuitBreakerOverallTests_BusFt)); } }
        public static string DtaReport_OilCircuitBreakerOverallTests_CapPF { get { return Keys_SR.GetString(nameof(DtaReport_OilCircuitBreakerOverallTests_CapPF)); } }
        public static string DtaReport_OilCircuitBreakerOverallTests_CorrFctr { get { return Keys_SR.GetString(nameof(DtaReport_OilCircuitBreakerOverallTests_CorrFctr)); } }
        public static string DtaReport_OilCircuitBreakerOverallTests_Energize { get { return Keys_SR.GetString(nameof(DtaReport_OilCircuitBreakerOverallTests_Energize)); } }
        public static string DtaReport_OilCircuitBreakerOverallTests_Ins { get { return Keys_SR.GetString(nameof(DtaReport_OilCircuitBreakerOverallTests_Ins)); } }
        public static string DtaReport_OilCircuitBreakerOverallTests_MA { get { return Keys_SR.GetString(nameof(DtaReport_OilCircuitBreakerOverallTests_MA)); } }
        public static string DtaReport_OilCircuitBreakerOverallTests_PFCorr { get { return Keys_SR.GetString(nameof(DtaReport_OilCircuitBreakerOverallTests_PFCorr)); } }
        public static string DtaReport_OilCircuitBreakerOverallTests_Ph { get { return Keys_SR.GetString(nameof(DtaReport_OilCircuitBreakerOverallTests_Ph)); } }
        public static string DtaReport_OilCircuitBreakerOverallTests_TestKV { get { return Keys_SR.GetString(nameof(DtaReport_OilCircuitBreakerOverallTests_TestKV)); } }
        public static string DtaReport_OilCircuitBreakerOverallTests_TLI { get { return Keys_SR.GetString(nameof(DtaReport_OilCircuitBreakerOverallTests_TLI)); } }
        public static string DtaReport_OilCircuitBreakerOverallTests_Watts { get { return Keys_SR.GetString(nameof(DtaReport_OilCircuitBreakerOverallTests_Watts)); } }
        /// <summary>
        /// DtaReport_OilQualityTests is a bare heading key and also the prefix of the entries that
        /// follow. It resolves "DtaReport_OilQualityTests" with no suffix, so it is a separate
        /// resource from each of its sub-labels.
        /// </summary>
        public static string DtaReport_OilQualityTests { get { return Keys_SR.GetString(nameof(DtaReport_OilQualityTests)); } }
        /// <summary>
        /// ASTMD1816 comes before ASTMD877 because names are compared character by character, not
        /// as numbers. At the sixth character of the suffix, "1" precedes "8", even though 1816 is
        /// larger than 877.
        /// </summary>
        public static string DtaReport_OilQualityTests_ASTMD1816 { get { return Keys_SR.GetString(nameof(DtaReport_OilQualityTests_ASTMD1816)); } }
        public static string DtaReport_OilQualityTests_ASTMD877 { get { return Keys_SR.GetString(nameof(DtaReport_OilQualityTests_ASTMD877)); } }
        public static string DtaReport_OilQualityTests_Color { get { return Keys_SR.GetString(nameof(DtaReport_OilQualityTests_Color)); } }
        public static string DtaReport_OilQualityTests_IFT { get { return Keys_SR.GetString(nameof(DtaReport_OilQualityTests_IFT)); } }
        public static string DtaReport_OilQualityTests_Neutral { get { return Keys_SR.GetString(nameof(DtaReport_OilQualityTests_Neutral)); } }
        /// <summary>
        /// The same character-by-character comparison puts PF100C ahead of PF25C: after "PF", "1"
        /// precedes "2".
        /// </summary>
        public static string DtaReport_OilQualityTests_PF100C { get { return Keys_SR.GetString(nameof(DtaReport_OilQualityTests_PF100C)); } }
        public static string DtaReport_OilQualityTests_PF25C { get { return Keys_SR.GetString(nameof(DtaReport_OilQualityTests_PF25C)); } }
        public static string DtaReport_OilQualityTests_PP10ml { get { return Keys_SR.GetString(nameof(DtaReport_OilQualityTests_PP10ml)); } }
        public static string DtaReport_OilQualityTests_SpGravity { get { return Keys_SR.GetString(nameof(DtaReport_OilQualityTests_SpGravity)); } }
        public static string DtaReport_OilQualityTests_WaterContent { get { return Keys_SR.GetString(nameof(DtaReport_OilQualityTests_WaterContent)); } }
        /// <summary>
        /// OilVolume follows the OilQualityTests cluster because "oilv" sorts after "oilq".
        /// OpenBreakerTests and OutageConditions then continue in plain alphabetical order.
        /// </summary>
        public static string DtaReport_OilVolume { get { return Keys_SR.GetString(nameof(DtaReport_OilVolume)); } }
        public static string DtaReport_OpenBreakerTests { get { return Keys_SR.GetString(nameof(DtaReport_OpenBreakerTests)); } }
        public static string DtaReport_OutageConditions { get { return Keys_SR.GetString(nameof(DtaReport_OutageConditions)); } }
        public static string DtaReport_OutletConductivity { get { return Keys_SR.GetString(nameof(DtaReport_OutletConductivity)); } }
        public static string DtaReport_OutletTemp { get { return Keys_SR.GetString(nameof(DtaReport_OutletTemp)); } }
        /// <summary>
        /// OutOfService comes after OutletConductivity and OutletTemp because, with case ignored,
        /// "outo" follows "outl".
        /// </summary>
        public static string DtaReport_OutOfService { get { return Keys_SR.GetString(nameof(DtaReport_OutOfService)); } }
        /// <summary>
        /// OverallLength and OverallNoArcChutesTests come before the bare OverallTests key.
        /// Comparing "overalll", "overalln" and "overallt" at their eighth letter gives l, n, t.
        /// </summary>
        public static string DtaReport_OverallLength { get { return Keys_SR.GetString(nameof(DtaReport_OverallLength)); } }
        public static string DtaReport_OverallNoArcChutesTests { get { return Keys_SR.GetString(nameof(DtaReport_OverallNoArcChutesTests)); } }
        /// <summary>
        /// The order CapPF, CHMinusBush, CLMinusBush below shows that the ordering ignores case.
        /// With case counted, uppercase H would sort ahead of lowercase a, and CHMinusBush would
        /// come first.
        /// </summary>
        public static string DtaReport_OverallTests { get { return Keys_SR.GetString(nameof(DtaReport_OverallTests)); } }
        public static string DtaReport_OverallTests_CapPF { get { return Keys_SR.GetString(nameof(DtaReport_OverallTests_CapPF)); } }
        public static string DtaReport_OverallTests_CHMinusBush { get { return Keys_SR.GetString(nameof(DtaReport_OverallTests_CHMinusBush)); } }
        public static string DtaReport_OverallTests_CLMinusBush { get { return Keys_SR.GetString(nameof(DtaReport_OverallTests_CLMinusBush)); } }
        public static string DtaReport_OverallTests_CorrFctr { get { return Keys_SR.GetString(nameof(DtaReport_OverallTests_CorrFctr)); } }
        /// <summary>
        /// CTMinusBush comes after CorrFctr for the same reason: "co" precedes "ct" when case is
        /// ignored.
        /// </summary>
        public static string DtaReport_OverallTests_CTMinusBush { get { return Keys_SR.GetString(nameof(DtaReport_OverallTests_CTMinusBush)); } }
        public static string DtaReport_OverallTests_Insulation { get { return Keys_SR.GetString(nameof(DtaReport_OverallTests_Insulation)); } }
        public static string DtaReport_OverallTests_MA { get { return Keys_SR.GetString(nameof(DtaReport_OverallTests_MA)); } }
        public static string DtaReport_OverallTests_PFCorr { get { return Keys_SR.GetString(nameof(DtaReport_OverallTests_PFCorr)); } }
        public static string DtaReport_OverallTests_TestKV { get { return Keys_SR.GetString(nameof(DtaReport_OverallTests_TestKV)); } }
        public static string DtaReport_OverallTests_UnattachedBushingCalc { get { return Keys_SR.GetString(nameof(DtaReport_OverallTests_UnattachedBushingCalc)); } }
        public static string DtaReport_OverallTests_Watts { get { return Keys_SR.GetString(nameof(DtaReport_OverallTests_Watts)); } }
        /// <summary>
        /// DtaReport_OverallTests2K and DtaReport_OverallTestsLG follow the whole "OverallTests_"
        /// cluster, so here the underscore sorts ahead of the digit 2. A plain character-code
        /// comparison would put the digit first, since "2" has a lower code than "_".
        /// </summary>
        public static string DtaReport_OverallTests2K { get { return Keys_SR.GetString(nameof(DtaReport_OverallTests2K)); } }
        public static string DtaReport_OverallTestsLG { get { return Keys_SR.GetString(nameof(DtaReport_OverallTestsLG)); } }
        /// <summary>
        /// PCBContent starts the run of P labels, followed by Phase and the three per-phase serial
        /// number keys.
        /// </summary>
        public static string DtaReport_PCBContent { get { return Keys_SR.GetString(nameof(DtaReport_PCBContent)); } }
        public static string DtaReport_Phase { get { return Keys_SR.GetString(nameof(DtaReport_Phase)); } }
        /// <summary>
        /// PhaseASerialNumber, PhaseBSerialNumber and PhaseCSerialNumber differ by one letter. The
        /// key text is fixed per property, so each phase needs its own property read rather than a
        /// letter passed as an argument.
        /// </summary>
        public static string DtaReport_PhaseASerialNumber { get { return Keys_SR.GetString(nameof(DtaReport_PhaseASerialNumber)); } }
        public static string DtaReport_PhaseBSerialNumber { get { return Keys_SR.GetString(nameof(DtaReport_PhaseBSerialNumber)); } }
        public static string DtaReport_PhaseCSerialNumber { get { return Keys_SR.GetString(nameof(DtaReport_PhaseCSerialNumber)); } }
        public static string DtaReport_PhysicalNameplate { get { return Keys_SR.GetString(nameof(DtaReport_PhysicalNameplate)); } }
        /// <summary>
        /// The PlotItem cluster holds Analytical, Comparison, LeakageChannel and Title. These
        /// properties only return the looked-up text; no formatting or argument substitution
        /// happens in them.
        /// </summary>
        public static string DtaReport_PlotItem_Analytical { get { return Keys_SR.GetString(nameof(DtaReport_PlotItem_Analytical)); } }
        public static string DtaReport_PlotItem_Comparison { get { return Keys_SR.GetString(nameof(DtaReport_PlotItem_Comparison)); } }
        public static string DtaReport_PlotItem_LeakageChannel { get { return Keys_SR.GetString(nameof(DtaReport_PlotItem_LeakageChannel)); } }
        public static string DtaReport_PlotItem_Title { get { return Keys_SR.GetString(nameof(DtaReport_PlotItem_Title)); } }
        /// <summary>
        /// PoleBracedNumber sits between the PlotItem and PotentialTransformer entries: "pol"
        /// follows "plo" and precedes "pot".
        /// </summary>
        public static string DtaReport_PoleBracedNumber { get { return Keys_SR.GetString(nameof(DtaReport_PoleBracedNumber)); } }
        /// <summary>
        /// Besides the measurement suffixes seen in other sections, the
        /// PotentialTransformerOverallTests cluster carries High, Low, Ground and InsulationSystem
        /// labels. Each resolves its own key with the full cluster prefix in front.
        /// </summary>
        public static string DtaReport_PotentialTransformerOverallTests_CapPF { get { return Keys_SR.GetString(nameof(DtaReport_PotentialTransformerOverallTests_CapPF)); } }
        public static string DtaReport_PotentialTransformerOverallTests_CorrFr { get { return Keys_SR.GetString(nameof(DtaReport_PotentialTransformerOverallTests_CorrFr)); } }
        public static string DtaReport_PotentialTransformerOverallTests_Ground { get { return Keys_SR.GetString(nameof(DtaReport_PotentialTransformerOverallTests_Ground)); } }
        public static string DtaReport_PotentialTransformerOverallTests_High { get { return Keys_SR.GetString(nameof(DtaReport_PotentialTransformerOverallTests_High)); } }
        public static string DtaReport_PotentialTransformerOverallTests_InsulationSystem { get { return Keys_SR.GetString(nameof(DtaReport_PotentialTransformerOverallTests_InsulationSystem)); } }
        public static string DtaReport_PotentialTransformerOverallTests_Low { get { return Keys_SR.GetString(nameof(DtaReport_PotentialTransformerOverallTests_Low)); } }
        public static string DtaReport_PotentialTransformerOverallTests_MA { get { return Keys_SR.GetString(nameof(DtaReport_PotentialTransformerOverallTests_MA)); } }
        public static string DtaReport_PotentialTransformerOverallTests_PFCorr { get { return Keys_SR.GetString(nameof(DtaReport_PotentialTransformerOverallTests_PFCorr)); } }
        public static string DtaReport_PotentialTransformerOverallTests_PFMeas { get { return Keys_SR.GetString(nameof(DtaReport_PotentialTransformerOverallTests_PFMeas)); } }
        public static string DtaReport_PotentialTransformerOverallTests_TestKV { get { return Keys_SR.GetString(nameof(DtaReport_PotentialTransformerOverallTests_TestKV)); } }
        public static string DtaReport_PotentialTransformerOverallTests_Watts { get { return Keys_SR.GetString(nameof(DtaReport_PotentialTransformerOverallTests_Watts)); } }
        /// <summary>
        /// Pressure falls between the PotentialTransformer and PTOverall clusters because case is
        /// ignored, giving the order "po", "pr", "pt". A comparison by character code would put
        /// "PT" before both, since uppercase T has a lower code than lowercase o.
        /// </summary>
        public static string DtaReport_Pressure { get { return Keys_SR.GetString(nameof(DtaReport_Pressure)); } }
        /// <summary>
        /// The PTOverall suffixes are combinations of letters and digits, used exactly as written.
        /// They sort character by character with digits ahead of letters, which is why H112HX and
        /// H112HXHYHZ come before H1H2HX.
        /// </summary>
        public static string DtaReport_PTOverall_H1 { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_H1)); } }
        public static string DtaReport_PTOverall_H112HX { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_H112HX)); } }
        public static string DtaReport_PTOverall_H112HXHYHZ { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_H112HXHYHZ)); } }
        public static string DtaReport_PTOverall_H1H2HX { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_H1H2HX)); } }
        public static string DtaReport_PTOverall_H1H2HXHY { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_H1H2HXHY)); } }
        public static string DtaReport_PTOverall_H1H2HXHYHZ { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_H1H2HXHYHZ)); } }
        public static string DtaReport_PTOverall_H1HXHY { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_H1HXHY)); } }
        /// <summary>
        /// H2 opens a second run that follows the same scheme as the H1 entries above, with H212HX,
        /// H212HZHYHX and H2HYHX. Each is its own key, so the two runs can be changed
        /// independently.
        /// </summary>
        public static string DtaReport_PTOverall_H2 { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_H2)); } }
        public static string DtaReport_PTOverall_H212HX { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_H212HX)); } }
        public static string DtaReport_PTOverall_H212HZHYHX { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_H212HZHYHX)); } }
        public static string DtaReport_PTOverall_H2HYHX { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_H2HYHX)); } }
        /// <summary>
        /// HX, HY, HZ and IEX close the PTOverall cluster. Although their suffixes are short, their
        /// keys still carry the full prefix, for example "DtaReport_PTOverall_HX".
        /// </summary>
        public static string DtaReport_PTOverall_HX { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_HX)); } }
        public static string DtaReport_PTOverall_HY { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_HY)); } }
        public static string DtaReport_PTOverall_HZ { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_HZ)); } }
        public static string DtaReport_PTOverall_IEX { get { return Keys_SR.GetString(nameof(DtaReport_PTOverall_IEX)); } }
        /// <summary>
        /// Ratings and RecessDepth come before the Recloser cluster: "rat" precedes "rec", and
        /// "recess" precedes "reclos" because e comes before l.
        /// </summary>
        public static string DtaReport_Ratings { get { return Keys_SR.GetString(nameof(DtaReport_Ratings)); } }
        public static string DtaReport_RecessDepth { get { return Keys_SR.GetString(nameof(DtaReport_RecessDepth)); } }
        /// <summary>
        /// The Recloser labels join the suffix directly to the word Recloser, with no underscore,
        /// unlike the other sectioned clusters. The cluster is marked only by the shared text
        /// "DtaReport_Recloser", and each key is still just the property name, for example
        /// "DtaReport_RecloserBreaker".
        /// </summary>
        public static string DtaReport_RecloserBreaker { get { return Keys_SR.GetString(nameof(DtaReport_RecloserBreaker)); } }
        public static string DtaReport_RecloserCapacitance { get { return Keys_SR.GetString(nameof(DtaReport_RecloserCapacitance)); } }
        public static string DtaReport_RecloserCorrFactor { get { return Keys_SR.GetString(nameof(DtaReport_RecloserCorrFactor)); } }
        public static string DtaReport_RecloserHVLead { get { return Keys_SR.GetString(nameof(DtaReport_RecloserHVLead)); } }
        public static string DtaReport_RecloserMA { get { return Keys_SR.GetString(nameof(DtaReport_RecloserMA)); } }
        /// <summary>
        /// RecloserPF sorts before RecloserPhase because case is ignored: "pf" and "ph" differ at f
        /// versus h.
        /// </summary>
        public static string DtaReport_RecloserPF { get { return Keys_SR.GetString(nameof(DtaReport_RecloserPF)); } }
        public static string DtaReport_RecloserPhase { get { return Keys_SR.GetString(nameof(DtaReport_RecloserPhase)); } }
        public static string DtaReport_RecloserRedLead { get { return Keys_SR.GetString(nameof(DtaReport_RecloserRedLead)); } }
        public static string DtaReport_RecloserTestKV { get { return Keys_SR.GetString(nameof(DtaReport_RecloserTestKV)); } }
        public static string DtaReport_RecloserTLI { get { return Keys_SR.GetString(nameof(DtaReport_RecloserTLI)); } }
        public static string DtaReport_RecloserWatts { get { return Keys_SR.GetString(nameof(DtaReport_RecloserWatts)); } }
        /// <summary>
        /// ReportSource follows the Recloser run because "recl" precedes "repo".
        /// </summary>
        public static string DtaReport_ReportSource { get { return Keys_SR.GetString(nameof(DtaReport_ReportSource)); } }
        /// <summary>
        /// The RotatingMachinery clusters that follow are told apart by their second word:
        /// HiPotentialTests, InsulationResistance, OverallPlot, OverallTests and WindingResistence.
        /// That word is spelled out in full in every key and sets the order of the clusters among
        /// themselves.
        /// </summary>
        public static string DtaReport_RotatingMachineryHiPotentialTests_Energize { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryHiPotentialTests_Energize)); } }
        public static string DtaReport_RotatingMachineryHiPotentialTests_Ground { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryHiPotentialTests_Ground)); } }
        public static string DtaReport_RotatingMachineryHiPotentialTests_Info { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryHiPotentialTests_Info)); } }
        public static string DtaReport_RotatingMachineryHiPotentialTests_Minutes { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryHiPotentialTests_Minutes)); } }
        public static string DtaReport_RotatingMachineryHiPotentialTests_PF { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryHiPotentialTests_PF)); } }
        public static string DtaReport_RotatingMachineryHiPotentialTests_TestKV { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryHiPotentialTests_TestKV)); } }
        public static string DtaReport_RotatingMachineryHiPotentialTests_UAmps { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryHiPotentialTests_UAmps)); } }
        /// <summary>
        /// This cluster has both Meg and Meg20C. The shorter name sorts first, because a name that
        /// is a prefix of another comes before it.
        /// </summary>
        public static string DtaReport_RotatingMachineryInsulationResistance_CorrFactor { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryInsulationResistance_CorrFactor)); } }
        public static string DtaReport_RotatingMachineryInsulationResistance_Energize { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryInsulationResistance_Energize)); } }
        public static string DtaReport_RotatingMachineryInsulationResistance_Ground { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryInsulationResistance_Ground)); } }
        public static string DtaReport_RotatingMachineryInsulationResistance_Meg { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryInsulationResistance_Meg)); } }
        public static string DtaReport_RotatingMachineryInsulationResistance_Meg20C { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryInsulationResistance_Meg20C)); } }
        public static string DtaReport_RotatingMachineryInsulationResistance_TestKV { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryInsulationResistance_TestKV)); } }
        /// <summary>
        /// DtaReport_RotatingMachineryOverallPlot is a heading key and
        /// DtaReport_RotatingMachineryOverallPlot_GroupName is a separate one. Both come before the
        /// OverallTests cluster because "plot" sorts before "tests".
        /// </summary>
        public static string DtaReport_RotatingMachineryOverallPlot { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallPlot)); } }
        public static string DtaReport_RotatingMachineryOverallPlot_GroupName { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallPlot_GroupName)); } }
        /// <summary>
        /// RotatingMachineryOverallTests is the largest cluster in this range, running from ACWatts
        /// to Watts. It repeats suffixes found elsewhere (CapPF, MA, PFCorr, PFMeas, TestKV, Watts)
        /// under its own prefix, so its text can differ from same-suffix labels in other sections.
        /// </summary>
        public static string DtaReport_RotatingMachineryOverallTests_ACWatts { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_ACWatts)); } }
        public static string DtaReport_RotatingMachineryOverallTests_CapPF { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_CapPF)); } }
        public static string DtaReport_RotatingMachineryOverallTests_Energize { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_Energize)); } }
        public static string DtaReport_RotatingMachineryOverallTests_Ground { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_Ground)); } }
        public static string DtaReport_RotatingMachineryOverallTests_Insulation { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_Insulation)); } }
        public static string DtaReport_RotatingMachineryOverallTests_IRAuto { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_IRAuto)); } }
        public static string DtaReport_RotatingMachineryOverallTests_MA { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_MA)); } }
        public static string DtaReport_RotatingMachineryOverallTests_Num { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_Num)); } }
        public static string DtaReport_RotatingMachineryOverallTests_PFCorr { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_PFCorr)); } }
        public static string DtaReport_RotatingMachineryOverallTests_PFMeas { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_PFMeas)); } }
        public static string DtaReport_RotatingMachineryOverallTests_RIV { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_RIV)); } }
        public static string DtaReport_RotatingMachineryOverallTests_TestKV { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_TestKV)); } }
        /// <summary>
        /// TipUp, UST and Watts end the cluster in plain alphabetical order: "tip" precedes "ust",
        /// which precedes "wat".
        /// </summary>
        public static string DtaReport_RotatingMachineryOverallTests_TipUp { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_TipUp)); } }
        public static string DtaReport_RotatingMachineryOverallTests_UST { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_UST)); } }
        public static string DtaReport_RotatingMachineryOverallTests_Watts { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryOverallTests_Watts)); } }
        /// <summary>
        /// This cluster mixes labels such as Manufacturer, Model and Serial with Conductor,
        /// CorrFactor, Phase and Temp. All share one prefix, so every key here begins with
        /// "DtaReport_RotatingMachineryWindingResistence_".
        /// </summary>
        public static string DtaReport_RotatingMachineryWindingResistence_Conductor { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryWindingResistence_Conductor)); } }
        public static string DtaReport_RotatingMachineryWindingResistence_CorrFactor { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryWindingResistence_CorrFactor)); } }
        public static string DtaReport_RotatingMachineryWindingResistence_Manufacturer { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryWindingResistence_Manufacturer)); } }
        public static string DtaReport_RotatingMachineryWindingResistence_Model { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryWindingResistence_Model)); } }
        /// <summary>
        /// Mohms and Mohms25C, like Meg and Meg20C above, pair a base label with a longer variant.
        /// Each resolves its own key, so the two texts are maintained separately.
        /// </summary>
        public static string DtaReport_RotatingMachineryWindingResistence_Mohms { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryWindingResistence_Mohms)); } }
        public static string DtaReport_RotatingMachineryWindingResistence_Mohms25C { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryWindingResistence_Mohms25C)); } }
        public static string DtaReport_RotatingMachineryWindingResistence_Phase { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryWindingResistence_Phase)); } }
        public static string DtaReport_RotatingMachineryWindingResistence_Serial { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryWindingResistence_Serial)); } }
        public static string DtaReport_RotatingMachineryWindingResistence_Temp { get { return Keys_SR.GetString(nameof(DtaReport_RotatingMachineryWindingResistence_Temp)); } }
        /// <summary>
        /// Rotor, SerialNumber and ServiceFactor are unprefixed. Rotor follows the
        /// RotatingMachinery entries because "rotat" precedes "rotor".
        /// </summary>
        public static string DtaReport_Rotor { get { return Keys_SR.GetString(nameof(DtaReport_Rotor)); } }
        public static string DtaReport_SerialNumber { get { return Keys_SR.GetString(nameof(DtaReport_SerialNumber)); } }
        public static string DtaReport_ServiceFactor { get { return Keys_SR.GetString(nameof(DtaReport_ServiceFactor)); } }
        /// <summary>
        /// SessionNotes and SessionTestDate resolve plain label keys. Only the label text returned
        /// by GetString comes from here, not any session value.
        /// </summary>
        public static string DtaReport_SessionNotes { get { return Keys_SR.GetString(nameof(DtaReport_SessionNotes)); } }
        public static string DtaReport_SessionTestDate { get { return Keys_SR.GetString(nameof(DtaReport_SessionTestDate)); } }
        /// <summary>
        /// The SF6DeadTankBreakerOverallTests cluster follows SessionTestDate because, with case
        /// ignored, "se" precedes "sf". This cluster closes the list.
        /// </summary>
        public static string DtaReport_SF6DeadTankBreakerOverallTests_Breaker { get { return Keys_SR.GetString(nameof(DtaReport_SF6DeadTankBreakerOverallTests_Breaker)); } }
        public static string DtaReport_SF6DeadTankBreakerOverallTests_BusFt { get { return Keys_SR.GetString(nameof(DtaReport_SF6DeadTankBreakerOverallTests_BusFt)); } }
        /// <summary>
        /// BusFt comes before Bushing because "busf" and "bush" differ at f versus h.
        /// </summary>
        public static string DtaReport_SF6DeadTankBreakerOverallTests_Bushing { get { return Keys_SR.GetString(nameof(DtaReport_SF6DeadTankBreakerOverallTests_Bushing)); } }
        public static string DtaReport_SF6DeadTankBreakerOverallTests_CapPF { get { return Keys_SR.GetString(nameof(DtaReport_SF6DeadTankBreakerOverallTests_CapPF)); } }
        public static string DtaReport_SF6DeadTankBreakerOverallTests_Connections { get { return Keys_SR.GetString(nameof(DtaReport_SF6DeadTankBreakerOverallTests_Connections)); } }
        public static string DtaReport_SF6DeadTankBreakerOverallTests_CorrFctr { get { return Keys_SR.GetString(nameof(DtaReport_SF6DeadTankBreakerOverallTests_CorrFctr)); } }
        public static string DtaReport_SF6DeadTankBreakerOverallTests_HV { get { return Keys_SR.GetString(nameof(DtaReport_SF6DeadTankBreakerOverallTests_HV)); } }
        public static string DtaReport_SF6DeadTankBreakerOverallTests_Ins { get { return Keys_SR.GetString(nameof(DtaReport_SF6DeadTankBreakerOverallTests_Ins)); } }
        public static string DtaReport_SF6DeadTankBreakerOverallTests_MA { get { return Keys_SR.GetString(nameof(DtaReport_SF6DeadTankBreakerOverallTests_MA)); } }
        public static string DtaReport_SF6DeadTankBreakerOverallTests_Num { get { return Keys_SR.GetString(nameof(DtaReport_SF6DeadTankBreakerOverallTests_Num)); } }
        public static string DtaReport_SF6DeadTankBreakerOverallTests_PFCorr { get { return Keys_SR.GetString(nameof(DtaReport_SF6DeadTankBreakerOverallTests_PFCorr)); } }
        public static string DtaReport_SF6DeadTankBreakerOverallTests_PFMeas { get { return Keys_SR.GetString(nameof(DtaReport_SF6DeadTankBreakerOverallTests_PFMeas)); } }
        /// <summary>
        /// Ph is the final entry. Like the rest, it takes its key from nameof, here
        /// "DtaReport_SF6DeadTankBreakerOverallTests_Ph", so its text depends only on what
        /// GetString returns for that name.
        /// </summary>
        public static string DtaReport_SF6DeadTankBreakerOverallTests_Ph { get { return Keys_SR.GetString(nameof(DtaReport_SF6DeadTankBreakerOverallTests_Ph)); } }
    }
}
