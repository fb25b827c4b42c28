namespace Obsaro.DtaCommon
{
    /// <summary>
    /// Bit flags identifying the ten test cables in a circuit description.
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
        // names the callers of 017 use
        M0 = 0x400,
        M4 = 0x800,
        M5 = 0x1000,
        M6 = 0x2000,
        M7 = 0x4000,
        M8 = 0x8000,
        M9 = 0x10000,
        MGUARD = 0x20000
    }
}
