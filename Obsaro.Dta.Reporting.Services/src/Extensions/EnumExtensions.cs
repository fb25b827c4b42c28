/*
 * Turns data-model enum values into display text for reports, and maps a layout position to a slot
 * number. Every Report overload is a one-line extension that hands the shared
 * Dta7DataModelLib.Localizer both the enum's type and the value, so callers such as the nameplate
 * query can write value.Report() and all get their text from one lookup path. C# picks an
 * extension method by the receiver's compile-time type, so each enum needs its own overload here.
 * Enums with no overload in this class, such as the capacitor bank types, are looked up by calling
 * Localizer.EnumString directly. ToInt stands apart and does no localization.
 */
using System;
using BelreLio;
using Obsaro.DtaCommon;
using Obsaro.Infrastructure;
using Obsaro.SFRA6DataModel;

namespace Obsaro.Dta.Reporting.Services.Extensions
{
    /// <summary>
    /// Each Report overload turns one data-model enum into its localized display text through the
    /// shared localizer, passing the enum type explicitly so the lookup can key on type and value
    /// together.
    /// </summary>
    static class EnumExtensions
    {
        /// <summary>
        /// Localized text for a circuit description; the lookup uses the enum type plus the value,
        /// so two enums sharing a numeric value stay distinct.
        /// </summary>
        internal static String Report(this ECircuitDescription value)
        {
            // The type is written out as a literal rather than read from the value, so the key is
            // fixed by the overload that the compiler chose for the receiver.
            return Dta7DataModelLib.Localizer.EnumString(typeof(ECircuitDescription), value);
        }

        /// <summary>
        /// Localized text for the external reference test type.
        /// </summary>
        internal static string Report(this EExtRefTestType value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EExtRefTestType), value);
        }

        /// <summary>
        /// The typeof argument must name the same enum as the parameter. A mismatched literal would
        /// look the value up under another enum's keys.
        /// </summary>
        internal static string Report(this EInsResConnection value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EInsResConnection), value);
        }

        /// <summary>
        /// To add an overload for a new enum, copy one of these and change the parameter type and
        /// the typeof argument together. The compiler does not check that the two agree.
        /// </summary>
        internal static string Report(this ECurrentAttenuation value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ECurrentAttenuation), value);
        }

        /// <summary>
        /// Localized text for the external reference type.
        /// </summary>
        internal static string Report(this EExtReferenceType value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EExtReferenceType), value);
        }

        /// <summary>
        /// Localized text for the winding pair selection.
        /// </summary>
        internal static string Report(this EWindingPairs value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EWindingPairs), value);
        }

        /// <summary>
        /// Localized text for the number of phases.
        /// </summary>
        internal static string Report(this ENumPhases value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ENumPhases), value);
        }

        /// <summary>
        /// Any value is passed straight to the localizer, including a number with no named member.
        /// What such a value shows is decided by EnumString alone.
        /// </summary>
        internal static string Report(this EClasses value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EClasses), value);
        }

        /// <summary>
        /// Nothing is cached here. Each call reaches the localizer again, so code that reports the
        /// same coolant in several rows repeats the lookup each time.
        /// </summary>
        internal static string Report(this ECoolants value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ECoolants), value);
        }

        internal static string Report(this ETankTypes value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ETankTypes), value);
        }

        /// <summary>
        /// The three dry-type enums for tank type, winding insulation and insulation material are
        /// separate types. Each gets its own lookup key, even when their numeric values coincide.
        /// </summary>
        internal static string Report(this EDryTypeTankType value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EDryTypeTankType), value);
        }

        internal static string Report(this EDryTypeWindingInsulation value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EDryTypeWindingInsulation), value);
        }

        internal static string Report(this EDryTypeInsulationMaterial value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EDryTypeInsulationMaterial), value);
        }

        /// <summary>
        /// Only code that calls Report() gets localized text. Calling ToString() on an enum value
        /// bypasses this class and yields the member name, or the number when no member matches.
        /// </summary>
        internal static string Report(this EConfiguration value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EConfiguration), value);
        }

        /// <summary>
        /// Unit enums such as weight, oil volume and VA go through the same lookup, so the report
        /// shows the unit name in the current language.
        /// </summary>
        internal static string Report(this EWeightUnits value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EWeightUnits), value);
        }

        internal static string Report(this EOilVolUnits value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EOilVolUnits), value);
        }

        internal static string Report(this EVAUnits value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EVAUnits), value);
        }

        /// <summary>
        /// The bushing voltage, status and insulation enums each carry their own type into the
        /// lookup, so the same numeric value gives different text per enum.
        /// </summary>
        internal static string Report(this EBushingVoltage value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EBushingVoltage), value);
        }

        internal static string Report(this EBushingStatus value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EBushingStatus), value);
        }

        internal static string Report(this EBushingInsulation value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EBushingInsulation), value);
        }

        /// <summary>
        /// Tap description and winding line text follow the same single-call pattern as the
        /// overloads above. Any change to how enums are localized is made in the localizer, not
        /// here.
        /// </summary>
        internal static string Report(this ETapDescription value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ETapDescription), value);
        }

        internal static string Report(this EWindingLine value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EWindingLine), value);
        }

        /// <summary>
        /// Localized text for a phase designation; breaker phase labels go through PhaseHelper and
        /// preferences instead of this overload.
        /// </summary>
        internal static string Report(this EPhaseDesignations value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EPhaseDesignations), value);
        }

        internal static string Report(this EWindingType value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EWindingType), value);
        }

        internal static string Report(this EWindingConfiguration value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EWindingConfiguration), value);
        }

        internal static string Report(this EFluidLocations value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EFluidLocations), value);
        }

        internal static string Report(this EInterruptMedium value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EInterruptMedium), value);
        }

        /// <summary>
        /// Breaker mechanism design text. The nameplate query shows it through MechDesign.Report()
        /// on several breaker kinds.
        /// </summary>
        internal static string Report(this EVBreakerMechDesign value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EVBreakerMechDesign), value);
        }

        internal static string Report(this EInsulationType value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EInsulationType), value);
        }

        /// <summary>
        /// Capacitor type text, keyed separately from the capacitor bank enums. Those bank enums
        /// have no overload in this class.
        /// </summary>
        internal static string Report(this ECapacitorType value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ECapacitorType), value);
        }

        /// <summary>
        /// Localized pass or fail text for a result column.
        /// </summary>
        internal static string Report(this EPassFail value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EPassFail), value);
        }

        internal static string Report(this ECurrent value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ECurrent), value);
        }

        internal static string Report(this ELengthUnits value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ELengthUnits), value);
        }

        internal static string Report(this ECATConfiguration value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ECATConfiguration), value);
        }

        internal static string Report(this EInstallation value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EInstallation), value);
        }

        internal static string Report(this ECapArrangement value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ECapArrangement), value);
        }

        /// <summary>
        /// The reactor type, configuration and core type enums are three distinct lookups. A
        /// reactor nameplate reports each of them through its own property.
        /// </summary>
        internal static string Report(this EReactorType value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EReactorType), value);
        }

        internal static string Report(this EReactorConfig value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EReactorConfig), value);
        }

        internal static string Report(this EReactorCoreType value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EReactorCoreType), value);
        }

        internal static string Report(this EMeasurmentStd value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EMeasurmentStd), value);
        }

        /// <summary>
        /// Spare bushing status is a separate type from EBushingStatus, so the two status enums
        /// never share lookup keys.
        /// </summary>
        internal static string Report(this ESpareBushingStatus value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ESpareBushingStatus), value);
        }

        internal static string Report(this EVRDesign value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EVRDesign), value);
        }

        internal static string Report(this ERMConfiguration value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ERMConfiguration), value);
        }

        /// <summary>
        /// Localized yes or no text.
        /// </summary>
        internal static string Report(this EYesNo value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EYesNo), value);
        }

        internal static string Report(this ERotorState value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ERotorState), value);
        }

        internal static string Report(this EAtmosphereForTest value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EAtmosphereForTest), value);
        }

        internal static string Report(this EDuty value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EDuty), value);
        }

        internal static string Report(this EOutageConditions value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EOutageConditions), value);
        }

        /// <summary>
        /// Conductivity, flow rate, time and RIV units resolve exactly like the weight and volume
        /// units above. Each unit enum is its own key.
        /// </summary>
        internal static string Report(this EConductivityUnits value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EConductivityUnits), value);
        }

        internal static string Report(this EFlowRateUnits value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EFlowRateUnits), value);
        }

        internal static string Report(this ETimeUnits value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ETimeUnits), value);
        }

        internal static string Report(this ERIVUnits value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ERIVUnits), value);
        }

        internal static string Report(this EConductor value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EConductor), value);
        }

        internal static string Report(this EInsulation value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EInsulation), value);
        }

        internal static string Report(this ETestRatings value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ETestRatings), value);
        }

        internal static string Report(this ELineConfiguration value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ELineConfiguration), value);
        }

        internal static string Report(this EWeather value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EWeather), value);
        }

        /// <summary>
        /// The last of the E-prefixed overloads. The rotating machine enums below use a different
        /// naming style but the same lookup.
        /// </summary>
        internal static string Report(this EOhmUnits value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EOhmUnits), value);
        }


        /// <summary>
        /// Rotating machine enums keep their own type names here; any new enum needs its own
        /// overload to get localized text.
        /// </summary>
        internal static string Report(this RMMotor_NEMA value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(RMMotor_NEMA), value);
        }

        internal static string Report(this RMMotor_Code value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(RMMotor_Code), value);
        }

        internal static string Report(this RMMotor_Enclosure value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(RMMotor_Enclosure), value);
        }

        internal static string Report(this RMExciter_Design value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(RMExciter_Design), value);
        }

        internal static string Report(this RMExciter_Type value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(RMExciter_Type), value);
        }

        /// <summary>
        /// Horsepower or kilowatt units for rotating machines. Like the other unit overloads, this
        /// returns only the unit text, not a number.
        /// </summary>
        internal static string Report(this ERMHpkWUnits value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ERMHpkWUnits), value);
        }

        internal static string Report(this ERMType value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ERMType), value);
        }

        internal static string Report(this ERMCooling value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ERMCooling), value);
        }

        internal static string Report(this EPressureUnits value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(EPressureUnits), value);
        }

        internal static string Report(this ERMMachineType value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ERMMachineType), value);
        }

        internal static string Report(this ERMInsulationType value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ERMInsulationType), value);
        }

        internal static string Report(this ERMRotorType value)
        {
            return Dta7DataModelLib.Localizer.EnumString(typeof(ERMRotorType), value);
        }

        /// <summary>
        /// Maps a layout position to a 1-based slot number: Left is 1, Center 2, Right 3.
        /// </summary>
        internal static int ToInt(this ELayoutPosition value)
        {
            // The switch gives Top 1, Middle 2 and Bottom 3, whatever the summary above calls
            // them. The result is a plain number, with no localization.
            switch (value)
            {
                // Example: ELayoutPosition.Middle returns 2, so a caller that uses the number as a
                // 1-based slot picks the second slot.
                case ELayoutPosition.Top: return 1;
                case ELayoutPosition.Middle: return 2;
                case ELayoutPosition.Bottom: return 3;
                // Any other value gives -1, so callers must treat a negative result as no
                // position.
                default: return -1;
            }
        }
    }
}
