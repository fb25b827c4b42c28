/*
 * Builds dictionaries that map a plot-group index to an array of label strings for a nameplate's
 * terminal configuration, with a rotor flag and, on the static path, a driving mode choosing the
 * table. The static InitGroupLabels checks the rotor flag first. It then asks
 * GroupsPerTerminalConfiguration for 1, 7 or 23 groups and hands a fresh dictionary to the
 * matching static builder, whose five-slot rows hold connection names and a phase label laid out
 * by RMLabelIndex. The instance InitGroupLabels tests the configuration itself and calls
 * one-parameter instance builders that produce three-slot rows of phase names, joined by
 * PhaseGrouping and TwoPhaseGrouping. Phase names are read from SessionDtaPreferences.Current each
 * time a builder runs, and every builder adds its keys with Dictionary.Add, so the dictionary it
 * receives must not already hold them.
 */
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel.LocalizedStrings;
using System.Collections.Generic;
using System.Text;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Holds no instance fields; the instance methods read only their arguments and the session
    /// preferences, so every instance yields the same labels for the same model.
    /// </summary>
    public class RMLabels
    {
        /// <summary>
        /// WINDING and SHAFT reuse the values of PHASEA and PHASEB, so the instance rotor row keyed
        /// by WINDING and a six-terminal row keyed by PHASEA both land on key 0. The instance
        /// builders cast these members to int and use them as dictionary keys.
        /// </summary>
        public enum ERMLabels : int
        {
            PHASEA = 0,
            PHASEB = 1,
            PHASEC = 2,
            GROUND = 3,
            WINDING = ERMLabels.PHASEA,
            SHAFT = ERMLabels.PHASEB,
            INSULATION = 4
        }

        /// <summary>
        /// Slots of a label row of the static InitGroupLabels: the energized connection, the
        /// ground (guard) and UST connections, and last the insulation (phase) label.
        /// </summary>
        public enum RMLabelIndex : int
        {
            EnergizeIndex = 0,
            GuardIndex = 1,
            UstIndex = 2,
            /// <summary>
            /// Slot 3 has no name here. It holds a further connection in twelve-terminal rows and
            /// is empty in six-terminal, rotor and single rows. The static rows are five wide so
            /// that InsulationIndex 4 is their last element.
            /// </summary>
            InsulationIndex = 4
        }

        /// <summary>
        /// Number of rows in each six-terminal table (keys 0 to 6) and the count
        /// GroupsPerTerminalConfiguration returns for six-terminal configurations. The static copy
        /// loop reads this many rows, so a value above 7 would index past the seven-row table.
        /// </summary>
        public static int iSixTerminalCount = 7;
        /// <summary>
        /// Number of rows in each twelve-terminal table (keys 0 to 22) and the count returned for
        /// TWELVE_TERMNIAL. The static copy loop reads this many rows from a 23-row table.
        /// </summary>
        public static int iTwelveTerminalCount = 23;

        /// <summary>
        /// Dictionary of all the labels for each test plot configuration index.
        /// </summary>
        /// <param name="eHVMode">Enumerated Driving Phase</param>
        /// <param name="oModel">The current data set.</param>
        /// <param name="IsRotor">Flag indicating if the transformer has a rotor</param>
        /// <returns>Dictionary containing the test plot group labels</returns>
        public static Dictionary<int, string[]> InitGroupLabels(EHVMode eHVMode, DataModel oModel, bool IsRotor)
        {
            // The cast throws InvalidCastException when the model's nameplate is not an
            // RMNameplate, so this entry point needs a resistance-model nameplate even for a
            // rotor.
            RMNameplate cRmData = (RMNameplate)oModel.Nameplate;

            // A new dictionary is required because each builder adds its keys with Add, which
            // throws ArgumentException on a key that is already present.
            Dictionary<int, string[]> cGroupLabels = new Dictionary<int, string[]>();

            // The rotor flag is checked before the configuration, so a rotor always gets the
            // single row at key 0 whatever the nameplate's configuration.
            if (IsRotor)
            {
                InitRotorLabels(eHVMode, cGroupLabels);
            }
            else
            {
                // Cases 7 and 23 are literals equal to the initial values of iSixTerminalCount and
                // iTwelveTerminalCount, and they match only while those public fields keep these
                // values; any other count falls to default. A configuration that
                // GroupsPerTerminalConfiguration does not test yields 1 and is labelled like NONE
                // or DELTA.
                switch (GroupsPerTerminalConfiguration(oModel))
                {
                    case 1:
                        InitSingleConfigurationLabels(eHVMode, cGroupLabels); break;
                    case 7: // Six-terminal configuration
                        InitSixTerminalConfigLabels(eHVMode, cGroupLabels); break;
                    case 23: // Twelve-terminal configuration
                        InitTwelveTerminalConfigLabels(eHVMode, cGroupLabels); break;
                    // Reached only for a count other than 1, 7 or 23, and the caller then receives
                    // an empty dictionary.
                    default:
                        break;
                }
            }

            return (cGroupLabels);
        }

        /// <summary>
        /// Number of test plots displayed for each terminal configuration.
        /// </summary>
        /// <param name="oModel">Current data model.</param>
        /// <returns>Test plots for the terminal configuration.</returns>
        public static int GroupsPerTerminalConfiguration(DataModel oModel)
        {
            // Starts at 1 so that any configuration not tested below is treated like NONE or
            // DELTA.
            int iGroupsPerTerminalConfiguration = 1;

            // Reads the configuration from the nameplate; the cast throws InvalidCastException for
            // any other nameplate type.
            RMNameplate cRmData = (RMNameplate)oModel.Nameplate;

            // Example: STAR_WYE returns iSixTerminalCount, which is 7 with the initial field
            // value, so InitGroupLabels builds keys 0 to 6.
            if (cRmData.Configuration == ERMConfiguration.STAR_WYE ||
                cRmData.Configuration == ERMConfiguration.UNDEFINED_SIX_TERMINAL)
            {
                iGroupsPerTerminalConfiguration = iSixTerminalCount;
            }
            else if (cRmData.Configuration == ERMConfiguration.NONE ||
                     cRmData.Configuration == ERMConfiguration.DELTA)
            {
                iGroupsPerTerminalConfiguration = 1;
            }
            else if (cRmData.Configuration == ERMConfiguration.TWELVE_TERMNIAL)
            {
                // Returns 23 with the initial field value, giving keys 0 to 22.
                iGroupsPerTerminalConfiguration = iTwelveTerminalCount;
            }

            return (iGroupsPerTerminalConfiguration);
        }

        /// <summary>
        /// Dictionary of labels for rotor test plots
        /// </summary>
        /// <param name="eHVMode">Enumerated Driving Phase</param>
        /// <param name="cGroupLabels">Reference to string dictionary to pass out.</param>
        private static void InitRotorLabels(EHVMode eHVMode, Dictionary<int, string[]> cGroupLabels)
        {
            // Stays null for a mode other than H, M or X, and that null is then stored as the row
            // for key 0.
            string[] alsRotorLabels = null;

            // Slots follow RMLabelIndex: the energize connection first, the literal "MG" in the
            // guard slot, two empty slots and the literal "W" in slot 4. H uses Connection_HV,
            // while M and X share Connection_HV1.
            switch (eHVMode)
            {
                case EHVMode.H:
                    alsRotorLabels = new string[] { SR.Connection_HV, "MG", string.Empty, string.Empty, "W" };
                    break;
                case EHVMode.M:
                case EHVMode.X:
                    alsRotorLabels = new string[] { SR.Connection_HV1, "MG", string.Empty, string.Empty, "W" };
                    break;
                default:
                    break;
            }

            // Only key 0 is added, so the caller's dictionary must not already contain it.
            cGroupLabels.Add(0, alsRotorLabels);
        }

        /// <summary>
        /// Dictionary of labels for a single-phase transformer (i.e. no configurations)
        /// </summary>
        /// <param name="eHVMode">Enumerated Driving Phase</param>
        /// <param name="cGroupLabels">Reference to string dictionary to pass out.</param>
        private static void InitSingleConfigurationLabels(EHVMode eHVMode, Dictionary<int, string[]> cGroupLabels)
        {
            // Same null behaviour as the rotor builder for an unlisted mode; the rows differ from
            // the rotor rows only in leaving the guard slot empty.
            string[] alsRotorLabels = null;

            switch (eHVMode)
            {
                case EHVMode.H:
                    alsRotorLabels = new string[] { SR.Connection_HV, string.Empty, string.Empty, string.Empty, "W" };
                    break;
                case EHVMode.M:
                case EHVMode.X:
                    alsRotorLabels = new string[] { SR.Connection_HV1, string.Empty, string.Empty, string.Empty, "W" };
                    break;
                default:
                    break;
            }

            cGroupLabels.Add(0, alsRotorLabels);
        }

        /// <summary>
        /// Dictionary of labels for a twelve-terminal configuration plot groups.
        /// </summary>
        /// <param name="cGroupLabels">Reference to string dictionary to pass out.</param>
        private static void InitTwelveTerminalConfigLabels(EHVMode eHVMode, Dictionary<int, string[]> cGroupLabels)
        {
            // This will be used to build up complex phase group names for some
            // of the multiple-phase groupings.
            string sPhaseA = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseA);
            string sPhaseB = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseB);
            string sPhaseC = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseC);

            // Primed names are the phase text with an apostrophe appended, so a phase text A
            // becomes A'. This lets rows 7 to 22 tell the second set of three phases from the
            // first.
            string sPhaseA_System = sPhaseA + "'";
            string sPhaseB_System = sPhaseB + "'";
            string sPhaseC_System = sPhaseC + "'";

            // Full list of input terminal names labels for each of the twelve
            // terminal plot groups indices.
            string[,] asTwelveTerminalLabels = null;

            // Each mode fills a 23 by 5 table whose row index becomes the plot-group key. Rows 0
            // to 2 carry one phase, rows 3 to 5 the pairs A-B, B-C and C-A, and row 6 all three
            // with only the energize slot set. Rows 7 to 13 repeat that pattern with the primed
            // names, and rows 14 to 22 pair each unprimed phase with each primed one in the order
            // A-A', A-B', A-C', B-A' and so on.
            switch (eHVMode)
            {
                case EHVMode.H:
                    {
                        // In H mode, HV sits in slot 0, 1 or 2 to match the row's first phase
                        // (rows 0 and 3 in slot 0, rows 1 and 4 in slot 1, rows 2 and 5 in slot 2,
                        // and the same for their primed copies), with Red and Blue in the other
                        // two slots. Rows 14 to 22 keep HV in slot 0, and rows 16, 19 and 22 swap
                        // slots 2 and 3 so that GND comes before Blue.
                        asTwelveTerminalLabels = new string[,] {
                                 {SR.Connection_HV, SR.Connection_Red, SR.Connection_Blue, SR.Connection_GND, sPhaseA}, // 0
                                 {SR.Connection_Red, SR.Connection_HV, SR.Connection_Blue, SR.Connection_GND, sPhaseB}, // 1
                                 {SR.Connection_Red, SR.Connection_Blue, SR.Connection_HV, SR.Connection_GND, sPhaseC}, // 2
                                 {SR.Connection_HV, SR.Connection_Red, SR.Connection_Blue, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseB)}, // 3
                                 {SR.Connection_Red, SR.Connection_HV, SR.Connection_Blue, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseC)}, // 4
                                 {SR.Connection_Red, SR.Connection_Blue, SR.Connection_HV, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseA)}, // 5
                                 {SR.Connection_HV, string.Empty, string.Empty, string.Empty, string.Format(SR.TestPlanOverall_ThreePhaseFormat, sPhaseA, sPhaseB, sPhaseC)}, // 6
                                 {SR.Connection_HV, SR.Connection_Red, SR.Connection_Blue, SR.Connection_GND, sPhaseA_System}, // 7
                                 {SR.Connection_Red, SR.Connection_HV, SR.Connection_Blue, SR.Connection_GND, sPhaseB_System}, // 8
                                 {SR.Connection_Red, SR.Connection_Blue, SR.Connection_HV, SR.Connection_GND, sPhaseC_System}, // 9
                                 {SR.Connection_HV, SR.Connection_Red, SR.Connection_Blue, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA_System, sPhaseB_System)}, //10
                                 {SR.Connection_Red, SR.Connection_HV, SR.Connection_Blue, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB_System, sPhaseC_System)}, //11
                                 {SR.Connection_Red, SR.Connection_Blue, SR.Connection_HV, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC_System, sPhaseA_System)}, //12
                                 {SR.Connection_HV, string.Empty, string.Empty, string.Empty, string.Format(SR.TestPlanOverall_ThreePhaseFormat, sPhaseA_System, sPhaseB_System, sPhaseC_System)}, //13
                                 {SR.Connection_HV, SR.Connection_Red, SR.Connection_Blue, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseA_System)}, //14
                                 {SR.Connection_HV, SR.Connection_Red, SR.Connection_Blue, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseB_System)}, //15
                                 {SR.Connection_HV, SR.Connection_Red, SR.Connection_GND, SR.Connection_Blue, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseC_System)}, //16 
                                 {SR.Connection_HV, SR.Connection_Red, SR.Connection_Blue, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseA_System)}, //17
                                 {SR.Connection_HV, SR.Connection_Red, SR.Connection_Blue, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseB_System)}, //18
                                 {SR.Connection_HV, SR.Connection_Red, SR.Connection_GND, SR.Connection_Blue, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseC_System)}, //19
                                 {SR.Connection_HV, SR.Connection_Red, SR.Connection_Blue, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseA_System)}, //20
                                 {SR.Connection_HV, SR.Connection_Red, SR.Connection_Blue, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseB_System)}, //21
                                 {SR.Connection_HV, SR.Connection_Red, SR.Connection_GND, SR.Connection_Blue, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseC_System)} //22
                        };
                        break;
                    }

                case EHVMode.X:
                    {
                        // X mode follows the H layout with HV1, M1 and M2 in place of HV, Red and
                        // Blue. Rows 14 to 22 put M3 in slot 3 instead of GND and make no slot
                        // swap.
                        asTwelveTerminalLabels = new string[,] {
                                {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, SR.Connection_GND, sPhaseA}, // 0
                                {SR.Connection_M1, SR.Connection_HV1, SR.Connection_M2, SR.Connection_GND, sPhaseB}, // 1
                                {SR.Connection_M1, SR.Connection_M2, SR.Connection_HV1, SR.Connection_GND, sPhaseC}, // 2
                                {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseB)}, // 3
                                {SR.Connection_M1, SR.Connection_HV1, SR.Connection_M2, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseC)}, // 4
                                {SR.Connection_M1, SR.Connection_M2, SR.Connection_HV1, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseA)}, // 5
                                {SR.Connection_HV1, string.Empty, string.Empty, string.Empty, string.Format(SR.TestPlanOverall_ThreePhaseFormat, sPhaseA, sPhaseB, sPhaseC)}, // 6
                                {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, SR.Connection_GND, sPhaseA_System}, // 7
                                {SR.Connection_M1, SR.Connection_HV1, SR.Connection_M2, SR.Connection_GND, sPhaseB_System}, // 8
                                {SR.Connection_M1, SR.Connection_M2, SR.Connection_HV1, SR.Connection_GND, sPhaseC_System}, // 9
                                {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA_System, sPhaseB_System)}, //10
                                {SR.Connection_M1, SR.Connection_HV1, SR.Connection_M2, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB_System, sPhaseC_System)}, //11
                                {SR.Connection_M1, SR.Connection_M2, SR.Connection_HV1, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC_System, sPhaseA_System)}, //12
                                {SR.Connection_HV1, string.Empty, string.Empty, string.Empty, string.Format(SR.TestPlanOverall_ThreePhaseFormat, sPhaseA_System, sPhaseB_System, sPhaseC_System)}, //13
                                {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, SR.Connection_M3, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseA_System)}, //14
                                {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, SR.Connection_M3, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseB_System)}, //15
                                {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, SR.Connection_M3, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseC_System)}, //16
                                {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, SR.Connection_M3, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseA_System)}, //17
                                {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, SR.Connection_M3, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseB_System)}, //18
                                {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, SR.Connection_M3, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseC_System)}, //19
                                {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, SR.Connection_M3, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseA_System)}, //20
                                {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, SR.Connection_M3, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseB_System)}, //21
                                {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, SR.Connection_M3, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseC_System)}, //22
                        };
                        break;
                    }
                case EHVMode.M:
                    {
                        // In M mode, HV1 and HV2 stay in slots 0 and 1 with M1 in slot 2, except
                        // in the rows that start with phase C (2, 5, 9 and 12), where M1 moves to
                        // slot 0 and HV1 to slot 2. Rows 14 to 22 use M2 in slot 3 instead of GND.
                        asTwelveTerminalLabels = new string[,] {
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_GND, sPhaseA}, // 0
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_GND, sPhaseB}, // 1
                                {SR.Connection_M1, SR.Connection_HV2, SR.Connection_HV1, SR.Connection_GND, sPhaseC}, // 2
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseB)}, // 3
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseC)}, // 4
                                {SR.Connection_M1, SR.Connection_HV2, SR.Connection_HV1, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseA)}, // 5
                                {SR.Connection_HV1, string.Empty, string.Empty, string.Empty, string.Format(SR.TestPlanOverall_ThreePhaseFormat, sPhaseA, sPhaseB, sPhaseC)}, // 6
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_GND, sPhaseA_System}, // 7
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_GND, sPhaseB_System}, // 8
                                {SR.Connection_M1, SR.Connection_HV2, SR.Connection_HV1, SR.Connection_GND, sPhaseC_System}, // 9
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA_System, sPhaseB_System)}, //10
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB_System, sPhaseC_System)}, //11
                                {SR.Connection_M1, SR.Connection_HV2, SR.Connection_HV1, SR.Connection_GND, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC_System, sPhaseA_System)}, //12
                                {SR.Connection_HV1, string.Empty, string.Empty, string.Empty, string.Format(SR.TestPlanOverall_ThreePhaseFormat, sPhaseA_System, sPhaseB_System, sPhaseC_System)}, //13
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_M2, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseA_System)}, //14
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_M2, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseB_System)}, //15
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_M2, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseC_System)}, //16
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_M2, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseA_System)}, //17
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_M2, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseB_System)}, //18
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_M2, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseC_System)}, //19
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_M2, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseA_System)}, //20
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_M2, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseB_System)}, //21
                                {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M1, SR.Connection_M2, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseC_System)}, //22
                        };
                        break;
                    }
                // Any other mode leaves the table null, and the copy loop below then throws
                // NullReferenceException.
                default:
                    break;
            }

            // For each labeling index, set the list of labels. Configurations
            // that only have one label will have two empty label names.
            for (int i = 0; i < iTwelveTerminalCount; i++)
            {
                // A separate string[] is built for each key because the dictionary stores jagged
                // rows and a rectangular table has no row arrays to hand out. The width of 5 must
                // equal the table's second dimension, or reading [i, j] throws
                // IndexOutOfRangeException.
                string[] asLabels = new string[5];

                for (int j = 0; j < asLabels.Length; j++)
                {
                    asLabels[j] = asTwelveTerminalLabels[i, j];
                }

                // Keys are added in order from 0 to 22; Add throws if the dictionary already holds
                // any of them.
                cGroupLabels.Add(i, asLabels);
            }
        }

        /// <summary>
        /// Dictionary of labels for a six-terminal configuration plot groups.
        /// </summary>
        /// <param name="cGroupLabels">Reference to string dictionary to pass out.</param>
        private static void InitSixTerminalConfigLabels(EHVMode eHVMode, Dictionary<int, string[]> cGroupLabels)
        {
            // This will be used to build up complex phase group names for some
            // of the multiple-phase groupings.
            string sPhaseA = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseA);
            string sPhaseB = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseB);
            string sPhaseC = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseC);

            // Full list of input terminal names labels for each of the six
            // terminal plot groups indices.

            string[,] asSixTerminalLabels = null;

            // Seven rows: rows 0 to 2 carry one phase, rows 3 to 5 the pairs A-B, B-C and C-A, and
            // row 6 all three. Slot 3 is empty in every row, unlike the twelve-terminal tables.
            switch (eHVMode)
            {
                case EHVMode.H:
                    {
                        // As in the twelve-terminal H table, HV moves to the slot of the row's
                        // first phase and Red and Blue fill the other two slots.
                        asSixTerminalLabels = new string[,] {
                               {SR.Connection_HV, SR.Connection_Red, SR.Connection_Blue, string.Empty, sPhaseA}, // 0
                               {SR.Connection_Red, SR.Connection_HV, SR.Connection_Blue, string.Empty, sPhaseB}, // 1
                               {SR.Connection_Red, SR.Connection_Blue, SR.Connection_HV, string.Empty, sPhaseC}, // 2
                               {SR.Connection_HV, SR.Connection_Red, SR.Connection_Blue, string.Empty, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseB)}, // 3
                               {SR.Connection_Red, SR.Connection_HV, SR.Connection_Blue, string.Empty, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseC)}, // 4
                               {SR.Connection_Red, SR.Connection_Blue, SR.Connection_HV, string.Empty, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseA)}, // 5
                               {SR.Connection_HV, string.Empty, string.Empty, string.Empty, string.Format(SR.TestPlanOverall_ThreePhaseFormat, sPhaseA, sPhaseB, sPhaseC)} // 6
                        };
                        break;
                    }
                case EHVMode.X:
                    {
                        // Same layout as H, with HV1, M1 and M2 in place of HV, Red and Blue.
                        asSixTerminalLabels = new string[,] {
                               {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, string.Empty, sPhaseA}, // 0
                               {SR.Connection_M1, SR.Connection_HV1, SR.Connection_M2, string.Empty, sPhaseB}, // 1
                               {SR.Connection_M1, SR.Connection_M2, SR.Connection_HV1, string.Empty, sPhaseC}, // 2
                               {SR.Connection_HV1, SR.Connection_M1, SR.Connection_M2, string.Empty, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseB)}, // 3
                               {SR.Connection_M1, SR.Connection_HV1, SR.Connection_M2, string.Empty, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseC)}, // 4
                               {SR.Connection_M1, SR.Connection_M2, SR.Connection_HV1, string.Empty, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseA)}, // 5
                               {SR.Connection_HV1, string.Empty, string.Empty, string.Empty, string.Format(SR.TestPlanOverall_ThreePhaseFormat, sPhaseA, sPhaseB, sPhaseC)} // 6
                        };
                        break;
                    }
                case EHVMode.M:
                    {
                        // M mode uses M3 where the twelve-terminal M table uses M1, and swaps it
                        // with HV1 in rows 2 and 5 in the same way.
                        asSixTerminalLabels = new string[,] {
                               {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M3, string.Empty, sPhaseA}, // 0
                               {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M3, string.Empty, sPhaseB}, // 1
                               {SR.Connection_M3, SR.Connection_HV2, SR.Connection_HV1, string.Empty, sPhaseC}, // 2
                               {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M3, string.Empty, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseA, sPhaseB)}, // 3
                               {SR.Connection_HV1, SR.Connection_HV2, SR.Connection_M3, string.Empty, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseB, sPhaseC)}, // 4
                               {SR.Connection_M3, SR.Connection_HV2, SR.Connection_HV1, string.Empty, string.Format(SR.TestPlanOverall_TwoPhaseFormat, sPhaseC, sPhaseA)}, // 5
                               {SR.Connection_HV1, string.Empty, string.Empty, string.Empty, string.Format(SR.TestPlanOverall_ThreePhaseFormat, sPhaseA, sPhaseB, sPhaseC)} // 6
                        };
                        break;
                    }

                // Any other mode leaves the table null, and the copy loop then throws
                // NullReferenceException.
                default:
                    break;
            }

            // For each labeling index, set the list of labels. Configurations
            // that only have one label will have two empty label names.
            for (int i = 0; i < iSixTerminalCount; i++)
            {
                // Each key gets its own five-element array, copied slot by slot from the matching
                // table row.
                string[] asLabels = new string[5];

                for (int j = 0; j < asLabels.Length; j++)
                    asLabels[j] = asSixTerminalLabels[i, j];

                // Adds keys 0 to 6 in order; a key that is already present makes Add throw.
                cGroupLabels.Add(i, asLabels);
            }
        }

        /// <summary>
        /// Instance counterpart that takes no driving mode and builds three-slot rows of phase
        /// names rather than connection labels. It tests the configuration directly instead of
        /// calling GroupsPerTerminalConfiguration. A configuration outside the five listed
        /// therefore leaves the dictionary empty, where the static path would return the single
        /// row.
        /// </summary>
        public Dictionary<int, string[]> InitGroupLabels(DataModel oModel, bool IsRotor)
        {
            // The cast throws InvalidCastException for a nameplate of another type.
            RMNameplate cRmData = (RMNameplate)oModel.Nameplate;

            Dictionary<int, string[]> cGroupLabels = new Dictionary<int, string[]>();

            if (IsRotor)
            {
                // Overload resolution picks the one-parameter instance InitRotorLabels, not the
                // static overload that takes an EHVMode, because only a dictionary is passed; the
                // same holds for the three calls below.
                InitRotorLabels(cGroupLabels);
            }
            else
            {
                if (cRmData.Configuration == ERMConfiguration.STAR_WYE ||
                    cRmData.Configuration == ERMConfiguration.UNDEFINED_SIX_TERMINAL)
                {
                    // Adds keys 0 to 6.
                    InitSixTerminalConfigLabels(cGroupLabels);
                }

                else if (cRmData.Configuration == ERMConfiguration.NONE ||
                         cRmData.Configuration == ERMConfiguration.DELTA)
                {
                    // Adds key 0 only.
                    InitSingleConfigurationLabels(cGroupLabels);
                }

                else if (cRmData.Configuration == ERMConfiguration.TWELVE_TERMNIAL)
                {
                    // Adds keys 0 to 22.
                    InitTwelveTerminalConfigLabels(cGroupLabels);
                }
            }

            return (cGroupLabels);
        }

        /// <summary>
        /// Dictionary of labels for a single-phase transformer (i.e. no configurations)
        /// </summary>
        private void InitSingleConfigurationLabels(Dictionary<int, string[]> cGroupLabels)
        {
            // Slot 0 carries the winding text and the other two slots are empty; the key is
            // WINDING, which is 0.
            string[] alsRotorLabels = new string[] { SR.RMOverallTest_Winding, string.Empty, string.Empty };

            cGroupLabels.Add((int)ERMLabels.WINDING, alsRotorLabels);
        }

        /// <summary>
        /// Adds key 0 through ERMLabels.WINDING, with the winding text in slot 0, the shaft text in
        /// slot 1 and slot 2 empty.
        /// </summary>
        private void InitRotorLabels(Dictionary<int, string[]> cGroupLabels)
        {
            string[] alsRotorLabels = new string[] {
                                         SR.RMOverallTest_Winding,
                                         SR.RMOverallTest_Shaft,
                                         string.Empty,
                                     };

            cGroupLabels.Add((int)ERMLabels.WINDING, alsRotorLabels);
        }

        /// <summary>
        /// With phase texts A, B and C, each of keys 0 to 5 places all three names exactly once
        /// across its three slots. For example, key 0 is A | "B, C" | empty and key 3 is A | C | B,
        /// while key 6 lists all three names in slot 0. Keys 3 to 6 come from PHASEA + 3 through
        /// PHASEC + 4.
        /// </summary>
        private void InitSixTerminalConfigLabels(Dictionary<int, string[]> cGroupLabels)
        {
            // This will be used to build up complex phase group names for some of the multiple-phase groupings.
            string sPhaseA = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseA);
            string sPhaseB = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseB);
            string sPhaseC = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseC);

            // Full list of input terminal names labels for each of the six terminal plot groups indicies.
            string[] alsSixTerminalLabels = new string[] { sPhaseA, sPhaseB + ", " + sPhaseC, string.Empty };

            cGroupLabels.Add((int)ERMLabels.PHASEA, alsSixTerminalLabels);

            alsSixTerminalLabels = new string[] { sPhaseB, sPhaseC + ", " + sPhaseA, string.Empty };
            cGroupLabels.Add((int)ERMLabels.PHASEB, alsSixTerminalLabels);

            alsSixTerminalLabels = new string[] { sPhaseC, sPhaseA + ", " + sPhaseB, string.Empty };
            cGroupLabels.Add((int)ERMLabels.PHASEC, alsSixTerminalLabels);

            // Keys 3 to 5 put one phase in each slot. The first slot follows A, B, C, and the
            // other two slots take the remaining phases in reverse cyclic order.
            alsSixTerminalLabels = new string[] { sPhaseA, sPhaseC, sPhaseB };
            cGroupLabels.Add((int)ERMLabels.PHASEA + 3, alsSixTerminalLabels);

            alsSixTerminalLabels = new string[] { sPhaseB, sPhaseA, sPhaseC };
            cGroupLabels.Add((int)ERMLabels.PHASEB + 3, alsSixTerminalLabels);

            alsSixTerminalLabels = new string[] { sPhaseC, sPhaseB, sPhaseA };
            cGroupLabels.Add((int)ERMLabels.PHASEC + 3, alsSixTerminalLabels);

            // PHASEC + 4 is 6, which is the all-phases row.
            alsSixTerminalLabels = new string[] { sPhaseA + ", " + sPhaseB + ", " + sPhaseC, string.Empty, string.Empty };
            cGroupLabels.Add((int)ERMLabels.PHASEC + 4, alsSixTerminalLabels);
        }

        /// <summary>
        /// Builds keys 0 to 22 as three-slot rows over six names: the three phases and their primed
        /// copies. Each row from key 0 to key 20 places all six names exactly once across its
        /// slots. With phase texts A, B and C, key 0 is A | "B, C, A', B', C'" | empty and key 6 is
        /// A | "C, A', B', C'" | B. Keys 21 and 22 hold the unprimed and the primed triple alone in
        /// slot 0.
        /// </summary>
        private void InitTwelveTerminalConfigLabels(Dictionary<int, string[]> cGroupLabels)
        {
            // This will be used to build up complex phase group names for some of the multiple-phase groupings.
            string sPhaseA = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseA);
            string sPhaseB = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseB);
            string sPhaseC = SessionDtaPreferences.Current.GetPhaseText(EPhaseDesignations.PhaseC);

            // Primed names are the phase text with an apostrophe appended, matching the static
            // twelve-terminal builder.
            string sPhaseA_System = sPhaseA + "'";
            string sPhaseB_System = sPhaseB + "'";
            string sPhaseC_System = sPhaseC + "'";

            // Full list of input terminal names labels for each of the twelve
            // terminal plot groups indicies.

            string[] alsTwelveTerminalLabels = new string[] { sPhaseA, TwoPhaseGrouping(sPhaseB, sPhaseC) + ", " + PhaseGrouping(sPhaseA_System, sPhaseB_System, sPhaseC_System), string.Empty };
            // Keys 0 to 2 put one unprimed phase in slot 0; slot 1 holds the other two unprimed
            // phases followed by all three primed names.
            cGroupLabels.Add(0, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseB, TwoPhaseGrouping(sPhaseC, sPhaseA) + ", " + PhaseGrouping(sPhaseA_System, sPhaseB_System, sPhaseC_System), string.Empty };
            cGroupLabels.Add(1, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseC, TwoPhaseGrouping(sPhaseA, sPhaseB) + ", " + PhaseGrouping(sPhaseA_System, sPhaseB_System, sPhaseC_System), string.Empty };
            cGroupLabels.Add(2, alsTwelveTerminalLabels);

            // Keys 3 to 5 put one primed phase in slot 0 and the remaining five names in slot 1.
            // Key 3 joins "A, B" with "C, B', C'" to give "A, B, C, B', C'", the same text the
            // other rows build as one group.
            alsTwelveTerminalLabels = new string[] { sPhaseA_System, TwoPhaseGrouping(sPhaseA, sPhaseB) + ", " + PhaseGrouping(sPhaseC, sPhaseB_System, sPhaseC_System), string.Empty };
            cGroupLabels.Add(3, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseB_System, PhaseGrouping(sPhaseA, sPhaseB, sPhaseC) + ", " + TwoPhaseGrouping(sPhaseA_System, sPhaseC_System), string.Empty };
            cGroupLabels.Add(4, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseC_System, PhaseGrouping(sPhaseA, sPhaseB, sPhaseC) + ", " + TwoPhaseGrouping(sPhaseA_System, sPhaseB_System), string.Empty };
            cGroupLabels.Add(5, alsTwelveTerminalLabels);

            // Keys 6 to 9 start with A and set the third slot to B, A', B' and C' in turn; slot 1
            // takes the other four names.
            alsTwelveTerminalLabels = new string[] { sPhaseA, TwoPhaseGrouping(sPhaseC, sPhaseA_System) + ", " + TwoPhaseGrouping(sPhaseB_System, sPhaseC_System), sPhaseB };
            cGroupLabels.Add(6, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseA, TwoPhaseGrouping(sPhaseB, sPhaseC) + ", " + TwoPhaseGrouping(sPhaseB_System, sPhaseC_System), sPhaseA_System };
            cGroupLabels.Add(7, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseA, TwoPhaseGrouping(sPhaseB, sPhaseC) + ", " + TwoPhaseGrouping(sPhaseA_System, sPhaseC_System), sPhaseB_System };
            cGroupLabels.Add(8, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseA, TwoPhaseGrouping(sPhaseB, sPhaseC) + ", " + TwoPhaseGrouping(sPhaseA_System, sPhaseB_System), sPhaseC_System };
            cGroupLabels.Add(9, alsTwelveTerminalLabels);

            // Keys 10 to 13 start with B, and the third slot holds C, B', C' and A' in turn.
            alsTwelveTerminalLabels = new string[] { sPhaseB, sPhaseA + ", " + PhaseGrouping(sPhaseA_System, sPhaseB_System, sPhaseC_System), sPhaseC };
            cGroupLabels.Add(10, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseB, TwoPhaseGrouping(sPhaseA, sPhaseC) + ", " + TwoPhaseGrouping(sPhaseA_System, sPhaseC_System), sPhaseB_System };
            cGroupLabels.Add(11, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseB, TwoPhaseGrouping(sPhaseA, sPhaseC) + ", " + TwoPhaseGrouping(sPhaseA_System, sPhaseB_System), sPhaseC_System };
            cGroupLabels.Add(12, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseB, TwoPhaseGrouping(sPhaseA, sPhaseC) + ", " + TwoPhaseGrouping(sPhaseB_System, sPhaseC_System), sPhaseA_System };
            cGroupLabels.Add(13, alsTwelveTerminalLabels);

            // Keys 14 to 17 start with C, and the third slot holds A, C', A' and B' in turn.
            alsTwelveTerminalLabels = new string[] { sPhaseC, sPhaseB + ", " + PhaseGrouping(sPhaseA_System, sPhaseB_System, sPhaseC_System), sPhaseA };
            cGroupLabels.Add(14, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseC, TwoPhaseGrouping(sPhaseA, sPhaseB) + ", " + TwoPhaseGrouping(sPhaseA_System, sPhaseB_System), sPhaseC_System };
            cGroupLabels.Add(15, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseC, TwoPhaseGrouping(sPhaseA, sPhaseB) + ", " + TwoPhaseGrouping(sPhaseB_System, sPhaseC_System), sPhaseA_System };
            cGroupLabels.Add(16, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseC, TwoPhaseGrouping(sPhaseA, sPhaseB) + ", " + TwoPhaseGrouping(sPhaseA_System, sPhaseC_System), sPhaseB_System };
            cGroupLabels.Add(17, alsTwelveTerminalLabels);

            // Keys 18 to 20 start with a primed phase and put another primed phase in slot 2; slot
            // 1 holds A, B, C and the last primed name. Key 18, for example, is A' | "A, B, C, C'"
            // | B'.
            alsTwelveTerminalLabels = new string[] { sPhaseA_System, PhaseGrouping(sPhaseA, sPhaseB, sPhaseC) + ", " + sPhaseC_System, sPhaseB_System };
            cGroupLabels.Add(18, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseB_System, PhaseGrouping(sPhaseA, sPhaseB, sPhaseC) + ", " + sPhaseA_System, sPhaseC_System };
            cGroupLabels.Add(19, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { sPhaseC_System, PhaseGrouping(sPhaseA, sPhaseB, sPhaseC) + ", " + sPhaseB_System, sPhaseA_System };
            cGroupLabels.Add(20, alsTwelveTerminalLabels);

            // Keys 21 and 22 carry a single group each: first the unprimed triple, then the primed
            // one.
            alsTwelveTerminalLabels = new string[] { PhaseGrouping(sPhaseA, sPhaseB, sPhaseC), string.Empty, string.Empty };
            cGroupLabels.Add(21, alsTwelveTerminalLabels);
            alsTwelveTerminalLabels = new string[] { PhaseGrouping(sPhaseA_System, sPhaseB_System, sPhaseC_System), string.Empty, string.Empty };
            cGroupLabels.Add(22, alsTwelveTerminalLabels);
        }

        /// <summary>
        /// Joins three names with ", ", so A, B and C give "A, B, C". A null name adds nothing, but
        /// its separators stay.
        /// </summary>
        private string PhaseGrouping(string sA, string sB, string sC)
        {
            StringBuilder cBuilder = new StringBuilder();

            cBuilder.Append(sA).Append(", ").Append(sB).Append(", ").Append(sC);

            return (cBuilder.ToString());
        }

        /// <summary>
        /// Joins two names with ", ", so A and B' give "A, B'"; the instance twelve-terminal
        /// builder concatenates its results with further groups.
        /// </summary>
        private string TwoPhaseGrouping(string sA, string sB)
        {
            StringBuilder cBuilder = new StringBuilder();

            cBuilder.Append(sA).Append(", ").Append(sB);

            return (cBuilder.ToString());
        }
    }
}
