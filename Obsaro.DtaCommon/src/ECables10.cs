namespace Obsaro.DtaCommon
{
    /// <summary>
    /// Bit flags identifying the ten test cables in a circuit description, then the M7 lead
    /// names and the numbered cable slots.
    /// </summary>
    public enum ECables10
    {
        HV1     = 0x01,
        HV2     = 0x02,
        LV1     = 0x04,
        LV2     = 0x08,
        LV3     = 0x10,
        LVN     = 0x20,
        M1      = 0x40,
        M2      = 0x80,
        M3      = 0x100,
        MG      = 0x200,
        // The M7 lead names.
        H1_YELLOW_BLUE = 0x400,
        H2_BLUE = 0x800,
        H3_WHITE_BLUE = 0x1000,
        H4_WHITE = 0x2000,
        Y1_BLACK = 0x4000,
        Y2_YLW = 0x8000,
        X1_RED_FACTORY = 0x10000,
        X2_RED = 0x20000,
        GND = 0x40000,
        GROUND_SCREEN = 0x80000,
        // The numbered cable slots.
        M0 = 0x100000,
        M4 = 0x200000,
        M5 = 0x400000,
        M6 = 0x800000,
        M7 = 0x1000000,
        M8 = 0x2000000,
        M9 = 0x4000000
    }
}
