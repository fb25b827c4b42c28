namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Tap changer kind; Undefined is the zero default.
    /// </summary>
    public enum ETapChangerType
    {
        Undefined,
        DETC,
        LTC,
        // names the callers of 017 use
        Secondary,
        Tertiary,
        eDeEnergized,
        DETCTapChanger = DETC,
        Detc = DETC,
        Loltc = LTC,
        NotSet = Undefined,
        OLTC = LTC,
        OLTCTapChanger = LTC
      }
}
