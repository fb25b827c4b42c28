/*
 * Holds fixed tables that turn text keys into enum values for apparatus, organizations,
 * test-session reasons, recommendation levels and test names. All five dictionaries are filled
 * once in the constructor and only read afterwards, so each lookup is a plain exact-match
 * dictionary probe. Keys are case-sensitive, so "ieee" or "reactor" miss even though "IEEE" and
 * "Reactor" are present. Test names are the one lookup that depends on other input: FindTestName
 * passes the "Overall" and "Manual" placeholders through GetOverallTest or GetManualTest so the
 * apparatus picks the concrete test.
 */
using System.Collections.Generic;
using Obsaro.IO;


namespace Obsaro.SFRA6DataModel.model
{

    public class RecommendationMap
    {
        /// <summary>
        /// The five tables are private auto-properties assigned only in the constructor, so every
        /// RecommendationMap instance builds and owns its own copies, and nothing outside the class
        /// can add or change entries.
        /// </summary>
        private Dictionary<string, EApparatus> Apparatus { get; set; }
        private Dictionary<string, ERecommendationOrg> Organizations { get; set; }
        private Dictionary<string, ETestSessionReason> Reasons { get; set; }
        private Dictionary<string, ERecommendation> Recommendations { get; set; }
        private Dictionary<string, ETestNames> TestNames { get; set; }

        /// <summary>
        /// Each table is built with Add rather than the indexer, so a repeated key in any of the
        /// five groups throws here and the object is never created.
        /// </summary>
        public RecommendationMap()
        {
            // apparatus
            Apparatus= new Dictionary<string, EApparatus>();
            // Each apparatus key is spelled exactly like its enum member, so
            // FindApparatus("Reactor") gives EApparatus.Reactor while "reactor" or " Reactor"
            // miss.
            Apparatus.Add("AirBlastBreaker", EApparatus.AirBlastBreaker);
            Apparatus.Add("AirMagneticBreaker", EApparatus.AirMagneticBreaker);
            Apparatus.Add("AutotransformerWithoutTertiary", EApparatus.AutotransformerWithoutTertiary);
            Apparatus.Add("AutotransformerWithTertiary", EApparatus.AutotransformerWithTertiary);
            Apparatus.Add("CablesAndTerminations", EApparatus.CablesAndTerminations);
            Apparatus.Add("CapacitorBank", EApparatus.CapacitorBank);
            Apparatus.Add("CouplingCapacitorPotentialDevice", EApparatus.CouplingCapacitorPotentialDevice);
            Apparatus.Add("CurrentTransformer", EApparatus.CurrentTransformer);
            Apparatus.Add("DryTypeTransformer", EApparatus.DryTypeTransformer);
            Apparatus.Add("LiveTankBreaker", EApparatus.LiveTankBreaker);
            Apparatus.Add("OilCircuitBreaker", EApparatus.OilCircuitBreaker);
            Apparatus.Add("Reactor", EApparatus.Reactor);
            Apparatus.Add("Recloser", EApparatus.Recloser);
            Apparatus.Add("RotatingMachinery", EApparatus.RotatingMachinery);
            Apparatus.Add("SF6DeadTankBreaker", EApparatus.SF6DeadTankBreaker);
            Apparatus.Add("SpareBushing", EApparatus.SpareBushing);
            Apparatus.Add("SpareSurgeArrestor", EApparatus.SpareSurgeArrestor);
            Apparatus.Add("ThreeWindingTransformer", EApparatus.ThreeWindingTransformer);
            Apparatus.Add("TwoWindingTransformer", EApparatus.TwoWindingTransformer);
            Apparatus.Add("VacuumBreaker", EApparatus.VacuumBreaker);
            Apparatus.Add("VoltageRegulator", EApparatus.VoltageRegulator);
            Apparatus.Add("VoltageTransformer", EApparatus.VoltageTransformer);

            // organizations
            Organizations = new Dictionary<string, ERecommendationOrg>();
            // Only these four organizations resolve; any other text, including a different casing
            // such as "obsaro", gives the enum's zero value from FindOrganization.
            Organizations.Add("IEEE", ERecommendationOrg.IEEE);
            Organizations.Add("IEC", ERecommendationOrg.IEC);
            Organizations.Add("Obsaro", ERecommendationOrg.Obsaro);
            Organizations.Add("NETA", ERecommendationOrg.NETA);
            
            // reasons
            Reasons = new Dictionary<string, ETestSessionReason>();
            // Reason keys are likewise the enum member names, so for example
            // FindReason("PostRelayTrip") gives ETestSessionReason.PostRelayTrip.
            Reasons.Add("Always", ETestSessionReason.Always);
            Reasons.Add("Routine", ETestSessionReason.Routine);
            Reasons.Add("Acceptance", ETestSessionReason.Acceptance);
            Reasons.Add("PostRelayTrip", ETestSessionReason.PostRelayTrip);
            Reasons.Add("Trouble", ETestSessionReason.Trouble);
            Reasons.Add("InitialNew", ETestSessionReason.InitialNew);
            Reasons.Add("InitialUsed", ETestSessionReason.InitialUsed);
            Reasons.Add("Recommission", ETestSessionReason.Recommission);
            Reasons.Add("Warranty", ETestSessionReason.Warranty);
            Reasons.Add("BushingReplacement", ETestSessionReason.BushingReplacement);
            Reasons.Add("LTCMaintenance", ETestSessionReason.LTCMaintenance);
            Reasons.Add("BreakerMaintenance", ETestSessionReason.BreakerMaintenance);
            Reasons.Add("FaultOperation", ETestSessionReason.FaultOperation);
            Reasons.Add("Retest", ETestSessionReason.Retest);
            Reasons.Add("Moved", ETestSessionReason.Moved);
            Reasons.Add("Removed", ETestSessionReason.Removed);
            Reasons.Add("Scrapped", ETestSessionReason.Scrapped);
            Reasons.Add("Training", ETestSessionReason.Training);
            Reasons.Add("Refurbish", ETestSessionReason.Refurbish);
            Reasons.Add("FactoryTest", ETestSessionReason.FactoryTest);
            Reasons.Add("Retrofill", ETestSessionReason.Retrofill);
            
            // test names
            TestNames = new Dictionary<string, ETestNames>();
            // Dictionary keys are case-sensitive and must be unique; adding a duplicate key here
            // would throw while the map is being built.
            TestNames.Add("Overall", ETestNames.Undefined);
            // Unlike "Overall", this key maps straight to a breaker test, so FindTestName returns
            // BreakerOverallNoArcChutes whatever apparatus is passed.
            TestNames.Add("OverallNoArc", ETestNames.BreakerOverallNoArcChutes);
            TestNames.Add("Manual", ETestNames.Undefined);
            TestNames.Add("Bushings", ETestNames.Bushings);
            TestNames.Add("SurgeArresters", ETestNames.SurgeArrester);
            TestNames.Add("Iex", ETestNames.ExcitingCurrent);
            TestNames.Add("InsulatingFluid", ETestNames.InsulationFluid);
            TestNames.Add("ObsaroTTR", ETestNames.ObsaroRatio);
            TestNames.Add("LRLoss", ETestNames.LReactance);
            TestNames.Add("LVTTR", ETestNames.LVTTR);
            // This key starts with a lower-case letter, and because matching is exact, "ObsaroDC"
            // would not find it.
            TestNames.Add("obsaroDC", ETestNames.ObsaroDC);
            TestNames.Add("WR", ETestNames.M7WindingResistance);
            TestNames.Add("VFPF", ETestNames.VariableFrequencyPF);
            TestNames.Add("CTIex", ETestNames.CTExcitingCurrent);

            // recommendation levels
            Recommendations = new Dictionary<string, ERecommendation>();
            Recommendations.Add("Required", ERecommendation.Required);
            Recommendations.Add("Recommended", ERecommendation.Recommended);
            // Keys are matched exactly, including the space in "As Needed" and the slash in "N/A".
            Recommendations.Add("As Needed", ERecommendation.AsNeeded);
            Recommendations.Add("N/A", ERecommendation.NotAvailable);
            Recommendations.Add("Optional", ERecommendation.Optional);
        }

        /// <summary>
        /// Called with an unlisted name such as "Transformer", this returns the zero value of
        /// EApparatus, as TryGetValue leaves it.
        /// </summary>
        public EApparatus FindApparatus(string sKey)
        {
            EApparatus eApparatus = EApparatus.Unknown;
            // TryGetValue sets the out value to default on a miss, so the Undefined set beforehand
            // is overwritten. The result is Undefined only if Undefined is the enum's zero value.
            // A null key throws.
            Apparatus.TryGetValue(sKey, out eApparatus);
            return eApparatus;
        }

        /// <summary>
        /// A miss overwrites the Undefined set above with the enum's zero value, and a null key
        /// throws, as for FindApparatus.
        /// </summary>
        public ERecommendationOrg FindOrganization(string sKey )
        {
            ERecommendationOrg eValue = ERecommendationOrg.Undefined;
            Organizations.TryGetValue(sKey, out eValue);
            return eValue;
        }

        /// <summary>
        /// Misses and null keys behave as in FindOrganization: the result on a miss is the zero
        /// value of ETestSessionReason.
        /// </summary>
        public ETestSessionReason FindReason(string sKey)
        {
            ETestSessionReason eValue = ETestSessionReason.Undefined;
            Reasons.TryGetValue(sKey, out eValue);
            return eValue;
        }

        /// <summary>
        /// Misses and null keys behave as in FindOrganization, so "as needed" or "NA" give the zero
        /// value rather than AsNeeded or NotAvailable.
        /// </summary>
        public ERecommendation FindRecommendation(string sKey)
        {
            ERecommendation eValue = ERecommendation.Undefined;
            Recommendations.TryGetValue(sKey, out eValue);
            return eValue;
        }

        /// <summary>
        /// Worked example: FindTestName(EApparatus.Recloser, "Overall") finds Undefined in
        /// TestNames, sees the key "Overall" and returns BreakerOverall from GetOverallTest. With
        /// "Manual" and TwoWindingTransformer it returns ETestNames.Manual, and with "Bushings" it
        /// returns Bushings without looking at the apparatus.
        /// </summary>
        public ETestNames FindTestName(EApparatus eApparatus, string sKey)
        {
            ETestNames eValue = ETestNames.Undefined;
            // Only keys found in TestNames are resolved. An unknown key stays Undefined, and keys
            // are case-sensitive.
            if (TestNames.TryGetValue(sKey, out eValue))
            {
                // "Overall" and "Manual" are stored as Undefined placeholders because the real
                // test depends on the apparatus. They are resolved here from eApparatus.
                if (eValue == ETestNames.Undefined && sKey == "Overall")
                {
                    // The key is checked as well as the value, so only the "Overall" placeholder
                    // reaches GetOverallTest.
                    eValue = GetOverallTest(eApparatus);
                }
                else if (eValue == ETestNames.Undefined && sKey == "Manual")
                {
                    // Reached only for the "Manual" placeholder; GetManualTest never returns
                    // Undefined, so this branch always yields a concrete test.
                    eValue = GetManualTest(eApparatus);
                }
            }

            return eValue;
        }

        /// <summary>
        /// Maps an apparatus to its overall test; it is used only by FindTestName for the "Overall"
        /// key.
        /// </summary>
        private ETestNames GetOverallTest(EApparatus eApparatus)
        {
            switch (eApparatus)
            {
                // The three transformer kinds listed here each get their own overall test rather
                // than a shared one.
                case EApparatus.TwoWindingTransformer:
                    return ETestNames.TwoWindingOverall;
                case EApparatus.AutotransformerWithoutTertiary:
                    return ETestNames.ATNoTertiaryOverall;
                case EApparatus.AutotransformerWithTertiary:
                    return ETestNames.ATWithTertiaryOverall;
                // These six breaker kinds fall through to one shared result, so adding a breaker
                // kind means adding a case here and another in GetManualTest.
                case EApparatus.OilCircuitBreaker:
                case EApparatus.AirMagneticBreaker:
                case EApparatus.AirBlastBreaker:
                case EApparatus.VacuumBreaker:
                case EApparatus.Recloser:
                case EApparatus.SF6DeadTankBreaker:
                    return ETestNames.BreakerOverall;
                // A live-tank breaker is kept apart from the other breakers and has its own
                // overall test.
                case EApparatus.LiveTankBreaker:
                    return ETestNames.LiveTankOverall;
                case EApparatus.CablesAndTerminations:
                    return ETestNames.CablesAndTerminationsOverall;
                case EApparatus.CapacitorBank:
                    return ETestNames.CapacitorBankOverall;
                case EApparatus.CouplingCapacitorPotentialDevice:
                    return ETestNames.CouplingCapacitorOverall;
                case EApparatus.CurrentTransformer:
                    return ETestNames.CurrentTransformerOverall;
                // VoltageTransformer resolves to the test named PotentialTransformerOverall; there
                // is no VoltageTransformerOverall case.
                case EApparatus.VoltageTransformer:
                    return ETestNames.PotentialTransformerOverall;
                case EApparatus.Reactor:
                    return ETestNames.ReactorOverall;
                case EApparatus.RotatingMachinery:
                    return ETestNames.RMOverall;
                case EApparatus.SpareBushing:
                    return ETestNames.SpareBushingOverall;
                case EApparatus.ThreeWindingTransformer:
                    return ETestNames.ThreeWindingOverall;
                case EApparatus.VoltageRegulator:
                    return ETestNames.VoltageRegulatorOverall;
                
            }
            // Apparatus with no overall test, such as SpareSurgeArrestor and DryTypeTransformer,
            // give Undefined.
            return ETestNames.Undefined;
        }

        /// <summary>
        /// Maps an apparatus to its manual test for the "Manual" key; only breakers and rotating
        /// machinery get specific tests.
        /// </summary>
        private ETestNames GetManualTest(EApparatus eApparatus)
        {
            switch (eApparatus)
            {
                // The breaker group matches the one in GetOverallTest, so these six kinds give
                // BreakerManual here.
                case EApparatus.OilCircuitBreaker:
                case EApparatus.AirMagneticBreaker:
                case EApparatus.AirBlastBreaker:
                case EApparatus.VacuumBreaker:
                case EApparatus.Recloser:
                case EApparatus.SF6DeadTankBreaker:
                    return ETestNames.BreakerManual;
                // As in GetOverallTest, LiveTankBreaker has its own result separate from the other
                // breakers.
                case EApparatus.LiveTankBreaker:
                    return ETestNames.LiveTankBreakerManual;
                case EApparatus.RotatingMachinery:
                    return ETestNames.RMManual;
            }
            // Unlike the overall case, an apparatus with no specific manual test falls back to the
            // generic Manual test rather than Undefined.
            return ETestNames.Manual;
        }
    }
}
