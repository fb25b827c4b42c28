/*
 * Builds ordered arrays of ECircuitDescription, one element per test row, from a test type and a
 * high-voltage mode. Some methods also take an apparatus, vector group, stack height, layout,
 * configuration or voltage count. Each public method is a standalone lookup made of nested
 * switches or per-call local arrays, and the only shared state is the logger and three read-only
 * mapping tables. GetCircuits hands overall tests to GetOverallCircuits, the RM and LTB builders
 * expand base sets through AddCircuits and Replicate, and three Map methods convert one
 * description through MapCircuitDescription. Unsupported input ends in null, an empty array or an
 * Undefined row, depending on the method.
 */
using System;
using System.Collections.Generic;
using Obsaro.IO;
using log4net;

namespace Obsaro.DtaCommon
{
    /// <summary>
    /// 
    /// CircuitFactory.cs
    /// 
    /// Creates the rows-of-circuits for the TestLib.GetAllCircuits() method.
    /// </summary>
    public class CircuitFactory
    {

        #region METHODS

        /// <summary>
        /// Every static method here shares this logger, which is named after this class so log4net
        /// configuration can route or filter its output. All static field initializers run before
        /// the first static method body executes, including the three mapping tables declared near
        /// the end of the class. Placing those tables after the methods that read them therefore
        /// has no effect on whether they are ready.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(CircuitFactory));

        /// <summary>
        /// Select a populated array of circuit description enums based upon
        /// the given test parameters.
        /// </summary>
        /// <param name="apparatusType"></param>
        /// <param name="testType"></param>
        /// <param name="testMode"></param>
        /// <returns>The array of enums</returns>
        public static ECircuitDescription[] GetCircuits(EApparatus apparatusType, ETest testType, EHVMode testMode)
        {
            // Stays null only on paths that never assign it: the SF6 capacitor switch with a mode
            // it does not list, and the outer default for an unhandled test type. Every other case
            // that does not return assigns an array. That array may hold only Undefined, or, for
            // the PT secondary cases, be empty.
            ECircuitDescription[]          eCircType  = null;
            // One list is shared by all branches. It is only converted in the branch that filled
            // it, so no branch sees another's entries.
            List<ECircuitDescription>      eList      = new List<ECircuitDescription>();
            // Each case either assigns eCircType and breaks out to the shared logging block below,
            // or returns at once and skips that logging. Tests served by the other public methods,
            // such as the LVTTR and EXCITATION families and XREF, have no case here. Passing them
            // to this overload ends in the default branch, an error log and a null result.
            switch (testType)
            {
                // Bushing rows depend only on the mode, and apparatusType is never read on this
                // path. Each of the three named modes yields four rows, and a mode outside them
                // reaches the inner default.
                case ETest.BUSHING:

                    switch (testMode)
                    {
                        case EHVMode.SINGLEM4:
                            // The first and last rows are the same circuit, so the array has four
                            // rows but only three distinct circuits.
                            eCircType = new ECircuitDescription[] { ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_GAR_RB, ECircuitDescription.CIRC_GND_RB, ECircuitDescription.CIRC_UST_RB };
                            break;

                        case EHVMode.SINGLEM7:
                            // Single M7 repeats the M4 shape: four rows, with EV_HV1__MC_M1__EG_MG
                            // at both row 1 and row 4, so only three circuits are distinct. Code
                            // that walks these rows by index sees the repeat as a separate row
                            // with its own position.
                            eCircType = new ECircuitDescription[] { ECircuitDescription.EV_HV1__MC_M1__EG_MG, 
                                                                    ECircuitDescription.EV_HV1__MC_MG__EG_M1,
                                                                    ECircuitDescription.EV_HV1__MC_M1__MC_MG,
                                                                    ECircuitDescription.EV_HV1__MC_M1__EG_MG };
                            break;
                        case EHVMode.DUALM7:
                                // Dual M7 gives four distinct circuits. Only the first starts at
                                // EV_HV1, and rows 2 to 4 all start at EV_HV2, so the source
                                // changes after the first row.
                                eCircType = new ECircuitDescription[] { ECircuitDescription.EV_HV1__MC_HV2__EG_MG,
                                                                    ECircuitDescription.EV_HV2__MC_MG__EG_HV1,
                                                                    ECircuitDescription.EV_HV2__MC_HV1__MC_MG,
                                                                    ECircuitDescription.EV_HV2__MC_HV1__EG_MG };
                            break;

                        default:
                            // An unsupported mode still gets a one-element array, not null, so
                            // reading element 0 always succeeds. The log below then prints a
                            // single Undefined row for it.
                            eCircType = new ECircuitDescription[] { ECircuitDescription.Undefined };
                            break;
                    }
                    break;
                case ETest.DFR:
                    // DFR and KNEEPOINT return the same rows for every mode and apparatus.
                    eList.Add(ECircuitDescription.EV_LV1__MC_MG);
                    eList.Add(ECircuitDescription.EV_LV1__MC_M1);
                    // ToArray copies the list into a new array, so the returned rows share no
                    // storage with eList. In the log, row 1 is EV_LV1__MC_MG and row 2 is
                    // EV_LV1__MC_M1.
                    eCircType = eList.ToArray();
                    break;

                case ETest.KNEEPOINT:
                     // Kneepoint also has two rows, but the first starts at EV_HV1 and the second
                     // at EV_LV1, so each row uses a different source terminal.
                     eList.Add(ECircuitDescription.EV_HV1__MC_M1);
                    eList.Add(ECircuitDescription.EV_LV1__MC_LVN);
                    eCircType = eList.ToArray();
                    break;

                // This test always yields exactly one element: one circuit for each named mode, or
                // Undefined for any other. Callers can therefore read element 0 without a length
                // check.
                case ETest.DOBLETTR:
                    switch (testMode)
                    {
                        case EHVMode.SINGLEM4:
                            eCircType = new ECircuitDescription[] { ECircuitDescription.CIRC_UST_RB };
                            break;

                        case EHVMode.SINGLEM7:
                            eCircType = new ECircuitDescription[] { ECircuitDescription.EV_HV1__MC_M1};
                            break;
                        case EHVMode.DUALM7:
                            eCircType = new ECircuitDescription[] { ECircuitDescription.EV_HV1__MV_HV2 };
                            break;

                        default:
                            eCircType = new ECircuitDescription[] { ECircuitDescription.Undefined };
                            break;
                    }
                    break;

                // VFPF has no M4 circuits, so M4 shares the Undefined default below. In single M7
                // the three rows differ only in the MC_ terminal, which runs M1, M2 and M3 in that
                // order.
                case ETest.VFPF:
                    switch (testMode)
                    {
                        case EHVMode.SINGLEM7:
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M3);
                            eCircType = eList.ToArray();
                            break;

                        case EHVMode.DUALM7:
                            // The nine dual rows form three blocks of three, sourced from EV_HV1
                            // alone, then EV_HV2 alone, then both together. Inside each block the
                            // MC_ terminal runs M1, M2, M3, so zero-based row 4 is EV_HV2__MC_M2
                            // and row 6 is the first joint row.
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M3);
                            eList.Add(ECircuitDescription.EV_HV2__MC_M1);
                            eList.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_M3);
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M1);
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M2);
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M3);
                            eCircType = eList.ToArray();
                            break;


                        // SINGLEM4 falls through to the default, giving a single Undefined row.
                        case EHVMode.SINGLEM4:

                        default:
                            eCircType = new ECircuitDescription[] { ECircuitDescription.Undefined };
                            break;
                    }
                    break;
  
                // Each named mode yields three rows in the same role order, marked on each Add
                // line. Code that reads them by position can use one index per role across M4,
                // single M7 and dual M7.
                case ETest.HOTCOLLAR:
                    switch (testMode)
                    {
                        case EHVMode.SINGLEM4:
                            // In M4 the ground row, CIRC_GND_RB, comes before CIRC_GAR_RB, while
                            // the bushing M4 case lists CIRC_GAR_RB before CIRC_GND_RB.
                            eList.Add(ECircuitDescription.CIRC_UST_RB); // bushingTap
                            eList.Add(ECircuitDescription.CIRC_GND_RB); // inspect ground
                            eList.Add(ECircuitDescription.CIRC_GAR_RB); // bushingTerminal

                            eCircType = eList.ToArray();
                            break;
                        case EHVMode.SINGLEM7:
                            // The single-M7 terminal row, EV_HV1__MC_MG__EG_M1, is the same
                            // circuit that the bushing single-M7 case uses at its second row.
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1); // bushingTap
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG); // inspect ground
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1); // bushingTerminal

                            eCircType = eList.ToArray();
                            break;
                        case EHVMode.DUALM7:
                            // Dual M7 uses HV2 where single M7 uses M1 in each of the three
                            // circuits, and keeps MC_MG in the ground row.
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2); // bushingTap
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG); // inspect ground
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2); // bushingTerminal

                          eCircType = eList.ToArray();
                            break;
                        default:
                            eCircType = new ECircuitDescription[] { ECircuitDescription.Undefined };
                            break;
                    }
                    break;
                case ETest.LEAKAGEREACTANCE:
                    // Plain leakage reactance always returns a single Undefined row whatever the
                    // mode.
                    eCircType = new ECircuitDescription[] { ECircuitDescription.Undefined };
                    break;

                // The WYE, WYE_3PHASEEQUIV, DELTA and SINGLE variants share one shape. Single and
                // dual M7 get identical rows through the stacked case labels, while M4 and any
                // other mode get a lone Undefined element.
                case ETest.LEAKAGEREACTANCE_WYE:
                    switch (testMode)
                    {
                        case EHVMode.SINGLEM7:
                        case EHVMode.DUALM7:
                            // The leading Undefined takes row 0, so the per-phase circuits begin
                            // at row 1. Removing it shifts every phase down one row.
                            eList.Add(ECircuitDescription.Undefined);
                            // Rows 1 to 3 start with EV_LV1, EV_LV2 and EV_LV3 in turn, and each
                            // lists the two remaining LV terminals under FLT_. The row number
                            // therefore equals the LV terminal number.
                            eList.Add(ECircuitDescription.EV_LV1__MC_LVN__EG_MG__FLT_LV2__FLT_LV3);
                            eList.Add(ECircuitDescription.EV_LV2__MC_LVN__EG_MG__FLT_LV1__FLT_LV3);
                            eList.Add(ECircuitDescription.EV_LV3__MC_LVN__EG_MG__FLT_LV1__FLT_LV2);
                            eCircType = eList.ToArray();
                            break;

                        case EHVMode.SINGLEM4:
                        default:
                            eCircType = new ECircuitDescription[] { ECircuitDescription.Undefined };
                            break;
                    }
                    break;

                case ETest.LEAKAGEREACTANCE_WYE_3PHASEEQUIV:
                    switch (testMode)
                    {
                        case EHVMode.SINGLEM7:
                        case EHVMode.DUALM7:
                            eList.Add(ECircuitDescription.Undefined);
                            // These rows rotate rather than follow phase order: EV_LV3 with
                            // MC_LV1, then EV_LV1 with MC_LV2, then EV_LV2 with MC_LV3, each with
                            // the leftover terminal under FLT_. Row 1 therefore starts at EV_LV3,
                            // not EV_LV1.
                            eList.Add(ECircuitDescription.EV_LV3__MC_LV1__FLT_LV2);
                            eList.Add(ECircuitDescription.EV_LV1__MC_LV2__FLT_LV3);
                            eList.Add(ECircuitDescription.EV_LV2__MC_LV3__FLT_LV1);
                            eCircType = eList.ToArray();
                            break;

                        case EHVMode.SINGLEM4:
                        default:
                            eCircType = new ECircuitDescription[] { ECircuitDescription.Undefined };
                            break;
                    }
                    break;

                case ETest.LEAKAGEREACTANCE_DELTA:
                    switch (testMode)
                    {
                        case EHVMode.SINGLEM7:
                        case EHVMode.DUALM7:
                            eList.Add(ECircuitDescription.Undefined);
                            // These rows use the same rotation as the three-phase-equivalent rows,
                            // EV_LV3 then EV_LV1 then EV_LV2. Each name adds EG_MG before its FLT_
                            // part.
                            eList.Add(ECircuitDescription.EV_LV3__MC_LV1__EG_MG__FLT_LV2);
                            eList.Add(ECircuitDescription.EV_LV1__MC_LV2__EG_MG__FLT_LV3);
                            eList.Add(ECircuitDescription.EV_LV2__MC_LV3__EG_MG__FLT_LV1);
                            eCircType = eList.ToArray();
                            break;

                        case EHVMode.SINGLEM4:
                        default:
                            eCircType = new ECircuitDescription[] { ECircuitDescription.Undefined };
                            break;
                    }
                    break;

                case ETest.LEAKAGEREACTANCE_SINGLE:
                    switch (testMode)
                    {
                        case EHVMode.SINGLEM7:
                        case EHVMode.DUALM7:
                            // The result has two elements: the placeholder at index 0 and the
                            // single EV_LV1__MC_LV2 circuit at index 1.
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_LV1__MC_LV2);
                            eCircType = eList.ToArray();
                            break;

                        case EHVMode.SINGLEM4:
                        default:
                            eCircType = new ECircuitDescription[] { ECircuitDescription.Undefined };
                            break;
                    }
                    break;

                // This switch has no default, so a mode other than the three listed leaves
                // eCircType null.
                case ETest.SF6CAPACITOR:
                    // Each named mode gives four elements, with Undefined at index 0 and the three
                    // circuits at indices 1 to 3. This is the same placeholder layout as the
                    // leakage-reactance cases.
                    switch (testMode)
                    {
                        case EHVMode.DUALM7:
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1);
                            // In dual M7 only index 2 starts at EV_HV2; indices 1 and 3 stay on
                            // EV_HV1, while the MC_ terminal still runs M1, M2, M3.
                            eList.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M3);
                            eCircType = eList.ToArray();
                            break;
                        case EHVMode.SINGLEM7:
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M3);
                            eCircType = eList.ToArray();
                            break;
                        case EHVMode.SINGLEM4:
                            eList.Add(ECircuitDescription.Undefined);
                            // M4 indices 1 and 3 are both CIRC_UST_R, with CIRC_UST_B between
                            // them, so a consumer matching on circuit alone cannot tell index 1
                            // from index 3.
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_UST_B);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType = eList.ToArray();
                            break;
                    }
                    break;

                // The result comes straight from GetOverallCircuits, so it may be null for an
                // unlisted apparatus or mode, and it is not logged here.
                case ETest.OVERALL:
                    return GetOverallCircuits(apparatusType, testMode);

                // ***** WINDING RESISTANCE TEST (WRT/DCR) *****
                case ETest.WINDINGRESISTANCE:
                    // Winding resistance ignores mode and apparatus and always gives nine rows:
                    // three passes over the three phases, each pass in a different phase order.
                    eList.Add(ECircuitDescription.EDC_LV1__MDV_LVN__EG_LVN__FLT_LV2__FLT_LV3);
                    // By EDC_ terminal the nine rows run LV1, LV2, LV3, then LV2, LV3, LV1, then
                    // LV3, LV1, LV2. Each phase appears once per pass and once in each position
                    // across the passes. MDV_LVN and EG_LVN are common to all nine rows.
                    eList.Add(ECircuitDescription.EDC_LV2__MDV_LVN__EG_LVN__FLT_LV1__FLT_LV3);
                    eList.Add(ECircuitDescription.EDC_LV3__MDV_LVN__EG_LVN__FLT_LV1__FLT_LV2);
                    eList.Add(ECircuitDescription.EDC_LV2__MDV_LVN__EG_LVN__FLT_LV1__FLT_LV3);
                    eList.Add(ECircuitDescription.EDC_LV3__MDV_LVN__EG_LVN__FLT_LV1__FLT_LV2);
                    eList.Add(ECircuitDescription.EDC_LV1__MDV_LVN__EG_LVN__FLT_LV2__FLT_LV3);
                    eList.Add(ECircuitDescription.EDC_LV3__MDV_LVN__EG_LVN__FLT_LV1__FLT_LV2);
                    eList.Add(ECircuitDescription.EDC_LV1__MDV_LVN__EG_LVN__FLT_LV2__FLT_LV3);
                    eList.Add(ECircuitDescription.EDC_LV2__MDV_LVN__EG_LVN__FLT_LV1__FLT_LV3);
                    eCircType = eList.ToArray();
                    break;
                case ETest.WINDINGRESISTANCE_DELTA:
                    // Delta winding resistance gives eighteen rows. The first nine float the third
                    // terminal and the last nine do not, each nine rotating the phase order.
                    eList.Add(ECircuitDescription.EDC_LV3__MDV_LV1__EG_LV1__FLT_LV2);
                    // By EDC_ terminal the first nine rows run LV3, LV1, LV2, then LV1, LV2, LV3,
                    // then LV2, LV3, LV1. Each row pairs its EDC_ terminal with the next terminal
                    // in the cycle under MDV_ and EG_, for example LV3 with LV1.
                    eList.Add(ECircuitDescription.EDC_LV1__MDV_LV2__EG_LV2__FLT_LV3);
                    eList.Add(ECircuitDescription.EDC_LV2__MDV_LV3__EG_LV3__FLT_LV1);
                    eList.Add(ECircuitDescription.EDC_LV1__MDV_LV2__EG_LV2__FLT_LV3);
                    eList.Add(ECircuitDescription.EDC_LV2__MDV_LV3__EG_LV3__FLT_LV1);
                    eList.Add(ECircuitDescription.EDC_LV3__MDV_LV1__EG_LV1__FLT_LV2);
                    eList.Add(ECircuitDescription.EDC_LV2__MDV_LV3__EG_LV3__FLT_LV1);
                    eList.Add(ECircuitDescription.EDC_LV3__MDV_LV1__EG_LV1__FLT_LV2);
                    eList.Add(ECircuitDescription.EDC_LV1__MDV_LV2__EG_LV2__FLT_LV3);
                    // Rows 10 to 18 repeat the order of rows 1 to 9 exactly, each name being the
                    // earlier one without its FLT_ part. Row n and row n + 9 therefore use the
                    // same EDC_, MDV_ and EG_ terminals.
                    eList.Add(ECircuitDescription.EDC_LV3__MDV_LV1__EG_LV1);
                    eList.Add(ECircuitDescription.EDC_LV1__MDV_LV2__EG_LV2);
                    eList.Add(ECircuitDescription.EDC_LV2__MDV_LV3__EG_LV3);
                    eList.Add(ECircuitDescription.EDC_LV1__MDV_LV2__EG_LV2);
                    eList.Add(ECircuitDescription.EDC_LV2__MDV_LV3__EG_LV3);
                    eList.Add(ECircuitDescription.EDC_LV3__MDV_LV1__EG_LV1);
                    eList.Add(ECircuitDescription.EDC_LV2__MDV_LV3__EG_LV3);
                    eList.Add(ECircuitDescription.EDC_LV3__MDV_LV1__EG_LV1);
                    eList.Add(ECircuitDescription.EDC_LV1__MDV_LV2__EG_LV2);
                    eCircType = eList.ToArray();
                    break;
                case ETest.WINDINGRESISTANCE_SINGLE:
                    // Single-phase winding resistance always gives exactly one row.
                    eList.Add(ECircuitDescription.EDC_LV1__MDV_LV2__EG_LV2);
                    // The result is one element with no placeholder at index 0, unlike the single
                    // leakage-reactance test, which puts its circuit at index 1.
                    eCircType = eList.ToArray();
                    break;

                // Each named mode adds nine rows to the shared list, ordered by position. Adjacent
                // rows often repeat one circuit: indices 0 and 1 are the same in all three modes,
                // so only the index tells those rows apart.
                case ETest.OVERALL_PT_ONE_SECONDARY:
                    switch (testMode)
                    {
                        case EHVMode.DUALM7:
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_M1__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV2__MC_HV1__EG_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_M1__EG_HV1);
                            break;

                        case EHVMode.SINGLEM7:
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            break;

                        case EHVMode.SINGLEM4:
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            break;
                    }

                    // The conversion sits after the inner switch, so an unlisted mode yields an
                    // empty array here rather than null or a single Undefined row.
                    eCircType = eList.ToArray();
                    break;
               
                case ETest.OVERALL_PT_TWO_SECONDARIES:
                        // The two-secondary PT test ignores the caller's apparatus and always uses
                        // the POTENTIAL_TRANSF_6t_DOUBLE overall rows.
                        return GetOverallCircuits(EApparatus.POTENTIAL_TRANSF_6t_DOUBLE, testMode);

                // Each named mode adds eleven rows, two more than the one-secondary case. As
                // there, indices 0 and 1 hold the same circuit in every mode.
                case ETest.OVERALL_PT_THREE_SECONDARIES:
                    switch (testMode)
                    {
                        case EHVMode.DUALM7:
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M1__MC_M2__MC_M3__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M1__MC_M2__MC_M3__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_M3__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_M1__MC_M2__MC_M3__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_M2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV2__MC_HV1__EG_M1__EG_M2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M1__EG_M2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M2__EG_M1__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M3__EG_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1__EG_M2__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1__EG_M1__EG_M2__EG_M3);
                            break;

                        case EHVMode.SINGLEM7:
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_M3__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_M3__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_M3__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_M3__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__EG_M1__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M3__EG_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2__EG_M3);
                            break;

                        case EHVMode.SINGLEM4:
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_GAR_R);
                            eList.Add(ECircuitDescription.CIRC_GAR_R);
                            eList.Add(ECircuitDescription.CIRC_GAR_R);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            break;
                    }

                    // As with one secondary, an unlisted mode yields an empty array.
                    eCircType = eList.ToArray();
                    break;

                // An unhandled test type is logged as an error and returns null.
                default:
                    // The message is formatted and logged at error level whatever the debug
                    // setting. Execution then leaves the switch with eCircType still null and
                    // reaches the null branch of the debug log.
                    string sMsg = string.Format("GetCircuits(): testType not yet implemented: {0}", testType.ToString());
                    log.Error(sMsg);
                    break;
            }
            // Null is returned only when the test type or mode had no branch. The OVERALL and
            // two-secondary cases return early and skip this logging.
            if (eCircType == null)
            {
                // This line never runs for the OVERALL and two-secondary paths. Those report an
                // unsupported apparatus or mode through the error log in GetOverallCircuits
                // instead.
                log.DebugFormat("GetCircuits({0}, {1}, {2}): will return null", apparatusType.ToString(), testType.ToString(), testMode.ToString());
            }
            else
            {
                log.DebugFormat("GetCircuits({0}, {1}, {2}): will return:", apparatusType.ToString(), testType.ToString(), testMode.ToString());

                // iRow is one-based in the log, so "row 1" is element 0 of the returned array.
                int iRow = 0; // write to log all the circuits that will be returned
                // For the M4 bushing case the loop writes rows 1 to 4 as CIRC_UST_RB, CIRC_GAR_RB,
                // CIRC_GND_RB and CIRC_UST_RB. An empty array from a PT secondary case writes only
                // the header and no rows.
                foreach (var circType in eCircType)
                {
                    iRow += 1;
                    log.Debug("  row " + iRow.ToString() + ": " + circType.ToString());
                }
            }
            // Written after both branches, so every call that reaches this point ends with one
            // blank debug line, separating one call's listing from the next.
            log.Debug("\n");

            // The array is returned as built. Each call makes a new one, so a caller that changes
            // the result affects no later call.
            return eCircType;
        }

        /// <summary>
        /// Returns the rows for one low-voltage turns-ratio vector group. The test alone decides
        /// the rows, with no mode or apparatus.
        /// </summary>
        public static ECircuitDescription[] GetLVTTRCircuits(ETest eTestType)
        {

            // Each call builds a new list. Because Undefined goes in first, it is always element
            // 0. The phase rows of a three-phase group are then elements 1 to 3, and a
            // single-phase row is element 1.
            List<ECircuitDescription> eList = new List<ECircuitDescription>();

            // first circuit is always undefined:
            eList.Add(ECircuitDescription.Undefined);

            // There is no default case. A group without a case, or a test from outside the LVTTR
            // family, adds nothing and returns just the placeholder, with nothing written to the
            // log.
            switch (eTestType)
            {
                // Here LV1, LV2 and LV3 pair with MV_M1, MV_M2 and MV_M3 in order. Yn_Zn_1,
                // Yn_Zn_11, ATYn_0, ATYn_Yn_0, ATYn_Zn_1 and ATYn_Zn_11 list exactly these three
                // rows. Each case holds its own copy, so editing one leaves the others unchanged.
                case ETest.LVTTR_Yn_Yn_0_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_MG);
                    break;

                // Every row here uses MV_MG and puts the phase M terminal under EG_: M1 for LV1,
                // M2 for LV2, M3 for LV3. Yn_Zn_5, Yn_Zn_7, ATYn_Yn_6, ATYn_Zn_5 and ATYn_Zn_7
                // repeat these rows, each in its own lines.
                case ETest.LVTTR_Yn_Yn_6_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_MG__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_MG__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_MG__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_M3);
                    break;

                case ETest.LVTTR_Yn_Zn_1_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_MG);
                    break;

                case ETest.LVTTR_Yn_Zn_5_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_MG__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_MG__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_MG__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_M3);
                    break;

                case ETest.LVTTR_Yn_Zn_7_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_MG__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_MG__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_MG__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_M3);
                    break;

                case ETest.LVTTR_Yn_Zn_11_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_MG);
                    break;

                // These rows appear unchanged under Y_Y_0, D_Z_0 and ATD_D_0, and the D_D_6 rows
                // below appear unchanged under Y_Y_6, D_Z_6 and ATD_D_6. In each row the next LV
                // terminal in the cycle is under FLT_ and the one after it under EG_.
                case ETest.LVTTR_D_D_0_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_M2__EG_LV3__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV3__FLT_M3__EG_LV1__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_M1__EG_LV2__EG_M2);
                    break;

                case ETest.LVTTR_D_D_6_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_LV2__FLT_M2__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_LV3__FLT_M3__EG_LV1__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_LV1__FLT_M1__EG_LV2__EG_M3);
                    break;

                // The Yn_D rows reappear under Zn_Y and ATYn_D with the same clock number. For
                // example, Zn_Y_1 and ATYn_D_1 hold exactly these three rows.
                case ETest.LVTTR_Yn_D_1_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M3__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M1__EG_LVN__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M2__EG_LVN__EG_M1);
                    break;

                case ETest.LVTTR_Yn_D_7_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M2__FLT_LV2__FLT_LV3__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M3__FLT_LV1__FLT_LV3__FLT_M1__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M1__FLT_LV1__FLT_LV2__FLT_M2__EG_LVN__EG_M3);
                    break;

                case ETest.LVTTR_Yn_D_11_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M2__EG_LVN__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M1__EG_LVN__EG_M2);
                    break;

                // Across the Yn_D cases, the MV_ terminal of the LV1 row follows the clock number:
                // MV_M1 for 1 and 11, MV_M2 for 7 and MV_M3 for 5. The LV2 and LV3 rows shift by
                // the same step.
                case ETest.LVTTR_Yn_D_5_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_LV2__FLT_LV3__FLT_M2__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_LV1__FLT_LV3__FLT_M3__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_LV1__FLT_LV2__FLT_M1__EG_LVN__EG_M3);
                    break;

                case ETest.LVTTR_D_Yn_5_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_LV2__FLT_M1__FLT_M2__EG_LV3__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_LV3__FLT_M2__FLT_M3__EG_LV1__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_LV1__FLT_M1__FLT_M3__EG_LV2__EG_MG);
                    break;

                // Here the LV3 row is listed first, so element 1 is the EV_LV3 circuit and the
                // order is LV3, LV1, LV2. D_Yn_7, D_Y_7, ATD_Yn_11, ATD_Yn_7 and ATD_Y_7 use the
                // same order, while every other group starts at LV1.
                case ETest.LVTTR_D_Yn_11_CW:
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV2__FLT_M1__FLT_M2__EG_LV1__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV3__FLT_M2__FLT_M3__EG_LV2__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_M1__FLT_M3__EG_LV3__EG_MG);
                    break;

                case ETest.LVTTR_D_Yn_1_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_M2__FLT_M3__EG_LV3__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV3__FLT_M1__FLT_M3__EG_LV1__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_M1__FLT_M2__EG_LV2__EG_MG);
                    break;

                case ETest.LVTTR_D_Yn_7_CW:
                    eList.Add(ECircuitDescription.EV_LV3__MV_M1__FLT_LV2__FLT_M2__FLT_M3__EG_LV1__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV1__MV_M2__FLT_LV3__FLT_M1__FLT_M3__EG_LV2__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M3__FLT_LV1__FLT_M1__FLT_M2__EG_LV3__EG_MG);
                    break;

                case ETest.LVTTR_Y_Y_0_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_M2__EG_LV3__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV3__FLT_M3__EG_LV1__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_M1__EG_LV2__EG_M2);
                    break;

                case ETest.LVTTR_Y_Y_6_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_LV2__FLT_M2__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_LV3__FLT_M3__EG_LV1__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_LV1__FLT_M1__EG_LV2__EG_M3);
                    break;

                // The Y_Z rows list two LV terminals under EG_ and have a single FLT_ entry, on an
                // M terminal, so each name has six parts.
                case ETest.LVTTR_Y_Z_1_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_M3__EG_LV2__EG_LV3__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_M1__EG_LV1__EG_LV3__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_M2__EG_LV1__EG_LV2__EG_M1);
                    break;

                case ETest.LVTTR_Y_Z_5_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_M2__EG_LV2__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_M3__EG_LV1__EG_LV3__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_M1__EG_LV1__EG_LV2__EG_M3);
                    break;

                case ETest.LVTTR_Y_Z_7_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M2__FLT_M3__EG_LV2__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M3__FLT_M1__EG_LV1__EG_LV3__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M1__FLT_M2__EG_LV1__EG_LV2__EG_M3);
                    break;

                case ETest.LVTTR_Y_Z_11_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_M2__EG_LV2__EG_LV3__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_M3__EG_LV1__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_M1__EG_LV1__EG_LV2__EG_M2);
                    break;

                case ETest.LVTTR_Z_Y_5_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_M2__EG_LV2__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_M3__EG_LV1__EG_LV2__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_M1__EG_LV1__EG_LV2__EG_M3);
                    break;

                case ETest.LVTTR_Z_Y_11_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_M2__EG_LV2__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_M3__EG_LV1__EG_LV3__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_M1__EG_LV1__EG_LV2__EG_M3);
                    break;

                // Each Y_D case holds the same three rows as the Y_Z case with the same clock
                // number; for example, Y_D_1 matches Y_Z_1 row for row.
                case ETest.LVTTR_Y_D_1_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_M3__EG_LV2__EG_LV3__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_M1__EG_LV1__EG_LV3__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_M2__EG_LV1__EG_LV2__EG_M1);
                    break;

                case ETest.LVTTR_Y_D_7_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M2__FLT_M3__EG_LV2__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M3__FLT_M1__EG_LV1__EG_LV3__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M1__FLT_M2__EG_LV1__EG_LV2__EG_M3);
                    break;

                case ETest.LVTTR_Y_D_11_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_M2__EG_LV2__EG_LV3__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_M3__EG_LV1__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_M1__EG_LV1__EG_LV2__EG_M2);
                    break;

                case ETest.LVTTR_Y_D_5_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_M2__EG_LV2__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_M3__EG_LV1__EG_LV3__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_M1__EG_LV1__EG_LV2__EG_M3);
                    break;

                // Y_Zn_1 repeats these rows and Y_Zn_7 repeats the Y_Yn_6 rows below. Names here
                // have seven parts: the source, MV_, one LV terminal and two M terminals under
                // FLT_, and two terminals under EG_.
                case ETest.LVTTR_Y_Yn_0_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_M2__FLT_M3__EG_LV3__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV3__FLT_M1__FLT_M3__EG_LV1__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_M1__FLT_M2__EG_LV2__EG_MG);
                    break;

                case ETest.LVTTR_Y_Yn_6_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_MG__FLT_LV2__FLT_M2__FLT_M3__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_MG__FLT_LV3__FLT_M1__FLT_M3__EG_LV1__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_MG__FLT_LV1__FLT_M1__FLT_M2__EG_LV2__EG_M3);
                    break;

                case ETest.LVTTR_Y_Zn_1_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_M2__FLT_M3__EG_LV3__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV3__FLT_M1__FLT_M3__EG_LV1__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_M1__FLT_M2__EG_LV2__EG_MG);
                    break;

                case ETest.LVTTR_Y_ZYn_5_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_LV2__FLT_M1__FLT_M2__EG_LV3__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_LV3__FLT_M2__FLT_M3__EG_LV1__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_LV1__FLT_M1__FLT_M3__EG_LV2__EG_MG);
                    break;

                case ETest.LVTTR_Y_Zn_7_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_MG__FLT_LV2__FLT_M2__FLT_M3__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_MG__FLT_LV3__FLT_M1__FLT_M3__EG_LV1__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_MG__FLT_LV1__FLT_M1__FLT_M2__EG_LV2__EG_M3);
                    break;

                case ETest.LVTTR_Y_Zn_11_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_MG__FLT_LV2__FLT_M1__FLT_M2__EG_LV3__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_MG__FLT_LV3__FLT_M2__FLT_M3__EG_LV1__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_MG__FLT_LV1__FLT_M1__FLT_M3__EG_LV2__EG_M2);
                    break;

                case ETest.LVTTR_D_Y_5_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_M2__EG_LV2__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_M3__EG_LV1__EG_LV3__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_M1__EG_LV1__EG_LV2__EG_M3);
                    break;

                case ETest.LVTTR_D_Y_11_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_M2__EG_LV2__EG_LV3__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_M3__EG_LV1__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_M1__EG_LV1__EG_LV3__EG_M2);
                    break;

                case ETest.LVTTR_D_Y_1_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_M2__EG_LV2__EG_LV3__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_M3__EG_LV1__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_M1__EG_LV1__EG_LV2__EG_M2);
                    break;

                case ETest.LVTTR_D_Y_7_CW:
                    eList.Add(ECircuitDescription.EV_LV3__MV_M1__FLT_M2__EG_LV1__EG_LV2__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV1__MV_M2__FLT_M3__EG_LV2__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M3__FLT_M1__EG_LV1__EG_LV3__EG_M2);
                    break;


                case ETest.LVTTR_D_Z_0_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_M2__EG_LV3__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV3__FLT_M3__EG_LV1__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_M1__EG_LV2__EG_M2);
                    break;

                case ETest.LVTTR_D_Z_6_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_LV2__FLT_M2__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_LV3__FLT_M3__EG_LV1__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_LV1__FLT_M1__EG_LV2__EG_M3);
                    break;

                case ETest.LVTTR_Yn_Y_0_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV3__FLT_M2__EG_LV2__EG_LVN__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_M3__EG_LV3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV2__FLT_M1__EG_LV1__EG_LVN__EG_M2);
                    break;

                case ETest.LVTTR_Yn_Y_6_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV3__FLT_M2__EG_LV2__EG_LVN__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_M3__EG_LV3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV2__FLT_M1__EG_LV1__EG_LVN__EG_M2);
                    break;

                case ETest.LVTTR_Yn_Z_1_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_M2);
                    break;

                case ETest.LVTTR_Yn_Z_5_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_M3);
                    break;

                case ETest.LVTTR_Yn_Z_7_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_M2);
                    break;

                case ETest.LVTTR_Yn_Z_11_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_M3);
                    break;

                case ETest.LVTTR_Zn_Y_1_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M3__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M1__EG_LVN__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M2__EG_LVN__EG_M1);
                    break;

                case ETest.LVTTR_Zn_Y_7_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M2__FLT_LV2__FLT_LV3__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M3__FLT_LV1__FLT_LV3__FLT_M1__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M1__FLT_LV1__FLT_LV2__FLT_M2__EG_LVN__EG_M3);
                    break;

                case ETest.LVTTR_Zn_Y_11_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M2__EG_LVN__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M1__EG_LVN__EG_M2);
                    break;

                case ETest.LVTTR_Zn_Y_5_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_LV2__FLT_LV3__FLT_M2__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_LV1__FLT_LV3__FLT_M3__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_LV1__FLT_LV2__FLT_M1__EG_LVN__EG_M3);
                    break;

                // Single-phase groups add one row, so the result has two elements: Undefined, then
                // EV_LV1__MV_M1__EG_LVN__EG_MG.
                case ETest.LVTTR_1PH_1PH_0_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__EG_LVN__EG_MG);
                    break;

                case ETest.LVTTR_ATD_0_CW:
                    // This autotransformer case repeats one circuit on all three phase rows,
                    // unlike the other three-phase groups, which rotate the phase terminals.
                    eList.Add(ECircuitDescription.EV_LV1__MV_LV2__EG_LV3);
                    eList.Add(ECircuitDescription.EV_LV1__MV_LV2__EG_LV3);
                    eList.Add(ECircuitDescription.EV_LV1__MV_LV2__EG_LV3);
                    break;

                case ETest.LVTTR_ATYn_0_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_MG);
                    break;

                // AT1PH_0 and AT1PH_1PH_0 give the same single row, which lacks the EG_MG part of
                // the 1PH_1PH_0 row.
                case ETest.LVTTR_AT1PH_0_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__EG_LVN);
                    break;

                case ETest.LVTTR_ATYn_Yn_0_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_MG);
                    break;

                case ETest.LVTTR_ATYn_Yn_6_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_MG__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_MG__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_MG__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_M3);
                    break;

                case ETest.LVTTR_ATYn_Y_0_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV3__FLT_M2__EG_LV2__EG_LVN__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_M3__EG_LV3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV2__FLT_M1__EG_LV1__EG_LVN__EG_M2);
                    break;

                case ETest.LVTTR_ATYn_Y_6_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV3__FLT_M2__EG_LV2__EG_LVN__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_M3__EG_LV3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV2__FLT_M1__EG_LV1__EG_LVN__EG_M2);
                    break;

                case ETest.LVTTR_ATYn_D_1_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M3__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M1__EG_LVN__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M2__EG_LVN__EG_M1);
                    break;

                case ETest.LVTTR_ATYn_D_7_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M2__FLT_LV2__FLT_LV3__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M3__FLT_LV1__FLT_LV3__FLT_M1__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M1__FLT_LV1__FLT_LV2__FLT_M2__EG_LVN__EG_M3);
                    break;

                case ETest.LVTTR_ATYn_D_11_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M2__EG_LVN__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M1__EG_LVN__EG_M2);
                    break;

                case ETest.LVTTR_ATYn_D_5_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_LV2__FLT_LV3__FLT_M2__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_LV1__FLT_LV3__FLT_M3__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_LV1__FLT_LV2__FLT_M1__EG_LVN__EG_M3);
                    break;

                case ETest.LVTTR_ATD_D_0_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_M2__EG_LV3__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV3__FLT_M3__EG_LV1__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_M1__EG_LV2__EG_M2);
                    break;

                case ETest.LVTTR_ATD_D_6_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_LV2__FLT_M2__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_LV3__FLT_M3__EG_LV1__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_LV1__FLT_M1__EG_LV2__EG_M3);
                    break;

                case ETest.LVTTR_ATD_Yn_5_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_LV2__FLT_M1__FLT_M2__EG_LV3__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_LV3__FLT_M2__FLT_M3__EG_LV1__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_LV1__FLT_M1__FLT_M3__EG_LV2__EG_MG);
                    break;

                case ETest.LVTTR_ATD_Yn_11_CW:
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV2__FLT_M1__FLT_M2__EG_LV1__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV3__FLT_M2__FLT_M3__EG_LV2__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_M1__FLT_M3__EG_LV3__EG_MG);
                    break;

                case ETest.LVTTR_ATD_Yn_1_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_M2__FLT_M3__EG_LV3__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV3__FLT_M1__FLT_M3__EG_LV1__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_M1__FLT_M2__EG_LV2__EG_MG);
                    break;

                case ETest.LVTTR_ATD_Yn_7_CW:
                    eList.Add(ECircuitDescription.EV_LV3__MV_M1__FLT_LV2__FLT_M2__FLT_M3__EG_LV1__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV1__MV_M2__FLT_LV3__FLT_M1__FLT_M3__EG_LV2__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M3__FLT_LV1__FLT_M1__FLT_M2__EG_LV3__EG_MG);
                    break;

                case ETest.LVTTR_ATD_Y_5_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M3__FLT_M2__EG_LV2__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M1__FLT_M3__EG_LV1__EG_LV3__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M2__FLT_M1__EG_LV1__EG_LV2__EG_M3);
                    break;

                case ETest.LVTTR_ATD_Y_11_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_M2__EG_LV2__EG_LV3__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_M3__EG_LV1__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_M1__EG_LV1__EG_LV3__EG_M2);
                    break;

                case ETest.LVTTR_ATD_Y_1_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_M2__EG_LV2__EG_LV3__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_M3__EG_LV1__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_M1__EG_LV1__EG_LV2__EG_M2);
                    break;

                case ETest.LVTTR_ATD_Y_7_CW:
                    eList.Add(ECircuitDescription.EV_LV3__MV_M1__FLT_M2__EG_LV1__EG_LV2__EG_M3);
                    eList.Add(ECircuitDescription.EV_LV1__MV_M2__FLT_M3__EG_LV2__EG_LV3__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M3__FLT_M1__EG_LV1__EG_LV3__EG_M2);
                    break;

                case ETest.LVTTR_ATYn_Zn_1_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_MG);
                    break;

                case ETest.LVTTR_ATYn_Zn_5_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_MG__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_MG__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_MG__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_M3);
                    break;

                case ETest.LVTTR_ATYn_Zn_7_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_MG__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_M1);
                    eList.Add(ECircuitDescription.EV_LV2__MV_MG__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_M2);
                    eList.Add(ECircuitDescription.EV_LV3__MV_MG__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_M3);
                    break;

                case ETest.LVTTR_ATYn_Zn_11_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__FLT_LV2__FLT_LV3__FLT_M2__FLT_M3__EG_LVN__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV2__MV_M2__FLT_LV1__FLT_LV3__FLT_M1__FLT_M3__EG_LVN__EG_MG);
                    eList.Add(ECircuitDescription.EV_LV3__MV_M3__FLT_LV1__FLT_LV2__FLT_M1__FLT_M2__EG_LVN__EG_MG);
                    break;

                case ETest.LVTTR_AT1PH_1PH_0_CW:
                    eList.Add(ECircuitDescription.EV_LV1__MV_M1__EG_LVN);
                    break;

                case ETest.LVTTR_NotYetDefined:
                    // A group with no case, including LVTTR_NotYetDefined, returns only the
                    // Undefined row.
                    break;
            }

            // The placeholder keeps the array non-empty in every case: one element for a test
            // without a case, two for a single-phase group and four for a three-phase group.
            return eList.ToArray();
        }

        /// <summary>
        /// Gets a populated array of circuit description enums based upon
        /// the given test parameters.
        /// </summary>
        /// <param name="apparatusType"></param>
        /// <param name="testMode"></param>
        /// <returns>The array of enums</returns>
        public static ECircuitDescription[] GetOverallCircuits(EApparatus apparatusType, EHVMode testMode)
        {
            // Stays null when the mode or apparatus has no branch, and that null is returned to
            // the caller.
            ECircuitDescription[] eCircType = null;

            // One list is shared by every branch and converted only in the branch that filled it,
            // so no branch sees another's entries.
            List<ECircuitDescription> eList = new List<ECircuitDescription>();

            // Row counts for a given apparatus are mostly equal across modes. Reactor, both
            // transformer types and CT_6t_DUAL give nine rows, PT_6t_DOUBLE ten, PT_6t_SINGLE and
            // PT_6t_DUAL_GST twelve, CT_6t_DUAL_GST twenty-eight and DIVIDING_NETWORK thirty-four,
            // in each mode.
            switch (testMode)
            {
                case EHVMode.SINGLEM4:
                    switch (apparatusType)
                    {
                        // Two- and three-winding transformers share these nine rows in M4 and
                        // single M7. Dual M7 lists them separately but with identical rows.
                        case EApparatus.TwoWindingTransformer:
                        case EApparatus.ThreeWindingTransformer:
                            // All nine M4 rows are CIRC_GND_RB, so nothing but the index tells the
                            // nine rows apart.
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.Reactor:
                            // Six CIRC_GAR_RB rows, then three CIRC_UST_RB rows. The single-M7 and
                            // dual-M7 Reactor cases keep the same six-then-three split with their
                            // own circuits.
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eCircType = eList.ToArray();
                            break;                        

                        case EApparatus.CURRENT_TRANSF_3t_SIMPLE:
                            // CURRENT_TRANSF_3t_SIMPLE gives one row in every mode; both M7 modes
                            // use EV_HV1__MC_MG.
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_3t_DOUBLE:
                            // Eight rows in two blocks of four, each block three circuits closed
                            // by Undefined. In M4 and single M7 both blocks list the same
                            // circuits; in dual M7 the second block switches the source to EV_HV2.
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            // Undefined rows hold a place in the sequence, so the rows after them
                            // keep fixed positions. Removing one shifts every later row.
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.Undefined);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.CURRENT_TRANSF_6t_SIMPLE:
                            // Six rows: three CIRC_GND_RB, then CIRC_UST_R, CIRC_UST_B,
                            // CIRC_UST_R. The M7 cases of this apparatus also give six rows.
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_UST_B);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_3t_SINGLE:
                            // M4 gives one row, as both M7 modes do, but here it is a CIRC_
                            // circuit rather than the EV_LV1 circuit used in M7.
                            eList.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.CURR_TRANSF_R_S:
                            // Twenty-nine rows. First come two four-row blocks, each three
                            // circuits closed by Undefined. Then come seven more groups of
                            // CIRC_GND_RB, CIRC_GAR_RB, CIRC_UST_RB with no separator between
                            // them.
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_6t_DOUBLE:
                            // Ten rows: two CIRC_GND_RB, two CIRC_GAR_RB, four CIRC_UST_RB and two
                            // CIRC_GAR_RB. GetCircuits also reaches this case for
                            // OVERALL_PT_TWO_SECONDARIES, which therefore gives ten rows in every
                            // mode.
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_6t_SINGLE:
                            // Twelve rows: nine CIRC_GND_RB followed by three CIRC_UST_RB.
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_6t_DUAL_GST:
                            // Twelve rows: six CIRC_GND_RB, three CIRC_UST_RB, then three more
                            // CIRC_GND_RB, so index 0 and index 9 hold the same circuit.
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.CURR_TRANSF_SINGLE:
                            // Five rows, in which indices 0 and 3 are both CIRC_UST_RB.
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.DIVIDING_NETWORK:

                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            // Undefined separates each group of three. The list ends with three
                            // more Undefined rows, giving 34 rows in all.
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.Undefined);
                            // Zero-based index 12 is the lone CIRC_GND_RB. After it come six more
                            // CIRC_GAR_B, CIRC_GAR_RB, CIRC_UST_R groups with no Undefined between
                            // them, filling indices 13 to 30.
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.Undefined);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.CURRENT_TRANSF_6t_DUAL_GST:
                            // Twenty-eight rows: two four-row blocks closed by Undefined, six
                            // CIRC_GAR_B, CIRC_GAR_RB, CIRC_UST_R groups, then two trailing
                            // Undefined rows. Both M7 cases of this apparatus follow the same 8 +
                            // 18 + 2 layout.
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.CIRC_GAR_B);
                            eList.Add(ECircuitDescription.CIRC_GAR_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_R);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.Undefined);
                            eCircType = eList.ToArray();
                            break;
                                                                       

                        case EApparatus.CURRENT_TRANSF_6t_DUAL:
                            // Nine rows: six CIRC_GND_RB and three CIRC_UST_RB.
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eList.Add(ECircuitDescription.CIRC_UST_RB);
                            eCircType = eList.ToArray();
                            break;
                        case EApparatus.CABLE_COUNTERPOISE:
                            // One row, as in both M7 modes.
                            eList.Add(ECircuitDescription.CIRC_GND_RB);
                            eCircType = eList.ToArray();
                            break;

                        // An unlisted apparatus is logged and leaves the result null.
                        default:
                            // eCircType is left null here. GetCircuits returns this result
                            // directly for OVERALL, so the null reaches its caller without the
                            // debug listing.
                            string sMsg = string.Format("GetOverallCircuits(): apparatusType not yet implemented: {0} for OverallTest", apparatusType.ToString());
                            log.Error(sMsg);
                            break;
                    }
                    break;

                case EHVMode.SINGLEM7:
                    switch (apparatusType)
                    {
                        case EApparatus.TwoWindingTransformer:
                        case EApparatus.ThreeWindingTransformer:
                            // Nine identical EV_HV1__MC_MG rows, the single-M7 counterpart of the
                            // nine CIRC_GND_RB rows in M4.
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.Reactor:
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);
                            eCircType = eList.ToArray();
                            break;                        

                        case EApparatus.CURRENT_TRANSF_3t_SIMPLE:
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_3t_DOUBLE:
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.CURRENT_TRANSF_6t_SIMPLE:
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__EG_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_3t_SINGLE:
                            // Unlike the other apparatus, the single-secondary three-terminal PT
                            // is energized from LV1 and gives the same row in single and dual M7.
                            eList.Add(ECircuitDescription.EV_LV1__MC_LV2__EG_LV3__EG_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.CURR_TRANSF_R_S:
                            // Twenty-six rows. First come two four-row blocks of EV_HV1 circuits
                            // on M1, each closed by Undefined. Then come six groups of three
                            // circuits on M2 with no separator.
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);

                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__EG_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_6t_DOUBLE:
                            // Ten rows, with indices 0 and 1 identical, and likewise 2 and 3, 4
                            // and 5, and 8 and 9.
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_M3__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_M3__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_M3__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_M3__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M3__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2__EG_M3);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_6t_SINGLE:
                            // Twelve rows: nine EV_HV1__MC_MG followed by three
                            // EV_HV1__MC_M1__EG_MG.
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_6t_DUAL_GST:
                            // Twelve rows: six EV_HV1__MC_MG, three EV_HV1__MC_M1, then three more
                            // EV_HV1__MC_MG, matching the positions of the M4 case.
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.CURR_TRANSF_SINGLE:
                            // Five rows. The last is the plain EV_HV1__MC_MG circuit, and indices
                            // 0 and 3 hold the same circuit.
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.DIVIDING_NETWORK:
                            // Thirty-four rows with the M4 layout: three four-row blocks closed by
                            // Undefined, a lone EV_HV1__MC_MG at index 12, six three-row groups,
                            // then three Undefined rows.
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M2__EG_M1__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.Undefined);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.CURRENT_TRANSF_6t_DUAL_GST:
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.Undefined);
                            eCircType = eList.ToArray();
                            break;
                                                                                                

                        
                        case EApparatus.CURRENT_TRANSF_6t_DUAL:
                            // Nine rows: six EV_HV1__MC_MG then three EV_HV1__MC_M1.
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType = eList.ToArray();
                            break;
                        case EApparatus.CABLE_COUNTERPOISE:
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eCircType = eList.ToArray();
                            break;
                        default:
                            string sMsg = string.Format("GetOverallCircuits(): apparatusType not yet implemented: {0} for OverallTest", apparatusType.ToString());
                            log.Error(sMsg);
                            break;
                    }
                    break;

                case EHVMode.DUALM7:
                    switch (apparatusType)
                    {
                        case EApparatus.TwoWindingTransformer:
                            // The first six rows alternate between an EV_HV1 circuit with EG_HV2
                            // and an EV_HV2 circuit with EG_HV1, and the last three are
                            // EV_HV1__MC_MG. Reactor, PT_6t_SINGLE, PT_6t_DUAL_GST and CT_6t_DUAL
                            // open with the same six alternating rows.
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eCircType = eList.ToArray();
                            break;
                        // Each transformer case has its own lines, so a change to one does not
                        // reach the other.
                        case EApparatus.ThreeWindingTransformer:
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eCircType = eList.ToArray();
                            break;
                    

                        case EApparatus.Reactor:
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.CURRENT_TRANSF_3t_SIMPLE:
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_3t_DOUBLE:
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV2__MC_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV2__MC_HV1__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.CURRENT_TRANSF_6t_SIMPLE:
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_M1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV2__MC_HV1__MC_M1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_M1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV2__MC_M1__EG_HV1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_3t_SINGLE:
                            eList.Add(ECircuitDescription.EV_LV1__MC_LV2__EG_LV3__EG_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.CURR_TRANSF_R_S:
                            // Twenty-six rows. First come two four-row blocks closed by Undefined,
                            // the first sourced from EV_HV1 and the second from EV_HV2. Then come
                            // six groups of three EV_HV1 circuits with no separator.
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV2__MC_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV2__MC_HV1__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_6t_DOUBLE:
                            // Ten rows. Indices 0 and 1 are the same joint EV_HV1__EV_HV2 circuit.
                            // Indices 2 to 5 and 8 to 9 pair an EV_HV1 circuit with its EV_HV2
                            // counterpart.
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M1__MC_M2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M1__MC_M2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_M1__MC_M2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV2__MC_HV1__EG_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M1__EG_M2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__EV_HV2__MC_M2__EG_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1__EG_M2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1__EG_M1__EG_M2);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_6t_SINGLE:
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            // Indices 9 to 11 use EV_HV1__MC_HV2__EG_MG where the single-M7 case
                            // has EV_HV1__MC_M1__EG_MG.
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.POTENTIAL_TRANSF_6t_DUAL_GST:
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.CURR_TRANSF_SINGLE:
                            // Five rows. Unlike single M7, only indices 0 and 4 start at EV_HV1,
                            // and indices 1 to 3 start at EV_HV2.
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV2__MC_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV2__MC_HV1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.DIVIDING_NETWORK:
                            // Thirty-four rows with the same block layout as M4 and single M7,
                            // including a lone EV_HV1__MC_MG at index 12. The circuits here use
                            // HV2 and M3 where single M7 uses M1 and M2.
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV2__MC_M3__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV2__MC_M3__EG_HV1__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV2__MC_HV1__MC_MG__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV2__MC_HV1__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M3);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M3__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.Undefined);
                            eCircType = eList.ToArray();
                            break;

                        case EApparatus.CURRENT_TRANSF_6t_DUAL_GST:
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV2__MC_HV1__MC_MG);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV2__MC_HV1__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_MG);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_MG);
                            eList.Add(ECircuitDescription.Undefined);
                            eList.Add(ECircuitDescription.Undefined);
                            eCircType = eList.ToArray();
                            break;
                                                                                                

                        
                        case EApparatus.CURRENT_TRANSF_6t_DUAL:
                            // Nine rows: the six alternating EV_HV1 and EV_HV2 rows, then three
                            // EV_HV1__MC_HV2.
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2);
                            eList.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2);
                            eList.Add(ECircuitDescription.EV_HV1__MC_HV2);
                            eCircType = eList.ToArray();
                            break;
                        case EApparatus.CABLE_COUNTERPOISE:
                             eList.Add(ECircuitDescription.EV_HV1__MC_MG);
                            eCircType = eList.ToArray();
                            break;
                        default:
                            string sMsg = string.Format("GetOverallCircuits(): apparatusType not yet implemented: {0} for OverallTest", apparatusType.ToString());
                            log.Error(sMsg);
                            break;
                    }
                    break;

                // An unlisted mode is logged and returns null.
                default:
                    string errMsg = string.Format("GetOverallCircuits(): testMode not yet implemented: {0}", testMode.ToString());
                    log.Error(errMsg);
                    break;
            }

            // Each apparatus branch assigns eCircType once, so a non-null result holds the rows of
            // exactly one case.
            return eCircType;
        }

        /// <summary>
        /// Select a populated array of circuit description enums based upon
        ///  the given parameter.
        /// </summary>
        /// <param name="eTest"> decides what section of valid circuits are returned based upon the enum sorting</param>
        /// <param name="eHVMode"></param>
        /// <returns>The array of enums</returns>
        
        public static ECircuitDescription[] GetCircuits(ETest eTest, EHVMode eHVMode)
        {
            // Unlike the other overload, this one ignores the apparatus. The result depends only
            // on the mode and, in M4, on whether the test is XREF.
            List<ECircuitDescription> circlist = new List<ECircuitDescription>();

            if (eHVMode == EHVMode.SINGLEM4 )// if m4
            {// _rbeg found between ground and bushing terminals!!! These terminal titles can be found on the end of the ECircuitDescriptions
                // Selection here rests on the numeric order of ECircuitDescription between two
                // named ends. For XREF the range is XREF_MODE_UST to XREF_MODE_GND (7 to 9), three
                // members; for every other test it is CIRC_GND_RB to CIRC_UST_B (0 to 6), seven
                // members. Inserting or reordering members in that enum changes what comes back.
                int begindex = (int)(eTest == ETest.XREF ? ECircuitDescription.XREF_MODE_UST : ECircuitDescription.CIRC_GND_RB);
                // Only ETest.XREF changes the range. Every other test, including ones with no M4
                // meaning, gets the seven-member CIRC_ range. In M4 the Undefined fallback below
                // is then reached only if the start member's value is above the end member's.
                ECircuitDescription endindex = eTest == ETest.XREF ? ECircuitDescription.XREF_MODE_GND : ECircuitDescription.CIRC_UST_B;

                // The bound is inclusive, so the count is endindex - begindex + 1, for example 9 -
                // 7 + 1 = 3 for XREF.
                for (int i = begindex; i <= (int)endindex; i++)
                {
                    // Every integer in the range becomes a row, whether or not a member is
                    // declared with that value. Members declared outside the range are left out
                    // even if their names fit the pattern.
                    circlist.Add((ECircuitDescription)i);
                }
            }
            else if (eHVMode == EHVMode.SINGLEM7) // m7
            {// since M7 circuits are in several different parts in the enum we have to sort them to get them contiguous
                // The members are keyed by name so the SortedList returns them in name order.
                // Declaration order would scatter them across several parts of the enum.
                // SortedList.Add throws on a repeated key, so every name added here must be
                // distinct.
                SortedList<string, ECircuitDescription> circsort = new SortedList<string, ECircuitDescription>();
                // Enum.GetValues yields members in order of their underlying values. The
                // SortedList then discards that order and keeps only name order.
                foreach (ECircuitDescription eCircuit in Enum.GetValues(typeof(ECircuitDescription)))
                {
                    // If two members shared one underlying value, GetValues would yield it twice
                    // and GetName would return the same name both times, so the Add below would
                    // throw. The filter relies on every value having exactly one member.
                    string name = Enum.GetName(typeof(ECircuitDescription), eCircuit).ToUpper();
                    // Single M7 keeps only circuits energized from HV1 with no HV2 terminal and no
                    // guard, because this mode has no second source. ToUpper affects only the
                    // test, while the key keeps the declared spelling.
                    if (name.StartsWith("EV_HV") && !name.Contains("HV2") && !name.Contains("EG_")) 
                    {
                        // SortedList uses the default string comparer, under which a name sorts
                        // before any longer name it is a prefix of. EV_HV1__MC_M1 therefore comes
                        // before EV_HV1__MC_M1__MC_M2.
                        circsort.Add(Enum.GetName(typeof(ECircuitDescription), eCircuit), eCircuit); 
                    }
                    
                }
                // Enumeration follows key order, so circlist ends up in name order, not
                // declaration order.
                foreach (KeyValuePair<string, ECircuitDescription> item in circsort)
                {
                    circlist.Add(item.Value);
                }
            }
            else // Dual M7
            {
                // Being the final else, this branch serves DUALM7 and any other mode value that is
                // neither SINGLEM4 nor SINGLEM7.
                SortedList<string, ECircuitDescription> circsort = new SortedList<string, ECircuitDescription>();
                foreach (ECircuitDescription eCircuit in Enum.GetValues(typeof(ECircuitDescription)))
                {
                    string name = Enum.GetName(typeof(ECircuitDescription), eCircuit).ToUpper();
                    // Dual M7 differs from the single-M7 branch only in also keeping HV2 circuits;
                    // guarded circuits are still left out.
                    if ((name.StartsWith("EV_HV")) && !name.Contains( "EG_")) 
                    {
                        circsort.Add(Enum.GetName(typeof(ECircuitDescription), eCircuit), eCircuit);
                    }

                }
                foreach (KeyValuePair<string, ECircuitDescription> item in circsort)
                {
                    circlist.Add(item.Value);
                }
            }
            // Callers never get an empty array from this overload. When nothing matched they get a
            // single Undefined row.
            if (circlist.Count == 0)
            {
                circlist.Add(ECircuitDescription.Undefined);
            }
            // ToArray copies the collected rows, so each call returns a new array.
            return circlist.ToArray(); // circuit selection based upon test and HVMode
        }

        /// <summary>
        /// Select an array of circuit description enums associated with getting
        /// the excitation data for the GetOverallCircuits() method.
        /// </summary>
        /// <param name="eHVMode"></param>
        /// <param name="eTestType">the specific excitation test: EXCITATION_Delta_A, EXCITATION_Delta_B, EXCITATION_Delta_C,
        ///											EXCITATION_Wye_A, EXCITATION_Wye_B, EXCITATION_Wye_C,
        ///											EXCITATION_Wye_InaccessNeutral_A, EXCITATION_Wye_InaccessNeutral_B,
        ///											EXCITATION_Wye_InaccessNeutral_C, EXCITATION_Single</param>
        /// <returns></returns>
        public static ECircuitDescription[] GetExcitationCurrentCircuits(EHVMode eHVMode, ETest eTestType)
        {
            // Only the listed excitation tests add rows. Any other test or mode returns an empty
            // array.
            List<ECircuitDescription> eCircType = new List<ECircuitDescription>();
            // An unlisted mode matches no case and leaves the list empty. The test type matters
            // only inside each mode's switch, which has no default, so a non-excitation test also
            // returns an empty array.
            switch (eHVMode)
            {
                case EHVMode.SINGLEM4:

                    switch (eTestType)
                    {
                        case ETest.EXCITATION_DELTA_A:
                        case ETest.EXCITATION_DELTA_B:
                        case ETest.EXCITATION_DELTA_C:
                        case ETest.EXCITATION_WYE_A:
                        case ETest.EXCITATION_WYE_B:
                        case ETest.EXCITATION_WYE_C:
                        case ETest.EXCITATION_WYE_INACCESSIBLE_NEUTRAL_A:
                        case ETest.EXCITATION_WYE_INACCESSIBLE_NEUTRAL_B:
                        case ETest.EXCITATION_WYE_INACCESSIBLE_NEUTRAL_C:
                        case ETest.EXCITATION_SINGLE:
                            // In M4 and single M7, every excitation test, delta or wye, gets the
                            // same rows: two in M4 and three in single M7.
                            eCircType.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            break;
                    }
                    break;

                case EHVMode.SINGLEM7:

                    switch (eTestType)
                    {
                        case ETest.EXCITATION_DELTA_A:
                        case ETest.EXCITATION_DELTA_B:
                        case ETest.EXCITATION_DELTA_C:
                        case ETest.EXCITATION_WYE_A:
                        case ETest.EXCITATION_WYE_B:
                        case ETest.EXCITATION_WYE_C:
                        case ETest.EXCITATION_WYE_INACCESSIBLE_NEUTRAL_A:
                        case ETest.EXCITATION_WYE_INACCESSIBLE_NEUTRAL_B:
                        case ETest.EXCITATION_WYE_INACCESSIBLE_NEUTRAL_C:
                        case ETest.EXCITATION_SINGLE:
                            // Single M7 gives three rows, one per M terminal, in the order M1, M2,
                            // M3.
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M3);
                            break;
                    }
                    break;

                case EHVMode.DUALM7:

                    switch (eTestType)
                    {
                        // In dual M7 the eight rows are two groups of four, one per source. For
                        // delta phase A, HV1 leads. Phase C uses the same measurement order with
                        // HV2 leading. Phase B leads with HV2 but measures HV1/HV2 first.
                        case ETest.EXCITATION_DELTA_A:
                            // Delta A lists M3 first and puts the cross-source circuit last in
                            // each group, while the wye order starts each group with it.
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M3);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_HV2);

                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M3);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_HV1);
                            break;


                        case ETest.EXCITATION_DELTA_B:
                            // Delta B is the wye order with the two groups swapped, so the EV_HV2
                            // group comes first.
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_HV1);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M3);

                            eCircType.Add(ECircuitDescription.EV_HV1__MC_HV2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M3);
                            break;

                        case ETest.EXCITATION_DELTA_C:
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M3);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_HV1);

                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M3);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_HV2);
                            break;

                        case ETest.EXCITATION_WYE_A:
                        case ETest.EXCITATION_WYE_B:
                        case ETest.EXCITATION_WYE_C:
                        case ETest.EXCITATION_WYE_INACCESSIBLE_NEUTRAL_A:
                        case ETest.EXCITATION_WYE_INACCESSIBLE_NEUTRAL_B:
                        case ETest.EXCITATION_WYE_INACCESSIBLE_NEUTRAL_C:
                        case ETest.EXCITATION_SINGLE:
                            // All wye and single excitation tests share this dual-M7 order: HV1
                            // group first, then HV2, each starting with the cross-source
                            // measurement.
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_HV2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M3);

                            eCircType.Add(ECircuitDescription.EV_HV2__MC_HV1);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M3);
                            break;
                    }
                    break;
            }
            // The length is 0, 2, 3 or 8, depending on the mode and test.
            return eCircType.ToArray();
        }

		/// <summary>
        /// Select an array of circuit description enums associated with getting
        /// the surge arrester test data depending upon the stack height
        /// for the GetOverallCircuits() method.
        /// </summary>
        /// <param name="eHVMode"></param>
        /// <param name="iStackHeight">the height of the stack</param>
        /// <returns></returns>
        public static ECircuitDescription[] GetSurgeArresterCircuitsForStack(EHVMode eHVMode, int iStackHeight)
        {
            // For each supported height the row count equals the stack height. A height outside 1
            // to 10 or an unlisted mode gives an empty array.
            List<ECircuitDescription> eCircType = new List<ECircuitDescription>();
            // Each mode has its own height switch with no default, and the stack height is used
            // only as a case label.
            switch (eHVMode)
            {
                case EHVMode.SINGLEM4:
                    switch (iStackHeight)
                    {
                        case 1:
                            // In M4 every stack starts and ends with a guarded reading, and the
                            // middle units are measured ungrounded. The one-unit stack is the
                            // exception, with a single guarded row.
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            break;
							
                        case 2:
                            // Height 2 is the only M4 stack that does not open with CIRC_GAR_RB.
                            // It opens with CIRC_UST_RB and ends with CIRC_GAR_RB.
                            eCircType.Add(ECircuitDescription.CIRC_UST_RB);
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            break;

                        case 3:
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            eCircType.Add(ECircuitDescription.CIRC_UST_RB);
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            break;

                        case 4:
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            eCircType.Add(ECircuitDescription.CIRC_UST_RB);
                            eCircType.Add(ECircuitDescription.CIRC_UST_RB);
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            break;

                        case 5:
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            eCircType.Add(ECircuitDescription.CIRC_UST_RB);
                            eCircType.Add(ECircuitDescription.CIRC_UST_RB);
                            eCircType.Add(ECircuitDescription.CIRC_UST_RB);
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            break;

                        case 6:
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            // From height 6 up, the middle rows use CIRC_UST_R and CIRC_UST_B;
                            // heights 1 to 5 use only CIRC_GAR_RB and CIRC_UST_RB.
                            eCircType.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            break;

                        case 7:
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            eCircType.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            break;

                        case 8:
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            break;

                        case 9:
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            break;

                        case 10:
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            eCircType.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType.Add(ECircuitDescription.CIRC_UST_R);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_UST_B);
                            eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                            break;

                    }
                    break;

                case EHVMode.SINGLEM7:
                    switch (iStackHeight)
                    {
                        case 1:
                            // In M7 the last row of each stack measures to ground, and the earlier
                            // rows measure to M1 or M2.
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;
							
                        case 2:
                            // Heights 2 and 3 use only MC_M1 before the final ground row; MC_M2
                            // first appears at height 4.
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                        case 3:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                        case 4:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                        case 5:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                        case 6:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                        case 7:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                        case 8:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                        case 9:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                        case 10:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;
                    }
                    break;

                case EHVMode.DUALM7:
                    switch (iStackHeight)
                    {
                        case 1:
                            // Dual heights 1 and 2 give the same rows as single M7; the EV_HV2
                            // source first appears at height 3.
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;
							
                        case 2:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                        case 3:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_HV2);
                            // Height 3 is the only stack with EV_HV1__MC_HV2. Heights 3 and 4 end
                            // with EV_HV2__MC_MG, while every other dual height ends with
                            // EV_HV1__MC_MG.
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_MG);
                            break;

                        case 4:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_MG);
                            break;

                        case 5:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                        case 6:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                        case 7:
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                        case 8:
                            // Height 8 is the first dual stack to use MC_M3, which it and the
                            // taller stacks reach only from EV_HV2.
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M3);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                        case 9:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M3);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                        case 10:
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M3);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                            eCircType.Add(ECircuitDescription.EV_HV2__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                            eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                            break;

                    }
                    break;
            }
            return eCircType.ToArray();
        }

        /// <summary>
        /// Select an array of circuit description enums associated with all possible
		/// surge test circuit combinations
        /// </summary>
        /// <param name="eHVMode"></param>
        /// <returns></returns>
        public static ECircuitDescription[] GetAllSurgeArresterCircuits(EHVMode eHVMode)
        {
            // An unlisted mode returns an empty array. Dual M7 lists ten circuits, five per
            // source.
            List<ECircuitDescription> eCircType = new List<ECircuitDescription>();
            switch (eHVMode)
            {
                case EHVMode.SINGLEM4:
                    // The M4 list holds each of the seven CIRC_ members that the mapping tables
                    // convert, once each.
                    eCircType.Add(ECircuitDescription.CIRC_GND_RB);
                    eCircType.Add(ECircuitDescription.CIRC_GAR_RB);
                    eCircType.Add(ECircuitDescription.CIRC_GAR_R);
                    eCircType.Add(ECircuitDescription.CIRC_GAR_B);
                    eCircType.Add(ECircuitDescription.CIRC_UST_RB);
                    eCircType.Add(ECircuitDescription.CIRC_UST_R);
                    eCircType.Add(ECircuitDescription.CIRC_UST_B);
                    break;

                case EHVMode.DUALM7:
                    eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                    eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                    eCircType.Add(ECircuitDescription.EV_HV1__MC_M3);
                    eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                    eCircType.Add(ECircuitDescription.EV_HV1__MC_HV2);

                    eCircType.Add(ECircuitDescription.EV_HV2__MC_M1);
                    eCircType.Add(ECircuitDescription.EV_HV2__MC_M2);
                    eCircType.Add(ECircuitDescription.EV_HV2__MC_M3);
                    eCircType.Add(ECircuitDescription.EV_HV2__MC_MG);
                    eCircType.Add(ECircuitDescription.EV_HV2__MC_HV1);
                    break;
                case EHVMode.SINGLEM7:
                    // Single M7 is the EV_HV1 half of the dual list without EV_HV1__MC_HV2, giving
                    // four entries.
                    eCircType.Add(ECircuitDescription.EV_HV1__MC_M1);
                    eCircType.Add(ECircuitDescription.EV_HV1__MC_M2);
                    eCircType.Add(ECircuitDescription.EV_HV1__MC_M3);
                    eCircType.Add(ECircuitDescription.EV_HV1__MC_MG);
                    break;
                default:
                    break;
            }
            return eCircType.ToArray();
        }

        /// <summary>
        /// Select an array of circuit description enums associated with all possible
        ///overall test circuit combinations
        /// </summary>
        /// <param name="eHVMode"></param>
        /// <returns></returns>
        public static ECircuitDescription[] GetRMOverallRotorCircuitDescription(EHVMode eHVMode)
        {
            // Always exactly one row. An unlisted mode gets Undefined rather than an empty array
            // or null.
            ECircuitDescription[] cECircuitDescriptions = new ECircuitDescription[1];
            switch (eHVMode)
            {
                case EHVMode.SINGLEM4:
                    cECircuitDescriptions[0] = ECircuitDescription.CIRC_GND_RB;
                    break;

                case EHVMode.DUALM7:
                case EHVMode.SINGLEM7:
                    // Both M7 modes share this HV1-only circuit, and dual M7 adds nothing for HV2.
                    cECircuitDescriptions[0] = ECircuitDescription.EV_HV1__MC_MG;
                    break;

                default:
                    cECircuitDescriptions[0] = ECircuitDescription.Undefined;
                    break;
            }
            return cECircuitDescriptions;
        }

        /// <summary>
        /// Gets an array of circuit description enums associated with all possible
        ///overall test circuit combinations
        /// </summary>
        /// <param name="eHVMode"></param>
        /// <param name="bHasTaps"> whether or not the current transformer has taps</param>
        /// <returns></returns>
        public static ECircuitDescription[] GetCurrentTransformerOverallCircuitDescriptions(EHVMode eHVMode, bool bHasTaps)
        {
            // The rows depend on bHasTaps: two rows without taps and four with them. An unlisted
            // mode gives an empty array.
            List<ECircuitDescription> rEcircuitDescriptions = new List<ECircuitDescription>();

            // In every mode rows 0 and 1 are the same whether or not bHasTaps is set. The tap
            // rows, when present, are therefore always indices 2 and 3.
            switch (eHVMode)
            {
                case EHVMode.SINGLEM4:
                    // Primary1-to-Ground
                    rEcircuitDescriptions.Add(ECircuitDescription.CIRC_GND_RB);

                    // Primary2-to-Ground
                    rEcircuitDescriptions.Add(ECircuitDescription.CIRC_GND_RB);


                    if (bHasTaps)
                    {
                        // Primary-to-Secondary
                        rEcircuitDescriptions.Add(ECircuitDescription.CIRC_UST_RB);

                        // GST-to-Ground
                        rEcircuitDescriptions.Add(ECircuitDescription.CIRC_GAR_RB);
                    }
                    break;

                case EHVMode.SINGLEM7:
                    if (bHasTaps)
                    {
                        // Primary-to-Ground
                        rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG);

                        // Primary-to-Ground
                        rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG);

                        // Tap-to-GST
                        rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_M1__EG_MG);

                        // GST-to-Tap
                        rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M1);
                    }
                    else
                    {
                        // Primary-to-Ground
                        rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG);

                        // Primary-to-Ground
                        rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG);
                    }
                    break;
                case EHVMode.DUALM7:
                    // With taps, dual M7 takes the source of its last row from EV_HV2, while
                    // single M7 keeps every row on EV_HV1.
                    if (bHasTaps)
                    {
                        // Primary-to-Ground
                        rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG);

                        // Primary-to-Ground
                        rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG);

                        // Tap-To-Primary
                        rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_MG);

                        // Primary-To-Tap
                        rEcircuitDescriptions.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1);
                    }
                    else
                    {
                        // Primary-to-Ground
                        rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG);

                        // Primary-to-Ground
                        rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG);
                    }
                    break;
            }
            return rEcircuitDescriptions.ToArray();
        }
        
        /// <summary>
        /// Gets an array of circuit description enums associated with all possible 
        /// reactor overall test circuit combinations
        /// </summary>
        /// <param name="eHVMode"></param>
        /// <param name="bInSeparablePhases">when true, describes GST in separable phase configuration</param>
        /// <returns></returns>
        public static ECircuitDescription[] GetReactorOverallCircuitDescriptions(EHVMode eHVMode, bool bInSeparablePhases)
        {
            // Stays null, and is returned as null, for a mode the non-separable branch does not
            // list.
            ECircuitDescription[] cECircuitDescriptions = null;
            List<ECircuitDescription> rEcircuitDescriptions = new List<ECircuitDescription>();
            // The bool is turned into 0 or 1 only so it can drive a switch. 0 is the non-separable
            // layout.
            switch (bInSeparablePhases ? 1 : 0)
            {
                case 0: //Not in separable configuration
                    switch (eHVMode)
                    {
                        case EHVMode.DUALM7:
                            // Group one is sourced from EV_HV1 with HV2 under MC_, group two from
                            // EV_HV2, and group three from EV_HV1 with M1 under MC_. Index 12 is
                            // the lone EV_HV1__MC_MG row.
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_HV2__MC_MG__EG_M1);
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1);
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_MG);
                            // Undefined closes each group of three, so the four groups always span
                            // thirteen rows in every mode.
                            rEcircuitDescriptions.Add(ECircuitDescription.Undefined);

                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV2__MC_M1__MC_MG__EG_HV1);
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV2__MC_MG__EG_HV1__EG_M1);
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV2__MC_M1__EG_HV1__EG_MG);
                            rEcircuitDescriptions.Add(ECircuitDescription.Undefined);

                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_HV2);
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1);
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG);
                            rEcircuitDescriptions.Add(ECircuitDescription.Undefined);

                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG);

                            cECircuitDescriptions = rEcircuitDescriptions.ToArray();
                            break;
                        case EHVMode.SINGLEM7:
                            // Single M7 lists the same three circuits in all three groups and ends
                            // with the same EV_HV1__MC_MG row as dual M7.
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M2);
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2);
                            rEcircuitDescriptions.Add(ECircuitDescription.Undefined);

                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M2);
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2);
                            rEcircuitDescriptions.Add(ECircuitDescription.Undefined);


                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_M1__MC_MG__EG_M2);
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG__EG_M2);
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_M1__EG_M2);
                            rEcircuitDescriptions.Add(ECircuitDescription.Undefined);

                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG);

                            cECircuitDescriptions = rEcircuitDescriptions.ToArray();
                            break;

                        case EHVMode.SINGLEM4:
                            // M4 repeats CIRC_GAR_B, CIRC_GAR_RB, CIRC_UST_R in each group, the
                            // same group the M4 dividing-network rows use, and ends with
                            // CIRC_GND_RB.
                            rEcircuitDescriptions.Add(ECircuitDescription.CIRC_GAR_B);
                            rEcircuitDescriptions.Add(ECircuitDescription.CIRC_GAR_RB);
                            rEcircuitDescriptions.Add(ECircuitDescription.CIRC_UST_R);
                            rEcircuitDescriptions.Add(ECircuitDescription.Undefined);

                            rEcircuitDescriptions.Add(ECircuitDescription.CIRC_GAR_B);
                            rEcircuitDescriptions.Add(ECircuitDescription.CIRC_GAR_RB);
                            rEcircuitDescriptions.Add(ECircuitDescription.CIRC_UST_R);
                            rEcircuitDescriptions.Add(ECircuitDescription.Undefined);

                            rEcircuitDescriptions.Add(ECircuitDescription.CIRC_GAR_B);
                            rEcircuitDescriptions.Add(ECircuitDescription.CIRC_GAR_RB);
                            rEcircuitDescriptions.Add(ECircuitDescription.CIRC_UST_R);
                            rEcircuitDescriptions.Add(ECircuitDescription.Undefined);

                            rEcircuitDescriptions.Add(ECircuitDescription.CIRC_GND_RB);

                            cECircuitDescriptions = rEcircuitDescriptions.ToArray();
                            break;
                    }
                    break;

                case 1: //In separable configuration
                    switch (eHVMode)
                    {
                        case EHVMode.DUALM7:
                            // Dual M7 in the separable layout gives one EV_HV1__MC_MG row.
                            rEcircuitDescriptions.Add(ECircuitDescription.EV_HV1__MC_MG);

                            cECircuitDescriptions = rEcircuitDescriptions.ToArray();
                            break;
                        // With separable phases every mode except DUALM7, including an unlisted
                        // one, gets the single CIRC_GND_RB row.
                        default:
                            rEcircuitDescriptions.Add(ECircuitDescription.CIRC_GND_RB);

                            cECircuitDescriptions = rEcircuitDescriptions.ToArray();
                            break;
                    }
                    break;
            }


            // Null comes back only for an unlisted mode in the non-separable layout; the separable
            // layout always gives one row.
            return cECircuitDescriptions;
        }
        /// <summary>
        /// Gets an array of circuit description enums associated with all possible RM overall test circuit combinations,
        /// replicated by number of voltage sets
        /// </summary>
        /// <param name="eHVMode"></param>
        /// <param name="eRMConfiguration"></param>
        /// <param name="iNumVoltages"></param>
        /// <returns></returns>
        public static ECircuitDescription[] GetRMOverallCircuitDescriptions(EHVMode eHVMode, ERMConfiguration eRMConfiguration, int iNumVoltages)
        {
            #region Individual Test Circuits Declarations

            // These local arrays are rebuilt on every call and never returned; AddCircuits copies
            // their elements into the result list.
            ECircuitDescription[] SinglePhase_4Term_M4 = new ECircuitDescription[1]
            { ECircuitDescription.CIRC_GND_RB };

            // The array lengths in the brackets must match the number of initializers or the code
            // will not compile. 7 and 23 are the circuits per voltage set before AddCircuits
            // multiplies them.
            ECircuitDescription[] SixTerm_M4 = new ECircuitDescription[7]
            { 
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_GND_RB
            }
            ;
            // The 23 rows are SixTerm_M4 twice, at indices 0 to 13, followed by nine CIRC_UST_R
            // and CIRC_UST_B rows.
            ECircuitDescription[] TwelveTerm_M4 = new ECircuitDescription[23]
            { 
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_B,
            };

            // The arrays ending in _M1 serve the SINGLEM7 branch below.
            ECircuitDescription[] SinglePhase_4Term_M1 = new ECircuitDescription[1]
            { 
                ECircuitDescription.EV_HV1__MC_MG 
            };

            ECircuitDescription[] SixTerm_M1 = new ECircuitDescription[7]
            { 
                ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2,
                ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2,
                ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2,
                ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG,
                ECircuitDescription.EV_HV1__MC_M2__EG_M1__EG_MG,
                ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG,
                ECircuitDescription.EV_HV1__MC_MG
            }
            ;
            // This array has the same 7 + 7 + 9 layout as TwelveTerm_M4: SixTerm_M1 twice, then
            // three triples with MC_ on M1, M2 and M3.
            ECircuitDescription[] TwelveTerm_M1 = new ECircuitDescription[23]
            { 
                ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2,
                ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2,
                ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2,
                ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG,
                ECircuitDescription.EV_HV1__MC_M2__EG_M1__EG_MG,
                ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2,
                ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2,
                ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2,
                ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG,
                ECircuitDescription.EV_HV1__MC_M2__EG_M1__EG_MG,
                ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_MG,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_M3__EG_MG,
                ECircuitDescription.EV_HV1__MC_M2__EG_M1__EG_M3__EG_MG,
                ECircuitDescription.EV_HV1__MC_M3__EG_M1__EG_M2__EG_MG,
                ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_M3__EG_MG,
                ECircuitDescription.EV_HV1__MC_M2__EG_M1__EG_M3__EG_MG,
                ECircuitDescription.EV_HV1__MC_M3__EG_M1__EG_M2__EG_MG,
                ECircuitDescription.EV_HV1__MC_M1__EG_M2__EG_M3__EG_MG,
                ECircuitDescription.EV_HV1__MC_M2__EG_M1__EG_M3__EG_MG,
                ECircuitDescription.EV_HV1__MC_M3__EG_M1__EG_M2__EG_MG,
            };

            ECircuitDescription[] SinglePhaseDualPrimaryM7 = new ECircuitDescription[1]
            { ECircuitDescription.EV_HV1__MC_MG, };

            // This set has seven rows, like SixTerm_M1, so the six-terminal and water-cooled
            // configurations give the same row count in every mode.
            ECircuitDescription[] TenTerminalDualPrimaryM7 = new ECircuitDescription[]
            { ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M3,
              ECircuitDescription.EV_HV2__MC_MG__EG_HV1__EG_M3,
              ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M3,
              ECircuitDescription.EV_HV1__MC_HV2__EG_M3__EG_MG,
              ECircuitDescription.EV_HV2__MC_M3__EG_HV1__EG_MG,
              ECircuitDescription.EV_HV1__MC_M3__EG_HV2__EG_MG,
              ECircuitDescription.EV_HV1__MC_MG
            };

            // This array is also 7 + 7 + 9: a seven-row block twice, then three triples. Its block
            // uses M1 where TenTerminalDualPrimaryM7 uses M3.
            ECircuitDescription[] TwelveTerminalDualPrimaryM7 = new ECircuitDescription[]
            { ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1,
              ECircuitDescription.EV_HV2__MC_MG__EG_HV1__EG_M1,
              ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1,
              ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_MG,
              ECircuitDescription.EV_HV2__MC_M1__EG_HV1__EG_MG,
              ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG,
              ECircuitDescription.EV_HV1__MC_MG,
              ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1,
              ECircuitDescription.EV_HV2__MC_MG__EG_HV1__EG_M1,
              ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1,
              ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_MG,
              ECircuitDescription.EV_HV2__MC_M1__EG_HV1__EG_MG,
              ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG,
              ECircuitDescription.EV_HV1__MC_MG,
              ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_M2__EG_MG,
              ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_M2__EG_MG,
              ECircuitDescription.EV_HV1__MC_M2__EG_HV2__EG_M1__EG_MG,
              ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_M2__EG_MG,
              ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_M2__EG_MG,
              ECircuitDescription.EV_HV1__MC_M2__EG_HV2__EG_M1__EG_MG,
              ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_M2__EG_MG,
              ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_M2__EG_MG,
              ECircuitDescription.EV_HV1__MC_M2__EG_HV2__EG_M1__EG_MG,
            };

            #endregion

            List<ECircuitDescription> rEcircuitDescriptions = new List<ECircuitDescription>();

            // An unlisted mode matches no case and leaves the list empty.
            switch (eHVMode)
            {
                case EHVMode.SINGLEM4:
                    switch (eRMConfiguration)
                    {
                        case ERMConfiguration.Singlephase:
                        case ERMConfiguration.FourTerminals:
                            // For example, with iNumVoltages 3, Singlephase gives three
                            // CIRC_GND_RB rows and TwelveTerminals gives 23 * 3 = 69 rows.
                            AddCircuits(rEcircuitDescriptions, SinglePhase_4Term_M4, iNumVoltages);
                            break;
                        case ERMConfiguration.SixTerminals:
                        case ERMConfiguration.Watercooled:
                            AddCircuits(rEcircuitDescriptions, SixTerm_M4, iNumVoltages);
                            break;
                        case ERMConfiguration.TwelveTerminals:
                            AddCircuits(rEcircuitDescriptions, TwelveTerm_M4, iNumVoltages);
                            break;
                    }
                    break;
                case EHVMode.DUALM7:
                    switch (eRMConfiguration)
                    {
                        case ERMConfiguration.Singlephase:
                        case ERMConfiguration.FourTerminals:
                            AddCircuits(rEcircuitDescriptions, SinglePhaseDualPrimaryM7, iNumVoltages);
                            break;
                        case ERMConfiguration.SixTerminals:
                        case ERMConfiguration.Watercooled:
                            AddCircuits(rEcircuitDescriptions, TenTerminalDualPrimaryM7, iNumVoltages);
                            break;
                        case ERMConfiguration.TwelveTerminals:
                            AddCircuits(rEcircuitDescriptions, TwelveTerminalDualPrimaryM7, iNumVoltages);
                            break;
                    }
                    break;
                case EHVMode.SINGLEM7:
                    switch (eRMConfiguration)
                    {
                        case ERMConfiguration.Singlephase:
                        case ERMConfiguration.FourTerminals:
                            AddCircuits(rEcircuitDescriptions, SinglePhase_4Term_M1, iNumVoltages);
                            break;
                        case ERMConfiguration.SixTerminals:
                        case ERMConfiguration.Watercooled:
                            AddCircuits(rEcircuitDescriptions, SixTerm_M1, iNumVoltages);
                            break;
                        case ERMConfiguration.TwelveTerminals:
                            AddCircuits(rEcircuitDescriptions, TwelveTerm_M1, iNumVoltages);
                            break;
                    }
                    break;
            }

            // An unlisted mode or configuration returns an empty array, not null.
            return rEcircuitDescriptions.ToArray();
        }

        /// <summary>
        /// Each circuit is repeated iNumVoltages times in a row before the next circuit, rather
        /// than the whole set being repeated. For example, [A,B] with 3 voltages gives A,A,A,B,B,B.
        /// Zero or a negative count adds nothing.
        /// </summary>
        private static void AddCircuits(List<ECircuitDescription> oListCircuits, ECircuitDescription[] cCircuitDescriptions, int iNumVoltages)
        {
            // The outer loop runs over circuits and the inner loop over voltages, so one circuit's
            // copies are adjacent. SixTerm_M4 with 2 voltages gives 14 rows: six CIRC_GND_RB, then
            // UST_R, UST_R, UST_B, UST_B, UST_R, UST_R, then two CIRC_GND_RB.
            foreach (ECircuitDescription oEcircuit in cCircuitDescriptions)
            {
                for (int i = 0; i < iNumVoltages; i++)
                {
                    // Rows are appended, so anything already in oListCircuits stays at the front;
                    // the RM method always passes a new, empty list.
                    oListCircuits.Add(oEcircuit);
                }
            }
        }

        /// <summary>
        /// Gets an array of circuit description enums associated with all possible 
        /// LTB overall test circuit combinations
        /// </summary>
        /// <param name="eHVMode"></param>
        /// <param name="iLayoutNumber"></param>
        /// <returns></returns>
		public static ECircuitDescription[] GetLTBOverallCircuitDescriptions(EHVMode eHVMode, int iLayoutNumber)
        {
            #region Individual Test Circuits

            // The M4 arrays grow by one three-row group per step, alternating CIRC_UST_R,
            // CIRC_UST_B, CIRC_GAR_RB with CIRC_UST_B, CIRC_UST_R, CIRC_GAR_RB. The
            // thirty-six-terminal set therefore has six groups.
            ECircuitDescription[] SinglePhase_SixTerm_M4 = new ECircuitDescription[]
            {
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_GAR_RB,
            };

            ECircuitDescription[] TwelveTerm_M4 = new ECircuitDescription[] 
            {
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_GAR_RB,
            };

            ECircuitDescription[] EighteenTerm_M4 = new ECircuitDescription[]
            {
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_GAR_RB,
            };

            ECircuitDescription[] TwentyFourTerm_M4 = new ECircuitDescription[] 
            {
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_GAR_RB,
            };

            ECircuitDescription[] ThirtyTerm_M4 = new ECircuitDescription[]
            {
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_GAR_RB,
            };

            ECircuitDescription[] ThirtySixTerm_M4 = new ECircuitDescription[]
            {
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_GAR_RB,
            };

            // The _M1 arrays have 2, 5, 6 and 9 entries.
            ECircuitDescription[] SinglePhase_SixTerm_M1 = new ECircuitDescription[]
            {
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_GAR_RB,
            };

            ECircuitDescription[] TwelveTerm_M1 = new ECircuitDescription[] 
            {
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_GND_RB,
            };

            ECircuitDescription[] EighteenTerm_M1 = new ECircuitDescription[]
            {
                ECircuitDescription.CIRC_GAR_B,
                ECircuitDescription.CIRC_GAR_R,
                ECircuitDescription.CIRC_GAR_R,
                ECircuitDescription.CIRC_GAR_R,
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_GND_RB,
            };

            ECircuitDescription[] TwentyFourTerm_M1 = new ECircuitDescription[] 
            {
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_UST_B,
                ECircuitDescription.CIRC_UST_R,
                ECircuitDescription.CIRC_GAR_R,
                ECircuitDescription.CIRC_GAR_RB,
                ECircuitDescription.CIRC_GAR_R,
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_GND_RB,
                ECircuitDescription.CIRC_GND_RB,
            };

            ECircuitDescription[] SinglePhase_SixTerm_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                 ECircuitDescription.EV_HV1__MC_M2,
                 ECircuitDescription.EV_HV1__MC_MG,
             };

            // TwelveTerm_M7 and SinglePhase_TwelveTerm_M7 hold the same two circuits. The first
            // serves single-M7 layout 6 and the second dual-M7 layout 6.
            ECircuitDescription[] TwelveTerm_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_M2,
             };

            ECircuitDescription[] EighteenTerm_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_M2,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV1__MC_M1__MC_MG,
                ECircuitDescription.EV_HV1__MC_M1__MC_MG,
            };

            ECircuitDescription[] TwentyFourTerm_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_M2,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV1__MC_M1__MC_MG,
                ECircuitDescription.EV_HV1__MC_M1__MC_MG,
            };

            ECircuitDescription[] ThirtyTerm_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_M2,
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV1__MC_M1__MC_MG,
                ECircuitDescription.EV_HV1__MC_M1__MC_MG,
                ECircuitDescription.EV_HV1__MC_M1__MC_MG,
            };

            // This array holds the same three circuits as SinglePhase_SixTerm_M7. The dual path
            // always replicates it once, while the single path scales its copy with the layout.
            ECircuitDescription[] SinglePhaseDual_SixTerm_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                 ECircuitDescription.EV_HV1__MC_M2,
                 ECircuitDescription.EV_HV1__MC_MG,
             };

            // From twelve to twenty-four terminals, each dual array is the previous one plus three
            // rows. The thirty and thirty-six sets both start with the twenty-four-terminal rows
            // and then differ.
            ECircuitDescription[] TwelveTermDual_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_M2,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV2__MC_M2,
                ECircuitDescription.EV_HV2__MC_M3,
                ECircuitDescription.EV_HV2__MC_MG,
            };

            ECircuitDescription[] EighteenTermDual_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_M2,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV2__MC_M2,
                ECircuitDescription.EV_HV2__MC_M3,
                ECircuitDescription.EV_HV2__MC_MG,
                ECircuitDescription.EV_HV1__MC_M3,
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_MG,
             };

            ECircuitDescription[] TwentyfourTermDual_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_M2,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV2__MC_M2,
                ECircuitDescription.EV_HV2__MC_M3,
                ECircuitDescription.EV_HV2__MC_MG,
                ECircuitDescription.EV_HV1__MC_M3,
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV2__MC_M1,
                ECircuitDescription.EV_HV2__MC_M2,
                ECircuitDescription.EV_HV2__MC_MG,
             };

            ECircuitDescription[] ThirtyTermDual_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_M2,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV2__MC_M2,
                ECircuitDescription.EV_HV2__MC_M3,
                ECircuitDescription.EV_HV2__MC_MG,
                ECircuitDescription.EV_HV1__MC_M3,
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV2__MC_M1,
                ECircuitDescription.EV_HV2__MC_M2,
                ECircuitDescription.EV_HV2__MC_MG,
                ECircuitDescription.EV_HV1__MC_M2,
                ECircuitDescription.EV_HV1__MC_M3,
                ECircuitDescription.EV_HV1__MC_MG,
             };

            ECircuitDescription[] ThirtySixTermDual_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_M2,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV2__MC_M2,
                ECircuitDescription.EV_HV2__MC_M3,
                ECircuitDescription.EV_HV2__MC_MG,
                ECircuitDescription.EV_HV1__MC_M3,
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV2__MC_M1,
                ECircuitDescription.EV_HV2__MC_M2,
                ECircuitDescription.EV_HV2__MC_MG,
                ECircuitDescription.EV_HV1__MC_M2,
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV2__MC_M1,
                ECircuitDescription.EV_HV2__MC_M3,
                ECircuitDescription.EV_HV2__MC_MG,
             };

            ECircuitDescription[] SinglePhase_TwelveTerm_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                 ECircuitDescription.EV_HV1__MC_M2,
             };

            ECircuitDescription[] EighteenTerm_8_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_M2,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV1__MC_M1__MC_MG,
                ECircuitDescription.EV_HV2__MC_M1__MC_MG,
            };

            ECircuitDescription[] TwentyFourTerm_9_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_M2,
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV2__MC_M1,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV2__MC_MG,
            };

            // Of the dual-M7 layouts, only this one contains EV_HV1__MC_HV2.
            ECircuitDescription[] ThirtySix_10_M7 = new ECircuitDescription[]
            {
                ECircuitDescription.EV_HV1__MC_M1,
                ECircuitDescription.EV_HV1__MC_HV2,
                ECircuitDescription.EV_HV2__MC_M2,
                ECircuitDescription.EV_HV1__MC_MG,
                ECircuitDescription.EV_HV2__MC_MG,
                ECircuitDescription.EV_HV2__MC_MG,
                ECircuitDescription.EV_HV1__MC_M1__MC_MG,
                ECircuitDescription.EV_HV2__MC_M2__MC_MG,
                ECircuitDescription.EV_HV1__MC_M1__MC_MG,
             };
            #endregion
            // Each inner case returns directly, so no breaks are needed. For every layout the row
            // count is the same in all three modes: 9, 18, 27, 36, 45 and 54 for layouts 0 to 5,
            // then 6, 15, 18 and 27 for layouts 6 to 9.
            switch (eHVMode)
            {
                case EHVMode.DUALM7:
                    // iLayoutNumber is zero-based: layout 0 is case 1. Any layout outside 0 to 9
                    // returns null, not an empty array.
                    switch (iLayoutNumber + 1)
                    {
                        case 1: return Replicate(SinglePhaseDual_SixTerm_M7, 1);
                        case 2: return Replicate(TwelveTermDual_M7, 1);
                        case 3: return Replicate(EighteenTermDual_M7, 1);
                        case 4: return Replicate(TwentyfourTermDual_M7, 1);
                        case 5: return Replicate(ThirtyTermDual_M7, 1);
                        case 6: return Replicate(ThirtySixTermDual_M7, 1);
                        case 7: return Replicate(SinglePhase_TwelveTerm_M7, 1);
                        case 8: return Replicate(EighteenTerm_8_M7, 1);
                        case 9: return Replicate(TwentyFourTerm_9_M7, 1);
                        case 10: return Replicate(ThirtySix_10_M7, 1);
                        // Every dual-M7 layout uses replication 1, so each result is its array
                        // repeated three times.
                        default: return null;
                    }
                case EHVMode.SINGLEM7:
                    switch (iLayoutNumber + 1)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        // Only single M7 layouts 0 to 5 scale with the layout. They replicate the
                        // same three-circuit set (layout + 1) times, so layout 5 gives 3 * 6 * 3 =
                        // 54 rows.
                        case 6: return Replicate(SinglePhase_SixTerm_M7, iLayoutNumber + 1);
                        case 7: return Replicate(TwelveTerm_M7, 1);
                        case 8: return Replicate(EighteenTerm_M7, 1);
                        case 9: return Replicate(TwentyFourTerm_M7, 1);
                        case 10: return Replicate(ThirtyTerm_M7, 1);
                        default: return null;
                    }
                case EHVMode.SINGLEM4:
                    switch (iLayoutNumber + 1)
                    {
                        // In M4, layouts 6 to 9 use the arrays whose names end in _M1. Those
                        // arrays also hold only CIRC_ circuits.
                        case 1: return Replicate(SinglePhase_SixTerm_M4, 1);
                        case 2: return Replicate(TwelveTerm_M4, 1);
                        case 3: return Replicate(EighteenTerm_M4, 1);
                        case 4: return Replicate(TwentyFourTerm_M4, 1);
                        case 5: return Replicate(ThirtyTerm_M4, 1);
                        case 6: return Replicate(ThirtySixTerm_M4, 1);
                        case 7: return Replicate(SinglePhase_SixTerm_M1, 1);
                        case 8: return Replicate(TwelveTerm_M1, 1);
                        case 9: return Replicate(EighteenTerm_M1, 1);
                        case 10: return Replicate(TwentyFourTerm_M1, 1);
                        default: return null;
                    }
                default:
                    // A mode not listed here returns null.
                    return null;
            }
        }
        /// <summary>
        /// Replicates an array of circuit description enums by the given
        /// replication number, and repeats the whole result 3 times.
        /// </summary>
        /// <param name="cECircuits"></param>
        /// <param name="iReplicationNumber"></param>
        /// <returns></returns>
        public static ECircuitDescription[] Replicate(ECircuitDescription[] cECircuits, int iReplicationNumber)
        {
            // The result length is always cECircuits.Length * iReplicationNumber * 3. For example,
            // 3 circuits with iReplicationNumber 2 give 3 * 2 * 3 = 18 rows. A replication number
            // of 0 gives an empty array.
            ECircuitDescription[] cReplicatedCircuits = new ECircuitDescription[cECircuits.Length * iReplicationNumber * 3];

            // count is the next free slot. It advances once per copied circuit and ends equal to
            // the array length, so no slot keeps its default value.
            int count = 0;

            // The outer pass repeats the whole replicated block three times. It does not repeat
            // each circuit three times in a row. For example, [A,B] with replication 1 gives
            // A,B,A,B,A,B.
            for (int i = 0; i < 3; i++)
            {
                // The middle loop repeats the whole input set iReplicationNumber times before the
                // next outer pass, so [A,B] with 2 gives A,B,A,B in each of the three passes.
                for (int j = 0; j < iReplicationNumber; j++)
                {
                    for (int k = 0; k < cECircuits.Length; k++)
                    {
                        cReplicatedCircuits[count++] = cECircuits[k];
                    }

                }
            }

            // A null cECircuits throws on Length before any allocation. A negative replication
            // number makes the length negative, so creating the array throws OverflowException.
            return cReplicatedCircuits;
        }

        /// <summary>
        /// Gets an array of circuit description enums associated with all possible
        /// Capacitor Coupling test circuit combinations
        /// </summary>
        /// <param name="eHVMode"></param>
        /// <param name="eCapArrangement"></param>
        public static ECircuitDescription[] GetCCOverallCircuitDescriptions(EHVMode eHVMode, ECapArrangement eCapArrangement)
        {
            // The table dimensions come from the member counts of the two enums, and it is indexed
            // by their underlying values. A mode or arrangement whose value is not below those
            // counts throws IndexOutOfRangeException.
            int numDisplayModes = Enum.GetNames(typeof(EHVMode)).Length;
            // Both counts are read at run time. The hard-coded indices below need EHVMode to have
            // at least three members and ECapArrangement at least thirteen; otherwise the
            // assignments themselves throw.
            int numCapArrangement = Enum.GetNames(typeof(ECapArrangement)).Length;

            // implicitly initialized to null by default
            ECircuitDescription[,][] cluster = new ECircuitDescription[numDisplayModes, numCapArrangement][];

            // all the entries below are structured and explained in 722-0048-00-1 Tank_M4 Test
            // Mode File Development Overall Tests.xlsx worksheet Capacitor Coupling
            cluster[2, 1] = new ECircuitDescription[2] { ECircuitDescription.CIRC_GND_RB, ECircuitDescription.CIRC_GND_RB };

            // In row 2, arrangements 3 to 6 each add one CIRC_UST_RB before a closing CIRC_GAR_RB.
            // Arrangements 7 to 12 are one to six CIRC_UST_RB followed by CIRC_GAR_RB. Arrangement
            // n gives n + 1 rows for 1 to 6 and n - 5 rows for 7 to 12.
            cluster[2, 2] = new ECircuitDescription[3] { ECircuitDescription.CIRC_GND_RB, ECircuitDescription.CIRC_GAR_RB, ECircuitDescription.CIRC_UST_RB };

            cluster[2, 3] = new ECircuitDescription[4] { ECircuitDescription.CIRC_GND_RB, ECircuitDescription.CIRC_GAR_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_GAR_RB };

            cluster[2, 4] = new ECircuitDescription[5] { ECircuitDescription.CIRC_GND_RB, ECircuitDescription.CIRC_GAR_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_GAR_RB };

            cluster[2, 5] = new ECircuitDescription[6] { ECircuitDescription.CIRC_GND_RB, ECircuitDescription.CIRC_GAR_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_GAR_RB };

            cluster[2, 6] = new ECircuitDescription[7] { ECircuitDescription.CIRC_GND_RB, ECircuitDescription.CIRC_GAR_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_GAR_RB };

            cluster[2, 7] = new ECircuitDescription[2] { ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_GAR_RB };

            cluster[2, 8] = new ECircuitDescription[3] { ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_GAR_RB };

            cluster[2, 9] = new ECircuitDescription[4] { ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_GAR_RB };

            cluster[2, 10] = new ECircuitDescription[5] { ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_GAR_RB };

            cluster[2, 11] = new ECircuitDescription[6] { ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_GAR_RB };

            cluster[2, 12] = new ECircuitDescription[7] { ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_UST_RB, ECircuitDescription.CIRC_GAR_RB };

            // Each arrangement's row count equals the count for the same arrangement in the other
            // two modes, for example 2 for arrangement 1 and 7 for arrangements 6 and 12.
            cluster[1, 1] = new ECircuitDescription[2] { ECircuitDescription.EV_HV1__MC_MG, ECircuitDescription.EV_HV1__MC_MG };

            // For arrangements 7 to 12, row 1 follows row 2 position by position. It uses
            // EV_HV1__MC_M1__EG_MG for each CIRC_UST_RB and EV_HV1__MC_MG__EG_M1 for the closing
            // CIRC_GAR_RB.
            cluster[1, 2] = new ECircuitDescription[3] { ECircuitDescription.EV_HV1__MC_MG, ECircuitDescription.EV_HV1__MC_MG__EG_M1, ECircuitDescription.EV_HV1__MC_M1__EG_MG };

            cluster[1, 3] = new ECircuitDescription[4] { ECircuitDescription.EV_HV1__MC_MG__EG_M1, ECircuitDescription.EV_HV1__MC_MG__EG_M1, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_M1 };

            cluster[1, 4] = new ECircuitDescription[5] { ECircuitDescription.EV_HV1__MC_MG__EG_M1, ECircuitDescription.EV_HV1__MC_MG__EG_M1, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_M1 };

            cluster[1, 5] = new ECircuitDescription[6] { ECircuitDescription.EV_HV1__MC_MG__EG_M1, ECircuitDescription.EV_HV1__MC_MG__EG_M1, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_M1 };

            cluster[1, 6] = new ECircuitDescription[7] { ECircuitDescription.EV_HV1__MC_MG__EG_M1, ECircuitDescription.EV_HV1__MC_MG__EG_M1, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_M1 };

            cluster[1, 7] = new ECircuitDescription[2] { ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_M1 };

            cluster[1, 8] = new ECircuitDescription[3] { ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_M1 };

            cluster[1, 9] = new ECircuitDescription[4] { ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_M1 };

            cluster[1, 10] = new ECircuitDescription[5] { ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_M1 };

            cluster[1, 11] = new ECircuitDescription[6] { ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_M1 };

            cluster[1, 12] = new ECircuitDescription[7] { ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_M1 };

            // In this row, arrangements 3 and up use HV2 terminals, so this row serves the
            // dual-source mode.
            cluster[0, 1] = new ECircuitDescription[2] { ECircuitDescription.EV_HV1__MC_MG, ECircuitDescription.EV_HV1__MC_MG };

            // Arrangements 1 and 2 in row 0 equal those in row 1, since neither uses an HV2
            // terminal.
            cluster[0, 2] = new ECircuitDescription[3] { ECircuitDescription.EV_HV1__MC_MG, ECircuitDescription.EV_HV1__MC_MG__EG_M1, ECircuitDescription.EV_HV1__MC_M1__EG_MG };

            cluster[0, 3] = new ECircuitDescription[4] { ECircuitDescription.EV_HV1__MC_MG__EG_HV2, ECircuitDescription.EV_HV2__MC_MG__EG_HV1, ECircuitDescription.EV_HV2__MC_HV1__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_HV2 };

            cluster[0, 4] = new ECircuitDescription[5] { ECircuitDescription.EV_HV1__MC_MG__EG_HV2, ECircuitDescription.EV_HV2__MC_MG__EG_HV1, ECircuitDescription.EV_HV2__MC_HV1__EG_MG, ECircuitDescription.EV_HV1__MC_HV2__EG_MG, ECircuitDescription.EV_HV2__MC_MG__EG_HV1 };

            cluster[0, 5] = new ECircuitDescription[6] { ECircuitDescription.EV_HV2__MC_MG__EG_HV1, ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1, ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG, ECircuitDescription.EV_HV2__MC_M1__EG_HV1__EG_MG, ECircuitDescription.EV_HV2__MC_HV1__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_HV2 };

            cluster[0, 6] = new ECircuitDescription[7] { ECircuitDescription.EV_HV2__MC_MG__EG_HV1, ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1, ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG, ECircuitDescription.EV_HV2__MC_M1__EG_HV1__EG_MG, ECircuitDescription.EV_HV2__MC_M1__EG_HV1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1 };

            cluster[0, 7] = new ECircuitDescription[2] { ECircuitDescription.EV_HV1__MC_M1__EG_MG, ECircuitDescription.EV_HV1__MC_MG };

            cluster[0, 8] = new ECircuitDescription[3] { ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG, ECircuitDescription.EV_HV2__MC_HV1__EG_M1__EG_MG, ECircuitDescription.EV_HV2__MC_MG__EG_HV1__EG_M1 };

            cluster[0, 9] = new ECircuitDescription[4] { ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG, ECircuitDescription.EV_HV2__MC_HV1__EG_M1__EG_MG, ECircuitDescription.EV_HV2__MC_HV1__EG_MG, ECircuitDescription.EV_HV1__MC_MG__EG_HV2 };

            cluster[0, 10] = new ECircuitDescription[5] { ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG, ECircuitDescription.EV_HV1__MC_HV2__EG_M1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG, ECircuitDescription.EV_HV2__MC_M1__EG_HV1__EG_MG, ECircuitDescription.EV_HV2__MC_MG__EG_HV1 };

            cluster[0, 11] = new ECircuitDescription[6] { ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG, ECircuitDescription.EV_HV2__MC_HV1__EG_M1__EG_MG, ECircuitDescription.EV_HV2__MC_M1__EG_HV1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG, ECircuitDescription.EV_HV1__MC_HV2__EG_MG, ECircuitDescription.EV_HV2__MC_MG__EG_HV1 };

            // The whole table is rebuilt on every call, so the returned array is new each time and
            // a caller that edits it changes no later result.
            cluster[0, 12] = new ECircuitDescription[7] { ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG, ECircuitDescription.EV_HV2__MC_HV1__EG_M1__EG_MG, ECircuitDescription.EV_HV2__MC_M1__EG_HV1__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG, ECircuitDescription.EV_HV1__MC_M1__EG_HV2__EG_MG, ECircuitDescription.EV_HV2__MC_M1__EG_HV1__EG_MG, ECircuitDescription.EV_HV2__MC_MG__EG_M1 };

            // Arrangement index 0 is never filled, and UNDEFINED is turned into null before
            // indexing. Any mode/arrangement pair not assigned above also returns null.
            return (eCapArrangement == ECapArrangement.UNDEFINED) ? null : cluster[(int)eHVMode, (int)eCapArrangement];
        }

        /// <summary>
        /// Gets an array of circuit description enums associated with Capacitor Coupling
        /// alternate circuits: Pri1-To-Pri2 and Pri2-To-Pri1, respectively
        /// Added for OBSARO4 since the Circuit IDs are the same for the alternate and the main circuits, and BitMapConnectionModels needs
		/// to address these alternate circuits.
        /// </summary>
        /// <param name="eHVMode"></param>
        public static ECircuitDescription[] GetCCAlternateCircuitDescriptions(EHVMode eHVMode)
        {
            // Each case builds a new one-element array, so no two calls share storage.
            switch (eHVMode)
            {
                case EHVMode.SINGLEM4:
                    return new ECircuitDescription[]
                    {
                        ECircuitDescription.CIRC_UST_RB,
                    };

                case EHVMode.SINGLEM7:
                    return new ECircuitDescription[]
                    {
                        ECircuitDescription.EV_HV1__MC_M1,
                    };

                case EHVMode.DUALM7:
                // Every mode other than SINGLEM4 and SINGLEM7 gets the dual-M7 circuit.
                default:
                    return new ECircuitDescription[]
                    {
                        ECircuitDescription.EV_HV1__MC_HV2,
                    };
            }
        }

        /// <summary>
        /// Gets an array of circuit description enums associated with Capacitor Coupling
        /// supplemental circuits: Pri2-To-Pri1 and Pri1-To-Pri2, respectively
        /// Added for OBSARO4 since the Circuit IDs are the same for the alternate and the main circuits, and BitMapConnectionModels needs
        /// to address these alternate circuits.
        /// </summary>
        /// <param name="eHVMode"></param>
        public static ECircuitDescription[] GetCCSupplementalCircuitDescriptions(EHVMode eHVMode)
        {
            switch (eHVMode)
            {
                case EHVMode.SINGLEM4:
                    return new ECircuitDescription[]
                    {
                        ECircuitDescription.CIRC_GAR_RB,
                        ECircuitDescription.CIRC_GAR_RB
                    };

                case EHVMode.SINGLEM7:
                    // Single M7 gives the same circuit twice, as M4 does with CIRC_GAR_RB.
                    return new ECircuitDescription[] { ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2, ECircuitDescription.EV_HV1__MC_MG__EG_M1__EG_M2 };

                case EHVMode.DUALM7:
                // As in the alternate set, any unlisted mode falls back to the dual-M7 pair. The
                // two entries are Pri2-To-Pri1 then Pri1-To-Pri2, in that order.
                default:
                    return new ECircuitDescription[] { ECircuitDescription.EV_HV1__MC_MG__EG_HV2__EG_M1, ECircuitDescription.EV_HV2__MC_MG__EG_HV1__EG_M1 };
            }
        }

        /// <summary>
        /// Maps the given Single M7 ECircuitDescription into one to be used in M4 mode
        /// Does not always succeed, returning ECircuitDescription.Undefined in this case
        /// </summary>
        /// <param name="eFromDesc"></param>
        /// <returns></returns>
        public static ECircuitDescription MapToM4CircuitDescription(ECircuitDescription eFromDesc)
        {
            // Descriptions absent from oToM4Map, including M4 ones, return Undefined.
            return MapCircuitDescription(eFromDesc, oToM4Map);
        }

        /// <summary>
        /// Maps the given M4 ECircuitDescription into one to be used in M7Single mode
        /// Does not always succeed, returning ECircuitDescription.Undefined in this case
        /// </summary>
        /// <param name="eFromDesc"></param>
        /// <returns></returns>
        public static ECircuitDescription MapToM7SingleCircuitDescription(ECircuitDescription eFromDesc)
        {
            // For example, CIRC_GAR_RB gives EV_HV1__MC_MG, and an input already in single-M7
            // form, such as EV_HV1__MC_M3, maps to itself. Each of the seven CIRC_ members mapped
            // here and then back through MapToM4CircuitDescription returns the same member; for
            // example, CIRC_GAR_B goes to EV_HV1__MC_M1__MC_MG and back.
            return MapCircuitDescription(eFromDesc, oToSingleM7Map);
        }

        /// <summary>
        /// Maps the given M4 ECircuitDescription into one to be used in M7Dual mode
        /// Does not always succeed, returning ECircuitDescription.Undefined in this case
        /// </summary>
        /// <param name="eFromDesc"></param>
        /// <returns></returns>
        public static ECircuitDescription MapToM7DualCircuitDescription(ECircuitDescription eFromDesc)
        {
            // For the CIRC_, XREF_ and EV_HV1 inputs it lists, this table gives the same result as
            // the single-M7 table. Anything starting at EV_HV2, and HV1 circuits it does not list,
            // such as EV_HV1__MC_HV2, come back as Undefined.
            return MapCircuitDescription(eFromDesc, oToDualM7Map);
        }

        /// <summary>
        /// Looks up the given ECircuitDescription in the given mapping table,
        /// returning ECircuitDescription.Undefined when it is not found
        /// </summary>
        /// <param name="eFromDesc"></param>
        /// <param name="oMap"></param>
        /// <returns></returns>
        public static ECircuitDescription MapCircuitDescription(ECircuitDescription eFromDesc, CircDescMapping[] oMap)
        {
            // A description that is missing from the table and one mapped explicitly to Undefined
            // give the same result, so callers cannot tell them apart.
            ECircuitDescription eToDesc = ECircuitDescription.Undefined;
            // The scan is linear and the first match wins, so adding a later entry with the same
            // FromDesc has no effect.
            for (int i = 0; i < oMap.Length; i++)
            {
                if (oMap[i].FromDesc == eFromDesc)
                {
                    eToDesc = oMap[i].ToDesc;
                    break;
                }
            }
            // Undefined passed in returns Undefined too, since no table lists it as a FromDesc. A
            // null oMap throws at oMap.Length. The three tables hold 26, 33 and 19 entries, so a
            // lookup makes at most 33 comparisons.
            return eToDesc;
        }

        /// <summary>
        /// Going from M7 to M4, only HV1-sourced circuits on M1, M2 and MG have an M4 equivalent.
        /// The explicit Undefined rows for M3, HV2 and XREF circuits behave the same as leaving
        /// them out.
        /// </summary>
        private static readonly CircDescMapping[] oToM4Map = new CircDescMapping[] { 
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M1, ECircuitDescription.CIRC_UST_R),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M2, ECircuitDescription.CIRC_UST_B),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M1__MC_M2, ECircuitDescription.CIRC_UST_RB),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_MG, ECircuitDescription.CIRC_GAR_RB),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M1__MC_MG, ECircuitDescription.CIRC_GAR_B),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M2__MC_MG, ECircuitDescription.CIRC_GAR_R),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_MG, ECircuitDescription.CIRC_GND_RB),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M3, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M3__MC_MG, ECircuitDescription.Undefined),

            new CircDescMapping(ECircuitDescription.EV_HV2__MC_M1, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_M2, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_M3, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_M1__MC_MG, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_M2__MC_MG, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_M3__MC_MG, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_MG, ECircuitDescription.Undefined),

            new CircDescMapping(ECircuitDescription.XREF_MODE_UST, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.XREF_MODE_GST, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.XREF_MODE_GND, ECircuitDescription.Undefined),

            new CircDescMapping(ECircuitDescription.EV_HV1__MC_HV2, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_HV2__MC_MG, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_HV1, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_HV1__MC_MG, ECircuitDescription.Undefined),

            new CircDescMapping(ECircuitDescription.EV_HV1__EV_HV2__MC_M1, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV1__EV_HV2__MC_M2, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV1__EV_HV2__MC_M3, ECircuitDescription.Undefined),
        };



        /// <summary>
        /// This table accepts both M4 and single-M7 input. M7 descriptions map to themselves, so an
        /// already-converted circuit can be mapped again without change.
        /// </summary>
        private static readonly CircDescMapping[] oToSingleM7Map = new CircDescMapping[] { 
            new CircDescMapping(ECircuitDescription.CIRC_UST_R, ECircuitDescription.EV_HV1__MC_M1),
            new CircDescMapping(ECircuitDescription.CIRC_UST_B, ECircuitDescription.EV_HV1__MC_M2),
            new CircDescMapping(ECircuitDescription.CIRC_UST_RB, ECircuitDescription.EV_HV1__MC_M1__MC_M2),
            new CircDescMapping(ECircuitDescription.CIRC_GAR_RB, ECircuitDescription.EV_HV1__MC_MG),
            new CircDescMapping(ECircuitDescription.CIRC_GAR_B, ECircuitDescription.EV_HV1__MC_M1__MC_MG),
            new CircDescMapping(ECircuitDescription.CIRC_GAR_R, ECircuitDescription.EV_HV1__MC_M2__MC_MG),
            new CircDescMapping(ECircuitDescription.CIRC_GND_RB, ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_MG),

            new CircDescMapping(ECircuitDescription.XREF_MODE_UST, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.XREF_MODE_GST, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.XREF_MODE_GND, ECircuitDescription.Undefined),

            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M1, ECircuitDescription.EV_HV1__MC_M1),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M2, ECircuitDescription.EV_HV1__MC_M2),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M1__MC_M2, ECircuitDescription.EV_HV1__MC_M1__MC_M2),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_MG, ECircuitDescription.EV_HV1__MC_MG),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M1__MC_MG, ECircuitDescription.EV_HV1__MC_M1__MC_MG),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M2__MC_MG, ECircuitDescription.EV_HV1__MC_M2__MC_MG),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_MG, ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_MG),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M3, ECircuitDescription.EV_HV1__MC_M3),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M3__MC_MG, ECircuitDescription.EV_HV1__MC_M3__MC_MG),

            new CircDescMapping(ECircuitDescription.EV_HV2__MC_M1, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_M2, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_M3, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_M1__MC_MG, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_M2__MC_MG, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_M3__MC_MG, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_MG, ECircuitDescription.Undefined),

            new CircDescMapping(ECircuitDescription.EV_HV1__MC_HV2, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_HV2__MC_MG, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_HV1, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV2__MC_HV1__MC_MG, ECircuitDescription.Undefined),

            new CircDescMapping(ECircuitDescription.EV_HV1__EV_HV2__MC_M1, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV1__EV_HV2__MC_M2, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.EV_HV1__EV_HV2__MC_M3, ECircuitDescription.Undefined),
        };



        /// <summary>
        /// Unlike the single-M7 table, this one has no explicit HV2 entries. Dual-source circuits
        /// come back as Undefined through the not-found path, not passed through.
        /// </summary>
        private static readonly CircDescMapping[] oToDualM7Map = new CircDescMapping[] { 
            new CircDescMapping(ECircuitDescription.CIRC_UST_R, ECircuitDescription.EV_HV1__MC_M1),
            new CircDescMapping(ECircuitDescription.CIRC_UST_B, ECircuitDescription.EV_HV1__MC_M2),
            new CircDescMapping(ECircuitDescription.CIRC_UST_RB, ECircuitDescription.EV_HV1__MC_M1__MC_M2),
            new CircDescMapping(ECircuitDescription.CIRC_GAR_RB, ECircuitDescription.EV_HV1__MC_MG),
            new CircDescMapping(ECircuitDescription.CIRC_GAR_B, ECircuitDescription.EV_HV1__MC_M1__MC_MG),
            new CircDescMapping(ECircuitDescription.CIRC_GAR_R, ECircuitDescription.EV_HV1__MC_M2__MC_MG),
            new CircDescMapping(ECircuitDescription.CIRC_GND_RB, ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_MG),

            new CircDescMapping(ECircuitDescription.XREF_MODE_UST, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.XREF_MODE_GST, ECircuitDescription.Undefined),
            new CircDescMapping(ECircuitDescription.XREF_MODE_GND, ECircuitDescription.Undefined),

            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M1, ECircuitDescription.EV_HV1__MC_M1),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M2, ECircuitDescription.EV_HV1__MC_M2),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M1__MC_M2, ECircuitDescription.EV_HV1__MC_M1__MC_M2),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_MG, ECircuitDescription.EV_HV1__MC_MG),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M1__MC_MG, ECircuitDescription.EV_HV1__MC_M1__MC_MG),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M2__MC_MG, ECircuitDescription.EV_HV1__MC_M2__MC_MG),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_MG, ECircuitDescription.EV_HV1__MC_M1__MC_M2__MC_MG),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M3, ECircuitDescription.EV_HV1__MC_M3),
            new CircDescMapping(ECircuitDescription.EV_HV1__MC_M3__MC_MG, ECircuitDescription.EV_HV1__MC_M3__MC_MG),
        };

       

        #endregion METHODS
    } // END class CircuitFactory

    
} // END namespace Obsaro.DtaCommon
