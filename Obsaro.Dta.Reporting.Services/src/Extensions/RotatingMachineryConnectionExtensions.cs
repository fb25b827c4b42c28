/*
 * Supplies connection labels for rotating machinery overall test rows and dielectric absorption
 * test rows. Initialize, called on the data model, builds two static dictionaries in
 * three-terminal mode, one for the rotor and one for the generator. Every getter picks one of them
 * by its isRotor flag, looks up the group number of the row and reads one slot named by
 * RMLabels.RMLabelIndex. The getters have no null check, so Initialize has to run before any of
 * them. Running it for another model replaces the labels for all later calls.
 */
namespace Obsaro.Dta.Reporting.Services.Extensions
{
    using System.Collections.Generic;
    using Obsaro.SFRA6DataModel;
    using Obsaro.DtaCommon;

    /// <summary>
    /// Extention Methods for RMOverallTestRow and DielectricAbsTestRow
    /// See: http://msdn.microsoft.com/en-us/vcsharp/aa336819
    /// For more information on extension methods.
    /// </summary>
    public static class RotatingMachineryConnectionExtensions
    {
        private static Obsaro.SFRA6DataModel.RMLabels Labels
        {
            get;
            set;
        }

        /// <summary>
        /// Keyed by group number; each array is indexed with RMLabels.RMLabelIndex values.
        /// </summary>
        private static Dictionary<int, string[]> RMOverallTestRotorConnectionLabels
        {
            get;
            set;
        }

        private static Dictionary<int, string[]> RMOverallTestGeneratorConnectionLabels
        {
            get;
            set;
        }

        /// <summary>
        /// The last argument to InitGroupLabels selects rotor labels (true) or generator labels
        /// (false); both are built from the same model and mode.
        /// </summary>
        public static void Initialize(this Obsaro.SFRA6DataModel.DataModel model)
        {
            RMOverallTestRotorConnectionLabels = RMLabels.InitGroupLabels(EHVMode.ThreeTerminal, model, true);
            RMOverallTestGeneratorConnectionLabels = RMLabels.InitGroupLabels(EHVMode.ThreeTerminal, model, false);
        }

        public static string GetInsulationLabel(this Obsaro.SFRA6DataModel.RMOverallTestRow test, bool isRotor)
        {
            if (isRotor)
            {
                // A group number that is not in the chosen dictionary throws KeyNotFoundException.
                return RMOverallTestRotorConnectionLabels[test.GroupNumber][(int)RMLabels.RMLabelIndex.InsulationIndex];
            }

            return RMOverallTestGeneratorConnectionLabels[test.GroupNumber][(int)RMLabels.RMLabelIndex.InsulationIndex];
        }

        public static string GetEnergizeLabel(this Obsaro.SFRA6DataModel.RMOverallTestRow test, bool isRotor)
        {
            if (isRotor)
            {
                return RMOverallTestRotorConnectionLabels[test.GroupNumber][(int)RMLabels.RMLabelIndex.EnergizeIndex];
            }

            return RMOverallTestGeneratorConnectionLabels[test.GroupNumber][(int)RMLabels.RMLabelIndex.EnergizeIndex];
        }

        /// <summary>
        /// The ground label is read from the GuardIndex slot of the array.
        /// </summary>
        public static string GetGndLabel(this Obsaro.SFRA6DataModel.RMOverallTestRow test, bool isRotor)
        {
            if (isRotor)
            {
                return RMOverallTestRotorConnectionLabels[test.GroupNumber][(int)RMLabels.RMLabelIndex.GuardIndex];
            }

            return RMOverallTestGeneratorConnectionLabels[test.GroupNumber][(int)RMLabels.RMLabelIndex.GuardIndex];
        }

        public static string GetUSTLabel(this Obsaro.SFRA6DataModel.RMOverallTestRow test, bool isRotor)
        {
            if (isRotor)
            {
                return RMOverallTestRotorConnectionLabels[test.GroupNumber][(int)RMLabels.RMLabelIndex.UstIndex];
            }

            return RMOverallTestGeneratorConnectionLabels[test.GroupNumber][(int)RMLabels.RMLabelIndex.UstIndex];
        }

        /// <summary>
        /// Dielectric absorption rows share the overall test dictionaries. A row with the same
        /// group number and flag therefore gets the same energize, ground and UST labels as an
        /// overall test row.
        /// </summary>
        public static string GetEnergizeLabel(this Obsaro.SFRA6DataModel.DielectricAbsTestRow test, bool isRotor)
        {
            if (isRotor)
            {
                return RMOverallTestRotorConnectionLabels[test.GroupNumber][(int)RMLabels.RMLabelIndex.EnergizeIndex];
            }

            return RMOverallTestGeneratorConnectionLabels[test.GroupNumber][(int)RMLabels.RMLabelIndex.EnergizeIndex];
        }

        public static string GetGndLabel(this Obsaro.SFRA6DataModel.DielectricAbsTestRow test, bool isRotor)
        {
            if (isRotor)
            {
                return RMOverallTestRotorConnectionLabels[test.GroupNumber][(int)RMLabels.RMLabelIndex.GuardIndex];
            }

            return RMOverallTestGeneratorConnectionLabels[test.GroupNumber][(int)RMLabels.RMLabelIndex.GuardIndex];
        }

        public static string GetUSTLabel(this Obsaro.SFRA6DataModel.DielectricAbsTestRow test, bool isRotor)
        {
            if (isRotor)
            {
                return RMOverallTestRotorConnectionLabels[test.GroupNumber][(int)RMLabels.RMLabelIndex.UstIndex];
            }

            return RMOverallTestGeneratorConnectionLabels[test.GroupNumber][(int)RMLabels.RMLabelIndex.UstIndex];
        }
    }
}
