/*
 * Supplies connection labels for SF6 breaker overall test rows. Initialize, called on the breaker,
 * stores the three-terminal connection table of the apparatus in a static dictionary keyed by row
 * number. Each getter reads one slot of the array for that row: breaker, HV lead, red lead and
 * phase in slots 0 to 3.
 */
namespace Obsaro.Dta.Reporting.Services.Extensions
{
    using System.Collections.Generic;
    using Obsaro.SFRA6DataModel;
    using Obsaro.DtaCommon;

    /// <summary>
    /// Extention Methods for SF6OverallTest
    /// See: http://msdn.microsoft.com/en-us/vcsharp/aa336819
    /// For more information on extension methods.
    /// </summary>
    public static class SF6ConnectionExtensions
    {
        private static Obsaro.SFRA6DataModel.CATLabels Labels
        {
            get;
            set;
        }

        private static Dictionary<int, string[]> OverallTestConnectionLabels
        {
            get;
            set;
        }

        /// <summary>
        /// Replaces the table for every later call, so labels come from the breaker that was
        /// initialized most recently.
        /// </summary>
        public static void Initialize(this Obsaro.SFRA6DataModel.SF6Breaker apparatus)
        {
            OverallTestConnectionLabels = apparatus.OverallConnections(EHVMode.ThreeTerminal);
        }

        public static string GetBreakerLabel(this Obsaro.SFRA6DataModel.SF6OverallTest test, int rowNumber)
        {
            // Before Initialize runs, the getters return empty text instead of throwing.
            if (OverallTestConnectionLabels == null)
            {
                return string.Empty;
            }

            // The test argument is not read; a rowNumber missing from the table throws
            // KeyNotFoundException.
            return OverallTestConnectionLabels[rowNumber][0]; 
        }

        public static string GetHVLeadLabel(this Obsaro.SFRA6DataModel.SF6OverallTest test, int rowNumber)
        {
            if (OverallTestConnectionLabels == null)
            {
                return string.Empty;
            }

            return OverallTestConnectionLabels[rowNumber][1]; 
        }

        public static string GetRedLeadLabel(this Obsaro.SFRA6DataModel.SF6OverallTest test, int rowNumber)
        {
            if (OverallTestConnectionLabels == null)
            {
                return string.Empty;
            }

            return OverallTestConnectionLabels[rowNumber][2]; 
        }

        public static string GetPhaseLabel(this Obsaro.SFRA6DataModel.SF6OverallTest test, int rowNumber)
        {
            if (OverallTestConnectionLabels == null)
            {
                return string.Empty;
            }

            return OverallTestConnectionLabels[rowNumber][3]; 
        }
    }
}
