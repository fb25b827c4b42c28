/*
 * Maps the row index or line number of several overall test kinds to the fixed connection text
 * shown in reports. This covers energize positions, high-voltage hooks, ground and low-voltage red
 * leads for current and potential transformers, measurements and porcelain units for coupling
 * capacitors, and leads and phase for live tank CT lines. Each method is a switch over the number,
 * and unlisted values fall to a default that is empty in most methods. In the overloads that take
 * a number, the test argument is not read, so the result depends on the number alone.
 */
namespace Obsaro.Dta.Reporting.Services.Extensions
{
    using System.Runtime.CompilerServices;
    using Obsaro.SFRA6DataModel;

    internal static class EnergizeHelper
    {
        /// <summary>
        /// Indexes here start at 1. Values 1 to 6 give the number itself, 7 gives "1 or 2", 8 gives
        /// "3 or 4", and every other value, including 0 and negatives, gives "5 or 6".
        /// </summary>
        internal static string Get(int index)
        {
            string energize;
            switch (index)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    energize = index.ToString();
                    break;
                case 7:
                    energize = "1 or 2";
                    break;
                case 8:
                    energize = "3 or 4";
                    break;
                default:
                    energize = "5 or 6";
                    break;
            }

            return energize;
        }

        /// <summary>
        /// Row 0 to 2 energize through "H1, H2" and row 3 through the tap. Any other index returns
        /// empty, which is the same range GetLowVoltageRed uses for current transformers.
        /// </summary>
        internal static string GetHighVoltageHook(this CurrentTransformerOverallTest test, int index)
        {
            string hvHook;
            switch (index)
            {
                case 0:
                case 1:
                case 2:
                    hvHook = "H1, H2";
                    break;
                case 3:
                    hvHook = "Tap";
                    break;
                default:
                    hvHook = string.Empty;
                    break;
            }

            return hvHook;
        }

        /// <summary>
        /// Pairs row by row with GetHighVoltageHook. The red lead is unused on rows 0 and 1, on the
        /// tap for row 2, and on H1, H2 for row 3, where the hook is on the tap.
        /// </summary>
        internal static string GetLowVoltageRed(this CurrentTransformerOverallTest test, int index)
        {
            string lvRed;
            switch (index)
            {
                case 0:
                case 1:
                    lvRed = "Unused";
                    break;
                case 2:
                    lvRed = "Tap";
                    break;
                case 3:
                    lvRed = "H1, H2";
                    break;
                default:
                    lvRed = string.Empty;
                    break;
            }

            return lvRed;
        }

        /// <summary>
        /// Covers rows 0 to 9 of a potential transformer test. GetGround and GetLowVoltageRed use
        /// the same rows, so the three together describe one row; for example, row 6 gives hook
        /// "H1,H2", ground "X1" and red lead "X1".
        /// </summary>
        internal static string GetHighVoltageHook(this PotentialTransformerOverallTest test, int index)
        {
            string energizeHook;
            switch (index)
            {
                case 0:
                case 1:
                    energizeHook = "H1, H2";
                    break;
                case 2:
                    energizeHook = "H1";
                    break;
                case 3:
                    energizeHook = "H2";
                    break;
                case 4:
                    energizeHook = "H1";
                    break;
                case 5:
                    energizeHook = "H2";
                    break;
                case 6:
                    energizeHook = "H1,H2";
                    break;
                case 7:
                    energizeHook = "H1,H2";
                    break;
                case 8:
                    energizeHook = "H1";
                    break;
                case 9:
                    energizeHook = "H1";
                    break;
                default:
                    energizeHook = string.Empty;
                    break;
            }

            return energizeHook;
        }

        /// <summary>
        /// Rows 0 to 5 ground both X1 and Y1, rows 6 and 7 ground one of them, and rows 8 and 9
        /// leave ground unused; an index above 9 or below 0 returns empty.
        /// </summary>
        internal static string GetGround(this PotentialTransformerOverallTest test, int index)
        {
            string ground;
            switch (index)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    ground = "X1, Y1";
                    break;
                case 6:
                    ground = "X1";
                    break;
                case 7:
                    ground = "Y1";
                    break;
                case 8:
                case 9:
                    ground = "Unused";
                    break;
                default:
                    ground = string.Empty;
                    break;
            }

            return ground;
        }

        /// <summary>
        /// On rows 2 to 5 the red lead is on the opposite H terminal from GetHighVoltageHook: hook
        /// H1 gives red H2, and hook H2 gives red H1.
        /// </summary>
        internal static string GetLowVoltageRed(this PotentialTransformerOverallTest test, int index)
        {
            string lvRed;
            switch (index)
            {
                case 0:
                case 1:
                    lvRed = "Unused";
                    break;
                case 2:
                    lvRed = "H2";
                    break;
                case 3:
                    lvRed = "H1";
                    break;
                case 4:
                    lvRed = "H2";
                    break;
                case 5:
                    lvRed = "H1";
                    break;
                case 6:
                    lvRed = "X1";
                    break;
                case 7:
                    lvRed = "Y1";
                    break;
                case 8:
                case 9:
                    lvRed = "H2,X1,Y1";
                    break;
                default:
                    lvRed = string.Empty;
                    break;
            }

            return lvRed;
        }

        /// <summary>
        /// Delegates to GetCouplingCapacitorMeasure, so the same text is also available without a
        /// test object.
        /// </summary>
        internal static string GetMeasure(this CouplingCapacitorOverallTest test, int index)
        {
            return GetCouplingCapacitorMeasure(index);
        }

        /// <summary>
        /// Only indexes 0 to 4 are listed; any other index keeps the initial empty string because
        /// the switch has no default.
        /// </summary>
        internal static string GetCouplingCapacitorMeasure(int index)
        {
            string measure = string.Empty;
            switch (index)
            {
                case 0:
                    measure = "C2 (CAR-POT)";
                    break;
                case 1:
                    measure = "C1-1 (B1-POT)";
                    break;
                case 2:
                    measure = "C1-2 (B2-B1)";
                    break;
                case 3:
                    measure = "C1-3 (B3-B2)";
                    break;
                case 4:
                    measure = "C2 ser C1-1";
                    break;
            }

            return measure;
        }

        /// <summary>
        /// Uses the same rows 0 to 4 as GetMeasure. Rows 0, 1 and 4 report the bottom unit, row 2
        /// the second and row 3 the third; other indexes return empty.
        /// </summary>
        internal static string GetPorceleinUnits(this CouplingCapacitorOverallTest test, int index)
        {
            string porceleinUnits = string.Empty;
            switch (index)
            {
                case 0:
                    porceleinUnits = "Bottom";
                    break;
                case 1:
                    porceleinUnits = "Bottom";
                    break;
                case 2:
                    porceleinUnits = "Second";
                    break;
                case 3:
                    porceleinUnits = "Third";
                    break;
                case 4:
                    porceleinUnits = "Bottom";
                    break;
            }

            return porceleinUnits;
        }

        /// <summary>
        /// LineId is text and is parsed with int.Parse, so a null or non-numeric LineId throws
        /// instead of returning empty.
        /// </summary>
        internal static string GetHighVoltageLead(this LiveTankCTTest test)
        {
            return GetHighVoltageLead(test, int.Parse(test.LineId));
        }

        internal static string GetHighVoltageLead(this LiveTankCTTest test, int lineId)
        {
            string hVolLead = string.Empty;
            switch (lineId)
            {
                case 1:
                case 2:
                case 3:
                    hVolLead = "H1,H2";
                    break;
                case 4:
                    hVolLead = "Tap";
                    break;
                case 5:
                case 6:
                case 7:
                    hVolLead = "H1,H2";
                    break;
                case 8:
                    hVolLead = "Tap";
                    break;
                case 9:
                case 10:
                case 11:
                    hVolLead = "H1,H2";
                    break;
                case 12:
                    hVolLead = "Tap";
                    break;
            }

            return hVolLead;
        }

        internal static string GetRedMeasureLead(this LiveTankCTTest test)
        {
            return GetRedMeasureLead(test, int.Parse(test.LineId));
        }

        internal static string GetRedMeasureLead(this LiveTankCTTest test, int lineId)
        {
            string redMeasureLead = string.Empty;
            switch (lineId)
            {
                case 1:
                case 2:
                    redMeasureLead = "Unused";
                    break;
                case 3:
                    redMeasureLead = "Tap";
                    break;
                case 4:
                    redMeasureLead = "H1,H2";
                    break;
                case 5:
                case 6:
                    redMeasureLead = "Unused";
                    break;
                case 7:
                    redMeasureLead = "Tap";
                    break;
                case 8:
                    redMeasureLead = "H1,H2";
                    break;
                case 9:
                case 10:
                    redMeasureLead = "Unused";
                    break;
                case 11:
                    redMeasureLead = "Tap";
                    break;
                case 12:
                    redMeasureLead = "H1,H2";
                    break;
            }

            return redMeasureLead;
        }

        /// <summary>
        /// Like the other overloads that take no line number, this parses LineId and throws on text
        /// that is not an integer.
        /// </summary>
        internal static string GetPhase(this LiveTankCTTest test)
        {
            return GetPhase(test, int.Parse(test.LineId));
        }

        internal static string GetPhase(this LiveTankCTTest test, int lineId)
        {
            string phase = string.Empty;
            switch (lineId)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    phase = "A";
                    break;
                case 5:
                case 6:
                case 7:
                case 8:
                    phase = "B";
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                    phase = "C";
                    break;
            }

            return phase;
        }
    }
}
