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
        Megger
    }
}
