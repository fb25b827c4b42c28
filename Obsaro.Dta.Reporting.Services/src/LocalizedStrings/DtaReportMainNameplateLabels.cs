/*
 * Gathers the captions for every nameplate layout into one instance. The constructor copies each
 * SR member into the public string property with the same suffix, and callers then read those
 * properties. No state is shared between instances, and the only required order is to construct
 * the object before reading it. The properties are grouped by the header they follow, but that
 * grouping is positional only and has no effect on behavior.
 */
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;

namespace Obsaro.Dta.Reporting.Services.LocalizedStrings
{
    /// <summary>
    /// Holds the captions for every nameplate layout in one object. Each property is filled once in
    /// the constructor, so a caption reflects the resource value read at construction time. Build a
    /// new instance to pick up a different value.
    /// </summary>
    public class DtaReportMainNameplateLabels
    {
        /// <summary>
        /// The setters are public, so a caller can replace any caption after construction. The
        /// constructor only supplies the starting values.
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// This header and the fields up to VARating share the two-winding transformer block. Later
        /// blocks reuse general fields such as Company and SerialNumber instead of declaring their
        /// own.
        /// </summary>
        public string HeaderTwoWindingTransformer { get; set; }
        /// <summary>
        /// Only one Company property exists, so a caller who overrides it on an instance changes
        /// the caption for every block that reads Company from that instance.
        /// </summary>
        public string Company { get; set; }
        public string Location { get; set; }
        public string Division { get; set; }
        public string Manufacturer { get; set; }
        /// <summary>
        /// YearManufactured, YearsInService and YearRewound are three separate captions with three
        /// separate keys. Editing one leaves the others as they were.
        /// </summary>
        public string YearManufactured { get; set; }
        /// <summary>
        /// MfrLocation is separate from Location above. OilVolume is likewise separate from the
        /// SF6Volume and LtcVolume captions further down, and each reads its own key.
        /// </summary>
        public string MfrLocation { get; set; }
        public string Phases { get; set; }
        public string OilVolume { get; set; }
        public string Weight { get; set; }
        /// <summary>
        /// The lowercase name breaks the casing of its neighbours but is used as it stands. The SR
        /// member it reads carries the same lowercase suffix.
        /// </summary>
        public string kv { get; set; }
        /// <summary>
        /// ResonatorSerialNumber, further down, is a separate property with its own key, so
        /// changing this caption does not change that one.
        /// </summary>
        public string SerialNumber { get; set; }
        public string SpecialID { get; set; }
        public string CircuitDesignation { get; set; }
        public string Configuration { get; set; }

        public string TankType { get; set; }
        public string Coolant { get; set; }
        /// <summary>
        /// C# accepts a property named Class because only the lowercase class is a keyword, so no @
        /// escaping is needed here or in the constructor.
        /// </summary>
        public string Class { get; set; }
        /// <summary>
        /// BIL and MaxRatedBIL further down are two properties filled from two keys. A wording
        /// change to one must be repeated by hand if the other should match.
        /// </summary>
        public string BIL { get; set; }
        /// <summary>
        /// The name is used as it stands. It matches its resource key, so renaming one without the
        /// other breaks the pairing made in the constructor.
        /// </summary>
        public string WindindConfig { get; set; }
        public string VARating { get; set; }

        /// <summary>
        /// These three winding-configuration captions extend the two-winding set for three-winding
        /// units. They do not replace WindindConfig.
        /// </summary>
        public string HeaderThreeWindingTransformer { get; set; }
        /// <summary>
        /// Each of these three reads its own key, so the wording for one winding pair can change
        /// without touching the other two.
        /// </summary>
        public string WindingConfigHL { get; set; }
        public string WindingConfigHT { get; set; }
        public string WindingConfigLT { get; set; }

        /// <summary>
        /// Catalog and CatalogNumber, declared further down, are two properties that read two keys.
        /// Updating one caption does not update the other.
        /// </summary>
        public string Catalog { get; set; }
        public string Impedance { get; set; }
        public string C1PercentagePowerFactor { get; set; }
        public string C1Capacitance { get; set; }
        public string CurrentRatios { get; set; }
        public string ApparatusType { get; set; }
        public string InsulationType { get; set; }
        public string SecondaryOhms { get; set; }
        /// <summary>
        /// Amps is distinct from StatorAmps1 and StatorAmps2, and Volts is distinct from
        /// ControlVolts. Each of these reads its own key.
        /// </summary>
        public string Amps { get; set; }
        public string C2PercentagePowerFactor { get; set; }
        public string C2Capacitance { get; set; }
        /// <summary>
        /// TotalWeight is kept separate from Weight above, and each is filled from its own key.
        /// </summary>
        public string TotalWeight { get; set; }
        /// <summary>
        /// Counters, Counter and LtcCounter are three distinct properties. A caller who wants them
        /// to read alike must set each one.
        /// </summary>
        public string Counters { get; set; }
        public string ControlVolts { get; set; }
        public string Layout { get; set; }
        public string MechanismType { get; set; }
        public string MechanismDesign { get; set; }
        public string InterruptingMedium { get; set; }
        public string InterruptingRating { get; set; }
        public string PhaseNames { get; set; }
        public string NumberOfTanks { get; set; }
        public string Counter { get; set; }
        public string SF6Volume { get; set; }
        public string CrewSize { get; set; }
        public string Installation { get; set; }
        public string ConductorSize { get; set; }
        public string MfgTradeName { get; set; }
        public string Thickness { get; set; }
        public string Length { get; set; }
        public string TipUpRange { get; set; }
        public string CatalogNumber { get; set; }
        public string CtrlWireDiameter { get; set; }
        public string MaxRatedBIL { get; set; }
        public string LineToGround { get; set; }
        public string Capacitors { get; set; }
        /// <summary>
        /// The capacitor-divider captions from here through C13B3B2 are separate properties. Each
        /// maps to its own resource key, so changing one leaves the others untouched.
        /// </summary>
        public string C2CarPot { get; set; }
        /// <summary>
        /// This CapPF reads the main-nameplate key, not the cap-bank CapInd key that the
        /// miscellaneous overall test labels use for their own CapPF, so the two captions can
        /// differ.
        /// </summary>
        public string CapPF { get; set; }
        public string C11B1Pot { get; set; }
        public string C2C11 { get; set; }
        public string C12B2B1 { get; set; }
        public string C13B3B2 { get; set; }
        public string PrimaryMagneticUnit { get; set; }
        public string Volts { get; set; }
        public string SecondaryMagneticUnit { get; set; }
        public string CapArrangement { get; set; }
        /// <summary>
        /// PercentagePowerFactor, the C1 and C2 power-factor captions and PowerFactor further down
        /// are all separate properties, each paired with its own key.
        /// </summary>
        public string PercentagePowerFactor { get; set; }
        public string LtcVolume { get; set; }
        /// <summary>
        /// The spelling is used as it stands and matches its key. Renaming only the property leaves
        /// the constructor assigning a name that no longer exists, which stops the build.
        /// </summary>
        public string OhmicResistence { get; set; }
        public string CoreType { get; set; }
        public string StockNumber { get; set; }
        public string SONumber { get; set; }
        public string Other { get; set; }
        public string Drawing { get; set; }
        public string Style { get; set; }
        public string Design { get; set; }
        public string LtcCounter { get; set; }
        public string YearsInService { get; set; }
        public string YearRewound { get; set; }
        public string StatorKV { get; set; }
        public string Frequency { get; set; }
        public string Machine { get; set; }
        /// <summary>
        /// The numbered pairs kVa1/kVa2 and StatorAmps1/StatorAmps2 each read a distinct key. Keep
        /// the suffixes aligned with the keys when editing.
        /// </summary>
        public string kVa1 { get; set; }
        public string kVa2 { get; set; }
        public string StatorAmps1 { get; set; }
        public string StatorAmps2 { get; set; }
        public string Poles { get; set; }
        public string SemiConCoating { get; set; }
        public string VoltGradingApplied { get; set; }
        public string GlobalVPI { get; set; }
        public string ResonatorSerialNumber { get; set; }
        public string HpkW { get; set; }
        public string Cooling { get; set; }
        public string StatorName { get; set; }

        /// <summary>
        /// CCTDesignation and CircuitDesignation are separate properties with separate keys, and
        /// neither is filled from the other.
        /// </summary>
        public string CCTDesignation { get; set; }
        public string H2Pressure { get; set; }
        public string PowerFactor { get; set; }
        public string Speed { get; set; }


        /// <summary>
        /// The header captions for the remaining equipment types are grouped here. Each one reads
        /// its own key, even where the wording may coincide with another header.
        /// </summary>
        public string HeaderAutotransformerWithoutTertiaryNameplate { get; set; }
        public string HeaderAutotransformerWithTertiaryNameplate { get; set; }
        public string HeaderCurrentTransformerNameplate { get; set; }
        public string HeaderPotentialTransformerNameplate { get; set; }
        public string HeaderLiveTankBreakerNameplate { get; set; }
        public string HeaderAirBlastBreakerNameplate { get; set; }
        public string HeaderAirMagneticBreakerNameplate { get; set; }
        public string HeaderOilCircuitBreakerNameplate { get; set; }
        /// <summary>
        /// Unlike the other equipment headers, this one has no Nameplate suffix. Its key lacks the
        /// suffix too, so the two must stay aligned if either is renamed.
        /// </summary>
        public string HeaderVacuumBreaker { get; set; }
        public string HeaderSF6BreakerNameplate { get; set; }
        public string HeaderRecloserNameplate { get; set; }
        public string HeaderCATNameplate { get; set; }
        public string HeaderMiscellaneousNameplate { get; set; }
        public string HeaderCouplingCapacitorNameplate { get; set; }
        public string HeaderReactorNameplate { get; set; }
        public string HeaderSurgeArresterNameplate { get; set; }
        public string HeaderSpareBushingNameplate { get; set; }
        public string HeaderVoltageRegulatorNameplate { get; set; }
        /// <summary>
        /// A header added after this one also needs a matching SR read in the constructor before
        /// any report can show it.
        /// </summary>
        public string HeaderRMNameplate { get; set; }
        /// <summary>
        /// Copies every caption from its resource key, one assignment per property. A property left
        /// out here stays null and would show as an empty caption.
        /// </summary>
        public DtaReportMainNameplateLabels()
        {
            // The assignment order carries no meaning. Each line is independent, so the lines can
            // be regrouped freely.
            Note = SR.DtaReport_MainNameplate_Note;

            // Whatever the SR member returns at this moment is stored unchanged, null included. No
            // fallback, trimming or formatting is applied anywhere in this constructor.
            HeaderTwoWindingTransformer = SR.DtaReport_MainNameplate_HeaderTwoWindingTransformer;
            Company = SR.DtaReport_MainNameplate_Company;
            Location = SR.DtaReport_MainNameplate_Location;
            Division = SR.DtaReport_MainNameplate_Division;
            Manufacturer = SR.DtaReport_MainNameplate_Manufacturer;
            YearManufactured = SR.DtaReport_MainNameplate_YearManufactured;
            MfrLocation = SR.DtaReport_MainNameplate_MfrLocation;
            Phases = SR.DtaReport_MainNameplate_Phases;
            OilVolume = SR.DtaReport_MainNameplate_OilVolume;
            Weight = SR.DtaReport_MainNameplate_Weight;
            // The lowercase property and the lowercase key suffix are paired here. Renaming either
            // side alone stops the build or points the caption at a different key.
            kv = SR.DtaReport_MainNameplate_kv;
            SerialNumber = SR.DtaReport_MainNameplate_SerialNumber;
            SpecialID = SR.DtaReport_MainNameplate_SpecialID;
            CircuitDesignation = SR.DtaReport_MainNameplate_CircuitDesignation;
            Configuration = SR.DtaReport_MainNameplate_Configuration;
            TankType = SR.DtaReport_MainNameplate_TankType;
            Coolant = SR.DtaReport_MainNameplate_Coolant;
            // Assigned by its plain name inside the class, the same way as every other property,
            // since Class is not a reserved word.
            Class = SR.DtaReport_MainNameplate_Class;
            BIL = SR.DtaReport_MainNameplate_BIL;
            // The key carries the same spelling as the property. Both must change together or the
            // lookup target differs.
            WindindConfig = SR.DtaReport_MainNameplate_WindindConfig;
            VARating = SR.DtaReport_MainNameplate_VARating;

            HeaderThreeWindingTransformer = SR.DtaReport_MainNameplate_HeaderThreeWindingTransformer;
            // The three winding-pair captions are filled one after another but independently. None
            // copies another's value, even if the resource text happens to match.
            WindingConfigHL = SR.DtaReport_MainNameplate_WindingConfigHL;
            WindingConfigHT = SR.DtaReport_MainNameplate_WindingConfigHT;
            WindingConfigLT = SR.DtaReport_MainNameplate_WindingConfigLT;

            // If reading any SR member throws, the exception leaves the constructor and no
            // instance is produced. The captions already assigned are lost with it.
            Catalog = SR.DtaReport_MainNameplate_Catalog;
            Impedance = SR.DtaReport_MainNameplate_Impedance;
            C1PercentagePowerFactor = SR.DtaReport_MainNameplate_C1PercentagePowerFactor;
            C1Capacitance = SR.DtaReport_MainNameplate_C1Capacitance;
            CurrentRatios = SR.DtaReport_MainNameplate_CurrentRatios;
            ApparatusType = SR.DtaReport_MainNameplate_ApparatusType;
            InsulationType = SR.DtaReport_MainNameplate_InsulationType;
            SecondaryOhms = SR.DtaReport_MainNameplate_SecondaryOhms;
            Amps = SR.DtaReport_MainNameplate_Amps;
            C2PercentagePowerFactor = SR.DtaReport_MainNameplate_C2PercentagePowerFactor;
            C2Capacitance = SR.DtaReport_MainNameplate_C2Capacitance;
            // TotalWeight reads its own key rather than reusing the Weight value set earlier, so
            // the two captions never mirror each other automatically.
            TotalWeight = SR.DtaReport_MainNameplate_TotalWeight;
            Counters = SR.DtaReport_MainNameplate_Counters;
            ControlVolts = SR.DtaReport_MainNameplate_ControlVolts;
            Layout = SR.DtaReport_MainNameplate_Layout;
            MechanismType = SR.DtaReport_MainNameplate_MechanismType;
            MechanismDesign = SR.DtaReport_MainNameplate_MechanismDesign;
            InterruptingMedium = SR.DtaReport_MainNameplate_InterruptingMedium;
            InterruptingRating = SR.DtaReport_MainNameplate_InterruptingRating;
            PhaseNames = SR.DtaReport_MainNameplate_PhaseNames;
            NumberOfTanks = SR.DtaReport_MainNameplate_NumberOfTanks;
            // Counter, Counters and LtcCounter are each assigned from a different key. Reordering
            // these lines changes nothing, because none reads another property.
            Counter = SR.DtaReport_MainNameplate_Counter;
            SF6Volume = SR.DtaReport_MainNameplate_SF6Volume;
            CrewSize = SR.DtaReport_MainNameplate_CrewSize;
            Installation = SR.DtaReport_MainNameplate_Installation;
            ConductorSize = SR.DtaReport_MainNameplate_ConductorSize;
            MfgTradeName = SR.DtaReport_MainNameplate_MfgTradeName;
            Thickness = SR.DtaReport_MainNameplate_Thickness;
            Length = SR.DtaReport_MainNameplate_Length;
            TipUpRange = SR.DtaReport_MainNameplate_TipUpRange;
            CatalogNumber = SR.DtaReport_MainNameplate_CatalogNumber;
            CtrlWireDiameter = SR.DtaReport_MainNameplate_CtrlWireDiameter;
            MaxRatedBIL = SR.DtaReport_MainNameplate_MaxRatedBIL;
            LineToGround = SR.DtaReport_MainNameplate_LineToGround;
            Capacitors = SR.DtaReport_MainNameplate_Capacitors;
            C2CarPot = SR.DtaReport_MainNameplate_C2CarPot;
            // Filled from the main-nameplate key, unlike the CapPF in the miscellaneous overall
            // test labels, which reads the cap-bank CapInd key.
            CapPF = SR.DtaReport_MainNameplate_CapPF;
            C11B1Pot = SR.DtaReport_MainNameplate_C11B1Pot;
            C2C11 = SR.DtaReport_MainNameplate_C2C11;
            C12B2B1 = SR.DtaReport_MainNameplate_C12B2B1;
            C13B3B2 = SR.DtaReport_MainNameplate_C13B3B2;
            PrimaryMagneticUnit = SR.DtaReport_MainNameplate_PrimaryMagneticUnit;
            Volts = SR.DtaReport_MainNameplate_Volts;
            SecondaryMagneticUnit = SR.DtaReport_MainNameplate_SecondaryMagneticUnit;
            CapArrangement = SR.DtaReport_MainNameplate_CapArrangement;
            PercentagePowerFactor = SR.DtaReport_MainNameplate_PercentagePowerFactor;
            LtcVolume = SR.DtaReport_MainNameplate_LtcVolume;
            // The constructor refers to the property by its exact spelling. If the property is
            // corrected, this assignment and the key reference need the matching edit.
            OhmicResistence = SR.DtaReport_MainNameplate_OhmicResistence;
            CoreType = SR.DtaReport_MainNameplate_CoreType;
            StockNumber = SR.DtaReport_MainNameplate_StockNumber;
            SONumber = SR.DtaReport_MainNameplate_SONumber;
            Other = SR.DtaReport_MainNameplate_Other;
            Drawing = SR.DtaReport_MainNameplate_Drawing;
            Style = SR.DtaReport_MainNameplate_Style;
            Design = SR.DtaReport_MainNameplate_Design;
            LtcCounter = SR.DtaReport_MainNameplate_LtcCounter;
            YearsInService = SR.DtaReport_MainNameplate_YearsInService;
            YearRewound = SR.DtaReport_MainNameplate_YearRewound;
            StatorKV = SR.DtaReport_MainNameplate_StatorKV;
            Frequency = SR.DtaReport_MainNameplate_Frequency;
            Machine = SR.DtaReport_MainNameplate_Machine;
            // The numeric suffixes on the property and the key must agree. Swapping the two kVa
            // keys here would swap the captions with no error at build or run time.
            kVa1 = SR.DtaReport_MainNameplate_kVa1;
            kVa2 = SR.DtaReport_MainNameplate_kVa2;
            StatorAmps1 = SR.DtaReport_MainNameplate_StatorAmps1;
            StatorAmps2 = SR.DtaReport_MainNameplate_StatorAmps2;
            Poles = SR.DtaReport_MainNameplate_Poles;
            SemiConCoating = SR.DtaReport_MainNameplate_SemiConCoating;
            VoltGradingApplied = SR.DtaReport_MainNameplate_VoltGradingApplied;
            GlobalVPI = SR.DtaReport_MainNameplate_GlobalVPI;
            // ResonatorSerialNumber is assigned separately from SerialNumber, which is set near
            // the top. A change to one resource string shows only in its own caption.
            ResonatorSerialNumber = SR.DtaReport_MainNameplate_ResonatorSerialNumber;
            HpkW = SR.DtaReport_MainNameplate_HpkW;
            Cooling = SR.DtaReport_MainNameplate_Cooling;
            StatorName = SR.DtaReport_MainNameplate_StatorName;

            // CCTDesignation reads its own key and does not take the value already stored in
            // CircuitDesignation.
            CCTDesignation = SR.DtaReport_MainNameplate_CCTDesignation;
            H2Pressure = SR.DtaReport_MainNameplate_H2Pressure;
            PowerFactor = SR.DtaReport_MainNameplate_PowerFactor;
            Speed = SR.DtaReport_MainNameplate_Speed;


            // All header captions are assigned last. Nothing earlier depends on them.
            HeaderAutotransformerWithoutTertiaryNameplate = SR.DtaReport_MainNameplate_HeaderAutotransformerWithoutTertiaryNameplate;
            // Every header is read on each construction, even when a report shows only one
            // equipment type. The cost is one read per property, paid each time an instance is
            // built.
            HeaderAutotransformerWithTertiaryNameplate = SR.DtaReport_MainNameplate_HeaderAutotransformerWithTertiaryNameplate;
            HeaderCurrentTransformerNameplate = SR.DtaReport_MainNameplate_HeaderCurrentTransformerNameplate;
            HeaderPotentialTransformerNameplate = SR.DtaReport_MainNameplate_HeaderPotentialTransformerNameplate;
            HeaderLiveTankBreakerNameplate = SR.DtaReport_MainNameplate_HeaderLiveTankBreakerNameplate;
            HeaderAirBlastBreakerNameplate = SR.DtaReport_MainNameplate_HeaderAirBlastBreakerNameplate;
            HeaderAirMagneticBreakerNameplate = SR.DtaReport_MainNameplate_HeaderAirMagneticBreakerNameplate;
            HeaderOilCircuitBreakerNameplate = SR.DtaReport_MainNameplate_HeaderOilCircuitBreakerNameplate;
            // The key suffix here also omits Nameplate and matches the property name exactly.
            HeaderVacuumBreaker = SR.DtaReport_MainNameplate_HeaderVacuumBreaker;
            HeaderSF6BreakerNameplate = SR.DtaReport_MainNameplate_HeaderSF6BreakerNameplate;
            HeaderRecloserNameplate = SR.DtaReport_MainNameplate_HeaderRecloserNameplate;
            HeaderCATNameplate = SR.DtaReport_MainNameplate_HeaderCATNameplate;
            HeaderMiscellaneousNameplate = SR.DtaReport_MainNameplate_HeaderMiscellaneousNameplate;
            HeaderCouplingCapacitorNameplate = SR.DtaReport_MainNameplate_HeaderCouplingCapacitorNameplate;
            HeaderReactorNameplate = SR.DtaReport_MainNameplate_HeaderReactorNameplate;
            HeaderSurgeArresterNameplate = SR.DtaReport_MainNameplate_HeaderSurgeArresterNameplate;
            HeaderSpareBushingNameplate = SR.DtaReport_MainNameplate_HeaderSpareBushingNameplate;
            HeaderVoltageRegulatorNameplate = SR.DtaReport_MainNameplate_HeaderVoltageRegulatorNameplate;
            // Once this last assignment runs, the instance needs no further setup call. Reading a
            // property returns the stored string without any new SR lookup.
            HeaderRMNameplate = SR.DtaReport_MainNameplate_HeaderRMNameplate;
        }
    }
}
