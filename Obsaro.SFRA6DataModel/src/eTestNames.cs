/*
 * Test identifiers used across apparatus kinds. All values are implicit, starting at Undefined 0
 * and ending at tnLVTurnRatio 93, so adding a member anywhere but the end shifts the number of
 * every member after it. This matters wherever values are stored or compared as integers. The
 * block after SFRA_CustomTest holds identifiers in mixed naming styles, and some of them sit close
 * to earlier names.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ETestNames
    {
        Undefined,
        Bushings,
        BushHotCollar,
        ConfigurablePF,
        ObsaroRatio,
        ExcitingCurrent,
        InsulationFluid,
        LReactance,
        Manual,
        TwoWindingOverall,
        SurgeArrester,
        TurnsRatio,
        Admin,
        /// <summary>
        /// Takes 13, and RMOverall below continues at 14.
        /// </summary>
        WindingResistence,//Legacy Support for M4000

        RMOverall,
        StatorCoils,
        RMManual,
        ThreeWindingOverall,
        VisualInspection,
        BreakerOverall,
        Capacitors,
        BreakerManual,
        BreakerOverallNoArcChutes,
        LiveTankOverall,
        LiveTankBreakerManual,
        /// <summary>
        /// Takes 25; CurrentTransformerOverall on the next member takes 26.
        /// </summary>
        CurrentTransformer,//Legacy Support for M4000

        CurrentTransformerOverall,
        ATNoTertiaryOverall,
        ATWithTertiaryOverall,
        PotentialTransformerOverall,
        Terminations,
        CablesAndTerminationsOverall,
        MiscellaneousOverall,
        CouplingCapacitorOverall,
        ReactorOverall,
        VoltageRegulatorOverall,
        SpareBushingOverall,
        CapacitorBankOverall,
        DryTypeTipup,
        ExternalReference,
        ObsaroDC,
        LVTTR,
        M7WindingResistance,
        CTExcitingCurrent,
        CTObsaroRatio,
        CTTurnsRatio,
        DielectricFreqResponse,
        VariableFrequencyPF,
        CTKneepoint,
        ConfigurableCR,
        BreakerCR,
        ConfigurableLVTTR,
        VFLReactance,
        Demagnetization,

        OltcDRM,

        /// <summary>
        /// SFRA_StandardTest is 55 and SFRA_CustomTest is 56; the plain SFRA member further down is
        /// a separate value.
        /// </summary>
        SFRA_StandardTest,
        SFRA_CustomTest,
        // names the callers of 017 use
        APPARATUS_CPF,
        AuxiliaryData,
        BUSHING_INNER,
        BmCR,
        BreakerOverallHistory_GasInsulated,
        CCR,
        CP,
        CTurnsRatioTest,
        CapBankTimingTest,
        CurrentTransformerOverallTipup,
        DfrHistory,
        DirectionalCouplers,
        DryTypeOverallHistory2K,
        Dta_Amp,
        Dta_BushingTermDetail,
        ExtRef,
        Factory,
        HVTurnsRatioTest,
        /// <summary>
        /// InsulatingFluid (75) and InsulationFluid (6) are separate members with different values.
        /// </summary>
        InsulatingFluid,
        Moisture,
        Overall,
        SFRA,
        TERMINATION_INNER,
        TESTNAME_KNEEPOINT,
        TESTNAME_VFPF,
        TEST_GENERIC_BUSHING,
        TractionBattery,
        TurnsRatioHighToLowWindingTest,
        TurnsRatioTest,
        TypicalTestsNotAvailablePopupNotShown,
        eAirMagneticBreakerOverallInvestigate,
        eCATOverall,
        eCapacitorBankOverallTest,
        eCapacitorTest,
        eNotATest,
        eObsaroDCTest,
        /// <summary>
        /// Last member, value 93.
        /// </summary>
        tnLVTurnRatio
    }
}
