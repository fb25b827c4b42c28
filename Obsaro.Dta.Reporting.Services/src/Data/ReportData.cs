/*
 * Holds all data for one report as flat collections: lists of apparatuses, sessions and items,
 * plus one dictionary per kind of nameplate, test or result record, each keyed by an int. The
 * constructor gives every property a new empty collection, so a fresh ReportData has no null
 * members and callers can add to any of them at once. Most dictionaries map a key to a list, which
 * allows several records per key, while five map a key to one object, which allows at most one.
 * Nothing here fills or links the collections; callers fill them and readers look them up by key.
 */
using System.Collections.Generic;
using Obsaro.Reporting.Services.Data;
using Obsaro.Util;

namespace Obsaro.Dta.Reporting.Services.Data
{
	public class ReportData : ReportDataBase
	{
		/// <summary>
		/// Every property declared below gets its own instance here. A property added to the class
		/// without a line in this constructor starts as null, and reading it or adding to it would
		/// throw NullReferenceException.
		/// </summary>
		public ReportData()
		{
			// Each ReportData creates its own collections, so two instances never share a list or
			// dictionary unless a caller assigns the same one through a setter.
			TopLevelSummary = new List<SfraSummaryData>();
			// The three top-level lists are separate from the dictionaries below: adding an Item
			// to Items does not put it in ItemsDictionary, so a caller that reads both must keep
			// them in step.
			Apparatuses = new List<Apparatus>();
			Sessions = new List<Session>();
			Items = new List<Item>();
			// ItemsDictionary maps each key to a single Item, so a second entry for the same key
			// cannot sit beside the first as it could in the list-valued dictionaries.
			ItemsDictionary = new SerializableDictionary<int, Item>();
			MainNameplateItemsDictionary = new SerializableDictionary<int, List<MainNameplateItem>>();
			TapChangerNameplateItemsDictionary = new SerializableDictionary<int, List<TapChangerNameplateItem>>();
			SessionInfoItemsDictionary = new SerializableDictionary<int, List<SessionInfoItem>>();
			ArresterNameplateItemsDictionary = new SerializableDictionary<int, List<ArresterNameplateItem>>();
			BushingNameplateItemsDictionary = new SerializableDictionary<int, List<BushingNameplateItem>>();
			OverallTestItemsDictionary = new SerializableDictionary<int, List<OverallTestItem>>();
			// OverallTestItemsDictionary and CalcOverallTestItemsDictionary hold the same record
			// type in two separate dictionaries, and records placed in one are not visible through
			// the other.
			CalcOverallTestItemsDictionary = new SerializableDictionary<int, List<OverallTestItem>>();
			BushingItemsDictionary = new SerializableDictionary<int, List<BushingItem>>();
			BushHotCollarTestItemsDictionary = new SerializableDictionary<int, List<BushHotCollarTestItem>>();
			// CoreGroundTestItemsDictionary is one of the single-object dictionaries: it holds one
			// CoreGroundTestItem per key, not a list.
			CoreGroundTestItemsDictionary = new SerializableDictionary<int, CoreGroundTestItem>();
			// Insulation resistance here and rotating machinery insulation resistance further down
			// use different record types in different dictionaries.
			InsulationResistenceItemsDictionary = new SerializableDictionary<int, List<InsulationResistenceItem>>();
			// Three winding resistance families follow, each with its own record type and
			// dictionary, and nothing copies records between the WindingResistence,
			// NewWindingResistance and DefaultWindingResistence entries.
			WindingResistenceItemsDictionary = new SerializableDictionary<int, List<WindingResistenceItem>>();
			// Winding resistance nameplate data is kept apart from the measurement lists, with one
			// dictionary for the first family and one for the New family; the Default family has
			// no nameplate dictionary of its own.
			WindingResistanceNameplateItemsDictionary = new SerializableDictionary<int, List<WindingResistanceNameplateItem>>();
			NewWindingResistanceItemsDictionary = new SerializableDictionary<int, List<NewWindingResistanceItem>>();
			NewWindingResistanceNameplateItemsDictionary = new SerializableDictionary<int, List<NewWindingResistanceNameplateItem>>();
			DefaultWindingResistenceItemsDictionary = new SerializableDictionary<int, List<DefaultWindingResistenceItem>>();
			SurgeArresterTestItemsDictionary = new SerializableDictionary<int, List<SurgeArresterTestItem>>();
			ExcitingCurrentTestItemsDictionary = new SerializableDictionary<int, List<ExcitingCurrentTestItem>>();
			ExcitingCurrentTestDetailItemsDictionary = new SerializableDictionary<int, List<ExcitingCurrentTestDetailItem>>();
			ObsaroRatioTestItemsDictionary = new SerializableDictionary<int, List<ObsaroRatioTestItem>>();
			LeakageReactanceTestResultItemsDictionary = new SerializableDictionary<int, List<LeakageReactanceTestResultItem>>();
			// LRTestResultDetailsItemsDictionary holds LeakageReactanceTestResultDetailsItem
			// lists; the property name is shortened but the element type uses the long name, which
			// matters when searching the code by type.
			LRTestResultDetailsItemsDictionary = new SerializableDictionary<int, List<LeakageReactanceTestResultDetailsItem>>();
			InsulatingFluidTestItemsDictionary = new SerializableDictionary<int, List<InsulatingFluidTestItem>>();
			TurnsRatioTestItemsDictionary = new SerializableDictionary<int, List<TurnsRatioTestItem>>();
			OilQualityTestItemsDictionary = new SerializableDictionary<int, List<OilQualityTestItem>>();
			DGATestItemsDictionary = new SerializableDictionary<int, List<DGATestItem>>();
			// GasSpaceItemsDictionary and WaterContentTestItemsDictionary below map a key to one
			// object, unlike the list-valued DGA and oil quality dictionaries around them.
			GasSpaceItemsDictionary = new SerializableDictionary<int, GasSpaceItem>();
			WaterContentTestItemsDictionary = new SerializableDictionary<int, WaterContentTestItem>();
			DiagnosticTestItemsDictionary = new SerializableDictionary<int, List<DiagnosticTestItem>>();
			CapacitorNameplateItemsDictionary = new SerializableDictionary<int, List<CapacitorNameplateItem>>();
			ContactResistenceItemsDictionary = new SerializableDictionary<int, List<ContactResistenceItem>>();
			HiPotentialTestItemsDictionary = new SerializableDictionary<int, List<HiPotentialTestItem>>();
			SF6GasTestItemsDictionary = new SerializableDictionary<int, List<SF6GasTestItem>>();

			// The blank-line groups in this constructor have no effect, and the order of these
			// assignments does not matter, since each one creates a collection that no other line
			// reads.
			DielectricAbsorptionTestItemsDictionary = new SerializableDictionary<int, List<DielectricAbsorptionTestItem>>();
			ElectricMagneticProbeTestItemsDictionary = new SerializableDictionary<int, List<ElectricMagneticProbeTestItem>>();
			IwcItemsDictionary = new SerializableDictionary<int, List<IwcItem>>();
			NoteItemsDictionary = new SerializableDictionary<int, List<NoteItem>>();
			// BushingAdditionalDetailsNameplateItemsDictionary stores one
			// BushingAddtionalNameplateDetailsItem per key, whereas
			// BushingNameplateItemsDictionary above stores a list of BushingNameplateItem per key.
			BushingAdditionalDetailsNameplateItemsDictionary = new SerializableDictionary<int, BushingAddtionalNameplateDetailsItem>();
			PlotItemsDictionary = new SerializableDictionary<int, List<PlotItem>>();

			RMInsulationResistenceItemsDictionary = new SerializableDictionary<int, List<RotatingMachineryInsulationResistenceItem>>();
			ExternalReferenceItemsDictionary = new SerializableDictionary<int, List<ExternalReferenceItem>>();

			CurrentTransformerTestItemsDictionary = new SerializableDictionary<int, List<CurrentTransformerTestItem>>();
			ChecklistItemsDictionary = new SerializableDictionary<int, List<ChecklistItem>>();

			CapacitorTestItemsDictionary = new SerializableDictionary<int, List<CapacitorTestItem>>();
			ExpertSystemItemsDictionary = new SerializableDictionary<int, List<ExpertSystemItem>>();
			// CapacitorTestItems, CapacitorBankAdditionalNameplate and the two balancing
			// dictionaries are independent collections, and the nameplate one leaves the word
			// Items out of its property name.
			CapacitorBankAdditionalNameplateDictionary = new SerializableDictionary<int, List<CapacitorBankAdditionalNameplateItem>>();
			CapacitorBankBalancingAnalysisItemsDictionary = new SerializableDictionary<int, List<CapacitorBankBalancingAnalysisItem>>();
			CapacitorBankBalancingCurrentsItemsDictionary = new SerializableDictionary<int, List<CapacitorBankBalancingCurrentsItem>>();
			LVTTRTestItemsDictionary = new SerializableDictionary<int, List<LVTTRTestItem>>();
			ConfigurableContactResistanceItemsDictionary = new SerializableDictionary<int, List<ConfigurableContactResistanceItem>>();
			// DFRSetupTesttemsDictionary has to be referred to by exactly that name; its element
			// type is DFRSetupTestItem.
			DFRSetupTesttemsDictionary = new SerializableDictionary<int, List<DFRSetupTestItem>>();
			DFRResultsTestItemsDictionary = new SerializableDictionary<int, List<DFRResultsTestItem>>();
			VFPFResultsTestItemsDictionary = new SerializableDictionary<int, List<VFPFResultsTestItem>>();

			// The four SFRA dictionaries hold trace, results file, correlation and leakage
			// analysis records. Their element types, SfraTraceItem, SfraResultsFileItem,
			// CorrelationDataItem and SfraLeakageAnalysis, differ from the property names, and
			// TopLevelSummary above holds SfraSummaryData outside any dictionary.
			SFRAResultsTestItemsDictionary = new SerializableDictionary<int, List<SfraTraceItem>>();
			SFRAResultsFileItemsDictionary = new SerializableDictionary<int, List<SfraResultsFileItem>>();
			SFRACorrelationValuesItemsDictionary = new SerializableDictionary<int, List<CorrelationDataItem>>();
			SFRALeakageAnalysisItemsDictionary = new SerializableDictionary<int, List<SfraLeakageAnalysis>>();
		}

		/// <summary>
		/// Every property has a public setter, so a caller may replace any collection after
		/// construction, even with null; the promise of empty collections covers only the state the
		/// constructor leaves.
		/// </summary>
		public List<SfraSummaryData> TopLevelSummary { get; set; }

		public List<Apparatus> Apparatuses { get; set; }
		/// <summary>
		/// Callers fill Sessions themselves, because constructing a Session does not add it here.
		/// </summary>
		public List<Session> Sessions { get; set; }
		/// <summary>
		/// Items is a plain list, so it keeps insertion order and may hold the same Item twice,
		/// while ItemsDictionary keeps at most one Item per key.
		/// </summary>
		public List<Item> Items { get; set; }
		public SerializableDictionary<int, Item> ItemsDictionary { get; set; }
		public SerializableDictionary<int, List<MainNameplateItem>> MainNameplateItemsDictionary { get; set; }
		public SerializableDictionary<int, List<TapChangerNameplateItem>> TapChangerNameplateItemsDictionary { get; set; }
		public SerializableDictionary<int, List<SessionInfoItem>> SessionInfoItemsDictionary { get; set; }
		public SerializableDictionary<int, List<ArresterNameplateItem>> ArresterNameplateItemsDictionary { get; set; }
		public SerializableDictionary<int, List<BushingNameplateItem>> BushingNameplateItemsDictionary { get; set; }
		public SerializableDictionary<int, List<OverallTestItem>> OverallTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<OverallTestItem>> CalcOverallTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<BushingItem>> BushingItemsDictionary { get; set; }
		public SerializableDictionary<int, List<BushHotCollarTestItem>> BushHotCollarTestItemsDictionary { get; set; }
		public SerializableDictionary<int, CoreGroundTestItem> CoreGroundTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<InsulationResistenceItem>> InsulationResistenceItemsDictionary { get; set; }
		public SerializableDictionary<int, List<WindingResistenceItem>> WindingResistenceItemsDictionary { get; set; }
		public SerializableDictionary<int, List<WindingResistanceNameplateItem>> WindingResistanceNameplateItemsDictionary { get; set; }
		public SerializableDictionary<int, List<DefaultWindingResistenceItem>> DefaultWindingResistenceItemsDictionary { get; set; }
		public SerializableDictionary<int, List<NewWindingResistanceItem>> NewWindingResistanceItemsDictionary { get; set; }
		public SerializableDictionary<int, List<NewWindingResistanceNameplateItem>> NewWindingResistanceNameplateItemsDictionary { get; set; }
		public SerializableDictionary<int, List<SurgeArresterTestItem>> SurgeArresterTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<ExcitingCurrentTestItem>> ExcitingCurrentTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<ExcitingCurrentTestDetailItem>> ExcitingCurrentTestDetailItemsDictionary { get; set; }
		public SerializableDictionary<int, List<ObsaroRatioTestItem>> ObsaroRatioTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<LeakageReactanceTestResultItem>> LeakageReactanceTestResultItemsDictionary { get; set; }
		public SerializableDictionary<int, List<LeakageReactanceTestResultDetailsItem>> LRTestResultDetailsItemsDictionary { get; set; }
		public SerializableDictionary<int, List<InsulatingFluidTestItem>> InsulatingFluidTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<TurnsRatioTestItem>> TurnsRatioTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<OilQualityTestItem>> OilQualityTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<DGATestItem>> DGATestItemsDictionary { get; set; }
		public SerializableDictionary<int, GasSpaceItem> GasSpaceItemsDictionary { get; set; }
		public SerializableDictionary<int, WaterContentTestItem> WaterContentTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<DiagnosticTestItem>> DiagnosticTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<CapacitorNameplateItem>> CapacitorNameplateItemsDictionary { get; set; }
		public SerializableDictionary<int, List<ContactResistenceItem>> ContactResistenceItemsDictionary { get; set; }
		public SerializableDictionary<int, List<HiPotentialTestItem>> HiPotentialTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<SF6GasTestItem>> SF6GasTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<DielectricAbsorptionTestItem>> DielectricAbsorptionTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<ElectricMagneticProbeTestItem>> ElectricMagneticProbeTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<IwcItem>> IwcItemsDictionary { get; set; }
		public SerializableDictionary<int, List<NoteItem>> NoteItemsDictionary { get; set; }
		public SerializableDictionary<int, BushingAddtionalNameplateDetailsItem> BushingAdditionalDetailsNameplateItemsDictionary { get; set; }
		public SerializableDictionary<int, List<PlotItem>> PlotItemsDictionary { get; set; }

		public SerializableDictionary<int, List<RotatingMachineryInsulationResistenceItem>> RMInsulationResistenceItemsDictionary { get; set; }
		public SerializableDictionary<int, List<ExternalReferenceItem>> ExternalReferenceItemsDictionary { get; set; }
		public SerializableDictionary<int, List<CurrentTransformerTestItem>> CurrentTransformerTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<ChecklistItem>> ChecklistItemsDictionary { get; set; }
		public SerializableDictionary<int, List<CapacitorTestItem>> CapacitorTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<ExpertSystemItem>> ExpertSystemItemsDictionary { get; set; }
		public SerializableDictionary<int, List<CapacitorBankAdditionalNameplateItem>> CapacitorBankAdditionalNameplateDictionary { get; set; }
		public SerializableDictionary<int, List<CapacitorBankBalancingAnalysisItem>> CapacitorBankBalancingAnalysisItemsDictionary { get; set; }
		public SerializableDictionary<int, List<CapacitorBankBalancingCurrentsItem>> CapacitorBankBalancingCurrentsItemsDictionary { get; set; }
		public SerializableDictionary<int, List<LVTTRTestItem>> LVTTRTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<ConfigurableContactResistanceItem>> ConfigurableContactResistanceItemsDictionary { get; set; }
		public SerializableDictionary<int, List<DFRSetupTestItem>> DFRSetupTesttemsDictionary { get; set; }
		public SerializableDictionary<int, List<DFRResultsTestItem>> DFRResultsTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<VFPFResultsTestItem>> VFPFResultsTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<SfraTraceItem>> SFRAResultsTestItemsDictionary { get; set; }
		public SerializableDictionary<int, List<SfraResultsFileItem>> SFRAResultsFileItemsDictionary { get; set; }
		public SerializableDictionary<int, List<CorrelationDataItem>> SFRACorrelationValuesItemsDictionary { get; set; }
		public SerializableDictionary<int, List<SfraLeakageAnalysis>> SFRALeakageAnalysisItemsDictionary { get; set; }
	}
}
