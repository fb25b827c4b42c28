/*
 * Supplies report captions as read-only static string properties, each of which passes a fixed key
 * to SR.Keys_SR.GetString and returns that result unchanged. In every getter here the key literal
 * is the property's own name, so call sites name a caption as a compile-time member instead of
 * typing the key by hand. The properties are sorted by key without regard to case and fall into
 * groups by the segment after DtaReport_, such as CapacitorTests or
 * CurrentTransformerTurnsRatioTests. No field or cache is declared here, so no call order is
 * needed and each read repeats the lookup.
 */
using System.Resources;

namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    public partial class SR
    {
        /// <summary>
        /// Each property looks up the resource key spelled the same as its own name. When renaming
        /// a property, keep the string literal unchanged unless the resource files are renamed too,
        /// or the caption will no longer match its entry.
        /// </summary>
        public static string DtaReport_BushingNameplate_KV
        {
            // The getter stores nothing, so every read calls SR.Keys_SR.GetString again. A caption
            // read after the lookup source changes reflects that change.
            get
            {
                // GetString is reached through the class name, so no SR instance is created.
                // Because the key is an ordinary string literal, a typo in it still compiles, and
                // the mismatch only shows when the caption is read at run time.
                return SR.Keys_SR.GetString("DtaReport_BushingNameplate_KV");
            }
        }

        /// <summary>
        /// Like every property in this class, this one has a getter and no setter, so callers can
        /// read the caption but cannot assign a replacement. The suffix Manufacturer also appears
        /// under CapacitorBankAddlNameplate, ContactResistence and
        /// CurrentTransformerTurnsRatioTests. Each is its own key, so editing the Bushing text
        /// changes no other group.
        /// </summary>
        public static string DtaReport_BushingNameplate_Manufacturer
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_BushingNameplate_Manufacturer");
            }
        }

        /// <summary>
        /// Serial is also a suffix under CapacitorNameplate and ContactResistence, while
        /// CurrentTransformerTurnsRatioTests uses SerialNumber. A search for one spelling will miss
        /// the other, so check both when tracing where a serial caption comes from.
        /// </summary>
        public static string DtaReport_BushingNameplate_Serial
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_BushingNameplate_Serial");
            }
        }

        /// <summary>
        /// Type also exists under CapacitorNameplate. Both properties live in one static class, and
        /// only the group segment in each name keeps the two members from colliding. A property
        /// named with the suffix alone would clash with the other group.
        /// </summary>
        public static string DtaReport_BushingNameplate_Type
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_BushingNameplate_Type");
            }
        }

        /// <summary>
        /// Year is the last of the five Bushing keys: KV, Manufacturer, Serial, Type and Year. To
        /// keep the listing easy to scan, insert any new Bushing caption among them in the same
        /// case-insensitive order.
        /// </summary>
        public static string DtaReport_BushingNameplate_Year
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_BushingNameplate_Year");
            }
        }

        /// <summary>
        /// The CapacitorBankAddlNameplate group uses its own key prefix, separate from
        /// CapacitorNameplate. The two groups are not interchangeable even where the suffixes
        /// match, such as Manufacturer and Mfr.
        /// </summary>
        public static string DtaReport_CapacitorBankAddlNameplate_Capacitance
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankAddlNameplate_Capacitance");
            }
        }

        /// <summary>
        /// The suffix CapNameplate is not the bare DtaReport_CapacitorNameplate key further down.
        /// The two strings differ, so they are two separate lookups even though both mention a
        /// nameplate.
        /// </summary>
        public static string DtaReport_CapacitorBankAddlNameplate_CapNameplate
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankAddlNameplate_CapNameplate");
            }
        }

        /// <summary>
        /// Kvar, with only its first letter capitalized, appears in this group and nowhere else in
        /// the class. Copy the casing exactly as the literal shows if the key is reused.
        /// </summary>
        public static string DtaReport_CapacitorBankAddlNameplate_Kvar
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankAddlNameplate_Kvar");
            }
        }

        public static string DtaReport_CapacitorBankAddlNameplate_Manufacturer
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankAddlNameplate_Manufacturer");
            }
        }

        /// <summary>
        /// NeutralCapacitor and PhaseCapacitor are a pair in this group, and each reads its own
        /// entry. NeutralTests in CapacitorBankOverallTests is a third, unrelated key, even though
        /// the names overlap.
        /// </summary>
        public static string DtaReport_CapacitorBankAddlNameplate_NeutralCapacitor
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankAddlNameplate_NeutralCapacitor");
            }
        }

        /// <summary>
        /// PercentPf ends in a lowercase f, unlike the PF-ending suffixes in the CapacitorNameplate
        /// group. The literal is passed exactly as written, so keep that casing when copying it.
        /// </summary>
        public static string DtaReport_CapacitorBankAddlNameplate_PercentPf
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankAddlNameplate_PercentPf");
            }
        }

        public static string DtaReport_CapacitorBankAddlNameplate_PhaseCapacitor
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankAddlNameplate_PhaseCapacitor");
            }
        }

        /// <summary>
        /// Voltage also appears as a suffix under CoreGroundTest. ContactResistence and DFR use
        /// Volts instead. Each group has to be given its own exact suffix.
        /// </summary>
        public static string DtaReport_CapacitorBankAddlNameplate_Voltage
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankAddlNameplate_Voltage");
            }
        }

        /// <summary>
        /// This key has no underscore suffix. It is a standalone caption, not a member of the
        /// OverallTests group below it.
        /// </summary>
        public static string DtaReport_CapacitorBankOverallPlot
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallPlot");
            }
        }

        /// <summary>
        /// The CapacitorBankOverallTests keys repeat suffixes used under CapacitorTests, such as
        /// CorrFctr, mA, Num, PFCorr, PFMeas, Phase, TestkV and Watts. Each group still reads its
        /// own key, so the two sets can be translated differently.
        /// </summary>
        public static string DtaReport_CapacitorBankOverallTests_CapInd
        {
            get
            {
                // CapInd also appears in CapBankBalancing under the shorter prefix. The two keys
                // are different strings, so each group's caption can be edited on its own.
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_CapInd");
            }
        }

        public static string DtaReport_CapacitorBankOverallTests_Config
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_Config");
            }
        }

        /// <summary>
        /// CorrFctr has three spellings in this class. CorrFctr is used here and in CapacitorTests
        /// and DefResistWindingTests, CorrFactor in CurrentTransformerOverallTests, and CorrFact in
        /// CurrentTransformerTests. When adding a property, reuse the spelling of the group being
        /// edited.
        /// </summary>
        public static string DtaReport_CapacitorBankOverallTests_CorrFctr
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_CorrFctr");
            }
        }

        public static string DtaReport_CapacitorBankOverallTests_DeltaCap
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_DeltaCap");
            }
        }

        /// <summary>
        /// GroupTests, Nameplate and NeutralTests sit in the same group as the column-style
        /// suffixes around them. The code treats them as ordinary keys, with nothing that sets
        /// section titles apart from other captions.
        /// </summary>
        public static string DtaReport_CapacitorBankOverallTests_GroupTests
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_GroupTests");
            }
        }

        /// <summary>
        /// The suffix is a lowercase "mA", while the CouplingCapacitor and
        /// CurrentTransformerOverallTests groups use "MA". Keys are passed exactly as written, so
        /// keep each group's casing as it is.
        /// </summary>
        public static string DtaReport_CapacitorBankOverallTests_mA
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_mA");
            }
        }

        /// <summary>
        /// MaxVolt shares only the Max start with MaxLim in the current-transformer groups. No code
        /// links the two, and each is its own entry.
        /// </summary>
        public static string DtaReport_CapacitorBankOverallTests_MaxVolt
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_MaxVolt");
            }
        }

        public static string DtaReport_CapacitorBankOverallTests_Nameplate
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_Nameplate");
            }
        }

        public static string DtaReport_CapacitorBankOverallTests_NeutralTests
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_NeutralTests");
            }
        }

        /// <summary>
        /// Num appears as a suffix in four groups: CapacitorBankOverallTests, CapacitorTests,
        /// CapBankBalancing and CurrentTransformerTests. That makes four keys, each needing its own
        /// resource entry.
        /// </summary>
        public static string DtaReport_CapacitorBankOverallTests_Num
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_Num");
            }
        }

        /// <summary>
        /// PFCorr and PFMeas also appear under CapacitorTests and CurrentTransformerOverallTests.
        /// CurrentTransformerTests puts PCent in front of both, and CouplingCapacitorOverallTests
        /// has PFMeas but no PFCorr.
        /// </summary>
        public static string DtaReport_CapacitorBankOverallTests_PFCorr
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_PFCorr");
            }
        }

        public static string DtaReport_CapacitorBankOverallTests_PFMeas
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_PFMeas");
            }
        }

        public static string DtaReport_CapacitorBankOverallTests_Phase
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_Phase");
            }
        }

        /// <summary>
        /// TestkV has a lowercase k here and in CapacitorTests and CurrentTransformerTests.
        /// CouplingCapacitorOverallTests and CurrentTransformerOverallTests use TestKV instead.
        /// Copy the casing of the group being edited, since the literal is passed as written.
        /// </summary>
        public static string DtaReport_CapacitorBankOverallTests_TestkV
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_TestkV");
            }
        }

        /// <summary>
        /// Watts is one of five keys with this suffix. The others are under CapacitorTests,
        /// CouplingCapacitorOverallTests, CurrentTransformerOverallTests and
        /// CurrentTransformerTests, and each reads its own entry.
        /// </summary>
        public static string DtaReport_CapacitorBankOverallTests_Watts
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorBankOverallTests_Watts");
            }
        }

        /// <summary>
        /// This is the bare group key. It sits alongside the suffixed keys that follow, and each
        /// one is a separate lookup.
        /// </summary>
        public static string DtaReport_CapacitorNameplate
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorNameplate");
            }
        }

        /// <summary>
        /// CapId is cased Id here, while CapacitorTests uses ID and the two current-transformer
        /// ratio groups use WindingID. These are separate keys, and no property maps one onto
        /// another.
        /// </summary>
        public static string DtaReport_CapacitorNameplate_CapId
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorNameplate_CapId");
            }
        }

        /// <summary>
        /// CapPF and PF are two keys within this group. CapPF also appears under
        /// CouplingCapacitorOverallTests and CurrentTransformerOverallTests, and
        /// CurrentTransformerTests has CappF with a lowercase p.
        /// </summary>
        public static string DtaReport_CapacitorNameplate_CapPF
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorNameplate_CapPF");
            }
        }

        public static string DtaReport_CapacitorNameplate_Catalog
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorNameplate_Catalog");
            }
        }

        public static string DtaReport_CapacitorNameplate_Class
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorNameplate_Class");
            }
        }

        public static string DtaReport_CapacitorNameplate_Drawing
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorNameplate_Drawing");
            }
        }

        /// <summary>
        /// Mfr is the only key in this class with that suffix. The Bushing and
        /// CapacitorBankAddlNameplate groups use Manufacturer, so a rename to line these up would
        /// also require a change to the resource entry.
        /// </summary>
        public static string DtaReport_CapacitorNameplate_Mfr
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorNameplate_Mfr");
            }
        }

        public static string DtaReport_CapacitorNameplate_PF
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorNameplate_PF");
            }
        }

        public static string DtaReport_CapacitorNameplate_Serial
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorNameplate_Serial");
            }
        }

        public static string DtaReport_CapacitorNameplate_Style
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorNameplate_Style");
            }
        }

        public static string DtaReport_CapacitorNameplate_Type
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorNameplate_Type");
            }
        }

        /// <summary>
        /// This is the bare group key for the CapacitorTests captions that follow.
        /// </summary>
        public static string DtaReport_CapacitorTests
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorTests");
            }
        }

        /// <summary>
        /// Cap is a complete suffix of its own in this group. It is not a prefix that combines with
        /// other keys, and CapId and CapInd are separate strings elsewhere.
        /// </summary>
        public static string DtaReport_CapacitorTests_Cap
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorTests_Cap");
            }
        }

        public static string DtaReport_CapacitorTests_CorrFctr
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorTests_CorrFctr");
            }
        }

        /// <summary>
        /// ID is fully uppercase here. Because the property name and the literal must match the
        /// resource entry, do not normalize it to Id to match CapacitorNameplate_CapId.
        /// </summary>
        public static string DtaReport_CapacitorTests_ID
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorTests_ID");
            }
        }

        /// <summary>
        /// The lowercase mA spelling is shared by this group, CapacitorBankOverallTests and
        /// CurrentTransformerTests. Only the CouplingCapacitor and CurrentTransformerOverallTests
        /// groups differ.
        /// </summary>
        public static string DtaReport_CapacitorTests_mA
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorTests_mA");
            }
        }

        public static string DtaReport_CapacitorTests_Num
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorTests_Num");
            }
        }

        public static string DtaReport_CapacitorTests_PFCorr
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorTests_PFCorr");
            }
        }

        public static string DtaReport_CapacitorTests_PFMeas
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorTests_PFMeas");
            }
        }

        /// <summary>
        /// Phase is a suffix in CapacitorBankOverallTests, CapacitorTests, CurrentTransformerTests
        /// and DefResistWindingTests. CapBankBalancing has PhaseA and PhaseC instead, with no plain
        /// Phase.
        /// </summary>
        public static string DtaReport_CapacitorTests_Phase
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorTests_Phase");
            }
        }

        public static string DtaReport_CapacitorTests_TestkV
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorTests_TestkV");
            }
        }

        public static string DtaReport_CapacitorTests_Watts
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapacitorTests_Watts");
            }
        }

        /// <summary>
        /// The CapBankBalancing group uses a shorter prefix than CapacitorBank. Both prefixes must
        /// match the resource entries exactly as written.
        /// </summary>
        public static string DtaReport_CapBankBalancing_Balancing
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_Balancing");
            }
        }

        /// <summary>
        /// Balancing and BalancingCurrents are separate keys even though one name starts with the
        /// other. Each getter passes its whole literal, so neither caption is built from the other.
        /// </summary>
        public static string DtaReport_CapBankBalancing_BalancingCurrents
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_BalancingCurrents");
            }
        }

        public static string DtaReport_CapBankBalancing_CapacitorIdentification
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_CapacitorIdentification");
            }
        }

        public static string DtaReport_CapBankBalancing_CapInd
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_CapInd");
            }
        }

        /// <summary>
        /// DeltaI and PCentDeltaI are two independent keys. No code here derives one caption from
        /// the other, so both need their own entries.
        /// </summary>
        public static string DtaReport_CapBankBalancing_DeltaI
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_DeltaI");
            }
        }

        public static string DtaReport_CapBankBalancing_Group
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_Group");
            }
        }

        /// <summary>
        /// Manual here and IFManual under CurrentTransformerTests are different keys. Changing the
        /// text of one leaves the other as it was.
        /// </summary>
        public static string DtaReport_CapBankBalancing_Manual
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_Manual");
            }
        }

        public static string DtaReport_CapBankBalancing_Num
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_Num");
            }
        }

        public static string DtaReport_CapBankBalancing_OverallAnalysis
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_OverallAnalysis");
            }
        }

        /// <summary>
        /// PCentDC and PCentDeltaI share the PCent start, and CurrentTransformerTests uses the same
        /// start for PCentPFCorr and PCentPFMeas. Each is still a single whole key.
        /// </summary>
        public static string DtaReport_CapBankBalancing_PCentDC
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_PCentDC");
            }
        }

        public static string DtaReport_CapBankBalancing_PCentDeltaI
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_PCentDeltaI");
            }
        }

        /// <summary>
        /// The key is spelled "PhasdB" and is passed through unchanged. Correcting the spelling
        /// here alone would break the lookup.
        /// </summary>
        public static string DtaReport_CapBankBalancing_PhasdB
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_PhasdB");
            }
        }

        /// <summary>
        /// Only PhaseA and PhaseC keys appear in this group. Do not assume a matching key exists
        /// for another phase without adding it to the resources.
        /// </summary>
        public static string DtaReport_CapBankBalancing_PhaseA
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_PhaseA");
            }
        }

        public static string DtaReport_CapBankBalancing_PhaseC
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_PhaseC");
            }
        }

        public static string DtaReport_CapBankBalancing_Ratings
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_Ratings");
            }
        }

        public static string DtaReport_CapBankBalancing_Section
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_Section");
            }
        }

        /// <summary>
        /// Unit here and Units under DefResistWindingTests differ by one letter and are separate
        /// keys. Picking the wrong property gives the other group's caption without any compile
        /// error.
        /// </summary>
        public static string DtaReport_CapBankBalancing_Unit
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CapBankBalancing_Unit");
            }
        }

        /// <summary>
        /// CelsiusAbbreviation has no group segment after DtaReport_. DFR_Temp is a separate key,
        /// and nothing in this class combines the two captions.
        /// </summary>
        public static string DtaReport_CelsiusAbbreviation
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CelsiusAbbreviation");
            }
        }

        /// <summary>
        /// From here to Coolant, most keys have no group segment: Check, ClosedBreakerTests, Code,
        /// Color, ConditionOutage, ConfigContactResistance, ContactResistance and Coolant. Each one
        /// is a single standalone lookup, the same as the grouped keys.
        /// </summary>
        public static string DtaReport_Check
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_Check");
            }
        }

        public static string DtaReport_ClosedBreakerTests
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ClosedBreakerTests");
            }
        }

        public static string DtaReport_Code
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_Code");
            }
        }

        public static string DtaReport_Color
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_Color");
            }
        }

        public static string DtaReport_ConditionOutage
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ConditionOutage");
            }
        }

        /// <summary>
        /// The ConfigContactResist group mixes worded suffixes with the single letters I, R and V.
        /// Those letters are whole suffixes, and they stay exactly as written in both the property
        /// name and the literal.
        /// </summary>
        public static string DtaReport_ConfigContactResist_Breaker
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ConfigContactResist_Breaker");
            }
        }

        public static string DtaReport_ConfigContactResist_BusLength
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ConfigContactResist_BusLength");
            }
        }

        public static string DtaReport_ConfigContactResist_Energize
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ConfigContactResist_Energize");
            }
        }

        public static string DtaReport_ConfigContactResist_I
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ConfigContactResist_I");
            }
        }

        public static string DtaReport_ConfigContactResist_Insulators
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ConfigContactResist_Insulators");
            }
        }

        public static string DtaReport_ConfigContactResist_Label
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ConfigContactResist_Label");
            }
        }

        /// <summary>
        /// Measure also appears under CouplingCapacitorOverallTests. These are two keys, and each
        /// group reads its own entry.
        /// </summary>
        public static string DtaReport_ConfigContactResist_Measure
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ConfigContactResist_Measure");
            }
        }

        public static string DtaReport_ConfigContactResist_R
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ConfigContactResist_R");
            }
        }

        public static string DtaReport_ConfigContactResist_V
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ConfigContactResist_V");
            }
        }

        /// <summary>
        /// The key ConfigContactResistance, with no underscore, differs from the
        /// ConfigContactResist_ prefix above. The two name different resource entries.
        /// </summary>
        public static string DtaReport_ConfigContactResistance
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ConfigContactResistance");
            }
        }

        /// <summary>
        /// Title is the only suffix under ConfigurablePowerFactorTest. Despite the underscore, this
        /// key has no sibling keys in this class.
        /// </summary>
        public static string DtaReport_ConfigurablePowerFactorTest_Title
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ConfigurablePowerFactorTest_Title");
            }
        }

        /// <summary>
        /// The key ContactResistance is spelled correctly, while the group below uses
        /// "ContactResistence". Both spellings are real keys and must stay as they are.
        /// </summary>
        public static string DtaReport_ContactResistance
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ContactResistance");
            }
        }

        /// <summary>
        /// The "Resistence" spelling is part of the key string. Changing it in code without
        /// changing the resources breaks the lookup.
        /// </summary>
        public static string DtaReport_ContactResistence_Connection
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ContactResistence_Connection");
            }
        }

        public static string DtaReport_ContactResistence_ContactResUOhms
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ContactResistence_ContactResUOhms");
            }
        }

        public static string DtaReport_ContactResistence_Manufacturer
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ContactResistence_Manufacturer");
            }
        }

        public static string DtaReport_ContactResistence_PI
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ContactResistence_PI");
            }
        }

        public static string DtaReport_ContactResistence_Serial
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ContactResistence_Serial");
            }
        }

        /// <summary>
        /// T1Mohms and T2Mohms are separate keys. Each column reads its own entry.
        /// </summary>
        public static string DtaReport_ContactResistence_T1Mohms
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ContactResistence_T1Mohms");
            }
        }

        public static string DtaReport_ContactResistence_T2Mohms
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ContactResistence_T2Mohms");
            }
        }

        /// <summary>
        /// Volts is used here and under DFR, while CapacitorBankAddlNameplate and CoreGroundTest
        /// use Voltage. Group membership, not meaning, decides which suffix a new property copies.
        /// </summary>
        public static string DtaReport_ContactResistence_Volts
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_ContactResistence_Volts");
            }
        }

        /// <summary>
        /// Coolant is a standalone key. Keys are sorted here without regard to case, so Coolant
        /// comes before CoreGroundTest because l sorts before r.
        /// </summary>
        public static string DtaReport_Coolant
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_Coolant");
            }
        }

        /// <summary>
        /// The bare CoreGroundTest key sits next to its suffixed keys. The Resistence spelling
        /// below is also part of the key.
        /// </summary>
        public static string DtaReport_CoreGroundTest
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CoreGroundTest");
            }
        }

        public static string DtaReport_CoreGroundTest_Resistence
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CoreGroundTest_Resistence");
            }
        }

        public static string DtaReport_CoreGroundTest_Voltage
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CoreGroundTest_Voltage");
            }
        }

        public static string DtaReport_CouplingCapacitorOverallTests_CapPF
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CouplingCapacitorOverallTests_CapPF");
            }
        }

        /// <summary>
        /// Insulation here and InsulationSystem under DFR are separate keys. The longer one is not
        /// built by adding text to the shorter.
        /// </summary>
        public static string DtaReport_CouplingCapacitorOverallTests_Insulation
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CouplingCapacitorOverallTests_Insulation");
            }
        }

        public static string DtaReport_CouplingCapacitorOverallTests_MA
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CouplingCapacitorOverallTests_MA");
            }
        }

        public static string DtaReport_CouplingCapacitorOverallTests_Measure
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CouplingCapacitorOverallTests_Measure");
            }
        }

        public static string DtaReport_CouplingCapacitorOverallTests_PFMeas
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CouplingCapacitorOverallTests_PFMeas");
            }
        }

        /// <summary>
        /// The suffix "Porc" is used as it stands in the key.
        /// </summary>
        public static string DtaReport_CouplingCapacitorOverallTests_Porc
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CouplingCapacitorOverallTests_Porc");
            }
        }

        public static string DtaReport_CouplingCapacitorOverallTests_TestKV
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CouplingCapacitorOverallTests_TestKV");
            }
        }

        public static string DtaReport_CouplingCapacitorOverallTests_Watts
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CouplingCapacitorOverallTests_Watts");
            }
        }

        /// <summary>
        /// CreepDistance comes before CTNameplate because the order ignores case: r sorts before t,
        /// even though uppercase T comes first in a plain ordinal comparison.
        /// </summary>
        public static string DtaReport_CreepDistance
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CreepDistance");
            }
        }

        /// <summary>
        /// CTNameplate is a standalone caption. Its abbreviation differs from the
        /// CurrentTransformer prefix used by the groups that follow.
        /// </summary>
        public static string DtaReport_CTNameplate
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CTNameplate");
            }
        }

        /// <summary>
        /// The CurrentTransformerObsaroRatioTests and CurrentTransformerTurnsRatioTests groups
        /// share most suffixes but read different keys. Editing one group's text leaves the other
        /// unchanged.
        /// </summary>
        public static string DtaReport_CurrentTransformerObsaroRatioTests_Accuracy
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerObsaroRatioTests_Accuracy");
            }
        }

        /// <summary>
        /// KV and TrueCap exist only in the Obsaro ratio group. The TurnsRatio group instead has
        /// Cal, Manufacturer and SerialNumber, so a caption in one ratio group may have no
        /// counterpart in the other.
        /// </summary>
        public static string DtaReport_CurrentTransformerObsaroRatioTests_KV
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerObsaroRatioTests_KV");
            }
        }

        public static string DtaReport_CurrentTransformerObsaroRatioTests_MaxLim
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerObsaroRatioTests_MaxLim");
            }
        }

        public static string DtaReport_CurrentTransformerObsaroRatioTests_MinLim
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerObsaroRatioTests_MinLim");
            }
        }

        public static string DtaReport_CurrentTransformerObsaroRatioTests_NPAmps
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerObsaroRatioTests_NPAmps");
            }
        }

        /// <summary>
        /// Ratio1, Ratio2 and Ratio3 are three independent keys, not a list indexed by number.
        /// </summary>
        public static string DtaReport_CurrentTransformerObsaroRatioTests_Ratio1
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerObsaroRatioTests_Ratio1");
            }
        }

        public static string DtaReport_CurrentTransformerObsaroRatioTests_Ratio2
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerObsaroRatioTests_Ratio2");
            }
        }

        /// <summary>
        /// Ratio3 is the highest numbered key in this group, and the TurnsRatio group stops at the
        /// same number. A fourth ratio caption would need a new property and a new resource entry.
        /// </summary>
        public static string DtaReport_CurrentTransformerObsaroRatioTests_Ratio3
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerObsaroRatioTests_Ratio3");
            }
        }

        public static string DtaReport_CurrentTransformerObsaroRatioTests_Tap
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerObsaroRatioTests_Tap");
            }
        }

        public static string DtaReport_CurrentTransformerObsaroRatioTests_TrueCap
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerObsaroRatioTests_TrueCap");
            }
        }

        public static string DtaReport_CurrentTransformerObsaroRatioTests_WindingID
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerObsaroRatioTests_WindingID");
            }
        }

        public static string DtaReport_CurrentTransformerOverallTests_CapPF
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerOverallTests_CapPF");
            }
        }

        public static string DtaReport_CurrentTransformerOverallTests_CorrFactor
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerOverallTests_CorrFactor");
            }
        }

        /// <summary>
        /// High and Low are a pair in this group. DefResistWindingTests uses HighVolt and LowVolt
        /// instead, and those are different keys.
        /// </summary>
        public static string DtaReport_CurrentTransformerOverallTests_High
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerOverallTests_High");
            }
        }

        public static string DtaReport_CurrentTransformerOverallTests_Low
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerOverallTests_Low");
            }
        }

        public static string DtaReport_CurrentTransformerOverallTests_MA
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerOverallTests_MA");
            }
        }

        public static string DtaReport_CurrentTransformerOverallTests_PFCorr
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerOverallTests_PFCorr");
            }
        }

        public static string DtaReport_CurrentTransformerOverallTests_PFMeas
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerOverallTests_PFMeas");
            }
        }

        public static string DtaReport_CurrentTransformerOverallTests_TestKV
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerOverallTests_TestKV");
            }
        }

        public static string DtaReport_CurrentTransformerOverallTests_Watts
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerOverallTests_Watts");
            }
        }

        /// <summary>
        /// This bare key matches the start of each CurrentTransformerTests_ key that follows, but
        /// it is looked up as its own entry. It does not supply text to those keys.
        /// </summary>
        public static string DtaReport_CurrentTransformerTests
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTests");
            }
        }

        /// <summary>
        /// This suffix is "CappF", with its own casing. The CurrentTransformerOverallTests group
        /// uses "CapPF", and the two are separate keys.
        /// </summary>
        public static string DtaReport_CurrentTransformerTests_CappF
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTests_CappF");
            }
        }

        public static string DtaReport_CurrentTransformerTests_CorrFact
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTests_CorrFact");
            }
        }

        public static string DtaReport_CurrentTransformerTests_HVLead
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTests_HVLead");
            }
        }

        public static string DtaReport_CurrentTransformerTests_IFManual
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTests_IFManual");
            }
        }

        public static string DtaReport_CurrentTransformerTests_mA
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTests_mA");
            }
        }

        public static string DtaReport_CurrentTransformerTests_Num
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTests_Num");
            }
        }

        /// <summary>
        /// The PCent prefix in this suffix is part of the key string and must match the resource
        /// entry exactly.
        /// </summary>
        public static string DtaReport_CurrentTransformerTests_PCentPFCorr
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTests_PCentPFCorr");
            }
        }

        public static string DtaReport_CurrentTransformerTests_PCentPFMeas
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTests_PCentPFMeas");
            }
        }

        public static string DtaReport_CurrentTransformerTests_Phase
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTests_Phase");
            }
        }

        public static string DtaReport_CurrentTransformerTests_ReadMeas
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTests_ReadMeas");
            }
        }

        public static string DtaReport_CurrentTransformerTests_TestkV
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTests_TestkV");
            }
        }

        public static string DtaReport_CurrentTransformerTests_Watts
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTests_Watts");
            }
        }

        public static string DtaReport_CurrentTransformerTurnsRatioTests_Accuracy
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTurnsRatioTests_Accuracy");
            }
        }

        /// <summary>
        /// Cal appears only in the TurnsRatio group. Neither the Obsaro ratio group nor any other
        /// group has this suffix.
        /// </summary>
        public static string DtaReport_CurrentTransformerTurnsRatioTests_Cal
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTurnsRatioTests_Cal");
            }
        }

        public static string DtaReport_CurrentTransformerTurnsRatioTests_Manufacturer
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTurnsRatioTests_Manufacturer");
            }
        }

        public static string DtaReport_CurrentTransformerTurnsRatioTests_MaxLim
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTurnsRatioTests_MaxLim");
            }
        }

        public static string DtaReport_CurrentTransformerTurnsRatioTests_MinLim
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTurnsRatioTests_MinLim");
            }
        }

        public static string DtaReport_CurrentTransformerTurnsRatioTests_NPAmps
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTurnsRatioTests_NPAmps");
            }
        }

        public static string DtaReport_CurrentTransformerTurnsRatioTests_Ratio1
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTurnsRatioTests_Ratio1");
            }
        }

        public static string DtaReport_CurrentTransformerTurnsRatioTests_Ratio2
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTurnsRatioTests_Ratio2");
            }
        }

        public static string DtaReport_CurrentTransformerTurnsRatioTests_Ratio3
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTurnsRatioTests_Ratio3");
            }
        }

        public static string DtaReport_CurrentTransformerTurnsRatioTests_SerialNumber
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTurnsRatioTests_SerialNumber");
            }
        }

        public static string DtaReport_CurrentTransformerTurnsRatioTests_Tap
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTurnsRatioTests_Tap");
            }
        }

        public static string DtaReport_CurrentTransformerTurnsRatioTests_WindingID
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_CurrentTransformerTurnsRatioTests_WindingID");
            }
        }

        /// <summary>
        /// The DefResistWindingTests group has a DETC key and an LTC key. Separately,
        /// DtaReport_DETCLTC below is a distinct combined key.
        /// </summary>
        public static string DtaReport_DefResistWindingTests_CorrFctr
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DefResistWindingTests_CorrFctr");
            }
        }

        public static string DtaReport_DefResistWindingTests_DETC
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DefResistWindingTests_DETC");
            }
        }

        public static string DtaReport_DefResistWindingTests_Deviation
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DefResistWindingTests_Deviation");
            }
        }

        public static string DtaReport_DefResistWindingTests_HighVolt
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DefResistWindingTests_HighVolt");
            }
        }

        public static string DtaReport_DefResistWindingTests_LowVolt
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DefResistWindingTests_LowVolt");
            }
        }

        public static string DtaReport_DefResistWindingTests_LTC
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DefResistWindingTests_LTC");
            }
        }

        public static string DtaReport_DefResistWindingTests_Phase
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DefResistWindingTests_Phase");
            }
        }

        /// <summary>
        /// Resistance, ResistanceCalc and ResistanceCorr are three separate keys. This group spells
        /// Resistance with an a, so copying a suffix from CoreGroundTest or ContactResistence would
        /// carry the other spelling into a new key.
        /// </summary>
        public static string DtaReport_DefResistWindingTests_Resistance
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DefResistWindingTests_Resistance");
            }
        }

        public static string DtaReport_DefResistWindingTests_ResistanceCalc
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DefResistWindingTests_ResistanceCalc");
            }
        }

        public static string DtaReport_DefResistWindingTests_ResistanceCorr
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DefResistWindingTests_ResistanceCorr");
            }
        }

        /// <summary>
        /// TertiaryVolt completes the set of three Volt-suffixed keys with HighVolt and LowVolt,
        /// and only this group has it.
        /// </summary>
        public static string DtaReport_DefResistWindingTests_TertiaryVolt
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DefResistWindingTests_TertiaryVolt");
            }
        }

        public static string DtaReport_DefResistWindingTests_Units
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DefResistWindingTests_Units");
            }
        }

        /// <summary>
        /// Design sits between the DefResistWindingTests group and DETCLTC because keys are ordered
        /// without regard to case: Def, then Des, then DET.
        /// </summary>
        public static string DtaReport_Design
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_Design");
            }
        }

        /// <summary>
        /// This combined key is separate from the DETC and LTC keys in the DefResistWindingTests
        /// group.
        /// </summary>
        public static string DtaReport_DETCLTC
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DETCLTC");
            }
        }

        /// <summary>
        /// The DFR_ prefix and the DFRResults key below name different groups. DFRResults_Amps
        /// reads under the DFRResults prefix, not DFR_.
        /// </summary>
        public static string DtaReport_DFR_Capacitance
        {
            get
            {
                // Capacitance here and under CapacitorBankAddlNameplate share a suffix but are
                // separate keys under different prefixes.
                return SR.Keys_SR.GetString("DtaReport_DFR_Capacitance");
            }
        }

        public static string DtaReport_DFR_CapResult
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DFR_CapResult");
            }
        }

        public static string DtaReport_DFR_InsulationSystem
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DFR_InsulationSystem");
            }
        }

        /// <summary>
        /// StartFreq and StopFreq are two independent keys. Nothing in this class links them, so
        /// each needs its own entry.
        /// </summary>
        public static string DtaReport_DFR_StartFreq
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DFR_StartFreq");
            }
        }

        public static string DtaReport_DFR_StopFreq
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DFR_StopFreq");
            }
        }

        /// <summary>
        /// Temp appears as a suffix only in the DFR group. The standalone CelsiusAbbreviation key
        /// is looked up on its own.
        /// </summary>
        public static string DtaReport_DFR_Temp
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DFR_Temp");
            }
        }

        public static string DtaReport_DFR_Volts
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DFR_Volts");
            }
        }

        /// <summary>
        /// This is the bare DFRResults key. Its suffixed key follows.
        /// </summary>
        public static string DtaReport_DFRResults
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DFRResults");
            }
        }

        /// <summary>
        /// Amps is the only suffixed key under DFRResults. NPAmps in the current-transformer ratio
        /// groups ends with the same letters but is a different key.
        /// </summary>
        public static string DtaReport_DFRResults_Amps
        {
            get
            {
                return SR.Keys_SR.GetString("DtaReport_DFRResults_Amps");
            }
        }
    }
}
