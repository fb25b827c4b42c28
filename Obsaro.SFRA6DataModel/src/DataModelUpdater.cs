/*
 * Upgrades a loaded data model in place so that files written by older program versions fit the
 * current layout. ApplyUpdates is the main entry point. It reads the writer version from the model
 * and runs a set of repairs on every file. Files with an XML layout version of 600 or less then
 * take a short path; all other files run conversions gated by major version, by packed version
 * number and often by apparatus type. The model sits in a static field shared by every instance,
 * and most helpers read that field even when they are passed a model, so the constructor must
 * receive the target model before ApplyUpdates runs. Many steps depend on earlier ones, for
 * example tap changer windings before winding-pair references, and stack order parsing before
 * arrester circuit selection.
 */
using Obsaro.DtaCommon;
using Obsaro.SFRA6DataModel.model.Tests;
using Obsaro.SFRA6DataModel.model;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Serialization;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Provides functions for upgrading DataModel objects to the correct version
    /// </summary>
	public class DataModelUpdater
	{
        #region member variables
        /// <summary>
        /// Logger for this updater; only the orphaned-bushing cleanup writes to it.
        /// </summary>
        protected ILog m_oLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Static, so every updater instance shares the model most recently passed to a
        /// constructor. Helpers read this field even when they take a model parameter, so the two
        /// must be the same object.
        /// </summary>
        protected static DataModel m_oModel;
        #endregion

        #region public methods
		/// <summary>
		/// Stores the model that ApplyUpdates will change in place. Nothing is copied, so the
		/// caller's object is the one upgraded.
		/// </summary>
		public DataModelUpdater(DataModel oModel)
        {
            // Because the field is static, this model becomes the one every updater instance works
            // on, until the next constructor call replaces it.
            m_oModel = oModel;
		}

        /// <summary>
        /// Upgrades the data model to the latest version if needed.
        /// </summary>
        public virtual void ApplyUpdates(List<string> cDefaultBushingDesignations)
        {
            // Get version string from model.
            string sDataVersion = m_oModel.ModifiedByVersion;
            // A model with no recorded writer version is treated as 5.0.0.0. That is below every
            // 7.x gate in this method and below the 6.0 bound used by the steps helper, so a
            // version-less file runs the pre-7 block and every version-gated step.
            if (sDataVersion == null) sDataVersion = "5.0.0.0";
            // These defaults stand if the parser leaves the values untouched. iMajor decides
            // whether the pre-7 conversions run.
            int iMajor = 5;
            int iMinor = 0;
            int iPoint = 0;
            int iBuild = 0;
            // The parser fills the four parts through ref. Only iMajor is read afterwards: it
            // decides whether the pre-7 block runs and is passed to FixSessionInstrumentType.
            // Every other gate uses the packed number computed next.
            VersionStringHelpers.VersionParser(sDataVersion, ref iMajor, ref iMinor, ref iPoint, ref iBuild);
            // All version gates below compare against this one packed number. A file written by
            // exactly the gate version skips that step, because every test is a strict less-than.
            long lMajorMinorPointBuild = VersionStringHelpers.VersionToLong(sDataVersion);

            // The repairs from here down to Fix_DtaRTE run for every file whatever its version.
            // They must therefore leave an already-current model unchanged.
            FixBushingNameplateWithoutBushing(cDefaultBushingDesignations);

            // Duplicate tap changers are removed before the nameplate and DETC cleanups that
            // follow, so those cleanups see one entry per id.
            RemoveDuplicateTapChangersInSessions(m_oModel);

            // Runs for every file. Tap changer nameplates of Undefined type stay only while a test
            // or leakage reactance record refers to them. Removing them here means the later
            // winding, step and pulse steps walk only the nameplates that remain.
            RemoveTapChangerNameplatesWithTypeUndefined(m_oModel);

            // Session arresters with an empty id are dropped here. The stack order and circuit
            // steps further down look arresters up by id, and an empty id could match no
            // nameplate.
            RemoveArrestersWithoutGuids(m_oModel);

            // Each session's bushing list is cut down to at most one bushing per nameplate.
            // FixBushingNameplateWithoutBushing has already run, and the bushings it created carry
            // their nameplate's id, so they survive this pass.
            RemoveOrphanedBushingDesignations(m_oModel);

            // Only voltage regulators are changed. Their DETC nameplates are removed, along with
            // the session tap changer entries that point at them, so that only LTCs remain.
            RemoveDETCsFromVoltageRegulators(m_oModel);

            // Only coupling capacitors of the TCT types are changed here. For every other
            // apparatus, including potential transformers, the model is left as it is.
            Fix_DtaRTE(m_oModel);

            // Files with an XML layout version of 600 or less, other than the -1 marker, take this
            // short path. It applies only the listed fixes and returns, skipping every step after
            // this block.
            if ((m_oModel.XML_Version != -1) && (m_oModel.XML_Version <= 600))
            {
                // For "7.5.0.0033" the tap positions are inverted here. The same step exists at
                // the end of the long path, and the early return keeps it from running twice.
                if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.5.0.0033"))
                {
                    FixOLTCTapPositions(m_oModel);
                }
                if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.6.0.0045"))
                {
                    // The DFR setup step and the DFR result-status step below run only on this
                    // short path. The long path after the return has no DFR step, so files on the
                    // long path are never changed by them.
                    UpdateDfrTestSetup(m_oModel);
                }
                if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.6.0.0059"))
                {
                    // The same pulse-default step is repeated in the long path. Only one of the
                    // two paths runs for a given file.
                    SetTCPulseDefaults();
                }
                if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.6.0.0061"))
                {
                    // These three steps share the 7.6.0.0061 gate. The tap changer total is
                    // rebuilt from raise, lower and neutral counts, the test set type is
                    // normalized, and DFR results that are all zero are marked as having no
                    // results.
                    FixTapChangerNameplateStepsField(m_oModel);
                    FixSessionInstrumentType(m_oModel, iMajor);
                    FixDfrResultsStatus(m_oModel);
                }
                // On this path the spare-bushing row layout is checked regardless of version. The
                // method does nothing for other apparatus types.
                VerifyM7SpareBushingOverallTests(m_oModel);
                // Returning here skips the pre-7 conversions, every later version gate, the
                // per-apparatus switch and the diagnostic, tap changer step and custom DETC
                // conversions at the end. None of them run for files on this path.
                return;
            }
            // The conversions to the 7.x layout run only for files written by a major version
            // below 7.
            if (iMajor < 7)
            {
                // Bushing test results are regrouped into M7 groups before the hot collar and
                // notes steps, so the notes step reads the grouped lists.
                ConvertToM7BushingTestResults(m_oModel);

                // Hot collar readings stored one row per circuit are merged into M7 rows keyed by
                // bushing, skirt and requested kV. Each merged row has a main slot, a GST slot and
                // a GAR slot.
                ConvertToM7HotCollarTests(m_oModel);

                // Each tap changer nameplate is given a winding before the leakage reactance and
                // ratio tests are matched against windings in the next two calls.
                AddWindingToTapChangerNameplate(m_oModel);

                // This relies on the nameplate windings filled in just above. An undefined winding
                // would match no winding pair and drop the reference.
                FixLRNameplateWithTapChangerWinding(m_oModel);

                // The old single DETC and LTC fields on ratio, exciting and manual winding
                // resistance tests become tap changer references. A reference survives only if the
                // nameplate exists and the apparatus supports that changer type.
                FixTestsWithTapChangerWinding(m_oModel);

                // When the shared exciting connection circuit is EH or EX, it is copied into the
                // three M4 phase circuit fields. Any other circuit leaves those fields as they
                // were.
                ConvertToM7ExcitingConnections();

                // Phases with a current reading but no actual kV take the requested kV, and the
                // requested kV is then rounded. This happens before SetTestCircuitDescription
                // reads the same exciting rows.
                FixTestIEXVoltages();

                // Row notes are copied into session notes but also kept on the rows. A file that
                // already records a notes state is not copied again, so notes are never appended
                // twice.
                ETestRowNotes eDesiredTestRowNotesState = ETestRowNotes.InSessionNotesAndTestRows;
                if (m_oModel.TestRowNotes == ETestRowNotes.InTestRowsOnly)
                {
                    MoveTestRowNotesToSessionNotes(m_oModel, eDesiredTestRowNotesState);
                    // Recorded right after the copy, so a second upgrade pass skips the move.
                    m_oModel.TestRowNotes = ETestRowNotes.InSessionNotesAndTestRows;
                }

                // Copies legacy circuit descriptions into the TestCircuitDescription fields used
                // by the newer layout.
                SetTestCircuitDescription();

                // Per-apparatus conversions for pre-7 files. Types with no case here, such as
                // surge arresters and cables and terminations, get no conversion from this switch.
                switch (m_oModel.ApparatusType)
                {
                    // All seven breaker kinds fall through to one set of steps. The
                    // breaker-specific helpers cast each session's apparatus to Breaker, which
                    // these cases make valid.
                    case EApparatus.OilCircuitBreaker:
                    case EApparatus.VacuumBreaker:
                    case EApparatus.AirBlastBreaker:
                    case EApparatus.AirMagneticBreaker:
                    case EApparatus.SF6DeadTankBreaker:
                    case EApparatus.OilMinSFBreaker:
                    case EApparatus.LiveTankBreaker:
                        // The current session's breaker layout is copied onto the shared breaker
                        // nameplate. Layouts held by other sessions are not read.
                        MoveBreakerLayoutToNameplate(m_oModel);
                        // Insulation resistance, contact resistance and, where present, high
                        // potential rows are renumbered from "1" in their current order in every
                        // session.
                        AddLineIdsToBreakerManuallyEnteredTests(m_oModel);
                        // Runs after the layout move and line numbering. It only clears bushing
                        // links whose nameplate no longer exists.
                        FixBreakerOverallTests(m_oModel);
                        break;
                    case EApparatus.TwoWindingTransformer:
                        // Insulation labels are assigned by row position. Lists whose length
                        // differs from the definition table are left untouched.
                        AddOverallInsulationValues(m_oModel, TwoWindingTransformer.TwoWindingTranformerInsulationDefs);
                        break;
                    case EApparatus.ThreeWindingTransformer:
                        // Same positional labelling as the two-winding case, using the
                        // three-winding definition table. A session whose list length differs from
                        // the table keeps its rows unlabelled.
                        AddOverallInsulationValues(m_oModel, ThreeWindingTransformer.ThreeWindingTranformerInsulationDefs);
                        break;
                    case EApparatus.DryTypeTransformer:
                        // Dry-type transformers label and number both their overall and tip-up
                        // lists against one definition table in a single step.
                        AddDryTypeTransformerInsulationValuesAndLineIds(m_oModel);
                        break;
                    case EApparatus.AutotransformerWithoutTertiary:
                        // Autotransformers and voltage regulators use their own definition tables
                        // under the same equal-length rule.
                        AddOverallInsulationValues(m_oModel, AutoTransformerWithoutTertiary.AutoTranformerWithoutTertiaryInsulationDefs);
                        break;
                    case EApparatus.AutotransformerWithTertiary:
                        AddOverallInsulationValues(m_oModel, AutoTransformerWithTertiary.AutoTranformerWithTertiaryInsulationDefs);
                        break;
                    case EApparatus.VoltageRegulator:
                        AddOverallInsulationValues(m_oModel, VoltageRegulator.VoltageRegulatorInsulationDefs);
                        break;
                    case EApparatus.Reactor:
                        {
                            // The inseparable-phase fix goes first so the insulation step sees
                            // either 1 or 13 rows. FixEmptyReactorOverallTestList then rebuilds
                            // any list left empty.
                            FixReactorWithInseparablePhasesOverallTestList(m_oModel);
                            AddReactorOverallInsulationValues(m_oModel, Reactor.ReactorInsulationDefs);
                            FixEmptyReactorOverallTestList(m_oModel);
                            break;
                        }
                    case EApparatus.Miscellaneous:
                        // For miscellaneous apparatus, the phase-C test of each high and low
                        // per-phase leakage reactance record is set to PhaseC.
                        FixLRResultsFieldsPhaseDesignator(m_oModel);
                        break;
                    case EApparatus.CouplingCapacitor:
                        // Each of the three coupling capacitor lists is labelled when it is no
                        // longer than its own definition table.
                        AddCouplingCapacitorOverallInsulationValues(m_oModel);
                        break;
                    case EApparatus.CapacitorBank:
                        // In each of the three capacitor bank lists, a list with no requested kV
                        // on any row takes the preference value on every row.
                        AddCapBankMaxTestkV(m_oModel);
                        break;

                    case EApparatus.RotatingMachinery:
                        // The order matters. The list is rebuilt into groups, then holes are
                        // filled, then 12-terminal group numbers are remapped and re-sorted.
                        FixRotatingMachineryOverallTestList(m_oModel);
                        AddMissingRotatingMachineryOverall(m_oModel);
                        RegroupRotatingMachinery12TerminalOverall(m_oModel);
                        // The machine maker text is replaced only when it survives a round trip
                        // through the legacy maker conversion and back to a code.
                        FixRotatingMachineryNameplateMfg(m_oModel);
                        break;

                    case EApparatus.CurrentTransformer:
                        // Swaps the GAR and GND rows into the order the newer layout expects.
                        FixCurrentTransformerOverallTestOrder(m_oModel);
                        break;

                    case EApparatus.PotentialTransformer:
                        // Potential transformer low-voltage turns ratio lists that do not have
                        // exactly two rows are rebuilt, then filled with nameplate voltages
                        // converted from kV to volts.
                        CreateLVTTRTestList(m_oModel);
                        break;

                    case EApparatus.SpareBushing:
                        // Hot collar overall rows become hot collar tests first. Only then are the
                        // remaining spare bushing overall rows reordered into the M7 layout.
                        ConvertSpareBushingHotCollarOverallTests();
                        ConvertToM7SpareBushingOverallTests();
                        break;
                }
            }
            // This also covers files of major version 7 and above that were written before
            // 7.6.0.0061, which the pre-7 block does not reach.
            if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.6.0.0061"))
            {
                FixSessionInstrumentType(m_oModel, iMajor);
            }
            // The arrester steps run in order. The nameplate stack order is parsed first, then
            // copied onto session arresters and sorted, then circuits are chosen from the
            // resulting stack position.
            if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.1.0.0025"))
            {
                ConvertToM7SurgeArresterNameplate();

                FixSurgeArresterStackOrder();

                AddM7CircuitsToSurgeArresterOverallTestRows();
            }
            if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.3.0.0011"))
            {
                // The free-text reason is mapped onto the enum and then cleared. This gate and the
                // 7.3.0.0009 gate below are independent checks, so their order in the code does
                // not matter.
                ConvertTestReasonToEnum(m_oModel);
            }
            if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.3.0.0009"))
            {
                // The supplemental rows of each potential transformer session are padded or
                // trimmed to exactly five. Other apparatus types return at once.
                AdjustPTOverallSupplementalRows();
            }
            if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.3.3.0017"))
            {
                // Invalid circuits are set to Undefined first so that the following call can fill
                // in exactly those fields.
                RemoveInvalidSurgeArresterCircuitDescriptions();
                ReinitializeUndefinedSurgeArresterCircuitDescriptions();
            }

            if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.6.0.0059"))
            {
                // Files reaching this point took the long path, so for them this is the only run
                // of the pulse defaults. The short path returned before getting here.
                SetTCPulseDefaults();
            }

            // Version-gated per-apparatus steps that apply whatever the major version is. This
            // differs from the switch above, which only pre-7 files reach.
            switch (m_oModel.ApparatusType)
            {
                case EApparatus.OilCircuitBreaker:
                case EApparatus.VacuumBreaker:
                case EApparatus.AirBlastBreaker:
                case EApparatus.AirMagneticBreaker:
                case EApparatus.SF6DeadTankBreaker:
                case EApparatus.OilMinSFBreaker:
                case EApparatus.LiveTankBreaker:
                    // Breaker types other than live tank get bushing nameplates.
                    // CreateBushingNameplatesForBreakers returns early for live tank breakers.
                    if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.3.0.0007"))
                    {
                        // Every configurable contact resistance test in every breaker session is
                        // switched to the ELV1 and MLVN leads.
                        SetConfigurableLV_R_Leads(m_oModel);
                    }
                    if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.4.1.0009"))
                    {
                        CreateBushingNameplatesForBreakers(m_oModel);
                    }
                    break;
                case EApparatus.ThreeWindingTransformer:
                    if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.2.0.0005"))
                    {
                        // Older three-winding files stored one configuration for all windings.
                        // "Delta" maps to D_D_D and "Wye" to Y_Y_Y. Any other value is kept.
                        ThreeWindingNameplate oThreeWindingNameplate = (ThreeWindingNameplate)m_oModel.Nameplate;
                        if (oThreeWindingNameplate.Configuration == EConfiguration.Delta)
                        {
                            oThreeWindingNameplate.Configuration = EConfiguration.D_D_D;
                        }
                        else if (oThreeWindingNameplate.Configuration == EConfiguration.Wye)
                        {
                            oThreeWindingNameplate.Configuration = EConfiguration.Y_Y_Y;
                        }
                    }
                    if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.4.0.0003"))
                    {
                        // The list of connections expected by the current apparatus is built once
                        // and compared against each session's manual test.
                        List<ManualConnection> cDataConns = ((ThreeWindingTransformer)m_oModel.CurrentSessionApparatus).BuildManualDataConnections(false);
                        // Each session's manual test gains any expected connection it lacks.
                        // Connections that the session has but the expected list does not are
                        // kept, so this step only ever adds rows.
                        foreach (DtaSession oDtaSession in m_oModel.DtaSession)
                        {
                            ManualTest oManualTest = oDtaSession.Apparatus.ManualTest;
                            if (oManualTest != null)
                            {
                                List<ManualConnection> cSessionConns = oManualTest.ManualConnection;
                                if (cSessionConns != null)
                                {
                                    foreach (ManualConnection oNeededManConn in cDataConns)
                                    {
                                        bool bFound = false;
                                        // Matching is by connection value only. An existing
                                        // connection keeps its fields, and a missing one is added
                                        // empty.
                                        foreach (ManualConnection oOrigSessionConn in cSessionConns)
                                        {
                                            if (oOrigSessionConn.Fields.Connection == oNeededManConn.Fields.Connection)
                                            {
                                                bFound = true;
                                                break;
                                            }
                                        }
                                        if (!bFound)
                                        {
                                            // The new connection carries only the connection
                                            // value. Its measured fields keep whatever the
                                            // ManualConnection constructor gives them.
                                            ManualConnection oNewConn = new ManualConnection();
                                            oNewConn.Fields.Connection = oNeededManConn.Fields.Connection;
                                            cSessionConns.Add(oNewConn);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;

                case EApparatus.DryTypeTransformer:
                    if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.4.1.0009"))
                    {
                        CreateBushingNameplatesForDryType(m_oModel);
                    }
                    break;
                case EApparatus.Miscellaneous:
                    // Runs for every Miscellaneous file whatever its version. The method only acts
                    // when obsolete overall rows are still present.
                    ConvertMiscellaneousOverallTestsToConfigurablePFTests(m_oModel);
                    break;
                case EApparatus.CurrentTransformer:
                    if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.4.1.0009"))
                    {
                        // Current transformer hot collar tests first keep their bushing's serial
                        // number as text, then all bushings and bushing nameplates are removed.
                        RemoveCurrentTransformerBushings(m_oModel);
                    }
                    break;
                case EApparatus.SpareBushing:
                    // Spare bushing overall rows are padded to the seven-row M7 layout whenever a
                    // session has fewer than seven rows.
                    VerifyM7SpareBushingOverallTests(m_oModel);
                    break;
            }

            // Runs for every file. The move happens only while obsolete diagnostic tests remain,
            // so a second pass finds nothing to do.
            ConvertDiagnosticTestsToConfigurablePowerFactorTests(m_oModel);
           
            // Runs before the late FixOLTCTapPositions call. The inversion reads StepsUp,
            // StepsDown and NeutralPositions, which this step fills in.
            AddStepsToChangerNameplate(m_oModel, lMajorMinorPointBuild);

            // Runs on every pass. Custom DETC naming is switched to numeric on the first pass, so
            // later passes find no DETCCustom nameplates.
            ConvertCustomDETCVoltages(m_oModel);
            
            if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.3.3.0021"))
            {
                // The HV2 cable state is set to HV1 on every variable-frequency power factor test
                // here, and on every configurable power factor test in the next call.
                Fix_VariableFreqPF_M7SingleCircuitDescriptions();
                Fix_ConfigPF_M7SingleCircuitDescription();
            }

            if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.3.4.0007"))
            {
                // Only apparatus with a tertiary winding is checked. For others the method returns
                // without change.
                FixBushingNameplateIncorrectTertiaryWinding(m_oModel);
            }

            if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.5.0.0011"))
            {
                // Winding details are built from the old winding images and configurations.
                // Afterwards the images are cleared so the new details are the only source.
                ConvertWindingsAndWindingImages(m_oModel);
            }

            if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.5.0.0023"))
            {
                // Test and result frequencies are limited to the 15 to 400 Hz range.
                FixVFPFTestFrequencies(m_oModel);
            }
            if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.5.0.0033"))
            {
                // Inverts OLTC positions for files before 7.5.0.0033. It must run only once per
                // file, because inverting twice restores the old numbering.
                FixOLTCTapPositions(m_oModel);
            }
        }
        #endregion

        /// <summary>
        /// Normalizes the test set type and sets the model string that goes with it. The switch
        /// reads the enum's name, so a value already stored under one of these names is rewritten
        /// to the same value and only the model string changes.
        /// </summary>
        private void FixSessionInstrumentType(DataModel oModel, int iMajorVersion)
        {
            // Every session is normalized with the same major version, which was parsed once from
            // the file's writer version.
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                // The admin data object is changed in place, so the session sees the new type and
                // model string at once.
                AdminData admin = oSession.Apparatus.AdminData;

                // The result of this call is discarded.
                admin.TestSetType.ToString();
                // Each case matches an enum name. A value whose name is not one of these eight
                // falls to the default branch.
                switch (admin.TestSetType.ToString())
                {
                    case "M7200_DualHV":
                        admin.TestSetType = ETestSetType.M7200_DualHV;
                        admin.TestSetModel = "M7200";
                        break;
                    case "M7200_SingleHV":
                        admin.TestSetType = ETestSetType.M7200_SingleHV;
                        admin.TestSetModel = "M7200";
                        break;
                    case "M7100_DualHV":
                        admin.TestSetType = ETestSetType.M7100_DualHV;
                        admin.TestSetModel = "M7100";
                        break;
                    case "M7100_SingleHV":
                        admin.TestSetType = ETestSetType.M7100_SingleHV;
                        admin.TestSetModel = "M7100";
                        break;
                    case "M4000":
                        admin.TestSetType = ETestSetType.M4000;
                        // The M4000 type is paired with the model string "M4100", not "M4000".
                        admin.TestSetModel = "M4100";
                        break;
                    case "M5400":
                        admin.TestSetType = ETestSetType.M5400;
                        admin.TestSetModel = "M5400";
                        break;
                    case "M5500":
                        admin.TestSetType = ETestSetType.M5500;
                        admin.TestSetModel = "M5500";
                        break;
                    case "M5SIM":
                        admin.TestSetType = ETestSetType.M5SIM;
                        admin.TestSetModel = "M5SIM";
                        break;
                    // Unrecognized types default to M5500 for SFRA models. For other models they
                    // default to M4000 only when the file is older than major version 7. Otherwise
                    // the values are left as found.
                    default:
                        // The as-cast yields null for any model that is not an SFRADataModel, so
                        // this branch runs only for SFRA models and their subclasses.
                        if ((oModel as SFRADataModel) != null)
                        {
                            admin.TestSetType = ETestSetType.M5500;
                            admin.TestSetModel = "M5500";
                        }
                        else if (iMajorVersion < 7)
                        { 
                            admin.TestSetType = ETestSetType.M4000;
                            admin.TestSetModel = "M4100";
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// Brings variable-frequency power factor tests within 15 to 400 Hz. Start and stop are
        /// clamped; frequency points and results outside the range are dropped. For example, a
        /// start of 10 Hz becomes 15 Hz and a stop of 500 Hz becomes 400 Hz.
        /// </summary>
        private void FixVFPFTestFrequencies(DataModel oModel)
        {
            // Every session is checked; the limits are the same for all tests.
            foreach (DtaSession oSession in oModel.DtaSession)
            {
 
                // Sessions with a null or empty list of variable-frequency tests are skipped.
                List<Obsaro.SFRA6DataModel.FdsTest> cVFPFTests = oSession.Apparatus.FdsTests;
                if (cVFPFTests != null && cVFPFTests.Count > 0)
                {
                    foreach (Obsaro.SFRA6DataModel.FdsTest oVFPFTest in cVFPFTests)
                    {
                        // A start frequency of exactly 15 or 400 Hz is within range and is left as
                        // it is.
                        if (oVFPFTest.StartFrequency > 400d)
                        {
                            oVFPFTest.StartFrequency = 400d;
                        }
                        else if (oVFPFTest.StartFrequency < 15d)
                        {
                            oVFPFTest.StartFrequency = 15d;
                        }
                        
                        if (oVFPFTest.StopFrequency > 400d)
                        {
                            oVFPFTest.StopFrequency = 400d;
                        }
                        else if (oVFPFTest.StopFrequency < 15d)
                        {
                            oVFPFTest.StopFrequency = 15d;
                        }

                        // A null or empty point array is left alone.
                        if (oVFPFTest.FrequencyPoints != null && oVFPFTest.FrequencyPoints.Length > 0)
                        {
                            List<double> cList = new List<double>();
                            foreach (double dFrequency in oVFPFTest.FrequencyPoints)
                            {
                                // Both bounds are inclusive. For example, points [10, 50, 400,
                                // 1000] become [50, 400].
                                if ((dFrequency >= 15d) && (dFrequency <= 400d))
                                {
                                    cList.Add(dFrequency);
                                }
                            }
                            // The array is replaced only when something was dropped, so an
                            // in-range list keeps its original array.
                            if (cList.Count < oVFPFTest.FrequencyPoints.Length)
                            {
                                oVFPFTest.FrequencyPoints = new double[cList.Count];
                                cList.CopyTo(oVFPFTest.FrequencyPoints);
                            }
                        }

                        // The filtered list is built for every test, but it replaces the original
                        // only when at least one result lies outside 15 to 400 Hz.
                        List<Obsaro.SFRA6DataModel.model.Tests.FdsResult> cVFPFResults = new List<Obsaro.SFRA6DataModel.model.Tests.FdsResult>();
                        if (oVFPFTest.VFPFTestResults != null && oVFPFTest.VFPFTestResults.Count > 0)
                        {
                            foreach (Obsaro.SFRA6DataModel.model.Tests.FdsResult oResult in oVFPFTest.VFPFTestResults)
                            {
                                // Results at exactly 15 or 400 Hz are kept.
                                if ((oResult.Frequency >= 15d) && (oResult.Frequency <= 400d))
                                {
                                    cVFPFResults.Add(oResult);
                                }
                            }
                            // Results are filtered the same way. An unchanged list keeps its
                            // original object.
                            if (cVFPFResults.Count < oVFPFTest.VFPFTestResults.Count)
                            {
                                oVFPFTest.VFPFTestResults = cVFPFResults;
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Builds winding details from the legacy winding images and configurations for
        /// transformers, autotransformers and miscellaneous apparatus. Other apparatus types fall
        /// through the switch unchanged.
        /// </summary>
        private void ConvertWindingsAndWindingImages(DataModel oModel)
        {
            switch (oModel.ApparatusType)
            {
                case EApparatus.TwoWindingTransformer:
                case EApparatus.DryTypeTransformer:
                case EApparatus.ThreeWindingTransformer:
                    {
                        // Transformers derive type, subtype and IEC vector from the winding image
                        // alone. TV is filled only for three-winding units, but all three images
                        // are cleared.
                        TransformerNameplate oNp = (TransformerNameplate)oModel.Nameplate;
                        CreateTransformerWindingDetails(oNp.HVWindingDetails, oNp.HVWindingImage);
                        CreateTransformerWindingDetails(oNp.LVWindingDetails, oNp.LVWindingImage);
                        // The type test reads the shared model field. When called from
                        // ApplyUpdates that field and oModel are the same object.
                        if (m_oModel.ApparatusType == EApparatus.ThreeWindingTransformer)
                        {
                            CreateTransformerWindingDetails(oNp.TVWindingDetails, oNp.TVWindingImage);
                        }
                        // The images are cleared only after every CreateTransformerWindingDetails
                        // call has read them. The calls receive the image values by value, so
                        // clearing earlier would leave nothing to convert.
                        oNp.HVWindingImage = EWindingImage.Undefined;
                        oNp.LVWindingImage = EWindingImage.Undefined;
                        oNp.TVWindingImage = EWindingImage.Undefined;
                        break;
                    }

                case EApparatus.AutotransformerWithoutTertiary:
                case EApparatus.AutotransformerWithTertiary:
                    {
                        TransformerNameplate oNp = (TransformerNameplate)oModel.Nameplate;
                        // Autotransformers use the stored winding configuration first and fall
                        // back to the image when the configuration is Undefined.
                        CreateAutotransformerWindingDetails(oNp.HVWindingDetails, oNp.HVWinding, oNp.HVWindingImage);
                        // The LV winding uses the same configuration-first rule as the HV winding
                        // above.
                        CreateAutotransformerWindingDetails(oNp.LVWindingDetails, oNp.LVWinding, oNp.LVWindingImage);
                        if (m_oModel.ApparatusType == EApparatus.AutotransformerWithTertiary)
                        {
                            CreateAutotransformerWindingDetails(oNp.TVWindingDetails, oNp.TertiaryWinding, oNp.TVWindingImage);
                        }
                        // All three images are cleared even for autotransformers without a
                        // tertiary.
                        oNp.HVWindingImage = EWindingImage.Undefined;
                        oNp.LVWindingImage = EWindingImage.Undefined;
                        oNp.TVWindingImage = EWindingImage.Undefined;
                        break;
                    }

                case EApparatus.Miscellaneous:
                    {
                        // Miscellaneous apparatus has no image, so only the configuration is used.
                        // Wye maps to an accessible neutral.
                        MiscellaneousNameplate oNp = (MiscellaneousNameplate)oModel.Nameplate;
                        // Miscellaneous apparatus has only HV and LV windings here, so there is no
                        // tertiary step.
                        CreateMiscWindingDetails(oNp.HVWindingDetails, oNp.HVWinding);
                        CreateMiscWindingDetails(oNp.LVWindingDetails, oNp.LVWinding);
                        break;
                    }
            }
        }

        /// <summary>
        /// Fills in details only while the winding type is still Undefined, so details entered
        /// earlier are never overwritten. Tertiary windings get the plain type, a standard subtype
        /// and vector V0. HV and LV windings get the closed-core type, an Undefined subtype and an
        /// empty vector.
        /// </summary>
        private void CreateAutotransformerWindingDetails(WindingDetails oWindingDetails, EWindingConfiguration eWindingConfiguration, EWindingImage eWindingImage)
        {

            // An Undefined type with both configuration and image also Undefined gives nothing to
            // work from, so the details stay as they are.
            if ((oWindingDetails.WindingType == EWindingType.Undefined) && (eWindingConfiguration != EWindingConfiguration.Undefined || eWindingImage != EWindingImage.Undefined))
            {

                // The configuration decides first, and the image is read only when the
                // configuration is Undefined. For example, an HV winding with Wye configuration
                // becomes WyeClosedCore with Undefined subtype and vector, while a tertiary with
                // Wye becomes Wye with inaccessible neutral and V0.
                switch (eWindingConfiguration)
                {
                    case EWindingConfiguration.Delta:
                        oWindingDetails.WindingType = (oWindingDetails.Winding == EWinding.Tertiary) ? EWindingType.Delta : EWindingType.DeltaClosedCore;
                        oWindingDetails.WindingSubType = (oWindingDetails.Winding == EWinding.Tertiary) ? EWindingSubType.Delta_Standard : EWindingSubType.Undefined;
                        oWindingDetails.IECVector = (oWindingDetails.Winding == EWinding.Tertiary) ? EIECVector.V0 : EIECVector.Undefined;
                        return;
                    case EWindingConfiguration.Wye:
                        oWindingDetails.WindingType = (oWindingDetails.Winding == EWinding.Tertiary) ? EWindingType.Wye : EWindingType.WyeClosedCore;
                        oWindingDetails.WindingSubType = (oWindingDetails.Winding == EWinding.Tertiary) ? EWindingSubType.Wye_InaccessibleNeutral : EWindingSubType.Undefined;
                        oWindingDetails.IECVector = (oWindingDetails.Winding == EWinding.Tertiary) ? EIECVector.V0 : EIECVector.Undefined;
                        return;
                    case EWindingConfiguration.Single:
                        oWindingDetails.WindingType = (oWindingDetails.Winding == EWinding.Tertiary) ? EWindingType.Single : EWindingType.SingleClosedCore;
                        oWindingDetails.WindingSubType = (oWindingDetails.Winding == EWinding.Tertiary) ? EWindingSubType.Single_Standard : EWindingSubType.Undefined;
                        oWindingDetails.IECVector = (oWindingDetails.Winding == EWinding.Tertiary) ? EIECVector.V0 : EIECVector.Undefined;
                        return;
                    case EWindingConfiguration.ZigZag:
                    // Zig-zag and Scott-tee configurations produce no details here, and the image
                    // is not consulted for them.
                    case EWindingConfiguration.ScottTee:
                        return;
                    case EWindingConfiguration.Undefined:
                        // The image fallback covers plain delta, plain wye, wye with neutral and
                        // single images. Isolated, grounded, zig-zag and Scott-tee images are not
                        // listed and leave the details unchanged.
                        switch (eWindingImage)
                        {
                            case EWindingImage.DeltaUp:
                            case EWindingImage.DeltaDown:
                            case EWindingImage.DeltaLeft:
                            case EWindingImage.DeltaRight:
                                oWindingDetails.WindingType = (oWindingDetails.Winding == EWinding.Tertiary) ? EWindingType.Delta : EWindingType.DeltaClosedCore;
                                oWindingDetails.WindingSubType = (oWindingDetails.Winding == EWinding.Tertiary) ? EWindingSubType.Delta_Standard : EWindingSubType.Undefined;
                                oWindingDetails.IECVector = (oWindingDetails.Winding == EWinding.Tertiary) ? EIECVector.V0 : EIECVector.Undefined;
                                break;
                            case EWindingImage.WyeUp:
                            case EWindingImage.WyeDown:
                            case EWindingImage.WyeLeft:
                            case EWindingImage.WyeRight:
                            case EWindingImage.WyeUpWithNeutral:
                            case EWindingImage.WyeDownWithNeutral:
                            case EWindingImage.WyeLeftWithNeutral:
                            case EWindingImage.WyeRightWithNeutral:
                                oWindingDetails.WindingType = (oWindingDetails.Winding == EWinding.Tertiary) ? EWindingType.Wye : EWindingType.WyeClosedCore;
                                oWindingDetails.WindingSubType = (oWindingDetails.Winding == EWinding.Tertiary) ? EWindingSubType.Wye_InaccessibleNeutral : EWindingSubType.Undefined;
                                oWindingDetails.IECVector = (oWindingDetails.Winding == EWinding.Tertiary) ? EIECVector.V0 : EIECVector.Undefined;
                                break;
                            case EWindingImage.Single:
                                {
                                    oWindingDetails.WindingType = (oWindingDetails.Winding == EWinding.Tertiary) ? EWindingType.Single : EWindingType.SingleClosedCore;
                                    oWindingDetails.WindingSubType = (oWindingDetails.Winding == EWinding.Tertiary) ? EWindingSubType.Single_Standard : EWindingSubType.Undefined;
                                    oWindingDetails.IECVector = (oWindingDetails.Winding == EWinding.Tertiary) ? EIECVector.V0 : EIECVector.Undefined;
                                    break;
                                }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Fills winding details for miscellaneous apparatus from the configuration alone, and only
        /// while the type is still Undefined. Delta, wye and single map to a plain type with vector
        /// V0. Zig-zag and Scott-tee leave the details untouched.
        /// </summary>
        private void CreateMiscWindingDetails(WindingDetails oWindingDetails, EWindingConfiguration eWindingConfiguration)
        {
            if ((oWindingDetails.WindingType == EWindingType.Undefined) && (eWindingConfiguration != EWindingConfiguration.Undefined))
            {
                switch (eWindingConfiguration)
                {
                    case EWindingConfiguration.Delta:
                        oWindingDetails.WindingType = EWindingType.Delta;
                        oWindingDetails.WindingSubType = EWindingSubType.Delta_Standard;
                        oWindingDetails.IECVector = EIECVector.V0;
                        break;
                    case EWindingConfiguration.Wye:
                        oWindingDetails.WindingType = EWindingType.Wye;
                        oWindingDetails.WindingSubType = EWindingSubType.Wye_AccessibleNeutral;
                        oWindingDetails.IECVector = EIECVector.V0;
                        break;
                    case EWindingConfiguration.Single:
                        oWindingDetails.WindingType = EWindingType.Single;
                        oWindingDetails.WindingSubType = EWindingSubType.Single_Standard;
                        oWindingDetails.IECVector = EIECVector.V0;
                        break;
                    case EWindingConfiguration.ZigZag:
                    case EWindingConfiguration.ScottTee:
                        break;
                }
            }
        }

        /// <summary>
        /// Maps a legacy winding image onto type, subtype and IEC vector in three independent
        /// switches. The orientation sets the vector: Up is V0, Left V1, Down V2, Right V3. The
        /// zig-zag down image is V6.
        /// </summary>
        private void CreateTransformerWindingDetails(WindingDetails oWindingDetails, EWindingImage eWindingImage)
        {
            // Only an Undefined winding type is filled, so running this again does not change
            // details already set.
            if ((oWindingDetails.WindingType == EWindingType.Undefined) && (eWindingImage != EWindingImage.Undefined))
            {
                // First switch: the image family sets the winding type. An image not listed in a
                // switch leaves that field as it was.
                switch (eWindingImage)
                {
                    case EWindingImage.DeltaUp:
                    case EWindingImage.DeltaDown:
                    case EWindingImage.DeltaLeft:
                    case EWindingImage.DeltaRight:
                    case EWindingImage.DeltaUpIsolated:
                    case EWindingImage.DeltaDownIsolated:
                    case EWindingImage.DeltaLeftIsolated:
                    case EWindingImage.DeltaRightIsolated:
                        oWindingDetails.WindingType = EWindingType.Delta;
                        break;
                    case EWindingImage.WyeUp:
                    case EWindingImage.WyeDown:
                    case EWindingImage.WyeLeft:
                    case EWindingImage.WyeRight:
                    case EWindingImage.WyeUpWithNeutral:
                    case EWindingImage.WyeDownWithNeutral:
                    case EWindingImage.WyeLeftWithNeutral:
                    case EWindingImage.WyeRightWithNeutral:
                    case EWindingImage.WyeUpWithGround:
                    case EWindingImage.WyeDownWithGround:
                    case EWindingImage.WyeLeftWithGround:
                    case EWindingImage.WyeRightWithGround:
                    case EWindingImage.WyeUpIsolated:
                    case EWindingImage.WyeDownIsolated:
                    case EWindingImage.WyeLeftIsolated:
                    case EWindingImage.WyeRightIsolated:
                        oWindingDetails.WindingType = EWindingType.Wye;
                        break;
                    case EWindingImage.ZigZagUp:
                    case EWindingImage.ZigZagDown:
                        oWindingDetails.WindingType = EWindingType.ZigZag;
                        break;
                    case EWindingImage.ScottTee:
                        oWindingDetails.WindingType = EWindingType.ScottTee;
                        break;
                    case EWindingImage.Single:
                        oWindingDetails.WindingType = EWindingType.Single;
                        break;
                }
                // Second switch: the image variant sets the subtype. Isolated images give the
                // separable subtypes, with-ground images give an internally grounded neutral, and
                // both zig-zag images share one subtype.
                switch (eWindingImage)
                {
                    case EWindingImage.DeltaUp:
                    case EWindingImage.DeltaDown:
                    case EWindingImage.DeltaLeft:
                    case EWindingImage.DeltaRight:
                        oWindingDetails.WindingSubType = EWindingSubType.Delta_Standard;
                        break;
                    case EWindingImage.DeltaUpIsolated:
                    case EWindingImage.DeltaDownIsolated:
                    case EWindingImage.DeltaLeftIsolated:
                    case EWindingImage.DeltaRightIsolated:
                        oWindingDetails.WindingSubType = EWindingSubType.Delta_Separable;
                        break;
                    case EWindingImage.WyeUp:
                    case EWindingImage.WyeDown:
                    case EWindingImage.WyeLeft:
                    case EWindingImage.WyeRight:
                        oWindingDetails.WindingSubType = EWindingSubType.Wye_InaccessibleNeutral;
                        break;
                    case EWindingImage.WyeUpWithNeutral:
                    case EWindingImage.WyeDownWithNeutral:
                    case EWindingImage.WyeLeftWithNeutral:
                    case EWindingImage.WyeRightWithNeutral:
                        oWindingDetails.WindingSubType = EWindingSubType.Wye_AccessibleNeutral;
                        break;
                    case EWindingImage.WyeUpWithGround:
                    case EWindingImage.WyeDownWithGround:
                    case EWindingImage.WyeLeftWithGround:
                    case EWindingImage.WyeRightWithGround:
                        oWindingDetails.WindingSubType = EWindingSubType.Wye_InternallyGroundedNeutral;
                        break;
                    case EWindingImage.WyeUpIsolated:
                    case EWindingImage.WyeDownIsolated:
                    case EWindingImage.WyeLeftIsolated:
                    case EWindingImage.WyeRightIsolated:
                        oWindingDetails.WindingSubType = EWindingSubType.Wye_Separable;
                        break;
                    case EWindingImage.ZigZagUp:
                    case EWindingImage.ZigZagDown:
                        oWindingDetails.WindingSubType = EWindingSubType.ZigZagLeft_AccessibleNeutral;
                        break;
                    case EWindingImage.Single:
                        oWindingDetails.WindingSubType = EWindingSubType.Single_Standard;
                        break;
                }
                // Third switch: the vector. For example, WyeRightWithGround ends up as type Wye,
                // subtype internally grounded neutral and vector V3.
                switch (eWindingImage)
                {
                    case EWindingImage.DeltaUp:
                    case EWindingImage.DeltaUpIsolated:
                        oWindingDetails.IECVector = EIECVector.V0;
                        break;
                    case EWindingImage.DeltaRight:
                    case EWindingImage.DeltaRightIsolated:
                        oWindingDetails.IECVector = EIECVector.V3;
                        break;
                    case EWindingImage.DeltaDown:
                    case EWindingImage.DeltaDownIsolated:
                        oWindingDetails.IECVector = EIECVector.V2;
                        break;
                    case EWindingImage.DeltaLeft:
                    case EWindingImage.DeltaLeftIsolated:
                        oWindingDetails.IECVector = EIECVector.V1;
                        break;
                    case EWindingImage.WyeUp:
                    case EWindingImage.WyeUpWithNeutral:
                    case EWindingImage.WyeUpWithGround:
                    case EWindingImage.WyeUpIsolated:
                        oWindingDetails.IECVector = EIECVector.V0;
                        break;
                    case EWindingImage.WyeRight:
                    case EWindingImage.WyeRightWithNeutral:
                    case EWindingImage.WyeRightWithGround:
                    case EWindingImage.WyeRightIsolated:
                        oWindingDetails.IECVector = EIECVector.V3;
                        break;
                    case EWindingImage.WyeDown:
                    case EWindingImage.WyeDownWithNeutral:
                    case EWindingImage.WyeDownWithGround:
                    case EWindingImage.WyeDownIsolated:
                        oWindingDetails.IECVector = EIECVector.V2;
                        break;
                    case EWindingImage.WyeLeft:
                    case EWindingImage.WyeLeftWithNeutral:
                    case EWindingImage.WyeLeftWithGround:
                    case EWindingImage.WyeLeftIsolated:
                        oWindingDetails.IECVector = EIECVector.V1;
                        break;
                    case EWindingImage.ZigZagUp:
                        oWindingDetails.IECVector = EIECVector.V0;
                        break;
                    case EWindingImage.ZigZagDown:
                        oWindingDetails.IECVector = EIECVector.V6;
                        break;
                    // Scott-tee and single images always take V0, whatever their orientation.
                    case EWindingImage.ScottTee:
                        oWindingDetails.IECVector = EIECVector.V0;
                        break;
                    case EWindingImage.Single:
                        oWindingDetails.IECVector = EIECVector.V0;
                        break;
                }
            }
        }
        /// <summary>
        /// Hot collar tests lose their bushing links and keep the bushing's serial number as text.
        /// Then every session bushing and all bushing nameplates are removed.
        /// </summary>
        private void RemoveCurrentTransformerBushings(DataModel oModel)
        {
            // The type guard means any other apparatus type is never changed, even if the method
            // is reached for it.
            if (oModel.ApparatusType != EApparatus.CurrentTransformer)
            {
                return;
            }
            // Every session is processed before the nameplate list is cleared at the end.
            foreach (DtaSession session in oModel.DtaSession)
            {
                List<HotCollarTest> cHotCollarTestList = session.Apparatus.HotCollarTests;
                if (cHotCollarTestList != null)
                {
                    foreach (HotCollarTest oHCTest in cHotCollarTestList)
                    {
                        // A test that already carries a serial number keeps it; only the link is
                        // cleared.
                        if (oHCTest.SerialNumber.Trim().Length > 0)
                        {
                            oHCTest.BushingId = Guid.Empty;
                            continue;
                        }

                        // A test with neither a serial number nor a bushing link is left as it is.
                        if (oHCTest.BushingId == Guid.Empty) continue;

                        // Without a matching nameplate the link is left in place. The nameplate
                        // list is still cleared at the end.
                        BushingNameplate oBN = oModel.GetNameplateBushing(oHCTest.BushingId);
                        if (oBN == null)
                        {
                            continue;
                        }

                        oHCTest.BushingId = Guid.Empty;
                        // The serial number is copied while the nameplate still exists. The
                        // nameplate list is cleared below, after which this lookup would find
                        // nothing.
                        oHCTest.SerialNumber = oBN.SerialNumber;
                    }
                    // The session bushings are cleared only when the session has a hot collar
                    // list.
                    session.Apparatus.Bushings.Clear();
                }
            }

            // All bushing nameplates go only after every session is done, because the lookups
            // above need them.
            oModel.Nameplate.BushingNameplateList.Clear();
        }

        private void CreateBushingNameplatesForBreakers(DataModel oModel)
        {
            // Live tank breakers get no bushing nameplates from this step.
            if (oModel.ApparatusType == EApparatus.LiveTankBreaker)
            {
                return;
            }

            // A missing nameplate list means there is nothing to mark or initialize.
            if (oModel.Nameplate.BushingNameplateList == null)
            {
                return;
            }

            // Designations "1" to "6" are looked up as text, and the bound of 6 is inclusive.
            for (int i = 1; i <= 6; i++)
            {
                Bushing oB = oModel.FindBushing(i.ToString());
                
                if (oB != null)
                {
                    BushingNameplate oBN = oModel.GetNameplateBushing(oB.Id);
                    if (oBN != null && oBN.SerialNumber == i.ToString())
                    {
                        oBN.Autogenerated = true;
                    }
                }
            }

            // The true argument is passed to the nameplate initializer. Its effect is defined
            // there.
            oModel.Nameplate.InitializeBushingNameplates(oModel, true);
        }

        private void CreateBushingNameplatesForDryType(DataModel oModel)
        {
            if (oModel.Nameplate.BushingNameplateList == null)
            {
                return;
            }

            oModel.Nameplate.InitializeBushingNameplates(oModel, true);
        }

        /// <summary>
        /// Maps the stored reason text in several languages onto the enum. Matching is exact and
        /// case-sensitive, so any other text leaves TestSessionReason unchanged.
        /// </summary>
        private void ConvertTestReasonToEnum(DataModel oModel)
        {
            foreach (DtaSession oSession in oModel.DtaSession)
            {

                // Sessions with a null reason keep their current enum value. Only sessions that
                // hold reason text are converted.
                if (oSession.Apparatus.AdminData.Reason != null)
                {
                    // The match is an ordinary string switch. "trouble" in lower case, or "TROUBLE
                    // " with a trailing space, matches no case.
                    switch (oSession.Apparatus.AdminData.Reason)
                    {
                        case "TROUBLE":
                        case "PROBLEMA":
                        case "PROBLÈME":
                        case "故障":
                        case "SORUN":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.Trouble;
                            break;

                        case "INITIAL NEW":
                        case "INICIAL NUEVO":
                        case "INICIAL NOVO":
                        case "NOUVEAU INITIALEMENT":
                        case "初始创建":
                        case "İLK YENİ":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.InitialNew;
                            break;

                        case "INITIAL USED":
                        case "INICIAL USADO":
                        case "UTILISÉ INITIALEMENT":
                        case "初始使用":
                        case "İLK KULLANILAN":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.InitialUsed;
                            break;
                        case "RECOMMISSION":
                        case "REACTIVACIÓN":
                        case "ATRIBUIÇÃO":
                        case "REMISE EN SERVICE":
                        case "重新委任":
                        case "TEKRAR GÖREVLENDİR":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.Recommission;
                            break;
                        case "WARRANTY":
                        case "GARANTÍA":
                        case "GARANTIA":
                        case "GARANTIE":
                        case "质保":
                        case "GARANTİ":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.Warranty;
                            break;

                        case "ACCEPTANCE":
                        case "ACEPTACIÓN":
                        case "ACEITAÇÃO":
                        case "ACCEPTATION":
                        case "接受":
                        case "KABUL":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.Acceptance;
                            break;
                        case "BUSHING REPL.":
                        case "REEMPLAZO DE BOQUILLA":
                        case "SUBST. BUCHA":
                        case "REMPL. DES TRAVERSÉES":
                        case "套管更换":
                        case "BUŞİNG DEĞİŞTİR":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.BushingReplacement;
                            break;

                        case "LTC MAINT.":
                        case "MANTENIMIENTO DE LTC":
                        case "MANUT. CDC":
                        case "MAINT. LTC":
                        case "有载分接开关维修":
                        case "LTC BAKIM":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.LTCMaintenance;
                            break;
                        case "BRKR MAINT.":
                        case "MANTENIMIENTO DEL INTERRUPTOR":
                        case "MANUT. DISJUNTOR":
                        case "MAINT. DES DISJONCTEURS":
                        case "断路器维修":
                        case "BRKR BAKIM":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.BreakerMaintenance;
                            break;
                        case "FAULT OPER.":
                        case "ERROR DE FUNCIONAMIENTO":
                        case "OPERAÇÃO DEF.":
                        case "DÉFAUT OPÉR.":
                        case "故障操作":
                        case "HATALI ÇALIŞMA":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.FaultOperation;
                            break;

                        case "RETEST":
                        case "NUEVA PRUEBA":
                        case "RETESTE":
                        case "NOUVEL ESSAI":
                        case "重测试":
                        case "YENİDEN TEST":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.Retest;
                            break;
                        case "MOVED":
                        case "MOVIDO":
                        case "DÉPLACÉ":
                        case "移动":
                        case "TAŞINDI":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.Moved;
                            break;
                        case "REMOVED":
                        case "EXTRAÍDO":
                        case "REMOVIDO":
                        case "SUPPRIMÉ":
                        case "重新移动":
                        case "KALDIRILDI":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.Removed;
                            break;

                        case "SCRAPPED":
                        case "DESECHADO":
                        case "SUCATEADO":
                        case "REBUTÉ(E)":
                        case "废弃":
                        case "ISKARTAYA AYRILDI":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.Scrapped;
                            break;
                        case "TRAINING":
                        case "CAPACITACIÓN":
                        case "TREINAMENTO":
                        case "FORMATION":
                        case "培训":
                        case "EĞİTİM":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.Training;
                            break;
                        case "FACTORY TEST":
                        case "PRUEBA DE FÁBRICA":
                        case "TESTE DE FÁBRICA":
                        case "ESSAI EN USINE":
                        case "工厂测试":
                        case "FABRİKA TESTİ":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.FactoryTest;
                            break;
                        case "REFURBISH":
                        case "RESTAURAR":
                        case "RÉUSINÉ(E)":
                        case "翻修":
                        case "YENİLEME":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.Refurbish;
                            break;
                        case "RETROFILL":
                        case "RETROLLENADO":
                        case "RETROENCHIMENTO":
                        case "RECHARGEMENT":
                        case "重新填充":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.Retrofill;
                            break;
                        case "ROUTINE":
                        case "RUTINA":
                        case "ROTINA":
                        case "例行测试":
                        case "RUTİNİ":
                            oSession.Apparatus.AdminData.TestSessionReason = ETestSessionReason.Routine;
                            break;
                    }
                    // The text is cleared even when no case matched, so an unrecognized reason is
                    // dropped after this step.
                    oSession.Apparatus.AdminData.Reason = null;
                }
            }
        }

        /// <summary>
        /// Each session is selected in turn, from last to first, because GetLVTTRatioTestList and
        /// CurrentSessionApparatus work on the current session. The original index is restored
        /// afterwards.
        /// </summary>
        private void CreateLVTTRTestList(DataModel oModel)
        {
            // Only a potential transformer is handled. The check reads the current session's
            // apparatus and is taken to hold for every session.
            if (!(oModel.CurrentSessionApparatus is PotentialTransformer))
            {
                return;
            }
            // The nameplate is shared by all sessions, so every rebuilt list receives the same
            // nameplate kV values.
            PotentialTransformerNameplate oNameplate = (PotentialTransformerNameplate)oModel.Nameplate;
            int iCurrentDtaSessionIndex = m_oModel.CurrentDtaSessionIndex;
            for (int iDtaSessionIndex = m_oModel.DtaSession.Count - 1; iDtaSessionIndex >= 0; iDtaSessionIndex--)
            {
                m_oModel.SelectDtaSession(iDtaSessionIndex);
                List<LV_TTRatioTest> cLVTTRTestList = m_oModel.GetLVTTRatioTestList(EWindingPairs.HighToLow);
                // A list that does not have exactly two rows is rebuilt. The nameplate kV values
                // are converted to volts on both rows, so 13.8 kV becomes 13800 V.
                if (cLVTTRTestList.Count != 2)
                {
                    
                    ((PotentialTransformer)oModel.CurrentSessionApparatus).BuildLVTTRList();
                    // double.MinValue marks a kV that was never entered. In that case the HV volts
                    // on the rebuilt rows are not written.
                    if (oNameplate.kV0 != double.MinValue)
                    {
                        cLVTTRTestList[0].LV_TTRatioFields.HVWindingVolts = oNameplate.kV0 * 1000;
                        cLVTTRTestList[1].LV_TTRatioFields.HVWindingVolts = oNameplate.kV0 * 1000;
                    }
                    if (oNameplate.kV1 != double.MinValue)
                    {
                        cLVTTRTestList[0].LV_TTRatioFields.LVWindingVolts = oNameplate.kV1 * 1000;
                        cLVTTRTestList[1].LV_TTRatioFields.LVWindingVolts = oNameplate.kV1 * 1000;
                    }
                }
            }
            // Restores the session that was current before the loop, so callers see no change of
            // selection.
            m_oModel.CurrentDtaSessionIndex = iCurrentDtaSessionIndex;
        }

       
        /// <summary>
        /// Turns on the ELV1 and MLVN leads for every configurable contact resistance test in every
        /// breaker session.
        /// </summary>
        private void SetConfigurableLV_R_Leads(DataModel oModel)
        {
            // The type check uses the current session's apparatus and is taken to hold for every
            // session.
            if (!(m_oModel.CurrentSessionApparatus is Breaker))
            {
                return;
            }

            foreach (DtaSession oSession in oModel.DtaSession)
            {
                List<ContactResistanceTest> cContactResistanceTests = ((Breaker)oSession.Apparatus).ConfigurableContactResistanceTests;
                // Sessions with a null or empty list of configurable tests are skipped.
                if (cContactResistanceTests == null || cContactResistanceTests.Count == 0)
                {
                    continue;
                }

                foreach (ContactResistanceTest oCRTest in cContactResistanceTests)
                {
                    // Every configurable contact resistance test is set to the ELV1 and MLVN
                    // leads.
                    oCRTest.ELV1 = true;
                    oCRTest.MLVN = true;
                }
            }
        }

        /// <summary>
        /// Clears overall test links to bushing nameplates that no longer exist. Valid links and
        /// empty links are left as they are.
        /// </summary>
        private void FixBreakerOverallTests(DataModel oModel)
        {
            if (!(oModel.CurrentSessionApparatus is Breaker))
            {
                return;
            }

            foreach (DtaSession oSession in oModel.DtaSession)
            {
                List<BreakerOverallTestBase> cOverallList = ((Breaker)oSession.Apparatus).BaseOverallTests;
                if (cOverallList != null)
                {
                    foreach (BreakerOverallTestBase oOverallTest in cOverallList)
                    {
                        // Rows without a bushing link need no check.
                        if (oOverallTest.BushingId == Guid.Empty) continue;

                        if (oModel.GetNameplateBushing(oOverallTest.BushingId) == null)
                        {
                            oOverallTest.BushingId = Guid.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the breaker layout from the current session's apparatus onto the shared
        /// nameplate. Layouts held by other sessions are not read.
        /// </summary>
        private void MoveBreakerLayoutToNameplate(DataModel oModel)
        {
            if (!(oModel.CurrentSessionApparatus is Breaker))
            {
                return;
            }

            // The nameplate is read through the shared model field, which is the same object as
            // oModel when called from ApplyUpdates.
            BreakerNameplate oBN = (BreakerNameplate)m_oModel.Nameplate;
            oBN.BreakerLayout = ((Breaker)oModel.CurrentSessionApparatus).Layout;
        }

        /// <summary>
        /// Gives each in-service bushing nameplate a session bushing if the current session has
        /// none for it. A designation freed by a replaced bushing is preferred, then the first
        /// unused one from the caller's list.
        /// </summary>
        public virtual void FixBushingNameplateWithoutBushing(List<string> cDesignations)
        {
            // Only the current session is checked and filled, so other sessions may still lack
            // bushings for these nameplates after this step.
            foreach (BushingNameplate oBN in m_oModel.Nameplate.BushingNameplateList)
            {
                // Replaced nameplates, and nameplates in any other non-in-service state, never
                // receive a session bushing here.
                if ((oBN.Status == EBushingStatus.InService) && 
                    DataModel.FindBushingWithDesignation(oBN.Id, m_oModel.CurrentDtaSession.Apparatus.Bushings) == null)
                {
                    // Prefer a designation that was used by a replaced bushing and is free in the current session
                    string sBushingDesignation = DetermineDesignationFromReplacedBushings();
                    
                    // If neither source yields a designation, an empty designation is passed on.
                    if (string.IsNullOrWhiteSpace(sBushingDesignation))
                    {
                        sBushingDesignation = GetFirstUnusedBushingDesignation(oBN, cDesignations);
                    }

                    // Even an empty designation produces a bushing, as long as no bushing with
                    // that designation already exists in the current session.
                    AddBushingToNameplateSessions(oBN, sBushingDesignation);

                    if (oBN.Voltage == EBushingVoltage.Undefined)
                    {
                        // The voltage class is inferred from the designation only when it is still
                        // Undefined.
                        oBN.Voltage = m_oModel.GetVoltageWindingFromBushingDesignator(sBushingDesignation);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first designation held by a replaced bushing in any session that the current
        /// session does not already use. Returns an empty string when there is none.
        /// </summary>
        private string DetermineDesignationFromReplacedBushings()
        {
            // The current designations are read again on each call. A designation handed out for
            // one nameplate is therefore seen as taken when the caller asks for the next one.
            StringCollection cCurrentSessionBushingDesignationsCollection = m_oModel.CurrentSessionBushingDesignationsCollection();
            
            // Nameplates are searched in list order and sessions in session order. The first free
            // designation found is returned.
            foreach (BushingNameplate oBN in m_oModel.Nameplate.BushingNameplateList)
            {
                if (oBN.Status == EBushingStatus.Replaced)
                {
                    foreach (DtaSession oSession in m_oModel.DtaSession)
                    {
                        string sBushingDesignation = m_oModel.FindBushingDesignation(oBN.Id, oSession);
                        if (!string.IsNullOrWhiteSpace(sBushingDesignation) && !cCurrentSessionBushingDesignationsCollection.Contains(sBushingDesignation))
                        {
                            return sBushingDesignation;
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// For cables and terminations, the nameplate's termination id is tried first. It is
        /// inserted into the caller's list, so the list grows by one on each such call.
        /// </summary>
        private string GetFirstUnusedBushingDesignation(BushingNameplate oBN, List<string> cDesignations)
        {
            if (m_oModel.ApparatusType == EApparatus.CablesAndTerminations)
            {
                if (!string.IsNullOrWhiteSpace(oBN.TerminationID))
                {
                    // Inserting at the front makes the termination id the first candidate. The
                    // caller's list keeps this entry after the call.
                    cDesignations.Insert(0, oBN.TerminationID);
                }
            }

            // Candidates are tried in list order. The first designation that no bushing uses is
            // returned.
            foreach (string sBushingDesignator in cDesignations)
            {
                if (m_oModel.FindBushing(sBushingDesignator) == null)
                {
                    return sBushingDesignator;
                }
            }

            if (m_oModel.ApparatusType == EApparatus.CablesAndTerminations)
            {                
                int iNum = 0;
                // Falls back to "CT0" through "CT99" and returns an empty string if all 100 are
                // taken.
                do
                {
                    // For example, if CT0 and CT1 already exist, CT2 is returned.
                    string sBushingDesignator = String.Format("CT{0}", iNum);

                    if (m_oModel.FindBushing(sBushingDesignator) == null)
                    {
                        return sBushingDesignator;
                    }

                    iNum++;
                }
                while (iNum < 100);
            }
            return string.Empty;
        }

        /// <summary>
        /// Creates one bushing carrying the nameplate's id and serial number under the given
        /// designation.
        /// </summary>
        private void AddBushingToNameplateSessions(BushingNameplate oBushingNameplate, string sDesignation)
        {
            Bushing oBushing = new Bushing();
            oBushing.Id = oBushingNameplate.Id;
            oBushing.SerialNumber = oBushingNameplate.SerialNumber;
            oBushing.Designation = sDesignation;

            // The bushing is added only to the current session, and only if the designation is
            // free there.
            if (m_oModel.FindBushing(m_oModel.CurrentDtaSession, sDesignation) == null)
            {
                m_oModel.CurrentDtaSession.Apparatus.Bushings.Add(oBushing);
            }
        }

        /// <summary>
        /// Keeps only the session bushings that match a bushing nameplate, one per nameplate. The
        /// list is replaced only when the count changes, and a missing nameplate list leaves
        /// sessions untouched.
        /// </summary>
        private void RemoveOrphanedBushingDesignations(DataModel oModel)
        {
            // A null nameplate list leaves every session untouched, because the filter below runs
            // only when the list exists.
            List<BushingNameplate> cBushingNamplates = oModel.Nameplate.BushingNameplateList;

            // Loop through each Session.
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                List<Bushing> cSessionBushingList = oSession.Apparatus.Bushings;
                // A fresh list is built for each session. Its order follows the nameplate list,
                // not the old session order.
                List<Bushing> cCorrectedBushingList = new List<Bushing>();
       
                if (cBushingNamplates != null)
                {
                    // Loop through each bushing nameplate
                    foreach (BushingNameplate oBN in cBushingNamplates)
                    {
                        // At most one bushing is taken per nameplate. Extra entries for the same
                        // nameplate, and bushings that match no nameplate, drop out.
                        Bushing oBushing = DataModel.FindBushingWithDesignation(oBN.Id, cSessionBushingList);
                        if (oBushing != null)
                        {
                            cCorrectedBushingList.Add(oBushing);
                        }
                    }

                    // Only a change in count triggers replacement. A list of equal count keeps its
                    // original object and order.
                    if (cSessionBushingList != null && cSessionBushingList.Count != cCorrectedBushingList.Count)
                    {
                        // This is the only place in this file that writes to the log.
                        m_oLog.Debug(
                            String.Format("Multiple designators found for same bushing.  OriginalBushingList.Count:{0}  CorrectedBushingList.Count:{1}",
                            cSessionBushingList.Count, cCorrectedBushingList.Count));

                        oSession.Apparatus.Bushings = cCorrectedBushingList;
                    }
                }
            }
        }

        private void FixCurrentTransformerOverallTestOrder(DataModel oModel)
        {
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                // The cast holds because the caller reaches this method only for current
                // transformer models.
                List<CurrentTransformerOverallTest> cTestList = ((CurrentTransformer)oSession.Apparatus).OverallTest;
                // Only the exact four-row layout with GAR in the third slot and GND in the fourth
                // is swapped. Line ids are renumbered to match the new positions.
                if (cTestList != null &&
                    cTestList.Count == 4 &&
                    cTestList[2].CircuitDescription == ECircuitDescription.GAR &&
                    cTestList[3].CircuitDescription == ECircuitDescription.GND)
                {
                    CurrentTransformerOverallTest oTest = cTestList[2];
                    cTestList[2] = cTestList[3];
                    cTestList[3] = oTest;
                    cTestList[2].LineId = "3";
                    cTestList[3].LineId = "4";
                }
            }
        }

        /// <summary>
        /// Collapses one-row-per-circuit hot collar tests into one M7 row per bushing, skirt and
        /// requested kV. GND, EX, EH and Undefined go to the main fields, GST to the GST fields and
        /// GAR or taps to the GAR fields. Each circuit slot of a row is filled at most once.
        /// </summary>
        private void ConvertToM7HotCollarTests(DataModel oModel)
        {
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                List<HotCollarTest> cHotCollarTests = oSession.Apparatus.HotCollarTests;
                // Sessions with no hot collar list are skipped.
                if (cHotCollarTests == null) continue;

                List<HotCollarTest> cNewHotCollarTests = new List<HotCollarTest>();
                // The old list is emptied from the front, so old rows are processed in order and
                // the same list object ends up empty.
                while (cHotCollarTests.Count > 0)
                {
                    HotCollarTest oOldTest = cHotCollarTests[0];
                    cHotCollarTests.Remove(oOldTest);

                    // The newest matching row whose slot for this circuit is still Undefined is
                    // reused. A second reading of the same circuit starts a new row.
                    HotCollarTest oNewTest = cNewHotCollarTests.FindLast(
                        delegate(HotCollarTest hc)
                        {
                            // Each of the three slot conditions passes for circuits of other
                            // kinds, so only the slot this old row would fill must still be free.
                            // For example, GND, GST, GAR, GND rows for one bushing, skirt and kV,
                            // with the requested kV unchanged, give two M7 rows. The first holds
                            // all three slots and the second holds the repeated GND reading.
                            return
                                ((oOldTest.CircuitDescription != ECircuitDescription.GND && oOldTest.CircuitDescription != ECircuitDescription.EX && oOldTest.CircuitDescription != ECircuitDescription.EH) || hc.TestCircuitDescription == ECircuitDescription.Undefined) &&
                                (oOldTest.CircuitDescription != ECircuitDescription.GST || hc.LegacyGST_TestCircuitDescription == ECircuitDescription.Undefined) &&
                                ((oOldTest.CircuitDescription != ECircuitDescription.GAR && oOldTest.CircuitDescription != ECircuitDescription.Tap1 && oOldTest.CircuitDescription != ECircuitDescription.Tap2) || hc.LegacyGAR_TestCircuitDescription == ECircuitDescription.Undefined) &&
                                hc.BushingId == oOldTest.BushingId &&
                                hc.SkirtNumber == oOldTest.SkirtNumber &&
                                hc.RequestedTestkV == oOldTest.RequestedTestkV;
                        });

                    if (oNewTest == null)
                    {
                        // A new row starts as a copy of the old row. Its main measured values are
                        // reset next, so only the slot assignment below fills them.
                        oNewTest = oOldTest.Duplicate(oModel, true);
                        // The measured kV becomes the requested kV only when kV, mA and watts were
                        // all recorded.
                        if (oOldTest.TestkV != double.MinValue && oOldTest.mA != double.MinValue && oOldTest.Watts != double.MinValue)
                        {
                            // For example, an old row with 10 kV, 2 mA and 0.1 W gets a requested
                            // kV of 10. A row missing its watts keeps the requested kV it was
                            // copied with.
                            oNewTest.RequestedTestkV = oOldTest.TestkV;
                        }
                        oNewTest.mA = oNewTest.Watts = double.MinValue;
                        oNewTest.TestCircuitDescription = ECircuitDescription.Undefined;
                        // A fresh IwcData object keeps the copy from sharing the old row's data
                        // object.
                        oNewTest.IwcData = new IwcData();
                        cNewHotCollarTests.Add(oNewTest);
                    }

                    switch (oOldTest.CircuitDescription)
                    {
                        case ECircuitDescription.GND:
                        case ECircuitDescription.EX:
                        case ECircuitDescription.EH:
                        case ECircuitDescription.Undefined:
                            {
                                oNewTest.TestCircuitDescription = oOldTest.CircuitDescription;
                                // The kV is kept only when mA or watts was measured. A row with
                                // neither is treated as having no measurement.
                                oNewTest.TestkV = (oOldTest.mA == double.MinValue && oOldTest.Watts == double.MinValue) ? double.MinValue : oOldTest.TestkV;
                                oNewTest.mA = oOldTest.mA;
                                oNewTest.Watts = oOldTest.Watts;
                                // HCIwcData holds one entry per slot: index 0 is the main slot, 1
                                // the GST slot and 2 the GAR slot.
                                oNewTest.HCIwcData[0] = oOldTest.IwcData;
                                break;
                            }
                        case ECircuitDescription.GST:
                            {
                                oNewTest.LegacyGST_TestCircuitDescription = oOldTest.CircuitDescription;
                                oNewTest.LegacyGST_TestkV = (oOldTest.mA == double.MinValue && oOldTest.Watts == double.MinValue) ? double.MinValue : oOldTest.TestkV;
                                oNewTest.LegacyGST_mA = oOldTest.mA;
                                oNewTest.LegacyGST_Watts = oOldTest.Watts;
                                oNewTest.HCIwcData[1] = oOldTest.IwcData;
                                break;
                            }
                        case ECircuitDescription.GAR:
                        case ECircuitDescription.Tap1:
                        case ECircuitDescription.Tap2:
                            {
                                oNewTest.LegacyGAR_TestCircuitDescription = oOldTest.CircuitDescription;
                                oNewTest.LegacyGAR_TestkV = (oOldTest.mA == double.MinValue && oOldTest.Watts == double.MinValue) ? double.MinValue : oOldTest.TestkV;
                                oNewTest.LegacyGAR_mA = oOldTest.mA;
                                oNewTest.LegacyGAR_Watts = oOldTest.Watts;
                                oNewTest.HCIwcData[2] = oOldTest.IwcData;
                                break;
                            }
                    }
                }
                // The old list, now empty, is replaced by the merged list.
                oSession.Apparatus.HotCollarTests = cNewHotCollarTests;
            }
        }

        /// <summary>
        /// Moves spare bushing hot collar rows out of the overall list into hot collar tests. Each
        /// new test gets the nameplate serial number, and the source list is then cleared.
        /// </summary>
        private void ConvertSpareBushingHotCollarOverallTests()
        {
            // The cast holds because the caller runs this only for spare bushing models.
            SpareBushingNameplate oSparebushingNameplate = (SpareBushingNameplate)m_oModel.Nameplate;
            
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                List<SpareBushingOverallTest> cOverallTestList = m_oModel.GetSpareBushingHotCollarOverallTestList(oSession);
                if (cOverallTestList != null && cOverallTestList.Count > 0)
                {
                    // Converted tests are appended to the session's existing hot collar list.
                    List<HotCollarTest> cHCTestList = oSession.Apparatus.HotCollarTests;
                    foreach (SpareBushingOverallTest oOldTest in cOverallTestList)
                    {
                        HotCollarTest oNewTest = new HotCollarTest();
                        oOldTest.ConvertToHotCollarTest(oNewTest, m_oModel);
                        oNewTest.SerialNumber = oSparebushingNameplate.SerialNumber;
                        cHCTestList.Add(oNewTest);
                    }
                    // Clearing the source list means a later call finds no hot collar overall rows
                    // to convert again.
                    cOverallTestList.Clear();
                }
            }
        }

        /// <summary>
        /// Regroups per-insulation bushing tests into M7 groups. Sessions that already hold both
        /// old tests and M7 groups are skipped, leaving the old tests where they are.
        /// </summary>
        private void ConvertToM7BushingTestResults(DataModel oModel)
        {
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                List<BushingTest> cOldTests = oSession.Apparatus.BushingTests;
                // A session with no old list has nothing to convert.
                if (cOldTests == null) continue;

                // New groups are added to the session's existing M7 list in place.
                List<M7BushingTestGroup> cNewTestGroups = oSession.Apparatus.M7BushingTests;

                if (cOldTests.Count > 0 && cNewTestGroups.Count != 0)
                {
                    cOldTests = null;
                    continue;
                }

                // First move all C1 data then follow the same procedure for C2
                foreach (EBushingInsulation oEBushingInsulationSubset in new EBushingInsulation[] { EBushingInsulation.C1, EBushingInsulation.C2 })
                {
                    // C1 readings are placed before any C2 reading, so that C2 can join the group
                    // its bushing's C1 created.
                    foreach (BushingTest oOldTest in cOldTests)
                    {
                        // For example, a bushing with C1 readings a and b and C2 readings c and d
                        // gets two groups. The C1 pass creates them, and the C2 pass puts c in the
                        // first group and d in the second.
                        if (oOldTest.Insulation == oEBushingInsulationSubset)
                        {
                            switch (oEBushingInsulationSubset)
                            {
                                case EBushingInsulation.C1:
                                    {
                                        // All C1 tests always go in a new M7BushingTestGroup
                                        M7BushingTestGroup oNewGroup = new M7BushingTestGroup();
                                        oNewGroup.BushingId = oOldTest.BushingId;
                                        oNewGroup.InitializeTestResultsList();
                                        // TestModeToIndex maps the insulation to its slot in the
                                        // group's item list. The reading is copied into that slot
                                        // of a freshly initialized list.
                                        oOldTest.BasicCopy(oNewGroup.BushingTestItems[oNewGroup.TestModeToIndex[oEBushingInsulationSubset]], oModel, true);
                                        cNewTestGroups.Add(oNewGroup);
                                        break;
                                    }
                                case EBushingInsulation.C2:
                                    {
                                        bool bNewGroupRequired = true; // Initialize to a safe fall back condition

                                        // If this bushing is already in our M7 set, use the same test group
                                        if (cNewTestGroups != null && cNewTestGroups.Count > 0)
                                        {
                                            foreach (M7BushingTestGroup oNewTestGroup in cNewTestGroups)
                                            {
                                                if (oNewTestGroup.BushingId == oOldTest.BushingId)
                                                {
                                                    int iMappedPosition = oNewTestGroup.TestModeToIndex[oEBushingInsulationSubset];
                                                    BushingTestItem oNewTest = oNewTestGroup.BushingTestItems[iMappedPosition];

                                                    // A C2 reading goes into the first group for the
                                                    // same bushing whose C2 slot has no mA yet.
                                                    // Otherwise it starts a new group.
                                                    if (oNewTestGroup.BushingTestItems[iMappedPosition].mA == double.MinValue)
                                                    {
                                                        oOldTest.BasicCopy(oNewTest, oModel, true);
                                                        bNewGroupRequired = false;
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        // Else we must create a new group and put this bushing there.
                                        if (bNewGroupRequired)
                                        {
                                            M7BushingTestGroup oNewGroup = new M7BushingTestGroup();
                                            oNewGroup.BushingId = oOldTest.BushingId;
                                            oNewGroup.InitializeTestResultsList();
                                            oOldTest.BasicCopy(oNewGroup.BushingTestItems[oNewGroup.TestModeToIndex[oEBushingInsulationSubset]], oModel, true);
                                            cNewTestGroups.Add(oNewGroup);
                                        }

                                        break;
                                    }
                            }
                        }
                    }
                }

                // Every session not skipped above reaches this point, including ones whose old
                // list was empty, so all such sessions end with their old bushing list set to
                // null.
                cOldTests = null;
                // Clearing the old list keeps a later pass from converting the same tests again.
                oSession.Apparatus.BushingTests = null;
            }
        }

        /// <summary>
        /// Assigns insulation labels by position. This applies only when the row count equals the
        /// definition count, so a list with extra or missing rows is left unlabelled.
        /// </summary>
        private void AddOverallInsulationValues(DataModel oModel, EInsulation[] cInsulationDefs)
        {
            // Sessions are labelled independently, so one session's row count does not affect
            // another.
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                List<OverallTest> cOverallTests = oSession.Apparatus.OverallTests;
                // For example, a three-row list with a three-entry table takes the three labels in
                // order, while a four-row list is skipped.
                if (cOverallTests != null && (cOverallTests.Count == cInsulationDefs.Length))
                {
                    for (int i = 0; i < cOverallTests.Count; i++)
                    {
                        cOverallTests[i].Insulation = cInsulationDefs[i];
                    }
                }
            }
        }

        // If Inseparable Phases are chosen, we should only read overall measurement from one phase
        private void FixReactorWithInseparablePhasesOverallTestList(DataModel oModel)
        {
            // The cast holds because the caller reaches this method only for reactors.
            EReactorConfig eReactorConfiguration = ((ReactorNameplate)oModel.Nameplate).ReactorConfiguration;

            // Do this for Inseparable Phases only
            if (eReactorConfiguration != EReactorConfig.Inseparable_Phases)
            {
                return;
            }

            foreach (DtaSession oSession in oModel.DtaSession)
            {
                // The list is read without a null check.
                List<OverallTest> cOverallTestList = oSession.Apparatus.OverallTests;

                // If there is already exactly one test, move to next loop
                if (cOverallTestList.Count == 1)
                {
                    continue;
                }

                List<OverallTest> cNewOverallTestList = new List<OverallTest>();
                List<int> cMatchIndexList = new List<int>();

                // Rows whose test kV is not the missing marker count as measured. Their indexes
                // are collected in list order.
                for (int i = 0; i < cOverallTestList.Count; i++)
                {
                    if (cOverallTestList[i].TestkV != double.MinValue)
                    {
                        cMatchIndexList.Add(i);
                    }
                }
                // With no measured row the list is rebuilt from defaults. Otherwise only the first
                // row with a measured kV is kept and renumbered as line "1".
                switch (cMatchIndexList.Count)
                {
                    case 0:
                        {
                            ((Reactor)oSession.Apparatus).BuildOverallTestList(eReactorConfiguration);
                            break;
                        }

                    default:
                        {
                            // For example, rows with kV missing, 10 and 12 keep only the 10 kV
                            // row, now numbered line "1".
                            cNewOverallTestList.Add(cOverallTestList[cMatchIndexList[0]]);
                            cNewOverallTestList[0].LineId = "1";
                            oSession.Apparatus.OverallTests = cNewOverallTestList;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Rebuilds each empty reactor overall list from the nameplate configuration. It runs after
        /// the insulation labelling, so a rebuilt list carries whatever labels the builder gives
        /// it.
        /// </summary>
        private void FixEmptyReactorOverallTestList(DataModel oModel)
        {
            EReactorConfig eReactorConfiguration = ((ReactorNameplate)oModel.Nameplate).ReactorConfiguration;

            foreach (DtaSession oSession in oModel.DtaSession)
            {
                // A reactor with no overall rows gets a freshly built list, so later steps never
                // see an empty one.
                if (oSession.Apparatus.OverallTests.Count == 0)
                {
                    ((Reactor)oSession.Apparatus).BuildOverallTestList(eReactorConfiguration);
                }
            }
        }

        /// <summary>
        /// Labels reactor overall rows by count. The loop walks the shared model field, which is
        /// the same object as oModel when called from ApplyUpdates.
        /// </summary>
        private void AddReactorOverallInsulationValues(DataModel oModel, EInsulation[] cInsulationDefs)
        {
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                List<OverallTest> cOverallTests = oSession.Apparatus.OverallTests;
                if (cOverallTests == null) continue;

                // A single row takes definition index 12, the last of the 13. A 13-row list is
                // labelled by position. Any other count is left as it is.
                switch (cOverallTests.Count)
                {
                    case 1:
                        cOverallTests[0].Insulation = cInsulationDefs[12];
                        break;
                    case 13:
                        for (int i = 0; i < cOverallTests.Count; i++)
                        {
                            cOverallTests[i].Insulation = cInsulationDefs[i];
                        }
                        break;
                }
            }
        }

        private void AddDryTypeTransformerInsulationValuesAndLineIds(DataModel oModel)
        {
            // One variable is reused for both lists of each session.
            List<DryTypeOverallTest> cOverallTestList = null;

            foreach (DtaSession oSession in oModel.DtaSession)
            {
                // Position 0 is the overall list and 1 the tip-up list. Both are labelled and
                // numbered from "1" when their length matches the definitions.
                for (int iPosition = 0; iPosition < 2; iPosition++)
                {
                    if (iPosition == 0)
                    {
                        cOverallTestList = ((DryTypeTransformer)oSession.Apparatus).DryTypeOverallTest;
                    }
                    else
                    {
                        cOverallTestList = ((DryTypeTransformer)oSession.Apparatus).DryTypeTipUpTest;
                    }

                    // A list whose length differs from the table keeps both its labels and its
                    // line ids.
                    if (cOverallTestList != null && (cOverallTestList.Count == DryTypeTransformer.DryTypeTranformerInsulationDefs.Length))
                    {
                        for (int i = 0; i < cOverallTestList.Count; i++)
                        {
                            cOverallTestList[i].Insulation = DryTypeTransformer.DryTypeTranformerInsulationDefs[i];
                            // For example, the third row is labelled with table entry 2 and gets
                            // line id "3".
                            cOverallTestList[i].LineId = (i + 1).ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks every session's variable-frequency tests. Sessions with no list are skipped.
        /// </summary>
        private void Fix_VariableFreqPF_M7SingleCircuitDescriptions()
        {
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                List<FdsTest> cVFPFTests = oSession.Apparatus.FdsTests;
                if (cVFPFTests != null)
                {
                    foreach (FdsTest oTest in cVFPFTests)
                    {
                        // On single-HV M7 setups the HV2 cable state is set to HV1 for every test.
                        oTest.M7SingleCableStates.HV2 = ECableStates.HV1;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same HV2-to-HV1 change to configurable power factor tests. Sessions with no
        /// list are skipped.
        /// </summary>
        private void Fix_ConfigPF_M7SingleCircuitDescription()
        {
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                List<ConfigurablePowerFactorTest> cConfigPFTests = oSession.Apparatus.ConfigurablePowerFactorTests;
                if (cConfigPFTests != null)
                {
                    foreach (ConfigurablePowerFactorTest oTest in cConfigPFTests)
                    {
                        oTest.M7SingleCableStates.HV2 = ECableStates.HV1;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the nameplate type for coupling capacitors and potential transformers. Only the
        /// coupling capacitor TCT types lead to a change.
        /// </summary>
        private void Fix_DtaRTE(DataModel oModel)
        {
            if (oModel.ApparatusType != EApparatus.CouplingCapacitor && oModel.ApparatusType != EApparatus.PotentialTransformer)
            {
                return;
            }

            // The early return leaves exactly one of the two cases to run, and each case assigns
            // sType before it is read.
            string sType;
            switch (oModel.ApparatusType)
            {
                case EApparatus.PotentialTransformer:
                    {
                        sType = ((PotentialTransformerNameplate)oModel.Nameplate).Type;
                        break;
                    }
                case EApparatus.CouplingCapacitor:
                    {
                        sType = ((CouplingCapacitorNameplate)oModel.Nameplate).Type;
                        // Only the TCT coupling capacitor types get their overall list rebuilt.
                        // The potential transformer branch reads the type and changes nothing.
                        if (sType == RteType_TCT63 || sType == RteType_TCT90 || sType == RteType_TCT225 || sType == RteType_TCT400)
                        {
                            FixTCTOverallTests(oModel);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Rebuilds each session's coupling capacitor overall list as UST whenever it does not have
        /// exactly three rows.
        /// </summary>
        private void FixTCTOverallTests(DataModel oModel)
        {
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                List<CouplingCapacitorOverallTest> cOverallTests = oModel.GetCouplingCapacitorOverallTestList(oSession);

                // A list that does not have three rows is rebuilt as UST.
                if (cOverallTests.Count != 3)
                {
                    ((CouplingCapacitor)oSession.Apparatus).BuildOverallTest(ECapArrangement.UST);
                }
            }
        }

        /// <summary>
        /// Bushing nameplates marked Low voltage on apparatus that has a tertiary winding are
        /// re-derived from the designation when that designation contains "Y".
        /// </summary>
        private void FixBushingNameplateIncorrectTertiaryWinding(DataModel oModel)
        {
            if (!oModel.ApparatusHasTertiaryWinding())
            {
                return;
            }

            // Every bushing nameplate is checked, but only in-service ones marked Low voltage can
            // change.
            foreach (BushingNameplate oBushingNameplate in oModel.Nameplate.BushingNameplateList)
            {
                if (oBushingNameplate.Status == EBushingStatus.InService &&
                    oBushingNameplate.Voltage == EBushingVoltage.Low)
                {
                    Bushing oBushing = oModel.FindBushingWithDesignation(oBushingNameplate.Id);
                   
                    if (oBushing.Designation.Contains("Y"))
                    {
                        // For example, a nameplate marked Low whose bushing designation contains
                        // "Y" takes whatever voltage class the model derives from that
                        // designation.
                        oBushingNameplate.Voltage = oModel.GetVoltageWindingFromBushingDesignator(oBushing.Designation);
                    }
                }
            }
        }

        /// <summary>
        /// Labels the three coupling capacitor lists of each session, each one against its own
        /// definition table.
        /// </summary>
        private void AddCouplingCapacitorOverallInsulationValues(DataModel oModel)
        {
            EInsulation[] cInsulationDefs = null;
            List<CouplingCapacitorOverallTest> cOverallTests = null;

            foreach (DtaSession oSession in oModel.DtaSession)
            {
                // Index 0 selects the main list, 1 the alternate list and 2 the supplemental list.
                for (int i = 0; i < 3; i++)
                {
                    switch (i)
                    {
                        case 0:
                            cOverallTests = ((CouplingCapacitor)oSession.Apparatus).OverallTest;
                            cInsulationDefs = CouplingCapacitor.CouplingCapacitorOverallInsulationDefs;
                            break;
                        case 1:
                            cOverallTests = ((CouplingCapacitor)oSession.Apparatus).AlternateOverallTest;
                            cInsulationDefs = CouplingCapacitor.CouplingCapacitorAlternateInsulationDefs;
                            break;
                        case 2:
                            cOverallTests = ((CouplingCapacitor)oSession.Apparatus).SupplementalOverallTest;
                            cInsulationDefs = CouplingCapacitor.CouplingCapacitorSupplementalInsulationDefs;
                            break;
                    }
                    // Labels are assigned only when the list is no longer than its definition
                    // table, so indexing stays in range.
                    if (cOverallTests.Count <= cInsulationDefs.Length)
                    {
                        for (int index = 0; index < cOverallTests.Count; index++)
                        {
                            cOverallTests[index].Insulation = cInsulationDefs[index];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the Cap Bank overall test list for the max test kv if needed 
        /// </summary>
        /// <param name="oModel"></param>
        private void AddCapBankMaxTestkV(DataModel oModel)
        {
            List<CapacitorBankOverallTest> cOverallTests = null;

            foreach (DtaSession oSession in oModel.DtaSession)
            {
                // Index 0 selects the overall list, 1 the group list and 2 the neutral list.
                for (int i = 0; i < 3; i++)
                {
                    switch (i)
                    {
                        case 0:
                            cOverallTests = ((CapacitorBank)oSession.Apparatus).OverallTest;
                            break;
                        case 1:
                            cOverallTests = ((CapacitorBank)oSession.Apparatus).OverallTestGroup;
                            break;
                        case 2:
                            cOverallTests = ((CapacitorBank)oSession.Apparatus).NeutralTestGroup;
                            break;
                    }
                    // A list where no row has a requested kV gets the preference's external
                    // reference kV on every row. A list where any row has one is left alone.
                    bool bFoundTestkV = false;
                    foreach(CapacitorBankOverallTest oOverallTest in cOverallTests)
                    {
                        if (oOverallTest.RequestedTestkV != double.MinValue)
                        {
                            bFoundTestkV = true;
                            break;
                        }
                    }
                    if (!bFoundTestkV)
                    {
                        foreach (CapacitorBankOverallTest oOverallTest in cOverallTests)
                        {
                            // The preference value is read at upgrade time, so the kV written
                            // depends on the preferences of the program running the upgrade.
                            oOverallTest.RequestedTestkV = SessionDtaPreferences.Current.ExtRefTestkV;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Updates files to the new DFR test setup fields to the default
        /// </summary>
        /// <param name="oModel">The data model to update</param>
        private void UpdateDfrTestSetup(DataModel oModel)
        {
            // Every DFR overall test in every session is reset the same way.
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                foreach(DfrTestOverall oDfrOverall in oModel.GetDfrTestListOverall(oSession))
                {
                    // Fast DFR is turned off and the time estimate recomputed, so the estimate
                    // matches the restored full sweep.
                    oDfrOverall.FastDFR = false;
                    oDfrOverall.TestTimeEstimateInHours = oDfrOverall.CalculateTestTimeEstimateInHours();
                }
            }
        }
       
    /// <summary>
    /// Marks DFR results that hold only zero values as having no results.
    /// </summary>
    /// <param name="oModel">the data model to update</param>
        private void FixDfrResultsStatus(DataModel oModel)
        {
            // Every DFR result of every overall test in every session is checked.
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                foreach (DfrTestOverall oDfrOverall in oModel.GetDfrTestListOverall(oSession))
                {
                    foreach (DfrResultsBase oDfrResults in oDfrOverall.DfrTestResults)
                    {
                        // A result marked as having results, whose frequency, voltage, amps and
                        // watts are all zero, is treated as empty.
                        if (oDfrResults.ResultStatus == EDFRResultStatus.HaveResults && 
                            oDfrResults.Frequency == 0 &&
                            oDfrResults.Voltage == 0 &&
                            oDfrResults.Amps == 0 &&
                            oDfrResults.Watts == 0)
                        {
                            // Results with any non-zero value, or already marked otherwise, keep
                            // their status.
                            oDfrResults.ResultStatus = EDFRResultStatus.NoResults;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This method will set the requested test kV for the rotating machinery apparatus by
        /// copying over the rounded test kV if the requested is not set.
        /// </summary>
        /// <param name="oModel">the data model to update</param>
        private void AddRotatingMachineryRequestedTestkV(DataModel oModel)
        {
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                RMOverallTestRow oRotorRow = ((RotatingMachinery)oSession.Apparatus).OverallTest.RotorTestRow;
                // A requested kV is copied from the measured kV rounded to one decimal only when
                // it is missing. For example, 10.26 gives 10.3.
                if (oRotorRow.RequestedTestkV == double.MinValue && oRotorRow.TestkV != double.MinValue)
                {
                    oRotorRow.RequestedTestkV = Math.Round(oRotorRow.TestkV, 1);
                }
                foreach (RMOverallTestRow overallRow in((RotatingMachinery)oSession.Apparatus).OverallTest.TestRows)
                {
                    if (overallRow.RequestedTestkV == double.MinValue && overallRow.TestkV != double.MinValue)
                    {
                        overallRow.RequestedTestkV = Math.Round(overallRow.TestkV, 1);
                    }
                }
            }
        }
        /// <summary>
        /// This method will set the requested test kV for the cables and potheads apparatus by
        /// copying over the rounded test kV if the requested is not set.
        /// </summary>
        /// <param name="oModel"></param>
        private void AddCablesAndPotHeadsRequestedTestkV(DataModel oModel)
        {
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                foreach(CATOverallTest oOverall in ((CablesAndTerminations)oSession.Apparatus).OverallTest)
                {
                    if(oOverall.RequestedTestkV == double.MinValue && oOverall.TestkV != double.MinValue)
                    {
                        oOverall.RequestedTestkV = Math.Round(oOverall.TestkV, 1);
                    }
                }
            }
        }        

        /// <summary>
        /// Adds in the "C" designator to LRResultsField.PhaseDesignations
        /// </summary>
        /// <param name="oModel"></param>
        private void FixLRResultsFieldsPhaseDesignator(DataModel oModel)
        {
            // Transformer sessions have their high and low per-phase lists set. Three-winding
            // transformers and autotransformers with tertiary also have their four extra per-phase
            // lists set.
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                if(oSession.Apparatus is Transformer)
                {
                    Transformer oTransformer = (Transformer)oSession.Apparatus;
                       
                    FixLRPerPhase(oTransformer.LRPerPhaseHi);
                   
                    FixLRPerPhase(oTransformer.LRPerPhaseLo);

                    if(oSession.Apparatus is ThreeWindingTransformer)
                    {
                        ThreeWindingTransformer oThreeWind = (ThreeWindingTransformer)oSession.Apparatus;
                       
                        FixLRPerPhase(oThreeWind.LRPerPhaseHiHT);
                       
                        FixLRPerPhase(oThreeWind.LRPerPhaseHiLT);
                       
                        FixLRPerPhase(oThreeWind.LRPerPhaseLoHT);
                       
                        FixLRPerPhase(oThreeWind.LRPerPhaseLoLT);
                    }
                    else if(oSession.Apparatus is AutoTransformerWithTertiary)
                    {
                        AutoTransformerWithTertiary oAutoWithTertiary = (AutoTransformerWithTertiary)oSession.Apparatus;
                        
                        FixLRPerPhase(oAutoWithTertiary.LRPerPhaseHiHT);
                      
                        FixLRPerPhase(oAutoWithTertiary.LRPerPhaseHiLT);
                       
                        FixLRPerPhase(oAutoWithTertiary.LRPerPhaseLoHT);
                      
                        FixLRPerPhase(oAutoWithTertiary.LRPerPhaseLoLT);
                    }
                }
                else if(oSession.Apparatus is MiscellaneousApparatus)
                {
                    // Miscellaneous apparatus has only high and low per-phase lists.
                    MiscellaneousApparatus oMisc = (MiscellaneousApparatus)oSession.Apparatus;
                    
                    FixLRPerPhase(oMisc.LRPerPhaseHi);
                    
                    FixLRPerPhase(oMisc.LRPerPhaseLo);
                }
            }
        }

        /// <summary>
        /// Sets the LRResultsField.PhaseDesignator value to the proper phase for each
        /// LRPerPhase record in the list.
        /// </summary>
        /// <param name="cLRPerPhase">the list of leakage per phases to update</param>
        private void FixLRPerPhase(List<LRPerPhase> cLRPerPhase)
        {
            // Every phase-C row is labelled PhaseC, whatever it held before.
            foreach(LRPerPhase oLRPerPhase in cLRPerPhase)
            {
                // Only the C test of each per-phase record changes. The A and B tests keep their
                // designations.
                oLRPerPhase.LRTestC.LRResultsFields.PhaseDesignations = EPhaseDesignations.PhaseC;
            }
        }

        /// <summary>
        /// Numbers the Line IDs of the manually entered breaker test rows.
        /// </summary>
        /// <param name="oModel"></param>
        private void AddLineIdsToBreakerManuallyEnteredTests(DataModel oModel)
        {
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                // The cast holds because the caller reaches this method only for breaker types.
                Breaker oBreaker = (Breaker)oSession.Apparatus;
                string sLineId;

                int iRow = 1;
                // Each breaker list is numbered from "1" in its current order. Only ids that
                // differ are written.
                foreach(BreakerInsulationResistanceField oBreakerIr in oBreaker.InsulationTest.IRFields)
                {
                    sLineId = iRow.ToString();
                    if (oBreakerIr.LineId != sLineId)
                    {
                        oBreakerIr.LineId = sLineId;
                    }
                    ++iRow;
                }

                iRow = 1;
                foreach(BreakerContactResistanceField oBreakerCr in oBreaker.ContactResistanceTest.CRFields)
                {
                    sLineId = iRow.ToString();
                    if (oBreakerCr.LineId != sLineId)
                    {
                        oBreakerCr.LineId = sLineId;
                    }
                    ++iRow;
                }

                // The high potential test may be absent and is checked for null. The insulation
                // and contact resistance tests are walked without a check.
                if (oBreaker.HighPotTest != null)
                {
                    iRow = 1;
                    foreach(BreakerHighPotentialField oBreakerHp in oBreaker.HighPotTest.HPFields)
                    {
                        sLineId = iRow.ToString();
                        if (oBreakerHp.LineId != sLineId)
                        {
                            oBreakerHp.LineId = sLineId;
                        }
                        ++iRow;
                    }
                }
            }
        }

        /// <summary>
        /// Drops tap changer nameplates of Undefined type unless a test or leakage reactance record
        /// refers to them. The list is rebuilt in place so other references to it stay valid.
        /// </summary>
        private void RemoveTapChangerNameplatesWithTypeUndefined(DataModel oModel)
        {       
            // The returned list is edited in place below, so the model's own list is changed.
            List<TapChangerNameplate> cTapChangerNameplates = oModel.GetTapChangerNameplateList();
            List<TapChangerNameplate> cTapChangerNameplatesOrig = new List<TapChangerNameplate>();
            
            // A null list means there are no tap changer nameplates to filter.
            if (cTapChangerNameplates == null)
            {
                return;
            }

            foreach (TapChangerNameplate oTapChangerNameplate in cTapChangerNameplates)
            {
                if (oTapChangerNameplate.TapChangerType != ETapChangerType.Undefined)
                {
                    cTapChangerNameplatesOrig.Add(oTapChangerNameplate);
                }
                else
                {
                    // Both reference counts come from the model, across tests and leakage
                    // reactance records.
                    int iTapChangerReferenceCount = oModel.GetTapChangerReferenceTestCount(oTapChangerNameplate);
                    int iLRTapChangerReferenceCount = oModel.GetLRTapChangerReferenceCount(oTapChangerNameplate);
                    if (iTapChangerReferenceCount > 0 || iLRTapChangerReferenceCount > 0)
                    {
                        cTapChangerNameplatesOrig.Add(oTapChangerNameplate);
                    }
                }
            }

            // For example, nameplates [LTC, Undefined with no references, DETC] become [LTC,
            // DETC]. An unchanged count leaves the list untouched.
            if (cTapChangerNameplates.Count != cTapChangerNameplatesOrig.Count)
            {
                cTapChangerNameplates.Clear();
                foreach (TapChangerNameplate oTapChangerNameplate in cTapChangerNameplatesOrig)
                {
                    cTapChangerNameplates.Add(oTapChangerNameplate);
                }
            }
        }

        /// <summary>
        /// Voltage regulators keep only LTC nameplates, and DETC session entries are removed.
        /// Nameplates of any other type are dropped from the list as well.
        /// </summary>
        private void RemoveDETCsFromVoltageRegulators(DataModel oModel)
        {
            if (oModel.ApparatusType != EApparatus.VoltageRegulator) return;

            List<TapChangerNameplate> cChangerNamePlates = m_oModel.GetTapChangerNameplateList();
            List<TapChangerNameplate> cNewTCList = new List<TapChangerNameplate>();
            if (cChangerNamePlates == null || cChangerNamePlates.Count == 0)
            {
                return;
            }

            // Ids of DETC nameplates are collected so that session entries can be matched against
            // them.
            List<Guid> cDETC_Ids = new List<Guid>();
            foreach (TapChangerNameplate oTapChangerNameplate in cChangerNamePlates)
            {
                switch (oTapChangerNameplate.TapChangerType)
                {
                    case ETapChangerType.DETC:
                        cDETC_Ids.Add(oTapChangerNameplate.Id);
                        break;
                    case ETapChangerType.LTC:
                        cNewTCList.Add(oTapChangerNameplate);
                        break;
                }
            }

            // With no DETC present, the nameplate list is left untouched, so nameplates of other
            // non-LTC types also stay.
            if (cDETC_Ids.Count == 0)
            {
                return;
            }

            // The list is cleared and refilled in place rather than replaced, so the model keeps
            // the same list object.
            cChangerNamePlates.Clear();
            foreach (TapChangerNameplate oTapChangerNameplate in cNewTCList)
            {
                cChangerNamePlates.Add(oTapChangerNameplate);
            }

            foreach (DtaSession oSession in oModel.DtaSession)
            {
                // Sessions with at most one tap changer are left as they are.
                if (oSession.Apparatus.TapChangers == null || oSession.Apparatus.TapChangers.Count <= 1)
                {
                    continue;
                }

                List<TapChanger> cNewSessionTCList = new List<TapChanger>();
                foreach (TapChanger oSessionTapChanger in oSession.Apparatus.TapChangers)
                {
                    bool bSessionTC_Filtered = false;

                    // A session entry is dropped when its id equals any DETC nameplate id.
                    foreach (Guid id in cDETC_Ids)
                    {
                        if (oSessionTapChanger.Id == id)
                        {
                            bSessionTC_Filtered = true;
                            break;
                        }
                    }
                    if (!bSessionTC_Filtered)
                    {
                        cNewSessionTCList.Add(oSessionTapChanger);
                    }
                }
                // The session list is replaced only when something was dropped.
                if (cNewSessionTCList.Count < oSession.Apparatus.TapChangers.Count)
                {
                    oSession.Apparatus.TapChangers = cNewSessionTCList;
                }
            }
        }

        /// <summary>
        /// Assigns a default winding to tap changer nameplates that have none. This runs before tap
        /// changer references are matched against windings.
        /// </summary>
        private void AddWindingToTapChangerNameplate(DataModel oModel)
        {
            List<TapChangerNameplate> cTapChangerNameplates = oModel.GetTapChangerNameplateList();
            
            if (cTapChangerNameplates != null)
            {
                foreach (TapChangerNameplate oTapChangerNameplate in cTapChangerNameplates)
                {
                    // Only undefined windings are set. DETCs go on High, LTCs go on High for
                    // voltage regulators and on Low otherwise.
                    if (oTapChangerNameplate.Winding == EWinding.Undefined)
                    {
                        // Nameplates of any type other than DETC or LTC keep an Undefined winding.
                        if (oTapChangerNameplate.TapChangerType == ETapChangerType.DETC)
                        {
                            oTapChangerNameplate.Winding = EWinding.High;
                        }
                        else if (oTapChangerNameplate.TapChangerType == ETapChangerType.LTC)
                        {
                            if (oModel.ApparatusType == EApparatus.VoltageRegulator)
                            {
                                oTapChangerNameplate.Winding = EWinding.High;
                            }
                            else
                            {
                                oTapChangerNameplate.Winding = EWinding.Low;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills missing raise and lower steps from defaults: DETC 2 up and 2 down out of 5, LTC 16
        /// up and 16 down out of 33. Files from 6.0 up to but not including 7.5 have their total
        /// forced to that default. Other files keep their total, capped at 21 for DETC or 67 for
        /// LTC.
        /// </summary>
        private void AddStepsToChangerNameplate(DataModel oModel, long lMajorMinorPointBuild)
        {
            List<TapChangerNameplate> cTapChangerNameplates = oModel.GetTapChangerNameplateList();
            bool bAdjustStepsDown = false;

            if (lMajorMinorPointBuild < VersionStringHelpers.VersionToLong("7.5.0.0000") &&
                lMajorMinorPointBuild >= VersionStringHelpers.VersionToLong("6.0.0.0000"))
            {
                // For example, a 7.4 file with 10 DETC steps is forced to 5. A 7.5 file, or a
                // version-less file treated as 5.0, keeps 10 and has it split instead.
                bAdjustStepsDown = true;
            }

            if (cTapChangerNameplates != null)
            {
                foreach (TapChangerNameplate oTapChangerNameplate in cTapChangerNameplates)
                {
                    // Only nameplates missing both raise and lower steps get defaults. A nameplate
                    // with either one set goes straight to the total recompute below.
                    if (oTapChangerNameplate.StepsDown == Int32.MinValue && oTapChangerNameplate.StepsUp == Int32.MinValue)// missing raise and lower steps
                    {
                        int iExpectedSteps = 0;
                        int iMaxSteps = 0;

                        if (oTapChangerNameplate.TapChangerType == ETapChangerType.DETC)
                        {
                            oTapChangerNameplate.StepsUp = 2;
                            oTapChangerNameplate.StepsDown = 2;
                            iExpectedSteps = 5;
                            if (bAdjustStepsDown)
                            {
                                oTapChangerNameplate.Steps = 5;
                                iMaxSteps = 5;
                            }
                            else
                            {
                                if (oTapChangerNameplate.Steps > 21)//I.E. adding fix for bad DETC field entry.
                                {
                                    oTapChangerNameplate.Steps = 21;
                                }
                                iMaxSteps = 21;
                            }
                        }
                        else if (oTapChangerNameplate.TapChangerType == ETapChangerType.LTC)
                        {
                            oTapChangerNameplate.StepsUp = 16;
                            oTapChangerNameplate.StepsDown = 16;
                            iExpectedSteps = 33;
                            if (bAdjustStepsDown)
                            {
                                oTapChangerNameplate.Steps = 33;
                                iMaxSteps = 33;
                            }
                            else
                            {
                                if (oTapChangerNameplate.Steps > 67)//I.E. bad value entered
                                {
                                    oTapChangerNameplate.Steps = 67;
                                }
                                iMaxSteps = 67;
                            }
                        }

                        // A non-default total is split evenly, with the odd step given to raise.
                        // For 10 steps, 9/2 = 4 gives 5 up and 4 down; for 9 steps it gives 4 up
                        // and 4 down.
                        if (oTapChangerNameplate.Steps != Int32.MinValue && oTapChangerNameplate.Steps != 0 &&
                            oTapChangerNameplate.Steps != iExpectedSteps && oTapChangerNameplate.Steps <= iMaxSteps)
                        {
                            int iEquallyDistributedSteps = (oTapChangerNameplate.Steps - 1) / 2;
                            int iBiasedUpSteps = iEquallyDistributedSteps + ((oTapChangerNameplate.Steps - 1) % 2);
                            int iBiasedDnSteps = iEquallyDistributedSteps;

                            // The converter compares the default split just set with the biased
                            // split, for this nameplate's positions across the model.
                            TapChangerPositionConverter oConverter =
                                new TapChangerPositionConverter(oModel, oTapChangerNameplate.Id, oTapChangerNameplate.StepsUp, oTapChangerNameplate.StepsDown, iBiasedUpSteps, iBiasedDnSteps, 1, 1);
                            List<TapChangerPositionChangeLog> cTapChangerPositionChangelog = new List<TapChangerPositionChangeLog>();
                            // When no position needs to change, the else branch applies the new
                            // split directly.
                            if (oConverter.AreTapChangerPositionChangesRequired(cTapChangerPositionChangelog))
                            {
                                // Positions are converted only if every existing position maps
                                // into the new split. Otherwise the defaults set above stay in
                                // place.
                                if ((oConverter.CountUnmappablePositions(cTapChangerPositionChangelog) == 0))
                                {
                                    oConverter.ConvertAllTapChangerPositions(cTapChangerPositionChangelog);
                                    // Only exceptions are written to the nameplate notes, after
                                    // every position has been converted.
                                    oConverter.WriteLogToNameplateNotes(cTapChangerPositionChangelog, TapChangerPositionChangeLog.ReportType.ExceptionsOnly);
                                    oTapChangerNameplate.StepsUp = iBiasedUpSteps;
                                    oTapChangerNameplate.StepsDown = iBiasedDnSteps;
                                }
                            }
                            else
                            {
                                oTapChangerNameplate.StepsUp = iBiasedUpSteps;
                                oTapChangerNameplate.StepsDown = iBiasedDnSteps;
                            }
                        }
                        else
                        {
                            // A total that is zero, missing, equal to the default or above the cap
                            // falls back to the default. For DETC that is 5 and for LTC 33.
                            oTapChangerNameplate.Steps = iExpectedSteps;//No values in, so use a default value
                        }
                    }

                    // The total is recomputed whenever all three parts are known. For example, 16
                    // up + 16 down + 1 neutral = 33.
                    if (oTapChangerNameplate.StepsUp != int.MinValue && oTapChangerNameplate.StepsDown != int.MinValue && oTapChangerNameplate.NeutralPositions != int.MinValue)
                    {
                        oTapChangerNameplate.Steps = oTapChangerNameplate.StepsUp + oTapChangerNameplate.StepsDown + oTapChangerNameplate.NeutralPositions;
                    }

                }
            }
        }

        /// <summary>
        /// Recomputes the tap changer total from raise, lower and neutral counts wherever all three
        /// are known. Nameplates missing any part keep their total.
        /// </summary>
        private void FixTapChangerNameplateStepsField(DataModel oModel)
        {
            List<TapChangerNameplate> cTapChangerNameplates = m_oModel.GetTapChangerNameplateList();

            if (cTapChangerNameplates != null)
            {
                foreach (TapChangerNameplate oTapChangerNameplate in cTapChangerNameplates)
                {
                    if (oTapChangerNameplate.StepsUp != int.MinValue && oTapChangerNameplate.StepsDown != int.MinValue && oTapChangerNameplate.NeutralPositions != int.MinValue)
                    {
                        oTapChangerNameplate.Steps = oTapChangerNameplate.StepsUp + oTapChangerNameplate.StepsDown + oTapChangerNameplate.NeutralPositions;
                    }
                }
            }
        }

        /// <summary>
        /// Moves legacy dry-type DETC voltage connections into the shared custom tap list. Voltages
        /// are converted from volts to kV, so 13800 becomes 13.8. Nothing is moved when the custom
        /// tap list already has entries.
        /// </summary>
        public void ConvertCustomDETCVoltages(DataModel oModel)
        {
            // The nameplates and the shared custom tap list come from one object.
            TapChangerNameplates cTCNameplates = m_oModel.GetTapChangerNameplates();

            foreach (TapChangerNameplate oTapChangerNameplate in cTCNameplates.NameplateList)
            {
                if (oTapChangerNameplate.TapChangerType == ETapChangerType.DETC && oTapChangerNameplate.NamingPreference == ETapNamingPreference.DETCCustom)
                {
                    oTapChangerNameplate.NamingPreference = ETapNamingPreference.DETCNumeric;// after moving over the data, we use the DETC count to tell us how many custom taps are in the file.
                    List<DryTypeDETCConnection> cDETCConnections = oTapChangerNameplate.Old_DryTypeDETCConnections;
                    // The preference has already been switched at this point, so a custom
                    // nameplate with no legacy connections still becomes numeric.
                    if (cDETCConnections == null || cDETCConnections.Count == 0)
                    {
                        continue;
                    }
                    // With more than one custom DETC nameplate, only the first one that has
                    // connections fills the list. The list is no longer empty for the rest.
                    if (cTCNameplates.CustomTapList.Count == 0)
                    {
                        // The number of positions caps how many taps are created. For example, 2
                        // up, 2 down and 1 neutral allow 5.
                        int iNumOfDETCs = oTapChangerNameplate.StepsUp + oTapChangerNameplate.StepsDown + oTapChangerNameplate.NeutralPositions;
                        int iIndex = 0;
                        foreach (DryTypeDETCConnection oCon in cDETCConnections)
                        {
                            // Blank connections are skipped, but iIndex still advances, so each
                            // tap keeps the position number of its row.
                            if (oCon.Connection.Trim().Length != 0)
                            {
                                CustomTap oTap = new CustomTap();
                                oTap.kV = oCon.Volts;
                                if (oTap.kV != double.MinValue)
                                {
                                    // A missing voltage stays as the missing marker instead of
                                    // being divided.
                                    oTap.kV /= 1000;
                                }
                                oTap.Amps = oCon.Amps;
                                // Each tap is assigned the nameplate's winding.
                                oTap.Winding = oTapChangerNameplate.Winding;
                                // Each tap refers back to this nameplate at its row position.
                                TapChangerRefFields oRef = new TapChangerRefFields(oTapChangerNameplate.Id, iIndex, ETapChangerType.DETC);
                                oTap.TapChangers.References.Add(oRef);
                                cTCNameplates.CustomTapList.Add(oTap);
                                // Stops once the list holds as many taps as the nameplate has
                                // positions.
                                if (cTCNameplates.CustomTapList.Count == iNumOfDETCs)
                                {
                                    break;
                                }
                            }
                            ++iIndex;
                        }
                    }
                    // Legacy connections are dropped after the move. They are dropped even when
                    // the custom list already had entries and nothing was moved.
                    oTapChangerNameplate.DryTypeDETCConnections = null;
                }
            }
        }

        /// <summary>
        /// Converts the old single DETC and LTC ids on leakage reactance nameplates into tap
        /// changer references. A reference is kept only when the tap changer's winding belongs to
        /// the pair. A nameplate left without references is deleted if the pair has tap changers
        /// and nothing refers to the nameplate.
        /// </summary>
        private void FixLRNameplateWithTapChangerWinding(DataModel oModel)
        {
            // Every defined winding pair is processed in turn.
            foreach (EWindingPairs eWindingPair in System.Enum.GetValues(typeof(EWindingPairs)))
            {
                if (eWindingPair == EWindingPairs.Undefined)
                {
                    continue;
                }
                // A pair with no leakage reactance list is skipped.
                List<LReactanceNameplate> cLR_NPList = oModel.GetLRNameplateList(eWindingPair);
                if (cLR_NPList != null)
                {
                    // Nameplates to delete are gathered and deleted after the loop, so the list is
                    // not changed while it is being walked.
                    List<LReactanceNameplate> cLR_NPList_BadDETC_LTC_Ids = new List<LReactanceNameplate>();
                    foreach (LReactanceNameplate oLReactanceNameplate in cLR_NPList)
                    {
                        Guid oDETCId = oLReactanceNameplate.DETCId;
                        Guid oLTCId = oLReactanceNameplate.LTCId;
                        int iDETCPosition = oLReactanceNameplate.LReactanceFields.DETCPosition;
                        int iLTCPosition = oLReactanceNameplate.LReactanceFields.LTCPosition;

                        // The old fields are cleared before the new references are added, so
                        // running this again adds nothing.
                        oLReactanceNameplate.DETCId = Guid.Empty;
                        oLReactanceNameplate.LTCId = Guid.Empty;
                        oLReactanceNameplate.LReactanceFields.DETCPosition = DataModel.NO_DETC_POSITION;
                        oLReactanceNameplate.LReactanceFields.LTCPosition = DataModel.NO_LTC_POSITION;

                        if (oDETCId != Guid.Empty)
                        {
                            TapChangerNameplate oTapChangerNameplateDETC = oModel.FindTapChanger(oDETCId);
                            if (oTapChangerNameplateDETC != null)
                            {
                                // A reference is added only when the DETC's winding is one of the
                                // two windings of this pair.
                                EWinding eWinding1 = DataModel.GetWinding1FromWindingPair(eWindingPair);
                                EWinding eWinding2 = DataModel.GetWinding2FromWindingPair(eWindingPair);
                                if (eWinding1 == oTapChangerNameplateDETC.Winding || eWinding2 == oTapChangerNameplateDETC.Winding)
                                {
                                    oLReactanceNameplate.TapChangers.Add(oTapChangerNameplateDETC, iDETCPosition);
                                }
                            }
                        }

                        if (oLTCId != Guid.Empty)
                        {
                            TapChangerNameplate oTapChangerNameplateLTC = oModel.FindTapChanger(oLTCId);
                            if (oTapChangerNameplateLTC != null)
                            {
                                EWinding eWinding1 = DataModel.GetWinding1FromWindingPair(eWindingPair);
                                EWinding eWinding2 = DataModel.GetWinding2FromWindingPair(eWindingPair);
                                if (eWinding1 == oTapChangerNameplateLTC.Winding || eWinding2 == oTapChangerNameplateLTC.Winding)
                                {
                                    oLReactanceNameplate.TapChangers.Add(oTapChangerNameplateLTC, iLTCPosition);
                                }
                            }
                        }

                        // A nameplate that ends with no references is deleted only when the pair's
                        // windings carry tap changers and nothing refers to the nameplate.
                        if (oLReactanceNameplate.TapChangers.References.Count == 0)
                        {
                            List<TapChangerNameplate> cTapChangerHighList = oModel.GetTapChangerListByWinding(DataModel.GetWinding1FromWindingPair(eWindingPair));
                            List<TapChangerNameplate> cTapChangerLowList = oModel.GetTapChangerListByWinding(DataModel.GetWinding2FromWindingPair(eWindingPair));
                            if (cTapChangerHighList.Count > 0 || cTapChangerLowList.Count > 0)
                            {
                                if (oModel.GetLeakageReactanceReferenceCount(oLReactanceNameplate.Id) == 0)
                                {
                                    cLR_NPList_BadDETC_LTC_Ids.Add(oLReactanceNameplate);
                                }
                            }
                        }
                    }

                    if (cLR_NPList_BadDETC_LTC_Ids.Count > 0)
                    {
                        foreach (LReactanceNameplate oLRNameplate in cLR_NPList_BadDETC_LTC_Ids)
                        {
                            // Deletion goes through the model so that the record is removed from
                            // the pair's list.
                            oModel.DeleteLReactanceRecord(oLRNameplate, eWindingPair);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts old single DETC and LTC fields in every session's ratio, exciting and manual
        /// winding resistance tests into tap changer references, one winding pair at a time.
        /// </summary>
        private void FixTestsWithTapChangerWinding(DataModel oModel)
        {
            foreach (EWindingPairs eWindingPair in System.Enum.GetValues(typeof(EWindingPairs)))
            {
                if (eWindingPair == EWindingPairs.Undefined)
                {
                    continue;
                }

                switch (oModel.ApparatusType)
                {
                    case EApparatus.VoltageRegulator:
                    case EApparatus.PotentialTransformer:
                    case EApparatus.CurrentTransformer:
                    case EApparatus.CouplingCapacitor:
                        {
                            // These apparatus types only carry the High-to-Low pair, so every
                            // other pair is skipped.
                            if (eWindingPair != EWindingPairs.HighToLow) continue;
                            break;
                        }
                }

                foreach (DtaSession oSession in oModel.DtaSession)
                {
                    List<ObsaroRatioTest> cObsaroRatioTestList = oModel.GetObsaroRatioTestList(oSession, eWindingPair);
                    if (cObsaroRatioTestList != null && cObsaroRatioTestList.Count > 0)
                    {
                        foreach (ObsaroRatioTest oObsaroRatioTest in cObsaroRatioTestList)
                        {
                            FixRatioFieldsWithTapChangerWinding(oObsaroRatioTest.RatioFields, eWindingPair);
                        }
                    }

                    List<TurnsRatioTest> cTurnsRatioTestList = oModel.GetTurnsRatioTestList(oSession, eWindingPair);
                    if (cTurnsRatioTestList != null && cTurnsRatioTestList.Count > 0)
                    {
                        foreach (TurnsRatioTest oTurnsRatioTest in cTurnsRatioTestList)
                        {
                            FixRatioFieldsWithTapChangerWinding(oTurnsRatioTest.RatioFields, eWindingPair);
                        }
                    }

                    List<LV_TTRatioTest> cLVTTRatioTestList = oModel.GetLVTTRatioTestList(oSession, eWindingPair);
                    if (cLVTTRatioTestList != null && cLVTTRatioTestList.Count > 0)
                    {
                        foreach (LV_TTRatioTest oLVTtRatioTest in cLVTTRatioTestList)
                        {
                            FixRatioFieldsWithTapChangerWinding(oLVTtRatioTest.LV_TTRatioFields, eWindingPair);
                        }
                    }

                    // Exciting tests are visited once per winding pair, but the first visit clears
                    // their old fields, so later visits add nothing.
                    List<ExcitingTest> cExcitingList = oModel.GetExcitingTestList(oSession);
                    if (cExcitingList != null && cExcitingList.Count > 0)
                    {
                        foreach (ExcitingTest oExcitingTest in cExcitingList)
                        {
                            FixExcitingTestWithTapChangerWinding(oExcitingTest);
                        }
                    }

                    List<ManualWindingResistanceTest> cManWRList = oSession.Apparatus.ManualWindingResistanceTests;
                    if (cManWRList != null && cManWRList.Count > 0)
                    {
                        foreach (ManualWindingResistanceTest oManualWRTest in cManWRList)
                        {
                            FixManualWRTestWithTapChangerWinding(oManualWRTest);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the old single DETC and LTC fields with reference entries. A reference is added
        /// only if the apparatus supports that changer type, the nameplate exists, and its winding
        /// is one of the pair. Otherwise the old position is lost.
        /// </summary>
        private void FixRatioFieldsWithTapChangerWinding(RatioFields oRatioFields, EWindingPairs eWindingPair)
        {
            // The two windings of the pair decide which tap changers may be referenced.
            EWinding eWinding1 = DataModel.GetWinding1FromWindingPair(eWindingPair);
            EWinding eWinding2 = DataModel.GetWinding2FromWindingPair(eWindingPair);

            Guid oDETCId = oRatioFields.DETCId;
            Guid oLTCId = oRatioFields.LTCId;
            int iDETCPosition = oRatioFields.DETCPosition;
            int iLTCPosition = oRatioFields.LTCPosition;

            // The old fields are cleared before references are added, so a second run finds empty
            // ids and adds nothing.
            oRatioFields.DETCId = Guid.Empty;
            oRatioFields.LTCId = Guid.Empty;
            oRatioFields.DETCPosition = DataModel.NO_DETC_POSITION;
            oRatioFields.LTCPosition = DataModel.NO_LTC_POSITION;

            // A DETC id on apparatus that cannot hold a DETC is dropped along with its position.
            if (oDETCId != Guid.Empty && m_oModel.CanSupportDETC())
            {
                TapChangerNameplate oTapChangerNameplateDETC = m_oModel.FindTapChanger(oDETCId);
                if (oTapChangerNameplateDETC != null)
                {
                    if (eWinding1 == oTapChangerNameplateDETC.Winding || eWinding2 == oTapChangerNameplateDETC.Winding)
                    {
                        oRatioFields.TapChangers.Add(oTapChangerNameplateDETC, iDETCPosition);
                    }
                }
            }

            if (oLTCId != Guid.Empty && m_oModel.CanSupportLTC())
            {
                TapChangerNameplate oTapChangerNameplateLTC = m_oModel.FindTapChanger(oLTCId);
                if (oTapChangerNameplateLTC != null)
                {
                    if (eWinding1 == oTapChangerNameplateLTC.Winding || eWinding2 == oTapChangerNameplateLTC.Winding)
                    {
                        oRatioFields.TapChangers.Add(oTapChangerNameplateLTC, iLTCPosition);
                    }
                }
            }
        }

        /// <summary>
        /// Performs the same conversion for low-voltage turns ratio fields, which are a separate
        /// type from RatioFields.
        /// </summary>
        private void FixRatioFieldsWithTapChangerWinding(LV_TTRatioFields oRatioFields, EWindingPairs eWindingPair)
        {
            EWinding eWinding1 = DataModel.GetWinding1FromWindingPair(eWindingPair);
            EWinding eWinding2 = DataModel.GetWinding2FromWindingPair(eWindingPair);

            Guid oDETCId = oRatioFields.DETCId;
            Guid oLTCId = oRatioFields.LTCId;
            int iDETCPosition = oRatioFields.DETCPosition;
            int iLTCPosition = oRatioFields.LTCPosition;

            oRatioFields.DETCId = Guid.Empty;
            oRatioFields.LTCId = Guid.Empty;
            oRatioFields.DETCPosition = DataModel.NO_DETC_POSITION;
            oRatioFields.LTCPosition = DataModel.NO_LTC_POSITION;

            if (oDETCId != Guid.Empty && m_oModel.CanSupportDETC())
            {
                TapChangerNameplate oTapChangerNameplateDETC = m_oModel.FindTapChanger(oDETCId);
                if (oTapChangerNameplateDETC != null)
                {
                    if (eWinding1 == oTapChangerNameplateDETC.Winding || eWinding2 == oTapChangerNameplateDETC.Winding)
                    {
                        oRatioFields.TapChangers.Add(oTapChangerNameplateDETC, iDETCPosition);
                    }
                }
            }

            if (oLTCId != Guid.Empty && m_oModel.CanSupportLTC())
            {
                TapChangerNameplate oTapChangerNameplateLTC = m_oModel.FindTapChanger(oLTCId);
                if (oTapChangerNameplateLTC != null)
                {
                    if (eWinding1 == oTapChangerNameplateLTC.Winding || eWinding2 == oTapChangerNameplateLTC.Winding)
                    {
                        oRatioFields.TapChangers.Add(oTapChangerNameplateLTC, iLTCPosition);
                    }
                }
            }
        }

        /// <summary>
        /// Exciting tests are not tied to a winding pair, so any supported changer that exists is
        /// referenced.
        /// </summary>
        private void FixExcitingTestWithTapChangerWinding(ExcitingTest oTest)
        {
            Guid oDETCId = oTest.DETCId;
            int iDETCPosition = oTest.DETCPosition;
            Guid oLTCId = oTest.LTCId;
            int iLTCPosition = oTest.LTCPosition;

            oTest.DETCId = Guid.Empty;
            oTest.DETCPosition = DataModel.NO_DETC_POSITION;
            oTest.LTCId = Guid.Empty;
            oTest.LTCPosition = DataModel.NO_LTC_POSITION;

            // The same support and existence checks apply as for ratio fields, but without a
            // winding check.
            if (oDETCId != Guid.Empty && m_oModel.CanSupportDETC())
            {
                TapChangerNameplate oTapChangerNameplateDETC = m_oModel.FindTapChanger(oDETCId);
                if (oTapChangerNameplateDETC != null)
                {
                    oTest.TapChangers.Add(oTapChangerNameplateDETC, iDETCPosition);
                }
            }

            if (oLTCId != Guid.Empty && m_oModel.CanSupportLTC())
            {
                TapChangerNameplate oTapChangerNameplateLTC = m_oModel.FindTapChanger(oLTCId);
                if (oTapChangerNameplateLTC != null)
                {
                    oTest.TapChangers.Add(oTapChangerNameplateLTC, iLTCPosition);
                }
            }
        }

        /// <summary>
        /// Reads the DETCId and LTCId properties and clears the Obsolete fields.
        /// </summary>
        private void FixManualWRTestWithTapChangerWinding(ManualWindingResistanceTest oTest)
        {
            Guid oDETCId = oTest.DETCId;
            int iDETCPosition = oTest.DETCPosition;
            Guid oLTCId = oTest.LTCId;
            int iLTCPosition = oTest.LTCPosition;

            oTest.ObsoleteDETCId = Guid.Empty;
            oTest.ObsoleteDETCPosition = DataModel.NO_DETC_POSITION;
            oTest.ObsoleteLTCId = Guid.Empty;
            oTest.ObsoleteLTCPosition = DataModel.NO_LTC_POSITION;

            // The position values used are the ones read into locals before the clearing above.
            if (oDETCId != Guid.Empty && m_oModel.CanSupportDETC())
            {
                TapChangerNameplate oTapChangerNameplateDETC = m_oModel.FindTapChanger(oDETCId);
                if (oTapChangerNameplateDETC != null)
                {
                    oTest.TapChangers.Add(oTapChangerNameplateDETC, iDETCPosition);
                }
            }

            if (oLTCId != Guid.Empty && m_oModel.CanSupportLTC())
            {
                TapChangerNameplate oTapChangerNameplateLTC = m_oModel.FindTapChanger(oLTCId);
                if (oTapChangerNameplateLTC != null)
                {
                    oTest.TapChangers.Add(oTapChangerNameplateLTC, iLTCPosition);
                }
            }
        }

        /// <summary>
        /// Removes later duplicates of a tap changer id and keeps the first occurrence.
        /// </summary>
        private void RemoveDuplicateTapChangersInSessions(DataModel oModel)
        {
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                if (oSession.Apparatus.TapChangers != null && oSession.Apparatus.TapChangers.Count > 1)
                {
                    List<int> cRemoveTapChangerIndexList = new List<int>();

                    // Each entry is compared with all later ones. For ids [A, B, A, A], indexes 2
                    // and 3 are marked.
                    for (int i = 0; i < oSession.Apparatus.TapChangers.Count - 1; i++)
                    {
                        Guid tId = oSession.Apparatus.TapChangers[i].Id;

                        for (int k = i + 1; k < oSession.Apparatus.TapChangers.Count; k++)
                        {
                            if (tId == oSession.Apparatus.TapChangers[k].Id)
                            {
                                // An index found again from a later i is recorded only once, so it
                                // is never removed twice.
                                if (!cRemoveTapChangerIndexList.Contains(k))
                                {
                                    cRemoveTapChangerIndexList.Add(k);
                                }
                            }
                        }
                    }

                    cRemoveTapChangerIndexList.Reverse();  //Must removed using decreasing index values to avoid messing up index positions

                    foreach (int iIndex in cRemoveTapChangerIndexList)
                    {
                        oSession.Apparatus.TapChangers.RemoveAt(iIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Inverts positions on OLTCs named with R/L or +/- in every test, custom tap and leakage
        /// reactance reference. Calling it twice restores the original numbering.
        /// </summary>
        private void FixOLTCTapPositions(DataModel oModel)
        {
            // With no OLTC nameplates using R/L or +/- naming, nothing is inverted.
            List<TapChangerNameplate> cOLTC_Nameplates = oModel.GetOLTCNameplatesWith_RL_or_PlusMinus_NamingPref();
            if (cOLTC_Nameplates.Count == 0)
            {
                return;
            }

            // Leakage reactance reference lists are gathered per winding pair and inverted after
            // the session loop.
            List<List<TapChangerRefFields>> cOlTCRefFieldsList = new List<List<TapChangerRefFields>>();

            foreach (DtaSession oSession in oModel.DtaSession)
            {
                foreach (EWindingPairs eWindingPair in System.Enum.GetValues(typeof(EWindingPairs)))
                {
                    if (eWindingPair == EWindingPairs.Undefined)
                    {
                        continue;
                    }

                    // These apparatus types carry only the High-to-Low pair.
                    switch (oModel.ApparatusType)
                    {
                        case EApparatus.VoltageRegulator:
                        case EApparatus.PotentialTransformer:
                        case EApparatus.CurrentTransformer:
                        case EApparatus.CouplingCapacitor:
                            {
                                if (eWindingPair != EWindingPairs.HighToLow) continue;
                                break;
                            }
                    }

                    List<ObsaroRatioTest> cObsaroRatioTestList = oModel.GetObsaroRatioTestList(oSession, eWindingPair);
                    if (cObsaroRatioTestList != null && cObsaroRatioTestList.Count > 0)
                    {
                        foreach (ObsaroRatioTest oObsaroRatioTest in cObsaroRatioTestList)
                        {
                            FixTapPositions(oObsaroRatioTest.RatioFields.TapChangers.References, cOLTC_Nameplates);
                        }
                    }

                    List<TurnsRatioTest> cTurnsRatioTestList = oModel.GetTurnsRatioTestList(oSession, eWindingPair);
                    if (cTurnsRatioTestList != null && cTurnsRatioTestList.Count > 0)
                    {
                        foreach (TurnsRatioTest oTurnsRatioTest in cTurnsRatioTestList)
                        {
                            FixTapPositions(oTurnsRatioTest.RatioFields.TapChangers.References, cOLTC_Nameplates);
                        }
                    }

                    List<LV_TTRatioTest> cLVTTRatioTestList = oModel.GetLVTTRatioTestList(oSession, eWindingPair);
                    if (cLVTTRatioTestList != null && cLVTTRatioTestList.Count > 0)
                    {
                        foreach (LV_TTRatioTest oLVTtRatioTest in cLVTTRatioTestList)
                        {
                            FixTapPositions(oLVTtRatioTest.LV_TTRatioFields.TapChangers.References, cOLTC_Nameplates);
                        }
                    }
                }

                List<ExcitingTest> cExcitingList = oModel.GetExcitingTestList(oSession);
                if (cExcitingList != null && cExcitingList.Count > 0)
                {
                    foreach (ExcitingTest oExcitingTest in cExcitingList)
                    {
                        FixTapPositions(oExcitingTest.TapChangers.References, cOLTC_Nameplates);
                    }
                }

                // Winding resistance tests are looked up per test input winding: high, low and
                // tertiary.
                List<EWinding> cTestInputWindingList = new List<EWinding>();
                cTestInputWindingList.Add(EWinding.High);
                cTestInputWindingList.Add(EWinding.Low);
                cTestInputWindingList.Add(EWinding.Tertiary);

                foreach (EWinding eWinding in cTestInputWindingList)
                {
                    List<M7WindingResistanceTest> cM7WindingResistanceTestList = oModel.GetM7WindingResistanceTestList(oSession, eWinding);
                    if (cM7WindingResistanceTestList != null && cM7WindingResistanceTestList.Count > 0)
                    {
                        foreach (M7WindingResistanceTest oM7WindingResistanceTest in cM7WindingResistanceTestList)
                        {
                            FixTapPositions(oM7WindingResistanceTest.TapChangers.References, cOLTC_Nameplates);
                        }
                    }
                }

                List<ManualWindingResistanceTest> cManWRList = oSession.Apparatus.ManualWindingResistanceTests;
                if (cManWRList != null && cManWRList.Count > 0)
                {
                    foreach (ManualWindingResistanceTest oManualWindingResistanceTest in cManWRList)
                    {
                        FixTapPositions(oManualWindingResistanceTest.TapChangers.References, cOLTC_Nameplates);
                    }
                }
            }

            #region Nameplate Related Lists
            // Custom taps and leakage reactance references belong to the nameplates, so they are
            // inverted once, outside the session loop.
            List<CustomTap> cCustomTaps = oModel.GetTapChangerNameplates().CustomTapList;
            foreach (CustomTap oCustomTap in cCustomTaps)
            {
                FixTapPositions(oCustomTap.TapChangers.References, cOLTC_Nameplates);
            }

            foreach (EWindingPairs eWindingPair in System.Enum.GetValues(typeof(EWindingPairs)))
            {
                if (eWindingPair == EWindingPairs.Undefined)
                {
                    continue;
                }

                cOlTCRefFieldsList.Add(oModel.GetLR_OLTCNameplatesByWindingWith_RL_or_PlusMinus_NamingPref(eWindingPair));
            }

            foreach (List<TapChangerRefFields> cTapChangerRefList in cOlTCRefFieldsList)
            {
                FixTapPositions(cTapChangerRefList, cOLTC_Nameplates);
            }
            #endregion
        }

        /// <summary>
        /// Inverts every reference that points at one of the given OLTC nameplates, within 0 to
        /// that nameplate's highest position.
        /// </summary>
        private void FixTapPositions(List<TapChangerRefFields> cTCRefs, List<TapChangerNameplate> cOLTC_Nameplates)
        {
            foreach (TapChangerRefFields oTC_RefFields in cTCRefs)
            {
                foreach (TapChangerNameplate oOLTC_Nameplate in cOLTC_Nameplates)
                {
                    // A reference is matched by tap changer id.
                    if (oTC_RefFields.TCId == oOLTC_Nameplate.Id)
                    {
                        // With 16 up, 1 neutral and 16 down the highest position is 32. Position 0
                        // becomes 32 and position 10 becomes 22. Positions outside 0 to 32 are
                        // left as they are.
                        int iMaxPosition = oOLTC_Nameplate.StepsUp + oOLTC_Nameplate.NeutralPositions + oOLTC_Nameplate.StepsDown - 1;
                        if (oTC_RefFields.Position >= 0 && oTC_RefFields.Position <= iMaxPosition)
                        {
                            oTC_RefFields.Position = iMaxPosition - oTC_RefFields.Position;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Session arresters with an empty id cannot be matched to a nameplate and are dropped.
        /// </summary>
        private void RemoveArrestersWithoutGuids(DataModel oModel)
        {
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                if (oSession.Apparatus.Arresters != null)
                {
                    // A new list is built so the session list can be replaced in one assignment.
                    List<Arrester> cArresterList = new List<Arrester>();
                    foreach (Arrester oArrester in oSession.Apparatus.Arresters)
                    {
                        if (oArrester.Id != Guid.Empty)
                        {
                            cArresterList.Add(oArrester);
                        }
                    }
                    // The list is replaced only when an arrester was dropped.
                    if (cArresterList.Count < oSession.Apparatus.Arresters.Count)
                    {
                        oSession.Apparatus.Arresters = cArresterList;
                    }
                }
            }
        }

        /// <summary>
        /// Normalizes each arrester nameplate's old stack order to a number. Text is converted
        /// first, then the limit table is tried, and "1" is used when nothing is known. The table
        /// and maker code are passed by reference so one lookup state is shared across arresters.
        /// </summary>
        private void ConvertToM7SurgeArresterNameplate()
        {
            SurgeArresterTable surgeArresterTable = null;
            string sMfgCode = null;

            List<ArresterNameplate> oArresterList = m_oModel.Nameplate.ArresterNameplateList;

            if (oArresterList == null || oArresterList.Count == 0)
            {
                return;
            }

            // Location text is trimmed to its bushing prefix only when the apparatus is not a
            // surge arrester.
            if (!(m_oModel.CurrentSessionApparatus is SurgeArrester))
            {
                TextScrapeLocation(m_oModel);
            }

            foreach (ArresterNameplate oArrester in oArresterList)
            {
                // Each nameplate's old stack order text is handled on its own.
                string sStackOrder = oArrester.StackOrderObsolete;
                int iStack = 0;

                // A value that already parses as an integer is left as it is.
                if (!int.TryParse(sStackOrder, out iStack))
                {

                    if (!String.IsNullOrWhiteSpace(sStackOrder))
                    {
                        // Non-numeric text goes to the helper first. A result of 0 is taken to
                        // mean the text was not converted, and the limit table is tried next.
                        iStack = SurgeArresterHelper.ConvertStackOrder(sStackOrder);
                        if (iStack != 0)
                        {
                            oArrester.StackOrderObsolete = iStack.ToString();
                            continue;
                        }
                    }

                    // The lookup overwrites sStackOrder only when a table entry matches.
                    bool bFoundInLimitTable = ConvertStackOrderFromLimitFile(oArrester, ref surgeArresterTable, ref sMfgCode, ref sStackOrder);

                    if (int.TryParse(sStackOrder, out iStack))
                    {
                        oArrester.StackOrderObsolete = sStackOrder;
                    }
                    else if (!bFoundInLimitTable && string.IsNullOrWhiteSpace(sStackOrder))
                    {
                        oArrester.StackOrderObsolete = "1";
                    }
                    else
                    {
                        // Any remaining text, whether from the table or the original value, goes
                        // through the helper, and whatever number it returns is stored as text.
                        oArrester.StackOrderObsolete = SurgeArresterHelper.ConvertStackOrder(sStackOrder).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Copies each nameplate's numeric stack order to the matching session arresters and clears
        /// the old text. Unparseable text becomes 1. Nameplates and tests are re-sorted only if
        /// something changed.
        /// </summary>
        private void FixSurgeArresterStackOrder()
        {
            // Records whether any nameplate had old stack order text, so that sorting happens only
            // when something changed.
            bool bArresterStacksAdded = false;
            foreach (ArresterNameplate oArrester in m_oModel.Nameplate.ArresterNameplateList)
            {
                if (!string.IsNullOrWhiteSpace(oArrester.StackOrderObsolete))
                {
                    bArresterStacksAdded = true;
                    // Unparseable text gives stack order 1.
                    int iStackOrder = 1;
                    if (!int.TryParse(oArrester.StackOrderObsolete, out iStackOrder))
                    {
                        iStackOrder = 1;
                    }
                    // The old text is cleared, so a second pass finds nothing to copy.
                    oArrester.StackOrderObsolete = string.Empty;
                    foreach (DtaSession oSession in m_oModel.DtaSession)
                    {
                        // The stack order goes to the arrester with the same id in each session
                        // that has one.
                        Arrester oSessionArrester = DataModel.FindArresterByID(oSession, oArrester.Id);
                        if (oSessionArrester != null)
                        {
                            oSessionArrester.StackOrder = iStackOrder;
                        }
                    }
                }
            }

            if (bArresterStacksAdded)
            {
                // Nameplates are sorted against the current session, while tests are sorted in
                // every session.
                m_oModel.SortSurgeArresterNameplates(m_oModel.CurrentDtaSession);
                foreach (DtaSession oSession in m_oModel.DtaSession)
                {
                    m_oModel.SortSurgeArresterTests(oSession.Apparatus);
                }
            }
        }
        /// <summary>
        /// Chooses single and dual M7 circuits for each in-service arrester test from the
        /// arrester's stack position within its phase.
        /// </summary>
        private void AddM7CircuitsToSurgeArresterOverallTestRows()
        {
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                List<SurgeArresterTest> oTestList = oSession.Apparatus.SurgeArresterTests;

                if (oTestList != null)
                {
                    foreach (SurgeArresterTest oTest in oTestList)
                    {
                        // Tests whose arrester is not in service keep their circuits.
                        bool bValidInServiceArrester = m_oModel.IsArresterInService(oTest.ArresterId);
                        int iStackOrder = 0;

                        if (bValidInServiceArrester)
                        {
                            string sPhaseDesignator = string.Empty;
                            // The arrester is found in the current session, so every session's
                            // tests take location and stack order from the current session's
                            // arrester.
                            Arrester oArrester = m_oModel.FindArresterInCurrentSessionByID(oTest.ArresterId);
                            if (oArrester != null)
                            {
                                sPhaseDesignator = oArrester.Location;
                                iStackOrder = oArrester.StackOrder;

                                List<ArresterNameplate> cArresterStackList = m_oModel.GetArresterStackByPhase(oSession, sPhaseDesignator);
                                if (cArresterStackList != null)
                                {
                                    int iCount = cArresterStackList.Count;
                                    // A stack order of up to 10 that is larger than the phase's
                                    // stack size widens the stack to that order, so a circuit can
                                    // still be chosen. For example, order 3 in a 2-unit phase uses
                                    // the 3-unit table.
                                    if ((iStackOrder > iCount) && (iStackOrder <= 10))
                                    {
                                        iCount = iStackOrder;
                                    }

                                    // Stack order 0 or below is still rejected, as is an order
                                    // above 10 that exceeds the phase count.
                                    if (iCount > 0 && iStackOrder > 0 && iStackOrder <= iCount)
                                    {
                                        // Circuit tables are indexed from zero while stack order
                                        // counts from one.
                                        oTest.SingleM7CircuitDescription = CircuitFactory.GetSurgeArresterCircuitsForStack(EHVMode.Single, iCount)[iStackOrder - 1];
                                        oTest.DualM7CircuitDescription = CircuitFactory.GetSurgeArresterCircuitsForStack(EHVMode.Dual, iCount)[iStackOrder - 1];
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills Undefined M4, single and dual circuits of in-service arrester tests from their
        /// stack position. Unlike the M7 step above, a stack order above the phase count is not
        /// widened and leaves the circuits Undefined.
        /// </summary>
        private void ReinitializeUndefinedSurgeArresterCircuitDescriptions()
        {
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                List<SurgeArresterTest> oTestList = oSession.Apparatus.SurgeArresterTests;

                if (oTestList != null)
                {
                    foreach (SurgeArresterTest oTest in oTestList)
                    {
                        bool bValidInServiceArrester = m_oModel.IsArresterInService(oTest.ArresterId);
                        int iStackOrder = 0;

                        if (bValidInServiceArrester)
                        {
                            // Only Undefined circuits are filled, so valid values set earlier are
                            // kept.
                            if (oTest.SingleM7CircuitDescription == ECircuitDescription.Undefined
                                || oTest.DualM7CircuitDescription == ECircuitDescription.Undefined
                                || oTest.M4CircuitDescription == ECircuitDescription.Undefined)
                            {
                                string sPhaseDesignator = string.Empty;
                                // The arrester is looked up in the test's own session.
                                Arrester oArrester = DataModel.FindArresterByID(oSession, oTest.ArresterId);
                                if (oArrester != null)
                                {
                                    sPhaseDesignator = oArrester.Location;
                                    iStackOrder = oArrester.StackOrder;

                                    List<ArresterNameplate> cArresterStackList = m_oModel.GetArresterStackByPhase(oSession, sPhaseDesignator);
                                    if (cArresterStackList != null)
                                    {
                                        int iCount = cArresterStackList.Count;
                                        if (iCount > 0 && iStackOrder > 0 && iStackOrder <= iCount)
                                        {
                                            if (oTest.M4CircuitDescription == ECircuitDescription.Undefined)
                                            {
                                                oTest.M4CircuitDescription = CircuitFactory.GetSurgeArresterCircuitsForStack(EHVMode.Manual, iCount)[iStackOrder - 1];
                                            }
                                            if (oTest.SingleM7CircuitDescription == ECircuitDescription.Undefined)
                                            {
                                                oTest.SingleM7CircuitDescription = CircuitFactory.GetSurgeArresterCircuitsForStack(EHVMode.Single, iCount)[iStackOrder - 1];
                                            }
                                            if (oTest.DualM7CircuitDescription == ECircuitDescription.Undefined)
                                            {
                                                oTest.DualM7CircuitDescription = CircuitFactory.GetSurgeArresterCircuitsForStack(EHVMode.Dual, iCount)[iStackOrder - 1];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies each legacy circuit description into TestCircuitDescription for arresters,
        /// breakers, spare bushings, CTs, cables, live tank CTs, diagnostic tests, exciting phases
        /// and Obsaro ratio rows.
        /// </summary>
        private void SetTestCircuitDescription()
        {
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                // Every session is processed, and each test list is handled only when it has rows.
                List<SurgeArresterTest> cSurgeArresterTestList = oSession.Apparatus.SurgeArresterTests;
                if (cSurgeArresterTestList != null && cSurgeArresterTestList.Count > 0)
                {
                    foreach (SurgeArresterTest oTest in cSurgeArresterTestList)
                    {
                        // Arrester tests take their M4 circuit.
                        oTest.TestCircuitDescription = oTest.M4CircuitDescription;
                    }
                }

                List<BreakerOverallTestBase> cBreakerOverallTestList = null;
                if (oSession.Apparatus is Breaker)
                {
                    ECircuitDescription[] cM4100Circuit = null;
                    // Each session's breaker rows are set from the circuit table, which is indexed
                    // by row position.
                    cBreakerOverallTestList = ((Breaker)oSession.Apparatus).BaseOverallTests;

                    if (m_oModel.ApparatusType == EApparatus.LiveTankBreaker)
                    {
                        // Live tank circuits come from the column count of the nameplate layout.
                        int iNumberOfColumns = ((LiveTankBreakerNameplate)m_oModel.Nameplate).LiveTankLayout.LayoutNumber;
                        cM4100Circuit = CircuitFactory.GetLTBOverallCircuitDescriptions(EHVMode.Manual, iNumberOfColumns);
                    }
                    else
                    {
                        // Other breakers read the manual circuit table from the current session's
                        // apparatus.
                        cM4100Circuit = m_oModel.CurrentSessionApparatus.GetOverallCircuitDescriptions(EHVMode.Manual);
                    }

                    // Rows are matched to the table by index, so row i takes entry i.
                    for (int i = 0; i < cBreakerOverallTestList.Count; i++)
                    {
                        cBreakerOverallTestList[i].TestCircuitDescription = cM4100Circuit[i];
                    }
                }

                // Spare bushing overall rows copy their own circuit description.
                List<SpareBushingOverallTest> cSparebushingOverallTestList = m_oModel.GetSpareBushingOverallTestList(oSession);
                if (cSparebushingOverallTestList != null && cSparebushingOverallTestList.Count > 0)
                {
                    foreach (SpareBushingOverallTest oTest in cSparebushingOverallTestList)
                    {
                        oTest.TestCircuitDescription = oTest.CircuitDescription;
                    }
                }

                // Current transformer overall rows copy their own circuit description.
                if (m_oModel.ApparatusType == EApparatus.CurrentTransformer)
                {
                    List<CurrentTransformerOverallTest> cCTOverallTestList = ((CurrentTransformer)oSession.Apparatus).OverallTest;
                    if (cCTOverallTestList != null && cCTOverallTestList.Count > 0)
                    {
                        foreach (CurrentTransformerOverallTest oTest in cCTOverallTestList)
                        {
                            oTest.TestCircuitDescription = oTest.CircuitDescription;
                        }
                    }
                }

                if (m_oModel.ApparatusType == EApparatus.CablesAndTerminations)
                {
                    List<CATOverallTest> cCATOverallTestList = ((CablesAndTerminations)oSession.Apparatus).OverallTest;
                    if (cCATOverallTestList != null && cCATOverallTestList.Count > 0)
                    {
                        foreach (CATOverallTest oTest in cCATOverallTestList)
                        {
                            oTest.TestCircuitDescription = oTest.Circuit;
                        }
                    }
                }

                if (m_oModel.ApparatusType == EApparatus.LiveTankBreaker)
                {
                    List<LiveTankCTTest> cLTBCurrentTransformerTestList = ((LiveTankBreaker)oSession.Apparatus).CTTest;
                    if (cLTBCurrentTransformerTestList != null && cLTBCurrentTransformerTestList.Count > 0)
                    {
                        foreach (LiveTankCTTest oTest in cLTBCurrentTransformerTestList)
                        {
                            oTest.TestCircuitDescription = oTest.CircuitDescription;
                        }
                    }
                }

                if (oSession.Apparatus.ObsoleteDiagnosticTests != null && oSession.Apparatus.ObsoleteDiagnosticTests.Count > 0)
                {
                    foreach (DiagnosticTest oTest in oSession.Apparatus.ObsoleteDiagnosticTests)
                    {
                        oTest.TestCircuitDescription = oTest.M4100CircuitDescription;
                    }
                }

                // The exciting connections hold one circuit for the session. An Undefined circuit
                // means there is nothing to copy.
                ExcitingConnections oExcitingConnections = m_oModel.GetExcitingConnections(oSession);
                if (oExcitingConnections != null && oExcitingConnections.CircuitDescription != ECircuitDescription.Undefined)
                {
                    List<ExcitingTest> cExcitingTestList = m_oModel.GetExcitingTestList(oSession);
                    foreach (ExcitingTest oTest in cExcitingTestList)
                    {
                        // An exciting phase takes the shared circuit only when it has an mA
                        // reading.
                        if (oTest.ExcitingFields.mA1 != double.MinValue)
                        {
                            oTest.ExcitingFields.TestCircuitDescription1 = oExcitingConnections.CircuitDescription;
                        }
                        if (oTest.ExcitingFields.mA2 != double.MinValue)
                        {
                            oTest.ExcitingFields.TestCircuitDescription2 = oExcitingConnections.CircuitDescription;
                        }
                        if (oTest.ExcitingFields.mA3 != double.MinValue)
                        {
                            oTest.ExcitingFields.TestCircuitDescription3 = oExcitingConnections.CircuitDescription;
                        }
                    }
                }

                // Every defined winding pair's ratio rows are checked.
                foreach (EWindingPairs eWindingPair in System.Enum.GetValues(typeof(EWindingPairs)))
                {
                    if (eWindingPair == EWindingPairs.Undefined)
                    {
                        continue;
                    }
                    List<ObsaroRatioTest> cObsaroRatioTestList = m_oModel.GetObsaroRatioTestList(oSession, eWindingPair); 
                    if(cObsaroRatioTestList != null && cObsaroRatioTestList.Count > 0)
                    {
                        foreach(ObsaroRatioTest oObsaroRatioTest in cObsaroRatioTestList)
                        {
                            // Ratio rows with a test kV are marked GND.
                            if (oObsaroRatioTest.RatioFields.TestkV != double.MinValue)
                            {
                                oObsaroRatioTest.RatioFields.TestCircuitDescription = ECircuitDescription.GND;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Reduces a location such as "H1 something" to "H1", checking H1 to H3 and X1 to X3 in
        /// order. Other locations keep their text.
        /// </summary>
        private void TextScrapeLocation(DataModel oModel)
        {
            // Every arrester in every session is checked.
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                // Matching is by prefix in the listed order. For example, "H2 top" becomes "H2"
                // and "H12" becomes "H1", while "N" keeps its text.
                foreach (Arrester oArrester in oSession.Apparatus.Arresters)
                {
                    if (oArrester.Location.StartsWith("H1"))
                    {
                        oArrester.Location = "H1";
                    }
                    else if (oArrester.Location.StartsWith("H2"))
                    {
                        oArrester.Location = "H2";
                    }
                    else if (oArrester.Location.StartsWith("H3"))
                    {
                        oArrester.Location = "H3";
                    }
                    else if (oArrester.Location.StartsWith("X1"))
                    {
                        oArrester.Location = "X1";
                    }
                    else if (oArrester.Location.StartsWith("X2"))
                    {
                        oArrester.Location = "X2";
                    }
                    else if (oArrester.Location.StartsWith("X3"))
                    {
                        oArrester.Location = "X3";
                    }
                }
            }
        }

        /// <summary>
        /// This method searches the surge arrester limit table for a matching arrester. If the arrester is found,
        /// it gets the stack order from the table.
        /// </summary>
        /// <param name="oArrester">The arrester to convert</param>
        /// <param name="surgeArresterTable">The surge arrester limit table object.</param>
        /// <param name="sMfgCode">The arrester manufacturer code, initialized using the manufacturer name from the arrester nameplate</param>
        /// <param name="sStackOrder">If the arrester is found in the limit table, this is the stack order of the arrester.</param>
        /// <returns>true if the arrester is found. False if not found.</returns>
        private bool ConvertStackOrderFromLimitFile(ArresterNameplate oArrester, ref SurgeArresterTable surgeArresterTable, ref string sMfgCode, ref string sStackOrder)
        {
            {
                bool bFound = false;
                // The maker code is written back through sMfgCode on every call, replacing any
                // earlier value.
                sMfgCode = ManufacturerTable.MfrCode(oArrester.Mfr);
                // Catalog numbers and type are trimmed before comparison.
                string sOverallCatalog = oArrester.OverallCatalog.Trim();
                string sUnitCatalog = oArrester.UnitCatalog.Trim();
                string sType = oArrester.Type.Trim();
                
                // Maker codes are matched ignoring case. Catalog numbers must match exactly after
                // trimming, and the first matching entry wins.
                foreach (SurgeArresterInfo oArresterTableEntry in SurgeArresterTable.SingletonInstance.SurgeArresterCatalog)
                {
                    if (sMfgCode.Equals(oArresterTableEntry.MfgCode, StringComparison.CurrentCultureIgnoreCase) && 
                        sOverallCatalog.Equals(oArresterTableEntry.OverallCatalogNumber.Trim()) && 
                        sUnitCatalog.Equals(oArresterTableEntry.UnitCatalogNumber.Trim()))
                        
                    {
                        sStackOrder = oArresterTableEntry.StackOrder;
                        bFound = true;
                        break;
                    }
                }

                return bFound;
            }
        }

        /// <summary>
        /// Reorders a five-row spare bushing list from C1, C2, OVERALL, C1+C2, C1_INV to C1, C2,
        /// C1+C2, C1_INV, OVERALL. It then appends the two difference rows and renumbers all seven
        /// from "1". Lists of any other length are skipped.
        /// </summary>
        private void ConvertToM7SpareBushingOverallTests()
        {
            // The order of this table matches the five-row layout of older files.
            EBushingInsulation[] cInsulationDefs = new EBushingInsulation[] 
            {
                EBushingInsulation.C1,
                EBushingInsulation.C2,
                EBushingInsulation.OVERALL,
                EBushingInsulation.C1_PLUS_C2,
                EBushingInsulation.C1_INV
            };

            foreach (DtaSession session in m_oModel.DtaSession)
            {
                List<SpareBushingOverallTest> cOverallTestList = m_oModel.GetSpareBushingOverallTestList(session);
                // Only sessions with exactly five rows are converted, so a list already converted
                // to seven rows is not touched again.
                if (cOverallTestList.Count != cInsulationDefs.Length)
                {
                    continue;
                }

                for (int i = 0; i < cOverallTestList.Count; i++)
                {
                    cOverallTestList[i].Insulation = cInsulationDefs[i];
                }

                // Move the overall test to the end and fill the last 2 slots with new test objects
                SpareBushingOverallTest oC1_C2_Test = cOverallTestList[2];
                // Index 2 holds the row just labelled OVERALL. Removing and re-adding it moves it
                // to the end.
                cOverallTestList.Remove(oC1_C2_Test);
                cOverallTestList.Add(oC1_C2_Test);

                // The new difference rows start with only their insulation set.
                SpareBushingOverallTest oC1C2_Min_C1C2_Test = new SpareBushingOverallTest();
                oC1C2_Min_C1C2_Test.Insulation = EBushingInsulation.C1C2_MINUS_C1C2;
                cOverallTestList.Add(oC1C2_Min_C1C2_Test);

                SpareBushingOverallTest oC1_Min_C1_INV_Test = new SpareBushingOverallTest();
                oC1_Min_C1_INV_Test.Insulation = EBushingInsulation.C1_MINUS_C1_INV;
                cOverallTestList.Add(oC1_Min_C1_INV_Test);

                // All seven rows are renumbered from "1" in their new order.
                for (int i = 0; i < cOverallTestList.Count; i++)
                {
                    cOverallTestList[i].LineId = (i + 1).ToString();
                }
            }
        }

        /// <summary>
        /// A session with fewer than seven rows gets a full seven-row list in the fixed order. Each
        /// existing row with a matching insulation takes its slot and that line id. Rows whose
        /// insulation is not in the set are dropped.
        /// </summary>
        private void VerifyM7SpareBushingOverallTests(DataModel oModel)
        {
            // Only spare bushings are checked.
            if (oModel.ApparatusType != EApparatus.SpareBushing) return;

            EBushingInsulation[] cInsulationDefs = new EBushingInsulation[]
            {
                EBushingInsulation.C1,
                EBushingInsulation.C2,
                EBushingInsulation.C1_PLUS_C2,
                EBushingInsulation.C1_INV,
                EBushingInsulation.OVERALL,
                EBushingInsulation.C1C2_MINUS_C1C2,
                EBushingInsulation.C1_MINUS_C1_INV
            };            
            
            foreach (DtaSession session in oModel.DtaSession)
            {
                List<SpareBushingOverallTest> cOverallTestList =  m_oModel.GetSpareBushingOverallTestList(session);
                
                // Lists with seven or more rows are kept as they are.
                if (cOverallTestList.Count < cInsulationDefs.Length)
                {
                    List<SpareBushingOverallTest> cFullOverallTestList = new List<SpareBushingOverallTest>();
                    int iLineID = 1;
                    // A full template list is built first, with every slot empty and numbered.
                    foreach (EBushingInsulation eInsulation in cInsulationDefs)
                    {
                        SpareBushingOverallTest oTest = new SpareBushingOverallTest();
                        oTest.Insulation = eInsulation;
                        oTest.LineId = (iLineID).ToString();
                        cFullOverallTestList.Add(oTest);
                        iLineID++;
                    }

                    //Copy over values we posses from the file.
                    iLineID = 1;
                    for (int i = 0; i < cFullOverallTestList.Count; i++)
                    {
                        foreach (SpareBushingOverallTest oTest in cOverallTestList)
                        {
                            // For example, if the file has only C1 and OVERALL rows, they land in
                            // slots 1 and 5 with line ids "1" and "5", and the other five slots
                            // are new empty rows.
                            if (cFullOverallTestList[i].Insulation == oTest.Insulation)
                            {
                                oTest.LineId = (iLineID).ToString();
                                cFullOverallTestList[i] = oTest;
                                break;
                            }
                        }
                        iLineID++;
                    }

                    ((SpareBushing)session.Apparatus).Group1OverallTest = cFullOverallTestList;
                }
            }
        }

        /// <summary>
        /// Accepts the list only when every line id parses and rises strictly, the group count
        /// equals the terminal configuration's count, groups are in order and every group has the
        /// same number of rows.
        /// </summary>
        private bool IsRotatingMachineryOverallListOK(DataModel oModel)
        {
            // The expected group count comes from the machine's terminal configuration.
            int iGroupCount = RMLabels.GroupsPerTerminalConfiguration(oModel);
            bool bDataModelErrorFound = false;

            foreach (DtaSession oSession in oModel.DtaSession)
            {
                RMGroups cGroups = new RMGroups();
                List<RMOverallTestRow> cOverallTestRows = ((RotatingMachinery)oSession.Apparatus).OverallTest.TestRows;

                int iPrevLineId = -1;
                foreach (RMOverallTestRow oTest in cOverallTestRows)
                {
                    // Rows are counted per group in the order groups first appear.
                    cGroups.AddOrUpdate(oTest.GroupNumber);

                    int iLineId = -1;
                    // For example, line ids 1, 2, 4 pass, while 1, 3, 2 or a blank id fail.
                    if (int.TryParse(oTest.LineId, out iLineId))
                    {
                        if (iLineId <= iPrevLineId)
                        {
                            bDataModelErrorFound = true;
                            break;
                        }
                        iPrevLineId = iLineId;
                    }
                    else
                    {
                        bDataModelErrorFound = true;
                        break;
                    }
                }

                // One failing session is enough for the caller to rebuild every session.
                if (bDataModelErrorFound || !cGroups.IsGroupingCorrect(iGroupCount))
                {
                    return false;
                }
            }
            return true;
        }

        private void FixRotatingMachineryOverallTestList(DataModel oModel)
        {
            // A list that already passes every check is left as it is in all sessions.
            if (IsRotatingMachineryOverallListOK(oModel))
            {
                return;
            }
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                // Rows are collected into per-group temporaries, then into a sorted list, before
                // the final rebuild.
                List<RMOverallTestRow> cOverallTestRows = ((RotatingMachinery)oSession.Apparatus).OverallTest.TestRows;
                List<RMOverallTestRow> cTempOverallTestRows = new List<RMOverallTestRow>();
                List<RMOverallTestRow> cSortedOverallTestRows = new List<RMOverallTestRow>();
                // The rich text box is used only to build a session note about duplicate voltages,
                // in the preferred editor font size.
                RichTextBox oRTF = new RichTextBox();
                bool bNoteAdded = false;

                // Make sure we use the user stored font size
                if (oRTF.Font.Size != SessionDtaPreferences.Current.DefaultRtfEditorFontSize)
                {
                    System.Drawing.Font oFont = new System.Drawing.Font(oRTF.Font.FontFamily, SessionDtaPreferences.Current.DefaultRtfEditorFontSize, oRTF.Font.Style);
                    oRTF.Font = oFont;
                }

                // The rows are sorted first so that each group's rows are contiguous for the walk
                // below.
                cOverallTestRows.Sort(RMOverallTestRow.RMOverallTestRowSorter);
                // Decided once per session from the sorted rows.
                bool bValidateVoltage = IsCheckVoltageInRMOverallList(cOverallTestRows);
                bool bCheckVoltageFailed = false;
                int iIndex = 0;
                int iCurrentGroup = 0;

                if (cOverallTestRows.Count > 0)
                {
                    // The expected group starts at the first row's group number.
                    iCurrentGroup = cOverallTestRows[0].GroupNumber;
                }

                // Walks the rows one group at a time. Within a group, rows with rising requested
                // kV are kept. An equal or lower row is either kept once as the last in the
                // series, when the list starts with a repeated voltage, or written to the session
                // note and dropped.
                while (iIndex < cOverallTestRows.Count)
                {
                    RMOverallTestRow oTest = cOverallTestRows[iIndex];

                    //Grab all records part of the current group. 
                    if (oTest.GroupNumber == iCurrentGroup)
                    {
                        cTempOverallTestRows.Add(oTest);

                        ++iIndex;
                        // When the last row belongs to the current group, control falls through to
                        // the flush below instead of looping back, so the final group is still
                        // processed.
                        if (iIndex < cOverallTestRows.Count)
                        {
                            continue; //Go back to top of the loop.
                        }
                    }

                    // Reached when the row at iIndex belongs to a later group. That row is not
                    // consumed here and is read again on the next pass.
                    if (cTempOverallTestRows.Count > 0)
                    {
                        // The first row of each group is always kept and sets the voltage that
                        // later rows must exceed.
                        RMOverallTestRow oCurrentResult = cTempOverallTestRows[0];
                        cSortedOverallTestRows.Add(oCurrentResult);

                        double dCurrentVoltageLevelTested = oCurrentResult.RequestedTestkV;
                        RMOverallTestRow oLastTestInSeries = null;

                        for (int i = 1; i < cTempOverallTestRows.Count; i++)
                        {
                            RMOverallTestRow oSessionResult = cTempOverallTestRows[i];

                            // For example, requested 2, 4, 4, 6 keeps 2, 4 and 6. The second 4
                            // either becomes the last in series or goes to the note.
                            if (oSessionResult.RequestedTestkV > dCurrentVoltageLevelTested)
                            {
                                cSortedOverallTestRows.Add(oSessionResult);
                                dCurrentVoltageLevelTested = oSessionResult.RequestedTestkV;
                            }
                            else if (bValidateVoltage)
                            {
                                // Only the latest repeated row is remembered, so with several
                                // repeats just the last one is kept.
                                oLastTestInSeries = oSessionResult;
                            }
                            else
                            {
                                if (!bNoteAdded)
                                {
                                    // The existing note is loaded only once per session, before
                                    // the first duplicate is written.
                                    oRTF.Rtf = ConversionUtil.ConvertRawString(oSession.SessionNote);
                                    oRTF.AppendText(LocalizedStrings.SR.RMOverallTest_DuplicateVoltagesInGroup);
                                    oRTF.AppendText(Environment.NewLine);
                                    bNoteAdded = true;
                                }

                                AppendField(oRTF, LocalizedStrings.SR.RMOverallTest_GroupNumber, Convert.ToDouble(oSessionResult.GroupNumber), "0");
                                AppendField(oRTF, LocalizedStrings.SR.TestPlanOverall_TestV, oSessionResult.TestkV, "0.000");
                                AppendField(oRTF, LocalizedStrings.SR.TestPlanOverall_Amps, oSessionResult.mA, "0.000");
                                AppendField(oRTF, LocalizedStrings.SR.TestPlanOverall_Watts, oSessionResult.Watts, "0.000");
                                AppendField(oRTF, LocalizedStrings.SR.TestPlanOverall_Capacitance, oSessionResult.MeasuredCapacitance, "0.0");
                                AppendField(oRTF, LocalizedStrings.SR.RMOverallTest_Tipup, oSessionResult.Tipup, "0.000");
                                oRTF.AppendText(Environment.NewLine);
                            }
                        }
                        if (oLastTestInSeries != null)
                        {
                            cSortedOverallTestRows.Add(oLastTestInSeries);
                        }

                        cTempOverallTestRows.Clear();
                    }

                    // The expected group advances by one each time, so group numbers are taken to
                    // run 0, 1, 2 with no gaps.
                    iCurrentGroup++;
                }

                // The distinct voltages of the kept rows define the slots every group must fill.
                List<double> cDistinctVoltageList = GetVoltagesFromRotatingMachineryOverall(cSortedOverallTestRows);
                List<RMOverallTestRow> cRemodeledDataModel = new List<RMOverallTestRow>();

                int iGroupCount = RMLabels.GroupsPerTerminalConfiguration(oModel);

                // Rebuilds every group against the shared voltage list and inserts an empty row
                // for each voltage a group lacks. Every group ends up with one row per voltage.
                for (int iGroup = 0; iGroup < iGroupCount; iGroup++)
                {
                    // Each group's rows are gathered from the kept rows in their current order.
                    cTempOverallTestRows.Clear();
                    foreach (RMOverallTestRow oTest in cSortedOverallTestRows)
                    {
                        if (oTest.GroupNumber == iGroup)
                        {
                            cTempOverallTestRows.Add(oTest);
                        }
                    }

                    // iIndex only moves forward through the group's rows, so each row fills at
                    // most one voltage slot, and rows passed over while searching are dropped.
                    iIndex = 0;
                    foreach (double dVoltage in cDistinctVoltageList)
                    {
                        bool bTestFound = false;

                        while (iIndex < cTempOverallTestRows.Count)
                        {
                            RMOverallTestRow oTest = cTempOverallTestRows[iIndex++];

                            if (oTest.RequestedTestkV == dVoltage)
                            {
                                cRemodeledDataModel.Add(oTest);
                                bTestFound = true;
                                break;
                            }
                        }

                        // For example, with voltages [2, 4, 6] and a group holding 2 and 6, the
                        // group becomes 2, an empty 4, then 6.
                        if (!bTestFound)
                        {
                            // add missing tests here
                            RMOverallTestRow oMissingRow = new RMOverallTestRow();
                            oMissingRow.GroupNumber = iGroup;
                            oMissingRow.RequestedTestkV = dVoltage;
                            cRemodeledDataModel.Add(oMissingRow);
                        }
                    }
                }

                // Line ids are renumbered from 1 across all groups in the rebuilt order.
                int iLineID = 1;    // add line ids to the RM overall rows that miss them
                // Every row, kept or new, receives a line id in final order.
                foreach (RMOverallTestRow oTest in cRemodeledDataModel)
                {
                    oTest.LineId = iLineID.ToString();
                    iLineID++;
                }

                ((RotatingMachinery)oSession.Apparatus).OverallTest.TestRows = cRemodeledDataModel;

                if (bNoteAdded)
                {
                    // The session note is written only when a duplicate was recorded.
                    oSession.SessionNote = oRTF.Rtf;
                    bNoteAdded = false;
                }
            }
        }
        /// <summary>
        /// True when the first group has more than one row and its first two rows share a requested
        /// kV. This is read as a series that starts and ends at the same voltage.
        /// </summary>
        private bool IsCheckVoltageInRMOverallList(List<RMOverallTestRow> cOverallTestList)
        {
            if (cOverallTestList.Count <= 1)
            {
                return false;
            }

            // The first group is whichever group the first row belongs to.
            int iFirstGroupNumber = cOverallTestList[0].GroupNumber;
            int iFirstGroupTestCount = 0;

            foreach (RMOverallTestRow oTest in cOverallTestList)
            {
                if (oTest.GroupNumber == iFirstGroupNumber)
                {
                    iFirstGroupTestCount++;
                }
            }

            // A first group of one row cannot start and end at the same voltage.
            if (iFirstGroupTestCount == 1)
            {
                return false;
            }
            // Only the first two rows are compared.
            return (cOverallTestList[0].RequestedTestkV == cOverallTestList[1].RequestedTestkV);
        }

        /// <summary>
        /// Writes one "label:value" pair followed by two spaces into the note being built.
        /// </summary>
        private void AppendField(RichTextBox oRTF, string sLabel, double dValue, string sFormat)
        {
            // A missing value (double.MinValue) is written as "*".
            string sValue = "*";
            if (dValue != double.MinValue)
            {
                // For example, 1.23456 with format "0.000" writes "1.235".
                sValue = dValue.ToString(sFormat);
            }

            string sField = string.Format("{0}:{1}  ", sLabel, sValue);
            oRTF.AppendText(sField);
        }

        /// <summary>
        /// Pads each session to groups x voltages rows. For example, 3 groups and voltages [2, 4,
        /// 6] give 9 lines. Rows found where expected are kept, rows found further on are shifted,
        /// and gaps are filled with empty rows. Only lists that CanFixRotatingMachineDatamodel
        /// accepts are changed.
        /// </summary>
        private void AddMissingRotatingMachineryOverall(DataModel oModel)
        {
            // Group count comes from the machine's terminal configuration, the same for every
            // session.
            int iNumGroups = RMLabels.GroupsPerTerminalConfiguration(oModel);

            foreach (DtaSession oSession in oModel.DtaSession)
            {
                List<RMOverallTestRow> cTestList = oModel.GetRMOverallTestList(oSession);
                // Voltages are taken from this session's rows only.
                List<double> cVoltageList = GetVoltagesFromRotatingMachineryOverall(cTestList);

                if (CanFixRotatingMachineDatamodel(cTestList, cVoltageList))
                {
                    // For example, 3 groups and 3 voltages give 9 lines.
                    int iLineCount = iNumGroups * cVoltageList.Count;

                    // Lists already at full length, and empty lists, are left alone.
                    if (cTestList.Count > 0 && cTestList.Count != iLineCount)
                    {
                        List<RMOverallTestRow> cRemodeledTestList = new List<RMOverallTestRow>();

                        int iGroupNumber = 0;
                        int iTestListIndex = 0;
                        // i is the 1-based line being filled, and iTestListIndex walks the
                        // existing rows.
                        for (int i = 1; i <= iLineCount; i++)
                        {
                            bool bFilterCurrentRow = false;

                            // Once the existing rows run out, every remaining line becomes a new
                            // empty row.
                            if (iTestListIndex >= cTestList.Count)
                            {
                                bFilterCurrentRow = true;
                            }
                            else
                            {
                                RMOverallTestRow oTest = cTestList[iTestListIndex];
                                int iLineId = DetermineLineIdForRotatingMachineOverall(oTest, i, cVoltageList);
                                if (iLineId != 0)
                                {
                                    // A row whose voltage falls exactly on this line and whose
                                    // group matches is kept unchanged.
                                    if (iLineId == i && oTest.GroupNumber == iGroupNumber)
                                    {
                                        cRemodeledTestList.Add(oTest);
                                        ++iTestListIndex;
                                    }
                                    else
                                    {
                                        bFilterCurrentRow = true;
                                        // This is the voltage slot that line i stands for within
                                        // its group.
                                        int iVoltageIndex = (i - 1) % cVoltageList.Count;

                                        // allow for 12-terminal overall testing holes after fixing them
                                        if ((oTest.GroupNumber == iGroupNumber) &&
                                            (oTest.RequestedTestkV == cVoltageList[iVoltageIndex]) &&
                                            ((iLineId % 8) == (((i - 1) % cVoltageList.Count) + 1)))
                                        {
                                            // A row accepted here is renumbered to the current
                                            // line.
                                            oTest.LineId = i.ToString();
                                            cRemodeledTestList.Add(oTest);
                                            ++iTestListIndex;
                                            bFilterCurrentRow = false;
                                        }
                                    }
                                }
                                else
                                {
                                    //Presumably an empty lineId, but unknown !
                                    cRemodeledTestList.Add(oTest);
                                    ++iTestListIndex;
                                }
                            }

                            if (bFilterCurrentRow)
                            {
                                // A new row takes the current group and the voltage of this slot.
                                int iVoltageIndex = (i - 1) % cVoltageList.Count;

                                RMOverallTestRow oMissingTest = new RMOverallTestRow();
                                oMissingTest.LineId = i.ToString();
                                oMissingTest.GroupNumber = iGroupNumber;
                                oMissingTest.RequestedTestkV = cVoltageList[iVoltageIndex];
                                cRemodeledTestList.Add(oMissingTest);
                            }

                            // Every voltage-count lines begin a new group. With 3 voltages, lines
                            // 4 and 7 start groups 1 and 2.
                            if (i % cVoltageList.Count == 0)
                            {
                                ++iGroupNumber;
                            }
                        }
                        ((RotatingMachinery)oSession.Apparatus).OverallTest.TestRows = cRemodeledTestList;
                    }
                }
            }
        }
        /// <summary>
        /// This method will check an RMOverallTestRow against an appropriately ordered list of voltages
        /// to determine if the row should be in the location of the expected LineId. 
        /// </summary>
        /// <param name="oTest">This is the RMOverallTestRow from the data model to check</param>
        /// <param name="iExpectedLineId">This is the expected line ID for the test row</param>
        /// <param name="cVoltages">The ordered list of requested test voltages</param>
        /// <returns>The expected LineID for a test row if the test row should be in that spot, 
        /// the lineID from the test row if that row should be somehwere else, or zero if the row should not be used.</returns>
        private int DetermineLineIdForRotatingMachineOverall(RMOverallTestRow oTest, int iExpectedLineId, List<double> cVoltages)
        {
            // allow for 12-terminal overall testing holes after fixing them
            int iReturnLineId = 0;
            // Returns the line id where the row's voltage falls, searching from this line's slot
            // onward, or 0 if it is not found. With voltages [2, 4, 6] and expected line 5 the
            // slot is 1, so a 6 kV row returns 6.
            int iStartIndex = (iExpectedLineId - 1) % cVoltages.Count;
            
            // The search starts at this line's slot and only looks forward, so a voltage earlier
            // in the list returns 0.
            for (int i = iStartIndex; i < cVoltages.Count; i++)
            {
                if (oTest.RequestedTestkV == cVoltages[i])
                {
                    // The offset from the starting slot is added to the expected line.
                    iReturnLineId = iExpectedLineId + (i - iStartIndex);
                    break;
                }
            }

            return iReturnLineId;
        }
        /// <summary>
        /// Reports whether each group's rows fit the voltage list: rising voltages with an allowed
        /// return to the first voltage, and no more rows than voltages. For example, rows 2, 4, 6
        /// with voltages [2, 4, 6] pass, while 4, 2 fails.
        /// </summary>
        private bool CanFixRotatingMachineDatamodel(List<RMOverallTestRow> cTestList, List<double> cVoltages)
        {
            bool bAllowsTwoIdenticalVoltagesToStartAndEnd = false;
            // A voltage list whose last entry repeats the first means a series may return to its
            // starting voltage, for example [2, 4, 2].
            if (cVoltages.Count > 2 && cVoltages[0] == cVoltages[cVoltages.Count - 1])
            {
                bAllowsTwoIdenticalVoltagesToStartAndEnd = true;
            }
            // Tracks the current group number, starting at 0.
            int iAllowedLineID = 0;
            double dAllowedPreviousVoltage = 0;
            int iIdenticalVoltageCount = 0;
            foreach (RMOverallTestRow oTest in cTestList)
            {
                // A change of group resets the previous voltage and the row count.
                if (oTest.GroupNumber != iAllowedLineID)
                {
                    iAllowedLineID = oTest.GroupNumber;
                    dAllowedPreviousVoltage = 0;
                    iIdenticalVoltageCount = 0;
                }

                // Within a group the voltages must rise. The only exception is a return to the
                // first voltage when the list allows it.
                if (oTest.RequestedTestkV <= dAllowedPreviousVoltage)
                {
                    if (bAllowsTwoIdenticalVoltagesToStartAndEnd)
                    {
                        if (oTest.RequestedTestkV != cVoltages[0])
                        {
                            return false;//we do not have two voltagesTested exactly same voltages as the first voltage.
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                // so that tests that reach a test kV again, and tests run at a kV value not listed in the overall tests list, are not missed
                iIdenticalVoltageCount++;
                // A group with more rows than there are voltages cannot be fitted.
                if (iIdenticalVoltageCount > cVoltages.Count)
                {
                    // For example, four rows in one group against a three-voltage list fail.
                    return false;
                }

                // The next row must exceed this value unless the return rule applies.
                dAllowedPreviousVoltage = oTest.RequestedTestkV;
            }
            return true;
        }
        private void RegroupRotatingMachinery12TerminalOverall(DataModel oModel)
        {
            // Applies only to 12-terminal machines. The table maps each old group number, taken as
            // the index, to its new number; for example, old group 3 becomes 7 and old group 6
            // becomes 3. Rows are then sorted by group.
            if (RMLabels.GroupsPerTerminalConfiguration(oModel) != RMLabels.iTwelveTerminalCount)
            {
                return;
            }

            // The table needs an entry for every group number that a 12-terminal file can hold.
            int[] iGroup = new int[] 
            { 
                //0,  1,  2,  3,  4,  5,  6,  7,  8,  9,  10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22 
                  0,  1,  2,  7,  8,  9,  3,  14, 15, 16, 4,  18, 19, 17, 5,  22, 20, 21, 10, 11, 12, 6,  13
            };

            foreach (DtaSession oSession in oModel.DtaSession)
            {
                // The list is changed in place through the model.
                List<RMOverallTestRow> cOverallTestRows = oModel.GetRMOverallTestList(oSession);

                if (cOverallTestRows.Count > 0)
                {
                    foreach (RMOverallTestRow oTest in cOverallTestRows)
                    {
                        // A group number of 23 or more is outside the table and throws.
                        oTest.GroupNumber = iGroup[oTest.GroupNumber];
                    }
                }
                // Rows are sorted by the new group numbers even when the list is empty.
                cOverallTestRows.Sort(new RMOverallSortByGroup());
            }
        }
        /// <summary>
        /// Returns the distinct requested voltages in ascending order, skipping missing values.
        /// When group 0 comes back to its lowest voltage, that voltage is appended again, so 2, 4,
        /// 2 yields [2, 4, 2].
        /// </summary>
        private List<double> GetVoltagesFromRotatingMachineryOverall(List<RMOverallTestRow> cTestList)
        {
            List<double> cVoltageList = new List<double>();
            // Rows with a missing requested kV are skipped.
            foreach (RMOverallTestRow oTest in cTestList)
            {
                if (oTest.RequestedTestkV != double.MinValue)
                {
                    if (!cVoltageList.Contains(oTest.RequestedTestkV))
                    {
                        bool bAdded = false;
                        // Insertion keeps the list in ascending order: inserting 3 into [2, 4]
                        // gives [2, 3, 4].
                        for (int i = 0; i < cVoltageList.Count; i++)
                        {
                            if (oTest.RequestedTestkV < cVoltageList[i])
                            {
                                cVoltageList.Insert(i, oTest.RequestedTestkV);
                                bAdded = true;
                                break;
                            }
                        }
                        if (!bAdded)
                        {
                            cVoltageList.Add(oTest.RequestedTestkV);
                        }
                    }
                    // so that tests that reach a test kV again, and tests run at a kV value not listed in the overall tests list, are not missed
                    else if (oTest.GroupNumber == 0 && oTest.RequestedTestkV == cVoltageList[0] && cVoltageList.Count > 1)
                    {
                        // A repeated lowest voltage is appended once for each such row in group 0.
                        cVoltageList.Add(oTest.RequestedTestkV);
                    }
                }
            }
            return cVoltageList;
        }

        private void RMOverallTestRowCalcLineAndGroupId(RMOverallTestRow oTest, int iRowsPerGroup)
        {
        }

        /// <summary>
        /// Sessions without exciting connections are skipped.
        /// </summary>
        private void ConvertToM7ExcitingConnections()
        {
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                ExcitingConnections oExcitingConnections = m_oModel.GetExcitingConnections(oSession);
                if (oExcitingConnections != null)
                {
                    // EH and EX connections apply one circuit to all three M4 phases.
                    if (oExcitingConnections.CircuitDescription == ECircuitDescription.EH || oExcitingConnections.CircuitDescription == ECircuitDescription.EX)
                    {
                        oExcitingConnections.M4CircuitDescription1 = oExcitingConnections.CircuitDescription;
                        oExcitingConnections.M4CircuitDescription2 = oExcitingConnections.CircuitDescription;
                        oExcitingConnections.M4CircuitDescription3 = oExcitingConnections.CircuitDescription;
                    }
                }
            }
        }

        private void FixTestIEXVoltages()
        {
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                // Sessions with no exciting tests are skipped.
                List<ExcitingTest> cExcitingTests = oSession.Apparatus.ExcitingTests;
                if (cExcitingTests == null || cExcitingTests.Count == 0)
                {
                    continue;
                }

                foreach (ExcitingTest oTest in cExcitingTests)
                {
                    // The fields object is changed in place.
                    ExcitingFields fields = oTest.ExcitingFields;
                    bool bNeedsRounding = false;

                    // A phase with current but no measured kV takes the requested kV. The
                    // requested kV is then rounded to one decimal, for example 10.04 to 10.0.
                    if (fields.ActualkV1 == double.MinValue && fields.mA1 != double.MinValue)
                    {
                        fields.ActualkV1 = fields.RequestedTestkV;
                        bNeedsRounding = true;
                    }
                    if (fields.ActualkV2 == double.MinValue && fields.mA2 != double.MinValue)
                    {
                        fields.ActualkV2 = fields.RequestedTestkV;
                        bNeedsRounding = true;
                    }
                    if (fields.ActualkV3 == double.MinValue && fields.mA3 != double.MinValue)
                    {
                        fields.ActualkV3 = fields.RequestedTestkV;
                        bNeedsRounding = true;
                    }
                    if (bNeedsRounding)
                    {
                        // Rounding happens after the copies, so the actual kV keeps the unrounded
                        // value. For example, requested 10.04 gives actual 10.04 and a requested
                        // value of 10.0.
                        fields.RequestedTestkV = Math.Round(fields.RequestedTestkV, 1);
                    }
                }
            }
        }

        private void FixRotatingMachineryNameplateMfg(DataModel oModel)
        {
            // Only rotating machinery nameplates are handled.
            if (!(oModel.Nameplate is RMNameplate))
            {
                return;
            }

            RMNameplate oRMNameplate = (RMNameplate)oModel.Nameplate;
            // The maker text is replaced only when converting it to the old form and back to a
            // code gives the stored value again.
            string sOldString = OldNPHelpers.ConvertMfr(String.Empty, oRMNameplate.Mfr);
            // An empty result means the stored text has no legacy form.
            if (sOldString.Length == 0)
            {
                return;
            }

            // The code is compared by ordinary string equality.
            if (ManufacturerTable.MfrCode(sOldString).Equals(oRMNameplate.Mfr))
            {
                oRMNameplate.Mfr = sOldString;
            }
        }

        /// <summary>
        /// One note taken from a test row together with the line id it is shown under in the
        /// session note.
        /// </summary>
        private struct LineNote
        {
            #region member variables
            
            /// <summary>
            /// Both fields are set once by the constructor and only read afterwards.
            /// </summary>
            private string m_sLineId;
            private string m_sLineNote;

            #endregion

            #region constructors

            public LineNote(string sLineId, string sLineNote)
            {
                m_sLineId = sLineId;
                m_sLineNote = sLineNote;
            }

            #endregion

            #region public properties

            public string LineId
            {
                get
                {
                    return m_sLineId;
                }
            }

            public string Note
            {
                get
                {
                    return m_sLineNote;
                }
            }

            #endregion
        }


        /// <summary>
        /// Appends each test row's note to the session's rich text note, under a bold heading with
        /// the test name and line id. Rows keep their notes unless the desired state is
        /// InSessionNotesOnly. One scratch list is cleared and reused by each section.
        /// </summary>
        private void MoveTestRowNotesToSessionNotes(DataModel oModel, ETestRowNotes eDesiredTestRowNotesState)
        {
            // One scratch list is shared across all sessions and sections, and each section clears
            // it before filling it.
            List<LineNote> cLineNotes = new List<LineNote>();
            // Sections that number rows by position reset this counter. Sections using stored line
            // ids leave it alone.
            int iLineIdCounter = 1;

            foreach (DtaSession oSession in oModel.DtaSession)
            {
                // A new rich text box for each session holds that session's note while it is being
                // built.
                RichTextBox oRTF = new RichTextBox();
                if (oRTF.Font.Size != SessionDtaPreferences.Current.DefaultRtfEditorFontSize)
                {
                    System.Drawing.Font oFont = new System.Drawing.Font(oRTF.Font.FontFamily, SessionDtaPreferences.Current.DefaultRtfEditorFontSize, oRTF.Font.Style);
                    oRTF.Font = oFont;
                }
                // The existing session note is loaded first, so the copied notes are added after
                // it.
                oRTF.Rtf = ConversionUtil.ConvertRawString(oSession.SessionNote);

                // Type-specific sections come first, each under its own heading.
                switch (oModel.ApparatusType)
                {
                    case EApparatus.AirBlastBreaker:
                    case EApparatus.AirMagneticBreaker:
                    case EApparatus.LiveTankBreaker:
                    case EApparatus.OilCircuitBreaker:
                    case EApparatus.OilMinSFBreaker:
                    case EApparatus.SF6DeadTankBreaker:
                    case EApparatus.VacuumBreaker:
                        {
                            // The cast holds because every case here is a breaker type.
                            Breaker oBreaker = (Breaker)oSession.Apparatus;
                            if (oBreaker.BaseOverallTests != null)
                            {
                                cLineNotes.Clear();

                                foreach (BreakerOverallTestBase oTest in oBreaker.BaseOverallTests)
                                {
                                    cLineNotes.Add(new LineNote(oTest.LineId, oTest.Note));
                                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                    {
                                        oTest.Note = string.Empty;
                                    }
                                }
                                // The general breaker overall notes are written before any
                                // kind-specific sections.
                                ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_BreakerOverall, cLineNotes);
                            }

                            // Some breaker kinds have extra lists with their own sections.
                            switch (oModel.ApparatusType)
                            {
                                case EApparatus.AirMagneticBreaker:
                                    {
                                        AirMagneticBreaker oAMbreaker = (AirMagneticBreaker)oSession.Apparatus;
                                        if (oAMbreaker.BaseOverallInvestigateTests != null)
                                        {
                                            cLineNotes.Clear();

                                            foreach (BreakerOverallTestBase oTest in oAMbreaker.BaseOverallInvestigateTests)
                                            {
                                                cLineNotes.Add(new LineNote(oTest.LineId, oTest.Note));
                                                if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                                {
                                                    oTest.Note = string.Empty;
                                                }
                                            }

                                            ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_BreakerOverallNoArcChutes, cLineNotes);
                                        }
                                    }
                                    break;
                                case EApparatus.LiveTankBreaker:
                                    {
                                        LiveTankBreaker oLTBreaker = (LiveTankBreaker)oSession.Apparatus;
                                        if (oLTBreaker.MiscOverallTestRows != null)
                                        {
                                            // Live tank miscellaneous rows are numbered after the
                                            // standard overall rows, so their ids continue the
                                            // same sequence.
                                            iLineIdCounter = 1;  // propagate the overall test notes from the Note2 tab to the Notes tab
                                            if (oLTBreaker.OverallTests != null)
                                            {
                                                iLineIdCounter = oLTBreaker.OverallTests.Count + 1;
                                            }

                                            // Outside InSessionNotesOnly the list is not cleared,
                                            // so the breaker overall notes collected above are
                                            // written again under this heading.
                                            if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                            {
                                                cLineNotes.Clear();
                                            }

                                            foreach (LiveTankOverallTest oTest in oLTBreaker.MiscOverallTestRows)
                                            {
                                                cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                                                if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                                {
                                                    oTest.Note = string.Empty;
                                                }
                                            }

                                            ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_BreakerOverall, cLineNotes);
                                        }

                                        if (oLTBreaker.CTTest != null)
                                        {
                                            cLineNotes.Clear();
                                            foreach (LiveTankCTTest oTest in oLTBreaker.CTTest)
                                            {
                                                cLineNotes.Add(new LineNote(oTest.LineId, oTest.Note));
                                                if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                                {
                                                    oTest.Note = string.Empty;
                                                }
                                            }
                                            ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_CurrentTransformer, cLineNotes);
                                        }

                                        // The ratio notes of a live tank breaker follow its
                                        // current transformer notes.
                                        ConvertObsaroRatioNotes(oRTF, cLineNotes, oLTBreaker.ObsaroRatioTest, eDesiredTestRowNotesState);
                                    }
                                    break;
                                case EApparatus.SF6DeadTankBreaker:
                                    {
                                        SF6Breaker oSF6Breaker = (SF6Breaker)oSession.Apparatus;
                                        if (oSF6Breaker.CapacitorTest != null)
                                        {
                                            cLineNotes.Clear();
                                            iLineIdCounter = 1;
                                            foreach (CapacitorTest oTest in oSF6Breaker.CapacitorTest)
                                            {
                                                cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                                                if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                                {
                                                    oTest.Note = string.Empty;
                                                }
                                            }
                                            ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_Capacitors, cLineNotes);
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                    case EApparatus.CablesAndTerminations:
                        {
                            CablesAndTerminations oCAT = (CablesAndTerminations)oSession.Apparatus;
                            if (oCAT.OverallTest != null)
                            {
                                cLineNotes.Clear();
                                foreach (CATOverallTest oTest in oCAT.OverallTest)
                                {
                                    cLineNotes.Add(new LineNote(oTest.LineId, oTest.Note));
                                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                    {
                                        oTest.Note = string.Empty;
                                    }
                                }
                                ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_CablesAndTerminationsOverall, cLineNotes);
                            }
                        }
                        break;
                    case EApparatus.CapacitorBank:
                        {
                            CapacitorBank oCapBank = (CapacitorBank)oSession.Apparatus;
                            // Capacitor bank notes are written phase by phase, each phase writing
                            // its overall, group and neutral lists under phase-named headings.
                            EPhaseDesignations[] cPhaseDesignations = new EPhaseDesignations[] { EPhaseDesignations.PhaseA, EPhaseDesignations.PhaseB, EPhaseDesignations.PhaseC };

                            foreach (EPhaseDesignations ePhase in cPhaseDesignations)
                            {
                                List<CapacitorBankOverallTest>[] cOverallTestList = new List<CapacitorBankOverallTest>[]
                                {
                                    oModel.GetCapacitorBankOverallTestList(oSession, ePhase),
                                    oCapBank.OverallTestGroup,
                                    oCapBank.NeutralTestGroup
                                };

                                // The phase name comes from the user's phase text preference.
                                string sPhaseName = SessionDtaPreferences.Current.GetPhaseText(ePhase);
                                string[] cTestNames = new string[] 
                                { 
                                    LocalizedStrings.SR.CapBankOverall_Phase(sPhaseName),
                                    LocalizedStrings.SR.CapBankOverallGroup_Phase(sPhaseName),
                                    LocalizedStrings.SR.CapBankOverallNeutral_Phase(sPhaseName)
                                };

                                for (int i = 0; i < 3; i++)
                                {
                                    if (cOverallTestList[i] != null)
                                    {
                                        cLineNotes.Clear();
                                        iLineIdCounter = 1;
                                        foreach (CapacitorBankOverallTest oTest in cOverallTestList[i])
                                        {
                                            cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                                            if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                            {
                                                oTest.Note = string.Empty;
                                            }
                                        }
                                        ConvertNotes(oRTF, cTestNames[i], cLineNotes);
                                    }
                                }
                            }

                            if (oCapBank.GroupAnalysisRating != null)
                            {
                                cLineNotes.Clear();
                                iLineIdCounter = 1;
                                foreach (CapacitorBankGroupAnalysisRating oTest in oCapBank.GroupAnalysisRating)
                                {
                                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                    {
                                        oTest.Note = string.Empty;
                                    }
                                }
                                ConvertNotes(oRTF, LocalizedStrings.SR.CapBank_BalancingCurrents, cLineNotes);
                            }
                        }
                        break;
                    case EApparatus.CouplingCapacitor:
                        {
                            CouplingCapacitor oCC = (CouplingCapacitor)oSession.Apparatus;

                            List<CouplingCapacitorOverallTest>[] cOverallTestList = new List<CouplingCapacitorOverallTest>[]
                            {
                                oCC.OverallTest,
                                oCC.AlternateOverallTest,
                                oCC.SupplementalOverallTest
                            };

                            // The three coupling capacitor lists share one running line number and
                            // appear under one heading.
                            cLineNotes.Clear();
                            // Line numbers run across all three lists, so a second list's first
                            // row follows the first list's last row.
                            iLineIdCounter = 1;

                            for (int i = 0; i < 3; i++)
                            {
                                if (cOverallTestList[i] != null)
                                {
                                    foreach (CouplingCapacitorOverallTest oTest in cOverallTestList[i])
                                    {
                                        cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                                        if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                        {
                                            oTest.Note = string.Empty;
                                        }
                                    }
                                }
                            }

                            if (cLineNotes.Count > 0)
                            {
                                ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_CouplingCapacitorOverall, cLineNotes);
                            }

                            ConvertObsaroRatioNotes(oRTF, cLineNotes, oCC.ObsaroRatioTest, eDesiredTestRowNotesState);
                        }
                        break;
                    case EApparatus.CurrentTransformer:
                        {
                            CurrentTransformer oCT = (CurrentTransformer)oSession.Apparatus;
                            if (oCT.OverallTest != null)
                            {
                                cLineNotes.Clear();
                                foreach (CurrentTransformerOverallTest oTest in oCT.OverallTest)
                                {
                                    cLineNotes.Add(new LineNote(oTest.LineId, oTest.Note));
                                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                    {
                                        oTest.Note = string.Empty;
                                    }
                                }
                            }
                            ConvertObsaroRatioNotes(oRTF, cLineNotes, oCT.ObsaroRatioTest, eDesiredTestRowNotesState);
                        }
                        break;
                    case EApparatus.PotentialTransformer:
                        {
                            PotentialTransformer oPT = (PotentialTransformer)oSession.Apparatus;

                            List<PotentialTransformerOverallTest>[] cOverallTestList = new List<PotentialTransformerOverallTest>[]
                            {
                                oPT.PTOverallTests,
                                oPT.SupplementalTestRows
                            };

                            cLineNotes.Clear();
                            iLineIdCounter = 1;

                            for (int i = 0; i < 2; i++)
                            {
                                if (cOverallTestList[i] != null)
                                {
                                    foreach (PotentialTransformerOverallTest oTest in cOverallTestList[i])
                                    {
                                        cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                                        if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                        {
                                            oTest.Note = string.Empty;
                                        }
                                    }
                                }
                            }

                            if (cLineNotes.Count > 0)
                            {
                                ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_CouplingCapacitorOverall, cLineNotes);
                            }

                            ConvertObsaroRatioNotes(oRTF, cLineNotes, oPT.ObsaroRatioTest, eDesiredTestRowNotesState);
                        }
                        break;
                    case EApparatus.Miscellaneous:
                        {
                            MiscellaneousApparatus oMisc = (MiscellaneousApparatus)oSession.Apparatus;
                            if (oMisc.ObsoleteOverallTest != null)
                            {
                                cLineNotes.Clear();
                                iLineIdCounter = 1;
                                foreach (ConfigurablePowerFactorTest oTest in oMisc.ObsoleteOverallTest)
                                {
                                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                    {
                                        oTest.Note = string.Empty;
                                    }
                                }
                                ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_MiscellaneousOverall, cLineNotes);
                            }

                            ConvertLeakageReactanceNotes(oRTF, cLineNotes, oMisc.LRSinglePhase, eDesiredTestRowNotesState);
                            ConvertLeakageReactanceNotes(oRTF, cLineNotes, oMisc.LRPerPhaseHi, eDesiredTestRowNotesState);
                            ConvertLeakageReactanceNotes(oRTF, cLineNotes, oMisc.LRPerPhaseLo, eDesiredTestRowNotesState);
                            ConvertLeakageReactanceNotes(oRTF, cLineNotes, oMisc.LR3PhaseEquiv, eDesiredTestRowNotesState);
                        }
                        break;
                    case EApparatus.Reactor:
                        {
                            Reactor oReactor = (Reactor)oSession.Apparatus;
                            ConvertOverallNotes(oRTF, cLineNotes, oReactor.OverallTests, eDesiredTestRowNotesState);
                        }
                        break;
                    case EApparatus.RotatingMachinery:
                        {
                            RotatingMachinery oRotatingMachinery = (RotatingMachinery)oSession.Apparatus;
                            if (oRotatingMachinery.OverallTest != null)
                            {
                                cLineNotes.Clear();
                                // The rotor row comes first, under its own stored line id.
                                cLineNotes.Add(new LineNote(oRotatingMachinery.OverallTest.RotorTestRow.LineId, oRotatingMachinery.OverallTest.RotorTestRow.Note));
                                // Rotor row notes are cleared whatever the desired state.
                                oRotatingMachinery.OverallTest.RotorTestRow.Note = string.Empty;
                                foreach (RMOverallTestRow oTest in oRotatingMachinery.OverallTest.TestRows)
                                {
                                    cLineNotes.Add(new LineNote(oTest.LineId, oTest.Note));
                                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                    {
                                        oTest.Note = string.Empty;
                                    }
                                }
                                ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_RMOverall, cLineNotes);
                            }

                            if (oRotatingMachinery.IRTest != null)
                            {
                                cLineNotes.Clear();
                                // The insulation resistance rotor row is also cleared whatever the
                                // desired state.
                                cLineNotes.Add(new LineNote(oRotatingMachinery.IRTest.RotorTestRow.LineId, oRotatingMachinery.IRTest.RotorTestRow.Note));
                                oRotatingMachinery.IRTest.RotorTestRow.Note = string.Empty;
                                foreach (InsulationResistanceTestRow oTest in oRotatingMachinery.IRTest.TestRows)
                                {
                                    cLineNotes.Add(new LineNote(oTest.LineId, oTest.Note));
                                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                    {
                                        oTest.Note = string.Empty;
                                    }
                                }
                                ConvertNotes(oRTF, LocalizedStrings.SR.TestTab_InsulationRes, cLineNotes);
                            }

                            if (oRotatingMachinery.DATest != null)
                            {
                                List<DielectricAbsTestRow>[] cOverallTestList = new List<DielectricAbsTestRow>[]
                                {
                                    oRotatingMachinery.DATest.RotorTestRows,
                                    oRotatingMachinery.DATest.TestRows
                                };

                                cLineNotes.Clear();
                                // Rotor rows and main rows share one running number.
                                iLineIdCounter = 1;

                                for (int i = 0; i < 2; i++)
                                {
                                    if (cOverallTestList[i] != null)
                                    {
                                        foreach (DielectricAbsTestRow oTest in cOverallTestList[i])
                                        {
                                            cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                                            if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                            {
                                                oTest.Note = string.Empty;
                                            }
                                        }
                                    }
                                }

                                if (cLineNotes.Count > 0)
                                {
                                    ConvertNotes(oRTF, LocalizedStrings.SR.TestTab_DielectricAbs, cLineNotes);
                                }
                            }

                            if (oRotatingMachinery.HPTest != null)
                            {
                                cLineNotes.Clear();
                                iLineIdCounter = 1;
                                foreach (HighPotTestRow oTest in oRotatingMachinery.HPTest.TestRows)
                                {
                                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                    {
                                        oTest.Note = string.Empty;
                                    }
                                }
                                ConvertNotes(oRTF, LocalizedStrings.SR.TestTab_HighPotential, cLineNotes);
                            }

                            if (oRotatingMachinery.WRTest != null)
                            {
                                cLineNotes.Clear();
                                iLineIdCounter = 1;
                                // Winding resistance rows are renumbered from 1, with the rotor
                                // row taking "1".
                                cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oRotatingMachinery.WRTest.RotorTestRow.Note));
                                oRotatingMachinery.WRTest.RotorTestRow.Note = string.Empty;
                                foreach (RMWindingResistenceTestRow oTest in oRotatingMachinery.WRTest.TestRows)
                                {
                                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                    {
                                        oTest.Note = string.Empty;
                                    }
                                }
                                ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_WindingResistence, cLineNotes);
                            }
                        }
                        break;
                    case EApparatus.SpareBushing:
                        {
                            SpareBushing oSpareBushing = (SpareBushing)oSession.Apparatus;
                            if (oSpareBushing.Group1OverallTest != null)
                            {
                                cLineNotes.Clear();
                                foreach (SpareBushingOverallTest oTest in oSpareBushing.Group1OverallTest)
                                {
                                    // Spare bushing notes keep each row's stored line id.
                                    cLineNotes.Add(new LineNote(oTest.LineId, oTest.Note));
                                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                                    {
                                        oTest.Note = string.Empty;
                                    }
                                }
                                ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_SpareBushingOverall, cLineNotes);
                            }
                        }
                        break;
                    case EApparatus.SurgeArrester:
                        {
                            SurgeArrester oSurgeArrester = (SurgeArrester)oSession.Apparatus;
                            ConvertOverallNotes(oRTF, cLineNotes, oSurgeArrester.OverallTests, eDesiredTestRowNotesState);
                        }
                        break;
                    case EApparatus.AutotransformerWithoutTertiary:
                    case EApparatus.AutotransformerWithTertiary:
                    case EApparatus.TwoWindingTransformer:
                    case EApparatus.ThreeWindingTransformer:
                    case EApparatus.DryTypeTransformer:
                        {
                            Transformer oTransformer = (Transformer)oSession.Apparatus;
                            // Dry-type transformers write tip-up and overall notes under their own
                            // headings instead of the shared overall heading.
                            if (oModel.ApparatusType == EApparatus.DryTypeTransformer)
                            {
                                DryTypeTransformer oDT = (DryTypeTransformer)oSession.Apparatus;
                                ConvertOverallNotes(oRTF, cLineNotes, oDT.BaseOverallTipUpTests, LocalizedStrings.SR.DryTypeOverall_TipUp, eDesiredTestRowNotesState);
                                ConvertOverallNotes(oRTF, cLineNotes, oDT.BaseOverallTests, LocalizedStrings.SR.DryTypeOverall_2K, eDesiredTestRowNotesState);
                            }
                            else
                            {
                                ConvertOverallNotes(oRTF, cLineNotes, oTransformer.OverallTests, eDesiredTestRowNotesState);
                            }

                            switch (oModel.ApparatusType)
                            {
                                case EApparatus.AutotransformerWithTertiary:
                                    {
                                        AutoTransformerWithTertiary oAutotransformer = (AutoTransformerWithTertiary)oSession.Apparatus;
                                        ConvertObsaroRatioNotes(oRTF, cLineNotes, oAutotransformer.ObsaroRatioTest, LocalizedStrings.SR.ObsaroRatio_HL, eDesiredTestRowNotesState);
                                        ConvertObsaroRatioNotes(oRTF, cLineNotes, oAutotransformer.ObsaroRatioTest, LocalizedStrings.SR.ObsaroRatio_HT, eDesiredTestRowNotesState);
                                        ConvertObsaroRatioNotes(oRTF, cLineNotes, oAutotransformer.ObsaroRatioTest, LocalizedStrings.SR.ObsaroRatio_LT, eDesiredTestRowNotesState);

                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oAutotransformer.LR3PhaseEquiv, LocalizedStrings.SR.LR3PhaseEquiv_HL, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oAutotransformer.LR3PhaseEquivHT, LocalizedStrings.SR.LR3PhaseEquiv_HT, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oAutotransformer.LR3PhaseEquivLT, LocalizedStrings.SR.LR3PhaseEquiv_LT, eDesiredTestRowNotesState);

                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oAutotransformer.LRPerPhaseHi, LocalizedStrings.SR.LRPerPhase_HL, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oAutotransformer.LRPerPhaseHiHT, LocalizedStrings.SR.LRPerPhase_HT, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oAutotransformer.LRPerPhaseHiLT, LocalizedStrings.SR.LRPerPhase_LT, eDesiredTestRowNotesState);

                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oAutotransformer.LRSinglePhase, LocalizedStrings.SR.LRSinglePhase_HL, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oAutotransformer.LRPerPhaseLoHT, LocalizedStrings.SR.LRSinglePhase_HT, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oAutotransformer.LRSinglePhaseLT, LocalizedStrings.SR.LRSinglePhase_LT, eDesiredTestRowNotesState);

                                        ConvertLVTTRNotes(oRTF, cLineNotes, oAutotransformer.LVTTRatioTest, LocalizedStrings.SR.LVTTR_HL, eDesiredTestRowNotesState);
                                        ConvertLVTTRNotes(oRTF, cLineNotes, oAutotransformer.LVTTRatioTest, LocalizedStrings.SR.LVTTR_HT, eDesiredTestRowNotesState);
                                        ConvertLVTTRNotes(oRTF, cLineNotes, oAutotransformer.LVTTRatioTest, LocalizedStrings.SR.LVTTR_LT, eDesiredTestRowNotesState);

                                        ConvertTurnsRatioNotes(oRTF, cLineNotes, oAutotransformer.TurnsRatioTests, LocalizedStrings.SR.ManualTurnsRatio_HL, eDesiredTestRowNotesState);
                                        ConvertTurnsRatioNotes(oRTF, cLineNotes, oAutotransformer.TurnsRatioTestHT, LocalizedStrings.SR.ManualTurnsRatio_HT, eDesiredTestRowNotesState);
                                        ConvertTurnsRatioNotes(oRTF, cLineNotes, oAutotransformer.TurnsRatioTestLT, LocalizedStrings.SR.ManualTurnsRatio_LT, eDesiredTestRowNotesState);
                                    }
                                    break;

                                case EApparatus.ThreeWindingTransformer:
                                    {
                                        ThreeWindingTransformer oThreeWinding = (ThreeWindingTransformer)oSession.Apparatus;
                                        ConvertObsaroRatioNotes(oRTF, cLineNotes, oThreeWinding.ObsaroRatioTest, LocalizedStrings.SR.ObsaroRatio_HL, eDesiredTestRowNotesState);
                                        ConvertObsaroRatioNotes(oRTF, cLineNotes, oThreeWinding.ObsaroRatioTest, LocalizedStrings.SR.ObsaroRatio_HT, eDesiredTestRowNotesState);
                                        ConvertObsaroRatioNotes(oRTF, cLineNotes, oThreeWinding.ObsaroRatioTest, LocalizedStrings.SR.ObsaroRatio_LT, eDesiredTestRowNotesState);

                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oThreeWinding.LR3PhaseEquiv, LocalizedStrings.SR.LR3PhaseEquiv_HL, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oThreeWinding.LR3PhaseEquivHT, LocalizedStrings.SR.LR3PhaseEquiv_HT, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oThreeWinding.LR3PhaseEquivLT, LocalizedStrings.SR.LR3PhaseEquiv_LT, eDesiredTestRowNotesState);

                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oThreeWinding.LRPerPhaseHi, LocalizedStrings.SR.LRPerPhase_HL, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oThreeWinding.LRPerPhaseHiHT, LocalizedStrings.SR.LRPerPhase_HT, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oThreeWinding.LRPerPhaseHiLT, LocalizedStrings.SR.LRPerPhase_LT, eDesiredTestRowNotesState);

                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oThreeWinding.LRSinglePhase, LocalizedStrings.SR.LRSinglePhase_HL, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oThreeWinding.LRPerPhaseLoHT, LocalizedStrings.SR.LRSinglePhase_HT, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oThreeWinding.LRSinglePhaseLT, LocalizedStrings.SR.LRSinglePhase_LT, eDesiredTestRowNotesState);

                                        ConvertLVTTRNotes(oRTF, cLineNotes, oThreeWinding.LVTTRatioTest, LocalizedStrings.SR.LVTTR_HL, eDesiredTestRowNotesState);
                                        ConvertLVTTRNotes(oRTF, cLineNotes, oThreeWinding.LVTTRatioTest, LocalizedStrings.SR.LVTTR_HT, eDesiredTestRowNotesState);
                                        ConvertLVTTRNotes(oRTF, cLineNotes, oThreeWinding.LVTTRatioTest, LocalizedStrings.SR.LVTTR_LT, eDesiredTestRowNotesState);

                                        ConvertTurnsRatioNotes(oRTF, cLineNotes, oThreeWinding.TurnsRatioTests, LocalizedStrings.SR.ManualTurnsRatio_HL, eDesiredTestRowNotesState);
                                        ConvertTurnsRatioNotes(oRTF, cLineNotes, oThreeWinding.TurnsRatioTestHT, LocalizedStrings.SR.ManualTurnsRatio_HT, eDesiredTestRowNotesState);
                                        ConvertTurnsRatioNotes(oRTF, cLineNotes, oThreeWinding.TurnsRatioTestLT, LocalizedStrings.SR.ManualTurnsRatio_LT, eDesiredTestRowNotesState);
                                    }
                                    break;

                                case EApparatus.AutotransformerWithoutTertiary:
                                case EApparatus.VoltageRegulator:
                                case EApparatus.TwoWindingTransformer:
                                case EApparatus.DryTypeTransformer:
                                    {
                                        ConvertObsaroRatioNotes(oRTF, cLineNotes, oTransformer.ObsaroRatioTest, eDesiredTestRowNotesState);

                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oTransformer.LR3PhaseEquiv, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oTransformer.LRPerPhaseHi, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oTransformer.LRPerPhaseLo, eDesiredTestRowNotesState);
                                        ConvertLeakageReactanceNotes(oRTF, cLineNotes, oTransformer.LRSinglePhase, eDesiredTestRowNotesState);

                                        ConvertLVTTRNotes(oRTF, cLineNotes, oTransformer.LVTTRatioTest, eDesiredTestRowNotesState);
                                    }
                                    break;
                            }
                        }
                        break;
                    case EApparatus.VoltageRegulator:
                        {
                            VoltageRegulator oVoltageRegulator = (VoltageRegulator)oSession.Apparatus;
                            ConvertOverallNotes(oRTF, cLineNotes, oVoltageRegulator.OverallTests, eDesiredTestRowNotesState);
                            ConvertObsaroRatioNotes(oRTF, cLineNotes, oVoltageRegulator.ObsaroRatioTest, eDesiredTestRowNotesState);
                            ConvertLVTTRNotes(oRTF, cLineNotes, oVoltageRegulator.LVTTRatioTest, eDesiredTestRowNotesState);
                        }
                        break;
                }

                // The test lists shared by all apparatus types are written after the type-specific
                // sections.
                ConvertBushingNotes(oRTF, cLineNotes, oSession.Apparatus.M7BushingTests, eDesiredTestRowNotesState);
                // These lists exist on every apparatus and are each skipped when null.
                ConvertHotCollarNotes(oRTF, cLineNotes, oSession.Apparatus.HotCollarTests, eDesiredTestRowNotesState);
                ConvertSurgeArresterNotes(oRTF, cLineNotes, oSession.Apparatus.SurgeArresterTests, eDesiredTestRowNotesState);
                ConvertInsulatingFluidNotes(oRTF, cLineNotes, oSession.Apparatus.InsulatingFluidTests, eDesiredTestRowNotesState);
                ConvertDiagnosticNotes(oRTF, cLineNotes, oSession.Apparatus.ObsoleteDiagnosticTests, eDesiredTestRowNotesState);
                ConvertExcitationNotes(oRTF, cLineNotes, oSession.Apparatus.ExcitingTests, eDesiredTestRowNotesState);

                // Three-winding and tertiary autotransformers already wrote their per-pair turns
                // ratio notes above.
                if (oModel.ApparatusType != EApparatus.ThreeWindingTransformer &&
                    oModel.ApparatusType != EApparatus.AutotransformerWithTertiary)
                {
                    // Every other apparatus type writes its turns ratio notes under the generic
                    // heading.
                    ConvertTurnsRatioNotes(oRTF, cLineNotes, oSession.Apparatus.TurnsRatioTests, LocalizedStrings.SR.ManualTurnsRatio, eDesiredTestRowNotesState);
                }

                // The session note is replaced by the text built from the original note plus the
                // appended row notes.
                oSession.SessionNote = oRTF.Rtf;
            }
        }

        /// <summary>
        /// Collects turns ratio notes numbered from 1 by position and writes them under the given
        /// heading. A null list writes nothing.
        /// </summary>
        private void ConvertTurnsRatioNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<TurnsRatioTest> cTestList, string sTestName, ETestRowNotes eDesiredTestRowNotesState)
        {
            if (cTestList != null)
            {
                cLineNotes.Clear();

                int iLineIdCounter = 1;
                foreach (TurnsRatioTest oTest in cTestList)
                {
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.RatioFields.Note));
                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                    {
                        oTest.RatioFields.Note = string.Empty;
                    }
                }
                ConvertNotes(oRTF, sTestName, cLineNotes);
            }
        }

        /// <summary>
        /// Uses the default ratio heading.
        /// </summary>
        private void ConvertObsaroRatioNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<ObsaroRatioTest> cTestList, ETestRowNotes eDesiredTestRowNotesState)
        {
            ConvertObsaroRatioNotes(oRTF, cLineNotes, cTestList, LocalizedStrings.SR.ETestNames_ObsaroRatio, eDesiredTestRowNotesState);
        }

        /// <summary>
        /// Collects ratio notes numbered from 1 by position and writes them under the given
        /// heading.
        /// </summary>
        private void ConvertObsaroRatioNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<ObsaroRatioTest> cTestList, string sTestName, ETestRowNotes eDesiredTestRowNotesState)
        {
            if (cTestList != null)
            {
                cLineNotes.Clear();

                int iLineIdCounter = 1;
                foreach (ObsaroRatioTest oTest in cTestList)
                {
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.RatioFields.Note));
                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                    {
                        oTest.RatioFields.Note = string.Empty;
                    }
                }
                ConvertNotes(oRTF, sTestName, cLineNotes);
            }
        }

        /// <summary>
        /// Uses the default three-phase equivalent heading.
        /// </summary>
        private void ConvertLeakageReactanceNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<LR3PhaseEquiv> cTestList, ETestRowNotes eDesiredTestRowNotesState)
        {
            ConvertLeakageReactanceNotes(oRTF, cLineNotes, cTestList, LocalizedStrings.SR.LR3PhaseEquiv, eDesiredTestRowNotesState);
        }

        private void ConvertLeakageReactanceNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<LR3PhaseEquiv> cTestList, string sTestName, ETestRowNotes eDesiredTestRowNotesState)
        {
            if (cTestList != null)
            {
                cLineNotes.Clear();

                int iLineIdCounter = 1;
                foreach (LR3PhaseEquiv oTest in cTestList)
                {
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.LREqTestA.LRResultsFields.Note));
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.LREqTestB.LRResultsFields.Note));
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.LREqTestC.LRResultsFields.Note));

                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                    {
                        oTest.LREqTestA.LRResultsFields.Note = string.Empty;
                        oTest.LREqTestB.LRResultsFields.Note = string.Empty;
                        oTest.LREqTestC.LRResultsFields.Note = string.Empty;
                    }
                }
                ConvertNotes(oRTF, sTestName, cLineNotes);
            }
        }

        /// <summary>
        /// Uses the default per-phase heading.
        /// </summary>
        private void ConvertLeakageReactanceNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<LRPerPhase> cTestList, ETestRowNotes eDesiredTestRowNotesState)
        {
            ConvertLeakageReactanceNotes(oRTF, cLineNotes, cTestList, LocalizedStrings.SR.LRPerPhase, eDesiredTestRowNotesState);
        }

        /// <summary>
        /// Each per-phase record also gives three numbered notes.
        /// </summary>
        private void ConvertLeakageReactanceNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<LRPerPhase> cTestList, string sTestName, ETestRowNotes eDesiredTestRowNotesState)
        {
            if (cTestList != null)
            {
                cLineNotes.Clear();

                int iLineIdCounter = 1;
                foreach (LRPerPhase oTest in cTestList)
                {
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.LRTestA.LRResultsFields.Note));
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.LRTestB.LRResultsFields.Note));
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.LRTestC.LRResultsFields.Note));

                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                    {
                        oTest.LRTestA.LRResultsFields.Note = string.Empty;
                        oTest.LRTestB.LRResultsFields.Note = string.Empty;
                        oTest.LRTestC.LRResultsFields.Note = string.Empty;
                    }
                }
                ConvertNotes(oRTF, sTestName, cLineNotes);
            }
        }

        /// <summary>
        /// Uses the default single-phase heading.
        /// </summary>
        private void ConvertLeakageReactanceNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<LRSinglePhase> cTestList, ETestRowNotes eDesiredTestRowNotesState)
        {
            ConvertLeakageReactanceNotes(oRTF, cLineNotes, cTestList, LocalizedStrings.SR.LRSinglePhase, eDesiredTestRowNotesState);
        }

        /// <summary>
        /// Each single-phase record gives one note, taken from its A test.
        /// </summary>
        private void ConvertLeakageReactanceNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<LRSinglePhase> cTestList, string sTestName, ETestRowNotes eDesiredTestRowNotesState)
        {
            if (cTestList != null)
            {
                cLineNotes.Clear();

                int iLineIdCounter = 1;
                foreach (LRSinglePhase oTest in cTestList)
                {
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.LRTestA.LRResultsFields.Note));

                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                    {
                        oTest.LRTestA.LRResultsFields.Note = string.Empty;
                    }
                }
                ConvertNotes(oRTF, sTestName, cLineNotes);
            }
        }

        /// <summary>
        /// Uses the default overall heading.
        /// </summary>
        private void ConvertOverallNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<OverallTest> cTestList, ETestRowNotes eDesiredTestRowNotesState)
        {
            ConvertOverallNotes(oRTF, cLineNotes, cTestList, LocalizedStrings.SR.Overall, eDesiredTestRowNotesState);
        }

        /// <summary>
        /// Overall notes keep each row's stored line id instead of a running number.
        /// </summary>
        private void ConvertOverallNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<OverallTest> cTestList, string sTestName, ETestRowNotes eDesiredTestRowNotesState)
        {
            if (cTestList != null)
            {
                cLineNotes.Clear();

                foreach (OverallTest oTest in cTestList)
                {
                    cLineNotes.Add(new LineNote(oTest.LineId, oTest.Note));
                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                    {
                        oTest.Note = string.Empty;
                    }
                }
                ConvertNotes(oRTF, sTestName, cLineNotes);
            }
        }

        /// <summary>
        /// Uses the default low-voltage turns ratio heading.
        /// </summary>
        private void ConvertLVTTRNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<LV_TTRatioTest> cTestList, ETestRowNotes eDesiredTestRowNotesState)
        {
            ConvertLVTTRNotes(oRTF, cLineNotes, cTestList, LocalizedStrings.SR.LVTTR, eDesiredTestRowNotesState);
        }

        /// <summary>
        /// Low-voltage turns ratio notes are numbered from 1 by position.
        /// </summary>
        private void ConvertLVTTRNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<LV_TTRatioTest> cTestList, string sTestName, ETestRowNotes eDesiredTestRowNotesState)
        {
            if (cTestList != null)
            {
                cLineNotes.Clear();

                int iLineIdCounter = 1;
                foreach (LV_TTRatioTest oTest in cTestList)
                {
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.LV_TTRatioFields.Note));
                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                    {
                        oTest.LV_TTRatioFields.Note = string.Empty;
                    }
                }
                ConvertNotes(oRTF, sTestName, cLineNotes);
            }
        }

        private void ConvertBushingNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<M7BushingTestGroup> cTestList, ETestRowNotes eDesiredTestRowNotesState)
        {
            if (cTestList != null)
            {
                cLineNotes.Clear();

                int iLineIdCounter = 1;
                foreach (M7BushingTestGroup oTestGroup in cTestList)
                {
                    foreach (BushingTestItem oTest in oTestGroup.BushingTestItems)
                    {
                        cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                        if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                        {
                            oTest.Note = string.Empty;
                        }
                    }
                }
                ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_M7Bushings, cLineNotes);
            }
        }

        /// <summary>
        /// Hot collar notes are numbered from 1 by position.
        /// </summary>
        private void ConvertHotCollarNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<HotCollarTest> cTestList, ETestRowNotes eDesiredTestRowNotesState)
        {
            if (cTestList != null)
            {
                cLineNotes.Clear();

                int iLineIdCounter = 1;
                foreach (HotCollarTest oTest in cTestList)
                {
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                    {
                        oTest.Note = string.Empty;
                    }
                }
                ConvertNotes(oRTF, LocalizedStrings.SR.TestTab_HotCollar, cLineNotes);
            }
        }

        /// <summary>
        /// Arrester notes are numbered from 1 by position.
        /// </summary>
        private void ConvertSurgeArresterNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<SurgeArresterTest> cTestList, ETestRowNotes eDesiredTestRowNotesState)
        {
            if (cTestList != null)
            {
                cLineNotes.Clear();

                int iLineIdCounter = 1;
                foreach (SurgeArresterTest oTest in cTestList)
                {
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                    {
                        oTest.Note = string.Empty;
                    }
                }
                ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_SurgeArrester, cLineNotes);
            }
        }

        /// <summary>
        /// Insulating fluid notes are numbered from 1 by position.
        /// </summary>
        private void ConvertInsulatingFluidNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<InsulatingFluidTest> cTestList, ETestRowNotes eDesiredTestRowNotesState)
        {
            if (cTestList != null)
            {
                cLineNotes.Clear();

                int iLineIdCounter = 1;
                foreach (InsulatingFluidTest oTest in cTestList)
                {
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                    {
                        oTest.Note = string.Empty;
                    }
                }
                ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_InsulationFluid, cLineNotes);
            }
        }

        /// <summary>
        /// Diagnostic notes are written under the configurable power factor heading.
        /// </summary>
        private void ConvertDiagnosticNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<DiagnosticTest> cTestList, ETestRowNotes eDesiredTestRowNotesState)
        {
            if (cTestList != null)
            {
                cLineNotes.Clear();

                int iLineIdCounter = 1;
                foreach (DiagnosticTest oTest in cTestList)
                {
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.Note));
                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                    {
                        oTest.Note = string.Empty;
                    }
                }
                ConvertNotes(oRTF, LocalizedStrings.SR.ConfigurableHVPowerFactor, cLineNotes);
            }
        }

        /// <summary>
        /// Exciting notes are numbered from 1 by position.
        /// </summary>
        private void ConvertExcitationNotes(RichTextBox oRTF, List<LineNote> cLineNotes, List<ExcitingTest> cTestList, ETestRowNotes eDesiredTestRowNotesState)
        {
            if (cTestList != null)
            {
                cLineNotes.Clear();

                int iLineIdCounter = 1;
                foreach (ExcitingTest oTest in cTestList)
                {
                    cLineNotes.Add(new LineNote((iLineIdCounter++).ToString(), oTest.ExcitingFields.Note));
                    if (eDesiredTestRowNotesState == ETestRowNotes.InSessionNotesOnly)
                    {
                        oTest.ExcitingFields.Note = string.Empty;
                    }
                }
                ConvertNotes(oRTF, LocalizedStrings.SR.ETestNames_ExcitingCurrent, cLineNotes);
            }
        }

        /// <summary>
        /// Writes nothing when no row has a note. Otherwise one blank line precedes the first
        /// heading, and each note follows its bold "test, line" heading in the regular font.
        /// </summary>
        private void ConvertNotes(RichTextBox oRTF, string sTestType, List<LineNote> cLineNotes)
        {
            if (cLineNotes.Count == 0)
            {
                return;
            }

            // The bold font uses the box's own font family and size.
            System.Drawing.Font oBoldFont = new System.Drawing.Font(oRTF.Font.FontFamily, oRTF.Font.Size, System.Drawing.FontStyle.Bold);
            bool bInitialNewLineNeeded = true;
            foreach (LineNote oLineNote in cLineNotes)
            {
                // Rows with an empty note are skipped, but their line ids were already assigned,
                // so the numbers shown can have gaps.
                if (oLineNote.Note.Length > 0)
                {
                    if (bInitialNewLineNeeded)
                    {
                        // The blank line separates the first heading from the text the note
                        // already held.
                        oRTF.AppendText(Environment.NewLine);
                        bInitialNewLineNeeded = false;
                    }

                    // The selection moves to the end before each font change, so the bold setting
                    // covers only the heading.
                    oRTF.SelectionStart = oRTF.Text.Length;
                    oRTF.SelectionFont = oBoldFont;
                    // The heading combines the test name and the line id through a localized
                    // format.
                    oRTF.AppendText(string.Format(LocalizedStrings.SR.SessionNoteFormat, sTestType, oLineNote.LineId));
                    oRTF.SelectionStart = oRTF.Text.Length;
                    oRTF.SelectionFont = oRTF.Font;
                    // Each note is followed by a line break, so the next heading starts on its own
                    // line.
                    oRTF.AppendText(string.Format("{0}{1}", oLineNote.Note, Environment.NewLine));
                }
            }
        }

        /// <summary>
        /// Moves obsolete miscellaneous overall rows into the configurable power factor list. The
        /// cast holds because the caller reaches this only for miscellaneous apparatus.
        /// </summary>
        private void ConvertMiscellaneousOverallTestsToConfigurablePFTests(DataModel oModel)
        {
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                List<ConfigurablePowerFactorTest> cObsoleteOverallTests = ((MiscellaneousApparatus)oSession.Apparatus).ObsoleteOverallTest;
                if (cObsoleteOverallTests != null && cObsoleteOverallTests.Count > 0)
                {
                    // The obsolete list becomes the configurable list as the same object,
                    // replacing any configurable list already there.
                    oSession.Apparatus.ConfigurablePowerFactorTests = cObsoleteOverallTests;
                    ((MiscellaneousApparatus)oSession.Apparatus).ObsoleteOverallTest = null;
                }
            }
        }

        /// <summary>
        /// Converts obsolete diagnostic tests into configurable power factor tests in every
        /// session.
        /// </summary>
        private void ConvertDiagnosticTestsToConfigurablePowerFactorTests(DataModel oModel)
        {
            foreach (DtaSession oSession in oModel.DtaSession)
            {
                List<DiagnosticTest> cObsoleteDiagTests = oSession.Apparatus.ObsoleteDiagnosticTests;
                if (cObsoleteDiagTests != null && cObsoleteDiagTests.Count > 0)
                {
                    // Converted diagnostic tests are appended after any existing configurable
                    // tests.
                    List<ConfigurablePowerFactorTest> cCPFTestList = oSession.Apparatus.ConfigurablePowerFactorTests;
                    foreach (DiagnosticTest oObsoleteDiagTest in cObsoleteDiagTests)
                    {
                        cCPFTestList.Add(oObsoleteDiagTest.ConvertToConfigurablePowerFactorTest(oModel, true));
                    }
                    // Setting the obsolete list to null keeps a second pass from converting the
                    // same tests again.
                    oSession.Apparatus.ObsoleteDiagnosticTests = null;
                }
            }
        }

        private void AdjustPTOverallSupplementalRows()
        {
            if (m_oModel.ApparatusType != EApparatus.PotentialTransformer)
            {
                return;
            }

            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                List<PotentialTransformerOverallTest> cOverallTestList = ((PotentialTransformer)oSession.Apparatus).SupplementalTestRows;
                List<PotentialTransformerOverallTest> cFinalOverallTestList = new List<PotentialTransformerOverallTest>();

                // The supplemental list always ends with exactly five rows. Existing rows keep
                // their positions, rows past five are dropped and missing ones are added with line
                // ids 2 to 5 as needed.
                foreach (int iLineId in new int[] { 1, 2, 3, 4, 5 })
                {
                    // For example, a three-row list keeps rows 1 to 3 and gains new rows "4" and
                    // "5". Kept rows retain their own line ids.
                    if (iLineId <= cOverallTestList.Count)
                    {
                        cFinalOverallTestList.Add(cOverallTestList[iLineId - 1]);
                    }
                    else
                    {
                        PotentialTransformerOverallTest oMissingTest = new PotentialTransformerOverallTest();
                        oMissingTest.LineId = iLineId.ToString();
                        cFinalOverallTestList.Add(oMissingTest);
                    }
                }

                ((PotentialTransformer)oSession.Apparatus).SupplementalTestRows = cFinalOverallTestList;
            }
        }

        private void RemoveInvalidSurgeArresterCircuitDescriptions()
        {
            // Circuit descriptions not in the set for their HV mode become Undefined so that the
            // reinitialize step can fill them.
            ECircuitDescription[] cAllSingleCircuits = CircuitFactory.GetAllSurgeArresterCircuits(EHVMode.Single);
            ECircuitDescription[] cAllDualCircuits = CircuitFactory.GetAllSurgeArresterCircuits(EHVMode.Dual);
            ECircuitDescription[] cAllManualCircuits = CircuitFactory.GetAllSurgeArresterCircuits(EHVMode.Manual);

            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                List<SurgeArresterTest> cTestList = oSession.Apparatus.SurgeArresterTests;
                if (cTestList != null && cTestList.Count > 0)
                {
                    foreach (SurgeArresterTest oTest in cTestList)
                    {
                        // Each of the three circuits is checked against its own mode's set. An
                        // Undefined value stays Undefined unless that set contains it.
                        if (!TestCircuitValid(cAllManualCircuits, oTest.M4CircuitDescription))
                        {
                            oTest.M4CircuitDescription = ECircuitDescription.Undefined;
                        }
                        if (!TestCircuitValid(cAllDualCircuits, oTest.DualM7CircuitDescription))
                        {
                            oTest.DualM7CircuitDescription = ECircuitDescription.Undefined;
                        }
                        if (!TestCircuitValid(cAllSingleCircuits, oTest.SingleM7CircuitDescription))
                        {
                            oTest.SingleM7CircuitDescription = ECircuitDescription.Undefined;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A linear search that returns true on the first equal entry and false for an empty array.
        /// </summary>
        private bool TestCircuitValid(ECircuitDescription[] cCircuits, ECircuitDescription eTestCircuit)
        {
            bool bRetVal = false;

            foreach (ECircuitDescription eCircuit in cCircuits)
            {
                if (eCircuit == eTestCircuit)
                {
                    bRetVal = true;
                    break;
                }
            }

            return bRetVal;
        }

        private void SetTCPulseDefaults()
        {
            // The nameplate list is read from the tap changer nameplates object.
            TapChangerNameplates oTapChangerNameplates = m_oModel.GetTapChangerNameplates();

            if (oTapChangerNameplates.NameplateList == null)
            {
                return;
            }

            foreach (TapChangerNameplate oTapChangerNameplate in oTapChangerNameplates.NameplateList)
            {
                // Tap changers of any other type are left unchanged.
                switch (oTapChangerNameplate.TapChangerType)
                {
                    // DETCs always get an infinite pulse and no delay after movement.
                    case ETapChangerType.DETC:
                        oTapChangerNameplate.PulseDuration = EMoveTapChangerPulse.PulseInfinite;
                        oTapChangerNameplate.DelayAfterMovement = 0;

                        break;

                    case ETapChangerType.LTC:
                        // An LTC still on the infinite-pulse, no-delay pattern takes the user's
                        // pulse and delay preferences. Any other values are kept.
                        if (oTapChangerNameplate.PulseDuration == EMoveTapChangerPulse.PulseInfinite &&
                            oTapChangerNameplate.DelayAfterMovement == 0)
                        {
                            oTapChangerNameplate.PulseDuration = SessionDtaPreferences.Current.TapChangePulseDuration;
                            oTapChangerNameplate.DelayAfterMovement = SessionDtaPreferences.Current.TapChangerMovementDelay;
                        }
                        break;
                }
            }
        }

        #region RMGroups/RMGroup member classes

        /// <summary>
        /// Counts rows per group number in the order groups first appear, so that the grouping
        /// check can compare counts and order.
        /// </summary>
        private class RMGroups
        {
            /// <summary>
            /// An existing group counts one more row. A new group is added at the end, so the list
            /// keeps the order in which groups first appear.
            /// </summary>
            public void AddOrUpdate(int iGroupNumber)
            {
                foreach (RMGroup oGroup in cRMGroups)
                {
                    if (oGroup.GroupNumber == iGroupNumber)
                    {
                        oGroup.RowCount++;
                        return;
                    }
                }
                cRMGroups.Add(new RMGroup(iGroupNumber));
            }

            public bool IsGroupingCorrect(int iRequiredGroupCount)
            {
                if (cRMGroups.Count != iRequiredGroupCount)
                {
                    return false;
                }
                // Zero required groups never counts as correct.
                if (iRequiredGroupCount == 0)
                {
                    return false;
                }

                int iPrev = -1;
                // Every group must have the same row count as the first group.
                int iCurrentRowCountPerGroup = cRMGroups[0].RowCount;

                foreach (RMGroup oGroup in cRMGroups)
                {
                    if (oGroup.RowCount != iCurrentRowCountPerGroup)
                    {
                        return false;
                    }

                    // Groups must appear in ascending order, so a later lower number fails.
                    if (oGroup.GroupNumber < iPrev)
                    {
                        return false;
                    }
                    iPrev = oGroup.GroupNumber;
                }

                return true;
            }
            /// <summary>
            /// Holds one entry per distinct group number.
            /// </summary>
            private List<RMGroup> cRMGroups = new List<RMGroup>();

        }
        /// <summary>
        /// Holds one group number and the number of rows seen for it. A new group starts at one
        /// row.
        /// </summary>
        private class RMGroup
        {
            public int GroupNumber
            {
                get { return m_iGroupNumber; }
                set { m_iGroupNumber = value; }
            }
            /// <summary>
            /// The -1 start value is replaced by the constructor, which every new group goes
            /// through.
            /// </summary>
            private int m_iGroupNumber = -1;

            public int RowCount
            {
                get { return m_iRowCount; }
                set { m_iRowCount = value; }
            }
            private int m_iRowCount = -1;

            public RMGroup(int iGroupNumber)
            {
                GroupNumber = iGroupNumber;
                RowCount = 1;
            }

        }

        #endregion

        /// <summary>
        /// Orders rows by group, then by numeric line id. When either line id is missing or
        /// unparseable, requested kV is used instead.
        /// </summary>
        public class RMOverallSortByGroup : IComparer<RMOverallTestRow>
        {
            public int Compare(RMOverallTestRow a, RMOverallTestRow b)
            {
                if (a.GroupNumber > b.GroupNumber)
                {
                    return 1;
                }
                if (a.GroupNumber < b.GroupNumber)
                {
                    return -1;
                }

                int iLineIdA = 0;
                int iLineIdB = 0;
                // TryParse leaves 0 on failure, so blank ids, non-numeric ids and a literal "0"
                // all take the kV branch.
                int.TryParse(a.LineId, out iLineIdA);
                int.TryParse(b.LineId, out iLineIdB);

                // If either id is unusable, both rows are compared by requested kV.
                if (iLineIdA == 0 || iLineIdB == 0)
                {
                    if (a.RequestedTestkV > b.RequestedTestkV)
                    {
                        return 1;
                    }
                    if (a.RequestedTestkV < b.RequestedTestkV)
                    {
                        return -1;
                    }
                    return 0;
                }

                if (iLineIdA > iLineIdB)
                {
                    return 1;
                }
                if (iLineIdA < iLineIdB)
                {
                    return -1;
                }
                return 0;
            }
        }

        #region Data members

        /// <summary>
        /// Capacitor type names compared by exact string. Only the TCT names trigger the overall
        /// test rebuild.
        /// </summary>
        public const string RteType_CMS100 = "CMS 100";
        public const string RteType_TCT63 = "TCT 63";
        public const string RteType_TCT90 = "TCT 90";
        public const string RteType_TCT225 = "TCT 225";
        public const string RteType_TCT400 = "TCT 400";

        #endregion data members
    }
}
