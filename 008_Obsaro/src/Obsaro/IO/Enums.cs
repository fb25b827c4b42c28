namespace Obsaro.IO
{
    //was struct TFileOpenType
    public enum EFileOpenType
    {
        /// <summary>
        /// The open mode passed to IFileHandler.OpenFiles.
        /// </summary>
        UseDefault,
        Replace,
        NewWindow,
        Overlay,
        DownloadToDisk
    }

    /// <summary>
    /// Numbers are explicit on an int base, so values can be stored as integers; existing numbers
    /// must not be reused or shifted.
    /// </summary>
    public enum EApparatus : int
    {
        /// <summary>
        /// Zero is default(EApparatus), so a blank or unset field reads as Unknown.
        /// </summary>
        Unknown = 0, // eaNotDefined,
        AutotransformerWithoutTertiary = 1, // eaAutotransformerUntertiary,
        AutotransformerWithTertiary = 2, // eaAutotransformerWithTertiary,
        TwoWindingTransformer = 3, // eaTwoWindingTransformer,
        ThreeWindingTransformer = 4, // eaThreeWindingTransformer,
        VoltageRegulator = 5, // eaVoltageRegulator,
        Reactor = 6, // eaReactor,
        OilCircuitBreaker = 7, // eaOilCircuitBreaker,
        LiveTankBreaker = 8, // eaLiveTankBreaker,
        AirMagneticBreaker = 9, // eaAirMagneticBreaker,
        AirBlastBreaker = 10, // eaAirBlastBreaker,
        VacuumBreaker = 11, // eaVacuumBreaker,
        Recloser = 12, // eaRecloser,
        SF6DeadTankBreaker = 13, // eaSF6DeadTankBreaker,
        PotentialTransformer = 14, // eaPotentialTransformer,
        CurrentTransformer = 15, // eaCurrentTransformer,
        CouplingCapacitor = 16, // eaCouplingCapacitor,
        SurgeArrester = 17, // eaSurgeArrester,
        RotatingMachinery = 18, // eaRotatingMachinery,
        SpareBushing = 19, // eaSpareBushings,
        CablesAndTerminations = 20, // eaCablesAndTerminations,
        Miscellaneous = 21, // eaMiscellaneous,
        UnknownTransformer = 22, // eaUnknownTransformer,
        UnknownBreaker = 23, // eaUnknownBreaker,
        DryTypeTransformer = 24, // eaDryTypeTransformer,
        CapacitorBank = 25, // eaCapacitorBank,
        Bushing = 26, // eaBushing,
        TapChanger = 27, // eaTapChanger,
        Substation = 28, // eaSubstation,
        TransmissionLine = 29, // eaTransmissionLine,
        TieLine = 30, // eaTieLine,
        StationBattery = 31, // eaStationBattery,
        StationBus = 32,
        // The names 009's CircuitFactory uses: kinds of the apparatus above, and test-circuit
        // kinds of their own; a new kind takes the next free number after the last.
        REACTOR = Reactor,
        TRANSFORMER_2WIND = TwoWindingTransformer,
        TRANSFORMER_3WIND = ThreeWindingTransformer,
        CURRENT_TRANSF_3t_SIMPLE = 33,
        CURRENT_TRANSF_6t_SIMPLE = 34,
        CURRENT_TRANSF_6t_DUAL = 35,
        CURRENT_TRANSF_6t_DUAL_GST = 36,
        CURR_TRANSF_R_S = 37,
        CURR_TRANSF_SINGLE = 38,
        POTENTIAL_TRANSF_3t_SINGLE = 39,
        POTENTIAL_TRANSF_3t_DOUBLE = 40,
        POTENTIAL_TRANSF_6t_SINGLE = 41,
        POTENTIAL_TRANSF_6t_DOUBLE = 42,
        POTENTIAL_TRANSF_6t_DUAL_GST = 43,
        DIVIDING_NETWORK = 44,
        CABLE_COUNTERPOISE = 45,
    }
}
