/*
 * Declares the named value sets of the SFRA6 data model: operating modes, transformer and winding
 * configurations, insulation and test connections, measurement units, instrument lead and filter
 * settings, and types and states for bushings, breakers, cables and other apparatus. The file
 * holds no logic and no state. Each enum is backed by int, and a member's number is its position
 * counted from zero unless an explicit value resets the count. Members listed after the "names the
 * callers ... use" comments sit after the earlier members, so those earlier members keep their
 * positional values. Many sets open with Undefined at 0, which is also the value an unassigned
 * field of that type holds.
 */
using System;
using System.Threading.Tasks;

namespace Obsaro.SFRA6DataModel
{
    // Operation options / modes
    public enum EDTANotesType {Undefined, Apparatus, Session};
    /// <summary>
    /// Instrument is 0 and Manual is 1, and the added members continue from Auto at 2 to
    /// StepVoltage at 8. A new member belongs at the end if the existing numbers must hold.
    /// </summary>
    public enum EDataEntryMode {Instrument, Manual,
    // names the callers of 011 use
    Auto, Immediate, Kiosk, Nameplate, RampVoltage, Run, StepVoltage };
    public enum ENameplateExceptions { Undefined, NoApparatus, NoSerialNumber, NoManufacturer, NoClass, NoType, OtherMfgRequiresNote };
    /// <summary>
    /// On is 1 and Off is 2, so a 0/1 flag cast to EOnOff gives Undefined for 0 and On for 1, and
    /// never gives Off.
    /// </summary>
    public enum EOnOff { Undefined, On, Off}
    /// <summary>
    /// There is no Undefined member, so default(EExportType) is IEC. ECalculation below likewise
    /// defaults to SERIES_MODEL.
    /// </summary>
    public enum EExportType { IEC, CSV, CIGRE}

    // Transformer & transformer test info
    public enum ECalculation { SERIES_MODEL, PARALLEL_MODEL}
    public enum ELC { Undefined, L, C};
    public enum EDRVar {Undefined, Quarter, Eighth, FiveEighths};
    /// <summary>
    /// The numbers are positions, not factors: x1 is 0, x10 is 2, x1000 is 6 and xPoint2 is 13.
    /// Casting a member to int therefore never yields its multiplier.
    /// </summary>
    public enum EMultipliers {x1, x2, x10, x20, x100, x200, x1000, x2000, x10000, xPoint002, xPoint01, xPoint02, xPoint1, xPoint2,
    // names the callers of 011 use
    Cycles, Pico };
    public enum EPhaseDesignations { Undefined, PhaseA, PhaseB, PhaseC };
    public enum EExtReferenceType {Undefined,  Resistance, Capacitance,
    // names the callers of 011 use
    eClass, eCvoltZeroVolts };
    public enum EExtRefTestType {Undefined, Normal, Reverse, NormalCorrection, ReverseCorrection, Combined, Corrected,
    // names the callers of 011 use
    High10kVTip, Low2kVTip, Hot10kVTip, AirCalibration10kVTip, GapHV, GapUST };
    /// <summary>
    /// The first group runs from Undefined at 0 to Wye at 22, and the added names start at A, which
    /// is 23. A name inserted inside the added block renumbers every name after it.
    /// </summary>
    public enum EConfiguration { Undefined, D_D, Y_Y, D_Y, Y_D, D_ZZY, ZZY_D, ZIG_ZAG, SCOTT_TEE, SINGLE, D_D_D, D_D_Y, D_Y_D, D_Y_Y, Y_D_D, Y_Y_D, Y_D_Y, Y_Y_Y, Y_Z_Z, D_Z_Z, Y_Y_Z, Delta, Wye,
        // names the callers of 011 use
        A, AutoTransformer, AutoTransformerQBooster, AutoTransformerTertiary, AutoTransformerWithQBooster,
        AutoTransformerWithTertiaryAndQBoosterConfiguration, AutotransformerNoTertiary, AutotransformerWithTertiary,
        DYn, DZn, D_YN_D, D_YN_Y, DeltaGround, DualD1d0, DualD1d6, DualD1y0, DualD1y6, DualY1d0, DualY1d6, DualY1y0,
        DualY1y6, DualZ1z0, GeneratorTransformer, GeneratorTransformerFrontYOr4, GeneratorTransformerRearYOr4,
        GeneratorTransformerWithTertiaryReactor, NeutralGrounding, SLost, SineDoubleWinding, SingleA2a0, SingleAa,
        SingleD1d1, SingleDd, SingleDy, SingleDz, SingleGroundingBank, SingleReactor, SingleRegulator,
        SingleShuntReactor, SingleSingleWinding, SingleYd, SingleYy, SingleYz, SingleZ1z0, Tee, ThreePhaseAuto,
        ThreePhaseAutoTertiary, ThreePhaseReactor, ThreePhaseRegulator, TwoWindingDelta,
        TwoWindingDeltaWithTertiaryReactor, TwoWindingDeltaWithTertiaryReactorFrontYOr4,
        TwoWindingDeltaWithTertiaryReactorRearYOr4, TwoWindingWye, TwoWindingWyeWithTertiaryReactor,
        TwoWindingWyeWithTertiaryReactorFrontYOr4, TwoWindingWyeWithTertiaryReactorRearYOr4, Waiting, Wind1Wind3,
        Wind1Wind3WyeNeutral, WyeGround, WyeNeutral, YN_Y, YN_YN_D, YN_YN_Y, YN_Y_D, YZn, YnD, YnY, YnYn, Za,
        ZigZag1D0, ZigZag1Y0, _2WindingTransformerQBooster, barConnectedBreaker, nA, nY };
    /// <summary>
    /// Undefined is set to 0 explicitly and the count then carries on implicitly, so HiToLoEarth is
    /// 1 and SrcToEarth lands on 27.
    /// </summary>
    public enum EInsResConnection {Undefined =0, HiToLoEarth, HiToEarthGuardLo, LoToHiEarth, LoToEarthGuardHi, HiToLoGuardEarth, CoreToEarth, HiToEarth,
                           HiToTertEarth, HiToEarthGuardTert, TertToHiEarth, TertToEarthGuardHi, HiToTertGuardEarth,
                           LoToTertEarth, LoToEarthGuardTert, TertToLoEarth, LoToTertGuardEarth, TertToEarthGuardLo, LoToTertGuardHigh,
                           OneTo2Earth, OneToEarthGuard2, TwoTo1Earth, TwoToEarthGuard1, OneTo2GuardEarth,
                           OneTo3Earth, OneToEarthGuard3, ThreeTo1Earth, SrcToEarth,
                           /// <summary>
                           /// PhaseAtoGND = 28 is the value the implicit count would give after
                           /// SrcToEarth (27), and the phase members run from there to PhaseCtoB at
                           /// 36. A member inserted before PhaseAtoGND would also take 28, which C#
                           /// allows, so two names would share one value.
                           /// </summary>
                           PhaseAtoGND=28, PhaseBtoGND, PhaseCtoGND, PhaseAtoB, PhaseAtoC, PhaseBtoA, PhaseBtoC, PhaseCtoA, PhaseCtoB};
    public enum EExtRefLossFactor {PowerFactor, DissipationFactor};
    public enum EExtRefLossFactorUnits {Percent, Actual, MW_VAR};
    public enum EMeasurmentStd {Undefined, Metric, English};
    public enum EIEEETransformerType {Unknown, Generation_GSU, Transmission, Distribution, ArcFurnace, PhaseShift, Industrial, Railway, Shunt, Series, WindFarm, SolarFarm, Mill, Mine, Other}
    /// <summary>
    /// There is no Undefined member, so the default is PF (0) and Capacitance, the last member, is
    /// 8. ELossFactorDisplay.Capacitance is unrelated to EExtReferenceType.Capacitance, which is 2.
    /// </summary>
    public enum ELossFactorDisplay { PF, DF, Q, TD,
    // names the callers of 011 use
    Percent, Deg_Percents, CosPhi100_Percents, mW_kV_kVA, Capacitance }
    /// <summary>
    /// ELengthUnits and ECableLengthUnits share Undefined and Inch at 0 and 1 but then diverge: CM
    /// is 5 here while Centimeter is 3 there. Converting between the two needs a name mapping, not
    /// a cast.
    /// </summary>
    public enum ELengthUnits {Undefined, Inch, FT, MI, MM, CM, MT, KM,
    // names the callers of 011 use
    Kft, Yd };
    public enum EPressureUnits {Undefined, PoundsPerSquareInch, PoundsPerSquareFoot, KilogramsPerSquareCentimeter, KilogramsPerSquareMeter, Atmospheres,
                                Bar, Millibar, NewtonsPerSquareMeter, KiloPascals, Pascals, PoundsPerSquareInchGauge, Torricelli, Other};
    public enum EFlowRateUnits { Undefined, GallonsPerMinute, LitersPerMinute, Other};
    public enum EOilVolUnits { Undefined, L, UG, IG, KG, LB, TN}
    public enum ECoreType { C3Legged, C4Legged, C5Legged, C3Single, Shell, Other, Unknown }
    public enum EM4K_CapIndUnits {Undefined, pF, uF, H, MH,
    // names the callers of 011 use
    nF }
    /// <summary>
    /// Other is 10 but is not the last value, because Paper, Porcelain and ResinTape follow at 11
    /// to 13. A range test written against Other also matches them. ECoolants has the same layout,
    /// with Other at 15 and Air to FiftyFiveC at 16 to 24.
    /// </summary>
    public enum EInsulationType { Undefined, OilFilled, Epoxy, ButylR, Rubber, Compound, PolyU, Dry, Askarel, SF6, Other,
    // names the callers of 011 use
    Paper, Porcelain, ResinTape }
    public enum ECoolants {Undefined, Oil, OilWater, AirOpen, AirEncapsulated, Silicone, Gas, Askarel, RTemp, FR3, BioTemp, EnviroTemp200, Midel7131, NaturalEsters, SynthEsters, Other,
    // names the callers of 011 use
    Air, Hydrocarbon, NonPCBInsulatingLiquid, OlestersMan, Perchloroethylene, Vacuum, VetsolMan, FiveC, FiftyFiveC };
    public enum EAtmosphereForTest { Undefined, Air, CO2, Hydrogen, Nitrogen, Other,
    // names the callers of 017 use
    No_Atmosphere
};

    // EATS et al
    public enum ENumPhases { Undefined, Single, Three,
    // names the callers of 011 use
    Generic }
    /// <summary>
    /// Values are positions, not counts. One, Two and Three happen to equal 1, 2 and 3, but IT is
    /// 4, Zero is 5 and Four is 6, so (int)value cannot stand for the number of secondaries.
    /// ENumPhases above has the same trait: its Three is 2.
    /// </summary>
    public enum ENumSecondaries { Undefined, One, Two, Three,
    // names the callers of 002 use
    // IT (two secondaries, one of them a tertiary) is a count of its own beside II.
    IT,
    // names the callers of 011 use
    Zero, Four }
    public enum EPhaseConfiguration { Undefined, InternallyConnected, HV_LV_Isolated, HV_Isolated, LV_Isolated, HVGrounded_LVInternallyConnected, HVInternallyConnected_LVGrounded, HV_LV_Grounded, HV_LV_InternallyConnected_TVGrounded,
                                        HV_TV_InternallyConnected_LVGrounded, HVGrounded_LV_TV_InternallyConnected, HV_TV_Grounded_LV_InternallyConnected,HV_LVGrounded_TV_InternallyConnected, HV_LV_TV_Grounded, HV_InternallyConnected_LV_TVGrounded, Single,
                                        // names the callers of 017 use
                                        AUTO_TRANSFORMER_LG,
                                        AUTO_TRANSFORMER_LL,
                                        DeltaDelta,
                                        DeltaReactor,
                                        DeltaWye,
                                        ReactorDelta,
                                        ReactorWye,
                                        SingleInput,
                                        SingleInput_HighLow,
                                        SingleInput_Twelve,
                                        SinglePhase,
                                        TWO_WINDING_TRANSFORMER_B_SERIES_HVLV,
                                        TWO_WINDING_TRANSFORMER_B_SERIES_LG,
                                        TWO_WINDING_TRANSFORMER_B_SERIES_LL,
                                        TWO_WINDING_TRANSFORMER_LG,
                                        TWO_WINDING_TRANSFORMER_LL,
                                        TWO_WINDING_WYE_AUTOTRANSFORMER_COMMON,
                                        ThreePhaseDelta_HighLow,
                                        /// <summary>
                                        /// ThreePhaseDelta_ThreePhasWye (34) and
                                        /// ThreePhaseDelta_ThreePhaseWye (36) are distinct members,
                                        /// so text matched to this enum by name must use the exact
                                        /// spelling.
                                        /// </summary>
                                        ThreePhaseDelta_ThreePhasWye,
                                        ThreePhaseDelta_ThreePhaseDelta,
                                        ThreePhaseDelta_ThreePhaseWye,
                                        ThreePhaseWye_HighLow,
                                        ThreePhaseWye_ThreePhaseDelta,
                                        ThreePhaseWye_ThreePhaseWye,
                                        /// <summary>
                                        /// UNKNOWN (40) and Unknown (41) are distinct members
                                        /// because C# names are case-sensitive. A case-insensitive
                                        /// Enum.Parse cannot tell them apart, so text must be
                                        /// matched with its case kept.
                                        /// </summary>
                                        UNKNOWN,
                                        Unknown,
                                        V_V_Y,
                                        V_Y_V,
                                        V_Y_Y,
                                        WyeDelta,
                                        WyeReactor,
                                        Y_V_V,
                                        Y_V_Y,
                                        Y_Y_V,
                                        Y_Y_Y
}
    /// <summary>
    /// The earlier members run to C3_1 at 50, and the added ones run from CHL_Total at 51 to
    /// Partial at 59.
    /// </summary>
    public enum EInsulation { Undefined, CH_CHL, CH, CHL, CHL_UST, CL_CHL, CL, CL_CLT, CLT, CLT_UST, CT_CHT, CT, CHT, CHT_UST, CH_CL_CT, H1_H2_H3_PRIME, L1_L2_L3_PRIME,
                                CH_C1, CL_C1, CT_C1, CH_PRIME, CL_PRIME, CT_PRIME, CH_CHT,
                                C2_CAR_POT, C1_1_B1_POT, C1_2_B2_B1, C1_3_B3_B2, C1_4_B4_B3, C1_5_B5_B4, C1_6_B6_B5, C2_SER_C1_1, CAR_BUSH, POT_BUSH,
                                /// <summary>
                                /// C1, C2 and C3 here are 40, 44 and 48, while EBushingInsulation's
                                /// C1, C2 and C3 are 1, 2 and 12. Equal names in two enums do not
                                /// mean equal values.
                                /// </summary>
                                CH1_2_CHX_Y, CHX, CHY, CH1, CH2, C1_PLUS_C1_2, C1, C1_2_UST, C1_2, C2_PLUS_C2_3, C2, C2_3_UST, C2_3, C3_PLUS_C3_1, C3, C3_1_UST, C3_1,
    // names the callers of 011 use
    CHL_Total, CH_CHut, CH_TertU, CH_TertG, CH_TertL, HFLtoGnd, HFLtoHFL, HFLtoTst, Partial }
    public enum EAcquisitionMethod { Undefined, SFRA1250, FastSweep, ShortCircuit, Euro1850, UserHighLowStep, ExpandedRange, Other, SeeNotes }
    public enum ECoreRemanenceEvent { Unknown, TypicalNoEvent, AfterResistanceTest, AfterSwitchingImpulseTest, DeliberatelyDemagnitized, SeeNotes }

    // Bushing
    public enum EBushingInsulation { Undefined, C1, C2, C1_PLUS_C2, C1_INV, C1C2_MINUS_C1C2, C1_MINUS_C1_INV, OVERALL,
    // names the callers of 017 use
    ALL,
    /// <summary>
    /// ALL takes 8, right after OVERALL at 7, so the added members run from 8 to Upper at 26, with
    /// Other at 22 in the middle.
    /// </summary>
    C1MC2,
    C1PC2,
    C1_GSU,
    C3,
    C4,
    C5,
    C6,
    CChem,
    Capacitance_Tap,
    DiffNeutral,
    Hot_Collar,
    Lower,
    Obsaro_Bushing_Tap,
    Other,
    Power_Factor_Tap,
    Sum,
    UST,
    Upper
}

    // IEC Vector
    public enum EIECVector {Undefined =-1, V0, V1, V2, V3, V4, V5, V6, V7, V8, V9, V10, V11 }
    /// <summary>
    /// EIECVector above sets Undefined = -1, which makes V0 to V11 equal 0 to 11 and leaves
    /// default(EIECVector) as V0 rather than Undefined. Here Undefined is 0, and the CW_ members
    /// take 1 to 61: CW_1PH0, then blocks of twelve. Each CC_ member is its CW_ counterpart plus
    /// 61, so CW_D11 is 13 and CC_D11 is 74.
    /// </summary>
    public enum EIECVectorGroup {Undefined, CW_1PH0, CW_D0, CW_D1, CW_D2, CW_D3, CW_D4, CW_D5, CW_D6, CW_D7, CW_D8, CW_D9, CW_D10, CW_D11, CW_Y0, CW_Y1, CW_Y2, CW_Y3, CW_Y4, CW_Y5, CW_Y6, CW_Y7, CW_Y8, CW_Y9, CW_Y10, CW_Y11, CW_Yn0, CW_Yn1, CW_Yn2, CW_Yn3, CW_Yn4, CW_Yn5, CW_Yn6, CW_Yn7, CW_Yn8, CW_Yn9, CW_Yn10, CW_Yn11, CW_Z0, CW_Z1, CW_Z2, CW_Z3, CW_Z4, CW_Z5, CW_Z6, CW_Z7, CW_Z8, CW_Z9, CW_Z10, CW_Z11, CW_Zn0, CW_Zn1, CW_Zn2, CW_Zn3, CW_Zn4, CW_Zn5, CW_Zn6, CW_Zn7, CW_Zn8, CW_Zn9, CW_Zn10, CW_Zn11, 
                                                        CC_1PH0, CC_D0, CC_D1, CC_D2, CC_D3, CC_D4, CC_D5, CC_D6, CC_D7, CC_D8, CC_D9, CC_D10, CC_D11, CC_Y0, CC_Y1, CC_Y2, CC_Y3, CC_Y4, CC_Y5, CC_Y6, CC_Y7, CC_Y8, CC_Y9, CC_Y10, CC_Y11, CC_Yn0, CC_Yn1, CC_Yn2, CC_Yn3, CC_Yn4, CC_Yn5, CC_Yn6, CC_Yn7, CC_Yn8, CC_Yn9, CC_Yn10, CC_Yn11, CC_Z0, CC_Z1, CC_Z2, CC_Z3, CC_Z4, CC_Z5, CC_Z6, CC_Z7, CC_Z8, CC_Z9, CC_Z10, CC_Z11, CC_Zn0, CC_Zn1, CC_Zn2, CC_Zn3, CC_Zn4, CC_Zn5, CC_Zn6, CC_Zn7, CC_Zn8, CC_Zn9, CC_Zn10, CC_Zn11}
    public enum EIECVectorType { Undefined, S, D, Y, YN, Z, ZN, AT_D, AT_YN, AT_S, Unknown};

    /// <summary>
    /// The explicit 0, 1 and 2 match what position would give, and they keep AC at 1 and DC at 2
    /// even if the members are reordered.
    /// </summary>
    public enum ECurrent { Undefined = 0, AC = 1, DC = 2 };
    /// <summary>
    /// With Undefined = -1, x1 is 0, x10 is 1, x100 is 2, x1000 is 3 and MilliVolts_Per_Amp is 4.
    /// default(ECurrentAttenuation) is therefore x1, not Undefined.
    /// </summary>
    public enum ECurrentAttenuation { Undefined = -1, x1, x10, x100, x1000,
    // names the callers of 002 use
    MilliVolts_Per_Amp }

    // Classes
    public enum EClasses {  Undefined, FA, FOA, KDAF, KDAN, KDWF, KFAF, KFAN, KFWF, KNAF, KNAN, KNAN_KFAF_KFAF, KNAN_KNAF, KNAN_KNAF_KFAF,
                        /// <summary>
                        /// Combined classes such as ONAN_ONAF are single members of a plain enum
                        /// without [Flags], so values are not meant to be OR-ed into combinations.
                        /// </summary>
                        KNAN_KNAF_KNAF, KNWF, KNWF_KNAN, OA, OA_FA, OA_FA_FA, OA_FA_FOA, OA_FOA_FOA, OW, ON, OF, ONAN,
                        ONAF, ONPP, FOW, OW_A, ONAN_ONAF, ONAN_OFAF, ONAN_OFAF_OFAF, ONAN_ONAF_OFAF, ONAN_ONAF_ONAF, ONAN_OFAN_OFAF,
                        ONAN_ODAF, ONAN_ODAF_ODAF, OFAF, OFWF, ODAF, ODWF };
    public enum EDryTypeClasses { Undefined, AA, AFA, AA_FA, ANV, GA }

    // Power factor
    public enum EConductivityUnits { Undefined, UMHOPerCentimeter, SiemensPerMeter, Other };
    public enum EConductor { Undefined, Copper, Aluminum, Other }

    // Dry-Type Transformer
    public enum EDryTypeInsulationMaterial { Undefined, Paper, Asbestos, Nomex, EpoxyMica, PolyesterMica, Other }
    public enum EDryTypeTankType { Undefined, Ventilated, NonVentilated, Sealed }
    public enum EDryTypeWindingInsulation { Undefined, OpenWound, VacuumPressureImpregnation, VacuumPressureEncapsulated, Encapsulated, CastCoil }
    public enum EDuty { Undefined, Regular, High, Low, ShortTimeDuty, Standby, Other}

    // Control Cabinet
    public enum EOhmUnits { Undefined, MicroOhms, MilliOhms, Ohms, MegOhms, NanoOhms, PicoOhms, KiloOhms, GigaOhms }
    /// <summary>
    /// Lists the same members in the same order as EOhmUnits, so an int cast between the two keeps
    /// the name; for example, KiloOhms is 7 in both. The two stay aligned only if every edit is
    /// made to both.
    /// </summary>
    public enum EOhmUnitSymbols { Undefined, MicroOhms, MilliOhms, Ohms, MegOhms, NanoOhms, PicoOhms, KiloOhms, GigaOhms }

    // RMU 
    public enum ERMHpkWUnits { Undefined, Horsepower, Kilowatts, Other }
    public enum ERMCooling { Undefined, Air, Hydrogen, HydrogenWater, Water, Other }
    public enum ERMInsulationType { Undefined, AsphaltMica, EpoxyMica, PolyesterMica, Shellac, Varnish, Other}
    /// <summary>
    /// There is no Undefined here, so AsphaltMica is 0 and the default. Shared names differ from
    /// ERMInsulationType: EpoxyMica is 1 here and 2 there.
    /// </summary>
    public enum ERMWindingInsulationTypes
    { AsphaltMica, EpoxyMica, MylarMica, PolyesterMica, Shellac, Varnish, Unknown}

    // Lightning arrester
    public enum EArresterStatus { Undefined, InService, Replaced}

    // Bushing
    public enum EBushingStatus { Undefined, InService, Replaced,
    // names the callers of 011 use
    Completed }
    public enum EBushingVoltage { Undefined, High, Low, Tertiary, CommonHL, CommonLT}

    // Capacitor
    public enum ECapacitorStatus { Undefined, InService, Replaced}
    public enum ECapacitorType { Undefined, Ceramic, Oil, Porcelain, PCBFilled, Other}
    public enum ECapBankConfiguration { Undefined, Y_Grounded, Y_Ungrounded, Double_Y_Grounded, Double_Y_Ungrounded, TwoDouble_Y_Grounded, TwoDouble_Y_Ungrounded }
    public enum ECapBankConnectionType { Undefined, Parallel, ParallelSerial, String }
    public enum ECapBankType { Undefined, ExternallyFused, InternallyFused, Fuseless }

    // Fluids
    public enum EOilLevel { Undefined, Empty, Full, Partial, NotApplicable}
    /// <summary>
    /// Tank1 to Tank3 are 6 to 8 and the added LTC_RTC_Barrel starts at 9. The added Tank is 14 and
    /// is a separate member from Tank1.
    /// </summary>
    public enum EFluidLocations { Undefined, MainTank, Conservator, LTC1, LTC2, Miscellaneous, Tank1, Tank2, Tank3,
    // names the callers of 011 use
    LTC_RTC_Barrel, LTC_RTC_Concervator, LTC_RTC_Drain, LTC_RTC_Housing, LTC_RTC_InTank, Tank, VoidLocation }

    // Power Transformer Model
    //   Natural Language data (e.g. transformer nameplate look alikes)
    public enum EUnitSource { Undefined, WTI, OWI, EmbeddedRTD, SeparatePowerSource, VTs, Other }
    /// <summary>
    /// HighVoltage, LowVoltage and TertiaryVoltage are 1 to 3, as are Winding1 to Winding3 in the
    /// next enum, so the two convert member for member by int cast.
    /// </summary>
    public enum ERatingsByWinding { Undefined, HighVoltage, LowVoltage, TertiaryVoltage}
    public enum ERatingsByWinding_Model2 { Undefined, Winding1, Winding2, Winding3 }//For the DCWeb ratings page, has to because an enum cannot start with a number
    public enum ETransformerStyle { Style1, Style2, Style3 }

    // UG Cable 
    public enum ECableLengthUnits { Undefined, Inch, Foot, Centimeter, Meter }
    public enum ECATConfiguration { Undefined, SHIELD_SINGLE_COND, UNSH_MULTI_COND, MULTI_COND_INDIV_SHIELD, UNSH_SINGLE_COND }
    public enum ECableType { Undefined, TraditionalObsaroStyle, ClassicPlus, IECMethod1, SeeNotes }
    public enum EInstallation { Undefined, ON_REEL, DIRECT_BURIED, CONDUIT, PIPE_OIL, PIPE_GAS, ON_TRAY, AERIAL }

    //OLTC DRM
    public enum EOltcDRMMeasurementChoice { Current, Voltage, Resistance}
    /// <summary>
    /// Each value is the rate number itself, so (int)TenThousand is 10000. No member is 0, so
    /// default(EOltcDRMSamplingRate) is an unnamed 0 that Enum.IsDefined reports as false.
    /// </summary>
    public enum EOltcDRMSamplingRate { Undefined = -1, OneThousand = 1000, TenThousand = 10000}

    // General / simple
    internal enum EConversionSystem { VanguardJSONToSFRA, VanguardXMLToSFRA, CSVToSFRA, XFRAToSFRA, OmicronFraToSFRA, IECXMLToSFRA, MeggerFraToSFRA, LegacySFRAtoSFRA };
    public enum EDevicePrinciple { Undefined, Sweep, Impulse, Other }
    public enum EMechanismPosition { Undefined, A, B, C, D}
    public enum EPortType { Undefined, Serial, Network}
    public enum EFilter { FIR_FAST_RESULTS, FIR_SLOW_RESULTS, LOWPASS_AVERAGED, LATEST_SIGNAL_LEVEL, RESONATOR }
    public enum EFilenameBasis { SerialNum=0, SpecialID=1, SerialNum_SpecialID=2, SpecialID_SerialNum=3, SerialNum_CCTDesignation=4, SpecialID_CCTDesignation=5}
    public enum ELayoutPosition { Undefined, Top, Middle, Bottom }
    /// <summary>
    /// There is no Undefined member, so the default is LineFreq_Ref10kV_60Hz (0). The first sixteen
    /// members run 0 to 15, and the added ones start with ActualValues at 16.
    /// </summary>
    public enum ELineConfiguration {LineFreq_Ref10kV_60Hz, LineFreq_Ref10kV_50Hz, LineSync_Ref10kV_Reversal, LineFreq_Actual_60Hz, LineFreq_Actual_50Hz, LineSync_Actual_Reversal, LineSync_Actual, LineSync_Ref10kV,
                                    LineSync_Ref10kV_WithResonator, LineSync_Actual_WithResonator, LineSync_Ref10kV_Reversal_WithResonator, LineSync_Actual_Reversal_WithResonator,
                                    LineFreq_Ref10kV_WithResonator_60Hz, LineFreq_Ref10kV_WithResonator_50Hz, LineFreq_Actual_WithResonator_60Hz, LineFreq_Actual_WithResonator_50Hz,
                                    // names the callers of 017 use
                                    ActualValues,
                                    ActualValuesNoResonator,
                                    BackgroundNoise,
                                    Both25Hz,
                                    Both25Hz10kV,
                                    Both25Hz10kVRes,
                                    Both25HzRes,
                                    Both60Hz,
                                    Both60Hz10kV,
                                    Both60Hz10kVRes,
                                    Both60HzRes,
                                    GSTGPlus,
                                    GSTGPlusRes,
                                    GSTGSTPlus,
                                    GSTGSTPlusRes,
                                    Grounded,
                                    HighQ,
                                    HighVoltageBackground,
                                    M4100Mode,
                                    M7ActualValues,
                                    M7ActualValuesNoResonator,
                                    M7Modulation,
                                    M7ModulationNoResonator,
                                    ModulationNoResonator,
                                    ModulationWithResonator,
                                    UnGrounded,
                                    UngroundedSpecimen,
                                    UngroundedSpecimen50,
                                    UngroundedSpecimen50Res,
                                    UngroundedSpecimenRes
};
    public enum EDfrOilEntity {OilPF, OilDF};

    // DTA
    public enum DTALicenseOptions { Basic = 1, Pro };

    // M4000
    public enum EFrequencyPCT {FREQ_5PCT, FREQ_10PCT}

    // M7000
    public enum EM7OutputSource {Undefined, KV_AC, KV_DC, V_AC, V_DC, A_AC, A_DC}
    public enum EM7OutputFrequency {Undefined, LSR, LS, FM_60Hz, FM_50Hz}
    public enum EM7MeasureUnits {Undefined = 0, V = 1, I = 2}
    /// <summary>
    /// The M7 lead enums share names but not numbers. LV1 is 4 here because HV1_2 comes before it,
    /// but 3 in EM7MeasureLead, EM7MeasureReturn and EM7Mode. M1 is 6 in EM7MeasureLead and EM7Mode
    /// but 7 in EM7MeasureReturn, where LVR comes first. Convert between these enums by name.
    /// </summary>
    public enum EM7OutputLead
        { Undefined, HV1, HV2, HV1_2, LV1, LV2, LV3}
    public enum EM7MeasureLead
        { Undefined, HV1, HV2, LV1, LV2, LV3, M1, M2, M3, DCIR,
    // names the callers of 011 use
    NONE, LeadH1, LeadH2, LeadX1, LeadY1, LeadUST }
    public enum EM7MeasureReturn
        { Undefined, HV1, HV2, LV1, LV2, LV3, LVR, M1, M2, M3}
    public enum EM7Mode 
        { Undefined, HV1, HV2, LV1, LV2, LV3, M1, M2, M3}

    // DFR
    public enum EDFRErrorHandlingMode { EndTest, SkipFrequency, RetryFrequency }
    public enum EDFRResultStatus { NoResults, HaveResults, FrequencySkipped, UserSkippedFrequency,
    // names the callers of 011 use
    Invalid, RejectedPFM, RejectedVoltmeter }
    /// <summary>
    /// EDfrSampling and EFdsSampling reuse names with different values: Freq_10Hz is 5 here and 0
    /// in EFdsSampling, and Freq_500Hz is 10 here and 5 there. A cast from one to the other picks a
    /// different name.
    /// </summary>
    public enum EDfrSampling { Freq_1E_4Hz, Freq_1E_3Hz, Freq_1E_2Hz, Freq_1E_1Hz, Freq_1Hz, Freq_10Hz, Freq_30Hz, Freq_50Hz, Freq_100Hz, Freq_300Hz, Freq_500Hz, Freq_1KHz };
    public enum EFdsSampling { Freq_10Hz, Freq_30Hz, Freq_50Hz, Freq_100Hz, Freq_300Hz, Freq_500Hz };

    //Breaker
    public enum EOutageConditions { Undefined, Closed, OpenToAtmosphere, ProtectedNoHeat, ProtectedWithHeat, Other }
    public enum EPhaseConnections { Undefined, Internal, Isolated, InternalGrounded, Single, }
    public enum EInterruptMedium { Undefined, AirBlast, SF6Puffer, MinimumOil, Vacuum, SF6Blast, SF6_N2Mix, SF6_2Press, Other }
    public enum EBreakerTestMode { Undefined, Open_GST, Open_UST, Open_GAR, Closed }

    // Rectifier
    public enum ELVTTRLeadConfig { Undefined, Clockwise_L_N, CounterClockwise_L_N, Clockwise_L_L, CounterClockwise_L_L}

    //RIV
    public enum ERIVUnits { Undefined, pC, nC, mV, uV}

    /// <summary>
    /// None (0) is the default. W1 to W3 equal 1 to 3, the same numbers as Winding1 to Winding3 in
    /// ERatingsByWinding_Model2. The trailing comma after W3 adds no member.
    /// </summary>
    public enum EWindingDesignation
    {
        None = 0,
        W1 = 1,
        W2 = 2,
        W3 = 3,
    }
}
