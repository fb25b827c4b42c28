/*
 * Describes each of twelve one-based recloser test positions for a report, with one lookup per
 * column: breaker state, phase, red measure lead and high voltage lead. All four methods take the
 * same index, so reading one position across them gives a row. For example, index 10 is Open,
 * phase A, high voltage lead 1 and red lead 2. Any index outside 1 to 12 gives an empty string
 * from every method.
 */
using System;
using Obsaro.SFRA6DataModel;

namespace Obsaro.Dta.Reporting.Services.Extensions
{
    public static class RecloserOverallTestExtensions
    {
        public static String GetBreaker(this RecloserOverallTest test, int index)
        {
            String breaker = String.Empty;

            // Positions 1 to 6 and 10 to 12 are Open; only 7 to 9 are Closed.
            switch (index)
            {
                case 1: breaker = "Open"; break;
                case 2: breaker = "Open"; break;
                case 3: breaker = "Open"; break;
                case 4: breaker = "Open"; break;
                case 5: breaker = "Open"; break;
                case 6: breaker = "Open"; break;
                case 7: breaker = "Closed"; break;
                case 8: breaker = "Closed"; break;
                case 9: breaker = "Closed"; break;
                case 10: breaker = "Open"; break;
                case 11: breaker = "Open"; break;
                case 12: breaker = "Open"; break;
            }

            return breaker;
        }

        public static String GetPhase(this RecloserOverallTest test, int index)
        {
            String phase = String.Empty;

            // Positions 1 to 6 come in pairs A, A, B, B, C, C; 7 to 9 and 10 to 12 each run A, B,
            // C once.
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
                case 10: phase = "A"; break;
                case 11: phase = "B"; break;
                case 12: phase = "C"; break;
            }

            return phase;
        }

        public static String GetRedMeasureLead(this RecloserOverallTest test, int index)
        {
            String lead = String.Empty;
            
            // Only positions 10 to 12 use a red lead, numbered 2, 4 and 6; positions 1 to 9 report
            // it as Unused.
            switch (index)
            {
                case 1: lead = "Unused"; break;
                case 2: lead = "Unused"; break;
                case 3: lead = "Unused"; break;
                case 4: lead = "Unused"; break;
                case 5: lead = "Unused"; break;
                case 6: lead = "Unused"; break;
                case 7: lead = "Unused"; break;
                case 8: lead = "Unused"; break;
                case 9: lead = "Unused"; break;
                case 10: lead = "2"; break;
                case 11: lead = "4"; break;
                case 12: lead = "6"; break;
            }

            return lead;
        }

        public static String GetHighVoltageLead(this RecloserOverallTest test, int index)
        {
            String lead = String.Empty;

            // Positions 1 to 6 use the lead matching their own number; 7 to 9 and 10 to 12 each
            // use the odd leads 1, 3 and 5.
            switch (index)
            {
                case 1: lead = "1"; break;
                case 2: lead = "2"; break;
                case 3: lead = "3"; break;
                case 4: lead = "4"; break;
                case 5: lead = "5"; break;
                case 6: lead = "6"; break;
                case 7: lead = "1"; break;
                case 8: lead = "3"; break;
                case 9: lead = "5"; break;
                case 10: lead = "1"; break;
                case 11: lead = "3"; break;
                case 12: lead = "5"; break;
            }

            return lead;
        }
    }
}
