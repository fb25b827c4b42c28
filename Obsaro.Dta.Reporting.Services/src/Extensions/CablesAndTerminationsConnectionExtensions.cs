/*
 * Supplies connection labels for cables-and-terminations overall test rows. A static dictionary,
 * built in three-terminal mode, maps the group number of a test to an array of labels. Each getter
 * reads one slot of that array and builds the dictionary first if it is still null.
 */
namespace Obsaro.Dta.Reporting.Services.Extensions
{
    using System.Collections.Generic;
    using Obsaro.SFRA6DataModel;
    using Obsaro.DtaCommon;

    /// <summary>
    /// Extention Methods for CATOverallTest
    /// See: http://msdn.microsoft.com/en-us/vcsharp/aa336819
    /// For more information on extension methods.
    /// </summary>
    public static class CablesAndTerminationsConnectionExtensions
    {
        private static Obsaro.SFRA6DataModel.CATLabels Labels
        {
            get;
            set;
        }

        /// <summary>
        /// Keyed by the GroupNumber of the test; the getters read slots 0 to 3 as phase A, phase B,
        /// phase C and insulation.
        /// </summary>
        private static Dictionary<int, string[]> CATOverallTestConnectionLabels
        {
            get;
            set;
        }

        /// <summary>
        /// Calling this again replaces both the labels object and the dictionary with newly built
        /// ones.
        /// </summary>
        public static void Initialize()
        {
            Labels = new Obsaro.SFRA6DataModel.CATLabels();
            CATOverallTestConnectionLabels = Labels.InitConnectionLabels(EHVMode.ThreeTerminal);
        }

        public static string GetPhaseALabel(this Obsaro.SFRA6DataModel.CATOverallTest test)
        {
            if (CATOverallTestConnectionLabels == null)
            {
                Initialize();
            }

            // A group number missing from the dictionary throws KeyNotFoundException instead of
            // returning empty text.
            return CATOverallTestConnectionLabels[test.GroupNumber][0]; 
        }

        public static string GetPhaseBLabel(this Obsaro.SFRA6DataModel.CATOverallTest test)
        {
            if (CATOverallTestConnectionLabels == null)
            {
                Initialize();
            }

            return CATOverallTestConnectionLabels[test.GroupNumber][1]; 
        }

        public static string GetPhaseCLabel(this Obsaro.SFRA6DataModel.CATOverallTest test)
        {
            if (CATOverallTestConnectionLabels == null)
            {
                Initialize();
            }


            return CATOverallTestConnectionLabels[test.GroupNumber][2]; 
        }

        public static string GetInsulationLabel(this Obsaro.SFRA6DataModel.CATOverallTest test)
        {
            if (CATOverallTestConnectionLabels == null)
            {
                Initialize();
            }

            return CATOverallTestConnectionLabels[test.GroupNumber][3]; 
        }
    }
}
