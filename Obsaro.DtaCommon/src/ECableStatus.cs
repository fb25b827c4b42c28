namespace Obsaro.DtaCommon
{
    /// <summary>
    /// Status of the physical cable connection obtained by continuity looping the cable
    /// </summary>
    public enum ECableStatus
    {
        // Cable not initialized (not sampled or unable to be sampled)
        UNDEFINED,
        // This cable has its shorting plug inserted, it is unavailable for test purposes 
        CABLE_OUT,
        // This cable has its bare end inserted, it is available for tests
        CABLE_IN
    }
}
