/*
 * Single-bit masks for sixteen cable, sensor and strobe positions, matching RelayUtil's literal
 * masks; HV and LOW follow as 0x8001 and 0x8002.
 */
namespace Obsaro.DtaCommon
{
    public enum ECables : int
    {
        LVM1RED = 0x0001,
        LVM2YEL = 0x0002,
        LVM3BLUE = 0x0004,
        LVGND = 0x0008,
        UNUSED1 = 0x0010,
        LVS1RED = 0x0020,
        LVS2YEL = 0x0040,
        LVS3BLUE = 0x0080,
        LVSN = 0x0100,
        HVS1RED = 0x0200,
        HVS2YEL = 0x0400,
        UNUSED2 = 0x0800,
        TEMPHUM = 0x1000,
        LTC = 0x2000,
        STRBDIM = 0x4000,
        STRBFUL = 0x8000,
        HV,
        LOW,
    }
}
