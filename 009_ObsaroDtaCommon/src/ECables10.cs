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
        MG      = 0x200
    }
}
