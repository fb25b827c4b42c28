/*
 * Describes one report entry that belongs to a session. The constructor copies the session's id
 * and title and its parent apparatus's id and title, keeps a reference to the session, and numbers
 * the entry from a static counter keyed by session id. ItemType holds the kind of entry and is not
 * set by the constructor; Header and Note are free text.
 */
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    public class Item
    {
        /// <summary>
        /// Text keys for the kinds of entry, for use in ItemType. Because these are const, each
        /// value is fixed at build time into every assembly that reads it, so editing one means
        /// rebuilding those assemblies as well.
        /// </summary>
        public class ItemTypeNames
        {
            public const string cCapacitorTests = "CapacitorTests";
            public const string cCapacitorBankOverallTests = "CapacitorBankOverallTests";
            public const string cCapacitorBankAdditionalNameplate = "CapacitorBankAdditionalNameplate";
            public const string cMainNameplate = "MainNameplate";
            public const string cTapChangerNameplate = "TapChangerNameplate";
            public const string cSessionInfo = "SessionInfo";
            public const string cArresterNameplate = "ArresterNameplate";
            public const string cBushingNameplate = "BushingNameplate";
            /// <summary>
            /// The value ends in NameplateDetails, in a different word order from the constant's
            /// name. Code that stores or compares this key sees only the value.
            /// </summary>
            public const string cBushingAdditionalDetailsNameplate = "BushingAdditionalNameplateDetails";
            public const string cOverallTests = "OverallTests";
            public const string cMiscellaneousOverallTests = "MiscellaneousOverallTests";
            public const string cCouplingCapacitorOverallTests = "CouplingCapacitorOverallTests";
            public const string cSpareBushingOverallTests = "SpareBushingOverallTests";
            public const string cRotatingMachineryOverallTests = "RotatingMachineryOverallTests";
            public const string cCurrentTransformerOverallTests = "CurrentTransformerOverallTests";
            public const string cPotentialTransformerOverallTests = "PotentialTransformerOverallTests";
            public const string cOilCircuitBreakerOverallTests = "OilCircuitBreakerOverallTests";
            public const string cRecloserOverallTests = "RecloserOverallTests";
            public const string cSF6DeadTankBreakerOverallTests = "SF6DeadTankBreakerOverallTests";
            public const string cVacuumBreakerOverallTests = "VacuumBreakerOverallTests";
            public const string cBushing = "Bushing";
            public const string cBushHotCollarTests = "BushHotCollarTests";
            public const string cDielectricAbsorptionTests = "DielectricAbsorptionTests";
            public const string cCoreGroundTest = "CoreGroundTest";
            public const string cInsulationResistence = "InsulationResistence";
            public const string cRotatingMachineryInsulationResistence = "RotatingMachineryInsulationResistence";
            public const string cBreakerInsulationResistence = "BreakerInsulationResistence";
            public const string cAirBreakerInsulationResistence = "AirBreakerInsulationResistence";
            public const string cContactResistence = "ContactResistence";
            public const string cBreakerContactResistence = "BreakerContactResistence";
            public const string cWindingResistence = "WindingResistence";
            public const string cNewWindingResistence = "NewWindingResistence";
            public const string cRotatingMachineryWindingResistence = "RotatingMachineryWindingResistence";
            /// <summary>
            /// The value reads DefaultResistenceWindingTests, a different word order from the
            /// constant's name.
            /// </summary>
            public const string cDefaultWindingResistenceTest = "DefaultResistenceWindingTests";
            public const string cSurgeArresterTests = "SurgeArresterTests";
            public const string cExcitingCurrentTests = "ExcitingCurrentTests";
            public const string cObsaroRatioTests = "ObsaroRatioTests";
            public const string cBreakerObsaroRatioTests = "BreakerObsaroRatioTests";
            public const string cCurrentTransformerObsaroRatioTests = "CurrentTransformerObsaroRatioTests";
            public const string cPotentialTransformerObsaroRatioTests = "PotentialTransformerObsaroRatioTests";
            public const string cLeakageReactanceTests = "LeakageReactanceTests";
            public const string cInsulationFluidTests = "InsulationFluidTests";
            public const string cTurnsRatioTests = "TurnsRatioTests";
            public const string cBreakerTurnsRatioTests = "BreakerTurnsRatioTests";
            public const string cCurrentTransformerTurnsRatioTests = "CurrentTransformerTurnsRatioTests";
            public const string cPotentialTransformerTurnsRatioTests = "PotentialTransformerTurnsRatioTests";
            public const string cOilQualityTests = "OilQualityTests";
            public const string cDiagnosticTests = "DiagnosticTests";
            public const string cHiPotentialTests = "HiPotentialTests";
            public const string cRotatingMachineryHiPotentialTests = "RotatingMachineryHiPotentialTests";
            public const string cBreakerHiPotentialTests = "BreakerHiPotentialTests";
            public const string cSF6GasTests = "SF6GasTests";
            public const string cCapacitorNameplateItems = "CapacitorNameplateItems";
            public const string cElectricMagneticProbeTests = "ElectricMagneticProbeTests";
            public const string cPlot = "Plot";
            public const string cNotesPlot = "NotesPlot";
            public const string cDGATests = "DGATests";
            public const string cGasSpaceTest = "GasSpaceTest";
            public const string cWaterContentTest = "WaterContentTest";
            public const string cExternalReferenceTest = "ExternalReferenceTest";
            public const string cCurrentTransformerTest = "CurrentTransformerTest";
            public const string cChecklistItems = "ChecklistItems";
            public const string cDryTypeTransformerOverallTests = "DryTypeTransformerOverallTests";
            /// <summary>
            /// This value and cLVTTRTests contain spaces, unlike the others, so any text built from
            /// or compared with them must keep the spaces.
            /// </summary>
            public const string cCapacitorBankTests = "Capacitor Bank Tests";
            public const string cLVTTRTests = "LV TTR Tests";
            public const string cConfigContactResistTests = "ConfigContactResistTests";
            public const string cNewBreakerContactResistTests = "NewBreakerContactResistTests";
            public const string cDFRSetupTests = "DFRSetupTests";
            public const string cDFRResultsTests = "DFRResultsTests";
            public const string cVFPFResultsTests = "VFPFResultsTests";
            public const string cSFRAResultsTests = "SFRAResultsTests";
            public const string cSFRACorrelationValues = "SFRACorrelationValues";
            public const string cSFRALeakageChannelValues = "SFRALeakageChannelValues";
        }

        /// <summary>
        /// Leaves Parent null and all ids at 0, and does not touch the counter.
        /// </summary>
        protected Item() { }
        /// <summary>
        /// Both session and session.Parent must be non-null, or the first lines throw
        /// NullReferenceException.
        /// </summary>
        public Item(Session session)
        {
            this.Parent = session;
            // The ids and titles are read once here, so later changes to the session or apparatus
            // titles do not reach these properties, while Parent still points at the live session.
            this.ApparatusId = session.Parent.Id;
            this.ApparatusTitle = session.Parent.Title;
            this.SessionId = session.Id;
            this.SessionTitle = session.Title;
            // Runs last, after all the copies, and uses the session id, so all entries of one
            // session share one counter.
            this.GenerateId(session.Id);
        }

        /// <summary>
        /// The first call for a session id seeds sessionId*100; each call then adds 1 and takes the
        /// result. For example, session 5 gives 501, then 502.
        /// </summary>
        private void GenerateId(int sessionId)
        {
            //generate id
            if (!_lastId.ContainsKey(sessionId))
            {
                _lastId.Add(sessionId, sessionId * 100);
            }
            _lastId[sessionId] = _lastId[sessionId] + 1;
            this.Id = _lastId[sessionId];
        }

        public int Id { get; set; }
        public int SessionId { get; set; }
        public string SessionTitle { get; set; }
        public int ApparatusId { get; set; }
        public string ApparatusTitle { get; set; }
        /// <summary>
        /// The constructor leaves this null; ItemTypeNames lists the text keys for it.
        /// </summary>
        public string ItemType { get; set; }
        public string Header { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// Back-reference to the owning session, kept beside the copied SessionId and titles.
        /// </summary>
        public Session Parent { get; set; }

        /// <summary>
        /// One counter per session id, static and shared by every Item in the process. Nothing here
        /// clears it, so creating items again for a session continues the numbering.
        /// </summary>
        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
    }
}
