/*
 * Lists test instrument kinds as an enum whose values count up from zero in declaration order, so
 * Undefined is the default of an unset field and inserting any member renumbers every later one.
 */
namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Test instrument kind; Undefined is the zero default.
    /// </summary>
    public enum ETestSetType
    {
        Undefined,
        M4000,
        M2H,
        MH,
        MEU,
        M7100_DualHV,
        M7100_SingleHV,
        M7200_DualHV,
        M7200_SingleHV,
        M5400,
        M5500,
        M5SIM,
        Vanguard,
        Omicron,
        Megger,
        // names the callers of 017 use
        HV_10kV1A,
        HV_12kV10kVDual,
        HV_12kV10kVSingle,
        HV_5kV5A,
        HV_7kV6A,
        M4100,
        M470,
        M7100,
        M7100WT,
        M7100XR,
        M7100wSFRA,
        M7200,
        M7400,
        M7800Monarch20,
        M7800Monarch40,
        /// <summary>
        /// None (30) and eTestSetNone (40) are separate members with different numbers, as are
        /// M5400 (9) and eTestSetM5400 (36), so a comparison matches only the exact member named.
        /// </summary>
        None,
        eTestSetM1000,
        eTestSetM1000_DC,
        eTestSetM3200_180kV,
        eTestSetM4100_MainUnit,
        eTestSetM5300,
        eTestSetM5400,
        eTestSetM5500,
        eTestSetM7200_100kV,
        eTestSetM7200_10kV,
        eTestSetNone,
        eTestSetSingleSource_M7220_100kV,
        eTestSetSingleSource_M7220_10kV,
        SFRA
    }
}
