/*
 * Maps text and numbers from legacy nameplate fields onto the data model's enums and manufacturer
 * names. Every text converter is a one-line wrapper that fixes the enum type for the generic
 * ConvertToEnum. ConvertToEnum compares an upper-case, letters-and-digits-only form of the input
 * with the same form of each enum member name. The manufacturer converter instead looks the code
 * up in the manufacturer table, and the phase converter switches on the number. The class keeps no
 * state, so its methods may be called in any order.
 */
using System;

namespace Obsaro.SFRA6DataModel {
    /// <summary>
    /// Converts the text of the legacy (DTA 5) nameplate fields to the enums of the data model. A
    /// legacy value is the name of the enum member, written with any case and with spaces, dashes
    /// or slashes where the member has underscores or nothing. Empty or unknown text gives the
    /// member of value 0 (Undefined).
    /// </summary>
    public static class OldNPHelpers {

        /// <summary>
        /// Keeps only letters and digits, upper-cased with the invariant culture so the result does
        /// not depend on the current culture. For example, "three-phase " and "Three_Phase" both
        /// become "THREEPHASE", and because punctuation is dropped rather than replaced, "A B" and
        /// "AB" give the same key. The text must not be null, since Trim is called on it;
        /// ConvertToEnum checks this before calling.
        /// </summary>
        private static string Normalize(string sValue) {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in sValue.Trim()) {
                if (char.IsLetterOrDigit(c))
                    sb.Append(char.ToUpperInvariant(c));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Scans every member name of T in the order Enum.GetNames returns them and returns the
        /// first whose normalized form equals the normalized input, so if two names normalize
        /// alike, only the first can ever be reached. Input is compared with names only and is
        /// never read as a number. T must be an enum type, or Enum.GetNames throws; the struct
        /// constraint alone does not ensure this.
        /// </summary>
        private static T ConvertToEnum<T>(string sValue) where T : struct {
            if (!string.IsNullOrEmpty(sValue)) {
                string sKey = Normalize(sValue);
                foreach (string sName in Enum.GetNames(typeof(T))) {
                    // Enum.Parse receives the exact name that GetNames produced, so it cannot fail
                    // here.
                    if (Normalize(sName) == sKey)
                        return (T)Enum.Parse(typeof(T), sName);
                }
            }
            // Null, empty and unmatched text all end here.
            return default(T);
        }

        /// <summary>
        /// The legacy files hold the manufacturer code; the data model holds its full name. A code
        /// the manufacturer table does not know is kept as it is.
        /// </summary>
        public static string ConvertMfr(string sDataFolder, string sMfr) {
            // A null or empty code gives empty text without a table lookup.
            if (string.IsNullOrEmpty(sMfr))
                return string.Empty;
            // The code is trimmed only for the lookup.
            string sName = ManufacturerTable.GetManufacturerFromMfgCode(sDataFolder, sMfr.Trim());
            // When the table returns empty text, the untrimmed original code is returned,
            // surrounding spaces included.
            return (sName.Length > 0) ? sName : sMfr;
        }

        /// <summary>
        /// The legacy files give the phase count as a number: 1 or 3.
        /// </summary>
        public static ENumPhases ConvertToNumPhases(int iPhases) {
            // Only 1 and 3 are recognised; 0, 2 or any other count falls through to Undefined.
            switch (iPhases) {
                case 1:
                    return ENumPhases.Single;
                case 3:
                    return ENumPhases.Three;
            }
            return ENumPhases.Undefined;
        }

        /// <summary>
        /// This wrapper and the ones below add nothing to ConvertToEnum, so each shares its
        /// matching rules and its result for empty or unknown text.
        /// </summary>
        public static EClasses ConvertToClass(string sValue) {
            return ConvertToEnum<EClasses>(sValue);
        }

        public static EConfiguration ConvertToConfiguration(string sValue) {
            return ConvertToEnum<EConfiguration>(sValue);
        }

        public static ECATConfiguration ConvertToCATConfiguration(string sValue) {
            return ConvertToEnum<ECATConfiguration>(sValue);
        }

        public static ECapacitorType ConvertToECapacitorType(string sValue) {
            return ConvertToEnum<ECapacitorType>(sValue);
        }

        public static EReactorType ConvertToReactorType(string sValue) {
            return ConvertToEnum<EReactorType>(sValue);
        }

        public static EInstallation ConvertToInstallation(string sValue) {
            return ConvertToEnum<EInstallation>(sValue);
        }

        public static ELengthUnits ConvertToLengthUnits(string sValue) {
            return ConvertToEnum<ELengthUnits>(sValue);
        }

        public static EOilVolUnits ConvertToOilVolUnits(string sValue) {
            return ConvertToEnum<EOilVolUnits>(sValue);
        }

        public static EReactorConfig ConvertToReactorConfig(string sValue) {
            return ConvertToEnum<EReactorConfig>(sValue);
        }

        public static EReactorCoreType ConvertToReactorCoreType(string sValue) {
            return ConvertToEnum<EReactorCoreType>(sValue);
        }

        public static EReactorOhmsUnits ConvertToReactorOhmUnits(string sValue) {
            return ConvertToEnum<EReactorOhmsUnits>(sValue);
        }

        public static ETankTypes ConvertToTankType(string sValue) {
            return ConvertToEnum<ETankTypes>(sValue);
        }

        public static EVAUnits ConvertToVAUnits(string sValue) {
            return ConvertToEnum<EVAUnits>(sValue);
        }

        public static EWeightUnits ConvertToWeightUnits(string sValue) {
            return ConvertToEnum<EWeightUnits>(sValue);
        }

        public static ECoolants ConvertToEcoolant(string sValue) {
            return ConvertToEnum<ECoolants>(sValue);
        }

        public static EVBreakerMechDesign ConvertToEVBreakerMechDesign(string sValue) {
            return ConvertToEnum<EVBreakerMechDesign>(sValue);
        }

        public static EConductivityUnits ConvertToEConductivityUnits(string sValue) {
            return ConvertToEnum<EConductivityUnits>(sValue);
        }

        public static EFlowRateUnits ConvertToEFlowRateUnits(string sValue) {
            return ConvertToEnum<EFlowRateUnits>(sValue);
        }

        public static EAtmosphereForTest ConvertToEAtmosphereForTest(string sValue) {
            return ConvertToEnum<EAtmosphereForTest>(sValue);
        }

        public static EDuty ConvertToEDuty(string sValue) {
            return ConvertToEnum<EDuty>(sValue);
        }

        public static EOutageConditions ConvertToEOutageConditions(string sValue) {
            return ConvertToEnum<EOutageConditions>(sValue);
        }

        public static EPressureUnits ConvertToEPressureUnits(string sValue) {
            return ConvertToEnum<EPressureUnits>(sValue);
        }

        public static ERotorState ConvertToERotorState(string sValue) {
            return ConvertToEnum<ERotorState>(sValue);
        }

        /// <summary>
        /// Returns the insulation type enum despite the stator in its name.
        /// </summary>
        public static ERMInsulationType ConvertRMStatorType(string sValue) {
            return ConvertToEnum<ERMInsulationType>(sValue);
        }

        public static ERMHpkWUnits ConvertHPkwUnits(string sValue) {
            return ConvertToEnum<ERMHpkWUnits>(sValue);
        }

        public static RMMotor_NEMA ConvertNEMA(string sValue) {
            return ConvertToEnum<RMMotor_NEMA>(sValue);
        }

        public static ERMCooling ConvertRMCooling(string sValue) {
            return ConvertToEnum<ERMCooling>(sValue);
        }

        public static RMMotor_Enclosure ConvertRMEnclosure(string sValue) {
            return ConvertToEnum<RMMotor_Enclosure>(sValue);
        }

        public static RMExciter_Design ConvertRMExciterDesign(string sValue) {
            return ConvertToEnum<RMExciter_Design>(sValue);
        }

        public static RMExciter_Type ConvertRMExciterType(string sValue) {
            return ConvertToEnum<RMExciter_Type>(sValue);
        }

        public static ERMMachineType ConvertRMMachineType(string sValue) {
            return ConvertToEnum<ERMMachineType>(sValue);
        }

        public static RMMotor_Code ConvertRMMotorCode(string sValue) {
            return ConvertToEnum<RMMotor_Code>(sValue);
        }

        public static ERMRotorType ConvertRMRotorType(string sValue) {
            return ConvertToEnum<ERMRotorType>(sValue);
        }

        public static ERMType ConvertRMType(string sValue) {
            return ConvertToEnum<ERMType>(sValue);
        }
    }
}
