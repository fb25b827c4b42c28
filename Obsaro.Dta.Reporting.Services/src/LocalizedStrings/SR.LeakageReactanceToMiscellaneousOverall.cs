
/*
 * Supplies report label text through static read-only properties on SR, one per key, and each
 * getter passes a fixed string literal to Keys_SR.GetString and returns whatever that call gives
 * back. These members keep nothing on SR: there are no fields, so every read makes a fresh call
 * and the order of reads does not matter. The keys fall into prefix groups for leakage reactance
 * tests, LV and LVTTR results, main nameplate fields and headers, manual test labels and
 * miscellaneous overall tests. In each property the name matches its key literal character for
 * character.
 */
namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
	/// <summary>
	/// <para type="text">
	///  Provides access to the strings in the runtime library's
    ///     resources. This class allows you to retrieve resources for the current UI culture.
	/// </para>
	/// </summary>
	public partial class SR
	{
		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LeakageReactanceTests_ReacDeltaAvg
		{
			// Only a getter is declared, so callers cannot assign the label. With no backing
			// field, each read repeats the lookup instead of reusing an earlier result.
			get
			{
				// The key is a literal that equals the property name, not a nameof expression, so
				// renaming the property leaves this text unchanged. For example, renaming the
				// property to ReacDeltaAverage would still pass
				// "DtaReport_LeakageReactanceTests_ReacDeltaAvg", so name and literal must be
				// edited together.
				return Keys_SR.GetString("DtaReport_LeakageReactanceTests_ReacDeltaAvg");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LeakageReactanceTests_ReacOhms
		{
			get
			{
				// ReacOhms here and ResOhms two properties below are separate keys that differ by
				// a few letters. Swapping the two literals would still compile but would exchange
				// the two labels.
				return Keys_SR.GetString("DtaReport_LeakageReactanceTests_ReacOhms");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LeakageReactanceTests_Reactance
		{
			get
			{
				// Reactance is the bare label of this group and a separate key from ReacOhms and
				// ReacDeltaAvg; no property here builds its text from another one.
				return Keys_SR.GetString("DtaReport_LeakageReactanceTests_Reactance");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LeakageReactanceTests_ResOhms
		{
			get
			{
				// ResOhms is looked up on its own, so its entry can change without affecting
				// ReacOhms even though the names look alike.
				return Keys_SR.GetString("DtaReport_LeakageReactanceTests_ResOhms");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LeakageReactanceTests_TestResults
		{
			get
			{
				// TestResults shares the LeakageReactanceTests_ prefix with the column labels, so
				// a search by that prefix finds this heading along with them.
				return Keys_SR.GetString("DtaReport_LeakageReactanceTests_TestResults");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LeakageReactanceTests_Voltage
		{
			get
			{
				// Voltage under this prefix is a different key from DtaReport_LVTTRReport_TestV
				// and DtaReport_MainNameplate_Volts further down, so each can hold its own
				// wording.
				return Keys_SR.GetString("DtaReport_LeakageReactanceTests_Voltage");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LeakageReactanceTests_Watts
		{
			get
			{
				// Watts is the last key that uses the underscore after LeakageReactanceTests; the
				// keys after it join their suffix directly to that word.
				return Keys_SR.GetString("DtaReport_LeakageReactanceTests_Watts");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LeakageReactanceTests3PhaseEquiv
		{
			get
			{
				// From here the suffix follows LeakageReactanceTests with no underscore, so a
				// search for the LeakageReactanceTests_ prefix alone misses this key and the five
				// that follow it.
				return Keys_SR.GetString("DtaReport_LeakageReactanceTests3PhaseEquiv");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LeakageReactanceTests3PhaseEquivBracketedNumber
		{
			get
			{
				// The BracketedNumber variant is its own key and is not made here by adding
				// brackets to the 3PhaseEquiv text, so the two entries can change independently.
				return Keys_SR.GetString("DtaReport_LeakageReactanceTests3PhaseEquivBracketedNumber");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LeakageReactanceTestsPerPhase
		{
			get
			{
				// PerPhase follows the same pattern as 3PhaseEquiv: a plain key here and a
				// BracketedNumber key next, each fetched separately.
				return Keys_SR.GetString("DtaReport_LeakageReactanceTestsPerPhase");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LeakageReactanceTestsPerPhaseBracketedNumber
		{
			get
			{
				// Changing the PerPhaseBracketedNumber entry leaves the PerPhase text untouched,
				// because the two literals select different keys.
				return Keys_SR.GetString("DtaReport_LeakageReactanceTestsPerPhaseBracketedNumber");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LeakageReactanceTestsSinglePhase
		{
			get
			{
				// SinglePhase has no BracketedNumber partner; its companion is the Fmt key that
				// follows.
				return Keys_SR.GetString("DtaReport_LeakageReactanceTestsSinglePhase");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LeakageReactanceTestsSinglePhaseFmt
		{
			get
			{
				// Like every getter here, this one returns the looked-up text without calling
				// string.Format, so any placeholders it holds stay in place until a caller fills
				// them.
				return Keys_SR.GetString("DtaReport_LeakageReactanceTestsSinglePhaseFmt");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LV1
		{
			get
			{
				// LV1, LV2, LV3 and LVN are fixed keys with no indexed accessor. Nothing here
				// selects among them by number, so any further entry in the series needs its own
				// property.
				return Keys_SR.GetString("DtaReport_LV1");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LV2
		{
			get
			{
				// LV2 is fetched through its own literal and is not derived from LV1 by changing a
				// digit.
				return Keys_SR.GetString("DtaReport_LV2");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LV3
		{
			get
			{
				// LV3 is the last numbered key in the series; there is no LV4 property.
				return Keys_SR.GetString("DtaReport_LV3");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LVN
		{
			get
			{
				// LVN ends in a letter, not a digit, so it stands apart from the numeric series
				// above and is reached only through this literal.
				return Keys_SR.GetString("DtaReport_LVN");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LVTTRReport_Angle
		{
			get
			{
				// The LVTTRReport_ keys that start here are labels under one shared prefix; Angle
				// is independent of the Phase and Ratio keys below.
				return Keys_SR.GetString("DtaReport_LVTTRReport_Angle");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LVTTRReport_Delta
		{
			get
			{
				// Delta here is a separate key from DtaReport_LeakageReactanceTests_ReacDeltaAvg,
				// so the two labels can read differently.
				return Keys_SR.GetString("DtaReport_LVTTRReport_Delta");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LVTTRReport_Detc
		{
			get
			{
				// Detc and the later Oltc are two distinct keys in this group, and each is looked
				// up without reference to the other.
				return Keys_SR.GetString("DtaReport_LVTTRReport_Detc");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LVTTRReport_Hv
		{
			get
			{
				// Hv and Lv are separate keys within the LVTTRReport_ group. Neither is taken from
				// the DtaReport_LV1 to DtaReport_LVN series above.
				return Keys_SR.GetString("DtaReport_LVTTRReport_Hv");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LVTTRReport_Lv
		{
			get
			{
				// Lv here differs from DtaReport_LV1 and its siblings in both prefix and case, so
				// it is a separate entry from all of them.
				return Keys_SR.GetString("DtaReport_LVTTRReport_Lv");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LVTTRReport_Oltc
		{
			get
			{
				// Oltc pairs with Detc above as a separate key, and each is fetched through its
				// own literal.
				return Keys_SR.GetString("DtaReport_LVTTRReport_Oltc");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LVTTRReport_Phase
		{
			get
			{
				// Phase under LVTTRReport_ is separate from MainNameplate_Phases and
				// MainNameplate_PhaseNames further down.
				return Keys_SR.GetString("DtaReport_LVTTRReport_Phase");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LVTTRReport_Ratio
		{
			get
			{
				// Ratio is a plain label key, and no ratio is calculated here; the getter only
				// returns the text found for the literal.
				return Keys_SR.GetString("DtaReport_LVTTRReport_Ratio");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LVTTRReport_TestV
		{
			get
			{
				// TestV is the last LVTTRReport_ key; the heading that follows does not carry that
				// prefix.
				return Keys_SR.GetString("DtaReport_LVTTRReport_TestV");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_LVTTRTests
		{
			get
			{
				// LVTTRTests has no Report_ segment, so a search for LVTTRReport_ does not find
				// this heading.
				return Keys_SR.GetString("DtaReport_LVTTRTests");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_M1
		{
			get
			{
				// M1, M2 and M3 form another fixed series like the LV keys. Each is fetched
				// through its own literal, and none is derived from another.
				return Keys_SR.GetString("DtaReport_M1");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_M2
		{
			get
			{
				return Keys_SR.GetString("DtaReport_M2");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_M3
		{
			get
			{
				// M3 closes this short series; there is no MN counterpart as there is for LV.
				return Keys_SR.GetString("DtaReport_M3");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Amps
		{
			get
			{
				// The MainNameplate_ group starts here. Within it the properties are sorted by key
				// with case ignored, for example Capacitors before CapArrangement and kv before
				// kVa1, so keeping that order makes an existing key easy to find before adding
				// one.
				return Keys_SR.GetString("DtaReport_MainNameplate_Amps");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_ApparatusType
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_ApparatusType");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_BIL
		{
			get
			{
				// BIL here is a separate key from MaxRatedBIL later in the group; both are plain
				// lookups.
				return Keys_SR.GetString("DtaReport_MainNameplate_BIL");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_C11B1Pot
		{
			get
			{
				// Keys such as C11B1Pot, C12B2B1 and C13B3B2 are matched as whole literals, and
				// nothing here splits them into parts.
				return Keys_SR.GetString("DtaReport_MainNameplate_C11B1Pot");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_C12B2B1
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_C12B2B1");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_C13B3B2
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_C13B3B2");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_C1Capacitance
		{
			get
			{
				// C1Capacitance and C1PercentagePowerFactor pair with the C2 keys below. Each of
				// the four is its own entry, so the C1 and C2 texts can differ.
				return Keys_SR.GetString("DtaReport_MainNameplate_C1Capacitance");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_C1PercentagePowerFactor
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_C1PercentagePowerFactor");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_C2C11
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_C2C11");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_C2Capacitance
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_C2Capacitance");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_C2CarPot
		{
			get
			{
				// C2CarPot and C2C11 are separate keys; C2CarPot does not reuse the C2C11 text,
				// even though both sit in the C2 group.
				return Keys_SR.GetString("DtaReport_MainNameplate_C2CarPot");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_C2PercentagePowerFactor
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_C2PercentagePowerFactor");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Capacitors
		{
			get
			{
				// Capacitors, CapArrangement, CapConfiguration and CapPF share the Cap stem but
				// are four independent lookups.
				return Keys_SR.GetString("DtaReport_MainNameplate_Capacitors");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_CapArrangement
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_CapArrangement");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_CapConfiguration
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_CapConfiguration");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_CapPF
		{
			get
			{
				// MainNameplate_CapPF is a different key from MiscellaneousOverallTests_CapPF at
				// the end of the class, so the nameplate and test labels can differ.
				return Keys_SR.GetString("DtaReport_MainNameplate_CapPF");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Catalog
		{
			get
			{
				// Catalog and CatalogNumber are two keys, so the short and long labels each come
				// from their own entry.
				return Keys_SR.GetString("DtaReport_MainNameplate_Catalog");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_CatalogNumber
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_CatalogNumber");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_CCTDesignation
		{
			get
			{
				// CCTDesignation and CircuitDesignation are separate keys, and neither getter
				// falls back to the other.
				return Keys_SR.GetString("DtaReport_MainNameplate_CCTDesignation");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_CircuitDesignation
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_CircuitDesignation");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Class
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Class");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Company
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Company");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_ConductorSize
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_ConductorSize");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Configuration
		{
			get
			{
				// Configuration is distinct from CapConfiguration and PhaseConfiguration, and each
				// literal selects only its own entry.
				return Keys_SR.GetString("DtaReport_MainNameplate_Configuration");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_ConnectionType
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_ConnectionType");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_ControlVolts
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_ControlVolts");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Coolant
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Coolant");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Cooling
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Cooling");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_CoreType
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_CoreType");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Counter
		{
			get
			{
				// Counter and Counters differ only by the final letter and are two entries;
				// LtcCounter later is a third.
				return Keys_SR.GetString("DtaReport_MainNameplate_Counter");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Counters
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Counters");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_CrewSize
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_CrewSize");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_CtrlWireDiameter
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_CtrlWireDiameter");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_CurrentRatios
		{
			get
			{
				// CurrentRatios is returned as text only, and no ratio values are handled here.
				return Keys_SR.GetString("DtaReport_MainNameplate_CurrentRatios");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Description
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Description");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Design
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Design");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Division
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Division");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Drawing
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Drawing");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_FactoryResistance
		{
			get
			{
				// FactoryResistance and FactoryTemp are independent keys with the same Factory
				// stem.
				return Keys_SR.GetString("DtaReport_MainNameplate_FactoryResistance");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_FactoryTemp
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_FactoryTemp");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Frequency
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Frequency");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_GlobalVPI
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_GlobalVPI");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_H2Pressure
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_H2Pressure");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderAirBlastBreakerNameplate
		{
			get
			{
				// Each apparatus type gets its own Header key from here on. No getter chooses a
				// header by apparatus type, so the matching is done by whichever caller reads one
				// of these properties.
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderAirBlastBreakerNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderAirMagneticBreakerNameplate
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderAirMagneticBreakerNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderAutotransformerWithoutTertiaryNameplate
		{
			get
			{
				// The WithoutTertiary and WithTertiary keys differ only by "out", so editing one
				// literal by mistake could point it at the other entry.
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderAutotransformerWithoutTertiaryNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderAutotransformerWithTertiaryNameplate
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderAutotransformerWithTertiaryNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderCapacitorBankNameplate
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderCapacitorBankNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderCATNameplate
		{
			get
			{
				// HeaderCATNameplate is a different key from MainNameplate_Catalog; the uppercase
				// CAT literal is passed exactly as written.
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderCATNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderCouplingCapacitorNameplate
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderCouplingCapacitorNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderCurrentTransformerNameplate
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderCurrentTransformerNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderLiveTankBreakerNameplate
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderLiveTankBreakerNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderMiscellaneousNameplate
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderMiscellaneousNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderOilCircuitBreakerNameplate
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderOilCircuitBreakerNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderPotentialTransformerNameplate
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderPotentialTransformerNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderReactorNameplate
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderReactorNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderRecloserNameplate
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderRecloserNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderRMNameplate
		{
			get
			{
				// HeaderRMNameplate is reached only through this literal, and no other property
				// shares its text.
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderRMNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderSF6BreakerNameplate
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderSF6BreakerNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderSpareBushingNameplate
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderSpareBushingNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderSurgeArresterNameplate
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderSurgeArresterNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderThreeWindingTransformer
		{
			get
			{
				// HeaderThreeWindingTransformer has no Nameplate suffix, and neither do
				// HeaderTwoWindingTransformer and HeaderVacuumBreaker. These literals must be kept
				// exactly as written to reach the same entries.
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderThreeWindingTransformer");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderTwoWindingTransformer
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderTwoWindingTransformer");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderVacuumBreaker
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderVacuumBreaker");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HeaderVoltageRegulatorNameplate
		{
			get
			{
				// HeaderVoltageRegulatorNameplate is the last Header key, and the group then goes
				// back to ordinary field labels.
				return Keys_SR.GetString("DtaReport_MainNameplate_HeaderVoltageRegulatorNameplate");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_HpkW
		{
			get
			{
				// HpkW keeps its mixed case in the literal, and the key is passed unchanged.
				return Keys_SR.GetString("DtaReport_MainNameplate_HpkW");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Impedance
		{
			get
			{
				// Impedance and PctImpedance further down are separate keys, so the plain and
				// percentage labels come from different entries.
				return Keys_SR.GetString("DtaReport_MainNameplate_Impedance");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Installation
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Installation");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_InsulationType
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_InsulationType");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_InterruptingMedium
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_InterruptingMedium");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_InterruptingRating
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_InterruptingRating");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_kv
		{
			get
			{
				// kv keeps its lowercase spelling in both the property name and the literal. It is
				// a separate key from kVa1, kVa2 and StatorKV.
				return Keys_SR.GetString("DtaReport_MainNameplate_kv");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_kVa1
		{
			get
			{
				// kVa1 and kVa2 are a numbered pair with no indexer. Each is fetched by its own
				// literal.
				return Keys_SR.GetString("DtaReport_MainNameplate_kVa1");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_kVa2
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_kVa2");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Layout
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Layout");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Length
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Length");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_LineToGround
		{
			get
			{
				// LineToGround is a stand-alone label key.
				return Keys_SR.GetString("DtaReport_MainNameplate_LineToGround");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Location
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Location");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_LtcCounter
		{
			get
			{
				// LtcCounter and LtcVolume share the Ltc stem. They are distinct from Counter,
				// Counters and OilVolume.
				return Keys_SR.GetString("DtaReport_MainNameplate_LtcCounter");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_LtcVolume
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_LtcVolume");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Machine
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Machine");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Manufacturer
		{
			get
			{
				// MainNameplate_Manufacturer is a different key from DtaReport_Manufacturer
				// further down, so both labels exist and can read differently.
				return Keys_SR.GetString("DtaReport_MainNameplate_Manufacturer");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_MaxRatedBIL
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_MaxRatedBIL");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_MechanismDesign
		{
			get
			{
				// MechanismDesign and MechanismType are separate from the plain Design key above.
				return Keys_SR.GetString("DtaReport_MainNameplate_MechanismDesign");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_MechanismType
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_MechanismType");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_MfgTradeName
		{
			get
			{
				// MfgTradeName and MfrLocation use different abbreviations in their literals, and
				// each must stay as written to reach its entry.
				return Keys_SR.GetString("DtaReport_MainNameplate_MfgTradeName");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_MfrLocation
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_MfrLocation");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_MVAR
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_MVAR");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Note
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Note");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_NumberOfGroups
		{
			get
			{
				// NumberOfGroups, NumberOfSections, NumberOfTanks and NumberOfUnits are four
				// separate lookups, and no count is computed here.
				return Keys_SR.GetString("DtaReport_MainNameplate_NumberOfGroups");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_NumberOfSections
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_NumberOfSections");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_NumberOfTanks
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_NumberOfTanks");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_NumberOfUnits
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_NumberOfUnits");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_OhmicResistence
		{
			get
			{
				// OhmicResistence, FactoryResistance and SecondaryOhms are three independent keys,
				// and the text of each is passed straight through.
				return Keys_SR.GetString("DtaReport_MainNameplate_OhmicResistence");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_OilVolume
		{
			get
			{
				// OilVolume, LtcVolume and SF6Volume are separate volume labels with no shared
				// entry.
				return Keys_SR.GetString("DtaReport_MainNameplate_OilVolume");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Other
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Other");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_PctImpedance
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_PctImpedance");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_PercentagePowerFactor
		{
			get
			{
				// PercentagePowerFactor, PowerFactor and the C1 and C2 PercentagePowerFactor keys
				// are all distinct lookups.
				return Keys_SR.GetString("DtaReport_MainNameplate_PercentagePowerFactor");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_PhaseConfiguration
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_PhaseConfiguration");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_PhaseNames
		{
			get
			{
				// PhaseNames and Phases are separate from PhaseConfiguration, so each phase label
				// comes from its own entry.
				return Keys_SR.GetString("DtaReport_MainNameplate_PhaseNames");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Phases
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Phases");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Poles
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Poles");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_PowerFactor
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_PowerFactor");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_PrimaryMagneticUnit
		{
			get
			{
				// PrimaryMagneticUnit and SecondaryMagneticUnit form a pair of independent keys.
				return Keys_SR.GetString("DtaReport_MainNameplate_PrimaryMagneticUnit");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_ResonatorSerialNumber
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_ResonatorSerialNumber");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_SecondaryMagneticUnit
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_SecondaryMagneticUnit");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_SecondaryOhms
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_SecondaryOhms");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_SemiConCoating
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_SemiConCoating");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_SerialNumber
		{
			get
			{
				// SerialNumber is separate from ResonatorSerialNumber above, and each is looked up
				// by its full literal.
				return Keys_SR.GetString("DtaReport_MainNameplate_SerialNumber");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_SF6Volume
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_SF6Volume");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_SONumber
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_SONumber");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_SpecialID
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_SpecialID");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Speed
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Speed");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_StatorAmps1
		{
			get
			{
				// StatorAmps1 and StatorAmps2 are a numbered pair, and StatorKV and StatorName
				// share the Stator stem; each of the four is its own key.
				return Keys_SR.GetString("DtaReport_MainNameplate_StatorAmps1");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_StatorAmps2
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_StatorAmps2");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_StatorKV
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_StatorKV");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_StatorName
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_StatorName");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_StockNumber
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_StockNumber");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Style
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Style");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_TankType
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_TankType");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_TempRise
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_TempRise");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Thickness
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Thickness");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_TipUpRange
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_TipUpRange");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_TotalWeight
		{
			get
			{
				// TotalWeight and Weight are two keys, so the total and plain labels can differ.
				return Keys_SR.GetString("DtaReport_MainNameplate_TotalWeight");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_VARating
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_VARating");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_VoltGradingApplied
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_VoltGradingApplied");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Volts
		{
			get
			{
				// Volts is separate from ControlVolts and kv, and each voltage label has its own
				// entry.
				return Keys_SR.GetString("DtaReport_MainNameplate_Volts");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_Weight
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_Weight");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_WindindConfig
		{
			get
			{
				// This literal reads WindindConfig, a different key from the WindingConfigHL,
				// WindingConfigHT and WindingConfigLT literals below. A lookup for one of these
				// never returns another's entry.
				return Keys_SR.GetString("DtaReport_MainNameplate_WindindConfig");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_WindingConfigHL
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_WindingConfigHL");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_WindingConfigHT
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_WindingConfigHT");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_WindingConfigLT
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_WindingConfigLT");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_WindingTemp
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_WindingTemp");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_YearManufactured
		{
			get
			{
				// YearManufactured, YearRewound and YearsInService are separate keys, and the
				// getters return only label text, never year values.
				return Keys_SR.GetString("DtaReport_MainNameplate_YearManufactured");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_YearRewound
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_YearRewound");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MainNameplate_YearsInService
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MainNameplate_YearsInService");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_ManualContactResistance
		{
			get
			{
				// The Manual keys sit outside the MainNameplate_ prefix. ManualContactResistance
				// and ManualWindingResistance are separate from OhmicResistence and
				// FactoryResistance.
				return Keys_SR.GetString("DtaReport_ManualContactResistance");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_ManualRatingLabel
		{
			get
			{
				return Keys_SR.GetString("DtaReport_ManualRatingLabel");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_ManualWindingResistance
		{
			get
			{
				return Keys_SR.GetString("DtaReport_ManualWindingResistance");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_Manufacturer
		{
			get
			{
				// This top-level Manufacturer key has no MainNameplate_ segment, so it is a
				// different entry from MainNameplate_Manufacturer.
				return Keys_SR.GetString("DtaReport_Manufacturer");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MaxAmbient
		{
			get
			{
				// MaxAmbient and the two MaxDiameter keys are independent lookups under the
				// top-level prefix.
				return Keys_SR.GetString("DtaReport_MaxAmbient");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MaxDiameterAboveFlange
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MaxDiameterAboveFlange");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MaxDiameterBelowFlange
		{
			get
			{
				// MaxDiameterBelowFlange pairs with MaxDiameterAboveFlange, and the literals
				// differ only in Below and Above.
				return Keys_SR.GetString("DtaReport_MaxDiameterBelowFlange");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MeasurementCH
		{
			get
			{
				// MeasurementCH keeps its uppercase suffix in the literal exactly as in the
				// property name.
				return Keys_SR.GetString("DtaReport_MeasurementCH");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MG
		{
			get
			{
				return Keys_SR.GetString("DtaReport_MG");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MinOilLevel
		{
			get
			{
				// MinOilLevel is separate from MainNameplate_OilVolume and has its own entry.
				return Keys_SR.GetString("DtaReport_MinOilLevel");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MiscellaneousOverallTests_CapPF
		{
			get
			{
				// The MiscellaneousOverallTests_ keys end the class. CapPF here is a different key
				// from MainNameplate_CapPF, so the two labels can differ.
				return Keys_SR.GetString("DtaReport_MiscellaneousOverallTests_CapPF");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MiscellaneousOverallTests_Connection
		{
			get
			{
				// Connection here is unrelated to MainNameplate_ConnectionType, and each is looked
				// up by its own literal.
				return Keys_SR.GetString("DtaReport_MiscellaneousOverallTests_Connection");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MiscellaneousOverallTests_CorrFctr
		{
			get
			{
				// CorrFctr and PFCorr are two keys; the getters return only their labels, and no
				// correction factor is applied here.
				return Keys_SR.GetString("DtaReport_MiscellaneousOverallTests_CorrFctr");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MiscellaneousOverallTests_MA
		{
			get
			{
				// MA is passed as written in the literal, with nothing added to or removed from
				// the key.
				return Keys_SR.GetString("DtaReport_MiscellaneousOverallTests_MA");
			}
		}

		/// <summary>
		/// {Locked}
		/// </summary>
		public static string DtaReport_MiscellaneousOverallTests_PFCorr
		{
			get
			{
				// As with every property above, the result of GetString goes straight back to the
				// caller with no trimming, caching or fallback.
				return Keys_SR.GetString("DtaReport_MiscellaneousOverallTests_PFCorr");
			}
		}
	}
}
