/*
 * Maps a one-based position from 1 to 9 to its phase letter. Positions 1 to 6 pair up as A, A, B,
 * B, C, C, and 7 to 9 give A, B, C once each; any other index gives an empty string.
 */
using System;
using Obsaro.SFRA6DataModel;

namespace Obsaro.Dta.Reporting.Services.Extensions
{
    public static class OilCircuitOverallTestExtensions
    {
        public static String GetPhase(this OcbOverallTest test, int index)
        {
            String phase = String.Empty;

            switch (index)
            {
                case 1: phase = "A"; break;
                case 2: phase = "A"; break;
                case 3: phase = "B"; break;
                case 4: phase = "B"; break;
                case 5: phase = "C"; break;
                case 6: phase = "C"; break;
                case 7: phase = "A"; break;
                case 8: phase = "B"; break;
                case 9: phase = "C"; break;
            }

            return phase;
        }
    }
}
